namespace DRATAVIO
{
    partial class frmVoucherEntryTypes
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblForList.Text = "AVAILABLE VOUCHER ENTRY TYPES";
            this.Name = "frmVoucherEntryTypes";
            this.Text = "VOUCHER ENTRY TYPES";
            this.ResumeLayout(false);
        }
    }
}
