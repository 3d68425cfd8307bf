namespace DRATAVIO
{
    partial class frmPendingChallan
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblProduct.Visible = false;
            this.cbProduct.Visible = false;
            this.lblFilter.Visible = false;
            this.cbFilter.Visible = false;
            this.cbType.Items.AddRange(new object[] { "BILL WISE", "PRODUCT WISE" });
            this.Name = "frmPendingChallan";
            this.Text = "Pending Challan";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
