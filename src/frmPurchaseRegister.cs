/*
 * Shows a purchase register: twelve monthly debit and credit totals for the "Purchase" account
 * group and every group beneath it, with drill-down on double-click. RefreshForm caches account
 * groups, ledgers and ledger transactions in three DataTables, fills the company header and calls
 * SHOW, which checks user rights and builds the monthly grid through fillTaxLedger.
 * Double-clicking a month calls fillFirstGrid, which sets the shared StDate/EndDate range and
 * lists Purchase's sub-groups and ledgers through fillGroups. Later double-clicks go through
 * fillLastGrid, either one group deeper or into a frmPartyLedger form. The link labels act as a
 * breadcrumb whose visibility picks the next drill step, and PRINT either stages the grid in
 * rSaleReg for a report form or paints it page by page through printDocument1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Collections;

namespace DRATAVIO
{
    public partial class frmPurchaseRegister : Form, ICommon
    {
        /// <summary>
        /// Names parallel to groupCodes at the same index, written by fillTaxLedger and
        /// AddChildGroups. Slot 0, the main group, gets no name, and the array has a fixed 500
        /// slots.
        /// </summary>
        private string[] groupname = new string[500];
        /// <summary>
        /// Next free slot in groupCodes and groupname. fillTaxLedger and the recursive
        /// AddChildGroups share it, so each recursion level appends after whatever its callers
        /// already added.
        /// </summary>
        private int groupCount = 0;
        // Store Sql command ..........
        private string SQL = string.Empty;

        // Create the DataTable instance .... 
        DataTable dtAcGroups = null;
        /// <summary>
        /// Party-to-LdgCode lookup used by fillGroups. It is loaded after SHOW in RefreshForm, so
        /// the first monthly grid is built without it.
        /// </summary>
        DataTable dtParties = null;
        /// <summary>
        /// Transaction rows for the current company, each tagged with its ledger's AcgCode.
        /// fillGroups sums them in memory, by group code or ledger code, within StDate..EndDate.
        /// </summary>
        DataTable dtVParLed3 = null;

        /// <summary>
        /// Only builds the controls. Data is loaded later by the Load handler through RefreshForm.
        /// </summary>
        public frmPurchaseRegister()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maps the shared ICommon shortcut keys onto this form's methods.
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

            // A handled key returns true, so it is not passed on to the focused control; any other
            // key falls through to the base handler above.
            return true;
        }

        /// <summary>
        /// Places the form at a fixed offset inside its parent and then loads all data.
        /// </summary>
        private void frmPurchaseRegister_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// Runs a select on the shared GeneralClass connection. The adapter names its first result
        /// table "Table"; the lookup by "table" still finds it, because DataSet table names are
        /// matched without case when only one table matches.
        /// </summary>
        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand DataCmd = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter DataAdapt = new OleDbDataAdapter(DataCmd);
            DataSet DataSetObj = new DataSet();
            DataAdapt.Fill(DataSetObj);
            DataTable DataTableObj = new DataTable();
            DataTableObj = DataSetObj.Tables["table"];
            return (DataTableObj);
        }

        /// <summary>
        /// Executes a non-query statement on the shared connection. Nothing is returned, and any
        /// database error propagates to the caller.
        /// </summary>
        private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand SelectCmd = new OleDbCommand(SQL1);
            SelectCmd.Connection = GeneralClass.con;
            SelectCmd.CommandType = CommandType.Text;
            SelectCmd.ExecuteNonQuery();
        }

        // Escapes a value for use inside a quoted SQL text literal
        private static string SqlText(object value)
        {
            // Doubles each single quote so the value can sit inside '...' in SQL text; for example
            // it's becomes it''s. A null value becomes an empty string through Convert.ToString.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Reloads every cached table and rebuilds the monthly view.
        /// </summary>
        public void RefreshForm()
        {
            SQL = " Select AcgCode, GroupName, UnderGroup from mAcGroup ";
            // Must run before SHOW: fillTaxLedger bounds its inner loop by dtAcGroups.Rows.Count,
            // and MakeGrpList reads group names and parents from this table.
            dtAcGroups = GeneralClass.SelectionQuery(SQL);

            SHOW();

            // Hiding every drill link returns the double-click handler to its first step, the
            // month level. SHOW has just made linkLblPurchase visible.
            linkLblGroups.Visible = false;
            linkLblSubGroups.Visible = false;
            linkLblLedger.Visible = false;
            linkLblMonth.Visible = false;

            SQL = " Select cName, cAddress, cAddress2 from Company where CompId='" + SqlText(GeneralClass.CompID) + "' ";

            DataTable dt = SelectionQuery(SQL);
            // Requires a Company row for GeneralClass.CompID; an empty result throws here, after
            // the grid has already been built.
            lblName.Text = dt.Rows[0][0].ToString();
            lblAddress.Text = dt.Rows[0][1].ToString();
            lblAddress2.Text = dt.Rows[0][2].ToString();

            // Maps every ledger to its group. fillGroups uses it to turn a party name into a
            // LdgCode.
            SQL = " Select LdgCode, Party, GroupName, mLedger.AcgCode as AcgCode, UnderGroup " +
                    " From mLedger Join mAcGroup on mLedger.AcgCode=mAcGroup.AcgCode Order By Party ";

            // SQL Query to fetch party data ....
            dtParties = GeneralClass.SelectionQuery(SQL);

            // The joins keep only transactions whose ledger belongs to a known group. They also
            // carry AcgCode along, so group totals can be taken from this table without further
            // queries.
            SQL = " Select PLLdgCode, PLTranDate, PLsTotal, PLpTotal, mLedger.AcgCode as AcgCode " +
                    " from V_ParLed3 Join mLedger on V_ParLed3.PLLdgCode=mLedger.LdgCode " +
                    " Join mAcGroup on mLedger.AcgCode=mAcGroup.AcgCode " +
                    " Where V_ParLed3.CompId='" + SqlText(GeneralClass.CompID) + "' Order By PLLdgCode ";

            // SQL Query to fetch data ....
            dtVParLed3 = GeneralClass.SelectionQuery(SQL);
        }
        /// <summary>
        /// Pre-order list of group codes: the main group in slot 0, then each child followed by its
        /// descendants. Rebuilt on every fillTaxLedger call.
        /// </summary>
        private string[] groupCodes;
        /// <summary>
        /// SAVE, MODIFY and DELETE exist for the ICommon shortcut keys; on this read-only report
        /// they only show a warning.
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

        /// <summary>
        /// Ctrl+X closes the form through this method.
        /// </summary>
        public void CLOSE()
        {
            this.Close();
        }

        /// <summary>
        /// Empty body, so Ctrl+L does nothing on this form.
        /// </summary>
        public void LIST()
        {
        }

        /// <summary>
        /// Checks rights and then rebuilds the monthly grid. Any exception, including a rights
        /// failure, is shown in a message box and leaves the grid as it was.
        /// </summary>
        public void SHOW()
        {
            try
            {
                 
                // The user name is trimmed and upper-cased, so any casing of ADMIN skips the
                // rights check.
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow dr = null;
                    try
                    {
                        // Single throws when there is no row, or more than one row, for this form.
                        // The catch shows "User Rights Not Set" and leaves dr null, which then
                        // throws "Please Set User Rights", so the user sees two messages.
                        dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("User Rights Not Set", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (dr != null)
                    {
                        // OpShow false throws to the outer catch, so an unauthorised user gets a
                        // message and no grid.
                        if (!Convert.ToBoolean(dr["OpShow"]))
                            throw new Exception("You Are Not Authorised To Use This Option");
                    }
                    else
                        throw new Exception("Please Set User Rights");
                }      

                // ClearGrid first removes the old columns; fillTaxLedger then builds the five
                // monthly columns.
                ClearGrid();
                fillTaxLedger("Purchase");
                linkLblPurchase.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the current grid into rSaleReg and then previews or prints it. The table is
        /// emptied first, so only the last printed register is kept.
        /// </summary>
        public void PRINT()
        {
            SQL = " Delete from rSaleReg ";
            GeneralClass.InsUpDeleCall(SQL);
            
           
            // Copies whichever view is on screen: the monthly grid, or a fillGroups grid whose
            // hidden cell 4 holds a LdgCode. Each row gets the fixed tag, company, financial year
            // and a 1-based sequence number.
            for (int I = 0; I < dgvDetail.Rows.Count; I++)
            {
                // Debit and credit are inserted unquoted as numbers; an empty cell goes in as 0 and
                // an empty text cell as ''.
                SQL = " Insert Into rSaleReg Values ('PURCHASE REGISTER', '" + SqlText(GeneralClass.CompID) + "', '" + SqlText(GeneralClass.FnYrCode) + "', " + (I + 1) + 
                   ",  '" + SqlText(dgvDetail.Rows[I].Cells[0].Value) + "', " + Convert.ToDecimal(dgvDetail.Rows[I].Cells[1].Value) + "," + Convert.ToDecimal(dgvDetail.Rows[I].Cells[2].Value) 
                   +  ",  '" + SqlText(dgvDetail.Rows[I].Cells[3].Value) +"', '" + SqlText(dgvDetail.Rows[I].Cells[4].Value) + "' )";
                
                // Each row is a separate statement on the shared connection. A failure part way
                // through leaves rSaleReg partly filled and ends PRINT without showing anything.
                GeneralClass.InsUpDeleCall(SQL);
            }
            CrystalDecisions.CrystalReports.Engine.Database rd1;

            CrystalDecisions.CrystalReports.Engine.Tables rTables;

            CrystalDecisions.Shared.ConnectionInfo ConnInfo = new CrystalDecisions.Shared.ConnectionInfo();
            ConnInfo.ServerName = GeneralClass.ServerNameReport;
            ConnInfo.DatabaseName = GeneralClass.DataBaseName;
            ConnInfo.UserID = GeneralClass.DataBaseUser;
            ConnInfo.Password = GeneralClass.DataBasePassword;

            // Yes opens the report form and No prints the grid directly. Cancel shows nothing,
            // although rSaleReg has already been refilled.
            DialogResult dlgResult = MessageBox.Show("Select Yes For Preview OR No For Direct Print !!", "Confirmation",
                   MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (dlgResult == DialogResult.No)
            {
                PrintDialog printDialog = new PrintDialog();
                printDialog.Document = printDocument1;
                // UseEXDialog set to true selects the newer Windows print dialog style.
                printDialog.UseEXDialog = true;

                //Get the document
                if (DialogResult.OK == printDialog.ShowDialog())
                {
                    printDocument1.DocumentName = "Purchase Register";
                    // Print raises BeginPrint once, then PrintPage once per page until
                    // HasMorePages is false.
                    printDocument1.Print();
                }
            }
            else if (dlgResult == DialogResult.Yes)
            {
                // The report name reaches RptMasters through a shared GeneralClass field rather
                // than through an argument.
                GeneralClass.RepVoucName = "Purchase Register Ac";                
                RptMasters frm = new RptMasters();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
        }
        
        /// <summary>
        /// Builds the twelve-month view for group s1. Each row gets the Debit and Credit sums of s1
        /// and all its descendant groups for that month, the Monthly net (Debit minus Credit), and
        /// a running Balance from the first month.
        /// </summary>
        public void fillTaxLedger(string s1)            // puting codes in arraylist
        {            
            dgvDetail.Rows.Clear();
            dgvDetail.Columns.Clear();
            dgvDetail.Columns.Add("Particulars", "Particulars");
            dgvDetail.Columns.Add("Debit", "Debit");
            dgvDetail.Columns.Add("Credit", "Credit");
            dgvDetail.Columns.Add("Balance", "Balance");
            dgvDetail.Columns.Add("Monthly", "Monthly");

            // Alignment    
            this.dgvDetail.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvDetail.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Size
            dgvDetail.Columns[0].Width = 125;
            dgvDetail.Columns[1].Width = 145;
            dgvDetail.Columns[2].Width = 145;
            dgvDetail.Columns[3].Width = 192;
            dgvDetail.Columns[4].Width = 195;
                        
            // Rows 0-11 are labelled "MMM, yyyy" from GeneralClass.FinYrSt. fillFirstGrid later
            // parses this label back into a date.
            for (int i = 0; i < 12; i++)
            {
                dgvDetail.Rows.Add();
                // The first nine rows use the start year and the last three use the next year;
                // with start year Y, row 8 is labelled with Y and row 9 with Y+1.
                if (i < 9)
                    dgvDetail.Rows[i].Cells[0].Value = GeneralClass.FinYrSt.AddMonths(i).ToString("MMM") + ", " + GeneralClass.FinYrSt.Year;
                else
                    dgvDetail.Rows[i].Cells[0].Value = GeneralClass.FinYrSt.AddMonths(i).ToString("MMM") + ", " + (GeneralClass.FinYrSt.Year + 1);
            }

            // groupCount and groupCodes are reset here, so each call rebuilds the code list from scratch.
            decimal gTotal = 0;    
            groupCount = 0;
            groupCodes = new System.String[500];

            // For main account
            groupCodes[groupCount] = GeneralClass.FindCode("Select AcgCode from mAcGroup where GroupName='" + SqlText(s1) + "'", "mAcGroup");
            groupCount++;

            // Fill Arr[] array of respective account. First fill Sub Group A/Cs & then using recursive function fill Sub account of all Sub A/Cs
            SQL = " Select AcgCode, GroupName from mAcGroup where UnderGroup = '" + SqlText(s1) + "' ";
            // Direct children of s1 are matched by name in UnderGroup. Each child's code is
            // appended, followed by its whole subtree through AddChildGroups. Example: Purchase
            // with children A (which has child A1) and B gives groupCodes [Purchase, A, A1, B] and
            // groupCount 4.
            DataTable dt1 = SelectionQuery(SQL);
            int index = 0;

            if (dt1.Rows.Count > 0)
            {
                while (index < dt1.Rows.Count)
                {
                    groupCodes[groupCount] = dt1.Rows[index][0].ToString();
                    groupname[groupCount] = dt1.Rows[index][1].ToString();
                    groupCount++;
                    AddChildGroups(dt1.Rows[index][1].ToString());
                    index++;
                }
            }

            string vartable = GeneralClass.FindCode("Select right(max(LdgCode),5) from mLedger", "mLedger");            
            int limit = (vartable == "" ? 10000 : Convert.ToInt32(vartable)) - 10000;   // no ledger yet: none

            decimal debitTotal = 0;
            decimal creditTotal = 0;

            // One pass per grid row. Each pass queries the database once per stored group code.
            for (int h = 0; h < 12; h++)
            {
                DateTime dt;

                dt = GeneralClass.FinYrSt.AddMonths(h);
                string M = dt.ToString("MMM");
                // Dates are built as unpadded "year-month-day" text, for example month 4 gives
                // "Y-4-1". These strings go into the SQL below and are parsed again by fillGroups
                // and fillLastGrid.
                StDate = dt.Year + "-" + dt.Month + "-" + 1;                
                // For the first nine rows the month end comes from dt itself; for example February
                // uses DaysInMonth, giving 28 or 29.
                if (h < 9)
                {
                    int days = Convert.ToInt32(DateTime.DaysInMonth(dt.Year, dt.Month));
                    EndDate = dt.Year + "-" + dt.Month + "-" + days;
                }
                else
                {
                    // For rows 9-11 the end month is fixed at h - 8, so h = 9, 10 and 11 end in
                    // months 1, 2 and 3 of dt.Year. DaysInMonth is computed for that same month.
                    int days = Convert.ToInt32(DateTime.DaysInMonth(dt.Year, h - 8));
                    EndDate = dt.Year + "-" + (h - 8) + "-" + days;
                }                

                // Debit and credit totals restart for each month. The inner loop then accumulates
                // every group code in groupCodes.
                debitTotal = 0;
                creditTotal = 0;

                // The loop is bounded by the number of account groups, not by groupCount. Unused slots in
                // groupCodes are null and are skipped.
                for (int j = 0; j < dtAcGroups.Rows.Count; j++)
                {
                    if (groupCodes[j] != null)
                    {
                        // One query per group code and month. Sum without GROUP BY always returns
                        // one row, which holds DBNull when no transaction matches.
                        SQL = " Select Distinct Sum(PlsTotal) as Debit,sum(PlpTotal) as Credit from V_ParLed3 "
                        + " join V_ParMas on V_ParLed3.PLLdgCode=V_ParMas.LdgCode " +
                            @" join mAcGroup on mAcGroup.GroupName=V_ParMas.GroupName where AcgCode = '" + SqlText(groupCodes[j]) + "' and PLTranDate between '" + StDate + "'  and '" + EndDate + "' and V_ParLed3.CompId='" + SqlText(GeneralClass.CompID) + "' ";
                        
                        DataTable DataTableObj = SelectionQuery(SQL);

                        // The DBNull checks let a month with no transactions add nothing instead
                        // of failing in Convert.ToDecimal.
                        if (DataTableObj.Rows[0][0] is DBNull ==false)
                            debitTotal += Convert.ToDecimal(DataTableObj.Rows[0][0]);
                        
                        if (DataTableObj.Rows[0][1] is DBNull==false)
                            creditTotal += Convert.ToDecimal(DataTableObj.Rows[0][1]);
                    }

                    // These cells are rewritten after each group code, so they hold running sums;
                    // they are final only after the last j. Example: debit 500 and credit 200 give
                    // Monthly "300 Dr"; debit 100 and credit 250 give "-150 Cr", with the sign
                    // kept.
                    dgvDetail.Rows[h].Cells[1].Value = debitTotal.ToString();
                    dgvDetail.Rows[h].Cells[2].Value = creditTotal.ToString();

                    var TotalInt= Convert.ToDecimal(dgvDetail.Rows[h].Cells[1].Value) - Convert.ToDecimal(dgvDetail.Rows[h].Cells[2].Value);
                    if (TotalInt >= 0)
                        dgvDetail.Rows[h].Cells[4].Value = (TotalInt) + " Dr".ToString();
                    else
                        dgvDetail.Rows[h].Cells[4].Value = (TotalInt) + " Cr".ToString();
                }

                // gTotal carries across months, so Balance is cumulative. Monthly +300 followed by
                // −150 gives "300 Dr" and then "150 Dr".
                gTotal += Convert.ToDecimal(dgvDetail.Rows[h].Cells[1].Value);
                gTotal -= Convert.ToDecimal(dgvDetail.Rows[h].Cells[2].Value);

                if (gTotal >= 0)
                    dgvDetail.Rows[h].Cells[3].Value = (gTotal) + " Dr".ToString();
                else
                    dgvDetail.Rows[h].Cells[3].Value = (gTotal) + " Cr".ToString();
            }

            // The Debit and Credit cells hold decimal text, which Convert.ToDecimal parses with
            // the current culture.
            decimal Total1 = 0, Total2 = 0;
            for (int i = 0; i < dgvDetail.Rows.Count; i++)
            {
                Total1 += Convert.ToDecimal(dgvDetail.Rows[i].Cells[1].Value);
                Total2 += Convert.ToDecimal(dgvDetail.Rows[i].Cells[2].Value);
            }

            txtTotalDr.Text = Total1.ToString();
            txtTotalCr.Text = Total2.ToString();

            // Puts the totals back under the monthly Debit and Credit columns; fillGroups moves
            // them to suit its wider columns.
            txtTotalDr.Location = new System.Drawing.Point(153, 508);
            txtTotalCr.Location = new System.Drawing.Point(297, 508);
        }
        
        /// <summary>
        /// Depth-first recursion that appends each child group's code to groupCodes at the shared index groupCount.
        /// More than 500 codes in total would overflow groupCodes. A cycle in UnderGroup would recurse
        /// without end.
        /// </summary>
        private void AddChildGroups(string j)
        {
            // Matches children by the parent's name in UnderGroup and overwrites the shared SQL
            // field on every level of the recursion.
            SQL = " Select AcgCode, GroupName from mAcGroup where UnderGroup = '" + SqlText(j) + "' ";
            DataTable dt1 = SelectionQuery(SQL);
            int index = 0;

            if (dt1.Rows.Count > 0)
            {
                while (index < dt1.Rows.Count)
                {
                    groupCodes[groupCount] = dt1.Rows[index][0].ToString();
                    groupname[groupCount] = dt1.Rows[index][1].ToString();
                    groupCount++;
                    AddChildGroups(dt1.Rows[index][1].ToString());
                    index++;
                }
            }                        
        }

        /// <summary>
        /// The link labels' visibility acts as a small state machine. With the month link hidden, a
        /// double-click opens a month. With the month shown and neither the groups nor the ledger
        /// link visible, the clicked row fills the groups link. When the groups and sub-groups
        /// links are both visible, it fills the sub-groups link; otherwise it fills the ledger
        /// link.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The key is the text of the selected row's first cell: a "MMM, yyyy" label in the
            // monthly view, or a group or party name after drilling. A null cell throws here.
            GrpLdgName = dgvDetail.CurrentRow.Cells[0].Value.ToString();

            // Facility to go back after visit the detail

            if (!linkLblMonth.Visible)
            {
                string linkValue = fillFirstGrid(GrpLdgName);
                linkLblMonth.Visible = true;
                linkLblMonth.Text = linkValue;                
            }           
            else if (linkLblPurchase.Visible && !linkLblGroups.Visible && !linkLblLedger.Visible)
            {
                string linkValue = fillLastGrid(GrpLdgName);
                
                linkLblGroups.Visible = true;
                linkLblGroups.Text = linkValue;
            }
            else if (linkLblPurchase.Visible && linkLblGroups.Visible && linkLblSubGroups.Visible)
            {                
                string linkValue = fillLastGrid(GrpLdgName);
                
                linkLblSubGroups.Visible = true;
                linkLblSubGroups.Text = linkValue;
            }
            else
            {
                string linkValue = fillLastGrid(GrpLdgName);

                linkLblLedger.Visible = true;
                linkLblLedger.Text = linkValue;
            }
        }

        /// <summary>
        /// Turns a month label into that whole month's range and lists the contents of Purchase for
        /// it. Example: "Jan, Y" gives StDate "Y-1-1" and EndDate "Y-1-31".
        /// </summary>
        private string fillFirstGrid(string s2)
        {            
            // Fill Months
            MonYr = s2;

            // Convert.ToDateTime parses the label with the current culture and defaults the day to
            // 1.
            DateTime s = Convert.ToDateTime(MonYr);
            int month = s.Month;
            int days = Convert.ToInt32(System.DateTime.DaysInMonth(s.Year, s.Month));                 

            StDate = s.Year + "-" + s.Month + "-" + 1;
            EndDate = s.Year + "-" + s.Month + "-" + days;
                
            ClearGrid();
            // GrpLdgName is reset, so the month view always starts from the Purchase group
            // whatever row was clicked.
            GrpLdgName = "Purchase";
            fillGroups(GrpLdgName);
            
            return MonYr;
        }
        
        /// <summary>
        /// Static, so it is shared by every open instance of this form. It holds the month label
        /// that fillGroups puts in its header and that the month link reloads.
        /// </summary>
        private static string MonYr;

        /// <summary>
        /// Opens the clicked name one step deeper within the current StDate..EndDate range. The
        /// name is treated as a group when no ledger has it as Party, and as a party otherwise.
        /// Returns the name for the breadcrumb link.
        /// </summary>
        private string fillLastGrid(string s1)
        {            
            GrpLdgName = s1;

            string LdgCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + SqlText(s1) + "'", "mLedger");

            // An empty code from FindCode means no ledger matched, so the grid is replaced by that
            // group's sub-groups and ledgers.
            if (LdgCode == "")
            {
                ClearGrid();
                fillGroups(GrpLdgName);
            }
            else
            {
                frmPartyLedger frm = new frmPartyLedger();
                // StDate and EndDate must already hold the selected month's "yyyy-M-d" range.
                // fillFirstGrid sets them before any double-click can reach this branch.
                DateTime dt2 = Convert.ToDateTime(StDate);
                DateTime dt3 = Convert.ToDateTime(EndDate);

                frm.MdiParent = this.MdiParent;
                frm.Show();
                // The party ledger opens as a separate child form; this grid stays as it was.
                frm.fillGridPartyDetail(GrpLdgName, dt2, dt3);
            }

            return GrpLdgName;

        }

        /// <summary>
        /// Current date range and drill name shared by the fill methods and the double-click
        /// handler. fillTaxLedger also writes StDate and EndDate, leaving them on its last month.
        /// </summary>
        private string StDate;
        private string EndDate;
        private string GrpLdgName;

        /// <summary>
        /// State for printDocument1, reset in BeginPrint and carried between PrintPage calls.
        /// </summary>
        private System.Drawing.StringFormat strFormat; //Used to format the grid rows.
        private ArrayList arrColumnLefts = new ArrayList();//Used to save left coordinates of columns
        private ArrayList arrColumnWidths = new ArrayList();//Used to save column widths
        private int iTotalWidth = 0;

        /// <summary>
        /// Resets the page state, so each print job starts at row 0 and lays out columns again on
        /// its first page.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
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
                // Columns includes hidden columns, so in the fillGroups view the invisible LdgCode
                // width also counts in the total.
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
                
        /// <summary>
        /// Called once per page. iRow, bFirstPage and bNewPage carry the position from one page to
        /// the next.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                //Set the left margin
                int iLeftMargin = e.MarginBounds.Left;
                //Set the top margin
                int iTopMargin = e.MarginBounds.Top;
                //Whether more pages have to print or not
                bool bMorePagesToPrint = false;
                int iTmpWidth = 0;

                //For the first page to print set the cell width and header height
                if (bFirstPage)
                {
                    foreach (DataGridViewColumn GridCol in dgvDetail.Columns)
                    {
                        // The expression reduces to width × printable width ÷ total width, rounded
                        // down. With the monthly total of 802 and a printable width of 650, the
                        // 125-wide column prints floor(125 × 650 ÷ 802) = 101 wide.
                        iTmpWidth = (int)(Math.Floor((double)GridCol.Width / (double)iTotalWidth * iTotalWidth * ((double)e.MarginBounds.Width / (double)iTotalWidth)));

                        // Recomputed for each column, so the header height that stays is the last
                        // column's measured text height plus 11.
                        iHeaderHeight = (int)(e.Graphics.MeasureString(GridCol.HeaderText,
                                GridCol.InheritedStyle.Font, iTmpWidth).Height) + 11;

                        // Save width and height of headres
                        arrColumnLefts.Add(iLeftMargin);
                        arrColumnWidths.Add(iTmpWidth);
                        iLeftMargin += iTmpWidth;
                    }

                }

                //Loop till all the grid rows not get printed
                while (iRow <= dgvDetail.Rows.Count - 1)
                {
                    DataGridViewRow GridRow = dgvDetail.Rows[iRow];
                    //Set the cell height
                    iCellHeight = GridRow.Height + 5;
                    int iCount = 0;
                    //Check whether the current page settings allow more rows to print
                    if (iTopMargin + iCellHeight >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        bNewPage = true;
                        bFirstPage = false;
                        bMorePagesToPrint = true;
                        break;
                    }
                    else
                    {
                        // Every page starts with the title and company name drawn above the top
                        // margin, then a header row. The title ends 2 units above the margin and
                        // the company name about 20 units higher.
                        if (bNewPage)
                        {
                            //Draw Header
                            Font f2 = new Font("Verdana", 11);
                            e.Graphics.DrawString("Purchase Register ", new Font(f2, FontStyle.Bold),
                            Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top - e.Graphics.MeasureString("Purchase Register",
                            new Font(f2, FontStyle.Bold), e.MarginBounds.Width).Height - 2);

                            Font f1 = new Font("Verdana",12);
                            e.Graphics.DrawString(GeneralClass.CompNameMain, new Font(f1, FontStyle.Bold),
                            Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top - e.Graphics.MeasureString("Purchase Register",
                            new Font(f1, FontStyle.Bold), e.MarginBounds.Width).Height - 22);

                            //Draw Columns                 
                            iTopMargin = e.MarginBounds.Top;
                            // The header is drawn for every column but the last; the cell loop
                            // below skips the same column, so headers and cells stay aligned.
                            for (int n = 0; n < dgvDetail.Columns.Count - 1; n++)
                            {
                                DataGridViewColumn GridCol = dgvDetail.Columns[n];

                                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray),
                            new Rectangle((int)arrColumnLefts[iCount], iTopMargin,
                            (int)arrColumnWidths[iCount], iHeaderHeight));

                            e.Graphics.DrawRectangle(Pens.Black,
                                new Rectangle((int)arrColumnLefts[iCount], iTopMargin,
                            (int)arrColumnWidths[iCount], iHeaderHeight));

                            strFormat.Alignment = StringAlignment.Center;
                            e.Graphics.DrawString(GridCol.HeaderText,
                            GridCol.InheritedStyle.Font,
                            new SolidBrush(GridCol.InheritedStyle.ForeColor),
                            new RectangleF((int)arrColumnLefts[iCount], iTopMargin,
                            (int)arrColumnWidths[iCount], iHeaderHeight), strFormat);
                            iCount++;
                            }
                            bNewPage = false;
                            iTopMargin += iHeaderHeight;
                        }
                        // iCount indexes the saved column positions and restarts for each row.
                        iCount = 0;
                        //Draw Columns Contents                
                        for (int j = 0; j < GridRow.Cells.Count-1; j++)
                        {
                            // A null cell gets no text but still gets its border.
                            if (GridRow.Cells[j].Value != null)
                            {
                            // Every branch sets Far, so all cell text is right-aligned whatever
                            // its type.
                            if (typeof(decimal) == GridRow.Cells[j].Value.GetType())
                                strFormat.Alignment = StringAlignment.Far;
                            else if (typeof(int) == GridRow.Cells[j].Value.GetType())
                                strFormat.Alignment = StringAlignment.Far;
                            // Amt column
                            else if (j == 3)
                                strFormat.Alignment = StringAlignment.Far;                                
                            else
                                strFormat.Alignment = StringAlignment.Far;

                            e.Graphics.DrawString(GridRow.Cells[j].Value.ToString(),
                                GridRow.Cells[j].InheritedStyle.Font,
                            new SolidBrush(GridRow.Cells[j].InheritedStyle.ForeColor),
                            new RectangleF((int)arrColumnLefts[iCount], (float)iTopMargin,
                            (int)arrColumnWidths[iCount], (float)iCellHeight), strFormat);
                            }
                            //Drawing Cells Borders 
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount],
                                iTopMargin, (int)arrColumnWidths[iCount], iCellHeight));

                            iCount++;
                        }
                    }
                    
                    // Moves to the next row and down by this row's height plus 5.
                    iRow++;
                    iTopMargin += iCellHeight;
                }

                //If more lines exist, print another page.
                if (bMorePagesToPrint)
                    e.HasMorePages = true;
                else
                    e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists s1's contents for the StDate..EndDate range. It adds one row per direct sub-group,
        /// totalled over that sub-group's whole subtree, then one row per ledger filed directly
        /// under s1. It expects the grid to have been cleared by ClearGrid first.
        /// </summary>
        private void fillGroups(string s1)       
        {            
            // Based on number of rows of main table Formatting and define properties of column ...

            dgvDetail.Columns.Add("Particulars", "Particulars (" + MonYr + ") ");
            // Cell 4 holds the ledger code of the ledger rows; the column is hidden below but is
            // still copied by PRINT.
            dgvDetail.Columns.Add("Debit", "Debit");
            dgvDetail.Columns.Add("Credit", "Credit");
            dgvDetail.Columns.Add("Total", "Total");
            dgvDetail.Columns.Add("LdgCode", "LdgCode");

            // Alignment    
            this.dgvDetail.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvDetail.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;            
            
            // Size
            dgvDetail.Columns[0].Width = 272;
            dgvDetail.Columns[1].Width = 165;
            dgvDetail.Columns[2].Width = 165;
            dgvDetail.Columns[3].Width = 200;
            dgvDetail.Columns[4].Visible = false;
            
            // Add maximum length values to store (groupname) i.e. ledgers in main group or first level ledgers
            string[] GrpList = new string[50];
            
            // Max limit to fetch codes of A/C
            string vartable = GeneralClass.FindCode("Select right(max(LdgCode),5) from mLedger", "mLedger");            
            // The right five characters of the largest LdgCode must parse as an int of at least
            // 10000. An empty result makes Convert.ToInt32 throw, and a smaller value makes the
            // array size negative, which also throws.
            int limit = Convert.ToInt32(vartable) - 10000;
            string[] codes = new string[limit];

            // Fill group 
            SQL = " Select AcgCode, GroupName from mAcGroup Where UnderGroup = '" + SqlText(s1) + "' ";
            // Group rows take grid indexes 0..dt.Rows.Count-1; ledger rows follow after them.
            DataTable dt = SelectionQuery(SQL);
                        
            for (int i = 0; i < dt.Rows.Count; i++) 
            {
                dgvDetail.Rows.Add();
                
                // Fill 1 column
                dgvDetail.Rows[i].Cells[0].Value = dt.Rows[i][1].ToString();
          
                // Fill 2, 3 & 4 Columns (Dr,Cr,Bal)
                string parentGroup = dgvDetail.Rows[i].Cells[0].Value.ToString().Trim();
                // MakeGrpList gives the sub-group's own code followed by every descendant code, so
                // each row totals its whole subtree.
                List<string> Answer = MakeGrpList(parentGroup);                
                GrpList = Answer.ToArray();

                decimal debitTotal = 0;
                decimal creditTotal = 0;
                
                for (int j = 0; j < Answer.Count; j++)
                {
                    if (GrpList[j] != null)
                    {
                        decimal debit = 0;
                        decimal credit = 0;

                        try
                        {                            
                            // Sums come from the cached dtVParLed3, not from a new query. Any
                            // exception during a sum, such as a DBNull amount or an unparsable
                            // date, leaves that figure at 0 for the code.
                            debit = dtVParLed3.AsEnumerable().Where(r => r["AcgCode"].ToString() == GrpList[j].ToString()
                             && Convert.ToDateTime(r["PlTranDate"]) >= Convert.ToDateTime(StDate) && Convert.ToDateTime(r["PlTranDate"]) <= Convert.ToDateTime(EndDate)).Select(d => Convert.ToDecimal(d["PlsTotal"])).Sum();
                        }
                        catch (Exception) { }
                       
                        try
                        {
                            credit = dtVParLed3.AsEnumerable().Where(r => r["AcgCode"].ToString() == GrpList[j].ToString()
                             && Convert.ToDateTime(r["PlTranDate"]) >= Convert.ToDateTime(StDate) 
                             && Convert.ToDateTime(r["PlTranDate"]) <= Convert.ToDateTime(EndDate))
                              .Select(d => Convert.ToDecimal(d["PlpTotal"])).Sum();
                        }
                        catch (Exception) { }

                        debitTotal += debit;
                        creditTotal += credit;
                    }
                }

                
                // Stored as decimals, not text as in the monthly grid; Convert.ToDecimal below
                // handles both.
                dgvDetail.Rows[i].Cells[1].Value = debitTotal;
                dgvDetail.Rows[i].Cells[2].Value = creditTotal;

                // Fill Total Column
                var rsTotal = debitTotal - creditTotal;
                // The negative suffix has no leading space: −150 becomes "-150Cr", while a
                // positive total gets " Dr".
                if (rsTotal >= 0)
                    dgvDetail.Rows[i].Cells[3].Value = (rsTotal) + " Dr".ToString();
                else
                    dgvDetail.Rows[i].Cells[3].Value = (rsTotal) + "Cr".ToString();

            }
            
            // Fill all ledgers whose groupname = passed argument
            SQL = " Select Party, LdgCode from V_ParMas where GroupName = '" + SqlText(s1) + "' ";
            // V_ParMas lists parties by group name. These rows are placed after the group rows at
            // dt.Rows.Count + i.
            DataTable dt1 = SelectionQuery(SQL);

            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                dgvDetail.Rows.Add();

                dgvDetail.Rows[dt.Rows.Count + i].Cells[0].Value = dt1.Rows[i][0].ToString();              
                dgvDetail.Rows[dt.Rows.Count + i].Cells[4].Value = dt1.Rows[i][1].ToString();

                // Fill 2, 3 & 4 Columns (Dr,Cr,Bal)                
                decimal debitTotal = 0;
                decimal creditTotal = 0;

                // First throws when the party is missing from dtParties. Nothing catches this
                // here, so the exception reaches the double-click or link handler.
                string CodeLdg = dtParties.AsEnumerable().Where(r => r["Party"].ToString() == dt1.Rows[i][0].ToString()).Select(d => d["LdgCode"].ToString()).First();

                try
                {
                    // Ledger rows are summed by their own ledger code, not by group code.
                    debitTotal = dtVParLed3.AsEnumerable().Where(r => r["PlLdgCode"].ToString() == CodeLdg
                        && Convert.ToDateTime(r["PlTranDate"]) >= Convert.ToDateTime(StDate)
                        && Convert.ToDateTime(r["PlTranDate"]) <= Convert.ToDateTime(EndDate))
                        .Select(d => Convert.ToDecimal(d["PlsTotal"])).Sum();
                }
                catch (Exception) { }

                try
                {                    
                    creditTotal = dtVParLed3.AsEnumerable().Where(r => r["PlLdgCode"].ToString() == CodeLdg &&
                         Convert.ToDateTime(r["PlTranDate"]) >= Convert.ToDateTime(StDate)
                         && Convert.ToDateTime(r["PlTranDate"]) <= Convert.ToDateTime(EndDate)).Select(d => Convert.ToDecimal(d["PlpTotal"])).Sum();
                }
                catch (Exception) { }

                // Fill Total Column
                Decimal rsTotal = 0;
                rsTotal = debitTotal - creditTotal ;

                if (rsTotal >= 0)
                    dgvDetail.Rows[dt.Rows.Count + i].Cells[3].Value = (rsTotal) + " Dr".ToString();
                else
                    dgvDetail.Rows[dt.Rows.Count + i].Cells[3].Value = (rsTotal) + "Cr".ToString();
            }

            // Grand totals over every row, group and ledger rows alike.
            decimal Total1 = 0, Total2 = 0;
            for (int i = 0; i < dgvDetail.Rows.Count; i++)
            {
                Total1 += Convert.ToDecimal(dgvDetail.Rows[i].Cells[1].Value);
                Total2 += Convert.ToDecimal(dgvDetail.Rows[i].Cells[2].Value);
            }

            txtTotalDr.Text = Total1.ToString();
            txtTotalCr.Text = Total2.ToString();

            // Moves the totals under the wider Debit and Credit columns of this layout.
            txtTotalDr.Location = new System.Drawing.Point(310, 508);
            txtTotalCr.Location = new System.Drawing.Point(480, 508);
        }     
        
        
        /// <summary>
        /// Columns are removed from last to first. Rows are removed from the last down to index 1;
        /// the loop stops before row 0.
        /// </summary>
        private void ClearGrid()
        {
            for (int j = dgvDetail.ColumnCount; j > 0; j--)
            {
                dgvDetail.Columns.RemoveAt(j - 1);
            }

            for (int i = dgvDetail.RowCount - 1; i > 0; i--)
            {
                dgvDetail.Rows.RemoveAt(i);
            }
        }

        /// <summary>
        /// Breadth-first walk over the cached dtAcGroups. Lst1 grows while it is read, so i &lt;
        /// Lst1.Count also visits children added during the loop. Example: G1 with children A and
        /// B, where A has child A1, gives Lst1 [A, B, A1] and Answer [G1, A, B, A1] as codes. First
        /// throws if G1 is not a group name, and a cycle in UnderGroup would never end.
        /// </summary>
        private List<string> MakeGrpList(string G1)
        {
            List<string> Answer = new List<string>();

            DateTime s = Convert.ToDateTime(GeneralClass.FindCode("Select MIN(StartDate) from mFinYear Where CompId='"+SqlText(GeneralClass.CompID)+"' ", "mFinYear"));

            // Main group cOde should be added
            string cd = dtAcGroups.AsEnumerable().Where(r => r["GroupName"].ToString() == G1).Select(d => d["AcgCode"].ToString()).First();
            Answer.Add(cd);

            List<string> Lst1 = new List<string>();
            
            Lst1 = dtAcGroups.AsEnumerable().Where(r => r["UnderGroup"].ToString() == G1).Select(d => d["GroupName"].ToString()).Distinct().ToList();

            for (int i = 0; i < Lst1.Count; i++)
            {
                cd = dtAcGroups.AsEnumerable().Where(r => r["GroupName"].ToString() == Lst1[i].ToString()).Select(d => d["AcgCode"].ToString()).First();
                Answer.Add(cd);

                List<string> ls2 = new List<string>();
                try
                {
                    ls2 = dtAcGroups.AsEnumerable().Where(r => r["UnderGroup"].ToString() == Lst1[i].ToString()).Select(d => d["GroupName"].ToString()).Distinct().ToList();
                }
                catch (Exception) { }
                // Appending the children to the list being walked is what makes the walk reach
                // every depth.
                if (ls2.Count > 0)
                    Lst1.AddRange(ls2);
            }
                                    
            return Answer;
        }

        private int iCellHeight = 0;//Used to get/set the datagridview cell height
        /// <summary>
        /// Next grid row to print; it persists across PrintPage calls.
        /// </summary>
        private int iRow = 0;//Used as counter
        private bool bFirstPage = false; //Used to check whether we are printing first page
        private bool bNewPage = false;// Used to check whether we are printing a new page
        private int iHeaderHeight = 0; //Used for the header height

        /// <summary>
        /// Reloads the group named on the link. All deeper links are hidden, including this one, so
        /// the next double-click fills the groups link again.
        /// </summary>
        private void linkLblGroups_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {            
            fillLastGrid(linkLblGroups.Text);

            linkLblGroups.Visible = false;
            linkLblSubGroups.Visible = false;
            linkLblLedger.Visible = false;
        }

        /// <summary>
        /// Returns to the monthly view and hides every drill link, so the next double-click starts
        /// at the month level again.
        /// </summary>
        private void linkLblPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Fill Purchase Ledgers
            ClearGrid();
            fillTaxLedger("Purchase");
            
            // Make Case for Further drilldown                        
            linkLblMonth.Visible = false;
            linkLblGroups.Visible = false;
            linkLblSubGroups.Visible = false;
            linkLblLedger.Visible = false;
        }

        /// <summary>
        /// Reloads the sub-group named on the link and hides only the ledger link.
        /// </summary>
        private void linkLblSubGroups_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fillLastGrid(linkLblSubGroups.Text);

            linkLblLedger.Visible = false;
        }

        /// <summary>
        /// Rebuilds the month's Purchase contents from the static MonYr and hides the group and
        /// sub-group links; linkLblLedger keeps its visibility.
        /// </summary>
        private void linkLblMonth_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string linkValue = fillFirstGrid(MonYr);
            
            linkLblMonth.Visible = true;
            
            linkLblGroups.Visible = false;
            linkLblSubGroups.Visible = false;
            linkLblMonth.Text = linkValue;   
        }

        /// <summary>
        /// Reopens the name on the ledger link. A party name opens another frmPartyLedger form; a
        /// group name reloads the grid.
        /// </summary>
        private void linkLblLedger_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fillLastGrid(linkLblLedger.Text);
        }
    }
}
