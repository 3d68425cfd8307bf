namespace DRATAVIO
{
    partial class frmRoadPermitRegister
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblType.Visible = false;
            this.cbType.Visible = false;
            this.lblProduct.Visible = false;
            this.cbProduct.Visible = false;
            this.lblFilter.Visible = false;
            this.cbFilter.Visible = false;
            this.Name = "frmRoadPermitRegister";
            this.Text = "Road Permit Register";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
