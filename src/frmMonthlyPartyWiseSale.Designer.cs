namespace DRATAVIO
{
    partial class frmMonthlyPartyWiseSale
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblType.Visible = false;
            this.cbType.Visible = false;
            this.lblBillsFrom.Visible = false;
            this.dtpBillsFrom.Visible = false;
            this.lblBillsTo.Visible = false;
            this.dtpBillsTo.Visible = false;
            this.lblParty.Visible = false;
            this.cbParty.Visible = false;
            this.lblProduct.Visible = false;
            this.cbProduct.Visible = false;
            this.lblFilter.Visible = false;
            this.cbFilter.Visible = false;
            this.Name = "frmMonthlyPartyWiseSale";
            this.Text = "Party Wise Monthly Sale";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
