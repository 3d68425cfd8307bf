using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSalePerforma : Form, ICommon
    {
        /// <summary>Creates, names and lays out the controls the screen's code uses; wires their handlers.</summary>
        private void InitializeComponent()
        {
            this.dtpInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.lblInvoiceDate = new System.Windows.Forms.Label();
            this.cbPayType = new System.Windows.Forms.ComboBox();
            this.txtAvlQty = new System.Windows.Forms.TextBox();
            this.pnlParty = new System.Windows.Forms.Panel();
            this.txtPlace = new System.Windows.Forms.TextBox();
            this.lblPlace = new System.Windows.Forms.Label();
            this.lblParty = new System.Windows.Forms.Label();
            this.txtDisc = new System.Windows.Forms.TextBox();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.txtFree = new System.Windows.Forms.TextBox();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblPartyAddress = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblWayBill = new System.Windows.Forms.Label();
            this.txtWayBill = new System.Windows.Forms.TextBox();
            this.dtpLRDate = new System.Windows.Forms.DateTimePicker();
            this.dtpChallanDate = new System.Windows.Forms.DateTimePicker();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.lblChallanNo = new System.Windows.Forms.Label();
            this.lblChallanDate = new System.Windows.Forms.Label();
            this.txtChallanNo = new System.Windows.Forms.TextBox();
            this.lblOrderDate = new System.Windows.Forms.Label();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.lblLRNo = new System.Windows.Forms.Label();
            this.lblDueDays = new System.Windows.Forms.Label();
            this.txtLRNo = new System.Windows.Forms.TextBox();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.txtCase = new System.Windows.Forms.TextBox();
            this.lblCase = new System.Windows.Forms.Label();
            this.cbTransporter = new System.Windows.Forms.ComboBox();
            this.lblTransporter = new System.Windows.Forms.Label();
            this.lblGrand = new System.Windows.Forms.Label();
            this.txtExcisePer = new System.Windows.Forms.TextBox();
            this.cbExcise = new System.Windows.Forms.ComboBox();
            this.txtExcise = new System.Windows.Forms.TextBox();
            this.cbMisc = new System.Windows.Forms.ComboBox();
            this.cbOther = new System.Windows.Forms.ComboBox();
            this.cbFreight = new System.Windows.Forms.ComboBox();
            this.txtRound = new System.Windows.Forms.TextBox();
            this.txtTaxPer = new System.Windows.Forms.TextBox();
            this.cbTax = new System.Windows.Forms.ComboBox();
            this.txtMisc = new System.Windows.Forms.TextBox();
            this.txtFreight = new System.Windows.Forms.TextBox();
            this.txtOther = new System.Windows.Forms.TextBox();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.txtTotalAmount = new System.Windows.Forms.TextBox();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.txtDiscountBill = new System.Windows.Forms.TextBox();
            this.txtDiscountPer = new System.Windows.Forms.TextBox();
            this.lblProdRemark = new System.Windows.Forms.Label();
            this.cbProductExcise = new System.Windows.Forms.ComboBox();
            this.lblProductExcise = new System.Windows.Forms.Label();
            this.cbProductTax = new System.Windows.Forms.ComboBox();
            this.lblProductTax = new System.Windows.Forms.Label();
            this.txtProdRemark2 = new System.Windows.Forms.TextBox();
            this.txtProdRemark1 = new System.Windows.Forms.TextBox();
            this.lblPayment = new System.Windows.Forms.Label();
            this.rtbPartyDetails = new System.Windows.Forms.RichTextBox();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.cbExciseMRPType = new System.Windows.Forms.ComboBox();
            this.cbExciseOn = new System.Windows.Forms.ComboBox();
            this.cbTaxOn = new System.Windows.Forms.ComboBox();
            this.cbTaxMrpType = new System.Windows.Forms.ComboBox();
            this.txtProductTax = new System.Windows.Forms.TextBox();
            this.txtProductExcise = new System.Windows.Forms.TextBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblExcise = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblFreight = new System.Windows.Forms.Label();
            this.lblOther = new System.Windows.Forms.Label();
            this.lblMisc = new System.Windows.Forms.Label();
            this.lblRound = new System.Windows.Forms.Label();
            this.txtGrand = new System.Windows.Forms.TextBox();
            this.txtProduct = new System.Windows.Forms.TextBox();
            this.dgvProductDetails = new System.Windows.Forms.DataGridView();
            this.dgvBatchDetails = new System.Windows.Forms.DataGridView();
            this.txtExp = new System.Windows.Forms.TextBox();
            this.txtBatchNo = new System.Windows.Forms.TextBox();
            this.dtpOrderDate = new System.Windows.Forms.DateTimePicker();
            this.txtMfg = new System.Windows.Forms.TextBox();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.cbInvoiceType = new System.Windows.Forms.ComboBox();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.txtInvoice = new System.Windows.Forms.TextBox();
            this.lblSaleType = new System.Windows.Forms.Label();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.dgvTaxDetails = new System.Windows.Forms.DataGridView();
            this.dgvExciseDetails = new System.Windows.Forms.DataGridView();
            this.ExcName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.pnlCashDetail = new System.Windows.Forms.Panel();
            this.txtCashAddress = new System.Windows.Forms.TextBox();
            this.txtCashParty = new System.Windows.Forms.TextBox();
            this.dgvLastTranDetails = new System.Windows.Forms.DataGridView();
            this.lblBillSeries = new System.Windows.Forms.Label();
            this.cbBillSeries = new System.Windows.Forms.ComboBox();
            this.chbAdditionalTax = new System.Windows.Forms.CheckBox();
            this.txtAddTaxPer = new System.Windows.Forms.TextBox();
            this.txtAddTaxValue = new System.Windows.Forms.TextBox();
            this.cbSaTypeBCH = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblPatient = new System.Windows.Forms.Label();
            this.cbStore = new System.Windows.Forms.ComboBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.pnlBillDetails = new System.Windows.Forms.Panel();
            this.cbDoctor = new System.Windows.Forms.ComboBox();
            this.lblDoctor = new System.Windows.Forms.Label();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLedgTin = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.lblTradeRate = new System.Windows.Forms.Label();
            this.lblExp = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblBatch = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.btnBillDetails = new System.Windows.Forms.Button();
            this.pnlStoreSelection = new System.Windows.Forms.Panel();
            this.cbStoreSelection = new System.Windows.Forms.ComboBox();
            this.lblStoreSelect = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cbMR = new System.Windows.Forms.ComboBox();
            this.lblMR = new System.Windows.Forms.Label();
            this.lblRate2 = new System.Windows.Forms.Label();
            this.txtRate2 = new System.Windows.Forms.TextBox();
            this.lblDiscInRs = new System.Windows.Forms.Label();
            this.txtDiscInRs = new System.Windows.Forms.TextBox();
            this.lblMobile = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbPrintFormat = new System.Windows.Forms.ComboBox();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.pnlEntryType = new System.Windows.Forms.Panel();
            this.cbEntryType = new System.Windows.Forms.ComboBox();
            this.lblEntryType = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtReturnAmt = new System.Windows.Forms.TextBox();
            this.lblReplacement = new System.Windows.Forms.Label();
            this.lblProductWithPack = new System.Windows.Forms.Label();
            this.dgvBundle = new System.Windows.Forms.DataGridView();
            this.pnlBundle = new System.Windows.Forms.Panel();
            this.Serial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BundleProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Packing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QtyReqrd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QtyAvl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Batch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MRP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StoreName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BundleCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblFreightDet = new System.Windows.Forms.Label();
            this.lblExtra = new System.Windows.Forms.Label();
            this.cbExtra = new System.Windows.Forms.ComboBox();
            this.txtExtra = new System.Windows.Forms.TextBox();
            this.cbFreghtHead = new System.Windows.Forms.ComboBox();
            this.lblTotalQty = new System.Windows.Forms.Label();
            this.txtTotalQty = new System.Windows.Forms.TextBox();
            this.pnlReSave = new System.Windows.Forms.Panel();
            this.txtReSave = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.btnClosePnlPrint = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblMfg = new System.Windows.Forms.Label();
            this.lblProductCase = new System.Windows.Forms.Label();
            this.txtProductCase = new System.Windows.Forms.TextBox();
            this.Sr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Make = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Items = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BatchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MfgDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rates = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Excise = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExciseA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcAmtt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoOfBox = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoOfCase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Store = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscRs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EntryType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BundleType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SerNoReq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurMfgBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblOldTotal = new System.Windows.Forms.Label();
            this.txtOldTotal = new System.Windows.Forms.TextBox();
            this.TaxName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDueDays = new System.Windows.Forms.TextBox();
            this.txtDeleveryTerms = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtExciseTerms = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.lblProduct = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBatchDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExciseDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLastTranDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBundle)).BeginInit();
            this.pnlParty.SuspendLayout();
            this.pnlCashDetail.SuspendLayout();
            this.pnlBillDetails.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlBundle.SuspendLayout();
            this.pnlLedger.SuspendLayout();
            this.panelPrint.SuspendLayout();
            this.pnlEntryType.SuspendLayout();
            this.pnlReSave.SuspendLayout();
            this.pnlStoreSelection.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Location = new System.Drawing.Point(380, 4);
            this.lblHeader.Size = new System.Drawing.Size(330, 22);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.TabIndex = 75;
            this.lblHeader.Text = "PERFORMA INVOICE";
            this.lblHeader.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Controls.Add(this.lblHeader);
            // 
            // pnlParty
            // 
            this.pnlParty.Location = new System.Drawing.Point(8, 28);
            this.pnlParty.Size = new System.Drawing.Size(645, 100);
            this.pnlParty.Name = "pnlParty";
            this.pnlParty.TabIndex = 7;
            this.pnlParty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlParty);
            // 
            // lblParty
            // 
            this.lblParty.Location = new System.Drawing.Point(4, 6);
            this.lblParty.Size = new System.Drawing.Size(62, 18);
            this.lblParty.Name = "lblParty";
            this.lblParty.TabIndex = 76;
            this.lblParty.Text = "Party";
            this.pnlParty.Controls.Add(this.lblParty);
            // 
            // txtParty
            // 
            this.txtParty.Location = new System.Drawing.Point(70, 3);
            this.txtParty.Size = new System.Drawing.Size(400, 22);
            this.txtParty.Name = "txtParty";
            this.txtParty.TabIndex = 8;
            this.pnlParty.Controls.Add(this.txtParty);
            // 
            // lblPlace
            // 
            this.lblPlace.Location = new System.Drawing.Point(480, 6);
            this.lblPlace.Size = new System.Drawing.Size(45, 18);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.TabIndex = 77;
            this.lblPlace.Text = "Place";
            this.pnlParty.Controls.Add(this.lblPlace);
            // 
            // txtPlace
            // 
            this.txtPlace.Location = new System.Drawing.Point(528, 3);
            this.txtPlace.Size = new System.Drawing.Size(112, 22);
            this.txtPlace.Name = "txtPlace";
            this.txtPlace.TabIndex = 9;
            this.pnlParty.Controls.Add(this.txtPlace);
            // 
            // lblPartyAddress
            // 
            this.lblPartyAddress.Location = new System.Drawing.Point(4, 32);
            this.lblPartyAddress.Size = new System.Drawing.Size(62, 18);
            this.lblPartyAddress.Name = "lblPartyAddress";
            this.lblPartyAddress.TabIndex = 78;
            this.lblPartyAddress.Text = "Address";
            this.pnlParty.Controls.Add(this.lblPartyAddress);
            // 
            // rtbPartyDetails
            // 
            this.rtbPartyDetails.Location = new System.Drawing.Point(70, 29);
            this.rtbPartyDetails.Size = new System.Drawing.Size(570, 66);
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.TabIndex = 10;
            this.pnlParty.Controls.Add(this.rtbPartyDetails);
            // 
            // pnlCashDetail
            // 
            this.pnlCashDetail.Location = new System.Drawing.Point(8, 28);
            this.pnlCashDetail.Size = new System.Drawing.Size(645, 100);
            this.pnlCashDetail.Name = "pnlCashDetail";
            this.pnlCashDetail.TabIndex = 11;
            this.pnlCashDetail.Visible = false;
            this.pnlCashDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlCashDetail);
            // 
            // lblPatient
            // 
            this.lblPatient.Location = new System.Drawing.Point(4, 6);
            this.lblPatient.Size = new System.Drawing.Size(62, 18);
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.TabIndex = 79;
            this.lblPatient.Text = "Name";
            this.pnlCashDetail.Controls.Add(this.lblPatient);
            // 
            // txtCashParty
            // 
            this.txtCashParty.Location = new System.Drawing.Point(70, 3);
            this.txtCashParty.Size = new System.Drawing.Size(400, 22);
            this.txtCashParty.Name = "txtCashParty";
            this.txtCashParty.TabIndex = 12;
            this.pnlCashDetail.Controls.Add(this.txtCashParty);
            // 
            // lblMobile
            // 
            this.lblMobile.Location = new System.Drawing.Point(480, 6);
            this.lblMobile.Size = new System.Drawing.Size(50, 18);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.TabIndex = 80;
            this.lblMobile.Text = "Mobile";
            this.pnlCashDetail.Controls.Add(this.lblMobile);
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(533, 3);
            this.txtMobile.Size = new System.Drawing.Size(107, 22);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.TabIndex = 15;
            this.pnlCashDetail.Controls.Add(this.txtMobile);
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(4, 32);
            this.lblAddress.Size = new System.Drawing.Size(62, 18);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.TabIndex = 81;
            this.lblAddress.Text = "Address";
            this.pnlCashDetail.Controls.Add(this.lblAddress);
            // 
            // txtCashAddress
            // 
            this.txtCashAddress.Location = new System.Drawing.Point(70, 29);
            this.txtCashAddress.Size = new System.Drawing.Size(570, 22);
            this.txtCashAddress.Name = "txtCashAddress";
            this.txtCashAddress.TabIndex = 13;
            this.pnlCashDetail.Controls.Add(this.txtCashAddress);
            // 
            // lblDoctor
            // 
            this.lblDoctor.Location = new System.Drawing.Point(4, 58);
            this.lblDoctor.Size = new System.Drawing.Size(62, 18);
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.TabIndex = 82;
            this.lblDoctor.Text = "Doctor";
            this.pnlCashDetail.Controls.Add(this.lblDoctor);
            // 
            // cbDoctor
            // 
            this.cbDoctor.Location = new System.Drawing.Point(70, 55);
            this.cbDoctor.Size = new System.Drawing.Size(300, 22);
            this.cbDoctor.Name = "cbDoctor";
            this.cbDoctor.TabIndex = 14;
            this.pnlCashDetail.Controls.Add(this.cbDoctor);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(662, 31);
            this.label5.Size = new System.Drawing.Size(86, 18);
            this.label5.Name = "label5";
            this.label5.TabIndex = 83;
            this.label5.Text = "Bill / Challan";
            this.Controls.Add(this.label5);
            // 
            // cbSaTypeBCH
            // 
            this.cbSaTypeBCH.Location = new System.Drawing.Point(750, 28);
            this.cbSaTypeBCH.Size = new System.Drawing.Size(105, 22);
            this.cbSaTypeBCH.Name = "cbSaTypeBCH";
            this.cbSaTypeBCH.TabIndex = 0;
            this.cbSaTypeBCH.Items.AddRange(new object[] { "Bill", "Challan" });
            this.Controls.Add(this.cbSaTypeBCH);
            // 
            // lblInvoice
            // 
            this.lblInvoice.Location = new System.Drawing.Point(862, 31);
            this.lblInvoice.Size = new System.Drawing.Size(86, 18);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.TabIndex = 84;
            this.lblInvoice.Text = "Invoice No.";
            this.Controls.Add(this.lblInvoice);
            // 
            // txtInvoice
            // 
            this.txtInvoice.Location = new System.Drawing.Point(950, 28);
            this.txtInvoice.Size = new System.Drawing.Size(80, 22);
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.TabIndex = 5;
            this.Controls.Add(this.txtInvoice);
            // 
            // txtSno
            // 
            this.txtSno.Location = new System.Drawing.Point(1034, 28);
            this.txtSno.Size = new System.Drawing.Size(48, 22);
            this.txtSno.Name = "txtSno";
            this.txtSno.TabIndex = 6;
            this.txtSno.Visible = false;
            this.Controls.Add(this.txtSno);
            // 
            // txtSerial
            // 
            this.txtSerial.Location = new System.Drawing.Point(1034, 54);
            this.txtSerial.Size = new System.Drawing.Size(48, 22);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.TabIndex = 85;
            this.txtSerial.Visible = false;
            this.Controls.Add(this.txtSerial);
            // 
            // lblSaleType
            // 
            this.lblSaleType.Location = new System.Drawing.Point(662, 57);
            this.lblSaleType.Size = new System.Drawing.Size(86, 18);
            this.lblSaleType.Name = "lblSaleType";
            this.lblSaleType.TabIndex = 86;
            this.lblSaleType.Text = "Sale Type";
            this.Controls.Add(this.lblSaleType);
            // 
            // cbInvoiceType
            // 
            this.cbInvoiceType.Location = new System.Drawing.Point(750, 54);
            this.cbInvoiceType.Size = new System.Drawing.Size(105, 22);
            this.cbInvoiceType.Name = "cbInvoiceType";
            this.cbInvoiceType.TabIndex = 1;
            this.cbInvoiceType.Items.AddRange(new object[] { "Retail", "WholeSale" });
            this.Controls.Add(this.cbInvoiceType);
            // 
            // lblInvoiceDate
            // 
            this.lblInvoiceDate.Location = new System.Drawing.Point(862, 57);
            this.lblInvoiceDate.Size = new System.Drawing.Size(86, 18);
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.TabIndex = 87;
            this.lblInvoiceDate.Text = "Invoice Date";
            this.Controls.Add(this.lblInvoiceDate);
            // 
            // dtpInvoiceDate
            // 
            this.dtpInvoiceDate.Location = new System.Drawing.Point(950, 54);
            this.dtpInvoiceDate.Size = new System.Drawing.Size(110, 22);
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.TabIndex = 4;
            this.dtpInvoiceDate.CustomFormat = "dd/MM/yyyy";
            this.dtpInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Controls.Add(this.dtpInvoiceDate);
            // 
            // lblPayment
            // 
            this.lblPayment.Location = new System.Drawing.Point(662, 83);
            this.lblPayment.Size = new System.Drawing.Size(86, 18);
            this.lblPayment.Name = "lblPayment";
            this.lblPayment.TabIndex = 88;
            this.lblPayment.Text = "Pay Type";
            this.Controls.Add(this.lblPayment);
            // 
            // cbPayType
            // 
            this.cbPayType.Location = new System.Drawing.Point(750, 80);
            this.cbPayType.Size = new System.Drawing.Size(105, 22);
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.TabIndex = 2;
            this.cbPayType.Items.AddRange(new object[] { "Cash", "Credit" });
            this.Controls.Add(this.cbPayType);
            // 
            // lblBillSeries
            // 
            this.lblBillSeries.Location = new System.Drawing.Point(862, 83);
            this.lblBillSeries.Size = new System.Drawing.Size(86, 18);
            this.lblBillSeries.Name = "lblBillSeries";
            this.lblBillSeries.TabIndex = 89;
            this.lblBillSeries.Text = "Series";
            this.Controls.Add(this.lblBillSeries);
            // 
            // cbBillSeries
            // 
            this.cbBillSeries.Location = new System.Drawing.Point(950, 80);
            this.cbBillSeries.Size = new System.Drawing.Size(132, 22);
            this.cbBillSeries.Name = "cbBillSeries";
            this.cbBillSeries.TabIndex = 3;
            this.Controls.Add(this.cbBillSeries);
            // 
            // lblMR
            // 
            this.lblMR.Location = new System.Drawing.Point(662, 109);
            this.lblMR.Size = new System.Drawing.Size(86, 18);
            this.lblMR.Name = "lblMR";
            this.lblMR.TabIndex = 90;
            this.lblMR.Text = "MR";
            this.Controls.Add(this.lblMR);
            // 
            // cbMR
            // 
            this.cbMR.Location = new System.Drawing.Point(750, 106);
            this.cbMR.Size = new System.Drawing.Size(105, 22);
            this.cbMR.Name = "cbMR";
            this.cbMR.TabIndex = 16;
            this.Controls.Add(this.cbMR);
            // 
            // lblStore
            // 
            this.lblStore.Location = new System.Drawing.Point(862, 109);
            this.lblStore.Size = new System.Drawing.Size(86, 18);
            this.lblStore.Name = "lblStore";
            this.lblStore.TabIndex = 91;
            this.lblStore.Text = "Store";
            this.Controls.Add(this.lblStore);
            // 
            // cbStore
            // 
            this.cbStore.Location = new System.Drawing.Point(950, 106);
            this.cbStore.Size = new System.Drawing.Size(132, 22);
            this.cbStore.Name = "cbStore";
            this.cbStore.TabIndex = 17;
            this.Controls.Add(this.cbStore);
            // 
            // lblCompany
            // 
            this.lblCompany.Location = new System.Drawing.Point(8, 132);
            this.lblCompany.Size = new System.Drawing.Size(120, 18);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.TabIndex = 92;
            this.lblCompany.Text = "Company";
            this.Controls.Add(this.lblCompany);
            // 
            // cbCompany
            // 
            this.cbCompany.Location = new System.Drawing.Point(8, 150);
            this.cbCompany.Size = new System.Drawing.Size(120, 22);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.TabIndex = 18;
            this.Controls.Add(this.cbCompany);
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(132, 132);
            this.lblProduct.Size = new System.Drawing.Size(250, 18);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.TabIndex = 93;
            this.lblProduct.Text = "Product";
            this.Controls.Add(this.lblProduct);
            // 
            // txtProduct
            // 
            this.txtProduct.Location = new System.Drawing.Point(132, 150);
            this.txtProduct.Size = new System.Drawing.Size(250, 22);
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.TabIndex = 19;
            this.Controls.Add(this.txtProduct);
            // 
            // lblBatch
            // 
            this.lblBatch.Location = new System.Drawing.Point(386, 132);
            this.lblBatch.Size = new System.Drawing.Size(90, 18);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.TabIndex = 94;
            this.lblBatch.Text = "Batch";
            this.Controls.Add(this.lblBatch);
            // 
            // txtBatchNo
            // 
            this.txtBatchNo.Location = new System.Drawing.Point(386, 150);
            this.txtBatchNo.Size = new System.Drawing.Size(90, 22);
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.TabIndex = 20;
            this.Controls.Add(this.txtBatchNo);
            // 
            // lblMfg
            // 
            this.lblMfg.Location = new System.Drawing.Point(480, 132);
            this.lblMfg.Size = new System.Drawing.Size(62, 18);
            this.lblMfg.Name = "lblMfg";
            this.lblMfg.TabIndex = 95;
            this.lblMfg.Text = "Mfg";
            this.lblMfg.Visible = false;
            this.Controls.Add(this.lblMfg);
            // 
            // txtMfg
            // 
            this.txtMfg.Location = new System.Drawing.Point(480, 150);
            this.txtMfg.Size = new System.Drawing.Size(62, 22);
            this.txtMfg.Name = "txtMfg";
            this.txtMfg.TabIndex = 21;
            this.txtMfg.Visible = false;
            this.Controls.Add(this.txtMfg);
            // 
            // lblExp
            // 
            this.lblExp.Location = new System.Drawing.Point(546, 132);
            this.lblExp.Size = new System.Drawing.Size(62, 18);
            this.lblExp.Name = "lblExp";
            this.lblExp.TabIndex = 96;
            this.lblExp.Text = "Exp";
            this.Controls.Add(this.lblExp);
            // 
            // txtExp
            // 
            this.txtExp.Location = new System.Drawing.Point(546, 150);
            this.txtExp.Size = new System.Drawing.Size(62, 22);
            this.txtExp.Name = "txtExp";
            this.txtExp.TabIndex = 22;
            this.Controls.Add(this.txtExp);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(612, 132);
            this.label7.Size = new System.Drawing.Size(62, 18);
            this.label7.Name = "label7";
            this.label7.TabIndex = 97;
            this.label7.Text = "Qty";
            this.Controls.Add(this.label7);
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(612, 150);
            this.txtQty.Size = new System.Drawing.Size(62, 22);
            this.txtQty.Name = "txtQty";
            this.txtQty.TabIndex = 23;
            this.Controls.Add(this.txtQty);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(678, 132);
            this.label8.Size = new System.Drawing.Size(50, 18);
            this.label8.Name = "label8";
            this.label8.TabIndex = 98;
            this.label8.Text = "Free";
            this.Controls.Add(this.label8);
            // 
            // txtFree
            // 
            this.txtFree.Location = new System.Drawing.Point(678, 150);
            this.txtFree.Size = new System.Drawing.Size(50, 22);
            this.txtFree.Name = "txtFree";
            this.txtFree.TabIndex = 24;
            this.Controls.Add(this.txtFree);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(732, 132);
            this.label10.Size = new System.Drawing.Size(55, 18);
            this.label10.Name = "label10";
            this.label10.TabIndex = 99;
            this.label10.Text = "Disc %";
            this.Controls.Add(this.label10);
            // 
            // txtDisc
            // 
            this.txtDisc.Location = new System.Drawing.Point(732, 150);
            this.txtDisc.Size = new System.Drawing.Size(55, 22);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.TabIndex = 25;
            this.Controls.Add(this.txtDisc);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(791, 132);
            this.label12.Size = new System.Drawing.Size(70, 18);
            this.label12.Name = "label12";
            this.label12.TabIndex = 100;
            this.label12.Text = "MRP";
            this.Controls.Add(this.label12);
            // 
            // txtMRP
            // 
            this.txtMRP.Location = new System.Drawing.Point(791, 150);
            this.txtMRP.Size = new System.Drawing.Size(70, 22);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.TabIndex = 26;
            this.Controls.Add(this.txtMRP);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(865, 132);
            this.label9.Size = new System.Drawing.Size(75, 18);
            this.label9.Name = "label9";
            this.label9.TabIndex = 101;
            this.label9.Text = "Rate";
            this.Controls.Add(this.label9);
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(865, 150);
            this.txtRate.Size = new System.Drawing.Size(75, 22);
            this.txtRate.Name = "txtRate";
            this.txtRate.TabIndex = 27;
            this.Controls.Add(this.txtRate);
            // 
            // lblProductCase
            // 
            this.lblProductCase.Location = new System.Drawing.Point(944, 132);
            this.lblProductCase.Size = new System.Drawing.Size(55, 18);
            this.lblProductCase.Name = "lblProductCase";
            this.lblProductCase.TabIndex = 102;
            this.lblProductCase.Text = "Cases";
            this.lblProductCase.Visible = false;
            this.Controls.Add(this.lblProductCase);
            // 
            // txtProductCase
            // 
            this.txtProductCase.Location = new System.Drawing.Point(944, 150);
            this.txtProductCase.Size = new System.Drawing.Size(55, 22);
            this.txtProductCase.Name = "txtProductCase";
            this.txtProductCase.TabIndex = 28;
            this.txtProductCase.Visible = false;
            this.Controls.Add(this.txtProductCase);
            // 
            // lblTradeRate
            // 
            this.lblTradeRate.Location = new System.Drawing.Point(1003, 132);
            this.lblTradeRate.Size = new System.Drawing.Size(79, 18);
            this.lblTradeRate.Name = "lblTradeRate";
            this.lblTradeRate.TabIndex = 103;
            this.lblTradeRate.Text = "Avl. Qty";
            this.lblTradeRate.Visible = false;
            this.Controls.Add(this.lblTradeRate);
            // 
            // txtAvlQty
            // 
            this.txtAvlQty.Location = new System.Drawing.Point(1003, 150);
            this.txtAvlQty.Size = new System.Drawing.Size(79, 22);
            this.txtAvlQty.Name = "txtAvlQty";
            this.txtAvlQty.TabIndex = 104;
            this.txtAvlQty.Visible = false;
            this.Controls.Add(this.txtAvlQty);
            // 
            // lblProductWithPack
            // 
            this.lblProductWithPack.Location = new System.Drawing.Point(132, 175);
            this.lblProductWithPack.Size = new System.Drawing.Size(600, 17);
            this.lblProductWithPack.Name = "lblProductWithPack";
            this.lblProductWithPack.TabIndex = 105;
            this.lblProductWithPack.Text = "";
            this.Controls.Add(this.lblProductWithPack);
            // 
            // dgv1
            // 
            this.dgv1.Location = new System.Drawing.Point(8, 194);
            this.dgv1.Size = new System.Drawing.Size(1074, 190);
            this.dgv1.Name = "dgv1";
            this.dgv1.TabIndex = 42;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Sr, this.Make, this.Items, this.UOM, this.BatchNo, this.MfgDate, this.ExpDate, this.Quantity, this.Fre, this.Dis, this.mr, this.Rates, this.Amt, this.Tax, this.TaxA, this.Excise, this.ExciseA, this.ProdCode, this.Remark1, this.Remark2, this.OrderNo, this.TaxAmt, this.ExcAmtt, this.NoOfBox, this.NoOfCase, this.Store, this.Rate2, this.DiscRs, this.EntryType, this.BundleType, this.SerNoReq, this.PurRate, this.PurCost, this.PurMfgBy });
            this.Controls.Add(this.dgv1);
            // 
            // pnlBillDetails
            // 
            this.pnlBillDetails.Location = new System.Drawing.Point(8, 390);
            this.pnlBillDetails.Size = new System.Drawing.Size(512, 122);
            this.pnlBillDetails.Name = "pnlBillDetails";
            this.pnlBillDetails.TabIndex = 43;
            this.pnlBillDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlBillDetails);
            // 
            // btnBillDetails
            // 
            this.btnBillDetails.Location = new System.Drawing.Point(446, 0);
            this.btnBillDetails.Size = new System.Drawing.Size(62, 22);
            this.btnBillDetails.Name = "btnBillDetails";
            this.btnBillDetails.TabIndex = 106;
            this.btnBillDetails.Text = "Close";
            this.pnlBillDetails.Controls.Add(this.btnBillDetails);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(4, 2);
            this.label4.Size = new System.Drawing.Size(200, 18);
            this.label4.Name = "label4";
            this.label4.TabIndex = 107;
            this.label4.Text = "Bill Details";
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.pnlBillDetails.Controls.Add(this.label4);
            // 
            // lblOrderNo
            // 
            this.lblOrderNo.Location = new System.Drawing.Point(4, 25);
            this.lblOrderNo.Size = new System.Drawing.Size(72, 18);
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.TabIndex = 108;
            this.lblOrderNo.Text = "Order No.";
            this.pnlBillDetails.Controls.Add(this.lblOrderNo);
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Location = new System.Drawing.Point(76, 22);
            this.txtOrderNo.Size = new System.Drawing.Size(92, 22);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.TabIndex = 44;
            this.pnlBillDetails.Controls.Add(this.txtOrderNo);
            // 
            // lblOrderDate
            // 
            this.lblOrderDate.Location = new System.Drawing.Point(172, 25);
            this.lblOrderDate.Size = new System.Drawing.Size(76, 18);
            this.lblOrderDate.Name = "lblOrderDate";
            this.lblOrderDate.TabIndex = 109;
            this.lblOrderDate.Text = "Order Date";
            this.pnlBillDetails.Controls.Add(this.lblOrderDate);
            // 
            // dtpOrderDate
            // 
            this.dtpOrderDate.Location = new System.Drawing.Point(248, 22);
            this.dtpOrderDate.Size = new System.Drawing.Size(100, 22);
            this.dtpOrderDate.Name = "dtpOrderDate";
            this.dtpOrderDate.TabIndex = 45;
            this.dtpOrderDate.CustomFormat = "dd/MM/yyyy";
            this.dtpOrderDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.pnlBillDetails.Controls.Add(this.dtpOrderDate);
            // 
            // lblDueDays
            // 
            this.lblDueDays.Location = new System.Drawing.Point(352, 25);
            this.lblDueDays.Size = new System.Drawing.Size(64, 18);
            this.lblDueDays.Name = "lblDueDays";
            this.lblDueDays.TabIndex = 110;
            this.lblDueDays.Text = "Due Days";
            this.pnlBillDetails.Controls.Add(this.lblDueDays);
            // 
            // txtDueDays
            // 
            this.txtDueDays.Location = new System.Drawing.Point(416, 22);
            this.txtDueDays.Size = new System.Drawing.Size(92, 22);
            this.txtDueDays.Name = "txtDueDays";
            this.txtDueDays.TabIndex = 54;
            this.pnlBillDetails.Controls.Add(this.txtDueDays);
            // 
            // lblChallanNo
            // 
            this.lblChallanNo.Location = new System.Drawing.Point(4, 49);
            this.lblChallanNo.Size = new System.Drawing.Size(72, 18);
            this.lblChallanNo.Name = "lblChallanNo";
            this.lblChallanNo.TabIndex = 111;
            this.lblChallanNo.Text = "Challan No.";
            this.pnlBillDetails.Controls.Add(this.lblChallanNo);
            // 
            // txtChallanNo
            // 
            this.txtChallanNo.Location = new System.Drawing.Point(76, 46);
            this.txtChallanNo.Size = new System.Drawing.Size(92, 22);
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.TabIndex = 46;
            this.pnlBillDetails.Controls.Add(this.txtChallanNo);
            // 
            // lblChallanDate
            // 
            this.lblChallanDate.Location = new System.Drawing.Point(172, 49);
            this.lblChallanDate.Size = new System.Drawing.Size(76, 18);
            this.lblChallanDate.Name = "lblChallanDate";
            this.lblChallanDate.TabIndex = 112;
            this.lblChallanDate.Text = "Challan Date";
            this.pnlBillDetails.Controls.Add(this.lblChallanDate);
            // 
            // dtpChallanDate
            // 
            this.dtpChallanDate.Location = new System.Drawing.Point(248, 46);
            this.dtpChallanDate.Size = new System.Drawing.Size(100, 22);
            this.dtpChallanDate.Name = "dtpChallanDate";
            this.dtpChallanDate.TabIndex = 47;
            this.dtpChallanDate.CustomFormat = "dd/MM/yyyy";
            this.dtpChallanDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.pnlBillDetails.Controls.Add(this.dtpChallanDate);
            // 
            // lblCase
            // 
            this.lblCase.Location = new System.Drawing.Point(352, 49);
            this.lblCase.Size = new System.Drawing.Size(64, 18);
            this.lblCase.Name = "lblCase";
            this.lblCase.TabIndex = 113;
            this.lblCase.Text = "Cases";
            this.pnlBillDetails.Controls.Add(this.lblCase);
            // 
            // txtCase
            // 
            this.txtCase.Location = new System.Drawing.Point(416, 46);
            this.txtCase.Size = new System.Drawing.Size(92, 22);
            this.txtCase.Name = "txtCase";
            this.txtCase.TabIndex = 50;
            this.pnlBillDetails.Controls.Add(this.txtCase);
            // 
            // lblLRNo
            // 
            this.lblLRNo.Location = new System.Drawing.Point(4, 73);
            this.lblLRNo.Size = new System.Drawing.Size(72, 18);
            this.lblLRNo.Name = "lblLRNo";
            this.lblLRNo.TabIndex = 114;
            this.lblLRNo.Text = "L.R. No.";
            this.pnlBillDetails.Controls.Add(this.lblLRNo);
            // 
            // txtLRNo
            // 
            this.txtLRNo.Location = new System.Drawing.Point(76, 70);
            this.txtLRNo.Size = new System.Drawing.Size(92, 22);
            this.txtLRNo.Name = "txtLRNo";
            this.txtLRNo.TabIndex = 52;
            this.pnlBillDetails.Controls.Add(this.txtLRNo);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(172, 73);
            this.label6.Size = new System.Drawing.Size(76, 18);
            this.label6.Name = "label6";
            this.label6.TabIndex = 115;
            this.label6.Text = "L.R. Date";
            this.pnlBillDetails.Controls.Add(this.label6);
            // 
            // dtpLRDate
            // 
            this.dtpLRDate.Location = new System.Drawing.Point(248, 70);
            this.dtpLRDate.Size = new System.Drawing.Size(100, 22);
            this.dtpLRDate.Name = "dtpLRDate";
            this.dtpLRDate.TabIndex = 53;
            this.dtpLRDate.CustomFormat = "dd/MM/yyyy";
            this.dtpLRDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.pnlBillDetails.Controls.Add(this.dtpLRDate);
            // 
            // lblWeight
            // 
            this.lblWeight.Location = new System.Drawing.Point(352, 73);
            this.lblWeight.Size = new System.Drawing.Size(64, 18);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.TabIndex = 116;
            this.lblWeight.Text = "Weight";
            this.pnlBillDetails.Controls.Add(this.lblWeight);
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(416, 70);
            this.txtWeight.Size = new System.Drawing.Size(92, 22);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.TabIndex = 51;
            this.pnlBillDetails.Controls.Add(this.txtWeight);
            // 
            // lblTransporter
            // 
            this.lblTransporter.Location = new System.Drawing.Point(4, 97);
            this.lblTransporter.Size = new System.Drawing.Size(72, 18);
            this.lblTransporter.Name = "lblTransporter";
            this.lblTransporter.TabIndex = 117;
            this.lblTransporter.Text = "Transporter";
            this.pnlBillDetails.Controls.Add(this.lblTransporter);
            // 
            // cbTransporter
            // 
            this.cbTransporter.Location = new System.Drawing.Point(76, 94);
            this.cbTransporter.Size = new System.Drawing.Size(268, 22);
            this.cbTransporter.Name = "cbTransporter";
            this.cbTransporter.TabIndex = 48;
            this.pnlBillDetails.Controls.Add(this.cbTransporter);
            // 
            // lblWayBill
            // 
            this.lblWayBill.Location = new System.Drawing.Point(352, 97);
            this.lblWayBill.Size = new System.Drawing.Size(64, 18);
            this.lblWayBill.Name = "lblWayBill";
            this.lblWayBill.TabIndex = 118;
            this.lblWayBill.Text = "Way Bill";
            this.pnlBillDetails.Controls.Add(this.lblWayBill);
            // 
            // txtWayBill
            // 
            this.txtWayBill.Location = new System.Drawing.Point(416, 94);
            this.txtWayBill.Size = new System.Drawing.Size(92, 22);
            this.txtWayBill.Name = "txtWayBill";
            this.txtWayBill.TabIndex = 49;
            this.pnlBillDetails.Controls.Add(this.txtWayBill);
            // 
            // lblRemarks
            // 
            this.lblRemarks.Location = new System.Drawing.Point(8, 519);
            this.lblRemarks.Size = new System.Drawing.Size(96, 18);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.TabIndex = 119;
            this.lblRemarks.Text = "Remarks";
            this.Controls.Add(this.lblRemarks);
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(106, 516);
            this.txtRemarks.Size = new System.Drawing.Size(414, 22);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.TabIndex = 55;
            this.Controls.Add(this.txtRemarks);
            // 
            // lblFreightDet
            // 
            this.lblFreightDet.Location = new System.Drawing.Point(8, 543);
            this.lblFreightDet.Size = new System.Drawing.Size(96, 18);
            this.lblFreightDet.Name = "lblFreightDet";
            this.lblFreightDet.TabIndex = 120;
            this.lblFreightDet.Text = "Freight Detail";
            this.Controls.Add(this.lblFreightDet);
            // 
            // cbFreghtHead
            // 
            this.cbFreghtHead.Location = new System.Drawing.Point(106, 540);
            this.cbFreghtHead.Size = new System.Drawing.Size(150, 22);
            this.cbFreghtHead.Name = "cbFreghtHead";
            this.cbFreghtHead.TabIndex = 56;
            this.Controls.Add(this.cbFreghtHead);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(264, 543);
            this.label16.Size = new System.Drawing.Size(96, 18);
            this.label16.Name = "label16";
            this.label16.TabIndex = 121;
            this.label16.Text = "Delivery Terms";
            this.Controls.Add(this.label16);
            // 
            // txtDeleveryTerms
            // 
            this.txtDeleveryTerms.Location = new System.Drawing.Point(362, 540);
            this.txtDeleveryTerms.Size = new System.Drawing.Size(158, 22);
            this.txtDeleveryTerms.Name = "txtDeleveryTerms";
            this.txtDeleveryTerms.TabIndex = 57;
            this.Controls.Add(this.txtDeleveryTerms);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 567);
            this.label17.Size = new System.Drawing.Size(96, 18);
            this.label17.Name = "label17";
            this.label17.TabIndex = 122;
            this.label17.Text = "Excise Terms";
            this.Controls.Add(this.label17);
            // 
            // txtExciseTerms
            // 
            this.txtExciseTerms.Location = new System.Drawing.Point(106, 564);
            this.txtExciseTerms.Size = new System.Drawing.Size(150, 22);
            this.txtExciseTerms.Name = "txtExciseTerms";
            this.txtExciseTerms.TabIndex = 58;
            this.Controls.Add(this.txtExciseTerms);
            // 
            // lblExtra
            // 
            this.lblExtra.Location = new System.Drawing.Point(264, 567);
            this.lblExtra.Size = new System.Drawing.Size(96, 18);
            this.lblExtra.Name = "lblExtra";
            this.lblExtra.TabIndex = 123;
            this.lblExtra.Text = "Extra";
            this.Controls.Add(this.lblExtra);
            // 
            // cbExtra
            // 
            this.cbExtra.Location = new System.Drawing.Point(362, 564);
            this.cbExtra.Size = new System.Drawing.Size(90, 22);
            this.cbExtra.Name = "cbExtra";
            this.cbExtra.TabIndex = 59;
            this.Controls.Add(this.cbExtra);
            // 
            // txtExtra
            // 
            this.txtExtra.Location = new System.Drawing.Point(455, 564);
            this.txtExtra.Size = new System.Drawing.Size(65, 22);
            this.txtExtra.Name = "txtExtra";
            this.txtExtra.TabIndex = 60;
            this.Controls.Add(this.txtExtra);
            // 
            // lblTotalQty
            // 
            this.lblTotalQty.Location = new System.Drawing.Point(8, 591);
            this.lblTotalQty.Size = new System.Drawing.Size(96, 18);
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.TabIndex = 124;
            this.lblTotalQty.Text = "Total Qty";
            this.Controls.Add(this.lblTotalQty);
            // 
            // txtTotalQty
            // 
            this.txtTotalQty.Location = new System.Drawing.Point(106, 588);
            this.txtTotalQty.Size = new System.Drawing.Size(80, 22);
            this.txtTotalQty.Name = "txtTotalQty";
            this.txtTotalQty.TabIndex = 125;
            this.Controls.Add(this.txtTotalQty);
            // 
            // lblReplacement
            // 
            this.lblReplacement.Location = new System.Drawing.Point(194, 591);
            this.lblReplacement.Size = new System.Drawing.Size(80, 18);
            this.lblReplacement.Name = "lblReplacement";
            this.lblReplacement.TabIndex = 126;
            this.lblReplacement.Text = "Replacement";
            this.lblReplacement.Visible = false;
            this.Controls.Add(this.lblReplacement);
            // 
            // txtReturnAmt
            // 
            this.txtReturnAmt.Location = new System.Drawing.Point(276, 588);
            this.txtReturnAmt.Size = new System.Drawing.Size(80, 22);
            this.txtReturnAmt.Name = "txtReturnAmt";
            this.txtReturnAmt.TabIndex = 127;
            this.txtReturnAmt.Visible = false;
            this.Controls.Add(this.txtReturnAmt);
            // 
            // lblOldTotal
            // 
            this.lblOldTotal.Location = new System.Drawing.Point(364, 591);
            this.lblOldTotal.Size = new System.Drawing.Size(65, 18);
            this.lblOldTotal.Name = "lblOldTotal";
            this.lblOldTotal.TabIndex = 128;
            this.lblOldTotal.Text = "Old Total";
            this.lblOldTotal.Visible = false;
            this.Controls.Add(this.lblOldTotal);
            // 
            // txtOldTotal
            // 
            this.txtOldTotal.Location = new System.Drawing.Point(432, 588);
            this.txtOldTotal.Size = new System.Drawing.Size(88, 22);
            this.txtOldTotal.Name = "txtOldTotal";
            this.txtOldTotal.TabIndex = 129;
            this.txtOldTotal.Visible = false;
            this.Controls.Add(this.txtOldTotal);
            // 
            // dgvTaxDetails
            // 
            this.dgvTaxDetails.Location = new System.Drawing.Point(526, 390);
            this.dgvTaxDetails.Size = new System.Drawing.Size(262, 120);
            this.dgvTaxDetails.Name = "dgvTaxDetails";
            this.dgvTaxDetails.TabIndex = 130;
            this.dgvTaxDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.TaxName, this.TaxAmount, this.Value });
            this.Controls.Add(this.dgvTaxDetails);
            // 
            // dgvExciseDetails
            // 
            this.dgvExciseDetails.Location = new System.Drawing.Point(526, 514);
            this.dgvExciseDetails.Size = new System.Drawing.Size(262, 96);
            this.dgvExciseDetails.Name = "dgvExciseDetails";
            this.dgvExciseDetails.TabIndex = 131;
            this.dgvExciseDetails.Visible = false;
            this.dgvExciseDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ExcName, this.ExcAmt, this.ExcValue });
            this.Controls.Add(this.dgvExciseDetails);
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Location = new System.Drawing.Point(794, 393);
            this.lblTotalAmount.Size = new System.Drawing.Size(66, 18);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.TabIndex = 132;
            this.lblTotalAmount.Text = "Total Amount";
            this.Controls.Add(this.lblTotalAmount);
            // 
            // txtTotalAmount
            // 
            this.txtTotalAmount.Location = new System.Drawing.Point(990, 390);
            this.txtTotalAmount.Size = new System.Drawing.Size(92, 22);
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.TabIndex = 133;
            this.Controls.Add(this.txtTotalAmount);
            // 
            // lblDiscount
            // 
            this.lblDiscount.Location = new System.Drawing.Point(794, 417);
            this.lblDiscount.Size = new System.Drawing.Size(66, 18);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.TabIndex = 134;
            this.lblDiscount.Text = "Disc %";
            this.Controls.Add(this.lblDiscount);
            // 
            // txtDiscountPer
            // 
            this.txtDiscountPer.Location = new System.Drawing.Point(954, 414);
            this.txtDiscountPer.Size = new System.Drawing.Size(34, 22);
            this.txtDiscountPer.Name = "txtDiscountPer";
            this.txtDiscountPer.TabIndex = 61;
            this.Controls.Add(this.txtDiscountPer);
            // 
            // txtDiscountBill
            // 
            this.txtDiscountBill.Location = new System.Drawing.Point(990, 414);
            this.txtDiscountBill.Size = new System.Drawing.Size(92, 22);
            this.txtDiscountBill.Name = "txtDiscountBill";
            this.txtDiscountBill.TabIndex = 62;
            this.Controls.Add(this.txtDiscountBill);
            // 
            // lblOther
            // 
            this.lblOther.Location = new System.Drawing.Point(794, 441);
            this.lblOther.Size = new System.Drawing.Size(66, 18);
            this.lblOther.Name = "lblOther";
            this.lblOther.TabIndex = 135;
            this.lblOther.Text = "Other";
            this.Controls.Add(this.lblOther);
            // 
            // cbOther
            // 
            this.cbOther.Location = new System.Drawing.Point(860, 438);
            this.cbOther.Size = new System.Drawing.Size(90, 22);
            this.cbOther.Name = "cbOther";
            this.cbOther.TabIndex = 63;
            this.Controls.Add(this.cbOther);
            // 
            // txtOther
            // 
            this.txtOther.Location = new System.Drawing.Point(990, 438);
            this.txtOther.Size = new System.Drawing.Size(92, 22);
            this.txtOther.Name = "txtOther";
            this.txtOther.TabIndex = 64;
            this.Controls.Add(this.txtOther);
            // 
            // lblExcise
            // 
            this.lblExcise.Location = new System.Drawing.Point(794, 465);
            this.lblExcise.Size = new System.Drawing.Size(66, 18);
            this.lblExcise.Name = "lblExcise";
            this.lblExcise.TabIndex = 136;
            this.lblExcise.Text = "Excise";
            this.Controls.Add(this.lblExcise);
            // 
            // cbExcise
            // 
            this.cbExcise.Location = new System.Drawing.Point(860, 462);
            this.cbExcise.Size = new System.Drawing.Size(90, 22);
            this.cbExcise.Name = "cbExcise";
            this.cbExcise.TabIndex = 65;
            this.Controls.Add(this.cbExcise);
            // 
            // txtExcisePer
            // 
            this.txtExcisePer.Location = new System.Drawing.Point(954, 462);
            this.txtExcisePer.Size = new System.Drawing.Size(34, 22);
            this.txtExcisePer.Name = "txtExcisePer";
            this.txtExcisePer.TabIndex = 66;
            this.Controls.Add(this.txtExcisePer);
            // 
            // txtExcise
            // 
            this.txtExcise.Location = new System.Drawing.Point(990, 462);
            this.txtExcise.Size = new System.Drawing.Size(92, 22);
            this.txtExcise.Name = "txtExcise";
            this.txtExcise.TabIndex = 137;
            this.Controls.Add(this.txtExcise);
            // 
            // lblTax
            // 
            this.lblTax.Location = new System.Drawing.Point(794, 489);
            this.lblTax.Size = new System.Drawing.Size(66, 18);
            this.lblTax.Name = "lblTax";
            this.lblTax.TabIndex = 138;
            this.lblTax.Text = "Tax";
            this.Controls.Add(this.lblTax);
            // 
            // cbTax
            // 
            this.cbTax.Location = new System.Drawing.Point(860, 486);
            this.cbTax.Size = new System.Drawing.Size(90, 22);
            this.cbTax.Name = "cbTax";
            this.cbTax.TabIndex = 67;
            this.Controls.Add(this.cbTax);
            // 
            // txtTaxPer
            // 
            this.txtTaxPer.Location = new System.Drawing.Point(954, 486);
            this.txtTaxPer.Size = new System.Drawing.Size(34, 22);
            this.txtTaxPer.Name = "txtTaxPer";
            this.txtTaxPer.TabIndex = 68;
            this.Controls.Add(this.txtTaxPer);
            // 
            // txtTax
            // 
            this.txtTax.Location = new System.Drawing.Point(990, 486);
            this.txtTax.Size = new System.Drawing.Size(92, 22);
            this.txtTax.Name = "txtTax";
            this.txtTax.TabIndex = 139;
            this.Controls.Add(this.txtTax);
            // 
            // lblFreight
            // 
            this.lblFreight.Location = new System.Drawing.Point(794, 513);
            this.lblFreight.Size = new System.Drawing.Size(66, 18);
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.TabIndex = 140;
            this.lblFreight.Text = "Freight";
            this.Controls.Add(this.lblFreight);
            // 
            // cbFreight
            // 
            this.cbFreight.Location = new System.Drawing.Point(860, 510);
            this.cbFreight.Size = new System.Drawing.Size(90, 22);
            this.cbFreight.Name = "cbFreight";
            this.cbFreight.TabIndex = 69;
            this.Controls.Add(this.cbFreight);
            // 
            // txtFreight
            // 
            this.txtFreight.Location = new System.Drawing.Point(990, 510);
            this.txtFreight.Size = new System.Drawing.Size(92, 22);
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.TabIndex = 70;
            this.Controls.Add(this.txtFreight);
            // 
            // lblMisc
            // 
            this.lblMisc.Location = new System.Drawing.Point(794, 537);
            this.lblMisc.Size = new System.Drawing.Size(66, 18);
            this.lblMisc.Name = "lblMisc";
            this.lblMisc.TabIndex = 141;
            this.lblMisc.Text = "Misc.";
            this.Controls.Add(this.lblMisc);
            // 
            // cbMisc
            // 
            this.cbMisc.Location = new System.Drawing.Point(860, 534);
            this.cbMisc.Size = new System.Drawing.Size(90, 22);
            this.cbMisc.Name = "cbMisc";
            this.cbMisc.TabIndex = 71;
            this.Controls.Add(this.cbMisc);
            // 
            // txtMisc
            // 
            this.txtMisc.Location = new System.Drawing.Point(990, 534);
            this.txtMisc.Size = new System.Drawing.Size(92, 22);
            this.txtMisc.Name = "txtMisc";
            this.txtMisc.TabIndex = 72;
            this.Controls.Add(this.txtMisc);
            // 
            // lblRound
            // 
            this.lblRound.Location = new System.Drawing.Point(794, 561);
            this.lblRound.Size = new System.Drawing.Size(66, 18);
            this.lblRound.Name = "lblRound";
            this.lblRound.TabIndex = 142;
            this.lblRound.Text = "Round Off";
            this.Controls.Add(this.lblRound);
            // 
            // txtRound
            // 
            this.txtRound.Location = new System.Drawing.Point(990, 558);
            this.txtRound.Size = new System.Drawing.Size(92, 22);
            this.txtRound.Name = "txtRound";
            this.txtRound.TabIndex = 73;
            this.Controls.Add(this.txtRound);
            // 
            // lblGrand
            // 
            this.lblGrand.Location = new System.Drawing.Point(794, 585);
            this.lblGrand.Size = new System.Drawing.Size(66, 18);
            this.lblGrand.Name = "lblGrand";
            this.lblGrand.TabIndex = 143;
            this.lblGrand.Text = "Grand Total";
            this.Controls.Add(this.lblGrand);
            // 
            // txtGrand
            // 
            this.txtGrand.Location = new System.Drawing.Point(990, 582);
            this.txtGrand.Size = new System.Drawing.Size(92, 22);
            this.txtGrand.Name = "txtGrand";
            this.txtGrand.TabIndex = 74;
            this.Controls.Add(this.txtGrand);
            // 
            // chbAdditionalTax
            // 
            this.chbAdditionalTax.Location = new System.Drawing.Point(794, 606);
            this.chbAdditionalTax.Size = new System.Drawing.Size(110, 22);
            this.chbAdditionalTax.Name = "chbAdditionalTax";
            this.chbAdditionalTax.TabIndex = 144;
            this.chbAdditionalTax.Text = "Additional Tax";
            this.chbAdditionalTax.Visible = false;
            this.Controls.Add(this.chbAdditionalTax);
            // 
            // txtAddTaxPer
            // 
            this.txtAddTaxPer.Location = new System.Drawing.Point(954, 606);
            this.txtAddTaxPer.Size = new System.Drawing.Size(34, 22);
            this.txtAddTaxPer.Name = "txtAddTaxPer";
            this.txtAddTaxPer.TabIndex = 145;
            this.txtAddTaxPer.Visible = false;
            this.Controls.Add(this.txtAddTaxPer);
            // 
            // txtAddTaxValue
            // 
            this.txtAddTaxValue.Location = new System.Drawing.Point(990, 606);
            this.txtAddTaxValue.Size = new System.Drawing.Size(92, 22);
            this.txtAddTaxValue.Name = "txtAddTaxValue";
            this.txtAddTaxValue.TabIndex = 146;
            this.txtAddTaxValue.Visible = false;
            this.Controls.Add(this.txtAddTaxValue);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(560, 194);
            this.tabControl1.Size = new System.Drawing.Size(522, 176);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 29;
            this.tabControl1.Visible = false;
            this.Controls.Add(this.tabControl1);
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.TabIndex = 147;
            this.tabPage1.Text = "Product Details";
            this.tabControl1.Controls.Add(this.tabPage1);
            // 
            // lblProductTax
            // 
            this.lblProductTax.Location = new System.Drawing.Point(4, 9);
            this.lblProductTax.Size = new System.Drawing.Size(62, 18);
            this.lblProductTax.Name = "lblProductTax";
            this.lblProductTax.TabIndex = 148;
            this.lblProductTax.Text = "Tax";
            this.tabPage1.Controls.Add(this.lblProductTax);
            // 
            // cbProductTax
            // 
            this.cbProductTax.Location = new System.Drawing.Point(68, 6);
            this.cbProductTax.Size = new System.Drawing.Size(190, 22);
            this.cbProductTax.Name = "cbProductTax";
            this.cbProductTax.TabIndex = 30;
            this.tabPage1.Controls.Add(this.cbProductTax);
            // 
            // txtProductTax
            // 
            this.txtProductTax.Location = new System.Drawing.Point(262, 6);
            this.txtProductTax.Size = new System.Drawing.Size(50, 22);
            this.txtProductTax.Name = "txtProductTax";
            this.txtProductTax.TabIndex = 31;
            this.tabPage1.Controls.Add(this.txtProductTax);
            // 
            // cbTaxOn
            // 
            this.cbTaxOn.Location = new System.Drawing.Point(316, 6);
            this.cbTaxOn.Size = new System.Drawing.Size(80, 22);
            this.cbTaxOn.Name = "cbTaxOn";
            this.cbTaxOn.TabIndex = 32;
            this.cbTaxOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.tabPage1.Controls.Add(this.cbTaxOn);
            // 
            // cbTaxMrpType
            // 
            this.cbTaxMrpType.Location = new System.Drawing.Point(400, 6);
            this.cbTaxMrpType.Size = new System.Drawing.Size(100, 22);
            this.cbTaxMrpType.Name = "cbTaxMrpType";
            this.cbTaxMrpType.TabIndex = 33;
            this.cbTaxMrpType.Items.AddRange(new object[] { "Exclusive", "Inclusive" });
            this.tabPage1.Controls.Add(this.cbTaxMrpType);
            // 
            // lblProductExcise
            // 
            this.lblProductExcise.Location = new System.Drawing.Point(4, 35);
            this.lblProductExcise.Size = new System.Drawing.Size(62, 18);
            this.lblProductExcise.Name = "lblProductExcise";
            this.lblProductExcise.TabIndex = 149;
            this.lblProductExcise.Text = "Excise";
            this.tabPage1.Controls.Add(this.lblProductExcise);
            // 
            // cbProductExcise
            // 
            this.cbProductExcise.Location = new System.Drawing.Point(68, 32);
            this.cbProductExcise.Size = new System.Drawing.Size(190, 22);
            this.cbProductExcise.Name = "cbProductExcise";
            this.cbProductExcise.TabIndex = 34;
            this.tabPage1.Controls.Add(this.cbProductExcise);
            // 
            // txtProductExcise
            // 
            this.txtProductExcise.Location = new System.Drawing.Point(262, 32);
            this.txtProductExcise.Size = new System.Drawing.Size(50, 22);
            this.txtProductExcise.Name = "txtProductExcise";
            this.txtProductExcise.TabIndex = 35;
            this.tabPage1.Controls.Add(this.txtProductExcise);
            // 
            // cbExciseOn
            // 
            this.cbExciseOn.Location = new System.Drawing.Point(316, 32);
            this.cbExciseOn.Size = new System.Drawing.Size(80, 22);
            this.cbExciseOn.Name = "cbExciseOn";
            this.cbExciseOn.TabIndex = 36;
            this.cbExciseOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.tabPage1.Controls.Add(this.cbExciseOn);
            // 
            // cbExciseMRPType
            // 
            this.cbExciseMRPType.Location = new System.Drawing.Point(400, 32);
            this.cbExciseMRPType.Size = new System.Drawing.Size(100, 22);
            this.cbExciseMRPType.Name = "cbExciseMRPType";
            this.cbExciseMRPType.TabIndex = 37;
            this.cbExciseMRPType.Items.AddRange(new object[] { "Exclusive", "Inclusive" });
            this.tabPage1.Controls.Add(this.cbExciseMRPType);
            // 
            // lblRate2
            // 
            this.lblRate2.Location = new System.Drawing.Point(4, 61);
            this.lblRate2.Size = new System.Drawing.Size(62, 18);
            this.lblRate2.Name = "lblRate2";
            this.lblRate2.TabIndex = 150;
            this.lblRate2.Text = "Rate 2";
            this.tabPage1.Controls.Add(this.lblRate2);
            // 
            // txtRate2
            // 
            this.txtRate2.Location = new System.Drawing.Point(68, 58);
            this.txtRate2.Size = new System.Drawing.Size(90, 22);
            this.txtRate2.Name = "txtRate2";
            this.txtRate2.TabIndex = 38;
            this.tabPage1.Controls.Add(this.txtRate2);
            // 
            // lblDiscInRs
            // 
            this.lblDiscInRs.Location = new System.Drawing.Point(170, 61);
            this.lblDiscInRs.Size = new System.Drawing.Size(90, 18);
            this.lblDiscInRs.Name = "lblDiscInRs";
            this.lblDiscInRs.TabIndex = 151;
            this.lblDiscInRs.Text = "Disc. (Rs.)";
            this.tabPage1.Controls.Add(this.lblDiscInRs);
            // 
            // txtDiscInRs
            // 
            this.txtDiscInRs.Location = new System.Drawing.Point(262, 58);
            this.txtDiscInRs.Size = new System.Drawing.Size(90, 22);
            this.txtDiscInRs.Name = "txtDiscInRs";
            this.txtDiscInRs.TabIndex = 39;
            this.tabPage1.Controls.Add(this.txtDiscInRs);
            // 
            // lblProdRemark
            // 
            this.lblProdRemark.Location = new System.Drawing.Point(4, 87);
            this.lblProdRemark.Size = new System.Drawing.Size(62, 18);
            this.lblProdRemark.Name = "lblProdRemark";
            this.lblProdRemark.TabIndex = 152;
            this.lblProdRemark.Text = "Remarks";
            this.tabPage1.Controls.Add(this.lblProdRemark);
            // 
            // txtProdRemark1
            // 
            this.txtProdRemark1.Location = new System.Drawing.Point(68, 84);
            this.txtProdRemark1.Size = new System.Drawing.Size(432, 22);
            this.txtProdRemark1.Name = "txtProdRemark1";
            this.txtProdRemark1.TabIndex = 40;
            this.tabPage1.Controls.Add(this.txtProdRemark1);
            // 
            // txtProdRemark2
            // 
            this.txtProdRemark2.Location = new System.Drawing.Point(68, 110);
            this.txtProdRemark2.Size = new System.Drawing.Size(432, 22);
            this.txtProdRemark2.Name = "txtProdRemark2";
            this.txtProdRemark2.TabIndex = 41;
            this.tabPage1.Controls.Add(this.txtProdRemark2);
            // 
            // dgvProductDetails
            // 
            this.dgvProductDetails.Location = new System.Drawing.Point(132, 194);
            this.dgvProductDetails.Size = new System.Drawing.Size(837, 241);
            this.dgvProductDetails.Name = "dgvProductDetails";
            this.dgvProductDetails.TabIndex = 153;
            this.dgvProductDetails.Visible = false;
            this.Controls.Add(this.dgvProductDetails);
            // 
            // dgvBatchDetails
            // 
            this.dgvBatchDetails.Location = new System.Drawing.Point(386, 194);
            this.dgvBatchDetails.Size = new System.Drawing.Size(525, 88);
            this.dgvBatchDetails.Name = "dgvBatchDetails";
            this.dgvBatchDetails.TabIndex = 154;
            this.dgvBatchDetails.Visible = false;
            this.dgvBatchDetails.AllowUserToAddRows = false;
            this.Controls.Add(this.dgvBatchDetails);
            // 
            // dgvLastTranDetails
            // 
            this.dgvLastTranDetails.Location = new System.Drawing.Point(8, 284);
            this.dgvLastTranDetails.Size = new System.Drawing.Size(1033, 100);
            this.dgvLastTranDetails.Name = "dgvLastTranDetails";
            this.dgvLastTranDetails.TabIndex = 155;
            this.dgvLastTranDetails.Visible = false;
            this.Controls.Add(this.dgvLastTranDetails);
            // 
            // pnlBundle
            // 
            this.pnlBundle.Location = new System.Drawing.Point(8, 194);
            this.pnlBundle.Size = new System.Drawing.Size(1074, 190);
            this.pnlBundle.Name = "pnlBundle";
            this.pnlBundle.TabIndex = 156;
            this.pnlBundle.Visible = false;
            this.pnlBundle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlBundle);
            // 
            // dgvBundle
            // 
            this.dgvBundle.Location = new System.Drawing.Point(4, 4);
            this.dgvBundle.Size = new System.Drawing.Size(1064, 180);
            this.dgvBundle.Name = "dgvBundle";
            this.dgvBundle.TabIndex = 157;
            this.dgvBundle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Serial, this.BundleProduct, this.ProductName, this.Packing, this.QtyReqrd, this.QtyAvl, this.Batch, this.mDate, this.eDate, this.MRP, this.StoreName, this.ProCode, this.BundleCode });
            this.pnlBundle.Controls.Add(this.dgvBundle);
            // 
            // pnlLedger
            // 
            this.pnlLedger.Location = new System.Drawing.Point(78, 54);
            this.pnlLedger.Size = new System.Drawing.Size(941, 443);
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.TabIndex = 158;
            this.pnlLedger.Visible = false;
            this.pnlLedger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlLedger);
            // 
            // dgvPartyDetails
            // 
            this.dgvPartyDetails.Location = new System.Drawing.Point(4, 4);
            this.dgvPartyDetails.Size = new System.Drawing.Size(929, 360);
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.TabIndex = 159;
            this.dgvPartyDetails.AllowUserToAddRows = false;
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 372);
            this.label1.Size = new System.Drawing.Size(70, 18);
            this.label1.Name = "label1";
            this.label1.TabIndex = 160;
            this.label1.Text = "Address";
            this.pnlLedger.Controls.Add(this.label1);
            // 
            // lblLedgAddress
            // 
            this.lblLedgAddress.Location = new System.Drawing.Point(80, 372);
            this.lblLedgAddress.Size = new System.Drawing.Size(850, 18);
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.TabIndex = 161;
            this.lblLedgAddress.Text = "";
            this.pnlLedger.Controls.Add(this.lblLedgAddress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 394);
            this.label2.Size = new System.Drawing.Size(70, 18);
            this.label2.Name = "label2";
            this.label2.TabIndex = 162;
            this.label2.Text = "Mobile";
            this.pnlLedger.Controls.Add(this.label2);
            // 
            // lblLedgMobile
            // 
            this.lblLedgMobile.Location = new System.Drawing.Point(80, 394);
            this.lblLedgMobile.Size = new System.Drawing.Size(400, 18);
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.TabIndex = 163;
            this.lblLedgMobile.Text = "";
            this.pnlLedger.Controls.Add(this.lblLedgMobile);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 416);
            this.label3.Size = new System.Drawing.Size(70, 18);
            this.label3.Name = "label3";
            this.label3.TabIndex = 164;
            this.label3.Text = "GSTIN";
            this.pnlLedger.Controls.Add(this.label3);
            // 
            // lblLedgTin
            // 
            this.lblLedgTin.Location = new System.Drawing.Point(80, 416);
            this.lblLedgTin.Size = new System.Drawing.Size(400, 18);
            this.lblLedgTin.Name = "lblLedgTin";
            this.lblLedgTin.TabIndex = 165;
            this.lblLedgTin.Text = "";
            this.pnlLedger.Controls.Add(this.lblLedgTin);
            // 
            // dgvList
            // 
            this.dgvList.Location = new System.Drawing.Point(8, 28);
            this.dgvList.Size = new System.Drawing.Size(1033, 560);
            this.dgvList.Name = "dgvList";
            this.dgvList.TabIndex = 166;
            this.dgvList.Visible = false;
            this.dgvList.AllowUserToAddRows = false;
            this.Controls.Add(this.dgvList);
            // 
            // panelPrint
            // 
            this.panelPrint.Location = new System.Drawing.Point(380, 230);
            this.panelPrint.Size = new System.Drawing.Size(330, 96);
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.TabIndex = 167;
            this.panelPrint.Visible = false;
            this.panelPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelPrint);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 10);
            this.label11.Size = new System.Drawing.Size(250, 18);
            this.label11.Name = "label11";
            this.label11.TabIndex = 168;
            this.label11.Text = "Print Format";
            this.panelPrint.Controls.Add(this.label11);
            // 
            // cbPrintFormat
            // 
            this.cbPrintFormat.Location = new System.Drawing.Point(10, 34);
            this.cbPrintFormat.Size = new System.Drawing.Size(250, 22);
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.TabIndex = 169;
            this.cbPrintFormat.Items.AddRange(new object[] { "Format 1" });
            this.panelPrint.Controls.Add(this.cbPrintFormat);
            // 
            // btnClosePnlPrint
            // 
            this.btnClosePnlPrint.Location = new System.Drawing.Point(268, 32);
            this.btnClosePnlPrint.Size = new System.Drawing.Size(52, 26);
            this.btnClosePnlPrint.Name = "btnClosePnlPrint";
            this.btnClosePnlPrint.TabIndex = 170;
            this.btnClosePnlPrint.Text = "Close";
            this.panelPrint.Controls.Add(this.btnClosePnlPrint);
            // 
            // pnlEntryType
            // 
            this.pnlEntryType.Location = new System.Drawing.Point(380, 230);
            this.pnlEntryType.Size = new System.Drawing.Size(300, 50);
            this.pnlEntryType.Name = "pnlEntryType";
            this.pnlEntryType.TabIndex = 171;
            this.pnlEntryType.Visible = false;
            this.pnlEntryType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlEntryType);
            // 
            // lblEntryType
            // 
            this.lblEntryType.Location = new System.Drawing.Point(10, 16);
            this.lblEntryType.Size = new System.Drawing.Size(85, 18);
            this.lblEntryType.Name = "lblEntryType";
            this.lblEntryType.TabIndex = 172;
            this.lblEntryType.Text = "Entry Type";
            this.pnlEntryType.Controls.Add(this.lblEntryType);
            // 
            // cbEntryType
            // 
            this.cbEntryType.Location = new System.Drawing.Point(98, 13);
            this.cbEntryType.Size = new System.Drawing.Size(190, 22);
            this.cbEntryType.Name = "cbEntryType";
            this.cbEntryType.TabIndex = 173;
            this.cbEntryType.Items.AddRange(new object[] { "Sale", "Replacement", "Negative", "Other Charges" });
            this.pnlEntryType.Controls.Add(this.cbEntryType);
            // 
            // pnlReSave
            // 
            this.pnlReSave.Location = new System.Drawing.Point(380, 230);
            this.pnlReSave.Size = new System.Drawing.Size(300, 50);
            this.pnlReSave.Name = "pnlReSave";
            this.pnlReSave.TabIndex = 174;
            this.pnlReSave.Visible = false;
            this.pnlReSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlReSave);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 16);
            this.label15.Size = new System.Drawing.Size(85, 18);
            this.label15.Name = "label15";
            this.label15.TabIndex = 175;
            this.label15.Text = "Re-Save";
            this.pnlReSave.Controls.Add(this.label15);
            // 
            // txtReSave
            // 
            this.txtReSave.Location = new System.Drawing.Point(98, 13);
            this.txtReSave.Size = new System.Drawing.Size(190, 22);
            this.txtReSave.Name = "txtReSave";
            this.txtReSave.TabIndex = 176;
            this.pnlReSave.Controls.Add(this.txtReSave);
            // 
            // pnlStoreSelection
            // 
            this.pnlStoreSelection.Location = new System.Drawing.Point(380, 230);
            this.pnlStoreSelection.Size = new System.Drawing.Size(300, 50);
            this.pnlStoreSelection.Name = "pnlStoreSelection";
            this.pnlStoreSelection.TabIndex = 177;
            this.pnlStoreSelection.Visible = false;
            this.pnlStoreSelection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlStoreSelection);
            // 
            // lblStoreSelect
            // 
            this.lblStoreSelect.Location = new System.Drawing.Point(10, 16);
            this.lblStoreSelect.Size = new System.Drawing.Size(85, 18);
            this.lblStoreSelect.Name = "lblStoreSelect";
            this.lblStoreSelect.TabIndex = 178;
            this.lblStoreSelect.Text = "Store";
            this.pnlStoreSelection.Controls.Add(this.lblStoreSelect);
            // 
            // cbStoreSelection
            // 
            this.cbStoreSelection.Location = new System.Drawing.Point(98, 13);
            this.cbStoreSelection.Size = new System.Drawing.Size(190, 22);
            this.cbStoreSelection.Name = "cbStoreSelection";
            this.cbStoreSelection.TabIndex = 179;
            this.pnlStoreSelection.Controls.Add(this.cbStoreSelection);
            // 
            // pnlMain
            // 
            this.pnlMain.Location = new System.Drawing.Point(8, 616);
            this.pnlMain.Size = new System.Drawing.Size(10, 10);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.TabIndex = 180;
            this.pnlMain.Visible = false;
            this.Controls.Add(this.pnlMain);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 616);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.TabIndex = 181;
            this.tableLayoutPanel1.Visible = false;
            this.Controls.Add(this.tableLayoutPanel1);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(8, 616);
            this.textBox1.Size = new System.Drawing.Size(10, 22);
            this.textBox1.Name = "textBox1";
            this.textBox1.TabIndex = 182;
            this.textBox1.Visible = false;
            this.Controls.Add(this.textBox1);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 616);
            this.label13.Size = new System.Drawing.Size(10, 18);
            this.label13.Name = "label13";
            this.label13.TabIndex = 183;
            this.label13.Text = "";
            this.label13.Visible = false;
            this.Controls.Add(this.label13);
            // 
            // Sr
            // 
            this.Sr.Name = "Sr";
            this.Sr.HeaderText = "Sr";
            // 
            // Make
            // 
            this.Make.Name = "Make";
            this.Make.HeaderText = "Make";
            // 
            // Items
            // 
            this.Items.Name = "Items";
            this.Items.HeaderText = "Items";
            // 
            // UOM
            // 
            this.UOM.Name = "UOM";
            this.UOM.HeaderText = "UOM";
            // 
            // BatchNo
            // 
            this.BatchNo.Name = "BatchNo";
            this.BatchNo.HeaderText = "Batch No";
            // 
            // MfgDate
            // 
            this.MfgDate.Name = "MfgDate";
            this.MfgDate.HeaderText = "Mfg Date";
            // 
            // ExpDate
            // 
            this.ExpDate.Name = "ExpDate";
            this.ExpDate.HeaderText = "Exp Date";
            // 
            // Quantity
            // 
            this.Quantity.Name = "Quantity";
            this.Quantity.HeaderText = "Quantity";
            // 
            // Fre
            // 
            this.Fre.Name = "Fre";
            this.Fre.HeaderText = "Free";
            // 
            // Dis
            // 
            this.Dis.Name = "Dis";
            this.Dis.HeaderText = "Disc.%";
            // 
            // mr
            // 
            this.mr.Name = "mr";
            this.mr.HeaderText = "M.R.P.";
            // 
            // Rates
            // 
            this.Rates.Name = "Rates";
            this.Rates.HeaderText = "Rates";
            // 
            // Amt
            // 
            this.Amt.Name = "Amt";
            this.Amt.HeaderText = "Amt";
            // 
            // Tax
            // 
            this.Tax.Name = "Tax";
            this.Tax.HeaderText = "Tax";
            // 
            // TaxA
            // 
            this.TaxA.Name = "TaxA";
            this.TaxA.HeaderText = "Tax Amount";
            // 
            // Excise
            // 
            this.Excise.Name = "Excise";
            this.Excise.HeaderText = "Excise";
            // 
            // ExciseA
            // 
            this.ExciseA.Name = "ExciseA";
            this.ExciseA.HeaderText = "Excise Amt";
            // 
            // ProdCode
            // 
            this.ProdCode.Name = "ProdCode";
            this.ProdCode.HeaderText = "Prod Code";
            // 
            // Remark1
            // 
            this.Remark1.Name = "Remark1";
            this.Remark1.HeaderText = "Remark1";
            // 
            // Remark2
            // 
            this.Remark2.Name = "Remark2";
            this.Remark2.HeaderText = "Remark2";
            // 
            // OrderNo
            // 
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.HeaderText = "Order No";
            // 
            // TaxAmt
            // 
            this.TaxAmt.Name = "TaxAmt";
            this.TaxAmt.HeaderText = "Tax Amt";
            // 
            // ExcAmtt
            // 
            this.ExcAmtt.Name = "ExcAmtt";
            this.ExcAmtt.HeaderText = "ExcOnAmt";
            // 
            // NoOfBox
            // 
            this.NoOfBox.Name = "NoOfBox";
            this.NoOfBox.HeaderText = "No Of Box";
            // 
            // NoOfCase
            // 
            this.NoOfCase.Name = "NoOfCase";
            this.NoOfCase.HeaderText = "No Of Case";
            // 
            // Store
            // 
            this.Store.Name = "Store";
            this.Store.HeaderText = "Store";
            // 
            // Rate2
            // 
            this.Rate2.Name = "Rate2";
            this.Rate2.HeaderText = "Rate2";
            // 
            // DiscRs
            // 
            this.DiscRs.Name = "DiscRs";
            this.DiscRs.HeaderText = "Disc Rs";
            // 
            // EntryType
            // 
            this.EntryType.Name = "EntryType";
            this.EntryType.HeaderText = "Entry Type";
            // 
            // BundleType
            // 
            this.BundleType.Name = "BundleType";
            this.BundleType.HeaderText = "Bundle Type";
            // 
            // SerNoReq
            // 
            this.SerNoReq.Name = "SerNoReq";
            this.SerNoReq.HeaderText = "Ser No Req";
            // 
            // PurRate
            // 
            this.PurRate.Name = "PurRate";
            this.PurRate.HeaderText = "Pur Rate";
            // 
            // PurCost
            // 
            this.PurCost.Name = "PurCost";
            this.PurCost.HeaderText = "Pur Cost";
            // 
            // PurMfgBy
            // 
            this.PurMfgBy.Name = "PurMfgBy";
            this.PurMfgBy.HeaderText = "Pur Mfg By";
            // 
            // ExcName
            // 
            this.ExcName.Name = "ExcName";
            this.ExcName.HeaderText = "Exc Name";
            // 
            // ExcAmt
            // 
            this.ExcAmt.Name = "ExcAmt";
            this.ExcAmt.HeaderText = "Exc Amt";
            // 
            // ExcValue
            // 
            this.ExcValue.Name = "ExcValue";
            this.ExcValue.HeaderText = "Exc Value";
            // 
            // TaxName
            // 
            this.TaxName.Name = "TaxName";
            this.TaxName.HeaderText = "Tax Name";
            // 
            // TaxAmount
            // 
            this.TaxAmount.Name = "TaxAmount";
            this.TaxAmount.HeaderText = "Tax Amount";
            // 
            // Value
            // 
            this.Value.Name = "Value";
            this.Value.HeaderText = "Value";
            // 
            // Serial
            // 
            this.Serial.Name = "Serial";
            this.Serial.HeaderText = "Serial";
            // 
            // BundleProduct
            // 
            this.BundleProduct.Name = "BundleProduct";
            this.BundleProduct.HeaderText = "Bundle Product";
            // 
            // ProductName
            // 
            this.ProductName.Name = "ProductName";
            this.ProductName.HeaderText = "Product Name";
            // 
            // Packing
            // 
            this.Packing.Name = "Packing";
            this.Packing.HeaderText = "Packing";
            // 
            // QtyReqrd
            // 
            this.QtyReqrd.Name = "QtyReqrd";
            this.QtyReqrd.HeaderText = "Qty Reqrd";
            // 
            // QtyAvl
            // 
            this.QtyAvl.Name = "QtyAvl";
            this.QtyAvl.HeaderText = "Qty Avl";
            // 
            // Batch
            // 
            this.Batch.Name = "Batch";
            this.Batch.HeaderText = "Batch";
            // 
            // mDate
            // 
            this.mDate.Name = "mDate";
            this.mDate.HeaderText = "m Date";
            // 
            // eDate
            // 
            this.eDate.Name = "eDate";
            this.eDate.HeaderText = "e Date";
            // 
            // MRP
            // 
            this.MRP.Name = "MRP";
            this.MRP.HeaderText = "MRP";
            // 
            // StoreName
            // 
            this.StoreName.Name = "StoreName";
            this.StoreName.HeaderText = "Store Name";
            // 
            // ProCode
            // 
            this.ProCode.Name = "ProCode";
            this.ProCode.HeaderText = "Pro Code";
            // 
            // BundleCode
            // 
            this.BundleCode.Name = "BundleCode";
            this.BundleCode.HeaderText = "Bundle Code";
            // The lists and panels the code shows on demand lie in front of the entry area.
            this.tabControl1.BringToFront();
            this.dgvProductDetails.BringToFront();
            this.dgvBatchDetails.BringToFront();
            this.dgvLastTranDetails.BringToFront();
            this.pnlBundle.BringToFront();
            this.pnlLedger.BringToFront();
            this.dgvList.BringToFront();
            this.panelPrint.BringToFront();
            this.pnlEntryType.BringToFront();
            this.pnlReSave.BringToFront();
            this.pnlStoreSelection.BringToFront();
            this.Load += new System.EventHandler(this.frmSale_Load);
            this.txtParty.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.txtParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParty_KeyPress);
            this.dgvPartyDetails.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_CellEnter);
            this.dgvPartyDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_RowEnter);
            this.dgvPartyDetails.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_CellDoubleClick);
            this.txtProduct.TextChanged += new System.EventHandler(this.txtProduct_TextChanged);
            this.dgvProductDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductDetails_RowEnter);
            this.dgvProductDetails.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductDetails_CellDoubleClick);
            this.txtProduct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProduct_KeyPress);
            this.txtProduct.Leave += new System.EventHandler(this.txtProduct_Leave);
            this.dgvProductDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvProductDetails_KeyPress);
            this.dgvBatchDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvBatchDetails_KeyPress);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtFree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFree_KeyPress);
            this.txtDisc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDisc_KeyPress);
            this.txtMRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMRP_KeyPress);
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRate_KeyPress);
            this.txtProdRemark1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProdRemark1_KeyPress);
            this.txtProdRemark2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProdRemark2_KeyPress);
            this.txtOrderNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderNo_KeyPress);
            this.dtpOrderDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpOrderDate_KeyPress);
            this.txtChallanNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChallanNo_KeyPress);
            this.dtpChallanDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpChallanDate_KeyPress);
            this.cbTransporter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbTransporter_KeyPress);
            this.txtWayBill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWayBill_KeyPress);
            this.txtCase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCase_KeyPress);
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
            this.txtLRNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLRNo_KeyPress);
            this.dtpLRDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpLRDate_KeyPress);
            this.txtRemarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemarks_KeyPress);
            this.txtDiscountPer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscountPer_KeyPress);
            this.cbFreight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbFreight_KeyPress);
            this.txtFreight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFreight_KeyPress);
            this.cbOther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbOther_KeyPress);
            this.txtOther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOther_KeyPress);
            this.cbMisc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMisc_KeyPress);
            this.txtMisc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMisc_KeyPress);
            this.txtRound.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRound_KeyPress);
            this.cbInvoiceType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbInvoiceType_KeyPress);
            this.cbPayType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPayType_KeyPress);
            this.cbPayType.Leave += new System.EventHandler(this.cbPayType_Leave);
            this.dtpInvoiceDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpInvoiceDate_KeyPress);
            this.txtProdRemark2.Leave += new System.EventHandler(this.txtProdRemark2_Leave);
            this.txtParty.Leave += new System.EventHandler(this.txtParty_Leave);
            this.txtQty.Leave += new System.EventHandler(this.txtQty_Leave);
            this.dgvPartyDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPartyDetails_KeyPress);
            this.txtOther.Leave += new System.EventHandler(this.txtOther_Leave);
            this.txtMisc.Leave += new System.EventHandler(this.txtMisc_Leave);
            this.txtGrand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGrand_KeyPress);
            this.dtpInvoiceDate.Leave += new System.EventHandler(this.dtpInvoiceDate_Leave);
            this.cbTax.Leave += new System.EventHandler(this.cbTax_Leave);
            this.cbTax.SelectedIndexChanged += new System.EventHandler(this.cbTax_SelectedIndexChanged);
            this.cbExcise.SelectedIndexChanged += new System.EventHandler(this.cbExcise_SelectedIndexChanged);
            this.cbBillSeries.SelectedIndexChanged += new System.EventHandler(this.cbBillSeries_SelectedIndexChanged);
            this.cbBillSeries.Leave += new System.EventHandler(this.cbBillSeries_Leave);
            this.chbAdditionalTax.CheckedChanged += new System.EventHandler(this.chbAdditionalTax_CheckedChanged);
            this.cbBillSeries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBillSeries_KeyPress);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.cbSaTypeBCH.Leave += new System.EventHandler(this.cbSaTypeBCH_Leave);
            this.cbSaTypeBCH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSaTypeBCH_KeyPress);
            this.dgvPartyDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPartyDetails_KeyDown);
            this.dgvPartyDetails.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_RowLeave);
            this.txtFree.Leave += new System.EventHandler(this.txtFree_Leave);
            this.dgvProductDetails.Leave += new System.EventHandler(this.dgvProductDetails_Leave);
            this.cbInvoiceType.Leave += new System.EventHandler(this.cbInvoiceType_Leave);
            this.dgvBatchDetails.Leave += new System.EventHandler(this.dgvBatchDetails_Leave);
            this.txtCashParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCashParty_KeyPress);
            this.txtCashAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCashAddress_KeyPress);
            this.cbDoctor.Leave += new System.EventHandler(this.cbDoctor_Leave);
            this.cbDoctor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbDoctor_KeyDown);
            this.txtParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParty_KeyDown);
            this.txtProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProduct_KeyDown);
            this.dgvProductDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProductDetails_KeyDown);
            this.dgvList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvList_KeyPress);
            this.dgvBatchDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvBatchDetails_KeyDown);
            this.cbCompany.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCompany_KeyPress);
            this.btnBillDetails.Click += new System.EventHandler(this.btnBillDetails_Click);
            this.cbStoreSelection.SelectedIndexChanged += new System.EventHandler(this.cbStoreSelection_SelectedIndexChanged);
            this.cbStoreSelection.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStoreSelection_KeyPress);
            this.cbCompany.Enter += new System.EventHandler(this.cbCompany_Enter);
            this.cbProductTax.Enter += new System.EventHandler(this.cbProductTax_Enter);
            this.cbTax.Enter += new System.EventHandler(this.cbTax_Enter);
            this.cbProductTax.SelectedIndexChanged += new System.EventHandler(this.cbProductTax_SelectedIndexChanged);
            this.txtTax.Leave += new System.EventHandler(this.txtTax_Leave);
            this.txtExcise.Leave += new System.EventHandler(this.txtExcise_Leave);
            this.txtTaxPer.Leave += new System.EventHandler(this.txtTaxPer_Leave);
            this.txtExcisePer.Leave += new System.EventHandler(this.txtExcisePer_Leave);
            this.cbInvoiceType.SelectedIndexChanged += new System.EventHandler(this.cbInvoiceType_SelectedIndexChanged);
            this.txtProduct.Enter += new System.EventHandler(this.txtProduct_Enter);
            this.txtParty.Enter += new System.EventHandler(this.txtParty_Enter);
            this.dgv1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgv1_KeyPress);
            this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyDown);
            this.cbProductExcise.SelectedIndexChanged += new System.EventHandler(this.cbProductExcise_SelectedIndexChanged);
            this.cbMR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMR_KeyPress);
            this.cbExcise.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbExcise_KeyPress);
            this.cbTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbTax_KeyPress);
            this.txtRate2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRate2_KeyPress);
            this.txtRate2.Leave += new System.EventHandler(this.txtRate2_Leave);
            this.cbPrintFormat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrintFormat_KeyPress);
            this.txtDiscountPer.TextChanged += new System.EventHandler(this.txtDiscountPer_TextChanged);
            this.txtDiscInRs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscInRs_KeyPress);
            this.txtDiscInRs.Leave += new System.EventHandler(this.txtDiscInRs_Leave);
            this.txtMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobile_KeyPress);
            this.txtDiscountBill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscountBill_KeyPress);
            this.cbEntryType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbEntryType_KeyPress);
            this.txtBatchNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBatchNo_KeyPress);
            this.txtExp.Leave += new System.EventHandler(this.txtExp_Leave);
            this.txtExp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExp_KeyPress);
            this.txtReturnAmt.TextChanged += new System.EventHandler(this.txtReturnAmt_TextChanged);
            this.cbCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbCompany_KeyDown);
            this.dgvBundle.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBundle_CellValueChanged);
            this.dgvBundle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvBundle_KeyDown);
            this.cbEntryType.SelectedIndexChanged += new System.EventHandler(this.cbEntryType_SelectedIndexChanged);
            this.cbProductTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductTax_KeyPress);
            this.cbProductExcise.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductExcise_KeyPress);
            this.cbExtra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbExtra_KeyPress);
            this.txtExtra.Leave += new System.EventHandler(this.txtExtra_Leave);
            this.txtExtra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExtra_KeyPress);
            this.cbFreghtHead.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbFreghtHead_KeyPress);
            this.txtReSave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReSave_KeyPress);
            this.txtBatchNo.Enter += new System.EventHandler(this.txtBatchNo_Enter);
            this.dgvBatchDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBatchDetails_RowEnter);
            this.btnClosePnlPrint.Click += new System.EventHandler(this.btnClosePnlPrint_Click);
            this.cbProductExcise.Leave += new System.EventHandler(this.cbProductExcise_Leave);
            this.cbSaTypeBCH.SelectedIndexChanged += new System.EventHandler(this.cbSaTypeBCH_SelectedIndexChanged);
            this.txtMfg.Leave += new System.EventHandler(this.txtMfg_Leave);
            this.txtMfg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMfg_KeyPress);
            this.txtProductCase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProductCase_KeyPress);
            this.txtProductCase.Leave += new System.EventHandler(this.txtProductCase_Leave);
            this.txtSno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSno_KeyPress);
            this.txtRate.Leave += new System.EventHandler(this.txtRate_Leave);
            this.txtDisc.Leave += new System.EventHandler(this.txtDisc_Leave);
            this.txtMRP.Leave += new System.EventHandler(this.txtMRP_Leave);
            this.txtReturnAmt.Leave += new System.EventHandler(this.txtReturnAmt_Leave);
            this.txtRound.Leave += new System.EventHandler(this.txtRound_Leave);
            this.txtCase.Leave += new System.EventHandler(this.txtCase_Leave);
            this.dtpInvoiceDate.ValueChanged += new System.EventHandler(this.dtpInvoiceDate_ValueChanged);
            this.txtDueDays.Leave += new System.EventHandler(this.txtDueDays_Leave);
            this.txtDueDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDueDays_KeyPress);
            this.txtDeleveryTerms.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDeleveryTerms_KeyDown);
            this.txtExciseTerms.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtExciseTerms_KeyDown);
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.cbProductTax.Leave += new System.EventHandler(this.cbProductTax_Leave);
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            this.txtDiscountPer.Leave += new System.EventHandler(this.txtDiscountPer_Leave);
            this.txtFreight.Leave += new System.EventHandler(this.txtFreight_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBatchDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExciseDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLastTranDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBundle)).EndInit();
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1090, 648);
            this.KeyPreview = true;
            this.Name = "frmSalePerforma";
            this.Text = "Sale Proforma";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlStoreSelection.ResumeLayout(false);
            this.pnlReSave.ResumeLayout(false);
            this.pnlEntryType.ResumeLayout(false);
            this.panelPrint.ResumeLayout(false);
            this.pnlLedger.ResumeLayout(false);
            this.pnlBundle.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.pnlBillDetails.ResumeLayout(false);
            this.pnlCashDetail.ResumeLayout(false);
            this.pnlParty.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblProduct;

    }
}
