/*
 * Turns the product entry boxes of the stock issue form into rows of dgv1 and keeps the bill
 * totals and the tax and excise detail grids in step with those rows. ProdRowAdd writes a new row
 * at index rno and then advances rno. ProdRowModify rewrites the row at index rowno. Both work out
 * the row amount, tax and excise, sum the TaxOn and ExciseOn columns into txtTax and txtExcise,
 * and call TaxDetails and ExciseDetails before rebuilding the detail grids from the Taxes and
 * Excises arrays. They then read cost and manufacturer from tProductLedger. AutoRound and the
 * txtRound key handler derive the grand total from the totals boxes, and CheckBatchDuplicacy
 * reports whether the entered product and batch are already in the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;
using System.Data;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmStockIssue : Form,ICommon 
    {
        /// <summary>
        /// On Enter, rebuilds the grand total from the bill boxes, including the round-off itself.
        /// It then filters the key so txtRound takes only digits, one '.', one '-' and at most two
        /// decimals. If any box can't be parsed, such as an empty one, the conversion throws and
        /// the catch only shows the message.
        /// </summary>
        private void txtRound_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    txtGrand.Focus();
                    
                    txtGrand.Text = "0.00";

                    // The sum runs in decimal: total minus bill discount, plus freight, other,
                    // misc, round-off, tax and excise. For example, 1000 - 50 + 20 + 0 + 0 +
                    // (-0.30) + 120 + 0 gives 1089.70.
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                    // Excise, grand and tax are each parsed as float, rounded to two places and
                    // written back. The boxes therefore show float's short form: 1089.70 becomes
                    // 1089.7 and 120.00 becomes 120.
                    float excise = Convert.ToSingle(txtExcise.Text);
                    excise = (float)Math.Round(excise, 2);
                    float grand = Convert.ToSingle(txtGrand.Text);
                    grand = (float)Math.Round(grand, 2);
                    txtExcise.Text = excise.ToString();
                    txtGrand.Text = grand.ToString();

                    float tax = Convert.ToSingle(txtTax.Text);
                    tax = (float)Math.Round(tax, 2);
                    txtTax.Text = tax.ToString(); 
                   
                
                }
                // Enter and Backspace are control characters and pass this filter; every other key
                // except digits, '.' and '-' is swallowed.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != '-')) e.Handled = true;
                // Only allow one decimal point.
                if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
                // A '-' is refused if the text already contains one anywhere, not only at the
                // start.
                if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1) e.Handled = true;

                // When nothing is selected, a new non-control character is refused once two digits
                // follow the '.'. For "12.34" the substring ".34" has length 3, so a further digit
                // is blocked.
                if (!char.IsControl(e.KeyChar) && txtRound.SelectionLength == 0)
                {
                    if (txtRound.Text.IndexOf('.') > -1 && txtRound.Text.Substring(txtRound.Text.IndexOf('.')).Length >= 3) e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Acts only when the SaleBillAutoRound setting is the string "True". It recomputes the
        /// grand total, rounds it to a whole number and shows the difference in txtRound; otherwise
        /// nothing changes.
        /// </summary>
        private void AutoRound()
        {
            if (GeneralClass.SaleBillAutoRound == "True")
            {
               // Unlike the Enter handler, this sum leaves txtRound out, so the round-off is
               // worked out afresh from the other boxes rather than added to the previous one.
               txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
               float grandTotal = Convert.ToSingle(txtGrand.Text);



               // grandTotal is rounded to two places only to pick roundedGrand; the difference
               // below is taken from the unrounded txtGrand text.
               grandTotal = (float)Math.Round(grandTotal, 2);
                // Convert.ToInt32 rounds to the nearest integer with ties to even, so 152.50
                // becomes 152 but 153.50 becomes 154; the branches below depend on which way roundedGrand
                // moved.
                int roundedGrand = Convert.ToInt32(grandTotal);
              
               
                // After this step roundOff is never positive: a grand total above roundedGrand flips it to roundedGrand
                // minus the total, and a total below roundedGrand is made positive only in the first branch.
                float roundOff = Convert.ToSingle(txtGrand.Text) - roundedGrand;
                // Traced cases: 152.30 gives roundedGrand 152 and roundOff -0.30. 152.70 gives 153
                // and 0.30. 152.50 gives 152 and -0.50. 153.50 gives 154 and 0.50.
                if (roundOff < 0)
                    roundOff = roundOff * (-1);
                else
                {
                    if (Convert.ToSingle(txtGrand.Text) > roundedGrand)
                        roundOff = roundedGrand - Convert.ToSingle(txtGrand.Text);
                }
               
              
                // Exact float comparison; it matches only when the grand total ends in exactly .50
                // and Convert.ToInt32 rounded down, and then the grand total is moved up to roundedGrand +
                // 1.
                if (roundOff == -0.50)
                {
                    // For 152.50 this shows 0.5 as the round-off and 153 as the grand total.
                    txtRound.Text = (roundOff * (-1)).ToString();
                    txtGrand.Text = (roundedGrand + 1).ToString();
                   
                }
              
                else 
                    if (roundOff < 0.50)
                {
                    // Negative differences and positive ones under 0.50 land here. 152.30 shows a
                    // round-off of -0.3 and grand total 152; 152.70 shows 0.3 and grand total 153.
                    roundOff =(float) Math.Round(roundOff, 2);
                    txtRound.Text = (roundOff).ToString(); 
                    txtGrand.Text = (roundedGrand).ToString(); 
                   
                }
                else
                {
                   
                    // A positive difference of 0.50 or more lands here, as for 153.50, which shows
                    // 0.5 and grand total 154. The result is written the same way as in the branch
                    // above.
                    roundOff =(float) Math.Round(roundOff, 2);
                    txtRound.Text = (roundOff).ToString(); 
                    txtGrand.Text = (roundedGrand).ToString();
                }

               
            }
        }

        /// <summary>
        /// Adds a grid row from the entry boxes and works out its amount, tax and excise. It then
        /// refreshes the bill totals and detail grids, fills cost and manufacturer from the ledger,
        /// advances rno and scrolls. rno must already equal the index of the row that Rows.Add
        /// creates, because every cell write uses it.
        /// </summary>
        private void ProdRowAdd()
        {

            // With more than one row already in the grid, both store selectors are disabled, so
            // the store choice can no longer change.
            if (dgv1.Rows.Count > 1)
            { 
                cbFromStore.Enabled  = false;
                cbStoreSelection.Enabled = false;
            }


            float exciseamt = 0;
            dgv1.Rows.Add();


            dgv1.Rows[rno].Cells[(int)StockIssueEn.SrNo].Value = (rno + 1).ToString(); //SrNo
            string pharmanet = "";
            // Looks up the marketing company for CodePrd. The code is inserted into the SQL text,
            // so QuoteSqlText doubles any quotes in it first.
            pharmanet = GeneralClass.FindCode("select CompanyMkt from V_ProMas where PrdCode='" + QuoteSqlText(CodePrd) + "'", "V_ProMas");
            dgv1.Rows[rno].Cells[(int)StockIssueEn.Company].Value = pharmanet;//Company

            dgv1.Rows[rno].Cells[(int)StockIssueEn.Product].Value = txtProduct.Text + " - " + lblPackSize.Text;
            dgv1.Rows[rno].Cells[(int)StockIssueEn.Unit].Value = txtUnit.Text;
            dgv1.Rows[rno].Cells[(int)StockIssueEn.Batch].Value = txtBatchNo.Text;//BatchNo
            dgv1.Rows[rno].Cells[(int)StockIssueEn.MfgDate].Value = txtMfg.Text;
            dgv1.Rows[rno].Cells[(int)StockIssueEn.ExpDate].Value = txtExp.Text;
            dgv1.Rows[rno].Cells[(int)StockIssueEn.Qty].Value = txtQty.Text;//Qty
            dgv1.Rows[rno].Cells[(int)StockIssueEn.Free].Value = txtFree.Text;//Free
            dgv1.Rows[rno].Cells[(int)StockIssueEn.DiscPer].Value = txtDisc.Text;//Disc
            dgv1.Rows[rno].Cells[(int)StockIssueEn.MRP].Value = txtMRP.Text;//MRP
            dgv1.Rows[rno].Cells[(int)StockIssueEn.Rate].Value = txtRate.Text;//Rate

            if (dgv1.Rows[rno].Cells[(int)StockIssueEn.Rate].Value == null)
            {
                dgv1.Rows[rno].Cells[(int)StockIssueEn.Amount].Value = "0.00";
            }
            else
            {
                amount = 0; //Amount
                exciseamt = 0;
                // The amount is rate times quantity less the discount percent: rate 10, qty 5 and
                // discount 10 give 50 - 5 = 45. An empty or non-numeric box throws FormatException
                // here, and this method does not catch it.
                exciseamt = Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.Rate].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.Qty].Value);
                exciseamt = exciseamt - ((exciseamt * Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.DiscPer].Value)) / 100);
                dgv1.Rows[rno].Cells[(int)StockIssueEn.Amount].Value = exciseamt.ToString();
                // amount was zeroed just above, so the field holds only this row's amount, not a
                // running total.
                amount = amount + exciseamt;
            }

            dgv1.Rows[rno].Cells[(int)StockIssueEn.FromStore].Value = cbStore.Text;
            dgv1.Rows[rno].Cells[(int)StockIssueEn.ToStore].Value = cbToStore.Text;

            dgv1.Rows[rno].Cells[(int)StockIssueEn.TaxApp].Value = cbProductTax.Text; //TaxApp
            dgv1.Rows[rno].Cells[(int)StockIssueEn.ExciseApp].Value = cbProductExcise.Text;//ExciseApp

            /*06/01/2015
             * Calculate Excise and Tax Values */
            if (GeneralClass.CompTaxType == "PROD")
            {
                // Both values start at 0, so if the combo texts match none of the four cases the
                // row gets no tax.
                TaxT = 0; TaxTo = 0;
                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    // Trade and Inclusive means the amount already contains tax, so the base is
                    // backed out. An amount of 112 at 12% gives base 112*100/112 = 100 and tax 12,
                    // and the Amount cell is cut to 100.00.
                    TaxTo = (Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.Amount].Value) * 100 / (Convert.ToSingle(txtProductTax.Text) + 100));
                    TaxT = TaxTo * (Convert.ToSingle(txtProductTax.Text) / 100);
                  
                    TaxTot = TaxTo;
                    // The Amount cell is reduced before the excise step, so the excise Trade cases
                    // below read the reduced amount.
                    dgv1.Rows[rno].Cells[(int)StockIssueEn.Amount].Value = Convert.ToDecimal(Math.Round(Convert.ToDecimal(dgv1.Rows[rno].Cells[(int)StockIssueEn.Amount].Value) - Convert.ToDecimal(TaxT), 2));
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    // Trade and Exclusive adds tax on top of the amount: 100 at 12% gives 12, and
                    // the Amount cell is left unchanged.
                    TaxT = (Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.Amount].Value) * Convert.ToSingle(txtProductTax.Text) / 100);
                    TaxTo = Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.Amount].Value);
                    TaxTot = Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.Amount].Value);

                }

                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {

                    float mrpValue;

                    // The M.R.P. cases tax quantity times MRP less the discount in txtDisc, not
                    // the trade amount. Qty 5, MRP 20 and discount 10 give 90; at 12% Inclusive,
                    // that splits into a base of about 80.36 and tax of about 9.64.
                    mrpValue = Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.Qty].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.MRP].Value);
                    mrpValue = mrpValue - (mrpValue * (Convert.ToSingle(txtDisc.Text) / 100));

                    TaxTo = mrpValue * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                    TaxT = TaxTo * Convert.ToSingle(txtProductTax.Text) / 100;
                    TaxTot = TaxTo;
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {

                    float mrpValue;
                    mrpValue = Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.Qty].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.MRP].Value);
                    mrpValue = mrpValue - (mrpValue * (Convert.ToSingle(txtDisc.Text) / 100));
                    TaxT = mrpValue * (Convert.ToSingle(txtProductTax.Text) / 100);
                    TaxTot = mrpValue;
                    TaxTo = mrpValue;
                }
                // TaxOn holds the row's tax value, and the totals loop below sums this column
                // across all rows.
                dgv1.Rows[rno].Cells[(int)StockIssueEn.TaxOn].Value = TaxT;



                // Excise follows the same four cases with txtProductExcise as the rate, but its
                // M.R.P. base is quantity times MRP with no discount. The Trade-Inclusive excise
                // case does not reduce the Amount cell.
                excT = 0; excTo = 0;
                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {
                    excTo = (Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.Amount].Value) * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100));
                    excT = excTo * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = excTo;

                }
                else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                {
                    excT = (Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.Amount].Value) * Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.Amount].Value);
                   excTo = ExcTot;
                }

                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                {

                    float mrpValue;

                    mrpValue = Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.Qty].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.MRP].Value);

                    excTo = mrpValue * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {

                    float mrpValue;
                    mrpValue = Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.Qty].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.MRP].Value);
                    excT = mrpValue * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = mrpValue;
                    excTo = mrpValue;
                }

                dgv1.Rows[rno].Cells[(int)StockIssueEn.ExciseOn].Value = excT;
                dgv1.Rows[rno].Cells[(int)StockIssueEn.OriginalTaxOn].Value = TaxTo; //To calculate amount eg. To By Remove Tax
                dgv1.Rows[rno].Cells[(int)StockIssueEn.OriginalExcOn].Value = excTo; // To calculate amount eg. To By Remove Excise


                float totTax, totExc;
                totTax = 0; totExc = 0; exciseamt = 0;
                // The totals are rebuilt from every row rather than added to. Convert.ToSingle
                // reads a cell with no value (null) as 0, so empty rows add nothing.
                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    totTax = totTax + Convert.ToSingle(dgv1.Rows[i].Cells[(int)StockIssueEn.TaxOn].Value);
                    totExc = totExc + Convert.ToSingle(dgv1.Rows[i].Cells[(int)StockIssueEn.ExciseOn].Value);
                
                }
                txtTax.Text = totTax.ToString();
                txtExcise.Text = totExc.ToString();
                // Both fields point at the row just written and are set before TaxDetails and
                // ExciseDetails run.
                rownotax = rno;
                rownoexc = rno;
                TaxDetails();
                ExciseDetails();
                // Removes rows from the second-to-last down to index 0, leaving only the last row;
                // with 4 rows, indexes 2, 1 and 0 go. Removing from the end keeps the lower
                // indexes valid while the loop runs.
                if (dgvTaxDetails.Rows.Count > 1)
                {

                    for (int taxRow = dgvTaxDetails.Rows.Count - 2; taxRow >= 0; taxRow--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[taxRow]);
                    }
                }
                TaxNo = 0; ExcNo = 0;
                // Rebuilds the tax grid from the first NoOfTaxes entries of Taxes, skipping any
                // entry whose second column is not above 0. TaxNo counts the rows written and
                // serves as the target index, so each Rows.Add must land at index TaxNo, ahead of
                // the one row kept.
                for (int i = 0; i < NoOfTaxes; i++)
                {


                    if (Convert.ToSingle(Taxes[i, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();

                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                        TaxNo = TaxNo + 1;
                    }
                }
                // The excise grid is cleared and rebuilt the same way from Excises and NoOfExcise,
                // with ExcNo as the index; ExcNo was reset together with TaxNo.
                if (dgvExciseDetails.Rows.Count > 1)
                {

                    for (int exciseRow = dgvExciseDetails.Rows.Count - 2; exciseRow >= 0; exciseRow--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[exciseRow]);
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
                        ExcNo = ExcNo + 1;
                    }
                }
            }
            else
            {
                // Without product-level tax, the row's four tax and excise cells are 0, and
                // txtTax, txtExcise and the detail grids are left untouched.
                dgv1.Rows[rno].Cells[(int)StockIssueEn.TaxOn].Value = 0;
                dgv1.Rows[rno].Cells[(int)StockIssueEn.ExciseOn].Value = 0;
                dgv1.Rows[rno].Cells[(int)StockIssueEn.OriginalTaxOn].Value = 0; //To calculate amount eg. To By Remove Tax
                dgv1.Rows[rno].Cells[(int)StockIssueEn.OriginalExcOn].Value = 0; // To calculate amount eg. To By Remove Excise
            }
            dgv1.Rows[rno].Cells[(int)StockIssueEn.Code].Value = CodePrd;
            dgv1.Rows[rno].Cells[(int)StockIssueEn.Remark1].Value = txtProdRemark1.Text;
            dgv1.Rows[rno].Cells[(int)StockIssueEn.Remark2].Value = txtProdRemark2.Text;
            // Takes the maximum values over the ledger entries for this product, batch and
            // company. An aggregate with no GROUP BY returns one row even when nothing matches,
            // with null in each column. The batch text has its quotes doubled inline.
            SQL = " Select Max(PrdlPurRate),Max(PrdlCost),Max(PrdlMfgBy) from tProductLedger where PrdlPrdCode='" + QuoteSqlText(CodePrd) + "' and PrdlBatchNo='" + txtBatchNo.Text.Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "' ";                        
            DataTable dtPurchaseCost = GeneralClass.SelectionQuery(SQL);
            float purcost = 0;
            float costprice = 0;
            String manby="";
            if (dtPurchaseCost.Rows.Count > 0)
            {
                // A null purchase rate or cost falls back to the row's rate, except when CompType
                // is "WRB", where it stays 0. A null manufacturer becomes an empty string through
                // ToString.
                if (!(dtPurchaseCost.Rows[0][0] is System.DBNull))
                    purcost = Convert.ToSingle(dtPurchaseCost.Rows[0][0]);
                else
                    if(GeneralClass.CompType != "WRB")
                        purcost = Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.Rate].Value);
                if (!(dtPurchaseCost.Rows[0][1] is System.DBNull))
                    costprice = Convert.ToSingle(dtPurchaseCost.Rows[0][1]);
                else
                    if( GeneralClass.CompType != "WRB")
                    costprice = Convert.ToSingle(dgv1.Rows[rno].Cells[(int)StockIssueEn.Rate].Value);
                manby=dtPurchaseCost.Rows[0][2].ToString ();
            }
            dgv1.Rows[rno].Cells[(int)StockIssueEn.PurchaseCost].Value = costprice;
            dgv1.Rows[rno].Cells[(int)StockIssueEn.PurchaseRate].Value = purcost;
            dgv1.Rows[rno].Cells[(int)StockIssueEn.ManufacturerCode].Value = manby;


            // rno is advanced only after the row is complete, so it now gives the index for the
            // next ProdRowAdd.
            rno = rno + 1;

            // vSize is the number of rows that fit in the grid, minus one: a height of 300 and a
            // row height of 22 give 13 - 1 = 12. While the first shown row plus vSize is below the
            // row count, the view scrolls down two rows; otherwise it returns to the top.
            int vSize = dgv1.Height / dgv1.Rows[0].Height - 1;
            if (dgv1.FirstDisplayedScrollingRowIndex + vSize < dgv1.Rows.Count)
                dgv1.FirstDisplayedScrollingRowIndex += 2;
            else
                dgv1.FirstDisplayedScrollingRowIndex = 0;

        }

        /// <summary>
        /// Rewrites row rowno from the entry boxes in the same steps as ProdRowAdd. It leaves rno,
        /// the store selectors, the ToStore cell and the scroll position alone.
        /// </summary>
        private void ProdRowModify()
        {
            float exciseamt = 0;
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.SrNo].Value = (rowno + 1).ToString();//SrNo
            string pharmanet = "";
            pharmanet = GeneralClass.FindCode("select CompanyMkt from V_ProMas where PrdCode='" + QuoteSqlText(CodePrd) + "'", "V_ProMas");
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.Company].Value = pharmanet;//Company

            dgv1.Rows[rowno].Cells[(int)StockIssueEn.Product].Value = txtProduct.Text + " - " + lblPackSize.Text;
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.Unit].Value = txtUnit.Text;
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.Batch].Value = txtBatchNo.Text;//BatchNo
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.MfgDate].Value = txtMfg.Text;
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.ExpDate].Value = txtExp.Text;
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.Qty].Value = txtQty.Text;//Qty
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.Free].Value = txtFree.Text;//Free
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.DiscPer].Value = txtDisc.Text;//Disc
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.MRP].Value = txtMRP.Text;//MRP
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.Rate].Value = txtRate.Text;//Rate

            if (dgv1.Rows[rowno].Cells[(int)StockIssueEn.Rate].Value == null)
            {
                dgv1.Rows[rowno].Cells[(int)StockIssueEn.Amount].Value = "0.00";
            }
            else
            {
                amount = 0; //Amount
                exciseamt = 0;
                exciseamt = Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.Rate].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.Qty].Value);
                exciseamt = exciseamt - ((exciseamt * Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.DiscPer].Value)) / 100);
                dgv1.Rows[rowno].Cells[(int)StockIssueEn.Amount].Value = exciseamt.ToString();
                amount = amount + exciseamt;
            }
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.TaxApp].Value = cbProductTax.Text;
            /*06/01/2015
            * Calculate Excise and Tax Values */
            if (GeneralClass.CompTaxType == "PROD")
            {
                // The local TaxTo hides the form field of the same name, and TaxT and TaxTot are
                // not assigned here. The form-level tax fields therefore keep their earlier
                // values, while excT, excTo and ExcTot are updated.
                float TaxValue, TaxTo;
                TaxValue = 0; TaxTo = 0;
                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    // In this method the Trade-Inclusive case leaves the Amount cell at its
                    // tax-inclusive value and only derives the base and the tax: 112 at 12% still
                    // gives base 100 and tax 12.
                    TaxTo = (Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.Amount].Value) * 100 / (Convert.ToSingle(txtProductTax.Text) + 100));
                    TaxValue = TaxTo * (Convert.ToSingle(txtProductTax.Text) / 100);
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    TaxTo = Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.Amount].Value);
                    TaxValue = TaxTo * (Convert.ToSingle(txtProductTax.Text) / 100);

                }

                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {

                    float mrpValue;

                    // Here the M.R.P. base is quantity times MRP with no discount taken off, for
                    // both tax and excise.
                    mrpValue = Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.Qty].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.MRP].Value);

                    TaxTo = mrpValue * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                    TaxValue = TaxTo * Convert.ToSingle(txtProductTax.Text) / 100;
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {

                    float mrpValue;
                    mrpValue = Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.Qty].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.MRP].Value);
                    TaxTo = mrpValue;
                    TaxValue = TaxTo * (Convert.ToSingle(txtProductTax.Text) / 100);
                }

                excT = 0; excTo = 0;
                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {
                    excTo = (Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.Amount].Value) * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100));
                    excT = excTo * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = excTo;

                }
                else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                {
                    excT = (Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.Amount].Value) * Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.Amount].Value);
                    excTo = ExcTot;
                }

                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                {

                    float mrpValue;
                    mrpValue = Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.Qty].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.MRP].Value);

                    excTo = mrpValue * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {

                    float mrpValue;
                    mrpValue = Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.Qty].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.MRP].Value);
                    excT = mrpValue * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = mrpValue;
                    excTo = mrpValue;
                }

                dgv1.Rows[rowno].Cells[(int)StockIssueEn.TaxOn].Value = TaxValue;
                dgv1.Rows[rowno].Cells[(int)StockIssueEn.ExciseApp].Value = cbProductExcise.Text;
                dgv1.Rows[rowno].Cells[(int)StockIssueEn.ExciseOn].Value = excT;
                dgv1.Rows[rowno].Cells[(int)StockIssueEn.OriginalTaxOn].Value = TaxTo; //To calculate amount eg. To By Remove Tax
                dgv1.Rows[rowno].Cells[(int)StockIssueEn.OriginalExcOn].Value = excTo; // To calculate amount eg. To By Remove Excise


                float totTax, totExc;
                totTax = 0; totExc = 0; exciseamt = 0;
                // As in ProdRowAdd, the totals are summed over every row, with null cells counted
                // as 0.
                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    totTax = totTax + Convert.ToSingle(dgv1.Rows[i].Cells[(int)StockIssueEn.TaxOn].Value);
                    totExc = totExc + Convert.ToSingle(dgv1.Rows[i].Cells[(int)StockIssueEn.ExciseOn].Value);
                }
                txtTax.Text = totTax.ToString();
                txtExcise.Text = totExc.ToString();
                // Both fields are set before TaxDetails. ExciseDetails runs only after the tax
                // grid has been rebuilt.
                rownotax = rowno;
                rownoexc = rowno;

                TaxDetails();
                if (dgvTaxDetails.Rows.Count > 1)
                {

                    for (int taxRow = dgvTaxDetails.Rows.Count - 2; taxRow >= 0; taxRow--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[taxRow]);
                    }
                }
                TaxNo = 0;
                for (int i = 0; i < NoOfTaxes; i++)
                {


                    if (Convert.ToSingle(Taxes[i, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();

                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                        TaxNo = TaxNo + 1;
                    }
                }


                ExciseDetails();
                ExcNo = 0;
                if (dgvExciseDetails.Rows.Count > 1)
                {

                    // This loop starts one higher than the tax loop but removes exciseRow - 1, so
                    // it drops the same rows, from the second-to-last down to index 0: with 4
                    // rows, indexes 2, 1 and 0.
                    for (int exciseRow = dgvExciseDetails.Rows.Count - 1; exciseRow > 0; exciseRow--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[exciseRow - 1]);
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
                        ExcNo = ExcNo + 1;
                    }
                }
            }
            else
            {
                dgv1.Rows[rowno].Cells[(int)StockIssueEn.TaxOn].Value = 0;
                dgv1.Rows[rowno].Cells[(int)StockIssueEn.ExciseOn].Value = 0;
                dgv1.Rows[rowno].Cells[(int)StockIssueEn.OriginalTaxOn].Value = 0; //To calculate amount eg. To By Remove Tax
                dgv1.Rows[rowno].Cells[(int)StockIssueEn.OriginalExcOn].Value = 0; // To calculate amount eg. To By Remove Excise
            
            }
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.Code].Value = CodePrd;
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.Remark1].Value = txtProdRemark1.Text;
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.Remark2].Value = txtProdRemark2.Text;


            dgv1.Rows[rowno].Cells[(int)StockIssueEn.FromStore].Value = cbStore.Text;
            // Unlike ProdRowAdd, the lookup counts only opening stock and purchase entries.
            SQL = " Select Max(PrdlPurRate),Max(PrdlCost),Max(PrdlMfgBy) from tProductLedger where PrdlPrdCode='" + QuoteSqlText(CodePrd) + "' and PrdlBatchNo='" + txtBatchNo.Text.Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "' and PrdlTranType IN ('Opening Stock', 'Purchase') ";
            DataTable dtPurchaseCost = GeneralClass.SelectionQuery(SQL);
            float purcost = 0;
            float costprice = 0;
            String manby = "";
            // costFound records whether that lookup returned an actual cost rather than the rate
            // fallback.
            bool costFound = false;
            if (dtPurchaseCost.Rows.Count > 0)
            {
                if (!(dtPurchaseCost.Rows[0][0] is System.DBNull))
                    purcost = Convert.ToSingle(dtPurchaseCost.Rows[0][0]);
                else
                    if (GeneralClass.CompType != "WRB")
                        purcost = Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.Rate].Value);
                if (!(dtPurchaseCost.Rows[0][1] is System.DBNull))
                {
                    costprice = Convert.ToSingle(dtPurchaseCost.Rows[0][1]);
                    costFound = true;
                }

                else
                    if (GeneralClass.CompType != "WRB")
                    costprice = Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.Rate].Value);
                manby = dtPurchaseCost.Rows[0][2].ToString();
            }


            // If opening stock and purchases gave no cost, only the cost is looked up again, in
            // stock receive entries. purcost and manby keep their values from the first query.
            // costprice restarts at 0, with the same rate fallback and "WRB" exception.
            if (!costFound)
            {
                SQL = " Select Max(PrdlPurRate), Max(PrdlCost), Max(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + QuoteSqlText(CodePrd) + "' and PrdlBatchNo='" + txtBatchNo.Text.Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "' and PrdlTranType IN ('Stock Receive') ";
                dtPurchaseCost = GeneralClass.SelectionQuery(SQL);
                costprice = 0;

                if (dtPurchaseCost.Rows.Count > 0)
                {

                    if (!(dtPurchaseCost.Rows[0][1] is System.DBNull))
                        costprice = Convert.ToSingle(dtPurchaseCost.Rows[0][1]);
                    else
                        if (GeneralClass.CompType != "WRB")
                            costprice = Convert.ToSingle(dgv1.Rows[rowno].Cells[(int)StockIssueEn.Rate].Value);
                }
            }
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.PurchaseCost].Value = purcost;
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.PurchaseRate].Value = costprice;
            dgv1.Rows[rowno].Cells[(int)StockIssueEn.ManufacturerCode].Value = manby;
            // Clears RowEditMode once the edit is written back to the row.
            RowEditMode = false;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
        /// it's becomes it''s. Convert.ToString turns null into an empty string.
        /// </summary>
        private static string QuoteSqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Enter on the issue date moves focus to the party box.
        /// </summary>
        private void dtpStIssueDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtParty.Focus();
            }
        }

        /// <summary>
        /// Returns false when a row already has the same product code as CodePrd and the same batch
        /// as txtBatchNo, with both batch values trimmed before comparing. It returns true when
        /// nothing matches or when MultipleSaleOfSingleBatch allows repeats.
        /// </summary>
        private bool CheckBatchDuplicacy()
        {
            bool res = true;
          
                if (!GeneralClass.MultipleSaleOfSingleBatch)
                {
                    if (dgv1.Rows.Count > 1)
                    {
                        // The scan skips the grid's last row and stops at the first match. String
                        // CompareTo follows the current culture's comparison rules.
                        for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                        {
                            if (dgv1.Rows[i].Cells[(int)StockIssueEn.Code].Value.ToString().CompareTo(CodePrd) == 0 && txtBatchNo.Text.Trim().CompareTo(dgv1.Rows[i].Cells[(int)StockIssueEn.Batch].Value.ToString().Trim()) == 0)
                            {
                                res = false;
                                break;
                            }
                        }
                    }
                }
           
            return res;
        }
    }
}
