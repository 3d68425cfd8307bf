/*
 * Handles keyboard flow and small calculations for the vehicle and batch parts of the purchase
 * form. Return moves focus forward through a fixed chain of vehicle fields, and Up moves it back.
 * The handlers also enforce numeric input rules, delete rows of other charges, and compute
 * shelf-life day balances and TCS amounts. UpdateBatchDetailsForRateAndDisc writes batch rates to
 * tBatchRegister using state the form sets elsewhere (SQL, BatchCodeMaxNo, CostForBatchShow, Mfg,
 * Exp), then copies the sale rate back into the current grid row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        /// <summary>
        /// Delete asks for confirmation first, then removes only the grid's current row and calls
        /// GrandCalc so the bill totals stop including that charge.
        /// </summary>
        private void dgvOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                DialogResult result1;
                result1 = MessageBox.Show("Are You Sure To Remove Selected Other Charges ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result1 == DialogResult.Yes)
                {
                    dgvOtherCharges.Rows.RemoveAt(dgvOtherCharges.CurrentRow.Index);
                    GrandCalc();
                }
            }
        }
        /// <summary>
        /// Lets through digits, control keys and a single dot, and blocks a third decimal digit.
        /// The checks read the text as it was before this key. Example: with "12.34" and the caret
        /// at 5, the dot index 2 is less than 5 and the fraction "34" has length 2, so typing "5"
        /// is blocked. With the caret at 1, before the dot, the integer part can still grow.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                e.Handled = true;

            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
                e.Handled = true;
            string line1 = (sender as TextBox).Text;
            string[] tokens = line1.Split(new Char[] { '.' });
            int pos = (sender as TextBox).SelectionStart;

            if (!Char.IsControl(e.KeyChar) && (line1.IndexOf('.') < pos) && tokens.Length > 1 && tokens[1].Length == 2)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Blank or whitespace-only text becomes "0", so later Convert.ToDecimal calls on these
        /// boxes get a number.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox ControlName = sender as TextBox;
            ControlName.Name = (sender as TextBox).Name;
            ControlName.Text = (sender as TextBox).Text;
            if (ControlName.Text.Trim() == "") { ControlName.Text = "0"; }
        }
        private void txtDisc2Per_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtDisc3Per.Focus();
        }
        /// <summary>
        /// Return skips controls that are hidden, trying the Rs discount, then trade rate, then
        /// product tax, and falling back to the manufacturer box.
        /// </summary>
        private void txtDisc3Per_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if(txtDiscInRs.Visible) txtDiscInRs.Focus();
                else if (txtTradeRate.Visible) txtTradeRate.Focus();
                else if (cbProductTax.Visible) cbProductTax.Focus();
                else cbMfgBy.Focus();
            }
        }
        /// <summary>
        /// Vehicle fields form one Return chain: engine, owner serial, chassis, meter reading,
        /// colour, insurance number, insurance date, permit number, permit date, pollution
        /// certificate, make year, owner combo, ID, Aadhar, DL number.
        /// </summary>
        private void txtEngineNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtSrNoOfOwner.Focus();
        }
        private void txtChesisNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtMeterReading.Focus();
            else if (e.KeyData == Keys.Up) txtSrNoOfOwner.Focus();
        }
        private void txtInsuranceNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) dtpInsuranceValidUpto.Focus();
            else if (e.KeyData == Keys.Up) txtMeterReading.Focus();
        }
        private void txtPermitNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) dtpPermitValidUpto.Focus();
            else if (e.KeyData == Keys.Up) txtInsuranceNo.Focus();
        }
        private void dtpPermitValidUpto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtPolluCertifNo.Focus();
        }
        private void txtPolluCertifNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtMakeYear.Focus();
            else if (e.KeyData == Keys.Up) dtpPermitValidUpto.Focus();
        }
        private void txtOwnerName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtIdNo.Focus();
            else if (e.KeyData == Keys.Up) txtPolluCertifNo.Focus();
        }
        private void txtIdNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Up goes to the owner combo box, not to txtOwnerName.
            if (e.KeyData == Keys.Return) txtAadharNo.Focus();
            else if (e.KeyData == Keys.Up) cbOwnerName.Focus();
        }
        private void txtAadharNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtDLNo.Focus();
            else if (e.KeyData == Keys.Up) txtIdNo.Focus();
        }
        private void txtDLNo_KeyDown(object sender, KeyEventArgs e)
        {
            // The last field of the chain commits the line through ProductAdd and returns focus to
            // product entry for the next item.
            if (e.KeyData == Keys.Return) { ProductAdd(); txtProduct.Focus(); }
            else if (e.KeyData == Keys.Up) txtAadharNo.Focus();
        }
        private void txtSrNoOfOwner_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtChesisNo.Focus();
            else if (e.KeyData == Keys.Up) txtEngineNo.Focus();
        }
        private void txtMeterReading_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtColor.Focus();
            else if (e.KeyData == Keys.Up) txtChesisNo.Focus();
        }
        private void dtpInsuranceValidUpto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtPermitNo.Focus();
        }
        private void txtMakeYear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) cbOwnerName.Focus();
            else if (e.KeyData == Keys.Up) txtPolluCertifNo.Focus();
        }
        private void txtColor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtInsuranceNo.Focus();
            else if (e.KeyData == Keys.Up) txtMeterReading.Focus();
        }

        private void cbOwnerName_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return is handled here; this combo has no Up step.
            if (e.KeyData == Keys.Return) txtIdNo.Focus();
        }
        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            panelPrint.Visible = false;
            // The form is reset only when StatusCheck is false and the list grid is hidden;
            // otherwise the entered data stays on screen after printing.
            if (!StatusCheck && !dgvList.Visible) FormReset();
        }

        private void txtProdOrderNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Product tax is skipped when it is disabled, and focus goes straight to the
                // manufacturer box.
                if (cbProductTax.Enabled) cbProductTax.Focus();
                else cbMfgBy.Focus();
            }
        }

        private void dtpSaleDateForRepl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtProdRemark1.Focus();
            }
        }
        private void dtpSaleDateForRepl_ValueChanged(object sender, EventArgs e)
        {
            if (txtShelfLife.Text.Trim() == "") txtShelfLife.Text = "0";
            // Days balance is shelf life minus the days from the sale date to the inward date.
            // Example: shelf life 30, inward on the 10th, sale on the 4th gives a difference of 6
            // and a balance of 24. A sale date after the inward date makes the difference negative
            // and raises the balance. The shelf life text must be a whole number for
            // Convert.ToInt64.
            int DayDiff = (dtpInwardDate.Value - dtpSaleDateForRepl.Value).Days;
            txtDaysBalance.Text = (Convert.ToInt64(txtShelfLife.Text) - DayDiff).ToString();
        }
        private void dtpSaleDateForRepl_Leave(object sender, EventArgs e)
        {
            if (txtShelfLife.Text.Trim() == "") txtShelfLife.Text = "0";
            // Runs the same calculation as ValueChanged when focus leaves the picker.
            int DayDiff = (dtpInwardDate.Value - dtpSaleDateForRepl.Value).Days;
            txtDaysBalance.Text = (Convert.ToInt64(txtShelfLife.Text) - DayDiff).ToString();
        }
        private void dgvOrderDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Next is Page Down, which jumps from the order grid to the OK button.
            if (e.KeyData == Keys.Next) btnOk.Focus();
        }
        private void txtSaleDiscPerForBatch_Leave(object sender, EventArgs e)
        {
            // The "0.00" default keeps the Convert.ToDecimal calls in the Return handlers below
            // from getting empty text.
            if (txtSaleDiscPerForBatch.Text.Trim() == "") txtSaleDiscPerForBatch.Text = "0.00";
        }
        private void txtSaleDiscPerForBatch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Recomputes the margin from the discount percent, CostForBatchShow, the sale rate
                // and the MRP. The same call runs from either batch field, so editing one field
                // refreshes the margin for both.
                MarginCalcForBatch(Convert.ToDecimal(txtSaleDiscPerForBatch.Text), CostForBatchShow, Convert.ToDecimal(txtSaleRateForBatch.Text), Convert.ToDecimal(txtMrpForBatch.Text));
            }
        }
        private void txtSaleRateForBatch_Leave(object sender, EventArgs e)
        {
            if (txtSaleRateForBatch.Text.Trim() == "") txtSaleRateForBatch.Text = "0.00";
        }
        private void txtSaleRateForBatch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                MarginCalcForBatch(Convert.ToDecimal(txtSaleDiscPerForBatch.Text), CostForBatchShow, Convert.ToDecimal(txtSaleRateForBatch.Text), Convert.ToDecimal(txtMrpForBatch.Text));
            }
        }
        private void btnUpdateRateDiscForBatch_Click(object sender, EventArgs e)
        {
            UpdateBatchDetailsForRateAndDisc();
            // Hides the whole tab control after saving; the save has already put the main page
            // back.
            tabConProdDetails.Visible = false;
        }
        /// <summary>
        /// Parses with the current culture and writes with the invariant culture, so a decimal
        /// number always reaches SQL with a dot separator. Null gives empty text, which fails the
        /// parse, so null and unparsable text both become "0". Example: "12.5" becomes "12.5" and
        /// "abc" becomes "0".
        /// </summary>
        private static string SqlNumber(object value)
        {
            decimal number;
            return decimal.TryParse(Convert.ToString(value), out number) ? number.ToString(CultureInfo.InvariantCulture) : "0";
        }
        private void UpdateBatchDetailsForRateAndDisc()
        {
            decimal ProdDivDisc = 0;
            
            SQL = " Select ProdWrRate1, ProdWrDisc from mProductWiseRate Where ProdWrPrdCode='" + SqlText(dgv1.CurrentRow.Cells["DcPrdCode"].Value.ToString().Trim()) + "'  and CompId='" + SqlText(GeneralClass.CompID) + "' ";
            DataTable datatab1  = GeneralClass.SelectionQuery(this.SQL);
            if (datatab1.Rows.Count > 0)
            {
                ProdDivDisc = Convert.ToDecimal(datatab1.Rows[0]["ProdWrDisc"]);
            }
            // A batch is identified by batch number, product code and company together; the result
            // chooses between insert and update.
            SQL = " Select BatchCode from tBatchRegister Where BatchNo='" + SqlText(dgv1.CurrentRow.Cells["DcBatch"].Value.ToString().Trim()) + "' and  PrdCode='" + SqlText(dgv1.CurrentRow.Cells["DcPrdCode"].Value.ToString().Trim()) + "' and  CompId='" + SqlText(GeneralClass.CompID) + "' ";            
            bool BatChkBool = GeneralClass.DataCheck(SQL);
            if (!BatChkBool)
            {
                // The new code comes from the form-level counter. Example: 41 becomes 42, giving
                // "BAT42". Each insert in the session moves the counter on.
                BatchCodeMaxNo++;
                string BatchCode = "BAT" + BatchCodeMaxNo.ToString();
                // The insert lists values by position with no column names. Their order is
                // company, code, product, batch, Mfg, Exp, MRP, cost, purchase rate, the source
                // 'Purchase', sale rate, discount percent and inward date as yyyy-MM-dd. The
                // table's column order must match this list.
                SQL = " Insert Into tBatchRegister Values ('" + SqlText(GeneralClass.CompID) + "', '" + BatchCode + "', '" + SqlText(dgv1.CurrentRow.Cells["DcPrdCode"].Value.ToString().Trim()) + "',  '" + SqlText(dgv1.CurrentRow.Cells["DcBatch"].Value.ToString().Trim()) + "', '" + SqlText(Mfg) + "', '" + SqlText(Exp) + "', " + SqlNumber(dgv1.CurrentRow.Cells["DcMRP"].Value) + ",  " + CostForBatchShow + ", " + SqlNumber(dgv1.CurrentRow.Cells["DcRates"].Value) + ", 'Purchase', " + SqlNumber(txtSaleRateForBatch.Text) + ",  " + SqlNumber(txtSaleDiscPerForBatch.Text) + ",'" + dtpInwardDate.Value.ToString("yyyy-MM-dd") + "') ";
                GeneralClass.InsUpDeleCall(SQL);
            }
            else
            {
                // For an existing batch, MRP, cost and purchase rate are taken from the batch text
                // boxes instead of the grid row.
                SQL = " Update tBatchRegister Set MRP=" + SqlNumber(txtMrpForBatch.Text) + ", Cost=" + SqlNumber(txtPurcCostForBatch.Text) + ", PurRate=" + SqlNumber(txtPurcRateForBatch.Text) + ",  SaleRate=" + SqlNumber(txtSaleRateForBatch.Text) + ", SaleDiscPer=" + SqlNumber(txtSaleDiscPerForBatch.Text) + " Where BatchNo='" + SqlText(dgv1.CurrentRow.Cells["DcBatch"].Value.ToString().Trim()) + "' and  PrdCode='" + SqlText(dgv1.CurrentRow.Cells["DcPrdCode"].Value.ToString().Trim()) + "' and  CompId='" + SqlText(GeneralClass.CompID) + "' ";
                GeneralClass.InsUpDeleCall(SQL);
            }
            // The saved sale rate also goes into the row's trade-rate cell and the main sale-rate
            // box, so the grid and the entry panel agree.
            dgv1.CurrentRow.Cells["DcTradeRate"].Value = txtSaleRateForBatch.Text;
            txtSaleRate.Text = txtSaleRateForBatch.Text;

            // Swaps the batch page out and puts the main page back in the tab control.
            tabConProdDetails.TabPages.Remove(tbPgBatchSave);
            tabConProdDetails.TabPages.Add(tbPgMain);
        }
        private void cbTCS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TCS is computed only when a tax is selected, the total amount is positive and
            // TcsReqrd is set; in every other case it is zeroed.
            if (cbTCS.SelectedIndex >= 0 && Convert.ToDecimal(txtTotalAmount.Text) > 0 && GeneralClass2.TcsReqrd)
            {
                // Takes the percent from the first dtTcsTaxMas row whose TaxName matches the combo
                // text. First requires such a row to exist.
                txtTaxPerTCS.Text = dtTcsTaxMas.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTCS.Text).Select(d => d["TaxPer"].ToString()).First();
                decimal AfterTaxAmt = 0;
                // The setting "0" adds Other charges into the TCS base; any other value leaves
                // them out. Example: total 1000, discount 100, excise 0, other 50 and tax 90 give
                // a base of 1040 in the first case and 990 otherwise.
                if (GeneralClass.OtherAfterTaxCalc == "0")
                    AfterTaxAmt = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtTax.Text);
                else AfterTaxAmt = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtTax.Text);
                // At 0.1 percent, a base of 1040 gives a TCS of 1.04.
                txtTaxTCS.Text = (Convert.ToDecimal(txtTaxPerTCS.Text) * AfterTaxAmt / 100).ToString();
                // Totals are recalculated so the grand total includes the new TCS.
                GrandCalc();
            }
            else txtTaxTCS.Text = "0";
        }
        /// <summary>
        /// Releases the designer component container when disposing, then lets the Form base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
