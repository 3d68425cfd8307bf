/*
 * Handles the keyboard, leave and change events of the sale entry form. It fills blank number
 * boxes with defaults, filters keystrokes, moves focus along the entry order on Enter and Up, and
 * checks values as the user leaves a field. Several handlers read product rows through
 * GeneralClass queries keyed by the shared CodePrd field, and warn when a discount, rate or margin
 * is out of range. Others keep the bundle, batch, challan and dues-adjustment grids in step; the
 * dues handler draws the shared AmtForAdjst balance down against the grand total. Company settings
 * held as "True"/"False" strings in GeneralClass decide which fields are shown, enabled or
 * visited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        #region Event Code

        /// <summary>
        /// Warns when the line's rupee discount is larger than the line's full value (rate times
        /// quantity in base units). It only warns; the entered discount is kept either way.
        /// </summary>
        private void txtDiscInRs_Leave(object sender, EventArgs e)
        {
            if (txtDiscInRs.Text.Trim() == "")
                txtDiscInRs.Text = "0";
            // Text that will not parse as a number skips the check; only blank is turned into zero
            // first.
            decimal discInRs;
            if (decimal.TryParse(txtDiscInRs.Text, out discInRs) && discInRs > Convert.ToDecimal(0))
            {
                try
                {
                    // With bundles turned off, the product master view is always used. With
                    // bundles on, company index 1 switches to the bundle product table, which has
                    // no QtyBox column. Reading QtyBox then throws, the catch ends the check, and
                    // no warning is shown for bundle lines.
                    if (GeneralClass.BundleReqrd == "False")
                        SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, SerialNo, ProductType from V_ProMas Where PrdCode='" + CodePrd.Replace("'", "''") + "' ";
                    else
                    {
                        if (cbCompany.SelectedIndex != 1)
                            SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, SerialNo, ProductType from V_ProMas Where PrdCode='" + CodePrd.Replace("'", "''") + "' ";
                        else
                            SQL = " Select BprdUsrCode, BundleProduct, BprdPackSize, Unit from mBundleProduct Join mUnit on mBundleProduct.BprdUntCode=mUnit.UntCode  Where BprdCode='" + CodePrd.Replace("'", "''") + "' ";
                    }

                    DataTable dtBillProd = GeneralClass.SelectionQuery(SQL);

                    // Converts the entry to base units: boxes times units per box plus loose
                    // units. Example: txtQty 2, QtyBox 10, txtQty2 3 gives 23.
                    Decimal QtyMain = (Convert.ToDecimal(txtQty.Text) * Convert.ToDecimal(dtBillProd.Rows[0]["QtyBox"])) + Convert.ToDecimal(txtQty2.Text);

                    // Example: with 23 units at a rate of 5 the line is worth 115, so a discount
                    // of 120 warns and 115 does not.
                    if (Convert.ToDecimal(txtDiscInRs.Text) > (Convert.ToDecimal(txtRate.Text) * QtyMain))
                        System.Windows.Forms.MessageBox.Show("Check Discount Amount", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Enter moves on to the company box. Every other key passes only if it is a control key, a
        /// digit or a comma.
        /// </summary>
        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbCompany.Focus();

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != ',')
                e.Handled = true;
        }

        /// <summary>
        /// On Enter, turns the bill discount amount into a percentage and reruns DiscCalc, then
        /// filters keys to digits, one point, one minus sign and at most two decimals. Enter is a
        /// control key, so the filters never block it. A blank discount box makes the Convert call
        /// throw here, because it is read before the TryParse on the total.
        /// </summary>
        private void txtDiscountBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbOther.Focus();

                decimal totalAmt;
                if (Convert.ToDecimal(txtDiscountBill.Text) != Convert.ToDecimal(0) && decimal.TryParse(txtTotalAmount.Text, out totalAmt) && totalAmt != Convert.ToDecimal(0))
                {
                    // Bill discount amount becomes a percentage of the total. Example: 50 off a
                    // total of 1000 gives 5. A zero or blank total skips this
                    // calculation.
                    txtDiscountPer.Text = (Convert.ToDecimal(txtDiscountBill.Text) * Convert.ToDecimal(100) / Convert.ToDecimal(txtTotalAmount.Text)).ToString();
                    // Cuts the percentage to two places before DiscCalc uses it. Example: 33 off
                    // 900 is 3.666…, stored as 3.67.
                    txtDiscountPer.Text = Math.Round(Convert.ToDecimal(txtDiscountPer.Text), 2).ToString();
                    //DEFINE METHOD FOR DISCOUNT CALCULATION IN PERCENTAGE
                    DiscCalc();
                }
            }

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
                e.Handled = true;

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)  //avoid two .
                e.Handled = true;
            if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1)  //avoid two -
                e.Handled = true;

            //Format to 2 digit after decimal
            if (!char.IsControl(e.KeyChar) && txtDiscountBill.SelectionLength == 0)
            {
                // The substring from the point includes the point itself, so a length of 3 means
                // two decimals are already typed. Example: "12.34" gives ".34", and a further
                // digit is refused. The check runs only when no text is selected, so a selection
                // can still be typed over.
                if (txtDiscountBill.Text.IndexOf('.') > -1 && (txtDiscountBill.Text.Substring(txtDiscountBill.Text.IndexOf('.'))).Length >= 3)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Enter closes the entry-type panel and moves on to the company box.
        /// </summary>
        private void cbEntryType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                pnlEntryType.Visible = false;
                cbCompany.Focus();
            }
        }

        /// <summary>
        /// Enter warns when the batch number is blank. Focus then moves on to the manufacture date
        /// if it is shown, or to quantity if it is not.
        /// </summary>
        private void txtBatchNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtBatchNo.Text.Trim() == "")
                {
                    MessageBox.Show("Please Enter Batch No", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtBatchNo.Focus();
                }

                if (txtMfg.Visible)
                    txtMfg.Focus();
                else
                    txtQty.Focus();
            }
        }

        /// <summary>
        /// Accepts an expiry date written as MM/YY or MM/YYYY and rewrites it as a two-digit month,
        /// a slash and a four-digit year. Anything else is cleared.
        /// </summary>
        private void txtExp_Leave(object sender, EventArgs e)
        {
            int mm = 0;
            int yyyy = 0;

            try
            {
                // A single-digit month such as "7/…" makes this substring "7/", which does not
                // convert; the catch then clears the box.
                mm = Convert.ToInt32(txtExp.Text.Substring(0, 2));

                // A two-digit year becomes 2000 plus that year. For any length other than 5 or 7,
                // yyyy stays 0, fails the range test below, and the box is cleared.
                if (txtExp.Text.Length == 5)
                {
                    yyyy = Convert.ToInt32(txtExp.Text.Substring(3, 2));
                    yyyy = 2000 + yyyy;
                }
                else if (txtExp.Text.Length == 7)
                    yyyy = Convert.ToInt32(txtExp.Text.Substring(3, 4));

                // The expiry year must lie between the current year and six years ahead. Because
                // the output is always seven characters, leaving the box again parses it the same
                // way.
                if (txtExp.Text.Substring(2, 1) == "/" && mm > 0 && mm <= 12 && (yyyy >= DateTime.Now.Year && yyyy <= DateTime.Now.Year + 6))
                {
                    if (mm >= 10)
                        txtExp.Text = mm + "/" + yyyy;
                    else
                        txtExp.Text = "0" + mm + "/" + yyyy;
                }
                else
                    txtExp.Text = "";
            }
            catch (Exception)
            {
                txtExp.Text = "";
            }
        }

        /// <summary>
        /// Enter moves from the expiry date on to quantity.
        /// </summary>
        private void txtExp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtQty.Focus();
        }

        /// <summary>
        /// A positive return amount shows the replacement label and the return box. Nothing here
        /// hides them again when the amount drops back to zero.
        /// </summary>
        private void txtReturnAmt_TextChanged(object sender, EventArgs e)
        {
            // Blank text is skipped here; txtReturnAmt_Leave puts "0" back when the box is left empty.
            decimal returnAmt;
            if (decimal.TryParse(txtReturnAmt.Text, out returnAmt) && returnAmt > Convert.ToDecimal(0))
            {
                lblReplacement.Visible = true;
                txtReturnAmt.Visible = true;
            }
        }

        /// <summary>
        /// Return moves from the company box to the product box.
        /// </summary>
        private void cbCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtProduct.Focus();
        }

        /// <summary>
        /// After a bundle cell edit, looks up the product code for the name in Column2 and stores
        /// it in Column11. It then caps the Column4 value at the Column5 value. Any failure, such
        /// as a null cell, is caught and the edit is left as it is.
        /// </summary>
        private void dgvBundle_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row count includes the new-row placeholder, so this needs at least one real
                // row.
                if (dgvBundle.Rows.Count > 1)
                {
                    // FindCode runs the lookup by product name, so two products with the same name
                    // resolve to whichever code the query returns.
                    dgvBundle.CurrentRow.Cells[(int)dgv.Column11].Value = GeneralClass.FindCode("Select PrdCode from mProduct Where Product='" + dgvBundle.CurrentRow.Cells[(int)dgv.Column2].Value.ToString().Replace("'", "''") + "'", "mProduct");

                    // Example: if Column4 holds 12 and Column5 holds 10, Column4 is set back to
                    // 10.
                    if (Convert.ToInt32(dgvBundle.CurrentRow.Cells[(int)dgv.Column4].Value) > Convert.ToInt32(dgvBundle.CurrentRow.Cells[(int)dgv.Column5].Value))
                        dgvBundle.CurrentRow.Cells[(int)dgv.Column4].Value = dgvBundle.CurrentRow.Cells[(int)dgv.Column5].Value;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Delete asks for confirmation and removes the current bundle row. The grid's empty new
        /// row is never removed.
        /// </summary>
        private void dgvBundle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                DialogResult dr = MessageBox.Show("Do You Want To Remove Selected Product From List ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes && !dgvBundle.CurrentRow.IsNewRow)
                {
                    dgvBundle.Rows.RemoveAt(dgvBundle.CurrentRow.Index);
                }
            }
        }

        /// <summary>
        /// Relabels the challan-selection grid for the chosen sale type, empties it, and refills it
        /// through fillChallanNosInGrid.
        /// </summary>
        private void cbAgainst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sale type index 1 forces the against box back to its first entry and titles the
            // columns for challans. Every other type titles them for orders.
            if (cbSaTypeBCH.SelectedIndex == 1)
            {
                cbAgainst.SelectedIndex = 0;
                lblSelectChallan.Text = "Select Challan No's For Convert Into Bill";
                dgvChallanListForBill.Columns[1].HeaderText = "Challan No.";
                dgvChallanListForBill.Columns[2].HeaderText = "Chh. Date";
            }
            else
            {
                lblSelectChallan.Text = "Select Order No's For Make Bill";
                dgvChallanListForBill.Columns[1].HeaderText = "Order No.";
                dgvChallanListForBill.Columns[2].HeaderText = "Ord. Date";
            }

            // After Clear, only the new-row placeholder can remain, so the loop below, which skips
            // the last row, has nothing left to remove.
            dgvChallanListForBill.Rows.Clear();
            if (dgvChallanListForBill.Rows.Count > 1)
            {
                for (int i = dgvChallanListForBill.Rows.Count - 2; i >= 0; i--)
                {
                    dgvChallanListForBill.Rows.RemoveAt(i);
                }
            }

            fillChallanNosInGrid();
        }

        /// <summary>
        /// Entry types 1 to 3 enable the batch, manufacture and expiry boxes; any other type
        /// disables them.
        /// </summary>
        private void cbEntryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Type 2 is refused when negative stock is not allowed. Setting SelectedIndex raises
            // this event again with index 0, and that call disables the batch fields.
            if (cbEntryType.SelectedIndex == 2 && GeneralClass.NegativeStockReqrd == "False")
                cbEntryType.SelectedIndex = 0;

            if (cbEntryType.SelectedIndex == 1 || cbEntryType.SelectedIndex == 2 || cbEntryType.SelectedIndex == 3)
            {
                txtBatchNo.Enabled = true;
                txtMfg.Enabled = true;
                txtExp.Enabled = true;
            }
            else
            {
                txtBatchNo.Enabled = false;
                txtMfg.Enabled = false;
                txtExp.Enabled = false;
            }
        }

        /// <summary>
        /// Enter moves on to the first visible or enabled field after the product tax: excise,
        /// second rate, rupee discount, then remark.
        /// </summary>
        private void cbProductTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cbProductExcise.Visible)
                    cbProductExcise.Focus();
                else if (txtRate2.Visible)
                    txtRate2.Focus();
                else if (txtDiscInRs.Visible)
                    txtDiscInRs.Focus();
                else
                    txtProdRemark1.Focus();
            }
        }

        /// <summary>
        /// Enter moves on from excise in the same order, skipping the excise box.
        /// </summary>
        private void cbProductExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtRate2.Visible)
                    txtRate2.Focus();
                else if (txtDiscInRs.Visible)
                    txtDiscInRs.Focus();
                else
                    txtProdRemark1.Focus();
            }
        }

        /// <summary>
        /// Enter moves from the freight detail on to the extra-charge head.
        /// </summary>
        private void txtFreightDetail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbExtra.Focus();
        }

        /// <summary>
        /// Enter moves on to the extra amount. Space clears both the chosen extra head and its code
        /// held in ExtraCode.
        /// </summary>
        private void cbExtra_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtExtra.Focus();
            else if (e.KeyChar == (char)Keys.Space)
            {
                cbExtra.SelectedIndex = -1;
                ExtraCode = "";
            }
        }

        /// <summary>
        /// Puts "0" in a blank extra amount so GrandTotalCalc can read it, then recalculates the
        /// grand total each time the box is left.
        /// </summary>
        private void txtExtra_Leave(object sender, EventArgs e)
        {
            if (txtExtra.Text.Trim() == "")
                txtExtra.Text = "0";

            GrandTotalCalc();
        }

        /// <summary>
        /// Enter moves on to the issue date-time, then keys are filtered to digits, one decimal
        /// point and at most two decimals.
        /// </summary>
        private void txtExtra_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtInvoiceIssueDateTime.Focus();

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)  //avoid two .
                e.Handled = true;

            //Format to 2 digit after decimal
            if (!char.IsControl(e.KeyChar) && txtExtra.SelectionLength == 0)
            {
                // Same two-decimal rule as for the bill discount: ".xx" already present blocks
                // further typing unless text is selected.
                if (txtExtra.Text.IndexOf('.') > -1 && (txtExtra.Text.Substring(txtExtra.Text.IndexOf('.'))).Length >= 3)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Enter moves from the freight head on to the extra-charge head.
        /// </summary>
        private void cbFreghtHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbExtra.Focus();
        }

        /// <summary>
        /// Typing exactly SAVE and pressing Enter, then confirming, re-saves every invoice through
        /// AllBillsReSave. The confirmation text says this clears all adjustments.
        /// </summary>
        private void txtReSave_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtReSave.Text.Trim() == "SAVE")
                {
                    DialogResult dsl = MessageBox.Show("Are you sure to Re-Save All Invoices ??? \n\n It Will Clear All Adjustment & Set On New Ref" , "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                    if (dsl == DialogResult.Yes)
                    {
                        // AllBillsReSaveMode is true only for the length of the re-save call. Code
                        // that checks it can tell a bulk re-save from a normal one.
                        AllBillsReSaveMode = true;
                        AllBillsReSave();
                        AllBillsReSaveMode = false;

                        MessageBox.Show("All Bills Successfully Re-Saved ", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Entering the batch box loads the product's last transactions through fillLastTrans.
        /// </summary>
        private void txtBatchNo_Enter(object sender, EventArgs e)
        {
            fillLastTrans();
        }

        /// <summary>
        /// Rows painted red keep a red highlight when selected, so the selection colour does not
        /// hide them.
        /// </summary>
        private void dgvBatchDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvBatchDetails.CurrentRow.DefaultCellStyle.BackColor == System.Drawing.Color.Red)
                {
                    dgvBatchDetails.CurrentRow.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hides the print panel. The form is reset only when StatusCheck is false and the bill
        /// list is not showing.
        /// </summary>
        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            panelPrint.Visible = false;
            if (!StatusCheck)
                if (!dgvList.Visible)
                    Form_Reset();
        }

        /// <summary>
        /// Copies the TaxPer of the excise entry whose name matches the box text. First throws when
        /// no name matches, which shows the warning.
        /// </summary>
        private void cbProductExcise_Leave(object sender, EventArgs e)
        {
            try
            {
                txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["TaxPer"].ToString()).First();
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Select Excise Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sale type 0 with multiple series on loads sub-series and selects the first. Any other
        /// case clears the series box and refills it with fillSeries.
        /// </summary>
        private void cbSaTypeBCH_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbSaTypeBCH.SelectedIndex == 0 && GeneralClass.MultiSeries == "True")
                {
                    fillSubSeries();
                    // Selecting index 0 throws when fillSubSeries adds nothing; the catch shows
                    // the series warning.
                    cbBillSeries.SelectedIndex = 0;
                }
                else
                {
                    cbBillSeries.Items.Clear();
                    fillSeries();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please Check Series", "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Same MM/YY or MM/YYYY parsing and rewriting as the expiry date. Here the year must lie
        /// from five years back to one year ahead of the current year.
        /// </summary>
        private void txtMfg_Leave(object sender, EventArgs e)
        {
            int mm = 0;
            int yyyy = 0;

            try
            {
                mm = Convert.ToInt32(txtMfg.Text.Substring(0, 2));

                if (txtMfg.Text.Length == 5)
                {
                    yyyy = Convert.ToInt32(txtMfg.Text.Substring(3, 2));
                    yyyy = 2000 + yyyy;
                }
                else if (txtMfg.Text.Length == 7)
                    yyyy = Convert.ToInt32(txtMfg.Text.Substring(3, 4));

                if (txtMfg.Text.Substring(2, 1) == "/" && mm > 0 && mm <= 12 && (yyyy >= DateTime.Now.Year - 5 && yyyy <= DateTime.Now.Year + 1))
                {
                    if (mm >= 10)
                        txtMfg.Text = mm + "/" + yyyy;
                    else
                        txtMfg.Text = "0" + mm + "/" + yyyy;
                }
                else
                    txtMfg.Text = "";
            }
            catch (Exception)
            {
                txtMfg.Text = "";
            }
        }

        /// <summary>
        /// Enter moves on to the expiry date. Keys are limited to digits and a single slash.
        /// </summary>
        private void txtMfg_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtExp.Focus();

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '/')
                e.Handled = true;

            if (e.KeyChar == '/' && (sender as TextBox).Text.IndexOf('/') > -1)  //avoid two /
                e.Handled = true;
        }

        /// <summary>
        /// Enter moves on to the first shown or enabled field among the second and third discounts,
        /// product tax, second rate and rupee discount, ending at the remark. Only digits and
        /// control keys are typed.
        /// </summary>
        private void txtProductCase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtDisc2Per.Visible)
                    txtDisc2Per.Focus();
                else if (txtDisc3Per.Visible)
                    txtDisc3Per.Focus();
                else if (cbProductTax.Enabled)
                    cbProductTax.Focus();
                else if (txtRate2.Visible)
                    txtRate2.Focus();
                else if (txtDiscInRs.Visible)
                    txtDiscInRs.Focus();
                else
                    txtProdRemark1.Focus();
            }

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// A blank case count becomes 1, unlike the other boxes here, which default to 0.
        /// </summary>
        private void txtProductCase_Leave(object sender, EventArgs e)
        {
            if (txtProductCase.Text.Trim() == "")
                txtProductCase.Text = "1";
        }

        /// <summary>
        /// Enter moves from the serial number on to the invoice date; only digits are typed.
        /// </summary>
        private void txtSno_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpInvoiceDate.Focus();

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Compares the entered rate with the product's cost and with cost plus its minimum margin,
        /// and asks before keeping a rate below either. It can also show cost and margin after all
        /// discounts. Any failure, such as no product row or a zero quantity, ends the check
        /// without a message.
        /// </summary>
        private void txtRate_Leave(object sender, EventArgs e)
        {
            try
            {
                SQL = " Select PrdCode, MinMarginPer, PackSize, ProductType from V_ProMas Where PrdCode='" + CodePrd.Replace("'", "''") + "' ";
                DataTable dtItem = GeneralClass.SelectionQuery(SQL);

                if (txtRate.Text.Trim() == "")
                    txtRate.Text = "0";

                // CHECK SALE ON LOSS COST
                Decimal AvgCost = Convert.ToDecimal(GeneralClass.FindCode("Select Max(PrdlCost) as Cost from tProductLedger Where PrdlPrdCode='" + CodePrd.Replace("'", "''") + "' and PrdlBatchNo='" + txtBatchNo.Text.Replace("'", "''") + "' and PrdlTranType !='Sale' ", "tProductLedger"));

                // For plywood products in a plywood company, the cost is divided by PackSize to
                // bring it to the unit the rate is entered in.
                if (dtItem.Rows[0]["ProductType"].ToString().Trim().ToUpper().Equals("PLY") && GeneralClass.CompSubType == "Plywood")
                {
                    AvgCost = AvgCost / Convert.ToDecimal(dtItem.Rows[0]["PackSize"]);
                }

                Decimal MinMarginPer = Convert.ToDecimal(dtItem.Rows[0]["MinMarginPer"]);
                // Example: cost 100 with a 10 percent minimum margin gives 110. A rate under 100
                // shows the loss warning, and a rate from 100 up to 110 shows the margin warning.
                Decimal MinMarginAmt = AvgCost + ((AvgCost * MinMarginPer) / 100);

                if (Convert.ToDecimal(txtRate.Text) < AvgCost)
                {
                    DialogResult dr = MessageBox.Show("SALE ON LOSS COST = " + Math.Round(AvgCost,2).ToString() + " \n\n IF YOU WANT TO CONTINUE ? SELECT YES \n\n \t OR \n\n NO FOR CHANGE RATE ", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                    // Choosing No returns to the rate with its text selected and hides the detail
                    // tabs. Yes keeps the rate.
                    if (dr == DialogResult.No)
                    {
                        txtRate.Focus();
                        txtRate.SelectAll();
                        tabControl1.Visible = false;
                    }
                }
                else if (Convert.ToDecimal(txtRate.Text) < MinMarginAmt)
                {
                    DialogResult dr = MessageBox.Show(" MARGIN LOSS (Cost + Margin) = " + Math.Round(MinMarginAmt, 2).ToString() + "\n\n IF YOU WANT TO CONTINUE ? SELECT YES \n\n \t OR \n\n NO FOR CHANGE RATE ", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                    if (dr == DialogResult.No)
                    {
                        txtRate.Focus();
                        txtRate.SelectAll();
                        tabControl1.Visible = false;
                    }
                }

                // The discounts are applied one after another, each on the amount left by the one
                // before. Example: rate 200 less 10 percent is 180; with the other percentages at
                // 0 and a 20 rupee discount over 2 units, 10 comes off, leaving 170. Against a
                // cost of 100 that shows a margin of 70 percent.
                if (GeneralClass.MarginShowAtBilling)
                {
                    Decimal NetMRPWithExp = Convert.ToDecimal(txtRate.Text);
                    NetMRPWithExp = NetMRPWithExp - ((NetMRPWithExp * Convert.ToDecimal(txtDisc.Text)) / 100); // CALCULATE NET MRP WITH MANUFACTURE OUTGO DISCOUNT
                    NetMRPWithExp = NetMRPWithExp - (NetMRPWithExp * Convert.ToDecimal(txtDisc2Per.Text) / 100);
                    NetMRPWithExp = NetMRPWithExp - (NetMRPWithExp * Convert.ToDecimal(txtDisc3Per.Text) / 100);
                    // The rupee discount is spread per unit by dividing by quantity. A zero
                    // quantity throws here and the catch leaves the label unchanged.
                    Decimal DiscAmtPerPro = Convert.ToDecimal(txtDiscInRs.Text) / Convert.ToDecimal(txtQty.Text);
                    NetMRPWithExp = NetMRPWithExp - DiscAmtPerPro;
                    NetMRPWithExp = NetMRPWithExp - (NetMRPWithExp * Convert.ToDecimal(txtCashDiscPer.Text) / 100); // CALCULATE NET MRP WITH BILLING CASH DISCOUNT
                    NetMRPWithExp = NetMRPWithExp - (NetMRPWithExp * Convert.ToDecimal(txtOtherDiscPer.Text) / 100);
                    Decimal MarginAmt = Convert.ToDecimal(NetMRPWithExp) - AvgCost;
                    Decimal MarginPer = (MarginAmt * 100) / AvgCost;
                    lblCostWithMarginPer.Text = " COST : " + Math.Round(Convert.ToDecimal(AvgCost), 2) + "  MARGIN : " + Math.Round(MarginPer, 2).ToString() + " % ";
                    lblCostWithMarginPer.Visible = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Blank discount, MRP, return amount, round-off and case boxes all become "0" on leave, so
        /// later Convert.ToDecimal calls on them succeed.
        /// </summary>
        private void txtDisc_Leave(object sender, EventArgs e)
        {
            if (txtDisc.Text.Trim() == "")
                txtDisc.Text = "0";
        }

        private void txtMRP_Leave(object sender, EventArgs e)
        {
            if (txtMRP.Text.Trim() == "")
                txtMRP.Text = "0";
        }

        private void txtReturnAmt_Leave(object sender, EventArgs e)
        {
            if (txtReturnAmt.Text.Trim() == "")
                txtReturnAmt.Text = "0";
        }

        private void txtRound_Leave(object sender, EventArgs e)
        {
            if (txtRound.Text.Trim() == "")
                txtRound.Text = "0";
        }

        private void txtCase_Leave(object sender, EventArgs e)
        {
            if (txtCase.Text.Trim() == "")
                txtCase.Text = "0";
        }

        /// <summary>
        /// While StatusCheck is false, the order, challan and LR dates follow the invoice date. The
        /// issue date-time combines the invoice date with the current clock time.
        /// </summary>
        private void dtpInvoiceDate_ValueChanged(object sender, EventArgs e)
        {
            if (!StatusCheck)
            {
                dtpOrderDate.Value = dtpInvoiceDate.Value;
                dtpChallanDate.Value = dtpInvoiceDate.Value;
                dtpLRDate.Value = dtpInvoiceDate.Value;
                txtInvoiceIssueDateTime.Text = dtpInvoiceDate.Value.ToString("dd/MM/yyyy") + " " + DateTime.Now.ToString("hh:mm tt");
            }
        }

        /// <summary>
        /// A blank due-days box becomes "0"; Enter moves on to the freight head and only digits are
        /// typed.
        /// </summary>
        private void txtDueDays_Leave(object sender, EventArgs e)
        {
            if (txtDueDays.Text.Trim() == "")
                txtDueDays.Text = "0";
        }

        private void txtDueDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbFreghtHead.Focus();

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        //ACTION KEYS
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            // Up moves back to the nearest enabled field before the rate: MRP, then discount, then
            // free quantity, then quantity.
            if (e.KeyData == Keys.Up)
            {
                if (txtMRP.Enabled)
                    txtMRP.Focus();
                else if (txtDisc.Enabled)
                    txtDisc.Focus();
                else if (txtFree.Enabled)
                    txtFree.Focus();
                else
                    txtQty.Focus();
            }
            else if (e.KeyData == Keys.Return)
            {
                // TO CALCULATE TOTAL CASE / BOX

                try
                {
                    // Units per case stay 1 for the bundle company and otherwise come from
                    // QtyCase.
                    decimal QtyPkt=1;

                    if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                        QtyPkt = Convert.ToDecimal(GeneralClass.FindCode(" Select QtyCase from V_ProMas where PrdCode = '" + CodePrd.Replace("'", "''") + "'", "V_ProMas"));

                    Decimal TotalCase = 0;

                    // Free quantity is added only when it has no plus sign in it. Text with a plus
                    // sign is counted as zero free units here.
                    if (txtFree.Text.Trim().Contains("+"))
                    {
                        TotalCase = Convert.ToDecimal(txtQty.Text) / QtyPkt;
                    }
                    else
                    {
                        TotalCase = (Convert.ToDecimal(txtQty.Text) + Convert.ToDecimal(txtFree.Text)) / QtyPkt;
                    }

                    // Convert.ToInt64 rounds to the nearest whole case, with halves going to the
                    // even number. Example: 25 ordered plus 5 free over 12 per case is 2.5, shown
                    // as 2.
                    long Cases = Convert.ToInt64(TotalCase);
                    txtProductCase.Text = Cases.ToString();

                    // Retail companies, or settings that skip product details, add the line at
                    // once and return to the product box. Otherwise the detail tabs open on the
                    // first visible detail field.
                    if (GeneralClass.CompType == "RTL" || GeneralClass.InSaleProdDetNotReqrd == "True")
                    {
                        ProductRowAddModify();
                        txtProduct.Focus();
                    }
                    else
                    {
                        tabControl1.Visible = true;
                        dgvLastTranDetails.Visible = false;

                        if (txtProductCase.Visible)
                            txtProductCase.Focus();
                        else if (txtDisc2Per.Visible)
                            txtDisc2Per.Focus();
                        else if (txtDisc3Per.Visible)
                            txtDisc3Per.Focus();
                        else if (txtIncentiveProdWise.Visible)
                            txtIncentiveProdWise.Focus();
                        else if (GeneralClass.CompTaxType == "PROD")
                            cbProductTax.Focus();
                        else if (GeneralClass.DiscInRsReqrd == "True")
                            txtDiscInRs.Focus();
                        else
                            txtProdRemark1.Focus();
                    }

                    // CALCULATE MRP FOR C & F COMPANY
                    if (GeneralClass.CompSubType == "C & F" && GeneralClass.CompTaxType == "PROD")
                    {
                        Decimal MRPPer;

                        // For a C & F company with product-wise tax, the second rate is the MRP
                        // with tax taken out, less a further 20 percent. Example: MRP 118 with 18
                        // percent tax gives 100, then 80.00.
                        MRPPer = Convert.ToDecimal(txtMRP.Text) / (Convert.ToDecimal(1) + (Convert.ToDecimal(txtProductTax.Text) / Convert.ToDecimal(100)));
                        MRPPer = MRPPer - ((MRPPer * Convert.ToDecimal(20)) / Convert.ToDecimal(100));

                        MRPPer = Math.Round( MRPPer , 2); // ROUNDING VALUE AT 2 PLACES
                        txtRate2.Text = MRPPer.ToString();
                    }

                    if (GeneralClass.BundleReqrd == "True")
                    {
                        // With bundles on, both excise selectors are reset to their first entry
                        // for each line.
                        cbExciseOn.SelectedIndex = 0;
                        cbExciseMRPType.SelectedIndex = 0;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Up from MRP goes back to discount, free quantity or quantity, whichever is enabled
        /// first.
        /// </summary>
        private void txtMRP_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                if (txtDisc.Enabled)
                    txtDisc.Focus();
                else if (txtFree.Enabled)
                    txtFree.Focus();
                else
                    txtQty.Focus();
            }
        }

        /// <summary>
        /// Up moves from the batch back to the product box.
        /// </summary>
        private void txtBatchNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
                txtProduct.Focus();
        }

        private void txtProdRemark2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
                txtProdRemark1.Focus();
        }

        /// <summary>
        /// Up from the first remark walks back through rupee discount, second rate, store, excise
        /// MRP type and case count. It goes to the first one that is shown, enabled or applies
        /// under product-wise tax.
        /// </summary>
        private void txtProdRemark1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                if (txtDiscInRs.Visible)
                    txtDiscInRs.Focus();
                else if (txtRate2.Visible)
                    txtRate2.Focus();
                else if (cbStore.Enabled)
                    cbStore.Focus();
                else if (GeneralClass.CompTaxType == "PROD")
                    cbExciseMRPType.Focus();
                else if (txtProductCase.Visible)
                    txtProductCase.Focus();
            }
        }

        /// <summary>
        /// The rupee discount, second rate and store boxes use the same backward order, each
        /// starting from the field before it.
        /// </summary>
        private void txtDiscInRs_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                if (txtRate2.Visible)
                    txtRate2.Focus();
                else if (cbStore.Enabled)
                    cbStore.Focus();
                else if (GeneralClass.CompTaxType == "PROD")
                    cbExciseMRPType.Focus();
                else if (txtProductCase.Visible)
                    txtProductCase.Focus();
            }
        }

        private void txtRate2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                if (cbStore.Enabled)
                    cbStore.Focus();
                else if (GeneralClass.CompTaxType == "PROD")
                    cbExciseMRPType.Focus();
                else if (txtProductCase.Visible)
                    txtProductCase.Focus();
            }
        }

        private void cbStore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                if (GeneralClass.CompTaxType == "PROD")
                    cbExciseMRPType.Focus();
                else if (txtProductCase.Visible)
                    txtProductCase.Focus();
            }
        }

        /// <summary>
        /// Enter moves from the issue date-time on to the discount percentage.
        /// </summary>
        private void txtInvoiceIssueDateTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtDiscountPer.Focus();
        }

        #region GridView KeyPress

        /// <summary>
        /// Page Down in the dues list jumps to the save button.
        /// </summary>
        private void dgvDuesList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Next)
                btnSave.Focus();
        }

        /// <summary>
        /// On every key press, recomputes the amount still free to adjust: the grand total less the
        /// amounts in every row of the adjustment grid except the last. On Enter, moves the
        /// selected due into the current adjustment row.
        /// </summary>
        private void dgvDuesList_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                AmtForAdjst = Convert.ToDecimal(txtGrand.Text);
                if (dgvDueAdjustList.Rows.Count > 1)
                {
                    for (int i = 0; i < dgvDueAdjustList.Rows.Count - 1; i++)
                    {
                        AmtForAdjst = AmtForAdjst - Convert.ToDecimal(dgvDueAdjustList.Rows[i].Cells[(int)dgv.Column3].Value);
                    }
                }

                int SelRow = 0;
                SelRow = dgvDuesList.CurrentRow.Index;

                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Copies the due's Column0 into adjustment Column1 and Column2 into Column2.
                    // Its Column5 later goes into Column4.
                    dgvDueAdjustList.CurrentRow.Cells[(int)dgv.Column1].Value = dgvDuesList.Rows[SelRow].Cells[(int)dgv.Column0].Value;
                    dgvDueAdjustList.CurrentRow.Cells[(int)dgv.Column2].Value = dgvDuesList.Rows[SelRow].Cells[(int)dgv.Column2].Value;

                    // The adjusted amount is the smaller of the due's Column4 amount and what is
                    // left. Example: total 1000 with 600 already adjusted leaves 400; a due of 500
                    // takes 400 and a due of 300 takes 300.
                    if (Convert.ToDecimal(dgvDuesList.Rows[SelRow].Cells[(int)dgv.Column4].Value) <= AmtForAdjst)
                        dgvDueAdjustList.CurrentRow.Cells[(int)dgv.Column3].Value = dgvDuesList.Rows[SelRow].Cells[(int)dgv.Column4].Value;
                    else
                        dgvDueAdjustList.CurrentRow.Cells[(int)dgv.Column3].Value = AmtForAdjst;

                    AmtForAdjst = AmtForAdjst - Convert.ToDecimal(dgvDueAdjustList.CurrentRow.Cells[(int)dgv.Column3].Value);

                    dgvDueAdjustList.CurrentRow.Cells[(int)dgv.Column4].Value = dgvDuesList.Rows[SelRow].Cells[(int)dgv.Column5].Value;

                    // The chosen due leaves the list, so it cannot be picked twice.
                    dgvDuesList.Rows.RemoveAt(SelRow);

                    // With a balance still left, such as 100 after the 300 due, the filled row's
                    // first two cells are locked and a new "Adj Ref" row is started. Focus returns
                    // to the dues list. Otherwise AdjustProcessCompleted ends the adjustment.
                    if (AmtForAdjst > Convert.ToDecimal(0))
                    {
                        dgvDueAdjustList.CurrentRow.Cells[(int)dgv.Column0].ReadOnly = true;
                        dgvDueAdjustList.CurrentRow.Cells[(int)dgv.Column1].ReadOnly = true;

                        dgvDueAdjustList.Rows.Add();
                        dgvDueAdjustList.CurrentCell = dgvDueAdjustList.Rows[dgvDueAdjustList.RowCount - 1].Cells[0];
                        dgvDueAdjustList.CurrentCell.Value = "Adj Ref";
                        dgvDuesList.Focus();
                    }
                    else
                    {
                        AdjustProcessCompleted();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Throws when two adjustment rows with a non-empty first cell carry the same invoice
        /// number in their second cell. The caller must catch it to show the message.
        /// </summary>
        private void ValidaInAjstProcesComp()
        {
            List<String> InvNo = new List<string>();
            foreach (DataGridViewRow dr1 in dgvDueAdjustList.Rows)
            {
                // Only rows with text in the first cell are counted, so the empty new row and
                // untyped rows are skipped before reading the second cell.
                if ((string)dr1.Cells[0].Value != null && (string)dr1.Cells[0].Value != "")
                {
                    InvNo.Add(dr1.Cells[1].Value.ToString());
                }                             
            }
            if (InvNo.Distinct().Count() != InvNo.Count())
            {
                throw new Exception("Please Check Duplicate Invoice No. Selected");
            }
        }
        #endregion

        #endregion

    }
}
