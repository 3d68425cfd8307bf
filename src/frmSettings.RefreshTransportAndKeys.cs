/*
 * Loads transport and other control settings for the current company and financial year into the
 * settings form's checkboxes, text boxes and combo boxes. It also handles the password gate, the
 * key save and the one-off database update buttons. RefreshTrans2 first fills the shared
 * dtSalesLedger field with sales ledgers. It then reads one mCtrlTrans2 row and turns stored
 * ledger codes back into party names by searching that table and dtExpLedgers. RefreshTrans3 and
 * RefreshOther3 each read one row from their own control table and set checkboxes from its flag
 * columns, while the commands built here run on the shared GeneralClass.con connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;


namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon
    {
        /// <summary>
        /// Fills the Transport-2 tab. The order matters: dtSalesLedger and the three sales combo
        /// lists must be loaded before the mCtrlTrans2 row, because stored sales ledger codes are
        /// resolved to party names by searching dtSalesLedger. Any exception not caught by an inner
        /// try ends the method at that point with an error box and leaves the later controls unset.
        /// One example is a flag column holding DBNull, which Convert.ToBoolean rejects.
        /// </summary>
        private void RefreshTrans2()
        {
            try
            {
                // This query is used only for its row count, to decide whether the challan-issue
                // option may still be changed.
                SQL = "  Select DocBookingNo from tptBookingDocket Where CompId='" + GeneralClass.CompID + "' ";
                DataTable dtVehBookingPresent = new DataTable();
                dtVehBookingPresent = GeneralClass.SelectionQuery(SQL);
                // The challan-issue checkbox is disabled once the company has more than one
                // booking docket row. With zero or one row its Enabled state is left as it was,
                // and nothing in this method sets it back to true.
                if (dtVehBookingPresent.Rows.Count > 1)
                {
                    chbChallanIssueReqrd.Enabled = false;
                }
                // Loads the ledgers of one fixed account group. Column 0 is Party, and LdgCode is
                // used later to match stored codes. The result is kept in the dtSalesLedger field
                // rather than a local, so the lookups further down read this same table.
                SQL = " Select Party, LdgCode from mLedger Where CompID='" + GeneralClass.CompID + "' and AcgCode='ACG10019' ";
                dtSalesLedger = GeneralClass.SelectionQuery(SQL);
                // The lists are cleared before refilling so repeated refreshes do not duplicate
                // entries.
                cbTptBookingFreightOwnSalesAccount.Items.Clear();
                cbBookingFreightSalesAccForBillNotReqrd.Items.Clear();
                cbTrasferAcForChallanIssueToNextTransport.Items.Clear();
                // All three combos get the same party names in the same order as the rows of
                // dtSalesLedger, so item i in each list corresponds to row i of the table.
                for (int i = 0; i < dtSalesLedger.Rows.Count; i++)
                {
                    cbTptBookingFreightOwnSalesAccount.Items.Add(dtSalesLedger.Rows[i][0].ToString());
                    cbBookingFreightSalesAccForBillNotReqrd.Items.Add(dtSalesLedger.Rows[i][0].ToString());
                    cbTrasferAcForChallanIssueToNextTransport.Items.Add(dtSalesLedger.Rows[i][0].ToString());
                }

                // Only row 0 of the result is read, so if several rows match this company and
                // year, the others are ignored.
                SQL = " Select CommHeadingVehBook, ClaimHeadingVehBook, PayModeShowInBookingReqrd, GstPaidByShowInBookingReqrd,  PendingGrAutoFilledInChallanReqrd, GrNoEditableInBookingReqrd, AllPartyShowInBillingByDefaultReqrd, BookingFreightOwnSalesAcgCode,  PurchaseBillsFromBrokersReqrd, ExpLedgerForOwnVehAllExp, DeductionOptionInChallanIssueReqrd, DeductionLedgerForChallanIssue,  PartyBillDetailsInBookingReqrd, ExpectedDeliverInBookingReqrd, ConsigneeCopyAttachInBookingReqrd, RemarksInBookingReqrd,  ChallanIssueReqrd, HamaliHeadingGrBook, LocalHeadingGrBook, PackAndForwHeadingGrBook, BarrierHeadingGrBook, InvoiceReqrd,  ChallanRecdCommDetAfterSave, VehicleNoInBrokerListForDirectBookingReqrd, FuelExpenseLedgerSeprately, ReverseChargeInBookingReqrd,  TransportModeInBoookingReqrd, PurchaseGenForOwnVehReqrd, PartyLedgerEffectAterPodReqrd, TripManagementReqrd, AskPrintAfterGrSaveReqrd,  ProfitAndLossInStdStyleReqrd, GrPrintHeadings, CategoriesMoreThanOneInGrEntryReqrd, DoorDelvChargsInChallanIssueReqrd,  OtherChargsInChallanIssueReqrd, BillReqrdInCasePaidGR, BillReqrdInCaseToPayGR, BookingFreightSalesLdgCodeForBillNotReqrd,  AmtEffectOfBothInChallanIssue, TrasferAcForChallanIssueToNextTransport, DefaultBookingType from mCtrlTrans2  Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtTran2 = new DataTable();
                dtTran2 = GeneralClass.SelectionQuery(SQL);
                if (dtTran2.Rows.Count > 0)
                {
                    txtCommissionHeadingTpt.Text = dtTran2.Rows[0]["CommHeadingVehBook"].ToString();
                    txtClainHeadingTpt.Text = dtTran2.Rows[0]["ClaimHeadingVehBook"].ToString();
                    // Each flag column is passed through Convert.ToBoolean and copied into
                    // Checked. A DBNull value throws here and sends control to the outer catch.
                    if (Convert.ToBoolean(dtTran2.Rows[0]["PayModeShowInBookingReqrd"]))
                        chbPayModeShowInBookingReqrd.Checked = true;
                    else
                        chbPayModeShowInBookingReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["GstPaidByShowInBookingReqrd"]))
                        chbGstPaidByShowInBookingReqrd.Checked = true;
                    else
                        chbGstPaidByShowInBookingReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["PendingGrAutoFilledInChallanReqrd"]))
                        chbPendingGrAutoFilledInChallanReqrd.Checked = true;
                    else
                        chbPendingGrAutoFilledInChallanReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["GrNoEditableInBookingReqrd"]))
                        chbGrNoEditableInBookingReqrd.Checked = true;
                    else
                        chbGrNoEditableInBookingReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["AllPartyShowInBillingByDefaultReqrd"]))
                        chbAllPartyShowInBillingByDefaultReqrd.Checked = true;
                    else
                        chbAllPartyShowInBillingByDefaultReqrd.Checked = false;
                    try
                    {
                        // Turns the stored ledger code into its party name by finding the matching
                        // LdgCode in dtSalesLedger. If no row matches, First throws and the empty
                        // catch leaves the combo text as it was, so a missing code does not stop
                        // the rest of the refresh.
                        cbTptBookingFreightOwnSalesAccount.Text = (from d in dtSalesLedger.AsEnumerable()
                                                                   where d.Field<string>("LdgCode") == dtTran2.Rows[0]["BookingFreightOwnSalesAcgCode"].ToString()
                                                                   select d["Party"].ToString()).First();
                    }
                    catch (Exception) { }
                    if (Convert.ToBoolean(dtTran2.Rows[0]["PurchaseBillsFromBrokersReqrd"]))
                        chbPurchaseBillsFromBrokersReqrd.Checked = true;
                    else
                        chbPurchaseBillsFromBrokersReqrd.Checked = false;
                    try
                    {
                        // The expense ledger lookups search dtExpLedgers, a field this method does
                        // not fill, so it must already hold the expense ledgers. If it is null or
                        // lacks the code, the exception is swallowed and the combo keeps its
                        // previous text.
                        cbExpLedgerForOwnVehAllExp.Text = (from d in dtExpLedgers.AsEnumerable()
                                                           where d.Field<string>("LdgCode") == dtTran2.Rows[0]["ExpLedgerForOwnVehAllExp"].ToString()
                                                           select d["Party"].ToString()).First();
                    }
                    catch (Exception) { }
                    if (Convert.ToBoolean(dtTran2.Rows[0]["DeductionOptionInChallanIssueReqrd"]))
                        chbDeductionOptionInChallanIssueReqrd.Checked = true;
                    else
                        chbDeductionOptionInChallanIssueReqrd.Checked = false;
                    try
                    {
                        // Same lookup against dtExpLedgers for the deduction ledger; a failed
                        // match is swallowed in the same way.
                        cbDeductionLedgerForChallanIssue.Text = (from d in dtExpLedgers.AsEnumerable()
                                                                 where d.Field<string>("LdgCode") == dtTran2.Rows[0]["DeductionLedgerForChallanIssue"].ToString()
                                                                 select d["Party"].ToString()).First();
                    }
                    catch (Exception) { }
                    if (Convert.ToBoolean(dtTran2.Rows[0]["PartyBillDetailsInBookingReqrd"]))
                        chbPartyBillDetailsInBookingReqrd.Checked = true;
                    else
                        chbPartyBillDetailsInBookingReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["ExpectedDeliverInBookingReqrd"]))
                        chbExpectedDeliverInBookingReqrd.Checked = true;
                    else
                        chbExpectedDeliverInBookingReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["ConsigneeCopyAttachInBookingReqrd"]))
                        chbConsigneeCopyAttachInBookingReqrd.Checked = true;
                    else
                        chbConsigneeCopyAttachInBookingReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["RemarksInBookingReqrd"]))
                        chbRemarksInBookingReqrd.Checked = true;
                    else
                        chbRemarksInBookingReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["ChallanIssueReqrd"]))
                        chbChallanIssueReqrd.Checked = true;
                    else
                        chbChallanIssueReqrd.Checked = false;
                    // Heading texts are copied straight from the row; a DBNull column becomes an
                    // empty string through ToString.
                    txtHamaliHeadingTpt.Text = dtTran2.Rows[0]["HamaliHeadingGrBook"].ToString();
                    txtLocalHeadingTpt.Text = dtTran2.Rows[0]["LocalHeadingGrBook"].ToString();
                    txtPackAndForwHeadingTpt.Text = dtTran2.Rows[0]["PackAndForwHeadingGrBook"].ToString();
                    txtBarrierHeadingTpt.Text = dtTran2.Rows[0]["BarrierHeadingGrBook"].ToString();
                    if (Convert.ToBoolean(dtTran2.Rows[0]["InvoiceReqrd"]))
                        chbInvoiceReqrd.Checked = true;
                    else
                        chbInvoiceReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["ChallanRecdCommDetAfterSave"]))
                        chbChallanRecdCommDetAfterSaveReqrd.Checked = true;
                    else
                        chbChallanRecdCommDetAfterSaveReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["VehicleNoInBrokerListForDirectBookingReqrd"]))
                        chbVehicleNoInBrokerListForDirectBookingReqrd.Checked = true;
                    else
                        chbVehicleNoInBrokerListForDirectBookingReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["FuelExpenseLedgerSeprately"]))
                        chbFuelExpenseLedgerSepratelyReqrd.Checked = true;
                    else
                        chbFuelExpenseLedgerSepratelyReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["ReverseChargeInBookingReqrd"]))
                        chbReverseChargeInBookingReqrd.Checked = true;
                    else
                        chbReverseChargeInBookingReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["TransportModeInBoookingReqrd"]))
                        chbTransportModeInBoookingReqrd.Checked = true;
                    else
                        chbTransportModeInBoookingReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["PurchaseGenForOwnVehReqrd"]))
                        chbPurchaseGenForOwnVehReqrd.Checked = true;
                    else
                        chbPurchaseGenForOwnVehReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["PartyLedgerEffectAterPodReqrd"]))
                        chbPartyLedgerEffectAterPodReqrd.Checked = true;
                    else
                        chbPartyLedgerEffectAterPodReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["TripManagementReqrd"]))
                        chbTripManagementReqrd.Checked = true;
                    else
                        chbTripManagementReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["AskPrintAfterGrSaveReqrd"]))
                        chbAskPrintAfterGrSaveReqrd.Checked = true;
                    else
                        chbAskPrintAfterGrSaveReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["ProfitAndLossInStdStyleReqrd"]))
                        chbProfitAndLossInStdStyleReqrd.Checked = true;
                    else
                        chbProfitAndLossInStdStyleReqrd.Checked = false;

                    // The stored value is a comma-separated list mapped by position onto six
                    // heading boxes. For example, "Freight,Hamali,Local" sets the first three
                    // boxes and leaves boxes four to six unchanged. A seventh or later part
                    // matches no case and is dropped. An empty value splits into one empty part,
                    // which clears only the first box.
                    if (dtTran2.Rows[0]["GrPrintHeadings"] != null)
                    {
                        string temp = dtTran2.Rows[0]["GrPrintHeadings"].ToString();

                        // Split keeps empty parts, so "A,,C" clears the second box and puts C in
                        // the third.
                        List<string> words = temp.Split(',').ToList();
                        for(int i=0;i<words.Count;i++)
                        {
                            switch(i)
                            {
                                case 0:
                                    txtGrPrintHeadingFirst.Text = words[i].ToString();
                                    break;
                                case 1:
                                    txtGrPrintHeadingSecond.Text = words[i].ToString();
                                    break;
                                case 2:
                                    txtGrPrintHeadingThird.Text = words[i].ToString();
                                    break;
                                case 3:
                                    txtGrPrintHeadingFourth.Text = words[i].ToString();
                                    break;
                                case 4:
                                    txtGrPrintHeadingFifth.Text = words[i].ToString();
                                    break;
                                case 5:
                                    txtGrPrintHeadingSixth.Text = words[i].ToString();
                                    break;

                            }
                        }
                    }
                    if (Convert.ToBoolean(dtTran2.Rows[0]["CategoriesMoreThanOneInGrEntryReqrd"]))
                        chbCategoriesMoreThanOneInGrEntryReqrd.Checked = true;
                    else
                        chbCategoriesMoreThanOneInGrEntryReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["DoorDelvChargsInChallanIssueReqrd"]))
                        chbDoorDelvChargsInChallanIssueReqrd.Checked = true;
                    else
                        chbDoorDelvChargsInChallanIssueReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["OtherChargsInChallanIssueReqrd"]))
                        chbOtherChargesInChallanIssueReqrd.Checked = true;
                    else
                        chbOtherChargesInChallanIssueReqrd.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["BillReqrdInCasePaidGR"]))
                        chbBillReqrdInCasePaidGR.Checked = true;
                    else
                        chbBillReqrdInCasePaidGR.Checked = false;
                    if (Convert.ToBoolean(dtTran2.Rows[0]["BillReqrdInCaseToPayGR"]))
                        chbBillReqrdInCaseToPayGR.Checked = true;
                    else
                        chbBillReqrdInCaseToPayGR.Checked = false;
                    try
                    {
                        // Same code-to-name lookup against the sales ledgers, for the account used
                        // when no bill is required.
                        cbBookingFreightSalesAccForBillNotReqrd.Text = (from d in dtSalesLedger.AsEnumerable()
                                                                        where d.Field<string>("LdgCode") == dtTran2.Rows[0]["BookingFreightSalesLdgCodeForBillNotReqrd"].ToString()
                                                                        select d["Party"].ToString()).First();
                    }
                    catch (Exception) { }
                    if (Convert.ToBoolean(dtTran2.Rows[0]["AmtEffectOfBothInChallanIssue"]))
                        chbAmtEffectOfBothInChallanIssue.Checked = true;
                    else
                        chbAmtEffectOfBothInChallanIssue.Checked = false;
                    try
                    {
                        // Also resolved against dtSalesLedger, so the transfer account appears
                        // only if it is one of the loaded sales ledgers.
                        cbTrasferAcForChallanIssueToNextTransport.Text = (from d in dtSalesLedger.AsEnumerable()
                                                                          where d.Field<string>("LdgCode") == dtTran2.Rows[0]["TrasferAcForChallanIssueToNextTransport"].ToString()
                                                                          select d["Party"].ToString()).First();
                    }
                    catch (Exception) { }
                    // The stored booking type is assigned as text with no lookup or check against
                    // the combo's items here.
                    cbDefaultBookingType.Text = dtTran2.Rows[0]["DefaultBookingType"].ToString();
                }
                else
                {
                    // Reached when no control row exists for this company and year; the controls
                    // keep whatever they held before.
                    MessageBox.Show("Transport-2 Not Saved", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Controls set before the failing step keep their new values; those after it keep
                // their old ones.
                MessageBox.Show("Error in Refreshing of Transport-2 \n " + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads two Transport-3 flags from the mCtrlTrans3 row for the company and year. Unlike
        /// RefreshTrans2, a missing row shows no message and leaves both checkboxes unchanged. Only
        /// query or conversion errors reach the error box.
        /// </summary>
        private void RefreshTrans3()
        {
            try
            {
                SQL = " Select OwnerAndDriverLedgerAtBookingReqrd, BranchTransferOfChallanIssueReqrd from mCtrlTrans3  Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = new DataTable();
                dt = GeneralClass.SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    if (Convert.ToBoolean(dt.Rows[0]["OwnerAndDriverLedgerAtBookingReqrd"]))
                        chbOwnerAndDriverLedgerAtBookingReqrd.Checked = true;
                    else
                        chbOwnerAndDriverLedgerAtBookingReqrd.Checked = false;
                    if (Convert.ToBoolean(dt.Rows[0]["BranchTransferOfChallanIssueReqrd"]))
                        chbBranchTransferOfChallanIssueReqrd.Checked = true;
                    else
                        chbBranchTransferOfChallanIssueReqrd.Checked = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Refreshing of Transport-3 \n " + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Follows the same pattern for three flags in mCtrlOther3. The flags are set in order, so
        /// a DBNull in SaleRateFromBatchMaster throws before the other two are touched, and they
        /// keep their previous state.
        /// </summary>
        private void RefreshOther3()
        {
            try
            {
                SQL = " Select SaleRateFromBatchMaster, InPurchaseProductDetail, TcsReqrd from mCtrlOther3  Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = new DataTable();
                dt = GeneralClass.SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    if (Convert.ToBoolean(dt.Rows[0]["SaleRateFromBatchMaster"]))
                        chbSaleRateFromBatchMasterReqrd.Checked = true;
                    else
                        chbSaleRateFromBatchMasterReqrd.Checked = false;
                    if (Convert.ToBoolean(dt.Rows[0]["InPurchaseProductDetail"]))
                        chbInPurchaseProductDetailReqrd.Checked = true;
                    else
                        chbInPurchaseProductDetailReqrd.Checked = false;
                    if (Convert.ToBoolean(dt.Rows[0]["TcsReqrd"]))
                        chbTcsReqrd.Checked = true;
                    else
                        chbTcsReqrd.Checked = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Refreshing of Other-3 \n " + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Shows the settings tab page only when the typed password matches. The input is trimmed
        /// and lower-cased before CompareTo, so surrounding spaces and upper-case letters in the
        /// typed text do not cause a mismatch. A wrong entry leaves tbPg as it was and shows a
        /// message.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            string strPwd = "<settings-password>";
            if (txtPassword.Text.Trim().ToLower().CompareTo(strPwd) == 0)
                tbPg.Visible = true;
            else
                MessageBox.Show("Incorrect Password", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        /// <summary>
        /// Saves the two selected key texts into mCtrlnew and then calls CLOSE. No try block wraps
        /// the command, so a failed update throws out of the click handler, and neither the message
        /// nor CLOSE runs.
        /// </summary>
        private void btnKeysSave_Click(object sender, EventArgs e)
        {
            // There is no WHERE clause, so every row in mCtrlnew receives these two keys.
            string SQL = " Update mCtrlnew set First=?, Second=? ";
            OleDbCommand cmd = new OleDbCommand(SQL);
            // ExecuteNonQuery needs this shared connection to be open already; a closed connection
            // makes it throw.
            cmd.Connection = GeneralClass.con;
            cmd.CommandType = CommandType.Text;
            // OleDb binds the ? placeholders by position, not by the names given here. These two
            // AddWithValue calls must therefore stay in the same order as First and Second in the
            // statement.
            cmd.Parameters.AddWithValue("First", cbKey1.Text.Trim());
            cmd.Parameters.AddWithValue("Second", cbKey2.Text.Trim());
            cmd.ExecuteNonQuery();
            MessageBox.Show("Keys Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            CLOSE();
        }
        /// <summary>
        /// Pressing Enter in the password box only moves focus to the verify button. It does not
        /// run the check, which happens only in btnVerify_Click.
        /// </summary>
        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                btnVerify.Focus();
        }
        #region Common
        /// <summary>
        /// Runs a statement that returns no rows on the shared connection. Nothing is caught here,
        /// so any failure, including a closed connection, reaches the caller.
        /// </summary>
        private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con;
            cmd.CommandType = CommandType.Text;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Local query helper that returns the first result set. DataAdapter.Fill names that table
        /// "Table", and the lookup by "table" falls back to a case-insensitive match, so it is
        /// found. Fill opens a closed connection and closes it again afterwards, unlike
        /// ExecuteNonQuery in InsUpDeleCall.
        /// </summary>
        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter adp = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adp.Fill(ds);
            DataTable dt = new DataTable();
            dt = ds.Tables["table"];
            return dt;
        }
        #endregion Common
        /// <summary>
        /// Asks for confirmation before calling DBalter, and only Yes runs it. The success message
        /// is shown only after DBalter returns. With no catch here, an exception from DBalter skips
        /// that message and leaves the handler.
        /// </summary>
        private void btnDataBaseUpdate_Click(object sender, EventArgs e)
        {
            DialogResult dg = MessageBox.Show("This Option is For Single Use After Update Run It Carefully \n Do You Want To Continue ?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dg == DialogResult.Yes)
            {
                DBalter();
                MessageBox.Show("DataBase Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
