namespace DRATAVIO
{
    partial class frmVoucherSingleEntry
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCashBank;
        private System.Windows.Forms.ComboBox cbCashBank;
        private System.Windows.Forms.Label lblVoucherDate;
        private System.Windows.Forms.DateTimePicker dtpVoucherDate;
        private System.Windows.Forms.Label lblChNo;
        private System.Windows.Forms.TextBox txtChNo;
        private System.Windows.Forms.Label lblVoucherNo;
        private System.Windows.Forms.TextBox txtVoucherNo;
        private System.Windows.Forms.DataGridView dgvEntry;
        private System.Windows.Forms.DataGridViewComboBoxColumn Ledger;
        private System.Windows.Forms.DataGridViewTextBoxColumn Receipt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Payment;
        private System.Windows.Forms.DataGridViewTextBoxColumn Narration;
        private System.Windows.Forms.Label lblBook;
        private System.Windows.Forms.DataGridView dgvBook;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranType;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn BookLedger;
        private System.Windows.Forms.DataGridViewTextBoxColumn BookReceipt;
        private System.Windows.Forms.DataGridViewTextBoxColumn BookPayment;
        private System.Windows.Forms.DataGridViewTextBoxColumn BookNarration;
        private System.Windows.Forms.Label lblOpening;
        private System.Windows.Forms.TextBox txtOpening;
        private System.Windows.Forms.Label lblClosing;
        private System.Windows.Forms.TextBox txtClosing;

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
            this.lblCashBank = new System.Windows.Forms.Label();
            this.cbCashBank = new System.Windows.Forms.ComboBox();
            this.lblVoucherDate = new System.Windows.Forms.Label();
            this.dtpVoucherDate = new System.Windows.Forms.DateTimePicker();
            this.lblChNo = new System.Windows.Forms.Label();
            this.txtChNo = new System.Windows.Forms.TextBox();
            this.lblVoucherNo = new System.Windows.Forms.Label();
            this.txtVoucherNo = new System.Windows.Forms.TextBox();
            this.dgvEntry = new System.Windows.Forms.DataGridView();
            this.Ledger = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Receipt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Payment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Narration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblBook = new System.Windows.Forms.Label();
            this.dgvBook = new System.Windows.Forms.DataGridView();
            this.TranType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BookLedger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BookReceipt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BookPayment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BookNarration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblOpening = new System.Windows.Forms.Label();
            this.txtOpening = new System.Windows.Forms.TextBox();
            this.lblClosing = new System.Windows.Forms.Label();
            this.txtClosing = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBook)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCashBank
            // 
            this.lblCashBank.AutoSize = true;
            this.lblCashBank.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblCashBank.ForeColor = System.Drawing.Color.Blue;
            this.lblCashBank.Location = new System.Drawing.Point(12, 13);
            this.lblCashBank.Name = "lblCashBank";
            this.lblCashBank.Text = "Cash / Bank";
            // 
            // cbCashBank
            // 
            this.cbCashBank.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cbCashBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCashBank.Location = new System.Drawing.Point(105, 9);
            this.cbCashBank.Name = "cbCashBank";
            this.cbCashBank.Size = new System.Drawing.Size(250, 24);
            this.cbCashBank.TabIndex = 0;
            this.cbCashBank.SelectedIndexChanged += new System.EventHandler(this.cbCashBank_SelectedIndexChanged);
            // 
            // lblVoucherDate
            // 
            this.lblVoucherDate.AutoSize = true;
            this.lblVoucherDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblVoucherDate.ForeColor = System.Drawing.Color.Blue;
            this.lblVoucherDate.Location = new System.Drawing.Point(370, 13);
            this.lblVoucherDate.Name = "lblVoucherDate";
            this.lblVoucherDate.Text = "Date";
            // 
            // dtpVoucherDate
            // 
            this.dtpVoucherDate.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpVoucherDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpVoucherDate.Location = new System.Drawing.Point(415, 9);
            this.dtpVoucherDate.Name = "dtpVoucherDate";
            this.dtpVoucherDate.Size = new System.Drawing.Size(110, 23);
            this.dtpVoucherDate.TabIndex = 1;
            this.dtpVoucherDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpVoucherDate_KeyPress);
            // 
            // lblChNo
            // 
            this.lblChNo.AutoSize = true;
            this.lblChNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblChNo.ForeColor = System.Drawing.Color.Blue;
            this.lblChNo.Location = new System.Drawing.Point(540, 13);
            this.lblChNo.Name = "lblChNo";
            this.lblChNo.Text = "Cheque No.";
            // 
            // txtChNo
            // 
            this.txtChNo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtChNo.Location = new System.Drawing.Point(630, 9);
            this.txtChNo.Name = "txtChNo";
            this.txtChNo.Size = new System.Drawing.Size(110, 24);
            this.txtChNo.TabIndex = 2;
            // 
            // lblVoucherNo
            // 
            this.lblVoucherNo.AutoSize = true;
            this.lblVoucherNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblVoucherNo.ForeColor = System.Drawing.Color.Blue;
            this.lblVoucherNo.Location = new System.Drawing.Point(12, 45);
            this.lblVoucherNo.Name = "lblVoucherNo";
            this.lblVoucherNo.Text = "Opened";
            // 
            // txtVoucherNo
            // 
            this.txtVoucherNo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtVoucherNo.ReadOnly = true;
            this.txtVoucherNo.Location = new System.Drawing.Point(105, 41);
            this.txtVoucherNo.Name = "txtVoucherNo";
            this.txtVoucherNo.Size = new System.Drawing.Size(120, 24);
            this.txtVoucherNo.TabIndex = 3;
            // 
            // dgvEntry
            // 
            this.dgvEntry.AllowUserToAddRows = true;
            this.dgvEntry.AllowUserToDeleteRows = false;
            this.dgvEntry.BackgroundColor = System.Drawing.Color.White;
            this.dgvEntry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEntry.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Ledger, this.Receipt, this.Payment, this.Narration });
            this.dgvEntry.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvEntry.MultiSelect = false;
            this.dgvEntry.RowHeadersVisible = false;
            this.dgvEntry.Location = new System.Drawing.Point(12, 72);
            this.dgvEntry.Name = "dgvEntry";
            this.dgvEntry.Size = new System.Drawing.Size(876, 180);
            this.dgvEntry.TabIndex = 4;
            // 
            // Ledger
            // 
            this.Ledger.HeaderText = "LEDGER";
            this.Ledger.Name = "Ledger";
            this.Ledger.Width = 300;
            // 
            // Receipt
            // 
            this.Receipt.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Receipt.HeaderText = "RECEIPT";
            this.Receipt.Name = "Receipt";
            this.Receipt.Width = 120;
            // 
            // Payment
            // 
            this.Payment.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Payment.HeaderText = "PAYMENT";
            this.Payment.Name = "Payment";
            this.Payment.Width = 120;
            // 
            // Narration
            // 
            this.Narration.HeaderText = "NARRATION";
            this.Narration.Name = "Narration";
            this.Narration.Width = 315;
            // 
            // lblBook
            // 
            this.lblBook.AutoSize = true;
            this.lblBook.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblBook.ForeColor = System.Drawing.Color.Maroon;
            this.lblBook.Location = new System.Drawing.Point(12, 262);
            this.lblBook.Name = "lblBook";
            this.lblBook.Text = "Day Book";
            // 
            // dgvBook
            // 
            this.dgvBook.AllowUserToAddRows = false;
            this.dgvBook.AllowUserToDeleteRows = false;
            this.dgvBook.BackgroundColor = System.Drawing.Color.White;
            this.dgvBook.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBook.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.TranType, this.TranNo, this.BookLedger, this.BookReceipt, this.BookPayment, this.BookNarration });
            this.dgvBook.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvBook.MultiSelect = false;
            this.dgvBook.ReadOnly = true;
            this.dgvBook.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBook.RowHeadersVisible = false;
            this.dgvBook.Location = new System.Drawing.Point(12, 282);
            this.dgvBook.Name = "dgvBook";
            this.dgvBook.Size = new System.Drawing.Size(876, 220);
            this.dgvBook.TabIndex = 5;
            this.dgvBook.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBook_CellDoubleClick);
            // 
            // TranType
            // 
            this.TranType.HeaderText = "TYPE";
            this.TranType.Name = "TranType";
            this.TranType.Width = 90;
            // 
            // TranNo
            // 
            this.TranNo.HeaderText = "VOUCHER NO.";
            this.TranNo.Name = "TranNo";
            this.TranNo.Width = 110;
            // 
            // BookLedger
            // 
            this.BookLedger.HeaderText = "LEDGER";
            this.BookLedger.Name = "BookLedger";
            this.BookLedger.Width = 250;
            // 
            // BookReceipt
            // 
            this.BookReceipt.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BookReceipt.HeaderText = "RECEIPT";
            this.BookReceipt.Name = "BookReceipt";
            this.BookReceipt.Width = 110;
            // 
            // BookPayment
            // 
            this.BookPayment.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BookPayment.HeaderText = "PAYMENT";
            this.BookPayment.Name = "BookPayment";
            this.BookPayment.Width = 110;
            // 
            // BookNarration
            // 
            this.BookNarration.HeaderText = "NARRATION";
            this.BookNarration.Name = "BookNarration";
            this.BookNarration.Width = 200;
            // 
            // lblOpening
            // 
            this.lblOpening.AutoSize = true;
            this.lblOpening.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblOpening.ForeColor = System.Drawing.Color.Black;
            this.lblOpening.Location = new System.Drawing.Point(12, 517);
            this.lblOpening.Name = "lblOpening";
            this.lblOpening.Text = "Opening";
            // 
            // txtOpening
            // 
            this.txtOpening.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtOpening.ReadOnly = true;
            this.txtOpening.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOpening.Location = new System.Drawing.Point(90, 513);
            this.txtOpening.Name = "txtOpening";
            this.txtOpening.Size = new System.Drawing.Size(160, 24);
            this.txtOpening.TabIndex = 6;
            // 
            // lblClosing
            // 
            this.lblClosing.AutoSize = true;
            this.lblClosing.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblClosing.ForeColor = System.Drawing.Color.Black;
            this.lblClosing.Location = new System.Drawing.Point(600, 517);
            this.lblClosing.Name = "lblClosing";
            this.lblClosing.Text = "Closing";
            // 
            // txtClosing
            // 
            this.txtClosing.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtClosing.ReadOnly = true;
            this.txtClosing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtClosing.Location = new System.Drawing.Point(675, 513);
            this.txtClosing.Name = "txtClosing";
            this.txtClosing.Size = new System.Drawing.Size(160, 24);
            this.txtClosing.TabIndex = 7;
            // 
            // frmVoucherSingleEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.lblCashBank);
            this.Controls.Add(this.cbCashBank);
            this.Controls.Add(this.lblVoucherDate);
            this.Controls.Add(this.dtpVoucherDate);
            this.Controls.Add(this.lblChNo);
            this.Controls.Add(this.txtChNo);
            this.Controls.Add(this.lblVoucherNo);
            this.Controls.Add(this.txtVoucherNo);
            this.Controls.Add(this.dgvEntry);
            this.Controls.Add(this.lblBook);
            this.Controls.Add(this.dgvBook);
            this.Controls.Add(this.lblOpening);
            this.Controls.Add(this.txtOpening);
            this.Controls.Add(this.lblClosing);
            this.Controls.Add(this.txtClosing);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmVoucherSingleEntry";
            this.Text = "Single Entry System";
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBook)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
