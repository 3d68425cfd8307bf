namespace DRATAVIO
{
    partial class frmProductTypeWiseStock
    {
        /// <summary>
        /// The screen's own filters; the shared ones, the grid and the total are StockReportBase's.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProductType = new System.Windows.Forms.Label();
            this.cbProductType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblProductType
            // 
            this.lblProductType.AutoSize = true;
            this.lblProductType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductType.Location = new System.Drawing.Point(5, 39);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Text = "Type";
            // 
            // cbProductType
            // 
            this.cbProductType.BackColor = System.Drawing.Color.MistyRose;
            this.cbProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbProductType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbProductType.FormattingEnabled = true;
            this.cbProductType.Location = new System.Drawing.Point(86, 35);
            this.cbProductType.Name = "cbProductType";
            this.cbProductType.Size = new System.Drawing.Size(300, 24);
            this.cbProductType.TabIndex = 1;
            // 
            // frmProductTypeWiseStock
            // 
            this.Controls.Add(this.lblProductType);
            this.Controls.Add(this.cbProductType);
            this.Name = "frmProductTypeWiseStock";
            this.Text = "Product Type Wise Stock";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblProductType;
        private System.Windows.Forms.ComboBox cbProductType;
    }
}
