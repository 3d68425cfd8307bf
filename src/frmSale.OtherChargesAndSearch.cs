/*
 * Adds other charges to a sale and keeps the per-tax summary in step with the items and charges,
 * and also handles batch search, due adjustment, keyboard movement between fields, and the TCS
 * amount. When a charge is added, its tax name is merged with the items' tax names, each distinct
 * name is summed over dgv1 and dgvOtherCharges into the shared Taxes array, dgvTaxDetails is
 * rebuilt from Taxes, and GrandTotalCalc runs last. Batch search records a row index in
 * RwIndxForForBatchSearchText, and the Enter keypress in the search box later reads it. Most other
 * handlers move focus along a fixed Enter chain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.SqlTypes;
using Microsoft.VisualBasic;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        private void txtOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbTaxOtherCharges.Focus();
        }

        private void cbTaxOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // An empty, non-numeric or zero charge amount adds no row.
                decimal ocAmt;
                if (cbOtherCharges.Text.Trim() != "" && decimal.TryParse(txtOtherCharges.Text, out ocAmt) && ocAmt > 0 && cbTaxOtherCharges.Text.Trim() != "")
                {
                    // Single needs exactly one tax master row with this name, so no match or
                    // several matches makes it throw.
                    DataRow x = dtTaxMasters.AsEnumerable().Single(r => r["TaxName"].ToString() == cbTaxOtherCharges.Text);
                    decimal P = Convert.ToDecimal(x["TaxPer"]);
             
                    // T is the tax on the charge; for example, a charge of 200 at TaxPer 18 gives
                    // 200 * 18 / 100 = 36.
                    decimal T = Convert.ToDecimal(txtOtherCharges.Text) * P / 100;

                    dgvOtherCharges.Rows.Add();
                    // RowCount - 2 points at the row just added, because the grid keeps its blank
                    // new row last; the loops below stop at Count - 1 for the same reason.
                    dgvOtherCharges.Rows[dgvOtherCharges.RowCount - 2].Cells[0].Value = cbOtherCharges.Text;
                    dgvOtherCharges.Rows[dgvOtherCharges.RowCount - 2].Cells[1].Value = txtOtherCharges.Text;
                    dgvOtherCharges.Rows[dgvOtherCharges.RowCount - 2].Cells[2].Value = cbTaxOtherCharges.Text;
                    dgvOtherCharges.Rows[dgvOtherCharges.RowCount - 2].Cells[3].Value = T;
                    // Cell 4 holds the ledger code of the charge's party and cell 5 the tax code;
                    // First throws if no row matches.
                    dgvOtherCharges.Rows[dgvOtherCharges.RowCount - 2].Cells[4].Value = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbOtherCharges.Text).Select(d => d["LdgCode"].ToString()).First();
                    dgvOtherCharges.Rows[dgvOtherCharges.RowCount - 2].Cells[5].Value = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTaxOtherCharges.Text).Select(d => d["TaxCode"].ToString()).First();
                    

                    decimal TAmt = 0;
                    decimal TVAmt = 0;
                    decimal CESSAmt = 0;
                    int i = 0;
                    decimal totCess = 0;
                    decimal totTaxable = 0;
                    decimal totTax = 0;


                    List<string> ListTaxx = new List<string>();

                    /**********************Calculated Grand Total of TaxPer************************/
                    for (i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        // Each item row adds its tax name; the blank new row is left out.
                        ListTaxx.Add(dgv1.Rows[i].Cells["DcTax"].Value.ToString().Trim());
                    }
                    // Other charges add their own tax names, so a charge at a rate that no item
                    // uses is still summed.
                    for (i = 0; i < dgvOtherCharges.RowCount - 1; i++)
                    {
                        ListTaxx.Add(dgvOtherCharges.Rows[i].Cells[2].Value.ToString().Trim());
                    }
                    // Duplicates are removed so that each tax name is summed once; otherwise
                    // totTaxable and totTax would be added again for each repeat.
                    ListTaxx = ListTaxx.Distinct().ToList();

                    // For each distinct tax name, every one of the NoOfTaxes Taxes rows with
                    // exactly that name gets its taxable, tax and cess totals from both grids.
                    for (int k = 0; k < ListTaxx.Count; k++)
                    {
                        for (i = 0; i < NoOfTaxes; i++)
                        {
                            // The sums restart for each Taxes row, so a row never carries amounts
                            // over from another name.
                            TAmt = 0;
                            TVAmt = 0;
                            CESSAmt = 0;
                            // The match is exact, so a tax name that sits inside a longer
                            // entry of Taxes does not match that entry.
                            if (Taxes[i, 0].Trim().Equals(ListTaxx[k].ToString().Trim()))
                            {

                                for (int j = 0; j < dgv1.Rows.Count - 1; j++)
                                {
                                    if (dgv1.Rows[j].Cells["DcTax"].Value.ToString().Trim().Equals(ListTaxx[k].ToString().Trim()))
                                    {
                                        // Items add DcTaxAmtt to the taxable sum and DcTaxAmt to
                                        // the tax sum; for example, two 18% items with 100 and 50
                                        // taxable and 9 and 18 tax give TAmt 150 and TVAmt 27
                                        // before any charges.
                                        TAmt = TAmt + Convert.ToDecimal(dgv1.Rows[j].Cells["DcTaxAmtt"].Value);
                                        TVAmt = TVAmt + Convert.ToDecimal(dgv1.Rows[j].Cells["DcTaxAmt"].Value);

                                        CESSAmt = CESSAmt + Convert.ToDecimal(dgv1.Rows[j].Cells["DcCessAmt"].Value);
                                    }

                                }

                                for (int j = 0; j < dgvOtherCharges.RowCount - 1; j++)
                                {
                                    if (dgvOtherCharges.Rows[j].Cells[2].Value.ToString().Trim().Equals(ListTaxx[k].ToString().Trim()))
                                    {

                                        // A charge counts its own amount as taxable and its cell 3
                                        // as tax; charges add no cess, so a 200 charge with 36 tax
                                        // at the same rate brings the example above to 350 and 63.
                                        TAmt = TAmt + Convert.ToDecimal(dgvOtherCharges.Rows[j].Cells[1].Value);
                                        TVAmt = TVAmt + Convert.ToDecimal(dgvOtherCharges.Rows[j].Cells[3].Value);

                                        CESSAmt = CESSAmt + 0;
                                    }

                                }


                                // Taxes holds these totals as strings; Taxes rows whose name is
                                // not in ListTaxx are not written here and keep their earlier
                                // values.
                                Taxes[i, 1] = TAmt.ToString();
                                Taxes[i, 2] = TVAmt.ToString();
                                Taxes[i, 3] = CESSAmt.ToString();
                                totTaxable = totTaxable + TAmt;
                                totTax = totTax + TVAmt;
                                totCess = totCess + CESSAmt;
                            }

                        }
                    }

                    // Both boxes are overwritten with the sums of only the Taxes rows matched
                    // above.
                    txtTax.Text = totTax.ToString();
                    txtTotalAmount.Text = totTaxable.ToString();

                    // Every row but the blank new row is removed, working from the bottom so that
                    // the indexes still to be removed stay valid.
                    if (dgvTaxDetails.Rows.Count > 1)
                    {
                        i = 0;
                        for (i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                        {
                            dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                        }
                    }

                    // TaxNo counts the rows written to dgvTaxDetails and doubles as the index of
                    // the next one.
                    TaxNo = 0;
                    ExcNo = 0;
                    for (int k = 0; k < NoOfTaxes; k++)
                    {
                        // Only tax rows with a positive taxable amount are listed; cess goes in
                        // cell 4 and cell 3 is left unset.
                        if (Convert.ToDecimal(Taxes[k, 1]) > 0)
                        {
                            dgvTaxDetails.Rows.Add();
                            dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[k, 0];
                            dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[k, 1];
                            dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[k, 2];
                            dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[k, 3];
                            TaxNo++;
                        }
                    }
                    // The grand total is recalculated only after the tax boxes are updated.
                    GrandTotalCalc();
                }
            }
        }

        private void dgvOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                DialogResult dlgResult = MessageBox.Show("Are You Sure To Remove Selected Other Charges ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgResult == DialogResult.Yes)
                {
                    // The row under the cursor is removed and the grand total is recalculated.
                    dgvOtherCharges.Rows.RemoveAt(dgvOtherCharges.CurrentRow.Index);
                    GrandTotalCalc();
                }
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void dgvBatchDetails_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Single quotes are doubled in the product code and batch; ordering by PurInwardNo
                // descending puts the highest inward number in row 0.
                SQL = " Select PurDeal, PurDisc from tPurchaseDetail "
                + " Where PurPrdCode='" + (CodePrd ?? "").Replace("'", "''") + "' and PurBatch='" + dgvBatchDetails.CurrentRow.Cells[0].Value.ToString().Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' "
                + " Order By PurInwardNo Desc ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                // With no purchase rows, Rows[0] throws, and the empty catch leaves the label as
                // it was.
                lblPurcDealDetails.Text = "P.Deal : " + dt.Rows[0][0].ToString() + ", P.Disc.% :" + dt.Rows[0][1].ToString();
            }
            catch (Exception ex)
            {
            }
        }

        private void txtRate_Enter(object sender, EventArgs e)
        {
            if (GeneralClass.MarginShowAtBilling == true)
            {
                try
                {
                    // The cost is the highest PrdlCost among ledger entries for this product and
                    // batch that are not of type Sale; if the lookup or conversion fails, the
                    // label is left unchanged.
                    decimal costPrice = Convert.ToDecimal(GeneralClass.FindCode("Select Max(PrdlCost) as Cost " +
                        "from tProductLedger Where PrdlPrdCode='" + (CodePrd ?? "").Replace("'", "''") + "' and PrdlBatchNo='" + txtBatchNo.Text.Replace("'", "''")
                        + "' and PrdlTranType !='Sale' ", "tProductLedger"));
                    lblCostWithMarginPer.Text = "Cost : " + costPrice.ToString();
                    lblCostWithMarginPer.Visible = true;
                }
                catch (Exception ex)
                {
                }
            }
        }

        private void dgvList_CurrentCellChanged(object sender, EventArgs e)
        {
            searchvalue = "";
        }

        private void dgvOtherCharges_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void cbDelivery_KeyDown(object sender, KeyEventArgs e)
        {
            // Space clears the delivery choice, both index and text, and moves on to the bank
            // field.
            if (e.KeyData == Keys.Space)
            {
                cbDelivery.SelectedIndex = -1;
                cbDelivery.Text = null;
                cbBank.Focus();
            }
        }

        private void txtRemarksBills2_KeyDown(object sender, KeyEventArgs e)
        {
            // The remark boxes form an Enter chain from 2 to 7; remark 7 then switches to tab 2
            // and the cheque number.
            if (e.KeyData == Keys.Return)
                txtRemarksBills3.Focus();
        }

        private void txtRemarksBills3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtRemarksBills4.Focus();
        }

        private void txtRemarksBills4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtRemarksBills5.Focus();
        }

        private void txtRemarksBills5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                 txtRemarksBills6.Focus();
            }
        }

        private void cbAgainst_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Only the entry at index 2 hides the challan panel and moves on; any other choice
                // does nothing on Enter here.
                if (cbAgainst.SelectedIndex == 2)
                {
                    pnlChallanToBill.Visible = false;
                    cbCompany.Focus();
                }
            }
        }

        private void txtRemarksBills7_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                tabConBillDetails.SelectedIndex = 2;
                txtChequeNo.Focus();
            }
        }

        private void txtRemarksBills6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtRemarksBills7.Focus();
        }

        private void txtVehicleNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Enter cast to char is the carriage return, which is what KeyPress reports for
            // Enter.
            if (e.KeyChar == (char)Keys.Enter)
                txtCase.Focus();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the batch panel and returns to product entry; Up and Down hand focus
            // to the batch grid.
            if (e.KeyData == Keys.Escape)
            {
                txtProduct.Focus();
                dgvBatchDetails.Visible = false;
                pnlBatch.Visible = false;
            }
            else if (e.KeyData == Keys.Up)
                dgvBatchDetails.Focus();
            else if (e.KeyData == Keys.Down)
                dgvBatchDetails.Focus();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // The search runs only when SerialNosReqrd is the string "True".
            if (GeneralClass.SerialNosReqrd == "True")
            {
                try
                {
                    // The stored index falls back to 0 when no row matches, so a later Enter acts
                    // on the first row.
                    RwIndxForForBatchSearchText = 0;
                    dgvBatchDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    foreach (DataGridViewRow row in dgvBatchDetails.Rows)
                    {
                        row.Selected = false;
                        // Matching is a case-insensitive substring test on cell 0; the first match
                        // is selected and scrolled to, and later rows stay deselected. A null cell
                        // 0 throws, and the catch ends the scan.
                        if (row.Cells[0].Value.ToString().ToLower().Contains(txtSearch.Text.ToLower()) == true)
                        {
                            row.Selected = true;
                            dgvBatchDetails.FirstDisplayedScrollingRowIndex = row.Index;
                            RwIndxForForBatchSearchText = row.Index;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Enter ticks cell 6 of the row found by the last search.
                    dgvBatchDetails.Rows[RwIndxForForBatchSearchText].Cells[6].Value = true;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void linkLblHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The caller name is put in the shared field before the help form opens under the same
            // MDI parent.
            ClassForLocVar.HelpCallFrom = "Sale";
            frmHelp HelpShow = new frmHelp();
            HelpShow.MdiParent = MdiParent;
            HelpShow.Show();
        }

        private void dgvDueAdjustList_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // "Clear" resets the grid to one row whose first cell is set to the combo's first
                // item, and sets the amount to adjust back to the grand total.
                if (dgvDueAdjustList.CurrentRow.Cells[0].Value.ToString().Trim() == "Clear")
                {
                    dgvDueAdjustList.Rows.Clear();
                    dgvDueAdjustList.Rows.Add();
                    dgvDueAdjustList.Focus();
                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dgvDueAdjustList.CurrentRow.Cells[0];
                    cell.Value = cell.Items[0].ToString();
                    AmtForAdjst = Convert.ToDecimal(txtGrand.Text);
                }
                else
                {
                    // Column 3 is summed over all rows, and empty cells are skipped.
                    decimal tot = 0;
                    for (int i = 0; i < dgvDueAdjustList.Rows.Count; i++)
                    {
                        if (dgvDueAdjustList.Rows[i].Cells[3].Value != null)
                            tot = tot + Convert.ToDecimal(dgvDueAdjustList.Rows[i].Cells[3].Value);
                    }
                    // Focus jumps to Save only when the adjusted total equals DrAmt and the grid
                    // has more than one row.
                    if (tot == DrAmt && dgvDueAdjustList.Rows.Count > 1)
                        btnSave.Focus();
                    else if (dgvDueAdjustList.CurrentRow.Cells[0].Value.ToString() == "Adj Ref")
                    {
                        dgvDuesList.Visible = true;
                        // The due list is filled only from the first row, so later rows reuse the
                        // list already loaded.
                        if (dgvDueAdjustList.CurrentRow.Index == 0)
                            fillDueList();
                        dgvDuesList.Focus();
                    }
                    else if (dgvDueAdjustList.CurrentRow.Cells[0].Value.ToString().Trim() == "New Ref")
                    {
                        dgvDueAdjustList.CurrentRow.Cells[1].Value = txtInvoice.Text;
                        // The due date is the invoice date plus txtDueDays, formatted as
                        // dd/MM/yyyy; a non-numeric day count makes Convert.ToInt32 throw.
                        dgvDueAdjustList.CurrentRow.Cells[2].Value = dtpInvoiceDate.Value.AddDays(Convert.ToInt32(txtDueDays.Text)).ToString("dd/MM/yyyy");
                        // A non-zero pending amount is filled in; at zero, column 3 is made
                        // editable so the amount can be typed.
                        if(AmtForAdjst!=0)
                            dgvDueAdjustList.CurrentRow.Cells[3].Value = AmtForAdjst.ToString();
                        else
                            dgvDueAdjustList.Columns[3].ReadOnly = false;
                        
                        // The reference takes the side opposite to dgv1's first row: Dr gives Cr,
                        // and any other value gives Dr.
                        if (dgv1.Rows[0].Cells[1].Value.ToString().Trim().CompareTo("Dr") == 0)
                            dgvDueAdjustList.CurrentRow.Cells[4].Value = "Cr";
                        else
                            dgvDueAdjustList.CurrentRow.Cells[4].Value = "Dr";
                    }
                    else if (dgvDueAdjustList.CurrentRow.Cells[0].Value.ToString().Trim() == "Done")
                    {
                        btnSave.Focus();
                    }
                }
            }
        }

        private void txtProdRemark3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // A fourth remark is asked for only when that setting is on; otherwise the product
                // row is saved at remark 3.
                if (GeneralClass.ProductRemarks4InSaleReqrd)
                    txtProdRemark4.Focus();
                else
                {
                    ProductRowAddModify();
                    txtProduct.Focus();
                }
            }
        }

        private void txtProdRemark4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                ProductRowAddModify();
                txtProduct.Focus();
            }
        }

        private void cbMobileCashParty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMobileCashParty.Text.Trim() != "")
            {
                // Customer details load by mobile number only while mobile-wise search is on; F6
                // below turns it off and moves to the cash party box.
                if (MobileWiseSearchInRetailMode)
                    fillCustRetDetail("CashMobileNo");
            }
        }

        private void cbMobileCashParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                cbCompany.Focus();
            }
            else if (e.KeyData == Keys.F6)
            {
                MobileWiseSearchInRetailMode = false;
                cbCashParty.Focus();
            }
        }

        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F3)
            {
                // F3 opens the product master only for rows with a non-empty DcMake; the product
                // code and the double-click flag go through GeneralClass, and the flag is set back
                // to false once the form is shown.
                if (dgv1.CurrentRow.Cells["DcMake"].Value.ToString().Trim() != "")
                {
                    GeneralClass.BillChhNoForOpen = dgv1.CurrentRow.Cells["DcPrdCode"].Value.ToString();
                    GeneralClass.isfromDoubleclick = true;
                    frmProductMaster SaleShow = new frmProductMaster();
                    SaleShow.MdiParent = MdiParent;
                    SaleShow.Show();
                    GeneralClass.isfromDoubleclick = false;
                }
            }
        }

        private void cbTCS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TCS is worked out only when a TCS entry is chosen, the total amount is above zero
            // and TCS is enabled; otherwise it is set to 0 without recalculating the grand total.
            if (cbTCS.SelectedIndex >= 0 && Convert.ToDecimal(txtTotalAmount.Text) > 0 && GeneralClass2.TcsReqrd == true)
            {
                txtTaxPerTCS.Text = dtTcsTaxMas.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTCS.Text).Select(d => d["TaxPer"].ToString()).First();
                decimal TotalBill = 0;
                // When OtherAfterTaxCalc is "0", other charges are part of the TCS base; for
                // example, total 1000, discount 0, excise 0, other 50 and tax 180 at a 1% rate
                // give a base of 1230 and a TCS of 12.3.
                if(GeneralClass.OtherAfterTaxCalc == "0")
                    TotalBill = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtTax.Text);
                else
                    TotalBill = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtTax.Text);
                txtTaxTCS.Text = ((Convert.ToDecimal(txtTaxPerTCS.Text) * TotalBill) / 100).ToString();
                GrandTotalCalc();
            }
            else
                txtTaxTCS.Text = "0";
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is released only on an explicit dispose, before
            // the base form disposes.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
