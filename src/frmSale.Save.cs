/*
 * Checks, gathers and resolves everything a sale entry needs, then hands off to SaleBillChhSave.
 * It stops at once in modify mode. Otherwise it asks for confirmation if that setting is on,
 * checks user rights, recalculates discount and rounding, and resolves the party and payment
 * ledgers. It then turns combo selections into codes using in-memory tables, collects any studio
 * options and tax codes, and works out the party's previous balance. The results are left in form
 * fields such as CodeParty, CashCode, StateNo, LedgerGstType and the date strings. Any exception
 * thrown along the way ends the save and is shown as a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        #region SAVE Function Start

        /// <summary>
        /// Every failure below is raised as an exception inside the try and caught at the end, so
        /// any check that throws stops the method before SaleBillChhSave is reached.
        /// </summary>
        public void SAVE()
        {
            try
            {
                // When StatusCheck is true the form is in modify mode, and this new-record save is
                // refused with the warning in the else branch.
                if (!StatusCheck)
                {
                    DialogResult result;
                    // If the confirmation setting is off, result is set to Yes so the same path
                    // runs without prompting.
                    if (GeneralClass.ShowMessageForConfirmInSaleReqrd)
                    {
                        result = MessageBox.Show("Are you sure to SAVE " + cbSaTypeBCH.Text + " ?", "Confirm Record SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    else
                    {
                        result = DialogResult.Yes;
                    }
                    if (result == DialogResult.Yes)
                    {
                        #region All Checking For Code & Others
                        DataRow dr = null;

                        // The rights check is skipped only when the trimmed, upper-cased user name
                        // equals ADMIN, so " admin " also skips it.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            try
                            {
                                // Single throws when no row or more than one row matches this
                                // form's Name, and both cases become the "User Rights Not Set"
                                // message, so a duplicated rights row also blocks saving.
                                dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            }
                            catch (Exception)
                            {
                                throw new Exception("User Rights Not Set For Current User");
                            }
                            // A rights row whose OpSave is false stops the save here.
                            if (!Convert.ToBoolean(dr["OpSave"])) throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        if (GeneralClass.IncentiveStaffWiseInSaleReqrd)
                        {
                            // frmMessageBox reads SaleGrandTotal and MessageBoxCallType from
                            // ClassForLocVar, so both are set before DisplayForm; the entered
                            // incentive total comes back through ClassForLocVar.SaleIncentiveTot.
                            ClassForLocVar.SaleGrandTotal = Convert.ToDecimal(txtGrand.Text);
                            ClassForLocVar.MessageBoxCallType = "Sale Incentive";
                            DialogResult DResult = frmMessageBox.DisplayForm("PLEASE ENTER INCENTIVE STAFF WISE !!! ");
                            txtIncentiveOfMR.Text = Convert.ToString(ClassForLocVar.SaleIncentiveTot);
                        }

                        // The discount is recalculated first and rounding applied after it, so the
                        // grand total captured for SMS below is the final rounded one.
                        DiscCalc();
                        AutoRound();

                        // Runs only when NewLedgerCreated is set, and before any ledger lookup in
                        // this method.
                        if (NewLedgerCreated) fillAllLedgers();

                        // CashCode defaults to the cash sale ledger, Card and Paytm replace it,
                        // and Cheque replaces it later with the bank's ledger code; any other pay
                        // type keeps the cash ledger.
                        CashCode = GeneralClass.CashSaleLedgerCode;
                        if (cbPayType.Text.Trim().Equals("Card")) CashCode = GeneralClass.CardSaleLedgerCode;
                        else if (cbPayType.Text.Trim().Equals("Paytm")) CashCode = GeneralClass.PaytmSaleLedgerCode;

                        // Both values are read after DiscCalc and AutoRound, so they carry the
                        // recalculated figures.
                        AmtForSMS = txtGrand.Text;
                        InvoiceNoForSMS= txtInvoice.Text;

                        // The cash-received prompt is shown only for this exact combination of
                        // combo indexes and the Cash pay type; the dialog's result is not examined
                        // here.
                        if (cbSaTypeBCH.SelectedIndex == 0 && cbInvoiceType.SelectedIndex == 1 && cbPayType.Text.Trim().Equals("Cash"))
                        {
                            ClassForLocVar.SaleGrandTotal = Convert.ToDecimal(txtGrand.Text);
                            ClassForLocVar.MessageBoxCallType = "Cash Received";
                            DialogResult DResult = frmMessageBox.DisplayForm("PLEASE ENTER CASH RECD. VALUE !!! ");
                        }

                        if (cbInvoiceType.SelectedIndex == 1)
                        {
                            // Single quotes in the party name are doubled for the SQL literal, so
                            // a name such as A'B is sent as A''B.
                            SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Mobile from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                            DataTable dtCode = GeneralClass.SelectionQuery(SQL);
                            // Only the first returned row is used, and its first column, LdgCode,
                            // must be non-empty; otherwise the save stops with "Select Party
                            // Properly".
                            if (dtCode.Rows.Count > 0 && dtCode.Rows[0][0].ToString() != "")
                            {
                                CodeParty = dtCode.Rows[0][0].ToString();
                                BalType = dtCode.Rows[0][2].ToString();
                                // SttNo comes through a left join and is DBNull when the ledger
                                // has no state, which stops the save with a message naming the
                                // party.
                                if (!(dtCode.Rows[0]["SttNo"] is DBNull)) StateNo = Convert.ToInt32(dtCode.Rows[0]["SttNo"]);
                                else throw new Exception("Please Select State In Ledger of " + txtParty.Text);
                                LedgerGstType = dtCode.Rows[0]["LdgGstType"].ToString();
                                // GST type is reduced to two values: REGISTERED and COMPOSITION
                                // both become REGISTERED, and anything else, including an empty
                                // value, becomes UNREGISTERED.
                                if (LedgerGstType.Trim().Equals("REGISTERED") || LedgerGstType.Trim().Equals("COMPOSITION")) LedgerGstType = "REGISTERED";
                                else LedgerGstType = "UNREGISTERED";
                                MobileNoForSMS = dtCode.Rows[0]["Mobile"].ToString();
                            }
                            else throw new Exception("Select Party Properly");
                        }
                        else
                        {
                            // Without a named party, the ledger follows the pay type: Cash, Card
                            // and Paytm use the configured ledger codes, and Cheque looks up the
                            // bank chosen in cbBank by name.
                            if (cbPayType.Text.Trim().Equals("Cash")) SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Party from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where LdgCode='" + GeneralClass.CashSaleLedgerCode + "' ";
                            else if (cbPayType.Text.Trim().Equals("Card")) SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Party from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where LdgCode='" + GeneralClass.CardSaleLedgerCode + "' ";
                            else if (cbPayType.Text.Trim().Equals("Cheque")) SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Party from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + cbBank.Text.Replace("'", "''") + "' ";
                            else if (cbPayType.Text.Trim().Equals("Paytm")) SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Party from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where LdgCode='" + GeneralClass.PaytmSaleLedgerCode + "' ";
                            DataTable dtCode = GeneralClass.SelectionQuery(SQL);
                            if (dtCode.Rows.Count > 0 && dtCode.Rows[0][0].ToString() != "")
                            {
                                CodeParty = dtCode.Rows[0][0].ToString();
                                BalType = dtCode.Rows[0][2].ToString();
                                if (!(dtCode.Rows[0]["SttNo"] is DBNull)) StateNo = Convert.ToInt32(dtCode.Rows[0]["SttNo"]);
                                else throw new Exception("Please Select State In Ledger of " + dtCode.Rows[0]["Party"].ToString());
                                // For a cheque the bank ledger serves as both the party and
                                // CashCode.
                                if (cbPayType.Text.Trim().Equals("Cheque")) CashCode = CodeParty;
                            }
                            else throw new Exception("Check Cash/Card/Paytm Ledger Properly");
                            // On this path the GST type depends only on whether the registration
                            // number box has text, not on the ledger's own type.
                            if (txtRegTinNo.Text.Trim() != "") LedgerGstType = "REGISTERED";
                            else LedgerGstType = "UNREGISTERED";
                            // string.Copy stores a separate string instance of the mobile number
                            // text.
                            MobileNoForSMS = string.Copy(cbMobileCashParty.Text);
                        }

                        // These dates are built from unpadded parts, so a month of 3 and a day of
                        // 5 give year-3-5, unlike ServiceDueDate below, which uses the zero-padded
                        // yyyy-MM-dd form.
                        DateInvoice = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                        DateOrder = dtpOrderDate.Value.Year + "-" + dtpOrderDate.Value.Month + "-" + dtpOrderDate.Value.Day;
                        DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                        DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;

                        // An unchecked service-due picker stores a fixed placeholder value instead
                        // of the picker's date.
                        if (dtpServiceDueOn.Checked) ServiceDueDate = dtpServiceDueOn.Value.ToString("yyyy-MM-dd");
                        else ServiceDueDate = "1900-01-01";

                        // All optional codes are cleared first, so a combo left blank saves an
                        // empty code rather than a value left over from an earlier save.
                        CodeTpt = "";
                        DoctCode="";MRCode="";ExtraCode="";FreightCode = "";OtherCode = "";MiscCode = "";DelvLdgCode="";CodeTcs = "";

                        // Enumerable.First throws when the combo text matches no row. Only the
                        // blank check trims, so text with extra spaces passes that check but must
                        // still match a row exactly; a mismatch aborts the save through the catch
                        // below.
                        if (cbTransporter.Text.Trim() != "") CodeTpt = System.Linq.Enumerable.First(from DataRow d in dtTransporter.AsEnumerable()
                                                                                                    where d["Transporter"].ToString() == cbTransporter.Text
                                                                                                    select d["TptCode"]).ToString();
                        if (cbDoctor.Text.Trim() != "") DoctCode = System.Linq.Enumerable.First(from DataRow d in dtDoctors.AsEnumerable()
                                                                                                where d["Doctor"].ToString() == cbDoctor.Text
                                                                                                select d["DoctCode"]).ToString();
                        if (cbMR.Text.Trim() != "") MRCode = System.Linq.Enumerable.First(from DataRow d in dtMRs.AsEnumerable()
                                                                                          where d["Party"].ToString() == cbMR.Text
                                                                                          select d["LdgCode"]).ToString();
                        if (cbExtra.Text.Trim() != "") ExtraCode = System.Linq.Enumerable.First(from DataRow d in dtLedgers.AsEnumerable()
                                                                                                where d["Party"].ToString() == cbExtra.Text
                                                                                                select d["LdgCode"]).ToString();
                        if (cbFreight.Text.Trim() != "") FreightCode = System.Linq.Enumerable.First(from DataRow d in dtLedgers.AsEnumerable()
                                                                                                    where d["Party"].ToString() == cbFreight.Text
                                                                                                    select d["LdgCode"]).ToString();
                        if (cbOther.Text.Trim() != "") OtherCode = System.Linq.Enumerable.First(from DataRow d in dtLedgers.AsEnumerable()
                                                                                                where d["Party"].ToString() == cbOther.Text
                                                                                                select d["LdgCode"]).ToString();
                        if (cbMisc.Text.Trim() != "") MiscCode = System.Linq.Enumerable.First(from DataRow d in dtLedgers.AsEnumerable()
                                                                                              where d["Party"].ToString() == cbMisc.Text
                                                                                              select d["LdgCode"]).ToString();
                        // The delivery ledger is looked up in dtAllLedgers, not in dtLedgers as
                        // the extra, freight, other and misc ledgers above are.
                        if (cbDelivery.Text.Trim() != "") DelvLdgCode = System.Linq.Enumerable.First(from DataRow d in dtAllLedgers.AsEnumerable()
                                                                                                     where d["Party"].ToString() == cbDelivery.Text
                                                                                                     select d["LdgCode"].ToString());

                        // The TCS code comes from dtTcsTaxMas and is matched on TaxName, like the
                        // other lookups, by exact text.
                        if (cbTCS.Text.Trim() != "") CodeTcs = System.Linq.Enumerable.First(from DataRow d in dtTcsTaxMas.AsEnumerable()
                                                                                                 where d["TaxName"].ToString() == cbTCS.Text
                                                                                                 select d["TaxCode"].ToString());

                        DiscCode = GeneralClass.DiscountLedgerCode;
                        RoffCode = GeneralClass.RoundOffLedgerCode;
                        

                        // Called only after every code above is resolved, and before the studio
                        // prompt and tax lookups.
                        validation();

                        // For the Studio company subtype, the dialog leaves the user's choices in
                        // ClassForLocVar, and they are copied into this form's fields one by one.
                        if (GeneralClass.CompSubType == "Studio")
                        {
                            ClassForLocVar.MessageBoxCallType = "Studio";
                            DialogResult DResult = frmMessageBox.DisplayForm("PLEASE SELECT WHICH ARE REQUIRED !!! ");
                            CardDataType = ClassForLocVar.CardDataType;
                            DvcDataType = ClassForLocVar.DvcDataType;
                            CardAndDvcDataType = ClassForLocVar.CardAndDvcDataType;
                            RepairDataType = ClassForLocVar.RepairDataType;
                            DubbingWorkOrder = ClassForLocVar.DubbingWorkOrder;
                            CastingWorkOrder = ClassForLocVar.CastingWorkOrder;
                            HighlightWorkOrder = ClassForLocVar.HighlightWorkOrder;
                            DirectWorkOrder = ClassForLocVar.DirectWorkOrder;
                            HdOutput = ClassForLocVar.HdOutput;
                            DvdOutPut = ClassForLocVar.DvdOutPut;
                            HdAndDvdOutPut = ClassForLocVar.HdAndDvdOutPut;
                            OnlyPdOutPut = ClassForLocVar.OnlyPdOutPut;
                            DvdAndPdOutPut = ClassForLocVar.DvdAndPdOutPut;
                            OtherOutPut = ClassForLocVar.OtherOutPut;
                            WhatsAppDataSource = ClassForLocVar.WhatsAppDataSource;
                            MailDataSource = ClassForLocVar.MailDataSource;
                            PaperDataSource = ClassForLocVar.PaperDataSource;
                            OtherDataSource = ClassForLocVar.OtherDataSource;
                            DataCollectionBySelfPD = ClassForLocVar.DataCollectionBySelfPD;
                        }

                        // With the BILL tax type, the tax and excise codes come from the cbTax and
                        // cbExcise selections.
                        if (GeneralClass.CompTaxType == "BILL")
                        {
                            TaxCode = System.Linq.Enumerable.First(from DataRow d in dtTaxMasters.AsEnumerable()
                                                                   where d["TaxName"].ToString() == cbTax.Text
                                                                   select d["TaxCode"]).ToString();

                            ExciseCode = System.Linq.Enumerable.First(from DataRow d in dtExcMasters.AsEnumerable()
                                                                      where d["ExciseName"].ToString() == cbExcise.Text
                                                                      select d["ExcCode"]).ToString();
                        }
                        else
                        {
                            TaxCode = "";ExciseCode = "";

                            // Otherwise the tax name is read from the first row of dgvTaxDetails,
                            // so that grid must have at least one row with a value in its first
                            // cell.
                            TaxCode = System.Linq.Enumerable.First(from DataRow d in dtTaxMasters.AsEnumerable()
                                                                   where d["TaxName"].ToString() == dgvTaxDetails.Rows[0].Cells[0].Value.ToString()
                                                                   select d["TaxCode"]).ToString();

                            // The excise code is looked up only when TaxPattern is VAT; for any
                            // other pattern it stays the empty string set above.
                            if (GeneralClass.TaxPattern == "VAT")
                            {
                                ExciseCode = System.Linq.Enumerable.First(from DataRow d in dtExcMasters.AsEnumerable()
                                                                          where d["ExciseName"].ToString() == dgvExciseDetails.Rows[0].Cells[0].Value.ToString()
                                                                          select d["ExcCode"]).ToString();
                            }
                        }

                        // The balance is the sum of PLsTotal plus PLDebit minus the sum of
                        // PLpTotal plus PLCredit for this party in the current company, leaving
                        // out rows whose PLTranNo equals this invoice number; for example, 1000 +
                        // 200 − (300 + 100) gives 800.
                        PrevBalance = GeneralClass.FindCode(" Select (SUM(PLsTotal)+SUM(PLDebit))-(SUM(PLpTotal)+SUM(PLCredit)) as Balance from tPartyLedger Where PLLdgCode='" + CodeParty + "' and CompID='" + GeneralClass.CompID + "' and PLTranNo != '" + txtInvoice.Text.Replace("'", "''") + "' ", "tPartyLedger");
                        // An empty result from FindCode is stored as "0".
                        if (PrevBalance == "") PrevBalance = "0";

                        #endregion

                        #region SAVE

                        // Reached only when no step above has thrown.
                        SaleBillChhSave();

                        #endregion
                    }
                }
                else
                {
                    MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Every exception, including conversion and lookup failures, ends here; only its
                // message is shown, and nothing is rethrown.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
