/*
 * Turns the sale orders ticked in dgvChallanListForBill into invoice lines in dgv1. Each ordered
 * product's quantity is taken from stock batches that have a positive balance, earliest expiry
 * first, and each batch used adds one line priced at the order's rate less its discount. Order
 * lines and batches are read with SQL strings whose values pass through EscapeSqlValue. When the
 * company tax type is "PROD", every new line also recomputes the per-tax and per-excise totals
 * held in the form's Taxes and Excises arrays and rebuilds dgvTaxDetails and dgvExciseDetails from
 * them; with "BILL", TaxCalcBillWise runs instead. At the end, txtOrderNo gets the list values of
 * the orders that produced lines, GrandTotalCalc runs and the panel is hidden.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.Win32;
namespace DRATAVIO
{
    public partial class frmSale : Form,ICommon
    {
        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, so a'b
        /// becomes a''b. Convert.ToString turns a null object into an empty string, so a null cell
        /// gives an empty literal instead of throwing.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Each new line is written at index j - 1 right after Rows.Add. That index is the added
        /// row only while dgv1 held no data rows before this call. Loops bounded by Rows.Count - 1
        /// leave out the grid's last row.
        /// </summary>
        private void UpdateOrderToBill()
        {
            try
            {
                List<string> TempChallan = new List<string>();
                DataTable dt = new DataTable();
                foreach (DataGridViewRow row in dgvChallanListForBill.Rows)
                {
                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        if (GeneralClass.CompTaxType == "BILL")
                        {
                            string Query = " Select SoOrderNo, SoPrdCode, SoPQty from tSaleOrderDetail Where SoPQty > 0 and CompId='" + EscapeSqlValue(GeneralClass.CompID) + "'  and SoOrderNo='" + EscapeSqlValue(row.Cells[1].Value) + "' ";
                            dt.Merge(GeneralClass.SelectionQuery(Query));
                        }
                    }
                }

                string DescReason = string.Empty;
                // j is the 1-based number of the next line, shown in DcSr and used as j - 1 for
                // the row index. It grows only when a line is added, so lines from all orders are
                // numbered 1, 2, 3 without gaps.
                int j = 1;
                foreach (DataGridViewRow row in dgvChallanListForBill.Rows)
                {
                    // TotalQty restarts for every challan row, ticked or not. The txtTotalQty
                    // value set at the end of each pass therefore counts that row only, and the
                    // value left showing comes from the last row of the list.
                    Decimal TotalQty = 0;
                    // Unticked rows and the list's blank last row fall through, because
                    // Convert.ToBoolean returns false for a null cell value.
                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        DescReason = row.Cells[4].Value.ToString() + "," + DescReason;
                        // Reads the order's lines for the order number in column 1, joined to the
                        // product view for make, name, unit and pack size. SQL is a form field
                        // that every query below reuses.
                        SQL = " Select SoPrdCode, CompanyMkt, Product, Unit, PackSize, SoPQty, SoRate, SoRemark1, SoRemark2, SerialNo, SoDisc from tSaleOrderDetail  Join V_ProMas on tSaleOrderDetail.SoPrdCode=V_ProMas.PrdCode Where SoOrderNo ='" + EscapeSqlValue(row.Cells[1].Value) + "' and  tSaleOrderDetail.CompID='" + EscapeSqlValue(GeneralClass.CompID) + "'  ";
                        DataTable dt2 = new DataTable();
                        dt2 = SelectionQuery(SQL);
                        // Each product code is handled once, even when it appears on several order
                        // lines.
                        List<String> Prd = dt2.AsEnumerable().Select(r => r["SoPrdCode"].ToString()).Distinct().ToList();
                        foreach (string Prd1 in Prd)
                        {
                            // Finds the product's batches in the selected store with a positive
                            // purchased-minus-sold balance, counting ledger entries up to the
                            // invoice date. Ordering by expiry, then batch number, makes the
                            // allocation below draw from the earliest-expiring batch first.
                            // Columns are later read by position: 0 batch, 1 expiry, 2 MRP, 4
                            // balance, 5 manufacture date, and 7 to 9 the purchase rate, cost and
                            // maker maxima.
                            SQL = " Select PrdlBatchNo, PrdlExp, PrdlMRP, SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance, PrdlMfg, QtyBox, Max(PrdlPurRate) ,  Max(PrdlCost),Max(PrdlMfgBy) from tProductLedger Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Where PrdCode= '" + EscapeSqlValue(Prd1) + "'  and tProductLedger.CompId='" + EscapeSqlValue(GeneralClass.CompID) + "' and tProductLedger.StoreCode='" + EscapeSqlValue(StorCodeForSelect) + "' and  PrdlTranDate <='" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "' Group By PrdlBatchNo,  tProductLedger.StoreCode, PrdlMfg, PrdlExp, PrdlMRP, SaleRate, QtyBox, tProductLedger.CompId Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0   Order By PrdlExp, PrdlBatchNo ";
                            DataTable dt1 = new DataTable();
                            dt1 = SelectionQuery(SQL);


                            // A product with no batch in stock adds no line, and its order
                            // quantity goes unbilled.
                            if (dt1.Rows.Count > 0)
                            {
                                // Quantity still to bill, taken from the first order line for this
                                // product; further lines with the same code do not add to it.
                                decimal Order = dt2.AsEnumerable().Where(p => p.Field<String>("SoPrdCode") == Prd1).Select(p => Convert.ToDecimal(p["SoPQty"])).FirstOrDefault();
                                foreach (DataRow dr in dt1.AsEnumerable())
                                {
                                    // Once the order quantity is covered, the remaining batches
                                    // add nothing.
                                    if (Order > 0)
                                    {
                                        Decimal Qty = 0;
                                        // Takes the smaller of the batch balance and what is still
                                        // owed. For example, an order of 25 against balances of 10
                                        // and 30 gives a line of 10, then a line of 15, and leaves
                                        // Order at 0; any stock shortfall simply stays unbilled.
                                        if (Convert.ToDecimal(dr["balance"]) > Order) Qty = Order;
                                        else Qty = Convert.ToDecimal(dr["balance"]);
                                        Order -= Qty;
                                        TotalQty += Qty;

                                        dgv1.Rows.Add();
                                        dgv1.Rows[j - 1].Cells["DcSr"].Value = j;
                                        // Order-side columns (make, name, pack size, unit,
                                        // discount, rate, remarks, serial flag) come from the
                                        // first dt2 row with this product code.
                                        dgv1.Rows[j - 1].Cells["DcMake"].Value = dt2.AsEnumerable().Where(p => p.Field<String>("SoPrdCode") == Prd1).Select(p => Convert.ToString(p["CompanyMkt"])).First();
                                        dgv1.Rows[j - 1].Cells["DcItems"].Value = dt2.AsEnumerable().Where(p => p.Field<String>("SoPrdCode") == Prd1).Select(p => Convert.ToString(p["Product"])).First();
                                        dgv1.Rows[j - 1].Cells["DcItems"].Value = dgv1.Rows[j - 1].Cells["DcItems"].Value + " - " + dt2.AsEnumerable().Where(p => p.Field<String>("SoPrdCode") == Prd1).Select(p => Convert.ToString(p["PackSize"])).First();
                                        dgv1.Rows[j - 1].Cells["DcUOM"].Value = dt2.AsEnumerable().Where(p => p.Field<String>("SoPrdCode") == Prd1).Select(p => Convert.ToString(p["Unit"])).First();
                                        dgv1.Rows[j - 1].Cells["DcBatchNo"].Value = dr[0].ToString();
                                        // Convert.ToDateTime throws on a database null manufacture
                                        // or expiry date. The catch below then shows the message
                                        // and ends the method.
                                        dgv1.Rows[j - 1].Cells["DcMfgDate"].Value = Convert.ToDateTime(dr[5]).ToString("MM/yyyy");
                                        dgv1.Rows[j - 1].Cells["DcExpDate"].Value = Convert.ToDateTime(dr[1]).ToString("MM/yyyy");
                                        dgv1.Rows[j - 1].Cells["DcQuantity"].Value = Qty;
                                        dgv1.Rows[j - 1].Cells["DcQty2"].Value = 0;
                                        dgv1.Rows[j - 1].Cells["DcFree"].Value = 0;
                                        dgv1.Rows[j - 1].Cells["DcDisc"].Value = dt2.AsEnumerable().Where(p => p.Field<String>("SoPrdCode") == Prd1).Select(p => Convert.ToDecimal(p["SoDisc"])).First();
                                        dgv1.Rows[j - 1].Cells["DcMrp"].Value = dr[2].ToString();
                                        dgv1.Rows[j - 1].Cells["DcRates"].Value = dt2.AsEnumerable().Where(p => p.Field<String>("SoPrdCode") == Prd1).Select(p => Convert.ToDecimal(p["SoRate"])).First();
                                        // Line value is rate times quantity less the percentage
                                        // discount. Rate 50, quantity 4 and 10 percent give 200 -
                                        // 20 = 180.
                                        Decimal amount = Convert.ToDecimal(dgv1.Rows[j - 1].Cells["DcRates"].Value) * Qty;
                                        amount = amount - ((amount * Convert.ToDecimal(dgv1.Rows[j - 1].Cells["DcDisc"].Value)) / 100);
                                        dgv1.Rows[j - 1].Cells["DcAmt"].Value = amount;
                                        // Tax fields default to empty names and zero amounts, so
                                        // the summing loops below always find values when the tax
                                        // type is not "PROD".
                                        dgv1.Rows[j - 1].Cells["DcTax"].Value = "";
                                        dgv1.Rows[j - 1].Cells["DcTaxAmt"].Value = 0;
                                        dgv1.Rows[j - 1].Cells["DcExcise"].Value = "";
                                        dgv1.Rows[j - 1].Cells["DcExciseAmt"].Value = 0;
                                        dgv1.Rows[j - 1].Cells["DcPrdCode"].Value = Prd1;
                                        dgv1.Rows[j - 1].Cells["DcRemark1"].Value = dt2.AsEnumerable().Where(p => p.Field<String>("SoPrdCode") == Prd1).Select(p => p["SoRemark1"].ToString()).First();
                                        dgv1.Rows[j - 1].Cells["DcRemark2"].Value = dt2.AsEnumerable().Where(p => p.Field<String>("SoPrdCode") == Prd1).Select(p => p["SoRemark2"].ToString()).First();
                                        dgv1.Rows[j - 1].Cells["DcOrderNo"].Value = row.Cells[1].Value.ToString();
                                        dgv1.Rows[j - 1].Cells["DcTaxAmtt"].Value = 0;
                                        dgv1.Rows[j - 1].Cells["DcExcAmtt"].Value = 0;
                                        if (GeneralClass.CompTaxType == "PROD")
                                        {
                                            // A product without a tax or excise code still
                                            // returns its row, with an empty name and 0 percent.
                                            SQL = " Select PrdCode, TaxName, IsNull(mTax.TaxPer, 0) as TaxPer, ExciseName, IsNull(ExcisePer, 0) as ExcisePer from mProduct Left Join mTax on mProduct.TaxCodeS=mTax.TaxCode  Left Join mExcise on mProduct.ExcCodeS=mExcise.ExcCode Where PrdCode= '" + EscapeSqlValue(Prd1) + "' ";
                                            // dtTax.Rows[0] throws when the product code is
                                            // missing from mProduct, which ends the whole method
                                            // through the catch.
                                            DataTable dtTax = SelectionQuery(SQL);
                                            dgv1.Rows[j - 1].Cells["DcTax"].Value = dtTax.Rows[0][1].ToString();
                                            // Tax is the line value times its rate, so 180 at 12
                                            // percent gives 21.6. The result is stored as a
                                            // double, and the totals below convert it back to
                                            // decimal.
                                            double TaxAmt = Convert.ToDouble(dgv1.Rows[j - 1].Cells["DcAmt"].Value) * (Convert.ToDouble(dtTax.Rows[0][2]) / 100);
                                            dgv1.Rows[j - 1].Cells["DcTaxAmt"].Value = TaxAmt;
                                            dgv1.Rows[j - 1].Cells["DcExcise"].Value = dtTax.Rows[0][3].ToString();
                                            TaxAmt = Convert.ToDouble(dgv1.Rows[j - 1].Cells["DcAmt"].Value) * (Convert.ToDouble(dtTax.Rows[0][4]) / 100);
                                            dgv1.Rows[j - 1].Cells["DcExciseAmt"].Value = TaxAmt;

                                            // The full line value is the taxable amount for both
                                            // tax and excise.
                                            dgv1.Rows[j - 1].Cells["DcTaxAmtt"].Value = dgv1.Rows[j - 1].Cells["DcAmt"].Value;
                                            dgv1.Rows[j - 1].Cells["DcExcAmtt"].Value = dgv1.Rows[j - 1].Cells["DcAmt"].Value;
                                            // Every grid line before the last is folded into the
                                            // form-level Taxes and Excises slots, which are
                                            // NoOfTaxes and NoOfExcise long. Their columns hold
                                            // the name, the taxable total and the tax total as
                                            // strings.
                                            for (int i = 0; i < dgv1.RowCount - 1; i++)
                                            {
                                                Decimal TaxAmtt = 0;
                                                Decimal TaxAmtot = 0;
                                                int t = 0;
                                                for (; t < NoOfTaxes; t++)
                                                {

                                                    // Matches the line's tax name exactly, and the
                                                    // first match wins.
                                                    if (Taxes[t, 0].Trim().Equals(dgv1.Rows[i].Cells["DcTax"].Value.ToString().Trim()))
                                                    {
                                                        Taxes[t, 1] = (Convert.ToDecimal(Taxes[t, 1]) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmtt"].Value)).ToString();
                                                        Taxes[t, 2] = (Convert.ToDecimal(Taxes[t, 2]) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value)).ToString();
                                                        for (int k = 0; k < dgv1.Rows.Count - 1; k++)
                                                        {
                                                            if (Taxes[t, 0].Trim().Equals(dgv1.Rows[k].Cells["DcTax"].Value.ToString().Trim()))
                                                            {
                                                                TaxAmtt += Convert.ToDecimal(dgv1.Rows[k].Cells["DcTaxAmtt"].Value);
                                                                TaxAmtot += Convert.ToDecimal(dgv1.Rows[k].Cells["DcTaxAmt"].Value);
                                                            }
                                                        }
                                                        break;
                                                    }
                                                }
                                                // Overwrites the slot with the totals summed over
                                                // all grid lines for this tax, so the running
                                                // additions above do not accumulate across passes.
                                                // A tax name matching no slot leaves t past them.
                                                if (t < NoOfTaxes)
                                                {
                                                    Taxes[t, 1] = TaxAmtt.ToString();
                                                    Taxes[t, 2] = TaxAmtot.ToString();
                                                }
                                                // Excise slots also take DcTaxAmtt as their taxable
                                                // amount, which equals DcAmt on lines filled here.
                                                Decimal ExciseAmtt = 0;
                                                Decimal ExciseAmtot = 0;
                                                for (t = 0; t < NoOfExcise; t++)
                                                {

                                                    if (Excises[t, 0].Trim().Equals(dgv1.Rows[i].Cells["DcExcise"].Value.ToString().Trim()))
                                                    {
                                                        Excises[t, 1] = (Convert.ToDecimal(Excises[t, 1]) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmtt"].Value)).ToString();
                                                        Excises[t, 2] = (Convert.ToDecimal(Excises[t, 2]) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcExciseAmt"].Value)).ToString();
                                                        for (int k = 0; k < dgv1.Rows.Count - 1; k++)
                                                        {
                                                            if (Excises[t, 0].Trim().Equals(dgv1.Rows[k].Cells["DcExcise"].Value.ToString().Trim()))
                                                            {
                                                                ExciseAmtt += Convert.ToDecimal(dgv1.Rows[k].Cells["DcTaxAmtt"].Value);
                                                                ExciseAmtot += Convert.ToDecimal(dgv1.Rows[k].Cells["DcExciseAmt"].Value);
                                                            }
                                                        }
                                                        // The slot is overwritten with the totals
                                                        // over all grid lines for this excise.
                                                        Excises[t, 1] = ExciseAmtt.ToString();
                                                        Excises[t, 2] = ExciseAmtot.ToString();
                                                        break;
                                                    }
                                                }
                                                // Removes every row but the last, working down from
                                                // Count - 2 so each removal leaves the lower indexes
                                                // unchanged. With only the last row left,
                                                // Rows[TaxNo] below lands on the row just added.
                                                if (dgvTaxDetails.Rows.Count > 1)
                                                {
                                                    for (t = dgvTaxDetails.Rows.Count - 2; t >= 0; t--)
                                                    {
                                                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[t]);
                                                    }
                                                }
                                                // TaxNo and ExcNo are form fields; after the rebuild
                                                // they hold the number of rows listed in each
                                                // details grid.
                                                TaxNo = 0;
                                                ExcNo = 0;
                                                // Only slots with a positive taxable total are
                                                // listed, and column 4 is set to zero for each. This
                                                // runs inside the i loop, so the grids are rebuilt
                                                // once per grid line and the last pass is what
                                                // remains.
                                                for (t = 0; t < NoOfTaxes; t++)
                                                {
                                                    if (Convert.ToDecimal(Taxes[t, 1]) > 0)
                                                    {
                                                        dgvTaxDetails.Rows.Add();

                                                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[t, 0];
                                                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[t, 1];
                                                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[t, 2];
                                                        dgvTaxDetails.Rows[TaxNo].Cells[4].Value = 0;
                                                        TaxNo++;
                                                    }
                                                }
                                                if (dgvExciseDetails.Rows.Count > 1)
                                                {
                                                    for (t = dgvExciseDetails.Rows.Count - 2; t >= 0; t--)
                                                    {
                                                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[t]);
                                                    }
                                                }
                                                // Excise rows are rebuilt the same way from Excises,
                                                // also skipping slots whose taxable total is not
                                                // positive.
                                                for (t = 0; t < NoOfExcise; t++)
                                                {
                                                    if (Convert.ToDecimal(Excises[t, 1]) > 0)
                                                    {
                                                        dgvExciseDetails.Rows.Add();
                                                        dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[t, 0];
                                                        dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[t, 1];
                                                        dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[t, 2];
                                                        ExcNo++;
                                                    }
                                                }
                                            }
                                        }
                                        // Fixed values for a plain sale line: one box and one
                                        // case, the selected store, entry type "Sale", bundle
                                        // "Simple", and zero for the second rate, extra discounts,
                                        // free quantity, incentive and cess.
                                        dgv1.Rows[j - 1].Cells["DcNoOfBox"].Value = 1;
                                        dgv1.Rows[j - 1].Cells["DcNoOfCase"].Value = 1;
                                        dgv1.Rows[j - 1].Cells["DcStore"].Value = cbStoreSelection.Text;
                                        dgv1.Rows[j - 1].Cells["DcRate2"].Value = 0;
                                        dgv1.Rows[j - 1].Cells["DcDiscRs"].Value = 0;
                                        dgv1.Rows[j - 1].Cells["DcEntryType"].Value = "Sale";
                                        dgv1.Rows[j - 1].Cells["DcBundleType"].Value = "Simple";
                                        dgv1.Rows[j - 1].Cells["DcSerNoReq"].Value = dt2.AsEnumerable().Where(p => p.Field<String>("SoPrdCode") == Prd1).Select(p => Convert.ToString(p["SerialNo"])).First();
                                        // Purchase rate, cost and maker come from the batch row's
                                        // maximum aggregates, not from the order.
                                        dgv1.Rows[j - 1].Cells["DcPurRate"].Value = dr[7].ToString();
                                        dgv1.Rows[j - 1].Cells["DcPurCost"].Value = dr[8].ToString();
                                        dgv1.Rows[j - 1].Cells["DcPurMfgBy"].Value = dr[9].ToString();
                                        dgv1.Rows[j - 1].Cells["DcFreeQty"].Value = 0;
                                        dgv1.Rows[j - 1].Cells["DcCashDiscAmt"].Value = 0;
                                        dgv1.Rows[j - 1].Cells["DcOtherDiscAmt"].Value = 0;
                                        dgv1.Rows[j - 1].Cells["DcConversion"].Value = 1;
                                        dgv1.Rows[j - 1].Cells["DcCessAmt"].Value = 0;
                                        dgv1.Rows[j - 1].Cells["DcDisc2"].Value = 0;
                                        dgv1.Rows[j - 1].Cells["DcDisc3"].Value = 0;
                                        dgv1.Rows[j - 1].Cells["DcIncentive"].Value = 0;
                                        dgv1.Rows[j - 1].Cells["DcRemark3"].Value = "";
                                        dgv1.Rows[j - 1].Cells["DcRemark4"].Value = "";
                                        // j advances only after all cells are filled, so every j -
                                        // 1 above refers to the same row.
                                        j++;
                                        // The total is recomputed from all lines after every added
                                        // line, so txtTotalAmount keeps in step with the grid; it
                                        // is rounded to 2 places.
                                        Decimal Total = 0;
                                        for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                                        {
                                            Total += Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                                        }
                                        txtTotalAmount.Text = Math.Round(Total, 2).ToString();

                                        Decimal Tax = 0;
                                        Decimal Exise = 0;
                                        for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                                        {
                                            // Lines whose entry type is "Replacement" are left out
                                            // of the tax and excise totals; every line added here
                                            // has the type "Sale".
                                            if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Replacement") != 0)
                                            {
                                                Tax += Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                                                Exise +=Convert.ToDecimal(dgv1.Rows[i].Cells["DcExciseAmt"].Value);
                                            }
                                        }
                                        txtTax.Text = Tax.ToString();
                                        txtExcise.Text = Exise.ToString();
                                    }
                                }
                            }
                        }
                    }
                    // Under "BILL", the bill-wise tax calculation runs once per challan row,
                    // ticked or not, after that row's lines are in.
                    if (GeneralClass.CompTaxType == "BILL")
                        TaxCalcBillWise();
                    else
                    {

                    }
                    txtTotalQty.Text = Math.Round(TotalQty, 2).ToString();
                }
            }
            catch (Exception ex)
            {
                // Any failure shows its message and returns. Lines already added stay in dgv1,
                // while txtOrderNo, GrandTotalCalc and hiding the panel are skipped.
                MessageBox.Show(ex.Message);
                return;
            }

            // Gathers the distinct order numbers that produced at least one line, then the column
            // 4 value of each list row with a matching number. For example, lines from orders A, A
            // and B give A and B, whose column 4 values are joined with commas.
            List<string> TempOrder = new List<string>();
            List<string> TempChallan2 = new List<string>();
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                TempOrder.Add(dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString());
            }
            TempOrder = TempOrder.Distinct().ToList();

            for (int i = 0; i < TempOrder.Count; i++)
            {
                for (int j = 0; j < dgvChallanListForBill.RowCount - 1; j++)
                {
                    // Matching is on trimmed order numbers and ignores whether the row is ticked;
                    // the list's last row is not checked.
                    if (dgvChallanListForBill.Rows[j].Cells[1].Value.ToString().Trim().Equals(TempOrder[i].ToString().Trim()))
                        TempChallan2.Add(dgvChallanListForBill.Rows[j].Cells[4].Value.ToString());

                }
            }
            txtOrderNo.Text = string.Join(",", TempChallan2);
            // GrandTotalCalc runs once all lines and tax totals are in place, and the selection
            // panel then closes.
            GrandTotalCalc();
            pnlChallanToBill.Visible = false;
        }


    } 
}
