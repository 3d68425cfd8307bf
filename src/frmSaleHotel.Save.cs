/*
 * Saves the form's sale as either a sale bill or a challan by building SQL strings from the form's
 * controls and item grid and running each one through InsUpDeleCall. SAVE asks for confirmation,
 * recalculates discount and round-off, and resolves master codes into form fields. It then
 * validates and calls SaleBillChhSave, which writes the header and hands off to the detail,
 * tax/excise and party-ledger writers. Those writers read the dates and codes SAVE stored in
 * fields, so SAVE must set them first. Any exception along the way stops the save and is shown in
 * a message box.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleHotel : Form, ICommon
    {       
        /// <summary>
        /// Entry point for saving a new bill; while StatusCheck is true the form is editing an
        /// existing bill, and saving is refused with a warning.
        /// </summary>
        public void SAVE()
        {
            try
            {
                if (!StatusCheck)
                {
                    DialogResult result1 = MessageBox.Show("Are you sure you want to SAVE SALE?", "Confirm Record SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result1 == DialogResult.Yes)
                    {
                        // Discount and round-off are recalculated before any amount is read, so
                        // the text boxes written below hold the final figures.
                        DiscCalc();
                        AutoRound();
                               
                        CashCode = GeneralClass.FindCode("Select LdgCode  from mLedger where Party='" + Cash + "'", "mLedger");
                        // validation throws on a missing party, a duplicate invoice number or an
                        // empty grid; the catch below shows its message, and nothing has been
                        // inserted yet at this point.
                        validation();
                        // Dates are built as year-month-day without zero padding, so month 3 day 5
                        // gives "-3-5"; the same unpadded form is used for every date column
                        // written by the save methods.
                        DateInvoice = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                        DateOrder = dtpOrderDate.Value.Year + "-" + dtpOrderDate.Value.Month + "-" + dtpOrderDate.Value.Day;
                        DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                        DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;
                        CodeTpt = GeneralClass.FindCode("Select TptCode from mTransporter where Transporter='" + SqlEsc(cbTransporter.Text) + "'", "mTransporter");
                        TaxCode = GeneralClass.FindCode("select TaxCode from mTax where TaxName='" + SqlEsc(cbTax.Text) + "'", "mTax");
                        ExciseCode = GeneralClass.FindCode("select ExcCode from mExcise where ExciseName='" + SqlEsc(cbExcise.Text) + "'", "mTaxExcise");
                        CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + SqlEsc(txtParty.Text) + "'", "mLedger");
                        DoctCode =GeneralClass.FindCode("select DoctCode from mDoctors where Doctor='"+SqlEsc(cbDoctor.Text)+"' ","mDoctors");
                        // Credit days of the chosen party, later added to the invoice date to give
                        // the due date; Convert.ToInt32 throws on a non-numeric lookup result,
                        // which ends in the catch below.
                        dday = Convert.ToInt32(GeneralClass.FindCode("Select CrDays from mLedger Where LdgCode='" + CodeParty + "' ", "mLedger"));
                        MRCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + SqlEsc(cbMR.Text) + "'", "mLedger");
                        // Runs after all codes and dates above are set, because it and the methods
                        // it calls read them from fields instead of taking parameters.
                        this.SaleBillChhSave();

                        MessageBox.Show("Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Printing and clearing the form happen only after every insert has gone
                        // through without an exception.
                        PRINT();
                        this.RefreshForm();
                    }
                }
                else
                    MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                // Any failure, including validation messages, ends here, so the form is neither
                // printed nor refreshed.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. it's
        /// becomes it''s; a null input comes back as null.
        /// </summary>
        private static string SqlEsc(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        private void SaleBillChhSave()
        {
            #region Sale Bill
            // The tax region comes from the first three characters of the tax name: a name
            // starting "VAT" marks the bill Local and any other name marks it Central. A name
            // shorter than three characters makes Substring throw.
            string taxt = "VAT";
            string taxRegion = "";
            // With tax type PROD the name is read from cell 13 of the first grid row only;
            // otherwise it comes from the tax combo box.
            if (GeneralClass.CompTaxType == "PROD")
            {
                if (dgv1.Rows[0].Cells[13].Value.ToString().Substring(0, 3).CompareTo(taxt) == 0)
                    taxRegion = "Local";
                else
                    taxRegion = "Central";
            }
            else
            {
                if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(taxt) == 0)
                    taxRegion = "Local";
                else
                    taxRegion = "Central";
            }
            string part, desc, TransType;
            // Selected index 0 saves a sale bill; any other index saves a challan into the challan
            // tables instead.
            if (cbSaTypeBCH.SelectedIndex == 0)
            {
                // A cash sale first debits the grand total to the cash ledger as a receipt against
                // this invoice.
                if (cbPayType.Text == "Cash")
                {
                    part = txtInvoice.Text;
                    desc = " Ag.Sale Bill No. " + txtInvoice.Text;
                    TransType = "Receipt Ag. Sale";
                    SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ( '" + GeneralClass.CompID + "','" + TransType + "','" + CashCode + "','" + SqlEsc(txtInvoice.Text) + "','" + 0 + "','" + SqlEsc(part) + "','" + DateInvoice + "'," + 0 + "," + 0 + "," + 0 + ", " + SqlNum(txtGrand.Text) + ",'" + GeneralClass.FnYrCode + "')";
                    InsUpDeleCall(SQL);

                    // For WholeSale, the party's account gets the receipt as a credit and the sale
                    // in the sales-total column, so the cash receipt offsets the sale on the
                    // party's side.
                    if (cbInvoiceType.Text == "WholeSale")
                    {
                        SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + TransType + "','" + CodeParty + "' ,'" + SqlEsc(txtInvoice.Text) + "','" + 0 + "','" + SqlEsc(part) + "','" + DateInvoice + "', " + 0 + ",'" + 0 + "', " + SqlNum(txtGrand.Text) + ", " + 0 + ",'" + GeneralClass.FnYrCode + "')";
                        InsUpDeleCall(SQL);

                        string TransType1 = "Sale";
                        SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + TransType1 + "','" + CodeParty + "','" + SqlEsc(txtInvoice.Text) + "','" + 0 + "','" + SqlEsc(txtInvoice.Text) + "','" + DateInvoice + "', " + 0 + ",'" + SqlEsc(txtGrand.Text) + "', " + 0 + ", " + 0 + ",'" + GeneralClass.FnYrCode + "')";
                        InsUpDeleCall(SQL);
                    }
                }
                // Due date is the invoice date plus the party's credit days, e.g. 30 credit days
                // gives a date 30 days after the invoice.
                DateTime dueOn = dtpInvoiceDate.Value.AddDays(dday);
                string dueDate = dueOn.Year + "-" + dueOn.Month + "-" + dueOn.Day;

                // Header row of the sale bill. SalTaxType takes the Local or Central region worked
                // out above, and every amount goes through SqlNum, so a blank box is stored as 0.
                SQL = " Insert into tSale (CompId, SalSno, SalSaleType, SalPayType, SalInvoiceNo, SalInvoiceDate, SalLdgCode, SalOrderNo, SalOrderDate, SalChallanNo, SalChallanDate, SalTptCode, SalWayBill, SalBox, SalWeight, SalLRNo, SalLRDate, SalRemarks, SalDiscPer, SalDiscAmt, SalTotalAmount, SalExcise, SalTax, SalFreight, SalOther, SalMisc, SalRoundOff, SalGrandTotal, SalExcCode, SalTaxCode, SalFreightCode, SalOtherCode, SalMiscCode, SalCashPName, SalCashAddress, SalSeries, SalTaxType, SalDoctCode, SalDueDate, SalMRCode, SalCashMobile, SalRetAmount, FnYrCode) values ( '" + GeneralClass.CompID + "'," + SqlNum(txtSno.Text.Trim()) + ",'" + SqlEsc(cbInvoiceType.Text.Trim()) + "', '" + SqlEsc(cbPayType.Text.Trim()) + "', '" + SqlEsc(txtInvoice.Text) + "','" + DateInvoice + "','" + CodeParty + "','" + SqlEsc(txtOrderNo.Text) + "','" + DateOrder + "' ,'" + SqlEsc(txtChallanNo.Text) + "', '" + DateChallan + "','" + CodeTpt + "','" + SqlEsc(txtWayBill.Text) + "','" + SqlEsc(txtCase.Text) + "','" + SqlEsc(txtWeight.Text) + "','" + SqlEsc(txtLRNo.Text) + "','" + DateLR + "', '" + SqlEsc(txtRemarks.Text) + "', " + SqlNum(txtDiscountPer.Text) + "," + SqlNum(txtDiscountBill.Text) + "," + SqlNum(txtTotalAmount.Text) + "," + SqlNum(txtExcise.Text) + ", " + SqlNum(txtTax.Text) + "," + SqlNum(txtFreight.Text) + "," + SqlNum(txtOther.Text) + ", " + SqlNum(txtMisc.Text) + "," + SqlNum(txtRound.Text) + "," + SqlNum(txtGrand.Text) + ", '" + ExciseCode + "','" + TaxCode + "','" + FreightCode + "','" + OtherCode + "','" + MiscCode + "','" + SqlEsc(txtCashParty.Text) + "', '" + SqlEsc(txtCashAddress.Text) + "','" + SqlEsc(cbBillSeries.Text) + "','" + taxRegion + "','" + DoctCode + "','" + dueDate + "','" + MRCode + "', '" + SqlEsc(txtMobile.Text) + "'," + SqlNum(txtReturnAmt.Text) + " ,'" + GeneralClass.FnYrCode + "')";
                InsUpDeleCall(SQL);

                // Order of the writers: item lines and stock, then tax and excise postings, then
                // party, discount, round-off and charge postings.
                SaleDetailSAVE();
                SaleTaxExcSAVE();
                SaleParLedSAVE();
            }
            #endregion
            #region Challan
            else
            {
                // Challan header: the invoice box fills SchChallanNo, the challan box fills
                // SchChNo, and SchInvoiceNo is a single blank until an invoice is made.
                SQL = " Insert into tSaleChallan (CompId, SchSno, SchSaleType, SchPayType, SchChallanNo, SchChallanDate, SchLdgCode, SchOrderNo, SchOrderDate, SchChNo, SchChDate, SchTptCode, SchWayBill, SchBox, SchWeight, SchLRNo, SchLRDate, SchRemarks, SchDiscPer, SchDiscAmt, SchTotalAmount, SchExcise, SchTax, SchFreight, SchOther, SchMisc, SchRoundOff, SchGrandTotal, SchExcCode, SchTaxCode, SchFreightCode, SchOtherCode, SchMiscCode, SchCashPName, SchCashAddress, SchSeries, SchTaxType, SchInvoiceNo, SchRetAmount, FnYrCode) values ( '" + GeneralClass.CompID + "'," + SqlNum(txtSno.Text.Trim()) + ",'" + SqlEsc(cbInvoiceType.Text.Trim()) + "',  '" + SqlEsc(cbPayType.Text.Trim()) + "', '" + SqlEsc(txtInvoice.Text) + "','" + DateInvoice + "','" + CodeParty + "','" + SqlEsc(txtOrderNo.Text) + "','" + DateOrder + "', '" + SqlEsc(txtChallanNo.Text) + "','" + DateChallan + "','" + CodeTpt + "','" + SqlEsc(txtWayBill.Text) + "','" + SqlEsc(txtCase.Text) + "','" + SqlEsc(txtWeight.Text) + "', '" + SqlEsc(txtLRNo.Text) + "','" + DateLR + "','" + SqlEsc(txtRemarks.Text) + "','" + SqlEsc(txtDiscountPer.Text) + "'," + SqlNum(txtDiscountBill.Text) + "," + SqlNum(txtTotalAmount.Text) + ", " + SqlNum(txtExcise.Text) + "," + SqlNum(txtTax.Text) + "," + SqlNum(txtFreight.Text) + "," + SqlNum(txtOther.Text) + ", " + SqlNum(txtMisc.Text) + "," + SqlNum(txtRound.Text) + "," + SqlNum(txtGrand.Text) + ", '" + ExciseCode + "','" + TaxCode + "','" + FreightCode + "','" + OtherCode + "','" + MiscCode + "','" + SqlEsc(txtCashParty.Text) + "', '" + SqlEsc(txtCashAddress.Text) + "','" + SqlEsc(cbBillSeries.Text) + "','" + taxRegion + "',' '," + SqlNum(txtReturnAmt.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);

                // The challan path writes its own detail and tax/excise rows but no party-ledger
                // entries.
                SaleChallanDetailSAVE();
                SaleChallanTaxExcSAVE();
            }
            #endregion
        }

        private void validation()
        {
            // Focus moves to the party box before throwing, so the user lands on the field to
            // correct.
            if (txtParty.Text.Trim() == "")
            {
                txtParty.Focus();
                throw new Exception("Party Not Selected ");
            }
            // A bill number already in tSale for this company is refused; FnYrCode is not in the
            // filter, so a number used in any financial year counts.
            string query = "Select SalInvoiceNo from tSale where SalInvoiceNo='" + SqlEsc(txtInvoice.Text.Trim()) + "' and CompId='" + GeneralClass.CompID + "'  ";
            bool exists = GeneralClass.DataCheck(query);
            if (exists)
                throw new Exception("This Bill No. is Already Entered");
            // The first row's serial cell must be filled before rows are counted.
            if (dgv1.Rows[0].Cells[0].Value == null)
            {
                throw new Exception("No Items Entered");
            }
            // A grid with only one row is refused even when that row is filled, so at least two
            // rows are needed to pass.
            if (dgv1.Rows.Count == 1)
                throw new Exception("Please Add Atleast One Items");
        }
 
        private void SaleDetailSAVE()
        {
            // Rows with an empty first cell are skipped, so blank rows anywhere in the grid are
            // not saved.
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                if (dgv1.Rows[i].Cells[0].Value != null)
                {
                    // Per-row fields are cleared first so a row never picks up codes or dates left
                    // by the previous row; Mfg and Exp must be empty for the checks below to
                    // detect blank cells.
                    CodeExcise = "";
                    CodeTax = "";
                    DateMfg = "";
                    DateExp = "";
                    Mfg = "";
                    Exp = "";
                    // Per-line excise and tax codes are looked up only with tax type PROD and stay
                    // empty otherwise.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        CodeExcise = GeneralClass.FindCode("Select ExcCode from mExcise where ExciseName='" + SqlEsc(dgv1.Rows[i].Cells[15].Value.ToString().Trim()) + "'", "mExcise");
                        CodeTax = GeneralClass.FindCode("Select TaxCode from mTax where TaxName='" + SqlEsc(dgv1.Rows[i].Cells[13].Value.ToString().Trim()) + "'", "mTax");
                    }
                    // A blank manufacturing cell is stored as the fixed 1900/01/01 placeholder. A
                    // seven-character MM/YYYY value becomes YYYY/MM/1, and any other length is
                    // read as M/YYYY. A value shorter than those makes Substring throw.
                    if (dgv1.Rows[i].Cells[5].Value.ToString().CompareTo(Mfg) == 0)
                        DateMfg = "1900/01/01";
                    else
                    {
                        Mfg = dgv1.Rows[i].Cells[5].Value.ToString();
                        if (Mfg.Length == 7)
                            DateMfg = Mfg.Substring(3, 4) + "/" + Mfg.Substring(0, 2) + "/" + 1;
                        else
                            DateMfg = Mfg.Substring(2, 4) + "/" + Mfg.Substring(0, 1) + "/" + 1;
                    }
                    // Expiry works like manufacturing but uses day 28, with 1900/01/28 for a blank
                    // cell.
                    if (dgv1.Rows[i].Cells[6].Value.ToString().CompareTo(Exp) == 0)
                        DateExp = "1900/01/28";
                    else
                    {
                        Exp = dgv1.Rows[i].Cells[6].Value.ToString();
                        if (Exp.Length == 7)
                            DateExp = Exp.Substring(3, 4) + "/" + Exp.Substring(0, 2) + "/" + 28;
                        else
                            DateExp = Exp.Substring(2, 4) + "/" + Exp.Substring(0, 1) + "/" + 28;
                    }
                    // Store code comes from the store name in cell 25, and the same code goes into
                    // both the detail row and the stock row.
                    this.StrCode = GeneralClass.FindCode("Select StorCode from mStore where Store='" + SqlEsc(dgv1.Rows[i].Cells[25].Value.ToString().Trim()) + "' ", "mStore");

                    // Cell map: 20 order no, 0 serial, 17 product code, 4 batch, 7 qty, 8 free, 9
                    // disc, 10 MRP, 11 rate, 12 amount, 16 excise, 14 tax, 18 and 19 remarks, 21
                    // and 22 amounts without tax and excise, 23 boxes, 24 cases, 26 rate2, 27 disc
                    // Rs, 28 entry type.
                    SQL = " Insert into tSaleDetail (CompId, SalSaleType, SalInvoiceNo, SalOrderNo, SalSerial, SalPrdCode, SalBatch, SalMfg, SalExp, SalQty, SalFree, SalDisc, SalMRP, SalRate, SalAmount, SalExcCode, SalExciseAmt, SalTaxCode, SalTaxAmt, SalRemark1, SalRemark2, AmtWoTax, AmtWoExc, SalNoOfBox, SalNoOfCase, SalStore, SalRate2, SalDiscRs, SalEntryType, FnYrCode) values ('" + GeneralClass.CompID + "','" + SqlEsc(cbInvoiceType.Text) + "','" + SqlEsc(txtInvoice.Text.Trim()) + "','" + SqlEsc(dgv1.Rows[i].Cells[20].Value.ToString().Trim()) + "'," + SqlNum(dgv1.Rows[i].Cells[0].Value) + ",'" + SqlEsc(dgv1.Rows[i].Cells[17].Value.ToString().Trim()) + "','" + SqlEsc(dgv1.Rows[i].Cells[4].Value.ToString().Trim()) + "','" + DateMfg + "','" + DateExp + "', " + SqlNum(dgv1.Rows[i].Cells[7].Value) + ",  " + SqlNum(dgv1.Rows[i].Cells[8].Value) + ", " + SqlNum(dgv1.Rows[i].Cells[9].Value) + " , " + SqlNum(dgv1.Rows[i].Cells[10].Value) + ", " + SqlNum(dgv1.Rows[i].Cells[11].Value) + ", " + SqlNum(dgv1.Rows[i].Cells[12].Value) + ",'" + CodeExcise + "'," + SqlNum(dgv1.Rows[i].Cells[16].Value) + ",'" + CodeTax + "'," + SqlNum(dgv1.Rows[i].Cells[14].Value) + ",'" + SqlEsc(dgv1.Rows[i].Cells[18].Value.ToString().Trim()) + "','" + SqlEsc(dgv1.Rows[i].Cells[19].Value.ToString().Trim()) + "', " + SqlNum(dgv1.Rows[i].Cells[21].Value) + ", " + SqlNum(dgv1.Rows[i].Cells[22].Value) + ", " + SqlNum(dgv1.Rows[i].Cells[23].Value) + ", " + SqlNum(dgv1.Rows[i].Cells[24].Value) + ", '" + StrCode + "', " + SqlNum(dgv1.Rows[i].Cells[26].Value) + "," + SqlNum(dgv1.Rows[i].Cells[27].Value) + ",'" + SqlEsc(dgv1.Rows[i].Cells[28].Value.ToString()) + "','" + GeneralClass.FnYrCode + "')";
                    InsUpDeleCall(SQL);

                    // Free goods leave stock too, so 10 sold plus 2 free gives saleQty 12 and a
                    // balance effect of -12.
                    decimal saleQty = Convert.ToDecimal(dgv1.Rows[i].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);
                    decimal stockEffect = -saleQty;

                    // Cost is the highest cost already recorded for this product and batch in the
                    // company. With no earlier entry it falls back to the line's sale rate, except
                    // for company type WRB, where it stays 0.
                    string Cost = GeneralClass.FindCode("Select Max(PrdlCost) from tProductLedger where PrdlPrdCode='" + SqlEsc(dgv1.Rows[i].Cells[17].Value.ToString().Trim()) + "' and PrdlBatchNo='" + SqlEsc(dgv1.Rows[i].Cells[4].Value.ToString().Trim()) + "' and CompId='" + GeneralClass.CompID + "' ", "tProductLedger");
                    decimal Cost1 = 0;
                    if (Cost != "")
                        Cost1 = Convert.ToDecimal(Cost);
                    else
                    {
                        if (GeneralClass.CompType != "WRB")
                            Cost1 = Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value.ToString().Trim());
                    }
                    // Purchase rate follows the same fallback as cost: earlier ledger value if
                    // any, else the sale rate, except WRB, where it stays 0.
                    string Rate = GeneralClass.FindCode("Select PrdlPurRate from tProductLedger where PrdlPrdCode='" + SqlEsc(dgv1.Rows[i].Cells[17].Value.ToString().Trim()) + "' and PrdlBatchNo='" + SqlEsc(dgv1.Rows[i].Cells[4].Value.ToString().Trim()) + "' and CompId='" + GeneralClass.CompID + "' ", "tProductLedger");
                    decimal Rate1 = 0;
                    if (Rate != "")
                        Rate1 = Convert.ToDecimal(Rate);
                    else
                    {
                        if (GeneralClass.CompType != "WRB")
                            Rate1 = Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value.ToString().Trim());
                    }
                    string entity = GeneralClass.FindCode("Select PrdlMfgBy from tProductLedger where PrdlPrdCode='" + SqlEsc(dgv1.Rows[i].Cells[17].Value.ToString().Trim()) + "' and PrdlBatchNo='" + SqlEsc(dgv1.Rows[i].Cells[4].Value.ToString().Trim()) + "' and CompId='" + GeneralClass.CompID + "' ", "tProductLedger");

                    // Entry type Sale takes the quantity out of stock and sets the product
                    // master's sale rate to this line's rate. Any other type is posted as
                    // Replacement, putting the quantity back as a purchase with a positive balance
                    // and leaving the master rate as is.
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0)
                    {
                        AcTranType = "Sale";
                        SQL = " Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlPurRate, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlLdgCode, PrdlOthTranType, PrdlTranType, StoreCode, PrdlMfgBy, FnYrCode) values ( '" + GeneralClass.CompID + "','" + SqlEsc(dgv1.Rows[i].Cells[17].Value.ToString().Trim()) + "','" + SqlEsc(txtInvoice.Text.Trim()) + "','" + DateInvoice + "'," + 0 + "," + SqlNum(saleQty) + " ," + SqlNum(stockEffect) + ",'" + SqlEsc(dgv1.Rows[i].Cells[4].Value.ToString().Trim()) + "','" + DateMfg + "', '" + DateExp + "'," + SqlNum(Rate1) + "," + SqlNum(dgv1.Rows[i].Cells[11].Value) + ", " + SqlNum(Cost1) + "," + SqlNum(dgv1.Rows[i].Cells[10].Value) + ",'" + CodeParty + "','" + AcTranType + "','" + AcTranType + "','" + StrCode + "','" + SqlEsc(entity) + "','" + GeneralClass.FnYrCode + "')";
                        InsUpDeleCall(SQL);

                        SQL = "Update mProduct set SaleRate= " + SqlNum(dgv1.Rows[i].Cells[11].Value) + "  where PrdCode='" + SqlEsc(dgv1.Rows[i].Cells[17].Value.ToString().Trim()) + "' ";
                        InsUpDeleCall(SQL);
                    }
                    else
                    {
                        AcTranType = "Replacement";
                        SQL = " Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlPurRate, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlLdgCode, PrdlOthTranType, PrdlTranType, StoreCode, PrdlMfgBy, FnYrCode) values ( '" + GeneralClass.CompID + "','" + SqlEsc(dgv1.Rows[i].Cells[17].Value.ToString().Trim()) + "','" + SqlEsc(txtInvoice.Text.Trim()) + "','" + DateInvoice + "'," + SqlNum(saleQty) + "," + 0 + " ," + SqlNum(saleQty) + ",'" + SqlEsc(dgv1.Rows[i].Cells[4].Value.ToString().Trim()) + "','" + DateMfg + "', '" + DateExp + "'," + SqlNum(Rate1) + "," + SqlNum(dgv1.Rows[i].Cells[11].Value) + ", " + SqlNum(Cost1) + "," + SqlNum(dgv1.Rows[i].Cells[10].Value) + ",'" + CodeParty + "','" + AcTranType + "','" + AcTranType + "','" + StrCode + "','" + SqlEsc(entity) + "','" + GeneralClass.FnYrCode + "')";
                        InsUpDeleCall(SQL);
                    }
                }
            }
        }
    }
}
