/*
 * Lists a party's open bills with the simple interest accrued on each since its due date, plus a
 * rounded total. The party combo is filled from V_Led, and those rows are kept in dtParties.
 * Leaving the combo, or pressing Ctrl+H, runs SHOW. SHOW rebuilds the grid's columns and rows,
 * looks up the party's group, code and rate by name, and queries the bill-adjustment rows for a
 * debtor or a creditor. SQL, CodeParty and IntPercen are shared fields that each lookup
 * overwrites, so the lookup that runs last before the grid is filled decides the rate used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmInterestCalcAgainstBills : Form, ICommon 
    {
        public frmInterestCalcAgainstBills()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each query method sets this before running it, so no value carries meaning from one call
        /// to the next.
        /// </summary>
        string SQL = string.Empty;
        string CodeParty = string.Empty;
        float InterDays = 0;
        /// <summary>
        /// The yearly rate in percent for the current party, set in cbParty_Leave and set again in
        /// fillGridPartyDetail.
        /// </summary>
        float IntPercen = 0;

        /// <summary>
        /// A handled shortcut returns true, so the key goes no further. Any other key falls through
        /// to the base handling, which keeps normal typing and navigation working.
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
        private void frmInterestCalcAgainstBills_Load(object sender, EventArgs e)
        {
            // Places the form at a fixed position, then loads the parties and empties the grid.
            this.Top = 04;
            this.Left = 65;
            RefreshForm();
        }
        /// <summary>
        /// Holds the party rows from fillParties; fillGridPartyDetail searches this cached table by
        /// the combo's text instead of querying again.
        /// </summary>
        DataTable dtParties = null;
        /// <summary>
        /// OleDb binds parameters by position, so each value fills the next ? marker in order. The
        /// method returns the first result table the adapter fills, using the shared
        /// GeneralClass.con connection.
        /// </summary>
        private DataTable SelectionQuery(string SQL, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con);
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value);
            OleDbDataAdapter adpt = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();

            adpt.Fill(ds);
            DataTable dt = new DataTable();
            dt = ds.Tables["table"];
            return dt;
        }
        private void fillParties()
        {
            SQL = " Select Party, GroupName, BalanceType, LdgCode, InterestPer from V_Led Where GroupName IN ('SUNDRY DEBTORS','SUNDRY CREDITORS','SECURED LOANS','UNSECURED LOANS') order by Party ";
            dtParties = SelectionQuery(SQL);

            // The combo holds only the names. If two rows share a name, each lookup by name uses
            // First and so takes the earlier row.
            List<string> parties = dtParties.AsEnumerable().Select(r => r["Party"].ToString()).ToList();
            cbParty.DataSource = parties;
        }
        
        /// <summary>
        /// Adds the seven columns whose indexes the row filler writes to. The caller must clear the
        /// columns first, or a second set is appended.
        /// </summary>
        private void GridSetting()
        {
            dgvDetail.Columns.Add("0", "Bill No.");
            dgvDetail.Columns.Add("1", "Bill Date");
            dgvDetail.Columns.Add("2", "Due Date");
            dgvDetail.Columns.Add("3", "Bill Amount");
            dgvDetail.Columns.Add("4", "Balance ");
            dgvDetail.Columns.Add("5", "Days");
            dgvDetail.Columns.Add("6", "Int. Amount");

            dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        }
        /// <summary>
        /// This is the sum of the unrounded per-bill amounts, rounded only for display. It can
        /// therefore differ by a cent or so from adding up the rounded cells.
        /// </summary>
        float TotalIntAmt = 0;
        private void fillGridPartyDetail()
        {
            GridSetting();
            DateTime InvDate, DueDate;float Amt;
            float intrestAmount = 0;
            TotalIntAmt = 0;
            string Type = "", BalType = "";
            try
            {
                // First throws when no party has the combo's text. The catch then leaves Type
                // empty, and the grid shows no rows.
                Type = dtParties.AsEnumerable().Where(r => r["Party"].ToString() == cbParty.Text).Select(d => d["GroupName"].ToString()).First();
                BalType = dtParties.AsEnumerable().Where(r => r["Party"].ToString() == cbParty.Text).Select(d => d["BalanceType"].ToString()).First();
                // The code and rate are the shown party's too, as the show shortcut can come before
                // the combo is left; a null rate counts as zero, as in cbParty_Leave.
                CodeParty = dtParties.AsEnumerable().Where(r => r["Party"].ToString() == cbParty.Text).Select(d => d["LdgCode"].ToString()).First();
                IntPercen = dtParties.AsEnumerable().Where(r => r["Party"].ToString() == cbParty.Text).Select(d => d["InterestPer"] is DBNull ? 0 : Convert.ToSingle(d["InterestPer"])).First();
                // An On Account ledger only gets a warning; the listing below still runs for it.
                if (BalType.Equals("On Account"))
                    MessageBox.Show("This facility is not for On Account Ledgers", "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {

            }
            // Only debtor and creditor groups have bills to list; a loan party, or a failed party
            // lookup, shows no rows. A bill with no sale or purchase behind it (an opening bill)
            // takes its dates from its own rows.
            if (Type == "SUNDRY DEBTORS")
                SQL = " Select PlaInvoiceNo, ISNULL(SalInvoiceDate, MIN(PlaInvoiceDate)), ISNULL(SalDueDate, MIN(PlaDueDate)),MAX(SalGrandTotal) as BillAmount, (SUM(PlaDebit)-SUM(PlaCredit)) as Balance " +
                      " from tParLedgBillAdjust Left Join tSale on tParLedgBillAdjust.PlaInvoiceNo=tSale.SalInvoiceNo " +
                      " Where PlaLdgCode=? Group by PlaInvoiceNo, SalInvoiceDate, SalDueDate Having (SUM(PlaDebit)-SUM(PlaCredit)) > 0 ";

            else if (Type == "SUNDRY CREDITORS")
                // Payments carry no inward number, so they join no purchase; the bill's dates are
                // taken over its rows so its payments count in the same group.
                SQL = " Select PlaInvoiceNo, ISNULL(MAX(PurInwardDate), MIN(PlaInvoiceDate)), ISNULL(MAX(PurDueDate), MIN(PlaDueDate)), MAX(PurGrandTotal) as BillAmount, SUM(PlaCredit)-SUM(PlaDebit) as Balance " +
                      " from tParLedgBillAdjust Left Join tPurchase on tParLedgBillAdjust.PlaInwardNo=tPurchase.PurInwardNo " +
                      " Where PlaLdgCode=? Group By PlaInvoiceNo Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 ";

            // CodeParty is the shown party's, set above.
            DataTable dt = Type == "SUNDRY DEBTORS" || Type == "SUNDRY CREDITORS" ? SelectionQuery(SQL, CodeParty) : new DataTable();
            // Row i of the grid matches row i of the result because SHOW cleared the grid's rows
            // before this fill.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                intrestAmount = 0;
                dgvDetail.Rows.Add();
                dgvDetail.Rows[i].Cells[0].Value = dt.Rows[i][0].ToString();
                InvDate = Convert.ToDateTime(dt.Rows[i][1]);
                dgvDetail.Rows[i].Cells[1].Value = InvDate.ToString("dd/MM/yyyy");
                DueDate = Convert.ToDateTime(dt.Rows[i][2]);
                dgvDetail.Rows[i].Cells[2].Value = DueDate.ToString("dd/MM/yyyy");
                // An opening bill with no matching sale or purchase has a null bill amount, which
                // shows as an empty cell.
                dgvDetail.Rows[i].Cells[3].Value = dt.Rows[i][3].ToString();
                dgvDetail.Rows[i].Cells[4].Value = dt.Rows[i][4].ToString();

                // Whole days from the due date to the current moment; the time of day is taken
                // into account, so a bill due today, or not yet due, counts 0 days.
                int days = Math.Max(0, (DateTime.Now - DueDate).Days);

                dgvDetail.Rows[i].Cells[5].Value = days.ToString();
                
                // Simple daily interest on the open balance: days × balance × rate / 100 / 365.
                // Example: balance 10000 at 18% for 30 days gives 30 × 10000 × 0.18 / 365 ≈
                // 147.95.
                intrestAmount = days * (Convert.ToSingle(dt.Rows[i][4]) * IntPercen / 100 / 365);
                dgvDetail.Rows[i].Cells[6].Value = Math.Round(intrestAmount, 2).ToString();
                TotalIntAmt += intrestAmount;
            }
            textBox1.Text = Math.Round(TotalIntAmt, 2).ToString();

        }
        /// <summary>
        /// Resets the form to its start state: reloads the parties, clears the rows and hides the
        /// date range controls. The columns stay until SHOW clears them.
        /// </summary>
        public void RefreshForm()
        {
            fillParties();
            dgvDetail.Rows.Clear();
            lblBillsFrom.Visible = false;
            lblBillsTo.Visible = false;
            dtpBillsFrom.Visible = false;
            dtpBillsTo.Visible = false;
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
            Close();
        }

        public void LIST()
        {
        }

        /// <summary>
        /// Clearing the columns first stops GridSetting from adding a duplicate set on every run.
        /// </summary>
        public void SHOW()
        {
            dgvDetail.Columns.Clear();
            dgvDetail.Rows.Clear();
            fillGridPartyDetail();
        }

        public void PRINT()
        {
        }
        private void frmInterestCalcAgainstBills_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Because KeyPreview is on, Enter in any control moves focus to the next control, as
            // Tab would.
            if (e.KeyChar == (char)Keys.Enter)
                System.Windows.Forms.SendKeys.Send("{TAB}");
        }

        private void cbParty_Leave(object sender, EventArgs e)
        {
            // The name is passed as a parameter, so quotes in a party name need no escaping. Only
            // an exact name match returns a row.
            SQL = "Select LdgCode, CrDaysForInt, InterestPer from V_Led Where Party=? ";
            DataTable dt = SelectionQuery(SQL, cbParty.Text);
            // a name no ledger has (as an empty box, with no party yet) changes nothing
            if (dt.Rows.Count == 0) return;
            CodeParty = dt.Rows[0][0].ToString();
            // A null rate or credit-day value counts as zero, not as the previous party's value.
            InterDays = dt.Rows[0][1] is DBNull ? 0 : Convert.ToSingle(dt.Rows[0][1]);
            IntPercen = dt.Rows[0][2] is DBNull ? 0 : Convert.ToSingle(dt.Rows[0][2]);
            // Leaving the combo refreshes the grid at once for the chosen party.
            SHOW();
        }
    }
}
