/*
 * Builds a per-product, per-month sales report for one April-to-March financial year, shows it in
 * a grid, and can export it to an Excel workbook or print it. RefreshForm runs on load and on F5;
 * it fills the company list and computes inclusive start and end dates for each month from the
 * financial year held in GeneralClass. SHOW rebuilds the grid's columns and then runs one of two
 * aggregators, chosen by the "With Value" checkbox. Each aggregator loads sale lines through
 * fillSaleDetails, sums them per product and month, copies the sums into the grid and appends a
 * totals row. Export and printing read the grid as it stands, so they show whatever SHOW produced
 * last. The print fields carry page state between PrintPage calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;


namespace DRATAVIO
{
   
    /// <summary>
    /// Form for the monthly product-wise report. ProcessCmdKey maps keyboard shortcuts onto the
    /// form's upper-case public methods, and SHOW is the entry point that turns the current company
    /// choice and checkbox state into grid contents.
    /// </summary>
    public class frmMonthlyProductWiseSale : Form,ICommon
    {
        /// <summary>
        /// Rows from mCompanyMkt, ordered by name. Column 0 holds the name listed in cbCompany, so
        /// data row n sits at combo index n+1 because "ALL" takes index 0.
        /// </summary>
        DataTable dtCompany;
        /// <summary>
        /// Sale lines for the current financial year, and for one company when a company is chosen.
        /// Each SHOW replaces the table through fillSaleDetails. The aggregators read its PrdCode,
        /// Product, PackSize, SalInvoiceDate, SalQty and SalAmount columns by name.
        /// </summary>
        DataTable dtSaleData;

        /// <summary>
        /// Year parts of the financial year start and end as strings. April to December are built
        /// on StYear and January to March on EndYear.
        /// </summary>
        string StYear;
        /// <summary>
        /// Only RefreshForm sets this field. The February end-day choice reads it as a number.
        /// </summary>
        string EndYear;

        /// <summary>
        /// Shared query text. fillCombos and fillSaleDetails each overwrite it before running their
        /// query, so it holds whichever query ran last.
        /// </summary>
        string SQL = string.Empty;

        /// <summary>
        /// Each pair marks the first and last day of a month as midnight values, set in
        /// RefreshForm. A sale line counts for a month when its invoice date is &gt;= the start and
        /// &lt;= the end. SHOW depends on RefreshForm having run first; until then these fields
        /// hold DateTime's default value.
        /// </summary>
        DateTime AprSt; DateTime AprEnd;
        DateTime MaySt; DateTime MayEnd;
        DateTime JunSt; DateTime JunEnd;
        DateTime JulSt; DateTime JulEnd;
        DateTime AugSt; DateTime AugEnd;
        DateTime SepSt; DateTime SepEnd;
        DateTime OctSt; DateTime OctEnd;
        DateTime NovSt; DateTime NovEnd;
        DateTime DecSt; DateTime DecEnd;
        DateTime JanSt; DateTime JanEnd;
        DateTime FebSt; DateTime FebEnd;
        DateTime MarSt; DateTime MarEnd;

        /// <summary>
        /// Text layout for printing, created in BeginPrint. PrintPage changes its Alignment before
        /// each header and each cell, so the value left over from the previous draw never carries
        /// over.
        /// </summary>
        StringFormat strFormat;
        /// <summary>
        /// Paper x positions of the grid columns, in grid column order. They are measured once,
        /// while bFirstPage is true, and reused on every later page.
        /// </summary>
        ArrayList arrColumnLefts = new ArrayList();
        /// <summary>
        /// Paper widths that match arrColumnLefts index for index. Each left is the previous left
        /// plus the previous width.
        /// </summary>
        ArrayList arrColumnWidths = new ArrayList();
        /// <summary>
        /// Sum of the screen widths of all grid columns, hidden ones included. PrintPage divides
        /// each column's width by this to scale it to the page.
        /// </summary>
        int iTotalWidth = 0;
        /// <summary>
        /// Height of the row being printed: the grid row height plus 5. The page-fit test and the
        /// downward step both use it.
        /// </summary>
        int iCellHeight = 0;
        /// <summary>
        /// Index of the next grid row to print. It survives between PrintPage calls, so each page
        /// continues from the row where the previous page stopped.
        /// </summary>
        int iRow = 0;
        /// <summary>
        /// True from BeginPrint until the first page break. The column layout is measured only
        /// while it is true.
        /// </summary>
        bool bFirstPage = false;
        /// <summary>
        /// Set when column headings must be drawn before the next row: at the start of printing and
        /// after every page break.
        /// </summary>
        bool bNewPage = false;
        /// <summary>
        /// Height of the printed heading band. It is measured text height plus 11, and each column
        /// overwrites it, so the last column measured decides the value.
        /// </summary>
        int iHeaderHeight = 0;


        /// <summary>
        /// InitializeComponent adds the designer's sixteen columns. SHOW clears those columns and
        /// builds its own, so only the designer columns exist until the first SHOW.
        /// </summary>
        public frmMonthlyProductWiseSale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning true marks the key as handled, so it is not passed on to the focused control.
        /// Any key that is not listed goes to the base class for normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // F5 re-reads the company list, which resets the combo to "ALL", and recomputes
                // the month bounds. It does not rebuild the grid.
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
                    // Ctrl+H is the keyboard path to building the report. The other path is
                    // toggling the checkbox.
                    SHOW();
                    break;
                case Keys.Control | Keys.P:
                    PRINT();
                    break;

                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        private void frmMonthlyProductWiseSale_Load(object sender, EventArgs e)
        {
            // Places the form at a fixed offset from its parent's top left. RefreshForm must run
            // before any SHOW, because the aggregators compare against the month fields it sets.
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// Derives the twelve month windows of the financial year. The report always runs April to
        /// March: only the years of GeneralClass.FinYrSt and FinyrEnd are used, never their months
        /// or days.
        /// </summary>
        public void RefreshForm()
        {
            fillCombos();

            // Year strings are taken from the two GeneralClass dates. They are concatenated into
            // "dd/MM/yyyy" text below, so they must be four-digit years for ParseExact to accept
            // them.
            StYear = GeneralClass.FinYrSt.Year.ToString();
            EndYear = GeneralClass.FinyrEnd.Year.ToString();

            // The strings are written day/month/year and parsed with that exact pattern, so the
            // dates come out the same whatever the current culture.
            AprSt = DateTime.ParseExact("01/04/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            // Every end bound is a month's last calendar day. Each pair is parsed separately, so a
            // bad year string fails on the first ParseExact, and no later bound is set.
            AprEnd = DateTime.ParseExact("30/04/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);

            // May to December repeat the same pattern on StYear, with the month number fixed in
            // the string and 30 or 31 as the last day.
            MaySt = DateTime.ParseExact("01/05/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            MayEnd = DateTime.ParseExact("31/05/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);

            JunSt = DateTime.ParseExact("01/06/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            JunEnd = DateTime.ParseExact("30/06/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);

            JulSt = DateTime.ParseExact("01/07/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            JulEnd = DateTime.ParseExact("31/07/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);

            AugSt = DateTime.ParseExact("01/08/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            AugEnd = DateTime.ParseExact("31/08/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);

            SepSt = DateTime.ParseExact("01/09/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            SepEnd = DateTime.ParseExact("30/09/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);

            OctSt = DateTime.ParseExact("01/10/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            OctEnd = DateTime.ParseExact("31/10/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);

            NovSt = DateTime.ParseExact("01/11/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            NovEnd = DateTime.ParseExact("30/11/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);

            DecSt = DateTime.ParseExact("01/12/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            DecEnd = DateTime.ParseExact("31/12/" + StYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);

            // January starts the part of the year that falls in EndYear. When the financial year
            // starts in year Y, January to March come from year Y+1.
            JanSt = DateTime.ParseExact("01/01/" + EndYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            JanEnd = DateTime.ParseExact("31/01/" + EndYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);

            // February's start is fixed. Its end depends on whether EndYear is a leap year under
            // the test below.
            FebSt = DateTime.ParseExact("01/02/" + EndYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);

            // EndYear is converted to a number and tested for divisibility by 4. A remainder of 0
            // gives a February end of the 29th; any other remainder gives the 28th. For example,
            // an EndYear that is a multiple of 4 yields "29/02/" plus that year.
            if (Convert.ToDouble(EndYear) % 4 == 0)
                FebEnd = DateTime.ParseExact("29/02/" + EndYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            else
                FebEnd = DateTime.ParseExact("28/02/" + EndYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);

            // March closes the window on its 31st, the last day of the financial year.
            MarSt = DateTime.ParseExact("01/03/" + EndYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            MarEnd = DateTime.ParseExact("31/03/" + EndYear, "dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Empty; Ctrl+S has no effect on this report.
        /// </summary>
        public void SAVE()
        {  }

        /// <summary>
        /// Empty; Ctrl+M has no effect.
        /// </summary>
        public void MODIFY()
        { }

        /// <summary>
        /// Empty; Ctrl+D has no effect.
        /// </summary>
        public void DELETE()
        { }

        /// <summary>
        /// Closes the form. Dispose then releases the designer components container.
        /// </summary>
        public void CLOSE()
        {
            Close();
  
        }

        /// <summary>
        /// Empty; Ctrl+L has no effect.
        /// </summary>
        public void LIST()
        {

        }

        /// <summary>
        /// Rebuilds the report from scratch. The steps must run in this order: clear, then
        /// GridSetting, then the aggregator, because the aggregators write cells by column index
        /// and rely on GridSetting having laid out exactly the matching columns.
        /// </summary>
        public void SHOW()
        {
            // DataSource is cleared before the columns and rows. Columns.Clear then removes the
            // designer columns as well as any from a previous SHOW, so nothing from an earlier
            // layout stays behind.
            dgvDetail.DataSource = null;
            dgvDetail.Columns.Clear();
            dgvDetail.Rows.Clear();

            GridSetting();
            // GridSetting reads the same checkbox, so the column layout and the code that fills it
            // always agree. The plain layout has 16 columns and the value layout has 29.
            if (!chbWithValue.Checked)
                ProcessData();
            else
                ProcessDataWithValue();
                    
        }

        /// <summary>
        /// Opens the printer dialog for printDocument1. Print then raises BeginPrint once, followed
        /// by PrintPage for each page until HasMorePages is false.
        /// </summary>
        public void PRINT()
        {
            try
            {
                PrintDialog print = new PrintDialog();
                print.Document = printDocument1;
                print.UseEXDialog = true;

                
                // Nothing is printed when the dialog is cancelled.
                if (DialogResult.OK == print.ShowDialog())
                {
                    // The document name labels the job in the print queue.
                    printDocument1.DocumentName = "Balance Sheet";
                    printDocument1.Print();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or from printing is reported in a message box, and
                // the form stays open.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the company list. Index 0 is always "ALL", which fillSaleDetails treats as "no
        /// company filter". The names that follow keep the query's alphabetical order.
        /// </summary>
        private void fillCombos()
        {
            // Only column 0, CompanyMKt, is used below. ComMktCode is loaded into dtCompany but
            // not read in this form.
            SQL = " Select CompanyMKt, ComMktCode from mCompanyMkt Order by CompanyMkt ";
            dtCompany = GeneralClass.SelectionQuery(SQL);

            // The list is cleared first, so F5 does not add duplicate entries.
            cbCompany.Items.Clear();
            cbCompany.Items.Add("ALL");
            for (int i = 0; i < dtCompany.Rows.Count; i++)
            {
                cbCompany.Items.Add(dtCompany.Rows[i][0].ToString());
            }
             // Every refresh returns the choice to "ALL".
             cbCompany.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds one of two column layouts. The plain layout is: Sr, description, Apr to Mar,
        /// Total, and a hidden product code at index 15. The value layout puts a Value column after
        /// each month, so month m (0 = April) sits at index 2+2m with its value at 3+2m; Total and
        /// TotalVal sit at 26 and 27, and the hidden code at 28.
        /// </summary>
        private void GridSetting()
        {
            if (!chbWithValue.Checked)
            {
                dgvDetail.Columns.Add("Sr", "Sr.");
                dgvDetail.Columns.Add("PordDes", "Product Description");
                dgvDetail.Columns.Add("Apr", "Apr");
                dgvDetail.Columns.Add("May", "May");
                dgvDetail.Columns.Add("Jun", "Jun");
                dgvDetail.Columns.Add("Jul", "Jul");
                dgvDetail.Columns.Add("Aug", "Aug");
                dgvDetail.Columns.Add("Sep", "Sep");
                dgvDetail.Columns.Add("Oct", "Oct");
                dgvDetail.Columns.Add("Nov", "Nov");
                dgvDetail.Columns.Add("Dec", "Dec");
                dgvDetail.Columns.Add("Jan", "Jan");
                dgvDetail.Columns.Add("Feb", "Feb");
                dgvDetail.Columns.Add("Mar", "Mar");
                dgvDetail.Columns.Add("Total", "TOTAL");
                dgvDetail.Columns.Add("ProdCd", "PROD CODE");

                // Visible widths in the plain layout add up, with the hidden ProdCd, to
                // 40+235+12×60+80+100 = 1175 pixels. That total becomes iTotalWidth when printing
                // and sets the scale for each printed column.
                dgvDetail.Columns["Sr"].Width = 40;
                dgvDetail.Columns["PordDes"].Width = 235;
                dgvDetail.Columns["Apr"].Width = 60;
                dgvDetail.Columns["May"].Width = 60;
                dgvDetail.Columns["Jun"].Width = 60;
                dgvDetail.Columns["Jul"].Width = 60;
                dgvDetail.Columns["Aug"].Width = 60;
                dgvDetail.Columns["Sep"].Width = 60;
                dgvDetail.Columns["Oct"].Width = 60;
                dgvDetail.Columns["Nov"].Width = 60;
                dgvDetail.Columns["Dec"].Width = 60;
                dgvDetail.Columns["Jan"].Width = 60;
                dgvDetail.Columns["Feb"].Width = 60;
                dgvDetail.Columns["Mar"].Width = 60;
                dgvDetail.Columns["Total"].Width = 80;
                dgvDetail.Columns["ProdCd"].Width = 100;
                // The code column stays in the grid so each row keeps its product code. Export and
                // printing stop one column short of the end, which leaves it out.
                dgvDetail.Columns["ProdCd"].Visible = false;


                // Number columns are right-aligned. Sr and the description keep the grid's default
                // MiddleLeft alignment.
                dgvDetail.Columns["Apr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["May"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Jun"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Jul"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Aug"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Sep"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Oct"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Nov"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Dec"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Jan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Feb"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Mar"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Total"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else
            {
                dgvDetail.Columns.Add("Sr", "Sr.");
                dgvDetail.Columns.Add("PordDes", "Product Description");
                dgvDetail.Columns.Add("Apr", "Apr");
                dgvDetail.Columns.Add("AprVal", "Value");
                dgvDetail.Columns.Add("May", "May");
                dgvDetail.Columns.Add("MayVal", "Value");
                dgvDetail.Columns.Add("Jun", "Jun");
                dgvDetail.Columns.Add("JunVal", "Value");
                dgvDetail.Columns.Add("Jul", "Jul");
                dgvDetail.Columns.Add("JulVal", "Value");
                dgvDetail.Columns.Add("Aug", "Aug");
                dgvDetail.Columns.Add("AugVal", "Value");
                dgvDetail.Columns.Add("Sep", "Sep");
                dgvDetail.Columns.Add("SepVal", "Value");
                dgvDetail.Columns.Add("Oct", "Oct");
                dgvDetail.Columns.Add("OctVal", "Value");
                dgvDetail.Columns.Add("Nov", "Nov");
                dgvDetail.Columns.Add("NovVal", "Value");
                dgvDetail.Columns.Add("Dec", "Dec");
                dgvDetail.Columns.Add("DecVal", "Value");
                dgvDetail.Columns.Add("Jan", "Jan");
                dgvDetail.Columns.Add("JanVal", "Value");
                dgvDetail.Columns.Add("Feb", "Feb");
                dgvDetail.Columns.Add("FebVal", "Value");
                dgvDetail.Columns.Add("Mar", "Mar");
                dgvDetail.Columns.Add("MarVal", "Value");
                dgvDetail.Columns.Add("Total", "TOTAL");
                dgvDetail.Columns.Add("TotalVal", "VALUE");
                dgvDetail.Columns.Add("ProdCd", "PROD CODE");

                // In the value layout the widths add up to 40+235+720+960+80+100+100 = 2235
                // pixels. Printed columns therefore come out narrower than in the plain layout.
                dgvDetail.Columns["Sr"].Width = 40;
                dgvDetail.Columns["PordDes"].Width = 235;
                dgvDetail.Columns["Apr"].Width = 60;
                dgvDetail.Columns["May"].Width = 60;
                dgvDetail.Columns["Jun"].Width = 60;
                dgvDetail.Columns["Jul"].Width = 60;
                dgvDetail.Columns["Aug"].Width = 60;
                dgvDetail.Columns["Sep"].Width = 60;
                dgvDetail.Columns["Oct"].Width = 60;
                dgvDetail.Columns["Nov"].Width = 60;
                dgvDetail.Columns["Dec"].Width = 60;
                dgvDetail.Columns["Jan"].Width = 60;
                dgvDetail.Columns["Feb"].Width = 60;
                dgvDetail.Columns["Mar"].Width = 60;
                dgvDetail.Columns["AprVal"].Width = 80;
                dgvDetail.Columns["MayVal"].Width = 80;
                dgvDetail.Columns["JunVal"].Width = 80;
                dgvDetail.Columns["JulVal"].Width = 80;
                dgvDetail.Columns["AugVal"].Width = 80;
                dgvDetail.Columns["SepVal"].Width = 80;
                dgvDetail.Columns["OctVal"].Width = 80;
                dgvDetail.Columns["NovVal"].Width = 80;
                dgvDetail.Columns["DecVal"].Width = 80;
                dgvDetail.Columns["JanVal"].Width = 80;
                dgvDetail.Columns["FebVal"].Width = 80;
                dgvDetail.Columns["MarVal"].Width = 80;
                dgvDetail.Columns["Total"].Width = 80;
                dgvDetail.Columns["TotalVal"].Width = 100;
                dgvDetail.Columns["ProdCd"].Width = 100;
                // As in the plain layout, the last column holds the product code and is hidden, so
                // the Count-1 loops in export and printing skip it.
                dgvDetail.Columns["ProdCd"].Visible = false;

                dgvDetail.Columns["Apr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["May"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Jun"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Jul"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Aug"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Sep"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Oct"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Nov"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Dec"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Jan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Feb"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Mar"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["AprVal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["MayVal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["JunVal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["JulVal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["AugVal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["SepVal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["OctVal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["NovVal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["DecVal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["JanVal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["FebVal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["MarVal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["Total"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns["TotalVal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Loads the sale lines for the report into dtSaleData. The query joins each detail line to
        /// its invoice header on invoice number, company ID and financial-year code, and to
        /// V_ProMas for product name, pack size and marketing company. It keeps invoice dates
        /// inside the financial year for GeneralClass.CompID and orders the lines by Product.
        /// </summary>
        private void fillSaleDetails()
        {
            // Index 0 is "ALL", so no marketing-company condition is added in that case.
            if (cbCompany.SelectedIndex == 0)
                SQL = " Select PrdCode, CompanyMkt, Product, PackSize, SalInvoiceDate, SalQty, SalAmount from tSaleDetail " +
                      " join tSale on  tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode " +
                      " join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode " +
                      " Where SalInvoiceDate between '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and '" + GeneralClass.FinyrEnd.ToString("yyyy-MM-dd") +
                      "' and  tSaleDetail.CompID='" + GeneralClass.CompID + "' " +
                      " Order by Product ";
            else
                 SQL = " Select PrdCode, CompanyMkt, Product, PackSize, SalInvoiceDate, SalQty, SalAmount from tSaleDetail " +
                       " join tSale on  tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode " +
                       " join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode " +
                       " Where SalInvoiceDate between '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and '" + GeneralClass.FinyrEnd.ToString("yyyy-MM-dd") +
                       "' and  tSaleDetail.CompID='" + GeneralClass.CompID + "' and CompanyMkt='" + cbCompany.Text.Replace("'", "''") +
                       "' Order by Product ";

            // The aggregators rebuild their output from this table alone. An empty result gives a
            // report with no product rows and a totals row of zeros.
            dtSaleData = GeneralClass.SelectionQuery(SQL);
        }
                
        /// <summary>
        /// Builds the quantity-only report. For each distinct product code in the sale lines, it
        /// sums SalQty inside each month window into a row of a working DataTable, adds a row
        /// total, copies all rows into the grid rounded to two places, and then appends a column
        /// totals row.
        /// </summary>
        private  void ProcessData()
        {
           
            fillSaleDetails();

            // The working table's columns follow the grid's column order one for one, so value
            // index n in a row here goes to cell n of the matching grid row.
            DataTable dt = new DataTable();
            dt.Columns.Add("Sr", typeof(int));
            dt.Columns.Add("Product", typeof(string));
            dt.Columns.Add("Apr", typeof(decimal));
            dt.Columns.Add("May", typeof(decimal));
            dt.Columns.Add("Jun", typeof(decimal));
            dt.Columns.Add("Jul", typeof(decimal));
            dt.Columns.Add("Aug", typeof(decimal));
            dt.Columns.Add("Sep", typeof(decimal));
            dt.Columns.Add("Oct", typeof(decimal));
            dt.Columns.Add("Nov", typeof(decimal));
            dt.Columns.Add("Dec", typeof(decimal));
            dt.Columns.Add("Jan", typeof(decimal));
            dt.Columns.Add("Feb", typeof(decimal));
            dt.Columns.Add("Mar", typeof(decimal));
            dt.Columns.Add("Total", typeof(decimal));
            dt.Columns.Add("ProdCode", typeof(string));

            // A counter captured by the lambda below. It numbers the products 1, 2, 3 in the order
            // they are visited, and that number becomes the Sr column.
            int i = 0;
           
            try
            {
                // Each product code appears once, however many sale lines it has. Codes are
                // compared as strings.
                var distValues = dtSaleData.AsEnumerable()
                                              .Select(r => r["PrdCode"].ToString())
                                              .Distinct().ToList();
                distValues.ToArray().ToList().ForEach( pcds =>
                {
                    DataRow dr = dt.NewRow();
                    // The number is given as text, and the DataRow converts it into the int Sr
                    // column.
                    dr[0] = (i + 1).ToString();
                    // The description comes from the first sale line with this code: its Product,
                    // then " - ", then its PackSize. For example, Product "Soap" and PackSize
                    // "100g" give "Soap - 100g".
                    dr[1] = dtSaleData.AsEnumerable().Where(r => r["PrdCode"].ToString() == pcds).Select(d => d["Product"].ToString()).First();
                    dr[1] = dr[1] + " - " + dtSaleData.AsEnumerable().Where(r => r["PrdCode"].ToString() == pcds).Select(d => d["PackSize"].ToString()).First();
                    // Every month and the total start at "0". If a month's sum throws and the
                    // empty catch swallows the exception, that month still holds 0, and the total
                    // below can still convert it.
                    dr[2] = "0"; dr[3] = "0"; dr[4] = "0"; dr[5] = "0"; dr[6] = "0"; dr[7] = "0"; 
                    dr[8] = "0"; dr[9] = "0"; dr[10] = "0"; dr[11] = "0"; dr[12] = "0"; dr[13] = "0"; dr[14] = "0";
                    // Each month has its own try, so a line whose date or quantity cannot be
                    // converted zeroes only the month being summed at the time; the other months
                    // are still computed.
                    try
                    {
                        // Sums SalQty over this product's lines with an invoice date from AprSt to
                        // AprEnd, both inclusive. When no line matches, Sum returns 0. May to
                        // December below repeat this pattern with their own bounds.
                        dr[2] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= AprSt &&
                                            Convert.ToDateTime(r["SalInvoiceDate"]) <= AprEnd && r["PrdCode"].ToString() == pcds)
                                            .Sum(d => Convert.ToDecimal(d["SalQty"]));
                    }
                    catch (Exception) { }
                    try
                    {
                        dr[3] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= MaySt && Convert.ToDateTime(r["SalInvoiceDate"]) <= MayEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                    }
                    catch (Exception) { }
                    try
                    {
                        dr[4] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= JunSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= JunEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                    }
                    catch (Exception) { }
                    try
                    {
                    dr[5] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= JulSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= JulEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                    }
                    catch (Exception) { }
                    try
                    {
                    dr[6] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= AugSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= AugEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                    }
                    catch (Exception) { }
                    try
                    {

                    dr[7] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= SepSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= SepEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                    }
                    catch (Exception) { }
                    try
                    {

                    dr[8] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= OctSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= OctEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                    }
                    catch (Exception) { }
                    try
                    {

                    dr[9] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= NovSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= NovEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                    }
                    catch (Exception) { }
                    try
                    {


                    dr[10] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= DecSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= DecEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                    }
                    catch (Exception) { }
                    try
                    {

                    // January to March compare against bounds built on EndYear, so these three
                    // columns hold sales from the second calendar year of the financial year.
                    dr[11] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= JanSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= JanEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                    }
                    catch (Exception) { }
                    try
                    {

                    // FebEnd is the 28th or 29th, as decided in RefreshForm.
                    dr[12] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= FebSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= FebEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                    }
                    catch (Exception) { }
                    try
                    {

                    dr[13] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= MarSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= MarEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                    }
                    catch (Exception) { }

                    // The row total adds the twelve month cells. For example, 10 in April, 5 in
                    // March and nothing else gives 15.
                    dr[14] = Convert.ToDecimal(dr[2]) + Convert.ToDecimal(dr[3]) + Convert.ToDecimal(dr[4])
                                + Convert.ToDecimal(dr[5]) + Convert.ToDecimal(dr[6]) + Convert.ToDecimal(dr[7])
                                + Convert.ToDecimal(dr[8]) + Convert.ToDecimal(dr[9]) + Convert.ToDecimal(dr[10])
                                + Convert.ToDecimal(dr[11]) + Convert.ToDecimal(dr[12]) + Convert.ToDecimal(dr[13]);
                    // The product code goes into the last column, which is hidden in the grid.
                    dr[15] = pcds;

                    dt.Rows.Add(dr);

                    // The counter moves on only after the row is added, so Sr numbers follow the
                    // order of the rows.
                    i++;
                });

                

                i = 0;
                // The grid was emptied in SHOW and does not allow user-added rows, so after each
                // Rows.Add the new row sits at index i, matching working row i.
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = dt.Rows[i][0].ToString(); 
                    dgvDetail.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();
                    // Each number is rounded to two decimals and stored as text. The column totals
                    // below parse this text back into numbers.
                    dgvDetail.Rows[i].Cells[2].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][2]), 2).ToString();
                    dgvDetail.Rows[i].Cells[3].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][3]), 2).ToString();
                    dgvDetail.Rows[i].Cells[4].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][4]), 2).ToString();
                    dgvDetail.Rows[i].Cells[5].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][5]), 2).ToString();
                    dgvDetail.Rows[i].Cells[6].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][6]), 2).ToString();
                    dgvDetail.Rows[i].Cells[7].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][7]), 2).ToString();
                    dgvDetail.Rows[i].Cells[8].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][8]), 2).ToString();
                    dgvDetail.Rows[i].Cells[9].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][9]), 2).ToString();
                    dgvDetail.Rows[i].Cells[10].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][10]), 2).ToString();
                    dgvDetail.Rows[i].Cells[11].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][11]), 2).ToString();
                    dgvDetail.Rows[i].Cells[12].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][12]), 2).ToString();
                    dgvDetail.Rows[i].Cells[13].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][13]), 2).ToString();
                    dgvDetail.Rows[i].Cells[14].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][14]), 2).ToString();
                    dgvDetail.Rows[i].Cells[15].Value = dt.Rows[i][15].ToString();
                }

                //Total 
                 float apr = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[2].Value)));
                 float may = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[3].Value)));
                 float jun = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[4].Value)));
                 float jul = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[5].Value)));
                 float aug = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[6].Value)));
                 float sep = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[7].Value)));
                 float oct = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[8].Value)));
                 float nov = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[9].Value)));
                 float dec = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[10].Value)));
                 float jan = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[11].Value)));
                 float feb = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[12].Value)));
                 float mar = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[13].Value)));
                 float tot = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[14].Value)));
                             
                // After the copy loop, i equals the number of product rows, which is the index of
                // this new row. With 3 products the data rows are 0 to 2 and the totals go to row
                // 3; Sr and description stay empty.
                dgvDetail.Rows.Add();
                dgvDetail.Rows[i].Cells[2].Value = Math.Round(apr, 2).ToString();
                dgvDetail.Rows[i].Cells[3].Value = Math.Round(may, 2).ToString();
                dgvDetail.Rows[i].Cells[4].Value = Math.Round(jun, 2).ToString();
                dgvDetail.Rows[i].Cells[5].Value = Math.Round(jul, 2).ToString();
                dgvDetail.Rows[i].Cells[6].Value = Math.Round(aug, 2).ToString();
                dgvDetail.Rows[i].Cells[7].Value = Math.Round(sep, 2).ToString();
                dgvDetail.Rows[i].Cells[8].Value = Math.Round(oct, 2).ToString();
                dgvDetail.Rows[i].Cells[9].Value = Math.Round(nov, 2).ToString();
                dgvDetail.Rows[i].Cells[10].Value = Math.Round(dec, 2).ToString();
                dgvDetail.Rows[i].Cells[11].Value = Math.Round(jan, 2).ToString();
                dgvDetail.Rows[i].Cells[12].Value = Math.Round(feb, 2).ToString();
                dgvDetail.Rows[i].Cells[13].Value = Math.Round(mar, 2).ToString();
                dgvDetail.Rows[i].Cells[14].Value = Math.Round(tot, 2).ToString();
                // Blue with white text marks the totals row on screen. Export and printing treat
                // it like any other row.
                dgvDetail.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
                dgvDetail.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                
            }
            catch (Exception ex)
            {
                // Any exception not caught inside a month, for example from the description lookup
                // or the copy into the grid, stops the build and shows its message. Rows already
                // added stay in the grid.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds the report with values. It works like ProcessData, but each month holds a
        /// quantity and an amount: month m (0 = April) keeps SalQty at index 2+2m and SalAmount at
        /// 3+2m. Index 26 holds the quantity total, 27 the amount total, and 28 the product code.
        /// </summary>
        private void ProcessDataWithValue()
        {
            
            fillSaleDetails();

            // The columns follow GridSetting's value layout one for one, so value index n in a row
            // here goes to cell n in the grid.
            DataTable dt = new DataTable();
            dt.Columns.Add("Sr", typeof(int));
            dt.Columns.Add("Product", typeof(string));
            dt.Columns.Add("Apr", typeof(decimal));
            dt.Columns.Add("AprVal", typeof(decimal));
            dt.Columns.Add("May", typeof(decimal));
            dt.Columns.Add("MayVal", typeof(decimal));
            dt.Columns.Add("Jun", typeof(decimal));
            dt.Columns.Add("JunVal", typeof(decimal));
            dt.Columns.Add("Jul", typeof(decimal));
            dt.Columns.Add("JulVal", typeof(decimal));
            dt.Columns.Add("Aug", typeof(decimal));
            dt.Columns.Add("AugVal", typeof(decimal));
            dt.Columns.Add("Sep", typeof(decimal));
            dt.Columns.Add("SepVal", typeof(decimal));
            dt.Columns.Add("Oct", typeof(decimal));
            dt.Columns.Add("OctVal", typeof(decimal));
            dt.Columns.Add("Nov", typeof(decimal));
            dt.Columns.Add("NovVal", typeof(decimal));
            dt.Columns.Add("Dec", typeof(decimal));
            dt.Columns.Add("DecVal", typeof(decimal));
            dt.Columns.Add("Jan", typeof(decimal));
            dt.Columns.Add("JanVal", typeof(decimal));
            dt.Columns.Add("Feb", typeof(decimal));
            dt.Columns.Add("FebVal", typeof(decimal));
            dt.Columns.Add("Mar", typeof(decimal));
            dt.Columns.Add("MarVal", typeof(decimal));
            dt.Columns.Add("Total", typeof(decimal));
            dt.Columns.Add("TotalVal", typeof(decimal));
            dt.Columns.Add("ProdCode", typeof(string));

            int i = 0;
           
            try
            {
                var distValues = dtSaleData.AsEnumerable()
                                              .Select(r => r["PrdCode"].ToString())
                                              .Distinct().ToList();
                distValues.ToArray().ToList().ForEach( pcds =>
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = (i + 1).ToString();
                    dr[1] = dtSaleData.AsEnumerable().Where(r => r["PrdCode"].ToString() == pcds).Select(d => d["Product"].ToString()).First();
                    dr[1] = dr[1] + " - " + dtSaleData.AsEnumerable().Where(r => r["PrdCode"].ToString() == pcds).Select(d => d["PackSize"].ToString()).First();
                    // All twenty-six month cells start at "0", so any month whose sums throw still
                    // adds in as zero below.
                    dr[2] = "0"; dr[3] = "0"; 
                    dr[4] = "0"; dr[5] = "0"; 
                    dr[6] = "0"; dr[7] = "0"; 
                    dr[8] = "0"; dr[9] = "0"; 
                    dr[10] = "0"; dr[11] = "0"; 
                    dr[12] = "0"; dr[13] = "0"; 
                    dr[14] = "0"; dr[15] = "0";
                    dr[16] = "0"; dr[17] = "0";
                    dr[18] = "0"; dr[19] = "0";
                    dr[20] = "0"; dr[21] = "0";
                    dr[22] = "0"; dr[23] = "0";
                    dr[24] = "0"; dr[25] = "0";
                    dr[26] = "0"; dr[27] = "0";
                    // The quantity and the amount for a month share one try. If the amount sum
                    // throws, the quantity already written is kept and the amount stays 0.
                    try
                    {
                        // Quantity and amount use the same filter: this product, with an invoice
                        // date inside the month's inclusive bounds. Only the summed column
                        // differs.
                        dr[2] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= AprSt &&
                                            Convert.ToDateTime(r["SalInvoiceDate"]) <= AprEnd && r["PrdCode"].ToString() == pcds)
                                            .Sum(d => Convert.ToDecimal(d["SalQty"]));
                        dr[3] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= AprSt &&
                                            Convert.ToDateTime(r["SalInvoiceDate"]) <= AprEnd && r["PrdCode"].ToString() == pcds)
                                            .Sum(d => Convert.ToDecimal(d["SalAmount"]));
                    }
                    catch (Exception) { }
                    try
                    {
                        dr[4] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= MaySt && Convert.ToDateTime(r["SalInvoiceDate"]) <= MayEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                        dr[5] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= MaySt && Convert.ToDateTime(r["SalInvoiceDate"]) <= MayEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalAmount"]));
                    }
                    catch (Exception) { }
                    try
                    {
                        dr[6] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= JunSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= JunEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                        dr[7] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= JunSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= JunEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalAmount"]));
                    }
                    catch (Exception) { }
                    try
                    {
                        dr[8] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= JulSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= JulEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                        dr[9] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= JulSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= JulEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalAmount"]));
                    }
                    catch (Exception) { }
                    try
                    {
                        dr[10] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= AugSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= AugEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                        dr[11] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= AugSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= AugEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalAmount"]));
                    }
                    catch (Exception) { }
                    try
                    {
                        dr[12] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= SepSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= SepEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                        dr[13] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= SepSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= SepEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalAmount"]));
                    }
                    catch (Exception) { }
                    try
                    {

                        dr[14] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= OctSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= OctEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                        dr[15] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= OctSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= OctEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalAmount"]));
                    }
                    catch (Exception) { }
                    try
                    {

                        dr[16] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= NovSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= NovEnd && r["PrdCode"].ToString() == pcds)
                                                         .Sum(d => Convert.ToDecimal(d["SalQty"]));
                        dr[17] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= NovSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= NovEnd && r["PrdCode"].ToString() == pcds)
                                                         .Sum(d => Convert.ToDecimal(d["SalAmount"]));
                    }
                    catch (Exception) { }
                    try
                    {

                        dr[18] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= DecSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= DecEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                        dr[19] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= DecSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= DecEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalAmount"]));
                    }
                    catch (Exception) { }
                    try
                    {

                        // From January on, the bounds are built on EndYear.
                        dr[20] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= JanSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= JanEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                        dr[21] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= JanSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= JanEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalAmount"]));
                    }
                    catch (Exception) { }
                    try
                    {

                        // February's amount uses the same FebEnd as its quantity.
                        dr[22] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= FebSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= FebEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                        dr[23] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= FebSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= FebEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalAmount"]));
                    }
                    catch (Exception) { }
                    try
                    {

                        dr[24] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= MarSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= MarEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalQty"]));
                        dr[25] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= MarSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= MarEnd && r["PrdCode"].ToString() == pcds)
                                                        .Sum(d => Convert.ToDecimal(d["SalAmount"]));
                    }
                    catch (Exception) { }

                    // The quantity total adds the even indexes 2 to 24, one per month from April
                    // to March.
                    dr[26] = Convert.ToDecimal(dr[2]) + Convert.ToDecimal(dr[4]) + Convert.ToDecimal(dr[6]) + Convert.ToDecimal(dr[8])
                                + Convert.ToDecimal(dr[10]) + Convert.ToDecimal(dr[12]) + Convert.ToDecimal(dr[14]) + Convert.ToDecimal(dr[16]) + Convert.ToDecimal(dr[18]) 
                                + Convert.ToDecimal(dr[20]) + Convert.ToDecimal(dr[22]) + Convert.ToDecimal(dr[24]);

                    // The amount total adds the odd indexes 3 to 25. For example, amounts of 500
                    // in May and 250 in June, and none elsewhere, give 750.
                    dr[27] = Convert.ToDecimal(dr[3]) + Convert.ToDecimal(dr[5]) + Convert.ToDecimal(dr[7]) + Convert.ToDecimal(dr[9])
                                + Convert.ToDecimal(dr[11]) + Convert.ToDecimal(dr[13]) + Convert.ToDecimal(dr[15]) + Convert.ToDecimal(dr[17]) + Convert.ToDecimal(dr[19])
                                + Convert.ToDecimal(dr[21]) + Convert.ToDecimal(dr[23]) + Convert.ToDecimal(dr[25]);
                    
                    // The product code goes into the hidden last grid column.
                    dr[28] = pcds;

                    dt.Rows.Add(dr);

                    i++;
                });

                
                i = 0;
                // Rows are copied in the same order as ProcessData. The new grid row sits at index
                // i because the grid started empty.
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = dt.Rows[i][0].ToString(); 
                    dgvDetail.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();
                    dgvDetail.Rows[i].Cells[2].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][2]), 2).ToString();
                    dgvDetail.Rows[i].Cells[3].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][3]), 2).ToString();
                    dgvDetail.Rows[i].Cells[4].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][4]), 2).ToString();
                    dgvDetail.Rows[i].Cells[5].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][5]), 2).ToString();
                    dgvDetail.Rows[i].Cells[6].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][6]), 2).ToString();
                    dgvDetail.Rows[i].Cells[7].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][7]), 2).ToString();
                    dgvDetail.Rows[i].Cells[8].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][8]), 2).ToString();
                    dgvDetail.Rows[i].Cells[9].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][9]), 2).ToString();
                    dgvDetail.Rows[i].Cells[10].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][10]), 2).ToString();
                    dgvDetail.Rows[i].Cells[11].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][11]), 2).ToString();
                    dgvDetail.Rows[i].Cells[12].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][12]), 2).ToString();
                    dgvDetail.Rows[i].Cells[13].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][13]), 2).ToString();
                    dgvDetail.Rows[i].Cells[14].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][14]), 2).ToString();
                    dgvDetail.Rows[i].Cells[15].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][15]), 2).ToString();
                    dgvDetail.Rows[i].Cells[16].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][16]), 2).ToString();
                    dgvDetail.Rows[i].Cells[17].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][17]), 2).ToString();
                    dgvDetail.Rows[i].Cells[18].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][18]), 2).ToString();
                    dgvDetail.Rows[i].Cells[19].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][19]), 2).ToString();
                    dgvDetail.Rows[i].Cells[20].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][20]), 2).ToString();
                    dgvDetail.Rows[i].Cells[21].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][21]), 2).ToString();
                    dgvDetail.Rows[i].Cells[22].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][22]), 2).ToString();
                    dgvDetail.Rows[i].Cells[23].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][23]), 2).ToString();
                    dgvDetail.Rows[i].Cells[24].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][24]), 2).ToString();
                    dgvDetail.Rows[i].Cells[25].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][25]), 2).ToString();
                    dgvDetail.Rows[i].Cells[26].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][26]), 2).ToString();
                    dgvDetail.Rows[i].Cells[27].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][27]), 2).ToString();
                    dgvDetail.Rows[i].Cells[28].Value = dt.Rows[i][28].ToString();
                }

                //Total 
                float apr = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[2].Value)));
                float may = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[4].Value)));
                float jun = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[6].Value)));
                float jul = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[8].Value)));
                float aug = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[10].Value)));
                float sep = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[12].Value)));
                float oct = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[14].Value)));
                float nov = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[16].Value)));
                float dec = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[18].Value)));
                float jan = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[20].Value)));
                float feb = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[22].Value)));
                float mar = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[24].Value)));
                float tot = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[26].Value)));

                // Value totals are summed as decimals over the odd cells.
                decimal aprVal = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[3].Value)));
                decimal mayVal = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[5].Value)));
                decimal junVal = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[7].Value)));
                decimal julVal = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[9].Value)));
                decimal augVal = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[11].Value)));
                decimal sepVal = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[13].Value)));
                decimal octVal = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[15].Value)));
                decimal novVal = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[17].Value)));
                decimal decVal = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[19].Value)));
                decimal janVal = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[21].Value)));
                decimal febVal = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[23].Value)));
                decimal marVal = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[25].Value)));
                decimal totVal = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[27].Value)));
               
                // The totals row lands at index i, just after the last product. Quantity totals
                // fill the even cells and value totals the odd ones, so each total stays under its
                // own header.
                dgvDetail.Rows.Add();
                dgvDetail.Rows[i].Cells[2].Value = Math.Round(apr, 2).ToString();
                dgvDetail.Rows[i].Cells[4].Value = Math.Round(may, 2).ToString();
                dgvDetail.Rows[i].Cells[6].Value = Math.Round(jun, 2).ToString();
                dgvDetail.Rows[i].Cells[8].Value = Math.Round(jul, 2).ToString();
                dgvDetail.Rows[i].Cells[10].Value = Math.Round(aug, 2).ToString();
                dgvDetail.Rows[i].Cells[12].Value = Math.Round(sep, 2).ToString();
                dgvDetail.Rows[i].Cells[14].Value = Math.Round(oct, 2).ToString();
                dgvDetail.Rows[i].Cells[16].Value = Math.Round(nov, 2).ToString();
                dgvDetail.Rows[i].Cells[18].Value = Math.Round(dec, 2).ToString();
                dgvDetail.Rows[i].Cells[20].Value = Math.Round(jan, 2).ToString();
                dgvDetail.Rows[i].Cells[22].Value = Math.Round(feb, 2).ToString();
                dgvDetail.Rows[i].Cells[24].Value = Math.Round(mar, 2).ToString();
                dgvDetail.Rows[i].Cells[26].Value = Math.Round(tot, 2).ToString();
                
                dgvDetail.Rows[i].Cells[3].Value = Math.Round(aprVal, 2).ToString();
                dgvDetail.Rows[i].Cells[5].Value = Math.Round(mayVal, 2).ToString();
                dgvDetail.Rows[i].Cells[7].Value = Math.Round(junVal, 2).ToString();
                dgvDetail.Rows[i].Cells[9].Value = Math.Round(julVal, 2).ToString();
                dgvDetail.Rows[i].Cells[11].Value = Math.Round(augVal, 2).ToString();
                dgvDetail.Rows[i].Cells[13].Value = Math.Round(sepVal, 2).ToString();
                dgvDetail.Rows[i].Cells[15].Value = Math.Round(octVal, 2).ToString();
                dgvDetail.Rows[i].Cells[17].Value = Math.Round(novVal, 2).ToString();
                dgvDetail.Rows[i].Cells[19].Value = Math.Round(decVal, 2).ToString();
                dgvDetail.Rows[i].Cells[21].Value = Math.Round(janVal, 2).ToString();
                dgvDetail.Rows[i].Cells[23].Value = Math.Round(febVal, 2).ToString();
                dgvDetail.Rows[i].Cells[25].Value = Math.Round(marVal, 2).ToString();
                dgvDetail.Rows[i].Cells[27].Value = Math.Round(totVal, 2).ToString();

                // The totals row has the same blue and white colours as in the plain report.
                dgvDetail.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
                dgvDetail.Rows[i].DefaultCellStyle.ForeColor = Color.White;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Pressing Enter in the company list moves focus to the checkbox. Choosing a company does
        /// not rebuild the report by itself; that happens through SHOW.
        /// </summary>
        private void cbCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                chbWithValue.Focus();
        }

        private void chbWithValue_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the checkbox rebuilds at once, so the grid switches between the 16-column
            // and 29-column layouts right away and reflects the current company choice.
            SHOW();
        }

        /// <summary>
        /// Writes the grid to a new Excel workbook through COM interop. Header texts go into sheet
        /// row 1, and grid rows follow from row 2. The hidden last column is left out, and every
        /// cell is written as its text.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            // The filter offers .xls, .xlsx and .xlsm. The save format follows from the extension
            // of the chosen name through GeneralClass.ExcelFormat.
            sfd.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Starts an Excel instance. It is closed and released at the end of this method.
                Microsoft.Office.Interop.Excel.Application excel = new
                            Microsoft.Office.Interop.Excel.Application();

                if (excel == null)
                {
                    MessageBox.Show("Excel is not properly installed!!");
                }
                else
                {
                    Excel.Workbook excelworkBook;
                   
                    Excel.Worksheet[] excelSheets = new Excel.Worksheet[6];

                    object misValue = System.Reflection.Missing.Value;
                    // Missing.Value leaves the optional Add argument unset, so the workbook is
                    // created with Excel's default sheets.
                    excelworkBook = excel.Workbooks.Add(misValue);
                    // Excel collections are 1-based, so item 1 is the first worksheet. It is the
                    // only sheet written to.
                    excelSheets[0] = (Excel.Worksheet)excelworkBook.Worksheets.get_Item(1);
                    // The sheet is named after the chosen company, "ALL" when unfiltered. If
                    // Excel rejects the name, the default sheet name is kept.
                    try
                    {
                        excelSheets[0].Name = cbCompany.Text;
                    }
                    catch (System.Runtime.InteropServices.COMException) { }

                    //Heading Adding
                    Microsoft.Office.Interop.Excel.Range activeCell = excel.ActiveCell;
                    // Sets bold on the whole row of Excel's active cell.
                    activeCell.EntireRow.Font.Bold = true;

                    // The outer loop runs once (l = 0), writing each header into row 1 at columns
                    // 1 to Count-1. Sheet cells are 1-based, hence the +1.
                    for (int l = 0; l < 1; l++)
                    {
                        for (int j = 0; j < dgvDetail.Columns.Count-1; j++)
                        {
                            excelSheets[l].Cells[l + 1, j+1] = dgvDetail.Columns[j].HeaderText.ToString();
                        }
                    }

                    // Grid row k goes to sheet row k+2, below the headers. For example, grid row
                    // 0, column 2 goes to sheet cell row 2, column 3.
                    for (int k = 0; k < dgvDetail.Rows.Count; k++)
                    {
                        for (int j = 0; j < dgvDetail.Columns.Count-1; j++)
                        {
                            // Empty cells, such as Sr and the description in the totals row, leave
                            // their sheet cells blank.
                            if (dgvDetail.Rows[k].Cells[j].Value != null)
                                excelSheets[0].Cells[k + 2, j+1] = dgvDetail.Rows[k].Cells[j].Value.ToString();
                        }
                    }
                    // xlExclusive opens the file for exclusive access during the save. The format
                    // follows the extension the user picked; xlWorkbookNormal for .xls and
                    // anything else.
                    excelworkBook.SaveAs(sfd.FileName, GeneralClass.ExcelFormat(sfd.FileName), misValue, misValue, misValue, misValue, Excel.XlSaveAsAccessMode.xlExclusive, misValue, misValue, misValue, misValue, misValue);
                    // The workbook was just saved, so the save flag in Close does not change the
                    // file.
                    excelworkBook.Close(true, misValue, misValue);
                    // Excel quits before its COM references are released.
                    excel.Quit();

                    for (int k = 0; k < 1; k++)
                    {
                        // Each COM reference is released in turn (sheet, workbook, application),
                        // so the Excel process is not held open by this form.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excelSheets[k]);
                    }

                    System.Runtime.InteropServices.Marshal.ReleaseComObject(excelworkBook);
                
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                    // The message appears only after the save has succeeded.
                    MessageBox.Show("Excel file created", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Resets the print state before the first page. A second print then starts again at row 0
        /// with a freshly measured layout instead of continuing from the last job's position.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            try
            {
                strFormat = new StringFormat();
                // Far alignment is the default. PrintPage changes it before each header and each
                // cell.
                strFormat.Alignment = StringAlignment.Far;
                strFormat.LineAlignment = StringAlignment.Center;
                strFormat.Trimming = StringTrimming.EllipsisCharacter;

                // The lists are cleared because the first page adds one left and one width per
                // column. Without clearing, a reprint would append a second set after the first.
                arrColumnLefts.Clear();
                arrColumnWidths.Clear();
                iCellHeight = 0;
                iRow = 0;
                bFirstPage = true;
                bNewPage = true;

                // Calculating Total Widths
                iTotalWidth = 0;
                // Every grid column is summed, including the hidden one. In the plain layout this
                // gives 1175.
                foreach (DataGridViewColumn dgvGridCol in dgvDetail.Columns)
                {
                    iTotalWidth += dgvGridCol.Width;
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region PrintDocument1EventHandle
        /// <summary>
        /// Draws one page per call. Whenever a row does not fit, it leaves iRow on that row and
        /// sets HasMorePages, so the print system calls it again for the next page.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                // MarginBounds is the printable area inside the page margins, measured in
                // hundredths of an inch.
                int iLeftMargin = e.MarginBounds.Left;
                int iTopMargin = e.MarginBounds.Top;
                bool bMorePagesToPrint = false;
                int iTmpWidth = 0;

                #region For the First Page
                // The column layout is measured only on the first page and kept in the ArrayLists
                // for later pages.
                if (bFirstPage)
                {
                    foreach (DataGridViewColumn GridCol in dgvDetail.Columns)
                    {
                        // The expression reduces to floor(column width × margin width ÷
                        // iTotalWidth). With iTotalWidth 1175 and a margin width of 650, Sr (40)
                        // becomes 22, the description (235) becomes 130, and each month (60)
                        // becomes 33.
                        iTmpWidth = (int)(Math.Floor(((double)GridCol.Width /
                                       (double)iTotalWidth * (double)iTotalWidth *
                                       ((double)e.MarginBounds.Width / (double)iTotalWidth))));

                        // The header text is measured wrapped to the column's paper width, plus 11
                        // for padding. Each column overwrites the value, so iHeaderHeight is set
                        // by the last column measured.
                        iHeaderHeight = (int)(e.Graphics.MeasureString(GridCol.HeaderText,
                                    GridCol.InheritedStyle.Font, iTmpWidth).Height) + 11;

                        // Save width and height of headers
                        arrColumnLefts.Add(iLeftMargin);
                        arrColumnWidths.Add(iTmpWidth);
                        iLeftMargin += iTmpWidth;
                    }
                }
                #endregion

                #region For the Other Pages
                // Continues from iRow, which BeginPrint reset to 0 and which later calls carry
                // forward.
                while (iRow <= dgvDetail.Rows.Count - 1)
                {
                    DataGridViewRow GridRow = dgvDetail.Rows[iRow];
                    // Set the cell height
                    iCellHeight = GridRow.Height + 5;
                    int iCount = 0;
                    // Check whether the current page settings allow more rows to print
                    if (iTopMargin + iCellHeight >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        bNewPage = true;
                        bFirstPage = false;
                        bMorePagesToPrint = true;
                        break;
                    }
                    else
                    {

                        // Headings are drawn at the top of every page. The three title lines sit
                        // above the top margin, offset upward by their text height plus 1, 30 and
                        // 15: the company name from GeneralClass highest, then the "Company :"
                        // line, then the report title just above the table.
                        if (bNewPage)
                        {
                            // Report Header

                            Font fntHeading = new Font("Verdana", 9);

                            e.Graphics.DrawString("Monthly Product Wise Sales",
                                new Font(fntHeading, FontStyle.Bold),
                                Brushes.Black, e.MarginBounds.Left,
                                e.MarginBounds.Top - e.Graphics.MeasureString("Monthly Product Wise Sales",
                                new Font(fntHeading, FontStyle.Bold), e.MarginBounds.Width).Height - 1);

                            fntHeading = new Font("Verdana", 9);

                            e.Graphics.DrawString(GeneralClass.CompNameMain,
                               new Font(fntHeading, FontStyle.Bold),
                               Brushes.Black, e.MarginBounds.Left,
                               e.MarginBounds.Top - e.Graphics.MeasureString("Monthly Product Wise Sales",
                               new Font(fntHeading, FontStyle.Bold), e.MarginBounds.Width).Height - 30);

                            fntHeading = new Font("Verdana", 10);

                            e.Graphics.DrawString(("Company : " + cbCompany.Text),
                               new Font(fntHeading, FontStyle.Bold),
                               Brushes.Black, e.MarginBounds.Left,
                               e.MarginBounds.Top - e.Graphics.MeasureString(cbCompany.Text,
                               new Font(fntHeading, FontStyle.Bold), e.MarginBounds.Width).Height - 15);

                            #region Column Headings

                            // The column heading band starts at the top margin, whatever earlier
                            // rows did to iTopMargin.
                            iTopMargin = e.MarginBounds.Top;

                            // Count-1 leaves out the hidden product code column. The same index
                            // runs through the grid columns and the paper layout lists.
                            for (int i = 0; i < dgvDetail.Columns.Count-1; i++)
                            {
                                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray),
                                   new Rectangle((int)arrColumnLefts[iCount], iTopMargin,
                                   (int)arrColumnWidths[iCount], iHeaderHeight));

                                e.Graphics.DrawRectangle(Pens.Black,
                                    new Rectangle((int)arrColumnLefts[iCount], iTopMargin,
                                    (int)arrColumnWidths[iCount], iHeaderHeight));

                                // Headings are centred within their boxes. The cell loop sets its
                                // own alignment before each cell.
                                strFormat.Alignment = StringAlignment.Center;

                                e.Graphics.DrawString(dgvDetail.Columns[i].HeaderText,
                                    dgvDetail.Columns[i].InheritedStyle.Font,
                                   new SolidBrush(dgvDetail.Columns[i].InheritedStyle.ForeColor),
                                   new RectangleF((int)arrColumnLefts[iCount], iTopMargin,

                                   (int)arrColumnWidths[iCount], iHeaderHeight), strFormat);
                                iCount++;
                            }
                            #endregion

                            // Rows begin below the heading band. Clearing the flag keeps the
                            // headings from being drawn again on the same page.
                            bNewPage = false;
                            iTopMargin += iHeaderHeight;
                        }
                        // The cell counter restarts at the first column for every row.
                        iCount = 0;
                        // Draw Columns Contents

                        for (int i = 0; i < GridRow.Cells.Count-1; i++)
                        {

                            #region The Drawing Part
                            if (GridRow.Cells[i].Value != null)
                            {
                                // Alignment follows the runtime type of the cell value: decimal or
                                // int values are right-aligned, and any other type is
                                // left-aligned.
                                if (GridRow.Cells[i].Value.GetType() == typeof(decimal))
                                    strFormat.Alignment = StringAlignment.Far;
                                else if (GridRow.Cells[i].Value.GetType() == typeof(int))
                                    strFormat.Alignment = StringAlignment.Far;
                                else
                                    strFormat.Alignment = StringAlignment.Near;

                                // Cell text is printed in 7-point Verdana, smaller than the grid's
                                // 9-point font. Headings keep the grid column font.
                                Font fntHeading = new Font("Verdana", 7);

                                e.Graphics.DrawString(GridRow.Cells[i].Value.ToString(),
                                   fntHeading, new SolidBrush(GridRow.Cells[i].InheritedStyle.ForeColor),
                                   new RectangleF((int)arrColumnLefts[iCount],
                                    iTopMargin, (int)arrColumnWidths[iCount], iCellHeight),
                                    strFormat);
                            }
                            #endregion
                           
                            // Borders are drawn even for empty cells, so the blank Sr and
                            // description cells of the totals row still print as boxes.
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount],
                                    iTopMargin, (int)arrColumnWidths[iCount], iCellHeight));

                            iCount++;

                        }
                    }
                    // Moves on to the next row and down by this row's height plus 5.
                    iRow++;
                    iTopMargin += iCellHeight;
                }

                #endregion

                // More pages are requested only when the loop stopped at a row that did not fit.
                if (bMorePagesToPrint)
                    e.HasMorePages = true;
                else
                    e.HasMorePages = false;
            }

            catch (Exception ex)
            {
                // An error during drawing is shown in a message box, and HasMorePages keeps
                // whatever value it had at that point.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Container for designer components. Dispose releases it when it is present.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container only during explicit disposal, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates the initial sixteen columns, which SHOW replaces, and wires
        /// up the events: Load calls RefreshForm, the combo's KeyPress moves focus, the checkbox's
        /// CheckedChanged calls SHOW, the button exports, and BeginPrint and PrintPage drive
        /// printing.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMonthlyProductWiseSale));
            this.lblCompany = new System.Windows.Forms.Label();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.Sr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.April = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.May = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.June = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.July = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.August = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.September = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.October = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.November = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.December = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.January = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.February = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.March = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chbWithValue = new System.Windows.Forms.CheckBox();
            this.btnExportToExcel = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany.ForeColor = System.Drawing.Color.Black;
            this.lblCompany.Location = new System.Drawing.Point(143, 5);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(80, 18);
            this.lblCompany.TabIndex = 400;
            this.lblCompany.Text = "Company";
            // 
            // cbCompany
            // 
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCompany.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCompany.ForeColor = System.Drawing.Color.Black;
            this.cbCompany.FormattingEnabled = true;
            this.cbCompany.Location = new System.Drawing.Point(228, 3);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(189, 22);
            this.cbCompany.TabIndex = 398;
            this.cbCompany.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCompany_KeyPress);
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDetail.ColumnHeadersHeight = 25;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sr,
            this.Product,
            this.April,
            this.May,
            this.June,
            this.July,
            this.August,
            this.September,
            this.October,
            this.November,
            this.December,
            this.January,
            this.February,
            this.March,
            this.Total,
            this.ProdCode});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetail.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDetail.Location = new System.Drawing.Point(1, 31);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Size = new System.Drawing.Size(1088, 504);
            this.dgvDetail.TabIndex = 399;
            // 
            // Sr
            // 
            this.Sr.HeaderText = "Sr.";
            this.Sr.Name = "Sr";
            this.Sr.ReadOnly = true;
            this.Sr.Width = 40;
            // 
            // Product
            // 
            this.Product.HeaderText = "Product Description";
            this.Product.Name = "Product";
            this.Product.ReadOnly = true;
            this.Product.Width = 235;
            // 
            // April
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.April.DefaultCellStyle = dataGridViewCellStyle6;
            this.April.HeaderText = "Apr";
            this.April.Name = "April";
            this.April.ReadOnly = true;
            this.April.Width = 60;
            // 
            // May
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.May.DefaultCellStyle = dataGridViewCellStyle7;
            this.May.HeaderText = "May";
            this.May.Name = "May";
            this.May.ReadOnly = true;
            this.May.Width = 60;
            // 
            // June
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.June.DefaultCellStyle = dataGridViewCellStyle8;
            this.June.HeaderText = "June";
            this.June.Name = "June";
            this.June.ReadOnly = true;
            this.June.Width = 60;
            // 
            // July
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.July.DefaultCellStyle = dataGridViewCellStyle9;
            this.July.HeaderText = "July";
            this.July.Name = "July";
            this.July.ReadOnly = true;
            this.July.Width = 60;
            // 
            // August
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.August.DefaultCellStyle = dataGridViewCellStyle10;
            this.August.HeaderText = "Aug";
            this.August.Name = "August";
            this.August.ReadOnly = true;
            this.August.Width = 60;
            // 
            // September
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.September.DefaultCellStyle = dataGridViewCellStyle11;
            this.September.HeaderText = "Sep";
            this.September.Name = "September";
            this.September.ReadOnly = true;
            this.September.Width = 60;
            // 
            // October
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.October.DefaultCellStyle = dataGridViewCellStyle12;
            this.October.HeaderText = "Oct";
            this.October.Name = "October";
            this.October.ReadOnly = true;
            this.October.Width = 60;
            // 
            // November
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.November.DefaultCellStyle = dataGridViewCellStyle13;
            this.November.HeaderText = "Nov";
            this.November.Name = "November";
            this.November.ReadOnly = true;
            this.November.Width = 60;
            // 
            // December
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.December.DefaultCellStyle = dataGridViewCellStyle14;
            this.December.HeaderText = "Dec";
            this.December.Name = "December";
            this.December.ReadOnly = true;
            this.December.Width = 60;
            // 
            // January
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.January.DefaultCellStyle = dataGridViewCellStyle15;
            this.January.HeaderText = "Jan";
            this.January.Name = "January";
            this.January.ReadOnly = true;
            this.January.Width = 60;
            // 
            // February
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.February.DefaultCellStyle = dataGridViewCellStyle16;
            this.February.HeaderText = "Feb";
            this.February.Name = "February";
            this.February.ReadOnly = true;
            this.February.Width = 60;
            // 
            // March
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.March.DefaultCellStyle = dataGridViewCellStyle17;
            this.March.HeaderText = "Mar";
            this.March.Name = "March";
            this.March.ReadOnly = true;
            this.March.Width = 60;
            // 
            // Total
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Total.DefaultCellStyle = dataGridViewCellStyle18;
            this.Total.HeaderText = "Total";
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            this.Total.Width = 80;
            // 
            // ProdCode
            // 
            this.ProdCode.HeaderText = "Prod Code";
            this.ProdCode.Name = "ProdCode";
            this.ProdCode.ReadOnly = true;
            this.ProdCode.Visible = false;
            // 
            // chbWithValue
            // 
            this.chbWithValue.AutoSize = true;
            this.chbWithValue.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbWithValue.Location = new System.Drawing.Point(565, 5);
            this.chbWithValue.Name = "chbWithValue";
            this.chbWithValue.Size = new System.Drawing.Size(104, 22);
            this.chbWithValue.TabIndex = 401;
            this.chbWithValue.Text = "With Value";
            this.chbWithValue.UseVisualStyleBackColor = true;
            this.chbWithValue.CheckedChanged += new System.EventHandler(this.chbWithValue_CheckedChanged);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.BackColor = System.Drawing.SystemColors.Control;
            this.btnExportToExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToExcel.Image")));
            this.btnExportToExcel.Location = new System.Drawing.Point(922, 3);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(38, 26);
            this.btnExportToExcel.TabIndex = 402;
            this.btnExportToExcel.UseVisualStyleBackColor = false;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // frmMonthlyProductWiseSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1090, 537);
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.chbWithValue);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.cbCompany);
            this.Controls.Add(this.dgvDetail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMonthlyProductWiseSale";
            this.Text = "Monthly Product Wise Sale";
            this.Load += new System.EventHandler(this.frmMonthlyProductWiseSale_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblCompany;
        /// <summary>
        /// A drop-down list, so its Text is always one of the items fillCombos added.
        /// fillSaleDetails, the sheet name and the printed "Company :" line all use that text.
        /// </summary>
        private System.Windows.Forms.ComboBox cbCompany;
        /// <summary>
        /// Read-only, with user row adding and deleting turned off. That keeps row indexes equal to
        /// the aggregators' counters, with no extra placeholder row at the end.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvDetail;
        /// <summary>
        /// Designer column objects. They are in the grid only until the first SHOW clears its
        /// columns, and the aggregators never reach them through these fields.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Sr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Product;
        private System.Windows.Forms.DataGridViewTextBoxColumn April;
        private System.Windows.Forms.DataGridViewTextBoxColumn May;
        private System.Windows.Forms.DataGridViewTextBoxColumn June;
        private System.Windows.Forms.DataGridViewTextBoxColumn July;
        private System.Windows.Forms.DataGridViewTextBoxColumn August;
        private System.Windows.Forms.DataGridViewTextBoxColumn September;
        private System.Windows.Forms.DataGridViewTextBoxColumn October;
        private System.Windows.Forms.DataGridViewTextBoxColumn November;
        private System.Windows.Forms.DataGridViewTextBoxColumn December;
        private System.Windows.Forms.DataGridViewTextBoxColumn January;
        private System.Windows.Forms.DataGridViewTextBoxColumn February;
        private System.Windows.Forms.DataGridViewTextBoxColumn March;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProdCode;
        /// <summary>
        /// Chooses between the quantity layout and the quantity-plus-value layout, and triggers a
        /// rebuild whenever it changes.
        /// </summary>
        private System.Windows.Forms.CheckBox chbWithValue;
        /// <summary>
        /// Starts the Excel export of the current grid.
        /// </summary>
        private System.Windows.Forms.Button btnExportToExcel;
        /// <summary>
        /// Print document driven by PRINT. Its BeginPrint and PrintPage handlers share the print
        /// state fields declared at the top of the class.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument1;

    }
}
