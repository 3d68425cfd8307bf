/*
 * Modifies an existing voucher and deletes vouchers of several types from the shared database
 * connection. MODIFY confirms with the user, runs the pre-save checks, enforces per-form rights
 * and a day limit for non-admin users, then dispatches on the voucher type to an update routine
 * and refreshes the form only if that routine reports success. Each Dele* routine opens a
 * transaction through BeginDeleteCommand and removes the header, detail, ledger and related rows.
 * It then writes a log row through InsertDeleteLog and commits, or rolls back on any exception.
 * The shared fields OlTrSave, AcTranType, SQL and TransactionSuccess carry state between these
 * helpers, so AcTranType must be set before InsertDeleteLog runs.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmVoucherEntry
    {
        public void MODIFY()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult answer = MessageBox.Show("Are you sure to MODIFY " + GeneralClass.VoucherType.ToUpper() + " ? ", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (answer == DialogResult.Yes)
                    {
                        // Cleared before any work so that the RefreshForm call at the end depends
                        // only on what the update routine below reports.
                        TransactionSuccess = false;
                        // GST inward journals skip the repeated-ledger check; every other type
                        // runs it before validation.
                        if (cbVoucherType.Text.Trim() != "Journal (GST Inward)")
                            CheckRepeatLedgers();
                        // Tax-grid processing happens only when both the company tax pattern and
                        // the form's GST type are "GST", and only for debit and credit notes.
                        if (GeneralClass.TaxPattern == "GST" && cbGstType.Text == "GST")
                        {
                            if (cbVoucherType.Text == "Debit Note" || cbVoucherType.Text == "Credit Note")
                                ProcessDrCrNoteForTaxGrid();
                        }
                        Validation();

                        if (cbVoucherEntryType.Visible && cbVoucherEntryType.Text.Trim() != "")
                        {
                            // First() throws if no row matches the selected entry type, and the
                            // outer catch shows that message.
                            VouEntTypeCode = dtVouEntTypes.AsEnumerable()
                                .Where(r => r["VoucherEntryType"].ToString() == cbVoucherEntryType.Text)
                                .Select(d => d["VouEntTypCode"].ToString())
                                .First();
                        }

                        // The trimmed user name is compared in upper case, so any casing of ADMIN
                        // bypasses the rights and day-limit checks below.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single() throws when the user has no rights row, or more than one,
                            // for this voucher type's form name, so a missing grant ends as a
                            // warning.
                            DataRow rights = GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                                .Where(r => r["FormName"].ToString() == cbVoucherType.Text)
                                .Single();
                            if (!Convert.ToBoolean(rights["OpModify"]))
                                throw new Exception("You Are Not Authorised To Use This Option");

                            // The day limit and the entry date it is compared with are both taken
                            // per voucher type. entryDate starts at the current time.
                            int allowedDays = Convert.ToInt32(rights["OpModifyDays"]);
                            DateTime entryDate = DateTime.Now;
                            // The voucher number is placed inside a quoted SQL literal, so each
                            // single quote is doubled to stay part of the value. Company and
                            // financial year go in as positional parameters.
                            string voucherNo = txtVoucherNo.Text.Replace("'", "''");
                            switch (cbVoucherType.Text)
                            {
                                case "Receipt":
                                    entryDate = FindVoucherDate("Select RecDate from vReceipt Where RecNo='" + voucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                case "Payment":
                                    entryDate = FindVoucherDate("Select PayDate from vPayment Where PayNo='" + voucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                case "Contra":
                                    entryDate = FindVoucherDate("Select ConDate from vContra Where ConNo='" + voucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                case "Journal":
                                case "Journal (Tax Adjustment)":
                                    entryDate = FindVoucherDate("Select JorDate from vJournal Where JorNo='" + voucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                case "Journal (GST Inward)":
                                    entryDate = FindVoucherDate("Select JvInwDate from vJournalGstInw Where JvInwNo='" + voucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                case "Debit Note":
                                    entryDate = FindVoucherDate("Select DnDate from vDebitNote Where DnNo='" + voucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                case "Credit Note":
                                    entryDate = FindVoucherDate("Select CnDate from vCreditNote Where CnNo='" + voucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                case "Receipt (Other)":
                                    entryDate = FindVoucherDate("Select RecOtDate from vReceiptOther Where RecOtNo='" + voucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                // For an unlisted type entryDate stays at the current time, so the
                                // elapsed-day count below comes out as zero.
                                default:
                                    MessageBox.Show("Please Select Correct Option", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                            }

                            // TimeSpan.Days counts whole days only. With a limit of 7, an entry 7
                            // days and 23 hours old gives 7 and passes, while one 8 days old gives
                            // 8 and throws.
                            int elapsedDays = (DateTime.Now - entryDate).Days;
                            if (elapsedDays > allowedDays)
                                throw new Exception(" Modification not allowed after " + allowedDays + " Day(s) From Entry Date ");
                        }

                        // Saving needs a non-zero balanced voucher with no repeated ledger. For
                        // example, Cr 500 and Dr 500 passes, 0 and 0 fails, and 500 against 450
                        // fails.
                        if (CrTotal > 0m && CrTotal == DrTotal && !LedgReptAvl)
                        {
                            // The parts are joined without zero padding, so month 3 and day 5 give
                            // "...-3-5".
                            DateVoucher = dtpVoucherDate.Value.Year + "-" + dtpVoucherDate.Value.Month + "-" + dtpVoucherDate.Value.Day;
                            DateCheque = dtpChDate.Value.Year + "-" + dtpChDate.Value.Month + "-" + dtpChDate.Value.Day;

                            switch (cbVoucherType.Text)
                            {
                                case "Receipt":
                                    UpdateReceiptNew();
                                    break;
                                case "Payment":
                                    UpdatePaymentNew();
                                    break;
                                case "Contra":
                                    UpdateContraNew();
                                    break;
                                case "Journal":
                                case "Journal (Tax Adjustment)":
                                    UpdateJournalNew();
                                    break;
                                case "Journal (GST Inward)":
                                    UpdateJournalGstInwardNew();
                                    break;
                                case "Debit Note":
                                    UpdateDebitNoteNew();
                                    break;
                                case "Credit Note":
                                    UpdateCreditNoteNew();
                                    break;
                                case "Receipt (Other)":
                                    UpdateReceiptOther();
                                    break;
                                default:
                                    MessageBox.Show("Please Select Correct Option", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                            }
                            // The form is refreshed only when the chosen update routine has set
                            // TransactionSuccess, since it was cleared at the start.
                            if (TransactionSuccess)
                                RefreshForm();
                        }
                        else
                        {
                            MessageBox.Show("Debit / Credit not equal or Ledger Repeated check entry", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches authorization and day-limit failures, lookup failures from First and
                // Single, and conversion errors. It shows the message instead of letting them
                // leave the form.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Runs one statement on the shared transaction command. OleDb binds "?" placeholders by
        /// position, so values must be passed in the same order as the placeholders in sql. A null
        /// value is sent as DBNull.Value. Parameters are cleared first because the same command is
        /// reused for every statement in a delete.
        /// </summary>
        private void RunTranCommand(OleDbCommand cmd, string sql, params object[] values)
        {
            SQL = sql;
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Appends one row to tRansact on the same transaction, so the log entry commits or rolls
        /// back together with the deletion. The ten values fill the table's columns by position.
        /// Every value except company and year is passed through CryptorEngine.Encrypt. The third
        /// cell of the first grid row is read, so an empty grid throws and the caller rolls back.
        /// </summary>
        private void InsertDeleteLog(OleDbCommand cmd)
        {
            string operation = "DELETE";
            RunTranCommand(cmd, " Insert Into tRansact Values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                GeneralClass.CompID,
                GeneralClass.FnYrCode,
                CryptorEngine.Encrypt(AcTranType, true),
                CryptorEngine.Encrypt(operation, true),
                CryptorEngine.Encrypt(dgv1.Rows[0].Cells[2].Value.ToString(), true),
                CryptorEngine.Encrypt(txtVoucherNo.Text, true),
                CryptorEngine.Encrypt(dtpVoucherDate.Value.ToString(), true),
                CryptorEngine.Encrypt(txtTotalDr.Text, true),
                CryptorEngine.Encrypt(GeneralClass.UserCode, true),
                CryptorEngine.Encrypt(DateTime.Now.ToString("yyyy-MM-dd HH:mm tt"), true));
        }

        /// <summary>
        /// Starts a transaction on GeneralClass.con, which must already be open, and returns a
        /// command bound to it. OleDb rejects commands without the pending transaction set.
        /// </summary>
        private OleDbCommand BeginDeleteCommand()
        {
            // Clearing first means that if BeginTransaction throws, OlTrSave stays null and
            // RollbackDelete skips the rollback rather than touching an older transaction.
            OlTrSave = null;
            OlTrSave = GeneralClass.con.BeginTransaction();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            return cmd;
        }

        /// <summary>
        /// Shows the error before rolling back. Nothing executed on the transaction is kept,
        /// including the log row.
        /// </summary>
        private void RollbackDelete(Exception ex)
        {
            MessageBox.Show(ex.Message);
            if (OlTrSave != null)
                OlTrSave.Rollback();
        }

        /// <summary>
        /// Deletes a receipt: its detail rows, party-ledger and bill-adjustment rows matched by
        /// number and the "Receipt" type, and bank-reconciliation rows. It then logs the deletion
        /// and commits. TransactionSuccess is set only after the commit succeeds.
        /// </summary>
        private void DeleReceipt()
        {
            try
            {
                OleDbCommand cmd = BeginDeleteCommand();
                AcTranType = "Receipt";
                // In cancel mode the vReceipt header row is kept, and only the dependent rows are
                // removed.
                if (!CancelMode)
                    RunTranCommand(cmd, " Delete from vReceipt where RecNo=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, " Delete from vRecDetail where RecNo=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, " Delete from tPartyLedger where PLTranNo=? and PLTranType=? and CompId=?  and FnYrCode=? ", txtVoucherNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, " Delete from tParLedgBillAdjust where PlaTranNo=? and PlaTranType=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                // The reconciliation match uses the trimmed voucher number, while the other
                // statements use the text as entered.
                RunTranCommand(cmd, " Delete from tBankReconciliation Where BrTranNo=? and BrTranType=? and  CompID=? and FnYrCode=? ", txtVoucherNo.Text.Trim(), AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                InsertDeleteLog(cmd);
                OlTrSave.Commit();
                TransactionSuccess = true;
            }
            catch (Exception ex)
            {
                RollbackDelete(ex);
            }
        }

        /// <summary>
        /// Same sequence as a receipt, but against the vReceiptOther tables under the "Receipt
        /// (Other)" type. No bank-reconciliation rows are deleted.
        /// </summary>
        private void DeleReceiptOther()
        {
            try
            {
                OleDbCommand cmd = BeginDeleteCommand();
                AcTranType = "Receipt (Other)";
                if (!CancelMode)
                    RunTranCommand(cmd, "Delete from dbo.vReceiptOther where RecOtNo=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, "Delete from dbo.vRecOtherDetail where RecOtNo=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, "Delete from tPartyLedger where PLTranNo=? and PLTranType=? and CompId=?  and FnYrCode=? ", txtVoucherNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, "Delete from tParLedgBillAdjust where PlaTranNo=? and PlaTranType=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                InsertDeleteLog(cmd);
                OlTrSave.Commit();
                TransactionSuccess = true;
            }
            catch (Exception ex)
            {
                RollbackDelete(ex);
            }
        }

        /// <summary>
        /// Deletes a payment the same way as a receipt, using the vPayment and vPayDetail tables
        /// and the "Payment" type, including bank-reconciliation rows.
        /// </summary>
        private void DelePayment()
        {
            try
            {
                OleDbCommand cmd = BeginDeleteCommand();
                AcTranType = "Payment";
                if (!CancelMode)
                    RunTranCommand(cmd, "Delete from vPayment where PayNo=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, "Delete from vPayDetail where PayNo=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, "Delete from tPartyLedger where PLTranNo=? and PLTranType=? and CompId=?  and FnYrCode=? ", txtVoucherNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, "Delete from tParLedgBillAdjust where PlaTranNo=? and PlaTranType=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, " Delete from tBankReconciliation Where BrTranNo=? and BrTranType=? and  CompID=? and FnYrCode=? ", txtVoucherNo.Text.Trim(), AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                InsertDeleteLog(cmd);
                OlTrSave.Commit();
                TransactionSuccess = true;
            }
            catch (Exception ex)
            {
                RollbackDelete(ex);
            }
        }

        /// <summary>
        /// Deletes a contra voucher's header (unless in cancel mode), detail, party-ledger and
        /// bank-reconciliation rows. Unlike receipts and payments, no bill-adjustment rows are
        /// removed.
        /// </summary>
        private void DeleContra()
        {
            try
            {
                OleDbCommand cmd = BeginDeleteCommand();
                AcTranType = "Contra";
                if (!CancelMode)
                    RunTranCommand(cmd, "Delete from vContra where ConNo=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, "Delete from vConDetail where ConNo=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, "Delete from tPartyLedger where PLTranNo=? and PLTranType=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, " Delete from tBankReconciliation Where BrTranNo=? and BrTranType=? and  CompID=? and FnYrCode=? ", txtVoucherNo.Text.Trim(), AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                InsertDeleteLog(cmd);
                OlTrSave.Commit();
                TransactionSuccess = true;
            }
            catch (Exception ex)
            {
                RollbackDelete(ex);
            }
        }

        private void DeleJournal()
        {
            try
            {
                OleDbCommand cmd = BeginDeleteCommand();
                // The transaction type is taken from the combo text, so "Journal" and "Journal
                // (Tax Adjustment)" ledger, adjustment and log rows are matched and written under
                // their own type text.
                AcTranType = cbVoucherType.Text;
                if (!CancelMode)
                    RunTranCommand(cmd, "Delete from vJournal where JorNo=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, "Delete from vJorDetail where JorNo=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, "Delete from tPartyLedger where PLTranNo=? and PLTranType=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                RunTranCommand(cmd, "Delete from tParLedgBillAdjust where PlaTranNo=? and PlaTranType=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                InsertDeleteLog(cmd);
                OlTrSave.Commit();
                TransactionSuccess = true;
            }
            catch (Exception ex)
            {
                RollbackDelete(ex);
            }
        }
    }
}
