namespace DRATAVIO
{
    partial class frmCategoryWiseStock
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCategoryWiseStock));
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.chbWithZero = new System.Windows.Forms.CheckBox();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.dtpUpTo = new System.Windows.Forms.DateTimePicker();
            this.lblUpTo = new System.Windows.Forms.Label();
            this.cbHsn = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbStoreSelection = new System.Windows.Forms.ComboBox();
            this.lblStoreSelect = new System.Windows.Forms.Label();
            this.chbSelectAllStore = new System.Windows.Forms.CheckBox();
            this.chbDeActiveAlso = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // cbCategory
            // 
            this.cbCategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbCategory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbCategory.BackColor = System.Drawing.Color.MistyRose;
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCategory.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCategory.ForeColor = System.Drawing.Color.Black;
            this.cbCategory.FormattingEnabled = true;
            this.cbCategory.Location = new System.Drawing.Point(86, 35);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(319, 24);
            this.cbCategory.TabIndex = 5;
            this.cbCategory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCategory_KeyPress);
            this.cbCategory.Leave += new System.EventHandler(this.cbCategory_Leave);
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.ForeColor = System.Drawing.Color.Black;
            this.lblCategory.Location = new System.Drawing.Point(5, 38);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(75, 16);
            this.lblCategory.TabIndex = 4;
            this.lblCategory.Text = "Category";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDetail.ColumnHeadersHeight = 25;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetail.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDetail.Location = new System.Drawing.Point(1, 62);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Size = new System.Drawing.Size(1066, 495);
            this.dgvDetail.TabIndex = 11;
            this.dgvDetail.CurrentCellChanged += new System.EventHandler(this.dgvDetail_CurrentCellChanged);
            this.dgvDetail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvDetail_KeyPress);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(646, 568);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(124, 16);
            this.lblTotal.TabIndex = 6;
            this.lblTotal.Text = "TOTAL BALANCE";
            // 
            // txtTotal
            // 
            this.txtTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(776, 563);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotal.Size = new System.Drawing.Size(169, 23);
            this.txtTotal.TabIndex = 7;
            // 
            // chbWithZero
            // 
            this.chbWithZero.AutoSize = true;
            this.chbWithZero.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbWithZero.ForeColor = System.Drawing.Color.Black;
            this.chbWithZero.Location = new System.Drawing.Point(693, 5);
            this.chbWithZero.Name = "chbWithZero";
            this.chbWithZero.Size = new System.Drawing.Size(180, 20);
            this.chbWithZero.TabIndex = 8;
            this.chbWithZero.Text = "With Zero \'0\' Balance";
            this.chbWithZero.UseVisualStyleBackColor = true;
            this.chbWithZero.CheckedChanged += new System.EventHandler(this.chbWithZero_CheckedChanged);
            this.chbWithZero.Enter += new System.EventHandler(this.chbWithZero_Enter);
            this.chbWithZero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbWithZero_KeyPress);
            this.chbWithZero.Leave += new System.EventHandler(this.chbWithZero_Leave);
            // 
            // cbCompany
            // 
            this.cbCompany.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbCompany.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbCompany.BackColor = System.Drawing.Color.MistyRose;
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCompany.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCompany.ForeColor = System.Drawing.Color.Black;
            this.cbCompany.FormattingEnabled = true;
            this.cbCompany.Location = new System.Drawing.Point(86, 5);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(319, 24);
            this.cbCompany.TabIndex = 1;
            this.cbCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbCompany_KeyDown);
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany.ForeColor = System.Drawing.Color.Black;
            this.lblCompany.Location = new System.Drawing.Point(5, 8);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(77, 16);
            this.lblCompany.TabIndex = 0;
            this.lblCompany.Text = "Company";
            // 
            // dtpUpTo
            // 
            this.dtpUpTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpUpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpUpTo.Location = new System.Drawing.Point(956, 3);
            this.dtpUpTo.Name = "dtpUpTo";
            this.dtpUpTo.Size = new System.Drawing.Size(111, 23);
            this.dtpUpTo.TabIndex = 10;
            this.dtpUpTo.Value = new System.DateTime(2014, 3, 31, 0, 0, 0, 0);
            this.dtpUpTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpUpTo_KeyDown);
            // 
            // lblUpTo
            // 
            this.lblUpTo.AutoSize = true;
            this.lblUpTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpTo.ForeColor = System.Drawing.Color.Black;
            this.lblUpTo.Location = new System.Drawing.Point(906, 5);
            this.lblUpTo.Name = "lblUpTo";
            this.lblUpTo.Size = new System.Drawing.Size(44, 16);
            this.lblUpTo.TabIndex = 9;
            this.lblUpTo.Text = "UpTo";
            // 
            // cbHsn
            // 
            this.cbHsn.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbHsn.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbHsn.BackColor = System.Drawing.Color.MistyRose;
            this.cbHsn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHsn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbHsn.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbHsn.ForeColor = System.Drawing.Color.Black;
            this.cbHsn.FormattingEnabled = true;
            this.cbHsn.Location = new System.Drawing.Point(473, 5);
            this.cbHsn.Name = "cbHsn";
            this.cbHsn.Size = new System.Drawing.Size(191, 24);
            this.cbHsn.TabIndex = 3;
            this.cbHsn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbHsn_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(419, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "HSN";
            // 
            // cbStoreSelection
            // 
            this.cbStoreSelection.BackColor = System.Drawing.Color.MistyRose;
            this.cbStoreSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStoreSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbStoreSelection.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbStoreSelection.ForeColor = System.Drawing.Color.Black;
            this.cbStoreSelection.FormattingEnabled = true;
            this.cbStoreSelection.Location = new System.Drawing.Point(473, 35);
            this.cbStoreSelection.Name = "cbStoreSelection";
            this.cbStoreSelection.Size = new System.Drawing.Size(191, 24);
            this.cbStoreSelection.TabIndex = 7;
            this.cbStoreSelection.SelectedIndexChanged += new System.EventHandler(this.cbStoreSelection_SelectedIndexChanged);
            this.cbStoreSelection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbStoreSelection_KeyDown);
            // 
            // lblStoreSelect
            // 
            this.lblStoreSelect.AutoSize = true;
            this.lblStoreSelect.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStoreSelect.ForeColor = System.Drawing.Color.Black;
            this.lblStoreSelect.Location = new System.Drawing.Point(419, 38);
            this.lblStoreSelect.Name = "lblStoreSelect";
            this.lblStoreSelect.Size = new System.Drawing.Size(47, 16);
            this.lblStoreSelect.TabIndex = 6;
            this.lblStoreSelect.Text = "Store";
            // 
            // chbSelectAllStore
            // 
            this.chbSelectAllStore.AutoSize = true;
            this.chbSelectAllStore.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSelectAllStore.ForeColor = System.Drawing.Color.Black;
            this.chbSelectAllStore.Location = new System.Drawing.Point(693, 38);
            this.chbSelectAllStore.Name = "chbSelectAllStore";
            this.chbSelectAllStore.Size = new System.Drawing.Size(145, 20);
            this.chbSelectAllStore.TabIndex = 12;
            this.chbSelectAllStore.Text = "Select All Stores";
            this.chbSelectAllStore.UseVisualStyleBackColor = true;
            // 
            // chbDeActiveAlso
            // 
            this.chbDeActiveAlso.AutoSize = true;
            this.chbDeActiveAlso.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbDeActiveAlso.ForeColor = System.Drawing.Color.Black;
            this.chbDeActiveAlso.Location = new System.Drawing.Point(909, 38);
            this.chbDeActiveAlso.Name = "chbDeActiveAlso";
            this.chbDeActiveAlso.Size = new System.Drawing.Size(127, 20);
            this.chbDeActiveAlso.TabIndex = 13;
            this.chbDeActiveAlso.Text = "DeActive Also";
            this.chbDeActiveAlso.UseVisualStyleBackColor = true;
            // 
            // frmCategoryWiseStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1068, 593);
            this.Controls.Add(this.chbDeActiveAlso);
            this.Controls.Add(this.chbSelectAllStore);
            this.Controls.Add(this.cbStoreSelection);
            this.Controls.Add(this.lblStoreSelect);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbHsn);
            this.Controls.Add(this.dtpUpTo);
            this.Controls.Add(this.lblUpTo);
            this.Controls.Add(this.cbCompany);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.chbWithZero);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.dgvDetail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmCategoryWiseStock";
            this.Text = "Category Wise Stock";
            this.Load += new System.EventHandler(this.frmCategoryWiseStock_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.CheckBox chbWithZero;
        private System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.DateTimePicker dtpUpTo;
        private System.Windows.Forms.Label lblUpTo;
        private System.Windows.Forms.ComboBox cbHsn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbStoreSelection;
        private System.Windows.Forms.Label lblStoreSelect;
        private System.Windows.Forms.CheckBox chbSelectAllStore;
        private System.Windows.Forms.CheckBox chbDeActiveAlso;
    }
}
