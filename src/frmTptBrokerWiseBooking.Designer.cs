namespace DRATAVIO
{
    partial class frmTptBrokerWiseBooking
    {

        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // frmTptBrokerWiseBooking
            // 
            this.Name = "frmTptBrokerWiseBooking";
            this.Text = "BROKER WISE BOOKINGS";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
