/*
 * Builds one line of the sale grid dgv1 from the entry controls, the product master and the
 * product ledger, then recomputes grid-wide figures: sale amount, return amount, total quantity
 * and item-wise discount. When tax is set per product, it also computes the row's tax and excise
 * and rebuilds the tax and excise summary grids. PrdRowAdd appends a row at the counter rno and
 * advances it, and PrdRowModify rewrites the row at rowno and clears flag. Both write shared form
 * fields such as amount, ReturnAmt, TotItmWiseDisc, excT and excTo. Both point rownotax and
 * rownoexc at the row, call TaxDetails and ExciseDetails, and then read the Taxes and Excises
 * arrays. Two leave handlers load party defaults with document warnings, and run the sale-scheme
 * lookup after a quantity is entered.
 */
using System;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSalePerforma : Form, ICommon
    {
        /// <summary>
        /// Batch is written to cell 4 and used in the ledger lookup. Rows.Add runs before cells of
        /// row rno are written, so rno must equal the index the added row takes; rno is only
        /// incremented once the whole row is filled.
        /// </summary>
        private void PrdRowAdd(string Batch)
        {
            // Columns are read below by position: 0 company, 1 product, 2 pack size, 3 unit, 4 the
            // divisor for the case count, 6 the serial flag. Every read takes Rows[0], so the code
            // must match a product row or those reads throw.
            SQL = " Select CompanyMkt,Product,PackSize,Unit,QtyBox,QtyCase,SerialNo from V_ProMas where PrdCode='" + CodePrd + "' ";
            var dtProduct = GeneralClass.SelectionQuery(SQL);
            
            dgv1.Rows.Add();
            // Cell 0 is a 1-based serial number, so row index 0 shows "1".
            dgv1.Rows[rno].Cells[0].Value = (rno + 1).ToString();
            // For bundle entries the company cell shows the literal "BUNDLE"; the combo text is
            // trimmed and upper-cased, so any casing of "bundle" takes this path.
            var company = "BUNDLE";
            if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                company = dtProduct.Rows[0][0].ToString();
            dgv1.Rows[rno].Cells[1].Value = company;
            dgv1.Rows[rno].Cells[2].Value = dtProduct.Rows[0][1] + " - " + dtProduct.Rows[0][2];
            dgv1.Rows[rno].Cells[3].Value = dtProduct.Rows[0][3].ToString();
            dgv1.Rows[rno].Cells[4].Value = Batch;
            dgv1.Rows[rno].Cells[5].Value = txtMfg.Text;
            dgv1.Rows[rno].Cells[6].Value = txtExp.Text;

            // Both the company-wide and the product flag are compared with the string "True". Only
            // when both hold is the row fixed at quantity 1 and free 0, and txtQty and txtFree are
            // then ignored.
            if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
            {
                dgv1.Rows[rno].Cells[7].Value = "1";
                dgv1.Rows[rno].Cells[8].Value = "0";
            }
            else
            {
                dgv1.Rows[rno].Cells[7].Value = txtQty.Text;
                dgv1.Rows[rno].Cells[8].Value = txtFree.Text;
            }
            dgv1.Rows[rno].Cells[9].Value = txtDisc.Text;
            dgv1.Rows[rno].Cells[10].Value = txtMRP.Text;
            dgv1.Rows[rno].Cells[11].Value = txtRate.Text;
            // Cell 28 holds the entry type text; later loops sort rows by it into
            // "Sale"/"Negative", "Replacement" and everything else, so it must be set on every
            // row.
            dgv1.Rows[rno].Cells[28].Value = cbEntryType.Text;

            // Cell 29 tags the row SIMPLE or BUNDLE; for bundles AddInBundleGrid runs once the
            // row's basic cells are in place.
            if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                dgv1.Rows[rno].Cells[29].Value = "SIMPLE";
            else
            {
                dgv1.Rows[rno].Cells[29].Value = "BUNDLE";
                AddInBundleGrid();
            }
            dgv1.Rows[rno].Cells[30].Value = dtProduct.Rows[0][6].ToString();

            // Rows entered with the second entry type (index 1) are drawn white on blue so they
            // stand out in the grid.
            if (cbEntryType.SelectedIndex == 1)
            {
                dgv1.Rows[rno].DefaultCellStyle.BackColor = System.Drawing.Color.Blue;
                dgv1.Rows[rno].DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            }
            decimal tot;
            if (dgv1.Rows[rno].Cells[11].Value == null)
            {
                dgv1.Rows[rno].Cells[12].Value = "0.00";
            }
            else
            {
                // Row amount is rate × quantity, less the percent discount, less the flat
                // txtDiscInRs amount taken once per row. Example: rate 50, qty 10 gives 500; 10%
                // gives 450; a flat 20 leaves 430 in cell 12. txtDiscInRs must hold a number, 0
                // when there is none, because Convert.ToSingle throws on an empty string.
                amount = 0;
                ReturnAmt = 0;
                TotItmWiseDisc = 0;
                var AmtEach = 0F;
                tot = 0;
                AmtEach = (Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value));
                AmtEach = AmtEach - (AmtEach * Convert.ToSingle(dgv1.Rows[rno].Cells[9].Value) / 100);
                AmtEach = AmtEach - Convert.ToSingle(txtDiscInRs.Text);
                dgv1.Rows[rno].Cells[12].Value = AmtEach.ToString();
                float ItmWiseDisc = 0;
                // Totals are rebuilt from zero over every row except the grid's last one. Sale and
                // Negative rows add cell 12 to amount and their percent discount to
                // TotItmWiseDisc; for rate 50, qty 10, 10% that is 50. Any other type adds cell 12
                // to ReturnAmt. Quantity plus free counts for every type.
                for (var i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0 || dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Negative") == 0)
                    {
                        amount += Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                        ItmWiseDisc = Convert.ToSingle(dgv1.Rows[i].Cells[11].Value) * Convert.ToSingle(dgv1.Rows[i].Cells[7].Value);
                        TotItmWiseDisc += ItmWiseDisc * Convert.ToSingle(dgv1.Rows[i].Cells[9].Value) / 100;
                    }
                    else
                    {
                        ReturnAmt += Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                    }
                    tot = tot + Convert.ToDecimal(dgv1.Rows[i].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);
                }
                // Total quantity is shown rounded to two decimals, so 12.345 shows as 12.34 and
                // 12.355 as 12.36, because decimal rounding sends midpoints to the even digit.
                txtTotalQty.Text = Math.Round(tot, 2).ToString();
            }
            // Written outside the amount branch, so the box is refreshed even when the row's rate
            // cell was null.
            txtReturnAmt.Text = ReturnAmt.ToString();
            dgv1.Rows[rno].Cells[13].Value = cbProductTax.Text;
            dgv1.Rows[rno].Cells[15].Value = cbProductExcise.Text;
            // Per-row tax and excise are computed only when the company tax type is "PROD";
            // otherwise the else branch zeroes the tax, excise and taxable-base cells.
            if (GeneralClass.CompTaxType == "PROD")
            {
                // Calculating Tax at Product Level
                // =================================
                var tot4Tax = 0F;
                TaxT = 0F;
                TaxTo = 0F;
                // Trade inclusive: the tax is backed out of the row amount. Taxable = amount × 100
                // / (rate + 100), and tax = taxable × rate / 100. With 430 at 5%, taxable is
                // 409.52 and tax is 20.48; cell 12 and the running amount both drop by the tax. A
                // pairing that matches no branch leaves TaxT and TaxTo at the zero set just above.
                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    TaxTo = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                    TaxT = TaxTo * (Convert.ToSingle(txtProductTax.Text) / 100);
                    TaxTot = TaxTo;
                    dgv1.Rows[rno].Cells[12].Value = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) - TaxT;
                    amount = amount - TaxT;
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    TaxT = (Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * Convert.ToSingle(txtProductTax.Text) / 100);
                    TaxTo = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value);
                    TaxTot = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {
                    // With M.R.P. inclusive, RTL companies take qty × rate less txtDisc percent as
                    // the tax-inclusive base, and only this case reduces cell 12 and amount. Other
                    // company types take (qty + free) × MRP: qty 10, free 2, MRP 60 gives 720; at
                    // 12% taxable is 642.86 and tax 77.14, and the row amount is left alone.
                    if (GeneralClass.CompType == "RTL")
                    {
                        tot4Tax = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                        tot4Tax = tot4Tax - (tot4Tax * (Convert.ToSingle(txtDisc.Text) / 100));
                        TaxTo = tot4Tax * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        TaxT = TaxTo * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = TaxTo;
                        dgv1.Rows[rno].Cells[12].Value = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) - TaxT;
                        amount = amount - TaxT;
                    }
                    else
                    {
                        tot4Tax = (Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) + Convert.ToSingle(dgv1.Rows[rno].Cells[8].Value)) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                        TaxTo = tot4Tax * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        TaxT = TaxTo * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = TaxTo;
                    }
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                    // M.R.P. exclusive: base is qty × MRP, free excluded, less the percent
                    // discount, with tax added on top. Qty 10, MRP 60, 10% gives 540, and at 5%
                    // the tax is 27.
                    tot4Tax = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                    tot4Tax = tot4Tax - (tot4Tax * (Convert.ToSingle(txtDisc.Text) / 100));
                    TaxT = tot4Tax * (Convert.ToSingle(txtProductTax.Text) / 100);
                    TaxTot = tot4Tax;
                    TaxTo = tot4Tax;
                }
                // Cell 14 holds the tax amount; cell 21 further down holds the taxable base it
                // came from.
                dgv1.Rows[rno].Cells[14].Value = TaxT;

                // Calculating Excise at Product Level
                // =====================================
                var tot4Exc = 0F;
                excT = 0F;
                excTo = 0F;
                // Excise follows the same four pairings with its own controls and rate. The Trade
                // cases read cell 12 after any Trade-inclusive or RTL tax reduction above, so tax
                // must be computed first.
                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {
                    excTo = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                {
                    excT = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value);
                    excTo = ExcTot;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                {
                    // Both M.R.P. excise cases use qty × MRP with neither free quantity nor
                    // discount, e.g. qty 10, MRP 60 gives 600; at 10% inclusive the base is 545.45
                    // and excise 54.55.
                    tot4Exc = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                    excTo = tot4Exc * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {
                    tot4Exc = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                    excT = tot4Exc * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = tot4Exc;
                    excTo = tot4Exc;
                }
                dgv1.Rows[rno].Cells[16].Value = excT;

                dgv1.Rows[rno].Cells[21].Value = TaxTo;
                dgv1.Rows[rno].Cells[22].Value = excTo;

                // Show tax and excise total at the bottom
                // ========================================
                var tax1 = 0F;
                var ex1 = 0F;
                // Footer tax and excise sums skip only Replacement rows, so Return and Negative
                // rows still count toward them.
                for (var i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Replacement") != 0)
                    {
                        tax1 += Convert.ToSingle(dgv1.Rows[i].Cells[14].Value);
                        ex1 += Convert.ToSingle(dgv1.Rows[i].Cells[16].Value);
                    }
                }
                txtTax.Text = tax1.ToString();
                txtExcise.Text = ex1.ToString();
                // Both indexes point at the row just written before TaxDetails and ExciseDetails
                // run.
                rownotax = rno;
                rownoexc = rno;
                TaxDetails();
                ExciseDetails();

                // Summary rows are removed from the second-to-last down to index 0, so the grid's
                // last row stays; going backwards keeps each remaining index valid while removing.
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    for (var i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }

                TaxNo = 0;
                ExcNo = 0;

                // The tax grid is rebuilt from the first NoOfTaxes entries of Taxes, only those
                // whose second column converts to a number above zero; TaxNo both counts the added
                // rows and addresses them, so rows stay packed with no gaps.
                for (var i = 0; i < NoOfTaxes; i++)
                {
                    if (Convert.ToSingle(Taxes[i, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                        TaxNo++;
                    }
                }

                // The excise summary is cleared and rebuilt the same way from Excises and
                // NoOfExcise, with ExcNo as the packed row index.
                if (dgvExciseDetails.Rows.Count > 1)
                {
                    for (var i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                    }
                }

                for (var i = 0; i < NoOfExcise; i++)
                {
                    if (Convert.ToSingle(Excises[i, 1]) > 0)
                    {
                        dgvExciseDetails.Rows.Add();
                        dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[i, 0];
                        dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[i, 1];
                        dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[i, 2];
                        ExcNo++;
                    }
                }
            }
            else
            {
                dgv1.Rows[rno].Cells[14].Value = 0;
                dgv1.Rows[rno].Cells[16].Value = 0;

                dgv1.Rows[rno].Cells[21].Value = 0;
                dgv1.Rows[rno].Cells[22].Value = 0;
            }
            // Cell 17 keeps the product code; cell 20 is "NA" for new rows, while PrdRowModify
            // stores OrdNoForModify there.
            dgv1.Rows[rno].Cells[17].Value = CodePrd;
            dgv1.Rows[rno].Cells[18].Value = txtProdRemark1.Text;
            dgv1.Rows[rno].Cells[19].Value = txtProdRemark2.Text;
            dgv1.Rows[rno].Cells[20].Value = "NA";

            // Cases are (qty + free) / divisor, with divisor 1 for bundles and master column 4
            // otherwise. Convert.ToInt64 rounds midpoints to even: 30/12 = 2.5 gives 2, and 42/12
            // = 3.5 gives 4. A divisor of 0 raises DivideByZeroException.
            var conv = 1M;
            if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                conv = Convert.ToDecimal(dtProduct.Rows[0][4]);

            var dcmlCases = (Convert.ToDecimal(dgv1.Rows[rno].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[rno].Cells[8].Value)) /
                            Convert.ToDecimal(conv);
            var sCase = Convert.ToInt64(dcmlCases);

            dgv1.Rows[rno].Cells[23].Value = sCase.ToString();
            dgv1.Rows[rno].Cells[24].Value = txtProductCase.Text;
            dgv1.Rows[rno].Cells[25].Value = cbStore.Text;
            dgv1.Rows[rno].Cells[26].Value = txtRate2.Text;
            dgv1.Rows[rno].Cells[27].Value = txtDiscInRs.Text;

            // An aggregate with no GROUP BY always returns one row, with nulls when nothing
            // matches. In that case non-WRB companies fall back to the row's sale rate for both
            // purchase rate and cost, WRB keeps 0, and MfgBy becomes the empty string from DBNull.
            SQL = " Select Max(PrdlPurRate),Max(PrdlCost),Max(PrdlMfgBy) from tProductLedger where PrdlPrdCode='" + CodePrd +
                  "' and PrdlBatchNo='" + (Batch ?? "").Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "' ";
            var dt = GeneralClass.SelectionQuery(SQL);
            var PRate = 0F;
            var Cost = 0F;
            var MfgBy = "";
            if (dt.Rows.Count > 0)
            {
                if (!(dt.Rows[0][0] is DBNull))
                    PRate = Convert.ToSingle(dt.Rows[0][0]);
                else if (GeneralClass.CompType != "WRB") PRate = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                if (!(dt.Rows[0][1] is DBNull))
                    Cost = Convert.ToSingle(dt.Rows[0][1]);
                else if (GeneralClass.CompType != "WRB") Cost = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                MfgBy = dt.Rows[0][2].ToString();
            }
            dgv1.Rows[rno].Cells[31].Value = Cost;
            dgv1.Rows[rno].Cells[32].Value = PRate;
            dgv1.Rows[rno].Cells[33].Value = MfgBy;

            rno++;
            
            // Scrolling uses the grid height divided by the first row's height, minus one, as the
            // visible row count; 300 / 22 gives 12. While rows extend past the visible window the
            // view moves down two rows, and otherwise it returns to the top.
            var rowCount = (dgv1.Height / dgv1.Rows[0].Height) - 1;
            if ((dgv1.FirstDisplayedScrollingRowIndex + rowCount) < dgv1.Rows.Count)
                dgv1.FirstDisplayedScrollingRowIndex += 2;
            else
                dgv1.FirstDisplayedScrollingRowIndex = 0;
        }

        /// <summary>
        /// Rewrites the row at rowno in place with the same column layout as PrdRowAdd. Batch comes
        /// from txtBatchNo, and quantity and free always come from the text boxes. No bundle grid
        /// call or colouring is done here, and cell 20 takes OrdNoForModify. The caller must set
        /// rowno to an existing row.
        /// </summary>
        private void PrdRowModify()
        {
            SQL = " Select CompanyMkt,Product,PackSize,Unit,QtyBox,QtyCase,SerialNo from V_ProMas where PrdCode='" + CodePrd + "' ";
            var dtProduct = GeneralClass.SelectionQuery(SQL);

            dgv1.Rows[rowno].Cells[0].Value = (rowno + 1).ToString();
            var company = "BUNDLE";
            if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                company = dtProduct.Rows[0][0].ToString();
            dgv1.Rows[rowno].Cells[1].Value = company;
            dgv1.Rows[rowno].Cells[2].Value = dtProduct.Rows[0][1] + " - " + dtProduct.Rows[0][2];
            dgv1.Rows[rowno].Cells[3].Value = dtProduct.Rows[0][3].ToString();
            dgv1.Rows[rowno].Cells[4].Value = txtBatchNo.Text;
            dgv1.Rows[rowno].Cells[5].Value = txtMfg.Text;
            dgv1.Rows[rowno].Cells[6].Value = txtExp.Text;
            dgv1.Rows[rowno].Cells[7].Value = txtQty.Text;
            dgv1.Rows[rowno].Cells[8].Value = txtFree.Text;
            dgv1.Rows[rowno].Cells[9].Value = txtDisc.Text;
            dgv1.Rows[rowno].Cells[10].Value = txtMRP.Text;
            dgv1.Rows[rowno].Cells[11].Value = txtRate.Text;
            dgv1.Rows[rowno].Cells[28].Value = cbEntryType.Text;

            if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                dgv1.Rows[rowno].Cells[29].Value = "SIMPLE";
            else
                dgv1.Rows[rowno].Cells[29].Value = "BUNDLE";
            dgv1.Rows[rowno].Cells[30].Value = dtProduct.Rows[0][6].ToString();

            // Same row amount and grid-wide totals as in PrdRowAdd, recomputed from zero: rate ×
            // qty, less percent, less the flat txtDiscInRs amount.
            decimal tot;
            if (dgv1.Rows[rowno].Cells[11].Value == null)
                dgv1.Rows[rowno].Cells[12].Value = "0.00";
            else
            {
                amount = 0;
                ReturnAmt = 0;
                var AmtEach = 0F;
                tot = 0;
                TotItmWiseDisc = 0;
                AmtEach = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value) *
                          Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value);
                AmtEach = AmtEach - (AmtEach * Convert.ToSingle(dgv1.Rows[rowno].Cells[9].Value) / 100);
                AmtEach = AmtEach - Convert.ToSingle(txtDiscInRs.Text);
                dgv1.Rows[rowno].Cells[12].Value = AmtEach.ToString();
                float ItmWiseDisc = 0;
                for (var i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0 ||
                        dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Negative") == 0)
                    {
                        amount += Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                        ItmWiseDisc = Convert.ToSingle(dgv1.Rows[i].Cells[11].Value) *
                                      Convert.ToSingle(dgv1.Rows[i].Cells[7].Value);
                        TotItmWiseDisc += ItmWiseDisc * Convert.ToSingle(dgv1.Rows[i].Cells[9].Value) / 100;
                    }
                    else
                        ReturnAmt += Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);

                    tot = tot + Convert.ToDecimal(dgv1.Rows[i].Cells[7].Value) +
                          Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);
                }

                txtTotalQty.Text = Math.Round(tot, 2).ToString();
            }

            txtReturnAmt.Text = ReturnAmt.ToString();
            dgv1.Rows[rowno].Cells[13].Value = cbProductTax.Text;


            if (GeneralClass.CompTaxType == "PROD")
            {
                // Calculating Tax at Product Level
                // =================================
                var tot4Tax = 0F;
                // Tax and its base go into locals here, so the TaxT and TaxTo fields keep earlier
                // values; TaxTot is set only in the M.R.P. inclusive case.
                var tax = 0F;
                var taxableAmt = 0F;
                // Trade inclusive reduces cell 12 and amount by the backed-out tax, e.g. 430 at 5%
                // gives tax 20.48 and a net of 409.52.
                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    taxableAmt = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) * 100 /
                                 (Convert.ToSingle(txtProductTax.Text) + 100);
                    tax = taxableAmt * (Convert.ToSingle(txtProductTax.Text) / 100);
                    dgv1.Rows[rowno].Cells[12].Value = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) - tax;
                    amount = amount - tax;
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    taxableAmt = (Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value));
                    tax = taxableAmt * (Convert.ToSingle(txtProductTax.Text) / 100);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {
                    if (GeneralClass.CompType == "RTL")
                    {
                        tot4Tax = Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) *
                                  Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);
                        tot4Tax = tot4Tax - (tot4Tax * (Convert.ToSingle(txtDisc.Text) / 100));
                        taxableAmt = tot4Tax * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        tax = taxableAmt * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = taxableAmt;
                        dgv1.Rows[rowno].Cells[12].Value = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) - tax;
                        amount = amount - tax;
                    }
                    else
                    {
                        tot4Tax = (Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) +
                                   Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value)) *
                                  Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                        taxableAmt = tot4Tax * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        tax = taxableAmt * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = taxableAmt;
                    }
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                    // Here the M.R.P. exclusive base is qty × MRP with no percent discount: qty
                    // 10, MRP 60 at 5% gives tax 30 on a base of 600.
                    tot4Tax = Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) *
                              Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                    taxableAmt = tot4Tax;
                    tax = taxableAmt * (Convert.ToSingle(txtProductTax.Text) / 100);
                }

                // Calculating Excise at Product Level
                // =====================================
                var tot4Exc = 0F;
                excT = 0F;
                excTo = 0F;
                // Excise repeats PrdRowAdd's four pairings on this row, reading cell 12 after any
                // tax reduction made just above.
                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {
                    excTo = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) * 100 /
                                 (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                {
                    excT = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) *
                           Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value);
                    excTo = ExcTot;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                {
                    tot4Exc = Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) *
                              Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                    excTo = tot4Exc * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {
                    tot4Exc = Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) *
                              Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                    excT = tot4Exc * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = tot4Exc;
                    excTo = tot4Exc;
                }

                // Cell 15, the excise name, is written only on this product-tax path.
                dgv1.Rows[rowno].Cells[14].Value = tax;
                dgv1.Rows[rowno].Cells[15].Value = cbProductExcise.Text;
                dgv1.Rows[rowno].Cells[16].Value = excT;

                dgv1.Rows[rowno].Cells[21].Value = taxableAmt;
                dgv1.Rows[rowno].Cells[22].Value = excTo;

                // Show tax and excise total at the bottom
                // ========================================
                var tax1 = 0F;
                var ex1 = 0F;
                // Footer totals again skip only Replacement rows.
                for (var i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Replacement") != 0)
                    {
                        tax1 += Convert.ToSingle(dgv1.Rows[i].Cells[14].Value);
                        ex1 += Convert.ToSingle(dgv1.Rows[i].Cells[16].Value);
                    }
                }

                txtTax.Text = tax1.ToString();
                txtExcise.Text = ex1.ToString();
                rownotax = rowno;
                rownoexc = rowno;
                TaxDetails();

                // The tax summary is cleared from the second-to-last row down and refilled from
                // Taxes entries above zero.
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    for (var i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }

                TaxNo = 0;

                for (var i = 0; i < NoOfTaxes; i++)
                {
                    if (Convert.ToSingle(Taxes[i, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                        TaxNo++;
                    }
                }

                // ExciseDetails runs only after the tax grid is rebuilt, then ExcNo restarts at 0
                // for the excise summary.
                ExciseDetails();
                ExcNo = 0;

                if (dgvExciseDetails.Rows.Count > 1)
                {
                    // Counting i from Count - 1 down to 1 and removing i - 1 deletes the same rows
                    // 0 to Count - 2, keeping the last row.
                    for (var i = dgvExciseDetails.Rows.Count - 1; i > 0; i--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i - 1]);
                    }
                }

                for (var i = 0; i < NoOfExcise; i++)
                {
                    if (Convert.ToSingle(Excises[i, 1]) > 0)
                    {
                        dgvExciseDetails.Rows.Add();
                        dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[i, 0];
                        dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[i, 1];
                        dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[i, 2];
                        ExcNo++;
                    }
                }
            }
            else
            {
                dgv1.Rows[rowno].Cells[14].Value = 0;
                dgv1.Rows[rowno].Cells[16].Value = 0;

                dgv1.Rows[rowno].Cells[21].Value = 0;
                dgv1.Rows[rowno].Cells[22].Value = 0;
            }

            dgv1.Rows[rowno].Cells[17].Value = CodePrd;
            dgv1.Rows[rowno].Cells[18].Value = txtProdRemark1.Text;
            dgv1.Rows[rowno].Cells[19].Value = txtProdRemark2.Text;
            dgv1.Rows[rowno].Cells[20].Value = OrdNoForModify;

            var conv = 1M;
            if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                conv = Convert.ToDecimal(dtProduct.Rows[0][4]);

            // Same case count as in PrdRowAdd, but converted to Int32, with midpoints rounded to
            // even.
            var Cases = (Convert.ToDecimal(dgv1.Rows[rowno].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[rowno].Cells[8].Value)) /
                        Convert.ToDecimal(conv);
            var sCase = Convert.ToInt32(Cases);

            dgv1.Rows[rowno].Cells[23].Value = sCase.ToString();
            dgv1.Rows[rowno].Cells[24].Value = txtProductCase.Text;
            dgv1.Rows[rowno].Cells[25].Value = cbStore.Text;
            dgv1.Rows[rowno].Cells[26].Value = txtRate2.Text;
            dgv1.Rows[rowno].Cells[27].Value = txtDiscInRs.Text;


            // Same ledger lookup and fallback as in PrdRowAdd, keyed on the batch from txtBatchNo
            // with its quotes doubled.
            SQL = " Select Max(PrdlPurRate),Max(PrdlCost),Max(PrdlMfgBy) from tProductLedger where PrdlPrdCode='" + CodePrd +
                  "' and PrdlBatchNo='" + txtBatchNo.Text.Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "' ";
            var dt1 = GeneralClass.SelectionQuery(SQL);
            var PRate = 0F;
            var Cost = 0F;
            var MfgBy = "";
            if (dt1.Rows.Count > 0)
            {
                if (!(dt1.Rows[0][0] is DBNull))
                    PRate = Convert.ToSingle(dt1.Rows[0][0]);
                else if (GeneralClass.CompType != "WRB") PRate = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);
                if (!(dt1.Rows[0][1] is DBNull))
                    Cost = Convert.ToSingle(dt1.Rows[0][1]);
                else if (GeneralClass.CompType != "WRB") Cost = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);
                MfgBy = dt1.Rows[0][2].ToString();
            }

            dgv1.Rows[rowno].Cells[31].Value = Cost;
            dgv1.Rows[rowno].Cells[32].Value = PRate;
            dgv1.Rows[rowno].Cells[33].Value = MfgBy;

            // Cleared only after every cell of the modified row has been written.
            flag = false;
        }

        /// <summary>
        /// The party name, with its quotes doubled, is resolved to a ledger code, which then loads
        /// the bill discount percent and the transporter into their controls.
        /// </summary>
        private void txtParty_Leave(object sender, EventArgs e)
        {
            CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'",
                "mLedger");
            txtDiscountPer.Text = GeneralClass.FindCode(
                "Select BillDiscPer from mLedger Where LdgCode='" + CodeParty + "' ", "mLedger");
            cbTransporter.Text = GeneralClass.FindCode(
                "Select Transporter from V_ParMas where LdgCode='" + CodeParty + "'",
                "V_ParMas");

            // Document checks run only when the ledger panel is hidden, the pay type is the second
            // option and a party is entered. Each check is switched on by its own "True" setting,
            // and the warnings do not stop the entry.
            if (!pnlLedger.Visible && cbPayType.SelectedIndex == 1 && txtParty.Text.Trim() != "")
            {
                if (GeneralClass.DLNoCheckReqrd == "True")
                {
                    var DLNo = GeneralClass.FindCode(
                        "Select DLNo from V_ParMas where LdgCode='" + CodeParty + "'",
                        "V_ParMas");
                    if (DLNo.Trim().CompareTo("") == 0)
                        MessageBox.Show("D.L.No. not Available of Selected Party", "Warning", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }

                if (GeneralClass.TinCheckReqrd == "True")
                {
                    var GST = GeneralClass.FindCode(
                        "Select GSTNo from V_ParMas where LdgCode='" + CodeParty + "'",
                        "V_ParMas");
                    if (GST.Trim().CompareTo("") == 0)
                        MessageBox.Show("GST No. Not Available of Selected Party", "Warning", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }
            }
        }

        private void txtQty_Leave(object sender, EventArgs e)
        {
            // Any exception from fillSaleScheme is discarded, so leaving the quantity box never
            // shows an error and a failed scheme lookup leaves the form as it was.
            try
            {
                fillSaleScheme();
            }
            catch (Exception)
            {
            }
        }
    }
}
