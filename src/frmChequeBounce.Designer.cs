namespace DRATAVIO
{
    partial class frmChequeBounce
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.Label lblChequeNo;
        private System.Windows.Forms.TextBox txtChequeNo;
        private System.Windows.Forms.DataGridView dgvCheques;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranType;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Party;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bank;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChequeNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn PartyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn BankCode;
        private System.Windows.Forms.Label lblBounceDate;
        private System.Windows.Forms.DateTimePicker dtpBounceDate;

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
            this.lblParty = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.lblChequeNo = new System.Windows.Forms.Label();
            this.txtChequeNo = new System.Windows.Forms.TextBox();
            this.dgvCheques = new System.Windows.Forms.DataGridView();
            this.TranType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Party = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChequeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PartyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BankCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblBounceDate = new System.Windows.Forms.Label();
            this.dtpBounceDate = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheques)).BeginInit();
            this.SuspendLayout();
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblParty.ForeColor = System.Drawing.Color.Blue;
            this.lblParty.Location = new System.Drawing.Point(12, 13);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.Location = new System.Drawing.Point(60, 9);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(230, 24);
            this.cbParty.TabIndex = 0;
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsFrom.ForeColor = System.Drawing.Color.Blue;
            this.lblBillsFrom.Location = new System.Drawing.Point(305, 13);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Text = "From";
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(350, 9);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(110, 23);
            this.dtpBillsFrom.TabIndex = 1;
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsTo.ForeColor = System.Drawing.Color.Blue;
            this.lblBillsTo.Location = new System.Drawing.Point(470, 13);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Text = "To";
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(500, 9);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(110, 23);
            this.dtpBillsTo.TabIndex = 2;
            // 
            // lblChequeNo
            // 
            this.lblChequeNo.AutoSize = true;
            this.lblChequeNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblChequeNo.ForeColor = System.Drawing.Color.Blue;
            this.lblChequeNo.Location = new System.Drawing.Point(625, 13);
            this.lblChequeNo.Name = "lblChequeNo";
            this.lblChequeNo.Text = "Cheque No.";
            // 
            // txtChequeNo
            // 
            this.txtChequeNo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtChequeNo.Location = new System.Drawing.Point(715, 9);
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Size = new System.Drawing.Size(120, 24);
            this.txtChequeNo.TabIndex = 3;
            this.txtChequeNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChequeNo_KeyPress);
            // 
            // dgvCheques
            // 
            this.dgvCheques.AllowUserToAddRows = false;
            this.dgvCheques.AllowUserToDeleteRows = false;
            this.dgvCheques.BackgroundColor = System.Drawing.Color.White;
            this.dgvCheques.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCheques.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.TranType, this.TranNo, this.TranDate, this.Party, this.Bank, this.ChequeNo, this.Amount, this.Status, this.PartyCode, this.BankCode });
            this.dgvCheques.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvCheques.MultiSelect = false;
            this.dgvCheques.ReadOnly = true;
            this.dgvCheques.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCheques.RowHeadersVisible = false;
            this.dgvCheques.Location = new System.Drawing.Point(12, 42);
            this.dgvCheques.Name = "dgvCheques";
            this.dgvCheques.Size = new System.Drawing.Size(876, 420);
            this.dgvCheques.TabIndex = 4;
            this.dgvCheques.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCheques_CellDoubleClick);
            // 
            // TranType
            // 
            this.TranType.HeaderText = "TYPE";
            this.TranType.Name = "TranType";
            this.TranType.Width = 90;
            // 
            // TranNo
            // 
            this.TranNo.HeaderText = "NO.";
            this.TranNo.Name = "TranNo";
            this.TranNo.Width = 90;
            // 
            // TranDate
            // 
            this.TranDate.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.TranDate.HeaderText = "DATE";
            this.TranDate.Name = "TranDate";
            this.TranDate.Width = 85;
            // 
            // Party
            // 
            this.Party.HeaderText = "PARTY";
            this.Party.Name = "Party";
            this.Party.Width = 170;
            // 
            // Bank
            // 
            this.Bank.HeaderText = "BANK";
            this.Bank.Name = "Bank";
            this.Bank.Width = 120;
            // 
            // ChequeNo
            // 
            this.ChequeNo.HeaderText = "CHEQUE NO.";
            this.ChequeNo.Name = "ChequeNo";
            this.ChequeNo.Width = 90;
            // 
            // Amount
            // 
            this.Amount.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Amount.HeaderText = "AMOUNT";
            this.Amount.Name = "Amount";
            this.Amount.Width = 95;
            // 
            // Status
            // 
            this.Status.HeaderText = "STATUS";
            this.Status.Name = "Status";
            this.Status.Width = 130;
            // 
            // PartyCode
            // 
            this.PartyCode.HeaderText = "PartyCode";
            this.PartyCode.Name = "PartyCode";
            this.PartyCode.Visible = false;
            // 
            // BankCode
            // 
            this.BankCode.HeaderText = "BankCode";
            this.BankCode.Name = "BankCode";
            this.BankCode.Visible = false;
            // 
            // lblBounceDate
            // 
            this.lblBounceDate.AutoSize = true;
            this.lblBounceDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblBounceDate.ForeColor = System.Drawing.Color.Black;
            this.lblBounceDate.Location = new System.Drawing.Point(12, 477);
            this.lblBounceDate.Name = "lblBounceDate";
            this.lblBounceDate.Text = "Dishonoured On";
            // 
            // dtpBounceDate
            // 
            this.dtpBounceDate.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpBounceDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBounceDate.Location = new System.Drawing.Point(140, 473);
            this.dtpBounceDate.Name = "dtpBounceDate";
            this.dtpBounceDate.Size = new System.Drawing.Size(110, 23);
            this.dtpBounceDate.TabIndex = 5;
            // 
            // frmChequeBounce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.lblChequeNo);
            this.Controls.Add(this.txtChequeNo);
            this.Controls.Add(this.dgvCheques);
            this.Controls.Add(this.lblBounceDate);
            this.Controls.Add(this.dtpBounceDate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmChequeBounce";
            this.Text = "Cheque Dishonored";
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheques)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
