namespace DRATAVIO
{
    partial class frmFormRegisters
    {
        private System.Windows.Forms.Label lblForms;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.ComboBox cbForms;
        private System.Windows.Forms.GroupBox gbox;
        private System.Windows.Forms.RadioButton rbtnGoodsValue;
        private System.Windows.Forms.RadioButton rbtnTaxable;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.ComboBox cbInvoiceNo;
        private System.Windows.Forms.DateTimePicker dtpFormDate;
        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbFormNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Party;
        private System.Windows.Forms.DataGridViewTextBoxColumn State;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn LdgCode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Old;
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFormRegisters));
            this.lblForms = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.cbForms = new System.Windows.Forms.ComboBox();
            this.gbox = new System.Windows.Forms.GroupBox();
            this.rbtnGoodsValue = new System.Windows.Forms.RadioButton();
            this.rbtnTaxable = new System.Windows.Forms.RadioButton();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.Sr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Party = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LdgCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Old = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.lblParty = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.cbInvoiceNo = new System.Windows.Forms.ComboBox();
            this.dtpFormDate = new System.Windows.Forms.DateTimePicker();
            this.lblInvoiceNo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbFormNo = new System.Windows.Forms.ComboBox();
            this.gbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblForms
            // 
            this.lblForms.AutoSize = true;
            this.lblForms.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForms.ForeColor = System.Drawing.Color.Black;
            this.lblForms.Location = new System.Drawing.Point(217, 13);
            this.lblForms.Name = "lblForms";
            this.lblForms.Size = new System.Drawing.Size(47, 16);
            this.lblForms.TabIndex = 399;
            this.lblForms.Text = "Forms";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.ForeColor = System.Drawing.Color.Black;
            this.lblType.Location = new System.Drawing.Point(6, 13);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(41, 16);
            this.lblType.TabIndex = 398;
            this.lblType.Text = "Type";
            // 
            // cbType
            // 
            this.cbType.BackColor = System.Drawing.Color.White;
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbType.ForeColor = System.Drawing.Color.Black;
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "Issuable",
            "Receivable"});
            this.cbType.Location = new System.Drawing.Point(53, 11);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(145, 22);
            this.cbType.TabIndex = 0;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // cbForms
            // 
            this.cbForms.BackColor = System.Drawing.Color.White;
            this.cbForms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbForms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbForms.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbForms.ForeColor = System.Drawing.Color.Black;
            this.cbForms.FormattingEnabled = true;
            this.cbForms.Items.AddRange(new object[] {
            "AVERAGE",
            "LAST RATE",
            "BATCH"});
            this.cbForms.Location = new System.Drawing.Point(277, 10);
            this.cbForms.Name = "cbForms";
            this.cbForms.Size = new System.Drawing.Size(192, 24);
            this.cbForms.TabIndex = 1;
            this.cbForms.SelectedIndexChanged += new System.EventHandler(this.cbForms_SelectedIndexChanged);
            // 
            // gbox
            // 
            this.gbox.Controls.Add(this.rbtnGoodsValue);
            this.gbox.Controls.Add(this.rbtnTaxable);
            this.gbox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbox.Location = new System.Drawing.Point(500, 1);
            this.gbox.Name = "gbox";
            this.gbox.Size = new System.Drawing.Size(228, 39);
            this.gbox.TabIndex = 2;
            this.gbox.TabStop = false;
            this.gbox.Text = "Value On";
            // 
            // rbtnGoodsValue
            // 
            this.rbtnGoodsValue.AutoSize = true;
            this.rbtnGoodsValue.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnGoodsValue.Location = new System.Drawing.Point(59, 13);
            this.rbtnGoodsValue.Name = "rbtnGoodsValue";
            this.rbtnGoodsValue.Size = new System.Drawing.Size(66, 20);
            this.rbtnGoodsValue.TabIndex = 0;
            this.rbtnGoodsValue.TabStop = true;
            this.rbtnGoodsValue.Text = "Goods";
            this.rbtnGoodsValue.UseVisualStyleBackColor = true;
            // 
            // rbtnTaxable
            // 
            this.rbtnTaxable.AutoSize = true;
            this.rbtnTaxable.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnTaxable.Location = new System.Drawing.Point(144, 13);
            this.rbtnTaxable.Name = "rbtnTaxable";
            this.rbtnTaxable.Size = new System.Drawing.Size(77, 20);
            this.rbtnTaxable.TabIndex = 1;
            this.rbtnTaxable.TabStop = true;
            this.rbtnTaxable.Text = "Taxable";
            this.rbtnTaxable.UseVisualStyleBackColor = true;
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDetail.ColumnHeadersHeight = 25;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sr,
            this.Party,
            this.State,
            this.InvoiceNo,
            this.InvoiceDate,
            this.BillValue,
            this.FormNo,
            this.FormDate,
            this.LdgCode,
            this.Old});
            this.dgvDetail.GridColor = System.Drawing.SystemColors.Control;
            this.dgvDetail.Location = new System.Drawing.Point(2, 73);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Size = new System.Drawing.Size(1030, 408);
            this.dgvDetail.TabIndex = 6;
            this.dgvDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            // 
            // Sr
            // 
            this.Sr.HeaderText = "Sr.";
            this.Sr.Name = "Sr";
            this.Sr.ReadOnly = true;
            this.Sr.Width = 40;
            // 
            // Party
            // 
            this.Party.HeaderText = "Party";
            this.Party.Name = "Party";
            this.Party.ReadOnly = true;
            this.Party.Width = 250;
            // 
            // State
            // 
            this.State.HeaderText = "State";
            this.State.Name = "State";
            this.State.ReadOnly = true;
            this.State.Width = 175;
            // 
            // InvoiceNo
            // 
            this.InvoiceNo.HeaderText = "Invoice No";
            this.InvoiceNo.Name = "InvoiceNo";
            this.InvoiceNo.ReadOnly = true;
            this.InvoiceNo.Width = 115;
            // 
            // InvoiceDate
            // 
            this.InvoiceDate.HeaderText = "Date";
            this.InvoiceDate.Name = "InvoiceDate";
            this.InvoiceDate.ReadOnly = true;
            // 
            // BillValue
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BillValue.DefaultCellStyle = dataGridViewCellStyle4;
            this.BillValue.HeaderText = "Bill Value";
            this.BillValue.Name = "BillValue";
            this.BillValue.ReadOnly = true;
            this.BillValue.Width = 115;
            // 
            // FormNo
            // 
            this.FormNo.HeaderText = "Form No";
            this.FormNo.Name = "FormNo";
            this.FormNo.Width = 115;
            // 
            // FormDate
            // 
            this.FormDate.HeaderText = "Date";
            this.FormDate.Name = "FormDate";
            // 
            // LdgCode
            // 
            this.LdgCode.HeaderText = "Ldg Code";
            this.LdgCode.Name = "LdgCode";
            this.LdgCode.Visible = false;
            // 
            // Old
            // 
            this.Old.HeaderText = "Old";
            this.Old.Name = "Old";
            this.Old.ReadOnly = true;
            this.Old.Visible = false;
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(932, 8);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(100, 23);
            this.dtpBillsTo.TabIndex = 4;
            this.dtpBillsTo.Leave += new System.EventHandler(this.dtpBillsTo_Leave);
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(789, 8);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(100, 23);
            this.dtpBillsFrom.TabIndex = 3;
            this.dtpBillsFrom.Value = new System.DateTime(2014, 4, 1, 0, 0, 0, 0);
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsTo.ForeColor = System.Drawing.Color.Black;
            this.lblBillsTo.Location = new System.Drawing.Point(898, 11);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new System.Drawing.Size(22, 14);
            this.lblBillsTo.TabIndex = 403;
            this.lblBillsTo.Text = "To";
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsFrom.ForeColor = System.Drawing.Color.Black;
            this.lblBillsFrom.Location = new System.Drawing.Point(745, 11);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new System.Drawing.Size(38, 14);
            this.lblBillsFrom.TabIndex = 402;
            this.lblBillsFrom.Text = "From";
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.ForeColor = System.Drawing.Color.Black;
            this.lblParty.Location = new System.Drawing.Point(6, 47);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(43, 16);
            this.lblParty.TabIndex = 405;
            this.lblParty.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbParty.BackColor = System.Drawing.Color.White;
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbParty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbParty.ForeColor = System.Drawing.Color.Black;
            this.cbParty.FormattingEnabled = true;
            this.cbParty.Items.AddRange(new object[] {
            "Issuable",
            "Receivable"});
            this.cbParty.Location = new System.Drawing.Point(53, 45);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(979, 22);
            this.cbParty.TabIndex = 5;
            this.cbParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbParty_KeyPress);
            // 
            // cbInvoiceNo
            // 
            this.cbInvoiceNo.BackColor = System.Drawing.Color.White;
            this.cbInvoiceNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInvoiceNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbInvoiceNo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInvoiceNo.ForeColor = System.Drawing.Color.Black;
            this.cbInvoiceNo.FormattingEnabled = true;
            this.cbInvoiceNo.Location = new System.Drawing.Point(489, 509);
            this.cbInvoiceNo.Name = "cbInvoiceNo";
            this.cbInvoiceNo.Size = new System.Drawing.Size(212, 22);
            this.cbInvoiceNo.TabIndex = 7;
            // 
            // dtpFormDate
            // 
            this.dtpFormDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFormDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFormDate.Location = new System.Drawing.Point(923, 508);
            this.dtpFormDate.Name = "dtpFormDate";
            this.dtpFormDate.Size = new System.Drawing.Size(100, 23);
            this.dtpFormDate.TabIndex = 9;
            this.dtpFormDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpFormDate_KeyPress);
            // 
            // lblInvoiceNo
            // 
            this.lblInvoiceNo.AutoSize = true;
            this.lblInvoiceNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvoiceNo.ForeColor = System.Drawing.Color.Black;
            this.lblInvoiceNo.Location = new System.Drawing.Point(531, 490);
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Size = new System.Drawing.Size(135, 16);
            this.lblInvoiceNo.TabIndex = 409;
            this.lblInvoiceNo.Text = "Select Invoice No\'s";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(758, 490);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 16);
            this.label1.TabIndex = 410;
            this.label1.Text = "Enter Form No.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(932, 489);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 16);
            this.label2.TabIndex = 411;
            this.label2.Text = "Form Date";
            // 
            // cbFormNo
            // 
            this.cbFormNo.BackColor = System.Drawing.Color.White;
            this.cbFormNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFormNo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFormNo.ForeColor = System.Drawing.Color.Black;
            this.cbFormNo.FormattingEnabled = true;
            this.cbFormNo.Location = new System.Drawing.Point(708, 509);
            this.cbFormNo.Name = "cbFormNo";
            this.cbFormNo.Size = new System.Drawing.Size(212, 22);
            this.cbFormNo.TabIndex = 8;
            // 
            // frmFormRegisters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1035, 537);
            this.Controls.Add(this.cbFormNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblInvoiceNo);
            this.Controls.Add(this.dtpFormDate);
            this.Controls.Add(this.cbInvoiceNo);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.lblForms);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.cbForms);
            this.Controls.Add(this.gbox);
            this.Controls.Add(this.dgvDetail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmFormRegisters";
            this.Text = "Forms Register";
            this.Load += new System.EventHandler(this.frmFormRegisters_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmFormRegisters_KeyPress);
            this.gbox.ResumeLayout(false);
            this.gbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
