/*
 * Builds a GST bill-wise report. The user picks a voucher type, a date range, an invoice filter
 * and, where the company uses several series, the series to include, then presses Enter on the
 * filter box to run it. fillDts chooses one of many SQL texts from the type and filter indexes,
 * runs it through GeneralClass.SelectionQuery and returns one row per tax line, with every query
 * renaming its columns to the sale names (SalInvoiceNo, SalTaxCode, SalTaxAmount, SalTaxTax and so
 * on) so one reader serves all types. ProcessData turns those rows into the string table dtForIns
 * and the footer totals, splitting tax into SGST and CGST halves or IGST. The export button copies
 * whatever the grid shows into a new Excel workbook through COM interop, and the shared SQL field
 * is overwritten by RefreshForm, the type handler and fillDts, so its value is only meaningful
 * right after it is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Excel=Microsoft.Office.Interop.Excel;
namespace DRATAVIO
{
    public partial class frmGstBillWiseDetail : Form, ICommon
    {
        /// <summary>
        /// Holds the most recent query text. RefreshForm and cbType_SelectedIndexChanged put the
        /// series lookup here and fillDts puts the report query here, so each reader uses it
        /// immediately after assigning it and nothing should rely on its value between calls.
        /// </summary>
        string SQL = string.Empty;
        public frmGstBillWiseDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the form's Top to 5 and Left to 65, then loads the default filters and the series
        /// list through RefreshForm, so the form opens ready for Enter to run a sale report over
        /// the financial year so far.
        /// </summary>
        private void frmGstBillWiseDetail_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// Form-wide shortcuts, checked before the focused control handles the key. A matched key
        /// runs its command and returns true, which marks the key as handled so the focused control
        /// never receives it; any other key goes to the base implementation for normal processing.
        /// F5 resets every filter through RefreshForm and Ctrl+X closes the form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
                case Keys.Control | Keys.S:
                    SAVE();
                    break;
                case Keys.Control | Keys.M:
                    MODIFY();
                    break;
                case Keys.Control | Keys.D:
                    DELETE();
                    break;
                case Keys.Control | Keys.X:
                    CLOSE();
                    break;
                case Keys.Control | Keys.L:
                    LIST();
                    break;
                case Keys.Control | Keys.H:
                    SHOW();
                    break;
                case Keys.Control | Keys.P:
                    PRINT();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            // Reached only by the matched cases above; returning true stops further processing of
            // the key.
            return true;
        }

        /// <summary>
        /// Resets the hidden party box to a single "All" entry and selects it, so the box has a
        /// selection after each type change even though it starts empty after RefreshForm.
        /// </summary>
        private void fillParties()
        {
            cbParty.Items.Clear();
            cbParty.Items.Add("All");
            cbParty.SelectedIndex = 0;
        }

        #region Common Declaration
        /// <summary>
        /// SQL2 holds the GST inward journal query that fillDts builds alongside each purchase
        /// query; it is run only when the purchase type is selected, and merged into the purchase
        /// rows.
        /// </summary>
        string SqlPrnt = string.Empty;
        string CodeParty = string.Empty;
        string SQL2 = string.Empty;
        /// <summary>
        /// Returns every filter to its default: first type and first filter, From at
        /// GeneralClass.FinYrSt, To at the current time, every footer box at "0" and an unbound
        /// grid, then moves focus to the type box and sets up the series box for the sale type. F5
        /// calls it again at any time through ProcessCmdKey.
        /// </summary>
        public void RefreshForm()
        {
            // Empties the party box. When the next line changes the type index, the change handler
            // refills it with "All"; when the index was already 0 (a second F5) the handler does
            // not run and the box stays empty.
            cbParty.Items.Clear();
            // Setting the index raises cbType_SelectedIndexChanged only when the value actually
            // changes, as on first load from -1. That handler unbinds the grid and loads the
            // series list, so on first load the series list is built there and then rebuilt by the
            // block below; clearing the list before adding keeps it free of duplicates.
            cbType.SelectedIndex = 0;
            cbBills.SelectedIndex = 0;
            // From starts at the financial year start held in GeneralClass; To takes the current
            // date and time. Only the date part reaches the queries, because fillDts formats both
            // values as yyyy-MM-dd, and BETWEEN includes both end days.
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            dtpBillsTo.Value = System.DateTime.Now;
            // Footer boxes show "0" until ProcessData writes rounded sums into them.
            txtNoOfBills.Text = "0";
            txtCGST.Text = "0";
            txtSGST.Text = "0";
            txtIGST.Text = "0";
            txtTotal.Text = "0";
            txtSubTotal.Text = "0";
            txtTax.Text = "0";
            // Unbinding removes the previous report rows and the columns the grid generated for
            // them; GridSetting expects the columns to be regenerated by the next binding.
            dgvList.DataSource = null;
            cbType.Focus();

            // Index 0 was set just above, so the sale branch runs here. The series box is shown
            // and loaded only when GeneralClass.MultiSeries is the exact text "True".
            if (cbType.SelectedIndex == 0)
            {
                // The flag is a string and the comparison is case-sensitive: "True" shows the
                // series box, while any other value, including "true" or an empty string, hides
                // it. fillDts tests the same flag against "False", so a value that is neither
                // hides the box yet still adds the series condition.
                if (GeneralClass.MultiSeries == "True")
                {
                    lblSeries.Visible = true;
                    chlSeries.Visible = true;

                    // Lists the sale series names for the current company and financial year,
                    // sorted by name. CompID and FnYrCode come from GeneralClass and are written
                    // into the text between single quotes.
                    SQL = " Select sName from mSeriesSub Where sType='Sale' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";

                    DataTable dt;
                    dt = GeneralClass.SelectionQuery(SQL);

                    // Clearing before adding keeps repeated refreshes from duplicating names.
                    // Every name starts unchecked, so a sale report run in multi-series mode with
                    // nothing checked filters on IN (''), which matches only rows whose SalSeries
                    // is empty.
                    chlSeries.Items.Clear();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Column 0 of each row is sName; its text becomes the item, and fillDts
                        // reads the checked item texts back to build the SalSeries filter.
                        chlSeries.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
                    }
                }
                else
                {
                    lblSeries.Visible = false;
                    chlSeries.Visible = false;
                }
            }
            else if (cbType.SelectedIndex == 1)
            {
                // Purchases use their own flag, GeneralClass.MultiSeriesPurchase, compared with
                // "True" in the same case-sensitive way, and the 'Purchase' series type.
                if (GeneralClass.MultiSeriesPurchase == "True")
                {
                    lblSeries.Visible = true;
                    chlSeries.Visible = true;

                    // Same lookup as the sale branch with sType='Purchase', again limited to the
                    // current company and financial year and sorted by name.
                    SQL = " Select sName from mSeriesSub Where sType='Purchase' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";

                    DataTable dt;
                    dt = GeneralClass.SelectionQuery(SQL);

                    chlSeries.Items.Clear();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        chlSeries.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
                    }
                }
                else
                {
                    lblSeries.Visible = false;
                    chlSeries.Visible = false;
                }
            }
        }

        public void SAVE()
        {
        }

        public void MODIFY()
        {
        }

        public void DELETE()
        {
        }

        public void CLOSE()
        {
            // Ctrl+X reaches this through ProcessCmdKey.
            this.Close();
        }

        public void LIST()
        {
        }

        public void SHOW()
        {
        }

        public void PRINT()
        {
        }

        #endregion

        /// <summary>
        /// Runs when the report type changes. It unbinds the grid so rows built for the old type
        /// are not shown under the new selection, resets the party box, and then shows and loads
        /// the series list for sale (index 0) or purchase (index 1) when their multi-series flag is
        /// "True". For types 2 to 6 neither branch runs, so the series controls keep whatever
        /// visibility and items they already had. The footer boxes are not reset here.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvList.DataSource = null;
            fillParties();

            if (cbType.SelectedIndex == 0)
            {
                if (GeneralClass.MultiSeries == "True")
                {
                    lblSeries.Visible = true;
                    chlSeries.Visible = true;

                    SQL = " Select sName from mSeriesSub Where sType='Sale' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";

                    DataTable dt;
                    dt = GeneralClass.SelectionQuery(SQL);

                    // Clearing first means switching between sale and purchase replaces one set of
                    // series names with the other rather than appending to it, and drops any
                    // checks the user had made.
                    chlSeries.Items.Clear();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        chlSeries.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
                    }
                }
                else
                {
                    lblSeries.Visible = false;
                    chlSeries.Visible = false;
                }
            }
            else if (cbType.SelectedIndex == 1)
            {
                if (GeneralClass.MultiSeriesPurchase == "True")
                {
                    lblSeries.Visible = true;
                    chlSeries.Visible = true;

                    SQL = " Select sName from mSeriesSub Where sType='Purchase' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";

                    DataTable dt;
                    dt = GeneralClass.SelectionQuery(SQL);

                    chlSeries.Items.Clear();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        chlSeries.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
                    }
                }
                else
                {
                    lblSeries.Visible = false;
                    chlSeries.Visible = false;
                }
            }
        }

        /// <summary>
        /// Enter walks the entry order: type, From date, To date, filter box. The filter box's own
        /// Enter handler is the one that runs the report.
        /// </summary>
        private void cbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) { dtpBillsFrom.Focus(); }
        }

        /// <summary>
        /// The hidden party box also sends Enter to the From date, matching the type box.
        /// </summary>
        private void cbParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) { dtpBillsFrom.Focus(); }
        }

        /// <summary>
        /// Enter on the From date moves focus to the To date.
        /// </summary>
        private void dtpBillsFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) { dtpBillsTo.Focus(); }
        }

        /// <summary>
        /// Builds and runs the report query for the selected type and filter and returns one row
        /// per tax line of each document in the date range. Every branch aliases its columns to the
        /// sale names (SalInvoiceNo, SalInvoiceDate, SalGrandTotal, SalTaxType, SalTaxCode,
        /// SalTaxAmount, TaxPer, SalTaxTax) plus Party and GSTNo, which ProcessData reads without
        /// knowing the type. For purchases the journal rows from SQL2 are merged in before
        /// returning.
        /// </summary>
        private DataTable fillDts()
        {
            // Collects the checked series names into one comma-separated list. Single quotes
            // inside a name are doubled, so a name such as O'Neil stays a single SQL literal.
            string selectedSeries = "";
            int i = 0;
            // For checked items A and B this builds "'A', 'B', ": each name is wrapped in quotes
            // and followed by a comma and a space. The loop counter i is declared outside so the
            // journal loop further down can reuse it.
            for (; i < chlSeries.Items.Count; i++)
            {
                if (chlSeries.GetItemChecked(i))
                    selectedSeries = selectedSeries + "'" + chlSeries.Items[i].ToString().Replace("'", "''") + "', ";
            }

            // Trims the list so the query's own quotes complete it. For "'A', 'B', " the first
            // Substring drops the last three characters to give "'A', 'B", and the second drops
            // the leading quote to give "A', 'B"; placed inside IN ('...') the query reads IN
            // ('A', 'B'). One checked name A ends as "A". With nothing checked the list stays
            // empty and the filter becomes IN ('').
            if (selectedSeries != "")
            {
                selectedSeries = selectedSeries.ToString().Substring(0, selectedSeries.ToString().Length - 3);
                selectedSeries = selectedSeries.ToString().Substring(1, selectedSeries.ToString().Length - 1);
            }

            DataTable dt;


            // The outer switch picks the source tables from the type index, in the order of
            // cbType's items: 0 sale invoice, 1 purchase invoice, 2 sale return, 3 purchase
            // return, 4 debit note, 5 credit note, 6 GST inward journal. Inner switches follow
            // cbBills' item order: 0 all, 1 to 3 local all, registered and unregistered, 4 to 6
            // central all, registered and unregistered. If either index matches no case, SQL keeps
            // its previous text.
            switch (cbType.SelectedIndex)
            {
                case 0: //Sale Invoice
                    // Sale rows come from tSale joined to tTaxSale, so an invoice with two tax
                    // codes returns two rows that repeat the header columns. V_ParMas supplies the
                    // ledger's Party and GSTNo and mTax supplies TaxPer for the tax code; an
                    // invoice with no tax line, or whose ledger or tax code has no match, drops
                    // out of these inner joins.
                    switch (cbBills.SelectedIndex)
                    {
                        // In every sale filter, rows with SalSaleType 'CANCEL' are left out and
                        // results are ordered by SalInvoiceNo.
                        case 0: //All
                            // MultiSeries "False" runs without a series condition; any other
                            // value, "True" included, runs the second text, which adds SalSeries
                            // IN (...) with the checked names.
                            if (GeneralClass.MultiSeries == "False")
                            {
                                // Party and GSTNo prefer the cash-sale fields: a non-empty
                                // SalCashPName replaces the ledger party and a non-empty
                                // SalCashTinNo replaces the ledger GST number. Others is
                                // (SalFreight + SalMisc + SalRoundOff + SalOther) - SalDiscAmt,
                                // for example 50 + 0 + 0.40 + 10 - 20 = 40.40. Both dates are
                                // written as yyyy-MM-dd and CompId is compared as text.
                                SQL =
                                        " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, CASE WHEN SalCashTinNo!='' THEN SalCashTinNo ELSE GSTNo END AS GSTNo, SalInvoiceDate, SalInvoiceNo, " +
                                        " SalGrandTotal, SalTaxType, tTaxSale.SalTaxCode as SalTaxCode,  tTaxSale.SalTaxAmount as SalTaxAmount, SalTax, TaxPer, SalTaxTax, SalCashPName, " +
                                        " SalCashTinNo, (SalFreight+SalMisc+SalRoundOff+SalOther)-SalDiscAmt  as Others " +
                                        " from tSale " +
                                        " Join tTaxSale on tSale.SalInvoiceNo=tTaxSale.SalTaxInvoiceNo" +
                                        " Join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                                        " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                                        " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                        " and tSale.CompId='" + GeneralClass.CompID + "' " +
                                        " and tSale.SalSaleType != 'CANCEL' " +
                                        " Order By SalInvoiceNo";
                            }
                            else
                            {
                                // Same text as the query above plus the SalSeries IN list built
                                // from chlSeries at the top of this method.
                                SQL =
                                        " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, CASE WHEN SalCashTinNo!='' THEN SalCashTinNo ELSE GSTNo END AS GSTNo, SalInvoiceDate, SalInvoiceNo, " +
                                        " SalGrandTotal, SalTaxType, tTaxSale.SalTaxCode as SalTaxCode,  tTaxSale.SalTaxAmount as SalTaxAmount, SalTax, TaxPer, SalTaxTax, SalCashPName, " +
                                        " SalCashTinNo, (SalFreight+SalMisc+SalRoundOff+SalOther)-SalDiscAmt  as Others " +
                                        " from tSale " +
                                        " Join tTaxSale on tSale.SalInvoiceNo=tTaxSale.SalTaxInvoiceNo" +
                                        " Join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                                        " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                                        " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                        " and tSale.CompId='" + GeneralClass.CompID + "' " +
                                        " and tSale.SalSaleType != 'CANCEL' " +
                                        " and SalSeries IN ('" + selectedSeries + "') " +
                                        " Order By SalInvoiceNo";
                            }
                            break;
                        // Local All keeps rows whose SalTaxType is 'Local'; ProcessData later
                        // splits their tax into SGST and CGST halves.
                        case 1: //Local All
                            if (GeneralClass.MultiSeries == "False")
                            {
                                SQL =
                                        " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, CASE WHEN SalCashTinNo!='' THEN SalCashTinNo ELSE GSTNo END AS GSTNo, SalInvoiceDate, SalInvoiceNo, " +
                                        " SalGrandTotal, SalTaxType, tTaxSale.SalTaxCode as SalTaxCode,  tTaxSale.SalTaxAmount as SalTaxAmount, SalTax, TaxPer, SalTaxTax, SalCashPName, " +
                                        " SalCashTinNo, (SalFreight+SalMisc+SalRoundOff+SalOther)-SalDiscAmt  as Others " +
                                        " from tSale " +
                                        " Join tTaxSale on tSale.SalInvoiceNo=tTaxSale.SalTaxInvoiceNo" +
                                        " Join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                                        " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                                        " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                        " and tSale.CompId='" + GeneralClass.CompID + "' " +
                                        " and SalTaxType='Local' " +
                                        " and tSale.SalSaleType != 'CANCEL' " +
                                        " Order By SalInvoiceNo";
                            }
                            else
                            {
                                SQL =
                                        " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, CASE WHEN SalCashTinNo!='' THEN SalCashTinNo ELSE GSTNo END AS GSTNo, SalInvoiceDate, SalInvoiceNo, " +
                                        " SalGrandTotal, SalTaxType, tTaxSale.SalTaxCode as SalTaxCode,  tTaxSale.SalTaxAmount as SalTaxAmount, SalTax, TaxPer, SalTaxTax, SalCashPName, " +
                                        " SalCashTinNo, (SalFreight+SalMisc+SalRoundOff+SalOther)-SalDiscAmt  as Others " +
                                        " from tSale " +
                                        " Join tTaxSale on tSale.SalInvoiceNo=tTaxSale.SalTaxInvoiceNo" +
                                        " Join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                                        " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                                        " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                        " and tSale.CompId='" + GeneralClass.CompID + "' " +
                                        " and SalTaxType='Local' " +
                                        " and tSale.SalSaleType != 'CANCEL' " +
                                        " and SalSeries IN ('" + selectedSeries + "') " +
                                        " Order By SalInvoiceNo";
                            }
                            break;
                        // Local Registered treats an invoice as registered when either the ledger
                        // GSTNo or the cash-sale SalCashTinNo is non-empty, so a cash sale with a
                        // typed GST number appears here even if its ledger has none.
                        case 2: //Local Registered
                            if (GeneralClass.MultiSeries == "False")
                            {
                                SQL =
                                        " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, CASE WHEN SalCashTinNo!='' THEN SalCashTinNo ELSE GSTNo END AS GSTNo, SalInvoiceDate, SalInvoiceNo, " +
                                        " SalGrandTotal, SalTaxType, tTaxSale.SalTaxCode as SalTaxCode,  tTaxSale.SalTaxAmount as SalTaxAmount, SalTax, TaxPer, SalTaxTax, SalCashPName, " +
                                        " SalCashTinNo, (SalFreight+SalMisc+SalRoundOff+SalOther)-SalDiscAmt  as Others " +
                                        " from tSale " +
                                        " Join tTaxSale on tSale.SalInvoiceNo=tTaxSale.SalTaxInvoiceNo" +
                                        " Join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                                        " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                                        " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                        " and tSale.CompId='" + GeneralClass.CompID + "' " +
                                        " and SalTaxType='Local' " +
                                        " and (GSTNo!='' or SalCashTinNo!='') " +
                                        " and tSale.SalSaleType != 'CANCEL' " +
                                        " Order By SalInvoiceNo";
                            }
                            else
                            {
                                SQL =
                                        " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, CASE WHEN SalCashTinNo!='' THEN SalCashTinNo ELSE GSTNo END AS GSTNo, SalInvoiceDate, SalInvoiceNo, " +
                                        " SalGrandTotal, SalTaxType, tTaxSale.SalTaxCode as SalTaxCode,  tTaxSale.SalTaxAmount as SalTaxAmount, SalTax, TaxPer, SalTaxTax, SalCashPName, " +
                                        " SalCashTinNo, (SalFreight+SalMisc+SalRoundOff+SalOther)-SalDiscAmt  as Others " +
                                        " from tSale " +
                                        " Join tTaxSale on tSale.SalInvoiceNo=tTaxSale.SalTaxInvoiceNo" +
                                        " Join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                                        " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                                        " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                        " and tSale.CompId='" + GeneralClass.CompID + "' " +
                                        " and SalTaxType='Local' " +
                                        " and (GSTNo!='' or SalCashTinNo!='') " +
                                        " and tSale.SalSaleType != 'CANCEL' " +
                                        " and SalSeries IN ('" + selectedSeries + "') " +
                                        " Order By SalInvoiceNo";
                            }
                            break;
                        // Local Un-Reg requires both GSTNo and SalCashTinNo to be empty, the
                        // opposite of the registered test above for non-null values.
                        case 3: //Local Un-Reg
                            if (GeneralClass.MultiSeries == "False")
                            {
                                SQL =
                                        " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, CASE WHEN SalCashTinNo!='' THEN SalCashTinNo ELSE GSTNo END AS GSTNo, SalInvoiceDate, SalInvoiceNo, " +
                                        " SalGrandTotal, SalTaxType, tTaxSale.SalTaxCode as SalTaxCode,  tTaxSale.SalTaxAmount as SalTaxAmount, SalTax, TaxPer, SalTaxTax, SalCashPName, " +
                                        " SalCashTinNo, (SalFreight+SalMisc+SalRoundOff+SalOther)-SalDiscAmt  as Others " +
                                        " from tSale " +
                                        " Join tTaxSale on tSale.SalInvoiceNo=tTaxSale.SalTaxInvoiceNo" +
                                        " Join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                                        " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                                        " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                        " and tSale.CompId='" + GeneralClass.CompID + "' " +
                                        " and SalTaxType='Local' " +
                                        " and (GSTNo='' and SalCashTinNo='') " +
                                        " and tSale.SalSaleType != 'CANCEL' " +
                                        " Order By SalInvoiceNo";
                            }
                            else
                            {
                                SQL =
                                        " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, CASE WHEN SalCashTinNo!='' THEN SalCashTinNo ELSE GSTNo END AS GSTNo, SalInvoiceDate, SalInvoiceNo, " +
                                        " SalGrandTotal, SalTaxType, tTaxSale.SalTaxCode as SalTaxCode,  tTaxSale.SalTaxAmount as SalTaxAmount, SalTax, TaxPer, SalTaxTax, SalCashPName, " +
                                        " SalCashTinNo, (SalFreight+SalMisc+SalRoundOff+SalOther)-SalDiscAmt  as Others " +
                                        " from tSale " +
                                        " Join tTaxSale on tSale.SalInvoiceNo=tTaxSale.SalTaxInvoiceNo" +
                                        " Join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                                        " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                                        " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                        " and tSale.CompId='" + GeneralClass.CompID + "' " +
                                        " and SalTaxType='Local' " +
                                        " and (GSTNo='' and SalCashTinNo='') " +
                                        " and tSale.SalSaleType != 'CANCEL' " +
                                        " and SalSeries IN ('" + selectedSeries + "') " +
                                        " Order By SalInvoiceNo";
                            }
                            break;
                        // The central filters select the ledger Party and GSTNo directly, without
                        // the cash-sale overrides used by the local filters, and keep rows whose
                        // SalTaxType is 'Central'. SalCashPName and SalCashTinNo are still
                        // returned as plain columns.
                        case 4: //Central All
                            if (GeneralClass.MultiSeries == "False")
                            {
                                SQL =
                                        " Select Party, GSTNo, SalInvoiceDate, SalInvoiceNo, " +
                                        " SalGrandTotal, SalTaxType, tTaxSale.SalTaxCode as SalTaxCode,  tTaxSale.SalTaxAmount as SalTaxAmount, SalTax, TaxPer, SalTaxTax, SalCashPName, " +
                                        " SalCashTinNo, (SalFreight+SalMisc+SalRoundOff+SalOther)-SalDiscAmt  as Others " +
                                        " from tSale " +
                                        " Join tTaxSale on tSale.SalInvoiceNo=tTaxSale.SalTaxInvoiceNo" +
                                        " Join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                                        " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                                        " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                        " and tSale.CompId='" + GeneralClass.CompID + "' " +
                                        " and SalTaxType='Central' " +
                                        " and tSale.SalSaleType != 'CANCEL' " +
                                        " Order By SalInvoiceNo";
                            }
                            else
                            {
                                SQL =
                                        " Select Party, GSTNo, SalInvoiceDate, SalInvoiceNo, " +
                                        " SalGrandTotal, SalTaxType, tTaxSale.SalTaxCode as SalTaxCode,  tTaxSale.SalTaxAmount as SalTaxAmount, SalTax, TaxPer, SalTaxTax, SalCashPName, " +
                                        " SalCashTinNo, (SalFreight+SalMisc+SalRoundOff+SalOther)-SalDiscAmt  as Others " +
                                        " from tSale " +
                                        " Join tTaxSale on tSale.SalInvoiceNo=tTaxSale.SalTaxInvoiceNo" +
                                        " Join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                                        " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                                        " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                        " and tSale.CompId='" + GeneralClass.CompID + "' " +
                                        " and SalTaxType='Central' " +
                                        " and tSale.SalSaleType != 'CANCEL' " +
                                        " and SalSeries IN ('" + selectedSeries + "') " +
                                        " Order By SalInvoiceNo";
                            }
                            break;
                        // Central Registerd tests only the ledger GSTNo; a cash sale's
                        // SalCashTinNo does not make it registered here.
                        case 5: //Central Registerd
                            if (GeneralClass.MultiSeries == "False")
                            {
                                SQL =
                                        " Select Party, GSTNo, SalInvoiceDate, SalInvoiceNo, " +
                                        " SalGrandTotal, SalTaxType, tTaxSale.SalTaxCode as SalTaxCode,  tTaxSale.SalTaxAmount as SalTaxAmount, SalTax, TaxPer, SalTaxTax, SalCashPName, " +
                                        " SalCashTinNo, (SalFreight+SalMisc+SalRoundOff+SalOther)-SalDiscAmt  as Others " +
                                        " from tSale " +
                                        " Join tTaxSale on tSale.SalInvoiceNo=tTaxSale.SalTaxInvoiceNo" +
                                        " Join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                                        " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                                        " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                        " and tSale.CompId='" + GeneralClass.CompID + "' " +
                                        " and SalTaxType='Central' " +
                                        " and GSTNo!='' " +
                                        " and tSale.SalSaleType != 'CANCEL' " +
                                        " Order By SalInvoiceNo";
                            }
                            else
                            {
                                SQL =
                                        " Select Party, GSTNo, SalInvoiceDate, SalInvoiceNo, " +
                                        " SalGrandTotal, SalTaxType, tTaxSale.SalTaxCode as SalTaxCode,  tTaxSale.SalTaxAmount as SalTaxAmount, SalTax, TaxPer, SalTaxTax, SalCashPName, " +
                                        " SalCashTinNo, (SalFreight+SalMisc+SalRoundOff+SalOther)-SalDiscAmt  as Others " +
                                        " from tSale " +
                                        " Join tTaxSale on tSale.SalInvoiceNo=tTaxSale.SalTaxInvoiceNo" +
                                        " Join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                                        " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                                        " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                        " and tSale.CompId='" + GeneralClass.CompID + "' " +
                                        " and SalTaxType='Central' " +
                                        " and GSTNo!='' " +
                                        " and tSale.SalSaleType != 'CANCEL' " +
                                        " and SalSeries IN ('" + selectedSeries + "') " +
                                        " Order By SalInvoiceNo";
                            }
                            break;
                        // Central Un-Reg keeps central rows whose ledger GSTNo is empty,
                        // regardless of SalCashTinNo.
                        case 6: //Central Un-Reg
                            if (GeneralClass.MultiSeries == "False")
                            {
                                SQL =
                                        " Select Party, GSTNo, SalInvoiceDate, SalInvoiceNo, " +
                                        " SalGrandTotal, SalTaxType, tTaxSale.SalTaxCode as SalTaxCode,  tTaxSale.SalTaxAmount as SalTaxAmount, SalTax, TaxPer, SalTaxTax, SalCashPName, " +
                                        " SalCashTinNo, (SalFreight+SalMisc+SalRoundOff+SalOther)-SalDiscAmt  as Others " +
                                        " from tSale " +
                                        " Join tTaxSale on tSale.SalInvoiceNo=tTaxSale.SalTaxInvoiceNo" +
                                        " Join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                                        " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                                        " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                        " and tSale.CompId='" + GeneralClass.CompID + "' " +
                                        " and SalTaxType='Central' " +
                                        " and GSTNo='' " +
                                        " and tSale.SalSaleType != 'CANCEL' " +
                                        " Order By SalInvoiceNo";
                            }
                            else
                            {
                                SQL =
                                        " Select Party, GSTNo, SalInvoiceDate, SalInvoiceNo, " +
                                        " SalGrandTotal, SalTaxType, tTaxSale.SalTaxCode as SalTaxCode,  tTaxSale.SalTaxAmount as SalTaxAmount, SalTax, TaxPer, SalTaxTax, SalCashPName, " +
                                        " SalCashTinNo, (SalFreight+SalMisc+SalRoundOff+SalOther)-SalDiscAmt  as Others " +
                                        " from tSale " +
                                        " Join tTaxSale on tSale.SalInvoiceNo=tTaxSale.SalTaxInvoiceNo" +
                                        " Join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                                        " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                                        " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                        " and tSale.CompId='" + GeneralClass.CompID + "' " +
                                        " and SalTaxType='Central' " +
                                        " and GSTNo='' " +
                                        " and tSale.SalSaleType != 'CANCEL' " +
                                        " and SalSeries IN ('" + selectedSeries + "') " +
                                        " Order By SalInvoiceNo";
                            }
                            break;
                    }
                    break;
                // Purchase rows come from tPurchase joined to tTaxPur on the inward number. The
                // date range and sort use PurInwardDate, while the date shown is PurInvoiceDate
                // aliased as SalInvoiceDate, and PurInwardNo becomes SalInvoiceNo. PurInvoiceNo
                // keeps its own name so ProcessData can show it in place of the inward number.
                // Both MultiSeriesPurchase branches build text without a series condition, so
                // checked purchase series do not change the result.
                case 1: //Purchase Invoice
                    switch (cbBills.SelectedIndex)
                    {
                        // Each purchase filter also sets SQL2, the GST inward journal lines for
                        // the same dates, company and filter, which fillDts merges into the
                        // purchase rows after the switch.
                        case 0: //All
                            if (GeneralClass.MultiSeriesPurchase == "False")
                            {
                                // Others for purchases is (PurFreight + PurMisc + PurRoundOff +
                                // PurOther) - PurDiscAmt, the same shape as the sale expression.
                                SQL =
                                    " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInwardNo as SalInvoiceNo, PurGrandTotal as SalGrandTotal, " +
                                    " PurTaxType as SalTaxType, tTaxPur.PurTaxCode as SalTaxCode, tTaxPur.PurTaxAmount as SalTaxAmount, PurTax as SalTax, TaxPer, " +
                                    " PurTaxTax as SalTaxTax, PurInvoiceNo, (PurFreight+PurMisc+PurRoundOff+PurOther)-PurDiscAmt  as Others" +
                                    " from tPurchase " +
                                    " Join tTaxPur on tPurchase.PurInwardNo=tTaxPur.PurTaxInwardNo " +
                                    " Join V_ParMas on tPurchase.PurLdgCode=V_ParMas.LdgCode " +
                                    " Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode " +
                                    " Where PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and tPurchase.CompId='" + GeneralClass.CompID + "' " +
                                    " Order By PurInwardDate";

                                // Journal lines use vJournalGstInw for date, number and VouManNo,
                                // mLedger for Party and GSTNo, and mTax for TaxPer. A line's grand
                                // total is its taxable amount plus its tax, for example 1000 + 180
                                // = 1180. VouManNo is aliased PurInvoiceNo so journal rows show it
                                // the way purchases show their invoice number, and no Others
                                // column is selected.
                                SQL2 =
                                    " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                    " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                    " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                    " from tTaxJorGstInw " +
                                    " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                    " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                    " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                    " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                    " Order By JvInwDate, TaxPer";
                            }
                            else
                            {
                                SQL =
                                    " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInwardNo as SalInvoiceNo, PurGrandTotal as SalGrandTotal, " +
                                    " PurTaxType as SalTaxType, tTaxPur.PurTaxCode as SalTaxCode, tTaxPur.PurTaxAmount as SalTaxAmount, PurTax as SalTax, TaxPer, " +
                                    " PurTaxTax as SalTaxTax, PurInvoiceNo, (PurFreight+PurMisc+PurRoundOff+PurOther)-PurDiscAmt  as Others " +
                                    " from tPurchase " +
                                    " Join tTaxPur on tPurchase.PurInwardNo=tTaxPur.PurTaxInwardNo " +
                                    " Join V_ParMas on tPurchase.PurLdgCode=V_ParMas.LdgCode " +
                                    " Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode " +
                                    " Where PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and tPurchase.CompId='" + GeneralClass.CompID + "' " +
                                    " Order By PurInwardDate";

                                SQL2 =
                                    " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                    " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                    " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                    " from tTaxJorGstInw " +
                                    " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                    " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                    " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                    " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                    " Order By JvInwDate, TaxPer";
                            }
                            break;
                        // Local All applies 'Local' to PurTaxType in SQL and to JvInwTaxType in
                        // SQL2, so both halves of the merged result are local.
                        case 1: //Local All
                            if (GeneralClass.MultiSeriesPurchase == "False")
                            {
                                SQL =
                                    " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInwardNo as SalInvoiceNo, PurGrandTotal as SalGrandTotal, " +
                                    " PurTaxType as SalTaxType, tTaxPur.PurTaxCode as SalTaxCode, tTaxPur.PurTaxAmount as SalTaxAmount, PurTax as SalTax, TaxPer, " +
                                    " PurTaxTax as SalTaxTax, PurInvoiceNo, (PurFreight+PurMisc+PurRoundOff+PurOther)-PurDiscAmt  as Others " +
                                    " from tPurchase " +
                                    " Join tTaxPur on tPurchase.PurInwardNo=tTaxPur.PurTaxInwardNo " +
                                    " Join V_ParMas on tPurchase.PurLdgCode=V_ParMas.LdgCode " +
                                    " Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode " +
                                    " Where PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and tPurchase.CompId='" + GeneralClass.CompID + "' " +
                                    " and PurTaxType='Local' " +
                                    " Order By PurInwardDate";

                                SQL2 =
                                    " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                    " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                    " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                    " from tTaxJorGstInw " +
                                    " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                    " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                    " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                    " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                    " and JvInwTaxType='Local' " +
                                    " Order By JvInwDate, TaxPer";
                            }
                            else
                            {
                                SQL =
                                    " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInwardNo as SalInvoiceNo, PurGrandTotal as SalGrandTotal, " +
                                    " PurTaxType as SalTaxType, tTaxPur.PurTaxCode as SalTaxCode, tTaxPur.PurTaxAmount as SalTaxAmount, PurTax as SalTax, TaxPer, " +
                                    " PurTaxTax as SalTaxTax, PurInvoiceNo, (PurFreight+PurMisc+PurRoundOff+PurOther)-PurDiscAmt  as Others " +
                                    " from tPurchase " +
                                    " Join tTaxPur on tPurchase.PurInwardNo=tTaxPur.PurTaxInwardNo " +
                                    " Join V_ParMas on tPurchase.PurLdgCode=V_ParMas.LdgCode " +
                                    " Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode " +
                                    " Where PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and tPurchase.CompId='" + GeneralClass.CompID + "' " +
                                    " and PurTaxType='Local' " +
                                    " Order By PurInwardDate";

                                SQL2 =
                                    " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                    " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                    " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                    " from tTaxJorGstInw " +
                                    " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                    " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                    " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                    " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                    " and JvInwTaxType='Local' " +
                                    " Order By JvInwDate, TaxPer";
                            }
                            break;
                        // Registered here means a non-empty ledger GSTNo, tested in both the
                        // purchase and the journal query; there is no cash-party field on this
                        // side.
                        case 2: //Local Registered
                            if (GeneralClass.MultiSeriesPurchase == "False")
                            {
                                SQL =
                                    " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInwardNo as SalInvoiceNo, PurGrandTotal as SalGrandTotal, " +
                                    " PurTaxType as SalTaxType, tTaxPur.PurTaxCode as SalTaxCode, tTaxPur.PurTaxAmount as SalTaxAmount, PurTax as SalTax, TaxPer, " +
                                    " PurTaxTax as SalTaxTax, PurInvoiceNo, (PurFreight+PurMisc+PurRoundOff+PurOther)-PurDiscAmt  as Others " +
                                    " from tPurchase " +
                                    " Join tTaxPur on tPurchase.PurInwardNo=tTaxPur.PurTaxInwardNo " +
                                    " Join V_ParMas on tPurchase.PurLdgCode=V_ParMas.LdgCode " +
                                    " Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode " +
                                    " Where PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and tPurchase.CompId='" + GeneralClass.CompID + "' " +
                                    " and PurTaxType='Local' " +
                                    " and GSTNo!='' " +
                                    " Order By PurInwardDate";

                                SQL2 =
                                    " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                    " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                    " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                    " from tTaxJorGstInw " +
                                    " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                    " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                    " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                    " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                    " and JvInwTaxType='Local' " +
                                    " and GSTNo!='' " +
                                    " Order By JvInwDate, TaxPer";
                            }
                            else
                            {
                                SQL =
                                    " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInwardNo as SalInvoiceNo, PurGrandTotal as SalGrandTotal, " +
                                    " PurTaxType as SalTaxType, tTaxPur.PurTaxCode as SalTaxCode, tTaxPur.PurTaxAmount as SalTaxAmount, PurTax as SalTax, TaxPer, " +
                                    " PurTaxTax as SalTaxTax, PurInvoiceNo, (PurFreight+PurMisc+PurRoundOff+PurOther)-PurDiscAmt  as Others " +
                                    " from tPurchase " +
                                    " Join tTaxPur on tPurchase.PurInwardNo=tTaxPur.PurTaxInwardNo " +
                                    " Join V_ParMas on tPurchase.PurLdgCode=V_ParMas.LdgCode " +
                                    " Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode " +
                                    " Where PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and tPurchase.CompId='" + GeneralClass.CompID + "' " +
                                    " and PurTaxType='Local' " +
                                    " and GSTNo!='' " +
                                    " Order By PurInwardDate";

                                SQL2 =
                                    " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                    " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                    " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                    " from tTaxJorGstInw " +
                                    " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                    " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                    " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                    " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                    " and JvInwTaxType='Local' " +
                                    " and GSTNo!='' " +
                                    " Order By JvInwDate, TaxPer";
                            }
                            break;
                        // Un-Reg keeps rows whose GSTNo is empty in both queries.
                        case 3: //Local Un-Reg
                            if (GeneralClass.MultiSeriesPurchase == "False")
                            {
                                SQL =
                                    " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInwardNo as SalInvoiceNo, PurGrandTotal as SalGrandTotal, " +
                                    " PurTaxType as SalTaxType, tTaxPur.PurTaxCode as SalTaxCode, tTaxPur.PurTaxAmount as SalTaxAmount, PurTax as SalTax, TaxPer, " +
                                    " PurTaxTax as SalTaxTax, PurInvoiceNo, (PurFreight+PurMisc+PurRoundOff+PurOther)-PurDiscAmt  as Others " +
                                    " from tPurchase " +
                                    " Join tTaxPur on tPurchase.PurInwardNo=tTaxPur.PurTaxInwardNo " +
                                    " Join V_ParMas on tPurchase.PurLdgCode=V_ParMas.LdgCode " +
                                    " Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode " +
                                    " Where PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and tPurchase.CompId='" + GeneralClass.CompID + "' " +
                                    " and PurTaxType='Local' " +
                                    " and GSTNo='' " +
                                    " Order By PurInwardDate";

                                SQL2 =
                                    " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                    " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                    " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                    " from tTaxJorGstInw " +
                                    " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                    " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                    " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                    " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                    " and JvInwTaxType='Local' " +
                                    " and GSTNo=''" +
                                    " Order By JvInwDate, TaxPer";
                            }
                            else
                            {
                                SQL =
                                    " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInwardNo as SalInvoiceNo, PurGrandTotal as SalGrandTotal, " +
                                    " PurTaxType as SalTaxType, tTaxPur.PurTaxCode as SalTaxCode, tTaxPur.PurTaxAmount as SalTaxAmount, PurTax as SalTax, TaxPer, " +
                                    " PurTaxTax as SalTaxTax, PurInvoiceNo, (PurFreight+PurMisc+PurRoundOff+PurOther)-PurDiscAmt  as Others " +
                                    " from tPurchase " +
                                    " Join tTaxPur on tPurchase.PurInwardNo=tTaxPur.PurTaxInwardNo " +
                                    " Join V_ParMas on tPurchase.PurLdgCode=V_ParMas.LdgCode " +
                                    " Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode " +
                                    " Where PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and tPurchase.CompId='" + GeneralClass.CompID + "' " +
                                    " and PurTaxType='Local' " +
                                    " and GSTNo='' " +
                                    " Order By PurInwardDate";

                                SQL2 =
                                    " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                    " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                    " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                    " from tTaxJorGstInw " +
                                    " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                    " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                    " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                    " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                    " and JvInwTaxType='Local' " +
                                    " and GSTNo=''" +
                                    " Order By JvInwDate, TaxPer";
                            }
                            break;
                        // Central All applies 'Central' to both PurTaxType and JvInwTaxType.
                        case 4: //Central All
                            if (GeneralClass.MultiSeriesPurchase == "False")
                            {
                                SQL =
                                    " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInwardNo as SalInvoiceNo, PurGrandTotal as SalGrandTotal, " +
                                    " PurTaxType as SalTaxType, tTaxPur.PurTaxCode as SalTaxCode, tTaxPur.PurTaxAmount as SalTaxAmount, PurTax as SalTax, TaxPer, " +
                                    " PurTaxTax as SalTaxTax, PurInvoiceNo, (PurFreight+PurMisc+PurRoundOff+PurOther)-PurDiscAmt  as Others " +
                                    " from tPurchase " +
                                    " Join tTaxPur on tPurchase.PurInwardNo=tTaxPur.PurTaxInwardNo " +
                                    " Join V_ParMas on tPurchase.PurLdgCode=V_ParMas.LdgCode " +
                                    " Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode " +
                                    " Where PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and tPurchase.CompId='" + GeneralClass.CompID + "' " +
                                    " and PurTaxType='Central' " +
                                    " Order By PurInwardDate";

                                SQL2 =
                                    " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                    " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                    " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                    " from tTaxJorGstInw " +
                                    " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                    " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                    " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                    " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                    " and JvInwTaxType='Central' " +
                                    " Order By JvInwDate, TaxPer";
                            }
                            else
                            {
                                SQL =
                                    " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInwardNo as SalInvoiceNo, PurGrandTotal as SalGrandTotal, " +
                                    " PurTaxType as SalTaxType, tTaxPur.PurTaxCode as SalTaxCode, tTaxPur.PurTaxAmount as SalTaxAmount, PurTax as SalTax, TaxPer, " +
                                    " PurTaxTax as SalTaxTax, PurInvoiceNo, (PurFreight+PurMisc+PurRoundOff+PurOther)-PurDiscAmt  as Others " +
                                    " from tPurchase " +
                                    " Join tTaxPur on tPurchase.PurInwardNo=tTaxPur.PurTaxInwardNo " +
                                    " Join V_ParMas on tPurchase.PurLdgCode=V_ParMas.LdgCode " +
                                    " Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode " +
                                    " Where PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and tPurchase.CompId='" + GeneralClass.CompID + "' " +
                                    " and PurTaxType='Central' " +
                                    " Order By PurInwardDate";

                                SQL2 =
                                    " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                    " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                    " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                    " from tTaxJorGstInw " +
                                    " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                    " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                    " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                    " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                    " and JvInwTaxType='Central' " +
                                    " Order By JvInwDate, TaxPer";
                            }
                            break;
                        // Central Registerd combines the 'Central' tax type with a non-empty GSTNo
                        // in both queries.
                        case 5: //Central Registerd
                            if (GeneralClass.MultiSeriesPurchase == "False")
                            {
                                SQL =
                                    " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInwardNo as SalInvoiceNo, PurGrandTotal as SalGrandTotal, " +
                                    " PurTaxType as SalTaxType, tTaxPur.PurTaxCode as SalTaxCode, tTaxPur.PurTaxAmount as SalTaxAmount, PurTax as SalTax, TaxPer, " +
                                    " PurTaxTax as SalTaxTax, PurInvoiceNo, (PurFreight+PurMisc+PurRoundOff+PurOther)-PurDiscAmt  as Others " +
                                    " from tPurchase " +
                                    " Join tTaxPur on tPurchase.PurInwardNo=tTaxPur.PurTaxInwardNo " +
                                    " Join V_ParMas on tPurchase.PurLdgCode=V_ParMas.LdgCode " +
                                    " Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode " +
                                    " Where PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and tPurchase.CompId='" + GeneralClass.CompID + "' " +
                                    " and PurTaxType='Central' " +
                                    " and GSTNo!='' " +
                                    " Order By PurInwardDate";

                                SQL2 =
                                    " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                    " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                    " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                    " from tTaxJorGstInw " +
                                    " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                    " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                    " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                    " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                    " and JvInwTaxType='Central' " +
                                    " and GSTNo!='' " +
                                    " Order By JvInwDate, TaxPer";
                            }
                            else
                            {
                                SQL =
                                    " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInwardNo as SalInvoiceNo, PurGrandTotal as SalGrandTotal, " +
                                    " PurTaxType as SalTaxType, tTaxPur.PurTaxCode as SalTaxCode, tTaxPur.PurTaxAmount as SalTaxAmount, PurTax as SalTax, TaxPer, " +
                                    " PurTaxTax as SalTaxTax, PurInvoiceNo, (PurFreight+PurMisc+PurRoundOff+PurOther)-PurDiscAmt  as Others " +
                                    " from tPurchase " +
                                    " Join tTaxPur on tPurchase.PurInwardNo=tTaxPur.PurTaxInwardNo " +
                                    " Join V_ParMas on tPurchase.PurLdgCode=V_ParMas.LdgCode " +
                                    " Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode " +
                                    " Where PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and tPurchase.CompId='" + GeneralClass.CompID + "' " +
                                    " and PurTaxType='Central' " +
                                    " and GSTNo!='' " +
                                    " Order By PurInwardDate";

                                SQL2 =
                                    " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                    " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                    " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                    " from tTaxJorGstInw " +
                                    " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                    " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                    " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                    " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                    " and JvInwTaxType='Central' " +
                                    " and GSTNo!='' " +
                                    " Order By JvInwDate, TaxPer";
                            }
                            break;
                        // Central Un-Reg combines the 'Central' tax type with an empty GSTNo in
                        // both queries.
                        case 6: //Central Un-Reg
                            if (GeneralClass.MultiSeriesPurchase == "False")
                            {
                                SQL =
                                    " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInwardNo as SalInvoiceNo, PurGrandTotal as SalGrandTotal, " +
                                    " PurTaxType as SalTaxType, tTaxPur.PurTaxCode as SalTaxCode, tTaxPur.PurTaxAmount as SalTaxAmount, PurTax as SalTax, TaxPer, " +
                                    " PurTaxTax as SalTaxTax, PurInvoiceNo, (PurFreight+PurMisc+PurRoundOff+PurOther)-PurDiscAmt  as Others " +
                                    " from tPurchase " +
                                    " Join tTaxPur on tPurchase.PurInwardNo=tTaxPur.PurTaxInwardNo " +
                                    " Join V_ParMas on tPurchase.PurLdgCode=V_ParMas.LdgCode " +
                                    " Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode " +
                                    " Where PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and tPurchase.CompId='" + GeneralClass.CompID + "' " +
                                    " and PurTaxType='Central' " +
                                    " and GSTNo='' " +
                                    " Order By PurInwardDate";

                                SQL2 =
                                    " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                    " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                    " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                    " from tTaxJorGstInw " +
                                    " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                    " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                    " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                    " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                    " and JvInwTaxType='Central' " +
                                    " and GSTNo=''" +
                                    " Order By JvInwDate, TaxPer";
                            }
                            else
                            {
                                SQL =
                                    " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInwardNo as SalInvoiceNo, PurGrandTotal as SalGrandTotal, " +
                                    " PurTaxType as SalTaxType, tTaxPur.PurTaxCode as SalTaxCode, tTaxPur.PurTaxAmount as SalTaxAmount, PurTax as SalTax, TaxPer, " +
                                    " PurTaxTax as SalTaxTax, PurInvoiceNo, (PurFreight+PurMisc+PurRoundOff+PurOther)-PurDiscAmt  as Others " +
                                    " from tPurchase " +
                                    " Join tTaxPur on tPurchase.PurInwardNo=tTaxPur.PurTaxInwardNo " +
                                    " Join V_ParMas on tPurchase.PurLdgCode=V_ParMas.LdgCode " +
                                    " Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode " +
                                    " Where PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and tPurchase.CompId='" + GeneralClass.CompID + "' " +
                                    " and PurTaxType='Central' " +
                                    " and GSTNo='' " +
                                    " Order By PurInwardDate";

                                SQL2 =
                                    " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                    " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                    " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                    " from tTaxJorGstInw " +
                                    " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                    " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                    " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                    " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                    " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                    " and JvInwTaxType='Central' " +
                                    " and GSTNo=''" +
                                    " Order By JvInwDate, TaxPer";
                            }
                            break;
                    }
                    break;

                // Sale returns come from tSaleReturn joined to tTaxSaleRet, with the return number
                // and date aliased as the invoice number and date and SrtGrandTotal as the grand
                // total. These queries carry no cancel condition, no series condition and no
                // cash-party override, and are ordered by SrtSaleRetNo.
                case 2: //Sale Return
                    switch (cbBills.SelectedIndex)
                    {
                        case 0: //All
                            // Others is (SrtFreight + SrtMisc + SrtRoundOff + SrtOther) -
                            // SrtDiscAmt, so each return row carries the value ProcessData sums
                            // into the OTHERS box.
                            SQL =
                                " Select Party, GSTNo, SrtSaleRetDate as SalInvoiceDate, SrtSaleRetNo as SalInvoiceNo, SrtGrandTotal as SalGrandTotal, SrtTaxType as SalTaxType, " +
                                " tTaxSaleRet.SrtTaxCode as SalTaxCode, tTaxSaleRet.SrtTaxAmount as SalTaxAmount, SrtTax as SalTax, TaxPer, SrtTaxTax as SalTaxTax, SrtCashPName, " +
                                " (SrtFreight+SrtMisc+SrtRoundOff+SrtOther)-SrtDiscAmt  as Others " +
                                " from tSaleReturn " +
                                " Join tTaxSaleRet on tSaleReturn.SrtSaleRetNo=tTaxSaleRet.SrtTaxSaleRetNo" +
                                " Join V_ParMas on tSaleReturn.SrtLdgCode=V_ParMas.LdgCode " +
                                " Join mTax on tTaxSaleRet.SrtTaxCode=mTax.TaxCode " +
                                " Where SrtSaleRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and tSaleReturn.CompId='" + GeneralClass.CompID + "'" +
                                " Order By SrtSaleRetNo";
                            break;
                        // Local All keeps returns whose SrtTaxType is 'Local'.
                        case 1: //Local All
                            SQL =
                                " Select Party, GSTNo, SrtSaleRetDate as SalInvoiceDate, SrtSaleRetNo as SalInvoiceNo, SrtGrandTotal as SalGrandTotal, SrtTaxType as SalTaxType, " +
                                " tTaxSaleRet.SrtTaxCode as SalTaxCode, tTaxSaleRet.SrtTaxAmount as SalTaxAmount, SrtTax as SalTax, TaxPer, SrtTaxTax as SalTaxTax, SrtCashPName, " +
                                " (SrtFreight+SrtMisc+SrtRoundOff+SrtOther)-SrtDiscAmt  as Others " +
                                " from tSaleReturn " +
                                " Join tTaxSaleRet on tSaleReturn.SrtSaleRetNo=tTaxSaleRet.SrtTaxSaleRetNo" +
                                " Join V_ParMas on tSaleReturn.SrtLdgCode=V_ParMas.LdgCode " +
                                " Join mTax on tTaxSaleRet.SrtTaxCode=mTax.TaxCode " +
                                " Where SrtSaleRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and tSaleReturn.CompId='" + GeneralClass.CompID + "'" +
                                " and SrtTaxType='Local'" +
                                " Order By SrtSaleRetNo";
                            break;
                        // Local Registered adds a non-empty ledger GSTNo to the 'Local' condition.
                        case 2: //Local Registered
                            SQL =
                                " Select Party, GSTNo, SrtSaleRetDate as SalInvoiceDate, SrtSaleRetNo as SalInvoiceNo, SrtGrandTotal as SalGrandTotal, SrtTaxType as SalTaxType, " +
                                " tTaxSaleRet.SrtTaxCode as SalTaxCode, tTaxSaleRet.SrtTaxAmount as SalTaxAmount, SrtTax as SalTax, TaxPer, SrtTaxTax as SalTaxTax, SrtCashPName, " +
                                " (SrtFreight+SrtMisc+SrtRoundOff+SrtOther)-SrtDiscAmt  as Others " +
                                " from tSaleReturn " +
                                " Join tTaxSaleRet on tSaleReturn.SrtSaleRetNo=tTaxSaleRet.SrtTaxSaleRetNo" +
                                " Join V_ParMas on tSaleReturn.SrtLdgCode=V_ParMas.LdgCode " +
                                " Join mTax on tTaxSaleRet.SrtTaxCode=mTax.TaxCode " +
                                " Where SrtSaleRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and tSaleReturn.CompId='" + GeneralClass.CompID + "'" +
                                " and SrtTaxType='Local'" +
                                " and GSTNo!='' " +
                                " Order By SrtSaleRetNo";
                            break;
                        // Local Un-Reg adds an empty ledger GSTNo to the 'Local' condition.
                        case 3: //Local Un-Reg
                            SQL =
                                " Select Party, GSTNo, SrtSaleRetDate as SalInvoiceDate, SrtSaleRetNo as SalInvoiceNo, SrtGrandTotal as SalGrandTotal, SrtTaxType as SalTaxType, " +
                                " tTaxSaleRet.SrtTaxCode as SalTaxCode, tTaxSaleRet.SrtTaxAmount as SalTaxAmount, SrtTax as SalTax, TaxPer, SrtTaxTax as SalTaxTax, SrtCashPName, " +
                                " (SrtFreight+SrtMisc+SrtRoundOff+SrtOther)-SrtDiscAmt  as Others " +
                                " from tSaleReturn " +
                                " Join tTaxSaleRet on tSaleReturn.SrtSaleRetNo=tTaxSaleRet.SrtTaxSaleRetNo" +
                                " Join V_ParMas on tSaleReturn.SrtLdgCode=V_ParMas.LdgCode " +
                                " Join mTax on tTaxSaleRet.SrtTaxCode=mTax.TaxCode " +
                                " Where SrtSaleRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and tSaleReturn.CompId='" + GeneralClass.CompID + "'" +
                                " and SrtTaxType='Local'" +
                                " and GSTNo='' " +
                                " Order By SrtSaleRetNo";
                            break;
                        // Central All keeps returns whose SrtTaxType is 'Central'; their tax is
                        // shown as IGST.
                        case 4: //Central All
                            SQL =
                                " Select Party, GSTNo, SrtSaleRetDate as SalInvoiceDate, SrtSaleRetNo as SalInvoiceNo, SrtGrandTotal as SalGrandTotal, SrtTaxType as SalTaxType, " +
                                " tTaxSaleRet.SrtTaxCode as SalTaxCode, tTaxSaleRet.SrtTaxAmount as SalTaxAmount, SrtTax as SalTax, TaxPer, SrtTaxTax as SalTaxTax, SrtCashPName, " +
                                " (SrtFreight+SrtMisc+SrtRoundOff+SrtOther)-SrtDiscAmt  as Others " +
                                " from tSaleReturn " +
                                " Join tTaxSaleRet on tSaleReturn.SrtSaleRetNo=tTaxSaleRet.SrtTaxSaleRetNo" +
                                " Join V_ParMas on tSaleReturn.SrtLdgCode=V_ParMas.LdgCode " +
                                " Join mTax on tTaxSaleRet.SrtTaxCode=mTax.TaxCode " +
                                " Where SrtSaleRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and tSaleReturn.CompId='" + GeneralClass.CompID + "'" +
                                " and SrtTaxType='Central'" +
                                " Order By SrtSaleRetNo";
                            break;
                        case 5: //Central Registerd
                            SQL =
                                " Select Party, GSTNo, SrtSaleRetDate as SalInvoiceDate, SrtSaleRetNo as SalInvoiceNo, SrtGrandTotal as SalGrandTotal, SrtTaxType as SalTaxType, " +
                                " tTaxSaleRet.SrtTaxCode as SalTaxCode, tTaxSaleRet.SrtTaxAmount as SalTaxAmount, SrtTax as SalTax, TaxPer, SrtTaxTax as SalTaxTax, SrtCashPName, " +
                                " (SrtFreight+SrtMisc+SrtRoundOff+SrtOther)-SrtDiscAmt  as Others " +
                                " from tSaleReturn " +
                                " Join tTaxSaleRet on tSaleReturn.SrtSaleRetNo=tTaxSaleRet.SrtTaxSaleRetNo" +
                                " Join V_ParMas on tSaleReturn.SrtLdgCode=V_ParMas.LdgCode " +
                                " Join mTax on tTaxSaleRet.SrtTaxCode=mTax.TaxCode " +
                                " Where SrtSaleRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and tSaleReturn.CompId='" + GeneralClass.CompID + "'" +
                                " and SrtTaxType='Central'" +
                                " and GSTNo!='' " +
                                " Order By SrtSaleRetNo";
                            break;
                        case 6: //Central Un-Reg
                            SQL =
                                " Select Party, GSTNo, SrtSaleRetDate as SalInvoiceDate, SrtSaleRetNo as SalInvoiceNo, SrtGrandTotal as SalGrandTotal, SrtTaxType as SalTaxType, " +
                                " tTaxSaleRet.SrtTaxCode as SalTaxCode, tTaxSaleRet.SrtTaxAmount as SalTaxAmount, SrtTax as SalTax, TaxPer, SrtTaxTax as SalTaxTax, SrtCashPName, " +
                                " (SrtFreight+SrtMisc+SrtRoundOff+SrtOther)-SrtDiscAmt  as Others " +
                                " from tSaleReturn " +
                                " Join tTaxSaleRet on tSaleReturn.SrtSaleRetNo=tTaxSaleRet.SrtTaxSaleRetNo" +
                                " Join V_ParMas on tSaleReturn.SrtLdgCode=V_ParMas.LdgCode " +
                                " Join mTax on tTaxSaleRet.SrtTaxCode=mTax.TaxCode " +
                                " Where SrtSaleRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and tSaleReturn.CompId='" + GeneralClass.CompID + "'" +
                                " and SrtTaxType='Central'" +
                                " and GSTNo='' " +
                                " Order By SrtSaleRetNo";
                            break;
                    }
                    break;
                // Purchase returns join tPurReturn to tTaxPurRet on PrtPurRetNo. Both tables have
                // that column, so it is qualified as tPurReturn.PrtPurRetNo in the select list and
                // the Order By to avoid an ambiguous column name.
                case 3: //Purchase Return
                    switch (cbBills.SelectedIndex)
                    {
                        case 0: //All
                            // Others is (PrtFreight + PrtMisc + PrtRoundOff + PrtOther) -
                            // PrtDiscAmt, built like the other invoice types.
                            SQL =
                                " Select Party, GSTNo, PrtPurRetDate as SalInvoiceDate, tPurReturn.PrtPurRetNo as SalInvoiceNo, PrtGrandTotal as SalGrandTotal, " +
                                " PrtTaxType as SalTaxType, " +
                                " tTaxPurRet.PrtTaxCode as SalTaxCode, tTaxPurRet.PrtTaxAmount as SalTaxAmount, PrtTax as SalTax,  TaxPer, PrtTaxTax as SalTaxTax, " +
                                " (PrtFreight+PrtMisc+PrtRoundOff+PrtOther)-PrtDiscAmt  as Others " +
                                " from tPurReturn " +
                                " Join tTaxPurRet on tPurReturn.PrtPurRetNo=tTaxPurRet.PrtPurRetNo" +
                                " Join V_ParMas on tPurReturn.PrtLdgCode=V_ParMas.LdgCode " +
                                " Join mTax on tTaxPurRet.PrtTaxCode=mTax.TaxCode" +
                                " Where PrtPurRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and tPurReturn.CompId='" + GeneralClass.CompID + "'" +
                                " Order By tPurReturn.PrtPurRetNo ";
                            break;
                        // The purchase return filters follow the same pattern: PrtTaxType 'Local'
                        // or 'Central', optionally with a non-empty or empty GSTNo.
                        case 1: //Local All
                            SQL =
                                " Select Party, GSTNo, PrtPurRetDate as SalInvoiceDate, tPurReturn.PrtPurRetNo as SalInvoiceNo, PrtGrandTotal as SalGrandTotal, " +
                                " PrtTaxType as SalTaxType, " +
                                " tTaxPurRet.PrtTaxCode as SalTaxCode, tTaxPurRet.PrtTaxAmount as SalTaxAmount, PrtTax as SalTax,  TaxPer, PrtTaxTax as SalTaxTax, " +
                                " (PrtFreight+PrtMisc+PrtRoundOff+PrtOther)-PrtDiscAmt  as Others " +
                                " from tPurReturn " +
                                " Join tTaxPurRet on tPurReturn.PrtPurRetNo=tTaxPurRet.PrtPurRetNo" +
                                " Join V_ParMas on tPurReturn.PrtLdgCode=V_ParMas.LdgCode " +
                                " Join mTax on tTaxPurRet.PrtTaxCode=mTax.TaxCode" +
                                " Where PrtPurRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and tPurReturn.CompId='" + GeneralClass.CompID + "'" +
                                " and PrtTaxType='Local'" +
                                " Order By tPurReturn.PrtPurRetNo ";
                            break;
                        case 2: //Local Registered
                            SQL =
                                " Select Party, GSTNo, PrtPurRetDate as SalInvoiceDate, tPurReturn.PrtPurRetNo as SalInvoiceNo, PrtGrandTotal as SalGrandTotal, " +
                                " PrtTaxType as SalTaxType, " +
                                " tTaxPurRet.PrtTaxCode as SalTaxCode, tTaxPurRet.PrtTaxAmount as SalTaxAmount, PrtTax as SalTax,  TaxPer, PrtTaxTax as SalTaxTax, " +
                                " (PrtFreight+PrtMisc+PrtRoundOff+PrtOther)-PrtDiscAmt  as Others " +
                                " from tPurReturn " +
                                " Join tTaxPurRet on tPurReturn.PrtPurRetNo=tTaxPurRet.PrtPurRetNo" +
                                " Join V_ParMas on tPurReturn.PrtLdgCode=V_ParMas.LdgCode " +
                                " Join mTax on tTaxPurRet.PrtTaxCode=mTax.TaxCode" +
                                " Where PrtPurRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and tPurReturn.CompId='" + GeneralClass.CompID + "'" +
                                " and PrtTaxType='Local'" +
                                " and GSTNo!='' " +
                                " Order By tPurReturn.PrtPurRetNo ";
                            break;
                        case 3: //Local Un-Reg
                            SQL =
                                " Select Party, GSTNo, PrtPurRetDate as SalInvoiceDate, tPurReturn.PrtPurRetNo as SalInvoiceNo, PrtGrandTotal as SalGrandTotal, " +
                                " PrtTaxType as SalTaxType, " +
                                " tTaxPurRet.PrtTaxCode as SalTaxCode, tTaxPurRet.PrtTaxAmount as SalTaxAmount, PrtTax as SalTax,  TaxPer, PrtTaxTax as SalTaxTax, " +
                                " (PrtFreight+PrtMisc+PrtRoundOff+PrtOther)-PrtDiscAmt  as Others " +
                                " from tPurReturn " +
                                " Join tTaxPurRet on tPurReturn.PrtPurRetNo=tTaxPurRet.PrtPurRetNo" +
                                " Join V_ParMas on tPurReturn.PrtLdgCode=V_ParMas.LdgCode " +
                                " Join mTax on tTaxPurRet.PrtTaxCode=mTax.TaxCode" +
                                " Where PrtPurRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and tPurReturn.CompId='" + GeneralClass.CompID + "'" +
                                " and PrtTaxType='Local'" +
                                " and GSTNo='' " +
                                " Order By tPurReturn.PrtPurRetNo ";
                            break;
                        case 4: //Central All
                            SQL =
                                " Select Party, GSTNo, PrtPurRetDate as SalInvoiceDate, tPurReturn.PrtPurRetNo as SalInvoiceNo, PrtGrandTotal as SalGrandTotal, " +
                                " PrtTaxType as SalTaxType, " +
                                " tTaxPurRet.PrtTaxCode as SalTaxCode, tTaxPurRet.PrtTaxAmount as SalTaxAmount, PrtTax as SalTax,  TaxPer, PrtTaxTax as SalTaxTax, " +
                                " (PrtFreight+PrtMisc+PrtRoundOff+PrtOther)-PrtDiscAmt  as Others " +
                                " from tPurReturn " +
                                " Join tTaxPurRet on tPurReturn.PrtPurRetNo=tTaxPurRet.PrtPurRetNo" +
                                " Join V_ParMas on tPurReturn.PrtLdgCode=V_ParMas.LdgCode " +
                                " Join mTax on tTaxPurRet.PrtTaxCode=mTax.TaxCode" +
                                " Where PrtPurRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and tPurReturn.CompId='" + GeneralClass.CompID + "'" +
                                " and PrtTaxType='Central'" +
                                " Order By tPurReturn.PrtPurRetNo ";
                            break;
                        case 5: //Central Registerd
                            SQL =
                                " Select Party, GSTNo, PrtPurRetDate as SalInvoiceDate, tPurReturn.PrtPurRetNo as SalInvoiceNo, PrtGrandTotal as SalGrandTotal, " +
                                " PrtTaxType as SalTaxType, " +
                                " tTaxPurRet.PrtTaxCode as SalTaxCode, tTaxPurRet.PrtTaxAmount as SalTaxAmount, PrtTax as SalTax,  TaxPer, PrtTaxTax as SalTaxTax, " +
                                " (PrtFreight+PrtMisc+PrtRoundOff+PrtOther)-PrtDiscAmt  as Others " +
                                " from tPurReturn " +
                                " Join tTaxPurRet on tPurReturn.PrtPurRetNo=tTaxPurRet.PrtPurRetNo" +
                                " Join V_ParMas on tPurReturn.PrtLdgCode=V_ParMas.LdgCode " +
                                " Join mTax on tTaxPurRet.PrtTaxCode=mTax.TaxCode" +
                                " Where PrtPurRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and tPurReturn.CompId='" + GeneralClass.CompID + "'" +
                                " and PrtTaxType='Central'" +
                                " and GSTNo!='' " +
                                " Order By tPurReturn.PrtPurRetNo ";
                            break;
                        case 6: //Central Un-Reg
                            SQL =
                                " Select Party, GSTNo, PrtPurRetDate as SalInvoiceDate, tPurReturn.PrtPurRetNo as SalInvoiceNo, PrtGrandTotal as SalGrandTotal, " +
                                " PrtTaxType as SalTaxType, " +
                                " tTaxPurRet.PrtTaxCode as SalTaxCode, tTaxPurRet.PrtTaxAmount as SalTaxAmount, PrtTax as SalTax,  TaxPer, PrtTaxTax as SalTaxTax, " +
                                " (PrtFreight+PrtMisc+PrtRoundOff+PrtOther)-PrtDiscAmt  as Others " +
                                " from tPurReturn " +
                                " Join tTaxPurRet on tPurReturn.PrtPurRetNo=tTaxPurRet.PrtPurRetNo" +
                                " Join V_ParMas on tPurReturn.PrtLdgCode=V_ParMas.LdgCode " +
                                " Join mTax on tTaxPurRet.PrtTaxCode=mTax.TaxCode" +
                                " Where PrtPurRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and tPurReturn.CompId='" + GeneralClass.CompID + "'" +
                                " and PrtTaxType='Central'" +
                                " and GSTNo='' " +
                                " Order By tPurReturn.PrtPurRetNo ";
                            break;
                    }
                    break;
                // Debit notes read the view vDebitNote joined to tTaxDebitNote on DnNo, with Party
                // and GSTNo from mLedger and TaxPer from mTax. DnAmount becomes SalGrandTotal and
                // DnTaxTax is returned as both SalTax and SalTaxTax; results are ordered by DnNo.
                case 4: //Debit Note
                    switch (cbBills.SelectedIndex)
                    {
                        case 0: //All
                            SQL =
                                " Select Party, GSTNo, DnDate as SalInvoiceDate, vDebitNote.DnNo as SalInvoiceNo, DnAmount as SalGrandTotal, " +
                                " DnTaxType as SalTaxType, tTaxDebitNote.DnTaxCode as SalTaxCode, DnTaxAmount as SalTaxAmount, DnTaxTax as SalTax, TaxPer, " +
                                " DnTaxTax as SalTaxTax" +
                                " from tTaxDebitNote" +
                                " Join vDebitNote on tTaxDebitNote.DnNo=vDebitNote.DnNo " +
                                " Join mTax on tTaxDebitNote.DnTaxCode=mTax.TaxCode" +
                                " Join mLedger on vDebitNote.DnLdgCode=mLedger.LdgCode " +
                                " WHERE vDebitNote.DnDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vDebitNote.CompId='" + GeneralClass.CompID + "' " +
                                " Order by vDebitNote.DnNo";
                            break;
                        // The debit note filters test DnTaxType for 'Local' or 'Central' and the
                        // ledger GSTNo for registration.
                        case 1: //Local All
                            SQL =
                                " Select Party, GSTNo, DnDate as SalInvoiceDate, vDebitNote.DnNo as SalInvoiceNo, DnAmount as SalGrandTotal, " +
                                " DnTaxType as SalTaxType, tTaxDebitNote.DnTaxCode as SalTaxCode, DnTaxAmount as SalTaxAmount, DnTaxTax as SalTax, TaxPer, " +
                                " DnTaxTax as SalTaxTax" +
                                " from tTaxDebitNote" +
                                " Join vDebitNote on tTaxDebitNote.DnNo=vDebitNote.DnNo " +
                                " Join mTax on tTaxDebitNote.DnTaxCode=mTax.TaxCode" +
                                " Join mLedger on vDebitNote.DnLdgCode=mLedger.LdgCode " +
                                " WHERE vDebitNote.DnDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vDebitNote.CompId='" + GeneralClass.CompID + "'" +
                                " and DnTaxType='Local'" +
                                " Order by vDebitNote.DnNo";
                            break;
                        case 2: //Local Registered
                            SQL =
                                " Select Party, GSTNo, DnDate as SalInvoiceDate, vDebitNote.DnNo as SalInvoiceNo, DnAmount as SalGrandTotal, " +
                                " DnTaxType as SalTaxType, tTaxDebitNote.DnTaxCode as SalTaxCode, DnTaxAmount as SalTaxAmount, DnTaxTax as SalTax, TaxPer, " +
                                " DnTaxTax as SalTaxTax" +
                                " from tTaxDebitNote" +
                                " Join vDebitNote on tTaxDebitNote.DnNo=vDebitNote.DnNo " +
                                " Join mTax on tTaxDebitNote.DnTaxCode=mTax.TaxCode" +
                                " Join mLedger on vDebitNote.DnLdgCode=mLedger.LdgCode " +
                                " WHERE vDebitNote.DnDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vDebitNote.CompId='" + GeneralClass.CompID + "'" +
                                " and DnTaxType='Local'" +
                                " and GSTNo!='' " +
                                " Order by vDebitNote.DnNo";
                            break;
                        case 3: //Local Un-Reg
                            SQL =
                                " Select Party, GSTNo, DnDate as SalInvoiceDate, vDebitNote.DnNo as SalInvoiceNo, DnAmount as SalGrandTotal, " +
                                " DnTaxType as SalTaxType, tTaxDebitNote.DnTaxCode as SalTaxCode, DnTaxAmount as SalTaxAmount, DnTaxTax as SalTax, TaxPer, " +
                                " DnTaxTax as SalTaxTax" +
                                " from tTaxDebitNote" +
                                " Join vDebitNote on tTaxDebitNote.DnNo=vDebitNote.DnNo " +
                                " Join mTax on tTaxDebitNote.DnTaxCode=mTax.TaxCode" +
                                " Join mLedger on vDebitNote.DnLdgCode=mLedger.LdgCode " +
                                " WHERE vDebitNote.DnDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vDebitNote.CompId='" + GeneralClass.CompID + "'" +
                                " and DnTaxType='Local'" +
                                " and GSTNo='' " +
                                " Order by vDebitNote.DnNo";
                            break;
                        case 4: //Central All
                            SQL =
                                " Select Party, GSTNo, DnDate as SalInvoiceDate, vDebitNote.DnNo as SalInvoiceNo, DnAmount as SalGrandTotal, " +
                                " DnTaxType as SalTaxType, tTaxDebitNote.DnTaxCode as SalTaxCode, DnTaxAmount as SalTaxAmount, DnTaxTax as SalTax, TaxPer, " +
                                " DnTaxTax as SalTaxTax" +
                                " from tTaxDebitNote" +
                                " Join vDebitNote on tTaxDebitNote.DnNo=vDebitNote.DnNo " +
                                " Join mTax on tTaxDebitNote.DnTaxCode=mTax.TaxCode" +
                                " Join mLedger on vDebitNote.DnLdgCode=mLedger.LdgCode " +
                                " WHERE vDebitNote.DnDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vDebitNote.CompId='" + GeneralClass.CompID + "'" +
                                " and DnTaxType='Central'" +
                                " Order by vDebitNote.DnNo";
                            break;
                        case 5: //Central Registerd
                            SQL =
                                " Select Party, GSTNo, DnDate as SalInvoiceDate, vDebitNote.DnNo as SalInvoiceNo, DnAmount as SalGrandTotal, " +
                                " DnTaxType as SalTaxType, tTaxDebitNote.DnTaxCode as SalTaxCode, DnTaxAmount as SalTaxAmount, DnTaxTax as SalTax, TaxPer, " +
                                " DnTaxTax as SalTaxTax" +
                                " from tTaxDebitNote" +
                                " Join vDebitNote on tTaxDebitNote.DnNo=vDebitNote.DnNo " +
                                " Join mTax on tTaxDebitNote.DnTaxCode=mTax.TaxCode" +
                                " Join mLedger on vDebitNote.DnLdgCode=mLedger.LdgCode " +
                                " WHERE vDebitNote.DnDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vDebitNote.CompId='" + GeneralClass.CompID + "'" +
                                " and DnTaxType='Central'" +
                                " and GSTNo!='' " +
                                " Order by vDebitNote.DnNo";
                            break;
                        case 6: //Central Un-Reg
                            SQL =
                                " Select Party, GSTNo, DnDate as SalInvoiceDate, vDebitNote.DnNo as SalInvoiceNo, DnAmount as SalGrandTotal, " +
                                " DnTaxType as SalTaxType, tTaxDebitNote.DnTaxCode as SalTaxCode, DnTaxAmount as SalTaxAmount, DnTaxTax as SalTax, TaxPer, " +
                                " DnTaxTax as SalTaxTax" +
                                " from tTaxDebitNote" +
                                " Join vDebitNote on tTaxDebitNote.DnNo=vDebitNote.DnNo " +
                                " Join mTax on tTaxDebitNote.DnTaxCode=mTax.TaxCode" +
                                " Join mLedger on vDebitNote.DnLdgCode=mLedger.LdgCode " +
                                " WHERE vDebitNote.DnDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vDebitNote.CompId='" + GeneralClass.CompID + "'" +
                                " and DnTaxType='Central'" +
                                " and GSTNo='' " +
                                " Order by vDebitNote.DnNo";
                            break;
                    }
                    break;
                // Index 5 is Credit Note, built like the debit note queries from vCreditNote,
                // tTaxCreditNote and mLedger, with CnAmount as the grand total.
                case 5:
                    switch (cbBills.SelectedIndex)
                    {
                        case 0: //All
                            SQL =
                                " Select Party, GSTNo, CnDate as SalInvoiceDate, vCreditNote.CnNo as SalInvoiceNo, CnAmount as SalGrandTotal, " +
                                " CnTaxType as SalTaxType, tTaxCreditNote.CnTaxCode as SalTaxCode, CnTaxAmount as SalTaxAmount, CnTaxTax as SalTax, TaxPer, " +
                                " CnTaxTax as SalTaxTax" +
                                " from tTaxCreditNote" +
                                " Join vCreditNote on tTaxCreditNote.CnNo=vCreditNote.CnNo " +
                                "  Join mTax on tTaxCreditNote.CnTaxCode=mTax.TaxCode" +
                                " Join mLedger on vCreditNote.CnLdgCode=mLedger.LdgCode " +
                                " WHERE vCreditNote.CnDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vCreditNote.CompId='" + GeneralClass.CompID + "'" +
                                " Order by vCreditNote.CnNo";
                            break;
                        // The credit note filters test CnTaxType for 'Local' or 'Central' and the
                        // ledger GSTNo for registration.
                        case 1: //Local All
                            SQL =
                                " Select Party, GSTNo, CnDate as SalInvoiceDate, vCreditNote.CnNo as SalInvoiceNo, CnAmount as SalGrandTotal, " +
                                " CnTaxType as SalTaxType, tTaxCreditNote.CnTaxCode as SalTaxCode, CnTaxAmount as SalTaxAmount, CnTaxTax as SalTax, TaxPer, " +
                                " CnTaxTax as SalTaxTax" +
                                " from tTaxCreditNote" +
                                " Join vCreditNote on tTaxCreditNote.CnNo=vCreditNote.CnNo " +
                                "  Join mTax on tTaxCreditNote.CnTaxCode=mTax.TaxCode" +
                                " Join mLedger on vCreditNote.CnLdgCode=mLedger.LdgCode " +
                                " WHERE vCreditNote.CnDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vCreditNote.CompId='" + GeneralClass.CompID + "'" +
                                " and CnTaxType='Local'" +
                                " Order by vCreditNote.CnNo";
                            break;
                        case 2: //Local Registered
                            SQL =
                                " Select Party, GSTNo, CnDate as SalInvoiceDate, vCreditNote.CnNo as SalInvoiceNo, CnAmount as SalGrandTotal, " +
                                " CnTaxType as SalTaxType, tTaxCreditNote.CnTaxCode as SalTaxCode, CnTaxAmount as SalTaxAmount, CnTaxTax as SalTax, TaxPer, " +
                                " CnTaxTax as SalTaxTax" +
                                " from tTaxCreditNote" +
                                " Join vCreditNote on tTaxCreditNote.CnNo=vCreditNote.CnNo " +
                                "  Join mTax on tTaxCreditNote.CnTaxCode=mTax.TaxCode" +
                                " Join mLedger on vCreditNote.CnLdgCode=mLedger.LdgCode " +
                                " WHERE vCreditNote.CnDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vCreditNote.CompId='" + GeneralClass.CompID + "'" +
                                " and CnTaxType='Local'" +
                                " and GSTNo!='' " +
                                " Order by vCreditNote.CnNo";
                            break;
                        case 3: //Local Un-Reg
                            SQL =
                                " Select Party, GSTNo, CnDate as SalInvoiceDate, vCreditNote.CnNo as SalInvoiceNo, CnAmount as SalGrandTotal, " +
                                " CnTaxType as SalTaxType, tTaxCreditNote.CnTaxCode as SalTaxCode, CnTaxAmount as SalTaxAmount, CnTaxTax as SalTax, TaxPer, " +
                                " CnTaxTax as SalTaxTax" +
                                " from tTaxCreditNote" +
                                " Join vCreditNote on tTaxCreditNote.CnNo=vCreditNote.CnNo " +
                                "  Join mTax on tTaxCreditNote.CnTaxCode=mTax.TaxCode" +
                                " Join mLedger on vCreditNote.CnLdgCode=mLedger.LdgCode " +
                                " WHERE vCreditNote.CnDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vCreditNote.CompId='" + GeneralClass.CompID + "'" +
                                " and CnTaxType='Local'" +
                                " and GSTNo='' " +
                                " Order by vCreditNote.CnNo";
                            break;
                        case 4: //Central All
                            SQL =
                                " Select Party, GSTNo, CnDate as SalInvoiceDate, vCreditNote.CnNo as SalInvoiceNo, CnAmount as SalGrandTotal, " +
                                " CnTaxType as SalTaxType, tTaxCreditNote.CnTaxCode as SalTaxCode, CnTaxAmount as SalTaxAmount, CnTaxTax as SalTax, TaxPer, " +
                                " CnTaxTax as SalTaxTax" +
                                " from tTaxCreditNote" +
                                " Join vCreditNote on tTaxCreditNote.CnNo=vCreditNote.CnNo " +
                                "  Join mTax on tTaxCreditNote.CnTaxCode=mTax.TaxCode" +
                                " Join mLedger on vCreditNote.CnLdgCode=mLedger.LdgCode " +
                                " WHERE vCreditNote.CnDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vCreditNote.CompId='" + GeneralClass.CompID + "'" +
                                " and CnTaxType='Central'" +
                                " Order by vCreditNote.CnNo";
                            break;
                        case 5: //Central Registerd
                            SQL =
                                " Select Party, GSTNo, CnDate as SalInvoiceDate, vCreditNote.CnNo as SalInvoiceNo, CnAmount as SalGrandTotal, " +
                                " CnTaxType as SalTaxType, tTaxCreditNote.CnTaxCode as SalTaxCode, CnTaxAmount as SalTaxAmount, CnTaxTax as SalTax, TaxPer, " +
                                " CnTaxTax as SalTaxTax" +
                                " from tTaxCreditNote" +
                                " Join vCreditNote on tTaxCreditNote.CnNo=vCreditNote.CnNo " +
                                "  Join mTax on tTaxCreditNote.CnTaxCode=mTax.TaxCode" +
                                " Join mLedger on vCreditNote.CnLdgCode=mLedger.LdgCode " +
                                " WHERE vCreditNote.CnDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vCreditNote.CompId='" + GeneralClass.CompID + "'" +
                                " and CnTaxType='Central'" +
                                " and GSTNo!='' " +
                                " Order by vCreditNote.CnNo";
                            break;
                        case 6: //Central Un-Reg
                            SQL =
                                " Select Party, GSTNo, CnDate as SalInvoiceDate, vCreditNote.CnNo as SalInvoiceNo, CnAmount as SalGrandTotal, " +
                                " CnTaxType as SalTaxType, tTaxCreditNote.CnTaxCode as SalTaxCode, CnTaxAmount as SalTaxAmount, CnTaxTax as SalTax, TaxPer, " +
                                " CnTaxTax as SalTaxTax" +
                                " from tTaxCreditNote" +
                                " Join vCreditNote on tTaxCreditNote.CnNo=vCreditNote.CnNo " +
                                "  Join mTax on tTaxCreditNote.CnTaxCode=mTax.TaxCode" +
                                " Join mLedger on vCreditNote.CnLdgCode=mLedger.LdgCode " +
                                " WHERE vCreditNote.CnDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vCreditNote.CompId='" + GeneralClass.CompID + "'" +
                                " and CnTaxType='Central'" +
                                " and GSTNo='' " +
                                " Order by vCreditNote.CnNo";
                            break;
                    }
                    break;
                // Index 6 is Journal (GST Inward). These are the same texts the purchase type
                // builds as SQL2, assigned to SQL so the journal lines can be reported on their
                // own.
                case 6:
                    switch (cbBills.SelectedIndex)
                    {
                        case 0: //All
                            SQL =
                                " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                " from tTaxJorGstInw " +
                                " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                " Order By JvInwDate, TaxPer";
                            break;
                        case 1: //Local All
                            SQL =
                                " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                " from tTaxJorGstInw " +
                                " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                " and JvInwTaxType='Local' " +
                                " Order By JvInwDate, TaxPer";
                            break;
                        case 2: //Local Registered
                            SQL =
                                " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                " from tTaxJorGstInw " +
                                " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                " and JvInwTaxType='Local' " +
                                " and GSTNo!='' " +
                                " Order By JvInwDate, TaxPer";
                            break;
                        case 3: //Local Un-Registered
                            SQL =
                                " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                " from tTaxJorGstInw " +
                                " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                " and JvInwTaxType='Local' " +
                                " and GSTNo='' "  +
                                " Order By JvInwDate, TaxPer";
                            break;
                        case 4: //Central All
                            SQL =
                                " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                " from tTaxJorGstInw " +
                                " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                " and JvInwTaxType='Central' " +
                                " Order By JvInwDate, TaxPer";
                            break;
                        case 5: //Central Registerd
                            SQL =
                                " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                " from tTaxJorGstInw " +
                                " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                " and JvInwTaxType='Central' " +
                                " and GSTNo!='' " +
                                " Order By JvInwDate, TaxPer";
                            break;
                        case 6: //Central Un-Registered
                            SQL =
                                " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.JvInwNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as SalGrandTotal, " +
                                " JvInwTaxType as SalTaxType, tTaxJorGstInw.JvInwTaxCode as SalTaxCode, JvInwTaxAmount as SalTaxAmount, JvInwTaxTax as SalTax, TaxPer, " +
                                " JvInwTaxTax as SalTaxTax, vJournalGstInw.VouManNo as PurInvoiceNo " +
                                " from tTaxJorGstInw " +
                                " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                                " Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo" +
                                " Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode " +
                                " Where vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " and vJournalGstInw.CompID='" + GeneralClass.CompID + "' " +
                                " and JvInwTaxType='Central' " +
                                " and GSTNo='' "  +
                                " Order By JvInwDate, TaxPer";
                            break;
                    }
                    break;
            }

            // Runs the chosen text; dates, company and series are already written into the string,
            // so no parameters are passed.
            dt = GeneralClass.SelectionQuery(SQL);

            // For purchases, the journal rows are merged into the purchase rows so both appear in
            // one report, as the note under the grid states.
            if (cbType.SelectedIndex == 1)
            {
                DataTable journals = new DataTable();
                // Runs SQL2, which the purchase branch above set for the same filter.
                journals = GeneralClass.SelectionQuery(SQL2);

                // The journal query returns no Others column. Adding one with a default of 0 gives
                // each journal row an Others value and matches the purchase table's column before
                // the merge.
                DataColumn dc = new DataColumn("Others", typeof(System.Decimal));
                dc.DefaultValue = "0";
                journals.Columns.Add(dc);

                // Rewrites SalGrandTotal of each journal row as the sum over rows with the same
                // Party and SalInvoiceNo, so a journal with several tax lines shows a whole
                // amount. For lines of 1180 and 590 in one journal, the first row becomes 1770,
                // and ProcessData reads the grand total from the first row of each number.
                for (i = 0; i < journals.Rows.Count; i++)
                {
                    journals.Rows[i]["SalGrandTotal"] = journals.AsEnumerable().Where(d => d["Party"].ToString() == journals.Rows[i]["Party"].ToString() && d["SalInvoiceNo"].ToString() == journals.Rows[i]["SalInvoiceNo"].ToString()).Sum(d => Convert.ToDecimal(d["SalGrandTotal"]));
                }
                // Merge appends the journal rows to dt, matching columns by name; no primary key
                // is set on dt, so no rows are combined.
                dt.Merge(journals);
            }
            else if (cbType.SelectedIndex == 4 || cbType.SelectedIndex == 5 || cbType.SelectedIndex == 6)
            {
                // The debit note, credit note and journal queries have no Others expression. The
                // column is added with 0 so that ProcessData can read taxRow["Others"] for every
                // type.
                DataColumn dcothers = new DataColumn("Others", typeof(System.Decimal));
                dcothers.DefaultValue = 0;
                dt.Columns.Add(dcothers);
            }

            // The result holds the raw tax-line rows; nothing on the form is changed here, and
            // ProcessData does the grouping and totals.
            return dt;
        }

        /// <summary>
        /// Turns the rows from fillDts into the grid table and the footer totals. Rows are grouped
        /// by SalInvoiceNo; for each invoice one grid row is written per tax code, with serial,
        /// party, GST number, date, number, amount and tax type only on the first and blanks on the
        /// rest. The invoice amount is added to the total once per invoice, taxable and tax amounts
        /// once per tax row.
        /// </summary>
        private void ProcessData()
        {
            // Running sums for the footer boxes; they are rounded to two places only when written
            // to the boxes at the end.
            decimal TotTaxable = 0;
            decimal TotSgst = 0;
            decimal TotCgst = 0;
            decimal TotIgst = 0;
            decimal TotTax = 0;
            decimal TotGrTotal = 0;
            decimal TotOthers = 0;

            // Every type reaches this point with the same column names, because fillDts aliases
            // them and adds Others where a query lacks it.
            DataTable dt = fillDts();

            // Every column is a string, so numbers are stored as text and the blank cells of
            // continuation rows can hold "". GridSetting refers to these names, and the export
            // treats column index 3, InvoiceDate, as a date.
            dtForIns = new DataTable();
            dtForIns.Columns.Add("Sr", typeof(string));
            dtForIns.Columns.Add("Party", typeof(string));
            dtForIns.Columns.Add("GstNo", typeof(string));
            dtForIns.Columns.Add("InvoiceDate", typeof(string));
            dtForIns.Columns.Add("InvoiceNo", typeof(string));
            dtForIns.Columns.Add("InvoiceAmt", typeof(string));
            dtForIns.Columns.Add("TaxType", typeof(string));
            dtForIns.Columns.Add("TaxableAmt", typeof(string));
            dtForIns.Columns.Add("SgstPer", typeof(string));
            dtForIns.Columns.Add("SgstAmt", typeof(string));
            dtForIns.Columns.Add("CgstPer", typeof(string));
            dtForIns.Columns.Add("CgstAmt", typeof(string));
            dtForIns.Columns.Add("IgstPer", typeof(string));
            dtForIns.Columns.Add("IgstAmt", typeof(string));
            dtForIns.Columns.Add("TotalTax", typeof(string));

            // Serial of the next invoice; it starts at 1 and is raised after each invoice, so it
            // ends one above the invoice count.
            int BillSr = 1;
            // One entry per distinct invoice number across all rows, including merged journal rows
            // for purchases.
            List<string> InvNos = dt.AsEnumerable().Select(d => d["SalInvoiceNo"].ToString()).Distinct().ToList();

            // With no rows the loops do nothing: the grid gets the empty table with its headers
            // and every footer box shows 0.
            Array.ForEach(InvNos.ToArray(), Inv =>
                {
                    // The tax codes of this invoice, one per row. Each is looked up again below
                    // with Single, which expects exactly one row for the invoice and code pair and
                    // throws InvalidOperationException otherwise.
                    List<string> TaxCodes = dt.AsEnumerable().Where(r => r["SalInvoiceNo"].ToString() == Inv).Select(d => d["SalTaxCode"].ToString()).ToList();

                    // Counts the tax rows written for the current invoice; 0 marks the first,
                    // which carries the invoice details.
                    int TaxNo = 0;

                    Array.ForEach(TaxCodes.ToArray(), TxCd =>
                    {
                        DataRow dr = dtForIns.NewRow();
                        if (TaxNo == 0)
                        {
                            // Header fields come from the first row of this invoice; the query
                            // repeats the same header values on every tax row of one invoice.
                            dr["Sr"] = BillSr;
                            dr["Party"] = dt.AsEnumerable().Where(r => r["SalInvoiceNo"].ToString() == Inv).Select(d => d["Party"].ToString()).First();
                            dr["GstNo"] = dt.AsEnumerable().Where(r => r["SalInvoiceNo"].ToString() == Inv).Select(d => d["GSTNo"].ToString()).First();
                            // The date is turned into text in day/month/four-digit-year order; the
                            // / in the format is replaced by the current culture's date separator.
                            dr["InvoiceDate"] = dt.AsEnumerable().Where(r => r["SalInvoiceNo"].ToString() == Inv).Select(d => Convert.ToDateTime(d["SalInvoiceDate"])).First().ToString("dd/MM/yyyy");
                            dr["InvoiceNo"] = Inv;
                            dr["InvoiceAmt"] = dt.AsEnumerable().Where(r => r["SalInvoiceNo"].ToString() == Inv).Select(d => d["SalGrandTotal"].ToString()).First();
                            dr["TaxType"] = dt.AsEnumerable().Where(r => r["SalInvoiceNo"].ToString() == Inv).Select(d => d["SalTaxType"].ToString()).First();
                            // The invoice amount enters the grand total only on the first tax row,
                            // so an invoice with three tax codes adds its amount once.
                            TotGrTotal = TotGrTotal + Convert.ToDecimal(dr["InvoiceAmt"]);
                        }
                        else
                        {
                            // Continuation rows blank the invoice columns, so the grid shows the
                            // invoice once with its extra tax lines beneath it.
                            dr["Sr"] = "";
                            dr["Party"] = "";
                            dr["GstNo"] = "";
                            dr["InvoiceDate"] = "";
                            dr["InvoiceNo"] = "";
                            dr["InvoiceAmt"] = "";
                            dr["TaxType"] = "";
                        }

                        // The single row for this invoice and tax code supplies the taxable
                        // amount, rate, tax and Others used below.
                        DataRow taxRow = dt.AsEnumerable().Where(r => r["SalInvoiceNo"].ToString() == Inv && r["SalTaxCode"].ToString() == TxCd).Single();

                        // SalTaxAmount is the taxable value for this tax code, copied as text and
                        // added to the TOTAL TAXABLE sum.
                        dr["TaxableAmt"] = taxRow["SalTaxAmount"].ToString();
                        TotTaxable = TotTaxable + Convert.ToDecimal(dr["TaxableAmt"]);

                        // Every tax cell starts at 0, so the branch below only sets the columns it
                        // uses and the unused side shows 0 rather than a blank.
                        dr["SgstPer"] = 0.00;
                        dr["SgstAmt"] = 0.00;
                        dr["CgstPer"] = 0.00;
                        dr["CgstAmt"] = 0.00;
                        dr["IgstPer"] = 0.00;
                        dr["IgstAmt"] = 0.00;
                        dr["TotalTax"] = 0.00;

                        // Others comes from the query, or from the zero column fillDts adds for
                        // notes and journals, and is summed for the OTHERS box.
                        TotOthers = TotOthers + Convert.ToDecimal(taxRow["Others"]);

                        // The tax type is read from the invoice's first row and compared after
                        // trimming, so 'Local ' with a trailing space still counts as local. Any
                        // other value, 'Central' included, is treated as IGST.
                        if (dt.AsEnumerable().Where(r => r["SalInvoiceNo"].ToString() == Inv).Select(d => d["SalTaxType"].ToString()).First().Trim().CompareTo("Local") == 0)
                        {
                            // Local tax is split evenly into state and central halves: rate 18 and
                            // tax 90 give SGST 9% with 45 and CGST 9% with 45.
                            dr["SgstPer"] = Convert.ToDecimal(taxRow["TaxPer"]) / 2;
                            dr["SgstAmt"] = Convert.ToDecimal(taxRow["SalTaxTax"]) / 2;
                            TotSgst = TotSgst + Convert.ToDecimal(dr["SgstAmt"]);

                            dr["CgstPer"] = Convert.ToDecimal(taxRow["TaxPer"]) / 2;
                            dr["CgstAmt"] = Convert.ToDecimal(taxRow["SalTaxTax"]) / 2;
                            TotCgst = TotCgst + Convert.ToDecimal(dr["CgstAmt"]);
                        }
                        else
                        {
                            // Non-local tax goes wholly to IGST: rate 18 and tax 90 give IGST 18%
                            // with 90.
                            dr["IgstPer"] = Convert.ToDecimal(taxRow["TaxPer"]);
                            dr["IgstAmt"] = Convert.ToDecimal(taxRow["SalTaxTax"]);
                            TotIgst = TotIgst + Convert.ToDecimal(dr["IgstAmt"]);
                        }

                        // Sums the three amounts; since one side stays 0, this equals the row's
                        // tax, 45 + 45 + 0 = 90 or 0 + 0 + 90 = 90.
                        dr["TotalTax"] = Convert.ToDecimal(dr["SgstAmt"]) + Convert.ToDecimal(dr["CgstAmt"]) + Convert.ToDecimal(dr["IgstAmt"]);
                        TotTax = TotTax + Convert.ToDecimal(dr["TotalTax"]);

                        // For purchases the first row shows PurInvoiceNo (VouManNo for journal
                        // rows) in place of the inward or journal number. The lookup matches the
                        // party just written and the grouping number, and the grouping itself
                        // still uses the inward number.
                        if (cbType.SelectedIndex == 1 && TaxNo == 0)
                        {
                            dr["InvoiceNo"] = dt.AsEnumerable().Where(r => r["Party"].ToString() == dr["Party"].ToString() && r["SalInvoiceNo"].ToString() == Inv).Select(d => d["PurInvoiceNo"].ToString()).First();
                        }

                        // Later tax codes of this invoice are written as continuation rows.
                        TaxNo++;

                        dtForIns.Rows.Add(dr);
                    });
                    // The serial advances once per invoice, after all its tax rows have been
                    // added.
                    BillSr++;
                });

            // Clearing first drops the old columns, so the new binding regenerates them from
            // dtForIns before GridSetting styles them by name.
            dgvList.DataSource = null;
            dgvList.DataSource = dtForIns;
            GridSetting();

            // BillSr started at 1, so three invoices leave it at 4 and the box shows 3; an empty
            // result shows 0.
            txtNoOfBills.Text = (BillSr - 1).ToString();
            // Math.Round on decimal uses banker's rounding by default: 10.125 shows as 10.12 and
            // 10.135 as 10.14.
            txtSubTotal.Text = Math.Round(TotTaxable, 2).ToString();
            txtSGST.Text = Math.Round(TotSgst, 2).ToString();
            txtCGST.Text = Math.Round(TotCgst, 2).ToString();
            txtIGST.Text = Math.Round(TotIgst, 2).ToString();
            txtTax.Text = Math.Round(TotTax, 2).ToString();
            txtTotal.Text = Math.Round(TotGrTotal, 2).ToString();
            txtOthers.Text = Math.Round(TotOthers, 2).ToString();
        }

        /// <summary>
        /// Last table built by ProcessData and bound to the grid; each run replaces it.
        /// </summary>
        DataTable dtForIns = null;

        /// <summary>
        /// Sizes, aligns and titles the grid columns by the names ProcessData gives dtForIns. It
        /// must run after the grid is bound, because the columns exist only once the binding
        /// generates them; renaming a dtForIns column without changing it here throws on the
        /// lookup.
        /// </summary>
        private void GridSetting()
        {
            dgvList.Columns["Sr"].Width = 40;
            dgvList.Columns["Sr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvList.Columns["Party"].Width = 250;

            dgvList.Columns["GstNo"].Width = 125;
            dgvList.Columns["InvoiceDate"].Width = 85;
            dgvList.Columns["InvoiceDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["InvoiceNo"].Width = 125;
            // Freezing InvoiceNo keeps it and the columns to its left (Sr, Party, GstNo,
            // InvoiceDate) in place while the rest scroll sideways.
            dgvList.Columns["InvoiceNo"].Frozen = true;
            // Amount columns are right-aligned; InvoiceAmt, TaxableAmt, CgstAmt and TotalTax keep
            // the default width.
            dgvList.Columns["InvoiceAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvList.Columns["TaxType"].Width = 80;
            dgvList.Columns["TaxType"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["TaxableAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvList.Columns["SgstPer"].Width = 50;
            // Header texts replace the raw column names for the rate and amount columns; the
            // export copies these header texts into the sheet.
            dgvList.Columns["SgstPer"].HeaderText = "SGST %";
            dgvList.Columns["SgstPer"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["SgstAmt"].Width = 100;
            dgvList.Columns["SgstAmt"].HeaderText = "SGST AMT.";
            dgvList.Columns["SgstAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvList.Columns["CgstPer"].Width = 50;
            dgvList.Columns["CgstPer"].HeaderText = "CGST %";
            dgvList.Columns["CgstPer"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["CgstAmt"].HeaderText = "CGST AMT.";
            dgvList.Columns["CgstAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvList.Columns["IgstPer"].Width = 50;
            dgvList.Columns["IgstPer"].HeaderText = "IGST %";
            dgvList.Columns["IgstPer"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["IgstAmt"].Width = 100;
            dgvList.Columns["IgstAmt"].HeaderText = "IGST AMT.";
            dgvList.Columns["IgstAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvList.Columns["TotalTax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Enter on the filter box runs the report for any of the seven types; with no type
        /// selected (index -1) nothing happens.
        /// </summary>
        private void cbBills_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                switch (cbType.SelectedIndex)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        ProcessData();
                        break;
                }
            }
        }

        /// <summary>
        /// Enter on the To date moves focus to the filter box, whose own Enter runs the report.
        /// </summary>
        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) { cbBills.Focus(); }
        }

        /// <summary>
        /// Writes the grid as shown into a new Excel workbook: headers in row 1 and one sheet row
        /// per grid row from row 2, then saves to the chosen file, quits Excel and releases the COM
        /// objects. Cancelling the dialog does nothing.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();


            // The filter lists .xls, .xlsx and .xlsm together; the extension in the chosen name
            // decides the saved format.
            saveFileDialog1.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Excel.Application xlApp;
                xlApp = new Excel.Application();

                if (xlApp == null)
                {
                    MessageBox.Show("Excel is not properly installed!!");
                    return;
                }

                Excel.Workbook xlWorkBook;
                Excel.Worksheet[] xlWorkSheet = new Excel.Worksheet[6];
                // Missing.Value is passed for each optional COM argument left at its default.
                object misValue = System.Reflection.Missing.Value;

                xlWorkBook = xlApp.Workbooks.Add(misValue);

                // Excel worksheet indexes start at 1, so item 1 is the first sheet of the new
                // workbook.
                xlWorkSheet[0] = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);

                // The sheet is named from the type and filter texts, for example "Sale
                // Invoice-All". If Excel rejects the name, the default sheet name is kept.
                try
                {
                    xlWorkSheet[0].Name = cbType.Text + "-" + cbBills.Text;
                }
                catch (System.Runtime.InteropServices.COMException) { }

                // Bolds the whole row holding Excel's active cell before the headers are written
                // to row 1.
                Excel.Range XlRange = xlApp.ActiveCell;

                XlRange.EntireRow.Font.Bold = true;

                // Runs once to write the header row from HeaderText, so renamed columns appear as
                // "SGST %" and the like; Excel cells are 1-based, hence j + 1.
                for (int i = 0; i < 1; i++)
                {
                    for (int j = 0; j < dgvList.Columns.Count; j++)
                    {
                        xlWorkSheet[0].Cells[i + 1, j + 1] = dgvList.Columns[j].HeaderText.ToString();
                    }
                }

                // Grid row i goes to sheet row i + 2, below the header. The grid has no new-row
                // line because adding rows is turned off in the designer.
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    for (int j = 0; j < dgvList.Columns.Count; j++)
                    {
                        // Column 3 is InvoiceDate. Non-blank text is parsed with
                        // Convert.ToDateTime under the current culture and written back in
                        // day/month/year order with a space on each side; the blank cells of
                        // continuation rows are left empty.
                        if (j == 3)
                        {
                            string invoiceDate;
                            if (dgvList.Rows[i].Cells[j].Value != null && dgvList.Rows[i].Cells[j].Value.ToString().Trim() != "")
                            {
                                invoiceDate = Convert.ToDateTime(dgvList.Rows[i].Cells[j].Value).ToString("dd/MM/yyyy");
                                xlWorkSheet[0].Cells[i + 2, j + 1] = " ";
                                xlWorkSheet[0].Cells[i + 2, j + 1] = " " + invoiceDate + " ";
                            }
                        }
                        else
                        {
                            // Other cells are copied as text; ProcessData sets every dtForIns
                            // cell, so Value is not null here.
                            xlWorkSheet[0].Cells[i + 2, j + 1] = dgvList.Rows[i].Cells[j].Value.ToString();
                        }
                    }
                }

                // The workbook format follows the extension chosen in the dialog; the legacy
                // workbook format for .xls and anything else.
                xlWorkBook.SaveAs(saveFileDialog1.FileName, GeneralClass.ExcelFormat(saveFileDialog1.FileName), misValue, misValue, misValue, misValue, Excel.XlSaveAsAccessMode.xlExclusive, misValue, misValue, misValue, misValue, misValue);
                // Close with true saves any change to the file just written, and Quit ends the
                // Excel instance started above.
                xlWorkBook.Close(true, misValue, misValue);
                xlApp.Quit();

                // Releasing the sheet, workbook and application references lets the Excel process
                // end once .NET holds no further COM references to it.
                for (int i = 0; i < 1; i++)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(xlWorkSheet[i]);
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(xlWorkBook);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp);

                // Shown only after the save, close and release steps have all returned.
                MessageBox.Show("Excel file created", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// Grows the series list to 222 pixels while it has focus, so the names can be checked
        /// without scrolling a one-line box, and colours its text orange.
        /// </summary>
        private void chlSeries_Enter(object sender, EventArgs e)
        {
            chlSeries.Height = 222;
            chlSeries.ForeColor = System.Drawing.Color.DarkOrange;
        }

        /// <summary>
        /// Shrinks the list back to its one-line height of 22 with black text when focus leaves;
        /// the check marks stay and fillDts reads them on the next run.
        /// </summary>
        private void chlSeries_Leave(object sender, EventArgs e)
        {
            chlSeries.Height = 22;
            chlSeries.ForeColor = System.Drawing.Color.Black;
        }

    }
}
