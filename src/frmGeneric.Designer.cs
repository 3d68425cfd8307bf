namespace DRATAVIO
{
    partial class frmGeneric
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblForList.Text = "AVAILABLE GENERICS";
            this.Name = "frmGeneric";
            this.Text = "GENERIC MASTER";
            this.ResumeLayout(false);
        }
    }
}
