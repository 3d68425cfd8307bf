/*
 * Writes one product line of the sale-counter grid dgv1 and keeps the bill's totals and tax
 * summaries in step with the grid. PrdRowModify fills row rowno from the entry controls and the
 * product master, works out the line amount and, in "PROD" tax mode, that line's tax and excise.
 * It then re-adds tax and excise over the grid and rebuilds dgvTaxDetails and dgvExciseDetails
 * from the Taxes and Excises arrays. DelRow and TaxCalcBillWise recompute totals and both lead to
 * the same grand-total formula as fillGrandTotal. The party handlers search ledgers with running
 * balances, drive keyboard navigation between entry fields, and toggle the search-mode flags
 * AllLedgerSelect, RetailRunning and ProdCodeWiseSearch.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Common;
namespace DRATAVIO
{
    public partial class frmSaleCounter : Form,ICommon
    {
        /// <summary>
        /// Writes the entry controls into row rowno of dgv1. CodePrd must name a product in
        /// V_ProMas, or Dt.Rows[0] throws. The method has no try/catch, so a failed query, an empty
        /// result or an unparsable number stops it partway and leaves EditingRow set. Dt's columns
        /// follow the select list: 0 CompanyMkt, 1 Product, 2 PackSize, 3 Unit, 4 QtyBox, 5
        /// QtyCase, 6 SerialNo.
        /// </summary>
        private void PrdRowModify()
        {
            SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, SerialNo from V_ProMas Where PrdCode='" + SqlText(CodePrd) + "' ";
            DataTable Dt = GeneralClass.SelectionQuery(SQL);
            // The serial number in cell 0 is one-based, so row index 2 shows "3".
            float taxper = 0f;                  dgv1.Rows[rowno].Cells[0].Value = (rowno + 1).ToString();
            dgv1.Rows[rowno].Cells[1].Value = Dt.Rows[0][0].ToString();
            dgv1.Rows[rowno].Cells[2].Value = Dt.Rows[0][1].ToString() + " - " + Dt.Rows[0][2].ToString();
            dgv1.Rows[rowno].Cells[3].Value = Dt.Rows[0][3].ToString();
            dgv1.Rows[rowno].Cells[4].Value = txtBatchNo.Text;
            dgv1.Rows[rowno].Cells[5].Value = txtMfg.Text;
            dgv1.Rows[rowno].Cells[6].Value = txtExp.Text;
            dgv1.Rows[rowno].Cells[7].Value = txtQty.Text;
            // Cell 9 is the percentage read at the discount steps below. Because it starts at 0,
            // the percentage discount on this row comes to nothing.
            dgv1.Rows[rowno].Cells[8].Value = 0; 
            dgv1.Rows[rowno].Cells[9].Value = 0;             dgv1.Rows[rowno].Cells[10].Value = txtMRP.Text;
            dgv1.Rows[rowno].Cells[11].Value = txtRate.Text; 
            dgv1.Rows[rowno].Cells[28].Value = "Sale";
            dgv1.Rows[rowno].Cells[29].Value = "SIMPLE";
            dgv1.Rows[rowno].Cells[30].Value = Dt.Rows[0][6].ToString();
            if (dgv1.Rows[rowno].Cells[11].Value == null)
                dgv1.Rows[rowno].Cells[12].Value = "0.00";
            else
            {                 amount = 0; taxper = 0; decimal gridQty = 0; TotItmWiseDisc = 0;
                // Line amount is rate times quantity, less the percentage in cell 9, less the
                // rupee discount in txtDiscInRs. For example, rate 50 and qty 4 give 200, and a
                // discount of 10 leaves 190 in cell 12. txtDiscInRs must parse as a float.
                taxper = (Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value));
                taxper = taxper - ((taxper * Convert.ToSingle(dgv1.Rows[rowno].Cells[9].Value)) / 100);
                taxper = taxper - Convert.ToSingle(txtDiscInRs.Text);                 dgv1.Rows[rowno].Cells[12].Value = taxper.ToString();
                // Recomputes the field totals from scratch over every row except the grid's last
                // one. This means the line just written is counted once, whether it is new or
                // edited.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    // Only "Sale" and "Negative" rows add to amount and TotItmWiseDisc. Every
                    // other type is skipped, but its quantity still counts in gridQty.
                    if (((dgv1.Rows[i].Cells[28].Value.ToString().Trim() .CompareTo("Sale"))) == 0 || (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Negative")) == 0)
                    {
                        // amount sums the stored line amounts in cell 12. TotItmWiseDisc sums rate
                        // × qty × cell 9 / 100 for each counted row.
                        amount = amount + Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                        float TotAmt = (Convert.ToSingle(dgv1.Rows[i].Cells[11].Value) * Convert.ToSingle(dgv1.Rows[i].Cells[7].Value));
                        TotItmWiseDisc = TotItmWiseDisc + (TotAmt * Convert.ToSingle(dgv1.Rows[i].Cells[9].Value)) / 100;                     }
                    // gridQty adds cells 7 and 8 of every row. Both must convert to decimal.
                    gridQty = gridQty + Convert.ToDecimal(dgv1.Rows[i].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);
                }
            }
            dgv1.Rows[rowno].Cells[13].Value = cbProductTax.Text; 
            // Tax and excise are worked out per line only in "PROD" mode. In any other mode the
            // else branch zeroes those cells instead.
            if (GeneralClass.CompTaxType == "PROD")
            {
                // These locals hide the field of the same name. Only the M.R.P.-inclusive branches
                // copy TaxTot back to the field.
                float TaxAmt = 0; float TaxTot = 0;
                // Each branch is chosen by the pair of combo texts. If no pair matches, TaxAmt and
                // TaxTot stay 0.
                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {                     TaxTot = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                                        TaxAmt = TaxTot * (Convert.ToSingle(txtProductTax.Text) / 100);
                    dgv1.Rows[rowno].Cells[12].Value = (Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) - TaxAmt);                     amount = amount - TaxAmt;
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {                     TaxTot = (Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value));
                                        TaxAmt = TaxTot * (Convert.ToSingle(txtProductTax.Text) / 100);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {                     if (GeneralClass.CompType == "RTL")
                    {
                        // For retail companies the base is qty × cell 11, the rate, and the tax is
                        // backed out of it. The line amount and amount are then reduced, as in the
                        // trade-inclusive case.
                        float Mrp = (Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value));                         TaxTot = Mrp * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                                                        TaxAmt = TaxTot * Convert.ToSingle(txtProductTax.Text) / 100;
                        this.TaxTot = TaxTot;
                        dgv1.Rows[rowno].Cells[12].Value = (Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) - TaxAmt);                         amount = amount - TaxAmt;
                    }
                    else
                    {
                        // Otherwise the base is (cell 7 + cell 8) × cell 10, the MRP. The tax is
                        // backed out of that base, but cell 12 and amount are left unchanged.
                        float Mrp = ((Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) + Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value)) * Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value));                         TaxTot = Mrp * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                                                        TaxAmt = TaxTot * Convert.ToSingle(txtProductTax.Text) / 100;
                        this.TaxTot = TaxTot;
                    }
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {                     float Mrp = (Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value));
                    TaxTot = Mrp;
                                        TaxAmt = TaxTot * (Convert.ToSingle(txtProductTax.Text) / 100);
                }
                // Resets the excise fields, so a row that matches no excise branch stores zero.
                // ExcTot is not reset, and it keeps its earlier value in that case.
                excT = 0; excTo = 0;
                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {                     excTo = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                                        excT = excTo * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = excTo;
                                    }
                else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                {                     excT = (Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) * Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = (Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value));
                    excTo = ExcTot;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                {                     float Mrp = (Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value));                     excTo = Mrp * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                                        excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {
                    float Mrp = (Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value));                     excT = Mrp * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = Mrp;
                    excTo = Mrp;
                }
                // Stores this row's tax amount (14), excise name (15), excise amount (16), tax
                // base (21) and excise base (22). The loop that follows and DelRow read cells 14
                // and 16 back.
                dgv1.Rows[rowno].Cells[14].Value = TaxAmt; 
                dgv1.Rows[rowno].Cells[15].Value = cbProductExcise.Text;                 dgv1.Rows[rowno].Cells[16].Value = excT;                 dgv1.Rows[rowno].Cells[21].Value = TaxTot; 
                dgv1.Rows[rowno].Cells[22].Value = excTo;                 float taxTotal = 0; float exciseTotal = 0;
                taxper = 0;
                // Unlike the amount loop, this one counts every type except "Replacement", so
                // "SIMPLE" or other types add to tax and excise here.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (((dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Replacement"))) != 0)
                    {
                        taxTotal = taxTotal + Convert.ToSingle(dgv1.Rows[i].Cells[14].Value);
                        exciseTotal = exciseTotal + Convert.ToSingle(dgv1.Rows[i].Cells[16].Value);
                    }
                }
                txtTax.Text = taxTotal.ToString();
                txtExcise.Text = exciseTotal.ToString();
                // The edited row index is placed in rownotax and rownoexc before TaxDetails is
                // called.
                rownotax = rowno;
                rownoexc = rowno;                 TaxDetails();
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    // Removes every row but the grid's last, working from the bottom up, so that
                    // removing a row does not shift the indexes still to be visited.
                    for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }
                TaxNo = 0;
                for (int i = 0; i < NoOfTaxes; i++)
                {
                    // Copies only the entries whose column 1 is above zero, so rates with no tax
                    // on the bill get no summary line. TaxNo ends as the count of lines added.
                    if (Convert.ToSingle(Taxes[i, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                        TaxNo = TaxNo + 1;
                    }
                }
                ExciseDetails();
                ExcNo = 0;
                // This loop removes row i−1 as i runs from Count−1 down to 1. That is the same set
                // of rows the tax loop clears: all but the last.
                if (dgvExciseDetails.Rows.Count > 1)
                {
                    for (int i = dgvExciseDetails.Rows.Count - 1; i > 0; i--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i - 1]);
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
                        ExcNo = ExcNo + 1;
                    }
                }
            }
            else
            {
                // Outside "PROD" mode, the tax and excise cells of row rno are zeroed and the
                // summary grids are not touched.
                dgv1.Rows[rno].Cells[14].Value = 0;
                dgv1.Rows[rno].Cells[16].Value = 0;
                dgv1.Rows[rno].Cells[21].Value = 0;
                dgv1.Rows[rno].Cells[22].Value = 0;
            }
            dgv1.Rows[rowno].Cells[17].Value = CodePrd;
            dgv1.Rows[rowno].Cells[18].Value = txtProdRemark1.Text;
            dgv1.Rows[rowno].Cells[19].Value = txtProdRemark2.Text;
            dgv1.Rows[rowno].Cells[20].Value = OrdNoForModify;
            // Dividing by One leaves the total unchanged. Convert.ToInt32 then rounds half to
            // even, so 12.5 is stored as 12 and 13.5 as 14.
            decimal One = 1;             decimal totalQty = (Convert.ToDecimal(dgv1.Rows[rowno].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[rowno].Cells[8].Value)) / Convert.ToDecimal(One);
            int roundedQty = Convert.ToInt32(totalQty);
            dgv1.Rows[rowno].Cells[23].Value = roundedQty.ToString();
            decimal b = new decimal(1);
            b = Convert.ToDecimal(Dt.Rows[0][5]);
            // The case count is total quantity over QtyCase. For example, 25/12 = 2.083 gives 2,
            // 30/12 = 2.5 gives 2, and 42/12 = 3.5 gives 4. A QtyCase of zero throws
            // DivideByZeroException, and a null QtyCase makes Convert.ToDecimal throw.
            decimal caseQty = (Convert.ToDecimal(dgv1.Rows[rowno].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[rowno].Cells[8].Value)) / Convert.ToDecimal(b);
            int roundedCases = Convert.ToInt32(caseQty);
            dgv1.Rows[rowno].Cells[24].Value = roundedCases;
            dgv1.Rows[rowno].Cells[25].Value = cbStore.Text;
            dgv1.Rows[rowno].Cells[26].Value = txtRate2.Text;
            dgv1.Rows[rowno].Cells[27].Value = txtDiscInRs.Text;
            // Looks up the purchase rate, cost and maker recorded for this product, batch and
            // company, taken only from opening-stock and purchase entries. Quotes in the values
            // are doubled by SqlText.
            SQL = " Select Max(PrdlPurRate),Max(PrdlCost),Max(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + SqlText(CodePrd) + "' and PrdlBatchNo='" + SqlText(txtBatchNo.Text) + "'  and CompId='" + SqlText(GeneralClass.CompID) + "' and PrdlTranType IN ('Opening Stock', 'Purchase') ";
            DataTable dt1 = GeneralClass.SelectionQuery(SQL);
            float cost = 0; float PurRate = 0;
            string Mfg = "";
            // An aggregate with no GROUP BY returns one row even when nothing matches, with every
            // column NULL. That is the case the DBNull tests below handle.
            if (dt1.Rows.Count > 0)
            {
                // With no recorded rate, non-"WRB" companies fall back to the sale rate in cell
                // 11. A "WRB" company keeps 0 instead.
                if ((!(dt1.Rows[0][0] is DBNull)))
                    PurRate = Convert.ToSingle(dt1.Rows[0][0]);
                else if (GeneralClass.CompType != "WRB")
                    PurRate = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);
                if ((!(dt1.Rows[0][1] is DBNull)))
                    cost = Convert.ToSingle(dt1.Rows[0][1]);
                else if (GeneralClass.CompType != "WRB")
                    cost = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);
                // A NULL maker becomes "", because DBNull's ToString gives an empty string.
                Mfg = dt1.Rows[0][2].ToString();
            }
            dgv1.Rows[rowno].Cells[31].Value = PurRate;
            dgv1.Rows[rowno].Cells[32].Value = cost;
            dgv1.Rows[rowno].Cells[33].Value = Mfg;
                    // EditingRow is cleared once the row has been fully written.
                    EditingRow = false;		}

        /// <summary>
        /// Resets every entry control after a row is added or modified. Numeric boxes go back to
        /// "0.00" or "0" rather than "", because PrdRowModify parses txtDiscInRs and the rate boxes
        /// directly. CodePrd and OrdNoForModify are cleared too, so a stale product code is not
        /// reused.
        /// </summary>
        private void ControlEmptyAfterRowAddModi()
        {
            txtProduct.Text = "";            txtDiscInRs.Text = "0.00";             Unit = "";             txtAvlQty.Text = "0";             txtQty.Text = "";             txtRate.Text = "0.00";
            txtRate2.Text = "0.00";             txtMRP.Text = "0.00";             lblPackSize.Text = "";             txtBatchNo.Text = "";
            txtProdRemark1.Text = "";             txtProdRemark2.Text = "";             cbProductTax.Text = "";
            cbProductExcise.Text = "";             txtProductExcise.Text = "";             txtProductTax.Text = "";             OrdNoForModify = "";
            txtExp.Text = "";             txtMfg.Text = "";             CodePrd = "";
        }

        /// <summary>
        /// Deletes the current grid row after the user confirms, then rebuilds the serial numbers,
        /// totals and summary grids. Any exception is reported in a warning box. The rows removed
        /// before the failure stay removed.
        /// </summary>
        private void DelRow()
        {
            try
            {
                DialogResult dr = MessageBox.Show("Are you sure to Delete Product ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // TaxDetRemove and ExciseDetRemove run while dgv1.CurrentRow still points at
                    // the row being deleted.
                    TaxDetRemove();                     ExciseDetRemove();                     dgv1.Rows.Remove(dgv1.CurrentRow);
                    for (int i = 1; i < dgv1.Rows.Count; i++)
                    {
                        dgv1.Rows[i - 1].Cells[0].Value = i;
                    }
                    float amt = 0; float taxtot = 0; float exctot = 0;
                    // This total adds cell 12 of every row whatever its type, unlike the
                    // Sale/Negative filter in PrdRowModify. Outside "PROD" mode the tax and excise
                    // boxes become "0".
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        amt = amt + Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                        dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                        if (GeneralClass.CompTaxType == "PROD")
                        {
                            taxtot = taxtot + Convert.ToSingle(dgv1.Rows[i].Cells[14].Value);
                            exctot = exctot + Convert.ToSingle(dgv1.Rows[i].Cells[16].Value);
                        }
                    }
                    txtTotalAmount.Text = amt.ToString();                     txtTax.Text = taxtot.ToString();                     txtExcise.Text = exctot.ToString();

                    // If any of the six boxes fails to parse, txtGrand keeps this "0.00".
                    txtGrand.Text = "0.00";
                    // Grand = total − bill discount + freight + round-off + tax + excise. For
                    // example, 1000 − 50 + 20 + 0.40 + 171 + 0 = 1141.40. Each text box must parse
                    // as decimal, or the catch below shows it and leaves the totals stale.
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                    // Rounding goes through float, so 1141.4049 becomes 1141.4. Values need to
                    // stay within float's roughly seven significant digits to round as expected.
                    float roundedExcise = Convert.ToSingle(txtExcise.Text);
                    roundedExcise = (float)Math.Round(roundedExcise, 2);                     float roundedGrand = Convert.ToSingle(txtGrand.Text);
                    roundedGrand = (float)Math.Round(roundedGrand, 2);                     txtExcise.Text = roundedExcise.ToString();                     txtGrand.Text = roundedGrand.ToString();
                    float tax1 = Convert.ToSingle(txtTax.Text);
                    tax1 = (float)Math.Round(tax1, 2);                     txtTax.Text = tax1.ToString();
                    // Rebuilds both summary grids from the current Taxes and Excises arrays, in
                    // the same way as PrdRowModify. Only entries with a positive column 1 are
                    // shown.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        if (dgvTaxDetails.Rows.Count > 1)
                        {
                            for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                            {
                                dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);                             }
                        }
                        TaxNo = 0; ExcNo = 0;                         for (int i = 0; i < NoOfTaxes; i++)
                        {
                            if (Convert.ToSingle(Taxes[i, 1]) > 0)
                            {
                                dgvTaxDetails.Rows.Add();
                                dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];                                 dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];                                 dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];                                 TaxNo = TaxNo + 1;                             }
                        }
                        if (dgvExciseDetails.Rows.Count > 1)
                        {
                            for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                            {
                                dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);                             }
                        }
                        for (int i = 0; i < NoOfExcise; i++)
                        {
                            if (Convert.ToSingle(Excises[i, 1]) > 0)
                            {
                                dgvExciseDetails.Rows.Add();
                                dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[i, 0];                                 dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[i, 1];                                 dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[i, 2];                                 ExcNo = ExcNo + 1;                             }
                        }
                    } 
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Totals could not be recalculated: " + Ex.Message, "Delete Product", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Recomputes txtGrand with the same formula as DelRow, then rounds excise, grand and tax
        /// to two places. Exceptions are swallowed silently, so any unparsable box leaves txtGrand
        /// at "0.00" with no message.
        /// </summary>
        private void fillGrandTotal()
        {
            try
            {
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float exc = Convert.ToSingle(txtExcise.Text);

                exc = (float)Math.Round(exc, 2);                 float roundedGrand = Convert.ToSingle(txtGrand.Text);
                roundedGrand = (float)Math.Round(roundedGrand, 2);                 txtExcise.Text = exc.ToString();                 txtGrand.Text = roundedGrand.ToString();
                float tax1 = Convert.ToSingle(txtTax.Text);
                tax1 = (float)Math.Round(tax1, 2);                 txtTax.Text = tax1.ToString();             }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Applies one bill-level tax, named in cbTax, to the sum of cell 12 over the grid, then
        /// refreshes the grand total. If TaxPer does not parse, the exception is swallowed and the
        /// boxes set before the failure keep their new values.
        /// </summary>
        void TaxCalcBillWise()
        {
            try
            {
                // Any tax whose name contains "M.R.P." or "MRP" is treated as already included in
                // the line amounts.
                if (cbTax.Text.Contains("M.R.P.") || cbTax.Text.Contains("MRP"))
                {
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + SqlText(cbTax.Text) + "'", "mTax");
                    decimal Mrp = 0;
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    { Mrp = Mrp + Convert.ToDecimal(dgv1.Rows[i].Cells[12].Value); }
                    // The tax is backed out of the sum. For example, 1180 at 18% gives amt 1000
                    // and tax 180. Math.Round here rounds half to even, and fillGrandTotal then
                    // rounds txtTax.
                    decimal amt = Mrp * 100 / (Convert.ToDecimal(txtTaxPer.Text) + 100);
                    decimal tax = amt * Convert.ToDecimal(txtTaxPer.Text) / 100;
                    txtTotalAmount.Text = amt.ToString();
                    txtTax.Text = tax.ToString();
                    decimal amt2 = Convert.ToDecimal(txtTotalAmount.Text);
                    amt2 = Math.Round(amt2, 2);
                    txtTotalAmount.Text = amt2.ToString();
                    fillGrandTotal();
                }
                else
                {
                    decimal tot = 0;
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    { tot = tot + Convert.ToDecimal(dgv1.Rows[i].Cells[12].Value); }
                    txtTotalAmount.Text = tot.ToString();
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + SqlText(cbTax.Text) + "'", "mTax");
                    // Other taxes are charged on total − bill discount + excise. For example, 5%
                    // of (1000 − 50 + 0) is 47.5.
                    txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)) / 100).ToString();
                    fillGrandTotal();
                }
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Party lookup is paused while RetailRunning is set; the typed name is then only kept in
        /// Pname. The search text is cbCashParty.Text, matched as a prefix.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!RetailRunning)
                {
                    DataTable dtClt;
                    // The four queries differ only in two filters. Unless AllLedgerSelect is set,
                    // results are limited to the 'Sundry Debtors' group. Unless JointMastersReqrd
                    // is "False", results are limited to the current CompId.
                    if (!AllLedgerSelect)
                    {
                        if (GeneralClass.JointMastersReqrd == "False")
                        {
                            // Balance is (sales + debits) − (purchases + credits). Positive
                            // balances are shown with " Dr"; zero or negative ones are negated and
                            // shown with " Cr". For example, 5000 of sales against 1200 of credits
                            // shows 3800 with " Dr".
                            SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas where GroupName='Sundry Debtors') and  Party like '" + SqlText(cbCashParty.Text) + "%' group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party ";
                        }
                        else
                        {
                            SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas where GroupName='Sundry Debtors') and  V_ParMas.CompId='" + SqlText(GeneralClass.CompID) + "' and party like '" + SqlText(cbCashParty.Text) + "%'  group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party ";
                        }
                    }
                    else
                    {
                        if (GeneralClass.JointMastersReqrd == "False")
                        {
                            SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where Party like '" + SqlText(cbCashParty.Text) + "%'  group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party";
                        }
                        else
                        {
                            SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where V_ParMas.CompId='" + SqlText(GeneralClass.CompID) + "' and Party like '" + SqlText(cbCashParty.Text) + "%'  group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party";
                        }
                    }
                    dtClt = GeneralClass.SelectionQuery(SQL);
                    if (dtClt.Rows.Count > 0)
                    {
                        // Appends one empty row at the end of the results before binding.
                        DataRow dr = dtClt.NewRow(); dtClt.Rows.InsertAt(dr, dtClt.Rows.Count);
                        pnlLedger.Visible = true; dgvPartyDetails.DataSource = dtClt;
                    }
                    else
                    {
                        pnlLedger.Visible = false;
                    }
                    // Sizes the name and place columns, hides columns 3 to 7, and shows column 8,
                    // the Dr/Cr text, as "Balance". If the grid has never been bound, indexing the
                    // columns throws, and the empty catch swallows it.
                    dgvPartyDetails.Columns[0].Width = 380; dgvPartyDetails.Columns[1].Width = 101;
                    dgvPartyDetails.Columns[3].Visible = false; dgvPartyDetails.Columns[4].Visible = false; dgvPartyDetails.Columns[5].Visible = false;
                    dgvPartyDetails.Columns[6].Visible = false; dgvPartyDetails.Columns[7].Visible = false; dgvPartyDetails.Columns[8].HeaderText = "Balance";
                    dgvPartyDetails.Columns[8].Width = 121; dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    Pname = cbCashParty.Text;
                }
            }
            catch (Exception Ex)
            {
            }
        }
        private void txtParty_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Down moves focus into the party list. F2 opens the ledger master in the same MDI parent.
        /// F7 widens the search to all ledgers. F3 re-enables the search. No key here sets
        /// AllLedgerSelect back to false or RetailRunning back to true.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger ProdInfo = new frmLedger();
                ProdInfo.MdiParent = this.MdiParent;
                ProdInfo.Show();
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
            else if (e.KeyData == Keys.F3)
                RetailRunning = false;         }

        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // On Enter, the tax name is taken from the party's past sales. The query has no
                // ORDER BY, so when the party has several past sales, the query does not fix which
                // one is used.
                cbTax.Text = GeneralClass.FindCode("Select TaxName from tSale join mTax on tSale.SalTaxCode=mTax.TaxCode where SalLdgCode='" + SqlText(CodeParty) + "' ", "tSale");
                pnlLedger.Visible = false;
                dtpInvoiceDate.Focus();
            }
        }

        private void txtParty_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter skips to the product box when the payment type is disabled.
        /// </summary>
        private void dtpInvoiceDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (cbPayType.Enabled) cbPayType.Focus();
                else txtProduct.Focus();
            }
        }

        private void cbPayType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtProduct.Focus();
        }

        /// <summary>
        /// When the box is blank, the two assignments change the text twice, so TextChanged is
        /// still raised. Assigning "" to an already empty box raises no event. Text made only of
        /// spaces is cleared too.
        /// </summary>
        private void txtProduct_Enter(object sender, EventArgs e)
        {
            if (txtProduct.Text.Trim() == "")
            {
                txtProduct.Text = " ";
                txtProduct.Text = "";
            }
        }

        /// <summary>
        /// Down moves focus into the product list. F2 opens the product master. F6 flips
        /// ProdCodeWiseSearch each time it is pressed.
        /// </summary>
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvProductDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster ProdInfo = new frmProductMaster();
                ProdInfo.MdiParent = this.MdiParent;
                ProdInfo.Show();
            }
            else if (e.KeyData == Keys.F6)
                ProdCodeWiseSearch = !ProdCodeWiseSearch;
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each quote, so "5'
        /// pipe" becomes "5'' pipe". A null value becomes "".
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
