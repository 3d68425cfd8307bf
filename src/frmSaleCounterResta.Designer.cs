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
            this.SuspendLayout();
            // btnClosePnlPrint
            this.btnClosePnlPrint.Name = "btnClosePnlPrint";
            this.btnClosePnlPrint.Text = "Close Pnl Print";
            this.btnClosePnlPrint.Location = new System.Drawing.Point(10, 10);
            this.btnClosePnlPrint.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.btnClosePnlPrint);
            // cbCashParty
            this.cbCashParty.Name = "cbCashParty";
            this.cbCashParty.Location = new System.Drawing.Point(10, 38);
            this.cbCashParty.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbCashParty);
            // cbCategory
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Location = new System.Drawing.Point(10, 66);
            this.cbCategory.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbCategory);
            // cbCompany
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Location = new System.Drawing.Point(10, 94);
            this.cbCompany.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbCompany);
            // cbExcise
            this.cbExcise.Name = "cbExcise";
            this.cbExcise.Location = new System.Drawing.Point(10, 122);
            this.cbExcise.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbExcise);
            // cbExciseMRPType
            this.cbExciseMRPType.Name = "cbExciseMRPType";
            this.cbExciseMRPType.Items.AddRange(new object[] { "Inclusive", "Exclusive" });
            this.cbExciseMRPType.Location = new System.Drawing.Point(10, 150);
            this.cbExciseMRPType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbExciseMRPType);
            // cbExciseOn
            this.cbExciseOn.Name = "cbExciseOn";
            this.cbExciseOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.cbExciseOn.Location = new System.Drawing.Point(10, 178);
            this.cbExciseOn.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbExciseOn);
            // cbFreight
            this.cbFreight.Name = "cbFreight";
            this.cbFreight.Location = new System.Drawing.Point(10, 206);
            this.cbFreight.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbFreight);
            // cbPayType
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.Items.AddRange(new object[] { "Cash", "Card", "Paytm", "Item 4" });
            this.cbPayType.Location = new System.Drawing.Point(10, 234);
            this.cbPayType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbPayType);
            // cbPrintFormat
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.Items.AddRange(new object[] { "Item 1" });
            this.cbPrintFormat.Location = new System.Drawing.Point(10, 262);
            this.cbPrintFormat.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbPrintFormat);
            // cbProductExcise
            this.cbProductExcise.Name = "cbProductExcise";
            this.cbProductExcise.Location = new System.Drawing.Point(10, 290);
            this.cbProductExcise.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbProductExcise);
            // cbProductTax
            this.cbProductTax.Name = "cbProductTax";
            this.cbProductTax.Location = new System.Drawing.Point(10, 318);
            this.cbProductTax.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbProductTax);
            // cbRemark
            this.cbRemark.Name = "cbRemark";
            this.cbRemark.Items.AddRange(new object[] { "Item 1", "Item 2", "Item 3", "Item 4" });
            this.cbRemark.Location = new System.Drawing.Point(10, 346);
            this.cbRemark.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbRemark);
            // cbStore
            this.cbStore.Name = "cbStore";
            this.cbStore.Location = new System.Drawing.Point(10, 374);
            this.cbStore.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbStore);
            // cbStoreSelection
            this.cbStoreSelection.Name = "cbStoreSelection";
            this.cbStoreSelection.Location = new System.Drawing.Point(10, 402);
            this.cbStoreSelection.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbStoreSelection);
            // cbTable
            this.cbTable.Name = "cbTable";
            this.cbTable.Location = new System.Drawing.Point(10, 430);
            this.cbTable.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbTable);
            // cbTax
            this.cbTax.Name = "cbTax";
            this.cbTax.Location = new System.Drawing.Point(10, 458);
            this.cbTax.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbTax);
            // cbTaxMrpType
            this.cbTaxMrpType.Name = "cbTaxMrpType";
            this.cbTaxMrpType.Items.AddRange(new object[] { "Inclusive", "Exclusive" });
            this.cbTaxMrpType.Location = new System.Drawing.Point(10, 486);
            this.cbTaxMrpType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbTaxMrpType);
            // cbTaxOn
            this.cbTaxOn.Name = "cbTaxOn";
            this.cbTaxOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.cbTaxOn.Location = new System.Drawing.Point(10, 514);
            this.cbTaxOn.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbTaxOn);
            // chlTable
            this.chlTable.Name = "chlTable";
            this.chlTable.Location = new System.Drawing.Point(10, 542);
            this.chlTable.Size = new System.Drawing.Size(200, 60);
            this.Controls.Add(this.chlTable);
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
            this.dgv1.Location = new System.Drawing.Point(10, 608);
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
            this.dgvBatchDetails.Location = new System.Drawing.Point(640, 10);
            this.dgvBatchDetails.Size = new System.Drawing.Size(620, 150);
            this.Controls.Add(this.dgvBatchDetails);
            // dgvExciseDetails
            this.dgvExciseDetails.Name = "dgvExciseDetails";
            this.dgvExciseDetails.AllowUserToAddRows = false;
            this.dgvExciseDetails.Columns.Add("dcExciseDetails0", "Excise");
            this.dgvExciseDetails.Columns.Add("dcExciseDetails1", "Amount");
            this.dgvExciseDetails.Columns.Add("dcExciseDetails2", "Excise Amount");
            this.dgvExciseDetails.Location = new System.Drawing.Point(640, 166);
            this.dgvExciseDetails.Size = new System.Drawing.Size(620, 150);
            this.Controls.Add(this.dgvExciseDetails);
            // dgvList
            this.dgvList.Name = "dgvList";
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.Location = new System.Drawing.Point(640, 322);
            this.dgvList.Size = new System.Drawing.Size(620, 150);
            this.Controls.Add(this.dgvList);
            // dgvPartyDetails
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.AllowUserToAddRows = false;
            this.dgvPartyDetails.Location = new System.Drawing.Point(640, 478);
            this.dgvPartyDetails.Size = new System.Drawing.Size(620, 150);
            this.Controls.Add(this.dgvPartyDetails);
            // dgvProductDetails
            this.dgvProductDetails.Name = "dgvProductDetails";
            this.dgvProductDetails.AllowUserToAddRows = false;
            this.dgvProductDetails.Location = new System.Drawing.Point(1270, 10);
            this.dgvProductDetails.Size = new System.Drawing.Size(620, 150);
            this.Controls.Add(this.dgvProductDetails);
            // dgvTaxDetails
            this.dgvTaxDetails.Name = "dgvTaxDetails";
            this.dgvTaxDetails.AllowUserToAddRows = false;
            this.dgvTaxDetails.Columns.Add("dcTaxDetails0", "Tax");
            this.dgvTaxDetails.Columns.Add("dcTaxDetails1", "Amount");
            this.dgvTaxDetails.Columns.Add("dcTaxDetails2", "Tax Amount");
            this.dgvTaxDetails.Columns.Add("dcTaxDetails3", "Tax %");
            this.dgvTaxDetails.Columns.Add("dcTaxDetails4", "Tax Name");
            this.dgvTaxDetails.Location = new System.Drawing.Point(1270, 166);
            this.dgvTaxDetails.Size = new System.Drawing.Size(620, 150);
            this.Controls.Add(this.dgvTaxDetails);
            // dtpInTime
            this.dtpInTime.Name = "dtpInTime";
            this.dtpInTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpInTime.CustomFormat = "dd/MM/yyyy";
            this.dtpInTime.Location = new System.Drawing.Point(1270, 322);
            this.dtpInTime.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpInTime);
            // dtpInvoiceDate
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpInvoiceDate.CustomFormat = "dd/MM/yyyy";
            this.dtpInvoiceDate.Location = new System.Drawing.Point(1270, 350);
            this.dtpInvoiceDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpInvoiceDate);
            // dtpOutTime
            this.dtpOutTime.Name = "dtpOutTime";
            this.dtpOutTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOutTime.CustomFormat = "dd/MM/yyyy";
            this.dtpOutTime.Location = new System.Drawing.Point(1270, 378);
            this.dtpOutTime.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpOutTime);
            // lblExcise
            this.lblExcise.Name = "lblExcise";
            this.lblExcise.Text = "Excise";
            this.lblExcise.AutoSize = true;
            this.lblExcise.Location = new System.Drawing.Point(1270, 406);
            this.lblExcise.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblExcise);
            // lblPackSize
            this.lblPackSize.Name = "lblPackSize";
            this.lblPackSize.Text = "Pack Size";
            this.lblPackSize.AutoSize = true;
            this.lblPackSize.Location = new System.Drawing.Point(1270, 434);
            this.lblPackSize.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblPackSize);
            // lblParty
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            this.lblParty.AutoSize = true;
            this.lblParty.Location = new System.Drawing.Point(1270, 462);
            this.lblParty.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblParty);
            // lblProductWithPack
            this.lblProductWithPack.Name = "lblProductWithPack";
            this.lblProductWithPack.Text = "Product With Pack";
            this.lblProductWithPack.AutoSize = true;
            this.lblProductWithPack.Location = new System.Drawing.Point(1270, 490);
            this.lblProductWithPack.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblProductWithPack);
            // lblReasonOfDeletion
            this.lblReasonOfDeletion.Name = "lblReasonOfDeletion";
            this.lblReasonOfDeletion.Text = "Reason Of Deletion";
            this.lblReasonOfDeletion.AutoSize = true;
            this.lblReasonOfDeletion.Location = new System.Drawing.Point(1270, 518);
            this.lblReasonOfDeletion.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblReasonOfDeletion);
            // panelPrint
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Location = new System.Drawing.Point(1270, 546);
            this.panelPrint.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.panelPrint);
            // pnlCategory
            this.pnlCategory.Name = "pnlCategory";
            this.pnlCategory.Location = new System.Drawing.Point(1270, 592);
            this.pnlCategory.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlCategory);
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Location = new System.Drawing.Point(1270, 638);
            this.pnlLedger.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlLedger);
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Location = new System.Drawing.Point(1270, 684);
            this.tabControl1.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.tabControl1);
            // txtAvlQty
            this.txtAvlQty.Name = "txtAvlQty";
            this.txtAvlQty.Location = new System.Drawing.Point(1270, 730);
            this.txtAvlQty.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtAvlQty);
            // txtBatchNo
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Location = new System.Drawing.Point(1450, 10);
            this.txtBatchNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtBatchNo);
            // txtCashAddress
            this.txtCashAddress.Name = "txtCashAddress";
            this.txtCashAddress.Location = new System.Drawing.Point(1450, 38);
            this.txtCashAddress.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtCashAddress);
            // txtCashDiscAmt
            this.txtCashDiscAmt.Name = "txtCashDiscAmt";
            this.txtCashDiscAmt.Location = new System.Drawing.Point(1450, 66);
            this.txtCashDiscAmt.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtCashDiscAmt);
            // txtCashDiscPer
            this.txtCashDiscPer.Name = "txtCashDiscPer";
            this.txtCashDiscPer.Location = new System.Drawing.Point(1450, 94);
            this.txtCashDiscPer.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtCashDiscPer);
            // txtCashRecd
            this.txtCashRecd.Name = "txtCashRecd";
            this.txtCashRecd.Location = new System.Drawing.Point(1450, 122);
            this.txtCashRecd.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtCashRecd);
            // txtCashReturn
            this.txtCashReturn.Name = "txtCashReturn";
            this.txtCashReturn.Location = new System.Drawing.Point(1450, 150);
            this.txtCashReturn.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtCashReturn);
            // txtCess
            this.txtCess.Name = "txtCess";
            this.txtCess.Location = new System.Drawing.Point(1450, 178);
            this.txtCess.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtCess);
            // txtDiscInRs
            this.txtDiscInRs.Name = "txtDiscInRs";
            this.txtDiscInRs.Location = new System.Drawing.Point(1450, 206);
            this.txtDiscInRs.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtDiscInRs);
            // txtDiscountBill
            this.txtDiscountBill.Name = "txtDiscountBill";
            this.txtDiscountBill.Location = new System.Drawing.Point(1450, 234);
            this.txtDiscountBill.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtDiscountBill);
            // txtDiscountPer
            this.txtDiscountPer.Name = "txtDiscountPer";
            this.txtDiscountPer.Location = new System.Drawing.Point(1450, 262);
            this.txtDiscountPer.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtDiscountPer);
            // txtExcise
            this.txtExcise.Name = "txtExcise";
            this.txtExcise.Location = new System.Drawing.Point(1450, 290);
            this.txtExcise.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtExcise);
            // txtExcisePer
            this.txtExcisePer.Name = "txtExcisePer";
            this.txtExcisePer.Location = new System.Drawing.Point(1450, 318);
            this.txtExcisePer.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtExcisePer);
            // txtExp
            this.txtExp.Name = "txtExp";
            this.txtExp.Location = new System.Drawing.Point(1450, 346);
            this.txtExp.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtExp);
            // txtFreight
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Location = new System.Drawing.Point(1450, 374);
            this.txtFreight.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtFreight);
            // txtGrand
            this.txtGrand.Name = "txtGrand";
            this.txtGrand.Location = new System.Drawing.Point(1450, 402);
            this.txtGrand.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtGrand);
            // txtInvoice
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.Location = new System.Drawing.Point(1450, 430);
            this.txtInvoice.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtInvoice);
            // txtMfg
            this.txtMfg.Name = "txtMfg";
            this.txtMfg.Location = new System.Drawing.Point(1450, 458);
            this.txtMfg.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtMfg);
            // txtMobile
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Location = new System.Drawing.Point(1450, 486);
            this.txtMobile.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtMobile);
            // txtMRP
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Location = new System.Drawing.Point(1450, 514);
            this.txtMRP.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtMRP);
            // txtOldTotal
            this.txtOldTotal.Name = "txtOldTotal";
            this.txtOldTotal.Location = new System.Drawing.Point(1450, 542);
            this.txtOldTotal.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtOldTotal);
            // txtOtherDiscAmt
            this.txtOtherDiscAmt.Name = "txtOtherDiscAmt";
            this.txtOtherDiscAmt.Location = new System.Drawing.Point(1450, 570);
            this.txtOtherDiscAmt.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtOtherDiscAmt);
            // txtOtherDiscPer
            this.txtOtherDiscPer.Name = "txtOtherDiscPer";
            this.txtOtherDiscPer.Location = new System.Drawing.Point(1450, 598);
            this.txtOtherDiscPer.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtOtherDiscPer);
            // txtParty
            this.txtParty.Name = "txtParty";
            this.txtParty.Location = new System.Drawing.Point(1450, 626);
            this.txtParty.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtParty);
            // txtProdRemark1
            this.txtProdRemark1.Name = "txtProdRemark1";
            this.txtProdRemark1.Location = new System.Drawing.Point(1450, 654);
            this.txtProdRemark1.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtProdRemark1);
            // txtProdRemark2
            this.txtProdRemark2.Name = "txtProdRemark2";
            this.txtProdRemark2.Location = new System.Drawing.Point(1450, 682);
            this.txtProdRemark2.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtProdRemark2);
            // txtProdRemark3
            this.txtProdRemark3.Name = "txtProdRemark3";
            this.txtProdRemark3.Location = new System.Drawing.Point(1450, 710);
            this.txtProdRemark3.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtProdRemark3);
            // txtProduct
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Location = new System.Drawing.Point(1450, 738);
            this.txtProduct.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtProduct);
            // txtProductExcise
            this.txtProductExcise.Name = "txtProductExcise";
            this.txtProductExcise.Location = new System.Drawing.Point(1630, 10);
            this.txtProductExcise.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtProductExcise);
            // txtProductTax
            this.txtProductTax.Name = "txtProductTax";
            this.txtProductTax.Location = new System.Drawing.Point(1630, 38);
            this.txtProductTax.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtProductTax);
            // txtQty
            this.txtQty.Name = "txtQty";
            this.txtQty.Location = new System.Drawing.Point(1630, 66);
            this.txtQty.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtQty);
            // txtRate
            this.txtRate.Name = "txtRate";
            this.txtRate.Location = new System.Drawing.Point(1630, 94);
            this.txtRate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtRate);
            // txtRate2
            this.txtRate2.Name = "txtRate2";
            this.txtRate2.Location = new System.Drawing.Point(1630, 122);
            this.txtRate2.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtRate2);
            // txtReasonOfDelete
            this.txtReasonOfDelete.Name = "txtReasonOfDelete";
            this.txtReasonOfDelete.Location = new System.Drawing.Point(1630, 150);
            this.txtReasonOfDelete.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtReasonOfDelete);
            // txtRegTinNo
            this.txtRegTinNo.Name = "txtRegTinNo";
            this.txtRegTinNo.Location = new System.Drawing.Point(1630, 178);
            this.txtRegTinNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtRegTinNo);
            // txtRound
            this.txtRound.Name = "txtRound";
            this.txtRound.Location = new System.Drawing.Point(1630, 206);
            this.txtRound.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtRound);
            // txtSno
            this.txtSno.Name = "txtSno";
            this.txtSno.Location = new System.Drawing.Point(1630, 234);
            this.txtSno.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtSno);
            // txtTableNos
            this.txtTableNos.Name = "txtTableNos";
            this.txtTableNos.Location = new System.Drawing.Point(1630, 262);
            this.txtTableNos.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTableNos);
            // txtTax
            this.txtTax.Name = "txtTax";
            this.txtTax.Location = new System.Drawing.Point(1630, 290);
            this.txtTax.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTax);
            // txtTaxPer
            this.txtTaxPer.Name = "txtTaxPer";
            this.txtTaxPer.Location = new System.Drawing.Point(1630, 318);
            this.txtTaxPer.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTaxPer);
            // txtTotalAmount
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Location = new System.Drawing.Point(1630, 346);
            this.txtTotalAmount.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTotalAmount);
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
            this.ClientSize = new System.Drawing.Size(1200, 780);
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
    }
}
