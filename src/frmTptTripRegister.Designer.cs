namespace DRATAVIO
{
    partial class frmTptTripRegister
    {

        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // frmTptTripRegister
            // 
            this.Name = "frmTptTripRegister";
            this.Text = "TRIP REGISTER (OWN VEHICLE)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
