namespace DRATAVIO
{
    partial class frmRoute
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblForList.Text = "AVAILABLE ROUTES";
            this.Name = "frmRoute";
            this.Text = "ROUTE MASTER";
            this.ResumeLayout(false);
        }
    }
}
