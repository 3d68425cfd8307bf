namespace DRATAVIO
{
    partial class frmCashBankLedger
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCashBankLedger));
            this.lbl_BillsTo = new System.Windows.Forms.Label();
            this.lbl_BillsFrom = new System.Windows.Forms.Label();
            this.dtp_BillsTo = new System.Windows.Forms.DateTimePicker();
            this.dtp_BillsFrom = new System.Windows.Forms.DateTimePicker();
            this.cb_PartyName = new System.Windows.Forms.ComboBox();
            this.lbl_PartyName = new System.Windows.Forms.Label();
            this.lblNarration = new System.Windows.Forms.Label();
            this.lblLedgerShow = new System.Windows.Forms.Label();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.BillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Debit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Credit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LdgCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Narration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VouEntTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_BillsTo
            // 
            this.lbl_BillsTo.AutoSize = true;
            this.lbl_BillsTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BillsTo.ForeColor = System.Drawing.Color.Blue;
            this.lbl_BillsTo.Location = new System.Drawing.Point(796, 39);
            this.lbl_BillsTo.Name = "lbl_BillsTo";
            this.lbl_BillsTo.Size = new System.Drawing.Size(21, 14);
            this.lbl_BillsTo.TabIndex = 332;
            this.lbl_BillsTo.Text = "To";
            // 
            // lbl_BillsFrom
            // 
            this.lbl_BillsFrom.AutoSize = true;
            this.lbl_BillsFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BillsFrom.ForeColor = System.Drawing.Color.Blue;
            this.lbl_BillsFrom.Location = new System.Drawing.Point(625, 39);
            this.lbl_BillsFrom.Name = "lbl_BillsFrom";
            this.lbl_BillsFrom.Size = new System.Drawing.Size(38, 14);
            this.lbl_BillsFrom.TabIndex = 331;
            this.lbl_BillsFrom.Text = "From";
            // 
            // dtp_BillsTo
            // 
            this.dtp_BillsTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_BillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_BillsTo.Location = new System.Drawing.Point(829, 37);
            this.dtp_BillsTo.Name = "dtp_BillsTo";
            this.dtp_BillsTo.Size = new System.Drawing.Size(103, 22);
            this.dtp_BillsTo.TabIndex = 328;
            this.dtp_BillsTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtp_BillsTo_KeyPress);
            this.dtp_BillsTo.Leave += new System.EventHandler(this.dtp_BillsTo_Leave);
            // 
            // dtp_BillsFrom
            // 
            this.dtp_BillsFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_BillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_BillsFrom.Location = new System.Drawing.Point(678, 36);
            this.dtp_BillsFrom.Name = "dtp_BillsFrom";
            this.dtp_BillsFrom.Size = new System.Drawing.Size(103, 22);
            this.dtp_BillsFrom.TabIndex = 327;
            this.dtp_BillsFrom.Value = new System.DateTime(2013, 4, 1, 10, 52, 0, 0);
            this.dtp_BillsFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtp_BillsFrom_KeyPress);
            // 
            // cb_PartyName
            // 
            this.cb_PartyName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cb_PartyName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cb_PartyName.BackColor = System.Drawing.Color.White;
            this.cb_PartyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PartyName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_PartyName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PartyName.ForeColor = System.Drawing.Color.Blue;
            this.cb_PartyName.FormattingEnabled = true;
            this.cb_PartyName.Location = new System.Drawing.Point(79, 7);
            this.cb_PartyName.Name = "cb_PartyName";
            this.cb_PartyName.Size = new System.Drawing.Size(853, 24);
            this.cb_PartyName.TabIndex = 326;
            this.cb_PartyName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_PartyName_KeyPress);
            // 
            // lbl_PartyName
            // 
            this.lbl_PartyName.AutoSize = true;
            this.lbl_PartyName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PartyName.ForeColor = System.Drawing.Color.Blue;
            this.lbl_PartyName.Location = new System.Drawing.Point(16, 7);
            this.lbl_PartyName.Name = "lbl_PartyName";
            this.lbl_PartyName.Size = new System.Drawing.Size(47, 16);
            this.lbl_PartyName.TabIndex = 330;
            this.lbl_PartyName.Text = "Party";
            // 
            // lblNarration
            // 
            this.lblNarration.AutoSize = true;
            this.lblNarration.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNarration.ForeColor = System.Drawing.Color.Blue;
            this.lblNarration.Location = new System.Drawing.Point(16, 519);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Size = new System.Drawing.Size(85, 18);
            this.lblNarration.TabIndex = 333;
            this.lblNarration.Text = "Narration";
            // 
            // lblLedgerShow
            // 
            this.lblLedgerShow.AutoSize = true;
            this.lblLedgerShow.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLedgerShow.ForeColor = System.Drawing.Color.Blue;
            this.lblLedgerShow.Location = new System.Drawing.Point(16, 497);
            this.lblLedgerShow.Name = "lblLedgerShow";
            this.lblLedgerShow.Size = new System.Drawing.Size(65, 18);
            this.lblLedgerShow.TabIndex = 334;
            this.lblLedgerShow.Text = "Ledger";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle25;
            this.dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle26;
            this.dgvDetail.ColumnHeadersHeight = 25;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BillNo,
            this.BillDate,
            this.Type,
            this.Debit,
            this.Credit,
            this.Balance,
            this.TranNo,
            this.LdgCode,
            this.Narration,
            this.VouEntTyp});
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetail.DefaultCellStyle = dataGridViewCellStyle27;
            this.dgvDetail.Location = new System.Drawing.Point(6, 67);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle29;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Size = new System.Drawing.Size(925, 422);
            this.dgvDetail.TabIndex = 335;
            this.dgvDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            this.dgvDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellEnter);
            // 
            // BillNo
            // 
            this.BillNo.HeaderText = "Bill No.";
            this.BillNo.Name = "BillNo";
            this.BillNo.ReadOnly = true;
            this.BillNo.Width = 175;
            // 
            // BillDate
            // 
            this.BillDate.HeaderText = "Bill Date";
            this.BillDate.Name = "BillDate";
            this.BillDate.ReadOnly = true;
            this.BillDate.Width = 90;
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Width = 130;
            // 
            // Debit
            // 
            this.Debit.HeaderText = "Debit";
            this.Debit.Name = "Debit";
            this.Debit.ReadOnly = true;
            this.Debit.Width = 135;
            // 
            // Credit
            // 
            this.Credit.HeaderText = "Credit";
            this.Credit.Name = "Credit";
            this.Credit.ReadOnly = true;
            this.Credit.Width = 135;
            // 
            // Balance
            // 
            this.Balance.HeaderText = "Balance";
            this.Balance.Name = "Balance";
            this.Balance.ReadOnly = true;
            this.Balance.Width = 160;
            // 
            // TranNo
            // 
            this.TranNo.HeaderText = "TranNo";
            this.TranNo.Name = "TranNo";
            this.TranNo.ReadOnly = true;
            this.TranNo.Visible = false;
            // 
            // LdgCode
            // 
            this.LdgCode.HeaderText = "LdgCode";
            this.LdgCode.Name = "LdgCode";
            this.LdgCode.ReadOnly = true;
            this.LdgCode.Visible = false;
            // 
            // Narration
            // 
            this.Narration.HeaderText = "Narration";
            this.Narration.Name = "Narration";
            this.Narration.ReadOnly = true;
            // 
            // VouEntTyp
            // 
            this.VouEntTyp.HeaderText = "Entry Type";
            this.VouEntTyp.Name = "VouEntTyp";
            this.VouEntTyp.ReadOnly = true;
            this.VouEntTyp.Width = 200;
            // 
            // frmCashBankLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 541);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.lblLedgerShow);
            this.Controls.Add(this.lblNarration);
            this.Controls.Add(this.lbl_BillsTo);
            this.Controls.Add(this.lbl_BillsFrom);
            this.Controls.Add(this.dtp_BillsTo);
            this.Controls.Add(this.dtp_BillsFrom);
            this.Controls.Add(this.cb_PartyName);
            this.Controls.Add(this.lbl_PartyName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmCashBankLedger";
            this.Text = "Cash / Bank Ledger";
            this.Load += new System.EventHandler(this.frmCashBankLedger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lbl_BillsTo;
        private System.Windows.Forms.Label lbl_BillsFrom;
        private System.Windows.Forms.DateTimePicker dtp_BillsTo;
        private System.Windows.Forms.DateTimePicker dtp_BillsFrom;
        private System.Windows.Forms.ComboBox cb_PartyName;
        private System.Windows.Forms.Label lbl_PartyName;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.Label lblLedgerShow;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Debit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Credit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn LdgCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Narration;
        private System.Windows.Forms.DataGridViewTextBoxColumn VouEntTyp;
    }
}
