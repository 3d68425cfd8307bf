namespace DRATAVIO
{
    partial class frmReplacementStockReport
    {
        /// <summary>
        /// The screen's own filters; the shared ones, the grid and the total are StockReportBase's.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblParty = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.Location = new System.Drawing.Point(5, 39);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.BackColor = System.Drawing.Color.MistyRose;
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbParty.FormattingEnabled = true;
            this.cbParty.Location = new System.Drawing.Point(86, 35);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(300, 24);
            this.cbParty.TabIndex = 1;
            // 
            // frmReplacementStockReport
            // 
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cbParty);
            this.chbWithZero.Visible = false;
            this.chbDeActiveAlso.Visible = false;
            this.Name = "frmReplacementStockReport";
            this.Text = "Party Wise Replacement";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cbParty;
    }
}
