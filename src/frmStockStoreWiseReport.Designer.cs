namespace DRATAVIO
{
    partial class frmStockStoreWiseReport
    {
        /// <summary>
        /// The screen's own filters; the shared ones, the grid and the total are StockReportBase's.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new System.Drawing.Point(5, 39);
            this.lblType.Name = "lblType";
            this.lblType.Text = "Report";
            // 
            // cbType
            // 
            this.cbType.BackColor = System.Drawing.Color.MistyRose;
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.Add("Transfers");
            this.cbType.Items.Add("Store Wise Stock");
            this.cbType.Location = new System.Drawing.Point(86, 35);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(300, 24);
            this.cbType.TabIndex = 1;
            // 
            // frmStockStoreWiseReport
            // 
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Name = "frmStockStoreWiseReport";
            this.Text = "Transfer Report";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
    }
}
