namespace DRATAVIO
{
    partial class frmOutstandingBillByBillMismatch
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblAsOn;
        private System.Windows.Forms.DateTimePicker dtpAsOn;
        private System.Windows.Forms.Label lblParties;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Party;
        private System.Windows.Forms.DataGridViewTextBoxColumn LedgerBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn Difference;
        private System.Windows.Forms.DataGridViewTextBoxColumn LdgCode;
        private System.Windows.Forms.Label lblEntries;
        private System.Windows.Forms.DataGridView dgvEntries;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranType;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Posted;
        private System.Windows.Forms.DataGridViewTextBoxColumn Adjusted;
        private System.Windows.Forms.DataGridViewTextBoxColumn NotAdjusted;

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
            this.lblAsOn = new System.Windows.Forms.Label();
            this.dtpAsOn = new System.Windows.Forms.DateTimePicker();
            this.lblParties = new System.Windows.Forms.Label();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.Party = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LedgerBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Difference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LdgCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblEntries = new System.Windows.Forms.Label();
            this.dgvEntries = new System.Windows.Forms.DataGridView();
            this.TranType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Posted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Adjusted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NotAdjusted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntries)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAsOn
            // 
            this.lblAsOn.AutoSize = true;
            this.lblAsOn.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblAsOn.ForeColor = System.Drawing.Color.Blue;
            this.lblAsOn.Location = new System.Drawing.Point(12, 13);
            this.lblAsOn.Name = "lblAsOn";
            this.lblAsOn.Text = "As On";
            // 
            // dtpAsOn
            // 
            this.dtpAsOn.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpAsOn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAsOn.Location = new System.Drawing.Point(60, 9);
            this.dtpAsOn.Name = "dtpAsOn";
            this.dtpAsOn.Size = new System.Drawing.Size(110, 23);
            this.dtpAsOn.TabIndex = 0;
            this.dtpAsOn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpAsOn_KeyPress);
            // 
            // lblParties
            // 
            this.lblParties.AutoSize = true;
            this.lblParties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblParties.ForeColor = System.Drawing.Color.Maroon;
            this.lblParties.Location = new System.Drawing.Point(190, 13);
            this.lblParties.Name = "lblParties";
            this.lblParties.Text = "Parties whose ledger and bill-wise balances differ";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Party, this.LedgerBalance, this.BillBalance, this.Difference, this.LdgCode });
            this.dgvDetail.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvDetail.MultiSelect = false;
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.Location = new System.Drawing.Point(12, 42);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.Size = new System.Drawing.Size(876, 240);
            this.dgvDetail.TabIndex = 1;
            this.dgvDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            // 
            // Party
            // 
            this.Party.HeaderText = "PARTY";
            this.Party.Name = "Party";
            this.Party.Width = 300;
            // 
            // LedgerBalance
            // 
            this.LedgerBalance.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.LedgerBalance.HeaderText = "LEDGER BALANCE";
            this.LedgerBalance.Name = "LedgerBalance";
            this.LedgerBalance.Width = 180;
            // 
            // BillBalance
            // 
            this.BillBalance.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BillBalance.HeaderText = "BILL-WISE BALANCE";
            this.BillBalance.Name = "BillBalance";
            this.BillBalance.Width = 180;
            // 
            // Difference
            // 
            this.Difference.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Difference.HeaderText = "DIFFERENCE";
            this.Difference.Name = "Difference";
            this.Difference.Width = 180;
            // 
            // LdgCode
            // 
            this.LdgCode.HeaderText = "LdgCode";
            this.LdgCode.Name = "LdgCode";
            this.LdgCode.Visible = false;
            // 
            // lblEntries
            // 
            this.lblEntries.AutoSize = true;
            this.lblEntries.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblEntries.ForeColor = System.Drawing.Color.Maroon;
            this.lblEntries.Location = new System.Drawing.Point(12, 292);
            this.lblEntries.Name = "lblEntries";
            this.lblEntries.Text = "Entries not adjusted against bills";
            // 
            // dgvEntries
            // 
            this.dgvEntries.AllowUserToAddRows = false;
            this.dgvEntries.AllowUserToDeleteRows = false;
            this.dgvEntries.BackgroundColor = System.Drawing.Color.White;
            this.dgvEntries.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEntries.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.TranType, this.TranNo, this.TranDate, this.Posted, this.Adjusted, this.NotAdjusted });
            this.dgvEntries.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvEntries.MultiSelect = false;
            this.dgvEntries.ReadOnly = true;
            this.dgvEntries.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEntries.RowHeadersVisible = false;
            this.dgvEntries.Location = new System.Drawing.Point(12, 312);
            this.dgvEntries.Name = "dgvEntries";
            this.dgvEntries.Size = new System.Drawing.Size(876, 235);
            this.dgvEntries.TabIndex = 2;
            this.dgvEntries.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEntries_CellDoubleClick);
            // 
            // TranType
            // 
            this.TranType.HeaderText = "TYPE";
            this.TranType.Name = "TranType";
            this.TranType.Width = 150;
            // 
            // TranNo
            // 
            this.TranNo.HeaderText = "NO.";
            this.TranNo.Name = "TranNo";
            this.TranNo.Width = 120;
            // 
            // TranDate
            // 
            this.TranDate.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.TranDate.HeaderText = "DATE";
            this.TranDate.Name = "TranDate";
            this.TranDate.Width = 100;
            // 
            // Posted
            // 
            this.Posted.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Posted.HeaderText = "IN LEDGER";
            this.Posted.Name = "Posted";
            this.Posted.Width = 160;
            // 
            // Adjusted
            // 
            this.Adjusted.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Adjusted.HeaderText = "ADJUSTED";
            this.Adjusted.Name = "Adjusted";
            this.Adjusted.Width = 160;
            // 
            // NotAdjusted
            // 
            this.NotAdjusted.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.NotAdjusted.HeaderText = "NOT ADJUSTED";
            this.NotAdjusted.Name = "NotAdjusted";
            this.NotAdjusted.Width = 160;
            // 
            // frmOutstandingBillByBillMismatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.lblAsOn);
            this.Controls.Add(this.dtpAsOn);
            this.Controls.Add(this.lblParties);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.lblEntries);
            this.Controls.Add(this.dgvEntries);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmOutstandingBillByBillMismatch";
            this.Text = "Bills Not Adjusted";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntries)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
