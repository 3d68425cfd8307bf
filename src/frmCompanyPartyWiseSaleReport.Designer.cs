namespace DRATAVIO
{
    partial class frmCompanyPartyWiseSaleReport
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblType.Visible = false;
            this.cbType.Visible = false;
            this.lblProduct.Visible = false;
            this.cbProduct.Visible = false;
            this.lblFilter.Text = "Company";
            this.Name = "frmCompanyPartyWiseSaleReport";
            this.Text = "Company/Product Wise Sale";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
