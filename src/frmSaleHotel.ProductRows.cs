/*
 * Builds and rewrites the product lines of a sale in grid dgv1 from the entry controls, then
 * recomputes the running sale and return totals, per-line tax and excise, the tax and excise
 * summary grids, and the box and case counts. PrdRowAdd appends a line at index rno and advances
 * it, while PrdRowModify rewrites the line at rowno in place and clears flag. Both share form
 * fields such as amount, ReturnAmt, TaxT, excT and CodePrd, and they hand the current row to
 * TaxDetails and ExciseDetails through rownotax and rownoexc. The Leave and KeyPress handlers fill
 * party details, run scheme lookups and bill-wise tax, and move focus through the entry sequence.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net.Mail;
using System.Windows.Forms;
using System.Security.Cryptography;
namespace DRATAVIO
{
    public partial class frmSaleHotel : System.Windows.Forms.Form, ICommon
    {
        /// <summary>
        /// Runs when focus leaves the last entry box of a product line. It recalculates tax for the
        /// whole bill only when the company tax mode is BILL, the grid holds more than one row and
        /// the total is positive, then sends focus back to the product box for the next line.
        /// </summary>
        private void txtProdRemark2_Leave(object sender, System.EventArgs e)
        {
            // A grid with a single row counts as empty here, so bill-wise tax is not computed
            // until at least one line exists beside it.
            if (dgv1.Rows.Count > 1 && System.Convert.ToSingle(txtTotalAmount.Text) > 0)
            {
                if (GeneralClass.CompTaxType == "BILL")
                {
                    TaxCalcBillWise();
                }
            }
            txtProduct.Focus();

        }
        /// <summary>
        /// Rounds the grand total to a whole number when the auto-round setting is the string
        /// "True", and puts the difference in txtRound. Every text box it reads must hold a number,
        /// or Convert throws.
        /// </summary>
        private void AutoRound()
        {
            if (GeneralClass.SaleBillAutoRound == "True")
            {
                // Grand total is goods total minus bill discount and returns, plus freight, other,
                // misc, tax and excise, computed in decimal before rounding.
                txtGrand.Text = (System.Convert.ToDecimal(txtTotalAmount.Text) - (System.Convert.ToDecimal(txtDiscountBill.Text) + System.Convert.ToDecimal(txtReturnAmt.Text)) + System.Convert.ToDecimal(txtFreight.Text) + System.Convert.ToDecimal(txtOther.Text) + System.Convert.ToDecimal(txtMisc.Text) + System.Convert.ToDecimal(txtTax.Text) + System.Convert.ToDecimal(txtExcise.Text)).ToString();
                float roundamt = System.Convert.ToSingle(txtGrand.Text);
                roundamt = (float)System.Math.Round(roundamt, 2);
                // Convert.ToInt32 on a float rounds to the nearest integer, with ties going to the
                // even value. For example, 123.37 gives 123 and 123.62 gives 124.
                int roundamt1 = System.Convert.ToInt32(roundamt);
                // The difference is rounded minus exact, so it is negative when rounding down. For
                // example, 123 - 123.37 = -0.37, and 124 - 123.62 = 0.38. txtRound then holds that
                // signed adjustment, and txtGrand holds the whole number.
                float roundamt2 = roundamt1 - System.Convert.ToSingle(txtGrand.Text);
                if (roundamt2 < 0.5)
                {
                    roundamt2 = (float)System.Math.Round(roundamt2, 2);
                    txtRound.Text = roundamt2.ToString();
                    txtGrand.Text = roundamt1.ToString();

                }
                else
                {
                    roundamt2 = (float)System.Math.Round(roundamt2, 2);
                    txtRound.Text = roundamt2.ToString();
                    txtGrand.Text = roundamt1.ToString();
                }
            }
        }
        /// <summary>
        /// Appends a product line at index rno from the entry controls, using the given batch. It
        /// recomputes the Sale and return totals over the grid, applies product-wise tax and excise
        /// when the company tax mode is PROD, rebuilds the tax and excise summary grids, and fills
        /// in box and case counts. rno is advanced at the end, so rno must equal the index the new
        /// row receives.
        /// </summary>
        private void PrdRowAdd(string Batch)
        {

            float total = 0;
            dgv1.Rows.Add();
            dgv1.Rows[rno].Cells[0].Value = (rno + 1).ToString();

            string CompMkt;
            CompMkt = "";
            // The product code is embedded in the SQL text with single quotes doubled so that it
            // stays inside the string literal.
            CompMkt = GeneralClass.FindCode("select CompanyMkt from V_ProMas where PrdCode='" + CodePrd.Replace("'", "''") + "'", "V_ProMas");
            dgv1.Rows[rno].Cells[1].Value = CompMkt;

            // The description shown is the product name followed by the pack size label text.
            dgv1.Rows[rno].Cells[2].Value = (txtProduct.Text + lblPackSize.Text);
            string PrdUnit = Unit;
            dgv1.Rows[rno].Cells[3].Value = PrdUnit;
            string PrdBatch = Batch;
            dgv1.Rows[rno].Cells[4].Value = PrdBatch;
            dgv1.Rows[rno].Cells[5].Value = txtMfg.Text;
            dgv1.Rows[rno].Cells[6].Value = txtExp.Text;


            // When serial numbers are required, each line stands for one unit: quantity is forced
            // to 1 and free quantity to 0, whatever was typed.
            if (GeneralClass.SerialNosReqrd == "False")
            {
                dgv1.Rows[rno].Cells[7].Value = txtQty.Text;
                dgv1.Rows[rno].Cells[8].Value = txtFree.Text;
            }
            else
            {
                dgv1.Rows[rno].Cells[7].Value = "1";
                dgv1.Rows[rno].Cells[8].Value = "0";
            }
            dgv1.Rows[rno].Cells[9].Value = txtDisc.Text;
            dgv1.Rows[rno].Cells[10].Value = txtMRP.Text;
            dgv1.Rows[rno].Cells[11].Value = txtRate.Text;
            dgv1.Rows[rno].Cells[28].Value = cbEntryType.Text;
            // Any entry type other than Sale, such as a return, is shown in white on blue, and its
            // amount goes to ReturnAmt instead of the sale total.
            if (cbEntryType.Text.Trim().CompareTo("Sale") != 0)
            {
                dgv1.Rows[rno].DefaultCellStyle.BackColor = Color.Blue;
                dgv1.Rows[rno].DefaultCellStyle.ForeColor = Color.White;
            }
            // The rate cell has just been set from a text box, so this branch is taken only if
            // that assignment left it null.
            if (dgv1.Rows[rno].Cells[11].Value == null)
            {
                dgv1.Rows[rno].Cells[12].Value = "0.00";
            }
            else
            {
                amount = 0;
                total = 0;
                ReturnAmt = 0;
                // Line amount is rate times quantity, less the percentage discount, less the rupee
                // discount. For example, rate 50 and quantity 4 give 200; a 10% discount leaves
                // 180; a 5 rupee discount leaves 175. Free quantity does not enter this amount.
                total = System.Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value) * System.Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value);

                total = total - (total * System.Convert.ToSingle(dgv1.Rows[rno].Cells[9].Value) / 100);
                total = total - System.Convert.ToSingle(txtDiscInRs.Text);
                dgv1.Rows[rno].Cells[12].Value = total.ToString();
                // amount and ReturnAmt are rebuilt from zero on every call. The loop covers all
                // rows but the grid's last, and splits cell 12 by the entry type in cell 28. Every
                // counted row therefore needs a non-null cell 28.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0)
                        amount += System.Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                    else
                        ReturnAmt += System.Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                }
                
            }
            txtReturnAmt.Text = ReturnAmt.ToString();
            dgv1.Rows[rno].Cells[13].Value = cbProductTax.Text;
            dgv1.Rows[rno].Cells[15].Value = cbProductExcise.Text;

            // Product-wise tax is computed only in PROD mode. Otherwise the tax and excise cells
            // are zeroed in the else branch below.
            if (GeneralClass.CompTaxType == "PROD")
            {
                TaxT = 0;
                TaxTo = 0;
                // Trade inclusive treats the line amount as already holding tax and backs it out.
                // With amount 175 and 5% tax, the base is 175*100/105 = 166.67 and the tax is
                // 8.33. Cell 12 drops to the base, and the sale total drops by the same tax.
                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    TaxTo = System.Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * 100 / (System.Convert.ToSingle(txtProductTax.Text) + 100);
                    TaxT = TaxTo * (System.Convert.ToSingle(txtProductTax.Text) / 100);
                    
                    TaxTot = TaxTo;
                    dgv1.Rows[rno].Cells[12].Value = (System.Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) - TaxT);
                    amount -= TaxT;
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    // Trade exclusive adds tax on top of the line amount: 175 at 5% gives 8.75.
                    // Cell 12 and amount are left unchanged.
                    TaxT = System.Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * System.Convert.ToSingle(txtProductTax.Text) / 100;
                    TaxTo = System.Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value);
                    TaxTot = System.Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {
                    // Under MRP inclusive, a company type of RTL backs tax out of quantity times
                    // rate less the percentage discount, and lowers cell 12 and amount by that
                    // tax. The rupee discount is not applied in this base, unlike the line amount.
                    if (GeneralClass.CompType == "RTL")
                    {
                        total = System.Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * System.Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                        total = total - (total * (System.Convert.ToSingle(txtDisc.Text) / 100));
                        TaxTo = total * 100 / (System.Convert.ToSingle(txtProductTax.Text) + 100);
                        TaxT = TaxTo * System.Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = TaxTo;
                        dgv1.Rows[rno].Cells[12].Value = (System.Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) - TaxT);
                        amount -= TaxT;
                    }
                    else
                    {
                        // For other company types, the base is quantity plus free times MRP, so
                        // free goods are taxed too. Tax is backed out of that figure, while the
                        // line amount and running total stay as they are.
                        total = (System.Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) + System.Convert.ToSingle(dgv1.Rows[rno].Cells[8].Value)) * System.Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                        TaxTo = total * 100 / (System.Convert.ToSingle(txtProductTax.Text) + 100);
                        TaxT = TaxTo * System.Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = TaxTo;
                    }
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                    // MRP exclusive taxes quantity times MRP less the percentage discount; free
                    // quantity is not included.
                    total = System.Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * System.Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                    total = total - (total * (System.Convert.ToSingle(txtDisc.Text) / 100));
                    TaxT = total * (System.Convert.ToSingle(txtProductTax.Text) / 100);
                    TaxTot = total;
                    TaxTo = total;
                }
                // Cell 14 holds the line's tax amount and cell 21 holds its taxable base; cells 16
                // and 22 below hold the excise equivalents.
                dgv1.Rows[rno].Cells[14].Value = TaxT;
               
                excT = 0;
                excTo = 0;
                // Excise follows the same four cases as tax but never changes the line amount. Its
                // Trade cases read cell 12 after the tax step above, so an inclusive tax has
                // already reduced the base they use.
                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {
                    excTo = System.Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * 100 / (System.Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * (System.Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                {
                    excT = System.Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * System.Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = System.Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value);
                    excTo = ExcTot;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                {
                    // The MRP excise bases use quantity times MRP with no discount applied.
                    total = System.Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * System.Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                    excTo = total * 100 / (System.Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * System.Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {
                    total = System.Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * System.Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                    excT = total * (System.Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = total;
                    excTo = total;
                }
                dgv1.Rows[rno].Cells[16].Value = excT;
                dgv1.Rows[rno].Cells[21].Value = TaxTo;
                dgv1.Rows[rno].Cells[22].Value = excTo;

                float TaxAmt = 0;
                float ExciseAmt = 0;

                // Tax and excise totals are summed only over Sale rows, so return lines contribute
                // nothing to txtTax and txtExcise.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0)
                    {
                        TaxAmt += System.Convert.ToSingle(dgv1.Rows[i].Cells[14].Value);
                        ExciseAmt += System.Convert.ToSingle(dgv1.Rows[i].Cells[16].Value);
                    }
                }
                txtTax.Text = TaxAmt.ToString();
                txtExcise.Text = ExciseAmt.ToString();
                // The current row index is stored in rownotax and rownoexc before TaxDetails and
                // ExciseDetails are called. After those calls, the Taxes and Excises arrays are
                // read to rebuild the summary grids.
                rownotax = rno;
                rownoexc = rno;
                TaxDetails();
                ExciseDetails();
                // Rows are removed from the second-last index down to 0, keeping the grid's last
                // row. Going backwards keeps the remaining indices valid as rows are removed.
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }
                TaxNo = 0;
                ExcNo = 0;

                // Only tax entries whose second column parses to a positive number are shown.
                // TaxNo tracks the next summary row, so zero entries leave no gaps.
                for (int k = 0; k < NoOfTaxes; k++)
                {
                    if (System.Convert.ToSingle(Taxes[k, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();

                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[k, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[k, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[k, 2];
                        TaxNo += 1;
                    }
                }
                if (dgvExciseDetails.Rows.Count > 1)
                {
                    for (int j = dgvExciseDetails.Rows.Count - 2; j >= 0; j--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[j]);
                    }
                }
                // The excise summary is rebuilt the same way from Excises, using NoOfExcise and
                // ExcNo.
                for (int k = 0; k < NoOfExcise; k++)
                {
                    if (System.Convert.ToSingle(Excises[k, 1]) > 0)
                    {
                        dgvExciseDetails.Rows.Add();
                        dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[k, 0];
                        dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[k, 1];
                        dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[k, 2];
                        ExcNo += 1;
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
            dgv1.Rows[rno].Cells[17].Value = CodePrd;
            dgv1.Rows[rno].Cells[18].Value = txtProdRemark1.Text;
            dgv1.Rows[rno].Cells[19].Value = txtProdRemark2.Text;
            dgv1.Rows[rno].Cells[20].Value = "NA";

            // Box count is quantity plus free divided by the product's QtyBox. Convert.ToInt32 on
            // a decimal rounds to the nearest integer, with ties going to the even value. For
            // example, 25 + 5 over 12 gives 2.5, which becomes 2. A QtyBox of 0 makes the decimal
            // division throw DivideByZeroException.
            string Siz = GeneralClass.FindCode("Select QtyBox from V_ProMas where PrdCode = '" + CodePrd.Replace("'", "''") + "'", "V_ProMas");
            decimal NoOfBox = (System.Convert.ToDecimal(dgv1.Rows[rno].Cells[7].Value)+
                System.Convert.ToDecimal(dgv1.Rows[rno].Cells[8].Value))/ System.Convert.ToDecimal(Siz);
            int NoOfBox1 = System.Convert.ToInt32(NoOfBox);
            dgv1.Rows[rno].Cells[23].Value = NoOfBox1.ToString();
            // Case count is worked out the same way from QtyCase.
            string Siz1 = GeneralClass.FindCode("Select QtyCase from V_ProMas where PrdCode = '" + CodePrd.Replace("'", "''") + "'", "V_ProMas");
            decimal NoOfBox11 = (System.Convert.ToDecimal(dgv1.Rows[rno].Cells[7].Value) +
                System.Convert.ToDecimal(dgv1.Rows[rno].Cells[8].Value)) / System.Convert.ToDecimal(Siz1);
            int NoOfBox2 = System.Convert.ToInt32(NoOfBox11);
            dgv1.Rows[rno].Cells[24].Value = NoOfBox2.ToString();
            dgv1.Rows[rno].Cells[25].Value = cbStore.Text;
            dgv1.Rows[rno].Cells[26].Value = txtRate2.Text;
            dgv1.Rows[rno].Cells[27].Value = txtDiscInRs.Text;
            // Advancing rno makes the next PrdRowAdd write to the following row.
            rno += 1;
        }
        /// <summary>
        /// Rewrites the existing line at rowno from the entry controls and recomputes totals, tax,
        /// excise, the summary grids and box counts, following the steps of PrdRowAdd. Unlike
        /// PrdRowAdd, it does not append the pack size label to the product name. It takes the
        /// batch from txtBatchNo and copies quantity and free straight from the text boxes, even
        /// when serial numbers are required. It does not recolor the row or advance rno, and it
        /// sets flag to false when done.
        /// </summary>
        private void PrdRowModify()
        {
            float total = 0;
            dgv1.Rows[rowno].Cells[0].Value = (rowno + 1).ToString();

            string CompMkt;
            CompMkt = "";
            CompMkt = GeneralClass.FindCode("select CompanyMkt from V_ProMas where PrdCode='" + CodePrd.Replace("'", "''") + "'", "V_ProMas");
            dgv1.Rows[rowno].Cells[1].Value = CompMkt;

            dgv1.Rows[rowno].Cells[2].Value = txtProduct.Text;
            string PrdUnit = Unit;
            dgv1.Rows[rowno].Cells[3].Value = PrdUnit;
            dgv1.Rows[rowno].Cells[4].Value = txtBatchNo.Text;
            dgv1.Rows[rowno].Cells[5].Value = txtMfg.Text;
            dgv1.Rows[rowno].Cells[6].Value = txtExp.Text;
            dgv1.Rows[rowno].Cells[7].Value = txtQty.Text;
            dgv1.Rows[rowno].Cells[8].Value = txtFree.Text;
            dgv1.Rows[rowno].Cells[9].Value = txtDisc.Text;
            dgv1.Rows[rowno].Cells[10].Value = txtMRP.Text;
            dgv1.Rows[rowno].Cells[11].Value = txtRate.Text;
            dgv1.Rows[rowno].Cells[28].Value = cbEntryType.Text;
            // Cell 11 was just assigned from a text box, so the else branch recomputes the line
            // amount and rebuilds the Sale and return totals over all rows but the grid's last.
            if (dgv1.Rows[rowno].Cells[11].Value == null)
                dgv1.Rows[rowno].Cells[12].Value = "0.00";
            else
            {
                amount = 0;
                total = 0;
                ReturnAmt = 0;

                total = System.Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value) * System.Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value);
                total = total - (total * System.Convert.ToSingle(dgv1.Rows[rowno].Cells[9].Value) / 100);
                total = total - System.Convert.ToSingle(txtDiscInRs.Text);
                dgv1.Rows[rowno].Cells[12].Value = total.ToString();
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0)
                        amount += System.Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                    else
                        ReturnAmt += System.Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                }
            }
            txtReturnAmt.Text = ReturnAmt.ToString();
            dgv1.Rows[rowno].Cells[13].Value = cbProductTax.Text;
            if (GeneralClass.CompTaxType == "PROD")
            {
                // These locals hide the form-level TaxT and TaxTo, so the fields keep the values
                // from the last PrdRowAdd. Except in the RTL branch, TaxTot is also left unchanged
                // here.
                float TaxT = 0;
                float TaxTo = 0;
                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    // Same inclusive back-out as in PrdRowAdd. For example, 175 at 5% leaves a
                    // base of 166.67, so cell 12 and amount drop by 8.33.
                    TaxTo = System.Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) * 100 / (System.Convert.ToSingle(txtProductTax.Text) + 100);
                    TaxT = TaxTo * (System.Convert.ToSingle(txtProductTax.Text) / 100);
                    dgv1.Rows[rowno].Cells[12].Value = (System.Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) - TaxT);
                    amount -= TaxT;
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    TaxTo = System.Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value);
                    TaxT = TaxTo * (System.Convert.ToSingle(txtProductTax.Text) / 100);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")//tax on M.R.P.
                {
                    if (GeneralClass.CompType == "RTL")
                    {
                        total = System.Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) * System.Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);
                        total = total - (total * (System.Convert.ToSingle(txtDisc.Text) / 100));
                        TaxTo = total * 100 / (System.Convert.ToSingle(txtProductTax.Text) + 100);
                        TaxT = TaxTo * System.Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = TaxTo;
                        dgv1.Rows[rowno].Cells[12].Value = (System.Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) - TaxT);
                        amount -= TaxT;
                    }
                    else
                    {
                        total = (System.Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) + System.Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value)) * System.Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                        TaxTo = total * 100 / (System.Convert.ToSingle(txtProductTax.Text) + 100);
                        TaxT = TaxTo * System.Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = TaxTo;
                    }

                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")//tax on M.R.P.
                {
                    total = System.Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) * System.Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                    total = total - (total * (System.Convert.ToSingle(txtDisc.Text) / 100));
                    TaxTo = total;
                    TaxT = TaxTo * (System.Convert.ToSingle(txtProductTax.Text) / 100);
                }
                // Excise here is computed the same way as in PrdRowAdd, from cell 12 after the tax
                // step.
                excT = 0;
                excTo = 0;
                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {
                    excTo = System.Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) * 100 / (System.Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * (System.Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                {
                    excT = System.Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) * System.Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = System.Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value);
                    excTo = ExcTot;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                {
                    total = System.Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) * System.Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                    excTo = total * 100 / (System.Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * System.Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {
                    total = System.Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) * System.Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                    excT = total * (System.Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = total;
                    excTo = total;
                }
                dgv1.Rows[rowno].Cells[14].Value = TaxT;
                // Cell 15, the excise name, is written only in PROD mode here, while PrdRowAdd
                // writes it in every mode.
                dgv1.Rows[rowno].Cells[15].Value = cbProductExcise.Text;
                dgv1.Rows[rowno].Cells[16].Value = excT;
                dgv1.Rows[rowno].Cells[21].Value = TaxTo;
                dgv1.Rows[rowno].Cells[22].Value = excTo;
                float TaxAmt = 0;
                float ExciseAmt = 0;

                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0)
                    {
                        TaxAmt += System.Convert.ToSingle(dgv1.Rows[i].Cells[14].Value);
                        ExciseAmt += System.Convert.ToSingle(dgv1.Rows[i].Cells[16].Value);
                    }
                }
                txtTax.Text = TaxAmt.ToString();
                txtExcise.Text = ExciseAmt.ToString();
                rownotax = rowno;
                rownoexc = rowno;
                // The tax summary is cleared and rebuilt right after TaxDetails. The excise
                // summary is rebuilt after ExciseDetails further down.
                TaxDetails();
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }
                TaxNo = 0;

                for (int k = 0; k < NoOfTaxes; k++)
                {
                    if (System.Convert.ToSingle(Taxes[k, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();

                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[k, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[k, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[k, 2];
                        TaxNo += 1;
                    }
                }
                ExciseDetails();
                ExcNo = 0;

                if (dgvExciseDetails.Rows.Count > 1)
                {
                    // This loop removes row j - 1 for j from Count-1 down to 1, which is the same
                    // set of rows as the tax loop: every row but the last.
                    for (int j = dgvExciseDetails.Rows.Count - 1; j > 0; j--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[j - 1]);
                    }
                }
                for (int k = 0; k < NoOfExcise; k++)
                {
                    if (System.Convert.ToSingle(Excises[k, 1]) > 0)
                    {
                        dgvExciseDetails.Rows.Add();
                        dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[k, 0];
                        dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[k, 1];
                        dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[k, 2];
                        ExcNo += 1;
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
            // Box and case counts use the same rounding as in PrdRowAdd, and a zero QtyBox or
            // QtyCase makes the division throw.
            string Siz = GeneralClass.FindCode("Select QtyBox from V_ProMas where PrdCode = '" + CodePrd.Replace("'", "''") + "'", "V_ProMas");
            decimal NoOfBox = (System.Convert.ToDecimal(dgv1.Rows[rowno].Cells[7].Value)+ 
                System.Convert.ToDecimal(dgv1.Rows[rowno].Cells[8].Value)) / System.Convert.ToDecimal(Siz);
            int NoOfBox1 = System.Convert.ToInt32(NoOfBox);
            dgv1.Rows[rowno].Cells[23].Value = NoOfBox1.ToString();
            string Siz1 = GeneralClass.FindCode("Select QtyCase from V_ProMas where PrdCode = '" + CodePrd.Replace("'", "''") + "'", "V_ProMas");
            decimal NoOfBox11 = (System.Convert.ToDecimal(dgv1.Rows[rowno].Cells[7].Value)+ 
                System.Convert.ToDecimal(dgv1.Rows[rowno].Cells[8].Value)) / System.Convert.ToDecimal(Siz1);
            int NoOfBox2 = System.Convert.ToInt32(NoOfBox11);
            dgv1.Rows[rowno].Cells[24].Value = NoOfBox2.ToString();
            dgv1.Rows[rowno].Cells[25].Value = cbStore.Text;
            dgv1.Rows[rowno].Cells[26].Value = txtRate2.Text;
            dgv1.Rows[rowno].Cells[27].Value = txtDiscInRs.Text;
            // Clearing flag ends the modify pass.
            flag = false;
        }
        /// <summary>
        /// When focus leaves the party box, the ledger code is looked up by party name. The bill
        /// discount percent and transporter are then filled from that code. If the name matches no
        /// ledger, the follow-up lookups run with whatever FindCode returned.
        /// </summary>
        private void txtParty_Leave(object sender, EventArgs e)
        {
            CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
            txtDiscountPer.Text = GeneralClass.FindCode("Select BillDiscPer from mLedger Where LdgCode='" + CodeParty.Replace("'", "''") + "' ", "mLedger");
            cbTransporter.Text = GeneralClass.FindCode("Select Transporter from V_ParMas where LdgCode='" + CodeParty.Replace("'", "''") + "'", "V_ParMas");
            // The licence and Tin warnings only appear when the ledger pick list is hidden, pay
            // type index 1 is selected and a party name was entered. They only warn and do not
            // stop the sale.
            if (pnlLedger.Visible == false && cbPayType.SelectedIndex == 1 && txtParty.Text.Trim() != "")
            {
                if (GeneralClass.DLNoCheckReqrd == "True")
                {
                    string DLstr = GeneralClass.FindCode("Select DLNo from V_ParMas where LdgCode='" + CodeParty.Replace("'", "''") + "'", "V_ParMas");
                    // DL number and Tin are each checked only when their setting is the string
                    // "True". An empty or whitespace value shows a warning.
                    if (DLstr.Trim().CompareTo("") == 0)
                        MessageBox.Show("D.L.No. not Available of Selected Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (GeneralClass.TinCheckReqrd == "True")
                {
                    string Tinstr = GeneralClass.FindCode("Select Tin from V_ParMas where LdgCode='" + CodeParty.Replace("'", "''") + "'", "V_ParMas");
                    if (Tinstr.Trim().CompareTo("") == 0)
                        MessageBox.Show("Tin No. Not Available of Selected Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// When focus leaves the quantity box, the sale scheme is applied. Any exception from
        /// fillSaleScheme is swallowed, so leaving the box never fails even if the scheme lookup
        /// does.
        /// </summary>
        private void txtQty_Leave(object sender, System.EventArgs e)
        {
            try
            {
                fillSaleScheme();
            }
            catch (Exception)
            {
            }

        }
       
        /// <summary>
        /// Pressing Enter in the party pick list takes the party from the row above the current
        /// one. It then fills party name and place, hides the list, looks up the ledger code, tax
        /// name and discount, runs the DL and Tin checks, and moves on. On the first row the index
        /// becomes -1, and the Rows indexer throws.
        /// </summary>
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                int rowno = dgvPartyDetails.CurrentRow.Index - 1;
                Pname = dgvPartyDetails.Rows[rowno].Cells[0].Value.ToString();
                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                // Place comes from the Pplace field as it stands, not from the chosen grid row.
                txtPlace.Text = Pplace;
                CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
                // The tax name comes from a join of the ledger's sale records with mTax, whichever
                // value FindCode returns for that ledger.
                cbTax.Text = GeneralClass.FindCode("Select TaxName from tSale join mTax on tSale.SalTaxCode=mTax.TaxCode where SalLdgCode='" + CodeParty.Replace("'", "''") + "' ", "tSale");
                txtDiscountPer.Text = GeneralClass.FindCode("Select BillDiscPer from mLedger Where LdgCode='" + CodeParty.Replace("'", "''") + "' ", "mLedger");
                // These checks repeat those in txtParty_Leave, but here they run without the pay
                // type and panel conditions.
                if (GeneralClass.DLNoCheckReqrd == "True")
                {
                    string DLstr = GeneralClass.FindCode("Select DLNo from V_ParMas where LdgCode='" + CodeParty.Replace("'", "''") + "'", "V_ParMas");
                    if (DLstr.Trim().CompareTo("") == 0)
                        MessageBox.Show("D.L.No. not Available of Selected Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (GeneralClass.TinCheckReqrd == "True")
                {
                    string Tinstr = GeneralClass.FindCode("Select Tin from V_ParMas where LdgCode='" + CodeParty.Replace("'", "''") + "'", "V_ParMas");
                    if (Tinstr.Trim().CompareTo("") == 0)
                        MessageBox.Show("Tin No. Not Available of Selected Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
                // After the party is set, credit follow-up runs. Challan numbers are loaded into
                // the grid only when sale type index 0 is selected.
                CreditFollowUp();
                if (cbSaTypeBCH.SelectedIndex == 0)
                    fillChallanNosInGrid();
                // Focus goes to the company box when cbMR is hidden, otherwise to cbMR.
                if (cbMR.Visible == false)
                    cbCompany.Focus();
                else
                    cbMR.Focus();
            }
        }
    }
}
