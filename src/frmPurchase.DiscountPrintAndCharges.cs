/*
 * Drives the keyboard flow, recalculation and printing of the purchase entry form. A Return key in
 * one box usually moves focus to the next box and sometimes starts a recalculation.
 * CashOtherDiscCalcForProdWiseTax rebuilds each item row of dgv1 (net amount, cash and other
 * discount, tax and excise) and writes the totals back into the text boxes.
 * cbTaxOtherCharges_KeyDown then reads the per-row tax base and tax cells written by that pass to
 * regroup tax by tax name, together with the other-charge rows. cbPrintFormat_KeyDown opens a
 * report form or sends a Crystal Reports document to a chosen printer.
 */
using CrystalDecisions.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.InteropServices;

namespace DRATAVIO
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]

    public partial class frmPurchase : Form, ICommon
    {
        #region Events

        /// <summary>
        /// Resets the check box's text colour when focus leaves it.
        /// </summary>
        private void chbAgOrder_Leave(object sender, EventArgs e)
        {
            chbAgOrder.ForeColor = Color.Black;
        }

        /// <summary>
        /// Refreshes the bill number sub-series when the series changes.
        /// </summary>
        private void cbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {

            // StatusCheck suppresses the refresh, so setting cbSeries from code while the flag is
            // true does not reload the sub-series.
            if (StatusCheck == true) return;
            fillBillNoSubSeries();


        }

        private void cbSeries_Leave(object sender, EventArgs e)
        {

            if (StatusCheck == true) return;
            fillBillNoSubSeries();


        }

        /// <summary>
        /// Turns a bill discount amount into a percentage on Enter, then filters keystrokes so the
        /// box only takes a signed decimal with at most two places.
        /// </summary>
        private void txtDiscountBill_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            // Enter is handled before the character filter below; Enter is a control character, so
            // the filter never blocks it.
            if ((e.KeyChar == (char)Keys.Enter))
            {
                cbOther.Focus();
                // A zero discount skips the recalculation. The text must parse as a decimal here,
                // or Convert.ToDecimal throws.
                if (Convert.ToDecimal(txtDiscountBill.Text) != 0)
                {

                    // Percentage is discount * 100 / total: a discount of 50 on a total of 400
                    // gives 12.5. The next line rounds it to two places before DiscCalc reads it.
                    txtDiscountPer.Text = (Convert.ToDecimal(txtDiscountBill.Text) * 100 / Convert.ToDecimal(txtTotalAmount.Text)).ToString();
                    txtDiscountPer.Text = Math.Round(Convert.ToDecimal(txtDiscountPer.Text), 2).ToString();

                    DiscCalc();
                }
            }


            // Everything except control keys, digits, '.' and '-' is swallowed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }

            // Only one minus sign is allowed, although the check does not force it to be the first
            // character.
            if ((e.KeyChar == '-') && ((sender as TextBox).Text.IndexOf('-') > -1))
            {
                e.Handled = true;
            }



            // Applies only when nothing is selected, because typing over a selection replaces text
            // and may not add a third decimal place.
            if (!char.IsControl(e.KeyChar) & (txtDiscountBill.SelectionLength == 0))
            {

                // Measures from the point to the end of the text: for "12.34" the tail ".34" has
                // length 3, so further digits are blocked wherever the caret is.
                if (txtDiscountBill.Text.IndexOf('.') > -1 && txtDiscountBill.Text.Substring(txtDiscountBill.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }


        }




        /// <summary>
        /// Return moves focus forward along one of three paths. Up hides the product details tab
        /// and goes back to txtRate.
        /// </summary>
        private void txtTradeRate_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyData == Keys.Return)
            {
                // When the rupee discount box is shown it takes focus next. Otherwise a bill-wise
                // tax company skips the product tax box and goes to the manufacturer.
                if (txtDiscInRs.Visible == true)
                {
                    txtDiscInRs.Focus();
                }
                else if (GeneralClass.CompTaxType == "BILL")
                {
                    cbMfgBy.Focus();
                }
                else
                {
                    cbProductTax.Focus();
                }
            }
            else if (e.KeyData == Keys.Up)
            {
                tabConProdDetails.Visible = false;
                txtRate.Focus();
            }

        }


        /// <summary>
        /// Return in the excise box recalculates the grand total from the current values.
        /// </summary>
        private void txtExcise_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                GrandCalc();
            }
        }



        #region For Product Wise Tax

        /// <summary>
        /// Recomputes every item row of dgv1 in one pass. For each row it works out the net amount
        /// after line discounts, then the cash and other discount amounts, and for product-wise tax
        /// companies the row's tax and excise. It then writes the totals to the text boxes. The
        /// amount field is reset and rebuilt as the sum of the row net amounts.
        /// </summary>
        private void CashOtherDiscCalcForProdWiseTax()
        {
            amount = 0;
            decimal CashDisAmt = 0, OtherDiscAmt = 0, Amt11;

            // Stops before the last grid row, so that row is never read or written.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                decimal Qty, DisAmt;

                Qty = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value);
                DisAmt = 0;
                // Gross is rate * qty, less the line percent, less the line rupee discount. Rate
                // 10 and qty 10 give 100; 10% off gives 90; less 5 gives 85.
                DisAmt = Convert.ToDecimal(dgv1.Rows[i].Cells["DcRates"].Value) * Qty;
                DisAmt = DisAmt - (DisAmt * Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc"].Value) / 100);
                DisAmt = DisAmt - Convert.ToDecimal(dgv1.Rows[i].Cells["DcDiscRs"].Value);
                dgv1.Rows[i].Cells["DcAmt"].Value = DisAmt.ToString();

                Amt11 = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                decimal amt1;

                // Cash discount applies to the line net. Continuing the example, 2% of 85 is 1.70,
                // leaving 83.30 in DcAmt.
                amt1 = Amt11 * Convert.ToDecimal(txtCashDiscPer.Text) / 100;
                dgv1.Rows[i].Cells["DcAmt"].Value = Amt11 - amt1;
                dgv1.Rows[i].Cells["DcCashDiscAmt"].Value = amt1;
                CashDisAmt = CashDisAmt + amt1;

                Amt11 = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                // Other discount compounds on the amount already reduced by cash discount: 1% of
                // 83.30 is 0.833, leaving 82.467.
                amt1 = Amt11 * Convert.ToDecimal(txtOtherDiscPer.Text) / 100;
                dgv1.Rows[i].Cells["DcAmt"].Value = Amt11 - amt1;
                dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value = amt1;
                OtherDiscAmt = OtherDiscAmt + amt1;


                // The row is added to amount before tax. The inclusive branches below then
                // subtract the tax they back out, so amount stays in step with DcAmt.
                amount = amount + Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);


                // fillProductDetails runs for the row's product code before the tax and excise
                // percent cells are copied from cbProductTax and cbProductExcise.
                fillProductDetails(dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString());
                dgv1.Rows[i].Cells["DcTaxPer"].Value = cbProductTax.Text;
                dgv1.Rows[i].Cells["DcExcisePer"].Value = cbProductExcise.Text;

                // Tax and excise per row are only computed for product-wise tax companies.
                // Bill-wise tax is handled after the loop.
                if (GeneralClass.CompTaxType == "PROD")
                {

                    TaxT = 0;
                    TaxTo = 0;

                    // Tax included in the trade amount is backed out: 118 at 18% gives a base of
                    // 118 * 100 / 118 = 100 and a tax of 18. DcAmt then drops to 100.
                    if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                    {
                        TaxTo = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) * 100 / (Convert.ToDecimal(txtProductTax.Text) + 100);
                        TaxT = TaxTo * (Convert.ToDecimal(txtProductTax.Text) / 100);
                        TaxTot = TaxTo;

                        dgv1.Rows[i].Cells["DcAmt"].Value = (Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) - TaxT);
                        amount = amount - TaxT;

                    }
                    else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                    {
                        // Exclusive trade tax sits on top of the net amount, so DcAmt and amount
                        // are left unchanged.
                        TaxT = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) * Convert.ToDecimal(txtProductTax.Text) / 100;
                        TaxTo = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                        TaxTot = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);

                    }
                    else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                    {
                        // For RTL companies the MRP value (qty * MRP, less the line discount
                        // percent) has its included tax backed out and subtracted from DcAmt and
                        // amount. For other companies the tax is only recorded and DcAmt is
                        // untouched.
                        if (GeneralClass.CompType == "RTL")
                        {
                            decimal MRPAmt;
                            MRPAmt = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcMRP"].Value);
                            MRPAmt -= MRPAmt * (Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc"].Value) / 100);
                            TaxTo = MRPAmt * 100 / (Convert.ToDecimal(txtProductTax.Text) + 100);
                            TaxT = TaxTo * Convert.ToDecimal(txtProductTax.Text) / 100;
                            TaxTot = TaxTo;

                            dgv1.Rows[i].Cells["DcAmt"].Value = (Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) - TaxT);
                            amount = amount - TaxT;
                        }
                        else
                        {
                            decimal MRPAmt;
                            MRPAmt = 0;
                            // The choice reads the form's txtFree box, not the row. When it has no
                            // "+", the DcQty2 quantity is counted in the MRP value as well.
                            if (txtFree.Text.Trim().Contains("+") == true)
                                MRPAmt = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcMRP"].Value);
                            else
                                MRPAmt = (Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value)) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcMRP"].Value);
                            TaxTo = MRPAmt * 100 / (Convert.ToDecimal(txtProductTax.Text) + 100);
                            TaxT = TaxTo * Convert.ToDecimal(txtProductTax.Text) / 100;
                            TaxTot = TaxTo;
                        }
                    }
                    else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                    {
                        // MRP-exclusive tax is charged on qty * MRP less the line discount
                        // percent. DcAmt is not changed.
                        decimal MRPAmt;
                        MRPAmt = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcMRP"].Value);
                        MRPAmt -= MRPAmt * (Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc"].Value) / 100);
                        TaxT = MRPAmt * (Convert.ToDecimal(txtProductTax.Text) / 100);
                        TaxTot = MRPAmt;
                        TaxTo = MRPAmt;

                    }

                    // If no tax-on and type combination matched, TaxT and TaxTo stay at the 0 set
                    // above.
                    dgv1.Rows[i].Cells["DcTaxAmt"].Value = TaxT;


                    // Excise follows the same four cases as tax but never reduces DcAmt or amount.
                    excT = 0; excTo = 0;

                    // Trade-inclusive excise is backed out of the row net, which by now is the
                    // amount after any tax deduction above.
                    if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                    {
                        excTo = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) * 100 / (Convert.ToDecimal(txtProductExcise.Text) + 100);
                        excT = excTo * (Convert.ToDecimal(txtProductExcise.Text) / 100);
                        ExcTot = excTo;
                    }
                    else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                    {
                        excT = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) * Convert.ToDecimal(txtProductExcise.Text) / 100;
                        ExcTot = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                        excTo = ExcTot;

                    }
                    else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                    {
                        // Unlike the tax branches, the MRP excise cases do not apply the line
                        // discount percent to qty * MRP.
                        decimal MRPAmt;
                        MRPAmt = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcMRP"].Value);
                        excTo = MRPAmt * 100 / (Convert.ToDecimal(txtProductExcise.Text) + 100);
                        excT = excTo * Convert.ToDecimal(txtProductExcise.Text) / 100;
                        ExcTot = excTo;
                    }
                    else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                    {
                        decimal MRPAmt;

                        MRPAmt = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcMRP"].Value);
                        excT = MRPAmt * (Convert.ToDecimal(txtProductExcise.Text) / 100);
                        ExcTot = MRPAmt;
                        excTo = MRPAmt;

                    }

                    // DcTaxOnAmt and DcExcOnAmt hold the taxable bases that
                    // cbTaxOtherCharges_KeyDown later sums per tax name.
                    dgv1.Rows[i].Cells["DcExciseAmt"].Value = excT;
                    dgv1.Rows[i].Cells["DcTaxOnAmt"].Value = TaxTo;
                    dgv1.Rows[i].Cells["DcExcOnAmt"].Value = excTo;


                    decimal txtTax1, txtTax11;

                    txtTax1 = 0;
                    txtTax11 = 0;

                    // Sums tax and excise over all rows on every pass. Rows after i still hold
                    // their values from before this recalculation until the loop reaches them.
                    for (int k = 0; k < dgv1.Rows.Count - 1; k++)
                    {
                        txtTax1 += Convert.ToDecimal(dgv1.Rows[k].Cells["DcTaxAmt"].Value);
                        txtTax11 += Convert.ToDecimal(dgv1.Rows[k].Cells["DcExciseAmt"].Value);
                    }

                    txtTax.Text = txtTax1.ToString();

                    txtExcise.Text = txtTax11.ToString();
                    // rownotax and rownoexc tell TaxDetails and ExciseDetails which row was just
                    // recalculated.
                    rownotax = i;
                    rownoexc = i;

                    TaxDetails();
                    ExciseDetails();


                    // Removes rows from the end backwards, starting before the last row, so the
                    // indexes still to be removed stay valid.
                    if (dgvTaxDetails.Rows.Count > 1)
                    {
                        for (int k = dgvTaxDetails.Rows.Count - 2; k >= 0; k--)
                        {
                            dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[k]);
                        }
                    }
                    TaxNo = 0;
                    ExcNo = 0;


                    // Only tax slots with a base above zero get a row; TaxNo counts the rows
                    // added.
                    for (int x = 0; x < NoOfTaxes; x++)
                    {
                        if (Convert.ToSingle(Taxes[x, 1]) > 0)
                        {
                            dgvTaxDetails.Rows.Add();
                            dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[x, 0];
                            dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[x, 1];
                            dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[x, 2];
                            // Looks up the percent in dtTaxMasters by matching TaxName against the
                            // slot's fourth entry. First throws InvalidOperationException when
                            // nothing matches.
                            dgvTaxDetails.Rows[TaxNo].Cells[3].Value = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == Taxes[x, 3]).Select(d => d["TaxPer"].ToString()).First();
                            dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[x, 3];

                            TaxNo++;
                        }
                    }

                    //Excise
                    if (dgvExciseDetails.Rows.Count > 1)
                    {
                        // Same backwards clearing for the excise grid, then slots with a positive
                        // base are copied in three columns.
                        for (int k = dgvExciseDetails.Rows.Count - 2; k >= 0; k--)
                        {
                            dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[k]);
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
            // After the loop the total holds the net of all rows. Cash and other discount totals
            // are shown rounded to two places, while txtTotalAmount keeps full precision.
            txtTotalAmount.Text = amount.ToString();
            txtCashDiscAmt.Text = Math.Round(CashDisAmt, 2).ToString();
            txtOtherDiscAmt.Text = Math.Round(OtherDiscAmt, 2).ToString();
            txtGrand.Text = amount.ToString();

            // Bill-wise tax: excise is charged on total less bill discount, and tax on that amount
            // plus excise. With a total of 1000 and a discount of 100, 10% excise is 90 and 5% tax
            // is 5% of 990, which is 49.5.
            if (GeneralClass.CompTaxType == "BILL")
            {
                txtExcisePer.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["TaxPer"].ToString()).First();
                txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) / 100).ToString();

                txtTaxPer.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxPer"].ToString()).First();
                txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * ((Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) + Convert.ToDecimal(txtExcise.Text)) / 100).ToString();

                TaxCalcBillWise();

            }
            else
            {
                // Excise is rounded before the grand total uses it, but tax is rounded only
                // afterwards. The grand total therefore uses the unrounded tax and is itself
                // rounded to two places at the end.
                decimal exc = Convert.ToDecimal(txtExcise.Text);
                exc = Math.Round(exc, 2);
                txtExcise.Text = exc.ToString();

                txtGrand.Text = "0.00";
                // Grand total adds freight, other, misc, round-off, tax and excise to the net
                // total. Every box must hold a parseable number.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();

                decimal tax = Convert.ToDecimal(txtTax.Text);
                tax = Math.Round(tax, 2);
                txtTax.Text = tax.ToString();

                decimal grand = Convert.ToDecimal(txtGrand.Text);
                grand = Math.Round(grand, 2);
                txtGrand.Text = grand.ToString();
            }

        }

        #endregion


        /// <summary>
        /// Return in the cash discount box just moves on. The recalculation starts from the other
        /// discount box.
        /// </summary>
        private void txtCashDiscPer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtOtherDiscPer.Focus();
            }
        }

        private void txtOtherDiscPer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Focus moves first, then both discount percents are applied to every row.
                txtDiscountPer.Focus();
                CashOtherDiscCalcForProdWiseTax();
            }
        }



        /// <summary>
        /// Closes the entry type panel and continues to the company box.
        /// </summary>
        private void cbEntryType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                pnlEntryType.Visible = false;
                cbCompany.Focus();
            }
        }

        /// <summary>
        /// An empty or blank cess box is set to "0".
        /// </summary>
        private void txtCess_Leave(object sender, EventArgs e)
        {
            if (txtCess.Text.Trim() == "")
            {
                txtCess.Text = "0";
            }
        }

        private void pnlParty_Paint(object sender, PaintEventArgs e)
        {

        }


        /// <summary>
        /// Prints or previews the current document in the format chosen in cbPrintFormat.
        /// </summary>
        private void cbPrintFormat_KeyDown(object sender, KeyEventArgs e)
        {
            // EnterKeyPressedForPrint blocks another Return from starting a second print while one
            // is being handled; each branch that finishes resets it.
            if (e.KeyData == Keys.Return && EnterKeyPressedForPrint == false)
            {
                EnterKeyPressedForPrint = true;

                CrystalDecisions.CrystalReports.Engine.Database dbs;
                CrystalDecisions.CrystalReports.Engine.Tables alltables;
                string printerName;
                // One connection, built from the application's server, database and credentials,
                // is applied to every table of the loaded report.
                CrystalDecisions.Shared.ConnectionInfo connectionInfo =
              new CrystalDecisions.Shared.ConnectionInfo();
                connectionInfo.ServerName = GeneralClass.ServerNameReport;
                connectionInfo.DatabaseName = GeneralClass.DataBaseName;
                connectionInfo.UserID = GeneralClass.DataBaseUser;
                connectionInfo.Password = GeneralClass.DataBasePassword;

                // The form header decides between purchase documents and replacement documents.
                if (lblHeader.Text.Trim().CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                {

                    switch (cbPrintFormat.SelectedIndex)
                    {
                        // Index 0 opens the voucher report form as a child of the same MDI parent,
                        // with the voucher name set to Purchase first.
                        case 0:
                            GeneralClass.RepVoucName = "Purchase";
                            RptVouchers rvs = new RptVouchers();
                            rvs.MdiParent = MdiParent;
                            rvs.Show();
                            EnterKeyPressedForPrint = false;
                            break;
                        case 1:                           

                            string type = "";


                            // Index 1 prints directly. Nothing is printed unless the user confirms
                            // the print dialog.
                            printDialog1.Document = printDocument1;

                            if (printDialog1.ShowDialog() == DialogResult.OK)
                            {

                                // The single quotes make the value a string literal inside the
                                // Crystal formula field PrintType.
                                type = "'ORIGINAL'";

                                printerName = printDocument1.PrinterSettings.PrinterName;

                                var a = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                a.Load("Purchase.rpt");

                                a.DataDefinition.FormulaFields["PrintType"].Text = type;

                                dbs = a.Database;
                                alltables = dbs.Tables;

                                // Each table's own LogOnInfo is taken, given the shared connection
                                // and applied back.
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in alltables)
                                {
                                    CrystalDecisions.Shared.TableLogOnInfo tableLogOnInfo = table.LogOnInfo;
                                    tableLogOnInfo.ConnectionInfo = connectionInfo;
                                    table.ApplyLogOnInfo(tableLogOnInfo);
                                }


                                // Restricts the report to the inward number held in
                                // GeneralClass.repvar.
                                a.RecordSelectionFormula = "{V_PurRep.PurInwardNo}='" + GeneralClass.repvar + "' ";
                                a.PrintOptions.PrinterName = printerName;
                                // Sends one collated copy to the printer the user picked.
                                a.PrintToPrinter(1, true, 0, 0);
                            }


                            EnterKeyPressedForPrint = false;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Replacement documents: index 0 opens the sale report form; index 1 picks the
                    // report file from RepSaleInvoiceType.
                    switch (cbPrintFormat.SelectedIndex)
                    {
                        case 0:
                            RptSale rv = new RptSale();
                            rv.MdiParent = MdiParent;
                            rv.Show();
                            break;
                        case 1:
                            string type = "";

                            printDialog1.Document = printDocument1;

                            if (printDialog1.ShowDialog() == DialogResult.OK)
                            {

                                type = "'ORIGINAL'";

                                printerName = printDocument1.PrinterSettings.PrinterName;

                                var a = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                // Both replacement reports select records from V_ReplRecieve by
                                // RprInwardNo; they differ only in the report file loaded.
                                if (GeneralClass.RepSaleInvoiceType == "Rep(Receive)")
                                {
                                    a.Load("ReplaceRecdFromCustomer.rpt");

                                    a.DataDefinition.FormulaFields["PrintType"].Text = type;

                                    dbs = a.Database;
                                    alltables = dbs.Tables;

                                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in alltables)
                                    {
                                        CrystalDecisions.Shared.TableLogOnInfo tableLogOnInfo = table.LogOnInfo;
                                        tableLogOnInfo.ConnectionInfo = connectionInfo;
                                        table.ApplyLogOnInfo(tableLogOnInfo);
                                    }

                                    a.RecordSelectionFormula = "{V_ReplRecieve.RprInwardNo}='" + GeneralClass.repvar + "'";
                                }
                                else if (GeneralClass.RepSaleInvoiceType == "Rep(IssueToDealer)")
                                {
                                    a.Load("ReplaceIssueToDealer.rpt");

                                    a.DataDefinition.FormulaFields["PrintType"].Text = type;

                                    dbs = a.Database;
                                    alltables = dbs.Tables;

                                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in alltables)
                                    {
                                        CrystalDecisions.Shared.TableLogOnInfo tableLogOnInfo = table.LogOnInfo;
                                        tableLogOnInfo.ConnectionInfo = connectionInfo;
                                        table.ApplyLogOnInfo(tableLogOnInfo);
                                    }

                                    a.RecordSelectionFormula = "{V_ReplRecieve.RprInwardNo}='" + GeneralClass.repvar + "'";
                                }
                                a.PrintOptions.PrinterName = printerName;
                                a.PrintToPrinter(1, true, 0, 0);
                            }
                            EnterKeyPressedForPrint = false;


                            break;
                        default:
                            break;
                    }
                }
            }

        }


        /// <summary>
        /// Toggles the other charges panel and puts focus in its first box when it opens.
        /// </summary>
        private void btnOtherCharges_Click(object sender, EventArgs e)
        {
            if (pnlOtherCharges.Visible == true)
            {
                pnlOtherCharges.Visible = false;


            }
            else
            {
                pnlOtherCharges.Visible = true;


                cbOtherCharges.Focus();
            }
        }

        /// <summary>
        /// Return steps from the charge name to its amount, then to its tax.
        /// </summary>
        private void cbOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtOtherCharges.Focus();
            }
        }

        private void txtOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                cbTaxOtherCharges.Focus();
            }
        }

        /// <summary>
        /// On Return, adds one other-charge row with its tax, then regroups tax by tax name across
        /// item rows and all charge rows, refreshes the tax summary grid and recalculates the grand
        /// total.
        /// </summary>
        private void cbTaxOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyData == Keys.Return)
            {
                // A row is added only when a charge name and a tax name are given and the amount
                // is above zero; the amount must parse as a decimal.
                if (cbOtherCharges.Text.Trim() != "" && Convert.ToDecimal(txtOtherCharges.Text) > 0 && cbTaxOtherCharges.Text.Trim() != "")
                {

                    // Single throws unless exactly one tax master row has this name.
                    DataRow dr = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTaxOtherCharges.Text).Single();
                    decimal Taxper = Convert.ToDecimal(dr["TaxPer"]);

                    // Tax on the charge is amount * percent / 100: a charge of 500 at 18% gives
                    // 90.
                    decimal TaxAmt = Convert.ToDecimal(txtOtherCharges.Text) * Taxper / 100;

                    dgvOtherCharges.Rows.Add();
                    // Cells are written at RowCount - 2, the row just added ahead of the grid's
                    // last row.
                    dgvOtherCharges.Rows[dgvOtherCharges.RowCount - 2].Cells[0].Value = cbOtherCharges.Text;
                    dgvOtherCharges.Rows[dgvOtherCharges.RowCount - 2].Cells[1].Value = txtOtherCharges.Text;
                    dgvOtherCharges.Rows[dgvOtherCharges.RowCount - 2].Cells[2].Value = cbTaxOtherCharges.Text;
                    dgvOtherCharges.Rows[dgvOtherCharges.RowCount - 2].Cells[3].Value = TaxAmt;

                    // Columns 4 and 5 hold the ledger code of the charge party and the code of the
                    // tax, each taken from the first matching row.
                    dgvOtherCharges.Rows[dgvOtherCharges.RowCount - 2].Cells[4].Value = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbOtherCharges.Text).Select(d => d["LdgCode"].ToString()).First();

                    dgvOtherCharges.Rows[dgvOtherCharges.RowCount - 2].Cells[5].Value = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTaxOtherCharges.Text).Select(d => d["TaxCode"].ToString()).First();

                    float LastTaxAmt = 0;
                    float TaxPerOrg = 0;
                    float RateDiff = 0;
                    int k = 0;


                    decimal TotalTax = 0, TotalAmt = 0, TotalCessAmt = 0;

                    // Builds the distinct tax names used by item rows. Only these names are
                    // totalled, so a charge under a tax name that no item row uses adds nothing to
                    // the totals.
                    List<string> dtTaxPer = new List<string>();
                    for (k = 0; k < dgv1.Rows.Count - 1; k++)
                        dtTaxPer.Add(dgv1.Rows[k].Cells["DcTaxPer"].Value.ToString().Trim());
                    dtTaxPer = dtTaxPer.Distinct().ToList();

                    // For each tax name, each Taxes slot whose label equals it is refilled. Every
                    // slot is zeroed at the start of its check, but only matching slots are
                    // written.
                    for (int l = 0; l < dtTaxPer.Count; l++)
                    {
                        for (k = 0; k < NoOfTaxes; k++)
                        {
                            LastTaxAmt = 0;

                            TaxPerOrg = 0;
                            RateDiff = 0;

                            // The match is exact, so a tax name that is part of another
                            // slot's label does not match that slot.
                            if (Taxes[k, 0].Trim().Equals(dtTaxPer[l].ToString().Trim()))
                            {
                                // Item rows add their taxable base, tax amount and cess amount for
                                // the matching tax name.
                                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                                {
                                    if (dgv1.Rows[i].Cells["DcTaxPer"].Value.ToString().Trim().Equals(dtTaxPer[l].ToString().Trim()) == true)
                                    {
                                        TaxPerOrg = TaxPerOrg + Convert.ToSingle(dgv1.Rows[i].Cells["DcTaxOnAmt"].Value);
                                        LastTaxAmt = LastTaxAmt + Convert.ToSingle(dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                                        RateDiff = RateDiff + Convert.ToSingle(dgv1.Rows[i].Cells["DcCessAmt"].Value);
                                    }
                                }

                                // Charge rows add their amount as base and their tax amount. They
                                // carry no cess, so the cess sum is unchanged.
                                for (int i = 0; i < dgvOtherCharges.RowCount - 1; i++)
                                {
                                    if (dgvOtherCharges.Rows[i].Cells[2].Value.ToString().Trim().Equals(dtTaxPer[l].ToString().Trim()) == true)
                                    {
                                        TaxPerOrg = TaxPerOrg + Convert.ToSingle(dgvOtherCharges.Rows[i].Cells[1].Value);
                                        LastTaxAmt = LastTaxAmt + Convert.ToSingle(dgvOtherCharges.Rows[i].Cells[3].Value);
                                        RateDiff = RateDiff + 0; //CESS
                                    }
                                }

                                // The slot stores the base, tax and cess as strings; the tax
                                // summary rebuild below reads these.
                                Taxes[k, 1] = TaxPerOrg.ToString();
                                Taxes[k, 2] = LastTaxAmt.ToString();
                                Taxes[k, 3] = RateDiff.ToString();

                                TotalTax = TotalTax + Convert.ToDecimal(TaxPerOrg);
                                TotalAmt = TotalAmt + Convert.ToDecimal(LastTaxAmt);
                                TotalCessAmt = TotalCessAmt + Convert.ToDecimal(RateDiff);

                            }
                        }
                    }

                    // The tax box gets the grouped tax, and the total amount box gets the grouped
                    // taxable base, which now includes the charges.
                    txtTax.Text = TotalAmt.ToString();
                    txtTotalAmount.Text = TotalTax.ToString();

                    // Clears the tax summary grid from the end backwards, keeping its last row,
                    // then refills it from the updated slots.
                    if (dgvTaxDetails.Rows.Count > 1)
                    {
                        int u = 0;
                        for (u = dgvTaxDetails.Rows.Count - 2; u >= 0; u--)
                        {

                            dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[u]);
                        }
                    }
                    TaxNo = 0;
                    ExcNo = 0;

                    // Only slots with a positive base are listed. Column 3 is left empty here, and
                    // column 4 gets the slot's cess total.
                    for (int x = 0; x < NoOfTaxes; x++)
                    {
                        if (Convert.ToSingle(Taxes[x, 1]) > 0)
                        {
                            dgvTaxDetails.Rows.Add();
                            dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[x, 0];
                            dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[x, 1];
                            dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[x, 2];
                            dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[x, 3];

                            TaxNo++;
                        }
                    }

                    // GrandCalc recomputes the grand total from the updated tax and total boxes.
                    GrandCalc();
                }


            }
        }
        #endregion
    }
}
