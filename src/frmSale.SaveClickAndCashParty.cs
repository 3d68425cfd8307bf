/*
 * Handles several parts of the sale form: checking and saving bill-wise due adjustments, moving
 * focus between entry fields on Enter and Up, building the invoice number from a series, the
 * credit-note adjustment grid, and looking up retail cash parties. AdjustProcessCompleted closes
 * the adjustment panel only when the adjusted rows add up to the party balance. btnSave_Click then
 * writes those rows to tParLedgBillAdjust in one transaction and resets the form. The handlers
 * share form fields such as SQL, cmd, OlTrSave, StatusCheck, dtCustRetail, dtCrNotes and
 * MobileWiseSearchInRetailMode. fillCustomerRetail must load dtCustRetail before fillCustRetDetail
 * can match combo positions to its RwNo column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        /// <summary>
        /// Adds column 3 of every due-adjust row and compares the sum with the first row of dgv1.
        /// It uses column 5 when column 1 reads "Cr" and column 4 otherwise. Only an exact decimal
        /// match hides the panel. For example, rows of 600 and 400 give 1000, which closes the
        /// panel only if the compared cell holds 1000.
        /// </summary>
        private void AdjustProcessCompleted()
        {
            try
            {
                // If this validation throws, the catch below shows the message, the comparison is
                // skipped and the panel stays open.
                ValidaInAjstProcesComp();
                decimal AdjustedNetBalNow = 0;
                // Convert.ToDecimal turns a null cell into 0, so blank amount cells add nothing to
                // the total.
                for (int RowCount = 0; RowCount < dgvDueAdjustList.Rows.Count; RowCount++)
                {
                    AdjustedNetBalNow = AdjustedNetBalNow + Convert.ToDecimal(dgvDueAdjustList.Rows[RowCount].Cells[3].Value);
                }
                // The marker is trimmed first, and any value other than "Cr" goes to the else
                // branch, which compares against column 4.
                if (dgv1.Rows[0].Cells[1].Value.ToString().Trim().CompareTo("Cr") == 0)
                {
                    if (AdjustedNetBalNow == Convert.ToDecimal(dgv1.Rows[0].Cells[5].Value))
                    {
                        this.pnlDuesAdjustment.Visible = false;
                    }
                    else
                        MessageBox.Show("Please Check Entry Dr/Cr Adjustment not equal", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (AdjustedNetBalNow == Convert.ToDecimal(dgv1.Rows[0].Cells[4].Value))
                    {
                        this.pnlDuesAdjustment.Visible = false;
                    }
                    else
                        MessageBox.Show("Please Check Entry Dr/Cr Adjustment not equal", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
       
        /// <summary>
        /// Saves the due-adjustment grid for the invoice in txtInvoice, then reports a save or an
        /// update depending on StatusCheck and resets the form. Column 3 of the first adjust row
        /// must hold a value; if it is null, the method throws "Please Do Adjustment Properly" and
        /// the catch displays it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing OlTrSave first means the catch only rolls back a transaction opened
                // during this call; a failure before BeginTransaction triggers no rollback.
                OlTrSave = null;
                if (this.dgvDueAdjustList.Rows[0].Cells[3].Value != null)
                {
                    if (dgvDueAdjustList.Rows.Count > 0)
                    {
                        // All adjustment rows for this invoice in the current company and
                        // financial year are deleted before the inserts. Saving again therefore
                        // replaces the earlier rows instead of adding duplicates. The delete and
                        // the inserts are one transaction, so a row that fails keeps the old rows.
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        // One command object runs the delete and every insert. It is bound to the
                        // transaction because OleDb refuses to run a command on a connection with
                        // a pending transaction unless that command carries it.
                        cmd = new OleDbCommand();
                        cmd.Connection = GeneralClass.con;
                        cmd.Transaction = OlTrSave;
                        // Text values go through EscapeSqlText, which doubles single quotes;
                        // CompID and FnYrCode are concatenated as they stand.
                        SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + EscapeSqlText(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();
                        for (int dtAdjRowCnt = 0; dtAdjRowCnt < dgvDueAdjustList.Rows.Count; dtAdjRowCnt++)
                        {
                            if (Convert.ToDecimal(dgvDueAdjustList.Rows[dtAdjRowCnt].Cells[3].Value) > 0) // Skips Zero Value
                            {
                                // WithRefValue stays 0 except on a "New Ref" row, which stores the
                                // whole grand total from txtGrand.
                                decimal WithRefValue = 0;

                                if (dgvDueAdjustList.Rows[dtAdjRowCnt].Cells[0].Value.ToString().Trim().Equals("New Ref"))
                                    WithRefValue = Convert.ToDecimal(txtGrand.Text);
                                DateTime AjstDueOnDate = Convert.ToDateTime(dgvDueAdjustList.Rows[dtAdjRowCnt].Cells[2].Value);
                                // The values carry no column names, so their order must match the
                                // table: company, AcTranType, CodeParty, column 1 text, 0,
                                // invoice, DateInvoice, 0.00 (a double, written as "0"), amount
                                // from column 3, column 5 text, reference type from column 0, due
                                // date, year code, WithRefValue, then the due date again as
                                // yyyy-MM-dd.
                                SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "', '" + EscapeSqlText(dgvDueAdjustList.Rows[dtAdjRowCnt].Cells[1].Value) + "', '" + 0 + "','" + EscapeSqlText(txtInvoice.Text) + "','" + DateInvoice + "',  " +
                                     0.00 + ", " + Convert.ToDecimal(dgvDueAdjustList.Rows[dtAdjRowCnt].Cells[3].Value) + ",'" + EscapeSqlText(dgvDueAdjustList.Rows[dtAdjRowCnt].Cells[5].Value) + "', '" + EscapeSqlText(dgvDueAdjustList.Rows[dtAdjRowCnt].Cells[0].Value) + "','" + AjstDueOnDate.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "',   " +
                                     WithRefValue + ",'" + Convert.ToDateTime(dgvDueAdjustList.Rows[dtAdjRowCnt].Cells[2].Value).ToString("yyyy-MM-dd") + "' )";

                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();
                            }
                        }
                        // Nothing is committed until every insert has run. OlTrSave is cleared
                        // right after, so an exception in the messages, PRINT or Form_Reset
                        // reaches the catch without calling Rollback on a finished transaction.
                        OlTrSave.Commit();
                        OlTrSave = null;

                        // StatusCheck false is treated as a new sale, which gets the print prompt;
                        // when it is true, only an update message is shown before the reset.
                        if (!StatusCheck)
                        {
                            MessageBox.Show("Sale " + cbSaTypeBCH.Text + " Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            DialogResult result2 = MessageBox.Show("Are you sure to Take PRINT ?", "Confirm For PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result2 == DialogResult.Yes)
                            {
                                PRINT();
                            }
                            Form_Reset();
                        }
                        else
                        {
                            MessageBox.Show(cbSaTypeBCH.Text + " Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Form_Reset();
                        }
                    }
                }
                else
                    throw new Exception("Please Do Adjustment Properly");
            }
            catch (Exception ex)
            {
                if (OlTrSave != null) OlTrSave.Rollback();
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// On Enter, an empty quantity becomes "0" so later Convert.ToDecimal calls on txtQty get a
        /// number. Focus then moves to the first available box among second quantity, free,
        /// discount, MRP and rate. Up walks back through expiry, manufacture date, batch and
        /// product.
        /// </summary>
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (txtQty.Text == "")
                    txtQty.Text = "0";

                // The second-quantity box is chosen by Visible, while the remaining boxes are
                // chosen by Enabled.
                if( txtQty2.Visible ) txtQty2.Focus();
                else if (txtFree.Enabled) txtFree.Focus();
                else if (txtDisc.Enabled) txtDisc.Focus();
                else if (txtMRP.Enabled) txtMRP.Focus();
                else txtRate.Focus();
            }
            else if (e.KeyData == Keys.Up)
            {
                if (txtExp.Enabled) txtExp.Focus();
                else if (txtMfg.Enabled) txtMfg.Focus();
                else if (txtBatchNo.Enabled) txtBatchNo.Focus();
                else txtProduct.Focus();
            }
        }
        /// <summary>
        /// On Enter, checks the entered quantity against txtAvlQty and moves focus on. When
        /// cbEntryType index is 0, the settings decide which check runs; any other index writes the
        /// computed total into txtAvlQty instead of checking it.
        /// </summary>
        private void txtFree_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Enter)
                {
                    if (cbEntryType.SelectedIndex == 0)
                    {

                        // Branches by settings: a plain stock check when neither serial numbers
                        // nor manual bundle mode is on; a message form for manual bundle sale on
                        // company index 1; batch-grid ticking when both the system and the product
                        // need serial numbers; otherwise only a focus move.
                        if (GeneralClass.SerialNosReqrd == "False" && !GeneralClass.BundleManualModeReqrd)
                        {
                            // A "+" in the free box cannot be parsed as a number, so only Qty is
                            // checked: for example, available 10 and Qty 12 warns, and so does Qty
                            // 0.
                            if (txtFree.Text.Trim().Contains("+"))
                            {
                                if (Convert.ToDecimal(txtAvlQty.Text) < Convert.ToDecimal(txtQty.Text) || Convert.ToDecimal(txtQty.Text) == 0)
                                    MessageBox.Show("Check Qty should not exceed " + txtAvlQty.Text + " ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                // In second-unit mode, Qty counts larger units. For example, Qty 2
                                // with ConversionQty 12, Qty2 3 and Free 1 gives 2*12+3+1 = 28.
                                decimal TotalQty = 0;
                                if (GeneralClass.SecondUnitReqrd == "False")
                                     TotalQty = Convert.ToDecimal(txtQty.Text) + Convert.ToDecimal(txtFree.Text);
                                else
                                    TotalQty = Convert.ToDecimal(txtQty.Text) * ConversionQty + Convert.ToDecimal(txtQty2.Text) + Convert.ToDecimal(txtFree.Text);

                                // These warnings do not stop the entry; focus still moves on
                                // afterwards.
                                if (TotalQty == 0)
                                    MessageBox.Show("Qty Should not be Zero");
                                else if (Convert.ToDecimal(txtAvlQty.Text) < TotalQty)
                                    MessageBox.Show("Check Qty + Free should not exceed " + txtAvlQty.Text + " ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            if (txtDisc.Enabled) txtDisc.Focus();
                            else if (txtMRP.Enabled) txtMRP.Focus();
                            else txtRate.Focus();
                        }
                        else if (GeneralClass.BundleReqrd == "True" && cbCompany.SelectedIndex == 1 && GeneralClass.BundleManualModeReqrd)
                        {
                            ClassForLocVar.MessageBoxCallTypeForGen = "BundleSaleManual";
                            DialogResult dr = frmMessageBoxForGeneral.DisplayForm("PLEASE ENTER CASH RECD. VALUE !!! ");
                            if (txtDisc.Enabled) txtDisc.Focus();
                            else if (txtMRP.Enabled) txtMRP.Focus();
                            else txtRate.Focus();
                        }
                        else if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
                        {
                            dgvBatchDetails.Visible = true;
                            pnlBatch.Visible = true;
                            dgvBatchDetails.Focus();
                            // Serial mode expects whole numbers; a value such as "1.5" makes
                            // Convert.ToInt32 throw, and the empty catch below swallows it.
                            int TotalQty = Convert.ToInt32(txtQty.Text) + Convert.ToInt32(txtFree.Text);
                            // Each batch row stands for one serial unit, so a total above the row
                            // count sends focus back to the free box with a warning.
                            if (TotalQty > dgvBatchDetails.Rows.Count)
                            {
                                txtFree.Focus();
                                MessageBox.Show("Check Entered Quantity", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // With the barcode-search setting off, the first TotalQty rows get
                                // column 6 ticked in grid order; with it on, nothing is ticked
                                // here.
                                if (!GeneralClass.SearchByBarcodeInSaleOnSerialNoReqrd)
                                {
                                    for (int RowCount = 0; RowCount < TotalQty; RowCount++)
                                        dgvBatchDetails.Rows[RowCount].Cells[6].Value = true;
                                }
                            }
                        }
                        else
                        {
                            if (txtDisc.Enabled) txtDisc.Focus();
                            else if (txtMRP.Enabled) txtMRP.Focus();
                            else txtRate.Focus();
                        }
                    }
                    else
                    {
                        // For other entry types, the total is computed the same way but becomes
                        // the available quantity, so no stock comparison takes place.
                        decimal TotalQty = 0;
                        if (GeneralClass.SecondUnitReqrd == "False")
                            TotalQty = Convert.ToDecimal(txtQty.Text) + Convert.ToDecimal(txtFree.Text);
                        else
                            TotalQty = Convert.ToDecimal(txtQty.Text) * ConversionQty + Convert.ToDecimal(txtQty2.Text) + Convert.ToDecimal(txtFree.Text);
                        
                        txtAvlQty.Text = TotalQty.ToString();
                        if (txtDisc.Enabled) txtDisc.Focus();
                        else if (txtMRP.Enabled) txtMRP.Focus();
                        else txtRate.Focus();
                    }
                }
            }
            catch (Exception)
            {
            }
            // This Up check sits outside the try, so it still runs after a parse error has been
            // swallowed.
            if (e.KeyData == Keys.Up)
                txtQty.Focus();
        }
        private void txtDisc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (txtMRP.Enabled) txtMRP.Focus();
                else txtRate.Focus();
            }
            else if (e.KeyData == Keys.Up)
            {
               
                if (txtFree.Enabled) txtFree.Focus();
                else txtQty.Focus();
            }
        }

        /// <summary>
        /// Up returns to the rate box and hides tabControl1.
        /// </summary>
        private void txtProductCase_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                txtRate.Focus();
                tabControl1.Visible = false;
            }
        }
        /// <summary>
        /// Both loops stop one short of Rows.Count, so the grid's last row is never ticked or
        /// cleared.
        /// </summary>
        private void chbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chbSelectAll.Checked)
            {
                for (int RowCount = 0; RowCount < dgvChallanListForBill.Rows.Count - 1; RowCount++)
                {
                    dgvChallanListForBill.Rows[RowCount].Cells[0].Value = true;
                }
            }
            else
            {
                for (int RowCount = 0; RowCount < dgvChallanListForBill.Rows.Count - 1; RowCount++)
                {
                    dgvChallanListForBill.Rows[RowCount].Cells[0].Value = false;
                }
            }
        }

        private void dgvBatchDetails_CurrentCellChanged(object sender, EventArgs e)
        {
            searchvalue = "";
        }

        /// <summary>
        /// Runs on every key, not only Enter. KeyDown fires before a typed character reaches the
        /// text, so the number is built from the previous txtSno text. Only prefix, suffix and
        /// digit count are passed to makeSeries.
        /// </summary>
        private void txtSno_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (GeneralClass.MultiSeries == "False")
                {
                    string SeriesSql;
                    // With a single series, selected type index 0 reads the "Sale Invoice" row and
                    // any other index reads "Sale Challan"; with multiple series, the mSeriesSub
                    // row named in cbBillSeries is used.
                    if (cbSaTypeBCH.SelectedIndex == 0)
                        SeriesSql = "Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Sale Invoice' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  ";
                    else
                        SeriesSql = "Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Sale Challan' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";

                    DataTable dtable = new DataTable();
                    dtable = SelectionQuery(SeriesSql);

                    // Both calls are the same, because dtable already comes from the query that
                    // matches the selected type.
                    if (cbSaTypeBCH.SelectedIndex == 0)
                        txtInvoice.Text = GeneralClass.makeSeries(dtable.Rows[0][0].ToString(), dtable.Rows[0][1].ToString(), dtable.Rows[0][2].ToString(), Convert.ToInt32(txtSno.Text));
                    else
                        txtInvoice.Text = GeneralClass.makeSeries(dtable.Rows[0][0].ToString(), dtable.Rows[0][1].ToString(), dtable.Rows[0][2].ToString(), Convert.ToInt32(txtSno.Text));
                }
                else
                {
                    this.SQL = " Select sPrefix, sSuffix, sDigit, sStarting, sPreview from mSeriesSub where sName='" + EscapeSqlText(cbBillSeries.Text) + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    DataTable dtable = new DataTable();
                    dtable = SelectionQuery(SQL);
                    txtInvoice.Text = GeneralClass.makeSeries(dtable.Rows[0][0].ToString().Trim(), dtable.Rows[0][1].ToString().Trim(), dtable.Rows[0][2].ToString().Trim(), Convert.ToInt32(txtSno.Text));
                }
            }
            catch (Exception)
            {
                // A missing series row (Rows[0] out of range) and a non-numeric txtSno both end
                // here with the same message.
                MessageBox.Show("Series Not Created \n\n Make from Admin >> Series ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each of the three fields looks up dtCrNotes on its own, and if several rows share a
        /// number, the first match is used.
        /// </summary>
        private void cbCrNoteNos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (cbCrNoteNos.Text.Trim() != "")
                {
                    this.txtCrNoteAmt.Focus();
                    // The fields are left blank when no loaded credit note has this number,
                    // because the typed text must match SrtSaleRetNo exactly.
                    txtCrNoteAmt.Text = dtCrNotes.AsEnumerable().Where(r => r["SrtSaleRetNo"].ToString() == cbCrNoteNos.Text).Select(d => d["SrtTotalAmount"].ToString()).FirstOrDefault();
                    txtCrNoteTax.Text = dtCrNotes.AsEnumerable().Where(r => r["SrtSaleRetNo"].ToString() == cbCrNoteNos.Text).Select(d => d["SrtTax"].ToString()).FirstOrDefault();
                    txtCrNoteTotal.Text = dtCrNotes.AsEnumerable().Where(r => r["SrtSaleRetNo"].ToString() == cbCrNoteNos.Text).Select(d => d["SrtGrandTotal"].ToString()).FirstOrDefault();
                }
                else
                    MessageBox.Show("Check Properly");
            }
        }

        private void txtCrNoteAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
                this.txtCrNoteTax.Focus();
        }

        private void txtCrNoteTax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
                this.txtCrNoteTotal.Focus();
        }

        /// <summary>
        /// A credit note is added only if it is not already listed, its number is not blank, and
        /// both amount and total parse as numbers above 0; tax is copied without a check.
        /// </summary>
        private void txtCrNoteTotal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                bool isExists = false;
                // The scan stops before the last row, which is the grid's placeholder row.
                for( int row = 0; row < dgvCrNoteAdjust.Rows.Count - 1; row++)
                {
                    if ( dgvCrNoteAdjust.Rows[row].Cells[0].Value.ToString().Equals(cbCrNoteNos.Text))
                    {
                        isExists = true;
                        break;
                    }
                }
                decimal CrNoteAmt, CrNoteTotal;
                if (isExists == false && cbCrNoteNos.Text.Trim() != "" && decimal.TryParse(this.txtCrNoteAmt.Text, out CrNoteAmt) && CrNoteAmt > 0 && decimal.TryParse(this.txtCrNoteTotal.Text, out CrNoteTotal) && CrNoteTotal > 0) 
                {
                    // Rows.Add inserts above the placeholder, so the new entry sits at RowCount -
                    // 2. For example, one entry plus the placeholder gives 2 rows; after the add,
                    // RowCount is 3 and the entry is at index 1.
                    dgvCrNoteAdjust.Rows.Add();
                    dgvCrNoteAdjust.Rows[dgvCrNoteAdjust.RowCount - 2].Cells[0].Value = cbCrNoteNos.Text;
                    dgvCrNoteAdjust.Rows[dgvCrNoteAdjust.RowCount - 2].Cells[1].Value = txtCrNoteAmt.Text;
                    dgvCrNoteAdjust.Rows[dgvCrNoteAdjust.RowCount - 2].Cells[2].Value = txtCrNoteTax.Text;
                    dgvCrNoteAdjust.Rows[dgvCrNoteAdjust.RowCount - 2].Cells[3].Value = txtCrNoteTotal.Text;
                }
                else
                    MessageBox.Show("Select Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void dgvCrNoteAdjust_KeyDown(object sender, KeyEventArgs e)
        {
            // The placeholder new row is excluded because the grid cannot remove an uncommitted
            // new row.
            if (e.KeyData == Keys.Delete && !dgvCrNoteAdjust.CurrentRow.IsNewRow)
            {
                dgvCrNoteAdjust.Rows.RemoveAt(dgvCrNoteAdjust.CurrentRow.Index);
            }
        }

        private void dgvDueAdjustList_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Next is Page Down, which jumps straight to Save.
            if (e.KeyData == Keys.Next)
                btnSave.Focus();
        }

        /// <summary>
        /// Allows only digits, '.', '-' and control keys, at most one point, and at most two digits
        /// after it. For example, in "12.34" the substring from the point is ".34", length 3, so a
        /// further digit is blocked. When text is selected, the two-digit check is skipped so the
        /// selection can be replaced.
        /// </summary>
        private void txtIncentiveOfMR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != '-'))
                e.Handled = true;

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && (txtIncentiveOfMR.SelectionLength == 0))
            {
                if (txtIncentiveOfMR.Text.IndexOf('.') > -1 && txtIncentiveOfMR.Text.Substring(txtIncentiveOfMR.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
        }

        private void txtIncentiveOfMR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Enter here saves or modifies the whole sale, using the same StatusCheck flag as
                // btnSave_Click.
                if (!StatusCheck) SAVE(); else MODIFY();
            }
        }

        /// <summary>
        /// Enter moves to the address box and, if a name is typed, fills the party details. F6
        /// turns on mobile-wise search, which stops cbCashParty_SelectedIndexChanged from filling
        /// details, and moves to the mobile box.
        /// </summary>
        private void cbCashParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                txtCashAddress.Focus();
                if( cbCashParty.Text.Trim() != "")
                     fillCustRetDetail("CashParty");
            }
            else if (e.KeyData == Keys.F6)
            {
                MobileWiseSearchInRetailMode = true;
                cbMobileCashParty.Focus();
            }
                    
        }

        /// <summary>
        /// Loads the company's retail customers sorted by name, with RwNo numbered from 1 in the
        /// same order. Both combos are bound to lists in that order, so combo index i matches RwNo
        /// i+1. Binding a DataSource selects the first item, so the boxes are emptied afterwards.
        /// </summary>
        private void fillCustomerRetail()
        {
            SQL = " Select CustName, CustAddress, CustMobile, CustTinNo, ROW_NUMBER() OVER(ORDER BY CustName ASC) AS RwNo from mCustomersRetail " +
                  " Where CompId='" + GeneralClass.CompID + "' Order By CustName ";
            dtCustRetail = GeneralClass.SelectionQuery(SQL);
            List<string> CustRetailPartyNameList = dtCustRetail.AsEnumerable().Select(d => d["CustName"].ToString()).ToList();
            cbCashParty.DataSource = CustRetailPartyNameList;
            cbCashParty.Text = null;

            List<string> CustRetailMobileList = dtCustRetail.AsEnumerable().Select(d => d["CustMobile"].ToString()).ToList();
            cbMobileCashParty.DataSource = CustRetailMobileList;
            cbMobileCashParty.Text = null;

            txtCashAddress.Text = "";
            txtRegTinNo.Text = "";
            cbMobileCashParty.Text = "";
            cbCashParty.Text = "";
        }

        /// <summary>
        /// Picks the dtCustRetail row whose RwNo equals the chosen combo's SelectedIndex + 1, so
        /// index 2 matches RwNo 3. It then copies name, address, mobile and TIN into the fields. No
        /// selection, blank text or an unknown CallType leaves dr null and the fields unchanged. If
        /// Single finds no row or several, it throws, the empty catch swallows it, and the fields
        /// are also left unchanged.
        /// </summary>
        private void fillCustRetDetail(string CallType)
        {
            DataRow dr = null;
            try
            {
                dr = null;
                switch (CallType)
                {
                    case "CashParty":

                    if (cbCashParty.SelectedIndex >= 0 && cbCashParty.Text.Trim() != "" )
                        dr = dtCustRetail.AsEnumerable().Where(r => Convert.ToInt64(r["RwNo"]) == cbCashParty.SelectedIndex + 1).Single();
                    break;

                    case "CashMobileNo":
                    if (cbMobileCashParty.SelectedIndex >= 0 && cbMobileCashParty.Text.Trim() != "")
                        dr = dtCustRetail.AsEnumerable().Where(r => Convert.ToInt64(r["RwNo"]) == cbMobileCashParty.SelectedIndex + 1).Single();
                    break;

                    default:
                    break;
                }

                if (dr != null)
                {
                    cbCashParty.Text = dr["CustName"].ToString();
                    txtCashAddress.Text = dr["CustAddress"].ToString();
                    cbMobileCashParty.Text = dr["CustMobile"].ToString();
                    txtRegTinNo.Text = dr["CustTinNo"].ToString();
                }
            }
            catch (Exception)
            {

            }
        }

        private void cbCashParty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While mobile-wise search is on, selection changes here leave the fields as they are.
            if (cbCashParty.Text.Trim() != "")
            {
                if (!MobileWiseSearchInRetailMode )
                     fillCustRetDetail("CashParty");
            }
        }

        /// <summary>
        /// Enter finishes the service chain (current KM, then due KM, then due date) and moves
        /// focus to the discount percent.
        /// </summary>
        private void dtpServiceDueOn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                txtDiscountPer.Focus();
            }
        }

        private void txtCurrentReadingKM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
                txtServiceDueOnKM.Focus();
        }

        private void txtServiceDueOnKM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
                dtpServiceDueOn.Focus();
        }

        private void txtCurrentReadingKM_Leave(object sender, EventArgs e)
        {
            // This and the next Leave handler turn a blank KM box into "0", so it always holds a
            // number once focus leaves.
            if (txtCurrentReadingKM.Text.Trim() == "")
                txtCurrentReadingKM.Text = "0";
        }

        private void txtServiceDueOnKM_Leave(object sender, EventArgs e)
        {
            if (txtServiceDueOnKM.Text.Trim() == "")
                txtServiceDueOnKM.Text = "0";
        }

        private void cbTaxType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // The MR box is included in the Enter sequence only while it is visible.
                if (cbMR.Visible) cbMR.Focus();
                else cbCompany.Focus();
            }
        }

        private void txtCashDiscPer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
                txtOtherDiscPer.Focus();
        }

        /// <summary>
        /// Returns an empty string for null and doubles every single quote, so it's becomes it''s
        /// inside an SQL literal.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        private void txtOtherDiscPer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Focus moves first, then CashOtherDiscCalcForProdWiseTax recalculates using the
                // cash and other discount percentages entered in this chain.
                txtDiscountPer.Focus();
                CashOtherDiscCalcForProdWiseTax();
            }
        }

    }
}
