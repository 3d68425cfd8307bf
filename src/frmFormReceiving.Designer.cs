namespace DRATAVIO
{
    partial class frmFormReceiving
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblForms;
        private System.Windows.Forms.ComboBox cbForms;
        private System.Windows.Forms.Label lblEntryDate;
        private System.Windows.Forms.DateTimePicker dtpEntryDate;
        private System.Windows.Forms.Label lblFormNoFrom;
        private System.Windows.Forms.TextBox txtFormNoFrom;
        private System.Windows.Forms.Label lblFormNoTo;
        private System.Windows.Forms.TextBox txtFormNoTo;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn EntryDate;
        private System.Windows.Forms.Label lblStock;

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
            this.lblForms = new System.Windows.Forms.Label();
            this.cbForms = new System.Windows.Forms.ComboBox();
            this.lblEntryDate = new System.Windows.Forms.Label();
            this.dtpEntryDate = new System.Windows.Forms.DateTimePicker();
            this.lblFormNoFrom = new System.Windows.Forms.Label();
            this.txtFormNoFrom = new System.Windows.Forms.TextBox();
            this.lblFormNoTo = new System.Windows.Forms.Label();
            this.txtFormNoTo = new System.Windows.Forms.TextBox();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.FormName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EntryDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblStock = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblForms
            // 
            this.lblForms.AutoSize = true;
            this.lblForms.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblForms.ForeColor = System.Drawing.Color.Blue;
            this.lblForms.Location = new System.Drawing.Point(12, 13);
            this.lblForms.Name = "lblForms";
            this.lblForms.Text = "Form";
            // 
            // cbForms
            // 
            this.cbForms.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cbForms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbForms.Location = new System.Drawing.Point(100, 9);
            this.cbForms.Name = "cbForms";
            this.cbForms.Size = new System.Drawing.Size(150, 24);
            this.cbForms.TabIndex = 0;
            this.cbForms.SelectedIndexChanged += new System.EventHandler(this.cbForms_SelectedIndexChanged);
            // 
            // lblEntryDate
            // 
            this.lblEntryDate.AutoSize = true;
            this.lblEntryDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblEntryDate.ForeColor = System.Drawing.Color.Blue;
            this.lblEntryDate.Location = new System.Drawing.Point(270, 13);
            this.lblEntryDate.Name = "lblEntryDate";
            this.lblEntryDate.Text = "Received On";
            // 
            // dtpEntryDate
            // 
            this.dtpEntryDate.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpEntryDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEntryDate.Location = new System.Drawing.Point(365, 9);
            this.dtpEntryDate.Name = "dtpEntryDate";
            this.dtpEntryDate.Size = new System.Drawing.Size(110, 23);
            this.dtpEntryDate.TabIndex = 1;
            // 
            // lblFormNoFrom
            // 
            this.lblFormNoFrom.AutoSize = true;
            this.lblFormNoFrom.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblFormNoFrom.ForeColor = System.Drawing.Color.Blue;
            this.lblFormNoFrom.Location = new System.Drawing.Point(12, 45);
            this.lblFormNoFrom.Name = "lblFormNoFrom";
            this.lblFormNoFrom.Text = "Form No.";
            // 
            // txtFormNoFrom
            // 
            this.txtFormNoFrom.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtFormNoFrom.Location = new System.Drawing.Point(100, 41);
            this.txtFormNoFrom.Name = "txtFormNoFrom";
            this.txtFormNoFrom.Size = new System.Drawing.Size(150, 24);
            this.txtFormNoFrom.TabIndex = 2;
            this.txtFormNoFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFormNoFrom_KeyPress);
            // 
            // lblFormNoTo
            // 
            this.lblFormNoTo.AutoSize = true;
            this.lblFormNoTo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblFormNoTo.ForeColor = System.Drawing.Color.Blue;
            this.lblFormNoTo.Location = new System.Drawing.Point(270, 45);
            this.lblFormNoTo.Name = "lblFormNoTo";
            this.lblFormNoTo.Text = "To No.";
            // 
            // txtFormNoTo
            // 
            this.txtFormNoTo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtFormNoTo.Location = new System.Drawing.Point(365, 41);
            this.txtFormNoTo.Name = "txtFormNoTo";
            this.txtFormNoTo.Size = new System.Drawing.Size(150, 24);
            this.txtFormNoTo.TabIndex = 3;
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.BackgroundColor = System.Drawing.Color.White;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.FormName, this.FormNo, this.EntryDate });
            this.dgvList.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvList.MultiSelect = false;
            this.dgvList.ReadOnly = true;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.Location = new System.Drawing.Point(12, 75);
            this.dgvList.Name = "dgvList";
            this.dgvList.Size = new System.Drawing.Size(596, 380);
            this.dgvList.TabIndex = 4;
            this.dgvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvList_KeyDown);
            // 
            // FormName
            // 
            this.FormName.HeaderText = "FORM";
            this.FormName.Name = "FormName";
            this.FormName.Width = 150;
            // 
            // FormNo
            // 
            this.FormNo.HeaderText = "FORM NO.";
            this.FormNo.Name = "FormNo";
            this.FormNo.Width = 200;
            // 
            // EntryDate
            // 
            this.EntryDate.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.EntryDate.HeaderText = "RECEIVED ON";
            this.EntryDate.Name = "EntryDate";
            this.EntryDate.Width = 120;
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblStock.ForeColor = System.Drawing.Color.Maroon;
            this.lblStock.Location = new System.Drawing.Point(12, 468);
            this.lblStock.Name = "lblStock";
            this.lblStock.Text = "";
            // 
            // frmFormReceiving
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 500);
            this.Controls.Add(this.lblForms);
            this.Controls.Add(this.cbForms);
            this.Controls.Add(this.lblEntryDate);
            this.Controls.Add(this.dtpEntryDate);
            this.Controls.Add(this.lblFormNoFrom);
            this.Controls.Add(this.txtFormNoFrom);
            this.Controls.Add(this.lblFormNoTo);
            this.Controls.Add(this.txtFormNoTo);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.lblStock);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmFormReceiving";
            this.Text = "Forms Receiving From Deptt.";
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
