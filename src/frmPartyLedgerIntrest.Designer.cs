namespace DRATAVIO
{
    partial class frmPartyLedgerIntrest
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPartyLedgerIntrest));
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.lblParty = new System.Windows.Forms.Label();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Debit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Credit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LdgCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Narration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cheque = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblPlace = new System.Windows.Forms.Label();
            this.lblNarration = new System.Windows.Forms.Label();
            this.lblRecvNo = new System.Windows.Forms.Label();
            this.txtTotalCr = new System.Windows.Forms.TextBox();
            this.txtTotalDr = new System.Windows.Forms.TextBox();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblLedgTinNo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLedgAcGroup = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.txtBalance = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.pnlLedger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsTo.ForeColor = System.Drawing.Color.Black;
            this.lblBillsTo.Location = new System.Drawing.Point(577, 39);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new System.Drawing.Size(21, 14);
            this.lblBillsTo.TabIndex = 322;
            this.lblBillsTo.Text = "To";
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsFrom.ForeColor = System.Drawing.Color.Black;
            this.lblBillsFrom.Location = new System.Drawing.Point(424, 39);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new System.Drawing.Size(38, 14);
            this.lblBillsFrom.TabIndex = 321;
            this.lblBillsFrom.Text = "From";
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.ForeColor = System.Drawing.Color.Black;
            this.lblParty.Location = new System.Drawing.Point(20, 11);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(47, 16);
            this.lblParty.TabIndex = 320;
            this.lblParty.Text = "Party";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDetail.ColumnHeadersHeight = 25;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Date,
            this.RecNo,
            this.BillNo,
            this.Type,
            this.Debit,
            this.Credit,
            this.LdgCode,
            this.Balance,
            this.Narration,
            this.Cheque});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetail.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDetail.Location = new System.Drawing.Point(9, 63);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Size = new System.Drawing.Size(890, 474);
            this.dgvDetail.TabIndex = 4;
            this.dgvDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            this.dgvDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellEnter);
            this.dgvDetail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvDetail_KeyPress);
            // 
            // Date
            // 
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            this.Date.Width = 125;
            // 
            // RecNo
            // 
            this.RecNo.HeaderText = "Rec. No.";
            this.RecNo.Name = "RecNo";
            this.RecNo.ReadOnly = true;
            this.RecNo.Visible = false;
            this.RecNo.Width = 104;
            // 
            // BillNo
            // 
            this.BillNo.HeaderText = "Bill No.";
            this.BillNo.Name = "BillNo";
            this.BillNo.ReadOnly = true;
            this.BillNo.Width = 165;
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Width = 165;
            // 
            // Debit
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Debit.DefaultCellStyle = dataGridViewCellStyle6;
            this.Debit.HeaderText = "Debit";
            this.Debit.Name = "Debit";
            this.Debit.ReadOnly = true;
            this.Debit.Width = 135;
            // 
            // Credit
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Credit.DefaultCellStyle = dataGridViewCellStyle7;
            this.Credit.HeaderText = "Credit";
            this.Credit.Name = "Credit";
            this.Credit.ReadOnly = true;
            this.Credit.Width = 135;
            // 
            // LdgCode
            // 
            this.LdgCode.HeaderText = "LdgCode";
            this.LdgCode.Name = "LdgCode";
            this.LdgCode.ReadOnly = true;
            this.LdgCode.Visible = false;
            // 
            // Balance
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Balance.DefaultCellStyle = dataGridViewCellStyle8;
            this.Balance.HeaderText = "Balance";
            this.Balance.Name = "Balance";
            this.Balance.ReadOnly = true;
            this.Balance.Width = 150;
            // 
            // Narration
            // 
            this.Narration.HeaderText = "Narration";
            this.Narration.Name = "Narration";
            this.Narration.ReadOnly = true;
            // 
            // Cheque
            // 
            this.Cheque.HeaderText = "Cheque";
            this.Cheque.Name = "Cheque";
            this.Cheque.ReadOnly = true;
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(611, 36);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(100, 23);
            this.dtpBillsTo.TabIndex = 3;
            this.dtpBillsTo.Enter += new System.EventHandler(this.dtpBillsTo_Enter);
            this.dtpBillsTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsTo_KeyPress);
            this.dtpBillsTo.Leave += new System.EventHandler(this.dtpBillsTo_Leave);
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(468, 36);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(100, 23);
            this.dtpBillsFrom.TabIndex = 2;
            this.dtpBillsFrom.Value = new System.DateTime(2014, 4, 1, 0, 0, 0, 0);
            this.dtpBillsFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsFrom_KeyPress);
            this.dtpBillsFrom.Leave += new System.EventHandler(this.dtpBillsFrom_Leave);
            // 
            // lblPlace
            // 
            this.lblPlace.AutoSize = true;
            this.lblPlace.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlace.ForeColor = System.Drawing.Color.Black;
            this.lblPlace.Location = new System.Drawing.Point(726, 12);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Size = new System.Drawing.Size(43, 14);
            this.lblPlace.TabIndex = 325;
            this.lblPlace.Text = "Place";
            // 
            // lblNarration
            // 
            this.lblNarration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNarration.AutoSize = true;
            this.lblNarration.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNarration.ForeColor = System.Drawing.Color.Black;
            this.lblNarration.Location = new System.Drawing.Point(10, 583);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Size = new System.Drawing.Size(85, 18);
            this.lblNarration.TabIndex = 326;
            this.lblNarration.Text = "Narration";
            // 
            // lblRecvNo
            // 
            this.lblRecvNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRecvNo.AutoSize = true;
            this.lblRecvNo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecvNo.ForeColor = System.Drawing.Color.Black;
            this.lblRecvNo.Location = new System.Drawing.Point(10, 560);
            this.lblRecvNo.Name = "lblRecvNo";
            this.lblRecvNo.Size = new System.Drawing.Size(85, 18);
            this.lblRecvNo.TabIndex = 327;
            this.lblRecvNo.Text = "Recv. No.";
            // 
            // txtTotalCr
            // 
            this.txtTotalCr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTotalCr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalCr.Location = new System.Drawing.Point(593, 541);
            this.txtTotalCr.Name = "txtTotalCr";
            this.txtTotalCr.ReadOnly = true;
            this.txtTotalCr.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalCr.Size = new System.Drawing.Size(139, 22);
            this.txtTotalCr.TabIndex = 380;
            // 
            // txtTotalDr
            // 
            this.txtTotalDr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTotalDr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalDr.Location = new System.Drawing.Point(449, 541);
            this.txtTotalDr.Name = "txtTotalDr";
            this.txtTotalDr.ReadOnly = true;
            this.txtTotalDr.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalDr.Size = new System.Drawing.Size(138, 22);
            this.txtTotalDr.TabIndex = 379;
            // 
            // pnlLedger
            // 
            this.pnlLedger.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.pnlLedger.Controls.Add(this.label8);
            this.pnlLedger.Controls.Add(this.label7);
            this.pnlLedger.Controls.Add(this.label6);
            this.pnlLedger.Controls.Add(this.label5);
            this.pnlLedger.Controls.Add(this.label4);
            this.pnlLedger.Controls.Add(this.lblLedgTinNo);
            this.pnlLedger.Controls.Add(this.label1);
            this.pnlLedger.Controls.Add(this.lblLedgAcGroup);
            this.pnlLedger.Controls.Add(this.label2);
            this.pnlLedger.Controls.Add(this.label3);
            this.pnlLedger.Controls.Add(this.lblLedgMobile);
            this.pnlLedger.Controls.Add(this.lblLedgAddress);
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            this.pnlLedger.Location = new System.Drawing.Point(89, 31);
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Size = new System.Drawing.Size(810, 406);
            this.pnlLedger.TabIndex = 683;
            this.pnlLedger.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label8.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(90, 382);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(15, 18);
            this.label8.TabIndex = 373;
            this.label8.Text = ":";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label7.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(90, 359);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 18);
            this.label7.TabIndex = 372;
            this.label7.Text = ":";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label6.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(90, 337);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 18);
            this.label6.TabIndex = 371;
            this.label6.Text = ":";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label5.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(90, 316);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 18);
            this.label5.TabIndex = 370;
            this.label5.Text = ":";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label4.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(5, 359);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 18);
            this.label4.TabIndex = 369;
            this.label4.Text = "TIN No.     ";
            // 
            // lblLedgTinNo
            // 
            this.lblLedgTinNo.AutoSize = true;
            this.lblLedgTinNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.lblLedgTinNo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLedgTinNo.ForeColor = System.Drawing.Color.Black;
            this.lblLedgTinNo.Location = new System.Drawing.Point(104, 359);
            this.lblLedgTinNo.Name = "lblLedgTinNo";
            this.lblLedgTinNo.Size = new System.Drawing.Size(33, 18);
            this.lblLedgTinNo.TabIndex = 368;
            this.lblLedgTinNo.Text = "TIN";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(2, 382);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 18);
            this.label1.TabIndex = 367;
            this.label1.Text = "A/c Group ";
            // 
            // lblLedgAcGroup
            // 
            this.lblLedgAcGroup.AutoSize = true;
            this.lblLedgAcGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.lblLedgAcGroup.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLedgAcGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblLedgAcGroup.Location = new System.Drawing.Point(102, 382);
            this.lblLedgAcGroup.Name = "lblLedgAcGroup";
            this.lblLedgAcGroup.Size = new System.Drawing.Size(67, 18);
            this.lblLedgAcGroup.TabIndex = 366;
            this.lblLedgAcGroup.Text = "Address";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(5, 337);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 18);
            this.label2.TabIndex = 365;
            this.label2.Text = "Mobile No. ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label3.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(5, 316);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 18);
            this.label3.TabIndex = 364;
            this.label3.Text = "Address     ";
            // 
            // lblLedgMobile
            // 
            this.lblLedgMobile.AutoSize = true;
            this.lblLedgMobile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.lblLedgMobile.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLedgMobile.ForeColor = System.Drawing.Color.Black;
            this.lblLedgMobile.Location = new System.Drawing.Point(104, 337);
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Size = new System.Drawing.Size(55, 18);
            this.lblLedgMobile.TabIndex = 362;
            this.lblLedgMobile.Text = "Mobile";
            // 
            // lblLedgAddress
            // 
            this.lblLedgAddress.AutoSize = true;
            this.lblLedgAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.lblLedgAddress.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLedgAddress.ForeColor = System.Drawing.Color.Black;
            this.lblLedgAddress.Location = new System.Drawing.Point(104, 316);
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Size = new System.Drawing.Size(67, 18);
            this.lblLedgAddress.TabIndex = 361;
            this.lblLedgAddress.Text = "Address";
            // 
            // dgvPartyDetails
            // 
            this.dgvPartyDetails.AllowUserToAddRows = false;
            this.dgvPartyDetails.AllowUserToDeleteRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvPartyDetails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvPartyDetails.ColumnHeadersHeight = 25;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPartyDetails.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvPartyDetails.Location = new System.Drawing.Point(5, 8);
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.ReadOnly = true;
            this.dgvPartyDetails.RowHeadersWidth = 10;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvPartyDetails.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvPartyDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPartyDetails.Size = new System.Drawing.Size(799, 304);
            this.dgvPartyDetails.TabIndex = 0;
            this.dgvPartyDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_RowEnter);
            this.dgvPartyDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPartyDetails_KeyPress);
            // 
            // txtParty
            // 
            this.txtParty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtParty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtParty.Location = new System.Drawing.Point(89, 9);
            this.txtParty.MaxLength = 80;
            this.txtParty.Name = "txtParty";
            this.txtParty.Size = new System.Drawing.Size(622, 23);
            this.txtParty.TabIndex = 0;
            this.txtParty.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.txtParty.Enter += new System.EventHandler(this.txtParty_Enter);
            this.txtParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParty_KeyDown);
            this.txtParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParty_KeyPress);
            this.txtParty.Leave += new System.EventHandler(this.txtParty_Leave);
            // 
            // txtBalance
            // 
            this.txtBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBalance.Location = new System.Drawing.Point(754, 541);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.Size = new System.Drawing.Size(145, 22);
            this.txtBalance.TabIndex = 684;
            this.txtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmPartyLedgerIntrest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(905, 607);
            this.Controls.Add(this.txtBalance);
            this.Controls.Add(this.pnlLedger);
            this.Controls.Add(this.txtParty);
            this.Controls.Add(this.txtTotalCr);
            this.Controls.Add(this.txtTotalDr);
            this.Controls.Add(this.lblRecvNo);
            this.Controls.Add(this.lblNarration);
            this.Controls.Add(this.lblPlace);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.dgvDetail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmPartyLedgerIntrest";
            this.Text = "Party Ledger Intrest";
            this.Load += new System.EventHandler(this.frmPartyLedger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.pnlLedger.ResumeLayout(false);
            this.pnlLedger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblPlace;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.Label lblRecvNo;
        private System.Windows.Forms.TextBox txtTotalCr;
        private System.Windows.Forms.TextBox txtTotalDr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Debit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Credit;
        private System.Windows.Forms.DataGridViewTextBoxColumn LdgCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn Narration;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cheque;
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLedgMobile;
        private System.Windows.Forms.Label lblLedgAddress;
        private System.Windows.Forms.DataGridView dgvPartyDetails;
        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblLedgAcGroup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblLedgTinNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
    }
}
