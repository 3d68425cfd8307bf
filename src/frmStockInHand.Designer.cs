namespace DRATAVIO
{
    partial class frmStockInHand
    {
        /// <summary>
        /// The screen's own filters; the shared ones, the grid and the total are StockReportBase's.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCategory = new System.Windows.Forms.Label();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.chbBatchWise = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.Location = new System.Drawing.Point(5, 39);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Text = "Category";
            // 
            // cbCategory
            // 
            this.cbCategory.BackColor = System.Drawing.Color.MistyRose;
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCategory.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCategory.FormattingEnabled = true;
            this.cbCategory.Location = new System.Drawing.Point(86, 35);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(300, 24);
            this.cbCategory.TabIndex = 1;
            // 
            // chbBatchWise
            // 
            this.chbBatchWise.AutoSize = true;
            this.chbBatchWise.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbBatchWise.Location = new System.Drawing.Point(400, 7);
            this.chbBatchWise.Name = "chbBatchWise";
            this.chbBatchWise.TabIndex = 2;
            this.chbBatchWise.Text = "Batch Wise";
            this.chbBatchWise.UseVisualStyleBackColor = true;
            // 
            // frmStockInHand
            // 
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.chbBatchWise);
            this.Name = "frmStockInHand";
            this.Text = "Stock In Hand";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.CheckBox chbBatchWise;
    }
}
