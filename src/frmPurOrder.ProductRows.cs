/*
 * Purchase-order entry logic on the form: picking a party fills its details, and leaving the party
 * box looks up its ledger code and transporter. ProductAdd checks the entry fields, then calls
 * ProdRowAdd to append a line at rno or ProdRowModify to rewrite the line at rowno, depending on
 * flag. Both recompute every line amount and, when CompTaxType is "PROD", the line's tax and
 * excise. They then rebuild the tax and excise summary grids from the Taxes and Excises arrays,
 * read after TaxDetails and ExciseDetails run. ProductAdd and the charge-field Leave handlers
 * recompute the grand total with one shared formula.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Drawing.Imaging;

namespace DRATAVIO
{
    public partial class frmPurOrder : Form, ICommon
    {
        /// <summary>
        /// Runs only for data rows, since a header click reports RowIndex -1. Stores column 0 in
        /// Pname and column 2 in Pplace, lists columns 1, 3 and 4 one per line in rtbPartyDetails,
        /// copies the name into txtParty and hides the ledger picker panel.
        /// </summary>
        private void dgvPartyDetails_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value.ToString();
                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + "\n";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[3].Value + "\n";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value + "\n";
                txtParty.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                pnlLedger.Visible = false;
            }
        }

        /// <summary>
        /// Makes the same assignments as the CellClick handler, so when both events fire for one
        /// click the result is the same.
        /// </summary>
        private void dgvPartyDetails_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value.ToString();
                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + "\n";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[3].Value + "\n";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value + "\n";
                txtParty.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                pnlLedger.Visible = false;
            }
        }

        /// <summary>
        /// Mirrors the click handlers but leaves txtParty unchanged, so moving through the grid by
        /// keyboard only previews the row's details and place.
        /// </summary>
        private void dgvPartyDetails_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value.ToString();
                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + "\n";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[3].Value + "\n";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value + "\n";
                pnlLedger.Visible = false;
            }
        }

        private void txtParty_Leave(object sender, EventArgs e)
        {
            // Single quotes in the party name are doubled so the name stays inside the SQL
            // literal, e.g. A'B becomes A''B. The ?? "" on the next line keeps Replace from
            // running on a null code when no ledger matches.
            CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
            cbTransporter.Text = GeneralClass.FindCode("Select Transporter from V_ParMas where LdgCode='" + (CodeParty ?? "").Replace("'", "''") + "'", "V_ParMas");
        }

        private void cbCompany_Leave(object sender, EventArgs e)
        {
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Appends one order line at index rno and fills it from the product master and the entry
        /// fields. It recomputes amounts for all lines, works out this line's tax and excise, and
        /// refreshes the totals and summary grids. It then advances rno and scrolls the grid. Cell
        /// layout used here and elsewhere: 0 serial, 1 company, 2 product and pack, 3 unit, 4 qty,
        /// 5 free, 6 disc %, 7 MRP, 8 rate, 9 amount, 10/11 tax name/value, 12/13 excise
        /// name/value, 14 product code, 15/16 remarks, 17 mfg, 18/19 tax/excise base.
        /// </summary>
        private void ProdRowAdd()
        {
            // Expects at least one master row for CodePrd. An empty result makes dt.Rows[0] throw,
            // which the catch in ProductAdd reports.
            SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, Category, SerialNo from V_ProMas where PrdCode='" + CodePrd + "' ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);

            float TxAmt = 0;
            dgv1.Rows.Add();
            // The serial shown is 1-based, so row index 0 displays as "1".
            dgv1.Rows[rno].Cells[0].Value = (rno + 1).ToString();
            dgv1.Rows[rno].Cells[1].Value = dt.Rows[0][0].ToString();
            dgv1.Rows[rno].Cells[2].Value = dt.Rows[0][1].ToString() + " - " + dt.Rows[0][2].ToString();
            dgv1.Rows[rno].Cells[3].Value = dt.Rows[0][3].ToString();
            dgv1.Rows[rno].Cells[4].Value = txtQty.Text;
            dgv1.Rows[rno].Cells[5].Value = txtFree.Text;
            dgv1.Rows[rno].Cells[6].Value = txtDisc.Text;
            dgv1.Rows[rno].Cells[7].Value = txtMRP.Text;
            dgv1.Rows[rno].Cells[8].Value = txtRate.Text;

            if (dgv1.Rows[rno].Cells[8].Value == null)
                dgv1.Rows[rno].Cells[9].Value = "0.00";
            else
            {
                // Every line's amount is recomputed, not just the new one, and their sum is left
                // in amount for ProductAdd to show as the total. The loop stops one short of
                // Rows.Count, so the grid's last row is skipped.
                amount = 0;
                TxAmt = 0;
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    // Amount is rate times quantity less the discount percent; free quantity is
                    // not charged. E.g. rate 12.5, qty 8 gives 100, and 5 % discount gives 95.
                    // Convert.ToSingle turns a null cell into 0 but throws on an empty or
                    // non-numeric string.
                    TxAmt = Convert.ToSingle(dgv1.Rows[i].Cells[8].Value) * Convert.ToSingle(dgv1.Rows[i].Cells[4].Value);
                    TxAmt = TxAmt - ((TxAmt * Convert.ToSingle(dgv1.Rows[i].Cells[6].Value)) / 100);
                    dgv1.Rows[i].Cells[9].Value = TxAmt.ToString();
                    amount = amount + TxAmt;
                }
            }

            // Stores the tax and excise names as text. The computed values go in cells 11 and 13,
            // and the amounts they were charged on go in 18 and 19.
            dgv1.Rows[rno].Cells[10].Value = cbProductTax.Text;
            dgv1.Rows[rno].Cells[12].Value = cbProductExcise.Text;

            double TxVal = 0;
            double TaxablValue = 0;
            double TotalRateTAx = 0;
            // Per-line tax and excise are worked out only in "PROD" mode. Otherwise the else
            // branch zeroes cells 11, 13, 18 and 19 and the summaries are left untouched. If
            // cbTaxOn/cbTaxMrpType match none of the four pairs below, tax and base stay 0.
            if (GeneralClass.CompTaxType == "PROD")
            {
                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    // Trade inclusive: the amount already contains tax, so the base is backed out.
                    // E.g. amount 118 at 18 % gives base 118*100/118 = 100 and tax 18.
                    TaxablValue = (Convert.ToSingle(dgv1.Rows[rno].Cells[9].Value) * 100) / (Convert.ToSingle(txtProductTax.Text) + 100);
                    TxVal = TaxablValue * (Convert.ToSingle(txtProductTax.Text) / 100);
                    TotalRateTAx = TaxablValue;
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    // Trade exclusive: tax is added on top of the amount. E.g. amount 100 at 18 %
                    // gives tax 18 on base 100.
                    TxVal = Convert.ToDouble(dgv1.Rows[rno].Cells[9].Value) * Convert.ToDouble(txtProductTax.Text) / 100;
                    TaxablValue = Convert.ToDouble(dgv1.Rows[rno].Cells[9].Value);
                    TotalRateTAx = Convert.ToDouble(dgv1.Rows[rno].Cells[9].Value);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {
                    double BoxValue = 0;
                    double SumValue = 0;
                    // MRP inclusive charges on paid plus free quantity at MRP. E.g. qty 10 and
                    // free 2 at MRP 11.8 gives 141.6, which at 18 % yields base 120 and tax 21.6.
                    BoxValue = Convert.ToDouble(dgv1.Rows[rno].Cells[4].Value) + Convert.ToDouble(dgv1.Rows[rno].Cells[5].Value);
                    SumValue = BoxValue * Convert.ToDouble(dgv1.Rows[rno].Cells[7].Value);
                    TaxablValue = (SumValue * 100) / (Convert.ToDouble(txtProductTax.Text) + 100);
                    TxVal = TaxablValue * Convert.ToDouble(txtProductTax.Text) / 100;
                    TotalRateTAx = TaxablValue;
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                    double BoxValue = 0;
                    double SumValue = 0;
                    // The box count is filled only when SecondUnitReqrd is exactly "False". For
                    // any other setting BoxValue stays 0, so tax and base come out 0. E.g. qty 10,
                    // free 2, MRP 10 at 5 % gives base 120 and tax 6.
                    if (GeneralClass.SecondUnitReqrd == "False") BoxValue = Convert.ToDouble(dgv1.Rows[rno].Cells[4].Value) + Convert.ToDouble(dgv1.Rows[rno].Cells[5].Value);
                    SumValue = BoxValue * Convert.ToDouble(dgv1.Rows[rno].Cells[7].Value);
                    TxVal = SumValue * (Convert.ToDouble(txtProductTax.Text) / 100);
                    TotalRateTAx = SumValue;
                    TaxablValue = SumValue;
                }
                dgv1.Rows[rno].Cells[11].Value = TxVal;
                dgv1.Rows[rno].Cells[18].Value = TotalRateTAx;

                // Excise follows the same four cases on cbExciseOn/cbExciseMRPType. Unlike tax,
                // the MRP cases multiply only the paid quantity by MRP, excluding free quantity,
                // and make no SecondUnitReqrd check.
                double ExNDebtServCess = 0, SumValueExc = 0, RateTax = 0;
                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {
                    // E.g. amount 112 at 12 % excise gives base 100 and excise 12.
                    SumValueExc = Convert.ToDouble(dgv1.Rows[rno].Cells[9].Value) * 100 / (Convert.ToDouble(txtProductExcise.Text) + 100);
                    ExNDebtServCess = SumValueExc * (Convert.ToDouble(txtProductExcise.Text) / 100);
                    RateTax = SumValueExc;
                }
                else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                {
                    ExNDebtServCess = Convert.ToDouble(dgv1.Rows[rno].Cells[9].Value) * Convert.ToDouble(txtProductExcise.Text) / 100;
                    RateTax = Convert.ToDouble(dgv1.Rows[rno].Cells[9].Value);
                    SumValueExc = RateTax;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                {
                    double SumValue = 0;
                    SumValue = Convert.ToDouble(dgv1.Rows[rno].Cells[4].Value) * Convert.ToDouble(dgv1.Rows[rno].Cells[7].Value);
                    SumValueExc = SumValue * 100 / (Convert.ToDouble(txtProductExcise.Text) + 100);
                    ExNDebtServCess = SumValueExc * Convert.ToDouble(txtProductExcise.Text) / 100;
                    RateTax = SumValueExc;
                    SumValueExc = RateTax;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {
                    double SumValue = 0;
                    SumValue = Convert.ToDouble(dgv1.Rows[rno].Cells[4].Value) * Convert.ToDouble(dgv1.Rows[rno].Cells[7].Value);
                    ExNDebtServCess = SumValue * (Convert.ToDouble(txtProductExcise.Text) / 100);
                    RateTax = SumValue;
                    SumValueExc = SumValue;
                }
                dgv1.Rows[rno].Cells[13].Value = ExNDebtServCess;
                dgv1.Rows[rno].Cells[19].Value = RateTax;

                // Totals cover every line, not only this one, so txtTax and txtExcise always match
                // the grid. ProductAdd rounds them afterwards.
                float TotTax = 0;
                float TotExc = 0;
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    TotTax += Convert.ToSingle(dgv1.Rows[i].Cells[11].Value);
                    TotExc += Convert.ToSingle(dgv1.Rows[i].Cells[13].Value);
                }
                txtTax.Text = TotTax.ToString();
                txtExcise.Text = TotExc.ToString();

                // Both row markers point at the line just written before TaxDetails and
                // ExciseDetails run. Taxes and Excises are read only after those calls, so this
                // order must be kept.
                rownotax = rno;
                rownoexc = rno;
                TaxDetails();
                ExciseDetails();
                // Removes bottom-up so the remaining indices stay valid. Starting at Count - 2
                // keeps the grid's last row.
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }
                // The counters restart at 0 so the rebuilt summary rows are numbered from the top.
                TaxNo = 0; ExcNo = 0;

                // Only entries whose column 1 is above zero get a row. TaxNo counts added rows, so
                // they stay contiguous: three taxes valued 0, 4.5 and 9 yield two rows at indices
                // 0 and 1.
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
                // Same filtering for excise entries, using ExcNo as the row index.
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
                dgv1.Rows[rno].Cells[11].Value = 0;
                dgv1.Rows[rno].Cells[18].Value = 0;
                dgv1.Rows[rno].Cells[13].Value = 0;
                dgv1.Rows[rno].Cells[19].Value = 0;

            }

            // The product code in cell 14 is what ProductAdd compares to reject a product already
            // on the order.
            dgv1.Rows[rno].Cells[14].Value = CodePrd;
            dgv1.Rows[rno].Cells[15].Value = txtProdRemark1.Text;
            dgv1.Rows[rno].Cells[16].Value = txtProdRemark2.Text;
            dgv1.Rows[rno].Cells[17].Value = cbMfgBy.Text;
            // rno moves past the written line. ProductAdd also resets it from Rows.Count before
            // each add.
            rno++;
            // Estimates visible rows from the grid height and the first row's height, less one.
            // E.g. height 230 and row height 22 give 10 - 1 = 9. The grid scrolls down two rows
            // while more rows remain below the view, otherwise back to the top.
            int scrCnt = dgv1.Height / dgv1.Rows[0].Height - 1;
            if ((dgv1.FirstDisplayedScrollingRowIndex + scrCnt) < dgv1.Rows.Count)
                dgv1.FirstDisplayedScrollingRowIndex += 2;
            else
                dgv1.FirstDisplayedScrollingRowIndex = 0;


        }

        /// <summary>
        /// Rewrites the existing line at rowno in place with the same formulas as ProdRowAdd. It
        /// adds no row, leaves rno alone and does not scroll, and it clears flag at the end so the
        /// next ProductAdd appends again. rowno must already index an existing line.
        /// </summary>
        private void ProdRowModify()
        {
            // As in ProdRowAdd, an empty master result makes dt.Rows[0] throw, and ProductAdd's
            // catch reports it.
            SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, Category, SerialNo from V_ProMas Where PrdCode='" + CodePrd + "' ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            float TxAmt = 0;
            dgv1.Rows[rowno].Cells[0].Value = (rowno + 1).ToString();
            dgv1.Rows[rowno].Cells[1].Value = dt.Rows[0][0].ToString();
            dgv1.Rows[rowno].Cells[2].Value = dt.Rows[0][1].ToString() + " - " + dt.Rows[0][2].ToString();
            dgv1.Rows[rowno].Cells[3].Value = dt.Rows[0][3].ToString();
            dgv1.Rows[rowno].Cells[4].Value = txtQty.Text;
            dgv1.Rows[rowno].Cells[5].Value = txtFree.Text;
            dgv1.Rows[rowno].Cells[6].Value = txtDisc.Text;
            dgv1.Rows[rowno].Cells[7].Value = txtMRP.Text;
            dgv1.Rows[rowno].Cells[8].Value = txtRate.Text;

            if (dgv1.Rows[rowno].Cells[8].Value == null)
                dgv1.Rows[rowno].Cells[9].Value = "0.00";
            else
            {
                amount = 0;
                TxAmt = 0;
                // All lines are re-summed into amount, so editing one line's rate, quantity or
                // discount updates the order total.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    TxAmt = Convert.ToSingle(dgv1.Rows[i].Cells[8].Value) * Convert.ToSingle(dgv1.Rows[i].Cells[4].Value);
                    TxAmt = TxAmt - ((TxAmt * Convert.ToSingle(dgv1.Rows[i].Cells[6].Value)) / 100);
                    dgv1.Rows[i].Cells[9].Value = TxAmt.ToString();
                    amount = amount + TxAmt;
                }
            }

            dgv1.Rows[rowno].Cells[10].Value = cbProductTax.Text;
            dgv1.Rows[rowno].Cells[12].Value = cbProductExcise.Text;

            double TxVal = 0;
            double TaxablValue = 0;
            double TotalRateTAx = 0;
            // Tax and excise cases match ProdRowAdd exactly but apply to rowno; a change to a
            // formula here must be made in both methods.
            if (GeneralClass.CompTaxType == "PROD")
            {
                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    TaxablValue = (Convert.ToSingle(dgv1.Rows[rowno].Cells[9].Value) * 100) / (Convert.ToSingle(txtProductTax.Text) + 100);
                    TxVal = TaxablValue * (Convert.ToSingle(txtProductTax.Text) / 100);
                    TotalRateTAx = TaxablValue;
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    TxVal = Convert.ToDouble(dgv1.Rows[rowno].Cells[9].Value) * Convert.ToDouble(txtProductTax.Text) / 100;
                    TaxablValue = Convert.ToDouble(dgv1.Rows[rowno].Cells[9].Value);
                    TotalRateTAx = Convert.ToDouble(dgv1.Rows[rowno].Cells[9].Value);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {
                    double BoxValue = 0;
                    double SumValue = 0;
                    BoxValue = Convert.ToDouble(dgv1.Rows[rowno].Cells[4].Value) + Convert.ToDouble(dgv1.Rows[rowno].Cells[5].Value);
                    SumValue = BoxValue * Convert.ToDouble(dgv1.Rows[rowno].Cells[7].Value);
                    TaxablValue = (SumValue * 100) / (Convert.ToDouble(txtProductTax.Text) + 100);
                    TxVal = TaxablValue * Convert.ToDouble(txtProductTax.Text) / 100;
                    TotalRateTAx = TaxablValue;
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                    double BoxValue = 0;
                    double SumValue = 0;
                    // As when appending, an MRP-exclusive tax is nonzero only when SecondUnitReqrd
                    // is "False".
                    if (GeneralClass.SecondUnitReqrd == "False") BoxValue = Convert.ToDouble(dgv1.Rows[rowno].Cells[4].Value) + Convert.ToDouble(dgv1.Rows[rowno].Cells[5].Value);
                    SumValue = BoxValue * Convert.ToDouble(dgv1.Rows[rowno].Cells[7].Value);
                    TxVal = SumValue * (Convert.ToDouble(txtProductTax.Text) / 100);
                    TotalRateTAx = SumValue;
                    TaxablValue = SumValue;
                }
                dgv1.Rows[rowno].Cells[11].Value = TxVal;
                dgv1.Rows[rowno].Cells[18].Value = TotalRateTAx;


                double ExNDebtServCess = 0, SumValueExc = 0, RateTax = 0;
                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {
                    SumValueExc = Convert.ToDouble(dgv1.Rows[rowno].Cells[9].Value) * 100 / (Convert.ToDouble(txtProductExcise.Text) + 100);
                    ExNDebtServCess = SumValueExc * (Convert.ToDouble(txtProductExcise.Text) / 100);
                    RateTax = SumValueExc;
                }
                else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                {
                    ExNDebtServCess = Convert.ToDouble(dgv1.Rows[rowno].Cells[9].Value) * Convert.ToDouble(txtProductExcise.Text) / 100;
                    RateTax = Convert.ToDouble(dgv1.Rows[rowno].Cells[9].Value);
                    SumValueExc = RateTax;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                {
                    double SumValue = 0;
                    // Excise on MRP uses paid quantity only, as when appending.
                    SumValue = Convert.ToDouble(dgv1.Rows[rowno].Cells[4].Value) * Convert.ToDouble(dgv1.Rows[rowno].Cells[7].Value);
                    SumValueExc = SumValue * 100 / (Convert.ToDouble(txtProductExcise.Text) + 100);
                    ExNDebtServCess = SumValueExc * Convert.ToDouble(txtProductExcise.Text) / 100;
                    RateTax = SumValueExc;
                    SumValueExc = RateTax;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {
                    double SumValue = 0;
                    SumValue = Convert.ToDouble(dgv1.Rows[rowno].Cells[4].Value) * Convert.ToDouble(dgv1.Rows[rowno].Cells[7].Value);
                    ExNDebtServCess = SumValue * (Convert.ToDouble(txtProductExcise.Text) / 100);
                    RateTax = SumValue;
                    SumValueExc = SumValue;
                }
                dgv1.Rows[rowno].Cells[13].Value = ExNDebtServCess;
                dgv1.Rows[rowno].Cells[19].Value = RateTax;

                float TotTax = 0;
                float TotExc = 0;
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    TotTax += Convert.ToSingle(dgv1.Rows[i].Cells[11].Value);
                    TotExc += Convert.ToSingle(dgv1.Rows[i].Cells[13].Value);
                }
                txtTax.Text = TotTax.ToString();
                txtExcise.Text = TotExc.ToString();

                // Same required order as when appending: set the row markers, run TaxDetails and
                // ExciseDetails, then read Taxes and Excises.
                rownotax = rowno;
                rownoexc = rowno;
                TaxDetails();
                ExciseDetails();
                // Here the summary grids are emptied with Rows.Clear rather than removed row by
                // row as in ProdRowAdd.
                dgvTaxDetails.Rows.Clear();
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
                dgvExciseDetails.Rows.Clear();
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
                dgv1.Rows[rowno].Cells[11].Value = 0;
                dgv1.Rows[rowno].Cells[18].Value = 0;
                dgv1.Rows[rowno].Cells[13].Value = 0;
                dgv1.Rows[rowno].Cells[19].Value = 0;

            }

            dgv1.Rows[rowno].Cells[14].Value = CodePrd;
            dgv1.Rows[rowno].Cells[15].Value = txtProdRemark1.Text;
            dgv1.Rows[rowno].Cells[16].Value = txtProdRemark2.Text;
            dgv1.Rows[rowno].Cells[17].Value = cbMfgBy.Text;
            // Returns the form to add mode after an edit.
            flag = false;
        }

        /// <summary>
        /// Entry point for the add/update action. In add mode it rejects a product already on the
        /// order, then appends or modifies a line, resets the inputs, and recomputes and rounds the
        /// totals. Any conversion or lookup error inside is caught and shown in one message box.
        /// </summary>
        private void ProductAdd()
        {
            bool alreadySelected = false;
            // The duplicate check runs only when adding, so a modified line can be switched to a
            // product already on another line.
            if (flag == false)
            {
                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    // Codes are trimmed before comparison, and the message gives the 1-based row
                    // number, e.g. index 2 is reported as row 3.
                    if (dgv1.Rows[i].Cells[14].Value.ToString().Trim().CompareTo(CodePrd) == 0)
                    {
                        MessageBox.Show("This Product already selected on Row No. " + (i + 1), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        alreadySelected = true;
                        break;
                    }
                }
            }


            // Targets the next line at Rows.Count - 1 each time, so rno always follows the grid's
            // current size.
            rno = dgv1.Rows.Count - 1;
            try
            {
                // The && short-circuits, so quantity is parsed only when a product is named. An
                // empty quantity makes Convert.ToSingle throw into the catch. A quantity of 0
                // passes the >= test.
                if (txtProduct.Text != "" && Convert.ToSingle(txtQty.Text) >= 0 && alreadySelected == false)
                {
                    
                    if (flag == false) ProdRowAdd();
                    else ProdRowModify();
                    // Resets inputs to their defaults for the next entry: free 0, money fields
                    // 0.00, no manufacturer selected.
                    txtProduct.Text = "";
                    txtUnit.Text = "";
                    txtQty.Text = "";
                    txtFree.Text = "0";
                    txtDisc.Text = "0.00";
                    txtRate.Text = "0.00";
                    txtMRP.Text = "0.00";
                    lblPackSize.Text = "Pack Size";
                    txtProdRemark1.Text = "";
                    txtProdRemark2.Text = "";
                    cbMfgBy.SelectedIndex = -1;
                }
                else MessageBox.Show("Product Not Selected of Repeated / Quantity must be greater than 0", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Totals are refreshed even when the line was rejected, using the amount left by
                // the last recompute.
                txtTotalAmount.Text = amount.ToString();
                txtGrand.Text = amount.ToString();
                txtGrand.Text = "0.00";
                // Grand total = total - bill discount + freight + other + misc + round + tax +
                // excise. E.g. 1000 - 50 + 20 + 0 + 0 + 0.3 + 180 + 0 = 1150.3. Every field must
                // parse as decimal or the catch runs.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();

                // Excise, grand total and tax are rounded to two places through float and back to
                // text. The grand total was summed from the unrounded tax and excise.
                float exc = Convert.ToSingle(txtExcise.Text);
                exc = (float)Math.Round(Convert.ToDouble(exc), 2);

                float total = Convert.ToSingle(txtGrand.Text);
                total = (float)Math.Round(Convert.ToDouble(total), 2);

                txtExcise.Text = exc.ToString();
                txtGrand.Text = total.ToString();

                float tax = Convert.ToSingle(txtTax.Text);
                tax = (float)Math.Round(Convert.ToDouble(tax), 2);
                txtTax.Text = tax.ToString();

                // Hides the item-remarks tab that btnItemRemarks_Click shows.
                tabConProdDetails.Visible = false;
            }
            catch (Exception es)
            {
                MessageBox.Show("Error in Product Add" + es.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void cbProductTax_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Looks up the percentage for the chosen tax name in dtTaxMasters. First throws if no
            // row has that TaxName.
            txtProductTax.Text = (from r in dtTaxMasters.AsEnumerable()
                                  where r["TaxName"].ToString() == cbProductTax.Text
                                  select r["TaxPer"].ToString()).First();

            // Names containing "M.R.P." or "MRP" default to MRP-inclusive tax, all others to
            // Trade-exclusive. These are the exact strings the line calculations branch on.
            if (cbProductTax.Text.Contains("M.R.P.") || cbProductTax.Text.Contains("MRP"))
            {
                cbTaxOn.Text = "M.R.P.";
                cbTaxMrpType.Text = "Inclusive";
            }
            else
            {
                cbTaxOn.Text = "Trade";
                cbTaxMrpType.Text = "Exclusive";
            }
        }
        private void cbProductTax_Leave(object sender, EventArgs e)
        {
            // On leave, FirstOrDefault yields null for a typed name not in the table, which leaves
            // txtProductTax empty instead of throwing.
            txtProductTax.Text = (from r in dtTaxMasters.AsEnumerable()
                                  where r["TaxName"].ToString() == cbProductTax.Text
                                  select r["TaxPer"].ToString()).FirstOrDefault();
        }
        private void cbProductExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same lookup against dtExcMasters by ExciseName. It does not set cbExciseOn or
            // cbExciseMRPType, so those keep their current values.
            txtProductExcise.Text = (from r in dtExcMasters.AsEnumerable()
                                     where r["ExciseName"].ToString() == cbProductExcise.Text
                                     select r["TaxPer"].ToString()).First();

        }
        private void cbProductExcise_Leave(object sender, EventArgs e)
        {
            // As for tax, an unknown typed name leaves the percentage box empty.
            txtProductExcise.Text = (from r in dtExcMasters.AsEnumerable()
                                     where r["ExciseName"].ToString() == cbProductExcise.Text
                                     select r["TaxPer"].ToString()).FirstOrDefault();
        }
        private void btnItemRemarks_Click(object sender, EventArgs e)
        {
            // Shows the remarks tab and puts the cursor in the first remark, which ProdRowAdd
            // copies into cell 15.
            tabConProdDetails.Visible = true;
            txtProdRemark1.Focus();
        }

        private void txtFreight_Leave(object sender, EventArgs e)
        {
            txtGrand.Text = "0.00";
            // Recomputes the grand total with the same formula as ProductAdd, then rounds it to
            // two places. A non-numeric field makes Convert.ToDecimal throw.
            txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) +
                Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) +
                Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
            float total = Convert.ToSingle(txtGrand.Text);
            total = (float)Math.Round(Convert.ToDouble(total), 2);
            txtGrand.Text = total.ToString();

            // A nonzero freight with empty cbFreight moves focus there, so the amount and its
            // selection are entered together.
            if (Convert.ToSingle(txtFreight.Text) != 0 && cbFreight.Text == "")
            {
                cbFreight.Focus();
            }

        }
        private void txtOther_Leave(object sender, EventArgs e)
        {
            txtGrand.Text = "0.00";
            txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) +
                Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) +
                Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
            float total = Convert.ToSingle(txtGrand.Text);
            total = (float)Math.Round(Convert.ToDouble(total), 2);
            txtGrand.Text = total.ToString();

            // Same pairing rule for txtOther and cbOther.
            if (Convert.ToSingle(txtOther.Text) != 0 && cbOther.Text == "")
            {
                cbOther.Focus();
            }
        }
        private void txtMisc_Leave(object sender, EventArgs e)
        {
            txtGrand.Text = "0.00";
            txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) +
                Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) +
                Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
            float total = Convert.ToSingle(txtGrand.Text);
            total = (float)Math.Round(Convert.ToDouble(total), 2);
            txtGrand.Text = total.ToString();
            // Same pairing rule for txtMisc and cbMisc.
            if (Convert.ToSingle(txtMisc.Text) != 0 && cbMisc.Text == "")
            {
                cbMisc.Focus();
            }

        }
        private void txtRound_Leave(object sender, EventArgs e)
        {
            txtGrand.Text = "0.00";
            txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) +
                 Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) +
                 Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
            float total = Convert.ToSingle(txtGrand.Text);
            total = (float)Math.Round(Convert.ToDouble(total), 2);
            txtGrand.Text = total.ToString();

            // Warns only for values above 1, e.g. 1.5. A negative round-off such as -2 passes
            // without a message.
            if (Convert.ToSingle(txtRound.Text) > 1)
            {
                MessageBox.Show("Check Round off");
            }
        }
    }
}
