/*
 * Writes a sale challan's line items and tax summaries to the database inside the form's OleDb
 * transaction OlTrSave. SaleChallanDetailSAVE walks the bundle grid (when bundles are enabled) and
 * the main item grid. It inserts challan detail rows, product ledger movements and bundle detail
 * rows, and lowers pending quantities on linked sale orders. SaleChallanTaxExcSAVE stores tax and
 * excise summaries, either one row per grid line or one row built from the total text boxes,
 * depending on the company tax type. Both methods overwrite shared form fields such as CodeTax,
 * CodeExcise, DateMfg, DateExp, StrCode, AcTranType and SQL, and both need GeneralClass.con and
 * OlTrSave ready before they are called.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmSale : Form, DRATAVIO.ICommon
    {

        /// <summary>
        /// Inserts every row of the challan in three passes, all through one reused command
        /// enlisted in OlTrSave, so the writes commit or roll back with that transaction. The
        /// passes are bundle ledger rows, then item detail, ledger and order updates, then bundle
        /// detail rows. Any failed lookup or insert throws out of the method part way through,
        /// leaving earlier inserts pending in the transaction.
        /// </summary>
        private void SaleChallanDetailSAVE()
        {
            OleDbCommand insert_comm = new OleDbCommand();
            insert_comm.Connection = GeneralClass.con;
            // The command must carry the open transaction, because OleDb refuses to run a command
            // on a connection that has a pending transaction unless the command is enlisted in it.
            insert_comm.Transaction = OlTrSave;


            // The setting is compared as the text "True", so any other spelling or casing skips
            // both bundle passes.
            if (GeneralClass.BundleReqrd == "True")
            {
                // The loop stops one short of the grid's row count, so the grid's last row is
                // never written.
                for (int i = 0; i < dgvBundle.Rows.Count - 1; i++)
                {
                    // The shared fields are cleared on each row so that values from the previous
                    // row cannot leak into this one.
                    CodeExcise = "";
                    CodeTax = "";
                    DateMfg = "";
                    DateExp = "";
                    Mfg = "";
                    Exp = "";
                    // An empty cell or the text "1/1900" means no manufacture date, and the
                    // placeholder 1900/01/01 is stored instead.
                    if (dgvBundle.Rows[i].Cells[7].Value.ToString().CompareTo("") == 0 || dgvBundle.Rows[i].Cells[7].Value.ToString().CompareTo("1/1900") == 0)
                        DateMfg = "1900/01/01";
                    else
                    {
                        Mfg = dgvBundle.Rows[i].Cells[7].Value.ToString();
                        // The cell is read as year first, then a two-digit month at position 5,
                        // with the day fixed at 1; for example "2023-07" becomes "2023/07/1".
                        DateMfg = Mfg.Substring(0, 4) + "/" + Mfg.Substring(5, 2) + "/" + 1;
                    }

                    // Exp is still empty at this point, so the first test is an empty-cell check;
                    // a missing expiry is stored as 1900/01/28.
                    if (dgvBundle.Rows[i].Cells[8].Value.ToString().CompareTo(Exp) == 0 || dgvBundle.Rows[i].Cells[8].Value.ToString().CompareTo("1/1900") == 0)
                        DateExp = "1900/01/28";
                    else
                    {
                        Exp = dgvBundle.Rows[i].Cells[8].Value.ToString();
                        // Expiry dates take day 28 instead of day 1; for example "2024-03" becomes
                        // "2024/03/28".
                        DateExp = Exp.Substring(0, 4) + "/" + Exp.Substring(5, 2) + "/" + 28;
                    }

                    // The store code is found by matching the store name in column 6 against
                    // dtStores. First() throws if no store has that name. Unlike the item pass,
                    // the cell text is not trimmed before the match.
                    StrCode = dtStores.AsEnumerable().Where(d => d["Store"].ToString() == dgvBundle.Rows[i].Cells[6].Value.ToString()).Select(d => d["StorCode"]).First().ToString();
                    AcTranType = "Sale Challan";
                    // The INSERT has no column list, so the placeholders, literal zeros and the
                    // blank ' ' must follow the table's column order exactly. OleDb binds ?
                    // parameters by position, not by name.
                    SQL = " Insert into tProductLedger values ( ?, ?, ?, ?, 0, ?, 0, ?, ?, ?, 0, 0, 0, 0, ?, ?, ?, ?, ' ', ? )";
                    insert_comm.CommandText = SQL;
                    SetCommandParameters(insert_comm,
                        GeneralClass.CompID,
                        dgvBundle.Rows[i].Cells[11].Value.ToString().Trim(),
                        txtInvoice.Text.Trim(),
                        DateInvoice,
                        dgvBundle.Rows[i].Cells[4].Value,
                        dgvBundle.Rows[i].Cells[6].Value.ToString().Trim(),
                        DateMfg,
                        DateExp,
                        CodeParty,
                        AcTranType,
                        dgvBundle.Rows[i].Cells[12].Value.ToString(),
                        StrCode,
                        GeneralClass.FnYrCode);
                    insert_comm.ExecuteNonQuery();
                }
            }

            // For Challan Table Details
            // Each row's dates and store code are kept for the bundle detail pass below.
            string[] RowDateMfg = new string[dgv1.Rows.Count], RowDateExp = new string[dgv1.Rows.Count], RowStrCode = new string[dgv1.Rows.Count];
            // Each slot is filled only for rows that have a serial, so the arrays keep null for
            // rows skipped below.
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                // Rows with no serial in DcSr are skipped entirely: they get no detail row, no
                // ledger movement and no order update.
                if (dgv1.Rows[i].Cells["DcSr"].Value != null)
                {
                    CodeExcise = "";
                    CodeTax = "";
                    DateMfg = "";
                    DateExp = "";
                    Mfg = "";
                    Exp = "";
                    // Per-line excise and tax codes only apply when the company tax type is
                    // "PROD". They are found by the names the line shows; First() throws if a name
                    // is not in the master table.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        if (GeneralClass.TaxPattern == "VAT")
                            CodeExcise = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgv1.Rows[i].Cells["DcExcise"].Value.ToString()).Select(d => d["ExcCode"].ToString()).First();
                        CodeTax = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == dgv1.Rows[i].Cells["DcTax"].Value.ToString()).Select(d => d["TaxCode"].ToString()).First();
                    }

                    // Mfg was just cleared to "", so this tests for an empty manufacture date
                    // cell.
                    if (dgv1.Rows[i].Cells["DcMfgDate"].Value.ToString().CompareTo(Mfg) == 0)
                        DateMfg = "1900/01/01";
                    else
                    {
                        Mfg = dgv1.Rows[i].Cells["DcMfgDate"].Value.ToString();

                        // The item grid holds month/year text. "07/2023" (length 7) gives
                        // "2023/07/1". Any other length is read as a one-digit month, so "7/2023"
                        // gives "2023/7/1".
                        if (Mfg.Length == 7)
                            DateMfg = Mfg.Substring(3, 4) + "/" + Mfg.Substring(0, 2) + "/" + 1;
                        else
                            DateMfg = Mfg.Substring(2, 4) + "/" + Mfg.Substring(0, 1) + "/" + 1;
                    }


                    if (dgv1.Rows[i].Cells["DcExpDate"].Value.ToString().CompareTo(Exp) == 0)
                        DateExp = "1900/01/28";
                    else
                    {
                        Exp = dgv1.Rows[i].Cells["DcExpDate"].Value.ToString();

                        // This uses the same month/year parsing as the manufacture date but with
                        // day 28; for example "12/2025" becomes "2025/12/28".
                        if (Exp.Length == 7)
                            DateExp = Exp.Substring(3, 4) + "/" + Exp.Substring(0, 2) + "/" + 28;
                        else
                            DateExp = Exp.Substring(2, 4) + "/" + Exp.Substring(0, 1) + "/" + 28;
                    }
                    StrCode = dtStores.AsEnumerable().Where(d => d["Store"].ToString() == dgv1.Rows[i].Cells["DcStore"].Value.ToString().Trim()).Select(d => d["StorCode"].ToString()).First();
                    // These per-row values are kept so the bundle pass below can reuse them by row
                    // index without parsing the dates again.
                    RowDateMfg[i] = DateMfg; RowDateExp[i] = DateExp; RowStrCode[i] = StrCode;
                    // There are 36 positional placeholders, and the argument list below must
                    // supply exactly that many, in table column order.
                    SQL = " Insert into tSaleChallanDetail values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
                    insert_comm.CommandText = SQL;
                    SetCommandParameters(insert_comm,
                        GeneralClass.CompID,
                        cbInvoiceType.Text,
                        txtInvoice.Text.Trim(),
                        dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcSr"].Value,
                        dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim(),
                        DateMfg,
                        DateExp,
                        dgv1.Rows[i].Cells["DcQuantity"].Value,
                        dgv1.Rows[i].Cells["DcFree"].Value,
                        dgv1.Rows[i].Cells["DcDisc"].Value,
                        dgv1.Rows[i].Cells["DcMrp"].Value,
                        dgv1.Rows[i].Cells["DcRates"].Value,
                        dgv1.Rows[i].Cells["DcAmt"].Value,
                        CodeExcise,
                        dgv1.Rows[i].Cells["DcExciseAmt"].Value,
                        CodeTax,
                        dgv1.Rows[i].Cells["DcTaxAmt"].Value,
                        dgv1.Rows[i].Cells["DcRemark1"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcRemark2"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcTaxAmtt"].Value,
                        dgv1.Rows[i].Cells["DcExcAmtt"].Value,
                        dgv1.Rows[i].Cells["DcNoOfBox"].Value,
                        dgv1.Rows[i].Cells["DcNoOfCase"].Value,
                        StrCode,
                        dgv1.Rows[i].Cells["DcRate2"].Value,
                        dgv1.Rows[i].Cells["DcDiscRs"].Value,
                        dgv1.Rows[i].Cells["DcEntryType"].Value.ToString(),
                        GeneralClass.FnYrCode,
                        dgv1.Rows[i].Cells["DcBundleType"].Value.ToString(),
                        dgv1.Rows[i].Cells["DcQty2"].Value,
                        dgv1.Rows[i].Cells["DcConversion"].Value,
                        dgv1.Rows[i].Cells["DcCessAmt"].Value,
                        dgv1.Rows[i].Cells["DcDisc2"].Value,
                        dgv1.Rows[i].Cells["DcDisc3"].Value);
                    insert_comm.ExecuteNonQuery();

                    // The stock quantity is converted to base units and then has the second
                    // quantity and free quantity added. For example, DcQuantity 3, DcConversion
                    // 12, DcQty2 2 and DcFreeQty 1 give 3 × 12 + 2 + 1 = 39.
                    decimal Qty = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcConversion"].Value) + (Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value) + (Convert.ToDecimal(dgv1.Rows[i].Cells["DcFreeQty"].Value)));

                    // Only "Sale" and "Negative" entries post as "Sale Challan"; every other entry
                    // type posts as "Replacement".
                    if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Sale") == 0 || dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Negative") == 0)
                        AcTranType = "Sale Challan";
                    else
                        AcTranType = "Replacement";

                    // The same Qty is bound to two ledger columns, and AcTranType is also bound
                    // twice. A literal 0 fills the fifth column.
                    SQL = " Insert into tProductLedger values ( ?, ?, ?, ?, 0, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    insert_comm.CommandText = SQL;
                    SetCommandParameters(insert_comm,
                        GeneralClass.CompID,
                        dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(),
                        txtInvoice.Text.Trim(),
                        DateInvoice,
                        Qty,
                        Qty,
                        dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim(),
                        DateMfg,
                        DateExp,
                        dgv1.Rows[i].Cells["DcPurRate"].Value,
                        dgv1.Rows[i].Cells["DcRates"].Value,
                        dgv1.Rows[i].Cells["DcPurCost"].Value,
                        dgv1.Rows[i].Cells["DcMrp"].Value,
                        CodeParty,
                        AcTranType,
                        AcTranType,
                        StrCode,
                        Convert.ToString(dgv1.Rows[i].Cells["DcPurMfgBy"].Value),
                        GeneralClass.FnYrCode);
                    insert_comm.ExecuteNonQuery();

                    //ORDER POST
                    string val = "NA";
                    // An order number of exactly "NA" means the line has no sale order, so no
                    // pending quantity is reduced.
                    if (dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().CompareTo(val.ToString()) != 0)
                    {
                        decimal Qtyy = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcConversion"].Value) + (Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value) + (Convert.ToDecimal(dgv1.Rows[i].Cells["DcFreeQty"].Value)));
                        // The pending quantity on every tSaleOrderDetail row that matches this
                        // product and order number is reduced by the same base-unit total that was
                        // posted to the ledger.
                        SQL = " Update tSaleOrderDetail set SoPQty=SoPQTY-? Where SoPrdCode=? and  SoOrderNo=?  ";
                        insert_comm.CommandText = SQL;
                        SetCommandParameters(insert_comm,
                            Qtyy,
                            dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(),
                            dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().Trim());
                        insert_comm.ExecuteNonQuery();
                    }
                }
            }

            //FOR BUNDLE DETAIL INSERTION
            if (GeneralClass.BundleReqrd == "True")
            {
                // This pass runs only when bundles are enabled. Like the first pass, it stops one
                // row short of the grid's row count.
                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    // The tax and excise codes are looked up again by name for each row. When the
                    // company tax type is not "PROD", the fields keep the values left by the
                    // detail pass.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        if (GeneralClass.TaxPattern == "VAT")
                            CodeExcise = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgv1.Rows[i].Cells["DcExcise"].Value.ToString()).Select(d => d["ExcCode"]).First().ToString();
                        CodeTax = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == dgv1.Rows[i].Cells["DcTax"].Value.ToString()).Select(d => d["TaxCode"]).First().ToString();
                    }

                    SQL = " Insert into tSaleChallanBundleDetail values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
                    insert_comm.CommandText = SQL;
                    // The bundle serial is 1-based (i + 1). The dates and store code are the ones the
                    // detail loop above kept for this row.
                    SetCommandParameters(insert_comm,
                        GeneralClass.CompID,
                        GeneralClass.FnYrCode,
                        txtInvoice.Text.Trim(),
                        (i + 1),
                        dgv1.Rows[i].Cells["DcMake"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcItems"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcUOM"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim(),
                        RowDateMfg[i],
                        RowDateExp[i],
                        dgv1.Rows[i].Cells["DcQuantity"].Value,
                        dgv1.Rows[i].Cells["DcFreeQty"].Value,
                        dgv1.Rows[i].Cells["DcDisc"].Value,
                        dgv1.Rows[i].Cells["DcMrp"].Value,
                        dgv1.Rows[i].Cells["DcRates"].Value,
                        dgv1.Rows[i].Cells["DcAmt"].Value,
                        CodeTax,
                        dgv1.Rows[i].Cells["DcTaxAmt"].Value,
                        CodeExcise,
                        dgv1.Rows[i].Cells["DcExciseAmt"].Value,
                        dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcRemark1"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcRemark2"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcTaxAmtt"].Value,
                        dgv1.Rows[i].Cells["DcExcAmtt"].Value,
                        dgv1.Rows[i].Cells["DcNoOfBox"].Value,
                        dgv1.Rows[i].Cells["DcNoOfCase"].Value,
                        RowStrCode[i],
                        dgv1.Rows[i].Cells["DcRate2"].Value,
                        dgv1.Rows[i].Cells["DcDiscRs"].Value,
                        dgv1.Rows[i].Cells["DcEntryType"].Value.ToString(),
                        dgv1.Rows[i].Cells["DcBundleType"].Value.ToString());
                    insert_comm.ExecuteNonQuery();
                }
            }
        }


       
        //FOR TAX DETAILS INSERTION
        private void SaleChallanTaxExcSAVE()
        {
            // Writes the tax and excise summary rows for the challan on its own command, enlisted
            // in the same OlTrSave transaction.
            OleDbCommand insert_comm;
            insert_comm = new OleDbCommand();
            insert_comm.Connection = GeneralClass.con;
            insert_comm.Transaction = OlTrSave;


            // "PROD" companies store one tax row and one excise row per summary grid line. Other
            // companies store a single row of each kind built from the form totals.
            if (GeneralClass.CompTaxType == "PROD")
            {
                // The summary grids are also read to one short of their row counts. Column 0 holds
                // the tax name, which is turned into a code through dtTaxMasters.
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    CodeTax = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["TaxCode"].ToString()).First();
                    SQL = " Insert into tTaxSaleCh values (?, ?, ?, ?, ?, ?, ?, ?)";
                    insert_comm.CommandText = SQL;
                    // The loop index i, counting from 0, is stored as the line serial, so the
                    // first summary line has serial 0.
                    SetCommandParameters(insert_comm,
                        GeneralClass.CompID,
                        txtInvoice.Text.Trim(),
                        i,
                        CodeTax,
                        dgvTaxDetails.Rows[i].Cells[1].Value,
                        dgvTaxDetails.Rows[i].Cells[2].Value,
                        GeneralClass.FnYrCode,
                        dgvTaxDetails.Rows[i].Cells[4].Value);
                    insert_comm.ExecuteNonQuery();
                }

                for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
                {
                    // Outside the VAT pattern, CodeExcise is not looked up, and each excise row
                    // reuses whatever value the field already holds.
                    if (GeneralClass.TaxPattern == "VAT")
                        CodeExcise = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["ExcCode"].ToString()).First();
                    SQL = " Insert into tExcSaleCh values (?, ?, ?, ?, ?, ?, ?)";
                    insert_comm.CommandText = SQL;
                    SetCommandParameters(insert_comm,
                        GeneralClass.CompID,
                        txtInvoice.Text.Trim(),
                        i,
                        CodeExcise,
                        dgvExciseDetails.Rows[i].Cells[1].Value,
                        dgvExciseDetails.Rows[i].Cells[2].Value,
                        GeneralClass.FnYrCode);
                    insert_comm.ExecuteNonQuery();
                }
            }
            else
            {
                // The single summary row's tax code comes from the tax combo box, with both sides
                // trimmed before matching. The serial is fixed at 0 in the SQL text.
                CodeTax = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString().Trim() == cbTax.Text.Trim()).Select(d => d["TaxCode"].ToString()).First();
                SQL = " Insert into tTaxSaleCh values (?, ?, 0, ?, ?, ?, ?, ?)";
                insert_comm.CommandText = SQL;
                // The amounts are bound as raw text box strings, so any conversion to the column
                // types is left to the database provider.
                SetCommandParameters(insert_comm,
                    GeneralClass.CompID,
                    txtInvoice.Text.Trim(),
                    CodeTax,
                    txtTotalAmount.Text,
                    txtTax.Text,
                    GeneralClass.FnYrCode,
                    txtCess.Text);
                insert_comm.ExecuteNonQuery();

                // Outside the VAT pattern, CodeExcise keeps its current field value for this row.
                if (GeneralClass.TaxPattern == "VAT")
                    CodeExcise = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString().Trim() == cbExcise.Text.Trim()).Select(d => d["ExcCode"].ToString()).First();
                // The single excise row shares serial 0 and uses the same total amount as the tax
                // row, alongside the excise amount.
                SQL = " Insert into tExcSaleCh values (?, ?, 0, ?, ?, ?, ?)";
                insert_comm.CommandText = SQL;
                SetCommandParameters(insert_comm,
                    GeneralClass.CompID,
                    txtInvoice.Text.Trim(),
                    CodeExcise,
                    txtTotalAmount.Text,
                    txtExcise.Text,
                    GeneralClass.FnYrCode);
                insert_comm.ExecuteNonQuery();
            }
        }
    }

}
