/*
 * Shows a sale register for a chosen date range, optional invoice series and one of seven remark
 * fields, and can save the grid as an Excel workbook. On load, RefreshForm sets the date defaults
 * and, in multi-series mode, fills the series list. Pressing Enter in the remarks box runs
 * ProcessData. It builds one of eight queries against tSale, appends a totals row, then fills the
 * Remarks and Other cells from two lookup queries. The export handler copies whatever the grid
 * currently holds, so it depends on ProcessData having run first. The SQL field is a scratch
 * buffer shared by RefreshForm and ProcessData.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleReport : Form, ICommon
    {
        /// <summary>
        /// Overwritten before every query, so no method depends on a value left in it by another
        /// method.
        /// </summary>
        string SQL = string.Empty;

        public frmSaleReport()
        {
            InitializeComponent();
        }

        private void frmSaleReport_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            // Runs once per load, so the dates and series list are reset each time the form opens.
            RefreshForm();
        }

        public void RefreshForm()
        {
            // Clears any rows left from an earlier report before the filters are reset.
            dgvList.Rows.Clear();

            // Replaces the fixed designer default so the range starts at the current financial
            // year's first day.
            dtpBillsFrom.Value = GeneralClass.FinYrSt;

            // Caps the end date at the financial year end. Inside the year it is today; after the
            // year has closed it is the year's last day.
            if (DateTime.Now < GeneralClass.FinyrEnd) dtpBillsTo.Value = DateTime.Now;
            else dtpBillsTo.Value = GeneralClass.FinyrEnd;

            // MultiSeries is compared as a string, so only the exact text "True" shows the series
            // picker.
            if (GeneralClass.MultiSeries == "True")
            {
                lblSeries.Visible = true;
                chlSeries.Visible = true;

                // Loads only Sale series for the current company and financial year, sorted by
                // name, so the checkbox order is alphabetical.
                SQL = " Select sName from mSeriesSub Where sType='Sale' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                chlSeries.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Takes the first column of each row as text. Its checked entries later feed
                    // the SalSeries IN filter in ProcessData.
                    chlSeries.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
                }
            }
            else
            {
                lblSeries.Visible = false;
                chlSeries.Visible = false;
            }
        }

        /// <summary>
        /// Builds and binds the report. cbRemarks_KeyDown calls it only when a remark is selected,
        /// and the remarks column lookup below relies on that.
        /// </summary>
        private void ProcessData()
        {
            // Fetches all seven remark columns per invoice for the date range and company, with no
            // year or series filter. That makes it a superset the per-row lookup can search.
            SQL = " Select SalInvoiceNo as InvoiceNo, SalRemarks as SalRemarksBills1, SalRemarksBills2, SalRemarksBills3, SalRemarksBills4, SalRemarksBills5,  SalRemarksBills6, SalRemarksBills7 from tSale " +
                  " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                  " and tSale.CompId='" + GeneralClass.CompID + "' and tSale.SalSaleType != 'CANCEL' Order By SalInvoiceNo  ";

            DataTable dtRemarks = GeneralClass.SelectionQuery(SQL);

            // Sums freight, misc and round-off per invoice number. These values later replace
            // whatever the main query put in the Other column.
            SQL = " Select SalInvoiceNo as InvoiceNo, SUM(SalFreight+SalMisc+SalRoundOff) as Other from tSale " +
                  " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                  " and tSale.CompId='" + GeneralClass.CompID + "' and tSale.SalSaleType != 'CANCEL' Group By SalInvoiceNo Order By SalInvoiceNo  ";

            DataTable dtOther = GeneralClass.SelectionQuery(SQL);

            string cSeries = "";
            for (int i = 0; i < chlSeries.Items.Count; i++)
            {
                // Doubles embedded single quotes so each name stays inside its SQL string literal.
                // Each checked item adds a quoted name followed by ", ".
                if (chlSeries.GetItemChecked(i)) cSeries = cSeries + "'" + chlSeries.Items[i].ToString().Replace("'", "''") + "', ";
            }

            if (cSeries != "")
            {
                // Trims the list to fit inside IN ('...'). For A and B checked, "'A', 'B', " loses
                // three characters and becomes "'A', 'B". The next line drops the first quote,
                // leaving "A', 'B", which becomes IN ('A', 'B'). With nothing checked the filter
                // is IN ('').
                cSeries = cSeries.ToString().Substring(0, cSeries.ToString().Length - 3);
                cSeries = cSeries.ToString().Substring(1, cSeries.ToString().Length - 1);
            }

            // Picks one of eight queries. VAT returns Tin, while other patterns return GSTNo,
            // preferring SalCashTinNo when it is non-empty. Multi-series adds the series filter.
            // BILL adds SUM(SalOther) minus discount to SubTotal. All of them keep InvoiceDate as
            // the sixth column.
            if (GeneralClass.TaxPattern == "VAT")
            {
                if (GeneralClass.MultiSeries == "False")
                {
                    if (GeneralClass.CompTaxType == "BILL") //'basic- bill
                        SQL = " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, Place, State, Tin, SalInvoiceNo as InvoiceNo, SalInvoiceDate as InvoiceDate, SalTotalAmount+ (SUM(SalOther)-SalDiscAmt) as SubTotal, SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal as GrandTotal,LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                               " Where tSale.CompId='" + GeneralClass.CompID + "' and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' and SalSaleType != 'CANCEL' " +
                               " Group By Party, Place, State, Tin, SalInvoiceNo, SalInvoiceDate, SalTotalAmount, SalTax, SalDiscAmt, SalGrandTotal, LdgCode " +
                               " Having SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By SalInvoiceNo  ";

                    else //'wholesale- goods
                        SQL = " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, Place, State, Tin, SalInvoiceNo as InvoiceNo, SalInvoiceDate as InvoiceDate, SalTotalAmount as SubTotal, SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal as GrandTotal,LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                               " Where tSale.CompId='" + GeneralClass.CompID + "' and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' and SalSaleType != 'CANCEL' " +
                               " Group By Party, Place, State, Tin, SalInvoiceNo, SalInvoiceDate, SalTotalAmount, SalTax, SalDiscAmt, SalGrandTotal, LdgCode " +
                               " Having SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By SalInvoiceNo  ";
                }
                else
                {
                    // Same as the single-series pair above, plus the SalSeries IN list built from
                    // the checked items.
                    if (GeneralClass.CompTaxType == "BILL") //'basic- bill
                        SQL = " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, Place, State, Tin, SalInvoiceNo as InvoiceNo, SalInvoiceDate as InvoiceDate, SalTotalAmount+ (SUM(SalOther)-SalDiscAmt) as SubTotal, SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal as GrandTotal,LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                               " Where tSale.CompId='" + GeneralClass.CompID + "' and SalSeries IN ('" + cSeries + "') and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' and SalSaleType != 'CANCEL' " +
                               " Group By Party, Place, State, Tin, SalInvoiceNo, SalInvoiceDate, SalTotalAmount, SalTax, SalDiscAmt, SalGrandTotal, LdgCode " +
                               " Having SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By SalInvoiceNo  ";

                    else //'wholesale- goods
                        SQL = " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, Place, State, Tin, SalInvoiceNo as InvoiceNo, SalInvoiceDate as InvoiceDate, SalTotalAmount as SubTotal, SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal as GrandTotal,LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                               " Where tSale.CompId='" + GeneralClass.CompID + "' and SalSeries IN ('" + cSeries + "') and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' and SalSaleType != 'CANCEL' " +
                               " Group By Party, Place, State, Tin, SalInvoiceNo, SalInvoiceDate, SalTotalAmount, SalTax, SalDiscAmt, SalGrandTotal, LdgCode " +
                               " Having SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By SalInvoiceNo  ";

                }
            }
            else
            {
                // Non-VAT pattern. The wholesale single-series query has no GROUP BY and filters
                // dates in WHERE, taking SalRoundOff alone as Other.
                if (GeneralClass.MultiSeries == "False")
                {
                    if (GeneralClass.CompTaxType == "BILL") //'basic- bill
                        SQL = " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, Place, State, CASE WHEN SalCashTinNo!='' THEN SalCashTinNo ELSE GSTNo END AS GSTNo, SalInvoiceNo as InvoiceNo, SalInvoiceDate as InvoiceDate, SalTotalAmount + (SUM(SalOther)-SalDiscAmt) as SubTotal, SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal as GrandTotal, LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                               " Where tSale.CompId='" + GeneralClass.CompID + "' and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' and SalSaleType != 'CANCEL' " +
                               " Group By Party, Place, State, GSTNo, SalInvoiceNo, SalInvoiceDate, SalTotalAmount, SalTax, SalDiscAmt, SalGrandTotal, LdgCode " +
                               " Having SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By SalInvoiceNo  ";

                    else //'wholesale- goods
                        SQL = " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, Place, State, CASE WHEN SalCashTinNo!='' THEN SalCashTinNo ELSE GSTNo END AS GSTNo,  SalInvoiceNo as InvoiceNo, SalInvoiceDate as InvoiceDate, SalTotalAmount as SubTotal, SalTax, SalRoundOff as Other, SalGrandTotal as GrandTotal, LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                               " Where tSale.CompId='" + GeneralClass.CompID + "' and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' and SalSaleType != 'CANCEL' " +
                               " and SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By SalInvoiceNo  ";
                }
                else
                {
                    // Unlike the other branches, these two order by invoice date before invoice
                    // number.
                    if (GeneralClass.CompTaxType == "BILL") //'basic- bill
                        SQL = " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, Place, State, CASE WHEN SalCashTinNo!='' THEN SalCashTinNo ELSE GSTNo END AS GSTNo, SalInvoiceNo as InvoiceNo, SalInvoiceDate as InvoiceDate, SalTotalAmount + (SUM(SalOther)-SalDiscAmt) as SubTotal, SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal as GrandTotal, LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                      " Where tSale.CompId='" + GeneralClass.CompID + "' and SalSeries IN ('" + cSeries + "') and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' and SalSaleType != 'CANCEL' " +
                      " Group By Party, Place, State, GSTNo, SalInvoiceNo, SalInvoiceDate, SalTotalAmount, SalTax, SalDiscAmt, SalGrandTotal, LdgCode " +
                      " Having SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By SalInvoiceDate, SalInvoiceNo  ";
                    else //'wholesale- goods
                         SQL = " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, Place, State, CASE WHEN SalCashTinNo!='' THEN SalCashTinNo ELSE GSTNo END AS GSTNo, SalInvoiceNo as InvoiceNo, SalInvoiceDate as InvoiceDate, SalTotalAmount as SubTotal, SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal as GrandTotal, LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                      " Where tSale.CompId='" + GeneralClass.CompID + "' and SalSeries IN ('" + cSeries + "') and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' and SalSaleType != 'CANCEL' " +
                      " Group By Party, Place, State, GSTNo, SalInvoiceNo, SalInvoiceDate, SalTotalAmount, SalTax, SalDiscAmt, SalGrandTotal, LdgCode " +
                      " Having SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By SalInvoiceDate, SalInvoiceNo  ";

                }
            }

            // Column order and names here drive the rest of the method, which looks up SubTotal,
            // SalTax, GrandTotal, Other, LdgCode, InvoiceNo, Party and InvoiceDate by name.
            DataTable dt = GeneralClass.SelectionQuery(SQL);

            decimal SubTotal = new decimal(0);
            decimal GrandTotal = new decimal(0);
            decimal SalTax = new decimal(0);

            // Totals are taken before the extra row is added, so the totals row is not counted in
            // its own sums.
            SubTotal = dt.AsEnumerable().Select(d => Convert.ToDecimal(d["SubTotal"])).Sum();
            SalTax = dt.AsEnumerable().Select(d => Convert.ToDecimal(d["SalTax"])).Sum();
            GrandTotal = dt.AsEnumerable().Select(d => Convert.ToDecimal(d["GrandTotal"])).Sum();

            // Appends a blank totals row with only three money columns filled. Math.Round rounds
            // midpoints to even, so 10.125 becomes 10.12.
            dt.Rows.Add();
            dt.Rows[dt.Rows.Count - 1]["SubTotal"] = Math.Round(SubTotal, 2);
            dt.Rows[dt.Rows.Count - 1]["SalTax"] = Math.Round(SalTax, 2);
            dt.Rows[dt.Rows.Count - 1]["GrandTotal"] = Math.Round(GrandTotal, 2);
                              
            //'**************TO REMOVE REMARKS DATA DUPLICASY
            string RemarksName = "";
            // Maps the selected remark 0 to 6 to its column in dtRemarks. Any other index leaves
            // RemarksName empty.
            switch (cbRemarks.SelectedIndex)
            {
                case 0: //'remarks-1
                    RemarksName = "SalRemarksBills1";
                    break;
                case 1: //'remarks-2
                    RemarksName = "SalRemarksBills2";
                    break;
                case 2: //'remarks-3
                    RemarksName = "SalRemarksBills3";
                    break;
                case 3: //'remarks-4
                    RemarksName = "SalRemarksBills4";
                    break;
                case 4: //'remarks-5
                    RemarksName = "SalRemarksBills5";
                    break;
                case 5: //'remarks-6
                    RemarksName = "SalRemarksBills6";
                    break;
                case 6: //'remarks-7
                    RemarksName = "SalRemarksBills7";
                    break;
            }

            // Binding the DataTable makes the grid's cell writes below go into dt's rows.
            dgvList.DataSource = dt;
            // Stops one row short to skip the totals row, whose InvoiceNo is empty.
            // AllowUserToAddRows is off, so no placeholder row exists.
            for (int i = 0; i < dgvList.RowCount - 1; i++)
            {
                // Reuses the LdgCode column to show the selected remark. First throws if an
                // invoice number is missing from dtRemarks, so every invoice returned here must
                // also match that query's date and company filter.
                dgvList.Rows[i].Cells["LdgCode"].Value = dtRemarks.AsEnumerable().Where(r => r["InvoiceNo"].ToString() == dgvList.Rows[i].Cells["InvoiceNo"].Value.ToString()).Select(d => d[RemarksName].ToString()).First();
                // Overwrites Other with the per-invoice sum from dtOther. This makes the column
                // consistent across all eight query variants.
                dgvList.Rows[i].Cells["Other"].Value = dtOther.AsEnumerable().Where(r => r["InvoiceNo"].ToString() == dgvList.Rows[i].Cells["InvoiceNo"].Value.ToString()).Select(d => d["Other"].ToString()).First();
            }

            // Renames the reused column, for example to "Remarks3" when index 2 is selected.
            dgvList.Columns["LdgCode"].HeaderText = "Remarks" + (cbRemarks.SelectedIndex + 1).ToString();
            // Highlights the last row, which is the totals row added above.
            dgvList.Rows[dgvList.Rows.Count - 1].DefaultCellStyle.BackColor = System.Drawing.Color.DarkBlue;
            dgvList.Rows[dgvList.Rows.Count - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.White;

            dgvList.Columns["SubTotal"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["SalTax"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["Other"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["GrandTotal"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

            dgvList.Columns["Party"].Width = 250;
            // Index 3 is Tin for VAT queries and GSTNo otherwise, so it is set by position rather
            // than by name.
            dgvList.Columns[3].Width = 135;
            dgvList.Columns["InvoiceDate"].Width = 85;
            dgvList.Columns["InvoiceNo"].Width = 125;
        }

        /// <summary>
        /// SAVE, MODIFY, DELETE, LIST, SHOW and PRINT are ICommon members that do nothing on this
        /// form; only CLOSE acts.
        /// </summary>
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

        /// <summary>
        /// Enter runs the report only when a remark is chosen, so ProcessData never sees index -1.
        /// </summary>
        private void cbRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Return) return;
            if (cbRemarks.SelectedIndex < 0) return;
            ProcessData();
            return;
        }

        /// <summary>
        /// Expands the one-line list to 222 pixels while it has focus so the series can be ticked.
        /// The Leave handler restores it to 22.
        /// </summary>
        private void chlSeries_Enter(object sender, EventArgs e)
        {
            chlSeries.Height = 222;
            chlSeries.ForeColor = Color.DarkOrange;
        }

        private void chlSeries_Leave(object sender, EventArgs e)
        {
            chlSeries.Height = 22;
            chlSeries.ForeColor = Color.Black;
        }

        /// <summary>
        /// The Enter key moves focus series → From → To → Remarks, ending where Enter runs the
        /// report.
        /// </summary>
        private void chlSeries_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Return) return;
            dtpBillsFrom.Focus();
            return;
        }

        private void dtpBillsFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Return) return;
            dtpBillsTo.Focus();
            return;
        }

        private void dtpBillsTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Return) return;
            cbRemarks.Focus();
            return;
        }

        /// <summary>
        /// Copies the grid as it stands, totals row included, into the first sheet of a new
        /// workbook at the chosen path.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm"; // Filter files by extension
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                //start Excel and get Application object
                Microsoft.Office.Interop.Excel.Application o = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));

                if (o == null)
                {
                    MessageBox.Show("Excel is not properly installed!!");
                    return;
                }

                Microsoft.Office.Interop.Excel.Workbook workBook1;
                // Only slot 0 is filled, and the cleanup loop below releases only slot 0.
                Microsoft.Office.Interop.Excel.Worksheet[] workSheet = new Microsoft.Office.Interop.Excel.Worksheet[6];
                object misValue = System.Reflection.Missing.Value;

                workBook1 = o.Workbooks.Add(misValue);
                workSheet[0] = (Microsoft.Office.Interop.Excel.Worksheet)workBook1.Worksheets[1];
                // For example, the sheet is named "SaleReport_Remarks-3".
                workSheet[0].Name = "SaleReport_" + cbRemarks.Text;

                Microsoft.Office.Interop.Excel.Range c2 = o.ActiveCell;
                // Bolds the entire row of the new workbook's active cell.
                c2.EntireRow.Font.Bold = true;

                for (int i = 0; i < 1; i++)
                {
                    for (int j = 0; j < dgvList.Columns.Count; j++)
                    {
                        // Excel cells are 1-based, so headers go in row 1 and grid column j goes
                        // to sheet column j+1.
                        workSheet[0].Cells[i + 1, j + 1] = dgvList.Columns[j].HeaderText.ToString();
                    }
                }

                // Data starts at sheet row 2. Every non-date cell is written as text from
                // Value.ToString().
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    for (int j = 0; j < dgvList.Columns.Count; j++)
                    {
                        // Column 5 is InvoiceDate in every query variant. It is handled separately
                        // so the date is written as dd/MM/yyyy instead of the default DateTime
                        // text.
                        if (j != 5) workSheet[0].Cells[i + 2, j + 1] = dgvList.Rows[i].Cells[j].Value.ToString();
                        else
                        {
                            if (dgvList.Rows[i].Cells[j].Value != null)
                            {
                                // The totals row has no date, and its cell text is empty, so it is
                                // skipped and left blank.
                                if (dgvList.Rows[i].Cells[j].Value.ToString().Trim() != "")
                                {
                                    // For example, 1 April 2014 is written as " 01/04/2014 ",
                                    // padded with a space on each side.
                                    var cTmpDate = Convert.ToDateTime(dgvList.Rows[i].Cells[j].Value).ToString("dd/MM/yyyy");
                                    workSheet[0].Cells[i + 2, j + 1] = " ";
                                    workSheet[0].Cells[i + 2, j + 1] = " " + cTmpDate + " ";
                                }
                            }
                        }
                    }
                }

                // GeneralClass.ExcelFormat chooses the save format from the file name. The file is
                // saved with exclusive access.
                workBook1.SaveAs(saveFileDialog1.FileName, GeneralClass.ExcelFormat(saveFileDialog1.FileName), misValue,
                                   misValue, misValue, misValue, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive,
                                   misValue, misValue, misValue, misValue, misValue);

                workBook1.Close(true, misValue, misValue);
                // Excel is quit before the COM references are released, in order: sheet, then
                // workbook, then application.
                o.Quit();

                for (int i = 0; i < 1; i++)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(workSheet[i]);
                }

                System.Runtime.InteropServices.Marshal.ReleaseComObject(workBook1);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
                MessageBox.Show("Excel file created", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

    }
}
