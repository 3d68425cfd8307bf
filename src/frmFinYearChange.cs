using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Admin › Change Fin. Year: switches to another financial year of the company and loads that
    /// year's settings (SettingClass.CtrlSetting), as the login does; the other open screens,
    /// which hold the old year's dates, are closed.
    /// </summary>
    public partial class frmFinYearChange : AdminFormBase
    {
        public frmFinYearChange()
        {
            InitializeComponent();
        }

        private void frmFinYearChange_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }

        public override void RefreshForm()
        {
            lblCompanyName.Text = GeneralClass.CompNameMain;
            cbFinYear.Items.Clear();
            foreach (DataRow r in FinYears(GeneralClass.CompID).Rows) cbFinYear.Items.Add(r[0].ToString());
            DataTable currentYear = Query(" Select FinYearName from mFinYear Where FinCode=? and CompID=? ", GeneralClass.FnYrCode, GeneralClass.CompID);
            cbFinYear.SelectedIndex = currentYear.Rows.Count > 0 ? cbFinYear.Items.IndexOf(currentYear.Rows[0][0].ToString()) : -1;
            lblCurrentYear.Text = cbFinYear.Text;
        }

        /// <summary>Switches to the picked year.</summary>
        public override void SAVE()
        {
            try
            {
                CheckRights("OpSave");
                if (cbFinYear.SelectedIndex < 0) throw new Exception("Please Select Financial Year");
                CloseOtherScreens();
                ApplyFinYear(cbFinYear.Text);
                OnSwitched();
                MessageBox.Show("Financial Year Changed to " + cbFinYear.Text, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
