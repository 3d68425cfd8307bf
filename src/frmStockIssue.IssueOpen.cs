/*
 * Adds or modifies product lines in the stock issue grid `dgv1` and recomputes the bill totals. It
 * also reloads a saved stock issue so it can be edited. Opening an issue runs from a double click
 * on `dgvList` into `OpenStIssue`. That calls the tax and excise fillers, then `fillModifiedGrid`
 * for the detail lines and `fillStockIssue` for the header. When tax is charged per product, it
 * finally calls `fillTaxGrid` and `fillExciseGrid`. The methods share form state such as `SQL`,
 * `rowcount`, `CodeParty`, `RowEditMode` and the `Taxes`/`Excises` arrays, and they query by the
 * current `GeneralClass.CompID` and `FnYrCode`.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;



namespace DRATAVIO
{
    public partial class frmStockIssue : Form, ICommon
    {
        #region Row Add Modify
        /// <summary>
        /// Checks the entry fields, then either adds a new grid line or changes the line being
        /// edited, and clears the entry fields for the next product. The totals below run after the
        /// checks whether or not they passed, so any warning still leaves the totals freshly summed
        /// from the grid.
        /// </summary>
        private void ProdRowAddModify()
        {
            tabProductDetails.Visible = false;
             // Index of the last grid row. The summing loop further down also stops before this
             // last row.
             rno = dgv1.Rows.Count - 1;
            try
            {
                if (txtProduct.Text != "")
                {
                    // `Convert.ToSingle` throws on blank or non-numeric text, so a bad quantity
                    // jumps to the catch block and its message instead of these warnings. Issuing
                    // more than the available quantity, or leaving the batch blank, is refused
                    // here.
                    if ((Convert.ToSingle(txtQty.Text) <= Convert.ToSingle(txtAvlQty.Text)) && txtBatchNo.Text != "")
                    {
                        // Only the sum is tested. For example, Qty 0 with Free 5 gives 5 and is
                        // accepted, while 0 + 0 is refused.
                        if ((Convert.ToSingle(txtQty.Text) + Convert.ToSingle(txtFree.Text)) != 0)
                        {
                            tabProductDetails.Visible = false;
                            // When RowEditMode is false a new line is added; otherwise the line being
                            // edited is modified.
                            if (RowEditMode == false)
                            {
                                bool rValue;
                                rValue = true;
                                // The duplicate-batch check runs only when this setting holds the
                                // exact string "False". Any other value lets the same batch be
                                // added more than once.
                                if (GeneralClass.InStockIssueMultipleEntryOfSingleBatchReqrd == "False")
                                    rValue = CheckBatchDuplicacy();
                                if (rValue == true)
                                {
                                    ProdRowAdd();
                                    // The invoice type is locked once the grid has more than one
                                    // row, so it can't change after lines exist.
                                    if (dgv1.Rows.Count > 1)
                                        cbInvoiceType.Enabled = false;
                                }
                                else
                                    MessageBox.Show(" " + txtProduct.Text + " with " + GeneralClass.BatchHeading + "  " + txtBatchNo.Text + " is Already Added", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                            }
                            else
                            {
                                ProdRowModify();
                            }
                            // These resets run after an add, a modify, or a refused duplicate
                            // alike. After the duplicate warning the user has to enter the product
                            // again.
                            txtProduct.Text = "";
                            txtUnit.Text = "";
                            txtQty.Text = "";
                            txtFree.Text = "0";
                            txtDisc.Text = "0.00";
                            txtRate.Text = "0.00";
                            txtMRP.Text = "0.00";
                            lblPackSize.Text = "Pack Size";
                            txtBatchNo.Text = "";
                            txtProdRemark1.Text = "";
                            txtProdRemark2.Text = "";
                            cbProductTax.Text = "";
                            cbProductExcise.Text = "";
                            txtProductExcise.Text = "0";
                            txtProductTax.Text = "0";
                            OrdNoForModify = "";
                            txtExp.Text = "";
                            txtMfg.Text = "";
                            CodePrd = "";
                            dgvLastTranDetails.Visible = false;
                            dgvBatchDetails.Visible = false;
                        }
                        else
                            MessageBox.Show("Qty + Free Can't be Zero '0' ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                        MessageBox.Show("Check Quantity/Batch", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                    MessageBox.Show("Please Select Product(s)", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Sums the Amount cell of every row except the last one. The sum becomes both the
                // total and a provisional grand total.
                amount = 0;
                for (int i = 0; i <= dgv1.Rows.Count - 2; i++)
                {
                    amount += Convert.ToSingle(dgv1.Rows[i].Cells[(int)StockIssueEn.Amount].Value);
                }
                txtTotalAmount.Text = amount.ToString();
                txtGrand.Text = amount.ToString();
                // With bill-level tax, excise is a percentage of the total less the bill discount.
                // For example, 5% on 1000 - 100 gives 45. With any other tax type, `txtExcise`
                // keeps its current value.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + cbExcise.Text.Replace("'", "''") + "'", "mExcise");
                    txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) / 100).ToString();
                }
                txtGrand.Text = "0.00";
                // The grand total adds freight, other, misc, round-off, tax and excise to the
                // total less the bill discount. Tax here is still the value from before this
                // recalculation. The grand total is recomputed below once the new tax is known.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();

                float excise = Convert.ToSingle(txtExcise.Text);
                // `Math.Round` with two decimals uses the default to-even rounding on midpoints.
                // The float is widened to double for the call.
                excise = (float)Math.Round(excise, 2);

                double grand = Convert.ToDouble(txtGrand.Text);
                grand = Math.Round(grand, 2);

                txtExcise.Text = excise.ToString();
                txtGrand.Text = grand.ToString();

                if (GeneralClass.CompTaxType == "BILL")  
                {
                    // Tax is charged on the total less the discount plus the excise just computed.
                    // For example, 12% of (900 + 45) = 113.4, and the grand total becomes 900 +
                    // 113.4 + 45 = 1058.4 when the other charges are zero.
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");
                    txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)) / 100).ToString();
                }
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                // Tax is rounded only after the grand total has been built from the unrounded
                // value.
                float tax = Convert.ToSingle(txtTax.Text);
                tax = (float)Math.Round(tax, 2);
                txtTax.Text = tax.ToString();

            }
            catch (Exception ex)
            {
                // Any parse or lookup failure ends the whole recalculation at that point. A row
                // added before the failure stays in the grid.
                MessageBox.Show(ex.Message);
            }
            txtProduct.Focus();
            
           
        }
        #endregion

       
        #region Events

        /// <summary>
        /// If a ledger was created meanwhile, the ledger list is reloaded first. Then the typed
        /// party name is turned into its ledger code, and that code is used to fill in the party's
        /// transporter.
        /// </summary>
        private void txtParty_Leave(object sender, EventArgs e)
        {
            if (NewLedgerCreated == true)
                fillAllLedgers();
            if (txtParty.Text.Trim() != "")
            {
                CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
                cbTransporter.Text = GeneralClass.FindCode("Select Transporter from V_ParMas where LdgCode='" + CodeParty.Replace("'", "''") + "'", "V_ParMas");
            }
        }
        /// <summary>
        /// A blank quantity becomes "0" so later conversions don't fail. An over-quantity only
        /// triggers a warning here; `ProdRowAddModify` is where such a line is refused.
        /// </summary>
        private void txtQty_Leave(object sender, EventArgs e)
        {
            if (txtQty.Text.Trim() == "")
                txtQty.Text = "0";
            try
            {
                // A non-numeric available or entered quantity makes the conversion throw, and the
                // empty catch ignores it without any message.
                if (Convert.ToSingle(txtAvlQty.Text) < Convert.ToSingle(txtQty.Text))
                    MessageBox.Show("Check Qty", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Functions
         /// <summary>
         /// Lists the stock issues of the current company and financial year, highest issue number
         /// first. The column indexes below follow the order of the select list, so changing that
         /// list means changing these settings too.
         /// </summary>
         void fillGrid()
         {
             SQL = " Select StiStIssueNo, StiStIssueDate, Party, Place, District, StiGrandTotal, StiRemarks from tStockIssue left join V_ParMas " +
                   " on  tStockIssue.StiLdgCode=V_ParMas.LdgCode Where tStockIssue.CompId='" + GeneralClass.CompID + "' and  tStockIssue.FnYrCode='" + GeneralClass.FnYrCode + "' Order By StiStIssueNo Desc ";

             DataTable dt=SelectionQuery(SQL);
             dgvList.DataSource = dt;
             dgvList.Columns[0].HeaderText = "St/Iss.No.";
             dgvList.Columns[0].Width = 110;
             dgvList.Columns[1].HeaderText = "St/Iss.Date";
             dgvList.Columns[1].Width = 100;
             dgvList.Columns[2].HeaderText = "Party ";
             dgvList.Columns[2].Width = 355;
             dgvList.Columns[3].HeaderText = "Place";
             dgvList.Columns[3].Width = 110;
             dgvList.Columns[4].HeaderText = "District";
             dgvList.Columns[4].Width = 115;
             dgvList.Columns[5].HeaderText = "Bill Amount";
             dgvList.Columns[5].Width = 110;
             dgvList.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
             dgvList.Columns[6].HeaderText = "Remarks";
         }
        /// <summary>
        /// Loads the header of one issue into the form. Fields are read by position from `Select
        /// *`, so every index depends on the table's column order. Position 0 is never read.
        /// </summary>
        private void fillStockIssue(string BlNo)
        {
            try
            {
                // If no row matches, `dt.Rows[0]` throws and the empty catch swallows it. The form
                // then keeps its previous values without any message.
                SQL = " Select * from tStockIssue where StiStIssueNo='" + BlNo.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = SelectionQuery(SQL);
                txtSno.Text = dt.Rows[0][1].ToString();
                txtStIssueNo.Text = dt.Rows[0][2].ToString();
                dtpStIssueDate.Value = Convert.ToDateTime(dt.Rows[0][3]);
                CodeParty = dt.Rows[0][4].ToString();
                txtChallanNo.Text = dt.Rows[0][5].ToString();
                dtpChallanDate.Value = Convert.ToDateTime(dt.Rows[0][6]);
                // The transporter is stored as a code at position 7 and shown by name.
                cbTransporter.Text = GeneralClass.FindCode("Select Transporter from mTransporter where TptCode='" + dt.Rows[0][7].ToString().Replace("'", "''") + "'", "mTransporter");
                txtWayBill.Text = dt.Rows[0][8].ToString();
                txtCase.Text = dt.Rows[0][9].ToString();
                txtWeight.Text = dt.Rows[0][10].ToString();
                txtLRNo.Text = dt.Rows[0][11].ToString();
                dtpLRDate.Value = Convert.ToDateTime(dt.Rows[0][12]);
                txtRemarks.Text = dt.Rows[0][13].ToString();
                txtDiscountPer.Text = dt.Rows[0][14].ToString();
                txtDiscountBill.Text = dt.Rows[0][15].ToString();
                txtTotalAmount.Text  = dt.Rows[0][16].ToString();
                txtExcise.Text = dt.Rows[0][17].ToString();
                txtTax.Text = dt.Rows[0][18].ToString();
                txtFreight.Text = dt.Rows[0][19].ToString();
                txtOther.Text = dt.Rows[0][20].ToString();
                txtMisc.Text = dt.Rows[0][21].ToString();
                txtRound.Text = dt.Rows[0][22].ToString();
                txtGrand.Text = dt.Rows[0][23].ToString();
                // The bill-level excise and tax combo boxes are restored only for the "BILL" tax
                // type. `IndexOf` returns -1 for a name not in the list, which leaves the combo
                // with no selection.
                if (GeneralClass.CompTaxType == "BILL")  
                {
                string exciseName=GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + dt.Rows[0][24].ToString().Replace("'", "''") + "'", "mExcise");
                cbExcise.SelectedIndex = cbExcise.Items. IndexOf(exciseName);

                string taxName;
                taxName=GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + dt.Rows[0][25].ToString().Replace("'", "''") + "'", "mTax");
                cbTax.SelectedIndex = cbTax.Items.IndexOf(taxName);
                }
                
                // Freight, other and misc charges each store a ledger code, which is shown as that
                // ledger's party name.
                cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dt.Rows[0][26].ToString().Replace("'", "''") + "'", "mLedger");
                cbOther.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dt.Rows[0][27].ToString().Replace("'", "''") + "'", "mLedger");
                cbMisc.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dt.Rows[0][28].ToString().Replace("'", "''") + "'", "mLedger");
                txtCashParty.Text = dt.Rows[0][29].ToString();
                txtCashAddress.Text = dt.Rows[0][30].ToString();
                // The issue type is read by column name rather than by position.
                cbInvoiceType.Text = dt.Rows[0]["StiIssueType"].ToString().Trim();
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + CodeParty.Replace("'", "''") + "'", "mLedger");
                // The store-transfer panel is shown for the three store movement types.
                if (cbInvoiceType.Text.Trim().Equals("StoreTrans") || cbInvoiceType.Text.Trim().Equals("StockIssue") || cbInvoiceType.Text.Trim().Equals("FinishTran"))
                    pnlStoreTransfer.Visible = true;
               
                dtpStIssueDate.Focus();   
                pnlLedger.Visible=false;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Rebuilds the detail lines of an issue in `dgv1`. There are two paths, chosen by a
        /// setting string. With stock effect, the query also joins the product ledger to bring back
        /// purchase rate, cost and manufacturer. Tax, excise and store names then come from the
        /// in-memory tables. Without stock effect, each name is looked up in the database row by
        /// row, and the purchase fields are set to zero.
        /// </summary>
        private void fillModifiedGrid(string BlNo)
        {
            try
            {
                if (GeneralClass.StockEffectInStockIssueReqrd == "True")
                {
                    // The ledger join matches on issue number, product and batch. `Distinct`
                    // collapses rows that the join would repeat.
                    SQL = " Select Distinct StiSerial, CompanyMkt, Product, Unit, StiBatch, StiMfg, StiExp, StiQty, StiFree, StiDisc, StiMRP, StiRate,  StiAmount, StiExcCode, StiExciseAmt, StiTaxCode, StiTaxAmt, StiPrdCode, StiRemark1, StiRemark2, StiAmtWoTax, StiAmtWoExc, StiStoreFrom,  StiStoreTo, PackSize, PrdlPurRate, PrdlCost, PrdlMfgBy from tStockIssueDetail join V_ProMas on tStockIssueDetail.StiPrdCode=V_ProMas.PrdCode  Join tProductLedger on tStockIssueDetail.StiStIssueNo=tProductLedger.PrdlTranNo and  tStockIssueDetail.StiPrdCode=tProductLedger.PrdlPrdCode and tStockIssueDetail.StiBatch = tProductLedger.PrdlBatchNo Where StiStIssueNo='" + BlNo.Replace("'", "''") + "' and tStockIssueDetail.CompId='" + GeneralClass.CompID + "' and  tStockIssueDetail.FnYrCode='" + GeneralClass.FnYrCode + "'  Order By StiSerial ";

                    DataTable dt = SelectionQuery(SQL);
                    rowcount = dt.Rows.Count;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Values are written to row `i`, which lines up with the i-th result only
                        // when `dgv1` holds no earlier rows.
                        dgv1.Rows.Add();

                        dgv1.Rows[i].Cells[(int)StockIssueEn.SrNo].Value = dt.Rows[i][0];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Company].Value = dt.Rows[i][1].ToString();
                        // The product is shown as "Name - PackSize", using the pack size at
                        // position 24.
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Product].Value = dt.Rows[i][2].ToString() + " - " + dt.Rows[i][24].ToString();
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Unit].Value = dt.Rows[i][3];

                        dgv1.Rows[i].Cells[(int)StockIssueEn.Batch].Value = dt.Rows[i][4];

                        DateTime Mfg = Convert.ToDateTime(dt.Rows[i][5]);
                        // Only month and year are kept, with no leading zero. Month 3, for
                        // example, shows as "3/" followed by the year.
                        dgv1.Rows[i].Cells[(int)StockIssueEn.MfgDate].Value = Mfg.Month + "/" + Mfg.Year;
                        DateTime Exp = Convert.ToDateTime(dt.Rows[i][6]);
                        dgv1.Rows[i].Cells[(int)StockIssueEn.ExpDate].Value = Exp.Month + "/" + Exp.Year;

                        dgv1.Rows[i].Cells[(int)StockIssueEn.Qty].Value = dt.Rows[i][7];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Free].Value = dt.Rows[i][8];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.DiscPer].Value = dt.Rows[i][9];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.MRP].Value = dt.Rows[i][10];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Rate].Value = dt.Rows[i][11];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Amount].Value = dt.Rows[i][12];
                        
                        try
                        {
                            // `First()` throws when no tax code matches. The catch then leaves the
                            // cell empty instead of stopping the load.
                            dgv1.Rows[i].Cells[(int)StockIssueEn.TaxApp].Value =
                                dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString().Trim() == dt.Rows[i]["StiTaxCode"].ToString().Trim()).Select(d => d["TaxName"]).First().ToString();
                        }
                        catch (Exception)
                        { 
                            dgv1.Rows[i].Cells[(int)StockIssueEn.TaxApp].Value ="";
                        }
                        try
                        {
                            dgv1.Rows[i].Cells[(int)StockIssueEn.ExciseApp].Value =
                                dtExcMasters.AsEnumerable().Where(d => d["ExcCode"].ToString().Trim() == dt.Rows[i]["StiExcCode"].ToString().Trim()).Select(d => d["ExciseName"]).First().ToString();
                        }
                        catch (Exception)
                        { 
                            dgv1.Rows[i].Cells[(int)StockIssueEn.ExciseApp].Value = ""; 
                        }
                        // `TaxOn` and `ExciseOn` receive the stored tax amount (position 16) and
                        // excise amount (position 14).
                        dgv1.Rows[i].Cells[(int)StockIssueEn.TaxOn].Value = dt.Rows[i][16];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.ExciseOn].Value = dt.Rows[i][14];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Code].Value = dt.Rows[i][17];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Remark1].Value = dt.Rows[i][18];

                        dgv1.Rows[i].Cells[(int)StockIssueEn.Remark2].Value = dt.Rows[i][19];
                        // Positions 20 and 21 hold the amounts without tax and without excise.
                        dgv1.Rows[i].Cells[(int)StockIssueEn.OriginalTaxOn].Value = dt.Rows[i][20];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.OriginalExcOn].Value = dt.Rows[i][21];
                        try
                        {
                            // Store codes are turned into names through `dtStores`. A code with no
                            // match leaves an empty cell.
                            dgv1.Rows[i].Cells[(int)StockIssueEn.FromStore].Value = dtStores.AsEnumerable().Where(d => d["StorCode"].ToString().Trim() == dt.Rows[i]["StiStoreFrom"].ToString().Trim()).Select(d => d["Store"].ToString()).First();
                        }
                        catch (Exception)
                        {
                            dgv1.Rows[i].Cells[(int)StockIssueEn.FromStore].Value = "";
                        }
                        try
                        {
                            dgv1.Rows[i].Cells[(int)StockIssueEn.ToStore].Value = dtStores.AsEnumerable().Where(d => d["StorCode"].ToString().Trim() == dt.Rows[i]["StiStoreTo"].ToString().Trim()).Select(d => d["Store"].ToString()).First();
                        }
                        catch (Exception)
                        { dgv1.Rows[i].Cells[(int)StockIssueEn.ToStore].Value = ""; }

                        // Positions 25 to 27 exist only in this joined query, which is why the
                        // other path fills these cells with zero or empty values.
                        dgv1.Rows[i].Cells[(int)StockIssueEn.PurchaseRate].Value = dt.Rows[i][25];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.PurchaseCost].Value = dt.Rows[i][26];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.ManufacturerCode].Value = dt.Rows[i][27];
                    }
                    // For store movement types, the header store combo boxes take their values
                    // from the first line. This uses whatever invoice type the form shows at this
                    // point, because `OpenStIssue` calls this before `fillStockIssue`.
                    if (cbInvoiceType.Text.Trim().Equals("StoreTrans") || cbInvoiceType.Text.Trim().Equals("StockIssue") || cbInvoiceType.Text.Trim().Equals("FinishTran"))
                    {
                        cbFromStore.Text = dgv1.Rows[0].Cells[(int)StockIssueEn.FromStore].Value.ToString();
                        cbToStore.Text = dgv1.Rows[0].Cells[(int)StockIssueEn.ToStore].Value.ToString();
                    }
                }
                else
                {
                    SQL = " Select Distinct StiSerial, CompanyMkt, Product, Unit, StiBatch, StiMfg, StiExp, StiQty, StiFree, StiDisc, StiMRP, StiRate,  StiAmount, StiExcCode, StiExciseAmt, StiTaxCode, StiTaxAmt, StiPrdCode, StiRemark1, StiRemark2, StiAmtWoTax, StiAmtWoExc, StiStoreFrom,  StiStoreTo, PackSize from tStockIssueDetail join V_ProMas on tStockIssueDetail.StiPrdCode=V_ProMas.PrdCode  Where StiStIssueNo='" + BlNo.Replace("'", "''") + "' and tStockIssueDetail.CompId='" + GeneralClass.CompID + "' and  tStockIssueDetail.FnYrCode='" + GeneralClass.FnYrCode + "'  Order By StiSerial ";

                    DataTable dt = SelectionQuery(SQL);
                    rowcount = dt.Rows.Count;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dgv1.Rows.Add();

                        dgv1.Rows[i].Cells[(int)StockIssueEn.SrNo].Value = dt.Rows[i][0];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Company].Value = dt.Rows[i][1].ToString();
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Product].Value = dt.Rows[i][2].ToString() + " - " + dt.Rows[i][24].ToString();
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Unit].Value = dt.Rows[i][3];

                        dgv1.Rows[i].Cells[(int)StockIssueEn.Batch].Value = dt.Rows[i][4];

                        DateTime Mfg = Convert.ToDateTime(dt.Rows[i][5]);
                        dgv1.Rows[i].Cells[(int)StockIssueEn.MfgDate].Value = Mfg.Month + "/" + Mfg.Year;
                        DateTime Exp = Convert.ToDateTime(dt.Rows[i][6]);
                        dgv1.Rows[i].Cells[(int)StockIssueEn.ExpDate].Value = Exp.Month + "/" + Exp.Year;

                        dgv1.Rows[i].Cells[(int)StockIssueEn.Qty].Value = dt.Rows[i][7];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Free].Value = dt.Rows[i][8];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.DiscPer].Value = dt.Rows[i][9];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.MRP].Value = dt.Rows[i][10];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Rate].Value = dt.Rows[i][11];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Amount].Value = dt.Rows[i][12];
                        // This path does one database lookup per code per row instead of using the
                        // cached tables.
                        dgv1.Rows[i].Cells[(int)StockIssueEn.TaxApp].Value = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + dt.Rows[i][15].ToString().Replace("'", "''") + "'", "mTax");
                        dgv1.Rows[i].Cells[(int)StockIssueEn.TaxOn].Value = dt.Rows[i][16];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.ExciseApp].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + dt.Rows[i][13].ToString().Replace("'", "''") + "'", "mExcise");
                        dgv1.Rows[i].Cells[(int)StockIssueEn.ExciseOn].Value = dt.Rows[i][14];

                        dgv1.Rows[i].Cells[(int)StockIssueEn.Code].Value = dt.Rows[i][17];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.Remark1].Value = dt.Rows[i][18];

                        dgv1.Rows[i].Cells[(int)StockIssueEn.Remark2].Value = dt.Rows[i][19];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.OriginalTaxOn].Value = dt.Rows[i][20];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.OriginalExcOn].Value = dt.Rows[i][21];
                        dgv1.Rows[i].Cells[(int)StockIssueEn.FromStore].Value = GeneralClass.FindCode("Select Store from mStore Where StorCode='" + dt.Rows[i][22].ToString().Replace("'", "''") + "' ", "mStore");
                        dgv1.Rows[i].Cells[(int)StockIssueEn.ToStore].Value = GeneralClass.FindCode("Select Store from mStore Where StorCode='" + dt.Rows[i][23].ToString().Replace("'", "''") + "' ", "mStore");
                        // With no product ledger join there is no purchase data, so the rate and
                        // cost are zero and the manufacturer is empty.
                        dgv1.Rows[i].Cells[(int)StockIssueEn.PurchaseRate].Value = 0;
                        dgv1.Rows[i].Cells[(int)StockIssueEn.PurchaseCost].Value = 0;
                        dgv1.Rows[i].Cells[(int)StockIssueEn.ManufacturerCode].Value = "";
                    }
                }
            }

            catch (Exception ex)
            {
                // Any failure stops the load partway. Lines already added stay in the grid.
                MessageBox.Show(ex.Message, "Error in Open", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens a saved issue for editing. Tax and excise sources are filled first, then the
        /// detail lines, then the header. The per-issue tax and excise breakdown is loaded only
        /// when tax is charged per product. Invoice type and pay type are locked afterwards, so
        /// they can't change on an existing issue.
        /// </summary>
        private void OpenStIssue(string BlNo)
        {
           
            fillTax();
            fillExcise();
            fillModifiedGrid(BlNo);
            fillStockIssue(BlNo);
            if (GeneralClass.CompTaxType == "PROD")  
            {
                fillTaxGrid(BlNo);
                fillExciseGrid(BlNo);
            }
            dgvList.Visible = false;
            pnlLedger.Visible = false;
            StatusCheck = true;
            cbInvoiceType.Enabled = false;
            cbPayType.Enabled = false;
           
        }
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The issue number is taken from the first column of the selected row, which
            // `fillGrid` sets to the issue number.
            OpenStIssue(dgvList.CurrentRow.Cells[0].Value.ToString());
        }
        /// <summary>
        /// Loads the saved tax breakdown of an issue into `dgvTaxDetails`, reading by position: tax
        /// code at 3 and its two values at 4 and 5.
        /// </summary>
        private void fillTaxGrid(string BlNo)
        {
            try
            {
                SQL = " Select * from tTaxStIssue where StiTaxStIssueNo='" + BlNo.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "'  Order By StiTaxSerial";
                DataTable dt = SelectionQuery(SQL);
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvTaxDetails.Rows.Add();

                    dgvTaxDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select TaxName from mTax Where TaxCode='" + dt.Rows[i][3].ToString().Replace("'", "''") + "'", "mTax");
                    dgvTaxDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                    dgvTaxDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];
                    // `Taxes` holds a tax name in column 0. The entry whose name equals this row's
                    // name gets columns 1 and 2 from the row. Names with no matching entry update
                    // nothing.
                    for (int j = 0; j < NoOfTaxes; j++)
                    {
                        // A null name in `Taxes` would throw here. The outer catch would then show
                        // the message and stop filling the remaining rows.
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
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Mirrors `fillTaxGrid` for excise: it fills `dgvExciseDetails` by position and copies the
        /// values into the matching `Excises` entry.
        /// </summary>
        private void fillExciseGrid(string BlNo)
        {
            try
            {
                SQL = " Select * from tExcStIssue where StiExcStIssueNo='" + BlNo.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' order by StiExcSerial" ;
                DataTable dt = SelectionQuery(SQL);
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvExciseDetails.Rows.Add();

                    dgvExciseDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + dt.Rows[i][3].ToString().Replace("'", "''") + "'", "mExcise");
                    dgvExciseDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                    dgvExciseDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];
                    // Only the entry whose name in column 0 equals the row's excise name is
                    // updated, within the first `NoOfExcise` entries.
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
        #endregion

        private void cbProductTax_Leave(object sender, EventArgs e)
        {
            // Looks up the percentage for the tax name typed or selected in `cbProductTax`.
            txtProductTax.Text=GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbProductTax.Text.Replace("'", "''") + "'", "mTax");
        }
    }
}
