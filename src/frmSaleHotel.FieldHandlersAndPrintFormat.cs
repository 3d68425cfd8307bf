/*
 * Handles keyboard, focus and field events for the sale entry form. Pressing Enter moves focus
 * along a fixed chain of fields, and the amount boxes filter keystrokes down to a decimal number
 * with at most two places. Choosing a store, tax or excise name looks up its code or percentage
 * through GeneralClass.FindCode and writes the result into form state or a text box. Pressing
 * Enter in the item grid loads a line back into the entry fields for editing. The print-format
 * handlers put an invoice type into the static GeneralClass.RepSaleInvoiceType before creating and
 * showing a report form under the same MDI parent.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DRATAVIO
{
    //This form is used for entry Sale - FG,RM,PM

    public partial class frmSaleHotel : Form, ICommon
    {
        #region---------->>Control Events & Functions<<------------------

        #region --------------->>Company ComboBox Key_Down Event<<-----------------

        /// <summary>
        /// The check uses KeyData, so it only matches Enter with no Shift, Ctrl or Alt held.
        /// </summary>
        private void cbCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtProduct.Focus();
        }




        #endregion

        #region----------------->>Tab1 [Product Entry] Button  Event<<-------------------


        #region----------------->>dgvBatchDetails Key_Down Event<<-------------------

        private void dgvBatchDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the batch list without choosing a batch and sends the user back to the
            // product box.
            if (e.KeyData == Keys.Escape)
            {
                txtProduct.Focus();
                dgvBatchDetails.Visible = false;
            }
        }
        #endregion---------------->>Company ComboBox Key_Press Event<<-----------------

        /// <summary>
        /// Same focus move as cbCompany_KeyDown, but triggered on the typed carriage return rather
        /// than the key code.
        /// </summary>
        private void cbCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtProduct.Focus();
        }

        #endregion

        #region ------------->>Button Close Click Event In pnlBillDetails<<-------------
        private void btnBillDetails_Click(object sender, EventArgs e)
        {
            pnlBillDetails.Visible = false;
        }

        #endregion

         #region ---------------->>Store Selection<<--------------------

        private void cbStoreSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Doubling each single quote keeps a store name containing an apostrophe inside one
            // SQL string literal. The code found is kept in StorCodeForSelect for the rest of the
            // form, and cbStore is set to show the same name.
            StorCodeForSelect = GeneralClass.FindCode("Select StorCode from mStore where Store='" + cbStoreSelection.Text.Replace("'", "''") + "' ", "mStore");
            cbStore.Text = cbStoreSelection.Text;
        }

        private void cbStoreSelection_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter repeats the lookup done on selection change so that the code is current
                // even if the selection did not change. It then closes the store popup and starts
                // entry at the company box.
                StorCodeForSelect = GeneralClass.FindCode("Select StorCode from mStore where Store='" + cbStoreSelection.Text.Replace("'", "''") + "' ", "mStore");
                cbStore.Text = cbStoreSelection.Text;
                pnlStoreSelection.Visible = false;
                cbCompany.Focus();
            }
        }
        #endregion--------------->>Store Selection<<--------------------


        #region -------->>Company Enter Event<<-------------

          private void cbCompany_Enter(object sender, EventArgs e)
          {
              // Selecting index 0 needs the list to hold at least one item; on an empty list,
              // setting SelectedIndex to 0 throws. Any earlier choice is replaced by the first
              // company each time the box gains focus.
              cbCompany.DroppedDown = true;
              cbCompany.SelectedIndex =0;
          }
          #endregion

          #region -------->>Product  Tax Enter Event<<-------------

        private void cbProductTax_Enter(object sender, EventArgs e)
        {
            // Opening the list on focus lets the user pick a tax with the arrow keys and no mouse.
            cbProductTax.DroppedDown = true;
        }
        #endregion

        #region -------->>Tax Enter Event<<-------------

        private void cbTax_Enter(object sender, EventArgs e)
        {
            cbTax.DroppedDown = true;
        }
        #endregion
                               
        #region -------->>Product  Tax Selecteditem Change Event<<-------------

        private void cbProductTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The percentage of the chosen tax fills txtProductTax. A name containing "M.R.P." or
            // "MRP" (case-sensitive) sets tax on M.R.P., inclusive; any other name sets tax on
            // trade price, exclusive. For example, "VAT MRP 5%" gives M.R.P./Inclusive and "VAT
            // 5%" gives Trade/Exclusive.
            txtProductTax.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbProductTax.Text.Replace("'", "''") + "'", "mTax");
            if (cbProductTax.Text.Contains("M.R.P.") || cbProductTax.Text.Contains("MRP"))
            {
                cbTaxOn.Text = "M.R.P.";
                cbTaxMrpType.Text = "Inclusive";
            }
            else
            {
                cbTaxOn.Text = "Trade";
                cbTaxMrpType.Text = "Exclusive";
            }
        }
        #endregion

        #region -------->>Excise Selecteditem Change Event<<-------------

          private void cbProductExcise_SelectedIndexChanged(object sender, EventArgs e)
          {
              // The excise percentage is looked up by exact excise name, with quotes doubled as in
              // the other lookups.
              txtProductExcise.Text = GeneralClass.FindCode("Select TaxPer from mExcise Where ExciseName='" + cbProductExcise.Text.Replace("'", "''") + "' ", "mExcise");

          }
          #endregion

      

        #region-------------------->>cbMR Key_press Event<<---------------
        
        private void cbMR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cbCompany.Focus();
        }
        #endregion


        #region-------------------->>cbExcise Key_press Event<<---------------

        /// <summary>
        /// Enter moves through the bill footer in the order excise, tax, freight.
        /// </summary>
        private void cbExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cbTax.Focus();
        }
        #endregion

        #region-------------------->>cbTax Key_press Event<<---------------

        private void cbTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cbFreight.Focus();
        }
        #endregion

        #region-------------------->>txtRate2 Key_press Event<<---------------

        /// <summary>
        /// Enter moves on to the rupee discount box only when the shared setting DiscInRsReqrd
        /// holds the exact string "True"; otherwise it skips to the first product remark. The
        /// carriage return is a control character, so the filters below do not block it.
        /// </summary>
        private void txtRate2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if(GeneralClass.DiscInRsReqrd=="True")
                    txtDiscInRs.Focus();
                else txtProdRemark1.Focus();
                    
            }

            // Only digits, '.' and control keys such as Backspace get through; any other character
            // is swallowed by setting Handled.
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            // Care about length after decimal point
            if (!(char.IsControl(e.KeyChar))
                && txtRate2.SelectionLength == 0)
            {
                // This looks at the whole text, not at the caret. Once the text is "12.34", the
                // part from '.' is ".34" (length 3), so no further digit is accepted anywhere in
                // the box unless some text is selected, because typing would then replace the
                // selection.
                if (txtRate2.Text.IndexOf('.') > -1
                    && txtRate2.Text.Substring(txtRate2.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }


        #endregion

        #region-------------------->>txtRate2 Leave Event<<-------------

        private void txtRate2_Leave(object sender, EventArgs e)
        {
                        // Leaving the box empty stores "0.00", so the field never stays blank
                        // after focus leaves it.
                        if (txtRate2.Text == "")
                            txtRate2.Text = "0.00";
        }
        #endregion

        #endregion

        #region--------------->>CRYSTAL REPORT Events<<------------------

        private void btnFG_Click(object sender, EventArgs e)
        {
            // The invoice type goes into shared static state before the report form is created.
            // The RM and PM buttons below follow the same pattern with their own type.
            GeneralClass.RepSaleInvoiceType = "FG";
            RptSale frm = new RptSale();
            frm.MdiParent = this.MdiParent;
            frm.Show();

        }

        private void btnRM_Click(object sender, EventArgs e)
        {
            GeneralClass.RepSaleInvoiceType = "RM";
            RptSale frm = new RptSale();
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }

        private void btnPM_Click(object sender, EventArgs e)
        {
            GeneralClass.RepSaleInvoiceType = "PM";
            RptSale frm = new RptSale();
            frm.MdiParent = this.MdiParent;
            frm.Show();

        }
        #region-------------------->>cbPrintFormat  Key_press Event<<---------------

        private void cbPrintFormat_KeyPress(object sender, KeyPressEventArgs e)
        {
           
                if (e.KeyChar == '\r')
                {
                        // A sale type at index 0 opens the invoice report; any other index opens
                        // the challan report. In both cases, the print format index picks the type
                        // string stored in GeneralClass.RepSaleInvoiceType.
                        if (cbSaTypeBCH.SelectedIndex == 0)
                        {
                            RptSale frm;
                            if (cbPrintFormat.SelectedIndex == 0)
                            {
                                GeneralClass.RepSaleInvoiceType = "FG";
                                frm = new RptSale();
                                frm.MdiParent = MdiParent;
                                frm.Show();
                            }
                            else if (cbPrintFormat.SelectedIndex == 1)
                            {
                                GeneralClass.RepSaleInvoiceType = "RM";
                                frm = new RptSale();
                                frm.MdiParent = MdiParent;
                                frm.Show();
                            }
                            else if (cbPrintFormat.SelectedIndex == 2)
                            {
                                GeneralClass.RepSaleInvoiceType = "PM";
                                frm = new RptSale();
                                frm.MdiParent = MdiParent;
                                frm.Show();
                            }
                            else if (cbPrintFormat.SelectedIndex == 3)
                            {
                                GeneralClass.RepSaleInvoiceType = "Free";
                                frm = new RptSale();
                                frm.MdiParent = MdiParent;
                                frm.Show();
                            }
                            else
                            {
                                GeneralClass.RepSaleInvoiceType = "403";
                                frm = new RptSale();
                                frm.MdiParent = MdiParent;
                                frm.Show();
                            }
                        }
                        else
                        {
                            RptSaleChallan frm;
                            if (cbPrintFormat.SelectedIndex == 0)
                            {
                                GeneralClass.RepSaleInvoiceType = "FG";
                                frm = new RptSaleChallan();
                                frm.MdiParent = MdiParent;
                                frm.Show();
                            }
                            else if (cbPrintFormat.SelectedIndex == 1)
                            {
                                GeneralClass.RepSaleInvoiceType = "RM";
                                frm = new RptSaleChallan();
                                frm.MdiParent = MdiParent;
                                frm.Show();
                            }
                            else if (cbPrintFormat.SelectedIndex == 2)
                            {
                                GeneralClass.RepSaleInvoiceType = "PM";
                                frm = new RptSaleChallan();
                                frm.MdiParent = MdiParent;
                                frm.Show();
                            }
                            else
                            {
                                GeneralClass.RepSaleInvoiceType = "Free";
                                frm = new RptSaleChallan();
                                frm.MdiParent = MdiParent;
                                frm.Show();
                            }
                        }
                }         

        }
        #endregion
        #endregion


        private void txtDiscountPer_TextChanged(object sender, EventArgs e)
        {
            // Emptying the box writes "0.00" back. That change raises TextChanged again, but the
            // text is then non-empty, so the handler stops there.
            if (txtDiscountPer.Text == null || txtDiscountPer.Text == "")
                txtDiscountPer.Text = "0.00";
        }

        private void btnOkChallanToBill_Click(object sender, EventArgs e)
        {
            // Conversion needs pay type index 1; with any other pay type, only the warning is
            // shown. Conversion also needs a Yes on the confirmation box before
            // UpdateChallanToBill runs.
            if (cbPayType.SelectedIndex == 1)
            {
                DialogResult msg = MessageBox.Show("Are you sure you want to Convert in Bill ?", "Confirm Record Deletion",
              MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (msg == DialogResult.Yes) UpdateChallanToBill();
            }
            else MessageBox.Show("This Facility is not valid in Pay Type Cash", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);

        }

        private void btnCloseChallanToBill_Click(object sender, EventArgs e)
        {
            // Closing the challan-to-bill panel returns focus to the start of line entry.
            pnlChallanToBill.Visible = false;
            cbCompany.Focus();
        }




        #region-------------------->>txtDiscInRs Key_press,leave Event<<---------------

        /// <summary>
        /// Applies the same two-decimal numeric filter as txtRate2_KeyPress, after moving focus to
        /// the first remark on Enter.
        /// </summary>
        private void txtDiscInRs_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtProdRemark1.Focus();

            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && e.KeyChar != '.') e.Handled = true;

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            // Care about length after decimal point
            if (!(char.IsControl(e.KeyChar)) && txtDiscInRs.SelectionLength == 0)
            {
                if (txtDiscInRs.Text.IndexOf('.') > -1 && txtDiscInRs.Text.Substring(txtDiscInRs.Text.IndexOf('.')).Length >= 3) e.Handled = true;
            }
        }

        private void txtDiscInRs_Leave(object sender, EventArgs e)
        {
            // This warns when the discount in rupees is larger than rate × qty. For example, 100
            // against 10 × 5 = 50 warns. Empty or non-numeric rate, quantity or discount skips
            // the check. Leaving the field is still allowed after the warning.
            float discRs, rateVal, qtyVal;
            // TryParse uses the current culture, so "1,5" and "1.5" may be read differently
            // depending on regional settings.
            if (float.TryParse(txtDiscInRs.Text, out discRs) && float.TryParse(txtRate.Text, out rateVal) && float.TryParse(txtQty.Text, out qtyVal) && discRs > (rateVal * qtyVal))
            {
                MessageBox.Show("Check Discount Amount", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion


        #region txtMobileNo_KeyPress Event
        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Mobile numbers accept digits and control keys only; unlike the amount boxes, no
            // decimal point is allowed.
            if (e.KeyChar == '\r') cbCompany.Focus();
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar))) e.Handled = true;
        }
        #endregion


        #region--------------->>Bill Disc Key_Press Event<<-------------

        private void txtDiscountBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Focus moves on first, and the discount percentage is then computed from the text
                // already in the box. The Enter key itself does not become part of that text.
                cbOther.Focus();

                #region for calc discper on the basis of billdisc
                //to show discpercent on the basis of bill disc
                decimal billDisc, totalAmt;
                if (decimal.TryParse(txtDiscountBill.Text, out billDisc) && decimal.TryParse(txtTotalAmount.Text, out totalAmt) && billDisc != 0 && totalAmt != 0)
                {
                    // The bill discount is turned into a percentage of the total before DiscCalc
                    // runs. For example, a discount of 50 on a total of 1200 gives 4.1666…, stored
                    // as 4.17. A total of 0 or a non-numeric value skips the calculation.
                    txtDiscountPer.Text = ((Convert.ToDecimal(txtDiscountBill.Text) * 100) / Convert.ToDecimal(txtTotalAmount.Text)).ToString();
                    // Rounding happens as a second step on the text just written, so
                    // txtDiscountPer briefly holds the unrounded value and raises TextChanged
                    // twice.
                    txtDiscountPer.Text = Math.Round(Convert.ToDecimal(txtDiscountPer.Text), 2).ToString();
                    // DiscCalc runs only when both values parse and neither is zero. A zero bill
                    // discount therefore leaves the old percentage in place.
                    DiscCalc();
                } 
                #endregion
            }

            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && e.KeyChar != '.') e.Handled = true;

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            // Care about length after decimal point
            if (!(char.IsControl(e.KeyChar)) && txtDiscountBill.SelectionLength == 0)
            {
                if (txtDiscountBill.Text.IndexOf('.') > -1 && txtDiscountBill.Text.Substring(txtDiscountBill.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
        }

        #endregion
        #region--------------------------->> Entry Type PopUp<<------------------------

        private void cbEntryType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter confirms the chosen entry type, closes its popup and starts entry at the
                // company box.
                pnlEntryType.Visible = false;
                cbCompany.Focus();
            }
        }

        #endregion


        private void txtBatchNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Entry type index 1 requires a batch number. A blank or all-space value shows the
                // warning; focus then moves on according to the lines below.
                if (cbEntryType.SelectedIndex == 1)
                {
                    if (txtBatchNo.Text.Trim() == "")
                    {
                        MessageBox.Show("Please Enter Batch No", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtBatchNo.Focus();
                    }
                }

                // Expiry is asked for only when its box is shown; otherwise quantity comes next.
                if (txtExp.Visible)
                    txtExp.Focus();
                else
                    txtQty.Focus();
            }
        }

        #region--------------->>txtExp Leave,Key_Press Event<<-------------------

        private void txtExp_Leave(object sender, EventArgs e)
        {
            // Both values start at 0. Any length other than 5 or 7 leaves year 0, which fails the
            // range check below and clears the field.
            int month = 0;
            int year = 0;
            try
            {
                // The first two characters must form the month. Text shorter than two characters
                // makes Substring throw, and the catch clears the field.
                month = Convert.ToInt32(txtExp.Text.Substring(0, 2));
                if (txtExp.Text.Length == 5)
                {
                    year = Convert.ToInt32(txtExp.Text.Substring(3, 2));
                    // A five-character "MM/YY" entry reads the two-digit year as 2000 plus that
                    // number. A seven-character "MM/YYYY" entry takes all four digits as they are.
                    year = 2000 + year;
                }
                else if (txtExp.Text.Length == 7)
                    year = Convert.ToInt32(txtExp.Text.Substring(3, 4));

                // The expiry is kept only if a '/' sits at position 2, the month is 1 to 12, and
                // the year falls between the current year and six years ahead.
                if (txtExp.Text.Substring(2, 1) == "/" && month > 0 && month <= 12 && year >= DateTime.Now.Year && year <= DateTime.Now.Year + 6)
                {
                    // Converting to int drops a leading zero, so months below 10 get it back. For
                    // example, "3/..." is written as "03/...", and the result is always stored
                    // with a four-digit year.
                    if (month < 10)
                        txtExp.Text = "0" + month + "/" + year;
                    else
                        txtExp.Text = month + "/" + year;
                }
                else
                    txtExp.Text = "";
            }
            catch (Exception)
            {
                txtExp.Text = "";
            }
        }

        private void txtExp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtQty.Focus();
        }
        #endregion

 #region--------------->>grd1 Key_Press Event<<-------------------

        /// <summary>
        /// Enter in the item grid copies one line back into the entry fields so it can be changed.
        /// </summary>
        private void dgv1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    // The row taken is the one above the current row. When the current row is the
                    // first, the index is -1, Rows[-1] throws, and the catch shows the exception
                    // message.
                    int i = dgv1.CurrentRow.Index - 1;
                    // rowno, rownotax and rownoexc all receive the same index. They are fields
                    // shared with other members of this form.
                    rownotax = dgv1.CurrentRow.Index - 1;
                    rownoexc = dgv1.CurrentRow.Index - 1;
                    // Cells are read by fixed column positions, for example 1 for company, 17 for
                    // product code and 26 to 28 for second rate, rupee discount and entry type.
                    // Reordering grid columns would put wrong values into these fields.
                    cbCompany.Text = dgv1.Rows[i].Cells[1].Value.ToString();
                    // Product name and pack size are looked up fresh from mProduct by the stored
                    // code rather than read from grid cells.
                    CodePrd = dgv1.Rows[i].Cells[17].Value.ToString();
                    txtProduct.Text = GeneralClass.FindCode("Select Product from mProduct Where PrdCode='" + CodePrd.Replace("'", "''") + "' ", "mProduct");
                    lblPackSize.Text = GeneralClass.FindCode("Select PackSize from mProduct Where PrdCode='" + CodePrd.Replace("'", "''") + "' ", "mProduct");
                    Unit = dgv1.Rows[i].Cells[3].Value.ToString();
                    txtBatchNo.Text = dgv1.Rows[i].Cells[4].Value.ToString();
                    txtMfg.Text = dgv1.Rows[i].Cells[5].Value.ToString();
                    txtExp.Text = dgv1.Rows[i].Cells[6].Value.ToString();
                    // Value.ToString() throws on a null cell. The catch then reports it after the
                    // earlier fields have already been filled.
                    txtQty.Text = dgv1.Rows[i].Cells[7].Value.ToString();
                    txtFree.Text = dgv1.Rows[i].Cells[8].Value.ToString();
                    txtDisc.Text = dgv1.Rows[i].Cells[9].Value.ToString();
                    txtMRP.Text = dgv1.Rows[i].Cells[10].Value.ToString();
                    txtRate.Text = dgv1.Rows[i].Cells[11].Value.ToString();
                    // The tax and excise cells are read with Convert.ToString, which turns a null
                    // cell into an empty name, so the lookup runs instead of throwing.
                    txtProductTax.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + Convert.ToString(dgv1.Rows[i].Cells[13].Value).Replace("'", "''") + "'", "mTax");
                    txtProductExcise.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + Convert.ToString(dgv1.Rows[i].Cells[15].Value).Replace("'", "''") + "'", "mExcise");
                    txtProdRemark1.Text = dgv1.Rows[i].Cells[18].Value.ToString();
                    txtProdRemark2.Text = dgv1.Rows[i].Cells[19].Value.ToString();
                    OrdNoForModify = dgv1.Rows[i].Cells[20].Value.ToString();
                    txtRate2.Text = dgv1.Rows[i].Cells[26].Value.ToString();
                    txtDiscInRs.Text = dgv1.Rows[i].Cells[27].Value.ToString();
                    cbEntryType.Text = dgv1.Rows[i].Cells[28].Value.ToString();
                    // flag is set only after every field has been copied, so an exception partway
                    // through leaves it unchanged.
                    flag = true;
                    rowno = dgv1.CurrentRow.Index - 1;

                    //Just in case of Issuse is Tax Prod then sow resp. taxes from mProduct against PrdCode. 
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        TaxDetRemove();
                        ExciseDetRemove();
                    }
                    txtProduct.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        
        #region--------------->>tabControl1 Key_Down Event<<-------------------

        private void tabControl1_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Next is the Page Down key; with no modifiers it adds or updates the current
            // line through ProductRowAddModify and then restarts entry at the product box.
            if (e.KeyData == Keys.Next)
            {
                ProductRowAddModify();
                txtProduct.Focus();
            }
        }
#endregion

        #region Excise & Tax Validation
        private void txtTax_Leave(object sender, EventArgs e)
        {
            // An emptied tax or excise box falls back to "0" instead of staying blank; the three
            // handlers below do the same for their fields.
            if (txtTax.Text == "")
                txtTax.Text = "0";

        }
        private void txtExcise_Leave(object sender, EventArgs e)
        {
            if (txtExcise.Text == "")
                txtExcise.Text = "0";

        }
       
        private void txtTaxPer_Leave(object sender, EventArgs e)
        {
            if (txtTaxPer.Text == "")
                txtTaxPer.Text = "0";
        }
        

        private void txtExcisePer_Leave(object sender, EventArgs e)
        {
            if (txtExcisePer.Text == "")
                txtExcisePer.Text = "0";
        }
        #endregion


        #region-------------------->>Invoice & Paytype Value Exchange Event<<---------------
        private void cbInvoiceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Invoice type index 0 forces pay type index 0. The combined check that follows is
            // then true whenever invoice type 0 is chosen.
            if (cbInvoiceType.SelectedIndex == 0) cbPayType.SelectedIndex = 0;
            if (cbInvoiceType.SelectedIndex == 0 && cbPayType.SelectedIndex == 0)
            {
                // The cash layout shows cash details, fixes the party name to "Cash", and hides
                // party and ledger controls.
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                txtParty.Text = "Cash";
                dtpInvoiceDate.Focus();
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;
            }
            else
            {
                // Any other combination shows the party controls again and lets the party name be
                // edited. pnlLedger and the text left in txtParty are not changed here.
                pnlCashDetail.Visible = false;
                txtParty.Enabled = true;
                rtbPartyDetails.Visible = true;
                lblPartyAddress.Visible = true;
                txtParty.Visible = true;
                lblParty.Visible = true;
                pnlParty.Visible = true;
            }
        }
        #endregion


        private void txtProduct_Enter(object sender, EventArgs e)
        {
            // Text that is only spaces is cleared here. Setting the text to " " and then "" raises
            // TextChanged even when the box was already empty, which setting "" alone would not
            // do.
            if (txtProduct.Text.Trim() == "")
            {
                txtProduct.Text = " ";
                txtProduct.Text = "";
            }
        }

        private void txtParty_Enter(object sender, EventArgs e)
        {
            if (txtParty.Text.Trim() == "")
            {
                txtParty.Text = " ";
                txtParty.Text = "";
            }
        }

        private void txtReturnAmt_TextChanged(object sender, EventArgs e)
        {
            // An empty or non-numeric return amount is ignored. The controls are
            // only ever shown here and never hidden again when the amount goes back to 0.
            float returnAmt;
            // This handler only ever sets Visible to true. It also makes txtReturnAmt itself
            // visible, which has an effect only if the text was changed while the box was hidden.
            if (float.TryParse(txtReturnAmt.Text, out returnAmt) && returnAmt > 0)
            {
                lblReplacement.Visible = true;
                txtReturnAmt.Visible = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created items and is disposed only on an explicit Dispose,
            // not during finalization, before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
