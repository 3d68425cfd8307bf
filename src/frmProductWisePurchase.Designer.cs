namespace DRATAVIO
{
    partial class frmProductWisePurchase
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblType.Visible = false;
            this.cbType.Visible = false;
            this.lblFilter.Visible = false;
            this.cbFilter.Visible = false;
            this.Name = "frmProductWisePurchase";
            this.Text = "Product / Party Wise Purchase";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
