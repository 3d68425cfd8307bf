/*
 * Builds and totals the product lines of a manual sale-return form. ProductAdd is the entry point:
 * it validates product, batch and quantity, then either appends a grid row through ProdRowAdd or
 * rewrites the row at rowno through ProdRowModify, chosen by flag, and then recomputes the bill
 * totals. Both row methods work out the line amount from rate, quantity and discount. When the
 * company taxes per product, they also compute tax and excise per line, sum them into txtTax and
 * txtExcise, and rebuild the tax and excise summary grids. They also pull purchase rate, cost and
 * MfgBy from the product ledger. TaxCalcBillWise and fillGrandTotal handle bill-level tax and the
 * grand total from the header text boxes, and fillBatchDetails fills dates, MRP and rate for a
 * chosen batch; all of them share the form's text boxes, dgv1 and members such as rno, rowno,
 * flag, CodePrd and amount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleReturnManual : Form, ICommon
    {
        #region "Tax Calculate Before Perticular Bill "
        /// <summary>
        /// Recomputes bill-level tax from the tax named in cbTax and the sum of column 11 over the
        /// grid's lines, then calls fillGrandTotal. Any exception, such as a non-numeric text box
        /// or an empty tax-percent lookup, is swallowed, so the text boxes keep whatever had been
        /// written before the failing step.
        /// </summary>
        void TaxCalcBillWise()
        {
            try
            {
                // A tax name containing "M.R.P." or "MRP" treats the line amounts as tax-inclusive
                // and splits them back into a net total and the tax inside it; any other name adds
                // tax on top of the net total.
                if (cbTax.Text.Contains("M.R.P.") || cbTax.Text.Contains("MRP"))
                {
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");
                    Decimal tot = 0;
                    // The loop stops one short of Rows.Count, so the last grid row never counts;
                    // ProductAdd sets rno to Count - 1 before adding, and the code treats that
                    // last row as holding no line.
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        tot += Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value);
                    }
                    // Back-calculation of the net amount: with line amounts summing to 1180 and
                    // TaxPer 18, Tamt = 1180 × 100 / 118 = 1000 and Tax = 1000 × 18 / 100 = 180,
                    // so Tamt + Tax gives back the 1180 the lines showed.
                    Decimal Tamt = tot * Convert.ToDecimal(100) / (Convert.ToDecimal(txtTaxPer.Text) + 100);
                    Decimal Tax = Tamt * Convert.ToDecimal(txtTaxPer.Text) / 100;
                    txtTotalAmount.Text = Tamt.ToString();
                    txtTax.Text = Tax.ToString();
                    // Only the net total is rounded to two places here; txtTax is left at full
                    // precision and fillGrandTotal rounds it.
                    Decimal Tot = Convert.ToDecimal(txtTotalAmount.Text);
                    Tot = Math.Round(Tot, 2);
                    txtTotalAmount.Text = Tot.ToString();

                    fillGrandTotal();
                }
                else
                {
                    Decimal tot = 0;
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        tot += Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value);
                    }
                    txtTotalAmount.Text = tot.ToString();
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");
                    // Tax is charged on the net total less the bill discount plus excise and the
                    // txtOther charge; for example total 1000, discount 100, excise 0, other 50
                    // and TaxPer 5 give 5 × 950 / 100 = 47.5. Freight and misc are not part of
                    // this base.
                    txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtOther.Text)) / 100).ToString();
                    fillGrandTotal();
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Sums the header boxes into txtGrand: net total minus bill discount plus freight, other,
        /// misc, round-off, tax and excise, then rounds excise, grand total and tax to two places.
        /// It reads txtTax and txtExcise as they stand, so callers set those first.
        /// </summary>
        private void fillGrandTotal()
        {
            try
            {
                // Writing "0.00" before the sum means that if any box fails to convert, the
                // exception is swallowed and txtGrand shows zero instead of a stale total.
                txtGrand.Text = "0.00";
                // Example: total 1000, discount 100, freight 20, round 0.4, tax 45 and every other
                // box 0 give 965.4.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                // Excise and tax are rounded through float after the decimal sum, the grand total
                // through double, which keeps the cents of large totals.
                float tot = Convert.ToSingle(txtExcise.Text);
                tot = (float)Math.Round(tot, 2);
                double tot1 = Convert.ToDouble(txtGrand.Text);
                tot1 = Math.Round(tot1, 2);
                // The rounded excise is written back only after txtGrand was computed from the
                // unrounded value, so the grand total can differ from the visible parts by that
                // rounding.
                txtExcise.Text = tot.ToString();
                txtGrand.Text = tot1.ToString();

                float Tot = Convert.ToSingle(txtTax.Text);
                Tot = (float)Math.Round(Tot, 2);
                txtTax.Text = Tot.ToString();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Looks up the purchase record for product CodePrd, the batch in txtBatchNo and the
        /// current company, and copies the first match's manufacture and expiry dates, MRP and rate
        /// into the entry boxes. With no match nothing changes; both dates are parsed before any
        /// box is written, so an unparseable date leaves all four boxes as they were.
        /// </summary>
        private void fillBatchDetails()
        {
            try
            {
                SQL = " Select PurMfg, PurExp, PurMRP, PurRate from tPurchaseDetail" +
                        " Where PurPrdCode= '" + CodePrd + "' and PurBatch='" + txtBatchNo.Text.Trim().Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "' ";
                DataTable DT = SelectionQuery(SQL);
                if (DT.Rows.Count > 0)
                {
                    DateTime Mfg, Exp;
                    Mfg = Convert.ToDateTime(DT.Rows[0][0].ToString());
                    Exp = Convert.ToDateTime(DT.Rows[0][1].ToString());
                    // Dates are shown as month/year with a two-digit month: month 3 gives "03/"
                    // followed by the year, month 11 gives "11/" and the year.
                    if (Mfg.Month < 10)
                        txtMfg.Text = "0" + Mfg.Month + "/" + Mfg.Year;
                    else
                        txtMfg.Text = Mfg.Month + "/" + Mfg.Year;
                    if (Exp.Month < 10)
                        txtExp.Text = "0" + Exp.Month + "/" + Exp.Year;
                    else
                        txtExp.Text = Exp.Month + "/" + Exp.Year;
                    txtMRP.Text = DT.Rows[0][2].ToString();
                    txtRate.Text = DT.Rows[0][3].ToString();
                }
            }
            catch (Exception) { }
        }

        #region "ProdRowAdd" 


        /// <summary>
        /// Appends a grid line at index rno built from the entry boxes, computes its amount and,
        /// for product-wise tax, its tax and excise, refreshes the tax and excise totals and
        /// summary grids, fills purchase rate, cost and MfgBy from the ledger, then advances rno
        /// and scrolls. ProductAdd sets rno to Rows.Count - 1 before calling, and every cell here
        /// is written at that index.
        /// </summary>
        void ProdRowAdd()
        {
            float am = 0;
            // Column use in dgv1 as written here: 0 serial, 1 CompanyMkt, 2 to 10 entry values, 11
            // line amount, 12 and 14 excise and tax names, 13 and 15 excise and tax amounts, 16
            // product code, 17 and 18 remarks, 19 and 20 taxable and excisable bases, 21 product
            // type, 22 store, 23 to 25 purchase rate, cost and MfgBy. TaxCalcBillWise reads column
            // 11 and the sums below read 13 and 15.
            dgv1.Rows.Add();
            // The serial shown is one-based, so the row at index 0 displays "1".
            dgv1.Rows[rno].Cells[0].Value = (rno + 1).ToString();
            String cmd = "";
            cmd = GeneralClass.FindCode("select CompanyMkt from V_ProMas where PrdCode='" + CodePrd + "'", "V_ProMas");
            dgv1.Rows[rno].Cells[1].Value = cmd;
            dgv1.Rows[rno].Cells[2].Value = txtProduct.Text;
            dgv1.Rows[rno].Cells[3].Value = txtBatchNo.Text;
            dgv1.Rows[rno].Cells[4].Value = txtMfg.Text;
            dgv1.Rows[rno].Cells[5].Value = txtExp.Text;
            dgv1.Rows[rno].Cells[6].Value = txtQty.Text;
            dgv1.Rows[rno].Cells[7].Value = txtFree.Text;
            dgv1.Rows[rno].Cells[8].Value = txtDisc.Text;
            dgv1.Rows[rno].Cells[9].Value = txtMRP.Text;
            dgv1.Rows[rno].Cells[10].Value = txtRate.Text;
            if (dgv1.Rows[rno].Cells[10].Value == null)
            {
                dgv1.Rows[rno].Cells[11].Value = "0.00";
            }
            else
            {
                amount = 0;
                am = 0;
                // Line amount is rate × quantity less the percentage discount; free quantity is
                // not charged. Example: rate 50, quantity 4, discount 10 gives 200 − 20 = 180. The
                // member amount is then rebuilt from column 11 of every row but the last.
                am = am = Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[6].Value);
                am = am - (am * Convert.ToSingle(dgv1.Rows[rno].Cells[8].Value) / 100);
                dgv1.Rows[rno].Cells[11].Value = am.ToString();
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    amount = amount + Convert.ToSingle(dgv1.Rows[i].Cells[11].Value);
                }
            }
            dgv1.Rows[rno].Cells[21].Value = cbSaleRetProdType.Text;
            dgv1.Rows[rno].Cells[22].Value = cbStore.Text;
            dgv1.Rows[rno].Cells[14].Value = cbProductTax.Text;
            dgv1.Rows[rno].Cells[12].Value = cbProductExcise.Text;
            // Per-line tax and excise are worked out only when the company's tax type is "PROD";
            // otherwise the tax, excise and both base columns are set to 0.
            if (GeneralClass.CompTaxType == "PROD")
            {
                // The four branches pair cbTaxOn ("Trade" or "M.R.P.") with cbTaxMrpType
                // ("Inclusive" or "Exclusive"); any other pair leaves TaxT and TaxTo at 0. TaxTot
                // is not reset here, so with no match it keeps its previous value.
                TaxT = 0; TaxTo = 0;
                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    // Trade inclusive: the line amount already holds the tax. With amount 1120 and
                    // rate 12, TaxTo = 1120 × 100 / 112 = 1000 and TaxT = 120.
                    TaxTo = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value) * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                    TaxT = TaxTo * (Convert.ToSingle(txtProductTax.Text) / 100);
                    TaxTot = TaxTo;
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    // Trade exclusive: tax is added on the line amount, so amount 1000 at 12
                    // percent gives TaxT 120 while TaxTo stays 1000.
                    TaxT = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value) * Convert.ToSingle(txtProductTax.Text) / 100;
                    TaxTo = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                    TaxTot = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {
                    float q = 0, t = 0;
                    // MRP-based tax counts paid plus free quantity at MRP. Example: quantity 4,
                    // free 1, MRP 112 and rate 12 give t = 560, TaxTo = 500 and TaxT = 60.
                    q = Convert.ToSingle(dgv1.Rows[rno].Cells[6].Value) + Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value);
                    t = q * Convert.ToSingle(dgv1.Rows[rno].Cells[9].Value);
                    TaxTo = t * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                    TaxT = TaxTo * Convert.ToSingle(txtProductTax.Text) / 100;
                    TaxTot = TaxTo;
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                    // Same MRP value as the inclusive branch, with tax added on top: t = 560 at 12
                    // percent gives TaxT 67.2 and TaxTo 560.
                    float q = 0, t = 0;
                    q = Convert.ToSingle(dgv1.Rows[rno].Cells[6].Value) + Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value);
                    t = q * Convert.ToSingle(dgv1.Rows[rno].Cells[9].Value);
                    TaxT = t * (Convert.ToSingle(txtProductTax.Text) / 100);
                    TaxTot = t;
                    TaxTo = t;
                }
                dgv1.Rows[rno].Cells[15].Value = TaxT;

                //Excise 
                excT = 0; excTo = 0;
                // Excise follows the same four-way choice from cbExciseOn and cbExciseMRPType with
                // txtProductExcise as the rate, and writes the members excT, excTo and ExcTot.
                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {
                    excTo = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value) * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                {
                    excT = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value) * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                    excTo = ExcTot;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                {
                    float T = 0;
                    // Unlike the tax branches, MRP-based excise uses the paid quantity only and
                    // leaves free quantity out: quantity 4, free 1 and MRP 112 give T = 448.
                    T = Convert.ToSingle(dgv1.Rows[rno].Cells[6].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[9].Value);
                    excTo = T * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {
                    float T = 0;
                    T = Convert.ToSingle(dgv1.Rows[rno].Cells[6].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[9].Value);
                    excT = T * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = T;
                    excTo = T;
                }

                dgv1.Rows[rno].Cells[13].Value = excT;
                dgv1.Rows[rno].Cells[16].Value = CodePrd;
                dgv1.Rows[rno].Cells[17].Value = txtProdRemark1.Text;
                dgv1.Rows[rno].Cells[18].Value = txtProdRemark2.Text;
                dgv1.Rows[rno].Cells[19].Value = TaxTo;
                dgv1.Rows[rno].Cells[20].Value = excTo;

                // Totals are rebuilt from every line rather than adjusted by this one, so after
                // this step txtTax and txtExcise equal the sums of columns 15 and 13.
                float TaxSum = 0; float ExcSum = 0;
                am = 0;
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    TaxSum = TaxSum + Convert.ToSingle(dgv1.Rows[i].Cells[15].Value);
                    ExcSum = ExcSum + Convert.ToSingle(dgv1.Rows[i].Cells[13].Value);
                }
                txtTax.Text = TaxSum.ToString();
                txtExcise.Text = ExcSum.ToString();
                // rownotax and rownoexc are set to this line before TaxDetails and ExciseDetails
                // run, and the summary grids are rebuilt only after both calls.
                rownotax = rno; rownoexc = rno;
                TaxDetails();
                ExciseDetails();
                // The tax summary grid is cleared and refilled from Taxes, keeping only entries
                // whose column 1 value is above zero; TaxNo packs them from row 0 so zero entries
                // leave no gaps. The excise grid is rebuilt the same way from Excises with ExcNo.
                dgvTaxDetails.Rows.Clear(); TaxNo = 0;
                ExcNo = 0;
                for (int i = 0; i < NoOfTaxes; i++)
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
                dgvExciseDetails.Rows.Clear();
                for (int i = 0; i < NoOfExcise; i++)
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
                // Without product-wise tax the line still gets its product code and remarks, but
                // tax, excise and both base columns are 0.
                dgv1.Rows[rno].Cells[15].Value = 0;
                dgv1.Rows[rno].Cells[13].Value = 0;
                dgv1.Rows[rno].Cells[16].Value = CodePrd;
                dgv1.Rows[rno].Cells[17].Value = txtProdRemark1.Text;
                dgv1.Rows[rno].Cells[18].Value = txtProdRemark2.Text;
                dgv1.Rows[rno].Cells[19].Value = 0;
                dgv1.Rows[rno].Cells[20].Value = 0;

            }
            // An aggregate query with no GROUP BY returns one row even when no ledger entry
            // matches, with nulls in each column; the maxima are taken over opening-stock and
            // purchase entries for this product, batch and company.
            SQL = " Select Max(PrdlPurRate), Max(PrdlCost), Max(PrdlMfgBy) from tProductLedger" +
                    " Where PrdlPrdCode='" + CodePrd + "' and PrdlBatchNo='" + txtBatchNo.Text.Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "' and PrdlTranType IN ('Opening Stock', 'Purchase') ";
            DataTable DT = GeneralClass.SelectionQuery(SQL);
            
            float PurRate = 0, Cost = 0; String MfgBy = "";
            if (DT.Rows.Count > 0)
            {
                // A null purchase rate or cost falls back to the line's rate in column 10, except
                // for company type "WRB", where it stays 0. MfgBy becomes an empty string for a
                // null, since DBNull.ToString returns an empty string.
                if (!(DT.Rows[0][0] is System.DBNull))
                    PurRate = Convert.ToSingle(DT.Rows[0][0]);
                else
                    if (GeneralClass.CompType != "WRB")
                        PurRate = Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                if (!(DT.Rows[0][1] is System.DBNull))
                    Cost = Convert.ToSingle(DT.Rows[0][1]);
                else
                    if (GeneralClass.CompType != "WRB")
                        Cost = Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                MfgBy = DT.Rows[0][2].ToString();
            }

            dgv1.Rows[rno].Cells[23].Value = PurRate;
            dgv1.Rows[rno].Cells[24].Value = Cost;
            dgv1.Rows[rno].Cells[25].Value = MfgBy;

            // rno moves past this line, so a later add without ProductAdd's reset would land after
            // it.
            rno++;
            // dd is how many rows fit in the grid's height, less one, measured by the first row's
            // height. While the first visible row plus dd is still short of the row count, the
            // view scrolls down two rows; otherwise it returns to the top.
            int dd = dgv1.Height / dgv1.Rows[0].Height - 1;
            if (dgv1.FirstDisplayedScrollingRowIndex + dd < dgv1.Rows.Count)
                dgv1.FirstDisplayedScrollingRowIndex = dgv1.FirstDisplayedScrollingRowIndex + 2;
            else
                dgv1.FirstDisplayedScrollingRowIndex = 0;

        }

        #endregion

        #region "ProdRowModify" 


        /// <summary>
        /// Rewrites the existing line at rowno from the entry boxes with the same amount, tax,
        /// excise and ledger steps as ProdRowAdd, but adds no row, leaves rno unchanged and does
        /// not scroll. rowno must index an existing row of dgv1.
        /// </summary>
        void ProdRowModify()
        {
            float am = 0;
            dgv1.Rows[rowno].Cells[0].Value = (rowno + 1).ToString();
            String cmd = "";
            cmd = GeneralClass.FindCode("select CompanyMkt from V_ProMas where PrdCode='" + CodePrd + "'", "V_ProMas");
            dgv1.Rows[rowno].Cells[1].Value = cmd;
            dgv1.Rows[rowno].Cells[2].Value = txtProduct.Text;
            dgv1.Rows[rowno].Cells[3].Value = txtBatchNo.Text;
            dgv1.Rows[rowno].Cells[4].Value = txtMfg.Text;
            dgv1.Rows[rowno].Cells[5].Value = txtExp.Text;
            dgv1.Rows[rowno].Cells[6].Value = txtQty.Text;
            dgv1.Rows[rowno].Cells[7].Value = txtFree.Text;
            dgv1.Rows[rowno].Cells[8].Value = txtDisc.Text;
            dgv1.Rows[rowno].Cells[9].Value = txtMRP.Text;
            dgv1.Rows[rowno].Cells[10].Value = txtRate.Text;
            if (dgv1.Rows[rowno].Cells[10].Value == null)
            {
                dgv1.Rows[rowno].Cells[11].Value = "0.00";
            }
            else
            {
                amount = 0;
                am = 0;
                am = am = Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[6].Value);
                am = am - (am * Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value) / 100);
                dgv1.Rows[rowno].Cells[11].Value = am.ToString();
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    amount = amount + Convert.ToSingle(dgv1.Rows[i].Cells[11].Value);
                }
            }
            dgv1.Rows[rowno].Cells[21].Value = cbSaleRetProdType.Text;
            dgv1.Rows[rowno].Cells[22].Value = cbStore.Text;
            dgv1.Rows[rowno].Cells[14].Value = cbProductTax.Text;
            dgv1.Rows[rowno].Cells[12].Value = cbProductExcise.Text;
            // These locals hide the TaxT and TaxTo members that ProdRowAdd writes, so here those
            // members and TaxTot keep their old values; the excise branches still write the
            // members excT, excTo and ExcTot.
            float TaxT = 0, TaxTo = 0;
            if (GeneralClass.CompTaxType == "PROD")
            {
                TaxT = 0; TaxTo = 0;
                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    TaxTo = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value) * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                    TaxT = TaxTo * (Convert.ToSingle(txtProductTax.Text) / 100);
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    // Same results as ProdRowAdd's trade-exclusive branch, computed in the other
                    // order: amount 1000 at 12 percent gives TaxTo 1000 and TaxT 120.
                    TaxTo = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);
                    TaxT = TaxTo * (Convert.ToSingle(txtProductTax.Text) / 100);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {
                    float q = 0, t = 0;
                    q = Convert.ToSingle(dgv1.Rows[rowno].Cells[6].Value) + Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value);
                    t = q * Convert.ToSingle(dgv1.Rows[rowno].Cells[9].Value);
                    TaxTo = t * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                    TaxT = TaxTo * Convert.ToSingle(txtProductTax.Text) / 100;
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                    float q = 0, t = 0;
                    q = Convert.ToSingle(dgv1.Rows[rowno].Cells[6].Value) + Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value);
                    t = q * Convert.ToSingle(dgv1.Rows[rowno].Cells[9].Value);
                    TaxTo = t;
                    TaxT = TaxTo * (Convert.ToSingle(txtProductTax.Text) / 100);
                }
                //Excise 
                excT = 0; excTo = 0;
                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {
                    excTo = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value) * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                {
                    excT = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value) * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);
                    excTo = ExcTot;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                {
                    float T = 0;
                    T = Convert.ToSingle(dgv1.Rows[rowno].Cells[6].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[9].Value);
                    excTo = T * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {
                    float T = 0;
                    T = Convert.ToSingle(dgv1.Rows[rowno].Cells[6].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[9].Value);
                    excT = T * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = T;
                    excTo = T;
                }
                dgv1.Rows[rowno].Cells[15].Value = TaxT;
                dgv1.Rows[rowno].Cells[12].Value = cbProductExcise.Text;
                dgv1.Rows[rowno].Cells[13].Value = excT;
                dgv1.Rows[rowno].Cells[16].Value = CodePrd;
                dgv1.Rows[rowno].Cells[17].Value = txtProdRemark1.Text;
                dgv1.Rows[rowno].Cells[18].Value = txtProdRemark2.Text;
                dgv1.Rows[rowno].Cells[19].Value = TaxTo;
                dgv1.Rows[rowno].Cells[20].Value = excTo;

                float TaxSum = 0; float ExcSum = 0;
                am = 0;
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    TaxSum = TaxSum + Convert.ToSingle(dgv1.Rows[i].Cells[15].Value);
                    ExcSum = ExcSum + Convert.ToSingle(dgv1.Rows[i].Cells[13].Value);
                }
                txtTax.Text = TaxSum.ToString();
                txtExcise.Text = ExcSum.ToString();
                rownotax = rowno; rownoexc = rowno;
                TaxDetails();
                ExciseDetails();
                // Instead of clearing, every row but the last is removed, walking backward from
                // Count − 2 so each index still points at an existing row as earlier ones remain.
                // New rows are then filled at TaxNo counting from 0.
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    for (int i = (dgvTaxDetails.Rows.Count - 2); i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }

                }
                TaxNo = 0; ExcNo = 0;
                for (int i = 0; i < NoOfTaxes; i++)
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
                // The excise summary grid is trimmed the same way, keeping its last row, before
                // being refilled from Excises.
                if (dgvExciseDetails.Rows.Count > 1)
                {
                    for (int i = (dgvExciseDetails.Rows.Count - 2); i >= 0; i--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                    }
                }
                for (int i = 0; i < NoOfExcise; i++)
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
                dgv1.Rows[rowno].Cells[15].Value = 0;
                dgv1.Rows[rowno].Cells[12].Value = cbProductExcise.Text;
                dgv1.Rows[rowno].Cells[13].Value = 0;
                dgv1.Rows[rowno].Cells[16].Value = CodePrd;
                dgv1.Rows[rowno].Cells[17].Value = txtProdRemark1.Text;
                dgv1.Rows[rowno].Cells[18].Value = txtProdRemark2.Text;
                dgv1.Rows[rowno].Cells[19].Value = 0;
                dgv1.Rows[rowno].Cells[20].Value = 0;

            }
            SQL = " Select Max(PrdlPurRate), Max(PrdlCost), Max(PrdlMfgBy) from tProductLedger" +
                    " Where PrdlPrdCode='" + CodePrd + "' and PrdlBatchNo='" + txtBatchNo.Text.Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "' and PrdlTranType IN ('Opening Stock', 'Purchase') ";
            DataTable DT = GeneralClass.SelectionQuery(SQL);
            float PurRate = 0, Cost = 0; String MfgBy = "";
            if (DT.Rows.Count > 0)
            {
                if (!(DT.Rows[0][0] is System.DBNull))
                    PurRate = Convert.ToSingle(DT.Rows[0][0]);
                else
                    if (GeneralClass.CompType != "WRB")
                        PurRate = Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                if (!(DT.Rows[0][1] is System.DBNull))
                    Cost = Convert.ToSingle(DT.Rows[0][1]);
                else
                    if (GeneralClass.CompType != "WRB")
                        Cost = Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                MfgBy = DT.Rows[0][2].ToString();
            }
            dgv1.Rows[rowno].Cells[23].Value = PurRate;
            dgv1.Rows[rowno].Cells[24].Value = Cost;
            dgv1.Rows[rowno].Cells[25].Value = MfgBy;

            // ProductAdd calls this method only while flag is true; resetting it here makes the
            // next ProductAdd append a new line unless flag is set again.
            flag = false;
        }

        #endregion

        /// <summary>
        /// Hides the product details tab, validates the entry boxes, adds or updates a line, clears
        /// the boxes, and then, whether or not validation passed, recomputes the net, tax, excise
        /// and grand totals. Any exception is reported in a message box with its text.
        /// </summary>
        private void ProductAdd()
        {
            tabConProdDetails.Visible = false;
            // rno is reset to Rows.Count − 1 on every call, ignoring its value from the last add;
            // ProdRowAdd writes the new line's cells at that index.
            rno = dgv1.Rows.Count - 1;
            try
            {
                if (txtProduct.Text != "")
                {
                    if (txtBatchNo.Text != "")
                    {
                        // An empty or non-numeric quantity makes Convert.ToSingle throw, which
                        // skips the rest and lands in the catch's error message rather than the
                        // "Check Quantity" warning; only a parsed quantity of zero or less reaches
                        // that warning.
                        if (Convert.ToSingle(txtQty.Text) > 0)
                        {
                            if (flag == false)
                                ProdRowAdd();
                            else
                                ProdRowModify();
                            txtProduct.Text = "";
                            txtUnit.Text = "";
                            txtQty.Text = "";
                            txtFree.Text = "0";
                            txtRate.Text = "0.00";
                            txtMRP.Text = "0.00";
                            lblPackSize.Text = "Pack Size";
                            // With AutoBatchReqrd "True" the batch box is refilled with the sale
                            // return number, so the next line starts with that batch.
                            if (GeneralClass.AutoBatchReqrd == "True")
                                txtBatchNo.Text = txtSaleRetNo.Text;
                            else
                                txtBatchNo.Text = "";
                            txtProdRemark1.Text = "";
                            txtProdRemark2.Text = "";
                            cbProductTax.Text = "";
                            cbProductExcise.Text = "";
                            txtProductExcise.Text = "0";
                            txtProductTax.Text = "0";
                            txtExp.Text = "";
                            txtMfg.Text = "";
                            cbMfgBy.Text = "";
                            txtAmount.Text = "0.00";
                            // Both row methods and fillBatchDetails read CodePrd as the current
                            // product, so it is cleared along with the boxes.
                            PrdName = ""; CodePrd = "";
                        }
                        else
                        {
                            txtQty.Focus();
                            MessageBox.Show("Check Quantity", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        txtBatchNo.Focus();
                        MessageBox.Show("Check Batch", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Please Select Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Totals run on every call, even after a failed validation, summing the DcWoTaxAmt
                // column over all rows but the last and rounding the result to two places through
                // float.
                amount = 0;
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    amount = amount + Convert.ToSingle(dgv1.Rows[i].Cells["DcWoTaxAmt"].Value.ToString());
                }
                txtTotalAmount.Text = amount.ToString();
                float Tot = Convert.ToSingle(txtTotalAmount.Text);
                Tot = (float)Math.Round(Tot, 2);
                txtTotalAmount.Text = Tot.ToString();
                // txtGrand is overwritten by the full sum below before anything reads it.
                txtGrand.Text = amount.ToString();
                // For bill-wise tax, and a company type other than "WRB", excise is charged on the
                // net total less the bill discount: total 1000, discount 100 and 5 percent give
                // 45. An empty lookup sets the percent to "0.00" and leaves txtExcise as it was.
                if (GeneralClass.CompTaxType == "BILL" && GeneralClass.CompType != "WRB")
                {
                    txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + cbExcise.Text.Trim().Replace("'", "''") + "'", "mExcise");
                    if (txtExcisePer.Text == "")
                        txtExcisePer.Text = "0.00";
                    else
                        txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) / 100).ToString();
                }
                txtGrand.Text = "0.00";
                // This grand total uses excise before it is rounded; in product-wise mode it is
                // the final grand total apart from rounding, with txtTax and txtExcise as the row
                // methods left them.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float tot = Convert.ToSingle(txtExcise.Text);
                tot = (float)Math.Round(tot, 2);
                txtExcise.Text = tot.ToString();
                if (GeneralClass.CompTaxType == "BILL" && GeneralClass.CompType != "WRB")
                {
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Trim().Replace("'", "''") + "'", "mTax");
                    if (txtTaxPer.Text == "")
                        txtTaxPer.Text = "0.00";
                    else
                    {
                        // The tax base here is net total less bill discount plus the excise
                        // already rounded above; unlike TaxCalcBillWise it leaves out txtOther.
                        // Example: total 1000, discount 100, excise 45 and 5 percent give 47.25.
                        txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)) / 100).ToString();
                        txtGrand.Text = "0.00";
                        // This total takes off the bill discount, as the formula above and
                        // fillGrandTotal do.
                        txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                    }
                }
                // Tax is rounded after the grand total used it, so the grand total carries the
                // unrounded tax until its own rounding below.
                float Tot1 = Convert.ToSingle(txtTax.Text);
                Tot1 = (float)Math.Round(Tot1, 2);
                txtTax.Text = Tot1.ToString();

                // The grand total is rounded last, through double, to two places.
                double Tot2 = Convert.ToDouble(txtGrand.Text);
                Tot2 = Math.Round(Tot2, 2);
                txtGrand.Text = Tot2.ToString();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("ERROR  " + Ex.Message);
            }
        }
    }
}
