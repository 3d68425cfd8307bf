/*
 * Builds and totals the lines of a sale grid (dgv1) for a counter sale. PrdRowModify fills the row
 * at rowno from the entry controls and a V_ProMas lookup. When the company tax type is PROD it
 * also works out the line's tax, excise and cess, refreshes the footer totals and rebuilds the tax
 * and excise detail grids from the Taxes and Excises arrays. DelRow removes the current line and
 * recomputes totals the same way. fillGrandTotal and TaxCalcBillWise derive the grand total and
 * bill-wise tax from the footer text boxes, which all of these methods share as state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmSaleCounterNew : Form, ICommon
    {
        #region Class Variables

        /// <summary>
        /// Per-tax rows: column 0 is matched against TaxName in dtTaxMasters and column 1 is an
        /// amount; only rows whose amount is above zero reach dgvTaxDetails.
        /// </summary>
        string[,] Taxes;
        /// <summary>
        /// Per-excise rows with the same layout; only rows with a positive amount in column 1 are
        /// copied to dgvExciseDetails.
        /// </summary>
        string[,] Excises;
        /// <summary>
        /// Tax master rows, searched by TaxName for TaxPer (shown in the detail grid) and
        /// TaxPerCess (used for line cess).
        /// </summary>
        DataTable dtTaxMasters;
        bool EditingRow;
        string CodePrd;
        /// <summary>
        /// Index of the dgv1 row that PrdRowModify writes; TaxDetails and ExciseDetails are handed
        /// it through rownotax and rownoexc.
        /// </summary>
        int rowno;
        /// <summary>
        /// Running sum of Sale and Negative line amounts, reduced by the tax taken out of inclusive
        /// lines.
        /// </summary>
        float amount;
        int TaxNo;
        int ExcNo;
        int NoOfTaxes;
        int NoOfExcise;
        /// <summary>
        /// Stored in column 20 of the line; ControlEmptyAfterRowAddModi clears it after each add or
        /// modify.
        /// </summary>
        string OrdNoForModify;
        float TaxTot;
        float ExcTot;
        string Unit;
        /// <summary>
        /// Query text buffer shared by every lookup in the class and overwritten before each query.
        /// </summary>
        string SQL;

        /// <summary>
        /// Sum over Sale and Negative rows of rate × qty × discount percent / 100, rebuilt by each
        /// PrdRowModify call.
        /// </summary>
        float TotItmWiseDisc;

        #endregion

        /// <summary>
        /// Quotes a value for inline SQL by doubling each single quote, so 5' pipe becomes 5''
        /// pipe; null gives an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region Class Modification Functions

        /// <summary>
        /// Writes the entry controls into dgv1 row rowno and recomputes its amount, tax, excise,
        /// cess, quantity columns and cost fields. It needs CodePrd to match a V_ProMas row,
        /// because dt1.Rows[0] is read with no check. A failed conversion or lookup throws out of
        /// this method, since it has no catch of its own.
        /// </summary>
        private void PrdRowModify()
        {
            #region Row Fill
            DataTable dt1;
            // Columns are read by position below: 0 market, 1 product, 2 pack size, 3 unit, 5 case
            // quantity, 6 serial number; QtyBox is read by name.
            SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, SerialNo from V_ProMas Where PrdCode='" + SqlText(CodePrd) + "' ";
            dt1 = GeneralClass.SelectionQuery(SQL);
            float TaxLtr = 0;

            #region Conversion

            dgv1.Rows[rno].Cells["DcConversion"].Value = dt1.Rows[0]["QtyBox"].ToString();

            #endregion

            // Serial number is one-based, so grid row 0 shows 1.
            dgv1.Rows[rowno].Cells[0].Value = (rowno + 1).ToString();
            dgv1.Rows[rowno].Cells[1].Value = dt1.Rows[0][0].ToString();
            dgv1.Rows[rowno].Cells[2].Value = dt1.Rows[0][1].ToString() + " - " + dt1.Rows[0][2].ToString();
            dgv1.Rows[rowno].Cells[3].Value = dt1.Rows[0][3].ToString();
            dgv1.Rows[rowno].Cells[4].Value = txtBatchNo.Text;
            dgv1.Rows[rowno].Cells[5].Value = txtMfg.Text;
            dgv1.Rows[rowno].Cells[6].Value = txtExp.Text;
            dgv1.Rows[rowno].Cells[7].Value = txtQty.Text;
            // Columns 8 and 9 (free quantity and item discount percent) start at zero for a row
            // filled here, so the percent step below leaves this row's amount unchanged.
            dgv1.Rows[rowno].Cells[8].Value = 0;
            dgv1.Rows[rowno].Cells[9].Value = 0;
            dgv1.Rows[rowno].Cells["DcDisc2"].Value = "0";
            dgv1.Rows[rowno].Cells["DcDisc3"].Value = "0";
            dgv1.Rows[rowno].Cells[10].Value = txtMRP.Text;
            dgv1.Rows[rowno].Cells[11].Value = txtRate.Text;
            // Column 28 is the line type that every total loop filters on; rows filled here are
            // always Sale.
            dgv1.Rows[rowno].Cells[28].Value = "Sale";
            dgv1.Rows[rowno].Cells[29].Value = "SIMPLE";
            dgv1.Rows[rowno].Cells[30].Value = dt1.Rows[0][6].ToString();
            dgv1.Rows[rowno].Cells["DcRemark3"].Value = txtProdRemark3.Text;

            if (dgv1.Rows[rowno].Cells[11].Value == null)
                dgv1.Rows[rowno].Cells[12].Value = "0.00";
            else
            {
                amount = 0;
                float amt = 0;
                decimal tmpQty = 0;
                TotItmWiseDisc = 0;
                // Line amount = rate × qty − flat rupee discount; for example rate 50 and qty 4
                // with 10 off gives 190.
                amt = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value);
                //Trade Item Wise Discount in %
                amt -= amt * Convert.ToSingle(dgv1.Rows[rowno].Cells[9].Value) / 100;
                amt -= Convert.ToSingle(txtDiscInRs.Text); //Trade Item Wise Discount in Rs
                dgv1.Rows[rowno].Cells[12].Value = amt.ToString();
                // Stops before the grid's last row. Only Sale and Negative rows count towards
                // amount and TotItmWiseDisc, while tmpQty adds qty plus free qty for every row.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0 || dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Negative") == 0)
                    {
                        amount += Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                        float lineValue = Convert.ToSingle(dgv1.Rows[i].Cells[11].Value) * Convert.ToSingle(dgv1.Rows[i].Cells[7].Value);
                        TotItmWiseDisc += lineValue * Convert.ToSingle(dgv1.Rows[i].Cells[9].Value) / 100;
                    }

                    tmpQty +=   (Convert.ToDecimal(dgv1.Rows[i].Cells[7].Value) +
                                Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value));
                }
            }
            dgv1.Rows[rowno].Cells[13].Value = cbProductTax.Text; 
            #endregion

            #region Product Tax & Excise(CENV category)

            // Tax, excise and cess are worked out only for the PROD tax type; any other type
            // zeroes the tax and excise columns in the else branch.
            if (GeneralClass.CompTaxType == "PROD")
            {
                float taxAmount = 0;
                float taxableValue = 0;
                // Trade inclusive: the tax is backed out of the line amount. An amount of 118 at
                // 18% gives a taxable value of 118 × 100 / 118 = 100 and a tax of 18, so the line
                // drops to 100 and amount drops by 18.
                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    taxableValue = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                    taxAmount = taxableValue * (Convert.ToSingle(txtProductTax.Text) / 100);
                    dgv1.Rows[rowno].Cells[12].Value = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) - taxAmount;
                    amount -= taxAmount;
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    // Trade exclusive: the tax is added on top. The line amount stays as it is, so
                    // 100 at 18% only records a tax of 18.
                    taxableValue = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value);
                    taxAmount = taxableValue * (Convert.ToSingle(txtProductTax.Text) / 100);                        
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {
                    // For RTL companies the inclusive base is qty × rate (column 11), and the line
                    // amount is reduced by the tax. For other companies it is (qty + free) × MRP
                    // (column 10), and the line amount is left unchanged.
                    if(GeneralClass.CompType=="RTL")
                    { 
                        TaxLtr = Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value)*Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);//"RateUnit"
                        taxableValue = TaxLtr * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        taxAmount = taxableValue * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = taxableValue;

                        dgv1.Rows[rowno].Cells[12].Value = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) - taxAmount;
                        amount -= taxAmount;
                    }
                    else
                    {
                        // For example, 10 + 2 free at MRP 59 with 18% tax gives a base of 708, a
                        // taxable value of 600 and a tax of 108.
                        TaxLtr = (System.Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) + System.Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value)) * Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);//"RateUnit"

                        taxableValue = TaxLtr * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        taxAmount = taxableValue * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = taxableValue;
                    }
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                    // MRP exclusive: the taxable value is qty × MRP (free quantity is not
                    // counted), and the tax is added at the product rate.
                    TaxLtr = Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);//"RateUnit"
                    taxableValue = TaxLtr;
                    taxAmount = taxableValue * (Convert.ToSingle(txtProductTax.Text) / 100);
                }

                // excT holds the excise amount and excTo its base; both are reset so a
                // non-matching combo choice stores zero.
                excT = 0;
                excTo = 0;

                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {
                    // This reads column 12 after the tax step, so when tax was trade inclusive the
                    // excise base starts from the amount with tax already removed.
                    excTo = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                {
                    // Trade exclusive excise: a 5% rate on a line of 200 gives an excise of 10,
                    // with 200 as the base.
                    excT = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value);
                    excTo = ExcTot;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                {
                    TaxLtr = Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                    // The excise amount and the stored excise base are taken from this base.
                    excTo = TaxLtr * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100); //for print
                    excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {
                    // MRP exclusive excise uses qty × MRP both as the base and as ExcTot.
                    TaxLtr = Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value);
                    excT = TaxLtr * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = TaxLtr;
                    excTo = TaxLtr;
                }

                // Column 14 holds the tax amount, 16 the excise amount, 21 the taxable value and
                // 22 the excise base; the loops further down and DelRow sum columns 14 and 16.
                dgv1.Rows[rowno].Cells[14].Value = taxAmount;
                dgv1.Rows[rowno].Cells[15].Value = cbProductExcise.Text;
                dgv1.Rows[rowno].Cells[16].Value = excT;
                dgv1.Rows[rowno].Cells[21].Value = taxableValue;
                dgv1.Rows[rowno].Cells[22].Value = excTo;

                #region Calculation of Cess

                double cessTax = 0;
                try
                {
                    // First throws when no tax master has this name; the empty catch then leaves
                    // the cess rate at 0.
                    cessTax = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(row => Convert.ToDouble(row["TaxPerCess"])).First();
                }
                catch (Exception)
                {
                }

                // Cess = DcAmt × cess rate / 100, rounded to 2 places; for example 250 at 1% gives
                // 2.50.
                dgv1.Rows[rowno].Cells["DcCessAmt"].Value = Math.Round(Convert.ToDouble(dgv1.Rows[rowno].Cells["DcAmt"].Value) * cessTax / 100, 2);

                #endregion

                #region Tax amount sum
                float taxTotal = 0;
                float c = 0;
                decimal d = 0;
                decimal e = 0;
                decimal f = 0;

                // Footer sums skip Replacement rows and the grid's last row; cash discount, other
                // discount and cess are rounded to 2 places, while tax and excise are written
                // unrounded.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Replacement") != 0)
                    {
                        taxTotal += Convert.ToSingle(dgv1.Rows[i].Cells[14].Value);
                        c += Convert.ToSingle(dgv1.Rows[i].Cells[16].Value);

                        d += Convert.ToDecimal(dgv1.Rows[i].Cells["DcCashDiscAmt"].Value);
                        e += Convert.ToDecimal(dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value);
                        f += Convert.ToDecimal(dgv1.Rows[i].Cells["DcCessAmt"].Value);
                    }
                }
                txtTax.Text = taxTotal.ToString();
                txtExcise.Text = c.ToString();
                txtCashDiscAmt.Text = Math.Round(d, 2).ToString();
                txtOtherDiscAmt.Text = Math.Round(e, 2).ToString();
                txtCess.Text = Math.Round(f, 2).ToString();
                #endregion
                // Both indexes must be set before TaxDetails and ExciseDetails run, because the
                // Taxes and Excises loops below read the arrays after those calls.
                rownotax = rowno;
                rownoexc = rowno;
                TaxDetails();
                // Removes every detail row except the last, walking backwards so the indexes still
                // to be removed stay valid.
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }
                TaxNo = 0;
                for (int x = 0; x < NoOfTaxes; x++)
                {
                    // Taxes with a zero or negative amount get no detail row, so TaxNo counts only
                    // the rows that were added.
                    if (Convert.ToSingle(Taxes[x, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[x, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[x, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[x, 2];
                        dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[x, 3];
                        // The percent comes from the tax master by name; First throws here if the
                        // name is missing, and nothing in this method catches it.
                        dgvTaxDetails.Rows[TaxNo].Cells[3].Value = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == Taxes[x, 0]).Select(row => row["TaxPer"].ToString()).First();
                        TaxNo++;
                    }
                }
                ExciseDetails();
                ExcNo = 0;
                if (dgvExciseDetails.Rows.Count > 1)
                {
                    // Removes the same rows as the tax grid loop does (indexes Count−2 down to 0),
                    // leaving only the final row.
                    for (int i = dgvExciseDetails.Rows.Count - 1; i > 0; i--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i - 1]);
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
                dgv1.Rows[rowno].Cells[14].Value = 0;
                dgv1.Rows[rowno].Cells[16].Value = 0;
                dgv1.Rows[rowno].Cells[21].Value = 0;
                dgv1.Rows[rowno].Cells[22].Value = 0;
            }
            #endregion
            dgv1.Rows[rowno].Cells[17].Value = CodePrd;
            if (GeneralClass.CompSubType == "Icecream")
                dgv1.Rows[rowno].Cells[18].Value = cbRemark.Text;
            else
                dgv1.Rows[rowno].Cells[18].Value = txtProdRemark1.Text;
            dgv1.Rows[rowno].Cells[19].Value = txtProdRemark2.Text;
            dgv1.Rows[rowno].Cells[20].Value = OrdNoForModify;
            decimal w = new decimal(1);
            // Dividing by 1 leaves the total unchanged; Convert.ToInt32 then rounds to the nearest
            // whole number, with halves going to the even one, so 2.5 is stored as 2.
            decimal totalQty = (Convert.ToDecimal(dgv1.Rows[rowno].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[rowno].Cells[8].Value)) / Convert.ToDecimal(w);
            int roundedQty = Convert.ToInt32(totalQty);
            dgv1.Rows[rowno].Cells[23].Value = roundedQty.ToString();
            decimal qtyConv = new decimal(1);
            qtyConv = Convert.ToDecimal(dt1.Rows[0][5]);
            // Cases = (qty + free) / QtyCase; 42 units at 12 per case gives 3.5, stored as 4. A
            // QtyCase of zero throws DivideByZeroException.
            decimal caseQty = (Convert.ToDecimal(dgv1.Rows[rowno].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[rowno].Cells[8].Value)) / Convert.ToDecimal(qtyConv);
            int roundedCases = Convert.ToInt32(caseQty);
            dgv1.Rows[rowno].Cells[24].Value = roundedCases;

            dgv1.Rows[rowno].Cells[25].Value = cbStore.Text;
            dgv1.Rows[rowno].Cells[26].Value = txtRate2.Text;
            dgv1.Rows[rowno].Cells[27].Value = txtDiscInRs.Text;

            //for EditSale
            SQL = " Select Max(PrdlPurRate),Max(PrdlCost),Max(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + SqlText(CodePrd) + "' and PrdlBatchNo='" + SqlText(txtBatchNo.Text) + "'  and CompId='" + GeneralClass.CompID + "' and PrdlTranType IN ('Opening Stock', 'Purchase') ";
            DataTable dtTemp = GeneralClass.SelectionQuery(SQL);
            float SrBilRate = 0, SrCost = 0;
            string SrmfgBy = "";
            if (dtTemp.Rows.Count > 0)
            {
                // When there is no ledger value, non-WRB companies fall back to the sale rate for
                // both bill rate and cost, while WRB keeps 0.
                if (!(dtTemp.Rows[0][0] is DBNull))
                    SrBilRate = Convert.ToSingle(dtTemp.Rows[0][0]);
                else
                    if (GeneralClass.CompType != "WRB")
                    SrBilRate = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);
                if (!(dtTemp.Rows[0][1] is DBNull))
                    SrCost = Convert.ToSingle(dtTemp.Rows[0][1]);
                else
                    if (GeneralClass.CompType != "WRB")
                    SrCost = Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);
                SrmfgBy = dtTemp.Rows[0][2].ToString();
            }

            dgv1.Rows[rowno].Cells[31].Value = SrBilRate;
            dgv1.Rows[rowno].Cells[32].Value = SrCost;
            dgv1.Rows[rowno].Cells[33].Value = SrmfgBy;

            // These are reset only after the footer sums above were taken, so the next
            // recalculation sees zero for this row.
            dgv1.Rows[rowno].Cells["DcCashDiscAmt"].Value = 0;
            dgv1.Rows[rowno].Cells["DcOtherDiscAmt"].Value = 0;
            // Clears the editing flag once the row is fully rewritten.
            EditingRow = false;
        }

        /// <summary>
        /// Resets the entry controls after a row is added or modified. Quantity goes back to the
        /// configured default sale quantity, and CodePrd and OrdNoForModify are cleared, so both
        /// must be set again before the next PrdRowModify.
        /// </summary>
        private void ControlEmptyAfterRowAddModi()
        {
            txtProduct.Text = ""; txtDiscInRs.Text = "0.00"; Unit = ""; txtAvlQty.Text = "0";
            txtQty.Text =  GeneralClass.DefaultSaleQty.ToString(); txtRate.Text = "0.00";
            txtRate2.Text = "0.00"; txtMRP.Text = "0.00"; lblPackSize.Text = "";
            txtBatchNo.Text = ""; txtProdRemark1.Text = ""; txtProdRemark2.Text = ""; cbProductTax.Text = "";
            cbProductExcise.Text = ""; txtProductExcise.Text = ""; txtProductTax.Text = "";
            OrdNoForModify = ""; txtExp.Text = ""; txtMfg.Text = ""; CodePrd = "";
        }

        /// <summary>
        /// Deletes the current dgv1 line after a Yes/No confirmation, renumbers the rows, rebuilds
        /// every footer total and, for PROD, rebuilds the tax and excise detail grids. Any failure
        /// shows a warning and stops the rest of the recalculation.
        /// </summary>
        private void DelRow()
        {
            try
            {
                DialogResult dr;
                dr = MessageBox.Show("Are you sure to Delete Product ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dr == DialogResult.Yes)
                {
                    // The tax and excise detail removals run while CurrentRow is still the line
                    // being deleted, before the row is removed.
                    TaxDetRemove();
                    ExciseDetRemove();
                    dgv1.Rows.Remove(dgv1.CurrentRow);

                    //Serial No.
                    for (int i = 1; i < dgv1.Rows.Count; i++)
                    {
                        dgv1.Rows[i - 1].Cells[0].Value = i;
                    }

                    decimal tot = new decimal(0),
                        totTax = new decimal(0), totExc = new decimal(0), totCDisc = new decimal(0),
                        totODisc = new decimal(0), totCess = new decimal(0);
                    //Total Calc
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        // Unlike PrdRowModify, this total counts every line type, including
                        // Replacement rows.
                        tot += Convert.ToDecimal(dgv1.Rows[i].Cells[12].Value);
                        dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                        // Tax, excise, discount and cess totals add up only for PROD; otherwise
                        // they stay 0 and the footer boxes show 0.
                        if (GeneralClass.CompTaxType == "PROD")
                        {
                            totTax += Convert.ToDecimal(dgv1.Rows[i].Cells[14].Value);
                            totExc += Convert.ToDecimal(dgv1.Rows[i].Cells[16].Value);

                            totCDisc += Convert.ToDecimal(dgv1.Rows[i].Cells["DcCashDiscAmt"].Value);
                            totODisc += Convert.ToDecimal(dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value);
                            totCess += Convert.ToDecimal(dgv1.Rows[i].Cells["DcCessAmt"].Value);
                        }
                    }
                    txtTotalAmount.Text = tot.ToString();
                    txtTax.Text = totTax.ToString();
                    txtExcise.Text = totExc.ToString();
                    txtCess.Text = totCess.ToString();
                    txtCashDiscAmt.Text = Math.Round(totCDisc, 2).ToString();
                    txtOtherDiscAmt.Text = Math.Round(totODisc, 2).ToString();
                    txtGrand.Text = "0.00";
                    // Grand total = amount - bill discount + freight + round-off + tax + excise +
                    // cess. A blank or non-numeric field throws, and the catch then shows it and
                    // drops the rest of the recalculation.
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) +
                        Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) +
                        Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtCess.Text)).ToString();

                    float exc, gr;
                    exc = Convert.ToSingle(txtExcise.Text);
                    // Excise, grand total and tax are rounded to 2 places through float, so a
                    // grand total of 1234.567 shows as 1234.57.
                    exc = (float)Math.Round(exc, 2);

                    gr = Convert.ToSingle(txtGrand.Text);
                    gr = (float)Math.Round(gr, 2);

                    txtExcise.Text = exc.ToString();
                    txtGrand.Text = gr.ToString();

                    float roundedTax = Convert.ToSingle(txtTax.Text);
                    roundedTax = (float)Math.Round(roundedTax, 2);

                    txtTax.Text = roundedTax.ToString();
                    //Tax Calculate
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // The detail grids are rebuilt from the Taxes and Excises arrays as they
                        // stand after TaxDetRemove and ExciseDetRemove.
                        if (dgvTaxDetails.Rows.Count > 1)
                        {
                            for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                            {
                                dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                            }
                        }
                        TaxNo = 0;
                        ExcNo = 0;
                        for (int x = 0; x < NoOfTaxes; x++)
                        {
                            if (Convert.ToSingle(Taxes[x, 1]) > 0)
                            {
                                dgvTaxDetails.Rows.Add();
                                dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[x, 0];
                                dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[x, 1];
                                dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[x, 2];
                                dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[x, 3];
                                dgvTaxDetails.Rows[TaxNo].Cells[3].Value = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == Taxes[x, 0]).Select(d => d["TaxPer"].ToString()).First();
                                TaxNo++;
                            }
                        }

                        // Removes every excise detail row except the last before refilling, in the
                        // same way as the tax grid.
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
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Totals could not be recalculated: " + ex.Message, "Delete Product", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region Category-CENV & PROD

        /// <summary>
        /// Recomputes the grand total from the footer boxes with the same formula DelRow uses, then
        /// rounds excise, grand total and tax to 2 places. Failures are swallowed, and if a
        /// conversion in the sum fails, txtGrand stays at 0.00.
        /// </summary>
        private void fillGrandTotal()
        {
            try
            {
                // Set first so that a failed sum leaves 0.00 rather than an old grand total.
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) +
                    Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) +
                    Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtCess.Text)).ToString();

                float exc, gr;
                exc = Convert.ToSingle(txtExcise.Text);
                exc = (float)Math.Round(exc, 2);

                gr = Convert.ToSingle(txtGrand.Text);
                gr = (float)Math.Round(gr, 2);

                txtExcise.Text = exc.ToString();
                txtGrand.Text = gr.ToString();

                float roundedTax = Convert.ToSingle(txtTax.Text);
                roundedTax = (float)Math.Round(roundedTax, 2);

                txtTax.Text = roundedTax.ToString();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Works out bill-wise tax from the sum of the line amounts in column 12 and the tax chosen
        /// in cbTax, then calls fillGrandTotal. Any failure, such as an empty TaxPer from FindCode,
        /// is swallowed and leaves whatever boxes were already written.
        /// </summary>
        private void TaxCalcBillWise()
        {
            try
            {
                // A tax name containing M.R.P. or MRP is treated as tax-inclusive and backed out
                // of the line total.
                if (cbTax.Text.Contains("M.R.P.") || cbTax.Text.Contains("MRP"))
                {
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + SqlText(cbTax.Text) + "'", "mTax");
                    decimal amountTotal = new decimal(0);
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        amountTotal += Convert.ToDecimal(dgv1.Rows[i].Cells[12].Value);
                    }

                    // With a line total of 1180 at 18%, AmtExc = 1180 × 100 / 118 = 1000 and
                    // TaxAmt = 180; the total amount becomes 1000 and the tax 180.
                    decimal AmtExc = amountTotal * 100 / (Convert.ToDecimal(txtTaxPer.Text) + 100);
                    decimal TaxAmt = AmtExc * Convert.ToDecimal(txtTaxPer.Text) / 100;

                    txtTotalAmount.Text = AmtExc.ToString();
                    txtTax.Text = TaxAmt.ToString();

                    // Only the total amount is rounded here; the tax is rounded later by
                    // fillGrandTotal.
                    decimal totAmt = Convert.ToDecimal(txtTotalAmount.Text);
                    totAmt = Math.Round(totAmt, 2);
                    txtTotalAmount.Text = totAmt.ToString();
                    fillGrandTotal();
                }
                else
                {
                    decimal amountTotal = new decimal(0);
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        amountTotal += Convert.ToDecimal(dgv1.Rows[i].Cells[12].Value);
                    }
                    txtTotalAmount.Text = amountTotal.ToString();
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + SqlText(cbTax.Text) + "'", "mTax");

                    // Exclusive tax is charged on total − bill discount + excise; for example 12%
                    // of (1000 − 50 + 0) gives 114.
                    txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)) / 100).ToString();
                    fillGrandTotal();
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion
    }
}
