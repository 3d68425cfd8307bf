/*
 * Builds a list of outstanding balances for customers or suppliers, as chosen by
 * GeneralClass.OutStandingType, as of the date in dtpBillsTo, and lets the user print it through a
 * Crystal report. Loading runs RefreshForm, which fills the MR, party, state and place pickers and
 * empties the grid. SHOW (Ctrl+H) or toggling the zero-balance box then runs ClearGrid followed by
 * fillGridPartyDetail. That method rebuilds the grid columns and loads the bill-adjustment tables
 * in fillDts. It then calls FillGridCustomer or FillGridSupplier, which pick one of several SQL
 * strings from the filters, read party balances into dtOuts, and either list one row per party or
 * hand off to ProcessDataCustomers or ProcessDataSuppliers for bill-by-bill rows. Each grid row is
 * then written to rOutStd, which ClearGrid empties at the start of the next run; the SQL field is
 * scratch space for many methods, and total, PartyCount and the DataTable fields carry results
 * between steps, so the call order matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmOutstandings : Form , ICommon
    {
        public frmOutstandings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Routes the shared toolbar shortcuts to the ICommon methods before any control sees the
        /// key. The base call still runs for every key, handled or not, so normal key processing is
        /// not suppressed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    this.RefreshForm();
                    break;
                case Keys.Control | Keys.S:
                    this.SAVE();
                    break;
                case Keys.Control | Keys.M:
                    this.MODIFY();
                    break;
                case Keys.Control | Keys.D:
                    this.DELETE();
                    break;
                case Keys.Control | Keys.X:
                    this.CLOSE();
                    break;
                case Keys.Control | Keys.L:
                    this.LIST();
                    break;
                case Keys.Control | Keys.H:
                    this.SHOW();
                    break;
                case Keys.Control | Keys.P:
                    this.PRINT();
                    break;
                // Shift+P only moves focus to the grid, so the F4 ledger drill-down in
                // dgvDetail_KeyDown can be reached from the keyboard.
                case Keys.Shift | Keys.P:
                    dgvDetail.Focus();
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Pins the window near the top-left of the parent, fills all pickers through RefreshForm,
        /// and decides whether the MR filter row is shown.
        /// </summary>
        private void frmOutstandings_Load(object sender, EventArgs e)
        {
            this.Top = 3; this.Left = 65;

            this.RefreshForm();

            // The MR picker appears only for the customer list and only when the MrReqrd setting
            // is the string "True"; the supplier queries never read cbMR.
            if (GeneralClass.OutStandingType == "Customers" && GeneralClass.MrReqrd == "True")
            {
                lblMR.Visible = true; cbMR.Visible = true;
                // Moving the grid from y=61 to y=91 and shrinking it from 451 to 421 keeps its
                // bottom edge at 512 (61+451 = 91+421), so the total row below is not covered
                // while the MR row at y=62 gets room.
                dgvDetail.Height = 421; dgvDetail.Location = new Point(3, 91);
            }
            else
            {
                lblMR.Visible = false; cbMR.Visible = false;
            }
        }

        /// <summary>
        /// Makes a value usable inside a single-quoted SQL literal by doubling each apostrophe,
        /// e.g. A'B becomes A''B; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs a query on the shared GeneralClass.con connection and returns the first result set.
        /// fillDts, fillStates, fillParties and dgvDetail_CellEnter go through
        /// GeneralClass.SelectionQuery instead.
        /// </summary>
        private DataTable  SelectionQuery(string SQL1)
        {
            OleDbCommand myDataAdapterCommand = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter(myDataAdapterCommand);
            
            DataSet myDataSet = new DataSet();
            // The adapter names the first filled table "Table"; the lookup below by "table" still
            // finds it because DataSet table lookups fall back to a case-insensitive match when
            // there is one candidate.
            MyDataAdapter.Fill(myDataSet);
            DataTable dtData = new DataTable();
            dtData = myDataSet.Tables["table"];

            return dtData;
        }

        /// <summary>
        /// Creates the six grid columns whose positions every fill method relies on: 0 serial, 1
        /// party or bill text, 2 place, 3 raw signed balance, 4 balance formatted with Dr/Cr, 5
        /// ledger code. ClearGrid must remove the old columns first or the indices shift.
        /// </summary>
        private void GridSetting()
        {
            dgvDetail.Columns.Add("Sr.", "Sr.");
            dgvDetail.Columns.Add("PARTY", "PARTY");
            dgvDetail.Columns.Add("PLACE", "PLACE");
            dgvDetail.Columns.Add("BAL", "BAL");
            dgvDetail.Columns.Add("BALANCE", "BALANCE");
            dgvDetail.Columns.Add("LdgCode","LdgCode");
           
            // Visible widths sum to 982 pixels, just inside the 986-pixel grid; column 3 is hidden
            // later by the fill methods and column 5 here, but both stay readable to code.
            dgvDetail.Columns[0].Width = 35;
            dgvDetail.Columns[1].Width = 515;
            dgvDetail.Columns[2].Width = 190;
            dgvDetail.Columns[3].Width = 60;
            dgvDetail.Columns[4].Width = 182;
            dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The ledger code stays in the row so the report insert and lookups can use it without
            // showing it.
            dgvDetail.Columns[5].Visible = false;
        }

        /// <summary>
        /// Fills the grid with customer (debtor) balances. Balance is (sales + debits) - (purchases
        /// + credits), so a positive figure means the party owes money and is shown as Dr. The
        /// filter nesting is party selection, then place, then state, then day, then MR.
        /// </summary>
        private void FillGridCustomer()
        {
            // total is the signed sum written to txt_Total and into every rOutStd row, so it must
            // start at zero for each run.
            total = 0;
            lblHeader.Text = "Customers";
            // With "All Party" checked, the ticks inside chlParty are ignored and the party set
            // comes from the filters; otherwise only the ticked names are queried.
            if (chbSelectAll.Checked)
            {
                // Index 0 of cbPlace is the "All" entry added by fillPlace. When a specific place
                // is chosen, the state picker is not part of the query at all, because the place
                // already narrows the set.
                if (cbPlace.SelectedIndex == 0)
                {
                    if (cbState.SelectedIndex == 0)
                    {
                        // Index 0 of cbDay is "All". Any other choice switches the join to V_Led
                        // and filters on a column built from the day name, e.g. "Monday" produces
                        // cdMonday=1.
                        if (cbDay.SelectedIndex == 0)
                        {
                            // Index 0 of cbMR is the "All" entry added by fillMR; any other entry
                            // restricts parties to those whose MR column holds the chosen MR's
                            // ledger code.
                            if(cbMR.SelectedIndex==0)
                                SQL = " Select Party, Place, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger join V_ParMas on  tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  Party IN(select Party from V_ParMas where GroupName='Sundry Debtors')  group by Party, Place , LdgCode Order by Party ";

                            else
                            {
                                // Maps the chosen MR name back to its ledger code through dtMRs.
                                // First throws if no row matches, and the exception reaches the
                                // message box in SHOW or the checkbox handlers.
                                var mrCode = dtMRs.AsEnumerable().Where(r => r["Party"].ToString() == cbMR.Text).Select(d => d["LdgCode"].ToString()).First();
                                SQL = " Select Party, Place, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "'  and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and   Party IN(select Party from V_ParMas where GroupName='Sundry Debtors' and MR='" + SqlText(mrCode) + "')  Group by Party, Place , LdgCode Order by Party ";
                            }
                        }
                        else
                        {
                            if (cbMR.SelectedIndex == 0)
                                SQL = " Select Party, Place, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger join V_Led on  tPartyLedger.PLLdgCode=V_Led.LdgCode Where cd" + cbDay.Text + "=1 and tPartyLedger.CompId='" + GeneralClass.CompID + "' and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  Party IN(select Party from V_ParMas where GroupName='Sundry Debtors')  group by Party, Place , LdgCode Order by Party ";
                            else
                            {
                                var mrCode = dtMRs.AsEnumerable().Where(r => r["Party"].ToString() == cbMR.Text).Select(d => d["LdgCode"].ToString()).First();
                                SQL = " Select Party, Place, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger  join V_Led on tPartyLedger.PLLdgCode=V_Led.LdgCode Where cd" + cbDay.Text + "=1 and tPartyLedger.CompId='" + GeneralClass.CompID + "'  and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  Party IN(select Party from V_ParMas where GroupName='Sundry Debtors' and MR='" + SqlText(mrCode) + "')   Group by Party, Place , LdgCode Order by Party ";
                            }
                        }
                    }
                    else
                    {
                        // A specific state without a specific place filters on the State column,
                        // compared as text against the picker entry.
                        if (cbDay.SelectedIndex == 0)
                        {
                            if (cbMR.SelectedIndex == 0)
                                SQL = " Select Party, Place, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and  PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and State='" + SqlText(cbState.Text) + "' and  Party IN(select Party from V_ParMas where GroupName='Sundry Debtors')  group by Party, Place , LdgCode Order by Party ";
                            else
                            {
                                var mrCode = dtMRs.AsEnumerable().Where(r => r["Party"].ToString() == cbMR.Text).Select(d => d["LdgCode"].ToString()).First();
                                SQL = " Select Party, Place, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and  PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and State='" + SqlText(cbState.Text) + "' and  Party IN(select Party from V_ParMas where GroupName='Sundry Debtors' and MR='"+SqlText(mrCode)+"')  group by Party, Place , LdgCode Order by Party ";
                            }
                        }
                        else
                        {
                            if (cbMR.SelectedIndex == 0)
                                SQL = " Select Party, Place, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger  Join V_Led on tPartyLedger.PLLdgCode=V_Led.LdgCode Where cd" + cbDay.Text + "=1 and tPartyLedger.CompId='" + GeneralClass.CompID + "'  and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and State='" + SqlText(cbState.Text) + "' and  Party IN(select Party from V_ParMas where GroupName='Sundry Debtors')  group by Party, Place , LdgCode Order by Party ";
                            else
                            {
                                var mrCode = dtMRs.AsEnumerable().Where(r => r["Party"].ToString() == cbMR.Text).Select(d => d["LdgCode"].ToString()).First();
                                SQL = " Select Party, Place, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger  Join V_Led on tPartyLedger.PLLdgCode=V_Led.LdgCode Where cd" + cbDay.Text + "=1 and tPartyLedger.CompId='" + GeneralClass.CompID + "'  and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and State='" + SqlText(cbState.Text) + "' and  Party IN(select Party from V_ParMas where GroupName='Sundry Debtors' and MR='" + SqlText(mrCode) + "')  group by Party, Place , LdgCode Order by Party ";
                            }
                        }
                    }
                }
                else
                {
                    if (cbDay.SelectedIndex == 0)
                    {
                        if (cbMR.SelectedIndex == 0)
                            SQL = " Select Party, Place, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger join V_ParMas on  tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  Party IN(select Party from V_ParMas where GroupName='Sundry Debtors' and Place='" + SqlText(cbPlace.Text.Trim()) + "')   group by Party,Place,LdgCode Order by Party";
                        else
                        {
                            var mrCode = dtMRs.AsEnumerable().Where(r => r["Party"].ToString() == cbMR.Text).Select(d => d["LdgCode"].ToString()).First();
                            SQL = " Select Party, Place, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode  Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  Party IN(select Party from V_ParMas where GroupName='Sundry Debtors' and Place='" + SqlText(cbPlace.Text.Trim()) + "' and MR='" + SqlText(mrCode) + "')   Group by Party, Place, LdgCode Order by Party ";
                        }
                    }
                    else
                    {
                        if (cbMR.SelectedIndex == 0)
                            SQL = " Select Party, Place, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger join V_Led on  tPartyLedger.PLLdgCode=V_Led.LdgCode Where cd" + cbDay.Text + "=1 and tPartyLedger.CompId='" + GeneralClass.CompID + "' and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  Party IN(select Party from V_ParMas where GroupName='Sundry Debtors' and Place='" + SqlText(cbPlace.Text.Trim()) + "')   group by Party,Place,LdgCode Order by Party";
                        else
                        {
                            var mrCode = dtMRs.AsEnumerable().Where(r => r["Party"].ToString() == cbMR.Text).Select(d => d["LdgCode"].ToString()).First();
                            SQL = " Select Party, Place, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger join V_Led on  tPartyLedger.PLLdgCode=V_Led.LdgCode Where cd" + cbDay.Text + "=1 and tPartyLedger.CompId='" + GeneralClass.CompID + "' and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  Party IN(select Party from V_ParMas where GroupName='Sundry Debtors' and Place='" + SqlText(cbPlace.Text.Trim()) + "' and MR='" + SqlText(mrCode) + "')   group by Party,Place,LdgCode Order by Party";
                        }
                    }
                }
            }
            else
            {
                // Builds the inner part of an IN list from the ticked names. For ticked A and B
                // the loop gives "'A', 'B', "; the two Substring calls below cut it to "A', 'B",
                // and the query's own outer quotes complete it as IN ('A', 'B').
                string chlText = "";
                for (int i = 0; i < chlParty.Items.Count; i++)
                    if (chlParty.GetItemChecked(i))
                        chlText += "'" + SqlText(chlParty.Items[i].ToString()) + "', ";

                // With nothing ticked the string stays empty, the query becomes IN (''), and only
                // a party with an empty name could match.
                if (chlText != "")
                {
                    chlText = chlText.ToString().Substring(0,chlText.ToString().Length - 3);
                    chlText = chlText.ToString().Substring(1, chlText.ToString().Length - 1);
                }

                // The ticked-party queries have no ORDER BY, so rows follow whatever order the
                // database returns.
                if(cbMR.SelectedIndex==0)
                        SQL = " Select Party, Place, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger join V_ParMas on  tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  Party IN ('" + chlText + "')  group by Party, Place , LdgCode ";
                else
                {
                    var mrCode = dtMRs.AsEnumerable().Where(r => r["Party"].ToString() == cbMR.Text).Select(d => d["LdgCode"].ToString()).First();
                    SQL = " Select Party, Place, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger join V_ParMas on  tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  Party IN ('" + chlText + "') and MR='"+SqlText(mrCode)+"'  group by Party, Place , LdgCode ";
                }
            }

            // dtOuts is kept in the field because ProcessDataCustomers reads party, place and
            // balance from it by ledger code.
            dtOuts = SelectionQuery(SQL);

            // Summary mode puts one grid row per party; bill-by-bill mode delegates to
            // ProcessDataCustomers, which lists each open bill under its party.
            if (!chbBillByBill.Checked)
            {
                int j = 0;
                int i = 0;
                // Rows are written by index right after Rows.Add; this works because the grid is
                // empty at this point and AllowUserToAddRows is false, so no placeholder row
                // shifts the positions.
                for (i = 0; i < dtOuts.Rows.Count; i++)
                {
                    // With zero balances included every query row is shown and numbered by i;
                    // otherwise zero rows are skipped and j keeps the serial numbers and grid
                    // indices consecutive.
                    if (chbZeroChecking.Checked)
                    {
                        dgvDetail.Rows.Add(); 
                        dgvDetail.Rows[i].Cells[0].Value = (i + 1).ToString();
                        dgvDetail.Rows[i].Cells[1].Value = dtOuts.Rows[i][0];
                        dgvDetail.Rows[i].Cells[2].Value = dtOuts.Rows[i][1];
                        dgvDetail.Rows[i].Cells[3].Value = dtOuts.Rows[i][2];
                        decimal TotalBalance = Convert.ToDecimal(dtOuts.Rows[i][2]);
                        // Zero or positive shows as a debit, negative shows its magnitude as a
                        // credit, while total adds the signed value. Balances 500 and -200 display
                        // as "500  Dr" and "200  Cr" and give a total of 300.
                        if (TotalBalance >= 0)
                            { dgvDetail.Rows[i].Cells[4].Value = TotalBalance + "  Dr".ToString(); total = total + TotalBalance; }
                        else
                            { dgvDetail.Rows[i].Cells[4].Value = -(TotalBalance) + "  Cr".ToString(); total = total + (TotalBalance); }
                        
                        dgvDetail.Rows[i].Cells[5].Value = dtOuts.Rows[i][3].ToString();
                    }
                    else
                    {
                        // The zero test converts to float while the display uses decimal, so only
                        // balances that are exactly zero as floats are dropped.
                        if (Convert.ToSingle(dtOuts.Rows[i][2]) != 0)
                        {
                            dgvDetail.Rows.Add(); dgvDetail.Rows[j].Cells[0].Value = (j + 1).ToString();
                            dgvDetail.Rows[j].Cells[1].Value = dtOuts.Rows[i][0];
                            dgvDetail.Rows[j].Cells[2].Value = dtOuts.Rows[i][1];
                            dgvDetail.Rows[j].Cells[3].Value = dtOuts.Rows[i][2];
                            decimal TotalBalance = Convert.ToDecimal(dtOuts.Rows[i][2]);
                            if (TotalBalance >= 0)
                                { dgvDetail.Rows[j].Cells[4].Value = TotalBalance + "  Dr".ToString(); total = total + TotalBalance; }
                            else
                                { dgvDetail.Rows[j].Cells[4].Value = -(TotalBalance) + "  Cr".ToString(); total = total + TotalBalance; }
                          
                            dgvDetail.Rows[j].Cells[5].Value = dtOuts.Rows[i][3].ToString();
                            j++;
                        }
                    }
                }
            }
            else
                ProcessDataCustomers();

            // The raw balance column is hidden after filling but still read when the rows are
            // written to rOutStd.
            dgvDetail.Columns[3].Visible = false;

            txt_Total.Text = total.ToString();
        }

        /// <summary>
        /// Fills the grid with supplier (creditor) balances. The sign is the reverse of the
        /// customer version: (purchases + credits) - (sales + debits), so a positive figure is
        /// shown as Cr. There is no MR filter on this path.
        /// </summary>
        private void FillGridSupplier()
        {
            lblHeader.Text = "Suppliers";
            if (chbSelectAll.Checked)
            {
                if (cbPlace.SelectedIndex == 0)
                {
                    if (cbState.SelectedIndex == 0)
                    {
                        // Same place/state/day branching as the customer list, with the group
                        // changed to Sundry Creditors.
                        if (cbDay.SelectedIndex == 0)
                            SQL = " Select Party,Place, (sum(PLpTotal)+sum(PLCredit))-(sum(PLsTotal)+sum(PLDebit)) as Balance, LdgCode from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and  PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and Party IN(select Party from V_ParMas where GroupName='Sundry Creditors')  Group by Party,Place,LdgCode Order by Party ";
                        else
                            SQL = " Select Party,Place, (sum(PLpTotal)+sum(PLCredit))-(sum(PLsTotal)+sum(PLDebit)) as Balance, LdgCode from tPartyLedger  Join V_Led on tPartyLedger.PLLdgCode=V_Led.LdgCode Where cd" + cbDay.Text + "=1 and tPartyLedger.CompId='" + GeneralClass.CompID + "' and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  Party IN(select Party from V_ParMas where GroupName='Sundry Creditors')  Group by Party,Place,LdgCode Order by Party ";
                    }
                    else
                    {
                        if (cbDay.SelectedIndex == 0)
                            SQL = " Select Party,Place, (sum(PLpTotal)+sum(PLCredit))-(sum(PLsTotal)+sum(PLDebit)) as Balance, LdgCode from tPartyLedger join V_ParMas on  tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and State='" + SqlText(cbState.Text) + "'  and Party IN(select Party from V_ParMas where GroupName='Sundry Creditors')  Group by Party,Place,LdgCode Order by Party ";
                        else
                            SQL = " Select Party,Place, (sum(PLpTotal)+sum(PLCredit))-(sum(PLsTotal)+sum(PLDebit)) as Balance, LdgCode from tPartyLedger  Join V_Led on tPartyLedger.PLLdgCode=V_Led.LdgCode Where cd" + cbDay.Text + "=1 and tPartyLedger.CompId='" + GeneralClass.CompID + "'  and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and State='" + SqlText(cbState.Text) + "' and  Party IN(select Party from V_ParMas where GroupName='Sundry Creditors')  Group by Party,Place,LdgCode Order by Party ";
                    }
                }
                else
                {
                    if (cbDay.SelectedIndex == 0)
                        SQL = " Select Party,Place, (sum(PLpTotal)+sum(PLCredit))-(sum(PLsTotal)+sum(PLDebit)) as Balance, LdgCode from tPartyLedger join V_ParMas on  tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and  PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  Party IN(select Party from V_ParMas where GroupName='Sundry Creditors' and Place='" + SqlText(cbPlace.Text.Trim()) + "')   group by Party,Place,LdgCode Order by Party ";
                    else
                        SQL = " Select Party,Place, (sum(PLpTotal)+sum(PLCredit))-(sum(PLsTotal)+sum(PLDebit)) as Balance, LdgCode from tPartyLedger join V_Led on  tPartyLedger.PLLdgCode=V_Led.LdgCode Where cd" + cbDay.Text + "=1 and tPartyLedger.CompId='" + GeneralClass.CompID + "' and  PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  Party IN(select Party from V_ParMas where GroupName='Sundry Creditors' and Place='" + SqlText(cbPlace.Text.Trim()) + "')   group by Party,Place,LdgCode Order by Party";
                }
            }
            else
            {
                string chlText = "";
              
                for (int i = 0; i < chlParty.Items.Count; i++)
                    if (chlParty.GetItemChecked(i))
                        chlText += "'" + SqlText(chlParty.Items[i].ToString()) + "', ";

                if (chlText != "")
                {
                    chlText = chlText.ToString().Substring(0, chlText.ToString().Length - 3);
                    chlText = chlText.ToString().Substring(1, chlText.ToString().Length - 1);
                }
                // Ticked-party query for suppliers; the IN list is built the same way as in
                // FillGridCustomer.
                SQL = " Select Party,Place, (sum(PLpTotal)+sum(PLCredit))-(sum(PLsTotal)+sum(PLDebit)) as Balance, LdgCode from tPartyLedger join V_ParMas on  tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and PlTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  Party IN ('" + chlText + "')  group by Party,Place,LdgCode ";
            }

            dtOuts = SelectionQuery(SQL);

            // Unlike the customer method, total is reset only in summary mode here;
            // ProcessDataSuppliers resets it itself for bill-by-bill mode.
            if (!chbBillByBill.Checked)
            {
                int j = 0;
                total = 0;
                for (int i = 0; i < dtOuts.Rows.Count; i++)
                {
                    if (chbZeroChecking.Checked)
                    {
                        dgvDetail.Rows.Add();
                        dgvDetail.Rows[i].Cells[0].Value = (i + 1).ToString();
                        dgvDetail.Rows[i].Cells[1].Value = dtOuts.Rows[i][0];
                        dgvDetail.Rows[i].Cells[2].Value = dtOuts.Rows[i][1];
                        dgvDetail.Rows[i].Cells[3].Value = dtOuts.Rows[i][2];
                        decimal TotalBalance = Convert.ToDecimal(dtOuts.Rows[i][2]);
                        // Positive supplier balances are amounts owed to the party and show as Cr;
                        // negatives show their magnitude as Dr, and total keeps the signed sum.
                        if (TotalBalance >= 0)
                        { dgvDetail.Rows[i].Cells[4].Value = TotalBalance + "  Cr".ToString(); total = total + TotalBalance; }
                        else
                        { dgvDetail.Rows[i].Cells[4].Value = -(TotalBalance) + "  Dr".ToString(); total = total + TotalBalance; }
                       
                        dgvDetail.Rows[i].Cells[5].Value = dtOuts.Rows[i][3].ToString();
                    }
                    else
                    {
                        if (Convert.ToSingle(dtOuts.Rows[i][2]) != 0)
                        {
                            dgvDetail.Rows.Add();

                            dgvDetail.Rows[j].Cells[0].Value = (j + 1).ToString();
                            dgvDetail.Rows[j].Cells[1].Value = dtOuts.Rows[i][0];
                            dgvDetail.Rows[j].Cells[2].Value = dtOuts.Rows[i][1];
                            dgvDetail.Rows[j].Cells[3].Value = dtOuts.Rows[i][2];
                            decimal TotalBalance = Convert.ToDecimal(dtOuts.Rows[i][2]);
                            if (TotalBalance >= 0)
                            { dgvDetail.Rows[j].Cells[4].Value = TotalBalance + "  Cr".ToString(); total = total + TotalBalance; }
                            else
                            { dgvDetail.Rows[j].Cells[4].Value = -(TotalBalance) + "  Dr".ToString(); total = total + TotalBalance; }
                          
                            dgvDetail.Rows[j].Cells[5].Value = dtOuts.Rows[i][3].ToString();
                            j++;
                        }
                    }
                }
            }
            else
                ProcessDataSuppliers();

            dgvDetail.Columns[3].Visible = false;
            txt_Total.Text = total.ToString();
        }

        /// <summary>
        /// Does the whole refresh once ClearGrid has run: it recreates the columns, reloads the
        /// bill-adjustment tables, fills the grid for the current party type, and writes every grid
        /// row to rOutStd.
        /// </summary>
        private void fillGridPartyDetail()
        {
            GridSetting();
            // fillDts must run before the fill methods, because bill-by-bill mode reads dtDebAdj
            // or dtCreAdj and their due-date columns.
            fillDts();

            if (GeneralClass.OutStandingType == "Customers")
                FillGridCustomer();
            else
                FillGridSupplier();

            // The MR name is stored with each row, left empty when "All" is chosen.
            string mr = "";
            if (cbMR.SelectedIndex > 0)
            mr=cbMR.Text;
            // Each row carries CompID, serial, trimmed party text, place, the raw balance and the
            // overall total. In bill-by-bill mode the bill lines go in too, with empty serial,
            // place and balance.
            for (int i = 0; i < dgvDetail.Rows.Count; i++)
            {
                // txt_Total is placed in the statement without quotes, so it is inserted as a
                // numeric value.
                SQL = " Insert into rOutStd values ('" + GeneralClass.CompID + "','" + SqlText(dgvDetail.Rows[i].Cells[0].Value.ToString()) + "', '" + SqlText(dgvDetail.Rows[i].Cells[1].Value.ToString().Trim()) + "', '" + SqlText(dgvDetail.Rows[i].Cells[2].Value.ToString()) + "', '" + SqlText(dgvDetail.Rows[i].Cells[3].Value.ToString()) + "'," + txt_Total.Text + ", '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "',  '"+SqlText(mr)+"' ) ";
                GeneralClass.InsUpDeleCall(SQL);  
            }
        }

        #region GridPartyDetail

        /// <summary>
        /// Builds the bill-by-bill customer listing in a staging table: one heading row per party
        /// (serial, name, place, balance) followed by one row per open bill, with the bill's
        /// details packed into column 1. The staging table is then copied into the grid.
        /// </summary>
        private void ProcessDataCustomers()
        {
            total = 0; PartyCount = 0;

            List<string> LdgCode = new List<string>();
            // With "All Party" checked, only parties with a positive (debit) balance are listed,
            // whatever the zero-balance checkbox says. Otherwise each ticked name is mapped to its
            // ledger code.
            if (chbSelectAll.Checked)
            {
                LdgCode = dtOuts.AsEnumerable().Where(t => Convert.ToSingle(t["Balance"]) > 0)
                             .Select(p => Convert.ToString(p["LdgCode"])).Distinct().ToList();
            }
            else
            {
                for (int j = 0; j < chlParty.Items.Count; j++)
                {
                    if (chlParty.GetItemChecked(j))
                    {
                        // Looks up the ticked name in dtPartyDebtor; First throws if the name is
                        // missing, and the error reaches the caller's message box.
                        PartyCode = dtPartyDebtor.AsEnumerable().Where(r => r["Party"].ToString() == chlParty.Items[j].ToString())
                        .Select(d => d["LdgCode"].ToString()).First();

                        LdgCode.Add(PartyCode);
                    }
                }
            }

            DataTable dt = new DataTable();

            dt.Columns.Add("Sr", typeof(string));
            dt.Columns.Add("Party", typeof(string));
            dt.Columns.Add("Place", typeof(string));
            dt.Columns.Add("Bal", typeof(string));
            dt.Columns.Add("Balance", typeof(string));
            dt.Columns.Add("LdgCode", typeof(string));

            // Serial numbers count parties only, through the PartyCount field; bill rows get an
            // empty serial.
            LdgCode.ForEach(r =>
            {
                DataRow dr = dt.NewRow(); PartyCount++; dr[0] = PartyCount.ToString();

                // The party fields come from the first dtOuts row with this ledger code. A ticked
                // party with no ledger rows in the period has no such row, so First throws.
                dr[1] = dtOuts.AsEnumerable().Where(z => z["LdgCode"].ToString() == r).Select(n => n["Party"].ToString()).First();
                dr[2] = dtOuts.AsEnumerable().Where(z => z["LdgCode"].ToString() == r).Select(n => n["Place"].ToString()).First();
                dr[3] = dtOuts.AsEnumerable().Where(z => z["LdgCode"].ToString() == r).Select(n => n["Balance"].ToString()).First();

                // The party heading uses the same Dr/Cr rule as the summary list and adds to
                // total, so txt_Total matches the summary figure for the same parties.
                decimal TotalBalance = Convert.ToDecimal(dr[3]);
                if (TotalBalance >= 0)
                { dr[4] = TotalBalance + "  Dr".ToString(); total = total + TotalBalance; }
                else
                { dr[4] = -(TotalBalance) + "  Cr".ToString(); total = total + TotalBalance; }

                dr[5] = r;
                dt.Rows.Add(dr);

                // dtDebAdj holds one row per invoice and ledger with a non-zero balance, so this
                // gives every open bill of the party.
                List<string> arrInvo = dtDebAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r)
                                       .Select(n => Convert.ToString(n["PlaInvoiceNo"])).ToList();

                // The running total starts again for each party. Each bill's balance is rounded to
                // 2 places before adding: 1200.456 and 300.004 give 1200.46 then 1500.46.
                decimal CumulatTot = 0;

                arrInvo.ForEach(s =>
                {
                    DataRow billRow = dt.NewRow(); billRow[0] = ""; 
                    
                    string billDate = dtDebAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r && a["PlaInvoiceNo"].ToString()==s)
                                     .Select(n => Convert.ToString(n["SalInvoiceDate"])).First(); 
                    
                    string billBalance = dtDebAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r && a["PlaInvoiceNo"].ToString() == s)
                                     .Select(n => Convert.ToString(n["Balance"])).First();
                    CumulatTot = CumulatTot + Math.Round(Convert.ToDecimal(billBalance),2);

                    string dueDate = dtDebAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r && a["PlaInvoiceNo"].ToString() == s)
                                     .Select(d => Convert.ToString(d["SalDueDate"])).First(); 
                    
                    // Days past due, measured from now. A due date ten days ago gives 10, a future
                    // date gives a negative count, and a bill whose due date fell back to
                    // DateTime.Now in fillDts shows 0.
                    int daysDue = (DateTime.Now - Convert.ToDateTime(dueDate)).Days;

                    // Both texts are "<invoice> Date : <dd/MM/yy> = <balance>  Due : <dd/MM/yy>
                    // <n> Days"; the cumulative variant adds ", Cum.Tot.: <running total>".
                    if (!chbCumulativeTotal.Checked)
                        billRow[1] = (s + " Date : " + Convert.ToDateTime(billDate).ToString("dd/MM/yy")) + " = " + billBalance + "  Due : " + Convert.ToDateTime(dueDate).ToString("dd/MM/yy") + "  " + daysDue.ToString() + " Days";
                    else
                        billRow[1] = (s + " Date : " + Convert.ToDateTime(billDate).ToString("dd/MM/yy")) + " = " + billBalance + "  Due : " + Convert.ToDateTime(dueDate).ToString("dd/MM/yy") + "  " + daysDue.ToString() + " Days, Cum.Tot.: " + CumulatTot;
                    
                    billRow[2] = ""; billRow[3] = ""; billRow[4] = ""; billRow[5] = "";
                    dt.Rows.Add(billRow);

                });
            });

            // Copies the staging table into the grid by position; the grid has no rows yet, so row
            // k of the table becomes row k of the grid.
            int k = 0; 
            foreach (DataRow Dw in dt.AsEnumerable())
            {
               dgvDetail.Rows.Add();
               dgvDetail.Rows[k].Cells[0].Value = dt.Rows[k][0].ToString();
               dgvDetail.Rows[k].Cells[1].Value = dt.Rows[k][1].ToString();
               dgvDetail.Rows[k].Cells[2].Value = dt.Rows[k][2].ToString();
               dgvDetail.Rows[k].Cells[3].Value = dt.Rows[k][3].ToString();
               dgvDetail.Rows[k].Cells[4].Value = dt.Rows[k][4].ToString();
               dgvDetail.Rows[k].Cells[5].Value = dt.Rows[k][5].ToString();
               k = k + 1;
            }
        }

        /// <summary>
        /// Supplier version of ProcessDataCustomers. It reads dtPartyCrditor and dtCreAdj, takes
        /// the bill date from PurInwardDate and the due date from PurDueDate, and uses the reversed
        /// Cr/Dr labels.
        /// </summary>
        private void ProcessDataSuppliers()
        {
            total = 0; PartyCount = 0;
            List<string> LdgCode = new List<string>();

            if (chbSelectAll.Checked)
            {
                // Only suppliers whose balance in dtOuts is positive, meaning owed to them, are
                // listed when "All Party" is checked.
                LdgCode = dtOuts.AsEnumerable().Where(t => Convert.ToSingle(t["Balance"]) > 0)
                             .Select(p => Convert.ToString(p["LdgCode"])).Distinct().ToList();
            }
            else
            {
                for (int j = 0; j < chlParty.Items.Count; j++)
                {
                    if (chlParty.GetItemChecked(j))
                    {
                        PartyCode = dtPartyCrditor.AsEnumerable().Where(r => r["Party"].ToString() == chlParty.Items[j].ToString())
                        .Select(d => d["LdgCode"].ToString()).First();

                        LdgCode.Add(PartyCode);
                    }
                }
            }

            DataTable dt = new DataTable();

            dt.Columns.Add("Sr", typeof(string));
            dt.Columns.Add("Party", typeof(string));
            dt.Columns.Add("Place", typeof(string));
            dt.Columns.Add("Bal", typeof(string));
            dt.Columns.Add("Balance", typeof(string));
            dt.Columns.Add("LdgCode", typeof(string));

            LdgCode.ForEach(r =>
            {
                // The serial is assigned as a number here; the string-typed column stores its text
                // form.
                DataRow dr = dt.NewRow(); PartyCount++; dr[0] = PartyCount;
                dr[1] = dtOuts.AsEnumerable().Where(z => z["LdgCode"].ToString() == r).Select(n => n["Party"].ToString()).First();
                dr[2] = dtOuts.AsEnumerable().Where(z => z["LdgCode"].ToString() == r).Select(n => n["Place"].ToString()).First();
                dr[3] = dtOuts.AsEnumerable().Where(z => z["LdgCode"].ToString() == r).Select(n => n["Balance"].ToString()).First();

                decimal TotalBalance = Convert.ToDecimal(dr[3]);

                // Zero or positive is labelled Cr and negative is shown as a positive Dr amount;
                // total keeps the signed value either way.
                if (TotalBalance >= 0)
                { dr[4] = TotalBalance + "  Cr".ToString(); total = total + TotalBalance; }
                else
                { dr[4] = -(TotalBalance) + "  Dr".ToString(); total = total + TotalBalance; }
                
                dr[5] = r;

                dt.Rows.Add(dr);

                // dtCreAdj keeps only invoices whose credit exceeds debit, so bills with a zero or
                // debit balance do not appear under the supplier.
                List<string> arrInvo = dtCreAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r)
                                        .Select(n => Convert.ToString(n["PlaInvoiceNo"])).ToList();

                decimal CumulatTot = 0;

                arrInvo.ForEach(s =>
                {
                    DataRow billRow = dt.NewRow(); billRow[0] = "";
                    string billDate = dtCreAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r && a["PlaInvoiceNo"].ToString() == s)
                                     .Select(n => Convert.ToString(n["PurInwardDate"])).First(); 
                    
                    string billBalance = dtCreAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r && a["PlaInvoiceNo"].ToString() == s)
                                     .Select(n => Convert.ToString(n["Balance"])).First();
                    CumulatTot = CumulatTot + Math.Round(Convert.ToDecimal(billBalance), 2);

                    string dueDate = dtCreAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r && a["PlaInvoiceNo"].ToString() == s)
                                     .Select(d => Convert.ToString(d["PurDueDate"])).First();

                    // Days past the purchase due date, counted the same way as for customers; the
                    // fallback due date gives 0.
                    int daysDue = (DateTime.Now - Convert.ToDateTime(dueDate)).Days;

                    if (!chbCumulativeTotal.Checked)
                        billRow[1] = (s + " Date : " + Convert.ToDateTime(billDate).ToString("dd/MM/yy")) + " = " + billBalance + "  Due : " + Convert.ToDateTime(dueDate).ToString("dd/MM/yy") + "  " + daysDue.ToString() + " Days";
                    else
                        billRow[1] = (s + " Date : " + Convert.ToDateTime(billDate).ToString("dd/MM/yy")) + " = " + billBalance + "  Due : " + Convert.ToDateTime(dueDate).ToString("dd/MM/yy") + "  " + daysDue.ToString() + " Days, Cum.Tot.: " + CumulatTot;
                    
                    billRow[2] = ""; billRow[3] = ""; billRow[4] = ""; billRow[5] = "";
                    dt.Rows.Add(billRow);
                });
            });

            int k = 0;
            foreach (DataRow Dw in dt.AsEnumerable())
            {
                dgvDetail.Rows.Add();
                dgvDetail.Rows[k].Cells[0].Value = dt.Rows[k][0].ToString();
                dgvDetail.Rows[k].Cells[1].Value = dt.Rows[k][1].ToString();
                dgvDetail.Rows[k].Cells[2].Value = dt.Rows[k][2].ToString();
                dgvDetail.Rows[k].Cells[3].Value = dt.Rows[k][3].ToString();
                dgvDetail.Rows[k].Cells[4].Value = dt.Rows[k][4].ToString();
                dgvDetail.Rows[k].Cells[5].Value = dt.Rows[k][5].ToString();
                k = k + 1;
            }
        }
        #endregion

        /// <summary>
        /// Loads the field-staff ledgers used as MR choices into dtMRs and cbMR. FillGridCustomer
        /// later maps the chosen name back to its ledger code through dtMRs.
        /// </summary>
        private void fillMR()
        {
            // When JointMastersReqrd is "False" the MR list is not filtered by company; otherwise
            // only the current company's field staff are listed.
            if(GeneralClass.JointMastersReqrd =="False")
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName= 'Sundry Creditors (Field Staff)' ";
            else
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName= 'Sundry Creditors (Field Staff)' and CompId='" + GeneralClass.CompID + "' ";

            dtMRs = SelectionQuery(SQL);

            // "All" takes index 0, so the MR at dtMRs row i sits at combo index i + 1, and index 0
            // tests elsewhere mean no MR filter.
            cbMR.Items.Clear(); cbMR.Items.Add("All");
            int i = 0;
            while (i < dtMRs.Rows.Count)
            {
                cbMR.Items.Add(dtMRs.Rows[i].ItemArray.GetValue(0).ToString());

                i = i + 1;
            }
        }

        /// <summary>
        /// Reloads the bill-level data for the current party type and date: due dates split into
        /// credit and debit entries, and per-invoice balances for either customers (dtDebAdj) or
        /// suppliers (dtCreAdj), each with an added due-date column.
        /// </summary>
        private void fillDts()
        {
            SQL = " Select Party, Place, LdgCode, CrDays from V_ParMas Order By Party "; 
            dtLedgers = GeneralClass.SelectionQuery(SQL);

            // Entries with a credit amount supply purchase due dates and entries with a debit
            // amount supply sales due dates; both sets are matched on ledger code and invoice
            // number below.
            SQL = " Select PlaLdgCode, PlaInvoiceNo, PlaDueDate from tParLedgBillAdjust Where PlaCredit > 0 and CompId='" + GeneralClass.CompID + "' Order By PlaLdgCode ";
            dtPurDueDates = GeneralClass.SelectionQuery(SQL);

            SQL =" Select PlaLdgCode, PlaInvoiceNo, PlaDueDate from tParLedgBillAdjust Where PlaDebit > 0  and CompId='" + GeneralClass.CompID + "' Order By PlaLdgCode " ;
            dtSalDueDates = GeneralClass.SelectionQuery(SQL);

            if (GeneralClass.OutStandingType == "Customers")
            {
                // Groups bill adjustments up to the chosen date by invoice and ledger. The balance
                // is debit minus credit, and only non-zero balances are kept, so customer bills
                // with a credit balance are listed too.
                SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as SalInvoiceDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaDebit)-SUM(PlaCredit) as Balance,  PlaLdgCode from tParLedgBillAdjust Where CompId='" + GeneralClass.CompID + "' and PlaTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Group By PlaInvoiceNo, PlaLdgCode  Having (SUM(PlaDebit)-SUM(PlaCredit))  != 0  Order By PlaInvoiceNo ";
                dtDebAdj = GeneralClass.SelectionQuery(SQL);
                // The due date is added as a local column because it comes from a separate query;
                // ProcessDataCustomers reads it as SalDueDate.
                dtDebAdj.Columns.Add("SalDueDate", typeof(DateTime));

                // Each invoice takes the due date of its first matching debit entry. When none
                // matches, First throws and the catch stores the current time instead, so such
                // bills show 0 days due.
                for (int i = 0; i < dtDebAdj.Rows.Count; i++)
                   try{ dtDebAdj.Rows[i]["SalDueDate"] = dtSalDueDates.AsEnumerable().Where(r => r["PlaLdgCode"].ToString() == dtDebAdj.Rows[i]["PlaLdgCode"].ToString()
                               && r["PlaInvoiceNo"].ToString() == dtDebAdj.Rows[i]["PlaInvoiceNo"].ToString()).Select(d => Convert.ToDateTime(d["PlaDueDate"])).First();  
                   }catch (Exception){dtDebAdj.Rows[i]["SalDueDate"] =DateTime.Now; } 
            }
            else
            {
                // Supplier bills keep only positive credit-minus-debit balances, and also carry
                // the highest inward number for each invoice.
                SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust Where CompId='" + GeneralClass.CompID + "' and PlaTranDate <='" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Group By PlaInvoiceNo, PlaLdgCode  Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PlaInvoiceNo ";
                dtCreAdj = GeneralClass.SelectionQuery(SQL);
                dtCreAdj.Columns.Add("PurDueDate", typeof(DateTime));

                // Same due-date matching as for customers, using credit entries, with the same
                // fallback to the current time.
                for (int i = 0; i < dtCreAdj.Rows.Count; i++)
                    try
                    {
                        dtCreAdj.Rows[i]["PurDueDate"] = dtPurDueDates.AsEnumerable().Where(r => r["PlaLdgCode"].ToString() == dtCreAdj.Rows[i]["PlaLdgCode"].ToString()
                                    && r["PlaInvoiceNo"].ToString() == dtCreAdj.Rows[i]["PlaInvoiceNo"].ToString()).Select(d => Convert.ToDateTime(d["PlaDueDate"])).First();
                    }catch (Exception){dtCreAdj.Rows[i]["PurDueDate"] = DateTime.Now;}  
            }
        }

        /// <summary>
        /// Fills cbState with "All" followed by every state name in alphabetical order; dtState is
        /// kept so fillPlace can turn a name into its SttCode.
        /// </summary>
        private void fillStates()
        {
            SQL = " Select State, SttCode from mState Order By State ";
            dtState = GeneralClass.SelectionQuery(SQL);

            cbState.Items.Clear(); cbState.Items.Add("All");
            int i = 0;

            while (i < dtState.Rows.Count)
            {
                cbState.Items.Add(dtState.Rows[i][0].ToString());
                i = i + 1;
            }
        }

        /// <summary>
        /// Loads creditor and debtor party lists, both kept for the ledger-code lookups in
        /// ProcessDataSuppliers and ProcessDataCustomers, and fills the party pickers for the
        /// current type.
        /// </summary>
        private void fillParties()
        {
            SQL = " Select Party, LdgCode from V_ParMas Where GroupName='SUNDRY CREDITORS' Order By Party ";
            dtPartyCrditor = GeneralClass.SelectionQuery(SQL);

            SQL = " Select Party, LdgCode from V_ParMas Where GroupName='SUNDRY DEBTORS' Order by Party ";
            dtPartyDebtor = GeneralClass.SelectionQuery(SQL);

            DataTable dtParties = null;
            if (GeneralClass.OutStandingType == "Customers") dtParties = dtPartyDebtor; else dtParties = dtPartyCrditor;

            List<string> lstParties = new List<string>();
            lstParties.Add("All");

            List<string> partyNames = dtParties.AsEnumerable().Select(d => d["Party"].ToString()).Distinct().ToList();

            lstParties.AddRange(partyNames);

            // The hidden cbParty gets "All" plus distinct names, while chlParty below gets one
            // entry per query row.
            cbParty.DataSource = lstParties;

            chlParty.Items.Clear();

            int i = 0;

            while (i < dtParties.Rows.Count)
            {
                chlParty.Items.Add(dtParties.Rows[i].ItemArray.GetValue(0).ToString());
                i = i + 1;
            }
            // Setting the box to checked raises chbSelectAll_CheckedChanged only if it was
            // unchecked, and that handler ticks every party. When it was already checked no event
            // fires, but the "All Party" queries ignore the individual ticks anyway.
            chbSelectAll.Checked = true; 
        }

        #region Interface Common Function

        /// <summary>
        /// Resets every picker to its first entry and empties the grid and rOutStd. Each combo must
        /// be filled before its SelectedIndex is set, or setting index 0 would throw.
        /// </summary>
        public void RefreshForm()
        {
            fillMR();
            cbMR.SelectedIndex = 0;
          
            // ClearGrid also deletes the rows in rOutStd, so a report opened after a refresh has
            // nothing from the previous list.
            fillParties(); ClearGrid();
            fillStates();
            // fillStates clears the items, which drops the selection to -1, so setting index 0
            // always raises SelectedIndexChanged and fills cbPlace through fillPlace.
            cbState.SelectedIndex = 0;
            cbDay.SelectedIndex = 0;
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

        /// <summary>
        /// Rebuilds the list from the current filters. Any exception, such as a failed First lookup
        /// or a database error, is shown as a warning; rows added before the failure stay in the
        /// grid.
        /// </summary>
        public void SHOW()
        {
            try
            {
                // PartyCount is reset here as well as in the ProcessData methods, so serials start
                // at 1 on this path.
                PartyCount = 0;
                this.ClearGrid();
                this.fillGridPartyDetail();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Opens the report viewer directly when AskPrintDetailReqrd is "False"; otherwise shows
        /// the format panel and focuses its combo so Enter runs cbPrintFormat_KeyDown.
        /// </summary>
        public void PRINT()
        {
            if (GeneralClass.AskPrintDetailReqrd == "False")
            {
                RptOustanding frm = new RptOustanding();
                frm.MdiParent = this.MdiParent;
                frm.Show();
              }
            else
            {
                panelPrint.Visible = true;
                cbPrintFormat.SelectedIndex = 0;
                cbPrintFormat.Focus();
            }
        }

        #endregion

        /// <summary>
        /// Refills cbPlace for the chosen state. With "All" every place is listed; otherwise places
        /// are reached through their district's state code.
        /// </summary>
        private void fillPlace()
        {
            DataTable dtPlaces;

            if (cbState.SelectedIndex == 0)
                SQL = " Select Place from mPlace Order By Place";
            else
            {
                // The state name is mapped to SttCode through dtState; First throws if the name is
                // not found there.
                StateCode = dtState.AsEnumerable().Where(r => r["State"].ToString() == cbState.Text).Select(d => d["SttCode"].ToString()).First();
                SQL = " Select Place, PlcCode from mPlace Join mDistrict on mPlace.DstCode=mDistrict.DstCode Where SttCode='" + SqlText(StateCode) + "' Order By Place ";
            }

            dtPlaces = SelectionQuery(SQL);

            cbPlace.Items.Clear(); cbPlace.Items.Add("All");

            int i = 0; while (i < dtPlaces.Rows.Count)
            {
                cbPlace.Items.Add(dtPlaces.Rows[i].ItemArray.GetValue(0).ToString());
                i = i + 1;
            }
            // Selecting "All" means FillGridCustomer and FillGridSupplier fall back to the state
            // picker until a place is chosen.
            cbPlace.SelectedIndex = 0;
        }

        /// <summary>
        /// Empties the grid and the rOutStd table before a new fill. Columns are removed from the
        /// last one down so the remaining indices stay valid while removing.
        /// </summary>
        private void ClearGrid()
        {
            for (int i = dgvDetail.ColumnCount; i > 0; i--) { dgvDetail.Columns.RemoveAt(i - 1); }
            // Rows are removed from the end toward the start for the same reason.
            for (int i = dgvDetail.RowCount - 1; i > 0; i--) { dgvDetail.Rows.RemoveAt(i); }

            // Deletes every row of rOutstd for all companies, not just the current one.
            GeneralClass.InsUpDeleCall("Delete from rOutstd "); 
        }

        #region Form Events

        /// <summary>
        /// Enter in the place picker moves to the date picker, and Enter there moves to the
        /// zero-balance checkbox, giving a keyboard path through the filters.
        /// </summary>
        private void cbPlace_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) dtpBillsTo.Focus();
        }

        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) chbZeroChecking.Focus();
        }

        /// <summary>
        /// Any key pressed on the zero-balance checkbox reloads the list. Enter arriving from the
        /// date picker therefore acts as "show", and errors are reported in a message box.
        /// </summary>
        private void chbZeroChecking_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                this.ClearGrid();
                this.fillGridPartyDetail();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Changing the zero-balance option reloads at once, so the list always matches the box;
        /// the same reload runs as in SHOW.
        /// </summary>
        private void chbZeroChecking_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.ClearGrid();
                this.fillGridPartyDetail();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// F4 opens the party ledger for the selected row, from the financial-year start to the
        /// chosen date. Nothing happens on an empty grid.
        /// </summary>
        private void dgvDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F4)
            {
                if(dgvDetail.Rows.Count < 1)
                    return;

                frmPartyLedger frm = new frmPartyLedger();
                frm.MdiParent =  this.MdiParent;

                DateTime FromDate = GeneralClass.FinYrSt;
                // Building the date from year, month and day and parsing it back drops the time of
                // day from the picker value.
                string toDate = dtpBillsTo.Value.Year + "-" + dtpBillsTo.Value.Month + "-" + dtpBillsTo.Value.Day;

                frm.Show();
                // The ledger form is shown first and then filled. It receives column 1 of the
                // current row, which on a bill-by-bill line holds the bill text rather than a
                // party name.
                frm.fillGridPartyDetail(dgvDetail.CurrentRow.Cells[1].Value.ToString(), FromDate, Convert.ToDateTime(toDate));
            }
        }

        /// <summary>
        /// With KeyPreview on, Enter in any control is turned into Tab, so the user can move
        /// through the fields with Enter.
        /// </summary>
        private void frmOutstandings_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Both changing the state and leaving the state picker refill the place list, so the
        /// choice is applied even if the selection event did not fire.
        /// </summary>
        private void cbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillPlace();
        }

        private void cbState_Leave(object sender, EventArgs e)
        {
            fillPlace();
        }

        private void cbState_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// The cumulative total is only shown in bill-by-bill mode. Turning that mode off disables
        /// the option and also clears it, so a hidden tick cannot carry over.
        /// </summary>
        private void chbBillByBill_CheckedChanged(object sender, EventArgs e)
        {
            if (chbBillByBill.Checked)
            {
                chbCumulativeTotal.Enabled = true;               
            }
            else
            {
                chbCumulativeTotal.Enabled = false; chbCumulativeTotal.Checked = false;
            }
        }

        /// <summary>
        /// For transport companies other than the Logistics sub-type, entering a row whose column-1
        /// text starts with "B" shows booking details in lblAdvance. The first 8 characters are
        /// used as the booking number.
        /// </summary>
        private void dgvDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            lblAdvance.Text = "";

            try
            {
                // The label is cleared first and any failure is swallowed, such as text shorter
                // than 8 characters or no matching booking, so it simply stays blank.
                if (GeneralClass.CompType == "TPT" && GeneralClass.CompSubType != "Logistics")
                {
                    if (dgvDetail.CurrentRow.Cells[1].Value.ToString().StartsWith("B"))
                    {
                        DataTable dtAdv;

                        // lblHeader.Text, set by FillGridCustomer or FillGridSupplier, decides
                        // which side of the booking is shown. Customers see the advance received
                        // and its type; suppliers see the advance paid.
                        if (lblHeader.Text == "Customers")
                        {
                            SQL = "Select AdvanceRecv, BookingNo, Party, ToStn, AdvanceRecvType, FromStn from V_TptBooking Where BookingNo='" + SqlText(dgvDetail.CurrentRow.Cells[1].Value.ToString().Substring(0, 8)) + "' and CompId='" + GeneralClass.CompID + "' ";
                            dtAdv = GeneralClass.SelectionQuery(SQL);

                            lblAdvance.Text = "Advance : " + dtAdv.Rows[0][0].ToString() + " ("
                                               + dtAdv.Rows[0]["AdvanceRecvType"].ToString().Trim()
                                               + "), \t\t From : " + dtAdv.Rows[0]["FromStn"].ToString()
                                               + ", To :  " + dtAdv.Rows[0]["ToStn"].ToString();
                        }
                        else
                        {
                            SQL = "Select AdvancePaid, BookingNo, Vehicle, ToStn, FromStn from V_TptBooking Where BookingNo='" + SqlText(dgvDetail.CurrentRow.Cells[1].Value.ToString().Substring(0, 8)) + "' and CompId='" + GeneralClass.CompID + "' ";
                            dtAdv = GeneralClass.SelectionQuery(SQL);

                            lblAdvance.Text = "Advance : " + dtAdv.Rows[0][0].ToString()
                                               + ", \t\t From : " + dtAdv.Rows[0]["FromStn"].ToString()
                                               + ", To :  " + dtAdv.Rows[0]["ToStn"].ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {                
             }
        }

        /// <summary>
        /// Ticks or clears every party to match the "All Party" box. The query methods still check
        /// the box itself rather than the ticks.
        /// </summary>
        private void chbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chbSelectAll.Checked)
            {
                for (int i = 0; i < chlParty.Items.Count; i++) 
                    chlParty.SetItemChecked(i, true);
            }
            else
            {
                for (int i = 0; i < chlParty.Items.Count; i++)
                    chlParty.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// The party list grows from 22 to 222 pixels while it has focus so several names can be
        /// ticked, and shrinks back on leave so it does not cover the grid.
        /// </summary>
        private void chlParty_Enter(object sender, EventArgs e)
        {
            chlParty.Height = 222;
            chlParty.ForeColor = Color.DarkOrange;
        }

        private void chlParty_Leave(object sender, EventArgs e)
        {
            chlParty.Height = 22;
            chlParty.ForeColor = Color.Black;
        }

        /// <summary>
        /// Runs the format picked in the print panel when Enter is pressed. The database logon from
        /// GeneralClass is applied to every table of the Crystal report so it reads from the
        /// configured server.
        /// </summary>
        private void cbPrintFormat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                ConnectionInfo myConnectionInfo = new ConnectionInfo();
                myConnectionInfo.ServerName = GeneralClass.ServerNameReport;
                myConnectionInfo.DatabaseName = GeneralClass.DataBaseName;
                myConnectionInfo.UserID = GeneralClass.DataBaseUser;
                myConnectionInfo.Password = GeneralClass.DataBasePassword;

                // Only "Preview", "Print" and "Create Pdf" have branches; for other entries Enter
                // does nothing.
                switch (cbPrintFormat.Text)
                {
                    case "Preview":
                        RptOustanding frm = new RptOustanding();
                        frm.MdiParent = this.MdiParent;
                        frm.Show();
                        break;
                    case "Print":
                        {
                            // The print dialog is attached to printDocument1 only to let the user
                            // choose a printer; the chosen name is then handed to the Crystal
                            // report.
                            printDialog1.Document = printDocument1;
                            if (printDialog1.ShowDialog() == DialogResult.OK)
                            {
                                string printer = printDocument1.PrinterSettings.PrinterName;
                                ReportDocument customerReport = new ReportDocument();

                                // Outstanding.rpt is loaded from the application's startup folder,
                                // and Load throws if it is not there.
                                string reportPath;reportPath = Application.StartupPath + "\\Outstanding.rpt";
                                customerReport.Load(reportPath);

                                Database tempDatabase = customerReport.Database;
                                Tables tables = tempDatabase.Tables;

                                foreach (CrystalDecisions.CrystalReports.Engine.Table myTable in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = myTable.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = myConnectionInfo;
                                    myTable.ApplyLogOnInfo(tableLogonInfo);
                                }

                                customerReport.PrintOptions.PrinterName = printer;
                                // Prints one collated copy; start and end pages of 0 print all
                                // pages.
                                customerReport.PrintToPrinter(1, true, 0, 0);
                            }
                        }
                        break;
                    case "Create Pdf":
                        {
                            SaveFileDialog SFD = new SaveFileDialog();
                            // The filter string pairs a description with the *.pdf pattern so the
                            // save dialog lists PDF files.
                            SFD.Filter = "PDF Files (*.pdf), | *.pdf";
                            if (SFD.ShowDialog() == DialogResult.OK)
                            {
                                ReportDocument customerReport = new ReportDocument();

                                string reportPath;reportPath = Application.StartupPath + "\\Outstanding.rpt";
                                customerReport.Load(reportPath);

                                Database tempDatabase = customerReport.Database;
                                Tables tables = tempDatabase.Tables;

                                foreach (CrystalDecisions.CrystalReports.Engine.Table myTable in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = myTable.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = myConnectionInfo;
                                    myTable.ApplyLogOnInfo(tableLogonInfo);
                                }

                                // The report is exported to the chosen path as PDF, using the same
                                // logon as printing, and a confirmation message follows.
                                customerReport.ExportToDisk(ExportFormatType.PortableDocFormat, SFD.FileName);
                                MessageBox.Show("Pdf Created Successfully !!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Only hides the print panel; the chosen format is kept for the next time the panel opens.
        /// </summary>
        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            panelPrint.Visible = false;
        }

        #endregion
    }
}
