/*
 * Shows a sales register for a date range in one grid, either one row per bill with party, tax and
 * totals, or one row per product line, and lets the user export it, preview it, print it or save
 * it as PDF. SHOW is the entry point: it clears the grid, has GridSetting build the column layout
 * chosen by the Product Wise box, fills rows from OleDb queries on the shared GeneralClass.con
 * connection, and then appends a blue totals row. Settings held in GeneralClass steer which query
 * text, parameters and Crystal report are used: company, financial year, tax pattern, series mode
 * and report connection. In bill mode the shown bills are also copied into rDateWiseSale. Grid
 * column indices are shared by GridSetting, the fill loops, InsData, the export and the
 * double-click handler, so they must change together.
 */
namespace DRATAVIO
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The ICommon command methods are reached through the keyboard shortcuts in ProcessCmdKey.
    /// SAVE, MODIFY, DELETE and LIST have empty bodies in this form.
    /// </summary>
    public class frmDateWiseSale : Form, ICommon
    {
        private Label lblTotal;
        private TextBox txtTotal;
        private Label lblBillsTo;
        private Label lblBillsFrom;
        private DateTimePicker dtpBillsTo;
        private DateTimePicker dtpBillsFrom;
        private DataGridView dgvDetail;
        private CheckBox chbProductWise;
        private Button btnExportToExcel;
        private TextBox txtNoOfBills;
        private Label label2;
        private CheckedListBox chlSeries;
        private Label lblSeries;
        private Panel panelPrint;
        private Button btnClosePnlPrint;
        private Label label13;
        private ComboBox cbPrintFormat;
        private Label label11;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;
        /// <summary>
        /// Holds the last SQL text built by any method. Each query method overwrites it before use,
        /// so its value carries nothing from one call to the next.
        /// </summary>
        private string SQL = string.Empty;
        private IContainer components = null;

        public frmDateWiseSale()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Maps F5 and Ctrl+S, M, D, X, L, H and P to the ICommon commands, so Ctrl+H runs SHOW and
        /// Ctrl+P runs PRINT. Returning true marks the key as handled so the focused control does
        /// not also get it. Any other key goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    this.RefreshForm();
                    break;

                case (Keys.S | Keys.Control):
                    this.SAVE();
                    break;

                case (Keys.M | Keys.Control):
                    this.MODIFY();
                    break;

                case (Keys.D | Keys.Control):
                    this.DELETE();
                    break;

                case (Keys.X | Keys.Control):
                    this.CLOSE();
                    break;

                case (Keys.L | Keys.Control):
                    this.LIST();
                    break;

                case (Keys.H | Keys.Control):
                    this.SHOW();
                    break;

                case (Keys.P | Keys.Control):
                    this.PRINT();
                    break;

                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Writes the grid as tab-separated text to a .xls file in the application folder, which
        /// Excel opens as a sheet. An existing file of that name is overwritten. Product mode uses
        /// its own file name and writes every column. Bill mode stops one column short, so the
        /// hidden LdgCode column at index 10 is left out. The blue totals row is written too, since
        /// it is an ordinary grid row.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            string path = "";
            if (this.chbProductWise.Checked)
            {
                path = Application.StartupPath + "\\DateWiseSaleProduct.xls";
            }
            else
            {
                path = Application.StartupPath + "\\DateWiseSale.xls";
            }
            StreamWriter writer = new StreamWriter(path);
            int columnCount = this.dgvDetail.Columns.Count;
            int index = 0;
            if (this.chbProductWise.Checked)
            {
                for (index = 0; index < columnCount; index++)
                {
                    writer.Write(this.dgvDetail.Columns[index].HeaderText.ToString().ToUpper() + "\t");
                }
                writer.WriteLine();
            }
            else
            {
                for (index = 0; index < (columnCount - 1); index++)
                {
                    writer.Write(this.dgvDetail.Columns[index].HeaderText.ToString().ToUpper() + "\t");
                }
                writer.WriteLine();
            }
            // Each grid row becomes one line. A null cell, such as the empty cells of the totals
            // row, writes only a tab so later values stay in their columns. Every line ends with a
            // trailing tab.
            for (index = 0; index < this.dgvDetail.Rows.Count; index++)
            {
                int column;
                if (this.chbProductWise.Checked)
                {
                    for (column = 0; column < columnCount; column++)
                    {
                        if (this.dgvDetail.Rows[index].Cells[column].Value != null)
                        {
                            writer.Write(this.dgvDetail.Rows[index].Cells[column].Value.ToString() + "\t");
                        }
                        else
                        {
                            writer.Write("\t");
                        }
                    }
                    writer.WriteLine();
                }
                else
                {
                    for (column = 0; column < (columnCount - 1); column++)
                    {
                        if (this.dgvDetail.Rows[index].Cells[column].Value != null)
                        {
                            writer.Write(this.dgvDetail.Rows[index].Cells[column].Value.ToString() + "\t");
                        }
                        else
                        {
                            writer.Write("\t");
                        }
                    }
                    writer.WriteLine();
                }
            }
            // Closing the writer flushes the buffered text to disk before the message reports the
            // full path.
            writer.Close();
            if (this.chbProductWise.Checked)
            {
                MessageBox.Show(Application.StartupPath + "\\DateWiseSaleProduct.xls \n\n Successfully Exported", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(Application.StartupPath + "\\DateWiseSale.xls \n\n Successfully Exported", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Runs the format picked in the print panel when Enter is pressed on the list. Preview
        /// sets GeneralClass.RepVoucName to the report name for the tax pattern and opens
        /// RptMasters. Print and Create Pdf load the .rpt file here and drive it directly.
        /// </summary>
        private void cbPrintFormat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Database database;
                Tables tables;
                // Built once for both the Print and Create Pdf paths, from the server, database
                // and credentials kept in GeneralClass.
                ConnectionInfo connectionInfo = new ConnectionInfo();
                connectionInfo.ServerName = GeneralClass.ServerNameReport;
                connectionInfo.DatabaseName = GeneralClass.DataBaseName;
                connectionInfo.UserID = GeneralClass.DataBaseUser;
                connectionInfo.Password = GeneralClass.DataBasePassword;
                string printerName;
                ReportDocument reportDocument;
                string reportPath;
                Table table;
                TableLogOnInfo logOnInfo;
                SaveFileDialog dialog;
                ReportDocument report;
                string pdfReportPath;
                switch (this.cbPrintFormat.Text)
                {
                    case "Preview":
                        if (GeneralClass.TaxPattern == "VAT")
                        {
                            GeneralClass.RepVoucName = "DateWiseSaleTin";
                        }
                        else
                        {
                            GeneralClass.RepVoucName = "DateWiseSaleGST";
                        }
                        new RptMasters { MdiParent = base.MdiParent }.Show();
                        break;

                    case "Print":
                        this.printDialog1.Document = this.printDocument1;
                        if (this.printDialog1.ShowDialog() == DialogResult.OK)
                        {
                            printerName = this.printDocument1.PrinterSettings.PrinterName;
                            reportDocument = new ReportDocument();
                            reportPath = Application.StartupPath + @"\DateWiseSaleGST.rpt";
                            reportDocument.Load(GeneralClass.TaxPattern == "VAT" ? "DateWiseSaleTin.rpt" : "DateWiseSaleGST.rpt");
                            database = reportDocument.Database;
                            tables = database.Tables;
                            // Every table in the report gets the same logon details: its LogOnInfo
                            // is read, given the connection above and applied back one table at a
                            // time.
                            foreach (Table reportTable in tables)
                            {
                                table = reportTable;
                                logOnInfo = table.LogOnInfo;
                                logOnInfo.ConnectionInfo = connectionInfo;
                                table.ApplyLogOnInfo(logOnInfo);
                            }
                            // Sends one collated copy to the printer chosen in the dialog. Start
                            // and end page 0 ask for all pages.
                            reportDocument.PrintOptions.PrinterName = printerName;
                            reportDocument.PrintToPrinter(1, true, 0, 0);
                        }
                        break;

                    case "Create Pdf":
                        dialog = new SaveFileDialog();
                        dialog.Filter = "PDF Files (*.pdf), | *.pdf";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            report = new ReportDocument();
                            pdfReportPath = Application.StartupPath + (GeneralClass.TaxPattern == "VAT" ? @"\DateWiseSaleTin.rpt" : @"\DateWiseSaleGST.rpt");
                            report.Load(pdfReportPath);
                            database = report.Database;
                            tables = database.Tables;
                            foreach (Table reportTable in tables)
                            {
                                table = reportTable;
                                logOnInfo = table.LogOnInfo;
                                logOnInfo.ConnectionInfo = connectionInfo;
                                table.ApplyLogOnInfo(logOnInfo);
                            }
                            // Exports the whole report as PDF to the path picked in the save
                            // dialog. Cancelling the dialog exports nothing.
                            report.ExportToDisk(ExportFormatType.PortableDocFormat, dialog.FileName);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Changing the box reruns SHOW, so the grid is rebuilt in the other layout with fresh
        /// data.
        /// </summary>
        private void chbProductWise_CheckedChanged(object sender, EventArgs e)
        {
            this.SHOW();
        }

        public void CLOSE()
        {
            base.Close();
        }

        /// <summary>
        /// Required by ICommon. Ctrl+D reaches it, but it does nothing in this form.
        /// </summary>
        public void DELETE()
        {
        }

        /// <summary>
        /// Empties the grid of columns, rows and data source so GridSetting can add a new layout.
        /// Any error is shown in a message box rather than thrown.
        /// </summary>
        private void ClearGrid()
        {
            try
            {
                this.dgvDetail.Columns.Clear();
                if (this.dgvDetail.Columns.Count >= 1)
                {
                    for (int i = this.dgvDetail.Columns.Count - 2; i >= 0; i--)
                    {
                        this.dgvDetail.Columns.RemoveAt(i);
                    }
                }
                if (this.dgvDetail.Rows.Count > 1)
                {
                    for (int j = this.dgvDetail.Rows.Count - 2; j >= 0; j--)
                    {
                        this.dgvDetail.Rows.RemoveAt(j);
                    }
                }
                this.dgvDetail.DataSource = null;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Opens the clicked bill in frmSale by passing its number through
        /// GeneralClass.BillChhNoForOpen, with the mode set to Invoice. The number is read from
        /// column 0 in product mode and from column 4 in bill mode. On the totals row that cell is
        /// null, so ToString throws, the empty catch swallows it, and nothing opens.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.dgvDetail.CurrentRow.Cells[0].Value.ToString() != null)
                {
                    if (this.chbProductWise.Checked)
                    {
                        GeneralClass.BillChhNoForOpen = this.dgvDetail.CurrentRow.Cells[0].Value.ToString();
                    }
                    else
                    {
                        GeneralClass.BillChhNoForOpen = this.dgvDetail.CurrentRow.Cells[4].Value.ToString();
                    }
                    GeneralClass.isfromDoubleclick = true;
                    GeneralClass.BillChallanMode = "Invoice";
                    new frmSale { MdiParent = base.MdiParent }.Show();
                    // The flag is true only while Show runs and is reset as soon as Show returns.
                    GeneralClass.isfromDoubleclick = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pressing Enter in the To date reruns the report with the chosen range.
        /// </summary>
        private void dtpBillsTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                this.SHOW();
            }
        }

        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the bill-mode grid. It chooses one of eight query texts by three settings.
        /// TaxPattern VAT gives a Tin column, and any other pattern gives GSTNo. MultiSeries adds a
        /// series IN filter. CompTaxType BILL folds other charges less discount into SubTotal. It
        /// then binds parameters in placeholder order, writes each bill, applies cash-sale names,
        /// appends totals, saves the bills through InsData and counts them.
        /// </summary>
        private void fillGridPartyDetail()
        {
            // Loaded for every invoice so each bill can look up the cash-buyer name and tax number
            // stored on it.
            this.SQL = " Select SalInvoiceNo, SalCashPName, SalCashMobile, SalCashTinNo from tSale Order By SalInvoiceNo ";
            DataTable cashDetails = GeneralClass.SelectionQuery(this.SQL);
            string str = "";
            ArrayList seriesValues = new ArrayList();
            int seriesIndex = 0;
            // Adds one "?" per checked series and collects the names in list order. Example: with
            // the second and third of three series checked, str becomes "?, ?" once the trailing
            // ", " is cut, and seriesValues holds those two names.
            while (seriesIndex < this.chlSeries.Items.Count)
            {
                if (this.chlSeries.GetItemChecked(seriesIndex))
                {
                    str = str + "?, ";
                    seriesValues.Add(this.chlSeries.Items[seriesIndex].ToString());
                }
                seriesIndex++;
            }
            if (str != "")
            {
                str = str.Substring(0, str.Length - 2);
            }
            else
            {
                // With no series checked, a single placeholder bound to an empty string keeps the
                // IN list valid SQL. It also keeps the number of placeholders equal to the number
                // of values.
                str = "?";
                seriesValues.Add("");
            }
            // Columns are added before the query runs so the fill loop below can index cells.
            this.GridSetting();
            if (GeneralClass.TaxPattern == "VAT")
            {
                if (GeneralClass.MultiSeries == "False")
                {
                    if (GeneralClass.CompTaxType == "BILL")
                    {
                        // For BILL, SubTotal is SalTotalAmount plus the summed SalOther minus
                        // SalDiscAmt, for example 1000 + 50 − 20 = 1030. Other is the sum of
                        // freight, misc and round-off. The date filter sits in HAVING, which works
                        // because SalInvoiceDate is a grouping column. Sale type CANCEL is
                        // excluded.
                        this.SQL = " Select Party, Place, State, Tin, SalInvoiceNo, SalInvoiceDate, SalTotalAmount+ (SUM(SalOther)-SalDiscAmt) as SubTotal, SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal,LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode   Where tSale.CompId=? and tSale.FnYrCode=? and SalSaleType != 'CANCEL'  Group By Party, Place, State, Tin, SalInvoiceNo, SalInvoiceDate, SalTotalAmount, SalTax, SalDiscAmt, SalGrandTotal, LdgCode  Having SalInvoiceDate between ? and ?  Order By SalInvoiceNo ";
                    }
                    else
                    {
                        // Without BILL, SubTotal is SalTotalAmount unchanged.
                        this.SQL = " Select Party, Place, State, Tin, SalInvoiceNo, SalInvoiceDate, SalTotalAmount as SubTotal, SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal,LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode   Where tSale.CompId=? and tSale.FnYrCode=? and SalSaleType != 'CANCEL'  Group By Party, Place, State, Tin, SalInvoiceNo, SalInvoiceDate, SalTotalAmount, SalTax, SalDiscAmt, SalGrandTotal, LdgCode  Having SalInvoiceDate between ? and ?  Order By SalInvoiceNo ";
                    }
                }
                else if (GeneralClass.CompTaxType == "BILL")
                {
                    // The multi-series variants insert the IN list built above, so its
                    // placeholders fall between the CompId and FnYrCode placeholders.
                    this.SQL = " Select Party, Place, State, Tin, SalInvoiceNo, SalInvoiceDate, SalTotalAmount+ (SUM(SalOther)-SalDiscAmt) as SubTotal, SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal,LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode   Where tSale.CompId=? and SalSeries IN (" + str + ") and tSale.FnYrCode=? and SalSaleType != 'CANCEL'  Group By Party, Place, State, Tin, SalInvoiceNo, SalInvoiceDate, SalTotalAmount, SalTax, SalDiscAmt, SalGrandTotal, LdgCode  Having SalInvoiceDate between ? and ?  Order By SalInvoiceNo ";
                }
                else
                {
                    this.SQL = " Select Party, Place, State, Tin, SalInvoiceNo, SalInvoiceDate, SalTotalAmount as SubTotal, SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal,LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode   Where tSale.CompId=? and SalSeries IN (" + str + ") and tSale.FnYrCode=? and SalSaleType != 'CANCEL'  Group By Party, Place, State, Tin, SalInvoiceNo, SalInvoiceDate, SalTotalAmount, SalTax, SalDiscAmt, SalGrandTotal, LdgCode  Having SalInvoiceDate between ? and ?  Order By SalInvoiceNo ";
                }
            }
            else if (GeneralClass.MultiSeries == "False")
            {
                if (GeneralClass.CompTaxType == "BILL")
                {
                    this.SQL = " Select Party, Place, State, GSTNo, SalInvoiceNo, SalInvoiceDate, SalTotalAmount + (SUM(SalOther)-SalDiscAmt) as SubTotal, SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal, LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode   Where tSale.CompId=? and tSale.FnYrCode=? and SalSaleType != 'CANCEL'  Group By Party, Place, State, GSTNo, SalInvoiceNo, SalInvoiceDate, SalTotalAmount, SalTax, SalDiscAmt, SalGrandTotal, LdgCode  Having SalInvoiceDate between ? and ?  Order By SalInvoiceNo ";
                }
                else
                {
                    this.SQL = " Select Party, Place, State, GSTNo, SalInvoiceNo, SalInvoiceDate, SalTotalAmount as SubTotal, SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal, LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode   Where tSale.CompId=? and tSale.FnYrCode=? and SalSaleType != 'CANCEL'  Group By Party, Place, State, GSTNo, SalInvoiceNo, SalInvoiceDate, SalTotalAmount, SalTax, SalDiscAmt, SalGrandTotal, LdgCode  Having SalInvoiceDate between ? and ?  Order By SalInvoiceNo ";
                }
            }
            else if (GeneralClass.CompTaxType == "BILL")
            {
                // The multi-series GST variants sort by date first and then by invoice number. The
                // other variants sort by invoice number only.
                this.SQL = " Select Party, Place, State, GSTNo, SalInvoiceNo, SalInvoiceDate, SalTotalAmount + (SUM(SalOther)-SalDiscAmt) as SubTotal, SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal, LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode   Where tSale.CompId=? and SalSeries IN (" + str + ") and tSale.FnYrCode=? and SalSaleType != 'CANCEL'  Group By Party, Place, State, GSTNo, SalInvoiceNo, SalInvoiceDate, SalTotalAmount, SalTax, SalDiscAmt, SalGrandTotal, LdgCode  Having SalInvoiceDate between ? and ?  Order By SalInvoiceDate, SalInvoiceNo ";
            }
            else
            {
                this.SQL = " Select Party, Place, State, GSTNo, SalInvoiceNo, SalInvoiceDate, SalTotalAmount as SubTotal, SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal, LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode   Where tSale.CompId=? and SalSeries IN (" + str + ") and tSale.FnYrCode=? and SalSaleType != 'CANCEL'  Group By Party, Place, State, GSTNo, SalInvoiceNo, SalInvoiceDate, SalTotalAmount, SalTax, SalDiscAmt, SalGrandTotal, LdgCode  Having SalInvoiceDate between ? and ?  Order By SalInvoiceDate, SalInvoiceNo ";
            }
            // OleDb binds "?" by position, so values go in the order the placeholders appear:
            // company first, then the series names, then financial year and the two dates. The
            // series names are added only when the query has the IN list, tested by the same
            // MultiSeries value. Example: with two series checked the list is [CompID, s1, s2,
            // FnYrCode, from, to].
            ArrayList parameters = new ArrayList();
            parameters.Add(GeneralClass.CompID);
            if (GeneralClass.MultiSeries != "False")
            {
                parameters.AddRange(seriesValues);
            }
            parameters.Add(GeneralClass.FnYrCode);
            // Dates are passed as yyyy-MM-dd strings with the time part dropped.
            parameters.Add(this.dtpBillsFrom.Value.ToString("yyyy-MM-dd"));
            parameters.Add(this.dtpBillsTo.Value.ToString("yyyy-MM-dd"));
            DataTable bills = this.SelectionQuery(this.SQL, parameters.ToArray());
            int rowIndex = 0;
            // Query columns 0 to 10 map straight to grid cells 0 to 10. The party name in cell 0
            // and the tax number in cell 3 may be replaced below.
            foreach (DataRow row in DataTableExtensions.AsEnumerable(bills))
            {
                this.dgvDetail.Rows.Add();
                this.dgvDetail.Rows[rowIndex].Cells[0].Value = row[0].ToString();
                this.dgvDetail.Rows[rowIndex].Cells[1].Value = row[1].ToString();
                this.dgvDetail.Rows[rowIndex].Cells[2].Value = row[2].ToString();
                this.dgvDetail.Rows[rowIndex].Cells[3].Value = row[3].ToString();
                this.dgvDetail.Rows[rowIndex].Cells[4].Value = row[4].ToString();
                string partyName = row[0].ToString();                
                // Takes the cash name from the first tSale row whose invoice number equals this
                // bill's (cell 4). When that name is not blank, the bill is shown under it, and
                // the stored cash tax number replaces the party's in cell 3.
                string cashName = Enumerable.First<string>(Enumerable.Select<DataRow, string>(Enumerable.Where<DataRow>(DataTableExtensions.AsEnumerable(cashDetails), (Func<DataRow, bool>)(s => (s["SalInvoiceNo"].ToString() == row[4].ToString()))), (Func<DataRow, string>)(d => d["SalCashPName"].ToString())));
                if (cashName.Trim() != "")
                {
                    string cashMobile = Enumerable.First<string>(Enumerable.Select<DataRow, string>(Enumerable.Where<DataRow>(DataTableExtensions.AsEnumerable(cashDetails), (Func<DataRow, bool>)(s => (s["SalInvoiceNo"].ToString() == row[4].ToString()))), (Func<DataRow, string>)(d => d["SalCashMobile"].ToString())));
                    partyName = cashName;
                    this.dgvDetail.Rows[rowIndex].Cells[3].Value = Enumerable.First<string>(Enumerable.Select<DataRow, string>(Enumerable.Where<DataRow>(DataTableExtensions.AsEnumerable(cashDetails), (Func<DataRow, bool>)(s => (s["SalInvoiceNo"].ToString() == row[4].ToString()))), (Func<DataRow, string>)(d => d["SalCashTinNo"].ToString())));
                }
                this.dgvDetail.Rows[rowIndex].Cells[0].Value = partyName;
                // The date is reformatted to dd/MM/yyyy for display. The amounts stay as the
                // strings the query returned so the sums below can parse them.
                this.dgvDetail.Rows[rowIndex].Cells[5].Value = Convert.ToDateTime(row[5]).ToString("dd/MM/yyyy");
                this.dgvDetail.Rows[rowIndex].Cells[6].Value = row[6].ToString();
                this.dgvDetail.Rows[rowIndex].Cells[7].Value = row[7].ToString();
                this.dgvDetail.Rows[rowIndex].Cells[8].Value = row[8].ToString();
                this.dgvDetail.Rows[rowIndex].Cells[9].Value = row[9].ToString();
                this.dgvDetail.Rows[rowIndex].Cells[10].Value = row[10].ToString();
                rowIndex++;
            }
            // The totals are summed as double over every grid row, then rounded to 2 places.
            // Double keeps about 15 significant digits, so large totals keep their paise.
            double amountTotal = Enumerable.Sum<DataGridViewRow>(Enumerable.Cast<DataGridViewRow>(this.dgvDetail.Rows), (Func<DataGridViewRow, double>)(r => Convert.ToDouble(r.Cells[6].Value)));
            double taxTotal = Enumerable.Sum<DataGridViewRow>(Enumerable.Cast<DataGridViewRow>(this.dgvDetail.Rows), (Func<DataGridViewRow, double>)(r => Convert.ToDouble(r.Cells[7].Value)));
            double otherTotal = Enumerable.Sum<DataGridViewRow>(Enumerable.Cast<DataGridViewRow>(this.dgvDetail.Rows), (Func<DataGridViewRow, double>)(r => Convert.ToDouble(r.Cells[8].Value)));
            double grandTotal = Enumerable.Sum<DataGridViewRow>(Enumerable.Cast<DataGridViewRow>(this.dgvDetail.Rows), (Func<DataGridViewRow, double>)(r => Convert.ToDouble(r.Cells[9].Value)));
            // The totals row is added after the sums so it is not counted in them. It sits at
            // index rowIndex, which is the same as the number of data rows.
            this.dgvDetail.Rows.Add();
            // Only cells 6 to 9 of the totals row are filled, and cells 0 to 5 stay null. The
            // Total box shows the rounded grand total.
            this.dgvDetail.Rows[rowIndex].Cells[6].Value = Math.Round(amountTotal, 2).ToString();
            this.dgvDetail.Rows[rowIndex].Cells[7].Value = Math.Round(taxTotal, 2).ToString();
            this.dgvDetail.Rows[rowIndex].Cells[8].Value = Math.Round(otherTotal, 2).ToString();
            this.dgvDetail.Rows[rowIndex].Cells[9].Value = Math.Round(grandTotal, 2).ToString();
            this.dgvDetail.Rows[rowIndex].DefaultCellStyle.BackColor = Color.Blue;
            this.dgvDetail.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.White;
            this.txtTotal.Text = Math.Round(grandTotal, 2).ToString();
            // InsData runs after the totals row exists and skips the last row, which is that
            // totals row.
            this.InsData();
            // Freezing column 0 keeps the party name in view while scrolling right.
            this.dgvDetail.Columns[0].Frozen = true;
            // Counts distinct invoice numbers in the query result rather than grid rows, so the
            // totals row is never counted.
            this.txtNoOfBills.Text = Enumerable.Count<string>(Enumerable.Distinct<string>(Enumerable.Select<DataRow, string>(DataTableExtensions.AsEnumerable(bills), (Func<DataRow, string>)(d => d["SalInvoiceNo"].ToString())))).ToString();
        }

        /// <summary>
        /// KeyPreview is on, so Enter pressed in any control reaches the form, which turns it into
        /// a Tab and moves focus on.
        /// </summary>
        private void frmDateWiseSale_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Places the form inside its MDI parent and resets dates and series. The grid stays empty
        /// until SHOW runs.
        /// </summary>
        private void frmDateWiseSale_Load(object sender, EventArgs e)
        {
            this.Left = 65;
            this.Top = 3;
            this.RefreshForm();
        }

        /// <summary>
        /// Adds the columns for the current mode. It must run on an empty grid because it only adds
        /// columns. Product mode gets 16 columns in query order: bill no, date, product, pack size,
        /// batch, qty, unit, discount %, discount Rs., MRP, rate, amount, category, mode, HSN and
        /// party. Their Name values do not match their headers, and the code reads cells by index
        /// only. Bill mode gets 11 columns, with LdgCode at index 10 hidden but kept for InsData.
        /// </summary>
        private void GridSetting()
        {
            if (this.chbProductWise.Checked)
            {
                this.dgvDetail.Columns.Add("BillNo", "Bill No.");
                this.dgvDetail.Columns.Add("Place", "Date");
                this.dgvDetail.Columns.Add("State", "Product");
                this.dgvDetail.Columns.Add("Tin", "Pack Size");
                this.dgvDetail.Columns.Add("bill", "Batch No.");
                this.dgvDetail.Columns.Add("bDate", "Qty.");
                this.dgvDetail.Columns.Add("Tax", "Unit");
                this.dgvDetail.Columns.Add("bDis", "Dis.%");
                this.dgvDetail.Columns.Add("bDisRs", "Dis.(Rs.)");
                this.dgvDetail.Columns.Add("bMrp", "M.R.P.");
                this.dgvDetail.Columns.Add("Amt", "Rate");
                this.dgvDetail.Columns.Add("Other", "Amount");
                this.dgvDetail.Columns.Add("Category", "Category");
                this.dgvDetail.Columns.Add("Mode", "Mode");
                this.dgvDetail.Columns.Add("HSN", "HSN");
                this.dgvDetail.Columns.Add("Party", "Party");
                this.dgvDetail.Columns[0].Width = 100;
                this.dgvDetail.Columns[1].Width = 100;
                this.dgvDetail.Columns[2].Width = 300;
                this.dgvDetail.Columns[3].Width = 80;
                this.dgvDetail.Columns[4].Width = 80;
                this.dgvDetail.Columns[5].Width = 100;
                this.dgvDetail.Columns[6].Width = 80;
                this.dgvDetail.Columns[7].Width = 80;
                this.dgvDetail.Columns[8].Width = 80;
                this.dgvDetail.Columns[9].Width = 80;
                this.dgvDetail.Columns[10].Width = 80;
                this.dgvDetail.Columns[11].Width = 80;
                this.dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvDetail.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvDetail.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvDetail.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvDetail.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvDetail.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvDetail.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else
            {
                this.dgvDetail.Columns.Add("Party", "Party Name");
                this.dgvDetail.Columns.Add("Place", "Place");
                this.dgvDetail.Columns.Add("State", "State");
                // The header of column 3 follows the tax pattern, matching the Tin or GSTNo column
                // the query returns.
                if (GeneralClass.TaxPattern == "VAT")
                {
                    this.dgvDetail.Columns.Add("Tin", "Tin No.");
                }
                else
                {
                    this.dgvDetail.Columns.Add("Tin", "GST No.");
                }
                this.dgvDetail.Columns.Add("bill", "Bill No.");
                this.dgvDetail.Columns.Add("bDate", "Bill Date");
                this.dgvDetail.Columns.Add("Amt", "Amount");
                this.dgvDetail.Columns.Add("Tax", "Tax");
                this.dgvDetail.Columns.Add("Other", "Other");
                this.dgvDetail.Columns.Add("BAmt", "Bill Amount");
                this.dgvDetail.Columns.Add("Code", "LdgCode");
                this.dgvDetail.Columns[0].Width = 300;
                this.dgvDetail.Columns[1].Width = 100;
                this.dgvDetail.Columns[2].Width = 100;
                this.dgvDetail.Columns[3].Width = 100;
                this.dgvDetail.Columns[4].Width = 100;
                this.dgvDetail.Columns[5].Width = 100;
                this.dgvDetail.Columns[6].Width = 100;
                this.dgvDetail.Columns[7].Width = 100;
                this.dgvDetail.Columns[8].Width = 100;
                this.dgvDetail.Columns[9].Width = 100;
                this.dgvDetail.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvDetail.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvDetail.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvDetail.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvDetail.Columns[10].Visible = false;
            }
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout and wires the event handlers. The grid is read-only and users
        /// cannot add or delete rows, so Rows.Count counts only rows the code adds, which InsData
        /// and the export rely on. The print panel starts hidden. Its list holds Preview, Print and
        /// Create Pdf, the same strings cbPrintFormat_KeyDown matches on.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDateWiseSale));
            this.lblTotal = new Label();
            this.txtTotal = new TextBox();
            this.lblBillsTo = new Label();
            this.lblBillsFrom = new Label();
            this.dtpBillsTo = new DateTimePicker();
            this.dtpBillsFrom = new DateTimePicker();
            this.dgvDetail = new DataGridView();
            this.chbProductWise = new CheckBox();
            this.btnExportToExcel = new Button();
            this.txtNoOfBills = new TextBox();
            this.label2 = new Label();
            this.chlSeries = new CheckedListBox();
            this.lblSeries = new Label();
            this.panelPrint = new Panel();
            this.btnClosePnlPrint = new Button();
            this.label13 = new Label();
            this.cbPrintFormat = new ComboBox();
            this.label11 = new Label();
            this.printDialog1 = new PrintDialog();
            this.printDocument1 = new PrintDocument();
            ((ISupportInitialize)this.dgvDetail).BeginInit();
            this.panelPrint.SuspendLayout();
            base.SuspendLayout();
            this.lblTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTotal.Location = new Point(846, 539);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(48, 16);
            this.lblTotal.TabIndex = 346;
            this.lblTotal.Text = "Total ";
            this.txtTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtTotal.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtTotal.Location = new Point(895, 536);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.RightToLeft = RightToLeft.Yes;
            this.txtTotal.Size = new Size(126, 22);
            this.txtTotal.TabIndex = 345;
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblBillsTo.Location = new Point(523, 11);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new Size(24, 16);
            this.lblBillsTo.TabIndex = 344;
            this.lblBillsTo.Text = "To";
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblBillsFrom.Location = new Point(352, 11);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new Size(40, 16);
            this.lblBillsFrom.TabIndex = 343;
            this.lblBillsFrom.Text = "From";
            this.dtpBillsTo.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpBillsTo.Format = DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new Point(556, 9);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new Size(109, 23);
            this.dtpBillsTo.TabIndex = 1;
            this.dtpBillsTo.KeyDown += new KeyEventHandler(this.dtpBillsTo_KeyDown);
            this.dtpBillsTo.Leave += new EventHandler(this.dtpBillsTo_Leave);
            this.dtpBillsFrom.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpBillsFrom.Format = DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new Point(405, 8);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new Size(101, 23);
            this.dtpBillsFrom.TabIndex = 0;
            this.dtpBillsFrom.Value = new DateTime(2014, 4, 1, 10, 52, 0, 0);
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            defaultCellStyle.BackColor = Color.WhiteSmoke;
            defaultCellStyle.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            defaultCellStyle.ForeColor = Color.FromArgb(0, 0, 64);
            defaultCellStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            defaultCellStyle.SelectionForeColor = Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = defaultCellStyle;
            this.dgvDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvDetail.BackgroundColor = Color.WhiteSmoke;
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = SystemColors.Control;
            style2.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = style2;
            this.dgvDetail.ColumnHeadersHeight = 25;
            this.dgvDetail.GridColor = SystemColors.Control;
            this.dgvDetail.Location = new Point(4, 40);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.RowHeadersWidth = 10;
            style3.BackColor = Color.White;
            style3.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style3.ForeColor = Color.Black;
            style3.SelectionBackColor = Color.FromArgb(192, 192, 255);
            style3.SelectionForeColor = Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = style3;
            this.dgvDetail.Size = new Size(1026, 490);
            this.dgvDetail.TabIndex = 3;
            this.dgvDetail.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            this.chbProductWise.AutoSize = true;
            this.chbProductWise.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chbProductWise.Location = new Point(718, 9);
            this.chbProductWise.Name = "chbProductWise";
            this.chbProductWise.Size = new Size(114, 20);
            this.chbProductWise.TabIndex = 2;
            this.chbProductWise.Text = "Product Wise";
            this.chbProductWise.UseVisualStyleBackColor = true;
            this.chbProductWise.CheckedChanged += new EventHandler(this.chbProductWise_CheckedChanged);
            this.btnExportToExcel.Location = new Point(906, 8);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new Size(124, 23);
            this.btnExportToExcel.TabIndex = 422;
            this.btnExportToExcel.Text = "Export To Excel";
            this.btnExportToExcel.UseVisualStyleBackColor = true;
            this.btnExportToExcel.Click += new EventHandler(this.btnExportToExcel_Click);
            this.txtNoOfBills.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtNoOfBills.Location = new Point(88, 537);
            this.txtNoOfBills.Name = "txtNoOfBills";
            this.txtNoOfBills.ReadOnly = true;
            this.txtNoOfBills.Size = new Size(90, 22);
            this.txtNoOfBills.TabIndex = 424;
            this.txtNoOfBills.TextAlign = HorizontalAlignment.Center;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(1, 539);
            this.label2.Name = "label2";
            this.label2.Size = new Size(81, 18);
            this.label2.TabIndex = 423;
            this.label2.Text = "No of Bills";
            this.chlSeries.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chlSeries.FormattingEnabled = true;
            this.chlSeries.Location = new Point(67, 9);
            this.chlSeries.Name = "chlSeries";
            this.chlSeries.Size = new Size(230, 22);
            this.chlSeries.TabIndex = 426;
            this.chlSeries.ThreeDCheckBoxes = true;
            this.chlSeries.Enter += new EventHandler(this.chlSeries_Enter);
            this.chlSeries.Leave += new EventHandler(this.chlSeries_Leave);
            this.lblSeries.AutoSize = true;
            this.lblSeries.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSeries.ForeColor = Color.Black;
            this.lblSeries.Location = new Point(13, 11);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new Size(48, 16);
            this.lblSeries.TabIndex = 425;
            this.lblSeries.Text = "Series";
            this.panelPrint.BackColor = Color.FromArgb(192, 192, 255);
            this.panelPrint.BorderStyle = BorderStyle.FixedSingle;
            this.panelPrint.Controls.Add(this.btnClosePnlPrint);
            this.panelPrint.Controls.Add(this.label13);
            this.panelPrint.Controls.Add(this.cbPrintFormat);
            this.panelPrint.Controls.Add(this.label11);
            this.panelPrint.Location = new Point(348, 235);
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Size = new Size(337, 95);
            this.panelPrint.TabIndex = 735;
            this.panelPrint.Visible = false;
            this.btnClosePnlPrint.BackColor = Color.Firebrick;
            this.btnClosePnlPrint.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClosePnlPrint.Location = new Point(298, -2);
            this.btnClosePnlPrint.Name = "btnClosePnlPrint";
            this.btnClosePnlPrint.Size = new Size(38, 28);
            this.btnClosePnlPrint.TabIndex = 327;
            this.btnClosePnlPrint.Text = "X";
            this.btnClosePnlPrint.UseVisualStyleBackColor = false;
            this.btnClosePnlPrint.Click += new EventHandler(this.btnClosePnlPrint_Click);
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.FromArgb(192, 192, 255);
            this.label13.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(4, 69);
            this.label13.Name = "label13";
            this.label13.Size = new Size(285, 16);
            this.label13.TabIndex = 326;
            this.label13.Text = "After Selection of Format Press Enter Key";
            this.cbPrintFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPrintFormat.FlatStyle = FlatStyle.Flat;
            this.cbPrintFormat.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbPrintFormat.ForeColor = Color.FromArgb(0, 0, 192);
            this.cbPrintFormat.FormattingEnabled = true;
            this.cbPrintFormat.Items.AddRange(new object[] { "Preview", "Print", "Create Pdf" });
            this.cbPrintFormat.Location = new Point(36, 37);
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.Size = new Size(202, 22);
            this.cbPrintFormat.TabIndex = 325;
            this.cbPrintFormat.KeyDown += new KeyEventHandler(this.cbPrintFormat_KeyDown);
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.FromArgb(192, 192, 255);
            this.label11.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(33, 10);
            this.label11.Name = "label11";
            this.label11.Size = new Size(188, 16);
            this.label11.TabIndex = 321;
            this.label11.Text = "Choose Your Print Format ?";
            this.printDialog1.UseEXDialog = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1032, 565);
            base.Controls.Add(this.panelPrint);
            base.Controls.Add(this.chlSeries);
            base.Controls.Add(this.lblSeries);
            base.Controls.Add(this.txtNoOfBills);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.btnExportToExcel);
            base.Controls.Add(this.chbProductWise);
            base.Controls.Add(this.lblTotal);
            base.Controls.Add(this.txtTotal);
            base.Controls.Add(this.lblBillsTo);
            base.Controls.Add(this.lblBillsFrom);
            base.Controls.Add(this.dtpBillsTo);
            base.Controls.Add(this.dtpBillsFrom);
            base.Controls.Add(this.dgvDetail);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "frmDateWiseSale";
            this.Text = "Date Wise Sale";
            base.Load += new EventHandler(this.frmDateWiseSale_Load);
            base.KeyPress += new KeyPressEventHandler(this.frmDateWiseSale_KeyPress);
            ((ISupportInitialize)this.dgvDetail).EndInit();
            this.panelPrint.ResumeLayout(false);
            this.panelPrint.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Replaces every row of rDateWiseSale with one row per bill in the grid: company, LdgCode
        /// from cell 10, bill number from cell 4, and the date range. The delete runs first so no
        /// rows from an earlier run remain. The loop stops before the last grid row, the totals
        /// row, whose cells 4 and 10 are null. Any error is shown in a message box.
        /// </summary>
        private void InsData()
        {
            try
            {
                this.SQL = " Delete from rDateWiseSale ";
                this.InsUpDeleCall(this.SQL);
                for (int i = 0; i < (this.dgvDetail.Rows.Count - 1); i++)
                {
                    this.SQL = " Insert into rDateWiseSale Values(?, ?, ?, ?, ?)";
                    this.InsUpDeleCall(this.SQL, GeneralClass.CompID, this.dgvDetail.Rows[i].Cells[10].Value.ToString(), this.dgvDetail.Rows[i].Cells[4].Value.ToString(), this.dtpBillsFrom.Value.ToString("yyyy-MM-dd"), this.dtpBillsTo.Value.ToString("yyyy-MM-dd"));
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Runs a non-query on the shared GeneralClass.con without opening or closing it. Each
        /// value binds to the next "?" in order, and a null value is sent as an empty string.
        /// </summary>
        private void InsUpDeleCall(string SQL1, params object[] values)
        {
            OleDbCommand command = new OleDbCommand(SQL1, GeneralClass.con) { CommandType = CommandType.Text };
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", value ?? string.Empty);
            }
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Binds values the same way and returns the first result table. Fill names that table
        /// "Table", and a DataSet name lookup falls back to a case-insensitive match, so "table"
        /// finds it.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] values)
        {
            OleDbCommand command = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", value ?? string.Empty);
            }
            OleDbDataAdapter adapter = new OleDbDataAdapter(command);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            DataTable table = new DataTable();
            table = dataSet.Tables["table"];
            return table;
        }

        public void LIST()
        {
        }

        public void MODIFY()
        {
        }

        /// <summary>
        /// When AskPrintDetailReqrd is "False", the preview opens at once with the report name for
        /// the tax pattern. Otherwise the print panel appears with Preview preselected and focus on
        /// the list, so Enter runs cbPrintFormat_KeyDown.
        /// </summary>
        public void PRINT()
        {
            if (GeneralClass.AskPrintDetailReqrd == "False")
            {
                if (GeneralClass.TaxPattern == "VAT")
                {
                    GeneralClass.RepVoucName = "DateWiseSaleTin";
                }
                else
                {
                    GeneralClass.RepVoucName = "DateWiseSaleGST";
                }
                new RptMasters { MdiParent = base.MdiParent }.Show();
            }
            else
            {
                this.panelPrint.Visible = true;
                this.cbPrintFormat.SelectedIndex = 0;
                this.cbPrintFormat.Focus();
            }
        }

        /// <summary>
        /// Resets the form for a new run. It hides the print panel, clears the rows but keeps the
        /// columns, sets the dates and reloads the series list.
        /// </summary>
        public void RefreshForm()
        {
            this.panelPrint.Visible = false;
            this.dgvDetail.Rows.Clear();
            this.dtpBillsFrom.Value = GeneralClass.FinYrSt;
            // The To date is today, capped at the financial year end. Once the year has ended, To
            // becomes FinyrEnd instead of today.
            if (DateTime.Now < GeneralClass.FinyrEnd)
            {
                this.dtpBillsTo.Value = DateTime.Now;
            }
            else
            {
                this.dtpBillsTo.Value = GeneralClass.FinyrEnd;
            }
            // The series list is shown only when MultiSeries is "True". It is reloaded with this
            // company's Sale series for the year, sorted by name and with none checked.
            if (GeneralClass.MultiSeries == "True")
            {
                this.lblSeries.Visible = true;
                this.chlSeries.Visible = true;
                this.SQL = " Select sName from mSeriesSub Where sType='Sale' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";
                DataTable table = GeneralClass.SelectionQuery(this.SQL);
                this.chlSeries.Items.Clear();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    this.chlSeries.Items.Add(table.Rows[i].ItemArray.GetValue(0).ToString());
                }
            }
            else
            {
                this.lblSeries.Visible = false;
                this.chlSeries.Visible = false;
            }
        }

        public void SAVE()
        {
        }

        /// <summary>
        /// Runs on Ctrl+H, on Enter in the To date and when the checkbox changes. It clears the
        /// grid and the Total box. Bill mode hands off to fillGridPartyDetail, and product mode
        /// queries the line items here.
        /// </summary>
        public void SHOW()
        {
            this.ClearGrid();
            this.txtTotal.Text = "";
            if (!this.chbProductWise.Checked)
            {
                this.fillGridPartyDetail();
            }
            else
            {
                this.ClearGrid();
                this.GridSetting();
                if (GeneralClass.SecondUnitReqrd == "True")
                {
                    // The quantity is boxes times QtyBox plus loose units. When a second unit is
                    // required, the unit shown comes from UntCode2 through a left join, so it can
                    // be blank. This query ignores the series selection and excludes CANCEL
                    // bills.
                    this.SQL = " Select tSale.SalInvoiceNo as SalInvoiceNo, SalInvoiceDate, Product, PackSize, SalBatch, (SalQty*QtyBox)+SalQty2 as SalQty,  mUnit.Unit, SalDisc, SalDiscRs, SalMRP, SalRate, SalAmount, V_ProMas.Category as Category, ProductMode as MODE, HsnName as HSN, Party  from tSale Join tSaleDetail on tSale.SalInvoiceNo=tSaleDetail.SalInvoiceNo and tSale.CompId=tSaleDetail.CompId and tSale.FnYrCode=tSaleDetail.FnYrCode Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode  left join mUnit on V_ProMas.UntCode2=mUnit.UntCode Join mLedger on tSale.SalLdgCode=mLedger.LdgCode  Where SalInvoiceDate between ? and ?  and tSale.CompId=? and tSale.FnYrCode=? and tSale.SalSaleType != 'CANCEL' Order By SalInvoiceDate, SalInvoiceNo ";
                }
                else
                {
                    // Without a second unit, Unit comes from the product view itself. Like the
                    // query above, this one ignores the series selection.
                    this.SQL = " Select tSale.SalInvoiceNo as SalInvoiceNo, SalInvoiceDate, Product, PackSize, SalBatch, (SalQty*QtyBox)+SalQty2 as SalQty, Unit, SalDisc, SalDiscRs,  SalMRP, SalRate, SalAmount, V_ProMas.Category as Category, ProductMode as MODE, HsnName as HSN, Party  from tSale Join tSaleDetail on tSale.SalInvoiceNo=tSaleDetail.SalInvoiceNo and tSale.CompId=tSaleDetail.CompId and tSale.FnYrCode=tSaleDetail.FnYrCode Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode  Join mLedger on tSale.SalLdgCode=mLedger.LdgCode  Where SalInvoiceDate between ? and ?  and tSale.CompId=? and tSale.FnYrCode=? and tSale.SalSaleType != 'CANCEL' Order By SalInvoiceDate, SalInvoiceNo ";
                }
                // Here the dates come first, then company and year, which matches this query's
                // placeholders and differs from the bill-mode order.
                DataTable table = this.SelectionQuery(this.SQL, this.dtpBillsFrom.Value.ToString("yyyy-MM-dd"), this.dtpBillsTo.Value.ToString("yyyy-MM-dd"), GeneralClass.CompID, GeneralClass.FnYrCode);
                int rowIndex = 0;
                foreach (DataRow row in DataTableExtensions.AsEnumerable(table))
                {
                    this.dgvDetail.Rows.Add();
                    this.dgvDetail.Rows[rowIndex].Cells[0].Value = row[0].ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[1].Value = Convert.ToDateTime(row[1]).ToString("dd/MM/yyyy");
                    this.dgvDetail.Rows[rowIndex].Cells[2].Value = row[2].ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[3].Value = row[3].ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[4].Value = row[4].ToString();
                    // The quantity from the query is rounded to 3 places, for example 2 boxes of
                    // 12 plus 5 loose gives 29. Discount, MRP, rate and amount are rounded to 2
                    // places.
                    this.dgvDetail.Rows[rowIndex].Cells[5].Value = Math.Round(Convert.ToDecimal(row[5]), 3).ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[6].Value = row[6].ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[7].Value = Math.Round(Convert.ToDecimal(row[7]), 2).ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[8].Value = Math.Round(Convert.ToDecimal(row[8]), 2).ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[9].Value = Math.Round(Convert.ToDecimal(row[9]), 2).ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[10].Value = Math.Round(Convert.ToDecimal(row[10]), 2).ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[11].Value = Math.Round(Convert.ToDecimal(row[11]), 2).ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[12].Value = row[12].ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[13].Value = row[13].ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[14].Value = row[14].ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[15].Value = row[15].ToString();
                    rowIndex++;
                }
                // The sums cover only the data rows, because the totals row is added afterwards.
                // Quantity is summed as float and amount (cell 11) as double, and both are rounded
                // to 2 places. The Total box shows the amount total, and No of Bills is not
                // updated in this mode.
                float qtyTotal = Convert.ToSingle(Enumerable.Sum<DataGridViewRow>(Enumerable.Cast<DataGridViewRow>(this.dgvDetail.Rows), (Func<DataGridViewRow, float>)(r => Convert.ToSingle(r.Cells[5].Value))));
                double amountTotal = Enumerable.Sum<DataGridViewRow>(Enumerable.Cast<DataGridViewRow>(this.dgvDetail.Rows), (Func<DataGridViewRow, double>)(r => Convert.ToDouble(r.Cells[11].Value)));
                this.dgvDetail.Rows.Add();
                this.dgvDetail.Rows[rowIndex].Cells[5].Value = Math.Round((double)qtyTotal, 2).ToString();
                this.dgvDetail.Rows[rowIndex].Cells[11].Value = Math.Round(amountTotal, 2).ToString();
                this.dgvDetail.Rows[rowIndex].DefaultCellStyle.BackColor = Color.Blue;
                this.dgvDetail.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.White;
                this.txtTotal.Text = Math.Round(amountTotal, 2).ToString();
                this.dgvDetail.Columns[0].Frozen = true;
            }
        }

        /// <summary>
        /// Grows the one-line list to 222 pixels while it has focus so several series can be seen
        /// and checked. Leave shrinks it back to 22.
        /// </summary>
        private void chlSeries_Enter(object sender, EventArgs e)
        {
            this.chlSeries.Height = 222;
            this.chlSeries.ForeColor = Color.DarkOrange;
        }

        private void chlSeries_Leave(object sender, EventArgs e)
        {
            this.chlSeries.Height = 22;
            this.chlSeries.ForeColor = Color.Black;
        }

        /// <summary>
        /// Hides the print panel without printing anything.
        /// </summary>
        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            this.panelPrint.Visible = false;
        }
    }
}
