/*
 * Lists each customer's open bills with the share sold on to retail buyers by an as-on date, and
 * the part now due. RefreshForm loads the customers into dtParties and cbParty; SHOW queries the
 * open bills, the sale lines' values and the retail quantities, then writes a blue party row
 * followed by indented bill rows, and sums the dues into that row and txtTotal. PRINT reads the
 * grid back, telling party rows from bill rows by the serial in the first cell, so SHOW must fill
 * it first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Final Accounts › Outstandings › Outstanding After Retail Sale: a dealer's bills fall due
    /// only for the goods it has sold on to retail buyers. As on a date, each open bill of a
    /// customer (as frmOutstandings finds them) with the share of its value sold on retail by
    /// then (tSaleDetailSerialOnRetail rows given a retail reference, valued at the bill's
    /// rates), and what is due: that share of the bill less what is paid, within its balance.
    /// Printed as the outstandings are (rOutStd, RptOustanding).
    /// </summary>
    public partial class frmOutstandingAfterRetailSale : AccountsFormBase
    {
        /// <summary>
        /// Row i matches combo item i+1, because item 0 is "All".
        /// </summary>
        private DataTable dtParties;

        public frmOutstandingAfterRetailSale()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            dgvDetail.Rows.Clear();
            // The as-on date never starts past the financial year end.
            dtpAsOn.Value = DateTime.Now > GeneralClass.FinyrEnd ? GeneralClass.FinyrEnd : DateTime.Now;
            dtParties = GeneralClass.SelectionQuery(" Select Party, LdgCode from V_ParMas Where GroupName='SUNDRY DEBTORS' Order by Party ");
            cbParty.Items.Clear();
            cbParty.Items.Add("All");
            foreach (DataRow r in dtParties.Rows) cbParty.Items.Add(r["Party"].ToString());
            cbParty.SelectedIndex = 0;
            txtTotal.Text = "0";
        }

        public override void SHOW()
        {
            try
            {
                CheckRights("OpShow");
                dgvDetail.Rows.Clear();
                // The next midnight, used with "<", so the whole as-on day counts: 31/03 at 15:00
                // gives 01/04 00:00.
                DateTime to = dtpAsOn.Value.Date.AddDays(1);
                // An empty code makes (?='' or PlaLdgCode=?) true for every customer.
                string party = cbParty.SelectedIndex > 0 ? dtParties.Rows[cbParty.SelectedIndex - 1]["LdgCode"].ToString() : "";
                // One row per customer and invoice: the earliest entry date, PlaBillAmt when
                // positive (else the largest debit), and debits less credits, keeping only
                // positive balances.
                DataTable dtBills = Select(" Select PlaLdgCode, Party, PlaInvoiceNo, Min(PlaTranDate) as BillDate, case when MAX(PlaBillAmt) > 0 then MAX(PlaBillAmt) else MAX(PlaDebit) end as BillAmount, " +
                    " SUM(PlaDebit)-SUM(PlaCredit) as Balance from tParLedgBillAdjust Join V_ParMas on tParLedgBillAdjust.PlaLdgCode=V_ParMas.LdgCode " +
                    " Where tParLedgBillAdjust.CompId=? and PlaTranDate < ? and GroupName='SUNDRY DEBTORS' and (?='' or PlaLdgCode=?) Group By PlaLdgCode, Party, PlaInvoiceNo " +
                    " Having (SUM(PlaDebit)-SUM(PlaCredit)) > 0 Order By Party, BillDate, PlaInvoiceNo ", GeneralClass.CompID, to, party, party);
                // each bill's value at its own rates, and the value of what was sold on retail by the date
                DataTable dtLines = Select(" Select SalInvoiceNo, SalPrdCode, SUM(SalAmount) as Amount, SUM(SalQty) as Qty from tSaleDetail Where CompId=? Group by SalInvoiceNo, SalPrdCode ",
                    GeneralClass.CompID);
                // A retail row counts only with a reference number and a reference date after
                // 1900-01-01 and before the as-on cutoff.
                DataTable dtRetail = Select(" Select SalInvoiceNo, SalPrdCode, SUM(SalQty) as Qty from tSaleDetailSerialOnRetail Where CompId=? and SalRefNo<>'' and SalRefDate > '1900-01-01' " +
                    " and SalRefDate < ? Group by SalInvoiceNo, SalPrdCode ", GeneralClass.CompID, to);
                decimal total = 0;
                int sr = 0;
                // Grouping keeps the query's party order, so each party's bills follow its header
                // row.
                foreach (var p in dtBills.AsEnumerable().GroupBy(r => r["PlaLdgCode"].ToString()))
                {
                    // The party row holds the serial, the total balance and the hidden ledger
                    // code; its Due cell is filled after its bills.
                    int head = dgvDetail.Rows.Add(++sr, p.First()["Party"], null, null, p.Sum(r => Dec(r["Balance"])).ToString("0.00"), null, null, p.Key);
                    dgvDetail.Rows[head].DefaultCellStyle.ForeColor = Color.Blue;
                    decimal partyDue = 0;
                    foreach (DataRow b in p)
                    {
                        // Sale lines match the bill by invoice number alone.
                        var lines = dtLines.AsEnumerable().Where(l => l["SalInvoiceNo"].ToString() == b["PlaInvoiceNo"].ToString()).ToList();
                        decimal value = lines.Sum(l => Dec(l["Amount"]));
                        // Each product's rate times its retail quantity: amount 1000 for qty 10
                        // with 4 sold on retail gives 400; a zero qty gives 0.
                        decimal sold = lines.Sum(l => Dec(l["Qty"]) == 0 ? 0 : Dec(l["Amount"]) / Dec(l["Qty"]) * dtRetail.AsEnumerable()
                            .Where(x => x["SalInvoiceNo"].ToString() == l["SalInvoiceNo"].ToString() && x["SalPrdCode"].ToString() == l["SalPrdCode"].ToString()).Sum(x => Dec(x["Qty"])));
                        decimal billAmount = Dec(b["BillAmount"]), balance = Dec(b["Balance"]);
                        // The bill amount is scaled by the sold share, capped at 1: value 1000,
                        // sold 400, bill 1180 gives 472.00.
                        decimal soldValue = value == 0 ? 0 : Math.Round(billAmount * Math.Min(sold / value, 1), 2);
                        // The sold share less what is paid (bill less balance), kept within 0 and
                        // the balance: bill 1180, balance 900 means 280 paid, so 472 gives 192
                        // due, and 200 gives 0.
                        decimal due = Math.Max(0, Math.Min(balance, soldValue - (billAmount - balance)));
                        dgvDetail.Rows.Add(null, "   " + b["PlaInvoiceNo"], b["BillDate"], billAmount.ToString("0.00"), balance.ToString("0.00"), soldValue.ToString("0.00"), due.ToString("0.00"), p.Key);
                        partyDue += due;
                    }
                    // Cell 6 is the Due column.
                    dgvDetail.Rows[head].Cells[6].Value = partyDue.ToString("0.00");
                    total += partyDue;
                }
                txtTotal.Text = total.ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Fills rOutStd as frmOutstandings does (a party's row, then its bills') and opens the outstanding report.</summary>
        public override void PRINT()
        {
            try
            {
                CheckRights("OpPrint");
                // An empty grid prints nothing.
                if (dgvDetail.RowCount == 0) return;
                InTransaction(cmd =>
                {
                    // rOutStd is emptied, then refilled with one row per grid row, in grid order.
                    Run(cmd, " Delete from rOutStd ");
                    foreach (DataGridViewRow r in dgvDetail.Rows)
                    {
                        // Party rows carry a serial and print the party name; bill rows print
                        // invoice, date, balance and sold value.
                        string text = r.Cells[0].Value != null ? r.Cells[1].Value.ToString()
                            : r.Cells[1].Value.ToString().Trim() + " Date : " + Convert.ToDateTime(r.Cells[2].Value).ToString("dd/MM/yy") + " = " + r.Cells[4].Value + "  Sold : " + r.Cells[5].Value;
                        // Bill rows get an empty serial, since Convert.ToString(null) is ""; every
                        // row carries the grand total and the as-on date.
                        Run(cmd, " Insert into rOutStd values (?, ?, ?, '', ?, ?, ?, '') ", GeneralClass.CompID, Convert.ToString(r.Cells[0].Value), text,
                            r.Cells[6].Value + "  Dr", Dec(txtTotal.Text), dtpAsOn.Value.Date);
                    }
                });
                RptOustanding frm = new RptOustanding();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void dtpAsOn_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the date lists at once and moves focus to the grid.
            if (e.KeyChar == '\r')
            {
                SHOW();
                dgvDetail.Focus();
            }
        }
    }
}
