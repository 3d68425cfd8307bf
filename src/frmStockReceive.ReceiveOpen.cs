/*
 * Reopens saved stock receipts and edits their item lines on this form. Double-clicking a row of
 * dgvList passes its receipt number to OpenStRecv. OpenStRecv fills the item grid dgv1 from
 * tStockReceiveDetail and the header fields from tStockReceive. In PROD tax mode it also fills the
 * tax and excise summary grids. Double-clicking a dgv1 line copies that line back into the entry
 * fields for editing. DelRow removes the current line, then recomputes the totals and rebuilds the
 * summary grids from the shared Taxes and Excises arrays.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Runtime.InteropServices;
namespace DRATAVIO
{
    public partial class frmStockReceive : Form, ICommon
    {
        /// <summary>
        /// Copies the double-clicked dgv1 line into the entry fields, then refreshes unit, tax and
        /// excise settings from the product master. The whole body sits in one try with an empty
        /// catch, so any failing step stops the copy silently. The fields keep whatever was set up
        /// to that point.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Both row markers and rowno record the line being reopened. RowEditMode is set to true
                // once its values are loaded into the entry fields.
                rownotax = dgv1.CurrentRow.Index;
                rownoexc = dgv1.CurrentRow.Index;
                cbCompany.Text = dgv1.Rows[e.RowIndex].Cells["DcMake"].Value.ToString();
                txtProduct.Text = dgv1.Rows[e.RowIndex].Cells["DcProduct"].Value.ToString();
                txtUnit.Text = dgv1.Rows[e.RowIndex].Cells["DcUnit"].Value.ToString();
                txtBatchNo.Text = dgv1.Rows[e.RowIndex].Cells["DcBatchNo"].Value.ToString();
                txtMfg.Text = dgv1.Rows[e.RowIndex].Cells["DcMfg"].Value.ToString();
                txtExp.Text = dgv1.Rows[e.RowIndex].Cells["DcExp"].Value.ToString();
                txtQty.Text = dgv1.Rows[e.RowIndex].Cells["DcQuantity"].Value.ToString();
                txtFree.Text = dgv1.Rows[e.RowIndex].Cells["DcDeal"].Value.ToString();
                txtDisc.Text = dgv1.Rows[e.RowIndex].Cells["DcDisc"].Value.ToString();
                txtMRP.Text = dgv1.Rows[e.RowIndex].Cells["DcMrp"].Value.ToString();
                txtRate.Text = dgv1.Rows[e.RowIndex].Cells["DcRate"].Value.ToString();
                CodePrd = dgv1.Rows[e.RowIndex].Cells["DcPrdCode"].Value.ToString();
                // Only the two remark cells are null-checked. A null in any other cell makes
                // ToString throw, and that drops into the silent catch.
                if (dgv1.Rows[e.RowIndex].Cells["DcRemark1"].Value != null) txtProdRemark1.Text = dgv1.Rows[e.RowIndex].Cells["DcRemark1"].Value.ToString();
                if (dgv1.Rows[e.RowIndex].Cells["DcRemark2"].Value != null) txtProdRemark2.Text = dgv1.Rows[e.RowIndex].Cells["DcRemark2"].Value.ToString();
                RowEditMode = true;
                rowno = dgv1.CurrentRow.Index;
                // In PROD mode both rates are first set from the entries named by CompAmt0TaxName
                // and CompAmt0ExciseName. TaxDetRemove and ExciseDetRemove are then called. The
                // product lookup below replaces both rates with the product's own.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == GeneralClass.CompAmt0TaxName).Select(d => d["TaxPer"].ToString()).First();
                    // Under GST the excise rate is forced to 0 rather than looked up in
                    // dtExcMasters.
                    if (GeneralClass.TaxPattern != "GST")
                    {
                        txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == GeneralClass.CompAmt0ExciseName).Select(d => d["TaxPer"].ToString()).First();
                    }
                    else //gst
                        txtProductExcise.Text = "0";
                    TaxDetRemove();
                    ExciseDetRemove();
                }
                // Re-reads the product by its code, with quotes in the code doubled for the SQL
                // literal. The indexes below follow the select list: 1 Unit, 2 PackSize, 3
                // TaxName, 4 TaxOn, 5 TaxMrpType, 6 ExciseName, 7 ExciseOn, 8 ExciseMrpType, 11
                // Product. If the code has no row, Rows[0] throws into the silent catch.
                SQL = " Select PrdCode, Unit, PackSize, TaxName, TaxOn, TaxMrpType, ExciseName, ExciseOn, ExciseMrpType, Mrp, PurcRate, Product from V_ProMas Where PrdCode = '" + CodePrd.Replace("'", "''") + "' ";
                DataTable dt = SelectionQuery(SQL);
                txtUnit.Text = dt.Rows[0][1].ToString();
                cbProductTax.Text = dt.Rows[0][3].ToString();
                // The rate comes from the in-memory tax master, matched by the product's tax name.
                // First() throws if that name is absent there.
                txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => d["TaxPer"].ToString()).First();
                cbTaxOn.Text = dt.Rows[0][4].ToString();
                cbTaxMrpType.Text = dt.Rows[0][5].ToString();
                cbProductExcise.Text = dt.Rows[0][6].ToString();
                txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["TaxPer"].ToString()).First();
                cbExciseOn.Text = dt.Rows[0][7].ToString();
                cbExciseMRPType.Text = dt.Rows[0][8].ToString();
                // Shows product and pack size joined by " - ", e.g. product "ABC" with pack "10"
                // gives "ABC - 10".
                lblProductWithPack.Text = dt.Rows[0][11].ToString() + " - " + dt.Rows[0][2].ToString();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Normalises manufacture month/year text to MM/YYYY, or clears it. A one-digit month is
        /// padded first. A two-digit year is read as 2000 plus the value. The result must lie from
        /// five years before the receipt date's year up to that year. Example: "7/15" becomes
        /// "07/15", month 7, year 2015, and ends as "07/2015" if 2015 is in range.
        /// </summary>
        private void txtMfg_Leave(object sender, EventArgs e)
        {
            int mon = 0;
            int year = 0;
            try
            {
                if (txtMfg.Text.Substring(1, 1).CompareTo("/") == 0) txtMfg.Text = "0" + txtMfg.Text;
                mon = System.Convert.ToInt32(txtMfg.Text.Substring(0, 2));
                // Only five-character (MM/YY) and seven-character (MM/YYYY) text sets a year. Any
                // other length leaves year at 0, which fails the range test, so the field is
                // cleared.
                if (txtMfg.Text.Length == 5)
                {
                    year = System.Convert.ToInt32(txtMfg.Text.Substring(3, 2));
                    year = 2000 + year;
                }
                else if (txtMfg.Text.Length == 7)
                    year = System.Convert.ToInt32(txtMfg.Text.Substring(3, 4));
                // Month must be 1 to 12 and the third character a slash. Text shorter than three
                // characters makes Substring throw, and the catch clears the field.
                if (txtMfg.Text.Substring(2, 1) == "/" && mon > 0 && mon <= 12 && year >= dtpStRec.Value.Year - 5 && year <= dtpStRec.Value.Year)
                {
                    // After the padding step a month below 10 is written with a leading zero
                    // again, so the output always has a two-digit month.
                    if (mon < 10) txtMfg.Text = "0" + mon + "/" + year; else txtMfg.Text = mon + "/" + year;
                }
                else
                    txtMfg.Text = "";
            }
            catch (Exception) { txtMfg.Text = ""; }
        }

        /// <summary>
        /// Same normalisation as the manufacture field, but the expiry year must lie from the
        /// receipt date's year up to six years after it. An expiry before the receipt year clears
        /// the field.
        /// </summary>
        private void txtExp_Leave(object sender, EventArgs e)
        {
            int mon = 0;
            int year = 0;
            try
            {
                if (txtExp.Text.Substring(1, 1).CompareTo("/") == 0) txtExp.Text = "0" + txtExp.Text;
                mon = System.Convert.ToInt32(txtExp.Text.Substring(0, 2));
                if (txtExp.Text.Length == 5)
                {
                    year = System.Convert.ToInt32(txtExp.Text.Substring(3, 2));
                    year = 2000 + year;
                }
                else if (txtExp.Text.Length == 7)
                    year = System.Convert.ToInt32(txtExp.Text.Substring(3, 4));
                // Example: with receipt year Y, "12/YY" is accepted only if 2000+YY lies between Y
                // and Y+6.
                if (txtExp.Text.Substring(2, 1) == "/" && mon > 0 && mon <= 12 && year >= dtpStRec.Value.Year && year <= dtpStRec.Value.Year + 6)
                {
                    if (mon < 10) txtExp.Text = "0" + mon + "/" + year; else txtExp.Text = mon + "/" + year;
                }
                else
                    txtExp.Text = "";
            }
            catch (Exception) { txtExp.Text = ""; }
        }

        /// <summary>
        /// Refreshes the tax percentage when the tax combo loses focus, so a typed name is also
        /// resolved. Quotes in the name are doubled for the SQL literal.
        /// </summary>
        private void cbProductTax_Leave(object sender, EventArgs e)
        {
            txtProductTax.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbProductTax.Text.Replace("'", "''") + "'", "mTax");
        }

        /// <summary>
        /// Same lookup for excise on focus loss. The SelectedIndexChanged handler below covers
        /// picks from the list.
        /// </summary>
        private void cbProductExcise_Leave(object sender, EventArgs e)
        {
            txtProductExcise.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + cbProductExcise.Text.Replace("'", "''") + "'", "mExcise");
        }

        /// <summary>
        /// Repeats the excise lookup when an item is picked, so the rate follows the combo without
        /// leaving it.
        /// </summary>
        private void cbProductExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtProductExcise.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + cbProductExcise.Text.Replace("'", "''") + "'", "mExcise");
        }

        /// <summary>
        /// Repeats the tax lookup on selection so the percentage updates immediately.
        /// </summary>
        private void cbProductTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtProductTax.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbProductTax.Text.Replace("'", "''") + "'", "mTax");
        }

        private void cbTransporter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CodeTpt holds the code of the chosen transporter name, resolved through FindCode
            // each time the selection changes.
            CodeTpt = GeneralClass.FindCode("Select TptCode from mTransporter where Transporter='" + cbTransporter.Text.Replace("'", "''") + "'", "mTransporter");
        }

        /// <summary>
        /// Deletes the current dgv1 line after confirmation, then renumbers lines, recomputes
        /// amounts and totals, and in PROD mode rebuilds both summary grids. Answering No leaves
        /// everything unchanged.
        /// </summary>
        private void DelRow()
        {
            DialogResult result = MessageBox.Show("Are you sure to Delete Item?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // TaxDetRemove and ExciseDetRemove run while CurrentRow is still the line being
                // deleted. Removal happens only afterwards.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    TaxDetRemove();
                    ExciseDetRemove();
                }
                dgv1.Rows.Remove(dgv1.CurrentRow);
                // Numbers rows 0 to Count-2 as 1 to Count-1 and leaves the last grid row
                // unnumbered. With four rows left, rows 0 to 2 become 1 to 3.
                int ctr = 1;
                while (ctr < dgv1.Rows.Count)
                {
                    dgv1.Rows[ctr - 1].Cells["DcSr"].Value = ctr;
                    ctr++;
                }
                // Line amount is quantity times rate less the percentage discount. Example: qty
                // 10, rate 5, disc 10 gives 50 - 5 = 45. Convert.ToSingle turns a null cell into
                // 0, so an empty row adds nothing.
                float sum = 0, amt = 0, tax = 0, excise = 0;
                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    amt = (Convert.ToSingle(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToSingle(dgv1.Rows[i].Cells["DcRate"].Value));
                    amt = amt - (amt * Convert.ToSingle(dgv1.Rows[i].Cells["DcDisc"].Value) / 100);
                    dgv1.Rows[i].Cells["DcAmount"].Value = amt.ToString();
                    sum = sum + amt;
                    // Tax and excise totals are sums of the stored per-line amounts and are not
                    // recalculated here.
                    tax = tax + Convert.ToSingle(dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                    excise = excise + Convert.ToSingle(dgv1.Rows[i].Cells["DcExciseAmt"].Value);
                }
                txtTotalAmount.Text = sum.ToString();
                txtTax.Text = tax.ToString();
                txtExcise.Text = excise.ToString();
                txtGrand.Text = "0.00";
                // Grand total is item total minus bill discount plus freight, other, misc,
                // round-off, tax and excise. Each of these text fields must parse as a decimal,
                // and this method has no catch around the conversion.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                // Excise, grand total and tax are each rounded to two decimals through double and
                // written back. Example: 12.345 shows as 12.35 or 12.34 depending on float
                // representation.
                float ex = Convert.ToSingle(txtExcise.Text);
                ex = (float)Math.Round((double)ex, 2);
                float gr = Convert.ToSingle(txtGrand.Text);
                gr = (float)Math.Round((double)gr, 2);
                txtExcise.Text = ex.ToString();
                txtGrand.Text = gr.ToString();
                float tx = Convert.ToSingle(txtTax.Text);
                tx = (float)Math.Round((double)tx, 2);
                txtTax.Text = tx.ToString();
                if (GeneralClass.CompTaxType == "PROD")
                {
                    // Removes tax summary rows from the second-last down to the first, keeping the
                    // last row. Walking backward keeps the remaining indexes valid while rows go.
                    if (dgvTaxDetails.Rows.Count > 1)
                    {
                        ctr = dgvTaxDetails.Rows.Count - 2;
                        while (ctr >= 0)
                        {
                            this.dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[ctr]);
                            ctr--;
                        }
                    }
                    // TaxNo and ExcNo restart at 0 and count the rows added, so each new row is
                    // addressed by the running count.
                    TaxNo = 0;
                    ExcNo = 0;
                    for (int i = 0; i < NoOfTaxes; i++)
                    {
                        // Only Taxes entries whose second column parses above 0 get a summary row.
                        // Name, [i,1] and [i,2] are copied in column order. An entry holding
                        // non-numeric text makes Convert.ToSingle throw.
                        if (Convert.ToSingle(Taxes[i, 1]) > 0)
                        {
                            dgvTaxDetails.Rows.Add();
                            dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                            dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                            dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                            TaxNo++;
                        }
                    }
                    // The excise summary grid is cleared the same way, keeping its last row.
                    if (dgvExciseDetails.Rows.Count > 1)
                    {
                        ctr = dgvExciseDetails.Rows.Count - 2;
                        while (ctr >= 0)
                        {
                            this.dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[ctr]);
                            ctr--;
                        }
                    }
                    // Rebuilds excise rows from Excises using the same positive-value rule as for
                    // taxes.
                    for (int i = 0; i < NoOfExcise; i++)
                    {
                        if (Convert.ToSingle(Excises[i, 1]) > 0)
                        {
                            dgvExciseDetails.Rows.Add();
                            dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[i, 0];
                            dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[i, 1];
                            dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[i, 2];
                            ExcNo++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Binds the list of receipts for the current company and financial year, highest receipt
        /// number first. Headers and widths are set by column position, so they depend on the order
        /// of the select list.
        /// </summary>
        private void fillGrid()
        {
            SQL = "Select  StrStRecNo,StrStRecDate,StrInvoiceNo, StrInvoiceDate, Party,Place,District,StrGrandTotal from tStockReceive join V_ParMas  on tStockReceive.StrLdgCode=V_ParMas.LdgCode Where tStockReceive.CompId='" + GeneralClass.CompID + "' and  tStockReceive.FnYrCode='" + GeneralClass.FnYrCode + "' order by StrStRecNo desc";
            DataTable dtGrid = SelectionQuery(SQL);
            dgvList.DataSource = dtGrid;
            dgvList.Columns[0].HeaderText = "St.Recv.No.";
            dgvList.Columns[0].Width = 110;
            dgvList.Columns[1].HeaderText = "St.R.Date";
            dgvList.Columns[1].Width = 85;
            dgvList.Columns[2].HeaderText = "Bill No";
            dgvList.Columns[2].Width = 90;
            dgvList.Columns[3].HeaderText = "Bill Date";
            dgvList.Columns[3].Width = 85;
            dgvList.Columns[4].HeaderText = "Party ";
            dgvList.Columns[4].Width = 321;
            dgvList.Columns[5].HeaderText = "Place";
            dgvList.Columns[5].Width = 110;
            dgvList.Columns[6].HeaderText = "District";
            dgvList.Columns[6].Width = 90;
            dgvList.Columns[7].HeaderText = "Bill Amount";
            dgvList.Columns[7].Width = 100;
            dgvList.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        /// <summary>
        /// Fills the header fields of one receipt. Select * means every index below depends on the
        /// table's column order; column 0 is not read. Any failure, such as no matching row making
        /// Rows[0] throw, is shown in a message box and the remaining fields stay as they were.
        /// </summary>
        private void fillStockReceive(string BlNo)
        {
            try
            {
                SQL = " Select * from tStockReceive  where StrStRecNo='" + BlNo.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = SelectionQuery(SQL);
                txtSno.Text = dt.Rows[0][1].ToString();
                txtStRecNo.Text = dt.Rows[0][2].ToString();
                dtpStRec.Value = Convert.ToDateTime(dt.Rows[0][3]);
                txtInvoiceNo.Text = dt.Rows[0][4].ToString();
                dtpInvoiceDate.Value = Convert.ToDateTime(dt.Rows[0][5]);
                CodeParty = dt.Rows[0][6].ToString();
                txtChallanNo.Text = dt.Rows[0][7].ToString();
                dtpChallanDate.Value = Convert.ToDateTime(dt.Rows[0][8]);
                // Column 9 holds the transporter code, which is turned back into its name for the
                // combo.
                cbTransporter.Text = GeneralClass.FindCode("Select Transporter from mTransporter where TptCode='" + dt.Rows[0][9].ToString().Replace("'", "''") + "'", "mTransporter");
                txtWayBill.Text = dt.Rows[0][10].ToString();
                txtCase.Text = dt.Rows[0][11].ToString();
                txtWeight.Text = dt.Rows[0][12].ToString();
                txtLRNo.Text = dt.Rows[0][13].ToString();
                dtpLRDate.Value = Convert.ToDateTime(dt.Rows[0][14]);
                txtRemarks.Text = dt.Rows[0][15].ToString();
                txtDiscountPer.Text = dt.Rows[0][16].ToString();
                txtDiscountBill.Text = dt.Rows[0][17].ToString();
                txtTotalAmount.Text = dt.Rows[0][18].ToString();
                txtExcise.Text = dt.Rows[0][19].ToString();
                txtTax.Text = dt.Rows[0][20].ToString();
                txtFreight.Text = dt.Rows[0][21].ToString();
                txtOther.Text = dt.Rows[0][22].ToString();
                txtMisc.Text = dt.Rows[0][23].ToString();
                txtRound.Text = dt.Rows[0][24].ToString();
                txtGrand.Text = dt.Rows[0][25].ToString();
                // The bill-level excise and tax codes in columns 26 and 27 are shown by name only
                // in BILL mode. First() throws if a stored code is missing from the master tables,
                // and the catch then shows the error.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    string DisText = dtExcMasters.AsEnumerable().Where(d => d["ExcCode"].ToString() == dt.Rows[0][26].ToString()).Select(d => d["ExciseName"].ToString()).First();
                    cbExcise.SelectedIndex = cbExcise.Items.IndexOf(DisText);
                    string TaxText = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString() == dt.Rows[0][27].ToString()).Select(d => d["TaxName"].ToString()).First();
                    cbTax.SelectedIndex = cbTax.Items.IndexOf(TaxText);

                }
                // Columns 28 to 30 hold ledger codes for freight, other and misc charges, shown by
                // party name.
                cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dt.Rows[0][28].ToString().Replace("'", "''") + "'", "mLedger");
                cbOther.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dt.Rows[0][29].ToString().Replace("'", "''") + "'", "mLedger");
                cbMisc.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dt.Rows[0][30].ToString().Replace("'", "''") + "'", "mLedger");

                // CodeParty, read from column 6 above, is resolved to the party name for display.
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + CodeParty.Replace("'", "''") + "'", "mLedger");
                dtpStRec.Focus();
                pnlLedger.Visible = false;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Loads the receipt's item lines into dgv1, ordered by serial, with Distinct removing
        /// identical joined rows. Each line is written to Rows[i] right after Rows.Add. That
        /// matches the new row only when dgv1 held no data rows before the call.
        /// </summary>
        private void fillModifiedGrid(string BlNo)
        {
            try
            {
                SQL = " Select Distinct StrSerial, CompanyMkt, Product, Unit, StrBatch, StrMfg, StrExp, StrQty, StrFree, StrDisc, StrMRP, StrRate, StrAmount,  StrExcCode, StrExciseAmt, StrTaxCode, StrTaxAmt, StrPrdCode, StrRemark1, StrRemark2, StrAmtWoTax, StrAmtWoExc, PackSize, StrStoreCode, StrMfgBy  from tStockReceiveDetail join V_ProMas on tStockReceiveDetail.StrPrdCode=V_ProMas.PrdCode  Where StrStRecNo='" + BlNo.Replace("'", "''") + "' and tStockReceiveDetail.CompId='" + GeneralClass.CompID + "' and  tStockReceiveDetail.FnYrCode='" + GeneralClass.FnYrCode + "' Order By StrSerial ";  
                DataTable dtGrid = SelectionQuery(SQL);
                // rowcount takes the number of item lines. In PROD mode OpenStRecv later calls
                // fillTaxGrid, which overwrites rowcount with the tax row count.
                rowcount = dtGrid.Rows.Count;
                for (int i = 0; i < dtGrid.Rows.Count; i++)
                {
                    dgv1.Rows.Add();
                    dgv1.Rows[i].Cells["DcSr"].Value = (i + 1).ToString();
                    dgv1.Rows[i].Cells["DcMake"].Value = dtGrid.Rows[i][1].ToString();
                    // The product cell shows name and pack size joined by " -", unlike the " - "
                    // used by the label in the double-click handler.
                    dgv1.Rows[i].Cells["DcProduct"].Value = dtGrid.Rows[i][2] + " -" + dtGrid.Rows[i][22].ToString();
                    dgv1.Rows[i].Cells["DcUnit"].Value = dtGrid.Rows[i][3];
                    dgv1.Rows[i].Cells["DcBatchNo"].Value = dtGrid.Rows[i][4];
                    // Dates are shown as month/year without zero padding, e.g. month 3 appears as
                    // "3/" followed by the year. This differs from the "03/" form the Mfg and Exp
                    // leave handlers produce.
                    DateTime dt = Convert.ToDateTime(dtGrid.Rows[i][5]);
                    dgv1.Rows[i].Cells["DcMfg"].Value = dt.Month + "/" + dt.Year;
                    dt = Convert.ToDateTime(dtGrid.Rows[i][6]);
                    dgv1.Rows[i].Cells["DcExp"].Value = dt.Month + "/" + dt.Year;
                    // Quantity and rate are rounded to the decimal places configured in
                    // DecimalInQtyReqrd and DecimalInRateReqrd.
                    dgv1.Rows[i].Cells["DcQuantity"].Value = Math.Round(Convert.ToDecimal(dtGrid.Rows[i][7]), GeneralClass.DecimalInQtyReqrd);
                    dgv1.Rows[i].Cells["DcDeal"].Value = dtGrid.Rows[i][8];
                    dgv1.Rows[i].Cells["DcDisc"].Value = dtGrid.Rows[i][9];
                    dgv1.Rows[i].Cells["DcMrp"].Value = dtGrid.Rows[i][10];
                    dgv1.Rows[i].Cells["DcRate"].Value = Math.Round(Convert.ToDecimal(dtGrid.Rows[i][11]), GeneralClass.DecimalInRateReqrd);
                    dgv1.Rows[i].Cells["DcAmount"].Value = dtGrid.Rows[i][12];

                    // Tax and excise names are filled only in PROD mode, and excise stays blank
                    // under GST. First() throws for a code missing from the masters, which ends
                    // the load in the outer catch.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        dgv1.Rows[i].Cells["DcTax"].Value = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString() == dtGrid.Rows[i][15].ToString()).Select(d => d["TaxName"].ToString()).First();
                        if (GeneralClass.TaxPattern != "GST")
                        {
                            dgv1.Rows[i].Cells["DcExcise"].Value = dtExcMasters.AsEnumerable().Where(d => d["ExcCode"].ToString() == dtGrid.Rows[i][13].ToString()).Select(d => d["ExciseName"].ToString()).First();
                        }
                        else
                            dgv1.Rows[i].Cells["DcExcise"].Value = "";
                    }
                    else
                    {
                        dgv1.Rows[i].Cells["DcTax"].Value = "";
                        dgv1.Rows[i].Cells["DcExcise"].Value = "";
                    }
                    dgv1.Rows[i].Cells["DcExciseAmt"].Value = dtGrid.Rows[i][14];
                    dgv1.Rows[i].Cells["DcTaxAmt"].Value = dtGrid.Rows[i][16];
                    dgv1.Rows[i].Cells["DcPrdCode"].Value = dtGrid.Rows[i][17];
                    dgv1.Rows[i].Cells["DcRemark1"].Value = dtGrid.Rows[i][18];
                    dgv1.Rows[i].Cells["DcRemark2"].Value = dtGrid.Rows[i][19];
                    dgv1.Rows[i].Cells["DcTaxOnAmt"].Value = dtGrid.Rows[i][20];
                    dgv1.Rows[i].Cells["DcExcOnAmt"].Value = dtGrid.Rows[i][21];
                    // A store code absent from dtStores makes First() throw, stopping the loop.
                    // The line loaded so far stays in dgv1 and the error is shown.
                    dgv1.Rows[i].Cells["DcStore"].Value = dtStores.AsEnumerable().Where(d => d["StoreCode"].ToString() == dtGrid.Rows[i][23].ToString()).Select(d => d["Store"].ToString()).First();
                    // A missing maker code does not stop the load. The inner catch writes an empty
                    // value to the cell at index 23 and the loop continues.
                    try
                    {
                        dgv1.Rows[i].Cells["DcMfgBy"].Value = dtCompanyMfg.AsEnumerable().Where(d => d["Compcode"].ToString() == dtGrid.Rows[i][24].ToString()).Select(d => d["CompanyMfg"].ToString()).First();
                    }
                    catch (Exception) { dgv1.Rows[i].Cells[23].Value = ""; }
                }
            }
            catch (Exception es)
            {
                MessageBox.Show("ERROR In Opening \n " + es.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens one receipt. It calls fillTax and fillExcise, then fills item lines before header
        /// fields, and in PROD mode adds the saved tax and excise summaries. After that it hides
        /// the list and ledger panel and sets StatusCheck.
        /// </summary>
        private void OpenStRecv(string BlNo)
        {
            fillTax();
            fillExcise();
            fillModifiedGrid(BlNo);
            fillStockReceive(BlNo);
            if (GeneralClass.CompTaxType == "PROD")
            {
                fillTaxGrid(BlNo);
                fillExciseGrid(BlNo);
            }
            dgvList.Visible = false;
            pnlLedger.Visible = false;
            StatusCheck = true;
        }
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 of the list row is StrStRecNo, the receipt number used by every fill
            // method.
            OpenStRecv(dgvList.CurrentRow.Cells[0].Value.ToString());
        }

        /// <summary>
        /// Fills the tax summary grid from tTaxStRec in serial order. Column 3's tax code is shown
        /// by name, and columns 4 and 5 are copied as they are.
        /// </summary>
        private void fillTaxGrid(string BlNo)
        {
            try
            {
                SQL = " Select * from tTaxStRec where StrTaxStRecNo='" + BlNo.Replace("'", "''") + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' order by StrTaxSerial";
                DataTable dt = SelectionQuery(SQL);
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvTaxDetails.Rows.Add();
                    dgvTaxDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select TaxName from mTax Where TaxCode='" + dt.Rows[i][3].ToString().Replace("'", "''") + "'", "mTax");
                    dgvTaxDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                    dgvTaxDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];
                    // Each Taxes entry whose name equals the loaded row's name is overwritten with
                    // the saved values. DelRow's later rebuild from Taxes therefore starts from
                    // the stored amounts. Entries with no matching name keep their previous
                    // values.
                    for (int t = 0; t < NoOfTaxes; t++)
                    {
                        if (Taxes[t, 0].CompareTo(dgvTaxDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                        {
                            Taxes[t, 0] = dgvTaxDetails.Rows[i].Cells[0].Value.ToString();
                            Taxes[t, 1] = dgvTaxDetails.Rows[i].Cells[1].Value.ToString();
                            Taxes[t, 2] = dgvTaxDetails.Rows[i].Cells[2].Value.ToString();
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
