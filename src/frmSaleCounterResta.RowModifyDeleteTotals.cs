/*
 * Fills one sale line in the dgv1 grid from the product master, the entry controls and the
 * purchase ledger, and works out its amount, tax, excise and cess. It then keeps the bill totals
 * and the tax and excise detail grids in step. The file also clears the entry controls, deletes a
 * line, and recomputes the grand total and a bill-wise tax. PrdRowModify reads CodePrd, rowno and
 * the entry controls, so ControlEmptyAfterRowAddModi, which clears them, has to run after it.
 * Per-line tax runs only when GeneralClass.CompTaxType is "PROD", while TaxCalcBillWise applies
 * one tax to the whole bill and finishes through fillGrandTotal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace DRATAVIO
{
    public partial class frmSaleCounterResta : Form, ICommon
    {
        /// <summary>
        /// Writes the entry controls into grid row rowno and derives the line amount, tax, excise,
        /// cess, box and case quantities and purchase figures for it. Running bill totals are
        /// rebuilt from every row along the way, and EditingRow is cleared at the end.
        /// </summary>
        private void PrdRowModify()
        {
            /***************To Fill Product Information ******************/

            SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, SerialNo from V_ProMas Where PrdCode='" + CodePrd.Replace("'", "''") + "' ";

            // Every later read of dt uses Rows[0], so a CodePrd with no V_ProMas row throws at the
            // first such read.
            DataTable dt = GeneralClass.SelectionQuery(SQL);

            // The conversion cell is written on row rno, while the rest of the fill targets rowno.
            dgv1.Rows[rno].Cells["DcConversion"].Value = dt.Rows[0]["QtyBox"].ToString();

            /**********Fill Product Information Ends ***************/
            dgv1.Rows[rowno].Cells[0].Value = (rowno + 1).ToString();
            dgv1.Rows[rowno].Cells[1].Value = dt.Rows[0][0].ToString();
            // Product name and pack size are joined with " - ", for example "Soap - 100g".
            dgv1.Rows[rowno].Cells[2].Value = dt.Rows[0][1].ToString() + " - " + dt.Rows[0][2].ToString();
            dgv1.Rows[rowno].Cells[3].Value = dt.Rows[0][3].ToString();

            dgv1.Rows[rowno].Cells[4].Value = txtBatchNo.Text;

            dgv1.Rows[rowno].Cells[5].Value = txtMfg.Text;
            dgv1.Rows[rowno].Cells[6].Value = txtExp.Text;
            dgv1.Rows[rowno].Cells[7].Value = txtQty.Text;
            // Cells 8 and 9 start at zero for this line, so the percentage step in the amount
            // below removes nothing for it.
            dgv1.Rows[rowno].Cells[8].Value = 0;
            dgv1.Rows[rowno].Cells[9].Value = 0;
            dgv1.Rows[rowno].Cells["DcDisc2"].Value = "0";
            dgv1.Rows[rowno].Cells["DcDisc3"].Value = "0";
            dgv1.Rows[rowno].Cells[10].Value = txtMRP.Text;
            dgv1.Rows[rowno].Cells[11].Value = txtRate.Text;
            // Cell 28 holds the transaction type. The total loops count Sale and Negative rows for
            // the amount, and leave out Replacement rows for tax, excise, discount and cess.
            dgv1.Rows[rowno].Cells[28].Value = "Sale";
            dgv1.Rows[rowno].Cells[29].Value = "SIMPLE";
            dgv1.Rows[rowno].Cells[30].Value = dt.Rows[0][6].ToString();   /// sr no
            dgv1.Rows[rowno].Cells["DcRemark3"].Value = txtProdRemark3.Text;

            if (dgv1.Rows[rowno].Cells[11].Value == null)
            {
                dgv1.Rows[rowno].Cells[12].Value = "0.00";
            }
            else
            {
                // amount and TotItmWiseDisc are form fields, reset here and rebuilt from all rows
                // by the loop below.
                amount = 0;
                float amt = 0;
                decimal Itmdisc = 0;
                TotItmWiseDisc = 0;

                // Line amount is rate × quantity, less the cell-9 percentage, less the rupee
                // discount. For example, rate 50, qty 3, 0% and Rs 10 gives 150 − 0 − 10 = 140.
                amt = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value);
                amt -= amt * Convert.ToSingle(dgv1.Rows[rowno].Cells[9].Value) / 100;
                amt -= Convert.ToSingle(txtDiscInRs.Text);
                dgv1.Rows[rowno].Cells[12].Value = amt.ToString();
                // The loop stops before the grid's last row, so that row never enters the totals.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if ((dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0) || (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Negative") == 0))
                    {
                        amount += Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);

                        // The item-wise discount is the percentage of rate × quantity. For
                        // example, 150 at 10% adds 15.
                        float lineValue = Convert.ToSingle(dgv1.Rows[i].Cells[11].Value) * Convert.ToSingle(dgv1.Rows[i].Cells[7].Value);
                        TotItmWiseDisc += (lineValue * Convert.ToSingle(dgv1.Rows[i].Cells[9].Value)) / 100;
                    }
                    Itmdisc += Convert.ToDecimal(dgv1.Rows[i].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);
                }
            }
            /*********** TAXES ********************/

            dgv1.Rows[rowno].Cells[13].Value = cbProductTax.Text;


            /****************** CODE ADDED TO CALCULATE TAX & EXCISE OF ITEM	**********	14, 15 Col  ****************/
            // Calculating Taxes at 1.  PRODUCT Level  or 2.Bill Level
            if (GeneralClass.CompTaxType == "PROD")
            {
                // tax is the tax amount and taxT the taxable base. If no On/Type combination below
                // matches, both stay 0 and the line carries no tax.
                float tax = 0, taxT = 0;
                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    // Inclusive trade tax is backed out of the line amount. For example, 118 at
                    // 18% gives a base of 118 × 100 / 118 = 100 and a tax of 18, and cell 12 and
                    // amount both drop by 18.
                    taxT = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                    tax = taxT * (Convert.ToSingle(txtProductTax.Text) / 100);
                    dgv1.Rows[rowno].Cells[12].Value = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) - tax;
                    amount -= tax;
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    // Exclusive trade tax uses the line amount as the base and leaves cell 12
                    // unchanged.
                    taxT = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value);
                    tax = taxT * (Convert.ToSingle(txtProductTax.Text) / 100);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {
                    // For RTL the inclusive gross is qty × rate and the tax is taken out of the
                    // line amount. For example, 2 × 59 = 118 at 18% gives a tax of 18. Other
                    // company types use (cell 7 + cell 8) × MRP and leave cell 12 and amount as
                    // they are.
                    if (GeneralClass.CompType == "RTL")
                    {
                        float amntt = Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);
                        taxT = amntt * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        tax = taxT * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = taxT;
                        dgv1.Rows[rowno].Cells[12].Value = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) - tax;
                        amount -= tax;
                    }
                    else
                    {
                        float amntt = (Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) + Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value)) * Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                        taxT = amntt * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        tax = taxT * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = taxT;
                    }


                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                    // Exclusive MRP tax is based on qty × MRP, without cell 8.
                    float amntt = Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                    taxT = amntt;
                    tax = taxT * (Convert.ToSingle(txtProductTax.Text) / 100);
                }

                // excT is the excise amount and excTo its base. Both are reset so that an
                // unmatched combination records zero. Unlike inclusive trade tax, the inclusive
                // excise branches do not lower cell 12.
                excT = 0;
                excTo = 0;
                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {
                    excTo = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                {
                    // The excise base here is cell 12 after any inclusive tax was taken out above,
                    // so tax has to be worked out first. For example, 100 at 10% gives an excise
                    // of 10.
                    excT = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value);
                    excTo = ExcTot;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                {
                    float amntt = Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                    excTo = amntt * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    // The excise amount and base are taken from the excise base excTo computed
                    // just above.
                    excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {
                    float amntt = Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                    excT = amntt * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = amntt;
                    excTo = amntt;
                }
                // Cell 14 gets the tax amount, 16 the excise amount, 21 the taxable base and 22
                // the excise base. The bill totals and detail grids read these cells.
                dgv1.Rows[rowno].Cells[14].Value = tax;
                dgv1.Rows[rowno].Cells[15].Value = cbProductExcise.Text;

                dgv1.Rows[rowno].Cells[16].Value = excT;
                dgv1.Rows[rowno].Cells[21].Value = taxT;
                dgv1.Rows[rowno].Cells[22].Value = excTo;

                // When no dtTaxMasters row matches the tax name, First throws, the empty catch
                // swallows it, and the cess rate stays 0.
                double TaxCess = 0;
                try
                {
                    TaxCess = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => Convert.ToDouble(d["TaxPerCess"])).First();
                }
                catch (Exception) { }
                // Cess is the rate applied to the DcAmt cell, rounded to two places. For example,
                // 200 at 1% gives 2.00.
                dgv1.Rows[rowno].Cells["DcCessAmt"].Value = Math.Round(Convert.ToDouble(dgv1.Rows[rowno].Cells["DcAmt"].Value) * TaxCess / 100, 2);

                /* 		Code for Setting Total of Taxes,Excise,Discount,With Gifted , Without Gifted 	*/
                float taxTotal = 0, exciseTotal = 0;
                decimal TCash = 0, TOther = 0, TCess = 0;

                // The current row's DcCashDiscAmt and DcOtherDiscAmt are zeroed only at the end of
                // this method, so these totals use whatever those cells held before.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Replacement") != 0)
                    {
                        taxTotal += Convert.ToSingle(dgv1.Rows[i].Cells[14].Value);
                        exciseTotal += Convert.ToSingle(dgv1.Rows[i].Cells[16].Value);
                        TCash += Convert.ToDecimal(dgv1.Rows[i].Cells["DcCashDiscAmt"].Value);
                        TOther += Convert.ToDecimal(dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value);
                        TCess += Convert.ToDecimal(dgv1.Rows[i].Cells["DcCessAmt"].Value);
                    }
                }
                txtTax.Text = taxTotal.ToString();
                txtExcise.Text = exciseTotal.ToString();
                txtCashDiscAmt.Text = Math.Round(TCash, 2).ToString();
                txtOtherDiscAmt.Text = Math.Round(TOther, 2).ToString();
                txtCess.Text = Math.Round(TCess, 2).ToString();

                // Both row markers are set to the edited row just before TaxDetails is called.
                rownotax = rowno;
                rownoexc = rowno;

                TaxDetails();

                // Rows are removed from the second-to-last index down to 0, which keeps the grid's
                // last row. Going downwards keeps each remaining index valid.
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }
                TaxNo = 0;
                // The detail grid is rebuilt from the Taxes array, skipping entries whose column-1
                // value is not positive. TaxNo tracks the next detail row to fill.
                for (int x = 0; x < NoOfTaxes; x++)
                {
                    // Taxes[x,1]  TaxPer
                    if (Convert.ToSingle(Taxes[x, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[x, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[x, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[x, 2];
                        dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[x, 3];
                        // First throws if Taxes[x, 0] has no matching master row, and nothing in
                        // this method catches it.
                        dgvTaxDetails.Rows[TaxNo].Cells[3].Value = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == Taxes[x, 0]).Select(d => d["TaxPer"].ToString()).First();
                        TaxNo += 1;
                    }
                }

                /******* CODE ADDED TO CALCULATE EXCISE OF THE ITEM	 ************/
                ExciseDetails();

                ExcNo = 0;
                if (dgvExciseDetails.Rows.Count > 1)
                {
                    // Removing row i − 1 while i runs from Count − 1 down to 1 clears the same
                    // rows as the tax grid loop above, which keeps only the last row.
                    for (int i = dgvExciseDetails.Rows.Count - 1; i > 0; i--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i - 1]);
                    }
                }
                for (int x = 0; x < NoOfExcise; x++)
                {
                    if (Convert.ToSingle(Excises[x, 1]) > 0)
                    {
                        dgvExciseDetails.Rows.Add();
                        dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[x, 0];
                        dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[x, 1];
                        dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[x, 2];
                        ExcNo += 1;
                    }
                }

            }
            else
            {
                // Without product-level tax, the tax, excise and base cells of row rno are zeroed
                // so the totals see nothing from it.
                dgv1.Rows[rno].Cells[14].Value = 0;
                dgv1.Rows[rno].Cells[16].Value = 0;
                dgv1.Rows[rno].Cells[21].Value = 0;
                dgv1.Rows[rno].Cells[22].Value = 0;
            }
            /*************** ENDS	**********/
            dgv1.Rows[rowno].Cells[17].Value = CodePrd;
            // The Icecream subtype takes the first remark from the cbRemark combo instead of the
            // text box.
            if (GeneralClass.CompSubType == "Icecream")
                dgv1.Rows[rowno].Cells[18].Value = cbRemark.Text;
            else
                dgv1.Rows[rowno].Cells[18].Value = txtProdRemark1.Text;
            dgv1.Rows[rowno].Cells[19].Value = txtProdRemark2.Text;
            dgv1.Rows[rowno].Cells[20].Value = OrdNoForModify;

            // With RateInUnits fixed at 1, cell 23 is just cell 7 plus cell 8, converted to an
            // integer.
            decimal RateInUnits = 1;
            decimal QtyInBox = (Convert.ToDecimal(dgv1.Rows[rowno].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[rowno].Cells[8].Value)) / Convert.ToDecimal(RateInUnits);
            int QtyInBx = Convert.ToInt32(QtyInBox);
            dgv1.Rows[rowno].Cells[23].Value = QtyInBx.ToString();

            decimal RateInCase = 1;
            // QtyCase from the product master; a zero value gives a case quantity of 0.
            RateInCase = Convert.ToDecimal(dt.Rows[0][5]);
            // For example, 25 + 5 over a QtyCase of 12 gives 2.5, and Convert.ToInt32 rounds half
            // to even, giving 2.
            decimal QtyInCase = RateInCase == 0 ? 0 : (Convert.ToDecimal(dgv1.Rows[rowno].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[rowno].Cells[8].Value)) / Convert.ToDecimal(RateInCase);
            int QtyInCs = Convert.ToInt32(QtyInCase);
            dgv1.Rows[rowno].Cells[24].Value = QtyInCs;

            dgv1.Rows[rowno].Cells[25].Value = cbStore.Text;
            dgv1.Rows[rowno].Cells[26].Value = txtRate2.Text;
            dgv1.Rows[rowno].Cells[27].Value = txtDiscInRs.Text;
            // The MAX aggregates have no GROUP BY, so one row comes back, with DBNull values when
            // this code, batch and company have no Opening Stock or Purchase entry.
            SQL = " Select Max(PrdlPurRate),Max(PrdlCost),Max(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + CodePrd.Replace("'", "''") + "' and PrdlBatchNo='" + txtBatchNo.Text.Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "' and PrdlTranType IN ('Opening Stock', 'Purchase') ";
            DataTable dtselpur = GeneralClass.SelectionQuery(SQL);
            float purRate = 0;
            float purCost = 0;
            string mfgBy = "";
            if (dtselpur.Rows.Count > 0)
            {
                // If the purchase rate or cost is missing, both fall back to the line's sale rate,
                // except for WRB, where they stay 0.
                if (!(dtselpur.Rows[0][0] is DBNull))
                    purRate = Convert.ToSingle(dtselpur.Rows[0][0]);
                else if (GeneralClass.CompType != "WRB")
                    purRate = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);

                if (!(dtselpur.Rows[0][1] is DBNull))
                    purCost = Convert.ToSingle(dtselpur.Rows[0][1]);//cost
                else if (GeneralClass.CompType != "WRB")
                    purCost = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);

                // DBNull.ToString gives an empty string, so a missing manufacturer becomes blank.
                mfgBy = dtselpur.Rows[0][2].ToString();
            }

            dgv1.Rows[rowno].Cells[31].Value = purRate;//pur_rate
            dgv1.Rows[rowno].Cells[32].Value = purCost;//cost
            dgv1.Rows[rowno].Cells[33].Value = mfgBy;   //MfgBy

            // These are zeroed only after the discount totals above were summed.
            dgv1.Rows[rowno].Cells["DcCashDiscAmt"].Value = 0;
            dgv1.Rows[rowno].Cells["DcOtherDiscAmt"].Value = 0;

            EditingRow = false;
        }

        /// <summary>
        /// Resets the product entry controls after a line is added or modified. Quantity goes back
        /// to GeneralClass.DefaultSaleQty rather than blank, and CodePrd is cleared.
        /// </summary>
        private void ControlEmptyAfterRowAddModi()
        {


            txtProduct.Text = "";

            txtDiscInRs.Text = "0.00";
            Unit = "";

            txtAvlQty.Text = "0";
            txtQty.Text = GeneralClass.DefaultSaleQty.ToString();

            txtRate.Text = "0.00";

            txtRate2.Text = "0.00";
            txtMRP.Text = "0.00";
            lblPackSize.Text = "";
            txtBatchNo.Text = "";

            txtProdRemark1.Text = "";

            txtProdRemark2.Text = "";
            cbProductTax.Text = "";
            cbProductExcise.Text = "";
            txtProductExcise.Text = "";
            txtProductTax.Text = "";
            OrdNoForModify = "";

            txtExp.Text = "";
            txtMfg.Text = "";

            CodePrd = "";
        }

        /// <summary>
        /// Asks for confirmation, removes the current grid row, renumbers the rows, and recomputes
        /// every bill total and the grand total. With product-level tax it also rebuilds the tax
        /// and excise detail grids.
        /// </summary>
        private void DelRow()
        {
            try
            {
                DialogResult drow;

                drow = MessageBox.Show("Are you sure to Delete Product ?", "Confirm Record Deletion",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);


                if (drow == DialogResult.Yes)
                {
                    // These run while the line to delete is still the grid's current row.
                    TaxDetRemove();
                    ExciseDetRemove();
                    dgv1.Rows.Remove(dgv1.CurrentRow);
                    // Renumbers cell 0 with integers; the totals loop below numbers it again as
                    // strings.
                    for (int i = 1; i < dgv1.Rows.Count; i++)
                    {
                        dgv1.Rows[i - 1].Cells[0].Value = i;
                    }

                    decimal amt = 0, tx = 0, exc = 0, cess = 0;
                    decimal cDisc = 0, cOtherDisc = 0;

                    // The line amount total includes all rows regardless of transaction type;
                    // tax, excise, discounts and cess leave out Replacement rows, as the
                    // per-line fill does.
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        // The amount sums cell 12 of every row before the last. Tax, excise,
                        // discounts and cess are summed only under product-level tax.
                        amt += Convert.ToDecimal(dgv1.Rows[i].Cells[12].Value);
                        dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();

                        if (GeneralClass.CompTaxType == "PROD" && dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Replacement") != 0)
                        {
                            tx += Convert.ToDecimal(dgv1.Rows[i].Cells[14].Value);
                            exc += Convert.ToDecimal(dgv1.Rows[i].Cells[16].Value);
                            cDisc += Convert.ToDecimal(dgv1.Rows[i].Cells["DcCashDiscAmt"].Value);
                            cOtherDisc += Convert.ToDecimal(dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value);
                            cess += Convert.ToDecimal(dgv1.Rows[i].Cells["DcCessAmt"].Value);
                        }


                    }
                    this.txtTotalAmount.Text = amt.ToString();
                    txtTax.Text = tx.ToString();
                    txtExcise.Text = exc.ToString();
                    txtCess.Text = cess.ToString();
                    txtCashDiscAmt.Text = Math.Round(cDisc, 2).ToString();
                    txtOtherDiscAmt.Text = Math.Round(cOtherDisc, 2).ToString();

                    // Presetting "0.00" means the grand total shows zero if any conversion below
                    // throws. The catch then ends the method silently, after the row has already
                    // been removed.
                    txtGrand.Text = "0.00";
                    // Grand total is total − bill discount + freight + round-off + tax + excise +
                    // cess. For example, 1000 − 50 + 20 + 0 + 90 + 0 + 5 = 1065.
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) -
                                     Convert.ToDecimal(txtDiscountBill.Text) +
                                     Convert.ToDecimal(txtFreight.Text) +
                                     Convert.ToDecimal(txtRound.Text) +
                                     Convert.ToDecimal(txtTax.Text) +
                                     Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtCess.Text)).ToString();

                    /*** Seting Round off at excise & grand ******/
                    float roundedExcise = Convert.ToSingle(txtExcise.Text);
                    // Excise, grand total and tax are rounded to two places through float and
                    // written back.
                    roundedExcise = (float)(Math.Round(roundedExcise, 2));
                    float roundedGrand = Convert.ToSingle(txtGrand.Text);
                    roundedGrand = (float)(Math.Round(roundedGrand, 2));

                    txtExcise.Text = roundedExcise.ToString();
                    txtGrand.Text = roundedGrand.ToString();

                    float roundedTax = Convert.ToSingle(txtTax.Text);
                    roundedTax = (float)(Math.Round(roundedTax, 2));
                    txtTax.Text = roundedTax.ToString();
                    /**** Ends`*****/

                    /******************** TAXES ************************/
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // The detail grids are rebuilt from the Taxes and Excises arrays as they
                        // stand after the two Remove calls above.
                        if (dgvTaxDetails.Rows.Count > 1)
                        {
                            for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                            {
                                dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                            }
                        }
                        // ExcNo is reset here too, because the excise loop below indexes from it.
                        TaxNo = 0;
                        ExcNo = 0;
                        for (int x = 0; x < NoOfTaxes; x++)
                        {
                            if (Convert.ToSingle(Taxes[x, 1]) > 0)
                            {
                                dgvTaxDetails.Rows.Add();
                                dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[x, 0];
                                dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[x, 1];
                                dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[x, 2];
                                dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[x, 3];

                                dgvTaxDetails.Rows[TaxNo].Cells[3].Value = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == Taxes[x, 0]).Select(d => d["TaxPer"].ToString()).First();

                                TaxNo += 1;
                            }
                        }


                        /******* CODE ADDED TO CALCULATE EXCISE OF THE ITEM	 ************/
                        if (dgvExciseDetails.Rows.Count > 1)
                        {
                            for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                            {
                                dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                            }
                        }
                        for (int x = 0; x < NoOfExcise; x++)
                        {
                            if (Convert.ToSingle(Excises[x, 1]) > 0)
                            {
                                dgvExciseDetails.Rows.Add();
                                dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[x, 0];
                                dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[x, 1];
                                dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[x, 2];
                                ExcNo += 1;
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Recomputes the grand total the same way DelRow does but without cess, then rounds
        /// excise, grand total and tax to two places. A failed conversion leaves the grand total at
        /// "0.00" and is swallowed.
        /// </summary>
        private void fillGrandTotal()
        {
            try
            {
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) -
                                 Convert.ToDecimal(txtDiscountBill.Text) +
                                 Convert.ToDecimal(txtFreight.Text) +
                                 Convert.ToDecimal(txtRound.Text) +
                                 Convert.ToDecimal(txtTax.Text) +
                                 Convert.ToDecimal(txtExcise.Text)).ToString();

                /*** Seting Round off at excise & grand ******/
                float roundedExcise = Convert.ToSingle(txtExcise.Text);
                roundedExcise = (float)(Math.Round(roundedExcise, 2));
                float roundedGrand = Convert.ToSingle(txtGrand.Text);
                roundedGrand = (float)(Math.Round(roundedGrand, 2));

                txtExcise.Text = roundedExcise.ToString();
                txtGrand.Text = roundedGrand.ToString();

                float roundedTax = Convert.ToSingle(txtTax.Text);
                roundedTax = (float)(Math.Round(roundedTax, 2));
                txtTax.Text = roundedTax.ToString();
                /**** Ends`*****/
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Applies one bill-level tax, taken from mTax by the name in cbTax, to the sum of all line
        /// amounts, and then refreshes the grand total. Any exception, such as a non-numeric
        /// percentage, is swallowed and the totals are left as they were at that point.
        /// </summary>
        private void TaxCalcBillWise()
        {
            try
            {
                // A tax name containing "M.R.P." or "MRP" is treated as tax-inclusive and backed
                // out of the total. Any other name is added on top.
                if (cbTax.Text.Contains("M.R.P.") || cbTax.Text.Contains("MRP"))
                {
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");

                    decimal amt = 0;
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                        amt += Convert.ToDecimal(dgv1.Rows[i].Cells[12].Value);   // Total Amount

                    // TaxableAmount = TotalAmount * 100 / (Taxpecentage + 100) For inclusive of taxes
                    decimal TaxableAmt = amt * 100 / (Convert.ToDecimal(txtTaxPer.Text) + 100);
                    // TaxAmount = TaxableAmt * TaxPercentage / 100
                    decimal TaxAmt = TaxableAmt * Convert.ToDecimal(txtTaxPer.Text) / 100;

                    txtTotalAmount.Text = TaxableAmt.ToString();  // Taxable Amount
                    this.txtTax.Text = TaxAmt.ToString();        // Salse Tax
                    // This is forcely done to convert into two places of decimal
                    decimal totalAmount = System.Convert.ToDecimal(txtTotalAmount.Text);
                    // Only the taxable amount is rounded here; fillGrandTotal rounds the tax.
                    totalAmount = Math.Round(totalAmount, 2);
                    txtTotalAmount.Text = totalAmount.ToString();
                    fillGrandTotal();
                }
                else
                {
                    // For exclusive tax, the total stays as the sum of the lines and tax is
                    // charged after bill discount plus excise.
                    decimal amt = 0;
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                        amt += Convert.ToDecimal(dgv1.Rows[i].Cells[12].Value);
                    txtTotalAmount.Text = amt.ToString();
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");
                    //Taxespercentage * amount / 100
                    this.txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) *
                                        (Convert.ToDecimal(txtTotalAmount.Text) -
                                         Convert.ToDecimal(txtDiscountBill.Text) +
                                         Convert.ToDecimal(txtExcise.Text)) / 100).ToString();

                    fillGrandTotal();

                }
            }
            catch (Exception) { }
        }
    }
}
