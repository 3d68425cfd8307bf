/*
 * Builds a sale, receipt, purchase and payment analysis grid for one company and prints it. On
 * load the form fills the party list and sets the date range. Choosing Monthly and pressing Enter
 * in the format or party list runs ProcessMonthly; choosing Date Wise, or pressing Enter in the To
 * picker, runs ProcessDateWise. Both paths call fillDts to load four DataTables for the picked
 * range, sum their amounts per grid row in memory with LINQ, and end the grid with a total row.
 * PRINT hands printDocument1 to a print dialog, where BeginPrint resets the paging fields that
 * PrintPage then reads and advances page by page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Collections;
using System.Linq;


namespace DRATAVIO
{
    public partial class frmSalePurcPaymRecp : Form, ICommon
    {
        # region SqlConnections

        /// <summary>
        /// Shared query text, overwritten by fillParty and by each of the four queries in fillDts
        /// before it is run.
        /// </summary>
        String SQL = String.Empty;
        /// <summary>
        /// Sale rows for the picked date range, filled by fillDts and read by both report builders.
        /// </summary>
        DataTable dtSale = null;
        DataTable dtPurc = null;
        DataTable dtPaym = null;
        DataTable dtRecp = null;
        /// <summary>
        /// Party list from fillParty; ProcessMonthly uses it to map the selected party name back to
        /// its ledger code.
        /// </summary>
        DataTable dtParty = null;
        /// <summary>
        /// Per-month range bounds, rebuilt on each pass of ProcessMonthly's month loop as
        /// "year-month-day" strings and parsed back with Convert.ToDateTime.
        /// </summary>
        String StDate; String EndDate;

        #endregion

        # region Printing variables

        /// <summary>
        /// Height of the row being printed plus 5 points of padding, set per row in PrintPage.
        /// </summary>
        private int iCellHeight = 0;
        /// <summary>
        /// Sum of the grid's column widths, set in BeginPrint and used as the divisor when scaling
        /// columns to the page width.
        /// </summary>
        private int iTotalWidth = 0;
        /// <summary>
        /// Index of the next grid row to print; it carries over between PrintPage calls so a new
        /// page resumes where the last one stopped.
        /// </summary>
        private int iRow = 0;
        /// <summary>
        /// Header band height, taken from the last column measured on the first page.
        /// </summary>
        private int iHeaderHeight = 0;
        /// <summary>
        /// Shared text format; PrintPage changes its Alignment before each header and cell it
        /// draws.
        /// </summary>
        private StringFormat strFormat;
        /// <summary>
        /// Left x position of each printed column, filled once on the first page in column order.
        /// </summary>
        private ArrayList arrColumnLefts = new ArrayList();
        private ArrayList arrColumnWidths = new ArrayList();
        /// <summary>
        /// True until the first page has computed the column layout, so later pages reuse
        /// arrColumnLefts and arrColumnWidths.
        /// </summary>
        private bool bFirstPage = false;
        /// <summary>
        /// True when the next row printed must be preceded by the company name, title and column
        /// headers.
        /// </summary>
        private bool bNewPage = false;

        #endregion


        public frmSalePurcPaymRecp()
        {
            InitializeComponent();
        }

        #region Form Events

        /// <summary>
        /// Sets the window position, resets the grid and lists, then sets the From picker to the
        /// start of the financial year and the To picker to today, or to the year's end if today is
        /// later.
        /// </summary>
        private void frmSalePurcPaymRecp_Load(object sender, EventArgs e)
        {
            Top = 5; Left = 65;

            // Runs before the pickers are set; setting cbFormatType to Monthly here raises its
            // SelectedIndexChanged handler, which only shows and focuses the party list, so no
            // query runs yet.
            RefreshForm();

            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            if (DateTime.Now < GeneralClass.FinyrEnd) dtpBillsTo.Value = DateTime.Now; else dtpBillsTo.Value = GeneralClass.FinyrEnd;
        }

        #endregion

        #region Operation
        
        /// <summary>
        /// Clears the grid, selects Monthly and reloads the party list with "All" selected.
        /// </summary>
        public void RefreshForm()
        {
            dgv1.Rows.Clear(); dgv1.Columns.Clear();

            cbFormatType.SelectedIndex = 0;
            
            // The selection of index 0 relies on fillParty having just added "All" as the first
            // item.
            fillParty(); cbParty.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads debtors and creditors from V_ParMas into dtParty and lists their names under a
        /// leading "All" entry, so combo index i + 1 matches dtParty row i.
        /// </summary>
        private void fillParty()
        {
            // The flag is compared as text; only the exact string "False" skips the company
            // filter, any other value limits parties to the current CompID.
            if (GeneralClass.JointMastersReqrd == "False") 
                SQL = " Select LdgCode, Party from V_ParMas Where GroupName in ('SUNDRY DEBTORS','SUNDRY CREDITORS') Order By Party ";
            else
                SQL = " Select LdgCode, Party from V_ParMas Where GroupName in ('SUNDRY DEBTORS','SUNDRY CREDITORS') and CompID='" + SqlStr(GeneralClass.CompID) + "' Order By Party ";
            
            dtParty = GeneralClass.SelectionQuery(SQL);

            cbParty.Items.Clear();
            cbParty.Items.Add("All");

            for (int i = 0; i < dtParty.Rows.Count; i++)
            {
                cbParty.Items.Add(dtParty.Rows[i]["Party"].ToString());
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
            this.Close();
        }

        public void LIST()
        {

        }

        public void SHOW()
        {
        }

        /// <summary>
        /// Prints only when the dialog returns OK; Print raises BeginPrint once and then PrintPage
        /// for each page.
        /// </summary>
        public void PRINT()
        {
            // ############## Printing
            PrintDialog PrintDialog1 = new PrintDialog();
            PrintDialog1.Document = printDocument1;
            PrintDialog1.UseEXDialog = true;
            if (DialogResult.OK == PrintDialog1.ShowDialog())
            {
                printDocument1.DocumentName = "Sale/Purc/Paym/Recp";
                printDocument1.Print();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null is returned as null.
        /// </summary>
        private static String SqlStr(String value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        
        /// <summary>
        /// Runs four queries, each limited to the picker range (both ends included by BETWEEN) and
        /// the current company, and stores the results in dtSale, dtPurc, dtPaym and dtRecp ordered
        /// by date. Dates are sent as yyyy-MM-dd text.
        /// </summary>
        private void fillDts()
        {
            SQL = " Select SalInvoiceDate, SalGrandTotal, SalLdgCode from tSale Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "'  and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='"+ SqlStr(GeneralClass.CompID) +"' Order By SalInvoiceDate ";
            dtSale = GeneralClass.SelectionQuery(SQL);

            SQL = " Select PurInwardDate, PurGrandTotal, PurLdgCode from tPurchase Where PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "'  and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + SqlStr(GeneralClass.CompID) + "' Order By PurInwardDate ";
            dtPurc = GeneralClass.SelectionQuery(SQL);

            SQL = " Select PayDate, PayAmount, PayLdgCode from vPayment Where PayDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + SqlStr(GeneralClass.CompID) + "' Order By PayDate ";
            dtPaym = GeneralClass.SelectionQuery(SQL);

            SQL = " Select RecDate, RecAmount, RecLdgCode from vReceipt Where RecDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + SqlStr(GeneralClass.CompID) + "' Order By RecDate ";
            dtRecp = GeneralClass.SelectionQuery(SQL);
        }

        /// <summary>
        /// Fills twelve month rows plus a total row. Amounts come from the data fillDts loaded for
        /// the picker range, so a month outside that range sums to zero even if it has bills.
        /// </summary>
        private void ProcessMonthly()
        {
            fillDts();

            String CodeParty = "";
            // Index 0 is "All", which leaves CodeParty empty; any other choice looks up the ledger
            // code whose Party text matches the combo text, and if two parties share a name the
            // first row's code is used.
            if (cbParty.SelectedIndex > 0)
            {
                CodeParty = (from r in dtParty.AsEnumerable()
                             where r["Party"].ToString() == cbParty.Text
                             select r["LdgCode"].ToString()).First();
            }

            // Columns are rebuilt on every run because the grid is cleared in RefreshForm and by
            // the other report.
            dgv1.Rows.Clear(); dgv1.Columns.Clear();

            dgv1.Columns.Add("DcMonYr", "PARTICULARS");
            dgv1.Columns.Add("DcSale", "SALE");
            dgv1.Columns.Add("DcRecp", "RECEIPT");
            dgv1.Columns.Add("DcPurc", "PURCHASE");
            dgv1.Columns.Add("DcPaym", "PAYMENT");
            dgv1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgv1.Columns[0].Width = 125;
            dgv1.Columns[1].Width = 175;
            dgv1.Columns[2].Width = 175;
            dgv1.Columns[3].Width = 175;
            dgv1.Columns[4].Width = 175;
            
            // Row labels: the first nine months get the start year and the last three the next
            // year, so with a start of April in year Y the rows read "Apr, Y" through "Dec, Y" and
            // then "Jan, Y+1" to "Mar, Y+1".
            for (int i = 0; i < 12; i++)
            {
                dgv1.Rows.Add();
                if (i < 9)
                    dgv1.Rows[i].Cells[0].Value = GeneralClass.FinYrSt.AddMonths(i).ToString("MMM") + ", " + GeneralClass.FinYrSt.Year;
                else
                    dgv1.Rows[i].Cells[0].Value = GeneralClass.FinYrSt.AddMonths(i).ToString("MMM") + ", " + (GeneralClass.FinYrSt.Year + 1);
            }

            // The total row goes after the twelve month rows, at index 12.
            int idtRw = 12;

            for (int i = 0; i < 12; i++)
            {
                decimal DcSale = 0;
                decimal DcPurc = 0;
                decimal DcPaym = 0;
                decimal DcRecp = 0;

                DateTime dt = GeneralClass.FinYrSt.AddMonths(i);
                String MonName = dt.ToString("MMM");
                // Each month runs from its first day to its last day, both included in the filters
                // below.
                StDate = dt.Year + "-" + dt.Month + "-1";
                if (i < 9)
                {
                    int DaysInMonth = DateTime.DaysInMonth(dt.Year, dt.Month);
                    EndDate = dt.Year + "-" + dt.Month + "-" + DaysInMonth;
                }
                else
                {
                    // For the last three rows the month number is i - 8, so i = 9, 10 and 11 give
                    // months 1, 2 and 3, and the day count comes from that month.
                    int DaysInMonth = DateTime.DaysInMonth(dt.Year, i - 8);
                    EndDate = dt.Year + "-" + (i - 8) + "-" + DaysInMonth;
                }

                // With "All" every row in the month is summed; otherwise the same sums are also
                // filtered on the ledger code column of each table.
                if (cbParty.SelectedIndex == 0)
                {
                    // Sum over an empty match returns 0, so a month with no rows shows 0.
                    DcSale = Convert.ToDecimal((from r in dtSale.AsEnumerable()
                                                where Convert.ToDateTime(r["SalInvoiceDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(r["SalInvoiceDate"]) <= Convert.ToDateTime(EndDate)
                                                select Convert.ToDecimal(r["SalGrandTotal"])).Sum());

                    DcPurc = Convert.ToDecimal((from r in dtPurc.AsEnumerable()
                                                where Convert.ToDateTime(r["PurInwardDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(r["PurInwardDate"]) <= Convert.ToDateTime(EndDate)
                                                select Convert.ToDecimal(r["PurGrandTotal"])).Sum());

                    DcPaym = Convert.ToDecimal((from r in dtPaym.AsEnumerable()
                                                where Convert.ToDateTime(r["PayDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(r["PayDate"]) <= Convert.ToDateTime(EndDate)
                                                select Convert.ToDecimal(r["PayAmount"])).Sum());

                    DcRecp = Convert.ToDecimal((from r in dtRecp.AsEnumerable()
                                                where Convert.ToDateTime(r["RecDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(r["RecDate"]) <= Convert.ToDateTime(EndDate)
                                                select Convert.ToDecimal(r["RecAmount"])).Sum());
                }
                else
                {
                    DcSale = Convert.ToDecimal((from r in dtSale.AsEnumerable()
                                                where Convert.ToDateTime(r["SalInvoiceDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(r["SalInvoiceDate"]) <= Convert.ToDateTime(EndDate)
                                                && r["SalLdgCode"].ToString() == CodeParty
                                                select Convert.ToDecimal(r["SalGrandTotal"])).Sum());

                    DcPurc = Convert.ToDecimal((from r in dtPurc.AsEnumerable()
                                                where Convert.ToDateTime(r["PurInwardDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(r["PurInwardDate"]) <= Convert.ToDateTime(EndDate)
                                                && r["PurLdgCode"].ToString() == CodeParty
                                                select Convert.ToDecimal(r["PurGrandTotal"])).Sum());

                    DcPaym = Convert.ToDecimal((from r in dtPaym.AsEnumerable()
                                                where Convert.ToDateTime(r["PayDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(r["PayDate"]) <= Convert.ToDateTime(EndDate)
                                                && r["PayLdgCode"].ToString() == CodeParty
                                                select Convert.ToDecimal(r["PayAmount"])).Sum());

                    DcRecp = Convert.ToDecimal((from r in dtRecp.AsEnumerable()
                                                where Convert.ToDateTime(r["RecDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(r["RecDate"]) <= Convert.ToDateTime(EndDate)
                                                && r["RecLdgCode"].ToString() == CodeParty
                                                select Convert.ToDecimal(r["RecAmount"])).Sum());
                }

                // Column order in the grid is Sale, Receipt, Purchase, Payment, which differs from
                // the order the sums are computed in.
                dgv1.Rows[i].Cells[1].Value = Math.Round(DcSale,2);
                dgv1.Rows[i].Cells[2].Value = Math.Round(DcRecp,2);
                dgv1.Rows[i].Cells[3].Value = Math.Round(DcPurc,2);
                dgv1.Rows[i].Cells[4].Value = Math.Round(DcPaym,2);
            }

            // Totals are taken from the grid before the total row is added, so they cover only the
            // twelve month rows.
            Decimal SumSale = Convert.ToDecimal((from r in dgv1.Rows.Cast<DataGridViewRow>() select Convert.ToDecimal(r.Cells[1].Value)).Sum());
            Decimal SumRecp = Convert.ToDecimal((from r in dgv1.Rows.Cast<DataGridViewRow>() select Convert.ToDecimal(r.Cells[2].Value)).Sum());
            Decimal SumPurc = Convert.ToDecimal((from r in dgv1.Rows.Cast<DataGridViewRow>() select Convert.ToDecimal(r.Cells[3].Value)).Sum());
            Decimal SumPaym = Convert.ToDecimal((from r in dgv1.Rows.Cast<DataGridViewRow>() select Convert.ToDecimal(r.Cells[4].Value)).Sum());
            
            dgv1.Rows.Add();
            dgv1.Rows[idtRw].Cells[0].Value = " T O T A L ";
            dgv1.Rows[idtRw].Cells[1].Value = Math.Round(SumSale,2);
            dgv1.Rows[idtRw].Cells[2].Value = Math.Round(SumRecp,2);
            dgv1.Rows[idtRw].Cells[3].Value = Math.Round(SumPurc,2);
            dgv1.Rows[idtRw].Cells[4].Value = Math.Round(SumPaym,2);
        }

        /// <summary>
        /// Lists one row per day in the picker range that has at least one sale, purchase, payment
        /// or receipt, then a highlighted total row. No party filter is applied here.
        /// </summary>
        private void ProcessDateWise()
        {
            fillDts();
            
            #region

            dgv1.Rows.Clear(); dgv1.Columns.Clear();

            dgv1.Columns.Add("DcMonYr", "PARTICULARS");
            dgv1.Columns.Add("DcSale", "SALE");
            dgv1.Columns.Add("DcRecp", "RECEIPT");
            dgv1.Columns.Add("DcPurc", "PURCHASE");
            dgv1.Columns.Add("DcPaym", "PAYMENT");
            dgv1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgv1.Columns[0].Width = 125;
            dgv1.Columns[1].Width = 175;
            dgv1.Columns[2].Width = 175;
            dgv1.Columns[3].Width = 175;
            dgv1.Columns[4].Width = 175;
            
            #endregion

            List<DateTime> LstDates = new List<DateTime>();
            // Builds every day from From to To inclusive by stepping one day at a time from the
            // From value.
            for (DateTime dt = dtpBillsFrom.Value; dt <= dtpBillsTo.Value; dt = dt.AddDays(1))
            {
                LstDates.Add(dt);
            }
            // Except returns a new list, so each step below narrows LstEmptyDates without changing
            // LstDates; after all four, it holds the days with no row in any table.
            List<DateTime> LstEmptyDates = LstDates;
            LstEmptyDates = LstEmptyDates.Except((from r in dtSale.AsEnumerable()
                                        select Convert.ToDateTime(r["SalInvoiceDate"])).ToList().Distinct().ToList()).ToList();
            LstEmptyDates = LstEmptyDates.Except((from r in dtPurc.AsEnumerable()
                                        select Convert.ToDateTime(r["PurInwardDate"])).ToList().Distinct().ToList()).ToList();
            LstEmptyDates = LstEmptyDates.Except((from r in dtPaym.AsEnumerable()
                                        select Convert.ToDateTime(r["PayDate"])).ToList().Distinct().ToList()).ToList();
            LstEmptyDates = LstEmptyDates.Except((from r in dtRecp.AsEnumerable()
                                        select Convert.ToDateTime(r["RecDate"])).ToList().Distinct().ToList()).ToList();
            // Removing the empty days leaves, in date order, only days that appear in at least one
            // of the four tables.
            LstDates = LstDates.Except(LstEmptyDates).ToList();
            
            #region
            
            for (int i = 0; i < LstDates.Count; i++)
            {
                decimal DcSale = 0;
                decimal DcPurc = 0;
                decimal DcPaym = 0;
                decimal DcRecp = 0;

                dgv1.Rows.Add();
                dgv1.Rows[i].Cells[0].Value = LstDates[i].ToString("dd/MM/yyyy");

                // A row counts for a day only when its date equals the listed DateTime exactly,
                // time part included.
                DcSale = Convert.ToDecimal((from r in dtSale.AsEnumerable()
                                            where Convert.ToDateTime(r["SalInvoiceDate"]) == LstDates[i]                                            
                                            select Convert.ToDecimal(r["SalGrandTotal"])).Sum());

                DcPurc = Convert.ToDecimal((from r in dtPurc.AsEnumerable()
                                            where Convert.ToDateTime(r["PurInwardDate"]) == LstDates[i] 
                                            select Convert.ToDecimal(r["PurGrandTotal"])).Sum());

                DcPaym = Convert.ToDecimal((from r in dtPaym.AsEnumerable()
                                            where Convert.ToDateTime(r["PayDate"]) == LstDates[i]     
                                            select Convert.ToDecimal(r["PayAmount"])).Sum());

                DcRecp = Convert.ToDecimal((from r in dtRecp.AsEnumerable()
                                            where Convert.ToDateTime(r["RecDate"]) == LstDates[i]      
                                            select Convert.ToDecimal(r["RecAmount"])).Sum());

                dgv1.Rows[i].Cells[1].Value = Math.Round(DcSale, 2);
                dgv1.Rows[i].Cells[2].Value = Math.Round(DcRecp, 2);
                dgv1.Rows[i].Cells[3].Value = Math.Round(DcPurc, 2);
                dgv1.Rows[i].Cells[4].Value = Math.Round(DcPaym, 2);
            }

            Decimal SumSale = Convert.ToDecimal((from r in dgv1.Rows.Cast<DataGridViewRow>() select Convert.ToDecimal(r.Cells[1].Value)).Sum());
            Decimal SumRecp = Convert.ToDecimal((from r in dgv1.Rows.Cast<DataGridViewRow>() select Convert.ToDecimal(r.Cells[2].Value)).Sum());
            Decimal SumPurc = Convert.ToDecimal((from r in dgv1.Rows.Cast<DataGridViewRow>() select Convert.ToDecimal(r.Cells[3].Value)).Sum());
            Decimal SumPaym = Convert.ToDecimal((from r in dgv1.Rows.Cast<DataGridViewRow>() select Convert.ToDecimal(r.Cells[4].Value)).Sum());

            // Dates fill rows 0 to Count - 1, so the total row lands at index Count; with no
            // active days it is row 0.
            int idtRw = LstDates.Count;

            dgv1.Rows.Add();
            dgv1.Rows[idtRw].Cells[0].Value = " T O T A L ";
            dgv1.Rows[idtRw].Cells[1].Value = Math.Round(SumSale, 2);
            dgv1.Rows[idtRw].Cells[2].Value = Math.Round(SumRecp, 2);
            dgv1.Rows[idtRw].Cells[3].Value = Math.Round(SumPurc, 2);
            dgv1.Rows[idtRw].Cells[4].Value = Math.Round(SumPaym, 2);

            // Blue on white marks the total row; PrintPage switches the last row to black on white
            // while printing and sets it back afterwards.
            dgv1.Rows[idtRw].DefaultCellStyle.BackColor = Color.Blue;
            dgv1.Rows[idtRw].DefaultCellStyle.ForeColor = Color.White;
            
            #endregion
        }
        
        #endregion

        /// <summary>
        /// Monthly hides the date controls and widens and focuses the party list; Date Wise shows
        /// the date controls and builds the report at once from the current picker values.
        /// </summary>
        private void cbFormatType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFormatType.SelectedIndex == 0)
            {
                lblBillsFrom.Visible = false; lblBillsTo.Visible = false;
                dtpBillsFrom.Visible = false; dtpBillsTo.Visible = false;
                cbParty.Visible = true; cbParty.Width = 474; cbParty.Focus();
            }
            else
            {
                lblBillsFrom.Visible = true; lblBillsTo.Visible = true;
                dtpBillsFrom.Visible = true; dtpBillsTo.Visible = true;
                ProcessDateWise(); cbParty.Visible = false;
            }
        }
        /// <summary>
        /// Enter on Monthly with "All" selected builds the report directly; with a party selected
        /// it moves to the party list, and on Date Wise it moves to the From picker.
        /// </summary>
        private void cbFormatType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (cbFormatType.SelectedIndex == 0)
                {
                    if (cbParty.SelectedIndex == 0) ProcessMonthly(); else cbParty.Focus();
                }
                else dtpBillsFrom.Focus();
            }
        }

        /// <summary>
        /// Enter moves from the From picker to the To picker, which in turn runs the date-wise
        /// report.
        /// </summary>
        private void dtpBillsFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) dtpBillsTo.Focus();
        }

        private void dtpBillsTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) ProcessDateWise();
        }

        private void cbParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) ProcessMonthly();
        }

        /// <summary>
        /// Resets the paging state before the first PrintPage call so a second print starts again
        /// from row 0 with a fresh column layout.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            try
            {
                strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Far;
                strFormat.LineAlignment = StringAlignment.Center;
                strFormat.Trimming = StringTrimming.EllipsisCharacter;

                arrColumnLefts.Clear();
                arrColumnWidths.Clear();
                iCellHeight = 0;
                iRow = 0;
                bFirstPage = true;
                bNewPage = true;

                // Calculating Total Widths
                iTotalWidth = 0;
                // Every column width counts, whether or not the column is visible.
                foreach (DataGridViewColumn dgvGridCol in dgv1.Columns)
                {
                    iTotalWidth += dgvGridCol.Width;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws rows from iRow until the next one would cross the bottom margin, then asks for
        /// another page; the row that did not fit is drawn first on the next page, after a fresh
        /// title and header band.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                int iLeftMargin = e.MarginBounds.Left;
                int iTopMargin = e.MarginBounds.Top;
                bool bMorePagesToPrint = false;
                int iTmpWidth = 0;

                #region To know Maximum Width for Full Page
                if (bFirstPage == true)
                {
                    foreach (DataGridViewColumn GridCol in dgv1.Columns)
                    {
                        // The expression reduces to Width * page width / iTotalWidth, rounded
                        // down. With widths 125 and four of 175 (total 825) and a 650-point margin
                        // width, the first column gets 98 and the others 137.
                        iTmpWidth = (int)(Math.Floor((double)((double)GridCol.Width / (double)iTotalWidth * (double)iTotalWidth * ((double)e.MarginBounds.Width / (double)iTotalWidth))));

                        // Overwritten for each column, so the header height used is the last
                        // column's measured height plus 11.
                        iHeaderHeight = (int)(e.Graphics.MeasureString(GridCol.HeaderText, GridCol.InheritedStyle.Font, iTmpWidth).Height) + 11;

                        // Save width and height of headres
                        arrColumnLefts.Add(iLeftMargin);
                        arrColumnWidths.Add(iTmpWidth);
                        iLeftMargin += iTmpWidth;
                    }
                }
                #endregion

                #region Recalculate

                while (iRow <= dgv1.Rows.Count - 1)
                {
                    // The last grid row is the total row, printed black on white instead of its
                    // screen colors.
                    if (iRow == dgv1.Rows.Count - 1)
                    {
                        dgv1.Rows[iRow].DefaultCellStyle.BackColor = Color.White;
                        dgv1.Rows[iRow].DefaultCellStyle.ForeColor = Color.Black;
                    }
                    
                    DataGridViewRow GridRow = dgv1.Rows[iRow];
                    iCellHeight = GridRow.Height + 5;

                    int iCount = 0;
                    // Page break: the row is not drawn and iRow is not advanced, so the next
                    // PrintPage call starts with this same row.
                    if (iTopMargin + iCellHeight >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        bNewPage = true;
                        bFirstPage = false;
                        bMorePagesToPrint = true;
                        break;
                    }
                    else
                    {
                        if (bNewPage)
                        {
                            Font fNewPageFont = new Font("Verdana", 9, FontStyle.Regular);
                            // The company name sits above the top margin, offset by the measured
                            // height of a fixed sample string plus 30 points.
                            e.Graphics.DrawString(GeneralClass.CompNameMain, new Font(fNewPageFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top - e.Graphics.MeasureString("Monthly Party Wise Sales", new Font(fNewPageFont, FontStyle.Bold), e.MarginBounds.Width).Height - 30);

                            String strDate = "Sale/Recp/Purc/Paym from " + dtpBillsFrom.Value.ToString("dd/MM/yyyy") + " to " + dtpBillsTo.Value.ToString("dd/MM/yyyy") + " ";
                            // In Monthly mode the date-range title is replaced, naming the party
                            // when one other than "All" is selected.
                            if (cbFormatType.SelectedIndex == 0)
                            {
                                if (cbParty.SelectedIndex == 0)  strDate = "MONTHLY SALES/RECEIPT/PURCHASE/PAYMENT";
                                else strDate = "MONTHLY SALES/RECEIPT/PURCHASE/PAYMENT of " + cbParty.Text + " ";
                            }

                            fNewPageFont = new Font("Verdana", 10, FontStyle.Regular);
                            // The report title is drawn between the company name and the header
                            // band, 15 points above the height of its sample string.
                            e.Graphics.DrawString(strDate, new Font(fNewPageFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top - e.Graphics.MeasureString("MONTHLY PARTY WISE SALE2", new Font(fNewPageFont, FontStyle.Bold), e.MarginBounds.Width).Height - 15);

                            // Draw Columns
                            iTopMargin = e.MarginBounds.Top;
                            foreach (DataGridViewColumn GridCol in dgv1.Columns)
                            {
                                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight));

                                e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight));

                                // Headers are centered; the alignment is set again for each cell
                                // below.
                                strFormat.Alignment = StringAlignment.Center;
                                e.Graphics.DrawString(GridCol.HeaderText, GridCol.InheritedStyle.Font, new SolidBrush(GridCol.InheritedStyle.ForeColor), new RectangleF((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight), strFormat);

                                iCount++;
                            }
                            bNewPage = false;
                            iTopMargin += iHeaderHeight;
                        }
                        iCount = 0;
                        
                        // Draw Columns Contents
                        for (int iCell = 0; iCell < GridRow.Cells.Count; iCell++)
                        {
                            if (GridRow.Cells[iCell].Value != null)
                            {
                                String str = GridRow.Cells[iCell].Value.GetType().ToString();

                                // Numbers (decimal, int, float) are right-aligned in their cell
                                // and all other values left-aligned, so month and date labels sit
                                // on the left.
                                if (typeof(decimal) == GridRow.Cells[iCell].Value.GetType()) strFormat.Alignment = StringAlignment.Far; 
                                else if (typeof(int) == GridRow.Cells[iCell].Value.GetType()) strFormat.Alignment = StringAlignment.Far;
                                else if (typeof(float) == GridRow.Cells[iCell].Value.GetType()) strFormat.Alignment = StringAlignment.Far; 
                                else strFormat.Alignment = StringAlignment.Near;
                                
                                Font fBillFont = new Font("Verdana", 6);
                                e.Graphics.DrawString(GridRow.Cells[iCell].Value.ToString(), fBillFont, new SolidBrush(GridRow.Cells[iCell].InheritedStyle.ForeColor), new RectangleF((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iCellHeight), strFormat);
                            }
                            // The cell border is drawn even for an empty cell so the printed grid
                            // stays closed.
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iCellHeight));

                            iCount++;
                        }
                    }
                    iRow++;
                    iTopMargin += iCellHeight;
                }
                #endregion
                
                
                if (bMorePagesToPrint)
                    e.HasMorePages = true;
                else
                    e.HasMorePages = false;

                // After the loop iRow - 1 is the last row drawn; it gets the blue total-row colors
                // back once the page is done.
                dgv1.Rows[iRow - 1].DefaultCellStyle.BackColor = Color.Blue;
                dgv1.Rows[iRow - 1].DefaultCellStyle.ForeColor = Color.White;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
    
}
