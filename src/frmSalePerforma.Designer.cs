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
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBatchDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExciseDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLastTranDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBundle)).BeginInit();
            this.SuspendLayout();
            // dtpInvoiceDate
            this.dtpInvoiceDate.Location = new System.Drawing.Point(10, 10);
            this.dtpInvoiceDate.Size = new System.Drawing.Size(120, 20);
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.TabIndex = 0;
            this.dtpInvoiceDate.CustomFormat = "dd/MM/yyyy";
            this.dtpInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Controls.Add(this.dtpInvoiceDate);
            // lblInvoiceDate
            this.lblInvoiceDate.Location = new System.Drawing.Point(135, 10);
            this.lblInvoiceDate.Size = new System.Drawing.Size(120, 20);
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.Text = "Invoice Date";
            this.Controls.Add(this.lblInvoiceDate);
            // cbPayType
            this.cbPayType.Location = new System.Drawing.Point(260, 10);
            this.cbPayType.Size = new System.Drawing.Size(120, 20);
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.TabIndex = 1;
            this.cbPayType.Items.AddRange(new object[] { "Cash", "Credit" });
            this.Controls.Add(this.cbPayType);
            // txtAvlQty
            this.txtAvlQty.Location = new System.Drawing.Point(385, 10);
            this.txtAvlQty.Size = new System.Drawing.Size(120, 20);
            this.txtAvlQty.Name = "txtAvlQty";
            this.txtAvlQty.TabIndex = 2;
            this.Controls.Add(this.txtAvlQty);
            // pnlParty
            this.pnlParty.Location = new System.Drawing.Point(510, 10);
            this.pnlParty.Size = new System.Drawing.Size(120, 20);
            this.pnlParty.Name = "pnlParty";
            this.Controls.Add(this.pnlParty);
            // txtPlace
            this.txtPlace.Location = new System.Drawing.Point(635, 10);
            this.txtPlace.Size = new System.Drawing.Size(120, 20);
            this.txtPlace.Name = "txtPlace";
            this.txtPlace.TabIndex = 3;
            this.Controls.Add(this.txtPlace);
            // lblPlace
            this.lblPlace.Location = new System.Drawing.Point(760, 10);
            this.lblPlace.Size = new System.Drawing.Size(120, 20);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Text = "Place";
            this.Controls.Add(this.lblPlace);
            // lblParty
            this.lblParty.Location = new System.Drawing.Point(885, 10);
            this.lblParty.Size = new System.Drawing.Size(120, 20);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            this.Controls.Add(this.lblParty);
            // txtDisc
            this.txtDisc.Location = new System.Drawing.Point(10, 36);
            this.txtDisc.Size = new System.Drawing.Size(120, 20);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.TabIndex = 4;
            this.Controls.Add(this.txtDisc);
            // txtMRP
            this.txtMRP.Location = new System.Drawing.Point(135, 36);
            this.txtMRP.Size = new System.Drawing.Size(120, 20);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.TabIndex = 5;
            this.Controls.Add(this.txtMRP);
            // txtFree
            this.txtFree.Location = new System.Drawing.Point(260, 36);
            this.txtFree.Size = new System.Drawing.Size(120, 20);
            this.txtFree.Name = "txtFree";
            this.txtFree.TabIndex = 6;
            this.Controls.Add(this.txtFree);
            // txtRate
            this.txtRate.Location = new System.Drawing.Point(385, 36);
            this.txtRate.Size = new System.Drawing.Size(120, 20);
            this.txtRate.Name = "txtRate";
            this.txtRate.TabIndex = 7;
            this.Controls.Add(this.txtRate);
            // txtQty
            this.txtQty.Location = new System.Drawing.Point(510, 36);
            this.txtQty.Size = new System.Drawing.Size(120, 20);
            this.txtQty.Name = "txtQty";
            this.txtQty.TabIndex = 8;
            this.Controls.Add(this.txtQty);
            // lblPartyAddress
            this.lblPartyAddress.Location = new System.Drawing.Point(635, 36);
            this.lblPartyAddress.Size = new System.Drawing.Size(120, 20);
            this.lblPartyAddress.Name = "lblPartyAddress";
            this.lblPartyAddress.Text = "Party Address";
            this.Controls.Add(this.lblPartyAddress);
            // dgv1
            this.dgv1.Location = new System.Drawing.Point(10, 62);
            this.dgv1.Size = new System.Drawing.Size(1000, 170);
            this.dgv1.Name = "dgv1";
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Sr, this.Make, this.Items, this.UOM, this.BatchNo, this.MfgDate, this.ExpDate, this.Quantity, this.Fre, this.Dis, this.mr, this.Rates, this.Amt, this.Tax, this.TaxA, this.Excise, this.ExciseA, this.ProdCode, this.Remark1, this.Remark2, this.OrderNo, this.TaxAmt, this.ExcAmtt, this.NoOfBox, this.NoOfCase, this.Store, this.Rate2, this.DiscRs, this.EntryType, this.BundleType, this.SerNoReq, this.PurRate, this.PurCost, this.PurMfgBy });
            this.Controls.Add(this.dgv1);
            // lblRemarks
            this.lblRemarks.Location = new System.Drawing.Point(10, 244);
            this.lblRemarks.Size = new System.Drawing.Size(120, 20);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            this.Controls.Add(this.lblRemarks);
            // txtRemarks
            this.txtRemarks.Location = new System.Drawing.Point(135, 244);
            this.txtRemarks.Size = new System.Drawing.Size(120, 20);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.TabIndex = 9;
            this.Controls.Add(this.txtRemarks);
            // lblWayBill
            this.lblWayBill.Location = new System.Drawing.Point(260, 244);
            this.lblWayBill.Size = new System.Drawing.Size(120, 20);
            this.lblWayBill.Name = "lblWayBill";
            this.lblWayBill.Text = "Way Bill";
            this.Controls.Add(this.lblWayBill);
            // txtWayBill
            this.txtWayBill.Location = new System.Drawing.Point(385, 244);
            this.txtWayBill.Size = new System.Drawing.Size(120, 20);
            this.txtWayBill.Name = "txtWayBill";
            this.txtWayBill.TabIndex = 10;
            this.Controls.Add(this.txtWayBill);
            // dtpLRDate
            this.dtpLRDate.Location = new System.Drawing.Point(510, 244);
            this.dtpLRDate.Size = new System.Drawing.Size(120, 20);
            this.dtpLRDate.Name = "dtpLRDate";
            this.dtpLRDate.TabIndex = 11;
            this.dtpLRDate.CustomFormat = "dd/MM/yyyy";
            this.dtpLRDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Controls.Add(this.dtpLRDate);
            // dtpChallanDate
            this.dtpChallanDate.Location = new System.Drawing.Point(635, 244);
            this.dtpChallanDate.Size = new System.Drawing.Size(120, 20);
            this.dtpChallanDate.Name = "dtpChallanDate";
            this.dtpChallanDate.TabIndex = 12;
            this.dtpChallanDate.CustomFormat = "dd/MM/yyyy";
            this.dtpChallanDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Controls.Add(this.dtpChallanDate);
            // lblOrderNo
            this.lblOrderNo.Location = new System.Drawing.Point(760, 244);
            this.lblOrderNo.Size = new System.Drawing.Size(120, 20);
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.Text = "Order No";
            this.Controls.Add(this.lblOrderNo);
            // lblChallanNo
            this.lblChallanNo.Location = new System.Drawing.Point(885, 244);
            this.lblChallanNo.Size = new System.Drawing.Size(120, 20);
            this.lblChallanNo.Name = "lblChallanNo";
            this.lblChallanNo.Text = "Challan No";
            this.Controls.Add(this.lblChallanNo);
            // lblChallanDate
            this.lblChallanDate.Location = new System.Drawing.Point(10, 270);
            this.lblChallanDate.Size = new System.Drawing.Size(120, 20);
            this.lblChallanDate.Name = "lblChallanDate";
            this.lblChallanDate.Text = "Challan Date";
            this.Controls.Add(this.lblChallanDate);
            // txtChallanNo
            this.txtChallanNo.Location = new System.Drawing.Point(135, 270);
            this.txtChallanNo.Size = new System.Drawing.Size(120, 20);
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.TabIndex = 13;
            this.Controls.Add(this.txtChallanNo);
            // lblOrderDate
            this.lblOrderDate.Location = new System.Drawing.Point(260, 270);
            this.lblOrderDate.Size = new System.Drawing.Size(120, 20);
            this.lblOrderDate.Name = "lblOrderDate";
            this.lblOrderDate.Text = "Order Date";
            this.Controls.Add(this.lblOrderDate);
            // txtOrderNo
            this.txtOrderNo.Location = new System.Drawing.Point(385, 270);
            this.txtOrderNo.Size = new System.Drawing.Size(120, 20);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.TabIndex = 14;
            this.Controls.Add(this.txtOrderNo);
            // lblLRNo
            this.lblLRNo.Location = new System.Drawing.Point(510, 270);
            this.lblLRNo.Size = new System.Drawing.Size(120, 20);
            this.lblLRNo.Name = "lblLRNo";
            this.lblLRNo.Text = "LR No";
            this.Controls.Add(this.lblLRNo);
            // lblDueDays
            this.lblDueDays.Location = new System.Drawing.Point(635, 270);
            this.lblDueDays.Size = new System.Drawing.Size(120, 20);
            this.lblDueDays.Name = "lblDueDays";
            this.lblDueDays.Text = "Due Days";
            this.Controls.Add(this.lblDueDays);
            // txtLRNo
            this.txtLRNo.Location = new System.Drawing.Point(760, 270);
            this.txtLRNo.Size = new System.Drawing.Size(120, 20);
            this.txtLRNo.Name = "txtLRNo";
            this.txtLRNo.TabIndex = 15;
            this.Controls.Add(this.txtLRNo);
            // txtWeight
            this.txtWeight.Location = new System.Drawing.Point(885, 270);
            this.txtWeight.Size = new System.Drawing.Size(120, 20);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.TabIndex = 16;
            this.Controls.Add(this.txtWeight);
            // lblWeight
            this.lblWeight.Location = new System.Drawing.Point(10, 296);
            this.lblWeight.Size = new System.Drawing.Size(120, 20);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Text = "Weight";
            this.Controls.Add(this.lblWeight);
            // txtCase
            this.txtCase.Location = new System.Drawing.Point(135, 296);
            this.txtCase.Size = new System.Drawing.Size(120, 20);
            this.txtCase.Name = "txtCase";
            this.txtCase.TabIndex = 17;
            this.Controls.Add(this.txtCase);
            // lblCase
            this.lblCase.Location = new System.Drawing.Point(260, 296);
            this.lblCase.Size = new System.Drawing.Size(120, 20);
            this.lblCase.Name = "lblCase";
            this.lblCase.Text = "Case";
            this.Controls.Add(this.lblCase);
            // cbTransporter
            this.cbTransporter.Location = new System.Drawing.Point(385, 296);
            this.cbTransporter.Size = new System.Drawing.Size(120, 20);
            this.cbTransporter.Name = "cbTransporter";
            this.cbTransporter.TabIndex = 18;
            this.Controls.Add(this.cbTransporter);
            // lblTransporter
            this.lblTransporter.Location = new System.Drawing.Point(510, 296);
            this.lblTransporter.Size = new System.Drawing.Size(120, 20);
            this.lblTransporter.Name = "lblTransporter";
            this.lblTransporter.Text = "Transporter";
            this.Controls.Add(this.lblTransporter);
            // lblGrand
            this.lblGrand.Location = new System.Drawing.Point(635, 296);
            this.lblGrand.Size = new System.Drawing.Size(120, 20);
            this.lblGrand.Name = "lblGrand";
            this.lblGrand.Text = "Grand";
            this.Controls.Add(this.lblGrand);
            // txtExcisePer
            this.txtExcisePer.Location = new System.Drawing.Point(760, 296);
            this.txtExcisePer.Size = new System.Drawing.Size(120, 20);
            this.txtExcisePer.Name = "txtExcisePer";
            this.txtExcisePer.TabIndex = 19;
            this.Controls.Add(this.txtExcisePer);
            // cbExcise
            this.cbExcise.Location = new System.Drawing.Point(885, 296);
            this.cbExcise.Size = new System.Drawing.Size(120, 20);
            this.cbExcise.Name = "cbExcise";
            this.cbExcise.TabIndex = 20;
            this.Controls.Add(this.cbExcise);
            // txtExcise
            this.txtExcise.Location = new System.Drawing.Point(10, 322);
            this.txtExcise.Size = new System.Drawing.Size(120, 20);
            this.txtExcise.Name = "txtExcise";
            this.txtExcise.TabIndex = 21;
            this.Controls.Add(this.txtExcise);
            // cbMisc
            this.cbMisc.Location = new System.Drawing.Point(135, 322);
            this.cbMisc.Size = new System.Drawing.Size(120, 20);
            this.cbMisc.Name = "cbMisc";
            this.cbMisc.TabIndex = 22;
            this.Controls.Add(this.cbMisc);
            // cbOther
            this.cbOther.Location = new System.Drawing.Point(260, 322);
            this.cbOther.Size = new System.Drawing.Size(120, 20);
            this.cbOther.Name = "cbOther";
            this.cbOther.TabIndex = 23;
            this.Controls.Add(this.cbOther);
            // cbFreight
            this.cbFreight.Location = new System.Drawing.Point(385, 322);
            this.cbFreight.Size = new System.Drawing.Size(120, 20);
            this.cbFreight.Name = "cbFreight";
            this.cbFreight.TabIndex = 24;
            this.Controls.Add(this.cbFreight);
            // txtRound
            this.txtRound.Location = new System.Drawing.Point(510, 322);
            this.txtRound.Size = new System.Drawing.Size(120, 20);
            this.txtRound.Name = "txtRound";
            this.txtRound.TabIndex = 25;
            this.Controls.Add(this.txtRound);
            // txtTaxPer
            this.txtTaxPer.Location = new System.Drawing.Point(635, 322);
            this.txtTaxPer.Size = new System.Drawing.Size(120, 20);
            this.txtTaxPer.Name = "txtTaxPer";
            this.txtTaxPer.TabIndex = 26;
            this.Controls.Add(this.txtTaxPer);
            // cbTax
            this.cbTax.Location = new System.Drawing.Point(760, 322);
            this.cbTax.Size = new System.Drawing.Size(120, 20);
            this.cbTax.Name = "cbTax";
            this.cbTax.TabIndex = 27;
            this.Controls.Add(this.cbTax);
            // txtMisc
            this.txtMisc.Location = new System.Drawing.Point(885, 322);
            this.txtMisc.Size = new System.Drawing.Size(120, 20);
            this.txtMisc.Name = "txtMisc";
            this.txtMisc.TabIndex = 28;
            this.Controls.Add(this.txtMisc);
            // txtFreight
            this.txtFreight.Location = new System.Drawing.Point(10, 348);
            this.txtFreight.Size = new System.Drawing.Size(120, 20);
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.TabIndex = 29;
            this.Controls.Add(this.txtFreight);
            // txtOther
            this.txtOther.Location = new System.Drawing.Point(135, 348);
            this.txtOther.Size = new System.Drawing.Size(120, 20);
            this.txtOther.Name = "txtOther";
            this.txtOther.TabIndex = 30;
            this.Controls.Add(this.txtOther);
            // txtTax
            this.txtTax.Location = new System.Drawing.Point(260, 348);
            this.txtTax.Size = new System.Drawing.Size(120, 20);
            this.txtTax.Name = "txtTax";
            this.txtTax.TabIndex = 31;
            this.Controls.Add(this.txtTax);
            // txtTotalAmount
            this.txtTotalAmount.Location = new System.Drawing.Point(385, 348);
            this.txtTotalAmount.Size = new System.Drawing.Size(120, 20);
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.TabIndex = 32;
            this.Controls.Add(this.txtTotalAmount);
            // lblTotalAmount
            this.lblTotalAmount.Location = new System.Drawing.Point(510, 348);
            this.lblTotalAmount.Size = new System.Drawing.Size(120, 20);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Text = "Total Amount";
            this.Controls.Add(this.lblTotalAmount);
            // txtDiscountBill
            this.txtDiscountBill.Location = new System.Drawing.Point(635, 348);
            this.txtDiscountBill.Size = new System.Drawing.Size(120, 20);
            this.txtDiscountBill.Name = "txtDiscountBill";
            this.txtDiscountBill.TabIndex = 33;
            this.Controls.Add(this.txtDiscountBill);
            // txtDiscountPer
            this.txtDiscountPer.Location = new System.Drawing.Point(760, 348);
            this.txtDiscountPer.Size = new System.Drawing.Size(120, 20);
            this.txtDiscountPer.Name = "txtDiscountPer";
            this.txtDiscountPer.TabIndex = 34;
            this.Controls.Add(this.txtDiscountPer);
            // lblProdRemark
            this.lblProdRemark.Location = new System.Drawing.Point(885, 348);
            this.lblProdRemark.Size = new System.Drawing.Size(120, 20);
            this.lblProdRemark.Name = "lblProdRemark";
            this.lblProdRemark.Text = "Prod Remark";
            this.Controls.Add(this.lblProdRemark);
            // cbProductExcise
            this.cbProductExcise.Location = new System.Drawing.Point(10, 374);
            this.cbProductExcise.Size = new System.Drawing.Size(120, 20);
            this.cbProductExcise.Name = "cbProductExcise";
            this.cbProductExcise.TabIndex = 35;
            this.Controls.Add(this.cbProductExcise);
            // lblProductExcise
            this.lblProductExcise.Location = new System.Drawing.Point(135, 374);
            this.lblProductExcise.Size = new System.Drawing.Size(120, 20);
            this.lblProductExcise.Name = "lblProductExcise";
            this.lblProductExcise.Text = "Product Excise";
            this.Controls.Add(this.lblProductExcise);
            // cbProductTax
            this.cbProductTax.Location = new System.Drawing.Point(260, 374);
            this.cbProductTax.Size = new System.Drawing.Size(120, 20);
            this.cbProductTax.Name = "cbProductTax";
            this.cbProductTax.TabIndex = 36;
            this.Controls.Add(this.cbProductTax);
            // lblProductTax
            this.lblProductTax.Location = new System.Drawing.Point(385, 374);
            this.lblProductTax.Size = new System.Drawing.Size(120, 20);
            this.lblProductTax.Name = "lblProductTax";
            this.lblProductTax.Text = "Product Tax";
            this.Controls.Add(this.lblProductTax);
            // txtProdRemark2
            this.txtProdRemark2.Location = new System.Drawing.Point(510, 374);
            this.txtProdRemark2.Size = new System.Drawing.Size(120, 20);
            this.txtProdRemark2.Name = "txtProdRemark2";
            this.txtProdRemark2.TabIndex = 37;
            this.Controls.Add(this.txtProdRemark2);
            // txtProdRemark1
            this.txtProdRemark1.Location = new System.Drawing.Point(635, 374);
            this.txtProdRemark1.Size = new System.Drawing.Size(120, 20);
            this.txtProdRemark1.Name = "txtProdRemark1";
            this.txtProdRemark1.TabIndex = 38;
            this.Controls.Add(this.txtProdRemark1);
            // lblPayment
            this.lblPayment.Location = new System.Drawing.Point(760, 374);
            this.lblPayment.Size = new System.Drawing.Size(120, 20);
            this.lblPayment.Name = "lblPayment";
            this.lblPayment.Text = "Payment";
            this.Controls.Add(this.lblPayment);
            // rtbPartyDetails
            this.rtbPartyDetails.Location = new System.Drawing.Point(885, 374);
            this.rtbPartyDetails.Size = new System.Drawing.Size(120, 20);
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.TabIndex = 39;
            this.Controls.Add(this.rtbPartyDetails);
            // txtParty
            this.txtParty.Location = new System.Drawing.Point(10, 400);
            this.txtParty.Size = new System.Drawing.Size(120, 20);
            this.txtParty.Name = "txtParty";
            this.txtParty.TabIndex = 40;
            this.Controls.Add(this.txtParty);
            // cbExciseMRPType
            this.cbExciseMRPType.Location = new System.Drawing.Point(135, 400);
            this.cbExciseMRPType.Size = new System.Drawing.Size(120, 20);
            this.cbExciseMRPType.Name = "cbExciseMRPType";
            this.cbExciseMRPType.TabIndex = 41;
            this.cbExciseMRPType.Items.AddRange(new object[] { "Exclusive", "Inclusive" });
            this.Controls.Add(this.cbExciseMRPType);
            // cbExciseOn
            this.cbExciseOn.Location = new System.Drawing.Point(260, 400);
            this.cbExciseOn.Size = new System.Drawing.Size(120, 20);
            this.cbExciseOn.Name = "cbExciseOn";
            this.cbExciseOn.TabIndex = 42;
            this.cbExciseOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.Controls.Add(this.cbExciseOn);
            // cbTaxOn
            this.cbTaxOn.Location = new System.Drawing.Point(385, 400);
            this.cbTaxOn.Size = new System.Drawing.Size(120, 20);
            this.cbTaxOn.Name = "cbTaxOn";
            this.cbTaxOn.TabIndex = 43;
            this.cbTaxOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.Controls.Add(this.cbTaxOn);
            // cbTaxMrpType
            this.cbTaxMrpType.Location = new System.Drawing.Point(510, 400);
            this.cbTaxMrpType.Size = new System.Drawing.Size(120, 20);
            this.cbTaxMrpType.Name = "cbTaxMrpType";
            this.cbTaxMrpType.TabIndex = 44;
            this.cbTaxMrpType.Items.AddRange(new object[] { "Exclusive", "Inclusive" });
            this.Controls.Add(this.cbTaxMrpType);
            // txtProductTax
            this.txtProductTax.Location = new System.Drawing.Point(635, 400);
            this.txtProductTax.Size = new System.Drawing.Size(120, 20);
            this.txtProductTax.Name = "txtProductTax";
            this.txtProductTax.TabIndex = 45;
            this.Controls.Add(this.txtProductTax);
            // txtProductExcise
            this.txtProductExcise.Location = new System.Drawing.Point(760, 400);
            this.txtProductExcise.Size = new System.Drawing.Size(120, 20);
            this.txtProductExcise.Name = "txtProductExcise";
            this.txtProductExcise.TabIndex = 46;
            this.Controls.Add(this.txtProductExcise);
            // lblDiscount
            this.lblDiscount.Location = new System.Drawing.Point(885, 400);
            this.lblDiscount.Size = new System.Drawing.Size(120, 20);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Text = "Discount";
            this.Controls.Add(this.lblDiscount);
            // lblExcise
            this.lblExcise.Location = new System.Drawing.Point(10, 426);
            this.lblExcise.Size = new System.Drawing.Size(120, 20);
            this.lblExcise.Name = "lblExcise";
            this.lblExcise.Text = "Excise";
            this.Controls.Add(this.lblExcise);
            // lblTax
            this.lblTax.Location = new System.Drawing.Point(135, 426);
            this.lblTax.Size = new System.Drawing.Size(120, 20);
            this.lblTax.Name = "lblTax";
            this.lblTax.Text = "Tax";
            this.Controls.Add(this.lblTax);
            // lblFreight
            this.lblFreight.Location = new System.Drawing.Point(260, 426);
            this.lblFreight.Size = new System.Drawing.Size(120, 20);
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Text = "Freight";
            this.Controls.Add(this.lblFreight);
            // lblOther
            this.lblOther.Location = new System.Drawing.Point(385, 426);
            this.lblOther.Size = new System.Drawing.Size(120, 20);
            this.lblOther.Name = "lblOther";
            this.lblOther.Text = "Other";
            this.Controls.Add(this.lblOther);
            // lblMisc
            this.lblMisc.Location = new System.Drawing.Point(510, 426);
            this.lblMisc.Size = new System.Drawing.Size(120, 20);
            this.lblMisc.Name = "lblMisc";
            this.lblMisc.Text = "Misc";
            this.Controls.Add(this.lblMisc);
            // lblRound
            this.lblRound.Location = new System.Drawing.Point(635, 426);
            this.lblRound.Size = new System.Drawing.Size(120, 20);
            this.lblRound.Name = "lblRound";
            this.lblRound.Text = "Round";
            this.Controls.Add(this.lblRound);
            // txtGrand
            this.txtGrand.Location = new System.Drawing.Point(760, 426);
            this.txtGrand.Size = new System.Drawing.Size(120, 20);
            this.txtGrand.Name = "txtGrand";
            this.txtGrand.TabIndex = 47;
            this.Controls.Add(this.txtGrand);
            // txtProduct
            this.txtProduct.Location = new System.Drawing.Point(885, 426);
            this.txtProduct.Size = new System.Drawing.Size(120, 20);
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.TabIndex = 48;
            this.Controls.Add(this.txtProduct);
            // dgvProductDetails
            this.dgvProductDetails.Location = new System.Drawing.Point(10, 452);
            this.dgvProductDetails.Size = new System.Drawing.Size(1000, 170);
            this.dgvProductDetails.Name = "dgvProductDetails";
            this.Controls.Add(this.dgvProductDetails);
            // dgvBatchDetails
            this.dgvBatchDetails.Location = new System.Drawing.Point(10, 634);
            this.dgvBatchDetails.Size = new System.Drawing.Size(1000, 170);
            this.dgvBatchDetails.Name = "dgvBatchDetails";
            this.dgvBatchDetails.AllowUserToAddRows = false;
            this.Controls.Add(this.dgvBatchDetails);
            // txtExp
            this.txtExp.Location = new System.Drawing.Point(10, 816);
            this.txtExp.Size = new System.Drawing.Size(120, 20);
            this.txtExp.Name = "txtExp";
            this.txtExp.TabIndex = 49;
            this.Controls.Add(this.txtExp);
            // txtBatchNo
            this.txtBatchNo.Location = new System.Drawing.Point(135, 816);
            this.txtBatchNo.Size = new System.Drawing.Size(120, 20);
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.TabIndex = 50;
            this.Controls.Add(this.txtBatchNo);
            // dtpOrderDate
            this.dtpOrderDate.Location = new System.Drawing.Point(260, 816);
            this.dtpOrderDate.Size = new System.Drawing.Size(120, 20);
            this.dtpOrderDate.Name = "dtpOrderDate";
            this.dtpOrderDate.TabIndex = 51;
            this.dtpOrderDate.CustomFormat = "dd/MM/yyyy";
            this.dtpOrderDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Controls.Add(this.dtpOrderDate);
            // txtMfg
            this.txtMfg.Location = new System.Drawing.Point(385, 816);
            this.txtMfg.Size = new System.Drawing.Size(120, 20);
            this.txtMfg.Name = "txtMfg";
            this.txtMfg.TabIndex = 52;
            this.Controls.Add(this.txtMfg);
            // dgvPartyDetails
            this.dgvPartyDetails.Location = new System.Drawing.Point(10, 10);
            this.dgvPartyDetails.Size = new System.Drawing.Size(600, 170);
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            // cbInvoiceType
            this.cbInvoiceType.Location = new System.Drawing.Point(510, 816);
            this.cbInvoiceType.Size = new System.Drawing.Size(120, 20);
            this.cbInvoiceType.Name = "cbInvoiceType";
            this.cbInvoiceType.TabIndex = 53;
            this.cbInvoiceType.Items.AddRange(new object[] { "Retail", "WholeSale" });
            this.Controls.Add(this.cbInvoiceType);
            // lblInvoice
            this.lblInvoice.Location = new System.Drawing.Point(635, 816);
            this.lblInvoice.Size = new System.Drawing.Size(120, 20);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Text = "Invoice";
            this.Controls.Add(this.lblInvoice);
            // txtInvoice
            this.txtInvoice.Location = new System.Drawing.Point(760, 816);
            this.txtInvoice.Size = new System.Drawing.Size(120, 20);
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.TabIndex = 54;
            this.Controls.Add(this.txtInvoice);
            // lblSaleType
            this.lblSaleType.Location = new System.Drawing.Point(885, 816);
            this.lblSaleType.Size = new System.Drawing.Size(120, 20);
            this.lblSaleType.Name = "lblSaleType";
            this.lblSaleType.Text = "Sale Type";
            this.Controls.Add(this.lblSaleType);
            // txtSno
            this.txtSno.Location = new System.Drawing.Point(10, 842);
            this.txtSno.Size = new System.Drawing.Size(120, 20);
            this.txtSno.Name = "txtSno";
            this.txtSno.TabIndex = 55;
            this.Controls.Add(this.txtSno);
            // dgvTaxDetails
            this.dgvTaxDetails.Location = new System.Drawing.Point(10, 868);
            this.dgvTaxDetails.Size = new System.Drawing.Size(1000, 170);
            this.dgvTaxDetails.Name = "dgvTaxDetails";
            this.dgvTaxDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.TaxName, this.TaxAmount, this.Value });
            this.Controls.Add(this.dgvTaxDetails);
            // dgvExciseDetails
            this.dgvExciseDetails.Location = new System.Drawing.Point(10, 1050);
            this.dgvExciseDetails.Size = new System.Drawing.Size(1000, 170);
            this.dgvExciseDetails.Name = "dgvExciseDetails";
            this.dgvExciseDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ExcName, this.ExcAmt, this.ExcValue });
            this.Controls.Add(this.dgvExciseDetails);
            // txtSerial
            this.txtSerial.Location = new System.Drawing.Point(10, 1232);
            this.txtSerial.Size = new System.Drawing.Size(120, 20);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.TabIndex = 56;
            this.Controls.Add(this.txtSerial);
            // pnlMain
            this.pnlMain.Location = new System.Drawing.Point(135, 1232);
            this.pnlMain.Size = new System.Drawing.Size(120, 20);
            this.pnlMain.Name = "pnlMain";
            this.Controls.Add(this.pnlMain);
            // dgvList
            this.dgvList.Location = new System.Drawing.Point(10, 1258);
            this.dgvList.Size = new System.Drawing.Size(1000, 170);
            this.dgvList.Name = "dgvList";
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.Visible = false;
            this.Controls.Add(this.dgvList);
            // pnlCashDetail
            this.pnlCashDetail.Name = "pnlCashDetail";
            this.Controls.Add(this.pnlCashDetail);
            // txtCashAddress
            this.txtCashAddress.Location = new System.Drawing.Point(10, 10);
            this.txtCashAddress.Size = new System.Drawing.Size(120, 20);
            this.txtCashAddress.Name = "txtCashAddress";
            this.txtCashAddress.TabIndex = 57;
            this.pnlCashDetail.Controls.Add(this.txtCashAddress);
            // txtCashParty
            this.txtCashParty.Location = new System.Drawing.Point(135, 10);
            this.txtCashParty.Size = new System.Drawing.Size(120, 20);
            this.txtCashParty.Name = "txtCashParty";
            this.txtCashParty.TabIndex = 58;
            this.pnlCashDetail.Controls.Add(this.txtCashParty);
            // dgvLastTranDetails
            this.dgvLastTranDetails.Location = new System.Drawing.Point(10, 1440);
            this.dgvLastTranDetails.Size = new System.Drawing.Size(1000, 170);
            this.dgvLastTranDetails.Name = "dgvLastTranDetails";
            this.Controls.Add(this.dgvLastTranDetails);
            // lblBillSeries
            this.lblBillSeries.Location = new System.Drawing.Point(10, 1622);
            this.lblBillSeries.Size = new System.Drawing.Size(120, 20);
            this.lblBillSeries.Name = "lblBillSeries";
            this.lblBillSeries.Text = "Bill Series";
            this.Controls.Add(this.lblBillSeries);
            // cbBillSeries
            this.cbBillSeries.Location = new System.Drawing.Point(135, 1622);
            this.cbBillSeries.Size = new System.Drawing.Size(120, 20);
            this.cbBillSeries.Name = "cbBillSeries";
            this.cbBillSeries.TabIndex = 59;
            this.Controls.Add(this.cbBillSeries);
            // chbAdditionalTax
            this.chbAdditionalTax.Location = new System.Drawing.Point(260, 1622);
            this.chbAdditionalTax.Size = new System.Drawing.Size(120, 20);
            this.chbAdditionalTax.Name = "chbAdditionalTax";
            this.chbAdditionalTax.Text = "Additional Tax";
            this.Controls.Add(this.chbAdditionalTax);
            // txtAddTaxPer
            this.txtAddTaxPer.Location = new System.Drawing.Point(385, 1622);
            this.txtAddTaxPer.Size = new System.Drawing.Size(120, 20);
            this.txtAddTaxPer.Name = "txtAddTaxPer";
            this.txtAddTaxPer.TabIndex = 60;
            this.Controls.Add(this.txtAddTaxPer);
            // txtAddTaxValue
            this.txtAddTaxValue.Location = new System.Drawing.Point(510, 1622);
            this.txtAddTaxValue.Size = new System.Drawing.Size(120, 20);
            this.txtAddTaxValue.Name = "txtAddTaxValue";
            this.txtAddTaxValue.TabIndex = 61;
            this.Controls.Add(this.txtAddTaxValue);
            // cbSaTypeBCH
            this.cbSaTypeBCH.Location = new System.Drawing.Point(635, 1622);
            this.cbSaTypeBCH.Size = new System.Drawing.Size(120, 20);
            this.cbSaTypeBCH.Name = "cbSaTypeBCH";
            this.cbSaTypeBCH.TabIndex = 62;
            this.cbSaTypeBCH.Items.AddRange(new object[] { "Bill", "Challan" });
            this.Controls.Add(this.cbSaTypeBCH);
            // lblAddress
            this.lblAddress.Location = new System.Drawing.Point(760, 1622);
            this.lblAddress.Size = new System.Drawing.Size(120, 20);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Address";
            this.Controls.Add(this.lblAddress);
            // lblPatient
            this.lblPatient.Location = new System.Drawing.Point(885, 1622);
            this.lblPatient.Size = new System.Drawing.Size(120, 20);
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Text = "Patient";
            this.Controls.Add(this.lblPatient);
            // cbStore
            this.cbStore.Location = new System.Drawing.Point(10, 1648);
            this.cbStore.Size = new System.Drawing.Size(120, 20);
            this.cbStore.Name = "cbStore";
            this.cbStore.TabIndex = 63;
            this.Controls.Add(this.cbStore);
            // lblStore
            this.lblStore.Location = new System.Drawing.Point(135, 1648);
            this.lblStore.Size = new System.Drawing.Size(120, 20);
            this.lblStore.Name = "lblStore";
            this.lblStore.Text = "Store";
            this.Controls.Add(this.lblStore);
            // pnlBillDetails
            this.pnlBillDetails.Name = "pnlBillDetails";
            this.Controls.Add(this.pnlBillDetails);
            // cbDoctor
            this.cbDoctor.Location = new System.Drawing.Point(260, 1648);
            this.cbDoctor.Size = new System.Drawing.Size(120, 20);
            this.cbDoctor.Name = "cbDoctor";
            this.cbDoctor.TabIndex = 64;
            this.Controls.Add(this.cbDoctor);
            // lblDoctor
            this.lblDoctor.Location = new System.Drawing.Point(385, 1648);
            this.lblDoctor.Size = new System.Drawing.Size(120, 20);
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.Text = "Doctor";
            this.Controls.Add(this.lblDoctor);
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Visible = false;
            this.Controls.Add(this.pnlLedger);
            // lblLedgAddress
            this.lblLedgAddress.Location = new System.Drawing.Point(10, 192);
            this.lblLedgAddress.Size = new System.Drawing.Size(120, 20);
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Text = "Ledg Address";
            this.pnlLedger.Controls.Add(this.lblLedgAddress);
            // label1
            this.label1.Location = new System.Drawing.Point(135, 192);
            this.label1.Size = new System.Drawing.Size(120, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Address";
            this.pnlLedger.Controls.Add(this.label1);
            // label2
            this.label2.Location = new System.Drawing.Point(260, 192);
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.Name = "label2";
            this.label2.Text = "Mobile";
            this.pnlLedger.Controls.Add(this.label2);
            // label3
            this.label3.Location = new System.Drawing.Point(385, 192);
            this.label3.Size = new System.Drawing.Size(120, 20);
            this.label3.Name = "label3";
            this.label3.Text = "GSTIN";
            this.pnlLedger.Controls.Add(this.label3);
            // lblLedgTin
            this.lblLedgTin.Location = new System.Drawing.Point(10, 218);
            this.lblLedgTin.Size = new System.Drawing.Size(120, 20);
            this.lblLedgTin.Name = "lblLedgTin";
            this.lblLedgTin.Text = "Ledg Tin";
            this.pnlLedger.Controls.Add(this.lblLedgTin);
            // lblLedgMobile
            this.lblLedgMobile.Location = new System.Drawing.Point(135, 218);
            this.lblLedgMobile.Size = new System.Drawing.Size(120, 20);
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Text = "Ledg Mobile";
            this.pnlLedger.Controls.Add(this.lblLedgMobile);
            // lblTradeRate
            this.lblTradeRate.Location = new System.Drawing.Point(510, 1648);
            this.lblTradeRate.Size = new System.Drawing.Size(120, 20);
            this.lblTradeRate.Name = "lblTradeRate";
            this.lblTradeRate.Text = "Trade Rate";
            this.Controls.Add(this.lblTradeRate);
            // lblExp
            this.lblExp.Location = new System.Drawing.Point(635, 1648);
            this.lblExp.Size = new System.Drawing.Size(120, 20);
            this.lblExp.Name = "lblExp";
            this.lblExp.Text = "Exp";
            this.Controls.Add(this.lblExp);
            // label5
            this.label5.Location = new System.Drawing.Point(760, 1648);
            this.label5.Size = new System.Drawing.Size(120, 20);
            this.label5.Name = "label5";
            this.label5.Text = "Company";
            this.Controls.Add(this.label5);
            // lblCompany
            this.lblCompany.Location = new System.Drawing.Point(885, 1648);
            this.lblCompany.Size = new System.Drawing.Size(120, 20);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Text = "Company";
            this.Controls.Add(this.lblCompany);
            // label7
            this.label7.Location = new System.Drawing.Point(10, 1674);
            this.label7.Size = new System.Drawing.Size(120, 20);
            this.label7.Name = "label7";
            this.label7.Text = "Qty";
            this.Controls.Add(this.label7);
            // label8
            this.label8.Location = new System.Drawing.Point(135, 1674);
            this.label8.Size = new System.Drawing.Size(120, 20);
            this.label8.Name = "label8";
            this.label8.Text = "Free";
            this.Controls.Add(this.label8);
            // label9
            this.label9.Location = new System.Drawing.Point(260, 1674);
            this.label9.Size = new System.Drawing.Size(120, 20);
            this.label9.Name = "label9";
            this.label9.Text = "Rate";
            this.Controls.Add(this.label9);
            // label10
            this.label10.Location = new System.Drawing.Point(385, 1674);
            this.label10.Size = new System.Drawing.Size(120, 20);
            this.label10.Name = "label10";
            this.label10.Text = "Disc";
            this.Controls.Add(this.label10);
            // lblBatch
            this.lblBatch.Location = new System.Drawing.Point(510, 1674);
            this.lblBatch.Size = new System.Drawing.Size(120, 20);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Text = "Batch";
            this.Controls.Add(this.lblBatch);
            // label12
            this.label12.Location = new System.Drawing.Point(635, 1674);
            this.label12.Size = new System.Drawing.Size(120, 20);
            this.label12.Name = "label12";
            this.label12.Text = "MRP";
            this.Controls.Add(this.label12);
            // tableLayoutPanel1
            this.tableLayoutPanel1.Location = new System.Drawing.Point(760, 1674);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(120, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.Controls.Add(this.tableLayoutPanel1);
            // textBox1
            this.textBox1.Location = new System.Drawing.Point(885, 1674);
            this.textBox1.Size = new System.Drawing.Size(120, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.TabIndex = 65;
            this.Controls.Add(this.textBox1);
            // cbCompany
            this.cbCompany.Location = new System.Drawing.Point(10, 1700);
            this.cbCompany.Size = new System.Drawing.Size(120, 20);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.TabIndex = 66;
            this.Controls.Add(this.cbCompany);
            // btnBillDetails
            this.btnBillDetails.Location = new System.Drawing.Point(135, 1700);
            this.btnBillDetails.Size = new System.Drawing.Size(120, 20);
            this.btnBillDetails.Name = "btnBillDetails";
            this.btnBillDetails.Text = "Bill Details";
            this.Controls.Add(this.btnBillDetails);
            // pnlStoreSelection
            this.pnlStoreSelection.Name = "pnlStoreSelection";
            this.pnlStoreSelection.Visible = false;
            this.Controls.Add(this.pnlStoreSelection);
            // cbStoreSelection
            this.cbStoreSelection.Location = new System.Drawing.Point(10, 10);
            this.cbStoreSelection.Size = new System.Drawing.Size(120, 20);
            this.cbStoreSelection.Name = "cbStoreSelection";
            this.cbStoreSelection.TabIndex = 67;
            this.pnlStoreSelection.Controls.Add(this.cbStoreSelection);
            // lblStoreSelect
            this.lblStoreSelect.Location = new System.Drawing.Point(135, 10);
            this.lblStoreSelect.Size = new System.Drawing.Size(120, 20);
            this.lblStoreSelect.Name = "lblStoreSelect";
            this.lblStoreSelect.Text = "Store Select";
            this.pnlStoreSelection.Controls.Add(this.lblStoreSelect);
            // label4
            this.label4.Location = new System.Drawing.Point(10, 10);
            this.label4.Size = new System.Drawing.Size(120, 20);
            this.label4.Name = "label4";
            this.label4.Text = "Bill Details";
            this.pnlBillDetails.Controls.Add(this.label4);
            // label6
            this.label6.Location = new System.Drawing.Point(135, 10);
            this.label6.Size = new System.Drawing.Size(120, 20);
            this.label6.Name = "label6";
            this.label6.Text = "Bill Amount";
            this.pnlBillDetails.Controls.Add(this.label6);
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.Controls.Add(this.tabControl1);
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabControl1.Controls.Add(this.tabPage1);
            // cbMR
            this.cbMR.Location = new System.Drawing.Point(260, 1700);
            this.cbMR.Size = new System.Drawing.Size(120, 20);
            this.cbMR.Name = "cbMR";
            this.cbMR.TabIndex = 68;
            this.Controls.Add(this.cbMR);
            // lblMR
            this.lblMR.Location = new System.Drawing.Point(385, 1700);
            this.lblMR.Size = new System.Drawing.Size(120, 20);
            this.lblMR.Name = "lblMR";
            this.lblMR.Text = "MR";
            this.Controls.Add(this.lblMR);
            // lblRate2
            this.lblRate2.Location = new System.Drawing.Point(510, 1700);
            this.lblRate2.Size = new System.Drawing.Size(120, 20);
            this.lblRate2.Name = "lblRate2";
            this.lblRate2.Text = "Rate2";
            this.Controls.Add(this.lblRate2);
            // txtRate2
            this.txtRate2.Location = new System.Drawing.Point(635, 1700);
            this.txtRate2.Size = new System.Drawing.Size(120, 20);
            this.txtRate2.Name = "txtRate2";
            this.txtRate2.TabIndex = 69;
            this.Controls.Add(this.txtRate2);
            // lblDiscInRs
            this.lblDiscInRs.Location = new System.Drawing.Point(760, 1700);
            this.lblDiscInRs.Size = new System.Drawing.Size(120, 20);
            this.lblDiscInRs.Name = "lblDiscInRs";
            this.lblDiscInRs.Text = "Disc In Rs";
            this.Controls.Add(this.lblDiscInRs);
            // txtDiscInRs
            this.txtDiscInRs.Location = new System.Drawing.Point(885, 1700);
            this.txtDiscInRs.Size = new System.Drawing.Size(120, 20);
            this.txtDiscInRs.Name = "txtDiscInRs";
            this.txtDiscInRs.TabIndex = 70;
            this.Controls.Add(this.txtDiscInRs);
            // lblMobile
            this.lblMobile.Location = new System.Drawing.Point(10, 1726);
            this.lblMobile.Size = new System.Drawing.Size(120, 20);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Text = "Mobile";
            this.Controls.Add(this.lblMobile);
            // txtMobile
            this.txtMobile.Location = new System.Drawing.Point(135, 1726);
            this.txtMobile.Size = new System.Drawing.Size(120, 20);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.TabIndex = 71;
            this.Controls.Add(this.txtMobile);
            // label11
            this.label11.Location = new System.Drawing.Point(10, 10);
            this.label11.Size = new System.Drawing.Size(120, 20);
            this.label11.Name = "label11";
            this.label11.Text = "Print Format";
            this.panelPrint.Controls.Add(this.label11);
            // cbPrintFormat
            this.cbPrintFormat.Location = new System.Drawing.Point(135, 10);
            this.cbPrintFormat.Size = new System.Drawing.Size(120, 20);
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.TabIndex = 72;
            this.cbPrintFormat.Items.AddRange(new object[] { "Format 1" });
            this.panelPrint.Controls.Add(this.cbPrintFormat);
            // panelPrint
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Visible = false;
            this.Controls.Add(this.panelPrint);
            // pnlEntryType
            this.pnlEntryType.Name = "pnlEntryType";
            this.Controls.Add(this.pnlEntryType);
            // cbEntryType
            this.cbEntryType.Location = new System.Drawing.Point(10, 10);
            this.cbEntryType.Size = new System.Drawing.Size(120, 20);
            this.cbEntryType.Name = "cbEntryType";
            this.cbEntryType.TabIndex = 73;
            this.cbEntryType.Items.AddRange(new object[] { "Sale", "Replacement", "Negative", "Other Charges" });
            this.pnlEntryType.Controls.Add(this.cbEntryType);
            // lblEntryType
            this.lblEntryType.Location = new System.Drawing.Point(135, 10);
            this.lblEntryType.Size = new System.Drawing.Size(120, 20);
            this.lblEntryType.Name = "lblEntryType";
            this.lblEntryType.Text = "Entry Type";
            this.pnlEntryType.Controls.Add(this.lblEntryType);
            // label13
            this.label13.Location = new System.Drawing.Point(260, 1726);
            this.label13.Size = new System.Drawing.Size(120, 20);
            this.label13.Name = "label13";
            this.label13.Text = "Return Amt";
            this.Controls.Add(this.label13);
            // txtReturnAmt
            this.txtReturnAmt.Location = new System.Drawing.Point(385, 1726);
            this.txtReturnAmt.Size = new System.Drawing.Size(120, 20);
            this.txtReturnAmt.Name = "txtReturnAmt";
            this.txtReturnAmt.TabIndex = 74;
            this.Controls.Add(this.txtReturnAmt);
            // lblReplacement
            this.lblReplacement.Location = new System.Drawing.Point(510, 1726);
            this.lblReplacement.Size = new System.Drawing.Size(120, 20);
            this.lblReplacement.Name = "lblReplacement";
            this.lblReplacement.Text = "Replacement";
            this.Controls.Add(this.lblReplacement);
            // lblProductWithPack
            this.lblProductWithPack.Location = new System.Drawing.Point(635, 1726);
            this.lblProductWithPack.Size = new System.Drawing.Size(120, 20);
            this.lblProductWithPack.Name = "lblProductWithPack";
            this.lblProductWithPack.Text = "Product With Pack";
            this.Controls.Add(this.lblProductWithPack);
            // dgvBundle
            this.dgvBundle.Location = new System.Drawing.Point(10, 10);
            this.dgvBundle.Size = new System.Drawing.Size(600, 170);
            this.dgvBundle.Name = "dgvBundle";
            this.dgvBundle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Serial, this.BundleProduct, this.ProductName, this.Packing, this.QtyReqrd, this.QtyAvl, this.Batch, this.mDate, this.eDate, this.MRP, this.StoreName, this.ProCode, this.BundleCode });
            this.pnlBundle.Controls.Add(this.dgvBundle);
            // pnlBundle
            this.pnlBundle.Name = "pnlBundle";
            this.pnlBundle.Visible = false;
            this.Controls.Add(this.pnlBundle);
            // lblFreightDet
            this.lblFreightDet.Location = new System.Drawing.Point(760, 1726);
            this.lblFreightDet.Size = new System.Drawing.Size(120, 20);
            this.lblFreightDet.Name = "lblFreightDet";
            this.lblFreightDet.Text = "Freight Det";
            this.Controls.Add(this.lblFreightDet);
            // lblExtra
            this.lblExtra.Location = new System.Drawing.Point(885, 1726);
            this.lblExtra.Size = new System.Drawing.Size(120, 20);
            this.lblExtra.Name = "lblExtra";
            this.lblExtra.Text = "Extra";
            this.Controls.Add(this.lblExtra);
            // cbExtra
            this.cbExtra.Location = new System.Drawing.Point(10, 1752);
            this.cbExtra.Size = new System.Drawing.Size(120, 20);
            this.cbExtra.Name = "cbExtra";
            this.cbExtra.TabIndex = 75;
            this.Controls.Add(this.cbExtra);
            // txtExtra
            this.txtExtra.Location = new System.Drawing.Point(135, 1752);
            this.txtExtra.Size = new System.Drawing.Size(120, 20);
            this.txtExtra.Name = "txtExtra";
            this.txtExtra.TabIndex = 76;
            this.Controls.Add(this.txtExtra);
            // cbFreghtHead
            this.cbFreghtHead.Location = new System.Drawing.Point(260, 1752);
            this.cbFreghtHead.Size = new System.Drawing.Size(120, 20);
            this.cbFreghtHead.Name = "cbFreghtHead";
            this.cbFreghtHead.TabIndex = 77;
            this.Controls.Add(this.cbFreghtHead);
            // lblTotalQty
            this.lblTotalQty.Location = new System.Drawing.Point(385, 1752);
            this.lblTotalQty.Size = new System.Drawing.Size(120, 20);
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.Text = "Total Qty";
            this.Controls.Add(this.lblTotalQty);
            // txtTotalQty
            this.txtTotalQty.Location = new System.Drawing.Point(510, 1752);
            this.txtTotalQty.Size = new System.Drawing.Size(120, 20);
            this.txtTotalQty.Name = "txtTotalQty";
            this.txtTotalQty.TabIndex = 78;
            this.Controls.Add(this.txtTotalQty);
            // pnlReSave
            this.pnlReSave.Name = "pnlReSave";
            this.pnlReSave.Visible = false;
            this.Controls.Add(this.pnlReSave);
            // txtReSave
            this.txtReSave.Location = new System.Drawing.Point(10, 10);
            this.txtReSave.Size = new System.Drawing.Size(120, 20);
            this.txtReSave.Name = "txtReSave";
            this.txtReSave.TabIndex = 79;
            this.pnlReSave.Controls.Add(this.txtReSave);
            // label15
            this.label15.Location = new System.Drawing.Point(135, 10);
            this.label15.Size = new System.Drawing.Size(120, 20);
            this.label15.Name = "label15";
            this.label15.Text = "Re-Save";
            this.pnlReSave.Controls.Add(this.label15);
            // btnClosePnlPrint
            this.btnClosePnlPrint.Location = new System.Drawing.Point(260, 10);
            this.btnClosePnlPrint.Size = new System.Drawing.Size(120, 20);
            this.btnClosePnlPrint.Name = "btnClosePnlPrint";
            this.btnClosePnlPrint.Text = "Close";
            this.panelPrint.Controls.Add(this.btnClosePnlPrint);
            // lblHeader
            this.lblHeader.Location = new System.Drawing.Point(635, 1752);
            this.lblHeader.Size = new System.Drawing.Size(120, 20);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Text = "SALE PROFORMA";
            this.Controls.Add(this.lblHeader);
            // lblMfg
            this.lblMfg.Location = new System.Drawing.Point(760, 1752);
            this.lblMfg.Size = new System.Drawing.Size(120, 20);
            this.lblMfg.Name = "lblMfg";
            this.lblMfg.Text = "Mfg";
            this.Controls.Add(this.lblMfg);
            // lblProductCase
            this.lblProductCase.Location = new System.Drawing.Point(885, 1752);
            this.lblProductCase.Size = new System.Drawing.Size(120, 20);
            this.lblProductCase.Name = "lblProductCase";
            this.lblProductCase.Text = "Product Case";
            this.Controls.Add(this.lblProductCase);
            // txtProductCase
            this.txtProductCase.Location = new System.Drawing.Point(10, 1778);
            this.txtProductCase.Size = new System.Drawing.Size(120, 20);
            this.txtProductCase.Name = "txtProductCase";
            this.txtProductCase.TabIndex = 80;
            this.Controls.Add(this.txtProductCase);
            // lblOldTotal
            this.lblOldTotal.Location = new System.Drawing.Point(135, 1778);
            this.lblOldTotal.Size = new System.Drawing.Size(120, 20);
            this.lblOldTotal.Name = "lblOldTotal";
            this.lblOldTotal.Text = "Old Total";
            this.Controls.Add(this.lblOldTotal);
            // txtOldTotal
            this.txtOldTotal.Location = new System.Drawing.Point(260, 1778);
            this.txtOldTotal.Size = new System.Drawing.Size(120, 20);
            this.txtOldTotal.Name = "txtOldTotal";
            this.txtOldTotal.TabIndex = 81;
            this.Controls.Add(this.txtOldTotal);
            // txtDueDays
            this.txtDueDays.Location = new System.Drawing.Point(385, 1778);
            this.txtDueDays.Size = new System.Drawing.Size(120, 20);
            this.txtDueDays.Name = "txtDueDays";
            this.txtDueDays.TabIndex = 82;
            this.Controls.Add(this.txtDueDays);
            // txtDeleveryTerms
            this.txtDeleveryTerms.Location = new System.Drawing.Point(510, 1778);
            this.txtDeleveryTerms.Size = new System.Drawing.Size(120, 20);
            this.txtDeleveryTerms.Name = "txtDeleveryTerms";
            this.txtDeleveryTerms.TabIndex = 83;
            this.Controls.Add(this.txtDeleveryTerms);
            // label16
            this.label16.Location = new System.Drawing.Point(635, 1778);
            this.label16.Size = new System.Drawing.Size(120, 20);
            this.label16.Name = "label16";
            this.label16.Text = "Delivery Terms";
            this.Controls.Add(this.label16);
            // txtExciseTerms
            this.txtExciseTerms.Location = new System.Drawing.Point(760, 1778);
            this.txtExciseTerms.Size = new System.Drawing.Size(120, 20);
            this.txtExciseTerms.Name = "txtExciseTerms";
            this.txtExciseTerms.TabIndex = 84;
            this.Controls.Add(this.txtExciseTerms);
            // label17
            this.label17.Location = new System.Drawing.Point(885, 1778);
            this.label17.Size = new System.Drawing.Size(120, 20);
            this.label17.Name = "label17";
            this.label17.Text = "Excise Terms";
            this.Controls.Add(this.label17);
            this.pnlLedger.Location = new System.Drawing.Point(30, 400);
            this.pnlLedger.Size = new System.Drawing.Size(1010, 254);
            this.pnlLedger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLedger.BringToFront();
            this.pnlCashDetail.Location = new System.Drawing.Point(30, 400);
            this.pnlCashDetail.Size = new System.Drawing.Size(1010, 46);
            this.pnlCashDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCashDetail.BringToFront();
            this.pnlStoreSelection.Location = new System.Drawing.Point(30, 400);
            this.pnlStoreSelection.Size = new System.Drawing.Size(1010, 46);
            this.pnlStoreSelection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStoreSelection.BringToFront();
            this.pnlBillDetails.Location = new System.Drawing.Point(30, 400);
            this.pnlBillDetails.Size = new System.Drawing.Size(1010, 46);
            this.pnlBillDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBillDetails.BringToFront();
            this.panelPrint.Location = new System.Drawing.Point(30, 400);
            this.panelPrint.Size = new System.Drawing.Size(1010, 46);
            this.panelPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPrint.BringToFront();
            this.pnlEntryType.Location = new System.Drawing.Point(30, 400);
            this.pnlEntryType.Size = new System.Drawing.Size(1010, 46);
            this.pnlEntryType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEntryType.BringToFront();
            this.pnlBundle.Location = new System.Drawing.Point(30, 400);
            this.pnlBundle.Size = new System.Drawing.Size(1010, 228);
            this.pnlBundle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBundle.BringToFront();
            this.pnlReSave.Location = new System.Drawing.Point(30, 400);
            this.pnlReSave.Size = new System.Drawing.Size(1010, 46);
            this.pnlReSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlReSave.BringToFront();
            this.tabControl1.Location = new System.Drawing.Point(30, 400);
            this.tabControl1.Size = new System.Drawing.Size(1010, 46);
            this.tabControl1.BringToFront();
            // Sr
            this.Sr.Name = "Sr";
            this.Sr.HeaderText = "Sr";
            // Make
            this.Make.Name = "Make";
            this.Make.HeaderText = "Make";
            // Items
            this.Items.Name = "Items";
            this.Items.HeaderText = "Items";
            // UOM
            this.UOM.Name = "UOM";
            this.UOM.HeaderText = "UOM";
            // BatchNo
            this.BatchNo.Name = "BatchNo";
            this.BatchNo.HeaderText = "Batch No";
            // MfgDate
            this.MfgDate.Name = "MfgDate";
            this.MfgDate.HeaderText = "Mfg Date";
            // ExpDate
            this.ExpDate.Name = "ExpDate";
            this.ExpDate.HeaderText = "Exp Date";
            // Quantity
            this.Quantity.Name = "Quantity";
            this.Quantity.HeaderText = "Quantity";
            // Fre
            this.Fre.Name = "Fre";
            this.Fre.HeaderText = "Fre";
            // Dis
            this.Dis.Name = "Dis";
            this.Dis.HeaderText = "Dis";
            // mr
            this.mr.Name = "mr";
            this.mr.HeaderText = "mr";
            // Rates
            this.Rates.Name = "Rates";
            this.Rates.HeaderText = "Rates";
            // Amt
            this.Amt.Name = "Amt";
            this.Amt.HeaderText = "Amt";
            // Tax
            this.Tax.Name = "Tax";
            this.Tax.HeaderText = "Tax";
            // TaxA
            this.TaxA.Name = "TaxA";
            this.TaxA.HeaderText = "Tax A";
            // Excise
            this.Excise.Name = "Excise";
            this.Excise.HeaderText = "Excise";
            // ExciseA
            this.ExciseA.Name = "ExciseA";
            this.ExciseA.HeaderText = "Excise A";
            // ProdCode
            this.ProdCode.Name = "ProdCode";
            this.ProdCode.HeaderText = "Prod Code";
            // Remark1
            this.Remark1.Name = "Remark1";
            this.Remark1.HeaderText = "Remark1";
            // Remark2
            this.Remark2.Name = "Remark2";
            this.Remark2.HeaderText = "Remark2";
            // OrderNo
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.HeaderText = "Order No";
            // TaxAmt
            this.TaxAmt.Name = "TaxAmt";
            this.TaxAmt.HeaderText = "Tax Amt";
            // ExcAmtt
            this.ExcAmtt.Name = "ExcAmtt";
            this.ExcAmtt.HeaderText = "Exc Amtt";
            // NoOfBox
            this.NoOfBox.Name = "NoOfBox";
            this.NoOfBox.HeaderText = "No Of Box";
            // NoOfCase
            this.NoOfCase.Name = "NoOfCase";
            this.NoOfCase.HeaderText = "No Of Case";
            // Store
            this.Store.Name = "Store";
            this.Store.HeaderText = "Store";
            // Rate2
            this.Rate2.Name = "Rate2";
            this.Rate2.HeaderText = "Rate2";
            // DiscRs
            this.DiscRs.Name = "DiscRs";
            this.DiscRs.HeaderText = "Disc Rs";
            // EntryType
            this.EntryType.Name = "EntryType";
            this.EntryType.HeaderText = "Entry Type";
            // BundleType
            this.BundleType.Name = "BundleType";
            this.BundleType.HeaderText = "Bundle Type";
            // SerNoReq
            this.SerNoReq.Name = "SerNoReq";
            this.SerNoReq.HeaderText = "Ser No Req";
            // PurRate
            this.PurRate.Name = "PurRate";
            this.PurRate.HeaderText = "Pur Rate";
            // PurCost
            this.PurCost.Name = "PurCost";
            this.PurCost.HeaderText = "Pur Cost";
            // PurMfgBy
            this.PurMfgBy.Name = "PurMfgBy";
            this.PurMfgBy.HeaderText = "Pur Mfg By";
            // ExcName
            this.ExcName.Name = "ExcName";
            this.ExcName.HeaderText = "Exc Name";
            // ExcAmt
            this.ExcAmt.Name = "ExcAmt";
            this.ExcAmt.HeaderText = "Exc Amt";
            // ExcValue
            this.ExcValue.Name = "ExcValue";
            this.ExcValue.HeaderText = "Exc Value";
            // TaxName
            this.TaxName.Name = "TaxName";
            this.TaxName.HeaderText = "Tax Name";
            // TaxAmount
            this.TaxAmount.Name = "TaxAmount";
            this.TaxAmount.HeaderText = "Tax Amount";
            // Value
            this.Value.Name = "Value";
            this.Value.HeaderText = "Value";
            // Serial
            this.Serial.Name = "Serial";
            this.Serial.HeaderText = "Serial";
            // BundleProduct
            this.BundleProduct.Name = "BundleProduct";
            this.BundleProduct.HeaderText = "Bundle Product";
            // ProductName
            this.ProductName.Name = "ProductName";
            this.ProductName.HeaderText = "Product Name";
            // Packing
            this.Packing.Name = "Packing";
            this.Packing.HeaderText = "Packing";
            // QtyReqrd
            this.QtyReqrd.Name = "QtyReqrd";
            this.QtyReqrd.HeaderText = "Qty Reqrd";
            // QtyAvl
            this.QtyAvl.Name = "QtyAvl";
            this.QtyAvl.HeaderText = "Qty Avl";
            // Batch
            this.Batch.Name = "Batch";
            this.Batch.HeaderText = "Batch";
            // mDate
            this.mDate.Name = "mDate";
            this.mDate.HeaderText = "m Date";
            // eDate
            this.eDate.Name = "eDate";
            this.eDate.HeaderText = "e Date";
            // MRP
            this.MRP.Name = "MRP";
            this.MRP.HeaderText = "MRP";
            // StoreName
            this.StoreName.Name = "StoreName";
            this.StoreName.HeaderText = "Store Name";
            // ProCode
            this.ProCode.Name = "ProCode";
            this.ProCode.HeaderText = "Pro Code";
            // BundleCode
            this.BundleCode.Name = "BundleCode";
            this.BundleCode.HeaderText = "Bundle Code";
            // events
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
            this.ClientSize = new System.Drawing.Size(1040, 720);
            this.Name = "frmSalePerforma";
            this.Text = "Sale Proforma";
            this.KeyPreview = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
