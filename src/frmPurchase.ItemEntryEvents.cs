/*
 * Keyboard, focus and validation handlers for the purchase form's header and item-entry fields.
 * Most key handlers chain focus from field to field on Enter and step back on Up. Their choices
 * depend on which controls are enabled or visible and on GeneralClass settings, so changing a
 * control's Enabled or Visible state changes the entry path. Leave handlers put "0" or "0.00" into
 * empty boxes, and later handlers such as txtRate_KeyDown and txtDiscInRs_KeyDown pass those texts
 * straight to Convert.ToDecimal before calling CostForShow. The flags MrpByePass, editingGridRow,
 * PrdTxtChngCheck and dupliSeries are shared with the rest of the partial class.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;
using System.Linq;
using System.Drawing.Drawing2D;

using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Sdk.Sfc;
using Microsoft.SqlServer.Management.Smo;
using System.ServiceProcess;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, DRATAVIO.ICommon
    {

        private void dtpInwardDate_ValueChanged(object sender, EventArgs e)
        {
            // Only for company type "WRB" does a change of inward date call BLLPLintialize; other
            // types skip it.
            if (GeneralClass.CompType == "WRB")
            {
                BLLPLintialize();
            }

            // While StatusCheck is false, the challan, order and LR dates follow the inward date.
            // While it is true, those three pickers keep their own values.
            if (!StatusCheck)
            {
                dtpChallanDate.Value = dtpInwardDate.Value;
                dtpOrderDate.Value = dtpInwardDate.Value;
                dtpLRDate.Value = dtpInwardDate.Value;
            }
        }

        /// <summary>
        /// Works out GovtDutyLPL for "WRB" companies. It uses three bands of TotalPurcLPL measured
        /// against GeneralClass.LPLLimit, and the band decides whether full, zero or half rates
        /// apply.
        /// </summary>
        private void txtTotalLPL_TextChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompType == "WRB")
            {
                // The upper bound of the middle band is the limit plus 15 percent. For example, a
                // limit of 1000 gives 1150.
                decimal Lpllimt = (GeneralClass.LPLLimit + (GeneralClass.LPLLimit * 15 / 100));
                decimal tAmount = 0;
                // Sums the DcBL cell of every grid row except the last, so the final row, such as
                // a grid's blank new-row entry, is left out.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    tAmount = tAmount + Convert.ToDecimal(dgv1.Rows[i].Cells["DcBL"].Value);
                }

                // Full-rate band: the non-deshi part (total minus TotalPurcLPldeshi) uses
                // LPLGovtDutyRate and the deshi part uses LPLGovtDutyRateDeshi. For example, a
                // total of 500 with 200 deshi at rates 0.1 and 0.05 gives 300×0.1 + 200×0.05 = 40.
                if (TotalPurcLPL <= GeneralClass.LPLLimit)
                {
                    GovtDutyLPL = 0;
                    GovtDutyLPL = (tAmount - Convert.ToDecimal(TotalPurcLPldeshi)) * GeneralClass.LPLGovtDutyRate;
                    decimal f = Convert.ToDecimal(TotalPurcLPldeshi) * GeneralClass.LPLGovtDutyRateDeshi;
                    GovtDutyLPL = GovtDutyLPL + f;
                }
                else if (TotalPurcLPL > GeneralClass.LPLLimit && TotalPurcLPL <= Lpllimt)
                {
                    GovtDutyLPL = 0;
                }
                else
                {
                    GovtDutyLPL = 0;
                    GovtDutyLPL = (tAmount - Convert.ToDecimal(TotalPurcLPldeshi)) * (GeneralClass.LPLGovtDutyRate / 2);
                    decimal f = Convert.ToDecimal(TotalPurcLPldeshi) * (GeneralClass.LPLGovtDutyRateDeshi / 2);
                    GovtDutyLPL = GovtDutyLPL + f;
                }
                
            }
        }



        //............................................For Bill  Entry.............................................//
        private void cbCompany_Enter(object sender, EventArgs e)
        {
            // Entering the company box opens its list at once and selects the first item. Any
            // earlier selection is replaced each time the box gets focus.
            cbCompany.DroppedDown = true;
            cbCompany.SelectedIndex = 0;
        }

        /// <summary>
        /// Setting the text to a space and then back to empty makes TextChanged fire, because a
        /// WinForms TextBox raises it only when the value actually changes. Any handler tied to
        /// that event therefore runs even when the box was already empty.
        /// </summary>
        private void txtProduct_Enter(object sender, EventArgs e)
        {
            if (txtProduct.Text.Trim() == "")
            {
                txtProduct.Text = " ";
                txtProduct.Text = "";
            }
        }

        /// <summary>
        /// Uses the same space-then-empty trick as txtProduct_Enter, so the party box's TextChanged
        /// handlers run when the user enters an empty box.
        /// </summary>
        private void txtParty_Enter(object sender, EventArgs e)
        {
            if (txtParty.Text.Trim() == "")
            {
                txtParty.Text = " ";
                txtParty.Text = "";
            }
        }

        /// <summary>
        /// Checks the free-quantity "deal" text. Empty text becomes "0". A text containing '+' must
        /// have something both before and after the first '+'.
        /// </summary>
        private void txtFree_Leave(object sender, EventArgs e)
        {
            if (txtFree.Text.Trim() == "")
            {
                txtFree.Text = "0";

            }
            else if (txtFree.Text.Contains("+"))
            {
                // Finds the 1-based position of the first '+' in the trimmed text. For example, in
                // "10+2" the '+' is at index 2, so tr becomes 3.
                int len = txtFree.Text.Trim().Length;
                int tr = 0;
                for (int j = 0; j < len; j++)
                {
                    if (txtFree.Text.Trim().Substring(j, 1).CompareTo("+") == 0)
                    {
                        tr = j + 1;
                        break;
                    }

                }

                // tr equals the length only when '+' is the last character, as in "10+", so the
                // part after the '+' is missing.
                if (tr == len)
                {

                    MessageBox.Show("Check Deal", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtFree.Focus();

                }
                else if (tr == 1)
                {

                    MessageBox.Show("Check Deal", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtFree.Focus();
                }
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



        /// <summary>
        /// Filters keys for the second quantity: digits, control keys and a single '.' are allowed.
        /// </summary>
        private void txtQty2_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;
            // Decimal places are limited only when nothing is selected, so typing over a selection
            // still works. Substring from the '.' includes the point itself, so a length of 3
            // means two decimals are already present.
            if (!char.IsControl(e.KeyChar) && txtQty2.SelectionLength == 0)
            {
                if (GeneralClass.CompType != "WRB")
                {
                    if (txtQty2.Text.IndexOf('.') > -1 && txtQty2.Text.Substring(txtQty2.Text.IndexOf('.')).Length >= 3)
                        e.Handled = true;
                }
                else
                {
                    // For "WRB" companies the limit is a length of 5, which allows four decimal
                    // places instead of two.
                    if (txtQty2.Text.IndexOf('.') > -1 && txtQty2.Text.Substring(txtQty2.Text.IndexOf('.')).Length >= 5)
                        e.Handled = true;
                }
            }
        }


        /// <summary>
        /// Refills the series and shows the second and third discount-percent fields. They appear
        /// only when their setting is "True", the header is the goods-receipt purchase and the
        /// first purchase type is selected.
        /// </summary>
        private void cbPurcType_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillSeries();

            if (GeneralClass.Disc2InPerSaleReqrd == "True" && lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0 && cbPurcType.SelectedIndex == 0)
            {
                lblDisc2Per.Visible = true;
                txtDisc2Per.Visible = true;
            }
            else
            {
                // Hidden discount boxes are reset to "0.00" so that a value typed earlier does not
                // stay in a field the user can no longer see.
                lblDisc2Per.Visible = false;
                txtDisc2Per.Visible = false;
                txtDisc2Per.Text = "0.00";
            }

            if (GeneralClass.Disc3InPerSaleReqrd == "True" && lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0 && cbPurcType.SelectedIndex == 0)
            {
                lblDisc3Per.Visible = true;
                txtDisc3Per.Visible = true;
            }
            else
            {
                lblDisc3Per.Visible = false;
                txtDisc3Per.Visible = false;
                txtDisc3Per.Text = "0.00";
            }
        }

        private void cbPurcType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbTaxType.Focus();
            }
        }



        private void cbPurcType_Leave(object sender, EventArgs e)
        {

            // Purchase type index 1 relabels the invoice number as a challan number; every other
            // index shows a bill number.
            if (cbPurcType.SelectedIndex == 1) { lblInvoiceNo.Text = "Chal.No."; } else { lblInvoiceNo.Text = "Bill No."; }

            // With multi-series purchase on, type index 0 loads sub-series and selects the first
            // entry, while other types clear the list and reload it through fillSeries. With
            // multi-series off, the series controls are hidden and only fillSeries runs.
            if (GeneralClass.MultiSeriesPurchase == "True")
            {
                cbSeries.Visible = true;
                lblSeries.Visible = true;
                cbSeries.Enabled = true;
                if (cbPurcType.SelectedIndex == 0)
                {

                    fillSubSeries();
                    cbSeries.SelectedIndex = 0;


                }
                else
                {
                    cbSeries.Items.Clear();
                    fillSeries();
                }
            }
            else
            {
                cbSeries.Visible = false;
                lblSeries.Visible = false;
                fillSeries();
            }
        }






        private void btnBack_Click(object sender, EventArgs e)
        {
            pnlOrder.Visible = false;
            dtpInwardDate.Focus();
        }

        /// <summary>
        /// Converts a challan to a bill only when a bill number has been entered and the user
        /// answers Yes. An empty number puts focus back on the box and shows a warning.
        /// </summary>
        private void btnOkChallanToBill_Click(object sender, EventArgs e)
        {
            if (txtInvoiceNo.Text.Trim() != "")
            {
                DialogResult res = MessageBox.Show("Are you sure to Convert in Bill ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == System.Windows.Forms.DialogResult.Yes)
                    UpdateChallanToBill();
            }
            else
            {
                txtInvoiceNo.Focus();
                MessageBox.Show("Please Enter Bill No", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }


        }

        private void btnCloseChallanToBill_Click(object sender, EventArgs e)
        {
            // Closing the challan-to-bill panel enables the company box again.
            cbCompany.Enabled = true;
            pnlChallanToBill.Visible = false;
        }



        private void txtTotalAmount_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter in the total amount box recalculates through TyreCalc only when the
                // company sub-type is "Tyre".
                if (GeneralClass.CompSubType == "Tyre")
                {
                    TyreCalc();
                }
            }
        }

        private void btnCloseSerialNoS_Click(object sender, EventArgs e)
        {
            pnlSerial.Visible = false;

        }

        /// <summary>
        /// Checks the serial grid before the panel is closed, then runs a duplicate check that can
        /// reopen the panel. Focus moves back to the item fields in either case.
        /// </summary>
        private void btnOkSerialNoS_Click(object sender, EventArgs e)
        {
            bool serialMissing = false;

            // Every row except the last is checked. A row with a value in column 1 must have a
            // non-blank serial in column 2, and the first blank one stops the scan.
            for (int i = 0; i < dgvSerialNoS.Rows.Count - 1; i++)
            {
                // The cell values are read with ToString() and not checked for null first.
                if (dgvSerialNoS.Rows[i].Cells[1].Value.ToString().CompareTo("") != 0)
                {
                    if (dgvSerialNoS.Rows[i].Cells[2].Value.ToString().Trim().CompareTo("") == 0)
                    {
                        serialMissing = true;
                        break;

                    }
                }



            }

            if (serialMissing)
            {
                MessageBox.Show("Blank Serial No(s) Not Allowed", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dgvSerialNoS.Focus();
            }
            else
                pnlSerial.Visible = false;

            // dupliSeries is cleared first, so only what DupliCheckFunc leaves in it is read. The
            // check runs only for the goods-receipt header, so other headers never reopen the
            // panel here.
            dupliSeries = false;
            if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0) DupliCheckFunc(dgvSerialNoS);
            if (dupliSeries)
            {
                pnlSerial.Visible = true;
                MessageBox.Show("Duplicate Serial No(s) Not Allowed", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Focus goes to the first enabled field among discount and MRP, otherwise to rate.
            // This is the same order txtFree_KeyDown uses after Enter.
            if (txtDisc.Enabled)
                txtDisc.Focus();
            else if (txtMRP.Enabled)
                txtMRP.Focus();
            else
                txtRate.Focus();
        }

        private void dgvSerialNoS_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Next is the Page Down key; it moves focus to the serial panel's OK button.
            if (e.KeyData == Keys.Next)

                btnOkSerialNoS.Focus();

        }

        /// <summary>
        /// An empty bill discount becomes "0.00" before GrandCalc runs, so the recalculation always
        /// reads a number.
        /// </summary>
        private void txtDiscountBill_Leave(object sender, EventArgs e)
        {
            if (txtDiscountBill.Text.Trim() == "" || txtDiscountBill.Text == null)
            {
                txtDiscountBill.Text = "0.00";

            }
            GrandCalc();
        }

        /// <summary>
        /// Allows digits, control keys, one '.' and one '-' for the rupee discount.
        /// </summary>
        private void txtDiscInRs_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
                e.Handled = true;
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;
            if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1)
                e.Handled = true;
            // To Restrict only 2 Digits after the decimal point
            if (!char.IsControl(e.KeyChar) && txtDiscInRs.SelectionLength == 0)
            {
                if (txtDiscInRs.Text.IndexOf('.') > -1 && txtDiscInRs.Text.Substring(txtDiscInRs.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
                // Measured from the '-', a length of 8 blocks further typing. For example,
                // "-123.45" is seven characters, so one more character is still allowed.
                if (txtDiscInRs.Text.IndexOf('-') > -1 && txtDiscInRs.Text.Substring(txtDiscInRs.Text.IndexOf('-')).Length >= 8)
                    e.Handled = true;

            }
        }

        private void cbCompany_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the company box goes straight to the product box.
            if (e.KeyData == Keys.Return)
            {
                txtProduct.Focus();
            }
        }

        private void txtQty_Leave(object sender, EventArgs e)
        {
            if (txtQty.Text.Trim() == "")
                txtQty.Text = "0";
            if (lblHeader.Text.Trim().CompareTo("PURCHASE (GOODS RECEIPT)") != 0)
            {
            }
        }

        /// <summary>
        /// Warns when the inward date falls outside the financial year. Adding one day to the year
        /// end lets a last-day value that carries a time of day pass.
        /// </summary>
        private void dtpInwardDate_Leave(object sender, EventArgs e)
        {
            if (dtpInwardDate.Value < GeneralClass.FinYrSt || dtpInwardDate.Value > GeneralClass.FinyrEnd.AddDays(1))
            {
                MessageBox.Show("Please Check Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The invoice date copies the inward date only while the grid holds a single row
                // whose first cell is null, that is, before any item is entered.
                if (dgv1.Rows.Count == 1 && dgv1.Rows[0].Cells[0].Value == null)
                {
                    dtpInvoiceDate.Value = dtpInwardDate.Value;
                }
            }
        }

        private void txtDiscInRs_Leave(object sender, EventArgs e)
        {
            if (txtDiscInRs.Text.Trim() == "")
                txtDiscInRs.Text = "0.00";
        }

        /// <summary>
        /// In the product details tab, Page Down adds the item and returns to the product box, and
        /// Escape hides the tab and returns to rate. F8 saves batch rate and discount changes, but
        /// only when the batch-save page is in the tab control.
        /// </summary>
        private void tabConProdDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Next)
            {
                ProductAdd();
                txtProduct.Focus();
            }

            if (e.KeyData == Keys.Escape)
            {
                tabConProdDetails.Visible = false;
                txtRate.Focus();
            }

            if (e.KeyData == Keys.F8 && tabConProdDetails.Contains(tbPgBatchSave))
            {
                UpdateBatchDetailsForRateAndDisc();
                tabConProdDetails.Visible = false;

            }
        }

        private void txtQty_Enter(object sender, EventArgs e)
        {
            // Entering the quantity box loads the last-transaction details for the current
            // product.
            fillLastTrans();
        }

        private void txtReSave_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Re-saving every bill needs the exact text "SAVE" followed by Enter. The success
            // message is shown after AllBillsReSave returns, whatever the outcome.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtReSave.Text.Trim() == "SAVE")
                {
                    AllBillsReSave();
                    MessageBox.Show("All Bills Successfully Re-Saved ", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);


                }
            }
        }

        private void txtDisc_Leave(object sender, EventArgs e)
        {
            if (txtDisc.Text.Trim() == "")
                txtDisc.Text = "0.00";
        }

        private void txtCase_Leave(object sender, EventArgs e)
        {
            if (txtCase.Text.Trim() == "")
                txtCase.Text = "0";
        }

        /// <summary>
        /// Shows the clicked grid row's product details and cost. It reads dgv1.CurrentRow, not the
        /// row index in e.
        /// </summary>
        private void dgv11_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvProductDetails.Visible = false;
            dgvLastTranDetails.Visible = false;
            try
            {

                // Rows with an empty company cell are skipped. Any exception, such as a null cell
                // or non-numeric text, ends the handler quietly with whatever fields were already
                // set.
                if (dgv1.CurrentRow.Cells["DcCompany"].Value.ToString().CompareTo("") != 0)
                {
                    lblProductWithPack.Text = dgv1.CurrentRow.Cells["DcProduct"].Value.ToString() + " (" + dgv1.CurrentRow.Cells["DcTaxPer"].Value.ToString() + ")";
                    txtMfg.Text = dgv1.CurrentRow.Cells["DcMfg"].Value.ToString();
                    txtExp.Text = dgv1.CurrentRow.Cells["DcExp"].Value.ToString();

                    string prdcode = dgv1.CurrentRow.Cells["DcPrdCode"].Value.ToString();
                    // Doubling single quotes keeps a quote inside the product code from ending the
                    // SQL string literal.
                    SQL = " Select PrdCode, Unit, PackSize, TaxName, TaxOn, TaxMrpType, ExciseName, ExciseOn, ExciseMrpType, Mrp, PurcRate, SerialNo, Product,  ShelfLife, SaleRate, ProdUsrCode from V_ProMas Where PrdCode = '" + prdcode.Replace("'", "''") + "' ";
                    DataTable dt = SelectionQuery(SQL);
                    if (dt.Rows.Count > 0)
                    {
                        txtSaleRate.Text = dt.Rows[0]["SaleRate"].ToString();

                        lblProductBarCode.Text = "Code :" + dt.Rows[0]["ProdUsrCode"].ToString();
                        lblProductBarCode.Visible = true;
                    }
                    // A non-zero trade rate stored on the row replaces the sale rate just loaded
                    // from the product master.
                    if (Convert.ToDecimal(dgv1.CurrentRow.Cells["DcTradeRate"].Value) != 0) { txtSaleRate.Text = dgv1.CurrentRow.Cells["DcTradeRate"].Value.ToString(); }




                    decimal qty1 = Convert.ToDecimal(dgv1.CurrentRow.Cells["DcQuantity"].Value);
                    decimal qty2 = Convert.ToDecimal(dgv1.CurrentRow.Cells["DcQty2"].Value);
                    string free = dgv1.CurrentRow.Cells["DcFree"].Value.ToString();
                    decimal disc = Convert.ToDecimal(dgv1.CurrentRow.Cells["DcDisc"].Value);
                    decimal discRs = Convert.ToDecimal(dgv1.CurrentRow.Cells["DcDiscRs"].Value);
                    decimal rate = Convert.ToDecimal(dgv1.CurrentRow.Cells["DcRates"].Value);
                    string tax = dgv1.CurrentRow.Cells["DcTaxPer"].Value.ToString();




                    // The row's quantities, free text, discounts, rate and tax text are passed to
                    // CostForShow, which is also called from txtRate_KeyDown and
                    // txtDiscInRs_KeyDown using the entry boxes instead.
                    CostForShow(prdcode, qty1, qty2, free, disc, discRs, rate, tax);

                }

            }
            catch (Exception)
            {

            }
        }



        private void txtDueDays_Leave(object sender, EventArgs e)
        {
            if (txtDueDays.Text.Trim() == "")
                txtDueDays.Text = "0";
        }

        /// <summary>
        /// Enter moves from due days to the discount percent; all other keys except digits and
        /// control keys are rejected.
        /// </summary>
        private void txtDueDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtDiscountPer.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void cbPurcType_Enter(object sender, EventArgs e)
        {
            pnlLedger.Visible = false;

        }



        private void txtTradeRate_KeyPress(object sender, KeyPressEventArgs e)
        {


            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;
            // A trade rate may have up to four decimals, since a length of 5 from the '.' blocks
            // further typing.
            if (!char.IsControl(e.KeyChar) && txtTradeRate.SelectionLength == 0)
            {
                if (txtTradeRate.Text.IndexOf('.') > -1 && txtTradeRate.Text.Substring(txtTradeRate.Text.IndexOf('.')).Length >= 5)
                    e.Handled = true;
            }
        }

        private void txtTradeRate_Leave(object sender, EventArgs e)
        {
            // Leaving the trade rate hides the last-transaction grid and puts "0.00" into an empty
            // box.
            dgvLastTranDetails.Visible = false;
            if (txtTradeRate.Text.Trim() == "")
            {
                txtTradeRate.Text = "0.00";
            }
        }

        private void txtMRP_Leave(object sender, EventArgs e)
        {
            if (txtMRP.Text.Trim() == "")
            {
                txtMRP.Text = "0";
            }
        }

        /// <summary>
        /// On leaving the batch box, warns about duplicate grid rows and then fills the dates, MRP
        /// and rate from the batch data. The batch lookup is skipped while a grid row is being
        /// edited.
        /// </summary>
        private void cbBatch_Leave(object sender, EventArgs e)
        {
            // PrdTxtChngCheck is cleared on every leave, before any other check.
            PrdTxtChngCheck = false;
            // The duplicate scan runs only for new entries, and only while the product details
            // list is hidden.
            if (!editingGridRow && !dgvProductDetails.Visible)
            {
                for (int j = 0; j < dgv1.RowCount - 1; j++)
                {
                    // When serial numbers are required, and the header is not the customer
                    // replacement one, the same product code on any row is a duplicate whatever
                    // its batch. Otherwise, both the product code and the batch must match.
                    if (GeneralClass.SerialNosReqrd == "True" && lblHeader.Text.CompareTo("REPLACEMENT(RECEIVE FROM CUSTOMER)") != 0)
                    {
                        if (dgv1.Rows[j].Cells["DcPrdCode"].Value.ToString().Trim().CompareTo(CodePrd) == 0)
                        {
                            MessageBox.Show("This Product already selected on Row No. " + (j + 1) + "", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtProduct.Focus();
                            break;
                        }

                    }
                    else
                    {
                        if (dgv1.Rows[j].Cells["DcPrdCode"].Value.ToString().Trim().CompareTo(CodePrd) == 0 && dgv1.Rows[j].Cells["DcBatch"].Value.ToString().Trim().CompareTo(cbBatch.Text.Trim()) == 0)
                        {
                            MessageBox.Show("This Product already selected on Row No. " + (j + 1) + "", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Only the replacement header sends focus back to the batch box; other
                            // headers just stop the scan after the warning.
                            if (lblHeader.Text.CompareTo("REPLACEMENT(RECEIVE FROM CUSTOMER)") == 0)
                            {
                                cbBatch.Focus();
                                break;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }

            if (!editingGridRow)
            {
                try
                {
                    // Looks up the batch row by product code and by a trimmed, case-insensitive
                    // batch match. Single() throws when there are no matches or more than one, and
                    // the catch then leaves the fields untouched.
                    DataRow selectedrow = dtBatchDet.AsEnumerable()
                   .Where(r => r["PurPrdCode"].ToString() == CodePrd && r["PurBatch"].ToString().ToUpper().Trim() == cbBatch.Text.ToUpper().Trim()).Single();

                    DateTime dtMfg = Convert.ToDateTime(selectedrow["PurMfg"]);
                    DateTime dtExp = Convert.ToDateTime(selectedrow["PurExp"]);

                    // Month and year are written as "MM/yyyy". A month of 3 gets a leading zero
                    // and shows as "03/" followed by the year.
                    if (dtMfg.Month < 10)
                    {
                        txtMfg.Text = "0" + dtMfg.Month + "/" + dtMfg.Year + "";
                    }
                    else
                    {
                        txtMfg.Text = dtMfg.Month + "/" + dtMfg.Year + "";
                    }
                    if (dtExp.Month < 10)
                    {
                        txtExp.Text = "0" + dtExp.Month + "/" + dtExp.Year + "";
                    }
                    else
                    {
                        txtExp.Text = dtExp.Month + "/" + dtExp.Year + "";
                    }
                    if (!editingGridRow)
                    {
                        txtMRP.Text = selectedrow["PurMRP"].ToString();
                        txtRate.Text = selectedrow["PurRate"].ToString();
                    }

                    // MrpByePass is set only after a batch row was found. txtDisc_KeyDown reads it
                    // to skip the MRP box, and cbBatch_Enter clears it again.
                    MrpByePass = true;

                    txtQty.Focus();
                }
                catch (Exception)
                {

                }
            }
        }

        private void cbBatch_Enter(object sender, EventArgs e)
        {


            // Entering the batch box clears the MRP skip and hides the product details list. Batch
            // choices are loaded only for new entries, and the list is emptied while a grid row is
            // edited.
            MrpByePass = false;
            dgvProductDetails.Visible = false;
            if (!editingGridRow) fillBatchDetails();
            else
                cbBatch.Items.Clear();
        }

        private void cbBatch_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void cbBatch_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyData == Keys.Return)
            {
                // A batch value is required before Enter can move on; the warning uses the
                // configured batch heading text.
                if (cbBatch.Text.Trim() == "")
                {
                    MessageBox.Show(GeneralClass.BatchHeading + " Compulsory, Please Enter", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cbBatch.Focus();
                }
                else
                {
                    // "GEN" and "WRB" companies and the "Printing" sub-type go straight to
                    // quantity. Others go to the manufacturing date when it is required, otherwise
                    // to expiry.
                    if (GeneralClass.CompType == "GEN" || GeneralClass.CompType == "WRB" || GeneralClass.CompSubType == "Printing")
                    {
                        txtQty.Focus();
                    }
                    else
                    {
                        if (GeneralClass.MfgDateReqrd == "True")
                            txtMfg.Focus();
                        else
                            txtExp.Focus();
                    }
                }
            }

            if (e.KeyData == Keys.Up)
            {
                txtProduct.Focus();
            }

        }

        /// <summary>
        /// Enter either adds the item at once or opens the product details tab, depending on
        /// GeneralClass2.InPurchaseProductDetail. Up steps back through MRP, discount and second
        /// quantity to quantity.
        /// </summary>
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {

                if (!GeneralClass2.InPurchaseProductDetail)
                {
                    ProductAdd();
                    txtProduct.Focus();
                }
                else
                {
                    tabConProdDetails.Visible = true;
                    tabConProdDetails.SelectedIndex = 0;

                    // Focus goes to the first field that applies, in this order: second discount,
                    // rupee discount (when its setting is "True"), trade rate, production order
                    // number, product tax (for "PROD" tax type), and finally manufacturer.
                    if (txtDisc2Per.Visible)
                        txtDisc2Per.Focus();
                    else
                        if (GeneralClass.DiscInRsReqrd == "True")
                        txtDiscInRs.Focus();
                    else
                            if (txtTradeRate.Visible)
                        txtTradeRate.Focus();
                    else
                                if (txtProdOrderNo.Visible)
                        txtProdOrderNo.Focus();
                    else if (GeneralClass.CompTaxType == "PROD")
                        cbProductTax.Focus();
                    else
                        cbMfgBy.Focus();

                    // For the "C & F" sub-type the trade rate is the rate plus MarginRatePer
                    // percent, worked in float. For example, a rate of 100 with a 10 percent
                    // margin gives 110. Other sub-types take SaleRate from the product master.
                    if (GeneralClass.CompSubType == "C & F")
                    {
                        float f = Convert.ToSingle(txtRate.Text) * GeneralClass.MarginRatePer / 100;
                        f = f + Convert.ToSingle(txtRate.Text);
                        txtTradeRate.Text = f.ToString();
                    }
                    else
                        txtTradeRate.Text = GeneralClass.FindCode("Select SaleRate from  mProduct Where PrdCode='" + CodePrd.Replace("'", "''") + "' ", "mProduct");

                    // These conversions need numbers in every box; the Leave handlers that default
                    // empty boxes to "0" or "0.00" supply them.
                    decimal qty1 = Convert.ToDecimal(txtQty.Text);
                    decimal qty2 = Convert.ToDecimal(txtQty2.Text);
                    string free = txtFree.Text;
                    decimal disc = Convert.ToDecimal(txtDisc.Text);
                    decimal discRs = Convert.ToDecimal(txtDiscInRs.Text);
                    decimal rate = Convert.ToDecimal(txtRate.Text);

                    CostForShow(CodePrd, qty1, qty2, free, disc, discRs, rate, cbProductTax.Text);
                    lblCostWithMarginPer.Visible = true;
                 
                }
            }
            if (e.KeyData == Keys.Up)
            {
                if (txtMRP.Enabled) txtMRP.Focus();
                else if (txtDisc.Enabled) txtDisc.Focus();
                else if (txtQty2.Visible) txtQty2.Focus();
                else txtQty.Focus();
            }
        }



        private void txtMRP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtRate.Focus();
            }
            if (e.KeyData == Keys.Up)
            {
                if (txtDisc.Enabled) txtDisc.Focus();
                else if (txtQty2.Visible) txtQty2.Focus();
                else txtQty.Focus();
            }
        }

        private void txtDisc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter goes to MRP only when it is enabled and no batch row set MrpByePass.
                // Otherwise it goes to rate, leaving the batch's MRP as it is.
                if (txtMRP.Enabled && !MrpByePass) txtMRP.Focus();
                else txtRate.Focus();
            }
            if (e.KeyData == Keys.Up)
            {
                if (txtFree.Enabled) txtFree.Focus();
                else if (txtQty2.Visible) txtQty2.Focus();
                else txtQty.Focus();
            }
        }

        /// <summary>
        /// Enter moves on to discount, MRP or rate and may then open the serial grid. Because the
        /// serial grid focus comes last, it takes over from the field just focused.
        /// </summary>
        private void txtFree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {

                if (txtDisc.Enabled) txtDisc.Focus();
                else if (txtMRP.Enabled) txtMRP.Focus();
                else txtRate.Focus();

                // The serial grid opens when both the company-wide and product serial settings are
                // "True", except under the replacement header. Otherwise it opens for the "BUNDLE"
                // company when bundles are required.
                if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
                {
                    if (lblHeader.Text.CompareTo("REPLACEMENT(RECEIVE FROM CUSTOMER)") != 0)
                    {
                        RowAddInSerialGrid(); pnlSerial.Visible = true; dgvSerialNoS.Focus();
                    }
                }
                else
                {
                    if (GeneralClass.BundleReqrd == "True" && cbCompany.Text.Trim().ToUpper().Equals("BUNDLE"))
                    {
                        RowAddInSerialGrid(); pnlSerial.Visible = true; dgvSerialNoS.Focus();
                    }
                }
            }
            if (e.KeyData == Keys.Up)
            {
                if (txtQty2.Visible) txtQty2.Focus();
                else txtQty.Focus();
            }
            // F3 opens the serial panel directly only when no product is entered and serial
            // numbers are required.
            if (e.KeyData == Keys.F3)
            {
                if (txtProduct.Text.Trim() == "" && GeneralClass.SerialNosReqrd == "True")
                {
                    pnlSerial.Visible = true;
                    dgvSerialNoS.Focus();
                }
            }
        }

        private void txtQty2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {

                if (txtFree.Enabled) txtFree.Focus();
                else if (txtDisc.Enabled) txtDisc.Focus();
                else if (txtMRP.Enabled) txtMRP.Focus();
                else txtRate.Focus();
            }
            if (e.KeyData == Keys.Up)
            {
                txtQty.Focus();
            }
        }

        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyData == Keys.Return)
            {
                // With a second unit required, Enter goes to the second quantity; otherwise it
                // goes to the first enabled field among free, discount and MRP, and then rate.
                if (GeneralClass.SecondUnitReqrd == "True")
                    txtQty2.Focus();
                else
                    if (txtFree.Enabled) txtFree.Focus();
                else if (txtDisc.Enabled) txtDisc.Focus();
                else if (txtMRP.Enabled) txtMRP.Focus();
                else txtRate.Focus();

                if (lblHeader.Text.CompareTo("REPLACEMENT(RECEIVE FROM CUSTOMER)") != 0)
                {
                    // The serial grid opens here only when the free box is disabled. When it is
                    // enabled, txtFree_KeyDown opens the grid instead, so one Enter through the
                    // fields never opens it twice.
                    if (!txtFree.Enabled && GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
                    {
                        RowAddInSerialGrid(); pnlSerial.Visible = true; dgvSerialNoS.Focus();
                    }
                }
            }
            if (e.KeyData == Keys.Up)
            {
                // Up from quantity goes to expiry when that box is visible, otherwise to batch.
                if (txtExp.Visible)
                    txtExp.Focus();
                else
                    cbBatch.Focus();
            }
        }

        private void txtExp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                if (txtMfg.Visible)
                    txtMfg.Focus();
                else
                    cbBatch.Focus();
            }
        }

        private void txtMfg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                cbBatch.Focus();

            }
        }

        private void txtProdRemark2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                txtProdRemark1.Focus();
            }
        }

        /// <summary>
        /// Up from the first remark goes to the store box when it is enabled, otherwise to the
        /// manufacturer box.
        /// </summary>
        private void txtProdRemark1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                if (cbStore.Enabled)
                    cbStore.Focus();
                else
                    cbMfgBy.Focus();
            }
        }

        private void cbStore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                cbMfgBy.Focus();
            }
        }

        private void cbMfgBy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (cbStore.Enabled)
                    cbStore.Focus();
                else
                    txtProdRemark1.Focus();
            }
            if (e.KeyData == Keys.Up)
            {
                // Up from the manufacturer box goes back through the tab's fields. When none of
                // them applies, it returns to rate and hides the tab.
                if (GeneralClass.CompTaxType == "PROD")
                    cbExciseMRPType.Focus();
                else
                    if (txtDiscInRs.Visible)
                    txtDiscInRs.Focus();
                else
                        if (txtTradeRate.Visible)
                    txtTradeRate.Focus();
                else
                {
                    txtRate.Focus();
                    tabConProdDetails.Visible = false;
                }
            }

        }

        private void txtDiscInRs_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves on according to the tax type and then recalculates cost from the entry
            // boxes through CostForShow, the same call txtRate_KeyDown makes.
            if (e.KeyData == Keys.Return)
            {
                if (GeneralClass.CompTaxType == "PROD")
                    cbProductTax.Focus();
                else
                    cbMfgBy.Focus();

                decimal qty1 = Convert.ToDecimal(txtQty.Text);
                decimal qty2 = Convert.ToDecimal(txtQty2.Text);
                string free = txtFree.Text;
                decimal disc = Convert.ToDecimal(txtDisc.Text);
                decimal discRs = Convert.ToDecimal(txtDiscInRs.Text);
                decimal rate = Convert.ToDecimal(txtRate.Text);

                CostForShow(CodePrd, qty1, qty2, free, disc, discRs, rate, cbProductTax.Text);
                lblCostWithMarginPer.Visible = true;
               
            }
            // Up goes to trade rate when it is visible; otherwise it returns to rate and hides the
            // details tab.
            if (e.KeyData == Keys.Up)
            {
                if (txtTradeRate.Visible)
                    txtTradeRate.Focus();
                else
                {
                    txtRate.Focus(); tabConProdDetails.Visible = false;
                }
            }

        }



        private void cbSeries_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the series box reloads the bill number for the chosen sub-series before
            // moving to the party box.
            if (e.KeyChar == (char)Keys.Enter)
            {
                fillBillNoSubSeries();
                txtParty.Focus();
            }
        }

        private void chbAgOrder_Enter(object sender, EventArgs e)
        {
            // Entering the against-order checkbox turns its text orange-red.
            chbAgOrder.ForeColor = System.Drawing.Color.OrangeRed;
        }

    }
}
