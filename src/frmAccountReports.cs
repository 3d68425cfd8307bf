/*
 * Shows account transactions of a date range in one grid, in the layout chosen in cbType, with
 * debit and credit totals. RefreshForm resets the dates and loads the party list into dtParties
 * and cbParty. SHOW picks a query by the cbType index and fills the grid and totals. PRINT copies
 * the grid into the report table and opens RptMasters. Double-clicking a row of the Detail or
 * Single Party kinds opens that entry's own screen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Accounts › Reports (ALL-IN-ONE): the accounts' transactions (tPartyLedger) of a period by
    /// kind: in detail, summed per type, one party's, or summed per party; and the transport
    /// bills made on received dockets. Printed from rTransactionDetailReport through RptMasters'
    /// transaction reports and its docket-received register.
    /// </summary>
    public partial class frmAccountReports : AccountsFormBase
    {
        /// <summary>
        /// PRINT indexes this array by cbType.SelectedIndex. Adding or reordering a kind in the
        /// designer's list needs the same change here.
        /// </summary>
        private static readonly string[] Reports = { "TransactionReport", "TransactionReportSummary", "TransactionReportSummarySingleParty",
            "TransactionReportSummaryWithPartyTotal", "AccRepTptDocRecdReg" };
        /// <summary>
        /// Rows are kept in the same order as cbParty after its "All" item, so combo index i maps
        /// to row i-1.
        /// </summary>
        private DataTable dtParties;

        public frmAccountReports()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            dgvDetail.Rows.Clear();
            cbType.SelectedIndex = 0;
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            // The To date is capped at the financial year end. If today is past that date, the
            // year end is used.
            dtpBillsTo.Value = DateTime.Now > GeneralClass.FinyrEnd ? GeneralClass.FinyrEnd : DateTime.Now;
            dtParties = GeneralClass.SelectionQuery(" Select Party, LdgCode from V_ParMas Order by Party ");
            cbParty.Items.Clear();
            cbParty.Items.Add("All");
            foreach (DataRow r in dtParties.Rows) cbParty.Items.Add(r["Party"].ToString());
            cbParty.SelectedIndex = 0;
            txtTotalDr.Text = "0";
            txtTotalCr.Text = "0";
        }

        public override void SHOW()
        {
            try
            {
                CheckRights("OpShow");
                dgvDetail.Rows.Clear();
                // Index 0 is "All", which gives an empty code. The filter (?='' or PLLdgCode=?)
                // then matches every party.
                string party = cbParty.SelectedIndex > 0 ? dtParties.Rows[cbParty.SelectedIndex - 1]["LdgCode"].ToString() : "";
                if (cbType.SelectedIndex == 2 && party == "")
                    throw new Exception("Select Party");
                // The day after To is passed for use with "<", so entries at any time on the To
                // day are counted. The party is passed twice for the filter's two placeholders.
                // The order of these values must match the "?" order in every query below.
                object[] range = { GeneralClass.CompID, dtpBillsFrom.Value.Date, dtpBillsTo.Value.Date.AddDays(1), party, party };
                string where = " Where V_ParLed3.CompId=? and PLTranDate >= ? and PLTranDate < ? and (?='' or PLLdgCode=?) ";
                DataTable dt;
                switch (cbType.SelectedIndex)
                {
                    // Summary per type: TranNo holds the count of distinct numbers, and the date
                    // is left empty.
                    case 1:
                        dt = Select(" Select PLTranType as TranType, COUNT(Distinct PLTranNo) as TranNo, NULL as TranDate, '' as Party, SUM(PlsTotal) as Debit, SUM(PlpTotal) as Credit " +
                            " from V_ParLed3 Join mLedger on V_ParLed3.PLLdgCode=mLedger.LdgCode" + where + " Group by PLTranType Order by PLTranType ", range);
                        break;
                    // One row per party, with TranNo holding its count of ledger rows.
                    case 3:
                        dt = Select(" Select '' as TranType, COUNT(*) as TranNo, NULL as TranDate, Party, SUM(PlsTotal) as Debit, SUM(PlpTotal) as Credit " +
                            " from V_ParLed3 Join mLedger on V_ParLed3.PLLdgCode=mLedger.LdgCode" + where + " Group by PLLdgCode, Party Order by Party ", range);
                        break;
                    // Read from tptSaleDocketRecd rather than the ledger view. Each bill's grand
                    // total is shown as debit, with credit set to 0.
                    case 4:
                        dt = Select(" Select 'Docket Recd Bill' as TranType, tptSaleDocketRecd.SdrInvoiceNo as TranNo, SdrInvoiceDate as TranDate, Party, SdrGrandTotal as Debit, 0 as Credit " +
                            " from tptSaleDocketRecd Join mLedger on SdrLdgCode=LdgCode Where tptSaleDocketRecd.CompId=? and SdrInvoiceDate >= ? and SdrInvoiceDate < ? and (?='' or SdrLdgCode=?) " +
                            " Order by SdrInvoiceDate, SdrSno ", range);
                        break;
                    // This covers Detail and Single Party (index 2), which share a query and
                    // differ only in the party filter. Profit & Loss rows are left out.
                    default:
                        dt = Select(" Select PLTranType as TranType, PLTranNo as TranNo, PLTranDate as TranDate, Party, PlsTotal as Debit, PlpTotal as Credit " +
                            " from V_ParLed3 Join mLedger on V_ParLed3.PLLdgCode=mLedger.LdgCode" + where + " and PLTranType<>'Profit & Loss' Order by PLTranDate, PlSerial, PLTranType, PLTranNo ", range);
                        break;
                }
                // A DBNull date becomes null, so the summary kinds show a blank date cell.
                foreach (DataRow r in dt.Rows)
                    dgvDetail.Rows.Add(r["TranType"], r["TranNo"], r["TranDate"] is DBNull ? null : r["TranDate"], r["Party"], Dec(r["Debit"]).ToString("0.00"), Dec(r["Credit"]).ToString("0.00"));
                decimal dr = dt.AsEnumerable().Sum(r => Dec(r["Debit"])), cr = dt.AsEnumerable().Sum(r => Dec(r["Credit"]));
                txtTotalDr.Text = dr.ToString("0.00");
                txtTotalCr.Text = cr.ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Fills rTransactionDetailReport with the grid and opens the kind's report in RptMasters.</summary>
        public override void PRINT()
        {
            try
            {
                CheckRights("OpPrint");
                // If the grid is empty, the report table is left as it was and no report opens.
                if (dgvDetail.RowCount == 0) return;
                InTransaction(cmd =>
                {
                    // The table is emptied first, so the report sees only this grid's rows.
                    Run(cmd, " Delete from rTransactionDetailReport ");
                    // Each row repeats the grid row count and both totals, so the layout can print
                    // them from any row.
                    foreach (DataGridViewRow r in dgvDetail.Rows)
                        Run(cmd, " Insert into rTransactionDetailReport (CompId, ReportType, DateFrom, DateTo, TranType, BillNo, BillDate, Party, Debit, Credit, NoOfBills, TotTotalAmt, TotGrandAmt) " +
                            " values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ", GeneralClass.CompID, cbType.Text, dtpBillsFrom.Value.Date, dtpBillsTo.Value.Date, Convert.ToString(r.Cells[0].Value),
                            Convert.ToString(r.Cells[1].Value), r.Cells[2].Value, Convert.ToString(r.Cells[3].Value), Dec(r.Cells[4].Value), Dec(r.Cells[5].Value), dgvDetail.RowCount,
                            Dec(txtTotalDr.Text), Dec(txtTotalCr.Text));
                });
                // The chosen kind's report name is stored before RptMasters is created.
                GeneralClass.RepVoucName = Reports[cbType.SelectedIndex];
                RptMasters rptMasters = new RptMasters();
                rptMasters.MdiParent = this.MdiParent;
                rptMasters.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>An entry of the detail or party kinds opens in its own screen.</summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only Detail and Single Party rows carry a real type and number. Summary rows hold
            // counts instead.
            if (e.RowIndex < 0 || (cbType.SelectedIndex != 0 && cbType.SelectedIndex != 2)) return;
            string type = dgvDetail.Rows[e.RowIndex].Cells[0].Value.ToString();
            if (new[] { "Receipt", "Payment", "Contra", "Journal", "Journal (Tax Adjustment)", "Debit Note", "Credit Note", "Sale" }.Contains(type))
                OpenEntry(type, dgvDetail.Rows[e.RowIndex].Cells[1].Value.ToString());
        }

        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the To date shows the report and moves focus to the grid.
            if (e.KeyChar == '\r')
            {
                SHOW();
                dgvDetail.Focus();
            }
        }
    }
}
