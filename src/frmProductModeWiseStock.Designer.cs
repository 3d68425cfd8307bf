namespace DRATAVIO
{
    partial class frmProductModeWiseStock
    {
        /// <summary>
        /// The screen's own filters; the shared ones, the grid and the total are StockReportBase's.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProductMode = new System.Windows.Forms.Label();
            this.cbProductMode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblProductMode
            // 
            this.lblProductMode.AutoSize = true;
            this.lblProductMode.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductMode.Location = new System.Drawing.Point(5, 39);
            this.lblProductMode.Name = "lblProductMode";
            this.lblProductMode.Text = "Mode";
            // 
            // cbProductMode
            // 
            this.cbProductMode.BackColor = System.Drawing.Color.MistyRose;
            this.cbProductMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbProductMode.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbProductMode.FormattingEnabled = true;
            this.cbProductMode.Location = new System.Drawing.Point(86, 35);
            this.cbProductMode.Name = "cbProductMode";
            this.cbProductMode.Size = new System.Drawing.Size(300, 24);
            this.cbProductMode.TabIndex = 1;
            // 
            // frmProductModeWiseStock
            // 
            this.Controls.Add(this.lblProductMode);
            this.Controls.Add(this.cbProductMode);
            this.Name = "frmProductModeWiseStock";
            this.Text = "Product Mode Wise Stock";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblProductMode;
        private System.Windows.Forms.ComboBox cbProductMode;
    }
}
