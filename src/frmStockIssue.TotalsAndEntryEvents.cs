/*
 * Keeps a stock issue's bill totals in step with its entry boxes and product grid, and moves
 * keyboard entry between the party, product, store and print panels. Each grand-total recompute
 * here uses the same sum, parsed as decimal from the boxes' text: total amount minus bill
 * discount, plus freight, other, misc, round, tax and excise. Two-place rounding is then written
 * back to the boxes. Leave handlers put "0" into blank numeric boxes so later conversions of their
 * text do not fail on an empty string. DelRow and the tax and excise handlers branch on
 * GeneralClass.CompTaxType: "PROD" sums per-line tax and excise, and "BILL" applies bill-level
 * percents. Form fields such as RowEditMode, rowno, StorCodeForSelect, Pname and Pplace carry
 * state between these handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using CrystalDecisions.CrystalReports.Engine; 
using CrystalDecisions.Shared; 

namespace DRATAVIO
{
    public partial class frmStockIssue : Form,ICommon
    {
        #region Discount/Freight/Other/Misc Calculation







        /// <summary>
        /// A blank percent becomes "0" before DiscCalc runs, because DiscCalc converts this text
        /// with Convert.ToSingle and an empty string would throw a FormatException.
        /// </summary>
        private void txtDiscountPer_Leave(object sender, EventArgs e)
        {
            if (txtDiscountPer.Text.Trim() == "")
                txtDiscountPer.Text = "0";

            DiscCalc();
        }

        /// <summary>
        /// Fills a blank freight box with "0", then recomputes the grand total. If any box in the
        /// sum fails to parse, the catch shows the message and txtGrand keeps the "0.00" written
        /// just before the sum.
        /// </summary>
        private void txtFreight_Leave(object sender, EventArgs e)
        {
            if (txtFreight.Text.Trim() == "")
                txtFreight.Text = "0";
            try
            {
                // The reset comes first, so a failed conversion in the next line leaves "0.00" on
                // screen rather than a stale total.
                txtGrand.Text = "0.00";
                // Example: total 1000, discount 100, freight 50, tax 45, others 0 gives 1000 − 100
                // + 50 + 45 = 995.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                // Excise and grand are rounded to 2 places through double, tax through float, and
                // written back for display only.
                double excise = Convert.ToDouble(txtExcise.Text);
                excise = Math.Round(excise, 2);
                double grand = Convert.ToDouble(txtGrand.Text);
                grand = Math.Round(grand, 2);
                txtExcise.Text = excise.ToString();
                txtGrand.Text = grand.ToString();
                // Math.Round has no float overload, so the float is widened to double, rounded,
                // and cast back. The text written may therefore show float precision.
                float tax = Convert.ToSingle(txtTax.Text);
                tax = (float)Math.Round(tax, 2);
                txtTax.Text = tax.ToString();
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message);
            }
        }

        /// <summary>
        /// Same recompute as the freight handler, with excise rounded through float instead of
        /// double.
        /// </summary>
        private void txtOther_Leave(object sender, EventArgs e)
        {
            if (txtOther.Text.Trim() == "")
                txtOther.Text = "0";
            try
            {
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float excise = Convert.ToSingle(txtExcise.Text);
                excise = (float)Math.Round(excise, 2);
                double grand = Convert.ToDouble(txtGrand.Text);
                grand = Math.Round(grand, 2);
                txtExcise.Text = excise.ToString();
                txtGrand.Text = grand.ToString();
                float tax = Convert.ToSingle(txtTax.Text);
                tax = (float)Math.Round(tax, 2);
                txtTax.Text = tax.ToString();
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message);
            }
        }


        /// <summary>
        /// Same recompute as the other-charges handler, run when the misc box loses focus.
        /// </summary>
        private void txtMisc_Leave(object sender, EventArgs e)
        {
            if (txtMisc.Text.Trim() == "")
                txtMisc.Text = "0";
            try
            {
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float excise = Convert.ToSingle(txtExcise.Text);
                excise = (float)Math.Round(excise, 2);
                double grand = Convert.ToDouble(txtGrand.Text);
                grand = Math.Round(grand, 2);
                txtExcise.Text = excise.ToString();
                txtGrand.Text = grand.ToString();
                float tax = Convert.ToSingle(txtTax.Text);
                tax = (float)Math.Round(tax, 2);
                txtTax.Text = tax.ToString();
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message);
            }
        }

        /// <summary>
        /// Enter in the grand-total box commits the issue. StatusCheck false calls SAVE, and true
        /// calls MODIFY.
        /// </summary>
        private void txtGrand_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (!StatusCheck)
                    SAVE();
                else
                    MODIFY();
            }

        }
        #endregion



        #region validate for date


        /// <summary>
        /// Dates past FinyrEnd are first pulled back to FinyrEnd. The remaining range check then
        /// rejects dates before FinYrSt or after LimitEndDate and returns focus to the picker.
        /// </summary>
        private void dtpStIssueDate_Leave(object sender, EventArgs e)
        {
            if (dtpStIssueDate.Value > GeneralClass.FinyrEnd)
                dtpStIssueDate.Value =GeneralClass.FinyrEnd;
            DateTime dt1 =GeneralClass.FinYrSt;
            DateTime dt2 = GeneralClass.LimitEndDate;
            if (dtpStIssueDate.Value < dt1 || dtpStIssueDate.Value > dt2)
            {
                MessageBox.Show("Enter Date between " + GeneralClass.FinYrSt.ToString("dd/MM/yyyy") + "'  and '" + GeneralClass.FinyrEnd.ToString("dd/MM/yyyy") + "' ");
                dtpStIssueDate.Focus();
            }
        }




        #endregion



        #region Discount/Freight/Other/Misc Calculation

        /// <summary>
        /// Recomputes the bill discount from the percent, then the grand total. Any parse failure
        /// is shown in a message box and leaves the later boxes unchanged.
        /// </summary>
        void DiscCalc()
        {
            try
            {
                // The discount is computed in float and stored as text for the decimal sum below.
                // Example: total 2000 at 5% gives 2000 × 5 / 100 = 100.
                txtDiscountBill.Text = ((Convert.ToSingle(txtTotalAmount.Text) * Convert.ToSingle(txtDiscountPer.Text)) / 100).ToString();
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float excise = Convert.ToSingle(txtExcise.Text);
                excise = (float)Math.Round(excise, 2);
                double grand = Convert.ToDouble(txtGrand.Text);
                grand = Math.Round(grand, 2);
                txtExcise.Text = excise.ToString();
                txtGrand.Text = grand.ToString();
                float tax = Convert.ToSingle(txtTax.Text);
                tax = (float)Math.Round(tax, 2);
                txtTax.Text = tax.ToString();
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message);
            }
        }

        #endregion

        /// <summary>
        /// After a Yes, removes the current product row and rebuilds serial numbers, line amounts,
        /// totals, tax and excise from what is left. A No changes nothing.
        /// </summary>
        void DelRow()
        {
            DialogResult dr = MessageBox.Show("Are you sure to Delete Product ?", "Confirm Record Deletion", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                // These run before Rows.Remove, so any use they make of dgv1.CurrentRow still sees
                // the row being deleted.
                TaxDetRemove();
                ExciseDetRemove();
                dgv1.Rows.Remove(dgv1.CurrentRow);
                // Row i−1 gets serial i, and the loop stops one short of Count, so the last grid
                // row gets no serial. Example: two products left plus the last row gives serials 1
                // and 2.
                int i;
                for (i = 1; i < dgv1.Rows.Count; i++)
                {
                    dgv1.Rows[i - 1].Cells[(int)StockIssueEn.SrNo].Value = i;
                }
                float tot = 0;
                float a = 0;
                float b = 0;
                float c = 0;
                // This loop covers every row, the last included. Convert.ToSingle returns 0 for a
                // null cell value, so an empty last row adds nothing to tot.
                for (int k = 0; k < dgv1.Rows.Count; k++)
                {
                    // Line amount is qty × rate less its line discount percent. Example: 10 × 25 =
                    // 250, and 4% off gives 250 − 10 = 240.
                    a = Convert.ToSingle(dgv1.Rows[k].Cells[(int)StockIssueEn.Qty].Value) * Convert.ToSingle(dgv1.Rows[k].Cells[(int)StockIssueEn.Rate].Value);
                    a = a - ((a * Convert.ToSingle(dgv1.Rows[k].Cells[(int)StockIssueEn.DiscPer].Value)) / 100);
                    dgv1.Rows[k].Cells[(int)StockIssueEn.Amount].Value = a.ToString();
                    tot = tot + a;
                    // Only in PROD mode are tax and excise summed from the per-line cells 14 and
                    // 16. In BILL mode the boxes are recomputed below from the bill percents; in any
                    // other mode b and c stay 0, so the tax and excise boxes are reset to 0 here.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        b = b + Convert.ToSingle(dgv1.Rows[k].Cells[(int)StockIssueEn.TaxOn].Value);
                        c = c + Convert.ToSingle(dgv1.Rows[k].Cells[(int)StockIssueEn.ExciseOn].Value);
                    }
                }
                // The grand total below reads the total back from this text, so the float sum's
                // string form is what gets parsed as decimal.
                txtTotalAmount.Text = tot.ToString();
                // The bill discount is recomputed only for a non-blank, non-zero percent.
                // Otherwise txtDiscountBill keeps its previous text.
                if (txtDiscountPer.Text.Trim() != "" && Convert.ToSingle(txtDiscountPer.Text) != 0)
                    txtDiscountBill.Text = ((tot * Convert.ToSingle(txtDiscountPer.Text)) / 100).ToString();
                txtTax.Text = b.ToString();
                txtExcise.Text = c.ToString();
                // In BILL mode excise is charged on the discounted total, and tax on the
                // discounted total plus excise. Example: total 1000, discount 100, excise 10%
                // gives 90. Tax 5% is then taken on 900 + 90, giving 49.5.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    // A blank excise percent leaves txtExcise at the value set just above, which
                    // is 0 outside PROD mode.
                    if (txtExcisePer.Text.Trim() != "")
                        txtExcise.Text = ((Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text))) / 100).ToString();
                    // Tax reads txtExcise after the excise line above, so this order must hold for
                    // tax to include the new excise.
                    if (txtTaxPer.Text.Trim() != "")
                        txtTax.Text = ((Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text))) / 100).ToString();
                }
                // Only after tax and excise are final is the grand total summed and rounded, using
                // the same steps as the Leave handlers.
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float excise = Convert.ToSingle(txtExcise.Text);
                excise = (float)Math.Round(excise, 2);
                double grand = Convert.ToDouble(txtGrand.Text);
                grand = Math.Round(grand, 2);
                txtExcise.Text = excise.ToString();
                txtGrand.Text = grand.ToString();
                float tax = Convert.ToSingle(txtTax.Text);
                tax = (float)Math.Round(tax, 2);
                txtTax.Text = tax.ToString();
                int d, e;

                // In PROD mode the tax and excise detail grids are rebuilt from the Taxes and
                // Excises arrays, which hold one row per tax with name, amount and a third value
                // copied as is.
                if (GeneralClass.CompTaxType == "PROD")
                {

                    if (dgvTaxDetails.Rows.Count > 1)
                    {
                        // Rows are removed from index Count−2 down to 0, leaving only the last
                        // row. Going backwards keeps the indexes still to be visited from
                        // shifting. A grid with one row or none is left as it is.
                        d = dgvTaxDetails.Rows.Count - 2;

                        while (d >= 0)
                        {
                            dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[d]);
                            d -= 1;
                        }
                    }
                    TaxNo = 0;

                    ExcNo = 0;

                    // Only entries whose column-1 amount is above zero get a row. TaxNo counts the
                    // added rows from 0, so each new row is written at index TaxNo.
                    for (int g = 0; g < NoOfTaxes; g++)
                    {

                        // A zero or negative amount skips the entry, so taxes no remaining line
                        // uses drop out of the details grid.
                        if (Convert.ToSingle(Taxes[g, 1]) > 0)
                        {
                            dgvTaxDetails.Rows.Add();
                            dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[g, 0];
                            dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[g, 1];
                            dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[g, 2];
                            TaxNo += 1;
                        }
                    }
                    // Same backward clear and rebuild as the tax grid, for the excise grid, with
                    // ExcNo as the row counter.
                    if (dgvExciseDetails.Rows.Count > 1)
                    {
                        e = dgvExciseDetails.Rows.Count - 2;

                        while (e >= 0)
                        {
                            dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[e]);
                            e -= 1;
                        }
                    }
                    for (int g = 0; g < NoOfExcise; g++)
                    {

                        if (Convert.ToSingle(Excises[g, 1]) > 0)
                        {
                            dgvExciseDetails.Rows.Add();
                            dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[g, 0];
                            dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[g, 1];
                            dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[g, 2];
                            ExcNo += 1;
                        }
                    }
                }

            }
        }
      

        /// <summary>
        /// Double-clicking a product row copies it into the entry boxes for editing. Any null cell
        /// makes .Value.ToString() throw, and so does a header row, whose RowIndex is −1. Both
        /// cases end in the warning box with nothing marked for edit.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                RwNoLit = e.RowIndex;
                // The company is set first, before the product fields are filled from the row's
                // product code.
                cbCompany.Text = dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.Company].Value.ToString();
                CodePrd = dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.Code].Value.ToString();
                // Product name and pack size are looked up again from mProduct by code, not read
                // from the grid. SqlText doubles any quote in the code before it is embedded.
                txtProduct.Text = GeneralClass.FindCode("Select Product from mProduct Where PrdCode='" + SqlText(CodePrd) + "' ", "mProduct");
                lblPackSize.Text = GeneralClass.FindCode("Select PackSize from mProduct Where PrdCode='" + SqlText(CodePrd) + "' ", "mProduct");
                txtUnit.Text = dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.Unit].Value.ToString();
                txtBatchNo.Text = dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.Batch].Value.ToString();
                txtMfg.Text = dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.MfgDate].Value.ToString();
                txtExp.Text = dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.ExpDate].Value.ToString();
                txtQty.Text = dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.Qty].Value.ToString();
                txtFree.Text = dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.Free].Value.ToString();
                txtDisc.Text = dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.DiscPer].Value.ToString();
                txtMRP.Text = dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.MRP].Value.ToString();
                txtRate.Text = dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.Rate].Value.ToString();
                // The row holds tax and excise names. Their percents are looked up in mTax and
                // mExcise so the entry boxes show rates rather than names.
                txtProductTax.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + SqlText(dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.TaxApp].Value) + "'", "mTax");
                txtProductExcise.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + SqlText(dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.ExciseApp].Value) + "'", "mExcise");
                txtProdRemark1.Text = dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.Remark1].Value.ToString();
                txtProdRemark2.Text = dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.Remark2].Value.ToString();
                // OrdNoForModify is read from the OriginalTaxOn column of the row.
                OrdNoForModify = dgv1.Rows[e.RowIndex].Cells[(int)StockIssueEn.OriginalTaxOn].Value.ToString();
                // RowEditMode and rowno mark that the entry boxes now hold an existing grid row, not a
                // new one.
                RowEditMode = true;
                rowno = dgv1.CurrentRow.Index;
                // In PROD mode the row's tax and excise details are taken out while the row is
                // open for editing.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    TaxDetRemove();
                    ExciseDetRemove();
                }
                txtProduct.Focus();
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }


        #region Tax & Excise Selection Events
        /// <summary>
        /// Acts only in BILL mode. It looks up the chosen tax's percent and charges it on total −
        /// discount + excise. For example, 5% on 900 + 90 gives 49.5. Then the grand total is
        /// recomputed, and only tax and grand are rounded.
        /// </summary>
        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + SqlText(cbTax.Text) + "'", "mTax");
                // A percent text that does not parse as decimal throws here.
                txtTax.Text = ((Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text))) / 100).ToString();
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float tax = Convert.ToSingle(txtTax.Text);
                tax = (float)Math.Round(tax, 2);
                double grand = Convert.ToDouble(txtGrand.Text);
                grand = Math.Round(grand, 2);
                txtTax.Text = tax.ToString();
                txtGrand.Text = grand.ToString();
            }
        }

        /// <summary>
        /// Acts only in BILL mode. Excise is the chosen percent of total − discount; for example,
        /// 10% of 900 gives 90. txtTax is not recomputed here, so the grand total adds the new
        /// excise to whatever tax is already shown.
        /// </summary>
        private void cbExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + SqlText(cbExcise.Text) + "'", "mExcise");
                // Excise uses the discounted total without tax, which matches the BILL branch in
                // DelRow.
                txtExcise.Text = ((Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text))) / 100).ToString();
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float excise = Convert.ToSingle(txtExcise.Text);
                excise = (float)Math.Round(excise, 2);
                double grand = Convert.ToDouble(txtGrand.Text);
                grand = Math.Round(grand, 2);
                txtExcise.Text = excise.ToString();
                txtGrand.Text = grand.ToString();
            }
        }
        #endregion



        /// <summary>
        /// Leaving the batch list hides both the product and batch lists and clears
        /// PrdTxtChngCheck.
        /// </summary>
        private void dgvBatchDetails_Leave(object sender, EventArgs e)
        {
            PrdTxtChngCheck = false;
            dgvProductDetails.Visible = false;
            dgvBatchDetails.Visible = false;
        }

        /// <summary>
        /// Hides the bill details panel.
        /// </summary>
        private void btnBillDetails_Click(object sender, EventArgs e)
        {
            pnlBillDetails.Visible = false;
        }


        #region Party Panel Events

        /// <summary>
        /// Down moves into the party list. F2 sets NewLedgerCreated and opens a ledger form. F7
        /// sets AllLedgerSelect to true, and nothing in these handlers sets it back. F8 flips
        /// PartySearchingStyle2.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvPartyDetails.Focus();
            }
            else if (e.KeyData == Keys.F2)
            {
                // The new form gets this form's MDI parent, so it opens as a sibling window rather
                // than a separate top-level one.
                NewLedgerCreated = true;
                frmLedger frmled = new frmLedger();
                frmled.MdiParent = MdiParent;
                frmled.Show();
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
            else if (e.KeyData == Keys.F8)
            {
                if (PartySearchingStyle2)
                    PartySearchingStyle2 = false;
                else
                    PartySearchingStyle2 = true;
            }
        }
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // In a DataGridView, Enter moves the current row down before KeyPress fires, so
                // Index − 1 is the row the user pressed Enter on, and its place and address are
                // taken again in place of those of the row below.
                int l = dgvPartyDetails.CurrentRow.Index - 1;
                // Calling RowEnter for the same row sets Pname and Pplace and fills the address
                // panel from that row, so txtPlace below takes the matching place.
                Pname = dgvPartyDetails.Rows[l].Cells[0].Value.ToString();
                dgvPartyDetails_RowEnter(dgvPartyDetails, new DataGridViewCellEventArgs(0, l));
                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                txtPlace.Text = Pplace;
                cbCompany.Focus();
            }
        }

        /// <summary>
        /// Runs as the party list's current row changes and on Enter. The RowIndex check skips −1.
        /// Pname comes from cell 0, Pplace from cell 1, and the address details from cells 5, 6 and
        /// 7.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                rtbPartyDetails.Text = "";
                // The summary is three lines: cell 5, then "cell 1 ,cell 2", then cell 6. A null
                // cell adds nothing to this concatenated text.
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";
                // These labels call ToString on the value, so a null in cell 5, 6 or 7 throws
                // here.
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();
            }
        }

        /// <summary>
        /// Escape closes the list and returns to txtParty. F2, F7 and F8 behave as in
        /// txtParty_KeyDown. F4 opens the party ledger for the current row.
        /// </summary>
        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtParty.Focus();
                pnlLedger.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                NewLedgerCreated = true;
                frmLedger frmled = new frmLedger();
                frmled.MdiParent = MdiParent;
                frmled.Show();
            }
            else if (e.KeyData == Keys.F4)
            {
                // F4 needs at least one row. The ledger covers the current row's cell-0 name from
                // the financial-year start to today.
                if (dgvPartyDetails.Rows.Count >= 1)
                {
                    frmPartyLedger ledger = new frmPartyLedger();
                    ledger.MdiParent = this.MdiParent;

                    DateTime finYrStart;
                    finYrStart = GeneralClass.FinYrSt;

                    string todt;
                    // Building the year-month-day text and parsing it back yields today's date at
                    // midnight. Convert.ToDateTime parses it with the current culture.
                    todt = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day;

                    // The ledger form is shown before its grid is filled by fillGridPartyDetail.
                    ledger.Show();
                    ledger.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(), finYrStart, Convert.ToDateTime(todt));
                }
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
            else if (e.KeyData == Keys.F8)
            {
                if (PartySearchingStyle2)
                    PartySearchingStyle2 = false;
                else
                    PartySearchingStyle2 = true;
            }
        }
        #endregion

        #region Company,Store,Product Panel Events

        /// <summary>
        /// Down enters the product list, and F2 opens the product master. Escape hides the list and
        /// clears RowEditMode, so the boxes no longer count as an edit of a grid row. F6 flips
        /// ProdCodeWiseSearch.
        /// </summary>
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvProductDetails.Focus();
            }
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster frmPrd = new frmProductMaster();
                frmPrd.MdiParent = MdiParent; frmPrd.Show();
            }
            else if (e.KeyData == Keys.Escape)
            {
                dgvProductDetails.Visible = false;
                // Only the flag is cleared here. rowno and the box contents are left as they were.
                RowEditMode = false;
            }
            else if (e.KeyData == Keys.F6)
            {
                // Each F6 press flips the flag, so two presses restore the previous search mode.
                if (ProdCodeWiseSearch)
                    ProdCodeWiseSearch = false;
                else
                    ProdCodeWiseSearch = true;
            }
        }

        private void dgvProductDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtProduct.Focus();
                dgvProductDetails.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster frmPrd = new frmProductMaster();
                frmPrd.MdiParent = MdiParent; frmPrd.Show();
            }
        }
        /// <summary>
        /// Enter on the company box moves on to product entry.
        /// </summary>
        private void cbCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtProduct.Focus();
        }

        /// <summary>
        /// Enter confirms a store. Its code is looked up by name into StorCodeForSelect, the name
        /// is copied to cbStore, and the panel closes.
        /// </summary>
        private void cbStoreSelection_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // The lookup is by the displayed store name, with quotes doubled by SqlText.
                StorCodeForSelect = GeneralClass.FindCode("Select StorCode from mStore where Store='" + SqlText(cbStoreSelection.Text) + "' ", "mStore");
                cbStore.Text = cbStoreSelection.Text;
                pnlStoreSelection.Visible = false;
            }
        }



        #endregion

        #region For Store Transfer

        /// <summary>
        /// The invoice type may only switch the transfer panel while dgv1 has a single row, the
        /// count this file treats as no products entered. Otherwise the user is told to remove
        /// products first.
        /// </summary>
        private void cbInvoiceType_Leave(object sender, EventArgs e)
        {
            // "StoreTrans" and "FinishTran" are the two types that use the from/to store panel.
            if (dgv1.Rows.Count == 1)
            {
                if (cbInvoiceType.Text.Trim().Equals("StoreTrans") || cbInvoiceType.Text.Trim().Equals("FinishTran"))
                    pnlStoreTransfer.Visible = true;
                else
                    pnlStoreTransfer.Visible = false;
            }
            else
                MessageBox.Show("Remove Products Which are added", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Keeps three store boxes on the same index, which matches stores only if all three list
        /// them in the same order. The code is then taken from cbStoreSelection's name.
        /// </summary>
        private void cbFromStore_Leave(object sender, EventArgs e)
        {
            // Setting SelectedIndex here can raise cbStoreSelection_SelectedIndexChanged, which
            // does the same lookup as the line below.
            cbStoreSelection.SelectedIndex = cbFromStore.SelectedIndex;
            cbStore.SelectedIndex = cbFromStore.SelectedIndex;
            StorCodeForSelect = GeneralClass.FindCode("Select StorCode from mStore where Store='" + SqlText(cbStoreSelection.Text) + "' ", "mStore");
        }


        private void cbFromStore_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbToStore.Focus();
            }
        }

        /// <summary>
        /// Enter moves on to company entry only when the two store names differ. An equal pair
        /// shows an error and keeps focus on cbToStore.
        /// </summary>
        private void cbToStore_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // CompareTo is a culture-aware string comparison, and 0 means the two names match.
                if (cbFromStore.Text.CompareTo(cbToStore.Text) != 0)
                    cbCompany.Focus();
                else
                {
                    MessageBox.Show("Both Store Can't Same", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cbToStore.Focus();
                }
            }
        }
        
        /// <summary>
        /// Each new store choice looks up its code into StorCodeForSelect and mirrors the name into
        /// cbStore.
        /// </summary>
        private void cbStoreSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            StorCodeForSelect = GeneralClass.FindCode("Select StorCode from mStore where Store='" + SqlText(cbStoreSelection.Text) + "' ", "mStore");
            cbStore.Text = cbStoreSelection.Text;
        }

        #endregion

        #region KeyDown Events
        /// <summary>
        /// MultiStoreReqrd is compared as the text "False". With it set, choosing StoreTrans shows
        /// an error and moves focus back to this box.
        /// </summary>
        private void cbInvoiceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.MultiStoreReqrd == "False" && cbInvoiceType.Text.Trim().Equals("StoreTrans"))
            {
                MessageBox.Show("This option is only for Multi Store Facility", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbInvoiceType.Focus();
            }
            // The transfer types lock free, discount, MRP and rate entry, show the totals panel
            // and label the store boxes From and To.
            if (cbInvoiceType.Text.Trim().Equals("StoreTrans") || cbInvoiceType.Text.Trim().Equals("FinishTran"))
            {
                txtFree.Enabled = false;
                txtDisc.Enabled = false;
                txtMRP.Enabled = false;
                txtRate.Enabled = false;
                pnlTotalPortion.Visible = true;
                lblStoreFrom.Text = "From";
                lblStoreTo.Text = "To";
            }
            else
            {
                txtRate.Enabled = true;
                pnlTotalPortion.Visible = false;
            }
        }

        /// <summary>
        /// Same equal-store check as the Enter handler, run on leaving the box so tabbing away is
        /// also caught.
        /// </summary>
        private void cbToStore_Leave(object sender, EventArgs e)
        {
            if (cbFromStore.Text.CompareTo(cbToStore.Text) == 0)
            {
                MessageBox.Show("Both Store Can't Same", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbToStore.Focus();
            }
        }

        private void cbInvoiceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpStIssueDate.Focus();
        }

        /// <summary>
        /// Setting Text to the value it already has raises no TextChanged. Writing " " and then ""
        /// raises it twice, ending on an empty box, so a TextChanged handler runs on entry even
        /// when the box was already empty.
        /// </summary>
        private void txtParty_Enter(object sender, EventArgs e)
        {
            if (txtParty.Text.Trim() == "")
            {
                // The space only forces the change. The box ends empty.
                txtParty.Text = " ";
                txtParty.Text = "";
            }
        }

        /// <summary>
        /// Entering the company box opens its drop-down on the first company.
        /// </summary>
        private void cbCompany_Enter(object sender, EventArgs e)
        {
            cbCompany.DroppedDown = true;
            // With an empty item list, SelectedIndex = 0 throws ArgumentOutOfRangeException.
            cbCompany.SelectedIndex = 0;
        }

        /// <summary>
        /// Same blank-then-empty trick as txtParty_Enter, so a TextChanged handler runs for an
        /// empty product box.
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
        /// Same index sync and code lookup as cbFromStore_Leave, run on each selection change.
        /// </summary>
        private void cbFromStore_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbStoreSelection.SelectedIndex = cbFromStore.SelectedIndex;
            cbStore.SelectedIndex = cbFromStore.SelectedIndex;
            StorCodeForSelect = GeneralClass.FindCode("Select StorCode from mStore where Store='" + SqlText(cbStoreSelection.Text) + "' ", "mStore");
        }
        #endregion

        #region To Check is there more than one product
        /// <summary>
        /// Once a product row exists beyond the single last row, the from and to stores are locked.
        /// This handler runs only on adds, so deleting rows does not unlock them here.
        /// </summary>
        private void dgv1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // A count of 1 means only the last row is present, so the stores stay editable.
            if (dgv1.Rows.Count > 1)
            {
                cbFromStore.Enabled = false;
                cbToStore.Enabled = false;
            }
            else
            {
                cbFromStore.Enabled = true;
                cbToStore.Enabled = true;
            }
        }

        #endregion

        #region Validating for 0 value

        

        /// <summary>
        /// A blank case count becomes "0", like the other numeric boxes in this region, so
        /// conversions of its text do not fail on an empty string.
        /// </summary>
        private void txtCase_Leave(object sender, EventArgs e)
        {
            if (txtCase.Text.Trim() == "")
                txtCase.Text = "0";
        }

        private void txtFree_Leave(object sender, EventArgs e)
        {
            if (txtFree.Text.Trim() == "")
                txtFree.Text = "0";
        }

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

        /// <summary>
        /// A blank rate becomes "0", so a line amount built from this box computes as zero rather
        /// than failing to parse.
        /// </summary>
        private void txtRate_Leave(object sender, EventArgs e)
        {
            if (txtRate.Text.Trim() == "")
                txtRate.Text = "0";
        }

        /// <summary>
        /// txtRound is part of every grand-total sum here, so a blank would throw a FormatException
        /// there.
        /// </summary>
        private void txtRound_Leave(object sender, EventArgs e)
        {
            if (txtRound.Text.Trim() == "")
                txtRound.Text = "0";
        }
        #endregion

        /// <summary>
        /// Any click in the product grid hides the product lookup list.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvProductDetails.Visible = false;
        }

     
        /// <summary>
        /// Enter in the serial box builds the issue number from the Stock Issue series for the
        /// current company and financial year.
        /// </summary>
        private void txtSno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                string selString;
                DataTable dTable = new DataTable();

                // Company and year codes go through SqlText before being embedded in the query.
                selString = "Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Stock Issue' and CompId='" + SqlText(GeneralClass.CompID) + "' and FnYrCode='" + SqlText(GeneralClass.FnYrCode) + "' ";
                dTable = SelectionQuery(selString);
                // With no matching mSeries row, Rows[0] throws. A non-numeric serial makes
                // Convert.ToInt32 throw. Otherwise makeSeries combines prefix, suffix, digit count
                // and the typed serial.
                txtStIssueNo.Text=GeneralClass.makeSeries(dTable.Rows[0][0].ToString(), dTable.Rows[0][1].ToString(), dTable.Rows[0][2].ToString(), Convert.ToInt32(txtSno.Text));
                dtpStIssueDate.Focus();
            }
        }

        #region For Printing
        /// <summary>
        /// Enter picks the issue to print and the output route from cbPrintFormat's index. Index 0
        /// opens the RptStIssue form, index 1 prints straight to a chosen printer, and any other
        /// index does nothing.
        /// </summary>
        private void cbPrintFormat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                CrystalDecisions.CrystalReports.Engine.Database db;
                CrystalDecisions.CrystalReports.Engine.Tables tbl;

                CrystalDecisions.Shared.ConnectionInfo connectionInfo = new CrystalDecisions.Shared.ConnectionInfo();
                connectionInfo.ServerName = GeneralClass.ServerNameReport;
                connectionInfo.DatabaseName = GeneralClass.DataBaseName;
                connectionInfo.UserID = GeneralClass.DataBaseUser;
                connectionInfo.Password = GeneralClass.DataBasePassword;
                // With the list hidden, the issue on screen is printed. With the list shown, the
                // selected row's first cell is used, trimmed, and no selected row means nothing is
                // printed.
                if (!dgvList.Visible)
                    GeneralClass.repvar = txtStIssueNo.Text;
                else if (dgvList.CurrentRow == null)
                    return;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
                // GeneralClass.repvar is set before either branch, so it holds the issue number
                // when RptStIssue opens.
                switch (cbPrintFormat.SelectedIndex)
                {
                    case 0:
                        
                        RptStIssue frm = new RptStIssue();
                        frm.MdiParent = MdiParent;
                        frm.Show();
                        break;
                    case 1:
                        string printtype = "";
                        printDialog1.Document = printDocument1;
                        DialogResult result = printDialog1.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // The single quotes are part of the formula text, so the report's
                            // PrintType formula evaluates to a string literal.
                            printtype = "'ORIGINAL'";
                            string printername = printDocument1.PrinterSettings.PrinterName;

                            ReportDocument cryRpt = new ReportDocument();
                            string rptname = Application.StartupPath + "\\StockIssue.rpt";
                            // The report is loaded from the startup folder held in rptname.
                            cryRpt.Load(rptname);

                            // The formula name must exist in the loaded report file, or the
                            // indexer fails.
                            cryRpt.DataDefinition.FormulaFields["PrintType"].Text = printtype; 
                            db = cryRpt.Database;
                            // Each table in the report gets the same server, database and login
                            // from GeneralClass, so the report reads the program's current
                            // database.
                            tbl = db.Tables; 
                            foreach (CrystalDecisions.CrystalReports.Engine.Table tbl1 in tbl)
                            {
                                TableLogOnInfo logonInfo = tbl1.LogOnInfo;
                                logonInfo.ConnectionInfo = connectionInfo;
                                tbl1.ApplyLogOnInfo(logonInfo);
                            }
                            // The record selection keeps only rows of V_StIssueRep whose issue
                            // number equals repvar.
                            cryRpt.RecordSelectionFormula = "{V_StIssueRep.StiStIssueNo}='" + GeneralClass.repvar + "' ";
                            
                            cryRpt.PrintOptions.PrinterName = printername;
                            // Prints one collated copy. Start and end pages of 0 print all pages,
                            // on the printer chosen in the dialog.
                            cryRpt.PrintToPrinter(1, true, 0, 0);
                        }
                        break;
                 
                }
            }
        }
        #endregion

        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            panelPrint.Visible = false;
        }

        /// <summary>
        /// Enter moves from product tax to product excise, and from there to the first remark box.
        /// </summary>
        private void cbProductTax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbProductExcise.Focus();
        }

        private void cbProductExcise_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtProdRemark1.Focus();
        }

        /// <summary>
        /// Escape in the batch list returns focus to product entry.
        /// </summary>
        private void dgvBatchDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                txtProduct.Focus();
        }

        /// <summary>
        /// Convert.ToString gives "" for null and the text of any other value. Each single quote is
        /// doubled, so Men's Wear becomes Men''s Wear inside a quoted SQL literal.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Disposes the designer's components container on an explicit dispose, then lets Form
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
