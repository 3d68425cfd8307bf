/*
 * Handles the keys and clicks of a sale counter form's party, product and batch lookup grids and
 * its entry boxes, and reloads a saved bill into the form. A product chosen in the product grid
 * fills the batch grid, and a batch chosen there fills the batch, expiry, MRP and stock boxes,
 * with focus then moving through quantity and rate until the line is added. BillOpen clears the
 * grids and then fills the lines, the header, and the tax and excise rows from the sale tables. It
 * then sets StatusCheck, which the batch handler reads so that stock already taken by the reopened
 * bill counts as available again. PrdName, CodePrd, CodeParty and PrdTxtChngCheck are shared
 * between these handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleCounterResta : Form,ICommon
    {
        /// <summary>
        /// On Enter, takes the party from column 0 of the chosen row, hides the ledger panel, fills
        /// the tax box from this party's sales, and warns when the D.L. or TIN number is blank and
        /// the matching setting is on. The grid's own Enter handling moves the current row down one
        /// before KeyPress runs, so the row above the current one is read. For example, current
        /// index 3 reads row 2, and index 0 reads row 0. The lookups use the code already held in
        /// CodeParty, with null treated as an empty string.
        /// </summary>
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                int Row = dgvPartyDetails.CurrentRow.Index > 0 ? dgvPartyDetails.CurrentRow.Index - 1 : 0;
                Pname = dgvPartyDetails.Rows[Row].Cells[0].Value.ToString();
                pnlLedger.Visible = false;
                string PartyCode = (CodeParty ?? "").Replace("'", "''");
                cbTax.Text = GeneralClass.FindCode("Select TaxName from tSale join mTax on tSale.SalTaxCode=mTax.TaxCode where SalLdgCode='" + PartyCode + "' ", "tSale");

                if (GeneralClass.DLNoCheckReqrd == "True")
                {
                    string dlNo = GeneralClass.FindCode("Select DLNo from V_ParMas where LdgCode='" + PartyCode + "'", "V_ParMas");
                    if (dlNo.Trim().CompareTo("") == 0)
                        MessageBox.Show("D.L.No. not Available of Selected Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (GeneralClass.TinCheckReqrd == "True")
                {
                    string tinNo = GeneralClass.FindCode("Select Tin from V_ParMas where LdgCode='" + PartyCode + "'", "V_ParMas");
                    if (tinNo.Trim().CompareTo("") == 0)
                        MessageBox.Show("Tin No. Not Available of Selected Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
        }
        private void dgvPartyDetails_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the index of the row being left so that other code can return to it.
            RowNoforDgvParty = dgvPartyDetails.CurrentRow.Index;
        }
        /// <summary>
        /// Double-click only copies the name (column 1) and code (column 6) and hides the grid. It
        /// does not run the schedule, batch, rate or minimum-stock steps that Enter runs.
        /// </summary>
        private void dgvProductDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
            CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
            txtProduct.Text = PrdName;
            dgvProductDetails.Visible = false;

        }
        /// <summary>
        /// Escape closes the lookup and returns to the product box. F2 opens the product master as
        /// a child of the same MDI parent, without waiting for it to close.
        /// </summary>
        private void dgvProductDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtProduct.Focus();
                dgvProductDetails.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster pm = new frmProductMaster();
                pm.MdiParent = this.MdiParent;
                pm.Show();
            }
        }
        /// <summary>
        /// Enter commits the highlighted product and sets up the next step of line entry. As in the
        /// party grid, the current row has already moved down one, so Row minus 1 is the chosen
        /// row. For example, index 3 gives row 2, and index 0 is raised to 1 so that row 0 is read.
        /// </summary>
        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                int Row = dgvProductDetails.CurrentRow.Index > 0 ? dgvProductDetails.CurrentRow.Index : 1;
                PrdName = dgvProductDetails.Rows[Row - 1].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[Row - 1].Cells[6].Value.ToString();
                string schedule = GeneralClass.FindCode("Select Schedule from mProduct where PrdCode='" + CodePrd.Replace("'", "''") + "' ", "mProduct");
                // Only the exact schedule code H1 raises the prescription warning, and the product
                // is still taken.
                if (schedule.CompareTo("H1") == 0)
                    MessageBox.Show("Scheduled H1 Drug, '" + PrdName + "' Please Reconfirm Prescription of RMP", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Product details, sale rate and batches load before the focus decision below,
                // which depends on the batch grid that fillBatch has filled.
                fillProductDetails(CodePrd);
                txtProduct.Text = PrdName + " - ";
                dgvBatchDetails.Visible = true;
                fillSaleRate();
                fillBatch();
                // With serial numbers off, the user picks a batch next. With them on, the batch
                // grid is hidden and focus skips to remark or quantity, depending on the company
                // sub-type.
                if (GeneralClass.SerialNosReqrd == "False")
                    dgvBatchDetails.Focus();
                else
                {
                    dgvBatchDetails.Visible = false;
                    if (GeneralClass.CompSubType == "Icecream" || GeneralClass.CompSubType == "Woolen")
                        cbRemark.Focus();
                    else
                        txtQty.Focus();
                }

                // A blank minimum level becomes 0, and 0 skips the check. Otherwise column 3 of
                // the chosen row is compared with it. For example, stock 4 with minimum 10 shows
                // the message, and the product is still taken.
                string MinQty = GeneralClass.FindCode("Select MinQty from mProduct Where PrdCode='" + CodePrd.Replace("'", "''") + "'", "mProduct");
                if (MinQty.Trim() == "")
                    MinQty = "0";
                if (Convert.ToSingle(MinQty) != 0)
                {
                    if (Convert.ToSingle(dgvProductDetails.Rows[Row - 1].Cells[3].Value) < Convert.ToSingle(MinQty))
                        MessageBox.Show("Product Crossed Min. Level = " + MinQty);
                }
                dgvProductDetails.Visible = false;
                // When negative stock is allowed and the product has no batches, the empty batch
                // grid is hidden so that quantity can be typed without a batch.
                if (GeneralClass.NegativeStockReqrd == "True" && dgvBatchDetails.Rows.Count == 0)
                {
                    dgvBatchDetails.Visible = false;
                    txtQty.Focus();
                }
            }
        }
        private void dgvProductDetails_Leave(object sender, EventArgs e)
        {
            // Any move of focus out of the product grid closes it.
            dgvProductDetails.Visible = false;
        }
        /// <summary>
        /// While PrdTxtChngCheck is false, moving through the rows keeps PrdName and CodePrd in
        /// step with the highlighted row. Negative indices, as from the header, are ignored.
        /// </summary>
        private void dgvProductDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && PrdTxtChngCheck == false)
            {
                PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
            }
        }
        /// <summary>
        /// Enter copies the chosen batch into the entry boxes: column 0 batch, 1 expiry, 2 MRP, 4
        /// stock and 5 manufacturer. As in the other grids, the row above the moved current row is
        /// the chosen one. Any exception is caught and dropped, so a failed read leaves the boxes
        /// partly filled and shows no message.
        /// </summary>
        private void dgvBatchDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Resetting the flag lets RowEnter in the product grid track the highlighted
                    // row again for the next product.
                    PrdTxtChngCheck = false;
                    dgvProductDetails.Visible = false;
                    int row = 0;
                    if(dgvBatchDetails.CurrentRow.Index > 0)
                    {
                        row = dgvBatchDetails.CurrentRow.Index - 1;
                    }
                    
                    txtBatchNo.Text = dgvBatchDetails.Rows[row].Cells[0].Value.ToString();
                    txtExp.Text = dgvBatchDetails.Rows[row].Cells[1].Value.ToString();
                    txtMRP.Text = dgvBatchDetails.Rows[row].Cells[2].Value.ToString();
                    string BatchNo = dgvBatchDetails.Rows[row].Cells[0].Value.ToString().Trim();
                    string cmpStr = "";
                    // Logic for Qty. Check starts here
                    if (EditingRow == true)
                        cmpStr = dgv1.Rows[rowno].Cells[4].Value.ToString().Trim();
                    // When a saved bill is reopened (StatusCheck) and a line is being edited
                    // (EditingRow), picking the same batch as that line adds the line's quantity (cell
                    // 7) and free quantity (cell 8) back to the batch stock. Stock already reduced
                    // by this bill then still counts as available. For example, stock 10 plus qty
                    // 4 plus free 1 gives 15.
                    if (StatusCheck == true && EditingRow == true)
                    {
                        if (BatchNo.CompareTo(cmpStr) == 0)
                            txtAvlQty.Text = (Convert.ToSingle(dgvBatchDetails.Rows[row].Cells[4].Value) + Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) + Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value)).ToString();
                        else
                            txtAvlQty.Text = dgvBatchDetails.Rows[row].Cells[4].Value.ToString();
                    }
                    else
                        txtAvlQty.Text = dgvBatchDetails.Rows[row].Cells[4].Value.ToString();
                    // Logic for Qty. Check ends here
                    txtMfg.Text = dgvBatchDetails.Rows[row].Cells[5].Value.ToString();
                    // The sale rate is filled again now that a batch is known.
                    fillSaleRate();
                    dgvBatchDetails.Visible = false;
                    // With serial numbers on, each line is one unit, so quantity is set to 1 and
                    // focus skips to rate.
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
        /// Lets through only control keys, digits and one decimal point, and at most two digits
        /// after the point. The digit limit applies only when the caret is past the point. For
        /// example, in "12.34" with the caret at the end a new digit is refused, while with the
        /// caret at position 1 the whole part can still grow. Without a point, Split gives one
        /// part, so the check never triggers.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                e.Handled = true;

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            string str = (sender as TextBox).Text;
            string[] arr = str.Split(new char[] { '.' });
            int cursorPos = (sender as TextBox).SelectionStart;

            if (!char.IsControl(e.KeyChar) &&
                str.IndexOf('.') < cursorPos &&
                arr.Length > 1 &&
                arr[1].Length == 2)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// A box left blank becomes "0", so later numeric conversions of its text get a number.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            txt.Name = (sender as TextBox).Name;
            txt.Text = (sender as TextBox).Text;
            if (txt.Text.Trim() == "")
                txt.Text = "0";
        }
        /// <summary>
        /// Enter moves from quantity to rate, and Up goes back to the product box.
        /// </summary>
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtRate.Focus();
            else if (e.KeyData == Keys.Up)
                txtProduct.Focus();
        }
        /// <summary>
        /// Enter on the rate adds or updates the line through ProductRowAddModify. The Woolen
        /// sub-type opens the tab for the line's extra remarks instead of adding the line here.
        /// </summary>
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (GeneralClass.CompSubType != "Woolen")
                    ProductRowAddModify();
                else
                {
                    tabControl1.Visible = true;
                    txtProdRemark2.Focus();
                }

            }
            else if (e.KeyData == Keys.Up)
                txtQty.Focus();
        }
        /// <summary>
        /// Marks the mode as Invoice and opens the bill whose number is in the first cell of the
        /// row that owns the first selected cell, not the row given in the event.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            GeneralClass.BillChallanMode = "Invoice";
            BillNoForOpen = dgvList.SelectedCells[0].OwningRow.Cells[0].Value.ToString();
            BillOpen(BillNoForOpen);
        }
        /// <summary>
        /// Reloads a saved bill. The three grids are cleared first because each fill adds rows and
        /// writes them by index from 0. fillSale runs after fillModifiedGrid because a cancelled
        /// bill writes its marker into row 0 of the line grid. Each fill catches and shows its own
        /// errors, so BillOpen carries on after one fails. StatusCheck is set last, and the
        /// read-only invoice and serial boxes keep the bill's number from being changed.
        /// </summary>
        public void BillOpen(string BlNo)
        {
            try
            {
                AllLedgerSelect = true;
                dgv1.Rows.Clear();
                dgvTaxDetails.Rows.Clear();
                dgvExciseDetails.Rows.Clear();
                fillTax();
                fillExcise();
                fillModifiedGrid(BlNo);
                fillSale(BlNo);
                fillTaxGrid(BlNo);
                fillExciseGrid(BlNo);
                StatusCheck = true;
                txtSno.Visible = false;
                txtSno.ReadOnly = true;
                txtInvoice.ReadOnly = true;
                dgvList.Visible = false;
                pnlLedger.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fills the header boxes from the first tSale row for this invoice, company and financial
        /// year. If there is no row, reading row 0 throws, and the message is shown with the boxes
        /// left as they were.
        /// </summary>
        public void fillSale(string BlNo)
        {
            try
            {
                SQL = " Select * from tSale Where SalInvoiceNo='" + (BlNo ?? "").Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                txtSno.Text = dt.Rows[0]["SalSno"].ToString();
                string SaleType = dt.Rows[0]["SalSaleType"].ToString().Trim();
                // A cancelled bill shows a spaced-out notice over the product text of the first
                // line, and product entry is disabled.
                if (SaleType.Trim().CompareTo("CANCEL") == 0)
                {
                    dgv1.Rows[0].Cells[2].Value = "    C   A   N   C   E   L   L   E   D    ";
                    txtProduct.Enabled = false;
                }
                string PayType = dt.Rows[0]["SalPayType"].ToString().Trim();
                // Only Cash, Credit, Card and Paytm map to list positions 0 to 3. Any other stored
                // value leaves the current selection unchanged.
                if (PayType.CompareTo("Cash") == 0)
                    cbPayType.SelectedIndex = 0;
                else if (PayType.CompareTo("Credit") == 0)
                    cbPayType.SelectedIndex = 1;
                else if (PayType.CompareTo("Card") == 0)
                    cbPayType.SelectedIndex = 2;
                else if (PayType.CompareTo("Paytm") == 0)
                    cbPayType.SelectedIndex = 3;
                txtInvoice.Text = dt.Rows[0]["SalInvoiceNo"].ToString();
                dtpInvoiceDate.Value = Convert.ToDateTime(dt.Rows[0]["SalInvoiceDate"]);
                CodeParty = dt.Rows[0]["SalLdgCode"].ToString();
                txtTableNos.Text = dt.Rows[0]["SalRemarks"].ToString();
                txtDiscountPer.Text = dt.Rows[0]["SalDiscPer"].ToString();
                txtDiscountBill.Text = dt.Rows[0]["SalDiscAmt"].ToString();

                // In bill-wise tax mode the combos are set by name. A name that is not in a list
                // gives index -1, which clears the selection. The change handlers may recalculate
                // at this point, but the stored excise and tax amounts assigned just after replace
                // anything they write to those boxes.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    string excise = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + dt.Rows[0]["SalExcCode"].ToString() + "'", "mExcise");
                    cbExcise.SelectedIndex = cbExcise.Items.IndexOf(excise);
                    string tax = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + dt.Rows[0]["SalTaxCode"].ToString() + "'", "mTax");
                    cbTax.SelectedIndex = cbTax.Items.IndexOf(tax);
                }
                txtExcise.Text = dt.Rows[0]["SalExcise"].ToString();
                txtTax.Text = dt.Rows[0]["SalTax"].ToString();
                txtFreight.Text = dt.Rows[0]["SalFreight"].ToString();
                txtRound.Text = dt.Rows[0]["SalRoundOff"].ToString();
                cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dt.Rows[0]["SalFreightCode"].ToString() + "'", "mLedger");
                cbCashParty.Text = dt.Rows[0]["SalCashPName"].ToString();
                txtTotalAmount.Text = dt.Rows[0]["SalTotalAmount"].ToString();
                txtGrand.Text = dt.Rows[0]["SalGrandTotal"].ToString();
                // The saved grand total is kept apart from txtGrand, which later edits
                // recalculate.
                txtOldTotal.Text = dt.Rows[0]["SalGrandTotal"].ToString();
                dtpInvoiceDate.Focus();
                // The stored total of the item-wise discounts is kept as a number for the totals
                // code.
                TotItmWiseDisc = Convert.ToSingle(dt.Rows[0]["SalItemWiseTotDisc"]);
                txtInvoice.Text = dt.Rows[0]["SalInvoiceNo"].ToString();
                txtCashRecd.Text = dt.Rows[0]["SalCashRecd"].ToString();
                txtCashReturn.Text = dt.Rows[0]["SalCashReturn"].ToString();
                txtCashDiscPer.Text = dt.Rows[0]["SalCashDiscPer"].ToString();
                txtCashDiscAmt.Text = dt.Rows[0]["SalCashDiscAmt"].ToString();
                txtOtherDiscPer.Text = dt.Rows[0]["SalOtherDiscPer"].ToString();
                txtOtherDiscAmt.Text = dt.Rows[0]["SalOtherDiscAmt"].ToString();
                txtCess.Text = dt.Rows[0]["SalCessTot"].ToString();
                dtpInTime.Value = Convert.ToDateTime(dt.Rows[0]["SalEntryTime"]);
                dtpOutTime.Value = Convert.ToDateTime(dt.Rows[0]["SalExitTime"]);
                pnlLedger.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds the line grid from the saved detail rows in serial order. The numeric indices
        /// follow the column order of the SELECT, while the later cells are looked up by name.
        /// rowcount is also set by fillTaxGrid and fillExciseGrid, so after BillOpen it holds the
        /// number of excise rows.
        /// </summary>
        public void fillModifiedGrid(string BlNo)
        {
            try
            {
                SQL = " Select SalSerial, CompanyMkt, Product, Unit, SalBatch, SalMfg, SalExp, SalQty, SalFree, SalDisc, SalMRP, SalRate, SalAmount,  SalExcCode,SalExciseAmt,SalTaxCode,SalTaxAmt,SalPrdCode,SalRemark1,SalRemark2,SalOrderNo,AmtWoTax,AmtWoExc,SalNoOfBox,  SalNoOfCase,PackSize,SalStore,SalRate2,SalDiscRs,SalEntryType,SalBundleType, SalPurRate, SalCost, SalMfgByCode,  SalCashDiscAmtDet, SalOtherDiscAmtDet, SalQty2, SalConversion, SalCessDet, SalDiscPer2, SalDiscPer3, SalRemark3 from tSaleDetail  Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode  Where SalInvoiceNo='" + (BlNo ?? "").Replace("'", "''") + "' and tSaleDetail.CompId='" + GeneralClass.CompID + "' and tSaleDetail.FnYrCode='" + GeneralClass.FnYrCode + "'  Order by SalSerial"; 
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgv1.Rows.Add();
                    dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                    dgv1.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();
                    // The product cell joins the product name and the pack size (query column 25)
                    // with " - ", the same form the product grid writes into txtProduct.
                    dgv1.Rows[i].Cells[2].Value = dt.Rows[i][2] + " - " + dt.Rows[i][25].ToString();
                    dgv1.Rows[i].Cells[3].Value = dt.Rows[i][3];
                    dgv1.Rows[i].Cells[4].Value = dt.Rows[i][4];

                    // Manufacture and expiry dates show as two-digit month, a slash and the year.
                    // For example, month 3 shows as "03/" followed by the year, and month 11 as
                    // "11/".
                    DateTime MfgDate = Convert.ToDateTime(dt.Rows[i][5]);
                    if (MfgDate.Month < 10)
                        dgv1.Rows[i].Cells[5].Value = "0" + MfgDate.Month + "/" + MfgDate.Year;
                    else
                        dgv1.Rows[i].Cells[5].Value = MfgDate.Month + "/" + MfgDate.Year;
                    DateTime ExpDate = Convert.ToDateTime(dt.Rows[i][6]);
                    if (ExpDate.Month < 10)
                        dgv1.Rows[i].Cells[6].Value = "0" + ExpDate.Month + "/" + ExpDate.Year;
                    else
                        dgv1.Rows[i].Cells[6].Value = ExpDate.Month + "/" + ExpDate.Year;

                    // The quantity shown is the main quantity times the conversion factor plus the
                    // second quantity, rounded to two places. For example, 2 × 12 + 5 gives 29.
                    // The batch handler adds this cell and the free cell 8 back to stock when the
                    // same batch is picked again.
                    dgv1.Rows[i].Cells[7].Value = Math.Round(Convert.ToDecimal(dt.Rows[i]["SalQty"]) * Convert.ToDecimal(dt.Rows[i]["SalConversion"]) + Convert.ToDecimal(dt.Rows[i]["SalQty2"]) , 2);
                    dgv1.Rows[i].Cells[8].Value = dt.Rows[i][8];
                    dgv1.Rows[i].Cells[9].Value = dt.Rows[i][9];
                    dgv1.Rows[i].Cells[10].Value = dt.Rows[i][10];
                    dgv1.Rows[i].Cells[11].Value = dt.Rows[i][11];
                    dgv1.Rows[i].Cells[12].Value = dt.Rows[i][12];
                    dgv1.Rows[i].Cells[14].Value = dt.Rows[i][16];

                    // Only product-wise tax mode shows tax and excise names per line, found from
                    // the codes in the cached master tables. First() throws when a code is
                    // missing, which ends the loop with the rows read so far left in the grid.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        dgv1.Rows[i].Cells[13].Value = (from d in dtTaxMasters.AsEnumerable() where d["TaxCode"].ToString() == dt.Rows[i][15].ToString() select d["TaxName"].ToString()).First();
                        dgv1.Rows[i].Cells[15].Value = (from d in dtExcMasters.AsEnumerable() where d["ExcCode"].ToString() == dt.Rows[i][13].ToString() select d["ExciseName"].ToString()).First();
                    }
                    else
                    {
                        dgv1.Rows[i].Cells[13].Value = "";
                        dgv1.Rows[i].Cells[15].Value = "";
                    }
                    dgv1.Rows[i].Cells[16].Value = dt.Rows[i][14];
                    dgv1.Rows[i].Cells[17].Value = dt.Rows[i][17];
                    dgv1.Rows[i].Cells[18].Value = dt.Rows[i][18];
                    dgv1.Rows[i].Cells[19].Value = dt.Rows[i][19];
                    dgv1.Rows[i].Cells[20].Value = dt.Rows[i][20];
                    dgv1.Rows[i].Cells[21].Value = dt.Rows[i][21];
                    dgv1.Rows[i].Cells[22].Value = dt.Rows[i][22];
                    dgv1.Rows[i].Cells[23].Value = dt.Rows[i][23];
                    dgv1.Rows[i].Cells[24].Value = dt.Rows[i][24];
                    // The store code becomes the store name through dtStores. A missing code stops
                    // the load in the same way.
                    dgv1.Rows[i].Cells[25].Value = (from d in dtStores.AsEnumerable() where d["StorCode"].ToString() == dt.Rows[i][26].ToString() select d["Store"].ToString()).First();
                    dgv1.Rows[i].Cells[26].Value = dt.Rows[i][27];
                    dgv1.Rows[i].Cells[27].Value = dt.Rows[i][28];
                    dgv1.Rows[i].Cells[28].Value = dt.Rows[i][29];
                    // Replacement lines are painted blue on white so that they stand out from the
                    // lines sold.
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Replacement") == 0)
                    {
                        dgv1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Blue;
                        dgv1.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    }

                    dgv1.Rows[i].Cells[29].Value = dt.Rows[i][30].ToString();
                    dgv1.Rows[i].Cells[31].Value = dt.Rows[i][31].ToString();
                    dgv1.Rows[i].Cells[32].Value = dt.Rows[i][32].ToString();

                    dgv1.Rows[i].Cells[33].Value = dt.Rows[i][33].ToString();
                    dgv1.Rows[i].Cells["DcCashDiscAmt"].Value = dt.Rows[i]["SalCashDiscAmtDet"].ToString();
                    dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value = dt.Rows[i]["SalOtherDiscAmtDet"].ToString();
                    dgv1.Rows[i].Cells["DcConversion"].Value = dt.Rows[i]["SalConversion"].ToString();
                    dgv1.Rows[i].Cells["DcCessAmt"].Value = dt.Rows[i]["SalCessDet"].ToString();

                    dgv1.Rows[i].Cells["DcDisc2"].Value = dt.Rows[i]["SalDiscPer2"].ToString();
                    dgv1.Rows[i].Cells["DcDisc3"].Value = dt.Rows[i]["SalDiscPer3"].ToString();
                    dgv1.Rows[i].Cells["DcRemark3"].Value = dt.Rows[i]["SalRemark3"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Open " + ex.Message);
            }
        }
        /// <summary>
        /// Fills the tax summary grid from the saved tax rows: the tax name, columns 4 and 5 of the
        /// row, the percent from the tax master and the cess. It then copies the same values into
        /// every matching slot among the first NoOfTaxes entries of Taxes, matched by name. Slot 3
        /// takes the cess, and the percent is not stored in the array.
        /// </summary>
        public void fillTaxGrid(string BlNo)
        {
            try
            {
                SQL = " Select * from tTaxSale where SalTaxInvoiceNo='" + (BlNo ?? "").Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' order by SalTaxSerial";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvTaxDetails.Rows.Add();
                    dgvTaxDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select TaxName from mTax Where TaxCode='" + dt.Rows[i][3] + "'", "mTax");
                    dgvTaxDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                    dgvTaxDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];
                    dgvTaxDetails.Rows[i].Cells[3].Value = (from d in dtTaxMasters.AsEnumerable() where d["TaxCode"].ToString() == dt.Rows[i][3].ToString() select d["TaxPer"].ToString()).First();
                    dgvTaxDetails.Rows[i].Cells[4].Value = dt.Rows[i]["SalTaxCess"];
                    for (int j = 0; j < NoOfTaxes; j++)
                    {
                        if (Taxes[j, 0].CompareTo(dgvTaxDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                        {
                            Taxes[j, 0] = dgvTaxDetails.Rows[i].Cells[0].Value.ToString();
                            Taxes[j, 1] = dgvTaxDetails.Rows[i].Cells[1].Value.ToString();
                            Taxes[j, 2] = dgvTaxDetails.Rows[i].Cells[2].Value.ToString();
                            Taxes[j, 3] = dgvTaxDetails.Rows[i].Cells[4].Value.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Does the same for excise: the name, columns 4 and 5, and an update of every Excises slot
        /// whose name matches among the first NoOfExcise entries.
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
                    dgvExciseDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + dt.Rows[i][3] + "'", "mExcise");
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
        /// <summary>
        /// Tax is recalculated for the whole bill only in bill-wise mode. In product-wise mode each
        /// line carries its own tax.
        /// </summary>
        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (GeneralClass.CompTaxType == "BILL")
            {
                TaxCalcBillWise();
            }
        }
        /// <summary>
        /// Enter moves to the rupee discount and then recalculates the discount from the percent
        /// just typed.
        /// </summary>
        private void txtDiscountPer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtDiscountBill.Focus();
                DiscCalc();
            }
        }
        private void txtDiscountBill_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtRound.Focus();
                if (Convert.ToDecimal(txtDiscountBill.Text) != 0 && Convert.ToDecimal(txtTotalAmount.Text) != 0)
                {
                    // The percent is worked back from the rupee discount against the total. For
                    // example, 50 on 1000 gives 5.00. A zero discount or a zero total skips this
                    // step, so the percent already typed is kept.
                    txtDiscountPer.Text = (Convert.ToDecimal(txtDiscountBill.Text) * 100 / Convert.ToDecimal(txtTotalAmount.Text)).ToString();
                    txtDiscountPer.Text = Math.Round(Convert.ToDecimal(txtDiscountPer.Text), 2).ToString();

                    DiscCalc();
                }
            }
        }
        /// <summary>
        /// In bill-wise mode, takes the excise percent for the chosen name from the excise master
        /// and applies it to the total less the bill discount. For example, 10 on 1000 − 50 gives
        /// 95. The grand total is then updated. There is no try block here, so a name that is not
        /// in the master throws from First().
        /// </summary>
        private void cbExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                
                txtExcisePer.Text = (from d in dtExcMasters.AsEnumerable() where d["ExciseName"].ToString() == cbExcise.Text select d["TaxPer"].ToString()).First();
                decimal AmtAfterTax = 0;
                if (GeneralClass.OtherAfterTaxCalc == "0")
                    AmtAfterTax = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text);
                else
                    AmtAfterTax = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text);
                txtExcise.Text = ((Convert.ToDecimal(txtExcisePer.Text) * AmtAfterTax) / 100).ToString();
                fillGrandTotal();
            }
        }
        /// <summary>
        /// Enter moves from excise to tax, and from tax to round-off, in the order of the footer
        /// fields.
        /// </summary>
        private void cbExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbTax.Focus();
        }
        private void cbTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtRound.Focus();
        }
    }
}
