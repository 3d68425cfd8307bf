/*
 * Finds parties kept bill by bill whose ledger balance as on a date differs from the sum of their
 * bill adjustments. SHOW lists those parties with ledger, bill-wise and difference amounts,
 * keeping the ledger code in hidden column 4. A double click on a party runs fillEntries for that
 * code, which compares entry by entry, and a double click on an entry opens it for adjustment.
 * Both comparisons take rows dated before the day after the as-on date, so the whole as-on day
 * counts.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Final Accounts › Outstandings › Bills Not Adjusted: the ledgers kept bill by bill whose
    /// balance in the party ledger differs, as on a date, from their balance bill by bill, and for
    /// a party the entries whose amount is not (or not wholly) adjusted against bills; an entry
    /// opens in its own screen to be adjusted.
    /// </summary>
    public partial class frmOutstandingBillByBillMismatch : AccountsFormBase
    {
        public frmOutstandingBillByBillMismatch()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            dgvDetail.Rows.Clear();
            dgvEntries.Rows.Clear();
            dtpAsOn.Value = DateTime.Now > GeneralClass.FinyrEnd ? GeneralClass.FinyrEnd : DateTime.Now;
        }

        public override void SHOW()
        {
            try
            {
                CheckRights("OpShow");
                dgvDetail.Rows.Clear();
                dgvEntries.Rows.Clear();
                DateTime to = dtpAsOn.Value.Date.AddDays(1);
                DataTable dtLedger = Select(" Select PLLdgCode, Party, SUM(PlsTotal-PlpTotal) as Balance from V_ParLed3 Join mLedger on V_ParLed3.PLLdgCode=mLedger.LdgCode " +
                    " Where V_ParLed3.CompId=? and PLTranDate < ? and BalanceType='Bill By Bill' Group by PLLdgCode, Party Order by Party ", GeneralClass.CompID, to);
                // Bill totals are read for every ledger, but only those matching a bill-by-bill
                // ledger from the first query are used.
                DataTable dtBills = Select(" Select PlaLdgCode, SUM(PlaDebit-PlaCredit) as Balance from tParLedgBillAdjust Where CompId=? and PlaTranDate < ? Group by PlaLdgCode ",
                    GeneralClass.CompID, to);
                foreach (DataRow r in dtLedger.Rows)
                {
                    decimal ledger = Dec(r["Balance"]);
                    // A ledger with no bill rows sums to zero, so its whole ledger balance shows
                    // as the difference. For example, a ledger balance of 5000 against bills of
                    // 4200 lists a difference of 800.
                    decimal bills = dtBills.AsEnumerable().Where(b => b["PlaLdgCode"].ToString() == r["PLLdgCode"].ToString()).Sum(b => Dec(b["Balance"]));
                    if (ledger != bills)
                        dgvDetail.Rows.Add(r["Party"], DrCr(ledger), DrCr(bills), DrCr(ledger - bills), r["PLLdgCode"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>The party's entries whose ledger amount its bill adjustments do not match.</summary>
        private void fillEntries(string ldgCode)
        {
            dgvEntries.Rows.Clear();
            DateTime to = dtpAsOn.Value.Date.AddDays(1);
            // Each entry is keyed by type and number; an entry posted over several rows is summed
            // and dated by its earliest row.
            DataTable dtPosted = Select(" Select PLTranType, PLTranNo, MIN(PLTranDate) as TranDate, SUM(PlsTotal-PlpTotal) as Amount from V_ParLed3 " +
                " Where PLLdgCode=? and CompId=? and PLTranDate < ? Group by PLTranType, PLTranNo Order by TranDate, PLTranNo ", ldgCode, GeneralClass.CompID, to);
            DataTable dtAdjusted = Select(" Select PlaTranType, PlaTranNo, SUM(PlaDebit-PlaCredit) as Amount from tParLedgBillAdjust " +
                " Where PlaLdgCode=? and CompId=? and PlaTranDate < ? Group by PlaTranType, PlaTranNo ", ldgCode, GeneralClass.CompID, to);
            foreach (DataRow r in dtPosted.Rows)
            {
                decimal posted = Dec(r["Amount"]);
                // An adjustment matches an entry only when both type and number agree as text. An
                // entry with no match gets 0 adjusted, so its whole amount shows as not adjusted.
                // Adjustments with no posted entry are not listed.
                decimal adjusted = dtAdjusted.AsEnumerable().Where(a => a["PlaTranType"].ToString() == r["PLTranType"].ToString() && a["PlaTranNo"].ToString() == r["PLTranNo"].ToString())
                    .Sum(a => Dec(a["Amount"]));
                if (posted != adjusted)
                    dgvEntries.Rows.Add(r["PLTranType"], r["PLTranNo"], r["TranDate"], DrCr(posted), DrCr(adjusted), DrCr(posted - adjusted));
            }
        }

        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Cell 4 holds the hidden ledger code written by SHOW.
            fillEntries(dgvDetail.Rows[e.RowIndex].Cells[4].Value.ToString());
            dgvEntries.Focus();
        }

        /// <summary>A voucher or sale opens in its own screen, as frmDayBook opens them.</summary>
        private void dgvEntries_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string type = dgvEntries.Rows[e.RowIndex].Cells[0].Value.ToString();
            // Only these entry types open; double clicking any other type does nothing.
            if (new[] { "Receipt", "Payment", "Contra", "Journal", "Journal (Tax Adjustment)", "Debit Note", "Credit Note", "Sale" }.Contains(type))
                OpenEntry(type, dgvEntries.Rows[e.RowIndex].Cells[1].Value.ToString());
        }

        private void dtpAsOn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SHOW();
                dgvDetail.Focus();
            }
        }
    }
}
