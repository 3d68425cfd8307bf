/*
 * Posts a purchase to the party ledger inside the open transaction OlTrSave: a party row for the
 * grand total, an optional bill-by-bill adjustment row with a due date, a round-off row, two fee
 * rows for WRB companies, and rows for freight, other, misc and each other-charges grid row. One
 * OleDbCommand is reused throughout, and AddLedgerParameters refills its parameters before every
 * insert. AcTranType and SQL are form fields overwritten at each step. Nothing here catches
 * exceptions, so a failed conversion or insert propagates out of SaveParty.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        private void SaveParty()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            // OleDb requires a command on a connection with a pending transaction to carry that
            // transaction, so every insert below shares OlTrSave and commits or rolls back with
            // it.
            cmd.Transaction = OlTrSave;
            AcTranType = "Purchase";

            SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
            // Twelve values fill the twelve placeholders by position. The grand total goes in the
            // eighth slot and the three amount slots after it are zero.
            AddLedgerParameters(cmd, GeneralClass.CompID, AcTranType, CodeParty,
                        txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(),
                        DateInward, Convert.ToDecimal(txtGrand.Text), 0, 0, 0, GeneralClass.FnYrCode);

            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            // The adjustment row is written only when BalType is exactly "Bill By Bill".
            if (BalType.CompareTo("Bill By Bill") == 0)
            {
                // The due date is the inward date plus the due days, so "30" in txtDueDays gives
                // thirty days later. Convert.ToInt16 throws on empty or non-numeric text and on
                // values above 32767.
                DateTime Dt = dtpInwardDate.Value.AddDays(Convert.ToInt16(txtDueDays.Text));

                SQL = " Insert into tParLedgBillAdjust values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ";
                // Fifteen values match the fifteen placeholders. The description joins the
                // untrimmed invoice number with an unpadded day-month-year, so invoice A12 on day
                // 5 of month 1 reads "A12 Dt. 5-1-" followed by the year. Both dates go in as
                // formatted strings, and the grand total appears twice.
                AddLedgerParameters(cmd, GeneralClass.CompID, AcTranType, CodeParty,
                                 txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(),
                                 DateInward, Convert.ToDecimal(txtGrand.Text), 0,
                                 txtInvoiceNo.Text + " Dt. " + dtpInvoiceDate.Value.Day +
                                 "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year, " ",
                                 dtpInvoiceDate.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode, Convert.ToDecimal(txtGrand.Text),
                                 Dt.ToString("yyyy-MM-dd"));

                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }

            // The round-off row is written every time, even when txtRound holds zero, with the
            // amount in the eleventh slot.
            AcTranType = "Round Off";

            SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
            AddLedgerParameters(cmd, GeneralClass.CompID, AcTranType, RoffCode,
                        txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(),
                        DateInward, 0, 0, 0, Convert.ToDecimal(txtRound.Text), GeneralClass.FnYrCode);

            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            // Common entry for WRB mom fee and assessment fee
            if (GeneralClass.CompType == "WRB")
            {
                // The two fee rows carry their amounts in the tenth slot, unlike the charge rows,
                // which use the eleventh.
                AcTranType = "Adhibhar on Purchase";
                string ledcode = GeneralClass.AdhibharWrbLedgerCode;

                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                AddLedgerParameters(cmd, GeneralClass.CompID, AcTranType, ledcode,
                               txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(),
                               DateInward, 0, 0, MomFeeLiqValue, 0, GeneralClass.FnYrCode);

                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                AcTranType = "Assessment on Purchase";
                ledcode = GeneralClass.AssessmentWrbLedgerCode;

                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                AddLedgerParameters(cmd, GeneralClass.CompID, AcTranType, ledcode,
                               txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(),
                               DateInward, 0, 0, MomFeeBeerValue, 0, GeneralClass.FnYrCode);

                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }

            // Because && short-circuits, txtFreight is parsed only after a freight ledger is
            // chosen. A zero amount skips the row.
            if (cbFreight.Text != "" && Convert.ToDecimal(txtFreight.Text) != 0)
            {
                AcTranType = "Freight (Purchase)";
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                AddLedgerParameters(cmd, GeneralClass.CompID, AcTranType, FreightCode,
                        txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(),
                        DateInward, 0, 0, 0, Convert.ToDecimal(txtFreight.Text), GeneralClass.FnYrCode);

                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }

            // The "Other" row is skipped only for the "Tyre" subtype and has no zero-amount check.
            // Both inner branches insert the same row.
            if (GeneralClass.CompSubType != "Tyre")
            {
                if (GeneralClass.CompType != "WRB")
                {
                    AcTranType = "Other (Purchase)";
                    SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                    AddLedgerParameters(cmd, GeneralClass.CompID, AcTranType, OtherCode,
                            txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(),
                            DateInward, 0, 0, 0, Convert.ToDecimal(txtOther.Text), GeneralClass.FnYrCode);

                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    AcTranType = "Other (Purchase)";
                    SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                    AddLedgerParameters(cmd, GeneralClass.CompID, AcTranType, OtherCode,
                              txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(),
                              DateInward, 0, 0, 0, Convert.ToDecimal(txtOther.Text), GeneralClass.FnYrCode);

                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
            }

            // Like freight, misc needs a chosen ledger and a nonzero amount.
            if (cbMisc.Text != "" && Convert.ToDecimal(txtMisc.Text) != 0)
            {
                AcTranType = "Misc (Purchase)";
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                AddLedgerParameters(cmd, GeneralClass.CompID, AcTranType, MiscCode,
                        txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(),
                        DateInward, 0, 0, 0, Convert.ToDecimal(txtMisc.Text), GeneralClass.FnYrCode);

                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }

            // Rows are posted only when the grid has more than one row and the first cell is
            // filled.
            if (dgvOtherCharges.RowCount > 1 && dgvOtherCharges.Rows[0].Cells[0].Value != null)
            {
                // The loop stops before the last grid row, so three rows post rows 0 and 1. Cell 4
                // supplies the ledger code and cell 1 the amount.
                for (int i = 0; i < dgvOtherCharges.RowCount - 1; i++)
                {
                    AcTranType = "Other Charges (Purchase)";

                    SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                    AddLedgerParameters(cmd, GeneralClass.CompID, AcTranType, dgvOtherCharges.Rows[i].Cells[4].Value.ToString(),
                        txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(),
                        DateInward, 0, 0, 0,
                        Convert.ToDecimal(dgvOtherCharges.Rows[i].Cells[1].Value), GeneralClass.FnYrCode);

                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The previous insert's parameters are cleared so they are not carried over. OleDb binds
        /// "?" placeholders by position, so the repeated name does not matter. A null value is sent
        /// as an empty string, and literal 0 arguments arrive as boxed integers.
        /// </summary>
        private static void AddLedgerParameters(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
            {
                cmd.Parameters.AddWithValue("?", value ?? string.Empty);
            }
        }
    }
}
