namespace DRATAVIO
{
    partial class frmPendingPurOrder
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblFilter.Visible = false;
            this.cbFilter.Visible = false;
            this.cbType.Items.AddRange(new object[] { "PARTY WISE", "PRODUCT WISE" });
            this.Name = "frmPendingPurOrder";
            this.Text = "Pending Purchase Orders";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
