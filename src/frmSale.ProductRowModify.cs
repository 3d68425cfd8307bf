/*
 * Rebuilds one line of the sale grid from the product entry controls and then recalculates the
 * bill around it. The product or bundle master row is loaded first and its values are copied into
 * row rowno. The line amount is then worked out from rate, quantity, free scheme and the chained
 * discounts, and every grid row is summed again into amount, ReturnAmt, TotItmWiseDisc and the
 * total quantity. When tax is set per product, the method also computes tax, excise and cess for
 * the row, refreshes the summary boxes, and rebuilds dgvTaxDetails and dgvExciseDetails from the
 * Taxes and Excises arrays. Last, it fills purchase rate, cost and maker from the product ledger,
 * trying several sources in turn.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.Shared;
using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        /// <summary>
        /// The row index comes from rowno, which must already point at an existing grid row, and
        /// CodePrd must name a product. When the method finishes it clears flag.
        /// </summary>
        private void PrdRowModify()
        {
            DataTable dt;
            decimal TotalQty = 0, PrdAmt;
            string Make;
            decimal NoofCases, Qty1, Qty;
            int indx, freelen;
            string freeQty1, freeQty2;
            int i;
            decimal FQ;
            decimal tamt, tt;
            // The bundle master is queried only when bundles are enabled and the company combo is
            // at index 1. That query returns just four columns, so code further down reads QtyBox,
            // SerialNo and column 4 only on non-bundle paths.
            if (GeneralClass.BundleReqrd == "False")
                SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, SerialNo, ProductType from V_ProMas Where PrdCode='" + SqlText(CodePrd) + "' ";

            else
            {
                if (cbCompany.SelectedIndex == 1) //Bundle
                    SQL = " Select BprdUsrCode, BundleProduct, BprdPackSize, Unit from mBundleProduct Join mUnit on mBundleProduct.BprdUntCode=mUnit.UntCode " +
                          " Where BprdCode='" + SqlText(CodePrd) + "' ";
                else
                    SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, SerialNo, ProductType from V_ProMas Where PrdCode='" + SqlText(CodePrd) + "' ";
            }
            // The code below reads dt.Rows[0] without checking the row count, so a code with no
            // master row throws here.
            dt = GeneralClass.SelectionQuery(SQL);
            PrdAmt = 0;
            dgv1.Rows[rowno].Cells[0].Value = (rowno + 1).ToString(); //1
            Make = "BUNDLE";
            // For bundles the make is the fixed text BUNDLE. Otherwise it is the CompanyMkt column
            // of the master row.
            if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0) Make = dt.Rows[0][0].ToString(); //2
            dgv1.Rows[rowno].Cells["DcMake"].Value = Make;
            dgv1.Rows[rowno].Cells["DcItems"].Value = dt.Rows[0][1].ToString() + " - " + dt.Rows[0][2].ToString(); //3
            dgv1.Rows[rowno].Cells["DcUOM"].Value = dt.Rows[0][3].ToString(); //4
            dgv1.Rows[rowno].Cells["DcBatchNo"].Value = txtBatchNo.Text; //5
            dgv1.Rows[rowno].Cells["DcMfgDate"].Value = txtMfg.Text; //6
            dgv1.Rows[rowno].Cells["DcExpDate"].Value = txtExp.Text; //7
            dgv1.Rows[rowno].Cells["DcQuantity"].Value = txtQty.Text; //8
            dgv1.Rows[rowno].Cells["DcQty2"].Value = txtQty2.Text; //9
            dgv1.Rows[rowno].Cells["DcFree"].Value = txtFree.Text; //10
            if (GeneralClass.BundleReqrd == "False")
                dgv1.Rows[rowno].Cells["DcConversion"].Value = dt.Rows[0]["QtyBox"].ToString(); //11
            // Qty1 is the units-per-box factor taken from QtyBox. It stays 1 when bundles are
            // enabled. Convert.ToDecimal on txtQty throws if the text is empty or not a number.
            Qty1 = 1;
            Qty = Convert.ToDecimal(txtQty.Text);
            if (GeneralClass.BundleReqrd == "False")
            {
                dgv1.Rows[rno].Cells["DcConversion"].Value = dt.Rows[0]["QtyBox"].ToString(); //11
                Qty1 = Convert.ToDecimal(dt.Rows[0]["QtyBox"]);
            }
            else
                dgv1.Rows[rno].Cells["DcConversion"].Value = 1;
            // Free text containing a plus sign is a paid+free scheme, such as 10+1. The scheme is
            // priced into the rate, so DcFreeQty is 0. Plain free text is a count that is stored
            // as DcFreeQty.
            if (txtFree.Text.Trim().Contains("+"))
            {
                dgv1.Rows[rowno].Cells["DcFree"].Value = txtFree.Text; //10
                dgv1.Rows[rowno].Cells["DcFreeQty"].Value = "0"; //12
            }
            else
            {
                dgv1.Rows[rowno].Cells["DcFree"].Value = txtFree.Text; //10
                dgv1.Rows[rowno].Cells["DcFreeQty"].Value = txtFree.Text; //12
            }
            // In quantity-times-days mode the free box holds the day count, which multiplies the
            // quantity later on. It is zeroed here so it is not added to the total quantity as
            // free goods.
            if (GeneralClass.QtyXDaysXRateReqrd == true)
                dgv1.Rows[rowno].Cells["DcFreeQty"].Value = 0; //12
            dgv1.Rows[rowno].Cells["DcDisc"].Value = txtDisc.Text; //13
            dgv1.Rows[rowno].Cells["DcDisc2"].Value = txtDisc2Per.Text; //14
            dgv1.Rows[rowno].Cells["DcDisc3"].Value = txtDisc3Per.Text; //15
            dgv1.Rows[rowno].Cells["DcIncentive"].Value = txtIncentiveProdWise.Text; //15
            dgv1.Rows[rowno].Cells["DcMrp"].Value = txtMRP.Text; //16
            dgv1.Rows[rowno].Cells["DcRates"].Value = txtRate.Text; //17
            dgv1.Rows[rowno].Cells["DcEntryType"].Value = cbEntryType.Text; //17
            // Non-bundle rows copy the master's serial-number flag. Bundle rows are never
            // serial-tracked, and their components are added through the automatic or the manual
            // bundle routine.
            if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
            {
                dgv1.Rows[rowno].Cells["DcBundleType"].Value = "SIMPLE"; //19
                dgv1.Rows[rowno].Cells["DcSerNoReq"].Value = dt.Rows[0][6].ToString();
            }

            else
            {
                dgv1.Rows[rowno].Cells["DcBundleType"].Value = "BUNDLE"; //19
                dgv1.Rows[rowno].Cells["DcSerNoReq"].Value = false;
                if (GeneralClass.BundleManualModeReqrd == false)
                    AddInBundleGrid();
                else
                    AddInBundleGridManualFromMessageBoxGen();
            }
            if (dgv1.Rows[rowno].Cells["DcRates"].Value == null)        //18
                dgv1.Rows[rowno].Cells["DcAmt"].Value = "0.00";         //18
            else
            {
                // The bill totals are reset because the loop below rebuilds them from every row,
                // not just from the edited one.
                amount = 0;
                PrdAmt = 0;
                ReturnAmt = 0;
                TotalQty = 0;
                TotItmWiseDisc = 0;
                if (txtFree.Text.Trim().Contains("+"))
                {
                    freelen = txtFree.Text.Trim().Length;
                    indx = 0;
                    freeQty1 = "";
                    freeQty2 = "";
                    // This finds the first plus sign. Both sides of it must be numbers, or the
                    // conversions below throw.
                    for (i = 0; i < freelen; i++)
                    {
                        if (txtFree.Text.Trim().Substring(i, 1).CompareTo("+") == 0)
                        {
                            indx = i;
                            break;
                        }
                    }
                    freeQty1 = txtFree.Text.Trim().Substring(0, indx);
                    freeQty2 = txtFree.Text.Trim().Substring(indx + 1, freelen - indx - 1);
                    // The scheme spreads the rate over paid plus free units as rate ×
                    // paid/(paid+free). With a rate of 110 and the scheme 10+1, the result is
                    // 110×10/11 = 100.
                    FQ = Convert.ToDecimal(txtRate.Text) * Convert.ToDecimal(freeQty1) / (Convert.ToDecimal(freeQty2) + Convert.ToDecimal(freeQty1));
                    // The three percentage discounts compound, each one taken from what the one
                    // before left. A 10% discount then a 5% discount leaves 0.9×0.95 = 85.5% of
                    // the rate, not 85%.
                    FQ -= FQ * Convert.ToDecimal(txtDisc.Text) / 100;
                    FQ -= FQ * Convert.ToDecimal(txtDisc2Per.Text) / 100;
                    FQ -= FQ * Convert.ToDecimal(txtDisc3Per.Text) / 100;
                    // With a second unit the quantity becomes boxes×QtyBox + loose units. For
                    // example, 2 boxes of 12 plus 3 loose gives 27.
                    if (GeneralClass.SecondUnitReqrd == "True")
                        Qty = Convert.ToDecimal(txtQty.Text) * Qty1 + Convert.ToDecimal(txtQty2.Text);
                    dgv1.Rows[rowno].Cells["DcAmt"].Value = FQ * Qty;
                    // The rupee discount comes off the whole line after the quantity is applied,
                    // and the result is rounded to 2 places.
                    dgv1.Rows[rowno].Cells["DcAmt"].Value = System.Math.Round(Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value) - Convert.ToDecimal(txtDiscInRs.Text), 2);
                    tamt = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value);
                    // The cash discount applies to the amount left after the rupee discount, and
                    // its value is kept per row. For example, 1000 at 2% gives 20, leaving 980.
                    tt = tamt * Convert.ToDecimal(txtCashDiscPer.Text) / 100;
                    dgv1.Rows[rowno].Cells["DcAmt"].Value = tamt - tt;
                    dgv1.Rows[rowno].Cells["DcCashDiscAmt"].Value = tt;
                    tamt = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value);
                    // The other discount applies after the cash discount. For example, 980 at 1%
                    // gives 9.8, leaving 970.2.
                    tt = tamt * Convert.ToDecimal(txtOtherDiscPer.Text) / 100;
                    dgv1.Rows[rowno].Cells["DcAmt"].Value = tamt - tt;
                    dgv1.Rows[rowno].Cells["DcOtherDiscAmt"].Value = tt;
                }
                else
                {
                    if (GeneralClass.SecondUnitReqrd == "True")
                        Qty = Convert.ToDecimal(txtQty.Text) * Qty1 + Convert.ToDecimal(txtQty2.Text);
                    // For plywood, PLY and DOOR items, with or without a trailing dot, are priced
                    // per pack-size unit. For example, 5 pieces with PackSize 32 give 160.
                    if (GeneralClass.CompSubType == "Plywood")
                    {
                        if (dt.Rows[0]["ProductType"].ToString().Equals("PLY") || dt.Rows[0]["ProductType"].ToString().Equals("PLY.")
                            || dt.Rows[0]["ProductType"].ToString().Equals("DOOR") || dt.Rows[0]["ProductType"].ToString().Equals("DOOR."))
                            Qty = Qty * Convert.ToDecimal(dt.Rows[0]["PackSize"]);
                    }
                    // The day count from the free box multiplies the quantity. For example, 3
                    // units for 4 days prices 12.
                    if (GeneralClass.QtyXDaysXRateReqrd == true)
                        Qty = Qty * Convert.ToDecimal(txtFree.Text);
                    // The rate and discounts are read back from the grid cells just written, so
                    // the same values feed the bill totals loop.
                    PrdAmt = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcRates"].Value) * Qty;
                    PrdAmt -= PrdAmt * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcDisc"].Value) / 100;
                    PrdAmt -= PrdAmt * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcDisc2"].Value) / 100;
                    PrdAmt -= PrdAmt * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcDisc3"].Value) / 100;
                    // Unlike the scheme path, this amount is not rounded before the cash discount.
                    PrdAmt -= Convert.ToDecimal(txtDiscInRs.Text);
                    dgv1.Rows[rowno].Cells["DcAmt"].Value = PrdAmt.ToString();
                    tamt = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value);
                    tt = tamt * Convert.ToDecimal(txtCashDiscPer.Text) / 100;
                    dgv1.Rows[rowno].Cells["DcAmt"].Value = tamt - tt;
                    dgv1.Rows[rowno].Cells["DcCashDiscAmt"].Value = tt;
                    tamt = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value);
                    tt = tamt * Convert.ToDecimal(txtOtherDiscPer.Text) / 100;
                    dgv1.Rows[rowno].Cells["DcAmt"].Value = tamt - tt;
                    dgv1.Rows[rowno].Cells["DcOtherDiscAmt"].Value = tt;
                }
                // This loop, like the tax totals loop below, leaves out the grid's last row.
                for (i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    // Serial-tracked rows, when serial numbers are enabled, use the raw quantity
                    // without the box conversion.
                    if (GeneralClass.SecondUnitReqrd == "True" && !(GeneralClass.SerialNosReqrd == "True" && Convert.ToString(dgv1.Rows[i].Cells["DcSerNoReq"].Value) == "True"))
                        Qty = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcConversion"].Value) +
                            Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value);
                    else
                        Qty = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value);
                    // Sale, Negative and Other Charges rows add to the bill amount. Every other
                    // entry type adds to ReturnAmt instead.
                    if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Sale") == 0 ||
                        dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Negative") == 0 ||
                        dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Other Charges") == 0)
                    {
                        amount = amount + Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                        decimal rte;
                        rte = Convert.ToDecimal(dgv1.Rows[i].Cells["DcRates"].Value) * Qty;
                        // The item-wise discount uses only the first discount on gross rate ×
                        // quantity. For example, a rate of 50, a quantity of 10 and 10% give 50.
                        TotItmWiseDisc += rte * Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc"].Value) / 100;
                    }
                    else
                        ReturnAmt = ReturnAmt + Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                    // Scheme rows count only the billed quantity, because their free units are
                    // already priced into the rate. Other rows add their free quantity.
                    if (dgv1.Rows[i].Cells["DcFree"].Value.ToString().Trim().Contains("+"))
                        TotalQty = TotalQty + Qty;
                    else
                        TotalQty = TotalQty + Qty + Convert.ToDecimal(dgv1.Rows[i].Cells["DcFreeQty"].Value);
                }
                txtTotalQty.Text = System.Math.Round(TotalQty, 2).ToString();
            }

            // This is outside the rate check, so when the rate cell is null the previous ReturnAmt
            // is shown.
            txtReturnAmt.Text = ReturnAmt.ToString();
            dgv1.Rows[rowno].Cells["DcTax"].Value = cbProductTax.Text;
            // Tax, excise and cess are worked out only when tax is set per product. Otherwise the
            // row's tax cells are zeroed in the else branch.
            if (GeneralClass.CompTaxType == "PROD")
            {
                decimal tax, TaxableAmt, P;
                tax = 0;
                TaxableAmt = 0;
                if (cbTaxOn.Text == "Trade")
                {
                    if (cbTaxMrpType.Text == "Inclusive")
                    {
                        // An inclusive rate holds tax, so it is backed out. At 1180 and 18%, the
                        // taxable amount is 1180*100/118 = 1000 and tax is 180. Both the line
                        // amount and, for a sale line, the bill amount drop by 180; other entry
                        // types are summed into the return amount, not the bill amount.
                        TaxableAmt = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value) * 100 / (Convert.ToDecimal(txtProductTax.Text) + 100);
                        tax = TaxableAmt * (Convert.ToDecimal(txtProductTax.Text) / 100);
                        dgv1.Rows[rowno].Cells["DcAmt"].Value = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value) - tax;
                        if (dgv1.Rows[rowno].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Sale") == 0 ||
                            dgv1.Rows[rowno].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Negative") == 0 || dgv1.Rows[rowno].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Other Charges") == 0)
                            amount -= tax;
                    }
                    else if (cbTaxMrpType.Text == "Exclusive")
                    {
                        TaxableAmt = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value);
                        tax = TaxableAmt * (Convert.ToDecimal(txtProductTax.Text) / 100);
                    }
                }
                else if (cbTaxOn.Text == "M.R.P.")
                {
                    if (cbTaxMrpType.Text == "Inclusive")
                    {
                        // For RTL the first discount is taken off the MRP value, and the
                        // backed-out tax lowers both the line amount and the bill amount. For
                        // example, 2 units at MRP 590 and 18% give P = 1180, a taxable amount of
                        // 1000 and tax of 180.
                        if (GeneralClass.CompType == "RTL")
                        {
                            if (txtFree.Text.Trim().Contains("+"))
                                P = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcRates"].Value);
                            else
                                P = (Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcFreeQty"].Value)) * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMrp"].Value);
                            P -= P * (Convert.ToDecimal(txtDisc.Text) / 100);
                            TaxableAmt = P * 100 / (Convert.ToDecimal(txtProductTax.Text) + 100);
                            tax = TaxableAmt * Convert.ToDecimal(txtProductTax.Text) / 100;
                            TaxTot = TaxableAmt;
                            dgv1.Rows[rowno].Cells["DcAmt"].Value = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value) - tax;
                            amount -= tax;
                        }
                        else
                        {
                            // Outside RTL the tax is backed out of the MRP value but the line
                            // amount is left unchanged. TaxTot holds the taxable base.
                            if (txtFree.Text.Trim().Contains("+"))
                                P = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMrp"].Value);
                            else
                                P = (Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcFreeQty"].Value)) * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMrp"].Value);
                            TaxableAmt = P * 100 / (Convert.ToDecimal(txtProductTax.Text) + 100);
                            tax = TaxableAmt * Convert.ToDecimal(txtProductTax.Text) / 100;
                            TaxTot = TaxableAmt;
                        }
                    }
                    else if (cbTaxMrpType.Text == "Exclusive")
                    {
                        // An exclusive MRP basis applies the tax percent to quantity × MRP. Free
                        // quantity is not counted here.
                        P = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) *
                            Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMrp"].Value);
                        TaxableAmt = P;
                        tax = TaxableAmt * (Convert.ToDecimal(txtProductTax.Text) / 100);

                    }
                }
                // The excise values are reset so that rows in a non-VAT pattern store zero excise.
                excT = 0;
                excTo = 0;
                if (GeneralClass.TaxPattern == "VAT")
                {
                    if (cbExciseOn.Text == "Trade")
                    {
                        if (cbExciseMRPType.Text == "Inclusive")
                        {
                            // Inclusive excise is backed out of the current line amount, after any
                            // trade-inclusive tax has been removed. The line amount itself is not
                            // reduced.
                            excTo = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value) * 100 / (Convert.ToDecimal(txtProductExcise.Text) + 100);
                            excT = excTo * (Convert.ToDecimal(txtProductExcise.Text) / 100);
                            ExcTot = excTo;
                        }
                        else if (cbExciseMRPType.Text == "Exclusive")
                        {
                            // Exclusive excise is a plain percent of the line amount, and that
                            // amount becomes the excise base.
                            excT = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value) * Convert.ToDecimal(txtProductExcise.Text) / 100;
                            ExcTot = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value);
                            excTo = ExcTot;
                        }
                    }
                    else if (cbExciseOn.Text == "M.R.P.")
                    {
                        if (cbExciseMRPType.Text == "Inclusive")
                        {
                            P = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) *
                                Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMrp"].Value);
                            excTo = P * 100 / (Convert.ToDecimal(txtProductExcise.Text) + 100);
                            excT = excTo * Convert.ToDecimal(txtProductExcise.Text) / 100;
                            ExcTot = excTo;
                        }
                        else if (cbExciseMRPType.Text == "Exclusive")
                        {
                            P = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) *
                                Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMrp"].Value);
                            excT = P * (Convert.ToDecimal(txtProductExcise.Text) / 100);
                            ExcTot = P;
                            excTo = P;
                        }
                    }
                }

                // The tax amount, excise name and amount, and both taxable bases are kept on the
                // row so the totals loop below can read them.
                dgv1.Rows[rowno].Cells["DcTaxAmt"].Value = tax;     //22
                dgv1.Rows[rowno].Cells["DcExcise"].Value = this.cbProductExcise.Text;     //23
                if (GeneralClass.TaxPattern == "VAT")
                    dgv1.Rows[rowno].Cells["DcExciseAmt"].Value = excT;
                else
                    dgv1.Rows[rowno].Cells["DcExciseAmt"].Value = 0;

                dgv1.Rows[rowno].Cells["DcTaxAmtt"].Value = TaxableAmt;
                dgv1.Rows[rowno].Cells["DcExcAmtt"].Value = excTo;
                double cess = 0;
                try
                {
                    // The cess percent comes from the tax master row whose name matches the
                    // product tax. First throws when there is no match, and the empty catch then
                    // leaves cess at 0.
                    cess = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text)
                        .Select(d => Convert.ToDouble(d["TaxPerCess"])).First();
                }
                catch (Exception) { }
                // Cess is charged on the final line amount and rounded to 2 places. For example,
                // 1000 at 1% gives 10.
                dgv1.Rows[rowno].Cells["DcCessAmt"].Value = Math.Round((Convert.ToDouble(dgv1.Rows[rowno].Cells["DcAmt"].Value) * cess / 100), 2);
                decimal totTax = 0, totExcise = 0, totIncentive = 0,
                    totCashDisc = 0, totCess = 0, totOtherDisc = 0;
                for (i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    // Only Replacement rows are left out of these totals. This differs from the
                    // amount loop, which sends every type other than Sale, Negative and Other
                    // Charges to returns.
                    if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Replacement") != 0)
                    {
                        totTax = totTax + Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                        totExcise = totExcise + Convert.ToDecimal(dgv1.Rows[i].Cells["DcExciseAmt"].Value);
                        totCashDisc = totCashDisc + Convert.ToDecimal(dgv1.Rows[i].Cells["DcCashDiscAmt"].Value);
                        totOtherDisc = totOtherDisc + Convert.ToDecimal(dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value);
                        totCess = totCess + Convert.ToDecimal(dgv1.Rows[i].Cells["DcCessAmt"].Value);
                        totIncentive = totIncentive + Convert.ToDecimal(dgv1.Rows[i].Cells["DcIncentive"].Value);
                    }
                }
                txtTax.Text = totTax.ToString();
                txtExcise.Text = totExcise.ToString();
                txtCashDiscAmt.Text = System.Math.Round(totCashDisc, 2).ToString();
                txtOtherDiscAmt.Text = System.Math.Round(totOtherDisc, 2).ToString();
                txtCess.Text = System.Math.Round(totCess, 2).ToString();
                if (GeneralClass.IncentiveOnSaleProductWiseReqrd == "True")
                    txtIncentiveOfMR.Text = Math.Round(totIncentive, 2).ToString();
                rownotax = rowno;
                rownoexc = rowno;
                // The loop below reads Taxes and NoOfTaxes after TaxDetails() returns, so the row
                // markers and the totals above must be set before this call.
                TaxDetails();
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    // Rows are removed from the highest index down so the remaining indexes stay
                    // valid. The grid's last row is kept.
                    for (i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }
                TaxNo = 0;
                // Only tax heads with a value above zero get a row. TaxNo tracks the next row to
                // fill.
                for (int x = 0; x < NoOfTaxes; x++)
                {
                    if (Convert.ToDecimal(Taxes[x, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[x, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[x, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[x, 2];
                        // The rate percent is looked up by tax name. First throws if that name is
                        // not in dtTaxMasters.
                        dgvTaxDetails.Rows[TaxNo].Cells[3].Value = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == Taxes[x, 0]).Select(d => d["TaxPer"].ToString()).First();
                        dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[x, 3];
                        TaxNo++;
                    }
                }
                // When no tax row was added and the bill total is zero, one zero-rate row is
                // shown. Single needs exactly one zero-percent tax, with GST in its name for the
                // GST pattern or without GST otherwise.
                if (dgvTaxDetails.Rows.Count == 1 && Convert.ToDecimal(txtTotalAmount.Text) == 0 && dgvTaxDetails.Rows[0].Cells[0].Value == null)
                {
                    DataRow drr = null;
                    if (GeneralClass.TaxPattern == "GST")
                        drr = dtTaxMasters.AsEnumerable().Where(r => Convert.ToDecimal(r["TaxPer"]) == 0 && r["TaxName"].ToString().Contains("GST")).Single();
                    else
                        drr = dtTaxMasters.AsEnumerable().Where(r => Convert.ToDecimal(r["TaxPer"]) == 0 && !r["TaxName"].ToString().Contains("GST")).Single();
                    dgvTaxDetails.Rows.Add();
                    dgvTaxDetails.Rows[0].Cells[0].Value = drr["TaxName"].ToString();
                    dgvTaxDetails.Rows[0].Cells[1].Value = 0;
                    dgvTaxDetails.Rows[0].Cells[2].Value = 0;
                    dgvTaxDetails.Rows[0].Cells[3].Value = 0;
                    dgvTaxDetails.Rows[0].Cells[4].Value = 0;
                }
                if (GeneralClass.TaxPattern == "VAT")
                {
                    // The excise summary follows the same clear-and-refill steps as the tax
                    // summary, using Excises and NoOfExcise.
                    ExciseDetails();
                    ExcNo = 0;
                    if (dgvExciseDetails.Rows.Count > 1)
                    {
                        // Removing index i−1 as i runs down to 1 deletes every row except the last
                        // one.
                        for (i = dgvExciseDetails.Rows.Count - 1; i > 0; i--)
                        {
                            dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i - 1]);
                        }
                    }
                    for (int x = 0; x < NoOfExcise; x++)
                    {
                        if (Convert.ToDecimal(Excises[x, 1]) > 0)
                        {
                            dgvExciseDetails.Rows.Add();
                            dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[x, 0];
                            dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[x, 1];
                            dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[x, 2];
                            ExcNo++;
                        }
                    }
                }
            }
            else
            {
                // Without per-product tax, the row's tax, excise and cess figures are all zero.
                dgv1.Rows[rno].Cells["DcTaxAmt"].Value = 0;     //22
                dgv1.Rows[rno].Cells["DcExciseAmt"].Value = 0;
                dgv1.Rows[rno].Cells["DcTaxAmtt"].Value = 0;
                dgv1.Rows[rno].Cells["DcExcAmtt"].Value = 0;
                dgv1.Rows[rno].Cells["DcCessAmt"].Value = 0;
            }
            dgv1.Rows[rowno].Cells["DcPrdCode"].Value = CodePrd; //24  7
            dgv1.Rows[rowno].Cells["DcRemark1"].Value = txtProdRemark1.Text; //25  
            dgv1.Rows[rowno].Cells["DcRemark2"].Value = txtProdRemark2.Text; //26  
            dgv1.Rows[rowno].Cells["DcRemark3"].Value = txtProdRemark3.Text; //27  
            dgv1.Rows[rowno].Cells["DcRemark4"].Value = txtProdRemark4.Text; //28  
            // The order number carried over from the edit is kept unless the shoe lookup below
            // finds one.
            dgv1.Rows[rowno].Cells["DcOrderNo"].Value = OrdNoForModify; //30  
            try
            {
                // For shoes, the order number comes from the purchase order that has the same
                // product and batch. If none matches, First throws, the exception is ignored, and
                // the earlier value stays.
                if (GeneralClass.CompSubType == "Shoes")
                    dgv1.Rows[rowno].Cells["DcOrderNo"].Value =
                        dtOrderFromPurForShoe.AsEnumerable().Where(r => r["PurPrdCode"].ToString() == CodePrd &&
                        r["PurBatch"].ToString() == dgv1.Rows[rowno].Cells["DcBatchNo"].Value.ToString()).Select(d => d["PurOrderNo"].ToString()).First();
            }
            catch (Exception) { }
            // For non-bundle rows uomqty is QtyBox from column 4, and bundles use 1. A QtyBox of
            // zero makes the division below throw.
            decimal uomqty = 1;
            if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0) uomqty = Convert.ToDecimal(dt.Rows[0][4]);
            decimal noofcs;
            // Scheme rows count only billed units toward cases. Other rows also count their free
            // quantity.
            if (txtFree.Text.Trim().Contains("+")) noofcs = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) / uomqty;
            else noofcs = (Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcFreeQty"].Value)) / uomqty;
            // Convert.ToInt32 rounds to the nearest whole number, with ties going to the even
            // number. For example, 30 units at 12 per case gives 2.5, which becomes 2.
            NoofCases = Convert.ToInt32(noofcs);
            dgv1.Rows[rowno].Cells[23].Value = NoofCases.ToString(); //30
            dgv1.Rows[rowno].Cells["DcNoOfCase"].Value = txtProductCase.Text; //31
            dgv1.Rows[rowno].Cells["DcStore"].Value = cbStore.Text; //32
            dgv1.Rows[rowno].Cells["DcRate2"].Value = txtRate2.Text; //33
            dgv1.Rows[rowno].Cells["DcDiscRs"].Value = txtDiscInRs.Text; //DiscInRs
            // An aggregate query with no GROUP BY returns one row even when nothing matches, and
            // its columns are then DBNull. This is why each column is checked for DBNull below.
            SQL = " Select Max(PrdlPurRate), Max(PrdlCost), Max(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + SqlText(CodePrd) + "' and PrdlBatchNo='" + SqlText(txtBatchNo.Text) + "' " +
                 " and CompId='" + SqlText(GeneralClass.CompID) + "' and PrdlTranType IN ('Opening Stock', 'Purchase') ";
            DataTable dt1;
            decimal lsteamt, lsfinalamt;
            string mfgby;
            Boolean CostFound;
            dt1 = GeneralClass.SelectionQuery(SQL);
            lsteamt = new decimal(0); lsfinalamt = new decimal(0); mfgby = ""; CostFound = false;
            if (dt1.Rows.Count > 0)
            {
                // With no ledger purchase rate, the line rate is used, except for WRB, where the
                // value stays 0.
                if (!(dt1.Rows[0][0] is System.DBNull)) lsteamt = Convert.ToDecimal(dt1.Rows[0][0]);
                else
                    if (GeneralClass.CompType != "WRB")
                    lsteamt = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcRates"].Value);

                // CostFound records whether a real cost was found in the ledger, which decides
                // whether the fallbacks below run.
                if (!(dt1.Rows[0][1] is System.DBNull)){
                    lsfinalamt = Convert.ToDecimal(dt1.Rows[0][1]);
                    CostFound = true;
                }
                else
                    if (GeneralClass.CompType != "WRB")
                    lsfinalamt = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcRates"].Value);

                mfgby = dt1.Rows[0][2].ToString();
            }
            // When no cost was found, Stock Receive ledger entries for Batch are tried next, and
            // the earlier cost is dropped first.
            if (!CostFound) { 
            SQL = " Select Max(PrdlPurRate), Max(PrdlCost), Max(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + SqlText(CodePrd) + "' and PrdlBatchNo='" + SqlText(Batch) + "' " +
             " and CompId='" + SqlText(GeneralClass.CompID) + "' and PrdlTranType IN ('Stock Receive') ";
            dt1 = GeneralClass.SelectionQuery(SQL);
            lsfinalamt = new decimal(0);
            if (dt1.Rows.Count > 0)
            {
                if (!(dt1.Rows[0][1] is System.DBNull)){
                    lsfinalamt = Convert.ToDecimal(dt1.Rows[0][1]);
                    CostFound = true;
                }
                else
                    {
                        // The next fallback is the product master's purchase rate. A non-zero
                        // value counts as a cost found.
                        lsfinalamt = Convert.ToDecimal(GeneralClass.FindCode("Select PurcRate from mProduct Where PrdCode='" + SqlText(CodePrd) + "' ", "mProduct"));
                        if (lsfinalamt != 0)
                            CostFound = true;
                    }
            }
            // Outside WRB, a row with no cost from any source uses its own sale rate as cost.
            if (!CostFound){ 
                if(GeneralClass.CompType != "WRB")      
                {
                    lsfinalamt = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcRates"].Value);
                }
            }

            }
            // The purchase rate, cost and maker are stored on the row as resolved above.
            dgv1.Rows[rowno].Cells["DcPurRate"].Value = lsteamt; //44
            dgv1.Rows[rowno].Cells["DcPurCost"].Value = lsfinalamt; //46 //44
            dgv1.Rows[rowno].Cells["DcPurMfgBy"].Value = mfgby; //47
            flag = false;
        }
    }
}
