/*
 * Handles product entry on the sale form: on Enter in the product box or grid it loads the
 * product's tax, excise and M.R.P. details, warns about H1-scheduled drugs and low stock, sets a
 * sale rate and fills the batch grid. Rates come from M.R.P. divided by box quantity or from
 * fillSaleRate, which walks a fixed order of rate tables; fillSaleScheme splits a quantity into
 * charged and free units by the first deal found. The methods share form fields, chiefly CodePrd,
 * CodeParty and PrdSerNoReq, so CodePrd must hold the chosen product before any fill method runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;

namespace DRATAVIO
{
    ///////////////////////
    /// Form Name : frmSalePerforma
    /// Function  : To calculate Sale Module Details
    public partial class frmSalePerforma : System.Windows.Forms.Form
        , DRATAVIO.ICommon
    {

        #region "Functions"


        #region txtProduct_KeyPress - Event
        /// Function Name : txtProduct_KeyPress
        /// Arguments     : EventArgs
        /// Action        : Used to call function fillBatch()
        private void txtProduct_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only Enter confirms the product; the one other key handled is '(' at the end, which
            // moves focus to the party grid.
            if (e.KeyChar == (char)System.Windows.Forms.Keys.Return)
            {
                // The box text is replaced by PrdName, so the name picked earlier wins over
                // whatever was typed; an empty PrdName therefore leads straight to the warning
                // below.
                txtProduct.Text = PrdName;
                // A lone '-' counts as no selection, the same as blank text.
                if (txtProduct.Text.Trim() == "" || txtProduct.Text.Trim() == "-")
                {
                    System.Windows.Forms.MessageBox.Show("You Have Not Selected Any Product", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    txtProduct.Focus(); 
                }
                else
                {

                    // Loads tax, excise, M.R.P., the serial-number flag and the product name from
                    // V_ProMas for the product held in CodePrd; it also rewrites txtProduct.Text
                    // and CodePrd from the row it reads.
                    fillProductDetails(CodePrd);

                    // Entry type index 0 takes the full path with batch list and stock checks; any
                    // other entry type just hides the product list and sends focus to the batch
                    // number box.
                    if (cbEntryType.SelectedIndex == 0)
                    {

                        // The product's Schedule value is compared exactly with "H1"; any other
                        // text, including a different letter case, shows no warning.
                        string S1 = GeneralClass.FindCode("Select Schedule from mProduct where PrdCode='" + EscapeQuotes(CodePrd) + "' ","mProduct");

                        if (S1.CompareTo("H1") == 0)
                            System.Windows.Forms.MessageBox.Show("Scheduled H1 Drug, '" + PrdName + "' Please Reconfirm Prescription of RMP", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                        dgvProductDetails.Visible = false;// Hide Product List
                        // The text here is the name written by fillProductDetails, or PrdName if
                        // that method stopped early on an error.
                        if (txtProduct.Text != "")
                        {
                            dgvBatchDetails.Visible = true; // Show Batch List
                            // A company named BUNDLE (any case, surrounding spaces ignored) gets
                            // no batch query: the invoice number is copied into the batch number
                            // box and focus goes straight to quantity.
                            if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                                fillBatch(); //Fill Batch from My SQL Query
                            else
                            {
                                txtBatchNo.Text = txtInvoice.Text;
                                // Column 3 of the product grid's current row is read as the
                                // available quantity; the same column feeds the minimum-level
                                // check below.
                                txtAvlQty.Text = dgvProductDetails.CurrentRow.Cells[3].Value.ToString();
                                dgvBatchDetails.Visible = false;
                                txtQty.Focus();
                            }
                        }
                        else
                            dgvBatchDetails.Visible = false;

                        // Both the global setting and the product's own flag must be the exact
                        // text "True"; then the batch list is hidden and focus goes to quantity,
                        // overriding the visibility set above.
                        if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
                        {
                            txtQty.Focus();
                            dgvBatchDetails.Visible = false;
                        }
                        else
                        {
                            // Otherwise focus moves to the batch list shown above so a batch row
                            // can be picked next.
                            dgvBatchDetails.Focus(); // Focus on Batch List
                        }
                        //****************** Product Min. Level ***********
                        try
                        {
                            // MinQty of 0 turns the check off. Example: MinQty 10 and grid stock 6
                            // shows "Product Crossed Min. Level = 10"; stock of 10 or more shows
                            // nothing, as the test is strictly less than.
                            string S2 = GeneralClass.FindCode("Select MinQty from mProduct Where PrdCode='" + EscapeQuotes(CodePrd) + "'","mProduct");
                            // A blank or non-numeric MinQty or stock cell throws in
                            // Convert.ToSingle, and the empty catch skips the warning without any
                            // message.
                            if (Convert.ToSingle(S2) != 0)
                            {
                                if (Convert.ToSingle(dgvProductDetails.CurrentRow.Cells[3].Value) < Convert.ToSingle(S2))
                                    System.Windows.Forms.MessageBox.Show("Product Crossed Min. Level = " + S2);
                            }
                        }
                        catch (Exception ex1) {}
                    }
                    else
                    {
                        // Other entry types skip batch selection and go to the batch number box
                        // for manual entry.
                        dgvProductDetails.Visible = false;
                        txtBatchNo.Focus();
                    }
                }
            }
            else if (e.KeyChar == '(')
                dgvPartyDetails.Focus();

        }
        #endregion

        #region txtProduct_Leave - Event

        /// <summary>
        /// On leaving the product box, sets txtRate for the chosen product. Invoice type 0 prices
        /// by M.R.P. per box unit; other invoice types use fillSaleRate, or for a BUNDLE company
        /// the bundle's own sale rate. Any exception, such as a non-numeric M.R.P., is shown in a
        /// message box and leaves txtRate as it was.
        /// </summary>
        private void txtProduct_Leave(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when the box is blank, so leaving an empty product box keeps the
                // previous rate.
                if (txtProduct.Text.Trim() != "")
                {
                    if (cbInvoiceType.SelectedIndex == 0)
                    {
                        string S3 = GeneralClass.FindCode("Select QtyBox from mProduct where PrdCode='" + EscapeQuotes(CodePrd) + "' ", "mProduct");
                        // Example: M.R.P. 120 with QtyBox 10 gives a rate of 12. txtMRP must
                        // already hold this product's M.R.P., which fillProductDetails writes when
                        // Enter is pressed.
                        txtRate.Text = (Convert.ToSingle(txtMRP.Text) / Convert.ToSingle(S3)).ToString();
                    }
                    else
                    {
                        // Same rule as in the grid handler: BUNDLE companies read BprdSaleRate
                        // from mBundleProduct instead of walking the rate tables.
                        if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                            fillSaleRate();
                        else
                            txtRate.Text = GeneralClass.FindCode("Select BprdSaleRate from mBundleProduct Where BprdCode='" + EscapeQuotes(CodePrd) + "' ","mBundleProduct");
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal built by
        /// string concatenation; for example a'b becomes a''b. Null comes back as null, which
        /// string concatenation then treats as empty text.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region fillProductDetails
        /// <summary>
        /// Reads one V_ProMas row for the product and copies its columns into the form: unit, tax
        /// and excise settings with their names and percentages looked up in mTax and mExcise,
        /// M.R.P., the product label, the serial-number flag and the product code as stored. The
        /// query is keyed on the CodePrd field. If no row exists, Rows[0] throws and the empty
        /// catch leaves every control unchanged.
        /// </summary>
        private void fillProductDetails(string PRDCODE)
        {
            try
            {
                SQL = " Select PrdCode, Unit, PackSize, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS, Mrp, Product, SerialNo from V_ProMas where PrdCode = '" + EscapeQuotes(CodePrd) + "' ";
                // The column order of this select fixes the indexes read below: 0 code, 1 unit, 2
                // pack size, 3 to 5 tax settings, 6 to 8 excise settings, 9 M.R.P., 10 product
                // name, 11 serial-number flag.
                DataTable rdr = SelectionQuery(SQL);
		
                Unit = rdr.Rows[0][1].ToString();

                 // The tax code is kept in CodeOfPrdTax and drives two further lookups, the tax
                 // name for the combo box and its percentage for the text box.
                 CodeOfPrdTax = rdr.Rows[0][3].ToString() ;
                 cbProductTax.Text = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + EscapeQuotes(CodeOfPrdTax) + "'","mTax");
                 txtProductTax.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxCode='" + EscapeQuotes(CodeOfPrdTax) + "'","mTax");
                 cbTaxOn.Text = rdr.Rows[0][4].ToString() ;
                 cbTaxMrpType.Text = rdr.Rows[0][5].ToString();

                 // Excise follows the same pattern as tax: code kept in CodeOfPrdExc, then name
                 // and percentage looked up in mExcise.
                 CodeOfPrdExc = rdr.Rows[0][6].ToString();
                 cbProductExcise.Text = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + EscapeQuotes(CodeOfPrdExc) + "'","mExcise");
                 txtProductExcise.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExcCode='" + EscapeQuotes(CodeOfPrdExc) + "'","mExcise");
                 cbExciseOn.Text = rdr.Rows[0][7].ToString();
                 cbExciseMRPType.Text = rdr.Rows[0][8].ToString();

                 txtMRP.Text = rdr.Rows[0][9].ToString();
                 // A missing M.R.P. is shown as 0.00 so later rate arithmetic that converts txtMRP
                 // to a number has a value to work with.
                 if (txtMRP.Text == "")
                     txtMRP.Text = "0.00";
                 // The label joins product name and pack size with " - ".
                 lblProductWithPack.Text = rdr.Rows[0][10].ToString() + " - " + rdr.Rows[0][2].ToString();
                 
                 txtProduct.Text = rdr.Rows[0][10].ToString();
                 // Read back by the serial-number checks in both key handlers and in fillBatch.
                 PrdSerNoReq = rdr.Rows[0][11].ToString();

                 // CodePrd is overwritten with the code as the view stores it, so later queries
                 // use that exact text.
                 CodePrd = rdr.Rows[0][0].ToString(); 

            }
            catch (Exception ex) {  }
        }
        #endregion
        #region fillSaleRate
        /// Function Name : fillSaleRate
        /// Arguments     : None
        /// Action        : To fill Sale Rate
        private void fillSaleRate()
        {
            // Chooses txtRate, and in one case txtDisc, for CodePrd. With trade rates required,
            // the purchase trade rate of the current batch is used, falling back to the
            // opening-stock rate; otherwise the product master rate is set first and then replaced
            // by the first of date-wise, party-wise or product-wise rates that has rows, with the
            // master rate read again when none do. When a query returns several rows, the last one
            // read wins. Any exception ends the method silently, keeping whatever txtRate held by
            // then.
            try
            {
                // Builds year-month-day without zero padding, so a month or day below 10 appears
                // as one digit; this text is compared against DwrFromDate and DwrToDate in the
                // date-wise query.
                string D1 = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;

                //Constant query---
                CodeParty = GeneralClass.FindCode("Select LdgCode from V_ParMas where Party='" + txtParty.Text.Replace("'", "''") + "'","V_ParMas");

                //Constant query---
                string SaleRateType = GeneralClass.FindCode("Select SaleRate from mLedger where LdgCode='" + EscapeQuotes(CodeParty) + "'","mLedger");

                // CodeParty is resolved from the party name in txtParty and kept in the form
                // field; SaleRateType is the party ledger's SaleRate value, used only to name the
                // product-wise column. The setting must be the exact text "True".
                if (GeneralClass.TradeRateReqrd == "True")
                {
                    //1.Purchase Trade--
                    string cmdstr = " Select PurTradeRate from tPurchaseDetail where PurPrdCode=? and PurBatch=? "  ;
                    // OleDb binds positional ? markers, so parameters must be added in the same
                    // order as the markers; the @ names are not matched against anything.
                    OleDbCommand cmdTradeRate = new OleDbCommand(cmdstr, GeneralClass.con);
                    cmdTradeRate.CommandType = CommandType.Text;
                    cmdTradeRate.Parameters.AddWithValue("@PurPrdCode", CodePrd);
                    cmdTradeRate.Parameters.AddWithValue("@PurBatch", txtBatchNo.Text);
                    OleDbDataReader rdrTradeRate = cmdTradeRate.ExecuteReader();
                    // Only a positive trade rate replaces txtRate; with several purchase rows for
                    // the batch, the last positive one read is kept, and if all are zero or less
                    // txtRate is untouched.
                    if (rdrTradeRate.HasRows)
                    {
                        while (rdrTradeRate.Read())
                        {
                            if (Convert.ToSingle(rdrTradeRate.GetValue(0)) > 0)
                                txtRate.Text = rdrTradeRate.GetValue(0).ToString();
                        }
                    }
                    else
                    {
                        //2.OP Stock Rate--
                        string cmdstr2 = " Select SaleRate from mOpStock Where PrdCode=? and BatchNo=? ";
                        // Reached only when the batch has no purchase rows at all; a purchase row
                        // with a zero rate does not fall through to the opening-stock rate.
                        OleDbCommand cmdTradeRate2 = new OleDbCommand(cmdstr2, GeneralClass.con);
                        cmdTradeRate2.CommandType = CommandType.Text;
                        cmdTradeRate2.Parameters.AddWithValue("@PrdCode", CodePrd);
                        cmdTradeRate2.Parameters.AddWithValue("@BatchNo", txtBatchNo.Text);
                        OleDbDataReader rdrTradeRate2 = cmdTradeRate2.ExecuteReader();
                        if (rdrTradeRate2.HasRows)
                        {
                            while (rdrTradeRate2.Read())
                            {
                                // As with purchases, only positive opening-stock rates replace
                                // txtRate.
                                if (Convert.ToSingle(rdrTradeRate2.GetValue(0)) > 0)
                                    txtRate.Text = rdrTradeRate2.GetValue(0).ToString();
                            }
                        }
                    }
                        

                }
                else
                {
                    //--- Master Rates ---

                    //1.Product Master
                    string cmdstr = "Select SaleRate from V_ProMas where PrdCode=? ";
                    // The product master sale rate is written first as the base rate; the
                    // date-wise block below may overwrite it.
                    OleDbCommand cmdProdStock = new OleDbCommand(cmdstr, GeneralClass.con);
                    cmdProdStock.CommandType = CommandType.Text;
                    cmdProdStock.Parameters.AddWithValue("@PrdCode", CodePrd);
                    OleDbDataReader rdrProdStock = cmdProdStock.ExecuteReader();
                    if (rdrProdStock.HasRows)
                    {
                        while (rdrProdStock.Read())
                        {
                            txtRate.Text = rdrProdStock.GetValue(0).ToString();
                        }
                    }

                    //2.Date Wise
                    string cmdstr1 = "Select DwrRate from mDateWiseRate where DwrPrdCode=? and DwrFromDate <='" + D1 + "'  and DwrToDate >='" + D1 + "' ";
                    // The invoice date text is concatenated into the SQL, while the product code
                    // goes in as the single ? parameter. Any row whose range covers the invoice
                    // date sets the rate, and the party-wise and product-wise steps are then
                    // skipped.
                    OleDbCommand cmdDtWiseRate = new OleDbCommand(cmdstr1, GeneralClass.con);
                    cmdDtWiseRate.CommandType = CommandType.Text;
                    cmdDtWiseRate.Parameters.AddWithValue("@DwrPrdCode", CodePrd);
                    OleDbDataReader rdrDtWiseRate = cmdDtWiseRate.ExecuteReader();
                    if (rdrDtWiseRate.HasRows)
                    {
                        while (rdrDtWiseRate.Read())
                        {
                            txtRate.Text = rdrDtWiseRate.GetValue(0).ToString();
                        }
                    }

                    //3. Party Wise
                    else
                    {

                        // Party-wise rate for this product and the party in CodeParty, tried only
                        // when no date-wise row matched.
                        string cmdstr2 = "Select PwrRate from mPartyWiseRate where PwrPrdCode=? and PwrLdgCode=? ";
                        OleDbCommand cmdPartyWiseRate = new OleDbCommand(cmdstr2, GeneralClass.con);
                        cmdPartyWiseRate.CommandType = CommandType.Text;
                        cmdPartyWiseRate.Parameters.AddWithValue("@PwrPrdCode", CodePrd);
                        cmdPartyWiseRate.Parameters.AddWithValue("@PwrLdgCode", CodeParty);
                        OleDbDataReader rdrPartyWiseRate = cmdPartyWiseRate.ExecuteReader();
                        if (rdrPartyWiseRate.HasRows)
                        {
                            while (rdrPartyWiseRate.Read())
                            {
                                txtRate.Text = rdrPartyWiseRate.GetValue(0).ToString();
                            }
                        }

                        //4. Product Wise
                        else
                        {

                            // The column name is built as "ProdWr" followed by the party's
                            // SaleRate value, so each party reads the product-wise column named
                            // for its rate type. If no such column exists, ExecuteReader throws
                            // and the catch keeps the master rate set in step 1.
                            string SRType = "ProdWr" + SaleRateType + " ";
                            string cmdstr3 = "Select " + SRType + " , ProdWrDisc from mProductWiseRate where ProdwrPrdCode=? " ;
                            OleDbCommand cmdProductWiseRate = new OleDbCommand(cmdstr3, GeneralClass.con);
                            cmdProductWiseRate.CommandType = CommandType.Text;
                            cmdProductWiseRate.Parameters.AddWithValue("@ProdwrPrdCode", CodePrd);
                            OleDbDataReader rdrProductWiseRate = cmdProductWiseRate.ExecuteReader();
                            if (rdrProductWiseRate.HasRows)
                            {
                                while (rdrProductWiseRate.Read())
                                {
                                    // The product-wise discount in the second column is also
                                    // copied into txtDisc; no other rate source in this method
                                    // touches the discount.
                                    txtRate.Text = rdrProductWiseRate.GetValue(0).ToString();
                                    txtDisc.Text = rdrProductWiseRate.GetValue(1).ToString();
                                }
                            }
                            else
                            {
                                // With no date-wise, party-wise or product-wise rows, the master
                                // rate is read again, giving the same value set in step 1.
                                string cmdstr5 = "Select SaleRate from V_ProMas where PrdCode=? ";
                                OleDbCommand cmdProdStock5 = new OleDbCommand(cmdstr5, GeneralClass.con);
                                cmdProdStock5.CommandType = CommandType.Text;
                                cmdProdStock5.Parameters.AddWithValue("@PrdCode", CodePrd);
                                OleDbDataReader rdrProdStock5 = cmdProdStock5.ExecuteReader();
                                if (rdrProdStock5.HasRows)
                                {
                                    while (rdrProdStock5.Read())
                                    {
                                        txtRate.Text = rdrProdStock5.GetValue(0).ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
        #endregion
        #region fillSaleScheme
        /// Function Name : fillSaleScheme
        /// Arguments     : None
        /// Action        : To fill Sale Scheme
        private void fillSaleScheme()
        {
            // Splits the quantity in txtQty into charged and free units using the first deal
            // found, trying date-wise, then party-wise, then product-wise deals for CodePrd. A
            // source is passed over when it has no rows or its deal quantity is 0. Both txtFree
            // and txtQty are rewritten, so txtQty must hold the full count beforehand, and any
            // exception ends the method silently.
            try
            {

                // Same unpadded year-month-day text as in fillSaleRate, matched against the
                // date-wise validity range.
                string D1 = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;

                //Constant query---
                CodeParty = GeneralClass.FindCode("Select LdgCode from V_ParMas where Party='" + txtParty.Text.Replace("'", "''") + "'","V_ParMas");

                //THIS IS FOR SALE SCHEMES 

               
                //1. Date Wise
                string cmdstr1 = "Select DwrDealQty,DwrDealFree from mDateWiseRate where DwrPrdCode=? and DwrFromDate <='" + D1 + "'  and DwrToDate >='" + D1 + "' ";
                // CodeParty, refreshed just above from txtParty, is needed by the party-wise deal
                // queries further down.
                OleDbCommand cmdDtWiseScheme = new OleDbCommand(cmdstr1, GeneralClass.con);
                cmdDtWiseScheme.CommandType = CommandType.Text;
                cmdDtWiseScheme.Parameters.AddWithValue("@DwrPrdCode", CodePrd);
                OleDbDataReader rdrDtWiseScheme = cmdDtWiseScheme.ExecuteReader();
                if (rdrDtWiseScheme.HasRows)
                {
                    // Every row read applies its deal to the current txtQty, so two matching
                    // date-wise rows would split an already reduced quantity a second time.
                    while (rdrDtWiseScheme.Read())
                    {
                        // A non-zero deal quantity applies the date-wise deal; a zero one hands
                        // over to the party-wise and product-wise deals inside this loop.
                        if (Convert.ToSingle(rdrDtWiseScheme.GetValue(0)) != 0)
                        {
                            int x = Convert.ToInt32(rdrDtWiseScheme.GetValue(0));
                            int y = Convert.ToInt32(rdrDtWiseScheme.GetValue(1));
                            // Integer division counts whole deal blocks of x+y units and grants y
                            // free per block. Example: deal 10+2 and quantity 26 gives 26/12 = 2
                            // blocks, so 4 free; a quantity under 12 gives 0 free.
                            txtFree.Text = ((Convert.ToInt32(txtQty.Text) / (x + y)) * y).ToString();
                            // The free units are taken out of the entered quantity, so charged
                            // plus free still equals what was typed; in the example txtQty becomes
                            // 22.
                            txtQty.Text = (Convert.ToInt32(txtQty.Text) - Convert.ToInt32(txtFree.Text)).ToString();
                        }
                        else
                        {
                            //2. Party Wise
                            string cmdstr2 = "Select PwrDealQty,PwrDealFree from mPartyWiseRate where PwrPrdCode=? and PwrLdgCode=? ";
                            OleDbCommand cmdPartyWiseRate = new OleDbCommand(cmdstr2, GeneralClass.con);
                            cmdPartyWiseRate.CommandType = CommandType.Text;
                            cmdPartyWiseRate.Parameters.AddWithValue("@PwrPrdCode", CodePrd);
                            cmdPartyWiseRate.Parameters.AddWithValue("@PwrLdgCode", CodeParty);
                            OleDbDataReader rdrPartyWiseRate = cmdPartyWiseRate.ExecuteReader();
                            // Reached for each date-wise row whose deal quantity is 0, so a row
                            // without a deal hands over to the party's deal.
                            if (rdrPartyWiseRate.HasRows)
                            {
                                while (rdrPartyWiseRate.Read())
                                {
                                    if (Convert.ToSingle(rdrPartyWiseRate.GetValue(0)) != 0)
                                    {
                                        int x = Convert.ToInt32(rdrPartyWiseRate.GetValue(0));
                                        int y = Convert.ToInt32(rdrPartyWiseRate.GetValue(1));
                                        txtFree.Text = ((Convert.ToInt32(txtQty.Text) / (x + y)) * y).ToString();
                                        txtQty.Text = (Convert.ToInt32(txtQty.Text) - Convert.ToInt32(txtFree.Text)).ToString();
                                    }
                                    else
                                    {
                                        //3. Product Wise
                                        string cmdstr3 = "Select ProdWrDealQty,ProdWrDealFree from mProductWiseRate where ProdwrPrdCode=? ";
                                        OleDbCommand cmdProductWiseRate = new OleDbCommand(cmdstr3, GeneralClass.con);
                                        cmdProductWiseRate.CommandType = CommandType.Text;
                                        cmdProductWiseRate.Parameters.AddWithValue("@ProdwrPrdCode", CodePrd);
                                        OleDbDataReader rdrProductWiseRate = cmdProductWiseRate.ExecuteReader();
                                        // Last fallback inside the date-wise path; a product-wise
                                        // deal quantity of 0 leaves txtQty and txtFree unchanged.
                                        if (rdrProductWiseRate.HasRows)
                                        {
                                            while (rdrProductWiseRate.Read())
                                            {
                                                if (Convert.ToSingle(rdrProductWiseRate.GetValue(0)) != 0)
                                                {
                                                    int x = Convert.ToInt32(rdrProductWiseRate.GetValue(0));
                                                    int y = Convert.ToInt32(rdrProductWiseRate.GetValue(1));
                                                    txtFree.Text = ((Convert.ToInt32(txtQty.Text) / (x + y)) * y).ToString();
                                                    txtQty.Text = (Convert.ToInt32(txtQty.Text) - Convert.ToInt32(txtFree.Text)).ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    //2. Party Wise
                    string cmdstr2 = "Select PwrDealQty,PwrDealFree from mPartyWiseRate where PwrPrdCode=? and PwrLdgCode=? ";
                    // No date-wise row for the invoice date: go straight to the party-wise deal
                    // for this product and party.
                    OleDbCommand cmdPartyWiseRate = new OleDbCommand(cmdstr2, GeneralClass.con);
                    cmdPartyWiseRate.CommandType = CommandType.Text;
                    cmdPartyWiseRate.Parameters.AddWithValue("@PwrPrdCode", CodePrd);
                    cmdPartyWiseRate.Parameters.AddWithValue("@PwrLdgCode", CodeParty);
                    OleDbDataReader rdrPartyWiseRate = cmdPartyWiseRate.ExecuteReader();
                    if (rdrPartyWiseRate.HasRows)
                    {
                        while (rdrPartyWiseRate.Read())
                        {
                            // Same rule as above: a non-zero party deal quantity applies, a zero
                            // one falls back to the product-wise deal.
                            if (Convert.ToSingle(rdrPartyWiseRate.GetValue(0)) != 0)
                            {
                                int x = Convert.ToInt32(rdrPartyWiseRate.GetValue(0));
                                int y = Convert.ToInt32(rdrPartyWiseRate.GetValue(1));
                                txtFree.Text = ((Convert.ToInt32(txtQty.Text) / (x + y)) * y).ToString();
                                txtQty.Text = (Convert.ToInt32(txtQty.Text) - Convert.ToInt32(txtFree.Text)).ToString();
                            }
                            else
                            {
                                //3. Product Wise
                                string cmdstr3 = "Select ProdWrDealQty,ProdWrDealFree from mProductWiseRate where ProdwrPrdCode=? ";
                                // Party row with deal quantity 0 falls back to the product-wise
                                // deal.
                                OleDbCommand cmdProductWiseRate = new OleDbCommand(cmdstr3, GeneralClass.con);
                                cmdProductWiseRate.CommandType = CommandType.Text;
                                cmdProductWiseRate.Parameters.AddWithValue("@ProdwrPrdCode", CodePrd);
                                OleDbDataReader rdrProductWiseRate = cmdProductWiseRate.ExecuteReader();
                                if (rdrProductWiseRate.HasRows)
                                {
                                    while (rdrProductWiseRate.Read())
                                    {
                                        if (Convert.ToSingle(rdrProductWiseRate.GetValue(0)) != 0)
                                        {
                                            int x = Convert.ToInt32(rdrProductWiseRate.GetValue(0));
                                            int y = Convert.ToInt32(rdrProductWiseRate.GetValue(1));
                                            txtFree.Text = ((Convert.ToInt32(txtQty.Text) / (x + y)) * y).ToString();
                                            txtQty.Text = (Convert.ToInt32(txtQty.Text) - Convert.ToInt32(txtFree.Text)).ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //3. Product Wise
                        string cmdstr3 = "Select ProdWrDealQty,ProdWrDealFree from mProductWiseRate where ProdwrPrdCode=? ";
                        // Neither date-wise nor party-wise rows exist, so only the product-wise
                        // deal can apply.
                        OleDbCommand cmdProductWiseRate = new OleDbCommand(cmdstr3, GeneralClass.con);
                        cmdProductWiseRate.CommandType = CommandType.Text;
                        cmdProductWiseRate.Parameters.AddWithValue("@ProdwrPrdCode", CodePrd);
                        OleDbDataReader rdrProductWiseRate = cmdProductWiseRate.ExecuteReader();
                        if (rdrProductWiseRate.HasRows)
                        {
                            while (rdrProductWiseRate.Read())
                            {
                                if (Convert.ToSingle(rdrProductWiseRate.GetValue(0)) != 0)
                                {
                                    int x = Convert.ToInt32(rdrProductWiseRate.GetValue(0));
                                    int y = Convert.ToInt32(rdrProductWiseRate.GetValue(1));
                                    // Same block arithmetic as above; a non-numeric txtQty throws
                                    // in Convert.ToInt32 and the empty catch leaves both boxes as
                                    // they were at that point.
                                    txtFree.Text = ((Convert.ToInt32(txtQty.Text) / (x + y)) * y).ToString();
                                    txtQty.Text = (Convert.ToInt32(txtQty.Text) - Convert.ToInt32(txtFree.Text)).ToString();
                                }
                                
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
        #endregion

        #region dgvProductDetails_KeyPress
        /// Function Name : dgvProductDetails_KeyPress
        /// Arguments     : EventArgs
        /// Action        : To Fill Batch Details of the selected Product
        private void dgvProductDetails_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter picks a product from the grid. The row used is the one just above CurrentRow:
            // its column 1 supplies PrdName and column 6 the product code, and column 3 is read as
            // stock for BUNDLE availability and the minimum-level check.
            if (e.KeyChar == (char)System.Windows.Forms.Keys.Return)
            {
                int RowNo = dgvProductDetails.CurrentRow.Index;
                PrdName = dgvProductDetails.Rows[RowNo - 1].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[RowNo - 1].Cells[6].Value.ToString();

                // Same H1 schedule warning as the text-box handler, shown before any details load.
                string S1 = GeneralClass.FindCode("Select Schedule from mProduct where PrdCode='" + EscapeQuotes(CodePrd) + "' ","mProduct");

                if (S1.CompareTo("H1") == 0)
                    System.Windows.Forms.MessageBox.Show("Scheduled H1 Drug, '" + PrdName + "' Please Reconfirm Prescription of RMP", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                // fillLastTrans runs before the product details load; fillBatch below calls it
                // again for non-BUNDLE companies.
                fillLastTrans();
                // Fills the tax, excise and M.R.P. boxes and PrdSerNoReq, which the rate and
                // serial-number steps below depend on.
                fillProductDetails(CodePrd);


                // The batch list is shown first; the BUNDLE, serial-number and other-entry-type
                // branches below may hide it again.
                dgvBatchDetails.Visible = true; // Show Batch List
                if (cbEntryType.SelectedIndex == 0)
                {
                    if (cbInvoiceType.SelectedIndex == 0)
                    {
                        // S3 starts at 1 as the divisor; for a BUNDLE company with invoice type 0
                        // no rate is computed here and txtRate keeps its old value.
                        string S3 = "1";

                        if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                        {
                            // Example: M.R.P. 120 and QtyBox 10 give a rate of 12; QtyBox 0 is
                            // replaced by 1 just below, so the rate becomes the full 120.
                            S3 = GeneralClass.FindCode("Select QtyBox from mProduct where PrdCode='" + EscapeQuotes(CodePrd) + "' ","mProduct");
                            // A product saved without a box quantity (0) keeps the M.R.P. as its rate.
                            if (Convert.ToSingle(S3) == 0) S3 = "1";
                            txtRate.Text = (Convert.ToSingle(txtMRP.Text) / Convert.ToSingle(S3)).ToString();
                        }
                    }
                    else
                    {
                        // Other invoice types use the same rate choice as txtProduct_Leave.
                        if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                            fillSaleRate();
                        else
                            txtRate.Text = GeneralClass.FindCode("Select BprdSaleRate from mBundleProduct Where BprdCode='" + EscapeQuotes(CodePrd) + "' ","mBundleProduct");
                    }

                    // BUNDLE companies take the invoice number as batch number and the available
                    // quantity from column 3 of the row above the current one, matching the row
                    // used for PrdName.
                    if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                        fillBatch(); //Fill Batch from My SQL Query
                    else
                    {
                        txtBatchNo.Text = txtInvoice.Text;
                        txtAvlQty.Text = dgvProductDetails.Rows[dgvProductDetails.CurrentRow.Index - 1].Cells[3].Value.ToString();
                        dgvBatchDetails.Visible = false;
                        txtQty.Focus();
                    }
                    // Serial-number products hide the batch list again and go to quantity, even
                    // after fillBatch has filled it.
                    if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
                    {
                        dgvBatchDetails.Visible = false;
                        txtQty.Focus();
                    }
                    else
                    {
                        dgvBatchDetails.Focus(); // Focus on Batch List
                    }
                    //****************** Product Min. Level ***********
                    string S2 = "0";

                    // S2 stays "0" for BUNDLE companies, which turns the minimum-level check off.
                    if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                        S2 = GeneralClass.FindCode("Select MinQty from mProduct Where PrdCode='" + EscapeQuotes(CodePrd) + "'","mProduct");

                    // Example: MinQty 5 and stock 3 in column 3 of the chosen row shows the
                    // warning; stock 5 does not, as the test is strictly less than.
                    if (Convert.ToSingle(S2) != 0)
                    {
                        if (Convert.ToSingle(dgvProductDetails.Rows[RowNo - 1].Cells[3].Value) < Convert.ToSingle(S2))
                            System.Windows.Forms.MessageBox.Show("Product Crossed Min. Level = " + S2);
                    }
                }
                else
                {

                    // Entry types other than 0 skip batch and rate handling and go to manual batch
                    // number entry.
                    txtBatchNo.Focus();
                    dgvBatchDetails.Visible = false;
                }
                // The product list is hidden on every Enter path, after focus has been set.
                dgvProductDetails.Visible = false;// Hide Product List


            }
        }
        #endregion

        #region fillBatch
        /// Function Name : fillBatch
        /// Arguments     : None
        /// Action        : To fill Batch details of the Selected Product
        private void fillBatch()
        {
            // Rebuilds the batch grid for CodePrd from tProductLedger: one row per batch with
            // expiry, M.R.P., sale rate, balance and manufacture date, earliest expiry first.
            // StatusCheck false lists only batches with a positive balance; StatusCheck true lists
            // every batch, including zero or negative balances. Rows and columns are both cleared
            // first, so calling it for another product leaves no old columns behind.
            fillLastTrans();
            dgvBatchDetails.Rows.Clear();
            dgvBatchDetails.Columns.Clear();
            SQL = "";

            if (StatusCheck == false)
            {
                // Balance is purchases minus sales summed per batch for this company and store,
                // with the four replacement transaction types left out; the two SecondUnitReqrd
                // branches differ only in extra parentheses around SUM(PrdlPurQty).
                if (GeneralClass.SecondUnitReqrd == "True")
                {
                    //want stock batch wise
                    SQL = " Select PrdlBatchNo, PrdlExp , SaleRate , (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger " +
                                                  " join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode " +
                                                    " where PrdCode= '" + EscapeQuotes(CodePrd) + "' and tProductLedger.CompId='" + GeneralClass.CompID + "' " +
                                                    " and tProductLedger.StoreCode='" + StorCodeForSelect + "' " +
                                                  " and PrdlTranType NOT IN ('Replacement (Receive)','Replacement (Issue)','RepCust(Receive)','RepCust(Issue)')" +
                                                    " group by PrdlBatchNo,tProductLedger.StoreCode,  PrdlMfg,PrdlExp,SaleRate,QtyBox,tProductLedger.CompId " +
                                                     " having (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) > 0 " +
                                                    " order by PrdlExp,PrdlBatchNo ";
                }
                else
                {
                    //want stock batch wise
                    SQL = " Select PrdlBatchNo, PrdlExp , SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger " +
                                                   " join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode " +
                                                      " where PrdCode= '" + EscapeQuotes(CodePrd) + "' and tProductLedger.CompId='" + GeneralClass.CompID + "' " +
                                                      " and tProductLedger.StoreCode='" + StorCodeForSelect + "' " +
                                                      " and PrdlTranType NOT IN ('Replacement (Receive)','Replacement (Issue)','RepCust(Receive)','RepCust(Issue)')" +
                                                    " group by PrdlBatchNo,tProductLedger.StoreCode,  PrdlMfg,PrdlExp,SaleRate,QtyBox,tProductLedger.CompId " +
                                                    " having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0 " +
                                                    " order by PrdlExp,PrdlBatchNo ";
                }
            }
            else
            {
                // StatusCheck true drops the HAVING filter, so batches whose balance is zero or
                // negative are listed too.
                if (GeneralClass.SecondUnitReqrd == "True")
                {
                    //want entire stock batch wise AND show zero balance
                    SQL = " Select PrdlBatchNo, PrdlExp , SaleRate , (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger " +
                                                   " join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode " +
                                                      " where PrdCode= '" + EscapeQuotes(CodePrd) + "' and tProductLedger.CompId='" + GeneralClass.CompID + "' " +
                                                      " and tProductLedger.StoreCode='" + StorCodeForSelect + "' " +
                                                      " and PrdlTranType NOT IN ('Replacement (Receive)','Replacement (Issue)','RepCust(Receive)','RepCust(Issue)')" +
                                                    " group by PrdlBatchNo,tProductLedger.StoreCode,  PrdlMfg,PrdlExp,SaleRate,QtyBox,tProductLedger.CompId " +
                                                    " order by PrdlExp,PrdlBatchNo ";
                }
                else
                {
                    //want entire stock batch wise AND show zero balance
                    SQL = " Select PrdlBatchNo, PrdlExp , SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger  " +
                                                   " join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode " +
                                                      " where PrdCode= '" + EscapeQuotes(CodePrd) + "' and tProductLedger.CompId='" + GeneralClass.CompID + "' " +
                                                      " and tProductLedger.StoreCode='" + StorCodeForSelect + "' " +
                                                     " and PrdlTranType NOT IN ('Replacement (Receive)','Replacement (Issue)','RepCust(Receive)','RepCust(Issue)')" +
                                                    " group by PrdlBatchNo,tProductLedger.StoreCode,  PrdlMfg,PrdlExp,SaleRate,QtyBox,tProductLedger.CompId" +
                                                    " order by PrdlExp,PrdlBatchNo ";
                }

            }
            // The select column order fixes the indexes read in the loop: 0 batch, 1 expiry, 2
            // sale rate, 3 balance, 4 manufacture date; QtyBox at 5 is not copied to the grid.
            DataTable rdr = new DataTable();
            rdr =  SelectionQuery(SQL);

            // Six text columns are created in a fixed order; later code addresses them by index 0
            // to 5, so adding or reordering columns shifts every index.
            dgvBatchDetails.Columns.Add("Batch", "Batch No.");
            dgvBatchDetails.Columns.Add("Exp", "Exp.Date");
            dgvBatchDetails.Columns.Add("MRP", "M.R.P.");
            dgvBatchDetails.Columns.Add("Rate", "Sale Rate");
            dgvBatchDetails.Columns.Add("BALANCE", "BALANCE");
            dgvBatchDetails.Columns.Add("Mfg", "Mfg.Date");

            // Serial-number products get a seventh, check-box column at index 6; the grid is made
            // editable while columns 0 to 4 stay read-only, and column 5 is not locked here.
            if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
            {
                DataGridViewCheckBoxColumn Ch = new DataGridViewCheckBoxColumn();
                CheckBox H = new CheckBox();
                Ch.Width = 25;
                dgvBatchDetails.Columns.Add(Ch);
                dgvBatchDetails.ReadOnly = false;
                dgvBatchDetails.Columns[0].ReadOnly = true;
                dgvBatchDetails.Columns[1].ReadOnly = true;
                dgvBatchDetails.Columns[2].ReadOnly = true;
                dgvBatchDetails.Columns[3].ReadOnly = true;
                dgvBatchDetails.Columns[4].ReadOnly = true;
            }

            // Column 5 and the check-box column keep the widths set above or the grid default.
            dgvBatchDetails.Columns[0].Width = 105;
            dgvBatchDetails.Columns[1].Width = 85;
            dgvBatchDetails.Columns[2].Width = 76;
            dgvBatchDetails.Columns[3].Width = 77;
            dgvBatchDetails.Columns[4].Width = 85;        




            // M.R.P., sale rate and balance are right-aligned as numbers.
            dgvBatchDetails.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvBatchDetails.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvBatchDetails.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // For company type GEN the expiry and manufacture columns are hidden and the batch
            // column is widened to 170.
            if (GeneralClass.CompType == "GEN")
            {
                dgvBatchDetails.Columns[0].Width = 170; dgvBatchDetails.Columns[1].Visible = false; dgvBatchDetails.Columns[5].Visible = false;
            }

            // Index 6 exists only when the check-box column was added above under the same
            // condition.
            if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
                dgvBatchDetails.Columns[6].ReadOnly = false;


            // The batch header text comes from the company setting, replacing "Batch No.".
            dgvBatchDetails.Columns[0].HeaderText = GeneralClass.BatchHeading;


            // When the query returned rows, an empty row is appended after the last one; the loop
            // adds a grid row for it before its null expiry fails conversion, and the catch then
            // ends the loop, so the grid ends with a blank row.
            if (rdr.Rows.Count > 0)
            {
                DataRow I1 = rdr.NewRow();
                rdr.Rows.InsertAt(I1, rdr.Rows.Count);
            }

            try
            {
                for (int j = 0; j < rdr.Rows.Count; j++)
                {
                    
                    bool P = true;
                    // Duplicate filter: when StatusCheck and flag are both false, a batch is
                    // skipped if some dgv1 row has this product code in cell 17 and the batch in
                    // cell 4. The scan stops one row before dgv1's last row.
                    if (StatusCheck == false && flag == false)
                    {
                        for (int v = 0; v < dgv1.RowCount-1; v++)
                        {
                            if (dgv1.Rows[v].Cells[17].Value.ToString().CompareTo(CodePrd) == 0 && dgv1.Rows[v].Cells[4].Value.ToString().CompareTo(rdr.Rows[j][0].ToString()) == 0)
                            {
                                P = false;
                                break;
                            }
                        }
                    }

                    if (P)
                    {
                        dgvBatchDetails.Rows.Add();
                        int r = dgvBatchDetails.Rows.Count - 1;


                        dgvBatchDetails.Rows[r].Cells[0].Value = rdr.Rows[j][0];
                        // Expiry and manufacture dates are shown as month/year without zero
                        // padding, so March shows as 3/ followed by the year.
                        DateTime D1 = Convert.ToDateTime(rdr.Rows[j][1]);
                        string S1 = D1.Month + "/" + D1.Year;
                        decimal mrp = 00;
                        dgvBatchDetails.Rows[r].Cells[1].Value = S1;

                        // Batches expiring before now plus NearExpiryDays are painted red with
                        // white text; an expiry equal to the fixed date in the test is never
                        // painted. Example: with NearExpiryDays 90, a batch expiring in 60 days is
                        // red and one expiring in 120 days is not.
                        if (D1 < System.DateTime.Now.AddDays(GeneralClass.NearExpiryDays) && D1 != Convert.ToDateTime("1900/01/28"))
                        {
                            dgvBatchDetails.Rows[r].DefaultCellStyle.BackColor = System.Drawing.Color.Red;
                            dgvBatchDetails.Rows[r].DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                        }


                        // The M.R.P. column is the highest PrdlMrp recorded for this product and
                        // batch in the company across all stores and transaction types, rounded to
                        // two places, so 45.678 shows as 45.68. If the lookup text is not a
                        // number, Convert.ToDecimal throws and the catch stops filling further
                        // rows.
                        mrp = Convert.ToDecimal(GeneralClass.FindCode("Select MAX(PrdlMrp) from tProductLedger Where PrdlPrdCode='" + EscapeQuotes(CodePrd) + "' and PrdlBatchNo='" + EscapeQuotes(rdr.Rows[j][0].ToString()) + "' and CompId='" + GeneralClass.CompID + "' ","tProductLedger"));
                        dgvBatchDetails.Rows[r].Cells[2].Value = Math.Round(mrp, 2);
                        // Sale rate and balance are copied as the query returns them, without
                        // rounding.
                        dgvBatchDetails.Rows[r].Cells[3].Value = rdr.Rows[j][2];
                        dgvBatchDetails.Rows[r].Cells[4].Value = rdr.Rows[j][3];
                        DateTime D2 = Convert.ToDateTime(rdr.Rows[j][4]);
                        string S2 = D2.Month + "/" + D2.Year;
                        dgvBatchDetails.Rows[r].Cells[5].Value = S2;
                    }

                }
            }
            catch (Exception ex) { }
        }

        #endregion
        #endregion

    }
}
