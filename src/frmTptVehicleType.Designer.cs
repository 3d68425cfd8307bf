namespace DRATAVIO
{
    partial class frmTptVehicleType
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblName.Text = "VEHICLE TYPE";
            this.lblForList.Text = "AVAILABLE VEHICLE TYPES";
            this.Name = "frmTptVehicleType";
            this.Text = "VEHICLE TYPE MASTER";
            this.ResumeLayout(false);
        }
    }
}
