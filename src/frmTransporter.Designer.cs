namespace DRATAVIO
{
    partial class frmTransporter
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblForList.Text = "AVAILABLE TRANSPORTERS";
            this.Name = "frmTransporter";
            this.Text = "TRANSPORTER MASTER";
            this.ResumeLayout(false);
        }
    }
}
