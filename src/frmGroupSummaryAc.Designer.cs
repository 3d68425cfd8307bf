namespace DRATAVIO
{
    partial class frmGroupSummaryAc
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.ComboBox cbGroup;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.Label lblPrintType;
        private System.Windows.Forms.ComboBox cbPrintType;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Party;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Opening;
        private System.Windows.Forms.DataGridViewTextBoxColumn Debit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Credit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Closing;
        private System.Windows.Forms.DataGridViewTextBoxColumn LdgCode;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtTotal;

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
            this.lblGroup = new System.Windows.Forms.Label();
            this.cbGroup = new System.Windows.Forms.ComboBox();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.lblPrintType = new System.Windows.Forms.Label();
            this.cbPrintType = new System.Windows.Forms.ComboBox();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.Sr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Party = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Opening = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Debit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Credit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Closing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LdgCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblGroup.ForeColor = System.Drawing.Color.Blue;
            this.lblGroup.Location = new System.Drawing.Point(12, 12);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Text = "Group";
            // 
            // cbGroup
            // 
            this.cbGroup.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cbGroup.Location = new System.Drawing.Point(62, 8);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Size = new System.Drawing.Size(230, 24);
            this.cbGroup.TabIndex = 0;
            this.cbGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbGroup_KeyPress);
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsFrom.ForeColor = System.Drawing.Color.Blue;
            this.lblBillsFrom.Location = new System.Drawing.Point(305, 12);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Text = "From";
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(350, 8);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(110, 23);
            this.dtpBillsFrom.TabIndex = 1;
            this.dtpBillsFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsFrom_KeyPress);
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsTo.ForeColor = System.Drawing.Color.Blue;
            this.lblBillsTo.Location = new System.Drawing.Point(470, 12);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Text = "To";
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(500, 8);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(110, 23);
            this.dtpBillsTo.TabIndex = 2;
            this.dtpBillsTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsTo_KeyPress);
            // 
            // lblPrintType
            // 
            this.lblPrintType.AutoSize = true;
            this.lblPrintType.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblPrintType.ForeColor = System.Drawing.Color.Blue;
            this.lblPrintType.Location = new System.Drawing.Point(625, 12);
            this.lblPrintType.Name = "lblPrintType";
            this.lblPrintType.Text = "Print";
            // 
            // cbPrintType
            // 
            this.cbPrintType.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cbPrintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintType.Items.AddRange(new object[] { "Plain", "With PAN", "With Opening" });
            this.cbPrintType.Location = new System.Drawing.Point(670, 8);
            this.cbPrintType.Name = "cbPrintType";
            this.cbPrintType.Size = new System.Drawing.Size(150, 24);
            this.cbPrintType.TabIndex = 3;
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Sr, this.Party, this.Pan, this.Opening, this.Debit, this.Credit, this.Closing, this.LdgCode });
            this.dgvDetail.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvDetail.MultiSelect = false;
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.Location = new System.Drawing.Point(12, 40);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.Size = new System.Drawing.Size(876, 500);
            this.dgvDetail.TabIndex = 4;
            this.dgvDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            // 
            // Sr
            // 
            this.Sr.HeaderText = "Sr.";
            this.Sr.Name = "Sr";
            this.Sr.Width = 40;
            // 
            // Party
            // 
            this.Party.HeaderText = "LEDGER";
            this.Party.Name = "Party";
            this.Party.Width = 240;
            // 
            // Pan
            // 
            this.Pan.HeaderText = "PAN";
            this.Pan.Name = "Pan";
            this.Pan.Width = 110;
            // 
            // Opening
            // 
            this.Opening.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Opening.HeaderText = "OPENING";
            this.Opening.Name = "Opening";
            this.Opening.Width = 120;
            // 
            // Debit
            // 
            this.Debit.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Debit.HeaderText = "DEBIT";
            this.Debit.Name = "Debit";
            this.Debit.Width = 110;
            // 
            // Credit
            // 
            this.Credit.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Credit.HeaderText = "CREDIT";
            this.Credit.Name = "Credit";
            this.Credit.Width = 110;
            // 
            // Closing
            // 
            this.Closing.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Closing.HeaderText = "CLOSING";
            this.Closing.Name = "Closing";
            this.Closing.Width = 120;
            // 
            // LdgCode
            // 
            this.LdgCode.HeaderText = "LdgCode";
            this.LdgCode.Name = "LdgCode";
            this.LdgCode.Visible = false;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotal.ForeColor = System.Drawing.Color.Black;
            this.lblTotal.Location = new System.Drawing.Point(560, 553);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Total Closing";
            // 
            // txtTotal
            // 
            this.txtTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtTotal.ReadOnly = true;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.Location = new System.Drawing.Point(676, 550);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(180, 24);
            this.txtTotal.TabIndex = 5;
            // 
            // frmGroupSummaryAc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 586);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.cbGroup);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.lblPrintType);
            this.Controls.Add(this.cbPrintType);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtTotal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmGroupSummaryAc";
            this.Text = "Group Summary";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
