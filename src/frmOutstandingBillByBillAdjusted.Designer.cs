namespace DRATAVIO
{
    partial class frmOutstandingBillByBillAdjusted
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOutstandingBillByBillAdjusted));
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.DcSr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcInvoice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcInvoiceDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTypeAdj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcInvoiceNoAdjusted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcInvoiceDateAdjusted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcAmountAdjusted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcDiffer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcChequeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.btnExportToExcel = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.txtTotalCr = new System.Windows.Forms.TextBox();
            this.txtTotalDr = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblRemarks1 = new System.Windows.Forms.Label();
            this.lblRemarks2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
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
            this.DcSr,
            this.DcType,
            this.DcInvoice,
            this.DcInvoiceDate,
            this.DcAmount,
            this.DcTypeAdj,
            this.DcInvoiceNoAdjusted,
            this.DcInvoiceDateAdjusted,
            this.DcAmountAdjusted,
            this.DcDiffer,
            this.DcChequeNo});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetail.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDetail.GridColor = System.Drawing.Color.Bisque;
            this.dgvDetail.Location = new System.Drawing.Point(3, 37);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDetail.Size = new System.Drawing.Size(1059, 496);
            this.dgvDetail.TabIndex = 4;
            this.dgvDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellClick);
            this.dgvDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellEnter);
            // 
            // DcSr
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DcSr.DefaultCellStyle = dataGridViewCellStyle6;
            this.DcSr.HeaderText = "SR.";
            this.DcSr.Name = "DcSr";
            this.DcSr.ReadOnly = true;
            this.DcSr.Width = 35;
            // 
            // DcType
            // 
            this.DcType.HeaderText = "TYPE";
            this.DcType.Name = "DcType";
            this.DcType.ReadOnly = true;
            // 
            // DcInvoice
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DcInvoice.DefaultCellStyle = dataGridViewCellStyle7;
            this.DcInvoice.HeaderText = "INVOICE NO.";
            this.DcInvoice.Name = "DcInvoice";
            this.DcInvoice.ReadOnly = true;
            this.DcInvoice.Width = 125;
            // 
            // DcInvoiceDate
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DcInvoiceDate.DefaultCellStyle = dataGridViewCellStyle8;
            this.DcInvoiceDate.HeaderText = "DATE";
            this.DcInvoiceDate.Name = "DcInvoiceDate";
            this.DcInvoiceDate.ReadOnly = true;
            this.DcInvoiceDate.Width = 90;
            // 
            // DcAmount
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcAmount.DefaultCellStyle = dataGridViewCellStyle9;
            this.DcAmount.HeaderText = "AMOUNT";
            this.DcAmount.Name = "DcAmount";
            this.DcAmount.ReadOnly = true;
            this.DcAmount.Width = 125;
            // 
            // DcTypeAdj
            // 
            this.DcTypeAdj.HeaderText = "TYPE (Adj.)";
            this.DcTypeAdj.Name = "DcTypeAdj";
            this.DcTypeAdj.ReadOnly = true;
            // 
            // DcInvoiceNoAdjusted
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DcInvoiceNoAdjusted.DefaultCellStyle = dataGridViewCellStyle10;
            this.DcInvoiceNoAdjusted.HeaderText = "TRN. NO.(Adj.)";
            this.DcInvoiceNoAdjusted.Name = "DcInvoiceNoAdjusted";
            this.DcInvoiceNoAdjusted.ReadOnly = true;
            this.DcInvoiceNoAdjusted.Width = 150;
            // 
            // DcInvoiceDateAdjusted
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DcInvoiceDateAdjusted.DefaultCellStyle = dataGridViewCellStyle11;
            this.DcInvoiceDateAdjusted.HeaderText = "DATE";
            this.DcInvoiceDateAdjusted.Name = "DcInvoiceDateAdjusted";
            this.DcInvoiceDateAdjusted.ReadOnly = true;
            this.DcInvoiceDateAdjusted.Width = 90;
            // 
            // DcAmountAdjusted
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcAmountAdjusted.DefaultCellStyle = dataGridViewCellStyle12;
            this.DcAmountAdjusted.HeaderText = "AMOUNT ";
            this.DcAmountAdjusted.Name = "DcAmountAdjusted";
            this.DcAmountAdjusted.ReadOnly = true;
            this.DcAmountAdjusted.Width = 125;
            // 
            // DcDiffer
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DcDiffer.DefaultCellStyle = dataGridViewCellStyle13;
            this.DcDiffer.HeaderText = "DIFFERENCE";
            this.DcDiffer.Name = "DcDiffer";
            this.DcDiffer.ReadOnly = true;
            // 
            // DcChequeNo
            // 
            this.DcChequeNo.HeaderText = "Cheque No.";
            this.DcChequeNo.Name = "DcChequeNo";
            this.DcChequeNo.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(256, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbParty.BackColor = System.Drawing.Color.MistyRose;
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbParty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbParty.FormattingEnabled = true;
            this.cbParty.Location = new System.Drawing.Point(312, 6);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(681, 22);
            this.cbParty.TabIndex = 3;
            this.cbParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbParty_KeyDown);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.BackColor = System.Drawing.Color.White;
            this.btnExportToExcel.FlatAppearance.BorderSize = 0;
            this.btnExportToExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToExcel.Image")));
            this.btnExportToExcel.Location = new System.Drawing.Point(1021, -2);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(39, 39);
            this.btnExportToExcel.TabIndex = 5;
            this.btnExportToExcel.UseVisualStyleBackColor = false;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // txtBalance
            // 
            this.txtBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBalance.Location = new System.Drawing.Point(917, 566);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.Size = new System.Drawing.Size(145, 22);
            this.txtBalance.TabIndex = 11;
            this.txtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalCr
            // 
            this.txtTotalCr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTotalCr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalCr.Location = new System.Drawing.Point(422, 566);
            this.txtTotalCr.Name = "txtTotalCr";
            this.txtTotalCr.ReadOnly = true;
            this.txtTotalCr.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalCr.Size = new System.Drawing.Size(139, 22);
            this.txtTotalCr.TabIndex = 7;
            // 
            // txtTotalDr
            // 
            this.txtTotalDr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTotalDr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalDr.Location = new System.Drawing.Point(667, 566);
            this.txtTotalDr.Name = "txtTotalDr";
            this.txtTotalDr.ReadOnly = true;
            this.txtTotalDr.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalDr.Size = new System.Drawing.Size(138, 22);
            this.txtTotalDr.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(848, 569);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Balance";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(599, 569);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "Total Dr";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(356, 569);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Total Cr";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(6, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Type";
            // 
            // cbType
            // 
            this.cbType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbType.BackColor = System.Drawing.Color.MistyRose;
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "Supplier",
            "Customer"});
            this.cbType.Location = new System.Drawing.Point(56, 7);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(185, 22);
            this.cbType.TabIndex = 1;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            this.cbType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbType_KeyDown);
            // 
            // lblRemarks1
            // 
            this.lblRemarks1.AutoSize = true;
            this.lblRemarks1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemarks1.Location = new System.Drawing.Point(6, 542);
            this.lblRemarks1.Name = "lblRemarks1";
            this.lblRemarks1.Size = new System.Drawing.Size(63, 16);
            this.lblRemarks1.TabIndex = 12;
            this.lblRemarks1.Text = "Total Cr";
            this.lblRemarks1.Visible = false;
            // 
            // lblRemarks2
            // 
            this.lblRemarks2.AutoSize = true;
            this.lblRemarks2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemarks2.Location = new System.Drawing.Point(6, 566);
            this.lblRemarks2.Name = "lblRemarks2";
            this.lblRemarks2.Size = new System.Drawing.Size(63, 16);
            this.lblRemarks2.TabIndex = 13;
            this.lblRemarks2.Text = "Total Cr";
            this.lblRemarks2.Visible = false;
            // 
            // frmOutstandingBillByBillAdjusted
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1065, 591);
            this.Controls.Add(this.lblRemarks2);
            this.Controls.Add(this.lblRemarks1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBalance);
            this.Controls.Add(this.txtTotalCr);
            this.Controls.Add(this.txtTotalDr);
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.dgvDetail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOutstandingBillByBillAdjusted";
            this.Text = "BILL BY BILL ADJUSTED (OUTSTANDING)";
            this.Load += new System.EventHandler(this.frmOutstandingBillByBillAdjusted_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.Button btnExportToExcel;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.TextBox txtTotalCr;
        private System.Windows.Forms.TextBox txtTotalDr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcSr;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcInvoice;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcInvoiceDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTypeAdj;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcInvoiceNoAdjusted;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcInvoiceDateAdjusted;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcAmountAdjusted;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcDiffer;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcChequeNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblRemarks1;
        private System.Windows.Forms.Label lblRemarks2;
    }
}
