using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Final Accounts › Profit &amp; Loss: the trading account (opening stock, purchases and
    /// direct expenses against sales, direct income and closing stock, giving the gross profit)
    /// and the profit and loss account (the gross profit with indirect income and expenses,
    /// giving the net profit) for a period, from the ledgers of the profit-and-loss groups under
    /// the balance sheet's rules. Save posts the net result as the year's 'Profit &amp; Loss'
    /// row, which the balance sheet shows.
    /// </summary>
    public partial class frmProfitAndLoss : AccountsFormBase
    {
        private DataTable dtBalances;
        private decimal NetProfit;
        private bool Shown;

        public frmProfitAndLoss()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            dgvDetail.Rows.Clear();
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            dtpBillsTo.Value = GeneralClass.FinyrEnd;
            txtGrossProfit.Text = "0";
            txtNetProfit.Text = "0";
            Shown = false;
        }

        private void AddRow(string particulars, decimal balance, string kind, Color color)
        {
            int r = dgvDetail.Rows.Add(particulars, balance > 0 ? balance.ToString("0.00") : "", balance < 0 ? (-balance).ToString("0.00") : "", kind);
            dgvDetail.Rows[r].DefaultCellStyle.ForeColor = color;
        }

        /// <summary>Adds the heads' rows (their closing, debit positive) and returns their credit less debit.</summary>
        private decimal AddHeads(params string[] heads)
        {
            decimal total = 0;
            foreach (string h in heads)
            {
                decimal bal = dtBalances.AsEnumerable().Where(r => r["Head"].ToString() == h).Sum(r => (decimal)r["Closing"]);
                if (bal != 0 || dtBalances.AsEnumerable().Any(r => r["Head"].ToString() == h))
                    AddRow(h, bal, "G", Color.Blue);
                total -= bal;
            }
            return total;
        }

        public override void SHOW()
        {
            try
            {
                CheckRights("OpShow");
                dgvDetail.Rows.Clear();
                dtBalances = LedgerBalances(dtpBillsFrom.Value, dtpBillsTo.Value);

                AddRow("TRADING ACCOUNT", 0, "", Color.Maroon);
                decimal opening = StockValue(dtpBillsFrom.Value.AddDays(-1), GeneralClass.OpeningStockValuation);
                decimal closing = StockValue(dtpBillsTo.Value, GeneralClass.ClosingStockValuation);
                AddRow("OPENING STOCK", opening, "", Color.Black);
                decimal gross = -opening + AddHeads("PURCHASE", "LOCAL PURCHASE", "CENTRAL PURCHASE", "DIRECT EXPENSE", "SALES", "DIRECT INCOME");
                AddRow("CLOSING STOCK", -closing, "", Color.Black);
                gross += closing;
                AddRow(gross >= 0 ? "GROSS PROFIT" : "GROSS LOSS", gross, "", gross >= 0 ? Color.DarkGreen : Color.Red);

                AddRow("PROFIT AND LOSS ACCOUNT", 0, "", Color.Maroon);
                AddRow(gross >= 0 ? "GROSS PROFIT B/D" : "GROSS LOSS B/D", -gross, "", Color.Black);
                NetProfit = gross + AddHeads("INDIRECT EXPENSE", "INDIRECT INCOME");
                AddRow(NetProfit >= 0 ? "NET PROFIT" : "NET LOSS", NetProfit, "", NetProfit >= 0 ? Color.DarkGreen : Color.Red);

                txtGrossProfit.Text = gross.ToString("0.00");
                txtNetProfit.Text = NetProfit.ToString("0.00");
                Shown = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Posts the net result shown as the year's one 'Profit &amp; Loss' row of tPartyLedger
        /// (profit as credit, loss as debit), dated the To date within the year and on no
        /// ledger, in place of any row posted before.
        /// </summary>
        public override void SAVE()
        {
            try
            {
                if (MessageBox.Show("Are you sure to Post Profit & Loss ?", "Confirm Record Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                CheckRights("OpSave");
                if (!Shown)
                    throw new Exception("Show Profit & Loss First");
                DateTime on = dtpBillsTo.Value.Date > GeneralClass.FinyrEnd.Date ? GeneralClass.FinyrEnd.Date : dtpBillsTo.Value.Date;
                if (on < GeneralClass.FinYrSt.Date)
                    throw new Exception("Date is Out of Financial Year ! Can't Save !!");
                InTransaction(cmd =>
                {
                    Run(cmd, " Delete from tPartyLedger Where PLTranType='Profit & Loss' and CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                    Run(cmd, " Insert into tPartyLedger values (?, 'Profit & Loss', '', 'P&L', '0', 'P&L', ?, 0, 0, ?, ?, ?) ", GeneralClass.CompID, on,
                        NetProfit > 0 ? NetProfit : 0, NetProfit < 0 ? -NetProfit : 0, GeneralClass.FnYrCode);
                });
                MessageBox.Show("Profit & Loss Posted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>A head opens its ledgers; a ledger opens the party ledger for the period.</summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataGridViewRow row = dgvDetail.Rows[e.RowIndex];
            string head = row.Cells[0].Value.ToString();
            if (Convert.ToString(row.Cells[3].Value) == "G")
            {
                dgvDetail.Rows.Clear();
                AddRow(head, 0, "", Color.Maroon);
                foreach (DataRow l in dtBalances.Rows)
                    if (l["Head"].ToString() == head)
                        AddRow(l["Party"].ToString(), (decimal)l["Closing"], "L", Color.Black);
            }
            else if (Convert.ToString(row.Cells[3].Value) == "L")
            {
                frmPartyLedger frmPartyLed = new frmPartyLedger();
                frmPartyLed.MdiParent = this.MdiParent;
                frmPartyLed.Show();
                frmPartyLed.fillGridPartyDetail(head, dtpBillsFrom.Value, dtpBillsTo.Value);
            }
        }

        private void dgvDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && dgvDetail.CurrentRow != null)
            {
                e.Handled = true;
                dgvDetail_CellDoubleClick(sender, new DataGridViewCellEventArgs(0, dgvDetail.CurrentRow.Index));
            }
            else if (e.KeyCode == Keys.Back)
                SHOW();
        }

        private void dtpBillsFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') dtpBillsTo.Focus();
        }

        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SHOW();
                dgvDetail.Focus();
            }
        }
    }
}
