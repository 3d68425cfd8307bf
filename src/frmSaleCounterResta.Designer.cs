namespace DRATAVIO
{
    partial class frmSaleCounterResta
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnClosePnlPrint = new System.Windows.Forms.Button();
            this.cbCashParty = new System.Windows.Forms.ComboBox();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.cbExcise = new System.Windows.Forms.ComboBox();
            this.cbExciseMRPType = new System.Windows.Forms.ComboBox();
            this.cbExciseOn = new System.Windows.Forms.ComboBox();
            this.cbFreight = new System.Windows.Forms.ComboBox();
            this.cbPayType = new System.Windows.Forms.ComboBox();
            this.cbPrintFormat = new System.Windows.Forms.ComboBox();
            this.cbProductExcise = new System.Windows.Forms.ComboBox();
            this.cbProductTax = new System.Windows.Forms.ComboBox();
            this.cbRemark = new System.Windows.Forms.ComboBox();
            this.cbStore = new System.Windows.Forms.ComboBox();
            this.cbStoreSelection = new System.Windows.Forms.ComboBox();
            this.cbTable = new System.Windows.Forms.ComboBox();
            this.cbTax = new System.Windows.Forms.ComboBox();
            this.cbTaxMrpType = new System.Windows.Forms.ComboBox();
            this.cbTaxOn = new System.Windows.Forms.ComboBox();
            this.chlTable = new System.Windows.Forms.CheckedListBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.dgvBatchDetails = new System.Windows.Forms.DataGridView();
            this.dgvExciseDetails = new System.Windows.Forms.DataGridView();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.dgvProductDetails = new System.Windows.Forms.DataGridView();
            this.dgvTaxDetails = new System.Windows.Forms.DataGridView();
            this.dtpInTime = new System.Windows.Forms.DateTimePicker();
            this.dtpInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.dtpOutTime = new System.Windows.Forms.DateTimePicker();
            this.lblExcise = new System.Windows.Forms.Label();
            this.lblPackSize = new System.Windows.Forms.Label();
            this.lblParty = new System.Windows.Forms.Label();
            this.lblProductWithPack = new System.Windows.Forms.Label();
            this.lblReasonOfDeletion = new System.Windows.Forms.Label();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.pnlCategory = new System.Windows.Forms.Panel();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.txtAvlQty = new System.Windows.Forms.TextBox();
            this.txtBatchNo = new System.Windows.Forms.TextBox();
            this.txtCashAddress = new System.Windows.Forms.TextBox();
            this.txtCashDiscAmt = new System.Windows.Forms.TextBox();
            this.txtCashDiscPer = new System.Windows.Forms.TextBox();
            this.txtCashRecd = new System.Windows.Forms.TextBox();
            this.txtCashReturn = new System.Windows.Forms.TextBox();
            this.txtCess = new System.Windows.Forms.TextBox();
            this.txtDiscInRs = new System.Windows.Forms.TextBox();
            this.txtDiscountBill = new System.Windows.Forms.TextBox();
            this.txtDiscountPer = new System.Windows.Forms.TextBox();
            this.txtExcise = new System.Windows.Forms.TextBox();
            this.txtExcisePer = new System.Windows.Forms.TextBox();
            this.txtExp = new System.Windows.Forms.TextBox();
            this.txtFreight = new System.Windows.Forms.TextBox();
            this.txtGrand = new System.Windows.Forms.TextBox();
            this.txtInvoice = new System.Windows.Forms.TextBox();
            this.txtMfg = new System.Windows.Forms.TextBox();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.txtOldTotal = new System.Windows.Forms.TextBox();
            this.txtOtherDiscAmt = new System.Windows.Forms.TextBox();
            this.txtOtherDiscPer = new System.Windows.Forms.TextBox();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.txtProdRemark1 = new System.Windows.Forms.TextBox();
            this.txtProdRemark2 = new System.Windows.Forms.TextBox();
            this.txtProdRemark3 = new System.Windows.Forms.TextBox();
            this.txtProduct = new System.Windows.Forms.TextBox();
            this.txtProductExcise = new System.Windows.Forms.TextBox();
            this.txtProductTax = new System.Windows.Forms.TextBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.txtRate2 = new System.Windows.Forms.TextBox();
            this.txtReasonOfDelete = new System.Windows.Forms.TextBox();
            this.txtRegTinNo = new System.Windows.Forms.TextBox();
            this.txtRound = new System.Windows.Forms.TextBox();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.txtTableNos = new System.Windows.Forms.TextBox();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.txtTaxPer = new System.Windows.Forms.TextBox();
            this.txtTotalAmount = new System.Windows.Forms.TextBox();
            this.lblInvoiceNo = new System.Windows.Forms.Label();
            this.lblInvoiceDate = new System.Windows.Forms.Label();
            this.lblPayType = new System.Windows.Forms.Label();
            this.lblInTime = new System.Windows.Forms.Label();
            this.lblOutTime = new System.Windows.Forms.Label();
            this.lblStoreSelection = new System.Windows.Forms.Label();
            this.lblCashParty = new System.Windows.Forms.Label();
            this.lblMobile = new System.Windows.Forms.Label();
            this.lblCashAddress = new System.Windows.Forms.Label();
            this.lblRegTinNo = new System.Windows.Forms.Label();
            this.lblTables = new System.Windows.Forms.Label();
            this.lblTable = new System.Windows.Forms.Label();
            this.lblTableNos = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblPack = new System.Windows.Forms.Label();
            this.lblBatchNo = new System.Windows.Forms.Label();
            this.lblMfg = new System.Windows.Forms.Label();
            this.lblExp = new System.Windows.Forms.Label();
            this.lblAvlQty = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblMRP = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.lblRate2 = new System.Windows.Forms.Label();
            this.lblDiscInRs = new System.Windows.Forms.Label();
            this.lblProductTax = new System.Windows.Forms.Label();
            this.lblProductTaxPer = new System.Windows.Forms.Label();
            this.lblTaxOn = new System.Windows.Forms.Label();
            this.lblTaxMrpType = new System.Windows.Forms.Label();
            this.lblProductExcise = new System.Windows.Forms.Label();
            this.lblProductExcisePer = new System.Windows.Forms.Label();
            this.lblExciseOn = new System.Windows.Forms.Label();
            this.lblExciseMRPType = new System.Windows.Forms.Label();
            this.lblProdRemark1 = new System.Windows.Forms.Label();
            this.lblProdRemark2 = new System.Windows.Forms.Label();
            this.lblProdRemark3 = new System.Windows.Forms.Label();
            this.lblStore = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.lblDiscountPer = new System.Windows.Forms.Label();
            this.lblDiscountBill = new System.Windows.Forms.Label();
            this.lblCashDiscPer = new System.Windows.Forms.Label();
            this.lblCashDiscAmt = new System.Windows.Forms.Label();
            this.lblOtherDiscPer = new System.Windows.Forms.Label();
            this.lblOtherDiscAmt = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblFreight = new System.Windows.Forms.Label();
            this.lblCess = new System.Windows.Forms.Label();
            this.lblRound = new System.Windows.Forms.Label();
            this.lblGrand = new System.Windows.Forms.Label();
            this.lblOldTotal = new System.Windows.Forms.Label();
            this.lblCashRecd = new System.Windows.Forms.Label();
            this.lblCashReturn = new System.Windows.Forms.Label();
            this.lblPrintFormat = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // btnClosePnlPrint
            this.btnClosePnlPrint.Name = "btnClosePnlPrint";
            this.btnClosePnlPrint.Text = "Close Pnl Print";
            this.btnClosePnlPrint.Location = new System.Drawing.Point(185, 60);
            this.btnClosePnlPrint.Size = new System.Drawing.Size(130, 26);
            // cbCashParty
            this.cbCashParty.Name = "cbCashParty";
            this.cbCashParty.Location = new System.Drawing.Point(80, 38);
            this.cbCashParty.Size = new System.Drawing.Size(180, 22);
            // cbCategory
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Location = new System.Drawing.Point(0, 18);
            this.cbCategory.Size = new System.Drawing.Size(110, 22);
            // cbCompany
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Location = new System.Drawing.Point(10, 114);
            this.cbCompany.Size = new System.Drawing.Size(110, 22);
            // cbExcise
            this.cbExcise.Name = "cbExcise";
            this.cbExcise.Location = new System.Drawing.Point(730, 416);
            this.cbExcise.Size = new System.Drawing.Size(120, 22);
            // cbExciseMRPType
            this.cbExciseMRPType.Name = "cbExciseMRPType";
            this.cbExciseMRPType.Items.AddRange(new object[] { "Inclusive", "Exclusive" });
            this.cbExciseMRPType.Location = new System.Drawing.Point(657, 158);
            this.cbExciseMRPType.Size = new System.Drawing.Size(85, 22);
            // cbExciseOn
            this.cbExciseOn.Name = "cbExciseOn";
            this.cbExciseOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.cbExciseOn.Location = new System.Drawing.Point(578, 158);
            this.cbExciseOn.Size = new System.Drawing.Size(75, 22);
            // cbFreight
            this.cbFreight.Name = "cbFreight";
            this.cbFreight.Location = new System.Drawing.Point(730, 468);
            this.cbFreight.Size = new System.Drawing.Size(169, 22);
            // cbPayType
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.Items.AddRange(new object[] { "Cash", "Card", "Paytm", "Item 4" });
            this.cbPayType.Location = new System.Drawing.Point(440, 10);
            this.cbPayType.Size = new System.Drawing.Size(80, 22);
            // cbPrintFormat
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.Items.AddRange(new object[] { "Item 1" });
            this.cbPrintFormat.Location = new System.Drawing.Point(105, 12);
            this.cbPrintFormat.Size = new System.Drawing.Size(210, 22);
            // cbProductExcise
            this.cbProductExcise.Name = "cbProductExcise";
            this.cbProductExcise.Location = new System.Drawing.Point(410, 158);
            this.cbProductExcise.Size = new System.Drawing.Size(110, 22);
            // cbProductTax
            this.cbProductTax.Name = "cbProductTax";
            this.cbProductTax.Location = new System.Drawing.Point(74, 158);
            this.cbProductTax.Size = new System.Drawing.Size(110, 22);
            // cbRemark
            this.cbRemark.Name = "cbRemark";
            this.cbRemark.Items.AddRange(new object[] { "Item 1", "Item 2", "Item 3", "Item 4" });
            this.cbRemark.Location = new System.Drawing.Point(846, 114);
            this.cbRemark.Size = new System.Drawing.Size(80, 22);
            // cbStore
            this.cbStore.Name = "cbStore";
            this.cbStore.Location = new System.Drawing.Point(1068, 158);
            this.cbStore.Size = new System.Drawing.Size(112, 22);
            // cbStoreSelection
            this.cbStoreSelection.Name = "cbStoreSelection";
            this.cbStoreSelection.Location = new System.Drawing.Point(906, 10);
            this.cbStoreSelection.Size = new System.Drawing.Size(130, 22);
            // cbTable
            this.cbTable.Name = "cbTable";
            this.cbTable.Location = new System.Drawing.Point(340, 66);
            this.cbTable.Size = new System.Drawing.Size(120, 22);
            // cbTax
            this.cbTax.Name = "cbTax";
            this.cbTax.Location = new System.Drawing.Point(730, 442);
            this.cbTax.Size = new System.Drawing.Size(120, 22);
            // cbTaxMrpType
            this.cbTaxMrpType.Name = "cbTaxMrpType";
            this.cbTaxMrpType.Items.AddRange(new object[] { "Inclusive", "Exclusive" });
            this.cbTaxMrpType.Location = new System.Drawing.Point(321, 158);
            this.cbTaxMrpType.Size = new System.Drawing.Size(85, 22);
            // cbTaxOn
            this.cbTaxOn.Name = "cbTaxOn";
            this.cbTaxOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.cbTaxOn.Location = new System.Drawing.Point(242, 158);
            this.cbTaxOn.Size = new System.Drawing.Size(75, 22);
            // chlTable
            this.chlTable.Name = "chlTable";
            this.chlTable.Location = new System.Drawing.Point(80, 66);
            this.chlTable.Size = new System.Drawing.Size(200, 25);
            // dgv1
            this.dgv1.Name = "dgv1";
            this.dgv1.AllowUserToAddRows = true;
            this.dgv1.Columns.Add("DcSr", "Sr");
            this.dgv1.Columns.Add("DcMake", "Make");
            this.dgv1.Columns.Add("DcItems", "Item");
            this.dgv1.Columns.Add("DcUOM", "UOM");
            this.dgv1.Columns.Add("DcBatchNo", "Batch");
            this.dgv1.Columns.Add("DcMfgDate", "Mfg");
            this.dgv1.Columns.Add("DcExpDate", "Exp");
            this.dgv1.Columns.Add("DcQuantity", "Qty");
            this.dgv1.Columns.Add("DcFree", "Free");
            this.dgv1.Columns.Add("DcDisc", "Disc %");
            this.dgv1.Columns.Add("DcMrp", "MRP");
            this.dgv1.Columns.Add("DcRates", "Rate");
            this.dgv1.Columns.Add("DcAmt", "Amount");
            this.dgv1.Columns.Add("DcTax", "Tax");
            this.dgv1.Columns.Add("DcTaxAmt", "Tax Amt");
            this.dgv1.Columns.Add("DcExcise", "Excise");
            this.dgv1.Columns.Add("DcExciseAmt", "Excise Amt");
            this.dgv1.Columns.Add("DcPrdCode", "Code");
            this.dgv1.Columns.Add("DcRemark1", "Remark 1");
            this.dgv1.Columns.Add("DcRemark2", "Remark 2");
            this.dgv1.Columns.Add("DcOrderNo", "Order No");
            this.dgv1.Columns.Add("DcTaxAmtt", "Tax Amount");
            this.dgv1.Columns.Add("DcExcAmtt", "Excise Amount");
            this.dgv1.Columns.Add("DcNoOfBox", "Box");
            this.dgv1.Columns.Add("DcNoOfCase", "Case");
            this.dgv1.Columns.Add("DcStore", "Store");
            this.dgv1.Columns.Add("DcRate2", "Rate 2");
            this.dgv1.Columns.Add("DcDiscRs", "Disc Rs");
            this.dgv1.Columns.Add("DcEntryType", "Entry Type");
            this.dgv1.Columns.Add("DcBundleType", "Bundle");
            this.dgv1.Columns.Add("DcSerNoReq", "Serial No Reqd");
            this.dgv1.Columns.Add("DcPurRate", "Pur Rate");
            this.dgv1.Columns.Add("DcPurCost", "Pur Cost");
            this.dgv1.Columns.Add("DcPurMfgBy", "Mfg By");
            this.dgv1.Columns.Add("DcFreeQty", "Free Qty");
            this.dgv1.Columns.Add("DcCashDiscAmt", "Cash Disc");
            this.dgv1.Columns.Add("DcOtherDiscAmt", "Other Disc");
            this.dgv1.Columns.Add("DcConversion", "Conversion");
            this.dgv1.Columns.Add("DcCessAmt", "Cess");
            this.dgv1.Columns.Add("DcDisc2", "Disc 2");
            this.dgv1.Columns.Add("DcDisc3", "Disc 3");
            this.dgv1.Columns.Add("DcIncentive", "Incentive");
            this.dgv1.Columns.Add("DcRemark3", "Remark 3");
            this.dgv1.Location = new System.Drawing.Point(10, 186);
            this.dgv1.Size = new System.Drawing.Size(1170, 222);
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
            this.dgvBatchDetails.Location = new System.Drawing.Point(570, 138);
            this.dgvBatchDetails.Size = new System.Drawing.Size(600, 200);
            // dgvExciseDetails
            this.dgvExciseDetails.Name = "dgvExciseDetails";
            this.dgvExciseDetails.AllowUserToAddRows = false;
            this.dgvExciseDetails.Columns.Add("dcExciseDetails0", "Excise");
            this.dgvExciseDetails.Columns.Add("dcExciseDetails1", "Amount");
            this.dgvExciseDetails.Columns.Add("dcExciseDetails2", "Excise Amount");
            this.dgvExciseDetails.Location = new System.Drawing.Point(10, 546);
            this.dgvExciseDetails.Size = new System.Drawing.Size(460, 124);
            // dgvList
            this.dgvList.Name = "dgvList";
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.Location = new System.Drawing.Point(10, 10);
            this.dgvList.Size = new System.Drawing.Size(987, 555);
            // dgvPartyDetails
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.AllowUserToAddRows = false;
            this.dgvPartyDetails.Location = new System.Drawing.Point(0, 0);
            this.dgvPartyDetails.Size = new System.Drawing.Size(700, 250);
            // dgvProductDetails
            this.dgvProductDetails.Name = "dgvProductDetails";
            this.dgvProductDetails.AllowUserToAddRows = false;
            this.dgvProductDetails.Location = new System.Drawing.Point(242, 138);
            this.dgvProductDetails.Size = new System.Drawing.Size(720, 250);
            // dgvTaxDetails
            this.dgvTaxDetails.Name = "dgvTaxDetails";
            this.dgvTaxDetails.AllowUserToAddRows = false;
            this.dgvTaxDetails.Columns.Add("dcTaxDetails0", "Tax");
            this.dgvTaxDetails.Columns.Add("dcTaxDetails1", "Amount");
            this.dgvTaxDetails.Columns.Add("dcTaxDetails2", "Tax Amount");
            this.dgvTaxDetails.Columns.Add("dcTaxDetails3", "Tax %");
            this.dgvTaxDetails.Columns.Add("dcTaxDetails4", "Tax Name");
            this.dgvTaxDetails.Location = new System.Drawing.Point(10, 416);
            this.dgvTaxDetails.Size = new System.Drawing.Size(460, 124);
            // dtpInTime
            this.dtpInTime.Name = "dtpInTime";
            this.dtpInTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpInTime.CustomFormat = "dd/MM/yyyy";
            this.dtpInTime.Location = new System.Drawing.Point(584, 10);
            this.dtpInTime.Size = new System.Drawing.Size(100, 22);
            // dtpInvoiceDate
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpInvoiceDate.CustomFormat = "dd/MM/yyyy";
            this.dtpInvoiceDate.Location = new System.Drawing.Point(272, 10);
            this.dtpInvoiceDate.Size = new System.Drawing.Size(100, 22);
            // dtpOutTime
            this.dtpOutTime.Name = "dtpOutTime";
            this.dtpOutTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOutTime.CustomFormat = "dd/MM/yyyy";
            this.dtpOutTime.Location = new System.Drawing.Point(756, 10);
            this.dtpOutTime.Size = new System.Drawing.Size(100, 22);
            // lblExcise
            this.lblExcise.Name = "lblExcise";
            this.lblExcise.Text = "Excise";
            this.lblExcise.Location = new System.Drawing.Point(672, 419);
            this.lblExcise.Size = new System.Drawing.Size(56, 18);
            // lblPackSize
            this.lblPackSize.Name = "lblPackSize";
            this.lblPackSize.Text = "";
            this.lblPackSize.Location = new System.Drawing.Point(496, 117);
            this.lblPackSize.Size = new System.Drawing.Size(70, 18);
            // lblParty
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            this.lblParty.Location = new System.Drawing.Point(962, 41);
            this.lblParty.Size = new System.Drawing.Size(38, 18);
            // lblProductWithPack
            this.lblProductWithPack.Name = "lblProductWithPack";
            this.lblProductWithPack.Text = "";
            this.lblProductWithPack.Location = new System.Drawing.Point(1046, 13);
            this.lblProductWithPack.Size = new System.Drawing.Size(134, 18);
            // lblReasonOfDeletion
            this.lblReasonOfDeletion.Name = "lblReasonOfDeletion";
            this.lblReasonOfDeletion.Text = "Reason Of Deletion";
            this.lblReasonOfDeletion.Location = new System.Drawing.Point(812, 69);
            this.lblReasonOfDeletion.Size = new System.Drawing.Size(130, 18);
            // panelPrint
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Location = new System.Drawing.Point(400, 250);
            this.panelPrint.Size = new System.Drawing.Size(330, 100);
            // pnlCategory
            this.pnlCategory.Name = "pnlCategory";
            this.pnlCategory.Location = new System.Drawing.Point(124, 96);
            this.pnlCategory.Size = new System.Drawing.Size(114, 42);
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Location = new System.Drawing.Point(480, 62);
            this.pnlLedger.Size = new System.Drawing.Size(700, 250);
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Location = new System.Drawing.Point(860, 140);
            this.tabControl1.Size = new System.Drawing.Size(204, 42);
            // txtAvlQty
            this.txtAvlQty.Name = "txtAvlQty";
            this.txtAvlQty.Location = new System.Drawing.Point(782, 114);
            this.txtAvlQty.Size = new System.Drawing.Size(60, 22);
            // txtBatchNo
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Location = new System.Drawing.Point(570, 114);
            this.txtBatchNo.Size = new System.Drawing.Size(80, 22);
            // txtCashAddress
            this.txtCashAddress.Name = "txtCashAddress";
            this.txtCashAddress.Location = new System.Drawing.Point(500, 38);
            this.txtCashAddress.Size = new System.Drawing.Size(260, 22);
            // txtCashDiscAmt
            this.txtCashDiscAmt.Name = "txtCashDiscAmt";
            this.txtCashDiscAmt.Location = new System.Drawing.Point(570, 520);
            this.txtCashDiscAmt.Size = new System.Drawing.Size(90, 22);
            // txtCashDiscPer
            this.txtCashDiscPer.Name = "txtCashDiscPer";
            this.txtCashDiscPer.Location = new System.Drawing.Point(570, 494);
            this.txtCashDiscPer.Size = new System.Drawing.Size(90, 22);
            // txtCashRecd
            this.txtCashRecd.Name = "txtCashRecd";
            this.txtCashRecd.Location = new System.Drawing.Point(1095, 494);
            this.txtCashRecd.Size = new System.Drawing.Size(85, 22);
            // txtCashReturn
            this.txtCashReturn.Name = "txtCashReturn";
            this.txtCashReturn.Location = new System.Drawing.Point(1095, 520);
            this.txtCashReturn.Size = new System.Drawing.Size(85, 22);
            // txtCess
            this.txtCess.Name = "txtCess";
            this.txtCess.Location = new System.Drawing.Point(903, 494);
            this.txtCess.Size = new System.Drawing.Size(80, 22);
            // txtDiscInRs
            this.txtDiscInRs.Name = "txtDiscInRs";
            this.txtDiscInRs.Location = new System.Drawing.Point(10, 158);
            this.txtDiscInRs.Size = new System.Drawing.Size(60, 22);
            // txtDiscountBill
            this.txtDiscountBill.Name = "txtDiscountBill";
            this.txtDiscountBill.Location = new System.Drawing.Point(570, 468);
            this.txtDiscountBill.Size = new System.Drawing.Size(90, 22);
            // txtDiscountPer
            this.txtDiscountPer.Name = "txtDiscountPer";
            this.txtDiscountPer.Location = new System.Drawing.Point(570, 442);
            this.txtDiscountPer.Size = new System.Drawing.Size(90, 22);
            // txtExcise
            this.txtExcise.Name = "txtExcise";
            this.txtExcise.Location = new System.Drawing.Point(903, 416);
            this.txtExcise.Size = new System.Drawing.Size(80, 22);
            // txtExcisePer
            this.txtExcisePer.Name = "txtExcisePer";
            this.txtExcisePer.Location = new System.Drawing.Point(854, 416);
            this.txtExcisePer.Size = new System.Drawing.Size(45, 22);
            // txtExp
            this.txtExp.Name = "txtExp";
            this.txtExp.Location = new System.Drawing.Point(718, 114);
            this.txtExp.Size = new System.Drawing.Size(60, 22);
            // txtFreight
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Location = new System.Drawing.Point(903, 468);
            this.txtFreight.Size = new System.Drawing.Size(80, 22);
            // txtGrand
            this.txtGrand.Name = "txtGrand";
            this.txtGrand.Location = new System.Drawing.Point(1095, 442);
            this.txtGrand.Size = new System.Drawing.Size(85, 22);
            // txtInvoice
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.Location = new System.Drawing.Point(80, 10);
            this.txtInvoice.Size = new System.Drawing.Size(100, 22);
            // txtMfg
            this.txtMfg.Name = "txtMfg";
            this.txtMfg.Location = new System.Drawing.Point(654, 114);
            this.txtMfg.Size = new System.Drawing.Size(60, 22);
            // txtMobile
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Location = new System.Drawing.Point(322, 38);
            this.txtMobile.Size = new System.Drawing.Size(110, 22);
            // txtMRP
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Location = new System.Drawing.Point(994, 114);
            this.txtMRP.Size = new System.Drawing.Size(60, 22);
            // txtOldTotal
            this.txtOldTotal.Name = "txtOldTotal";
            this.txtOldTotal.Location = new System.Drawing.Point(1095, 468);
            this.txtOldTotal.Size = new System.Drawing.Size(85, 22);
            // txtOtherDiscAmt
            this.txtOtherDiscAmt.Name = "txtOtherDiscAmt";
            this.txtOtherDiscAmt.Location = new System.Drawing.Point(570, 572);
            this.txtOtherDiscAmt.Size = new System.Drawing.Size(90, 22);
            // txtOtherDiscPer
            this.txtOtherDiscPer.Name = "txtOtherDiscPer";
            this.txtOtherDiscPer.Location = new System.Drawing.Point(570, 546);
            this.txtOtherDiscPer.Size = new System.Drawing.Size(90, 22);
            // txtParty
            this.txtParty.Name = "txtParty";
            this.txtParty.Location = new System.Drawing.Point(1002, 38);
            this.txtParty.Size = new System.Drawing.Size(178, 22);
            // txtProdRemark1
            this.txtProdRemark1.Name = "txtProdRemark1";
            this.txtProdRemark1.Location = new System.Drawing.Point(746, 158);
            this.txtProdRemark1.Size = new System.Drawing.Size(110, 22);
            // txtProdRemark2
            this.txtProdRemark2.Name = "txtProdRemark2";
            this.txtProdRemark2.Location = new System.Drawing.Point(860, 158);
            this.txtProdRemark2.Size = new System.Drawing.Size(100, 22);
            // txtProdRemark3
            this.txtProdRemark3.Name = "txtProdRemark3";
            this.txtProdRemark3.Location = new System.Drawing.Point(964, 158);
            this.txtProdRemark3.Size = new System.Drawing.Size(100, 22);
            // txtProduct
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Location = new System.Drawing.Point(242, 114);
            this.txtProduct.Size = new System.Drawing.Size(250, 22);
            // txtProductExcise
            this.txtProductExcise.Name = "txtProductExcise";
            this.txtProductExcise.Location = new System.Drawing.Point(524, 158);
            this.txtProductExcise.Size = new System.Drawing.Size(50, 22);
            // txtProductTax
            this.txtProductTax.Name = "txtProductTax";
            this.txtProductTax.Location = new System.Drawing.Point(188, 158);
            this.txtProductTax.Size = new System.Drawing.Size(50, 22);
            // txtQty
            this.txtQty.Name = "txtQty";
            this.txtQty.Location = new System.Drawing.Point(930, 114);
            this.txtQty.Size = new System.Drawing.Size(60, 22);
            // txtRate
            this.txtRate.Name = "txtRate";
            this.txtRate.Location = new System.Drawing.Point(1058, 114);
            this.txtRate.Size = new System.Drawing.Size(60, 22);
            // txtRate2
            this.txtRate2.Name = "txtRate2";
            this.txtRate2.Location = new System.Drawing.Point(1122, 114);
            this.txtRate2.Size = new System.Drawing.Size(58, 22);
            // txtReasonOfDelete
            this.txtReasonOfDelete.Name = "txtReasonOfDelete";
            this.txtReasonOfDelete.Location = new System.Drawing.Point(944, 66);
            this.txtReasonOfDelete.Size = new System.Drawing.Size(236, 22);
            // txtRegTinNo
            this.txtRegTinNo.Name = "txtRegTinNo";
            this.txtRegTinNo.Location = new System.Drawing.Point(820, 38);
            this.txtRegTinNo.Size = new System.Drawing.Size(130, 22);
            // txtRound
            this.txtRound.Name = "txtRound";
            this.txtRound.Location = new System.Drawing.Point(1095, 416);
            this.txtRound.Size = new System.Drawing.Size(85, 22);
            // txtSno
            this.txtSno.Name = "txtSno";
            this.txtSno.Location = new System.Drawing.Point(184, 10);
            this.txtSno.Size = new System.Drawing.Size(40, 22);
            // txtTableNos
            this.txtTableNos.Name = "txtTableNos";
            this.txtTableNos.Location = new System.Drawing.Point(540, 66);
            this.txtTableNos.Size = new System.Drawing.Size(260, 22);
            // txtTax
            this.txtTax.Name = "txtTax";
            this.txtTax.Location = new System.Drawing.Point(903, 442);
            this.txtTax.Size = new System.Drawing.Size(80, 22);
            // txtTaxPer
            this.txtTaxPer.Name = "txtTaxPer";
            this.txtTaxPer.Location = new System.Drawing.Point(854, 442);
            this.txtTaxPer.Size = new System.Drawing.Size(45, 22);
            // txtTotalAmount
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Location = new System.Drawing.Point(570, 416);
            this.txtTotalAmount.Size = new System.Drawing.Size(90, 22);
            // lblInvoiceNo
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Text = "Invoice No";
            this.lblInvoiceNo.Location = new System.Drawing.Point(10, 13);
            this.lblInvoiceNo.Size = new System.Drawing.Size(68, 18);
            // lblInvoiceDate
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.Text = "Date";
            this.lblInvoiceDate.Location = new System.Drawing.Point(234, 13);
            this.lblInvoiceDate.Size = new System.Drawing.Size(36, 18);
            // lblPayType
            this.lblPayType.Name = "lblPayType";
            this.lblPayType.Text = "Pay Type";
            this.lblPayType.Location = new System.Drawing.Point(382, 13);
            this.lblPayType.Size = new System.Drawing.Size(56, 18);
            // lblInTime
            this.lblInTime.Name = "lblInTime";
            this.lblInTime.Text = "In Time";
            this.lblInTime.Location = new System.Drawing.Point(530, 13);
            this.lblInTime.Size = new System.Drawing.Size(52, 18);
            // lblOutTime
            this.lblOutTime.Name = "lblOutTime";
            this.lblOutTime.Text = "Out Time";
            this.lblOutTime.Location = new System.Drawing.Point(694, 13);
            this.lblOutTime.Size = new System.Drawing.Size(60, 18);
            // lblStoreSelection
            this.lblStoreSelection.Name = "lblStoreSelection";
            this.lblStoreSelection.Text = "Store";
            this.lblStoreSelection.Location = new System.Drawing.Point(866, 13);
            this.lblStoreSelection.Size = new System.Drawing.Size(38, 18);
            // lblCashParty
            this.lblCashParty.Name = "lblCashParty";
            this.lblCashParty.Text = "Customer";
            this.lblCashParty.Location = new System.Drawing.Point(10, 41);
            this.lblCashParty.Size = new System.Drawing.Size(68, 18);
            // lblMobile
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Text = "Mobile";
            this.lblMobile.Location = new System.Drawing.Point(270, 41);
            this.lblMobile.Size = new System.Drawing.Size(50, 18);
            // lblCashAddress
            this.lblCashAddress.Name = "lblCashAddress";
            this.lblCashAddress.Text = "Address";
            this.lblCashAddress.Location = new System.Drawing.Point(442, 41);
            this.lblCashAddress.Size = new System.Drawing.Size(56, 18);
            // lblRegTinNo
            this.lblRegTinNo.Name = "lblRegTinNo";
            this.lblRegTinNo.Text = "Tin No";
            this.lblRegTinNo.Location = new System.Drawing.Point(770, 41);
            this.lblRegTinNo.Size = new System.Drawing.Size(48, 18);
            // lblTables
            this.lblTables.Name = "lblTables";
            this.lblTables.Text = "Tables";
            this.lblTables.Location = new System.Drawing.Point(10, 69);
            this.lblTables.Size = new System.Drawing.Size(68, 18);
            // lblTable
            this.lblTable.Name = "lblTable";
            this.lblTable.Text = "Table";
            this.lblTable.Location = new System.Drawing.Point(290, 69);
            this.lblTable.Size = new System.Drawing.Size(48, 18);
            // lblTableNos
            this.lblTableNos.Name = "lblTableNos";
            this.lblTableNos.Text = "Table Nos";
            this.lblTableNos.Location = new System.Drawing.Point(470, 69);
            this.lblTableNos.Size = new System.Drawing.Size(68, 18);
            // lblCompany
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Text = "Company";
            this.lblCompany.Location = new System.Drawing.Point(10, 96);
            this.lblCompany.Size = new System.Drawing.Size(110, 18);
            // lblCategory
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Text = "Category";
            this.lblCategory.Location = new System.Drawing.Point(0, 0);
            this.lblCategory.Size = new System.Drawing.Size(110, 18);
            // lblProduct
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "Product";
            this.lblProduct.Location = new System.Drawing.Point(242, 96);
            this.lblProduct.Size = new System.Drawing.Size(250, 18);
            // lblPack
            this.lblPack.Name = "lblPack";
            this.lblPack.Text = "Pack";
            this.lblPack.Location = new System.Drawing.Point(496, 96);
            this.lblPack.Size = new System.Drawing.Size(70, 18);
            // lblBatchNo
            this.lblBatchNo.Name = "lblBatchNo";
            this.lblBatchNo.Text = "Batch";
            this.lblBatchNo.Location = new System.Drawing.Point(570, 96);
            this.lblBatchNo.Size = new System.Drawing.Size(80, 18);
            // lblMfg
            this.lblMfg.Name = "lblMfg";
            this.lblMfg.Text = "Mfg";
            this.lblMfg.Location = new System.Drawing.Point(654, 96);
            this.lblMfg.Size = new System.Drawing.Size(60, 18);
            // lblExp
            this.lblExp.Name = "lblExp";
            this.lblExp.Text = "Exp";
            this.lblExp.Location = new System.Drawing.Point(718, 96);
            this.lblExp.Size = new System.Drawing.Size(60, 18);
            // lblAvlQty
            this.lblAvlQty.Name = "lblAvlQty";
            this.lblAvlQty.Text = "Avl Qty";
            this.lblAvlQty.Location = new System.Drawing.Point(782, 96);
            this.lblAvlQty.Size = new System.Drawing.Size(60, 18);
            // lblRemark
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Text = "Remark";
            this.lblRemark.Location = new System.Drawing.Point(846, 96);
            this.lblRemark.Size = new System.Drawing.Size(80, 18);
            // lblQty
            this.lblQty.Name = "lblQty";
            this.lblQty.Text = "Qty";
            this.lblQty.Location = new System.Drawing.Point(930, 96);
            this.lblQty.Size = new System.Drawing.Size(60, 18);
            // lblMRP
            this.lblMRP.Name = "lblMRP";
            this.lblMRP.Text = "MRP";
            this.lblMRP.Location = new System.Drawing.Point(994, 96);
            this.lblMRP.Size = new System.Drawing.Size(60, 18);
            // lblRate
            this.lblRate.Name = "lblRate";
            this.lblRate.Text = "Rate";
            this.lblRate.Location = new System.Drawing.Point(1058, 96);
            this.lblRate.Size = new System.Drawing.Size(60, 18);
            // lblRate2
            this.lblRate2.Name = "lblRate2";
            this.lblRate2.Text = "Rate 2";
            this.lblRate2.Location = new System.Drawing.Point(1122, 96);
            this.lblRate2.Size = new System.Drawing.Size(58, 18);
            // lblDiscInRs
            this.lblDiscInRs.Name = "lblDiscInRs";
            this.lblDiscInRs.Text = "Disc Rs";
            this.lblDiscInRs.Location = new System.Drawing.Point(10, 140);
            this.lblDiscInRs.Size = new System.Drawing.Size(60, 18);
            // lblProductTax
            this.lblProductTax.Name = "lblProductTax";
            this.lblProductTax.Text = "Tax";
            this.lblProductTax.Location = new System.Drawing.Point(74, 140);
            this.lblProductTax.Size = new System.Drawing.Size(110, 18);
            // lblProductTaxPer
            this.lblProductTaxPer.Name = "lblProductTaxPer";
            this.lblProductTaxPer.Text = "Tax %";
            this.lblProductTaxPer.Location = new System.Drawing.Point(188, 140);
            this.lblProductTaxPer.Size = new System.Drawing.Size(50, 18);
            // lblTaxOn
            this.lblTaxOn.Name = "lblTaxOn";
            this.lblTaxOn.Text = "Tax On";
            this.lblTaxOn.Location = new System.Drawing.Point(242, 140);
            this.lblTaxOn.Size = new System.Drawing.Size(75, 18);
            // lblTaxMrpType
            this.lblTaxMrpType.Name = "lblTaxMrpType";
            this.lblTaxMrpType.Text = "Tax Type";
            this.lblTaxMrpType.Location = new System.Drawing.Point(321, 140);
            this.lblTaxMrpType.Size = new System.Drawing.Size(85, 18);
            // lblProductExcise
            this.lblProductExcise.Name = "lblProductExcise";
            this.lblProductExcise.Text = "Excise";
            this.lblProductExcise.Location = new System.Drawing.Point(410, 140);
            this.lblProductExcise.Size = new System.Drawing.Size(110, 18);
            // lblProductExcisePer
            this.lblProductExcisePer.Name = "lblProductExcisePer";
            this.lblProductExcisePer.Text = "Excise %";
            this.lblProductExcisePer.Location = new System.Drawing.Point(524, 140);
            this.lblProductExcisePer.Size = new System.Drawing.Size(50, 18);
            // lblExciseOn
            this.lblExciseOn.Name = "lblExciseOn";
            this.lblExciseOn.Text = "Excise On";
            this.lblExciseOn.Location = new System.Drawing.Point(578, 140);
            this.lblExciseOn.Size = new System.Drawing.Size(75, 18);
            // lblExciseMRPType
            this.lblExciseMRPType.Name = "lblExciseMRPType";
            this.lblExciseMRPType.Text = "Excise Type";
            this.lblExciseMRPType.Location = new System.Drawing.Point(657, 140);
            this.lblExciseMRPType.Size = new System.Drawing.Size(85, 18);
            // lblProdRemark1
            this.lblProdRemark1.Name = "lblProdRemark1";
            this.lblProdRemark1.Text = "Remark 1";
            this.lblProdRemark1.Location = new System.Drawing.Point(746, 140);
            this.lblProdRemark1.Size = new System.Drawing.Size(110, 18);
            // lblProdRemark2
            this.lblProdRemark2.Name = "lblProdRemark2";
            this.lblProdRemark2.Text = "Remark 2";
            this.lblProdRemark2.Location = new System.Drawing.Point(860, 140);
            this.lblProdRemark2.Size = new System.Drawing.Size(100, 18);
            // lblProdRemark3
            this.lblProdRemark3.Name = "lblProdRemark3";
            this.lblProdRemark3.Text = "Remark 3";
            this.lblProdRemark3.Location = new System.Drawing.Point(964, 140);
            this.lblProdRemark3.Size = new System.Drawing.Size(100, 18);
            // lblStore
            this.lblStore.Name = "lblStore";
            this.lblStore.Text = "Store";
            this.lblStore.Location = new System.Drawing.Point(1068, 140);
            this.lblStore.Size = new System.Drawing.Size(112, 18);
            // lblTotalAmount
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Text = "Total Amount";
            this.lblTotalAmount.Location = new System.Drawing.Point(480, 419);
            this.lblTotalAmount.Size = new System.Drawing.Size(88, 18);
            // lblDiscountPer
            this.lblDiscountPer.Name = "lblDiscountPer";
            this.lblDiscountPer.Text = "Disc %";
            this.lblDiscountPer.Location = new System.Drawing.Point(480, 445);
            this.lblDiscountPer.Size = new System.Drawing.Size(88, 18);
            // lblDiscountBill
            this.lblDiscountBill.Name = "lblDiscountBill";
            this.lblDiscountBill.Text = "Discount";
            this.lblDiscountBill.Location = new System.Drawing.Point(480, 471);
            this.lblDiscountBill.Size = new System.Drawing.Size(88, 18);
            // lblCashDiscPer
            this.lblCashDiscPer.Name = "lblCashDiscPer";
            this.lblCashDiscPer.Text = "Cash Disc %";
            this.lblCashDiscPer.Location = new System.Drawing.Point(480, 497);
            this.lblCashDiscPer.Size = new System.Drawing.Size(88, 18);
            // lblCashDiscAmt
            this.lblCashDiscAmt.Name = "lblCashDiscAmt";
            this.lblCashDiscAmt.Text = "Cash Disc";
            this.lblCashDiscAmt.Location = new System.Drawing.Point(480, 523);
            this.lblCashDiscAmt.Size = new System.Drawing.Size(88, 18);
            // lblOtherDiscPer
            this.lblOtherDiscPer.Name = "lblOtherDiscPer";
            this.lblOtherDiscPer.Text = "Other Disc %";
            this.lblOtherDiscPer.Location = new System.Drawing.Point(480, 549);
            this.lblOtherDiscPer.Size = new System.Drawing.Size(88, 18);
            // lblOtherDiscAmt
            this.lblOtherDiscAmt.Name = "lblOtherDiscAmt";
            this.lblOtherDiscAmt.Text = "Other Disc";
            this.lblOtherDiscAmt.Location = new System.Drawing.Point(480, 575);
            this.lblOtherDiscAmt.Size = new System.Drawing.Size(88, 18);
            // lblTax
            this.lblTax.Name = "lblTax";
            this.lblTax.Text = "Tax";
            this.lblTax.Location = new System.Drawing.Point(672, 445);
            this.lblTax.Size = new System.Drawing.Size(56, 18);
            // lblFreight
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Text = "Freight";
            this.lblFreight.Location = new System.Drawing.Point(672, 471);
            this.lblFreight.Size = new System.Drawing.Size(56, 18);
            // lblCess
            this.lblCess.Name = "lblCess";
            this.lblCess.Text = "Cess";
            this.lblCess.Location = new System.Drawing.Point(672, 497);
            this.lblCess.Size = new System.Drawing.Size(56, 18);
            // lblRound
            this.lblRound.Name = "lblRound";
            this.lblRound.Text = "Round Off";
            this.lblRound.Location = new System.Drawing.Point(995, 419);
            this.lblRound.Size = new System.Drawing.Size(96, 18);
            // lblGrand
            this.lblGrand.Name = "lblGrand";
            this.lblGrand.Text = "Grand Total";
            this.lblGrand.Location = new System.Drawing.Point(995, 445);
            this.lblGrand.Size = new System.Drawing.Size(96, 18);
            // lblOldTotal
            this.lblOldTotal.Name = "lblOldTotal";
            this.lblOldTotal.Text = "Old Total";
            this.lblOldTotal.Location = new System.Drawing.Point(995, 471);
            this.lblOldTotal.Size = new System.Drawing.Size(96, 18);
            // lblCashRecd
            this.lblCashRecd.Name = "lblCashRecd";
            this.lblCashRecd.Text = "Cash Recd";
            this.lblCashRecd.Location = new System.Drawing.Point(995, 497);
            this.lblCashRecd.Size = new System.Drawing.Size(96, 18);
            // lblCashReturn
            this.lblCashReturn.Name = "lblCashReturn";
            this.lblCashReturn.Text = "Cash Return";
            this.lblCashReturn.Location = new System.Drawing.Point(995, 523);
            this.lblCashReturn.Size = new System.Drawing.Size(96, 18);
            // lblPrintFormat
            this.lblPrintFormat.Name = "lblPrintFormat";
            this.lblPrintFormat.Text = "Print Format";
            this.lblPrintFormat.Location = new System.Drawing.Point(10, 15);
            this.lblPrintFormat.Size = new System.Drawing.Size(90, 18);
            // panels shown on demand start hidden; each control goes into its container
            this.pnlLedger.Visible = false;
            this.lblReasonOfDeletion.Visible = false;
            this.txtReasonOfDelete.Visible = false;
            this.tabControl1.Visible = false;
            this.dgvProductDetails.Visible = false;
            this.dgvBatchDetails.Visible = false;
            this.panelPrint.Visible = false;
            this.dgvList.Visible = false;
            this.Controls.Add(this.panelPrint);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.pnlLedger);
            this.Controls.Add(this.dgvProductDetails);
            this.Controls.Add(this.dgvBatchDetails);
            this.Controls.Add(this.chlTable);
            this.Controls.Add(this.lblInvoiceNo);
            this.Controls.Add(this.txtInvoice);
            this.Controls.Add(this.txtSno);
            this.Controls.Add(this.lblInvoiceDate);
            this.Controls.Add(this.dtpInvoiceDate);
            this.Controls.Add(this.lblPayType);
            this.Controls.Add(this.cbPayType);
            this.Controls.Add(this.lblInTime);
            this.Controls.Add(this.dtpInTime);
            this.Controls.Add(this.lblOutTime);
            this.Controls.Add(this.dtpOutTime);
            this.Controls.Add(this.lblStoreSelection);
            this.Controls.Add(this.cbStoreSelection);
            this.Controls.Add(this.lblProductWithPack);
            this.Controls.Add(this.lblCashParty);
            this.Controls.Add(this.cbCashParty);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.lblCashAddress);
            this.Controls.Add(this.txtCashAddress);
            this.Controls.Add(this.lblRegTinNo);
            this.Controls.Add(this.txtRegTinNo);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.txtParty);
            this.Controls.Add(this.lblTables);
            this.Controls.Add(this.lblTable);
            this.Controls.Add(this.cbTable);
            this.Controls.Add(this.lblTableNos);
            this.Controls.Add(this.txtTableNos);
            this.Controls.Add(this.lblReasonOfDeletion);
            this.Controls.Add(this.txtReasonOfDelete);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.cbCompany);
            this.Controls.Add(this.pnlCategory);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.txtProduct);
            this.Controls.Add(this.lblPack);
            this.Controls.Add(this.lblPackSize);
            this.Controls.Add(this.lblBatchNo);
            this.Controls.Add(this.txtBatchNo);
            this.Controls.Add(this.lblMfg);
            this.Controls.Add(this.txtMfg);
            this.Controls.Add(this.lblExp);
            this.Controls.Add(this.txtExp);
            this.Controls.Add(this.lblAvlQty);
            this.Controls.Add(this.txtAvlQty);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.cbRemark);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblMRP);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.lblRate);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.lblRate2);
            this.Controls.Add(this.txtRate2);
            this.Controls.Add(this.lblDiscInRs);
            this.Controls.Add(this.txtDiscInRs);
            this.Controls.Add(this.lblProductTax);
            this.Controls.Add(this.cbProductTax);
            this.Controls.Add(this.lblProductTaxPer);
            this.Controls.Add(this.txtProductTax);
            this.Controls.Add(this.lblTaxOn);
            this.Controls.Add(this.cbTaxOn);
            this.Controls.Add(this.lblTaxMrpType);
            this.Controls.Add(this.cbTaxMrpType);
            this.Controls.Add(this.lblProductExcise);
            this.Controls.Add(this.cbProductExcise);
            this.Controls.Add(this.lblProductExcisePer);
            this.Controls.Add(this.txtProductExcise);
            this.Controls.Add(this.lblExciseOn);
            this.Controls.Add(this.cbExciseOn);
            this.Controls.Add(this.lblExciseMRPType);
            this.Controls.Add(this.cbExciseMRPType);
            this.Controls.Add(this.lblProdRemark1);
            this.Controls.Add(this.txtProdRemark1);
            this.Controls.Add(this.lblProdRemark2);
            this.Controls.Add(this.txtProdRemark2);
            this.Controls.Add(this.lblProdRemark3);
            this.Controls.Add(this.txtProdRemark3);
            this.Controls.Add(this.lblStore);
            this.Controls.Add(this.cbStore);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.dgvTaxDetails);
            this.Controls.Add(this.dgvExciseDetails);
            this.Controls.Add(this.lblTotalAmount);
            this.Controls.Add(this.txtTotalAmount);
            this.Controls.Add(this.lblDiscountPer);
            this.Controls.Add(this.txtDiscountPer);
            this.Controls.Add(this.lblDiscountBill);
            this.Controls.Add(this.txtDiscountBill);
            this.Controls.Add(this.lblCashDiscPer);
            this.Controls.Add(this.txtCashDiscPer);
            this.Controls.Add(this.lblCashDiscAmt);
            this.Controls.Add(this.txtCashDiscAmt);
            this.Controls.Add(this.lblOtherDiscPer);
            this.Controls.Add(this.txtOtherDiscPer);
            this.Controls.Add(this.lblOtherDiscAmt);
            this.Controls.Add(this.txtOtherDiscAmt);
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
            this.Controls.Add(this.lblCess);
            this.Controls.Add(this.txtCess);
            this.Controls.Add(this.lblRound);
            this.Controls.Add(this.txtRound);
            this.Controls.Add(this.lblGrand);
            this.Controls.Add(this.txtGrand);
            this.Controls.Add(this.lblOldTotal);
            this.Controls.Add(this.txtOldTotal);
            this.Controls.Add(this.lblCashRecd);
            this.Controls.Add(this.txtCashRecd);
            this.Controls.Add(this.lblCashReturn);
            this.Controls.Add(this.txtCashReturn);
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            this.pnlCategory.Controls.Add(this.lblCategory);
            this.pnlCategory.Controls.Add(this.cbCategory);
            this.panelPrint.Controls.Add(this.lblPrintFormat);
            this.panelPrint.Controls.Add(this.cbPrintFormat);
            this.panelPrint.Controls.Add(this.btnClosePnlPrint);
            // events
            this.txtGrand.KeyDown += this.txtGrand_KeyDown;
            this.dgv1.CellDoubleClick += this.dgv1_CellDoubleClick;
            this.txtCashReturn.KeyDown += this.txtCashReturn_KeyDown;
            this.txtCashRecd.KeyDown += this.txtCashRecd_KeyDown;
            this.txtRound.KeyDown += this.txtRound_KeyDown;
            this.cbCashParty.KeyDown += this.cbCashParty_KeyDown;
            this.txtMobile.KeyDown += this.txtMobile_KeyDown;
            this.txtCashAddress.KeyDown += this.txtCashAddress_KeyDown;
            this.txtRegTinNo.KeyDown += this.txtRegTinNo_KeyDown;
            this.cbCashParty.SelectedIndexChanged += this.cbCashParty_SelectedIndexChanged;
            this.cbCategory.KeyDown += this.cbCategory_KeyDown;
            this.cbRemark.KeyDown += this.cbRemark_KeyDown;
            this.cbPayType.SelectedIndexChanged += this.cbPayType_SelectedIndexChanged;
            this.cbCompany.KeyDown += this.cbCompany_KeyDown;
            this.txtProdRemark2.KeyDown += this.txtProdRemark2_KeyDown;
            this.txtProdRemark3.KeyDown += this.txtProdRemark3_KeyDown;
            this.btnClosePnlPrint.Click += this.btnClosePnlPrint_Click;
            this.cbPrintFormat.KeyDown += this.cbPrintFormat_KeyDown;
            this.cbTable.KeyDown += this.cbTable_KeyDown;
            this.chlTable.Enter += this.chlTable_Enter;
            this.chlTable.Leave += this.chlTable_Leave;
            this.chlTable.KeyPress += this.chlTable_KeyPress;
            this.txtReasonOfDelete.KeyDown += this.txtReasonOfDelete_KeyDown;
            this.dtpInTime.KeyPress += this.dtpInTime_KeyPress;
            this.dtpOutTime.KeyPress += this.dtpOutTime_KeyPress;
            this.txtParty.TextChanged += this.txtParty_TextChanged;
            this.txtParty.Enter += this.txtParty_Enter;
            this.txtParty.KeyDown += this.txtParty_KeyDown;
            this.txtParty.KeyPress += this.txtParty_KeyPress;
            this.txtParty.Leave += this.txtParty_Leave;
            this.dtpInvoiceDate.KeyPress += this.dtpInvoiceDate_KeyPress;
            this.cbPayType.KeyPress += this.cbPayType_KeyPress;
            this.txtProduct.Enter += this.txtProduct_Enter;
            this.txtProduct.KeyDown += this.txtProduct_KeyDown;
            this.txtProduct.KeyPress += this.txtProduct_KeyPress;
            this.txtProduct.Leave += this.txtProduct_Leave;
            this.txtProduct.TextChanged += this.txtProduct_TextChanged;
            this.cbStoreSelection.SelectedIndexChanged += this.cbStoreSelection_SelectedIndexChanged;
            this.dgvPartyDetails.CellDoubleClick += this.dgvPartyDetails_CellDoubleClick;
            this.dgvPartyDetails.CellEnter += this.dgvPartyDetails_CellEnter;
            this.dgvPartyDetails.KeyDown += this.dgvPartyDetails_KeyDown;
            this.dgvPartyDetails.KeyPress += this.dgvPartyDetails_KeyPress;
            this.dgvPartyDetails.RowEnter += this.dgvPartyDetails_RowEnter;
            this.dgvPartyDetails.RowLeave += this.dgvPartyDetails_RowLeave;
            this.dgvProductDetails.CellDoubleClick += this.dgvProductDetails_CellDoubleClick;
            this.dgvProductDetails.KeyDown += this.dgvProductDetails_KeyDown;
            this.dgvProductDetails.KeyPress += this.dgvProductDetails_KeyPress;
            this.dgvProductDetails.Leave += this.dgvProductDetails_Leave;
            this.dgvProductDetails.RowEnter += this.dgvProductDetails_RowEnter;
            this.dgvBatchDetails.KeyPress += this.dgvBatchDetails_KeyPress;
            this.txtQty.KeyDown += this.txtQty_KeyDown;
            this.txtRate.KeyDown += this.txtRate_KeyDown;
            this.dgvList.CellDoubleClick += this.dgvList_CellDoubleClick;
            this.cbTax.SelectedIndexChanged += this.cbTax_SelectedIndexChanged;
            this.txtDiscountPer.KeyDown += this.txtDiscountPer_KeyDown;
            this.txtDiscountBill.KeyDown += this.txtDiscountBill_KeyDown;
            foreach (var t in new[] { this.txtQty, this.txtRate, this.txtDiscountPer, this.txtDiscountBill, this.txtCashRecd })
            {
                t.KeyPress += this.txt_KeyPress;
                t.Leave += this.txt_Leave;
            }
            this.cbExcise.SelectedIndexChanged += this.cbExcise_SelectedIndexChanged;
            this.cbExcise.KeyPress += this.cbExcise_KeyPress;
            this.cbTax.KeyPress += this.cbTax_KeyPress;
            this.Load += this.frmSaleCounterResta_Load;
            // frmSaleCounterResta
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1185, 676);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(65, 3);
            this.KeyPreview = true;
            this.Name = "frmSaleCounterResta";
            this.Text = "Restaurant Billing";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnClosePnlPrint;
        private System.Windows.Forms.ComboBox cbCashParty;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.ComboBox cbExcise;
        private System.Windows.Forms.ComboBox cbExciseMRPType;
        private System.Windows.Forms.ComboBox cbExciseOn;
        private System.Windows.Forms.ComboBox cbFreight;
        private System.Windows.Forms.ComboBox cbPayType;
        private System.Windows.Forms.ComboBox cbPrintFormat;
        private System.Windows.Forms.ComboBox cbProductExcise;
        private System.Windows.Forms.ComboBox cbProductTax;
        private System.Windows.Forms.ComboBox cbRemark;
        private System.Windows.Forms.ComboBox cbStore;
        private System.Windows.Forms.ComboBox cbStoreSelection;
        private System.Windows.Forms.ComboBox cbTable;
        private System.Windows.Forms.ComboBox cbTax;
        private System.Windows.Forms.ComboBox cbTaxMrpType;
        private System.Windows.Forms.ComboBox cbTaxOn;
        private System.Windows.Forms.CheckedListBox chlTable;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridView dgvBatchDetails;
        private System.Windows.Forms.DataGridView dgvExciseDetails;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.DataGridView dgvPartyDetails;
        private System.Windows.Forms.DataGridView dgvProductDetails;
        private System.Windows.Forms.DataGridView dgvTaxDetails;
        private System.Windows.Forms.DateTimePicker dtpInTime;
        private System.Windows.Forms.DateTimePicker dtpInvoiceDate;
        private System.Windows.Forms.DateTimePicker dtpOutTime;
        private System.Windows.Forms.Label lblExcise;
        private System.Windows.Forms.Label lblPackSize;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.Label lblProductWithPack;
        private System.Windows.Forms.Label lblReasonOfDeletion;
        private System.Windows.Forms.Panel panelPrint;
        private System.Windows.Forms.Panel pnlCategory;
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TextBox txtAvlQty;
        private System.Windows.Forms.TextBox txtBatchNo;
        private System.Windows.Forms.TextBox txtCashAddress;
        private System.Windows.Forms.TextBox txtCashDiscAmt;
        private System.Windows.Forms.TextBox txtCashDiscPer;
        private System.Windows.Forms.TextBox txtCashRecd;
        private System.Windows.Forms.TextBox txtCashReturn;
        private System.Windows.Forms.TextBox txtCess;
        private System.Windows.Forms.TextBox txtDiscInRs;
        private System.Windows.Forms.TextBox txtDiscountBill;
        private System.Windows.Forms.TextBox txtDiscountPer;
        private System.Windows.Forms.TextBox txtExcise;
        private System.Windows.Forms.TextBox txtExcisePer;
        private System.Windows.Forms.TextBox txtExp;
        private System.Windows.Forms.TextBox txtFreight;
        private System.Windows.Forms.TextBox txtGrand;
        private System.Windows.Forms.TextBox txtInvoice;
        private System.Windows.Forms.TextBox txtMfg;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.TextBox txtOldTotal;
        private System.Windows.Forms.TextBox txtOtherDiscAmt;
        private System.Windows.Forms.TextBox txtOtherDiscPer;
        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.TextBox txtProdRemark1;
        private System.Windows.Forms.TextBox txtProdRemark2;
        private System.Windows.Forms.TextBox txtProdRemark3;
        private System.Windows.Forms.TextBox txtProduct;
        private System.Windows.Forms.TextBox txtProductExcise;
        private System.Windows.Forms.TextBox txtProductTax;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.TextBox txtRate2;
        private System.Windows.Forms.TextBox txtReasonOfDelete;
        private System.Windows.Forms.TextBox txtRegTinNo;
        private System.Windows.Forms.TextBox txtRound;
        private System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.TextBox txtTableNos;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.TextBox txtTaxPer;
        private System.Windows.Forms.TextBox txtTotalAmount;
        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.Label lblInvoiceDate;
        private System.Windows.Forms.Label lblPayType;
        private System.Windows.Forms.Label lblInTime;
        private System.Windows.Forms.Label lblOutTime;
        private System.Windows.Forms.Label lblStoreSelection;
        private System.Windows.Forms.Label lblCashParty;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.Label lblCashAddress;
        private System.Windows.Forms.Label lblRegTinNo;
        private System.Windows.Forms.Label lblTables;
        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.Label lblTableNos;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblPack;
        private System.Windows.Forms.Label lblBatchNo;
        private System.Windows.Forms.Label lblMfg;
        private System.Windows.Forms.Label lblExp;
        private System.Windows.Forms.Label lblAvlQty;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblMRP;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.Label lblRate2;
        private System.Windows.Forms.Label lblDiscInRs;
        private System.Windows.Forms.Label lblProductTax;
        private System.Windows.Forms.Label lblProductTaxPer;
        private System.Windows.Forms.Label lblTaxOn;
        private System.Windows.Forms.Label lblTaxMrpType;
        private System.Windows.Forms.Label lblProductExcise;
        private System.Windows.Forms.Label lblProductExcisePer;
        private System.Windows.Forms.Label lblExciseOn;
        private System.Windows.Forms.Label lblExciseMRPType;
        private System.Windows.Forms.Label lblProdRemark1;
        private System.Windows.Forms.Label lblProdRemark2;
        private System.Windows.Forms.Label lblProdRemark3;
        private System.Windows.Forms.Label lblStore;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.Label lblDiscountPer;
        private System.Windows.Forms.Label lblDiscountBill;
        private System.Windows.Forms.Label lblCashDiscPer;
        private System.Windows.Forms.Label lblCashDiscAmt;
        private System.Windows.Forms.Label lblOtherDiscPer;
        private System.Windows.Forms.Label lblOtherDiscAmt;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label lblFreight;
        private System.Windows.Forms.Label lblCess;
        private System.Windows.Forms.Label lblRound;
        private System.Windows.Forms.Label lblGrand;
        private System.Windows.Forms.Label lblOldTotal;
        private System.Windows.Forms.Label lblCashRecd;
        private System.Windows.Forms.Label lblCashReturn;
        private System.Windows.Forms.Label lblPrintFormat;
    }
}
