/*
 * Loads saved excise rows and batch details into the stock-receive entry controls, recomputes
 * bill-level discount, excise, tax and grand total from the text boxes, and drives keyboard-only
 * entry on the form. Return-key handlers move focus along fixed chains: header fields, product
 * line, transport details, then bill charges ending at txtGrand, where Return saves or modifies.
 * Numeric boxes filter keystrokes to digits, one decimal point and a capped number of decimals.
 * The party grid handlers keep Pname and Pplace in step with the highlighted row and copy them
 * into txtParty and txtPlace on Return. Several branches depend on GeneralClass.CompTaxType and
 * GeneralClass.CompType.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmStockReceive : Form,ICommon
    {
        /// <summary>
        /// Loads the tExcStRec rows for BlNo in the current company and financial year, in
        /// StrExcSerial order, appending one grid row per record and copying matching values into
        /// the Excises table. Values are written at Rows[i], which is the row just added only when
        /// the grid starts empty.
        /// </summary>
        private void fillExciseGrid(string BlNo)
        {
            try
            {
                // Single quotes in BlNo are doubled so the number stays inside its SQL string
                // literal; the query text is kept in the shared SQL field.
                SQL = " Select * from tExcStRec where StrExcStRecNo='" + Convert.ToString(BlNo).Replace("'", "''") + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' order by StrExcSerial ";
                DataTable dtbl = SelectionQuery(SQL);
                // rowcount holds how many excise rows were loaded, for use elsewhere in the form.
                rowcount = dtbl.Rows.Count;
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    dgvExciseDetails.Rows.Add();
                    // Column 3 of the record holds a code that FindCode turns into the name shown
                    // in the grid; columns 4 and 5 are copied as they are.
                    dgvExciseDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + dtbl.Rows[i][3].ToString().Replace("'", "''") + "'", "mExcise");
                    dgvExciseDetails.Rows[i].Cells[1].Value = dtbl.Rows[i][4];
                    dgvExciseDetails.Rows[i].Cells[2].Value = dtbl.Rows[i][5];
                    // Excises has NoOfExcise entries: name in column 0 and two values in columns 1
                    // and 2. A stored row whose name equals an entry's name overwrites that
                    // entry's two values. For example, a loaded row named like Excises[1,0] sets
                    // Excises[1,1] and Excises[1,2] from grid cells 1 and 2. Entries with no
                    // matching row keep their earlier values.
                    for (int j = 0; j < NoOfExcise; j++)
                    {
                        if (Excises[j, 0].CompareTo(dgvExciseDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                        {
                            Excises[j, 0] = dgvExciseDetails.Rows[i].Cells[0].Value.ToString();
                            Excises[j, 1] = dgvExciseDetails.Rows[i].Cells[1].Value.ToString();
                            Excises[j, 2] = dgvExciseDetails.Rows[i].Cells[2].Value.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a null cell or a conversion error, shows its message; rows
                // already added stay in the grid.
                MessageBox.Show(ex.Message);
            }
        }

        #region Product Entry

        /// <summary>
        /// Takes the first purchase-detail row for product CodePrd and the typed batch, and fills
        /// Mfg and Exp as MM/yyyy plus MRP and Rate. When no row matches, Rows[0] throws, and the
        /// empty catch leaves the four boxes as they were.
        /// </summary>
        private void fillBatchDetails()
        {
            try
            {
                SQL = " Select PurMfg, PurExp, PurMRP, PurRate from tPurchaseDetail where PurPrdCode= '" + CodePrd + "' and PurBatch='" + txtBatchNo.Text.Trim().Replace("'", "''") + "' ";
                DataTable dtbl = SelectionQuery(SQL);
                DateTime date1 = Convert.ToDateTime(dtbl.Rows[0][0].ToString());
                DateTime date2 = Convert.ToDateTime(dtbl.Rows[0][1].ToString());
                // Months below 10 get a leading zero, so month 3 shows as "03/" followed by the
                // year, while month 11 shows as "11/" followed by the year.
                if (date1.Month < 10)
                    txtMfg.Text = "0" + date1.Month + "/" + date1.Year;
                else
                    txtMfg.Text = date1.Month + "/" + date1.Year;
                if (date2.Month < 10)
                    txtExp.Text = "0" + date2.Month + "/" + date2.Year;
                else
                    txtExp.Text = date2.Month + "/" + date2.Year;
                txtMRP.Text = dtbl.Rows[0][2].ToString();
                txtRate.Text = dtbl.Rows[0][3].ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Leaving the batch box triggers the autofill, so Mfg, Exp, MRP and Rate already hold the
        /// purchase values when txtBatchNo_KeyPress moves focus on.
        /// </summary>
        private void txtBatchNo_Leave(object sender, EventArgs e)
        {
            fillBatchDetails();
        }

        #endregion

        #region Invoice Entry

        /// <summary>
        /// Adds the excise, freight, other and misc boxes and divides the sum by the total of the
        /// DcQuantity column, giving a per-unit share of the charges. Charges of 10 + 20 + 0 + 0 =
        /// 30 over quantities 4 and 6 give 30 / 10 = 3. An empty quantity cell counts as 0 through
        /// Convert.ToSingle.
        /// </summary>
        private float CostCalc()
        {
            float ExpenseAmount = 0;
            float costAmount = 0;
            float ExpAmt = Convert.ToSingle(txtExcise.Text) + Convert.ToSingle(txtFreight.Text) + Convert.ToSingle(txtOther.Text) + Convert.ToSingle(txtMisc.Text);
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                ExpenseAmount += Convert.ToSingle(dgv1.Rows[i].Cells["DcQuantity"].Value);
            }
            costAmount = ExpAmt / ExpenseAmount;
            return costAmount;
        }

        /// <summary>
        /// Sets the discount to total × percent / 100, then the grand total to total − discount +
        /// freight + other + misc + round + tax + excise. All of this is summed in decimal, and the
        /// result is rounded to two places. With a total of 1000, 5% discount, freight 20 and tax
        /// 95, the discount is 50 and the grand total is 1065.
        /// </summary>
        private void DiscCalc()
        {
            try
            {
                txtDiscountBill.Text = (Convert.ToSingle(txtTotalAmount.Text) * Convert.ToSingle(txtDiscountPer.Text) / 100).ToString();
                // txtGrand is cleared to "0.00" first, so it shows 0.00 rather than a stale total
                // when the sum throws and the catch reports the error.
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text)
                   + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                // Excise and tax are rounded only after the grand total is summed, so the grand
                // total is built from their unrounded values; rounding passes through float before
                // the text is written back.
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Applies only when CompTaxType is "BILL". It looks up the chosen excise's TaxPer and sets
        /// excise = percent × (total − discount) / 100, then recomputes the grand total as DiscCalc
        /// does. For example, 10% on 1000 − 50 gives 95. Tax is not recomputed here, yet tax is
        /// based on excise, so excise has to be chosen before tax.
        /// </summary>
        private void cbExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + cbExcise.Text.Replace("'", "''") + "'", "mExcise");
                txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) / 100).ToString();
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text)
                    + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float excise = Convert.ToSingle(txtExcise.Text);
                excise = (float)Math.Round(excise, 2);
                float grand = Convert.ToSingle(txtGrand.Text);
                grand = (float)Math.Round(grand, 2);
                txtExcise.Text = excise.ToString();
                txtGrand.Text = grand.ToString();
            }
        }

        /// <summary>
        /// Applies only when CompTaxType is "BILL". It sets tax = percent × (total − discount +
        /// excise) / 100, so excise is part of the tax base. With a total of 1000, discount 50,
        /// excise 95 and 5% tax, the tax is 52.25 and the grand total is 1097.25 when the other
        /// charges are 0.
        /// </summary>
        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");
                txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)) / 100).ToString();
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text)
                    + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float tax = Convert.ToSingle(txtTax.Text);
                tax = (float)Math.Round(tax, 2);
                float grand = Convert.ToSingle(txtGrand.Text);
                grand = (float)Math.Round(grand, 2);
                txtTax.Text = tax.ToString();
                txtGrand.Text = grand.ToString();
            }
        }

        #endregion

        #region Key Press starts
        /// <summary>
        /// Return on the last product field adds the line only when a product is named, the
        /// quantity parses as a number above 0 and a batch is entered. Otherwise it warns, and
        /// either way focus goes back to txtProduct for the next line.
        /// </summary>
        private void txtProdRemark2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (txtProduct.Text != "")
                {
                    float qty;
                    if (float.TryParse(txtQty.Text, out qty) && qty > 0 && txtBatchNo.Text != "") AddProduct();
                    else MessageBox.Show("Check Quantity/Batch", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("Please Select Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtProduct.Focus();
                }
                txtProduct.Focus();
            }
        }
        /// <summary>
        /// Header chain: receipt date, invoice number, invoice date, company, then product.
        /// </summary>
        private void dtpStRec_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtInvoiceNo.Focus();
        }

        private void txtInvoiceNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) dtpInvoiceDate.Focus();
        }

        private void dtpInvoiceDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) cbCompany.Focus();
        }

        private void cbCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtProduct.Focus();
        }

        /// <summary>
        /// When CompType is "GEN", Return skips Mfg and Exp and goes straight to quantity; other
        /// types pass through both date boxes.
        /// </summary>
        private void txtBatchNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (GeneralClass.CompType != "GEN") txtMfg.Focus();
                else txtQty.Focus();
            }
        }

        private void txtMfg_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtExp.Focus();
        }

        private void txtExp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtQty.Focus();
        }

        /// <summary>
        /// Return goes to Rate when CompType is "WRB", otherwise to Free. Return and Backspace are
        /// control characters, so the filters below let them through.
        /// </summary>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (GeneralClass.CompType == "WRB") txtRate.Focus();
                else txtFree.Focus();
            }
            // Any printable character other than a digit or '.' is swallowed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
               (e.KeyChar != '.')) e.Handled = true;
            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            // Substring(dotPos) includes the point, so a length of DecimalInQtyReqrd + 1 means the
            // decimals are full. With 2 decimals allowed, "5.25" gives ".25", length 3, and the
            // next digit is blocked. The limit is skipped while text is selected, so a selection
            // can still be typed over.
            if (!char.IsControl(e.KeyChar) && txtQty.SelectionLength == 0)
            {
                int dotPos = txtQty.Text.IndexOf('.');
                if (dotPos > -1 && txtQty.Text.Substring(dotPos).Length >= GeneralClass.DecimalInQtyReqrd + 1) e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as quantity, with a fixed limit: a length of 4 from the point allows three
        /// decimals, so "1.234" accepts no further digit.
        /// </summary>
        private void txtFree_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtDisc.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                (e.KeyChar != '.')) e.Handled = true;
            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && txtFree.SelectionLength == 0)
            {
                int dotPos = txtFree.Text.IndexOf('.');
                if (dotPos > -1 && txtFree.Text.Substring(dotPos).Length >= 4) e.Handled = true;
            }
        }

        /// <summary>
        /// A limit of 3 from the point allows two decimals; Return moves to MRP.
        /// </summary>
        private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtMRP.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                (e.KeyChar != '.')) e.Handled = true;
            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && txtDisc.SelectionLength == 0)
            {
                int dotPos = txtDisc.Text.IndexOf('.');
                if (dotPos > -1 && txtDisc.Text.Substring(dotPos).Length >= 3) e.Handled = true;
            }
        }

        /// <summary>
        /// Two decimals allowed; Return moves to Rate.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtRate.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                (e.KeyChar != '.')) e.Handled = true;
            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && txtMRP.SelectionLength == 0)
            {
                int dotPos = txtMRP.Text.IndexOf('.');
                if (dotPos > -1 && txtMRP.Text.Substring(dotPos).Length >= 3) e.Handled = true;
            }
        }

        /// <summary>
        /// Return shows the product details tab and goes to the product tax combo when CompTaxType
        /// is "PROD", otherwise to the first remark. The decimal limit comes from
        /// DecimalInRateReqrd, in the same way as quantity.
        /// </summary>
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                tabProductDetails.Visible = true;
                if (GeneralClass.CompTaxType == "PROD") cbProductTax.Focus();
                else txtProdRemark1.Focus();
            }
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                (e.KeyChar != '.')) e.Handled = true;
            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && txtRate.SelectionLength == 0)
            {
                int dotPos = txtRate.Text.IndexOf('.');
                if (dotPos > -1 && txtRate.Text.Substring(dotPos).Length >= GeneralClass.DecimalInRateReqrd + 1) e.Handled = true;
            }
        }

        /// <summary>
        /// Leads to the second remark, whose Return adds the product line.
        /// </summary>
        private void txtProdRemark1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtProdRemark2.Focus();
        }

        /// <summary>
        /// Transport chain: challan number, challan date, transporter, way bill, cases, weight, LR
        /// number, LR date, remarks, then discount percent.
        /// </summary>
        private void txtChallanNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) dtpChallanDate.Focus();
        }

        private void dtpChallanDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) cbTransporter.Focus();
        }

        /// <summary>
        /// Space clears the transporter selection (SelectedIndex −1) instead of typing. The
        /// freight, other and misc combos work the same way.
        /// </summary>
        private void cbTransporter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtWayBill.Focus();
            else if (e.KeyChar == ' ') cbTransporter.SelectedIndex = -1;
        }

        private void txtWayBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtCase.Focus();
        }

        /// <summary>
        /// Case count takes whole digits only; no decimal point passes.
        /// </summary>
        private void txtCase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtWeight.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true;
        }

        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtLRNo.Focus();
        }

        private void txtLRNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) dtpLRDate.Focus();
        }

        private void dtpLRDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtRemarks.Focus();
        }

        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtDiscountPer.Focus();
        }

        /// <summary>
        /// Return goes to the excise combo when CompTaxType is "BILL". Otherwise it skips the
        /// excise and tax combos and goes straight to freight. Two decimals allowed.
        /// </summary>
        private void txtDiscountPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (GeneralClass.CompTaxType == "BILL") cbExcise.Focus();
                else cbFreight.Focus();
            }
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                (e.KeyChar != '.')) e.Handled = true;
            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && txtDiscountPer.SelectionLength == 0)
            {
                int dotPos = txtDiscountPer.Text.IndexOf('.');
                if (dotPos > -1 && txtDiscountPer.Text.Substring(dotPos).Length >= 3) e.Handled = true;
            }
        }

        /// <summary>
        /// Bill tax chain: excise combo, tax combo, then freight combo.
        /// </summary>
        private void cbExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) cbTax.Focus();
        }

        private void cbTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) cbFreight.Focus();
        }

        private void cbFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtFreight.Focus();
            else if (e.KeyChar == ' ') cbFreight.SelectedIndex = -1;
        }

        /// <summary>
        /// Charge chain: freight amount, other combo, other amount, misc combo, misc amount,
        /// round-off, then grand total. Each amount allows two decimals.
        /// </summary>
        private void txtFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) cbOther.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                (e.KeyChar != '.')) e.Handled = true;
            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && txtFreight.SelectionLength == 0)
            {
                int dotPos = txtFreight.Text.IndexOf('.');
                if (dotPos > -1 && txtFreight.Text.Substring(dotPos).Length >= 3) e.Handled = true;
            }
        }

        private void cbOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtOther.Focus();
            else if (e.KeyChar == ' ') cbOther.SelectedIndex = -1;
        }

        private void txtOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) cbMisc.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                   (e.KeyChar != '.')) e.Handled = true;
            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && txtOther.SelectionLength == 0)
            {
                int dotPos = txtOther.Text.IndexOf('.');
                if (dotPos > -1 && txtOther.Text.Substring(dotPos).Length >= 3) e.Handled = true;
            }
        }

        private void cbMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtMisc.Focus();
            else if (e.KeyChar == ' ') cbMisc.SelectedIndex = -1;
        }

        private void txtMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtRound.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                 (e.KeyChar != '.')) e.Handled = true;
            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && txtMisc.SelectionLength == 0)
            {
                int dotPos = txtMisc.Text.IndexOf('.');
                if (dotPos > -1 && txtMisc.Text.Substring(dotPos).Length >= 3) e.Handled = true;
            }
        }

        private void txtRound_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtGrand.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                (e.KeyChar != '.')) e.Handled = true;
            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && txtRound.SelectionLength == 0)
            {
                int dotPos = txtRound.Text.IndexOf('.');
                if (dotPos > -1 && txtRound.Text.Substring(dotPos).Length >= 3) e.Handled = true;
            }
        }

        /// <summary>
        /// Ends the keyboard chain: StatusCheck false saves a new entry, true modifies the loaded
        /// one.
        /// </summary>
        private void txtGrand_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (!StatusCheck) SAVE();
                else MODIFY();
            }
        }

        /// <summary>
        /// Product combo leads to the batch number.
        /// </summary>
        private void cbProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtBatchNo.Focus();
        }

        /// <summary>
        /// Escape closes the party panel and returns to txtParty. F2 opens the ledger form under
        /// the same MDI parent. F4 opens the party ledger for the current row from the
        /// financial-year start to today. F7 sets AllLedgerSelect and F8 toggles
        /// PartySearchingStyle2. KeyData includes modifiers, so Shift+F2 and similar combinations
        /// match none of these.
        /// </summary>
        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                pnlLedger.Visible = false;
                txtParty.Focus();
            }
            else if (e.KeyData == Keys.F2)
            {
                frmLedger frm = new frmLedger();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
            else if (e.KeyData == Keys.F4)
            {
                if (dgvPartyDetails.Rows.Count >= 1)
                {
                    frmPartyLedger frm = new frmPartyLedger();
                    frm.MdiParent = this.MdiParent;
                    DateTime StDate = GeneralClass.FinYrSt;
                    // Today's date is built as year-month-day text and parsed back, giving today
                    // at midnight as the end date; the form is shown before its grid is filled.
                    string EnDate = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day;
                    frm.Show();
                    frm.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(), StDate, Convert.ToDateTime(EnDate));
                }
            }
            else if (e.KeyData == Keys.F7) AllLedgerSelect = true;
            else if (e.KeyData == Keys.F8) PartySearchingStyle2 = !PartySearchingStyle2;
        }

        /// <summary>
        /// Return takes the name from the row above CurrentRow, puts it in txtParty, and fills
        /// txtPlace with Pplace as last set by RowEnter. CodeParty is then looked up from the party
        /// name just placed in the box.
        /// </summary>
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                int indx = dgvPartyDetails.CurrentRow.Index - 1;
                Pname = dgvPartyDetails.Rows[indx].Cells[0].Value.ToString();
                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                txtPlace.Text = Pplace;
                dtpStRec.Focus();
                CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
            }
        }

        /// <summary>
        /// RowIndex −1 is skipped. Each row entered caches its name (cell 0) and place (cell 1). It
        /// rebuilds the details box as cell 5, then cells 1 and 2 joined by " ,", then cell 6, each
        /// on its own line, and copies cells 5, 6 and 7 into the address, mobile and TIN labels.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();
            }
        }

        /// <summary>
        /// Down moves into the party grid so the arrow keys pick a party; F2, F7 and F8 act as they
        /// do in the grid.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down) dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger frm = new frmLedger();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
            else if (e.KeyData == Keys.F7) AllLedgerSelect = true;
            else if (e.KeyData == Keys.F8) PartySearchingStyle2 = !PartySearchingStyle2;
        }

        /// <summary>
        /// Product details chain: tax combo, excise combo only when visible, manufacturer, store
        /// only when enabled, then the first remark.
        /// </summary>
        private void cbProductTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (cbProductExcise.Visible) cbProductExcise.Focus();
                else cbMfgBy.Focus();
            }
        }

        private void cbProductExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) cbMfgBy.Focus();
        }

        private void cbMfgBy_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (cbStore.Enabled) cbStore.Focus();
                else txtProdRemark1.Focus();
            }
        }

        private void cbStore_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) txtProdRemark1.Focus();
        }

        #endregion
    }
}
