/*
 * Writes a payment, contra or journal voucher from the form's entry grid into the database, with
 * one method for each voucher kind. Each method builds one OleDbCommand on GeneralClass.con inside
 * the OlTrSave transaction. It inserts a header row, then party-ledger and detail rows for each
 * dgv1 line, and ends with an encrypted row in tRansact. Payment and journal also record bill
 * adjustments from dgvDueSelected, while payment and contra insert or update bank reconciliation
 * rows for lines whose ledger name is found in dtLedgDet. Shared form state such as SQL,
 * AcTranType, StatusCheck and BankRecUpdateOnly decides which rows are written.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Drawing2D;

namespace DRATAVIO
{
    public partial class frmVoucherEntry : Form,ICommon
    {
        #region User Define function

        /// <summary>
        /// Saves the voucher as a payment in a fixed order: header, bill adjustments, ledger and
        /// detail rows, bank reconciliation, then the log. An exception from any ExecuteNonQuery
        /// stops the method there, and the earlier inserts stay pending in OlTrSave.
        /// </summary>
        private void SavePayment()
        {
            OleDbCommand OlCmd = new OleDbCommand();
            OlCmd.Connection = GeneralClass.con;
            // While the connection has a pending local transaction, OleDb requires each command to
            // carry that same transaction, or ExecuteNonQuery throws InvalidOperationException.
            OlCmd.Transaction = OlTrSave;

            // This local tag marks every payment row written below; unlike the contra and journal
            // saves, this method leaves the shared AcTranType field alone.
            String PayTranType = "Payment";

            
            // OleDb binds each ? by position and ignores parameter names, so the eight
            // AddWithValue calls must stay in placeholder order, with VouNoManual last after the
            // cheque date. The header takes its Dr/Cr, ledger code and column-4 amount from the
            // first grid row.
            SQL = " Insert into vPayment values ('" + GeneralClass.CompID + "',?, ?,'" + DateVoucher + "', ?,?,?,?, ?, '" + DateCheque + "',? ,'" + GeneralClass.FnYrCode + "'," + 0 + ", '" + VouEntTypeCode + "') ";
            OlCmd.CommandText = SQL;
            OlCmd.Parameters.AddWithValue("@Sno", txtSno.Text);
            OlCmd.Parameters.AddWithValue("@VouNo", txtVoucherNo.Text);
            // The first grid row must exist and its column 1 must be non-null, or ToString throws
            // NullReferenceException.
            OlCmd.Parameters.AddWithValue("@DrCr", dgv1.Rows[0].Cells[1].Value.ToString());
            OlCmd.Parameters.AddWithValue("@LdgCode", dgv1.Rows[0].Cells[6].Value);
            OlCmd.Parameters.AddWithValue("@Amount", dgv1.Rows[0].Cells[4].Value);
            OlCmd.Parameters.AddWithValue("@Narration", txtNarration.Text);
            OlCmd.Parameters.AddWithValue("@ChNo", txtChNo.Text);
            OlCmd.Parameters.AddWithValue("@VouNoManual", txtVouNoManual.Text);
            OlCmd.ExecuteNonQuery();
            // Clearing here keeps the header's eight parameters off the later statements that
            // reuse this command with inline values or a single ?.
            OlCmd.Parameters.Clear();

            #region Insert BilladjustMent
            // Walks every due row, the last one included. Only rows whose column-3 amount is above
            // zero become adjustments. Convert.ToDecimal turns a null cell into 0, so empty rows
            // are skipped, while non-numeric text throws FormatException.
            for (int i = 0; i < dgvDueSelected.Rows.Count; i++)
            {
                if (Convert.ToDecimal(dgvDueSelected.Rows[i].Cells[3].Value) > 0)
                {
                    // Column 2 must hold a parseable date, because it is written twice below in
                    // two formats.
                    DateTime AdjustDate = Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value);
                    //BillAdjustment
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + PayTranType + "','" + dgv1.Rows[0].Cells[6].Value + "', '" + dgvDueSelected.Rows[i].Cells[1].Value + "', '" + 0 + "','" + txtVoucherNo.Text + "','" + DateVoucher + "',  " + 0.00 + "," + dgvDueSelected.Rows[i].Cells[3].Value + ",'" + dgvDueSelected.Rows[i].Cells[5].Value + "', '" + dgvDueSelected.Rows[i].Cells[0].Value + "','" + AdjustDate.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "',  " + 0 + ",'" + Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value).ToString("yyyy-MM-dd")+ "' )";
                    OlCmd.CommandText = SQL;
                    OlCmd.ExecuteNonQuery();
                }
            }
            #endregion
            




            //Entry Detail
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                // The loop stops before the last grid row. CompareTo("Dr") is culture-sensitive
                // and case-sensitive, so a value such as "dr" or "Dr " falls to the credit branch.
                if (dgv1.Rows[i].Cells[1].Value.ToString().CompareTo("Dr") == 0)
                {
                    // On a debit line, the column-4 amount fills the fourth amount slot after
                    // three zeros. The voucher number fills both reference positions, and 0.00
                    // concatenates as "0".
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + PayTranType + "','" + dgv1.Rows[i].Cells[6].Value + "', '" + txtVoucherNo.Text + "', '" + 0 + "','" + txtVoucherNo.Text + "','" + DateVoucher + "',  " + 0.00 + "," + 0.00 + "," + 0.00 + "," + dgv1.Rows[i].Cells[4].Value + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmd.CommandText = SQL;
                    OlCmd.ExecuteNonQuery();

                    // The detail line number is the 0-based grid index, so three entry lines are
                    // stored as 0, 1 and 2.
                    SQL = " Insert into vPayDetail values ('" + GeneralClass.CompID + "','" + txtVoucherNo.Text + "'," + i + ", '" + dgv1.Rows[i].Cells[1].Value.ToString() + "','" + dgv1.Rows[i].Cells[6].Value + "'," + dgv1.Rows[i].Cells[4].Value + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmd.CommandText = SQL;
                    OlCmd.ExecuteNonQuery();
                }
                else
                {
                    // On a credit line, the column-5 amount is converted with Convert.ToDecimal
                    // (null becomes 0) and goes into the third amount slot.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + PayTranType + "','" + dgv1.Rows[i].Cells[6].Value + "', '" + txtVoucherNo.Text + "', '" + 0 + "','" + txtVoucherNo.Text + "','" + DateVoucher + "',  " + 0.00 + "," + 0.00 + "," + Convert.ToDecimal(dgv1.Rows[i].Cells[5].Value) + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmd.CommandText = SQL;
                    OlCmd.ExecuteNonQuery();

                    SQL = " Insert into vPayDetail values ('" + GeneralClass.CompID + "','" + txtVoucherNo.Text + "'," + i + ", '" + dgv1.Rows[i].Cells[1].Value.ToString() + "','" + dgv1.Rows[i].Cells[6].Value + "'," + dgv1.Rows[i].Cells[5].Value + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmd.CommandText = SQL;
                    OlCmd.ExecuteNonQuery();
                }
            }


            #region PaymentDetail
            //Payment Detail
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                // An empty code means the line has no ledger in dtLedgDet, and the line gets no
                // bank reconciliation row.
                String RowLdgCode = "";

                try
                {
                    // Only dtLedgDet's name is trimmed before the comparison. First throws
                    // InvalidOperationException when nothing matches, and a null column-2 value
                    // throws inside the lambda. The empty catch swallows both, so RowLdgCode stays
                    // empty.
                    RowLdgCode = dtLedgDet.AsEnumerable().Where(d => d["PLedgName"].ToString().Trim().CompareTo(dgv1.Rows[i].Cells[2].Value.ToString()) == 0).Select(d => d["LdgCode"].ToString()).First();
                }
                catch (Exception ex)
                {
                }
                if (RowLdgCode != "")
                {
                    decimal LineAmt = 0;
                    // The line amount comes from column 4 for debits and from column 5 otherwise,
                    // matching the ledger insert above.
                    if (dgv1.Rows[i].Cells[1].Value.ToString().CompareTo("Dr") == 0)
                        LineAmt = Convert.ToDecimal(dgv1.Rows[i].Cells[4].Value);
                    else
                        LineAmt = Convert.ToDecimal(dgv1.Rows[i].Cells[5].Value);

                    // The else-if below is the exact complement of this test, so each matched line
                    // takes one branch. A new voucher (StatusCheck false) always inserts; an
                    // update with BankRecUpdateOnly set updates instead.
                    if (BankRecUpdateOnly == false || StatusCheck == false)
                    {
                        // The date here comes from dtpVoucherDate as yyyy-MM-dd rather than from
                        // DateVoucher. The cheque number is bound to the single ?, and the last
                        // two columns start as '1900-01-01' and an empty string.
                        SQL = " Insert Into tBankReconciliation Values ('" + GeneralClass.CompID + "','" + GeneralClass.FnYrCode + "', '" + RowLdgCode + "','" + PayTranType + "', '" + txtVoucherNo.Text + "','" + dtpVoucherDate.Value.ToString("yyyy-MM-dd") + "'," + LineAmt + ",'" + dgv1.Rows[i].Cells[1].Value.ToString() + "', ?,'1900-01-01','')";
                        OlCmd.CommandText = SQL;
                        OlCmd.Parameters.AddWithValue("@ChNo", txtChNo.Text);
                        OlCmd.ExecuteNonQuery();
                        OlCmd.Parameters.Clear();
                    }
                    else if (BankRecUpdateOnly && StatusCheck)
                    {
                        // The helper receives this same command, so its work runs inside OlTrSave.
                        // Clearing afterwards leaves no parameters for the next line.
                        UpdateBankReconciliation(OlCmd, PayTranType, RowLdgCode, LineAmt);
                        OlCmd.Parameters.Clear();
                    }
                }
            }
            #endregion

            // Existing vouchers (StatusCheck true) log "UPDATE"; new ones log "SAVE".
            String ActionType = "UPDATE";
            if (StatusCheck == false)
                ActionType = "SAVE";

            //Event Logs
            SQL = " Insert Into tRansact Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', '" + CryptorEngine.Encrypt(PayTranType, true) + "',  '" + CryptorEngine.Encrypt(ActionType.ToString(),true) + "', '" + CryptorEngine.Encrypt(dgv1.Rows[0].Cells[2].Value.ToString(),true) + "', '" + CryptorEngine.Encrypt(txtVoucherNo.Text,true) + "',  '" + CryptorEngine.Encrypt(dtpVoucherDate.Value.ToString(),true) + "', '" + CryptorEngine.Encrypt(txtTotalDr.Text,true) + "', '" + CryptorEngine.Encrypt(GeneralClass.UserCode,true) + "', '" + CryptorEngine.Encrypt(DateTime.Now.ToString("yyyy-MM-dd HH:mm tt"),true) + "')";
            // Eight of the ten values pass through CryptorEngine.Encrypt with true; only CompID
            // and FnYrCode are stored as given. The party logged is the first grid row's ledger
            // name, with the total from txtTotalDr. The time pattern pairs 24-hour HH with the tt
            // designator, so an afternoon time reads like 14:05 PM.
            OlCmd.CommandText = SQL;
            OlCmd.ExecuteNonQuery();

            
        }

        /// <summary>
        /// Saves the voucher as a contra, with the same shape as the payment save but without bill
        /// adjustments. It writes vContra and vConDetail and tags rows through the shared
        /// AcTranType field.
        /// </summary>
        private void SaveContra()
        {
            OleDbCommand OlCmd = new OleDbCommand();
            OlCmd.Connection = GeneralClass.con;
            OlCmd.Transaction = OlTrSave;

            // The later bank reconciliation and log statements read this field, so it must still
            // hold "Contra" when they run.
            AcTranType = "Contra";

            
            // Same placeholder layout and parameter order as the payment header, but the header
            // amount is taken from column 5 of the first row.
            SQL = " Insert into vContra values ('" + GeneralClass.CompID + "',?, ?,'" + DateVoucher + "', ?,?,?,?, ?, '" + DateCheque + "',?,'" + GeneralClass.FnYrCode + "'," + 0 + ", '" + VouEntTypeCode + "') ";
            OlCmd.CommandText = SQL;
            OlCmd.Parameters.AddWithValue("@Sno", txtSno.Text);
            OlCmd.Parameters.AddWithValue("@VouNo", txtVoucherNo.Text);
            OlCmd.Parameters.AddWithValue("@DrCr", dgv1.Rows[0].Cells[1].Value.ToString());
            OlCmd.Parameters.AddWithValue("@LdgCode", dgv1.Rows[0].Cells[6].Value);
            OlCmd.Parameters.AddWithValue("@Amount", dgv1.Rows[0].Cells[5].Value);
            OlCmd.Parameters.AddWithValue("@Narration", txtNarration.Text);
            OlCmd.Parameters.AddWithValue("@ChNo", txtChNo.Text);
            OlCmd.Parameters.AddWithValue("@VouNoManual", txtVouNoManual.Text);
            OlCmd.ExecuteNonQuery();
            OlCmd.Parameters.Clear();


            //Entry Detail
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                // Resets the shared field on every line, so each ledger row is written with the
                // "Contra" tag.
                AcTranType = "Contra";
                if (dgv1.Rows[i].Cells[1].Value.ToString().CompareTo("Dr") == 0)
                {
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType.ToString() + "','" + dgv1.Rows[i].Cells[6].Value + "', '" + txtVoucherNo.Text + "', '" + 0 + "','" + txtVoucherNo.Text + "','" + DateVoucher + "',  " + 0.00 + "," + 0.00 + "," + 0.00 + "," + dgv1.Rows[i].Cells[4].Value + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmd.CommandText = SQL;
                    OlCmd.ExecuteNonQuery();

                    SQL = " Insert into vConDetail values ('" + GeneralClass.CompID + "','" + txtVoucherNo.Text + "'," + i + ", '" + dgv1.Rows[i].Cells[1].Value.ToString() + "','" + dgv1.Rows[i].Cells[6].Value + "'," + dgv1.Rows[i].Cells[4].Value + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmd.CommandText = SQL;
                    OlCmd.ExecuteNonQuery();
                }
                else
                {
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType.ToString() + "','" + dgv1.Rows[i].Cells[6].Value + "', '" + txtVoucherNo.Text + "', '" + 0 + "','" + txtVoucherNo.Text + "','" + DateVoucher + "', " + 0.00 + "," + 0.00 + "," + Convert.ToDecimal(dgv1.Rows[i].Cells[5].Value) + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmd.CommandText = SQL;
                    OlCmd.ExecuteNonQuery();

                    SQL = " Insert into vConDetail values ('" + GeneralClass.CompID + "','" + txtVoucherNo.Text + "'," + i + ", '" + dgv1.Rows[i].Cells[1].Value.ToString() + "','" + dgv1.Rows[i].Cells[6].Value + "'," + dgv1.Rows[i].Cells[5].Value + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmd.CommandText = SQL;
                    OlCmd.ExecuteNonQuery();
                }
            }

            #region ContraDetail
            //Contra Detail
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                String RowLdgCode = "";

                try
                {
                    // Same lookup as in the payment save: a missing name, or a null column-2
                    // value, leaves RowLdgCode empty, and the line is skipped.
                    RowLdgCode = dtLedgDet.AsEnumerable().Where(d => d["PLedgName"].ToString().Trim().CompareTo(dgv1.Rows[i].Cells[2].Value.ToString()) == 0).Select(d => d["LdgCode"].ToString()).First();
                }
                catch (Exception ex)
                {
                }
                if (RowLdgCode != "")
                {
                    decimal LineAmt = 0;
                    if (dgv1.Rows[i].Cells[1].Value.ToString().CompareTo("Dr") == 0)
                        LineAmt = Convert.ToDecimal(dgv1.Rows[i].Cells[4].Value);
                    else
                        LineAmt = Convert.ToDecimal(dgv1.Rows[i].Cells[5].Value);

                    // One of the two branches runs for each matched line; only an update with
                    // BankRecUpdateOnly set goes to UpdateBankReconciliation.
                    if (BankRecUpdateOnly == false || StatusCheck == false)
                    {
                        SQL = " Insert Into tBankReconciliation Values ('" + GeneralClass.CompID + "','" + GeneralClass.FnYrCode + "', '" + RowLdgCode + "','" + AcTranType.ToString() + "', '" + txtVoucherNo.Text + "','" + dtpVoucherDate.Value.ToString("yyyy-MM-dd") + "'," + LineAmt + ",'" + dgv1.Rows[i].Cells[1].Value.ToString() + "', ?,'1900-01-01','')";
                        OlCmd.CommandText = SQL;
                        OlCmd.Parameters.AddWithValue("@ChNo", txtChNo.Text);
                        OlCmd.ExecuteNonQuery();
                        OlCmd.Parameters.Clear();
                    }
                    else if (BankRecUpdateOnly && StatusCheck)
                    {
                        // Passes AcTranType, which holds "Contra" here, as the transaction type
                        // for the update.
                        UpdateBankReconciliation(OlCmd, AcTranType, RowLdgCode, LineAmt);
                        OlCmd.Parameters.Clear();
                    }
                }
            }
            #endregion
            String ActionType = "UPDATE";
            if (StatusCheck == false)
                ActionType = "SAVE";

            //Event Logs
            SQL = " Insert Into tRansact Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', '" + CryptorEngine.Encrypt(AcTranType.ToString(),true) + "',  '" + CryptorEngine.Encrypt(ActionType,true) + "', '" + CryptorEngine.Encrypt(dgv1.Rows[0].Cells[2].Value.ToString(),true) + "', '" + CryptorEngine.Encrypt(txtVoucherNo.Text,true) + "',  '" + CryptorEngine.Encrypt(dtpVoucherDate.Value.ToString(),true) + "', '" + CryptorEngine.Encrypt(txtTotalDr.Text,true) + "', '" + CryptorEngine.Encrypt(GeneralClass.UserCode,true) + "', '" + CryptorEngine.Encrypt(DateTime.Now.ToString("yyyy-MM-dd HH:mm tt"),true) + "')";
            // The log takes its type from AcTranType and is otherwise built like the payment log.
            OlCmd.CommandText = SQL;
            OlCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Saves a journal-style voucher whose type tag is whatever cbVoucherType shows. It writes
        /// bill adjustments only in Bill By Bill mode and writes no bank reconciliation rows.
        /// </summary>
        private void SaveJournal()
        {
            OleDbCommand OlCmd = new OleDbCommand();
            OlCmd.Connection = GeneralClass.con;
            OlCmd.Transaction = OlTrSave;
            

            // The combo text becomes the type for the adjustment, ledger and log rows, and is also
            // bound as @VouType in the header.
            AcTranType = cbVoucherType.Text;

            // Unlike the payment and contra headers, this one has no cheque date or cheque number,
            // and the voucher-type ? comes last, after VouEntTypeCode. The eight parameters below
            // follow that order.
            SQL = " Insert into vJournal values ('" + GeneralClass.CompID + "',?, ?,'" + DateVoucher + "', ?,?,?, ?,?,'" + GeneralClass.FnYrCode + "'," + 0 + ", '" + VouEntTypeCode + "',?)";
            OlCmd.CommandText = SQL;
            OlCmd.Parameters.AddWithValue("@Sno", txtSno.Text);
            OlCmd.Parameters.AddWithValue("@VouNo", txtVoucherNo.Text);
            OlCmd.Parameters.AddWithValue("@DrCr", dgv1.Rows[0].Cells[1].Value.ToString());
            OlCmd.Parameters.AddWithValue("@LdgCode", dgv1.Rows[0].Cells[6].Value);
            OlCmd.Parameters.AddWithValue("@Amount", dgv1.Rows[0].Cells[5].Value);
            OlCmd.Parameters.AddWithValue("@Narration", txtNarration.Text);
            OlCmd.Parameters.AddWithValue("@VouNoManual", txtVouNoManual.Text);
            OlCmd.Parameters.AddWithValue("@VouType", cbVoucherType.Text);
            OlCmd.ExecuteNonQuery();
            OlCmd.Parameters.Clear();



            #region all Parties Bill wise Settller
            // A null BalType throws here; any other mode skips all adjustments.
            if (BalType.CompareTo("Bill By Bill") == 0)
            {
                for (int i = 0; i < dgvDueSelected.Rows.Count; i++)
                {
                    if (Convert.ToDecimal(dgvDueSelected.Rows[i].Cells[3].Value) > 0)
                    {
                        // The direction comes from the first grid row, trimmed. On "Dr", the due
                        // amount goes in the second amount slot with 0 in the first; otherwise the
                        // slots swap. For example, 500 on a Dr voucher is written as 0,500.
                        if (dgv1.Rows[0].Cells[1].Value.ToString().Trim().CompareTo("Dr") == 0)
                        {
                            DateTime AdjustDate = Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value);
                            //BillAdjustment
                            SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType.ToString() + "','" + dgv1.Rows[0].Cells[6].Value + "', '" + dgvDueSelected.Rows[i].Cells[1].Value + "', '" + 0 + "','" + txtVoucherNo.Text + "','" + DateVoucher + "',  " + 0.00 + "," + dgvDueSelected.Rows[i].Cells[3].Value + ",'" + dgvDueSelected.Rows[i].Cells[5].Value + "', '" + dgvDueSelected.Rows[i].Cells[0].Value + "','" + AdjustDate.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "',  " + 0 + ",'" + Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value).ToString("yyyy-MM-dd") + "' )";
                            OlCmd.CommandText = SQL;
                            OlCmd.ExecuteNonQuery();
                        }
                        else
                        {
                            DateTime AdjustDate = Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value);
                            SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType.ToString() + "','" + dgv1.Rows[0].Cells[6].Value + "', '" + dgvDueSelected.Rows[i].Cells[1].Value + "', '" + 0 + "','" + txtVoucherNo.Text + "','" + DateVoucher + "',  " + dgvDueSelected.Rows[i].Cells[3].Value + "," + 0.00 + ",'" + dgvDueSelected.Rows[i].Cells[5].Value + "', '" + dgvDueSelected.Rows[i].Cells[0].Value + "','" + AdjustDate.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "',  " + 0 + ",'" + Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value).ToString("yyyy-MM-dd") + "' )";
                            OlCmd.CommandText = SQL;
                            OlCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            #endregion

            #region Parties
            // Writes a ledger row and a detail row for every grid line except the last. The credit
            // branch inserts column 5's value as written, without Convert.ToDecimal.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                if (dgv1.Rows[i].Cells[1].Value.ToString().CompareTo("Dr") == 0)
                {
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType.ToString() + "','" + dgv1.Rows[i].Cells[6].Value + "', '" + txtVoucherNo.Text + "', '" + 0 + "','" + txtVoucherNo.Text + "','" + DateVoucher + "',  " + 0.00 + "," + 0.00 + "," + 0.00 + "," + dgv1.Rows[i].Cells[4].Value + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmd.CommandText = SQL;
                    OlCmd.ExecuteNonQuery();

                    // Journal detail lines also store the 0-based grid index as their line number.
                    SQL = " Insert into vJorDetail values ('" + GeneralClass.CompID + "','" + txtVoucherNo.Text + "'," + i + ", '" + dgv1.Rows[i].Cells[1].Value.ToString() + "','" + dgv1.Rows[i].Cells[6].Value + "'," + dgv1.Rows[i].Cells[4].Value + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmd.CommandText = SQL;
                    OlCmd.ExecuteNonQuery();
                }
                else
                {
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType.ToString() + "','" + dgv1.Rows[i].Cells[6].Value + "', '" + txtVoucherNo.Text + "', '" + 0 + "','" + txtVoucherNo.Text + "','" + DateVoucher + "',  " + 0.00 + "," + 0.00 + "," + dgv1.Rows[i].Cells[5].Value + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmd.CommandText = SQL;
                    OlCmd.ExecuteNonQuery();

                    SQL = " Insert into vJorDetail values ('" + GeneralClass.CompID + "','" + txtVoucherNo.Text + "'," + i + ", '" + dgv1.Rows[i].Cells[1].Value.ToString() + "','" + dgv1.Rows[i].Cells[6].Value + "'," + dgv1.Rows[i].Cells[5].Value + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmd.CommandText = SQL;
                    OlCmd.ExecuteNonQuery();
                }
            }
            #endregion

            // This choice is the same SAVE/UPDATE rule as in the other two saves.
            String ActionType = "UPDATE";
            if (StatusCheck == false)
                ActionType = "SAVE";

            //Event Logs
            SQL = " Insert Into tRansact Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', '" + CryptorEngine.Encrypt(AcTranType.ToString(),true) + "',  '" + CryptorEngine.Encrypt(ActionType,true) + "', '" + CryptorEngine.Encrypt(dgv1.Rows[0].Cells[2].Value.ToString(),true) + "', '" + CryptorEngine.Encrypt(txtVoucherNo.Text,true) + "',  '" + CryptorEngine.Encrypt(dtpVoucherDate.Value.ToString(),true) + "', '" + CryptorEngine.Encrypt(txtTotalDr.Text,true) + "', '" + CryptorEngine.Encrypt(GeneralClass.UserCode,true) + "', '" + CryptorEngine.Encrypt(DateTime.Now.ToString("yyyy-MM-dd HH:mm tt"),true) + "')";
            // The log stores the combo-box type encrypted along with the other encrypted values,
            // so each journal kind is logged under its own type.
            OlCmd.CommandText = SQL;
            OlCmd.ExecuteNonQuery();

            
        }
        #endregion
    }
}
