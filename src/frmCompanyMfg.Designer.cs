namespace DRATAVIO
{
    partial class frmCompanyMfg
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblName.Text = "COMPANY (MFG)";
            this.lblForList.Text = "AVAILABLE MANUFACTURERS";
            this.Name = "frmCompanyMfg";
            this.Text = "COMPANY (MFG) MASTER";
            this.ResumeLayout(false);
        }
    }
}
