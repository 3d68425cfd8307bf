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
            this.btnBillDetails.Location = new System.Drawing.Point(10, 10);
            this.btnBillDetails.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.btnBillDetails);
            // btnCloseChallanToBill
            this.btnCloseChallanToBill.Name = "btnCloseChallanToBill";
            this.btnCloseChallanToBill.Text = "Close Challan To Bill";
            this.btnCloseChallanToBill.Location = new System.Drawing.Point(10, 38);
            this.btnCloseChallanToBill.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.btnCloseChallanToBill);
            // btnFG
            this.btnFG.Name = "btnFG";
            this.btnFG.Text = "FG";
            this.btnFG.Location = new System.Drawing.Point(10, 66);
            this.btnFG.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.btnFG);
            // btnOkChallanToBill
            this.btnOkChallanToBill.Name = "btnOkChallanToBill";
            this.btnOkChallanToBill.Text = "Ok Challan To Bill";
            this.btnOkChallanToBill.Location = new System.Drawing.Point(10, 94);
            this.btnOkChallanToBill.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.btnOkChallanToBill);
            // btnPM
            this.btnPM.Name = "btnPM";
            this.btnPM.Text = "PM";
            this.btnPM.Location = new System.Drawing.Point(10, 122);
            this.btnPM.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.btnPM);
            // btnRM
            this.btnRM.Name = "btnRM";
            this.btnRM.Text = "RM";
            this.btnRM.Location = new System.Drawing.Point(10, 150);
            this.btnRM.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.btnRM);
            // cbBillSeries
            this.cbBillSeries.Name = "cbBillSeries";
            this.cbBillSeries.Location = new System.Drawing.Point(10, 178);
            this.cbBillSeries.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbBillSeries);
            // cbCompany
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Location = new System.Drawing.Point(10, 206);
            this.cbCompany.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbCompany);
            // cbDoctor
            this.cbDoctor.Name = "cbDoctor";
            this.cbDoctor.Location = new System.Drawing.Point(10, 234);
            this.cbDoctor.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbDoctor);
            // cbEntryType
            this.cbEntryType.Name = "cbEntryType";
            this.cbEntryType.Items.AddRange(new object[] { "Sale", "Replacement" });
            this.cbEntryType.Location = new System.Drawing.Point(10, 262);
            this.cbEntryType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbEntryType);
            // cbExcise
            this.cbExcise.Name = "cbExcise";
            this.cbExcise.Location = new System.Drawing.Point(10, 290);
            this.cbExcise.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbExcise);
            // cbExciseMRPType
            this.cbExciseMRPType.Name = "cbExciseMRPType";
            this.cbExciseMRPType.Items.AddRange(new object[] { "Inclusive", "Exclusive" });
            this.cbExciseMRPType.Location = new System.Drawing.Point(10, 318);
            this.cbExciseMRPType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbExciseMRPType);
            // cbExciseOn
            this.cbExciseOn.Name = "cbExciseOn";
            this.cbExciseOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.cbExciseOn.Location = new System.Drawing.Point(10, 346);
            this.cbExciseOn.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbExciseOn);
            // cbFreight
            this.cbFreight.Name = "cbFreight";
            this.cbFreight.Location = new System.Drawing.Point(10, 374);
            this.cbFreight.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbFreight);
            // cbInvoiceType
            this.cbInvoiceType.Name = "cbInvoiceType";
            this.cbInvoiceType.Items.AddRange(new object[] { "Retail", "WholeSale" });
            this.cbInvoiceType.Location = new System.Drawing.Point(10, 402);
            this.cbInvoiceType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbInvoiceType);
            // cbMisc
            this.cbMisc.Name = "cbMisc";
            this.cbMisc.Location = new System.Drawing.Point(10, 430);
            this.cbMisc.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbMisc);
            // cbMR
            this.cbMR.Name = "cbMR";
            this.cbMR.Location = new System.Drawing.Point(10, 458);
            this.cbMR.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbMR);
            // cbOther
            this.cbOther.Name = "cbOther";
            this.cbOther.Location = new System.Drawing.Point(10, 486);
            this.cbOther.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbOther);
            // cbPayType
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.Items.AddRange(new object[] { "Cash", "Credit" });
            this.cbPayType.Location = new System.Drawing.Point(10, 514);
            this.cbPayType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbPayType);
            // cbPrintFormat
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.Items.AddRange(new object[] { "Item 1", "Item 2", "Item 3", "Item 4" });
            this.cbPrintFormat.Location = new System.Drawing.Point(10, 542);
            this.cbPrintFormat.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbPrintFormat);
            // cbProductExcise
            this.cbProductExcise.Name = "cbProductExcise";
            this.cbProductExcise.Location = new System.Drawing.Point(10, 570);
            this.cbProductExcise.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbProductExcise);
            // cbProductTax
            this.cbProductTax.Name = "cbProductTax";
            this.cbProductTax.Location = new System.Drawing.Point(10, 598);
            this.cbProductTax.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbProductTax);
            // cbSaTypeBCH
            this.cbSaTypeBCH.Name = "cbSaTypeBCH";
            this.cbSaTypeBCH.Items.AddRange(new object[] { "Bill", "Challan" });
            this.cbSaTypeBCH.Location = new System.Drawing.Point(10, 626);
            this.cbSaTypeBCH.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbSaTypeBCH);
            // cbStore
            this.cbStore.Name = "cbStore";
            this.cbStore.Location = new System.Drawing.Point(10, 654);
            this.cbStore.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbStore);
            // cbStoreSelection
            this.cbStoreSelection.Name = "cbStoreSelection";
            this.cbStoreSelection.Location = new System.Drawing.Point(10, 682);
            this.cbStoreSelection.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbStoreSelection);
            // cbTax
            this.cbTax.Name = "cbTax";
            this.cbTax.Location = new System.Drawing.Point(10, 710);
            this.cbTax.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbTax);
            // cbTaxMrpType
            this.cbTaxMrpType.Name = "cbTaxMrpType";
            this.cbTaxMrpType.Items.AddRange(new object[] { "Inclusive", "Exclusive" });
            this.cbTaxMrpType.Location = new System.Drawing.Point(10, 738);
            this.cbTaxMrpType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbTaxMrpType);
            // cbTaxOn
            this.cbTaxOn.Name = "cbTaxOn";
            this.cbTaxOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.cbTaxOn.Location = new System.Drawing.Point(190, 10);
            this.cbTaxOn.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbTaxOn);
            // cbTransporter
            this.cbTransporter.Name = "cbTransporter";
            this.cbTransporter.Location = new System.Drawing.Point(190, 38);
            this.cbTransporter.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbTransporter);
            this.ChallanAmount.Name = "ChallanAmount";
            this.ChallanAmount.HeaderText = "Challan Amount";
            this.ChallanDate.Name = "ChallanDate";
            this.ChallanDate.HeaderText = "Challan Date";
            this.ChallanNo.Name = "ChallanNo";
            this.ChallanNo.HeaderText = "Challan No";
            // chbAdditionalTax
            this.chbAdditionalTax.Name = "chbAdditionalTax";
            this.chbAdditionalTax.Text = "Additional Tax";
            this.chbAdditionalTax.Location = new System.Drawing.Point(190, 66);
            this.chbAdditionalTax.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.chbAdditionalTax);
            // chbAgOrder
            this.chbAgOrder.Name = "chbAgOrder";
            this.chbAgOrder.Text = "Ag Order";
            this.chbAgOrder.Location = new System.Drawing.Point(190, 94);
            this.chbAgOrder.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.chbAgOrder);
            this.Controls.Add(this.dgvProductDetails);   // the product list opens over the bill's lines, below the product box
            // dgv1
            this.dgv1.Name = "dgv1";
            this.dgv1.AllowUserToAddRows = true;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Sr, this.Make, this.Items, this.UOM, this.BatchNo, this.MfgDate, this.ExpDate, this.Quantity, this.Fre, this.Dis, this.mr, this.Rates, this.Amt, this.Tax, this.TaxA, this.Excise, this.ExciseA, this.ProdCode, this.Remark1, this.Remark2, this.OrderNo, this.TaxAmt, this.ExcAmtt, this.NoOfBox, this.NoOfCase, this.Store, this.Rate2, this.DiscRs, this.EntryType });
            this.dgv1.Location = new System.Drawing.Point(190, 122);
            this.dgv1.Size = new System.Drawing.Size(620, 150);
            this.Controls.Add(this.dgv1);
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
            this.dgvBatchDetails.Location = new System.Drawing.Point(190, 278);
            this.dgvBatchDetails.Size = new System.Drawing.Size(620, 150);
            this.Controls.Add(this.dgvBatchDetails);
            // dgvChallanListForBill
            this.dgvChallanListForBill.Name = "dgvChallanListForBill";
            this.dgvChallanListForBill.AllowUserToAddRows = false;
            this.dgvChallanListForBill.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Select, this.ChallanNo, this.ChallanDate, this.ChallanAmount });
            this.dgvChallanListForBill.Location = new System.Drawing.Point(190, 434);
            this.dgvChallanListForBill.Size = new System.Drawing.Size(620, 150);
            this.Controls.Add(this.dgvChallanListForBill);
            // dgvExciseDetails
            this.dgvExciseDetails.Name = "dgvExciseDetails";
            this.dgvExciseDetails.AllowUserToAddRows = true;
            this.dgvExciseDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ExcName, this.ExcAmt, this.ExcValue });
            this.dgvExciseDetails.Location = new System.Drawing.Point(190, 590);
            this.dgvExciseDetails.Size = new System.Drawing.Size(620, 150);
            this.Controls.Add(this.dgvExciseDetails);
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
            this.dgvLastTranDetails.Location = new System.Drawing.Point(820, 10);
            this.dgvLastTranDetails.Size = new System.Drawing.Size(620, 150);
            this.Controls.Add(this.dgvLastTranDetails);
            // dgvList
            this.dgvList.Name = "dgvList";
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.Location = new System.Drawing.Point(820, 166);
            this.dgvList.Size = new System.Drawing.Size(620, 150);
            this.Controls.Add(this.dgvList);
            // dgvPartyDetails
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.AllowUserToAddRows = false;
            this.dgvPartyDetails.Location = new System.Drawing.Point(820, 322);
            this.dgvPartyDetails.Size = new System.Drawing.Size(620, 150);
            this.Controls.Add(this.dgvPartyDetails);
            // dgvProductDetails
            this.dgvProductDetails.Name = "dgvProductDetails";
            this.dgvProductDetails.AllowUserToAddRows = false;
            this.dgvProductDetails.Location = new System.Drawing.Point(190, 122);
            this.dgvProductDetails.Size = new System.Drawing.Size(620, 150);
            // dgvTaxDetails
            this.dgvTaxDetails.Name = "dgvTaxDetails";
            this.dgvTaxDetails.AllowUserToAddRows = true;
            this.dgvTaxDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.TaxName, this.TaxAmount, this.Value });
            this.dgvTaxDetails.Location = new System.Drawing.Point(1450, 10);
            this.dgvTaxDetails.Size = new System.Drawing.Size(620, 150);
            this.Controls.Add(this.dgvTaxDetails);
            this.Dis.Name = "Dis";
            this.Dis.HeaderText = "Dis";
            this.DiscRs.Name = "DiscRs";
            this.DiscRs.HeaderText = "Disc Rs";
            // dtpChallanDate
            this.dtpChallanDate.Name = "dtpChallanDate";
            this.dtpChallanDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpChallanDate.CustomFormat = "dd/MM/yyyy";
            this.dtpChallanDate.Location = new System.Drawing.Point(1450, 166);
            this.dtpChallanDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpChallanDate);
            // dtpInvoiceDate
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpInvoiceDate.CustomFormat = "dd/MM/yyyy";
            this.dtpInvoiceDate.Location = new System.Drawing.Point(1450, 194);
            this.dtpInvoiceDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpInvoiceDate);
            // dtpLRDate
            this.dtpLRDate.Name = "dtpLRDate";
            this.dtpLRDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpLRDate.CustomFormat = "dd/MM/yyyy";
            this.dtpLRDate.Location = new System.Drawing.Point(1450, 222);
            this.dtpLRDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpLRDate);
            // dtpOrderDate
            this.dtpOrderDate.Name = "dtpOrderDate";
            this.dtpOrderDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOrderDate.CustomFormat = "dd/MM/yyyy";
            this.dtpOrderDate.Location = new System.Drawing.Point(1450, 250);
            this.dtpOrderDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpOrderDate);
            this.EntryType.Name = "EntryType";
            this.EntryType.HeaderText = "Entry Type";
            this.ExcAmt.Name = "ExcAmt";
            this.ExcAmt.HeaderText = "Exc Amt";
            this.ExcAmtt.Name = "ExcAmtt";
            this.ExcAmtt.HeaderText = "Exc Amtt";
            this.Excise.Name = "Excise";
            this.Excise.HeaderText = "Excise";
            this.ExciseA.Name = "ExciseA";
            this.ExciseA.HeaderText = "Excise A";
            this.ExcName.Name = "ExcName";
            this.ExcName.HeaderText = "Exc Name";
            this.ExcValue.Name = "ExcValue";
            this.ExcValue.HeaderText = "Exc Value";
            this.ExpDate.Name = "ExpDate";
            this.ExpDate.HeaderText = "Exp Date";
            this.Fre.Name = "Fre";
            this.Fre.HeaderText = "Fre";
            this.Items.Name = "Items";
            this.Items.HeaderText = "Items";
            // label1
            this.label1.Name = "label1";
            this.label1.Text = "1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1450, 278);
            this.label1.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label1);
            // label10
            this.label10.Name = "label10";
            this.label10.Text = "10";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1450, 306);
            this.label10.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label10);
            // label11
            this.label11.Name = "label11";
            this.label11.Text = "11";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(1450, 334);
            this.label11.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label11);
            // label12
            this.label12.Name = "label12";
            this.label12.Text = "12";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(1450, 362);
            this.label12.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label12);
            // label13
            this.label13.Name = "label13";
            this.label13.Text = "13";
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(1450, 390);
            this.label13.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label13);
            // label2
            this.label2.Name = "label2";
            this.label2.Text = "2";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1450, 418);
            this.label2.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label2);
            // label3
            this.label3.Name = "label3";
            this.label3.Text = "3";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1450, 446);
            this.label3.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label3);
            // label4
            this.label4.Name = "label4";
            this.label4.Text = "4";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1450, 474);
            this.label4.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label4);
            // label5
            this.label5.Name = "label5";
            this.label5.Text = "5";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(1450, 502);
            this.label5.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label5);
            // label6
            this.label6.Name = "label6";
            this.label6.Text = "6";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(1450, 530);
            this.label6.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label6);
            // label7
            this.label7.Name = "label7";
            this.label7.Text = "7";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1450, 558);
            this.label7.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label7);
            // label8
            this.label8.Name = "label8";
            this.label8.Text = "8";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(1450, 586);
            this.label8.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label8);
            // label9
            this.label9.Name = "label9";
            this.label9.Text = "9";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(1450, 614);
            this.label9.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label9);
            // lblAddress
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Address";
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(1450, 642);
            this.lblAddress.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblAddress);
            // lblBatch
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Text = "Batch";
            this.lblBatch.AutoSize = true;
            this.lblBatch.Location = new System.Drawing.Point(1450, 670);
            this.lblBatch.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblBatch);
            // lblBillSeries
            this.lblBillSeries.Name = "lblBillSeries";
            this.lblBillSeries.Text = "Bill Series";
            this.lblBillSeries.AutoSize = true;
            this.lblBillSeries.Location = new System.Drawing.Point(1450, 698);
            this.lblBillSeries.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblBillSeries);
            // lblCase
            this.lblCase.Name = "lblCase";
            this.lblCase.Text = "Case";
            this.lblCase.AutoSize = true;
            this.lblCase.Location = new System.Drawing.Point(1450, 726);
            this.lblCase.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblCase);
            // lblChallanDate
            this.lblChallanDate.Name = "lblChallanDate";
            this.lblChallanDate.Text = "Challan Date";
            this.lblChallanDate.AutoSize = true;
            this.lblChallanDate.Location = new System.Drawing.Point(1630, 10);
            this.lblChallanDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblChallanDate);
            // lblChallanNo
            this.lblChallanNo.Name = "lblChallanNo";
            this.lblChallanNo.Text = "Challan No";
            this.lblChallanNo.AutoSize = true;
            this.lblChallanNo.Location = new System.Drawing.Point(1630, 38);
            this.lblChallanNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblChallanNo);
            // lblCompany
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Text = "Company";
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(1630, 66);
            this.lblCompany.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblCompany);
            // lblDiscInRs
            this.lblDiscInRs.Name = "lblDiscInRs";
            this.lblDiscInRs.Text = "Disc In Rs";
            this.lblDiscInRs.AutoSize = true;
            this.lblDiscInRs.Location = new System.Drawing.Point(1630, 94);
            this.lblDiscInRs.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblDiscInRs);
            // lblDiscount
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Text = "Discount";
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(1630, 122);
            this.lblDiscount.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblDiscount);
            // lblDoctor
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.Text = "Doctor";
            this.lblDoctor.AutoSize = true;
            this.lblDoctor.Location = new System.Drawing.Point(1630, 150);
            this.lblDoctor.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblDoctor);
            // lblEntryType
            this.lblEntryType.Name = "lblEntryType";
            this.lblEntryType.Text = "Entry Type";
            this.lblEntryType.AutoSize = true;
            this.lblEntryType.Location = new System.Drawing.Point(1630, 178);
            this.lblEntryType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblEntryType);
            // lblExcise
            this.lblExcise.Name = "lblExcise";
            this.lblExcise.Text = "Excise";
            this.lblExcise.AutoSize = true;
            this.lblExcise.Location = new System.Drawing.Point(1630, 206);
            this.lblExcise.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblExcise);
            // lblExp
            this.lblExp.Name = "lblExp";
            this.lblExp.Text = "Exp";
            this.lblExp.AutoSize = true;
            this.lblExp.Location = new System.Drawing.Point(1630, 234);
            this.lblExp.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblExp);
            // lblFreight
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Text = "Freight";
            this.lblFreight.AutoSize = true;
            this.lblFreight.Location = new System.Drawing.Point(1630, 262);
            this.lblFreight.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblFreight);
            // lblGrand
            this.lblGrand.Name = "lblGrand";
            this.lblGrand.Text = "Grand";
            this.lblGrand.AutoSize = true;
            this.lblGrand.Location = new System.Drawing.Point(1630, 290);
            this.lblGrand.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblGrand);
            // lblHeader
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Text = "Header";
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(1630, 318);
            this.lblHeader.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblHeader);
            // lblInvoice
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Text = "Invoice";
            this.lblInvoice.AutoSize = true;
            this.lblInvoice.Location = new System.Drawing.Point(1630, 346);
            this.lblInvoice.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblInvoice);
            // lblInvoiceDate
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.Text = "Invoice Date";
            this.lblInvoiceDate.AutoSize = true;
            this.lblInvoiceDate.Location = new System.Drawing.Point(1630, 374);
            this.lblInvoiceDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblInvoiceDate);
            // lblLedgAddress
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Text = "Ledg Address";
            this.lblLedgAddress.AutoSize = true;
            this.lblLedgAddress.Location = new System.Drawing.Point(1630, 402);
            this.lblLedgAddress.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblLedgAddress);
            // lblLedgMobile
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Text = "Ledg Mobile";
            this.lblLedgMobile.AutoSize = true;
            this.lblLedgMobile.Location = new System.Drawing.Point(1630, 430);
            this.lblLedgMobile.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblLedgMobile);
            // lblLedgTin
            this.lblLedgTin.Name = "lblLedgTin";
            this.lblLedgTin.Text = "Ledg Tin";
            this.lblLedgTin.AutoSize = true;
            this.lblLedgTin.Location = new System.Drawing.Point(1630, 458);
            this.lblLedgTin.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblLedgTin);
            // lblLRDate
            this.lblLRDate.Name = "lblLRDate";
            this.lblLRDate.Text = "LRDate";
            this.lblLRDate.AutoSize = true;
            this.lblLRDate.Location = new System.Drawing.Point(1630, 486);
            this.lblLRDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblLRDate);
            // lblLRNo
            this.lblLRNo.Name = "lblLRNo";
            this.lblLRNo.Text = "LRNo";
            this.lblLRNo.AutoSize = true;
            this.lblLRNo.Location = new System.Drawing.Point(1630, 514);
            this.lblLRNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblLRNo);
            // lblMisc
            this.lblMisc.Name = "lblMisc";
            this.lblMisc.Text = "Misc";
            this.lblMisc.AutoSize = true;
            this.lblMisc.Location = new System.Drawing.Point(1630, 542);
            this.lblMisc.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblMisc);
            // lblMobile
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Text = "Mobile";
            this.lblMobile.AutoSize = true;
            this.lblMobile.Location = new System.Drawing.Point(1630, 570);
            this.lblMobile.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblMobile);
            // lblMR
            this.lblMR.Name = "lblMR";
            this.lblMR.Text = "MR";
            this.lblMR.AutoSize = true;
            this.lblMR.Location = new System.Drawing.Point(1630, 598);
            this.lblMR.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblMR);
            // lblOrderDate
            this.lblOrderDate.Name = "lblOrderDate";
            this.lblOrderDate.Text = "Order Date";
            this.lblOrderDate.AutoSize = true;
            this.lblOrderDate.Location = new System.Drawing.Point(1630, 626);
            this.lblOrderDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblOrderDate);
            // lblOrderNo
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.Text = "Order No";
            this.lblOrderNo.AutoSize = true;
            this.lblOrderNo.Location = new System.Drawing.Point(1630, 654);
            this.lblOrderNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblOrderNo);
            // lblOther
            this.lblOther.Name = "lblOther";
            this.lblOther.Text = "Other";
            this.lblOther.AutoSize = true;
            this.lblOther.Location = new System.Drawing.Point(1630, 682);
            this.lblOther.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblOther);
            // lblPackSize
            this.lblPackSize.Name = "lblPackSize";
            this.lblPackSize.Text = "Pack Size";
            this.lblPackSize.AutoSize = true;
            this.lblPackSize.Location = new System.Drawing.Point(1630, 710);
            this.lblPackSize.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblPackSize);
            // lblParty
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            this.lblParty.AutoSize = true;
            this.lblParty.Location = new System.Drawing.Point(1630, 738);
            this.lblParty.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblParty);
            // lblPartyAddress
            this.lblPartyAddress.Name = "lblPartyAddress";
            this.lblPartyAddress.Text = "Party Address";
            this.lblPartyAddress.AutoSize = true;
            this.lblPartyAddress.Location = new System.Drawing.Point(1810, 10);
            this.lblPartyAddress.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblPartyAddress);
            // lblPatient
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Text = "Patient";
            this.lblPatient.AutoSize = true;
            this.lblPatient.Location = new System.Drawing.Point(1810, 38);
            this.lblPatient.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblPatient);
            // lblPayment
            this.lblPayment.Name = "lblPayment";
            this.lblPayment.Text = "Payment";
            this.lblPayment.AutoSize = true;
            this.lblPayment.Location = new System.Drawing.Point(1810, 66);
            this.lblPayment.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblPayment);
            // lblPlace
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Text = "Place";
            this.lblPlace.AutoSize = true;
            this.lblPlace.Location = new System.Drawing.Point(1810, 94);
            this.lblPlace.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblPlace);
            // lblProdRemark
            this.lblProdRemark.Name = "lblProdRemark";
            this.lblProdRemark.Text = "Prod Remark";
            this.lblProdRemark.AutoSize = true;
            this.lblProdRemark.Location = new System.Drawing.Point(1810, 122);
            this.lblProdRemark.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblProdRemark);
            // lblProductExcise
            this.lblProductExcise.Name = "lblProductExcise";
            this.lblProductExcise.Text = "Product Excise";
            this.lblProductExcise.AutoSize = true;
            this.lblProductExcise.Location = new System.Drawing.Point(1810, 150);
            this.lblProductExcise.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblProductExcise);
            // lblProductTax
            this.lblProductTax.Name = "lblProductTax";
            this.lblProductTax.Text = "Product Tax";
            this.lblProductTax.AutoSize = true;
            this.lblProductTax.Location = new System.Drawing.Point(1810, 178);
            this.lblProductTax.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblProductTax);
            // lblProductWithPack
            this.lblProductWithPack.Name = "lblProductWithPack";
            this.lblProductWithPack.Text = "Product With Pack";
            this.lblProductWithPack.AutoSize = true;
            this.lblProductWithPack.Location = new System.Drawing.Point(1810, 206);
            this.lblProductWithPack.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblProductWithPack);
            // lblRate2
            this.lblRate2.Name = "lblRate2";
            this.lblRate2.Text = "Rate 2";
            this.lblRate2.AutoSize = true;
            this.lblRate2.Location = new System.Drawing.Point(1810, 234);
            this.lblRate2.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblRate2);
            // lblRemarks
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Location = new System.Drawing.Point(1810, 262);
            this.lblRemarks.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblRemarks);
            // lblReplacement
            this.lblReplacement.Name = "lblReplacement";
            this.lblReplacement.Text = "Replacement";
            this.lblReplacement.AutoSize = true;
            this.lblReplacement.Location = new System.Drawing.Point(1810, 290);
            this.lblReplacement.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblReplacement);
            // lblRound
            this.lblRound.Name = "lblRound";
            this.lblRound.Text = "Round";
            this.lblRound.AutoSize = true;
            this.lblRound.Location = new System.Drawing.Point(1810, 318);
            this.lblRound.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblRound);
            // lblSaleType
            this.lblSaleType.Name = "lblSaleType";
            this.lblSaleType.Text = "Sale Type";
            this.lblSaleType.AutoSize = true;
            this.lblSaleType.Location = new System.Drawing.Point(1810, 346);
            this.lblSaleType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblSaleType);
            // lblSelectChallan
            this.lblSelectChallan.Name = "lblSelectChallan";
            this.lblSelectChallan.Text = "Select Challan";
            this.lblSelectChallan.AutoSize = true;
            this.lblSelectChallan.Location = new System.Drawing.Point(1810, 374);
            this.lblSelectChallan.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblSelectChallan);
            // lblStore
            this.lblStore.Name = "lblStore";
            this.lblStore.Text = "Store";
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new System.Drawing.Point(1810, 402);
            this.lblStore.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblStore);
            // lblStoreSelect
            this.lblStoreSelect.Name = "lblStoreSelect";
            this.lblStoreSelect.Text = "Store Select";
            this.lblStoreSelect.AutoSize = true;
            this.lblStoreSelect.Location = new System.Drawing.Point(1810, 430);
            this.lblStoreSelect.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblStoreSelect);
            // lblTax
            this.lblTax.Name = "lblTax";
            this.lblTax.Text = "Tax";
            this.lblTax.AutoSize = true;
            this.lblTax.Location = new System.Drawing.Point(1810, 458);
            this.lblTax.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblTax);
            // lblTotalAmount
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Text = "Total Amount";
            this.lblTotalAmount.AutoSize = true;
            this.lblTotalAmount.Location = new System.Drawing.Point(1810, 486);
            this.lblTotalAmount.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblTotalAmount);
            // lblTradeRate
            this.lblTradeRate.Name = "lblTradeRate";
            this.lblTradeRate.Text = "Trade Rate";
            this.lblTradeRate.AutoSize = true;
            this.lblTradeRate.Location = new System.Drawing.Point(1810, 514);
            this.lblTradeRate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblTradeRate);
            // lblTransporter
            this.lblTransporter.Name = "lblTransporter";
            this.lblTransporter.Text = "Transporter";
            this.lblTransporter.AutoSize = true;
            this.lblTransporter.Location = new System.Drawing.Point(1810, 542);
            this.lblTransporter.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblTransporter);
            // lblWayBill
            this.lblWayBill.Name = "lblWayBill";
            this.lblWayBill.Text = "Way Bill";
            this.lblWayBill.AutoSize = true;
            this.lblWayBill.Location = new System.Drawing.Point(1810, 570);
            this.lblWayBill.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblWayBill);
            // lblWeight
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Text = "Weight";
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new System.Drawing.Point(1810, 598);
            this.lblWeight.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblWeight);
            this.Make.Name = "Make";
            this.Make.HeaderText = "Make";
            this.MfgDate.Name = "MfgDate";
            this.MfgDate.HeaderText = "Mfg Date";
            this.mr.Name = "mr";
            this.mr.HeaderText = "mr";
            this.NoOfBox.Name = "NoOfBox";
            this.NoOfBox.HeaderText = "No Of Box";
            this.NoOfCase.Name = "NoOfCase";
            this.NoOfCase.HeaderText = "No Of Case";
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.HeaderText = "Order No";
            // panelPrint
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Location = new System.Drawing.Point(1810, 626);
            this.panelPrint.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.panelPrint);
            // pnlBillDetails
            this.pnlBillDetails.Name = "pnlBillDetails";
            this.pnlBillDetails.Location = new System.Drawing.Point(1810, 672);
            this.pnlBillDetails.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlBillDetails);
            // pnlCashDetail
            this.pnlCashDetail.Name = "pnlCashDetail";
            this.pnlCashDetail.Location = new System.Drawing.Point(1810, 718);
            this.pnlCashDetail.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlCashDetail);
            // pnlChallanToBill
            this.pnlChallanToBill.Name = "pnlChallanToBill";
            this.pnlChallanToBill.Location = new System.Drawing.Point(1990, 10);
            this.pnlChallanToBill.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlChallanToBill);
            // pnlEntryType
            this.pnlEntryType.Name = "pnlEntryType";
            this.pnlEntryType.Location = new System.Drawing.Point(1990, 56);
            this.pnlEntryType.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlEntryType);
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Location = new System.Drawing.Point(1990, 102);
            this.pnlLedger.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlLedger);
            // pnlMain
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Location = new System.Drawing.Point(1990, 148);
            this.pnlMain.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlMain);
            // pnlParty
            this.pnlParty.Name = "pnlParty";
            this.pnlParty.Location = new System.Drawing.Point(1990, 194);
            this.pnlParty.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlParty);
            // pnlStoreSelection
            this.pnlStoreSelection.Name = "pnlStoreSelection";
            this.pnlStoreSelection.Location = new System.Drawing.Point(1990, 240);
            this.pnlStoreSelection.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlStoreSelection);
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
            this.rtbPartyDetails.Location = new System.Drawing.Point(1990, 286);
            this.rtbPartyDetails.Size = new System.Drawing.Size(200, 60);
            this.Controls.Add(this.rtbPartyDetails);
            this.Select.Name = "Select";
            this.Select.HeaderText = "Select";
            this.Sr.Name = "Sr";
            this.Sr.HeaderText = "Sr";
            this.Store.Name = "Store";
            this.Store.HeaderText = "Store";
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Location = new System.Drawing.Point(1990, 352);
            this.tabControl1.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.tabControl1);
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Location = new System.Drawing.Point(1990, 398);
            this.tabPage1.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.tabPage1);
            this.Tax.Name = "Tax";
            this.Tax.HeaderText = "Tax";
            this.TaxA.Name = "TaxA";
            this.TaxA.HeaderText = "Tax A";
            this.TaxAmount.Name = "TaxAmount";
            this.TaxAmount.HeaderText = "Tax Amount";
            this.TaxAmt.Name = "TaxAmt";
            this.TaxAmt.HeaderText = "Tax Amt";
            this.TaxName.Name = "TaxName";
            this.TaxName.HeaderText = "Tax Name";
            // textBox1
            this.textBox1.Name = "textBox1";
            this.textBox1.Location = new System.Drawing.Point(1990, 426);
            this.textBox1.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.textBox1);
            // txtAddTaxPer
            this.txtAddTaxPer.Name = "txtAddTaxPer";
            this.txtAddTaxPer.Location = new System.Drawing.Point(1990, 454);
            this.txtAddTaxPer.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtAddTaxPer);
            // txtAddTaxValue
            this.txtAddTaxValue.Name = "txtAddTaxValue";
            this.txtAddTaxValue.Location = new System.Drawing.Point(1990, 482);
            this.txtAddTaxValue.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtAddTaxValue);
            // txtAvlQty
            this.txtAvlQty.Name = "txtAvlQty";
            this.txtAvlQty.Location = new System.Drawing.Point(1990, 510);
            this.txtAvlQty.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtAvlQty);
            // txtBatchNo
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Location = new System.Drawing.Point(1990, 538);
            this.txtBatchNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtBatchNo);
            // txtCase
            this.txtCase.Name = "txtCase";
            this.txtCase.Location = new System.Drawing.Point(1990, 566);
            this.txtCase.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtCase);
            // txtCashAddress
            this.txtCashAddress.Name = "txtCashAddress";
            this.txtCashAddress.Location = new System.Drawing.Point(1990, 594);
            this.txtCashAddress.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtCashAddress);
            // txtCashParty
            this.txtCashParty.Name = "txtCashParty";
            this.txtCashParty.Location = new System.Drawing.Point(1990, 622);
            this.txtCashParty.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtCashParty);
            // txtChallanNo
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.Location = new System.Drawing.Point(1990, 650);
            this.txtChallanNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtChallanNo);
            // txtDisc
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Location = new System.Drawing.Point(1990, 678);
            this.txtDisc.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtDisc);
            // txtDiscInRs
            this.txtDiscInRs.Name = "txtDiscInRs";
            this.txtDiscInRs.Location = new System.Drawing.Point(1990, 706);
            this.txtDiscInRs.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtDiscInRs);
            // txtDiscountBill
            this.txtDiscountBill.Name = "txtDiscountBill";
            this.txtDiscountBill.Location = new System.Drawing.Point(1990, 734);
            this.txtDiscountBill.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtDiscountBill);
            // txtDiscountPer
            this.txtDiscountPer.Name = "txtDiscountPer";
            this.txtDiscountPer.Location = new System.Drawing.Point(2170, 10);
            this.txtDiscountPer.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtDiscountPer);
            // txtExcise
            this.txtExcise.Name = "txtExcise";
            this.txtExcise.Location = new System.Drawing.Point(2170, 38);
            this.txtExcise.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtExcise);
            // txtExcisePer
            this.txtExcisePer.Name = "txtExcisePer";
            this.txtExcisePer.Text = "0";
            this.txtExcisePer.Location = new System.Drawing.Point(2170, 66);
            this.txtExcisePer.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtExcisePer);
            // txtExp
            this.txtExp.Name = "txtExp";
            this.txtExp.Location = new System.Drawing.Point(2170, 94);
            this.txtExp.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtExp);
            // txtFree
            this.txtFree.Name = "txtFree";
            this.txtFree.Location = new System.Drawing.Point(2170, 122);
            this.txtFree.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtFree);
            // txtFreight
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Location = new System.Drawing.Point(2170, 150);
            this.txtFreight.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtFreight);
            // txtGrand
            this.txtGrand.Name = "txtGrand";
            this.txtGrand.Location = new System.Drawing.Point(2170, 178);
            this.txtGrand.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtGrand);
            // txtInvoice
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.Location = new System.Drawing.Point(2170, 206);
            this.txtInvoice.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtInvoice);
            // txtLRNo
            this.txtLRNo.Name = "txtLRNo";
            this.txtLRNo.Location = new System.Drawing.Point(2170, 234);
            this.txtLRNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtLRNo);
            // txtMfg
            this.txtMfg.Name = "txtMfg";
            this.txtMfg.Location = new System.Drawing.Point(2170, 262);
            this.txtMfg.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtMfg);
            // txtMisc
            this.txtMisc.Name = "txtMisc";
            this.txtMisc.Location = new System.Drawing.Point(2170, 290);
            this.txtMisc.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtMisc);
            // txtMobile
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Location = new System.Drawing.Point(2170, 318);
            this.txtMobile.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtMobile);
            // txtMRP
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Location = new System.Drawing.Point(2170, 346);
            this.txtMRP.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtMRP);
            // txtOrderNo
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Location = new System.Drawing.Point(2170, 374);
            this.txtOrderNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtOrderNo);
            // txtOther
            this.txtOther.Name = "txtOther";
            this.txtOther.Location = new System.Drawing.Point(2170, 402);
            this.txtOther.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtOther);
            // txtParty
            this.txtParty.Name = "txtParty";
            this.txtParty.Location = new System.Drawing.Point(2170, 430);
            this.txtParty.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtParty);
            // txtPlace
            this.txtPlace.Name = "txtPlace";
            this.txtPlace.Location = new System.Drawing.Point(2170, 458);
            this.txtPlace.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtPlace);
            // txtProdRemark1
            this.txtProdRemark1.Name = "txtProdRemark1";
            this.txtProdRemark1.Location = new System.Drawing.Point(2170, 486);
            this.txtProdRemark1.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtProdRemark1);
            // txtProdRemark2
            this.txtProdRemark2.Name = "txtProdRemark2";
            this.txtProdRemark2.Location = new System.Drawing.Point(2170, 514);
            this.txtProdRemark2.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtProdRemark2);
            // txtProduct
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Location = new System.Drawing.Point(360, 94);
            this.txtProduct.Size = new System.Drawing.Size(450, 22);
            this.Controls.Add(this.txtProduct);
            // txtProductExcise
            this.txtProductExcise.Name = "txtProductExcise";
            this.txtProductExcise.Location = new System.Drawing.Point(2170, 570);
            this.txtProductExcise.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtProductExcise);
            // txtProductTax
            this.txtProductTax.Name = "txtProductTax";
            this.txtProductTax.Location = new System.Drawing.Point(2170, 598);
            this.txtProductTax.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtProductTax);
            // txtQty
            this.txtQty.Name = "txtQty";
            this.txtQty.Location = new System.Drawing.Point(2170, 626);
            this.txtQty.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtQty);
            // txtRate
            this.txtRate.Name = "txtRate";
            this.txtRate.Location = new System.Drawing.Point(2170, 654);
            this.txtRate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtRate);
            // txtRate2
            this.txtRate2.Name = "txtRate2";
            this.txtRate2.Location = new System.Drawing.Point(2170, 682);
            this.txtRate2.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtRate2);
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Location = new System.Drawing.Point(2170, 710);
            this.txtRemarks.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtRemarks);
            // txtReturnAmt
            this.txtReturnAmt.Name = "txtReturnAmt";
            this.txtReturnAmt.Location = new System.Drawing.Point(2170, 738);
            this.txtReturnAmt.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtReturnAmt);
            // txtRound
            this.txtRound.Name = "txtRound";
            this.txtRound.Location = new System.Drawing.Point(2350, 10);
            this.txtRound.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtRound);
            // txtSerial
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Location = new System.Drawing.Point(2350, 38);
            this.txtSerial.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtSerial);
            // txtSno
            this.txtSno.Name = "txtSno";
            this.txtSno.Location = new System.Drawing.Point(2350, 66);
            this.txtSno.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtSno);
            // txtTax
            this.txtTax.Name = "txtTax";
            this.txtTax.Location = new System.Drawing.Point(2350, 94);
            this.txtTax.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTax);
            // txtTaxPer
            this.txtTaxPer.Name = "txtTaxPer";
            this.txtTaxPer.Text = "0";
            this.txtTaxPer.Location = new System.Drawing.Point(2350, 122);
            this.txtTaxPer.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTaxPer);
            // txtTotalAmount
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Location = new System.Drawing.Point(2350, 150);
            this.txtTotalAmount.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTotalAmount);
            // txtWayBill
            this.txtWayBill.Name = "txtWayBill";
            this.txtWayBill.Location = new System.Drawing.Point(2350, 178);
            this.txtWayBill.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtWayBill);
            // txtWeight
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Location = new System.Drawing.Point(2350, 206);
            this.txtWeight.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtWeight);
            this.UOM.Name = "UOM";
            this.UOM.HeaderText = "UOM";
            this.Value.Name = "Value";
            this.Value.HeaderText = "Value";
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
            this.ClientSize = new System.Drawing.Size(1200, 780);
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
