/*
 * Handles choosing a product on the sale form, either by typing in the product box or by pressing
 * Enter in the product grid, and then fills the product's tax, excise, MRP, unit and label from
 * the product master. Picking a product loads the last transactions and the product details, warns
 * for Schedule H1 items and low stock, and then shows the batch panel or moves focus to quantity
 * or batch depending on entry type, bundle mode and serial-number settings. The sale rate comes
 * either from MRP divided by the box quantity or from fillSaleRate, which tries party, trade,
 * date-wise and product-wise rate tables in a fixed order of priority. fillSaleScheme splits the
 * typed quantity into billed and free parts using the first deal found among the date-wise,
 * party-wise and product-wise tables. These methods share form fields such as CodePrd, PrdName,
 * CodeParty, PrdSerNoReq and the rate and discount text boxes, so CodePrd must be set before any
 * lookup runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.VisualBasic;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        /// <summary>
        /// Runs when Enter is pressed in the product box; it resolves the product, fills its
        /// details and moves the user on to batch, quantity or batch number. The rate is not set
        /// here; txtProduct_Leave sets it when focus leaves the box.
        /// </summary>
        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // In code-wise search the typed text is the product's user code; a hit replaces
                // the text with the product name and sets CodePrd. A miss shows a warning and
                // stops here.
                if (ProdCodeWiseSearch)
                {
                    // Single quotes in the typed code are doubled so that a code such as a'b is
                    // sent as a''b and stays inside the SQL literal.
                    SQL = " Select Product, PrdCode from mProduct Where ProdUsrCode='" + txtProduct.Text.Replace("'", "''") + "' ";
                    // Only the first matching row is used, so if several products share one user
                    // code, the name and PrdCode both come from that first row.
                    DataTable dt1 = GeneralClass.SelectionQuery(SQL);
                    if (dt1.Rows.Count > 0)
                    {
                        this.txtProduct.Text = dt1.Rows[0][0].ToString();
                        this.CodePrd = dt1.Rows[0][1].ToString();
                    }
                    else
                    {
                        MessageBox.Show("Please Select Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtProduct.Focus();
                        return;
                    }
                }
                else
                    this.txtProduct.Text = this.PrdName;
                
                // A "-" in the box is treated the same as an empty box, so the user is sent back
                // to choose a product.
                if (this.txtProduct.Text.Trim() == "" || this.txtProduct.Text.Trim() == "-")
                {
                    MessageBox.Show("You Have Not Selected Any Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtProduct.Focus();
                }
                else
                {
                    // fillLastTrans runs before fillProductDetails, which overwrites txtProduct
                    // with the master name and resets CodePrd from the product view.
                    fillLastTrans();
                    this.fillProductDetails(this.CodePrd);
                    // Index 0 of the entry type drives the full flow: Schedule H1 warning, batch
                    // selection and minimum stock check. Any other entry type only hides the grid
                    // and sends focus to the batch number box.
                    if (this.cbEntryType.SelectedIndex == 0)
                    {
                        #region Schedule H1 Check
                        // FindCode returns the Schedule column for the product; only an exact,
                        // case-sensitive "H1" triggers the prescription warning.
                        string Type = GeneralClass.FindCode("Select Schedule from mProduct where PrdCode='" + QuoteText(CodePrd) + "' ", "mProduct");
                        if (Type.CompareTo("H1") == 0)
                            MessageBox.Show("Scheduled H1 Drug, '" + this.PrdName + "' Please Reconfirm Prescription of RMP", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        #endregion Schedule H1 Check

                        // The product grid is hidden here, but its current row is still read below
                        // for the available quantity.
                        this.dgvProductDetails.Visible = false;
                        if (this.txtProduct.Text != "")
                        {
                            this.dgvBatchDetails.Visible = true;
                            this.pnlBatch.Visible = true;
                            // In a company named "BUNDLE" (compared trimmed and upper-cased) no
                            // batch list is loaded; the invoice number is used as the batch and
                            // the cursor goes straight to quantity.
                            if (this.cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                            {
                                this.fillBatch();
                            }
                            else
                            {
                                this.txtBatchNo.Text = this.txtInvoice.Text;
                                // Cell 3 of the grid's current row holds the available quantity;
                                // CurrentRow must be set, or this line throws before focus moves.
                                this.txtAvlQty.Text = this.dgvProductDetails.CurrentRow.Cells[3].Value.ToString();
                                this.dgvBatchDetails.Visible = false;
                                this.pnlBatch.Visible = false;
                                this.txtQty.Focus();
                            }
                        }
                        else
                        {
                            this.pnlBatch.Visible = false;
                            this.dgvBatchDetails.Visible = false;
                        }
                        // When serial numbers are enabled both globally and for this product
                        // (PrdSerNoReq, set in fillProductDetails), the batch panel is hidden
                        // again even after fillBatch ran, and quantity gets focus.
                        if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
                        {
                            txtQty.Focus();
                            this.pnlBatch.Visible = false;
                            this.dgvBatchDetails.Visible = false;
                        }
                        else
                        {
                            dgvBatchDetails.Focus();
                        }
                        #region Min Qty Check
                        // Any failure in this check is ignored, for example an empty MinQty that
                        // Convert.ToDecimal cannot parse, or a grid with no current row.
                        try
                        {
                            string MinQty = GeneralClass.FindCode("Select MinQty from mProduct Where PrdCode='" + QuoteText(CodePrd) + "'", "mProduct");
                            if (Convert.ToDecimal(MinQty) != 0)
                            {
                                // The warning shows only when the available quantity is strictly
                                // below a non-zero MinQty; with MinQty 10, a stock of 9 warns and
                                // a stock of 10 does not.
                                if (Convert.ToDecimal(this.dgvProductDetails.CurrentRow.Cells[3].Value) < Convert.ToDecimal(MinQty))
                                    MessageBox.Show("Product Crossed Min. Level = " + MinQty);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        #endregion Min Qty Check
                    }
                    else
                    {
                        this.dgvProductDetails.Visible = false;
                        this.txtBatchNo.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the rate, and in some cases the discount, once the user leaves the product box. It
        /// relies on CodePrd and txtMRP having been filled by the product selection.
        /// </summary>
        private void txtProduct_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtProduct.Text.Trim() != "")
                {
                    // QtyBox is read here even when the fillSaleRate branch is taken, where it
                    // goes unused.
                    string QtyBox = GeneralClass.FindCode("Select QtyBox from mProduct where PrdCode='" + QuoteText(CodePrd) + "' ", "mProduct");
                    // For invoice type 0 in a WHS company, the rate is the MRP per single unit:
                    // MRP 120 with QtyBox 12 gives a rate of 10. The discount comes from the
                    // product-wise rate table for the current company.
                    if (cbInvoiceType.SelectedIndex == 0 && GeneralClass.CompType == "WHS")
                    {
                        txtRate.Text = (Convert.ToDecimal(this.txtMRP.Text) / Convert.ToDecimal(QtyBox)).ToString();
                        txtDisc.Text = GeneralClass.FindCode("Select ProdWrDisc from mProductWiseRate Where ProdWrPrdCode='" + QuoteText(CodePrd) + "' and CompId='" + GeneralClass.CompID + "' ", "mProductWiseRate");
                        // FindCode can return an empty string when no product-wise row exists; the
                        // discount box then shows 0.00 so that later decimal parsing has a value.
                        if (txtDisc.Text.Trim() == "" || txtDisc.Text == null)
                            txtDisc.Text = "0.00";
                    }
                    else
                    {
                        // When flag is true, the rate box is left as it is in this branch.
                        if (flag == false)
                        {
                            // Retail companies with both conversion settings on derive the rate
                            // from MRP and QtyBox the same way as the wholesale case above; all
                            // other cases use the table-driven rate lookup.
                            if (GeneralClass.CompType == "RTL" && GeneralClass.ConversionReqrd == "True" && GeneralClass.RetailSaleMrpConversionInRateReqrd == "True")
                            {
                                this.txtRate.Text = (Convert.ToDecimal(this.txtMRP.Text) / Convert.ToDecimal(QtyBox)).ToString();
                            }
                            else
                            {
                                this.fillSaleRate();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A QtyBox of zero raises DivideByZeroException, and an empty or non-numeric MRP
                // or QtyBox raises FormatException; either one ends up as this message box and
                // leaves the rate unchanged.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the product's master data into the form and sets Unit, CodeOfPrdTax,
        /// ConversionQty, PrdSerNoReq and CodePrd for later lookups. In a BUNDLE company nothing is
        /// queried and only the product box is reset to PrdName.
        /// </summary>
        private void fillProductDetails(string PRDCODE)
        {
            if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
            {
                // The column order in this select matters, because the code below reads most
                // values by index: 0 code, 1 unit, 2 pack size, 3 tax code, 4 tax on, 5 tax MRP
                // type, 6 excise code, 7 excise on, 8 excise MRP type, 9 MRP, 10 name, 11 serial
                // flag, 12 product type. QtyBox is the only one read by name.
                SQL = " Select PrdCode, Unit, PackSize, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS, Mrp,  Product, SerialNo, ProductType, QtyBox from V_ProMas where PrdCode = '" + QuoteText(PRDCODE) + "' ";
                DataTable dtproductdata = SelectionQuery(SQL);
                // When no row matches, every field on the form keeps the value it had before.
                if (dtproductdata.Rows.Count > 0)
                {
                    Unit = dtproductdata.Rows[0][1].ToString();
                    CodeOfPrdTax = dtproductdata.Rows[0][3].ToString();
                    // ConversionQty is parsed as an integer outside any try block, so a null or
                    // fractional QtyBox stops the method here.
                    ConversionQty = Convert.ToInt32(dtproductdata.Rows[0]["QtyBox"]);
                    try
                    {
                        // The tax name and percent are looked up in the in-memory tax master table
                        // by the product's tax code. First() throws when the code is not found,
                        // and the empty catch then leaves the combo or box with its old value.
                        cbProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == CodeOfPrdTax).Select(d => d["TaxName"].ToString()).First();
                    }
                    catch (Exception ex)
                    { }
                    try
                    {
                        txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == CodeOfPrdTax).Select(d => d["TaxPer"].ToString()).First();
                    }
                    catch (Exception ex)
                    { }
                    // Tax on and tax MRP type are set as text, so a value that matches no item in
                    // the combo is simply shown as typed.
                    this.cbTaxOn.Text = dtproductdata.Rows[0][4].ToString();
                    this.cbTaxMrpType.Text = dtproductdata.Rows[0][5].ToString();
                    this.CodeOfPrdExc = dtproductdata.Rows[0][6].ToString();
                    // Excise name and percent follow the same in-memory pattern as tax, using the
                    // excise master table and the product's excise code.
                    try
                    {
                        this.cbProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExcCode"].ToString().Trim() == CodeOfPrdExc.Trim()).Select(d => d["ExciseName"].ToString()).First();
                    }
                    catch (Exception ex)
                    { }
                    try
                    {
                        this.txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExcCode"].ToString() == CodeOfPrdExc).Select(d => d["TaxPer"].ToString()).First();
                    }
                    catch (Exception ex)
                    { }
                    this.cbExciseOn.Text = dtproductdata.Rows[0][7].ToString();
                    this.cbExciseMRPType.Text = dtproductdata.Rows[0][8].ToString();
                    // An empty MRP is replaced with 0.00 so that later MRP divided by QtyBox
                    // calculations can parse it.
                    this.txtMRP.Text = dtproductdata.Rows[0][9].ToString();
                    if (txtMRP.Text == "") txtMRP.Text = "0.00";
                    // With product type enabled the label shows "name - pack (type)", otherwise
                    // "name - pack".
                    if (GeneralClass.ProdTypeReqrd == "True")
                        this.lblProductWithPack.Text = dtproductdata.Rows[0][10].ToString() + " - " + dtproductdata.Rows[0][2].ToString() + " (" + dtproductdata.Rows[0][12].ToString() + ")"; 
                    else
                        this.lblProductWithPack.Text = dtproductdata.Rows[0][10].ToString() + " - " + dtproductdata.Rows[0][2].ToString();
                    this.txtProduct.Text = dtproductdata.Rows[0][10].ToString();
                    this.PrdSerNoReq = dtproductdata.Rows[0][11].ToString();
                    // CodePrd is reassigned from the view, so it ends up holding the code exactly
                    // as the view returns it.
                    this.CodePrd = dtproductdata.Rows[0][0].ToString();
                } 
            }
            else this.txtProduct.Text = this.PrdName;
        }

        /// <summary>
        /// Doubles single quotes so the value can be put inside a quoted SQL literal; null becomes
        /// an empty string, so a query run before any product is chosen matches nothing instead of
        /// throwing.
        /// </summary>
        private static string QuoteText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
                
        /// <summary>
        /// Picks the sale rate for CodePrd and the current party, and sometimes also the discount,
        /// from several tables in order of priority. Any exception, including a null value that
        /// Convert.ToDecimal cannot cast, is swallowed and leaves whatever rate had been set up to
        /// that point.
        /// </summary>
        private void fillSaleRate()
        {
            try
            {
                // Builds year-month-day with no zero padding, so month 3 and day 5 give "-3-5";
                // this text is compared against the date-wise rate ranges further down.
                string Date = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                // The party code is found by the party name in the party box, so CodeParty changes
                // with whatever name is typed there.
                this.CodeParty = GeneralClass.FindCode("Select LdgCode from V_ParMas where Party='" + this.txtParty.Text.Replace("'", "''") + "'", "V_ParMas");
                // The ledger's SaleRate value chooses which rate column of the product-wise table
                // is used in the last fallback.
                string Type = GeneralClass.FindCode("Select SaleRate from mLedger where LdgCode='" + QuoteText(this.CodeParty) + "'", "mLedger");

                // The party-wise type-wise rate joins on the product's type code, so every product
                // of one type gets the same rate for a given party. When the setting is on, no
                // other table is consulted.
                if (GeneralClass.PartyWiseTypeWiseRateReqrd == "True")
                {
                    SQL = " Select PtwrRate from mPartyWiseTypeWiseRate Join mProduct on mPartyWiseTypeWiseRate.PtwrPtyCode=mProduct.PtyCode  Where PrdCode=? and PtwrLdgCode=? and mPartyWiseTypeWiseRate.CompId='" + GeneralClass.CompID + "' ";
                    OleDbCommand cmdSaleRate = new OleDbCommand(SQL, GeneralClass.con);
                    cmdSaleRate.CommandType = CommandType.Text;
                    cmdSaleRate.Parameters.AddWithValue("?", CodePrd);
                    cmdSaleRate.Parameters.AddWithValue("?", CodeParty);
                    OleDbDataReader dr = cmdSaleRate.ExecuteReader();
                    // Each row with a positive rate overwrites the box, so the last positive row
                    // wins; when there are no rows or only zero rates, the existing rate is kept.
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            if (Convert.ToDecimal(dr.GetValue(0)) > 0)
                                this.txtRate.Text = dr.GetValue(0).ToString();
                        }
                    }
                    dr.Close();
                }
                else
                {
                    // With trade rate enabled, the rate is taken from the purchase line for this
                    // product and batch, so txtBatchNo must already hold the chosen batch.
                    if (GeneralClass.TradeRateReqrd == "True")
                    {
                        string SQL1 = " Select PurTradeRate from tPurchaseDetail where PurPrdCode=? and PurBatch=? and CompId='" + GeneralClass.CompID + "' ";
                        OleDbCommand cmdSaleRate = new OleDbCommand(SQL1, GeneralClass.con);
                        cmdSaleRate.CommandType = CommandType.Text;
                        cmdSaleRate.Parameters.AddWithValue("?", CodePrd);
                        cmdSaleRate.Parameters.AddWithValue("?", txtBatchNo.Text);
                        OleDbDataReader dr = cmdSaleRate.ExecuteReader();
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                if (Convert.ToDecimal(dr.GetValue(0)) > 0)
                                    this.txtRate.Text = dr.GetValue(0).ToString();
                            }
                        }
                        else
                        {
                            // When no purchase line exists, the sale rate recorded in opening
                            // stock for the same product and batch is used instead.
                            string SQL2 = " Select SaleRate from mOpStock Where PrdCode=? and BatchNo=? and CompId='" + GeneralClass.CompID + "' ";
                            OleDbCommand cmdSaleRate1 = new OleDbCommand(SQL2, GeneralClass.con);
                            cmdSaleRate1.CommandType = CommandType.Text;
                            cmdSaleRate1.Parameters.AddWithValue("?", CodePrd);
                            cmdSaleRate1.Parameters.AddWithValue("?", txtBatchNo.Text);
                            OleDbDataReader dr1 = cmdSaleRate1.ExecuteReader();
                            if (dr1.HasRows)
                            {
                                while (dr1.Read())
                                {
                                    if (Convert.ToDecimal(dr1.GetValue(0)) > 0)
                                        this.txtRate.Text = dr1.GetValue(0).ToString();
                                }
                            }
                            dr1.Close();
                        }
                        dr.Close();
                    }                    
                    else
                    {
                        // Without trade rate, the master sale rate is set first, even when it is
                        // zero, as the base value that the tables below can replace.
                        string SQL1 = "Select SaleRate from V_ProMas where PrdCode=? ";
                        OleDbCommand cmdSaleRate = new OleDbCommand(SQL1, GeneralClass.con);
                        cmdSaleRate.CommandType = CommandType.Text;
                        cmdSaleRate.Parameters.AddWithValue("?", CodePrd);
                        OleDbDataReader dr = cmdSaleRate.ExecuteReader();
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                this.txtRate.Text = dr.GetValue(0).ToString();
                            }
                        }
                        dr.Close();
                        // A date-wise rate whose range includes the invoice date replaces the
                        // master rate and ends the lookup; only when no range matches are the
                        // party and product tables tried.
                        string SQL2 = "Select DwrRate from mDateWiseRate where DwrPrdCode=? and '" + Date + "' between  DwrFromDate and DwrToDate  ";
                        OleDbCommand cmdDRate = new OleDbCommand(SQL2, GeneralClass.con);
                        cmdDRate.CommandType = CommandType.Text;
                        cmdDRate.Parameters.AddWithValue("?", CodePrd);
                        OleDbDataReader DR = cmdDRate.ExecuteReader();
                        if (DR.HasRows)
                        {
                            while (DR.Read())
                            {
                                this.txtRate.Text = DR.GetValue(0).ToString();
                            }
                            DR.Close();
                        }
                        else
                        {
                            DR.Close();
                            // The party-wise rate for this product and party is applied whatever
                            // its value, while its discount is applied only when positive, so a
                            // zero discount keeps the discount already shown.
                            string SQL3 = "Select PwrRate, PwrDisc from mPartyWiseRate where PwrPrdCode=? and PwrLdgCode=? ";
                            OleDbCommand cmdSale4 = new OleDbCommand(SQL3, GeneralClass.con);
                            cmdSale4.CommandType = CommandType.Text;
                            cmdSale4.Parameters.AddWithValue("?", CodePrd);
                            cmdSale4.Parameters.AddWithValue("?", CodeParty);
                            OleDbDataReader dr4 = cmdSale4.ExecuteReader();
                            if (dr4.HasRows)
                            {
                                while (dr4.Read())
                                {
                                    this.txtRate.Text = dr4.GetValue(0).ToString();
                                    if (Convert.ToDecimal(dr4.GetValue(1)) > 0)
                                        this.txtDisc.Text = dr4.GetValue(1).ToString();
                                }
                                dr4.Close();
                            }
                            else
                            {
                                dr4.Close();
                                string Cnt1;
                                // The column name is "ProdWr" followed by the ledger's SaleRate
                                // value, and any ] is doubled so the name stays inside the
                                // brackets; a SaleRate of X selects [ProdWrX].
                                Cnt1 = "[ProdWr" + Type.Trim().Replace("]", "]]") + "] ";
                                // Product-wise rates are filtered by the current company, unlike
                                // the party-wise rates above.
                                string SQL5 = "Select " + Cnt1 + " , ProdWrDisc from mProductWiseRate where ProdwrPrdCode=? and CompId='" + GeneralClass.CompID + "' ";
                                OleDbCommand cmdSale6 = new OleDbCommand(SQL5, GeneralClass.con);
                                cmdSale6.CommandType = CommandType.Text;
                                cmdSale6.Parameters.AddWithValue("?", CodePrd);
                                OleDbDataReader dr5 = cmdSale6.ExecuteReader();
                                if (dr5.HasRows)
                                {
                                    while (dr5.Read())
                                    {
                                        // Both rate and discount here overwrite the boxes only
                                        // when positive.
                                        if (Convert.ToDecimal(dr5.GetValue(0)) > 0)
                                            this.txtRate.Text = dr5.GetValue(0).ToString();
                                        if (Convert.ToDecimal(dr5.GetValue(1)) > 0)
                                            this.txtDisc.Text = dr5.GetValue(1).ToString();
                                    }
                                    dr5.Close();
                                }
                                else
                                {
                                    dr5.Close();
                                    // When no product-wise row exists, the master sale rate is
                                    // loaded again as the final fallback.
                                    string SQL6 = "Select SaleRate from V_ProMas where PrdCode=? ";
                                    OleDbCommand cmdSale7 = new OleDbCommand(SQL6, GeneralClass.con);
                                    cmdSale7.CommandType = CommandType.Text;
                                    cmdSale7.Parameters.AddWithValue("?", CodePrd);
                                    OleDbDataReader dr6 = cmdSale7.ExecuteReader();
                                    if (dr6.HasRows)
                                    {
                                        while (dr6.Read())
                                        {
                                            this.txtRate.Text = dr6.GetValue(0).ToString();
                                        }
                                    }
                                    dr6.Close();
                                }
                            }
                        }
                    }

                    
                }
            }
            catch (Exception ex)
            { 
            }
        }

        /// <summary>
        /// Splits the quantity in txtQty into billed and free parts using a deal of DealQty plus
        /// DealFree. The date-wise deal for the invoice date comes first, then the party-wise deal,
        /// then the product-wise deal. Any parse failure or division by zero is swallowed and
        /// leaves both boxes as they were.
        /// </summary>
        private void fillSaleScheme()
        {
            try
            {
                // Same unpadded year-month-day text as in fillSaleRate, compared here with <= and
                // >= against the deal's date range.
                string Date = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                // CodeParty is refreshed from the party name so the party-wise deal matches the
                // party currently typed.
                this.CodeParty = GeneralClass.FindCode("Select LdgCode from V_ParMas where Party='" + this.txtParty.Text.Replace("'", "''") + "'", "V_ParMas");              
                string SQL1 = " Select DwrDealQty, DwrDealFree from mDateWiseRate Where DwrPrdCode=? and DwrFromDate <='" + Date + "'  and DwrToDate >='" + Date + "' ";
                OleDbCommand cmdSaleScheme1 = new OleDbCommand(SQL1, GeneralClass.con);
                cmdSaleScheme1.CommandType = CommandType.Text;
                cmdSaleScheme1.Parameters.AddWithValue("?", CodePrd);
                OleDbDataReader dr01 = cmdSaleScheme1.ExecuteReader();
                if (dr01.HasRows)
                {
                    while (dr01.Read())
                    {
                        // A date-wise row with a zero deal quantity does not end the search; the
                        // party-wise and then product-wise deals are tried for that row.
                        if (Convert.ToDecimal(dr01.GetValue(0)) != 0)
                        {
                            int Deal = Convert.ToInt32(dr01.GetValue(0));
                            int Free = Convert.ToInt32(dr01.GetValue(1));
                            // Free units are the number of whole deal cycles in the quantity times
                            // the free count. With a quantity of 25 and a deal of 10 plus 2, 25 /
                            // 12 = 2 cycles by integer division, giving 4 free and 21 billed, so
                            // the typed quantity is taken to include the free goods.
                            txtFree.Text = ((Convert.ToInt32(txtQty.Text) / (Deal + Free)) * Free).ToString();
                            txtQty.Text = (Convert.ToInt32(txtQty.Text) - Convert.ToInt32(txtFree.Text)).ToString();
                        }
                        else
                        {
                            // Party-wise deals are filtered by product, party and company.
                            string SQL2 = " Select PwrDealQty, PwrDealFree from mPartyWiseRate Where PwrPrdCode=? and PwrLdgCode=? and CompId='" + GeneralClass.CompID + "' ";
                            OleDbCommand cmdSaleScheme2 = new OleDbCommand(SQL2, GeneralClass.con);
                            cmdSaleScheme2.CommandType = CommandType.Text;
                            cmdSaleScheme2.Parameters.AddWithValue("?", CodePrd);
                            cmdSaleScheme2.Parameters.AddWithValue("?", CodeParty);
                            OleDbDataReader dr02 = cmdSaleScheme2.ExecuteReader();
                            if (dr02.HasRows)
                            {
                                while (dr02.Read())
                                {
                                    if (Convert.ToDecimal(dr02.GetValue(0)) != 0)
                                    {
                                        int Deal = Convert.ToInt32(dr02.GetValue(0));
                                        int Free = Convert.ToInt32(dr02.GetValue(1));
                                        txtFree.Text = ((Convert.ToInt32(txtQty.Text) / (Deal + Free)) * Free).ToString();
                                        txtQty.Text = (Convert.ToInt32(txtQty.Text) - Convert.ToInt32(txtFree.Text)).ToString();
                                    }
                                    else
                                    {
                                        // The product-wise deal is the last fallback; when its
                                        // deal quantity is zero, no split is made.
                                        string SQL3 = " Select ProdWrDealQty, ProdWrDealFree from mProductWiseRate Where ProdwrPrdCode=? and CompId='" + GeneralClass.CompID + "' ";
                                        OleDbCommand cmdSaleScheme3 = new OleDbCommand(SQL3, GeneralClass.con);
                                        cmdSaleScheme3.CommandType = CommandType.Text;
                                        cmdSaleScheme3.Parameters.AddWithValue("?", CodePrd);
                                        OleDbDataReader dr03 = cmdSaleScheme3.ExecuteReader();
                                        if (dr03.HasRows)
                                        {
                                            while (dr03.Read())
                                            {
                                                if (Convert.ToDecimal(dr03.GetValue(0)) != 0)
                                                {
                                                    int Deal = Convert.ToInt32(dr03.GetValue(0));
                                                    int Free = Convert.ToInt32(dr03.GetValue(1));
                                                    txtFree.Text = ((Convert.ToInt32(txtQty.Text) / (Deal + Free)) * Free).ToString();
                                                    txtQty.Text = (Convert.ToInt32(txtQty.Text) - Convert.ToInt32(txtFree.Text)).ToString();
                                                }
                                            }
                                        }
                                        dr03.Close();
                                    }
                                }
                            }
                            dr02.Close();
                        }
                    }
                    dr01.Close();
                }
                else
                {
                    // With no date-wise deal, the same party-wise then product-wise chain is run
                    // directly.
                    dr01.Close();
                    string SQL2 = " Select PwrDealQty, PwrDealFree from mPartyWiseRate Where PwrPrdCode=? and PwrLdgCode=? and CompId='" + GeneralClass.CompID + "' ";
                    OleDbCommand cmdSaleScheme2 = new OleDbCommand(SQL2, GeneralClass.con);
                    cmdSaleScheme2.CommandType = CommandType.Text;
                    cmdSaleScheme2.Parameters.AddWithValue("?", CodePrd);
                    cmdSaleScheme2.Parameters.AddWithValue("?", CodeParty);
                    OleDbDataReader dr02 = cmdSaleScheme2.ExecuteReader();
                    if (dr02.HasRows)
                    {
                        while (dr02.Read())
                        {
                            if (Convert.ToDecimal(dr02.GetValue(0)) != 0)
                            {
                                int Deal = Convert.ToInt32(dr02.GetValue(0));
                                int Free = Convert.ToInt32(dr02.GetValue(1));
                                // Same split as the date-wise case: the quantity is cut into whole
                                // deal cycles and the remainder is billed.
                                txtFree.Text = ((Convert.ToInt32(txtQty.Text) / (Deal + Free)) * Free).ToString();
                                txtQty.Text = (Convert.ToInt32(txtQty.Text) - Convert.ToInt32(txtFree.Text)).ToString();
                            }
                            else
                            {
                                string SQL3 = " Select ProdWrDealQty, ProdWrDealFree from mProductWiseRate Where ProdwrPrdCode=? and CompId='" + GeneralClass.CompID + "' ";
                                OleDbCommand cmdSaleScheme3 = new OleDbCommand(SQL3, GeneralClass.con);
                                cmdSaleScheme3.CommandType = CommandType.Text;
                                cmdSaleScheme3.Parameters.AddWithValue("?", CodePrd);
                                OleDbDataReader dr03 = cmdSaleScheme3.ExecuteReader();
                                if (dr03.HasRows)
                                {
                                    while (dr03.Read())
                                    {
                                        if (Convert.ToDecimal(dr03.GetValue(0)) != 0)
                                        {
                                            int Deal = Convert.ToInt32(dr03.GetValue(0));
                                            int Free = Convert.ToInt32(dr03.GetValue(1));
                                            txtFree.Text = ((Convert.ToInt32(txtQty.Text) / (Deal + Free)) * Free).ToString();
                                            txtQty.Text = (Convert.ToInt32(txtQty.Text) - Convert.ToInt32(txtFree.Text)).ToString();
                                        }
                                    }
                                }
                                dr03.Close();
                            }
                        }
                        dr02.Close();
                    }
                    else
                    {
                        dr02.Close();
                        // Reached when neither a date-wise nor a party-wise deal exists for this
                        // product.
                        string SQL3 = " Select ProdWrDealQty, ProdWrDealFree from mProductWiseRate Where ProdwrPrdCode=? and CompId='" + GeneralClass.CompID + "' ";
                        OleDbCommand cmdSaleScheme3 = new OleDbCommand(SQL3, GeneralClass.con);
                        cmdSaleScheme3.CommandType = CommandType.Text;
                        cmdSaleScheme3.Parameters.AddWithValue("?", CodePrd);
                        OleDbDataReader dr03 = cmdSaleScheme3.ExecuteReader();
                        if (dr03.HasRows)
                        {
                            while (dr03.Read())
                            {
                                if (Convert.ToDecimal(dr03.GetValue(0)) != 0)
                                {
                                    int Deal = Convert.ToInt32(dr03.GetValue(0));
                                    int Free = Convert.ToInt32(dr03.GetValue(1));
                                    txtFree.Text = ((Convert.ToInt32(txtQty.Text) / (Deal + Free)) * Free).ToString();
                                    txtQty.Text = (Convert.ToInt32(txtQty.Text) - Convert.ToInt32(txtFree.Text)).ToString();
                                }
                            }
                        }
                        dr03.Close();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Enter in the product grid picks the row above the current one, since the grid has
        /// already moved down when Enter is handled. Pressing it on the first row picks that row
        /// itself.
        /// </summary>
        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                int index = Math.Max(this.dgvProductDetails.CurrentRow.Index, 1);
                PrdName = dgvProductDetails.Rows[index - 1].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[index - 1].Cells[6].Value.ToString();
                #region Schedule H1 Check
                // The Schedule H1 warning uses the name taken from the grid, before
                // fillProductDetails replaces the product box text.
                string Type = GeneralClass.FindCode("Select Schedule from mProduct where PrdCode='" + QuoteText(CodePrd) + "' ", "mProduct");
                if (Type.CompareTo("H1") == 0)
                    MessageBox.Show("Scheduled H1 Drug, '" + this.PrdName + "' Please Reconfirm Prescription of RMP", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                #endregion Schedule H1 Check
                // As in the product box path, the last transactions load before the details, and
                // the batch panel is shown before the entry type is checked.
                fillLastTrans();
                this.fillProductDetails(this.CodePrd);
                this.dgvBatchDetails.Visible = true;
                this.pnlBatch.Visible = true;
                string QtyBox;
                // QtyBox starts at "1" and is replaced from the product master only in the
                // branches that divide MRP by it.
                QtyBox = "1";
                if (cbEntryType.SelectedIndex == 0)
                {
                    // Unlike the product box path, the rate is set here right away with the same
                    // rules txtProduct_Leave uses: MRP per unit for WHS invoice type 0, otherwise
                    // MRP conversion or fillSaleRate while flag is false.
                    if (cbInvoiceType.SelectedIndex == 0 && GeneralClass.CompType == "WHS")
                    {
                        QtyBox = GeneralClass.FindCode("Select QtyBox from mProduct Where PrdCode='" + QuoteText(CodePrd) + "' ", "mProduct");
                        txtRate.Text = (Convert.ToDecimal(this.txtMRP.Text) / Convert.ToDecimal(QtyBox)).ToString();
                        txtDisc.Text = GeneralClass.FindCode("Select ProdWrDisc from mProductWiseRate Where ProdWrPrdCode='" + QuoteText(CodePrd) + "' and CompId='" + GeneralClass.CompID + "' ", "mProductWiseRate");
                        if (txtDisc.Text.Trim() == "" || txtDisc.Text == null)
                            txtDisc.Text = "0.00";
                    }
                    else
                    {
                        if (flag == false)
                        {
                            if (GeneralClass.CompType == "RTL" && GeneralClass.ConversionReqrd == "True" && GeneralClass.RetailSaleMrpConversionInRateReqrd == "True")
                            {
                                QtyBox = GeneralClass.FindCode("Select QtyBox from mProduct Where PrdCode='" + QuoteText(CodePrd) + "' ", "mProduct");
                                txtRate.Text = (Convert.ToDecimal(this.txtMRP.Text) / Convert.ToDecimal(QtyBox)).ToString();
                            }
                            else
                            {
                                this.fillSaleRate();
                            }
                        }
                    }

                    // Available quantity is taken from the same index-1 row used for the name and
                    // code.
                    if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                    {
                        // fillBatch runs after the rate is set, so any rate logic that depends on
                        // the batch sees the batch as it was before this selection.
                        this.txtAvlQty.Text = this.dgvProductDetails.Rows[index - 1].Cells[3].Value.ToString();
                        fillBatch();
                    }
                    else
                    {
                        this.txtBatchNo.Text = this.txtInvoice.Text;
                        this.txtAvlQty.Text = this.dgvProductDetails.Rows[index - 1].Cells[3].Value.ToString();
                        this.dgvBatchDetails.Visible = false;
                        this.pnlBatch.Visible = false;
                        this.txtQty.Focus();
                    }

                    // Serial-number products skip batch selection even when fillBatch just showed
                    // the panel, and focus goes to quantity.
                    if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
                    {
                        dgvBatchDetails.Visible = false;
                        this.pnlBatch.Visible = false;
                        this.txtQty.Focus();
                    }
                    else
                    {
                        dgvBatchDetails.Focus();
                    }
                    string MinQty = "0";
                    if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                        GeneralClass.FindCode("Select MinQty from mProduct Where PrdCode='" + QuoteText(CodePrd) + "'", "mProduct");
                    if (Convert.ToDecimal(MinQty) != 0)
                    {
                        if (Convert.ToDecimal(this.dgvProductDetails.Rows[index - 1].Cells[3].Value) < Convert.ToDecimal(MinQty))
                            MessageBox.Show("Product Crossed Min. Level = " + MinQty);
                    }
                }
                else
                {
                    // For entry types other than 0 the batch list stays hidden and the user types
                    // the batch number; the rate is still filled unless flag is true.
                    this.txtBatchNo.Focus();
                    this.pnlBatch.Visible = false;
                    this.dgvBatchDetails.Visible = false;
                    if (flag == false)
                    {
                        if (GeneralClass.CompType == "RTL" && GeneralClass.ConversionReqrd == "True" && GeneralClass.RetailSaleMrpConversionInRateReqrd == "True")
                        {
                            QtyBox = GeneralClass.FindCode("Select QtyBox from mProduct Where PrdCode='" + QuoteText(CodePrd) + "' ", "mProduct");
                            txtRate.Text = (Convert.ToDecimal(this.txtMRP.Text) / Convert.ToDecimal(QtyBox)).ToString();
                        }
                        else
                        {
                            this.fillSaleRate();
                        }
                    }
                }
                #region Min Qty Check
                // This minimum stock check runs for every entry type and compares the quantity in
                // cell 3 of the picked row with the product's MinQty; failures are ignored.
                try
                {
                    string MinQty = GeneralClass.FindCode("Select MinQty from mProduct Where PrdCode='" + QuoteText(CodePrd) + "'", "mProduct");
                    if (Convert.ToDecimal(MinQty) != 0)
                    {
                        if (Convert.ToDecimal(this.dgvProductDetails.Rows[index - 1].Cells[3].Value) < Convert.ToDecimal(MinQty))
                            MessageBox.Show("Product Crossed Min. Level = " + MinQty);
                    }
                }
                catch (Exception ex)
                {
                }
                #endregion Min Qty Check
                // The grid is hidden only at the end, because the steps above still read its rows.
                dgvProductDetails.Visible = false;
            }
        }
    }
}
