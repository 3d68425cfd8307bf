/*
 * Appends one purchase line to the grid dgv1 from the item-entry controls and refreshes the
 * running totals that depend on it. ProdRowAdd reads the product master row for CodePrd and copies
 * the typed values into the row at index rno. It then works out the line amount through a
 * deal-adjusted rate and a chain of percentage and rupee discounts. When tax is set per product,
 * it also computes excise, tax and cess, re-sums them over the grid and rebuilds the tax and
 * excise detail grids. Finally it advances rno and scrolls the grid, so the entry fields, CodePrd
 * and rno must be set before each call.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        /// <summary>
        /// Works on shared form state: rno is taken as the index the new grid row receives, and
        /// amount, TotalQtyPur, the tax and excise fields and the summary text boxes are
        /// overwritten here. Every numeric text box is read with Convert.ToDecimal, so a value that
        /// does not parse throws a FormatException out of this method.
        /// </summary>
        private void ProdRowAdd()
        {
            DataTable dt;
            // DivFactor is the number of loose units per box. It stays 1 unless second-unit entry
            // is on.
            decimal DivFactor = 0;
            // AdjQuantity is the quantity expressed in loose units. mf is the per-unit moment fee.
            decimal AdjQuantity = 0, mf = 0;

            // Columns are later read by position (0 company, 1 product, 2 pack size, 3 unit, 4
            // QtyBox, 6 Category, 7 SerialNo), so the order of this select list must not change.
            // Quotes in the code are doubled before being placed in the literal.
            SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, Category, SerialNo, ProductType from V_ProMas where PrdCode='" + (CodePrd ?? "").Replace("'", "''") + "' ";
            // The code below reads dt.Rows[0] with no check, so a product code with no master row
            // throws here rather than adding an empty line.
            dt = GeneralClass.SelectionQuery(SQL);

            decimal Amt = 0;
            // The new row is assumed to land at index rno. Every cell write below addresses it
            // through rno, not through the index returned by Add.
            dgv1.Rows.Add();
            // The serial number shown is one-based, while rno is zero-based.
            dgv1.Rows[rno].Cells["DcSr"].Value = (rno + 1).ToString();
            dgv1.Rows[rno].Cells["DcCompany"].Value = dt.Rows[0][0].ToString();
            // The displayed product text joins the product name and pack size with " - ".
            dgv1.Rows[rno].Cells["DcProduct"].Value = dt.Rows[0][1].ToString() + " - " + dt.Rows[0][2].ToString();
            dgv1.Rows[rno].Cells["DcUnit"].Value = dt.Rows[0][3].ToString();
            dgv1.Rows[rno].Cells["DcBatch"].Value = cbBatch.Text;
            dgv1.Rows[rno].Cells["DcMfg"].Value = txtMfg.Text;
            dgv1.Rows[rno].Cells["DcExp"].Value = txtExp.Text;
            dgv1.Rows[rno].Cells["DcQuantity"].Value = txtQty.Text;
            dgv1.Rows[rno].Cells["DcQty2"].Value = txtQty2.Text;
            // A free entry containing "+" is a deal such as "10+2" (buy 10, get 2). The free count
            // is then kept at 0 because the deal is priced into the rate below. A plain number is
            // stored as both the deal and the free quantity.
            if (txtFree.Text.Trim().Contains("+"))
            {
                dgv1.Rows[rno].Cells["DcDeal"].Value = txtFree.Text;
                dgv1.Rows[rno].Cells["DcFree"].Value = "0";
            }
            else
            {
                dgv1.Rows[rno].Cells["DcDeal"].Value = txtFree.Text;
                dgv1.Rows[rno].Cells["DcFree"].Value = txtFree.Text;
            }
            dgv1.Rows[rno].Cells["DcDisc"].Value = txtDisc.Text;
            dgv1.Rows[rno].Cells["DcDisc2"].Value = txtDisc2Per.Text;
            dgv1.Rows[rno].Cells["DcDisc3"].Value = txtDisc3Per.Text;
            dgv1.Rows[rno].Cells["DcMRP"].Value = txtMRP.Text;

            dgv1.Rows[rno].Cells["DcRates"].Value = txtRate.Text;
            DivFactor = 1;
            // Without a second unit, the whole quantity is txtQty alone.
            AdjQuantity = Convert.ToDecimal(txtQty.Text);
            // With second-unit entry, quantity is boxes times units per box plus loose units. For
            // example, 3 boxes of 12 plus 5 loose gives AdjQuantity 41.
            if (GeneralClass.SecondUnitReqrd == "True")
            {
                DivFactor = Convert.ToDecimal(dt.Rows[0][4]);
                AdjQuantity = (Convert.ToDecimal(txtQty.Text) * DivFactor) + Convert.ToDecimal(txtQty2.Text);
            }

            string Category = dt.Rows[0][6].ToString();

            dgv1.Rows[rno].Cells["DcCategory"].Value = Category;
            // QtyInBox is stored on the row so the total-quantity loops can rebuild loose-unit
            // counts for every line.
            dgv1.Rows[rno].Cells["DcQtyInBox"].Value = DivFactor;
            dgv1.Rows[rno].Cells["DcSerNoReq"].Value = dt.Rows[0][7].ToString();
            // Only the WRB company type charges a moment fee. Every other type zeroes the fee and
            // the BL/LPL cells.
            if (GeneralClass.CompType == "WRB")
            {
                dgv1.Rows[rno].Cells["DcLPL"].Value = "0";
                dgv1.Rows[rno].Cells["DcBL"].Value = "0";
                mf = Convert.ToDecimal(GeneralClass.FindCode("Select MomentFee from mProduct where PrdCode='" + (CodePrd ?? "").Replace("'", "''") + "' ", "mProduct"));
                // The fee scales with quantity in loose units. For example, a fee of 2.5 on 41
                // units stores 102.5.
                dgv1.Rows[rno].Cells["DcMomentFee"].Value = (mf * AdjQuantity).ToString();
                MomFeeBeerValue = 0;
                MomFeeLiqValue = 0;
                // Re-sums the fees for the whole grid by category, stopping before the last grid
                // row. Only the exact texts "LIQUOR" and "BEER" are counted, and other categories
                // add nothing.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells["DcCategory"].Value.ToString().CompareTo("LIQUOR") == 0) MomFeeLiqValue += Convert.ToDecimal(dgv1.Rows[i].Cells["DcMomentFee"].Value);
                    if (dgv1.Rows[i].Cells["DcCategory"].Value.ToString().CompareTo("BEER") == 0) MomFeeBeerValue += Convert.ToDecimal(dgv1.Rows[i].Cells["DcMomentFee"].Value);
                }
                // The label shows each category total rounded to whole units.
                lblMomentFee.Text = " LIQUOR FEE = " + Math.Round(MomFeeLiqValue, 0).ToString() + "     BEER FEE = " + Math.Round(MomFeeBeerValue, 0).ToString();
            }
            else
            {
                dgv1.Rows[rno].Cells["DcBL"].Value = "0";
                dgv1.Rows[rno].Cells["DcLPL"].Value = "0";
                dgv1.Rows[rno].Cells["DcMomentFee"].Value = "0";
            }
            // A null rate cell yields an amount of 0.00 and skips all the discount and total
            // logic.
            if (dgv1.Rows[rno].Cells["DcRates"].Value == null)
            {
                dgv1.Rows[rno].Cells["DcAmt"].Value = "0.00";
            }

            else
            {
                // amount and TotalQtyPur are reset because the loops below rebuild them from every
                // row, not just the new one.
                amount = 0;
                Amt = 0;

                // Deal pricing: the rate is spread over paid plus free units before discounts are
                // applied.
                if (txtFree.Text.Trim().Contains("+") == true)
                {
                    int i;
                    int l = txtFree.Text.Trim().Length;
                    int k = 0;
                    string Qty = "";
                    string Fr = "";
                    // Finds the first "+" in the trimmed text. If none is found, k stays 0, but
                    // this branch is entered only when "+" exists.
                    for (i = 0; i < l; i++)
                    {
                        if (txtFree.Text.Trim().Substring(i, 1).CompareTo("+") == 0)
                        { k = i; break; }
                    }
                    // For "10+2", k is 2, so Qty is "10" and Fr is "2". An empty part on either
                    // side makes the conversion below throw.
                    Qty = txtFree.Text.Trim().Substring(0, k);
                    Fr = txtFree.Text.Trim().Substring(k + 1, l - k - 1);
                    decimal mRate, mDisc;
                    // Effective rate is rate × paid / (paid + free). For example, 120 × 10 / 12
                    // gives 100.
                    mRate = (Convert.ToDecimal(txtRate.Text) * Convert.ToDecimal(Qty) / (Convert.ToDecimal(Fr) + Convert.ToDecimal(Qty)));
                    // The three percentage discounts compound rather than add. For example, 100
                    // with 10% becomes 90, then 5% more becomes 85.5.
                    mDisc = mRate * Convert.ToDecimal(txtDisc.Text) / 100;
                    mRate -= mDisc;
                    mDisc = mRate * (Convert.ToDecimal(txtDisc2Per.Text) / 100);
                    mRate -= mDisc;
                    mDisc = mRate * (Convert.ToDecimal(txtDisc3Per.Text) / 100);
                    mRate -= mDisc;

                    // Without a second unit the effective rate multiplies the box quantity.
                    // Otherwise it multiplies AdjQuantity / DivFactor, the quantity in boxes, for
                    // example 41 / 12 ≈ 3.4167. A QtyBox of zero makes that division throw.
                    if (GeneralClass.SecondUnitReqrd == "False")
                    {
                        dgv1.Rows[rno].Cells["DcAmt"].Value = (mRate * Convert.ToDecimal(txtQty.Text));
                    }

                    else
                        dgv1.Rows[rno].Cells["DcAmt"].Value = (mRate * (AdjQuantity / DivFactor));

                    // The flat rupee discount is taken off the whole line after the percentage
                    // discounts, then rounded to two places.
                    dgv1.Rows[rno].Cells["DcAmt"].Value = Math.Round((Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) - Convert.ToDecimal(txtDiscInRs.Text)), 2);

                    decimal disc = 0;
                    disc = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                    decimal cashdisc = 0;
                    // Cash discount is applied to the amount after the rupee discount, and its
                    // value is kept in its own cell for the totals.
                    cashdisc = disc * Convert.ToDecimal(txtCashDiscPer.Text) / 100;
                    dgv1.Rows[rno].Cells["DcAmt"].Value = disc - cashdisc;
                    dgv1.Rows[rno].Cells["DcCashDiscAmt"].Value = cashdisc;

                    disc = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                    decimal otherdisc = 0;
                    // Other discount compounds on the post-cash amount. For example, 1000 less 2%
                    // cash is 980, then 1% other gives 9.8, leaving 970.2.
                    otherdisc = disc * Convert.ToDecimal(txtOtherDiscPer.Text) / 100;
                    dgv1.Rows[rno].Cells["DcAmt"].Value = disc - otherdisc;
                    dgv1.Rows[rno].Cells["DcOtherDiscAmt"].Value = otherdisc;

                    TotalQtyPur = 0;
                    // In the deal case, this loop visits every grid row including the last. Each
                    // row's total quantity is boxes × QtyInBox plus loose plus free.
                    for (int j = 0; j < dgv1.Rows.Count; j++)
                    {
                        amount += Convert.ToDecimal(dgv1.Rows[j].Cells["DcAmt"].Value);
                        TotalQtyPur += (Convert.ToDecimal(dgv1.Rows[j].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[j].Cells["DcQtyInBox"].Value)) + Convert.ToDecimal(dgv1.Rows[j].Cells["DcQty2"].Value) + Convert.ToDecimal(dgv1.Rows[j].Cells["DcFree"].Value);
                    }
                    // The total quantity is rounded to three places for display.
                    TotalQtyPur = Math.Round(TotalQtyPur, 3);
                    txtTotalQty.Text = TotalQtyPur.ToString();
                }
                else
                {
                    if (GeneralClass.SecondUnitReqrd == "False")
                    {
                        // For the Plywood sub-type, products typed "PLY" or "PLY." are priced by
                        // rate × quantity × PackSize. Other products use rate × quantity.
                        if (GeneralClass.CompSubType.Equals("Plywood"))
                        {
                            if (dt.Rows[0]["ProductType"].ToString().Equals("PLY") || (dt.Rows[0]["ProductType"].ToString().Equals("PLY.")))
                                Amt = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcRates"].Value) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dt.Rows[0]["PackSize"]);
                            else
                                Amt = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcRates"].Value) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value);
                        }
                        else
                            Amt = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcRates"].Value) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value);
                    }
                    else
                        Amt = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcRates"].Value) * (AdjQuantity / DivFactor);
                    // The discounts are read back from the row cells just filled from the text
                    // boxes. They compound in the same order as in the deal branch.
                    Amt = Amt - (Amt * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcDisc"].Value)) / 100;
                    Amt = Amt - (Amt * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcDisc2"].Value)) / 100;
                    Amt = Amt - (Amt * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcDisc3"].Value)) / 100;
                    dgv1.Rows[rno].Cells["DcAmt"].Value = Amt.ToString();
                    // The rupee discount here goes through double rather than decimal before being
                    // rounded to two places.
                    dgv1.Rows[rno].Cells["DcAmt"].Value = Math.Round((Convert.ToDouble(dgv1.Rows[rno].Cells["DcAmt"].Value) - Convert.ToDouble(txtDiscInRs.Text)), 2);

                    decimal disc = 0;
                    disc = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                    decimal cashdisc = 0;
                    cashdisc = disc * Convert.ToDecimal(txtCashDiscPer.Text) / 100;
                    dgv1.Rows[rno].Cells["DcAmt"].Value = disc - cashdisc;
                    dgv1.Rows[rno].Cells["DcCashDiscAmt"].Value = cashdisc;

                    disc = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                    decimal otherdisc = 0;
                    otherdisc = disc * Convert.ToDecimal(txtOtherDiscPer.Text) / 100;
                    dgv1.Rows[rno].Cells["DcAmt"].Value = disc - otherdisc;
                    dgv1.Rows[rno].Cells["DcOtherDiscAmt"].Value = otherdisc;

                    TotalQtyPur = 0;
                    // This loop stops before the last grid row. Here free units are multiplied by
                    // QtyInBox together with boxes, with loose units added after.
                    for (int j = 0; j < dgv1.Rows.Count - 1; j++)
                    {
                        amount += Convert.ToDecimal(dgv1.Rows[j].Cells["DcAmt"].Value);
                        TotalQtyPur += (Convert.ToDecimal(dgv1.Rows[j].Cells["DcQtyInBox"].Value)) * (Convert.ToDecimal(dgv1.Rows[j].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[j].Cells["DcFree"].Value)) + (Convert.ToDecimal(dgv1.Rows[j].Cells["DcQty2"].Value));
                    }
                    TotalQtyPur = Math.Round(TotalQtyPur, 3);
                    txtTotalQty.Text = TotalQtyPur.ToString();
                }
            }
            // The line amount is re-rounded to two places whichever branch set it.
            dgv1.Rows[rno].Cells["DcAmt"].Value = Math.Round(Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value), 2);
            dgv1.Rows[rno].Cells["DcMfgBy"].Value = cbMfgBy.Text;
            dgv1.Rows[rno].Cells["DcTradeRate"].Value = txtTradeRate.Text;
            dgv1.Rows[rno].Cells["DcVatType"].Value = cbTaxOn.Text;
            dgv1.Rows[rno].Cells["DcStore"].Value = cbStore.Text;
            dgv1.Rows[rno].Cells["DcDiscRs"].Value = txtDiscInRs.Text;
            dgv1.Rows[rno].Cells["DcTaxPer"].Value = cbProductTax.Text;

            // Only the "PROD" tax type computes excise, tax and cess per line. Other types store
            // zeros in those cells.
            if (GeneralClass.CompTaxType == "PROD")
            {
                // excT is the excise amount and excTo the value it is charged on. Both are reset
                // so a combination matching no branch leaves 0.
                excT = 0;
                excTo = 0;

                // Excise is skipped entirely under the GST pattern, which leaves excT at 0 for the
                // tax step.
                if (GeneralClass.TaxPattern != "GST")
                {
                    if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                    {
                        // Inclusive extraction backs excise out of the line amount. For example,
                        // 1120 at 12% gives a base of 1000 and excise of 120.
                        excTo = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) * 100 / ((Convert.ToDecimal(txtProductExcise.Text) + 100));
                        excT = excTo * (Convert.ToDecimal(txtProductExcise.Text) / 100);
                        ExcTot = excTo;
                    }
                    else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                    {
                        // Exclusive excise is added on top of the line amount, which itself
                        // becomes the base.
                        excT = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) * Convert.ToDecimal(txtProductExcise.Text) / 100;
                        ExcTot = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                        excTo = ExcTot;
                    }
                    else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                    {
                        decimal mrp = 0;
                        // The MRP base is quantity times MRP, using boxes (AdjQuantity /
                        // DivFactor) when second-unit entry is on.
                        if (GeneralClass.SecondUnitReqrd == "False")
                            mrp = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcMRP"].Value);
                        else
                            mrp = (AdjQuantity / DivFactor) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcMRP"].Value);

                        excTo = mrp * 100 / ((Convert.ToDecimal(txtProductExcise.Text) + 100));
                        excT = excTo * (Convert.ToDecimal(txtProductExcise.Text) / 100);
                        ExcTot = excTo;
                    }
                    else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                    {
                        decimal mrp = 0;
                        if (GeneralClass.SecondUnitReqrd == "False")
                            mrp = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcMRP"].Value);
                        else
                            mrp = (AdjQuantity / DivFactor) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcMRP"].Value);

                        excT = mrp * (Convert.ToDecimal(txtProductExcise.Text) / 100);
                        ExcTot = mrp;
                        excTo = mrp;
                    }
                }

                // Tax is computed after excise because the Trade variants add excT to the line
                // amount before taxing.
                TaxT = 0;
                TaxTo = 0;

                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    // Inclusive: (amount + excise) × 100 / (100 + tax%). For example, 1120 with no
                    // excise at 12% gives a taxable value of 1000 and tax of 120.
                    TaxTo = ((Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) + excT) * 100 / ((Convert.ToDecimal(txtProductTax.Text) + 100)));
                    TaxT = TaxTo * (Convert.ToDecimal(txtProductTax.Text) / 100);
                    TaxTot = TaxTo;
                    dgv1.Rows[rno].Cells[13].Value = Math.Round(TaxTo, 2);
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    // Exclusive: tax is charged on amount plus excise, while the recorded taxable
                    // value is the line amount alone.
                    TaxT = ((Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) + excT) * Convert.ToDecimal(txtProductTax.Text) / 100);
                    TaxTo = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                    TaxTot = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {
                    decimal mulfac = 0;
                    decimal mrp = 0;
                    // MRP-based tax counts free units as well as paid ones, unlike the excise MRP
                    // base.
                    if (GeneralClass.SecondUnitReqrd == "False")
                        mulfac = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[rno].Cells["DcFree"].Value);
                    else
                        mulfac = (AdjQuantity / DivFactor) + Convert.ToDecimal(dgv1.Rows[rno].Cells["DcFree"].Value);

                    mrp = mulfac * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcMRP"].Value);

                    TaxTo = mrp * 100 / ((Convert.ToDecimal(txtProductTax.Text) + 100));
                    TaxT = TaxTo * (Convert.ToDecimal(txtProductTax.Text) / 100);
                    TaxTot = TaxTo;
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                    decimal mulfac = 0;
                    decimal mrp = 0;
                    if (GeneralClass.SecondUnitReqrd == "False")
                        mulfac = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[rno].Cells["DcFree"].Value);
                    else
                        mulfac = (AdjQuantity / DivFactor) + Convert.ToDecimal(dgv1.Rows[rno].Cells["DcFree"].Value);

                    mrp = mulfac * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcMRP"].Value);

                    TaxT = mrp * (Convert.ToDecimal(txtProductTax.Text) / 100);
                    TaxTot = mrp;
                    TaxTo = mrp;
                }
                // The per-line tax and excise results are stored rounded to two places so the
                // totals loop can sum them back.
                dgv1.Rows[rno].Cells["DcTaxAmt"].Value = Math.Round(TaxT, 2);
                dgv1.Rows[rno].Cells["DcExcisePer"].Value = cbProductExcise.Text;
                dgv1.Rows[rno].Cells["DcExciseAmt"].Value = Math.Round(excT, 2);
                dgv1.Rows[rno].Cells["DcTaxOnAmt"].Value = Math.Round(TaxTo, 2);
                dgv1.Rows[rno].Cells["DcExcOnAmt"].Value = Math.Round(excTo, 2);

                // The cess rate comes from the tax master row whose TaxName equals the chosen tax.
                // If no row matches, or the lookup or conversion fails, the exception is swallowed
                // and cessPer stays 0.
                double cessPer = 0;
                try
                {
                    cessPer = (from DataRow r in dtTaxMasters.AsEnumerable()
                               where r["TaxName"].ToString() == cbProductTax.Text
                               select Convert.ToDouble(r["TaxPerCess"])).First();
                }
                catch (Exception)
                { }

                // Cess is a percentage of the final line amount. For example, 1000 at 1% gives
                // 10.00.
                dgv1.Rows[rno].Cells["DcCessAmt"].Value = Math.Round((Convert.ToDouble(dgv1.Rows[rno].Cells["DcAmt"].Value) * cessPer) / 100, 2);

                decimal TaxAmt = 0;
                decimal ExcAmt = 0;
                Amt = 0;
                decimal CashDiscAmt = 0, OtherDiscAmt = 0;
                decimal CessAmt = 0;
                // Grid-wide totals are rebuilt from each row's stored cells, stopping before the
                // last grid row.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    TaxAmt += Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                    ExcAmt += Convert.ToDecimal(dgv1.Rows[i].Cells["DcExciseAmt"].Value);
                    CashDiscAmt += Convert.ToDecimal(dgv1.Rows[i].Cells["DcCashDiscAmt"].Value);
                    OtherDiscAmt += Convert.ToDecimal(dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value);
                    CessAmt += Convert.ToDecimal(dgv1.Rows[i].Cells["DcCessAmt"].Value);
                }
                txtTax.Text = TaxAmt.ToString();
                txtExcise.Text = ExcAmt.ToString();
                txtCashDiscAmt.Text = Math.Round(CashDiscAmt, 2).ToString();
                txtOtherDiscAmt.Text = Math.Round(OtherDiscAmt, 2).ToString();
                txtCess.Text = Math.Round(CessAmt, 2).ToString();

                // Points the tax and excise summary at the new row before TaxDetails and
                // ExciseDetails run. The Taxes and Excises arrays are read below, after those two
                // calls.
                rownotax = rno;
                rownoexc = rno;
                TaxDetails();
                ExciseDetails();
                // Removes every detail row except the last grid row, walking downward so earlier
                // indexes stay valid during removal.
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }
                TaxNo = 0;
                ExcNo = 0;
                // Only taxes with a positive value in column 1 get a detail row. Column 3 of the
                // detail grid is not filled, and Taxes[tno, 3] goes into cell 4.
                for (int tno = 0; tno < NoOfTaxes; tno++)
                {
                    if (Convert.ToSingle(Taxes[tno, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[tno, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[tno, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[tno, 2];
                        dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[tno, 3];
                        TaxNo++;
                    }
                }

                // The excise detail grid is cleared and refilled the same way as the tax grid,
                // also skipping entries whose value is not positive.
                if (dgvExciseDetails.Rows.Count > 1)
                {
                    for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                    }
                }
                for (int tno = 0; tno < NoOfExcise; tno++)
                {
                    if (Convert.ToSingle(Excises[tno, 1]) > 0)
                    {
                        dgvExciseDetails.Rows.Add();
                        dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[tno, 0];
                        dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[tno, 1];
                        dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[tno, 2];
                        ExcNo++;
                    }
                }
            }
            else
            {
                dgv1.Rows[rno].Cells["DcTaxAmt"].Value = 0;
                dgv1.Rows[rno].Cells["DcExciseAmt"].Value = 0;
                dgv1.Rows[rno].Cells["DcTaxOnAmt"].Value = 0;
                dgv1.Rows[rno].Cells["DcExcOnAmt"].Value = 0;
                dgv1.Rows[rno].Cells["DcCessAmt"].Value = 0;
            }

            dgv1.Rows[rno].Cells["DcPrdCode"].Value = CodePrd;
            dgv1.Rows[rno].Cells["DcRemarks1"].Value = txtProdRemark1.Text;
            dgv1.Rows[rno].Cells["DcRemarks2"].Value = txtProdRemark2.Text;
            dgv1.Rows[rno].Cells["DcOrderNo"].Value = txtProdOrderNo.Text;
            dgv1.Rows[rno].Cells["DcEntryType"].Value = cbEntryType.Text;
            dgv1.Rows[rno].Cells["DcEngineNo"].Value = txtEngineNo.Text;
            dgv1.Rows[rno].Cells["DcChesisNo"].Value = txtChesisNo.Text;
            dgv1.Rows[rno].Cells["DcInsuranceNo"].Value = txtInsuranceNo.Text;
            dgv1.Rows[rno].Cells["DcPermitNo"].Value = txtPermitNo.Text;
            // The dates are stored as dd/MM/yyyy text, not as DateTime values.
            dgv1.Rows[rno].Cells["DcPermitValidUpto"].Value = dtpPermitValidUpto.Value.ToString("dd/MM/yyyy");
            dgv1.Rows[rno].Cells["DcPollutionCertificateNo"].Value = txtPolluCertifNo.Text;
            dgv1.Rows[rno].Cells["DcOwnerName"].Value = cbOwnerName.Text;
            dgv1.Rows[rno].Cells["DcOwnerIdNo"].Value = txtIdNo.Text;
            dgv1.Rows[rno].Cells["DcAadharNo"].Value = txtAadharNo.Text;
            dgv1.Rows[rno].Cells["DcDLNo"].Value = txtDLNo.Text;
            dgv1.Rows[rno].Cells["DcOwnerSrNo"].Value = txtSrNoOfOwner.Text;
            dgv1.Rows[rno].Cells["DcMeterReading"].Value = txtMeterReading.Text;
            dgv1.Rows[rno].Cells["DcInsuranceValidUpto"].Value = dtpInsuranceValidUpto.Value.ToString("dd/MM/yyyy");
            dgv1.Rows[rno].Cells["DcMakeYear"].Value = txtMakeYear.Text;
            dgv1.Rows[rno].Cells["DcColor"].Value = txtColor.Text;
            dgv1.Rows[rno].Cells["DcDateOfSale"].Value = dtpSaleDateForRepl.Value.ToString("dd/MM/yyyy");

            // Advancing rno after filling the row makes the next call write to the following grid
            // row.
            rno++;
            // ht is roughly the number of rows that fit in view. For example, a height of 300 with
            // a row height of 25 gives 11.
            int ht = dgv1.Height / dgv1.Rows[0].Height - 1;
            // While rows remain beyond the visible window, the view scrolls down by two rows.
            // Otherwise it resets to the top. For example, first 5 + 11 < 20 scrolls to row 7.
            if (dgv1.FirstDisplayedScrollingRowIndex + ht < dgv1.Rows.Count)
                dgv1.FirstDisplayedScrollingRowIndex += 2;
            else
                dgv1.FirstDisplayedScrollingRowIndex = 0;
        }
    }
}
