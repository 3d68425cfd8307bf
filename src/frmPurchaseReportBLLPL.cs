/*
 * Shows BL and LPL purchase totals in one grid in two modes: twelve monthly sums from the
 * financial-year start, or one row per bill between two picked dates. The Detail check box and
 * SHOW choose the mode, and each fill starts from ClearGrid so the grid only holds the current
 * mode's columns. In detail mode fillBillDetail stores its date range in DateFrom and DateTo, and
 * ForIns then reads them and the grid rows to rebuild the rBLLPLdetail table. ForIns therefore has
 * to run after fillBillDetail. The ICommon actions are reached through control-key shortcuts and
 * F5.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmPurchaseReportBLLPL : Form,ICommon
    {
        /// <summary>
        /// MonthStDate, MonthEndDate, StDate and EndDate are scratch values rewritten for each
        /// month inside fillGridBLLPL; they carry nothing between calls.
        /// </summary>
        private DateTime MonthStDate;
        private DateTime MonthEndDate;
        private string StDate;
        private string EndDate;
        /// <summary>
        /// DateFrom and DateTo hold the detail range as unpadded year-month-day text, for example
        /// "2013-4-1". fillBillDetail sets them and ForIns writes them into every report row.
        /// </summary>
        private string DateFrom;
        private string DateTo;

        public frmPurchaseReportBLLPL()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each shortcut runs its action and then still passes the key to the base class, so the
        /// key is not consumed here. F5 refreshes, Ctrl+H shows, Ctrl+P prints and Ctrl+X closes.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F5)
            {
                this.RefreshForm();
            }
            else if (keyData == (Keys.S | Keys.Control))
            {
                this.SAVE();
            }
            else if (keyData == (Keys.M | Keys.Control))
            {
                this.MODIFY();
            }
            else if (keyData == (Keys.D | Keys.Control))
            {
                this.DELETE();
            }
            else if (keyData == (Keys.X | Keys.Control))
            {
                this.CLOSE();
            }
            else if (keyData == (Keys.L | Keys.Control))
            {
                this.LIST();
            }
            else if (keyData == (Keys.H | Keys.Control))
            {
                this.SHOW();
            }
            else if (keyData == (Keys.P | Keys.Control))
            {
                this.PRINT();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void frmPurchaseReportBLLPL_Load(object sender, EventArgs e)
        {
            // Places the form at a fixed spot inside its parent before resetting it. The grid
            // stays empty until SHOW or the Detail box fills it.
            this.Left = 65;
            this.Top = 3;
            RefreshForm();
        }
        private void ClearGrid()
        {
            // Columns are removed from the last index down, so every RemoveAt gets an index that
            // is still valid after the earlier removals.
            int i = dgvDetail.ColumnCount;
            while (i > 0)
            {
                dgvDetail.Columns.RemoveAt(i - 1);
                i--;
            }
            // Rows are then removed by index, also working downward from the last one.
            i = dgvDetail.RowCount - 1;
            while (i > 0)
            {
                dgvDetail.Rows.RemoveAt(i);
                i--;
            }
        }
        public void RefreshForm()
        {
            // Resets the From picker to the financial-year start and clears the summary totals. It
            // leaves the To picker, the Detail box and the four detail total boxes as they are.
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            ClearGrid();
            txtTotalBL.Text = "0.00";
            txtTotalLPL.Text = "0.00";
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
            // The grid is cleared first because both fill methods add their own columns and would
            // pile up on the old ones. Detail mode also rebuilds the report table from the new
            // rows.
            ClearGrid();
            if (chbDetail.Checked)
            {
                fillBillDetail();
                ForIns();
            }
            else
                fillGridBLLPL();
        }
        public void PRINT()
        {
            // Only detail mode opens a report window, as a child of the same MDI parent. In
            // monthly mode the shortcut does nothing.
            if (chbDetail.Checked)
            {
                RptBlLPLdetail fm = new RptBlLPLdetail();
                fm.MdiParent = this.MdiParent;
                fm.Show();
            }
        }
        private void fillGridBLLPL()
        {
            try
            {
                dgvDetail.Columns.Add("Month", "Month");
                dgvDetail.Columns.Add("BL", "BL");
                dgvDetail.Columns.Add("LPL", "LPL");
                dgvDetail.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[0].Width = 125;
                dgvDetail.Columns[1].Width = 145;
                dgvDetail.Columns[2].Width = 145;

                // Labels the twelve rows from GeneralClass.FinYrSt. From the tenth row on, the
                // printed year is one higher. With a start of 1 April 2013 this gives "Apr, 2013"
                // for row 0, "Dec, 2013" for row 8 and "Jan, 2014" for row 9.
                for (int i = 0; i < 12; i++)
                {
                    dgvDetail.Rows.Add();
                    if(i < 9)
                        dgvDetail.Rows[i].Cells[0].Value = GeneralClass.FinYrSt.AddMonths(i).ToString("MMM") + ", " + GeneralClass.FinYrSt.Year;
                    else
                        dgvDetail.Rows[i].Cells[0].Value = GeneralClass.FinYrSt.AddMonths(i).ToString("MMM") + ", " + (GeneralClass.FinYrSt.Year + 1);
                }

                decimal TotBL = 0;
                decimal TotLPL = 0;
                for (int i = 0; i < 12; i++)
                {
                    DateTime dtMonth = GeneralClass.FinYrSt.AddMonths(i);
                    string monthName = dtMonth.ToString("MMM");
                    StDate = dtMonth.Year + "-" + dtMonth.Month + "-" + 1;
                    MonthStDate = Convert.ToDateTime(StDate);
                    int days;
                    // From the tenth month on, the month number is taken as i-8, so i=9 gives
                    // January and i=11 gives March. With an April start this matches dtMonth. For
                    // i=10 in 2014 it finds 28 days, so EndDate becomes "2014-2-28".
                    if (i < 9)
                    {
                        days = DateTime.DaysInMonth(dtMonth.Year, dtMonth.Month);
                        EndDate = dtMonth.Year + "-" + dtMonth.Month + "-" + days;
                        MonthEndDate = Convert.ToDateTime(EndDate);
                    }
                    else
                    {
                        days = DateTime.DaysInMonth(dtMonth.Year, i-8);
                        EndDate = dtMonth.Year + "-" + (i-8) + "-" + days;
                        MonthEndDate = Convert.ToDateTime(EndDate);
                    }
                    // Both bounds are rebuilt as unpadded year-month-day text for the SQL. Because
                    // the query uses between, the first and last day of the month are both
                    // included.
                    string stDate = MonthStDate.Year + "-" + MonthStDate.Month + "-" + MonthStDate.Day;
                    string endDate = MonthEndDate.Year + "-" + MonthEndDate.Month + "-" + MonthEndDate.Day;
                    string BL = GeneralClass.FindCode("select SUM(TotalBL) from tPurchaseDetailBLLPL where CompId='" + GeneralClass.CompID + "' and  PurInwardDate between '" + stDate + "' and '" + endDate + "' ", "tPurchaseDetailBLLPL");
                    string LPL = GeneralClass.FindCode("select SUM(TotalLPL) from tPurchaseDetailBLLPL where CompId='" + GeneralClass.CompID + "' and PurInwardDate between '" + stDate + "' and '" + endDate + "' ", "tPurchaseDetailBLLPL");
                    // An empty or null sum, as for a month with no purchases, is shown as "0".
                    // This lets the Convert.ToDecimal calls below always get a number.
                    if (BL == null || BL == "")
                        dgvDetail.Rows[i].Cells[1].Value = "0";
                    else
                        dgvDetail.Rows[i].Cells[1].Value = BL;
                    if (LPL == null || LPL == "")
                        dgvDetail.Rows[i].Cells[2].Value = "0";
                    else
                        dgvDetail.Rows[i].Cells[2].Value = LPL;

                    TotBL = TotBL + Convert.ToDecimal(dgvDetail.Rows[i].Cells[1].Value);
                    TotLPL = TotLPL + Convert.ToDecimal(dgvDetail.Rows[i].Cells[2].Value);

                    // The total boxes are rewritten on every pass, so they hold a running total.
                    // They reach the full-year figure only after the twelfth month.
                    txtTotalBL.Text = TotBL.ToString();
                    txtTotalLPL.Text = TotLPL.ToString();
                }
            }
            catch (Exception ex)
            {
                // On any error the rows already filled stay in the grid, and the totals keep their
                // last running values.
                MessageBox.Show(" ERROR " + ex.Message);
            }
        }
        private void fillBillDetail()
        {
            dgvDetail.Columns.Add("RecNo", "Rec.No.");
            dgvDetail.Columns.Add("BillNo", "Bill No.");
            dgvDetail.Columns.Add("BillDate", "Bill Date");
            dgvDetail.Columns.Add("BL", "B.L.");
            dgvDetail.Columns.Add("LPL", "L.P.L.");
            dgvDetail.Columns.Add("Amt", "AMOUNT");
            dgvDetail.Columns.Add("MomenFee", "Moment Fee");

            dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvDetail.Columns[0].Width = 125;
            dgvDetail.Columns[1].Width = 155;
            dgvDetail.Columns[2].Width = 100;
            dgvDetail.Columns[3].Width = 110;
            dgvDetail.Columns[4].Width = 110;
            dgvDetail.Columns[5].Width = 175;
            dgvDetail.Columns[6].Width = 120;

            // The picker dates are kept as text in fields because ForIns later writes the same
            // range into every report row.
            DateFrom = dtpBillsFrom.Value.Year + "-" + dtpBillsFrom.Value.Month + "-" + dtpBillsFrom.Value.Day;
            DateTo = dtpBillsTo.Value.Year + "-" + dtpBillsTo.Value.Month + "-" + dtpBillsTo.Value.Day;

            // Groups by inward number so that grand total and moment fee are summed over each
            // bill's detail lines. TotalBL and TotalLPL are listed in the group-by, so they come
            // through as single values per bill.
            string Sql = " Select tPurchaseDetail.PurInwardNo,PurInvoiceNo,PurInvoiceDate, TotalBL,TotalLPL,SUM(PurGrandTotal), Sum(PurMomentFee) ";
            Sql = Sql + " from tPurchaseDetail join tPurchase on tPurchaseDetail.PurInwardNo=tPurchase.PurInwardNo ";
            Sql = Sql + " join tPurchaseDetailBLLPL on tPurchaseDetail.PurInwardNo=tPurchaseDetailBLLPL.PurInwardNo ";
            Sql = Sql + " Where tPurchaseDetail.CompID=? and PurInvoiceDate >=? and PurInvoiceDate <=? ";
            Sql = Sql + " group by tPurchaseDetail.PurInwardNo,PurInvoiceNo,PurInvoiceDate,TotalBL,TotalLPL order by PurInvoiceDate,PurInwardNo ";

            OleDbCommand cmd = new OleDbCommand(Sql, GeneralClass.con);
            // OleDb binds ? markers by position, not by name. These three values must stay in the
            // same order as CompID, the lower date and the upper date in the SQL.
            cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID ?? "");
            cmd.Parameters.AddWithValue("@DateFrom", DateFrom);
            cmd.Parameters.AddWithValue("@DateTo", DateTo);
            OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adapter.Fill(ds);

            DataTable dt = new DataTable();
            // Fill names its first result table "Table". The lookup by name falls back to a
            // case-insensitive match, so "table" finds it.
            dt = ds.Tables["table"];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = dt.Rows[i][0].ToString();
                    dgvDetail.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();
                    // The bill date is stored as a DateTime rather than text, because ForIns
                    // converts it back and takes it apart.
                    DateTime dtInvoiceDate = Convert.ToDateTime(dt.Rows[i][2]);
                    dgvDetail.Rows[i].Cells[2].Value = dtInvoiceDate;
                    dgvDetail.Rows[i].Cells[3].Value = dt.Rows[i][3].ToString();
                    dgvDetail.Rows[i].Cells[4].Value = dt.Rows[i][4].ToString();
                    dgvDetail.Rows[i].Cells[5].Value = dt.Rows[i][5].ToString();
                    dgvDetail.Rows[i].Cells[6].Value = dt.Rows[i][6].ToString();
                }
            }
            else
                MessageBox.Show("No Records Found", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

            decimal BL = 0;
            decimal LPL = 0;
            decimal Amount = 0;
            decimal MomentFee = 0;
            // The totals are summed from the grid cells, not from the DataTable. When no rows are
            // found, all four totals stay at 0.
            for (int i = 0; i < dgvDetail.Rows.Count; i++)
            {
                BL = BL + Convert.ToDecimal(dgvDetail.Rows[i].Cells[3].Value);
                LPL = LPL + Convert.ToDecimal(dgvDetail.Rows[i].Cells[4].Value);
                Amount = Amount + Convert.ToDecimal(dgvDetail.Rows[i].Cells[5].Value);
                MomentFee = MomentFee + Convert.ToDecimal(dgvDetail.Rows[i].Cells[6].Value);
            }

            txtBL.Text = BL.ToString();
            txtLPL.Text = LPL.ToString();
            txtAmount.Text = Amount.ToString();
            txtMomentFee.Text = MomentFee.ToString();
        }
        private void ForIns()
        { 
            try
            {
                // Every row of rBLLPLdetail is deleted, with no company or date filter, so the
                // table only ever holds the latest detail run.
                string DelSql = "Delete from rBLLPLdetail ";
                OleDbCommand DelCmd = new OleDbCommand(DelSql);
                DelCmd.Connection = GeneralClass.con;
                DelCmd.CommandType = CommandType.Text;
                DelCmd.ExecuteNonQuery();

                for (int i = 0; i < dgvDetail.Rows.Count; i++)
                {
                    DateTime sdt = Convert.ToDateTime(dgvDetail.Rows[i].Cells[2].Value);
                    string SdtValue = sdt.Year + "-" + sdt.Month + "-" + sdt.Day;

                    // The insert has no column list, so the ten values below must follow the
                    // table's column order. That order is company, receipt number, bill number,
                    // bill date, BL, LPL, amount, moment fee and the two range dates.
                    string Sql = "Insert into rBLLPLdetail values (?,?,?,?,?,?,?,?,?,?)";
                    OleDbCommand Sqlcmd = new OleDbCommand(Sql);
                    Sqlcmd.Connection = GeneralClass.con;
                    Sqlcmd.CommandType = CommandType.Text;
                    Sqlcmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID ?? "");
                    Sqlcmd.Parameters.AddWithValue("@RecNo", dgvDetail.Rows[i].Cells[0].Value.ToString().Trim());
                    Sqlcmd.Parameters.AddWithValue("@BillNo", dgvDetail.Rows[i].Cells[1].Value.ToString().Trim());
                    Sqlcmd.Parameters.AddWithValue("@BillDate", SdtValue);
                    Sqlcmd.Parameters.AddWithValue("@BL", dgvDetail.Rows[i].Cells[3].Value.ToString().Trim());
                    Sqlcmd.Parameters.AddWithValue("@LPL", dgvDetail.Rows[i].Cells[4].Value.ToString().Trim());
                    Sqlcmd.Parameters.AddWithValue("@Amt", dgvDetail.Rows[i].Cells[5].Value.ToString().Trim());
                    Sqlcmd.Parameters.AddWithValue("@MomentFee", dgvDetail.Rows[i].Cells[6].Value.ToString().Trim());
                    Sqlcmd.Parameters.AddWithValue("@DateFrom", DateFrom ?? "");
                    Sqlcmd.Parameters.AddWithValue("@DateTo", DateTo ?? "");
                    Sqlcmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            { 
            }
        }
        private void chbDetail_CheckedChanged(object sender, EventArgs e)
        {
            // Changing mode clears the grid, sets the header text and swaps which date pickers and
            // total boxes are visible. It then fills the grid at once, without waiting for SHOW.
            ClearGrid();
            if (chbDetail.Checked == true)
            {
                lblHeader.Text = "(BL/LPL PURCHASE DETAIL)";
                txtTotalBL.Visible = false;
                txtTotalLPL.Visible = false;                
                lblBillsFrom.Visible = true;
                lblBillsTo.Visible = true;
                dtpBillsFrom.Visible = true;
                dtpBillsTo.Visible = true;
                txtBL.Visible = true;
                txtLPL.Visible = true;
                txtAmount.Visible = true;
                txtMomentFee.Visible = true;
                fillBillDetail();
                // The report table is filled here when Detail is ticked, and again by SHOW in
                // detail mode, so PRINT opens the last detail run.
                ForIns();
            }
            else
            {
                lblHeader.Text = "(MONTHLY BL/LPL PURCHASE)";
                txtTotalBL.Visible = true;
                txtTotalLPL.Visible = true;
                lblBillsFrom.Visible = false;
                lblBillsTo.Visible = false;
                dtpBillsFrom.Visible = false;
                dtpBillsTo.Visible = false;
                txtBL.Visible = false;
                txtLPL.Visible = false;
                txtAmount.Visible = false;
                txtMomentFee.Visible = false;
                fillGridBLLPL();
            }
        }
        private void dtpBillsFrom_Leave(object sender, EventArgs e)
        {
            // Both date checks only warn. They leave the picked value unchanged, so SHOW still
            // queries the date that was entered. The To check compares against
            // GeneralClass.FinyrEnd.
            if (dtpBillsFrom.Value < GeneralClass.FinYrSt)
                MessageBox.Show("Please Check Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            if (dtpBillsTo.Value > GeneralClass.FinyrEnd)
                MessageBox.Show("Please Check Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
