namespace DRATAVIO
{
    partial class frmPartyWiseRate
    {
        private System.Windows.Forms.DataGridViewComboBoxColumn DcProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcDisc;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcDealQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcDealFree;

        private void InitializeComponent()
        {
            this.DcProduct = new System.Windows.Forms.DataGridViewComboBoxColumn { Name = "DcProduct", HeaderText = "Product", Width = 340, FlatStyle = System.Windows.Forms.FlatStyle.Flat };
            this.DcRate = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcRate", HeaderText = "Rate", Width = 90 };
            this.DcDisc = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcDisc", HeaderText = "Disc %", Width = 80 };
            this.DcDealQty = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcDealQty", HeaderText = "Deal Qty", Width = 90 };
            this.DcDealFree = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcDealFree", HeaderText = "Free", Width = 80 };
            this.SuspendLayout();
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.DcProduct, this.DcRate, this.DcDisc, this.DcDealQty, this.DcDealFree });
            this.Name = "frmPartyWiseRate";
            this.Text = "Party Wise Rates";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
