namespace DRATAVIO
{
    partial class SalePurReportBase
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label lblBillsFrom;
        protected System.Windows.Forms.DateTimePicker dtpBillsFrom;
        protected System.Windows.Forms.Label lblBillsTo;
        protected System.Windows.Forms.DateTimePicker dtpBillsTo;
        protected System.Windows.Forms.Label lblType;
        protected System.Windows.Forms.ComboBox cbType;
        protected System.Windows.Forms.Label lblParty;
        protected System.Windows.Forms.ComboBox cbParty;
        protected System.Windows.Forms.Label lblProduct;
        protected System.Windows.Forms.ComboBox cbProduct;
        protected System.Windows.Forms.Label lblFilter;
        protected System.Windows.Forms.ComboBox cbFilter;
        protected System.Windows.Forms.Button btnShow;
        protected System.Windows.Forms.Button btnExportToExcel;
        protected System.Windows.Forms.DataGridView dgvDetail;
        protected System.Windows.Forms.Label lblTotal;
        protected System.Windows.Forms.TextBox txtTotal;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblParty = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.cbProduct = new System.Windows.Forms.ComboBox();
            this.lblFilter = new System.Windows.Forms.Label();
            this.cbFilter = new System.Windows.Forms.ComboBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnExportToExcel = new System.Windows.Forms.Button();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsFrom.Location = new System.Drawing.Point(12, 15);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Text = "From";
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9F);
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(90, 12);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(110, 22);
            this.dtpBillsFrom.TabIndex = 0;
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsTo.Location = new System.Drawing.Point(215, 15);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Text = "To";
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9F);
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(250, 12);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(110, 22);
            this.dtpBillsTo.TabIndex = 1;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblType.Location = new System.Drawing.Point(385, 15);
            this.lblType.Name = "lblType";
            this.lblType.Text = "Type";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbType.Location = new System.Drawing.Point(440, 12);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(170, 22);
            this.cbType.TabIndex = 2;
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblParty.Location = new System.Drawing.Point(12, 45);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbParty.Location = new System.Drawing.Point(90, 42);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(360, 22);
            this.cbParty.TabIndex = 3;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblProduct.Location = new System.Drawing.Point(470, 45);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "Product";
            // 
            // cbProduct
            // 
            this.cbProduct.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbProduct.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProduct.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbProduct.Location = new System.Drawing.Point(545, 42);
            this.cbProduct.Name = "cbProduct";
            this.cbProduct.Size = new System.Drawing.Size(320, 22);
            this.cbProduct.TabIndex = 4;
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblFilter.Location = new System.Drawing.Point(12, 75);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Text = "Company";
            // 
            // cbFilter
            // 
            this.cbFilter.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbFilter.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilter.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbFilter.Location = new System.Drawing.Point(90, 72);
            this.cbFilter.Name = "cbFilter";
            this.cbFilter.Size = new System.Drawing.Size(360, 22);
            this.cbFilter.TabIndex = 5;
            // 
            // btnShow
            // 
            this.btnShow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnShow.Location = new System.Drawing.Point(885, 10);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(125, 26);
            this.btnShow.TabIndex = 6;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Font = new System.Drawing.Font("Verdana", 9F);
            this.btnExportToExcel.Location = new System.Drawing.Point(885, 40);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(125, 26);
            this.btnExportToExcel.TabIndex = 7;
            this.btnExportToExcel.Text = "Export to Excel";
            this.btnExportToExcel.UseVisualStyleBackColor = true;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDetail.ColumnHeadersHeight = 40;
            this.dgvDetail.Location = new System.Drawing.Point(3, 104);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Size = new System.Drawing.Size(1016, 380);
            this.dgvDetail.TabIndex = 8;
            this.dgvDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Location = new System.Drawing.Point(820, 495);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtTotal.Location = new System.Drawing.Point(885, 492);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(125, 23);
            this.txtTotal.TabIndex = 9;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // SalePurReportBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1022, 524);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.cbProduct);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.cbFilter);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtTotal);
            this.MaximizeBox = false;
            this.Name = "SalePurReportBase";
            this.Load += new System.EventHandler(this.SalePurReportBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
