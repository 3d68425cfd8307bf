namespace DRATAVIO
{
    partial class frmSaleHotel
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BatchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnBillDetails = new System.Windows.Forms.Button();
            this.btnCloseChallanToBill = new System.Windows.Forms.Button();
            this.btnFG = new System.Windows.Forms.Button();
            this.btnOkChallanToBill = new System.Windows.Forms.Button();
            this.btnPM = new System.Windows.Forms.Button();
            this.btnRM = new System.Windows.Forms.Button();
            this.cbBillSeries = new System.Windows.Forms.ComboBox();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.cbDoctor = new System.Windows.Forms.ComboBox();
            this.cbEntryType = new System.Windows.Forms.ComboBox();
            this.cbExcise = new System.Windows.Forms.ComboBox();
            this.cbExciseMRPType = new System.Windows.Forms.ComboBox();
            this.cbExciseOn = new System.Windows.Forms.ComboBox();
            this.cbFreight = new System.Windows.Forms.ComboBox();
            this.cbInvoiceType = new System.Windows.Forms.ComboBox();
            this.cbMisc = new System.Windows.Forms.ComboBox();
            this.cbMR = new System.Windows.Forms.ComboBox();
            this.cbOther = new System.Windows.Forms.ComboBox();
            this.cbPayType = new System.Windows.Forms.ComboBox();
            this.cbPrintFormat = new System.Windows.Forms.ComboBox();
            this.cbProductExcise = new System.Windows.Forms.ComboBox();
            this.cbProductTax = new System.Windows.Forms.ComboBox();
            this.cbSaTypeBCH = new System.Windows.Forms.ComboBox();
            this.cbStore = new System.Windows.Forms.ComboBox();
            this.cbStoreSelection = new System.Windows.Forms.ComboBox();
            this.cbTax = new System.Windows.Forms.ComboBox();
            this.cbTaxMrpType = new System.Windows.Forms.ComboBox();
            this.cbTaxOn = new System.Windows.Forms.ComboBox();
            this.cbTransporter = new System.Windows.Forms.ComboBox();
            this.ChallanAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChallanDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChallanNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chbAdditionalTax = new System.Windows.Forms.CheckBox();
            this.chbAgOrder = new System.Windows.Forms.CheckBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.dgvBatchDetails = new System.Windows.Forms.DataGridView();
            this.dgvChallanListForBill = new System.Windows.Forms.DataGridView();
            this.dgvExciseDetails = new System.Windows.Forms.DataGridView();
            this.dgvLastTranDetails = new System.Windows.Forms.DataGridView();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.dgvProductDetails = new System.Windows.Forms.DataGridView();
            this.dgvTaxDetails = new System.Windows.Forms.DataGridView();
            this.Dis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscRs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtpChallanDate = new System.Windows.Forms.DateTimePicker();
            this.dtpInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.dtpLRDate = new System.Windows.Forms.DateTimePicker();
            this.dtpOrderDate = new System.Windows.Forms.DateTimePicker();
            this.EntryType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcAmtt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Excise = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExciseA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Items = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblBatch = new System.Windows.Forms.Label();
            this.lblBillSeries = new System.Windows.Forms.Label();
            this.lblCase = new System.Windows.Forms.Label();
            this.lblChallanDate = new System.Windows.Forms.Label();
            this.lblChallanNo = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblDiscInRs = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblDoctor = new System.Windows.Forms.Label();
            this.lblEntryType = new System.Windows.Forms.Label();
            this.lblExcise = new System.Windows.Forms.Label();
            this.lblExp = new System.Windows.Forms.Label();
            this.lblFreight = new System.Windows.Forms.Label();
            this.lblGrand = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.lblInvoiceDate = new System.Windows.Forms.Label();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.lblLedgTin = new System.Windows.Forms.Label();
            this.lblLRDate = new System.Windows.Forms.Label();
            this.lblLRNo = new System.Windows.Forms.Label();
            this.lblMisc = new System.Windows.Forms.Label();
            this.lblMobile = new System.Windows.Forms.Label();
            this.lblMR = new System.Windows.Forms.Label();
            this.lblOrderDate = new System.Windows.Forms.Label();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.lblOther = new System.Windows.Forms.Label();
            this.lblPackSize = new System.Windows.Forms.Label();
            this.lblParty = new System.Windows.Forms.Label();
            this.lblPartyAddress = new System.Windows.Forms.Label();
            this.lblPatient = new System.Windows.Forms.Label();
            this.lblPayment = new System.Windows.Forms.Label();
            this.lblPlace = new System.Windows.Forms.Label();
            this.lblProdRemark = new System.Windows.Forms.Label();
            this.lblProductExcise = new System.Windows.Forms.Label();
            this.lblProductTax = new System.Windows.Forms.Label();
            this.lblProductWithPack = new System.Windows.Forms.Label();
            this.lblRate2 = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblReplacement = new System.Windows.Forms.Label();
            this.lblRound = new System.Windows.Forms.Label();
            this.lblSaleType = new System.Windows.Forms.Label();
            this.lblSelectChallan = new System.Windows.Forms.Label();
            this.lblStore = new System.Windows.Forms.Label();
            this.lblStoreSelect = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.lblTradeRate = new System.Windows.Forms.Label();
            this.lblTransporter = new System.Windows.Forms.Label();
            this.lblWayBill = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.Make = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MfgDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoOfBox = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoOfCase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.pnlBillDetails = new System.Windows.Forms.Panel();
            this.pnlCashDetail = new System.Windows.Forms.Panel();
            this.pnlChallanToBill = new System.Windows.Forms.Panel();
            this.pnlEntryType = new System.Windows.Forms.Panel();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlParty = new System.Windows.Forms.Panel();
            this.pnlStoreSelection = new System.Windows.Forms.Panel();
            this.ProdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rates = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rtbPartyDetails = new System.Windows.Forms.RichTextBox();
            this.Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Sr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Store = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtAddTaxPer = new System.Windows.Forms.TextBox();
            this.txtAddTaxValue = new System.Windows.Forms.TextBox();
            this.txtAvlQty = new System.Windows.Forms.TextBox();
            this.txtBatchNo = new System.Windows.Forms.TextBox();
            this.txtCase = new System.Windows.Forms.TextBox();
            this.txtCashAddress = new System.Windows.Forms.TextBox();
            this.txtCashParty = new System.Windows.Forms.TextBox();
            this.txtChallanNo = new System.Windows.Forms.TextBox();
            this.txtDisc = new System.Windows.Forms.TextBox();
            this.txtDiscInRs = new System.Windows.Forms.TextBox();
            this.txtDiscountBill = new System.Windows.Forms.TextBox();
            this.txtDiscountPer = new System.Windows.Forms.TextBox();
            this.txtExcise = new System.Windows.Forms.TextBox();
            this.txtExcisePer = new System.Windows.Forms.TextBox();
            this.txtExp = new System.Windows.Forms.TextBox();
            this.txtFree = new System.Windows.Forms.TextBox();
            this.txtFreight = new System.Windows.Forms.TextBox();
            this.txtGrand = new System.Windows.Forms.TextBox();
            this.txtInvoice = new System.Windows.Forms.TextBox();
            this.txtLRNo = new System.Windows.Forms.TextBox();
            this.txtMfg = new System.Windows.Forms.TextBox();
            this.txtMisc = new System.Windows.Forms.TextBox();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.txtOther = new System.Windows.Forms.TextBox();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.txtPlace = new System.Windows.Forms.TextBox();
            this.txtProdRemark1 = new System.Windows.Forms.TextBox();
            this.txtProdRemark2 = new System.Windows.Forms.TextBox();
            this.txtProduct = new System.Windows.Forms.TextBox();
            this.txtProductExcise = new System.Windows.Forms.TextBox();
            this.txtProductTax = new System.Windows.Forms.TextBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.txtRate2 = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtReturnAmt = new System.Windows.Forms.TextBox();
            this.txtRound = new System.Windows.Forms.TextBox();
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.txtTaxPer = new System.Windows.Forms.TextBox();
            this.txtTotalAmount = new System.Windows.Forms.TextBox();
            this.txtWayBill = new System.Windows.Forms.TextBox();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.UOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            this.Amt.Name = "Amt";
            this.Amt.HeaderText = "Amt";
            this.BatchNo.Name = "BatchNo";
            this.BatchNo.HeaderText = "Batch No";
            // btnBillDetails
            this.btnBillDetails.Name = "btnBillDetails";
            this.btnBillDetails.Text = "Bill Details";
            this.btnBillDetails.Location = new System.Drawing.Point(270, 190);
            this.btnBillDetails.Size = new System.Drawing.Size(100, 24);
            // btnCloseChallanToBill
            this.btnCloseChallanToBill.Name = "btnCloseChallanToBill";
            this.btnCloseChallanToBill.Text = "Close Challan To Bill";
            this.btnCloseChallanToBill.Location = new System.Drawing.Point(198, 218);
            this.btnCloseChallanToBill.Size = new System.Drawing.Size(170, 26);
            // btnFG
            this.btnFG.Name = "btnFG";
            this.btnFG.Text = "FG";
            this.btnFG.Location = new System.Drawing.Point(105, 50);
            this.btnFG.Size = new System.Drawing.Size(75, 26);
            // btnOkChallanToBill
            this.btnOkChallanToBill.Name = "btnOkChallanToBill";
            this.btnOkChallanToBill.Text = "Ok Challan To Bill";
            this.btnOkChallanToBill.Location = new System.Drawing.Point(5, 218);
            this.btnOkChallanToBill.Size = new System.Drawing.Size(170, 26);
            // btnPM
            this.btnPM.Name = "btnPM";
            this.btnPM.Text = "PM";
            this.btnPM.Location = new System.Drawing.Point(270, 50);
            this.btnPM.Size = new System.Drawing.Size(75, 26);
            // btnRM
            this.btnRM.Name = "btnRM";
            this.btnRM.Text = "RM";
            this.btnRM.Location = new System.Drawing.Point(188, 50);
            this.btnRM.Size = new System.Drawing.Size(75, 26);
            // cbBillSeries
            this.cbBillSeries.Name = "cbBillSeries";
            this.cbBillSeries.Location = new System.Drawing.Point(532, 10);
            this.cbBillSeries.Size = new System.Drawing.Size(90, 22);
            // cbCompany
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Location = new System.Drawing.Point(10, 116);
            this.cbCompany.Size = new System.Drawing.Size(110, 22);
            // cbDoctor
            this.cbDoctor.Name = "cbDoctor";
            this.cbDoctor.Location = new System.Drawing.Point(344, 0);
            this.cbDoctor.Size = new System.Drawing.Size(160, 22);
            // cbEntryType
            this.cbEntryType.Name = "cbEntryType";
            this.cbEntryType.Items.AddRange(new object[] { "Sale", "Replacement" });
            this.cbEntryType.Location = new System.Drawing.Point(92, 0);
            this.cbEntryType.Size = new System.Drawing.Size(150, 22);
            // cbExcise
            this.cbExcise.Name = "cbExcise";
            this.cbExcise.Location = new System.Drawing.Point(482, 472);
            this.cbExcise.Size = new System.Drawing.Size(140, 22);
            // cbExciseMRPType
            this.cbExciseMRPType.Name = "cbExciseMRPType";
            this.cbExciseMRPType.Items.AddRange(new object[] { "Inclusive", "Exclusive" });
            this.cbExciseMRPType.Location = new System.Drawing.Point(355, 48);
            this.cbExciseMRPType.Size = new System.Drawing.Size(90, 22);
            // cbExciseOn
            this.cbExciseOn.Name = "cbExciseOn";
            this.cbExciseOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.cbExciseOn.Location = new System.Drawing.Point(271, 48);
            this.cbExciseOn.Size = new System.Drawing.Size(80, 22);
            // cbFreight
            this.cbFreight.Name = "cbFreight";
            this.cbFreight.Location = new System.Drawing.Point(482, 524);
            this.cbFreight.Size = new System.Drawing.Size(140, 22);
            // cbInvoiceType
            this.cbInvoiceType.Name = "cbInvoiceType";
            this.cbInvoiceType.Items.AddRange(new object[] { "Retail", "WholeSale" });
            this.cbInvoiceType.Location = new System.Drawing.Point(237, 10);
            this.cbInvoiceType.Size = new System.Drawing.Size(85, 22);
            // cbMisc
            this.cbMisc.Name = "cbMisc";
            this.cbMisc.Location = new System.Drawing.Point(482, 550);
            this.cbMisc.Size = new System.Drawing.Size(140, 22);
            // cbMR
            this.cbMR.Name = "cbMR";
            this.cbMR.Location = new System.Drawing.Point(882, 38);
            this.cbMR.Size = new System.Drawing.Size(150, 22);
            // cbOther
            this.cbOther.Name = "cbOther";
            this.cbOther.Location = new System.Drawing.Point(482, 446);
            this.cbOther.Size = new System.Drawing.Size(140, 22);
            // cbPayType
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.Items.AddRange(new object[] { "Cash", "Credit" });
            this.cbPayType.Location = new System.Drawing.Point(388, 10);
            this.cbPayType.Size = new System.Drawing.Size(70, 22);
            // cbPrintFormat
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.Items.AddRange(new object[] { "Item 1", "Item 2", "Item 3", "Item 4" });
            this.cbPrintFormat.Location = new System.Drawing.Point(105, 10);
            this.cbPrintFormat.Size = new System.Drawing.Size(240, 22);
            // cbProductExcise
            this.cbProductExcise.Name = "cbProductExcise";
            this.cbProductExcise.Location = new System.Drawing.Point(88, 48);
            this.cbProductExcise.Size = new System.Drawing.Size(130, 22);
            // cbProductTax
            this.cbProductTax.Name = "cbProductTax";
            this.cbProductTax.Location = new System.Drawing.Point(88, 20);
            this.cbProductTax.Size = new System.Drawing.Size(130, 22);
            // cbSaTypeBCH
            this.cbSaTypeBCH.Name = "cbSaTypeBCH";
            this.cbSaTypeBCH.Items.AddRange(new object[] { "Bill", "Challan" });
            this.cbSaTypeBCH.Location = new System.Drawing.Point(74, 10);
            this.cbSaTypeBCH.Size = new System.Drawing.Size(75, 22);
            // cbStore
            this.cbStore.Name = "cbStore";
            this.cbStore.Location = new System.Drawing.Point(882, 66);
            this.cbStore.Size = new System.Drawing.Size(150, 22);
            // cbStoreSelection
            this.cbStoreSelection.Name = "cbStoreSelection";
            this.cbStoreSelection.Location = new System.Drawing.Point(92, 0);
            this.cbStoreSelection.Size = new System.Drawing.Size(150, 22);
            // cbTax
            this.cbTax.Name = "cbTax";
            this.cbTax.Location = new System.Drawing.Point(482, 498);
            this.cbTax.Size = new System.Drawing.Size(140, 22);
            // cbTaxMrpType
            this.cbTaxMrpType.Name = "cbTaxMrpType";
            this.cbTaxMrpType.Items.AddRange(new object[] { "Inclusive", "Exclusive" });
            this.cbTaxMrpType.Location = new System.Drawing.Point(355, 20);
            this.cbTaxMrpType.Size = new System.Drawing.Size(90, 22);
            // cbTaxOn
            this.cbTaxOn.Name = "cbTaxOn";
            this.cbTaxOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.cbTaxOn.Location = new System.Drawing.Point(271, 20);
            this.cbTaxOn.Size = new System.Drawing.Size(80, 22);
            // cbTransporter
            this.cbTransporter.Name = "cbTransporter";
            this.cbTransporter.Location = new System.Drawing.Point(80, 58);
            this.cbTransporter.Size = new System.Drawing.Size(290, 22);
            this.ChallanAmount.Name = "ChallanAmount";
            this.ChallanAmount.HeaderText = "Challan Amount";
            this.ChallanDate.Name = "ChallanDate";
            this.ChallanDate.HeaderText = "Challan Date";
            this.ChallanNo.Name = "ChallanNo";
            this.ChallanNo.HeaderText = "Challan No";
            // chbAdditionalTax
            this.chbAdditionalTax.Name = "chbAdditionalTax";
            this.chbAdditionalTax.Text = "Additional Tax";
            this.chbAdditionalTax.Location = new System.Drawing.Point(400, 576);
            this.chbAdditionalTax.Size = new System.Drawing.Size(140, 22);
            // chbAgOrder
            this.chbAgOrder.Name = "chbAgOrder";
            this.chbAgOrder.Text = "Ag Order";
            this.chbAgOrder.Location = new System.Drawing.Point(1084, 10);
            this.chbAgOrder.Size = new System.Drawing.Size(90, 22);
            // dgv1
            this.dgv1.Name = "dgv1";
            this.dgv1.AllowUserToAddRows = true;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Sr, this.Make, this.Items, this.UOM, this.BatchNo, this.MfgDate, this.ExpDate, this.Quantity, this.Fre, this.Dis, this.mr, this.Rates, this.Amt, this.Tax, this.TaxA, this.Excise, this.ExciseA, this.ProdCode, this.Remark1, this.Remark2, this.OrderNo, this.TaxAmt, this.ExcAmtt, this.NoOfBox, this.NoOfCase, this.Store, this.Rate2, this.DiscRs, this.EntryType });
            this.dgv1.Location = new System.Drawing.Point(10, 146);
            this.dgv1.Size = new System.Drawing.Size(1170, 240);
            // dgvBatchDetails
            this.dgvBatchDetails.Name = "dgvBatchDetails";
            this.dgvBatchDetails.AllowUserToAddRows = false;
            this.dgvBatchDetails.Columns.Add("dcBatchDetails0", "Batch");
            this.dgvBatchDetails.Columns.Add("dcBatchDetails1", "Exp");
            this.dgvBatchDetails.Columns.Add("dcBatchDetails2", "MRP");
            this.dgvBatchDetails.Columns.Add("dcBatchDetails3", "Rate");
            this.dgvBatchDetails.Columns.Add("dcBatchDetails4", "Balance");
            this.dgvBatchDetails.Columns.Add("dcBatchDetails5", "Mfg");
            this.dgvBatchDetails.Columns.Add("dcBatchDetails6", "Qty Box");
            this.dgvBatchDetails.Location = new System.Drawing.Point(448, 140);
            this.dgvBatchDetails.Size = new System.Drawing.Size(525, 150);
            // dgvChallanListForBill
            this.dgvChallanListForBill.Name = "dgvChallanListForBill";
            this.dgvChallanListForBill.AllowUserToAddRows = false;
            this.dgvChallanListForBill.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Select, this.ChallanNo, this.ChallanDate, this.ChallanAmount });
            this.dgvChallanListForBill.Location = new System.Drawing.Point(5, 26);
            this.dgvChallanListForBill.Size = new System.Drawing.Size(363, 186);
            // dgvExciseDetails
            this.dgvExciseDetails.Name = "dgvExciseDetails";
            this.dgvExciseDetails.AllowUserToAddRows = true;
            this.dgvExciseDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ExcName, this.ExcAmt, this.ExcValue });
            this.dgvExciseDetails.Location = new System.Drawing.Point(10, 530);
            this.dgvExciseDetails.Size = new System.Drawing.Size(380, 130);
            // dgvLastTranDetails
            this.dgvLastTranDetails.Name = "dgvLastTranDetails";
            this.dgvLastTranDetails.AllowUserToAddRows = false;
            this.dgvLastTranDetails.Columns.Add("dcLastTranDetails0", "Invoice");
            this.dgvLastTranDetails.Columns.Add("dcLastTranDetails1", "Date");
            this.dgvLastTranDetails.Columns.Add("dcLastTranDetails2", "Party");
            this.dgvLastTranDetails.Columns.Add("dcLastTranDetails3", "Qty");
            this.dgvLastTranDetails.Columns.Add("dcLastTranDetails4", "Rate");
            this.dgvLastTranDetails.Columns.Add("dcLastTranDetails5", "Disc");
            this.dgvLastTranDetails.Columns.Add("dcLastTranDetails6", "Batch");
            this.dgvLastTranDetails.Location = new System.Drawing.Point(10, 296);
            this.dgvLastTranDetails.Size = new System.Drawing.Size(1031, 150);
            // dgvList
            this.dgvList.Name = "dgvList";
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.Location = new System.Drawing.Point(10, 10);
            this.dgvList.Size = new System.Drawing.Size(1031, 625);
            // dgvPartyDetails
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.AllowUserToAddRows = false;
            this.dgvPartyDetails.Location = new System.Drawing.Point(0, 0);
            this.dgvPartyDetails.Size = new System.Drawing.Size(941, 230);
            // dgvProductDetails
            this.dgvProductDetails.Name = "dgvProductDetails";
            this.dgvProductDetails.AllowUserToAddRows = false;
            this.dgvProductDetails.Location = new System.Drawing.Point(124, 140);
            this.dgvProductDetails.Size = new System.Drawing.Size(837, 250);
            // dgvTaxDetails
            this.dgvTaxDetails.Name = "dgvTaxDetails";
            this.dgvTaxDetails.AllowUserToAddRows = true;
            this.dgvTaxDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.TaxName, this.TaxAmount, this.Value });
            this.dgvTaxDetails.Location = new System.Drawing.Point(780, 556);
            this.dgvTaxDetails.Size = new System.Drawing.Size(380, 116);
            this.Dis.Name = "Dis";
            this.Dis.HeaderText = "Disc.%";
            this.DiscRs.Name = "DiscRs";
            this.DiscRs.HeaderText = "Disc Rs";
            // dtpChallanDate
            this.dtpChallanDate.Name = "dtpChallanDate";
            this.dtpChallanDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpChallanDate.CustomFormat = "dd/MM/yyyy";
            this.dtpChallanDate.Location = new System.Drawing.Point(270, 32);
            this.dtpChallanDate.Size = new System.Drawing.Size(100, 22);
            // dtpInvoiceDate
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpInvoiceDate.CustomFormat = "dd/MM/yyyy";
            this.dtpInvoiceDate.Location = new System.Drawing.Point(976, 10);
            this.dtpInvoiceDate.Size = new System.Drawing.Size(100, 22);
            // dtpLRDate
            this.dtpLRDate.Name = "dtpLRDate";
            this.dtpLRDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpLRDate.CustomFormat = "dd/MM/yyyy";
            this.dtpLRDate.Location = new System.Drawing.Point(270, 136);
            this.dtpLRDate.Size = new System.Drawing.Size(100, 22);
            // dtpOrderDate
            this.dtpOrderDate.Name = "dtpOrderDate";
            this.dtpOrderDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOrderDate.CustomFormat = "dd/MM/yyyy";
            this.dtpOrderDate.Location = new System.Drawing.Point(270, 6);
            this.dtpOrderDate.Size = new System.Drawing.Size(100, 22);
            this.EntryType.Name = "EntryType";
            this.EntryType.HeaderText = "Entry Type";
            this.ExcAmt.Name = "ExcAmt";
            this.ExcAmt.HeaderText = "Exc Amt";
            this.ExcAmtt.Name = "ExcAmtt";
            this.ExcAmtt.HeaderText = "ExcOnAmt";
            this.Excise.Name = "Excise";
            this.Excise.HeaderText = "Excise";
            this.ExciseA.Name = "ExciseA";
            this.ExciseA.HeaderText = "Excise Amt";
            this.ExcName.Name = "ExcName";
            this.ExcName.HeaderText = "Exc Name";
            this.ExcValue.Name = "ExcValue";
            this.ExcValue.HeaderText = "Exc Value";
            this.ExpDate.Name = "ExpDate";
            this.ExpDate.HeaderText = "Exp Date";
            this.Fre.Name = "Fre";
            this.Fre.HeaderText = "Free";
            this.Items.Name = "Items";
            this.Items.HeaderText = "Items";
            // label1
            this.label1.Name = "label1";
            this.label1.Text = "Address :";
            this.label1.Location = new System.Drawing.Point(5, 237);
            this.label1.Size = new System.Drawing.Size(70, 18);
            // label10
            this.label10.Name = "label10";
            this.label10.Text = "Tax %";
            this.label10.Location = new System.Drawing.Point(222, 2);
            this.label10.Size = new System.Drawing.Size(45, 18);
            // label11
            this.label11.Name = "label11";
            this.label11.Text = "Print Format";
            this.label11.Location = new System.Drawing.Point(10, 13);
            this.label11.Size = new System.Drawing.Size(90, 18);
            // label12
            this.label12.Name = "label12";
            this.label12.Text = "On";
            this.label12.Location = new System.Drawing.Point(271, 2);
            this.label12.Size = new System.Drawing.Size(80, 18);
            // label13
            this.label13.Name = "label13";
            this.label13.Text = "Type";
            this.label13.Location = new System.Drawing.Point(355, 2);
            this.label13.Size = new System.Drawing.Size(90, 18);
            // label2
            this.label2.Name = "label2";
            this.label2.Text = "Tin :";
            this.label2.Location = new System.Drawing.Point(5, 259);
            this.label2.Size = new System.Drawing.Size(70, 18);
            // label3
            this.label3.Name = "label3";
            this.label3.Text = "Mobile :";
            this.label3.Location = new System.Drawing.Point(400, 259);
            this.label3.Size = new System.Drawing.Size(70, 18);
            // label4
            this.label4.Name = "label4";
            this.label4.Text = "Invoice Type";
            this.label4.Location = new System.Drawing.Point(157, 13);
            this.label4.Size = new System.Drawing.Size(78, 18);
            // label5
            this.label5.Name = "label5";
            this.label5.Text = "Product";
            this.label5.Location = new System.Drawing.Point(124, 98);
            this.label5.Size = new System.Drawing.Size(260, 18);
            // label6
            this.label6.Name = "label6";
            this.label6.Text = "MRP";
            this.label6.Location = new System.Drawing.Point(788, 98);
            this.label6.Size = new System.Drawing.Size(65, 18);
            // label7
            this.label7.Name = "label7";
            this.label7.Text = "Qty";
            this.label7.Location = new System.Drawing.Point(606, 98);
            this.label7.Size = new System.Drawing.Size(60, 18);
            // label8
            this.label8.Name = "label8";
            this.label8.Text = "Free";
            this.label8.Location = new System.Drawing.Point(670, 98);
            this.label8.Size = new System.Drawing.Size(55, 18);
            // label9
            this.label9.Name = "label9";
            this.label9.Text = "Disc %";
            this.label9.Location = new System.Drawing.Point(729, 98);
            this.label9.Size = new System.Drawing.Size(55, 18);
            // lblAddress
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Address";
            this.lblAddress.Location = new System.Drawing.Point(0, 31);
            this.lblAddress.Size = new System.Drawing.Size(60, 18);
            // lblBatch
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Text = "Batch";
            this.lblBatch.Location = new System.Drawing.Point(448, 98);
            this.lblBatch.Size = new System.Drawing.Size(90, 18);
            // lblBillSeries
            this.lblBillSeries.Name = "lblBillSeries";
            this.lblBillSeries.Text = "Bill Series";
            this.lblBillSeries.Location = new System.Drawing.Point(466, 13);
            this.lblBillSeries.Size = new System.Drawing.Size(64, 18);
            // lblCase
            this.lblCase.Name = "lblCase";
            this.lblCase.Text = "Case";
            this.lblCase.Location = new System.Drawing.Point(190, 87);
            this.lblCase.Size = new System.Drawing.Size(76, 18);
            // lblChallanDate
            this.lblChallanDate.Name = "lblChallanDate";
            this.lblChallanDate.Text = "Challan Date";
            this.lblChallanDate.Location = new System.Drawing.Point(190, 35);
            this.lblChallanDate.Size = new System.Drawing.Size(76, 18);
            // lblChallanNo
            this.lblChallanNo.Name = "lblChallanNo";
            this.lblChallanNo.Text = "Challan No";
            this.lblChallanNo.Location = new System.Drawing.Point(4, 35);
            this.lblChallanNo.Size = new System.Drawing.Size(76, 18);
            // lblCompany
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Text = "Company";
            this.lblCompany.Location = new System.Drawing.Point(10, 98);
            this.lblCompany.Size = new System.Drawing.Size(110, 18);
            // lblDiscInRs
            this.lblDiscInRs.Name = "lblDiscInRs";
            this.lblDiscInRs.Text = "Disc In Rs";
            this.lblDiscInRs.Location = new System.Drawing.Point(4, 79);
            this.lblDiscInRs.Size = new System.Drawing.Size(82, 18);
            // lblDiscount
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Text = "Discount";
            this.lblDiscount.Location = new System.Drawing.Point(400, 423);
            this.lblDiscount.Size = new System.Drawing.Size(80, 18);
            // lblDoctor
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.Text = "Doctor";
            this.lblDoctor.Location = new System.Drawing.Point(292, 3);
            this.lblDoctor.Size = new System.Drawing.Size(50, 18);
            // lblEntryType
            this.lblEntryType.Name = "lblEntryType";
            this.lblEntryType.Text = "Entry Type";
            this.lblEntryType.Location = new System.Drawing.Point(0, 3);
            this.lblEntryType.Size = new System.Drawing.Size(88, 18);
            // lblExcise
            this.lblExcise.Name = "lblExcise";
            this.lblExcise.Text = "Excise";
            this.lblExcise.Location = new System.Drawing.Point(400, 475);
            this.lblExcise.Size = new System.Drawing.Size(80, 18);
            // lblExp
            this.lblExp.Name = "lblExp";
            this.lblExp.Text = "Exp";
            this.lblExp.Location = new System.Drawing.Point(542, 98);
            this.lblExp.Size = new System.Drawing.Size(60, 18);
            // lblFreight
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Text = "Freight";
            this.lblFreight.Location = new System.Drawing.Point(400, 527);
            this.lblFreight.Size = new System.Drawing.Size(80, 18);
            // lblGrand
            this.lblGrand.Name = "lblGrand";
            this.lblGrand.Text = "Grand Total";
            this.lblGrand.Location = new System.Drawing.Point(780, 423);
            this.lblGrand.Size = new System.Drawing.Size(90, 18);
            // lblHeader
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Text = "";
            this.lblHeader.Location = new System.Drawing.Point(1040, 41);
            this.lblHeader.Size = new System.Drawing.Size(140, 18);
            // lblInvoice
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Text = "Invoice No.";
            this.lblInvoice.Location = new System.Drawing.Point(630, 13);
            this.lblInvoice.Size = new System.Drawing.Size(70, 18);
            // lblInvoiceDate
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.Text = "Invoice Date";
            this.lblInvoiceDate.Location = new System.Drawing.Point(898, 13);
            this.lblInvoiceDate.Size = new System.Drawing.Size(76, 18);
            // lblLedgAddress
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Text = "";
            this.lblLedgAddress.Location = new System.Drawing.Point(80, 237);
            this.lblLedgAddress.Size = new System.Drawing.Size(850, 18);
            // lblLedgMobile
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Text = "";
            this.lblLedgMobile.Location = new System.Drawing.Point(475, 259);
            this.lblLedgMobile.Size = new System.Drawing.Size(300, 18);
            // lblLedgTin
            this.lblLedgTin.Name = "lblLedgTin";
            this.lblLedgTin.Text = "";
            this.lblLedgTin.Location = new System.Drawing.Point(80, 259);
            this.lblLedgTin.Size = new System.Drawing.Size(300, 18);
            // lblLRDate
            this.lblLRDate.Name = "lblLRDate";
            this.lblLRDate.Text = "LR Date";
            this.lblLRDate.Location = new System.Drawing.Point(190, 139);
            this.lblLRDate.Size = new System.Drawing.Size(76, 18);
            // lblLRNo
            this.lblLRNo.Name = "lblLRNo";
            this.lblLRNo.Text = "LR No";
            this.lblLRNo.Location = new System.Drawing.Point(4, 139);
            this.lblLRNo.Size = new System.Drawing.Size(76, 18);
            // lblMisc
            this.lblMisc.Name = "lblMisc";
            this.lblMisc.Text = "Misc";
            this.lblMisc.Location = new System.Drawing.Point(400, 553);
            this.lblMisc.Size = new System.Drawing.Size(80, 18);
            // lblMobile
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Text = "Mobile";
            this.lblMobile.Location = new System.Drawing.Point(514, 3);
            this.lblMobile.Size = new System.Drawing.Size(50, 18);
            // lblMR
            this.lblMR.Name = "lblMR";
            this.lblMR.Text = "MR";
            this.lblMR.Location = new System.Drawing.Point(840, 41);
            this.lblMR.Size = new System.Drawing.Size(40, 18);
            // lblOrderDate
            this.lblOrderDate.Name = "lblOrderDate";
            this.lblOrderDate.Text = "Order Date";
            this.lblOrderDate.Location = new System.Drawing.Point(190, 9);
            this.lblOrderDate.Size = new System.Drawing.Size(76, 18);
            // lblOrderNo
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.Text = "Order No";
            this.lblOrderNo.Location = new System.Drawing.Point(4, 9);
            this.lblOrderNo.Size = new System.Drawing.Size(76, 18);
            // lblOther
            this.lblOther.Name = "lblOther";
            this.lblOther.Text = "Other";
            this.lblOther.Location = new System.Drawing.Point(400, 449);
            this.lblOther.Size = new System.Drawing.Size(80, 18);
            // lblPackSize
            this.lblPackSize.Name = "lblPackSize";
            this.lblPackSize.Text = "";
            this.lblPackSize.Location = new System.Drawing.Point(388, 119);
            this.lblPackSize.Size = new System.Drawing.Size(56, 18);
            // lblParty
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            this.lblParty.Location = new System.Drawing.Point(0, 3);
            this.lblParty.Size = new System.Drawing.Size(88, 18);
            // lblPartyAddress
            this.lblPartyAddress.Name = "lblPartyAddress";
            this.lblPartyAddress.Text = "Party Address";
            this.lblPartyAddress.Location = new System.Drawing.Point(0, 31);
            this.lblPartyAddress.Size = new System.Drawing.Size(88, 18);
            // lblPatient
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Text = "Patient";
            this.lblPatient.Location = new System.Drawing.Point(0, 3);
            this.lblPatient.Size = new System.Drawing.Size(60, 18);
            // lblPayment
            this.lblPayment.Name = "lblPayment";
            this.lblPayment.Text = "Payment";
            this.lblPayment.Location = new System.Drawing.Point(330, 13);
            this.lblPayment.Size = new System.Drawing.Size(56, 18);
            // lblPlace
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Text = "Place";
            this.lblPlace.Location = new System.Drawing.Point(390, 3);
            this.lblPlace.Size = new System.Drawing.Size(40, 18);
            // lblProdRemark
            this.lblProdRemark.Name = "lblProdRemark";
            this.lblProdRemark.Text = "Prod Remark";
            this.lblProdRemark.Location = new System.Drawing.Point(4, 107);
            this.lblProdRemark.Size = new System.Drawing.Size(82, 18);
            // lblProductExcise
            this.lblProductExcise.Name = "lblProductExcise";
            this.lblProductExcise.Text = "Product Excise";
            this.lblProductExcise.Location = new System.Drawing.Point(4, 51);
            this.lblProductExcise.Size = new System.Drawing.Size(82, 18);
            // lblProductTax
            this.lblProductTax.Name = "lblProductTax";
            this.lblProductTax.Text = "Product Tax";
            this.lblProductTax.Location = new System.Drawing.Point(4, 23);
            this.lblProductTax.Size = new System.Drawing.Size(82, 18);
            // lblProductWithPack
            this.lblProductWithPack.Name = "lblProductWithPack";
            this.lblProductWithPack.Text = "";
            this.lblProductWithPack.Location = new System.Drawing.Point(388, 98);
            this.lblProductWithPack.Size = new System.Drawing.Size(56, 18);
            // lblRate2
            this.lblRate2.Name = "lblRate2";
            this.lblRate2.Text = "Rate 2";
            this.lblRate2.Location = new System.Drawing.Point(931, 98);
            this.lblRate2.Size = new System.Drawing.Size(65, 18);
            // lblRemarks
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            this.lblRemarks.Location = new System.Drawing.Point(4, 165);
            this.lblRemarks.Size = new System.Drawing.Size(76, 18);
            // lblReplacement
            this.lblReplacement.Name = "lblReplacement";
            this.lblReplacement.Text = "Replacement";
            this.lblReplacement.Location = new System.Drawing.Point(780, 449);
            this.lblReplacement.Size = new System.Drawing.Size(90, 18);
            // lblRound
            this.lblRound.Name = "lblRound";
            this.lblRound.Text = "Round Off";
            this.lblRound.Location = new System.Drawing.Point(780, 397);
            this.lblRound.Size = new System.Drawing.Size(90, 18);
            // lblSaleType
            this.lblSaleType.Name = "lblSaleType";
            this.lblSaleType.Text = "Sale Type";
            this.lblSaleType.Location = new System.Drawing.Point(10, 13);
            this.lblSaleType.Size = new System.Drawing.Size(62, 18);
            // lblSelectChallan
            this.lblSelectChallan.Name = "lblSelectChallan";
            this.lblSelectChallan.Text = "Select Challan";
            this.lblSelectChallan.Location = new System.Drawing.Point(5, 5);
            this.lblSelectChallan.Size = new System.Drawing.Size(200, 18);
            // lblStore
            this.lblStore.Name = "lblStore";
            this.lblStore.Text = "Store";
            this.lblStore.Location = new System.Drawing.Point(840, 69);
            this.lblStore.Size = new System.Drawing.Size(40, 18);
            // lblStoreSelect
            this.lblStoreSelect.Name = "lblStoreSelect";
            this.lblStoreSelect.Text = "Store Select";
            this.lblStoreSelect.Location = new System.Drawing.Point(0, 3);
            this.lblStoreSelect.Size = new System.Drawing.Size(88, 18);
            // lblTax
            this.lblTax.Name = "lblTax";
            this.lblTax.Text = "Tax";
            this.lblTax.Location = new System.Drawing.Point(400, 501);
            this.lblTax.Size = new System.Drawing.Size(80, 18);
            // lblTotalAmount
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Text = "Total Amount";
            this.lblTotalAmount.Location = new System.Drawing.Point(400, 397);
            this.lblTotalAmount.Size = new System.Drawing.Size(80, 18);
            // lblTradeRate
            this.lblTradeRate.Name = "lblTradeRate";
            this.lblTradeRate.Text = "Trade Rate";
            this.lblTradeRate.Location = new System.Drawing.Point(857, 98);
            this.lblTradeRate.Size = new System.Drawing.Size(70, 18);
            // lblTransporter
            this.lblTransporter.Name = "lblTransporter";
            this.lblTransporter.Text = "Transporter";
            this.lblTransporter.Location = new System.Drawing.Point(4, 61);
            this.lblTransporter.Size = new System.Drawing.Size(76, 18);
            // lblWayBill
            this.lblWayBill.Name = "lblWayBill";
            this.lblWayBill.Text = "Way Bill";
            this.lblWayBill.Location = new System.Drawing.Point(4, 87);
            this.lblWayBill.Size = new System.Drawing.Size(76, 18);
            // lblWeight
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Text = "Weight";
            this.lblWeight.Location = new System.Drawing.Point(4, 113);
            this.lblWeight.Size = new System.Drawing.Size(76, 18);
            this.Make.Name = "Make";
            this.Make.HeaderText = "Make";
            this.MfgDate.Name = "MfgDate";
            this.MfgDate.HeaderText = "Mfg Date";
            this.mr.Name = "mr";
            this.mr.HeaderText = "M.R.P.";
            this.NoOfBox.Name = "NoOfBox";
            this.NoOfBox.HeaderText = "No Of Box";
            this.NoOfCase.Name = "NoOfCase";
            this.NoOfCase.HeaderText = "No Of Case";
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.HeaderText = "Order No";
            // panelPrint
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Location = new System.Drawing.Point(400, 250);
            this.panelPrint.Size = new System.Drawing.Size(360, 90);
            // pnlBillDetails
            this.pnlBillDetails.Name = "pnlBillDetails";
            this.pnlBillDetails.Location = new System.Drawing.Point(10, 392);
            this.pnlBillDetails.Size = new System.Drawing.Size(380, 232);
            // pnlCashDetail
            this.pnlCashDetail.Name = "pnlCashDetail";
            this.pnlCashDetail.Location = new System.Drawing.Point(10, 36);
            this.pnlCashDetail.Size = new System.Drawing.Size(820, 56);
            // pnlChallanToBill
            this.pnlChallanToBill.Name = "pnlChallanToBill";
            this.pnlChallanToBill.Location = new System.Drawing.Point(400, 150);
            this.pnlChallanToBill.Size = new System.Drawing.Size(373, 250);
            // pnlEntryType
            this.pnlEntryType.Name = "pnlEntryType";
            this.pnlEntryType.Location = new System.Drawing.Point(780, 498);
            this.pnlEntryType.Size = new System.Drawing.Size(300, 24);
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Location = new System.Drawing.Point(100, 60);
            this.pnlLedger.Size = new System.Drawing.Size(941, 285);
            // pnlMain
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Size = new System.Drawing.Size(0, 0);
            // pnlParty
            this.pnlParty.Name = "pnlParty";
            this.pnlParty.Location = new System.Drawing.Point(10, 36);
            this.pnlParty.Size = new System.Drawing.Size(820, 56);
            // pnlStoreSelection
            this.pnlStoreSelection.Name = "pnlStoreSelection";
            this.pnlStoreSelection.Location = new System.Drawing.Point(780, 528);
            this.pnlStoreSelection.Size = new System.Drawing.Size(300, 24);
            this.ProdCode.Name = "ProdCode";
            this.ProdCode.HeaderText = "Prod Code";
            this.Quantity.Name = "Quantity";
            this.Quantity.HeaderText = "Quantity";
            this.Rate2.Name = "Rate2";
            this.Rate2.HeaderText = "Rate 2";
            this.Rates.Name = "Rates";
            this.Rates.HeaderText = "Rates";
            this.Remark1.Name = "Remark1";
            this.Remark1.HeaderText = "Remark 1";
            this.Remark2.Name = "Remark2";
            this.Remark2.HeaderText = "Remark 2";
            // rtbPartyDetails
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.Location = new System.Drawing.Point(90, 27);
            this.rtbPartyDetails.Size = new System.Drawing.Size(482, 28);
            this.Select.Name = "Select";
            this.Select.HeaderText = "Select";
            this.Sr.Name = "Sr";
            this.Sr.HeaderText = "Sr";
            this.Store.Name = "Store";
            this.Store.HeaderText = "Store";
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Location = new System.Drawing.Point(480, 142);
            this.tabControl1.Size = new System.Drawing.Size(519, 160);
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Size = new System.Drawing.Size(511, 134);
            this.Tax.Name = "Tax";
            this.Tax.HeaderText = "Tax";
            this.TaxA.Name = "TaxA";
            this.TaxA.HeaderText = "Tax Amount";
            this.TaxAmount.Name = "TaxAmount";
            this.TaxAmount.HeaderText = "Tax Amount";
            this.TaxAmt.Name = "TaxAmt";
            this.TaxAmt.HeaderText = "Tax Amt";
            this.TaxName.Name = "TaxName";
            this.TaxName.HeaderText = "Tax Name";
            // textBox1
            this.textBox1.Name = "textBox1";
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Size = new System.Drawing.Size(0, 0);
            // txtAddTaxPer
            this.txtAddTaxPer.Name = "txtAddTaxPer";
            this.txtAddTaxPer.Location = new System.Drawing.Point(626, 576);
            this.txtAddTaxPer.Size = new System.Drawing.Size(45, 22);
            // txtAddTaxValue
            this.txtAddTaxValue.Name = "txtAddTaxValue";
            this.txtAddTaxValue.Location = new System.Drawing.Point(675, 576);
            this.txtAddTaxValue.Size = new System.Drawing.Size(90, 22);
            // txtAvlQty
            this.txtAvlQty.Name = "txtAvlQty";
            this.txtAvlQty.Location = new System.Drawing.Point(1064, 116);
            this.txtAvlQty.Size = new System.Drawing.Size(60, 22);
            // txtBatchNo
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Location = new System.Drawing.Point(448, 116);
            this.txtBatchNo.Size = new System.Drawing.Size(90, 22);
            // txtCase
            this.txtCase.Name = "txtCase";
            this.txtCase.Location = new System.Drawing.Point(270, 84);
            this.txtCase.Size = new System.Drawing.Size(100, 22);
            // txtCashAddress
            this.txtCashAddress.Name = "txtCashAddress";
            this.txtCashAddress.Location = new System.Drawing.Point(62, 28);
            this.txtCashAddress.Size = new System.Drawing.Size(624, 22);
            // txtCashParty
            this.txtCashParty.Name = "txtCashParty";
            this.txtCashParty.Location = new System.Drawing.Point(62, 0);
            this.txtCashParty.Size = new System.Drawing.Size(220, 22);
            // txtChallanNo
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.Location = new System.Drawing.Point(80, 32);
            this.txtChallanNo.Size = new System.Drawing.Size(100, 22);
            // txtDisc
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Location = new System.Drawing.Point(729, 116);
            this.txtDisc.Size = new System.Drawing.Size(55, 22);
            // txtDiscInRs
            this.txtDiscInRs.Name = "txtDiscInRs";
            this.txtDiscInRs.Location = new System.Drawing.Point(88, 76);
            this.txtDiscInRs.Size = new System.Drawing.Size(80, 22);
            // txtDiscountBill
            this.txtDiscountBill.Name = "txtDiscountBill";
            this.txtDiscountBill.Location = new System.Drawing.Point(675, 420);
            this.txtDiscountBill.Size = new System.Drawing.Size(90, 22);
            // txtDiscountPer
            this.txtDiscountPer.Name = "txtDiscountPer";
            this.txtDiscountPer.Location = new System.Drawing.Point(626, 420);
            this.txtDiscountPer.Size = new System.Drawing.Size(45, 22);
            // txtExcise
            this.txtExcise.Name = "txtExcise";
            this.txtExcise.Location = new System.Drawing.Point(675, 472);
            this.txtExcise.Size = new System.Drawing.Size(90, 22);
            // txtExcisePer
            this.txtExcisePer.Name = "txtExcisePer";
            this.txtExcisePer.Text = "0";
            this.txtExcisePer.Location = new System.Drawing.Point(626, 472);
            this.txtExcisePer.Size = new System.Drawing.Size(45, 22);
            // txtExp
            this.txtExp.Name = "txtExp";
            this.txtExp.Location = new System.Drawing.Point(542, 116);
            this.txtExp.Size = new System.Drawing.Size(60, 22);
            // txtFree
            this.txtFree.Name = "txtFree";
            this.txtFree.Location = new System.Drawing.Point(670, 116);
            this.txtFree.Size = new System.Drawing.Size(55, 22);
            // txtFreight
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Location = new System.Drawing.Point(675, 524);
            this.txtFreight.Size = new System.Drawing.Size(90, 22);
            // txtGrand
            this.txtGrand.Name = "txtGrand";
            this.txtGrand.Location = new System.Drawing.Point(872, 420);
            this.txtGrand.Size = new System.Drawing.Size(100, 22);
            // txtInvoice
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.Location = new System.Drawing.Point(702, 10);
            this.txtInvoice.Size = new System.Drawing.Size(100, 22);
            // txtLRNo
            this.txtLRNo.Name = "txtLRNo";
            this.txtLRNo.Location = new System.Drawing.Point(80, 136);
            this.txtLRNo.Size = new System.Drawing.Size(100, 22);
            // txtMfg
            this.txtMfg.Name = "txtMfg";
            this.txtMfg.Location = new System.Drawing.Point(1000, 116);
            this.txtMfg.Size = new System.Drawing.Size(60, 22);
            // txtMisc
            this.txtMisc.Name = "txtMisc";
            this.txtMisc.Location = new System.Drawing.Point(675, 550);
            this.txtMisc.Size = new System.Drawing.Size(90, 22);
            // txtMobile
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Location = new System.Drawing.Point(566, 0);
            this.txtMobile.Size = new System.Drawing.Size(120, 22);
            // txtMRP
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Location = new System.Drawing.Point(788, 116);
            this.txtMRP.Size = new System.Drawing.Size(65, 22);
            // txtOrderNo
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Location = new System.Drawing.Point(80, 6);
            this.txtOrderNo.Size = new System.Drawing.Size(100, 22);
            // txtOther
            this.txtOther.Name = "txtOther";
            this.txtOther.Location = new System.Drawing.Point(675, 446);
            this.txtOther.Size = new System.Drawing.Size(90, 22);
            // txtParty
            this.txtParty.Name = "txtParty";
            this.txtParty.Location = new System.Drawing.Point(90, 0);
            this.txtParty.Size = new System.Drawing.Size(290, 22);
            // txtPlace
            this.txtPlace.Name = "txtPlace";
            this.txtPlace.Location = new System.Drawing.Point(432, 0);
            this.txtPlace.Size = new System.Drawing.Size(140, 22);
            // txtProdRemark1
            this.txtProdRemark1.Name = "txtProdRemark1";
            this.txtProdRemark1.Location = new System.Drawing.Point(88, 104);
            this.txtProdRemark1.Size = new System.Drawing.Size(200, 22);
            // txtProdRemark2
            this.txtProdRemark2.Name = "txtProdRemark2";
            this.txtProdRemark2.Location = new System.Drawing.Point(292, 104);
            this.txtProdRemark2.Size = new System.Drawing.Size(200, 22);
            // txtProduct
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Location = new System.Drawing.Point(124, 116);
            this.txtProduct.Size = new System.Drawing.Size(260, 22);
            // txtProductExcise
            this.txtProductExcise.Name = "txtProductExcise";
            this.txtProductExcise.Location = new System.Drawing.Point(222, 48);
            this.txtProductExcise.Size = new System.Drawing.Size(45, 22);
            // txtProductTax
            this.txtProductTax.Name = "txtProductTax";
            this.txtProductTax.Location = new System.Drawing.Point(222, 20);
            this.txtProductTax.Size = new System.Drawing.Size(45, 22);
            // txtQty
            this.txtQty.Name = "txtQty";
            this.txtQty.Location = new System.Drawing.Point(606, 116);
            this.txtQty.Size = new System.Drawing.Size(60, 22);
            // txtRate
            this.txtRate.Name = "txtRate";
            this.txtRate.Location = new System.Drawing.Point(857, 116);
            this.txtRate.Size = new System.Drawing.Size(70, 22);
            // txtRate2
            this.txtRate2.Name = "txtRate2";
            this.txtRate2.Location = new System.Drawing.Point(931, 116);
            this.txtRate2.Size = new System.Drawing.Size(65, 22);
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Location = new System.Drawing.Point(80, 162);
            this.txtRemarks.Size = new System.Drawing.Size(290, 22);
            // txtReturnAmt
            this.txtReturnAmt.Name = "txtReturnAmt";
            this.txtReturnAmt.Location = new System.Drawing.Point(872, 446);
            this.txtReturnAmt.Size = new System.Drawing.Size(100, 22);
            // txtRound
            this.txtRound.Name = "txtRound";
            this.txtRound.Location = new System.Drawing.Point(872, 394);
            this.txtRound.Size = new System.Drawing.Size(100, 22);
            // txtSerial
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Location = new System.Drawing.Point(850, 10);
            this.txtSerial.Size = new System.Drawing.Size(40, 22);
            // txtSno
            this.txtSno.Name = "txtSno";
            this.txtSno.Location = new System.Drawing.Point(806, 10);
            this.txtSno.Size = new System.Drawing.Size(40, 22);
            // txtTax
            this.txtTax.Name = "txtTax";
            this.txtTax.Location = new System.Drawing.Point(675, 498);
            this.txtTax.Size = new System.Drawing.Size(90, 22);
            // txtTaxPer
            this.txtTaxPer.Name = "txtTaxPer";
            this.txtTaxPer.Text = "0";
            this.txtTaxPer.Location = new System.Drawing.Point(626, 498);
            this.txtTaxPer.Size = new System.Drawing.Size(45, 22);
            // txtTotalAmount
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Location = new System.Drawing.Point(675, 394);
            this.txtTotalAmount.Size = new System.Drawing.Size(90, 22);
            // txtWayBill
            this.txtWayBill.Name = "txtWayBill";
            this.txtWayBill.Location = new System.Drawing.Point(80, 84);
            this.txtWayBill.Size = new System.Drawing.Size(100, 22);
            // txtWeight
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Location = new System.Drawing.Point(80, 110);
            this.txtWeight.Size = new System.Drawing.Size(100, 22);
            this.UOM.Name = "UOM";
            this.UOM.HeaderText = "UOM";
            this.Value.Name = "Value";
            this.Value.HeaderText = "Value";
            // panels shown on demand start hidden; each control goes into its container
            this.pnlCashDetail.Visible = false;
            this.pnlLedger.Visible = false;
            this.txtMfg.Visible = false;
            this.txtAvlQty.Visible = false;
            this.tabControl1.Visible = false;
            this.dgvProductDetails.Visible = false;
            this.dgvBatchDetails.Visible = false;
            this.dgvLastTranDetails.Visible = false;
            this.pnlEntryType.Visible = false;
            this.pnlStoreSelection.Visible = false;
            this.pnlBillDetails.Visible = false;
            this.pnlChallanToBill.Visible = false;
            this.panelPrint.Visible = false;
            this.dgvList.Visible = false;
            this.pnlMain.Visible = false;
            this.textBox1.Visible = false;
            this.Controls.Add(this.panelPrint);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.pnlChallanToBill);
            this.Controls.Add(this.pnlLedger);
            this.Controls.Add(this.dgvProductDetails);
            this.Controls.Add(this.dgvBatchDetails);
            this.Controls.Add(this.dgvLastTranDetails);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlBillDetails);
            this.Controls.Add(this.pnlEntryType);
            this.Controls.Add(this.pnlStoreSelection);
            this.Controls.Add(this.lblSaleType);
            this.Controls.Add(this.cbSaTypeBCH);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbInvoiceType);
            this.Controls.Add(this.lblPayment);
            this.Controls.Add(this.cbPayType);
            this.Controls.Add(this.lblBillSeries);
            this.Controls.Add(this.cbBillSeries);
            this.Controls.Add(this.lblInvoice);
            this.Controls.Add(this.txtInvoice);
            this.Controls.Add(this.txtSno);
            this.Controls.Add(this.txtSerial);
            this.Controls.Add(this.lblInvoiceDate);
            this.Controls.Add(this.dtpInvoiceDate);
            this.Controls.Add(this.chbAgOrder);
            this.Controls.Add(this.pnlParty);
            this.Controls.Add(this.pnlCashDetail);
            this.Controls.Add(this.lblMR);
            this.Controls.Add(this.cbMR);
            this.Controls.Add(this.lblStore);
            this.Controls.Add(this.cbStore);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.cbCompany);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtProduct);
            this.Controls.Add(this.lblProductWithPack);
            this.Controls.Add(this.lblPackSize);
            this.Controls.Add(this.lblBatch);
            this.Controls.Add(this.txtBatchNo);
            this.Controls.Add(this.lblExp);
            this.Controls.Add(this.txtExp);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtFree);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtDisc);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.lblTradeRate);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.lblRate2);
            this.Controls.Add(this.txtRate2);
            this.Controls.Add(this.txtMfg);
            this.Controls.Add(this.txtAvlQty);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.dgvTaxDetails);
            this.Controls.Add(this.dgvExciseDetails);
            this.Controls.Add(this.lblTotalAmount);
            this.Controls.Add(this.txtTotalAmount);
            this.Controls.Add(this.lblDiscount);
            this.Controls.Add(this.txtDiscountPer);
            this.Controls.Add(this.txtDiscountBill);
            this.Controls.Add(this.lblOther);
            this.Controls.Add(this.cbOther);
            this.Controls.Add(this.txtOther);
            this.Controls.Add(this.lblExcise);
            this.Controls.Add(this.cbExcise);
            this.Controls.Add(this.txtExcisePer);
            this.Controls.Add(this.txtExcise);
            this.Controls.Add(this.lblTax);
            this.Controls.Add(this.cbTax);
            this.Controls.Add(this.txtTaxPer);
            this.Controls.Add(this.txtTax);
            this.Controls.Add(this.lblFreight);
            this.Controls.Add(this.cbFreight);
            this.Controls.Add(this.txtFreight);
            this.Controls.Add(this.lblMisc);
            this.Controls.Add(this.cbMisc);
            this.Controls.Add(this.txtMisc);
            this.Controls.Add(this.chbAdditionalTax);
            this.Controls.Add(this.txtAddTaxPer);
            this.Controls.Add(this.txtAddTaxValue);
            this.Controls.Add(this.lblRound);
            this.Controls.Add(this.txtRound);
            this.Controls.Add(this.lblGrand);
            this.Controls.Add(this.txtGrand);
            this.Controls.Add(this.lblReplacement);
            this.Controls.Add(this.txtReturnAmt);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.textBox1);
            this.pnlParty.Controls.Add(this.lblParty);
            this.pnlParty.Controls.Add(this.txtParty);
            this.pnlParty.Controls.Add(this.lblPlace);
            this.pnlParty.Controls.Add(this.txtPlace);
            this.pnlParty.Controls.Add(this.lblPartyAddress);
            this.pnlParty.Controls.Add(this.rtbPartyDetails);
            this.pnlCashDetail.Controls.Add(this.lblPatient);
            this.pnlCashDetail.Controls.Add(this.txtCashParty);
            this.pnlCashDetail.Controls.Add(this.lblDoctor);
            this.pnlCashDetail.Controls.Add(this.cbDoctor);
            this.pnlCashDetail.Controls.Add(this.lblMobile);
            this.pnlCashDetail.Controls.Add(this.txtMobile);
            this.pnlCashDetail.Controls.Add(this.lblAddress);
            this.pnlCashDetail.Controls.Add(this.txtCashAddress);
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            this.pnlLedger.Controls.Add(this.label1);
            this.pnlLedger.Controls.Add(this.lblLedgAddress);
            this.pnlLedger.Controls.Add(this.label2);
            this.pnlLedger.Controls.Add(this.lblLedgTin);
            this.pnlLedger.Controls.Add(this.label3);
            this.pnlLedger.Controls.Add(this.lblLedgMobile);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.lblProductTax);
            this.tabPage1.Controls.Add(this.cbProductTax);
            this.tabPage1.Controls.Add(this.txtProductTax);
            this.tabPage1.Controls.Add(this.cbTaxOn);
            this.tabPage1.Controls.Add(this.cbTaxMrpType);
            this.tabPage1.Controls.Add(this.lblProductExcise);
            this.tabPage1.Controls.Add(this.cbProductExcise);
            this.tabPage1.Controls.Add(this.txtProductExcise);
            this.tabPage1.Controls.Add(this.cbExciseOn);
            this.tabPage1.Controls.Add(this.cbExciseMRPType);
            this.tabPage1.Controls.Add(this.lblDiscInRs);
            this.tabPage1.Controls.Add(this.txtDiscInRs);
            this.tabPage1.Controls.Add(this.lblProdRemark);
            this.tabPage1.Controls.Add(this.txtProdRemark1);
            this.tabPage1.Controls.Add(this.txtProdRemark2);
            this.pnlEntryType.Controls.Add(this.lblEntryType);
            this.pnlEntryType.Controls.Add(this.cbEntryType);
            this.pnlStoreSelection.Controls.Add(this.lblStoreSelect);
            this.pnlStoreSelection.Controls.Add(this.cbStoreSelection);
            this.pnlBillDetails.Controls.Add(this.lblOrderNo);
            this.pnlBillDetails.Controls.Add(this.txtOrderNo);
            this.pnlBillDetails.Controls.Add(this.lblOrderDate);
            this.pnlBillDetails.Controls.Add(this.dtpOrderDate);
            this.pnlBillDetails.Controls.Add(this.lblChallanNo);
            this.pnlBillDetails.Controls.Add(this.txtChallanNo);
            this.pnlBillDetails.Controls.Add(this.lblChallanDate);
            this.pnlBillDetails.Controls.Add(this.dtpChallanDate);
            this.pnlBillDetails.Controls.Add(this.lblTransporter);
            this.pnlBillDetails.Controls.Add(this.cbTransporter);
            this.pnlBillDetails.Controls.Add(this.lblWayBill);
            this.pnlBillDetails.Controls.Add(this.txtWayBill);
            this.pnlBillDetails.Controls.Add(this.lblCase);
            this.pnlBillDetails.Controls.Add(this.txtCase);
            this.pnlBillDetails.Controls.Add(this.lblWeight);
            this.pnlBillDetails.Controls.Add(this.txtWeight);
            this.pnlBillDetails.Controls.Add(this.lblLRNo);
            this.pnlBillDetails.Controls.Add(this.txtLRNo);
            this.pnlBillDetails.Controls.Add(this.lblLRDate);
            this.pnlBillDetails.Controls.Add(this.dtpLRDate);
            this.pnlBillDetails.Controls.Add(this.lblRemarks);
            this.pnlBillDetails.Controls.Add(this.txtRemarks);
            this.pnlBillDetails.Controls.Add(this.btnBillDetails);
            this.pnlChallanToBill.Controls.Add(this.lblSelectChallan);
            this.pnlChallanToBill.Controls.Add(this.dgvChallanListForBill);
            this.pnlChallanToBill.Controls.Add(this.btnOkChallanToBill);
            this.pnlChallanToBill.Controls.Add(this.btnCloseChallanToBill);
            this.panelPrint.Controls.Add(this.label11);
            this.panelPrint.Controls.Add(this.cbPrintFormat);
            this.panelPrint.Controls.Add(this.btnFG);
            this.panelPrint.Controls.Add(this.btnRM);
            this.panelPrint.Controls.Add(this.btnPM);
            // events
            this.txtParty.TextChanged += this.txtParty_TextChanged;
            this.txtParty.KeyPress += this.txtParty_KeyPress;
            this.dgvPartyDetails.CellEnter += this.dgvPartyDetails_CellEnter;
            this.dgvPartyDetails.RowEnter += this.dgvPartyDetails_RowEnter;
            this.dgvBatchDetails.KeyPress += this.dgvBatchDetails_KeyPress;
            this.txtQty.KeyPress += this.txtQty_KeyPress;
            this.txtQty.Leave += this.txtQty_Leave;
            this.txtFree.KeyPress += this.txtFree_KeyPress;
            this.txtDisc.KeyPress += this.txtDisc_KeyPress;
            this.txtMRP.KeyPress += this.txtMRP_KeyPress;
            this.txtRate.KeyPress += this.txtRate_KeyPress;
            this.txtProdRemark1.KeyPress += this.txtProdRemark1_KeyPress;
            this.txtProdRemark2.KeyPress += this.txtProdRemark2_KeyPress;
            this.txtProdRemark2.Leave += this.txtProdRemark2_Leave;
            this.txtOrderNo.KeyPress += this.txtOrderNo_KeyPress;
            this.dtpOrderDate.KeyPress += this.dtpOrderDate_KeyPress;
            this.txtChallanNo.KeyPress += this.txtChallanNo_KeyPress;
            this.dtpChallanDate.KeyPress += this.dtpChallanDate_KeyPress;
            this.cbTransporter.KeyPress += this.cbTransporter_KeyPress;
            this.txtWayBill.KeyPress += this.txtWayBill_KeyPress;
            this.txtCase.KeyPress += this.txtCase_KeyPress;
            this.txtWeight.KeyPress += this.txtWeight_KeyPress;
            this.txtLRNo.KeyPress += this.txtLRNo_KeyPress;
            this.dtpLRDate.KeyPress += this.dtpLRDate_KeyPress;
            this.txtRemarks.KeyPress += this.txtRemarks_KeyPress;
            this.txtDiscountPer.KeyPress += this.txtDiscountPer_KeyPress;
            this.cbFreight.KeyPress += this.cbFreight_KeyPress;
            this.txtFreight.KeyPress += this.txtFreight_KeyPress;
            this.cbOther.KeyPress += this.cbOther_KeyPress;
            this.txtOther.KeyPress += this.txtOther_KeyPress;
            this.cbMisc.KeyPress += this.cbMisc_KeyPress;
            this.txtMisc.KeyPress += this.txtMisc_KeyPress;
            this.txtRound.KeyPress += this.txtRound_KeyPress;
            this.cbInvoiceType.KeyPress += this.cbInvoiceType_KeyPress;
            this.cbPayType.KeyPress += this.cbPayType_KeyPress;
            this.dtpInvoiceDate.KeyPress += this.dtpInvoiceDate_KeyPress;
            this.txtParty.Leave += this.txtParty_Leave;
            this.dgvPartyDetails.KeyPress += this.dgvPartyDetails_KeyPress;
            this.dgvList.CellDoubleClick += this.dgvList_CellDoubleClick;
            this.cbProductTax.Leave += this.cbProductTax_Leave;
            this.dgv1.CellDoubleClick += this.dgv1_CellDoubleClick;
            this.txtDiscountPer.Leave += this.txtDiscountPer_Leave;
            this.txtFreight.Leave += this.txtFreight_Leave;
            this.txtOther.Leave += this.txtOther_Leave;
            this.txtMisc.Leave += this.txtMisc_Leave;
            this.txtGrand.KeyPress += this.txtGrand_KeyPress;
            this.cbPayType.Leave += this.cbPayType_Leave;
            this.dtpInvoiceDate.Leave += this.dtpInvoiceDate_Leave;
            this.cbTax.Leave += this.cbTax_Leave;
            this.cbTax.SelectedIndexChanged += this.cbTax_SelectedIndexChanged;
            this.cbExcise.SelectedIndexChanged += this.cbExcise_SelectedIndexChanged;
            this.cbBillSeries.SelectedIndexChanged += this.cbBillSeries_SelectedIndexChanged;
            this.cbBillSeries.Leave += this.cbBillSeries_Leave;
            this.chbAdditionalTax.CheckedChanged += this.chbAdditionalTax_CheckedChanged;
            this.cbBillSeries.KeyPress += this.cbBillSeries_KeyPress;
            this.dgv1.CellClick += this.dgv1_CellClick;
            this.cbSaTypeBCH.Leave += this.cbSaTypeBCH_Leave;
            this.cbSaTypeBCH.KeyPress += this.cbSaTypeBCH_KeyPress;
            this.dgvPartyDetails.KeyDown += this.dgvPartyDetails_KeyDown;
            this.dgvPartyDetails.RowLeave += this.dgvPartyDetails_RowLeave;
            this.txtFree.Leave += this.txtFree_Leave;
            this.dgvProductDetails.Leave += this.dgvProductDetails_Leave;
            this.cbInvoiceType.Leave += this.cbInvoiceType_Leave;
            this.dgvBatchDetails.Leave += this.dgvBatchDetails_Leave;
            this.txtCashParty.KeyPress += this.txtCashParty_KeyPress;
            this.txtCashAddress.KeyPress += this.txtCashAddress_KeyPress;
            this.cbDoctor.Leave += this.cbDoctor_Leave;
            this.cbDoctor.KeyDown += this.cbDoctor_KeyDown;
            this.txtParty.KeyDown += this.txtParty_KeyDown;
            this.txtProduct.KeyDown += this.txtProduct_KeyDown;
            this.dgvProductDetails.KeyDown += this.dgvProductDetails_KeyDown;
            this.dgvList.KeyPress += this.dgvList_KeyPress;
            this.cbCompany.KeyDown += this.cbCompany_KeyDown;
            this.dgvBatchDetails.KeyDown += this.dgvBatchDetails_KeyDown;
            this.cbCompany.KeyPress += this.cbCompany_KeyPress;
            this.btnBillDetails.Click += this.btnBillDetails_Click;
            this.cbStoreSelection.SelectedIndexChanged += this.cbStoreSelection_SelectedIndexChanged;
            this.cbStoreSelection.KeyPress += this.cbStoreSelection_KeyPress;
            this.cbCompany.Enter += this.cbCompany_Enter;
            this.cbProductTax.Enter += this.cbProductTax_Enter;
            this.cbTax.Enter += this.cbTax_Enter;
            this.cbProductTax.SelectedIndexChanged += this.cbProductTax_SelectedIndexChanged;
            this.cbProductExcise.SelectedIndexChanged += this.cbProductExcise_SelectedIndexChanged;
            this.cbMR.KeyPress += this.cbMR_KeyPress;
            this.cbExcise.KeyPress += this.cbExcise_KeyPress;
            this.cbTax.KeyPress += this.cbTax_KeyPress;
            this.txtRate2.KeyPress += this.txtRate2_KeyPress;
            this.txtRate2.Leave += this.txtRate2_Leave;
            this.btnFG.Click += this.btnFG_Click;
            this.btnRM.Click += this.btnRM_Click;
            this.btnPM.Click += this.btnPM_Click;
            this.cbPrintFormat.KeyPress += this.cbPrintFormat_KeyPress;
            this.txtDiscountPer.TextChanged += this.txtDiscountPer_TextChanged;
            this.btnOkChallanToBill.Click += this.btnOkChallanToBill_Click;
            this.btnCloseChallanToBill.Click += this.btnCloseChallanToBill_Click;
            this.txtDiscInRs.KeyPress += this.txtDiscInRs_KeyPress;
            this.txtDiscInRs.Leave += this.txtDiscInRs_Leave;
            this.txtMobile.KeyPress += this.txtMobile_KeyPress;
            this.txtDiscountBill.KeyPress += this.txtDiscountBill_KeyPress;
            this.cbEntryType.KeyPress += this.cbEntryType_KeyPress;
            this.txtBatchNo.KeyPress += this.txtBatchNo_KeyPress;
            this.txtExp.Leave += this.txtExp_Leave;
            this.txtExp.KeyPress += this.txtExp_KeyPress;
            this.dgv1.KeyPress += this.dgv1_KeyPress;
            this.tabControl1.KeyDown += this.tabControl1_KeyDown;
            this.txtTax.Leave += this.txtTax_Leave;
            this.txtExcise.Leave += this.txtExcise_Leave;
            this.txtTaxPer.Leave += this.txtTaxPer_Leave;
            this.txtExcisePer.Leave += this.txtExcisePer_Leave;
            this.cbInvoiceType.SelectedIndexChanged += this.cbInvoiceType_SelectedIndexChanged;
            this.txtProduct.Enter += this.txtProduct_Enter;
            this.txtProduct.TextChanged += this.txtProduct_TextChanged;
            this.dgvProductDetails.KeyPress += this.dgvProductDetails_KeyPress;
            this.txtParty.Enter += this.txtParty_Enter;
            this.txtReturnAmt.TextChanged += this.txtReturnAmt_TextChanged;
            this.Load += this.frmSale_Load;
            // frmSaleHotel
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1185, 676);
            this.KeyPreview = true;
            this.Name = "frmSaleHotel";
            this.Text = "Sale";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnFG;
        private System.Windows.Forms.Button btnPM;
        private System.Windows.Forms.Button btnRM;
    }
}
