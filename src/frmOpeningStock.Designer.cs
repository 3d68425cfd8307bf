namespace DRATAVIO
{
    partial class frmOpeningStock
    {
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ComboBox cbProduct;
        private System.Windows.Forms.Label lblBatchNo;
        private System.Windows.Forms.TextBox txtBatchNo;
        private System.Windows.Forms.Label lblStore;
        private System.Windows.Forms.ComboBox cbStore;
        private System.Windows.Forms.Label lblMfg;
        private System.Windows.Forms.DateTimePicker dtpMfg;
        private System.Windows.Forms.Label lblExp;
        private System.Windows.Forms.DateTimePicker dtpExp;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Label lblMRP;
        private System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.Label lblSaleRate;
        private System.Windows.Forms.TextBox txtSaleRate;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.DataGridView dgv1;

        private void InitializeComponent()
        {
            this.lblProduct = new System.Windows.Forms.Label { Name = "lblProduct", Text = "Product", AutoSize = true, Location = new System.Drawing.Point(12, 15) };
            this.cbProduct = new System.Windows.Forms.ComboBox { Name = "cbProduct", Location = new System.Drawing.Point(95, 12), Size = new System.Drawing.Size(360, 24), TabIndex = 0,
                AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend, AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems };
            this.cbProduct.SelectedIndexChanged += new System.EventHandler(this.cbProduct_SelectedIndexChanged);
            this.lblBatchNo = new System.Windows.Forms.Label { Name = "lblBatchNo", Text = "Batch No.", AutoSize = true, Location = new System.Drawing.Point(470, 15) };
            this.txtBatchNo = new System.Windows.Forms.TextBox { Name = "txtBatchNo", Location = new System.Drawing.Point(560, 12), Size = new System.Drawing.Size(120, 23), MaxLength = 50, TabIndex = 1 };
            this.lblStore = new System.Windows.Forms.Label { Name = "lblStore", Text = "Store", AutoSize = true, Location = new System.Drawing.Point(700, 15) };
            this.cbStore = new System.Windows.Forms.ComboBox { Name = "cbStore", Location = new System.Drawing.Point(755, 12), Size = new System.Drawing.Size(150, 24), TabIndex = 2,
                DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList };
            this.lblMfg = new System.Windows.Forms.Label { Name = "lblMfg", Text = "Mfg", AutoSize = true, Location = new System.Drawing.Point(12, 50) };
            this.dtpMfg = new System.Windows.Forms.DateTimePicker { Name = "dtpMfg", Format = System.Windows.Forms.DateTimePickerFormat.Custom, CustomFormat = "MM/yyyy",
                Location = new System.Drawing.Point(95, 47), Size = new System.Drawing.Size(95, 23), TabIndex = 3 };
            this.lblExp = new System.Windows.Forms.Label { Name = "lblExp", Text = "Exp", AutoSize = true, Location = new System.Drawing.Point(205, 50) };
            this.dtpExp = new System.Windows.Forms.DateTimePicker { Name = "dtpExp", Format = System.Windows.Forms.DateTimePickerFormat.Custom, CustomFormat = "MM/yyyy",
                Location = new System.Drawing.Point(245, 47), Size = new System.Drawing.Size(95, 23), TabIndex = 4 };
            this.lblQty = new System.Windows.Forms.Label { Name = "lblQty", Text = "Qty", AutoSize = true, Location = new System.Drawing.Point(360, 50) };
            this.txtQty = new System.Windows.Forms.TextBox { Name = "txtQty", Location = new System.Drawing.Point(400, 47), Size = new System.Drawing.Size(80, 23), TabIndex = 5,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Right };
            this.lblRate = new System.Windows.Forms.Label { Name = "lblRate", Text = "Rate", AutoSize = true, Location = new System.Drawing.Point(495, 50) };
            this.txtRate = new System.Windows.Forms.TextBox { Name = "txtRate", Location = new System.Drawing.Point(545, 47), Size = new System.Drawing.Size(80, 23), TabIndex = 6,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Right };
            this.lblMRP = new System.Windows.Forms.Label { Name = "lblMRP", Text = "MRP", AutoSize = true, Location = new System.Drawing.Point(640, 50) };
            this.txtMRP = new System.Windows.Forms.TextBox { Name = "txtMRP", Location = new System.Drawing.Point(690, 47), Size = new System.Drawing.Size(80, 23), TabIndex = 7,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Right };
            this.lblSaleRate = new System.Windows.Forms.Label { Name = "lblSaleRate", Text = "Sale Rate", AutoSize = true, Location = new System.Drawing.Point(785, 50) };
            this.txtSaleRate = new System.Windows.Forms.TextBox { Name = "txtSaleRate", Location = new System.Drawing.Point(870, 47), Size = new System.Drawing.Size(80, 23), TabIndex = 8,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Right };
            this.txtCode = new System.Windows.Forms.TextBox { Name = "txtCode", ReadOnly = true, TabStop = false, Visible = false, Location = new System.Drawing.Point(920, 12), Size = new System.Drawing.Size(30, 23) };
            this.dgv1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv1: the year's openings; a double click opens one
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgv1.ColumnHeadersHeight = 25;
            this.dgv1.Location = new System.Drawing.Point(12, 85);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersWidth = 25;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(940, 420);
            this.dgv1.TabIndex = 9;
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            // 
            // frmOpeningStock
            // 
            this.ClientSize = new System.Drawing.Size(964, 517);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblProduct, this.cbProduct, this.lblBatchNo, this.txtBatchNo, this.lblStore, this.cbStore,
                this.lblMfg, this.dtpMfg, this.lblExp, this.dtpExp, this.lblQty, this.txtQty, this.lblRate, this.txtRate, this.lblMRP, this.txtMRP, this.lblSaleRate, this.txtSaleRate,
                this.txtCode, this.dgv1 });
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "frmOpeningStock";
            this.Text = "Opening Stock";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
