namespace DRATAVIO
{
    partial class frmBanks
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblForList.Text = "AVAILABLE BANKS";
            this.Name = "frmBanks";
            this.Text = "BANK LIST";
            this.ResumeLayout(false);
        }
    }
}
