/*
 * Loads a saved proforma sale bill, or a sale challan, into the line grid dgv1, and loads the
 * bill's tax and excise breakups into dgvTaxDetails and dgvExciseDetails. It also moves a grid
 * line back into the entry fields for editing, deletes a line, and keeps the bill totals and grand
 * total in step with the grid. Every query is built by joining strings: values typed or read from
 * the grid pass through SqlLiteral, and company and financial-year codes come from GeneralClass.
 * The loaders, DelRow and the double-click editor share the form fields rowcount, the Taxes and
 * Excises slot arrays, and the master tables dtTaxMasters, dtExcMasters and dtStores. Tax and
 * excise handling applies only when GeneralClass.CompTaxType is "PROD"; otherwise the per-line tax
 * and excise names are blank and totals use bill-wise tax.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSalePerforma : Form,ICommon
    {
        /// <summary>
        /// Fills dgv1 with the detail lines of proforma bill BlNo for the current company and
        /// financial year, one grid row per query row, in SalpSerial order. Rows are written by
        /// index, so Rows[i] is the row just added only when the grid held no data rows before the
        /// call. Any error stops the fill and shows a message box; rows already added stay.
        /// </summary>
        public void fillModifiedGrid(string BlNo)
        {
            try
            {
                // The column order of this select is what the numeric indexes below rely on: 0
                // serial through 12 amount, 13 excise code, 14 excise amount, 15 tax code, 16 tax
                // amount, 17 product code, 25 pack size, 26 store code, 29 entry type, 30 bundle
                // type. Adding or moving a column shifts every later index.
                SQL = " Select Distinct SalpSerial,CompanyMkt,Product,Unit,SalpBatch,SalpMfg,SalpExp,SalpQty,SalpFree,SalpDisc,SalpMRP,SalpRate,SalpAmount, " +
                      " SalpExcCode,SalpExciseAmt,SalpTaxCode,SalpTaxAmt,SalpPrdCode,SalpRemark1,SalpRemark2,SalpOrderNo,AmtWoTax,AmtWoExc,SalpNoOfBox," +
                      " SalpNoOfCase,PackSize,SalpStore,SalpRate2,SalpDiscRs,SalpEntryType,SalpBundleType from tSalePerfDetail  join V_ProMas on tSalePerfDetail.SalpPrdCode=V_ProMas.PrdCode " +
                      " where SalpInvoiceNo='" + SqlLiteral(BlNo) + "' and tSalePerfDetail.CompId='" + GeneralClass.CompID + "' and tSalePerfDetail.FnYrCode='" + GeneralClass.FnYrCode + "' " +
                      " order by SalpSerial";
                System.Data.DataTable dt = SelectionQuery(SQL);
                // rowcount is shared with the other fill methods, and each one overwrites it with
                // its own query's row count.
                rowcount = dt.Rows.Count;
                for(int i=0;i<dt.Rows.Count;i++)
                {
                    dgv1.Rows.Add();
                    dgv1.Rows[i].Cells[0].Value = dt.Rows[i][0];
                    dgv1.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();
                    // The product cell shows the product name and the pack size joined by " - ".
                    dgv1.Rows[i].Cells[2].Value = dt.Rows[i][2] +" - "+  dt.Rows[i][25].ToString();
                    dgv1.Rows[i].Cells[3].Value = dt.Rows[i][3];
                    dgv1.Rows[i].Cells[4].Value = dt.Rows[i][4];
                    // Manufacture and expiry dates are shown as month/year with a zero-padded
                    // month: month 3 gives "03/" followed by the year, while month 11 gives "11/"
                    // and the year.
                    DateTime dt1 = Convert.ToDateTime(dt.Rows[i][5]);
                    if (dt1.Month < 10)
                        dgv1.Rows[i].Cells[5].Value = "0" + dt1.Month + "/" + dt1.Year;
                    else
                        dgv1.Rows[i].Cells[5].Value = dt1.Month + "/" + dt1.Year;
                    dt1 = Convert.ToDateTime(dt.Rows[i][6]);
                    if (dt1.Month < 10)
                        dgv1.Rows[i].Cells[6].Value = "0" + dt1.Month + "/" + dt1.Year;
                    else
                        dgv1.Rows[i].Cells[6].Value = dt1.Month + "/" + dt1.Year;
                    dgv1.Rows[i].Cells[7].Value = dt.Rows[i][7];
                    dgv1.Rows[i].Cells[8].Value = dt.Rows[i][8];
                    dgv1.Rows[i].Cells[9].Value = dt.Rows[i][9];      
                    dgv1.Rows[i].Cells[10].Value = dt.Rows[i][10];
                    dgv1.Rows[i].Cells[11].Value = dt.Rows[i][11];
                    dgv1.Rows[i].Cells[12].Value = dt.Rows[i][12];
                    // Cell 14 takes the tax amount (column 16) and cell 16 the excise amount
                    // (column 14); the grid keeps tax and excise in the reverse order of the
                    // query.
                    dgv1.Rows[i].Cells[14].Value = dt.Rows[i][16];
                    if (GeneralClass.CompTaxType=="PROD")
                    {
                        // Tax code and excise code are turned into their names through the master
                        // tables. First() throws when a code is missing from the master, which
                        // ends the whole fill through the catch.
                        dgv1.Rows[i].Cells[13].Value = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString()==dt.Rows[i][15].ToString()).Select(d => d["TaxName"].ToString()).First();
                        dgv1.Rows[i].Cells[15].Value = dtExcMasters.AsEnumerable().Where(d => d["ExcCode"].ToString() == dt.Rows[i][13].ToString()).Select(d => d["ExciseName"].ToString()).First();
                    }
                    else
                    {
                        // Non-PROD companies keep no per-line tax or excise name, so both name
                        // cells are blank strings rather than null.
                        dgv1.Rows[i].Cells[13].Value = "";
                        dgv1.Rows[i].Cells[15].Value ="";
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
                    // The store code is shown as its store name from dtStores; an unknown code
                    // throws in the same way as the tax lookup.
                    dgv1.Rows[i].Cells[25].Value = dtStores.AsEnumerable().Where(d => d["StorCode"].ToString() == dt.Rows[i][26].ToString()).Select(d => d["Store"].ToString()).First();
                    dgv1.Rows[i].Cells[26].Value = dt.Rows[i][27];
                    dgv1.Rows[i].Cells[27].Value = dt.Rows[i][28];
                    dgv1.Rows[i].Cells[28].Value = dt.Rows[i][29];
                    // Lines whose entry type is exactly "Replacement" after trimming are shown
                    // white on blue.
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Replacement") == 0)
                    {
                        dgv1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Blue;
                        dgv1.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    }
                    dgv1.Rows[i].Cells[29].Value = dt.Rows[i][30].ToString();
                    // Cells 31 and 32 start at "0" and cell 33 empty here; the challan loader
                    // fills the same cells from the product ledger.
                    dgv1.Rows[i].Cells[31].Value = "0";
                    dgv1.Rows[i].Cells[32].Value ="0";
                    dgv1.Rows[i].Cells[33].Value ="";
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show("Error in Open " + e1.Message);
            }
        }
        /// <summary>
        /// Loads the lines of sale challan BlNo into dgv1 in the same cell layout as
        /// fillModifiedGrid, then adds ledger values for each line. There is no try block here, so
        /// any exception goes to the caller.
        /// </summary>
        private void fillModifiedGridChallan(string BlNo)
        {
            // This select has no pack-size column, so from the store code on every index is one
            // lower than in the proforma query: store is 25, entry type 28, bundle type 29.
            SQL = " Select Distinct SchSerial,CompanyMkt,Product,Unit,SchBatch,SchMfg,SchExp,SchQty,SchFree,SchDisc,SchMRP,SchRate,SchAmount, " +
                  " SchExcCode,SchExciseAmt,SchTaxCode,SchTaxAmt,SchPrdCode,SchRemark1,SchRemark2,SchOrderNo,SchAmtWoTax,SchAmtWoExc,SchNoOfBox, " +
                  " SchNoOfCase,SchStore,SchRate2,SchDiscRs,SchEntryType,SchBundleType  from tSaleChallanDetail join V_ProMas on tSaleChallanDetail.SchPrdCode=V_ProMas.PrdCode " +
                  " where SchChallanNo='" + SqlLiteral(BlNo) + "' and tSaleChallanDetail.CompId='" + GeneralClass.CompID + "' and  tSaleChallanDetail.FnYrCode='" + GeneralClass.FnYrCode + "' " +
                  "order by SchSerial";
            System.Data.DataTable dt = SelectionQuery(SQL);
            rowcount = dt.Rows.Count;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dgv1.Rows.Add();
                dgv1.Rows[i].Cells[0].Value = dt.Rows[i][0];
                dgv1.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();
                dgv1.Rows[i].Cells[2].Value = dt.Rows[i][2].ToString();
                dgv1.Rows[i].Cells[3].Value = dt.Rows[i][3];
                dgv1.Rows[i].Cells[4].Value = dt.Rows[i][4];
                DateTime dt1 = Convert.ToDateTime(dt.Rows[i][5]);
                // Here the month is written without padding, so month 3 shows as "3/" followed by
                // the year.
                dgv1.Rows[i].Cells[5].Value = dt1.Month + "/" + dt1.Year;
                dt1 = Convert.ToDateTime(dt.Rows[i][6]);
                dgv1.Rows[i].Cells[6].Value = dt1.Month + "/" + dt1.Year;
                dgv1.Rows[i].Cells[7].Value = dt.Rows[i][7];
                dgv1.Rows[i].Cells[8].Value = dt.Rows[i][8];
                dgv1.Rows[i].Cells[9].Value = dt.Rows[i][9];
                dgv1.Rows[i].Cells[10].Value = dt.Rows[i][10];
                dgv1.Rows[i].Cells[11].Value = dt.Rows[i][11];
                dgv1.Rows[i].Cells[12].Value = dt.Rows[i][12];
                if (GeneralClass.CompTaxType == "PROD")
                {
                    dgv1.Rows[i].Cells[13].Value = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString() == dt.Rows[i][15].ToString()).Select(d => d["TaxName"].ToString()).First();
                    dgv1.Rows[i].Cells[15].Value = dtExcMasters.AsEnumerable().Where(d => d["ExcCode"].ToString() == dt.Rows[i][13].ToString()).Select(d => d["ExciseName"].ToString()).First();
                }
               else
                {
                    dgv1.Rows[i].Cells[13].Value = "";
                    dgv1.Rows[i].Cells[15].Value = "";
                }
                dgv1.Rows[i].Cells[14].Value = dt.Rows[i][16];
                dgv1.Rows[i].Cells[16].Value = dt.Rows[i][14];
                dgv1.Rows[i].Cells[17].Value = dt.Rows[i][17];
                dgv1.Rows[i].Cells[18].Value = dt.Rows[i][18];
                dgv1.Rows[i].Cells[19].Value = dt.Rows[i][19];
                dgv1.Rows[i].Cells[20].Value = dt.Rows[i][20];
                dgv1.Rows[i].Cells[21].Value = dt.Rows[i][21];
                dgv1.Rows[i].Cells[22].Value = dt.Rows[i][22];
                dgv1.Rows[i].Cells[23].Value = dt.Rows[i][23];
                dgv1.Rows[i].Cells[24].Value = dt.Rows[i][24];
                // Store name lookup uses column 25, the challan store code, for the reason given
                // at the select.
                dgv1.Rows[i].Cells[25].Value = dtStores.AsEnumerable().Where(d => d["StorCode"].ToString() == dt.Rows[i][25].ToString()).Select(d => d["Store"].ToString()).First();
                dgv1.Rows[i].Cells[26].Value = dt.Rows[i][26];
                dgv1.Rows[i].Cells[27].Value = dt.Rows[i][27];
                dgv1.Rows[i].Cells[28].Value = dt.Rows[i][28];
                if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Replacement") == 0)
                {
                    dgv1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Blue;
                    dgv1.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                }
                dgv1.Rows[i].Cells[29].Value = dt.Rows[i][29].ToString();
                // For each line, reads the largest purchase rate, cost and manufacturer found in
                // the product ledger for that product code (cell 17) and batch (cell 4). An
                // aggregate without GROUP BY returns one row even when nothing matches, with NULL
                // values, so Rows[0] exists.
                SQL = " Select MAX(PrdlPurRate), MAX(PrdlCost), MAX(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + SqlLiteral(dgv1.Rows[i].Cells[17].Value.ToString()) + "' and " +
                          " PrdlBatchNo='" + SqlLiteral(dgv1.Rows[i].Cells[4].Value.ToString()) + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                System.Data.DataTable dtLedger = GeneralClass.SelectionQuery(SQL);
                // A NULL purchase rate is shown as "0", as is the cost in that case.
                if (!(dtLedger.Rows[0][0] is DBNull))
                    dgv1.Rows[i].Cells[31].Value = dtLedger.Rows[0][0].ToString();
                else
                    dgv1.Rows[i].Cells[31].Value = "0";
                if (!(dtLedger.Rows[0][0] is DBNull))
                     dgv1.Rows[i].Cells[32].Value = dtLedger.Rows[0][1].ToString();
                else
                    dgv1.Rows[i].Cells[32].Value = "0";
                // The manufacturer value is written as is; a NULL becomes an empty string through
                // DBNull.ToString().
                dgv1.Rows[i].Cells[33].Value = dtLedger.Rows[0][2].ToString();
            }          
        }
        /// <summary>
        /// Opens the bill named by the first selected cell of the list grid, which may differ from
        /// the cell that was double-clicked when several cells are selected.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            BillNoForOpen = dgvList.SelectedCells[0].Value.ToString();
            BillOpen(BillNoForOpen);

        }
        /// <summary>
        /// Fills the tax breakup grid for bill BlNo and copies each row's two values into the Taxes
        /// slot whose name matches. Errors are reported by a message box and stop the fill.
        /// </summary>
        public void fillTaxGrid(string BlNo)
        {
            try
            {
                // The query uses Select *, so the code reads positions 3, 4 and 5: the tax code,
                // then the two values stored alongside it.
                SQL = " Select * from tTaxSalePerf where SalpTaxInvoiceNo='" + SqlLiteral(BlNo) + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' order by SalpTaxSerial";
                System.Data.DataTable dt = SelectionQuery(SQL);
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvTaxDetails.Rows.Add();
                    // The tax code is turned into its name with a separate lookup per row against
                    // mTax.
                    dgvTaxDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select TaxName from mTax Where TaxCode='" + SqlLiteral(dt.Rows[i][3]) + "'", "mTax");
                    dgvTaxDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                    dgvTaxDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];
                    // Every slot among the first NoOfTaxes whose name equals this row's name takes
                    // the row's two values. A tax name with no slot is shown in the grid but not
                    // stored in Taxes, so it drops out when DelRow rebuilds the grid from the
                    // slots.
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
            catch(Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }
        /// <summary>
        /// Same procedure as fillTaxGrid, for the excise breakup: names come from mExcise, values
        /// go into the matching Excises slots among the first NoOfExcise.
        /// </summary>
        public void fillExciseGrid(string BillNo)
        {
            try
            {
                SQL = " Select * from tExcSalePerf where SalpExcInvoiceNo='" + SqlLiteral(BillNo) + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' order by SalpExcSerial";
                System.Data.DataTable dt = SelectionQuery(SQL);
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvExciseDetails.Rows.Add();
                    dgvExciseDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + SqlLiteral(dt.Rows[i][3]) + "'", "mExcise");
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
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }
        /// <summary>
        /// When the product tax box loses focus, its rate is read from mTax by tax name, and the
        /// tax basis is set from the name itself.
        /// </summary>
        private void cbProductTax_Leave(object sender, EventArgs e)
        {
                txtProductTax.Text =GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + SqlLiteral(cbProductTax.Text) + "'","mTax");                     
               
                // A name containing "M.R.P." or "MRP" sets tax on M.R.P., inclusive; any other
                // name sets tax on trade value, exclusive. For example, a name such as "VAT MRP 5"
                // gives M.R.P. and Inclusive.
                if (cbProductTax.Text.Contains("M.R.P.")||cbProductTax.Text.Contains("MRP"))
                {
                    cbTaxOn.Text = "M.R.P.";
                    cbTaxMrpType.Text = "Inclusive";
                }
                else
                {
                    cbTaxOn.Text = "Trade";
                    cbTaxMrpType.Text = "Exclusive";
                }
                // For GEN companies the basis is forced back to Trade, while the inclusive or
                // exclusive choice above is kept.
                if (GeneralClass.CompType == "GEN")
                { cbTaxOn.Text = "Trade"; }
           
        }
        /// <summary>
        /// Deletes the current grid line after a Yes answer, renumbers the lines, recomputes the
        /// totals and grand total, and rebuilds the tax and excise breakups. Any exception is
        /// swallowed, leaving the form as far as it got.
        /// </summary>
        private void DelRow()
        {
            try
            {
                System.Windows.Forms.DialogResult result1 = MessageBox.Show("Are you sure to Delete Product ?", "Confirm Record Deletion", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result1 == System.Windows.Forms.DialogResult.Yes)
                {
                    // The tax and excise removal runs before the row is removed, while CurrentRow
                    // is still the line being deleted.
                    TaxDetRemove();
                    ExciseDetRemove();
                    dgv1.Rows.Remove(dgv1.CurrentRow);
                    // Writes 1, 2, 3 into the serial cell of each data row; the loop stops one
                    // short of the last row, which is the grid's empty new-entry row.
                    for (int i = 1; i < dgv1.Rows.Count; i++)
                    {
                        dgv1.Rows[i - 1].Cells[0].Value = i;
                    }


                    // Sale and Negative lines make the total and the others the return amount, as
                    // when a line is added. Tax and excise are added up only for PROD companies,
                    // leaving out Replacement lines. Otherwise the boxes keep the bill-wise excise,
                    // and the bill-wise tax is taken again below.
                    float gAmt = 0.00f;
                    float gRet = 0.00f;
                    float gTax = 0.00f;
                    float gExc = 0.00f;                    
                    // Count-1 keeps the empty new-entry row out of the sums, and the serial cell
                    // is rewritten here as text.
                    for (int i = 0; i < dgv1.Rows.Count-1; i++)
                    {
                        if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0 || dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Negative") == 0)
                            gAmt = gAmt + Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                        else
                            gRet = gRet + Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                        dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                        if (GeneralClass.CompTaxType == "PROD" && dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Replacement") != 0)
                        {
                            gTax = gTax + Convert.ToSingle(dgv1.Rows[i].Cells[14].Value);
                            gExc = gExc + Convert.ToSingle(dgv1.Rows[i].Cells[16].Value);
                        }
                    }
                  
                    txtTotalAmount.Text = gAmt.ToString();
                    txtReturnAmt.Text = gRet.ToString();
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        txtTax.Text = gTax.ToString();
                        txtExcise.Text = gExc.ToString();
                    }
                    txtGrand.Text = "0.00";
                    // As in fillGrandTotal. An empty or non-numeric box throws here, and the empty
                    // catch then leaves the remaining steps undone with no message.
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - (Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtReturnAmt.Text)) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtExtra.Text) + Convert.ToDecimal(txtTax.Text)+ Convert.ToDecimal(txtExcise.Text)).ToString();
                    // Excise, grand total and tax are rounded to two places through float: an
                    // excise of 10.456 is shown as 10.46.
                    float tmpexc = Convert.ToSingle(txtExcise.Text);
                    tmpexc = (float)Math.Round(tmpexc, 2);
                    float tmpgt = Convert.ToSingle(txtGrand.Text);
                    tmpgt = (float)Math.Round(tmpgt, 2);
                    txtExcise.Text = tmpexc.ToString();
                    txtGrand.Text = tmpgt.ToString();
                    float temptax = Convert.ToSingle(txtTax.Text);
                    temptax = (float)Math.Round(temptax, 2);
                    txtTax.Text = temptax.ToString();

                    // For PROD companies both breakup grids are rebuilt from the Taxes and Excises
                    // slots; otherwise TaxCalcBillWise recomputes the bill-wise tax instead.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        if (dgvTaxDetails.Rows.Count > 1)
                        {
                            // Removing from Count-2 down to 0 deletes every data row and keeps the
                            // last, new-entry row; going backwards keeps the remaining indexes
                            // valid while rows are removed.
                            for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                            {
                                dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                            }
                        }
                        TaxNo = 0;
                        ExcNo = 0;
                        // Only slots whose amount is above zero get a row, and TaxNo counts the
                        // rows written so far so each new row lands at the next index.
                        for (int i = 0; i < NoOfTaxes; i++)
                        {
                            if (Convert.ToSingle(Taxes[i, 1]) > 0)
                            {
                                dgvTaxDetails.Rows.Add();
                                dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                                dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                                dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                                TaxNo++;
                            }
                        }

                        if (dgvExciseDetails.Rows.Count > 1)
                        {
                            for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                            {
                                dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                            }
                        }
                        // Same rebuild for excise, with ExcNo counting the rows written.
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
                    else
                        TaxCalcBillWise();
                   
                }
            }
            catch (Exception e1)
            { }
        }
        /// <summary>
        /// Double-clicking a line copies its values into the entry fields so the line can be
        /// edited, and records which row is being edited. Nothing happens when the grid holds only
        /// the new-entry row.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgv1.Rows.Count > 1)
                {
                    flag = true;
                    // flag, RwNoLit and later rowno mark that an existing line is being edited and
                    // which one. A double-click on the header gives row index -1, which throws and
                    // is reported by the catch.
                    RwNoLit = e.RowIndex;
                    cbCompany.Text = dgv1.Rows[e.RowIndex].Cells[1].Value.ToString();
                    CodePrd = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();
                    txtProduct.Text = GeneralClass.FindCode("Select Product from mProduct Where PrdCode='" + SqlLiteral(CodePrd) + "' ","mProduct");
                    Unit = dgv1.Rows[e.RowIndex].Cells[3].Value.ToString();
                    txtBatchNo.Text = dgv1.Rows[e.RowIndex].Cells[4].Value.ToString();
                    txtMfg.Text = dgv1.Rows[e.RowIndex].Cells[5].Value.ToString();
                    txtExp.Text = dgv1.Rows[e.RowIndex].Cells[6].Value.ToString();
                    txtQty.Text = dgv1.Rows[e.RowIndex].Cells[7].Value.ToString();
                    txtFree.Text = dgv1.Rows[e.RowIndex].Cells[8].Value.ToString();
                    txtDisc.Text = dgv1.Rows[e.RowIndex].Cells[9].Value.ToString();
                    txtMRP.Text = dgv1.Rows[e.RowIndex].Cells[10].Value.ToString();
                    txtRate.Text = dgv1.Rows[e.RowIndex].Cells[11].Value.ToString();
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        cbProductTax.Text = dgv1.Rows[e.RowIndex].Cells[13].Value.ToString();
                        cbProductExcise.Text = dgv1.Rows[e.RowIndex].Cells[15].Value.ToString();
                        // First() throws when the name is not in the master. The catch then shows
                        // the message, and the remaining fields are left unfilled.
                        txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString()==dgv1.Rows[e.RowIndex].Cells[13].Value.ToString()).Select(d => d["TaxPer"].ToString()).First();
                        txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgv1.Rows[e.RowIndex].Cells[15].Value.ToString()).Select(d => d["TaxPer"].ToString()).First();
                    }
                    CodePrd = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();
                    txtProdRemark1.Text = dgv1.Rows[e.RowIndex].Cells[18].Value.ToString();
                    txtProdRemark2.Text = dgv1.Rows[e.RowIndex].Cells[19].Value.ToString();
                    OrdNoForModify = dgv1.Rows[e.RowIndex].Cells[20].Value.ToString();
                    txtProductCase.Text = dgv1.Rows[e.RowIndex].Cells[24].Value.ToString();
                    txtRate2.Text = dgv1.Rows[e.RowIndex].Cells[26].Value.ToString();
                    txtDiscInRs.Text = dgv1.Rows[e.RowIndex].Cells[27].Value.ToString();
                    cbEntryType.Text = dgv1.Rows[e.RowIndex].Cells[28].Value.ToString();
                    // rowno comes from CurrentRow, not from e.RowIndex, so it follows the current
                    // cell.
                    rowno = dgv1.CurrentRow.Index;
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        TaxDetRemove();
                        ExciseDetRemove();
                    }
                    // Entry type index 0 sends focus to the product box; any other type keeps the
                    // stored product code, hides the product list and moves to the batch box.
                    if (cbEntryType.SelectedIndex == 0)
                        txtProduct.Focus();
                    else
                    {
                        CodePrd = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();
                        dgvProductDetails.Visible = false;
                        txtBatchNo.Focus();
                    }
                }
                    
            }
            catch(Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }
        /// <summary>
        /// Grand total is total minus (bill discount plus returns), plus freight, other, misc,
        /// round, extra, tax and excise. For example, total 1000, discount 50, returns 100, freight
        /// 20, tax 43.5 and the rest 0 give 913.5. Every box must hold a number; an empty box
        /// throws, and with no catch here the exception goes to the caller.
        /// </summary>
        private void fillGrandTotal()
        {
            txtGrand.Text="0.00";
            // The sum is done in decimal, and only then re-read as float for the rounding below.
            txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - (Convert.ToDecimal(txtDiscountBill.Text)+Convert.ToDecimal(txtReturnAmt.Text)) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtExtra.Text)  + Convert.ToDecimal(txtTax.Text)+ Convert.ToDecimal(txtExcise.Text)).ToString();
            float tmpexc = Convert.ToSingle(txtExcise.Text);
            tmpexc = (float)Math.Round(tmpexc, 2);
            float tmpgt = Convert.ToSingle(txtGrand.Text);
            tmpgt = (float)Math.Round(tmpgt, 2);
            txtExcise.Text = tmpexc.ToString();
            txtGrand.Text = tmpgt.ToString();
            float temptax = Convert.ToSingle(txtTax.Text);
            temptax = (float)Math.Round(temptax, 2);
            txtTax.Text = temptax.ToString();
        }
        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal: a batch
        /// typed as AB'12 is sent as AB''12. Null becomes an empty string.
        /// </summary>
        private static string SqlLiteral(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
        /// <summary>
        /// A blank discount percentage is set to "0.00" before DiscCalc runs.
        /// </summary>
        private void txtDiscountPer_Leave(object sender, EventArgs e)
        {
            if (txtDiscountPer.Text == null || txtDiscountPer.Text.Trim() == "")
                txtDiscountPer.Text = "0.00";
            DiscCalc();
        }

        /// <summary>
        /// A blank freight is set to "0" before recomputing, since fillGrandTotal needs a number in
        /// every box.
        /// </summary>
        private void txtFreight_Leave(object sender, EventArgs e)
        {
            if (txtFreight.Text.Trim() == "")
                txtFreight.Text = "0";
            fillGrandTotal();
            // A nonzero freight with no freight choice moves focus to the freight box so one can
            // be picked.
            if (Convert.ToSingle(txtFreight.Text) != 0.00 && cbFreight.Text == "")
                cbFreight.Focus();
        }
    }
}
