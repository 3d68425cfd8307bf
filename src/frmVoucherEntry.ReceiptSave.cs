/*
 * Saves a receipt voucher from the form's grids into the database, inside the transaction already
 * held in OlTrSave. SaveReceipt and SaveReceiptOther each build one OleDbCommand on
 * GeneralClass.con and reuse it for every statement, refilling it through SetSaveParameters. Each
 * writes, in order: a header row, a bill adjustment per selected bill, a party ledger and detail
 * row per filled grid row, and an encrypted log row. SaveReceipt also writes bank reconciliation
 * rows, either inserting them or passing them to UpdateBankReconciliation. Both overwrite the
 * shared SQL and AcTranType fields as they go.
 */
#region Refferences
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;
using System.Data;
#endregion

namespace DRATAVIO
{
    public partial class frmVoucherEntry : Form, ICommon
    {
        /// <summary>
        /// OleDb binds '?' placeholders by position, not by name, so values must be passed in the
        /// exact order their placeholders appear in the SQL. A null value is bound as DBNull.Value
        /// and stored as NULL. Clearing first lets one command be reused for each statement of a
        /// save.
        /// </summary>
        private static void SetSaveParameters(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
        }

        /// <summary>
        /// Updates the voucher's reconciliation row of one bank ledger, keeping its clear date. A
        /// ledger that has no row of the voucher takes over the row of a ledger no longer on it.
        /// </summary>
        private void UpdateBankReconciliation(OleDbCommand cmd, string tranType, string ldgCode, object amount)
        {
            // The first four values fill the SET list and the next four fill the WHERE keys, in
            // placeholder order. Both queries below reuse this array and append their ledger
            // filter values after it.
            object[] values = { ldgCode, dtpVoucherDate.Value.ToString("yyyy-MM-dd"), amount, txtChNo.Text,
                txtVoucherNo.Text, tranType, GeneralClass.CompID, GeneralClass.FnYrCode };
            SQL = " Update tBankReconciliation Set BrLdgCode=?, BrTranDate=?,  BrTranAmount=?, BrChequeNo=?" +
                "  Where BrTranNo=?  and BrTranType=? and CompId=? and FnYrCode=? ";
            // The ninth value matches the '?' of the BrLdgCode filter appended on the next line.
            SetSaveParameters(cmd, values.Concat(new object[] { ldgCode }).ToArray());
            cmd.CommandText = SQL + " and BrLdgCode=? ";
            // A nonzero count means the voucher already had a row for this ledger, so the fallback
            // is skipped.
            if (cmd.ExecuteNonQuery() > 0)
                return;

            // Collects the ledger codes from column 6 of every grid row except the new-row
            // placeholder.
            object[] voucherLedgers = dgv1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (object)Convert.ToString(r.Cells[6].Value)).ToArray();
            SetSaveParameters(cmd, values.Concat(voucherLedgers).ToArray());
            // Builds one '?' per ledger, so three grid rows give 'not in (?,?,?)' and 8 + 3 = 11
            // parameters. Every row of the voucher whose ledger is not in the grid is rewritten to
            // ldgCode.
            cmd.CommandText = SQL + " and BrLdgCode not in (" + string.Join(",", voucherLedgers.Select(l => "?")) + ") ";
            // If no such row exists, nothing is updated, and no row is inserted here.
            cmd.ExecuteNonQuery();
        }

        #region SaveReceipt
        /// <summary>
        /// The steps share one command, so each overwrites the SQL, CommandText and parameters of
        /// the one before. Any failing ExecuteNonQuery throws out of the method and leaves the
        /// later steps unwritten.
        /// </summary>
        private void SaveReceipt()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            // Every statement below must run in OlTrSave, so that transaction must already be
            // begun on GeneralClass.con.
            cmd.Transaction = OlTrSave;

            //1. Save To vRwceipt
            AcTranType = "Receipt";
            // The first grid row supplies the header's Dr/Cr side (cell 1), ledger code (cell 6)
            // and column-5 amount. The literal 0 fills the column just before VouEntTypeCode.
            SQL = " Insert into vReceipt values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?) ";
            SetSaveParameters(cmd, GeneralClass.CompID, txtSno.Text, txtVoucherNo.Text, DateVoucher,
                dgv1.Rows[0].Cells[1].Value.ToString(), dgv1.Rows[0].Cells[6].Value, dgv1.Rows[0].Cells[5].Value, txtNarration.Text,
                txtChNo.Text, DateCheque, txtVouNoManual.Text, GeneralClass.FnYrCode, VouEntTypeCode);
            cmd.CommandText = SQL; cmd.ExecuteNonQuery();

            //2 .Save To tParLedgBillAdjust with ref to dgvDueSelected   
            for (int i = 0; i < dgvDueSelected.Rows.Count; i++)
            {
                // Only bills with a positive amount in column 3 are adjusted. A zero or negative
                // value is skipped, and a non-numeric value throws.
                if (Convert.ToDecimal(dgvDueSelected.Rows[i].Cells[3].Value) > 0)
                {
                    DateTime d1 = Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value);
                    SQL = " Insert into tParLedgBillAdjust values (?, ?, ?, ?, '0', ?, ?, ?, 0, ?, ?, ?, ?, 0, ? )";
                    // The bill date from column 2 is bound twice in yyyy-MM-dd form, once from d1
                    // and once converted again, filling two separate date columns.
                    SetSaveParameters(cmd, GeneralClass.CompID, AcTranType, dgv1.Rows[0].Cells[6].Value, dgvDueSelected.Rows[i].Cells[1].Value, txtVoucherNo.Text, DateVoucher,
                        dgvDueSelected.Rows[i].Cells[3].Value, dgvDueSelected.Rows[i].Cells[5].Value, dgvDueSelected.Rows[i].Cells[0].Value, d1.ToString("yyyy-MM-dd"), GeneralClass.FnYrCode, Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value).ToString("yyyy-MM-dd"));
                    cmd.CommandText = SQL; cmd.ExecuteNonQuery();
                }
            }

            //3. Save to vRecDetail
            //4. Save to tPartyLedger
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                // Rows with an empty ledger name in column 2 are skipped. The loop stops at
                // Rows.Count - 1, so the grid's last row is never posted.
                if (dgv1.Rows[i].Cells[2].Value.ToString() != "")
                {
                    // Dr rows post column 4 and Cr rows post column 5, each into a different
                    // tPartyLedger column. For example, a Dr row of 500 ends with 0, 0, 0, 500,
                    // FnYrCode, while a Cr row of 500 ends with 0, 0, 500, 0, FnYrCode.
                    if (dgv1.Rows[i].Cells[1].Value.ToString().CompareTo("Dr") == 0)
                    {
                        SQL = " Insert into tPartyLedger values (?, ?, ?, ?, '0', ?, ?, 0, 0, 0, ?, ?) ";
                        SetSaveParameters(cmd, GeneralClass.CompID, AcTranType, dgv1.Rows[i].Cells[6].Value, txtVoucherNo.Text, txtVoucherNo.Text, DateVoucher,
                            dgv1.Rows[i].Cells[4].Value, GeneralClass.FnYrCode);
                        cmd.CommandText = SQL; cmd.ExecuteNonQuery();

                        SQL = " Insert into vRecDetail values (?, ?, ?, ?, ?, ?, ?) ";
                        // The grid index i is stored as the detail line number, so skipped rows
                        // leave gaps in the sequence.
                        SetSaveParameters(cmd, GeneralClass.CompID, txtVoucherNo.Text, i, dgv1.Rows[i].Cells[1].Value.ToString(),
                            dgv1.Rows[i].Cells[6].Value, dgv1.Rows[i].Cells[4].Value, GeneralClass.FnYrCode);
                        cmd.CommandText = SQL; cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        // Unlike the Dr branch, the credit amount is converted to decimal before
                        // binding, so a non-numeric cell throws here.
                        SQL = " Insert into tPartyLedger values (?, ?, ?, ?, '0', ?, ?, 0, 0, ?, 0, ?) ";
                        SetSaveParameters(cmd, GeneralClass.CompID, AcTranType, dgv1.Rows[i].Cells[6].Value, txtVoucherNo.Text, txtVoucherNo.Text, DateVoucher,
                            Convert.ToDecimal(dgv1.Rows[i].Cells[5].Value), GeneralClass.FnYrCode);
                        cmd.CommandText = SQL; cmd.ExecuteNonQuery();

                        SQL = " Insert into vRecDetail values (?, ?, ?, ?, ?, ?, ?) ";
                        SetSaveParameters(cmd, GeneralClass.CompID, txtVoucherNo.Text, i, dgv1.Rows[i].Cells[1].Value.ToString(),
                            dgv1.Rows[i].Cells[6].Value, dgv1.Rows[i].Cells[5].Value, GeneralClass.FnYrCode);
                        cmd.CommandText = SQL; cmd.ExecuteNonQuery();
                    }
                }
            }

            //5. Save to tBankReconciliation
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                string LedgCode = "";
                try
                {
                    // First throws when no row of dtLedgDet has this trimmed name, and ToString
                    // throws on a null cell. The catch swallows both, leaving LedgCode empty, so
                    // that grid row gets no reconciliation entry.
                    LedgCode = dtLedgDet.AsEnumerable().Where(d => d["LdgName"].ToString().CompareTo(dgv1.Rows[i].Cells[2].Value.ToString().Trim()) == 0).Select(d => d["LdgCode"].ToString()).First();
                }
                catch (Exception)
                {
                }

                if (LedgCode != "") 
                {
                    decimal BkRecAmt = 0;
                    // The reconciliation amount is taken from the side the row is posted on:
                    // column 4 for Dr, column 5 otherwise.
                    if (dgv1.Rows[i].Cells[1].Value.ToString().CompareTo("Dr") == 0)
                        BkRecAmt = Convert.ToDecimal(dgv1.Rows[i].Cells[4].Value);
                    else BkRecAmt = Convert.ToDecimal(dgv1.Rows[i].Cells[5].Value);

                    // A row is inserted unless both BankRecUpdateOnly and StatusCheck are set. For
                    // example, a voucher with StatusCheck false is always inserted. One with both
                    // flags true is updated in place.
                    if (!BankRecUpdateOnly || !StatusCheck)
                    {
                        // New rows get '1900-01-01' and an empty string as their last two values.
                        SQL = " Insert Into tBankReconciliation Values (?, ?, ?, ?, ?, ?, ?, ?, ?, '1900-01-01', '')";
                        SetSaveParameters(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, LedgCode,
                          AcTranType, txtVoucherNo.Text, dtpVoucherDate.Value.ToString("yyyy-MM-dd"), BkRecAmt,
                          dgv1.Rows[i].Cells[1].Value.ToString(), txtChNo.Text);
                        cmd.CommandText = SQL; cmd.ExecuteNonQuery();
                    }
                    else
                        UpdateBankReconciliation(cmd, AcTranType, LedgCode, BkRecAmt);
                }
            }

            //6. Save Transaction Log
            string tMessage = "UPDATE";
            // StatusCheck true is logged as UPDATE, false as SAVE.
            if (!StatusCheck) tMessage = "SAVE";
            SQL = " Insert Into tRansact Values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            // Every value except the company and year codes is stored as CryptorEngine.Encrypt
            // output rather than plain text. The first grid row's ledger name and the debit total
            // text identify the voucher in the log.
            SetSaveParameters(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, CryptorEngine.Encrypt(AcTranType, true), CryptorEngine.Encrypt(tMessage, true),
                    CryptorEngine.Encrypt(dgv1.Rows[0].Cells[2].Value.ToString(), true), CryptorEngine.Encrypt(txtVoucherNo.Text, true),
                    CryptorEngine.Encrypt(dtpVoucherDate.Value.ToString(), true), CryptorEngine.Encrypt(txtTotalDr.Text, true), CryptorEngine.Encrypt(GeneralClass.UserCode, true),
                    CryptorEngine.Encrypt(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm tt"), true));
            cmd.CommandText = SQL; cmd.ExecuteNonQuery();
        }
        #endregion
        #region SaveReceiptOther
        /// <summary>
        /// Follows the same steps and grid columns as SaveReceipt, but writes to vReceiptOther and
        /// vRecOtherDetail under the type 'Receipt (Other)'. It has no bank reconciliation step, so
        /// no tBankReconciliation rows are written or updated here.
        /// </summary>
        private void SaveReceiptOther()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            //1. Save To vReceiptOther
            AcTranType = "Receipt (Other)";
            SQL = " Insert into dbo.vReceiptOther values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?) ";
            SetSaveParameters(cmd, GeneralClass.CompID, txtSno.Text, txtVoucherNo.Text, DateVoucher,
                dgv1.Rows[0].Cells[1].Value.ToString(), dgv1.Rows[0].Cells[6].Value, dgv1.Rows[0].Cells[5].Value, txtNarration.Text,
                txtChNo.Text, DateCheque, txtVouNoManual.Text, GeneralClass.FnYrCode, VouEntTypeCode);
            cmd.CommandText = SQL; cmd.ExecuteNonQuery();

            //2 .Save To tParLedgBillAdjust with ref to dgvDueSelected   
            for (int i = 0; i < dgvDueSelected.Rows.Count; i++)
            {
                // Bill adjustments and party ledger rows go to the same tables as plain receipts,
                // told apart only by the 'Receipt (Other)' type set above.
                if (Convert.ToDecimal(dgvDueSelected.Rows[i].Cells[3].Value) > 0)
                {
                    DateTime d1 = Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value);
                    SQL = " Insert into tParLedgBillAdjust values (?, ?, ?, ?, '0', ?, ?, ?, 0, ?, ?, ?, ?, 0, ? )";
                    SetSaveParameters(cmd, GeneralClass.CompID, AcTranType, dgv1.Rows[0].Cells[6].Value, dgvDueSelected.Rows[i].Cells[1].Value, txtVoucherNo.Text, DateVoucher,
                        dgvDueSelected.Rows[i].Cells[3].Value, dgvDueSelected.Rows[i].Cells[5].Value, dgvDueSelected.Rows[i].Cells[0].Value, d1.ToString("yyyy-MM-dd"), GeneralClass.FnYrCode, Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value).ToString("yyyy-MM-dd"));
                    cmd.CommandText = SQL; cmd.ExecuteNonQuery();
                }
            }

            //3. Save to vRecOtherDetail
            //4. Save to tPartyLedger
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                if (dgv1.Rows[i].Cells[2].Value.ToString() != "")
                {
                    if (dgv1.Rows[i].Cells[1].Value.ToString().CompareTo("Dr") == 0)
                    {
                        SQL = " Insert into tPartyLedger values (?, ?, ?, ?, '0', ?, ?, 0, 0, 0, ?, ?) ";
                        SetSaveParameters(cmd, GeneralClass.CompID, AcTranType, dgv1.Rows[i].Cells[6].Value, txtVoucherNo.Text, txtVoucherNo.Text, DateVoucher,
                            dgv1.Rows[i].Cells[4].Value, GeneralClass.FnYrCode);
                        cmd.CommandText = SQL; cmd.ExecuteNonQuery();

                        SQL = " Insert into dbo.vRecOtherDetail values (?, ?, ?, ?, ?, ?, ?) ";
                        // As in SaveReceipt, i is stored as the detail line number.
                        SetSaveParameters(cmd, GeneralClass.CompID, txtVoucherNo.Text, i, dgv1.Rows[i].Cells[1].Value.ToString(),
                            dgv1.Rows[i].Cells[6].Value, dgv1.Rows[i].Cells[4].Value, GeneralClass.FnYrCode);
                        cmd.CommandText = SQL; cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        SQL = " Insert into tPartyLedger values (?, ?, ?, ?, '0', ?, ?, 0, 0, ?, 0, ?) ";
                        SetSaveParameters(cmd, GeneralClass.CompID, AcTranType, dgv1.Rows[i].Cells[6].Value, txtVoucherNo.Text, txtVoucherNo.Text, DateVoucher,
                            Convert.ToDecimal(dgv1.Rows[i].Cells[5].Value), GeneralClass.FnYrCode);
                        cmd.CommandText = SQL; cmd.ExecuteNonQuery();

                        SQL = " Insert into dbo.vRecOtherDetail values (?, ?, ?, ?, ?, ?, ?) ";
                        SetSaveParameters(cmd, GeneralClass.CompID, txtVoucherNo.Text, i, dgv1.Rows[i].Cells[1].Value.ToString(),
                            dgv1.Rows[i].Cells[6].Value, dgv1.Rows[i].Cells[5].Value, GeneralClass.FnYrCode);
                        cmd.CommandText = SQL; cmd.ExecuteNonQuery();
                    }
                }
            }

            //5. Save Transaction Log
            string tMessage = "UPDATE";
            // This log row carries the 'Receipt (Other)' type, with SAVE or UPDATE chosen by
            // StatusCheck as in SaveReceipt.
            if (!StatusCheck) tMessage = "SAVE";
            SQL = " Insert Into tRansact Values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            SetSaveParameters(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, CryptorEngine.Encrypt(AcTranType, true), CryptorEngine.Encrypt(tMessage, true),
                    CryptorEngine.Encrypt(dgv1.Rows[0].Cells[2].Value.ToString(), true), CryptorEngine.Encrypt(txtVoucherNo.Text, true),
                    CryptorEngine.Encrypt(dtpVoucherDate.Value.ToString(), true), CryptorEngine.Encrypt(txtTotalDr.Text, true), CryptorEngine.Encrypt(GeneralClass.UserCode, true),
                    CryptorEngine.Encrypt(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm tt"), true));
            cmd.CommandText = SQL; cmd.ExecuteNonQuery();
        }
        #endregion
    }
}
