/*
 * Loads product, rate and batch data for the stock issue form's product panel, and drives
 * keyboard-only entry through that panel and the invoice footer. Once CodePrd holds a product
 * code, fillProductDetails fills the unit, pack, tax and excise fields, fillSaleRate sets txtRate
 * through a chain of fallback lookups, fillBatch lists batches that still have stock, and
 * fillLastTrans lists earlier issue lines for the product. Choosing a batch in dgvBatchDetails
 * copies its batch number, expiry and balance into text boxes and moves focus to txtQty. The
 * KeyPress handlers move focus on Enter in a fixed order, limit numeric boxes to digits with one
 * point and a set number of decimals, and end the product sequence by calling ProdRowAddModify.
 * The methods share the form fields CodePrd, CodeParty and SQL and the connection
 * GeneralClass.con.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace DRATAVIO
{
    public partial class frmStockIssue : Form, ICommon
    {
        #region For Last 10 Product Transaction Details

        /// <summary>
        /// Rebuilds dgvLastTranDetails from nothing on each call. It lists every stock-issue detail
        /// line for CodePrd in the current company, with its party, issue number and date, batch,
        /// quantity, free quantity, MRP and rate. Rows appear in whatever order the database
        /// returns them, since the query has no ORDER BY.
        /// </summary>
        private void fillLastTrans()
        {
            // Any failure, such as a query error or a date that cannot be converted, is swallowed
            // here, so the grid keeps whatever was built before the failure.
            try
            {
                // Rows and columns are both cleared so that repeated calls do not stack duplicate
                // columns or rows.
                dgvLastTranDetails.Rows.Clear();
                dgvLastTranDetails.Columns.Clear();
                dgvLastTranDetails.Visible = true;
                // Apostrophes in CodePrd are doubled so the code stays inside its quoted literal,
                // and a null code becomes an empty string. The loop below copies by position, so
                // the eight selected fields must stay in this order.
                SQL = " Select Party,tStockIssue.StiStIssueNo,StiStIssueDate,StiBatch,StiQty,StiFree,StiMRP,StiRate from tStockIssueDetail join V_ProMas on " +
                    " tStockIssueDetail.StiPrdCode=V_ProMas.PrdCode join tStockIssue " +
                    " on tStockIssueDetail.StiStIssueNo=tStockIssue.StiStIssueNo join V_ParMas on " +
                    " tStockIssue.StiLdgCode=V_ParMas.LdgCode where PrdCode='" + (CodePrd ?? "").Replace("'", "''") + "' and " +
                    " tStockIssueDetail.CompId='" + GeneralClass.CompID + "' ";
                DataTable dt = SelectionQuery(SQL);
                // Grid columns are added in the same order as the selected fields, and indexes 0
                // to 7 are used below for widths, alignment and copying.
                dgvLastTranDetails.Columns.Add("Party", "Party");
                dgvLastTranDetails.Columns.Add("Invoice", "Invoice No");
                dgvLastTranDetails.Columns.Add("2", "Date");
                dgvLastTranDetails.Columns.Add("3", "Batch No");
                dgvLastTranDetails.Columns.Add("4", "Quantity");
                dgvLastTranDetails.Columns.Add("5", "Deal");
                dgvLastTranDetails.Columns.Add("6", "M.R.P.");
                dgvLastTranDetails.Columns.Add("Rate", "Sale Rate");
                dgvLastTranDetails.Columns[0].Width = 405;
                dgvLastTranDetails.Columns[1].Width = 100;
                dgvLastTranDetails.Columns[2].Width = 80;
                dgvLastTranDetails.Columns[3].Width = 115;
                dgvLastTranDetails.Columns[4].Width = 75;
                dgvLastTranDetails.Columns[5].Width = 75;
                dgvLastTranDetails.Columns[6].Width = 75;
                dgvLastTranDetails.Columns[7].Width = 80;
                // The quantity, free, MRP and rate columns are right-aligned so the figures line
                // up.
                dgvLastTranDetails.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvLastTranDetails.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvLastTranDetails.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvLastTranDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Grid row i matches table row i because the grid was emptied above and rows
                    // are only appended here.
                    dgvLastTranDetails.Rows.Add();
                    dgvLastTranDetails.Rows[i].Cells[0].Value = dt.Rows[i][0];
                    dgvLastTranDetails.Rows[i].Cells[1].Value = dt.Rows[i][1];
                    // The date is shown as day/month/year without zero padding, so the third day
                    // of the fifth month appears as 3/5/ followed by the year.
                    DateTime D1 = Convert.ToDateTime(dt.Rows[i][2]);
                    String F1 = D1.Day + "/" + D1.Month + "/" + D1.Year;
                    dgvLastTranDetails.Rows[i].Cells[2].Value = F1;
                    dgvLastTranDetails.Rows[i].Cells[3].Value = dt.Rows[i][3];
                    dgvLastTranDetails.Rows[i].Cells[4].Value = dt.Rows[i][4];
                    dgvLastTranDetails.Rows[i].Cells[5].Value = dt.Rows[i][5];
                    dgvLastTranDetails.Rows[i].Cells[6].Value = dt.Rows[i][6];
                    dgvLastTranDetails.Rows[i].Cells[7].Value = dt.Rows[i][7];
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region For fetching Product Details

        /// <summary>
        /// Reads the product row for CodePrd from V_ProMas and copies the unit, pack size, tax and
        /// excise codes and modes, MRP and name into the panel. This method checks no row count and
        /// has no catch, so for an unknown code dt.Rows[0] throws and the exception goes to the
        /// caller.
        /// </summary>
        private void fillProductDetails(String PRDCODE)
        {
            SQL = " Select PrdCode, Unit, PackSize, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS, Mrp, Product  from V_ProMas where PrdCode = '" + (CodePrd ?? "").Replace("'", "''") + "' ";
            DataTable dt = SelectionQuery(SQL);
            // CodePrd is overwritten with the code as stored in the view, and fillSaleRate,
            // fillBatch and fillLastTrans read that field.
            CodePrd = dt.Rows[0][0].ToString();
            txtUnit.Text = dt.Rows[0][1].ToString();
            lblPackSize.Text = dt.Rows[0][2].ToString();
            // The tax and excise codes are kept in fields so the master tables can be searched by
            // them below.
            CodeOfPrdTax = dt.Rows[0][3].ToString();
            cbTaxOn.Text = dt.Rows[0][4].ToString();
            cbTaxMrpType.Text = dt.Rows[0][5].ToString();

            CodeOfPrdExc = dt.Rows[0][6].ToString();
            // Tax and excise names and percentages are looked up only when the company tax type is
            // "PROD". Otherwise the four tax and excise boxes keep what they held before.
            if (GeneralClass.CompTaxType == "PROD")
            {
                try
                {
                    // First() throws when dtTaxMasters or dtExcMasters has no row with the code,
                    // which sends control to the catch. The catch resets tax and excise together,
                    // so a product whose tax code is found but whose excise code is missing ends
                    // with both combos on index 0 and both percentages at 0.
                    cbProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == CodeOfPrdTax).Select((DataRow d) => d["TaxName"].ToString()).First();
                    txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == CodeOfPrdTax).Select((DataRow d) => d["TaxPer"].ToString()).First();
                    cbProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExcCode"].ToString() == CodeOfPrdExc).Select((DataRow d) => d["ExciseName"].ToString()).First();
                    // The excise percentage is read from the TaxPer column of the excise master,
                    // the same column name used for tax.
                    txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExcCode"].ToString() == CodeOfPrdExc).Select((DataRow d) => d["TaxPer"].ToString()).First();
                }
                catch (Exception) // if tax is not set in master then by default none should get selected
                {
                    // Selecting index 0 needs each combo to hold at least one item. Otherwise this
                    // line throws and the exception leaves the method.
                    cbProductTax.SelectedIndex = 0;
                    cbProductExcise.SelectedIndex = 0;
                    // Both percentages are set to zero.
                    txtProductTax.Text = "0";

                    txtProductExcise.Text = "0";
                }
            }
            // The excise modes and MRP are filled whatever the tax type.
            cbExciseOn.Text = dt.Rows[0][7].ToString();
            cbExciseMRPType.Text = dt.Rows[0][8].ToString();
            txtMRP.Text = dt.Rows[0][9].ToString();
            // An empty MRP is shown as 0.00 so the box always holds a number.
            if (txtMRP.Text == "")
                txtMRP.Text = "0.00";

            // The label joins the product name and the pack size with " - ".
            lblProductWithPacking.Text = dt.Rows[0][10].ToString() + " - " + dt.Rows[0][2].ToString();
        }

        #endregion

        #region For fetching sale rate

        /// <summary>
        /// Sets txtRate through four lookups tried in order, each running only when the one before
        /// returned no rows. The order is: a date-wise rate whose period covers the issue date; a
        /// party-wise rate for the product and party; a product-wise rate from the column picked by
        /// the party's StIssueRate; and finally SaleRate from the product master. When a lookup
        /// returns several rows, the last row read stays in txtRate. When no lookup returns a row,
        /// txtRate keeps its earlier text.
        /// </summary>
        private void fillSaleRate()
        {
            // Any exception, such as a failed party lookup or a missing rate column, is swallowed
            // and leaves txtRate as it was at that point.
            try
            {
                // The issue date is built as an unpadded year-month-day string and passed as a
                // text parameter. Matching against DwrFromDate and DwrToDate therefore depends on
                // how the provider converts that text to a date.
                String invoiceDate = dtpStIssueDate.Value.Year + "-" + dtpStIssueDate.Value.Month + "-" + dtpStIssueDate.Value.Day;

                // CodeParty is found from the party name typed in txtParty and kept in the field
                // for the party-wise step below.
                CodeParty = GeneralClass.FindCode("Select LdgCode from V_ParMas where Party='" + txtParty.Text.Replace("'", "''") + "'", "V_ParMas");
                // val holds the party's StIssueRate setting, and only the product-wise step uses
                // it, to build a column name.
                string val = GeneralClass.FindCode("Select StIssueRate from mLedger where LdgCode='" + (CodeParty ?? "").Replace("'", "''") + "'", "mLedger");
                //----------------------- For Date wise rate from period master ------------------------
                string SQL = " Select DwrRate from mDateWiseRate where DwrPrdCode=? and DwrFromDate <=? and DwrToDate >=? ";
                // OleDb binds ? placeholders by position, not by name, so the parameters must be
                // added in the order the placeholders appear. The same date fills both bounds.
                OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con) { CommandType = CommandType.Text };
                cmd.Parameters.AddWithValue("@DwrPrdCode", CodePrd ?? "");
                cmd.Parameters.AddWithValue("@DwrFromDate", invoiceDate);
                cmd.Parameters.AddWithValue("@DwrToDate", invoiceDate);
                OleDbDataReader dr = cmd.ExecuteReader();
                // Each reader is closed in both branches before the next command runs on the
                // shared connection.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // When periods overlap, the rate of the last row read is the one left in
                        // the box.
                        txtRate.Text = dr.GetValue(0).ToString();
                    }
                    dr.Close();
                }
                // For If Not Found in above conditiom go  . . . Party Wise Rate
                else
                {
                    dr.Close();
                    //-------------------------- For Party Wise rate fixing from Pary Master-------------
                    SQL = " Select PwrRate from mPartyWiseRate where PwrPrdCode=? and PwrLdgCode=? ";
                    OleDbCommand cmd1 = new OleDbCommand(SQL, GeneralClass.con) { CommandType = CommandType.Text };
                    cmd1.Parameters.AddWithValue("@PwrPrdCode", CodePrd ?? "");
                    cmd1.Parameters.AddWithValue("@PwrLdgCode", CodeParty ?? "");
                    OleDbDataReader dr1 = cmd1.ExecuteReader();
                    if (dr1.HasRows)
                    {
                        while (dr1.Read())
                        {
                            txtRate.Text = dr1.GetValue(0).ToString();
                        }
                        dr1.Close();
                    }
                    //If Not Found in above conditiom go  . . . Product Wise Rate
                    else
                    {
                        dr1.Close();
                        //For Sale Rate value get Selection In StckIssue Rate Column Name Dyanamically
                        string colStsIssRate = "ProdWr" + val + " ";

                        // A column name cannot be a parameter, so it is joined into the SQL text
                        // while the product code stays a parameter.
                        SQL = "Select " + colStsIssRate + " from mProductWiseRate where ProdwrPrdCode=? ";
                        OleDbCommand cmd2 = new OleDbCommand(SQL, GeneralClass.con) { CommandType = CommandType.Text };
                        cmd2.Parameters.AddWithValue("@ProdwrPrdCode", CodePrd ?? "");
                        OleDbDataReader dr2 = cmd2.ExecuteReader();
                        if (dr2.HasRows)
                        {
                            while (dr2.Read())
                            {
                                txtRate.Text = dr2.GetValue(0).ToString();
                            }
                            dr2.Close();
                        }
                        //If Not Found in above conditiom go  . . .Get value from Master
                        else
                        {
                            dr2.Close();
                            // This is the last fallback: the product master's own SaleRate.
                            SQL = " Select SaleRate from V_ProMas where PrdCode=? ";
                            OleDbCommand cmd3 = new OleDbCommand(SQL, GeneralClass.con) { CommandType = CommandType.Text };
                            cmd3.Parameters.AddWithValue("@PrdCode", CodePrd ?? "");
                            OleDbDataReader dr3 = cmd3.ExecuteReader();
                            if (dr3.HasRows)
                            {
                                while (dr3.Read())
                                {
                                    txtRate.Text = dr3.GetValue(0).ToString();
                                }
                            }
                            // dr3 is closed after the HasRows check, so it is released whether or
                            // not a row was found.
                            dr3.Close();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region For Browsing Batch Number

        /// <summary>
        /// Lists the batches of CodePrd in the current company and in store StorCodeForSelect whose
        /// balance is above zero, with the earliest expiry first and then by batch number. The
        /// balance is purchased minus sold quantity. When a second unit is required, purchases are
        /// first multiplied by QtyBox, so 2 boxes of 10 purchased and 5 sold give 2*10-5 = 15.
        /// Batches already entered in dgv1 can be left out, and near-expiry rows are painted red.
        /// </summary>
        private void fillBatch()
        {
            int i;

            // The loop stops at i > 0, so it removes every row except row 0 before the columns are
            // cleared.
            for (i = (dgvBatchDetails.Rows.Count - 1); i > 0; i--)
            {
                dgvBatchDetails.Rows.RemoveAt(i);
            }
            dgvBatchDetails.Columns.Clear();
            SQL = "";
            // The setting is compared with the exact text "True", so any other text, including
            // "true", takes the single-unit query.
            if (GeneralClass.SecondUnitReqrd == "True")
            {
                // Grouping by batch, dates, MRP, sale rate and QtyBox means that one batch with
                // different MRPs or dates yields separate rows, each with its own balance.
                SQL = " Select PrdlBatchNo, PrdlExp ,MRP ,SaleRate , (SUM((PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger " +
                    " join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where PrdCode= '" + (CodePrd ?? "").Replace("'", "''") + "' and " +
                    " tProductLedger.CompId='" + GeneralClass.CompID + "'  and tProductLedger.StoreCode='" + StorCodeForSelect + "' " +
                    " group by PrdlBatchNo,PrdlMfg,PrdlExp,MRP,SaleRate,QtyBox,tProductLedger.CompId, tProductLedger.StoreCode" +
                    " having (SUM((PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) > 0  order by PrdlExp,PrdlBatchNo ";
            }
            else
            {
                SQL = " Select PrdlBatchNo, PrdlExp ,MRP ,SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger " +
                " join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where PrdCode= '" + (CodePrd ?? "").Replace("'", "''") + "' and " +
                " tProductLedger.CompId='" + GeneralClass.CompID + "'  and tProductLedger.StoreCode='" + StorCodeForSelect + "' " +
                " group by PrdlBatchNo, PrdlMfg,PrdlExp,MRP,SaleRate,QtyBox,tProductLedger.CompId, tProductLedger.StoreCode" +
                " having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0  order by PrdlExp,PrdlBatchNo ";
            }
            DataTable dt = SelectionQuery(SQL);
            // Six grid columns are built, and QtyBox, the seventh field of the result, is not
            // shown.
            dgvBatchDetails.Columns.Add("Batch", "Batch No."); dgvBatchDetails.Columns.Add("Exp", "Exp.Date"); dgvBatchDetails.Columns.Add("MRP", "M.R.P."); dgvBatchDetails.Columns.Add("Rate", "Sale Rate"); dgvBatchDetails.Columns.Add("BALANCE", "BALANCE"); dgvBatchDetails.Columns.Add("Mfg", "Mfg.Date");
            dgvBatchDetails.Columns[0].Width = 105;
            dgvBatchDetails.Columns[1].Width = 85;
            dgvBatchDetails.Columns[2].Width = 76;
            dgvBatchDetails.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvBatchDetails.Columns[3].Width = 77;
            dgvBatchDetails.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvBatchDetails.Columns[4].Width = 85;
            dgvBatchDetails.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // For company type "GEN" the batch column is widened and relabelled, and the expiry
            // and manufacture columns are hidden.
            if (GeneralClass.CompType == "GEN")
            {
                dgvBatchDetails.Columns[0].Width = 170;
                dgvBatchDetails.Columns[0].HeaderText = "Lot/Serial";
                dgvBatchDetails.Columns[1].Visible = false;
                dgvBatchDetails.Columns[5].Visible = false;
            }
            // This check runs after the "GEN" one, so both label changes can apply and this later
            // one sets the final header.
            if (GeneralClass.CompSubType == "Shoes")
            {
                dgvBatchDetails.Columns[0].HeaderText = "Challan No";
            }

            // A blank row is appended to the table when it has rows. In the loop its batch number
            // reads as an empty string, and a grid row is added with an empty batch cell.
            // Convert.ToDateTime on its empty expiry then throws, and the catch below ends the
            // listing there.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.NewRow();
                dt.Rows.InsertAt(dr, dt.Rows.Count);
            }
            // An exception on any row, such as a null date or a null cell in dgv1, ends the loop.
            // That row may be left partly filled, and no later rows are listed.
            try
            {
                int i1;

                for (i1 = 0; i1 < dt.Rows.Count; i1++)
                {
                    // flag1 stays true unless the duplicate check below finds this batch already
                    // entered.
                    Boolean flag1 = true;
                    // The check for a batch already entered runs only when one batch may not be
                    // sold more than once, StatusCheck and RowEditMode are both false, and the
                    // stock-issue setting also forbids it.
                    if (!GeneralClass.MultipleSaleOfSingleBatch)
                    {
                        if (!(StatusCheck || RowEditMode))
                        {
                            if (GeneralClass.InStockIssueMultipleEntryOfSingleBatchReqrd == "False")
                            {
                                // The last row of dgv1 is not compared because the loop stops at
                                // RowCount - 1.
                                for (int i2 = 0; i2 < dgv1.RowCount - 1; i2++)
                                {
                                    // A batch is hidden only when both the product code and the
                                    // batch number match an entered row, so the same batch number
                                    // under another product is still listed.
                                    if ((dgv1.Rows[i2].Cells[(int)StockIssueEn.Code].Value.ToString().CompareTo(CodePrd)) == 0 && (dgv1.Rows[i2].Cells[(int)StockIssueEn.Batch].Value.ToString().CompareTo(dt.Rows[i1][0].ToString())) == 0)
                                    {
                                        flag1 = false;
                                        break;
                                    }
                                }
                            }

                        }
                    }
                    if (flag1)
                    {
                        dgvBatchDetails.Rows.Add();
                        // n is taken from the grid, not from i1, because skipped batches leave the
                        // grid with fewer rows than the table.
                        int n = dgvBatchDetails.Rows.Count - 1;
                        dgvBatchDetails.Rows[n].Cells[0].Value = dt.Rows[i1][0];
                        DateTime D1 = Convert.ToDateTime(dt.Rows[i1][1]);
                        // Expiry is shown as month/year without padding.
                        String E1 = D1.Month + "/" + D1.Year;
                        decimal mrp = 0;
                        dgvBatchDetails.Rows[n].Cells[1].Value = E1;
                        // With NearExpiryDays at 30, a batch that expires within the next 30 days
                        // or has already expired gets a red row with white text. An expiry equal
                        // to the fixed date in this check is never highlighted.
                        if (D1 < DateTime.Now.AddDays(GeneralClass.NearExpiryDays) && D1 != Convert.ToDateTime("1900/01/28"))
                        {
                            dgvBatchDetails.Rows[n].DefaultCellStyle.BackColor = Color.Red;
                            dgvBatchDetails.Rows[n].DefaultCellStyle.ForeColor = Color.White;
                        }
                        // The MRP cell shows the highest PrdlMrp recorded for this product and
                        // batch in the company, across all stores and rounded to two places, not
                        // the grouped MRP from the batch query.
                        SQL = "Select MAX(PrdlMrp) from tProductLedger Where PrdlPrdCode=? and PrdlBatchNo=? and CompId=? ";
                        OleDbCommand cmdMrp = new OleDbCommand(SQL, GeneralClass.con) { CommandType = CommandType.Text };
                        cmdMrp.Parameters.AddWithValue("@PrdlPrdCode", CodePrd ?? "");
                        cmdMrp.Parameters.AddWithValue("@PrdlBatchNo", dt.Rows[i1][0].ToString());
                        cmdMrp.Parameters.AddWithValue("@CompId", Convert.ToString(GeneralClass.CompID));
                        mrp = Convert.ToDecimal(cmdMrp.ExecuteScalar());
                        dgvBatchDetails.Rows[n].Cells[2].Value = Math.Round(mrp, 2);
                        // The sale rate and balance come straight from the grouped query.
                        dgvBatchDetails.Rows[n].Cells[3].Value = dt.Rows[i1][3];
                        dgvBatchDetails.Rows[n].Cells[4].Value = dt.Rows[i1][4];
                        // The manufacture date uses the same month/year format as the expiry.
                        DateTime D2 = Convert.ToDateTime(dt.Rows[i1][5]);
                        String E2 = D2.Month + "/" + D2.Year;
                        dgvBatchDetails.Rows[n].Cells[5].Value = E2;
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        #endregion

        #region for Grid Batch Details

        /// <summary>
        /// On Enter, copies the batch number, expiry, balance and manufacture date from the row
        /// just above the current row, hides the grid and moves to txtQty. With row 3 current, the
        /// values come from row 2; with row 0 current, they come from row 0 itself.
        /// </summary>
        private void dgvBatchDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Return)
                {
                    PrdTxtChngCheck = false;
                    int i = 0;
                    if (dgvBatchDetails.CurrentRow.Index > 0)
                    {
                        i = dgvBatchDetails.CurrentRow.Index - 1;
                    }
                    // A null cell makes ToString throw, and the catch swallows it before the grid
                    // is hidden, so the grid stays open.
                    txtBatchNo.Text = dgvBatchDetails.Rows[i].Cells[0].Value.ToString();
                    txtExp.Text = dgvBatchDetails.Rows[i].Cells[1].Value.ToString();
                    txtAvlQty.Text = dgvBatchDetails.Rows[i].Cells[4].Value.ToString();
                    txtMfg.Text= dgvBatchDetails.Rows[i].Cells[5].Value.ToString();
                    dgvBatchDetails.Visible = false;
                    txtQty.Focus();
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Copies from the current row itself, with no offset, and fills only the batch, expiry and
        /// balance, leaving txtMfg and PrdTxtChngCheck unchanged. Convert.ToString turns a null
        /// cell into an empty string instead of throwing.
        /// </summary>
        private void dgvBatchDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            txtBatchNo.Text = Convert.ToString(dgvBatchDetails.CurrentRow.Cells[0].Value);
            txtExp.Text = Convert.ToString(dgvBatchDetails.CurrentRow.Cells[1].Value);
            txtAvlQty.Text = Convert.ToString(dgvBatchDetails.CurrentRow.Cells[4].Value);
            dgvBatchDetails.Visible = false;
            txtQty.Focus();
        }

        #endregion

        #region Valid Entries in product Panel

        /// <summary>
        /// For StoreTrans, StockIssue and FinishTran invoices, Enter commits the row at once and
        /// returns to txtProduct. Otherwise focus goes to txtRate for company type "WRB"; if not,
        /// it goes to the first enabled box among free, discount and MRP, and to rate when none is
        /// enabled.
        /// </summary>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (cbInvoiceType.Text.Trim().Equals("StoreTrans") || cbInvoiceType.Text.Trim().Equals("StockIssue") || cbInvoiceType.Text.Trim().Equals("FinishTran"))
                {
                    ProdRowAddModify();
                    txtProduct.Focus();
                }
                else if (GeneralClass.CompType == "WRB")
                    txtRate.Focus();
                else if (txtFree.Enabled)
                    txtFree.Focus();
                else if (txtDisc.Enabled)
                    txtDisc.Focus();
                else if (txtMRP.Enabled)
                    txtMRP.Focus();
                else
                    txtRate.Focus();
            }


            // ---- This will allow only 1 dot in complete text box-------------
            if (!char.IsControl(e.KeyChar)
                           && !char.IsDigit(e.KeyChar)
                           && e.KeyChar != '.')
            {
                // Any printable key other than a digit or a point is rejected, while Enter,
                // Backspace and other control keys pass through.
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }


            // With nothing selected, a printable key is refused once three digits follow the
            // point. The substring from the point includes the point, so "12.345" gives length 4
            // and blocks, while "12.34" gives 3 and allows. The check covers the whole text, so
            // digits typed before the point are refused as well. When text is selected, the key
            // replaces the selection and this check is skipped.
            if (!char.IsControl(e.KeyChar) && txtQty.SelectionLength == 0)
            {
                if ((txtQty.Text.IndexOf('.') > -1) && (txtQty.Text.Substring(txtQty.Text.IndexOf('.')).Length >= 4))
                    e.Handled = true;
            }

            // --- This will allow only 1 dot in complete text box-------------- end
        }

        /// <summary>
        /// Enter moves to discount, then MRP, then rate, whichever is enabled first. Input follows
        /// the same rules as txtQty, with up to three decimals.
        /// </summary>
        private void txtFree_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (txtDisc.Enabled)
                    txtDisc.Focus();
                else if (txtMRP.Enabled)
                    txtMRP.Focus();
                else
                    txtRate.Focus();
            }

            // ---- This will allow only 1 dot in complete text box-------------
            if (!char.IsControl(e.KeyChar)
                           && !char.IsDigit(e.KeyChar)
                           && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            // This is the same three-decimal limit as txtQty: a length of 4 from the point means
            // three decimals are already typed.
            if (!char.IsControl(e.KeyChar) && txtFree.SelectionLength == 0)
            {
                if ((txtFree.Text.IndexOf('.') > -1) && (txtFree.Text.Substring(txtFree.Text.IndexOf('.')).Length >= 4))
                    e.Handled = true;
            }

            // --- This will allow only 1 dot in complete text box-------------- end
        }

        /// <summary>
        /// Enter moves to MRP if it is enabled, otherwise to rate, and the decimal limit here is
        /// two places.
        /// </summary>
        private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (txtMRP.Enabled)
                    txtMRP.Focus();
                else
                    txtRate.Focus();
            }

            // ---- This will allow only 1 dot in complete text box-------------
            if (!char.IsControl(e.KeyChar)
                           && !char.IsDigit(e.KeyChar)
                           && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtDisc.SelectionLength == 0)
            {
                // Here the cut-off is 3 from the point, so "5.25" blocks a further digit and "5.2"
                // allows one.
                if ((txtDisc.Text.IndexOf('.') > -1) && (txtDisc.Text.Substring(txtDisc.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
            }

            // --- This will allow only 1 dot in complete text box-------------- end
        }

        /// <summary>
        /// Enter always moves to txtRate, and input is limited to digits and one point with at most
        /// two decimals.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                txtRate.Focus();

            // ---- This will allow only 1 dot in complete text box-------------
            if (!char.IsControl(e.KeyChar)
                           && !char.IsDigit(e.KeyChar)
                           && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtMRP.SelectionLength == 0)
            {
                if ((txtMRP.Text.IndexOf('.') > -1) && (txtMRP.Text.Substring(txtMRP.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
            }

            // --- This will allow only 1 dot in complete text box-------------- end
        }

        /// <summary>
        /// Enter shows tabProductDetails and moves to the first remark box, so the two remarks are
        /// the last stop before the row is committed.
        /// </summary>
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                tabProductDetails.Visible = true;
                txtProdRemark1.Focus();
            }



            // ---- This will allow only 1 dot in complete text box-------------
            if (!char.IsControl(e.KeyChar)
                           && !char.IsDigit(e.KeyChar)
                           && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtRate.SelectionLength == 0)
            {
                // The rate keeps two decimals: "10.50" blocks a further digit.
                if ((txtRate.Text.IndexOf('.') > -1) && (txtRate.Text.Substring(txtRate.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
            }

            // --- This will allow only 1 dot in complete text box-------------- end
        }

        /// <summary>
        /// Enter passes from the first remark to the second.
        /// </summary>
        private void txtProdRemark1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                txtProdRemark2.Focus();
            }
        }

        /// <summary>
        /// Enter on the second remark commits the product row through ProdRowAddModify and returns
        /// to txtProduct for the next product.
        /// </summary>
        private void txtProdRemark2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                ProdRowAddModify();
                txtProduct.Focus();
            }
        }

        #endregion

        #region Valid Entries in PInvoice Panel

        /// <summary>
        /// Enter walks the invoice panel in this order: order date, challan number and date,
        /// transporter, way bill, cases, weight, LR number and date, and remarks. It continues with
        /// discount percent, then freight, other and misc, each as a combo followed by an amount,
        /// and ends at txtRound.
        /// </summary>
        private void dtpOrderDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                txtChallanNo.Focus();
        }

        private void txtChallanNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                dtpChallanDate.Focus();
        }

        private void dtpChallanDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                cbTransporter.Focus();
        }

        /// <summary>
        /// Space clears the transporter choice by setting SelectedIndex to -1.
        /// </summary>
        private void cbTransporter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                txtWayBill.Focus();
            else if (e.KeyChar == (char)Keys.Space)
                cbTransporter.SelectedIndex = -1;
        }

        private void txtWayBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                txtCase.Focus();
        }

        /// <summary>
        /// The case count accepts only digits and control keys, so no decimal point can be typed.
        /// </summary>
        private void txtCase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                txtWeight.Focus();
            if (!char.IsControl(e.KeyChar)
                    && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Weight has no key filter, so any character can be typed.
        /// </summary>
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                txtLRNo.Focus();
        }

        private void txtLRNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                dtpLRDate.Focus();
        }

        private void dtpLRDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                txtRemarks.Focus();
        }

        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                txtDiscountPer.Focus();
        }

        /// <summary>
        /// The discount percent takes digits and one point with at most two decimals.
        /// </summary>
        private void txtDiscountPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                cbFreight.Focus();

            // ---- This will allow only 1 dot in complete text box-------------
            if (!char.IsControl(e.KeyChar)
                           && !char.IsDigit(e.KeyChar)
                           && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtDiscountPer.SelectionLength == 0)
            {
                if ((txtDiscountPer.Text.IndexOf('.') > -1) && (txtDiscountPer.Text.Substring(txtDiscountPer.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
            }

            // --- This will allow only 1 dot in complete text box-------------- end
        }

        /// <summary>
        /// Space clears the freight head choice, and cbOther and cbMisc behave the same way.
        /// </summary>
        private void cbFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                txtFreight.Focus();
            else if (e.KeyChar == (char)Keys.Space)
                cbFreight.SelectedIndex = -1;
        }

        /// <summary>
        /// The freight amount takes digits and one point with at most two decimals.
        /// </summary>
        private void txtFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                cbOther.Focus();


            // ---- This will allow only 1 dot in complete text box-------------
            if (!char.IsControl(e.KeyChar)
                           && !char.IsDigit(e.KeyChar)
                           && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtFreight.SelectionLength == 0)
            {
                if ((txtFreight.Text.IndexOf('.') > -1) && (txtFreight.Text.Substring(txtFreight.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
            }

            // --- This will allow only 1 dot in complete text box-------------- end
        }

        private void cbOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                txtOther.Focus();
            else if (e.KeyChar == (char)Keys.Space)
                cbOther.SelectedIndex = -1;
        }

        /// <summary>
        /// The other-charges amount takes digits and one point with at most two decimals.
        /// </summary>
        private void txtOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                cbMisc.Focus();

            // ---- This will allow only 1 dot in complete text box-------------
            if (!char.IsControl(e.KeyChar)
                           && !char.IsDigit(e.KeyChar)
                           && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtOther.SelectionLength == 0)
            {
                if ((txtOther.Text.IndexOf('.') > -1) && (txtOther.Text.Substring(txtOther.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
            }

            // --- This will allow only 1 dot in complete text box-------------- end
        }

        private void cbMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                txtMisc.Focus();
            else if (e.KeyChar == (char)Keys.Space)
                cbMisc.SelectedIndex = -1;
        }

        /// <summary>
        /// Enter on the misc amount moves to txtRound, the end of the panel sequence.
        /// </summary>
        private void txtMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                txtRound.Focus();

            // ---- This will allow only 1 dot in complete text box-------------
            if (!char.IsControl(e.KeyChar)
                           && !char.IsDigit(e.KeyChar)
                           && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            if (!char.IsControl(e.KeyChar) && txtMisc.SelectionLength == 0)
            {
                if ((txtMisc.Text.IndexOf('.') > -1) && (txtMisc.Text.Substring(txtMisc.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
            }

            // --- This will allow only 1 dot in complete text box-------------- end
        }

        #endregion
    }
}
