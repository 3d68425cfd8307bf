namespace DRATAVIO
{
    partial class frmTptGrossProfitReport
    {

        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // frmTptGrossProfitReport
            // 
            this.Name = "frmTptGrossProfitReport";
            this.Text = "GROSS PROFIT (GR WISE)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
