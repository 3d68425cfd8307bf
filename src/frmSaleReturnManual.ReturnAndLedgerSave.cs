/*
 * Writes a manual sale return inside the form's open transaction OlTrSave on GeneralClass.con.
 * SaveSaleRetAndDetail inserts the header row, then a detail line and a stock ledger line for each
 * grid row, and finally a bill adjustment when the party is not bill-by-bill. SaveSaleRetParLedg
 * adds party ledger entries for the return and for its freight, other and misc charges. Every
 * insert uses positional '?' parameters set through SetSaveParameters. Form fields such as
 * AcTranType, mfg, exp, CodeExcise and CodeTax are shared across steps and overwritten as they go.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlTypes;

using Microsoft.VisualBasic;

namespace DRATAVIO
{
    public partial class frmSaleReturnManual : Form, ICommon
    {
        /// <summary>
        /// OleDb binds '?' placeholders by position, not by name, so values must be passed in table
        /// column order. Clearing first lets one command object be reused for each insert, and
        /// nulls are sent as DBNull.Value.
        /// </summary>
        private static void SetSaveParameters(OleDbCommand OlCmd, params object[] values)
        {
            OlCmd.Parameters.Clear();
            foreach (object value in values)
                OlCmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
        }

        private void SaveSaleRetAndDetail()
        {
            // clsTaxInOut becomes "Local" or "Central". Under VAT it compares the first three
            // characters with "VAT", so "VAT 5%" gives Local and "CST 2%" gives Central. Outside
            // VAT it compares the party state with the company state.
            string flgTaxInOut = "VAT";
            string clsTaxInOut = "";
            if (GeneralClass.TaxPattern.Equals("VAT"))
            {
                if (GeneralClass.CompTaxType == "PROD")
                {
                    // Product-wise tax decides from cell 16 of the first grid row only, so every
                    // row is classed the same way.
                    if (dgv1.Rows[0].Cells[16].Value.ToString().Substring(0, 3).CompareTo(flgTaxInOut) == 0) clsTaxInOut = "Local";
                    else clsTaxInOut = "Central";
                }
                else
                {
                    if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(flgTaxInOut) == 0) clsTaxInOut = "Local";
                    else clsTaxInOut = "Central";
                }
            }
            else
            {
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo)) clsTaxInOut = "Local";
                else clsTaxInOut = "Central";
            }



            OleDbCommand OlCmdSave = new OleDbCommand();
            OlCmdSave.Connection = GeneralClass.con;
            // The command must be enlisted in OlTrSave so that all inserts here commit or roll
            // back together with the rest of the save.
            OlCmdSave.Transaction = OlTrSave;

            // Literal values ('Manual' and the fixed zeros) sit between the placeholders. Adding a
            // column means placing its value at the same position in both the SQL and the argument
            // list.
            SQL = " Insert into tSaleReturn values ( ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 'Manual', ?, ?, ?, 0, 0, 0, 0, 0, 0, ?, 0 )";
            SetSaveParameters(OlCmdSave, GeneralClass.CompID, txtSno.Text.Trim(), cbInvoiceType.Text.Trim(), cbPayType.Text.Trim(), txtSaleRetNo.Text, DateSaleRet,
                txtInvoiceNo.Text, CodeParty, txtChallanNo.Text, DateChallan, CodeTpt, txtWayBill.Text, txtCase.Text, txtWeight.Text,
                txtLRNo.Text, DateLR, txtRemarks.Text, txtDiscountPer.Text, txtDiscountBill.Text, txtTotalAmount.Text, txtExcise.Text,
                txtTax.Text, txtFreight.Text, txtOther.Text, txtMisc.Text, txtRound.Text, txtGrand.Text, ExciseCode, TaxCode, FreightCode,
                OtherCode, MiscCode, txtCashParty.Text, txtCashAddress.Text, GeneralClass.FnYrCode, this.MRCode, clsTaxInOut, this.LedgerGstType);
            OlCmdSave.CommandText = SQL;
            OlCmdSave.ExecuteNonQuery();



            // The last grid row is skipped because it is the new-row placeholder. Every saved row
            // adds a detail line and a stock ledger line; after them, when the party is not
            // bill-by-bill, one bill adjustment for the whole grand total.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                if (GeneralClass.CompTaxType == "PROD")
                {
                    // Excise and tax codes are looked up from the row's excise and tax names.
                    // First() throws when no master row matches, which aborts the save inside the
                    // transaction.
                    if (GeneralClass.TaxPattern != "GST") this.CodeExcise = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgv1.Rows[i].Cells[12].Value.ToString().Trim()).Select(d => d["ExcCode"].ToString()).First();
                    // The tax code is found by the line's tax name (cell 14).
                    this.CodeTax = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == dgv1.Rows[i].Cells[14].Value.ToString().Trim()).Select(d => d["TaxCode"].ToString()).First();
                }

                // Both fields are reset to "", which also serves as the empty-cell marker in the
                // comparisons below.
                mfg = "";
                exp = "";
                // An empty manufacture cell stores "1900/01/01". A filled cell is read as
                // month/year and stored as year/month/1.
                if (dgv1.Rows[i].Cells[4].Value.ToString().Trim().CompareTo(mfg) == 0) mfg = "1900/01/01";
                else
                {
                    this.DateMfg = dgv1.Rows[i].Cells[4].Value.ToString();
                    // Seven characters means "MM/YYYY", so "03/2025" becomes "2025/03/1". Any
                    // other length is read as "M/YYYY", so "3/2025" becomes "2025/3/1".
                    if (this.DateMfg.Length == 7)
                        this.mfg = this.DateMfg.Substring(3, 4) + "/" + this.DateMfg.Substring(0, 2) + "/" + 1;
                    else
                        this.mfg = this.DateMfg.Substring(2, 4) + "/" + this.DateMfg.Substring(0, 1) + "/" + 1;

                }

                // Expiry uses day 28 instead of 1, so "11/2026" becomes "2026/11/28". Unlike the
                // manufacture cell, this one is compared without trimming.
                if (dgv1.Rows[i].Cells[5].Value.ToString().CompareTo(exp) == 0)
                    exp = "1900/01/28";
                else
                {
                    this.DateExp = dgv1.Rows[i].Cells[5].Value.ToString();
                    if (this.DateExp.Length == 7)
                        this.exp = this.DateExp.Substring(3, 4) + "/" + this.DateExp.Substring(0, 2) + "/" + 28;
                    else
                        this.exp = this.DateExp.Substring(2, 4) + "/" + this.DateExp.Substring(0, 1) + "/" + 28;
                }

                // The store name in the "Stor" column is mapped to its code. First() throws when
                // no store matches, which aborts the save.
                string StoreCode = dtStores.AsEnumerable().Where(d => d["Store"].ToString().CompareTo(dgv1.Rows[i].Cells["Stor"].Value.ToString().Trim()) == 0).Select(d => d["StorCode"].ToString()).First();

                // Outside product-wise tax, CodeExcise and CodeTax are not looked up here and keep
                // whatever values the fields already hold.
                SQL = " Insert into tSaleReturnDetail values (?, ?, ?, ?, ?, ?, ?, ?, 0, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, 0)";
                SetSaveParameters(OlCmdSave, GeneralClass.CompID, cbInvoiceType.Text, txtSaleRetNo.Text.Trim(), dgv1.Rows[i].Cells[0].Value,
                    dgv1.Rows[i].Cells[16].Value.ToString().Trim(), dgv1.Rows[i].Cells[3].Value.ToString().Trim(), this.mfg, this.exp, dgv1.Rows[i].Cells[6].Value.ToString().Trim(),
                    dgv1.Rows[i].Cells[7].Value.ToString().Trim(), dgv1.Rows[i].Cells[8].Value.ToString().Trim(), dgv1.Rows[i].Cells[9].Value.ToString().Trim(), dgv1.Rows[i].Cells[10].Value,
                    dgv1.Rows[i].Cells[11].Value, this.CodeExcise, dgv1.Rows[i].Cells[13].Value, this.CodeTax, dgv1.Rows[i].Cells[15].Value, dgv1.Rows[i].Cells[17].Value.ToString().Trim(),
                    dgv1.Rows[i].Cells[18].Value.ToString().Trim(), dgv1.Rows[i].Cells[19].Value, dgv1.Rows[i].Cells[20].Value, dgv1.Rows[i].Cells[21].Value.ToString().Trim(),
                    StoreCode, GeneralClass.FnYrCode, dgv1.Rows[i].Cells[23].Value, dgv1.Rows[i].Cells[24].Value, dgv1.Rows[i].Cells[25].Value.ToString());

                OlCmdSave.CommandText = SQL;
                OlCmdSave.ExecuteNonQuery();

                //Stock Ledger

                float Qty = Convert.ToSingle(dgv1.Rows[i].Cells[6].Value) + Convert.ToSingle(dgv1.Rows[i].Cells[7].Value);
                // This value is reused by the bill adjustment below. With no grid rows the loop
                // never runs, and the adjustment gets whatever AcTranType held before.
                this.AcTranType = "Sale Return";

                // Qty is cells 6 plus 7, for example 10 + 2 = 12. It fills two consecutive columns
                // of the stock ledger row.
                SQL = " Insert into tProductLedger values ( ?, ?, ?, ?, ?, 0, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                SetSaveParameters(OlCmdSave, GeneralClass.CompID, dgv1.Rows[i].Cells[16].Value.ToString().Trim(), txtSaleRetNo.Text.Trim(), DateSaleRet, Qty,
                    Qty, dgv1.Rows[i].Cells[3].Value.ToString().Trim(), this.mfg, this.exp, dgv1.Rows[i].Cells[23].Value, dgv1.Rows[i].Cells[10].Value, dgv1.Rows[i].Cells[24].Value,
                    dgv1.Rows[i].Cells[9].Value, this.CodeParty, this.AcTranType, dgv1.Rows[i].Cells[21].Value.ToString().Trim(), StoreCode, dgv1.Rows[i].Cells[25].Value.ToString(), GeneralClass.FnYrCode);

                OlCmdSave.CommandText = SQL;
                OlCmdSave.ExecuteNonQuery();
            }

            #region ParLedgBillAdjust
            // The due date is the return date plus dday days. It is built without zero padding
            // (month 4 gives "4"), unlike SendDate, which gives "04".
            DateTime dt1 = ((Convert.ToDateTime(dtpSaleRetDate.Value)).AddDays(Convert.ToInt16(this.dday)));
            string DueDate = dt1.Year + "-" + dt1.Month + "-" + dt1.Day;
            string SendDate = dtpSaleRetDate.Value.ToString("yyyy-MM-dd");
            // Any balance type other than "Bill By Bill" gets one 'Cr' 'Adj Ref' row for the whole
            // grand total.
            if (this.BalType.CompareTo("Bill By Bill") != 0)
            {
                SQL = " Insert into tParLedgBillAdjust values (?, ?, ?, ?, '0', ?, ?, ?, 0, 'Cr', 'Adj Ref', ?, ?, 0, ? )";
                SetSaveParameters(OlCmdSave, GeneralClass.CompID, this.AcTranType, this.CodeParty, txtInvoiceNo.Text, txtSaleRetNo.Text, dtpSaleRetDate.Value.ToString("yyyy-MM-dd"),
                    txtGrand.Text, SendDate, GeneralClass.FnYrCode, DueDate);

                OlCmdSave.CommandText = SQL;
                OlCmdSave.ExecuteNonQuery();
            }
            #endregion

        }




        /// <summary>
        /// Posts accounting entries into tPartyLedger through the same transaction, one row per
        /// applicable amount.
        /// </summary>
        private void SaveSaleRetParLedg()
        {
            OleDbCommand OlCmdSave = new OleDbCommand();
            OlCmdSave.Connection = GeneralClass.con;
            OlCmdSave.Transaction = OlTrSave;

            //Party Ledger
            string iNvoice = txtInvoiceNo.Text;
            // When no invoice number is entered, the return number is used as the reference.
            if (iNvoice.Trim() == "") iNvoice = txtSaleRetNo.Text;

            AcTranType = "";

            // A party ledger row for the grand total is written only when the second pay type
            // (index 1) is selected. Its amount goes in the seventh column, ahead of the three
            // zeros.
            if (cbPayType.SelectedIndex == 1)
            {
                AcTranType = "Sale Return";
                SQL = " Insert into tPartyLedger values (?, ?, ?, ?, '0', ?, ?, ?, 0, 0, 0, ?) ";
                SetSaveParameters(OlCmdSave, GeneralClass.CompID, this.AcTranType, this.CodeParty, iNvoice, txtSaleRetNo.Text, DateSaleRet, txtGrand.Text, GeneralClass.FnYrCode);

                OlCmdSave.CommandText = SQL;
                OlCmdSave.ExecuteNonQuery();
            }

            // A charge is posted only when its account is chosen and its amount is above zero.
            // Convert.ToDecimal throws on blank or non-numeric text.
            if (cbFreight.Text != "" && Convert.ToDecimal(txtFreight.Text) > 0)
            {
                AcTranType = "Freight (Sale Ret)";
                // Charge rows place their amount after the three zeros, a different column from
                // the party row, and post against the charge account code instead of the party.
                SQL = " Insert into tPartyLedger values (?, ?, ?, ?, '0', ?, ?, 0, 0, 0, ?, ?) ";
                SetSaveParameters(OlCmdSave, GeneralClass.CompID, this.AcTranType, FreightCode, iNvoice, txtSaleRetNo.Text, DateSaleRet, txtFreight.Text, GeneralClass.FnYrCode);

                OlCmdSave.CommandText = SQL;
                OlCmdSave.ExecuteNonQuery();
            }

            if (cbOther.Text != "" && Convert.ToDecimal(txtOther.Text) > 0)
            {
                AcTranType = "Other (Sale Ret)";
                // Same layout as the freight row, posted to OtherCode.
                SQL = " Insert into tPartyLedger values (?, ?, ?, ?, '0', ?, ?, 0, 0, 0, ?, ?) ";
                SetSaveParameters(OlCmdSave, GeneralClass.CompID, this.AcTranType, OtherCode, iNvoice, txtSaleRetNo.Text, DateSaleRet, txtOther.Text, GeneralClass.FnYrCode);

                OlCmdSave.CommandText = SQL;
                OlCmdSave.ExecuteNonQuery();
            }

            if (cbMisc.Text != "" && Convert.ToDecimal(txtMisc.Text) > 0)
            {
                AcTranType = "Misc (Sale Ret)";
                // Same layout as the freight row, posted to MiscCode.
                SQL = " Insert into tPartyLedger values (?, ?, ?, ?, '0', ?, ?, 0, 0, 0, ?, ?) ";
                SetSaveParameters(OlCmdSave, GeneralClass.CompID, this.AcTranType, MiscCode, iNvoice, txtSaleRetNo.Text, DateSaleRet, txtMisc.Text, GeneralClass.FnYrCode);

                OlCmdSave.CommandText = SQL;
                OlCmdSave.ExecuteNonQuery();
            }

        }

    }
}
