/*
 * Builds the batch picker for the current product and drives keyboard entry across the sale form,
 * then adds or modifies an item line and recomputes the bill totals. fillBatch loads
 * dgvBatchDetails from a ledger query keyed by CodePrd, company and store. Pressing Enter on that
 * grid copies one batch into the item fields, and Enter on each entry box moves focus along a
 * fixed chain that ends in ProductRowAddModify. That method validates the fields, adds or modifies
 * dgv1 rows, clears the inputs and rebuilds tax and grand totals. The handlers share CodePrd,
 * StatusCheck, flag, rowno, the batch grid's trailing blank row and its checkbox column 6.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class frmSaleHotel : Form, ICommon
    {
        #region User Defined Functions
        /// <summary>
        /// Rebuilds the batch grid from scratch on each call, so repeated calls never stack columns
        /// or rows. It groups ledger rows per batch and computes balance as purchased minus sold
        /// quantity. With StatusCheck false, only batches whose balance is above zero are kept;
        /// with StatusCheck true, every batch is listed, including empty ones. Rows come ordered by
        /// expiry and then batch number, so the earliest-expiring batch is first.
        /// </summary>
        private void fillBatch()
        {
            dgvBatchDetails.Rows.Clear();
            dgvBatchDetails.Columns.Clear();

            // Single quotes are doubled because the three values are placed inside quoted literals
            // in the SQL text.
            string prdCodeSql = Convert.ToString(CodePrd).Replace("'", "''");
            string compIdSql = Convert.ToString(GeneralClass.CompID).Replace("'", "''");
            string storeCodeSql = Convert.ToString(StorCodeForSelect).Replace("'", "''");

            string batchSql;
            if (StatusCheck == false)
            {
                // The two SecondUnitReqrd branches differ only in extra parentheses around
                // SUM(PrdlPurQty), which do not change the computed balance.
                if (GeneralClass.SecondUnitReqrd == "True")
                {
                    batchSql = "Select PrdlBatchNo, PrdlExp , PrdlMRP ,SaleRate , (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger ";
                    batchSql = batchSql + " join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where PrdCode= '" + prdCodeSql + "' and tProductLedger.CompId='" + compIdSql + "' ";
                    batchSql = batchSql + " and tProductLedger.StoreCode='" + storeCodeSql + "' group by PrdlBatchNo,tProductLedger.StoreCode, ";
                    batchSql += " PrdlMfg,PrdlExp,PrdlMRP,SaleRate,QtyBox,tProductLedger.CompId having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0  order by PrdlExp,PrdlBatchNo ";
                }
                else
                {
                    batchSql = "Select PrdlBatchNo, PrdlExp ,PrdlMRP ,SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger ";
                    batchSql = batchSql + " join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where PrdCode= '" + prdCodeSql + "' and tProductLedger.CompId='" + compIdSql + "' ";
                    batchSql = batchSql + " and tProductLedger.StoreCode='" + storeCodeSql + "' group by PrdlBatchNo,tProductLedger.StoreCode, ";
                    batchSql += " PrdlMfg,PrdlExp,PrdlMRP,SaleRate,QtyBox,tProductLedger.CompId having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0  order by PrdlExp,PrdlBatchNo ";
                }
            }
            else
            {
                if (GeneralClass.SecondUnitReqrd == "True")
                {
                    batchSql = "Select PrdlBatchNo, PrdlExp ,PrdlMRP ,SaleRate , (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger ";
                    batchSql = batchSql + " join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where PrdCode= '" + prdCodeSql + "' and tProductLedger.CompId='" + compIdSql + "' ";
                    batchSql = batchSql + " and tProductLedger.StoreCode='" + storeCodeSql + "' group by PrdlBatchNo,tProductLedger.StoreCode, ";
                    batchSql += " PrdlMfg,PrdlExp,PrdlMRP,SaleRate,QtyBox,tProductLedger.CompId order by PrdlExp,PrdlBatchNo ";
                }
                else
                {
                    batchSql = "Select PrdlBatchNo, PrdlExp ,PrdlMRP ,SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger ";
                    batchSql = batchSql + " join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where PrdCode= '" + prdCodeSql + "' and tProductLedger.CompId='" + compIdSql + "' ";
                    batchSql = batchSql + " and tProductLedger.StoreCode='" + storeCodeSql + "' group by PrdlBatchNo,tProductLedger.StoreCode, ";
                    batchSql += " PrdlMfg,PrdlExp,PrdlMRP,SaleRate,QtyBox,tProductLedger.CompId order by PrdlExp,PrdlBatchNo ";
                }
            }

            DataTable dt;
            dt = new DataTable();
            dt = SelectionQuery(batchSql);
            // Grid columns 0 to 5 map by position to query columns 0 to 5; QtyBox, the seventh
            // query column, gets no grid column.
            dgvBatchDetails.Columns.Add("Batch", "Batch No.");
            dgvBatchDetails.Columns.Add("Exp", "Exp.Date");
            dgvBatchDetails.Columns.Add("MRP", "M.R.P.");
            dgvBatchDetails.Columns.Add("Rate", "Sale Rate");
            dgvBatchDetails.Columns.Add("BALANCE", "BALANCE");
            dgvBatchDetails.Columns.Add("Mfg", "Mfg.Date");
       
            // In serial-number mode a checkbox column is added at index 6, and only that column
            // stays editable. txtFree_KeyPress ticks it and ProductRowAddModify reads it, so both
            // depend on this index.
            if (GeneralClass.SerialNosReqrd == "True")
            {
                DataGridViewCheckBoxColumn chkbox = new DataGridViewCheckBoxColumn();
                CheckBox chkbox2 = new CheckBox();
                chkbox.Width = 25;
                dgvBatchDetails.Columns.Add(chkbox);
                dgvBatchDetails.ReadOnly = false;

                dgvBatchDetails.Columns[0].ReadOnly = true;
                dgvBatchDetails.Columns[1].ReadOnly = true;
                dgvBatchDetails.Columns[2].ReadOnly = true;
                dgvBatchDetails.Columns[3].ReadOnly = true;
                dgvBatchDetails.Columns[4].ReadOnly = true;
            }
            dgvBatchDetails.Columns[0].Width = 105;
            dgvBatchDetails.Columns[1].Width = 85;
            dgvBatchDetails.Columns[2].Width = 76;
            dgvBatchDetails.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvBatchDetails.Columns[3].Width = 77;
            dgvBatchDetails.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvBatchDetails.Columns[4].Width = 85;
            dgvBatchDetails.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
           
            // For company type "GEN" the batch column is widened, and the expiry and manufacture
            // date columns are hidden.
            if (GeneralClass.CompType == "GEN")
            {
                dgvBatchDetails.Columns[0].Width = 170;
                dgvBatchDetails.Columns[1].Visible = false;
                dgvBatchDetails.Columns[5].Visible = false;
            }
            if (GeneralClass.SerialNosReqrd == "True")
                dgvBatchDetails.Columns[6].ReadOnly = false;


            // The batch column's header text comes from configuration instead of the fixed "Batch
            // No." set above.
            dgvBatchDetails.Columns[0].HeaderText = GeneralClass.BatchHeading;

            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.NewRow();
                // A blank row is appended after the batches; the loop below leaves its dates
                // blank, so the grid ends with one extra empty row. Other handlers rely on that
                // row: batch selection steps back one row, and the serial-number add loop stops
                // one row short.
                dt.Rows.InsertAt(dr, dt.Rows.Count);
            }
            // Any exception ends the fill silently, leaving whatever rows were already added in
            // the grid.
            try
            {
                // Grid row i is filled from table row i, which relies on the grid being emptied at
                // the top of the method.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvBatchDetails.Rows.Add();
                    dgvBatchDetails.Rows[i].Cells[0].Value = dt.Rows[i][0];

                    // Dates are shown as month/year without zero padding; for example an expiry of
                    // 31 March 2025 shows as "3/2025". A null date, as in the appended blank row,
                    // shows as an empty string.
                    string expText = "";
                    if (dt.Rows[i][1] != DBNull.Value)
                    {
                        DateTime expDate = Convert.ToDateTime(dt.Rows[i][1]);
                        expText = expDate.Month + "/" + expDate.Year;
                    }

                    dgvBatchDetails.Rows[i].Cells[1].Value = expText;
                   
                    dgvBatchDetails.Rows[i].Cells[2].Value = dt.Rows[i][2];
                    dgvBatchDetails.Rows[i].Cells[3].Value = dt.Rows[i][3];
                    dgvBatchDetails.Rows[i].Cells[4].Value = dt.Rows[i][4];
                    string mfgText = "";
                    if (dt.Rows[i][5] != DBNull.Value)
                    {
                        DateTime mfgDate = Convert.ToDateTime(dt.Rows[i][5]);
                        mfgText = mfgDate.Month + "/" + mfgDate.Year;
                    }
                   
                    dgvBatchDetails.Rows[i].Cells[5].Value = mfgText;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enter copies one batch row into the item fields, hides both lookup grids and moves focus
        /// on. Other keys are ignored.
        /// </summary>
        private void dgvBatchDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    PrdTxtChngCheck = false;
                    dgvProductDetails.Visible = false;
                    // Reads the row above the current one, or row 0 when the first row is current.
                    // For example, with row 3 current, row 2's values are used.
                    int ind = 0;
                    if (dgvBatchDetails.CurrentRow.Index > 0)
                    {
                        ind = dgvBatchDetails.CurrentRow.Index - 1;
                    }
                   

                    txtBatchNo.Text = dgvBatchDetails.Rows[ind].Cells[0].Value.ToString();
                    txtExp.Text = dgvBatchDetails.Rows[ind].Cells[1].Value.ToString();
                    txtMRP.Text = dgvBatchDetails.Rows[ind].Cells[2].Value.ToString();
                    string currentBatchNo = dgvBatchDetails.Rows[ind].Cells[0].Value.ToString().Trim();

                    // saveBatchNo is read only when flag is true, meaning an existing dgv1 line at
                    // rowno is being edited. Its column 4 holds that line's batch.
                    string saveBatchNo = "";
                    if (flag == true)
                        saveBatchNo = dgv1.Rows[rowno].Cells[4].Value.ToString().Trim();

                    //for replacement when modifying 
                    if (StatusCheck == true && flag == true && currentBatchNo.CompareTo(saveBatchNo) == 0)
                        txtAvlQty.Text = (Convert.ToSingle(dgvBatchDetails.Rows[ind].Cells[4].Value) + Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) + Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value)).ToString();
                    else
                        txtAvlQty.Text = dgvBatchDetails.Rows[ind].Cells[4].Value.ToString();

                    txtMfg.Text = dgvBatchDetails.Rows[ind].Cells[5].Value.ToString();                    
                    // fillSaleRate runs only after the batch, expiry, MRP, available quantity and
                    // manufacture fields are set.
                    fillSaleRate();
                    dgvBatchDetails.Visible = false;

                    // In serial-number mode each unit is a separate row, so quantity defaults to 1
                    // and the cursor skips straight to the rate.
                    if (GeneralClass.SerialNosReqrd == "True")
                    {
                        txtQty.Text = "1";
                        txtRate.Focus();
                    }
                    else
                        txtQty.Focus();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any key hides the batch grid. Enter turns an empty quantity into "0", so the later
        /// numeric conversions of txtQty do not fail on an empty string.
        /// </summary>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            dgvBatchDetails.Visible = false;
            if (e.KeyChar == '\r')
            {
                if (txtQty.Text == "")
                    txtQty.Text = "0";
                // Company types "RTL" and "WRB" skip the free-quantity box and go straight to the
                // rate.
                if (GeneralClass.CompType == "RTL" || GeneralClass.CompType == "WRB")
                    txtRate.Focus();
                else
                    txtFree.Focus();
            }

            // Allows only control keys, digits and '.'. KeyPress fires before the character is
            // inserted, so the checks below see the text as it was before this key.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            //'.' can be entered only one time 
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            // Blocks a fourth decimal digit: once the text from the dot onward is 4 characters
            // long, as in "2.125", no more characters are accepted. When text is selected, the key
            // replaces the selection, so it is let through.
            if (!Char.IsControl(e.KeyChar) && txtQty.SelectionLength == 0)
            {
                if (txtQty.Text.IndexOf('.') > -1 && txtQty.Text.Substring(txtQty.Text.IndexOf('.')).Length >= 4)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enter validates the quantity and moves on. Its behaviour depends on entry type: index 0
        /// with or without serial numbers, or any other type.
        /// </summary>
        private void txtFree_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (cbEntryType.SelectedIndex == 0)
                {
                    if (GeneralClass.SerialNosReqrd == "False")
                    {
                        // The warning is advisory only: focus still moves to the discount box. For
                        // example, 5 available with a quantity of 4 and free of 2 gives 6 > 5, so
                        // the warning shows. A zero quantity also triggers it.
                        if (Convert.ToSingle(txtAvlQty.Text) < Convert.ToSingle(txtQty.Text) + Convert.ToSingle(txtFree.Text) || Convert.ToSingle(txtQty.Text) == 0)
                            MessageBox.Show("Check Qty + Free should not exceed " + txtAvlQty.Text + " ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    if (GeneralClass.SerialNosReqrd == "False")
                        txtDisc.Focus();
                    else
                    {
                        try
                        {
                            dgvBatchDetails.Visible = true;
                            dgvBatchDetails.Focus();
                            // Quantity plus free goes through Convert.ToInt32, so a fractional
                            // entry such as "1.5" throws and is silently caught.
                            int QtyRow = Convert.ToInt32(txtQty.Text) + Convert.ToInt32(txtFree.Text);

                            // Rows.Count includes the trailing blank row, so with 3 batches up to
                            // 4 rows pass this check.
                            if (QtyRow > dgvBatchDetails.Rows.Count)
                            {
                                txtFree.Focus();
                                MessageBox.Show("Check Entered Quantity", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // Ticks the first QtyRow rows, which ProductRowAddModify later
                                // turns into one line per ticked batch row.
                                for (int i = 0; i < QtyRow; i++)
                                {
                                    dgvBatchDetails.Rows[i].Cells[6].Value = true; ;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    // For entry types other than index 0, the available quantity is set to
                    // quantity plus free. This makes the Qty <= available check in
                    // ProductRowAddModify pass.
                    txtAvlQty.Text = (Convert.ToSingle(txtQty.Text) + Convert.ToSingle(txtFree.Text)).ToString();
                    txtDisc.Focus();
                }
            }

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            //'.' can be entered only one time 
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            // Free quantity allows up to three decimals, the same as quantity.
            if (!Char.IsControl(e.KeyChar) && txtFree.SelectionLength == 0)
            {
                if (txtFree.Text.IndexOf('.') > -1 && txtFree.Text.Substring(txtFree.Text.IndexOf('.')).Length >= 4)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Discount allows at most two decimals: entry stops once the text from the dot onward
        /// reaches 3 characters, as in "5.25".
        /// </summary>
        private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtRate.Focus();

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            //'.' can be entered only one time 
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!Char.IsControl(e.KeyChar) && txtDisc.SelectionLength == 0)
            {
                if (txtDisc.Text.IndexOf('.') > -1 && txtDisc.Text.Substring(txtDisc.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// MRP uses the same two-decimal filter as discount, and Enter moves to the rate.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtRate.Focus();

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            //'.' can be entered only one time 
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!Char.IsControl(e.KeyChar) && txtMRP.SelectionLength == 0)
            {
                if (txtMRP.Text.IndexOf('.') > -1 && txtMRP.Text.Substring(txtMRP.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enter ends item entry differently by company type. For "RTL" it adds the line at once
        /// and returns to the product box. Otherwise it opens tabControl1 so the extra discount and
        /// remark fields can be filled.
        /// </summary>
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (GeneralClass.CompType == "RTL")
                    {
                        ProductRowAddModify();
                        txtProduct.Focus();
                    }
                    else
                    {
                        tabControl1.Visible = true;
                        dgvLastTranDetails.Visible = false;
                       
                        if (GeneralClass.DiscInRsReqrd == "True")
                            txtDiscInRs.Focus();
                        else
                            txtProdRemark1.Focus();
                    }
                    // For sub type "C & F" with product tax type "PROD", Rate2 is the MRP with tax
                    // removed, less 20 percent. For example, MRP 118 with tax 18 gives 118 / 1.18
                    // = 100, then 100 − 20 = 80.
                    if (GeneralClass.CompSubType == "C & F" && GeneralClass.CompTaxType == "PROD")
                    {
                        // This step reads txtMRP and txtProductTax after ProductRowAddModify may
                        // already have cleared them. A conversion failure there is swallowed by
                        // the catch below.
                        decimal Rate = Convert.ToDecimal(txtMRP.Text) / (1 + (Convert.ToDecimal(txtProductTax.Text) / 100));
                        Rate = Rate - ((Rate * 20) / 100);
                        Rate = Math.Round(Rate, 2);
                        txtRate2.Text = Rate.ToString();
                    }
                }

                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
                //'.' can be entered only one time 
                if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                {
                    e.Handled = true;
                }
                // Rate allows at most two decimal digits.
                if (!Char.IsControl(e.KeyChar) && txtRate.SelectionLength == 0)
                {
                    if (txtRate.Text.IndexOf('.') > -1 && txtRate.Text.Substring(txtRate.Text.IndexOf('.')).Length >= 3)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void txtProdRemark1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtProdRemark2.Focus();
            }
        }

        /// <summary>
        /// Enter on the second remark is the non-"RTL" end of item entry: it adds or modifies the
        /// line, then returns to the product box for the next item.
        /// </summary>
        private void txtProdRemark2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ProductRowAddModify();
                txtProduct.Focus();
            }
        }

        /// <summary>
        /// Starts the header Enter chain. Any key here also hides both lookup grids left open from
        /// item entry.
        /// </summary>
        private void txtOrderNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            dgvLastTranDetails.Visible = false;
            dgvBatchDetails.Visible = false;
            if (e.KeyChar == '\r')
            {
                dtpOrderDate.Focus();
            }
        }

        private void dtpOrderDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtChallanNo.Focus();
            }
        }

        private void txtChallanNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                dtpChallanDate.Focus();
            }
        }

        private void dtpChallanDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbTransporter.Focus();
            }
        }

        private void cbTransporter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtWayBill.Focus();
            else if (e.KeyChar == ' ') //space clears the selection
                cbTransporter.SelectedIndex = -1;
        }

        private void txtWayBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtCase.Focus();
        }

        private void txtCase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtWeight.Focus();
        }

        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtLRNo.Focus();
        }

        private void txtLRNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                dtpLRDate.Focus();
        }

        private void dtpLRDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtRemarks.Focus();
        }

        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtDiscountPer.Focus();
        }

        /// <summary>
        /// Enter only moves focus; no total is recalculated from the discount percentage here.
        /// </summary>
        private void txtDiscountPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cbOther.Focus();

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            //'.' can be entered only one time 
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!Char.IsControl(e.KeyChar) && txtDiscountPer.SelectionLength == 0)
            {
                if (txtDiscountPer.Text.IndexOf('.') > -1 && txtDiscountPer.Text.Substring(txtDiscountPer.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }

        }

        private void cbFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtFreight.Focus();
            else if (e.KeyChar == ' ') //space clears the selection
                cbFreight.SelectedIndex = -1;
        }

        private void txtFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cbMisc.Focus();
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            //'.' can be entered only one time 
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!Char.IsControl(e.KeyChar) && txtFreight.SelectionLength == 0)
            {
                if (txtFreight.Text.IndexOf('.') > -1 && txtFreight.Text.Substring(txtFreight.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        private void cbOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtOther.Focus();
            else if (e.KeyChar == ' ') //space clears the selection
                cbOther.SelectedIndex = -1;
        }

        /// <summary>
        /// The next stop depends on whether excise entry is enabled; otherwise the chain goes to
        /// freight.
        /// </summary>
        private void txtOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (cbExcise.Enabled)
                    cbExcise.Focus();
                else
                    cbFreight.Focus();
            }
            // Other charges also accept one '-', so negative amounts can be entered. The minus
            // sign is not forced to be the first character.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            //'.' and '-' can  be entered only one time 
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1)
            {
                e.Handled = true;
            }
            if (!Char.IsControl(e.KeyChar) && txtOther.SelectionLength == 0)
            {
                if (txtOther.Text.IndexOf('.') > -1 && txtOther.Text.Substring(txtOther.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
                // From the minus sign onward, at most 9 characters are accepted; for example
                // "-123456.7" is complete at that length.
                if (txtOther.Text.IndexOf('-') > -1 && txtOther.Text.Substring(txtOther.Text.IndexOf('-')).Length >= 10)
                {
                    e.Handled = true;
                }
            }
        }

        private void cbMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtMisc.Focus();
            else if (e.KeyChar == ' ') //space clears the selection
                cbMisc.SelectedIndex = -1;
        }

        private void txtMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtRound.Focus();

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            //'.' can be entered only one time 
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!Char.IsControl(e.KeyChar) && txtMisc.SelectionLength == 0)
            {
                if (txtMisc.Text.IndexOf('.') > -1 && txtMisc.Text.Substring(txtMisc.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enter recomputes the grand total as total − (bill discount + return) + freight + other +
        /// misc + round + tax + excise. For example, 1000 − 50 + 20 + 0 + 0 − 0.4 + 90 + 0 =
        /// 1059.6.
        /// </summary>
        private void txtRound_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    txtGrand.Focus();
                    // The total is zeroed first, so if any box fails to convert, the catch shows
                    // the error and the grand total stays "0.00".
                    txtGrand.Text = "0.00";

                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - (Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtReturnAmt.Text))
                    + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                    // Excise, grand total and tax are each rounded to two places and written back.
                    float ExciseValue = Convert.ToSingle(txtExcise.Text);
                    ExciseValue = (float)(Math.Round(ExciseValue, 2));
                    float GrandTotal = Convert.ToSingle(txtGrand.Text);
                    GrandTotal = (float)(Math.Round(GrandTotal, 2));
                    txtExcise.Text = ExciseValue.ToString();
                    txtGrand.Text = GrandTotal.ToString();
                    float TaxValue = Convert.ToSingle(txtTax.Text);
                    TaxValue = (float)(Math.Round(TaxValue, 2));
                    txtTax.Text = TaxValue.ToString();
                }
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
                {
                    e.Handled = true;
                }
                //'.' and '-' can  be entered only one time 
                if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                {
                    e.Handled = true;
                }
                if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1)
                {
                    e.Handled = true;
                }
                if (!Char.IsControl(e.KeyChar) && txtRound.SelectionLength == 0)
                {
                    if (txtRound.Text.IndexOf('.') > -1 && txtRound.Text.Substring(txtRound.Text.IndexOf('.')).Length >= 3)
                    {
                        e.Handled = true;
                    }
                    // Round-off allows a minus sign with up to 4 characters from it, for example
                    // "-1.25".
                    if (txtRound.Text.IndexOf('-') > -1 && txtRound.Text.Substring(txtRound.Text.IndexOf('-')).Length >= 5)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// The party box chosen later depends on invoice type index 0. Pay type is skipped when it
        /// is disabled.
        /// </summary>
        private void cbInvoiceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (cbPayType.Enabled)
                    cbPayType.Focus();
                else
                    dtpInvoiceDate.Focus();
            }
        }

        /// <summary>
        /// The bill series box is visited only when multiple series are enabled.
        /// </summary>
        private void cbPayType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (GeneralClass.MultiSeries == "True")
                    cbBillSeries.Focus();
                else
                    dtpInvoiceDate.Focus();
            }
        }

        private void dtpInvoiceDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (cbInvoiceType.SelectedIndex == 0)
                    txtCashParty.Focus();
                else
                    txtParty.Focus();
            }
        }
        #endregion

        #region "Row Add Modify Functions"
        /// <summary>
        /// Returns false when a dgv1 line already holds the same product code and batch. The last
        /// dgv1 row is never checked.
        /// </summary>
        private bool CheckBatchDuplicacy()
        {
            bool flg = true;
                    // With one row or fewer there is nothing to compare, so the result stays true.
                    if (dgv1.Rows.Count > 1)
                    {
                        for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                        {
                            // Column 17 is compared with CodePrd exactly, while batch numbers are
                            // compared after trimming. A null cell throws, and the exception
                            // reaches the caller's catch.
                            if (dgv1.Rows[i].Cells[17].Value.ToString().CompareTo(CodePrd) == 0 && txtBatchNo.Text.Trim().CompareTo(dgv1.Rows[i].Cells[4].Value.ToString().Trim()) == 0)
                            {
                                flg = false;
                                break;
                            }
                        }
                    }
            return flg;
        }

        /// <summary>
        /// Resets every item-entry field and the related state to defaults. Clearing CodePrd and
        /// OrdNoForModify means the next fillBatch or duplicate check needs a newly chosen product.
        /// </summary>
        private void ControlEmptyAfterRowAddModi()
        {
            txtProduct.Text = "";
            txtDiscInRs.Text = "0.00";
            Unit = "";
            txtAvlQty.Text = "0";
            // Quantity is left empty while free is reset to "0". This empty quantity is why
            // txtQty_KeyPress fills in "0" on Enter.
            txtQty.Text = "";
            txtFree.Text = "0";
            txtDisc.Text = "0.00";
            txtRate.Text = "0.00";
            txtRate2.Text = "0.00";
            txtMRP.Text = "0.00";
            lblPackSize.Text = "";
            txtBatchNo.Text = "";
            txtProdRemark1.Text = "";
            txtProdRemark2.Text = "";
            cbProductTax.Text = "";
            cbProductExcise.Text = "";
            txtProductExcise.Text = "";
            txtProductTax.Text = "";
            OrdNoForModify = "";
            txtExp.Text = "";
            txtMfg.Text = "";
            CodePrd = "";
        }

        /// <summary>
        /// Validates the item fields, adds a new line or modifies the line being edited, clears the
        /// inputs, then recalculates the totals. The totals are recomputed even when validation
        /// fails.
        /// </summary>
        private void ProductRowAddModify()
        {
            try
            {
                tabControl1.Visible = false;
                // rno is the index of dgv1's last row, so 0 means no line exists before it.
                rno = dgv1.Rows.Count - 1;
                // Quantity and free are summed as decimals; an empty box throws, and the catch
                // shows the message.
                decimal Qty = Convert.ToDecimal(txtQty.Text) + Convert.ToDecimal(txtFree.Text);
                // In serial-number mode the available quantity is forced to 50, which caps
                // quantity plus free at 50 per entry.
                if (GeneralClass.SerialNosReqrd == "True")
                    txtAvlQty.Text = "50";                
                if (txtProduct.Text != "" && Qty > 0 && Qty <= Convert.ToDecimal(txtAvlQty.Text) && txtBatchNo.Text != "")
                {
                    // flag false means a new line; flag true edits the existing line through
                    // PrdRowModify without a duplicate check.
                    if (flag == false)
                    {
                        bool flg = CheckBatchDuplicacy();                                                // for checking duplicate batch
                        if (flg == true)
                        {
                            if (GeneralClass.CompTaxType == "PROD")
                            {
                                // With product tax type "PROD", a new line's tax name must start
                                // with the same character as the first line's column 13. For
                                // example, a tax text starting with a different letter than row
                                // 0's is rejected. An empty tax box makes Substring throw, which
                                // is caught.
                                if (rno ==0 || cbProductTax.Text.Substring(0,1).CompareTo(dgv1.Rows[0].Cells[13].Value.ToString().Substring(0,1))==0)
                                    PrdRowAdd(txtBatchNo.Text);
                                else
                                    MessageBox.Show("Wrong Tax Seletion", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                // Serial-number mode adds one line per ticked batch row, except
                                // for replacement entries.
                                if (GeneralClass.SerialNosReqrd == "False" || cbEntryType.Text == "Replacement")
                                    PrdRowAdd(txtBatchNo.Text);
                                else
                                {
                                    // The last batch grid row, which is the appended blank one, is
                                    // never read.
                                    for (int i = 0; i < dgvBatchDetails.Rows.Count - 1; i++)
                                    {
                                        if (Convert.ToBoolean(dgvBatchDetails.Rows[i].Cells[6].Value) == true)
                                        {
                                            PrdRowAdd(dgvBatchDetails.Rows[i].Cells[0].Value.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        else
                            MessageBox.Show(" " + txtProduct.Text + " with Batch No. " + txtBatchNo.Text + " is Already Added", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                        PrdRowModify();

                    // Inputs are cleared whenever the first validation passed, including after a
                    // duplicate or wrong-tax message, so the entry must be typed again.
                    ControlEmptyAfterRowAddModi();
                }
                else
                    MessageBox.Show("Check Product/Quantity/Batch", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                // Total and grand total are both reset from the amount field before tax is
                // applied.
                txtTotalAmount.Text = amount.ToString();
                txtGrand.Text = amount.ToString();
                // Bill-wise tax: excise is a percentage of (total − bill discount), and tax is a
                // percentage of that base plus excise. For example, total 1000, discount 100 and
                // excise 10% give excise 90; then tax at 5% of 990 gives 49.5.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + cbExcise.Text.Replace("'", "''") + "'", "mExcise");
                    txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) / 100).ToString();
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");
                    txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)) / 100).ToString();
                    TaxCalcBillWise();
                }
                else
                {
                    // Product-wise tax builds the grand total from the unrounded tax, then rounds
                    // tax and grand total separately to two places.
                    float ExciseValue = Convert.ToSingle(txtExcise.Text);
                    ExciseValue = (float)(Math.Round(ExciseValue, 2));
                    txtExcise.Text = ExciseValue.ToString();
                    txtGrand.Text = "0.00";
                    // With product-wise tax, the grand total takes off the bill discount and
                    // return, like the total built when Enter is pressed in Round.
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - (Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtReturnAmt.Text)) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                    float TaxValue = Convert.ToSingle(txtTax.Text);
                    TaxValue = (float)(Math.Round(TaxValue, 2));
                    txtTax.Text = TaxValue.ToString();
                    float TotalValue = Convert.ToSingle(txtGrand.Text);
                    TotalValue = (float)(Math.Round(TotalValue, 2));
                    txtGrand.Text = TotalValue.ToString();
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }
        #endregion


    }
}
