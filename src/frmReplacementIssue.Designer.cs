using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmReplacementIssue : System.Windows.Forms.Form, ICommon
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

        /// <summary>Creates, names and lays out the controls the screen's code uses; wires their handlers.</summary>
        private void InitializeComponent()
        {
            this.lblInwardNo = new Label();
            this.txtRepNo = new System.Windows.Forms.TextBox();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.lblInwardDate = new Label();
            this.dtpRep = new DateTimePicker();
            this.lblTaxType = new Label();
            this.cbType = new ComboBox();
            this.chbAgOrder = new CheckBox();
            this.lblInvoiceNo = new Label();
            this.txtBillNo = new System.Windows.Forms.TextBox();
            this.lblInvoiceDate = new Label();
            this.dtpBill = new DateTimePicker();
            this.lblPartyName = new Label();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.lblPartyAddress = new Label();
            this.rtbPartyDetails = new RichTextBox();
            this.btnBillDetails = new Button();
            this.dgv1 = new DataGridView();
            this.lblProductRemarkFromPur = new Label();
            this.lblRemarks = new Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblTotalQty = new Label();
            this.txtTotalQty = new System.Windows.Forms.TextBox();
            this.lblTotalAmount = new Label();
            this.txtTotalAmount = new System.Windows.Forms.TextBox();
            this.lblDiscount = new Label();
            this.txtDiscountPer = new System.Windows.Forms.TextBox();
            this.txtDiscountBill = new System.Windows.Forms.TextBox();
            this.lblExcise = new Label();
            this.cbExcise = new ComboBox();
            this.txtExcisePer = new System.Windows.Forms.TextBox();
            this.txtExcise = new System.Windows.Forms.TextBox();
            this.lblTax = new Label();
            this.cbTax = new ComboBox();
            this.txtTaxPer = new System.Windows.Forms.TextBox();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.lblFreight = new Label();
            this.cbFreight = new ComboBox();
            this.txtFreight = new System.Windows.Forms.TextBox();
            this.lblOther = new Label();
            this.cbOther = new ComboBox();
            this.txtOther = new System.Windows.Forms.TextBox();
            this.lblMisc = new Label();
            this.cbMisc = new ComboBox();
            this.txtMisc = new System.Windows.Forms.TextBox();
            this.lblRound = new Label();
            this.txtRound = new System.Windows.Forms.TextBox();
            this.lblGrand = new Label();
            this.txtGrand = new System.Windows.Forms.TextBox();
            this.pnlCashDetail = new Panel();
            this.lblPatient = new Label();
            this.txtCashParty = new System.Windows.Forms.TextBox();
            this.lblAddress = new Label();
            this.txtCashAddress = new System.Windows.Forms.TextBox();
            this.lblMobile = new Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.lblDoctor = new Label();
            this.cbDoctor = new ComboBox();
            this.pnlBillDetails = new Panel();
            this.lblOrderNo = new Label();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.lblOrderDate = new Label();
            this.dtpOrderDate = new DateTimePicker();
            this.lblChallanNo = new Label();
            this.txtChallanNo = new System.Windows.Forms.TextBox();
            this.lblChallanDate = new Label();
            this.dtpChallanDate = new DateTimePicker();
            this.lblTransporter = new Label();
            this.cbTransporter = new ComboBox();
            this.lblWayBill = new Label();
            this.txtWayBill = new System.Windows.Forms.TextBox();
            this.lblCase = new Label();
            this.txtCase = new System.Windows.Forms.TextBox();
            this.lblWeight = new Label();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.lblLRNo = new Label();
            this.txtLRNo = new System.Windows.Forms.TextBox();
            this.lblLRDate = new Label();
            this.dtpLRDate = new DateTimePicker();
            this.pnlStoreSelection = new Panel();
            this.lblStoreSelect = new Label();
            this.cbStoreSelection = new ComboBox();
            this.pnlProductDetails = new Panel();
            this.label10 = new Label();
            this.txtSnoPnl = new System.Windows.Forms.TextBox();
            this.label6 = new Label();
            this.txtAgainstProduct = new System.Windows.Forms.TextBox();
            this.label7 = new Label();
            this.txtAgainstBatchNo = new System.Windows.Forms.TextBox();
            this.label12 = new Label();
            this.cbCompany = new ComboBox();
            this.label4 = new Label();
            this.txtProduct = new System.Windows.Forms.TextBox();
            this.txtPackSize = new System.Windows.Forms.TextBox();
            this.label8 = new Label();
            this.txtBatchNo = new System.Windows.Forms.TextBox();
            this.txtMfg = new System.Windows.Forms.TextBox();
            this.txtExp = new System.Windows.Forms.TextBox();
            this.label9 = new Label();
            this.txtRemarksPnl = new System.Windows.Forms.TextBox();
            this.dgvProductDetails = new DataGridView();
            this.dgvBatchDetails = new DataGridView();
            this.pnlLedger = new Panel();
            this.label5 = new Label();
            this.dgvPartyDetails = new DataGridView();
            this.label1 = new Label();
            this.lblLedgAddress = new Label();
            this.label2 = new Label();
            this.lblLedgMobile = new Label();
            this.label3 = new Label();
            this.lblLedgTin = new Label();
            this.dgvList = new DataGridView();
            this.panelPrint = new Panel();
            this.label11 = new Label();
            this.label13 = new Label();
            this.cbPrintFormat = new ComboBox();
            this.btnClosePnlPrint = new Button();
            this.printDialog1 = new PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.DcSr = new DataGridViewTextBoxColumn();
            this.DcCompany = new DataGridViewTextBoxColumn();
            this.DcProduct = new DataGridViewTextBoxColumn();
            this.DcBatch = new DataGridViewTextBoxColumn();
            this.DcMfg = new DataGridViewTextBoxColumn();
            this.DcExp = new DataGridViewTextBoxColumn();
            this.DcQty = new DataGridViewTextBoxColumn();
            this.DcProdCode = new DataGridViewTextBoxColumn();
            this.ProductSelect = new DataGridViewComboBoxColumn();
            this.BatchSelect = new DataGridViewComboBoxColumn();
            this.DcMfgSelect = new DataGridViewTextBoxColumn();
            this.DcExpSelect = new DataGridViewTextBoxColumn();
            this.DcProdCodeSelect = new DataGridViewTextBoxColumn();
            this.DcRemarks = new DataGridViewTextBoxColumn();
            this.DcAdd = new DataGridViewButtonColumn();
            this.DcAgRepNo = new DataGridViewTextBoxColumn();
            this.DcSameBack = new DataGridViewCheckBoxColumn();
            this.DcRemark1FromRecv = new DataGridViewTextBoxColumn();
            this.DcRemark2FromRecv = new DataGridViewTextBoxColumn();
            this.DcDateOfSaleFromRecv = new DataGridViewTextBoxColumn();
            this.SuspendLayout();
            // lblInwardNo
            this.lblInwardNo.Name = "lblInwardNo";
            this.lblInwardNo.Location = new System.Drawing.Point(10, 10);
            this.lblInwardNo.Size = new System.Drawing.Size(70, 20);
            this.lblInwardNo.Text = "Rep. No.";
            this.Controls.Add(this.lblInwardNo);
            // txtRepNo
            this.txtRepNo.Name = "txtRepNo";
            this.txtRepNo.Location = new System.Drawing.Point(85, 8);
            this.txtRepNo.Size = new System.Drawing.Size(110, 20);
            this.Controls.Add(this.txtRepNo);
            // txtSno
            this.txtSno.Name = "txtSno";
            this.txtSno.Location = new System.Drawing.Point(200, 8);
            this.txtSno.Size = new System.Drawing.Size(40, 20);
            this.txtSno.Visible = false;
            this.Controls.Add(this.txtSno);
            // lblInwardDate
            this.lblInwardDate.Name = "lblInwardDate";
            this.lblInwardDate.Location = new System.Drawing.Point(250, 10);
            this.lblInwardDate.Size = new System.Drawing.Size(60, 20);
            this.lblInwardDate.Text = "Date";
            this.Controls.Add(this.lblInwardDate);
            // dtpRep
            this.dtpRep.Name = "dtpRep";
            this.dtpRep.Location = new System.Drawing.Point(315, 8);
            this.dtpRep.Size = new System.Drawing.Size(110, 20);
            this.dtpRep.Format = DateTimePickerFormat.Custom;
            this.dtpRep.CustomFormat = "dd/MM/yyyy";
            this.Controls.Add(this.dtpRep);
            // lblTaxType
            this.lblTaxType.Name = "lblTaxType";
            this.lblTaxType.Location = new System.Drawing.Point(435, 10);
            this.lblTaxType.Size = new System.Drawing.Size(40, 20);
            this.lblTaxType.Text = "Type";
            this.Controls.Add(this.lblTaxType);
            // cbType
            this.cbType.Name = "cbType";
            this.cbType.Location = new System.Drawing.Point(480, 8);
            this.cbType.Size = new System.Drawing.Size(100, 21);
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.Items.AddRange(new object[] { "Customer", "Dealer" });
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            this.Controls.Add(this.cbType);
            // chbAgOrder
            this.chbAgOrder.Name = "chbAgOrder";
            this.chbAgOrder.Location = new System.Drawing.Point(590, 8);
            this.chbAgOrder.Size = new System.Drawing.Size(100, 20);
            this.chbAgOrder.Text = "Ag. Order";
            this.Controls.Add(this.chbAgOrder);
            // lblInvoiceNo
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Location = new System.Drawing.Point(700, 10);
            this.lblInvoiceNo.Size = new System.Drawing.Size(60, 20);
            this.lblInvoiceNo.Text = "Bill No.";
            this.Controls.Add(this.lblInvoiceNo);
            // txtBillNo
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Location = new System.Drawing.Point(765, 8);
            this.txtBillNo.Size = new System.Drawing.Size(100, 20);
            this.Controls.Add(this.txtBillNo);
            // lblInvoiceDate
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.Location = new System.Drawing.Point(870, 10);
            this.lblInvoiceDate.Size = new System.Drawing.Size(60, 20);
            this.lblInvoiceDate.Text = "Bill Date";
            this.Controls.Add(this.lblInvoiceDate);
            // dtpBill
            this.dtpBill.Name = "dtpBill";
            this.dtpBill.Location = new System.Drawing.Point(935, 8);
            this.dtpBill.Size = new System.Drawing.Size(100, 20);
            this.dtpBill.Format = DateTimePickerFormat.Custom;
            this.dtpBill.CustomFormat = "dd/MM/yyyy";
            this.Controls.Add(this.dtpBill);
            // lblPartyName
            this.lblPartyName.Name = "lblPartyName";
            this.lblPartyName.Location = new System.Drawing.Point(10, 36);
            this.lblPartyName.Size = new System.Drawing.Size(70, 20);
            this.lblPartyName.Text = "Party";
            this.Controls.Add(this.lblPartyName);
            // txtParty
            this.txtParty.Name = "txtParty";
            this.txtParty.Location = new System.Drawing.Point(85, 34);
            this.txtParty.Size = new System.Drawing.Size(350, 20);
            this.txtParty.Leave += new System.EventHandler(this.txtParty_Leave);
            this.txtParty.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.txtParty.Enter += new System.EventHandler(this.txtParty_Enter);
            this.txtParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParty_KeyDown);
            this.txtParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParty_KeyPress);
            this.Controls.Add(this.txtParty);
            // lblPartyAddress
            this.lblPartyAddress.Name = "lblPartyAddress";
            this.lblPartyAddress.Location = new System.Drawing.Point(445, 36);
            this.lblPartyAddress.Size = new System.Drawing.Size(60, 20);
            this.lblPartyAddress.Text = "Address";
            this.Controls.Add(this.lblPartyAddress);
            // rtbPartyDetails
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.Location = new System.Drawing.Point(510, 32);
            this.rtbPartyDetails.Size = new System.Drawing.Size(300, 40);
            this.Controls.Add(this.rtbPartyDetails);
            // btnBillDetails
            this.btnBillDetails.Name = "btnBillDetails";
            this.btnBillDetails.Location = new System.Drawing.Point(820, 34);
            this.btnBillDetails.Size = new System.Drawing.Size(100, 23);
            this.btnBillDetails.Text = "Bill Details";
            this.btnBillDetails.Click += new System.EventHandler(this.btnBillDetails_Click);
            this.Controls.Add(this.btnBillDetails);
            // dgv1
            this.dgv1.Name = "dgv1";
            this.dgv1.Location = new System.Drawing.Point(10, 80);
            this.dgv1.Size = new System.Drawing.Size(1030, 300);
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellEnter);
            this.DcSr.Name = "DcSr";
            this.DcSr.HeaderText = "S.No.";
            this.DcCompany.Name = "DcCompany";
            this.DcCompany.HeaderText = "Company";
            this.DcProduct.Name = "DcProduct";
            this.DcProduct.HeaderText = "Product Received";
            this.DcBatch.Name = "DcBatch";
            this.DcBatch.HeaderText = "Batch";
            this.DcMfg.Name = "DcMfg";
            this.DcMfg.HeaderText = "Mfg.";
            this.DcExp.Name = "DcExp";
            this.DcExp.HeaderText = "Exp.";
            this.DcQty.Name = "DcQty";
            this.DcQty.HeaderText = "Qty.";
            this.DcProdCode.Name = "DcProdCode";
            this.DcProdCode.HeaderText = "Product Code";
            this.ProductSelect.Name = "ProductSelect";
            this.ProductSelect.HeaderText = "Product Issued";
            this.BatchSelect.Name = "BatchSelect";
            this.BatchSelect.HeaderText = "Batch Issued";
            this.DcMfgSelect.Name = "DcMfgSelect";
            this.DcMfgSelect.HeaderText = "Mfg.";
            this.DcExpSelect.Name = "DcExpSelect";
            this.DcExpSelect.HeaderText = "Exp.";
            this.DcProdCodeSelect.Name = "DcProdCodeSelect";
            this.DcProdCodeSelect.HeaderText = "Issued Code";
            this.DcRemarks.Name = "DcRemarks";
            this.DcRemarks.HeaderText = "Remarks";
            this.DcAdd.Name = "DcAdd";
            this.DcAdd.HeaderText = "Add";
            this.DcAgRepNo.Name = "DcAgRepNo";
            this.DcAgRepNo.HeaderText = "Inward No.";
            this.DcSameBack.Name = "DcSameBack";
            this.DcSameBack.HeaderText = "Same Back";
            this.DcRemark1FromRecv.Name = "DcRemark1FromRecv";
            this.DcRemark1FromRecv.HeaderText = "Remark 1";
            this.DcRemark2FromRecv.Name = "DcRemark2FromRecv";
            this.DcRemark2FromRecv.HeaderText = "Remark 2";
            this.DcDateOfSaleFromRecv.Name = "DcDateOfSaleFromRecv";
            this.DcDateOfSaleFromRecv.HeaderText = "Date of Sale";
            this.dgv1.Columns.AddRange(new DataGridViewColumn[] { this.DcSr, this.DcCompany, this.DcProduct, this.DcBatch, this.DcMfg, this.DcExp, this.DcQty, this.DcProdCode, this.ProductSelect, this.BatchSelect, this.DcMfgSelect, this.DcExpSelect, this.DcProdCodeSelect, this.DcRemarks, this.DcAdd, this.DcAgRepNo, this.DcSameBack, this.DcRemark1FromRecv, this.DcRemark2FromRecv, this.DcDateOfSaleFromRecv });
            this.Controls.Add(this.dgv1);
            // lblProductRemarkFromPur
            this.lblProductRemarkFromPur.Name = "lblProductRemarkFromPur";
            this.lblProductRemarkFromPur.Location = new System.Drawing.Point(10, 382);
            this.lblProductRemarkFromPur.Size = new System.Drawing.Size(600, 20);
            this.lblProductRemarkFromPur.Text = "";
            this.Controls.Add(this.lblProductRemarkFromPur);
            // lblRemarks
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Location = new System.Drawing.Point(10, 406);
            this.lblRemarks.Size = new System.Drawing.Size(70, 20);
            this.lblRemarks.Text = "Remarks";
            this.Controls.Add(this.lblRemarks);
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Location = new System.Drawing.Point(85, 404);
            this.txtRemarks.Size = new System.Drawing.Size(300, 20);
            this.txtRemarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemarks_KeyPress);
            this.Controls.Add(this.txtRemarks);
            // lblTotalQty
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.Location = new System.Drawing.Point(10, 430);
            this.lblTotalQty.Size = new System.Drawing.Size(70, 20);
            this.lblTotalQty.Text = "Total Qty.";
            this.Controls.Add(this.lblTotalQty);
            // txtTotalQty
            this.txtTotalQty.Name = "txtTotalQty";
            this.txtTotalQty.Location = new System.Drawing.Point(85, 428);
            this.txtTotalQty.Size = new System.Drawing.Size(80, 20);
            this.Controls.Add(this.txtTotalQty);
            // lblTotalAmount
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Location = new System.Drawing.Point(640, 406);
            this.lblTotalAmount.Size = new System.Drawing.Size(100, 20);
            this.lblTotalAmount.Text = "Total Amount";
            this.Controls.Add(this.lblTotalAmount);
            // txtTotalAmount
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Location = new System.Drawing.Point(930, 404);
            this.txtTotalAmount.Size = new System.Drawing.Size(110, 20);
            this.Controls.Add(this.txtTotalAmount);
            // lblDiscount
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Location = new System.Drawing.Point(640, 430);
            this.lblDiscount.Size = new System.Drawing.Size(100, 20);
            this.lblDiscount.Text = "Discount %";
            this.Controls.Add(this.lblDiscount);
            // txtDiscountPer
            this.txtDiscountPer.Name = "txtDiscountPer";
            this.txtDiscountPer.Location = new System.Drawing.Point(745, 428);
            this.txtDiscountPer.Size = new System.Drawing.Size(60, 20);
            this.Controls.Add(this.txtDiscountPer);
            // txtDiscountBill
            this.txtDiscountBill.Name = "txtDiscountBill";
            this.txtDiscountBill.Location = new System.Drawing.Point(930, 428);
            this.txtDiscountBill.Size = new System.Drawing.Size(110, 20);
            this.Controls.Add(this.txtDiscountBill);
            // lblExcise
            this.lblExcise.Name = "lblExcise";
            this.lblExcise.Location = new System.Drawing.Point(640, 454);
            this.lblExcise.Size = new System.Drawing.Size(100, 20);
            this.lblExcise.Text = "Excise";
            this.Controls.Add(this.lblExcise);
            // cbExcise
            this.cbExcise.Name = "cbExcise";
            this.cbExcise.Location = new System.Drawing.Point(745, 452);
            this.cbExcise.Size = new System.Drawing.Size(120, 21);
            this.Controls.Add(this.cbExcise);
            // txtExcisePer
            this.txtExcisePer.Name = "txtExcisePer";
            this.txtExcisePer.Location = new System.Drawing.Point(870, 452);
            this.txtExcisePer.Size = new System.Drawing.Size(55, 20);
            this.Controls.Add(this.txtExcisePer);
            // txtExcise
            this.txtExcise.Name = "txtExcise";
            this.txtExcise.Location = new System.Drawing.Point(930, 452);
            this.txtExcise.Size = new System.Drawing.Size(110, 20);
            this.Controls.Add(this.txtExcise);
            // lblTax
            this.lblTax.Name = "lblTax";
            this.lblTax.Location = new System.Drawing.Point(640, 478);
            this.lblTax.Size = new System.Drawing.Size(100, 20);
            this.lblTax.Text = "Tax";
            this.Controls.Add(this.lblTax);
            // cbTax
            this.cbTax.Name = "cbTax";
            this.cbTax.Location = new System.Drawing.Point(745, 476);
            this.cbTax.Size = new System.Drawing.Size(120, 21);
            this.Controls.Add(this.cbTax);
            // txtTaxPer
            this.txtTaxPer.Name = "txtTaxPer";
            this.txtTaxPer.Location = new System.Drawing.Point(870, 476);
            this.txtTaxPer.Size = new System.Drawing.Size(55, 20);
            this.Controls.Add(this.txtTaxPer);
            // txtTax
            this.txtTax.Name = "txtTax";
            this.txtTax.Location = new System.Drawing.Point(930, 476);
            this.txtTax.Size = new System.Drawing.Size(110, 20);
            this.Controls.Add(this.txtTax);
            // lblFreight
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Location = new System.Drawing.Point(640, 502);
            this.lblFreight.Size = new System.Drawing.Size(100, 20);
            this.lblFreight.Text = "Freight";
            this.Controls.Add(this.lblFreight);
            // cbFreight
            this.cbFreight.Name = "cbFreight";
            this.cbFreight.Location = new System.Drawing.Point(745, 500);
            this.cbFreight.Size = new System.Drawing.Size(180, 21);
            this.Controls.Add(this.cbFreight);
            // txtFreight
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Location = new System.Drawing.Point(930, 500);
            this.txtFreight.Size = new System.Drawing.Size(110, 20);
            this.Controls.Add(this.txtFreight);
            // lblOther
            this.lblOther.Name = "lblOther";
            this.lblOther.Location = new System.Drawing.Point(640, 526);
            this.lblOther.Size = new System.Drawing.Size(100, 20);
            this.lblOther.Text = "Other";
            this.Controls.Add(this.lblOther);
            // cbOther
            this.cbOther.Name = "cbOther";
            this.cbOther.Location = new System.Drawing.Point(745, 524);
            this.cbOther.Size = new System.Drawing.Size(180, 21);
            this.Controls.Add(this.cbOther);
            // txtOther
            this.txtOther.Name = "txtOther";
            this.txtOther.Location = new System.Drawing.Point(930, 524);
            this.txtOther.Size = new System.Drawing.Size(110, 20);
            this.Controls.Add(this.txtOther);
            // lblMisc
            this.lblMisc.Name = "lblMisc";
            this.lblMisc.Location = new System.Drawing.Point(640, 550);
            this.lblMisc.Size = new System.Drawing.Size(100, 20);
            this.lblMisc.Text = "Misc.";
            this.Controls.Add(this.lblMisc);
            // cbMisc
            this.cbMisc.Name = "cbMisc";
            this.cbMisc.Location = new System.Drawing.Point(745, 548);
            this.cbMisc.Size = new System.Drawing.Size(180, 21);
            this.Controls.Add(this.cbMisc);
            // txtMisc
            this.txtMisc.Name = "txtMisc";
            this.txtMisc.Location = new System.Drawing.Point(930, 548);
            this.txtMisc.Size = new System.Drawing.Size(110, 20);
            this.Controls.Add(this.txtMisc);
            // lblRound
            this.lblRound.Name = "lblRound";
            this.lblRound.Location = new System.Drawing.Point(640, 574);
            this.lblRound.Size = new System.Drawing.Size(100, 20);
            this.lblRound.Text = "Round Off";
            this.Controls.Add(this.lblRound);
            // txtRound
            this.txtRound.Name = "txtRound";
            this.txtRound.Location = new System.Drawing.Point(930, 572);
            this.txtRound.Size = new System.Drawing.Size(110, 20);
            this.Controls.Add(this.txtRound);
            // lblGrand
            this.lblGrand.Name = "lblGrand";
            this.lblGrand.Location = new System.Drawing.Point(640, 598);
            this.lblGrand.Size = new System.Drawing.Size(100, 20);
            this.lblGrand.Text = "Grand Total";
            this.Controls.Add(this.lblGrand);
            // txtGrand
            this.txtGrand.Name = "txtGrand";
            this.txtGrand.Location = new System.Drawing.Point(930, 596);
            this.txtGrand.Size = new System.Drawing.Size(110, 20);
            this.Controls.Add(this.txtGrand);
            // pnlCashDetail
            this.pnlCashDetail.Name = "pnlCashDetail";
            this.pnlCashDetail.Location = new System.Drawing.Point(10, 456);
            this.pnlCashDetail.Size = new System.Drawing.Size(400, 110);
            this.pnlCashDetail.Visible = false;
            this.pnlCashDetail.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlCashDetail);
            // lblPatient
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Location = new System.Drawing.Point(5, 5);
            this.lblPatient.Size = new System.Drawing.Size(70, 20);
            this.lblPatient.Text = "Name";
            this.pnlCashDetail.Controls.Add(this.lblPatient);
            // txtCashParty
            this.txtCashParty.Name = "txtCashParty";
            this.txtCashParty.Location = new System.Drawing.Point(80, 3);
            this.txtCashParty.Size = new System.Drawing.Size(300, 20);
            this.pnlCashDetail.Controls.Add(this.txtCashParty);
            // lblAddress
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Location = new System.Drawing.Point(5, 29);
            this.lblAddress.Size = new System.Drawing.Size(70, 20);
            this.lblAddress.Text = "Address";
            this.pnlCashDetail.Controls.Add(this.lblAddress);
            // txtCashAddress
            this.txtCashAddress.Name = "txtCashAddress";
            this.txtCashAddress.Location = new System.Drawing.Point(80, 27);
            this.txtCashAddress.Size = new System.Drawing.Size(300, 20);
            this.pnlCashDetail.Controls.Add(this.txtCashAddress);
            // lblMobile
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Location = new System.Drawing.Point(5, 53);
            this.lblMobile.Size = new System.Drawing.Size(70, 20);
            this.lblMobile.Text = "Mobile";
            this.pnlCashDetail.Controls.Add(this.lblMobile);
            // txtMobile
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Location = new System.Drawing.Point(80, 51);
            this.txtMobile.Size = new System.Drawing.Size(150, 20);
            this.pnlCashDetail.Controls.Add(this.txtMobile);
            // lblDoctor
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.Location = new System.Drawing.Point(5, 77);
            this.lblDoctor.Size = new System.Drawing.Size(70, 20);
            this.lblDoctor.Text = "Doctor";
            this.pnlCashDetail.Controls.Add(this.lblDoctor);
            // cbDoctor
            this.cbDoctor.Name = "cbDoctor";
            this.cbDoctor.Location = new System.Drawing.Point(80, 75);
            this.cbDoctor.Size = new System.Drawing.Size(200, 21);
            this.pnlCashDetail.Controls.Add(this.cbDoctor);
            // pnlBillDetails
            this.pnlBillDetails.Name = "pnlBillDetails";
            this.pnlBillDetails.Location = new System.Drawing.Point(300, 120);
            this.pnlBillDetails.Size = new System.Drawing.Size(450, 200);
            this.pnlBillDetails.Visible = false;
            this.pnlBillDetails.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlBillDetails);
            // lblOrderNo
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.Location = new System.Drawing.Point(5, 5);
            this.lblOrderNo.Size = new System.Drawing.Size(90, 20);
            this.lblOrderNo.Text = "Order No.";
            this.pnlBillDetails.Controls.Add(this.lblOrderNo);
            // txtOrderNo
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Location = new System.Drawing.Point(100, 3);
            this.txtOrderNo.Size = new System.Drawing.Size(120, 20);
            this.txtOrderNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOrderNo_KeyDown);
            this.pnlBillDetails.Controls.Add(this.txtOrderNo);
            // lblOrderDate
            this.lblOrderDate.Name = "lblOrderDate";
            this.lblOrderDate.Location = new System.Drawing.Point(230, 5);
            this.lblOrderDate.Size = new System.Drawing.Size(90, 20);
            this.lblOrderDate.Text = "Order Date";
            this.pnlBillDetails.Controls.Add(this.lblOrderDate);
            // dtpOrderDate
            this.dtpOrderDate.Name = "dtpOrderDate";
            this.dtpOrderDate.Location = new System.Drawing.Point(325, 3);
            this.dtpOrderDate.Size = new System.Drawing.Size(110, 20);
            this.dtpOrderDate.Format = DateTimePickerFormat.Custom;
            this.dtpOrderDate.CustomFormat = "dd/MM/yyyy";
            this.dtpOrderDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpOrderDate_KeyDown);
            this.pnlBillDetails.Controls.Add(this.dtpOrderDate);
            // lblChallanNo
            this.lblChallanNo.Name = "lblChallanNo";
            this.lblChallanNo.Location = new System.Drawing.Point(5, 29);
            this.lblChallanNo.Size = new System.Drawing.Size(90, 20);
            this.lblChallanNo.Text = "Challan No.";
            this.pnlBillDetails.Controls.Add(this.lblChallanNo);
            // txtChallanNo
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.Location = new System.Drawing.Point(100, 27);
            this.txtChallanNo.Size = new System.Drawing.Size(120, 20);
            this.txtChallanNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChallanNo_KeyDown);
            this.pnlBillDetails.Controls.Add(this.txtChallanNo);
            // lblChallanDate
            this.lblChallanDate.Name = "lblChallanDate";
            this.lblChallanDate.Location = new System.Drawing.Point(230, 29);
            this.lblChallanDate.Size = new System.Drawing.Size(90, 20);
            this.lblChallanDate.Text = "Challan Date";
            this.pnlBillDetails.Controls.Add(this.lblChallanDate);
            // dtpChallanDate
            this.dtpChallanDate.Name = "dtpChallanDate";
            this.dtpChallanDate.Location = new System.Drawing.Point(325, 27);
            this.dtpChallanDate.Size = new System.Drawing.Size(110, 20);
            this.dtpChallanDate.Format = DateTimePickerFormat.Custom;
            this.dtpChallanDate.CustomFormat = "dd/MM/yyyy";
            this.dtpChallanDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpChallanDate_KeyDown);
            this.pnlBillDetails.Controls.Add(this.dtpChallanDate);
            // lblTransporter
            this.lblTransporter.Name = "lblTransporter";
            this.lblTransporter.Location = new System.Drawing.Point(5, 53);
            this.lblTransporter.Size = new System.Drawing.Size(90, 20);
            this.lblTransporter.Text = "Transporter";
            this.pnlBillDetails.Controls.Add(this.lblTransporter);
            // cbTransporter
            this.cbTransporter.Name = "cbTransporter";
            this.cbTransporter.Location = new System.Drawing.Point(100, 51);
            this.cbTransporter.Size = new System.Drawing.Size(200, 21);
            this.cbTransporter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbTransporter_KeyDown);
            this.pnlBillDetails.Controls.Add(this.cbTransporter);
            // lblWayBill
            this.lblWayBill.Name = "lblWayBill";
            this.lblWayBill.Location = new System.Drawing.Point(5, 77);
            this.lblWayBill.Size = new System.Drawing.Size(90, 20);
            this.lblWayBill.Text = "Way Bill";
            this.pnlBillDetails.Controls.Add(this.lblWayBill);
            // txtWayBill
            this.txtWayBill.Name = "txtWayBill";
            this.txtWayBill.Location = new System.Drawing.Point(100, 75);
            this.txtWayBill.Size = new System.Drawing.Size(120, 20);
            this.txtWayBill.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWayBill_KeyDown);
            this.pnlBillDetails.Controls.Add(this.txtWayBill);
            // lblCase
            this.lblCase.Name = "lblCase";
            this.lblCase.Location = new System.Drawing.Point(5, 101);
            this.lblCase.Size = new System.Drawing.Size(90, 20);
            this.lblCase.Text = "Case";
            this.pnlBillDetails.Controls.Add(this.lblCase);
            // txtCase
            this.txtCase.Name = "txtCase";
            this.txtCase.Location = new System.Drawing.Point(100, 99);
            this.txtCase.Size = new System.Drawing.Size(120, 20);
            this.txtCase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCase_KeyDown);
            this.pnlBillDetails.Controls.Add(this.txtCase);
            // lblWeight
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Location = new System.Drawing.Point(5, 125);
            this.lblWeight.Size = new System.Drawing.Size(90, 20);
            this.lblWeight.Text = "Weight";
            this.pnlBillDetails.Controls.Add(this.lblWeight);
            // txtWeight
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Location = new System.Drawing.Point(100, 123);
            this.txtWeight.Size = new System.Drawing.Size(120, 20);
            this.txtWeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWeight_KeyDown);
            this.pnlBillDetails.Controls.Add(this.txtWeight);
            // lblLRNo
            this.lblLRNo.Name = "lblLRNo";
            this.lblLRNo.Location = new System.Drawing.Point(5, 149);
            this.lblLRNo.Size = new System.Drawing.Size(90, 20);
            this.lblLRNo.Text = "L.R. No.";
            this.pnlBillDetails.Controls.Add(this.lblLRNo);
            // txtLRNo
            this.txtLRNo.Name = "txtLRNo";
            this.txtLRNo.Location = new System.Drawing.Point(100, 147);
            this.txtLRNo.Size = new System.Drawing.Size(120, 20);
            this.txtLRNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLRNo_KeyDown);
            this.pnlBillDetails.Controls.Add(this.txtLRNo);
            // lblLRDate
            this.lblLRDate.Name = "lblLRDate";
            this.lblLRDate.Location = new System.Drawing.Point(230, 149);
            this.lblLRDate.Size = new System.Drawing.Size(90, 20);
            this.lblLRDate.Text = "L.R. Date";
            this.pnlBillDetails.Controls.Add(this.lblLRDate);
            // dtpLRDate
            this.dtpLRDate.Name = "dtpLRDate";
            this.dtpLRDate.Location = new System.Drawing.Point(325, 147);
            this.dtpLRDate.Size = new System.Drawing.Size(110, 20);
            this.dtpLRDate.Format = DateTimePickerFormat.Custom;
            this.dtpLRDate.CustomFormat = "dd/MM/yyyy";
            this.dtpLRDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpLRDate_KeyDown);
            this.pnlBillDetails.Controls.Add(this.dtpLRDate);
            // pnlStoreSelection
            this.pnlStoreSelection.Name = "pnlStoreSelection";
            this.pnlStoreSelection.Location = new System.Drawing.Point(400, 200);
            this.pnlStoreSelection.Size = new System.Drawing.Size(300, 60);
            this.pnlStoreSelection.Visible = false;
            this.pnlStoreSelection.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlStoreSelection);
            // lblStoreSelect
            this.lblStoreSelect.Name = "lblStoreSelect";
            this.lblStoreSelect.Location = new System.Drawing.Point(5, 5);
            this.lblStoreSelect.Size = new System.Drawing.Size(100, 20);
            this.lblStoreSelect.Text = "Store";
            this.pnlStoreSelection.Controls.Add(this.lblStoreSelect);
            // cbStoreSelection
            this.cbStoreSelection.Name = "cbStoreSelection";
            this.cbStoreSelection.Location = new System.Drawing.Point(5, 27);
            this.cbStoreSelection.Size = new System.Drawing.Size(200, 21);
            this.cbStoreSelection.SelectedIndexChanged += new System.EventHandler(this.cbStoreSelection_SelectedIndexChanged);
            this.cbStoreSelection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbStoreSelection_KeyDown);
            this.pnlStoreSelection.Controls.Add(this.cbStoreSelection);
            // pnlProductDetails
            this.pnlProductDetails.Name = "pnlProductDetails";
            this.pnlProductDetails.Location = new System.Drawing.Point(200, 100);
            this.pnlProductDetails.Size = new System.Drawing.Size(700, 260);
            this.pnlProductDetails.Visible = false;
            this.pnlProductDetails.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlProductDetails);
            // label10
            this.label10.Name = "label10";
            this.label10.Location = new System.Drawing.Point(5, 5);
            this.label10.Size = new System.Drawing.Size(50, 20);
            this.label10.Text = "S.No.";
            this.pnlProductDetails.Controls.Add(this.label10);
            // txtSnoPnl
            this.txtSnoPnl.Name = "txtSnoPnl";
            this.txtSnoPnl.Location = new System.Drawing.Point(60, 3);
            this.txtSnoPnl.Size = new System.Drawing.Size(40, 20);
            this.pnlProductDetails.Controls.Add(this.txtSnoPnl);
            // label6
            this.label6.Name = "label6";
            this.label6.Location = new System.Drawing.Point(110, 5);
            this.label6.Size = new System.Drawing.Size(110, 20);
            this.label6.Text = "Against Product";
            this.pnlProductDetails.Controls.Add(this.label6);
            // txtAgainstProduct
            this.txtAgainstProduct.Name = "txtAgainstProduct";
            this.txtAgainstProduct.Location = new System.Drawing.Point(225, 3);
            this.txtAgainstProduct.Size = new System.Drawing.Size(250, 20);
            this.pnlProductDetails.Controls.Add(this.txtAgainstProduct);
            // label7
            this.label7.Name = "label7";
            this.label7.Location = new System.Drawing.Point(480, 5);
            this.label7.Size = new System.Drawing.Size(90, 20);
            this.label7.Text = "Against Batch";
            this.pnlProductDetails.Controls.Add(this.label7);
            // txtAgainstBatchNo
            this.txtAgainstBatchNo.Name = "txtAgainstBatchNo";
            this.txtAgainstBatchNo.Location = new System.Drawing.Point(575, 3);
            this.txtAgainstBatchNo.Size = new System.Drawing.Size(110, 20);
            this.pnlProductDetails.Controls.Add(this.txtAgainstBatchNo);
            // label12
            this.label12.Name = "label12";
            this.label12.Location = new System.Drawing.Point(5, 29);
            this.label12.Size = new System.Drawing.Size(50, 20);
            this.label12.Text = "Company";
            this.pnlProductDetails.Controls.Add(this.label12);
            // cbCompany
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Location = new System.Drawing.Point(60, 27);
            this.cbCompany.Size = new System.Drawing.Size(150, 21);
            this.cbCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbCompany_KeyDown);
            this.pnlProductDetails.Controls.Add(this.cbCompany);
            // label4
            this.label4.Name = "label4";
            this.label4.Location = new System.Drawing.Point(215, 29);
            this.label4.Size = new System.Drawing.Size(60, 20);
            this.label4.Text = "Product";
            this.pnlProductDetails.Controls.Add(this.label4);
            // txtProduct
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Location = new System.Drawing.Point(280, 27);
            this.txtProduct.Size = new System.Drawing.Size(250, 20);
            this.txtProduct.TextChanged += new System.EventHandler(this.txtProduct_TextChanged);
            this.pnlProductDetails.Controls.Add(this.txtProduct);
            // txtPackSize
            this.txtPackSize.Name = "txtPackSize";
            this.txtPackSize.Location = new System.Drawing.Point(535, 27);
            this.txtPackSize.Size = new System.Drawing.Size(80, 20);
            this.pnlProductDetails.Controls.Add(this.txtPackSize);
            // label8
            this.label8.Name = "label8";
            this.label8.Location = new System.Drawing.Point(5, 53);
            this.label8.Size = new System.Drawing.Size(50, 20);
            this.label8.Text = "Batch";
            this.pnlProductDetails.Controls.Add(this.label8);
            // txtBatchNo
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Location = new System.Drawing.Point(60, 51);
            this.txtBatchNo.Size = new System.Drawing.Size(110, 20);
            this.pnlProductDetails.Controls.Add(this.txtBatchNo);
            // txtMfg
            this.txtMfg.Name = "txtMfg";
            this.txtMfg.Location = new System.Drawing.Point(175, 51);
            this.txtMfg.Size = new System.Drawing.Size(70, 20);
            this.pnlProductDetails.Controls.Add(this.txtMfg);
            // txtExp
            this.txtExp.Name = "txtExp";
            this.txtExp.Location = new System.Drawing.Point(250, 51);
            this.txtExp.Size = new System.Drawing.Size(70, 20);
            this.pnlProductDetails.Controls.Add(this.txtExp);
            // label9
            this.label9.Name = "label9";
            this.label9.Location = new System.Drawing.Point(5, 77);
            this.label9.Size = new System.Drawing.Size(50, 20);
            this.label9.Text = "Remarks";
            this.pnlProductDetails.Controls.Add(this.label9);
            // txtRemarksPnl
            this.txtRemarksPnl.Name = "txtRemarksPnl";
            this.txtRemarksPnl.Location = new System.Drawing.Point(60, 75);
            this.txtRemarksPnl.Size = new System.Drawing.Size(400, 20);
            this.txtRemarksPnl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemarksPnl_KeyDown);
            this.pnlProductDetails.Controls.Add(this.txtRemarksPnl);
            // dgvProductDetails
            this.dgvProductDetails.Name = "dgvProductDetails";
            this.dgvProductDetails.Location = new System.Drawing.Point(5, 100);
            this.dgvProductDetails.Size = new System.Drawing.Size(690, 150);
            this.dgvProductDetails.Visible = false;
            this.dgvProductDetails.AllowUserToAddRows = false;
            this.dgvProductDetails.ReadOnly = true;
            this.dgvProductDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductDetails.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductDetails_CellDoubleClick);
            this.dgvProductDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProductDetails_KeyDown);
            this.dgvProductDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvProductDetails_KeyPress);
            this.dgvProductDetails.Leave += new System.EventHandler(this.dgvProductDetails_Leave);
            this.dgvProductDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductDetails_RowEnter);
            this.pnlProductDetails.Controls.Add(this.dgvProductDetails);
            // dgvBatchDetails
            this.dgvBatchDetails.Name = "dgvBatchDetails";
            this.dgvBatchDetails.Location = new System.Drawing.Point(5, 100);
            this.dgvBatchDetails.Size = new System.Drawing.Size(690, 150);
            this.dgvBatchDetails.Visible = false;
            this.dgvBatchDetails.AllowUserToAddRows = false;
            this.dgvBatchDetails.ReadOnly = true;
            this.dgvBatchDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBatchDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvBatchDetails_KeyPress);
            this.dgvBatchDetails.Leave += new System.EventHandler(this.dgvBatchDetails_Leave);
            this.pnlProductDetails.Controls.Add(this.dgvBatchDetails);
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Location = new System.Drawing.Point(85, 56);
            this.pnlLedger.Size = new System.Drawing.Size(897, 419);
            this.pnlLedger.Visible = false;
            this.pnlLedger.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlLedger);
            this.pnlLedger.BringToFront();
            // label5
            this.label5.Name = "label5";
            this.label5.Location = new System.Drawing.Point(3, 3);
            this.label5.Size = new System.Drawing.Size(300, 20);
            this.label5.Text = "Parties";
            this.pnlLedger.Controls.Add(this.label5);
            // dgvPartyDetails
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.Location = new System.Drawing.Point(3, 25);
            this.dgvPartyDetails.Size = new System.Drawing.Size(891, 320);
            this.dgvPartyDetails.AllowUserToAddRows = false;
            this.dgvPartyDetails.ReadOnly = true;
            this.dgvPartyDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPartyDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPartyDetails_KeyDown);
            this.dgvPartyDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPartyDetails_KeyPress);
            this.dgvPartyDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_RowEnter);
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            // label1
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(3, 349);
            this.label1.Size = new System.Drawing.Size(70, 20);
            this.label1.Text = "Address";
            this.pnlLedger.Controls.Add(this.label1);
            // lblLedgAddress
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Location = new System.Drawing.Point(80, 349);
            this.lblLedgAddress.Size = new System.Drawing.Size(600, 20);
            this.lblLedgAddress.Text = "";
            this.pnlLedger.Controls.Add(this.lblLedgAddress);
            // label2
            this.label2.Name = "label2";
            this.label2.Location = new System.Drawing.Point(3, 371);
            this.label2.Size = new System.Drawing.Size(70, 20);
            this.label2.Text = "Mobile";
            this.pnlLedger.Controls.Add(this.label2);
            // lblLedgMobile
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Location = new System.Drawing.Point(80, 371);
            this.lblLedgMobile.Size = new System.Drawing.Size(300, 20);
            this.lblLedgMobile.Text = "";
            this.pnlLedger.Controls.Add(this.lblLedgMobile);
            // label3
            this.label3.Name = "label3";
            this.label3.Location = new System.Drawing.Point(3, 393);
            this.label3.Size = new System.Drawing.Size(70, 20);
            this.label3.Text = "TIN";
            this.pnlLedger.Controls.Add(this.label3);
            // lblLedgTin
            this.lblLedgTin.Name = "lblLedgTin";
            this.lblLedgTin.Location = new System.Drawing.Point(80, 393);
            this.lblLedgTin.Size = new System.Drawing.Size(300, 20);
            this.lblLedgTin.Text = "";
            this.pnlLedger.Controls.Add(this.lblLedgTin);
            // dgvList
            this.dgvList.Name = "dgvList";
            this.dgvList.Location = new System.Drawing.Point(10, 0);
            this.dgvList.Size = new System.Drawing.Size(1030, 545);
            this.dgvList.Visible = false;
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.ReadOnly = true;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.Controls.Add(this.dgvList);
            this.dgvList.BringToFront();
            // panelPrint
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Location = new System.Drawing.Point(380, 250);
            this.panelPrint.Size = new System.Drawing.Size(300, 90);
            this.panelPrint.Visible = false;
            this.panelPrint.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.panelPrint);
            // label11
            this.label11.Name = "label11";
            this.label11.Location = new System.Drawing.Point(10, 5);
            this.label11.Size = new System.Drawing.Size(200, 20);
            this.label11.Text = "Print";
            this.panelPrint.Controls.Add(this.label11);
            // label13
            this.label13.Name = "label13";
            this.label13.Location = new System.Drawing.Point(10, 27);
            this.label13.Size = new System.Drawing.Size(100, 20);
            this.label13.Text = "Format";
            this.panelPrint.Controls.Add(this.label13);
            // cbPrintFormat
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.Location = new System.Drawing.Point(10, 49);
            this.cbPrintFormat.Size = new System.Drawing.Size(200, 21);
            this.cbPrintFormat.Items.AddRange(new object[] { "Preview" });
            this.panelPrint.Controls.Add(this.cbPrintFormat);
            // btnClosePnlPrint
            this.btnClosePnlPrint.Name = "btnClosePnlPrint";
            this.btnClosePnlPrint.Location = new System.Drawing.Point(220, 47);
            this.btnClosePnlPrint.Size = new System.Drawing.Size(70, 23);
            this.btnClosePnlPrint.Text = "Close";
            this.panelPrint.Controls.Add(this.btnClosePnlPrint);
            // form
            this.ClientSize = new System.Drawing.Size(1050, 625);
            this.Name = "frmReplacementIssue";
            this.Text = "ISSUE TO CUSTOMER";
            this.KeyPreview = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.RichTextBox rtbPartyDetails;
        private System.Windows.Forms.Label lblPartyAddress;
        private System.Windows.Forms.Label lblPartyName;
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLedgTin;
        private System.Windows.Forms.Label lblLedgMobile;
        private System.Windows.Forms.Label lblLedgAddress;
        private System.Windows.Forms.DataGridView dgvPartyDetails;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblTaxType;
        private System.Windows.Forms.CheckBox chbAgOrder;
        private System.Windows.Forms.DateTimePicker dtpBill;
        private System.Windows.Forms.DateTimePicker dtpRep;
        private System.Windows.Forms.TextBox txtBillNo;
        private System.Windows.Forms.TextBox txtRepNo;
        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.Label lblInvoiceDate;
        private System.Windows.Forms.Label lblInwardDate;
        private System.Windows.Forms.Label lblInwardNo;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Panel pnlStoreSelection;
        private System.Windows.Forms.ComboBox cbStoreSelection;
        private System.Windows.Forms.Label lblStoreSelect;
        private System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.Panel pnlBillDetails;
        private System.Windows.Forms.DateTimePicker dtpLRDate;
        private System.Windows.Forms.DateTimePicker dtpChallanDate;
        private System.Windows.Forms.Label lblCase;
        private System.Windows.Forms.TextBox txtCase;
        private System.Windows.Forms.Label lblOrderNo;
        private System.Windows.Forms.DateTimePicker dtpOrderDate;
        private System.Windows.Forms.Label lblTransporter;
        private System.Windows.Forms.TextBox txtWayBill;
        private System.Windows.Forms.Label lblLRDate;
        private System.Windows.Forms.Label lblChallanNo;
        private System.Windows.Forms.Label lblLRNo;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.Label lblWayBill;
        private System.Windows.Forms.TextBox txtLRNo;
        private System.Windows.Forms.Label lblChallanDate;
        private System.Windows.Forms.TextBox txtChallanNo;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.ComboBox cbTransporter;
        private System.Windows.Forms.Label lblOrderDate;
        private System.Windows.Forms.TextBox txtWeight;
        private System.Windows.Forms.Button btnBillDetails;
        private System.Windows.Forms.Label lblTotalQty;
        private System.Windows.Forms.TextBox txtTotalQty;
        private System.Windows.Forms.Label lblGrand;
        private System.Windows.Forms.TextBox txtDiscountBill;
        private System.Windows.Forms.TextBox txtGrand;
        private System.Windows.Forms.TextBox txtDiscountPer;
        private System.Windows.Forms.Label lblOther;
        private System.Windows.Forms.TextBox txtExcisePer;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.ComboBox cbExcise;
        private System.Windows.Forms.Label lblRound;
        private System.Windows.Forms.TextBox txtExcise;
        private System.Windows.Forms.Label lblMisc;
        private System.Windows.Forms.ComboBox cbMisc;
        private System.Windows.Forms.Label lblFreight;
        private System.Windows.Forms.ComboBox cbOther;
        private System.Windows.Forms.TextBox txtTotalAmount;
        private System.Windows.Forms.ComboBox cbFreight;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.TextBox txtRound;
        private System.Windows.Forms.TextBox txtOther;
        private System.Windows.Forms.TextBox txtTaxPer;
        private System.Windows.Forms.TextBox txtFreight;
        private System.Windows.Forms.ComboBox cbTax;
        private System.Windows.Forms.Label lblExcise;
        private System.Windows.Forms.TextBox txtMisc;
        private System.Windows.Forms.Panel pnlCashDetail;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.ComboBox cbDoctor;
        private System.Windows.Forms.Label lblDoctor;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblPatient;
        private System.Windows.Forms.TextBox txtCashAddress;
        private System.Windows.Forms.TextBox txtCashParty;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.Panel panelPrint;
        private System.Windows.Forms.Button btnClosePnlPrint;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbPrintFormat;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Label lblProductRemarkFromPur;
        private System.Windows.Forms.Panel pnlProductDetails;
        private System.Windows.Forms.TextBox txtRemarksPnl;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtBatchNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtProduct;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtAgainstBatchNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtAgainstProduct;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcSr;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcBatch;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcMfg;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcExp;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProdCode;
        private System.Windows.Forms.DataGridViewComboBoxColumn ProductSelect;
        private System.Windows.Forms.DataGridViewComboBoxColumn BatchSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcMfgSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcExpSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProdCodeSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemarks;
        private System.Windows.Forms.DataGridViewButtonColumn DcAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcAgRepNo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DcSameBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemark1FromRecv;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemark2FromRecv;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcDateOfSaleFromRecv;
        private System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DataGridView dgvProductDetails;
        private System.Windows.Forms.DataGridView dgvBatchDetails;
        private System.Windows.Forms.TextBox txtSnoPnl;
        private System.Windows.Forms.TextBox txtExp;
        private System.Windows.Forms.TextBox txtMfg;
        private System.Windows.Forms.TextBox txtPackSize;
        private int RetCustCode;
    }
}
