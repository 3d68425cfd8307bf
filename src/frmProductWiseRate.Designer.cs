namespace DRATAVIO
{
    partial class frmProductWiseRate
    {
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewComboBoxColumn DcProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcDisc;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcDealQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcDealFree;
        private System.Windows.Forms.Label lblPrintRate;
        private System.Windows.Forms.ComboBox cbPrintRate;

        private void InitializeComponent()
        {
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.DcProduct = new System.Windows.Forms.DataGridViewComboBoxColumn { Name = "DcProduct", HeaderText = "Product", Width = 260, FlatStyle = System.Windows.Forms.FlatStyle.Flat };
            this.DcDisc = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcDisc", HeaderText = "Disc %", Width = 60 };
            this.DcDealQty = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcDealQty", HeaderText = "Deal Qty", Width = 70 };
            this.DcDealFree = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcDealFree", HeaderText = "Free", Width = 60 };
            this.lblPrintRate = new System.Windows.Forms.Label();
            this.cbPrintRate = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv1: the product, its ten rates (DcRate1 … DcRate10, columns 1 to 10), discount and deal
            // 
            this.dgv1.Columns.Add(this.DcProduct);
            for (int i = 1; i <= 10; i++)
                this.dgv1.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcRate" + i, HeaderText = "Rate" + i, Width = 62 });
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.DcDisc, this.DcDealQty, this.DcDealFree });
            this.dgv1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgv1.ColumnHeadersHeight = 25;
            this.dgv1.RowHeadersWidth = 25;
            this.dgv1.Location = new System.Drawing.Point(12, 12);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(1080, 470);
            this.dgv1.TabIndex = 0;
            this.dgv1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv1_DataError);
            // 
            // lblPrintRate
            // 
            this.lblPrintRate.AutoSize = true;
            this.lblPrintRate.Location = new System.Drawing.Point(12, 497);
            this.lblPrintRate.Name = "lblPrintRate";
            this.lblPrintRate.Text = "Print Rate";
            // 
            // cbPrintRate
            // 
            this.cbPrintRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintRate.Items.AddRange(new object[] { "Rate1", "Rate2", "Rate3", "Rate4", "Rate5", "Rate6", "Rate7", "Rate8", "Rate9", "Rate10" });
            this.cbPrintRate.Location = new System.Drawing.Point(110, 494);
            this.cbPrintRate.Name = "cbPrintRate";
            this.cbPrintRate.Size = new System.Drawing.Size(90, 24);
            this.cbPrintRate.TabIndex = 1;
            // 
            // frmProductWiseRate
            // 
            this.ClientSize = new System.Drawing.Size(1104, 530);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.lblPrintRate);
            this.Controls.Add(this.cbPrintRate);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "frmProductWiseRate";
            this.Text = "Product Wise Rates";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
