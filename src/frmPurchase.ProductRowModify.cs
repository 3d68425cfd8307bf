/*
 * Fills row rowno of the purchase grid dgv1 from the entry controls and the product's master
 * record, prices that row, and refreshes the form totals. A second routine keeps the serial-number
 * grid in step with the product codes in dgv1, and a third checks the entry before a product is
 * added. Pricing runs as a chain: a base amount, three percent discounts, a flat rupee discount,
 * cash discount, then other discount. Each step reads back the DcAmt value the previous step
 * wrote. When the company tax type is PROD, excise and tax are then worked out on that DcAmt, and
 * the tax and excise detail grids are rebuilt from the Taxes and Excises arrays. rowno and CodePrd
 * must be set before the call, and the form fields amount, TotalQtyPur, excT, excTo and ExcTot are
 * overwritten on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;


namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        #region ProdRowModify **********************
        /// <summary>
        /// Writes every column of dgv1 row rowno and recomputes the running totals shown on the
        /// form. The row at rowno must already exist. The product code must match a V_ProMas
        /// record, because Rows[0] is read without a check and a missing record throws.
        /// </summary>
        void ProdRowModify()
        {
            // Single quotes in the product code are doubled so the code stays a single string
            // literal. The column order here matters: Rows[0][0] through Rows[0][7] below are read
            // by position, not by name.
            SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, Category, SerialNo, ProductType from V_ProMas Where PrdCode='" + (CodePrd + "").Replace("'", "''") + "' ";
            DataTable DtProduct = GeneralClass.SelectionQuery(SQL);

            // amount is a local that shadows the form field this.amount. The local holds the
            // current row's value, and this.amount collects the grid total.
            decimal amount = 0;
            // QtyBox stays 1 unless second-unit entry is on, so later divisions by QtyBox leave
            // TotalQty unchanged in single-unit mode.
            decimal QtyBox = 1;
            decimal TotalQty = 0;
            string Cat; decimal vMomFee;

            // The serial shown in the row is one-based, so rowno 0 displays "1".
            dgv1.Rows[rowno].Cells["DcSr"].Value = (rowno + 1).ToString();
            dgv1.Rows[rowno].Cells["DcCompany"].Value = DtProduct.Rows[0][0].ToString();
            // Product name and pack size are joined for display, e.g. "Widget" and "500ML" give
            // "Widget - 500ML".
            dgv1.Rows[rowno].Cells["DcProduct"].Value = DtProduct.Rows[0][1].ToString() + " - " + DtProduct.Rows[0][2].ToString();
            dgv1.Rows[rowno].Cells["DcUnit"].Value = DtProduct.Rows[0][3].ToString();
            dgv1.Rows[rowno].Cells["DcBatch"].Value = cbBatch.Text;
            dgv1.Rows[rowno].Cells["DcMfg"].Value = txtMfg.Text;
            dgv1.Rows[rowno].Cells["DcExp"].Value = txtExp.Text;
            dgv1.Rows[rowno].Cells["DcQuantity"].Value = txtQty.Text;
            dgv1.Rows[rowno].Cells["DcQty2"].Value = txtQty2.Text;

            // A free entry containing "+" is a deal such as "10+2". It is kept in DcDeal with zero
            // free units, because the deal is instead priced into the rate below. Plain text goes
            // into both DcDeal and DcFree.
            if (txtFree.Text.Trim().Contains("+"))
            {
                dgv1.Rows[rowno].Cells["DcDeal"].Value = txtFree.Text;
                dgv1.Rows[rowno].Cells["DcFree"].Value = "0";
            }
            else
            {
                dgv1.Rows[rowno].Cells["DcDeal"].Value = txtFree.Text;
                dgv1.Rows[rowno].Cells["DcFree"].Value = txtFree.Text;
            }
            dgv1.Rows[rowno].Cells["DcDisc"].Value = txtDisc.Text;
            dgv1.Rows[rowno].Cells["DcDisc2"].Value = txtDisc2Per.Text;
            dgv1.Rows[rowno].Cells["DcDisc3"].Value = txtDisc3Per.Text;
            dgv1.Rows[rowno].Cells["DcMRP"].Value = txtMRP.Text;
            dgv1.Rows[rowno].Cells["DcRates"].Value = txtRate.Text;


            // TotalQty is counted in the smallest unit. With second units on, QtyBox = 12, txtQty
            // = 2 and txtQty2 = 3 give 2 × 12 + 3 = 27. Empty or non-numeric quantity text makes
            // Convert.ToDecimal throw.
            TotalQty = Convert.ToDecimal(txtQty.Text);
            if (GeneralClass.SecondUnitReqrd == "True")
            {
                // Column 4 of the product query is QtyBox, the number of loose units per box.
                QtyBox = Convert.ToDecimal(DtProduct.Rows[0][4]);
                TotalQty = Convert.ToDecimal(txtQty.Text) * QtyBox + Convert.ToDecimal(txtQty2.Text);
            }




            // Column 6 is Category. It is stored in the row so the fee loop below can group rows
            // by it.
            Cat = DtProduct.Rows[0][6].ToString();
            dgv1.Rows[rowno].Cells["DcCategory"].Value = Cat;
            dgv1.Rows[rowno].Cells["DcDiscRs"].Value = txtDiscInRs.Text;
            dgv1.Rows[rowno].Cells["DcQtyInBox"].Value = QtyBox;
            // Column 7 is the SerialNo column of the product query.
            dgv1.Rows[rowno].Cells["DcSerNoReq"].Value = DtProduct.Rows[0][7].ToString();
            if (GeneralClass.CompType == "WRB")
            {
                // The per-unit MomentFee comes from mProduct and is multiplied by TotalQty. A
                // per-unit fee of 2 on 27 units gives 54 for this row.
                vMomFee = Convert.ToDecimal(GeneralClass.FindCode("Select MomentFee from mProduct where PrdCode='" + (CodePrd + "").Replace("'", "''") + "' ", "mProduct"));
                dgv1.Rows[rowno].Cells["DcMomentFee"].Value = (vMomFee * TotalQty).ToString();
                // Both fee totals restart at zero and are rebuilt from every row, so editing a row
                // never adds its fee twice.
                MomFeeBeerValue = 0; MomFeeLiqValue = 0;
                // The loop stops one row short of dgv1.Rows.Count, leaving out the grid's last
                // row. Only rows whose category text is exactly LIQUOR or BEER count toward a
                // total.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells["DcCategory"].Value.ToString().CompareTo("LIQUOR") == 0) MomFeeLiqValue += Convert.ToDecimal(dgv1.Rows[i].Cells["DcMomentFee"].Value);
                    if (dgv1.Rows[i].Cells["DcCategory"].Value.ToString().CompareTo("BEER") == 0) MomFeeBeerValue += Convert.ToDecimal(dgv1.Rows[i].Cells["DcMomentFee"].Value);
                }
                // The label shows each fee total rounded to a whole number.
                lblMomentFee.Text = "LIQUOR FEE = " + Math.Round(MomFeeLiqValue, 0) + "     BEER FEE = " + Math.Round(MomFeeBeerValue, 0);
            }
            else { dgv1.Rows[rowno].Cells["DcBL"].Value = "0"; dgv1.Rows[rowno].Cells["DcLPL"].Value = "0"; dgv1.Rows[rowno].Cells["DcMomentFee"].Value = "0"; }

            //CALCULATING AMOUNT *************************************************************************************************************
            if (dgv1.Rows[rowno].Cells["DcRates"].Value == null)
            {
                // A rate cell with no value prices the row at zero, and the discount and total
                // steps below are skipped.
                this.dgv1.Rows[rowno].Cells["DcAmt"].Value = "0.00";
            }
            else
            {
                // this.amount is reset here because the loops below rebuild it as the sum of DcAmt
                // over all rows.
                this.amount = 0;
                amount = 0;
                if (txtFree.Text.Trim().Contains("+"))
                {
                    // This branch handles deals written as "paid+free". The rate is spread over
                    // paid plus free units, so the row pays only for the paid share.
                    int Plc, Ctr; string Int1, Int2;
                    Plc = txtFree.Text.Trim().Length;
                    Int1 = ""; Int2 = "";
                    decimal amt1;
                    Ctr = 0;
                    // Ctr ends as the index of the first "+". For "10+2" that is 2, so Int1
                    // becomes "10" and Int2 becomes "2".
                    for (int i = 0; i < Plc; i++)
                    {
                        if (txtFree.Text.Trim().Substring(i, 1).CompareTo("+") == 0)
                        {
                            Ctr = i;
                            break;
                        }
                    }
                    Int1 = txtFree.Text.Trim().Substring(0, Ctr);
                    Int2 = txtFree.Text.Trim().Substring(Ctr + 1, Plc - Ctr - 1);
                    // Effective rate is rate × paid / (paid + free). A rate of 100 with "10+2"
                    // gives 100 × 10 / 12 = 83.333.
                    amt1 = Convert.ToDecimal(txtRate.Text) * Convert.ToDecimal(Int1) / (Convert.ToDecimal(Int2) + Convert.ToDecimal(Int1));
                    // The three percent discounts compound rather than add. 10% then 5% on 83.333
                    // gives 75.0 and then 71.25, not 85% of 83.333.
                    amt1 = amt1 - amt1 * Convert.ToDecimal(txtDisc.Text) / 100;
                    amt1 = amt1 - amt1 * Convert.ToDecimal(txtDisc2Per.Text) / 100;
                    amt1 = amt1 - amt1 * Convert.ToDecimal(txtDisc3Per.Text) / 100;


                    // Without second units, the effective rate times txtQty is the gross. With
                    // second units, TotalQty / QtyBox turns loose units back into boxes, e.g. 27 /
                    // 12 = 2.25.
                    if (GeneralClass.SecondUnitReqrd == "False")
                    {
                        dgv1.Rows[rowno].Cells["DcAmt"].Value = (amt1 * Convert.ToDecimal(txtQty.Text));
                    }
                    else
                    {
                        dgv1.Rows[rowno].Cells["DcAmt"].Value = (amt1 * (TotalQty / QtyBox));
                    }

                    // The flat rupee discount is taken off the whole row, not per unit, and the
                    // result is rounded to 2 places.
                    this.dgv1.Rows[rowno].Cells["DcAmt"].Value = Math.Round((Convert.ToDecimal(this.dgv1.Rows[rowno].Cells["DcAmt"].Value) - Convert.ToDecimal(txtDiscInRs.Text)), 2);


                    //This Is Good Enough For Calculations Of Cash DiscAmt And Other Discount Amt So,

                    //Start Of Cash Discount AmountCalculation


                    decimal txtAmount = Convert.ToDecimal(this.dgv1.Rows[rowno].Cells["DcAmt"].Value);
                    // Cash discount is a percentage of the amount after all earlier discounts. It
                    // is kept in its own column so the form total can be summed separately.
                    decimal CashDiscAmt1 = (txtAmount * Convert.ToDecimal(txtCashDiscPer.Text)) / 100;

                    this.dgv1.Rows[rowno].Cells["DcAmt"].Value = txtAmount - CashDiscAmt1;
                    this.dgv1.Rows[rowno].Cells["DcCashDiscAmt"].Value = CashDiscAmt1;


                    //End of Cash Discount Amount Calculation


                    //Start of Other Discount Amount Calculation

                    txtAmount = Convert.ToDecimal(this.dgv1.Rows[rowno].Cells["DcAmt"].Value);
                    // Other discount is applied after the cash discount, so 10% cash and then 5%
                    // other on 1000 gives 900 and then 855.
                    decimal OtherDiscAmt1 = (txtAmount * Convert.ToDecimal(txtOtherDiscPer.Text)) / 100;

                    this.dgv1.Rows[rowno].Cells["DcAmt"].Value = txtAmount - OtherDiscAmt1;
                    this.dgv1.Rows[rowno].Cells["DcOtherDiscAmt"].Value = OtherDiscAmt1;
                    //End of Other Discount Amount Calculation

                    TotalQtyPur = 0;
                    // Every dgv1 row is summed here, including the last one. Quantity in units is
                    // boxes × QtyInBox + loose units + DcFree, and DcFree is "0" for deal rows.
                    for (int i = 0; i < dgv1.Rows.Count; i++)
                    {
                        this.amount = this.amount + Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                        TotalQtyPur = TotalQtyPur + Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcQtyInBox"].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value);
                    }
                    // The total quantity is rounded to 3 decimals before it is shown in
                    // txtTotalQty.
                    TotalQtyPur = Math.Round(TotalQtyPur, 3);
                    txtTotalQty.Text = TotalQtyPur.ToString();

                }
                // NOT ADDED CHARGE WITH LINE.............
                else
                {
                    // This is the non-deal path. The base amount is rate × quantity, and free
                    // units are not charged.
                    if (GeneralClass.SecondUnitReqrd == "False")
                    {
                        if (GeneralClass.CompSubType.Equals("Plywood"))
                        {
                            // For the Plywood sub-type, products of type PLY or PLY. are also
                            // multiplied by PackSize. Rate 50, quantity 4 and PackSize 32 give
                            // 6400, while other products give 200.
                            if (DtProduct.Rows[0]["ProductType"].ToString().Equals("PLY") || DtProduct.Rows[0]["ProductType"].ToString().Equals("PLY."))
                                amount = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcRates"].Value) * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) * Convert.ToDecimal(DtProduct.Rows[0]["PackSize"]);
                            else
                                amount = amount = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcRates"].Value) * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value);

                        }
                        else
                            amount = amount = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcRates"].Value) * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value);
                    }
                    else
                        amount = amount = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcRates"].Value) * (TotalQty / QtyBox);




                    // The three percent discounts are read back from the grid cells just filled
                    // from the text boxes. They compound in order, as in the deal path.
                    amount = amount - (amount * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcDisc"].Value) / 100);
                    amount = amount - (amount * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcDisc2"].Value) / 100);
                    amount = amount - (amount * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcDisc3"].Value) / 100);

                    this.dgv1.Rows[rowno].Cells["DcAmt"].Value = amount.ToString();
                    // The flat rupee discount is subtracted here in double, not decimal, and the
                    // result is rounded to 2 places.
                    this.dgv1.Rows[rowno].Cells["DcAmt"].Value = Math.Round(Convert.ToDouble(this.dgv1.Rows[rowno].Cells["DcAmt"].Value) - Convert.ToDouble(this.txtDiscInRs.Text), 2);


                    //This Is Good Enough For Calculations Of Cash DiscAmt And Other Discount Amt So,

                    //Start Of Cash Discount AmountCalculation

                    decimal txtAmount = Convert.ToDecimal(this.dgv1.Rows[rowno].Cells["DcAmt"].Value);
                    // The cash and other discounts follow the same order and rules as in the deal
                    // path above.
                    decimal CashDiscAmt1 = (txtAmount * Convert.ToDecimal(txtCashDiscPer.Text)) / 100;

                    this.dgv1.Rows[rowno].Cells["DcAmt"].Value = txtAmount - CashDiscAmt1;
                    this.dgv1.Rows[rowno].Cells["DcCashDiscAmt"].Value = CashDiscAmt1;


                    //End of Cash Discount Amount Calculation


                    //Start of Other Discount Amount Calculation

                    txtAmount = Convert.ToDecimal(this.dgv1.Rows[rowno].Cells["DcAmt"].Value);
                    decimal OtherDiscAmt1 = (txtAmount * Convert.ToDecimal(txtOtherDiscPer.Text)) / 100;

                    this.dgv1.Rows[rowno].Cells["DcAmt"].Value = txtAmount - OtherDiscAmt1;
                    this.dgv1.Rows[rowno].Cells["DcOtherDiscAmt"].Value = OtherDiscAmt1;
                    //End of Other Discount Amount Calculation

                    TotalQtyPur = 0;
                    // Unlike the deal path, free units here are multiplied by QtyInBox, so DcFree
                    // is read as a count of boxes. 2 boxes + 1 free with 12 per box + 3 loose
                    // gives 12 × 3 + 3 = 39.
                    for (int i = 0; i < dgv1.Rows.Count; i++)
                    {
                        this.amount = this.amount + Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                        TotalQtyPur = TotalQtyPur + Convert.ToDecimal(dgv1.Rows[i].Cells["DcQtyInBox"].Value) * (Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value)) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value);
                    }
                    TotalQtyPur = Math.Round(TotalQtyPur, 3);
                    txtTotalQty.Text = TotalQtyPur.ToString();
                }
            }


            // These columns are copied from the entry controls whatever the tax setup is.
            dgv1.Rows[rowno].Cells["DcMfgBy"].Value = cbMfgBy.Text;
            dgv1.Rows[rowno].Cells["DcTradeRate"].Value = txtTradeRate.Text;
            dgv1.Rows[rowno].Cells["DcVatType"].Value = cbTaxOn.Text;
            dgv1.Rows[rowno].Cells["DcStore"].Value = cbStore.Text;
            dgv1.Rows[rowno].Cells["DcTaxPer"].Value = cbProductTax.Text;
            dgv1.Rows[rowno].Cells["DcEntryType"].Value = cbEntryType.Text;


            //Start of Tax and Excise Cal. *****************************************************
            if (GeneralClass.CompTaxType == "PROD")
            {
                // excT and excTo are cleared first, so under the GST pattern, or with any
                // unmatched excise mode, the row carries zero excise into the tax step.
                decimal taxamt = 0, TaxdAmt = 0; ; excT = 0; excTo = 0;
                if (GeneralClass.TaxPattern != "GST")
                {
                    if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                    {
                        // Inclusive excise is backed out of the amount. With 1120 at 12%, the base
                        // is 1120 × 100 / 112 = 1000 and the excise is 120.
                        excTo = (Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value) * 100) / (Convert.ToDecimal(this.txtProductExcise.Text) + 100);
                        excT = excTo * (Convert.ToDecimal(this.txtProductExcise.Text) / 100);
                        ExcTot = excTo;
                    }
                    else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                    {
                        // Exclusive excise is added on top. With 1000 at 12%, the excise is 120
                        // and the base stays 1000.
                        excT = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value) * Convert.ToDecimal(this.txtProductExcise.Text) / 100;
                        ExcTot = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value);
                        excTo = ExcTot;
                    }
                    else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                    {
                        decimal mrpValue = 0;
                        // MRP-based excise is valued at quantity × MRP, with quantity converted to
                        // boxes when second units are on.
                        if (GeneralClass.SecondUnitReqrd == "False")
                            mrpValue = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMRP"].Value);
                        else
                            mrpValue = (TotalQty / QtyBox) * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMRP"].Value);
                        excTo = (mrpValue * 100) / (Convert.ToDecimal(this.txtProductExcise.Text) + 100);
                        excT = excTo * (Convert.ToDecimal(this.txtProductExcise.Text) / 100);
                        ExcTot = excTo;
                    }
                    else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                    {
                        decimal mrpValue = 0;
                        if (GeneralClass.SecondUnitReqrd == "False")
                            mrpValue = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMRP"].Value);
                        else
                            mrpValue = (TotalQty / QtyBox) * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMRP"].Value);
                        excT = mrpValue * (Convert.ToDecimal(this.txtProductExcise.Text) / 100);
                        ExcTot = mrpValue;
                        excTo = mrpValue;
                    }
                }

                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    // Inclusive tax is backed out of amount plus excise. With 1180 at 18%, the
                    // base is 1000 and the tax is 180. DcAmt is then replaced by that taxable
                    // base.
                    taxamt = ((Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value) + excT) * 100) / (Convert.ToDecimal(this.txtProductTax.Text) + 100);
                    TaxdAmt = taxamt * (Convert.ToDecimal(this.txtProductTax.Text) / 100);
                    dgv1.Rows[rowno].Cells["DcAmt"].Value = Math.Round(taxamt, 2);
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    // Exclusive tax is charged on amount plus excise, and DcAmt is left as it is.
                    taxamt = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value) + excT;
                    TaxdAmt = taxamt * (Convert.ToDecimal(this.txtProductTax.Text) / 100);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {
                    // MRP-based tax counts free units as well, so quantity 10 with 2 free at MRP
                    // 50 is taxed on 600.
                    decimal mrpValue = 0, qtyWithFree = 0;
                    if (GeneralClass.SecondUnitReqrd == "False")
                        qtyWithFree = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcFree"].Value);
                    else
                        qtyWithFree = (TotalQty / QtyBox) + Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcFree"].Value);
                    mrpValue = qtyWithFree * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMRP"].Value);
                    taxamt = (mrpValue * 100) / (Convert.ToDecimal(this.txtProductTax.Text) + 100);
                    TaxdAmt = taxamt * Convert.ToDecimal(this.txtProductTax.Text) / 100;
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                    decimal mrpValue = 0, qtyWithFree = 0;
                    if (GeneralClass.SecondUnitReqrd == "False")
                        qtyWithFree = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcFree"].Value);
                    else
                        qtyWithFree = (TotalQty / QtyBox) + Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcFree"].Value);
                    mrpValue = qtyWithFree * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMRP"].Value);
                    // For exclusive MRP tax, the whole MRP value is the taxable base.
                    taxamt = mrpValue;
                    TaxdAmt = taxamt * (Convert.ToDecimal(this.txtProductTax.Text) / 100);
                }
                //CESS AMT
                decimal taxPermesscess = 0;
                // Cess percent comes from the first tax master row whose TaxName matches the
                // selected tax. With no match, First throws, the catch swallows it, and the cess
                // stays 0.
                try
                {

                    taxPermesscess = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => Convert.ToDecimal(d["TaxPerCess"])).First();
                }
                catch (Exception)
                { }



                // Cess is a percentage of DcAmt. For Trade Inclusive that is the taxable base set
                // above, and otherwise the discounted amount.
                dgv1.Rows[rowno].Cells["DcCessAmt"].Value = Math.Round(Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value) * taxPermesscess / 100, 2);

                dgv1.Rows[rowno].Cells["DcTaxAmt"].Value = TaxdAmt;
                dgv1.Rows[rowno].Cells["DcTaxOnAmt"].Value = taxamt;
                dgv1.Rows[rowno].Cells["DcExcisePer"].Value = cbProductExcise.Text;
                dgv1.Rows[rowno].Cells["DcExciseAmt"].Value = excT;
                dgv1.Rows[rowno].Cells["DcPrdCode"].Value = CodePrd;
                dgv1.Rows[rowno].Cells["DcRemarks1"].Value = txtProdRemark1.Text;
                dgv1.Rows[rowno].Cells["DcRemarks2"].Value = txtProdRemark2.Text;
                dgv1.Rows[rowno].Cells["DcOrderNo"].Value = txtProdOrderNo.Text;
                dgv1.Rows[rowno].Cells["DcExcOnAmt"].Value = excTo;
                // Tax, excise, cash discount, other discount and cess totals are rebuilt over all
                // rows except the last, then written to the summary boxes. Only the last three are
                // rounded.
                decimal T = 0, E = 0, amt = 0, Cd = 0, od = 0, Cs = 0;
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    T = T + Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                    E = E + Convert.ToDecimal(dgv1.Rows[i].Cells["DcExciseAmt"].Value);
                    Cd = Cd + Convert.ToDecimal(dgv1.Rows[i].Cells["DcCashDiscAmt"].Value);
                    od = od + Convert.ToDecimal(dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value);
                    Cs = Cs + Convert.ToDecimal(dgv1.Rows[i].Cells["DcCessAmt"].Value);
                }
                txtTax.Text = (T).ToString();
                txtExcise.Text = (E).ToString();
                txtCashDiscAmt.Text = (Math.Round(Cd, 2)).ToString(); ;
                txtOtherDiscAmt.Text = (Math.Round(od, 2)).ToString(); ;
                txtCess.Text = (Math.Round(Cs, 2)).ToString(); ;

                // Both row markers are set to the current row just before TaxDetails and
                // ExciseDetails are called, which fill Taxes and Excises for the rebuild below.
                rownotax = rowno;
                rownoexc = rowno;
                TaxDetails();
                ExciseDetails();

                //  dgvTax Details Modification
                dgvTaxDetails.Rows.Clear();
                // TaxNo and ExcNo count the rows actually added, so the detail grids stay packed
                // even when zero entries in the arrays are skipped.
                TaxNo = 0; ExcNo = 0;
                for (int i = 0; i < NoOfTaxes; i++)
                {
                    // Only tax entries whose column 1 value is above zero are shown. Array columns
                    // 0 to 3 go to grid cells 0, 1, 2 and 4, and cell 3 is left unset.
                    if (Convert.ToSingle(Taxes[i, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                        dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[i, 3];
                        TaxNo++;
                    }
                }

                // Rows are removed from the second-to-last index back to 0, so the grid's last row
                // is kept and the indexes still to be removed do not shift.
                if (dgvExciseDetails.Rows.Count > 1)
                {
                    for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                    }
                }

                // Excise entries are filtered the same way as taxes, with three array columns
                // copied per row.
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
                // Without PROD tax, the row records zero tax, excise and taxable bases but still
                // keeps the product code, remarks and order number.
                dgv1.Rows[rowno].Cells["DcTaxAmt"].Value = 0;
                dgv1.Rows[rowno].Cells["DcExcisePer"].Value = cbProductExcise.Text;
                dgv1.Rows[rowno].Cells["DcExciseAmt"].Value = 0;
                dgv1.Rows[rowno].Cells["DcPrdCode"].Value = CodePrd;
                dgv1.Rows[rowno].Cells["DcRemarks1"].Value = txtProdRemark1.Text;
                dgv1.Rows[rowno].Cells["DcRemarks2"].Value = txtProdRemark2.Text;
                dgv1.Rows[rowno].Cells["DcOrderNo"].Value = txtProdOrderNo.Text;
                dgv1.Rows[rowno].Cells["DcTaxOnAmt"].Value = 0;
                dgv1.Rows[rowno].Cells["DcExcOnAmt"].Value = 0;
            }

            dgv1.Rows[rowno].Cells["DcEngineNo"].Value = txtEngineNo.Text;
            dgv1.Rows[rowno].Cells["DcChesisNo"].Value = txtChesisNo.Text;
            dgv1.Rows[rowno].Cells["DcInsuranceNo"].Value = txtInsuranceNo.Text;
            dgv1.Rows[rowno].Cells["DcPermitNo"].Value = txtPermitNo.Text;
            // Dates are stored as dd/MM/yyyy text, not as DateTime values.
            dgv1.Rows[rowno].Cells["DcPermitValidUpto"].Value = dtpPermitValidUpto.Value.ToString("dd/MM/yyyy");
            dgv1.Rows[rowno].Cells["DcPollutionCertificateNo"].Value = txtPolluCertifNo.Text;
            dgv1.Rows[rowno].Cells["DcOwnerName"].Value = cbOwnerName.Text;
            dgv1.Rows[rowno].Cells["DcOwnerIdNo"].Value = txtIdNo.Text;
            dgv1.Rows[rowno].Cells["DcAadharNo"].Value = txtAadharNo.Text;
            dgv1.Rows[rowno].Cells["DcDLNo"].Value = txtDLNo.Text;
            dgv1.Rows[rowno].Cells["DcOwnerSrNo"].Value = txtSrNoOfOwner.Text;
            dgv1.Rows[rowno].Cells["DcMeterReading"].Value = txtMeterReading.Text;
            dgv1.Rows[rowno].Cells["DcInsuranceValidUpto"].Value = dtpInsuranceValidUpto.Value.ToString("dd/MM/yyyy");
            dgv1.Rows[rowno].Cells["DcMakeYear"].Value = txtMakeYear.Text;
            dgv1.Rows[rowno].Cells["DcColor"].Value = txtColor.Text;
            dgv1.Rows[rowno].Cells["DcDateOfSale"].Value = dtpSaleDateForRepl.Value.ToString("dd/MM/yyyy");


        }
        #endregion

        #region RowAddInSerialGrid ***************
        /// <summary>
        /// Removes serial rows whose product code is no longer in dgv1, then recreates the current
        /// product's serial rows, one per purchased plus free unit. Any exception is shown in a
        /// message box rather than passed up.
        /// </summary>
        void RowAddInSerialGrid()
        {
            try
            {
                // lstString1 holds the product codes in dgv1, leaving out its last row. lstString2
                // holds the codes in serial-grid column 3.
                List<string> lstString1 = new List<string>();
                List<string> lstString2 = new List<string>();

                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    lstString1.Add(dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString());
                }

                for (int i = 0; i < dgvSerialNoS.RowCount; i++)
                {
                    lstString2.Add(dgvSerialNoS.Rows[i].Cells[3].Value.ToString());
                }

                lstString1 = lstString1.Distinct().ToList();
                lstString2 = lstString2.Distinct().ToList();

                // Except yields the codes present in the serial grid but absent from dgv1. If the
                // serial grid has A, B and C and dgv1 has A and C, only B is removed.
                List<string> lstExcept = lstString2.Except(lstString1).ToList();

                string[] str = lstExcept.ToArray();


                Array.ForEach<string>(str, f =>
                {
                    for (int row = 0; row < dgvSerialNoS.RowCount; row++)
                    {
                        if (dgvSerialNoS.Rows[row].Cells[3].Value.ToString().CompareTo(f) == 0)
                        {
                            // row-- after each removal makes the loop look at the row that moved
                            // into the freed index, so consecutive matches are not skipped.
                            dgvSerialNoS.Rows.Remove(dgvSerialNoS.Rows[row]);
                            row--;
                        }
                    }
                });


                // Both branches first delete the current product's serial rows, so re-adding the
                // same product replaces its serials instead of duplicating them.
                if (!editingGridRow)
                {
                    for (int i = 0; i < dgvSerialNoS.Rows.Count; i++)
                    {
                        if (dgvSerialNoS.Rows[i].Cells[3].Value.ToString().CompareTo(CodePrd) == 0)
                        {
                            dgvSerialNoS.Rows.RemoveAt(i);
                            i--;
                        }
                    }

                    // The row count is qty + free as whole numbers. Text such as "5.5", empty
                    // text, or a deal like "10+2" makes Convert.ToInt32 throw, which ends up in
                    // the catch message.
                    for (int i = 0; i < (Convert.ToInt32(txtQty.Text) + Convert.ToInt32(txtFree.Text)); i++)
                    {
                        dgvSerialNoS.Rows.Add();
                        // Column 0 gets the grid's running row count, which numbers new rows after
                        // the existing ones.
                        dgvSerialNoS.Rows[dgvSerialNoS.Rows.Count - 1].Cells[0].Value = dgvSerialNoS.Rows.Count.ToString();
                        dgvSerialNoS.Rows[dgvSerialNoS.Rows.Count - 1].Cells[1].Value = txtProduct.Text;
                        // Only when serials are imported from Excel does each batch value get a
                        // one-based suffix, giving B1, B2, B3, and so on.
                        if (GeneralClass.SerialNosImportFromExcelReqrd)
                            dgvSerialNoS.Rows[dgvSerialNoS.Rows.Count - 1].Cells[2].Value = cbBatch.Text + (i + 1);
                        else
                            dgvSerialNoS.Rows[dgvSerialNoS.Rows.Count - 1].Cells[2].Value = cbBatch.Text;
                            // This line is not part of the else. It runs for every added row and
                            // tags it with the product code that the cleanup above matches on.
                            dgvSerialNoS.Rows[dgvSerialNoS.Rows.Count - 1].Cells[3].Value = CodePrd;
                    }
                }
                else
                {
                    for (int i = 0; i < dgvSerialNoS.Rows.Count; i++)
                    {
                        if (dgvSerialNoS.Rows[i].Cells[3].Value.ToString().CompareTo(CodePrd) == 0)
                        {
                            dgvSerialNoS.Rows.RemoveAt(i);
                            i--;
                        }
                    }
                    txtFree.Text = txtFree.Text.Trim();
                    // When editing, any decimal part of the quantity is cut off in the text box
                    // itself, so "5.0" becomes "5" before the integer conversion.
                    if (txtQty.Text.Contains(".")) txtQty.Text = txtQty.Text.Substring(0, txtQty.Text.IndexOf("."));

                    int vRow = Convert.ToInt32(txtQty.Text) + Convert.ToInt32(txtFree.Text);
                    for (int i = 0; i < vRow; i++)
                    {
                        dgvSerialNoS.Rows.Add();
                        dgvSerialNoS.Rows[dgvSerialNoS.Rows.Count - 1].Cells[0].Value = dgvSerialNoS.Rows.Count.ToString();
                        dgvSerialNoS.Rows[dgvSerialNoS.Rows.Count - 1].Cells[1].Value = txtProduct.Text;
                        // When editing, batch suffixes are always added.
                        dgvSerialNoS.Rows[dgvSerialNoS.Rows.Count - 1].Cells[2].Value = cbBatch.Text + (i + 1);
                        dgvSerialNoS.Rows[dgvSerialNoS.Rows.Count - 1].Cells[3].Value = CodePrd;
                    }
                    // All serial rows are renumbered from 1, because removals above can leave gaps
                    // in column 0.
                    for (int i = 0; i < dgvSerialNoS.Rows.Count; i++)
                    {
                        dgvSerialNoS.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("ERROR " + ex.Message);
            }

        }

        #endregion

        #region Validation While Product Adding

        /// <summary>
        /// Signals the first failed check by throwing an Exception whose message names the problem,
        /// so the calling code must catch it.
        /// </summary>
        void ValidaInProdAdd()
        {

            if (txtProduct.Text.Trim() == "")
                throw new Exception("Product Not Selected");
            if (cbBatch.Text.Trim() == "")
                throw new Exception("Batch Not Entered");
            // The two quantity fields are added, so a row with only loose units (qty 0, second qty
            // 3) passes. Empty or non-numeric text in either box throws a FormatException instead
            // of the "Check Qty" message.
            if (Convert.ToSingle(txtQty.Text) + Convert.ToSingle(txtQty2.Text) == 0)
                throw new Exception("Check Qty");


        }
        #endregion
    }
}
