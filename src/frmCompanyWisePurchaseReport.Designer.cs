namespace DRATAVIO
{
    partial class frmCompanyWisePurchaseReport
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblType.Visible = false;
            this.cbType.Visible = false;
            this.lblProduct.Visible = false;
            this.cbProduct.Visible = false;
            this.lblFilter.Text = "Company";
            this.Name = "frmCompanyWisePurchaseReport";
            this.Text = "Company Wise Purchase";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
