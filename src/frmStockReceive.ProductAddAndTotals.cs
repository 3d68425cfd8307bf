/*
 * Keeps a stock-receive bill on a Windows form up to date. AddProduct copies the product entry
 * panel into the item grid dgv1, then recomputes every line amount. In PROD mode it also works out
 * per-line tax and excise and rebuilds the tax and excise summary grids. It then sets the bill
 * totals and clears the panel for the next item. The Leave handlers for freight, other, misc and
 * round-off only recompute the grand total from txtTotalAmount, txtTax and txtExcise, so they
 * depend on AddProduct having filled those boxes. Shared form fields carry state between calls:
 * RowEditMode with rowno switches AddProduct to rewriting an existing row, and Taxes and Excises
 * feed the summary grids after TaxDetails and ExciseDetails run.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmStockReceive : Form,ICommon
    {
        /// <summary>
        /// Adds the entry panel's product as a new grid row, or rewrites row rowno when RowEditMode is
        /// set. It then recomputes line amounts, per-line tax and excise, the tax and excise
        /// summary grids and the bill totals. All numeric text boxes must hold parseable numbers,
        /// or Convert throws out of this method uncaught.
        /// </summary>
        void AddProduct()
        {
            // When PrdSerNoReq is "True", a line may cover at most one unit. A quantity plus free
            // count above 1 is reset to 1 paid and 0 free, while a total of 0 or 1 is left as
            // entered.
            if (PrdSerNoReq == "True")
            {
                if (Convert.ToSingle(txtQty.Text) + Convert.ToSingle(txtFree.Text) > 1)
                {
                    txtQty.Text = "1";
                    txtFree.Text = "0";
                }
            }
            // These are scratch values; in the recompute loops tax holds each line's discounted
            // amount, not a tax.
            float tax = 0;
            float mrpAmt = 0;
            // rno is taken as Rows.Count - 1 before the Add below, and the new product's cells are
            // written at that index; the summing loops in this method likewise stop before the
            // grid's last row.
            rno = dgv1.Rows.Count - 1;

            tabProductDetails.Visible = false;
            if (!RowEditMode)
            {
                dgv1.Rows.Add();
                // DcSr is a 1-based serial, so the row at index 4 gets "5".
                dgv1.Rows[rno].Cells["DcSr"].Value = (rno + 1).ToString();
                string s="";
                // The make is looked up from V_ProMas by product code, with single quotes doubled
                // so a code such as A'1 still forms a valid SQL literal.
                s = GeneralClass.FindCode("select CompanyMkt from V_ProMas where PrdCode='" + CodePrd.Replace("'", "''") + "'", "V_ProMas");
                dgv1.Rows[rno].Cells["DcMake"].Value = s;
                dgv1.Rows[rno].Cells["DcProduct"].Value = txtProduct.Text;
                dgv1.Rows[rno].Cells["DcUnit"].Value = txtUnit.Text;
                dgv1.Rows[rno].Cells["DcBatchNo"].Value = txtBatchNo.Text;
                dgv1.Rows[rno].Cells["DcMfg"].Value = txtMfg.Text;
                dgv1.Rows[rno].Cells["DcExp"].Value = txtExp.Text;
                dgv1.Rows[rno].Cells["DcQuantity"].Value = txtQty.Text;
                dgv1.Rows[rno].Cells["DcDeal"].Value = txtFree.Text;
                dgv1.Rows[rno].Cells["DcDisc"].Value = txtDisc.Text;
                dgv1.Rows[rno].Cells["DcMrp"].Value = txtMRP.Text;
                dgv1.Rows[rno].Cells["DcRate"].Value = txtRate.Text;
                if (dgv1.Rows[rno].Cells["DcRate"].Value == null)
                    dgv1.Rows[rno].Cells["DcAmount"].Value = "0.00";
                else
                {
                    // Every line's DcAmount is recomputed, not just the new one, as rate ×
                    // quantity less the line discount percent: rate 10, quantity 5 and discount 10
                    // give 50 − 5 = 45. The amount accumulated here is summed again in the
                    // Calculation region.
                    amount = 0;
                    tax = 0;
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        tax = Convert.ToSingle(dgv1.Rows[i].Cells["DcRate"].Value) * Convert.ToSingle(dgv1.Rows[i].Cells["DcQuantity"].Value);
                        tax = tax - (tax * (Convert.ToSingle(dgv1.Rows[i].Cells["DcDisc"].Value) / 100));
                        dgv1.Rows[i].Cells["DcAmount"].Value = tax.ToString();
                        amount = amount + tax;
                    }
                }

                dgv1.Rows[rno].Cells["DcTax"].Value = cbProductTax.Text;
                // In PROD mode each line carries its own tax. The four branches choose the taxable
                // base TaxTo and the tax TaxT by whether tax is on the trade amount or on M.R.P.,
                // and whether that price already includes tax.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    // If cbTaxOn and cbTaxMrpType match none of the four pairs, TaxT and TaxTo
                    // stay 0 while TaxTot keeps its earlier value.
                    TaxT = 0;
                    TaxTo = 0;
                    if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                    {
                        // Inclusive: the line amount already contains the tax, so the base is
                        // extracted as amount × 100 / (rate + 100). An amount of 112 at 12% gives
                        // base 100 and tax 12.
                        TaxTo = Convert.ToSingle(dgv1.Rows[rno].Cells["DcAmount"].Value) * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        TaxT = TaxTo * (Convert.ToSingle(txtProductTax.Text) / 100);
                        TaxTot = TaxTo;
                    }
                    else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                    {
                        // Exclusive: tax is charged on top of the full line amount, which is also
                        // the base, so 100 at 12% gives tax 12.
                        TaxT = Convert.ToSingle(dgv1.Rows[rno].Cells["DcAmount"].Value) * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTo = Convert.ToSingle(dgv1.Rows[rno].Cells["DcAmount"].Value);
                        TaxTot = Convert.ToSingle(dgv1.Rows[rno].Cells["DcAmount"].Value);
                    }
                    else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                    {
                        // The M.R.P. base is quantity × MRP less the panel's discount percent, not
                        // the trade rate. For example, 4 × 25 with 10% off gives 90, and the
                        // inclusive split at 12% then gives a base of 9000 / 112 ≈ 80.36.
                        mrpAmt = Convert.ToSingle(dgv1.Rows[rno].Cells["DcQuantity"].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells["DcMrp"].Value);
                        mrpAmt = mrpAmt - (mrpAmt * (Convert.ToSingle(txtDisc.Text) / 100));
                        TaxTo = mrpAmt * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        TaxT = TaxTo * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = TaxTo;
                    }
                    else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                    {
                        // Exclusive M.R.P.: the discounted MRP amount is itself the base, and the
                        // tax is the rate percent of it.
                        mrpAmt = Convert.ToSingle(dgv1.Rows[rno].Cells["DcQuantity"].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells["DcMrp"].Value);
                        mrpAmt = mrpAmt - (mrpAmt * (Convert.ToSingle(txtDisc.Text) / 100));
                        TaxT = mrpAmt * (Convert.ToSingle(txtProductTax.Text) / 100);
                        TaxTot = mrpAmt;
                        TaxTo = mrpAmt;
                    }
                    // DcTaxAmt stores the float TaxT, which the totals loop below reads back with
                    // Convert.ToSingle.
                    dgv1.Rows[rno].Cells["DcTaxAmt"].Value = TaxT;

                    dgv1.Rows[rno].Cells["DcExcise"].Value = cbProductExcise.Text;
                    // Excise is computed only when TaxPattern is not "GST". Under GST, excT and
                    // excTo stay 0, so the row records zero excise.
                    excT = 0;
                    excTo = 0;
                    if (GeneralClass.TaxPattern != "GST")
                    {
                        if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                        {
                            // This is the same inclusive extraction as for tax, using the excise
                            // percent instead.
                            excTo = Convert.ToSingle(dgv1.Rows[rno].Cells["DcAmount"].Value) * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                            excT = excTo * (Convert.ToSingle(txtProductExcise.Text) / 100);
                            ExcTot = excTo;
                        }
                        else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                        {
                            excT = Convert.ToSingle(dgv1.Rows[rno].Cells["DcAmount"].Value) * Convert.ToSingle(txtProductExcise.Text) / 100;
                            ExcTot = Convert.ToSingle(dgv1.Rows[rno].Cells["DcAmount"].Value);
                            excTo = ExcTot;
                        }
                        else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                        {
                            // Unlike the tax M.R.P. branches, the excise M.R.P. base is quantity ×
                            // MRP with no line discount taken off.
                            mrpAmt = Convert.ToSingle(dgv1.Rows[rno].Cells["DcQuantity"].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells["DcMrp"].Value);
                            excTo = mrpAmt * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                            excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                            ExcTot = excTo;
                        }
                        else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                        {
                            mrpAmt = Convert.ToSingle(dgv1.Rows[rno].Cells["DcQuantity"].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells["DcMrp"].Value);
                            excT = mrpAmt * (Convert.ToSingle(txtProductExcise.Text) / 100);
                            ExcTot = mrpAmt;
                            excTo = mrpAmt;
                        }
                    }

                    dgv1.Rows[rno].Cells["DcExciseAmt"].Value = excT;

                    dgv1.Rows[rno].Cells["DcPrdCode"].Value = CodePrd;
                    dgv1.Rows[rno].Cells["DcRemark1"].Value = txtProdRemark1.Text;
                    dgv1.Rows[rno].Cells["DcRemark2"].Value = txtProdRemark2.Text;
                    // The taxable and excisable bases are kept on the row next to the computed tax
                    // and excise amounts.
                    dgv1.Rows[rno].Cells["DcTaxOnAmt"].Value = TaxTo;
                    dgv1.Rows[rno].Cells["DcExcOnAmt"].Value = excTo;
                    float r;
                    r = 0.0f; float e = 0.0f; tax = 0;
                    // Tax and excise totals are re-summed over every row except the grid's last,
                    // and the results go to txtTax and txtExcise.
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        r = r + Convert.ToSingle(dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                        e = e + Convert.ToSingle(dgv1.Rows[i].Cells["DcExciseAmt"].Value);
                    }
                    txtTax.Text = r.ToString();
                    txtExcise.Text = e.ToString();
                    // The current row index is put into rownotax and rownoexc before TaxDetails
                    // and ExciseDetails are called. The summary grids are rebuilt from Taxes and
                    // Excises only after those calls return.
                    rownotax = rno;
                    rownoexc = rno;
                    TaxDetails(); ExciseDetails();
                    // Rows are removed backwards from Count - 2, so each removal leaves the
                    // indexes still to be visited unchanged and the last row stays in place. A
                    // grid with one row or none is left untouched.
                    if (dgvTaxDetails.Rows.Count > 1)
                    {
                        for (int j = dgvTaxDetails.Rows.Count - 2; j >= 0; j--)
                        {
                            dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[j]);
                        }
                    }
                    TaxNo = 0; ExcNo = 0;
                    // Only entries whose column-1 value is above zero get a summary row. TaxNo
                    // counts the rows added and is the index each new row is filled at, so of
                    // three entries with the second at zero, rows 0 and 1 are filled.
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

                    // The excise summary grid is cleared and refilled the same way, from Excises,
                    // with ExcNo as the row counter.
                    if (dgvExciseDetails.Rows.Count > 1)
                    {
                        for (int j = dgvExciseDetails.Rows.Count - 2; j >= 0; j--)
                        {
                            dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[j]);
                        }
                    }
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
                    // Outside PROD mode the line carries no tax or excise of its own; bill-level
                    // amounts are worked out after the Calculation region.
                    dgv1.Rows[rno].Cells["DcTaxAmt"].Value = 0;
                    dgv1.Rows[rno].Cells["DcExciseAmt"].Value = 0;
                    dgv1.Rows[rno].Cells["DcPrdCode"].Value = CodePrd;
                    dgv1.Rows[rno].Cells["DcRemark1"].Value = txtProdRemark1.Text;
                    dgv1.Rows[rno].Cells["DcRemark2"].Value = txtProdRemark2.Text;
                    dgv1.Rows[rno].Cells["DcTaxOnAmt"].Value = 0;
                    dgv1.Rows[rno].Cells["DcExcOnAmt"].Value = 0;
                }

                dgv1.Rows[rno].Cells["DcStore"].Value = cbStore.Text;
                dgv1.Rows[rno].Cells["DcMfgBy"].Value = cbMfgBy.Text;
                // rno is a form field and moves past the row just written.
                rno++;
                int visibleRows;
                // visibleRows is the number of rows that fit in the grid, less one. With height
                // 200 and row height 20 it is 9, so with the first shown row at 0 and 12 rows, 0 +
                // 9 < 12 scrolls the view down by 2; otherwise the view jumps back to the top.
                visibleRows = dgv1.Height / dgv1.Rows[0].Height;
                visibleRows--;
                if ((dgv1.FirstDisplayedScrollingRowIndex + visibleRows) < dgv1.Rows.Count)
                    dgv1.FirstDisplayedScrollingRowIndex = dgv1.FirstDisplayedScrollingRowIndex + 2;
                else dgv1.FirstDisplayedScrollingRowIndex = 0;
            }
            else
            {
                // Edit path: rewrites the cells of row rowno in place, without adding a row or
                // changing its serial.
                string s="";
                s = GeneralClass.FindCode("select CompanyMkt from V_ProMas where PrdCode='" + CodePrd.Replace("'", "''") + "'", "V_ProMas");
                dgv1.Rows[rowno].Cells["DcMake"].Value = s;
                dgv1.Rows[rowno].Cells["DcProduct"].Value = txtProduct.Text;
                dgv1.Rows[rowno].Cells["DcUnit"].Value = txtUnit.Text;
                dgv1.Rows[rowno].Cells["DcBatchNo"].Value = txtBatchNo.Text;
                dgv1.Rows[rowno].Cells["DcMfg"].Value = txtMfg.Text;
                dgv1.Rows[rowno].Cells["DcExp"].Value = txtExp.Text;
                dgv1.Rows[rowno].Cells["DcQuantity"].Value = txtQty.Text;
                dgv1.Rows[rowno].Cells["DcDeal"].Value = txtFree.Text;
                dgv1.Rows[rowno].Cells["DcDisc"].Value = txtDisc.Text;
                dgv1.Rows[rowno].Cells["DcMrp"].Value = txtMRP.Text;
                dgv1.Rows[rowno].Cells["DcRate"].Value = txtRate.Text;
                if (dgv1.Rows[rowno].Cells["DcRate"].Value == null)
                {
                    dgv1.Rows[rowno].Cells["DcAmount"].Value = "0.00";
                }
                else
                {
                    amount = 0;
                    tax = 0;
                    // This recompute loop runs to Rows.Count, one row further than the add path's
                    // loop.
                    for (int i = 0; i < dgv1.Rows.Count; i++)
                    {
                        tax = Convert.ToSingle(dgv1.Rows[i].Cells["DcRate"].Value) * Convert.ToSingle(dgv1.Rows[i].Cells["DcQuantity"].Value);
                        tax = tax - (tax * (Convert.ToSingle(dgv1.Rows[i].Cells["DcDisc"].Value) / 100));
                        dgv1.Rows[i].Cells["DcAmount"].Value = tax.ToString();
                        amount = amount + tax;
                    }
                }


                dgv1.Rows[rowno].Cells["DcTax"].Value = cbProductTax.Text;
                // The edit path keeps tax in the locals taxAmt and taxOnAmt, so TaxT, TaxTo and
                // TaxTot are not changed here. Excise still goes through the shared excT, excTo
                // and ExcTot fields.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    float taxAmt;
                    float taxOnAmt;
                    taxAmt = 0;
                    taxOnAmt = 0;
                    // These are the same four base-and-rate rules as the add path; if no pair
                    // matches, the row gets zero tax and a zero base.
                    if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                    {
                        taxOnAmt = Convert.ToSingle(dgv1.Rows[rowno].Cells["DcAmount"].Value) * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        taxAmt = taxOnAmt * (Convert.ToSingle(txtProductTax.Text) / 100);
                    }
                    else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                    {
                        taxOnAmt = Convert.ToSingle(dgv1.Rows[rowno].Cells["DcAmount"].Value);
                        taxAmt = taxOnAmt * (Convert.ToSingle(txtProductTax.Text) / 100);
                    }
                    else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                    {
                        // As in the add path, the M.R.P. base is quantity times MRP less the line
                        // discount.
                        mrpAmt = Convert.ToSingle(dgv1.Rows[rowno].Cells["DcQuantity"].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells["DcMrp"].Value);
                        mrpAmt = mrpAmt - (mrpAmt * (Convert.ToSingle(txtDisc.Text) / 100));
                        taxOnAmt = mrpAmt * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        taxAmt = taxOnAmt * Convert.ToSingle(txtProductTax.Text) / 100;
                    }
                    else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                    {
                        mrpAmt = Convert.ToSingle(dgv1.Rows[rowno].Cells["DcQuantity"].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells["DcMrp"].Value);
                        mrpAmt = mrpAmt - (mrpAmt * (Convert.ToSingle(txtDisc.Text) / 100));
                        taxOnAmt = mrpAmt;
                        taxAmt = taxOnAmt * (Convert.ToSingle(txtProductTax.Text) / 100);
                    }

                    excT = 0;
                    excTo = 0;
                    if (GeneralClass.TaxPattern != "GST")
                    {
                        if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                        {
                            excTo = Convert.ToSingle(dgv1.Rows[rowno].Cells["DcAmount"].Value) * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                            excT = excTo * (Convert.ToSingle(txtProductExcise.Text) / 100);
                            ExcTot = excTo;
                        }
                        else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                        {
                            excT = Convert.ToSingle(dgv1.Rows[rowno].Cells["DcAmount"].Value) * Convert.ToSingle(txtProductExcise.Text) / 100;
                            ExcTot = Convert.ToSingle(dgv1.Rows[rowno].Cells["DcAmount"].Value);
                            excTo = ExcTot;
                        }
                        else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                        {
                            // As in the add path, the excise M.R.P. base takes no discount.
                            mrpAmt = Convert.ToSingle(dgv1.Rows[rowno].Cells["DcQuantity"].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells["DcMrp"].Value);
                            excTo = mrpAmt * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                            excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                            ExcTot = excTo;
                        }
                        else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                        {
                            mrpAmt = Convert.ToSingle(dgv1.Rows[rowno].Cells["DcQuantity"].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells["DcMrp"].Value);
                            excT = mrpAmt * (Convert.ToSingle(txtProductExcise.Text) / 100);
                            ExcTot = mrpAmt;
                            excTo = mrpAmt;
                        }
                    }

                    dgv1.Rows[rowno].Cells["DcTaxAmt"].Value = taxAmt;

                    dgv1.Rows[rowno].Cells["DcExcise"].Value = cbProductExcise.Text;
                    dgv1.Rows[rowno].Cells["DcExciseAmt"].Value = excT;

                    dgv1.Rows[rowno].Cells["DcPrdCode"].Value = CodePrd;
                    dgv1.Rows[rowno].Cells["DcRemark1"].Value = txtProdRemark1.Text;
                    dgv1.Rows[rowno].Cells["DcRemark2"].Value = txtProdRemark2.Text;
                    dgv1.Rows[rowno].Cells["DcTaxOnAmt"].Value = taxOnAmt;
                    dgv1.Rows[rowno].Cells["DcExcOnAmt"].Value = excTo;
                    float r;
                    r = 0.0f; float e = 0.0f; tax = 0;
                    // Totals are re-summed over all rows but the last, as in the add path.
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        r = r + Convert.ToSingle(dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                        e = e + Convert.ToSingle(dgv1.Rows[i].Cells["DcExciseAmt"].Value);
                    }
                    txtTax.Text = r.ToString();
                    txtExcise.Text = e.ToString();

                    // The order matches the add path: the row index first, then TaxDetails and
                    // ExciseDetails, then the rebuild from Taxes and Excises.
                    rownotax = rowno;
                    rownoexc = rowno;
                    TaxDetails(); ExciseDetails();
                    if(dgvTaxDetails.Rows.Count>1)
                    {
                        for (int j = dgvTaxDetails.Rows.Count - 2; j >= 0; j--)
                        {
                            dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[j]);
                        }
                    }
                    TaxNo = 0; ExcNo = 0;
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
                        for (int j = dgvExciseDetails.Rows.Count - 2; j >= 0; j--)
                        {
                            dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[j]);
                        }
                    }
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
                    // In the non-PROD edit path, the row's tax and excise amounts and their bases
                    // are zeroed.
                    dgv1.Rows[rowno].Cells["DcTaxAmt"].Value = 0;
                    dgv1.Rows[rowno].Cells["DcExcise"].Value = cbProductExcise.Text;
                    dgv1.Rows[rowno].Cells["DcExciseAmt"].Value = 0;
                    dgv1.Rows[rowno].Cells["DcPrdCode"].Value = CodePrd;
                    dgv1.Rows[rowno].Cells["DcRemark1"].Value = txtProdRemark1.Text;
                    dgv1.Rows[rowno].Cells["DcRemark2"].Value = txtProdRemark2.Text;
                    dgv1.Rows[rowno].Cells["DcTaxOnAmt"].Value = 0;
                    dgv1.Rows[rowno].Cells["DcExcOnAmt"].Value = 0;
                }

                dgv1.Rows[rowno].Cells["DcStore"].Value = cbStore.Text;
                dgv1.Rows[rowno].Cells["DcMfgBy"].Value = cbMfgBy.Text;
                // Clearing RowEditMode makes the next AddProduct call append a new row unless edit
                // mode is set again.
                RowEditMode = false;
            }
            // The entry panel is reset for the next product: quantity is left blank, while free,
            // rate, MRP and the percent boxes get zero defaults.
            cbCompany.Text = ""; txtProduct.Text = null; txtUnit.Text = ""; txtQty.Text = ""; txtFree.Text = "0"; txtRate.Text = "0.00";
            txtMRP.Text = "0.00";
            // When AutoBatchReqrd is "True", the batch number defaults to the receive number in
            // txtStRecNo.
            if (GeneralClass.AutoBatchReqrd == "True")
                txtBatchNo.Text = txtStRecNo.Text;
            else txtBatchNo.Text = "";
            txtProdRemark1.Text = ""; txtProdRemark2.Text = "";
            cbProductTax.Text = ""; cbProductExcise.Text = "";
            txtProductExcise.Text = "0"; txtProductTax.Text = "0"; txtExp.Text = "";
            txtMfg.Text = "";
            CodePrd = "";
            #region Calculation
            // The bill total is the sum of DcAmount over every row but the last, rounded to two
            // places through Single, so 45 + 90.5 gives 135.5.
            amount = 0;
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                amount = amount + Convert.ToSingle(dgv1.Rows[i].Cells["DcAmount"].Value.ToString());
            }
            txtTotalAmount.Text = amount.ToString();
            Single s1;
            s1 = Convert.ToSingle(txtTotalAmount.Text);
            s1 = (Single)Math.Round(s1, 2);
            txtTotalAmount.Text = s1.ToString();
            // txtGrand gets the raw amount here, but the full formula below overwrites it.
            txtGrand.Text = amount.ToString();
            #endregion Calculation
            // In BILL mode one excise rate for the whole bill is read from mExcise by the name in
            // cbExcise. A blank lookup sets the percent to 0.00 and leaves txtExcise as it was.
            // Otherwise excise = percent × (total − bill discount) / 100, so 10% on 1000 less 100
            // gives 90.
            if (GeneralClass.CompTaxType == "BILL")
            {
                txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + cbExcise.Text.Trim().Replace("'", "''") + "'", "mExcise");
                if (txtExcisePer.Text == "")
                    txtExcisePer.Text = "0.00";
                else
                    txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) / 100).ToString();
            }
            txtGrand.Text = "0.00";
            // Grand total = total − bill discount + freight + other + misc + round-off + tax +
            // excise, computed in decimal. It is taken before txtExcise is rounded just below.
            txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text)+ Convert.ToDecimal(txtExcise.Text)).ToString();
            Single s2;
            s2 = Convert.ToSingle(txtExcise.Text);
            s2 = (Single)Math.Round(s2, 2);
            txtExcise.Text = s2.ToString();



            if (GeneralClass.CompTaxType == "BILL")
            {
                // BILL-mode tax is charged on total − discount + excise, so excise is taxed too:
                // 5% on 1000 − 100 + 90 gives 49.5. The grand total is then recomputed with that
                // tax. When the tax name finds no rate, txtTax and txtGrand keep their earlier
                // values.
                txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Trim().Replace("'", "''") + "'", "mTax");
                if (txtTaxPer.Text == "")
                    txtTaxPer.Text = "0.00";
                else
                {
                    txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)+Convert.ToDecimal(txtExcise.Text)) / 100).ToString();
                    txtGrand.Text = "0.00";
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
               }
            }
            // Tax and grand total are rounded to two places last, so they display rounded
            // whichever branch set them.
            Single s3;
            s3 = Convert.ToSingle(txtTax.Text);
            s3 = (Single)Math.Round(s3, 2);
            txtTax.Text = s3.ToString();
            Single s4;
            s4 = Convert.ToSingle(txtGrand.Text);
            s4 = (Single)Math.Round(s4, 2);
            txtGrand.Text = s4.ToString();
        }

        private void txtDiscountPer_Leave(object sender, EventArgs e)
        {
            // A cleared discount percent becomes 0.00 before DiscCalc runs, so DiscCalc is not
            // handed an empty box from here.
            if (txtDiscountPer.Text.Trim() == "")
                txtDiscountPer.Text = "0.00";
            DiscCalc();
        }

        private void txtFreight_Leave(object sender, EventArgs e)
        {
            // A blank freight box counts as 0. The grand total is rebuilt with the same formula
            // AddProduct uses and rounded to two places. A nonzero freight with cbFreight empty
            // moves focus there. A parse failure in any of the boxes is shown as a message instead
            // of leaving the handler.
            if (txtFreight.Text.Trim() == "") txtFreight.Text = "0";
            try
            {
                {
                    txtGrand.Text = "0.00";
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();                   
                    float s2;
                    s2 = Convert.ToSingle(txtGrand.Text);
                    s2 = (Single)Math.Round(s2, 2);
                    txtGrand.Text = s2.ToString();
                    if (Convert.ToSingle(txtFreight.Text) != 0 && cbFreight.Text == "")
                        cbFreight.Focus();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtOther_Leave(object sender, EventArgs e)
        {
            // Same recompute for the other-charges box; a nonzero amount with cbOther empty sends
            // focus to cbOther.
            if (txtOther.Text.Trim() == "") txtOther.Text = "0";
            try
            {
                {
                    txtGrand.Text = "0.00";
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                    float s2;
                    s2 = Convert.ToSingle(txtGrand.Text);
                    s2 = (Single)Math.Round(s2, 2);
                    txtGrand.Text = s2.ToString();
                    if (Convert.ToSingle(txtOther.Text) != 0 && cbOther.Text == "")
                        cbOther.Focus();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtMisc_Leave(object sender, EventArgs e)
        {
            // Same recompute for misc charges; focus goes to cbMisc when misc is nonzero and
            // cbMisc is empty.
            if (txtMisc.Text.Trim() == "") txtMisc.Text = "0";
            try
            {
                {
                    txtGrand.Text = "0.00";
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                    float s2;
                    s2 = Convert.ToSingle(txtGrand.Text);
                    s2 = (Single)Math.Round(s2, 2);
                    txtGrand.Text = s2.ToString();
                    if (Convert.ToSingle(txtMisc.Text) != 0 && cbMisc.Text == "")
                        cbMisc.Focus();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtRound_Leave(object sender, EventArgs e)
        {
            // Round-off is added to the grand total like the other charges. Only a value above 1
            // raises the warning, so 1.5 warns while −3 does not.
            if (txtRound.Text.Trim() == "") txtRound.Text = "0";
            try
            {
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float s3;
                s3 = Convert.ToSingle(txtGrand.Text);
                s3 = (Single)Math.Round(s3, 2);
                txtGrand.Text = s3.ToString();
                if (Convert.ToSingle(txtRound.Text) > 1)
                    System.Windows.Forms.MessageBox.Show("Check Round off", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }
}
