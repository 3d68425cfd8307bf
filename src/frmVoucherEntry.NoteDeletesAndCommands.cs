/*
 * Deletes saved GST inward journal, debit note and credit note vouchers, and handles the form's
 * delete, close, list, show and print commands plus a few date and cheque handlers. DELETE asks
 * for confirmation, checks a non-admin user's delete right and day limit using FindVoucherDate,
 * then calls the delete routine matching cbVoucherType.Text. Each delete routine shown here runs
 * all its statements in one transaction held in the shared OlTrSave field and sets
 * TransactionSuccess only after commit; DELETE reads that flag to decide whether to report success
 * and refresh the form. PRINT checks the print right, then stores the report name and voucher
 * number in GeneralClass before opening the report form or the print-format panel.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO.Ports;

namespace DRATAVIO
{   
    public partial class frmVoucherEntry : Form , ICommon
    {

    /// <summary>
    /// Removes one GST inward journal voucher and its postings. The number comes from txtVoucherNo,
    /// scoped to the current company and financial year. Everything commits together or rolls back
    /// together.
    /// </summary>
    private void DeleJournalGstInward()
        {
            try
            {
                #region Transaction Starts
                // The field is cleared first so a transaction from an earlier call is never
                // reused; all statements below share the new one.
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                // The command must carry the transaction because OleDb refuses to run a command on
                // a connection that has a pending transaction the command is not enlisted in.
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;
                #endregion


                // The same text filters the ledger and bill adjustment deletes and is written to
                // the audit row, so it must match what was stored when the voucher was saved.
                AcTranType = "Journal (GST Inward)";

                // In cancel mode the header row is kept, so the voucher number still exists while
                // its details, postings and tax rows are removed.
                if (CancelMode == false)
                {
                    SQL = "Delete from vJournalGstInw where JvInwNo=? and CompId=? and FnYrCode=? ";
                    cmd.CommandText = SQL;
                    // OleDb binds the ? markers by position, not by name, so the AddWithValue
                    // calls must follow the order of the markers in the SQL text.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@JvInwNo", txtVoucherNo.Text);
                    cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }

                SQL = "Delete from vJorGstInwDetail where JvInwNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@JvInwNo", txtVoucherNo.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // The filter includes the transaction type, so ledger rows of other voucher types
                // that share this number are left alone.
                SQL = "Delete from tPartyLedger where PLTranNo=? and PLTranType=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@PLTranNo", txtVoucherNo.Text);
                cmd.Parameters.AddWithValue("@PLTranType", AcTranType);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // Like the debit and credit note paths, this delete filters on PLaTranType, so it
                // removes only bill adjustment rows of this transaction type.
                SQL = "Delete from tParLedgBillAdjust where PlaTranNo=? and PLaTranType=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@PlaTranNo", txtVoucherNo.Text);
                cmd.Parameters.AddWithValue("@PLaTranType", AcTranType);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // Removes the tax rows stored for this journal number.
                SQL = " Delete from tTaxJorGstInw Where JvInwNo=? and tTaxJorGstInw.CompID=?  and tTaxJorGstInw.FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@JvInwNo", txtVoucherNo.Text);
                cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                #region Transaction Inserting Record Deleting
                string status = "DELETE";
                // The insert has no column list, so the ten values must match the table's column
                // count and order exactly.
                SQL = " Insert Into tRansact Values (?, ?, ?,  ?, ?, ?,  ?, ?, ?, ?)";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                // Every audit value except company and year passes through CryptorEngine.Encrypt
                // before it is stored.
                cmd.Parameters.AddWithValue("@TranType", CryptorEngine.Encrypt(AcTranType,true));
                cmd.Parameters.AddWithValue("@Status", CryptorEngine.Encrypt(status,true));
                // The party is read from the third cell of the first grid row. A null cell makes
                // ToString throw, which sends control to the catch and rolls back every delete
                // above.
                cmd.Parameters.AddWithValue("@Party", CryptorEngine.Encrypt(dgv1.Rows[0].Cells[2].Value.ToString(),true));
                cmd.Parameters.AddWithValue("@TranNo", CryptorEngine.Encrypt(txtVoucherNo.Text,true));
                // The date is written with the current culture's default DateTime text format.
                cmd.Parameters.AddWithValue("@TranDate", CryptorEngine.Encrypt(dtpVoucherDate.Value.ToString(),true));
                cmd.Parameters.AddWithValue("@Amount", CryptorEngine.Encrypt(txtTotalDr.Text,true));
                cmd.Parameters.AddWithValue("@UserCode", CryptorEngine.Encrypt(GeneralClass.UserCode,true));
                // The entry time pairs a 24-hour hour with an AM/PM marker, so a mid-afternoon
                // entry reads like "14:05 PM".
                cmd.Parameters.AddWithValue("@EntryTime", CryptorEngine.Encrypt(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm tt"),true));
                cmd.ExecuteNonQuery();
                #endregion
                // The flag is set only after a successful commit, so any earlier exception leaves
                // it false.
                OlTrSave.Commit();
                TransactionSuccess = true;
                #region Transaction Ends
                #endregion
            }
            catch (Exception ex)
            {
                // After the message the whole transaction is undone. TransactionSuccess stays
                // false, so DELETE shows no success message and does not refresh.
                MessageBox.Show(ex.Message);
                OlTrSave.Rollback();
            }
        }

    /// <summary>
    /// Removes one debit note in the same way as the GST inward journal, using the debit note
    /// header, detail and tax tables. It also clears the ledger and bill adjustment rows of type
    /// "Debit Note".
    /// </summary>
    private void DeleDebitNote()
        {
            try
            {
                #region Transaction Starts
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;
                #endregion
                AcTranType = "Debit Note";

                // Cancel mode keeps the vDebitNote header row and removes only the dependent rows.
                if (CancelMode == false)
                {
                    SQL = "Delete from vDebitNote where DnNo=? and CompId=? and FnYrCode=? ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@DnNo", txtVoucherNo.Text);
                    cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }

                SQL = "Delete from vDrNoteDetail where DnNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@DnNo", txtVoucherNo.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();


                SQL = "Delete from tPartyLedger where PLTranNo=? and PLTranType=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@PLTranNo", txtVoucherNo.Text);
                cmd.Parameters.AddWithValue("@PLTranType", AcTranType);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // Bill adjustment rows are matched on number and type, like the party ledger rows.
                SQL = " Delete from tParLedgBillAdjust Where PLaTranNo=? and PLaTranType=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@PLaTranNo", txtVoucherNo.Text);
                cmd.Parameters.AddWithValue("@PLaTranType", AcTranType);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // Removes the debit note's tax rows.
                SQL = " Delete from tTaxDebitNote Where DnNo=? and CompID=?  and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@DnNo", txtVoucherNo.Text);
                cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                #region Transaction Inserting Record Deleting
                string status = "DELETE";
                // The audit row uses the same ten positional values as the other delete routines,
                // with the type "Debit Note" and status DELETE.
                SQL = " Insert Into tRansact Values (?, ?, ?,  ?, ?, ?,  ?, ?, ?, ?)";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.Parameters.AddWithValue("@TranType", CryptorEngine.Encrypt(AcTranType, true));
                cmd.Parameters.AddWithValue("@Status", CryptorEngine.Encrypt(status, true));
                cmd.Parameters.AddWithValue("@Party", CryptorEngine.Encrypt(dgv1.Rows[0].Cells[2].Value.ToString(), true));
                cmd.Parameters.AddWithValue("@TranNo", CryptorEngine.Encrypt(txtVoucherNo.Text, true));
                cmd.Parameters.AddWithValue("@TranDate", CryptorEngine.Encrypt(dtpVoucherDate.Value.ToString(), true));
                cmd.Parameters.AddWithValue("@Amount", CryptorEngine.Encrypt(txtTotalDr.Text, true));
                cmd.Parameters.AddWithValue("@UserCode", CryptorEngine.Encrypt(GeneralClass.UserCode, true));
                cmd.Parameters.AddWithValue("@EntryTime", CryptorEngine.Encrypt(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm tt"), true));
                cmd.ExecuteNonQuery();
                #endregion

                OlTrSave.Commit();
                TransactionSuccess = true;
                #region Transaction Ends
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                OlTrSave.Rollback();
            }
        }

    /// <summary>
    /// Removes one credit note and its details, ledger postings, bill adjustments and tax rows in a
    /// single transaction, then records a DELETE audit row.
    /// </summary>
    private void DeleCreditNote()
        {
            try
            {
                #region Transaction Starts
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;
                #endregion

                // AcTranType is assigned before the cancel check, so the ledger, bill adjustment
                // and audit statements below use it in both modes.
                AcTranType = "Credit Note";
                // Cancel mode keeps the vCreditNote header row.
                if (CancelMode == false)
                {
                    SQL = " Delete from vCreditNote Where CnNo=? and CompId=? and FnYrCode=? ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@CnNo", txtVoucherNo.Text);
                    cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }

                SQL = " Delete from vCrNoteDetail Where CnNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@CnNo", txtVoucherNo.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tPartyLedger Where PLTranNo=? and PLTranType=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@PLTranNo", txtVoucherNo.Text);
                cmd.Parameters.AddWithValue("@PLTranType", AcTranType);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tParLedgBillAdjust Where PLaTranNo=? and PLaTranType=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@PLaTranNo", txtVoucherNo.Text);
                cmd.Parameters.AddWithValue("@PLaTranType", AcTranType);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tTaxCreditNote Where CnNo=? and CompID=?  and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                // Only this tax delete trims the number. A number with surrounding spaces
                // therefore matches tax rows here but not the rows in the other tables.
                cmd.Parameters.AddWithValue("@CnNo", txtVoucherNo.Text.Trim());
                cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();


                #region Transaction Inserting Record Deleting
                string status = "DELETE";
                SQL = " Insert Into tRansact Values (?, ?, ?,  ?, ?, ?,  ?, ?, ?, ?)";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.Parameters.AddWithValue("@TranType", CryptorEngine.Encrypt(AcTranType, true));
                cmd.Parameters.AddWithValue("@Status", CryptorEngine.Encrypt(status, true));
                cmd.Parameters.AddWithValue("@Party", CryptorEngine.Encrypt(dgv1.Rows[0].Cells[2].Value.ToString(), true));
                cmd.Parameters.AddWithValue("@TranNo", CryptorEngine.Encrypt(txtVoucherNo.Text, true));
                cmd.Parameters.AddWithValue("@TranDate", CryptorEngine.Encrypt(dtpVoucherDate.Value.ToString(), true));
                cmd.Parameters.AddWithValue("@Amount", CryptorEngine.Encrypt(txtTotalDr.Text, true));
                cmd.Parameters.AddWithValue("@UserCode", CryptorEngine.Encrypt(GeneralClass.UserCode, true));
                cmd.Parameters.AddWithValue("@EntryTime", CryptorEngine.Encrypt(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm tt"), true));
                cmd.ExecuteNonQuery();
                #endregion

                OlTrSave.Commit();
                TransactionSuccess = true;
                #region Transaction Ends
                #endregion
            }
            catch (Exception vEr)
            {
                MessageBox.Show(vEr.Message);
                OlTrSave.Rollback();
            }
        }

    /// <summary>
    /// Toolbar delete command. It runs only when StatusCheck is true and the user confirms, then
    /// applies rights and a day limit to non-admin users before choosing the delete routine by
    /// voucher type.
    /// </summary>
    public void DELETE()
        {
            
            DialogResult UIResult;

            try
            {
                if (StatusCheck == true)
                {
                    // The prompt names the voucher type from GeneralClass.VoucherType in upper
                    // case.
                    UIResult = MessageBox.Show("Are you sure to Delete " + GeneralClass.VoucherType.ToUpper() + " ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (UIResult == DialogResult.Yes)
                    {
                        // Reset so that only a delete routine that commits can turn the flag back
                        // on.
                        TransactionSuccess = false;
                        #region Rights Checking
                        // A user named ADMIN, in any case and ignoring surrounding spaces, skips
                        // both the rights check and the day limit.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow dr;

                            // Single throws when no rights row or more than one rights row has
                            // this form name. The outer catch then shows the exception text and
                            // nothing is deleted.
                            dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == cbVoucherType.Text).Single();

                            // The exception is caught below and shown as a warning, so nothing is
                            // deleted.
                            if (Convert.ToBoolean(dr["OpDelete"]) == false)
                                throw new System.Exception("You Are Not Authorised To Use This Option");

                            // VoucherDate starts as the current time, so a type not listed below
                            // gives a difference of 0 days and always passes the day limit.
                            DateTime VoucherDate= System.DateTime.Now;
                            // OpModifyDays gives the largest allowed age of the voucher, in whole
                            // days.
                            int DaysLmt = Convert.ToInt32(dr["OpModifyDays"]);
                            // Quotes are doubled because the number is placed inside a SQL string
                            // literal, so O'1 becomes O''1.
                            string VoucherNo = txtVoucherNo.Text.Replace("'", "''");

                            switch (cbVoucherType.Text)
                            {
                                case "Receipt":
                                    // These date lookups filter on the voucher number, company and
                                    // financial year, as the deletes do.
                                    VoucherDate = FindVoucherDate("Select RecDate from vReceipt Where RecNo='" + VoucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                case "Payment":
                                    VoucherDate = FindVoucherDate("Select PayDate from vPayment Where PayNo='" + VoucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                case "Contra":
                                    VoucherDate = FindVoucherDate("Select ConDate from vContra Where ConNo='" + VoucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                // Both journal kinds read their date from vJournal.
                                case "Journal":
                                case "Journal (Tax Adjustment)":
                                    VoucherDate = FindVoucherDate("Select JorDate from vJournal Where JorNo='" + VoucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                case "Journal (GST Inward)":
                                    VoucherDate = FindVoucherDate("Select JvInwDate from vJournalGstInw Where JvInwNo='" + VoucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                case "Debit Note":
                                    VoucherDate = FindVoucherDate("Select DnDate from vDebitNote Where DnNo='" + VoucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                case "Credit Note":
                                    VoucherDate = FindVoucherDate("Select CnDate from vCreditNote Where CnNo='" + VoucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                case "Receipt (Other)":
                                    VoucherDate = FindVoucherDate("Select RecOtDate from vReceiptOther Where RecOtNo='" + VoucherNo + "' and CompId=? and FnYrCode=? ");
                                    break;
                                default:
                                    MessageBox.Show("Please Select Correct Option", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }

                            // TimeSpan.Days drops the partial day. A voucher dated 10 days and 20
                            // hours ago gives 10, so it passes a limit of 10 and is refused at a
                            // limit of 9.
                            int Days = (System.DateTime.Now - VoucherDate).Days;

                            // The exception skips every delete routine and goes straight to the
                            // warning in the catch.
                            if (Days > DaysLmt)
                                throw new System.Exception(" Deletion not allowed after " + DaysLmt + " Day(s) From Entry Date ");
                        }
                        #endregion

                        // Dispatch on the same combo text used for the rights lookup. Each success
                        // message depends on the called routine setting TransactionSuccess.
                        switch (cbVoucherType.Text)
                        {
                            case "Receipt":
                                DeleReceipt();
                                if (TransactionSuccess == true)
                                    MessageBox.Show("Receipt Voucher Deleted", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            case "Payment":
                                DelePayment();
                                if (TransactionSuccess == true)
                                    MessageBox.Show("Payment Voucher Deleted", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            case "Contra":
                                DeleContra();
                                if (TransactionSuccess == true)
                                    MessageBox.Show("Contra Voucher Deleted", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            case "Journal":
                            // Tax adjustment journals are deleted by the same routine as plain
                            // journals.
                            case "Journal (Tax Adjustment)":
                                 DeleJournal();
                                if (TransactionSuccess == true)
                                    MessageBox.Show("Journal Voucher Deleted", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            // ---- For GST Journal
                            case "Journal (GST Inward)":
                                DeleJournalGstInward();
                                if (TransactionSuccess == true)
                                    MessageBox.Show("Journal Voucher Deleted", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            case "Debit Note":
                                DeleDebitNote();
                                if (TransactionSuccess == true)
                                    MessageBox.Show("Debit/Note Deleted", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            case "Credit Note":
                                DeleCreditNote();
                                if (TransactionSuccess == true)
                                    MessageBox.Show("Credit/Note Deleted", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;

                            case "Receipt (Other)":
                                DeleReceiptOther();
                                if (TransactionSuccess == true)
                                    MessageBox.Show("Receipt (Other) Deleted", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            // An unrecognised type deletes nothing, so TransactionSuccess stays
                            // false and the form is not refreshed.
                            default:
                                MessageBox.Show("Please Select Correct Option", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        // To Reset All Controls To Null 
                        if (TransactionSuccess == true)
                            RefreshForm();
                    }
                }
            }     
            catch (Exception vEr)
            {
                // Catches rights failures, day-limit refusals and lookup errors. Errors inside the
                // delete routines are already handled there.
                MessageBox.Show(vEr.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Runs a single-value date query outside any transaction. The caller's SQL must end with
        /// the CompId and FnYrCode markers in that order. If no row matches, ExecuteScalar returns
        /// null and Convert.ToDateTime yields DateTime.MinValue, which gives a day count far above
        /// any limit. A DBNull date makes the conversion throw.
        /// </summary>
        private DateTime FindVoucherDate(string sql)
        {
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            return Convert.ToDateTime(cmd.ExecuteScalar());
        }

        /// <summary>
        /// Asks for confirmation only when the grid has more than one row. A grid with just one row
        /// closes at once; AcGroupCheck also leaves the last row out of its loop.
        /// </summary>
        public void CLOSE()
        {
            if (dgv1.Rows.Count > 1)
            {
                DialogResult UIResult = MessageBox.Show("Are you sure to Close ?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (UIResult == DialogResult.Yes)
                    Close();
            }
            else
                Close();
        }

        /// <summary>
        /// Switches to the voucher list. It places and shows dgvList, clears the entry grid and
        /// zeroes both totals before fillGridList loads the list, then moves focus to the list.
        /// </summary>
        public void LIST()
        {
            dgvList.Top = 18;
            dgvList.Height = 511;
            dgvList.Visible = true;
            dgv1.Rows.Clear();
            txtTotalCr.Text = "0";
            txtTotalDr.Text = "0";
            fillGridList();
            dgvList.Focus();
        }

        /// <summary>
        /// Has an empty body, so the show command does nothing on this form.
        /// </summary>
        public void SHOW()
        {
        }

    /// <summary>
    /// Toolbar print command. After the print-rights check it sets the report name from the voucher
    /// type. It then opens the report at once or shows the print-format panel for the types that
    /// offer a format choice.
    /// </summary>
    public void PRINT()
    {
        try
        {

            #region Rights Checking
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                DataRow dr;

                // As in DELETE, a missing or duplicated rights row makes Single throw, and the
                // catch shows the message.
                dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == cbVoucherType.Text).Single();

                if (Convert.ToBoolean(dr["OpPrint"]) == false)
                    throw new System.Exception("You Are Not Authorised To Use This Option");
            }
            #endregion

            switch (cbVoucherType.Text)
            {
                case "Receipt":
                // Receipt (Other) shares the Receipt report name. Tax adjustment journals likewise
                // share the Journal name.
                case "Receipt (Other)":
                    GeneralClass.RepVoucName = "Receipt";
                    break;
                case "Payment":
                    GeneralClass.RepVoucName = "Payment";
                    break;
                case "Contra":
                    GeneralClass.RepVoucName = "Contra";
                    break;
                case "Journal":
                case "Journal (Tax Adjustment)":
                    GeneralClass.RepVoucName = "Journal";
                    break;
                case "Journal (GST Inward)":
                    GeneralClass.RepVoucName = "Journal (GST Inward)";
                    break;
                case "Debit Note":
                    GeneralClass.RepVoucName = "DebitNote";
                    break;
                case "Credit Note":
                    GeneralClass.RepVoucName = "CreditNote";
                    break;
                // An unknown type only warns and does not return, so printing continues with
                // whatever RepVoucName already held.
                default:
                    MessageBox.Show("Please Select Correct Option", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
            }

            // The setting is compared as text, so only the exact string "False" takes this direct
            // path; any other value falls through to the type check below.
            if (GeneralClass.AskPrintDetailReqrd == "False")
            {
                // While the list is hidden the number comes from the entry form; otherwise it
                // comes from the first cell of the selected list row. With no current row,
                // CurrentRow is null and the exception reaches the catch.
                if (dgvList.Visible == false)
                    GeneralClass.repvar = txtVoucherNo.Text;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
                // The report form opens as a child of this form's MDI parent, after repvar and
                // RepVoucName have been set.
                RptVouchers oTrDetail = new RptVouchers();
                oTrDetail.MdiParent = this.MdiParent;
                oTrDetail.Show();
                return;
            }

            // These five types show the format panel with the first format selected instead of
            // opening the report here.
            if (cbVoucherType.Text == "Receipt" || cbVoucherType.Text == "Receipt (Other)" || cbVoucherType.Text == "Payment" || cbVoucherType.Text == "Contra" || cbVoucherType.Text == "Debit Note")
            {
                panelPrint.Visible = true;
                cbPrintFormat.SelectedIndex = 0;
                cbPrintFormat.Focus();
            }
            else
            {
                // Credit notes and all journal types open the report directly, choosing the number
                // the same way as above.
                if (dgvList.Visible == false)
                    GeneralClass.repvar =  txtVoucherNo.Text;
              else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
                  RptVouchers oTrDetail = new RptVouchers();
                oTrDetail.MdiParent = this.MdiParent;
                oTrDetail.Show();
            }
        }
        catch (Exception Ex)
        {
            MessageBox.Show(Ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
    }



    /// <summary>
    /// Shows the weekday name with a leading space and keeps the date inside the financial year. A
    /// date after FinyrEnd is pulled back to FinyrEnd, while a date before FinYrSt is left
    /// unchanged and only warned about.
    /// </summary>
    private void dtpVoucherDate_Leave(object sender, EventArgs e)
    {
        txtDay.Text = " " + dtpVoucherDate.Value.Date.DayOfWeek;
        if (dtpVoucherDate.Value > GeneralClass.FinyrEnd)
            dtpVoucherDate.Value = GeneralClass.FinyrEnd;
        else if (dtpVoucherDate.Value < GeneralClass.FinYrSt || dtpVoucherDate.Value > GeneralClass.FinyrEnd.AddDays(1))
        {
            MessageBox.Show("Please Check Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
    }

    /// <summary>
    /// Every change of the voucher date also copies it to the cheque date and updates the weekday
    /// text, for example " Monday".
    /// </summary>
    private void dtpVoucherDate_ValueChanged(object sender, EventArgs e)
    {
        txtDay.Text = " " + dtpVoucherDate.Value.Date.DayOfWeek;
      dtpChDate.Value = dtpVoucherDate.Value;
        

    }


        /// <summary>
        /// Looks through the ledger codes in grid column 6 for one belonging to a bank account
        /// group, and shows the cheque panel on the first match.
        /// </summary>
        private void AcGroupCheck() //checks  AcCodes for  BANK ACCOUNTS / BANK OD A/c
        {


            // The last grid row is left out of the loop; with one row or none, no query runs.
            for (int i = 0; i < (dgv1.RowCount - 1); i++)
            {
                bool Found = false;
                // Quotes in the ledger code are doubled before it is placed in the SQL literal.
                // GeneralClass.DataCheck reports whether the query found the code in either bank
                // group.
                SQL = " Select GroupName from V_ParMas Where LdgCode='" + dgv1.Rows[i].Cells[6].Value.ToString().Replace("'", "''") + "' and GroupName IN ('BANK ACCOUNTS','BANK OD A/c') ";
                Found = GeneralClass.DataCheck(SQL);
                if (Found == true)
                {
                    panelCheque.Visible = true; //display panel for chequeNo etc
                    // Focus goes to the cheque number only when the grid has more than two rows.
                    // The method returns after the first match, and when nothing matches the
                    // panel's visibility is left unchanged.
                    if (dgv1.RowCount > 2)
                        txtChNo.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Leaving the cheque date always moves focus to the narration box.
        /// </summary>
        private void dtpChDate_Leave(object sender, EventArgs e)
        {
            txtNarration.Focus();
        }


        
    }
}
