/*
 * Keeps the product grid dgv1 and the bill totals of the quote/sale form in step with the entry
 * controls. Enter-key handlers move focus field by field, and most numeric boxes also refuse
 * anything but digits, one point and two decimals. ProductAddModify commits the product panel: it
 * adds a row through ProdRowAdd or, after dgv1_CellDoubleClick has set flag and rowno, rewrites
 * that row through ProdRowModify. It then rebuilds txtTotalAmount and txtGrand from the shared
 * field amount. The charge and discount Leave handlers rebuild txtGrand with the same sum whenever
 * a charge changes. Enter in txtGrand ends the flow by calling SAVE or MODIFY.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmQuoteSale : Form, ICommon
    {
        #region FUNCTION DECLARATION




        /// <summary>
        /// Writes the panel values back into the grid row at index rowno. It then recomputes every
        /// row's amount, the running total amount, and the tax and excise totals. Grid columns: 0
        /// serial, 1 company, 2 product, 3 unit, 4 qty, 5 free, 6 disc %, 7 MRP, 8 rate, 9 amount,
        /// 10/11 tax name and amount, 12/13 excise name and amount, 14 product code, 15/16 remarks,
        /// 17/18 tax and excise codes, 19 mfg by.
        /// </summary>
        private void ProdRowModify()
        {
            decimal amt = 0;
            // The serial number shown is one-based, so row index 2 displays "3".
            dgv1.Rows[rowno].Cells[0].Value = (rowno + 1).ToString();

            string CmpName = "";
            // Single quotes in CodePrd are doubled so they stay inside the SQL literal; a null
            // CodePrd is looked up as an empty code.
            CmpName = GeneralClass.FindCode("select CompanyMkt from V_ProMas where PrdCode='" + (CodePrd ?? "").Replace("'", "''") + "'", "V_ProMas");
            dgv1.Rows[rowno].Cells[1].Value = CmpName;
            dgv1.Rows[rowno].Cells[2].Value = txtProduct.Text;
            dgv1.Rows[rowno].Cells[3].Value = txtUnit.Text;
            dgv1.Rows[rowno].Cells[4].Value = txtQty.Text;
            dgv1.Rows[rowno].Cells[5].Value = txtFree.Text;
            dgv1.Rows[rowno].Cells[6].Value = txtDisc.Text;
            dgv1.Rows[rowno].Cells[7].Value = txtMRP.Text;
            dgv1.Rows[rowno].Cells[8].Value = txtRate.Text;
            if (dgv1.Rows[rowno].Cells[8].Value != null)
            {
                amount = 0;
                amt = 0;
                // Every row's amount is recomputed, not just the edited one, and the total
                // restarts at zero. The loop stops one short of Rows.Count, which leaves out the
                // grid's trailing row.
                for (int j = 0; j < dgv1.Rows.Count - 1; j++)
                {
                    // Convert.ToDecimal turns a null cell into 0 but throws on empty or
                    // non-numeric text; ProductAddModify catches that and shows the message.
                    amt = Convert.ToDecimal(dgv1.Rows[j].Cells[8].Value) * Convert.ToDecimal(dgv1.Rows[j].Cells[4].Value);
                    // Column 6 is a percentage discount on rate × qty. For example, rate 50 and
                    // qty 4 give 200, and a 10% discount leaves 180, which goes into column 9.
                    amt = amt - ((amt * Convert.ToDecimal(dgv1.Rows[j].Cells[6].Value)) / 100);
                    dgv1.Rows[j].Cells[9].Value = amt.ToString();
                    amount = amount + amt;
                }
            }
            else
            {
                dgv1.Rows[rowno].Cells[9].Value = "0.00";
            }
            // Tax is worked out only for the edited row, from the amount the loop just rewrote and
            // the rate in txtProductTax. For example, 180 at 5% gives 9. With no tax selected,
            // both cells are set to "0" so the totals below still convert.
            if (cbProductTax.Text != "")
            {
                dgv1.Rows[rowno].Cells[10].Value = cbProductTax.Text;
                dgv1.Rows[rowno].Cells[11].Value = ((Convert.ToDecimal(dgv1.Rows[rowno].Cells[9].Value) * Convert.ToDecimal(txtProductTax.Text)) / 100).ToString();
            }
            else
            {
                dgv1.Rows[rowno].Cells[10].Value = "0";
                dgv1.Rows[rowno].Cells[11].Value = "0";
            }
            // Excise follows the same pattern as tax, writing into columns 12 and 13.
            if (cbProductExcise.Text != "")
            {
                dgv1.Rows[rowno].Cells[12].Value = cbProductExcise.Text;
                dgv1.Rows[rowno].Cells[13].Value = ((Convert.ToDecimal(dgv1.Rows[rowno].Cells[9].Value) * Convert.ToDecimal(txtProductExcise.Text)) / 100).ToString();
            }
            else
            {
                dgv1.Rows[rowno].Cells[12].Value = "0";
                dgv1.Rows[rowno].Cells[13].Value = "0";
            }
            // The product, tax and excise codes sit in the trailing columns so they travel with
            // the row.
            dgv1.Rows[rowno].Cells[14].Value = CodePrd;
            dgv1.Rows[rowno].Cells[15].Value = txtProdRemark1.Text;
            dgv1.Rows[rowno].Cells[16].Value = txtProdRemark2.Text;
            dgv1.Rows[rowno].Cells[17].Value = CodeOfPrdTax;
            dgv1.Rows[rowno].Cells[18].Value = CodeOfPrdExc;
            dgv1.Rows[rowno].Cells[19].Value = cbMfgBy.Text;

            decimal Tax = 0;
            decimal Exc = 0;
            amt = 0;

            // Tax and excise totals are summed over all rows, from columns 11 and 13, so rows not
            // edited this time still count.
            for (int j = 0; j < dgv1.Rows.Count - 1; j++)
            {
                Tax += Convert.ToDecimal(dgv1.Rows[j].Cells[11].Value);
                Exc += Convert.ToDecimal(dgv1.Rows[j].Cells[13].Value);

            }

            txtTax.Text = Tax.ToString();
            txtExcise.Text = Exc.ToString();

            // Clearing flag makes the next ProductAddModify add a new row, unless another row is
            // double-clicked first.
            flag = false;
        }
        
        
        /// <summary>
        /// Commits the product panel either as a new row or as an edit of the selected row, then
        /// rebuilds the bill total and grand total. The grand total here subtracts
        /// txtDiscountBill, like the charge-field Leave handlers.
        /// </summary>
        private void ProductAddModify()
        {
            decimal amt1, amt, Excise;
            // When no tax or excise name matches, for example when the combo is blank, the
            // matching code is left empty.
            try
            {
                CodeOfPrdTax = Convert.ToString((from r in dtTax.AsEnumerable() where r["TaxName"].ToString() == cbProductTax.Text select r["TaxCode"]).FirstOrDefault());
                CodeOfPrdExc = Convert.ToString((from r in dtExcise.AsEnumerable() where r["ExciseName"].ToString() == cbProductExcise.Text select r["ExcCode"]).FirstOrDefault());
            }
            catch (Exception)
            {
            }
            pnlProductDetails.Visible = false;
            // rno is taken as the index of the grid's last row before the row is committed.
            rno = dgv1.Rows.Count - 1;
            try
            {
                if (txtProduct.Text != "" && Convert.ToDouble(txtQty.Text) >= 0)
                {
                    // flag is set only by dgv1_CellDoubleClick and cleared by ProdRowModify, so it
                    // picks between editing that row and appending.
                    if (flag == false)
                    {
                        ProdRowAdd();
                    }
                    else
                    {
                        ProdRowModify();
                    }
                    
                    // Panel fields go back to their defaults. Numeric ones get "0" or "0.00"
                    // rather than blank, so later conversions of those boxes keep working.
                    txtProduct.Text = "";
                    dgvProductDetails.Visible = false;
                    txtUnit.Text = "";
                    txtQty.Text = "";
                    txtFree.Text = "0";
                    txtDisc.Text = "0.00";
                    txtRate.Text = "0.00";
                    txtMRP.Text = "0.00";
                    lblPackSize.Text = "Pack Size";
                    txtProdRemark1.Text = "";
                    txtProdRemark2.Text = "";
                }
                else
                {
                    MessageBox.Show("Check Product / Quantity", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // amount holds the grid total last computed by the row routines, and it is copied
                // into txtTotalAmount even when the product check failed.
                txtTotalAmount.Text = amount.ToString();
                txtGrand.Text = amount.ToString();
                txtGrand.Text = "0.00";
                // For example, total 1000, bill discount 50, freight 20, other 0, misc 0, round
                // 0.40, tax 45 and excise 0 give 1015.40.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                amt = Convert.ToDecimal(txtExcise.Text);
                // Excise, grand total and tax are each rounded to two places with decimal
                // Math.Round, whose default midpoint rule is to-even. For example, 12.345 becomes
                // 12.34.
                amt = Math.Round(amt, 2);
                amt1 = Convert.ToDecimal(txtGrand.Text);
                amt1 = Math.Round(amt1, 2);
                txtExcise.Text = amt.ToString();
                txtGrand.Text = amt1.ToString();
                Excise = Convert.ToDecimal(txtTax.Text);
                Excise = Math.Round(Excise, 2);
                txtTax.Text = Excise.ToString();

                pnlProductDetails.Visible = false;
                // PrdTxtChngCheck is cleared after every commit, including a failed product check.
                PrdTxtChngCheck = false;
            }
            catch (Exception ee)
            {
                // Any conversion failure in the commit or total steps ends here, so the grid may
                // already hold the new row while the totals still show old values.
                MessageBox.Show(ee.Message);
            }
        }
        
        
        #endregion
        private void txtProdRemark2_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turns the discount percentage into the bill discount amount, then rebuilds the grand
        /// total and rounds excise, grand and tax to two places.
        /// </summary>
        private void txtDiscountPer_Leave(object sender, EventArgs e)
        {
            // A blank percentage is treated as zero so the multiplication below can convert it.
            if (txtDiscountPer.Text.Trim() == "")
                txtDiscountPer.Text = "0";
            try
            {
                // The discount is computed in single precision and stored as text. For example,
                // total 1000 at 5% gives 50, which the grand-total sum then subtracts.
                txtDiscountBill.Text = ((Convert.ToSingle(txtTotalAmount.Text) * Convert.ToSingle(txtDiscountPer.Text)) / 100).ToString();
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
            decimal amt = Convert.ToDecimal(txtExcise.Text);
            amt = Math.Round(amt, 2);
            decimal amt1 = Convert.ToDecimal(txtGrand.Text);
            amt1 = Math.Round(amt1, 2);
            txtExcise.Text = amt.ToString();
            txtGrand.Text = amt1.ToString();
            decimal Excise = Convert.ToDecimal(txtTax.Text);
                Excise = Math.Round(Excise, 2);
                txtTax.Text = Excise.ToString();
            }
            
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Focus goes to the freight amount only when a freight name is chosen; otherwise it skips
        /// to the next charge combo. cbOther_Leave and cbMisc_Leave chain the same way, through to
        /// txtRound.
        /// </summary>
        private void cbFreight_Leave(object sender, EventArgs e)
        {
            if (cbFreight.Text != "")
                txtFreight.Focus();
            else
                cbOther.Focus();
        }

        private void cbOther_Leave(object sender, EventArgs e)
        {
            if (cbOther.Text != "")
                txtOther.Focus();
            else
                cbMisc.Focus();

        }

        private void cbMisc_Leave(object sender, EventArgs e)
        {
            if (cbMisc.Text != "")
                txtMisc.Focus();
            else
                txtRound.Focus();
        }


        /// <summary>
        /// Freight, other, misc and round-off share one pattern. A blank box becomes "0", the grand
        /// total is rebuilt from all charges, and it is rounded to two places.
        /// </summary>
        private void txtFreight_Leave(object sender, EventArgs e)
        {
            if (txtFreight.Text.Trim() == "")
                txtFreight.Text = "0";
            txtGrand.Text = "0.00";
            txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
            // Rounding goes through double here, while the discount and product paths round with
            // decimal.
            double dGrand = Convert.ToDouble(txtGrand.Text);
            dGrand = Math.Round(dGrand, 2);
            txtGrand.Text = dGrand.ToString();
            // A non-zero freight amount with no freight name chosen sends focus back to cbFreight.
            // txtOther and txtMisc send focus to their combos the same way.
            if (Convert.ToDouble(txtFreight.Text) != 0 && cbFreight.Text == "")
            {
                cbFreight.Focus();
            }
        }


        private void txtOther_Leave(object sender, EventArgs e)
        {
            if (txtOther.Text.Trim() == "")
                txtOther.Text = "0";
            txtGrand.Text = "0.00";
            txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
            double dGrand = Convert.ToDouble(txtGrand.Text);
            dGrand = Math.Round(dGrand, 2);
            txtGrand.Text = dGrand.ToString();
            if (Convert.ToSingle(txtOther.Text) != 0 && cbOther.Text == "")
            {
                cbOther.Focus();
            }
        }


        private void txtMisc_Leave(object sender, EventArgs e)
        {
            if (txtMisc.Text.Trim() == "")
                txtMisc.Text = "0";
            txtGrand.Text = "0.00";
            txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
            double dGrand = Convert.ToDouble(txtGrand.Text);
            dGrand = Math.Round(dGrand, 2);
            txtGrand.Text = dGrand.ToString();
            if (Convert.ToSingle(txtMisc.Text) != 0 && cbMisc.Text == "")
            {
                cbMisc.Focus();
            }
        }


        /// <summary>
        /// Same rebuild as the other charge boxes, with a range check on the round-off amount.
        /// </summary>
        private void txtRound_Leave(object sender, EventArgs e)
        {
            if (txtRound.Text.Trim() == "")
                txtRound.Text = "0";
            txtGrand.Text = "0.00";
            txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
            double dGrand = Convert.ToDouble(txtGrand.Text);
            dGrand = Math.Round(dGrand, 2);
            txtGrand.Text = dGrand.ToString();
            // Values above 1 only raise a warning; the entered round-off stays in the total.
            if (Convert.ToSingle(txtRound.Text) > 1)
            {
                MessageBox.Show("Check Round off", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Copies the TaxPer value of the excise row whose name matches the combo text into
        /// txtExcisePer.
        /// </summary>
        private void cbExcise_Leave(object sender, EventArgs e)
        {
            // Index 0 and no selection (-1) leave txtExcisePer unchanged.
            if (cbExcise.SelectedIndex > 0)
            {
                txtExcisePer.Text = (from r in dtExcise.AsEnumerable() where r["ExciseName"].ToString() == cbExcise.Text select r["TaxPer"]).First().ToString();
            }
        }

        /// <summary>
        /// Loads a committed row back into the product panel for editing. The next ProductAddModify
        /// will then overwrite that row instead of adding one.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row index -1) and the grid's new-row placeholder are ignored, since
            // they hold no committed values.
            if (e.RowIndex < 0 || dgv1.Rows[e.RowIndex].IsNewRow)
                return;
            cbCompany.Text = dgv1.Rows[e.RowIndex].Cells[1].Value.ToString();
            txtProduct.Text = dgv1.Rows[e.RowIndex].Cells[2].Value.ToString();
            txtUnit.Text = dgv1.Rows[e.RowIndex].Cells[3].Value.ToString();
            txtQty.Text = dgv1.Rows[e.RowIndex].Cells[4].Value.ToString();
            txtFree.Text = dgv1.Rows[e.RowIndex].Cells[5].Value.ToString();
            txtDisc.Text = dgv1.Rows[e.RowIndex].Cells[6].Value.ToString();
            txtMRP.Text = dgv1.Rows[e.RowIndex].Cells[7].Value.ToString();
            txtRate.Text = dgv1.Rows[e.RowIndex].Cells[8].Value.ToString();
            txtProdRemark1.Text = dgv1.Rows[e.RowIndex].Cells[15].Value.ToString();
            txtProdRemark2.Text = dgv1.Rows[e.RowIndex].Cells[16].Value.ToString();
            cbProductTax.Text = dgv1.Rows[e.RowIndex].Cells[10].Value.ToString();
            cbProductExcise.Text = dgv1.Rows[e.RowIndex].Cells[12].Value.ToString();
            CodeOfPrdTax = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();
            CodeOfPrdExc = dgv1.Rows[e.RowIndex].Cells[18].Value.ToString();
            // flag tells ProductAddModify to call ProdRowModify; the tax and excise codes from
            // columns 17 and 18 are restored so an unchanged row keeps them.
            flag = true;
            // rowno comes from the grid's current row, which a double-click on a cell makes the
            // clicked row.
            rowno = dgv1.CurrentRow.Index;
        }

        /// <summary>
        /// The header fields chain on Enter: quote date, reference number, reference date, company,
        /// then product.
        /// </summary>
        private void dtpQuote_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtRefNo.Focus();
            }
        }

        private void txtRefNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                dtpRef.Focus();
            }
        }

        private void dtpRef_KeyPress(object sender, KeyPressEventArgs e)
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

        private void cbProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtQty.Focus();
            }
        }

        /// <summary>
        /// Enter moves to the next enabled box in the order free, discount, MRP, rate, so disabled
        /// columns are skipped.
        /// </summary>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtFree.Enabled == true)
                    txtFree.Focus();
                else if (txtDisc.Enabled == true)
                    txtDisc.Focus();
                else if (txtMRP.Enabled == true)
                    txtMRP.Focus();
                else
                    txtRate.Focus();
            }
            // Setting Handled blocks the character. Control keys such as Backspace and Enter pass,
            // as do digits and the point.
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only allow one decimal point 
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            // When nothing is selected, a third digit after the point is refused. For example,
            // with "12.34" the text from the point is ".34", whose length of 3 blocks the key. The
            // check reads the whole text, not the caret position, so every further typed character
            // is refused until some text is selected.
            if (!char.IsControl(e.KeyChar) && txtQty.SelectionLength == 0)
            {
                if (txtQty.Text.IndexOf('.') > -1 && txtQty.Text.Substring(txtQty.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same digit, single-point and two-decimal filter as txtQty, with Enter moving to
        /// discount, MRP or rate, whichever is enabled first.
        /// </summary>
        private void txtFree_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtDisc.Enabled == true)
                    txtDisc.Focus();
                else if (txtMRP.Enabled == true)
                    txtMRP.Focus();
                else
                    txtRate.Focus();
            }

            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only allow one decimal point 
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtFree.SelectionLength == 0)
            {
                if (txtFree.Text.IndexOf('.') > -1 && txtFree.Text.Substring(txtFree.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same numeric filter; Enter goes to MRP if enabled, otherwise to rate.
        /// </summary>
        private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtMRP.Enabled == true)
                    txtMRP.Focus();
                else
                    txtRate.Focus();
            }

            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only allow one decimal point 
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtDisc.SelectionLength == 0)
            {
                if (txtDisc.Text.IndexOf('.') > -1 && txtDisc.Text.Substring(txtDisc.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same numeric filter; Enter always moves to rate.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtRate.Focus();
            }
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only allow one decimal point 
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtMRP.SelectionLength == 0)
            {
                if (txtMRP.Text.IndexOf('.') > -1 && txtMRP.Text.Substring(txtMRP.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Rate is the last numeric box of the product entry, with the same two-decimal filter as
        /// the others.
        /// </summary>
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter opens the details panel at the manufacturer combo; ProductAddModify hides
                // this panel again when the product is committed.
                pnlProductDetails.Visible = true;
                cbMfgBy.Focus();
            }
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only allow one decimal point 
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtRate.SelectionLength == 0)
            {
                if (txtRate.Text.IndexOf('.') > -1 && txtRate.Text.Substring(txtRate.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }
        private void txtRate_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The bill discount percentage uses the same filter, so the discount conversion in
        /// txtDiscountPer_Leave only sees digits and one point, except when text is pasted.
        /// </summary>
        private void txtDiscountPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // After the discount, Enter runs through excise, tax, freight, other, misc and
                // round-off before reaching the grand total.
                cbExcise.Focus();
            }
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only allow one decimal point 
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtDiscountPer.SelectionLength == 0)
            {
                if (txtDiscountPer.Text.IndexOf('.') > -1 && txtDiscountPer.Text.Substring(txtDiscountPer.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The footer text fields chain on Enter from transporter to the first terms box, and from
        /// there to the second.
        /// </summary>
        private void cbTransporter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtTerms.Focus();
            }
        }

        private void txtTerms_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtTerms2.Focus();
            }
        }

        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtDiscountPer.Focus();
            }
        }

        private void cbExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbTax.Focus();
            }
        }

        private void cbTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbFreight.Focus();
            }
        }

        private void cbFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtFreight.Focus();
            }
        }

        /// <summary>
        /// The charge boxes use the same numeric filter as the product boxes, and Enter moves on to
        /// the next charge combo.
        /// </summary>
        private void txtFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbOther.Focus();
            }
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only allow one decimal point 
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtFreight.SelectionLength == 0)
            {
                if (txtFreight.Text.IndexOf('.') > -1 && txtFreight.Text.Substring(txtFreight.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        private void cbOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtOther.Focus();
            }
        }

        private void txtOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbMisc.Focus();
            }
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only allow one decimal point 
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtOther.SelectionLength == 0)
            {
                if (txtOther.Text.IndexOf('.') > -1 && txtOther.Text.Substring(txtOther.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        private void cbMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtMisc.Focus();
            }
        }

        private void txtMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtRound.Focus();
            }
            if (!char.IsControl(e.KeyChar)
               && !char.IsDigit(e.KeyChar)
               && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only allow one decimal point 
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtMisc.SelectionLength == 0)
            {
                if (txtMisc.Text.IndexOf('.') > -1 && txtMisc.Text.Substring(txtMisc.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Round-off takes the same filter, so a minus sign cannot be typed here; Enter moves to
        /// the grand total.
        /// </summary>
        private void txtRound_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtGrand.Focus();
            }
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only allow one decimal point 
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtRound.SelectionLength == 0)
            {
                if (txtRound.Text.IndexOf('.') > -1 && txtRound.Text.Substring(txtRound.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enter in the grand total box commits the whole document.
        /// </summary>
        private void txtGrand_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // StatusCheck false means a new quote is saved; true means an existing one is
                // modified.
                if (StatusCheck == false)
                    SAVE();
                else
                    MODIFY();
            }
        }

        /// <summary>
        /// Fixes the form position and the sizes of the ledger panel and the lookup grids before
        /// RefreshForm resets the form's contents.
        /// </summary>
        private void frmQuoteSale_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            pnlLedger.Width = 891;
            pnlLedger.Height = 428;
            dgvPartyDetails.Width = 883;
            dgvPartyDetails.Height = 347;
            dgvProductDetails.Width = 756;
            dgvLastTranDetails.Width = 972;
            RefreshForm();
        }


    }
}
