/*
 * Runs the maintenance actions behind the settings form's tools and transport sections, mostly by
 * building SQL text in the shared SQL field and sending it through GeneralClass helpers or an
 * OleDb command. The batch button first checks a password box, then acts on the checked radio
 * option. It can rewrite manufacture and expiry dates of one product batch across seven
 * transaction tables. It can fold one batch number into another across eleven tables inside a
 * single transaction, or delete every product of the chosen company after a typed confirmation.
 * Other handlers seed per-year last-rate rows from product master rates and save transport
 * settings as one update of mCtrlTrans.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Data.OleDb;
using System.Globalization;

namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon
    {

        /// <summary>
        /// Only the first checked radio in the if/else chain is acted on; if none of the three is
        /// checked, the method does nothing and shows no message.
        /// </summary>
        private void btnBatchUpdate_Click(object sender, EventArgs e)
        {
            // The password box is upper-cased and trimmed before the comparison, so letter case
            // and surrounding spaces are ignored.
            if (txtPasswordTools.Text.ToUpper().Trim().Equals("AIMTOOLS"))
            {
                if (rbtnMfgExpDateUpdateTools.Checked == true)
                {
                    // Company, product, batch and expiry must be non-blank, but manufacture may be
                    // left empty. The updates below select rows by CodePrd and the batch text, not
                    // by cbProduct's text, so CodePrd has to hold the chosen product's code before
                    // this runs.
                    if (cbCompany.Text.Trim() != "" && cbProduct.Text.Trim() != "" && cbBatch.Text.Trim() != "" && txtExp.Text.Trim() != "")
                    {
                        string mfgDate = "", expDate = "";
                        // The text is read as MM/YYYY: characters 3 to 6 become the year and
                        // characters 0 and 1 the month, with the day fixed at 01 for manufacture
                        // and 28 for expiry, so "MM/YYYY" becomes "YYYY/MM/01". Non-empty text
                        // shorter than seven characters makes Substring throw
                        // ArgumentOutOfRangeException, and nothing here catches it.
                        if (txtMfg.Text.CompareTo(mfgDate) == 0) mfgDate = "1900/01/01";
                        else mfgDate = txtMfg.Text.Substring(3, 4) + "/" + txtMfg.Text.Substring(0, 2) + "/01";
                        if (txtExp.Text.CompareTo(expDate) == 0) expDate = "1900/01/28";
                        else expDate = txtExp.Text.Substring(3, 4) + "/" + txtExp.Text.ToString().Substring(0, 2) + "/28";
                        // Doubling single quotes keeps a quote inside the value from ending the
                        // SQL string literal it is placed in.
                        mfgDate = mfgDate.Replace("'", "''");
                        expDate = expDate.Replace("'", "''");


                        //Product Ledger
                        SQL = " Update tProductLedger Set PrdlMfg='" + mfgDate + "', PrdlExp='" + expDate + "'" +
                              " Where PrdlPrdCode='" + CodePrd + "' and PrdlBatchNo='" + cbBatch.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        // Each of the seven date updates goes separately through
                        // GeneralClass.InsUpDeleCall, unlike the merge branch below, which wraps
                        // its statements in one transaction. Every statement matches on product
                        // code, batch text and company id.
                        GeneralClass.InsUpDeleCall(SQL);

                        //Sales Transaction Detail
                        SQL = " Update tSaleDetail Set SalMfg='" + mfgDate + "', SalExp='" + expDate + "'" +
                              " Where SalPrdCode='" + CodePrd + "' and  SalBatch='" + cbBatch.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        GeneralClass.InsUpDeleCall(SQL);

                        //Purchase Transaction Detail
                        SQL = " Update tPurchaseDetail Set PurMfg='" + mfgDate + "', PurExp='" + expDate + "'" +

                              " Where PurPrdCode='" + CodePrd + "' and  PurBatch='" + cbBatch.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        GeneralClass.InsUpDeleCall(SQL);

                        //Purchase Return Transaction Detail
                        SQL = " Update tPurReturnDetail Set PrtMfg='" + mfgDate + "', PrtExp='" + expDate + "'" +

                              " Where PrtPrdCode='" + CodePrd + "' and  PrtBatch='" + cbBatch.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        GeneralClass.InsUpDeleCall(SQL);

                        //Sales Return Transaction Detail
                        SQL = " Update tSaleReturnDetail Set SrtMfg='" + mfgDate + "', SrtExp='" + expDate + "'" +
                                " Where SrtPrdCode='" + CodePrd + "' and  SrtBatch='" + cbBatch.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        GeneralClass.InsUpDeleCall(SQL);

                        //Stock Transaction Detail
                        SQL = " Update tStockIssueDetail Set StiMfg='" + mfgDate + "', StiExp='" + expDate + "'" +
                              " Where StiPrdCode='" + CodePrd + "' and  StiBatch='" + cbBatch.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        GeneralClass.InsUpDeleCall(SQL);

                        //Stock Transaction Detail
                        SQL = " Update tStockReceiveDetail Set StrMfg='" + mfgDate + "', StrExp='" + expDate + "'" +
                              " Where StrPrdCode='" + CodePrd + "' and  StrBatch='" + cbBatch.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        GeneralClass.InsUpDeleCall(SQL);


                        // Only the two date boxes are cleared after the updates; the company,
                        // product and batch selections keep their values and focus returns to the
                        // company combo.
                        MessageBox.Show("Successfully Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtMfg.Text = "";
                        txtExp.Text = "";
                        cbCompany.Focus();

                    }
                    else
                    {
                        MessageBox.Show("Please Select Properly", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else if (rbtnMergeBatchNoTools.Checked == true)
                {
                    try
                    {
                        OlTrSave = null;
                        // The transaction comes from GeneralClass.con and is attached to one
                        // reusable command. OleDb requires every command on a connection with a
                        // pending local transaction to carry that transaction, and sharing it lets
                        // all eleven updates commit or roll back together.
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        OleDbCommand cmdTrans = new OleDbCommand();
                        cmdTrans.Connection = GeneralClass.con;
                        cmdTrans.Transaction = OlTrSave;

                        //Product Ledger
                        SQL = " Update tProductLedger Set PrdlBatchNo='" + cbBatch.Text.Replace("'", "''") + "'" +

                              " Where PrdlPrdCode='" + CodePrd + "' and PrdlBatchNo='" + cbBatchMerge.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        // Every row whose batch equals the cbBatchMerge text is rewritten to the
                        // cbBatch text, so the merged batch disappears into the kept one. For
                        // example, merging B2 into B1 turns all of the product's B2 rows into B1
                        // for this company.
                        cmdTrans.CommandText = SQL;
                        cmdTrans.ExecuteNonQuery();

                        //Sales Transaction Detail
                        SQL = " Update tSaleDetail Set SalBatch='" + cbBatch.Text.Replace("'", "''") + "'" +

                              " Where SalPrdCode='" + CodePrd + "' and  SalBatch='" + cbBatchMerge.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        cmdTrans.CommandText = SQL;
                        cmdTrans.ExecuteNonQuery();

                        //Purchase Transaction Detail
                        SQL = " Update tPurchaseDetail Set PurBatch='" + cbBatch.Text.Replace("'", "''") + "' " +
                              " Where PurPrdCode='" + CodePrd + "' and  PurBatch='" + cbBatchMerge.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        cmdTrans.CommandText = SQL;
                        cmdTrans.ExecuteNonQuery();

                        //Purchase Return Transaction Detail
                        SQL = " Update tPurReturnDetail Set PrtBatch='" + cbBatch.Text.Replace("'", "''") + "' " +

                              " Where PrtPrdCode='" + CodePrd + "' and  PrtBatch='" + cbBatchMerge.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        cmdTrans.CommandText = SQL;
                        cmdTrans.ExecuteNonQuery();

                        //Sales Return Transaction Detail
                        SQL = " Update tSaleReturnDetail Set SrtBatch='" + cbBatch.Text.Replace("'", "''") + "'" +

                              " Where SrtPrdCode='" + CodePrd + "' and  SrtBatch='" + cbBatchMerge.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        cmdTrans.CommandText = SQL;
                        cmdTrans.ExecuteNonQuery();

                        //Stock Transaction Detail
                        SQL = " Update tStockIssueDetail Set StiBatch='" + cbBatch.Text.Replace("'", "''") + "'" +
                              " Where StiPrdCode='" + CodePrd + "' and  StiBatch='" + cbBatchMerge.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        cmdTrans.CommandText = SQL;
                        cmdTrans.ExecuteNonQuery();

                        //Stock Transaction Detail
                        SQL = " Update tStockReceiveDetail Set StrBatch='" + cbBatch.Text.Replace("'", "''") + "'" +

                              " Where StrPrdCode='" + CodePrd + "' and  StrBatch='" + cbBatchMerge.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        cmdTrans.CommandText = SQL;
                        cmdTrans.ExecuteNonQuery();

                        //Finish Goods Transfer Detail
                        SQL = " Update tPrnFinishTransferDetails Set FgtBatchNo='" + cbBatch.Text.Replace("'", "''") + "'" +

                              " Where FgtPrdCode='" + CodePrd + "' and  FgtBatchNo='" + cbBatchMerge.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        cmdTrans.CommandText = SQL;
                        cmdTrans.ExecuteNonQuery();
                        //Issue Detail
                        SQL = " Update tPrnIssueDetails Set IssBatchNo='" + cbBatch.Text.Replace("'", "''") + "'" +

                              " Where IssPrdCode='" + CodePrd + "' and  IssBatchNo='" + cbBatchMerge.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        cmdTrans.CommandText = SQL;
                        cmdTrans.ExecuteNonQuery();
                        //Return Detail
                        SQL = " Update tPrnReturnDetails Set RetBatchNo='" + cbBatch.Text.Replace("'", "''") + "'" +

                              " Where RetPrdCode='" + CodePrd + "' and  RetBatchNo='" + cbBatchMerge.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        cmdTrans.CommandText = SQL;
                        cmdTrans.ExecuteNonQuery();
                        //Single To multi Detail
                        SQL = " Update tPrnSingleToMultiTransferDetails Set StmBatchNo='" + cbBatch.Text.Replace("'", "''") + "'" +

                              " Where StmPrdCode='" + CodePrd + "' and  StmBatchNo='" + cbBatchMerge.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        cmdTrans.CommandText = SQL;
                        cmdTrans.ExecuteNonQuery();


                        // Commit is reached only after all eleven statements ran without an
                        // exception; the success box follows the commit.
                        OlTrSave.Commit();
                        MessageBox.Show("Successfully Merged", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        // Any exception from an update or from the commit shows its message first
                        // and is then followed by a rollback, which leaves every table with its
                        // earlier batch numbers.
                        MessageBox.Show(ex.Message);
                        OlTrSave.Rollback();
                    }

                }
                else if (rbtnDeleteAllProductsOfSelectedCompany.Checked == true)
                {
                    // Deletion needs two confirmations: a Yes in this box, then the exact phrase
                    // in txtDeleteAllProductsType.
                    DialogResult dR = MessageBox.Show("DO YOU WANT TO DELETE ALL PRODUCTS OF SELECTED GROUP/COMPANY ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    if (dR == DialogResult.Yes)
                    {

                        // Equals here is ordinal and case-sensitive, with no trimming, so
                        // lowercase text or a trailing space is refused with the warning.
                        if (txtDeleteAllProductsType.Text.Equals("DELETE ALL PRODUCTS"))
                        {
                            ProcessForDeleteAllProductsOfSelectedCompany();
                        }
                        else
                        {
                            MessageBox.Show("Please type : DELETE ALL PRODUCTS", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Please Enter Right Password", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Removes every product of the selected company, but only when none of them has a ledger
        /// entry other than opening stock. Codes are loaded once and checked together in one query.
        /// Then each product is deleted from five tables in turn.
        /// </summary>
        private void ProcessForDeleteAllProductsOfSelectedCompany()
        {
            DataTable dt;
            // Products are picked by CompanyMkt equal to the company combo text, with its quotes
            // doubled, and limited to the current company id; ordering by PrdCode fixes the order
            // of deletion.
            SQL = " Select PrdCode from V_ProMas Where CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' order by PrdCode ";
            dt = GeneralClass.SelectionQuery(SQL);
            // The list drives the transaction check, the delete loop and the final count.
            List<string> prodIds = dt.AsEnumerable().Select(d => d["PrdCode"].ToString()).ToList();
            // Do a transaction check on these products before deleting any of the selected ones. No transactions should have happened on the product.

            string delFormat = string.Join("','", prodIds);

            // Joining with "','" inside ('...') builds an IN list: codes P1, P2 and P3 give IN
            // ('P1','P2','P3'). Opening-stock rows do not block the deletion; the loop below
            // removes them together with the product.
            SQL = " Select PrdlTranNo from tProductLedger Where PrdlPrdCode IN ('" + delFormat + "') and PrdlTranType != 'Opening Stock'";

            // A true result from GeneralClass.DataCheck is taken as rows found and stops the whole
            // deletion before any product is touched.
            bool chkValue = GeneralClass.DataCheck(SQL);
            if (chkValue == true)
                MessageBox.Show("Transactions Available !! Can't Delete");
            else
            {
                // For each code, the master row, last-rate rows, product-wise rates, remaining
                // ledger rows and opening stock are deleted, each statement limited to the current
                // company id.
                for (int i = 0; i < prodIds.Count; i++)
                {
                    SQL = " Delete from mProduct where PrdCode='" + prodIds[i].ToString() + "' and CompId='" + GeneralClass.CompID + "' ";
                    InsUpDeleCall(SQL);

                    SQL = " Delete from mProductLastRate where PrdCode='" + prodIds[i].ToString() + "' and CompId='" + GeneralClass.CompID + "' ";
                    InsUpDeleCall(SQL);

                    SQL = " Delete from mProductWiseRate where ProdWrPrdCode='" + prodIds[i].ToString() + "' and CompId='" + GeneralClass.CompID + "' ";
                    InsUpDeleCall(SQL);

                    SQL = " Delete from tProductLedger where PrdlPrdCode='" + prodIds[i].ToString() + "' and CompId='" + GeneralClass.CompID + "' ";
                    InsUpDeleCall(SQL);

                    SQL = " Delete from mOpStock where PrdCode='" + prodIds[i].ToString() + "' and CompId='" + GeneralClass.CompID + "' ";
                    InsUpDeleCall(SQL);
                }
                // The reported number is the count of codes found by the first query, not the
                // number of rows the deletes affected.
                MessageBox.Show("" + prodIds.Count + " Product(s) Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }



        /// <summary>
        /// Sending a Tab for Return moves focus to the next control in tab order, so Enter steps
        /// through the form's fields.
        /// </summary>
        private void frmSettings_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
                SendKeys.Send("{TAB}");
        }

        private void btnProdRates_Click(object sender, EventArgs e)
        {
            // Seeding is guarded by this Yes/No box and then by a passphrase, which is trimmed and
            // then compared case-sensitively with CompareTo.
            DialogResult dR = MessageBox.Show("This option is for Last Rate Update & for Single Use Only Be Carefull !!! Wait for Successfull ", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dR == DialogResult.Yes)
            {
                string strPass = "DratavioRateLast";
                if (txtUpdateProdRates.Text.Trim().CompareTo(strPass) == 0)
                {
                    // Seeding runs only when JointMastersReqrd holds exactly the string "False".
                    // Any other value skips it silently, because the Incorrect Password branch
                    // belongs to the password check, not to this one.
                    if (GeneralClass.JointMastersReqrd == "False")
                    {
                        // The purchase rate, cost and sale rate of every mProduct row become the
                        // values copied into the last-rate table.
                        SQL = " Select PrdCode, PurcRate, Cost, SaleRate from mProduct Order by PrdCode";
                        DataTable dt = GeneralClass.SelectionQuery(SQL);

                        // Every financial year in mFinYear is seeded, not only the current one.
                        SQL = " Select FinCode from mFinYear order by FinCode ";
                        DataTable dt1 = GeneralClass.SelectionQuery(SQL);
                        // The loops pair each year with each product and insert only where no row
                        // for that product and year exists, so a second run adds nothing new. With
                        // 3 years and 200 products, that is 600 existence checks and at most 600
                        // inserts.
                        foreach (DataRow x in dt1.AsEnumerable())
                        {
                            foreach (DataRow dtrows in dt.AsEnumerable())
                            {
                                SQL = "Select PrdCode from mProductLastRate where PrdCode='" + dtrows[0].ToString() + "' and FnYrCode='" + x[0].ToString() + "' ";
                                bool chkValue = GeneralClass.DataCheck(SQL);
                                if (chkValue == false)
                                {
                                    // The insert names no columns, so it depends on
                                    // mProductLastRate's column order: company, year, product,
                                    // purchase rate, cost, sale rate. The three rates are
                                    // concatenated unquoted, so their text form must read as SQL
                                    // numbers.
                                    SQL = " Insert into mProductLastRate Values('" + GeneralClass.CompID + "','" + x[0].ToString() + "','" + dtrows[0].ToString() + "', " + dtrows["PurcRate"] + ","
                                        + dtrows["Cost"] + ", " + dtrows["SaleRate"] + ")";
                                    InsUpDeleCall(SQL);
                                }
                            }
                        }
                        MessageBox.Show("Last Rate Updated Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Incorrect Password", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Gathers the 23 transport checkboxes as 1/0 flags, resolves five ledger combo names to
        /// ledger codes and normalises four numeric boxes. It then writes everything in one update.
        /// </summary>
        private void btnSaveTransport_Click(object sender, EventArgs e)
        {
            int MamulNotEffectLedger, TptVasuliRecvReqrd, VehLedgerEffectAfterPODReqrd, SelfVehBookingReqrd, AdvanceFromBookingDirectPostReqrd, TptGrChargesShowExtraInBillReqrd, TptLoaderMachineBillingReqrd, TptRatesForVehicleInDocBookReqrd;
            int TptBookingNoInLrEntryReqrd, TptVehicleLedgerShowReqrd, TptOtherGrEntryReqrd, TptUnloadingInExtraAtBillingForBrokersReqrd, TptManualBillingReqrd, TptBrokerWiseReceiveChallanReqrd, TptInVasuliModeInvoiceNotReqrd, TptAdvanceRecevingInGrEntryReqrd, TptToStationReqrd, TptGrdetailsInBookingReqrd;
            int TptBillingAfterAdvanceDeductionReqrd, TptSingleInvForBothBooking, TptAdvanceShouldNotBeEffectInAccSelfVehReqrd, TptChallanForSelfVehicleBookingReqrd;
            int TptRateDetailsInChallanForVehicleReqrd;

            // Each checkbox maps to 1 when checked and 0 otherwise, so the flag columns receive
            // bare integers in the statement below.
            if (chkMamulNotEffectLedger.Checked == true)
                MamulNotEffectLedger = 1;
            else
                MamulNotEffectLedger = 0;

            if (chbTransportVasuliReqrd.Checked == true)
                TptVasuliRecvReqrd = 1;
            else
                TptVasuliRecvReqrd = 0;

            if (chbVehLedgerEffectAfterPODReqrd.Checked == true)
                VehLedgerEffectAfterPODReqrd = 1;
            else
                VehLedgerEffectAfterPODReqrd = 0;

            if (chbSelfVehBookingReqrd.Checked == true)
                SelfVehBookingReqrd = 1;
            else
                SelfVehBookingReqrd = 0;

            if (chbAdvanceFromBookingDirectPostReqrd.Checked == true)
                AdvanceFromBookingDirectPostReqrd = 1;
            else
                AdvanceFromBookingDirectPostReqrd = 0;

            if (chbTptGrChargesShowExtraInBillReqrd.Checked == true)
                TptGrChargesShowExtraInBillReqrd = 1;
            else
                TptGrChargesShowExtraInBillReqrd = 0;

            if (chbTptLoaderMachineBillingReqrd.Checked == true)
                TptLoaderMachineBillingReqrd = 1;
            else
                TptLoaderMachineBillingReqrd = 0;

            if (chbTptRatesForVehicleInDocBookReqrd.Checked == true)
                TptRatesForVehicleInDocBookReqrd = 1;
            else
                TptRatesForVehicleInDocBookReqrd = 0;


            if (chbBookingNoInLrEntryReqrd.Checked == true)
                TptBookingNoInLrEntryReqrd = 1;
            else
                TptBookingNoInLrEntryReqrd = 0;
            if (chbVehicleLedgerShowReqrd.Checked == true)
                TptVehicleLedgerShowReqrd = 1;
            else
                TptVehicleLedgerShowReqrd = 0;
            if (chbTptOtherGrEntryReqrd.Checked == true)
                TptOtherGrEntryReqrd = 1;
            else
                TptOtherGrEntryReqrd = 0;

            if (chbUnloadingInExtraAtBillingForBrokersReqrd.Checked == true)
                TptUnloadingInExtraAtBillingForBrokersReqrd = 1;
            else
                TptUnloadingInExtraAtBillingForBrokersReqrd = 0;

            if (chbManualBillingReqrdTpt.Checked == true)
                TptManualBillingReqrd = 1;
            else
                TptManualBillingReqrd = 0;

            if (chbBrokerWiseReceiveChallanReqrdTpt.Checked == true)
                TptBrokerWiseReceiveChallanReqrd = 1;
            else
                TptBrokerWiseReceiveChallanReqrd = 0;

            if (chbInVasuliModeInvoiceNotReqrd.Checked == true)
                TptInVasuliModeInvoiceNotReqrd = 1;
            else
                TptInVasuliModeInvoiceNotReqrd = 0;

            if (chbTptAdvanceRecevingInGrEntryReqrd.Checked == true)
                TptAdvanceRecevingInGrEntryReqrd = 1;
            else
                TptAdvanceRecevingInGrEntryReqrd = 0;

            if (chbTptToStationReqrd.Checked == true)
                TptToStationReqrd = 1;
            else
                TptToStationReqrd = 0;

            if (chbTptGrDetailsInBookingReqrd.Checked == true)
                TptGrdetailsInBookingReqrd = 1;
            else
                TptGrdetailsInBookingReqrd = 0;

            if (chbTptBillingAfterAdvanceDeductionReqrd.Checked == true)
                TptBillingAfterAdvanceDeductionReqrd = 1;
            else
                TptBillingAfterAdvanceDeductionReqrd = 0;

            if (chbSingleInvoiceForBothBookingReqrd.Checked == true)
                TptSingleInvForBothBooking = 1;
            else
                TptSingleInvForBothBooking = 0;


            if (chbTptAdvanceShouldNotBeEffectInAccSelfVehReqrd.Checked == true)
                TptAdvanceShouldNotBeEffectInAccSelfVehReqrd = 1;
            else
                TptAdvanceShouldNotBeEffectInAccSelfVehReqrd = 0;

            if (chbChallanForSelfVehicleBookingTptReqrd.Checked == true)
                TptChallanForSelfVehicleBookingReqrd = 1;
            else
                TptChallanForSelfVehicleBookingReqrd = 0;

            if (chbRateDetailsInChallanForVehicleReqrd.Checked == true)
                TptRateDetailsInChallanForVehicleReqrd = 1;
            else
                TptRateDetailsInChallanForVehicleReqrd = 0;

            // Ledger combos show party names. The code is taken from the first dtExpLedgers row
            // whose Party equals the combo text, so duplicate names resolve to the earliest row.
            // First() throws InvalidOperationException when nothing matches, such as a blank or
            // hand-typed name, and that happens before any SQL is built, so nothing is saved.
            MamulLdgCodePaid = dtExpLedgers.AsEnumerable()
                .Where(rk => rk["Party"].ToString() == cbMamulLedgerPaid.Text).Select(dk => dk["LdgCode"].ToString()).First();

            MamulLdgCodeRecd = dtExpLedgers.AsEnumerable()
               .Where(rk => rk["Party"].ToString() == cbMamulLedgerRecd.Text).Select(dk => dk["LdgCode"].ToString()).First();


            // The vasuli and freight purchase ledgers are looked up in dtPurchaseTaxLedger, and
            // the fuel ledger in dtExpCreditrLedgers, under the same First() rule. The results go
            // into class fields rather than locals.
            VasuliPurcLdgCode = dtPurchaseTaxLedger.AsEnumerable()
                .Where(rk => rk["Party"].ToString() == cbTptVasuliLedgerPurchase.Text).Select(dk => dk["LdgCode"].ToString()).First();

            FreightPurcLdgCode = dtPurchaseTaxLedger.AsEnumerable()
                .Where(rk => rk["Party"].ToString() == cbTptFreightLedgerPurchase.Text).Select(dk => dk["LdgCode"].ToString()).First();

            FeulLedgerCodeChallan = dtExpCreditrLedgers.AsEnumerable()
                .Where(rk => rk["Party"].ToString() == cbTptFeulLedgerForChallan.Text).Select(dk => dk["LdgCode"].ToString()).First();

            // The numeric boxes go through ToSqlNumber so the statement gets invariant-culture
            // numbers. An empty or non-numeric box throws FormatException here, still before the
            // update runs.
            string grChargesDefault = ToSqlNumber(txtGrCharges.Text);
            string billingGrAmtPer = ToSqlNumber(txtBillingGrAmtPer.Text);
            string suppleGrAmtPer = ToSqlNumber(txtSuppleGrAmtPer.Text);
            string decimalInWeight = ToSqlNumber(cbDecimalInWeightTptReqrd.Text);


            // Text values have their quotes doubled and are quoted, while flags and numbers are
            // inserted bare. The WHERE clause limits the update to the current company and
            // financial year, so if that row does not exist nothing is changed.
            SQL = " Update mCtrlTrans set TptLedgerEntryOn='" + cbTptLedgerEntryOnTpt.Text.Replace("'", "''") + "', MamulNoEffectLedger=" + MamulNotEffectLedger + ", TptVasuliReqrd=" + TptVasuliRecvReqrd + ",  VehLedgerEffectAfterPODReqrd=" + VehLedgerEffectAfterPODReqrd + " , SelfVehBookingReqrd=" + SelfVehBookingReqrd +
                ", MamulLedgerCode='" + MamulLdgCodePaid + "',  LedgerMaintainOf='" + cbLedgerMaintainOf.Text.Replace("'", "''") + "', GRChargesDefault=" + grChargesDefault + ", MamulLedgerCodeRecd='" + MamulLdgCodeRecd + "',  AdvanceFromBookingDirectPostingReqrd=" + AdvanceFromBookingDirectPostReqrd +
                ", TptGrChargesShowExtraInBillReqrd=" + TptGrChargesShowExtraInBillReqrd + ", TptLoaderMachineBillingReqrd=" + TptLoaderMachineBillingReqrd + ",  TptBillingGrAmtPer=" + billingGrAmtPer + ", TptSupplementryGrAmtPer=" + suppleGrAmtPer + ", TptRatesForVehicleInDocBookReqrd=" + TptRatesForVehicleInDocBookReqrd +
                ",  TptDefaultPayMode='" + cbTptDefaultPayMode.Text.Replace("'", "''") + "', TptDefaultBillingOn='" + cbTptDefaultBillingOn.Text.Replace("'", "''") + "',  TptDefaultFromStn='" + txtTptDefaultFromStn.Text.Replace("'", "''") + "', BookingNoInLrEntryReqrd=" + TptBookingNoInLrEntryReqrd + " , VehicleLedgerShowReqrd=" + TptVehicleLedgerShowReqrd +
                ",  TptOtherGrEntryReqrd=" + TptOtherGrEntryReqrd + ", UnloadingInExtraAtBillingForBrokersReqrd=" + TptUnloadingInExtraAtBillingForBrokersReqrd + ", TptManualBillingReqrd=" + TptManualBillingReqrd +
                ",  BrokerWiseReceiveChallanReqrdTpt=" + TptBrokerWiseReceiveChallanReqrd + ", InVasuliModeInvoiceNotReqrd=" + TptInVasuliModeInvoiceNotReqrd + ", DecimalInWeightTptReqrd=" + decimalInWeight +
                ",  TptVasuliPurchaseLedgerCode='" + VasuliPurcLdgCode + "', TptAdvanceRecevingInGrEntryReqrd=" + TptAdvanceRecevingInGrEntryReqrd + ", TptToStationReqrd=" + TptToStationReqrd +
                ",  TptGrDetailsInBookingReqrd=" + TptGrdetailsInBookingReqrd + ", TptSelfVehicleEntryOn='" + cbTptSelfVehicleEntryOn.Text.Replace("'", "''") + "', TptBillingAfterAdvanceDeductionReqrd=" + TptBillingAfterAdvanceDeductionReqrd +
                ",  TptBillExtraHeading='" + txtExtraHeadingTpt.Text.Replace("'", "''") + "',  TptBillGrChargesHeading='" + txtGrChargesHeadingTpt.Text.Replace("'", "''") + "',   TptBillDoorDelvHeading='" + txtDoorDelvChargesHeadingTpt.Text.Replace("'", "''") + "', TptBillOtherHeading='" + txtOtherHeadingTpt.Text.Replace("'", "''") +
                "',   TptBillOther2Heading='" + txtOther2HeadingTpt.Text.Replace("'", "''") + "', TptSingleInvForBothBooking=" + TptSingleInvForBothBooking + ", TptAdvanceShouldNotBeEffectInAccSelfVehReqrd=" + TptAdvanceShouldNotBeEffectInAccSelfVehReqrd +
                ",  TptFreightLedgerPurchase='" + FreightPurcLdgCode + "', TptChallanForSelfVehicleBookingReqrd=" + TptChallanForSelfVehicleBookingReqrd + ", TptRateDetailsInChallanForVehicleReqrd=" + TptRateDetailsInChallanForVehicleReqrd +
                ",  TptFeulLedgerForChallan='" + FeulLedgerCodeChallan + "'  Where CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            InsUpDeleCall(SQL);

            // The message is shown once InsUpDeleCall returns, with no check of how many rows
            // changed.
            MessageBox.Show("Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// The text is parsed with NumberStyles.Number under the invariant culture and written back
        /// invariantly, so "1,234.50" becomes "1234.50" and " -7 " becomes "-7". Comma is a group
        /// separator there, so "12,5" is read as 125. Exponent forms and empty text throw
        /// FormatException.
        /// </summary>
        private static string ToSqlNumber(string text)
        {
            return decimal.Parse(text, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        private void txtNearExpiryDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys that are neither digits nor control characters are marked handled and so never
            // reach the box, while Backspace and other control keys still pass.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void btnTransBillUpdate_Click(object sender, EventArgs e)
        {
            TptBillUpdate();
        }

        private void TptBillUpdate()
        {
        }

    }
}
