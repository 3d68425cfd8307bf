namespace DRATAVIO
{
    partial class frmDateWisePartyWiseProductWiseSale
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblType.Visible = false;
            this.cbType.Visible = false;
            this.lblFilter.Visible = false;
            this.cbFilter.Visible = false;
            this.Name = "frmDateWisePartyWiseProductWiseSale";
            this.Text = "Date Wise / Product Wise Sales";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
