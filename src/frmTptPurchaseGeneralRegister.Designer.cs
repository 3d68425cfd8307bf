namespace DRATAVIO
{
    partial class frmTptPurchaseGeneralRegister
    {

        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // frmTptPurchaseGeneralRegister
            // 
            this.Name = "frmTptPurchaseGeneralRegister";
            this.Text = "PURCHASE REGISTER (GENERAL)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
