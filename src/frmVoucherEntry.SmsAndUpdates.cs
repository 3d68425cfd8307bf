/*
 * Sends SMS notices for receipts and payments through an HTTP gateway. It also rewrites saved
 * vouchers of each type: every update method opens a transaction on GeneralClass.con and stores it
 * in the form field OlTrSave. It then deletes the voucher's rows from its header, detail,
 * party-ledger and bill-adjustment tables, and calls the matching Save method before committing.
 * Every statement reuses one OleDbCommand whose positional parameters are reset by
 * SetDeleteParams. The rows are chosen by txtVoucherNo, GeneralClass.CompID and
 * GeneralClass.FnYrCode. TransactionSuccess becomes true only after a commit, and any exception
 * shows a message and rolls the whole transaction back.
 */
using System;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net;
using System.Xml.XPath;

namespace DRATAVIO
{
    public partial class frmVoucherEntry : Form, ICommon
    {
        #region Update Receipt Voucher

        /// <summary>
        /// Builds the receipt text and appends it with the gateway login fields to
        /// GeneralClass.SmsWebsite as a query string. LdgShortName, AmtForSMS, LdgBalForSMS and
        /// MobileNoForSMS are form members that must already hold values. Nothing is caught here,
        /// so a failed request throws to the caller.
        /// </summary>
        private void SendSMSReceipt()
        {
            string smsText;
            string SQL;
           // Under CWS "DRATAVIO5", the message names the account and its balance. Otherwise it only
           // states the amount received.
           if (GeneralClass.CWS == "DRATAVIO5")
            {
                smsText = GeneralClass.SmsMessageStart  + " A/c No. " + LdgShortName + " has been debited with Rs. " + AmtForSMS + " Avl. Bal. " + LdgBalForSMS + "  " + GeneralClass.SmsMessageEnd;
                // The query string is appended directly after SmsWebsite with no separator, so
                // that setting must already end where "uname=" can follow. Only the message text
                // is percent-encoded, so its spaces and punctuation survive in the URL. The schtm
                // value uses a month without a leading zero, a two-digit day and a 24-hour clock.
                SQL = GeneralClass.SmsWebsite + "uname=" + GeneralClass.SmsUsrID + "&pass=" + GeneralClass.SmsUsrPwd + "&send=" + GeneralClass.SmsSenderId + "&dest="  + MobileNoForSMS +  "&msg=" + Uri.EscapeDataString(smsText) + "&priority=1&schtm=" + string.Format("{0:yyyy-M-dd HH:mm:ss}", DateTime.Now);

                using (WebClient client = new WebClient())
                {
                    // OpenRead issues the GET request and the returned stream is disposed at once
                    // without being read, so the gateway's reply is never checked.
                    using (client.OpenRead(SQL)) { }
                }
            }
            else
            {
                // This wording uses neither the account name nor the balance, so only AmtForSMS
                // and MobileNoForSMS matter on this branch.
                smsText = GeneralClass.SmsMessageStart + " , We Have Received Amount = " + AmtForSMS + " " + GeneralClass.SmsMessageEnd;
                SQL = GeneralClass.SmsWebsite + "uname=" + GeneralClass.SmsUsrID + "&pass=" + GeneralClass.SmsUsrPwd + "&send=" + GeneralClass.SmsSenderId + "&dest=" + MobileNoForSMS + "&msg=" + Uri.EscapeDataString(smsText) + "&priority=1&schtm=" + string.Format("{0:yyyy-M-dd HH:mm:ss}", DateTime.Now);

                using (WebClient client = new WebClient())
                {
                    using (client.OpenRead(SQL)) { }
                }
            }
        }

        /// <summary>
        /// Mirrors SendSMSReceipt with the same URL layout and request handling, and only the
        /// message wording differs. It likewise depends on the SMS fields being filled first.
        /// </summary>
        private void SendSMSPayment()
        {
            string smsText;
            string SQL;
            // Under CWS "DRATAVIO5", the wording says the account was credited and includes the
            // balance. Otherwise it only states the amount paid.
            if (GeneralClass.CWS == "DRATAVIO5")
            {
                smsText = GeneralClass.SmsMessageStart + " A/c No. " + LdgShortName + " has been Credited with Rs. " + AmtForSMS + " Avl.Bal. " + LdgBalForSMS + "  " + GeneralClass.SmsMessageEnd;
                SQL = GeneralClass.SmsWebsite + "uname=" + GeneralClass.SmsUsrID + "&pass=" + GeneralClass.SmsUsrPwd + "&send=" + GeneralClass.SmsSenderId + "&dest=" + MobileNoForSMS + "&msg=" + Uri.EscapeDataString(smsText) + "&priority=1&schtm=" + string.Format("{0:yyyy-M-dd HH:mm:ss}", DateTime.Now);

                using (WebClient client = new WebClient())
                {
                    using (client.OpenRead(SQL)) { }
                }
            }
            else
            {
                // The amount is placed as it stands in AmtForSMS, and the whole text is escaped in
                // the next line before it goes into the URL.
                smsText = GeneralClass.SmsMessageStart + " , We Have Paid Rs.= " + AmtForSMS + " to you. " + GeneralClass.SmsMessageEnd;
                SQL = GeneralClass.SmsWebsite + "uname=" + GeneralClass.SmsUsrID + "&pass=" + GeneralClass.SmsUsrPwd + "&send=" + GeneralClass.SmsSenderId + "&dest=" + MobileNoForSMS + "&msg=" + Uri.EscapeDataString(smsText) + "&priority=1&schtm=" + string.Format("{0:yyyy-M-dd HH:mm:ss}", DateTime.Now);


                using (WebClient client = new WebClient())
                {
                    using (client.OpenRead(SQL)) { }
                }
            }
        }
        #endregion

        /// <summary>
        /// OleDb binds parameters by position, not by name, so the values must be given in the same
        /// order as the "?" placeholders in CommandText. For example, four values for the four
        /// placeholders of the bill-adjustment delete. Clearing first keeps parameters from earlier
        /// statements on the shared command from piling up.
        /// </summary>
        private static void SetDeleteParams(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
            {
                // A null value is sent as an empty string, so every placeholder still receives a
                // value.
                cmd.Parameters.AddWithValue("?", value ?? string.Empty);
            }
        }

        /// <summary>
        /// Replaces a saved receipt: it deletes its rows from five tables, or four when
        /// BankRecUpdateOnly is true, then calls SaveReceipt, all under one transaction.
        /// </summary>
        private void UpdateReceiptNew()
        {
            // The transaction is kept in the form field OlTrSave rather than a local, so other
            // members of the form can reach it while this update runs. Every command executed here
            // must carry it.
            OlTrSave = null;
            OlTrSave = GeneralClass.con.BeginTransaction();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            try
            {
                // Sets the shared AcTranType field, which this method then uses as the transaction
                // type for both the bill-adjustment and bank-reconciliation deletes.
                AcTranType = "Receipt";
                // Bill adjustments are matched by voucher number, type, company and financial
                // year, so the same voucher number in another company or year is left alone.
                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? and CompId=?   and FnYrCode=? ";

                cmd.CommandText = SQL;
                // The voucher number is passed untrimmed here, while the later deletes trim it.
                SetDeleteParams(cmd, txtVoucherNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from vReceipt Where RecNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // The type is a literal in the SQL, so only three parameters are supplied for this
                // statement.
                SQL = " Delete from tPartyLedger Where PLTranType='Receipt' and PLTranNo=?  and  CompID=? and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from vRecDetail Where RecNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // When BankRecUpdateOnly is true, existing reconciliation rows for this voucher
                // are kept and not removed.
                if (BankRecUpdateOnly == false)
                {
                    SQL = " Delete from tBankReconciliation Where BrTranType=? and BrTranNo=? and  CompId=? and FnYrCode=? ";

                    cmd.CommandText = SQL;
                    // Type comes before number here because this statement lists BrTranType before
                    // BrTranNo.
                    SetDeleteParams(cmd, AcTranType, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }

                // SaveReceipt runs inside the try after all deletes, so an exception it throws
                // also rolls back the deletes above.
                SaveReceipt();

                // TransactionSuccess is set only after a commit succeeds. It is not set to false
                // on failure, so it keeps whatever value it had before.
                OlTrSave.Commit();
                TransactionSuccess = true;
                MessageBox.Show("Receipt Voucher Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // The error dialog is shown before the rollback, so the transaction stays open
                // until the user dismisses it.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                OlTrSave.Rollback();

            }
        }

        /// <summary>
        /// Same delete-then-save sequence for "Receipt (Other)" vouchers, using the vReceiptOther
        /// and vRecOtherDetail tables. It has no bank-reconciliation step and leaves AcTranType
        /// unchanged.
        /// </summary>
        private void UpdateReceiptOther()
        {
            OlTrSave = null;
            OlTrSave = GeneralClass.con.BeginTransaction();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            try
            {
                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? and CompId=?   and FnYrCode=? ";

                cmd.CommandText = SQL;
                // The type is passed as the literal "Receipt (Other)", which must match the type
                // stored with these bill adjustments.
                SetDeleteParams(cmd, txtVoucherNo.Text, "Receipt (Other)", GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from dbo.vReceiptOther Where RecOtNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tPartyLedger Where PLTranType='Receipt (Other)' and PLTranNo=?  and  CompID=? and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from dbo.vRecOtherDetail Where RecOtNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // SaveReceiptOther is called after the deletes and before Commit, so a failure in
                // it rolls back this update.
                SaveReceiptOther();


                OlTrSave.Commit();
                TransactionSuccess = true;
                MessageBox.Show("Receipt (Other) Voucher Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                OlTrSave.Rollback();

            }
        }

        #region Update Payment Voucher

        /// <summary>
        /// Replaces a saved payment voucher. It works like UpdateReceiptNew but keeps the type in
        /// the local AcType instead of the shared field.
        /// </summary>
        private void UpdatePaymentNew()
        {
            OlTrSave = null;
            OlTrSave = GeneralClass.con.BeginTransaction();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            try
            {

                string AcType = "Payment";

                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? and CompId=?   and FnYrCode=? ";

                
                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text, AcType, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from vPayment Where PayNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tPartyLedger Where PLTranType='Payment' and PLTranNo=?  and  CompID=? and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from vPayDetail Where PayNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                if (BankRecUpdateOnly == false)
                {
                    // Unlike the receipt version, this statement lists BrTranNo first, so the
                    // parameters below start with the voucher number.
                    SQL = " Delete from tBankReconciliation Where BrTranNo=? and BrTranType=? and  CompID=? and FnYrCode=? ";

                    cmd.CommandText = SQL;
                    SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), AcType, GeneralClass.CompID, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }

                // SavePayment runs inside the same try, so its failure also undoes the deletes.
                SavePayment();


                OlTrSave.Commit();
                TransactionSuccess = true;
                MessageBox.Show("Payment Voucher Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                OlTrSave.Rollback();
            }
        }
        #endregion


        /// <summary>
        /// Replaces a saved contra voucher through vContra and vConDetail. It sets the shared
        /// AcTranType to "Contra" and uses it for the bill-adjustment and bank-reconciliation
        /// deletes.
        /// </summary>
        private void UpdateContraNew()
        {
            OlTrSave = null;
            OlTrSave = GeneralClass.con.BeginTransaction();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            try
            {
                AcTranType = "Contra";
                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? and CompId=?   and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from vContra Where ConNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tPartyLedger Where PLTranType='Contra' and PLTranNo=?  and  CompID=? and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from vConDetail Where ConNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                if (BankRecUpdateOnly == false)
                {
                    SQL = " Delete from tBankReconciliation Where BrTranNo=? and BrTranType=? and  CompID=? and FnYrCode=? ";

                    cmd.CommandText = SQL;
                    // Parameter order is number then type, matching the BrTranNo-first column
                    // order in this statement.
                    SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }

                // SaveContra is called before Commit, so the deletes and the new save succeed or
                // roll back together.
                SaveContra();

                OlTrSave.Commit();
                TransactionSuccess = true;
                MessageBox.Show("Contra Voucher Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// Replaces a saved journal voucher. The transaction type comes from cbVoucherType.Text, so
        /// the combo box text must equal the type stored with the voucher's party-ledger and
        /// bill-adjustment rows. Nothing is deleted from bank reconciliation here.
        /// </summary>
        private void UpdateJournalNew()
        {
            OlTrSave = null;
            OlTrSave = GeneralClass.con.BeginTransaction();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            try
            {
                SQL = " Delete from tParLedgBillAdjust where PlaTranNo=? and PlaTranType=? and CompId=?   and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text, cbVoucherType.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from vJournal Where JorNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // Type is a parameter here rather than a literal, so four values are bound with
                // type first.
                SQL = " Delete from tPartyLedger Where PLTranType=? and PLTranNo=?  and  CompID=? and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, cbVoucherType.Text, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from vJorDetail Where JorNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // SaveJournal runs before Commit, inside the same try and rollback path.
                SaveJournal();

                OlTrSave.Commit();
                TransactionSuccess = true;
                MessageBox.Show("Journal Voucher Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// Replaces a GST inward journal voucher in the same way as UpdateJournalNew. It takes its
        /// type from cbVoucherType.Text and also clears the voucher's tax rows in tTaxJorGstInw.
        /// </summary>
        private void UpdateJournalGstInwardNew()
        {
            OlTrSave = null;
            OlTrSave = GeneralClass.con.BeginTransaction();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            try
            {
                SQL = " Delete from tParLedgBillAdjust where PlaTranNo=? and PlaTranType=? and CompId=?   and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text, cbVoucherType.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from vJournalGstInw Where JvInwNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tPartyLedger Where PLTranType=? and PLTranNo=?  and  CompID=? and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, cbVoucherType.Text, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from vJorGstInwDetail Where JvInwNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // The columns are qualified with the table name, and the voucher number is passed
                // untrimmed, as in the bill-adjustment delete.
                SQL = " Delete from tTaxJorGstInw Where JvInwNo=? and tTaxJorGstInw.CompID=?  and tTaxJorGstInw.FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // SaveJournalGstInward runs before Commit, so its failure restores all five
                // tables.
                SaveJournalGstInward();

                OlTrSave.Commit();
                TransactionSuccess = true;
                // The success text is the same as for a plain journal update.
                MessageBox.Show("Journal Voucher Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// Replaces a saved debit note by clearing its bill adjustments, header, party-ledger,
        /// detail and tax rows, then calling SaveDebitNote. It never deletes from bank
        /// reconciliation.
        /// </summary>
        private void UpdateDebitNoteNew()
        {
            OlTrSave = null;
            OlTrSave = GeneralClass.con.BeginTransaction();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            try
            {
                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? and CompId=?   and FnYrCode=? ";

                cmd.CommandText = SQL;
                // The literal "Debit Note" here must match the literal used in the party-ledger
                // delete below, so both tables lose the same voucher's rows.
                SetDeleteParams(cmd, txtVoucherNo.Text, "Debit Note", GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from vDebitNote Where DnNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tPartyLedger Where PLTranType='Debit Note' and PLTranNo=?  and  CompID=? and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from vDrNoteDetail Where DnNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tTaxDebitNote Where DnNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // SaveDebitNote runs before Commit, so a failure in it also rolls back the five
                // deletes.
                SaveDebitNote();

                OlTrSave.Commit();
                TransactionSuccess = true;
                MessageBox.Show("Debit Note Voucher Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// Same five-table delete then save as UpdateDebitNoteNew, for credit notes using
        /// vCreditNote, vCrNoteDetail and tTaxCreditNote, with the fixed type "Credit Note".
        /// </summary>
        private void UpdateCreditNoteNew()
        {
            OlTrSave = null;
            OlTrSave = GeneralClass.con.BeginTransaction();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            try
            {
                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? and CompId=?   and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text, "Credit Note", GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from vCreditNote Where CnNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tPartyLedger Where PLTranType='Credit Note' and PLTranNo=?  and  CompID=? and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from vCrNoteDetail Where CnNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tTaxCreditNote Where CnNo=? and CompID=?  and FnYrCode=? ";

                cmd.CommandText = SQL;
                SetDeleteParams(cmd, txtVoucherNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // SaveCreditNote runs before Commit, so its exceptions reach the catch below and
                // undo the deletes.
                SaveCreditNote();

                OlTrSave.Commit();
                TransactionSuccess = true;
                MessageBox.Show("Credit Note Voucher Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                OlTrSave.Rollback();
            }
        }
    }
}
