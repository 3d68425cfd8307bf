/*
 * Part of the sale counter form: keyboard and mouse handlers that move entry through party,
 * product and batch pick lists into the quantity and rate boxes, and the routines that reload a
 * saved invoice onto the form. BillOpen clears the line, tax and excise grids, runs fillTax and
 * fillExcise, then calls fillSale, fillModifiedGrid, fillTaxGrid and fillExciseGrid in turn. Those
 * fills read the bill number's rows for the current CompID and FnYrCode and write them into text
 * boxes, grids and the shared Taxes and Excises arrays. The handlers share form fields such as
 * CodeParty, CodePrd, PrdName, rowno, EditingRow and StatusCheck. Bill-level tax, excise and
 * discount handlers recompute totals when CompTaxType is "BILL".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic.PowerPacks.Printing;
using Microsoft.VisualBasic;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;


namespace DRATAVIO
{
    public partial class frmSaleCounterNew : Form, ICommon
    {
        #region KeyPress/RowEnter/RowLeave/DoubleClick etc...

        /// <summary>
        /// Enter on the party list closes the ledger panel, fills the tax box and, when the company
        /// settings ask for it, warns if the party has no D.L. or TIN number on file.
        /// </summary>
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The party name is read from the row one above the current row, which is taken as
                // the row the user pressed Enter on.
                int rowno = dgvPartyDetails.CurrentRow.Index - 1;
                Pname = dgvPartyDetails.Rows[rowno].Cells[0].Value.ToString();
                pnlLedger.Visible = false;

                // The tax name comes from a saved sale whose ledger code is CodeParty, joined to
                // mTax; this handler does not set CodeParty itself.
                cbTax.Text = GeneralClass.FindCode("Select TaxName from tSale join mTax on tSale.SalTaxCode=mTax.TaxCode where SalLdgCode='" + SqlValue(CodeParty) + "' ", "tSale");

                #region DL/TIN No. Not Available

                if (GeneralClass.DLNoCheckReqrd == "True")
                {
                    String DLNo = GeneralClass.FindCode("Select DLNo from V_ParMas where LdgCode='" + SqlValue(CodeParty) + "'", "V_ParMas");
                    // A blank or all-space value counts as missing, so the warning shows; it only
                    // informs and does not stop entry.
                    if (DLNo.Trim().CompareTo("") == 0)
                        MessageBox.Show("D.L.No. not Available of Selected Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (GeneralClass.TinCheckReqrd == "True")
                {
                    String TIN = GeneralClass.FindCode("Select Tin from V_ParMas where LdgCode='" + SqlValue(CodeParty) + "'", "V_ParMas");
                    if (TIN.Trim().CompareTo("") == 0)
                        MessageBox.Show("Tin No. Not Available of Selected Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                #endregion DL/TIN No. Not Available
            }
        }
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Stores the row index being left so other code can return to that party row.
        /// </summary>
        private void dgvPartyDetails_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            RowNoforDgvParty = dgvPartyDetails.CurrentRow.Index;
        }
        /// <summary>
        /// A double click on a data row (RowIndex of -1 is the header) takes the product name from
        /// cell 1 and its code from cell 6 and closes the list.
        /// </summary>
        private void dgvProductDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();  
                CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                txtProduct.Text = PrdName;
                dgvProductDetails.Visible = false;
            }
        }
        private void dgvProductDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape hands focus back to the product box and hides the list; F2 opens the product
            // master as another child of this form's MDI parent.
            if (e.KeyData == Keys.Escape)
            {
                txtProduct.Focus();
                dgvProductDetails.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster frm = new frmProductMaster();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
        }
        /// <summary>
        /// Enter on the product list picks the product, loads its details, sale rate and batches,
        /// and sends focus to the batch list or straight to quantity.
        /// </summary>
        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // This local rowno hides the form field of the same name; the chosen product is
                // read from the row above the current one, as in the party list.
                int rowno = dgvProductDetails.CurrentRow.Index;
                PrdName = dgvProductDetails.Rows[rowno - 1].Cells[1].Value.ToString();                
                CodePrd = dgvProductDetails.Rows[rowno - 1].Cells[6].Value.ToString();
                String growSchedule;

                growSchedule = GeneralClass.FindCode("Select Schedule from mProduct where PrdCode='" + SqlValue(CodePrd) + "' ", "mProduct");
                // Only an exact "H1" schedule value raises the prescription warning; it does not
                // block the sale.
                if (growSchedule.CompareTo("H1") == 0)
                    MessageBox.Show("Scheduled H1 Drug, '" + PrdName + "' Please Reconfirm Prescription of RMP", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                fillProductDetails(CodePrd);
                // The trailing " - " leaves room for the batch part that follows once a batch is
                // chosen.
                txtProduct.Text = PrdName + " - ";
                dgvBatchDetails.Visible = true;

                fillSaleRate();
                fillBatch();

                
                // Without serial numbers the user picks a batch next; with them the batch list is
                // hidden and focus jumps to the remark box for "Icecream" or "Woolen" companies,
                // else to quantity.
                if (GeneralClass.SerialNosReqrd == "False")
                {
                    dgvBatchDetails.Focus();
                }
                else
                {
                    dgvBatchDetails.Visible = false;
                    if (GeneralClass.CompSubType == "Icecream" || GeneralClass.CompSubType == "Woolen")
                        cbRemark.Focus();
                    else
                        txtQty.Focus();
                }

                var MinLev = "0";
                MinLev = GeneralClass.FindCode("Select MinQty from mProduct Where PrdCode='" + SqlValue(CodePrd) + "'", "mProduct");
                // A MinQty of 0 turns the check off; otherwise cell 3 of the chosen row is
                // compared, e.g. MinQty 10 and a value of 6 shows "Product Crossed Min. Level =
                // 10".
                if (Convert.ToSingle(MinLev) == 0)
                { }
                else
                {
                    if (Convert.ToSingle(dgvProductDetails.Rows[rowno - 1].Cells[3].Value) < Convert.ToSingle(MinLev))
                        MessageBox.Show("Product Crossed Min. Level = " + MinLev);
                }

                dgvProductDetails.Visible = false;

                // When negative stock is allowed and the product has no batch rows, the batch step
                // is skipped so the item can still be sold.
                if (GeneralClass.NegativeStockReqrd == "True" && dgvBatchDetails.Rows.Count == 0)
                {
                    dgvBatchDetails.Visible = false;
                    txtQty.Focus();
                }

            } 
        }
        /// <summary>
        /// Hides the product list whenever it loses focus.
        /// </summary>
        private void dgvProductDetails_Leave(object sender, EventArgs e)
        {
            dgvProductDetails.Visible = false;
        }
        private void dgvProductDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // While PrdTxtChngCheck is false, moving through the list keeps PrdName and CodePrd in
            // step with the highlighted row; the batch handler resets the flag to false.
            if (e.RowIndex >= 0 && PrdTxtChngCheck == false)
            {
                PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();

                CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
            }
        }
        /// <summary>
        /// Enter on the batch list copies the chosen batch's number, expiry, MRP, available stock
        /// and manufacture value into the entry boxes and moves on to quantity or rate.
        /// </summary>
        private void dgvBatchDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any exception here is swallowed, so a bad cell leaves the entry boxes partly filled
            // with no message.
            try
            {
                if (e.KeyChar == '\r')
                {
                    PrdTxtChngCheck = false;
                    dgvProductDetails.Visible = false;
                    int batchRow = 0;

                    // The row above the current one is used, but on the first row index 0 is kept
                    // instead of -1.
                    if (dgvBatchDetails.CurrentRow.Index > 0)
                    {
                        batchRow = dgvBatchDetails.CurrentRow.Index - 1;
                    }

                    txtBatchNo.Text = dgvBatchDetails.Rows[batchRow].Cells[0].Value.ToString();
                    txtExp.Text = dgvBatchDetails.Rows[batchRow].Cells[1].Value.ToString();
                    txtMRP.Text = dgvBatchDetails.Rows[batchRow].Cells[2].Value.ToString();

                    string BatNoGrd = dgvBatchDetails.Rows[batchRow].Cells[0].Value.ToString().Trim();
                    string GrdBatNo = "";

                    // rowno and EditingRow point at the invoice line being modified; when EditingRow is false
                    // there is no line to compare, so GrdBatNo stays empty.
                    if (EditingRow)
                        GrdBatNo = dgv1.Rows[rowno].Cells[4].Value.ToString().Trim();

                    // When a reopened bill's line is being edited with its own batch, the line's
                    // quantity (cell 7) and free units (cell 8) are added to the batch stock, e.g.
                    // stock 40, qty 5, free 1 gives 46; any other case shows cell 4 as is.
                    if (StatusCheck == true && EditingRow == true && BatNoGrd.CompareTo(GrdBatNo) == 0)
                        txtAvlQty.Text = (Convert.ToSingle(dgvBatchDetails.Rows[batchRow].Cells[4].Value) + Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) + Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value)).ToString();
                    else
                        txtAvlQty.Text = dgvBatchDetails.Rows[batchRow].Cells[4].Value.ToString();

                    txtMfg.Text = dgvBatchDetails.Rows[batchRow].Cells[5].Value.ToString();

                    // The sale rate is filled again now that a batch is set.
                    fillSaleRate();

                    dgvBatchDetails.Visible = false;

                    // With serial numbers each line is one unit, so quantity is set to 1 and focus
                    // skips to the rate.
                    if (GeneralClass.SerialNosReqrd == "True")
                    {
                        txtQty.Text = "1";
                        txtRate.Focus();
                    }
                    else
                        txtQty.Focus();
                }
            }
            catch (Exception) { }
        }

        #endregion KeyPress/RowEnter/RowLeave/DoubleClick etc...

        #region Format Text Boxes

        /// <summary>
        /// Shared key filter for numeric boxes: it lets through control keys, digits and a single
        /// dot, and at most two digits after the dot.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                e.Handled = true;

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            string text = (sender as TextBox).Text;
            string[] strArr = text.Split('.');
            int cursorPos = (sender as TextBox).SelectionStart;
            // The two-decimal limit applies only when the caret is after the dot, e.g. in "12.34"
            // a digit typed at the end is blocked while one typed before the dot is allowed.
            if (!char.IsControl(e.KeyChar) && text.IndexOf('.') < cursorPos && strArr.Length > 1 && strArr[1].Length == 2)
            {
                e.Handled = true;
            }
        }
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox txt = (sender as TextBox);
            txt.Name = (sender as TextBox).Name;
            txt.Text = (sender as TextBox).Text;
            // An empty or all-space box is set to "0" on leaving so later Convert.ToDecimal calls
            // on it get a number.
            if (txt.Text.Trim() == "")
                txt.Text = "0";
        }

        #endregion Format Text Boxes

        #region PreDefined ProductRowAddModify

        /// <summary>
        /// Enter moves from quantity to rate; Up goes back to the product box.
        /// </summary>
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtRate.Focus();
            else if (e.KeyData == Keys.Up)
                txtProduct.Focus();
        }
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter on rate adds or updates the line through ProductRowAddModify, except for
                // "Woolen" companies, which open the tab control for the second product remark
                // first.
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

        #endregion PreDefined ProductRowAddModify

        #region Bill Open

        /// <summary>
        /// Sets the mode to "Invoice" and opens the bill whose number is the first selected cell of
        /// the list.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            GeneralClass.BillChallanMode = "Invoice";
            BillNoForOpen = dgvList.SelectedCells[0].Value.ToString();
            BillOpen(BillNoForOpen);
        }
        /// <summary>
        /// Reloads a saved bill: it clears the three grids, runs fillTax and fillExcise ahead of
        /// the fills that read dtTaxMasters, dtExcMasters, Taxes and Excises, then locks the serial
        /// and invoice boxes and the pay type.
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

                // Each fill catches and shows its own errors, so BillOpen goes on to the next fill
                // after one fails.
                fillSale(BlNo);
                fillModifiedGrid(BlNo);
                fillTaxGrid(BlNo);
                fillExciseGrid(BlNo);

                // StatusCheck marks the form as showing a saved bill, which the batch handler uses
                // when working out available quantity.
                StatusCheck = true;
                cbPayType.Enabled = false;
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
        /// Copies the tSale header row of the bill into the form's header, discount, tax, freight,
        /// cash and total boxes.
        /// </summary>
        public void fillSale(string BlNo)
        {
            #region SaleOpen
            try
            {
                SQL = " Select * from tSale Where SalInvoiceNo='" + SqlValue(BlNo) + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtSale = GeneralClass.SelectionQuery(SQL);

                // With no matching header row, Rows[0] throws and the catch shows the message,
                // leaving the boxes as they were.
                txtSno.Text = dtSale.Rows[0]["SalSno"].ToString();

                String sType = dtSale.Rows[0]["SalSaleType"].ToString().Trim();
                // A "CANCEL" sale type puts a spaced-out CANCELLED label in the product cell of
                // the grid's first row and disables product entry.
                if (sType.Trim().CompareTo("CANCEL") == 0)
                {
                    dgv1.Rows[0].Cells[2].Value = "    C   A   N   C   E   L   L   E   D    ";
                    txtProduct.Enabled = false;
                }

                String payType = dtSale.Rows[0]["SalPayType"].ToString().Trim();
                // "Cash", "Credit" and "Card" select items 0, 1 and 2; any other stored value
                // leaves the current selection.
                if (payType.CompareTo("Cash") == 0)
                    cbPayType.SelectedIndex = 0;
                else if (payType.CompareTo("Credit") == 0)
                    cbPayType.SelectedIndex = 1;
                else if (payType.CompareTo("Card") == 0)
                    cbPayType.SelectedIndex = 2;

                txtInvoice.Text = dtSale.Rows[0]["SalInvoiceNo"].ToString();
                dtpInvoiceDate.Value = Convert.ToDateTime(dtSale.Rows[0]["SalInvoiceDate"]);
                CodeParty = dtSale.Rows[0]["SalLdgCode"].ToString();

                txtDiscountPer.Text = dtSale.Rows[0]["SalDiscPer"].ToString();
                txtDiscountBill.Text = dtSale.Rows[0]["SalDiscAmt"].ToString();
                if (GeneralClass.CompTaxType == "BILL")
                {
                    String Excise = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + SqlValue(dtSale.Rows[0]["SalExcCode"]) + "'", "mExcise");
                    // Setting SelectedIndex fires the excise and tax SelectedIndexChanged
                    // handlers, which recalculate in BILL mode; the stored amounts written just
                    // below then replace those recalculated values.
                    cbExcise.SelectedIndex = cbExcise.Items.IndexOf(Excise);
                    String Tax = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + SqlValue(dtSale.Rows[0]["SalTaxCode"]) + "'", "mTax");
                    cbTax.SelectedIndex = cbTax.Items.IndexOf(Tax);
                }
                txtExcise.Text = dtSale.Rows[0]["SalExcise"].ToString();
                txtTax.Text = dtSale.Rows[0]["SalTax"].ToString();
                txtFreight.Text = dtSale.Rows[0]["SalFreight"].ToString();
                txtRound.Text = dtSale.Rows[0]["SalRoundOff"].ToString();
                cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlValue(dtSale.Rows[0]["SalFreightCode"]) + "'", "mLedger");
                cbCashParty.Text = dtSale.Rows[0]["SalCashPName"].ToString();

                txtTotalAmount.Text = dtSale.Rows[0]["SalTotalAmount"].ToString();
                txtGrand.Text = dtSale.Rows[0]["SalGrandTotal"].ToString();
                // txtOldTotal keeps the grand total as it was loaded, next to txtGrand which later
                // edits change.
                txtOldTotal.Text = dtSale.Rows[0]["SalGrandTotal"].ToString();

                dtpInvoiceDate.Focus();

                // The saved item-wise discount total is held in TotItmWiseDisc rather than shown
                // in a box.
                TotItmWiseDisc = Convert.ToSingle(dtSale.Rows[0]["SalItemWiseTotDisc"]);

                txtInvoice.Text = dtSale.Rows[0]["SalInvoiceNo"].ToString();
                txtCashRecd.Text = dtSale.Rows[0]["SalCashRecd"].ToString();
                txtCashReturn.Text = dtSale.Rows[0]["SalCashReturn"].ToString();
                txtCashDiscPer.Text = dtSale.Rows[0]["SalCashDiscPer"].ToString();
                txtCashDiscAmt.Text = dtSale.Rows[0]["SalCashDiscAmt"].ToString();
                txtOtherDiscPer.Text = dtSale.Rows[0]["SalOtherDiscPer"].ToString();
                txtOtherDiscAmt.Text = dtSale.Rows[0]["SalOtherDiscAmt"].ToString();
                txtCess.Text = dtSale.Rows[0]["SalCessTot"].ToString();
                pnlLedger.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            #endregion SaleOpen
        }
        /// <summary>
        /// Rebuilds the invoice line grid from tSaleDetail joined to V_ProMas, ordered by SalSerial
        /// and renumbered from 1.
        /// </summary>
        public void fillModifiedGrid(string BlNo)
        {
            #region GridOpen
            try
            {
                // Most cells below are read by position in this select list, so adding or moving a
                // column here shifts which value lands in which grid cell.
                SQL = " Select SalSerial, CompanyMkt, Product, Unit, SalBatch, SalMfg, SalExp, SalQty, SalFree, SalDisc, SalMRP, SalRate, SalAmount, " +
                    " SalExcCode,SalExciseAmt,SalTaxCode,SalTaxAmt,SalPrdCode,SalRemark1,SalRemark2,SalOrderNo,AmtWoTax,AmtWoExc, "
                    + " SalNoOfBox, SalNoOfCase,PackSize,SalStore,SalRate2,SalDiscRs,SalEntryType,SalBundleType, SalPurRate, SalCost, SalMfgByCode, "
                     + " SalCashDiscAmtDet, SalOtherDiscAmtDet, SalQty2, SalConversion, SalCessDet, SalDiscPer2, SalDiscPer3, SalRemark3 from tSaleDetail " 
                    + " Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode "
                    + " Where SalInvoiceNo='" + SqlValue(BlNo) + "' and tSaleDetail.CompId='" + GeneralClass.CompID + "' and tSaleDetail.FnYrCode='" + GeneralClass.FnYrCode + "' "
                    + " Order by SalSerial";

                DataTable dt = GeneralClass.SelectionQuery(SQL);
                // rowcount is set by each of the fills in turn, so after BillOpen it holds the
                // excise row count.
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgv1.Rows.Add();
                    dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                    dgv1.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();
                    // The product cell joins Product and PackSize (position 25), e.g. "Name - 10".
                    dgv1.Rows[i].Cells[2].Value = dt.Rows[i][2] + " - " + dt.Rows[i][25].ToString();
                    dgv1.Rows[i].Cells[3].Value = dt.Rows[i][3];
                    dgv1.Rows[i].Cells[4].Value = dt.Rows[i][4];

                    // SalMfg and SalExp are shown as two-digit month, a slash and the year, so
                    // month 3 becomes "03/" followed by the year.
                    DateTime MonthYear = Convert.ToDateTime(dt.Rows[i][5]);
                    if (MonthYear.Month < 10)
                        dgv1.Rows[i].Cells[5].Value = "0" + MonthYear.Month + "/" + MonthYear.Year;
                    else
                        dgv1.Rows[i].Cells[5].Value = MonthYear.Month + "/" + MonthYear.Year;

                    MonthYear = Convert.ToDateTime(dt.Rows[i][6]);
                    if (MonthYear.Month < 10)
                        dgv1.Rows[i].Cells[6].Value = "0" + MonthYear.Month + "/" + MonthYear.Year;
                    else
                        dgv1.Rows[i].Cells[6].Value = MonthYear.Month + "/" + MonthYear.Year;

                    // Shown quantity is SalQty times SalConversion plus SalQty2, rounded to two
                    // places, e.g. 2 × 10 + 3 = 23.
                    dgv1.Rows[i].Cells[7].Value = Math.Round(Convert.ToDecimal(dt.Rows[i]["SalQty"]) * Convert.ToDecimal(dt.Rows[i]["SalConversion"]) + Convert.ToDecimal(dt.Rows[i]["SalQty2"]), 2);
                    dgv1.Rows[i].Cells[8].Value = dt.Rows[i][8];
                    dgv1.Rows[i].Cells[9].Value = dt.Rows[i][9];
                    dgv1.Rows[i].Cells[10].Value = dt.Rows[i][10];
                    dgv1.Rows[i].Cells[11].Value = dt.Rows[i][11];
                    dgv1.Rows[i].Cells[12].Value = dt.Rows[i][12];
                    // Cell 14 takes SalTaxAmt (position 16), while cell 16 takes SalExciseAmt
                    // (position 14).
                    dgv1.Rows[i].Cells[14].Value = dt.Rows[i][16];

                    // In "PROD" mode each line shows its tax name from SalTaxCode and excise name
                    // from SalExcCode; First() throws when a code is not in the master table, and
                    // the catch then stops the loop.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        dgv1.Rows[i].Cells[13].Value = (dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == dt.Rows[i][15].ToString()).Select(d => d["TaxName"].ToString())).First();
                        dgv1.Rows[i].Cells[15].Value = (dtExcMasters.AsEnumerable().Where(r => r["ExcCode"].ToString() == dt.Rows[i][13].ToString()).Select(d => d["ExciseName"].ToString())).First();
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
                    // Store names come from dtStores by StorCode. As above, an unknown code throws
                    // and stops the loop.
                    dgv1.Rows[i].Cells[25].Value = (dtStores.AsEnumerable().Where(r => r["StorCode"].ToString() == dt.Rows[i][26].ToString()).Select(d => d["Store"].ToString())).First();
                    dgv1.Rows[i].Cells[26].Value = dt.Rows[i][27];
                    dgv1.Rows[i].Cells[27].Value = dt.Rows[i][28];
                    dgv1.Rows[i].Cells[28].Value = dt.Rows[i][29];
                    // Lines whose entry type (SalEntryType) is "Replacement" are drawn white on
                    // blue.
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Replacement") == 0)
                    {
                        dgv1.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
                        dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                    }
                    // Positions 30 to 33 are SalBundleType, SalPurRate, SalCost and SalMfgByCode;
                    // cell 30 is not filled here.
                    dgv1.Rows[i].Cells[29].Value = dt.Rows[i][30].ToString();
                    dgv1.Rows[i].Cells[31].Value = dt.Rows[i][31].ToString();
                    dgv1.Rows[i].Cells[32].Value = dt.Rows[i][32].ToString();
                    dgv1.Rows[i].Cells[33].Value = dt.Rows[i][33].ToString();

                    // The later detail fields are set by column name instead of position.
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
            #endregion GridOpen
        }
        /// <summary>
        /// Loads the bill's tTaxSale rows into the tax grid and copies matching rows into the Taxes
        /// array.
        /// </summary>
        public void fillTaxGrid(string BlNo)
        {
            #region TaxGridOpen
            try
            {
                SQL = " Select * from tTaxSale where SalTaxInvoiceNo='" + SqlValue(BlNo) + "' and CompId='" + GeneralClass.CompID + "' and " 
                        + " FnYrCode='" + GeneralClass.FnYrCode + "' order by SalTaxSerial";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvTaxDetails.Rows.Add();
                    // Cell 0 gets the tax name from mTax by the row's code at position 3; cell 3
                    // gets the tax percent from dtTaxMasters, where a missing code makes First()
                    // throw.
                    dgvTaxDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select TaxName from mTax Where TaxCode='" + SqlValue(dt.Rows[i][3]) + "'", "mTax");
                    dgvTaxDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                    dgvTaxDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];
                    dgvTaxDetails.Rows[i].Cells[3].Value = (dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == dt.Rows[i][3].ToString()).Select(d => d["TaxPer"].ToString())).First();
                    dgvTaxDetails.Rows[i].Cells[4].Value = dt.Rows[i]["SalTaxCess"];

                    // Each Taxes entry whose name equals this grid row's name takes the row's two
                    // amounts (positions 4 and 5) and cess; entries with other names keep their
                    // values.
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
            #endregion TaxGridOpen
        }
        /// <summary>
        /// Loads the bill's tExcSale rows into the excise grid and updates Excises entries with the
        /// same excise name, as the tax fill does for Taxes.
        /// </summary>
        public void fillExciseGrid(string BillNo)
        {
            #region ExciseGridOpen
            try
            {
                SQL = " Select * from tExcSale where SalExcInvoiceNo='" + SqlValue(BillNo) + "' and CompId='" + GeneralClass.CompID + "' and " 
                    + " FnYrCode='" + GeneralClass.FnYrCode + "' order by SalExcSerial";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvExciseDetails.Rows.Add();
                    dgvExciseDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + SqlValue(dt.Rows[i][3]) + "'", "mExcise");
                    dgvExciseDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                    dgvExciseDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];

                    // Only the first NoOfExcise entries are checked, each by an exact name match.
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
            #endregion ExciseGridOpen
        }
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null gives an empty string.
        /// </summary>
        private static string SqlValue(object value)
        {
            if (value == null)
                return "";
            return value.ToString().Replace("'", "''");
        }

        #endregion Bill Open
        #region Tax/Discount

        /// <summary>
        /// Bill-wise tax is recomputed when the tax choice changes, and only in "BILL" mode.
        /// </summary>
        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                TaxCalcBillWise();
            }
        }
        /// <summary>
        /// Enter on the discount percent moves to the discount amount and runs DiscCalc.
        /// </summary>
        private void txtDiscountPer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtDiscountBill.Focus(); DiscCalc();
            }
        }
        private void txtDiscountBill_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtRound.Focus();

                // A non-zero discount amount is turned back into a percent of txtTotalAmount,
                // rounded to two places, e.g. 50 on 1200 gives 4.17; a zero total raises
                // DivideByZeroException, which this handler does not catch.
                if (Convert.ToDecimal(txtDiscountBill.Text) != 0)
                {
                    txtDiscountPer.Text = (Convert.ToDecimal(txtDiscountBill.Text) * 100 / Convert.ToDecimal(txtTotalAmount.Text)).ToString();
                    txtDiscountPer.Text = Math.Round(Convert.ToDecimal(txtDiscountPer.Text), 2).ToString();
                    DiscCalc();
                }
            }
        }

        #endregion Tax/Discount
        #region Tax/Discount
	
	 /// <summary>
	 /// In "BILL" mode the excise percent is looked up by excise name in dtExcMasters, applied to
	 /// total minus bill discount, and the grand total refreshed.
	 /// </summary>
	 private void cbExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                txtExcisePer.Text = (dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["TaxPer"].ToString())).First();
                decimal TaxablePurVal = 0;

                // Both branches give the same taxable value, total amount less bill discount.
                if (GeneralClass.OtherAfterTaxCalc == "0")
                    TaxablePurVal = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text);
                else
                    TaxablePurVal = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text);

                // Excise is percent times taxable value over 100, e.g. 12.5% of 900 gives 112.5.
                txtExcise.Text = ((Convert.ToDecimal(txtExcisePer.Text) * TaxablePurVal) / 100).ToString();
                fillGrandTotal();

            }
        }
        /// <summary>
        /// Enter steps from excise to tax, and from tax to the round-off box.
        /// </summary>
        private void cbExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cbTax.Focus();
        }

        private void cbTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtRound.Focus();
        }

        /// <summary>
        /// Enter on the grand total moves to cash received and applies AutoRound.
        /// </summary>
        private void txtGrand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtCashRecd.Focus();
                AutoRound();
            }
        }

        #endregion Tax/Discount
    }
}
