/*
 * Ages the open bills of debtors or creditors as on a chosen date. SHOW reads one balance per
 * party and invoice from the bill adjustment table, buckets each by days past due, and adds a grid
 * row per party plus a total row. The ledger code sits in hidden column 6 and is left empty on the
 * total row. PRINT copies the party rows into rOutStdAgeing for the report, and a double click
 * opens a party's ledger. Both read the grid, so SHOW must have filled it first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Final Accounts › Outstandings › Ageing Analysis: the open bills of customers (or
    /// suppliers) as on a date, as frmOutstandings finds them in the bill-by-bill ledger, put
    /// per party into buckets by the days past their due date (0–30, 31–60, 61–90, over 90),
    /// with totals; printed (RptMasters "OutstandingAgeing") from rOutStdAgeing.
    /// </summary>
    public partial class frmOutstandingAgeingAnalysis : AccountsFormBase
    {
        public frmOutstandingAgeingAnalysis()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            dgvDetail.Rows.Clear();
            cbType.SelectedIndex = 0;
            // The as-on date starts at today but never goes past the financial year's end, so a
            // closed year opens on its last day.
            dtpAsOn.Value = DateTime.Now > GeneralClass.FinyrEnd ? GeneralClass.FinyrEnd : DateTime.Now;
        }

        public override void SHOW()
        {
            try
            {
                CheckRights("OpShow");
                dgvDetail.Rows.Clear();
                bool customers = cbType.SelectedIndex == 0;
                string side = customers ? "PlaDebit" : "PlaCredit", other = customers ? "PlaCredit" : "PlaDebit";
                // For customers, bills sit on the debit side and credits clear them; for suppliers
                // the sides swap. Taking rows before the day after the as-on date covers the whole
                // as-on day. DueDate comes only from rows on the bill's own side, and fully
                // settled invoices drop out through the Having clause.
                DataTable dt = Select(" Select PlaLdgCode, Party, PlaInvoiceNo, Min(PlaTranDate) as BillDate, MAX(case when " + side + " > 0 then PlaDueDate end) as DueDate, " +
                    " SUM(" + side + ")-SUM(" + other + ") as Balance from tParLedgBillAdjust Join V_ParMas on tParLedgBillAdjust.PlaLdgCode=V_ParMas.LdgCode " +
                    " Where tParLedgBillAdjust.CompId=? and PlaTranDate < ? and GroupName=? Group By PlaLdgCode, Party, PlaInvoiceNo " +
                    " Having (SUM(" + side + ")-SUM(" + other + ")) != 0 Order By Party, PlaInvoiceNo ",
                    GeneralClass.CompID, dtpAsOn.Value.Date.AddDays(1), customers ? "SUNDRY DEBTORS" : "SUNDRY CREDITORS");
                decimal[] total = new decimal[5];
                foreach (var party in dt.AsEnumerable().GroupBy(r => r["PlaLdgCode"].ToString()))
                {
                    decimal[] b = new decimal[5];
                    foreach (DataRow r in party)
                    {
                        // A bill without a due date ages from its bill date. A bill due 75 days
                        // before the as-on date gets 75 and goes to the 61–90 bucket. One not yet
                        // due gets a negative count and lands in 0–30.
                        int days = (dtpAsOn.Value.Date - Convert.ToDateTime(r["DueDate"] is DBNull ? r["BillDate"] : r["DueDate"]).Date).Days;
                        decimal bal = Dec(r["Balance"]);
                        // Slot 0 is the party total and slots 1 to 4 are the buckets, so the
                        // buckets always add up to the total. A negative balance, such as an
                        // advance, is subtracted like any other.
                        b[0] += bal;
                        b[days <= 30 ? 1 : days <= 60 ? 2 : days <= 90 ? 3 : 4] += bal;
                    }
                    // The cells are party name, total, the four buckets as two-decimal text, then
                    // the ledger code. PRINT and the ledger double click read them back by these
                    // indexes.
                    dgvDetail.Rows.Add(new object[] { party.First()["Party"] }.Concat(b.Select(x => (object)x.ToString("0.00"))).Concat(new object[] { party.Key }).ToArray());
                    for (int i = 0; i < 5; i++) total[i] += b[i];
                }
                int t = dgvDetail.Rows.Add(new object[] { "T O T A L" }.Concat(total.Select(x => (object)x.ToString("0.00"))).Concat(new object[] { "" }).ToArray());
                dgvDetail.Rows[t].DefaultCellStyle.BackColor = Color.Blue;
                dgvDetail.Rows[t].DefaultCellStyle.ForeColor = Color.White;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Fills rOutStdAgeing with the parties' rows and opens the ageing report.</summary>
        public override void PRINT()
        {
            try
            {
                CheckRights("OpPrint");
                if (dgvDetail.RowCount == 0) return;
                InTransaction(cmd =>
                {
                    // Every row in rOutStdAgeing is deleted first. Then one row per party is
                    // written from the grid's text cells, parsed back to decimals by Dec.
                    Run(cmd, " Delete from rOutStdAgeing ");
                    foreach (DataGridViewRow r in dgvDetail.Rows)
                        if (Convert.ToString(r.Cells[6].Value) != "")
                            Run(cmd, " Insert into rOutStdAgeing (CompId, OutType, AsOnDate, LdgCode, Party, Total, Days0To30, Days31To60, Days61To90, DaysAbove90) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                                GeneralClass.CompID, cbType.Text, dtpAsOn.Value.Date, r.Cells[6].Value, r.Cells[0].Value, Dec(r.Cells[1].Value), Dec(r.Cells[2].Value),
                                Dec(r.Cells[3].Value), Dec(r.Cells[4].Value), Dec(r.Cells[5].Value));
                });
                GeneralClass.RepVoucName = "OutstandingAgeing";
                RptMasters rptMasters = new RptMasters();
                rptMasters.MdiParent = this.MdiParent;
                rptMasters.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>A party opens its ledger for the year up to the date.</summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || Convert.ToString(dgvDetail.Rows[e.RowIndex].Cells[6].Value) == "") return;
            frmPartyLedger frmPartyLed = new frmPartyLedger();
            frmPartyLed.MdiParent = this.MdiParent;
            frmPartyLed.Show();
            // The ledger is filled after the form is shown, for the party name in cell 0, from the
            // start of the financial year up to the as-on date.
            frmPartyLed.fillGridPartyDetail(dgvDetail.Rows[e.RowIndex].Cells[0].Value.ToString(), GeneralClass.FinYrSt, dtpAsOn.Value);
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
