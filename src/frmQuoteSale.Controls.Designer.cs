using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmQuoteSale : Form, ICommon
    {

        /// <summary>
        /// Builds the quotation screen; grid column order fixes cell indexes used elsewhere.
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            lblGrand = new Label();
            txtDiscountBill = new TextBox();
            txtDiscountPer = new TextBox();
            txtQty = new TextBox();
            txtExcisePer = new TextBox();
            cbExcise = new ComboBox();
            txtExcise = new TextBox();
            lblQty = new Label();
            label6 = new Label();
            lblProduct = new Label();
            cbMisc = new ComboBox();
            cbOther = new ComboBox();
            cbFreight = new ComboBox();
            cbTax = new ComboBox();
            txtFreight = new TextBox();
            txtOther = new TextBox();
            txtTax = new TextBox();
            lblTax = new Label();
            lblRate = new Label();
            lblDiscount = new Label();
            txtRound = new TextBox();
            txtTaxPer = new TextBox();
            txtMisc = new TextBox();
            lblExcise = new Label();
            txtTotalAmount = new TextBox();
            lblFreight = new Label();
            lblMisc = new Label();
            lblRound = new Label();
            lblTotalAmount = new Label();
            lblOther = new Label();
            txtGrand = new TextBox();
            txtTerms = new TextBox();
            cbTransporter = new ComboBox();
            lblWayBill = new Label();
            txtRemarks = new TextBox();
            lblTransporter = new Label();
            lblTerms = new Label();
            lblRemarks = new Label();
            lblHeader = new Label();
            pnlProductDetails = new Panel();
            cbMfgBy = new ComboBox();
            lblMfgBy = new Label();
            cbProductTax = new ComboBox();
            cbExciseMRPType = new ComboBox();
            cbExciseOn = new ComboBox();
            lblProductTax = new Label();
            cbTaxOn = new ComboBox();
            lblProductExcise = new Label();
            cbTaxMrpType = new ComboBox();
            cbProductExcise = new ComboBox();
            txtProductTax = new TextBox();
            txtProductExcise = new TextBox();
            lblRemark = new Label();
            lblProductDetails = new Label();
            txtProdRemark2 = new TextBox();
            txtProdRemark1 = new TextBox();
            rtbPartyDetails = new RichTextBox();
            lblPartyAddress = new Label();
            dtpRef = new DateTimePicker();
            dtpQuote = new DateTimePicker();
            txtRefNo = new TextBox();
            txtQuoteNo = new TextBox();
            lblPONo = new Label();
            lblPODate = new Label();
            lblSODate = new Label();
            lblSONo = new Label();
            panel3 = new Panel();
            txtPayDays = new TextBox();
            label12 = new Label();
            label10 = new Label();
            txtTerms2 = new TextBox();
            txtExciseTerms = new TextBox();
            label8 = new Label();
            txtValidityTerms = new TextBox();
            label9 = new Label();
            txtDeleveryTerms = new TextBox();
            label7 = new Label();
            txtFreightTerms = new TextBox();
            label5 = new Label();
            panel1 = new Panel();
            txtParty = new TextBox();
            txtPlace = new TextBox();
            lblPlace = new Label();
            lblParty = new Label();
            txtWayBill = new TextBox();
            dgv1 = new DataGridView();
            Sr = new DataGridViewTextBoxColumn();
            Make = new DataGridViewTextBoxColumn();
            Items = new DataGridViewTextBoxColumn();
            UOM = new DataGridViewTextBoxColumn();
            Quantity = new DataGridViewTextBoxColumn();
            Fre = new DataGridViewTextBoxColumn();
            Dis = new DataGridViewTextBoxColumn();
            mr = new DataGridViewTextBoxColumn();
            Rates = new DataGridViewTextBoxColumn();
            Amt = new DataGridViewTextBoxColumn();
            Tax = new DataGridViewTextBoxColumn();
            TaxA = new DataGridViewTextBoxColumn();
            Excise = new DataGridViewTextBoxColumn();
            ExciseA = new DataGridViewTextBoxColumn();
            CompCode = new DataGridViewTextBoxColumn();
            Remark1 = new DataGridViewTextBoxColumn();
            Remark2 = new DataGridViewTextBoxColumn();
            dgvTaxCode = new DataGridViewTextBoxColumn();
            dgvExcCode = new DataGridViewTextBoxColumn();
            DgvMfgBy = new DataGridViewTextBoxColumn();
            panel2 = new Panel();
            cbCompany = new ComboBox();
            label1 = new Label();
            textBox1 = new TextBox();
            txtProduct = new TextBox();
            lblCompany = new Label();
            txtDisc = new TextBox();
            lblDisc = new Label();
            txtMRP = new TextBox();
            lblMRP = new Label();
            txtFree = new TextBox();
            lblFree = new Label();
            txtRate = new TextBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            btnItemRemarks = new Button();
            btnDel = new Button();
            btnAdd = new Button();
            lblPackSize = new Label();
            txtUnit = new TextBox();
            lblUnit = new Label();
            dgvList = new DataGridView();
            txtSno = new TextBox();
            pnlLedger = new Panel();
            dgvPartyDetails = new DataGridView();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            lblLedgTin = new Label();
            lblLedgMobile = new Label();
            lblLedgAddress = new Label();
            dgvProductDetails = new DataGridView();
            dgvLastTranDetails = new DataGridView();
            panelPrint = new Panel();
            btnClosePnlPrint = new Button();
            label13 = new Label();
            cbPrintFormat = new ComboBox();
            label11 = new Label();
            printDialog1 = new PrintDialog();
            printDocument1 = new System.Drawing.Printing.PrintDocument();
            pnlProductDetails.SuspendLayout();
            panel3.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)dgv1).BeginInit();
            panel2.SuspendLayout();
            ((ISupportInitialize)dgvList).BeginInit();
            pnlLedger.SuspendLayout();
            ((ISupportInitialize)dgvPartyDetails).BeginInit();
            ((ISupportInitialize)dgvProductDetails).BeginInit();
            ((ISupportInitialize)dgvLastTranDetails).BeginInit();
            panelPrint.SuspendLayout();
            SuspendLayout();
            // 
            // lblGrand
            // 
            lblGrand.AutoSize = true;
            lblGrand.BackColor = Color.FromArgb(192, 192, 255);
            lblGrand.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblGrand.ForeColor = Color.Black;
            lblGrand.Location = new Point(778, 529);
            lblGrand.Name = "lblGrand";
            lblGrand.Size = new Size(84, 14);
            lblGrand.TabIndex = 652;
            lblGrand.Text = "Grand Total";
            // 
            // txtDiscountBill
            // 
            txtDiscountBill.BackColor = Color.White;
            txtDiscountBill.BorderStyle = BorderStyle.FixedSingle;
            txtDiscountBill.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDiscountBill.Location = new Point(699, 375);
            txtDiscountBill.Name = "txtDiscountBill";
            txtDiscountBill.ReadOnly = true;
            txtDiscountBill.RightToLeft = RightToLeft.Yes;
            txtDiscountBill.Size = new Size(116, 22);
            txtDiscountBill.TabIndex = 38;
            txtDiscountBill.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // txtDiscountPer
            // 
            txtDiscountPer.BorderStyle = BorderStyle.FixedSingle;
            txtDiscountPer.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDiscountPer.Location = new Point(645, 375);
            txtDiscountPer.MaxLength = 20;
            txtDiscountPer.Name = "txtDiscountPer";
            txtDiscountPer.RightToLeft = RightToLeft.Yes;
            txtDiscountPer.Size = new Size(48, 22);
            txtDiscountPer.TabIndex = 36;
            txtDiscountPer.KeyPress += new KeyPressEventHandler(this.txtDiscountPer_KeyPress);
            txtDiscountPer.Leave += new System.EventHandler(this.txtDiscountPer_Leave);
            // 
            // txtQty
            // 
            txtQty.BorderStyle = BorderStyle.FixedSingle;
            txtQty.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtQty.Location = new Point(512, 28);
            txtQty.MaxLength = 10;
            txtQty.Name = "txtQty";
            txtQty.Size = new Size(90, 23);
            txtQty.TabIndex = 13;
            txtQty.TextAlign = HorizontalAlignment.Right;
            txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
            txtQty.KeyDown += new KeyEventHandler(this.txtQty_KeyDown);
            txtQty.KeyPress += new KeyPressEventHandler(this.txtQty_KeyPress);
            // 
            // txtExcisePer
            // 
            txtExcisePer.BackColor = Color.White;
            txtExcisePer.BorderStyle = BorderStyle.FixedSingle;
            txtExcisePer.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtExcisePer.Location = new Point(821, 401);
            txtExcisePer.MaxLength = 20;
            txtExcisePer.Name = "txtExcisePer";
            txtExcisePer.ReadOnly = true;
            txtExcisePer.RightToLeft = RightToLeft.Yes;
            txtExcisePer.Size = new Size(45, 22);
            txtExcisePer.TabIndex = 41;
            txtExcisePer.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // cbExcise
            // 
            cbExcise.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbExcise.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbExcise.DropDownStyle = ComboBoxStyle.DropDownList;
            cbExcise.FlatStyle = FlatStyle.Flat;
            cbExcise.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbExcise.FormattingEnabled = true;
            cbExcise.Location = new Point(645, 401);
            cbExcise.Name = "cbExcise";
            cbExcise.Size = new Size(170, 21);
            cbExcise.TabIndex = 40;
            cbExcise.SelectedIndexChanged += new System.EventHandler(this.cbExcise_SelectedIndexChanged);
            cbExcise.KeyPress += new KeyPressEventHandler(this.cbExcise_KeyPress);
            cbExcise.Leave += new System.EventHandler(this.cbExcise_Leave);
            // 
            // txtExcise
            // 
            txtExcise.BackColor = Color.White;
            txtExcise.BorderStyle = BorderStyle.FixedSingle;
            txtExcise.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtExcise.Location = new Point(869, 401);
            txtExcise.Name = "txtExcise";
            txtExcise.ReadOnly = true;
            txtExcise.RightToLeft = RightToLeft.Yes;
            txtExcise.Size = new Size(103, 22);
            txtExcise.TabIndex = 42;
            txtExcise.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // lblQty
            // 
            lblQty.AutoSize = true;
            lblQty.BackColor = Color.FromArgb(224, 224, 224);
            lblQty.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblQty.Location = new Point(517, 4);
            lblQty.Name = "lblQty";
            lblQty.Size = new Size(79, 18);
            lblQty.TabIndex = 6;
            lblQty.Text = "Quantity";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(425, 5);
            label6.Name = "label6";
            label6.Size = new Size(0, 13);
            label6.TabIndex = 2;
            // 
            // lblProduct
            // 
            lblProduct.AutoSize = true;
            lblProduct.BackColor = Color.FromArgb(224, 224, 224);
            lblProduct.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblProduct.Location = new Point(261, 3);
            lblProduct.Name = "lblProduct";
            lblProduct.Size = new Size(167, 18);
            lblProduct.TabIndex = 0;
            lblProduct.Text = "Product Description";
            // 
            // cbMisc
            // 
            cbMisc.AutoCompleteMode = AutoCompleteMode.Append;
            cbMisc.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbMisc.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMisc.FlatStyle = FlatStyle.Flat;
            cbMisc.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbMisc.FormattingEnabled = true;
            cbMisc.Location = new Point(645, 500);
            cbMisc.Name = "cbMisc";
            cbMisc.Size = new Size(220, 21);
            cbMisc.TabIndex = 49;
            cbMisc.KeyPress += new KeyPressEventHandler(this.cbMisc_KeyPress);
            cbMisc.Leave += new System.EventHandler(this.cbMisc_Leave);
            // 
            // cbOther
            // 
            cbOther.AutoCompleteMode = AutoCompleteMode.Append;
            cbOther.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbOther.DropDownStyle = ComboBoxStyle.DropDownList;
            cbOther.FlatStyle = FlatStyle.Flat;
            cbOther.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbOther.FormattingEnabled = true;
            cbOther.Location = new Point(645, 475);
            cbOther.Name = "cbOther";
            cbOther.Size = new Size(220, 21);
            cbOther.TabIndex = 48;
            cbOther.KeyPress += new KeyPressEventHandler(this.cbOther_KeyPress);
            cbOther.Leave += new System.EventHandler(this.cbOther_Leave);
            // 
            // cbFreight
            // 
            cbFreight.AutoCompleteMode = AutoCompleteMode.Append;
            cbFreight.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbFreight.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFreight.FlatStyle = FlatStyle.Flat;
            cbFreight.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbFreight.FormattingEnabled = true;
            cbFreight.Location = new Point(645, 451);
            cbFreight.Name = "cbFreight";
            cbFreight.Size = new Size(220, 21);
            cbFreight.TabIndex = 46;
            cbFreight.KeyPress += new KeyPressEventHandler(this.cbFreight_KeyPress);
            cbFreight.Leave += new System.EventHandler(this.cbFreight_Leave);
            // 
            // cbTax
            // 
            cbTax.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbTax.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbTax.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTax.FlatStyle = FlatStyle.Flat;
            cbTax.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbTax.FormattingEnabled = true;
            cbTax.Location = new Point(645, 426);
            cbTax.Name = "cbTax";
            cbTax.Size = new Size(170, 21);
            cbTax.TabIndex = 43;
            cbTax.SelectedIndexChanged += new System.EventHandler(this.cbTax_SelectedIndexChanged);
            cbTax.KeyPress += new KeyPressEventHandler(this.cbTax_KeyPress);
            cbTax.Leave += new System.EventHandler(this.cbTax_Leave);
            // 
            // txtFreight
            // 
            txtFreight.BorderStyle = BorderStyle.FixedSingle;
            txtFreight.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtFreight.Location = new Point(869, 451);
            txtFreight.MaxLength = 10;
            txtFreight.Name = "txtFreight";
            txtFreight.RightToLeft = RightToLeft.Yes;
            txtFreight.Size = new Size(103, 22);
            txtFreight.TabIndex = 47;
            txtFreight.KeyPress += new KeyPressEventHandler(this.txtFreight_KeyPress);
            txtFreight.Leave += new System.EventHandler(this.txtFreight_Leave);
            // 
            // txtOther
            // 
            txtOther.BorderStyle = BorderStyle.FixedSingle;
            txtOther.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtOther.Location = new Point(869, 475);
            txtOther.MaxLength = 10;
            txtOther.Name = "txtOther";
            txtOther.RightToLeft = RightToLeft.Yes;
            txtOther.Size = new Size(103, 22);
            txtOther.TabIndex = 49;
            txtOther.KeyPress += new KeyPressEventHandler(this.txtOther_KeyPress);
            txtOther.Leave += new System.EventHandler(this.txtOther_Leave);
            // 
            // txtTax
            // 
            txtTax.BackColor = Color.White;
            txtTax.BorderStyle = BorderStyle.FixedSingle;
            txtTax.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTax.Location = new Point(869, 426);
            txtTax.Name = "txtTax";
            txtTax.RightToLeft = RightToLeft.Yes;
            txtTax.Size = new Size(103, 22);
            txtTax.TabIndex = 45;
            txtTax.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // lblTax
            // 
            lblTax.AutoSize = true;
            lblTax.BackColor = Color.FromArgb(192, 192, 255);
            lblTax.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTax.ForeColor = Color.Black;
            lblTax.Location = new Point(579, 431);
            lblTax.Name = "lblTax";
            lblTax.Size = new Size(53, 14);
            lblTax.TabIndex = 641;
            lblTax.Text = "Vat/Cst";
            // 
            // lblRate
            // 
            lblRate.AutoSize = true;
            lblRate.BackColor = Color.FromArgb(224, 224, 224);
            lblRate.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblRate.Location = new Point(801, 5);
            lblRate.Name = "lblRate";
            lblRate.Size = new Size(47, 18);
            lblRate.TabIndex = 13;
            lblRate.Text = "Rate";
            // 
            // lblDiscount
            // 
            lblDiscount.AutoSize = true;
            lblDiscount.BackColor = Color.FromArgb(192, 192, 255);
            lblDiscount.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDiscount.ForeColor = Color.Black;
            lblDiscount.Location = new Point(579, 378);
            lblDiscount.Name = "lblDiscount";
            lblDiscount.Size = new Size(49, 14);
            lblDiscount.TabIndex = 650;
            lblDiscount.Text = "Disc %";
            // 
            // txtRound
            // 
            txtRound.BorderStyle = BorderStyle.FixedSingle;
            txtRound.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtRound.Location = new Point(645, 524);
            txtRound.MaxLength = 10;
            txtRound.Name = "txtRound";
            txtRound.RightToLeft = RightToLeft.Yes;
            txtRound.Size = new Size(48, 22);
            txtRound.TabIndex = 51;
            txtRound.KeyPress += new KeyPressEventHandler(this.txtRound_KeyPress);
            txtRound.Leave += new System.EventHandler(this.txtRound_Leave);
            // 
            // txtTaxPer
            // 
            txtTaxPer.BackColor = Color.White;
            txtTaxPer.BorderStyle = BorderStyle.FixedSingle;
            txtTaxPer.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTaxPer.Location = new Point(821, 427);
            txtTaxPer.MaxLength = 20;
            txtTaxPer.Name = "txtTaxPer";
            txtTaxPer.ReadOnly = true;
            txtTaxPer.RightToLeft = RightToLeft.Yes;
            txtTaxPer.Size = new Size(45, 22);
            txtTaxPer.TabIndex = 44;
            txtTaxPer.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // txtMisc
            // 
            txtMisc.BorderStyle = BorderStyle.FixedSingle;
            txtMisc.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtMisc.Location = new Point(869, 499);
            txtMisc.MaxLength = 10;
            txtMisc.Name = "txtMisc";
            txtMisc.RightToLeft = RightToLeft.Yes;
            txtMisc.Size = new Size(103, 22);
            txtMisc.TabIndex = 50;
            txtMisc.KeyPress += new KeyPressEventHandler(this.txtMisc_KeyPress);
            txtMisc.Leave += new System.EventHandler(this.txtMisc_Leave);
            // 
            // lblExcise
            // 
            lblExcise.AutoSize = true;
            lblExcise.BackColor = Color.FromArgb(192, 192, 255);
            lblExcise.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblExcise.ForeColor = Color.Black;
            lblExcise.Location = new Point(579, 404);
            lblExcise.Name = "lblExcise";
            lblExcise.Size = new Size(46, 14);
            lblExcise.TabIndex = 649;
            lblExcise.Text = "Excise";
            // 
            // txtTotalAmount
            // 
            txtTotalAmount.BackColor = Color.White;
            txtTotalAmount.BorderStyle = BorderStyle.FixedSingle;
            txtTotalAmount.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTotalAmount.Location = new Point(869, 374);
            txtTotalAmount.Name = "txtTotalAmount";
            txtTotalAmount.ReadOnly = true;
            txtTotalAmount.RightToLeft = RightToLeft.Yes;
            txtTotalAmount.Size = new Size(103, 22);
            txtTotalAmount.TabIndex = 39;
            txtTotalAmount.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // lblFreight
            // 
            lblFreight.AutoSize = true;
            lblFreight.BackColor = Color.FromArgb(192, 192, 255);
            lblFreight.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFreight.ForeColor = Color.Black;
            lblFreight.Location = new Point(579, 455);
            lblFreight.Name = "lblFreight";
            lblFreight.Size = new Size(51, 14);
            lblFreight.TabIndex = 643;
            lblFreight.Text = "Freight";
            // 
            // lblMisc
            // 
            lblMisc.AutoSize = true;
            lblMisc.BackColor = Color.FromArgb(192, 192, 255);
            lblMisc.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMisc.ForeColor = Color.Black;
            lblMisc.Location = new Point(579, 504);
            lblMisc.Name = "lblMisc";
            lblMisc.Size = new Size(41, 14);
            lblMisc.TabIndex = 645;
            lblMisc.Text = "Misc. ";
            // 
            // lblRound
            // 
            lblRound.AutoSize = true;
            lblRound.BackColor = Color.FromArgb(192, 192, 255);
            lblRound.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRound.ForeColor = Color.Black;
            lblRound.Location = new Point(579, 528);
            lblRound.Name = "lblRound";
            lblRound.Size = new Size(41, 14);
            lblRound.TabIndex = 646;
            lblRound.Text = "R. Off";
            // 
            // lblTotalAmount
            // 
            lblTotalAmount.AutoSize = true;
            lblTotalAmount.BackColor = Color.FromArgb(192, 192, 255);
            lblTotalAmount.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTotalAmount.ForeColor = Color.Black;
            lblTotalAmount.Location = new Point(815, 377);
            lblTotalAmount.Name = "lblTotalAmount";
            lblTotalAmount.Size = new Size(55, 14);
            lblTotalAmount.TabIndex = 637;
            lblTotalAmount.Text = "Amount";
            // 
            // lblOther
            // 
            lblOther.AutoSize = true;
            lblOther.BackColor = Color.FromArgb(192, 192, 255);
            lblOther.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblOther.ForeColor = Color.Black;
            lblOther.Location = new Point(579, 479);
            lblOther.Name = "lblOther";
            lblOther.Size = new Size(47, 14);
            lblOther.TabIndex = 642;
            lblOther.Text = "Other ";
            // 
            // txtGrand
            // 
            txtGrand.BackColor = Color.White;
            txtGrand.BorderStyle = BorderStyle.FixedSingle;
            txtGrand.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtGrand.Location = new Point(870, 524);
            txtGrand.Name = "txtGrand";
            txtGrand.ReadOnly = true;
            txtGrand.RightToLeft = RightToLeft.Yes;
            txtGrand.Size = new Size(103, 22);
            txtGrand.TabIndex = 52;
            txtGrand.KeyPress += new KeyPressEventHandler(this.txtGrand_KeyPress);
            // 
            // txtTerms
            // 
            txtTerms.BorderStyle = BorderStyle.FixedSingle;
            txtTerms.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTerms.Location = new Point(87, 397);
            txtTerms.MaxLength = 80;
            txtTerms.Name = "txtTerms";
            txtTerms.Size = new Size(408, 23);
            txtTerms.TabIndex = 28;
            txtTerms.KeyPress += new KeyPressEventHandler(this.txtTerms_KeyPress);
            // 
            // cbTransporter
            // 
            cbTransporter.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTransporter.FlatStyle = FlatStyle.Flat;
            cbTransporter.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbTransporter.FormattingEnabled = true;
            cbTransporter.ItemHeight = 14;
            cbTransporter.Location = new Point(88, 373);
            cbTransporter.Name = "cbTransporter";
            cbTransporter.Size = new Size(407, 22);
            cbTransporter.TabIndex = 27;
            cbTransporter.KeyPress += new KeyPressEventHandler(this.cbTransporter_KeyPress);
            // 
            // lblWayBill
            // 
            lblWayBill.AutoSize = true;
            lblWayBill.BackColor = Color.FromArgb(192, 192, 255);
            lblWayBill.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblWayBill.ForeColor = Color.Black;
            lblWayBill.Location = new Point(6, 450);
            lblWayBill.Name = "lblWayBill";
            lblWayBill.Size = new Size(71, 14);
            lblWayBill.TabIndex = 634;
            lblWayBill.Text = "Way of Bill";
            // 
            // txtRemarks
            // 
            txtRemarks.BorderStyle = BorderStyle.FixedSingle;
            txtRemarks.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtRemarks.Location = new Point(87, 517);
            txtRemarks.MaxLength = 80;
            txtRemarks.Name = "txtRemarks";
            txtRemarks.Size = new Size(408, 23);
            txtRemarks.TabIndex = 36;
            txtRemarks.KeyPress += new KeyPressEventHandler(this.txtRemarks_KeyPress);
            // 
            // lblTransporter
            // 
            lblTransporter.AutoSize = true;
            lblTransporter.BackColor = Color.FromArgb(192, 192, 255);
            lblTransporter.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTransporter.ForeColor = Color.Black;
            lblTransporter.Location = new Point(6, 375);
            lblTransporter.Name = "lblTransporter";
            lblTransporter.Size = new Size(71, 16);
            lblTransporter.TabIndex = 633;
            lblTransporter.Text = "Transport";
            // 
            // lblTerms
            // 
            lblTerms.AutoSize = true;
            lblTerms.BackColor = Color.FromArgb(192, 192, 255);
            lblTerms.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTerms.ForeColor = Color.Black;
            lblTerms.Location = new Point(6, 400);
            lblTerms.Name = "lblTerms";
            lblTerms.Size = new Size(44, 14);
            lblTerms.TabIndex = 636;
            lblTerms.Text = "Terms";
            // 
            // lblRemarks
            // 
            lblRemarks.AutoSize = true;
            lblRemarks.BackColor = Color.FromArgb(192, 192, 255);
            lblRemarks.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRemarks.ForeColor = Color.Black;
            lblRemarks.Location = new Point(7, 520);
            lblRemarks.Name = "lblRemarks";
            lblRemarks.Size = new Size(61, 14);
            lblRemarks.TabIndex = 635;
            lblRemarks.Text = "Remarks";
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = true;
            lblHeader.BackColor = Color.FromArgb(49, 41, 192);
            lblHeader.Font = new Font("Book Antiqua", 14.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            lblHeader.ForeColor = Color.White;
            lblHeader.Location = new Point(414, 4);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new Size(205, 23);
            lblHeader.TabIndex = 632;
            lblHeader.Text = "QUOTATION (SALE)";
            // 
            // pnlProductDetails
            // 
            pnlProductDetails.BackColor = Color.FromArgb(128, 128, 255);
            pnlProductDetails.BorderStyle = BorderStyle.FixedSingle;
            pnlProductDetails.Controls.Add(cbMfgBy);
            pnlProductDetails.Controls.Add(lblMfgBy);
            pnlProductDetails.Controls.Add(cbProductTax);
            pnlProductDetails.Controls.Add(cbExciseMRPType);
            pnlProductDetails.Controls.Add(cbExciseOn);
            pnlProductDetails.Controls.Add(lblProductTax);
            pnlProductDetails.Controls.Add(cbTaxOn);
            pnlProductDetails.Controls.Add(lblProductExcise);
            pnlProductDetails.Controls.Add(cbTaxMrpType);
            pnlProductDetails.Controls.Add(cbProductExcise);
            pnlProductDetails.Controls.Add(txtProductTax);
            pnlProductDetails.Controls.Add(txtProductExcise);
            pnlProductDetails.Controls.Add(lblRemark);
            pnlProductDetails.Controls.Add(lblProductDetails);
            pnlProductDetails.Controls.Add(txtProdRemark2);
            pnlProductDetails.Controls.Add(txtProdRemark1);
            pnlProductDetails.ForeColor = Color.Black;
            pnlProductDetails.Location = new Point(343, 186);
            pnlProductDetails.Name = "pnlProductDetails";
            pnlProductDetails.Size = new Size(523, 166);
            pnlProductDetails.TabIndex = 19;
            // 
            // cbMfgBy
            // 
            cbMfgBy.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMfgBy.FlatStyle = FlatStyle.Flat;
            cbMfgBy.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cbMfgBy.ForeColor = Color.Blue;
            cbMfgBy.FormattingEnabled = true;
            cbMfgBy.Location = new Point(87, 86);
            cbMfgBy.Name = "cbMfgBy";
            cbMfgBy.Size = new Size(424, 22);
            cbMfgBy.TabIndex = 343;
            cbMfgBy.KeyDown += new KeyEventHandler(this.cbMfgBy_KeyDown);
            cbMfgBy.KeyPress += new KeyPressEventHandler(this.cbMfgBy_KeyPress);
            // 
            // lblMfgBy
            // 
            lblMfgBy.AutoSize = true;
            lblMfgBy.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMfgBy.Location = new Point(15, 88);
            lblMfgBy.Name = "lblMfgBy";
            lblMfgBy.Size = new Size(53, 16);
            lblMfgBy.TabIndex = 344;
            lblMfgBy.Text = "Mfg By";
            // 
            // cbProductTax
            // 
            cbProductTax.DropDownStyle = ComboBoxStyle.DropDownList;
            cbProductTax.FlatStyle = FlatStyle.Flat;
            cbProductTax.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbProductTax.ForeColor = Color.FromArgb(0, 0, 192);
            cbProductTax.FormattingEnabled = true;
            cbProductTax.Location = new Point(87, 33);
            cbProductTax.Name = "cbProductTax";
            cbProductTax.Size = new Size(216, 22);
            cbProductTax.TabIndex = 333;
            cbProductTax.SelectedIndexChanged += new System.EventHandler(this.cbProductTax_SelectedIndexChanged);
            cbProductTax.KeyPress += new KeyPressEventHandler(this.cbProductTax_KeyPress);
            // 
            // cbExciseMRPType
            // 
            cbExciseMRPType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbExciseMRPType.FlatStyle = FlatStyle.Flat;
            cbExciseMRPType.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbExciseMRPType.ForeColor = Color.FromArgb(0, 0, 192);
            cbExciseMRPType.FormattingEnabled = true;
            cbExciseMRPType.Items.AddRange(new object[] { "Exclusive", "Inclusive", "", "", "", "" });
            cbExciseMRPType.Location = new Point(437, 61);
            cbExciseMRPType.Name = "cbExciseMRPType";
            cbExciseMRPType.Size = new Size(74, 22);
            cbExciseMRPType.TabIndex = 342;
            // 
            // cbExciseOn
            // 
            cbExciseOn.DropDownStyle = ComboBoxStyle.DropDownList;
            cbExciseOn.FlatStyle = FlatStyle.Flat;
            cbExciseOn.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbExciseOn.ForeColor = Color.FromArgb(0, 0, 192);
            cbExciseOn.FormattingEnabled = true;
            cbExciseOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            cbExciseOn.Location = new Point(366, 61);
            cbExciseOn.Name = "cbExciseOn";
            cbExciseOn.Size = new Size(65, 22);
            cbExciseOn.TabIndex = 341;
            // 
            // lblProductTax
            // 
            lblProductTax.AutoSize = true;
            lblProductTax.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblProductTax.Location = new Point(15, 36);
            lblProductTax.Name = "lblProductTax";
            lblProductTax.Size = new Size(48, 16);
            lblProductTax.TabIndex = 335;
            lblProductTax.Text = "Tax %";
            // 
            // cbTaxOn
            // 
            cbTaxOn.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTaxOn.FlatStyle = FlatStyle.Flat;
            cbTaxOn.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbTaxOn.ForeColor = Color.FromArgb(0, 0, 192);
            cbTaxOn.FormattingEnabled = true;
            cbTaxOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            cbTaxOn.Location = new Point(366, 32);
            cbTaxOn.Name = "cbTaxOn";
            cbTaxOn.Size = new Size(65, 22);
            cbTaxOn.TabIndex = 339;
            // 
            // lblProductExcise
            // 
            lblProductExcise.AutoSize = true;
            lblProductExcise.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblProductExcise.Location = new Point(15, 63);
            lblProductExcise.Name = "lblProductExcise";
            lblProductExcise.Size = new Size(67, 16);
            lblProductExcise.TabIndex = 336;
            lblProductExcise.Text = "Excise %";
            // 
            // cbTaxMrpType
            // 
            cbTaxMrpType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTaxMrpType.FlatStyle = FlatStyle.Flat;
            cbTaxMrpType.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbTaxMrpType.ForeColor = Color.FromArgb(0, 0, 192);
            cbTaxMrpType.FormattingEnabled = true;
            cbTaxMrpType.Items.AddRange(new object[] { "Exclusive", "Inclusive", "", "", "", "" });
            cbTaxMrpType.Location = new Point(437, 33);
            cbTaxMrpType.Name = "cbTaxMrpType";
            cbTaxMrpType.Size = new Size(74, 22);
            cbTaxMrpType.TabIndex = 340;
            // 
            // cbProductExcise
            // 
            cbProductExcise.DropDownStyle = ComboBoxStyle.DropDownList;
            cbProductExcise.FlatStyle = FlatStyle.Flat;
            cbProductExcise.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbProductExcise.ForeColor = Color.FromArgb(0, 0, 192);
            cbProductExcise.FormattingEnabled = true;
            cbProductExcise.Location = new Point(87, 60);
            cbProductExcise.Name = "cbProductExcise";
            cbProductExcise.Size = new Size(216, 22);
            cbProductExcise.TabIndex = 334;
            cbProductExcise.SelectedIndexChanged += new System.EventHandler(this.cbProductExcise_SelectedIndexChanged);
            cbProductExcise.KeyPress += new KeyPressEventHandler(this.cbProductExcise_KeyPress);
            // 
            // txtProductTax
            // 
            txtProductTax.BackColor = Color.White;
            txtProductTax.BorderStyle = BorderStyle.FixedSingle;
            txtProductTax.Enabled = false;
            txtProductTax.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtProductTax.ForeColor = Color.FromArgb(0, 0, 192);
            txtProductTax.Location = new Point(308, 32);
            txtProductTax.MaxLength = 5;
            txtProductTax.Name = "txtProductTax";
            txtProductTax.Size = new Size(54, 23);
            txtProductTax.TabIndex = 338;
            txtProductTax.TextAlign = HorizontalAlignment.Right;
            // 
            // txtProductExcise
            // 
            txtProductExcise.BackColor = Color.White;
            txtProductExcise.BorderStyle = BorderStyle.FixedSingle;
            txtProductExcise.Enabled = false;
            txtProductExcise.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtProductExcise.ForeColor = Color.FromArgb(0, 0, 192);
            txtProductExcise.Location = new Point(308, 60);
            txtProductExcise.MaxLength = 5;
            txtProductExcise.Name = "txtProductExcise";
            txtProductExcise.Size = new Size(54, 23);
            txtProductExcise.TabIndex = 337;
            txtProductExcise.TextAlign = HorizontalAlignment.Right;
            // 
            // lblRemark
            // 
            lblRemark.AutoSize = true;
            lblRemark.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRemark.Location = new Point(15, 112);
            lblRemark.Name = "lblRemark";
            lblRemark.Size = new Size(62, 16);
            lblRemark.TabIndex = 320;
            lblRemark.Text = "Remarks";
            // 
            // lblProductDetails
            // 
            lblProductDetails.AutoSize = true;
            lblProductDetails.Font = new Font("Book Antiqua", 12F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            lblProductDetails.Location = new Point(189, 4);
            lblProductDetails.Name = "lblProductDetails";
            lblProductDetails.Size = new Size(169, 21);
            lblProductDetails.TabIndex = 313;
            lblProductDetails.Text = "PRODUCT DETAILS";
            // 
            // txtProdRemark2
            // 
            txtProdRemark2.BorderStyle = BorderStyle.FixedSingle;
            txtProdRemark2.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtProdRemark2.Location = new Point(87, 137);
            txtProdRemark2.MaxLength = 50;
            txtProdRemark2.Name = "txtProdRemark2";
            txtProdRemark2.Size = new Size(425, 23);
            txtProdRemark2.TabIndex = 25;
            txtProdRemark2.KeyDown += new KeyEventHandler(this.txtProdRemark2_KeyDown);
            txtProdRemark2.KeyPress += new KeyPressEventHandler(this.txtProdRemark2_KeyPress);
            txtProdRemark2.Leave += new System.EventHandler(this.txtProdRemark2_Leave);
            // 
            // txtProdRemark1
            // 
            txtProdRemark1.BorderStyle = BorderStyle.FixedSingle;
            txtProdRemark1.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtProdRemark1.Location = new Point(87, 111);
            txtProdRemark1.MaxLength = 50;
            txtProdRemark1.Name = "txtProdRemark1";
            txtProdRemark1.Size = new Size(425, 23);
            txtProdRemark1.TabIndex = 24;
            txtProdRemark1.KeyDown += new KeyEventHandler(this.txtProdRemark1_KeyDown);
            txtProdRemark1.KeyPress += new KeyPressEventHandler(this.txtProdRemark1_KeyPress);
            // 
            // rtbPartyDetails
            // 
            rtbPartyDetails.BorderStyle = BorderStyle.None;
            rtbPartyDetails.Enabled = false;
            rtbPartyDetails.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbPartyDetails.ForeColor = Color.FromArgb(0, 0, 192);
            rtbPartyDetails.Location = new Point(76, 29);
            rtbPartyDetails.MaxLength = 600;
            rtbPartyDetails.Name = "rtbPartyDetails";
            rtbPartyDetails.Size = new Size(564, 54);
            rtbPartyDetails.TabIndex = 367;
            rtbPartyDetails.Text = "";
            // 
            // lblPartyAddress
            // 
            lblPartyAddress.AutoSize = true;
            lblPartyAddress.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPartyAddress.Location = new Point(6, 30);
            lblPartyAddress.Name = "lblPartyAddress";
            lblPartyAddress.Size = new Size(60, 16);
            lblPartyAddress.TabIndex = 363;
            lblPartyAddress.Text = "Address";
            // 
            // dtpRef
            // 
            dtpRef.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dtpRef.Format = DateTimePickerFormat.Short;
            dtpRef.Location = new Point(861, 63);
            dtpRef.Name = "dtpRef";
            dtpRef.Size = new Size(104, 22);
            dtpRef.TabIndex = 9;
            dtpRef.KeyPress += new KeyPressEventHandler(this.dtpRef_KeyPress);
            // 
            // dtpQuote
            // 
            dtpQuote.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dtpQuote.Format = DateTimePickerFormat.Short;
            dtpQuote.Location = new Point(861, 32);
            dtpQuote.Name = "dtpQuote";
            dtpQuote.Size = new Size(104, 22);
            dtpQuote.TabIndex = 7;
            dtpQuote.KeyPress += new KeyPressEventHandler(this.dtpQuote_KeyPress);
            dtpQuote.Leave += new System.EventHandler(this.dtpQuote_Leave);
            // 
            // txtRefNo
            // 
            txtRefNo.BorderStyle = BorderStyle.FixedSingle;
            txtRefNo.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtRefNo.Location = new Point(710, 61);
            txtRefNo.MaxLength = 20;
            txtRefNo.Name = "txtRefNo";
            txtRefNo.Size = new Size(106, 23);
            txtRefNo.TabIndex = 8;
            txtRefNo.KeyPress += new KeyPressEventHandler(this.txtRefNo_KeyPress);
            // 
            // txtQuoteNo
            // 
            txtQuoteNo.BorderStyle = BorderStyle.FixedSingle;
            txtQuoteNo.Enabled = false;
            txtQuoteNo.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtQuoteNo.Location = new Point(710, 31);
            txtQuoteNo.Name = "txtQuoteNo";
            txtQuoteNo.Size = new Size(106, 23);
            txtQuoteNo.TabIndex = 6;
            // 
            // lblPONo
            // 
            lblPONo.AutoSize = true;
            lblPONo.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPONo.Location = new Point(646, 67);
            lblPONo.Name = "lblPONo";
            lblPONo.Size = new Size(55, 14);
            lblPONo.TabIndex = 7;
            lblPONo.Text = "Ref. No.";
            // 
            // lblPODate
            // 
            lblPODate.AutoSize = true;
            lblPODate.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPODate.Location = new Point(820, 67);
            lblPODate.Name = "lblPODate";
            lblPODate.Size = new Size(37, 14);
            lblPODate.TabIndex = 6;
            lblPODate.Text = "Date";
            // 
            // lblSODate
            // 
            lblSODate.AutoSize = true;
            lblSODate.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSODate.Location = new Point(820, 35);
            lblSODate.Name = "lblSODate";
            lblSODate.Size = new Size(37, 14);
            lblSODate.TabIndex = 5;
            lblSODate.Text = "Date";
            // 
            // lblSONo
            // 
            lblSONo.AutoSize = true;
            lblSONo.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSONo.Location = new Point(646, 36);
            lblSONo.Name = "lblSONo";
            lblSONo.Size = new Size(51, 14);
            lblSONo.TabIndex = 4;
            lblSONo.Text = "Qt. No.";
            // 
            // panel3
            // 
            panel3.BackColor = Color.FromArgb(192, 192, 255);
            panel3.Controls.Add(txtPayDays);
            panel3.Controls.Add(label12);
            panel3.Controls.Add(label10);
            panel3.Controls.Add(txtTerms2);
            panel3.Controls.Add(txtExciseTerms);
            panel3.Controls.Add(label8);
            panel3.Controls.Add(txtValidityTerms);
            panel3.Controls.Add(label9);
            panel3.Controls.Add(txtDeleveryTerms);
            panel3.Controls.Add(label7);
            panel3.Controls.Add(txtFreightTerms);
            panel3.Controls.Add(label5);
            panel3.Controls.Add(panel1);
            panel3.Controls.Add(txtWayBill);
            panel3.Controls.Add(lblWayBill);
            panel3.Controls.Add(cbTransporter);
            panel3.Controls.Add(lblRemarks);
            panel3.Controls.Add(lblGrand);
            panel3.Controls.Add(lblTerms);
            panel3.Controls.Add(lblTransporter);
            panel3.Controls.Add(txtDiscountBill);
            panel3.Controls.Add(txtRemarks);
            panel3.Controls.Add(txtTerms);
            panel3.Controls.Add(txtTotalAmount);
            panel3.Controls.Add(pnlProductDetails);
            panel3.Controls.Add(txtDiscountPer);
            panel3.Controls.Add(dgv1);
            panel3.Controls.Add(txtGrand);
            panel3.Controls.Add(panel2);
            panel3.Controls.Add(txtExcisePer);
            panel3.Controls.Add(lblOther);
            panel3.Controls.Add(cbExcise);
            panel3.Controls.Add(lblTotalAmount);
            panel3.Controls.Add(txtExcise);
            panel3.Controls.Add(lblRound);
            panel3.Controls.Add(lblMisc);
            panel3.Controls.Add(cbMisc);
            panel3.Controls.Add(lblFreight);
            panel3.Controls.Add(cbOther);
            panel3.Controls.Add(lblExcise);
            panel3.Controls.Add(cbFreight);
            panel3.Controls.Add(txtMisc);
            panel3.Controls.Add(cbTax);
            panel3.Controls.Add(txtTaxPer);
            panel3.Controls.Add(txtFreight);
            panel3.Controls.Add(txtRound);
            panel3.Controls.Add(txtOther);
            panel3.Controls.Add(lblDiscount);
            panel3.Controls.Add(txtTax);
            panel3.Controls.Add(lblTax);
            panel3.ForeColor = Color.Black;
            panel3.Location = new Point(8, 16);
            panel3.Name = "panel3";
            panel3.Size = new Size(980, 551);
            panel3.TabIndex = 1;
            // 
            // txtPayDays
            // 
            txtPayDays.BorderStyle = BorderStyle.FixedSingle;
            txtPayDays.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPayDays.Location = new Point(226, 493);
            txtPayDays.MaxLength = 3;
            txtPayDays.Name = "txtPayDays";
            txtPayDays.Size = new Size(76, 23);
            txtPayDays.TabIndex = 34;
            txtPayDays.TextAlign = HorizontalAlignment.Right;
            txtPayDays.KeyDown += new KeyEventHandler(this.txtPayDays_KeyDown);
            txtPayDays.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = Color.FromArgb(192, 192, 255);
            label12.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label12.ForeColor = Color.Black;
            label12.Location = new Point(155, 497);
            label12.Name = "label12";
            label12.Size = new Size(68, 14);
            label12.TabIndex = 664;
            label12.Text = "Pay. Days";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.BackColor = Color.FromArgb(192, 192, 255);
            label10.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label10.ForeColor = Color.Black;
            label10.Location = new Point(6, 424);
            label10.Name = "label10";
            label10.Size = new Size(57, 14);
            label10.TabIndex = 662;
            label10.Text = "Terms-2";
            // 
            // txtTerms2
            // 
            txtTerms2.BorderStyle = BorderStyle.FixedSingle;
            txtTerms2.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTerms2.Location = new Point(87, 421);
            txtTerms2.MaxLength = 80;
            txtTerms2.Name = "txtTerms2";
            txtTerms2.Size = new Size(408, 23);
            txtTerms2.TabIndex = 29;
            txtTerms2.KeyDown += new KeyEventHandler(this.txtTerms2_KeyDown);
            // 
            // txtExciseTerms
            // 
            txtExciseTerms.BorderStyle = BorderStyle.FixedSingle;
            txtExciseTerms.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtExciseTerms.Location = new Point(359, 493);
            txtExciseTerms.MaxLength = 50;
            txtExciseTerms.Name = "txtExciseTerms";
            txtExciseTerms.Size = new Size(136, 23);
            txtExciseTerms.TabIndex = 35;
            txtExciseTerms.KeyDown += new KeyEventHandler(this.txtExciseTerms_KeyDown);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = Color.FromArgb(192, 192, 255);
            label8.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label8.ForeColor = Color.Black;
            label8.Location = new Point(307, 498);
            label8.Name = "label8";
            label8.Size = new Size(46, 14);
            label8.TabIndex = 660;
            label8.Text = "Excise";
            // 
            // txtValidityTerms
            // 
            txtValidityTerms.BorderStyle = BorderStyle.FixedSingle;
            txtValidityTerms.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtValidityTerms.Location = new Point(96, 493);
            txtValidityTerms.MaxLength = 3;
            txtValidityTerms.Name = "txtValidityTerms";
            txtValidityTerms.Size = new Size(58, 23);
            txtValidityTerms.TabIndex = 33;
            txtValidityTerms.TextAlign = HorizontalAlignment.Right;
            txtValidityTerms.KeyDown += new KeyEventHandler(this.txtValidityTerms_KeyDown);
            txtValidityTerms.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = Color.FromArgb(192, 192, 255);
            label9.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label9.ForeColor = Color.Black;
            label9.Location = new Point(6, 497);
            label9.Name = "label9";
            label9.Size = new Size(92, 14);
            label9.TabIndex = 658;
            label9.Text = "Validity(Days)";
            // 
            // txtDeleveryTerms
            // 
            txtDeleveryTerms.BorderStyle = BorderStyle.FixedSingle;
            txtDeleveryTerms.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDeleveryTerms.Location = new Point(282, 469);
            txtDeleveryTerms.MaxLength = 50;
            txtDeleveryTerms.Name = "txtDeleveryTerms";
            txtDeleveryTerms.Size = new Size(213, 23);
            txtDeleveryTerms.TabIndex = 32;
            txtDeleveryTerms.KeyDown += new KeyEventHandler(this.txtDeleveryTerms_KeyDown);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = Color.FromArgb(192, 192, 255);
            label7.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label7.ForeColor = Color.Black;
            label7.Location = new Point(217, 472);
            label7.Name = "label7";
            label7.Size = new Size(62, 14);
            label7.TabIndex = 656;
            label7.Text = "Delevery";
            // 
            // txtFreightTerms
            // 
            txtFreightTerms.BorderStyle = BorderStyle.FixedSingle;
            txtFreightTerms.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtFreightTerms.Location = new Point(87, 469);
            txtFreightTerms.MaxLength = 50;
            txtFreightTerms.Name = "txtFreightTerms";
            txtFreightTerms.Size = new Size(124, 23);
            txtFreightTerms.TabIndex = 31;
            txtFreightTerms.KeyDown += new KeyEventHandler(this.txtFreightTerms_KeyDown);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = Color.FromArgb(192, 192, 255);
            label5.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.ForeColor = Color.Black;
            label5.Location = new Point(6, 474);
            label5.Name = "label5";
            label5.Size = new Size(51, 14);
            label5.TabIndex = 654;
            label5.Text = "Freight";
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(txtParty);
            panel1.Controls.Add(txtPlace);
            panel1.Controls.Add(lblPlace);
            panel1.Controls.Add(rtbPartyDetails);
            panel1.Controls.Add(lblSONo);
            panel1.Controls.Add(lblParty);
            panel1.Controls.Add(lblPartyAddress);
            panel1.Controls.Add(lblSODate);
            panel1.Controls.Add(lblPODate);
            panel1.Controls.Add(dtpRef);
            panel1.Controls.Add(lblPONo);
            panel1.Controls.Add(dtpQuote);
            panel1.Controls.Add(txtQuoteNo);
            panel1.Controls.Add(txtRefNo);
            panel1.Location = new Point(1, 14);
            panel1.Name = "panel1";
            panel1.Size = new Size(971, 89);
            panel1.TabIndex = 1;
            // 
            // txtParty
            // 
            txtParty.BorderStyle = BorderStyle.FixedSingle;
            txtParty.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtParty.ForeColor = Color.FromArgb(0, 0, 192);
            txtParty.Location = new Point(76, 3);
            txtParty.MaxLength = 80;
            txtParty.Name = "txtParty";
            txtParty.Size = new Size(564, 23);
            txtParty.TabIndex = 2;
            txtParty.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            txtParty.Enter += new System.EventHandler(this.txtParty_Enter);
            txtParty.KeyDown += new KeyEventHandler(this.txtParty_KeyDown);
            txtParty.KeyPress += new KeyPressEventHandler(this.txtParty_KeyPress);
            txtParty.Leave += new System.EventHandler(this.txtParty_Leave);
            // 
            // txtPlace
            // 
            txtPlace.BorderStyle = BorderStyle.FixedSingle;
            txtPlace.Enabled = false;
            txtPlace.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPlace.Location = new Point(710, 3);
            txtPlace.Name = "txtPlace";
            txtPlace.Size = new Size(255, 23);
            txtPlace.TabIndex = 5;
            // 
            // lblPlace
            // 
            lblPlace.AutoSize = true;
            lblPlace.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPlace.Location = new Point(646, 5);
            lblPlace.Name = "lblPlace";
            lblPlace.Size = new Size(43, 16);
            lblPlace.TabIndex = 3;
            lblPlace.Text = "Place";
            // 
            // lblParty
            // 
            lblParty.AutoSize = true;
            lblParty.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblParty.Location = new Point(11, 4);
            lblParty.Name = "lblParty";
            lblParty.Size = new Size(47, 16);
            lblParty.TabIndex = 0;
            lblParty.Text = "Party";
            // 
            // txtWayBill
            // 
            txtWayBill.BorderStyle = BorderStyle.FixedSingle;
            txtWayBill.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtWayBill.Location = new Point(87, 445);
            txtWayBill.MaxLength = 20;
            txtWayBill.Name = "txtWayBill";
            txtWayBill.Size = new Size(408, 23);
            txtWayBill.TabIndex = 30;
            txtWayBill.KeyDown += new KeyEventHandler(this.txtWayBill_KeyDown);
            // 
            // dgv1
            // 
            dgv1.BackgroundColor = Color.White;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(49, 41, 192);
            dataGridViewCellStyle1.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = Color.White;
            dataGridViewCellStyle1.SelectionForeColor = Color.FromArgb(49, 41, 192);
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgv1.ColumnHeadersHeight = 4;
            dgv1.Columns.AddRange(new DataGridViewColumn[] { Sr, Make, Items, UOM, Quantity, Fre, Dis, mr, Rates, Amt, Tax, TaxA, Excise, ExciseA, CompCode, Remark1, Remark2, dgvTaxCode, dgvExcCode, DgvMfgBy });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.Linen;
            dataGridViewCellStyle2.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(109, 98, 210);
            dataGridViewCellStyle2.SelectionForeColor = Color.White;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            dgv1.GridColor = Color.Blue;
            dgv1.Location = new Point(3, 158);
            dgv1.Name = "dgv1";
            dgv1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(109, 98, 210);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(109, 98, 210);
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgv1.RowHeadersWidth = 6;
            dataGridViewCellStyle4.BackColor = Color.Linen;
            dataGridViewCellStyle4.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = Color.White;
            dataGridViewCellStyle4.SelectionForeColor = Color.Blue;
            dgv1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            dgv1.Size = new Size(972, 212);
            dgv1.TabIndex = 26;
            dgv1.CellClick += new DataGridViewCellEventHandler(this.dgv1_CellClick);
            dgv1.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            // 
            // Sr
            // 
            Sr.HeaderText = "Sr";
            Sr.Name = "Sr";
            Sr.ReadOnly = true;
            Sr.Width = 30;
            // 
            // Make
            // 
            Make.HeaderText = "Company";
            Make.Name = "Make";
            Make.ReadOnly = true;
            Make.Width = 140;
            // 
            // Items
            // 
            Items.HeaderText = "Product Description";
            Items.Name = "Items";
            Items.ReadOnly = true;
            Items.Width = 338;
            // 
            // UOM
            // 
            UOM.HeaderText = "Unit";
            UOM.Name = "UOM";
            UOM.ReadOnly = true;
            UOM.Visible = false;
            UOM.Width = 50;
            // 
            // Quantity
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            Quantity.DefaultCellStyle = dataGridViewCellStyle5;
            Quantity.HeaderText = "Quantity";
            Quantity.Name = "Quantity";
            Quantity.ReadOnly = true;
            Quantity.Width = 87;
            // 
            // Fre
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            Fre.DefaultCellStyle = dataGridViewCellStyle6;
            Fre.HeaderText = "Free";
            Fre.Name = "Fre";
            Fre.ReadOnly = true;
            Fre.Width = 57;
            // 
            // Dis
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            Dis.DefaultCellStyle = dataGridViewCellStyle7;
            Dis.HeaderText = "Disc.%";
            Dis.Name = "Dis";
            Dis.ReadOnly = true;
            Dis.Width = 67;
            // 
            // mr
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            mr.DefaultCellStyle = dataGridViewCellStyle8;
            mr.HeaderText = "M.R.P.";
            mr.Name = "mr";
            mr.ReadOnly = true;
            mr.Width = 66;
            // 
            // Rates
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            Rates.DefaultCellStyle = dataGridViewCellStyle9;
            Rates.HeaderText = "Rate";
            Rates.Name = "Rates";
            Rates.ReadOnly = true;
            Rates.Width = 68;
            // 
            // Amt
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = null;
            Amt.DefaultCellStyle = dataGridViewCellStyle10;
            Amt.HeaderText = "Amount";
            Amt.Name = "Amt";
            Amt.ReadOnly = true;
            Amt.Width = 110;
            // 
            // Tax
            // 
            Tax.HeaderText = "Tax %";
            Tax.Name = "Tax";
            Tax.ReadOnly = true;
            // 
            // TaxA
            // 
            TaxA.HeaderText = "Tax Amount";
            TaxA.Name = "TaxA";
            TaxA.ReadOnly = true;
            // 
            // Excise
            // 
            Excise.HeaderText = "Excise %";
            Excise.Name = "Excise";
            Excise.ReadOnly = true;
            // 
            // ExciseA
            // 
            ExciseA.HeaderText = "Excise Amt";
            ExciseA.Name = "ExciseA";
            ExciseA.ReadOnly = true;
            // 
            // CompCode
            // 
            CompCode.HeaderText = "ProdCode";
            CompCode.Name = "CompCode";
            CompCode.ReadOnly = true;
            CompCode.Visible = false;
            // 
            // Remark1
            // 
            Remark1.HeaderText = "Remarks1";
            Remark1.Name = "Remark1";
            Remark1.ReadOnly = true;
            // 
            // Remark2
            // 
            Remark2.HeaderText = "Remarks2";
            Remark2.Name = "Remark2";
            Remark2.ReadOnly = true;
            // 
            // dgvTaxCode
            // 
            dgvTaxCode.HeaderText = "Tax Code";
            dgvTaxCode.Name = "dgvTaxCode";
            dgvTaxCode.ReadOnly = true;
            dgvTaxCode.Visible = false;
            // 
            // dgvExcCode
            // 
            dgvExcCode.HeaderText = "Exc Code";
            dgvExcCode.Name = "dgvExcCode";
            dgvExcCode.ReadOnly = true;
            dgvExcCode.Visible = false;
            // 
            // DgvMfgBy
            // 
            DgvMfgBy.HeaderText = "Mfg By";
            DgvMfgBy.Name = "DgvMfgBy";
            DgvMfgBy.ReadOnly = true;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(192, 192, 255);
            panel2.BorderStyle = BorderStyle.FixedSingle;
            panel2.Controls.Add(cbCompany);
            panel2.Controls.Add(label1);
            panel2.Controls.Add(textBox1);
            panel2.Controls.Add(txtProduct);
            panel2.Controls.Add(lblCompany);
            panel2.Controls.Add(txtDisc);
            panel2.Controls.Add(lblDisc);
            panel2.Controls.Add(txtMRP);
            panel2.Controls.Add(lblMRP);
            panel2.Controls.Add(txtFree);
            panel2.Controls.Add(lblFree);
            panel2.Controls.Add(txtRate);
            panel2.Controls.Add(lblRate);
            panel2.Controls.Add(txtQty);
            panel2.Controls.Add(lblQty);
            panel2.Controls.Add(label6);
            panel2.Controls.Add(lblProduct);
            panel2.Controls.Add(tableLayoutPanel1);
            panel2.ForeColor = Color.Black;
            panel2.Location = new Point(2, 103);
            panel2.Name = "panel2";
            panel2.Size = new Size(972, 55);
            panel2.TabIndex = 10;
            // 
            // cbCompany
            // 
            cbCompany.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbCompany.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbCompany.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCompany.FlatStyle = FlatStyle.System;
            cbCompany.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbCompany.FormattingEnabled = true;
            cbCompany.Location = new Point(-1, 29);
            cbCompany.Name = "cbCompany";
            cbCompany.Size = new Size(177, 22);
            cbCompany.TabIndex = 11;
            cbCompany.Enter += new System.EventHandler(this.cbCompany_Enter);
            cbCompany.KeyPress += new KeyPressEventHandler(this.cbCompany_KeyPress);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.FromArgb(224, 224, 224);
            label1.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(875, 4);
            label1.Name = "label1";
            label1.Size = new Size(73, 18);
            label1.TabIndex = 107;
            label1.Text = "Amount";
            // 
            // textBox1
            // 
            textBox1.BorderStyle = BorderStyle.FixedSingle;
            textBox1.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBox1.Location = new Point(857, 28);
            textBox1.MaxLength = 10;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(114, 23);
            textBox1.TabIndex = 18;
            textBox1.TextAlign = HorizontalAlignment.Right;
            // 
            // txtProduct
            // 
            txtProduct.BorderStyle = BorderStyle.FixedSingle;
            txtProduct.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtProduct.ForeColor = Color.Black;
            txtProduct.Location = new Point(176, 28);
            txtProduct.MaxLength = 80;
            txtProduct.Name = "txtProduct";
            txtProduct.Size = new Size(336, 23);
            txtProduct.TabIndex = 12;
            txtProduct.TextChanged += new System.EventHandler(this.txtProduct_TextChanged);
            txtProduct.Enter += new System.EventHandler(this.txtProduct_Enter);
            txtProduct.KeyDown += new KeyEventHandler(this.txtProduct_KeyDown);
            txtProduct.KeyPress += new KeyPressEventHandler(this.txtProduct_KeyPress);
            txtProduct.Leave += new System.EventHandler(this.txtProduct_Leave);
            // 
            // lblCompany
            // 
            lblCompany.AutoSize = true;
            lblCompany.BackColor = Color.FromArgb(224, 224, 224);
            lblCompany.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCompany.Location = new Point(26, 4);
            lblCompany.Name = "lblCompany";
            lblCompany.Size = new Size(96, 18);
            lblCompany.TabIndex = 104;
            lblCompany.Text = "Comp/Mkt";
            // 
            // txtDisc
            // 
            txtDisc.BorderStyle = BorderStyle.FixedSingle;
            txtDisc.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDisc.Location = new Point(656, 28);
            txtDisc.MaxLength = 5;
            txtDisc.Name = "txtDisc";
            txtDisc.Size = new Size(67, 23);
            txtDisc.TabIndex = 15;
            txtDisc.TextAlign = HorizontalAlignment.Right;
            txtDisc.KeyDown += new KeyEventHandler(this.txtDisc_KeyDown);
            txtDisc.KeyPress += new KeyPressEventHandler(this.txtDisc_KeyPress);
            // 
            // lblDisc
            // 
            lblDisc.AutoSize = true;
            lblDisc.BackColor = Color.FromArgb(224, 224, 224);
            lblDisc.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDisc.Location = new Point(657, 4);
            lblDisc.Name = "lblDisc";
            lblDisc.Size = new Size(65, 18);
            lblDisc.TabIndex = 24;
            lblDisc.Text = "Disc.%";
            // 
            // txtMRP
            // 
            txtMRP.BorderStyle = BorderStyle.FixedSingle;
            txtMRP.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtMRP.Location = new Point(723, 28);
            txtMRP.MaxLength = 6;
            txtMRP.Name = "txtMRP";
            txtMRP.Size = new Size(66, 23);
            txtMRP.TabIndex = 16;
            txtMRP.TextAlign = HorizontalAlignment.Right;
            txtMRP.KeyDown += new KeyEventHandler(this.txtMRP_KeyDown);
            txtMRP.KeyPress += new KeyPressEventHandler(this.txtMRP_KeyPress);
            // 
            // lblMRP
            // 
            lblMRP.AutoSize = true;
            lblMRP.BackColor = Color.FromArgb(224, 224, 224);
            lblMRP.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMRP.Location = new Point(726, 4);
            lblMRP.Name = "lblMRP";
            lblMRP.Size = new Size(60, 18);
            lblMRP.TabIndex = 20;
            lblMRP.Text = "M.R.P.";
            // 
            // txtFree
            // 
            txtFree.BorderStyle = BorderStyle.FixedSingle;
            txtFree.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtFree.Location = new Point(602, 28);
            txtFree.MaxLength = 10;
            txtFree.Name = "txtFree";
            txtFree.Size = new Size(54, 23);
            txtFree.TabIndex = 14;
            txtFree.TextAlign = HorizontalAlignment.Right;
            txtFree.KeyDown += new KeyEventHandler(this.txtFree_KeyDown);
            txtFree.KeyPress += new KeyPressEventHandler(this.txtFree_KeyPress);
            // 
            // lblFree
            // 
            lblFree.AutoSize = true;
            lblFree.BackColor = Color.FromArgb(224, 224, 224);
            lblFree.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFree.Location = new Point(606, 5);
            lblFree.Name = "lblFree";
            lblFree.Size = new Size(44, 18);
            lblFree.TabIndex = 17;
            lblFree.Text = "Deal";
            // 
            // txtRate
            // 
            txtRate.BorderStyle = BorderStyle.FixedSingle;
            txtRate.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtRate.Location = new Point(789, 28);
            txtRate.MaxLength = 10;
            txtRate.Name = "txtRate";
            txtRate.Size = new Size(68, 23);
            txtRate.TabIndex = 17;
            txtRate.TextAlign = HorizontalAlignment.Right;
            txtRate.KeyDown += new KeyEventHandler(this.txtRate_KeyDown);
            txtRate.KeyPress += new KeyPressEventHandler(this.txtRate_KeyPress);
            txtRate.Leave += new System.EventHandler(this.txtRate_Leave);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = Color.FromArgb(224, 224, 224);
            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel1.ColumnCount = 8;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 176F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 334F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 89F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 53F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 66F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 66F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 67F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 143F));
            tableLayoutPanel1.Location = new Point(-1, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(972, 27);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // btnItemRemarks
            // 
            btnItemRemarks.BackColor = SystemColors.GradientActiveCaption;
            btnItemRemarks.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnItemRemarks.Location = new Point(1015, 135);
            btnItemRemarks.Name = "btnItemRemarks";
            btnItemRemarks.Size = new Size(35, 25);
            btnItemRemarks.TabIndex = 50;
            btnItemRemarks.Text = "∙∙∙";
            btnItemRemarks.UseVisualStyleBackColor = false;
            // 
            // btnDel
            // 
            btnDel.BackColor = Color.FromArgb(0, 0, 192);
            btnDel.FlatStyle = FlatStyle.Flat;
            btnDel.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDel.Location = new Point(1114, 135);
            btnDel.Name = "btnDel";
            btnDel.Size = new Size(39, 25);
            btnDel.TabIndex = 52;
            btnDel.Text = "Del";
            btnDel.UseVisualStyleBackColor = false;
            // 
            // btnAdd
            // 
            btnAdd.BackColor = Color.FromArgb(0, 0, 192);
            btnAdd.FlatStyle = FlatStyle.Flat;
            btnAdd.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAdd.Location = new Point(1056, 135);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(39, 25);
            btnAdd.TabIndex = 51;
            btnAdd.Text = "Add";
            btnAdd.UseVisualStyleBackColor = false;
            // 
            // lblPackSize
            // 
            lblPackSize.AutoSize = true;
            lblPackSize.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPackSize.Location = new Point(1055, 100);
            lblPackSize.Name = "lblPackSize";
            lblPackSize.Size = new Size(66, 14);
            lblPackSize.TabIndex = 364;
            lblPackSize.Text = "Pack Size";
            // 
            // txtUnit
            // 
            txtUnit.BorderStyle = BorderStyle.FixedSingle;
            txtUnit.Enabled = false;
            txtUnit.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtUnit.Location = new Point(1062, 62);
            txtUnit.Name = "txtUnit";
            txtUnit.Size = new Size(62, 23);
            txtUnit.TabIndex = 49;
            // 
            // lblUnit
            // 
            lblUnit.AutoSize = true;
            lblUnit.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUnit.Location = new Point(1018, 66);
            lblUnit.Name = "lblUnit";
            lblUnit.Size = new Size(32, 14);
            lblUnit.TabIndex = 362;
            lblUnit.Text = "Unit";
            // 
            // dgvList
            // 
            dgvList.AllowUserToAddRows = false;
            dgvList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle11.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle11.ForeColor = Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle11.SelectionForeColor = Color.Black;
            dgvList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            dgvList.BackgroundColor = Color.WhiteSmoke;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = Color.FromArgb(49, 41, 192);
            dataGridViewCellStyle12.Font = new Font("Book Antiqua", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle12.ForeColor = Color.White;
            dataGridViewCellStyle12.SelectionBackColor = Color.White;
            dataGridViewCellStyle12.SelectionForeColor = Color.FromArgb(49, 41, 192);
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
            dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            dgvList.ColumnHeadersHeight = 25;
            dgvList.GridColor = SystemColors.ControlDarkDark;
            dgvList.Location = new Point(10, 539);
            dgvList.Name = "dgvList";
            dgvList.ReadOnly = true;
            dgvList.RowHeadersWidth = 10;
            dataGridViewCellStyle13.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle13.ForeColor = Color.Black;
            dataGridViewCellStyle13.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle13.SelectionForeColor = Color.Black;
            dgvList.RowsDefaultCellStyle = dataGridViewCellStyle13;
            dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvList.Size = new Size(972, 24);
            dgvList.TabIndex = 655;
            dgvList.CellContentClick += new DataGridViewCellEventHandler(this.dgvList_CellContentClick);
            dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            dgvList.CurrentCellChanged += new System.EventHandler(this.dgvList_CurrentCellChanged);
            dgvList.KeyPress += new KeyPressEventHandler(this.dgvList_KeyPress);
            // 
            // txtSno
            // 
            txtSno.Location = new Point(1003, 41);
            txtSno.Name = "txtSno";
            txtSno.ReadOnly = true;
            txtSno.Size = new Size(92, 20);
            txtSno.TabIndex = 48;
            // 
            // pnlLedger
            // 
            pnlLedger.BackColor = Color.FromArgb(128, 128, 255);
            pnlLedger.Controls.Add(dgvPartyDetails);
            pnlLedger.Controls.Add(label2);
            pnlLedger.Controls.Add(label3);
            pnlLedger.Controls.Add(label4);
            pnlLedger.Controls.Add(lblLedgTin);
            pnlLedger.Controls.Add(lblLedgMobile);
            pnlLedger.Controls.Add(lblLedgAddress);
            pnlLedger.Location = new Point(85, 56);
            pnlLedger.Name = "pnlLedger";
            pnlLedger.Size = new Size(46, 45);
            pnlLedger.TabIndex = 3;
            // 
            // dgvPartyDetails
            // 
            dgvPartyDetails.AllowUserToAddRows = false;
            dgvPartyDetails.AllowUserToDeleteRows = false;
            dataGridViewCellStyle14.BackColor = Color.White;
            dataGridViewCellStyle14.ForeColor = Color.Black;
            dataGridViewCellStyle14.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle14.SelectionForeColor = Color.Black;
            dgvPartyDetails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle14;
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = SystemColors.Control;
            dataGridViewCellStyle15.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle15.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = DataGridViewTriState.True;
            dgvPartyDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            dgvPartyDetails.ColumnHeadersHeight = 25;
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = Color.White;
            dataGridViewCellStyle16.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle16.ForeColor = Color.White;
            dataGridViewCellStyle16.SelectionBackColor = Color.Black;
            dataGridViewCellStyle16.SelectionForeColor = Color.White;
            dataGridViewCellStyle16.WrapMode = DataGridViewTriState.False;
            dgvPartyDetails.DefaultCellStyle = dataGridViewCellStyle16;
            dgvPartyDetails.Location = new Point(3, 3);
            dgvPartyDetails.Name = "dgvPartyDetails";
            dgvPartyDetails.ReadOnly = true;
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = SystemColors.Control;
            dataGridViewCellStyle17.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle17.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = DataGridViewTriState.True;
            dgvPartyDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
            dgvPartyDetails.RowHeadersWidth = 10;
            dataGridViewCellStyle18.BackColor = Color.White;
            dataGridViewCellStyle18.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle18.ForeColor = Color.Black;
            dataGridViewCellStyle18.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle18.SelectionForeColor = Color.Black;
            dgvPartyDetails.RowsDefaultCellStyle = dataGridViewCellStyle18;
            dgvPartyDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPartyDetails.Size = new Size(32, 35);
            dgvPartyDetails.TabIndex = 4;
            dgvPartyDetails.RowEnter += new DataGridViewCellEventHandler(this.dgvPartyDetails_RowEnter);
            dgvPartyDetails.KeyDown += new KeyEventHandler(this.dgvPartyDetails_KeyDown);
            dgvPartyDetails.KeyPress += new KeyPressEventHandler(this.dgvPartyDetails_KeyPress);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.FromArgb(128, 128, 255);
            label2.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(8, 394);
            label2.Name = "label2";
            label2.Size = new Size(77, 18);
            label2.TabIndex = 2;
            label2.Text = "Tin No.  :";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.FromArgb(128, 128, 255);
            label3.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.Black;
            label3.Location = new Point(8, 372);
            label3.Name = "label3";
            label3.Size = new Size(77, 18);
            label3.TabIndex = 1;
            label3.Text = "Mobile   :";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = Color.FromArgb(128, 128, 255);
            label4.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.ForeColor = Color.Black;
            label4.Location = new Point(8, 351);
            label4.Name = "label4";
            label4.Size = new Size(79, 18);
            label4.TabIndex = 364;
            label4.Text = "Address :";
            // 
            // lblLedgTin
            // 
            lblLedgTin.AutoSize = true;
            lblLedgTin.BackColor = Color.FromArgb(128, 128, 255);
            lblLedgTin.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLedgTin.ForeColor = Color.Black;
            lblLedgTin.Location = new Point(105, 394);
            lblLedgTin.Name = "lblLedgTin";
            lblLedgTin.Size = new Size(29, 18);
            lblLedgTin.TabIndex = 363;
            lblLedgTin.Text = "Tin";
            // 
            // lblLedgMobile
            // 
            lblLedgMobile.AutoSize = true;
            lblLedgMobile.BackColor = Color.FromArgb(128, 128, 255);
            lblLedgMobile.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLedgMobile.ForeColor = Color.Black;
            lblLedgMobile.Location = new Point(105, 372);
            lblLedgMobile.Name = "lblLedgMobile";
            lblLedgMobile.Size = new Size(55, 18);
            lblLedgMobile.TabIndex = 362;
            lblLedgMobile.Text = "Mobile";
            // 
            // lblLedgAddress
            // 
            lblLedgAddress.AutoSize = true;
            lblLedgAddress.BackColor = Color.FromArgb(128, 128, 255);
            lblLedgAddress.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLedgAddress.ForeColor = Color.Black;
            lblLedgAddress.Location = new Point(105, 351);
            lblLedgAddress.Name = "lblLedgAddress";
            lblLedgAddress.Size = new Size(67, 18);
            lblLedgAddress.TabIndex = 0;
            lblLedgAddress.Text = "Address";
            // 
            // dgvProductDetails
            // 
            dgvProductDetails.AllowUserToAddRows = false;
            dgvProductDetails.AllowUserToDeleteRows = false;
            dataGridViewCellStyle19.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle19.ForeColor = Color.Black;
            dataGridViewCellStyle19.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle19.SelectionForeColor = Color.Black;
            dgvProductDetails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle19;
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = Color.FromArgb(49, 41, 192);
            dataGridViewCellStyle20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle20.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = DataGridViewTriState.True;
            dgvProductDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle20;
            dgvProductDetails.ColumnHeadersHeight = 25;
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle21.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle21.ForeColor = Color.White;
            dataGridViewCellStyle21.SelectionBackColor = Color.Black;
            dataGridViewCellStyle21.SelectionForeColor = Color.White;
            dataGridViewCellStyle21.WrapMode = DataGridViewTriState.False;
            dgvProductDetails.DefaultCellStyle = dataGridViewCellStyle21;
            dgvProductDetails.GridColor = Color.White;
            dgvProductDetails.Location = new Point(9, 167);
            dgvProductDetails.Name = "dgvProductDetails";
            dgvProductDetails.ReadOnly = true;
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = SystemColors.ActiveCaptionText;
            dataGridViewCellStyle22.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle22.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = DataGridViewTriState.True;
            dgvProductDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle22;
            dgvProductDetails.RowHeadersWidth = 10;
            dataGridViewCellStyle23.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle23.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle23.ForeColor = Color.Black;
            dataGridViewCellStyle23.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle23.SelectionForeColor = Color.Black;
            dgvProductDetails.RowsDefaultCellStyle = dataGridViewCellStyle23;
            dgvProductDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvProductDetails.Size = new Size(14, 258);
            dgvProductDetails.TabIndex = 657;
            dgvProductDetails.RowEnter += new DataGridViewCellEventHandler(this.dgvProductDetails_RowEnter);
            dgvProductDetails.KeyDown += new KeyEventHandler(this.dgvProductDetails_KeyDown);
            dgvProductDetails.KeyPress += new KeyPressEventHandler(this.dgvProductDetails_KeyPress);
            // 
            // dgvLastTranDetails
            // 
            dgvLastTranDetails.AllowUserToAddRows = false;
            dgvLastTranDetails.AllowUserToDeleteRows = false;
            dataGridViewCellStyle24.BackColor = Color.White;
            dataGridViewCellStyle24.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle24.ForeColor = Color.Black;
            dataGridViewCellStyle24.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle24.SelectionForeColor = Color.Black;
            dgvLastTranDetails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle24;
            dgvLastTranDetails.BackgroundColor = Color.WhiteSmoke;
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = Color.FromArgb(49, 41, 192);
            dataGridViewCellStyle25.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle25.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = DataGridViewTriState.True;
            dgvLastTranDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            dgvLastTranDetails.ColumnHeadersHeight = 25;
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = Color.White;
            dataGridViewCellStyle26.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle26.ForeColor = Color.White;
            dataGridViewCellStyle26.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = Color.White;
            dataGridViewCellStyle26.WrapMode = DataGridViewTriState.False;
            dgvLastTranDetails.DefaultCellStyle = dataGridViewCellStyle26;
            dgvLastTranDetails.Location = new Point(9, 389);
            dgvLastTranDetails.Name = "dgvLastTranDetails";
            dgvLastTranDetails.ReadOnly = true;
            dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = SystemColors.ActiveCaptionText;
            dataGridViewCellStyle27.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle27.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = DataGridViewTriState.True;
            dgvLastTranDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            dgvLastTranDetails.RowHeadersWidth = 10;
            dataGridViewCellStyle28.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle28.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle28.ForeColor = Color.Black;
            dataGridViewCellStyle28.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle28.SelectionForeColor = Color.Black;
            dgvLastTranDetails.RowsDefaultCellStyle = dataGridViewCellStyle28;
            dgvLastTranDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvLastTranDetails.Size = new Size(14, 176);
            dgvLastTranDetails.TabIndex = 658;
            // 
            // panelPrint
            // 
            panelPrint.BackColor = Color.FromArgb(192, 192, 255);
            panelPrint.BorderStyle = BorderStyle.FixedSingle;
            panelPrint.Controls.Add(btnClosePnlPrint);
            panelPrint.Controls.Add(label13);
            panelPrint.Controls.Add(cbPrintFormat);
            panelPrint.Controls.Add(label11);
            panelPrint.Location = new Point(330, 29);
            panelPrint.Name = "panelPrint";
            panelPrint.Size = new Size(337, 95);
            panelPrint.TabIndex = 730;
            panelPrint.Visible = false;
            // 
            // btnClosePnlPrint
            // 
            btnClosePnlPrint.BackColor = Color.Firebrick;
            btnClosePnlPrint.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnClosePnlPrint.Location = new Point(298, -2);
            btnClosePnlPrint.Name = "btnClosePnlPrint";
            btnClosePnlPrint.Size = new Size(38, 28);
            btnClosePnlPrint.TabIndex = 327;
            btnClosePnlPrint.Text = "X";
            btnClosePnlPrint.UseVisualStyleBackColor = false;
            btnClosePnlPrint.Click += new System.EventHandler(this.btnClosePnlPrint_Click);
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = Color.FromArgb(192, 192, 255);
            label13.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label13.ForeColor = Color.Black;
            label13.Location = new Point(4, 69);
            label13.Name = "label13";
            label13.Size = new Size(285, 16);
            label13.TabIndex = 326;
            label13.Text = "After Selection of Format Press Enter Key";
            // 
            // cbPrintFormat
            // 
            cbPrintFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPrintFormat.FlatStyle = FlatStyle.Flat;
            cbPrintFormat.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cbPrintFormat.ForeColor = Color.FromArgb(0, 0, 192);
            cbPrintFormat.FormattingEnabled = true;
            cbPrintFormat.Items.AddRange(new object[] { "01", "02", "Single", "Single (Preview)", "Create Pdf" });
            cbPrintFormat.Location = new Point(36, 37);
            cbPrintFormat.Name = "cbPrintFormat";
            cbPrintFormat.Size = new Size(202, 22);
            cbPrintFormat.TabIndex = 325;
            cbPrintFormat.KeyPress += new KeyPressEventHandler(this.cbPrintFormat_KeyPress);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = Color.FromArgb(192, 192, 255);
            label11.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label11.ForeColor = Color.Black;
            label11.Location = new Point(33, 10);
            label11.Name = "label11";
            label11.Size = new Size(188, 16);
            label11.TabIndex = 321;
            label11.Text = "Choose Your Print Format ?";
            // 
            // printDialog1
            // 
            printDialog1.UseEXDialog = true;
            // 
            // frmQuoteSale
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(49, 41, 192);
            ClientSize = new Size(996, 573);
            Controls.Add(panelPrint);
            Controls.Add(dgvList);
            Controls.Add(dgvLastTranDetails);
            Controls.Add(dgvProductDetails);
            Controls.Add(pnlLedger);
            Controls.Add(btnItemRemarks);
            Controls.Add(txtSno);
            Controls.Add(btnDel);
            Controls.Add(btnAdd);
            Controls.Add(lblPackSize);
            Controls.Add(txtUnit);
            Controls.Add(lblUnit);
            Controls.Add(lblHeader);
            Controls.Add(panel3);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmQuoteSale";
            Text = "frmQuoteSale";
            Load += new System.EventHandler(this.frmQuoteSale_Load);
            pnlProductDetails.ResumeLayout(false);
            pnlProductDetails.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)dgv1).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)dgvList).EndInit();
            pnlLedger.ResumeLayout(false);
            pnlLedger.PerformLayout();
            ((ISupportInitialize)dgvPartyDetails).EndInit();
            ((ISupportInitialize)dgvProductDetails).EndInit();
            ((ISupportInitialize)dgvLastTranDetails).EndInit();
            panelPrint.ResumeLayout(false);
            panelPrint.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
