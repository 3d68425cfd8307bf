namespace DRATAVIO
{
    partial class frmArea
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblForList.Text = "AVAILABLE AREAS";
            this.Name = "frmArea";
            this.Text = "AREA MASTER";
            this.ResumeLayout(false);
        }
    }
}
