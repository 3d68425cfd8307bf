namespace DRATAVIO
{
    partial class frmChequeSearching
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblChequeNo;
        private System.Windows.Forms.TextBox txtChequeNo;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranType;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Party;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bank;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChequeNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cleared;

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
            this.lblChequeNo = new System.Windows.Forms.Label();
            this.txtChequeNo = new System.Windows.Forms.TextBox();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.TranType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Party = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChequeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cleared = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblChequeNo
            // 
            this.lblChequeNo.AutoSize = true;
            this.lblChequeNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblChequeNo.ForeColor = System.Drawing.Color.Blue;
            this.lblChequeNo.Location = new System.Drawing.Point(12, 13);
            this.lblChequeNo.Name = "lblChequeNo";
            this.lblChequeNo.Text = "Cheque No.";
            // 
            // txtChequeNo
            // 
            this.txtChequeNo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtChequeNo.Location = new System.Drawing.Point(100, 9);
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Size = new System.Drawing.Size(180, 24);
            this.txtChequeNo.TabIndex = 0;
            this.txtChequeNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChequeNo_KeyPress);
            this.txtChequeNo.TextChanged += new System.EventHandler(this.txtChequeNo_TextChanged);
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.TranType, this.TranNo, this.TranDate, this.Party, this.Bank, this.ChequeNo, this.Amount, this.Cleared });
            this.dgvDetail.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvDetail.MultiSelect = false;
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.Location = new System.Drawing.Point(12, 42);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.Size = new System.Drawing.Size(876, 465);
            this.dgvDetail.TabIndex = 1;
            this.dgvDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            // 
            // TranType
            // 
            this.TranType.HeaderText = "TYPE";
            this.TranType.Name = "TranType";
            this.TranType.Width = 110;
            // 
            // TranNo
            // 
            this.TranNo.HeaderText = "NO.";
            this.TranNo.Name = "TranNo";
            this.TranNo.Width = 100;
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
            this.Bank.Width = 130;
            // 
            // ChequeNo
            // 
            this.ChequeNo.HeaderText = "CHEQUE NO.";
            this.ChequeNo.Name = "ChequeNo";
            this.ChequeNo.Width = 95;
            // 
            // Amount
            // 
            this.Amount.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Amount.HeaderText = "AMOUNT";
            this.Amount.Name = "Amount";
            this.Amount.Width = 95;
            // 
            // Cleared
            // 
            this.Cleared.HeaderText = "CLEARED";
            this.Cleared.Name = "Cleared";
            this.Cleared.Width = 110;
            // 
            // frmChequeSearching
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.lblChequeNo);
            this.Controls.Add(this.txtChequeNo);
            this.Controls.Add(this.dgvDetail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmChequeSearching";
            this.Text = "Cheque No Searching";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
