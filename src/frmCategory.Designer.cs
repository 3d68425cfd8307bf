namespace DRATAVIO
{
    partial class frmCategory
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblForList.Text = "AVAILABLE CATEGORIES";
            this.Name = "frmCategory";
            this.Text = "CATEGORY MASTER";
            this.ResumeLayout(false);
        }
    }
}
