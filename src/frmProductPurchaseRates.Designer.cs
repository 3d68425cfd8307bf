namespace DRATAVIO
{
    partial class frmProductPurchaseRates
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblType.Visible = false;
            this.cbType.Visible = false;
            this.lblFilter.Visible = false;
            this.cbFilter.Visible = false;
            this.Name = "frmProductPurchaseRates";
            this.Text = "Product Wise Purchase Rates";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
