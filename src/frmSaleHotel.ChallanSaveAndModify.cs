/*
 * Saves and modifies sale challans by building SQL text from the item grid, the tax and excise
 * grids and the form's boxes, and sending each statement through InsUpDeleCall.
 * SaleChallanDetailSAVE writes one challan detail row and one product-ledger row per filled grid
 * line. SaleChallanTaxExcSAVE writes the tax and excise summary rows. MODIFY updates the header of
 * either a sale invoice or a challan, then hands off to the detail routines. The methods share
 * form fields such as SQL, StrCode, DateInvoice and CodeParty; SaleChallanDetailSAVE reads
 * DateInvoice and CodeParty without setting them, so they must already hold the current invoice's
 * values. Text goes through SqlEscape and numbers through SqlNumber before being placed in the
 * statements.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Globalization;

namespace DRATAVIO
{
    public partial class frmSaleHotel : Form, ICommon
    {

        /// <summary>
        /// Doubles each single quote so a text value can sit inside a quoted SQL literal, e.g.
        /// O'Neil becomes O''Neil. A null value stays null and adds nothing when concatenated into
        /// the statement.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads the value in the machine's own culture, as the screen's boxes and grid hold it,
        /// and formats it with the invariant culture so the decimal separator in the generated SQL
        /// is always '.', whatever the machine's regional settings; throws if the value is not
        /// numeric.
        /// </summary>
        private static string SqlNumber(object value)
        {
            return Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture);
        }

        #region // Save Record In Challan Detail //

        /// <summary>
        /// Walks every row of dgv1 and, for each row whose first cell (serial) is set, inserts one
        /// tSaleChallanDetail row and one tProductLedger row. Cells are read by fixed index, so any
        /// change to the grid's column order must be matched here. Every referenced cell must hold
        /// a value, since ToString is called on each one directly and would throw on null.
        /// </summary>
        void SaleChallanDetailSAVE()
        {
                for (int lin = 0; lin < dgv1.Rows.Count; lin++)
                {
                    if (dgv1.Rows[lin].Cells[0].Value != null)
                    {
                        // Clears the per-row codes and dates so values from the previous row never
                        // carry into this one.
                        CodeExcise = "";
                        CodeTax = "";
                        DateMfg = "";
                        DateExp = "";
                        Mfg = "";
                        Exp = "";
                        // Excise and tax codes are looked up per line only for company tax type
                        // PROD; otherwise both stay empty and the insert writes empty strings.
                        if (GeneralClass.CompTaxType == "PROD")
                        {
                            CodeExcise = GeneralClass.FindCode("Select ExcCode from mExcise where ExciseName='" + SqlEscape(dgv1.Rows[lin].Cells[15].Value.ToString().Trim()) + "'", "mExcise");
                            CodeTax = GeneralClass.FindCode("Select TaxCode from mTax where TaxName='" + SqlEscape(dgv1.Rows[lin].Cells[13].Value.ToString().Trim()) + "'", "mTax");
                        }
                        // Mfg was just reset to "", so this compares the cell with the empty
                        // string; on a match the blank date 1900/01/01 is inserted.
                        if (dgv1.Rows[lin].Cells[5].Value.ToString().CompareTo(Mfg) == 0)
                            DateMfg = "1900/01/01";
                        else
                        {
                            // Cell 5 holds month and year. With 7 characters, e.g. "03/2024", the
                            // year is taken from positions 3–6 and the month from 0–1, giving
                            // "2024/03/1". Otherwise the code takes a one-digit month, e.g.
                            // "3/2024" gives "2024/3/1". The manufacture date is always pinned to
                            // day 1.
                            Mfg = dgv1.Rows[lin].Cells[5].Value.ToString();
                            if (Mfg.Length == 7)
                                DateMfg = Mfg.Substring(3, 4) + "/" + Mfg.Substring(0, 2) + "/" + "1";
                            else
                                DateMfg = Mfg.Substring(2, 4) + "/" + Mfg.Substring(0, 1) + "/" + "1";
                        }
                        // As with the manufacture date, a blank cell inserts the blank date
                        // 1900/01/28.
                        if (dgv1.Rows[lin].Cells[6].Value.ToString().CompareTo(Exp) == 0)
                            DateExp = "1900/01/28";
                        else
                        {
                            // Parsed the same way as the manufacture date, but the expiry date is
                            // pinned to day 28, e.g. "11/2025" gives "2025/11/28".
                            Exp = dgv1.Rows[lin].Cells[6].Value.ToString();
                            if (Exp.Length == 7)
                                DateExp = Exp.Substring(3, 4) + "/" + Exp.Substring(0, 2) + "/" + "28";
                            else
                                DateExp = Exp.Substring(2, 4) + "/" + Exp.Substring(0, 1) + "/" + "28";
                        }

                        // The store code comes from the store name in cell 25 and is written to
                        // both the detail row and the ledger row below.
                        StrCode = GeneralClass.FindCode("Select StorCode from mStore where Store='" + SqlEscape(dgv1.Rows[lin].Cells[25].Value.ToString().Trim()) + "' ", "mStore");

                        // The column list and the value list must stay in the same order. Serial,
                        // quantities, rates and amounts go in unquoted through SqlNumber, while
                        // codes and text are quoted. Cell 28 holds the entry type, which also
                        // decides the ledger direction below.
                        SQL = " Insert into tSaleChallanDetail (CompId, SchSaleType, SchChallanNo, SchOrderNo, SchSerial, SchPrdCode, SchBatch, SchMfg, SchExp, SchQty, SchFree, SchDisc, SchMRP, SchRate, SchAmount, SchExcCode, SchExciseAmt, SchTaxCode, SchTaxAmt, SchRemark1, SchRemark2, SchAmtWoTax, SchAmtWoExc, SchNoOfBox, SchNoOfCase, SchStore, SchRate2, SchDiscRs, SchEntryType, FnYrCode) values ('" + GeneralClass.CompID + "','" +
                            SqlEscape(cbInvoiceType.Text) + "','" + SqlEscape(txtInvoice.Text.Trim()) + "', '" +
                            SqlEscape(dgv1.Rows[lin].Cells[20].Value.ToString().Trim()) + "'," +
                            SqlNumber(dgv1.Rows[lin].Cells[0].Value) + ",'" + SqlEscape(dgv1.Rows[lin].Cells[17].Value.ToString().Trim()) + "', '" +
                            SqlEscape(dgv1.Rows[lin].Cells[4].Value.ToString().Trim()) + "','" + DateMfg + "','" + DateExp + "'," +
                            SqlNumber(dgv1.Rows[lin].Cells[7].Value) + ",  " + SqlNumber(dgv1.Rows[lin].Cells[8].Value) +
                            "," + SqlNumber(dgv1.Rows[lin].Cells[9].Value) + ", " + SqlNumber(dgv1.Rows[lin].Cells[10].Value) + "," +
                            SqlNumber(dgv1.Rows[lin].Cells[11].Value) + ",  " + SqlNumber(dgv1.Rows[lin].Cells[12].Value) +
                            ",'" + CodeExcise + "'," + SqlNumber(dgv1.Rows[lin].Cells[16].Value) + ",'" + CodeTax + "',  " +
                            SqlNumber(dgv1.Rows[lin].Cells[14].Value) + ",'" + SqlEscape(dgv1.Rows[lin].Cells[18].Value.ToString().Trim()) +
                            "','" + SqlEscape(dgv1.Rows[lin].Cells[19].Value.ToString().Trim()) +
                            "',  " + SqlNumber(dgv1.Rows[lin].Cells[21].Value) + ", " + SqlNumber(dgv1.Rows[lin].Cells[22].Value) +
                            ", " + SqlNumber(dgv1.Rows[lin].Cells[23].Value) + ", " + SqlNumber(dgv1.Rows[lin].Cells[24].Value) +
                            ", '" + StrCode + "'," + SqlNumber(dgv1.Rows[lin].Cells[26].Value) + "," + SqlNumber(dgv1.Rows[lin].Cells[27].Value) + ",'" + SqlEscape(dgv1.Rows[lin].Cells[28].Value.ToString()) + "','" + GeneralClass.FnYrCode + "')";
                        InsUpDeleCall(SQL);

                    // Stock moves by the billed quantity plus the free quantity, e.g. 10 + 2 = 12.
                    decimal Qty = Convert.ToDecimal(dgv1.Rows[lin].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[lin].Cells[8].Value);
                    decimal NegQty = -Qty;
                    // Cost is taken from an existing ledger entry for the same product, batch and
                    // company. When the lookup yields an empty string, the line's rate in cell 11
                    // is used instead.
                    string FreeprdlCost = GeneralClass.FindCode("Select PrdlCost from tProductLedger where PrdlPrdCode='" + SqlEscape(dgv1.Rows[lin].Cells[17].Value.ToString().Trim()) + "' and PrdlBatchNo='" + SqlEscape(dgv1.Rows[lin].Cells[4].Value.ToString().Trim()) + "' and CompId='" + GeneralClass.CompID + "' ", "tProductLedger");
                    decimal prdlCost = 0;
                    if (FreeprdlCost != "")
                        prdlCost = Convert.ToDecimal(FreeprdlCost);
                    else
                        prdlCost = Convert.ToDecimal(dgv1.Rows[lin].Cells[11].Value);
                    // The manufacturer for the batch is copied from the same product, batch and
                    // company lookup into the new ledger row.
                    string MfgBy = GeneralClass.FindCode("Select PrdlMfgBy from tProductLedger where PrdlPrdCode='" + SqlEscape(dgv1.Rows[lin].Cells[17].Value.ToString().Trim()) + "' and PrdlBatchNo='" + SqlEscape(dgv1.Rows[lin].Cells[4].Value.ToString().Trim()) + "' and CompId='" + GeneralClass.CompID + "' ", "tProductLedger");
                    // An entry type of exactly "Sale" (after trimming, compared case-sensitively)
                    // records stock going out. Any other value is recorded as a replacement coming
                    // in.
                    if (dgv1.Rows[lin].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0)
                    {
                        AcTranType = "Sale Challan";
                        // Sale direction: purchase quantity 0, sale quantity Qty and balance -Qty,
                        // so a 12-unit line lowers stock by 12. Purchase rate and sale rate both
                        // take the line rate, and MRP comes from cell 10.
                        SQL = " Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlPurRate, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlLdgCode, PrdlOthTranType, PrdlTranType, StoreCode, PrdlMfgBy, FnYrCode) values ( '" + GeneralClass.CompID + "','" +
                        SqlEscape(dgv1.Rows[lin].Cells[17].Value.ToString().Trim()) + "', '" +
                         SqlEscape(txtInvoice.Text.Trim()) + "','" + DateInvoice + "'," + 0 +
                         "," + SqlNumber(Qty) + " ," + SqlNumber(NegQty) + ",'" + SqlEscape(dgv1.Rows[lin].Cells[4].Value.ToString().Trim()) + "', '" +
                         DateMfg + "', '" + DateExp + "'," + SqlNumber(dgv1.Rows[lin].Cells[11].Value) + "," +
                         SqlNumber(dgv1.Rows[lin].Cells[11].Value) + "," + SqlNumber(prdlCost) + ",  " + SqlNumber(dgv1.Rows[lin].Cells[10].Value) + ",'" +
                         CodeParty + "','" + AcTranType + "','" + AcTranType + "','" + StrCode + "','" + SqlEscape(MfgBy) + "','" + GeneralClass.FnYrCode + "')";
                        InsUpDeleCall(SQL);
                    }
                    else
                    {
                        AcTranType = "Replacement";
                        // The replacement row mirrors the sale row: purchase quantity Qty, sale
                        // quantity 0 and balance +Qty, so the same 12 units raise stock by 12.
                        SQL = " Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlPurRate, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlLdgCode, PrdlOthTranType, PrdlTranType, StoreCode, PrdlMfgBy, FnYrCode) values ( '" + GeneralClass.CompID + "','" +
                        SqlEscape(dgv1.Rows[lin].Cells[17].Value.ToString().Trim()) + "', '" +
                         SqlEscape(txtInvoice.Text.Trim()) + "','" + DateInvoice + "'," + SqlNumber(Qty) +
                         "," + 0 + " ," + SqlNumber(Qty) + ",'" + SqlEscape(dgv1.Rows[lin].Cells[4].Value.ToString().Trim()) + "', '" +
                         DateMfg + "', '" + DateExp + "'," + SqlNumber(dgv1.Rows[lin].Cells[11].Value) + "," +
                         SqlNumber(dgv1.Rows[lin].Cells[11].Value) + "," + SqlNumber(prdlCost) + ",  " + SqlNumber(dgv1.Rows[lin].Cells[10].Value) + ",'" +
                         CodeParty + "','" + AcTranType + "','" + AcTranType + "','" + StrCode + "','" + SqlEscape(MfgBy) + "','" + GeneralClass.FnYrCode + "')";
                        InsUpDeleCall(SQL);
                    }
                    }
                }
        }

        #endregion

        #region // Save Record In Challan Tax,Excise Table //

        /// <summary>
        /// Writes the challan's tax and excise summary rows, keyed by the invoice number. PROD
        /// companies get one row per summary grid row; other companies get a single tax row and a
        /// single excise row built from the form's totals.
        /// </summary>
        void SaleChallanTaxExcSAVE()
        {
                if (GeneralClass.CompTaxType == "PROD")
                {
                    // The loop stops at RowCount - 1, so the grid's last row is never saved.
                    // Serials start at 0 and follow the grid order.
                    for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)  // Save Record In Sale Tax
                    {
                        // The tax name in column 0 maps to its code; column 1 is written as the
                        // amount and column 2 as the tax.
                        string taxCode = GeneralClass.FindCode("Select TaxCode from mTax where TaxName='" + SqlEscape(dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim()) + "' ", "mTax");

                        SQL = " Insert into tTaxSaleCh (CompId, SchTaxChallanNo, SchTaxSerial, SchTaxCode, SchTaxAmount, SchTaxTax, FnYrCode) values ('" + GeneralClass.CompID + "','" + SqlEscape(txtInvoice.Text.Trim()) + "'," + i + ",'" + taxCode + "', " +
                            SqlNumber(dgvTaxDetails.Rows[i].Cells[1].Value) + ", " + SqlNumber(dgvTaxDetails.Rows[i].Cells[2].Value) + ",'" + GeneralClass.FnYrCode + "')";

                        InsUpDeleCall(SQL);
                    }
                    // The excise summary follows the same pattern and bounds as the tax loop, with
                    // its own serials starting at 0.
                    for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)   // Save Record In Sale Excise
                    {
                        string excCode = GeneralClass.FindCode("Select ExcCode from mExcise where ExciseName='" + SqlEscape(dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()) + "' ", "mExcise");

                        SQL = " Insert into tExcSaleCh (CompId, SchExcChallanNo, SchExcSerial, SchExcCode, SchExcAmount, SchExcTax, FnYrCode) values ('" + GeneralClass.CompID + "','" + SqlEscape(txtInvoice.Text.Trim()) + "'," + i + ",'" + excCode + "', " +
                            SqlNumber(dgvExciseDetails.Rows[i].Cells[1].Value) + ", " + SqlNumber(dgvExciseDetails.Rows[i].Cells[2].Value) + ",'" + GeneralClass.FnYrCode + "')";

                        InsUpDeleCall(SQL);
                    }
                }
                else
                {
                    // Without per-line taxes, one tax row with serial 0 is written from cbTax,
                    // using the bill's total amount as the base and txtTax as the tax.
                    string taxCode = GeneralClass.FindCode("Select TaxCode from mTax where TaxName='" + SqlEscape(cbTax.Text.Trim()) + "' ", "mTax");

                    SQL = " Insert into tTaxSaleCh (CompId, SchTaxChallanNo, SchTaxSerial, SchTaxCode, SchTaxAmount, SchTaxTax, FnYrCode) values ('" + GeneralClass.CompID + "','" + SqlEscape(txtInvoice.Text.Trim()) + "'," + 0 + ",'" + taxCode + "', " +
                        SqlNumber(txtTotalAmount.Text) + ", " + SqlNumber(txtTax.Text) + ",'" + GeneralClass.FnYrCode + "')";

                    InsUpDeleCall(SQL);

                    // Likewise, one excise row with serial 0 uses the total amount as the base and
                    // txtExcise as the excise.
                    string excCode = GeneralClass.FindCode("Select ExcCode from mExcise where ExciseName='" + SqlEscape(cbExcise.Text.Trim()) + "' ", "mExcise");

                    SQL = " Insert into tExcSaleCh (CompId, SchExcChallanNo, SchExcSerial, SchExcCode, SchExcAmount, SchExcTax, FnYrCode) values ('" + GeneralClass.CompID + "','" + SqlEscape(txtInvoice.Text.Trim()) + "'," + 0 + ",'" + excCode + "', " +
                        SqlNumber(txtTotalAmount.Text) + ", " + SqlNumber(txtExcise.Text) + ",'" + GeneralClass.FnYrCode + "')";

                    InsUpDeleCall(SQL);
                }
        }

        #endregion

        #region --------------------- Modify -------------------------

        /// <summary>
        /// Updates an existing record after a Yes/No confirmation. It runs only when StatusCheck is
        /// true; otherwise it shows the save-mode warning and writes nothing.
        /// </summary>
        public void MODIFY()
        {
            if (StatusCheck)
            {
                DialogResult iRes = MessageBox.Show("Are you sure you want to MODIFY SALE?", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (iRes == DialogResult.Yes)
                {
                    // DiscCalc and AutoRound run before any text box is read, so the discount,
                    // round-off and grand total written below reflect the current lines.
                    DiscCalc();
                    AutoRound();

                    // Find Tax Type
                    string IntraState = "";
                    // The tax type is Local when the tax name begins with "VAT" and Central
                    // otherwise. PROD reads the name from cell 13 of the first grid row, so that
                    // row must exist; other companies read it from cbTax. Substring(0, 3) throws
                    // when the name is shorter than three characters.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        if (dgv1.Rows[0].Cells[13].Value.ToString().Substring(0, 3).CompareTo("VAT") == 0)
                            IntraState = "Local";
                        else
                            IntraState = "Central";
                    }
                    else
                    {
                        if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo("VAT") == 0)
                            IntraState = "Local";
                        else
                            IntraState = "Central";
                    }

                    string CashCode = GeneralClass.FindCode("Select LdgCode  from mLedger where Party='Cash'", "mLedger");

                    #region SQL update

                    // Dates are built as year-month-day without zero padding, e.g. 5 March 2024
                    // becomes "2024-3-5". DateInvoice is also written as the due date in the sale
                    // update.
                    DateInvoice = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                    DateOrder = dtpOrderDate.Value.Year + "-" + dtpOrderDate.Value.Month + "-" + dtpOrderDate.Value.Day;
                    DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                    DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;

                    // Every master code is resolved from its display name before the update, so
                    // the header stores codes rather than names.
                    TaxCode = GeneralClass.FindCode("select TaxCode from mTax where TaxName='" + SqlEscape(cbTax.Text) + "'", "mTax");
                    ExciseCode = GeneralClass.FindCode("select ExcCode from mExcise where ExciseName='" + SqlEscape(cbExcise.Text) + "'", "mTaxExcise");
                    FreightCode = GeneralClass.FindCode("select LdgCode from mLedger where Party='" + SqlEscape(cbFreight.Text) + "'", "mLedger");
                    OtherCode = GeneralClass.FindCode("select LdgCode from mLedger where Party='" + SqlEscape(cbOther.Text) + "'", "mLedger");
                    MiscCode = GeneralClass.FindCode("select LdgCode from mLedger where Party='" + SqlEscape(cbMisc.Text) + "'", "mLedger");
                    CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + SqlEscape(txtParty.Text) + "'", "mLedger");
                    CodeTpt = GeneralClass.FindCode("Select TptCode from mTransporter where Transporter='" + SqlEscape(cbTransporter.Text) + "'", "mTransporter");   // Find Transporter Code

                    string DoctCode = GeneralClass.FindCode("select DoctCode from mDoctors where Doctor='" + SqlEscape(cbDoctor.Text) + "' ", "mDoctors");
                    MRCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + SqlEscape(cbMR.Text) + "'", "mLedger");


                    // Index 0 of cbSaTypeBCH updates a sale invoice in tSale; any other index
                    // updates a challan in tSaleChallan.
                    if (cbSaTypeBCH.SelectedIndex == 0)                                                                       // Update In Sale 
                    {
                        SQL = " Update tSale set SalInvoiceDate='" + DateInvoice + "', SalLdgCode='" + CodeParty +
                            "', SalOrderNo='" + SqlEscape(txtOrderNo.Text) + "',  SalOrderDate='" + DateOrder + "', SalChallanNo='" + SqlEscape(txtChallanNo.Text) + "', " +
                            "SalChallanDate='" + DateChallan + "', SalTptCode='" + CodeTpt + "', " +
                            "SalWayBill='" + SqlEscape(txtWayBill.Text) +
                            "', SalBox=" + SqlNumber(txtCase.Text) + ", SalWeight='" + SqlEscape(txtWeight.Text) +
                            "', SalLRNo='" + SqlEscape(txtLRNo.Text) + "',  SalLRDate='" + DateLR + "', SalRemarks='" + SqlEscape(txtRemarks.Text) + "', SalDiscPer='" + SqlEscape(txtDiscountPer.Text) +
                            "',  SalDiscAmt='" + SqlEscape(txtDiscountBill.Text) + "', SalTotalAmount=" + SqlNumber(txtTotalAmount.Text) + ", SalExcise=" +
                            SqlNumber(txtExcise.Text) + ",  SalTax=" + SqlNumber(txtTax.Text) + ", SalFreight=" + SqlNumber(txtFreight.Text) + ", SalOther=" + SqlNumber(txtOther.Text) +
                            ", SalMisc=" + SqlNumber(txtMisc.Text) + ",  SalRoundOff=" + SqlNumber(txtRound.Text) + ", SalGrandTotal=" + SqlNumber(txtGrand.Text) +
                            ", SalExcCode='" + ExciseCode + "', SalTaxCode='" + TaxCode + "', SalFreightCode='" + FreightCode + "',SalOtherCode='" + OtherCode +
                            "', SalMiscCode='" + MiscCode + "',SalCashPName='" + SqlEscape(txtCashParty.Text) + "',  SalCashAddress='" + SqlEscape(txtCashAddress.Text) +
                            "', SalTaxType='" + IntraState + "', SalDoctCode='" + DoctCode + "' , SalDueDate='" + DateInvoice + "', SalMRCode='" + MRCode +
                            "',SalCashMobile='" + SqlEscape(txtMobile.Text) + "',SalRetAmount=" + SqlNumber(txtReturnAmt.Text) +
                            "   where SalInvoiceNo='" + SqlEscape(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "' ";

                        // After the header, the tax and excise details, the party ledger and the
                        // sale lines are modified, in that order.
                        InsUpDeleCall(SQL);

                        //-------------- Modify Sale Tax & Excise Details -----------------
                        TaxExcMODIFY();

                        //-------------- Modify Sale Ledger-----------------
                        ParLedMODIFY();

                        //-------------- Record Details In Sale----------------
                        SaleDetailMODIFY();
                    }

                    else
                    {
                        #region SaleChallan
                        // Looks up the invoice number recorded against the opened challan, which
                        // is identified by BillNoForOpen.
                        string Sales = GeneralClass.FindCode("Select SchInvoiceNo from tSaleChallan Where SchChallanNo='" + SqlEscape(BillNoForOpen) + "' and CompId='" + GeneralClass.CompID + "'", "tSaleChallan");

                        // The challan is updated only when that lookup gives a single space or
                        // null; otherwise a warning is shown and nothing is written. The update's
                        // where clause matches on txtInvoice rather than BillNoForOpen.
                        if (Sales == " " || Sales == null)
                        {
                            SQL = " Update tSaleChallan set SchChallanDate='" + DateInvoice + "', SchLdgCode='" + CodeParty + "', SchOrderNo='" + SqlEscape(txtOrderNo.Text) +
                                "', SchOrderDate='" + DateOrder + "', SchChNo='" + SqlEscape(txtChallanNo.Text) + "', SchChDate='" + DateChallan + "', SchTptCode='" + CodeTpt + "', SchWayBill='" + SqlEscape(txtWayBill.Text) + "', SchBox=" +
                                SqlNumber(txtCase.Text) + ", SchWeight='" + SqlEscape(txtWeight.Text) + "', SchLRNo='" + SqlEscape(txtLRNo.Text) + "', SchLRDate='" + DateLR + "', SchRemarks='" + SqlEscape(txtRemarks.Text) +
                                "', SchDiscPer='" + SqlEscape(txtDiscountPer.Text) + "',  SchDiscAmt='" + SqlEscape(txtDiscountBill.Text) + "', SchTotalAmount=" + SqlNumber(txtTotalAmount.Text) +
                                ", SchExcise=" + SqlNumber(txtExcise.Text) + ", SchTax=" + SqlNumber(txtTax.Text) + ", SchFreight=" + SqlNumber(txtFreight.Text) + ", SchOther=" + SqlNumber(txtOther.Text) +
                                ", SchMisc=" + SqlNumber(txtMisc.Text) + ", SchRoundOff=" + SqlNumber(txtRound.Text) + ", SchGrandTotal=" + SqlNumber(txtGrand.Text) + ", SchExcCode='" + ExciseCode + "', SchTaxCode='" + TaxCode + "', SchFreightCode='" + FreightCode + "',SchOtherCode='" + OtherCode +
                                   "', SchMiscCode='" + MiscCode + "', SchCashPName='" + SqlEscape(txtCashParty.Text) + "',SchCashAddress='" + SqlEscape(txtCashAddress.Text) + "',SchRetAmount=" + SqlNumber(txtReturnAmt.Text) + "  where SchChallanNo='" + SqlEscape(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "' ";

                            InsUpDeleCall(SQL);
                            // Line details are modified before the tax and excise details.
                            SaleDetailModifyChallan();
                            TaxExcModifyChallan();
                        }

                        else
                        {
                            MessageBox.Show("Invoice Generated Against This Challan Can't Modify", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        #endregion
                    }


                   

                    // Runs after either branch, and RefreshForm then resets the screen.
                    MessageBox.Show("Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RefreshForm();

                    #endregion
                }
            }
            else
            {
                MessageBox.Show("Running in SAVE mode", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion
    }
}
