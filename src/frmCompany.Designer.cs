namespace DRATAVIO
{
    partial class frmCompany
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblName.Text = "COMPANY (MKT)";
            this.lblForList.Text = "AVAILABLE COMPANIES";
            this.Name = "frmCompany";
            this.Text = "COMPANY (MKT) MASTER";
            this.ResumeLayout(false);
        }
    }
}
