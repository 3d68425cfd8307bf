/*
 * Checks and saves a voucher entered on this form. SAVE asks the user to confirm, checks the
 * per-form save right for users other than ADMIN, runs the ledger and tax-grid preparation and
 * then Validation. It then opens a transaction on the shared connection, stored in OlTrSave, and
 * hands off to the save routine for the chosen voucher type, such as SaveCreditNote, committing
 * when that routine returns. Validation throws an Exception whose message SAVE shows, and it uses
 * SelectWithParams for its lookups. State moves between these methods through form fields such as
 * SQL, DateVoucher, AcTranType, VouEntTypeCode and StatusCheck.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmVoucherEntry : Form, ICommon
    {
        /// <summary>
        /// Writes one credit note: the header, bill adjustments, ledger postings, detail lines, GST
        /// tax lines and an encrypted activity row. It relies on SAVE having opened OlTrSave and
        /// set DateVoucher, so any exception here leaves every insert to the rollback in SAVE's
        /// catch. Row 0 of dgv1 is the party line: its ledger code (cell 6) and credit amount (cell
        /// 5) go into the header.
        /// </summary>
        private void SaveCreditNote()
        {
            // One command is reused for every insert, so Parameters.Clear after each execute keeps
            // values from one statement out of the next.
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            //Save Credit Note
            AcTranType = "Credit Note";

            // OleDb ignores parameter names and binds the ? marks by position, so the AddWithValue
            // calls must follow the order of the ? marks. Without a column list, the values must
            // also follow the table's column order. The company, date, financial year, zero flag,
            // entry type code and TaxType are concatenated into the text rather than bound.
            SQL = " Insert into vCreditNote values ('" + GeneralClass.CompID + "', ?, ?,'" + DateVoucher + "', ?, ?, ?, ?, ?,'" + GeneralClass.FnYrCode + "'," + 0 + ", '" + VouEntTypeCode + "', ?, ?,'"+TaxType+"')";
            cmd.CommandText = SQL;
            cmd.Parameters.AddWithValue("@Sno", Convert.ToDecimal(txtSno.Text));
            cmd.Parameters.AddWithValue("@VoucherNo", txtVoucherNo.Text);
            // Row 0 must have its Dr/Cr cell filled, because ToString is called on the cell value
            // directly.
            cmd.Parameters.AddWithValue("@DrCr", dgv1.Rows[0].Cells[1].Value.ToString());
            cmd.Parameters.AddWithValue("@LdgCode", Convert.ToString(dgv1.Rows[0].Cells[6].Value));
            cmd.Parameters.AddWithValue("@Amount", Convert.ToDecimal(dgv1.Rows[0].Cells[5].Value));
            cmd.Parameters.AddWithValue("@Narration", txtNarration.Text);
            cmd.Parameters.AddWithValue("@VouNoManual", txtVouNoManual.Text);
            cmd.Parameters.AddWithValue("@GstType", cbGstType.Text);
            cmd.Parameters.AddWithValue("@GstRegType", cbGstRegType.Text);
            cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();

            // Only due rows with an adjusted amount (cell 3) above zero become bill adjustments.
            // Zero or negative rows are skipped, and every adjustment is booked against the party
            // ledger from row 0.
            for (int i = 0; i < dgvDueSelected.Rows.Count; i++)
            {
                if (Convert.ToDecimal(dgvDueSelected.Rows[i].Cells[3].Value) > 0)
                {
                    DateTime Cdate = Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value);

                    // The bill date from cell 2 is written twice, both times as yyyy-MM-dd. The ?
                    // marks bind in this order: ledger, bill number, voucher number, adjusted
                    // amount, bill type, bill reference.
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + DateVoucher + "', ?," + 0.00 + ", ?, ?,'" + Cdate.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "',  " + 0 + ",'" + Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value).ToString("yyyy-MM-dd") + "' )";
                    cmd.CommandText = SQL;
                    cmd.Parameters.AddWithValue("@LdgCode", Convert.ToString(dgv1.Rows[0].Cells[6].Value));
                    cmd.Parameters.AddWithValue("@BillNo", Convert.ToString(dgvDueSelected.Rows[i].Cells[1].Value));
                    cmd.Parameters.AddWithValue("@VoucherNo", txtVoucherNo.Text);
                    cmd.Parameters.AddWithValue("@AdjAmount", Convert.ToDecimal(dgvDueSelected.Rows[i].Cells[3].Value));
                    cmd.Parameters.AddWithValue("@BillType", Convert.ToString(dgvDueSelected.Rows[i].Cells[5].Value));
                    cmd.Parameters.AddWithValue("@BillRef", Convert.ToString(dgvDueSelected.Rows[i].Cells[0].Value));
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
            }

            // Stops one short of Rows.Count, so the last grid row is never posted. Row 0, already
            // used for the header, is posted here as well.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                AcTranType = "Credit Note";

                // The text must be exactly Dr, compared case-sensitively. Debit lines take their
                // amount from cell 4, and every other line takes it from cell 5.
                if (dgv1.Rows[i].Cells[1].Value.ToString().CompareTo("Dr") == 0)
                {
                    // The debit amount binds to the slot after the three zero amounts. The voucher
                    // number is bound twice, once as the voucher and once as the reference number.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + DateVoucher + "',  " + 0.00 + "," + 0.00 + "," + 0.00 + ", ?,'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.AddWithValue("@LdgCode", Convert.ToString(dgv1.Rows[i].Cells[6].Value));
                    cmd.Parameters.AddWithValue("@VoucherNo", txtVoucherNo.Text);
                    cmd.Parameters.AddWithValue("@RefNo", txtVoucherNo.Text);
                    cmd.Parameters.AddWithValue("@Amount", Convert.ToDecimal(dgv1.Rows[i].Cells[4].Value));
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();

                    SQL = " Insert into vCrNoteDetail values ('" + GeneralClass.CompID + "', ?," + i + ", ?, ?, ?,'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.AddWithValue("@VoucherNo", txtVoucherNo.Text);
                    cmd.Parameters.AddWithValue("@DrCr", dgv1.Rows[i].Cells[1].Value.ToString());
                    cmd.Parameters.AddWithValue("@LdgCode", Convert.ToString(dgv1.Rows[i].Cells[6].Value));
                    cmd.Parameters.AddWithValue("@Amount", Convert.ToDecimal(dgv1.Rows[i].Cells[4].Value));
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
                else
                {
                    // Here the amount takes the third amount slot, one place earlier than in the
                    // debit branch, and the slots around it stay zero.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + DateVoucher + "', " + 0.00 + "," + 0.00 + ", ?," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.AddWithValue("@LdgCode", Convert.ToString(dgv1.Rows[i].Cells[6].Value));
                    cmd.Parameters.AddWithValue("@VoucherNo", txtVoucherNo.Text);
                    cmd.Parameters.AddWithValue("@RefNo", txtVoucherNo.Text);
                    cmd.Parameters.AddWithValue("@Amount", Convert.ToDecimal(dgv1.Rows[i].Cells[5].Value));
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();

                    SQL = " Insert into vCrNoteDetail values ('" + GeneralClass.CompID + "', ?," + i + ", ?, ?, ?,'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.AddWithValue("@VoucherNo", txtVoucherNo.Text);
                    cmd.Parameters.AddWithValue("@DrCr", dgv1.Rows[i].Cells[1].Value.ToString());
                    cmd.Parameters.AddWithValue("@LdgCode", Convert.ToString(dgv1.Rows[i].Cells[6].Value));
                    cmd.Parameters.AddWithValue("@Amount", Convert.ToDecimal(dgv1.Rows[i].Cells[5].Value));
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
            }

            // Tax lines are written only when the company uses the GST tax pattern and this
            // voucher's GST type is also GST.
            if (GeneralClass.TaxPattern == "GST")
            {
                if (cbGstType.Text == "GST")
                {
                    // RowCount - 1 again leaves out the last grid row. RwCnt is written as the tax
                    // line sequence.
                    for (int RwCnt = 0; RwCnt < dgvTaxDetails.RowCount - 1; RwCnt++)
                    {
                        // Maps the tax description in column 0 to its TaxCode through dtTaxMas.
                        // First throws when no description matches, which aborts the save before
                        // commit.
                        string PTaxType = dtTaxMas.AsEnumerable().Where(d => d["TaxDesc"].ToString() == dgvTaxDetails.Rows[RwCnt].Cells[0].Value.ToString()).Select(d => d["TaxCode"].ToString()).First();

                        SQL = " Insert Into tTaxCreditNote Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', ?,   " + RwCnt + ", '" + PTaxType + "', ?, ?,  " + 0 + " )";
                        cmd.CommandText = SQL;
                        cmd.Parameters.AddWithValue("@VoucherNo", txtVoucherNo.Text);
                        cmd.Parameters.AddWithValue("@TaxableAmt", Convert.ToDecimal(dgvTaxDetails.Rows[RwCnt].Cells[1].Value));
                        cmd.Parameters.AddWithValue("@TaxAmt", Convert.ToDecimal(dgvTaxDetails.Rows[RwCnt].Cells[2].Value));
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }
            }

            // When this runs from SAVE, StatusCheck is false, so Action ends up as SAVE.
            string Action = "UPDATE";
            if (StatusCheck == false)
                Action = "SAVE";

            // Each audit field goes through CryptorEngine.Encrypt with true before it is
            // concatenated, and the row is inserted inside the same transaction. The timestamp
            // format pairs 24-hour HH with tt, so two in the afternoon appears as 14:00 PM.
            SQL = " Insert Into tRansact Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', '" + CryptorEngine.Encrypt(AcTranType, true) + "',  '" + CryptorEngine.Encrypt(Action, true) + "', '" + CryptorEngine.Encrypt(dgv1.Rows[0].Cells[2].Value.ToString(), true) + "', '" + CryptorEngine.Encrypt(txtVoucherNo.Text, true) + "',  '" + CryptorEngine.Encrypt(dtpVoucherDate.Value.ToString(), true) + "', '" + CryptorEngine.Encrypt(txtTotalDr.Text, true) + "', '" + CryptorEngine.Encrypt(GeneralClass.UserCode, true) + "', '" + CryptorEngine.Encrypt(DateTime.Now.ToString("yyyy-MM-dd HH:mm tt"), true) + "')";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Adds each value as an unnamed ? parameter in argument order and fills a new DataTable
        /// from the result. No transaction is set on the command, and SAVE calls Validation, the
        /// main user of this method, before BeginTransaction.
        /// </summary>
        private System.Data.DataTable SelectWithParams(string sql, params object[] values)
        {
            using (OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con))
            {
                foreach (object value in values)
                    cmd.Parameters.AddWithValue("?", value);
                System.Data.DataTable dt = new System.Data.DataTable();
                using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
                    da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Throws at the first rule the entry breaks, with a message meant for the user, which SAVE
        /// shows. Besides checking, it can change the form: it may call fillSeries to refill the
        /// voucher number, and it may set BankRecUpdateOnly.
        /// </summary>
        private void Validation()
        {
            //Check for Date between Financial Year
            if (dtpVoucherDate.Value < GeneralClass.FinYrSt || dtpVoucherDate.Value > GeneralClass.FinyrEnd)
            {
                // Both ends of the range are inclusive: a voucher dated exactly on FinYrSt or
                // FinyrEnd passes.
                throw new Exception("Date is Out of Financial Year ! Can't Save !!");
            }

            // Dates on or before the freeze date are rejected, including the freeze date itself.
            if (dtpVoucherDate.Value <= GeneralClass.DataFreezUpto)
                throw new Exception("Data Freeze Can't Change");

            if (txtVoucherNo.Text.Trim() == "")
            {
                throw new Exception("Series Not Available, Voucher No. Can't be Blank");
            }

            // A balanced entry must also be non-zero. Dr 500 and Cr 500 passes, 0 and 0 fails, and
            // 500 and 450 fails.
            if (CrTotal == 0 || CrTotal != DrTotal)
            {
                throw new Exception("Debit/Credit not equal Check Entry");
            }
            // SAVE runs CheckRepeatLedgers before calling this method, except for Journal (GST
            // Inward).
            if (LedgReptAvl == true)
            {
                throw new Exception("Ledger not Selected or Repeated Check Entry");
            }

            // The setting is compared as the string False, so any other text turns off this cash
            // check.
            if (cbVoucherType.Text == "Payment" && GeneralClass.CashNegativeInPaymentReqrd == "False")
            {
                // Goes through every posted row and checks whether its ledger belongs to the
                // CASH-IN-HAND group.
                for (int MasterRcnt = 0; MasterRcnt < dgv1.RowCount - 1; MasterRcnt++)
                {
                    bool GrpCount = false;
                    SQL = " Select GroupName from V_ParMas Where LdgCode=? and GroupName='CASH-IN-HAND' ";
                    GrpCount = SelectWithParams(SQL, dgv1.Rows[MasterRcnt].Cells[6].Value.ToString()).Rows.Count > 0;
                    if (GrpCount == true)
                    {
                        // Only cash rows with a credit amount (cell 5) above zero are tested
                        // against the balance.
                        if (Convert.ToSingle(dgv1.Rows[MasterRcnt].Cells[5].Value) > 0)
                        {
                            // The balance is total debits minus total credits for the ledger
                            // across the company, with no financial year filter. With debits of
                            // 10,000 and credits of 7,500 the balance is 2,500, so paying 3,000
                            // throws and shows 2,500. An aggregate with no GROUP BY returns one
                            // row even when nothing matches, and its sum is then DBNull.
                            SQL = " Select SUM(PLDebit)-SUM(PLCredit) as Bal from tPartyLedger Where PLLdgCode=? and CompID='" + GeneralClass.CompID + "' ";
                            System.Data.DataTable Dt = SelectWithParams(SQL, dgv1.Rows[MasterRcnt].Cells[6].Value.ToString());
                            if (Dt.Rows.Count > 0)
                            {
                                if (Convert.ToSingle(dgv1.Rows[MasterRcnt].Cells[5].Value) > Convert.ToSingle(Dt.Rows[0][0]))
                                {
                                    throw new Exception("Can't Save !!! \n\n Cash Available : " + Dt.Rows[0][0].ToString());
                                }
                            }
                        }
                    }
                }
            }

            //Back Date Voucher Not Allowed
            if (!GeneralClass.BackDateAccountVoucherEntryAllowed && !StatusCheck)
            {
                // Applies only to new entries when back-dated posting is turned off. It reads the
                // latest date already saved for this voucher type in the current company and year.
                switch (cbVoucherType.Text)
                {
                    case "Receipt": SQL = " Select MAX(RecDate) as MaxDate from vReceipt Where CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' "; break;
                    case "Receipt (Other)": SQL = " Select MAX(RecOtDate) as MaxDate from vReceiptOther Where CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' "; break;
                    case "Payment": SQL = " Select MAX(PayDate) as MaxDate from vPayment Where CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' "; break;
                    case "Contra": SQL = " Select MAX(ConDate) as MaxDate from vContra Where CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' "; break;
                    case "Journal": SQL = " Select MAX(JorDate) as MaxDate from vJournal Where CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' "; break;
                    case "Journal (Tax Adjustment)": SQL = " Select MAX(JorDate) as MaxDate from vJournal Where CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' "; break;
                    case "Journal (GST Inward)": SQL = " Select MAX(JvInwDate) as MaxDate from vJournalGstInw Where CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' "; break;
                    case "Debit Note": SQL = " Select MAX(DnDate) as MaxDate from vDebitNote Where CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' "; break;
                    case "Credit Note": SQL = " Select MAX(CnDate) as MaxDate from vCreditNote Where CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' "; break;
                }

                System.Data.DataTable Dt = GeneralClass.SelectionQuery(SQL);
                if (Dt.Rows.Count > 0)
                {
                    // DBNull means no voucher of this type exists yet, so the check is skipped. A
                    // date equal to the latest one is allowed, and only an earlier one is
                    // rejected.
                    if ((Dt.Rows[0][0] is DBNull) == false)
                    {
                        if (Convert.ToDateTime(Dt.Rows[0][0]) > dtpVoucherDate.Value)
                            throw new Exception("Back Date Voucher Posting Not Allowed");
                    }
                }
            }

            // For a new entry, a voucher number already in use by the company (in any year) is not
            // rejected. fillSeries runs with FillSeriasButNotManualNo set, and saving goes on with
            // whatever txtVoucherNo holds afterwards.
            if (StatusCheck == false)
            {
                switch (cbVoucherType.Text)
                {
                    case "Receipt": SQL = " Select RecNo from vReceipt Where RecNo=? and CompID='" + GeneralClass.CompID + "'  "; break;
                    case "Receipt (Other)": SQL = " Select RecOtNo from vReceiptOther Where RecOtNo=? and CompID='" + GeneralClass.CompID + "'  "; break;
                    case "Payment": SQL = " Select PayNo from vPayment Where PayNo=? and CompID='" + GeneralClass.CompID + "'  "; break;
                    case "Contra": SQL = " Select ConNo from vContra Where ConNo=? and CompID='" + GeneralClass.CompID + "'  "; break;
                    case "Journal": SQL = " Select JorNo from vJournal Where JorNo=? and CompID='" + GeneralClass.CompID + "' "; break;
                    case "Journal (Tax Adjustment)": SQL = " Select JorNo from vJournal Where JorNo=? and CompID='" + GeneralClass.CompID + "' "; break;
                    case "Journal (GST Inward)": SQL = " Select JvInwNo from vJournalGstInw Where JvInwNo=? and CompID='" + GeneralClass.CompID + "'  "; break;
                    case "Debit Note": SQL = " Select DnNo from vDebitNote Where DnNo=? and CompID='" + GeneralClass.CompID + "'  "; break;
                    case "Credit Note": SQL = " Select CnNo from vCreditNote Where CnNo=? and CompID='" + GeneralClass.CompID + "'  "; break;
                }

                bool Check = SelectWithParams(SQL, this.txtVoucherNo.Text).Rows.Count > 0;

                if (Check == true)
                {
                    FillSeriasButNotManualNo = true;
                    fillSeries();
                }
            }
            else
            {
                // When an existing entry is edited, this looks for a bank reconciliation row with
                // the same type and number in the current company and year.
                SQL = " Select BrTranNo, BrClearDate from tBankReconciliation Where BrTranType=? and BrTranNo=? and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                System.Data.DataTable Dt = SelectWithParams(SQL, cbVoucherType.Text, txtVoucherNo.Text);
                if (Dt.Rows.Count > 0)
                {
                    // Any matching row sets BankRecUpdateOnly, even when edits after
                    // reconciliation are allowed.
                    if ((Dt.Rows[0][0] is DBNull) == false)
                    {
                        BankRecUpdateOnly = true;

                        if (GeneralClass.BankEntiesEditableAfterReconcReqrd == false)
                        {
                            // When edits after reconciliation are not allowed, a clear date other
                            // than 1900-01-01 midnight counts as reconciled and blocks the change.
                            // A row holding exactly that date only sets the flag.
                            if (Convert.ToDateTime(Dt.Rows[0]["BrClearDate"]) != Convert.ToDateTime("1900-01-01 00:00:00"))
                                throw new Exception("Bank Reconciled Against This Entry, Can't Be Changed");
                        }
                    }
                }
            }

            // In registered mode, the party ledger in row 0 must carry a GST number. A null GSTNo
            // becomes an empty string through ToString and is rejected as well.
            if (cbGstRegType.Text == "REGISTERED")
            {
                SQL = " Select GSTNo from V_ParMas Where LdgCode=? ";

                System.Data.DataTable Dt1 = SelectWithParams(SQL, Convert.ToString(dgv1.Rows[0].Cells[6].Value));

                if (Dt1.Rows[0]["GSTNo"].ToString() == "")
                    throw new Exception("GST No. Not Entered In Ledger Master, Mandatory in Registered Mode");
            }
        }
        /// <summary>
        /// Public entry point for saving. It acts only when StatusCheck is false, so for an entry
        /// being edited it does nothing.
        /// </summary>
        public void SAVE()
        {
            try
            {
                if (StatusCheck == false)
                {
                    DialogResult result = MessageBox.Show("Are you sure to SAVE  " + GeneralClass.VoucherType.ToUpper() + " ?", "Confirm Record Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // ADMIN is matched without regard to case after trimming and skips the
                        // rights check. Single throws when the form name has no permission row or
                        // more than one, and the outer catch shows that message.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow DR = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == cbVoucherType.Text).Single();
                            if (Convert.ToBoolean(DR["OpSave"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // Repeat-ledger checking is skipped for Journal (GST Inward) only.
                        if (cbVoucherType.Text.Trim() != "Journal (GST Inward)")
                            CheckRepeatLedgers();

                        // For GST debit and credit notes the tax grid is prepared before
                        // Validation, so Validation sees the prepared grid.
                        if (GeneralClass.TaxPattern == "GST")
                            if (cbGstType.Text == "GST")
                                if (cbVoucherType.Text == "Debit Note" || cbVoucherType.Text == "Credit Note")
                                    ProcessDrCrNoteForTaxGrid();

                        Validation();

                        // SMS details are collected before the transaction whenever either SMS
                        // setting is on, whatever the voucher type. The receipt setting is
                        // compared as a string, while the payment setting is a bool. The amount
                        // defaults to the credit cell 5, and Payment replaces it with the debit
                        // cell 4.
                        if (GeneralClass.SMSafterReceiptReqrd == "True" || GeneralClass.SMSafterPaymentReqrd == true)
                        {
                            SQL = " Select Mobile, ShortNameCode, PrintAs from mLedger Where LdgCode=? ";
                            System.Data.DataTable Dt = SelectWithParams(SQL, dgv1.Rows[0].Cells[6].Value.ToString());
                            MobileNoForSMS = Dt.Rows[0]["Mobile"].ToString();
                            LdgShortName = Dt.Rows[0]["ShortNameCode"].ToString();
                            LdgPrintAs = Dt.Rows[0]["PrintAs"].ToString();
                            AmtForSMS = dgv1.Rows[0].Cells[5].Value.ToString();
                            LdgBalForSMS = dgv1.Rows[0].Cells[3].Value.ToString();

                            if (cbVoucherType.Text == "Payment")
                                AmtForSMS = dgv1.Rows[0].Cells[4].Value.ToString();
                        }

                        // VouEntTypeCode is replaced only when the combo is visible and not blank.
                        // Otherwise it keeps its earlier value, which SaveCreditNote writes into
                        // the header.
                        if (cbVoucherEntryType.Visible == true)
                        {
                            if(cbVoucherEntryType.Text.Trim()!="")
                                VouEntTypeCode = dtVouEntTypes.AsEnumerable().Where(r => r["VoucherEntryType"].ToString() == cbVoucherEntryType.Text).Select(d => d["VouEntTypCode"].ToString()).First();
                        }

                        // The parts are not zero-padded: day 5 of month 3 comes out with month and
                        // day as 3 and 5, not 03 and 05.
                        DateVoucher = dtpVoucherDate.Value.Year + "-" + dtpVoucherDate.Value.Month + "-" + dtpVoucherDate.Value.Day;
                        DateCheque = dtpChDate.Value.Year + "-" + dtpChDate.Value.Month + "-" + dtpChDate.Value.Day;

                        //Insert Data into Database
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        // Tells the catch below whether the voucher was already committed.
                        // Failures after commit, in SMS or printing, must not trigger a rollback.
                        bool Committed = false;
                        try
                        {
                            // Each save routine runs on OlTrSave. Journal and Journal (Tax
                            // Adjustment) share SaveJournal.
                            switch (cbVoucherType.Text)
                            {
                                case "Receipt": SaveReceipt(); break;
                                case "Payment": SavePayment(); break;
                                case "Contra": SaveContra(); break;
                                case "Journal": SaveJournal(); break;
                                case "Journal (Tax Adjustment)": SaveJournal(); break;
                                case "Journal (GST Inward)": SaveJournalGstInward(); break;
                                case "Debit Note": SaveDebitNote(); break;
                                case "Credit Note": SaveCreditNote(); break;
                                case "Receipt (Other)": SaveReceiptOther(); break;
                                default: MessageBox.Show("Please Select Correct Option", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            }

                            // Commit happens only after the save routine returns without throwing.
                            OlTrSave.Commit();
                            Committed = true;
                            
                            //SMS
                            switch (cbVoucherType.Text)
                            {
                                // SMS is sent only after commit, so a sending failure cannot undo
                                // the saved voucher.
                                case "Receipt": if (GeneralClass.SMSafterReceiptReqrd == "True") { SendSMSReceipt(); } break;
                                case "Payment": if (GeneralClass.SMSafterPaymentReqrd == true) { SendSMSPayment(); } break;
                            }
                            
                            if (GeneralClass.AskForPrintAfterVoucherSaveReqrd == true)
                            {
                                // With the detailed prompt, this sets the report name and voucher
                                // number for printing and shows the print panel without refreshing
                                // the form. Journal (Tax Adjustment) reuses the Journal report,
                                // and Receipt (Other) reuses the Receipt report.
                                if (GeneralClass.AskPrintDetailReqrd == "True")
                                {
                                    switch (cbVoucherType.Text)
                                    {
                                        case "Receipt": GeneralClass.RepVoucName = "Receipt"; break;
                                        case "Payment": GeneralClass.RepVoucName = "Payment"; break;
                                        case "Contra": GeneralClass.RepVoucName = "Contra"; break;
                                        case "Journal": GeneralClass.RepVoucName = "Journal"; break;
                                        case "Journal (Tax Adjustment)": GeneralClass.RepVoucName = "Journal"; break;
                                        case "Journal (GST Inward)": GeneralClass.RepVoucName = "Journal (GST Inward)"; break;
                                        case "Debit Note": GeneralClass.RepVoucName = "DebitNote"; break;
                                        case "Credit Note": GeneralClass.RepVoucName = "CreditNote"; break;
                                        case "Receipt (Other)": GeneralClass.RepVoucName = "Receipt"; break;
                                        default: MessageBox.Show("Please Select Correct Option", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }

                                    GeneralClass.repvar = txtVoucherNo.Text;

                                    panelPrint.Visible = true;
                                    cbPrintFormat.SelectedIndex = 0;
                                    cbPrintFormat.Focus();
                                }
                                else
                                {
                                    // Without the detailed prompt, the voucher is printed right
                                    // away and the form is then cleared.
                                    PRINT();
                                    RefreshForm();
                                }
                            }
                            else
                            {
                                MessageBox.Show(cbVoucherType.Text + " Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                RefreshForm();
                            }
                        }
                        catch (Exception ex)
                        {
                            // After a commit, the message starts with Saved so the user knows the
                            // data is kept, and the form is refreshed. Before a commit, the
                            // transaction is rolled back.
                            MessageBox.Show(Committed ? cbVoucherType.Text + " Saved\n\n" + ex.Message : ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (Committed)
                                RefreshForm();
                            else
                                OlTrSave.Rollback();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors thrown before BeginTransaction, from the rights checks, preparation or
                // Validation, land here, so there is nothing to roll back.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
