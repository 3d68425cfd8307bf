/*
 * Writes one purchase-type document header to the database. SavePurchase branches on
 * cbPurcType.SelectedIndex: index 0 calls the SP_Pur stored procedure with typed parameters, and
 * any other index inserts a positional row into tPurChallan. Both branches then add one
 * tPurchaseOtherCharges row per filled row of dgvOtherCharges. SaveReplRecv instead inserts a
 * tReplReceive row built from the same header fields plus replacement-document values. Every
 * command runs on GeneralClass.con under OlTrSave; neither method opens the connection, begins the
 * transaction or commits it, so the caller must do that around these calls.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {

        /// <summary>
        /// Written to tReplReceive; SaveReplRecv forces it to 0 when cbPurcType.SelectedIndex is 1,
        /// otherwise whatever value it already holds is saved.
        /// </summary>
        int RetCustCode;

        /// <summary>
        /// The save methods read these controls' Text as-is, so numeric fields reach the database
        /// as strings and are converted by the provider or the database at execution time.
        /// </summary>
        private TextBox txtSno;
        private DateTimePicker dtpInwardDate;
        private TextBox txtInvoiceNo;
        private TextBox txtInwardNo;
        private CheckBox chbAgOrder;
        private TextBox txtDiscountBill;
        private TextBox txtDiscountPer;
        private TextBox txtExcise;
        private TextBox txtRound;
        private TextBox txtMisc;
        private TextBox txtFreight;
        private TextBox txtOther;
        private TextBox txtTax;
        private TextBox txtTotalAmount;
        private TextBox txtGrand;
        private TextBox txtLRNo;
        private TextBox txtOrderNo;
        private TextBox txtRemarks;
        private TextBox txtWeight;
        private TextBox txtChallanNo;
        private TextBox txtWayBill;
        private TextBox txtCase;
        private ComboBox cbTaxType;
        private TextBox txtTotalQty;
        /// <summary>
        /// SelectedIndex 0 sends SavePurchase down the SP_Pur path; index 1 makes SaveReplRecv zero
        /// RetCustCode.
        /// </summary>
        public ComboBox cbPurcType;
        private TextBox txtDueDays;
        public ComboBox cbSeries;
        private TextBox txtOtherDiscAmt;
        private TextBox txtCashDiscAmt;
        private TextBox txtOtherDiscPer;
        private TextBox txtCashDiscPer;
        private TextBox txtCess;
        /// <summary>
        /// Read by column index (1, 3, 4 and 5) when saving other charges, and its last row is
        /// never saved.
        /// </summary>
        private DataGridView dgvOtherCharges;
        private DataGridViewTextBoxColumn Value;
        private TextBox txtTaxTCS;




        /// <summary>
        /// OleDb binds "?" placeholders by position, so the "?" name is ignored and values must be
        /// added in the target table's column order. Null becomes an empty string and every other
        /// value is sent as its ToString() text, so a serial of 3 goes in as "3".
        /// </summary>
        private static void AddSqlValue(OleDbCommand cmd, object value)
        {
            cmd.Parameters.AddWithValue("?", value == null ? "" : value.ToString());
        }

        /// <summary>
        /// Saves the header through one of two paths, then the other-charges rows, all inside
        /// OlTrSave; a failure in any ExecuteNonQuery throws and leaves the rollback to the caller.
        /// </summary>
        private void SavePurchase()
        {
            // Index 0 takes the stored-procedure path; every other value, including -1 when
            // nothing is selected, goes to the tPurChallan insert.
            if (cbPurcType.SelectedIndex == 0)
            {
                // With OleDb, stored-procedure parameters are matched by position, not by the @
                // names, so the order of the Add calls below must match SP_Pur's parameter list.
                OleDbCommand cmd = new OleDbCommand("SP_Pur", GeneralClass.con);
                cmd.Transaction = OlTrSave;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add("@CompId", OleDbType.VarChar).Value = GeneralClass.CompID;
                // Text is assigned to typed parameters and converted when the command executes, so
                // text that cannot convert, such as an empty txtSno for BigInt, makes
                // ExecuteNonQuery throw.
                cmd.Parameters.Add("@PurSNo", OleDbType.BigInt).Value = txtSno.Text;
                cmd.Parameters.Add("@PurInwardNo", OleDbType.VarChar).Value = txtInwardNo.Text;
                cmd.Parameters.Add("@PurInwardDate", OleDbType.Date).Value = DateInward;
                cmd.Parameters.Add("@PurInvoiceNo", OleDbType.VarChar).Value = txtInvoiceNo.Text;
                cmd.Parameters.Add("@PurInvoiceDate", OleDbType.Date).Value = DateInvoice;
                cmd.Parameters.Add("@PurLdgCode", OleDbType.VarChar).Value = CodeParty;
                cmd.Parameters.Add("@PurOrderNo", OleDbType.VarChar).Value = txtOrderNo.Text;
                cmd.Parameters.Add("@PurOrderDate", OleDbType.Date).Value = DateOrder;
                cmd.Parameters.Add("@PurChallanNo", OleDbType.VarChar).Value = txtChallanNo.Text;
                cmd.Parameters.Add("@PurChallanDate", OleDbType.Date).Value = DateChallan;
                cmd.Parameters.Add("@PurTptCode", OleDbType.VarChar).Value = CodeTpt;
                cmd.Parameters.Add("@PurWayBill", OleDbType.VarChar).Value = txtWayBill.Text;
                cmd.Parameters.Add("@PurBox", OleDbType.Integer).Value = txtCase.Text;
                cmd.Parameters.Add("@PurWeight", OleDbType.VarChar).Value = txtWeight.Text;
                cmd.Parameters.Add("@PurLRNo", OleDbType.VarChar).Value = txtLRNo.Text;
                cmd.Parameters.Add("@PurLRDate", OleDbType.Date).Value = DateLR;
                cmd.Parameters.Add("@PurRemarks", OleDbType.VarChar).Value = txtRemarks.Text;
                cmd.Parameters.Add("@PurDiscPer", OleDbType.Decimal).Value = txtDiscountPer.Text;
                cmd.Parameters.Add("@PurDiscAmt", OleDbType.Decimal).Value = txtDiscountBill.Text;
                cmd.Parameters.Add("@PurAmount", OleDbType.Decimal).Value = txtTotalAmount.Text;
                cmd.Parameters.Add("@PurExcise", OleDbType.Decimal).Value = txtExcise.Text;
                cmd.Parameters.Add("@PurTax", OleDbType.Decimal).Value = txtTax.Text;
                cmd.Parameters.Add("@PurFreight", OleDbType.Decimal).Value = txtFreight.Text;
                cmd.Parameters.Add("@PurOther", OleDbType.Decimal).Value = txtOther.Text;
                cmd.Parameters.Add("@PurMisc", OleDbType.Decimal).Value = txtMisc.Text;
                cmd.Parameters.Add("@PurRoundOff", OleDbType.Decimal).Value = txtRound.Text;
                cmd.Parameters.Add("@PurGrandTotal", OleDbType.Decimal).Value = txtGrand.Text;
                cmd.Parameters.Add("@PurExcCode", OleDbType.VarChar).Value = ExciseCode;
                cmd.Parameters.Add("@PurTaxCode", OleDbType.VarChar).Value = TaxCode;
                cmd.Parameters.Add("@PurFreightCode", OleDbType.VarChar).Value = FreightCode;
                cmd.Parameters.Add("@PurOtherCode", OleDbType.VarChar).Value = OtherCode;
                cmd.Parameters.Add("@PurMiscCode", OleDbType.VarChar).Value = MiscCode;
                cmd.Parameters.Add("@PurTaxType", OleDbType.VarChar).Value = cbTaxType.Text;
                // Due date is the inward date plus txtDueDays days, for example "30" gives 30 days
                // later. Convert.ToInt16 throws on empty or non-numeric text and on values outside
                // -32768 to 32767.
                DateTime due = dtpInwardDate.Value.AddDays(Convert.ToInt16(txtDueDays.Text));
                // Formatting as yyyy-MM-dd drops the time of day carried over from the date
                // picker.
                cmd.Parameters.Add("@PurDueDate", OleDbType.Date).Value = due.ToString("yyyy-MM-dd");
                int s;
                // The checkbox becomes 0 or 1 for the Boolean @PurCod parameter.
                if (chbAgOrder.Checked) s = 1; else s = 0;
                cmd.Parameters.Add("@PurCod", OleDbType.Boolean).Value = s;
                cmd.Parameters.Add("@PurTotalQty", OleDbType.Decimal).Value = txtTotalQty.Text;
                cmd.Parameters.Add("@FnYrCode", OleDbType.VarChar).Value = GeneralClass.FnYrCode;
                // The comparison is exact and case-sensitive, so any value other than "True"
                // stores the fixed series "Purchase".
                if (GeneralClass.MultiSeriesPurchase == "True") cmd.Parameters.Add("@PurSeries", OleDbType.VarChar).Value = cbSeries.Text; else cmd.Parameters.Add("@PurSeries", OleDbType.VarChar).Value = "Purchase";
                cmd.Parameters.Add("@PurCashDiscPer", OleDbType.Decimal).Value = txtCashDiscPer.Text;
                cmd.Parameters.Add("@PurCashDiscAmt", OleDbType.Decimal).Value = txtCashDiscAmt.Text;
                cmd.Parameters.Add("@PurOtherDiscPer", OleDbType.Decimal).Value = txtOtherDiscPer.Text;
                cmd.Parameters.Add("@PurOtherDiscAmt", OleDbType.Decimal).Value = txtOtherDiscAmt.Text;
                cmd.Parameters.Add("@PurCessTot", OleDbType.Decimal).Value = txtCess.Text;
                cmd.Parameters.Add("@PurTcsCode", OleDbType.VarChar).Value  = CodeTcs;
                cmd.Parameters.Add("@PurTcs", OleDbType.Decimal).Value = txtTaxTCS.Text;
                cmd.ExecuteNonQuery();
            }

            else
            {
                // The insert has no column list, so values must line up with tPurChallan's
                // columns: 37 placeholders plus a literal ' ' as the 34th column, between MiscCode
                // and the total quantity. This path stores no tax type, due date, flag, series,
                // cash or other discount, or cess.
                OleDbCommand cmdc = new OleDbCommand();
                cmdc.Connection = GeneralClass.con;
                cmdc.Transaction = OlTrSave;
                SQL = " Insert Into tPurChallan Values (?,?,?,?,?,?,?,?,?,?," +
                    "?,?,?,?,?,?,?,?,?,?," +
                    "?,?,?,?,?,?,?,?,?,?," +
                    "?,?,?, ' ',?,?,?,?)";
                cmdc.CommandText = SQL;
                AddSqlValue(cmdc, GeneralClass.CompID);
                AddSqlValue(cmdc, txtSno.Text);
                AddSqlValue(cmdc, txtInwardNo.Text);
                AddSqlValue(cmdc, DateInward);
                AddSqlValue(cmdc, txtInvoiceNo.Text);
                AddSqlValue(cmdc, DateInvoice);
                AddSqlValue(cmdc, CodeParty);
                AddSqlValue(cmdc, txtOrderNo.Text);
                AddSqlValue(cmdc, DateOrder);
                AddSqlValue(cmdc, txtChallanNo.Text);
                AddSqlValue(cmdc, DateChallan);
                AddSqlValue(cmdc, CodeTpt);
                AddSqlValue(cmdc, txtWayBill.Text);
                AddSqlValue(cmdc, txtCase.Text);
                AddSqlValue(cmdc, txtWeight.Text);
                AddSqlValue(cmdc, txtLRNo.Text);
                AddSqlValue(cmdc, DateLR);
                AddSqlValue(cmdc, txtRemarks.Text);
                AddSqlValue(cmdc, txtDiscountPer.Text);
                AddSqlValue(cmdc, txtDiscountBill.Text);
                AddSqlValue(cmdc, txtTotalAmount.Text);
                AddSqlValue(cmdc, txtExcise.Text);
                AddSqlValue(cmdc, txtTax.Text);
                AddSqlValue(cmdc, txtFreight.Text);
                AddSqlValue(cmdc, txtOther.Text);
                AddSqlValue(cmdc, txtMisc.Text);
                AddSqlValue(cmdc, txtRound.Text);
                AddSqlValue(cmdc, txtGrand.Text);
                AddSqlValue(cmdc, ExciseCode);
                AddSqlValue(cmdc, TaxCode);
                AddSqlValue(cmdc, FreightCode);
                AddSqlValue(cmdc, OtherCode);
                AddSqlValue(cmdc, MiscCode);
                AddSqlValue(cmdc, txtTotalQty.Text);
                AddSqlValue(cmdc, GeneralClass.FnYrCode);
                AddSqlValue(cmdc, CodeTcs);
                AddSqlValue(cmdc, txtTaxTCS.Text);
                cmdc.ExecuteNonQuery();
            }

            //Other Charges

            if (dgvOtherCharges.RowCount > 1 && dgvOtherCharges.Rows[0].Cells[0].Value != null)
            {
                // Stops before the last row, which is treated as holding no data; with three rows,
                // rows 0 and 1 are saved with serials 1 and 2.
                for (int i = 0; i < dgvOtherCharges.RowCount - 1; i++)
                {
                    OleDbCommand cmdc = new OleDbCommand();
                    cmdc.Connection = GeneralClass.con;
                    cmdc.Transaction = OlTrSave;
                    // Eight positional values plus a literal 0 in the ninth column; each row is
                    // tied to its header by company, financial year and inward number.
                    SQL = " Insert Into tPurchaseOtherCharges Values (?,?,?,?,?,?,?,?,0)";
                    cmdc.CommandText = SQL;
                    AddSqlValue(cmdc, GeneralClass.CompID);
                    AddSqlValue(cmdc, GeneralClass.FnYrCode);
                    AddSqlValue(cmdc, txtInwardNo.Text);
                    AddSqlValue(cmdc, i + 1);
                    // Cells 4 and 5 call ToString() directly, so a null in either throws
                    // NullReferenceException, while cells 1 and 3 pass through AddSqlValue and
                    // become "" when null.
                    AddSqlValue(cmdc, dgvOtherCharges.Rows[i].Cells[4].Value.ToString());
                    AddSqlValue(cmdc, dgvOtherCharges.Rows[i].Cells[1].Value);
                    AddSqlValue(cmdc, dgvOtherCharges.Rows[i].Cells[5].Value.ToString());
                    AddSqlValue(cmdc, dgvOtherCharges.Rows[i].Cells[3].Value);
                    cmdc.ExecuteNonQuery();
                }
            }
        }

        //Purchase Replacement Receive
        // SaveReplRecv reloads the MsgRep document flags and names from ClassForLocVar on every
        // save, so values set on this form beforehand are replaced.
        void SaveReplRecv()
        {
            MsgRepWarrantyCard = ClassForLocVar.MsgRepWarrantyCard;
            MsgRepBillCopy = ClassForLocVar.MsgRepBillCopy;
            MsgRepServiceBuyRep = ClassForLocVar.MsgRepServiceBuyRep;
            MsgRepDisttBillCopy = ClassForLocVar.MsgRepDisttBillCopy;
            MsgRepBatteryTestReport = ClassForLocVar.MsgRepBatteryTestReport;
            MsgRepDepositorName = ClassForLocVar.MsgRepDepositorName;
            MsgRepReceiverName = ClassForLocVar.MsgRepReceiverName;
            // Runs on the same connection and transaction as SavePurchase, so the caller controls
            // commit and rollback here too.
            OleDbCommand cmdc = new OleDbCommand();
            cmdc.Connection = GeneralClass.con;
            cmdc.Transaction = OlTrSave;

            // Same 0/1 flag as @PurCod in SavePurchase.
            int s;
            if (chbAgOrder.Checked) s = 1; else s = 0;



            // Same due-date rule as SavePurchase, with the same exceptions on bad txtDueDays text.
            DateTime due = dtpInwardDate.Value.AddDays(Convert.ToInt16(txtDueDays.Text));

            // Only index 1 resets the code; any other index keeps the value already held in
            // RetCustCode.
            if (cbPurcType.SelectedIndex == 1) RetCustCode = 0;

            // 47 positional placeholders matching the 47 values added below. Unlike tPurChallan,
            // this row also stores tax type, due date, flag, type text, RetCustCode and the seven
            // MsgRep values.
            SQL = " Insert Into tReplReceive Values (?,?,?,?,?,?,?,?,?,?," +
                "?,?,?,?,?,?,?,?,?,?," +
                "?,?,?,?,?,?,?,?,?,?," +
                "?,?,?,?,?,?,?,?,?,?," +
                "?,?,?,?,?,?,?)";

            cmdc.CommandText = SQL;
            AddSqlValue(cmdc, GeneralClass.CompID);
            AddSqlValue(cmdc, txtSno.Text);
            AddSqlValue(cmdc, txtInwardNo.Text);
            AddSqlValue(cmdc, DateInward);
            AddSqlValue(cmdc, txtInvoiceNo.Text);
            AddSqlValue(cmdc, DateInvoice);
            AddSqlValue(cmdc, CodeParty);
            AddSqlValue(cmdc, txtOrderNo.Text);
            AddSqlValue(cmdc, DateOrder);
            AddSqlValue(cmdc, txtChallanNo.Text);
            AddSqlValue(cmdc, DateChallan);
            AddSqlValue(cmdc, CodeTpt);
            AddSqlValue(cmdc, txtWayBill.Text);
            AddSqlValue(cmdc, txtCase.Text);
            AddSqlValue(cmdc, txtWeight.Text);
            AddSqlValue(cmdc, txtLRNo.Text);
            AddSqlValue(cmdc, DateLR);
            AddSqlValue(cmdc, txtRemarks.Text);
            AddSqlValue(cmdc, txtDiscountPer.Text);
            AddSqlValue(cmdc, txtDiscountBill.Text);
            AddSqlValue(cmdc, txtTotalAmount.Text);
            AddSqlValue(cmdc, txtExcise.Text);
            AddSqlValue(cmdc, txtTax.Text);
            AddSqlValue(cmdc, txtFreight.Text);
            AddSqlValue(cmdc, txtOther.Text);
            AddSqlValue(cmdc, txtMisc.Text);
            AddSqlValue(cmdc, txtRound.Text);
            AddSqlValue(cmdc, txtGrand.Text);
            AddSqlValue(cmdc, ExciseCode);
            AddSqlValue(cmdc, TaxCode);
            AddSqlValue(cmdc, FreightCode);
            AddSqlValue(cmdc, OtherCode);
            AddSqlValue(cmdc, MiscCode);
            AddSqlValue(cmdc, cbTaxType.Text);
            AddSqlValue(cmdc, due.ToString("yyyy-MM-dd"));
            AddSqlValue(cmdc, s);
            AddSqlValue(cmdc, txtTotalQty.Text);
            AddSqlValue(cmdc, GeneralClass.FnYrCode);
            // Stores the displayed type text rather than its index.
            AddSqlValue(cmdc, cbPurcType.Text);
            AddSqlValue(cmdc, RetCustCode);
            AddSqlValue(cmdc, MsgRepWarrantyCard);
            AddSqlValue(cmdc, MsgRepBillCopy);
            AddSqlValue(cmdc, MsgRepServiceBuyRep);
            AddSqlValue(cmdc, MsgRepDisttBillCopy);
            AddSqlValue(cmdc, MsgRepBatteryTestReport);
            AddSqlValue(cmdc, MsgRepDepositorName);
            AddSqlValue(cmdc, MsgRepReceiverName);
            // No other-charges rows are written here; only the single tReplReceive row is
            // inserted.
            cmdc.ExecuteNonQuery();

        }

    }
}
