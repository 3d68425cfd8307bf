/*
 * Saves each filled line of a counter sale grid: for every row it writes a sale detail record, a
 * negative stock movement in the product ledger and the row's rate into the product master, and,
 * when the row carries an order number, lowers the pending quantity on the linked sale order or
 * KOT line. All statements go through one OleDbCommand on GeneralClass.con inside the OlTrSave
 * transaction, so the caller must begin that transaction first and commit or roll it back
 * afterwards. Values are bound by position through AddParam.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmSaleCounterResta : Form, ICommon
    {
        private void SaleDetailSAVE()
        {
            //Insert tSaleDetail and tProductLedger
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            // With a pending local transaction on the connection, OleDb refuses to execute a
            // command whose Transaction is not set, so every statement below is enlisted here.
            cmd.Transaction = OlTrSave;

            string Lotno; decimal DbQty; decimal TQty;


            // The loop stops one short of Rows.Count, so the grid's last row is never saved.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                if (dgv1.Rows[i].Cells[0].Value != null)
                {
                    // These form fields are cleared per row so codes and dates from the previous
                    // row cannot carry over; Mfg and Exp must be empty before the comparisons
                    // below.
                    CodeExcise = "";
                    CodeTax = "";
                    DateMfg = ""; DateExp = "";
                    Mfg = ""; Exp = "";

                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // First() throws when no master row has the line's tax or excise name. The
                        // exception leaves this method with the transaction uncommitted.
                        CodeExcise = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == Convert.ToString(dgv1.Rows[i].Cells[15].Value)).Select(d => d["ExcCode"]).First().ToString();
                        CodeTax = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == Convert.ToString(dgv1.Rows[i].Cells[13].Value)).Select(d => d["TaxCode"]).First().ToString();
                    }

                    // Because Mfg was just cleared, this tests for an empty cell, which gets the
                    // fixed date 1900/01/01. Otherwise "03/2024" (length 7) becomes "2024/03/1"
                    // and "3/2024" becomes "2024/3/1".
                    if (dgv1.Rows[i].Cells[5].Value.ToString().CompareTo(Mfg) == 0)
                        DateMfg = "1900/01/01";
                    else
                    {
                        Mfg = dgv1.Rows[i].Cells[5].Value.ToString();
                        if (Mfg.Length == 7)
                            DateMfg = Mfg.Substring(3, 4) + "/" + Mfg.Substring(0, 2) + "/1";
                        else
                            DateMfg = Mfg.Substring(2, 4) + "/" + Mfg.Substring(0, 1) + "/1";
                    }

                    // Same rule for expiry, but dates fall on day 28, and an empty cell gives
                    // 1900/01/28.
                    if (dgv1.Rows[i].Cells[6].Value.ToString().CompareTo(Exp) == 0)
                        DateExp = "1900/01/28";
                    else
                    {
                        Exp = dgv1.Rows[i].Cells[6].Value.ToString();
                        if (Exp.Length == 7)
                            DateExp = Exp.Substring(3, 4) + "/" + Exp.Substring(0, 2) + "/28";
                        else
                            DateExp = Exp.Substring(2, 4) + "/" + Exp.Substring(0, 1) + "/28";
                    }

                    // Each row takes the first store whose type is Counter and retailer flag is N;
                    // First() throws if no such store exists.
                    StrCode = dtStores.AsEnumerable().Where(d => d["StorType"].ToString().CompareTo("Counter") == 0 && d["StorRetailer"].ToString().CompareTo("N") == 0).Select(d => d["StorCode"]).First().ToString();
                    Lotno = dgv1.Rows[i].Cells[4].Value.ToString().Trim();

                    // A blank lot number falls back to the invoice number, and the ledger insert
                    // below reuses that value.
                    if (Lotno.Trim() == "")
                        Lotno = txtInvoice.Text;

                    // OleDb binds ? placeholders by position and the statement has no column list,
                    // so the AddParam calls must match both the ? order and the table's column
                    // order; the literals fill fixed columns.
                    SQL = " Insert into tSaleDetail values (?,'Retail',?, ?,?,?, ?,?,?, 0,   ?, ? , ?, ?,  ?,?,?,?,?, ?,?, ?,  ?, ?, ?, ?,  ?,?,?, ?,?, ?,   ?, ?,? ,0,0,   ?, ? , ?, ?,   ? , ?,0, '') ";
                    cmd.Parameters.Clear();
                    AddParam(cmd, GeneralClass.CompID);
                    AddParam(cmd, txtInvoice.Text.Trim());
                    AddParam(cmd, dgv1.Rows[i].Cells[20].Value.ToString().Trim());
                    AddParam(cmd, i + 1);
                    AddParam(cmd, dgv1.Rows[i].Cells[17].Value.ToString().Trim());
                    AddParam(cmd, Lotno);
                    AddParam(cmd, DateMfg);
                    AddParam(cmd, DateExp);
                    AddParam(cmd, dgv1.Rows[i].Cells[8].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[9].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[10].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[11].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[12].Value);
                    AddParam(cmd, CodeExcise);
                    AddParam(cmd, dgv1.Rows[i].Cells[16].Value);
                    AddParam(cmd, CodeTax);
                    AddParam(cmd, dgv1.Rows[i].Cells[14].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[18].Value.ToString().Trim());
                    AddParam(cmd, dgv1.Rows[i].Cells[19].Value.ToString().Trim());
                    AddParam(cmd, dgv1.Rows[i].Cells[21].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[22].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[23].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[24].Value);
                    AddParam(cmd, StrCode);
                    AddParam(cmd, dgv1.Rows[i].Cells[26].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[27].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[28].Value.ToString());
                    AddParam(cmd, GeneralClass.FnYrCode);
                    AddParam(cmd, dgv1.Rows[i].Cells[29].Value.ToString());
                    AddParam(cmd, dgv1.Rows[i].Cells[31].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[32].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[33].Value.ToString());
                    AddParam(cmd, dgv1.Rows[i].Cells[8].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[7].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells["DcConversion"].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells["DcCessAmt"].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells["DcDisc2"].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells["DcDisc3"].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells["DcRemark3"].Value.ToString());
                    cmd.CommandText = SQL; cmd.ExecuteNonQuery();

                    // Convert.ToDecimal turns a null cell into 0. With 5 in cell 7 and 1 in cell
                    // 8, the ledger gets 6 and -6.
                    TQty = Convert.ToDecimal(dgv1.Rows[i].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);
                    DbQty = -TQty;
                    AcTranType = "Sale";

                    SQL = " Insert into tProductLedger values ( ?,?, ?,?,0,? ,?,?, ?, ?,?,?,   ?,?,?,?, ?,?,?,?)";
                    cmd.Parameters.Clear();
                    AddParam(cmd, GeneralClass.CompID);
                    AddParam(cmd, dgv1.Rows[i].Cells[17].Value.ToString().Trim());
                    AddParam(cmd, txtInvoice.Text.Trim());
                    // DateInvoice and CodeParty are form fields read as they stand, so they must
                    // be set before this method runs.
                    AddParam(cmd, DateInvoice);
                    AddParam(cmd, TQty);
                    AddParam(cmd, DbQty);
                    AddParam(cmd, Lotno);
                    AddParam(cmd, DateMfg);
                    AddParam(cmd, DateExp);
                    AddParam(cmd, dgv1.Rows[i].Cells[31].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[11].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[32].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[10].Value);
                    AddParam(cmd, CodeParty);
                    // The transaction type is bound twice and fills two ledger columns with
                    // "Sale".
                    AddParam(cmd, AcTranType);
                    AddParam(cmd, AcTranType);
                    AddParam(cmd, StrCode);
                    AddParam(cmd, Convert.ToString(dgv1.Rows[i].Cells[33].Value));
                    AddParam(cmd, GeneralClass.FnYrCode);
                    cmd.CommandText = SQL; cmd.ExecuteNonQuery();

                    // The product master rate is overwritten by each row, so when a product
                    // appears on several rows the last row's rate remains.
                    SQL = "Update mProduct set SaleRate= ?  where PrdCode=? ";
                    cmd.Parameters.Clear();
                    AddParam(cmd, dgv1.Rows[i].Cells[11].Value);
                    AddParam(cmd, dgv1.Rows[i].Cells[17].Value.ToString().Trim());
                    cmd.CommandText = SQL; cmd.ExecuteNonQuery();

                    //Sale Order / KOT Pending Qty Updation

                    if (dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().CompareTo("NA") != 0)
                    {
                        // The order's pending quantity drops by quantity plus free units read
                        // through named columns; an order number of "NA" means the row has no
                        // linked order.
                        TQty = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value);
                        // Restaurant companies reduce the KOT line and all others the sale order
                        // line; both statements take the same three parameters in the same order.
                        if (GeneralClass.CompSubType != "Restaurant")
                            SQL = " Update tSaleOrderDetail set SoPQty=SoPQTY-? Where SoPrdCode=? and  SoOrderNo=?  ";
                        else
                            SQL = " Update tKotDetails set KotPQty=KotPQty-? Where KotPrdCode=? and  KotNo=?  ";

                        cmd.Parameters.Clear();
                        AddParam(cmd, TQty);
                        AddParam(cmd, dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                        AddParam(cmd, dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().Trim());
                        cmd.CommandText = SQL; cmd.ExecuteNonQuery();
                    }

                }
            }
        }

        private static void AddParam(OleDbCommand cmd, object value)
        {
            // A null value is swapped for DBNull.Value because OleDb treats a null parameter value
            // as not supplied rather than as SQL NULL; the "?" name is only a label, since binding
            // is positional.
            cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
        }
    }
}
