namespace DRATAVIO
{
    partial class frmVoucherBillWise
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblVoucherNo;
        private System.Windows.Forms.TextBox txtVoucherNo;
        private System.Windows.Forms.Label lblVoucherDate;
        private System.Windows.Forms.DateTimePicker dtpVoucherDate;
        private System.Windows.Forms.Label lblCashBank;
        private System.Windows.Forms.ComboBox cbCashBank;
        private System.Windows.Forms.Label lblChNo;
        private System.Windows.Forms.TextBox txtChNo;
        private System.Windows.Forms.Label lblChDate;
        private System.Windows.Forms.DateTimePicker dtpChDate;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.DataGridView dgvBills;
        private System.Windows.Forms.DataGridViewTextBoxColumn Party;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DueDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn Received;
        private System.Windows.Forms.DataGridViewTextBoxColumn LdgCode;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ListParty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChNo;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.TextBox txtNarration;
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
            this.lblVoucherNo = new System.Windows.Forms.Label();
            this.txtVoucherNo = new System.Windows.Forms.TextBox();
            this.lblVoucherDate = new System.Windows.Forms.Label();
            this.dtpVoucherDate = new System.Windows.Forms.DateTimePicker();
            this.lblCashBank = new System.Windows.Forms.Label();
            this.cbCashBank = new System.Windows.Forms.ComboBox();
            this.lblChNo = new System.Windows.Forms.Label();
            this.txtChNo = new System.Windows.Forms.TextBox();
            this.lblChDate = new System.Windows.Forms.Label();
            this.dtpChDate = new System.Windows.Forms.DateTimePicker();
            this.lblParty = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.dgvBills = new System.Windows.Forms.DataGridView();
            this.Party = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Received = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LdgCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.RecNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ListParty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblNarration = new System.Windows.Forms.Label();
            this.txtNarration = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVoucherNo
            // 
            this.lblVoucherNo.AutoSize = true;
            this.lblVoucherNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblVoucherNo.ForeColor = System.Drawing.Color.Blue;
            this.lblVoucherNo.Location = new System.Drawing.Point(12, 13);
            this.lblVoucherNo.Name = "lblVoucherNo";
            this.lblVoucherNo.Text = "Voucher No.";
            // 
            // txtVoucherNo
            // 
            this.txtVoucherNo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtVoucherNo.ReadOnly = true;
            this.txtVoucherNo.Location = new System.Drawing.Point(105, 9);
            this.txtVoucherNo.Name = "txtVoucherNo";
            this.txtVoucherNo.Size = new System.Drawing.Size(120, 24);
            this.txtVoucherNo.TabIndex = 0;
            // 
            // lblVoucherDate
            // 
            this.lblVoucherDate.AutoSize = true;
            this.lblVoucherDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblVoucherDate.ForeColor = System.Drawing.Color.Blue;
            this.lblVoucherDate.Location = new System.Drawing.Point(240, 13);
            this.lblVoucherDate.Name = "lblVoucherDate";
            this.lblVoucherDate.Text = "Date";
            // 
            // dtpVoucherDate
            // 
            this.dtpVoucherDate.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpVoucherDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpVoucherDate.Location = new System.Drawing.Point(285, 9);
            this.dtpVoucherDate.Name = "dtpVoucherDate";
            this.dtpVoucherDate.Size = new System.Drawing.Size(110, 23);
            this.dtpVoucherDate.TabIndex = 1;
            // 
            // lblCashBank
            // 
            this.lblCashBank.AutoSize = true;
            this.lblCashBank.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblCashBank.ForeColor = System.Drawing.Color.Blue;
            this.lblCashBank.Location = new System.Drawing.Point(415, 13);
            this.lblCashBank.Name = "lblCashBank";
            this.lblCashBank.Text = "Cash / Bank";
            // 
            // cbCashBank
            // 
            this.cbCashBank.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cbCashBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCashBank.Location = new System.Drawing.Point(510, 9);
            this.cbCashBank.Name = "cbCashBank";
            this.cbCashBank.Size = new System.Drawing.Size(250, 24);
            this.cbCashBank.TabIndex = 2;
            // 
            // lblChNo
            // 
            this.lblChNo.AutoSize = true;
            this.lblChNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblChNo.ForeColor = System.Drawing.Color.Blue;
            this.lblChNo.Location = new System.Drawing.Point(12, 45);
            this.lblChNo.Name = "lblChNo";
            this.lblChNo.Text = "Cheque No.";
            // 
            // txtChNo
            // 
            this.txtChNo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtChNo.Location = new System.Drawing.Point(105, 41);
            this.txtChNo.Name = "txtChNo";
            this.txtChNo.Size = new System.Drawing.Size(120, 24);
            this.txtChNo.TabIndex = 3;
            // 
            // lblChDate
            // 
            this.lblChDate.AutoSize = true;
            this.lblChDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblChDate.ForeColor = System.Drawing.Color.Blue;
            this.lblChDate.Location = new System.Drawing.Point(240, 45);
            this.lblChDate.Name = "lblChDate";
            this.lblChDate.Text = "Ch. Date";
            // 
            // dtpChDate
            // 
            this.dtpChDate.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpChDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpChDate.Location = new System.Drawing.Point(310, 41);
            this.dtpChDate.Name = "dtpChDate";
            this.dtpChDate.Size = new System.Drawing.Size(110, 23);
            this.dtpChDate.TabIndex = 4;
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblParty.ForeColor = System.Drawing.Color.Blue;
            this.lblParty.Location = new System.Drawing.Point(440, 45);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.Location = new System.Drawing.Point(510, 41);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(250, 24);
            this.cbParty.TabIndex = 5;
            this.cbParty.SelectedIndexChanged += new System.EventHandler(this.cbParty_SelectedIndexChanged);
            // 
            // dgvBills
            // 
            this.dgvBills.AllowUserToAddRows = false;
            this.dgvBills.AllowUserToDeleteRows = false;
            this.dgvBills.BackgroundColor = System.Drawing.Color.White;
            this.dgvBills.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBills.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Party, this.BillNo, this.BillDate, this.DueDate, this.BillAmount, this.Balance, this.Received, this.LdgCode });
            this.dgvBills.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvBills.MultiSelect = false;
            this.dgvBills.RowHeadersVisible = false;
            this.dgvBills.Location = new System.Drawing.Point(12, 75);
            this.dgvBills.Name = "dgvBills";
            this.dgvBills.Size = new System.Drawing.Size(876, 380);
            this.dgvBills.TabIndex = 6;
            this.dgvBills.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBills_CellEndEdit);
            this.dgvBills.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvBills_KeyDown);
            // 
            // Party
            // 
            this.Party.HeaderText = "PARTY";
            this.Party.Name = "Party";
            this.Party.ReadOnly = true;
            this.Party.Width = 200;
            // 
            // BillNo
            // 
            this.BillNo.HeaderText = "BILL NO.";
            this.BillNo.Name = "BillNo";
            this.BillNo.ReadOnly = true;
            this.BillNo.Width = 110;
            // 
            // BillDate
            // 
            this.BillDate.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.BillDate.HeaderText = "BILL DATE";
            this.BillDate.Name = "BillDate";
            this.BillDate.ReadOnly = true;
            this.BillDate.Width = 95;
            // 
            // DueDate
            // 
            this.DueDate.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.DueDate.HeaderText = "DUE DATE";
            this.DueDate.Name = "DueDate";
            this.DueDate.ReadOnly = true;
            this.DueDate.Width = 95;
            // 
            // BillAmount
            // 
            this.BillAmount.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BillAmount.HeaderText = "BILL AMOUNT";
            this.BillAmount.Name = "BillAmount";
            this.BillAmount.ReadOnly = true;
            this.BillAmount.Width = 115;
            // 
            // Balance
            // 
            this.Balance.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Balance.HeaderText = "BALANCE";
            this.Balance.Name = "Balance";
            this.Balance.ReadOnly = true;
            this.Balance.Width = 115;
            // 
            // Received
            // 
            this.Received.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Received.HeaderText = "RECEIVED";
            this.Received.Name = "Received";
            this.Received.Width = 115;
            // 
            // LdgCode
            // 
            this.LdgCode.HeaderText = "LdgCode";
            this.LdgCode.Name = "LdgCode";
            this.LdgCode.Visible = false;
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.BackgroundColor = System.Drawing.Color.White;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.RecNo, this.RecDate, this.ListParty, this.Amount, this.ChNo });
            this.dgvList.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvList.MultiSelect = false;
            this.dgvList.ReadOnly = true;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.Location = new System.Drawing.Point(12, 75);
            this.dgvList.Name = "dgvList";
            this.dgvList.Size = new System.Drawing.Size(876, 380);
            this.dgvList.TabIndex = 9;
            this.dgvList.Visible = false;
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.dgvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvList_KeyDown);
            // 
            // RecNo
            // 
            this.RecNo.HeaderText = "RECEIPT NO.";
            this.RecNo.Name = "RecNo";
            this.RecNo.Width = 120;
            // 
            // RecDate
            // 
            this.RecDate.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.RecDate.HeaderText = "DATE";
            this.RecDate.Name = "RecDate";
            this.RecDate.Width = 100;
            // 
            // ListParty
            // 
            this.ListParty.HeaderText = "PARTY";
            this.ListParty.Name = "ListParty";
            this.ListParty.Width = 300;
            // 
            // Amount
            // 
            this.Amount.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Amount.HeaderText = "AMOUNT";
            this.Amount.Name = "Amount";
            this.Amount.Width = 130;
            // 
            // ChNo
            // 
            this.ChNo.HeaderText = "CHEQUE NO.";
            this.ChNo.Name = "ChNo";
            this.ChNo.Width = 120;
            // 
            // lblNarration
            // 
            this.lblNarration.AutoSize = true;
            this.lblNarration.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblNarration.ForeColor = System.Drawing.Color.Blue;
            this.lblNarration.Location = new System.Drawing.Point(12, 470);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Text = "Narration";
            // 
            // txtNarration
            // 
            this.txtNarration.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtNarration.Location = new System.Drawing.Point(90, 466);
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.Size = new System.Drawing.Size(460, 24);
            this.txtNarration.TabIndex = 7;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotal.ForeColor = System.Drawing.Color.Black;
            this.lblTotal.Location = new System.Drawing.Point(600, 470);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtTotal.ReadOnly = true;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.Location = new System.Drawing.Point(650, 466);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(150, 24);
            this.txtTotal.TabIndex = 8;
            // 
            // frmVoucherBillWise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 510);
            this.Controls.Add(this.lblVoucherNo);
            this.Controls.Add(this.txtVoucherNo);
            this.Controls.Add(this.lblVoucherDate);
            this.Controls.Add(this.dtpVoucherDate);
            this.Controls.Add(this.lblCashBank);
            this.Controls.Add(this.cbCashBank);
            this.Controls.Add(this.lblChNo);
            this.Controls.Add(this.txtChNo);
            this.Controls.Add(this.lblChDate);
            this.Controls.Add(this.dtpChDate);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.dgvBills);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.lblNarration);
            this.Controls.Add(this.txtNarration);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtTotal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmVoucherBillWise";
            this.Text = "Bill Wise Receipt";
            ((System.ComponentModel.ISupportInitialize)(this.dgvBills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
