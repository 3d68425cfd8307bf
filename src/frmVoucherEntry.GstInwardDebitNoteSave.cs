/*
 * Writes either a GST inward journal voucher or a debit note from the form's grids into the
 * database, inside the transaction OlTrSave. Each save method builds one OleDbCommand on
 * GeneralClass.con and runs inserts in order: a header row taken from the first dgv1 row,
 * bill-adjustment rows from dgvDueSelected, then ledger and detail rows for every dgv1 row except
 * the last. Tax register rows are added when GST applies, and a tRansact row closes the sequence.
 * The command is reused, so each statement resets its positional parameters through one of the two
 * helpers. The caller must set DateVoucher, VouEntTypeCode, TaxType, StatusCheck and OlTrSave
 * first; neither method commits or rolls back.
 */
using System;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace DRATAVIO
{
    public partial class frmVoucherEntry : Form, ICommon
    {
        /// <summary>
        /// OleDb binds "?" placeholders by position, not by name, so values must be passed in the
        /// same order as the placeholders appear in the SQL. Every value is sent as a string, and a
        /// null becomes an empty string through Convert.ToString.
        /// </summary>
        static void SetParameters(OleDbCommand command, params object[] values)
        {
            // The command object is reused across statements, so the previous statement's
            // parameters must be dropped before new ones are added.
            command.Parameters.Clear();
            foreach (object value in values)
                command.Parameters.AddWithValue("?", Convert.ToString(value));
        }

        /// <summary>
        /// Same positional binding as SetParameters, except decimals keep their numeric type so
        /// amounts and serial numbers are not sent as text. For example, 1250.50m binds as a
        /// decimal, while a cell holding "Dr" binds as the string "Dr".
        /// </summary>
        static void SetParameterValues(OleDbCommand command, params object[] values)
        {
            command.Parameters.Clear();
            foreach (object value in values)
                command.Parameters.AddWithValue("?", value is decimal ? value : Convert.ToString(value));
        }

        void SaveJournalGstInward()
        {

            OleDbCommand Com1 = new OleDbCommand();
            Com1.Connection = GeneralClass.con;
            // Enlisting in OlTrSave lets every insert below fail or succeed together with whatever
            // else the caller runs in that transaction.
            Com1.Transaction = OlTrSave;
            AcTranType = this.cbVoucherType.Text;

            // Company, voucher date, financial year, entry type and tax type are inlined; the nine
            // "?" values follow in the order passed on the next line.
            SQL = " Insert into vJournalGstInw values ('" + GeneralClass.CompID + "', ?, ?,'" + DateVoucher + "', ?, ?, ?, ?, ?,'" + GeneralClass.FnYrCode + "'," + 0 + ", '" + VouEntTypeCode + "',  ?, ?,'" + TaxType + "' )";
            Com1.CommandText = SQL;
            // The header amount comes from cell 5 of the first dgv1 row; the debit note header
            // reads cell 4 instead.
            SetParameterValues(Com1, Convert.ToDecimal(txtSno.Text), txtVoucherNo.Text, dgv1.Rows[0].Cells[1].Value.ToString(), dgv1.Rows[0].Cells[6].Value, Convert.ToDecimal(dgv1.Rows[0].Cells[5].Value), txtNarration.Text, txtVouNoManual.Text, cbGstType.Text, cbGstRegType.Text);
            Com1.ExecuteNonQuery();

            for (int i = 0; i < dgvDueSelected.Rows.Count; i++)
            {

                // Only due rows with a positive adjusted amount in cell 3 are written; zero or
                // negative rows are skipped.
                if (Convert.ToDecimal(dgvDueSelected.Rows[i].Cells[3].Value) > 0)
                {
                    // The side test trims the cell here, unlike the ledger loop below. A "Dr"
                    // first row puts the adjusted amount in the ninth column with 0 in the eighth,
                    // and the due date is formatted with slashes.
                    if (dgv1.Rows[0].Cells[1].Value.ToString().Trim().CompareTo("Dr") == 0)
                    {
                        DateTime DueDate = Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value);
                        SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + DateVoucher + "',  " + 0 + ", ?, ?, ?,'" + DueDate.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "',  " + 0 + ",'" + Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value).ToString("yyyy-MM-dd") + "' )";
                        Com1.CommandText = SQL;
                        SetParameterValues(Com1, dgv1.Rows[0].Cells[6].Value, dgvDueSelected.Rows[i].Cells[1].Value, txtVoucherNo.Text, Convert.ToDecimal(dgvDueSelected.Rows[i].Cells[3].Value), dgvDueSelected.Rows[i].Cells[5].Value, dgvDueSelected.Rows[i].Cells[0].Value);
                        Com1.ExecuteNonQuery();
                    }
                    else
                    {
                        DateTime DueDate = Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value);
                        // For a non-"Dr" first row, the amount placeholder moves to the eighth
                        // column and 0 fills the ninth. Both date columns use the dashed
                        // yyyy-MM-dd format.
                        SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + DateVoucher + "',  ?," + 0 + ", ?, ?,'" + DueDate.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "',  " + 0 + ",'" + Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value).ToString("yyyy-MM-dd") + "' )";
                        Com1.CommandText = SQL;
                        SetParameterValues(Com1, dgv1.Rows[0].Cells[6].Value, dgvDueSelected.Rows[i].Cells[1].Value, txtVoucherNo.Text, Convert.ToDecimal(dgvDueSelected.Rows[i].Cells[3].Value), dgvDueSelected.Rows[i].Cells[5].Value, dgvDueSelected.Rows[i].Cells[0].Value);
                        Com1.ExecuteNonQuery();
                    }
                }
            }

            // The last grid row is not posted, so a grid of N rows yields N-1 ledger and detail
            // entries.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {

                // Exact match without trimming: "Dr " with a trailing space falls to the else
                // branch.
                if (dgv1.Rows[i].Cells[1].Value.ToString().CompareTo("Dr") == 0)
                {
                    // Debit rows take the amount from cell 4 and place it in the eleventh column,
                    // after three zeros. The voucher number fills two placeholders.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + DateVoucher + "',  " + 0 + "," + 0 + "," + 0 + ", ?,'" + GeneralClass.FnYrCode + "') ";
                    Com1.CommandText = SQL;
                    SetParameterValues(Com1, dgv1.Rows[i].Cells[6].Value, txtVoucherNo.Text, txtVoucherNo.Text, Convert.ToDecimal(dgv1.Rows[i].Cells[4].Value));
                    Com1.ExecuteNonQuery();
                    // The loop index i is inlined as the detail line number. Cell 7 is sent as an
                    // extra trailing value that the debit note detail does not have.
                    SQL = " Insert into vJorGstInwDetail values ('" + GeneralClass.CompID + "', ?," + i + ", ?, ?, ?, '" + GeneralClass.FnYrCode + "', ?) ";
                    Com1.CommandText = SQL;
                    SetParameterValues(Com1, txtVoucherNo.Text, dgv1.Rows[i].Cells[1].Value.ToString(), dgv1.Rows[i].Cells[6].Value, Convert.ToDecimal(dgv1.Rows[i].Cells[4].Value), dgv1.Rows[i].Cells[7].Value.ToString());
                    Com1.ExecuteNonQuery();
                }
                else
                {
                    // Non-debit rows take the amount from cell 5 and place it in the tenth column,
                    // with a zero after it.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + DateVoucher + "',  " + 0 + "," + 0 + ", ?," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    Com1.CommandText = SQL;
                    SetParameterValues(Com1, dgv1.Rows[i].Cells[6].Value, txtVoucherNo.Text, txtVoucherNo.Text, Convert.ToDecimal(dgv1.Rows[i].Cells[5].Value));
                    Com1.ExecuteNonQuery();
                    SQL = " Insert into vJorGstInwDetail values ('" + GeneralClass.CompID + "', ?," + i + ", ?, ?, ?,  '" + GeneralClass.FnYrCode + "', ?) ";
                    Com1.CommandText = SQL;
                    SetParameterValues(Com1, txtVoucherNo.Text, dgv1.Rows[i].Cells[1].Value.ToString(), dgv1.Rows[i].Cells[6].Value, Convert.ToDecimal(dgv1.Rows[i].Cells[5].Value), dgv1.Rows[i].Cells[7].Value.ToString());
                    Com1.ExecuteNonQuery();
                }
            }

            // Gst Tax Register For Inward
            if (GeneralClass.TaxPattern == "GST" && cbGstType.Text == "GST")
            {
                // Runs only when both the company tax pattern and the chosen GST type are "GST".
                // As with dgv1, the last tax grid row is skipped, and i becomes the tax line
                // number.
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; ++i)
                {
                    // Maps the tax name in cell 0 to its code through dtTaxMas. First throws if no
                    // master row has that name, which stops the save at this point.
                    string TaxCode = (from d in dtTaxMas.AsEnumerable() where d["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString() select d["TaxCode"].ToString()).First();
                    SQL = " Insert Into tTaxJorGstInw Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', ?,   " + i + ", ?, ?, ?,  " + 0 + " )";
                    Com1.CommandText = SQL;
                    SetParameterValues(Com1, txtVoucherNo.Text, TaxCode, Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value), Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value));
                    Com1.ExecuteNonQuery();
                }
            }
            // End Register
            string IUOPT = "UPDATE"; if (!StatusCheck) IUOPT = "SAVE";
            // Writes a log row with every field passed through CryptorEngine.Encrypt. The
            // operation is "UPDATE" when StatusCheck is true and "SAVE" otherwise, and the account
            // comes from cell 2 of row 0.
            SQL = " Insert Into tRansact Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', '" + CryptorEngine.Encrypt(AcTranType, true) + "',  '" + CryptorEngine.Encrypt(IUOPT, true) + "', '" + CryptorEngine.Encrypt(dgv1.Rows[0].Cells[2].Value.ToString(), true) + "', '" + CryptorEngine.Encrypt(txtVoucherNo.Text, true) + "',  '" + CryptorEngine.Encrypt(dtpVoucherDate.Value.ToString(), true) + "', '" + CryptorEngine.Encrypt(txtTotalDr.Text, true) + "', '" + CryptorEngine.Encrypt(GeneralClass.UserCode, true) + "', '" + CryptorEngine.Encrypt(DateTime.Now.ToString("yyyy-MM-dd HH:mm tt"), true) + "')";
            Com1.CommandText = SQL;
            // Called with no values only to clear the tax or detail parameters left on the
            // command, since this statement has no placeholders.
            SetParameters(Com1);
            Com1.ExecuteNonQuery();
        }

        /// <summary>
        /// Saves a debit note with the same step order as the journal save, but writes to the debit
        /// note tables.
        /// </summary>
        void SaveDebitNote()
        {
            OleDbCommand Com1 = new OleDbCommand();
            Com1.Connection = GeneralClass.con;
            Com1.Transaction = OlTrSave;
            // The transaction type is fixed rather than read from cbVoucherType, so the ledger,
            // adjustment and log rows are all tagged "Debit Note".
            AcTranType = "Debit Note";

            SQL = " Insert into vDebitNote values ('" + GeneralClass.CompID + "', ?, ?,'" + DateVoucher + "', ?, ?, ?, ?, ?,'" + GeneralClass.FnYrCode + "'," + 0 + ", '" + VouEntTypeCode + "', ?, ?,'" + TaxType + "' )";
            Com1.CommandText = SQL;
            // Unlike the journal header, the amount comes from cell 4 of the first dgv1 row.
            SetParameterValues(Com1, Convert.ToDecimal(txtSno.Text), txtVoucherNo.Text, dgv1.Rows[0].Cells[1].Value.ToString(), dgv1.Rows[0].Cells[6].Value, Convert.ToDecimal(dgv1.Rows[0].Cells[4].Value), txtNarration.Text, txtVouNoManual.Text, cbGstType.Text, cbGstRegType.Text);
            Com1.ExecuteNonQuery();

            for (int i = 0; i < dgvDueSelected.Rows.Count; i++)
            {
                if (Convert.ToDecimal(dgvDueSelected.Rows[i].Cells[3].Value) > 0)
                {
                    DateTime DueDate = Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value);
                    // There is no branch on the first row's side here: every positive due row uses
                    // the layout with the amount in the ninth column and 0 in the eighth.
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + DateVoucher + "',  " + 0 + ", ?, ?, ?,'" + DueDate.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "',  " + 0 + ",'" + Convert.ToDateTime(dgvDueSelected.Rows[i].Cells[2].Value).ToString("yyyy-MM-dd") + "' )";
                    Com1.CommandText = SQL;
                    SetParameterValues(Com1, dgv1.Rows[0].Cells[6].Value, dgvDueSelected.Rows[i].Cells[1].Value, txtVoucherNo.Text, Convert.ToDecimal(dgvDueSelected.Rows[i].Cells[3].Value), dgvDueSelected.Rows[i].Cells[5].Value, dgvDueSelected.Rows[i].Cells[0].Value);
                    Com1.ExecuteNonQuery();
                }
            }

            // Debit rows post cell 4 and other rows post cell 5, with the same column placement as
            // the journal ledger loop.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                AcTranType = "Debit Note";
                if (dgv1.Rows[i].Cells[1].Value.ToString().CompareTo("Dr") == 0)
                {
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + DateVoucher + "',  " + 0 + "," + 0 + "," + 0 + ", ?,'" + GeneralClass.FnYrCode + "') ";
                    Com1.CommandText = SQL;
                    SetParameterValues(Com1, dgv1.Rows[i].Cells[6].Value, txtVoucherNo.Text, txtVoucherNo.Text, Convert.ToDecimal(dgv1.Rows[i].Cells[4].Value));
                    Com1.ExecuteNonQuery();
                    // The detail row carries side, party and amount under line number i, with no
                    // trailing cell 7 value.
                    SQL = " Insert into vDrNoteDetail values ('" + GeneralClass.CompID + "', ?," + i + ", ?, ?, ?,'" + GeneralClass.FnYrCode + "') ";
                    Com1.CommandText = SQL;
                    SetParameterValues(Com1, txtVoucherNo.Text, dgv1.Rows[i].Cells[1].Value.ToString(), dgv1.Rows[i].Cells[6].Value, Convert.ToDecimal(dgv1.Rows[i].Cells[4].Value));
                    Com1.ExecuteNonQuery();
                }
                else
                {
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + DateVoucher + "',  " + 0 + "," + 0 + ", ?," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    Com1.CommandText = SQL;
                    SetParameterValues(Com1, dgv1.Rows[i].Cells[6].Value, txtVoucherNo.Text, txtVoucherNo.Text, Convert.ToDecimal(dgv1.Rows[i].Cells[5].Value));
                    Com1.ExecuteNonQuery();
                    SQL = " Insert into vDrNoteDetail values ('" + GeneralClass.CompID + "', ?," + i + ", ?, ?, ?,'" + GeneralClass.FnYrCode + "') ";
                    Com1.CommandText = SQL;
                    SetParameterValues(Com1, txtVoucherNo.Text, dgv1.Rows[i].Cells[1].Value.ToString(), dgv1.Rows[i].Cells[6].Value, Convert.ToDecimal(dgv1.Rows[i].Cells[5].Value));
                    Com1.ExecuteNonQuery();
                }
            }

            // Gst Tax Register For Debitnote
            if (GeneralClass.TaxPattern == "GST" && cbGstType.Text == "GST")
            {
                // Tax rows go to the debit note tax table under the same GST condition, tax-name
                // lookup and skipped last row as the journal save.
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; ++i)
                {
                    string TaxCode = (from d in dtTaxMas.AsEnumerable() where d["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString() select d["TaxCode"].ToString()).First();
                    SQL = " Insert Into tTaxDebitNote Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', ?,   " + i + ", ?, ?, ?,  " + 0 + " )";
                    Com1.CommandText = SQL;
                    SetParameterValues(Com1, txtVoucherNo.Text, TaxCode, Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value), Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value));
                    Com1.ExecuteNonQuery();
                }
            }
            // End DebitNote
            string IUOPT = "UPDATE"; if (!StatusCheck) IUOPT = "SAVE";
            // The same encrypted log row as the journal save, with the transaction type always
            // "Debit Note".
            SQL = " Insert Into tRansact Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', '" + CryptorEngine.Encrypt(AcTranType, true) + "',  '" + CryptorEngine.Encrypt(IUOPT, true) + "', '" + CryptorEngine.Encrypt(dgv1.Rows[0].Cells[2].Value.ToString(), true) + "', '" + CryptorEngine.Encrypt(txtVoucherNo.Text, true) + "',  '" + CryptorEngine.Encrypt(dtpVoucherDate.Value.ToString(), true) + "', '" + CryptorEngine.Encrypt(txtTotalDr.Text, true) + "', '" + CryptorEngine.Encrypt(GeneralClass.UserCode, true) + "', '" + CryptorEngine.Encrypt(DateTime.Now.ToString("yyyy-MM-dd HH:mm tt"), true) + "')";
            Com1.CommandText = SQL;
            // Clears the parameters left by the previous insert before running this
            // placeholder-free statement.
            SetParameters(Com1);
            Com1.ExecuteNonQuery();
        }
    }
}
