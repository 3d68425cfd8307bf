/*
 * Recalculates the sale grid's line amounts, cash and other discounts, per-product tax and excise,
 * and the bill totals, and handles keyboard navigation, margin display, GST number checks and a
 * post-save SMS for the sale form. CashOtherDiscCalcForProdWiseTax is the central routine: it
 * rewrites DcAmt and the discount and tax cells of each sale-type row, sums them into the form
 * field amount, rebuilds the tax and excise detail grids, then fills the total, discount and
 * grand-total text boxes. txtCashDiscAmt_KeyDown turns a typed cash-discount amount into a
 * percentage and then reruns that routine. The discount-field key handlers share one
 * cost-and-margin calculation that reads the product ledger.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;


namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon           //<--------------------------------Sale Form
    {
        /// <summary>
        /// Every sale-type row is rebuilt from its rate, quantity and discount cells rather than
        /// from its current DcAmt, so this can be rerun after any discount or tax field changes.
        /// With company tax type PROD, tax and excise are worked out row by row. With BILL, they
        /// are worked out once on the total after the loop.
        /// </summary>
        private void CashOtherDiscCalcForProdWiseTax()
        {
            amount = 0;
            decimal CshDisc = 0, OthDisc = 0,rt=0, MrpAmt = 0;
            // The loop stops at Count - 1, so the grid's last row is never read.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                // Only Sale, Negative and Other Charges rows are repriced and added to amount.
                // Rows of any other entry type, such as Replacement, keep their cells and add
                // nothing.
                if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Sale") == 0 || dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Negative") == 0 || dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Other Charges") == 0)
                {
                    rt = 0;
                    decimal qty = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value), QtyChange;
                    

                    // With the second unit, the row's own conversion (its product's QtyBox, 1 for
                    // a bundle) multiplies the box quantity before loose units (DcQty2) are
                    // added, as the line was priced; otherwise the quantity is already in units.
                    QtyChange= GeneralClass.SecondUnitReqrd == "True" ? Convert.ToDecimal(dgv1.Rows[i].Cells["DcConversion"].Value) : 1;
                    // Example: 2 boxes with a conversion of 12 plus 3 loose units gives 27 units.
                    qty = qty * QtyChange + Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value);

                    // Percentage discounts compound, and the rupee discount comes off last.
                    // Example: rate 100 x qty 2 = 200; Disc 10% gives 180; Disc2 5% gives 171;
                    // Disc3 0% leaves 171; DiscRs 1 gives 170.
                    rt = Convert.ToDecimal(dgv1.Rows[i].Cells["DcRates"].Value) * qty;
                    rt -= rt * Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc"].Value) / 100;
                    rt -= rt * Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc2"].Value) / 100;
                    rt -= rt * Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc3"].Value) / 100;
                    rt -= Convert.ToDecimal(dgv1.Rows[i].Cells["DcDiscRs"].Value);

                    dgv1.Rows[i].Cells["DcAmt"].Value = Convert.ToString(rt);
                    // Cash discount is taken on the amount after line discounts, and other
                    // discount on what remains after cash discount. Example: 170 at 2% cash gives
                    // 3.4, leaving 166.6; 1% other gives 1.666, leaving 164.934. Each row's share
                    // is written to its own cell and added to the running totals.
                    decimal RateTemp = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value), CshDisc1 =0,OthDisc1=0;
                    CshDisc1 = RateTemp * Convert.ToDecimal(txtCashDiscPer.Text) / 100;
                    dgv1.Rows[i].Cells["DcAmt"].Value =(RateTemp- CshDisc1);
                    dgv1.Rows[i].Cells["DcCashDiscAmt"].Value = CshDisc1;
                    CshDisc += CshDisc1;
                    RateTemp = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                    OthDisc1 = RateTemp * Convert.ToDecimal(txtOtherDiscPer.Text) / 100;
                    dgv1.Rows[i].Cells["DcAmt"].Value =(RateTemp- OthDisc1);
                    dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value = OthDisc1;
                    OthDisc += OthDisc1;
                    amount += Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);

                  // Runs with this row's product code before the product tax and excise combos and
                  // the rate text boxes are read for the row.
                  fillProductDetails(dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString());

                    
                    dgv1.Rows[i].Cells["DcTax"].Value = cbProductTax.Text;
                    dgv1.Rows[i].Cells["DcExcise"].Value = cbProductExcise.Text;
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        TaxT = 0; TaxTo = 0;
                        // Four tax cases are matched on the tax base (Trade or M.R.P.) and on
                        // inclusive or exclusive. TaxT holds the tax and TaxTo the taxable value.
                        // If no case matches, both stay 0.
                        if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                        {
                            // Inclusive trade tax is pulled out of the line amount. Example: 118
                            // at 18% gives TaxTo = 118 x 100 / 118 = 100 and TaxT = 18. DcAmt and
                            // amount both drop by 18, and the tax is added back through txtTax in
                            // the grand total.
                            TaxTo = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) * 100 / (Convert.ToDecimal(txtProductTax.Text) + 100);
                            TaxT = TaxTo * (Convert.ToDecimal(txtProductTax.Text) / 100);
                            TaxTot = TaxTo;
                            dgv1.Rows[i].Cells["DcAmt"].Value = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) - TaxT;
                            amount -= TaxT;
                        }
                        else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                        {
                            // Exclusive trade tax is charged on top of DcAmt, which stays as it
                            // is.
                            TaxT = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) * Convert.ToDecimal(txtProductTax.Text) / 100;
                            TaxTo = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                            TaxTot = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                        }
                        else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                        {
                            if (GeneralClass.CompType == "RTL")
                            {
                                MrpAmt = 0;
                                // For company type RTL, the inclusive M.R.P. value uses DcRates
                                // and the raw DcQuantity with only the first discount. The tax
                                // taken out of it is then subtracted from DcAmt and amount.
                                MrpAmt = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcRates"].Value);
                                MrpAmt -= MrpAmt * (Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc"].Value) / 100);
                                TaxTo = MrpAmt * 100 / (Convert.ToDecimal(txtProductTax.Text) + 100);
                                TaxT = TaxTo * Convert.ToDecimal(txtProductTax.Text) / 100;
                                TaxTot = TaxTo;
                                dgv1.Rows[i].Cells["DcAmt"].Value = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) - TaxT;
                                amount -= TaxT;
                            }
                            else
                            {
                                MrpAmt = 0;
                                // For other company types, free quantity is added to the MRP
                                // quantity unless txtFree contains "+". The tax is recorded but
                                // DcAmt is not reduced.
                                if (txtFree.Text.Trim().Contains("+"))
                                    MrpAmt = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcMrp"].Value);
                                else
                                    MrpAmt = (Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value)) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcMrp"].Value);
                                TaxTo = MrpAmt * 100 / (Convert.ToDecimal(txtProductTax.Text) + 100);
                                TaxT = TaxTo * Convert.ToDecimal(txtProductTax.Text) / 100;
                                TaxTot = TaxTo;
                            }
                        }
                        else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                        {
                            
                            // Exclusive M.R.P. tax is charged on MRP x quantity less the first
                            // discount only. Line amounts are not changed.
                            MrpAmt = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcMrp"].Value);
                            MrpAmt -= MrpAmt * (Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc"].Value) / 100);
                            TaxT = MrpAmt * (Convert.ToDecimal(txtProductTax.Text) / 100);
                            TaxTot = MrpAmt;
                            TaxTo = MrpAmt;
                        }
                        dgv1.Rows[i].Cells["DcTaxAmt"].Value = TaxT;
                        excT = 0; excTo = 0;
                        // Excise follows the same four cases. Because it runs after the tax step,
                        // trade-based excise uses DcAmt already reduced by any inclusive tax.
                        // Excise never changes DcAmt or amount.
                        if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                        {
                            excTo = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) * 100 / (Convert.ToDecimal(txtProductExcise.Text) + 100);
                            excT = excTo * (Convert.ToDecimal(txtProductExcise.Text) / 100);
                            ExcTot = excTo;
                        }
                        else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                        {
                            excT = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) * Convert.ToDecimal(txtProductExcise.Text) / 100;
                            ExcTot = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                            excTo = ExcTot;
                        }
                        else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                        {
                           
                            MrpAmt = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcMrp"].Value);
                            excTo = (MrpAmt * 100) / (Convert.ToDecimal(txtProductExcise.Text) + 100);
                            excT = excTo * Convert.ToDecimal(txtProductExcise.Text) / 100;
                            ExcTot = excTo;
                        }
                        else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                        {
                            
                            MrpAmt = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcMrp"].Value);
                            excT = MrpAmt * (Convert.ToDecimal(txtProductExcise.Text) / 100);
                            ExcTot = MrpAmt;
                            excTo = MrpAmt;
                        }
                        dgv1.Rows[i].Cells["DcExciseAmt"].Value = excT;
                        // DcTaxAmtt and DcExcAmtt keep the taxable bases, next to the tax and
                        // excise amounts stored just above.
                        dgv1.Rows[i].Cells["DcTaxAmtt"].Value = TaxTo;
                        dgv1.Rows[i].Cells["DcExcAmtt"].Value = excTo;
                        
                        decimal BTax = 0,BExcise =0;

                        // Tax and excise totals are summed over every non-Replacement row on each
                        // pass. Rows later in the grid still hold the values from their previous
                        // calculation, so the boxes are only fully current after the last row is
                        // done.
                        for (int j = 0; j < dgv1.Rows.Count - 1; j++)
                        {
                            if (dgv1.Rows[j].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Replacement") != 0)
                            {
                                BTax += Convert.ToDecimal(dgv1.Rows[j].Cells["DcTaxAmt"].Value);
                                BExcise += Convert.ToDecimal(dgv1.Rows[j].Cells["DcExciseAmt"].Value);
                            }
                        }
                        txtTax.Text = BTax.ToString();
                        txtExcise.Text = BExcise.ToString();
                        
                       
                        // The current row index is stored in both fields just before TaxDetails
                        // and ExciseDetails run.
                        rownotax = i;
                        rownoexc = i;
                        TaxDetails();
                        ExciseDetails();

                        // Rows are removed from the second-to-last index downward, so each removal
                        // leaves the indices still to be visited unchanged. The final row is kept.
                        if (dgvTaxDetails.Rows.Count > 1)
                            for (int Temp = dgvTaxDetails.Rows.Count - 2; Temp >= 0; Temp--)
                            {
                                dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[Temp]);
                            }
                        TaxNo = 0;
                        ExcNo = 0;
                        // The tax grid is rebuilt from the Taxes array, keeping only entries whose
                        // column 1 is above zero. Cell 3 takes TaxPer from the master row with the
                        // matching TaxName; First throws if no master row matches.
                        for (int Tax = 0; Tax < NoOfTaxes; Tax++)
                        {
                            if (Convert.ToDecimal(Taxes[Tax, 1]) > 0)
                            {
                                dgvTaxDetails.Rows.Add();
                                dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[Tax, 0];
                                dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[Tax, 1];
                                dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[Tax, 2];
                                dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[Tax, 3];
                                dgvTaxDetails.Rows[TaxNo].Cells[3].Value = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].Equals(Taxes[Tax, 0])).Select(d => d["TaxPer"].ToString()).First();

                                TaxNo++;
                            }
                        }
                        if (dgvExciseDetails.Rows.Count > 1)
                            for (int Temp = dgvExciseDetails.Rows.Count - 2; Temp >= 0; Temp--)
                            {
                                dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[Temp]);
                            }

                        // Excise entries with a positive column 1 are copied in the same way, with
                        // no rate lookup.
                        for (int Exc = 0; Exc < NoOfExcise; Exc++)
                        {
                            if (Convert.ToDecimal(Excises[Exc, 1]) > 0)
                            {
                                dgvExciseDetails.Rows.Add();
                                dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[Exc, 0];
                                dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[Exc, 1];
                                dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[Exc, 2];
                                ExcNo++;
                            }
                        }
                    }
                }
            }
            // txtGrand first holds the net amount. The PROD branch below replaces it with the full
            // sum, and the BILL branch passes it on to TaxCalcBillWise.
            txtTotalAmount.Text = Math.Round(amount, 2).ToString();
            txtCashDiscAmt.Text = Math.Round(CshDisc, 2).ToString();
            txtOtherDiscAmt.Text = Math.Round(OthDisc, 2).ToString();
            txtGrand.Text = amount.ToString();

            if (GeneralClass.CompTaxType == "BILL")
            {
                // Bill-wise excise is charged on total less bill discount, and tax on that base
                // plus excise. Example: total 1000 with discount 100 and excise 10% gives 90; tax
                // 5% of 990 gives 49.5.
                txtExcisePer.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["TaxPer"].ToString()).First();
                txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) / 100).ToString();
                txtTaxPer.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxPer"].ToString()).First();
                txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)) / 100).ToString();

                TaxCalcBillWise();
            }
            else
            {
                // Excise is rounded before the grand-total sum. Tax is added unrounded and only
                // rounded afterwards, then the grand total itself is rounded to 2 places. Every
                // summed text box must hold a number or Convert.ToDecimal throws.
                decimal exci = Convert.ToDecimal(txtExcise.Text);
                exci = Math.Round(exci, 2);
                txtExcise.Text = exci.ToString();
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtCess.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                decimal tax = Convert.ToDecimal(txtTax.Text);
                tax = Math.Round(tax, 2);
                txtTax.Text = tax.ToString();
                decimal grandt = Convert.ToDecimal(txtGrand.Text);
                grandt = Math.Round(grandt, 2);
                txtGrand.Text = grandt.ToString();
            }
        }
        private void btnCloseDiscountPanel_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// On Enter, a blank second quantity becomes 0, and focus moves to the first enabled field
        /// among free, discount, MRP and rate. Up returns to the main quantity.
        /// </summary>
        private void txtQty2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtQty2.Text == "") { txtQty2.Text = "0"; }
                if (txtFree.Enabled) txtFree.Focus();
                else if (txtDisc.Enabled) txtDisc.Focus();
                else if (txtMRP.Enabled) txtMRP.Focus();
                else txtRate.Focus();
            }
            else if (e.KeyData == Keys.Up)
                txtQty.Focus();
        }

        private void txtCess_Leave(object sender, EventArgs e)
        {
            // A blank cess becomes 0, so the grand-total sum can parse it.
            if (txtCess.Text.Trim() == "") txtCess.Text = "0";
        }
        /// <summary>
        /// On Enter, focus goes to Disc3 if it is visible, otherwise to the first available of
        /// product tax, second rate, rupee discount and remark. The margin label is then refreshed
        /// if that setting is on.
        /// </summary>
        private void txtDisc2Per_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtDisc3Per.Visible) txtDisc3Per.Focus();
                else
                    if (cbProductTax.Enabled) cbProductTax.Focus();
                    else if (txtRate2.Visible) txtRate2.Focus();
                    else if (txtDiscInRs.Visible) txtDiscInRs.Focus();
                    else txtProdRemark1.Focus();

                if (GeneralClass.MarginShowAtBilling)
                {


                    try
                    {
                        // Cost is the highest PrdlCost for this product and batch across ledger
                        // entries that are not sales. Both values are quote-doubled before going
                        // into the SQL text.
                        Decimal Cost = Convert.ToDecimal(GeneralClass.FindCode("Select Max(PrdlCost) as Cost from tProductLedger Where PrdlPrdCode='" + QuoteSqlText(CodePrd) + "' and PrdlBatchNo='" + txtBatchNo.Text.Replace("'", "''") + "' and PrdlTranType !='Sale' ", "tProductLedger"));
                        Decimal TotalSaleRate = Convert.ToDecimal(txtRate.Text);
                        // The unit sale rate goes through the same discount order as the grid:
                        // three compounding percentages, the rupee discount, then cash and other
                        // discount.
                        TotalSaleRate -= TotalSaleRate * Convert.ToDecimal(txtDisc.Text) / 100;
                        TotalSaleRate -= TotalSaleRate * Convert.ToDecimal(txtDisc2Per.Text) / 100;
                        TotalSaleRate -= TotalSaleRate * Convert.ToDecimal(txtDisc3Per.Text) / 100;
                        TotalSaleRate -= Convert.ToDecimal(txtDiscInRs.Text);
                        TotalSaleRate -= TotalSaleRate * Convert.ToDecimal(txtCashDiscPer.Text) / 100;
                        TotalSaleRate -= TotalSaleRate * Convert.ToDecimal(txtOtherDiscPer.Text) / 100;


                        // Margin percent is taken on cost. Example: cost 80 and net rate 100 give
                        // 20 x 100 / 80 = 25%. If cost is zero or any field fails to parse, the
                        // exception is caught and the label stays as it was.
                        Decimal Margin = Convert.ToDecimal(TotalSaleRate) - Cost;
                        Decimal ProfitPer = Margin * 100 / Cost;
                        lblCostWithMarginPer.Text = " COST : " + Math.Round(Convert.ToDecimal(Cost), 2) + "  MARGIN : " + Math.Round(ProfitPer, 2).ToString() + " % ";
                        lblCostWithMarginPer.Visible = true;
                    }
                    catch (Exception ex)
                    {

                    }
                }
          }
            else if (e.KeyData == Keys.Up)
            {
                 // Up goes to the case field when it is visible. Otherwise it returns to rate and
                 // hides tabControl1.
                 if(txtProductCase.Visible) txtProductCase.Focus(); 
                else 
                {
                    txtRate.Focus();  tabControl1.Visible = false; 
                }
            }
        }
        /// <summary>
        /// Same margin refresh as the Disc2 handler on Enter. Up steps back through Disc2, then
        /// case, then rate.
        /// </summary>
        private void txtDisc3Per_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtIncentiveProdWise.Visible) txtIncentiveProdWise.Focus();
                if (cbProductTax.Enabled) cbProductTax.Focus();
                else if (txtRate2.Visible) txtRate2.Focus();
                else if (txtDiscInRs.Visible) txtDiscInRs.Focus();
                else txtProdRemark1.Focus();

                if (GeneralClass.MarginShowAtBilling)
                {


                    try
                    {
                        Decimal Cost = Convert.ToDecimal(GeneralClass.FindCode("Select Max(PrdlCost) as Cost from tProductLedger Where PrdlPrdCode='" + QuoteSqlText(CodePrd) + "' and PrdlBatchNo='" + txtBatchNo.Text.Replace("'", "''") + "' and PrdlTranType !='Sale' ", "tProductLedger"));
                        Decimal TotalSaleRate = Convert.ToDecimal(txtRate.Text);
                        TotalSaleRate -= TotalSaleRate * Convert.ToDecimal(txtDisc.Text) / 100;
                        TotalSaleRate -= TotalSaleRate * Convert.ToDecimal(txtDisc2Per.Text) / 100;
                        TotalSaleRate -= TotalSaleRate * Convert.ToDecimal(txtDisc3Per.Text) / 100;
                        TotalSaleRate -= Convert.ToDecimal(txtDiscInRs.Text);
                        TotalSaleRate -= TotalSaleRate * Convert.ToDecimal(txtCashDiscPer.Text) / 100;
                        TotalSaleRate -= TotalSaleRate * Convert.ToDecimal(txtOtherDiscPer.Text) / 100;

                        Decimal Margin = Convert.ToDecimal(TotalSaleRate) - Cost;
                        Decimal ProfitPer = Margin * 100 / Cost;
                        lblCostWithMarginPer.Text = " COST : " + Math.Round(Convert.ToDecimal(Cost), 2) + "  MARGIN : " + Math.Round(ProfitPer, 2).ToString() + " % ";
                        lblCostWithMarginPer.Visible = true;
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            else if (e.KeyData == Keys.Up)
            {
                if (txtDisc2Per.Visible) txtDisc2Per.Focus(); 
                else if (txtProductCase.Visible) txtProductCase.Focus();
                else { txtRate.Focus(); tabControl1.Visible = false; }                
            }
        }
        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted SQL literal. A null value
        /// becomes an empty string through Convert.ToString.
        /// </summary>
        private static string QuoteSqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Enter moves through the payment fields in order: cheque number, cheque date, bank, then
        /// discount percent.
        /// </summary>
        private void txtChequeNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) dtpChequeDate.Focus();
        }

        private void dtpChequeDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) cbBank.Focus();
        }

        private void cbBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtDiscountPer.Focus();
        }

        private void txtReasonOfDelete_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // A delete goes ahead only with a non-blank reason. Otherwise an error is shown
                // and nothing is deleted.
                if (txtReasonOfDelete.Text.Trim() != "")
                {
                    DeleMainFunc();
                }
                else
                {
                    MessageBox.Show("Reason Can't be Blank !!!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void txtIncentiveProdWise_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter moves on to the first available of product tax, second rate, rupee
                // discount and remark. Up goes back to the nearest visible of Disc3, Disc2 and
                // case, or else to rate with tabControl1 hidden.
                if (cbProductTax.Enabled) cbProductTax.Focus();
                else if (txtRate2.Visible) txtRate2.Focus();
                else if (txtDiscInRs.Visible) txtDiscInRs.Focus();
                else txtProdRemark1.Focus();
            }
            else if (e.KeyData == Keys.Up)
            {
                if (txtDisc3Per.Visible) txtDisc3Per.Focus(); 
                else if (txtDisc2Per.Visible) txtDisc2Per.Focus(); 
                else if (txtProductCase.Visible) txtProductCase.Focus();
                else { txtRate.Focus(); tabControl1.Visible = false; }
            }
        }

        private void SMSAfterSave()
        {
            try
            {
                // Runs only when the SMS-after-billing setting is the string "True". Any exception
                // from building the URL or from the request is caught here and does not reach the
                // caller.
                if (GeneralClass.SmsAfterBillingReqrd == "True")
                {
                    using (System.Net.WebClient wc = new System.Net.WebClient())
                    {
                        // The message wraps the invoice number and the amount, rounded to 2
                        // places, between the configured start and end texts.
                        string Message = GeneralClass.SmsMessageStart + " Invoice No.: " + InvoiceNoForSMS + " Generated with Amount :  " + Math.Round(Convert.ToDecimal(AmtForSMS), 2) + " " + GeneralClass.SmsMessageEnd;
                        // The gateway is called through query parameters for the account, sender,
                        // destination and message. schtm carries the current time in yyyy-M-dd
                        // HH:mm:ss format.
                        string URL = GeneralClass.SmsWebsite + "uname=" + GeneralClass.SmsUsrID + "&pass=" + GeneralClass.SmsUsrPwd + "&send=" + GeneralClass.SmsSenderId + "&dest=" + MobileNoForSMS + "&msg=" + Message + "&priority=1&schtm=" + String.Format("{0:yyyy-M-dd HH:mm:ss}", DateTime.Now);
                        // OpenRead sends the request. The response stream is closed without being
                        // read.
                        Stream data = wc.OpenRead(URL);
                        data.Close();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void txtRegTinNo_Leave(object sender, EventArgs e)
        {
            // Checked only under the GST tax pattern and for non-blank input. Anything other than
            // 15 characters gets one message and no further checks.
            if (GeneralClass.TaxPattern == "GST")
            {
                if (txtRegTinNo.Text.Trim() != "")
                {
                    if (!(txtRegTinNo.Text.ToString().Length == 15))
                        MessageBox.Show("Check No. of Digit In GST No.");
                    else
                    {
                        // Each segment check shows its own warning, so one bad number can raise
                        // several boxes. Leaving the field is never blocked, and the text is not
                        // changed. Characters 0 to 1 need at least one digit; 2 to 6 must have
                        // none; 7 to 10 need at least one; 11 must have none; 12 must be a digit;
                        // 13 must be Z in either case. Index 14 is not examined.
                        string GSTStateCode = txtRegTinNo.Text.ToString().Substring(0, 2);
                        bool IsDig = GSTStateCode.Any(r => Char.IsDigit(r));
                        if (!IsDig)
                            MessageBox.Show("GST NO. Format : \n\n\t State Code + PAN + Entity No. + Z + Checksum ", "Dratavio-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        string GSTPAN = txtRegTinNo.Text.ToString().Substring(2, 5);
                        IsDig = GSTPAN.Any(r => Char.IsDigit(r));
                        if (IsDig)
                            MessageBox.Show("GST NO. Format : \n\n\t State Code + PAN + Entity No. + Z + Checksum ", "Dratavio-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        string GSTPANRemain4 = txtRegTinNo.Text.ToString().Substring(7, 4);
                        IsDig = GSTPANRemain4.Any(r => Char.IsDigit(r));
                        if (!IsDig)
                            MessageBox.Show("GST NO. Format : \n\n\t State Code + PAN + Entity No. + Z + Checksum ", "Dratavio-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        string GSTPANLast = txtRegTinNo.Text.ToString().Substring(11, 1);
                        IsDig = GSTPANLast.Any(r => Char.IsDigit(r));
                        if (IsDig)
                            MessageBox.Show("GST NO. Format : \n\n\t State Code + PAN + Entity No. + Z + Checksum ", "Dratavio-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        string GSTEntityNo = txtRegTinNo.Text.ToString().Substring(12, 1);
                        IsDig = GSTEntityNo.Any(r => Char.IsDigit(r));
                        if (!IsDig)
                            MessageBox.Show("GST NO. Format : \n\n\t State Code + PAN + Entity No. + Z + Checksum ", "Dratavio-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        string GSTZ = txtRegTinNo.Text.ToString().Substring(13, 1);
                        if (!GSTZ.ToUpper().Equals("Z"))
                            MessageBox.Show("GST NO. Format : \n\n\t State Code + PAN + Entity No. + Z + Checksum ", "Dratavio-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                }

                //State Code + PAN + Entity No. + Z + Checksum
            }
        }
        private void txtCashDiscAmt_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts only on Enter with a nonzero amount. It works out what percentage that amount
            // is of the pre-cash-discount base, then reprices the whole bill.
            if (e.KeyData == Keys.Return)
                if (Convert.ToDecimal(txtCashDiscAmt.Text) != 0)
                {
                    amount = 0; decimal AmtForCashDiscPer = 0;
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Sale") == 0 || dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Negative") == 0 || dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Other Charges") == 0)
                        {
                            // The base applies the same box and loose-unit conversion as
                            // CashOtherDiscCalcForProdWiseTax, so the two bases match.
                            decimal qty = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value), rt;
                            qty = qty * (GeneralClass.SecondUnitReqrd == "True" ? Convert.ToDecimal(dgv1.Rows[i].Cells["DcConversion"].Value) : 1) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value);
                            rt = 0;
                            rt = Convert.ToDecimal(dgv1.Rows[i].Cells["DcRates"].Value) * qty;
                            rt -= rt * Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc"].Value) / 100;
                            rt -= rt * Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc2"].Value) / 100;
                            rt -= rt * Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc3"].Value) / 100;
                            rt -= Convert.ToDecimal(dgv1.Rows[i].Cells["DcDiscRs"].Value);
                            AmtForCashDiscPer += rt;
                        }
                    }

                    // Example: 50 on a base of 1234 gives 4.0518%, which is shown as 4.05. Because
                    // the recalculation uses the rounded percentage, the stored cash discount
                    // comes back as about 49.98, not exactly 50.
                    Decimal CashDiscPer = Convert.ToDecimal(txtCashDiscAmt.Text) * 100 / AmtForCashDiscPer;

                    txtCashDiscPer.Text = Math.Round(CashDiscPer, 2).ToString();
                    // The recalculation overwrites txtCashDiscAmt with the amount derived from the
                    // rounded percentage, and then focus moves to other discount.
                    CashOtherDiscCalcForProdWiseTax();

                    txtOtherDiscPer.Focus();
                }
        }

        private void btnBillDetails_Click(object sender, EventArgs e)
        {

            // Each click toggles the bill-details tabs between shown and hidden.
            if (tabConBillDetails.Visible) tabConBillDetails.Visible = false;
            else tabConBillDetails.Visible = true;

        }

        private void btnOtherCharges_Click(object sender, EventArgs e)
        {
            // Hides the other-charges panel if it is shown. Otherwise it shows the panel and puts
            // focus on the charge selector.
            if (pnlOtherCharges.Visible) pnlOtherCharges.Visible = false;
            else { 
                pnlOtherCharges.Visible = true;
                cbOtherCharges.Focus();
                }
        }

        private void cbOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves from the charge selector to its amount field.
            if(e.KeyData==Keys.Return) txtOtherCharges.Focus(); 
        }
    }
}
