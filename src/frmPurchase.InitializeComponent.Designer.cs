using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        /// <summary>
        /// Layout stays suspended while the later parts finish setting up controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlProduct = new System.Windows.Forms.Panel();
            this.txtQty2 = new System.Windows.Forms.TextBox();
            this.txtProduct = new System.Windows.Forms.TextBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblTradeRate = new System.Windows.Forms.Label();
            this.txtDisc = new System.Windows.Forms.TextBox();
            this.lblDisc = new System.Windows.Forms.Label();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.lblMRP = new System.Windows.Forms.Label();
            this.txtFree = new System.Windows.Forms.TextBox();
            this.lblFree = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblBatch = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblProduct = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtExp = new System.Windows.Forms.TextBox();
            this.lblExp = new System.Windows.Forms.Label();
            this.txtMfg = new System.Windows.Forms.TextBox();
            this.lblMfg = new System.Windows.Forms.Label();
            this.lblPackSize = new System.Windows.Forms.Label();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.pnlParty = new System.Windows.Forms.Panel();
            this.cbSeries = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cbPurcType = new System.Windows.Forms.ComboBox();
            this.cbTaxType = new System.Windows.Forms.ComboBox();
            this.lblTaxType = new System.Windows.Forms.Label();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.rtbPartyDetails = new System.Windows.Forms.RichTextBox();
            this.chbAgOrder = new System.Windows.Forms.CheckBox();
            this.lblPartyAddress = new System.Windows.Forms.Label();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.dtpInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.dtpInwardDate = new System.Windows.Forms.DateTimePicker();
            this.txtInvoiceNo = new System.Windows.Forms.TextBox();
            this.txtInwardNo = new System.Windows.Forms.TextBox();
            this.lblInvoiceNo = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblInvoiceDate = new System.Windows.Forms.Label();
            this.lblInwardDate = new System.Windows.Forms.Label();
            this.lblInwardNo = new System.Windows.Forms.Label();
            this.City = new System.Windows.Forms.Label();
            this.lblPartyName = new System.Windows.Forms.Label();
            this.txtPlace = new System.Windows.Forms.TextBox();
            this.lblPlace = new System.Windows.Forms.Label();
            this.lblSaleRate = new System.Windows.Forms.Label();
            this.cbStore = new System.Windows.Forms.ComboBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.cbMfgBy = new System.Windows.Forms.ComboBox();
            this.lblMfgBy = new System.Windows.Forms.Label();
            this.cbExciseMRPType = new System.Windows.Forms.ComboBox();
            this.cbExciseOn = new System.Windows.Forms.ComboBox();
            this.cbTaxOn = new System.Windows.Forms.ComboBox();
            this.cbTaxMrpType = new System.Windows.Forms.ComboBox();
            this.cbProductExcise = new System.Windows.Forms.ComboBox();
            this.cbProductTax = new System.Windows.Forms.ComboBox();
            this.lblProdRemark = new System.Windows.Forms.Label();
            this.txtProductTax = new System.Windows.Forms.TextBox();
            this.txtProductExcise = new System.Windows.Forms.TextBox();
            this.lblProdExcise = new System.Windows.Forms.Label();
            this.lblProdTax = new System.Windows.Forms.Label();
            this.txtProdRemark2 = new System.Windows.Forms.TextBox();
            this.txtProdRemark1 = new System.Windows.Forms.TextBox();
            this.txtDiscountBill = new System.Windows.Forms.TextBox();
            this.txtDiscountPer = new System.Windows.Forms.TextBox();
            this.txtExcisePer = new System.Windows.Forms.TextBox();
            this.cbExcise = new System.Windows.Forms.ComboBox();
            this.txtExcise = new System.Windows.Forms.TextBox();
            this.cbMisc = new System.Windows.Forms.ComboBox();
            this.cbOther = new System.Windows.Forms.ComboBox();
            this.cbFreight = new System.Windows.Forms.ComboBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.txtRound = new System.Windows.Forms.TextBox();
            this.txtTaxPer = new System.Windows.Forms.TextBox();
            this.cbTax = new System.Windows.Forms.ComboBox();
            this.txtMisc = new System.Windows.Forms.TextBox();
            this.lblExcise = new System.Windows.Forms.Label();
            this.txtFreight = new System.Windows.Forms.TextBox();
            this.txtOther = new System.Windows.Forms.TextBox();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.txtTotalAmount = new System.Windows.Forms.TextBox();
            this.lblFreight = new System.Windows.Forms.Label();
            this.lblMisc = new System.Windows.Forms.Label();
            this.lblRound = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.lblOther = new System.Windows.Forms.Label();
            this.txtGrand = new System.Windows.Forms.TextBox();
            this.lblGrand = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblTcs = new System.Windows.Forms.Label();
            this.txtTaxPerTCS = new System.Windows.Forms.TextBox();
            this.cbTCS = new System.Windows.Forms.ComboBox();
            this.txtTaxTCS = new System.Windows.Forms.TextBox();
            this.txtSaleRate = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.lblProductBarCode = new System.Windows.Forms.Label();
            this.btnOtherCharges = new System.Windows.Forms.Button();
            this.txtCess = new System.Windows.Forms.TextBox();
            this.lblTotalCessOnGST = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblCostWithMarginPer = new System.Windows.Forms.Label();
            this.lblOldTotal = new System.Windows.Forms.Label();
            this.txtOldTotal = new System.Windows.Forms.TextBox();
            this.lblProductWithPack = new System.Windows.Forms.Label();
            this.lblTotalQty = new System.Windows.Forms.Label();
            this.lblTotalLPL = new System.Windows.Forms.Label();
            this.txtTotalQty = new System.Windows.Forms.TextBox();
            this.lblTotalBL = new System.Windows.Forms.Label();
            this.txtTotalLPL = new System.Windows.Forms.TextBox();
            this.lblProfitProduct = new System.Windows.Forms.Label();
            this.txtTotalBL = new System.Windows.Forms.TextBox();
            this.lblMomentFee = new System.Windows.Forms.Label();
            this.btnBillDetails = new System.Windows.Forms.Button();
            this.pnlBillDetails = new System.Windows.Forms.Panel();
            this.txtDueDays = new System.Windows.Forms.TextBox();
            this.lblDueDays = new System.Windows.Forms.Label();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.dtpLRDate = new System.Windows.Forms.DateTimePicker();
            this.dtpChallanDate = new System.Windows.Forms.DateTimePicker();
            this.lblCase = new System.Windows.Forms.Label();
            this.txtCase = new System.Windows.Forms.TextBox();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.dtpOrderDate = new System.Windows.Forms.DateTimePicker();
            this.lblTransporter = new System.Windows.Forms.Label();
            this.txtWayBill = new System.Windows.Forms.TextBox();
            this.lblLRDate = new System.Windows.Forms.Label();
            this.lblChallanNo = new System.Windows.Forms.Label();
            this.lblLRNo = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblWayBill = new System.Windows.Forms.Label();
            this.txtLRNo = new System.Windows.Forms.TextBox();
            this.lblChallanDate = new System.Windows.Forms.Label();
            this.txtChallanNo = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.cbTransporter = new System.Windows.Forms.ComboBox();
            this.lblOrderDate = new System.Windows.Forms.Label();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.dgvExciseDetails = new System.Windows.Forms.DataGridView();
            this.ExcName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTaxDetails = new System.Windows.Forms.DataGridView();
            this.TaxName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxPerDgv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcCessTaxAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlOrder = new System.Windows.Forms.Panel();
            this.dgvOrderDetails = new System.Windows.Forms.DataGridView();
            this.Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pending = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPoBatch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPoMfgDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPoExpDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecFree = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecDisc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecMRP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxPer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxMrpType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExciseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcisePer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExciseOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExciseMrpType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPoPrdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.dgvLastTranDetails = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.lblLedgTin = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.DcSr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcBatch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcMfg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcExp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcQty2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcDeal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcDisc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcMRP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRates = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTaxPer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTaxAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcExcisePer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcExciseAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPrdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemarks1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemarks2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTaxOnAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcExcOnAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcBL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcLPL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcMfgBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcMomentFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTradeRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcVatType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcStore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcFree = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcDiscRs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcQtyInBox = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcSerNoReq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcCashDiscAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcOtherDiscAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcEntryType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcCessAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcDisc2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcDisc3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcEngineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcChesisNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcInsuranceNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPermitNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPermitValidUpto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPollutionCertificateNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcOwnerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcOwnerIdNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcAadharNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcDLNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcOwnerSrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcMeterReading = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcInsuranceValidUpto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcMakeYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcDateOfSale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvProductDetails = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.tabConProdDetails = new System.Windows.Forms.TabControl();
            this.tbPgMain = new System.Windows.Forms.TabPage();
            this.label35 = new System.Windows.Forms.Label();
            this.lblProdRemark2 = new System.Windows.Forms.Label();
            this.lblDaysBalance = new System.Windows.Forms.Label();
            this.txtDaysBalance = new System.Windows.Forms.TextBox();
            this.lblDateOfSale = new System.Windows.Forms.Label();
            this.lblShelfLife = new System.Windows.Forms.Label();
            this.txtShelfLife = new System.Windows.Forms.TextBox();
            this.dtpSaleDateForRepl = new System.Windows.Forms.DateTimePicker();
            this.lblDisc3Per = new System.Windows.Forms.Label();
            this.txtDisc3Per = new System.Windows.Forms.TextBox();
            this.lblDisc2Per = new System.Windows.Forms.Label();
            this.txtDisc2Per = new System.Windows.Forms.TextBox();
            this.lblProdOrderNo = new System.Windows.Forms.Label();
            this.txtProdOrderNo = new System.Windows.Forms.TextBox();
            this.txtTradeRate = new System.Windows.Forms.TextBox();
            this.lblDiscInRs = new System.Windows.Forms.Label();
            this.txtDiscInRs = new System.Windows.Forms.TextBox();
            this.tbPgRemarks = new System.Windows.Forms.TabPage();
            this.cbOwnerName = new System.Windows.Forms.ComboBox();
            this.txtColor = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtMakeYear = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.dtpInsuranceValidUpto = new System.Windows.Forms.DateTimePicker();
            this.txtMeterReading = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtSrNoOfOwner = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtIdNo = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.dtpPermitValidUpto = new System.Windows.Forms.DateTimePicker();
            this.txtDLNo = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtAadharNo = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtPolluCertifNo = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtPermitNo = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtInsuranceNo = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtChesisNo = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtEngineNo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbPgBatchSave = new System.Windows.Forms.TabPage();
            this.label49 = new System.Windows.Forms.Label();
            this.btnUpdateRateDiscForBatch = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.txtMarginVsMrpAfterDisc = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtMarginVsSaleRateAfterDisc = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtMarginVsMrp = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtMarginVsSaleRate = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtSaleDiscPerForBatch = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtSaleRateForBatch = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtPurcCostForBatch = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtPurcRateForBatch = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtMrpForBatch = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.lblPackSizeForBatch = new System.Windows.Forms.Label();
            this.lblBarcodeForBatch = new System.Windows.Forms.Label();
            this.lblProductForBatch = new System.Windows.Forms.Label();
            this.txtBatchNoForBatch = new System.Windows.Forms.TextBox();
            this.pnlChallanToBill = new System.Windows.Forms.Panel();
            this.btnCloseChallanToBill = new System.Windows.Forms.Button();
            this.dgvChallanListForBill = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ChallanNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChallanDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChallanAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOkChallanToBill = new System.Windows.Forms.Button();
            this.lblSelectChallan = new System.Windows.Forms.Label();
            this.dgvSerialNoS = new System.Windows.Forms.DataGridView();
            this.Sr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Prd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlSerial = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.btnOkSerialNoS = new System.Windows.Forms.Button();
            this.btnCloseSerialNoS = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtReSave = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbBatch = new System.Windows.Forms.ComboBox();
            this.pnlDiscounts = new System.Windows.Forms.Panel();
            this.btnCloseDiscountPanel = new System.Windows.Forms.Button();
            this.txtOtherDiscAmt = new System.Windows.Forms.TextBox();
            this.txtCashDiscAmt = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtOtherDiscPer = new System.Windows.Forms.TextBox();
            this.txtCashDiscPer = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.pnlEntryType = new System.Windows.Forms.Panel();
            this.cbEntryType = new System.Windows.Forms.ComboBox();
            this.lblEntryType = new System.Windows.Forms.Label();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.btnClosePnlPrint = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.cbPrintFormat = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.pnlOtherCharges = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.cbTaxOtherCharges = new System.Windows.Forms.ComboBox();
            this.txtOtherCharges = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbOtherCharges = new System.Windows.Forms.ComboBox();
            this.dgvOtherCharges = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcOthLdgCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcOthTaxCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMarginOnSaleRateCost = new System.Windows.Forms.Label();
            this.pnlProduct.SuspendLayout();
            this.pnlParty.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlBillDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExciseDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxDetails)).BeginInit();
            this.pnlOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLastTranDetails)).BeginInit();
            this.pnlLedger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductDetails)).BeginInit();
            this.tabConProdDetails.SuspendLayout();
            this.tbPgMain.SuspendLayout();
            this.tbPgRemarks.SuspendLayout();
            this.tbPgBatchSave.SuspendLayout();
            this.pnlChallanToBill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChallanListForBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSerialNoS)).BeginInit();
            this.pnlSerial.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlDiscounts.SuspendLayout();
            this.pnlEntryType.SuspendLayout();
            this.panelPrint.SuspendLayout();
            this.pnlOtherCharges.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOtherCharges)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlProduct
            // 
            this.pnlProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.pnlProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProduct.Controls.Add(this.txtQty2);
            this.pnlProduct.Controls.Add(this.txtProduct);
            this.pnlProduct.Controls.Add(this.txtAmount);
            this.pnlProduct.Controls.Add(this.lblTradeRate);
            this.pnlProduct.Controls.Add(this.txtDisc);
            this.pnlProduct.Controls.Add(this.lblDisc);
            this.pnlProduct.Controls.Add(this.cbCompany);
            this.pnlProduct.Controls.Add(this.lblCompany);
            this.pnlProduct.Controls.Add(this.txtMRP);
            this.pnlProduct.Controls.Add(this.lblMRP);
            this.pnlProduct.Controls.Add(this.txtFree);
            this.pnlProduct.Controls.Add(this.lblFree);
            this.pnlProduct.Controls.Add(this.txtRate);
            this.pnlProduct.Controls.Add(this.lblRate);
            this.pnlProduct.Controls.Add(this.txtQty);
            this.pnlProduct.Controls.Add(this.lblQty);
            this.pnlProduct.Controls.Add(this.lblBatch);
            this.pnlProduct.Controls.Add(this.label6);
            this.pnlProduct.Controls.Add(this.lblProduct);
            this.pnlProduct.Controls.Add(this.tableLayoutPanel1);
            this.pnlProduct.ForeColor = System.Drawing.Color.Black;
            this.pnlProduct.Location = new System.Drawing.Point(11, 107);
            this.pnlProduct.Name = "pnlProduct";
            this.pnlProduct.Size = new System.Drawing.Size(1076, 58);
            this.pnlProduct.TabIndex = 6;
            // 
            // txtQty2
            // 
            this.txtQty2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQty2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtQty2.ForeColor = System.Drawing.Color.Black;
            this.txtQty2.Location = new System.Drawing.Point(623, 25);
            this.txtQty2.MaxLength = 10;
            this.txtQty2.Name = "txtQty2";
            this.txtQty2.Size = new System.Drawing.Size(58, 23);
            this.txtQty2.TabIndex = 636;
            this.txtQty2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQty2_KeyDown);
            this.txtQty2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty2_KeyPress);
            // 
            // txtProduct
            // 
            this.txtProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProduct.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtProduct.ForeColor = System.Drawing.Color.Black;
            this.txtProduct.Location = new System.Drawing.Point(143, 25);
            this.txtProduct.MaxLength = 80;
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new System.Drawing.Size(279, 23);
            this.txtProduct.TabIndex = 7;
            this.txtProduct.TextChanged += new System.EventHandler(this.txtProduct_TextChanged);
            this.txtProduct.Enter += new System.EventHandler(this.txtProduct_Enter);
            this.txtProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProduct_KeyDown);
            this.txtProduct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProduct_KeyPress);
            this.txtProduct.Leave += new System.EventHandler(this.txtProduct_Leave);
            // 
            // txtAmount
            // 
            this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmount.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtAmount.ForeColor = System.Drawing.Color.Black;
            this.txtAmount.Location = new System.Drawing.Point(988, 25);
            this.txtAmount.MaxLength = 10;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(87, 23);
            this.txtAmount.TabIndex = 635;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTradeRate
            // 
            this.lblTradeRate.AutoSize = true;
            this.lblTradeRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTradeRate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblTradeRate.Location = new System.Drawing.Point(996, 4);
            this.lblTradeRate.Name = "lblTradeRate";
            this.lblTradeRate.Size = new System.Drawing.Size(73, 18);
            this.lblTradeRate.TabIndex = 358;
            this.lblTradeRate.Text = "Amount";
            // 
            // txtDisc
            // 
            this.txtDisc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDisc.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtDisc.ForeColor = System.Drawing.Color.Black;
            this.txtDisc.Location = new System.Drawing.Point(739, 25);
            this.txtDisc.MaxLength = 10;
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Size = new System.Drawing.Size(64, 23);
            this.txtDisc.TabIndex = 13;
            this.txtDisc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDisc_KeyDown);
            this.txtDisc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDisc_KeyPress);
            this.txtDisc.Leave += new System.EventHandler(this.txtDisc_Leave);
            // 
            // lblDisc
            // 
            this.lblDisc.AutoSize = true;
            this.lblDisc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblDisc.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblDisc.Location = new System.Drawing.Point(741, 3);
            this.lblDisc.Name = "lblDisc";
            this.lblDisc.Size = new System.Drawing.Size(65, 18);
            this.lblDisc.TabIndex = 24;
            this.lblDisc.Text = "Disc %";
            // 
            // cbCompany
            // 
            this.cbCompany.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbCompany.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.DropDownWidth = 301;
            this.cbCompany.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCompany.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.cbCompany.ForeColor = System.Drawing.Color.Black;
            this.cbCompany.FormattingEnabled = true;
            this.cbCompany.Location = new System.Drawing.Point(6, 26);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(137, 22);
            this.cbCompany.TabIndex = 6;
            this.cbCompany.Enter += new System.EventHandler(this.cbCompany_Enter);
            this.cbCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbCompany_KeyDown);
            this.cbCompany.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCompany_KeyPress);
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblCompany.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblCompany.Location = new System.Drawing.Point(25, 5);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(85, 18);
            this.lblCompany.TabIndex = 21;
            this.lblCompany.Text = "Company";
            // 
            // txtMRP
            // 
            this.txtMRP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMRP.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtMRP.ForeColor = System.Drawing.Color.Black;
            this.txtMRP.Location = new System.Drawing.Point(803, 25);
            this.txtMRP.MaxLength = 6;
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(93, 23);
            this.txtMRP.TabIndex = 14;
            this.txtMRP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMRP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMRP_KeyDown);
            this.txtMRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMRP_KeyPress);
            this.txtMRP.Leave += new System.EventHandler(this.txtMRP_Leave);
            // 
            // lblMRP
            // 
            this.lblMRP.AutoSize = true;
            this.lblMRP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblMRP.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblMRP.Location = new System.Drawing.Point(817, 3);
            this.lblMRP.Name = "lblMRP";
            this.lblMRP.Size = new System.Drawing.Size(60, 18);
            this.lblMRP.TabIndex = 20;
            this.lblMRP.Text = "M.R.P.";
            // 
            // txtFree
            // 
            this.txtFree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFree.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtFree.ForeColor = System.Drawing.Color.Black;
            this.txtFree.Location = new System.Drawing.Point(681, 25);
            this.txtFree.MaxLength = 10;
            this.txtFree.Name = "txtFree";
            this.txtFree.Size = new System.Drawing.Size(58, 23);
            this.txtFree.TabIndex = 12;
            this.txtFree.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFree_KeyDown);
            this.txtFree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFree_KeyPress);
            this.txtFree.Leave += new System.EventHandler(this.txtFree_Leave);
            // 
            // lblFree
            // 
            this.lblFree.AutoSize = true;
            this.lblFree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblFree.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblFree.Location = new System.Drawing.Point(689, 3);
            this.lblFree.Name = "lblFree";
            this.lblFree.Size = new System.Drawing.Size(44, 18);
            this.lblFree.TabIndex = 17;
            this.lblFree.Text = "Deal";
            // 
            // txtRate
            // 
            this.txtRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtRate.ForeColor = System.Drawing.Color.Black;
            this.txtRate.Location = new System.Drawing.Point(896, 25);
            this.txtRate.MaxLength = 10;
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(92, 23);
            this.txtRate.TabIndex = 15;
            this.txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRate_KeyDown);
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRate_KeyPress);
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblRate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblRate.Location = new System.Drawing.Point(916, 3);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(47, 18);
            this.lblRate.TabIndex = 13;
            this.lblRate.Text = "Rate";
            // 
            // txtQty
            // 
            this.txtQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtQty.ForeColor = System.Drawing.Color.Black;
            this.txtQty.Location = new System.Drawing.Point(546, 25);
            this.txtQty.MaxLength = 10;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(77, 23);
            this.txtQty.TabIndex = 11;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyDown);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtQty.Leave += new System.EventHandler(this.txtQty_Leave);
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblQty.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblQty.Location = new System.Drawing.Point(578, 3);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(79, 18);
            this.lblQty.TabIndex = 6;
            this.lblQty.Text = "Quantity";
            // 
            // lblBatch
            // 
            this.lblBatch.AutoSize = true;
            this.lblBatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblBatch.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblBatch.Location = new System.Drawing.Point(444, 3);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(86, 18);
            this.lblBatch.TabIndex = 4;
            this.lblBatch.Text = "Batch No.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(463, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 13);
            this.label6.TabIndex = 2;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblProduct.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblProduct.Location = new System.Drawing.Point(183, 5);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(167, 18);
            this.lblProduct.TabIndex = 0;
            this.lblProduct.Text = "Product Description";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tableLayoutPanel1.CausesValidation = false;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 142F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 277F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 216F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1075, 56);
            this.tableLayoutPanel1.TabIndex = 634;
            // 
            // txtExp
            // 
            this.txtExp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExp.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtExp.ForeColor = System.Drawing.Color.Black;
            this.txtExp.Location = new System.Drawing.Point(172, 384);
            this.txtExp.MaxLength = 7;
            this.txtExp.Name = "txtExp";
            this.txtExp.Size = new System.Drawing.Size(66, 23);
            this.txtExp.TabIndex = 10;
            this.txtExp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtExp_KeyDown);
            this.txtExp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExp_KeyPress);
            this.txtExp.Leave += new System.EventHandler(this.txtExp_Leave);
            // 
            // lblExp
            // 
            this.lblExp.AutoSize = true;
            this.lblExp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblExp.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblExp.Location = new System.Drawing.Point(125, 387);
            this.lblExp.Name = "lblExp";
            this.lblExp.Size = new System.Drawing.Size(47, 16);
            this.lblExp.TabIndex = 354;
            this.lblExp.Text = "Expiry";
            // 
            // txtMfg
            // 
            this.txtMfg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMfg.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtMfg.ForeColor = System.Drawing.Color.Black;
            this.txtMfg.Location = new System.Drawing.Point(44, 384);
            this.txtMfg.MaxLength = 7;
            this.txtMfg.Name = "txtMfg";
            this.txtMfg.Size = new System.Drawing.Size(76, 23);
            this.txtMfg.TabIndex = 17;
            this.txtMfg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMfg_KeyDown);
            this.txtMfg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMfg_KeyPress);
            this.txtMfg.Leave += new System.EventHandler(this.txtMfg_Leave);
            // 
            // lblMfg
            // 
            this.lblMfg.AutoSize = true;
            this.lblMfg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblMfg.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblMfg.Location = new System.Drawing.Point(7, 386);
            this.lblMfg.Name = "lblMfg";
            this.lblMfg.Size = new System.Drawing.Size(42, 16);
            this.lblMfg.TabIndex = 353;
            this.lblMfg.Text = "Mfg. ";
            // 
            // lblPackSize
            // 
            this.lblPackSize.AutoSize = true;
            this.lblPackSize.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.lblPackSize.Location = new System.Drawing.Point(1095, 147);
            this.lblPackSize.Name = "lblPackSize";
            this.lblPackSize.Size = new System.Drawing.Size(79, 18);
            this.lblPackSize.TabIndex = 357;
            this.lblPackSize.Text = "Pack Size";
            // 
            // txtUnit
            // 
            this.txtUnit.BackColor = System.Drawing.Color.White;
            this.txtUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnit.Enabled = false;
            this.txtUnit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtUnit.ForeColor = System.Drawing.Color.Black;
            this.txtUnit.Location = new System.Drawing.Point(1095, 87);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(69, 23);
            this.txtUnit.TabIndex = 7;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.lblUnit.Location = new System.Drawing.Point(1094, 89);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(37, 18);
            this.lblUnit.TabIndex = 3;
            this.lblUnit.Text = "Unit";
            // 
            // pnlParty
            // 
            this.pnlParty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.pnlParty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlParty.Controls.Add(this.cbSeries);
            this.pnlParty.Controls.Add(this.lblSeries);
            this.pnlParty.Controls.Add(this.cbPurcType);
            this.pnlParty.Controls.Add(this.cbTaxType);
            this.pnlParty.Controls.Add(this.lblTaxType);
            this.pnlParty.Controls.Add(this.txtParty);
            this.pnlParty.Controls.Add(this.rtbPartyDetails);
            this.pnlParty.Controls.Add(this.chbAgOrder);
            this.pnlParty.Controls.Add(this.lblPartyAddress);
            this.pnlParty.Controls.Add(this.txtSno);
            this.pnlParty.Controls.Add(this.dtpInvoiceDate);
            this.pnlParty.Controls.Add(this.dtpInwardDate);
            this.pnlParty.Controls.Add(this.txtInvoiceNo);
            this.pnlParty.Controls.Add(this.txtInwardNo);
            this.pnlParty.Controls.Add(this.lblInvoiceNo);
            this.pnlParty.Controls.Add(this.lblHeader);
            this.pnlParty.Controls.Add(this.lblInvoiceDate);
            this.pnlParty.Controls.Add(this.lblInwardDate);
            this.pnlParty.Controls.Add(this.lblInwardNo);
            this.pnlParty.Controls.Add(this.City);
            this.pnlParty.Controls.Add(this.lblPartyName);
            this.pnlParty.ForeColor = System.Drawing.Color.Black;
            this.pnlParty.Location = new System.Drawing.Point(11, 7);
            this.pnlParty.Name = "pnlParty";
            this.pnlParty.Size = new System.Drawing.Size(1076, 100);
            this.pnlParty.TabIndex = 1;
            this.pnlParty.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlParty_Paint);
            // 
            // cbSeries
            // 
            this.cbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSeries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSeries.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.cbSeries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbSeries.FormattingEnabled = true;
            this.cbSeries.Items.AddRange(new object[] {
            "INVOICE",
            "CHALLAN"});
            this.cbSeries.Location = new System.Drawing.Point(803, 9);
            this.cbSeries.Name = "cbSeries";
            this.cbSeries.Size = new System.Drawing.Size(135, 22);
            this.cbSeries.TabIndex = 3;
            this.cbSeries.SelectedIndexChanged += new System.EventHandler(this.cbSeries_SelectedIndexChanged);
            this.cbSeries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSeries_KeyPress);
            this.cbSeries.Leave += new System.EventHandler(this.cbSeries_Leave);
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.lblSeries.Location = new System.Drawing.Point(733, 9);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(53, 18);
            this.lblSeries.TabIndex = 732;
            this.lblSeries.Text = "Series";
            // 
            // cbPurcType
            // 
            this.cbPurcType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPurcType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPurcType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.cbPurcType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbPurcType.FormattingEnabled = true;
            this.cbPurcType.Items.AddRange(new object[] {
            "INVOICE",
            "CHALLAN"});
            this.cbPurcType.Location = new System.Drawing.Point(73, 12);
            this.cbPurcType.Name = "cbPurcType";
            this.cbPurcType.Size = new System.Drawing.Size(134, 22);
            this.cbPurcType.TabIndex = 1;
            this.cbPurcType.SelectedIndexChanged += new System.EventHandler(this.cbPurcType_SelectedIndexChanged);
            this.cbPurcType.Enter += new System.EventHandler(this.cbPurcType_Enter);
            this.cbPurcType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPurcType_KeyPress);
            this.cbPurcType.Leave += new System.EventHandler(this.cbPurcType_Leave);
            // 
            // cbTaxType
            // 
            this.cbTaxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTaxType.DropDownWidth = 82;
            this.cbTaxType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTaxType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.cbTaxType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbTaxType.FormattingEnabled = true;
            this.cbTaxType.Items.AddRange(new object[] {
            "Local",
            "Central"});
            this.cbTaxType.Location = new System.Drawing.Point(209, 12);
            this.cbTaxType.Name = "cbTaxType";
            this.cbTaxType.Size = new System.Drawing.Size(134, 22);
            this.cbTaxType.TabIndex = 2;
            this.cbTaxType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbTaxType_KeyPress);
            // 
            // lblTaxType
            // 
            this.lblTaxType.AutoSize = true;
            this.lblTaxType.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.lblTaxType.Location = new System.Drawing.Point(0, 13);
            this.lblTaxType.Name = "lblTaxType";
            this.lblTaxType.Size = new System.Drawing.Size(43, 18);
            this.lblTaxType.TabIndex = 369;
            this.lblTaxType.Text = "Type";
            // 
            // txtParty
            // 
            this.txtParty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtParty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtParty.Location = new System.Drawing.Point(73, 37);
            this.txtParty.MaxLength = 80;
            this.txtParty.Name = "txtParty";
            this.txtParty.Size = new System.Drawing.Size(649, 23);
            this.txtParty.TabIndex = 5;
            this.txtParty.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.txtParty.Enter += new System.EventHandler(this.txtParty_Enter);
            this.txtParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParty_KeyDown);
            this.txtParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParty_KeyPress);
            this.txtParty.Leave += new System.EventHandler(this.txtParty_Leave);
            // 
            // rtbPartyDetails
            // 
            this.rtbPartyDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbPartyDetails.Font = new System.Drawing.Font("Verdana", 9F);
            this.rtbPartyDetails.ForeColor = System.Drawing.Color.Black;
            this.rtbPartyDetails.Location = new System.Drawing.Point(73, 62);
            this.rtbPartyDetails.MaxLength = 600;
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.ReadOnly = true;
            this.rtbPartyDetails.Size = new System.Drawing.Size(649, 33);
            this.rtbPartyDetails.TabIndex = 368;
            this.rtbPartyDetails.Text = "";
            // 
            // chbAgOrder
            // 
            this.chbAgOrder.AutoSize = true;
            this.chbAgOrder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbAgOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbAgOrder.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.chbAgOrder.Location = new System.Drawing.Point(942, 9);
            this.chbAgOrder.Name = "chbAgOrder";
            this.chbAgOrder.Size = new System.Drawing.Size(122, 22);
            this.chbAgOrder.TabIndex = 4;
            this.chbAgOrder.Text = "Ag. Pur.Order";
            this.chbAgOrder.UseVisualStyleBackColor = true;
            this.chbAgOrder.CheckedChanged += new System.EventHandler(this.chbAgOrder_CheckedChanged);
            this.chbAgOrder.Enter += new System.EventHandler(this.chbAgOrder_Enter);
            this.chbAgOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbAgOrder_KeyPress);
            this.chbAgOrder.Leave += new System.EventHandler(this.chbAgOrder_Leave);
            // 
            // lblPartyAddress
            // 
            this.lblPartyAddress.AutoSize = true;
            this.lblPartyAddress.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.lblPartyAddress.Location = new System.Drawing.Point(0, 64);
            this.lblPartyAddress.Name = "lblPartyAddress";
            this.lblPartyAddress.Size = new System.Drawing.Size(67, 18);
            this.lblPartyAddress.TabIndex = 104;
            this.lblPartyAddress.Text = "Address";
            // 
            // txtSno
            // 
            this.txtSno.Location = new System.Drawing.Point(225, -6);
            this.txtSno.Name = "txtSno";
            this.txtSno.ReadOnly = true;
            this.txtSno.Size = new System.Drawing.Size(92, 20);
            this.txtSno.TabIndex = 102;
            // 
            // dtpInvoiceDate
            // 
            this.dtpInvoiceDate.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInvoiceDate.Location = new System.Drawing.Point(972, 66);
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.Size = new System.Drawing.Size(100, 23);
            this.dtpInvoiceDate.TabIndex = 11;
            this.dtpInvoiceDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpInvoiceDate_KeyPress);
            this.dtpInvoiceDate.Leave += new System.EventHandler(this.dtpInvoiceDate_Leave);
            // 
            // dtpInwardDate
            // 
            this.dtpInwardDate.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpInwardDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInwardDate.Location = new System.Drawing.Point(972, 36);
            this.dtpInwardDate.Name = "dtpInwardDate";
            this.dtpInwardDate.Size = new System.Drawing.Size(100, 23);
            this.dtpInwardDate.TabIndex = 9;
            this.dtpInwardDate.ValueChanged += new System.EventHandler(this.dtpInwardDate_ValueChanged);
            this.dtpInwardDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpIwardDate_KeyPress);
            this.dtpInwardDate.Leave += new System.EventHandler(this.dtpInwardDate_Leave);
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInvoiceNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtInvoiceNo.ForeColor = System.Drawing.Color.Black;
            this.txtInvoiceNo.Location = new System.Drawing.Point(803, 67);
            this.txtInvoiceNo.MaxLength = 20;
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Size = new System.Drawing.Size(135, 23);
            this.txtInvoiceNo.TabIndex = 10;
            this.txtInvoiceNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInvoiceNo_KeyPress);
            // 
            // txtInwardNo
            // 
            this.txtInwardNo.BackColor = System.Drawing.Color.White;
            this.txtInwardNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInwardNo.Enabled = false;
            this.txtInwardNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtInwardNo.ForeColor = System.Drawing.Color.Black;
            this.txtInwardNo.Location = new System.Drawing.Point(803, 37);
            this.txtInwardNo.Name = "txtInwardNo";
            this.txtInwardNo.Size = new System.Drawing.Size(135, 23);
            this.txtInwardNo.TabIndex = 8;
            // 
            // lblInvoiceNo
            // 
            this.lblInvoiceNo.AutoSize = true;
            this.lblInvoiceNo.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.lblInvoiceNo.Location = new System.Drawing.Point(732, 71);
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Size = new System.Drawing.Size(58, 18);
            this.lblInvoiceNo.TabIndex = 7;
            this.lblInvoiceNo.Text = "Bill No.";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblHeader.Font = new System.Drawing.Font("Book Antiqua", 15.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.lblHeader.ForeColor = System.Drawing.Color.Black;
            this.lblHeader.Location = new System.Drawing.Point(397, -2);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
