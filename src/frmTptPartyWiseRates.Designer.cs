namespace DRATAVIO
{
    partial class frmTptPartyWiseRates
    {
        private System.Windows.Forms.DataGridViewComboBoxColumn DcStation;
        private System.Windows.Forms.DataGridViewComboBoxColumn DcRateOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTransitDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcFromRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcToRange;

        private void InitializeComponent()
        {
            this.DcStation = new System.Windows.Forms.DataGridViewComboBoxColumn { Name = "DcStation", HeaderText = "Station", Width = 220, FlatStyle = System.Windows.Forms.FlatStyle.Flat };
            this.DcRateOn = new System.Windows.Forms.DataGridViewComboBoxColumn { Name = "DcRateOn", HeaderText = "Billing On", Width = 120, FlatStyle = System.Windows.Forms.FlatStyle.Flat };
            this.DcRateOn.Items.AddRange(new object[] { "Weight", "No Of Case", "Fixed" });
            this.DcRate = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcRate", HeaderText = "Rate", Width = 90 };
            this.DcTransitDay = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcTransitDay", HeaderText = "Transit Days", Width = 100 };
            this.DcFromRange = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcFromRange", HeaderText = "From (Slab)", Width = 90 };
            this.DcToRange = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcToRange", HeaderText = "To (Slab)", Width = 90 };
            this.SuspendLayout();
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.DcStation, this.DcRateOn, this.DcRate, this.DcTransitDay, this.DcFromRange, this.DcToRange });
            this.Name = "frmTptPartyWiseRates";
            this.Text = "Station Wise Rates";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
