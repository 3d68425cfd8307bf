/*
 * Looks up a product's selling rate for the chosen party and invoice date, and turns the entry
 * fields into rows of the sales grid dgv1 with line amount, tax and excise, then refreshes the
 * invoice totals. ProductRowAddModify is the entry point: it validates product and quantity,
 * checks batch duplicates and tax consistency, then calls PrdRowAdd once, or once per checked
 * batch when serial numbers are on, or PrdRowModify when editing. PrdRowAdd writes at index rno,
 * re-sums the shared fields amount, txtTax and txtExcise over the grid, and advances rno, so rno
 * must be set before the first add. fillSaleRate fills txtRate and reads CodePrd, which must
 * already hold the product code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmSaleCounter : Form, ICommon
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills txtRate by running rate queries in a fixed order; each query that returns rows
        /// overwrites txtRate with its last row's first column, and one returning no rows leaves
        /// the previous value. Any exception is swallowed, so txtRate keeps whatever was last
        /// written.
        /// </summary>
        private void fillSaleRate()
        {
            try
            {
                // Built as year-month-day with no zero padding, e.g. month 3 and day 5 give
                // "-3-5", and compared as a string against the date-wise rate range.
                string dt = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                // Sets the shared CodeParty from the party name; it is used again in the
                // party-wise rate query below.
                CodeParty = GeneralClass.FindCode("Select LdgCode from V_ParMas where Party='" + EscapeSqlValue(cbCashParty.Text) + "'", "V_ParMas");
                // The party's SaleRate number picks which ProdWr column the product-wise fallback
                // reads.
                string RateNo = GeneralClass.FindCode("Select SaleRate from mLedger where LdgCode='" + EscapeSqlValue(CodeParty) + "'", "mLedger");
                // With trade rates required, only the purchase trade rate for this product and
                // batch is used, and none of the other rate sources below are consulted.
                if (GeneralClass.TradeRateReqrd == "True")
                {
                    string rateSql = "Select PurTradeRate from tPurchaseDetail where PurPrdCode='"
                        + EscapeSqlValue(CodePrd) + "' and PurBatch='" + EscapeSqlValue(txtBatchNo.Text) + "' ";
                    OleDbDataReader DrRate = new OleDbCommand(rateSql, GeneralClass.con) { CommandType = CommandType.Text }.ExecuteReader();
                    if (DrRate.HasRows)
                    {
                        while (DrRate.Read())
                        {
                            txtRate.Text = DrRate.GetValue(0).ToString();
                        }
                    }
                    DrRate.Close();
                }
                else
                {
                    // Start from the product master's sale rate; the date-wise, party-wise and
                    // product-wise queries below can override it.
                    string rateSql = "Select SaleRate from V_ProMas where PrdCode='" + EscapeSqlValue(CodePrd) + "' ";
                    OleDbCommand dbRate = new OleDbCommand(rateSql, GeneralClass.con);
                    dbRate.CommandType = CommandType.Text;
                    OleDbDataReader DrRate = dbRate.ExecuteReader();
                    if (DrRate.HasRows)
                    {
                        while (DrRate.Read())
                        {
                            txtRate.Text = DrRate.GetValue(0).ToString();
                        }
                    }
                    DrRate.Close();

                    // A date-wise rate wins when any row's From/To range covers the invoice date;
                    // only if none does are the party-wise and product-wise rates tried.
                    string dateRateSql = "Select DwrRate from mDateWiseRate where DwrPrdCode='" + EscapeSqlValue(CodePrd) + "' and DwrFromDate <='"
                            + dt + "'  and DwrToDate >='" + dt + "' ";
                    OleDbDataReader dateRateReader = new OleDbCommand(dateRateSql, GeneralClass.con) { CommandType = CommandType.Text }.ExecuteReader();
                    if (dateRateReader.HasRows)
                    {
                        while (dateRateReader.Read())
                        { txtRate.Text = dateRateReader.GetValue(0).ToString(); }
                        dateRateReader.Close();
                    }
                    else
                    {
                        dateRateReader.Close();
                        // Party-wise rate for this product and the party found above; tried only
                        // when no date-wise rate matched.
                        string partyRateSql = "Select PwrRate from mPartyWiseRate where PwrPrdCode='" + EscapeSqlValue(CodePrd) + "' and PwrLdgCode='" + EscapeSqlValue(CodeParty) + "' ";
                        OleDbDataReader partyRateReader = new OleDbCommand(partyRateSql, GeneralClass.con) { CommandType = CommandType.Text }.ExecuteReader();
                        if (partyRateReader.HasRows)
                        {
                            while (partyRateReader.Read())
                            { txtRate.Text = partyRateReader.GetValue(0).ToString(); }
                            partyRateReader.Close();
                        }
                        else
                        {
                            partyRateReader.Close();
                            // E.g. RateNo "2" selects column ProdWr2; ProdWrDisc is read as the
                            // second column but only column 0 is copied to txtRate.
                            string rateColumn = "ProdWr" + RateNo + " ";
                            string productRateSql = "";
                            productRateSql = "Select " + rateColumn + " , ProdWrDisc from mProductWiseRate where ProdwrPrdCode='" + EscapeSqlValue(CodePrd) + "' ";
                            OleDbDataReader productRateReader = new OleDbCommand(productRateSql, GeneralClass.con) { CommandType = CommandType.Text }.ExecuteReader();
                            if (productRateReader.HasRows)
                            {
                                while (productRateReader.Read())
                                {
                                    txtRate.Text = productRateReader.GetValue(0).ToString();
                                }
                                productRateReader.Close();
                            }
                            else
                            {
                                productRateReader.Close();
                                // Last fallback when neither party-wise nor product-wise rates
                                // exist: reads SaleRate for this product from V_ProMas again.
                                string saleRateSql = "Select SaleRate from V_ProMas where PrdCode='" + EscapeSqlValue(CodePrd) + "' ";
                                OleDbCommand saleRateCmd = new OleDbCommand(saleRateSql, GeneralClass.con);
                                saleRateCmd.CommandType = CommandType.Text;
                                OleDbDataReader saleRateReader = dbRate.ExecuteReader();
                                if (saleRateReader.HasRows)
                                {
                                    while (saleRateReader.Read())
                                    {
                                        txtRate.Text = saleRateReader.GetValue(0).ToString();
                                    }
                                }
                                saleRateReader.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Adds or modifies a grid row from the entry fields, then recomputes the bill totals; a
        /// non-numeric quantity or any later error is caught and its message shown.
        /// </summary>
        private void ProductRowAddModify()
        {
            try
            {
                tabControl1.Visible = false;
                // Loops in this file stop at Rows.Count - 1, so rows are counted without the
                // grid's last row; rno is the index PrdRowAdd writes next and that method
                // increments it.
                rno = dgv1.Rows.Count - 1;
                // Convert.ToDecimal throws on empty or non-numeric text, which lands in the catch
                // and shows the exception message.
                decimal Qty1 = Convert.ToDecimal(txtQty.Text);
                if (GeneralClass.SerialNosReqrd == "True")
                    txtAvlQty.Text = "50";

                // Rows are only added or modified for a non-empty product and a quantity above
                // zero; otherwise a warning is shown but the totals below are still refreshed.
                if (txtProduct.Text != "" && Qty1 > 0)
                {
                    if (EditingRow == false)
                    {
                        if (CheckBatchDuplicacy() == true)
                        {
                            if (GeneralClass.CompTaxType == "PROD")
                            {
                                // With per-product tax, every row must share the first character
                                // of its tax name with row 0's tax (cell 13); rno == 0
                                // short-circuits the check so an empty grid never reads row 0.
                                if (rno == 0 || cbProductTax.Text.Substring(0, 1).CompareTo(dgv1.Rows[0].Cells[13].Value.ToString().Substring(0, 1)) == 0)
                                    PrdRowAdd(txtBatchNo.Text);
                                else
                                    MessageBox.Show("Wrong Tax Seletion", "Warning",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                // Without serial numbers one row is added for the entered batch;
                                // with them, one row per batch-details row whose cell 6 checkbox
                                // is set, each using that row's batch from cell 0.
                                if (GeneralClass.SerialNosReqrd == "False")
                                    PrdRowAdd(txtBatchNo.Text);
                                else
                                {
                                    // Each PrdRowAdd call advances rno, so several checked batches
                                    // land in consecutive grid rows.
                                    for (int i = 0; i < dgvBatchDetails.Rows.Count - 1; i++)
                                    {
                                        if (Convert.ToBoolean(dgvBatchDetails.Rows[i].Cells[6].Value))
                                        {
                                            PrdRowAdd(dgvBatchDetails.Rows[i].Cells[0].Value.ToString());
                                        }
                                    }
                                }

                            }
                        }
                        else
                        {
                            MessageBox.Show(" " + txtProduct.Text + " With Batch No. " + txtBatchNo.Text + " is Already Added", "Warning",
                                      MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    else
                    {
                        // EditingRow true means the entry fields are editing an existing row, not adding
                        // one.
                        PrdRowModify();
                    }
                    // Runs after add and modify alike, but not after the duplicate or wrong-tax
                    // warnings, since those are inside this branch and also clear the fields.
                    ControlEmptyAfterRowAddModi();
                }
                else
                {
                    MessageBox.Show("Check Product/Quantity/Batch", "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // Both fields start from the amount that PrdRowAdd summed over the grid; the grand
                // total is then recomputed below for per-product tax.
                txtTotalAmount.Text = amount.ToString();
                txtGrand.Text = amount.ToString();

                // Bill-wise tax: excise applies to the total less the bill discount, and tax to
                // that plus excise.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='"
                        + EscapeSqlValue(cbExcise.Text) + "'", "mExcise");
                    // E.g. total 1000, bill discount 100, excise 10% gives 900 * 10 / 100 = 90.
                    txtExcise.Text = ((Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text))) / 100).ToString();

                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='"
                        + EscapeSqlValue(cbTax.Text) + "'", "mTax");
                    // Continuing the example with tax 5%: (1000 - 100 + 90) * 5 / 100 = 49.5.
                    txtTax.Text = ((Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text))) / 100).ToString();
                    TaxCalcBillWise();
                }
                else
                {
                    // Per-product path: txtTax and txtExcise already hold the sums PrdRowAdd
                    // wrote, so only the net total and rounding are done here.
                    float TaxVal;
                    //Calculate Excise
                    float ExciseVal = Convert.ToSingle(txtExcise.Text);
                    ExciseVal = (float)Math.Round(ExciseVal, 2);
                    txtExcise.Text = ExciseVal.ToString();

                    //Calculate Net
                    txtGrand.Text = "0.00";
                    // Net is total plus freight, round-off, tax and excise; an empty field in any
                    // of them makes Convert.ToDecimal throw into the catch.
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();

                    //Round Off
                    TaxVal = Convert.ToSingle(txtTax.Text);
                    // Tax and grand total are rounded to two places through float, so a value such
                    // as 1234.565 may not round exactly as decimal would.
                    TaxVal = (float)Math.Round(TaxVal, 2);
                    txtTax.Text = TaxVal.ToString();
                    TaxVal = Convert.ToSingle(txtGrand.Text);
                    TaxVal = (float)Math.Round(TaxVal, 2);
                    txtGrand.Text = TaxVal.ToString();
                }

                txtProduct.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Appends one grid row for CodePrd using the given batch, fills its amount, tax and excise
        /// cells, rebuilds the tax and excise summary grids, and advances rno; it has no own error
        /// handling, so failures reach the caller's catch.
        /// </summary>
        private void PrdRowAdd(string Batch)
        {
            // Product master lookup; an unknown product code leaves dtprd empty and the Rows[0]
            // reads below throw after the grid row has already been added.
            SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, SerialNo "
                    + " from V_ProMas Where PrdCode='" + EscapeSqlValue(CodePrd) + "' ";
            DataTable dtprd = GeneralClass.SelectionQuery(SQL);
            //Add New row Here
            dgv1.Rows.Add();
            // Cell 0 holds a 1-based serial number, so the row at index 0 shows "1".
            dgv1.Rows[rno].Cells[0].Value = (rno + 1).ToString();
            dgv1.Rows[rno].Cells[1].Value = dtprd.Rows[0][0].ToString();
            dgv1.Rows[rno].Cells[2].Value = dtprd.Rows[0][1].ToString() + " - " + dtprd.Rows[0][2].ToString();
            dgv1.Rows[rno].Cells[3].Value = dtprd.Rows[0][3].ToString();
            dgv1.Rows[rno].Cells[4].Value = Batch;
            dgv1.Rows[rno].Cells[5].Value = txtMfg.Text;
            dgv1.Rows[rno].Cells[6].Value = txtExp.Text;
            // With serial numbers each grid row stands for a single unit, so quantity is fixed at
            // 1 regardless of txtQty.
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
            dgv1.Rows[rno].Cells[10].Value = txtMRP.Text;
            dgv1.Rows[rno].Cells[11].Value = txtRate.Text;
            // Cell 28 is the row type; the total sums below include rows typed Sale or Negative,
            // and the tax sums only Sale.
            dgv1.Rows[rno].Cells[28].Value = "Sale";
            dgv1.Rows[rno].Cells[29].Value = "SIMPLE";
            dgv1.Rows[rno].Cells[30].Value = dtprd.Rows[0][6].ToString();
            if (dgv1.Rows[rno].Cells[11].Value == null)
            {
                dgv1.Rows[rno].Cells[12].Value = "0.00";
            }
            else
            {
                // amount and TotItmWiseDisc are shared fields reset here; amount is rebuilt from
                // all qualifying rows, not just the new one.
                amount = 0;
                Single TotDisc = 0;
                TotItmWiseDisc = 0;
                // Line amount is rate times quantity, less cell 9's percentage, less the rupee
                // discount, e.g. rate 50, quantity 3, 0% and Rs 10 give 150 - 0 - 10 = 140.
                TotDisc = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value);
                TotDisc = TotDisc - (TotDisc * Convert.ToSingle(dgv1.Rows[rno].Cells[9].Value) / 100);
                TotDisc = TotDisc - Convert.ToSingle(txtDiscInRs.Text);
                dgv1.Rows[rno].Cells[12].Value = TotDisc.ToString();

                // Re-sums cell 12 over all rows typed Sale or Negative into amount, so earlier
                // rows are counted again each time.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0 || dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Negative") == 0)
                    {
                        amount = amount + Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                    }
                }
            }
            dgv1.Rows[rno].Cells[13].Value = cbProductTax.Text;

            dgv1.Rows[rno].Cells[15].Value = cbProductExcise.Text;
            // Per-product tax: the tax-on (Trade or M.R.P.) and inclusive/exclusive choices decide
            // the taxable base (TaxTo) and the tax (TaxT); no matching combination leaves both at
            // 0.
            if (GeneralClass.CompTaxType == "PROD")
            {
                TaxT = 0;
                TaxTo = 0;
                // Inclusive trade: tax is taken out of the line amount, e.g. 112 at 12% gives
                // TaxTo 112 * 100 / 112 = 100 and TaxT 12, so cell 12 and amount drop by 12.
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
                    // Exclusive trade: tax is added on top, e.g. 100 at 12% gives TaxT 12, and the
                    // line amount is unchanged.
                    TaxT = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * Convert.ToSingle(txtProductTax.Text) / 100;
                    TaxTo = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value);
                    TaxTot = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {
                    // For RTL companies the inclusive base is quantity times the rate in cell 11
                    // and the extracted tax is subtracted from the line amount and total.
                    if (GeneralClass.CompType == "RTL")
                    {
                        float AmtM = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                        TaxTo = Convert.ToSingle(AmtM) * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        TaxT = TaxTo * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = TaxTo;
                        dgv1.Rows[rno].Cells[12].Value = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) - TaxT;
                        amount = amount - TaxT;
                    }
                    else
                    {
                        // Other company types use quantity plus cell 8 times the MRP in cell 10 as
                        // the inclusive base, and the line amount is left unchanged.
                        float AmtM = (Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) + Convert.ToSingle(dgv1.Rows[rno].Cells[8].Value)) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                        TaxTo = Convert.ToSingle(AmtM) * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        TaxT = TaxTo * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = TaxTo;
                    }

                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                    // Exclusive MRP: tax is quantity times MRP times the tax percent, e.g. 2 * 60
                    // at 5% gives 6.
                    float AmtM = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                    TaxT = Convert.ToSingle(AmtM) * (Convert.ToSingle(txtProductTax.Text) / 100);
                    TaxTot = Convert.ToSingle(AmtM);
                    TaxTo = Convert.ToSingle(AmtM);
                }
                dgv1.Rows[rno].Cells[14].Value = TaxT;

                excT = 0;
                excTo = 0;
                // Excise follows the same four cases as tax, but never reduces cell 12 or amount.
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
                    float AmtM = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                    excTo = Convert.ToSingle(AmtM) * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {
                    float AmtM = Convert.ToSingle(dgv1.Rows[rno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value);
                    excT = Convert.ToSingle(AmtM) * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = Convert.ToSingle(AmtM);
                    excTo = Convert.ToSingle(AmtM);
                }

                // Cells 14 and 16 hold this row's tax and excise, cells 21 and 22 their taxable
                // bases.
                dgv1.Rows[rno].Cells[16].Value = excT;
                dgv1.Rows[rno].Cells[21].Value = TaxTo;
                dgv1.Rows[rno].Cells[22].Value = excTo;


                float TaxAmt = 0;
                float Exc = 0;

                // Only rows typed Sale feed the tax and excise totals, unlike amount above, which
                // also counts Negative rows.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0)
                    {
                        TaxAmt = TaxAmt + Convert.ToSingle(dgv1.Rows[i].Cells[14].Value);
                        Exc = Exc + Convert.ToSingle(dgv1.Rows[i].Cells[16].Value);
                    }
                }
                txtTax.Text = TaxAmt.ToString();
                txtExcise.Text = Exc.ToString();
                rownotax = rno;
                rownoexc = rno;
                // rownotax and rownoexc are set to this row just before TaxDetails and
                // ExciseDetails run; the Taxes and Excises arrays read below are used right after.
                TaxDetails();
                ExciseDetails();
                //Delete old rows before Add
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    // Removes from the bottom up so indexes stay valid, and stops at Count - 2 so
                    // the grid's last row is kept.
                    for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }
                TaxNo = 0;
                ExcNo = 0;
                // Only tax entries whose column 1 is above zero get a row; TaxNo counts written
                // rows separately, so skipped entries leave no gaps.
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
                // Same rebuild for excise, again keeping only entries whose column 1 is above
                // zero.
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
            {
                // Without per-product tax the row's tax, excise and their bases are zero;
                // bill-wise tax is computed by the caller instead.
                dgv1.Rows[rno].Cells[14].Value = 0;
                dgv1.Rows[rno].Cells[16].Value = 0;
                dgv1.Rows[rno].Cells[21].Value = 0;
                dgv1.Rows[rno].Cells[22].Value = 0;
            }
            dgv1.Rows[rno].Cells[17].Value = CodePrd;
            dgv1.Rows[rno].Cells[18].Value = txtProdRemark1.Text;
            dgv1.Rows[rno].Cells[19].Value = txtProdRemark2.Text;
            dgv1.Rows[rno].Cells[20].Value = "NA";
            string Qty1 = "1";
            Qty1 = GeneralClass.FindCode("Select QtyBox from V_ProMas where PrdCode = '" + EscapeSqlValue(CodePrd) + "'", "V_ProMas");
            // Box count is units (cells 7 + 8) divided by QtyBox, then rounded by Convert.ToInt32
            // to the nearest even integer on a tie, e.g. 25 / 10 = 2.5 gives 2 and 35 / 10 = 3.5
            // gives 4; a QtyBox of 0 throws.
            decimal BoxVal = (Convert.ToDecimal(dgv1.Rows[rno].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[rno].Cells[8].Value)) / Convert.ToDecimal(Qty1);
            int BoxValue = Convert.ToInt32(BoxVal);
            dgv1.Rows[rno].Cells[23].Value = BoxValue.ToString();
            string QtyC = "1";
            // The case count in cell 24 is the total units divided by QtyCase.
            QtyC = GeneralClass.FindCode("Select QtyCase from V_ProMas where PrdCode = '" + EscapeSqlValue(CodePrd) + "'", "V_ProMas");
            decimal CaseVal = (Convert.ToDecimal(dgv1.Rows[rno].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[rno].Cells[8].Value)) / Convert.ToDecimal(QtyC);
            int CaseValue = Convert.ToInt32(CaseVal);
            dgv1.Rows[rno].Cells[24].Value = CaseValue.ToString();
            dgv1.Rows[rno].Cells[25].Value = cbStore.Text;
            dgv1.Rows[rno].Cells[26].Value = txtRate2.Text;
            dgv1.Rows[rno].Cells[27].Value = txtDiscInRs.Text;

            // Max aggregates return one row even without a matching ledger entry, with nulls in
            // each column, which the DBNull checks below handle.
            SQL = " Select Max(PrdlPurRate),Max(PrdlCost),Max(PrdlMfgBy) from tProductLedger where PrdlPrdCode='"
                        + EscapeSqlValue(CodePrd) + "' and PrdlBatchNo='" + EscapeSqlValue(Batch) + "'  and CompId='" + GeneralClass.CompID + "' ";
            DataTable dtPurRate = GeneralClass.SelectionQuery(SQL);
            float cost = 0;
            float purcost = 0;
            string mfgby = "";
            // When the ledger has no purchase rate or cost, companies other than WRB fall back to
            // the sale rate in cell 11; WRB keeps 0. A null manufacturer becomes an empty string.
            if (dtPurRate.Rows.Count > 0)
            {
                if (!(dtPurRate.Rows[0][0] is DBNull))
                    purcost = Convert.ToSingle(dtPurRate.Rows[0][0]);
                else if (GeneralClass.CompType != "WRB")
                    purcost = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                if (!(dtPurRate.Rows[0][1] is DBNull))
                    cost = Convert.ToSingle(dtPurRate.Rows[0][1]);
                else if (GeneralClass.CompType != "WRB")
                    cost = Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                mfgby = dtPurRate.Rows[0][2].ToString();

            }
            dgv1.Rows[rno].Cells[31].Value = purcost;
            dgv1.Rows[rno].Cells[32].Value = cost;
            dgv1.Rows[rno].Cells[33].Value = mfgby;
            // Moves rno to the next row so a following PrdRowAdd call, as in the serial-number
            // loop, writes below this one.
            rno++;
            // Estimates how many rows fit in the grid's height; while rows remain past the visible
            // window it scrolls down two rows, otherwise it jumps back to the top.
            int nRows = dgv1.Height / dgv1.Rows[0].Height - 1;
            if (dgv1.FirstDisplayedScrollingRowIndex + nRows < dgv1.Rows.Count)
                dgv1.FirstDisplayedScrollingRowIndex += 2;
            else
                dgv1.FirstDisplayedScrollingRowIndex = 0;
        }
    }
}
