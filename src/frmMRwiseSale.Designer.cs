namespace DRATAVIO
{
    partial class frmMRwiseSale
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblProduct.Visible = false;
            this.cbProduct.Visible = false;
            this.lblFilter.Text = "M.R.";
            this.cbType.Items.AddRange(new object[] { "BILL WISE", "PRODUCT WISE" });
            this.Name = "frmMRwiseSale";
            this.Text = "MR Wise Sale";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
