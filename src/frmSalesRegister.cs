/*
 * Builds a drill-down sales register on a WinForms form: a twelve-month summary of the "Sales"
 * account group and all its descendant groups, totalled from V_ParLed3 through V_ParMas and
 * mAcGroup. Double-clicking a month fills the grid with that month's child groups and parties.
 * Double-clicking again either opens a deeper group or opens frmPartyLedger for a party. The link
 * labels act as a breadcrumb, and their visibility decides which level the next double-click
 * opens. The month range lives in the StDate and EndDate fields and is shared between levels, so a
 * month view must be built before any deeper level is opened. PRINT copies the grid into rSaleReg
 * for a Crystal report, while the PrintDocument handlers can draw the grid directly page by page.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using DRATAVIO;
using CrystalDecisions.Shared;
using System.Drawing.Printing;
using System.Drawing.Imaging;
namespace DRATAVIO
{
    public class frmSalesRegister : Form, ICommon
    {
        /// <summary>
        /// Group names stored at the same index k as their codes in arr, filled only for
        /// descendants; slot 0 is left untouched.
        /// </summary>
        string[] groupname = new string[500];
        /// <summary>
        /// Next free slot in arr and groupname; fillTaxLedger resets it and add_extra advances it
        /// during recursion.
        /// </summary>
        int k = 0;
        String SQL = String.Empty;
        /// <summary>
        /// Holds every group after RefreshForm, but fillGroups replaces it with only the children
        /// of the group being shown, and its row count is used as the offset of the party rows.
        /// </summary>
        DataTable dtAcGroup = null;
        /// <summary>
        /// Left x position of each printed column, computed once on the first page and reused on
        /// later pages.
        /// </summary>
        System.Collections.ArrayList arrColumnLefts = new System.Collections.ArrayList();
        System.Collections.ArrayList arrColumnWidths = new System.Collections.ArrayList();
        
        int iTotalWidth = 0;
        int iCellHeight = 0;
        /// <summary>
        /// Index of the next grid row to print; it persists between PrintPage calls so each page
        /// resumes where the last one stopped.
        /// </summary>
        int iRow = 0; bool bFirstPage = false;
        bool bNewPage = false;
        int iHeaderHeight = 0;

        /// <summary>
        /// Group codes to total in the monthly view: the root group's code first, then its
        /// descendants depth-first, sized for 500 entries.
        /// </summary>
        string[] arr;
        DateTime MonthStDate;
        DateTime MonthEndDate;
        /// <summary>
        /// Start and end of the selected month as "year-month-day" text without zero padding, for
        /// example "2023-4-1" and "2023-4-30". The SQL date filters use this text, and fillLastGrid
        /// passes it to frmPartyLedger.
        /// </summary>
        string StDate;
        string EndDate;
        string GrpLdgName;
        /// <summary>
        /// Month label chosen in the monthly view, for example "Apr, 2023". It is static, so every
        /// instance of this form shares it; it is used as the group-view column caption and the
        /// Months link target.
        /// </summary>
        static string MonYr;
        /// <summary>
        /// Reused for every DrawString call during printing; its Alignment is overwritten before
        /// each header and cell.
        /// </summary>
        StringFormat strFormat;

        private System.ComponentModel.IContainer components = null;
        private TextBox txtTotalCr;
        private TextBox txtTotalDr;
        private Label lblAddress;
        private Label lblName;
        private Label lblHeader;
        private LinkLabel linkLblMonth;
        private LinkLabel linkLblLedger;
        private LinkLabel linkLblSubGroups;
        private LinkLabel linkLblGroups;
        private LinkLabel linkLblSales;
        private DataGridView dgvDetail;
        private Label lblAddress2;
        private PrintDocument printDocument1;
        private PrintDialog printDialog1;

        public frmSalesRegister()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the shortcut keys shared by the ICommon forms; returning true marks the key as
        /// consumed, and any other key goes to the base handler.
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
            return true;
        }

        /// <summary>
        /// Pins the form near the top-left of its parent and builds the first view.
        /// </summary>
        private void frmSalesRegister_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// Runs a SELECT on the shared GeneralClass.con connection, binding values in order to the
        /// positional "?" placeholders, since OleDb ignores parameter names. A null value is sent
        /// as DBNull. The result is the first table that Fill creates, which it names "Table"; the
        /// lookup by "table" finds it because DataSet name lookup ignores case when only one name
        /// matches.
        /// </summary>
        private DataTable SelectionQuery(String SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);
            DataTable dt = new DataTable();
            dt = ds.Tables["table"];
            return dt;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; a null value
        /// becomes an empty string through Convert.ToString.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Executes a non-query statement as plain text on the shared connection.
        /// </summary>
        private void InsUpDeleCall(String SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con;
            cmd.CommandType = CommandType.Text;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// dtAcGroup is loaded here with every group before SHOW runs.
        /// </summary>
        public void RefreshForm()
        {
            // Builds the month view, resets the breadcrumb links to the top level, then reads the
            // company heading. When no Company row matches CompID, Rows[0] throws.
            SQL = " Select AcgCode, GroupName from mAcGroup ";
            dtAcGroup = SelectionQuery(SQL);
            SHOW();
            linkLblGroups.Visible = false;
            linkLblSubGroups.Visible = false;
            linkLblLedger.Visible = false;
            linkLblMonth.Visible = false;

            // for fetching Company Details
            SQL = " Select cName, cAddress, cAddress2 from Company where CompId=? ";
            DataTable dtCompany = SelectionQuery(SQL, GeneralClass.CompID);
            lblName.Text = dtCompany.Rows[0][0].ToString();
            lblAddress.Text = dtCompany.Rows[0][1].ToString();
            lblAddress2.Text = dtCompany.Rows[0][2].ToString();
        }

        /// <summary>
        /// Save, modify and delete only warn, because this form only shows a report.
        /// </summary>
        public void SAVE()
        {
            MessageBox.Show("You are viewing report !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void MODIFY()
        {
            MessageBox.Show("You are viewing report !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void DELETE()
        {
            MessageBox.Show("You are viewing report !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void CLOSE()
        {
            Close();
        }

        public void LIST()
        {
        }

        /// <summary>
        /// Rebuilds the top-level monthly view for the "Sales" group; any exception, including a
        /// failed query, is shown in a message box instead of being raised.
        /// </summary>
        public void SHOW()
        {
            try
            {
                ClearGrid();
                fillTaxLedger("Sales");
                linkLblSales.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Replaces the contents of rSaleReg with one row per grid row, numbered from 1, then lets
        /// the user preview or print the Crystal report that reads that table.
        /// </summary>
        public void PRINT()
        {
            SQL = " Delete from rSaleReg ";
            GeneralClass.InsUpDeleCall(SQL);

            // Each row writes the report title, company, financial year, position and cells 0 to
            // 4. Debit and credit go through Convert.ToDecimal, so an empty cell is stored as 0.
            for (int i = 0; i < dgvDetail.Rows.Count; i++)
            {
                SQL = " Insert Into rSaleReg Values ('SALES REGISTER', '" + SqlText(GeneralClass.CompID) + "', '" + SqlText(GeneralClass.FnYrCode) + "', " + (i + 1) + ",  '" + SqlText(dgvDetail.Rows[i].Cells[0].Value) + "', " + Convert.ToDecimal(dgvDetail.Rows[i].Cells[1].Value) + "," + Convert.ToDecimal(dgvDetail.Rows[i].Cells[2].Value) + ",  '" + SqlText(dgvDetail.Rows[i].Cells[3].Value) + "', '" + SqlText(dgvDetail.Rows[i].Cells[4].Value) + "' )";
                GeneralClass.InsUpDeleCall(SQL);
            }

            CrystalDecisions.CrystalReports.Engine.Database database;
            CrystalDecisions.CrystalReports.Engine.Tables tables;
            ConnectionInfo crConnectionInfo = new ConnectionInfo();

            // These logon details are applied to every table of the loaded report so it can
            // connect to the database that holds rSaleReg.
            crConnectionInfo.ServerName = GeneralClass.ServerNameReport;
            crConnectionInfo.DatabaseName = GeneralClass.DataBaseName;
            crConnectionInfo.UserID = GeneralClass.DataBaseUser;
            crConnectionInfo.Password = GeneralClass.DataBasePassword;

            // Yes opens the preview form, No prints directly, and Cancel does nothing after the
            // rSaleReg rows are written.
            var res = MessageBox.Show("Select Yes For Preview OR No For Direct Print !!", "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (res == DialogResult.No)
            {
                // The print dialog is used only to choose a printer; its name is then given to the
                // Crystal report, which prints one collated copy.
                printDialog1.Document = printDocument1;
                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    string r = printDocument1.PrinterSettings.PrinterName;
                    CrystalDecisions.CrystalReports.Engine.ReportDocument frm = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The report file has to sit beside the executable, in
                    // Application.StartupPath.
                    string fourthFilePath = Application.StartupPath + "\\SaleRegister.rpt";

                    frm.Load(fourthFilePath);
                    database = frm.Database;
                    tables = database.Tables;

                    foreach (CrystalDecisions.CrystalReports.Engine.Table table1 in tables)
                    {
                        TableLogOnInfo tableLogOnInfo = table1.LogOnInfo;
                        tableLogOnInfo.ConnectionInfo = crConnectionInfo;
                        table1.ApplyLogOnInfo(tableLogOnInfo);
                    }

                    frm.PrintOptions.PrinterName = r;
                    frm.PrintToPrinter(1, true, 0, 0);
                }
            }
            else if (res == DialogResult.Yes)
            {
                // RptMasters reads GeneralClass.RepVoucName, so it must be set before the form is
                // created.
                GeneralClass.RepVoucName = "Sale Register Ac";
                RptMasters frm = new RptMasters();
                frm.MdiParent = MdiParent;
                frm.Show();
            }
        }

        /// <summary>
        /// Builds the monthly view for group groupName and everything beneath it. The grid has five
        /// columns: month, debit, credit, running balance and that month's own net.
        /// </summary>
        public void fillTaxLedger(String groupName)
        {
            // The grid is rebuilt from nothing, so columns and rows from a group view are
            // discarded first.
            dgvDetail.Rows.Clear(); dgvDetail.Columns.Clear();
            dgvDetail.Columns.Add("Particulars", "Particulars");
            dgvDetail.Columns.Add("Debit", "Debit");
            dgvDetail.Columns.Add("Credit", "Credit");
            dgvDetail.Columns.Add("Balance", "Balance");
            dgvDetail.Columns.Add("Monthly", "Monthly");

            dgvDetail.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvDetail.Columns[0].Width = 125;
            dgvDetail.Columns[1].Width = 145;
            dgvDetail.Columns[2].Width = 145;
            dgvDetail.Columns[3].Width = 202;
            dgvDetail.Columns[4].Width = 185;

            // Labels twelve rows from FinYrSt. The first nine use the start year and the last
            // three use the next year; for FinYrSt = 1 Apr 2023, row 0 is "Apr, 2023" and row 9 is
            // "Jan, 2024".
            for (int i = 0; i < 12; i++)
            {
                dgvDetail.Rows.Add();
                if (i < 9)
                    dgvDetail.Rows[i].Cells[0].Value = GeneralClass.FinYrSt.AddMonths(i).ToString("MMM") + ", " + GeneralClass.FinYrSt.Year;
                else
                    dgvDetail.Rows[i].Cells[0].Value = GeneralClass.FinYrSt.AddMonths(i).ToString("MMM") + ", " + (GeneralClass.FinYrSt.Year + 1);
            }

            Decimal amt = 0;
            // arr collects group codes. arr[0] is groupName's own code and the rest are its descendants,
            // depth-first; k is the next free slot and is shared with add_extra.
            k = 0; arr = new string[500];

            // FindCode looks up the code of the root group by name. Children are then looked up by
            // UnderGroup, which holds the parent's name, not its code.
            arr[k] = GeneralClass.FindCode("Select AcgCode from mAcGroup where GroupName='" + SqlText(groupName) + "'", "mAcGroup");
            k = k + 1;

            SQL = " Select AcgCode, GroupName from mAcGroup where UnderGroup = ? ";
            DataTable dtGroup = SelectionQuery(SQL, groupName);

            int q = 0;
            if (dtGroup.Rows.Count > 0)
            {
                // Each direct child is recorded and then recursed into at once, so arr ends up in
                // depth-first order. More than 500 codes in total would overrun the array.
                while (q < dtGroup.Rows.Count)
                {
                    arr[k] = dtGroup.Rows[q][0].ToString();
                    groupname[k] = dtGroup.Rows[q][1].ToString();
                    k = k + 1;
                    add_extra(dtGroup.Rows[q][1].ToString());
                    q = q + 1;
                }
            }

            String f1 = GeneralClass.FindCode("Select right(max(LdgCode),5) from mLedger", "mLedger");
            int grpcnt = (f1 == "" ? 10000 : Convert.ToInt32(f1)) - 10000;   // no ledger yet: none

            for (int i = 0; i < 12; i++)
            {
                DateTime CurrentDate = GeneralClass.FinYrSt.AddMonths(i);
                string CrntMon = CurrentDate.ToString("MMM");

                // For a month such as April 2023, StDate becomes "2023-4-1".
                StDate = CurrentDate.Year + "-" + CurrentDate.Month + "-" + 1;
                MonthStDate = Convert.ToDateTime(StDate);

                // The end date's month comes from the loop index once i reaches 9: i = 9 gives
                // month 1 and i = 11 gives month 3, using the year of that month's date.
                if (i < 9)
                {
                    int m = DateTime.DaysInMonth(CurrentDate.Year, CurrentDate.Month);

                    EndDate = CurrentDate.Year + "-" + CurrentDate.Month + "-" + m;
                    MonthEndDate = Convert.ToDateTime(EndDate);
                }
                else
                {
                    int m = DateTime.DaysInMonth((CurrentDate.Year), (i - 8));

                    EndDate = CurrentDate.Year + "-" + (i - 8) + "-" + m;
                    MonthEndDate = Convert.ToDateTime(EndDate);
                }

                Decimal dr = 0, cr = 0;
                // Adds up, for this month, the debit (PlsTotal) and credit (PlpTotal) sums of
                // every group code in arr. A group with no matching rows returns NULL sums, which
                // are skipped and count as zero.
                for (int j = 0; j < k; j++)
                {
                    if (arr[j] != null)
                    {
                        SQL = " Select Distinct Sum(PlsTotal) as Debit,sum(PlpTotal) as Credit from V_ParLed3 join V_ParMas on V_ParLed3.PLLdgCode=V_ParMas.LdgCode join mAcGroup on mAcGroup.GroupName=V_ParMas.GroupName where AcgCode = ? and PLTranDate between ?  and ? and V_ParLed3.CompId=? ";
                        DataTable dt = SelectionQuery(SQL, arr[j].ToString(), StDate, EndDate, GeneralClass.CompID);
                        if (!(dt.Rows[0][0] is System.DBNull))
                        {
                            dr = dr + Convert.ToDecimal(dt.Rows[0][0]);
                        }
                        if (!(dt.Rows[0][1] is System.DBNull))
                        {
                            cr = cr + Convert.ToDecimal(dt.Rows[0][1]);
                        }
                    }

                    // Debit and credit are stored as text, and the month's own net (credit minus
                    // debit) goes in the Monthly column with a Cr or Dr suffix, keeping the sign.
                    // For example, dr 600 and cr 0 gives "-600 Dr".
                    dgvDetail.Rows[i].Cells[1].Value = dr.ToString();
                    dgvDetail.Rows[i].Cells[2].Value = cr.ToString();

                    Decimal bal = Convert.ToDecimal(dgvDetail.Rows[i].Cells[2].Value) - Convert.ToDecimal(dgvDetail.Rows[i].Cells[1].Value);

                    if (bal >= 0)
                        dgvDetail.Rows[i].Cells[4].Value = bal + (" Cr").ToString();
                    else
                        dgvDetail.Rows[i].Cells[4].Value = bal + (" Dr").ToString();
                }

                // amt carries on from month to month, so Balance is a running net. For example,
                // April with dr 100 and cr 500 gives "400 Cr", and May with dr 600 and cr 0 gives
                // "-200 Dr".
                amt = amt - Convert.ToDecimal(dgvDetail.Rows[i].Cells[1].Value);
                amt = amt + Convert.ToDecimal(dgvDetail.Rows[i].Cells[2].Value);

                if (amt >= 0)
                    dgvDetail.Rows[i].Cells[3].Value = amt + (" Cr").ToString();
                else
                    dgvDetail.Rows[i].Cells[3].Value = amt + (" Dr").ToString();
            }

            Decimal alldr = 0, allcr = 0;
            // The footer totals are the debit and credit of all twelve month rows, parsed back
            // from the cell text.
            for (int i = 0; i < dgvDetail.Rows.Count; i++)
            {
                alldr = alldr + Convert.ToDecimal(dgvDetail.Rows[i].Cells[1].Value);
                allcr = allcr + Convert.ToDecimal(dgvDetail.Rows[i].Cells[2].Value);
            }

            txtTotalDr.Text = alldr.ToString();
            txtTotalCr.Text = allcr.ToString();

            // Moves the total boxes under the Debit and Credit columns of this layout; fillGroups
            // moves them again for its wider columns.
            txtTotalDr.Location = new Point(153, 508); txtTotalCr.Location = new Point(297, 508);
        }

        /// <summary>
        /// Recursive helper for fillTaxLedger. It appends every descendant of group j into arr and
        /// groupname at the shared index k, going deeper into each child before moving on to that
        /// child's sibling.
        /// </summary>
        private void add_extra(String j)
        {
            SQL = " Select AcgCode, GroupName from mAcGroup where UnderGroup = ? ";
            DataTable dtGroup2 = SelectionQuery(SQL, j);

            int q = 0;
            if (dtGroup2.Rows.Count > 0)
            {
                while (q < dtGroup2.Rows.Count)
                {
                    arr[k] = dtGroup2.Rows[q][0].ToString();
                    groupname[k] = dtGroup2.Rows[q][1].ToString();
                    k = k + 1;
                    add_extra(dtGroup2.Rows[q][1].ToString());
                    q = q + 1;
                }
            }
        }

        /// <summary>
        /// Uses the visibility of the breadcrumb links to decide which level the double-click
        /// opens. Always reads cell 0 of the current row, whichever cell was clicked.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            GrpLdgName = dgvDetail.CurrentRow.Cells[0].Value.ToString();

            // With the Months link hidden the grid shows months, so the clicked text is a month
            // label that opens the group view for that month.
            if (linkLblMonth.Visible == false) //First
            {
                string a = fillFirstGrid(GrpLdgName);
                linkLblMonth.Visible = true;
                linkLblMonth.Text = a;
            }
            else if (linkLblSales.Visible == true && linkLblGroups.Visible == false && linkLblLedger.Visible == false)  //Last
            {
                string a = fillLastGrid(GrpLdgName);
                linkLblGroups.Visible = true;
                linkLblGroups.Text = a;
            }
            else if (linkLblSales.Visible == true && linkLblGroups.Visible == true && linkLblSubGroups.Visible == true)  //Last
            {
                string a = fillLastGrid(GrpLdgName);
                linkLblSubGroups.Visible = true;
                linkLblSubGroups.Text = a;
            }

            else
            {
                string a = fillLastGrid(GrpLdgName);
                linkLblLedger.Visible = true;
                linkLblLedger.Text = a;
            }
        }

        /// <summary>
        /// monthYear is a label such as "Apr, 2023", parsed with Convert.ToDateTime under the
        /// current culture. It sets StDate and EndDate to the whole month, for example "2023-4-1"
        /// to "2023-4-30", and then shows the groups and parties under "Sales".
        /// </summary>
        private string fillFirstGrid(string monthYear)    //First
        {
            MonYr = monthYear;
            DateTime P1 = Convert.ToDateTime(MonYr);

            int Mon = P1.Month;
            int m = DateTime.DaysInMonth(P1.Year, P1.Month);

            StDate = P1.Year + "-" + P1.Month + "-" + 1;
            EndDate = P1.Year + "-" + P1.Month + "-" + m;

            ClearGrid();
            GrpLdgName = "Sales";
            fillGroups(GrpLdgName);

            return MonYr;
        }

        /// <summary>
        /// If ledgerOrGroup is not a party name in mLedger, it is treated as a group and the grid is refilled
        /// with that group's children. Otherwise the party's ledger opens for the current month
        /// range.
        /// </summary>
        private string fillLastGrid(string ledgerOrGroup)    //Last
        {
            // An empty FindCode result is read as no party with that name, which sends the name
            // down the group path.
            GrpLdgName = ledgerOrGroup;

            string c = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + SqlText(ledgerOrGroup) + "'", "mLedger");

            if (c == "")
            {
                ClearGrid();
                fillGroups(GrpLdgName);
            }
            else
            {
                // The party ledger opens as a sibling MDI child and is filled with the month range
                // last set by fillFirstGrid.
                frmPartyLedger frm = new frmPartyLedger();
                DateTime st2 = Convert.ToDateTime(StDate);
                DateTime end2 = Convert.ToDateTime(EndDate);
                frm.MdiParent = this.MdiParent;
                frm.Show();
                frm.fillGridPartyDetail(GrpLdgName, st2, end2);
            }

            return GrpLdgName;
        }

        /// <summary>
        /// Expects an empty grid (see ClearGrid), since it adds columns without clearing first.
        /// Group rows come first, then the parties directly under groupName.
        /// </summary>
        private void fillGroups(String groupName)
        {
            // The fifth column holds the party's LdgCode and is hidden; the print routine also
            // leaves out the last column.
            dgvDetail.Columns.Add("Particulars", "Particulars (" + MonYr + ") ");
            dgvDetail.Columns.Add("Debit", "Debit");
            dgvDetail.Columns.Add("Credit", "Credit");
            dgvDetail.Columns.Add("Total", "Total");
            dgvDetail.Columns.Add("LdgCode", "LdgCode");

            dgvDetail.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvDetail.Columns[0].Width = 272;
            dgvDetail.Columns[1].Width = 165;
            dgvDetail.Columns[2].Width = 165;
            dgvDetail.Columns[3].Width = 200;
            dgvDetail.Columns[4].Visible = false;

            // Filled for each child group by GeneralClass.AcGroupList; the loop below reads slots
            // 0 to 49 and skips null ones.
            string[] grpcode = new string[50];

            String f1 = GeneralClass.FindCode("Select right(max(LdgCode),5) from mLedger", "mLedger");
            int grpcnt = Convert.ToInt32(f1) - 10000;

            String[] code = new string[grpcnt];

            SQL = " Select AcgCode, GroupName from mAcGroup where UnderGroup = ? ";
            // Replaces dtAcGroup with only the children of groupName. The party rows below use this
            // table's row count as their offset.
            dtAcGroup = SelectionQuery(SQL, groupName);
            // One row per child group: its debit and credit are summed over the codes AcGroupList
            // returns for it, within StDate and EndDate. The values are stored as decimals rather
            // than text.
            for (int i = 0; i < dtAcGroup.Rows.Count; i++)
            {
                dgvDetail.Rows.Add();
                dgvDetail.Rows[i].Cells[0].Value = dtAcGroup.Rows[i][1].ToString();

                string subGroupName = dgvDetail.Rows[i].Cells[0].Value.ToString().Trim();
                grpcode = GeneralClass.AcGroupList(subGroupName);

                Decimal dr = 0, cr = 0;
                for (int j = 0; j < 50; j++)
                {
                    if (grpcode[j] != null)
                    {
                        SQL = " Select Distinct Sum(PlsTotal) as Debit,sum(PlpTotal) as Credit from V_ParLed3 join V_ParMas on V_ParLed3.PLLdgCode=V_ParMas.LdgCode  join mAcGroup on mAcGroup.GroupName=V_ParMas.GroupName where AcgCode = ? and PLTranDate between ?  and ? and V_ParLed3.CompId=? ";
                        DataTable dt = SelectionQuery(SQL, grpcode[j].ToString(), StDate, EndDate, GeneralClass.CompID);
                        if (!(dt.Rows[0][0] is System.DBNull))
                        {
                            dr = dr + Convert.ToDecimal(dt.Rows[0][0]);
                        }
                        if (!(dt.Rows[0][1] is System.DBNull))
                        {
                            cr = cr + Convert.ToDecimal(dt.Rows[0][1]);
                        }
                    }
                }

                dgvDetail.Rows[i].Cells[1].Value = dr;
                dgvDetail.Rows[i].Cells[2].Value = cr;
                Decimal tot = cr - dr;

                // A negative total gets "Dr" with no space, so -50 shows as "-50Dr"; a zero or
                // positive total gets " Cr".
                if (tot >= 0)
                    dgvDetail.Rows[i].Cells[3].Value = tot + (" Cr").ToString();
                else
                    dgvDetail.Rows[i].Cells[3].Value = tot + ("Dr").ToString();
            }

            // Party rows start right after the group rows, at index dtAcGroup.Rows.Count + i, so
            // dtAcGroup must still hold this group's children.
            SQL = " Select Party,LdgCode from V_ParMas where GroupName = ? ";
            DataTable dtParties = SelectionQuery(SQL, groupName);
            for (int i = 0; i < dtParties.Rows.Count; i++)
            {
                dgvDetail.Rows.Add();
                dgvDetail.Rows[dtAcGroup.Rows.Count + i].Cells[0].Value = dtParties.Rows[i][0].ToString();
                dgvDetail.Rows[dtAcGroup.Rows.Count + i].Cells[4].Value = dtParties.Rows[i][1].ToString();

                Decimal dr1 = 0, cr1 = 0;

                // The party's code is looked up again in mLedger by its trimmed name, and that
                // code, not the hidden LdgCode cell, filters V_ParLed3.
                String a = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + SqlText(dgvDetail.Rows[dtAcGroup.Rows.Count + i].Cells[0].Value.ToString().Trim()) + "'", "mLedger");

                SQL = " Select Distinct Sum(PlsTotal) as Debit,sum(PlpTotal) as Credit from V_ParLed3 where PLLdgCode = ? and PLTranDate  between ? and ? and V_ParLed3.CompId=? ";

                DataTable dt = SelectionQuery(SQL, a, StDate, EndDate, GeneralClass.CompID);

                // Debit and credit cells are set only when the sum is not NULL, so a party with no
                // entries this month leaves them empty.
                if (!(dt.Rows[0][0] is System.DBNull))
                {
                    dr1 = dr1 + Convert.ToDecimal(dt.Rows[0][0]);
                    dgvDetail.Rows[dtAcGroup.Rows.Count + i].Cells[1].Value = dr1.ToString();
                }

                if (!(dt.Rows[0][1] is System.DBNull))
                {
                    cr1 = cr1 + Convert.ToDecimal(dt.Rows[0][1]);
                    dgvDetail.Rows[dtAcGroup.Rows.Count + i].Cells[2].Value = cr1.ToString();
                }

                Decimal tot1 = new decimal();

                tot1 = cr1 - dr1;

                if (tot1 >= 0)
                    dgvDetail.Rows[dtAcGroup.Rows.Count + i].Cells[3].Value = tot1 + (" Cr").ToString();
                else
                    dgvDetail.Rows[dtAcGroup.Rows.Count + i].Cells[3].Value = tot1 + ("Dr").ToString();
            }

            Decimal dr11 = 0, cr11 = 0;
            // Totals every row, group and party alike; Convert.ToDecimal turns an empty cell into
            // 0.
            for (int j1 = 0; j1 < dgvDetail.Rows.Count; j1++)
            {
                dr11 = dr11 + Convert.ToDecimal(dgvDetail.Rows[j1].Cells[1].Value);
                cr11 = cr11 + Convert.ToDecimal(dgvDetail.Rows[j1].Cells[2].Value);
            }

            txtTotalDr.Text = dr11.ToString();
            txtTotalCr.Text = cr11.ToString();

            txtTotalDr.Location = new Point(310, 508); txtTotalCr.Location = new Point(480, 508);
        }

        /// <summary>
        /// Removes columns from the last index down so each RemoveAt index stays valid, then
        /// removes rows from the highest index downward.
        /// </summary>
        private void ClearGrid()
        {
            int j = dgvDetail.ColumnCount;

            while (j > 0)
            {
                dgvDetail.Columns.RemoveAt(j - 1);
                j--;
            }

            int i = dgvDetail.RowCount - 1;
            while (i > 0)
            {
                dgvDetail.Rows.RemoveAt(i);
                i--;
            }
        }

        /// <summary>
        /// Returns to the monthly top level and hides every deeper breadcrumb.
        /// </summary>
        private void linkLblSales_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ClearGrid();
            fillTaxLedger("Sales");
            linkLblMonth.Visible = false;
            linkLblGroups.Visible = false;
            linkLblSubGroups.Visible = false;
            linkLblLedger.Visible = false;
        }

        /// <summary>
        /// Rebuilds the group view for the month stored in MonYr and hides the breadcrumbs below
        /// it.
        /// </summary>
        private void linkLblMonth_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string a = fillFirstGrid(MonYr);
            linkLblMonth.Visible = true;
            linkLblGroups.Visible = false;
            linkLblSubGroups.Visible = false;
            linkLblMonth.Text = a;
        }

        /// <summary>
        /// Reopens the name shown on the link, which may be a group or a party, and hides the links
        /// at and below this level.
        /// </summary>
        private void linkLblGroups_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string a = fillLastGrid(linkLblGroups.Text);
            linkLblGroups.Visible = false;
            linkLblSubGroups.Visible = false;
            linkLblLedger.Visible = false;
        }

        private void linkLblSubGroups_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string a = fillLastGrid(linkLblSubGroups.Text);
            linkLblLedger.Visible = false;
        }

        private void linkLblLedger_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string a = fillLastGrid(linkLblLedger.Text);
        }

        /// <summary>
        /// Resets the paging state before each print job, so PrintPage starts at row 0 and measures
        /// the columns again on its first page. If this step fails, the error is shown and the job
        /// continues.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Far;
                strFormat.LineAlignment = StringAlignment.Center;
                strFormat.Trimming = StringTrimming.EllipsisCharacter;

                arrColumnLefts.Clear(); arrColumnWidths.Clear();
                iCellHeight = 0; iRow = 0;
                bFirstPage = true; bNewPage = true;

                iTotalWidth = 0;
                foreach (DataGridViewColumn dgvGridCol in dgvDetail.Columns)
                {
                    iTotalWidth += dgvGridCol.Width;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }

        /// <summary>
        /// Called once per page. The first page fixes the column positions. Each page then draws a
        /// title and company name above the margin, a grey header row, and as many grid rows as
        /// fit, stopping at the first row that would cross the bottom margin.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                int iLeftMargin = e.MarginBounds.Left;
                int iTopMargin = e.MarginBounds.Top;
                bool bMorePagesToPrint = false;
                int iTmpWidth = 0;



                if (bFirstPage)
                {
                    foreach (DataGridViewColumn GridCol in this.dgvDetail.Columns)
                    {
                        // Simplifies to width × marginWidth ÷ totalWidth. With grid widths 125,
                        // 145, 145, 202 and 185 (total 802) and a margin width of 650, the first
                        // column gets floor(125 × 650 ÷ 802) = 101.
                        iTmpWidth = (int)(Math.Floor((double)((double)GridCol.Width /
                                       (double)iTotalWidth * (double)iTotalWidth *
                                       ((double)e.MarginBounds.Width / (double)iTotalWidth))));

                        // Measured for each column, so the header height that is kept is the last
                        // column's text height plus 11.
                        iHeaderHeight = (int)(e.Graphics.MeasureString(GridCol.HeaderText,
                                    GridCol.InheritedStyle.Font, iTmpWidth).Height) + 11;

                        arrColumnLefts.Add(iLeftMargin);
                        arrColumnWidths.Add(iTmpWidth);
                        iLeftMargin += iTmpWidth;
                    }
                }


                //-----Rows print-----


                while (iRow <= this.dgvDetail.Rows.Count - 1)
                {
                    DataGridViewRow GridRow = this.dgvDetail.Rows[iRow];

                    iCellHeight = GridRow.Height + 5;


                    int iCount = 0;
                    // A row that would reach the bottom margin is not printed. iRow is left
                    // unchanged, so that row is the first one on the next page, and the column
                    // positions from the first page are kept.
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
                            //-----Draw Header-----
                            Font HeaderFont = new System.Drawing.Font("Verdana", 11);
                            // The title and company name are drawn above MarginBounds.Top, offset
                            // by the measured title height plus 2 and 22 pixels, so they sit in
                            // the top margin.
                            e.Graphics.DrawString("Sales Register ", new Font(HeaderFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top - e.Graphics.MeasureString("Sales Register", new Font(HeaderFont, FontStyle.Bold), e.MarginBounds.Width).Height - 2);
                            HeaderFont = new Font("Verdana", 12);
                            e.Graphics.DrawString(GeneralClass.CompNameMain, new Font(HeaderFont, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top - e.Graphics.MeasureString("Sales Register", new Font(HeaderFont, FontStyle.Bold), e.MarginBounds.Width).Height - 22);

                            //-----Draw Columns-----
                            iTopMargin = e.MarginBounds.Top;
                            // Runs to Columns.Count - 1, leaving out the last column: in the group
                            // view that is the hidden LdgCode, and in the monthly view it is
                            // Monthly.
                            for (int iCol = 0; iCol < this.dgvDetail.Columns.Count - 1; iCol++)
                            {
                                DataGridViewColumn GridCol = this.dgvDetail.Columns[iCol];

                                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)arrColumnLefts[iCount], iTopMargin,
                                (int)arrColumnWidths[iCount], iHeaderHeight));

                                e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount], iTopMargin,
                                (int)arrColumnWidths[iCount], iHeaderHeight));

                                strFormat.Alignment = StringAlignment.Center;

                                e.Graphics.DrawString(GridCol.HeaderText, GridCol.InheritedStyle.Font, new SolidBrush(GridCol.InheritedStyle.ForeColor),
                                new RectangleF((int)arrColumnLefts[iCount], iTopMargin,
                                (int)arrColumnWidths[iCount], iHeaderHeight), strFormat);
                                iCount++;
                            }
                            bNewPage = false;
                            iTopMargin += iHeaderHeight;
                        }
                        iCount = 0;

                        // Cells are laid out with their own counter into the saved positions, and
                        // the last cell is left out to match the header. Every branch of the
                        // alignment choice sets Far, so every cell is right-aligned. An empty cell
                        // still gets its border.
                        for (int iCounts = 0; iCounts < GridRow.Cells.Count - 1; iCounts++)
                        {
                            if (GridRow.Cells[iCounts].Value != null)
                            {
                                if (typeof(decimal) == GridRow.Cells[iCounts].Value.GetType())
                                    strFormat.Alignment = StringAlignment.Far;
                                else if (typeof(int) == GridRow.Cells[iCounts].Value.GetType())
                                    strFormat.Alignment = StringAlignment.Far;
                                else if (iCounts == 3)
                                    strFormat.Alignment = StringAlignment.Far;
                                else
                                    strFormat.Alignment = StringAlignment.Far;

                                e.Graphics.DrawString(GridRow.Cells[iCounts].Value.ToString(), GridRow.Cells[iCounts].InheritedStyle.Font, new SolidBrush(GridRow.Cells[iCounts].InheritedStyle.ForeColor), new RectangleF((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iCellHeight), strFormat);
                            }
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iCellHeight));
                            iCount++;
                        }
                    }
                    iRow++;
                    iTopMargin += iCellHeight;
                }

                // HasMorePages tells the PrintDocument to raise PrintPage again for the rows that
                // are left.
                if (bMorePagesToPrint)
                    e.HasMorePages = true;
                else
                    e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Disposes the designer container when the form is disposed explicitly.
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
        /// Creates and lays out the controls. It makes the grid read-only without user-added rows,
        /// and connects the link, double-click, load and print event handlers used above, so
        /// renaming a handler requires changing it here too.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSalesRegister));
            this.txtTotalCr = new TextBox();
            this.txtTotalDr = new TextBox();
            this.lblAddress = new Label();
            this.lblName = new Label();
            this.lblHeader = new Label();
            this.linkLblMonth = new LinkLabel();
            this.linkLblLedger = new LinkLabel();
            this.linkLblSubGroups = new LinkLabel();
            this.linkLblGroups = new LinkLabel();
            this.linkLblSales = new LinkLabel();
            this.dgvDetail = new DataGridView();
            this.lblAddress2 = new Label();
            this.printDocument1 = new PrintDocument();
            this.printDialog1 = new PrintDialog();
            ((ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();

            this.txtTotalCr.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalCr.Location = new Point(292, 504);
            this.txtTotalCr.Name = "txtTotalCr";
            this.txtTotalCr.ReadOnly = true;
            this.txtTotalCr.RightToLeft = RightToLeft.Yes;
            this.txtTotalCr.Size = new Size(139, 22);
            this.txtTotalCr.TabIndex = 356;

            this.txtTotalDr.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalDr.Location = new Point(148, 504);
            this.txtTotalDr.Name = "txtTotalDr";
            this.txtTotalDr.ReadOnly = true;
            this.txtTotalDr.RightToLeft = RightToLeft.Yes;
            this.txtTotalDr.Size = new Size(138, 22);
            this.txtTotalDr.TabIndex = 355;

            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = new Font("Book Antiqua", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.ForeColor = Color.MediumSeaGreen;
            this.lblAddress.Location = new Point(42, 26);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(58, 18);
            this.lblAddress.TabIndex = 354;
            this.lblAddress.Text = "Address";

            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("Book Antiqua", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = Color.MediumAquamarine;
            this.lblName.Location = new Point(40, 2);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(71, 26);
            this.lblName.TabIndex = 353;
            this.lblName.Text = "Name";

            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new Font("Book Antiqua", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = Color.SeaGreen;
            this.lblHeader.Location = new Point(230, 79);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(197, 22);
            this.lblHeader.TabIndex = 352;
            this.lblHeader.Text = "(REVENUE ACCOUNT)";

            this.linkLblMonth.AutoSize = true;
            this.linkLblMonth.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLblMonth.Location = new Point(616, 24);
            this.linkLblMonth.Name = "linkLblMonth";
            this.linkLblMonth.Size = new Size(56, 16);
            this.linkLblMonth.TabIndex = 351;
            this.linkLblMonth.TabStop = true;
            this.linkLblMonth.Text = "Months";
            this.linkLblMonth.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLblMonth_LinkClicked);

            this.linkLblLedger.AutoSize = true;
            this.linkLblLedger.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLblLedger.Location = new Point(616, 80);
            this.linkLblLedger.Name = "linkLblLedger";
            this.linkLblLedger.Size = new Size(52, 16);
            this.linkLblLedger.TabIndex = 350;
            this.linkLblLedger.TabStop = true;
            this.linkLblLedger.Text = "Ledger";
            this.linkLblLedger.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLblLedger_LinkClicked);

            this.linkLblSubGroups.AutoSize = true;
            this.linkLblSubGroups.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLblSubGroups.Location = new Point(616, 62);
            this.linkLblSubGroups.Name = "linkLblSubGroups";
            this.linkLblSubGroups.Size = new Size(78, 16);
            this.linkLblSubGroups.TabIndex = 349;
            this.linkLblSubGroups.TabStop = true;
            this.linkLblSubGroups.Text = "SubGroups";
            this.linkLblSubGroups.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLblSubGroups_LinkClicked);

            this.linkLblGroups.AutoSize = true;
            this.linkLblGroups.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLblGroups.Location = new Point(616, 43);
            this.linkLblGroups.Name = "linkLblGroups";
            this.linkLblGroups.Size = new Size(53, 16);
            this.linkLblGroups.TabIndex = 348;
            this.linkLblGroups.TabStop = true;
            this.linkLblGroups.Text = "Groups";
            this.linkLblGroups.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLblGroups_LinkClicked);

            this.linkLblSales.AutoSize = true;
            this.linkLblSales.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLblSales.Location = new Point(616, 5);
            this.linkLblSales.Name = "linkLblSales";
            this.linkLblSales.Size = new Size(43, 16);
            this.linkLblSales.TabIndex = 347;
            this.linkLblSales.TabStop = true;
            this.linkLblSales.Text = "Sales";
            this.linkLblSales.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLblSales_LinkClicked);

            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.HotTrack;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = Color.White;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDetail.ColumnHeadersHeight = 25;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.HotTrack;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvDetail.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDetail.Location = new Point(3, 105);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle5.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDetail.Size = new Size(825, 393);
            this.dgvDetail.TabIndex = 346;
            this.dgvDetail.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);

            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Font = new Font("Book Antiqua", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress2.ForeColor = Color.MediumSeaGreen;
            this.lblAddress2.Location = new Point(42, 44);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new Size(65, 18);
            this.lblAddress2.TabIndex = 357;
            this.lblAddress2.Text = "Address2";

            this.printDocument1.BeginPrint += new PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);

            this.printDialog1.UseEXDialog = true;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(831, 530);
            this.Controls.Add(this.lblAddress2);
            this.Controls.Add(this.txtTotalCr);
            this.Controls.Add(this.txtTotalDr);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.linkLblMonth);
            this.Controls.Add(this.linkLblLedger);
            this.Controls.Add(this.linkLblSubGroups);
            this.Controls.Add(this.linkLblGroups);
            this.Controls.Add(this.linkLblSales);
            this.Controls.Add(this.dgvDetail);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSalesRegister";
            this.Text = "Sales Register";
            this.Load += new EventHandler(this.frmSalesRegister_Load);
            ((ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
