namespace DRATAVIO
{
    partial class frmProductWiseSales
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblFilter.Visible = false;
            this.cbFilter.Visible = false;
            this.cbType.Items.AddRange(new object[] { "PRODUCT WISE", "PARTY WISE" });
            this.Name = "frmProductWiseSales";
            this.Text = "Product/Party Wise Sales";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
