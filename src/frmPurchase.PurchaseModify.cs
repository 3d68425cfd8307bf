/*
 * Rewrites an existing purchase inward record inside the form's open transaction OlTrSave.
 * ModifyPurchaseNew first adds order quantities back to the purchase order lines. It then deletes
 * every dependent row for the inward number, company and financial year, reinserts other charges,
 * updates the header and calls the save methods that rebuild the detail, party and tax rows.
 * ModifyTaxGrids and ModifyTaxGridsChallan repeat that delete-then-reinsert for tax and excise
 * rows, one on the invoice tables and one on the challan tables. Every statement goes through
 * RunPurchaseCommand, which reads the form-level SQL field, so SQL must be assigned before each
 * call.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Globalization;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        private void RunPurchaseCommand(System.Data.OleDb.OleDbCommand OlCmd, params object[] values)
        {
            OlCmd.CommandText = SQL;
            OlCmd.Parameters.Clear();
            for (int p = 0; p < values.Length; p++)
            {
                OlCmd.Parameters.AddWithValue("@p" + p, values[p] ?? string.Empty);
            }
            OlCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Converts with the invariant culture, so "1234.50" gives 1234.50 on any machine. A comma
        /// is read as a thousands separator, so "12,5" gives 125. An empty string throws a
        /// FormatException.
        /// </summary>
        private static decimal ToAmount(object value)
        {
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        private void ModifyPurchaseNew()
        {
            // Every statement runs on the shared connection and transaction, so all the changes
            // below commit or roll back together with the caller's other saves.
            System.Data.OleDb.OleDbCommand OlCmd = new System.Data.OleDb.OleDbCommand();
            OlCmd.Connection = GeneralClass.con;
            OlCmd.Transaction = OlTrSave;

            string InwardNo = txtInwardNo.Text;
            string CompId = Convert.ToString(GeneralClass.CompID);
            string FnYr = Convert.ToString(GeneralClass.FnYrCode);

            float qty;
            for (int i = 0; i < dtOrderAdjust.Rows.Count; i++)
            {
                // Column 1 plus column 2 of the adjustment row is added back to the order line: 3
                // and 2 raise PoPQty by 5. Column 0 is the product code and column 3 the order
                // number.
                qty = Convert.ToSingle(dtOrderAdjust.Rows[i][1]) + Convert.ToSingle(dtOrderAdjust.Rows[i][2]);
                SQL = " Update tPurOrderDetail set PoPQty=PoPQTY+? Where PoPrdCode=? and  PoOrderNo=? and CompId=? and FnYrCode=? ";
                RunPurchaseCommand(OlCmd, qty, dtOrderAdjust.Rows[i][0].ToString(), dtOrderAdjust.Rows[i][3].ToString(), CompId, FnYr);
            }

            //DELETE Purchase Detail
            SQL = " Delete from tPurchaseDetail where PurInwardNo=?  and CompId=?  and FnYrCode=? ";
            // Each delete that follows is keyed on the same inward number, company and year, so
            // the save calls at the end can insert fresh rows without duplicating old ones.
            RunPurchaseCommand(OlCmd, InwardNo, CompId, FnYr);

            //DELETE FROM Pur.Serial Dtl.
            SQL = " Delete from tPurchaseDetail2 where PurInwardNo=?  and CompId=?  and FnYrCode=? ";
            RunPurchaseCommand(OlCmd, InwardNo, CompId, FnYr);

            //DELETE FROM PRODUCT LEDGER
            SQL = " Delete from tProductLedger where PrdlTranNo=? and CompId=?  and FnYrCode=? ";
            RunPurchaseCommand(OlCmd, InwardNo, CompId, FnYr);

            //Delete from Serial Details.
            SQL = " Delete from tPurSerialDetail Where PurInwardNo=? and CompId=?  and FnYrCode=? ";
            RunPurchaseCommand(OlCmd, InwardNo, CompId, FnYr);

            //DELETE Party Ledger
            SQL = " Delete from tPartyLedger where PLTranNo=?  and CompId=?  and FnYrCode=? ";
            RunPurchaseCommand(OlCmd, InwardNo, CompId, FnYr);

            //DELETE taxpurchase
            SQL = " Delete from tTaxPur where PurTaxInwardNo=?  and CompId=?  and FnYrCode=? ";
            RunPurchaseCommand(OlCmd, InwardNo, CompId, FnYr);

            //DELETE excisepurchase
            SQL = " Delete from tExcPur where PurExcInwardNo=?  and CompId=?  and FnYrCode=? ";
            RunPurchaseCommand(OlCmd, InwardNo, CompId, FnYr);

            //DELETE FROM PURCHASEDETAILBL
            SQL = " Delete from tPurchaseDetailBLLPL where PurInwardNo=? and CompId=?  and FnYrCode=? ";
            RunPurchaseCommand(OlCmd, InwardNo, CompId, FnYr);

            //DELETE FROM PartyBill Adjust
            SQL = " Delete from tParLedgBillAdjust where PlaInwardNo=?"
                + " and PlaTranType='Purchase' and  CompId=?"
                + " and FnYrCode=? ";
            RunPurchaseCommand(OlCmd, InwardNo, CompId, FnYr);

            //Delete Purchase Other Charges
            SQL = " Delete from tPurchaseOtherCharges Where PurOthInwardNo=? and CompId=?  and FnYrCode=? ";
            RunPurchaseCommand(OlCmd, InwardNo, CompId, FnYr);

            // The whole block is skipped when the grid has one row or fewer, or when the first
            // cell of row 0 is empty.
            if ((dgvOtherCharges.RowCount > 1) && (dgvOtherCharges.Rows[0].Cells[0].Value != null))
            {
                // The last grid row is left out: with RowCount 4, rows 0 to 2 are inserted, as
                // line numbers 1 to 3.
                for (int i = 0; i < (dgvOtherCharges.RowCount - 1); i++)
                {
                    SQL = " Insert Into tPurchaseOtherCharges Values (?,?,?,  ";
                    // This gives nine columns. Eight are bound, and the last is the literal 0.
                    SQL = SQL + "?, ?, ?,  ?, ?," + 0 + ")";
                    // The argument order must match the table's column order, because the insert
                    // names no columns.
                    RunPurchaseCommand(OlCmd, CompId, FnYr, InwardNo, i + 1,
                        dgvOtherCharges.Rows[i].Cells[4].Value.ToString(), ToAmount(dgvOtherCharges.Rows[i].Cells[1].Value),
                        dgvOtherCharges.Rows[i].Cells[5].Value.ToString(), ToAmount(dgvOtherCharges.Rows[i].Cells[3].Value));
                }
            }

            SQL = " Update tPurchase set "
                   + "PurInwardDate=?, PurInvoiceNo=?,"
                   + " PurInvoiceDate=?,  PurLdgCode=?, PurOrderNo=?, PurOrderDate=?, PurChallanNo=?,"
                   + "  PurChallanDate=?, PurTptCode=?, PurWayBill=?, PurBox=?,  PurWeight=?, PurLRNo=?, PurLRDate=?, PurRemarks=?,"
                   + "  PurDiscPer=?, PurDiscAmt=?, PurTotalAmount=?"
                   + ", PurExcise=?, PurTax=?, PurFreight=?,PurOther=?"
                   + ",  PurMisc=?, PurRoundOff=?, PurGrandTotal=?"
                   + ", PurExcCode=?, PurTaxCode=?, PurFreightCode=?"
                   + ",PurOtherCode=?, PurMiscCode=?"
                   + ",  PurTaxType=?, PurDueDate=?"
                   + ",  PurTotalQty=?, PurCashDiscPer=?"
                   + ", PurCashDiscAmt=?,   PurOtherDiscPer=?"
                   + ", PurOtherDiscAmt=?, PurTcsCode=?, PurTcs=?"
                   + "  Where PurInwardNo=? and CompId=? and FnYrCode=? ";
            // The 42 arguments pair one to one with the 42 placeholders above: 39 SET columns,
            // then the three WHERE keys. A new column needs its value added at the same position.
            RunPurchaseCommand(OlCmd,
                   DateInward, txtInvoiceNo.Text.Trim(),
                   DateInvoice, CodeParty, txtOrderNo.Text, DateOrder, txtChallanNo.Text,
                   DateChallan, CodeTpt, txtWayBill.Text, ToAmount(txtCase.Text), txtWeight.Text, txtLRNo.Text, DateLR, txtRemarks.Text,
                   txtDiscountPer.Text, txtDiscountBill.Text, ToAmount(txtTotalAmount.Text),
                   ToAmount(txtExcise.Text), ToAmount(txtTax.Text), ToAmount(txtFreight.Text), ToAmount(txtOther.Text),
                   ToAmount(txtMisc.Text), ToAmount(txtRound.Text), ToAmount(txtGrand.Text),
                   ExciseCode, TaxCode, FreightCode,
                   OtherCode, MiscCode,
                   cbTaxType.Text, dtpInwardDate.Value.AddDays(Convert.ToInt16(txtDueDays.Text)).ToString("yyyy-MM-dd"),
                   ToAmount(txtTotalQty.Text), ToAmount(txtCashDiscPer.Text),
                   ToAmount(txtCashDiscAmt.Text), ToAmount(txtOtherDiscPer.Text),
                   ToAmount(txtOtherDiscAmt.Text), CodeTcs, ToAmount(txtTaxTCS.Text),
                   txtInwardNo.Text.Trim(), CompId, FnYr);

            // The rows deleted above are rebuilt here, so these calls must come after the deletes.
            SaveParty();
            SavePurchaseDetail();
            SavePurchaseDetailBLLPL();

            // The comparison is exact and case-sensitive. Any pattern other than "VAT" takes the
            // GST path.
            if (GeneralClass.TaxPattern.Equals("VAT")) SaveTaxExcVAT();
            else SaveTaxExcGST();
        }
        private void ModifyTaxGrids()
        {
            System.Data.OleDb.OleDbCommand OlCmd = new System.Data.OleDb.OleDbCommand();
            OlCmd.Connection = GeneralClass.con;
            OlCmd.Transaction = OlTrSave;

            string InwardNo = txtInwardNo.Text.Trim();
            string CompId = Convert.ToString(GeneralClass.CompID);
            string FnYr = Convert.ToString(GeneralClass.FnYrCode);

            // Existing tax and excise rows for the inward are removed first, so a repeated save
            // replaces them instead of adding to them.
            SQL = " Delete from tTaxPur where PurTaxInwardNo=? and CompId=? and  FnYrCode=? ";
            RunPurchaseCommand(OlCmd, InwardNo, CompId, FnYr);

            SQL = " Delete from tExcPur where PurExcInwardNo=? and CompId=? and  FnYrCode=? ";
            RunPurchaseCommand(OlCmd, InwardNo, CompId, FnYr);

            // With "PROD", one tax row and one excise row is written per grid line. Otherwise a
            // single row of each is built from the combo box choice and the bill totals.
            if (GeneralClass.CompTaxType == "PROD")
            {
                // As with other charges, the last grid row is skipped. Sequence numbers here start
                // at 0, not 1.
                for (int i = 0; i < (dgvTaxDetails.RowCount - 1); i++)
                {
                    // The grid shows tax names, so the code is looked up in dtTaxMasters. First()
                    // throws InvalidOperationException when no master row has that name. The
                    // result also stays in the CodeTax field after the method returns.
                    CodeTax = dtTaxMasters.AsEnumerable().Where(p => p["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Select(p => p["TaxCode"]).First().ToString();
                    SQL = " Insert into tTaxPur values (?,?,?,?,?,?,?)";
                    // Values go in table column order: company, inward number, sequence, code,
                    // cell 1 amount, cell 2 amount, year.
                    RunPurchaseCommand(OlCmd, CompId, InwardNo, i, CodeTax,
                        ToAmount(dgvTaxDetails.Rows[i].Cells[1].Value), ToAmount(dgvTaxDetails.Rows[i].Cells[2].Value), FnYr);
                }

                for (int i = 0; i < (dgvExciseDetails.RowCount - 1); i++)
                {
                    CodeExcise = dtExcMasters.AsEnumerable().Where(p => p["ExcName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(p => p["ExcCode"]).First().ToString();
                    SQL = " Insert into tExcPur values (?,?,?,?,?,?,?)";
                    RunPurchaseCommand(OlCmd, CompId, InwardNo, i, CodeExcise,
                        ToAmount(dgvExciseDetails.Rows[i].Cells[1].Value), ToAmount(dgvExciseDetails.Rows[i].Cells[2].Value), FnYr);
                }
            }
            else
            {
                // The single row always uses sequence 0.
                var ii = 0;
                CodeTax = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text.ToString()).Select(p => p["TaxCode"]).First().ToString();
                SQL = " Insert into tTaxPur values (?,?,?,?,?,?,?)";
                // Here the base amount is the bill total and the tax amount comes from txtTax.
                RunPurchaseCommand(OlCmd, CompId, InwardNo, ii, CodeTax,
                    ToAmount(txtTotalAmount.Text), ToAmount(txtTax.Text), FnYr);

                // The excise lookup matches the chosen excise name against the master table. As in
                // the tax lookup, no match makes First() throw.
                CodeExcise = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text.ToString()).Select(p => p["ExcCode"]).First().ToString();
                SQL = " Insert into tExcPur values (?,?,?,?,?,?,?)";
                RunPurchaseCommand(OlCmd, CompId, InwardNo, ii, CodeExcise,
                    ToAmount(txtTotalAmount.Text), ToAmount(txtExcise.Text), FnYr);
            }
        }
        /// <summary>
        /// Mirrors ModifyTaxGrids, but writes to the challan tax tables tTaxPurCh and tExcPurCh,
        /// keyed on PchInwardNo.
        /// </summary>
        private void ModifyTaxGridsChallan()
        {
            System.Data.OleDb.OleDbCommand OlCmd = new System.Data.OleDb.OleDbCommand();
            OlCmd.Connection = GeneralClass.con;
            OlCmd.Transaction = OlTrSave;

            string InwardNo = txtInwardNo.Text.Trim();
            string CompId = Convert.ToString(GeneralClass.CompID);
            string FnYr = Convert.ToString(GeneralClass.FnYrCode);

            // Removing the old challan rows first keeps a repeated save from doubling them.
            SQL = " Delete from tTaxPurCh where PchInwardNo=? and CompId=? and  FnYrCode=? ";
            RunPurchaseCommand(OlCmd, InwardNo, CompId, FnYr);

            SQL = " Delete from tExcPurCh where PchInwardNo=? and CompId=? and  FnYrCode=? ";
            RunPurchaseCommand(OlCmd, InwardNo, CompId, FnYr);

            // The same company tax type switch applies: per-line rows for "PROD", one summary row
            // otherwise.
            if (GeneralClass.CompTaxType == "PROD")
            {
                for (int i = 0; i < (dgvTaxDetails.RowCount - 1); i++)
                {
                    CodeTax = dtTaxMasters.AsEnumerable().Where(p => p["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Select(p => p["TaxCode"]).First().ToString();
                    SQL = " Insert into tTaxPurCh values (?,?,?,?,?,?,?)";
                    RunPurchaseCommand(OlCmd, CompId, InwardNo, i, CodeTax,
                        ToAmount(dgvTaxDetails.Rows[i].Cells[1].Value), ToAmount(dgvTaxDetails.Rows[i].Cells[2].Value), FnYr);
                }

                // Excise lines follow the same pattern as the tax lines, and the last grid row is
                // again left out.
                for (int i = 0; i < (dgvExciseDetails.RowCount - 1); i++)
                {
                    CodeExcise = dtExcMasters.AsEnumerable().Where(p => p["ExcName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(p => p["ExcCode"]).First().ToString();
                    SQL = " Insert into tExcPurCh values (?,?,?,?,?,?,?)";
                    RunPurchaseCommand(OlCmd, CompId, InwardNo, i, CodeExcise,
                        ToAmount(dgvExciseDetails.Rows[i].Cells[1].Value), ToAmount(dgvExciseDetails.Rows[i].Cells[2].Value), FnYr);
                }
            }
            else
            {
                // Both single summary rows get sequence 0. They use the bill total as their base,
                // and the tax and excise amounts come from their text boxes.
                var ii = 0;
                CodeTax = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text.ToString()).Select(p => p["TaxCode"]).First().ToString();
                SQL = " Insert into tTaxPurCh values (?,?,?,?,?,?,?)";
                RunPurchaseCommand(OlCmd, CompId, InwardNo, ii, CodeTax,
                    ToAmount(txtTotalAmount.Text), ToAmount(txtTax.Text), FnYr);

                CodeExcise = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text.ToString()).Select(p => p["ExcCode"]).First().ToString();
                SQL = " Insert into tExcPurCh values (?,?,?,?,?,?,?)";
                RunPurchaseCommand(OlCmd, CompId, InwardNo, ii, CodeExcise,
                    ToAmount(txtTotalAmount.Text), ToAmount(txtExcise.Text), FnYr);
            }
        }
    }
}
