namespace DRATAVIO
{
    partial class frmCategoryWiseRatesUpdateForHomeo
    {
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.Label lblRateOn;
        private System.Windows.Forms.ComboBox cbRateOn;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcMRP;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcSaleRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcPurcRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcPrdCode;

        private void InitializeComponent()
        {
            this.lblCategory = new System.Windows.Forms.Label();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.lblRateOn = new System.Windows.Forms.Label();
            this.cbRateOn = new System.Windows.Forms.ComboBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.DcProduct = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcProduct", HeaderText = "Product", Width = 360, ReadOnly = true };
            this.DcMRP = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcMRP", HeaderText = "MRP", Width = 100 };
            this.DcSaleRate = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcSaleRate", HeaderText = "Sale Rate", Width = 100 };
            this.DcPurcRate = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcPurcRate", HeaderText = "Purchase Rate", Width = 120 };
            this.DcPrdCode = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DcPrdCode", HeaderText = "Code", Visible = false };
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(12, 15);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Text = "Category";
            // 
            // cbCategory
            // 
            this.cbCategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbCategory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbCategory.Location = new System.Drawing.Point(100, 12);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(300, 24);
            this.cbCategory.TabIndex = 0;
            this.cbCategory.SelectedIndexChanged += new System.EventHandler(this.cbCategory_SelectedIndexChanged);
            // 
            // lblRateOn
            // 
            this.lblRateOn.AutoSize = true;
            this.lblRateOn.Location = new System.Drawing.Point(12, 50);
            this.lblRateOn.Name = "lblRateOn";
            this.lblRateOn.Text = "Set";
            // 
            // cbRateOn
            // 
            this.cbRateOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRateOn.Items.AddRange(new object[] { "MRP", "Sale Rate", "Purchase Rate" });
            this.cbRateOn.Location = new System.Drawing.Point(100, 47);
            this.cbRateOn.Name = "cbRateOn";
            this.cbRateOn.Size = new System.Drawing.Size(150, 24);
            this.cbRateOn.TabIndex = 1;
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.Location = new System.Drawing.Point(270, 50);
            this.lblRate.Name = "lblRate";
            this.lblRate.Text = "Rate";
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(320, 47);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(90, 23);
            this.txtRate.TabIndex = 2;
            this.txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(425, 45);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(120, 27);
            this.btnSet.TabIndex = 3;
            this.btnSet.Text = "Set For All";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgv1.ColumnHeadersHeight = 25;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.DcProduct, this.DcMRP, this.DcSaleRate, this.DcPurcRate, this.DcPrdCode });
            this.dgv1.Location = new System.Drawing.Point(12, 85);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersWidth = 25;
            this.dgv1.Size = new System.Drawing.Size(736, 420);
            this.dgv1.TabIndex = 4;
            // 
            // frmCategoryWiseRatesUpdateForHomeo
            // 
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblCategory, this.cbCategory, this.lblRateOn, this.cbRateOn, this.lblRate, this.txtRate, this.btnSet, this.dgv1 });
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "frmCategoryWiseRatesUpdateForHomeo";
            this.Text = "Category Wise Rates";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
