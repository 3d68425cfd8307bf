/*
 * Builds sale invoice lines on the form: loads a product's master data into the entry controls,
 * picks its sale rate, and appends one or more rows to the dgv1 line grid. fillProductDetails sets
 * CodePrd, which fillSaleRate and PrdRowAdd then use to query rates and master data, so it must
 * run first for a product. ProductRowAddModify is the entry point for adding or editing a line: it
 * validates input, calls PrdRowAdd once or once per checked batch, then recomputes the bill
 * totals. Running totals pass through shared form fields such as amount, rno, TaxT, TaxTo and
 * excT, and through the text boxes that hold tax, excise, cess and grand totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleCounterNew : Form, ICommon
    {
        /// <summary>
        /// Fills the product fields from the first V_ProMas row for the code. If the query returns
        /// no row, Rows[0] throws, the empty catch swallows it, and CodePrd and every control not
        /// yet reached keep their earlier values.
        /// </summary>
        private void fillProductDetails(string PRDCODE)
        {
            try
            {
                 // Columns are read by position below, so this select list's order (code, unit,
                 // pack, tax code, tax-on, tax type, excise code, excise-on, excise type, MRP,
                 // name) has to match indexes 0 to 10.
                 SQL = " Select PrdCode, Unit, PackSize, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS, Mrp, Product from V_ProMas  Where PrdCode = '" + QuoteSqlText(PRDCODE) + "' ";
                System.Data.DataTable dtr = GeneralClass.SelectionQuery(SQL);
                // CodePrd is the shared key that fillSaleRate and PrdRowAdd use for every later
                // lookup of this product.
                CodePrd = dtr.Rows[0][0].ToString();
                Unit = dtr.Rows[0][1].ToString();
                lblPackSize.Text = dtr.Rows[0][2].ToString();
                CodeOfPrdTax = dtr.Rows[0][3].ToString();
                cbTaxOn.Text = dtr.Rows[0][4].ToString();
                cbTaxMrpType.Text = dtr.Rows[0][5].ToString();
                CodeOfPrdExc = dtr.Rows[0][6].ToString();
                // Only in product-wise tax mode are the tax and excise names and percentages
                // looked up from the codes on the product, one FindCode call each. In other modes
                // these controls keep whatever they already held.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    cbProductTax.Text = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + QuoteSqlText(CodeOfPrdTax) + "'", "mTax");
                    txtProductTax.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxCode='" + QuoteSqlText(CodeOfPrdTax) + "'", "mTax");
                    cbProductExcise.Text = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + QuoteSqlText(CodeOfPrdExc) + "'", "mExcise");
                    txtProductExcise.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExcCode='" + QuoteSqlText(CodeOfPrdExc) + "'", "mExcise");
                }
                cbExciseOn.Text = dtr.Rows[0][7].ToString();
                cbExciseMRPType.Text = dtr.Rows[0][8].ToString();
                txtMRP.Text = dtr.Rows[0][9].ToString();
                // An empty MRP becomes "0.00" so that the Convert.ToSingle calls on column 10 in
                // PrdRowAdd get a number.
                if (txtMRP.Text == "") txtMRP.Text = "0.00";
                // The caption joins product name and pack size, for example "Soap" and "100g" give
                // "Soap - 100g".
                lblProductWithPack.Text = dtr.Rows[0][10].ToString() + " - " + dtr.Rows[0][2].ToString();
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal by doubling each quote, so
        /// a'b becomes a''b. Null is treated as the empty string, giving an empty literal.
        /// </summary>
        private static string QuoteSqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Sets txtRate by checking rate sources in order and stopping at the first that returns a
        /// row. With trade rates on, only the purchase trade rate for this product and batch is
        /// used. Otherwise the base SaleRate is written first, then overwritten by a date-wise
        /// rate, or else a party-wise rate, or else a product-wise rate column, or else SaleRate
        /// again. When a source has several rows, the last row read wins. Any exception is
        /// swallowed and txtRate keeps the last value written.
        /// </summary>
        private void fillSaleRate()
        {
            try
            {
                // The date is built without zero padding, so single-digit months and days show as
                // one digit. The same string is later compared with DwrFromDate and DwrToDate.
                string str = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;

                // The party's ledger code comes from the text in the cash party combo. An
                // unmatched name leaves CodeParty empty, and the party-wise lookup below then
                // searches with an empty code.
                CodeParty = GeneralClass.FindCode("Select LdgCode from V_ParMas where Party='" + cbCashParty.Text.Replace("'", "''") + "'", "V_ParMas");
                // Names the rate column suffix. It defaults to Rate1 when no party is chosen;
                // otherwise it is the party ledger's SaleRate value, which picks the product-wise
                // column at 119.
                string ColCodeParty = "Rate1";
                if (CodeParty != "")
                    ColCodeParty = GeneralClass.FindCode("Select SaleRate from mLedger where LdgCode='" + QuoteSqlText(CodeParty) + "'", "mLedger");

                // TradeRateReqrd is compared as the string "True", so any other stored value falls
                // through to the sale-rate chain.
                if (GeneralClass.TradeRateReqrd == "True")
                {
                    string sql = "Select PurTradeRate from tPurchaseDetail where PurPrdCode=? and PurBatch=? ";
                    System.Data.OleDb.OleDbCommand cmdTrade = new System.Data.OleDb.OleDbCommand(sql, GeneralClass.con) { CommandType = CommandType.Text };
                    cmdTrade.Parameters.AddWithValue("@PurPrdCode", CodePrd ?? "");
                    cmdTrade.Parameters.AddWithValue("@PurBatch", txtBatchNo.Text ?? "");
                    // If no purchase row matches both product and batch, txtRate is left
                    // untouched. This includes the case where txtBatchNo is empty.
                    System.Data.OleDb.OleDbDataReader dts = cmdTrade.ExecuteReader();
                    if (dts.HasRows)
                    {
                        while (dts.Read())
                        {
                            txtRate.Text = dts.GetValue(0).ToString();
                        }
                    }
                    dts.Close();
                }
                else
                {
                    // The base SaleRate is written first so that txtRate has a value even if a
                    // later lookup throws before writing one.
                    string sql = "Select SaleRate from V_ProMas where PrdCode=? ";
                    System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sql, GeneralClass.con);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@PrdCode", CodePrd ?? "");
                    System.Data.OleDb.OleDbDataReader dtr = cmd.ExecuteReader();
                    if (dtr.HasRows)
                    {
                        while (dtr.Read())
                        {
                            txtRate.Text = dtr.GetValue(0).ToString();
                        }
                    }
                    dtr.Close();
                    // A date-wise rate applies when the invoice date lies within DwrFromDate to
                    // DwrToDate, both ends included. Finding one ends the chain, so neither party
                    // nor product-wise rates are checked after it.
                    string dateRateSql = "Select DwrRate from mDateWiseRate where DwrPrdCode=? and DwrFromDate <='" + str + "'  and DwrToDate >='" + str + "' ";
                    System.Data.OleDb.OleDbCommand dateRateCmd = new System.Data.OleDb.OleDbCommand(dateRateSql, GeneralClass.con) { CommandType = CommandType.Text };
                    dateRateCmd.Parameters.AddWithValue("@DwrPrdCode", CodePrd ?? "");
                    System.Data.OleDb.OleDbDataReader dateRateReader = dateRateCmd.ExecuteReader();
                    // Each reader is closed in both branches before the next command is run on the
                    // same shared connection.
                    if (dateRateReader.HasRows)
                    {
                        while (dateRateReader.Read())
                        {
                            txtRate.Text = dateRateReader.GetValue(0).ToString();
                        }
                        dateRateReader.Close();
                    }
                    else
                    {
                        dateRateReader.Close();
                        // A party-wise rate applies only when no date-wise rate matched, and it
                        // needs both the product and the party ledger code.
                        string partyRateSql = "Select PwrRate from mPartyWiseRate where PwrPrdCode=? and PwrLdgCode=? ";
                        System.Data.OleDb.OleDbCommand partyRateCmd = new System.Data.OleDb.OleDbCommand(partyRateSql, GeneralClass.con) { CommandType = CommandType.Text };
                        partyRateCmd.Parameters.AddWithValue("@PwrPrdCode", CodePrd ?? "");
                        partyRateCmd.Parameters.AddWithValue("@PwrLdgCode", CodeParty ?? "");
                        System.Data.OleDb.OleDbDataReader partyRateReader = partyRateCmd.ExecuteReader();
                        if (partyRateReader.HasRows)
                        {
                            while (partyRateReader.Read())
                            {
                                txtRate.Text = partyRateReader.GetValue(0).ToString();
                            }
                            partyRateReader.Close();
                        }
                        else
                        {
                            partyRateReader.Close();
                            // The column name is "ProdWr" plus the suffix, wrapped in brackets
                            // with any ] doubled. For example, a party whose SaleRate is Rate2
                            // reads [ProdWrRate2]. ProdWrDisc is selected as well, but only column
                            // 0 is used.
                            string rateColumn = "[" + ("ProdWr" + ColCodeParty).Replace("]", "]]") + "] ";
                            string sql1 = "Select " + rateColumn + " , ProdWrDisc from mProductWiseRate where ProdwrPrdCode=? ";
                            System.Data.OleDb.OleDbCommand cmd1 = new System.Data.OleDb.OleDbCommand(sql1, GeneralClass.con) { CommandType = CommandType.Text };
                            cmd1.Parameters.AddWithValue("@ProdwrPrdCode", CodePrd ?? "");
                            System.Data.OleDb.OleDbDataReader dtr1 = cmd1.ExecuteReader();
                            if (dtr1.HasRows)
                            {
                                while (dtr1.Read())
                                {
                                    // If the product has a row in mProductWiseRate but the chosen
                                    // column is null, txtRate gets the empty string.
                                    txtRate.Text = dtr1.GetValue(0).ToString();
                                }
                                dtr1.Close();
                            }
                            else
                            {
                                dtr1.Close();
                                // This last step repeats the base SaleRate query from the start of
                                // the chain, so a product with no special rates ends up with its
                                // master sale rate.
                                string sql2 = "Select SaleRate from V_ProMas where PrdCode=? ";
                                System.Data.OleDb.OleDbCommand cmd2 = new System.Data.OleDb.OleDbCommand(sql2, GeneralClass.con);
                                cmd2.CommandType = CommandType.Text;
                                cmd2.Parameters.AddWithValue("@PrdCode", CodePrd ?? "");
                                System.Data.OleDb.OleDbDataReader dtr2 = cmd2.ExecuteReader();
                                if (dtr2.HasRows)
                                {
                                    while (dtr2.Read())
                                    {
                                        txtRate.Text = dtr2.GetValue(0).ToString();
                                    }
                                }
                                dtr2.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception Ex) { }
        }     

        #region Common Methods

        /// <summary>
        /// Adds product to subform
        /// </summary>
        private void ProductRowAddModify()
        {
            // Any exception in the add or modify path, including those thrown by PrdRowAdd, which
            // has no handler of its own, is shown in a message box. The totals below may then be
            // only partly updated.
            try
            {
                // The tab control is hidden while a line is committed.
                tabControl1.Visible = false;
                // rno points at the last grid row before adding. PrdRowAdd writes into that index
                // after Rows.Add and then increments rno, so several adds in one call fill
                // consecutive rows.
                rno = dgv1.Rows.Count - 1;
                // A non-numeric quantity throws here and goes to the catch, before any row is
                // touched.
                decimal Qty = Convert.ToDecimal(txtQty.Text);

                // In serial-number mode the available quantity box is forced to "50" before
                // validation. The value is a literal in this method.
                if (GeneralClass.SerialNosReqrd == "True")
                    txtAvlQty.Text = "50";

                // A line needs a product name and a positive quantity. Otherwise only the warning
                // is shown, but the totals below are still recomputed from the current amount.
                if (txtProduct.Text != "" && Qty > 0)
                {
                    if (!EditingRow)
                    {
                        // New lines are checked against existing product and batch pairs first. A
                        // duplicate is refused with a message, and nothing is added.
                        if (CheckBatchDuplicacy())
                        {
                            if (GeneralClass.CompTaxType == "PROD")
                            {
                                // In product-wise tax mode every line must share the first
                                // character of its tax name with row 0's tax column 13. For
                                // example, with row 0 holding a name starting "G", a tax starting
                                // "V" is refused. When rno is 0 the grid is empty and any tax is
                                // allowed.
                                if (rno == 0 || cbProductTax.Text.Substring(0, 1).CompareTo(dgv1.Rows[0].Cells[13].Value.ToString().Substring(0, 1)) == 0)
                                    PrdRowAdd(txtBatchNo.Text);
                                else
                                    MessageBox.Show("Wrong Tax Seletion", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                if (GeneralClass.SerialNosReqrd == "False")
                                    PrdRowAdd(txtBatchNo.Text);
                                else
                                {
                                    // In serial-number mode one grid row is added per batch-detail
                                    // row whose column 6 check box is set, each using that row's
                                    // column 0 value as its batch. The final batch-detail row is
                                    // left out of the loop.
                                    for (int ctr = 0; ctr < dgvBatchDetails.Rows.Count - 1; ctr++)
                                    {
                                        if (Convert.ToBoolean(dgvBatchDetails.Rows[ctr].Cells[6].Value))
                                        {
                                            PrdRowAdd(dgvBatchDetails.Rows[ctr].Cells[0].Value.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        else
                            MessageBox.Show(" " + txtProduct.Text + " With Batch No. " + txtBatchNo.Text + " is Already Added", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                        PrdRowModify();
                    // Entry controls are cleared after both add and modify, but not after a
                    // refused duplicate or tax mismatch, since those take the other branches.
                    ControlEmptyAfterRowAddModi();
                }
                else
                    MessageBox.Show("Check Product/Quantity/Batch", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // amount is the running line total that PrdRowAdd rebuilds from the grid, and both
                // total and grand start from it.
                txtTotalAmount.Text = amount.ToString();
                txtGrand.Text = amount.ToString();

                float i, j, k;
                if (GeneralClass.CompTaxType == "BILL")
                {
                    // Bill-wise mode reads both percentages from the masters by the names chosen
                    // in the bill-level combos.
                    txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + cbExcise.Text.Replace("'", "''") + "'", "mExcise");
                    // Excise is charged on the total less the bill discount, and tax on that
                    // figure plus excise. For example, a total of 1000 with discount 100 and
                    // excise 10% gives excise 90; at 5% tax, tax = 5% of 990 = 49.5.
                    txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) / 100).ToString();
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");
                    txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)) / 100).ToString();
                    // TaxCalcBillWise runs only after txtTax and txtExcise hold the new bill-wise
                    // amounts.
                    TaxCalcBillWise();
                }
                else
                {
                    // Product-wise mode keeps the sums PrdRowAdd wrote into txtExcise and txtTax,
                    // rounding each to two places through float.
                    i = Convert.ToSingle(txtExcise.Text);
                    i = (float)Math.Round(i, 2);
                    txtExcise.Text = i.ToString();

                    txtGrand.Text = "0.00";
                    // The grand total adds freight, round-off, tax, excise and cess to the line
                    // total. txtGrand is reset to "0.00" first, so a conversion failure here
                    // leaves that value showing.
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtCess.Text)).ToString();

                    j = Convert.ToSingle(txtTax.Text);
                    j = (float)Math.Round(j, 2);
                    txtTax.Text = j.ToString();

                    // The grand total is rounded to two places after the sum, so its text can
                    // differ slightly from the sum of the rounded parts.
                    k = Convert.ToSingle(txtGrand.Text);
                    k = (float)Math.Round(k, 2);
                    txtGrand.Text = k.ToString();
                }
                txtProduct.Focus();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Appends one grid row for the current product and the given batch, fills its quantity,
        /// rate, amount, tax, excise, cess, box and cost columns, and recomputes amount and the
        /// tax, excise, discount and cess totals from every line. Product-wise mode also rebuilds
        /// the tax and excise summary grids. It relies on rno pointing at the new row's index and
        /// advances rno by one at the end.
        /// </summary>
        private void PrdRowAdd(string Batch)
         {
             // Reads master data by column position: 0 company, 1 name, 2 pack, 3 unit and 6
             // serial flag. QtyBox is read by name. An unknown CodePrd makes Rows[0] throw.
             SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, SerialNo from V_ProMas Where PrdCode='" + QuoteSqlText(CodePrd) + "' ";
             System.Data.DataTable dtr = GeneralClass.SelectionQuery(SQL);
             float a = 0;
             // The new row is written through index rno, which ProductRowAddModify set before the
             // first call.
             dgv1.Rows.Add();
             dgv1.Rows[rno].Cells[0].Value = (rno + 1).ToString();
             dgv1.Rows[rno].Cells[1].Value = dtr.Rows[0][0].ToString();
             dgv1.Rows[rno].Cells[2].Value = dtr.Rows[0][1].ToString() + " - " + dtr.Rows[0][2].ToString();
             dgv1.Rows[rno].Cells[3].Value = dtr.Rows[0][3].ToString();
             dgv1.Rows[rno].Cells[4].Value = Batch;
             dgv1.Rows[rno].Cells[5].Value = txtMfg.Text;
             dgv1.Rows[rno].Cells[6].Value = txtExp.Text;
             dgv1.Rows[rno].Cells["DcConversion"].Value = dtr.Rows[0]["QtyBox"].ToString();
             
             // Without serial numbers the row takes the typed quantity. With them each row stands
             // for one unit, so its quantity is "1".
             if(GeneralClass.SerialNosReqrd == "False")
             {
                 dgv1.Rows[rno].Cells[7].Value = txtQty.Text;
                 dgv1.Rows[rno].Cells[8].Value = "0";
             }
             else
             {
                 // In serial-number mode one row is added per checked batch, so the quantity per
                 // row is fixed at 1.
                 dgv1.Rows[rno].Cells[7].Value = "1";
                 dgv1.Rows[rno].Cells[8].Value = "0";
             }
             dgv1.Rows[rno].Cells[9].Value = "0";
             dgv1.Rows[rno].Cells["DcDisc2"].Value = "0";
             dgv1.Rows[rno].Cells["DcDisc3"].Value = "0";
             dgv1.Rows[rno].Cells[10].Value = txtMRP.Text;
             dgv1.Rows[rno].Cells[11].Value = txtRate.Text;
             dgv1.Rows[rno].Cells[28].Value = "Sale";
             dgv1.Rows[rno].Cells[29].Value = "SIMPLE";
             dgv1.Rows[rno].Cells[30].Value = dtr.Rows[0][6].ToString();
             dgv1.Rows[rno].Cells["DcRemark3"].Value = txtProdRemark3.Text;
             // Column 11 was set from txtRate just above, so this null branch runs only when the
             // cell holds no value. amount is then left unchanged.
             if (dgv1.Rows[rno].Cells[11].Value == null)
             {
                 dgv1.Rows[rno].Cells[12].Value = "0.00";
             }
             else
             {
                 amount = (float)0;
                 a = 0;
                 TotItmWiseDisc = 0;
                 decimal Qty = 0;

                 // Line amount is rate times quantity, less the percent discount in column 9, less
                 // the rupee discount. For example, rate 50 and quantity 4 give 200; with 0% and a
                 // 10 rupee discount the amount is 190.
                 a = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value);
                 a = a - ((Convert.ToSingle(dgv1.Rows[rno].Cells[9].Value) * a) / 100);
                 a = a - (Convert.ToSingle(txtDiscInRs.Text));
                 dgv1.Rows[rno].Cells[12].Value = a.ToString();
                 // amount is rebuilt from scratch over all lines, including the one just added;
                 // only the final grid row is left out.
                 for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                 {
                     // Only lines typed "Sale" or "Negative" count toward amount. Column 28 must
                     // hold a value on every counted row, or ToString throws.
                     if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0 || dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Negative") == 0)
                     {
                         amount = amount + Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                         float TotalAmount = Convert.ToSingle(dgv1.Rows[i].Cells[11].Value) * Convert.ToSingle(dgv1.Rows[i].Cells[7].Value);
                     }
                     Qty = Qty + Convert.ToDecimal(dgv1.Rows[i].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);
                 }
             }
             dgv1.Rows[rno].Cells[13].Value = cbProductTax.Text;
             dgv1.Rows[rno].Cells[15].Value = cbProductExcise.Text;

             // Product-wise mode works out tax and excise per line from the On (Trade or M.R.P.)
             // and type (Inclusive or Exclusive) choices that fillProductDetails loaded. If no
             // pair matches, both stay 0.
             if (GeneralClass.CompTaxType == "PROD")
             {
                 TaxT = 0;
                 TaxTo = 0;
                 // Trade-inclusive backs tax out of the line amount. For an amount of 118 at 18%,
                 // the taxable value is 118 × 100 / 118 = 100 and the tax is 18. The line amount
                 // drops to 100, and amount drops by 18.
                 if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                 {
                     TaxTo = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                     TaxT = TaxTo * (Convert.ToSingle(txtProductTax.Text) / 100);
                     TaxTot = TaxTo;
                     dgv1.Rows[rno].Cells[12].Value = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) - TaxT;
                     amount = amount - TaxT;

                 }
                 else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                 {
                     // Trade-exclusive adds tax on top, so 100 at 18% gives a tax of 18, and the
                     // taxable value stays 100.
                     TaxT = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * Convert.ToSingle(txtProductTax.Text) / 100;
                     TaxTo = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value);
                     TaxTot = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value);
                 }
                 else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                 {
                     // For M.R.P.-inclusive, RTL companies back tax out of quantity × rate and
                     // reduce both the line amount and amount. Other company types base it on
                     // (column 7 + column 8) × MRP and leave the line amount as it is.
                     if (GeneralClass.CompType == "RTL" )
                     {
                         float mrpval = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                         TaxTo = mrpval * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                         TaxT = TaxTo * Convert.ToSingle(txtProductTax.Text) / 100;
                         TaxTot = TaxTo;
                         dgv1.Rows[rno].Cells[12].Value = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) - TaxT;
                         amount = amount - TaxT;
                     }
                     else
                     {
                         float mrpval = (Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) + Convert.ToSingle(dgv1.Rows[rno].Cells[8].Value)) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                         TaxTo = mrpval * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                         TaxT = TaxTo * Convert.ToSingle(txtProductTax.Text) / 100;
                         TaxTot = TaxTo;
                     }
                 }
                 else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                 {
                     // M.R.P.-exclusive charges tax on quantity × MRP. For example, 3 units at MRP
                     // 40 and 5% give 6.
                     float mrpval = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                     TaxT = mrpval * (Convert.ToSingle(txtProductTax.Text) / 100);
                     TaxTot = mrpval;
                     TaxTo = mrpval;
                 }
                 dgv1.Rows[rno].Cells[14].Value = TaxT;

                 // Excise follows the same four cases as tax but uses txtProductExcise. None of
                 // the excise branches changes the line amount or amount.
                 excT = 0;
                 excTo = 0;
                 if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                 {
                     excTo = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                     excT = excTo * (Convert.ToSingle(txtProductExcise.Text) / 100);
                     ExcTot = excTo;
                 }
                 else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                 {
                     excT = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * Convert.ToSingle(txtProductExcise.Text) / 100;
                     ExcTot = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value);
                     excTo = ExcTot;
                 }
                 else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                 {
                     float mrpval = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                     excTo = mrpval * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                     excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                     ExcTot = excTo;
                 }
                 else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                 {
                     float mrpval = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                     excT = mrpval * (Convert.ToSingle(txtProductExcise.Text) / 100);
                     ExcTot = mrpval;
                     excTo = mrpval;
                 }
                 dgv1.Rows[rno].Cells[16].Value = excT;

                 // Columns 21 and 22 keep the taxable and excisable values beside the tax and
                 // excise amounts in 14 and 16.
                 dgv1.Rows[rno].Cells[21].Value = TaxTo;
                 dgv1.Rows[rno].Cells[22].Value = excTo;

                 double cess = 0;
                 try
                 {
                     // The cess rate is found by tax name in dtTaxMasters. If no row matches,
                     // First throws, the empty catch swallows it, and cess stays 0.
                     cess = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => Convert.ToDouble(d["TaxPerCess"])).First();
                 }
                 catch (Exception) { }
                 // Cess is worked out from the DcAmt column and rounded to two places, so 250 at
                 // 1% gives 2.5.
                 dgv1.Rows[rno].Cells["DcCessAmt"].Value = Math.Round(Convert.ToDouble(dgv1.Rows[rno].Cells["DcAmt"].Value) * cess / 100, 2);
                 float Tax = 0, Exc = 0;
                 a = 0;
                 decimal cashdic = 0;
                 decimal otherdic = 0;
                 decimal cessA = 0;

                 // Tax, excise, both discounts and cess are summed only over "Sale" lines, unlike
                 // amount, which also counts "Negative" ones. The new row's discount cells are
                 // still empty here, and Convert.ToDecimal treats them as 0.
                 for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                 {
                     if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0)
                     {
                         Tax = Tax + Convert.ToSingle(dgv1.Rows[i].Cells[14].Value);
                         Exc = Exc + Convert.ToSingle(dgv1.Rows[i].Cells[16].Value);
                         cashdic = cashdic + Convert.ToDecimal(dgv1.Rows[i].Cells["DcCashDiscAmt"].Value);
                         otherdic = otherdic + Convert.ToDecimal(dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value);
                         cessA = cessA + Convert.ToDecimal(dgv1.Rows[i].Cells["DcCessAmt"].Value);
                     }
                 }
                 txtTax.Text = Tax.ToString();
                 txtExcise.Text = Exc.ToString();
                 txtCashDiscAmt.Text = Math.Round(cashdic, 2).ToString();
                 txtOtherDiscAmt.Text = Math.Round(otherdic, 2).ToString();
                 txtCess.Text = Math.Round(cessA, 2).ToString();

                 // Both row markers are set to the new row just before TaxDetails and
                 // ExciseDetails run. The Taxes and Excises arrays read below are then used to
                 // rebuild the summary grids.
                 rownotax = rno;
                 rownoexc = rno;
                 TaxDetails();
                 ExciseDetails();

                 // All but the last row are removed, working from the highest index down so that
                 // the remaining indexes stay valid.
                 if (dgvTaxDetails.Rows.Count > 1)
                 {
                     for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                     {
                         dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                     }
                 }
                 TaxNo = 0;
                 ExcNo = 0;

                 // Only tax entries with a positive column 1 value get a summary row. TaxNo counts
                 // the rows written, so skipped entries leave no gaps.
                 for (int x = 0; x < NoOfTaxes; x++)
                 {
                     if (Convert.ToSingle(Taxes[x, 1]) > 0)
                     {
                         dgvTaxDetails.Rows.Add();
                         dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[x, 0];
                         dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[x, 1];
                         dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[x, 2];
                         dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[x, 3];
                         // The tax percentage is looked up by name in dtTaxMasters. A name missing
                         // from that table makes First throw, which ends the add at the caller's
                         // catch.
                         dgvTaxDetails.Rows[TaxNo].Cells[3].Value = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == dgvTaxDetails.Rows[TaxNo].Cells[0].Value.ToString()).Select(d => d["TaxPer"].ToString()).First();
                         TaxNo++;
                     }
                 }

                 // The excise summary is cleared and refilled the same way, keeping entries whose
                 // column 1 value is positive.
                 if (dgvExciseDetails.Rows.Count > 1)
                 {
                     for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                     {
                         dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                     }
                 }
                 for (int x = 0; x < NoOfExcise; x++)
                 {
                     if (Convert.ToSingle(Excises[x, 1]) > 0)
                     {
                         dgvExciseDetails.Rows.Add();
                         dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[x, 0];
                         dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[x, 1];
                         dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[x, 2];
                         ExcNo++;
                     }
                 }
             }
             else
             {
                 // Outside product-wise mode, per-line tax, excise and cess are zero, and taxes
                 // are computed on the bill instead.
                 dgv1.Rows[rno].Cells[14].Value = 0;
                 dgv1.Rows[rno].Cells[16].Value = 0;
                 dgv1.Rows[rno].Cells[21].Value = 0;
                 dgv1.Rows[rno].Cells[22].Value = 0;
                 dgv1.Rows[rno].Cells["DcCessAmt"].Value = 0;
             }
             dgv1.Rows[rno].Cells[17].Value = CodePrd;
             // The first remark column takes the remark combo for the Icecream and Woolen
             // sub-types and the first remark text box otherwise.
             if (GeneralClass.CompSubType == "Icecream" || GeneralClass.CompSubType == "Woolen")
                 dgv1.Rows[rno].Cells[18].Value = cbRemark.Text;
             else
                 dgv1.Rows[rno].Cells[18].Value = txtProdRemark1.Text;
             dgv1.Rows[rno].Cells[19].Value = txtProdRemark2.Text;
             dgv1.Rows[rno].Cells[20].Value = "NA";

             string conv = "1";

             // QtyBox is fetched again here, and it overwrites the "1" default. A zero or
             // non-numeric value makes the division below throw.
             conv = GeneralClass.FindCode("Select QtyBox from V_ProMas where PrdCode = '" + QuoteSqlText(CodePrd) + "'", "V_ProMas");

             // Boxes = (column 7 + column 8) / QtyBox, rounded by Convert.ToInt32 to the nearest
             // whole number, with halves going to the even number. For example, 12 / 5 = 2.4 gives
             // 2, and 2.5 also gives 2.
             decimal cofBox = (Convert.ToDecimal(dgv1.Rows[rno].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[rno].Cells[8].Value)) / Convert.ToDecimal(conv);
             int Box = Convert.ToInt32(cofBox);
             dgv1.Rows[rno].Cells[23].Value = Box.ToString();
             string cofCase = "1";
             cofCase = GeneralClass.FindCode("Select QtyCase from V_ProMas where PrdCode = '" + QuoteSqlText(CodePrd) + "'", "V_ProMas");
             // The divisor is QtyCase, so cell 24 receives the case count rounded to a whole number.
             decimal cofLoose = (Convert.ToDecimal(dgv1.Rows[rno].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[rno].Cells[8].Value)) / Convert.ToDecimal(cofCase);

             int Loose = Convert.ToInt32(cofLoose);
             dgv1.Rows[rno].Cells[24].Value = Loose.ToString();
             dgv1.Rows[rno].Cells[25].Value = cbStore.Text;
             dgv1.Rows[rno].Cells[26].Value = txtRate2.Text;
             dgv1.Rows[rno].Cells[27].Value = txtDiscInRs.Text;

             // Cost data comes from the product ledger for this product, batch and company. A Max
             // query with no grouping returns exactly one row, which holds nulls when nothing
             // matches.
             SQL = " Select Max(PrdlPurRate),Max(PrdlCost),Max(PrdlMfgBy) from tProductLedger where PrdlPrdCode='" + QuoteSqlText(CodePrd) + "' and PrdlBatchNo='" + (Batch ?? "").Replace("'", "''") + "'  and CompId='" + QuoteSqlText(Convert.ToString(GeneralClass.CompID)) + "' ";
             System.Data.DataTable dt = GeneralClass.SelectionQuery(SQL);
             float PurRate = 0, PurCost = 0;
             string Mfg = "";
             if (dt.Rows.Count > 0)
             {
                 // When no purchase rate or cost is on record, both fall back to the line's sale
                 // rate, except for WRB companies, which keep 0.
                 if (!(dt.Rows[0][0] is System.DBNull))
                     PurRate = Convert.ToSingle(dt.Rows[0][0]);
                 else if (GeneralClass.CompType != "WRB")
                     PurRate = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);

                 if (!(dt.Rows[0][1] is System.DBNull))
                     PurCost = Convert.ToSingle(dt.Rows[0][1]);
                 else if (GeneralClass.CompType != "WRB")
                     PurCost = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);

                 // Mfg becomes the empty string when the ledger has no value, because ToString on
                 // DBNull gives "".
                 Mfg = dt.Rows[0][2].ToString();
             }
             dgv1.Rows[rno].Cells[31].Value = PurRate;
             dgv1.Rows[rno].Cells[32].Value = PurCost;
             dgv1.Rows[rno].Cells[33].Value = Mfg;
             // Both discount amounts start at 0 on a new row.
             dgv1.Rows[rno].Cells["DcCashDiscAmt"].Value = 0;
             dgv1.Rows[rno].Cells["DcOtherDiscAmt"].Value = 0;

             rno++;
             // Works out roughly how many rows fit in the grid's height, minus one. For example, a
             // height of 200 with 20-pixel rows gives 9.
             int totalRowsCount = dgv1.Height / dgv1.Rows[0].Height - 1;
             // When rows run past the visible area, the view scrolls down two rows; otherwise it
             // returns to the top. With 9 visible rows, a first row of 0 and 12 rows, it scrolls
             // to row 2.
             if (dgv1.FirstDisplayedScrollingRowIndex + totalRowsCount < dgv1.Rows.Count)
                 dgv1.FirstDisplayedScrollingRowIndex = dgv1.FirstDisplayedScrollingRowIndex + 2;
             else
                 dgv1.FirstDisplayedScrollingRowIndex = 0;
         }


        #endregion
    }
}
