/*
 * Keyboard handlers and row-entry logic for the sale form. Enter moves focus along a fixed chain
 * of header and charge controls. The numeric charge boxes filter keystrokes to digits, a point and
 * a minus, and cap the digits after them. Space on the charge combo boxes clears both the choice
 * and its code. ProductRowAddModify validates the entry controls and adds or modifies a grid row
 * through PrdRowAdd or PrdRowModify. It then clears the entry controls and recomputes excise, tax,
 * grand total and case count. txtRound and AutoRound rebuild the grand total from the charge
 * boxes; AutoRound also writes the round-off into txtRound.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        #region Properties

        #region Header
        /// <summary>
        /// Enter moves focus on to the LR number; other keys pass through unchanged.
        /// </summary>
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtLRNo.Focus();
        }

        private void txtLRNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpLRDate.Focus();
        }
        private void dtpLRDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtDueDays.Focus();
        }
        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtRemarksBills2.Focus();
        }
        /// <summary>
        /// Enter is a control character, so after moving focus it still passes every filter below
        /// without being blocked.
        /// </summary>
        private void txtDiscountPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbOther.Focus();

            // Only control keys, digits, one '.' and one '-' are let through; setting Handled
            // drops the keystroke.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1)
                e.Handled = true;

            // The cap reads the whole text, not the caret position. With "12.34", the text from
            // the point is ".34" (length 3), so any further digit is refused, even one typed
            // before the point. Selecting text first lifts the cap, since the typed key then
            // replaces the selection.
            if (!char.IsControl(e.KeyChar) && txtDiscountPer.SelectionLength == 0)
            {
                if (txtDiscountPer.Text.IndexOf('.') > -1 && txtDiscountPer.Text.Substring(txtDiscountPer.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Space clears the freight choice and FreightCode together, so no charge head is left
        /// selected; Enter moves on to the freight amount.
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
        /// Unlike txtDiscountPer, this box has no separate check against a second '-'; only the
        /// length after the first minus is limited.
        /// </summary>
        private void txtFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbMisc.Focus();

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && txtFreight.SelectionLength == 0)
            {
                if (txtFreight.Text.IndexOf('.') > -1 && txtFreight.Text.Substring(txtFreight.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;

                // At most seven characters may follow a minus: "-1234567" (length 8 from '-')
                // blocks further typing.
                if (txtFreight.Text.IndexOf('-') > -1 && txtFreight.Text.Substring(txtFreight.Text.IndexOf('-')).Length >= 8)
                    e.Handled = true;
            }
        }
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
        /// Enter goes to the excise combo only while it is enabled, otherwise it skips to freight.
        /// </summary>
        private void txtOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cbExcise.Enabled)
                    cbExcise.Focus();
                else
                    cbFreight.Focus();
            }

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && txtOther.SelectionLength == 0)
            {
                if (txtOther.Text.IndexOf('.') > -1 && txtOther.Text.Substring(txtOther.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;

                // The text after a minus may reach nine characters here, against seven for freight
                // and misc.
                if (txtOther.Text.IndexOf('-') > -1 && txtOther.Text.Substring(txtOther.Text.IndexOf('-')).Length >= 10)
                    e.Handled = true;
            }
        }
        /// <summary>
        /// Space clears both the misc selection and MiscCode.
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
        /// <summary>
        /// Enter leads on to the round-off box, which is where the grand total is recomputed.
        /// </summary>
        private void txtMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtRound.Focus();

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
                e.Handled = true;
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && txtMisc.SelectionLength == 0)
            {
                if (txtMisc.Text.IndexOf('.') > -1 && txtMisc.Text.Substring(txtMisc.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;

                if (txtMisc.Text.IndexOf('-') > -1 && txtMisc.Text.Substring(txtMisc.Text.IndexOf('-')).Length >= 8)
                    e.Handled = true;
            }
        }
        /// <summary>
        /// The whole handler is wrapped in try/catch, so a non-numeric value in any amount box
        /// shows its message instead of ending the keystroke with an error.
        /// </summary>
        private void txtRound_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    txtGrand.Focus();
                    txtGrand.Text = "0.00";
                    // Grand = total − (bill discount + return) + freight + other + misc + round +
                    // tax + extra + cess + excise + TCS. Example: 1000 − 50 + 20 + 0.25 + 94.50 =
                    // 1064.75.
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) -
                                     (Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtReturnAmt.Text)) +
                                     Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) +
                                     Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) +
                                     Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExtra.Text) + Convert.ToDecimal(txtCess.Text)
                                     + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtTaxTCS.Text)).ToString();
                    // Excise and tax are rounded to two places only after they have fed the
                    // unrounded sum above; the grand total is rounded separately.
                    decimal IntExc = Convert.ToDecimal(txtExcise.Text);
                    IntExc = Math.Round(IntExc, 2);

                    decimal IntGrand = Convert.ToDecimal(txtGrand.Text);
                    IntGrand = Math.Round(IntGrand, 2);

                    txtExcise.Text = IntExc.ToString();
                    txtGrand.Text = IntGrand.ToString();

                    decimal IntTax = Convert.ToDecimal(txtTax.Text);
                    IntTax = Math.Round(IntTax, 2);
                    txtTax.Text = IntTax.ToString();
                }

                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
                    e.Handled = true;

                if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                    e.Handled = true;

                if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1)
                    e.Handled = true;

                if (!char.IsControl(e.KeyChar) && txtRound.SelectionLength == 0)
                {
                    if (txtRound.Text.IndexOf('.') > -1 && txtRound.Text.Substring(txtRound.Text.IndexOf('.')).Length >= 3)
                        e.Handled = true;

                    // At most four characters may follow a minus in the round-off box, e.g.
                    // "-0.5".
                    if (txtRound.Text.IndexOf('-') > -1 && txtRound.Text.Substring(txtRound.Text.IndexOf('-')).Length >= 5)
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// If cbPayType is disabled, Enter leaves focus where it is.
        /// </summary>
        private void cbInvoiceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                if (cbPayType.Enabled) cbPayType.Focus();
        }
        private void cbPayType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // MultiSeries is compared as the string "True", so any other text sends focus straight
            // to the invoice date.
            if (e.KeyChar == (char)Keys.Enter)
                if (GeneralClass.MultiSeries == "True")
                    cbBillSeries.Focus();
                else
                    dtpInvoiceDate.Focus();
        }

        private void dtpInvoiceDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Invoice type index 0 leads to the cash-party combo; any other index leads to the
            // party text box.
            if (e.KeyChar == (char)Keys.Enter)
                if (cbInvoiceType.SelectedIndex == 0)
                    cbCashParty.Focus();
                else
                    txtParty.Focus();
        }
        #endregion

        #endregion

        #region Methods

        #region Other Methods

        /// <summary>
        /// Returns true when the product and batch may be added, and false when a grid row already
        /// holds the same product code (CodePrd) and trimmed batch number. The check is skipped,
        /// returning true, when MultipleSaleOfSingleBatch allows one batch on several rows.
        /// </summary>
        private bool CheckBatchDuplicacy()
        {
            bool status = true;
            if (GeneralClass.MultipleSaleOfSingleBatch == false)
            {
                if (dgv1.Rows.Count > 1)
                {
                    // The last grid row is left out of the scan; here and below, the code treats
                    // Rows.Count − 1 as the number of entered rows.
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        if (dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().CompareTo(CodePrd) == 0 && txtBatchNo.Text.Trim().CompareTo(dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim()) == 0)
                        {
                            status = false;
                            break;
                        }
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Resets the row-entry controls to their defaults after a row is added or modified.
        /// Clearing CodePrd means a later duplicate check will not match the product that was just
        /// entered.
        /// </summary>
        private void ControlEmptyAfterRowAddModi()
        {
            txtIncentiveProdWise.Text = "0";
            txtProduct.Text = "";
            txtDiscInRs.Text = "0.00";
            Unit = "";
            txtAvlQty.Text = "0";
            // Quantity starts at the configured default instead of zero, and free is preset to "1"
            // when QtyXDaysXRateReqrd is on.
            txtQty.Text = GeneralClass.DefaultSaleQty.ToString();
            txtQty2.Text = "0";
            txtFree.Text = "0";
            if (GeneralClass.QtyXDaysXRateReqrd) txtFree.Text = "1";
            txtRate.Text = "0.00";
            txtRate2.Text = "0.00";
            txtMRP.Text = "0.00";
            txtProductCase.Text = "1";

            // For entry type index 2 the batch number is kept, so several rows can be keyed
            // against the same batch.
            if (cbEntryType.SelectedIndex != 2) txtBatchNo.Text = "";
            txtProdRemark1.Text = "";
            txtProdRemark2.Text = "";
            txtProdRemark3.Text = "";
            txtProdRemark4.Text = "";
            cbProductTax.Text = "";
            cbProductExcise.Text = "";
            txtProductExcise.Text = "0";
            txtProductTax.Text = "0";
            OrdNoForModify = "";
            txtExp.Text = "";
            txtMfg.Text = "";
            CodePrd = "";
        }

        /// <summary>
        /// Throws an Exception carrying a user message on the first rule broken. It changes nothing
        /// except, in the serial-number case, refreshing the available quantity from the ledger.
        /// </summary>
        private void ValidationInRowAddModify()
        {
            //To Check Available Serail Nos
            if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
            {
                if (!GeneralClass.CombinedStocksForSale)//NOT COMBINE
                {
                    // Available quantity is the ledger's total purchases minus total sales for the
                    // product, limited to the current company. When StatusCheck is set, rows whose
                    // PrdlTranNo equals this invoice number are left out, so quantities already
                    // booked by this invoice are not subtracted again.
                    if (!StatusCheck)
                        txtAvlQty.Text = GeneralClass.FindCode("Select SUM(PrdlPurQty)-SUM(PrdlSaleQty) as Balance from tProductLedger Where PrdlPrdCode='" + SqlText(CodePrd) + "' and CompId='" + SqlText(GeneralClass.CompID) + "' ", "tProductLedger");
                    else
                        txtAvlQty.Text = GeneralClass.FindCode("Select SUM(PrdlPurQty)-SUM(PrdlSaleQty) as Balance from tProductLedger Where PrdlPrdCode='" + SqlText(CodePrd) + "' and CompId='" + SqlText(GeneralClass.CompID) + "' and PrdlTranNo != '" + SqlText(txtInvoice.Text) + "' ", "tProductLedger");
                }
                else//COMBINE
                {
                    // With combined stocks the same balance is taken across all companies (no
                    // CompId filter).
                    if (!StatusCheck)
                        txtAvlQty.Text = GeneralClass.FindCode("Select SUM(PrdlPurQty)-SUM(PrdlSaleQty) as Balance from tProductLedger Where PrdlPrdCode='" + SqlText(CodePrd) + "' ", "tProductLedger");
                    else
                        txtAvlQty.Text = GeneralClass.FindCode("Select SUM(PrdlPurQty)-SUM(PrdlSaleQty) as Balance from tProductLedger Where PrdlPrdCode='" + SqlText(CodePrd) + "' and PrdlTranNo != '" + SqlText(txtInvoice.Text) + "' ", "tProductLedger");
                }
            }
            //To Check Available Serail Nos Over

            decimal Qty = 0;

            // A "+" in the free box means free goods are written as an expression, so only the
            // billed quantity counts and the free text is never converted.
            if (txtFree.Text.Trim().Contains("+"))
            {
                Qty = Convert.ToDecimal(txtQty.Text);
            }
            else
            {
                // With a second unit, the quantity is taken in base units. Example: 2 packs ×
                // ConversionQty 10 + 3 loose + 1 free = 24.
                if (GeneralClass.SecondUnitReqrd == "False")
                    Qty = Convert.ToDecimal(txtQty.Text) + Convert.ToDecimal(txtFree.Text);
                else
                    Qty = Convert.ToDecimal(txtQty.Text) * ConversionQty + Convert.ToDecimal(txtQty2.Text) + Convert.ToDecimal(txtFree.Text);
            }


            if (txtProduct.Text.Trim() == "")
            {
                throw new Exception("Please Select Product Properly");
            }

            if (Qty <= 0)
            {
                throw new Exception("Quantity Should be > '0' Zero ");
            }

            // Stock and blank-batch checks apply only when negative stock is not allowed and the
            // entry type is not index 3.
            if (GeneralClass.NegativeStockReqrd == "False" && cbEntryType.SelectedIndex != 3)
            {
                if (Qty > Convert.ToDecimal(txtAvlQty.Text))
                {
                    throw new Exception("Quantity Should be Less than or Equal To Available Quantity");
                }
                if (txtBatchNo.Text.Trim() == "")
                {
                    throw new Exception(GeneralClass.BatchHeading + " Can't be Blank");
                }
            }


            // Under product-wise tax, both the tax name and its rate must be filled in.
            if (GeneralClass.CompTaxType == "PROD")
            {
                if (cbProductTax.Text.Trim() == "") throw new Exception("Product Tax Not Selected");
                if (txtProductTax.Text.Trim() == "") throw new Exception("Product Tax Not Selected");
            }

        }

        /// <summary>
        /// Validation runs first, so a thrown message stops the method before the grid or any
        /// totals change. After the add or modify, the totals are rebuilt from the amount field.
        /// Excise and tax are recomputed bill-wise or only rounded product-wise, then
        /// GrandTotalCalc runs and, if enabled, the case count is summed.
        /// </summary>
        private void ProductRowAddModify()
        {
            ValidationInRowAddModify();

            tabControl1.Visible = false;

            // rno is 0 when no row has been entered yet; the tax-consistency test below relies on
            // this.
            rno = dgv1.Rows.Count - 1;

            decimal Qty1 = 0;

            // Same quantity rule as ValidationInRowAddModify, recomputed here for the stock
            // comparison.
            if (txtFree.Text.Trim().Contains("+"))
            {
                Qty1 = Convert.ToDecimal(txtQty.Text);
            }
            else
            {
                if (GeneralClass.SecondUnitReqrd == "False")
                    Qty1 = Convert.ToDecimal(txtQty.Text) + Convert.ToDecimal(txtFree.Text);
                else
                    Qty1 = Convert.ToDecimal(txtQty.Text) * ConversionQty + Convert.ToDecimal(txtQty2.Text) + Convert.ToDecimal(txtFree.Text);
            }

            if (GeneralClass.NegativeStockReqrd == "False" && cbEntryType.SelectedIndex != 3)
            {
                // The entry controls are cleared only when this check passes; otherwise the user's
                // input stays in place after the warning.
                if (txtProduct.Text != "" && Qty1 > 0 && Qty1 <= Convert.ToDecimal(txtAvlQty.Text) && txtBatchNo.Text != "")
                {
                    // flag selects between adding a new row (false) and modifying the selected one
                    // (true); the duplicate check applies only to adds.
                    if (!flag)
                    {
                        //Checked Batch Duplication
                        bool ChkBatch = CheckBatchDuplicacy();
                        if (ChkBatch == true)
                        {

                            if (GeneralClass.CompTaxType == "PROD" && GeneralClass.CompType != "GEN")
                            {
                                // Every row must share the first character of its tax name with
                                // the first grid row, e.g. "GST 18%" and "GST 5%" both start with
                                // 'G'. A mismatch is refused unless VatAndGstBothInSaleReqrd
                                // allows mixing.
                                if (rno == 0 || cbProductTax.Text.Substring(0, 1).CompareTo(dgv1.Rows[0].Cells["DcTax"].Value.ToString().Substring(0, 1)) == 0)
                                {
                                    PrdRowAdd(txtBatchNo.Text);
                                }
                                else
                                {
                                    if (GeneralClass.VatAndGstBothInSaleReqrd == false)
                                        MessageBox.Show("Wrong Tax Selection", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    else
                                        PrdRowAdd(txtBatchNo.Text);
                                }
                            }
                            else
                            {
                                //To Check Serial Nos
                                if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
                                {
                                    // For serial-tracked products, each checked line in the
                                    // batch-details grid (column 6) becomes its own row, keyed by
                                    // the batch or serial in column 0. Replacement, Negative and
                                    // Other Charges entries add a single row with the typed batch
                                    // instead.
                                    if (cbEntryType.Text != "Replacement" && cbEntryType.Text != "Negative" && cbEntryType.Text != "Other Charges")
                                    {
                                        for (int j = 0; j < dgvBatchDetails.Rows.Count - 1; j++)
                                        {
                                            if (Convert.ToBoolean(dgvBatchDetails.Rows[j].Cells[6].Value) == true)
                                                PrdRowAdd(dgvBatchDetails.Rows[j].Cells[0].Value.ToString());
                                        }
                                    }
                                    else
                                        PrdRowAdd(txtBatchNo.Text);
                                }
                                else
                                    PrdRowAdd(txtBatchNo.Text);
                            }
                            //To Check Serial Nos Over
                        }
                        else
                        {
                            // After this warning nothing is added, but the entry controls are
                            // still cleared below.
                            MessageBox.Show(" " + txtProduct.Text + " with " + GeneralClass.BatchHeading + "  " + txtBatchNo.Text + " is Already Added", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        //Checked Batch Duplication Over
                    }
                    else
                    {
                        PrdRowModify();
                    }

                    ControlEmptyAfterRowAddModi();
                }
                else
                {
                    MessageBox.Show("Check Product/Quantity/Batch", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // Without the stock check, the same add or modify path runs. Here the per-serial
                // expansion is limited to entry type "Sale".
                if (!flag)
                {
                    //Checked Batch Duplication
                    bool ChkBatch = CheckBatchDuplicacy();
                    if (ChkBatch == true)
                    {

                        if (GeneralClass.CompTaxType == "PROD" && GeneralClass.CompType != "GEN")
                        {
                            if (rno == 0 || cbProductTax.Text.Substring(0, 1).CompareTo(dgv1.Rows[0].Cells["DcTax"].Value.ToString().Substring(0, 1)) == 0)
                            {
                                PrdRowAdd(txtBatchNo.Text);
                            }
                            else
                            {
                                if (GeneralClass.VatAndGstBothInSaleReqrd == false)
                                    MessageBox.Show("Wrong Tax Selection", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                else
                                    PrdRowAdd(txtBatchNo.Text);
                            }
                        }
                        else
                        {
                            //To Check Serial Nos
                            if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
                            {
                                if (cbEntryType.Text == "Sale")
                                {
                                    for (int j = 0; j < dgvBatchDetails.Rows.Count - 1; j++)
                                    {
                                        if (Convert.ToBoolean(dgvBatchDetails.Rows[j].Cells[6].Value) == true)
                                            PrdRowAdd(dgvBatchDetails.Rows[j].Cells[0].Value.ToString());
                                    }
                                }
                                else
                                    PrdRowAdd(txtBatchNo.Text);
                            }
                            else
                                PrdRowAdd(txtBatchNo.Text);
                            //To Check Serial Nos Over
                        }
                    }
                    else
                    {
                        MessageBox.Show(" " + txtProduct.Text + " with " + GeneralClass.BatchHeading + "  " + txtBatchNo.Text + " is Already Added", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    //Checked Batch Duplication Over
                }
                else
                {
                    PrdRowModify();
                }
                ControlEmptyAfterRowAddModi();
            }

            // amount is the running line total kept by the row routines; txtGrand is seeded from
            // it and overwritten below.
            txtTotalAmount.Text = Math.Round(amount, 2).ToString();

            txtGrand.Text = amount.ToString();

            if (GeneralClass.CompTaxType == "BILL")
            {
                // First() throws when no excise master row matches the selected excise name.
                txtExcisePer.Text = (
                                      from r in dtExcMasters.AsEnumerable()
                                      where r["ExciseName"].ToString() == cbExcise.Text
                                      select r["TaxPer"].ToString()).First();
                // Excise = rate × (total − bill discount) / 100, e.g. 12% of 1000 gives 120.
                txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) / 100).ToString();

                txtTaxPer.Text = (
                                      from r in dtTaxMasters.AsEnumerable()
                                      where r["TaxName"].ToString() == cbTax.Text
                                      select r["TaxPer"].ToString()).First();
                // Tax is charged on the amount after excise: 5% of (1000 + 120) gives 56.
                txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)) / 100).ToString();
                TaxCalcBillWise();
            }
            else
            {
                decimal IntExc = Convert.ToDecimal(txtExcise.Text);
                IntExc = Math.Round(IntExc, 2);
                txtExcise.Text = IntExc.ToString();

                txtGrand.Text = "0.00";
                // This product-wise grand total adds the charges, round-off, tax, cess and excise
                // to the line total. It does not subtract discount or return, and it leaves out
                // extra and TCS.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) +
                                 Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) +
                                 Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) +
                                 Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtCess.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();

                decimal roundedTax = Convert.ToDecimal(txtTax.Text);
                roundedTax = Math.Round(roundedTax, 2);
                txtTax.Text = roundedTax.ToString();

                decimal roundedGrand = Convert.ToDecimal(txtGrand.Text);
                roundedGrand = Math.Round(roundedGrand, 2);
                txtGrand.Text = roundedGrand.ToString();
            }

            GrandTotalCalc();

            if (GeneralClass.CaseCalcAutoReqrd == "True")
            {
                int IntTotCase = 0;
                // Each row's case count is converted with Convert.ToInt16, and an empty (null)
                // cell counts as 0.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    IntTotCase += Convert.ToInt16(dgv1.Rows[i].Cells["DcNoOfCase"].Value);
                }
                txtCase.Text = IntTotCase.ToString();
            }
        }

        /// <summary>
        /// When the cursor leaves the second product remark, bill-wise tax is recalculated, but
        /// only if rows exist and the total is positive.
        /// </summary>
        private void txtProdRemark2_Leave(object sender, EventArgs e)
        {
            if (dgv1.Rows.Count > 1 && Convert.ToDecimal(txtTotalAmount.Text) > 0)
            {
                if (GeneralClass.CompTaxType == "BILL")
                {
                    TaxCalcBillWise();
                }

            }
        }

        /// <summary>
        /// Runs only when SaleBillAutoRound is "True". txtRound is left out of the sum, so repeated
        /// calls do not stack earlier round-offs. The grand total becomes a whole number, and the
        /// signed difference is written into txtRound.
        /// </summary>
        private void AutoRound()
        {
            if (GeneralClass.SaleBillAutoRound == "True")
            {
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) -
                                (Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtReturnAmt.Text)) +
                                Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) +
                                Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtTax.Text) +
                                Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtExtra.Text) + Convert.ToDecimal(txtCess.Text)
                                + Convert.ToDecimal(txtTaxTCS.Text)).ToString();

                decimal d = Convert.ToDecimal(txtGrand.Text);
                d = Math.Round(d, 2);
                // Convert.ToInt32 rounds halves to the even integer, so 100.5 gives 100 and 101.5
                // gives 102.
                Int32 geti = Convert.ToInt32(d);

                // red ends up as the amount to add to reach geti. Example: 99.70 rounds up to 100,
                // red = −0.30, flipped to 0.30. 100.30 rounds down to 100, red = 0.30, reset to
                // 100 − 100.30 = −0.30.
                double red = Convert.ToDouble(txtGrand.Text) - geti;
                if (red < 0)
                    red = red * -1;
                else
                {
                    if (Convert.ToDecimal(txtGrand.Text) > geti)
                        red = geti - Convert.ToDouble(txtGrand.Text);
                }
                // A grand total of 100.5 is first rounded down to 100, leaving red at −0.5. The
                // sign is flipped and the total is pushed up to 101, so even halves are also
                // rounded up.
                if (red == -0.5)
                {
                    txtRound.Text = (red * -1).ToString();
                    txtGrand.Text = (geti + 1).ToString();
                }
                else if (red < .5)
                {
                    // Both remaining branches store red as the round-off and geti as the grand
                    // total.
                    red = (float)Math.Round(red, 2);
                    txtRound.Text = red.ToString();
                    txtGrand.Text = geti.ToString();
                }
                else
                {
                    red = (float)Math.Round(red, 2);
                    txtRound.Text = red.ToString();
                    txtGrand.Text = geti.ToString();
                }
            }
        }
        #endregion

        #endregion
    }
}
