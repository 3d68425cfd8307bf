using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Admin › Change Company: switches to another company the signed-in user may open (the
    /// login's list) and one of its financial years, the latest proposed, without signing out:
    /// the company's values, the year and its settings are taken over as the login takes them,
    /// and the other open screens are closed.
    /// </summary>
    public partial class frmBranch : AdminFormBase
    {
        private DataTable dtCompanies;

        public frmBranch()
        {
            InitializeComponent();
        }

        private void frmBranch_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }

        public override void RefreshForm()
        {
            lblCurrent.Text = GeneralClass.CompNameMain + " (" + GeneralClass.ShortNameMainComp + ")";
            dtCompanies = Companies();
            cbCompany.Items.Clear();
            foreach (DataRow r in dtCompanies.Rows) cbCompany.Items.Add(r["cShortName"].ToString());
            if (cbCompany.Items.Count == 0)
                MessageBox.Show("this user has no permission", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            cbCompany.SelectedIndex = cbCompany.Items.IndexOf(GeneralClass.ShortNameMainComp);
            if (cbCompany.SelectedIndex < 0 && cbCompany.Items.Count > 0) cbCompany.SelectedIndex = 0;
        }

        private void cbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbFinYear.Items.Clear();
            if (cbCompany.SelectedIndex < 0) return;
            foreach (DataRow r in FinYears(dtCompanies.Rows[cbCompany.SelectedIndex]["CompId"].ToString()).Rows)
                cbFinYear.Items.Add(r[0].ToString());
            if (cbFinYear.Items.Count > 0) cbFinYear.SelectedIndex = 0;
        }

        /// <summary>Switches to the picked company and year.</summary>
        public override void SAVE()
        {
            try
            {
                CheckRights("OpSave");
                if (cbCompany.SelectedIndex < 0) throw new Exception("Please Select Company");
                if (cbFinYear.SelectedIndex < 0) throw new Exception("Financial Year Not Created for " + cbCompany.Text);
                CloseOtherScreens();
                ApplyCompany(cbCompany.Text);
                ApplyFinYear(cbFinYear.Text);
                OnSwitched();
                MessageBox.Show("Company Changed to " + GeneralClass.CompNameMain + " (" + cbFinYear.Text + ")", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnChange_Click(object sender, EventArgs e) { SAVE(); }

        private void btnClose_Click(object sender, EventArgs e) { CLOSE(); }
    }
}
