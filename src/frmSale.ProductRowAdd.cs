/*
 * Adds one product line to the sale grid dgv1 and then recalculates the bill-level figures that
 * depend on every row. The product's make, name, pack size and unit come from a query on CodePrd.
 * Quantity, free scheme, discounts and rates come from the entry text boxes. The row amount passes
 * through a chain of discounts, and then the whole grid is summed again into the form fields
 * amount, ReturnAmt and TotItmWiseDisc and the total boxes. After that, tax and excise are worked
 * out for the row, the tax and excise detail grids are rebuilt, and purchase rate and cost are
 * looked up for the batch. Row index rno is a shared form field that must equal the index of the
 * row Rows.Add creates; it is advanced at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace DRATAVIO
{
    public partial class frmSale : Form,ICommon
    {
        /// <summary>
        /// Batch is written to the row as given; its quote-doubled copy is used only in the ledger
        /// queries further down.
        /// </summary>
        private void PrdRowAdd(String Batch)
        {
            // Single quotes are doubled so these values can sit inside the quoted SQL literals
            // below, and a null becomes an empty string.
            String SafePrd = (CodePrd ?? "").Replace("'", "''");
            String SafeBatch = (Batch ?? "").Replace("'", "''");
            String SafeComp = (GeneralClass.CompID ?? "").Replace("'", "''");

            //=>If Bundle Required No Need To Check QtyBox
            if (GeneralClass.BundleReqrd == "False")
            {
                // Column order matters: the code below reads columns 0 to 3 by position as make,
                // product, pack size and unit. It reads column 4 as QtyBox and column 6 as
                // SerialNo.
                SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, SerialNo, ProductType from V_ProMas Where PrdCode='" + SafePrd + "' ";
            }
            else
            {
                // When the company combo is on index 1, the bundle table is queried instead. Its
                // first four columns line up by position with the V_ProMas query, but it has no
                // QtyBox, SerialNo or ProductType columns.
                if (cbCompany.SelectedIndex==1)
                    SQL = " Select BprdUsrCode, BundleProduct, BprdPackSize, Unit from mBundleProduct Join mUnit on mBundleProduct.BprdUntCode=mUnit.UntCode  Where BprdCode='" + SafePrd + "' ";
                else
                    SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, SerialNo, ProductType from V_ProMas Where PrdCode='" + SafePrd + "' ";
            }

               // Rows[0] is read below without a row count check, so CodePrd must match at least
               // one row in the chosen table.
               DataTable dtM = GeneralClass.SelectionQuery(SQL);

            // The new row is filled through index rno, not through the index Rows.Add returns, so
            // the two must agree.
            dgv1.Rows.Add();
            
            // The serial column is 1-based, so row index 0 shows "1".
            dgv1.Rows[rno].Cells["DcSr"].Value = (rno + 1).ToString();
            String Makr = "BUNDLE";
            // The text comparison trims and upper-cases the combo text, so "bundle " also counts
            // as BUNDLE. For bundles the make is the fixed word, and for other products it is
            // column 0 of the query.
            if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                Makr = dtM.Rows[0][0].ToString();
            
            dgv1.Rows[rno].Cells["DcMake"].Value = Makr;
            dgv1.Rows[rno].Cells["DcItems"].Value = dtM.Rows[0][1].ToString() + " - " + dtM.Rows[0][2].ToString();
            dgv1.Rows[rno].Cells["DcUOM"].Value = dtM.Rows[0][3].ToString();

            dgv1.Rows[rno].Cells["DcBatchNo"].Value = Batch;
            dgv1.Rows[rno].Cells["DcMfgDate"].Value = txtMfg.Text;
            dgv1.Rows[rno].Cells["DcExpDate"].Value = txtExp.Text;

            // QtyXDays holds the units per box. It stays 1 unless the product comes from V_ProMas
            // in non-bundle mode, where it takes QtyBox and feeds the second-unit quantity below.
            Decimal QtyXDays = 1;
            // Convert.ToDecimal throws on empty or non-numeric text, so txtQty must hold a number.
            // The same holds for the discount, rate and tax text boxes read later.
            Decimal Qty = Convert.ToDecimal(txtQty.Text);
            if (GeneralClass.BundleReqrd == "False")
            {
                // DcConversion keeps the per-row box size, so the totals loop can rebuild each
                // row's quantity later without querying again.
                dgv1.Rows[rno].Cells["DcConversion"].Value = dtM.Rows[0]["QtyBox"].ToString();
                QtyXDays = Convert.ToDecimal(dtM.Rows[0]["QtyBox"]);
            }
            else
            {
                dgv1.Rows[rno].Cells["DcConversion"].Value = 1;
            }
                                        
                // A serial-tracked product is entered one unit per row. Quantity is forced to 1,
                // and the second unit and free quantity are zeroed. Only a "+" scheme text is kept
                // as the free label.
                if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
                {
                    dgv1.Rows[rno].Cells["DcQuantity"].Value = "1";
                    Qty = 1;
                    dgv1.Rows[rno].Cells["DcQty2"].Value = 0;
                    dgv1.Rows[rno].Cells["DcFree"].Value = "0";
                    dgv1.Rows[rno].Cells["DcFreeQty"].Value = "0";

                    // A "+" in the free text marks a scheme such as "10+2". It lowers the rate
                    // instead of adding free units, so DcFreeQty stays 0.
                    if (txtFree.Text.Trim().Contains("+"))
                    {
                        dgv1.Rows[rno].Cells["DcFree"].Value = txtFree.Text;
                        dgv1.Rows[rno].Cells["DcFreeQty"].Value = "0";
                    }
                }
                else
                {
                    dgv1.Rows[rno].Cells["DcQuantity"].Value = txtQty.Text;
                    dgv1.Rows[rno].Cells["DcQty2"].Value = txtQty2.Text;

                    if (txtFree.Text.Trim().Contains("+"))
                    {
                        dgv1.Rows[rno].Cells["DcFree"].Value = txtFree.Text;
                        dgv1.Rows[rno].Cells["DcFreeQty"].Value = "0";
                    }
                    else
                    {
                        // Plain free text is both the label and the free quantity, so it must be
                        // numeric for the totals loop, which converts DcFreeQty.
                        dgv1.Rows[rno].Cells["DcFree"].Value = txtFree.Text;
                        dgv1.Rows[rno].Cells["DcFreeQty"].Value = txtFree.Text;
                    }

                    // With a second unit, the priced quantity is boxes times box size plus loose
                    // units. For example, 3 boxes of 12 plus 4 loose gives 3 × 12 + 4 = 40.
                    if (GeneralClass.SecondUnitReqrd == "True")
                        Qty = Convert.ToDecimal(txtQty.Text) * QtyXDays + Convert.ToDecimal(txtQty2.Text);
                }

            // In this mode txtFree holds a multiplier (see the amount calculation below), not free
            // units, so no free quantity is recorded.
            if (GeneralClass.QtyXDaysXRateReqrd)
                dgv1.Rows[rno].Cells["DcFreeQty"].Value = "0";
                    
            dgv1.Rows[rno].Cells["DcDisc"].Value = txtDisc.Text;
            dgv1.Rows[rno].Cells["DcDisc2"].Value = txtDisc2Per.Text;
            dgv1.Rows[rno].Cells["DcDisc3"].Value = txtDisc3Per.Text;

            dgv1.Rows[rno].Cells["DcIncentive"].Value = txtIncentiveProdWise.Text;

            dgv1.Rows[rno].Cells["DcMrp"].Value = txtMRP.Text;
            dgv1.Rows[rno].Cells["DcRates"].Value = txtRate.Text;
            dgv1.Rows[rno].Cells["DcEntryType"].Value = cbEntryType.Text;
            
            if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
            {
                dgv1.Rows[rno].Cells["DcBundleType"].Value = "SIMPLE";
                dgv1.Rows[rno].Cells["DcSerNoReq"].Value = dtM.Rows[0][6].ToString();
            }
            else
            {
                dgv1.Rows[rno].Cells["DcBundleType"].Value = "BUNDLE";
                dgv1.Rows[rno].Cells["DcSerNoReq"].Value = false;

                if (!GeneralClass.BundleManualModeReqrd)
                    AddInBundleGrid();
                else
                    AddInBundleGridManualFromMessageBoxGen();
            }

            if (cbEntryType.SelectedIndex == 1)
            {
                dgv1.Rows[rno].DefaultCellStyle.BackColor = Color.Blue;
                dgv1.Rows[rno].DefaultCellStyle.ForeColor = Color.White;
            }

            // A null rate gives a zero amount and skips the whole re-summing block, so amount,
            // ReturnAmt and the total quantity are left as they were.
            if (dgv1.Rows[rno].Cells["DcRates"].Value == null)
            {
                dgv1.Rows[rno].Cells["DcAmt"].Value = "0.00";
            }
            else
            {
            
                // These form fields are rebuilt from every grid row in the loop below, so they
                // start from zero on each call.
                amount = 0;
                ReturnAmt = 0;
                TotItmWiseDisc = 0;

                Decimal subtot = 0;
            
                // Scheme path: the rate is spread over the paid and free units together. For
                // example, with "10+2" and rate 120 the effective rate is 120 × 10 / 12 = 100.
                if (txtFree.Text.Trim().Contains("+"))
                {
                    int strlen = txtFree.Text.Trim().Length;
                    int indx=0;
                    String Values = "";
                    String Exclude = "";
                    // Finds the first "+". Values is the text before it and Exclude is the text
                    // after it, and both must parse as decimals.
                    for (int k = 0; k < strlen; k++)
                    {
                        if (txtFree.Text.Trim().Substring(k, 1).CompareTo("+") == 0)
                        {
                            indx = k;
                            break;
                        }
                    }
                    Values = txtFree.Text.Trim().Substring(0, indx);
                    Exclude = txtFree.Text.Trim().Substring(indx + 1, strlen - indx-1);
                
                    Decimal normalrate = (Convert.ToDecimal(txtRate.Text) * Convert.ToDecimal(Values)) / (Convert.ToDecimal(Exclude) + Convert.ToDecimal(Values));
                    // The three percentage discounts compound. For example, 10% then 5% on 100
                    // gives 90 and then 85.5, which is 14.5% in all, not 15%.
                    normalrate = normalrate - ((normalrate * Convert.ToDecimal(txtDisc.Text)) / 100);
                    normalrate = normalrate - ((normalrate * Convert.ToDecimal(txtDisc2Per.Text)) / 100);
                    normalrate = normalrate - ((normalrate * Convert.ToDecimal(txtDisc3Per.Text)) / 100);

                    dgv1.Rows[rno].Cells["DcAmt"].Value = normalrate * Qty;
                    // The rupee discount is taken once from the row total, not per unit, and the
                    // result is rounded to 2 places before the cash discount.
                    dgv1.Rows[rno].Cells["DcAmt"].Value = Math.Round(Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value)- Convert.ToDecimal(txtDiscInRs.Text), 2);

                    subtot = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);

                    // The cash discount is taken from the amount after the rupee discount. The
                    // other discount is then taken from what remains, and both amounts are kept
                    // per row for the bill totals.
                    Decimal CashDiscAmt = subtot *  Convert.ToDecimal(txtCashDiscPer.Text) / 100;
                    dgv1.Rows[rno].Cells["DcAmt"].Value = subtot - CashDiscAmt;
                    dgv1.Rows[rno].Cells["DcCashDiscAmt"].Value = CashDiscAmt;

                    subtot = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                    Decimal OtherDiscAmt = subtot * Convert.ToDecimal(txtOtherDiscPer.Text) / 100;
                    dgv1.Rows[rno].Cells["DcAmt"].Value = subtot - OtherDiscAmt;
                    dgv1.Rows[rno].Cells["DcOtherDiscAmt"].Value = OtherDiscAmt;
                    // subtot is reused from here on as the running total quantity in the loop
                    // below.
                    subtot = 0;
                }
                else
                {
                    if (GeneralClass.CompSubType == "Plywood")
                    {
                        // For plywood, PLY and DOOR items are priced on quantity times PackSize.
                        // For example, 4 pieces with PackSize 32 are priced as 128.
                        if (dtM.Rows[0]["ProductType"].ToString().Equals("PLY") || dtM.Rows[0]["ProductType"].ToString().Equals("PLY.")
                            || dtM.Rows[0]["ProductType"].ToString().Equals("DOOR") || dtM.Rows[0]["ProductType"].ToString().Equals("DOOR."))
                            Qty = Qty * Convert.ToDecimal(dtM.Rows[0]["PackSize"]);
                    }
                    // In this mode the free box acts as a multiplier. For example, 2 units with 7
                    // in the free box are priced as 14.
                    if (GeneralClass.QtyXDaysXRateReqrd)
                        Qty = Qty * Convert.ToDecimal(txtFree.Text); 
                    Decimal ItemAmt =  Convert.ToDecimal(dgv1.Rows[rno].Cells["DcRates"].Value) * Qty
                    ;
                
                    // Same compounding order as the scheme path. Here rounding happens only after
                    // the other discount, not before the cash discount.
                    ItemAmt -= ItemAmt *  Convert.ToDecimal(dgv1.Rows[rno].Cells["DcDisc"].Value)/ 100;
                    ItemAmt -= ItemAmt * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcDisc2"].Value)/ 100;
                    ItemAmt -= ItemAmt * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcDisc3"].Value) / 100;
                    ItemAmt -= Convert.ToDecimal(txtDiscInRs.Text);

                    // The amount is stored as a string at first; the next lines convert it back
                    // and replace it with a decimal.
                    dgv1.Rows[rno].Cells["DcAmt"].Value = ItemAmt.ToString();

                    Decimal CashDiscAmt = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) * Convert.ToDecimal(txtCashDiscPer.Text) / 100;
                    dgv1.Rows[rno].Cells["DcAmt"].Value =  Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) - CashDiscAmt;
                    dgv1.Rows[rno].Cells["DcCashDiscAmt"].Value = CashDiscAmt;

                    Decimal OtherDiscAmt = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) * Convert.ToDecimal(txtOtherDiscPer.Text) / 100;
                    dgv1.Rows[rno].Cells["DcAmt"].Value = Math.Round((Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) - OtherDiscAmt), 2);
                    dgv1.Rows[rno].Cells["DcOtherDiscAmt"].Value = OtherDiscAmt;
                }

                // The loop stops one short of Rows.Count, so the last grid row is left out of
                // every sum. The quantity for each row is rebuilt from its own cells, the same way
                // it was built for the new row.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {             
                //For Returns Loop
                    if (GeneralClass.SecondUnitReqrd == "True" && !(GeneralClass.SerialNosReqrd == "True" && Convert.ToString(dgv1.Rows[i].Cells["DcSerNoReq"].Value) == "True"))
                        Qty = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcConversion"].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value);
                    else
                        Qty = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value);

                    // Sale, Negative and Other Charges rows add to the bill amount and to the
                    // item-wise discount. Every other entry type adds to the return amount. Each
                    // counted row must have DcEntryType and DcFree set, because ToString is called
                    // on them.
                    if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Sale") == 0 ||
                        dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Negative") == 0 || dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Other Charges") == 0)
                    {
                        amount += Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);

                        Decimal tttt = 0;
                        // The item-wise discount counts only the first percentage discount, taken
                        // on rate times quantity before any other deduction.
                        tttt = Convert.ToDecimal(dgv1.Rows[i].Cells["DcRates"].Value) * Qty;
                        TotItmWiseDisc = TotItmWiseDisc + ((tttt * Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc"].Value)) / 100);
                    }
                    else
                        ReturnAmt += Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);

                    // Scheme rows add only their quantity to the total. Other rows also add
                    // DcFreeQty, so free units count toward the total quantity.
                    if (dgv1.Rows[i].Cells["DcFree"].Value.ToString().Trim().Contains("+"))
                        subtot += Convert.ToDecimal(Qty);
                    else if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                        subtot = subtot + Convert.ToDecimal(Qty) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcFreeQty"].Value);
                    else
                        subtot = subtot + Convert.ToDecimal(Qty) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcFreeQty"].Value);
                }

                txtTotalQty.Text = Math.Round(subtot,2).ToString();
            }

            txtReturnAmt.Text = ReturnAmt.ToString();
                
                dgv1.Rows[rno].Cells["DcTax"].Value = cbProductTax.Text;
           dgv1.Rows[rno].Cells["DcExcise"].Value = cbProductExcise.Text;

            // Product-wise tax is worked out only when the company tax type is PROD. Otherwise the
            // else branch at the end zeroes the row's tax, excise and cess cells.
            if (GeneralClass.CompTaxType == "PROD")
            {
                // TaxT is the row's tax amount and TaxTo its taxable base. TaxTot mirrors the
                // base, and all three are shared form fields.
                TaxT = 0;
                TaxTo = 0;

                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    // Backs the tax out of a tax-inclusive amount. For example, 118 at 18% gives a
                    // base of 11800 / 118 = 100 and a tax of 18.
                    TaxTo = ((Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value)) * 100) / ((Convert.ToDecimal(txtProductTax.Text) + 100));
                    TaxT = TaxTo * (Convert.ToDecimal(txtProductTax.Text) / 100);
                    TaxTot = TaxTo;

                    //To exclude Tax from Amount
                    dgv1.Rows[rno].Cells["DcAmt"].Value = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) - TaxT;
                    // The bill amount already holds a sale row's amount including tax, so the same
                    // tax is taken off the bill amount to keep it in step with the row. Other
                    // entry types are summed into the return amount, not the bill amount.
                    if (dgv1.Rows[rno].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Sale") == 0 ||
                        dgv1.Rows[rno].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Negative") == 0 || dgv1.Rows[rno].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Other Charges") == 0)
                        amount -= TaxT;
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    // When this setting is off, tax is charged on the full row amount. When it is
                    // on, tax is charged only on the margin over the batch purchase rate.
                    if (GeneralClass.InPurchaseProductRemark2Reqrd == "False")
                    {
                        TaxT = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) * Convert.ToDecimal(txtProductTax.Text) / 100;
                        TaxTo = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                        TaxTot = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                    }
                    else
                    {
                        //Tax only on the margin over the purchase rate of the batch
                        try
                        {
                            // The batch comes from txtBatchNo, not from the Batch argument. For
                            // example, amount 1000 for 10 units is 100 per unit; a purchase rate
                            // of 80 leaves a margin of 20 × 10 = 200, and tax at 5% is 10.
                            Decimal PurRateOfBatch = Convert.ToDecimal(GeneralClass.FindCode("Select PurRate from tPurchaseDetail Where PurPrdCode='" + SafePrd + "' and PurBatch='" + (txtBatchNo.Text ?? "").Replace("'", "''") + "' and CompID='" + SafeComp + "' ", "tPurchaseDetail"));
                            Decimal MarginRate = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) / Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value);
                            MarginRate -= PurRateOfBatch;
                            Decimal MarginAmt = MarginRate * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value);
                            TaxT = MarginAmt * Convert.ToDecimal(txtProductTax.Text) / 100;
                            TaxTo = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                            TaxTot = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                        }
                        catch (Exception)
                        {
                            // A failed lookup, a non-numeric result or a zero quantity lands here
                            // and falls back to tax on the full amount.
                            TaxT = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) * Convert.ToDecimal(txtProductTax.Text) / 100;
                            TaxTo = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                            TaxTot = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                        }
                    }
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {
                    // For retail, the MRP-inclusive base is rebuilt from the rate times paid plus
                    // free units, less the first discount only. The tax backed out of it is then
                    // removed from both the row amount and the bill amount.
                    if (GeneralClass.CompType == "RTL")//If Company is Retail Then Here Calculating the Amount on MRP.
                    {
                        Decimal normalamt = 0;
                        if (txtFree.Text.Trim().Contains("+"))
                            normalamt = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcRates"].Value);
                        else
                            normalamt = (Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[rno].Cells["DcFreeQty"].Value)) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcRates"].Value);
                    
                        normalamt = normalamt - (normalamt * (Convert.ToDecimal(txtDisc.Text) / 100));
                        TaxTo = ((normalamt) * 100) / ((Convert.ToDecimal(txtProductTax.Text) + 100));
                        TaxT = TaxTo * Convert.ToDecimal(txtProductTax.Text) / 100;
                        TaxTot = TaxTo;

                        //To exclude Tax from Amount
                        dgv1.Rows[rno].Cells["DcAmt"].Value = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) - TaxT;
                        amount -= TaxT;

                    }
                    else
                    {
                        // For other company types, tax is backed out of MRP times quantity,
                        // including free units unless a scheme is set. The row amount is not
                        // changed.
                        Decimal normalamt = 0;
                        if (txtFree.Text.Trim().Contains("+"))
                            normalamt = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcMrp"].Value);
                        else
                            normalamt = (Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[rno].Cells["DcFreeQty"].Value)) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcMrp"].Value);
                    

                        TaxTo = ((normalamt) * 100) / ((Convert.ToDecimal(txtProductTax.Text) + 100));
                        TaxT = TaxTo * Convert.ToDecimal(txtProductTax.Text) / 100;
                        TaxTot = TaxTo;
                    }
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                   
                        // MRP-exclusive tax is charged on top of MRP times the paid quantity less
                        // the first discount, so free units are not included.
                        Decimal normalamt = 0;
                        normalamt = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcMrp"].Value);
                         normalamt = normalamt - (normalamt * (Convert.ToDecimal(txtDisc.Text) / 100));
                        TaxT = normalamt * (Convert.ToDecimal(txtProductTax.Text) / 100);
                        TaxTot = normalamt;
                        TaxTo = normalamt;
                }

                dgv1.Rows[rno].Cells["DcTaxAmt"].Value = TaxT;

                //---------------------------------------------EXICE STUFF HERE-------------------
                excT = 0;
                excTo = 0;
                // Excise is worked out only under the VAT pattern. Under any other pattern excT
                // and excTo stay 0.
                if (GeneralClass.TaxPattern == "VAT")
                {
                    if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                    {
                        // Works like the inclusive tax case. It uses the row amount as already
                        // reduced by any tax taken off above.
                        excTo = ((Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value)) * 100) / ((Convert.ToDecimal(txtProductExcise.Text) + 100));
                        excT = excTo * (Convert.ToDecimal(txtProductExcise.Text) / 100);
                        ExcTot = excTo;
                    }
                    else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                    {
                        excT = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) * Convert.ToDecimal(txtProductExcise.Text) / 100;
                        ExcTot = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                        excTo = ExcTot;
                    }
                    else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                    {
                        Decimal normalamt = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcMrp"].Value);
                        excTo = ((normalamt) * 100) / ((Convert.ToDecimal(txtProductExcise.Text) + 100));
                        excT = excTo * Convert.ToDecimal(txtProductExcise.Text) / 100;
                        ExcTot = excTo;
                    }
                    if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                    {

                        Decimal normalamt = 0;
                        normalamt = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcMrp"].Value);
                        excT = normalamt * (Convert.ToDecimal(txtProductExcise.Text) / 100);
                        ExcTot = normalamt;
                        excTo = normalamt;
                    }
                }
                dgv1.Rows[rno].Cells["DcExciseAmt"].Value = excT;
        
                //----------------------------------------------------------------------------
                dgv1.Rows[rno].Cells["DcTaxAmtt"].Value = Math.Round(TaxTo, 4);
                dgv1.Rows[rno].Cells["DcExcAmtt"].Value = Math.Round(excTo, 4);

                //LoadCess
                Double TaxPer = 0;
                try
                {
                    // The cess percent is looked up by tax name. If no name matches, First throws,
                    // and the catch sets the cess to 0.
                    TaxPer = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => Convert.ToDouble(d["TaxPerCess"])).First();
                }
                catch (Exception ec)
                {
                    TaxPer = 0;
                }
                // Cess is worked out in double on the row's final amount. For example, 450 at 1%
                // gives 4.5.
                dgv1.Rows[rno].Cells["DcCessAmt"].Value = Math.Round((Convert.ToDouble(dgv1.Rows[rno].Cells["DcAmt"].Value) * TaxPer / 100),2);

                //Table Stuff Load
                Decimal TaxTs = 0, ExcTs = 0, DcAmt1 = 0, DcAmt2 = 0,CessAmt=0;
                Decimal DcIncentive = 0;
                // Replacement rows are left out of the tax, excise, discount, cess and incentive
                // totals. The last grid row is skipped here as well.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Replacement") != 0)
                    {
                        TaxTs += Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                        ExcTs += Convert.ToDecimal(dgv1.Rows[i].Cells["DcExciseAmt"].Value);
                        DcAmt1 += Convert.ToDecimal(dgv1.Rows[i].Cells["DcCashDiscAmt"].Value);
                        DcAmt2 += Convert.ToDecimal(dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value);
                        CessAmt += Convert.ToDecimal(dgv1.Rows[i].Cells["DcCessAmt"].Value);
                        DcIncentive += Convert.ToDecimal(dgv1.Rows[i].Cells["DcIncentive"].Value);
                    }
                }
                    txtTax.Text = TaxTs.ToString();
                    txtExcise.Text = ExcTs.ToString();
                    txtCashDiscAmt.Text = Math.Round(DcAmt1, 2).ToString();
                    txtOtherDiscAmt.Text = Math.Round(DcAmt2, 2).ToString();
                    txtCess.Text = Math.Round(CessAmt, 2).ToString();

                    // The incentive total is shown only when product-wise incentive is switched
                    // on, but it is always summed.
                    if (GeneralClass.IncentiveOnSaleProductWiseReqrd == "True")
                        txtIncentiveOfMR.Text = Math.Round(DcIncentive, 2).ToString();

                // The current row is recorded before TaxDetails runs. The loop below then reads
                // the Taxes array and NoOfTaxes right after the call.
                rownotax = rno;
                rownoexc = rno;
                TaxDetails();
                //-------------
                //Clear tax details from the table before adding...
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    // Removes every row except the last. Going from the bottom up keeps the
                    // indexes of rows not yet removed valid.
                    for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }

                TaxNo = 0;
                ExcNo = 0;

                // Only taxes with a positive value in column 1 get a detail row. TaxNo counts the
                // rows written, so rows are packed with no gaps. Column 3 takes TaxPer from
                // dtTaxMasters by name.
                for (int x = 0; x < NoOfTaxes; x++)
                {
                        if (Convert.ToDecimal(Taxes[x, 1]) > 0)
                        {
                            dgvTaxDetails.Rows.Add();
                            dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[x, 0];
                            dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[x, 1];
                            dgvTaxDetails.Rows[TaxNo].Cells[3].Value = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == Taxes[x, 0]).Select(d => d["TaxPer"].ToString()).First();
                            dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[x, 2];
                            dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[x, 3];
                            TaxNo++;
                        }
                    }

                    // If no tax row was written and the bill total is zero, the kept empty row is
                    // filled with the first zero-percent tax. Under GST its name must contain
                    // "GST", and otherwise it must not. First throws if no such tax exists.
                    if (dgvTaxDetails.Rows.Count == 1 && Convert.ToDecimal(txtTotalAmount.Text) == 0 && dgvTaxDetails.Rows[0].Cells[0].Value == null)
                    {
                    String val = "";
                        if (GeneralClass.TaxPattern == "GST")
                            val = dtTaxMasters.AsEnumerable().Where(r => Convert.ToDecimal(r["TaxPer"]) == 0 && r["TaxName"].ToString().Contains("GST")).Select(d => d["TaxName"].ToString()).First();
                        else
                            val = dtTaxMasters.AsEnumerable().Where(r => Convert.ToDecimal(r["TaxPer"]) == 0 && !r["TaxName"].ToString().Contains("GST")).Select(d => d["TaxName"].ToString()).First();
                        dgvTaxDetails.Rows.Add();
                            dgvTaxDetails.Rows[0].Cells[0].Value = val;
                            dgvTaxDetails.Rows[0].Cells[1].Value = 0;
                            dgvTaxDetails.Rows[0].Cells[2].Value = 0;
                            dgvTaxDetails.Rows[0].Cells[3].Value = 0;
                            dgvTaxDetails.Rows[0].Cells[4].Value = 0;
                        }

                

        //--------------------------------------------Exicse Details SHow In Grid-----------------
                if (GeneralClass.TaxPattern == "VAT")
                {
                // The excise grid is cleared and refilled the same way as the tax grid. Only
                // excises with a positive value in column 1 are written, indexed by ExcNo.
                ExciseDetails();
                //Clear tax details from the table before adding...
                if (dgvExciseDetails.Rows.Count > 1)
                {
                    for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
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
                //Tax Not Applicable Then Tax Amount Set For Only Amount TO Place The Amounts
                dgv1.Rows[rno].Cells["DcTaxAmt"].Value = 0;
                dgv1.Rows[rno].Cells["DcExciseAmt"].Value = 0;
                dgv1.Rows[rno].Cells["DcTaxAmtt"].Value = 0;
                dgv1.Rows[rno].Cells["DcExcAmtt"].Value = 0;
                dgv1.Rows[rno].Cells["DcCessAmt"].Value = 0;
            }
            //Tax Not Applicable Stuff


            dgv1.Rows[rno].Cells["DcPrdCode"].Value = CodePrd;


            dgv1.Rows[rno].Cells["DcRemark1"].Value = txtProdRemark1.Text;
            dgv1.Rows[rno].Cells["DcRemark2"].Value = txtProdRemark2.Text;
            // The order number defaults to "NA". For shoe companies it is looked up by product
            // code and batch, and any failure, such as no matching row, leaves "NA" in place.
            dgv1.Rows[rno].Cells["DcOrderNo"].Value = "NA";
            try
            {
                if (GeneralClass.CompSubType == "Shoes")
                {
                    dgv1.Rows[rno].Cells["DcOrderNo"].Value = dtOrderFromPurForShoe.AsEnumerable().Where(r => r["PurPrdCode"].ToString() == CodePrd && r["PurBatch"].ToString() == dgv1.Rows[rno].Cells["DcBatchNo"].Value.ToString()).Select(d => d["PurOrderNo"].ToString()).First();
                }
            }
            catch
            {
            }
                //---------------------------------------------------------------------------------------
                Decimal DefQty = 1;
                // For bundles the box size stays 1; otherwise it is QtyBox from column 4 of the
                // product query.
                if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                    DefQty = Convert.ToDecimal(dtM.Rows[0][4]);

                //convert quantity into No Of Boxes...
                Decimal Bx = 0;
                if (txtFree.Text.Trim().Contains("+"))
                {
                    // Convert.ToInt64 rounds a decimal to the nearest whole number, with ties
                    // going to the even one. For example, 25 paid plus 5 free in boxes of 12 is
                    // 2.5 boxes, shown as 2.
                    Bx = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) / Convert.ToDecimal(DefQty);
                }
                else
                    Bx = (Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[rno].Cells["DcFreeQty"].Value)) / Convert.ToDecimal(DefQty);

                Int64 Bx1 = Convert.ToInt64(Bx);
                
                dgv1.Rows[rno].Cells["DcNoOfBox"].Value = Bx1.ToString();
                dgv1.Rows[rno].Cells["DcNoOfCase"].Value = txtProductCase.Text;
                dgv1.Rows[rno].Cells["DcStore"].Value = cbStore.Text;

                dgv1.Rows[rno].Cells["DcRate2"].Value = txtRate2.Text;

                dgv1.Rows[rno].Cells["DcDiscRs"].Value = txtDiscInRs.Text;
                //----------------------------
                //---------------Load PurRate, Cost & Mfg By----------------------
                
                SQL = " Select Max(PrdlPurRate), Max(PrdlCost), Max(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + SafePrd + "' and PrdlBatchNo='" + SafeBatch + "'  and CompId='" + SafeComp + "' and PrdlTranType IN ('Opening Stock', 'Purchase') ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                Decimal PurRate5 = 0,Cost5=0;
                String MfdBy5 = "";
                // Reset means a cost was found from stock records. Until it is true, the code
                // tries the next source.
                bool Reset = false;//If This is True Means We-Get Purchase Rate Fromm Purchase or OpeningStck table

                if (dt.Rows.Count > 0)
                {
                    // With no purchase or opening rate, the sale rate is used instead, except for
                    // WRB companies, which keep 0.
                    if (!(dt.Rows[0][0] is System.DBNull))
                        PurRate5 = Convert.ToDecimal(dt.Rows[0][0]);
                    else if (GeneralClass.CompType != "WRB")
                        PurRate5 = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcRates"].Value);

                    if (!(dt.Rows[0][1] is System.DBNull))
                    {
                        Cost5 = Convert.ToDecimal(dt.Rows[0][1]);
                        Reset = true;
                    }
                    else if (GeneralClass.CompType != "WRB")
                        Cost5 = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcRates"].Value);


                    MfdBy5 = dt.Rows[0][2].ToString();
                }

                // When no cost came from purchase or opening stock, a stock receive entry for the
                // batch is tried next. Cost5 is cleared first, so a fallback sale rate from above
                // does not survive unless it is set again.
                if(!Reset)
                {
                SQL = " Select Max(PrdlPurRate), Max(PrdlCost), Max(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + SafePrd + "' and PrdlBatchNo='" + SafeBatch + "'  and CompId='" + SafeComp + "' and PrdlTranType IN ('Stock Receive') ";
                DataTable dtStockReceive = GeneralClass.SelectionQuery(SQL);
                Cost5 = 0;
                if (dtStockReceive.Rows.Count > 0)
                {
                    if (!(dtStockReceive.Rows[0][1] is System.DBNull))
                    {
                        Cost5 = Convert.ToDecimal(dtStockReceive.Rows[0][1]);
                        Reset = true;
                    }
                    else
                    {
                        //If Product Is Not Entered In Purchase Then Its PurRate Would be From Product Masters.
                        if (GeneralClass.BundleReqrd == "False")
                        {
                            // The product master purchase rate counts as found only when it is
                            // non-zero. This is tried only in non-bundle mode.
                            Cost5 = Convert.ToDecimal(GeneralClass.FindCode("Select PurcRate from mProduct Where PrdCode='" + SafePrd + "' ", "mProduct"));
                            if (Cost5 != 0)
                                Reset = true;
                        }
                    }
                }

                    // As a last step, a non-WRB company falls back to the sale rate as the cost.
                    if (!Reset && GeneralClass.CompType != "WRB")
                        Cost5 = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcRates"].Value);
                    
                }
                    
                dgv1.Rows[rno].Cells["DcPurRate"].Value = PurRate5;
                dgv1.Rows[rno].Cells["DcPurCost"].Value = Cost5;
                dgv1.Rows[rno].Cells["DcPurMfgBy"].Value = MfdBy5;

                dgv1.Rows[rno].Cells["DcRemark3"].Value = txtProdRemark3.Text;
                dgv1.Rows[rno].Cells["DcRemark4"].Value = txtProdRemark4.Text;
                // Moves to the next row index so the next call fills the row that the next
                // Rows.Add creates.
                rno++;

                //Display & Center the Last Row Simulateously
                Int32 RowsDis=dgv1.Height / dgv1.Rows[0].Height - 1;
                if(dgv1.FirstDisplayedScrollingRowIndex+RowsDis<dgv1.Rows.Count)
                    dgv1.FirstDisplayedScrollingRowIndex += 2;
                else
                dgv1.FirstDisplayedScrollingRowIndex = 0;
        }
    }
}
