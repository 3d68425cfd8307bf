/*
 * Part of the sale counter form: reloads an invoice's saved tax and excise lines into their grids,
 * recalculates bill-wise excise, discount and change, and moves focus from field to field on
 * Enter. An Enter on the cash-return box ends the chain by saving or modifying the bill.
 * Double-clicking a line in dgv1 copies it back into the entry fields for editing, recording its
 * row in EditingRow, RwNoLit and rowno. The fill methods share the SQL and rowcount fields and
 * write matching saved values into the Taxes and Excises arrays, which are scanned up to NoOfTaxes
 * and NoOfExcise.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Linq;


namespace DRATAVIO
{
    public partial class frmSaleCounter : Form, ICommon
    {
        /// <summary>
        /// Loads the tax lines saved for invoice BlNo in the current company and financial year.
        /// Cells are written by index i right after each Rows.Add, so the grid should be empty when
        /// this is called, or values land on rows that were already there.
        /// </summary>
        public void fillTaxGrid(string BlNo)
        {
            try
            {
                // Single quotes in the invoice number are doubled so the value stays inside its
                // SQL string literal. Rows come back in SalTaxSerial order, which sets the order
                // of the grid lines.
                SQL = " Select * from tTaxSale where SalTaxInvoiceNo='" + (BlNo ?? "").Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' order by SalTaxSerial";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                // rowcount holds the number of rows the query returned, even if filling a later
                // row fails and the catch below runs.
                rowcount = dt.Rows.Count;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvTaxDetails.Rows.Add();
                    // Column 3 holds the tax code, which is turned into its name through mTax.
                    // Columns 4 and 5 are copied unchanged into cells 1 and 2.
                    dgvTaxDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select TaxName from mTax Where TaxCode='" + Convert.ToString(dt.Rows[i][3]).Replace("'", "''") + "'", "mTax");
                    dgvTaxDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                    dgvTaxDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];

                    // The Taxes entry whose name equals this row's tax name takes the row's two
                    // stored values. Entries with no matching row keep what they had.
                    for (int j = 0; j < NoOfTaxes; j++)
                    {
                        if (Taxes[j, 0].CompareTo(dgvTaxDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                        {
                            Taxes[j, 0] = dgvTaxDetails.Rows[i].Cells[0].Value.ToString();
                            Taxes[j, 1] = dgvTaxDetails.Rows[i].Cells[1].Value.ToString();
                            Taxes[j, 2] = dgvTaxDetails.Rows[i].Cells[2].Value.ToString();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a cell value that is null when ToString is called, is
                // reported here and the grid stays partly filled.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Does the same as fillTaxGrid for excise: it reads tExcSale, looks names up in mExcise
        /// and writes matches into Excises up to NoOfExcise.
        /// </summary>
        public void fillExciseGrid(string BillNo)
        {
            try
            {
                SQL = " Select * from tExcSale where SalExcInvoiceNo='" + (BillNo ?? "").Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' order by SalExcSerial";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                rowcount = dt.Rows.Count;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvExciseDetails.Rows.Add();
                    // Column 3 here holds the excise code, matched against ExcCode.
                    dgvExciseDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + Convert.ToString(dt.Rows[i][3]).Replace("'", "''") + "'", "mExcise");
                    dgvExciseDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                    dgvExciseDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];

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
                MessageBox.Show(ex.Message);
            }

        }

        #region --------------------- Taxes -----------------------

        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only bill-wise tax mode recalculates when the tax choice changes. In other modes
            // picking a tax does nothing here.
            if (GeneralClass.CompTaxType == "BILL")
            {
                TaxCalcBillWise();
            }
        }

        private void txtDiscountPer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Focus moves on before DiscCalc runs, so the next box is already active while
                // totals update.
                txtDiscountBill.Focus();
                DiscCalc();
            }
        }
        private void txtDiscountBill_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtRound.Focus();
                // A zero amount skips the update, so txtDiscountPer and DiscCalc stay as they
                // were. Non-numeric text makes Convert.ToDecimal throw, and this handler has no
                // catch.
                if (Convert.ToDecimal(txtDiscountBill.Text) != 0)
                {
                    // The percentage is the amount over the total. Discount 50 on total 400 gives
                    // 12.5. A total of zero makes the decimal division throw.
                    txtDiscountPer.Text = (((Convert.ToDecimal(txtDiscountBill.Text) * 100) / Convert.ToDecimal(txtTotalAmount.Text))).ToString();
                    // The text is read back and rounded to two places, so 33.3333… becomes 33.33
                    // before DiscCalc uses it.
                    txtDiscountPer.Text = Math.Round(Convert.ToDecimal(txtDiscountPer.Text), 2).ToString();
                    DiscCalc();
                }
            }
        }


        private void cbExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                // The rate is the TaxPer of the first excise master whose name equals the selected
                // text. First() throws if none matches, and this handler has no catch.
                txtExcisePer.Text = dtExcMasters.AsEnumerable().Where(r=>r["ExciseName"].ToString()==cbExcise.Text).Select(d=> d["TaxPer"].ToString()).First();        

                // The base is total minus bill discount. With
                // total 1000, discount 100 and excise 0, a 10% excise gives 90.
                decimal TAX;
                if (GeneralClass.OtherAfterTaxCalc == "0")
                TAX = (Convert.ToDecimal(txtTotalAmount.Text)) - (Convert.ToDecimal(txtDiscountBill.Text));
                else
                    TAX = (Convert.ToDecimal(txtTotalAmount.Text)) - (Convert.ToDecimal(txtDiscountBill.Text));
                // The new excise replaces the old one in txtExcise, and the base above leaves out
                // that old value. Picking 10% twice from 0 with total 1000 and discount 100 gives
                // 90 both times.
                txtExcise.Text = ((Convert.ToDecimal(txtExcisePer.Text) * TAX) / 100).ToString();
                // Totals are rebuilt only after the new excise amount is in place.
                fillGrandTotal();
            }
        }

        private void cbExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the excise box passes focus to the tax box, then on to txtRound, txtGrand
            // and cash received.
            if (e.KeyChar == (char)Keys.Enter)
                cbTax.Focus();
        }

        private void cbTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtRound.Focus();
        }

        private void txtGrand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtCashRecd.Focus();
                // AutoRound runs after focus has left txtGrand, when the grand total is confirmed.
                AutoRound();
            }

        }

        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Acts only when the grid has more than one row and the click hit a real data row,
                // not a header (index -1) or the new-row placeholder.
                if (dgv1.Rows.Count > 1 && e.RowIndex >= 0 && !dgv1.Rows[e.RowIndex].IsNewRow)
                {
                    // EditingRow and RwNoLit mark that the entry fields now hold an existing line,
                    // at this row, rather than a new one.
                    EditingRow = true;
                    RwNoLit = e.RowIndex;
                    // Column 17 holds the product code, and the product name is looked up from it,
                    // with quotes doubled as in the fill methods.
                    CodePrd = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();
                    txtProduct.Text = GeneralClass.FindCode("Select Product from mProduct Where PrdCode='" + (CodePrd ?? "").Replace("'", "''") + "' ", "mProduct");
                    Unit = dgv1.Rows[e.RowIndex].Cells[3].Value.ToString();
                    txtBatchNo.Text = dgv1.Rows[e.RowIndex].Cells[4].Value.ToString();
                    txtMfg.Text = dgv1.Rows[e.RowIndex].Cells[5].Value.ToString();
                    txtExp.Text = dgv1.Rows[e.RowIndex].Cells[6].Value.ToString();
                    txtQty.Text = dgv1.Rows[e.RowIndex].Cells[7].Value.ToString();
                    txtMRP.Text = dgv1.Rows[e.RowIndex].Cells[10].Value.ToString();
                    txtRate.Text = dgv1.Rows[e.RowIndex].Cells[11].Value.ToString();
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        cbProductTax.Text = dgv1.Rows[e.RowIndex].Cells[13].Value.ToString();
                        cbProductExcise.Text = dgv1.Rows[e.RowIndex].Cells[15].Value.ToString();
                        // In product-wise tax mode the percentages are looked up by name. First()
                        // throws if a stored name is not in the masters, and the catch below
                        // reports this, leaving the form partly filled.
                        txtProductTax.Text = (dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => d["TaxPer"].ToString()).First()).ToString();
                        txtProductExcise.Text = (dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["TaxPer"].ToString()).First()).ToString();
                    }
                    CodePrd = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();
                    txtProdRemark1.Text = dgv1.Rows[e.RowIndex].Cells[18].Value.ToString();
                    txtProdRemark2.Text = dgv1.Rows[e.RowIndex].Cells[19].Value.ToString();
                    // Column 20 is kept in OrdNoForModify so the line's order number survives the
                    // edit.
                    OrdNoForModify = dgv1.Rows[e.RowIndex].Cells[20].Value.ToString();
                    txtRate2.Text = dgv1.Rows[e.RowIndex].Cells[26].Value.ToString();
                    txtDiscInRs.Text = dgv1.Rows[e.RowIndex].Cells[27].Value.ToString();
                    rowno = dgv1.CurrentRow.Index;
                    //For Tax and Excise For Product Wise  ----Start Here
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // In product-wise mode TaxDetRemove and ExciseDetRemove run only after the
                        // line's tax and excise names and rates are loaded into the entry fields.
                        TaxDetRemove();
                        ExciseDetRemove();
                    }
                    //For Tax and Excise For Product Wise  ----End Here
                    CodePrd = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();
                    // The product list is hidden and focus goes to the batch number, so editing
                    // starts there.
                    dgvProductDetails.Visible = false;
                    txtBatchNo.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void txtCashReturn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // StatusCheck chooses between saving a new bill and modifying the loaded one.
                if (StatusCheck == false)
                    SAVE();
                else
                    MODIFY();
            }
        }

        private void txtCashRecd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtCashReturn.Focus();
                // Change is cash received minus grand total, rounded to two places. Received 500
                // against 437.456 gives 62.54. Received 400 against 437.46 gives -37.46.
                txtCashReturn.Text = Math.Round(Convert.ToDecimal(txtCashRecd.Text) - Convert.ToDecimal(txtGrand.Text), 2).ToString();
                // A short payment only shows a warning. The negative change stays in
                // txtCashReturn, and an Enter there still saves.
                if (Convert.ToDecimal(txtCashRecd.Text) < Convert.ToDecimal(txtGrand.Text))
                    MessageBox.Show("Cash Recd Amt is Less Than Bill Amount", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtRound_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtGrand.Focus();
        }


        private void cbCashParty_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves through the party fields in order: mobile, address, registration number,
            // then invoice date.
            if (e.KeyData == Keys.Return)
                txtMobile.Focus();
        }
        private void txtMobile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtCashAddress.Focus();
        }

        private void txtCashAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtRegTinNo.Focus();


        }

        private void txtRegTinNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                dtpInvoiceDate.Focus();

        }
        #endregion

        private void cbCashParty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing another cash party reloads its details through fillCustRetDetail.
            fillCustRetDetail();

        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only when it exists, before
            // the base Form releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
