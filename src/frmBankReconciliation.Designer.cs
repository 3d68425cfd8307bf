namespace DRATAVIO
{
    partial class frmBankReconciliation
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblBank;
        private System.Windows.Forms.ComboBox cbBank;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.CheckBox chbUnclearedOnly;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranType;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChequeNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Deposit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Withdrawal;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cleared;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn FnYrCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn WasCleared;
        private System.Windows.Forms.DataGridViewTextBoxColumn WasRemarks;
        private System.Windows.Forms.Label lblBookBalance;
        private System.Windows.Forms.TextBox txtBookBalance;
        private System.Windows.Forms.Label lblUnclearedDr;
        private System.Windows.Forms.TextBox txtUnclearedDr;
        private System.Windows.Forms.Label lblUnclearedCr;
        private System.Windows.Forms.TextBox txtUnclearedCr;
        private System.Windows.Forms.Label lblBankBalance;
        private System.Windows.Forms.TextBox txtBankBalance;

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
            this.lblBank = new System.Windows.Forms.Label();
            this.cbBank = new System.Windows.Forms.ComboBox();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.chbUnclearedOnly = new System.Windows.Forms.CheckBox();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.TranDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChequeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Deposit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Withdrawal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cleared = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FnYrCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WasCleared = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WasRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblBookBalance = new System.Windows.Forms.Label();
            this.txtBookBalance = new System.Windows.Forms.TextBox();
            this.lblUnclearedDr = new System.Windows.Forms.Label();
            this.txtUnclearedDr = new System.Windows.Forms.TextBox();
            this.lblUnclearedCr = new System.Windows.Forms.Label();
            this.txtUnclearedCr = new System.Windows.Forms.TextBox();
            this.lblBankBalance = new System.Windows.Forms.Label();
            this.txtBankBalance = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBank
            // 
            this.lblBank.AutoSize = true;
            this.lblBank.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBank.ForeColor = System.Drawing.Color.Blue;
            this.lblBank.Location = new System.Drawing.Point(12, 13);
            this.lblBank.Name = "lblBank";
            this.lblBank.Text = "Bank";
            // 
            // cbBank
            // 
            this.cbBank.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cbBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBank.Location = new System.Drawing.Point(55, 9);
            this.cbBank.Name = "cbBank";
            this.cbBank.Size = new System.Drawing.Size(230, 24);
            this.cbBank.TabIndex = 0;
            this.cbBank.SelectedIndexChanged += new System.EventHandler(this.cbBank_SelectedIndexChanged);
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsFrom.ForeColor = System.Drawing.Color.Blue;
            this.lblBillsFrom.Location = new System.Drawing.Point(300, 13);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Text = "From";
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(345, 9);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(110, 23);
            this.dtpBillsFrom.TabIndex = 1;
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsTo.ForeColor = System.Drawing.Color.Blue;
            this.lblBillsTo.Location = new System.Drawing.Point(465, 13);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Text = "To";
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(495, 9);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(110, 23);
            this.dtpBillsTo.TabIndex = 2;
            this.dtpBillsTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsTo_KeyPress);
            // 
            // chbUnclearedOnly
            // 
            this.chbUnclearedOnly.Font = new System.Drawing.Font("Verdana", 9F);
            this.chbUnclearedOnly.AutoSize = true;
            this.chbUnclearedOnly.Location = new System.Drawing.Point(625, 11);
            this.chbUnclearedOnly.Name = "chbUnclearedOnly";
            this.chbUnclearedOnly.TabIndex = 3;
            this.chbUnclearedOnly.Text = "Uncleared Only";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.TranDate, this.TranType, this.TranNo, this.ChequeNo, this.Deposit, this.Withdrawal, this.Cleared, this.Remarks, this.FnYrCode, this.WasCleared, this.WasRemarks });
            this.dgvDetail.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvDetail.MultiSelect = false;
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.Location = new System.Drawing.Point(12, 42);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.Size = new System.Drawing.Size(876, 400);
            this.dgvDetail.TabIndex = 4;
            this.dgvDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDetail_KeyDown);
            // 
            // TranDate
            // 
            this.TranDate.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.TranDate.HeaderText = "DATE";
            this.TranDate.Name = "TranDate";
            this.TranDate.ReadOnly = true;
            this.TranDate.Width = 85;
            // 
            // TranType
            // 
            this.TranType.HeaderText = "TYPE";
            this.TranType.Name = "TranType";
            this.TranType.ReadOnly = true;
            this.TranType.Width = 110;
            // 
            // TranNo
            // 
            this.TranNo.HeaderText = "NO.";
            this.TranNo.Name = "TranNo";
            this.TranNo.ReadOnly = true;
            this.TranNo.Width = 95;
            // 
            // ChequeNo
            // 
            this.ChequeNo.HeaderText = "CHEQUE NO.";
            this.ChequeNo.Name = "ChequeNo";
            this.ChequeNo.ReadOnly = true;
            this.ChequeNo.Width = 95;
            // 
            // Deposit
            // 
            this.Deposit.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Deposit.HeaderText = "DEPOSIT";
            this.Deposit.Name = "Deposit";
            this.Deposit.ReadOnly = true;
            this.Deposit.Width = 100;
            // 
            // Withdrawal
            // 
            this.Withdrawal.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Withdrawal.HeaderText = "WITHDRAWAL";
            this.Withdrawal.Name = "Withdrawal";
            this.Withdrawal.ReadOnly = true;
            this.Withdrawal.Width = 100;
            // 
            // Cleared
            // 
            this.Cleared.HeaderText = "CLEAR DATE";
            this.Cleared.Name = "Cleared";
            this.Cleared.Width = 95;
            // 
            // Remarks
            // 
            this.Remarks.HeaderText = "REMARKS";
            this.Remarks.Name = "Remarks";
            this.Remarks.Width = 190;
            // 
            // FnYrCode
            // 
            this.FnYrCode.HeaderText = "FnYrCode";
            this.FnYrCode.Name = "FnYrCode";
            this.FnYrCode.Visible = false;
            // 
            // WasCleared
            // 
            this.WasCleared.HeaderText = "WasCleared";
            this.WasCleared.Name = "WasCleared";
            this.WasCleared.Visible = false;
            // 
            // WasRemarks
            // 
            this.WasRemarks.HeaderText = "WasRemarks";
            this.WasRemarks.Name = "WasRemarks";
            this.WasRemarks.Visible = false;
            // 
            // lblBookBalance
            // 
            this.lblBookBalance.AutoSize = true;
            this.lblBookBalance.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblBookBalance.ForeColor = System.Drawing.Color.Black;
            this.lblBookBalance.Location = new System.Drawing.Point(12, 458);
            this.lblBookBalance.Name = "lblBookBalance";
            this.lblBookBalance.Text = "Balance As Per Books";
            // 
            // txtBookBalance
            // 
            this.txtBookBalance.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtBookBalance.ReadOnly = true;
            this.txtBookBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBookBalance.Location = new System.Drawing.Point(200, 454);
            this.txtBookBalance.Name = "txtBookBalance";
            this.txtBookBalance.Size = new System.Drawing.Size(160, 24);
            this.txtBookBalance.TabIndex = 5;
            // 
            // lblUnclearedDr
            // 
            this.lblUnclearedDr.AutoSize = true;
            this.lblUnclearedDr.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblUnclearedDr.ForeColor = System.Drawing.Color.Black;
            this.lblUnclearedDr.Location = new System.Drawing.Point(12, 490);
            this.lblUnclearedDr.Name = "lblUnclearedDr";
            this.lblUnclearedDr.Text = "Deposits Not Cleared";
            // 
            // txtUnclearedDr
            // 
            this.txtUnclearedDr.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtUnclearedDr.ReadOnly = true;
            this.txtUnclearedDr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUnclearedDr.Location = new System.Drawing.Point(200, 486);
            this.txtUnclearedDr.Name = "txtUnclearedDr";
            this.txtUnclearedDr.Size = new System.Drawing.Size(160, 24);
            this.txtUnclearedDr.TabIndex = 6;
            // 
            // lblUnclearedCr
            // 
            this.lblUnclearedCr.AutoSize = true;
            this.lblUnclearedCr.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblUnclearedCr.ForeColor = System.Drawing.Color.Black;
            this.lblUnclearedCr.Location = new System.Drawing.Point(450, 490);
            this.lblUnclearedCr.Name = "lblUnclearedCr";
            this.lblUnclearedCr.Text = "Withdrawals Not Cleared";
            // 
            // txtUnclearedCr
            // 
            this.txtUnclearedCr.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtUnclearedCr.ReadOnly = true;
            this.txtUnclearedCr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUnclearedCr.Location = new System.Drawing.Point(640, 486);
            this.txtUnclearedCr.Name = "txtUnclearedCr";
            this.txtUnclearedCr.Size = new System.Drawing.Size(160, 24);
            this.txtUnclearedCr.TabIndex = 7;
            // 
            // lblBankBalance
            // 
            this.lblBankBalance.AutoSize = true;
            this.lblBankBalance.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblBankBalance.ForeColor = System.Drawing.Color.Black;
            this.lblBankBalance.Location = new System.Drawing.Point(450, 458);
            this.lblBankBalance.Name = "lblBankBalance";
            this.lblBankBalance.Text = "Balance As Per Bank";
            // 
            // txtBankBalance
            // 
            this.txtBankBalance.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtBankBalance.ReadOnly = true;
            this.txtBankBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBankBalance.Location = new System.Drawing.Point(640, 454);
            this.txtBankBalance.Name = "txtBankBalance";
            this.txtBankBalance.Size = new System.Drawing.Size(160, 24);
            this.txtBankBalance.TabIndex = 8;
            // 
            // frmBankReconciliation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.lblBank);
            this.Controls.Add(this.cbBank);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.chbUnclearedOnly);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.lblBookBalance);
            this.Controls.Add(this.txtBookBalance);
            this.Controls.Add(this.lblUnclearedDr);
            this.Controls.Add(this.txtUnclearedDr);
            this.Controls.Add(this.lblUnclearedCr);
            this.Controls.Add(this.txtUnclearedCr);
            this.Controls.Add(this.lblBankBalance);
            this.Controls.Add(this.txtBankBalance);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBankReconciliation";
            this.Text = "Bank Reconciliation";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
