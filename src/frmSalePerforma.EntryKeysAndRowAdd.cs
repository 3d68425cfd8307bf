/*
 * Drives keyboard entry on a sale proforma form. Enter-key handlers move focus through the product
 * line (batch, quantity, free, discount, MRP, rate, tax and remarks), then through the dispatch
 * and bill-level fields, while the same handlers refuse keys that would make a numeric box
 * invalid. Confirming a batch fills the line's expiry, MRP, stock and rate. Enter in the rate box
 * (RTL) or the second remark box calls ProductRowAddModify, which checks for a duplicate product
 * and batch, adds or modifies the grid row, clears the entry boxes and recomputes total, tax,
 * excise, grand total and case count. Form fields carry state between handlers: flag and rowno
 * mark a row under modification, and CodePrd holds the current product code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
namespace DRATAVIO
{
    public partial class frmSalePerforma : Form, ICommon
    {
        //Click on BatchGrid For Available Batches Against Any Product.
        private void dgvBatchDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter acts. It copies the chosen batch row into the line boxes: column 0 batch,
            // 1 expiry, 2 MRP, 4 stock and 5 into txtMfg. Any exception, such as an empty grid, is
            // swallowed.
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    PrdTxtChngCheck = false;
                    dgvProductDetails.Visible = false;
                    // The row just above the current one is read, or row 0 when the current row is
                    // already the first.
                    int batchRow = 0;
                    if (dgvBatchDetails.CurrentRow.Index > 0)
                        batchRow = dgvBatchDetails.CurrentRow.Index - 1;
                    txtBatchNo.Text = dgvBatchDetails.Rows[batchRow].Cells[0].Value.ToString();
                    txtExp.Text = dgvBatchDetails.Rows[batchRow].Cells[1].Value.ToString();
                    txtMRP.Text = dgvBatchDetails.Rows[batchRow].Cells[2].Value.ToString();
                    string str1 = dgvBatchDetails.Rows[batchRow].Cells[0].Value.ToString().Trim();
                    string str2 = "";
                    // When a row is being modified, str2 is that row's batch from column 4, so the
                    // test below can tell whether the same batch was picked again.
                    if (flag)
                        str2 = dgv1.Rows[rowno].Cells[4].Value.ToString().Trim();
                    // Re-picking the batch of the row under modification adds that row's columns 7
                    // and 8 back onto the batch stock, so its own quantity is not counted against
                    // it; e.g. stock 10 with 3 and 1 on the row shows 14.
                    if (StatusCheck == true && flag == true && str1.CompareTo(str2) == 0)
                        txtAvlQty.Text = (Convert.ToSingle(dgvBatchDetails.Rows[batchRow].Cells[4].Value) + Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) + Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value)).ToString();
                    else
                        txtAvlQty.Text = dgvBatchDetails.Rows[batchRow].Cells[4].Value.ToString();
                    txtMfg.Text = dgvBatchDetails.Rows[batchRow].Cells[5].Value.ToString();
                    // Bundle products take their rate straight from mBundleProduct; single quotes
                    // in the code are doubled so it stays one SQL string literal. Other products
                    // go through fillSaleRate.
                    if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                        fillSaleRate();
                    else
                        txtRate.Text = GeneralClass.FindCode("Select BprdSaleRate from mBundleProduct Where BprdCode='" + (CodePrd ?? "").Replace("'", "''") + "' ", "mBundleProduct");
                    dgvBatchDetails.Visible = false;
                    // With serial numbers required both globally and for this product, quantity is
                    // fixed at 1 and focus skips to the rate.
                    if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
                    {
                        txtQty.Text = "1";
                        txtRate.Focus();
                    }
                    else
                        txtQty.Focus();
                    // The available quantity is appended to the product label each time a batch is
                    // confirmed.
                    lblProductWithPack.Text = lblProductWithPack.Text + " (Avl.Qty. = " + txtAvlQty.Text + ")";
                }
            }
            catch (Exception ex) { }
        }

        //To Avoid Other Than numbers and Decimal Digits.
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is a control character, so it also passes the filter below; an empty quantity
            // becomes 0 so later conversions of txtQty succeed. RTL and WRB company types skip the
            // free box.
            dgvBatchDetails.Visible = false;
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtQty.Text == "")
                    txtQty.Text = "0";
                if (GeneralClass.CompType == "RTL" || GeneralClass.CompType == "WRB")
                    txtRate.Focus();
                else
                    txtFree.Focus();
            }
            // Only digits, a single point and control keys get through.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            // Typing over a selection replaces it, so the limit applies only when nothing is
            // selected: once three digits follow the point, e.g. "2.125" (".125" is four
            // characters), further keys are refused.
            if (!char.IsControl(e.KeyChar) && this.txtQty.SelectionLength == 0)
            {
                if (this.txtQty.Text.IndexOf('.') > -1 && this.txtQty.Text.Substring(this.txtQty.Text.IndexOf('.')).Length >= 4)
                    e.Handled = true;
            }
        }

        //To Avoid Other Than numbers and Decimal Digits.
        private void txtFree_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter logic sits in a try whose catch is empty, so a non-numeric box just
            // abandons the step; the key filter below runs in every case.
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Entry type 0 is checked against stock; any other type sets the available
                    // quantity to quantity plus free, so the row matches it exactly.
                    if (cbEntryType.SelectedIndex == 0)
                    {
                        if (GeneralClass.SerialNosReqrd == "False")
                        {
                            // Without serial numbers, a warning appears when quantity plus free
                            // exceeds stock or quantity is 0; e.g. stock 10, qty 8, free 3 gives
                            // 11 and a warning.
                            if ((Convert.ToSingle(txtAvlQty.Text) < (Convert.ToSingle(txtQty.Text) + Convert.ToSingle(txtFree.Text))) || Convert.ToSingle(txtQty.Text) == 0)
                                    MessageBox.Show("Check Qty + Free should not exceed " + txtAvlQty.Text + " ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        // In serial-number mode the batch grid is shown and one grid row is needed
                        // per unit; ProductRowAddModify later adds one product row for each row
                        // ticked in column 6. Convert.ToInt32 refuses decimal text, which ends in
                        // the empty catch.
                        if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
                        {
                            dgvBatchDetails.Visible = true;
                            dgvBatchDetails.Focus();
                            int Count = Convert.ToInt32(txtQty.Text) + Convert.ToInt32(txtFree.Text);
                            // E.g. qty 3 and free 1 need four rows; with only three, focus returns
                            // to txtFree and nothing is ticked.
                            if (Count > dgvBatchDetails.Rows.Count)
                            {
                                txtFree.Focus();
                                MessageBox.Show("Check Entered Quantity", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                for (int i = 0; i < Count; i++)
                                {
                                    dgvBatchDetails.Rows[i].Cells[6].Value = true;
                                }
                            }
                        }
                        else
                            txtDisc.Focus();
                    }
                    else
                    {
                        txtAvlQty.Text = (Convert.ToSingle(txtQty.Text) + Convert.ToSingle(txtFree.Text)).ToString();
                        txtDisc.Focus();
                    }
                }
            }
            catch (Exception ex) { }
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && this.txtFree.SelectionLength == 0)
            {
                if (this.txtFree.Text.IndexOf('.') > -1 && this.txtFree.Text.Substring(this.txtFree.Text.IndexOf('.')).Length >= 4)
                    e.Handled = true;
            }
        }

        //To Avoid Other Than numbers - Decimal Digits and '-' .
        private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter goes to MRP only while that box is enabled, otherwise straight to the rate.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtMRP.Enabled == true)
                    txtMRP.Focus();
                else
                    txtRate.Focus();
            }
            // Discount accepts digits, one point and one minus.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-' )
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1) e.Handled = true;
            // Two decimals at most; once a minus is present the text from it onward is capped at
            // three characters, e.g. "-12".
            if (!char.IsControl(e.KeyChar) && this.txtDisc.SelectionLength == 0)
            {
                if (this.txtDisc.Text.IndexOf('.') > -1 && this.txtDisc.Text.Substring(this.txtDisc.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
                if (this.txtDisc.Text.IndexOf('-') > -1 && this.txtDisc.Text.Substring(this.txtDisc.Text.IndexOf('-')).Length >= 3)
                    e.Handled = true;
            }
        }

        //To Avoid Other Than numbers and Decimal Digits.
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as quantity but with two decimals: in "12.99" the part ".99" is three
            // characters, so another digit is refused.
            if (e.KeyChar == (char)Keys.Enter)
                txtRate.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;

            if (!char.IsControl(e.KeyChar) && this.txtMRP.SelectionLength == 0)
            {
                if (this.txtMRP.Text.IndexOf('.') > -1 && this.txtMRP.Text.Substring(this.txtMRP.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
        }

        //To Avoid Other Than numbers and Decimal Digits.
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Cases = (quantity + free) / pack size, where the pack is QtyCase from
                    // V_ProMas and bundles use 1. A pack of 0 or a non-numeric box throws, and the
                    // catch shows the message.
                    decimal CpackQty = 1;
                    if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                        CpackQty = Convert.ToDecimal(GeneralClass.FindCode("Select QtyCase from V_ProMas where PrdCode = '" + (CodePrd ?? "").Replace("'", "''") + "'", "V_ProMas"));
                    decimal tt = (Convert.ToDecimal(txtQty.Text) + Convert.ToDecimal(txtFree.Text)) / Convert.ToDecimal(CpackQty);
                    // Convert.ToInt64 rounds to the nearest whole number, halves to even: 25 + 5
                    // with pack 12 gives 2.5 and 2 cases, with pack 8 gives 3.75 and 4.
                    long ss = Convert.ToInt64(tt);
                    txtProductCase.Text = ss.ToString();

                    // RTL companies commit the row at once; others open the tab for tax, rupee
                    // discount or remarks, and the row is committed later by Enter in the second
                    // remark box.
                    if (GeneralClass.CompType == "RTL")
                    {
                        ProductRowAddModify();
                        txtProduct.Focus();
                    }
                    else
                    {
                        tabControl1.Visible = true;
                        dgvLastTranDetails.Visible = false;
                        if (GeneralClass.CompTaxType == "PROD")
                            cbProductTax.Focus();
                        else
                        {
                            if (GeneralClass.DiscInRsReqrd == "True")
                                txtDiscInRs.Focus();
                            else
                                txtProdRemark1.Focus();
                        }
                    }
                    // For C & F with product-wise tax, txtRate2 = MRP less its included tax, less
                    // 20%, rounded to 2 places: MRP 118 with tax 18 gives 118 / 1.18 = 100, then
                    // 80. txtProductTax must hold a number here or the catch reports it.
                    if(GeneralClass.CompSubType == "C & F" &&  GeneralClass.CompTaxType == "PROD")
                    {
                        decimal tax = ((Convert.ToDecimal(txtMRP.Text))/((Convert.ToDecimal(txtProductTax.Text) / 100) + 1));
                        tax = tax - ((tax * 20) / 100);
                        tax = Math.Round(tax, 2);
                        txtRate2.Text = tax.ToString();
                    }
                }
                // This runs on every key press in the rate box, not only Enter, and resets both
                // excise combos to their first item.
                if ( GeneralClass.BundleReqrd == "True")
                {
                    cbExciseOn.SelectedIndex = 0;
                    cbExciseMRPType.SelectedIndex = 0;
                }
                // Rate accepts digits and one point with at most two decimals, under the same
                // selection rule as quantity.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
              
                // only allow one decimal point
                if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
                if (!char.IsControl(e.KeyChar) && this.txtRate.SelectionLength == 0)
                {
                    if (this.txtRate.Text.IndexOf('.') > -1 && this.txtRate.Text.Substring(this.txtRate.Text.IndexOf('.')).Length >= 3)
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //Update In Grid For Product Remark Fields.
        private void txtProdRemark1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the first remark moves to the second; Enter in the second commits the row.
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtProdRemark2.Focus();
            }
        }
        //Update In Grid For Product Remark Fields.
        private void txtProdRemark2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Moving focus to the product box also triggers txtProdRemark2_Leave, which redoes
                // bill-wise tax on the totals just recomputed.
                ProductRowAddModify();
                txtProduct.Focus();
            }
        }

        //On Select Order No
        private void txtOrderNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key here hides the batch and last-transaction grids.
            dgvLastTranDetails.Visible = false;
            dgvBatchDetails.Visible = false;
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter walks the dispatch fields in a fixed chain: order date, challan no and
                // date, transporter, way bill, case, weight, LR no and date, then due days.
                dtpOrderDate.Focus();
            }
        }

        //On Select Order Date
        private void dtpOrderDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtChallanNo.Focus();
            }
        }


        //Chalan No & Date.
        private void txtChallanNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                dtpChallanDate.Focus();
            }
        }

        //Show Transport
        private void dtpChallanDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbTransporter.Focus();
            }
        }
        //Show Way bill.
        private void cbTransporter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Space clears the transporter selection instead of typing a space.
            if (e.KeyChar == (char)Keys.Enter)
                txtWayBill.Focus();
            else if (e.KeyChar == (char)Keys.Space)
                cbTransporter.SelectedIndex = -1;
        }
        //Show Case No.
        private void txtWayBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtCase.Focus();
        }
        //Show Weight 
        private void txtCase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtWeight.Focus();
            // The case box accepts whole numbers only.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        //Show LR Details
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtLRNo.Focus();
        }
        //Show LR Date
        private void txtLRNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpLRDate.Focus();
        }

        //Due Days
        private void dtpLRDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtDueDays.Focus();
        }

        //Remarks
        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter from remarks moves to the freight head.
            if (e.KeyChar == (char)Keys.Enter)
                cbFreghtHead.Focus();
        }

        //To Avoid Other Than numbers and Decimal Digits.
        private void txtDiscountPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Bill discount percent takes digits and one point, with two decimals at most.
            if (e.KeyChar == (char)Keys.Enter)
                cbOther.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && this.txtDiscountPer.SelectionLength == 0)
            {
                if (this.txtDiscountPer.Text.IndexOf('.') > -1 && this.txtDiscountPer.Text.Substring(this.txtDiscountPer.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Space clears the freight head and also FreightCode, so the code does not outlive the
        /// cleared selection.
        /// </summary>
        private void cbFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtFreight.Focus();
            else if (e.KeyChar == (char)Keys.Space)
            {
                cbFreight.SelectedIndex = -1;
                FreightCode = "";
            }
        }

        /// <summary>
        /// Freight accepts digits, points and minus with two decimals; with a minus present the
        /// text from it is capped at 8 characters, e.g. "-1234.56".
        /// </summary>
        private void txtFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbMisc.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && this.txtFreight.SelectionLength == 0)
            {
                if (this.txtFreight.Text.IndexOf('.') > -1 && this.txtFreight.Text.Substring(this.txtFreight.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
                if (this.txtFreight.Text.IndexOf('-') > -1 && this.txtFreight.Text.Substring(this.txtFreight.Text.IndexOf('-')).Length >= 8)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Space clears the other-charge head and its OtherCode together.
        /// </summary>
        private void cbOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtOther.Focus();
            else if (e.KeyChar == (char)Keys.Space)
            {
                cbOther.SelectedIndex = -1;
                OtherCode = "";
            }
        }
        /// <summary>
        /// Enter moves to excise while that combo is enabled, otherwise back to the freight head.
        /// </summary>
        private void txtOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if(  cbExcise.Enabled)
                    cbExcise.Focus();
                else
                     cbFreight.Focus();
            }
            // One point and one minus, two decimals; the text from the minus is capped at 10
            // characters.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && this.txtOther.SelectionLength == 0)
            {
                if (this.txtOther.Text.IndexOf('.') > -1 && this.txtOther.Text.Substring(this.txtOther.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
                if (this.txtOther.Text.IndexOf('-') > -1 && this.txtOther.Text.Substring(this.txtOther.Text.IndexOf('-')).Length >= 10)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Space clears the misc head and its MiscCode together.
        /// </summary>
        private void cbMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtMisc.Focus();
            else if (e.KeyChar == (char)Keys.Space)
            {
                cbMisc.SelectedIndex = -1;
                MiscCode = "";
            }
        }
        //To Avoid Other Than numbers and Decimal Digits.
        private void txtMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the round box; same filter as freight, with the minus part capped at
            // 8 characters.
            if (e.KeyChar == (char)Keys.Enter)
                txtRound.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && this.txtMisc.SelectionLength == 0)
            {
                if (this.txtMisc.Text.IndexOf('.') > -1 && this.txtMisc.Text.Substring(this.txtMisc.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
                if (this.txtMisc.Text.IndexOf('-') > -1 && this.txtMisc.Text.Substring(this.txtMisc.Text.IndexOf('-')).Length >= 8)
                    e.Handled = true;
            }
        }

        //To Avoid Other Than numbers and Decimal Digits.
        private void txtRound_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Grand = total − (bill discount + returns) + freight + other + misc + round +
                    // tax + extra + excise; e.g. 1000 − 50 + 20 + 30 tax − 0.3 round gives 999.7.
                    // Any non-numeric box throws and the catch shows the message.
                    txtGrand.Focus();
                    txtGrand.Text = "0.00";
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) -
                                                       (Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtReturnAmt.Text)) +
                                                       Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) +
                                                       Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) +
                                                       Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExtra.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                    // Excise, grand and tax are rounded to 2 places through float for display;
                    // grand was already summed from the unrounded excise and tax.
                    float exc = Convert.ToSingle(txtExcise.Text);
                    exc = (float)(Math.Round(exc, 2));
                    float gr = Convert.ToSingle(txtGrand.Text);
                    gr = (float)(Math.Round(gr, 2));
                    txtExcise.Text = exc.ToString();
                    txtGrand.Text = gr.ToString();
                    float tt = Convert.ToSingle(txtTax.Text);
                    tt = (float)(Math.Round(tt, 2));
                    txtTax.Text = tt.ToString();
                }

                // Round accepts one point and one minus, two decimals, and the text from the minus
                // is capped at 5 characters, e.g. "-0.49".
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-' )
                {
                    e.Handled = true;
                }

                // only allow one decimal point
                if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
                if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1) e.Handled = true;
                if (!char.IsControl(e.KeyChar) && this.txtRound.SelectionLength == 0)
                {
                    if (this.txtRound.Text.IndexOf('.') > -1 && this.txtRound.Text.Substring(this.txtRound.Text.IndexOf('.')).Length >= 3)
                        e.Handled = true;
                    if (this.txtRound.Text.IndexOf('-') > -1 && this.txtRound.Text.Substring(this.txtRound.Text.IndexOf('-')).Length >= 5)
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enter goes to pay type while it is enabled, otherwise to the invoice date.
        /// </summary>
        private void cbInvoiceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cbPayType.Enabled)
                    cbPayType.Focus();
                else
                    dtpInvoiceDate.Focus();
            }
        }

        /// <summary>
        /// The bill series combo is visited only when MultiSeries is "True".
        /// </summary>
        private void cbPayType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (GeneralClass.MultiSeries == "True")
                    cbBillSeries.Focus();
                else
                    dtpInvoiceDate.Focus();
            }
        }

        private void dtpInvoiceDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Invoice type index 0 leads to a cash-party name, any other to a party.
                if (cbInvoiceType.SelectedIndex == 0)
                    txtCashParty.Focus();
                else
                    txtParty.Focus();
            }
        }
        //Batch No Validation On Stock Inward Entry No
        private bool CheckBatchDuplicacy()
        {
            // Returns false when any row except the last has column 17 equal to CodePrd and
            // trimmed column 4 equal to the trimmed batch box; e.g. product P with batch B1 in row
            // 0 blocks P/B1 but lets P/B2 through. A grid of one row returns true without looking.
            bool ok = true;
            if (dgv1.Rows.Count > 1)
            {
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[17].Value.ToString().CompareTo(CodePrd) == 0 && txtBatchNo.Text.Trim().CompareTo(dgv1.Rows[i].Cells[4].Value.ToString().Trim()) == 0)
                    {
                        ok = false;
                        break;
                    }
                }
            }
            return ok;
        }

        //Empty Product Controls after Adding and Modifying Row
        private void ControlEmptyAfterRowAddModi()
        {
            // Resets the line boxes for the next product: quantity goes empty while free, rates
            // and discounts go to zero text, and CodePrd is cleared.
            txtProduct.Text = "";
            txtDiscInRs.Text = "0.00";
            Unit = "";
            txtAvlQty.Text = "0";
            txtQty.Text = "";
            txtFree.Text = "0";
            txtDisc.Text = "0.00";
            txtRate.Text = "0.00";
            txtRate2.Text = "0.00";
            txtMRP.Text = "0.00";
            txtProductCase.Text = "1";
            // Replacement (index 2) keeps the batch number for the next line.
            if (cbEntryType.SelectedIndex != 2)//Replacement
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

        //Add or Modify Product Row and Recalculate Totals
        private void ProductRowAddModify()
        {
            // Hides the tax/remark tab. rno counts the rows before the last grid row, so 0 means
            // no product row has been added yet.
            tabControl1.Visible = false;
            rno = dgv1.Rows.Count - 1;
            decimal TotalQty = Convert.ToDecimal(txtQty.Text) + Convert.ToDecimal(txtFree.Text);
            // In serial-number mode the available quantity is overwritten with 500 before the row
            // is added.
            if (GeneralClass.SerialNosReqrd == "True")
                txtAvlQty.Text = "500";
            // A row is added or modified only when product and batch are filled and quantity plus
            // free is above zero; the totals below are recomputed either way.
            if (txtProduct.Text != "" && TotalQty > 0 && txtBatchNo.Text != "")
            {
                if (flag == false)   // Add Row
                {
                    bool ok = CheckBatchDuplicacy();
                    if (ok)
                    {
                        if (GeneralClass.CompTaxType == "PROD" && GeneralClass.CompType != "GEN")
                        {
                            // With product-wise tax (not GEN), each new row's tax must start with
                            // the same character as row 0's column 13; the first row sets that
                            // character.
                            if (rno == 0 || cbProductTax.Text.Substring(0, 1).CompareTo(dgv1.Rows[0].Cells[13].Value.ToString().Substring(0, 1)) == 0)
                                PrdRowAdd(txtBatchNo.Text);
                            else
                                MessageBox.Show("Wrong Tax Seletion", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // Serial mode adds one product row per batch-grid row ticked in column
                            // 6, passing that row's column 0; Replacement and Negative entries add
                            // one row with txtBatchNo instead.
                            if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
                            {
                                if (cbEntryType.Text != "Replacement" && cbEntryType.Text != "Negative")
                                {
                                    for (int i = 0; i < dgvBatchDetails.Rows.Count - 1; i++)
                                    {
                                        if (Convert.ToBoolean(dgvBatchDetails.Rows[i].Cells[6].Value))
                                            PrdRowAdd(dgvBatchDetails.Rows[i].Cells[0].Value.ToString());
                                    }
                                }
                                else
                                    PrdRowAdd(txtBatchNo.Text);
                            }
                            else
                                PrdRowAdd(txtBatchNo.Text);
                        }
                    }
                    else
                        MessageBox.Show(" " + txtProduct.Text + " with " + GeneralClass.BatchHeading + "  " + txtBatchNo.Text + " is Already Added", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                    PrdRowModify();
                // The boxes are cleared even when the duplicate or tax check refused the row.
                ControlEmptyAfterRowAddModi();
            }
            else
                MessageBox.Show("Check Product/Quantity/Batch", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // Total and grand both start from the current value of the amount field.
            txtTotalAmount.Text = Convert.ToString(amount);
            txtGrand.Text = Convert.ToString(amount);
            if (GeneralClass.CompTaxType == "BILL")
            {
                // Bill-wise: excise % is the TaxPer of the dtExcMasters row whose ExciseName
                // equals the cbExcise text, and First throws when none matches. Excise = % ×
                // (total − bill discount) / 100.
                txtExcisePer.Text = (dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text)
                                                                                               .Select(d => d["TaxPer"].ToString())
                                                                                                .First()
                                                                                                ).ToString();
                txtExcise.Text = ((Convert.ToDecimal(txtExcisePer.Text) * ((Convert.ToDecimal(txtTotalAmount.Text)) - Convert.ToDecimal(txtDiscountBill.Text))) / 100).ToString();


                // Tax is charged on that base plus excise: total 1000, discount 100 and excise 10%
                // give 90, then tax 5% of 990 gives 49.5.
                txtTaxPer.Text = (dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text)
                                                                                               .Select(d => d["TaxPer"].ToString())
                                                                                                .First()
                                                                                                ).ToString();
                txtTax.Text = ((Convert.ToDecimal((txtTaxPer.Text)) * ((Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) + Convert.ToDecimal(txtExcise.Text))) / 100).ToString();
                TaxCalcBillWise();
            }
            else
            {
                // Product-wise: grand = total + freight + other + misc + round + tax + excise.
                // Unlike the round box's Enter, bill discount and returns are not deducted here.
                // Excise, tax and grand are rounded to 2 places through float.
                float ex = Convert.ToSingle(txtExcise.Text);
                ex = (float)(Math.Round(ex, 2));
                txtExcise.Text = ex.ToString();
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) +
                                                   Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) +
                                                   Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) +
                                                   Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float t = Convert.ToSingle(txtTax.Text);
                t = (float)(Math.Round(t, 2));
                txtTax.Text = t.ToString();
                float g = Convert.ToSingle(txtGrand.Text);
                g = (float)(Math.Round(g, 2));
                txtGrand.Text = g.ToString();
            }

            //Add Case No
            if (GeneralClass.CaseCalcAutoReqrd == "True")
            {
                // Case count = the sum of column 24 over all rows but the last, each converted to
                // Int16.
                int i = 0;
                int k = 0;
                for (k = 0; k < dgv1.Rows.Count - 1; k++)
                {
                    i += Convert.ToInt16(dgv1.Rows[k].Cells[24].Value);
                }
                txtCase.Text = i.ToString();
            }
        }

        /// <summary>
        /// On leaving, bill-wise tax is redone only when a product row exists and the total is
        /// positive; focus then returns to the product box.
        /// </summary>
        private void txtProdRemark2_Leave(object sender, EventArgs e)
        {
            if (dgv1.Rows.Count > 1 && Convert.ToSingle(txtTotalAmount.Text) > 0)
            {
                if (GeneralClass.CompTaxType == "BILL")
                {
                    TaxCalcBillWise();
                }
            }
            txtProduct.Focus();
        }

        /// <summary>
        /// Runs only when SaleBillAutoRound is "True". Grand is rebuilt from the same parts as the
        /// round box's Enter, except the round itself, so a previous round is not added twice. The
        /// fraction then goes to txtRound and the whole number to txtGrand.
        /// </summary>
        private void AutoRound()
        {
            if(GeneralClass.SaleBillAutoRound == "True")
            {
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) -
                                                  (Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtReturnAmt.Text)) +
                                                  Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) +
                                                  Convert.ToDecimal(txtMisc.Text) +
                                                  Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtExtra.Text)).ToString();
                float gr = Convert.ToSingle(txtGrand.Text);
                gr = (float)(Math.Round(gr, 2));
                // Convert.ToInt32 rounds to the nearest whole number, so rem falls between -0.5
                // and 0.5. For example, 1234.37 gives a grand total of 1234 and a Round of -0.37,
                // while 1234.62 gives 1235 and 0.38.
                int grand = Convert.ToInt32(gr);
                // rem is taken from the unrounded grand text, not from gr, and is rounded to 2
                // places only for display.
                float rem = Convert.ToSingle(txtGrand.Text) - grand;
                if (rem < 0.50)
                {
                    rem = (float)Math.Round(rem, 2);
                    txtRound.Text = (-rem).ToString();
                    txtGrand.Text = grand.ToString();
                }
                else
                {
                    // Reached only when rem is exactly 0.5, since Convert.ToInt32 rounds halves to
                    // even: 1234.5 gives 1234, so Round becomes 0.5 and grand 1235.
                    rem = (float)Math.Round(rem, 2);
                    txtRound.Text = (1 - rem).ToString();
                    txtGrand.Text = (grand + 1).ToString();
                }
            }            
        }
    }
}
