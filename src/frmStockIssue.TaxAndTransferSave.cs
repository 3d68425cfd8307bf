/*
 * Saves a stock issue's tax, excise and item rows into the database, using the transaction
 * OlTrSave already open on GeneralClass.con, so the caller must start that transaction and later
 * commit or roll it back. Tax, excise and store names shown in the grids are turned into codes by
 * looking them up in dtTaxMasters, dtExcMasters and dtStores. Each item row writes one detail
 * record and then two product ledger records: one taking the quantity out of the source store and
 * one putting it into the target store. AddParams rebinds the one reused command before each
 * insert.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmStockIssue : Form
    {
        /// <summary>
        /// OleDb binds "?" placeholders by position, so the values must follow the table's column
        /// order. Null becomes DBNull.Value so it is stored as a database NULL.
        /// </summary>
        private static void AddParams(OleDbCommand cmd, params object[] values)
        {
            // The same command object is reused for every insert, so the previous statement's
            // parameters must be removed first.
            cmd.Parameters.Clear();
            foreach (object v in values)
                cmd.Parameters.AddWithValue("?", v ?? DBNull.Value);
        }

        //--------- Save StockIssue Tax and Excise from Dg ----------
        private void SaveStIssueTaxExcGrid()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            // The last grid row is skipped. The loop index is stored as the line number, starting
            // at 0.
            for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
            {
                // First() throws if no master row has this tax name, and a null name cell throws
                // as well. Either way the save stops inside the transaction.
                CodeTax = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == (dgvTaxDetails.Rows[i].Cells[0].Value).ToString()).Select(d => d["TaxCode"].ToString()).First();

                SQL = " Insert into tTaxStIssue values (?,?,?,?, ?, ?,?)";
                cmd.CommandText = SQL;
                AddParams(cmd, GeneralClass.CompID, txtStIssueNo.Text.Trim(), i, CodeTax, dgvTaxDetails.Rows[i].Cells[1].Value, dgvTaxDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
            }

            // Excise rows are saved the same way as tax rows, with their own line numbers that
            // also start at 0.
            for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
            {
                CodeExcise = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == (dgvExciseDetails.Rows[i].Cells[0].Value).ToString()).Select(d => d["ExcCode"].ToString()).First();

                SQL = " Insert into tExcStIssue values (?,?,?,?, ?, ?,?) ";
                cmd.CommandText = SQL;
                AddParams(cmd, GeneralClass.CompID, txtStIssueNo.Text.Trim(), i, CodeExcise, dgvExciseDetails.Rows[i].Cells[1].Value, dgvExciseDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

            }
        }

        //-- StockIssue Details dgv Save
        private void SaveStoreTransfer()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            decimal TotQty;
            decimal TotQtyNeg;

            // Rows with an empty SrNo cell are skipped. The last grid row is excluded, as in the
            // tax loop.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                if (dgv1.Rows[i].Cells[(int)StockIssueEn.SrNo].Value != null)
                {
                    // The codes are reset so that rows of a non-PROD company store empty codes
                    // instead of the previous row's values.
                    CodeExcise = ""; CodeTax = "";

                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        CodeExcise = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == (dgv1.Rows[i].Cells[(int)StockIssueEn.ExciseApp].Value).ToString()).Select(d => d["ExcCode"].ToString()).First();
                        CodeTax = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == (dgv1.Rows[i].Cells[(int)StockIssueEn.TaxApp].Value).ToString()).Select(d => d["TaxCode"].ToString()).First();
                    }

                    mfg = dgv1.Rows[i].Cells[(int)StockIssueEn.MfgDate].Value.ToString().Trim();
                    exp = dgv1.Rows[i].Cells[(int)StockIssueEn.ExpDate].Value.ToString().Trim();

                    // A month/year text becomes year-month-1. For example, "03/2024" (length 7)
                    // gives "2024-03-1", and "3/2024" (length 6) gives "2024-3-1". Texts shorter
                    // than 6 characters make Substring throw.
                    if (mfg.Length == 7)
                        DateMfg = mfg.Substring(3, 4) + "-" + mfg.Substring(0, 2) + "-" + 1;
                    else
                        DateMfg = mfg.Substring(2, 4) + "-" + mfg.Substring(0, 1) + "-" + 1;

                    // Expiry uses day 28, which exists in every month. For example, "12/2025"
                    // gives "2025-12-28".
                    if (exp.Length == 7)
                        DateExp = exp.Substring(3, 4) + "-" + exp.Substring(0, 2) + "-" + 28;
                    else
                        DateExp = exp.Substring(2, 4) + "-" + exp.Substring(0, 1) + "-" + 28;

                    // The source and target store names are mapped to codes. The from code goes on
                    // the outgoing ledger row and the to code on the incoming one.
                    StrCode = dtStores.AsEnumerable().Where(d => d["Store"].ToString() == (dgv1.Rows[i].Cells[(int)StockIssueEn.FromStore].Value).ToString()).Select(d => d["StorCode"].ToString()).First();
                    
                    StrCodeTo = dtStores.AsEnumerable().Where(d => d["Store"].ToString() == (dgv1.Rows[i].Cells[(int)StockIssueEn.ToStore].Value).ToString()).Select(d => d["StorCode"].ToString()).First();

                    // There are 24 placeholders, matched in order by the 24 values passed below.
                    SQL = " Insert into tStockIssueDetail values (?,?, ?, ?,?,?, ?, "
                        + "?, ?,?,  ?, "
                        + "?, ?,?,  "
                        + "?,?,?,?, "
                        + "?,?,   ?"
                        + ",?,?,? )";
                    cmd.CommandText = SQL;
                    AddParams(cmd, GeneralClass.CompID, txtStIssueNo.Text.Trim(), dgv1.Rows[i].Cells[(int)StockIssueEn.SrNo].Value,
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Code].Value.ToString().Trim(), dgv1.Rows[i].Cells[(int)StockIssueEn.Batch].Value.ToString().Trim(), DateMfg, DateExp,
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Qty].Value, dgv1.Rows[i].Cells[(int)StockIssueEn.Free].Value, dgv1.Rows[i].Cells[(int)StockIssueEn.DiscPer].Value, dgv1.Rows[i].Cells[(int)StockIssueEn.MRP].Value,
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Rate].Value, dgv1.Rows[i].Cells[(int)StockIssueEn.Amount].Value, CodeExcise,
                        dgv1.Rows[i].Cells[(int)StockIssueEn.ExciseOn].Value, CodeTax, dgv1.Rows[i].Cells[(int)StockIssueEn.TaxOn].Value, dgv1.Rows[i].Cells[(int)StockIssueEn.Remark1].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Remark2].Value.ToString().Trim(), dgv1.Rows[i].Cells[(int)StockIssueEn.OriginalTaxOn].Value.ToString().Trim(), dgv1.Rows[i].Cells[(int)StockIssueEn.OriginalExcOn].Value,
                        StrCode, StrCodeTo, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();

                    // Free quantity counts as stock moved. Convert.ToDecimal gives 0 for a null
                    // cell, so Qty 10 with Free 2 gives 12, and TotQtyNeg is -12.
                    TotQty = Convert.ToDecimal(dgv1.Rows[i].Cells[(int)StockIssueEn.Qty].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells[(int)StockIssueEn.Free].Value);
                    TotQtyNeg = -TotQty;

                    //--------------------- tProductLedger insert for Stock Issue (From Store) -----------------
                    if (cbInvoiceType.Text.Trim().Equals("StoreTrans"))
                        AcTranType = "Store Transfer";
                    else if (cbInvoiceType.Text.Trim().Equals("FinishTran"))
                        AcTranType = "Finish Transfer";

                    // This is the outgoing ledger row: the 5th, 6th and 7th values are 0, TotQty
                    // and -TotQty, for example 0, 12, -12. If the invoice type is neither
                    // "StoreTrans" nor "FinishTran", AcTranType keeps whatever value it had
                    // before.
                    SQL = " Insert into tProductLedger values ( ?,?, ?,?,?,? ,?,?, ?, ?,?, ?,?,  ?,?,?,?,?, ?,?)";
                    cmd.CommandText = SQL;
                    AddParams(cmd, GeneralClass.CompID, dgv1.Rows[i].Cells[(int)StockIssueEn.Code].Value.ToString().Trim(), txtStIssueNo.Text.Trim(), DateStIssue, 0, TotQty, TotQtyNeg, dgv1.Rows[i].Cells[(int)StockIssueEn.Batch].Value.ToString().Trim(), DateMfg, DateExp, dgv1.Rows[i].Cells[(int)StockIssueEn.Rate].Value, dgv1.Rows[i].Cells[(int)StockIssueEn.Rate].Value, dgv1.Rows[i].Cells[(int)StockIssueEn.PurchaseCost].Value, dgv1.Rows[i].Cells[(int)StockIssueEn.MRP].Value,
                        CodeParty, AcTranType, AcTranType, StrCode, dgv1.Rows[i].Cells[(int)StockIssueEn.ManufacturerCode].Value.ToString(), GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();


                    //--------------------- tProductLedger insert for Stock Issue (To Store) -----------------
                    SQL = " Insert into tProductLedger values ( ?,?, ?,?,?,? ,?,?, ?, ?,?, ?,?,  ?,?,?,?,?, ?,?)";
                    cmd.CommandText = SQL;
                    // This is the incoming ledger row: the same columns get TotQty, 0 and TotQty,
                    // for example 12, 0, 12, under the target store code. Together with the
                    // outgoing row, the store totals balance.
                    AddParams(cmd, GeneralClass.CompID, dgv1.Rows[i].Cells[(int)StockIssueEn.Code].Value.ToString().Trim(), txtStIssueNo.Text.Trim(), DateStIssue, TotQty, 0, TotQty, dgv1.Rows[i].Cells[(int)StockIssueEn.Batch].Value.ToString().Trim(), DateMfg, DateExp, dgv1.Rows[i].Cells[(int)StockIssueEn.Rate].Value, dgv1.Rows[i].Cells[(int)StockIssueEn.Rate].Value, dgv1.Rows[i].Cells[(int)StockIssueEn.PurchaseCost].Value, dgv1.Rows[i].Cells[(int)StockIssueEn.MRP].Value,
                        CodeParty, AcTranType, AcTranType, StrCodeTo, dgv1.Rows[i].Cells[(int)StockIssueEn.ManufacturerCode].Value.ToString(), GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
