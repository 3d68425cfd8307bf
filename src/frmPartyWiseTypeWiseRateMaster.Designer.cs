namespace DRATAVIO
{
    partial class frmPartyWiseTypeWiseRateMaster
    {
        private System.Windows.Forms.DataGridViewComboBoxColumn DcType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRate;

        private void InitializeComponent()
        {
            this.DcType = new System.Windows.Forms.DataGridViewComboBoxColumn { Name = "DcType", HeaderText = "Product Type", Width = 400, FlatStyle = System.Windows.Forms.FlatStyle.Flat };
            this.DcRate = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcRate", HeaderText = "Rate", Width = 120 };
            this.SuspendLayout();
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.DcType, this.DcRate });
            this.Name = "frmPartyWiseTypeWiseRateMaster";
            this.Text = "Party Wise Type Wise Rates";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
