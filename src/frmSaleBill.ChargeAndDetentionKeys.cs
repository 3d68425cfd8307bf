/*
 * Handles leaving and key presses for the sale-bill form's invoice date, charge, detention,
 * round-off and deduction boxes. It checks the invoice date, limits what can be typed into numeric
 * boxes, and moves focus between fields on Enter, Up and Page Down. Leave handlers write "0" into
 * emptied boxes, and some of them then recompute the total through MakeGrandTotal. Pressing Enter
 * on a grid row loads that row into the entry boxes and sets RowIndexNo, rowno, PrdNameAsBookingNo
 * and EditingRow for the later edit, and Page Down on several boxes calls LrRowAddModify to add or
 * modify the row. Invoice numbers are built by GeneralClass.makeSeries from series rows in mSeries
 * or mSeriesSub.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleBill : Form,ICommon
    {
        #region dtpInvoiceDate_Leave

        /// <summary>
        /// Runs three separate date checks in turn. Each check only shows a warning and returns
        /// focus to the picker, so a failed check does not stop the later ones and the value itself
        /// is never changed.
        /// </summary>
        private void dtpInvoiceDate_Leave(object sender, EventArgs e)
        {
            // The upper bound is one day past FinyrEnd. If FinyrEnd holds midnight, a picker value
            // of 14:00 on that last day still passes, because the limit is midnight of the
            // following day.
            if (dtpInvoiceDate.Value < GeneralClass.FinYrSt || dtpInvoiceDate.Value > (GeneralClass.FinyrEnd.AddDays(1)))
            {
                MessageBox.Show("Please Check Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dtpInvoiceDate.Focus();
            }

            String Check = "";
            // The last-bill check applies only to a new bill (StatusCheck false), only when
            // back-date billing is set to "False", and only while dgvList is hidden.
            if (StatusCheck == false)
            {
                #region Check Date

                if (GeneralClass.BackDateBilling == "False")
                {
                    if (dgvList.Visible == false)
                    {
                        // Reads the latest invoice date for this company and financial year. An
                        // empty result skips the comparison, so the first bill of the year is
                        // never flagged.
                        Check = GeneralClass.FindCode("select Max(SalbInvoiceDate) from tptSale Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "tptSale");
                        if (Check != "")
                        {
                            // Example: if the latest stored bill is dated the 10th and the picker
                            // shows the 9th, the warning appears. A date equal to or later than
                            // the last bill passes.
                            if (Convert.ToDateTime(Check) > dtpInvoiceDate.Value)
                            {
                                MessageBox.Show("Check Last Bill Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dtpInvoiceDate.Focus();
                            }
                        }
                    }
                }
                #endregion
            }

             String CLNo = GeneralClass.FindCode("Select cCLNo from Company Where CompId='" + GeneralClass.CompID + "' ", "Company");

            // cCLNo is upper-cased before comparison, so any letter case of "trial" counts.
            // Companies with that value are held between FinYrSt and LimitEndDate instead of the
            // full year.
            if (CLNo.ToUpper().CompareTo("TRIAL") == 0)
            {
                DateTime d1 = GeneralClass.FinYrSt; DateTime d3 = GeneralClass.LimitEndDate;
                if (d1 > dtpInvoiceDate.Value || d3 < dtpInvoiceDate.Value)
                {
                    MessageBox.Show("Enter Date between '" + GeneralClass.FinYrSt.ToString("dd/MM/yyyy") + "' and '"
                                + GeneralClass.FinyrEnd.ToString("dd/MM/yyyy") + "' \nCall for assistance 09000000000", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dtpInvoiceDate.Focus();
                }
            }
        }

        #endregion

        /// <summary>
        /// Only txtDetentionAmount is changed here. A blank or all-space box becomes "0", so the
        /// box never stays empty.
        /// </summary>
        private void txtDetention_Leave(object sender, EventArgs e)
        {
            if (txtDetentionAmount.Text.Trim() == "") txtDetentionAmount.Text = "0";
        }

        #region KeyPress Events

        /// <summary>
        /// Enter is checked first and moves focus to GR charges. Because Enter is a control
        /// character, the filter below still lets it through.
        /// </summary>
        private void txtDetention_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) txtGRCharges.Focus();

            // allows digits, control keys, and decimal
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != 46)
            {
                e.Handled = true;
                return;
            }


            // checks to make sure only 1 decimal is allowed
            if (e.KeyChar == 46)
            {
                // A second '.' is rejected when the text already contains one, wherever the caret
                // is.
                if ((sender as TextBox).Text.IndexOf(e.KeyChar) != -1)
                    e.Handled = true;
            }

            // Limits the value to two decimal places. The substring starts at the dot, so a length
            // of 3 means two digits follow it: in "12.34" the tail ".34" blocks any further
            // character. The caret position is not looked at, so a digit typed before the dot is
            // blocked too. A key that replaces a selection skips this test.
            if (!char.IsControl(e.KeyChar) && txtDetentionAmount.SelectionLength == 0)
            {
                if (txtDetentionAmount.Text.IndexOf('.') > -1 && txtDetentionAmount.Text.Substring(txtDetentionAmount.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// A blank detention-days box becomes "0".
        /// </summary>
        private void txtDetentionDays_Leave(object sender, EventArgs e)
        {
            if (txtDetentionDays.Text.Trim() == "") txtDetentionDays.Text = "0";
        }

        /// <summary>
        /// Enter moves focus to the detention amount. Only digits and control keys are accepted, so
        /// this box takes whole numbers only.
        /// </summary>
        private void txtDetentionDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) txtDetentionAmount.Focus();
            // allows digits and control keys
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Uses the same digit, single-dot and two-decimal rule as the detention box. Enter is not
        /// handled here; txtOtherCharges_KeyDown moves focus to cbTax instead.
        /// </summary>
        private void txtOtherCharges_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allows digits, control keys, and decimal
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != 46)
            {
                e.Handled = true;
                return;
            }
            // checks to make sure only 1 decimal is allowed
            if (e.KeyChar == 46)
            {
                if ((sender as TextBox).Text.IndexOf(e.KeyChar) != -1)
                    e.Handled = true;
            }

            if (!char.IsControl(e.KeyChar) && txtOtherCharges.SelectionLength == 0) // Text Validation Decimal
            {
                if (txtOtherCharges.Text.IndexOf('.') > -1 && txtOtherCharges.Text.Substring(txtOtherCharges.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Round-off also accepts '-' (45) so the amount can be negative. Enter moves focus to the
        /// grand total.
        /// </summary>
        private void txtRoundOff_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) txtGrandTotal.Focus();
            // allows digits, control keys, decimal and minus sign
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != 46 && e.KeyChar != 45)
            {
                e.Handled = true;
                return;
            }

            // checks to make sure only 1 decimal is allowed
            if (e.KeyChar == 46)
            {
                if ((sender as TextBox).Text.IndexOf(e.KeyChar) != -1)
                    e.Handled = true;
            }

            // checks to make sure only 1 minus sign is allowed
            if (e.KeyChar == 45)
            {
                // At most one minus sign may appear. Its position in the text is not checked.
                if ((sender as TextBox).Text.IndexOf(e.KeyChar) != -1)
                    e.Handled = true;
            }

            if (!char.IsControl(e.KeyChar) && txtRoundOff.SelectionLength == 0) // Text Validation Decimal
            {
                if (txtRoundOff.Text.IndexOf('.') > -1 && txtRoundOff.Text.Substring(txtRoundOff.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
                // Counts from the minus sign onward: once that tail is five characters long, as in
                // "-1.23" or "-1234", further characters are refused. This holds only while
                // nothing is selected.
                if (txtRoundOff.Text.IndexOf('-') > -1 && txtRoundOff.Text.Substring(txtRoundOff.Text.IndexOf('-')).Length >= 5)
                {
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Leaving other charges or round-off fills a blank box with "0" and then recomputes the
        /// total, so the total reflects the value just typed.
        /// </summary>
        private void txtOtherCharges_Leave(object sender, EventArgs e)
        {
            if (txtOtherCharges.Text.Trim() == "") txtOtherCharges.Text = "0";
            MakeGrandTotal();
        }

        private void txtRoundOff_Leave(object sender, EventArgs e)
        {
            if (txtRoundOff.Text.Trim() == "") txtRoundOff.Text = "0";
            MakeGrandTotal();
        }

        private void txtRemarksBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) cbOtherCharges.Focus();
        }

        private void cbOtherCharges_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) txtOtherCharges.Focus();
        }

        #endregion

        #region dgv1_KeyDown

        /// <summary>
        /// Enter loads the current grid row into the entry boxes for editing. The row count must
        /// exceed one and the current row must not be the placeholder new row. Most cells are read
        /// by fixed index, and the booking number is read by column name.
        /// </summary>
        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (dgv1.Rows.Count > 1 && dgv1.CurrentRow != null && !dgv1.CurrentRow.IsNewRow)
                {
                    // RowIndexNo and rowno both keep the index of the row being edited, and
                    // EditingRow marks that an existing row is open rather than a new one.
                    RowIndexNo = dgv1.CurrentRow.Index;
                    rowno = RowIndexNo;

                    txtProduct.Text = dgv1.Rows[RowIndexNo].Cells[2].Value.ToString(); // Product Name
                    txtLabour.Text = dgv1.Rows[RowIndexNo].Cells[8].Value.ToString(); // Man Power Charges
                    txtWeight.Text = dgv1.Rows[RowIndexNo].Cells[6].Value.ToString(); // Full Weight
                    txtRate.Text = dgv1.Rows[RowIndexNo].Cells[7].Value.ToString(); // Rate
                    txtExtra.Text = dgv1.Rows[RowIndexNo].Cells[9].Value.ToString(); // Extra Charges
                    txtDetentionAmount.Text = dgv1.Rows[RowIndexNo].Cells[10].Value.ToString(); // Detention Charges
                    cbBillingOn.Text = dgv1.Rows[RowIndexNo].Cells[14].Value.ToString(); // Billing On
                    txtDetentionDays.Text = dgv1.Rows[RowIndexNo].Cells[18].Value.ToString();
                    txtRemarks.Text = dgv1.Rows[RowIndexNo].Cells[19].Value.ToString();
                    PrdNameAsBookingNo = dgv1.Rows[RowIndexNo].Cells["DcBookingNo"].Value.ToString();
                    EditingRow = true;

                    // For Logistics companies the booking's DocType is looked up, with quotes
                    // doubled inside the SQL literal. When the type is not "Full" and billing is
                    // on "Size", the weight box is reloaded from column 5 instead of column 6.
                    if (GeneralClass.CompSubType == "Logistics")
                    {
                        String DocType = GeneralClass.FindCode("Select DocType from tptBookingDocket Where DocBookingNo='" + PrdNameAsBookingNo.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ", "tptBookingDocket");

                        if (DocType.CompareTo("Full") != 0)
                            if (cbBillingOn.Text == "Size")
                                txtWeight.Text = dgv1.Rows[RowIndexNo].Cells[5].Value.ToString();
                    }
                   
                    // The product details list is hidden and focus moves to the weight box, ready
                    // for the next entry.
                    dgvProductDetails.Visible = false;
                    txtWeight.Focus();
                }
            }
        }

        #endregion

        #region txtGrandTotal_KeyDown

        private void txtGrandTotal_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the grand total saves a new bill when StatusCheck is false and modifies the
            // existing bill otherwise.
            if (e.KeyData == Keys.Return)
            {
                if (StatusCheck == false) SAVE();
                else MODIFY();
            }
            else if (e.KeyData == Keys.Up) txtRoundOff.Focus();
        }

        #endregion

        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up) txtDetentionAmount.Focus();
        }

        #region Key Down Events

        /// <summary>
        /// The Up key walks back through the line-entry boxes: GR charges, detention amount,
        /// detention days, extra, labour, rate, weight, product. Page Down (Keys.Next) in these
        /// boxes adds or modifies the line through LrRowAddModify and returns focus to the product
        /// box.
        /// </summary>
        private void txtDetentionAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up) txtDetentionDays.Focus();
            else if (e.KeyData == Keys.Next)
            {
                LrRowAddModify();
                txtProduct.Focus();
            }
        }

        private void txtDetentionDays_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up) txtExtra.Focus();
            else if (e.KeyData == Keys.Next)
            {
                LrRowAddModify();
                txtProduct.Focus();
            }
        }

        private void txtExtra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up) txtLabour.Focus();
            else if (e.KeyData == Keys.Next)
            {
                LrRowAddModify();
                txtProduct.Focus();
            }
        }

        private void txtLabour_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up) txtRate.Focus();
            else if (e.KeyData == Keys.Next)
            {
                LrRowAddModify();
                txtProduct.Focus();
            }
        }

        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up) txtWeight.Focus();
            else if (e.KeyData == Keys.Next)
            {
                LrRowAddModify();
                txtProduct.Focus();
            }
        }

        private void txtWeight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up) txtProduct.Focus();
        }

        private void txtRoundOff_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up) txtOtherCharges.Focus();
        }

        /// <summary>
        /// Enter here skips the round-off box and goes to cbTax.
        /// </summary>
        private void txtOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up) cbOtherCharges.Focus();
            else if (e.KeyData == Keys.Return) cbTax.Focus();
        }

        /// <summary>
        /// Uses the same decimal filter as the other charge boxes. Enter moves focus to
        /// door-delivery charges.
        /// </summary>
        private void txtGRCharges_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) txtDoorDelvChargs.Focus();
            // allows digits, control keys, and decimal
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != 46)
            {
                e.Handled = true;
                return;
            }

            // checks to make sure only 1 decimal is allowed
            if (e.KeyChar == 46)
            {
                if ((sender as TextBox).Text.IndexOf(e.KeyChar) != -1)
                    e.Handled = true;
            }

            if (!char.IsControl(e.KeyChar) && txtGRCharges.SelectionLength == 0) // Text Validation Decimal
            {
                if (txtGRCharges.Text.IndexOf('.') > -1 && txtGRCharges.Text.Substring(txtGRCharges.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        private void txtGRCharges_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up) txtDetentionAmount.Focus();
            else if (e.KeyData == Keys.Next)
            {
                LrRowAddModify();
                txtProduct.Focus();
            }
        }

        /// <summary>
        /// Uses the same two-decimal filter. Enter moves focus to txtOther.
        /// </summary>
        private void txtDoorDelvChargs_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) txtOther.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != 46)
            {
                e.Handled = true;
                return;
            }

            // checks to make sure only 1 decimal is allowed
            if (e.KeyChar == 46)
            {
                if ((sender as TextBox).Text.IndexOf(e.KeyChar) != -1)
                    e.Handled = true;
            }

            if (!char.IsControl(e.KeyChar) && txtDoorDelvChargs.SelectionLength == 0) // Text Validation Decimal
            {
                if (txtDoorDelvChargs.Text.IndexOf('.') > -1 && txtDoorDelvChargs.Text.Substring(txtDoorDelvChargs.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        private void txtGRCharges_Leave(object sender, EventArgs e)
        {
            if (txtGRCharges.Text.Trim() == "") txtGRCharges.Text = "0";
        }

        private void txtDoorDelvChargs_Leave(object sender, EventArgs e)
        {
            if (txtDoorDelvChargs.Text.Trim() == "") txtDoorDelvChargs.Text = "0";
        }

        /// <summary>
        /// A shared filter for digits and a single dot, in which the number of decimals comes from
        /// GeneralClass.DecimalInQtyReqrd.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allows digits, control keys, and decimal
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != 46)
            {
                e.Handled = true;
                return;
            }

            // checks to make sure only 1 decimal is allowed
            if (e.KeyChar == 46)
            {
                if ((sender as TextBox).Text.IndexOf(e.KeyChar) != -1)
                    e.Handled = true;
            }

            String txt = (sender as TextBox).Text;
            String[] txt1 = txt.Split('.');
            Int32 selPosition = (sender as TextBox).SelectionStart;

            // The decimal limit applies only when the caret is after the dot. With a limit of 3
            // and text "1.250", a digit typed at the end is refused, but one typed at position 0
            // is allowed. Text with no dot splits into a single part, so nothing is blocked.
            if (!char.IsControl(e.KeyChar) && txt.IndexOf('.') < selPosition)
            {
                if (txt1.Length > 1)
                {
                    if (txt1[1].Length == GeneralClass.DecimalInQtyReqrd)
                    {
                        e.Handled = true;
                    }

                }
            }
        }

        /// <summary>
        /// A shared leave handler: a blank box becomes "0", and then the grand total is recomputed.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox txt = (sender as TextBox);
            txt.Name = (sender as TextBox).Name;
            txt.Text = (sender as TextBox).Text;
            if (txt.Text.Trim() == "") txt.Text = "0";
            MakeGrandTotal();
        }

        /// <summary>
        /// In the deduction boxes, Enter moves from each amount to its description and from each
        /// description to the next amount. Up moves back one step. The last description hands focus
        /// on to the bill remarks.
        /// </summary>
        private void txtOuterBoxDamage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtDesOuterBoxDamage.Focus(); 
        }

        private void txtShortage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtDesShortage.Focus();
            else if (e.KeyData == Keys.Up) txtDesOuterBoxDamage.Focus(); 
        }

        private void txtDamage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtDesDamage.Focus();
            else if (e.KeyData == Keys.Up) txtDesShortage.Focus(); 
        }

        private void txtLateDelivery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtDesLateDelivery.Focus();
            else if (e.KeyData == Keys.Up) txtDesDamage.Focus();
        }

        private void txtOtherDeduction_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtDesOtherDeduction.Focus();
            else if (e.KeyData == Keys.Up) txtDesLateDelivery.Focus(); 
        }

        private void txtDesOuterBoxDamage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtShortage.Focus();
            else if (e.KeyData == Keys.Up) txtOuterBoxDamage.Focus();
        }

        private void txtDesShortage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtDamage.Focus();
            else if (e.KeyData == Keys.Up) txtShortage.Focus();
        }

        private void txtDesDamage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtLateDelivery.Focus();
            else if (e.KeyData == Keys.Up) txtDamage.Focus();
        }

        private void txtDesLateDelivery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtOtherDeduction.Focus();
            else if (e.KeyData == Keys.Up) txtLateDelivery.Focus();
        }

        private void txtDesOtherDeduction_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtRemarksBill.Focus();
            else if (e.KeyData == Keys.Up) txtOtherDeduction.Focus();
        }

        /// <summary>
        /// Enter rebuilds the invoice number from the serial typed in txtSno. Without multi-series,
        /// the single 'Sale Invoice' row of mSeries is used; with it, the mSeriesSub row named by
        /// the selected series is used.
        /// </summary>
        private void txtSno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {
                    if (GeneralClass.MultiSeries == "False")
                    {
                        String Qry = "Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Sale Invoice' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  ";
                        DataTable dt = new DataTable();
                        dt = SelectionQuery(Qry);
                        // Only prefix, suffix and digit are passed with the serial, and the
                        // Starting and Preview columns are not used here. In this branch the
                        // values are not trimmed, while the multi-series branch trims them.
                        txtInvoice.Text = GeneralClass.makeSeries(dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString(), Convert.ToInt32(txtSno.Text));
                    }
                    else
                    {
                        SQL = " Select sPrefix, sSuffix, sDigit, sStarting, sPreview from mSeriesSub where sName='"
                              + cbBillSeries.Text.Replace("'", "''") + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        DataTable dt = SelectionQuery(SQL);
                        txtInvoice.Text = GeneralClass.makeSeries(dt.Rows[0][0].ToString().Trim(), dt.Rows[0][1].ToString().Trim(), dt.Rows[0][2].ToString().Trim(), Convert.ToInt32(txtSno.Text));
                    }
                }
                catch (Exception )
                {
                    // Every exception lands here, so a missing series row and a non-numeric serial
                    // both show the same "Series Not Created" message.
                    MessageBox.Show("Series Not Created \n\n Make from Admin >> Series ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        private void cbBillSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The next number is recomputed only for a new bill, so changing the series while
            // modifying a bill leaves its number as it is.
            if (StatusCheck == false)
            {
                fillBillNoSubSeries();
            }
        }

        /// <summary>
        /// Clears and refills the series combo with the names of the company's sale series for the
        /// year, in name order, then shows the combo and its label. Clearing first stops repeated
        /// calls from adding duplicates.
        /// </summary>
        private void fillSubSeries()
        {
            SQL = " Select sName from mSeriesSub Where sType='Sale' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";
            DataTable dt1;
            dt1 = SelectionQuery(SQL);
            cbBillSeries.Items.Clear();
            for (Int32 i = 0; i < dt1.Rows.Count; i++)
            {
                cbBillSeries.Items.Add(dt1.Rows[i].ItemArray.GetValue(0).ToString());
            }
            lblBillSeries.Visible = true;
            cbBillSeries.Visible = true;
        }

        private void fillBillNoSubSeries()
        {
            try
            {
                String seriesName = cbBillSeries.Text.Replace("'", "''");
                SQL = " Select sPrefix, sSuffix, sDigit, sStarting, sPreview from mSeriesSub where sName='"
                            + seriesName + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = SelectionQuery(SQL);
              // The next serial is the highest SalbSno for this series plus one. Example: stored
              // serials 1 to 7 give 8.
              SQL = " Select max(SalbSno)+1 as maxid from tptSale where SalSeries='"
                            + seriesName + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt1 = SelectionQuery(SQL);

                // When the series has no bills yet, MAX returns NULL and the sum comes back as
                // DBNull. The series' sStarting value is used instead: a starting value of 100
                // gives 100.
                if (dt1.Rows[0][0] is DBNull)
                {
                    String bno = GeneralClass.FindCode("Select sStarting from mSeriesSub where sName='" + seriesName + "' and CompId='"+GeneralClass.CompID+"' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mSeries");

                    dt1.Rows[0][0] = Convert.ToInt32(bno);
                }

                // The invoice box shows the formatted number, while txtSno keeps the raw serial
                // that txtSno_KeyDown reads back.
                txtInvoice.Text = GeneralClass.makeSeries(dt.Rows[0][0].ToString().Trim(), dt.Rows[0][1].ToString().Trim(), dt.Rows[0][2].ToString().Trim(), Convert.ToInt32(dt1.Rows[0][0]));
                txtSno.Text = dt1.Rows[0][0].ToString();
            }
            catch (Exception )
            {
                // Any failure, including a series with no mSeriesSub row, is reported as a missing
                // series and leaves both boxes unchanged.
                MessageBox.Show("Series Not Created \n\n Make From Admin >> Setting >> Series", "ERROR IN MULTI SERIES", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
