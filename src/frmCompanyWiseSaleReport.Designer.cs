namespace DRATAVIO
{
    partial class frmCompanyWiseSaleReport
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblType.Visible = false;
            this.cbType.Visible = false;
            this.lblProduct.Visible = false;
            this.cbProduct.Visible = false;
            this.lblFilter.Text = "Company";
            this.Name = "frmCompanyWiseSaleReport";
            this.Text = "Company/Party/Product Wise Sale";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
