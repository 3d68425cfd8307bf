/*
 * Works out the selling rate for the product being entered on a counter sale, and adds a priced
 * bill line to the dgv1 grid. fillSaleRate tries several rate sources in a fixed order and writes
 * the last value it finds into txtRate. ProductRowAddModify checks the entry, then calls PrdRowAdd
 * once per line (or PrdRowModify), then recomputes the bill totals. PrdRowAdd fills the row at
 * index rno and works out its amount, tax, excise and cess. It then rebuilds the tax and excise
 * summary grids and advances rno. The shared form fields rno, amount, CodePrd and CodeParty carry
 * state between these calls, so rno must point at the next empty row before PrdRowAdd runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmSaleCounterResta : Form, ICommon
    {
        /// <summary>
        /// Escapes text for the SQL strings built in this file by doubling each single quote, so
        /// "it's" becomes "it''s". A null becomes an empty string, so the query gets '' rather than
        /// failing on null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills txtRate using the first source that has a row: the purchase trade rate when trade
        /// rates are on. Otherwise the order is the date-wise rate, then the party-wise rate, then
        /// the product-wise rate column, then the product master sale rate. Any exception is
        /// swallowed, so txtRate keeps whatever value it last received.
        /// </summary>
        private void fillSaleRate()
        {
            try
            {
                // Builds the invoice date as year-month-day without zero-padding. This string is
                // compared against the date-wise rate range below.
                string DwrDate = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                // Stores the ledger code of the selected cash party in the CodeParty field, which
                // the party-wise rate query below also uses.
                CodeParty = GeneralClass.FindCode("Select LdgCode from V_ParMas where Party='" + SqlText(cbCashParty.Text) + "'", "V_ParMas");
                string LedRate = "Rate1";
                // The party's ledger can name which rate column to use. With no party code the
                // default "Rate1" stays, which later selects the column "ProdWrRate1".
                if (CodeParty != "") LedRate = GeneralClass.FindCode("Select SaleRate from mLedger where LdgCode='" + SqlText(CodeParty) + "'", "mLedger");
                {
                    if (GeneralClass.TradeRateReqrd == "True")
                    {
                        string SQL = "Select PurTradeRate from tPurchaseDetail where PurPrdCode='" + SqlText(CodePrd) + "' and PurBatch='" + SqlText(txtBatchNo.Text) + "' ";
                        OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con);
                        cmd.CommandType = CommandType.Text;
                        // Each reader is closed before the next command runs on the shared
                        // GeneralClass.con, because an OleDb connection normally allows only one
                        // open reader at a time.
                        OleDbDataReader rdr = cmd.ExecuteReader();
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                // When several purchase rows match the product and batch, each
                                // overwrites txtRate, so the last row read wins.
                                txtRate.Text = rdr.GetValue(0).ToString();
                            }
                        }
                        rdr.Close();
                    }
                    else
                    {

                        // Sets the master sale rate first, as a fallback. The date-wise query that
                        // follows overwrites it when a rate range covers the invoice date.
                        string SQL1 = "Select SaleRate from V_ProMas where PrdCode='" + SqlText(CodePrd) + "' ";
                        OleDbCommand cmd1 = new OleDbCommand(SQL1, GeneralClass.con);
                        cmd1.CommandType = CommandType.Text;
                        OleDbDataReader rdr1 = cmd1.ExecuteReader();
                        if (rdr1.HasRows)
                        {
                            while (rdr1.Read())
                            {
                                txtRate.Text = rdr1.GetValue(0).ToString();
                            }
                        }
                        rdr1.Close();

                        // Matches a date-wise rate whose from/to range includes the invoice date.
                        // A match ends the search, and the party-wise and product-wise lookups are
                        // skipped.
                        string SQL = "Select DwrRate from mDateWiseRate where DwrPrdCode='" + SqlText(CodePrd) + "' and DwrFromDate <='" + DwrDate + "'  and DwrToDate >='" + DwrDate + "' ";
                        OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con);
                        cmd.CommandType = CommandType.Text;
                        OleDbDataReader rdr = cmd.ExecuteReader();
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                txtRate.Text = rdr.GetValue(0).ToString();
                            }
                            rdr.Close();
                        }
                        else
                        {
                            rdr.Close();
                            // Runs only when no date-wise rate matched. It looks for a rate fixed
                            // for this product and this party's ledger code.
                            string SQL2 = "Select PwrRate from mPartyWiseRate where PwrPrdCode='" + SqlText(CodePrd) + "' and PwrLdgCode='" + SqlText(CodeParty) + "' ";
                            OleDbCommand cmd2 = new OleDbCommand(SQL2, GeneralClass.con);
                            cmd2.CommandType = CommandType.Text;
                            OleDbDataReader rdr2 = cmd2.ExecuteReader();
                            if (rdr2.HasRows)
                            {
                                while (rdr2.Read())
                                {
                                    txtRate.Text = rdr2.GetValue(0).ToString();
                                }
                                rdr2.Close();
                            }
                            else
                            {
                                rdr2.Close();
                                // The column name comes from the ledger's SaleRate value, so each
                                // party can be priced from a different rate column of
                                // mProductWiseRate. Only the first column read, the rate, goes
                                // into txtRate.
                                string ProdWrRatecol = "ProdWr" + LedRate + " ";
                                string SQL3 = "Select " + ProdWrRatecol + " , ProdWrDisc from mProductWiseRate where ProdwrPrdCode='" + SqlText(CodePrd) + "' ";
                                OleDbCommand cmd3 = new OleDbCommand(SQL3, GeneralClass.con);
                                cmd3.CommandType = CommandType.Text;
                                OleDbDataReader rdr3 = cmd3.ExecuteReader();
                                if (rdr3.HasRows)
                                {
                                    while (rdr3.Read())
                                    {
                                        { txtRate.Text = rdr3.GetValue(0).ToString(); }
                                    }
                                    rdr3.Close();
                                }
                                else
                                {
                                    rdr3.Close();
                                    // The last fallback, reached only when the date-wise,
                                    // party-wise and product-wise lookups all return no rows. It
                                    // reads the product master sale rate again.
                                    string SQL4 = "Select SaleRate from V_ProMas where PrdCode='" + SqlText(CodePrd) + "' ";
                                    OleDbCommand cmd4 = new OleDbCommand(SQL4, GeneralClass.con);
                                    cmd4.CommandType = CommandType.Text;
                                    OleDbDataReader rdr4 = cmd1.ExecuteReader();
                                    if (rdr4.HasRows)
                                    {
                                        while (rdr4.Read())
                                        {
                                            txtRate.Text = rdr4.GetValue(0).ToString();
                                        }
                                    }
                                    rdr4.Close();
                                }

                            }
                        }
                    }
                }
            }

            catch (Exception ee)
            {
            }
        }
        #region "Discount related functions"

        #endregion "Discount related functions"

        #region "Product Row Addition, Modification and Deletion"
        /// <summary>
        /// Adds a new bill line, or edits the current one when EditingRow is true, and then recomputes
        /// the bill totals. It runs only when a product is named and the quantity is above zero.
        /// The totals at the end run on both paths, including when validation fails.
        /// </summary>
        private void ProductRowAddModify()
        {
            // Any parse failure in the quantity, rate, tax or total text boxes lands in the catch
            // below, which only shows the exception message.
            try
            {
                tabControl1.Visible = false;
                // rno becomes the index of the grid's last row, the empty entry row. The loops in
                // this file likewise stop at Rows.Count - 1 and skip that row.
                rno = dgv1.Rows.Count - 1;

                // Parsed before validation, so an empty or non-numeric quantity throws here, and
                // neither the add nor the totals run.
                decimal qty = Convert.ToDecimal(txtQty.Text);
                #region "Check for SerialNumbers"
                if (GeneralClass.SerialNosReqrd == "True")
                {
                    txtAvlQty.Text = "50";
                }
                #endregion
                // Both the add and the edit paths require a product name and a quantity above
                // zero. Otherwise only the warning is shown, and the totals below still recompute
                // from the unchanged amount.
                if (txtProduct.Text != "" && qty > 0)
                {
                    if (EditingRow == false)
                    {
                        // A product and batch pair already in the grid is refused, and no line is
                        // added.
                        if (CheckBatchDuplicacy() == true)
                        {
                            if (GeneralClass.CompTaxType == "PROD")
                            {
                                // In PROD tax mode, every line must share the tax type of the
                                // first line, compared on the first character of the tax name.
                                // With rno 0 the grid is empty and any tax is accepted.
                                if (rno == 0 || cbProductTax.Text.Substring(0, 1).CompareTo(dgv1.Rows[0].Cells[13].Value.ToString().Substring(0, 1)) == 0) PrdRowAdd(txtBatchNo.Text); else MessageBox.Show("Wrong Tax Seletion", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                if (GeneralClass.SerialNosReqrd == "False") PrdRowAdd(txtBatchNo.Text);
                                else
                                {
                                    // With serial numbers on, each ticked row of dgvBatchDetails
                                    // (cell 6 true) adds its own line, using cell 0 as the batch.
                                    // PrdRowAdd then sets each of those lines to quantity 1.
                                    for (int i = 0; i < dgvBatchDetails.Rows.Count - 1; i++)
                                    {
                                        bool boolSlno = Convert.ToBoolean(dgvBatchDetails.Rows[i].Cells[6].Value);
                                        if (boolSlno == true)
                                        {
                                            PrdRowAdd(dgvBatchDetails.Rows[i].Cells[0].Value.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        else MessageBox.Show(" " + txtProduct.Text + " With Batch No. " + txtBatchNo.Text + " is Already Added", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else PrdRowModify();
                    // Entry controls are cleared only after a successful add or edit, so a
                    // rejected entry stays on screen for correction.
                    ControlEmptyAfterRowAddModi();
                }
                else MessageBox.Show("Check Product/Quantity/Batch", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                // amount is the running line total that PrdRowAdd rebuilds across all Sale and
                // Negative rows. Both the total and the grand total start from it.
                txtTotalAmount.Text = amount.ToString();
                txtGrand.Text = amount.ToString();

                if (GeneralClass.CompTaxType == "BILL")
                {
                    txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + SqlText(cbExcise.Text) + "'", "mExcise");
                    // In BILL mode excise is charged on the total less the bill discount. For
                    // example, 10% on 1000 − 100 gives 90.
                    txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) / 100).ToString();
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + SqlText(cbTax.Text) + "'", "mTax");
                    // Tax is charged on the total less the discount plus excise. Continuing the
                    // example, 5% on 1000 − 100 + 90 = 990 gives 49.5.
                    txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)) / 100).ToString();
                    TaxCalcBillWise();
                }
                else
                {
                    // Each value is rounded to two places through float before being written back
                    // to its text box.
                    float excise = Convert.ToSingle(txtExcise.Text); excise = (float)Math.Round(excise, 2); txtExcise.Text = excise.ToString();
                    txtGrand.Text = "0.00";
                    // Grand total = total + freight + round-off + tax + excise. For example, 1000
                    // + 50 + 0.5 + 49.5 + 0 = 1100.
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                    float tax = Convert.ToSingle(txtTax.Text); tax = (float)Math.Round(tax, 2); txtTax.Text = tax.ToString();
                    float Grand = Convert.ToSingle(txtGrand.Text); Grand = (float)Math.Round(Grand, 2); txtGrand.Text = Grand.ToString();
                }
                txtProduct.Focus();

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Writes one bill line into row rno for the current product, with Batch as its batch
        /// number. It assumes the product exists in V_ProMas: with no row, dt.Rows[0] throws, and
        /// the exception goes to the caller's catch.
        /// </summary>
        private void PrdRowAdd(string Batch)
        {
            SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, SerialNo from V_ProMas Where PrdCode='" + SqlText(CodePrd) + "' ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);

            dgv1.Rows.Add();
            // Column 0 holds a 1-based line number, so rno 0 shows as "1".
            dgv1.Rows[rno].Cells[0].Value = (rno + 1).ToString();
            dgv1.Rows[rno].Cells[1].Value = dt.Rows[0][0].ToString();
            dgv1.Rows[rno].Cells[2].Value = dt.Rows[0][1].ToString() + " - " + dt.Rows[0][2].ToString();
            dgv1.Rows[rno].Cells[3].Value = dt.Rows[0][3].ToString();
            dgv1.Rows[rno].Cells[4].Value = Batch;
            dgv1.Rows[rno].Cells[5].Value = txtMfg.Text;
            dgv1.Rows[rno].Cells[6].Value = txtExp.Text;
            dgv1.Rows[rno].Cells["DcConversion"].Value = dt.Rows[0]["QtyBox"].ToString();
            // Without serial numbers the typed quantity is used. With them each line is a single
            // unit, because ProductRowAddModify adds one line per ticked serial.
            if (GeneralClass.SerialNosReqrd == "False")
            {
                dgv1.Rows[rno].Cells[7].Value = txtQty.Text;
                dgv1.Rows[rno].Cells[8].Value = "0";
            }
            else
            {
                dgv1.Rows[rno].Cells[7].Value = "1";
                dgv1.Rows[rno].Cells[8].Value = "0";
            }
            dgv1.Rows[rno].Cells[9].Value = "0";
            dgv1.Rows[rno].Cells["DcDisc2"].Value = "0";
            dgv1.Rows[rno].Cells["DcDisc3"].Value = "0";
            dgv1.Rows[rno].Cells[10].Value = txtMRP.Text;
            dgv1.Rows[rno].Cells[11].Value = txtRate.Text;
            // Column 28 marks the line type. The totalling loops below count only rows marked
            // "Sale" (and, for amount, "Negative").
            dgv1.Rows[rno].Cells[28].Value = "Sale";
            dgv1.Rows[rno].Cells[29].Value = "SIMPLE";
            dgv1.Rows[rno].Cells[30].Value = dt.Rows[0][6].ToString();
            dgv1.Rows[rno].Cells["DcRemark3"].Value = txtProdRemark3.Text;

            if (dgv1.Rows[rno].Cells[11].Value == null)
            {
                dgv1.Rows[rno].Cells[12].Value = "0.00";
            }
            else
            {
                amount = 0;
                Single chg = 0, itmval = 0;    // chg means charges, itmval means item value
                TotItmWiseDisc = 0;

                decimal GrossAmt = 0;

                // Line amount = rate × quantity, less the percentage discount in column 9, less
                // the rupee discount. For example, rate 50 × quantity 4 = 200, 0% gives 200, and
                // less 10 rupees gives 190.
                chg = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value);

                chg = chg - (chg * Convert.ToSingle(dgv1.Rows[rno].Cells[9].Value) / 100);

                chg = chg - Convert.ToSingle(txtDiscInRs.Text);
                {
                    dgv1.Rows[rno].Cells[12].Value = chg.ToString();
                }


                // amount is rebuilt from scratch over every Sale or Negative row rather than just
                // adding this line. It therefore also reflects any earlier lines that were edited.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0 || dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Negative") == 0)
                    {
                        amount = amount + Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                        itmval = Convert.ToSingle(dgv1.Rows[i].Cells[11].Value) * Convert.ToSingle(dgv1.Rows[i].Cells[7].Value);
                    }
                    GrossAmt = GrossAmt + Convert.ToDecimal(dgv1.Rows[i].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);
                }

            }

            dgv1.Rows[rno].Cells[13].Value = cbProductTax.Text;

            dgv1.Rows[rno].Cells[15].Value = cbProductExcise.Text;



            // Only PROD tax mode works out tax and excise per line. In the other modes those
            // columns are set to zero below, and ProductRowAddModify computes them for the whole
            // bill.
            if (GeneralClass.CompTaxType == "PROD")
            {

                TaxT = 0f; TaxTo = 0f;

                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    // Inclusive trade tax is backed out of the line amount: base = amount × 100 /
                    // (rate + 100). For example, 105 at 5% gives a base of 100 and tax of 5. The
                    // line and amount then each drop by 5.
                    TaxTo = (Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * 100) / (Convert.ToSingle(txtProductTax.Text) + 100);
                    TaxT = TaxTo * (Convert.ToSingle(txtProductTax.Text) / 100);
                    TaxTot = TaxTo;
                    dgv1.Rows[rno].Cells[12].Value = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) - TaxT;
                    amount = amount - TaxT;
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    // Exclusive trade tax is added on top of the line amount, which stays as it
                    // is.
                    TaxT = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * Convert.ToSingle(txtProductTax.Text) / 100;
                    TaxTo = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value);
                    TaxTot = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {
                    if (GeneralClass.CompType == "RTL")
                    {
                        // In RTL mode the MRP-inclusive tax is backed out of rate × quantity, and
                        // the line amount is reduced by that tax.
                        Single chg1 = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                        TaxTo = (chg1 * 100) / (Convert.ToSingle(txtProductTax.Text) + 100);
                        TaxT = TaxTo * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = TaxTo;
                        dgv1.Rows[rno].Cells[12].Value = (Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) - TaxT);
                        amount = amount - TaxT;
                    }
                    else
                    {
                        // In the other company types the tax is backed out of (column 7 + column
                        // 8) × MRP, and the line amount is left unchanged.
                        Single chg1 = (Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) + Convert.ToSingle(dgv1.Rows[rno].Cells[8].Value)) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                        TaxTo = (chg1 * 100) / (Convert.ToSingle(txtProductTax.Text) + 100);
                        TaxT = TaxTo * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = TaxTo;
                    }
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                    Single chg1 = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                    TaxT = chg1 * (Convert.ToSingle(txtProductTax.Text) / 100);
                    TaxTot = chg1;
                    TaxTo = chg1;
                }

                // Column 14 holds the line tax and column 21 its taxable base. The excise
                // equivalents go into columns 16 and 22.
                dgv1.Rows[rno].Cells[14].Value = TaxT;

                excT = 0f; excTo = 0;
                // Excise uses the same four on/type combinations as tax, but never reduces the
                // line amount or amount.
                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {
                    excTo = (Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * 100) / (Convert.ToSingle(txtProductExcise.Text) + 100);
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
                    // The excise amount is taken from the excise base excTo computed here.
                    Single chg1 = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                    excTo = (chg1 * 100) / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {
                    Single chg1 = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                    excT = chg1 * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = chg1;
                    excTo = chg1;
                }
                dgv1.Rows[rno].Cells[16].Value = excT;
                dgv1.Rows[rno].Cells[21].Value = TaxTo;
                dgv1.Rows[rno].Cells[22].Value = excTo;

                double cessPer = 0;
                try
                {
                    // First throws when no tax master matches the selected tax. The empty catch
                    // then leaves the cess rate at 0.
                    cessPer = (from DataRow r in dtTaxMasters.AsEnumerable() where (r["TaxName"].ToString() == cbProductTax.Text) select Convert.ToDouble(r["TaxPerCess"])).First();
                }
                catch (Exception ex)
                {
                }

                // Cess = DcAmt × cess percent / 100, rounded to two places. For example, 200 at 1%
                // gives 2.
                dgv1.Rows[rno].Cells["DcCessAmt"].Value = Math.Round(Convert.ToDouble(dgv1.Rows[rno].Cells["DcAmt"].Value) * cessPer / 100, 2);



                #region "Totalling of Tax And Excise Amounts"
                Single TaxTotal = 0, ExcTotal = 0;
                Single itemvalue = 0;
                decimal CashDiscAmt = 0; decimal OtherDiscAmt = 0; decimal CessAmt = 0;
                // Unlike amount, these totals count only rows marked "Sale". Empty cells convert
                // to 0, which covers the new row's discount cells before they are set below.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0)
                    {
                        TaxTotal = TaxTotal + Convert.ToSingle(dgv1.Rows[i].Cells[14].Value);
                        ExcTotal = ExcTotal + Convert.ToSingle(dgv1.Rows[i].Cells[16].Value);
                        CashDiscAmt = CashDiscAmt + Convert.ToDecimal(dgv1.Rows[i].Cells["DcCashDiscAmt"].Value);
                        OtherDiscAmt = OtherDiscAmt + Convert.ToDecimal(dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value);
                        CessAmt = CessAmt + Convert.ToDecimal(dgv1.Rows[i].Cells["DcCessAmt"].Value);
                    }
                }
                txtTax.Text = TaxTotal.ToString();
                txtExcise.Text = ExcTotal.ToString();
                txtCashDiscAmt.Text = Math.Round(CashDiscAmt, 2).ToString();
                txtOtherDiscAmt.Text = Math.Round(OtherDiscAmt, 2).ToString();
                txtCess.Text = Math.Round(CessAmt, 2).ToString();
                #endregion "Totalling of Tax And Excise Amounts"

                // Both row pointers are set to the new row just before TaxDetails and
                // ExciseDetails run.
                rownotax = rno;
                rownoexc = rno;
                TaxDetails();
                ExciseDetails();

                #region "Fill dgvTaxDetails"
                // Removes the summary rows from the bottom up, starting at Count - 2, so the last
                // grid row is kept and the indices still to be removed do not shift.
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }
                TaxNo = 0;
                ExcNo = 0;
                // Lists only the Taxes entries whose second value is above zero. TaxNo restarts at
                // 0 so the new rows fill from the top. The rate in column 3 comes from
                // dtTaxMasters, and First throws when the name is missing.
                for (int x = 0; x < NoOfTaxes; x++)
                {
                    if (Convert.ToSingle(Taxes[x, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[x, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[x, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[x, 2];
                        dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[x, 3];
                        dgvTaxDetails.Rows[TaxNo].Cells[3].Value = (from DataRow r in dtTaxMasters.AsEnumerable() where (r["TaxName"].ToString() == Taxes[x, 0]) select r["TaxPer"].ToString()).First();
                        TaxNo++;
                    }
                }
                #endregion Fill dgvTaxDetails"

                #region "Fill dgvExciseDetails"
                if (dgvExciseDetails.Rows.Count > 1)
                {
                    for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                    }
                }
                // Rebuilds the excise summary the same way, listing only entries with a positive
                // second value.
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
                #endregion "Fill dgvExciseDetails"
            }
            else
            {
                // Outside PROD mode the line has no tax, excise or bases of its own, so all four
                // are zeroed for the bill-wise calculation.
                dgv1.Rows[rno].Cells[14].Value = 0;
                dgv1.Rows[rno].Cells[16].Value = 0;
                dgv1.Rows[rno].Cells[21].Value = 0;
                dgv1.Rows[rno].Cells[22].Value = 0;
            }
            dgv1.Rows[rno].Cells[17].Value = CodePrd;
            // The first remark column comes from the remark combo box for these company sub-types,
            // and from the text box otherwise.
            if (GeneralClass.CompSubType == "Icecream" || GeneralClass.CompSubType == "Woolen") dgv1.Rows[rno].Cells[18].Value = cbRemark.Text; else dgv1.Rows[rno].Cells[18].Value = txtProdRemark1.Text;
            dgv1.Rows[rno].Cells[19].Value = txtProdRemark2.Text;
            dgv1.Rows[rno].Cells[20].Value = "NA";
            string QtyBox = "1"; QtyBox = GeneralClass.FindCode("Select QtyBox from V_ProMas where PrdCode = '" + SqlText(CodePrd) + "'", "V_ProMas");
            // Packs = (column 7 + column 8) / units per box. Convert.ToInt32 rounds to the nearest
            // whole, with ties going to even. For example, 25 units at 12 per box gives 2.083,
            // which becomes 2.
            decimal Packings = ((Convert.ToDecimal(dgv1.Rows[rno].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[rno].Cells[8].Value)) / Convert.ToDecimal(QtyBox));
            int packs = Convert.ToInt32(Packings);
            dgv1.Rows[rno].Cells[23].Value = packs.ToString();
            string QtyCase = "1"; string QtyCases = GeneralClass.FindCode("Select QtyCase from V_ProMas where PrdCode = '" + SqlText(CodePrd) + "'", "V_ProMas");
            decimal Cases = ((Convert.ToDecimal(dgv1.Rows[rno].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[rno].Cells[8].Value)) / Convert.ToDecimal(QtyCase));
            var cases = Convert.ToInt32(Cases);
            dgv1.Rows[rno].Cells[24].Value = cases.ToString();
            // Columns 25–27 keep the store, the second rate and the rupee discount that were used,
            // as entered.
            dgv1.Rows[rno].Cells[25].Value = cbStore.Text;
            dgv1.Rows[rno].Cells[26].Value = txtRate2.Text;
            dgv1.Rows[rno].Cells[27].Value = txtDiscInRs.Text;

            // MAX over the product ledger always returns one row. Its values are DBNull when no
            // entry matches this product, batch and company.
            SQL = " Select Max(PrdlPurRate),Max(PrdlCost),Max(PrdlMfgBy) from tProductLedger where PrdlPrdCode='" + SqlText(CodePrd) + "' and PrdlBatchNo='" + SqlText(Batch) + "'  and CompId='"+GeneralClass.CompID+"' ";
            DataTable dt2 = GeneralClass.SelectionQuery(SQL);
            Single ActualPurRate = 0; Single ActualCost = 0; string ActualMfgBy = "";
            if (dt2.Rows.Count > 0)
            {
                // With no ledger purchase rate or cost, the line's sale rate is used instead,
                // except for company type "WRB", where the value stays 0.
                if (!(dt2.Rows[0][0] is DBNull)) ActualPurRate = Convert.ToSingle(dt2.Rows[0][0]);else if(GeneralClass.CompType!="WRB") ActualPurRate = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                if (!(dt2.Rows[0][1] is DBNull)) ActualCost = Convert.ToSingle(dt2.Rows[0][1]);else if (GeneralClass.CompType != "WRB") ActualCost = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                ActualMfgBy = dt2.Rows[0][2].ToString();
            }
            dgv1.Rows[rno].Cells[31].Value = ActualPurRate;
            dgv1.Rows[rno].Cells[32].Value = ActualCost;
            dgv1.Rows[rno].Cells[33].Value = ActualMfgBy;
            // A new line starts with zero cash and other discount amounts.
            dgv1.Rows[rno].Cells["DcCashDiscAmt"].Value = 0;
            dgv1.Rows[rno].Cells["DcOtherDiscAmt"].Value = 0;
            // Moves rno on so the next PrdRowAdd, such as the next ticked serial, fills the
            // following row.
            rno++;

            // Works out how many rows fit in the grid. For example, height 300 with 25-pixel rows
            // gives 11. If rows lie beyond the visible window, the view scrolls down by two.
            // Otherwise it returns to the top.
            int disrowcnt = dgv1.Height / dgv1.Rows[0].Height - 1;
            if (dgv1.FirstDisplayedScrollingRowIndex + disrowcnt < dgv1.Rows.Count) dgv1.FirstDisplayedScrollingRowIndex += 2; else dgv1.FirstDisplayedScrollingRowIndex = 0;
        }


        #endregion "Product Row Addition, Modification and Deletion"
    }
}
