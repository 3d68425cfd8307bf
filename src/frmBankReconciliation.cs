/*
 * Reconciles one bank ledger for a chosen period. RefreshForm fills the bank list, and SHOW loads
 * the bank's entries into a grid. An entry counts as pending when it is not cleared, or was
 * cleared after the To date. The pending deposits and withdrawals turn the book balance into the
 * bank balance. SAVE writes back only rows whose clear date or remarks were edited, judged against
 * hidden copy columns that SHOW fills.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Final Accounts › Bank Reconciliation: a bank's entries (tBankReconciliation, which the
    /// vouchers, sales and transport screens write) of a period and those still uncleared before
    /// it, with the clear date and remarks entered against each; the balance as per books (the
    /// bank ledger's closing) against the balance as per bank (less the deposits and plus the
    /// withdrawals not cleared by the To date).
    /// </summary>
    public partial class frmBankReconciliation : AccountsFormBase
    {
        /// <summary>
        /// Stored clear date that marks an entry as not cleared; ClearDate returns it for an empty
        /// cell, and the grid shows it as blank.
        /// </summary>
        private static readonly DateTime NotCleared = new DateTime(1900, 1, 1);
        /// <summary>
        /// Rows stay in the same order as cbBank's items, so cbBank.SelectedIndex picks the
        /// matching LdgCode row.
        /// </summary>
        private DataTable dtBanks;

        public frmBankReconciliation()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            dgvDetail.Rows.Clear();
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            // The To date defaults to today, but no later than the financial year end.
            dtpBillsTo.Value = DateTime.Now > GeneralClass.FinyrEnd ? GeneralClass.FinyrEnd : DateTime.Now;
            dtBanks = GeneralClass.SelectionQuery(" Select Party, LdgCode from V_ParMas Where GroupName IN ('BANK ACCOUNTS','BANK OD A/c') Order by Party ");
            cbBank.Items.Clear();
            foreach (DataRow r in dtBanks.Rows) cbBank.Items.Add(r["Party"].ToString());
            chbUnclearedOnly.Checked = false;
            foreach (TextBox t in new[] { txtBookBalance, txtUnclearedDr, txtUnclearedCr, txtBankBalance }) t.Text = "";
        }

        public override void SHOW()
        {
            try
            {
                CheckRights("OpShow");
                if (cbBank.SelectedIndex < 0)
                    throw new Exception("Select Bank");
                string bank = dtBanks.Rows[cbBank.SelectedIndex]["LdgCode"].ToString();
                // The upper bound is exclusive, so entries dated on the To date itself are still
                // included.
                DateTime to = dtpBillsTo.Value.Date.AddDays(1);
                dgvDetail.Rows.Clear();
                // Fetches entries dated before the bound that are either inside the period, not
                // cleared (clear date before 02/01/1900), or cleared on or after the bound.
                DataTable dt = Select(" Select BrTranDate, BrTranType, BrTranNo, BrChequeNo, BrTranAmount, BrDrCr, BrClearDate, BrNarration, FnYrCode from tBankReconciliation " +
                    " Where BrLdgCode=? and CompId=? and BrTranDate < ? and (BrTranDate >= ? or BrClearDate < ? or BrClearDate >= ?) Order by BrTranDate, BrTranType, BrTranNo ",
                    bank, GeneralClass.CompID, to, dtpBillsFrom.Value.Date, NotCleared.AddDays(1), to);
                decimal unclearedDr = 0, unclearedCr = 0;
                foreach (DataRow r in dt.Rows)
                {
                    DateTime cleared = Convert.ToDateTime(r["BrClearDate"]);
                    // For example, with To = 31/03, an entry cleared 02/04 gets to = 01/04, so
                    // cleared >= to and it stays pending.
                    bool pending = cleared <= NotCleared || cleared >= to;
                    decimal amount = Dec(r["BrTranAmount"]);
                    if (pending && r["BrDrCr"].ToString() == "Dr") unclearedDr += amount;
                    if (pending && r["BrDrCr"].ToString() == "Cr") unclearedCr += amount;
                    // The uncleared-only filter hides rows after the totals are added, so the
                    // totals are the same either way.
                    if (chbUnclearedOnly.Checked && !pending) continue;
                    // Columns 9 and 10 repeat the clear date and remarks from columns 6 and 7.
                    // They are the unedited copies that SAVE compares against.
                    dgvDetail.Rows.Add(r["BrTranDate"], r["BrTranType"], r["BrTranNo"], r["BrChequeNo"], r["BrDrCr"].ToString() == "Dr" ? amount.ToString("0.00") : "",
                        r["BrDrCr"].ToString() == "Cr" ? amount.ToString("0.00") : "", cleared > NotCleared ? cleared.ToString("dd/MM/yyyy") : "", r["BrNarration"], r["FnYrCode"],
                        cleared > NotCleared ? cleared.ToString("dd/MM/yyyy") : "", r["BrNarration"]);
                }
                // Takes the bank ledger's closing balance as at the To date; if the ledger has no
                // row, the book balance is 0.
                DataRow bal = LedgerBalances(dtpBillsTo.Value, dtpBillsTo.Value).AsEnumerable().FirstOrDefault(r => r["LdgCode"].ToString() == bank);
                decimal book = bal == null ? 0 : (decimal)bal["Closing"];
                txtBookBalance.Text = DrCr(book);
                txtUnclearedDr.Text = unclearedDr.ToString("0.00");
                txtUnclearedCr.Text = unclearedCr.ToString("0.00");
                // Example: a book balance of 10000, with 2000 of uncleared Dr and 500 of uncleared
                // Cr, gives 10000 - 2000 + 500 = 8500.
                txtBankBalance.Text = DrCr(book - unclearedDr + unclearedCr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Turns a grid cell into a date. Blank gives NotCleared; anything else must match
        /// dd/MM/yyyy exactly, or the error names the entry number passed as no.
        /// </summary>
        private static DateTime ClearDate(object text, object no)
        {
            DateTime d;
            if (Convert.ToString(text).Trim() == "") return NotCleared;
            if (!DateTime.TryParseExact(Convert.ToString(text).Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                throw new Exception("Enter Clear Date As dd/MM/yyyy, No. " + no);
            return d;
        }

        /// <summary>Writes the clear dates and remarks changed in the grid; none on or before the bank's freeze date (settings).</summary>
        public override void SAVE()
        {
            try
            {
                if (MessageBox.Show("Are you sure to Save Bank Reconciliation ?", "Confirm Record Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                CheckRights("OpSave");
                string bank = dtBanks.Rows[cbBank.SelectedIndex]["LdgCode"].ToString();
                // Rows count as changed when the edited clear date or remarks text differs from
                // its hidden copy.
                var changed = dgvDetail.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[6].Value) != Convert.ToString(r.Cells[9].Value)
                    || Convert.ToString(r.Cells[7].Value) != Convert.ToString(r.Cells[10].Value)).ToList();
                foreach (DataGridViewRow r in changed)
                {
                    // Every changed row is checked before any update is run, so one bad row stops
                    // the whole save.
                    DateTime was = ClearDate(r.Cells[9].Value, r.Cells[2].Value), now = ClearDate(r.Cells[6].Value, r.Cells[2].Value);
                    if (now > NotCleared && now < Convert.ToDateTime(r.Cells[0].Value).Date)
                        throw new Exception("Clear Date Before Entry Date, No. " + r.Cells[2].Value);
                    // A row is refused if either its old or its new clear date falls on or before
                    // the freeze date. This blocks both editing and clearing a frozen date.
                    if ((was > NotCleared && was <= GeneralClass.BankFreezUpto) || (now > NotCleared && now <= GeneralClass.BankFreezUpto))
                        throw new Exception("Bank Freez Upto " + GeneralClass.BankFreezUpto.ToString("dd/MM/yyyy") + ", Can't Change No. " + r.Cells[2].Value);
                }
                InTransaction(cmd =>
                {
                    // Rows are matched by ledger, type, number, company and the financial year
                    // held in column 8.
                    foreach (DataGridViewRow r in changed)
                        Run(cmd, " Update tBankReconciliation Set BrClearDate=?, BrNarration=? Where BrLdgCode=? and BrTranType=? and BrTranNo=? and CompId=? and FnYrCode=? ",
                            ClearDate(r.Cells[6].Value, r.Cells[2].Value), Convert.ToString(r.Cells[7].Value), bank, r.Cells[1].Value, r.Cells[2].Value, GeneralClass.CompID, r.Cells[8].Value);
                });
                MessageBox.Show("Bank Reconciliation Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reloading resets the hidden copy columns, so the saved rows no longer count as
                // changed.
                SHOW();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Enter in an empty clear date puts the To date in it.</summary>
        private void dgvDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && dgvDetail.CurrentCell != null && dgvDetail.CurrentCell.ColumnIndex == 6 && Convert.ToString(dgvDetail.CurrentCell.Value) == "")
            {
                // Marking the key as handled keeps the grid from acting on Enter as it normally
                // would.
                e.Handled = true;
                dgvDetail.CurrentCell.Value = dtpBillsTo.Value.ToString("dd/MM/yyyy");
            }
        }

        private void cbBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a bank reloads the grid at once, using the dates already set.
            SHOW();
        }

        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the To date picker reloads the grid and moves focus to it, ready for
            // entering clear dates.
            if (e.KeyChar == '\r')
            {
                SHOW();
                dgvDetail.Focus();
            }
        }
    }
}
