using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Final Accounts › Trial Balance: the closing debit or credit of each primary group for a
    /// period (its ledgers under the balance sheet's rules), the result carried in the profit and
    /// loss account and the difference the openings leave, with totals that tie. A group row
    /// opens its sub-groups and ledgers, a ledger row the party ledger for the period.
    /// </summary>
    public partial class frmTrialBalance : AccountsFormBase
    {
        private DataTable dtBalances;
        private DataTable dtAcGrp;
        private string CurrentGroup = "";

        public frmTrialBalance()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            dgvDetail.Rows.Clear();
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            dtpBillsTo.Value = GeneralClass.FinyrEnd;
            txtTotalDr.Text = "0";
            txtTotalCr.Text = "0";
            lblGroup.Text = "";
        }

        public override void SHOW()
        {
            try
            {
                CheckRights("OpShow");
                dtBalances = LedgerBalances(dtpBillsFrom.Value, dtpBillsTo.Value);
                dtAcGrp = GeneralClass.SelectionQuery(" Select AcgCode, GroupName, UnderGroup from mAcGroup Order By GroupName ");
                fillGroup("");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Closing balance (debit positive) of the ledgers in a group and all its sub-groups.</summary>
        private decimal GroupBalance(string group)
        {
            HashSet<string> codes = new HashSet<string>(GeneralClass.AcGroupList(group).TakeWhile(c => c != null));
            return dtBalances.AsEnumerable().Where(r => codes.Contains(r["AcgCode"].ToString())).Sum(r => (decimal)r["Closing"]);
        }

        private void AddRow(string particulars, decimal balance, string code, string kind)
        {
            if (balance == 0) return;
            int r = dgvDetail.Rows.Add(particulars, balance > 0 ? balance.ToString("0.00") : "", balance < 0 ? (-balance).ToString("0.00") : "", code, kind);
            if (kind == "G") dgvDetail.Rows[r].DefaultCellStyle.ForeColor = Color.Blue;
        }

        /// <summary>
        /// Fills the grid with the groups under a group (the primary groups, those under no other
        /// group, for ""), then the group's own ledgers, then the totals.
        /// </summary>
        private void fillGroup(string group)
        {
            CurrentGroup = group;
            lblGroup.Text = group == "" ? "" : "Group : " + group;
            dgvDetail.Rows.Clear();
            List<string> names = dtAcGrp.AsEnumerable().Select(r => r["GroupName"].ToString()).ToList();
            foreach (DataRow g in dtAcGrp.Rows)
            {
                string under = g["UnderGroup"].ToString();
                bool child = group == "" ? !names.Any(n => string.Equals(n, under, StringComparison.OrdinalIgnoreCase)) : string.Equals(under, group, StringComparison.OrdinalIgnoreCase);
                if (child && !string.Equals(g["GroupName"].ToString(), group, StringComparison.OrdinalIgnoreCase))
                    AddRow(g["GroupName"].ToString(), GroupBalance(g["GroupName"].ToString()), g["AcgCode"].ToString(), "G");
            }
            if (group == "")
            {
                AddRow("PROFIT AND LOSS A/c", ResultCarried(), "", "");
                decimal opening = Dec(Select(" Select SUM(PlsTotal-PlpTotal) from V_ParLed3 Join mLedger on V_ParLed3.PLLdgCode=mLedger.LdgCode Join mAcGroup on mLedger.AcgCode=mAcGroup.AcgCode " +
                    " Where V_ParLed3.CompId=? and PLTranType='Opening' and PLTranDate < ? ", GeneralClass.CompID, dtpBillsTo.Value.Date.AddDays(1)).Rows[0][0]);
                AddRow("DIFFERENCE IN OPENING BALANCES", -opening, "", "");
            }
            else
            {
                foreach (DataRow l in dtBalances.Rows)
                    if (string.Equals(l["GroupName"].ToString(), group, StringComparison.OrdinalIgnoreCase))
                        AddRow(l["Party"].ToString(), (decimal)l["Closing"], l["LdgCode"].ToString(), "L");
            }
            decimal dr = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Dec(r.Cells[1].Value));
            decimal cr = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Dec(r.Cells[2].Value));
            txtTotalDr.Text = dr.ToString("0.00");
            txtTotalCr.Text = cr.ToString("0.00");
        }

        /// <summary>
        /// The result the profit and loss account carries into the period (debit for a loss):
        /// the 'Profit & Loss' rows of earlier years and the profit-and-loss ledgers from the
        /// year's start to the day before From, which the period's own rows leave out.
        /// </summary>
        private decimal ResultCarried()
        {
            decimal result = Dec(Select(" Select SUM(PLDebit-PLCredit) from tPartyLedger Where PLTranType='Profit & Loss' and CompId=? and PLTranDate < ? ",
                GeneralClass.CompID, GeneralClass.FinYrSt.Date).Rows[0][0]);
            if (dtpBillsFrom.Value.Date > GeneralClass.FinYrSt.Date)
                result += LedgerBalances(GeneralClass.FinYrSt, dtpBillsFrom.Value.AddDays(-1)).AsEnumerable().Where(r => r["Head"].ToString() != "").Sum(r => (decimal)r["Closing"]);
            return result;
        }

        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataGridViewRow row = dgvDetail.Rows[e.RowIndex];
            if (Convert.ToString(row.Cells[4].Value) == "G")
                fillGroup(row.Cells[0].Value.ToString());
            else if (Convert.ToString(row.Cells[4].Value) == "L")
            {
                frmPartyLedger frmPartyLed = new frmPartyLedger();
                frmPartyLed.MdiParent = this.MdiParent;
                frmPartyLed.Show();
                frmPartyLed.fillGridPartyDetail(row.Cells[0].Value.ToString(), dtpBillsFrom.Value, dtpBillsTo.Value);
            }
        }

        /// <summary>Backspace goes back up to the group above the one shown.</summary>
        private void dgvDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && dgvDetail.CurrentRow != null)
            {
                e.Handled = true;
                dgvDetail_CellDoubleClick(sender, new DataGridViewCellEventArgs(0, dgvDetail.CurrentRow.Index));
            }
            else if (e.KeyCode == Keys.Back && CurrentGroup != "")
            {
                string parent = dtAcGrp.AsEnumerable().Where(r => r["GroupName"].ToString() == CurrentGroup).Select(r => r["UnderGroup"].ToString()).FirstOrDefault() ?? "";
                fillGroup(dtAcGrp.AsEnumerable().Any(r => r["GroupName"].ToString() == parent) ? parent : "");
            }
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
