/*
 * Builds and edits the sale order's product lines in the grid dgv1 and keeps the bill totals in
 * step with them. Values typed into the edit boxes go through ProdRowAddModify. It hands a new
 * line to ProdRowAdd, or rewrites the row picked by a grid double-click through ProdRowModify, and
 * then recomputes the grand total. The fields flag and rowno carry the add-or-modify choice and
 * the target row from dgv1_CellDoubleClick to those methods. Bill-wise tax and excise come from
 * TaxCalcBillWise, which hands off to fillGrandTotal. The leave and key-press handlers recompute
 * the grand total after each charge and move focus along the entry order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DRATAVIO
{
    public partial class frmSaleOrder : Form, ICommon
    {
        #region Methods

        #region Product in Detail Grid

        /// <summary>
        /// Writes the edit boxes into grid row rowno and recomputes the running line total in
        /// amount. When CompTaxType is "PROD", it also works out that row's tax and excise and
        /// rebuilds the bill's tax and excise boxes from every row.
        /// </summary>
        private void ProdRowModify()
        {
            decimal amt = 0;
            dgv1.Rows[rowno].Cells[0].Value = (rowno + 1).ToString();
            // Looks up the product's company by the code in CodePrd. Single quotes are doubled so
            // that a code containing one stays inside the SQL string literal.
            Company = GeneralClass.FindCode("select CompanyMkt from V_ProMas where PrdCode='" + CodePrd.Replace("'", "''") + "'", "V_ProMas");
            dgv1.Rows[rowno].Cells[1].Value = Company;
            dgv1.Rows[rowno].Cells[2].Value = txtProduct.Text;
            dgv1.Rows[rowno].Cells[3].Value = UnitName;
            dgv1.Rows[rowno].Cells[4].Value = txtQty.Text;
            dgv1.Rows[rowno].Cells[5].Value = txtFree.Text;
            dgv1.Rows[rowno].Cells[6].Value = txtDisc.Text;
            dgv1.Rows[rowno].Cells[7].Value = txtMRP.Text;
            dgv1.Rows[rowno].Cells[8].Value = txtRate.Text;

            // With no rate, the line amount becomes 0.00 and amount keeps whatever value it had
            // before.
            if (dgv1.Rows[rowno].Cells[8].Value==null)
            {
                dgv1.Rows[rowno].Cells[9].Value = "0.00";
            }
            else
            {
                amount = 0;
                amt = 0;
                // Only the edited row's amount is recomputed; the others keep their stored amounts,
                // and amount is rebuilt from scratch as the sum of all line amounts. Example: rate 50, qty 4, disc 10
                // gives 200 - 20 = 180.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (i == rowno)
                    {
                        amt = Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells[4].Value);
                        amt = amt - ((amt * Convert.ToDecimal(dgv1.Rows[i].Cells[6].Value)) / 100);
                        dgv1.Rows[i].Cells[9].Value = amt.ToString();
                    }
                    else amt = Convert.ToDecimal(dgv1.Rows[i].Cells[9].Value);
                    amount = amount + amt;
                }
            }
            // Cell 14 holds the product code. ProdRowAddModify reads it for the duplicate check,
            // and dgv1_CellDoubleClick reads it back into CodePrd.
            dgv1.Rows[rowno].Cells[14].Value = CodePrd;
            dgv1.Rows[rowno].Cells[15].Value = txtProdRemark1.Text;
            dgv1.Rows[rowno].Cells[16].Value = txtProdRemark2.Text;

            dgv1.Rows[rowno].Cells["DcTax"].Value = cbProductTax.Text;
            

            // The pair cbTaxOn / cbTaxMrpType picks one of four formulas. Any other pair leaves
            // TaxAmt at zero.
            if (GeneralClass.CompTaxType == "PROD")
            {
                decimal TaxAmt = 0, TaxAmtTot = 0,MRPAmt=0;
                // Trade inclusive: the line amount already contains tax, so the tax is split out
                // and taken off. Example at 18%: an amount of 118 gives taxable 118 × 100 / 118 =
                // 100 and tax 18, so the row's DcAmt drops to 100 and amount drops by 18.
                if (this.cbTaxOn.Text == "Trade" && this.cbTaxMrpType.Text == "Inclusive")
                {
                    TaxAmtTot = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value) * 100 / (Convert.ToDecimal(txtProductTax.Text) + 100);
                    TaxAmt = (TaxAmtTot * (Convert.ToDecimal(txtProductTax.Text) / 100));
                    dgv1.Rows[rowno].Cells["DcAmt"].Value = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value) - TaxAmt;
                    amount = amount - TaxAmt;
                    
                }
                else if (this.cbTaxOn.Text == "Trade" && this.cbTaxMrpType.Text == "Exclusive")
                {
                    // Trade exclusive: tax goes on top of the line amount, which is left
                    // unchanged. For example, 100 at 18% gives tax 18.
                    TaxAmtTot = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value);
                    TaxAmt = (TaxAmtTot * (Convert.ToDecimal(txtProductTax.Text) / 100));
                }
                else if (this.cbTaxOn.Text == "M.R.P." && this.cbTaxMrpType.Text == "Inclusive")
                {
                    // M.R.P. inclusive: tax is backed out of the MRP value of the goods. When the
                    // free text has no plus sign, free units count too. Quantity 10, free 2 and
                    // MRP 11.80 give 141.60, which at 18% splits into taxable 120 and tax 21.60.
                    MRPAmt = 0;
                    
                    if (txtFree.Text.Trim().Contains("+"))
                            MRPAmt = (Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value)) * (Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMrp"].Value));
                    else
                        MRPAmt = (Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcFreeQty"].Value)) * (Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMrp"].Value));
                    TaxAmtTot = MRPAmt * 100 / (Convert.ToDecimal(txtProductTax.Text) + 100);
                    TaxAmt = (TaxAmtTot * Convert.ToDecimal(txtProductTax.Text) / 100);
                    // TaxTot is set only in this case; the other three cases leave its earlier
                    // value in place.
                    TaxTot = TaxAmtTot;
                }
                else if (this.cbTaxOn.Text == "M.R.P." && this.cbTaxMrpType.Text == "Exclusive")
                {
                    // M.R.P. exclusive: tax is charged on quantity × MRP, with free units left
                    // out. For example, 10 × 11.80 at 18% gives tax 21.24.
                    MRPAmt = (Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value)) * (Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMrp"].Value));
                    TaxAmtTot = MRPAmt;
                    TaxAmt =   (TaxAmtTot * (Convert.ToDecimal(txtProductTax.Text) / 100));
                }
                // excT (excise amount) and excTo (excise base) are reset so that nothing from an
                // earlier row carries into this one.
                excT = 0;
                excTo = 0;
                if (GeneralClass.TaxPattern == "VAT")
                {
                    // Excise follows the same four cases, chosen by cbExciseOn / cbExciseMRPType.
                    // The Trade cases read DcAmt after the tax step, so when tax was Trade
                    // inclusive the excise is figured on the amount with tax already removed.
                    // Trade exclusive at 10% on 100 gives excise 10 on a base of 100.
                    if (this.cbExciseOn.Text == "Trade" && this.cbExciseMRPType.Text == "Inclusive")
                    {
                        excTo = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value) * 100 / (Convert.ToDecimal(txtProductExcise.Text) + 100);
                        excT = excTo * (Convert.ToDecimal(txtProductExcise.Text) / 100);
                        ExcTot = excTo;


                    }
                    else if (this.cbExciseOn.Text == "Trade" && this.cbExciseMRPType.Text == "Exclusive")
                    {
                        excT = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value) * Convert.ToDecimal(txtProductExcise.Text) / 100;
                        ExcTot = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcAmt"].Value);
                        excTo = ExcTot;
                    }
                    else if (this.cbExciseOn.Text == "M.R.P." && this.cbExciseMRPType.Text == "Inclusive")
                    {
                        // MRP-based excise counts only the billed quantity, never the free units.
                        // Inclusive example at 10%: 10 × 11 = 110 gives base 100 and excise 10.
                        MRPAmt = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMrp"].Value);
                        excTo = MRPAmt * 100 / (Convert.ToDecimal(txtProductExcise.Text) + 100);
                        excT = (excTo * Convert.ToDecimal(txtProductExcise.Text) / 100);
                        ExcTot = excTo;
                    }
                    else if (this.cbExciseOn.Text == "M.R.P." && this.cbExciseMRPType.Text == "Exclusive")
                    {
                        MRPAmt = Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[rowno].Cells["DcMrp"].Value);
                        excT =  MRPAmt * (Convert.ToDecimal(txtProductExcise.Text) / 100);
                        ExcTot = MRPAmt;
                        excTo = MRPAmt;
                    }
                }
                
                // Each row keeps its own tax amount, so the totals loop below and fillGrandTotal
                // can add rows up without recomputing them.
                dgv1.Rows[rowno].Cells["DcTaxAmt"].Value = TaxAmt;

                dgv1.Rows[rowno].Cells["DcExcise"].Value = cbProductExcise.Text;
                
                // The stored excise amount is the excise worked out above under VAT, and zero
                // under any other pattern.
                if (GeneralClass.TaxPattern == "VAT")
                    dgv1.Rows[rowno].Cells["DcExciseAmt"].Value = excT;
                else dgv1.Rows[rowno].Cells["DcExciseAmt"].Value = 0;

                decimal TotTaxAmt = 0,TotExcAmt=0;
                amt=0;
                
                // Bill tax and excise are rebuilt as sums of every row's stored amounts, so a
                // modified row replaces its old figures instead of adding to them. As in the
                // amount loop, the last grid row is left out.
                for (int j = 0; j < dgv1.Rows.Count-1; j++)
                {
                    TotTaxAmt = TotTaxAmt + Convert.ToDecimal(dgv1.Rows[j].Cells["DcTaxAmt"].Value);
                    TotExcAmt = TotExcAmt + Convert.ToDecimal(dgv1.Rows[j].Cells["DcExciseAmt"].Value);
                }
                
                txtTax.Text = TotTaxAmt.ToString();
                txtExcise.Text = TotExcAmt.ToString();
                
            }

            // Clearing flag returns the form to add mode for the next product.
            flag = false;
        }

        /// <summary>
        /// Validates the product and quantity, adds or modifies a row, resets the edit boxes, and
        /// then recomputes the bill totals from amount. A conversion error, such as a blank
        /// quantity or charge box, is caught and shown as a message. Focus goes back to the product
        /// box either way.
        /// </summary>
        private void ProdRowAddModify()
        {
            pnlProductDetails.Visible = false;
            // rno is set to the index of the grid's last row before anything changes.
            rno = dgv1.Rows.Count - 1;
            try
            {
                // Convert.ToSingle throws on non-numeric quantity text, which lands in the catch
                // below rather than in the warning branch.
                if (txtProduct.Text != "" && Convert.ToSingle(txtQty.Text) > 0)
                {
                    bool saved = true;
                    // Only a new line is checked for duplicates: a product whose code already sits
                    // in cell 14 of any row is refused. In modify mode no check runs.
                    if (flag == false)
                    {
                        for (int row = 0; row < dgv1.RowCount - 1; row++)
                        {
                            if (dgv1.Rows[row].Cells[14].Value.ToString().CompareTo(CodePrd) == 0)
                            {
                                saved = false;
                                break;
                            }
                        }
                    }
                    if (saved == true)
                    {
                        // flag comes from dgv1_CellDoubleClick: true rewrites the selected row,
                        // false appends a new one.
                        if (flag == false) ProdRowAdd();
                        else ProdRowModify();
                        // Free, discount, rate and MRP return to zero text, while quantity is left
                        // empty. The next product therefore needs a quantity before it passes the
                        // check above.
                        cbCompany.Text = "";
                        txtProduct.Text = null;
                        this.dgvProductDetails.Visible = false;
                        UnitName = "";
                        txtQty.Text = "";
                        txtFree.Text = "0";
                        txtDisc.Text = "0.00";
                        txtRate.Text = "0.00";
                        txtMRP.Text = "0.00";
                        PackSize = "Pack Size";
                    }
                    else MessageBox.Show("This Product Already Selected", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                    MessageBox.Show("Check Product / Quantity", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
                // This runs whether or not a row was added or changed, so a refused entry still
                // refreshes the totals from amount.
                this.txtTotalAmount.Text = Math.Round(amount, 2).ToString();
                // The first two writes are overwritten right away; only the sum on the next line
                // counts. Bill discount is taken off in this total.
                this.txtGrand.Text = amount.ToString(); this.txtGrand.Text = "0.00";
                this.txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text)+Convert.ToDecimal(txtTax.Text)+Convert.ToDecimal(txtExcise.Text)).ToString();
                
                // The grand total is worked out from the unrounded tax and excise. Excise, grand
                // and tax are then each rounded to two places, so 1150.456 shows as 1150.46.
                double excisen = Convert.ToDouble(txtExcise.Text);
                excisen = Math.Round(excisen, 2);
                double grand = Convert.ToDouble(txtGrand.Text);
                grand = Math.Round(grand, 2);
                txtExcise.Text = excisen.ToString();
                txtGrand.Text = grand.ToString();
                double taxn = Convert.ToDouble(txtTax.Text);
                taxn = Math.Round(taxn, 2);
                txtTax.Text = taxn.ToString();

                pnlProductDetails.Visible = false;
                // PrdTxtChngCheck is cleared here, as it is on every key press in txtQty_KeyPress.
                PrdTxtChngCheck = false;
            }
            catch (Exception err)
            {
                MessageBox.Show("Error in Row Add/Modify \n\n" + err.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            txtProduct.Focus();
        }
#endregion

        #region Calculation after lost focus on M.R.P or Excis Name or Tax Name
        /// <summary>
        /// Works out bill-level tax and excise from the grid's line amounts and then calls
        /// fillGrandTotal. A tax name containing M.R.P. or MRP means the line amounts already
        /// include tax; any other name adds excise and then tax on top. Each rate lookup uses
        /// First, which throws if the chosen name has no row in its master table.
        /// </summary>
        private void TaxCalcBillWise()
        {
            if (this.cbTax.Text.Contains("M.R.P.") || this.cbTax.Text.Contains("MRP"))
            {
                #region M.R.P.% is Selected
                this.txtTaxPer.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxPer"].ToString()).First();
                
                decimal totamt = 0;
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    totamt = totamt + Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                }
                // The tax is backed out of the inclusive total: 1180 at 18% gives taxable 1000 and
                // tax 180. The taxable part replaces the bill total.
                decimal TaxableAmt = totamt * 100 / (Convert.ToDecimal(txtTaxPer.Text) + 100);
                decimal TaxAmt = TaxableAmt * Convert.ToDecimal(txtTaxPer.Text) / 100;
                this.txtTotalAmount.Text = TaxableAmt.ToString();
                this.txtTax.Text = TaxAmt.ToString();
                decimal totalamtn = Convert.ToDecimal(txtTotalAmount.Text);
                totalamtn = Math.Round(totalamtn, 2);
                // Only the total is rounded here; fillGrandTotal rounds tax, excise and grand.
                txtTotalAmount.Text = totalamtn.ToString();
                fillGrandTotal();
                #endregion
            }
            else
            {
                #region Tax% is Selected
                decimal totAmt = 0;
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    totAmt = totAmt + Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                }
                this.txtTotalAmount.Text = totAmt.ToString();
                this.txtExcisePer.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["TaxPer"].ToString()).First();
                // The excise base is the total less the bill discount, and other charges are added
                // in first when OtherAfterTaxCalc is "0". Example: total 1000, discount 50, other
                // 20 and setting "0" at 10% excise give base 970 and excise 97.
                decimal baseAmount = 0;
                if (GeneralClass.OtherAfterTaxCalc == "0")
                    baseAmount = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtOther.Text);
                else baseAmount = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text);
                this.txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * baseAmount / 100).ToString();

                this.txtTaxPer.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxPer"].ToString()).First();
                // The tax base adds the excise just worked out, so tax is charged on excise too.
                // Continuing the example, 1000 - 50 + 97 + 20 = 1067 at 5% gives tax 53.35.
                baseAmount = 0;
                if (GeneralClass.OtherAfterTaxCalc == "0")
                    baseAmount = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)+ Convert.ToDecimal(txtOther.Text);
                else baseAmount = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text);
                this.txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * baseAmount / 100).ToString();



                fillGrandTotal();
                #endregion
            }
        }

        /// <summary>
        /// Sets the grand total as total - bill discount + freight + other + misc + round + tax +
        /// excise, then rounds excise, grand and tax to two places. Under GST with CompTaxType
        /// "PROD" and a positive total, it first rebuilds the total, the tax and the tax summary
        /// grid from the rows.
        /// </summary>
        private void fillGrandTotal()
        {
            if (GeneralClass.TaxPattern == "GST" && GeneralClass.CompTaxType == "PROD" && Convert.ToDecimal(txtTotalAmount.Text) > 0)
            {
                decimal totamt=0, totIGSTAmt = 0, totCessAmt = 0;
                // Collects each distinct trimmed tax name used by the rows, so each name is summed
                // once.
                List<string> list = new List<string>();
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    list.Add(dgv1.Rows[i].Cells["DcTax"].Value.ToString().Trim());
                list = list.Distinct().ToList();

                for (int i = 0; i < list.Count; i++)
                {
                    // Taxes holds NoOfTaxes slots, each with a name in column 0, then taxable
                    // amount, tax and cess. A slot whose name matches gets the sums of DcAmt,
                    // DcTaxAmt and DcCessAmt over the rows with that name. Two rows with amounts
                    // 100 and 200 and tax 18 and 36 store 300 and 54.
                    for (int j = 0; j < NoOfTaxes; j++)
                    {
                        decimal taxableamt = 0, igstamt = 0, cessamt = 0;
                        if (Taxes[j, 0].ToString().Trim().Equals(list[i].ToString().Trim()))
                        {
                            for (int k = 0; k < dgv1.Rows.Count - 1; k++)
                            {
                                if (dgv1.Rows[k].Cells["DcTax"].Value.ToString().Trim().Equals(list[i].ToString().Trim()))
                                {
                                    taxableamt = taxableamt + Convert.ToDecimal(dgv1.Rows[k].Cells["DcAmt"].Value);
                                    igstamt = igstamt + Convert.ToDecimal(dgv1.Rows[k].Cells["DcTaxAmt"].Value);
                                    cessamt = cessamt + Convert.ToDecimal(dgv1.Rows[k].Cells["DcCessAmt"].Value);
                                }
                            }
                            Taxes[j, 1] = taxableamt.ToString();
                            Taxes[j, 2] = igstamt.ToString();
                            Taxes[j, 3] = cessamt.ToString();
                            totamt = totamt + Convert.ToDecimal(taxableamt);
                            totIGSTAmt = totIGSTAmt + Convert.ToDecimal(igstamt);
                            totCessAmt = totCessAmt + Convert.ToDecimal(cessamt);
                        }
                    }
                }
                // Under GST the bill total becomes the sum of the taxable amounts, and the tax box
                // the sum of per-row tax.
                txtTax.Text = totIGSTAmt.ToString();
                txtTotalAmount.Text = totamt.ToString();

                

                // Rows are removed from the end down to index 0 so that earlier indexes stay
                // valid. The grid's last row, at Count-1, is kept.
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    for (int i = dgvTaxDetails.Rows.Count-2; i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }
                // TaxNo counts summary rows as they are added and is also the index of the row
                // just added.
                TaxNo = 0; ExcNo = 0;
                for (int i = 0; i < NoOfTaxes; i++)
                {
                    // Only slots with a positive taxable amount get a summary row. Cess goes to
                    // column 4, and column 3 is not filled here.
                    if (Convert.ToDecimal(Taxes[i, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                        dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[i, 3];
                        TaxNo++;
                    }
                }
            }

            // The same grand-total formula as the event handlers; tax and excise enter it
            // unrounded.
            this.txtGrand.Text = "0.00";
            this.txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
            
            decimal excisenew = Convert.ToDecimal(txtExcise.Text);
            excisenew = Math.Round(excisenew, 2);
            decimal grandnew = Convert.ToDecimal(txtGrand.Text);
            grandnew = Math.Round(grandnew, 2);
            txtExcise.Text = excisenew.ToString();
            txtGrand.Text = grandnew.ToString();
            
            decimal taxnew = Convert.ToDecimal(txtTax.Text);
            taxnew = Math.Round(taxnew, 2);
            txtTax.Text = taxnew.ToString();
        }
        #endregion


#endregion

        #region Events
        #region Calculations Bill Wise
        /// <summary>
        /// The bill discount is the percentage of the current total, worked in float: a total of
        /// 1000 at 5% gives 50. The grand total is then recomputed and rounded, and any bad number
        /// shows its message instead.
        /// </summary>
        private void txtDiscountPer_Leave(object sender, EventArgs e)
        {
                try
                {
                    this.txtDiscountBill.Text = (Convert.ToSingle(this.txtTotalAmount.Text) * Convert.ToSingle(this.txtDiscountPer.Text) / 100).ToString();
                    this.txtGrand.Text = "0.00";
                    this.txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                    double excisenew = Convert.ToDouble(txtExcise.Text);
                    excisenew = Math.Round(excisenew, 2);
                    double grandnew = Convert.ToDouble(txtGrand.Text);
                    grandnew = Math.Round(grandnew, 2);
                    txtExcise.Text = excisenew.ToString();
                    txtGrand.Text = grandnew.ToString();
                    double taxnew = Convert.ToDouble(txtTax.Text);
                    taxnew = Math.Round(taxnew, 2);
                    txtTax.Text = taxnew.ToString();
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
        }

        /// <summary>
        /// Focus routing: a chosen charge name sends the user to its amount box, and a blank one
        /// skips to the next charge name. The order is freight, other, misc, round-off.
        /// </summary>
        private void cbFreight_Leave(object sender, EventArgs e)
        {
            if (cbFreight.Text != "") txtFreight.Focus();
            else cbOther.Focus();
        }
        private void cbOther_Leave(object sender, EventArgs e)
        {
            if (cbOther.Text != "") txtOther.Focus();
            else cbMisc.Focus();
        }

        private void cbMisc_Leave(object sender, EventArgs e)
        {
            if (cbMisc.Text != "")
            {
                txtMisc.Focus();
            }
            else
            {
                txtRound.Focus();
                 
            }
            
        }

        /// <summary>
        /// After a charge amount is left, the grand total is recomputed and rounded through float.
        /// A nonzero amount with no charge name sends focus back to the name box.
        /// </summary>
        private void txtFreight_Leave(object sender, EventArgs e)
        {
            this.txtGrand.Text = "0.00";
            this.txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
            float gd = Convert.ToSingle(txtGrand.Text);
            gd = (float)Math.Round((double)gd, 2);
            txtGrand.Text = gd.ToString();
            if (Convert.ToSingle(txtFreight.Text) != 0 && cbFreight.Text=="")
            {
                cbFreight.Focus();
            }
        }

        /// <summary>
        /// The same steps as txtFreight_Leave, applied to the other charge.
        /// </summary>
        private void txtOther_Leave(object sender, EventArgs e)
        {
            this.txtGrand.Text = "0.00";
            this.txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
            float gd = Convert.ToSingle(txtGrand.Text);
            gd = (float)Math.Round((double)gd, 2);
            txtGrand.Text = gd.ToString();
            if (Convert.ToSingle(txtOther.Text) != 0 && cbOther.Text == "")
            {
                cbOther.Focus();
            }
        }

        /// <summary>
        /// The same steps as txtFreight_Leave, applied to the misc charge.
        /// </summary>
        private void txtMisc_Leave(object sender, EventArgs e)
        {
            this.txtGrand.Text = "0.00";
            this.txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
            float gd = Convert.ToSingle(txtGrand.Text);
            gd = (float)Math.Round((double)gd, 2);
            txtGrand.Text = gd.ToString();
            if (Convert.ToSingle(txtMisc.Text) != 0 && cbMisc.Text == "")
            {
                cbMisc.Focus();
            }
        }

        private void txtRound_Leave(object sender, EventArgs e)
        {
            this.txtGrand.Text = "0.00";
            this.txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
            float gd = Convert.ToSingle(txtGrand.Text);
            gd = (float)Math.Round((double)gd, 2);
            txtGrand.Text = gd.ToString();
            // Only a round-off above 1 raises the warning, and the grand total has already been
            // updated by then. A negative value of any size passes without a warning.
            if (Convert.ToSingle(txtRound.Text) > 1)
            {
                MessageBox.Show("Check Round off", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// SelectedIndex 0 (the first list item) and -1 (text not in the list) both skip the lookup
        /// and keep the old rate. Quotes in the name are doubled before it goes into the SQL.
        /// </summary>
        private void cbExcise_Leave(object sender, EventArgs e)
        {
            if (cbExcise.SelectedIndex > 0)
            {
                txtExcisePer.Text = GeneralClass.FindCode("select TaxPer from mExcise where ExciseName='" + cbExcise.Text.Replace("'", "''") + "'", "mExcise");
            }
        }
        /// <summary>
        /// The same lookup for the tax rate, read from mTax.
        /// </summary>
        private void cbTax_Leave(object sender, EventArgs e)
        {
            if (cbTax.SelectedIndex > 0)
            {
                txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");
            }
        }

#endregion
        
        #region From Addition

        /// <summary>
        /// Loads a grid row back into the edit boxes and switches the form to modify mode. flag is
        /// set and rowno records the current row, so the next ProdRowAddModify calls ProdRowModify
        /// on that row.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click gives row index -1, which has no data, and the new-row
            // placeholder has none either.
            if (e.RowIndex < 0 || dgv1.Rows[e.RowIndex].IsNewRow) return;
            cbCompany.Text = dgv1.Rows[e.RowIndex].Cells[1].Value.ToString();
            txtProduct.Text = dgv1.Rows[e.RowIndex].Cells[2].Value.ToString();
            UnitName = dgv1.Rows[e.RowIndex].Cells[3].Value.ToString();
            txtQty.Text = dgv1.Rows[e.RowIndex].Cells[4].Value.ToString();
            txtFree.Text = dgv1.Rows[e.RowIndex].Cells[5].Value.ToString();
            txtDisc.Text = dgv1.Rows[e.RowIndex].Cells[6].Value.ToString();
            txtMRP.Text = dgv1.Rows[e.RowIndex].Cells[7].Value.ToString();
            txtRate.Text = dgv1.Rows[e.RowIndex].Cells[8].Value.ToString();
            CodePrd = dgv1.Rows[e.RowIndex].Cells[14].Value.ToString();
            // Pack size and category come from dtProducts by product code. When no product
            // matches, First throws and the error is ignored, leaving PackSize and the label with
            // their earlier values.
            try
            {
                PackSize = dtProducts.AsEnumerable().Where(r => r["PrdCode"].ToString() == CodePrd).Select(d => d["PackSize"].ToString()).First();
                lblProductWithPack.Text = txtProduct.Text + " - " + PackSize + dtProducts.AsEnumerable().Where(r => r["PrdCode"].ToString() == CodePrd).Select(d => d["Category"].ToString()).First();
            }
            catch (Exception)
            {
            }
            flag = true;
            rowno = dgv1.CurrentRow.Index;
        }
        #endregion


        #region Transaction Form

        #region TextBox Key Press Action
        /// <summary>
        /// Enter moves focus along the header fields: SO date, PO number, PO date, company,
        /// product.
        /// </summary>
        private void dtpSO_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtPONo.Focus();
            }
        }
        private void txtPONo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                dtpPO.Focus();
            }
        }
        private void dtpPO_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbCompany.Focus();
            }
        }

        private void cbCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtProduct.Focus();
            }
        }

        /// <summary>
        /// Enter moves on to the free box. The filter lets through only digits, control keys and a
        /// single decimal point, with at most two decimals.
        /// </summary>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            PrdTxtChngCheck = false;
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtFree.Focus();
            }
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // A second decimal point is refused when the box already holds one.
            if (e.KeyChar == '.' && ((sender as TextBox).Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }

            // With no selection, any printable key is refused once the text from the point onward
            // is three characters long. So "12.34" gives ".34" and blocks more typing, while
            // "12.3" gives ".3" and allows one more digit. When text is selected, the key replaces
            // it, so it is let through.
            if (!Char.IsControl(e.KeyChar) && txtQty.SelectionLength == 0)
            {

                if (txtQty.Text.IndexOf('.') > -1 && txtQty.Text.Substring(txtQty.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The same filter as txtQty_KeyPress; Enter goes on to the discount box.
        /// </summary>
        private void txtFree_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtDisc.Focus();
            }
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (e.KeyChar == '.' && ((sender as TextBox).Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }

            if (!Char.IsControl(e.KeyChar) && txtFree.SelectionLength == 0)
            {

                if (txtFree.Text.IndexOf('.') > -1 && txtFree.Text.Substring(txtFree.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The same filter again; Enter goes on to the MRP box.
        /// </summary>
        private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtMRP.Focus();
            }
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (e.KeyChar == '.' && ((sender as TextBox).Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }

            if (!Char.IsControl(e.KeyChar) && txtDisc.SelectionLength == 0)
            {

                if (txtDisc.Text.IndexOf('.') > -1 && txtDisc.Text.Substring(txtDisc.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }
        #endregion
        
        #endregion

#endregion

}		
}
