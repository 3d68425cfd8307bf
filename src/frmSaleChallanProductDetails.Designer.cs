namespace DRATAVIO
{
    partial class frmSaleChallanProductDetails
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblFilter.Visible = false;
            this.cbFilter.Visible = false;
            this.cbType.Items.AddRange(new object[] { "CHALLAN", "INVOICE" });
            this.Name = "frmSaleChallanProductDetails";
            this.Text = "Challan Party/Product Details";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
