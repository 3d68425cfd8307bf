namespace DRATAVIO
{
    partial class frmProductType
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblForList.Text = "AVAILABLE PRODUCT TYPES";
            this.Name = "frmProductType";
            this.Text = "PRODUCT TYPE MASTER";
            this.ResumeLayout(false);
        }
    }
}
