namespace DRATAVIO
{
    partial class frmOutstandingAgeingAnalysis
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblAsOn;
        private System.Windows.Forms.DateTimePicker dtpAsOn;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Party;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn Days0To30;
        private System.Windows.Forms.DataGridViewTextBoxColumn Days31To60;
        private System.Windows.Forms.DataGridViewTextBoxColumn Days61To90;
        private System.Windows.Forms.DataGridViewTextBoxColumn DaysAbove90;
        private System.Windows.Forms.DataGridViewTextBoxColumn LdgCode;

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
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblAsOn = new System.Windows.Forms.Label();
            this.dtpAsOn = new System.Windows.Forms.DateTimePicker();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.Party = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Days0To30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Days31To60 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Days61To90 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DaysAbove90 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LdgCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblType.ForeColor = System.Drawing.Color.Blue;
            this.lblType.Location = new System.Drawing.Point(12, 13);
            this.lblType.Name = "lblType";
            this.lblType.Text = "Type";
            // 
            // cbType
            // 
            this.cbType.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Items.AddRange(new object[] { "Customers", "Suppliers" });
            this.cbType.Location = new System.Drawing.Point(55, 9);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(150, 24);
            this.cbType.TabIndex = 0;
            // 
            // lblAsOn
            // 
            this.lblAsOn.AutoSize = true;
            this.lblAsOn.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblAsOn.ForeColor = System.Drawing.Color.Blue;
            this.lblAsOn.Location = new System.Drawing.Point(225, 13);
            this.lblAsOn.Name = "lblAsOn";
            this.lblAsOn.Text = "As On";
            // 
            // dtpAsOn
            // 
            this.dtpAsOn.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpAsOn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAsOn.Location = new System.Drawing.Point(275, 9);
            this.dtpAsOn.Name = "dtpAsOn";
            this.dtpAsOn.Size = new System.Drawing.Size(110, 23);
            this.dtpAsOn.TabIndex = 1;
            this.dtpAsOn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpAsOn_KeyPress);
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Party, this.Total, this.Days0To30, this.Days31To60, this.Days61To90, this.DaysAbove90, this.LdgCode });
            this.dgvDetail.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvDetail.MultiSelect = false;
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.Location = new System.Drawing.Point(12, 42);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.Size = new System.Drawing.Size(876, 465);
            this.dgvDetail.TabIndex = 2;
            this.dgvDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            // 
            // Party
            // 
            this.Party.HeaderText = "PARTY";
            this.Party.Name = "Party";
            this.Party.Width = 250;
            // 
            // Total
            // 
            this.Total.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Total.HeaderText = "OUTSTANDING";
            this.Total.Name = "Total";
            this.Total.Width = 120;
            // 
            // Days0To30
            // 
            this.Days0To30.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Days0To30.HeaderText = "0 - 30 DAYS";
            this.Days0To30.Name = "Days0To30";
            this.Days0To30.Width = 120;
            // 
            // Days31To60
            // 
            this.Days31To60.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Days31To60.HeaderText = "31 - 60 DAYS";
            this.Days31To60.Name = "Days31To60";
            this.Days31To60.Width = 120;
            // 
            // Days61To90
            // 
            this.Days61To90.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Days61To90.HeaderText = "61 - 90 DAYS";
            this.Days61To90.Name = "Days61To90";
            this.Days61To90.Width = 120;
            // 
            // DaysAbove90
            // 
            this.DaysAbove90.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DaysAbove90.HeaderText = "ABOVE 90 DAYS";
            this.DaysAbove90.Name = "DaysAbove90";
            this.DaysAbove90.Width = 120;
            // 
            // LdgCode
            // 
            this.LdgCode.HeaderText = "LdgCode";
            this.LdgCode.Name = "LdgCode";
            this.LdgCode.Visible = false;
            // 
            // frmOutstandingAgeingAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lblAsOn);
            this.Controls.Add(this.dtpAsOn);
            this.Controls.Add(this.dgvDetail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmOutstandingAgeingAnalysis";
            this.Text = "Outstanding Ageing Analysis";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
