/*
 * Fills the purchase entry grid dgv1 from pending purchase-order lines or pending replacement
 * lines, and keeps the tax and excise percentage boxes matched to the names picked in their
 * combos. AddinGridFromPendingOrder reads the order grid by cell position and looks up product
 * master data through GeneralClass. It recomputes line amounts and totals, and under the "PROD"
 * tax type it works out tax and excise per line, then rebuilds dgvTaxDetails and dgvExciseDetails
 * from the Taxes and Excises arrays. AddinGridFromPendingRepl matches each ticked row to
 * dtPendingRep, adds zero-priced lines and adds one serial-number row per line. Form fields such
 * as TaxTot, ExcTot, rownotax, rownoexc, CodePrd and SQL are shared state that these methods
 * overwrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class frmPurchase : Form,ICommon
    {
        /// <summary>
        /// Adds one dgv1 row for each dgvOrderDetails row whose quantity cell (index 9) is nonzero.
        /// Order cells are read by position: 1 order number, 2 product, 6 batch, 7 mfg, 8 exp, 10
        /// deal, 11 discount percent, 12 MRP, 13 rate, 14 tax, 15 tax percent, 16 and 17 tax basis
        /// and inclusion, 18, 19 excise percent, 20 and 21 excise basis and inclusion, 22 product
        /// code. These positions must match the order grid's column layout.
        /// </summary>
        private void AddinGridFromPendingOrder()
        {
            // ii walks every order row. jj is the dgv1 row being written: it counts only the order
            // rows that qualify, and rows are addressed as Rows[jj] from index 0 upward.
            int jj = 0,ii=0;

            int i, tt;
            string companyName, unitName;
            // tax_total is declared outside the row loop and is reset only when a rate is present.
            // When a row's rate is null, the total boxes show the sum from the previous row.
            float tax_total = 0, amt1 = 0;
            for (ii = 0; ii < dgvOrderDetails.RowCount; ii++)
            {
                // Convert.ToDecimal turns a null cell into 0, so an empty quantity is skipped like
                // a zero one. Non-numeric text throws FormatException.
                if (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[9].Value) != 0)
                {
                    dgv1.Rows.Add();

                    dgv1.Rows[jj].Cells["DcSr"].Value = (jj + 1).ToString();
                    companyName = "";
                    unitName = "";

                    // Single quotes are doubled so a product code containing an apostrophe stays
                    // inside the SQL literal. This query and the next one read the same V_ProMas
                    // row for two columns.
                    string sel_mfg = "select CompanyMkt from V_ProMas where PrdCode='" +
                        Convert.ToString(dgvOrderDetails.Rows[ii].Cells[22].Value).Replace("'", "''") + "'";
                    companyName = GeneralClass.FindCode(sel_mfg, "V_ProMas");

                    string sel_unit = "select Unit from V_ProMas where PrdCode='" +
                        Convert.ToString(dgvOrderDetails.Rows[ii].Cells[22].Value).Replace("'", "''") + "'";
                    unitName = GeneralClass.FindCode(sel_unit, "V_ProMas");

                    dgv1.Rows[jj].Cells["DcCompany"].Value = companyName;

                    dgv1.Rows[jj].Cells["DcProduct"].Value = dgvOrderDetails.Rows[ii].Cells[2].Value;

                    // The unit is trimmed before it is stored. The company name is stored as
                    // returned.
                    dgv1.Rows[jj].Cells["DcUnit"].Value = unitName.Trim();

                    dgv1.Rows[jj].Cells["DcBatch"].Value = dgvOrderDetails.Rows[ii].Cells[6].Value;

                    dgv1.Rows[jj].Cells["DcMfg"].Value = dgvOrderDetails.Rows[ii].Cells[7].Value;

                    dgv1.Rows[jj].Cells["DcExp"].Value = dgvOrderDetails.Rows[ii].Cells[8].Value;

                    dgv1.Rows[jj].Cells["DcQuantity"].Value = dgvOrderDetails.Rows[ii].Cells[9].Value;

                    dgv1.Rows[jj].Cells["DcQty2"].Value = "0";

                    dgv1.Rows[jj].Cells["DcDeal"].Value = dgvOrderDetails.Rows[ii].Cells[10].Value;

                    dgv1.Rows[jj].Cells["DcDisc"].Value = dgvOrderDetails.Rows[ii].Cells[11].Value;

                    dgv1.Rows[jj].Cells["DcMRP"].Value = dgvOrderDetails.Rows[ii].Cells[12].Value;

                    dgv1.Rows[jj].Cells["DcRates"].Value = dgvOrderDetails.Rows[ii].Cells[13].Value;
                    // Deal, discount and MRP were copied above and are overwritten here so that a
                    // null source becomes "0.00". The rate gets no default, so the null check
                    // below sees the raw cell.
                    if (dgvOrderDetails.Rows[ii].Cells[10].Value == null)
                        dgv1.Rows[jj].Cells["DcDeal"].Value = "0.00";
                    else
                        dgv1.Rows[jj].Cells["DcDeal"].Value = dgvOrderDetails.Rows[ii].Cells[10].Value;

                    if (dgvOrderDetails.Rows[ii].Cells[11].Value == null)
                        dgv1.Rows[jj].Cells["DcDisc"].Value = "0.00";
                    else
                        dgv1.Rows[jj].Cells["DcDisc"].Value = dgvOrderDetails.Rows[ii].Cells[11].Value;


                    if (dgvOrderDetails.Rows[ii].Cells[12].Value == null)
                        dgv1.Rows[jj].Cells["DcMRP"].Value = "0.00";
                    else
                        dgv1.Rows[jj].Cells["DcMRP"].Value = dgvOrderDetails.Rows[ii].Cells[12].Value;

                    dgv1.Rows[jj].Cells["DcOrderNo"].Value = dgvOrderDetails.Rows[ii].Cells[1].Value;
                    
                    // When the new row has a rate, the amount of every row is recomputed, not only
                    // the new one. The loop stops at Rows.Count - 2, so the grid's last row is
                    // left out of the amounts and of tax_total.
                    if (dgv1.Rows[jj].Cells["DcRates"].Value == null)
                        dgv1.Rows[jj].Cells["DcAmt"].Value = "0.00";
                    else
                    {
                        tax_total = 0;
                        for (i = 0; i < dgv1.Rows.Count - 1; i++)
                        {
                            // Amount is quantity × rate less the discount percent, rounded to 2
                            // places as a float. Example: 10 × 25.5 = 255, a 5% discount takes off
                            // 12.75, giving 242.25.
                            amt1 = Convert.ToSingle(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToSingle(dgv1.Rows[i].Cells["DcRates"].Value);
                            amt1 = amt1 - (amt1 * Convert.ToSingle(dgv1.Rows[i].Cells["DcDisc"].Value))/100;

                            amt1 = (float)Math.Round(amt1, 2);

                            dgv1.Rows[i].Cells["DcAmt"].Value = amt1.ToString();

                            tax_total = tax_total + amt1;
                        }
                    }

                    // The total and the grand total both get the plain line sum. No tax or excise
                    // is added in here.
                    txtTotalAmount.Text = tax_total.ToString();
                    txtGrand.Text = tax_total.ToString();

                    dgv1.Rows[jj].Cells["DcTaxPer"].Value = dgvOrderDetails.Rows[ii].Cells[14].Value;

                    // Tax and excise are worked out per line only when the company tax type is
                    // "PROD". Otherwise the else branch zeroes them.
                    if (GeneralClass.CompTaxType == "PROD")
                    {

                        // These labels must equal the texts held in order cells 16, 17, 20 and 21.
                        // CompareTo returns 0 only when the strings compare equal under the
                        // current culture.
                        string lbltaxon = "Trade";
                        string lbltaxmrptype = "M.R.P.";
                        string lbltaxincexc = "Inclusive";
                        string lbltaxincexc1 = "Exclusive";

                        decimal tax = 0;
                        decimal tots = 0;
                        decimal mrpValue = 0;
                        // TaxTot and ExcTot are form fields, reset for each row. A row whose basis
                        // matches none of the four cases keeps base 0 and tax 0.
                        TaxTot = 0;
                        ExcTot = 0;

                        // Trade and Inclusive: the rate already contains tax, so the base is qty ×
                        // rate × 100 / (percent + 100), less discount, and tax is base × percent /
                        // 100. Example: 10 × 112 at 12% gives 1120 × 100 / 112 = 1000 and tax 120.
                        // Cells 16 and 17 must hold values, since ToString is called on them
                        // directly.
                        if (dgvOrderDetails.Rows[ii].Cells[16].Value.ToString().CompareTo(lbltaxon.ToString()) == 0 && dgvOrderDetails.Rows[ii].Cells[17].Value.ToString().CompareTo(lbltaxincexc.ToString()) == 0)
                        {
                            tots = Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[9].Value) *
                                    Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[13].Value) * 100;
                            tots = tots / (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[15].Value) + 100);
                            tots = tots - (tots * (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[11].Value) / 100));
                            tax = tots * (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[15].Value) / 100);

                            TaxTot = tots;
                        }
                        else if (dgvOrderDetails.Rows[ii].Cells[16].Value.ToString().CompareTo(lbltaxon.ToString()) == 0 && dgvOrderDetails.Rows[ii].Cells[17].Value.ToString().CompareTo(lbltaxincexc1.ToString()) == 0)
                        {
                            tots = Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[9].Value) *
                                    Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[13].Value);
                            tots = tots - (tots * (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[11].Value) / 100));
                            tax = tots * (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[15].Value) / 100);

                            TaxTot = tots;
                        }
                        else if (dgvOrderDetails.Rows[ii].Cells[16].Value.ToString().CompareTo(lbltaxmrptype.ToString()) == 0 && dgvOrderDetails.Rows[ii].Cells[17].Value.ToString().CompareTo(lbltaxincexc.ToString()) == 0)
                        {
                            mrpValue = Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[9].Value) *
                                    Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[12].Value);

                            tots = (mrpValue * 100) / (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[15].Value) + 100);
                            tots = tots - (tots * (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[11].Value) / 100));
                            tax = (tots * Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[15].Value)) / 100;

                            TaxTot = tots;
                        }
                        else if (dgvOrderDetails.Rows[ii].Cells[16].Value.ToString().CompareTo(lbltaxmrptype.ToString()) == 0 && dgvOrderDetails.Rows[ii].Cells[17].Value.ToString().CompareTo(lbltaxincexc1.ToString()) == 0)
                        {
                            tots = Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[9].Value) *
                                    Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[12].Value);
                            tots = tots - (tots * (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[11].Value) / 100));
                            tax = (tots * Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[15].Value)) / 100;

                            TaxTot = tots;
                        }

                        // The tax amount and order cell 18 are written to dgv1 by column index (15
                        // and 16), not by column name.
                        dgv1.Rows[jj].Cells[15].Value = tax;
                        dgv1.Rows[jj].Cells[16].Value = dgvOrderDetails.Rows[ii].Cells[18].Value;

                        decimal excise = 0;
                        Decimal excs = 0;

                        // Excise follows the same four cases as tax, with its percent in cell 19
                        // and its basis and inclusion in cells 20 and 21. ExcTot always receives
                        // the base before the percent is applied.
                        if (dgvOrderDetails.Rows[ii].Cells[20].Value.ToString().CompareTo(lbltaxon.ToString()) == 0 && dgvOrderDetails.Rows[ii].Cells[21].Value.ToString().CompareTo(lbltaxincexc.ToString()) == 0)
                        {
                            excs = Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[9].Value) *
                                    Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[13].Value) * 100;
                            excs = excs / (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[19].Value) + 100);
                            excs = excs - (excs * (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[11].Value) / 100));
                            excise = excs * (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[19].Value) / 100);
                            ExcTot = excs;
                        }
                        else if (dgvOrderDetails.Rows[ii].Cells[20].Value.ToString().CompareTo(lbltaxon.ToString()) == 0 && dgvOrderDetails.Rows[ii].Cells[21].Value.ToString().CompareTo(lbltaxincexc1.ToString()) == 0)
                        {
                            excise = Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[9].Value) *
                                    Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[13].Value);
                            excise = excise - (excise * (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[11].Value) / 100));
                            // ExcTot is taken here, before excise is turned from the base into the
                            // excise amount on the next line.
                            ExcTot = excise;
                            excise = (excise * Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[19].Value)) / 100;
                        }
                        else if (dgvOrderDetails.Rows[ii].Cells[20].Value.ToString().CompareTo(lbltaxmrptype.ToString()) == 0 && dgvOrderDetails.Rows[ii].Cells[21].Value.ToString().CompareTo(lbltaxincexc.ToString()) == 0)
                        {
                            mrpValue = Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[9].Value) *
                                    Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[12].Value);

                            excs = (mrpValue * 100) / (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[19].Value) + 100);
                            excs = excs - (excs * (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[11].Value) / 100));
                            excise = (excs * Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[19].Value)) / 100;
                            ExcTot = excs;
                        }
                        else if (dgvOrderDetails.Rows[ii].Cells[20].Value.ToString().CompareTo(lbltaxmrptype.ToString()) == 0 && dgvOrderDetails.Rows[ii].Cells[21].Value.ToString().CompareTo(lbltaxincexc1.ToString()) == 0)
                        {
                            excs = Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[9].Value) *
                                    Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[12].Value);
                            excs = excs - (excs * (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[11].Value) / 100));
                            ExcTot = excs;
                            excise = excs * (Convert.ToDecimal(dgvOrderDetails.Rows[ii].Cells[19].Value) / 100);
                        }
                        dgv1.Rows[jj].Cells["DcExciseAmt"].Value = excise;
                        dgv1.Rows[jj].Cells["DcPrdCode"].Value = dgvOrderDetails.Rows[ii].Cells[22].Value;
                        dgv1.Rows[jj].Cells["DcRemarks1"].Value = "";
                        dgv1.Rows[jj].Cells["DcRemarks2"].Value = "";

                        dgv1.Rows[jj].Cells["DcTaxOnAmt"].Value = TaxTot;
                        dgv1.Rows[jj].Cells["DcExcOnAmt"].Value = ExcTot;


                        dgv1.Rows[jj].Cells["DcBL"].Value = "0";
                        dgv1.Rows[jj].Cells["DcLPL"].Value = "0";
                        dgv1.Rows[jj].Cells["DcMomentFee"].Value = "0";
                        dgv1.Rows[jj].Cells["DcMfgBy"].Value = " ";
                        dgv1.Rows[jj].Cells["DcTradeRate"].Value = txtTradeRate.Text;
                        dgv1.Rows[jj].Cells["DcVatType"].Value = cbTaxOn.Text;
                        dgv1.Rows[jj].Cells["DcStore"].Value = cbStore.Text;

                        // DcFree copies DcQty2, which was set to "0" earlier for every row.
                        dgv1.Rows[jj].Cells["DcFree"].Value = dgv1.Rows[jj].Cells["DcQty2"].Value;

                        amt1 = 0;
                        float exc_total = 0;
                        // This loop covers every dgv1 row, including the last. Convert.ToSingle
                        // turns null into 0, so empty cells add nothing. The boxes are overwritten
                        // for each qualifying order row, so they end with the final sums.
                        for (i = 0; i < dgv1.Rows.Count; i++)
                        {
                            amt1 = amt1 + Convert.ToSingle(dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                            exc_total = exc_total + Convert.ToSingle(dgv1.Rows[i].Cells["DcExciseAmt"].Value);
                        }

                        txtTax.Text = amt1.ToString();
                        txtExcise.Text = exc_total.ToString();

                        // Both row-index fields are set to the row just filled, immediately before
                        // the two detail methods run. This happens once per qualifying order row.
                        rownotax = jj;
                        rownoexc = jj;

                        TaxDetailsAgOrder();
                        ExciseDetailsAgOrder();
                    }
                    else
                    {
                        // Outside "PROD", tax and excise amounts and bases are zero. DcFree is
                        // copied from dgv1 cell 8 by index.
                        dgv1.Rows[jj].Cells["DcTaxAmt"].Value = 0;
                        dgv1.Rows[jj].Cells["DcExciseAmt"].Value = 0;
                        dgv1.Rows[jj].Cells["DcPrdCode"].Value = dgvOrderDetails.Rows[ii].Cells[22].Value;
                        dgv1.Rows[jj].Cells["DcRemarks1"].Value = "";
                        dgv1.Rows[jj].Cells["DcRemarks2"].Value = "";

                        dgv1.Rows[jj].Cells["DcTaxOnAmt"].Value = 0;
                        dgv1.Rows[jj].Cells["DcExcOnAmt"].Value = 0;
                        dgv1.Rows[jj].Cells["DcBL"].Value = "0";
                        dgv1.Rows[jj].Cells["DcLPL"].Value = "0";
                        dgv1.Rows[jj].Cells["DcMomentFee"].Value = "0";
                        dgv1.Rows[jj].Cells["DcMfgBy"].Value = " ";
                        dgv1.Rows[jj].Cells["DcTradeRate"].Value = txtTradeRate.Text;
                        dgv1.Rows[jj].Cells["DcVatType"].Value = cbTaxOn.Text;
                        dgv1.Rows[jj].Cells["DcStore"].Value = cbStore.Text;
                        dgv1.Rows[jj].Cells["DcFree"].Value = dgv1.Rows[jj].Cells[8].Value;
                    }

                    //prodmast
                    CodePrd = dgvOrderDetails.Rows[ii].Cells[22].Value.ToString();
                    // CodePrd and SQL are form fields overwritten for each row. The column order
                    // of this SELECT gives the indexes used below: 4 QtyBox, 6 Category, 7
                    // SerialNo. Rows[0] throws IndexOutOfRangeException when the product code has
                    // no master row.
                    SQL = " Select CompanyMkt,Product,PackSize,Unit,QtyBox,QtyCase,Category,SerialNo from V_ProMas where PrdCode='" + CodePrd.Replace("'", "''") + "' ";
                    DataTable dr = GeneralClass.SelectionQuery(SQL);
                    dgv1.Rows[jj].Cells["DcCategory"].Value = dr.Rows[0][6].ToString();
                    dgv1.Rows[jj].Cells["DcDiscRs"].Value = 0.0;
                    dgv1.Rows[jj].Cells["DcQtyInBox"].Value = dr.Rows[0][4].ToString();
                    dgv1.Rows[jj].Cells["DcSerNoReq"].Value = dr.Rows[0][7].ToString();

                    dgv1.Rows[jj].Cells["DcCashDiscAmt"].Value = 0;
                    dgv1.Rows[jj].Cells["DcOtherDiscAmt"].Value = 0;
                    dgv1.Rows[jj].Cells["DcEntryType"].Value = "Purchase";
                    dgv1.Rows[jj].Cells["DcCessAmt"].Value = 0;
                    dgv1.Rows[jj].Cells["DcDisc2"].Value = 0;
                    dgv1.Rows[jj].Cells["DcDisc3"].Value = 0;

                    // The current values of the vehicle-detail controls are copied into every
                    // added row alike. The two validity dates are written as dd/MM/yyyy text.
                    dgv1.Rows[jj].Cells["DcEngineNo"].Value = this.txtEngineNo.Text;
                    dgv1.Rows[jj].Cells["DcChesisNo"].Value = this.txtChesisNo.Text;

                    dgv1.Rows[jj].Cells["DcInsuranceNo"].Value = this.txtInsuranceNo.Text;
                    dgv1.Rows[jj].Cells["DcPermitNo"].Value = this.txtPermitNo.Text;
                    dgv1.Rows[jj].Cells["DcPermitValidUpto"].Value = this.dtpPermitValidUpto.Value.ToString("dd/MM/yyyy");

                    dgv1.Rows[jj].Cells["DcPollutionCertificateNo"].Value = this.txtPolluCertifNo.Text;
                    dgv1.Rows[jj].Cells["DcOwnerName"].Value = this.cbOwnerName.Text;
                    dgv1.Rows[jj].Cells["DcOwnerIdNo"].Value = this.txtIdNo.Text;

                    dgv1.Rows[jj].Cells["DcAadharNo"].Value = this.txtAadharNo.Text;
                    dgv1.Rows[jj].Cells["DcDLNo"].Value = this.txtDLNo.Text;
                    dgv1.Rows[jj].Cells["DcOwnerSrNo"].Value = this.txtSrNoOfOwner.Text;
                    dgv1.Rows[jj].Cells["DcMeterReading"].Value = this.txtMeterReading.Text;
                    dgv1.Rows[jj].Cells["DcInsuranceValidUpto"].Value = this.dtpInsuranceValidUpto.Value.ToString("dd/MM/yyyy");

                    dgv1.Rows[jj].Cells["DcMakeYear"].Value = this.txtMakeYear.Text;
                    dgv1.Rows[jj].Cells["DcColor"].Value = this.txtColor.Text;
                    // jj advances only when a row was actually added, so skipped order rows leave
                    // no gaps.
                    jj++;
                }
            }

            
            // After all rows are added, and only under "PROD", the tax and excise summary grids
            // are rebuilt from the Taxes and Excises arrays.
            if (GeneralClass.CompTaxType == "PROD")
            {
                // Rows are removed from index tt - 1 down to 0, so the grid's last row stays and
                // removals never shift an index the loop still needs. Example: with 4 rows,
                // indexes 2, 1 and 0 are removed and one row is left.
                tt = dgvTaxDetails.Rows.Count - 1;
                TaxNo = 0;
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    for (i = tt - 1; i >= 0; i += -1)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }

                // Each of the NoOfTaxes entries whose column 1 is above zero becomes one row.
                // TaxNo is both the count of rows added and the index of the next row. Cell 3 is
                // left unset and cell 4 is set to 0.
                for (i = 0; i < NoOfTaxes; i++)
                {
                    if (Convert.ToSingle(Taxes[i, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                        dgvTaxDetails.Rows[TaxNo].Cells[4].Value = 0;
                        TaxNo = TaxNo + 1;
                    }
                }

                // Removal works as for the tax grid, from Count - 2 down to 0, keeping the last
                // row.
                if (dgvExciseDetails.Rows.Count > 1)
                {
                    for (i = dgvExciseDetails.Rows.Count - 2; i >= 0; i += -1)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                    }
                }

                ExcNo = 0;
                
                // Entries of Excises whose column 1 is zero or less are skipped. ExcNo indexes the
                // rows added in the same way TaxNo does.
                for (i = 0; i < NoOfExcise; i++)
                {
                    if (Convert.ToSingle(Excises[i, 1]) > 0)
                    {
                        dgvExciseDetails.Rows.Add();
                        dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[i, 0];
                        dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[i, 1];
                        dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[i, 2];
                        ExcNo = ExcNo + 1;
                    }                  
                } //end of for-loop
             }

        }
        /// <summary>
        /// For each ticked dgvOrderDetails row (check cell 0), adds a dgv1 row built from the
        /// pending replacement data dtPendingRep rather than from the order cells. Rates, amounts,
        /// tax and excise amounts are zero, and the tax and excise names go into the percent
        /// columns. Each added line also gets a matching row in dgvSerialNoS.
        /// </summary>
        private void AddinGridFromPendingRepl()
        {
            // The inward-number column is added only when it is absent, so repeated calls leave a
            // single such column.
            if (!dgvSerialNoS.Columns.Contains("RprInwardNo"))
            {
                dgvSerialNoS.Columns.Add("RprInwardNo", "Inward No");
            }
            // j starts at Rows.Count - 1, taken before the first Add, and moves by one for each
            // added row. Each new line is written at Rows[j].
            int j = dgv1.Rows.Count - 1;
            for (int i = 0; i < dgvOrderDetails.RowCount; i++)
            {
                // Convert.ToBoolean turns null into false, so unticked and empty check cells are
                // skipped.
                if (Convert.ToBoolean(dgvOrderDetails.Rows[i].Cells[0].Value))
                {
                    dgv1.Rows.Add();
                    // The pending line of the ticked row: its inward number, product and batch
                    // (cells 1, 2 and 5), as one receipt may hold several items.
                    var r = dtPendingRep.AsEnumerable().Where(d => d["RprInwardNo"].ToString() == dgvOrderDetails.Rows[i].Cells[1].Value.ToString() && d["RprPrdCode"].ToString() == dgvOrderDetails.Rows[i].Cells[2].Value.ToString() && d["RprBatch"].ToString() == dgvOrderDetails.Rows[i].Cells[5].Value.ToString()).Single();
                    // Single above throws when no pending line, or more than one, matches the key.
                    // The serial number is RowCount - 1, counted after the Add.
                    dgv1.Rows[j].Cells["DcSr"].Value = dgv1.RowCount - 1;
                    dgv1.Rows[j].Cells["DcCompany"].Value = r["CompanyMkt"].ToString();
                    dgv1.Rows[j].Cells["DcProduct"].Value = r["Product"].ToString() + " - " + r["PackSize"].ToString();
                    dgv1.Rows[j].Cells["DcUnit"].Value = "";
                    dgv1.Rows[j].Cells["DcBatch"].Value = r["RprBatch"].ToString();
                    // Mfg and expiry are shown as month/year. Convert.ToDateTime throws
                    // InvalidCastException on a DBNull value.
                    dgv1.Rows[j].Cells["DcMfg"].Value = Convert.ToDateTime(r["RprMfg"]).ToString("MM/yyyy");
                    dgv1.Rows[j].Cells["DcExp"].Value = Convert.ToDateTime(r["RprExp"]).ToString("MM/yyyy");
                    dgv1.Rows[j].Cells["DcQuantity"].Value = r["Qty"].ToString();
                    dgv1.Rows[j].Cells["DcQty2"].Value = "0";
                    dgv1.Rows[j].Cells["DcDeal"].Value = "0";
                    dgv1.Rows[j].Cells["DcDisc"].Value = "0";
                    dgv1.Rows[j].Cells["DcMRP"].Value = r["RprMRP"].ToString();
                    dgv1.Rows[j].Cells["DcRates"].Value = "0";
                    dgv1.Rows[j].Cells["DcAmt"].Value = "0";
                    dgv1.Rows[j].Cells["DcTaxPer"].Value = r["TaxName"].ToString();
                    dgv1.Rows[j].Cells["DcTaxAmt"].Value = "0";
                    dgv1.Rows[j].Cells["DcExcisePer"].Value = r["ExciseName"].ToString();
                    dgv1.Rows[j].Cells["DcExciseAmt"].Value = "0";
                    dgv1.Rows[j].Cells["DcPrdCode"].Value = r["RprPrdCode"].ToString();
                    dgv1.Rows[j].Cells["DcRemarks1"].Value = " ";
                    dgv1.Rows[j].Cells["DcRemarks2"].Value = " ";
                    dgv1.Rows[j].Cells["DcOrderNo"].Value = dgvOrderDetails.Rows[i].Cells[1].Value.ToString();
                    dgv1.Rows[j].Cells["DcTaxOnAmt"].Value = "0";
                    dgv1.Rows[j].Cells["DcExcOnAmt"].Value = "0";
                    dgv1.Rows[j].Cells["DcBL"].Value = "0";
                    dgv1.Rows[j].Cells["DcLPL"].Value = "0";
                    dgv1.Rows[j].Cells["DcMfgBy"].Value = " ";
                    dgv1.Rows[j].Cells["DcMomentFee"].Value = "0";
                    dgv1.Rows[j].Cells["DcTradeRate"].Value = "0";
                    dgv1.Rows[j].Cells["DcVatType"].Value = r["RprVatType"].ToString();
                    // First throws if no store has the received line's store code. The same holds
                    // for the product lookups below when the code is missing from dtProdMast.
                    dgv1.Rows[j].Cells["DcStore"].Value = dtStores.AsEnumerable().Where(a => a["StorCode"].ToString() == r["RprStoreCode"].ToString()).Select(d => d["Store"].ToString()).First();
                    dgv1.Rows[j].Cells["DcFree"].Value = "0";
                    dgv1.Rows[j].Cells["DcCategory"].Value = " ";
                    dgv1.Rows[j].Cells["DcDiscRs"].Value = "0";
                    // QtyInBox is stored as a float, while SerialNo stays text. Both come from the
                    // first dtProdMast row with the line's product code.
                    dgv1.Rows[j].Cells["DcQtyInBox"].Value = Convert.ToSingle(dtProdMast.AsEnumerable().Where(d => d["PrdCode"].ToString() == r["RprPrdCode"].ToString()).Select(d => d["QtyBox"]).First());
                    dgv1.Rows[j].Cells["DcSerNoReq"].Value = dtProdMast.AsEnumerable().Where(d => d["PrdCode"].ToString() == r["RprPrdCode"].ToString()).Select(d => d["SerialNo"].ToString()).First();
                    dgv1.Rows[j].Cells["DcCashDiscAmt"].Value = 0;
                    dgv1.Rows[j].Cells["DcOtherDiscAmt"].Value = 0;
                    dgv1.Rows[j].Cells["DcEntryType"].Value = "Purchase";
                    dgv1.Rows[j].Cells["DcCessAmt"].Value = 0;
                    dgv1.Rows[j].Cells["DcDisc2"].Value = 0;
                    dgv1.Rows[j].Cells["DcDisc3"].Value = 0;
                    // Date of sale is set to the fixed text "1900-01-01".
                    dgv1.Rows[j].Cells["DcDateOfSale"].Value = "1900-01-01";

                    // RowCount is read after the Add, so the serial grid's first cell numbers its
                    // rows from 1. Cell 4 takes the inward number, the same value as DcOrderNo.
                    dgvSerialNoS.Rows.Add();
                    dgvSerialNoS.Rows[dgvSerialNoS.RowCount - 1].Cells[0].Value = dgvSerialNoS.RowCount.ToString();
                    dgvSerialNoS.Rows[dgvSerialNoS.RowCount - 1].Cells[1].Value = r["Product"].ToString() + " - " + r["PackSize"].ToString();
                    dgvSerialNoS.Rows[dgvSerialNoS.RowCount - 1].Cells[2].Value = r["RprBatch"].ToString();
                    dgvSerialNoS.Rows[dgvSerialNoS.RowCount - 1].Cells[3].Value = r["RprPrdCode"].ToString();
                    dgvSerialNoS.Rows[dgvSerialNoS.RowCount - 1].Cells[4].Value = dgvOrderDetails.Rows[i].Cells[1].Value.ToString();
                    j++;
                }
            }

        }

        /// <summary>
        /// The lookup runs only when a list item is selected, and it matches on the combo's Text.
        /// First throws InvalidOperationException if no TaxName equals that text. With no
        /// selection, a message is shown and focus still leaves the combo.
        /// </summary>
        private void cbProductTax_Leave(object sender, EventArgs e)
        {
            if (cbProductTax.SelectedIndex >= 0)
                txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => d["TaxPer"].ToString()).First();            
            else
                MessageBox.Show("Please Select Tax Properly");
        }
        
        /// <summary>
        /// Blank text skips the lookup. Any non-blank name resets the excise basis to Trade and
        /// Exclusive each time the combo loses focus, replacing what was chosen before.
        /// </summary>
        private void cbProductExcise_Leave(object sender, EventArgs e)
        {
            if (cbProductExcise.Text.Trim() != "")
            {
                this.txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["TaxPer"].ToString()).First();
                this.cbExciseOn.Text = "Trade";
                this.cbExciseMRPType.Text = "Exclusive";
            }
        }
        
        /// <summary>
        /// There is no selection guard here, so First throws when the Text matches no TaxName. A
        /// name containing "M.R.P." or "MRP" (case-sensitive) sets M.R.P. and Inclusive; any other
        /// name sets Trade and Exclusive. cbTaxOn's text is what AddinGridFromPendingOrder copies
        /// into DcVatType.
        /// </summary>
        private void cbProductTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => d["TaxPer"].ToString()).First();
            if (cbProductTax.Text.Contains("M.R.P.") || cbProductTax.Text.Contains("MRP"))                        
            {
                cbTaxOn.Text = "M.R.P.";
                cbTaxMrpType.Text = "Inclusive";     
            }
            else
            {
                cbTaxOn.Text = "Trade";
                this.cbTaxMrpType.Text = "Exclusive";
                
            }            
        }

        /// <summary>
        /// Only the percent is refreshed here; the excise basis combos are not touched. First
        /// throws when the name has no match in dtExcMasters.
        /// </summary>
        private void cbProductExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["TaxPer"].ToString()).First();
        }

    }
}
