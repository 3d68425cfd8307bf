namespace DRATAVIO
{
    partial class frmGenericWiseStock
    {
        /// <summary>
        /// The screen's own filters; the shared ones, the grid and the total are StockReportBase's.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneric = new System.Windows.Forms.Label();
            this.cbGeneric = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblGeneric
            // 
            this.lblGeneric.AutoSize = true;
            this.lblGeneric.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGeneric.Location = new System.Drawing.Point(5, 39);
            this.lblGeneric.Name = "lblGeneric";
            this.lblGeneric.Text = "Generic";
            // 
            // cbGeneric
            // 
            this.cbGeneric.BackColor = System.Drawing.Color.MistyRose;
            this.cbGeneric.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGeneric.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbGeneric.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGeneric.FormattingEnabled = true;
            this.cbGeneric.Location = new System.Drawing.Point(86, 35);
            this.cbGeneric.Name = "cbGeneric";
            this.cbGeneric.Size = new System.Drawing.Size(300, 24);
            this.cbGeneric.TabIndex = 1;
            // 
            // frmGenericWiseStock
            // 
            this.Controls.Add(this.lblGeneric);
            this.Controls.Add(this.cbGeneric);
            this.Name = "frmGenericWiseStock";
            this.Text = "Generic Wise Stock";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblGeneric;
        private System.Windows.Forms.ComboBox cbGeneric;
    }
}
