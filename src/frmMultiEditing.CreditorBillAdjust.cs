/*
 * Rebuilds the bill-by-bill adjustment rows of creditor ledgers from their party-ledger entries,
 * using one database transaction per ledger. For each ledger code in dtLedgerForLdgBal,
 * ProcessOnAcToBillByBillForCreditorsNew reads that ledger's entries and clears its rows in
 * tParLedgBillAdjust. It then writes each credit as an open bill and settles debits against
 * credits oldest first, writing one row per pairing through InsertBillAdjust. It finishes by
 * setting the ledger's BalanceType from cbBalanceTypeLdgBal and committing. InsertBillAdjust runs
 * on the caller's command and transaction, so it replaces that command's text and parameters and
 * leaves the parameter list empty for the next statement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
namespace DRATAVIO
{
    public partial class frmMultiEditing : Form, ICommon
    {
        private void ProcessOnAcToBillByBillForCreditorsNew()
        {
            // The codes are copied into a list up front, so each ledger is processed in its own
            // loop pass with its own try block.
            List<string> LstLedgerCodes = dtLedgerForLdgBal.AsEnumerable().Select(d => d["LdgCode"].ToString()).ToList();
            for (int i = 0; i < LstLedgerCodes.Count; i++)
            {
                try
                {
                    string LedgerCodeValue = LstLedgerCodes[i].ToString();
                    // The quote-doubled copy goes only into concatenated SQL; the raw
                    // LedgerCodeValue goes into InsertBillAdjust parameters, where doubling quotes
                    // would store a different code.
                    string LedgerCode = LedgerCodeValue.Replace("'", "''");
                    // Ordering by date and then by credit sets the oldest-first order in which
                    // credits are consumed and debits are matched below.
                    SQL = " Select PLTranType, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, (PLpTotal+PLCredit) as Credit, (PLsTotal+PLDebit) as Debit, FnYrCode from tPartyLedger "
                        + " Where PLLdgCode='" + LedgerCode + "' and CompId='" + GeneralClass.CompID + "' Order by PLTranDate, PLCredit ";
                    DataTable dtTable = GeneralClass.SelectionQuery(SQL);
                    // A ledger with zero or one entry is skipped entirely, so its existing
                    // adjustment rows and BalanceType stay as they were.
                    if (dtTable.Rows.Count > 1)
                    {
                        try
                        {
                            OlTrSave = null;
                            // The delete, all inserts and the BalanceType update share this
                            // transaction, so one failure undoes the whole ledger.
                            OlTrSave = GeneralClass.con.BeginTransaction();
                            OleDbCommand OlCmdItem = new OleDbCommand();
                            OlCmdItem.Connection = GeneralClass.con;
                            OlCmdItem.Transaction = OlTrSave;
                            //Clear Latest Entries
                            SQL = " Delete from tParLedgBillAdjust Where CompId='" + GeneralClass.CompID + "' and PlaLdgCode='" + LedgerCode + "' ";
                            // Deleting first lets the method be rerun without duplicating
                            // adjustment rows.
                            OlCmdItem.CommandText = SQL;
                            OlCmdItem.ExecuteNonQuery();
                            string AdjReftype = "";
                            List<string> LstPurCrNos = dtTable.AsEnumerable()
                                .Where(r => Convert.ToDecimal(r["Credit"]) > 0)
                                .Select(d => d["PLTranNo"].ToString()).ToList();
                            for (int j = 0; j < LstPurCrNos.Count; j++)
                            {
                                // Single throws if two entries share a PLTranNo; the catch below
                                // then rolls back this ledger.
                                DataRow drC = dtTable.AsEnumerable()
                                    .Where(d => d["PLTranNo"].ToString() == LstPurCrNos[j].ToString())
                                    .Single();
                                AdjReftype = "New Ref";
                                InsertBillAdjust(OlCmdItem, GeneralClass.CompID.ToString(), drC["PLTranType"].ToString(), LedgerCodeValue, drC["PLInvoiceNo"].ToString(),
                                    drC["PLInwardNo"].ToString(), LstPurCrNos[j].ToString(), Convert.ToDateTime(drC["PLTranDate"]).ToString("yyyy-MM-dd"),
                                    Convert.ToDecimal(drC["Credit"]), 0, AdjReftype, drC["FnYrCode"].ToString());
                            }
                            //************* Now Take Debit  *****************
                            DataTable dtDebit = new DataTable();
                            DataTable dtTableAfterComparision = new DataTable();
                            try
                            {
                                // CopyToDataTable throws when no row matches; the empty catch
                                // keeps the fresh empty table, so Rows.Count is 0 rather than the
                                // code failing.
                                dtDebit = dtTable.AsEnumerable().Where(r => Convert.ToDecimal(r["Debit"]) > 0).CopyToDataTable();
                            }
                            catch (Exception)
                            { }
                            try
                            {
                                // Credits are copied into their own table because their Credit
                                // values are reduced in place while matching.
                                dtTableAfterComparision = dtTable.AsEnumerable().Where(r => Convert.ToDecimal(r["Credit"]) > 0).CopyToDataTable();
                            }
                            catch (Exception)
                            { }
                            if (dtDebit.Rows.Count > 0)
                            {
                                // k is reset to 0 on every pass, so the loop simply continues
                                // while at least one debit row remains (after a pass k is 1, and 1
                                // <= Count). Each pass removes or shrinks the first debit.
                                for (int k = 0; k <= dtDebit.Rows.Count; k++)
                                {
                                    k = 0;
                                    // Remaining debits stay positive, because a debit is only
                                    // reduced by a credit smaller than itself.
                                    DataRow dr = dtDebit.AsEnumerable().Where(d => d["Debit"] != DBNull.Value && Convert.ToDecimal(d["Debit"]) > 0).First();
                                    decimal DebitX = Convert.ToDecimal(dr["Debit"]);
                                    if (DebitX > 0 && dtTableAfterComparision.Rows.Count > 0)
                                    {
                                        // kk is reset, so only the first credit row is used. If
                                        // removing a credit leaves exactly one, kk becomes 1 and
                                        // the loop exits; the outer loop then retries the same
                                        // reduced debit.
                                        for (int kk = 0; kk < dtTableAfterComparision.Rows.Count; kk++)
                                        {
                                            kk = 0;
                                            decimal CreditX = Convert.ToDecimal(dtTableAfterComparision.Rows[0]["Credit"]);
                                            // Example with credits 100 and 50 and a debit of 120.
                                            // Since 120 > 100, an Adj Ref of 100 is written and
                                            // the first credit is dropped, leaving the debit at
                                            // 20. On the next pass, 20 <= 50 writes an Adj Ref of
                                            // 20 and leaves 30 on the second credit.
                                            if (DebitX <= CreditX)
                                            {
                                                AdjReftype = "Adj Ref";
                                                // The invoice number comes from the credit bill
                                                // being settled, while the transaction number, date
                                                // and year come from the debit.
                                                InsertBillAdjust(OlCmdItem, GeneralClass.CompID.ToString(), dr["PLTranType"].ToString(), LedgerCodeValue, dtTableAfterComparision.Rows[0]["PLInvoiceNo"].ToString(),
                                                    dr["PLInwardNo"].ToString(), dr["PLTranNo"].ToString(), Convert.ToDateTime(dr["PLTranDate"]).ToString("yyyy-MM-dd"),
                                                    0, DebitX, AdjReftype, dr["FnYrCode"].ToString());
                                                // The reduced credit stays on the row so later
                                                // debits consume the remainder.
                                                dtTableAfterComparision.Rows[0]["Credit"] = (Convert.ToDecimal(dtTableAfterComparision.Rows[0]["Credit"]) - DebitX);
                                                dtDebit.Rows.RemoveAt(0);
                                                CreditX = CreditX - DebitX;
                                                DebitX = 0;
                                                break;
                                            }
                                            else
                                            {
                                                AdjReftype = "Adj Ref";
                                                // Here kk is always 0, so this is the same first
                                                // credit row used above.
                                                InsertBillAdjust(OlCmdItem, GeneralClass.CompID.ToString(), dr["PLTranType"].ToString(), LedgerCodeValue, dtTableAfterComparision.Rows[kk]["PLInvoiceNo"].ToString(),
                                                    dr["PLInwardNo"].ToString(), dr["PLTranNo"].ToString(), Convert.ToDateTime(dr["PLTranDate"]).ToString("yyyy-MM-dd"),
                                                    0, CreditX, AdjReftype, dr["FnYrCode"].ToString());
                                                // The fully used credit is removed, and the debit
                                                // row keeps only its unsettled remainder.
                                                dtTableAfterComparision.Rows.RemoveAt(0);
                                                dtDebit.Rows[0]["Debit"] = (Convert.ToDecimal(dtDebit.Rows[0]["Debit"]) - CreditX);
                                                DebitX = DebitX - CreditX;
                                                CreditX = 0;
                                                if (DebitX == 0)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //*** New Ref
                                        AdjReftype = "New Ref";
                                        // With no credits left, the whole remaining debit is
                                        // recorded as a New Ref under its own invoice number.
                                        InsertBillAdjust(OlCmdItem, GeneralClass.CompID.ToString(), dr["PLTranType"].ToString(), LedgerCodeValue, dr["PLInvoiceNo"].ToString(),
                                            dr["PLInwardNo"].ToString(), dr["PLTranNo"].ToString(), Convert.ToDateTime(dr["PLTranDate"]).ToString("yyyy-MM-dd"),
                                            0, DebitX, AdjReftype, dr["FnYrCode"].ToString());
                                        dtDebit.Rows.RemoveAt(0);
                                        DebitX = 0;
                                    }
                                }
                            }
                            //########## End - BtoB
                            if (GeneralClass.JointMastersReqrd == "False")
                            {
                                SQL = " Update mLedger Set BalanceType='" + cbBalanceTypeLdgBal.Text.Replace("'", "''") + "' Where LdgCode='" + LedgerCode + "' ";
                            }
                            else
                            {
                                SQL = " Update mLedger Set BalanceType='" + cbBalanceTypeLdgBal.Text.Replace("'", "''") + "' Where LdgCode='" + LedgerCode + "' and CompId='" + GeneralClass.CompID + "' ";
                            }
                            OlCmdItem.CommandText = SQL;
                            OlCmdItem.ExecuteNonQuery();
                            // Committing after the BalanceType update makes a ledger's adjustments
                            // and its balance type change together.
                            OlTrSave.Commit();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            // Rolling back restores the deleted rows for this ledger, and the loop
                            // goes on to the next ledger.
                            OlTrSave.Rollback();
                        }
                    }
                }
                catch (Exception ex1)
                {
                    // This catch reports errors raised outside the inner block, such as a failed
                    // select, and the loop continues.
                    MessageBox.Show(ex1.Message);
                    OlTrSave.Rollback();
                }
            }
            // This message is shown once, after every ledger has been tried.
            MessageBox.Show("Successfully updated", "DRATAVIO-Message",
            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Inserts one adjustment row through the given command, which must already carry the open
        /// connection and transaction.
        /// </summary>
        private static void InsertBillAdjust(OleDbCommand cmd, string compId, string tranType, string ledgerCode, string invoiceNo, string inwardNo,
            string tranNo, string tranDate, decimal credit, decimal debit, string adjRefType, string fnYrCode)
        {
            // The INSERT has no column list, so its values must follow the table's column order.
            // The constants ' ' and 0 fill two columns, and the 13 placeholders match the 13
            // parameters added below.
            cmd.CommandText = " Insert into tParLedgBillAdjust values (?, ?, ?, ?, ?, ?, ?, ?, ?, ' ', ?, ?, ?, 0, ? )";
            cmd.Parameters.Clear();
            // OleDb binds ? placeholders by position, so these names are ignored and only the
            // order of these calls matters.
            cmd.Parameters.AddWithValue("@CompId", compId);
            cmd.Parameters.AddWithValue("@TranType", tranType);
            cmd.Parameters.AddWithValue("@LdgCode", ledgerCode);
            cmd.Parameters.AddWithValue("@InvoiceNo", invoiceNo);
            cmd.Parameters.AddWithValue("@InwardNo", inwardNo);
            cmd.Parameters.AddWithValue("@TranNo", tranNo);
            cmd.Parameters.AddWithValue("@TranDate", tranDate);
            cmd.Parameters.AddWithValue("@Credit", credit);
            cmd.Parameters.AddWithValue("@Debit", debit);
            cmd.Parameters.AddWithValue("@AdjRefType", adjRefType);
            // The transaction date is also reused as the adjustment date and the entry date.
            cmd.Parameters.AddWithValue("@AdjDate", tranDate);
            cmd.Parameters.AddWithValue("@FnYrCode", fnYrCode);
            cmd.Parameters.AddWithValue("@EntryDate", tranDate);
            cmd.ExecuteNonQuery();
            // Clearing again ensures the caller's next plain SQL statement on this shared command
            // runs with no leftover parameters.
            cmd.Parameters.Clear();
        }
    }
}
