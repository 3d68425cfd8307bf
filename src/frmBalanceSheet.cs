/*
 * Builds a balance sheet in a grid from ledger data read over OleDb, and prints that grid page by
 * page. RefreshForm loads the group tree, the party list and the company's transaction rows into
 * fields. SHOW checks user rights, sets the columns for the chosen format, builds the period date
 * strings and calls fillFirstGrid, which lists the top-level groups through fillGroups and then
 * adds profit or loss rows and the totals. fillGroups and Format3WithSubGrpDetails sum debits and
 * credits with LINQ over those cached tables, so RefreshForm must run before SHOW and balances
 * reflect the data as of the last refresh. Double-clicking a row drills into a group or opens the
 * party ledger form, and BeginPrint resets the paging fields that PrintPage then advances across
 * pages.
 */
namespace DRATAVIO
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Linq;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public partial class frmBalanceSheet : System.Windows.Forms.Form, ICommon
    {
        private static decimal CrGrpTotal = 0, DrGrpTotal = 0;
        private string[] groupname = new string[500];
		/// <summary>
		/// Shared scratch buffer for query text. Each method overwrites it just before it runs a
		/// query, so its value between calls means nothing and must not be relied on.
		/// </summary>
		private string  SQL = string.Empty;
        /// <summary>
        /// SHOW fills this from the From picker as year, month and day joined by hyphens with no
        /// zero padding, so the fifth day of the ninth month ends in "-9-5". fillGroups,
        /// Format3WithSubGrpDetails and fillLastGrid parse it back with Convert.ToDateTime, so it
        /// is null until SHOW has run.
        /// </summary>
        private string StDate;
        private string EndDate;
        /// <summary>
        /// Holds the name of the group or ledger being shown or drilled into. fillFirstGrid,
        /// fillLastGrid, the double-click handler and Format3WithSubGrpDetails each overwrite it
        /// before use.
        /// </summary>
        private string GrpLdgName;
        private string CodeLdg = "";
        /// <summary>
        /// Created fresh in BeginPrint. PrintPage changes its Alignment for every header and every
        /// cell, so after any draw it carries the alignment of the last text drawn.
        /// </summary>
        private StringFormat strFormat;
        private DataTable dtLedgCodes = null;
        /// <summary>
        /// Maps party names to ledger codes for every company, because its query has no company
        /// filter. fillGroups and Format3WithSubGrpDetails use it to turn a party name from
        /// V_ParMas into the code they filter transactions by.
        /// </summary>
        private DataTable dtParties = null; 
        /// <summary>
        /// Holds the current company's transaction rows, each tagged with its ledger's group code
        /// in AcgCode. Every group and party balance is a date-filtered LINQ sum over this table,
        /// not a fresh query.
        /// </summary>
        private DataTable dtVParLed3 = null;
        /// <summary>
        /// Holds the group tree as code, parent group name and group name. MakeGrpList walks the
        /// parent links, and fillGroups uses it to turn a code back into a group name.
        /// </summary>
        private DataTable dtAcGrp = null;
        private bool MainGrid = true;
        
        public frmBalanceSheet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maps Ctrl and function-key shortcuts to the form's command methods. Returning true marks
        /// the key handled, so the focused control does not also act on it. Unlisted keys fall
        /// through to the base class, so typing and navigation still work. F5 only reloads the
        /// caches and resets the dates; it does not rebuild the grid.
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
                case (Keys.L| Keys.Control):
                    this.LIST();
                    break;
                case (Keys.H|Keys.Control):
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
        /// Runs a query on the shared connection and returns the first result set. Fill names that
        /// table "Table". Looking it up as "table" still finds it, because DataSet name lookup
        /// falls back to a case-insensitive match when there is no exact one.
        /// </summary>
        DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand MyCmd = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter MyAdapter = new OleDbDataAdapter(MyCmd);
            DataSet MyDataSet = new DataSet();
            MyAdapter.Fill(MyDataSet);
            DataTable MyTable = new DataTable();
            MyTable = MyDataSet.Tables["table"];
            return MyTable;
        }

        void InsUpDeleCall(string SQL1)
        {
            OleDbCommand MyCmd = new OleDbCommand(SQL1);
            MyCmd.Connection = GeneralClass.con;
            MyCmd.CommandType = CommandType.Text;
            MyCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Doubles every single quote so a value can be placed inside a quoted SQL literal. For
        /// example, A'B becomes A''B, and null is returned unchanged. Every group or party name
        /// spliced into a query in this class passes through it.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Resets the period to the current financial year and reloads the four cached tables. The
        /// form's Load handler calls it, and it must run before any grid-building method because
        /// those read dtAcGrp, dtParties and dtVParLed3 without null checks.
        /// </summary>
        public void RefreshForm()
        {
            MainGrid = true;
            ClearGrid();

            // Sets the pickers to the current financial year's start and end. fillGroups compares
            // the From value with the earliest year start to pick its summing window.
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            dtpBillsTo.Value = GeneralClass.FinyrEnd;


            // The flag is compared as text. Only the exact string "False" lists every company's
            // ledgers; any other value limits the list to the current CompID.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select LdgCode, Party, CompId from mLedger";
            else 
                SQL = " Select LdgCode, Party, CompId from mLedger Where CompId='" + GeneralClass.CompID + "' ";
            this.dtLedgCodes = this.SelectionQuery(SQL);

            // The inner join with mAcGroup keeps only ledgers whose group exists. The ordering by
            // party does not affect the lookups, because they match by name.
            SQL = " Select LdgCode, Party, GroupName, mLedger.AcgCode as AcgCode, UnderGroup From mLedger Join mAcGroup on mLedger.AcgCode=mAcGroup.AcgCode Order By Party ";
            this.dtParties = GeneralClass.SelectionQuery(SQL);

            // Filters to the current company and joins through mLedger, so each transaction row
            // carries its ledger's group code. The AcgCode filters in fillGroups and
            // Format3WithSubGrpDetails depend on that column.
            SQL = " Select PLLdgCode, PLTranDate, PLsTotal, PLpTotal, mLedger.AcgCode as AcgCode from V_ParLed3 Join mLedger on V_ParLed3.PLLdgCode=mLedger.LdgCode  Join mAcGroup on mLedger.AcgCode=mAcGroup.AcgCode Where V_ParLed3.CompId='" + GeneralClass.CompID + "' Order By PLLdgCode ";
            this.dtVParLed3 = GeneralClass.SelectionQuery(SQL);

            SQL = " Select AcgCode, UnderGroup, GroupName from mAcGroup ";
            this.dtAcGrp = GeneralClass.SelectionQuery(SQL);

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

        private System.Collections.ArrayList arrColumnLefts = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrColumnWidths = new System.Collections.ArrayList();
        private int iTotalWidth = 0;
        private int iCellHeight = 0;
        private int iRow = 0;
        private bool bFirstPage = false;
        private bool bNewPage = false;
        private int iHeaderHeight = 0;
        
        
        /// <summary>
        /// Rebuilds the whole report for the selected format. Any user other than ADMIN must have
        /// rights set, and the method throws an Exception when they are missing or deny display.
        /// The caller decides how that exception is shown.
        /// </summary>
        public void SHOW()
        {
            // The user name is upper-cased and trimmed before the comparison, so " admin " also
            // skips the rights lookup.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                DataRow DR = null;
                try
                {
                    // Single throws when no row, or more than one row, names this form. The catch
                    // then shows "User Rights Not Set", DR stays null, and the else branch below
                    // throws "Please Set User Rights". So a missing entry gives a message box and
                    // then an exception.
                    DR = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable() where r["FormName"].ToString() == this.Name select r).Single();
                }
                catch (Exception ExpSingle)
                {
                    MessageBox.Show("User Rights Not Set", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                if (DR != null)
                {
                    if (Convert.ToBoolean(DR["OpShow"]) == false)
                        throw new Exception("You Are Not Authorised To Use This Option");
                }
                else
                    throw new Exception("Please Set User Rights");
            }

            // ClearGrid removes the columns of the previous format first, because each format adds
            // its own column set and indexes cells by position.
            ClearGrid();
            this.MainGrid = true;
            // Format 0 uses one name column, then liabilities (credit) in cell 1 and assets
            // (debit) in cell 2, followed by a hidden ledger-code column. Every routine that fills
            // or totals the grid relies on these positions.
            if (cbFormatType.SelectedIndex == 0)
            {
                dgvDetail.Columns.Add("Particulars", "PARTICULARS ");
                dgvDetail.Columns.Add("Credit ", "LIABILITIES");
                dgvDetail.Columns.Add("Debit", "ASSETS");
                dgvDetail.Columns.Add("LdgCode", "LdgCode");
                dgvDetail.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[0].Width = 450;
                dgvDetail.Columns[1].Width = 170;
                dgvDetail.Columns[2].Width = 170;
                dgvDetail.Columns[3].Visible = false;
            }
            else if (cbFormatType.SelectedIndex == 1)
            {
                // Format 1 is side by side. The liability name and amount sit in cells 0 and 1,
                // the asset name and amount in cells 2 and 3, and the hidden ledger code in cell
                // 4. fillGroups writes credit balances to the left pair and debit balances to the
                // right pair.
                dgvDetail.Columns.Add("LIABILITIES", "LIABILITIES ");
                dgvDetail.Columns.Add("Credit", "CREDIT");
                dgvDetail.Columns.Add("ASSETS", "ASSETS ");
                dgvDetail.Columns.Add("Debit", "DEBIT");
                dgvDetail.Columns.Add("LdgCode", "LdgCode");
                dgvDetail.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[0].Width = 265;
                dgvDetail.Columns[1].Width = 130;
                dgvDetail.Columns[2].Width = 265;
                dgvDetail.Columns[3].Width = 130;
                dgvDetail.Columns[4].Visible = false;
            }
            else if (cbFormatType.SelectedIndex == 2)
            {
                // Index 2 uses the same four positions as format 0 with slightly narrower amount
                // columns, so code that tests for index 0 or 2 treats both alike.
                dgvDetail.Columns.Add("Particulars", "PARTICULARS ");
                dgvDetail.Columns.Add("Credit ", "LIABILITIES");
                dgvDetail.Columns.Add("Debit", "ASSETS");
                dgvDetail.Columns.Add("LdgCode", "LdgCode");
                dgvDetail.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[0].Width = 450;
                dgvDetail.Columns[1].Width = 160;
                dgvDetail.Columns[2].Width = 160;
                dgvDetail.Columns[3].Visible = false;
            }

            // The strings are built from the picker values each time the report is shown. Changing
            // a picker has no effect on the report until SHOW runs again.
            StDate = this.dtpBillsFrom.Value.Year + "-" + this.dtpBillsFrom.Value.Month + "-" + this.dtpBillsFrom.Value.Day;
            EndDate = this.dtpBillsTo.Value.Year + "-" + this.dtpBillsTo.Value.Month + "-" + this.dtpBillsTo.Value.Day;

            // This fills the top-level groups, their parties, the profit or loss rows and the two
            // totals.
            fillFirstGrid();

            // For index 2, a second pass adds indented sub-group rows on top of the grid that
            // fillFirstGrid produced.
            if (cbFormatType.SelectedIndex == 2)
                Format3WithSubGrpDetails();
        }

        /// <summary>
        /// Checks print rights against the OpPrint flag, then shows the print dialog. Print raises
        /// BeginPrint once and PrintPage once per page. Unlike SHOW, every exception here,
        /// including the rights ones, is caught and shown as a warning box.
        /// </summary>
        public void PRINT()
        {
            PrintDialog printDialog1;
            try
            {
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow DR = null;
                    try
                    {
                        DR = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable() where r["FormName"].ToString() == this.Name select r).Single();
                    }
                    catch (Exception ExpSingle)
                    {
                        MessageBox.Show("User Rights Not Set", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    if (DR != null)
                    {
                        if (Convert.ToBoolean(DR["OpPrint"]) == false)
                            throw new Exception("You Are Not Authorised To Use This Option");
                    }
                    else
                        throw new Exception("Please Set User Rights");
                }

                printDialog1 = new PrintDialog();
                // Binding the document to the dialog makes the printer chosen by the user apply to
                // printDocument1 before Print is called.
                printDialog1.Document = printDocument1;
                printDialog1.UseEXDialog = true;

                if (DialogResult.OK == printDialog1.ShowDialog())
                {
                    printDocument1.DocumentName = "Balance Sheet";
                    printDocument1.Print();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Hides the total boxes' borders, places the form, and loads the caches. The grid stays
        /// empty until a format is chosen or SHOW is triggered.
        /// </summary>
        private void frmBalanceSheet_Load(object sender, EventArgs e)
        {
            txtTotalCr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtTotalDr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// Fills the top level by passing the fixed group name "MAIN GROUPS" to fillGroups. It then
        /// adds profit or loss rows taken from 'Profit &amp; Loss' entries in tPartyLedger and
        /// recomputes the two totals. Format 1 uses a separate branch because its amount columns
        /// sit at different positions. It returns the group name it used.
        /// </summary>
        private string fillFirstGrid()
        {
            GrpLdgName = "MAIN GROUPS";
            this.fillGroups(GrpLdgName);
            decimal total1 = 0, total2 = 0;
            for (int i = 0; i < dgvDetail.Rows.Count; i++)
            {
                total1 += Convert.ToDecimal(dgvDetail.Rows[i].Cells[1].Value);
                if (cbFormatType.SelectedIndex == 0 || cbFormatType.SelectedIndex == 2)
                    total2 += Convert.ToDecimal(dgvDetail.Rows[i].Cells[2].Value);
                else
                    total2 += Convert.ToDecimal(dgvDetail.Rows[i].Cells[3].Value);
            }
            // The company's earliest financial-year start decides the layout. If the current year
            // is also the first year, one result row is added; otherwise one row for all earlier
            // years and one for the current year.
            DateTime minFinDate = Convert.ToDateTime(GeneralClass.FindCode("Select MIN(StartDate) from mFinYear Where CompId='" + GeneralClass.CompID + "' ", "mFinYear"));

            if (cbFormatType.SelectedIndex == 0 || cbFormatType.SelectedIndex == 2)
            {
                if (minFinDate == GeneralClass.FinYrSt)
                {
                    // The current year's result is read from the first matching row only. PLCredit
                    // holds a profit and PLDebit a loss.
                    SQL = " Select PLCredit, PLDebit from tPartyLedger Where PLTranType='Profit & Loss' and CompID='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    DataTable dtYearProfit = GeneralClass.SelectionQuery(SQL);
                    decimal PrCredit = 0;
                    decimal PrDebit = 0;
                    if (dtYearProfit.Rows.Count > 0)
                    {
                        PrCredit = Convert.ToDecimal(dtYearProfit.Rows[0]["PLCredit"]);
                        PrDebit = Convert.ToDecimal(dtYearProfit.Rows[0]["PLDebit"]);
                    }
                    // The empty row is added before the branch so that all three branches write
                    // into the same last row.
                    dgvDetail.Rows.Add();
                    // Credit is tested first. A profit of 5000 goes into the liabilities column as
                    // 5000 on dark green. With no credit and a debit of 2000, the LOSS row puts
                    // -2000 in that same column, which lowers the liabilities total.
                    if (PrCredit > 0)
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        PROFIT ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = PrCredit;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = Color.DarkGreen;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else if (PrDebit > 0)
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        LOSS ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = -PrDebit;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Red;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        No Profit / No Loss ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = 0;
                    }

                }
                else
                {
                    // Sums the results of all earlier years, from the earliest year start to the
                    // day before the current year starts. SUM yields NULL when nothing matches,
                    // which is why the reads below check for DBNull and leave the values at 0.
                    SQL = " Select SUM(PLCredit) as PLCredit, SUM(PLDebit) as PLDebit from tPartyLedger Where PLTranType='Profit & Loss' and CompID='" + GeneralClass.CompID + "' and  PlTranDate between '" + minFinDate.ToString("yyyy-MM-dd") + "' and '" + GeneralClass.FinYrSt.AddDays(-1).ToString("yyyy-MM-dd") + "' ";                   
                    DataTable dtPriorProfit = GeneralClass.SelectionQuery(SQL);
                    decimal prCredit1 = 0;
                    decimal prDebit1 = 0;
                    if (dtPriorProfit.Rows.Count > 0)
                    {
                        if (!(dtPriorProfit.Rows[0]["PLCredit"] is System.DBNull))
                            prCredit1 = Convert.ToDecimal(dtPriorProfit.Rows[0]["PLCredit"]);
                        if (!(dtPriorProfit.Rows[0]["PLDebit"] is System.DBNull))
                            prDebit1 = Convert.ToDecimal(dtPriorProfit.Rows[0]["PLDebit"]);
                    }
                    dgvDetail.Rows.Add();
                    // Only the sign of the credit sum picks the branch. With credit 7000 and debit
                    // 3000 the row reads PREVIOUS YEAR PROFIT with 4000. The loss branch is taken
                    // only when the credit sum is zero or less.
                    if (prCredit1 > 0)
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        PREVIOUS YEAR PROFIT ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = (prCredit1 - prDebit1);
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = Color.DarkGreen;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else if (prDebit1 > 0)
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        PREVIOUS YEAR LOSS ";
                        // A prior net loss goes in the liabilities column as credit minus debit, so it
                        // is negative. For example, 1000 - 4000 shows -3000.
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = (-prDebit1 + prCredit1);
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Red;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        No Profit / No Loss ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = 0;
                    }

                    SQL = " Select PLCredit, PLDebit from tPartyLedger Where PLTranType='Profit & Loss' and CompID='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    DataTable dtYearProfit = GeneralClass.SelectionQuery(SQL);
                    decimal PrCredit = 0;
                    decimal PrDebit = 0;
                    if (dtYearProfit.Rows.Count > 0)
                    {
                        PrCredit = Convert.ToDecimal(dtYearProfit.Rows[0]["PLCredit"]);
                        PrDebit = Convert.ToDecimal(dtYearProfit.Rows[0]["PLDebit"]);
                    }
                    // A second row is added, so a multi-year company gets two result rows, one for
                    // earlier years and one for the current year.
                    dgvDetail.Rows.Add();
                    if (PrCredit > 0)
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        CURRENT YEAR PROFIT ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = PrCredit;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = Color.DarkGreen;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else if (PrDebit > 0)
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        CURRENT YEAR LOSS ";
                        // In this layout a current-year loss is placed as a positive amount in the
                        // assets column (cell 2). In the first-year layout it appears as a
                        // negative liability instead.
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[2].Value = PrDebit;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Red;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        No Profit / No Loss ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = 0;
                    }
                }

                // Both totals are recomputed over every row, including the result rows just added.
                // Empty cells convert to 0. The liabilities column (cell 1) is summed into
                // txtTotalDr and the assets column (cell 2) into txtTotalCr.
                decimal drTotal = 0, crTotal = 0;
                for (int i = 0; i < dgvDetail.RowCount; i++)
                {
                    drTotal += Convert.ToDecimal(dgvDetail.Rows[i].Cells[1].Value);
                    crTotal += Convert.ToDecimal(dgvDetail.Rows[i].Cells[2].Value);
                }
                txtTotalDr.Text = drTotal.ToString();
                txtTotalCr.Text = crTotal.ToString();

            }
            else
            {
                // This is the format 1 equivalent of the branch above. Columns are read by ordinal
                // position, 0 for credit and 1 for debit. Cell 3 is set to 0 on result rows so the
                // asset-side total reads an explicit zero for them.
                if (minFinDate == GeneralClass.FinYrSt)
                {
                    SQL = " Select PLCredit, PLDebit from tPartyLedger Where PLTranType='Profit & Loss' and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    DataTable dtYearProfit = GeneralClass.SelectionQuery(SQL);
                    decimal PrCredit = 0;
                    decimal PrDebit = 0;
                    if (dtYearProfit.Rows.Count > 0)
                    {
                        PrCredit = Convert.ToDecimal(dtYearProfit.Rows[0][0]);
                        PrDebit = Convert.ToDecimal(dtYearProfit.Rows[0][1]);
                    }
                    dgvDetail.Rows.Add();
                    if (PrCredit > 0)
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[3].Value = 0;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        PROFIT ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = PrCredit;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Green;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else if (PrDebit > 0)
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[3].Value = 0;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        LOSS ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = -PrDebit;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Red;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        No Profit / No Loss ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = 0;
                    }

                }
                else
                {
                    // Same date window as the format 0 branch: from the earliest year start to the
                    // day before the current year begins.
                    SQL = " Select SUM(PLCredit) as PLCredit, SUM(PLDebit) as PLDebit from tPartyLedger Where PLTranType='Profit & Loss' and CompID='" + GeneralClass.CompID + "' and  PlTranDate between '" + minFinDate.ToString("yyyy-MM-dd") + "' and '" + GeneralClass.FinYrSt.AddDays(-1).ToString("yyyy-MM-dd") + "' ";
                   
                    DataTable dtPriorProfit = GeneralClass.SelectionQuery(SQL);
                    decimal prCredit1 = 0;
                    decimal prDebit1 = 0;
                    if (dtPriorProfit.Rows.Count > 0)
                    {
                        if (!(dtPriorProfit.Rows[0][0] is System.DBNull))
                            prCredit1 = Convert.ToDecimal(dtPriorProfit.Rows[0][0]);
                        if (!(dtPriorProfit.Rows[0][1] is System.DBNull))
                            prDebit1 = Convert.ToDecimal(dtPriorProfit.Rows[0][1]);
                    }
                    dgvDetail.Rows.Add();
                    if (prCredit1 > 0)
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[3].Value = 0;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        PREVIOUS YEAR PROFIT ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = (prCredit1 - prDebit1);
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Green;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else if (prDebit1 > 0)
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[3].Value = 0;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        PREVIOUS YEAR LOSS ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = (-prDebit1 + prCredit1);
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Red;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        No Profit / No Loss ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = 0;
                    }
                    SQL = " Select PLCredit, PLDebit from tPartyLedger Where PLTranType='Profit & Loss' and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                   
                    DataTable dtYearProfit = GeneralClass.SelectionQuery(SQL);
                    decimal PrCredit = 0;
                    decimal PrDebit = 0;
                    if (dtYearProfit.Rows.Count > 0)
                    {
                        PrCredit = Convert.ToDecimal(dtYearProfit.Rows[0][0]);
                        PrDebit = Convert.ToDecimal(dtYearProfit.Rows[0][1]);
                    }
                    dgvDetail.Rows.Add();
                    if (PrCredit > 0)
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[3].Value = 0;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        CURRENT YEAR PROFIT ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = PrCredit;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Green;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else if (PrDebit > 0)
                    {
                        // In the side-by-side layout a current-year loss goes into the asset
                        // amount column (cell 3), and the liability amount is set to 0.
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = 0;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        CURRENT YEAR LOSS ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[3].Value = PrDebit;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Red;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "        No Profit / No Loss ";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = 0;
                    }
                }

                // In this layout the asset-side total reads cell 3 instead of cell 2, matching the
                // side-by-side columns.
                decimal drTotal = 0, crTotal = 0;
                for (int i = 0; i < dgvDetail.RowCount; i++)
                {
                    drTotal += Convert.ToDecimal(dgvDetail.Rows[i].Cells[1].Value);
                    crTotal += Convert.ToDecimal(dgvDetail.Rows[i].Cells[3].Value);
                }
                txtTotalDr.Text = drTotal.ToString();
                txtTotalCr.Text = crTotal.ToString();
            }
            return GrpLdgName;
        }

        /// <summary>
        /// Decides how to handle a double-clicked name. A name with a ledger code opens that
        /// party's ledger for the report period in a new child window. Any other name is treated as
        /// a group, and the grid's rows are replaced with its sub-groups and parties.
        /// </summary>
        private string fillLastGrid(string drillName)
        {
            GrpLdgName = drillName;
            // An empty result from the lookup means the name is not a ledger, so it is drilled
            // into as a group.
            string code = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + SqlText(drillName) + "'", "mLedger");
            if (code=="")
            {
                // Only the rows are cleared and the current columns are kept, so the drilled view
                // uses the same format layout as before.
                dgvDetail.Rows.Clear();
                this.fillGroups(GrpLdgName);
            }
            
            if (code != "")
            { 
                frmPartyLedger frmPartyLed = new frmPartyLedger();
                // The period strings built by SHOW are parsed back to dates here. These locals
                // hide the fields of the same names inside this block.
                DateTime StDate = System.Convert.ToDateTime(this.StDate);
                DateTime EndDate = System.Convert.ToDateTime(this.EndDate);
                // Sharing the MDI parent opens the ledger inside the same container window. Show
                // runs before the fill call, so the form is loaded when its grid is populated.
                frmPartyLed.MdiParent = this.MdiParent;
                frmPartyLed.Show();
                frmPartyLed.fillGridPartyDetail(GrpLdgName, StDate, EndDate);
            }
            return GrpLdgName;
        }



        private void fillGroupDetails(string GrpCode)
        {
            DateTime minFinDate = System.Convert.ToDateTime(GeneralClass.FindCode("Select MIN(StartDate) from mFinYear Where CompId='" + GeneralClass.CompID + "' ", "mFinYear"));

            if (this.dtpBillsFrom.Value == GeneralClass.FinYrSt)
                SQL = " Select Distinct Sum(PlsTotal) as Debit,sum(PlpTotal) as Credit from V_ParLed3 join V_ParMas on V_ParLed3.PLLdgCode=V_ParMas.LdgCode  Join mAcGroup on mAcGroup.GroupName=V_ParMas.GroupName where AcgCode = '" + SqlText(GrpCode) + "' and V_ParLed3.CompId='" + GeneralClass.CompID + "'  and PLTranDate between '" + StDate + "' and '" + EndDate + "' and PLTranType !='Opening' ";
            else
                SQL = " Select Distinct Sum(PlsTotal) as Debit,sum(PlpTotal) as Credit from V_ParLed3 join V_ParMas on V_ParLed3.PLLdgCode=V_ParMas.LdgCode  Join mAcGroup on mAcGroup.GroupName=V_ParMas.GroupName where AcgCode = '" + SqlText(GrpCode) + "' and V_ParLed3.CompId='" + GeneralClass.CompID + "'  and PLTranDate between '" + StDate + "' and '" + EndDate + "' ";

            DataTable dtG = this.SelectionQuery(SQL);
            if (!(dtG.Rows[0][0] is System.DBNull))
                DrGrpTotal = System.Convert.ToDecimal(dtG.Rows[0][0]);
            if (!(dtG.Rows[0][1] is System.DBNull))
                CrGrpTotal = System.Convert.ToDecimal(dtG.Rows[0][1]);

            if (minFinDate == dtpBillsFrom.Value)
                SQL = " Select Distinct Sum(PlsTotal) as Debit,sum(PlpTotal) as Credit from V_ParLed3 join V_ParMas on V_ParLed3.PLLdgCode=V_ParMas.LdgCode  Join mAcGroup on mAcGroup.GroupName=V_ParMas.GroupName where AcgCode = '" + SqlText(GrpCode) + "' and V_ParLed3.CompId='" + GeneralClass.CompID + "'  and PlTranType='Opening' ";    
            else
                SQL = " Select Distinct Sum(PlsTotal) as Debit,sum(PlpTotal) as Credit from V_ParLed3 join V_ParMas on V_ParLed3.PLLdgCode=V_ParMas.LdgCode  Join mAcGroup on mAcGroup.GroupName=V_ParMas.GroupName where AcgCode = '" + SqlText(GrpCode) + "' and V_ParLed3.CompId='" + GeneralClass.CompID + "'  and PlTranDate between '" + minFinDate.ToString("yyyy-MM-dd") + "'  and '" + this.dtpBillsFrom.Value.AddDays(-1).ToString("yyyy-MM-dd") + "' ";

            DataTable dt = this.SelectionQuery(SQL);
            if (!(dt.Rows[0][0] is System.DBNull))
                DrGrpTotal += System.Convert.ToDecimal(dt.Rows[0][0]);
            if (!(dt.Rows[0][1] is System.DBNull))
                CrGrpTotal += System.Convert.ToDecimal(dt.Rows[0][1]);
        }

        /// <summary>
        /// Returns the group code for G1 followed by the codes of all its descendant groups, level
        /// by level. Lst1 grows while the loop reads it, and Count is read again on every pass, so
        /// descendants at any depth are reached. For example, if A has children B and C and B has
        /// child D, the result is the codes of A, B, C and D.
        /// </summary>
        private List<string> MakeGrpList(string G1)
        {
            List<string> LstInput = new List<string>();
            // First throws InvalidOperationException when G1 is not a group name in dtAcGrp, and
            // this call has no catch.
            string StrTemp = (from d in dtAcGrp.AsEnumerable() where d["GroupName"].ToString() == G1 select d["AcgCode"].ToString()).First();
            LstInput.Add(StrTemp);
            // if some source code in charge of a parent code then it adds undergroup codes in the list
            List<string> Lst1 = new List<string>();
            // Distinct removes repeated child names within one level only.
            Lst1 = (from d in dtAcGrp.AsEnumerable() where d["UnderGroup"].ToString() == G1 select d["GroupName"].ToString()).Distinct().ToList();
            for (int i = 0; i < Lst1.Count; i++)
            {
                StrTemp = (from d in dtAcGrp.AsEnumerable() where d["GroupName"].ToString() == Lst1[i].ToString()  select d["AcgCode"].ToString()).First();
                LstInput.Add(StrTemp);
                List<string> Lst2 = new List<string>();
                try
                {
                    Lst2 = (from d in dtAcGrp.AsEnumerable() where d["UnderGroup"].ToString() == Lst1[i].ToString() select d["GroupName"].ToString()).Distinct().ToList();
                }
                catch (Exception expLst)
                { }

                // Appending the grandchildren to Lst1 queues them for later passes of this same
                // loop instead of recursing.
                if (Lst2.Count > 0)
                    Lst1.AddRange(Lst2);
            }

            return LstInput;
        }

        /// <summary>
        /// Adds one row per child group of parentGroup (excluding profit and loss groups) with its net
        /// balance, then one row per party ledger of parentGroup, then sets the totals.
        /// </summary>
        private void fillGroups(string parentGroup)
        {
            string a = GeneralClass.FindCode("Select right(max(LdgCode),5) from mLedger", "mLedger");
            int x=System.Convert.ToInt32(a)-10000;
            string[] groupname1 = new string[x];
			// Direct child groups of the parent are listed, leaving out revenue, sales, purchase,
			// income, expense and profit-and-loss groups by name and by parent name. This keeps
			// trading-account groups off the sheet.
			SQL = " Select AcgCode, GroupName from mAcGroup Where UnderGroup = '" + SqlText(parentGroup) + "' and GroupName Not IN  ('REVENUE','SALES','PURCHASE','DIRECT INCOME','INDIRECT INCOME','DIRECT EXPENSE','INDIRECT EXPENSE','PROFIT & LOSS A/c') And UnderGroup Not IN  ('REVENUE','SALES','PURCHASE','DIRECT INCOME','INDIRECT INCOME','DIRECT EXPENSE','INDIRECT EXPENSE','PROFIT & LOSS A/c') ";
            DataTable dt = SelectionQuery(SQL);

            // The earliest year start decides whether balances cover only the chosen period or
            // carry forward everything since the company's first year.
            DateTime minFinDate = System.Convert.ToDateTime(GeneralClass.FindCode("Select MIN(StartDate) from mFinYear Where CompId='" + GeneralClass.CompID + "' ", "mFinYear"));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string childGroupName = dt.Rows[i][1].ToString();

                // if source code in charge of a parent code then it adds one by one account codes in charge of parent code 
                // whichi are in a list named "lstInput"
                List<string> lstInput = this.MakeGrpList(childGroupName);
                string []strInput= new string [50];

                strInput = lstInput.ToArray();

                decimal groupDr = 0, groupCr = 0;
                for (int j = 0; j < lstInput.Count; j++)
                {
                    if (strInput[j] != null)
                    {
                        // This one group code is not summed from ledger rows. Its debit value
                        // comes from a stock valuation in the else branch below.
                        if (strInput[j] != "ACG10009")
                        {
                            decimal DrTotal = 0, CrTotal = 0;
                            // Check group name if whether it is of Profit & Loss group 
                            string subGroupName = (from d in dtAcGrp.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() select d["GroupName"].ToString()).First();
                            // If not, calculate group total
                            if ((subGroupName != "DIRECT INCOME") && (subGroupName != "INDIRECT INCOME") && (subGroupName != "DIRECT EXPENSE") && (subGroupName != "INDIRECT EXPENSE") && (subGroupName != "SALES") && (subGroupName != "PURCHASE") && (subGroupName != "LOCAL PURCHASE") && (subGroupName != "CENTRAL PURCHASE"))
                            {
                                // When From equals the earliest year start there is nothing
                                // earlier to carry, so only StDate to EndDate is summed. Otherwise
                                // the window starts at the earliest year start, so an asset's
                                // balance includes every earlier year's movements.
                                if ( minFinDate == dtpBillsFrom.Value)
                                {
                                    try
                                    {
                                        // Sum over no matching rows gives 0. The catch covers rows
                                        // whose date or amount fails to convert; then the whole
                                        // sum stays 0.
                                        DrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlsTotal"])).Sum();
                                    }
                                    catch (Exception Exp) { }
                                    try
                                    {
                                        CrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlpTotal"])).Sum();
                                    }
                                    catch (Exception Exp) { }
                                }
                                else
                                {
                                    // The profit-and-loss group is summed only up to the day
                                    // before StDate, so the sheet carries its accumulated earlier
                                    // results and not the current period's.
                                    if ((subGroupName != "PROFIT & LOSS A/c"))
                                    {
                                        try
                                        {
                                            DrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= minFinDate  && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlsTotal"])).Sum();
                                        }
                                        catch (Exception Exp) { }
                                        try
                                        {
                                            CrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= minFinDate && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlpTotal"])).Sum();
                                        }
                                        catch (Exception Exp) { }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            DrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= minFinDate  && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(StDate).AddDays(-1) select Convert.ToDecimal(d["PlsTotal"])).Sum();
                                        }
                                        catch (Exception Exp) { }
                                        try
                                        {
                                            CrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= minFinDate && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(StDate).AddDays(-1) select Convert.ToDecimal(d["PlpTotal"])).Sum();
                                        }
                                        catch (Exception Exp) { }
                                    }
                                }
                            }
                            else
                            {
                                try
                                {
                                    DrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlsTotal"])).Sum();
                                }
                                catch (Exception Exp) { }
                                try
                                {
                                    CrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlpTotal"])).Sum();
                                }
                                catch (Exception Exp) { }
                            }
                            // Descendant sums add into one debit and one credit total for the
                            // child, so only the net figure is shown on the child's row.
                            groupDr += DrTotal;
                            groupCr += CrTotal;
                        }
                        else
                        {
                            // For a company type of "TPT" the stock line adds nothing. For others,
                            // either a manually entered closing value or a computed valuation is
                            // added on the debit side.
                            if (GeneralClass.CompType!="TPT")
                            { 
                                decimal DrTotal = 0;
                                if (GeneralClass.ManualStockValueReqrd == true)
                                {
                                    // The manual closing value is rounded to two places, and the
                                    // running group total is rounded again after the addition.
                                    DrTotal = System.Math.Round(GeneralClass.ClosingStockValuation, 2);
                                    groupDr += DrTotal;
                                    groupDr = System.Math.Round(groupDr, 2);
                                }
                                else
                                {
                                    // A stock valuation form is created and never shown.
                                    // RefreshForm runs first so its lists are filled before the
                                    // rate options and company selection are set. The valuation is
                                    // taken as of the To date.
                                    frmStockValuation frmStockVal = new frmStockValuation();
                                    frmStockVal.RefreshForm();
                                    frmStockVal.rbtnCost.Checked = true;
                                    if (GeneralClass.DefaultStockValuationRateOn == "Purc. Rate")
                                    {
                                        frmStockVal.rbtnCost.Checked = false;
                                    }
                                    frmStockVal.cbCompany.SelectedIndex = 0;
                                    decimal stockValue = 0;
                                    // The configured method picks the valuation routine: "BATCH"
                                    // goes batch-wise, "LAST RATE" uses the last rate, and any
                                    // other value uses average rate. Each result is rounded to two
                                    // places.
                                    if (GeneralClass.DefaultStockValuationReqrd.Equals("BATCH"))
                                    {
                                        frmStockVal.cbRateOn.SelectedIndex = 2;
                                        stockValue = System.Math.Round(frmStockVal.processBatchWise(dtpBillsTo.Value, "STOR1001"), 2);
                                    }
                                    else if (GeneralClass.DefaultStockValuationReqrd.Equals("LAST RATE"))
                                    {
                                        frmStockVal.cbRateOn.SelectedIndex = 1;
                                        stockValue = System.Math.Round(frmStockVal.fillGridByLastRate(dtpBillsTo.Value), 2);
                                    }
                                    else
                                    {
                                        frmStockVal.cbRateOn.SelectedIndex = 0;
                                        stockValue = System.Math.Round(frmStockVal.fillGridByAverageRate(dtpBillsTo.Value), 2);
                                    }
                                    stockValue = System.Math.Round(stockValue, 2);
                                    groupDr += stockValue;
                                    groupDr = System.Math.Round(groupDr, 2);
                                }
                            }
                        }
                    }
                }
                
                // Only the net amount is shown. With debits of 12000 and credits of 5000 the
                // assets cell shows 7000, and the liabilities cell gets 0.0 in white, so it looks
                // blank on the white grid but still adds zero to the totals.
                if (cbFormatType.SelectedIndex == 0 || cbFormatType.SelectedIndex == 2)
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = dt.Rows[i][1].ToString();
                    if (groupDr >= groupCr)
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[2].Value = groupDr - groupCr;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = 0.0;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Style.ForeColor = Color.White;
                        // A fully balanced group shows 0 in both cells, and both are whitened.
                        if (groupDr - groupCr == 0)
                            dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[2].Style.ForeColor = Color.White;
                    }
                    else
                    {
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[2].Value = 0.0;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[2].Style.ForeColor = Color.White;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = groupCr - groupDr;
                    }
                }
                else
                {                   
                    // In the side-by-side layout a debit balance puts the group name and amount on
                    // the asset side (cells 2 and 3). A credit balance puts them on the liability
                    // side (cells 0 and 1), with the name indented by two spaces.
                    if (groupDr >= groupCr)
                    {
                        dgvDetail.Rows.Add();
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = 0.0;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[3].Value = 0.0;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[2].Value = "";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[2].Value = dt.Rows[i][1].ToString();
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[3].Value = groupDr - groupCr;
                    }
                    else
                    {
                        dgvDetail.Rows.Add();
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = 0.0;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[3].Value = 0.0;
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[2].Value = "";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "";
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[0].Value = "  " + dt.Rows[i][1].ToString();
                        dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = groupCr - groupDr;
                    }
                }
            }

            if (cbFormatType.SelectedIndex != 0 || cbFormatType.SelectedIndex != 2)
            {
                for (int dr = 0; dr < dgvDetail.RowCount; dr++)
                {
                    if (Convert.ToDecimal(dgvDetail.Rows[dr].Cells[1].Value) == 0)
                        dgvDetail.Rows[dr].Cells[1].Style.ForeColor = Color.White;
                    if (Convert.ToDecimal(dgvDetail.Rows[dr].Cells[3].Value) == 0)
                        dgvDetail.Rows[dr].Cells[3].Style.ForeColor = Color.White;
                }
            }
            // Lists parties whose own group is exactly the parent group. Parties in deeper groups
            // appear only when their group is drilled into.
            SQL = " Select Party, LdgCode from V_ParMas Where GroupName = '" + SqlText(parentGroup) + "' Order By Party ";
            DataTable dtGroupParties = SelectionQuery(SQL);

            for (int i = 0; i < dtGroupParties.Rows.Count; i++)
            {
                // The party name is mapped back to a ledger code through dtParties. First throws
                // if no row there carries this exact name.
                string partyLdgCode = (from d in dtParties.AsEnumerable() where d["Party"].ToString() == dtGroupParties.Rows[i][0].ToString() select d["LdgCode"].ToString()).First();
                decimal Dr = 0, Cr = 0;
                // Unlike the group sums, parties get no separate profit-and-loss window. For
                // trading-type parent groups only StDate to EndDate is counted. For all others the
                // earliest-year rule applies.
                if (parentGroup != "DIRECT INCOME" && parentGroup != "INDIRECT INCOME" && parentGroup != "DIRECT EXPENSE" && parentGroup != "INDIRECT EXPENSE" && parentGroup != "SALES" && parentGroup != "PURCHASE" && parentGroup != "LOCAL PURCHASE" && parentGroup != "CENTRAL PURCHASE")
                {
                    if (minFinDate == dtpBillsFrom.Value)
                    {
                        try
                        {
                            Dr = (from d in dtVParLed3.AsEnumerable() where d["PlLdgCode"].ToString() == partyLdgCode.ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlsTotal"])).Sum();
                        }
                        catch (Exception Exp) { }
                        try
                        {
                            Cr = (from d in dtVParLed3.AsEnumerable() where d["PlLdgCode"].ToString() == partyLdgCode.ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlpTotal"])).Sum();
                        }
                        catch (Exception Exp) { }
                    }
                    else
                    {
                        try
                        {
                            Dr = (from d in dtVParLed3.AsEnumerable() where d["PlLdgCode"].ToString() == partyLdgCode.ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(minFinDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlsTotal"])).Sum();
                        }
                        catch (Exception Exp) { }
                        try
                        {
                            Cr = (from d in dtVParLed3.AsEnumerable() where d["PlLdgCode"].ToString() == partyLdgCode.ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(minFinDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlpTotal"])).Sum();
                        }
                        catch (Exception Exp) { }
                    }
                }
                else
                {
                    try
                    {
                        Dr = (from d in dtVParLed3.AsEnumerable() where d["PlLdgCode"].ToString() == partyLdgCode.ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlsTotal"])).Sum();
                    }
                    catch (Exception Exp) { }
                    try
                    {
                        Cr = (from d in dtVParLed3.AsEnumerable() where d["PlLdgCode"].ToString() == partyLdgCode.ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlpTotal"])).Sum();
                    }
                    catch (Exception Exp) { }
                }

                // Parties with no movement, or whose debits exactly equal their credits, get no
                // row. For example, 300 debit against 300 credit is left out.
                if (Dr != 0 || Cr != 0)
                {
                    if (Dr != Cr)
                    {
                        dgvDetail.Rows.Add();
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[0].Value = dtGroupParties.Rows[i][0].ToString();
                        // The ledger code goes into the hidden last column, which is cell 3 in
                        // formats 0 and 2 and cell 4 in format 1.
                        if (cbFormatType.SelectedIndex == 0 || cbFormatType.SelectedIndex == 2)
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[3].Value = dtGroupParties.Rows[i][1].ToString();
                        else
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[4].Value = dtGroupParties.Rows[i][1].ToString();

                        // Both amount cells start at 0.0 so that the totals loop below reads a
                        // number from each. The net balance then overwrites one of them.
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[1].Value = 0.0;
                        if (cbFormatType.SelectedIndex == 0 || cbFormatType.SelectedIndex == 2)
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[2].Value = 0.0;
                        else
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[3].Value = 0.0;
                        if (Dr >= Cr)
                        {
                            if (cbFormatType.SelectedIndex == 0 || cbFormatType.SelectedIndex == 2)
                                dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[2].Value = Dr - Cr;
                            else
                                dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[3].Value = Dr - Cr;
                        }
                        else if (Cr > Dr)
                        {
                            dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = Cr - Dr;
                        }
                    }
                }
            }
            // Calculate total at bottom of grid
            decimal drTotal = 0, crTotal = 0;
            // Both totals are recomputed from every row in the grid. The liabilities column goes
            // to txtTotalDr and the assets column to txtTotalCr. fillFirstGrid recomputes them
            // again after it adds the result rows.
            for (int i = 0; i < dgvDetail.Rows.Count; i++)
            {
                drTotal += Convert.ToDecimal(dgvDetail.Rows[i].Cells[1].Value);
                if (cbFormatType.SelectedIndex == 0 || cbFormatType.SelectedIndex == 2)
                    crTotal += Convert.ToDecimal(dgvDetail.Rows[i].Cells[2].Value);
                else
                {
                    crTotal += Convert.ToDecimal(dgvDetail.Rows[i].Cells[3].Value);
                }
            }
            txtTotalDr.Text = drTotal.ToString();
            txtTotalCr.Text = crTotal.ToString();

        } 
        
        /// <summary>
        /// Removes columns from the last index down, which keeps each RemoveAt index valid as the
        /// collection shrinks. SHOW calls it before adding the columns of a new format.
        /// </summary>
        private void ClearGrid()
        {
            int ColCount = dgvDetail.ColumnCount;
            for (int i = ColCount; i > 0; i--)
            {
                dgvDetail.Columns.RemoveAt(i - 1);
            }

            for (int i = dgvDetail.RowCount - 1; i > 0; i--)
            {
                dgvDetail.Rows.RemoveAt(i);
            }
        }
        /// <summary>
        /// Uses the clicked cell's text as a group or party name. An empty or null cell does
        /// nothing. Leading spaces are trimmed first, because credit-side names in format 1 and the
        /// result rows are stored with indentation.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvDetail.CurrentCell == null || dgvDetail.CurrentCell.Value == null)
                return;
            GrpLdgName = dgvDetail.CurrentCell.Value.ToString().TrimStart();
            if (GrpLdgName.Contains("-->"))
            {
                // Sub-group rows carry an arrow marker. Only the text before the first "-->" is
                // kept, and it is trimmed.
                GrpLdgName = GrpLdgName.ToString().Substring(0, GrpLdgName.IndexOf(">") - 2).ToString().Trim();
            }
            this.fillLastGrid(GrpLdgName);
            MainGrid = false;
        }

        /// <summary>
        /// Enter moves focus from the From date to the To date, for keyboard-only entry.
        /// </summary>
        private void dtpBillsFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                dtpBillsTo.Focus();
        }

        /// <summary>
        /// Enter on the To date focuses the format box and selects the side-by-side format. That
        /// raises SelectedIndexChanged, which runs SHOW, but only when index 1 was not already
        /// selected.
        /// </summary>
        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbFormatType.Focus();
                cbFormatType.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Any format change rebuilds the report immediately. The liabilities total box is then
        /// moved under its amount column: 480 for the single-column layouts and 250 for side by
        /// side.
        /// </summary>
        private void cbFormatType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SHOW();
            if (cbFormatType.SelectedIndex == 0 || cbFormatType.SelectedIndex == 2)
            {
                txtTotalDr.Location = new Point(480, 584);
            }
            else
                txtTotalDr.Location = new Point(250, 584);
        }

        /// <summary>
        /// Enter in the format box rebuilds the report even if the format is unchanged, then gives
        /// focus to the grid.
        /// </summary>
        private void cbFormatType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SHOW();
                dgvDetail.Focus();
            }
        }

        /// <summary>
        /// Second pass used for index 2. It first handles the grid's current cell the same way a
        /// double-click would. It then treats each row's first cell as a group name, inserts
        /// indented "--&gt;" rows for that group's sub-groups at the top of the grid, adds that
        /// group's party rows at the bottom, and refreshes the totals after each row.
        /// </summary>
        private void Format3WithSubGrpDetails()
        {
            int rwno = 0;
            // This reads whichever cell is current after SHOW has rebuilt the grid. It needs a
            // current cell with a value, or the ToString call fails.
            GrpLdgName = dgvDetail.CurrentCell.Value.ToString().TrimStart();
            if (GrpLdgName.Contains("-->"))
            {
                GrpLdgName = GrpLdgName.ToString().Substring(0, GrpLdgName.IndexOf(">") - 2).ToString().Trim();
            }
            this.fillLastGrid(GrpLdgName);
            // Fill sub grpname           
            for (int p = 0; p < dgvDetail.RowCount; p++)
            {
                // Result rows and party rows are also read as group names here. Names with no
                // child groups or parties add nothing.
                string rowGroup = dgvDetail.Rows[p].Cells[0].Value.ToString().Trim();

                string a = GeneralClass.FindCode("Select right(max(LdgCode),5) from mLedger", "mLedger");
                int x = System.Convert.ToInt32(a) - 10000;
                string[] groupname1 = new string[x];
                SQL = " Select AcgCode, GroupName from mAcGroup Where UnderGroup = '" + SqlText(rowGroup) + "' and GroupName Not IN  ('REVENUE','SALES','PURCHASE','DIRECT INCOME','INDIRECT INCOME','DIRECT EXPENSE','INDIRECT EXPENSE','PROFIT & LOSS A/c') And UnderGroup Not IN  ('REVENUE','SALES','PURCHASE','DIRECT INCOME','INDIRECT INCOME','DIRECT EXPENSE','INDIRECT EXPENSE','PROFIT & LOSS A/c') ";
                DataTable dt = SelectionQuery(SQL);

                DateTime minFinDate = System.Convert.ToDateTime(GeneralClass.FindCode("Select MIN(StartDate) from mFinYear Where CompId='" + GeneralClass.CompID + "' ", "mFinYear"));

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string strAcgCode = dt.Rows[i][1].ToString();

                    List<string> lstInput = this.MakeGrpList(strAcgCode);
                    string[] strInput = new string[50];

                    strInput = lstInput.ToArray();

                    decimal groupDr = 0, groupCr = 0;
                    for (int j = 0; j < lstInput.Count; j++)
                    {
                        if (strInput[j] != null)
                        {
                            if (strInput[j] != "ACG10009")
                            {
                                decimal DrTotal = 0, CrTotal = 0;
                                // Check group name if whether it is of Profit & Loss group 
                                string subGroupName = (from d in dtAcGrp.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() select d["GroupName"].ToString()).First();
                                // If not, calculate group total
                                if ((subGroupName != "DIRECT INCOME") && (subGroupName != "INDIRECT INCOME") && (subGroupName != "DIRECT EXPENSE") && (subGroupName != "INDIRECT EXPENSE") && (subGroupName != "SALES") && (subGroupName != "PURCHASE") && (subGroupName != "LOCAL PURCHASE") && (subGroupName != "CENTRAL PURCHASE"))
                                {
                                        // Here the summing window follows the company's current
                                        // financial-year start, not the From picker used by
                                        // fillGroups.
                                        if (GeneralClass.FinYrSt == minFinDate)
                                        {
                                            try
                                            {
                                                DrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlsTotal"])).Sum();
                                            }
                                            catch (Exception Exp) { }
                                            try
                                            {
                                                CrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlpTotal"])).Sum();
                                            }
                                            catch (Exception Exp) { }
                                        }
                                        else
                                        {
                                            if ((subGroupName != "PROFIT & LOSS A/c"))
                                            {
                                                try
                                                {
                                                    DrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(minFinDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlsTotal"])).Sum();
                                                }
                                                catch (Exception Exp) { }
                                                try
                                                {
                                                    CrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(minFinDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlpTotal"])).Sum();
                                                }
                                                catch (Exception Exp) { }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    DrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(minFinDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(StDate).AddDays(-1) select Convert.ToDecimal(d["PlsTotal"])).Sum();
                                                }
                                                catch (Exception Exp) { }
                                                try
                                                {
                                                    CrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(minFinDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(StDate).AddDays(-1) select Convert.ToDecimal(d["PlpTotal"])).Sum();
                                                }
                                                catch (Exception Exp) { }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            DrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlsTotal"])).Sum();
                                        }
                                        catch (Exception Exp) { }
                                        try
                                        {
                                            CrTotal = (from d in dtVParLed3.AsEnumerable() where d["AcgCode"].ToString() == strInput[j].ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlpTotal"])).Sum();
                                        }
                                        catch (Exception Exp) { }
                                    }
                                    groupDr += DrTotal;
                                    groupCr += CrTotal;
                                }
                                else
                                {
                                    // Computes on-hand quantity per product up to the To date,
                                    // keeping only products with positive stock. Its Amount column
                                    // is not used; each quantity is priced from the next query
                                    // instead.
                                    SQL = " Select Product, Unit, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as Stock, AVG(PrdlCost) as Rate,  ((SUM(PrdlPurQty)-SUM(PrdlSaleQty))*AVG(PrdlCost)) as Amount,PrdCode from tProductLedger join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode   Where tProductLedger.CompId='" + GeneralClass.CompID + "' and PrdlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  Group by Product,PackSize,Unit,PrdCode  having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) >0 Order By Product ";
                                    DataTable dtStk = GeneralClass.SelectionQuery(SQL);

                                    // Average cost per product is taken only from purchase,
                                    // opening stock and stock receive entries up to the To date.
                                    // These rates price the on-hand quantities.
                                    SQL = " Select PrdlPrdCode, AVG(PrdlCost) as Rate from tProductLedger Where tProductLedger.CompId='" + GeneralClass.CompID + "' and  PrdlTranType IN ('Purchase','Opening Stock','Stock Receive') and PrdlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Group By PrdlPrdCode  having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) >0  Order By PrdlPrdCode ";
                                    DataTable dtRate = GeneralClass.SelectionQuery(SQL);
                                    decimal BQty = 0;
                                    decimal Rate = 0, TAmt = 0;
                                    foreach (DataRow r in dtStk.AsEnumerable())
                                    {
                                        BQty = Convert.ToDecimal(r[3]);
                                        try
                                        {
                                            // First throws when a product has no purchase-type
                                            // rate, and the catch then prices it at 0. For
                                            // example, 10 units at a rate of 25 add 250.
                                            Rate = (from d in dtRate.AsEnumerable() where d["PrdlPrdCode"].ToString() == r[6].ToString() select Convert.ToDecimal(d["Rate"])).First();
                                        }
                                        catch (Exception Exp) { Rate = 0; }

                                        TAmt +=(BQty*Rate);
                                    }


                                    groupDr += TAmt;

                                    groupDr = System.Math.Round(groupDr, 2);
                                }
                            }
                        }
                        // Each child group becomes an indented "-->" row inserted at position
                        // rwno. The same net-balance and white-zero rules as fillGroups apply.
                        if (cbFormatType.SelectedIndex == 2)
                        {
                            // Inserting with an empty value array adds a blank row whose cells are
                            // then filled by position.
                            dgvDetail.Rows.Insert(rwno, new String[] { });
                            dgvDetail.Rows[rwno].Cells[0].Value = "  -->" + dt.Rows[i][1].ToString();
                            if (groupDr >= groupCr)
                            {
                                dgvDetail.Rows[rwno].Cells[2].Value = groupDr - groupCr;
                                dgvDetail.Rows[rwno].Cells[1].Value = 0.0;
                                dgvDetail.Rows[rwno].Cells[1].Style.ForeColor = Color.White;
                                if (groupDr - groupCr == 0)
                                    dgvDetail.Rows[rwno].Cells[2].Style.ForeColor = Color.White;
                            }
                            else
                            {
                                dgvDetail.Rows[rwno].Cells[2].Value = 0.0;
                                dgvDetail.Rows[rwno].Cells[2].Style.ForeColor = Color.White;
                                dgvDetail.Rows[rwno].Cells[1].Value = groupCr - groupDr;
                            }
                            rwno += 1;
                            // Inserting at or above the current row pushes it down one place, so p
                            // is advanced to keep pointing at the same group row.
                            p++;
                        }
                }
                // Party rows for the row's group are appended at the bottom of the grid, with the
                // same selection and window rules as in fillGroups.
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName = '" + SqlText(rowGroup) + "' Order By Party ";
                DataTable dtGroupParties = SelectionQuery(SQL);

                for (int i = 0; i < dtGroupParties.Rows.Count; i++)
                {
                    string partyLdgCode = (from d in dtParties.AsEnumerable() where d["Party"].ToString() == dtGroupParties.Rows[i][0].ToString() select d["LdgCode"].ToString()).First();

                    decimal Dr = 0, Cr = 0;
                    if (rowGroup != "DIRECT INCOME" && rowGroup != "INDIRECT INCOME" && rowGroup != "DIRECT EXPENSE" && rowGroup != "INDIRECT EXPENSE" && rowGroup != "SALES" && rowGroup != "PURCHASE" && rowGroup != "LOCAL PURCHASE" && rowGroup != "CENTRAL PURCHASE")
                    {
                        if (GeneralClass.FinYrSt == minFinDate)
                        {
                            try
                            {
                                Dr = (from d in dtVParLed3.AsEnumerable() where d["PlLdgCode"].ToString() == partyLdgCode.ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlsTotal"])).Sum();
                            }
                            catch (Exception Exp) { }
                            try
                            {
                                Cr = (from d in dtVParLed3.AsEnumerable() where d["PlLdgCode"].ToString() == partyLdgCode.ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlpTotal"])).Sum();
                            }
                            catch (Exception Exp) { }
                        }
                        else
                        {
                            try
                            {
                                Dr = (from d in dtVParLed3.AsEnumerable() where d["PlLdgCode"].ToString() == partyLdgCode.ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(minFinDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlsTotal"])).Sum();
                            }
                            catch (Exception Exp) { }
                            try
                            {
                                Cr = (from d in dtVParLed3.AsEnumerable() where d["PlLdgCode"].ToString() == partyLdgCode.ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(minFinDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlpTotal"])).Sum();
                            }
                            catch (Exception Exp) { }
                        }
                    }
                    else
                    {
                        try
                        {
                            Dr = (from d in dtVParLed3.AsEnumerable() where d["PlLdgCode"].ToString() == partyLdgCode.ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlsTotal"])).Sum();
                        }
                        catch (Exception Exp) { }
                        try
                        {
                            Cr = (from d in dtVParLed3.AsEnumerable() where d["PlLdgCode"].ToString() == partyLdgCode.ToString() && Convert.ToDateTime(d["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(d["PlTranDate"]) <= Convert.ToDateTime(EndDate) select Convert.ToDecimal(d["PlpTotal"])).Sum();
                        }
                        catch (Exception Exp) { }
                    }

                    if (Dr != 0 || Cr != 0)
                    {
                        if (Dr != Cr)
                        {
                            dgvDetail.Rows.Add();
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[0].Value = dtGroupParties.Rows[i][0].ToString();
                            if (cbFormatType.SelectedIndex == 0 || cbFormatType.SelectedIndex == 2)
                                dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[3].Value = dtGroupParties.Rows[i][1].ToString();
                            else
                                dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[4].Value = dtGroupParties.Rows[i][1].ToString();
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[1].Value = 0.0;
                            if (cbFormatType.SelectedIndex == 0 || cbFormatType.SelectedIndex == 2)
                                dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[2].Value = 0.0;
                            else
                                dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[3].Value = 0.0;
                            if (Dr >= Cr)
                            {
                                if (cbFormatType.SelectedIndex == 0 || cbFormatType.SelectedIndex == 2)
                                    dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[2].Value = Dr - Cr;
                                else
                                    dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[3].Value = Dr - Cr;
                            }
                            else if (Cr > Dr)
                            {
                                if (cbFormatType.SelectedIndex == 0 || cbFormatType.SelectedIndex == 2)
                                    dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[2].Value = Cr - Dr;
                                else
                                    dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[3].Value = Cr - Dr;
                            }
                        }
                    }
                }

                // The totals are rebuilt from the whole grid after each processed row, so the
                // boxes show the state after the last row.
                decimal drTotal = 0, crTotal = 0;
                for (int i = 0; i < dgvDetail.Rows.Count; i++)
                {
                    drTotal += Convert.ToDecimal(dgvDetail.Rows[i].Cells[1].Value);
                    if (cbFormatType.SelectedIndex == 0 || cbFormatType.SelectedIndex == 2)
                        crTotal += Convert.ToDecimal(dgvDetail.Rows[i].Cells[2].Value);
                    else
                    {
                        crTotal += Convert.ToDecimal(dgvDetail.Rows[i].Cells[3].Value);
                    }
                }
                txtTotalDr.Text = drTotal.ToString();
                txtTotalCr.Text = crTotal.ToString();



            }
        }

        /// <summary>
        /// Resets all paging state before a print job, so a second Print call starts again from the
        /// first row with new column metrics. The total grid width sums every column, hidden ones
        /// included.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            try
            {
                // Right alignment with vertical centering and ellipsis trimming is the starting
                // format. PrintPage changes the alignment per header and per cell.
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
                foreach (DataGridViewColumn dgvGridCol in dgvDetail.Columns)
                {
                    iTotalWidth += dgvGridCol.Width ;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Draws the grid rows that fit on one page and sets HasMorePages when rows remain. iRow
        /// lives in a field, so the next call for the following page resumes at the first row that
        /// did not fit. Column positions are computed once, on the first page, and reused on later
        /// pages.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                int iLeftMargin = e.MarginBounds.Left;
                int iTopMargin = e.MarginBounds.Top;
                bool bMorePagesToPrint = false;
                int iTmpWidth = 0;

                if (bFirstPage)
                {
                    foreach (DataGridViewColumn GridCol in dgvDetail.Columns)
                    {
                        // The width expression reduces to the column width times the margin width
                        // divided by the total grid width, floored. For example, a 450-wide column
                        // in a 900-wide grid on a 600-wide printable area prints 300 wide.
                        iTmpWidth = (int)(Math.Floor((double)((double)GridCol.Width / (double)iTotalWidth * (double)iTotalWidth * ((double)e.MarginBounds.Width / (double)iTotalWidth))));

                        // The header height is overwritten for each column, so it ends up measured
                        // from the last column's header text plus 11.
                        iHeaderHeight = (int)(e.Graphics.MeasureString(GridCol.HeaderText, GridCol.InheritedStyle.Font, iTmpWidth).Height) + 11;

                        arrColumnLefts.Add(iLeftMargin);
                        arrColumnWidths.Add(iTmpWidth);
                        iLeftMargin += iTmpWidth;
                    }
                }
                while (iRow <= dgvDetail.Rows.Count - 1)
                {
                    DataGridViewRow GridRow = dgvDetail.Rows[iRow];
                    iCellHeight = GridRow.Height + 5;
                    int iCount = 0;

                    // A row that would reach the bottom margin is not drawn. Flags are set so the
                    // next page repeats the title and column headers and starts at this same row.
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
                            // Draw Header
                            Font newFont = new Font("Verdana", 11);
                            // The period title is drawn just above the top margin. The company
                            // name below is placed 20 units higher, so it prints above the title.
                            e.Graphics.DrawString("Balance Sheet (From " + this.dtpBillsFrom.Value.ToString("dd/MM/yyyy") + " To " + this.dtpBillsTo.Value.ToString("dd/MM/yyyy") + ")", new Font(newFont, FontStyle.Bold), System.Drawing.Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top - e.Graphics.MeasureString("Balance Sheet", new Font(newFont, FontStyle.Bold), e.MarginBounds.Width).Height - 2);
                            newFont = new Font("Verdana", 12);
                            e.Graphics.DrawString(GeneralClass.CompNameMain, new Font(newFont, FontStyle.Bold), System.Drawing.Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top - e.Graphics.MeasureString("Balance Sheet", new Font(newFont, FontStyle.Bold), e.MarginBounds.Width).Height - 22);

                            iTopMargin = e.MarginBounds.Top;

                            // Stopping one short of the column count leaves out the last column,
                            // which is the hidden ledger-code column in every format.
                            for (int i1 = 0; i1 < dgvDetail.Columns.Count -1; i1++)
                            {
                                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight));

                                e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight));
                                strFormat.Alignment = StringAlignment.Center;
                                e.Graphics.DrawString(dgvDetail.Columns[i1].HeaderText, dgvDetail.Columns[i1].InheritedStyle.Font,
                                                        new SolidBrush(dgvDetail.Columns[i1].InheritedStyle.ForeColor),
                                                        new RectangleF((int)arrColumnLefts[iCount], iTopMargin,
                                                        (int)arrColumnWidths[iCount], iHeaderHeight), strFormat);
                                iCount++;
                            }
                            bNewPage = false;
                            iTopMargin += iHeaderHeight;
                        }
                        iCount = 0;
                        // Draw Columns Contents
                        for (int j1 = 0; j1 < GridRow.Cells.Count -1 ; j1++)
                        {
                            if (GridRow.Cells[j1].Value != null)
                            {
                                // Only decimal and int values are right-aligned. The 0.0
                                // placeholders are doubles, so they are left-aligned. Text is
                                // drawn with each cell's inherited fore colour, so the whitened
                                // zero cells are also invisible on paper.
                                if (typeof(decimal) == GridRow.Cells[j1].Value.GetType())
                                    strFormat.Alignment = StringAlignment.Far;
                                else
								{
                                    if (typeof(int) == GridRow.Cells[j1].Value.GetType())
                                        strFormat.Alignment = StringAlignment.Far;
                                    else
                                        strFormat.Alignment = StringAlignment.Near;
								}
                                //For Balance Sheet alone we need to set FontSize as 7
                                Font newFont = new Font("Verdana", 7);
                                e.Graphics.DrawString(GridRow.Cells[j1].Value.ToString(), newFont,
                                                new SolidBrush(GridRow.Cells[j1].InheritedStyle.ForeColor),
                                                new RectangleF((int)arrColumnLefts[iCount], (float)iTopMargin,
                                                (int)arrColumnWidths[iCount], (float)iCellHeight), strFormat);
                            }
                            
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount], iTopMargin,
                                         (int)arrColumnWidths[iCount], iCellHeight));
                            iCount++;
                        }
                    }
                    iRow++;
                    // The next row is placed directly below by adding this row's height, which is
                    // the grid row height plus 5.
                    iTopMargin += iCellHeight;
                }

                // Leaving HasMorePages true makes the print system call this handler again for
                // another page. False ends the job.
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
    }
}
