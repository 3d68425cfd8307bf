/*
 * Lists the ledgers of a chosen account group with their opening balance, the period's debit and
 * credit, and the closing balance, then sends that list to one of three reports. RefreshForm fills
 * the inputs. SHOW filters the rows from LedgerBalances down to the group's codes and writes them
 * into the grid. PRINT copies the grid, read by cell index, into rAcGrpSummary before opening the
 * report, so the grid's column order is a contract between the two methods. Pressing Enter steps
 * from the group box to the two dates and then runs SHOW.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Final Accounts › Group Summary: the ledgers under a group and its sub-groups with their
    /// opening, the period's debit and credit and the closing balance, under the balance sheet's
    /// rules; printed plain, with PAN or with the opening from rAcGrpSummary.
    /// </summary>
    public partial class frmGroupSummaryAc : AccountsFormBase
    {
        public frmGroupSummaryAc()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the dates to the financial year, reloads the distinct group names in sorted order,
        /// selects the Plain print type and shows a total of "0".
        /// </summary>
        public override void RefreshForm()
        {
            dgvDetail.Rows.Clear();
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            dtpBillsTo.Value = GeneralClass.FinyrEnd;
            cbGroup.Items.Clear();
            foreach (DataRow r in GeneralClass.SelectionQuery(" Select Distinct GroupName from mAcGroup Order By GroupName ").Rows)
                cbGroup.Items.Add(r[0].ToString());
            cbPrintType.SelectedIndex = 0;
            txtTotal.Text = "0";
        }

        public override void SHOW()
        {
            try
            {
                // The rights check comes first. Its exception, like the missing-group one below,
                // ends in the catch and is shown as a warning.
                CheckRights("OpShow");
                if (cbGroup.Text.Trim() == "")
                    throw new Exception("Select Group");
                dgvDetail.Rows.Clear();
                // A set makes the per-row membership test cheap. Entries are kept only up to the
                // first null code the list returns.
                HashSet<string> codes = new HashSet<string>(GeneralClass.AcGroupList(cbGroup.Text).TakeWhile(c => c != null));
                DataTable dtPan = GeneralClass.SelectionQuery(" Select LdgCode, Pan from mLedger ");
                decimal total = 0;
                foreach (DataRow r in LedgerBalances(dtpBillsFrom.Value, dtpBillsTo.Value).Rows)
                {
                    // Skips ledgers outside the group and ledgers with no movement. For example,
                    // opening 0, debit 0 and credit 0 is skipped, but opening 0 with debit 500 is
                    // kept. Closing is not tested.
                    if (!codes.Contains(r["AcgCode"].ToString()) || ((decimal)r["Opening"] == 0 && (decimal)r["Debit"] == 0 && (decimal)r["Credit"] == 0)) continue;
                    // If a ledger has no mLedger row, FirstOrDefault yields null and the PAN cell
                    // stays empty.
                    string pan = dtPan.AsEnumerable().Where(p => p["LdgCode"].ToString() == r["LdgCode"].ToString()).Select(p => p["Pan"].ToString()).FirstOrDefault();
                    // RowCount is read before the add, so rows are numbered 1, 2, 3 and so on.
                    // Opening and closing are stored as DrCr text, while debit and credit are
                    // stored as "0.00" strings.
                    dgvDetail.Rows.Add(dgvDetail.RowCount + 1, r["Party"], pan, DrCr((decimal)r["Opening"]), ((decimal)r["Debit"]).ToString("0.00"),
                        ((decimal)r["Credit"]).ToString("0.00"), DrCr((decimal)r["Closing"]), r["LdgCode"]);
                    // Signed closings are summed before formatting. For example, 1000 and -400
                    // give 600, which is passed to DrCr once.
                    total += (decimal)r["Closing"];
                }
                txtTotal.Text = DrCr(total);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Fills rAcGrpSummary with the grid and opens the plain summary (RptAcGroupSummary),
        /// or RptVouchers' summary with PAN or with the opening.
        /// </summary>
        public override void PRINT()
        {
            try
            {
                CheckRights("OpPrint");
                // An empty grid returns without touching rAcGrpSummary or opening a report.
                if (dgvDetail.RowCount == 0) return;
                // The table is emptied first, so the report sees only this run's rows. Cells 7, 1,
                // 2, 3, 4, 5 and 6 are LdgCode, Party, Pan, Opening, Debit, Credit and Closing.
                // Debit and credit are turned back into numbers with Dec.
                InTransaction(cmd =>
                {
                    Run(cmd, " Delete from rAcGrpSummary ");
                    foreach (DataGridViewRow r in dgvDetail.Rows)
                        Run(cmd, " Insert into rAcGrpSummary (CompId, GroupName, FromDate, ToDate, LdgCode, Party, PanNo, AcOpening, Debit, Credit, Balance) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                            GeneralClass.CompID, cbGroup.Text, dtpBillsFrom.Value.Date, dtpBillsTo.Value.Date, r.Cells[7].Value, r.Cells[1].Value, Convert.ToString(r.Cells[2].Value),
                            r.Cells[3].Value, Dec(r.Cells[4].Value), Dec(r.Cells[5].Value), r.Cells[6].Value);
                });
                // Index 0 is "Plain", 1 is "With PAN" and 2 is "With Opening", as listed in the
                // designer.
                if (cbPrintType.SelectedIndex == 0)
                {
                    RptAcGroupSummary frm = new RptAcGroupSummary();
                    frm.MdiParent = this.MdiParent;
                    frm.Show();
                    return;
                }
                // The report name is set before RptVouchers is created and shown.
                GeneralClass.RepVoucName = cbPrintType.SelectedIndex == 1 ? "AcGroupSummaryWithPan" : "AcGroupSummaryWithOpening";
                RptVouchers rpt = new RptVouchers();
                rpt.MdiParent = this.MdiParent;
                rpt.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>A ledger row opens the party ledger for the period.</summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives row index -1 and is ignored.
            if (e.RowIndex < 0) return;
            frmPartyLedger frmPartyLed = new frmPartyLedger();
            frmPartyLed.MdiParent = this.MdiParent;
            frmPartyLed.Show();
            // The ledger name from cell 1 is passed, not the hidden LdgCode, together with the
            // form's current period.
            frmPartyLed.fillGridPartyDetail(dgvDetail.Rows[e.RowIndex].Cells[1].Value.ToString(), dtpBillsFrom.Value, dtpBillsTo.Value);
        }

        private void cbGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') dtpBillsFrom.Focus();
        }

        private void dtpBillsFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') dtpBillsTo.Focus();
        }

        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the last date runs the report and moves focus into the grid.
            if (e.KeyChar == '\r')
            {
                SHOW();
                dgvDetail.Focus();
            }
        }
    }
}
