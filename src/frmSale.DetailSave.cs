/*
 * Writes the detail rows of a sale into the database, all inside the transaction OlTrSave, which
 * the caller must have started. When bundles are enabled, each row of dgvBundle first becomes a
 * tProductLedger row in the dead-stock store. Each filled row of dgv1 then becomes a tSaleDetail
 * row, and unless its make is BUNDLE, it also gets a stock ledger movement and may change the
 * product's sale rate, the sales order's pending quantity and the retail serial table. A last pass
 * writes each dgv1 row again into tSaleBundleDetail, reusing dates and store codes saved in
 * per-row arrays by the detail pass.
 */
#region

using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        #region Functions

        /// <summary>
        /// Rebinds the shared command's positional parameters. OleDb matches "?" markers by order,
        /// not by name, so values must be passed in the exact order of the markers in the SQL. A
        /// null value is sent as an empty string.
        /// </summary>
        private static void SetCommandParameters(OleDbCommand cmd, params object[] values)
        {
            // The same command object is reused for every statement, so the old parameters must be
            // removed first. Otherwise the new values would be added after them and bind to the
            // wrong markers.
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? string.Empty);
        }

        /// <summary>
        /// Performs only inserts and updates through one command object and never commits or rolls
        /// back. If any ExecuteNonQuery fails, the exception leaves the method, and the caller must
        /// roll back OlTrSave.
        /// </summary>
        private void SaleDetailSAVE()
        {
            var cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            // Every statement joins OlTrSave, so the whole sale is committed or discarded together
            // by the caller.
            cmd.Transaction = OlTrSave;

            if (GeneralClass.BundleReqrd == "True")
            {
                // Stops one short of Rows.Count, so the last grid row is not written. That is the
                // position a DataGridView keeps for its new-entry row when adding rows is allowed.
                for (int i = 0; i < dgvBundle.Rows.Count - 1; i++)
                {
                    CodeExcise = "";
                    CodeTax = "";
                    DateMfg = "";
                    DateExp = "";
                    Mfg = "";
                    Exp = "";
                    // An empty cell or "1/1900" means no manufacture date, and the row gets the
                    // default 1900/01/01.
                    if ((dgvBundle.Rows[i].Cells[7].Value.ToString().CompareTo("") == 0) || (dgvBundle.Rows[i].Cells[7].Value.ToString().CompareTo("1/1900") == 0))
                        DateMfg = "1900/01/01";
                    else
                    {
                        Mfg = dgvBundle.Rows[i].Cells[7].Value.ToString();
                        // Expects year first, for example "2023/05": Substring(0,4) gives "2023"
                        // and Substring(5,2) gives "05", producing "2023/05/1". A value shorter
                        // than 7 characters makes Substring throw.
                        DateMfg = Mfg.Substring(0, 4) + "/" + Mfg.Substring(5, 2) + "/" + "1";
                    }
                    // Exp was just cleared to "", so this test matches an empty cell. An empty
                    // cell or "1/1900" gets the default 1900/01/28.
                    if ((dgvBundle.Rows[i].Cells[8].Value.ToString().CompareTo(Exp) == 0) || (dgvBundle.Rows[i].Cells[8].Value.ToString().CompareTo("1/1900") == 0))
                        DateExp = "1900/01/28";
                    else
                    {
                        Exp = dgvBundle.Rows[i].Cells[8].Value.ToString();
                        // The expiry day is fixed at 28 because every month has a 28th, so any
                        // month and year still form a valid date.
                        DateExp = Exp.Substring(0, 4) + "/" + Exp.Substring(5, 2) + "/" + "28";
                    }
                    // Every bundle-grid ledger row is booked to the store named DEAD STOCK.
                    // First() throws if dtStores has no such row.
                    StrCode = (from d in dtStores.AsEnumerable() where d["Store"].ToString() == "DEAD STOCK" select d["StorCode"]).First().ToString();

                    AcTranType = "Sale";
                    // The insert has no column list, so values map to tProductLedger's columns in
                    // table order. The zeros and the blank ' ' are written into the text, and the
                    // "?" markers are filled by the next call.
                    SQL = " Insert into tProductLedger values ( ?,?, ?,?," + 0 + ",?"
                              + " ," + 0 + ", ?, ?, ?," + 0 + "," + 0
                              + ", " + 0 + ",?, ?,?,?,?,' ',? )";
                    SetCommandParameters(cmd, GeneralClass.CompID, dgvBundle.Rows[i].Cells[11].Value.ToString().Trim(), txtInvoice.Text.Trim(), DateInvoice,
                              dgvBundle.Rows[i].Cells[4].Value,
                              dgvBundle.Rows[i].Cells[6].Value.ToString().Trim(), DateMfg, DateExp,
                              dgvBundle.Rows[i].Cells[9].Value,
                              CodeParty, AcTranType, dgvBundle.Rows[i].Cells[12].Value.ToString(), StrCode,
                              GeneralClass.FnYrCode);

                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
            }

            // The last row is skipped here too, for the same reason as in the bundle grid loop.
            // Each row's dates and store code are kept for the bundle detail pass below.
            string[] RowDateMfg = new string[dgv1.Rows.Count], RowDateExp = new string[dgv1.Rows.Count], RowStrCode = new string[dgv1.Rows.Count];
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                // Rows whose DcSr cell is null are skipped entirely: no detail row, no ledger row,
                // and their entries in the three arrays stay null.
                if (dgv1.Rows[i].Cells["DcSr"].Value != null)
                {
                    CodeExcise = "";
                    CodeTax = "";
                    DateMfg = "";
                    DateExp = "";
                    Mfg = "";
                    Exp = "";
                    // Excise and tax codes are looked up only for product-wise tax companies, and
                    // the excise code only under the VAT pattern. In every other case both stay
                    // empty. First() throws if the tax name on the row has no master entry.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        if (GeneralClass.TaxPattern == "VAT")
                            CodeExcise = (from d in dtExcMasters.AsEnumerable() where d["ExciseName"].ToString() == dgv1.Rows[i].Cells["DcExcise"].Value.ToString() select d["ExcCode"]).First().ToString();
                        CodeTax = (from d in dtTaxMasters.AsEnumerable() where d["TaxName"].ToString() == dgv1.Rows[i].Cells["DcTax"].Value.ToString() select d["TaxCode"]).First().ToString();
                    }

                    // Mfg was cleared just above, so this matches an empty DcMfgDate cell, which
                    // takes the default date.
                    if (dgv1.Rows[i].Cells["DcMfgDate"].Value.ToString().CompareTo(Mfg) == 0)
                        DateMfg = "1900/01/01";
                    else
                    {
                        Mfg = dgv1.Rows[i].Cells["DcMfgDate"].Value.ToString();
                        // Here the month comes first. A 7-character value such as "05/2023" gives
                        // Substring(3,4) = "2023" and Substring(0,2) = "05", so "2023/05/1". Any
                        // other length is read as a one-digit month, for example "5/2023" gives
                        // "2023/5/1". A value shorter than 6 characters makes Substring throw.
                        if (Mfg.Length == 7)
                        {
                            DateMfg = Mfg.Substring(3, 4) + "/" + Mfg.Substring(0, 2) + "/" + "1";
                        }
                        else
                        {
                            DateMfg = Mfg.Substring(2, 4) + "/" + Mfg.Substring(0, 1) + "/" + "1";
                        }
                    }
                    if (dgv1.Rows[i].Cells["DcExpDate"].Value.ToString().CompareTo(Exp) == 0)
                        DateExp = "1900/01/28";
                    else
                    {
                        Exp = dgv1.Rows[i].Cells["DcExpDate"].Value.ToString();
                        // This follows the same month-first rules as the manufacture date, but
                        // with day 28. For example, "11/2024" becomes "2024/11/28".
                        if (Exp.Length == 7)
                        {
                            DateExp = Exp.Substring(3, 4) + "/" + Exp.Substring(0, 2) + "/" + "28";
                        }
                        else
                        {
                            DateExp = Exp.Substring(2, 4) + "/" + Exp.Substring(0, 1) + "/" + "28";
                        }
                    }

                    // The store is found by the name in DcStore. If that name does not exist in
                    // dtStores, First() throws.
                    StrCode = (from d in dtStores.AsEnumerable() where d["Store"].ToString() == dgv1.Rows[i].Cells["DcStore"].Value.ToString().Trim() select d["StorCode"]).First().ToString();
                    // The arrays are indexed by grid position, so the bundle pass below can read
                    // this row's values even after the shared fields are overwritten by later
                    // rows.
                    RowDateMfg[i] = DateMfg; RowDateExp[i] = DateExp; RowStrCode[i] = StrCode;

                    // The serial number is the grid position plus one and is written as a literal.
                    // Rows skipped for a null DcSr leave gaps in the numbering.
                    SQL = " Insert into tSaleDetail values (?,?,?, ?," + (i + 1)
                              + ",?, ?,?,?, ?"
                              + ",   ?, ?, ?, ?,  "
                              + "?,?,?,?,?, ?"
                              + ",?, ?,  ?, ?"
                              + ", ?, ?,  ?,?,?"
                              + ", ?,?, ?,   ?, ?"
                              + ", ?,  ? , ?, ?"
                              + ",   ?, ?, ?,   ? ,?"
                              + ",   ?, ?) ";
                    // The arguments are listed in the same order as the markers above. Adding or
                    // moving a column means changing both lists together.
                    SetCommandParameters(cmd, GeneralClass.CompID, cbInvoiceType.Text, txtInvoice.Text.Trim(), dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().Trim(),
                              dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(), dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim(), DateMfg, DateExp,
                              dgv1.Rows[i].Cells["DcQuantity"].Value,
                              dgv1.Rows[i].Cells["DcFreeQty"].Value, dgv1.Rows[i].Cells["DcDisc"].Value, dgv1.Rows[i].Cells["DcMrp"].Value, dgv1.Rows[i].Cells["DcRates"].Value,
                              dgv1.Rows[i].Cells["DcAmt"].Value, CodeExcise, dgv1.Rows[i].Cells["DcExciseAmt"].Value, CodeTax, dgv1.Rows[i].Cells["DcTaxAmt"].Value,
                              dgv1.Rows[i].Cells["DcRemark1"].Value.ToString().Trim(), dgv1.Rows[i].Cells["DcRemark2"].Value.ToString().Trim(),
                              dgv1.Rows[i].Cells["DcTaxAmtt"].Value, dgv1.Rows[i].Cells["DcExcAmtt"].Value, dgv1.Rows[i].Cells["DcNoOfBox"].Value,
                              dgv1.Rows[i].Cells["DcNoOfCase"].Value, StrCode, dgv1.Rows[i].Cells["DcRate2"].Value, dgv1.Rows[i].Cells["DcDiscRs"].Value,
                              dgv1.Rows[i].Cells["DcEntryType"].Value.ToString(), GeneralClass.FnYrCode, dgv1.Rows[i].Cells["DcBundleType"].Value.ToString(),
                              dgv1.Rows[i].Cells["DcPurRate"].Value, dgv1.Rows[i].Cells["DcPurCost"].Value,
                              dgv1.Rows[i].Cells["DcPurMfgBy"].Value.ToString(), dgv1.Rows[i].Cells["DcFree"].Value.ToString(),
                              dgv1.Rows[i].Cells["DcCashDiscAmt"].Value, dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value, dgv1.Rows[i].Cells["DcQty2"].Value,
                              dgv1.Rows[i].Cells["DcConversion"].Value, dgv1.Rows[i].Cells["DcCessAmt"].Value, dgv1.Rows[i].Cells["DcDisc2"].Value, dgv1.Rows[i].Cells["DcDisc3"].Value,
                              dgv1.Rows[i].Cells["DcRemark3"].Value.ToString().Trim(),
                              dgv1.Rows[i].Cells["DcIncentive"].Value,
                              dgv1.Rows[i].Cells["DcRemark4"].Value.ToString().Trim());

                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    // Rows whose make is BUNDLE, compared case-insensitively after trimming, get a
                    // detail row only. They get no ledger movement, rate update or order
                    // adjustment.
                    if (dgv1.Rows[i].Cells["DcMake"].Value.ToString().Trim().ToUpper().CompareTo("BUNDLE") != 0)
                    {
                        // Quantity is converted to base units, then the second quantity and free
                        // quantity are added. Example: Quantity 2, Conversion 12, Qty2 3, FreeQty
                        // 1 gives 2*12+3+1 = 28, so Outward is -28.
                        decimal ActQty = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcConversion"].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcFreeQty"].Value);
                        decimal Outward = -ActQty;

                        // Both Sale and Negative entry types are booked as an outgoing sale.
                        if ((dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Sale") == 0) || (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Negative") == 0))
                        {
                            AcTranType = "Sale";
                            // The quantities are written into the SQL text, not passed as
                            // parameters. After the inlined 0, the next column gets ActQty and the
                            // one after it gets Outward, which is negative. AcTranType is bound
                            // twice, for two separate columns.
                            SQL = " Insert into tProductLedger values ( ?,?, ?,?," + 0 + "," + ActQty
                                      + " ," + Outward + ",?, ?, ?,?,?"
                                      + ",   ?,?,?,?, ?,?,?,?)";
                            SetCommandParameters(cmd, GeneralClass.CompID, dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(), txtInvoice.Text.Trim(), DateInvoice,
                                      dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim(), DateMfg, DateExp,
                                      dgv1.Rows[i].Cells["DcPurRate"].Value, dgv1.Rows[i].Cells["DcRates"].Value,
                                      dgv1.Rows[i].Cells["DcPurCost"].Value, dgv1.Rows[i].Cells["DcMrp"].Value,
                                      CodeParty, AcTranType, AcTranType, StrCode,
                                      Convert.ToString(dgv1.Rows[i].Cells["DcPurMfgBy"].Value), GeneralClass.FnYrCode);

                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            // The product's stored sale rate is replaced by this row's rate. If
                            // one product appears on several rows, the last row processed sets the
                            // final value.
                            SQL = " Update mProduct set SaleRate= ?  Where PrdCode=? ";
                            SetCommandParameters(cmd, dgv1.Rows[i].Cells["DcRates"].Value, dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            string @str = "NA";
                            // "NA" in DcOrderNo means the row is not tied to a sales order, so no
                            // order is adjusted.
                            if (dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().CompareTo(@str.ToString()) != 0)
                            {
                                // Only Quantity plus FreeQty is subtracted, with no conversion or
                                // Qty2. For example, 5 + 1 lowers SoPQty by 6 for that product on
                                // that order.
                                decimal Qty = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcFreeQty"].Value);
                                SQL = " Update tSaleOrderDetail set SoPQty=SoPQTY-" + Qty + " Where SoPrdCode=? and  SoOrderNo=?  ";
                                SetCommandParameters(cmd, dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(), dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().Trim());
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                            }

                            // This runs only when the retail serial feature is on and StatusCheck
                            // is false. It records the product, batch and full ActQty, with 0, an
                            // empty string and 1900-01-01 in the remaining columns.
                            if ((GeneralClass.SaleDetailOnRetailReqrd == "True") && (!StatusCheck))
                            {
                                SQL = " Insert Into tSaleDetailSerialOnRetail Values (?, ?,?,  ?, ?, " + ActQty + ", " + 0 + ",'','1900-01-01' ) ";
                                SetCommandParameters(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, txtInvoice.Text, dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(), dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim());
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();
                            }

                        }
                        else if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Replacement") == 0)
                        {
                            AcTranType = "Replacement";
                            // A replacement puts ActQty in the fifth column and 0 in the sixth,
                            // and the seventh column gets +ActQty, where a sale gets a negative
                            // value. The remaining values are bound as in the sale branch.
                            SQL = " Insert into tProductLedger values ( ?,?, ?,?," + ActQty + "," + 0 + " ,"
                                      + ActQty + ",?, ?, ?,?,?, "
                                      + "?,   ?,?,?,?,?, ?,?)";
                            SetCommandParameters(cmd, GeneralClass.CompID, dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(), txtInvoice.Text.Trim(), DateInvoice,
                                      dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim(), DateMfg, DateExp,
                                      dgv1.Rows[i].Cells["DcPurRate"].Value, dgv1.Rows[i].Cells["DcRates"].Value,
                                      dgv1.Rows[i].Cells["DcPurCost"].Value, dgv1.Rows[i].Cells["DcMrp"].Value,
                                      CodeParty, AcTranType, AcTranType, StrCode,
                                      Convert.ToString(dgv1.Rows[i].Cells["DcPurMfgBy"].Value), GeneralClass.FnYrCode);

                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }

            if (GeneralClass.BundleReqrd == "True")
            {
                // Covers every row except the last, with no DcSr check. For rows the detail pass
                // skipped, the saved dates and store code are null and are sent as empty strings.
                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    // This repeats the tax lookups for each row, and takes the row's dates and store
                    // kept above, so the bundle detail carries that row's own codes.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // Codes are not reset in this loop. When the company is not product-wise,
                        // or the pattern is not VAT, they keep whatever the last row of the detail
                        // pass left in them.
                        if (GeneralClass.TaxPattern == "VAT")
                            CodeExcise = (from d in dtExcMasters.AsEnumerable() where d["ExciseName"].ToString() == dgv1.Rows[i].Cells["DcExcise"].Value.ToString() select d["ExcCode"]).First().ToString();
                        CodeTax = (from d in dtTaxMasters.AsEnumerable() where d["TaxName"].ToString() == dgv1.Rows[i].Cells["DcTax"].Value.ToString() select d["TaxCode"]).First().ToString();
                    }

                    // The same i+1 serial as tSaleDetail ties each bundle row to its detail row.
                    // Here the tax code and amount come before the excise pair, the reverse of the
                    // tSaleDetail order.
                    SQL = " Insert into tSaleBundleDetail values (?,?,?,  "
                              + (i + 1) + ",?,?, ?,  ?,?,?, ?"
                              + ",   ?, ?, ?, ?"
                              + ",  ?,?,?,?,?"
                              + ", ?, ?,?,  ?,?,  ?, ?"
                              + ", ?, ?,  ?,?,?, ? ) ";
                    SetCommandParameters(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, txtInvoice.Text.Trim(),
                              dgv1.Rows[i].Cells["DcMake"].Value.ToString().Trim(), dgv1.Rows[i].Cells["DcItems"].Value.ToString().Trim(), dgv1.Rows[i].Cells["DcUOM"].Value.ToString().Trim(),
                              dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim(), RowDateMfg[i], RowDateExp[i],
                              dgv1.Rows[i].Cells["DcQuantity"].Value,
                              dgv1.Rows[i].Cells["DcFreeQty"].Value, dgv1.Rows[i].Cells["DcDisc"].Value, dgv1.Rows[i].Cells["DcMrp"].Value, dgv1.Rows[i].Cells["DcRates"].Value,
                              dgv1.Rows[i].Cells["DcAmt"].Value, CodeTax, dgv1.Rows[i].Cells["DcTaxAmt"].Value, CodeExcise, dgv1.Rows[i].Cells["DcExciseAmt"].Value,
                              dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(), dgv1.Rows[i].Cells["DcRemark1"].Value.ToString().Trim(), dgv1.Rows[i].Cells["DcRemark2"].Value.ToString().Trim(),
                              dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().Trim(),
                              dgv1.Rows[i].Cells["DcTaxAmtt"].Value, dgv1.Rows[i].Cells["DcExcAmtt"].Value, dgv1.Rows[i].Cells["DcNoOfBox"].Value,
                              dgv1.Rows[i].Cells["DcNoOfCase"].Value, RowStrCode[i], dgv1.Rows[i].Cells["DcRate2"].Value, dgv1.Rows[i].Cells["DcDiscRs"].Value,
                              dgv1.Rows[i].Cells["DcEntryType"].Value.ToString(), dgv1.Rows[i].Cells["DcBundleType"].Value.ToString());


                    // Each row is inserted separately. A failure stops the loop, and the earlier
                    // inserts stay pending in the caller's transaction.
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                }

            }

        }

        #endregion Functions
    }
}
