using System;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The account groups (Master › Account Group), each under its parent group by name (the
    /// balance sheet starts at MAIN GROUPS); the ledger master lists them in its group box. Other
    /// screens find some groups by their name, so those are neither renamed nor deleted; a rename
    /// is carried to the sub groups' UnderGroup, and a group with ledgers or sub groups stays.
    /// </summary>
    public partial class frmAcGroup : frmMasterBase
    {
        const string MainGroups = "MAIN GROUPS";

        static readonly string[] FixedGroups = { "SUNDRY DEBTORS", "SUNDRY CREDITORS", "SUNDRY CREDITORS (FIELD STAFF)", "CASH-IN-HAND", "BANK ACCOUNTS",
            "BANK OD A/C", "DUTIES & TAXES", "CURRENT ACCOUNT", "SECURED LOANS", "UNSECURED LOANS", "CAPITAL ACCOUNT", "REVENUE", "SALES", "PURCHASE",
            "DIRECT INCOME", "INDIRECT INCOME", "DIRECT EXPENSE", "INDIRECT EXPENSE", "PROFIT & LOSS A/C" };

        public frmAcGroup()
            : base("Group", "mAcGroup", "AcgCode", "GroupName", "ACG", 5, true)
        {
            InitializeComponent();
        }

        static bool IsFixed(string group) { return FixedGroups.Contains(group.Trim().ToUpper()); }

        protected override string[] ExtraColumns { get { return new[] { "UnderGroup" }; } }

        protected override object[] ExtraValues() { return new object[] { cbUnderGroup.Text }; }

        protected override void ClearExtra()
        {
            FillCombo(cbUnderGroup, " Select GroupName from mAcGroup Order By GroupName ");
            cbUnderGroup.Items.Insert(0, MainGroups);
            cbUnderGroup.SelectedIndex = 0;
        }

        protected override void ShowExtra(DataGridViewRow row) { cbUnderGroup.Text = row.Cells["UnderGroup"].Value.ToString(); }

        protected override void fillGrid()
        {
            base.fillGrid();
            dgv1.Columns["UnderGroup"].HeaderText = lblUnderGroup.Text;
        }

        protected override void CheckExtra()
        {
            if (cbUnderGroup.Text.Trim() == "")
                throw new Exception("Please Select Under Group");
            if (!StatusCheck) return;
            if (IsFixed(OldName) && !string.Equals(txtName.Text.Trim(), OldName, StringComparison.OrdinalIgnoreCase))
                throw new Exception("This Group is used by the program, Can't Rename !!! ");
            // the group and its sub groups at every depth (GeneralClass.AcGroupList walks them by name)
            string parent = FindCode(" Select AcgCode from mAcGroup Where GroupName=? ", cbUnderGroup.Text);
            if (parent != "" && GeneralClass.AcGroupList(OldName).Contains(parent))
                throw new Exception("A Group can't be Under itself or its Sub Group !!! ");
        }

        protected override void ValidaInDelete()
        {
            if (IsFixed(OldName))
                throw new Exception("This Group is used by the program, Can't Delete !!! ");
            Used("mLedger", "AcgCode", txtCode.Text, "Ledger Master");
            Used("mAcGroup", "UnderGroup", OldName, "Sub Groups");
        }

        protected override void CarryRename()
        {
            InsUpDeleCall(" Update mAcGroup Set UnderGroup=? Where UnderGroup=? ", txtName.Text.Trim(), OldName);
        }
    }
}
