namespace DRATAVIO
{
    partial class frmTptCommissionRegister
    {

        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // frmTptCommissionRegister
            // 
            this.Name = "frmTptCommissionRegister";
            this.Text = "COMMISSION REGISTER";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
