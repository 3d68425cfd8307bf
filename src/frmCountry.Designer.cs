namespace DRATAVIO
{
    partial class frmCountry
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblForList.Text = "AVAILABLE COUNTRIES";
            this.Name = "frmCountry";
            this.Text = "COUNTRY MASTER";
            this.ResumeLayout(false);
        }
    }
}
