namespace DRATAVIO
{
    partial class frmBudleOfProducts
    {
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblUserCode;
        private System.Windows.Forms.TextBox txtUserCode;
        private System.Windows.Forms.Label lblBundle;
        private System.Windows.Forms.TextBox txtBundle;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.Label lblPackSize;
        private System.Windows.Forms.TextBox txtPackSize;
        private System.Windows.Forms.Label lblSaleRate;
        private System.Windows.Forms.TextBox txtSaleRate;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewComboBoxColumn DcProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcQty;
        private System.Windows.Forms.DataGridView dgvList;

        private void InitializeComponent()
        {
            this.lblCode = new System.Windows.Forms.Label { Name = "lblCode", Text = "Code", AutoSize = true, Location = new System.Drawing.Point(12, 15) };
            this.txtCode = new System.Windows.Forms.TextBox { Name = "txtCode", ReadOnly = true, TabStop = false, Location = new System.Drawing.Point(110, 12), Size = new System.Drawing.Size(120, 23) };
            this.lblUserCode = new System.Windows.Forms.Label { Name = "lblUserCode", Text = "User Code", AutoSize = true, Location = new System.Drawing.Point(260, 15) };
            this.txtUserCode = new System.Windows.Forms.TextBox { Name = "txtUserCode", Location = new System.Drawing.Point(360, 12), Size = new System.Drawing.Size(120, 23), MaxLength = 20, TabIndex = 0 };
            this.lblBundle = new System.Windows.Forms.Label { Name = "lblBundle", Text = "Bundle", AutoSize = true, Location = new System.Drawing.Point(12, 48) };
            this.txtBundle = new System.Windows.Forms.TextBox { Name = "txtBundle", Location = new System.Drawing.Point(110, 45), Size = new System.Drawing.Size(370, 23), MaxLength = 100, TabIndex = 1 };
            this.lblUnit = new System.Windows.Forms.Label { Name = "lblUnit", Text = "Unit", AutoSize = true, Location = new System.Drawing.Point(12, 81) };
            this.cbUnit = new System.Windows.Forms.ComboBox { Name = "cbUnit", Location = new System.Drawing.Point(110, 78), Size = new System.Drawing.Size(120, 24), TabIndex = 2,
                AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend, AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems };
            this.lblPackSize = new System.Windows.Forms.Label { Name = "lblPackSize", Text = "Pack", AutoSize = true, Location = new System.Drawing.Point(260, 81) };
            this.txtPackSize = new System.Windows.Forms.TextBox { Name = "txtPackSize", Location = new System.Drawing.Point(310, 78), Size = new System.Drawing.Size(100, 23), MaxLength = 100, TabIndex = 3 };
            this.lblSaleRate = new System.Windows.Forms.Label { Name = "lblSaleRate", Text = "Sale Rate", AutoSize = true, Location = new System.Drawing.Point(430, 81) };
            this.txtSaleRate = new System.Windows.Forms.TextBox { Name = "txtSaleRate", Location = new System.Drawing.Point(525, 78), Size = new System.Drawing.Size(90, 23), TabIndex = 4,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Right };
            this.DcProduct = new System.Windows.Forms.DataGridViewComboBoxColumn { Name = "DcProduct", HeaderText = "Product", Width = 420, FlatStyle = System.Windows.Forms.FlatStyle.Flat };
            this.DcQty = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcQty", HeaderText = "Qty", Width = 100 };
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.dgvList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv1: the bundle's products and quantities
            // 
            this.dgv1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgv1.ColumnHeadersHeight = 25;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.DcProduct, this.DcQty });
            this.dgv1.Location = new System.Drawing.Point(12, 115);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersWidth = 25;
            this.dgv1.Size = new System.Drawing.Size(640, 330);
            this.dgv1.TabIndex = 5;
            this.dgv1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv1_DataError);
            // 
            // dgvList: the saved bundles
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvList.Location = new System.Drawing.Point(12, 12);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersWidth = 25;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(640, 433);
            this.dgvList.Visible = false;
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            // 
            // frmBudleOfProducts
            // 
            this.ClientSize = new System.Drawing.Size(664, 457);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.dgvList, this.lblCode, this.txtCode, this.lblUserCode, this.txtUserCode, this.lblBundle, this.txtBundle,
                this.lblUnit, this.cbUnit, this.lblPackSize, this.txtPackSize, this.lblSaleRate, this.txtSaleRate, this.dgv1 });
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "frmBudleOfProducts";
            this.Text = "Bundle Products";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
