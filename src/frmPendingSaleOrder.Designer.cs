namespace DRATAVIO
{
    partial class frmPendingSaleOrder
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblFilter.Visible = false;
            this.cbFilter.Visible = false;
            this.cbType.Items.AddRange(new object[] { "PARTY WISE", "PRODUCT WISE" });
            this.Name = "frmPendingSaleOrder";
            this.Text = "Pending Sale Orders";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
