using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The excise heads (Master › Tax Heads › Excise) of the product master's excise boxes and the
    /// bills' excise lists: the excise % (ExcisePer), the rate the bills charge (TaxPer: the excise
    /// with its 2% cess and 1% HE cess on it, e.g. 12 gives 12.36) and the ledgers the excise, cess
    /// and HE cess amounts are posted to (ExciseAmount, CessAmount, HECessAmount hold their
    /// codes), chosen from the DUTIES &amp; TAXES group and its sub groups.
    /// </summary>
    public partial class frmTaxExcise : frmMasterBase
    {
        DataTable dtLedgers = new DataTable();

        public frmTaxExcise()
            : base("Excise", "mExcise", "ExcCode", "ExciseName", "EXC", 5, true)
        {
            InitializeComponent();
        }

        protected override string[] ExtraColumns { get { return new[] { "ExcisePer", "TaxPer", "ExciseAmount", "CessAmount", "HECessAmount" }; } }

        protected override object[] ExtraValues()
        {
            return new object[] { Num(txtExcisePer.Text), Num(txtTaxPer.Text), LedgerCode(cbExciseLedger), LedgerCode(cbCessLedger), LedgerCode(cbHECessLedger) };
        }

        string LedgerCode(ComboBox cb)
        {
            return dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cb.Text).Select(r => r["LdgCode"].ToString()).FirstOrDefault() ?? "";
        }

        protected override void ClearExtra()
        {
            object[] groups = GeneralClass.AcGroupList("DUTIES & TAXES").Where(c => !string.IsNullOrEmpty(c)).ToArray();
            if (groups.Length > 0)
                dtLedgers = SelectionQuery(" Select Party, LdgCode from mLedger Where AcgCode IN (" + string.Join(", ", groups.Select(g => "?")) + ") Order By Party ", groups);
            foreach (ComboBox cb in new[] { cbExciseLedger, cbCessLedger, cbHECessLedger })
            {
                cb.Items.Clear();
                foreach (DataRow r in dtLedgers.Rows) cb.Items.Add(r["Party"].ToString());
                cb.SelectedIndex = -1;
            }
            txtExcisePer.Text = "0.00";
            txtTaxPer.Text = "0.00";
        }

        protected override void ShowExtra(DataGridViewRow row)
        {
            txtExcisePer.Text = row.Cells["ExcisePer"].Value.ToString();
            txtTaxPer.Text = row.Cells["TaxPer"].Value.ToString();
            cbExciseLedger.Text = row.Cells["ExciseLedger"].Value.ToString();
            cbCessLedger.Text = row.Cells["CessLedger"].Value.ToString();
            cbHECessLedger.Text = row.Cells["HECessLedger"].Value.ToString();
        }

        protected override void CheckExtra()
        {
            if (LedgerCode(cbExciseLedger) == "") throw new Exception("Please Select " + lblExciseLedger.Text);
            if (LedgerCode(cbCessLedger) == "") throw new Exception("Please Select " + lblCessLedger.Text);
            if (LedgerCode(cbHECessLedger) == "") throw new Exception("Please Select " + lblHECessLedger.Text);
        }

        protected override DataTable ListRows()
        {
            return ListQuery(" Select ExcCode, ExciseName, ExcisePer, TaxPer, E.Party as ExciseLedger, C.Party as CessLedger, H.Party as HECessLedger from mExcise "
                + " Left Join mLedger E on mExcise.ExciseAmount=E.LdgCode Left Join mLedger C on mExcise.CessAmount=C.LdgCode Left Join mLedger H on mExcise.HECessAmount=H.LdgCode ");
        }

        protected override void fillGrid()
        {
            base.fillGrid();
            dgv1.Columns["ExcisePer"].HeaderText = lblExcisePer.Text;
            dgv1.Columns["TaxPer"].HeaderText = lblTaxPer.Text;
            dgv1.Columns["ExciseLedger"].HeaderText = lblExciseLedger.Text;
            dgv1.Columns["CessLedger"].HeaderText = lblCessLedger.Text;
            dgv1.Columns["HECessLedger"].HeaderText = lblHECessLedger.Text;
        }

        /// <summary>The bills' rate: the excise with 2% cess and 1% HE cess on it.</summary>
        private void txtExcisePer_Leave(object sender, EventArgs e)
        {
            txtTaxPer.Text = Math.Round(Num(txtExcisePer.Text) * 1.03m, 2).ToString("0.00");
        }

        protected override void ValidaInDelete()
        {
            Used("mProduct", "ExcCode", txtCode.Text, "Product Master");
            Used("mProduct", "ExcCodeS", txtCode.Text, "Product Master");
        }
    }
}
