/*
 * Drives the sale form's header and bill totals: it switches between walk-in and party billing,
 * checks the invoice date, works out bill-level discount, excise and tax, and fills the invoice
 * number from a bill series. The pay-type and invoice-type handlers toggle the party controls and,
 * for walk-in sales, put into txtParty the ledger name found by a fixed ledger code from
 * GeneralClass. The series handlers load cbBillSeries and call fillBillNoSubSeries, which sets
 * txtInvoice and txtSno. Tax work runs only when CompTaxType is "BILL": grid rows are summed,
 * excise is stacked under tax, and GrandTotalCalc runs last. Several handlers do nothing while
 * StatusCheck is true, and they share the form fields SQL, ReturnAmt, dtTaxMasters and
 * dtExcMasters.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        /// <summary>
        /// Walk-in layouts apply only when cbInvoiceType is at index 0. Cash, Card and the third
        /// walk-in type each hide the party entry controls and fill txtParty from their own ledger
        /// code. Cheque also shows the bank tab and reloads the bank list. Any other pay type, and
        /// any invoice type other than index 0, falls to the last branch, which restores party
        /// entry.
        /// </summary>
        private void cbPayType_Leave(object sender, EventArgs e)
        {
            if (cbInvoiceType.SelectedIndex == 0 && cbPayType.Text.Trim().Equals("Cash"))
            {
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                // txtParty is disabled and then hidden, but it still holds the ledger name that
                // FindCode returns for CashSaleLedgerCode.
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.CashSaleLedgerCode + "' ", "mLedger");
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;
            }

            else if (cbInvoiceType.SelectedIndex == 0 &&cbPayType.Text.Trim().Equals("Card"))
            {
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                // Same layout as Cash, but the party comes from CardSaleLedgerCode.
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.CardSaleLedgerCode + "' ", "mLedger");
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;
            }
            else if (cbInvoiceType.SelectedIndex == 0 && cbPayType.Text.Trim().Equals("Paytm"))
            {
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                // Same layout again, with this pay type's own ledger code field as the party
                // source.
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.PaytmSaleLedgerCode + "' ", "mLedger");
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;
            }
            else if (cbInvoiceType.SelectedIndex == 0 &&cbPayType.Text.Trim().Equals("Cheque"))
            {
                // Cheque bills show the bill details tab control and switch to the tab at index 2
                // (the third tab).
                tabConBillDetails.Visible = true;
                tabConBillDetails.SelectedIndex=2;
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                // Cheque sales also use CashSaleLedgerCode as the party. The bank is chosen
                // separately through cbBank.
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.CashSaleLedgerCode + "' ", "mLedger");

                // Focus moves to the invoice date before the party controls are hidden.
                this.dtpInvoiceDate.Focus();
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;

                // Only ledgers in the three bank-type groups are listed, sorted by party name.
                // Because the loop below adds rows in order, item i of cbBank matches row i of
                // dtBankMas.
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName IN ('BANK ACCOUNTS','CURRENT ACCOUNT','BANK OD A/c') Order By Party ";
                dtBankMas = GeneralClass.SelectionQuery(SQL);
                // The list is cleared first so that leaving the combo again does not add the same
                // banks twice.
                cbBank.Items.Clear();
                {
                    int i = 0;
                    while (i < dtBankMas.Rows.Count)
                    {
                        cbBank.Items.Add(dtBankMas.Rows[i]["Party"].ToString()); i++;
                    }
                }
            }
            else
            {
                // This restores the party controls for credit or non-walk-in bills. pnlLedger is
                // left as it is.
                pnlCashDetail.Visible = false;
                txtParty.Enabled = true;
                rtbPartyDetails.Visible = true;
                lblPartyAddress.Visible = true;
                txtParty.Visible = true;
                lblParty.Visible = true;
                pnlParty.Visible = true;
            }
        }

        /// <summary>
        /// Nothing runs while StatusCheck is true. Otherwise four checks run in order: a clamp to
        /// the year end, a range warning, a check against the last bill's date when back-dated
        /// billing is off, and a second range check for trial companies.
        /// </summary>
        private void dtpInvoiceDate_Leave(object sender, EventArgs e)
        {
            if (!StatusCheck)
            {
                DateTime dateIsTime = GeneralClass.FinYrSt;
                DateTime LimitDate = GeneralClass.LimitEndDate;
                // A date after FinyrEnd is pulled back to FinyrEnd before the range test below.
                if (dtpInvoiceDate.Value > GeneralClass.FinyrEnd)
                    dtpInvoiceDate.Value = GeneralClass.FinyrEnd;

                // The lower bound is FinYrSt and the upper bound is LimitEndDate. This first
                // warning leaves the date and the focus unchanged.
                if  (dateIsTime>dtpInvoiceDate.Value || LimitDate<dtpInvoiceDate.Value)
                {
                    MessageBox.Show("Enter Date between '" + GeneralClass.FinYrSt + "' and '" + GeneralClass.FinyrEnd + "' \nCall for assistance 09000000000", "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // These settings are held as strings, so the test compares against the text
                // "False".
                if (GeneralClass.BackDateBilling == "False")
                {
                    string data = "";
                    // With one series, the latest invoice date is taken across all of the
                    // company's sales for the financial year. With multiple series, it is taken
                    // only within the selected series, whose name has its quotes doubled for the
                    // SQL literal.
                    if (GeneralClass.MultiSeries == "False")
                    {
                        data = GeneralClass.FindCode("select Max(SalInvoiceDate) from tSale Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "tSale");
                    }
                    else
                    {
                        data = GeneralClass.FindCode("select Max(SalInvoiceDate) from tSale Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' and SalSeries='" +
                            cbBillSeries.Text.Replace("'", "''") + "' ", "tSale");
                    }
                    // An empty result means there is no earlier invoice in scope, so the check is
                    // skipped.
                    if (data != "")
                    {
                        DateTime dt = Convert.ToDateTime(data);
                        // For example, if the last saved bill is dated day 15 and the user enters
                        // day 10, the warning shows and focus returns to the date. The date itself
                        // is not changed.
                        if (dt > dtpInvoiceDate.Value)
                        {
                            MessageBox.Show("Check Last Bill Date", "Warning",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            dtpInvoiceDate.Focus();
                        }
                    }
                }

                // When the company's cCLNo equals "TRIAL", ignoring case, the same range test runs
                // again. This time it also puts focus back on the date.
                string trial = GeneralClass.FindCode("Select cCLNo from Company Where CompId='" + GeneralClass.CompID + "' ", "Company");
                if (trial.ToUpper().CompareTo("TRIAL") == 0)
                {
                    if (dateIsTime > dtpInvoiceDate.Value || LimitDate < dtpInvoiceDate.Value)
                    {
                        MessageBox.Show("Enter Date between '" + GeneralClass.FinYrSt + "' and '" + GeneralClass.FinyrEnd + "' \nCall for assistance 09000000000", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        dtpInvoiceDate.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// The bill discount is the total times the percent over 100. For example, a total of 2500
        /// at 4% gives 100, which goes into txtDiscountBill before GrandTotalCalc runs. If either
        /// text is not numeric, Convert throws before any assignment, the empty catch swallows it,
        /// and neither the discount nor the grand total is updated.
        /// </summary>
        private void DiscCalc()
        {
            decimal totalAmt;
            decimal percent;
            decimal discAmt;
            try
            {
                totalAmt = Convert.ToDecimal(txtTotalAmount.Text);
                percent = Convert.ToDecimal(txtDiscountPer.Text);
                discAmt = (totalAmt * percent) / 100;

                txtDiscountBill.Text = discAmt.ToString();
                GrandTotalCalc();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Both leaving the tax combo and changing its selection trigger a recalculation. Under any
        /// other CompTaxType, tax is not touched here.
        /// </summary>
        private void cbTax_Leave(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                TaxCalcBillWise();
            }
        }

        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                TaxCalcBillWise();
            }
        }

        /// <summary>
        /// Two paths are possible. If the tax name marks MRP pricing, grid amounts are treated as
        /// tax-inclusive and the tax is backed out of them. Otherwise excise and then tax are added
        /// on top of the total. Both paths end with GrandTotalCalc.
        /// </summary>
        private void TaxCalcBillWise()
        {
            decimal TotalAmount;
            decimal NetTaxableAmount;
            decimal TaxAmt;
            if (cbTax.Text.Contains("M.R.P.") || cbTax.Text.Contains("MRP"))
            {
                ReturnAmt = 0;
                // cbTax.Text must match a TaxName in dtTaxMasters, because First() throws when no
                // row matches. Nothing here catches that exception.
                txtTaxPer.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text)
                             .Select(d => d["TaxPer"].ToString()).First();
                TotalAmount = 0;
                // The loop stops one short of Rows.Count, so the grid's last row is never summed.
                // On this path only rows whose type is exactly "Sale" count toward the total;
                // every other type, "Negative" included, goes into ReturnAmt.
                for (int k = 0; k < dgv1.Rows.Count - 1; k++)
                {
                    if (dgv1.Rows[k].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Sale") == 0)
                        TotalAmount = TotalAmount + Convert.ToDecimal(dgv1.Rows[k].Cells["DcAmt"].Value);
                    else
                        ReturnAmt = ReturnAmt + Convert.ToDecimal(dgv1.Rows[k].Cells["DcAmt"].Value);
                }

                txtReturnAmt.Text = ReturnAmt.ToString();

                // Worked example: an inclusive total of 1180 at 18% gives 1180 × 100 / 118 = 1000
                // as the taxable amount, and the tax is 1000 × 18 / 100 = 180.
                NetTaxableAmount = TotalAmount * 100 / (Convert.ToDecimal(txtTaxPer.Text) + 100);
                TaxAmt = (NetTaxableAmount * Convert.ToDecimal(txtTaxPer.Text) / 100);

                // This path leaves excise, discount and other charges out of the calculation.
                txtTotalAmount.Text = NetTaxableAmount.ToString();

                txtTax.Text = TaxAmt.ToString();
                // Only the displayed total is rounded to 2 places, and the tax was worked out from
                // the unrounded amount. For example, 100 at 12% shows 89.29, while txtTax keeps
                // 10.7142857…
                var s = Convert.ToDecimal(txtTotalAmount.Text);
                s = Math.Round(s, 2);
                txtTotalAmount.Text = s.ToString();
            }
            else
            {
                decimal taxBase;
                decimal chargeAmt;
                decimal percent;
                TotalAmount = 0;
                ReturnAmt = 0;
                // On this path both "Sale" and "Negative" rows add to the total, and any other
                // type adds to ReturnAmt.
                for (int k = 0; k < dgv1.Rows.Count - 1; k++)
                {
                    if (dgv1.Rows[k].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Sale") == 0 || dgv1.Rows[k].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Negative") == 0)
                        TotalAmount = TotalAmount + Convert.ToDecimal(dgv1.Rows[k].Cells["DcAmt"].Value);
                    else
                        ReturnAmt = ReturnAmt + Convert.ToDecimal(dgv1.Rows[k].Cells["DcAmt"].Value);
                }

                txtReturnAmt.Text = ReturnAmt.ToString();

                // The raw sum is written back here and read again from the textbox by the base
                // calculations below.
                txtTotalAmount.Text = TotalAmount.ToString();

                // cbExcise.Text must match an ExciseName in dtExcMasters, or First() throws.
                txtExcisePer.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text)
                             .Select(d => d["TaxPer"].ToString()).First();
                taxBase = 0;
                // When OtherAfterTaxCalc is "0", the excise base adds the return amount and other
                // charges. Otherwise it is only the total less the discount. For example, a total
                // of 1000, discount 100, return 50 and other 20 gives 970 in the first case and
                // 900 in the second.
                if (GeneralClass.OtherAfterTaxCalc == "0")
                    taxBase = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtReturnAmt.Text) + Convert.ToDecimal(txtOther.Text));
                else
                    taxBase = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text));

                percent = Convert.ToDecimal(txtExcisePer.Text);
                chargeAmt = ((taxBase * percent) / 100);

                txtExcise.Text = chargeAmt.ToString();

                // Tax is charged on a base that already includes excise, so the two compound. For
                // example, 1000 with 10% excise (100) and 5% tax gives 5% of 1100 = 55. Unlike the
                // excise base, the return amount is never part of this base.
                txtTaxPer.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text)
                              .Select(d => d["TaxPer"].ToString()).First();
                taxBase = 0;
                if (GeneralClass.OtherAfterTaxCalc == "0")
                    taxBase = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtOther.Text));
                else
                    taxBase = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text));

                percent = Convert.ToDecimal(txtTaxPer.Text);
                chargeAmt = (taxBase * percent) / 100;

                txtTax.Text = chargeAmt.ToString();
            }
            // The grand total runs after either path, so its inputs are already filled.
            GrandTotalCalc();
        }

        /// <summary>
        /// In BILL mode this recalculates only excise, using the values already in the textboxes,
        /// and then the grand total. txtTax keeps the value from the last TaxCalcBillWise run,
        /// which was based on the previous excise. The same OtherAfterTaxCalc rule and the same
        /// First() precondition apply here.
        /// </summary>
        private void cbExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            decimal taxBase;
            decimal chargeAmt;
            decimal percent;
            if (GeneralClass.CompTaxType == "BILL")
            {
                txtExcisePer.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text)
                              .Select(d => d["TaxPer"].ToString()).First();
                taxBase = 0;
                if (GeneralClass.OtherAfterTaxCalc == "0")
                    taxBase = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtReturnAmt.Text) + Convert.ToDecimal(txtOther.Text));
                else
                    taxBase = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text));

                percent = Convert.ToDecimal(txtExcisePer.Text);
                chargeAmt = ((taxBase * percent) / 100);

                txtExcise.Text = chargeAmt.ToString();
                GrandTotalCalc();
            }
        }

        /// <summary>
        /// Lists up to 10 of the most recent sale lines for product CodePrd in this company, newest
        /// invoice first. With the "All Party" setting it covers every party; otherwise it covers
        /// only CodeParty. The filter does not include FnYrCode, so the rows can come from any
        /// financial year. Any error, including a failed query, is swallowed and leaves the grid
        /// cleared but visible.
        /// </summary>
        private void fillLastTrans()
        {
            try
            {
                // The grid is unbound first so that Rows.Clear can run on it.
                this.dgvLastTranDetails.DataSource = null;
                this.dgvLastTranDetails.Rows.Clear();
                this.dgvLastTranDetails.Visible = true;

                DataTable dt1;
                if (GeneralClass.SaleLastTranOf == "All Party")
                    SQL = " Select Top 10 Party, tSale.SalInvoiceNo as InvoiceNo, SalInvoiceDate as InvoiceDate, SalBatch as BatchNo, SalMRP as MRP, SalQty as Qty, " +
                    " SalRate as Rate, SalDisc as Disc, SalFree as Deal from tSaleDetail join V_ProMas on " +
                    " tSaleDetail.SalPrdCode=V_ProMas.PrdCode join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode join V_ParMas " +
                    " on tSale.SalLdgCode=V_ParMas.LdgCode where PrdCode='" + CodePrd + "' and tSaleDetail.CompId='" + GeneralClass.CompID + "' "
                    + " Order by SalInvoiceDate Desc ";
                else
                    SQL = " Select Top 10 Party, tSale.SalInvoiceNo as InvoiceNo, SalInvoiceDate as InvoiceDate, SalBatch as BatchNo, SalMRP as MRP, SalQty as Qty, " +
                    " SalRate as Rate, SalDisc as Disc, SalFree as Deal from tSaleDetail join V_ProMas on " +
                    " tSaleDetail.SalPrdCode=V_ProMas.PrdCode join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode join V_ParMas " +
                    " on tSale.SalLdgCode=V_ParMas.LdgCode where PrdCode='" + CodePrd + "' and tSaleDetail.CompId='" +
                    GeneralClass.CompID + "' and  tSale.SalLdgCode='" + CodeParty + "' Order By SalInvoiceDate Desc ";

                dt1 = SelectionQuery(SQL);
                this.dgvLastTranDetails.DataSource = null;
                this.dgvLastTranDetails.DataSource = dt1;
                // Columns are set by position and follow the SELECT order: Party, InvoiceNo,
                // InvoiceDate, BatchNo, MRP, Qty, Rate, Disc, Deal. Positions 4 to 7 (MRP through
                // Disc) are right-aligned, and Deal keeps the default alignment.
                dgvLastTranDetails.Columns[0].Width = 300;
                dgvLastTranDetails.Columns[1].Width = 100;
                dgvLastTranDetails.Columns[2].Width = 100;
                dgvLastTranDetails.Columns[3].Width = 100;
                dgvLastTranDetails.Columns[4].Width = 100;
                dgvLastTranDetails.Columns[5].Width = 90;
                dgvLastTranDetails.Columns[6].Width = 90;
                dgvLastTranDetails.Columns[7].Width = 65;
                dgvLastTranDetails.Columns[8].Width = 75;
                dgvLastTranDetails.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvLastTranDetails.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvLastTranDetails.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvLastTranDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Picking a different series refreshes the invoice number, except while StatusCheck is
        /// true.
        /// </summary>
        private void cbBillSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!StatusCheck)
            {
                fillBillNoSubSeries();
            }
        }

        /// <summary>
        /// Loads the names of the company's sale sub-series for the current financial year, sorted.
        /// If SubSeriesTextForFillAtSaveValida is not blank, that text is put back into the combo.
        /// The series label and combo are made visible either way.
        /// </summary>
        private void fillSubSeries()
        {
            SQL = " Select sName from mSeriesSub Where sType='Sale' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";
            DataTable dt = SelectionQuery(SQL);

            cbBillSeries.Items.Clear();
            {
                int i = 0;
                while (i < dt.Rows.Count)
                {
                    cbBillSeries.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString()); i++;
                }
            }
            if (SubSeriesTextForFillAtSaveValida.Trim() != "")
                cbBillSeries.Text = SubSeriesTextForFillAtSaveValida;
            lblBillSeries.Visible = true;
            cbBillSeries.Visible = true;
        }

        /// <summary>
        /// Builds the next invoice number for the selected series. dt1 holds the series format, and
        /// dt holds max(SalSno)+1 for that series, company and year. When no invoice exists yet,
        /// the max is NULL, and sStarting is used in its place. Any exception, for example when no
        /// mSeriesSub row matches and dt1.Rows[0] throws, shows the "Series Not Created" message
        /// and leaves txtInvoice as it was.
        /// </summary>
        private void fillBillNoSubSeries()
        {
            try
            {
                string seriesName = cbBillSeries.Text.Replace("'", "''");
                SQL = " Select sPrefix, sSuffix, sDigit, sStarting, sPreview from mSeriesSub where sName='"
                    + seriesName + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt1 = SelectionQuery(SQL);

                // For example, if the highest saved SalSno in the series is 41, the next serial is
                // 42.
                this.SQL = " Select max(SalSno)+1 as maxid from tSale"
                     + " where SalSeries='" + seriesName
                     + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";

                DataTable dt = SelectionQuery(SQL);

                // Series No Reset On First Sale Invoice
                if (dt.Rows[0][0] is System.DBNull)
                {
                    // A non-numeric sStarting makes Convert.ToInt32 throw, which leads to the
                    // series error message.
                    string data = GeneralClass.FindCode("Select sStarting from mSeriesSub where sName='"
                    + seriesName + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mSeries");
                    dt.Rows[0][0] = Convert.ToInt32(data);
                }

                if (dt.Rows[0][0] is System.DBNull)
                {
                    if (dt.Rows.Count > 0)
                    {
                        txtInvoice.Text = dt.Rows[0][4].ToString();
                        txtSno.Text = dt.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // makeSeries receives sPrefix, sSuffix and sDigit from dt1 columns 0 to 2,
                    // plus the numeric serial. sStarting and sPreview are not passed.
                    txtInvoice.Text = GeneralClass.makeSeries(dt1.Rows[0][0].ToString().Trim(),
                                      dt1.Rows[0][1].ToString().Trim(), dt1.Rows[0][2].ToString().Trim(),
                                      Convert.ToInt32(dt.Rows[0][0]));
                    // txtSno keeps the bare serial, while txtInvoice holds the formatted number.
                    txtSno.Text = dt.Rows[0][0].ToString();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Series Not Created \n\n Make From Admin >> Setting >> Series", "ERROR IN MULTI SERIES", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Leaving the combo and pressing Enter in it do the same thing: refresh the number and
        /// move to the invoice date.
        /// </summary>
        private void cbBillSeries_Leave(object sender, EventArgs e)
        {
            if (!StatusCheck)
            {
                fillBillNoSubSeries();
                this.dtpInvoiceDate.Focus();
            }
        }

        private void chbAdditionalTax_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cbBillSeries_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                fillBillNoSubSeries();
                this.dtpInvoiceDate.Focus();
            }
        }

        /// <summary>
        /// Clicking a grid cell first hides both pop-up grids. Rows with a non-blank DcSr then show
        /// their product name and dates, plus cost and margin when that setting is on. Any
        /// exception, such as a null DcSr, is swallowed and leaves the labels as they were.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvLastTranDetails.Visible = false;
            dgvProductDetails.Visible = false;
            try
            {
                if (dgv1.CurrentRow.Cells["DcSr"].Value.ToString().Trim().CompareTo("") != 0)
                {
                    lblProductWithPack.Text = dgv1.CurrentRow.Cells["DcItems"].Value.ToString();
                    txtMfg.Text = dgv1.CurrentRow.Cells["DcMfgDate"].Value.ToString();
                    txtExp.Text = dgv1.CurrentRow.Cells["DcExpDate"].Value.ToString();

                    //------------------------------------------------------start Cost with margin field---------------------------------------------
                    if (GeneralClass.MarginShowAtBilling)
                    {
                        decimal Cost = Convert.ToDecimal(dgv1.CurrentRow.Cells["DcPurCost"].Value);
                        decimal MarginCost = Convert.ToDecimal(dgv1.CurrentRow.Cells["DcRates"].Value);

                        // The selling rate is cut step by step: three line discount percents, then
                        // the per-unit rupee discount, then the bill's cash and other discount
                        // percents. For example, rate 100 with 10% gives 90, DiscRs 10 over
                        // quantity 5 takes off 2 to give 88, and against a cost of 80 the margin
                        // is 8 × 100 / 80 = 10%.
                        MarginCost = MarginCost - (MarginCost * Convert.ToDecimal(dgv1.CurrentRow.Cells["DcDisc"].Value) / 100);
                        MarginCost = MarginCost - (MarginCost * Convert.ToDecimal(dgv1.CurrentRow.Cells["DcDisc2"].Value) / 100);
                        MarginCost = MarginCost - (MarginCost * Convert.ToDecimal(dgv1.CurrentRow.Cells["DcDisc3"].Value) / 100);
                        // A quantity of zero here, or a cost of zero below, throws
                        // DivideByZeroException. The catch then leaves the margin label from the
                        // previous row.
                        decimal singleQtyDisc = Convert.ToDecimal(dgv1.CurrentRow.Cells["DcDiscRs"].Value) / Convert.ToDecimal(dgv1.CurrentRow.Cells["DcQuantity"].Value);
                        MarginCost = MarginCost - singleQtyDisc;
                        MarginCost = MarginCost - (MarginCost * Convert.ToDecimal(txtCashDiscPer.Text) / 100);
                        MarginCost = MarginCost - (MarginCost * Convert.ToDecimal(txtOtherDiscPer.Text) / 100);

                        decimal differ = MarginCost - Cost;
                        decimal MarginPer = (differ * 100) / Cost;

                        lblCostWithMarginPer.Text = " COST : " + Math.Round(Cost, 2) + "  MARGIN : " + Math.Round(MarginPer, 2).ToString() + " % ";
                        lblCostWithMarginPer.Visible = true;
                    }
                    //---------------------------------------------------------End Cost with margin field--------------------------------------------
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Index 1 locks the sale into challan mode: the pay type is forced to Credit and the
        /// invoice type to index 1, both combos are disabled, and the label is renamed. Any other
        /// index unlocks them. Then the series list is loaded, and any exception clears txtInvoice
        /// and shows "Check Series" with the exception message.
        /// </summary>
        private void cbSaTypeBCH_Leave(object sender, EventArgs e)
        {
            if (cbSaTypeBCH.SelectedIndex == 1)
            {
                cbPayType.Enabled = false;
                cbInvoiceType.Enabled = false;
                cbPayType.Text = "Credit";
                // Changing these values in code raises no Leave event, so cbInvoiceType_Leave and
                // cbPayType_Leave do not rebuild the pay list or the party layout here.
                cbInvoiceType.SelectedIndex = 1;
                lblInvoice.Text = "Challan No.";
            }
            else
            {
                cbPayType.Enabled = true;
                cbInvoiceType.Enabled = true;
                lblInvoice.Text = "Invoice No.";
            }

            //------------------------------------------start Series fill

            try
            {
                if (GeneralClass.MultiSeries == "True")
                {
                    cbBillSeries.Visible = true;
                    lblBillSeries.Visible = true;
                    cbBillSeries.Enabled = true;
                    if (cbSaTypeBCH.SelectedIndex == 0)
                    {
                        fillSubSeries();
                        // Selecting the first series raises SelectedIndexChanged, which fills the
                        // invoice number unless StatusCheck is set. An empty sub-series list makes
                        // this assignment throw, and the catch below handles it.
                        cbBillSeries.SelectedIndex = 0;

                    }
                    else
                    {
                        // With multi-series on and the type at any index other than 0, the
                        // sub-series names are cleared and fillSeries is called.
                        cbBillSeries.Items.Clear();
                        fillSeries();
                    }
                }
                else
                {
                    cbBillSeries.Visible = false;
                    lblBillSeries.Visible = false;
                    fillSeries();
                }
            }
            catch (Exception epr)
            {
                txtInvoice.Text = "";
                MessageBox.Show("Check Series " + epr.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //----------------------------------------------------End Series FIll
        }

        private void cbSaTypeBCH_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // For company type "RTL", Enter goes straight to the date. Otherwise it goes to
                // the invoice type if that combo is enabled, which it is not in challan mode, and
                // to the date if not.
                if (GeneralClass.CompType == "RTL")
                    this.dtpInvoiceDate.Focus();
                else if (cbInvoiceType.Enabled == true)
                    this.cbInvoiceType.Focus();
                else
                    this.dtpInvoiceDate.Focus();
            }
        }

        /// <summary>
        /// Keys are matched through KeyData, so a key pressed with Shift, Ctrl or Alt does not
        /// match any branch. Esc returns to the party box and hides the list. F2 opens a new ledger
        /// form under the same MDI parent and sets NewLedgerCreated. F4 opens the current party's
        /// ledger. F7 sets AllLedgerSelect, and F8 toggles PartySearchingStyle2.
        /// </summary>
        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtParty.Focus();
                pnlLedger.Visible = false;
            }

            else if (e.KeyData == Keys.F2)
            {
                NewLedgerCreated = true;
                frmLedger nf = new frmLedger();
                nf.MdiParent = this.MdiParent;
                nf.Show();
            }

            else if (e.KeyData == Keys.F4)
            {
                // An empty party grid has no current row, so F4 does nothing.
                if (dgvPartyDetails.Rows.Count < 1)
                {
                }
                else
                {
                    frmPartyLedger frmPartyLedger = new frmPartyLedger();
                    frmPartyLedger.MdiParent = this.MdiParent;
                    DateTime StDat = GeneralClass.FinYrSt;
                    // Today's date is built as year-month-day text without zero padding, and
                    // Convert.ToDateTime below turns it back into today at midnight. The statement
                    // covers FinYrSt through today, for the ledger code in the current row's first
                    // cell.
                    string ToDat = System.DateTime.Now.Year + "-" + System.DateTime.Now.Month + "-" + System.DateTime.Now.Day;

                    frmPartyLedger.Show();
                    frmPartyLedger.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(), StDat, Convert.ToDateTime(ToDat));

                }
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;

            else if (e.KeyData == Keys.F8)
                PartySearchingStyle2 = !PartySearchingStyle2;
        }

        private void dgvPartyDetails_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // The index of the row being left is stored in RowNoforDgvParty.
            RowNoforDgvParty = dgvPartyDetails.CurrentRow.Index;
        }

        private void txtFree_Leave(object sender, EventArgs e)
        {
            // A blank or whitespace free-quantity box is reset to "0", so the field never stays
            // empty.
            if (string.IsNullOrWhiteSpace(txtFree.Text))
                txtFree.Text = "0";
        }

        private void dgvProductDetails_Leave(object sender, EventArgs e)
        {
            dgvProductDetails.Visible = false;
        }

        /// <summary>
        /// The pay list is rebuilt on every leave: four walk-in types for index 0, and Cash and
        /// Credit otherwise. The default is then Cash for index 0 and Credit otherwise. So only the
        /// Cash branch or the final branch can run below, and no Cheque branch is needed here.
        /// </summary>
        private void cbInvoiceType_Leave(object sender, EventArgs e)
        {
            cbPayType.Items.Clear();
            if (cbInvoiceType.SelectedIndex == 0)
            {
                cbPayType.Items.Add("Cash");
                cbPayType.Items.Add("Card");
                cbPayType.Items.Add("Cheque");
                cbPayType.Items.Add("Paytm");
            }
            else
            {
                cbPayType.Items.Add("Cash");
                cbPayType.Items.Add("Credit");
            }


            if (cbInvoiceType.SelectedIndex == 0)
                cbPayType.Text = "Cash";

            else
                cbPayType.Text = "Credit";

            // These branches repeat the Cash, Card and third walk-in layouts from cbPayType_Leave.
            if (cbInvoiceType.SelectedIndex == 0 && cbPayType.Text.Trim().Equals("Cash"))
            {
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.CashSaleLedgerCode + "' ", "mLedger");
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;
            }

            else if (cbInvoiceType.SelectedIndex == 0 && cbPayType.Text.Trim().Equals("Card"))
            {
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.CardSaleLedgerCode + "' ", "mLedger");
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;
            }
            else if (cbInvoiceType.SelectedIndex == 0 && cbPayType.Text.Trim().Equals("Paytm"))
            {
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.PaytmSaleLedgerCode + "' ", "mLedger");
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;
            }
            else
            {
                // Credit bills, or any invoice type other than index 0, bring back the party entry
                // controls.
                pnlCashDetail.Visible = false;
                txtParty.Enabled = true;
                rtbPartyDetails.Visible = true;
                lblPartyAddress.Visible = true;
                txtParty.Visible = true;
                lblParty.Visible = true;
                pnlParty.Visible = true;
            }
        }

        private void dgvBatchDetails_Leave(object sender, EventArgs e)
        {
            // Leaving the batch grid clears PrdTxtChngCheck and hides the product list.
            PrdTxtChngCheck = false;
            dgvProductDetails.Visible = false;
        }

        private void txtCashParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In the cash customer panel, Enter moves from the name to the address, and from there
            // to the doctor combo.
            if (e.KeyChar == '\r')
                txtCashAddress.Focus();
        }

        private void txtCashAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cbDoctor.Focus();
        }
    }
}
