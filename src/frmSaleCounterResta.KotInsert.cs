/*
 * Copies the lines of one KOT into the sale grid dgv1 and refreshes the bill totals. insertKOT
 * reads the ticket's lines with a positive quantity, joined to product data, and adds one grid row
 * per distinct product code. It fills that row with the KOT rate and default values. When the
 * company tax type is "PROD", each new row also gets tax and excise from the product's settings.
 * The Taxes and Excises summary arrays and the two detail grids are then rebuilt. For "BILL",
 * TaxCalcBillWise runs once at the end. The method reads and writes form state shared with the
 * rest of the class: rr, amount, OrNo, SQL, TaxTot and the summary arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DRATAVIO
{
    public partial class frmSaleCounterResta : Form, ICommon
    {
        #region Declarations

        /// <summary>
        /// Static fields belong to the class, not to one form, so every open instance of the form
        /// sees and changes the same values.
        /// </summary>
        private static int rno, rownotax, rownoexc, RwNoLit;
        /// <summary>
        /// TaxT and TaxTo are written only in the MRP branch of insertKOT. Being static, they keep
        /// their last values between calls.
        /// </summary>
        private static float TaxT = 0, TaxTo = 0, excT = 0, excTo = 0;
        private static bool PrdTxtChngCheck = false, AllLedgerSelect = false;
        private static string BillNoForOpen = "";

        #endregion

        /// <summary>
        /// row is the KOT number. It is added to OrNo, used in the query and stored in each new
        /// row's DcOrderNo. rr must be one more than the number of filled rows, so that rr - 1 is
        /// the index of the row Rows.Add has just inserted before the grid's last row.
        /// </summary>
        public void insertKOT(DataGridViewCellEventArgs e,string row)
        {
            // Sums HQty over every product added in this call.
            float AllowQty=0;
            try
            {
                // Puts the ticket number in front of the existing list. For example, OrNo "K1"
                // with row "K2" becomes "K2,K1", and an empty OrNo becomes "K2,".
                OrNo = row.ToString() + "," + OrNo;
                // Single quotes in the ticket number are doubled before being placed in the
                // literal. The inner join to V_ProMas drops any ticket line whose product code has
                // no match there. KotPrdCode is aliased SoPrdCode, which the grouping code reads.
                SQL = " Select KotPrdCode as SoPrdCode, CompanyMkt, Product, Unit, PackSize, KotPQty, KotRate, KotRemark1, KotRemark2, SerialNo  from tKotDetails Join V_ProMas on tKotDetails.KotPrdCode=V_ProMas.PrdCode Where KotNo ='" + row.Replace("'", "''") + "' and  KotPQty > 0 and tKotDetails.CompID='" + GeneralClass.CompID + "'  ";
                DataTable dt = new DataTable();
                // The result of SelectionQuery replaces the empty table created on the line above.
                dt = GeneralClass.SelectionQuery(SQL);
                // Rows are grouped by product code. Where a KOT holds the same product twice, the
                // quantities are summed and the first row's rate and other columns are used below.
                List<string> uniquePrdCodes = dt.AsEnumerable().Select(r => r["SoPrdCode"].ToString()).Distinct().ToList();
                foreach (string Prd in uniquePrdCodes)
                {
                    // Adds KotPQty over every line with this code. For example, lines of 2 and 3
                    // give 5.
                    float Qty = (from p in dt.AsEnumerable() where p["SoPrdCode"].ToString() == Prd select Convert.ToSingle(p["KotPQty"])).Sum();
                    // The whole summed quantity goes into the bill, so Qty always ends at zero.
                    // AllowQty keeps a running sum of the quantities added.
                    float HQty = Qty;
                    Qty = Qty - HQty;
                    AllowQty = AllowQty + HQty;
                    dgv1.Rows.Add();
                    // DcSr shows rr, the row's one-based serial number.
                    dgv1.Rows[rr - 1].Cells["DcSr"].Value = rr;
                    dgv1.Rows[rr - 1].Cells["DcMake"].Value = (from p in dt.AsEnumerable() where p["SoPrdCode"].ToString() == Prd select Convert.ToString(p["CompanyMkt"])).First();
                    dgv1.Rows[rr - 1].Cells["DcItems"].Value = (from p in dt.AsEnumerable() where p["SoPrdCode"].ToString() == Prd select Convert.ToString(p["Product"])).First();
                    // Appends the pack size, so the item cell reads as "Product - PackSize".
                    dgv1.Rows[rr - 1].Cells["DcItems"].Value = dgv1.Rows[rr - 1].Cells["DcItems"].Value + " - " + (from p in dt.AsEnumerable() where p["SoPrdCode"].ToString() == Prd select Convert.ToString(p["PackSize"])).First();
                    dgv1.Rows[rr - 1].Cells["DcUOM"].Value = (from p in dt.AsEnumerable() where p["SoPrdCode"].ToString() == Prd select Convert.ToString(p["Unit"])).First();
                    // The batch number is taken from the invoice text box. The manufacture and
                    // expiry dates are fixed at "01/1900".
                    dgv1.Rows[rr - 1].Cells["DcBatchNo"].Value = txtInvoice.Text;
                    dgv1.Rows[rr - 1].Cells["DcMfgDate"].Value = "01/1900";
                    dgv1.Rows[rr - 1].Cells["DcExpDate"].Value = "01/1900";
                    dgv1.Rows[rr - 1].Cells["DcQuantity"].Value = HQty;
                    dgv1.Rows[rr - 1].Cells["DcFree"].Value = 0;
                    dgv1.Rows[rr - 1].Cells["DcDisc"].Value = 0;
                    dgv1.Rows[rr - 1].Cells["DcMrp"].Value = 0;
                    dgv1.Rows[rr - 1].Cells["DcRates"].Value = (from p in dt.AsEnumerable() where p["SoPrdCode"].ToString() == Prd select Convert.ToSingle(p["KotRate"])).First();
                    float lineAmount = Convert.ToSingle(dgv1.Rows[rr - 1].Cells["DcRates"].Value) * HQty;
                    // DcDisc was just set to 0, so with no discount lineAmount is rate times quantity.
                    // For example, 120 x 2 = 240.
                    lineAmount = lineAmount - (lineAmount * Convert.ToSingle(dgv1.Rows[rr - 1].Cells["DcDisc"].Value) / 100);
                    dgv1.Rows[rr - 1].Cells["DcAmt"].Value = lineAmount;
                    dgv1.Rows[rr - 1].Cells["DcTax"].Value = "";
                    dgv1.Rows[rr - 1].Cells["DcTaxAmt"].Value = 0;
                    dgv1.Rows[rr - 1].Cells["DcExcise"].Value ="";
                    dgv1.Rows[rr - 1].Cells["DcExciseAmt"].Value = 0;
                    dgv1.Rows[rr - 1].Cells["DcPrdCode"].Value =Prd;
                    dgv1.Rows[rr - 1].Cells["DcRemark1"].Value ="";
                    dgv1.Rows[rr - 1].Cells["DcRemark2"].Value = "";
                    dgv1.Rows[rr - 1].Cells["DcOrderNo"].Value = row;
                    dgv1.Rows[rr - 1].Cells["DcTaxAmtt"].Value = 0;
                    dgv1.Rows[rr - 1].Cells["DcExcAmtt"].Value = 0;

                    // Product-wise tax. Each product's tax and excise come from its own master
                    // record.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // Looks up the product's sales tax and excise codes. Both joins are inner
                        // joins, so a product that lacks either match returns no row. Then
                        // dt1.Rows[0] throws and control goes to the catch block.
                        SQL = " Select PrdCode, TaxName, mTax.TaxPer as TaxPer, ExciseName, ExcisePer from mProduct Join mTax on mProduct.TaxCodeS=mTax.TaxCode  Join mExcise on mProduct.ExcCodeS=mExcise.ExcCode Where PrdCode= '" + Prd.Replace("'", "''") + "' ";
                        DataTable dt1 = GeneralClass.SelectionQuery(SQL);
                        // A tax name containing "MRP" or "M.R.P." means the line amount already
                        // includes tax, so the tax is taken out of it rather than added on top.
                        if ((dt1.Rows[0]["TaxName"].ToString().Contains("MRP")) || (dt1.Rows[0]["TaxName"].ToString().Contains("M.R.P.")))
                        {
                            TaxT = 0;
                            TaxTo = 0;
                            // Finds the amount before tax. With DcAmt 240 and TaxPer 20, TaxTo =
                            // 240 x 100 / 120 = 200, and TaxT = 200 x 20 / 100 = 40.
                            TaxTo = ((Convert.ToSingle(dgv1.Rows[rr - 1].Cells["DcAmt"].Value) * 100) / (Convert.ToSingle(dt1.Rows[0][2]) + 100));
                            TaxT = TaxTo * (Convert.ToSingle(dt1.Rows[0][2]) / 100);
                            TaxTot = TaxTo;
                            // DcAmt drops to the amount without tax. In the example, 240 - 40 =
                            // 200.
                            dgv1.Rows[rr - 1].Cells["DcAmt"].Value = (Convert.ToSingle(dgv1.Rows[rr - 1].Cells["DcAmt"].Value) - TaxT);
                            amount = amount - TaxT;
                            dgv1.Rows[rr - 1].Cells["DcTax"].Value = dt1.Rows[0][1].ToString();
                            dgv1.Rows[rr - 1].Cells["DcTaxAmt"].Value = TaxT;
                            dgv1.Rows[rr - 1].Cells["DcExcise"].Value = dt1.Rows[0][3].ToString();
                            // Excise is charged on the reduced amount, so with ExcisePer 10 it is
                            // 200 x 10 / 100 = 20.
                            double ExcAmtt = Convert.ToDouble(dgv1.Rows[rr - 1].Cells["DcAmt"].Value) * (Convert.ToDouble((dt1.Rows[0][4])) / 100);
                            dgv1.Rows[rr - 1].Cells["DcExciseAmt"].Value = ExcAmtt;
                            // DcTaxAmtt keeps the taxable base (200 in the example). The tax and
                            // excise summaries total this column.
                            dgv1.Rows[rr - 1].Cells["DcTaxAmtt"].Value = TaxTo;
                            dgv1.Rows[rr - 1].Cells["DcExcAmtt"].Value = dgv1.Rows[rr - 1].Cells["DcAmt"].Value;
                        }
                        else
                        {
                            dgv1.Rows[rr - 1].Cells["DcTax"].Value = dt1.Rows[0][1].ToString();
                            // Here tax is added on top of DcAmt, which stays unchanged. With DcAmt
                            // 240 and TaxPer 20, DcTaxAmt is 48 and the taxable base is 240.
                            double TaxAmtt = Convert.ToDouble(dgv1.Rows[rr - 1].Cells["DcAmt"].Value) * (Convert.ToDouble((dt1.Rows[0][2])) / 100);
                            dgv1.Rows[rr - 1].Cells["DcTaxAmt"].Value = TaxAmtt;
                            dgv1.Rows[rr - 1].Cells["DcExcise"].Value = dt1.Rows[0][3].ToString();
                            double ExcAmtt = Convert.ToDouble(dgv1.Rows[rr - 1].Cells["DcAmt"].Value) * (Convert.ToDouble((dt1.Rows[0][4])) / 100);
                            dgv1.Rows[rr - 1].Cells["DcExciseAmt"].Value = ExcAmtt;
                            dgv1.Rows[rr - 1].Cells["DcTaxAmtt"].Value = dgv1.Rows[rr - 1].Cells["DcAmt"].Value;
                            dgv1.Rows[rr - 1].Cells["DcExcAmtt"].Value = dgv1.Rows[rr - 1].Cells["DcAmt"].Value;
                        }
                        int i, j, k;
                        // Walks every filled row; Count - 1 leaves out the grid's last row. Each
                        // pass recomputes the totals for that row's tax and excise names from all
                        // rows. Because of this, rows added by earlier calls are not counted
                        // twice.
                        for (i = 0; i < dgv1.RowCount - 1; i++)
                        {
                            float total = 0.0f;
                            float taxAmtTotal = 0.0f;
                            for (j = 0; j < NoOfTaxes; j++)
                            {
                                // A row's tax name matches only the summary name equal to it. A
                                // row with an empty tax name matches no entry.
                                if (Taxes[j, 0].Equals(dgv1.Rows[i].Cells["DcTax"].Value.ToString().Trim()))
                                {
                                    // The Taxes columns hold numbers as strings, so each entry
                                    // must parse as a float. These two increments are replaced by
                                    // the recount below once a match is found.
                                    Taxes[j, 1] = Convert.ToString(Convert.ToSingle(Taxes[j, 1]) + Convert.ToSingle(dgv1.Rows[i].Cells["DcTaxAmtt"].Value));
                                    Taxes[j, 2] = Convert.ToString(Convert.ToSingle(Taxes[j, 2]) + Convert.ToSingle(dgv1.Rows[i].Cells["DcTaxAmt"].Value));
                                    for (k = 0; k < dgv1.Rows.Count - 1; k++)
                                    {
                                        if (Taxes[j, 0].Equals(dgv1.Rows[k].Cells["DcTax"].Value.ToString().Trim()))
                                        {
                                            total = total + Convert.ToSingle(dgv1.Rows[k].Cells["DcTaxAmtt"].Value);
                                            taxAmtTotal = taxAmtTotal + Convert.ToSingle(dgv1.Rows[k].Cells["DcTaxAmt"].Value);
                                        }
                                    }
                                    break;
                                }
                            }
                            // After the break, j indexes the matched tax. With no match, j equals
                            // NoOfTaxes, and nothing is written.
                            if (j < NoOfTaxes)
                            {
                                // The entry ends as the sum over all rows with this tax name. With
                                // two rows on tax "T" with bases 200 and 240, Taxes[j, 1] becomes
                                // "440".
                                Taxes[j, 1] = total.ToString();
                                Taxes[j, 2] = taxAmtTotal.ToString();
                            }

                            float total2 = 0.0f;
                            float total3 = 0.0f;
                            // This loop stops at the first excise entry whose name matches the
                            // row's excise, and resets that entry to a full recount.
                            for (j = 0; j < NoOfExcise; j++)
                            {
                                if (Excises[j, 0].Equals(dgv1.Rows[i].Cells["DcExcise"].Value.ToString().Trim()))
                                {
                                    Excises[j, 1] = Convert.ToString(Convert.ToSingle(Excises[j, 1]) + Convert.ToSingle(dgv1.Rows[i].Cells["DcTaxAmtt"].Value));
                                    Excises[j, 2] = Convert.ToString(Convert.ToSingle(Excises[j, 2]) + Convert.ToSingle(dgv1.Rows[i].Cells["DcExciseAmt"].Value));
                                    for (k = 0; k < dgv1.Rows.Count - 1; k++)
                                    {
                                        if (Excises[j, 0].Equals(dgv1.Rows[k].Cells["DcExcise"].Value.ToString().Trim()))
                                        {
                                            total2 = total2 + Convert.ToSingle(dgv1.Rows[k].Cells["DcTaxAmtt"].Value);
                                            total3 = total3 + Convert.ToSingle(dgv1.Rows[k].Cells["DcExciseAmt"].Value);
                                        }
                                    }
                                    // As with taxes, the recount over all rows replaces the
                                    // increments made just above.
                                    Excises[j, 1] = total2.ToString();
                                    Excises[j, 2] = total3.ToString();
                                    break;
                                }
                            }
                            
                            // Removes every tax detail row except the last one, working from the
                            // highest index down so the indexes still to be removed stay valid.
                            if (dgvTaxDetails.Rows.Count > 1)
                            {
                                for (j = dgvTaxDetails.Rows.Count - 2; j >= 0; j--)
                                {
                                    dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[j]);
                                }
                            }
                            // TaxNo and ExcNo count the rows written back into the two detail
                            // grids.
                            TaxNo = 0;
                            ExcNo = 0;
                            for (j = 0; j < NoOfTaxes; j++)
                            {
                                // Only taxes with a positive taxable total are listed. The fifth
                                // cell is set to 0.
                                if (Convert.ToSingle(Taxes[j, 1]) > 0)
                                {
                                    dgvTaxDetails.Rows.Add();
                                    dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[j, 0];
                                    dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[j, 1];
                                    dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[j, 2];
                                    dgvTaxDetails.Rows[TaxNo].Cells[4].Value = 0;
                                    TaxNo = TaxNo + 1;
                                }
                            }

                            // Clears the excise grid in the same way as the tax grid. The grid is
                            // then refilled with every excise that has a positive total.
                            if (dgvExciseDetails.Rows.Count > 1)
                            {
                                for (k = dgvExciseDetails.Rows.Count - 2; k >= 0; k--)
                                {
                                    dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[k]);
                                }
                            }
                            for (j = 0; j < NoOfExcise; j++)
                            {
                                if (Convert.ToSingle(Excises[j, 1]) > 0)
                                {
                                    dgvExciseDetails.Rows.Add();
                                    dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[j, 0];
                                    dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[j, 1];
                                    dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[j, 2];
                                    ExcNo = ExcNo + 1;
                                }
                            }
                        }
                    }

                    // Default values for a KOT line: one box, one case, conversion 1, entry type
                    // "Sale", bundle type "Simple". All purchase and discount fields are zero.
                    dgv1.Rows[rr - 1].Cells["DcNoOfBox"].Value = 1;
                    dgv1.Rows[rr - 1].Cells["DcNoOfCase"].Value = 1;
                    // Each row records the store chosen in cbStoreSelection when the ticket is
                    // brought in.
                    dgv1.Rows[rr - 1].Cells["DcStore"].Value = cbStoreSelection.Text;
                    dgv1.Rows[rr - 1].Cells["DcRate2"].Value = 0;
                    dgv1.Rows[rr - 1].Cells["DcDiscRs"].Value = 0;
                    dgv1.Rows[rr - 1].Cells["DcEntryType"].Value = "Sale";
                    dgv1.Rows[rr - 1].Cells["DcBundleType"].Value = "Simple";
                    // Whether a serial number is needed comes from the first ticket line for the
                    // product.
                    dgv1.Rows[rr - 1].Cells["DcSerNoReq"].Value = (from p in dt.AsEnumerable() where p["SoPrdCode"].ToString() == Prd select Convert.ToString(p["SerialNo"])).First();
                    dgv1.Rows[rr - 1].Cells["DcPurRate"].Value = 0;
                    dgv1.Rows[rr - 1].Cells["DcPurCost"].Value = 0;
                    dgv1.Rows[rr - 1].Cells["DcPurMfgBy"].Value = "";
                    dgv1.Rows[rr - 1].Cells["DcCashDiscAmt"].Value = 0;
                    dgv1.Rows[rr - 1].Cells["DcOtherDiscAmt"].Value = 0;
                    dgv1.Rows[rr - 1].Cells["DcConversion"].Value = 1;
                    dgv1.Rows[rr - 1].Cells["DcCessAmt"].Value = 0;
                    dgv1.Rows[rr - 1].Cells["DcDisc2"].Value = 0;
                    dgv1.Rows[rr - 1].Cells["DcDisc3"].Value =0;
                    dgv1.Rows[rr - 1].Cells["DcRemark3"].Value = "";
                    // Moves rr forward so the next product's row lands at the next index.
                    rr++;
                    amount = 0;
                    // amount is rebuilt from every row's DcAmt, so the amounts reduced in the MRP
                    // branch are what get totalled. The total is rounded to two decimals for
                    // display.
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        amount = amount + Convert.ToSingle(dgv1.Rows[i].Cells["DcAmt"].Value);
                    }
                    txtTotalAmount.Text = Math.Round(amount, 2).ToString();

                    float taxTotal = 0;
                    float exciseTotal = 0;
                    for (int j = 0; j < dgv1.Rows.Count - 1; j++)
                    {
                        // Rows whose entry type is "Replacement" are left out of the tax and
                        // excise totals. These totals are shown without rounding.
                        if (dgv1.Rows[j].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Replacement") != 0)
                        {
                            taxTotal = taxTotal + Convert.ToSingle(dgv1.Rows[j].Cells["DcTaxAmt"].Value);
                            exciseTotal = exciseTotal + Convert.ToSingle(dgv1.Rows[j].Cells["DcExciseAmt"].Value);
                        }
                    }
                    txtTax.Text = taxTotal.ToString();
                    txtExcise.Text = exciseTotal.ToString();
                 
                }
                // With bill-wise tax, the tax is worked out once, after all products have been
                // added. Any other tax type needs no further step here.
                if (GeneralClass.CompTaxType == "BILL") TaxCalcBillWise(); else { }
            }
            catch
            {
                // Shows which ticket failed and then rethrows the original exception. Rows added
                // before the failure stay in dgv1.
                MessageBox.Show("Error while getting items from KOT No  " + row.ToString(), "Proceed", MessageBoxButtons.OKCancel);
                throw;
            }
        }

    }

}
