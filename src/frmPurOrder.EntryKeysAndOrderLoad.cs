/*
 * Drives keyboard data entry and loading on the purchase order form. KeyPress handlers move focus
 * along a fixed Enter-key chain, and most amount fields accept only digits with at most one dot
 * and two decimals. Leave handlers look up tax and excise percentages in the cached tables
 * dtTaxMasters and dtExcMasters, and skip the amount box when no ledger is chosen. Double-clicking
 * a line in dgv1 copies it back into the entry fields and sets rowno. The fill methods build SQL
 * strings in the shared SQL field, run them through SelectionQuery, then bind the result to a grid
 * or copy it into the controls by column position.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DRATAVIO
{
    public partial class frmPurOrder : Form, ICommon
    {
        /// <summary>
        /// Only indexes above 0 trigger the lookup, so both no selection (-1) and the first list
        /// item leave txtExcisePer as it is. First() needs at least one dtExcMasters row whose
        /// ExciseName equals the combo text, and takes the TaxPer of the first match.
        /// </summary>
        private void cbExcise_Leave(object sender, EventArgs e)
        {
            if (cbExcise.SelectedIndex >0)
             txtExcisePer.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["TaxPer"].ToString()).First();
        }

        /// <summary>
        /// Works like cbExcise_Leave, but against dtTaxMasters by TaxName. It fills txtTaxPer only
        /// when an item past index 0 is selected.
        /// </summary>
        private void cbTax_Leave(object sender, EventArgs e)
        {
            if(cbTax.SelectedIndex > 0)
            txtTaxPer.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxPer"].ToString()).First();
        }

        /// <summary>
        /// Loads the double-clicked dgv1 line into the entry fields by fixed cell index: 1 company,
        /// 14 product code, 3 unit, 4 qty, 5 free, 6 disc, 7 MRP, 8 rate, 17 maker, 10 tax name, 12
        /// excise name. The guard skips header clicks (RowIndex -1) and the case with no current
        /// row.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dgv1.CurrentRow == null)
                return;
            // rownotax, rownoexc and rowno all take the same current row index. Code elsewhere
            // that reads any of them sees the row being edited.
            rownotax = dgv1.CurrentRow.Index;
            rownoexc = dgv1.CurrentRow.Index;

            cbCompany.Text = dgv1.Rows[e.RowIndex].Cells[1].Value.ToString();
            CodePrd = dgv1.Rows[e.RowIndex].Cells[14].Value.ToString();

            // The product name is read from mProduct by code. It is filtered by CompId only when
            // JointMastersReqrd is anything other than the string "False". Doubling single quotes
            // keeps a code such as O'1 inside the SQL literal.
            if (GeneralClass.JointMastersReqrd == "False")
              txtProduct.Text = GeneralClass.FindCode("Select Product from mProduct Where PrdCode='" + CodePrd.Replace("'", "''") + "' ", "mProduct");
            else
              txtProduct.Text = GeneralClass.FindCode("Select Product from mProduct Where PrdCode='" + CodePrd.Replace("'", "''") + "' and CompId='"+GeneralClass.CompID+"' ", "mProduct");

            txtUnit.Text        = dgv1.Rows[e.RowIndex].Cells[3].Value.ToString();
            txtQty.Text         = dgv1.Rows[e.RowIndex].Cells[4].Value.ToString();
            txtFree.Text        = dgv1.Rows[e.RowIndex].Cells[5].Value.ToString();
            txtDisc.Text        = dgv1.Rows[e.RowIndex].Cells[6].Value.ToString();
            txtMRP.Text         = dgv1.Rows[e.RowIndex].Cells[7].Value.ToString();
            txtRate.Text        = dgv1.Rows[e.RowIndex].Cells[8].Value.ToString();
            cbMfgBy.Text        = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();   
            
            cbProductTax.Text   = dgv1.Rows[e.RowIndex].Cells[10].Value.ToString();
            cbProductExcise.Text = dgv1.Rows[e.RowIndex].Cells[12].Value.ToString();
            flag = true;
            rowno = dgv1.CurrentRow.Index;

            // In PROD tax mode the per-product percentages come from the master tables by the
            // names just copied from cells 10 and 12. First() needs a matching row for each, and
            // they are set before TaxDetRemove and ExciseDetRemove run.
            if (GeneralClass.CompTaxType == "PROD")
            {
                txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => d["TaxPer"].ToString()).First();
                txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["TaxPer"].ToString()).First();

                TaxDetRemove();
                ExciseDetRemove();

            }
            
                // Focus goes back to the product field whichever branch ran, so the user can edit
                // the loaded line.
                txtProduct.Focus();    
            
        }

        /// <summary>
        /// Recomputes the bill discount and the grand total when the discount percent field is
        /// left. Any empty or non-numeric amount field throws, the catch shows ex.Message, and
        /// values assigned before the failure stay in place.
        /// </summary>
        private void txtDiscountPer_Leave(object sender, EventArgs e)
        {
            try
            {
                // Discount amount = total × percent / 100, computed in float. Example: total 1000
                // and 5 percent give 50.
                txtDiscountBill.Text = (Convert.ToSingle(txtTotalAmount.Text) * Convert.ToSingle(txtDiscountPer.Text) / 100).ToString(); 

                // Reset first, so if the decimal sum below throws, the grand total shows 0.00
                // rather than a stale figure.
                txtGrand.Text = "0.00";

                // Grand = total − discount + freight + other + misc + round + tax + excise.
                // Example: 1000 − 50 + 20 + 0 + 0 + 0.5 + 45 + 0 = 1015.5.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) +
                               Convert.ToDecimal(txtFreight.Text)       + Convert.ToDecimal(txtOther.Text) +
                               Convert.ToDecimal(txtMisc.Text)          + Convert.ToDecimal(txtRound.Text) +
                               Convert.ToDecimal(txtTax.Text)           + Convert.ToDecimal(txtExcise.Text)).ToString();

                // Excise, grand and tax are each parsed, rounded to two places through Math.Round
                // on a double and written back. Math.Round's default midpoint rule rounds halves
                // to the even digit.
                float ExiseAmt  = Convert.ToSingle(txtExcise.Text); 
                ExiseAmt        = (float)Math.Round(ExiseAmt, 2);

                float GrandAmt  = Convert.ToSingle(txtGrand.Text);
                GrandAmt        = (float)Math.Round(GrandAmt, 2);

                txtExcise.Text  = ExiseAmt.ToString();
                txtGrand.Text   = GrandAmt.ToString();


                float TaxAmt    = Convert.ToSingle(txtTax.Text);
                TaxAmt          = (float)Math.Round(TaxAmt, 2);

                txtTax.Text     = TaxAmt.ToString();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enter moves focus along the header chain: order date, quote number, quote date, company,
        /// product.
        /// </summary>
        private void dtpOrderDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtQuotNo.Focus();
            }
        }

        private void txtQuotNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                dtpQuotDate.Focus();
            }
        }

        private void dtpQuotDate_KeyPress(object sender, KeyPressEventArgs e)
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
        /// Enter moves from the product selector straight to quantity.
        /// </summary>
        private void cbProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtQty.Focus();
            }
        }

        /// <summary>
        /// Three filters apply in turn. The first blocks any printable key that is not a digit or
        /// '.'. The second blocks a second '.' (char 46). The third blocks typing once two decimals
        /// exist and nothing is selected, because the substring from the dot, e.g. ".34" in
        /// "12.34", has length 3. The third test ignores caret position, so digits before the dot
        /// are blocked too until some text is selected.
        /// </summary>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (e.KeyChar == 46 && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            if (!char.IsControl(e.KeyChar) && txtQty.SelectionLength == 0)
            {
                if (txtQty.Text.IndexOf('.') > -1 && txtQty.Text.Substring(txtQty.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Applies the same three filters as txtQty_KeyPress, so the free quantity takes at most
        /// one dot and two decimals.
        /// </summary>
        private void txtFree_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (e.KeyChar == 46 && (sender as TextBox).Text.IndexOf('.') > -1)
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
        /// Applies the same digit, single-dot and two-decimal limits as txtQty_KeyPress, here to
        /// the discount field.
        /// </summary>
        private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (e.KeyChar == 46 && (sender as TextBox).Text.IndexOf('.') > -1)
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
        /// Applies the same digit, single-dot and two-decimal limits as txtQty_KeyPress, here to
        /// the MRP field.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (e.KeyChar == 46 && (sender as TextBox).Text.IndexOf('.') > -1)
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
        /// Applies the same digit, single-dot and two-decimal limits as txtQty_KeyPress, here to
        /// the rate field.
        /// </summary>
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (e.KeyChar == 46 && (sender as TextBox).Text.IndexOf('.') > -1)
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

        /// <summary>
        /// Enter moves from the way bill field to the freight terms field.
        /// </summary>
        private void txtWayBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtFreightTerms.Focus();
            }
        }


        /// <summary>
        /// Enter moves on to the terms field. Space sets SelectedIndex to -1, which clears the
        /// chosen transporter.
        /// </summary>
        private void cbTransporter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtTerms.Focus();
            }
            else if (e.KeyChar == (char)Keys.Space)
                cbTransporter.SelectedIndex = -1;

        }

        /// <summary>
        /// Enter moves to the second terms field.
        /// </summary>
        private void txtTerms_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtTerms2.Focus();
            }
        }

        /// <summary>
        /// Enter moves from remarks to the bill discount percent.
        /// </summary>
        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtDiscountPer.Focus();
            }
        }

        /// <summary>
        /// Enter moves focus to cbOther and then still passes through the numeric filters. Enter is
        /// a control character, so those filters never block it.
        /// </summary>
        private void txtDiscountPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbOther.Focus();
            }

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (e.KeyChar == 46 && (sender as TextBox).Text.IndexOf('.') > -1)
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
        /// Enter moves from the excise combo to the tax combo.
        /// </summary>
        private void cbExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbTax.Focus();
            }
        }

        /// <summary>
        /// Enter moves from the tax combo to the freight ledger combo.
        /// </summary>
        private void cbTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbFreight.Focus();
            }
        }

        /// <summary>
        /// Enter moves to the freight amount. Space sets SelectedIndex to -1, clearing the freight
        /// ledger.
        /// </summary>
        private void cbFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtFreight.Focus();
            }
            else if (e.KeyChar == (char)Keys.Space)
                cbFreight.SelectedIndex = -1;

        }

        /// <summary>
        /// Enter moves to the misc ledger combo. The input then gets the same two-decimal numeric
        /// filter as the other amount fields.
        /// </summary>
        private void txtFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbMisc.Focus();
            }

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (e.KeyChar == 46 && (sender as TextBox).Text.IndexOf('.') > -1)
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

        /// <summary>
        /// Enter moves to the other-charges amount. Space clears the ledger selection.
        /// </summary>
        private void cbOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtOther.Focus();
            }
            else if (e.KeyChar == (char)Keys.Space)
                cbOther.SelectedIndex = -1;
        }

        /// <summary>
        /// Enter moves on to the excise combo. Characters are limited to digits and one dot with
        /// two decimals.
        /// </summary>
        private void txtOther_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)Keys.Enter)
            {
                cbExcise.Focus();
            }

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (e.KeyChar == 46 && (sender as TextBox).Text.IndexOf('.') > -1)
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






        /// <summary>
        /// Enter moves to the misc amount. Space clears the misc ledger selection.
        /// </summary>
        private void cbMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtMisc.Focus();
            }
            else if (e.KeyChar == (char)Keys.Space)
                cbMisc.SelectedIndex = -1;
        }

        /// <summary>
        /// Enter moves on to the round-off field. The amount takes the same two-decimal numeric
        /// filter.
        /// </summary>
        private void txtMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtRound.Focus();
            }

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (e.KeyChar == 46 && (sender as TextBox).Text.IndexOf('.') > -1)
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
        /// Runs on Leave, so it redirects focus even when the user clicks another control. With a
        /// freight ledger chosen focus goes to its amount; with an empty combo it skips ahead to
        /// cbMisc.
        /// </summary>
        private void cbFreight_Leave(object sender, EventArgs e)
        {
            if (cbFreight.Text != "")
            {
                txtFreight.Focus();
            }
            else
            {
                cbMisc.Focus();
            }
        }

        /// <summary>
        /// With an other-charges ledger chosen focus goes to its amount; otherwise it skips to
        /// cbExcise.
        /// </summary>
        private void cbOther_Leave(object sender, EventArgs e)
        {

            if (cbOther.Text != "")
                txtOther.Focus();
            else
                cbExcise.Focus();

        }

        /// <summary>
        /// With a misc ledger chosen focus goes to its amount; otherwise it skips to the round-off
        /// field.
        /// </summary>
        private void cbMisc_Leave(object sender, EventArgs e)
        {
            if (cbMisc.Text != "")
                txtMisc.Focus();
            else
                txtRound.Focus();
        }

        /// <summary>
        /// Filters are applied before the Enter check. Enter is a control character, so it passes
        /// them and moves focus to the grand total.
        /// </summary>
        private void txtRound_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == 46 && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && txtRound.SelectionLength == 0)
            {
                if (txtRound.Text.IndexOf('.') > -1 && txtRound.Text.Substring(txtRound.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }

            if (e.KeyChar == (char)Keys.Enter)
                txtGrand.Focus();


        }

        /// <summary>
        /// Lists orders for the current company and financial year, joined to the party view for
        /// name, place and district, ordered by PoOrderNo descending.
        /// </summary>
        void fillGrid()
        {
            SQL = " Select  PoOrderNo, PoOrderDate, PoQuoteNo, Party, Place, District, PoGrandTotal from tPurOrder Join V_ParMas on  tPurOrder.PoLdgCode=V_ParMas.LdgCode Where tPurOrder.CompId='" + GeneralClass.CompID + "' and tPurOrder.FnYrCode='" + GeneralClass.FnYrCode + "'  order by PoOrderNo desc";

            DataTable dt = SelectionQuery(SQL);
            dgvList.DataSource = dt;
            // Column indexes 0 to 6 follow the SELECT list order. Changing the query's columns
            // means updating these headers and widths.
            dgvList.Columns[0].HeaderText = "Order No.";
            dgvList.Columns[0].Width = 90;
            dgvList.Columns[1].HeaderText = "Order Date";
            dgvList.Columns[1].Width = 90;
            dgvList.Columns[2].HeaderText = "Quote No";
            dgvList.Columns[2].Width = 90;
            dgvList.Columns[3].HeaderText = "Party ";
            dgvList.Columns[3].Width = 351;
            dgvList.Columns[4].HeaderText = "Place";
            dgvList.Columns[4].Width = 110;
            dgvList.Columns[5].HeaderText = "District";
            dgvList.Columns[5].Width = 105;
            dgvList.Columns[6].HeaderText = "Bill Amount";
            dgvList.Columns[6].Width = 95;
            dgvList.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        }

        /// <summary>
        /// Loads one saved order's header into the form. Select * is read by ordinal, so indexes 1
        /// to 34 depend on tPurOrder's column order; 0, 21, 22 and 28 are not read. If no row
        /// matches, Rows[0] throws and the catch shows "Error In Opening". A failed lookup below
        /// stops filling at that point, so the fields after it keep their previous values.
        /// </summary>
        void fillPurOrder(string BlNo)
        {
            try
            {
               
                              
                SQL = " Select * from tPurOrder  Where PoOrderNo='" + (BlNo ?? "").Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";

                DataTable dt = SelectionQuery(SQL);

                txtSno.Text = dt.Rows[0][1].ToString();
                txtOrderNo.Text = dt.Rows[0][2].ToString();
                dtpOrderDate.Value = Convert.ToDateTime(dt.Rows[0][3]);
                txtQuotNo.Text = dt.Rows[0][4].ToString();
                dtpQuotDate.Value = Convert.ToDateTime(dt.Rows[0][5]);
                CodeParty = dt.Rows[0][6].ToString();
                txtWayBill.Text = dt.Rows[0][7].ToString();
                // The transporter code at ordinal 8 is turned into a name through dtTransporter.
                // Field<string> needs TCode to be a string column, and First() needs a match. A
                // blank code leaves the combo unchanged.
                if (dt.Rows[0][8].ToString().Trim() != "")
                    cbTransporter.Text = dtTransporter.AsEnumerable().Where(r => r.Field<string>("TCode") == dt.Rows[0][8].ToString()).Select(d => d["Transporter"].ToString()).First();
                txtTerms.Text = dt.Rows[0][9].ToString();
                txtRemarks.Text = dt.Rows[0][10].ToString();
                txtDiscountPer.Text = dt.Rows[0][11].ToString();
                txtDiscountBill.Text = dt.Rows[0][12].ToString();
                txtTotalAmount.Text = dt.Rows[0][13].ToString();
                txtExcise.Text = dt.Rows[0][14].ToString();
                txtTax.Text = dt.Rows[0][15].ToString();
                txtFreight.Text = dt.Rows[0][16].ToString();
                txtOther.Text = dt.Rows[0][17].ToString();
                txtMisc.Text = dt.Rows[0][18].ToString();
                txtRound.Text = dt.Rows[0][19].ToString();
                txtGrand.Text = dt.Rows[0][20].ToString();

                // Ordinals 23, 24 and 25 hold ledger codes for the freight, other and misc
                // charges. Each non-blank code is mapped to its Party name in dtLedgers.
                if (dt.Rows[0][23].ToString().Trim() != "")
                    cbFreight.Text = dtLedgers.AsEnumerable().Where(r => r.Field<string>("LdgCode") == dt.Rows[0][23].ToString()).Select(d => d["Party"].ToString()).First();

                if (dt.Rows[0][24].ToString().Trim() != "")
                    cbOther.Text = dtLedgers.AsEnumerable().Where(r => r.Field<string>("LdgCode") == dt.Rows[0][24].ToString()).Select(d => d["Party"].ToString()).First();


                if (dt.Rows[0][25].ToString().Trim() != "")
                    cbMisc.Text = dtLedgers.AsEnumerable().Where(r => r.Field<string>("LdgCode") == dt.Rows[0][25].ToString()).Select(d => d["Party"].ToString()).First();


                // The party code was saved in CodeParty from ordinal 6. The name comes from the
                // same cached ledger table.
                if (dt.Rows[0][6].ToString().Trim() != "")
                   txtParty.Text = dtLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString() == CodeParty).Select(d => d["Party"].ToString()).First();


                // Excise and tax are stored as names, not codes, so they go straight into the
                // combo text.
                cbExcise.Text = dt.Rows[0][26].ToString();

                cbTax.Text = dt.Rows[0][27].ToString();

                txtTerms2.Text = dt.Rows[0][29].ToString();
                txtFreightTerms.Text = dt.Rows[0][30].ToString();
                txtDeleveryTerms.Text = dt.Rows[0][31].ToString();
                txtValidityTerms.Text = dt.Rows[0][32].ToString();

                txtPayDays.Text = dt.Rows[0][33].ToString();
                txtExciseTerms.Text = dt.Rows[0][34].ToString();


                // Focus is set to the order date after loading, and the ledger panel is hidden.
                dtpOrderDate.Focus();
                pnlLedger.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error In Opening \n\n" + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Fills the grid with up to 10 earlier rows for the product in CodePrd, from purchases or
        /// from purchase quotations depending on ShowLastTranInPurcOrderOf. Both queries sort by
        /// rate ascending, so Top 10 returns the ten lowest rates, not the latest.
        /// </summary>
        void fillLastTrans()
        {
            // The binding is dropped first so that Rows.Clear works on an unbound grid.
            dgvLastTranDetails.DataSource=null;
            dgvLastTranDetails.Rows.Clear();

            // A null CodePrd becomes an empty string, and single quotes are doubled before the
            // code is placed in the SQL literal.
            string prdCode = (CodePrd ?? "").Replace("'", "''");

            if (GeneralClass.ShowLastTranInPurcOrderOf == "Purchase")
                SQL = " Select Top 10 Party, PurInvoiceNo, PurInvoiceDate, PurBatch, PurMRP, PurRate, PurFree from tPurchaseDetail  Join V_ProMas on tPurchaseDetail.PurPrdCode=V_ProMas.PrdCode Join tPurchase on tPurchaseDetail.PurInwardNo=tPurchase.PurInwardNo  Join V_ParMas on tPurchase.PurLdgCode=V_ParMas.LdgCode where PrdCode='" + prdCode + "' and tPurchaseDetail.CompID='" + GeneralClass.CompID + "' Order By PurRate ";
            else
                SQL = " Select Top 10 Party, tQuotePurDetail.QtpQuoteSrNo, QtpQuoteSrDate, QtpMRP, QtpRate, QtpFree from tQuotePurDetail  Join V_ProMas on tQuotePurDetail.QtpPrdCode=V_ProMas.PrdCode Join tQuotePur on tQuotePurDetail.QtpQuoteSrNo=tQuotePur.QtpQuoteSrNo  Join mLedger on tQuotePur.QtpLdgCode=mLedger.LdgCode Where QtpPrdCode='" + prdCode + "' and  tQuotePurDetail.CompId='" + GeneralClass.CompID + "' Order By QtpRate ";

            DataTable dt = SelectionQuery(SQL);
            
            dgvLastTranDetails.DataSource = dt;
            

            // Headers, widths and alignment are set only when rows come back. An empty result
            // leaves the grid bound to an empty table and does not change Visible.
            if (dt.Rows.Count > 0)
            {
                dgvLastTranDetails.Visible = true;
                if (GeneralClass.ShowLastTranInPurcOrderOf == "Purchase")
                {
                    // The purchase layout has 7 columns with batch at index 3, so MRP, rate and
                    // free sit at 4 to 6.
                    dgvLastTranDetails.Columns[0].HeaderText = "PARTY";
                    dgvLastTranDetails.Columns[1].HeaderText = "INVOICE NO.";
                    dgvLastTranDetails.Columns[2].HeaderText = "DATE";
                    dgvLastTranDetails.Columns[3].HeaderText = "BATCH NO.";
                    dgvLastTranDetails.Columns[4].HeaderText = "M.R.P.";
                    dgvLastTranDetails.Columns[5].HeaderText = "PURC.RATE";
                    dgvLastTranDetails.Columns[6].HeaderText = "DEAL";

                    dgvLastTranDetails.Columns[0].Width = 445;
                    dgvLastTranDetails.Columns[1].Width = 100;
                    dgvLastTranDetails.Columns[2].Width = 100;
                    dgvLastTranDetails.Columns[3].Width = 100;
                    dgvLastTranDetails.Columns[4].Width = 90;
                    dgvLastTranDetails.Columns[5].Width = 90;
                    dgvLastTranDetails.Columns[6].Width = 90;
                    dgvLastTranDetails.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvLastTranDetails.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvLastTranDetails.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                }
                else
                {
                    // The quotation layout has no batch column, so it has 6 columns with MRP, rate
                    // and free at 3 to 5.
                    dgvLastTranDetails.Columns[0].HeaderText = "PARTY";
                    dgvLastTranDetails.Columns[1].HeaderText = "QUOTE NO.";
                    dgvLastTranDetails.Columns[2].HeaderText = "DATE";
                    dgvLastTranDetails.Columns[3].HeaderText = "M.R.P.";
                    dgvLastTranDetails.Columns[4].HeaderText = "PURC.RATE";
                    dgvLastTranDetails.Columns[5].HeaderText = "DEAL";
                    
                    dgvLastTranDetails.Columns[0].Width = 430;
                    dgvLastTranDetails.Columns[1].Width = 120;
                    dgvLastTranDetails.Columns[2].Width = 90;
                    dgvLastTranDetails.Columns[3].Width = 100;
                    dgvLastTranDetails.Columns[4].Width = 100;
                    dgvLastTranDetails.Columns[5].Width = 100;
                    dgvLastTranDetails.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvLastTranDetails.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvLastTranDetails.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
        }
    }
}
