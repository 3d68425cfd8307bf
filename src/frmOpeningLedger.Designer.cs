namespace DRATAVIO
{
    partial class frmOpeningLedger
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
            this.dtpOpenDate = new System.Windows.Forms.DateTimePicker();
            this.txtOpenAmt = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtAcGroup = new System.Windows.Forms.TextBox();
            this.lblUnderGrp = new System.Windows.Forms.Label();
            this.cbBalType = new System.Windows.Forms.ComboBox();
            this.lblOpening = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblOpeningDiffer = new System.Windows.Forms.Label();
            this.pnlBillByBill = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBillAmount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvBillByBill = new System.Windows.Forms.DataGridView();
            this.Sr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Opening = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maskInvoiceDate = new System.Windows.Forms.MaskedTextBox();
            this.cbBalTypeBillByBill = new System.Windows.Forms.ComboBox();
            this.lblInvoiceNo = new System.Windows.Forms.Label();
            this.lblInvoiceDate = new System.Windows.Forms.Label();
            this.lblOpeningBillByBill = new System.Windows.Forms.Label();
            this.txtOpeningBillByBill = new System.Windows.Forms.TextBox();
            this.txtInvoiceNo = new System.Windows.Forms.TextBox();
            this.lblForList = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbLedger = new System.Windows.Forms.ComboBox();
            this.lblAcGroup = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlBillByBill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillByBill)).BeginInit();
            this.SuspendLayout();
            // 
            // dtpOpenDate
            // 
            this.dtpOpenDate.CustomFormat = "dd/MM/yyyy";
            this.dtpOpenDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpOpenDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOpenDate.Location = new System.Drawing.Point(669, 0);
            this.dtpOpenDate.Name = "dtpOpenDate";
            this.dtpOpenDate.Size = new System.Drawing.Size(105, 23);
            this.dtpOpenDate.TabIndex = 1;
            this.dtpOpenDate.Value = new System.DateTime(2013, 4, 1, 0, 0, 0, 0);
            this.dtpOpenDate.Visible = false;
            // 
            // txtOpenAmt
            // 
            this.txtOpenAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOpenAmt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOpenAmt.ForeColor = System.Drawing.Color.Black;
            this.txtOpenAmt.Location = new System.Drawing.Point(610, 35);
            this.txtOpenAmt.MaxLength = 10;
            this.txtOpenAmt.Name = "txtOpenAmt";
            this.txtOpenAmt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtOpenAmt.Size = new System.Drawing.Size(92, 23);
            this.txtOpenAmt.TabIndex = 3;
            this.txtOpenAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpenAmt_KeyPress);
            this.txtOpenAmt.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.ColumnHeadersHeight = 25;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(9, 244);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 10;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Size = new System.Drawing.Size(765, 360);
            this.dataGridView1.TabIndex = 323;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_KeyPress);
            // 
            // txtCode
            // 
            this.txtCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCode.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCode.Location = new System.Drawing.Point(515, 0);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(92, 23);
            this.txtCode.TabIndex = 5;
            this.txtCode.Visible = false;
            // 
            // txtAcGroup
            // 
            this.txtAcGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAcGroup.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAcGroup.ForeColor = System.Drawing.Color.Black;
            this.txtAcGroup.Location = new System.Drawing.Point(103, 35);
            this.txtAcGroup.Name = "txtAcGroup";
            this.txtAcGroup.ReadOnly = true;
            this.txtAcGroup.Size = new System.Drawing.Size(378, 23);
            this.txtAcGroup.TabIndex = 6;
            // 
            // lblUnderGrp
            // 
            this.lblUnderGrp.AutoSize = true;
            this.lblUnderGrp.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnderGrp.ForeColor = System.Drawing.Color.Black;
            this.lblUnderGrp.Location = new System.Drawing.Point(3, 37);
            this.lblUnderGrp.Name = "lblUnderGrp";
            this.lblUnderGrp.Size = new System.Drawing.Size(89, 16);
            this.lblUnderGrp.TabIndex = 320;
            this.lblUnderGrp.Text = "Under Group";
            // 
            // cbBalType
            // 
            this.cbBalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBalType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBalType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBalType.ForeColor = System.Drawing.Color.Black;
            this.cbBalType.FormattingEnabled = true;
            this.cbBalType.Items.AddRange(new object[] {
            "Cr",
            "Dr"});
            this.cbBalType.Location = new System.Drawing.Point(708, 35);
            this.cbBalType.MaxDropDownItems = 2;
            this.cbBalType.Name = "cbBalType";
            this.cbBalType.Size = new System.Drawing.Size(58, 22);
            this.cbBalType.TabIndex = 4;
            this.cbBalType.SelectedIndexChanged += new System.EventHandler(this.cbBalType_SelectedIndexChanged);
            this.cbBalType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBalType_KeyPress);
            // 
            // lblOpening
            // 
            this.lblOpening.AutoSize = true;
            this.lblOpening.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpening.ForeColor = System.Drawing.Color.Black;
            this.lblOpening.Location = new System.Drawing.Point(487, 38);
            this.lblOpening.Name = "lblOpening";
            this.lblOpening.Size = new System.Drawing.Size(122, 16);
            this.lblOpening.TabIndex = 319;
            this.lblOpening.Text = "Opening  Balance";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(4, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(44, 16);
            this.lblName.TabIndex = 318;
            this.lblName.Text = "Name";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.panel1.Controls.Add(this.lblAcGroup);
            this.panel1.Controls.Add(this.lblOpeningDiffer);
            this.panel1.Controls.Add(this.pnlBillByBill);
            this.panel1.Controls.Add(this.lblForList);
            this.panel1.Controls.Add(this.txtOpenAmt);
            this.panel1.Controls.Add(this.lblUnderGrp);
            this.panel1.Controls.Add(this.txtAcGroup);
            this.panel1.Controls.Add(this.cbBalType);
            this.panel1.Controls.Add(this.lblOpening);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Location = new System.Drawing.Point(8, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(769, 613);
            this.panel1.TabIndex = 327;
            // 
            // lblOpeningDiffer
            // 
            this.lblOpeningDiffer.AutoSize = true;
            this.lblOpeningDiffer.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpeningDiffer.ForeColor = System.Drawing.Color.DarkRed;
            this.lblOpeningDiffer.Location = new System.Drawing.Point(239, 204);
            this.lblOpeningDiffer.Name = "lblOpeningDiffer";
            this.lblOpeningDiffer.Size = new System.Drawing.Size(139, 18);
            this.lblOpeningDiffer.TabIndex = 529;
            this.lblOpeningDiffer.Text = "Opening Difference : ";
            // 
            // pnlBillByBill
            // 
            this.pnlBillByBill.BackColor = System.Drawing.Color.Linen;
            this.pnlBillByBill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBillByBill.Controls.Add(this.label2);
            this.pnlBillByBill.Controls.Add(this.txtBillAmount);
            this.pnlBillByBill.Controls.Add(this.label1);
            this.pnlBillByBill.Controls.Add(this.dgvBillByBill);
            this.pnlBillByBill.Controls.Add(this.maskInvoiceDate);
            this.pnlBillByBill.Controls.Add(this.cbBalTypeBillByBill);
            this.pnlBillByBill.Controls.Add(this.lblInvoiceNo);
            this.pnlBillByBill.Controls.Add(this.lblInvoiceDate);
            this.pnlBillByBill.Controls.Add(this.lblOpeningBillByBill);
            this.pnlBillByBill.Controls.Add(this.txtOpeningBillByBill);
            this.pnlBillByBill.Controls.Add(this.txtInvoiceNo);
            this.pnlBillByBill.Location = new System.Drawing.Point(3, 64);
            this.pnlBillByBill.Name = "pnlBillByBill";
            this.pnlBillByBill.Size = new System.Drawing.Size(763, 137);
            this.pnlBillByBill.TabIndex = 528;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(370, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 16);
            this.label2.TabIndex = 538;
            this.label2.Text = "Bill Amt.";
            // 
            // txtBillAmount
            // 
            this.txtBillAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillAmount.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillAmount.ForeColor = System.Drawing.Color.Black;
            this.txtBillAmount.Location = new System.Drawing.Point(435, 5);
            this.txtBillAmount.MaxLength = 10;
            this.txtBillAmount.Name = "txtBillAmount";
            this.txtBillAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBillAmount.Size = new System.Drawing.Size(92, 23);
            this.txtBillAmount.TabIndex = 537;
            this.txtBillAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBillAmount_KeyPress);
            this.txtBillAmount.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(3, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 64);
            this.label1.TabIndex = 536;
            this.label1.Text = "Bill\r\nBy\r\nBill \r\nDetails\r\n";
            // 
            // dgvBillByBill
            // 
            this.dgvBillByBill.AllowUserToAddRows = false;
            this.dgvBillByBill.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvBillByBill.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvBillByBill.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBillByBill.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvBillByBill.ColumnHeadersHeight = 25;
            this.dgvBillByBill.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sr,
            this.BillNo,
            this.BillDate,
            this.BillAmt,
            this.Opening,
            this.Type});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBillByBill.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvBillByBill.Location = new System.Drawing.Point(57, 32);
            this.dgvBillByBill.Name = "dgvBillByBill";
            this.dgvBillByBill.ReadOnly = true;
            this.dgvBillByBill.RowHeadersWidth = 10;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvBillByBill.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvBillByBill.Size = new System.Drawing.Size(700, 100);
            this.dgvBillByBill.TabIndex = 535;
            this.dgvBillByBill.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBillByBill_CellDoubleClick);
            // 
            // Sr
            // 
            this.Sr.HeaderText = "Sr";
            this.Sr.Name = "Sr";
            this.Sr.ReadOnly = true;
            this.Sr.Width = 40;
            // 
            // BillNo
            // 
            this.BillNo.HeaderText = "Invoice No.";
            this.BillNo.Name = "BillNo";
            this.BillNo.ReadOnly = true;
            this.BillNo.Width = 150;
            // 
            // BillDate
            // 
            this.BillDate.HeaderText = "Invoice Date";
            this.BillDate.Name = "BillDate";
            this.BillDate.ReadOnly = true;
            this.BillDate.Width = 150;
            // 
            // BillAmt
            // 
            this.BillAmt.HeaderText = "Bill Amt.";
            this.BillAmt.Name = "BillAmt";
            this.BillAmt.ReadOnly = true;
            this.BillAmt.Width = 150;
            // 
            // Opening
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Opening.DefaultCellStyle = dataGridViewCellStyle8;
            this.Opening.HeaderText = "Balance";
            this.Opening.Name = "Opening";
            this.Opening.ReadOnly = true;
            this.Opening.Width = 150;
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            // 
            // maskInvoiceDate
            // 
            this.maskInvoiceDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskInvoiceDate.Location = new System.Drawing.Point(258, 5);
            this.maskInvoiceDate.Mask = "00/00/0000";
            this.maskInvoiceDate.Name = "maskInvoiceDate";
            this.maskInvoiceDate.Size = new System.Drawing.Size(100, 23);
            this.maskInvoiceDate.TabIndex = 534;
            this.maskInvoiceDate.ValidatingType = typeof(System.DateTime);
            this.maskInvoiceDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskInvoiceDate_KeyPress);
            this.maskInvoiceDate.Leave += new System.EventHandler(this.maskInvoiceDate_Leave);
            // 
            // cbBalTypeBillByBill
            // 
            this.cbBalTypeBillByBill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBalTypeBillByBill.Enabled = false;
            this.cbBalTypeBillByBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBalTypeBillByBill.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBalTypeBillByBill.ForeColor = System.Drawing.Color.Black;
            this.cbBalTypeBillByBill.FormattingEnabled = true;
            this.cbBalTypeBillByBill.Items.AddRange(new object[] {
            "Cr",
            "Dr"});
            this.cbBalTypeBillByBill.Location = new System.Drawing.Point(699, 4);
            this.cbBalTypeBillByBill.MaxDropDownItems = 2;
            this.cbBalTypeBillByBill.Name = "cbBalTypeBillByBill";
            this.cbBalTypeBillByBill.Size = new System.Drawing.Size(58, 22);
            this.cbBalTypeBillByBill.TabIndex = 529;
            this.cbBalTypeBillByBill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBalTypeBillByBill_KeyPress);
            // 
            // lblInvoiceNo
            // 
            this.lblInvoiceNo.AutoSize = true;
            this.lblInvoiceNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvoiceNo.ForeColor = System.Drawing.Color.Black;
            this.lblInvoiceNo.Location = new System.Drawing.Point(1, 8);
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Size = new System.Drawing.Size(83, 16);
            this.lblInvoiceNo.TabIndex = 533;
            this.lblInvoiceNo.Text = "Invoice No.";
            // 
            // lblInvoiceDate
            // 
            this.lblInvoiceDate.AutoSize = true;
            this.lblInvoiceDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvoiceDate.ForeColor = System.Drawing.Color.Black;
            this.lblInvoiceDate.Location = new System.Drawing.Point(210, 8);
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.Size = new System.Drawing.Size(39, 16);
            this.lblInvoiceDate.TabIndex = 532;
            this.lblInvoiceDate.Text = "Date";
            // 
            // lblOpeningBillByBill
            // 
            this.lblOpeningBillByBill.AutoSize = true;
            this.lblOpeningBillByBill.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpeningBillByBill.ForeColor = System.Drawing.Color.Black;
            this.lblOpeningBillByBill.Location = new System.Drawing.Point(537, 7);
            this.lblOpeningBillByBill.Name = "lblOpeningBillByBill";
            this.lblOpeningBillByBill.Size = new System.Drawing.Size(59, 16);
            this.lblOpeningBillByBill.TabIndex = 531;
            this.lblOpeningBillByBill.Text = "Balance";
            // 
            // txtOpeningBillByBill
            // 
            this.txtOpeningBillByBill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOpeningBillByBill.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOpeningBillByBill.ForeColor = System.Drawing.Color.Black;
            this.txtOpeningBillByBill.Location = new System.Drawing.Point(602, 4);
            this.txtOpeningBillByBill.MaxLength = 10;
            this.txtOpeningBillByBill.Name = "txtOpeningBillByBill";
            this.txtOpeningBillByBill.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtOpeningBillByBill.Size = new System.Drawing.Size(92, 23);
            this.txtOpeningBillByBill.TabIndex = 530;
            this.txtOpeningBillByBill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpeningBillByBill_KeyPress);
            this.txtOpeningBillByBill.Leave += new System.EventHandler(this.txtOpeningBillByBill_Leave);
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInvoiceNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvoiceNo.ForeColor = System.Drawing.Color.Black;
            this.txtInvoiceNo.Location = new System.Drawing.Point(88, 5);
            this.txtInvoiceNo.MaxLength = 20;
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Size = new System.Drawing.Size(118, 23);
            this.txtInvoiceNo.TabIndex = 529;
            this.txtInvoiceNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInvoiceNo_KeyPress);
            // 
            // lblForList
            // 
            this.lblForList.AutoSize = true;
            this.lblForList.Font = new System.Drawing.Font("Book Antiqua", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForList.ForeColor = System.Drawing.Color.Black;
            this.lblForList.Location = new System.Drawing.Point(16, 204);
            this.lblForList.Name = "lblForList";
            this.lblForList.Size = new System.Drawing.Size(162, 18);
            this.lblForList.TabIndex = 528;
            this.lblForList.Text = "AVAILABLE OPENINGS";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(68, 18, 34);
            this.label3.Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(313, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(173, 18);
            this.label3.TabIndex = 527;
            this.label3.Text = "OPENING LEDGER ";
            // 
            // cbLedger
            // 
            this.cbLedger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLedger.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbLedger.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbLedger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLedger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbLedger.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLedger.ForeColor = System.Drawing.Color.Black;
            this.cbLedger.FormattingEnabled = true;
            this.cbLedger.Location = new System.Drawing.Point(111, 25);
            this.cbLedger.Name = "cbLedger";
            this.cbLedger.Size = new System.Drawing.Size(663, 22);
            this.cbLedger.TabIndex = 2;
            this.cbLedger.SelectedIndexChanged += new System.EventHandler(this.cbLedger_SelectedIndexChanged);
            this.cbLedger.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbLedger_KeyPress);
            this.cbLedger.Leave += new System.EventHandler(this.cbLedger_Leave);
            // 
            // lblAcGroup
            // 
            this.lblAcGroup.AutoSize = true;
            this.lblAcGroup.Font = new System.Drawing.Font("Book Antiqua", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcGroup.ForeColor = System.Drawing.Color.Black;
            this.lblAcGroup.Location = new System.Drawing.Point(3, 588);
            this.lblAcGroup.Name = "lblAcGroup";
            this.lblAcGroup.Size = new System.Drawing.Size(197, 21);
            this.lblAcGroup.TabIndex = 530;
            this.lblAcGroup.Text = "AVAILABLE OPENINGS";
            // 
            // frmOpeningLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(68, 18, 34);
            this.ClientSize = new System.Drawing.Size(788, 644);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpOpenDate);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.cbLedger);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmOpeningLedger";
            this.Text = "Opening Ledger";
            this.Load += new System.EventHandler(this.frmOpeningLedger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlBillByBill.ResumeLayout(false);
            this.pnlBillByBill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillByBill)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtpOpenDate;
        private System.Windows.Forms.TextBox txtOpenAmt;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtAcGroup;
        private System.Windows.Forms.Label lblUnderGrp;
        private System.Windows.Forms.ComboBox cbBalType;
        private System.Windows.Forms.Label lblOpening;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblForList;
        private System.Windows.Forms.ComboBox cbLedger;
        private System.Windows.Forms.Panel pnlBillByBill;
        private System.Windows.Forms.ComboBox cbBalTypeBillByBill;
        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.Label lblInvoiceDate;
        private System.Windows.Forms.Label lblOpeningBillByBill;
        private System.Windows.Forms.TextBox txtOpeningBillByBill;
        private System.Windows.Forms.TextBox txtInvoiceNo;
        private System.Windows.Forms.MaskedTextBox maskInvoiceDate;
        private System.Windows.Forms.DataGridView dgvBillByBill;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBillAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sr;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Opening;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.Label lblOpeningDiffer;
        private System.Windows.Forms.Label lblAcGroup;
    }
}
