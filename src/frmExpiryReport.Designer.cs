namespace DRATAVIO
{
    partial class frmExpiryReport
    {
        /// <summary>
        /// The screen's own filters; the shared ones, the grid and the total are StockReportBase's.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDays = new System.Windows.Forms.Label();
            this.txtDays = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDays.Location = new System.Drawing.Point(400, 9);
            this.lblDays.Name = "lblDays";
            this.lblDays.Text = "Days";
            // 
            // txtDays
            // 
            this.txtDays.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDays.Location = new System.Drawing.Point(450, 5);
            this.txtDays.Name = "txtDays";
            this.txtDays.Size = new System.Drawing.Size(60, 23);
            this.txtDays.TabIndex = 1;
            this.txtDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmExpiryReport
            // 
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.txtDays);
            this.chbWithZero.Visible = false;
            this.Name = "frmExpiryReport";
            this.Text = "Near Expiry Report";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.TextBox txtDays;
    }
}
