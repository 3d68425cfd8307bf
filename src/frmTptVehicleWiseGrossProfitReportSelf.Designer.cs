namespace DRATAVIO
{
    partial class frmTptVehicleWiseGrossProfitReportSelf
    {

        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // frmTptVehicleWiseGrossProfitReportSelf
            // 
            this.Name = "frmTptVehicleWiseGrossProfitReportSelf";
            this.Text = "VEHICLE WISE GROSS PROFIT (OWN VEHICLE)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
