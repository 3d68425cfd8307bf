namespace DRATAVIO
{
    partial class frmTransportMode
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblForList.Text = "AVAILABLE MODES OF TRANSPORT";
            this.Name = "frmTransportMode";
            this.Text = "MODE OF TRANSPORT";
            this.ResumeLayout(false);
        }
    }
}
