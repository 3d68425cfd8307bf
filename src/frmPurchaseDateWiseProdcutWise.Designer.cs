namespace DRATAVIO
{
    partial class frmPurchaseDateWiseProdcutWise
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblType.Visible = false;
            this.cbType.Visible = false;
            this.lblFilter.Visible = false;
            this.cbFilter.Visible = false;
            this.Name = "frmPurchaseDateWiseProdcutWise";
            this.Text = "Date Wise Purchase With Details";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
