namespace DRATAVIO
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Security.Principal;
    using System.Windows.Forms;

    public partial class MDIParent1 : Form
    {
        /// <summary>
        /// Builds the menu tree, toolbars and panels; layout is suspended until every control is
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MDIParent1));
            this.menuStrip = new MenuStrip();
            this.adminToolStripMenuItem = new ToolStripMenuItem();
            this.changeCompanyToolStripMenuItem = new ToolStripMenuItem();
            this.changeFinYearToolStripMenuItem = new ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new ToolStripMenuItem();
            this.usersToolStripMenuItem = new ToolStripMenuItem();
            this.userRightsToolStripMenuItem = new ToolStripMenuItem();
            this.seriesToolStripMenuItem = new ToolStripMenuItem();
            this.backupToolStripMenuItem = new ToolStripMenuItem();
            this.restoreToolStripMenuItem = new ToolStripMenuItem();
            this.settingsToolStripMenuItem = new ToolStripMenuItem();
            this.mainCompanyToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.masterToolStripMenuItem = new ToolStripMenuItem();
            this.listToolStripMenuItem = new ToolStripMenuItem();
            this.genericToolStripMenuItem = new ToolStripMenuItem();
            this.companyToolStripMenuItem = new ToolStripMenuItem();
            this.companyMfgToolStripMenuItem = new ToolStripMenuItem();
            this.divisionMktToolStripMenuItem = new ToolStripMenuItem();
            this.categoryToolStripMenuItem = new ToolStripMenuItem();
            this.unitToolStripMenuItem = new ToolStripMenuItem();
            this.productTypeToolStripMenuItem = new ToolStripMenuItem();
            this.productModeToolStripMenuItem = new ToolStripMenuItem();
            this.countryToolStripMenuItem = new ToolStripMenuItem();
            this.stateToolStripMenuItem = new ToolStripMenuItem();
            this.districtToolStripMenuItem = new ToolStripMenuItem();
            this.placeToolStripMenuItem = new ToolStripMenuItem();
            this.bankListToolStripMenuItem = new ToolStripMenuItem();
            this.transporterToolStripMenuItem = new ToolStripMenuItem();
            this.storeToolStripMenuItem = new ToolStripMenuItem();
            this.doctorToolStripMenuItem = new ToolStripMenuItem();
            this.routeToolStripMenuItem = new ToolStripMenuItem();
            this.areaToolStripMenuItem = new ToolStripMenuItem();
            this.consigneeToolStripMenuItem = new ToolStripMenuItem();
            this.phoneDirectoryToolStripMenuItem = new ToolStripMenuItem();
            this.voucherEntryTypesToolStripMenuItem = new ToolStripMenuItem();
            this.hSNCodeToolStripMenuItem = new ToolStripMenuItem();
            this.vehicleTypesToolStripMenuItem = new ToolStripMenuItem();
            this.retailCustomersToolStripMenuItem = new ToolStripMenuItem();
            this.modeOfTransportToolStripMenuItem = new ToolStripMenuItem();
            this.productGeneralToolStripMenuItem = new ToolStripMenuItem();
            this.productToolStripMenuItem = new ToolStripMenuItem();
            this.openingStockToolStripMenuItem = new ToolStripMenuItem();
            this.acGroupToolStripMenuItem = new ToolStripMenuItem();
            this.ledgerToolStripMenuItem = new ToolStripMenuItem();
            this.openingLedgerToolStripMenuItem = new ToolStripMenuItem();
            this.rateMasterToolStripMenuItem = new ToolStripMenuItem();
            this.partyWiseRateToolStripMenuItem = new ToolStripMenuItem();
            this.productWiseRateToolStripMenuItem = new ToolStripMenuItem();
            this.dateWiseRateToolStripMenuItem = new ToolStripMenuItem();
            this.categoryWiseToolStripMenuItem = new ToolStripMenuItem();
            this.partyWiseTypeWiseToolStripMenuItem = new ToolStripMenuItem();
            this.taxHeadToolStripMenuItem = new ToolStripMenuItem();
            this.exciseToolStripMenuItem = new ToolStripMenuItem();
            this.vatCstToolStripMenuItem = new ToolStripMenuItem();
            this.bundleProductsToolStripMenuItem = new ToolStripMenuItem();
            this.stationWiseRatesToolStripMenuItem = new ToolStripMenuItem();
            this.reportAllInOneMasterToolStripMenuItem1 = new ToolStripMenuItem();
            this.transactionsToolStripMenuItem = new ToolStripMenuItem();
            this.saleToolStripMenuItem = new ToolStripMenuItem();
            this.purchaseToolStripMenuItem = new ToolStripMenuItem();
            this.saleOrderToolStripMenuItem = new ToolStripMenuItem();
            this.purchaseOrderToolStripMenuItem = new ToolStripMenuItem();
            this.saleReturnToolStripMenuItem = new ToolStripMenuItem();
            this.againstSaleToolStripMenuItem = new ToolStripMenuItem();
            this.manualToolStripMenuItem1 = new ToolStripMenuItem();
            this.purchaseReturnToolStripMenuItem = new ToolStripMenuItem();
            this.againstReceivingToolStripMenuItem = new ToolStripMenuItem();
            this.manualToolStripMenuItem = new ToolStripMenuItem();
            this.stockIssueToolStripMenuItem = new ToolStripMenuItem();
            this.stockReceiveToolStripMenuItem = new ToolStripMenuItem();
            this.quotationToolStripMenuItem = new ToolStripMenuItem();
            this.saleToolStripMenuItem1 = new ToolStripMenuItem();
            this.purchaseToolStripMenuItem2 = new ToolStripMenuItem();
            this.replacementToolStripMenuItem = new ToolStripMenuItem();
            this.receiveToolStripMenuItem = new ToolStripMenuItem();
            this.issueToolStripMenuItem = new ToolStripMenuItem();
            this.receiveFromDealerToolStripMenuItem = new ToolStripMenuItem();
            this.issueToCustomerToolStripMenuItem = new ToolStripMenuItem();
            this.performaInvoiceToolStripMenuItem = new ToolStripMenuItem();
            this.reportsToolStripMenuItem1 = new ToolStripMenuItem();
            this.productConversionToolStripMenuItem = new ToolStripMenuItem();
            this.manufacturingToolStripMenuItem = new ToolStripMenuItem();
            this.jobCardToolStripMenuItem = new ToolStripMenuItem();
            this.jobCardApprovalIssueToolStripMenuItem = new ToolStripMenuItem();
            this.returnAgainstIssueToolStripMenuItem = new ToolStripMenuItem();
            this.formulaToolStripMenuItem = new ToolStripMenuItem();
            this.finishGoodsTransferToolStripMenuItem = new ToolStripMenuItem();
            this.oneToManyProductsTransferToolStripMenuItem = new ToolStripMenuItem();
            this.reportsToolStripMenuItem2 = new ToolStripMenuItem();
            this.orderStatusToolStripMenuItem = new ToolStripMenuItem();
            this.pendingJobAgOrderToolStripMenuItem = new ToolStripMenuItem();
            this.jobInProcessToolStripMenuItem = new ToolStripMenuItem();
            this.finishGoodsTransferRegisterToolStripMenuItem = new ToolStripMenuItem();
            this.mfgConversionToolStripMenuItem = new ToolStripMenuItem();
            this.transportToolStripMenuItem = new ToolStripMenuItem();
            this.bookingEntryToolStripMenuItem = new ToolStripMenuItem();
            this.gREntryToolStripMenuItem = new ToolStripMenuItem();
            this.gRDocketDeleveryStatusToolStripMenuItem = new ToolStripMenuItem();
            this.selfBookingToolStripMenuItem = new ToolStripMenuItem();
            this.recievedForDeleveryToolStripMenuItem = new ToolStripMenuItem();
            this.GrEntryByOtherTpttoolStripMenuItem1 = new ToolStripMenuItem();
            this.billingToolStripMenuItem = new ToolStripMenuItem();
            this.billingReceivedDocketToolStripMenuItem = new ToolStripMenuItem();
            this.coveringLetterToolStripMenuItem = new ToolStripMenuItem();
            this.supplementryBillToolStripMenuItem = new ToolStripMenuItem();
            this.uploadDocumentsToolStripMenuItem = new ToolStripMenuItem();
            this.challanToolStripMenuItem1 = new ToolStripMenuItem();
            this.issueToolStripMenuItem1 = new ToolStripMenuItem();
            this.receiveToolStripMenuItem1 = new ToolStripMenuItem();
            this.deleveryStatusToolStripMenuItem = new ToolStripMenuItem();
            this.challanCommissionDetailsToolStripMenuItem = new ToolStripMenuItem();
            this.issueToThirdPartyRecdToolStripMenuItem = new ToolStripMenuItem();
            this.challanCommissionDetailsThirdPartyToolStripMenuItem = new ToolStripMenuItem();
            this.issueToBranchToolStripMenuItem = new ToolStripMenuItem();
            this.ownVehicleToolStripMenuItem = new ToolStripMenuItem();
            this.bookingToolStripMenuItem = new ToolStripMenuItem();
            this.otherExpensesToolStripMenuItem = new ToolStripMenuItem();
            this.billingToolStripMenuItem2 = new ToolStripMenuItem();
            this.purchaseGeneralToolStripMenuItem = new ToolStripMenuItem();
            this.tripManagementToolStripMenuItem = new ToolStripMenuItem();
            this.loaderMachineBillingToolStripMenuItem = new ToolStripMenuItem();
            this.gRTrackingStatusToolStripMenuItem = new ToolStripMenuItem();
            this.quotationToolStripMenuItem1 = new ToolStripMenuItem();
            this.reportsToolStripMenuItem3 = new ToolStripMenuItem();
            this.bookingRegisterToolStripMenuItem1 = new ToolStripMenuItem();
            this.showDocumentsToolStripMenuItem1 = new ToolStripMenuItem();
            this.bookingReportSettingToolStripMenuItem1 = new ToolStripMenuItem();
            this.brokerWiseBookingsToolStripMenuItem = new ToolStripMenuItem();
            this.vasuliRegisterToolStripMenuItem = new ToolStripMenuItem();
            this.vehicleBookingRegisterToolStripMenuItem = new ToolStripMenuItem();
            this.reportALLINONEToolStripMenuItem = new ToolStripMenuItem();
            this.deliveryRegisterToolStripMenuItem = new ToolStripMenuItem();
            this.gRLRRegisterToolStripMenuItem = new ToolStripMenuItem();
            this.purchaseRegisterGeneralToolStripMenuItem = new ToolStripMenuItem();
            this.tripRegisterOwnVehicleToolStripMenuItem = new ToolStripMenuItem();
            this.gRReceiptToolStripMenuItem = new ToolStripMenuItem();
            this.purchaseToolStripMenuItem3 = new ToolStripMenuItem();
            this.aCcToolStripMenuItem = new ToolStripMenuItem();
            this.receiptToolStripMenuItem = new ToolStripMenuItem();
            this.paymentToolStripMenuItem = new ToolStripMenuItem();
            this.contraToolStripMenuItem = new ToolStripMenuItem();
            this.journalToolStripMenuItem = new ToolStripMenuItem();
            this.journalToolStripMenuItem1 = new ToolStripMenuItem();
            this.journalGSTInwardToolStripMenuItem = new ToolStripMenuItem();
            this.journalTaxAdjustmentToolStripMenuItem = new ToolStripMenuItem();
            this.debitNoteToolStripMenuItem = new ToolStripMenuItem();
            this.creditNoteToolStripMenuItem = new ToolStripMenuItem();
            this.billWiseReceiptToolStripMenuItem = new ToolStripMenuItem();
            this.singleEntrySystemToolStripMenuItem = new ToolStripMenuItem();
            this.reportsALLINONEToolStripMenuItem = new ToolStripMenuItem();
            this.chequeDishonoredToolStripMenuItem = new ToolStripMenuItem();
            this.reportsToolStripMenuItem = new ToolStripMenuItem();
            this.stockReportsToolStripMenuItem = new ToolStripMenuItem();
            this.productLedgerToolStripMenuItem = new ToolStripMenuItem();
            this.stockInHandToolStripMenuItem = new ToolStripMenuItem();
            this.stockInHandScrapToolStripMenuItem = new ToolStripMenuItem();
            this.stockValuationToolStripMenuItem = new ToolStripMenuItem();
            this.genericWiseStockToolStripMenuItem = new ToolStripMenuItem();
            this.categoryWiseStockToolStripMenuItem = new ToolStripMenuItem();
            this.productModeWiseStockToolStripMenuItem = new ToolStripMenuItem();
            this.productTypeWiseStockToolStripMenuItem = new ToolStripMenuItem();
            this.minQtyLevelToolStripMenuItem = new ToolStripMenuItem();
            this.transferReportToolStripMenuItem = new ToolStripMenuItem();
            this.challanWisePurcSaleToolStripMenuItem = new ToolStripMenuItem();
            this.nearExpiryReportToolStripMenuItem = new ToolStripMenuItem();
            this.stockInHandDateToolStripMenuItem = new ToolStripMenuItem();
            this.purchaseToolStripMenuItem1 = new ToolStripMenuItem();
            this.dateWisePurchaseToolStripMenuItem = new ToolStripMenuItem();
            this.partyWisePurchaseToolStripMenuItem = new ToolStripMenuItem();
            this.productWisePurcRatesToolStripMenuItem = new ToolStripMenuItem();
            this.companyWisePurchaseToolStripMenuItem = new ToolStripMenuItem();
            this.bLLPLToolStripMenuItem = new ToolStripMenuItem();
            this.cODReportToolStripMenuItem = new ToolStripMenuItem();
            this.roadPermitRegisterToolStripMenuItem = new ToolStripMenuItem();
            this.productPartyWisePurchaseToolStripMenuItem = new ToolStripMenuItem();
            this.batchNoWisePurchaseToolStripMenuItem = new ToolStripMenuItem();
            this.dateWisePurchaseWithDetailsToolStripMenuItem = new ToolStripMenuItem();
            this.salesToolStripMenuItem = new ToolStripMenuItem();
            this.dateWiseSaleToolStripMenuItem = new ToolStripMenuItem();
            this.partyWiseSaleToolStripMenuItem = new ToolStripMenuItem();
            this.mRWiseSaleToolStripMenuItem = new ToolStripMenuItem();
            this.interestBillWiseToolStripMenuItem = new ToolStripMenuItem();
            this.companyToolStripMenuItem1 = new ToolStripMenuItem();
            this.challanPartyProductDetailsToolStripMenuItem = new ToolStripMenuItem();
            this.companyPartyProductWiseSaleToolStripMenuItem = new ToolStripMenuItem();
            this.batchNoWiseSaleToolStripMenuItem = new ToolStripMenuItem();
            this.categoryProductBillWiseSaleToolStripMenuItem = new ToolStripMenuItem();
            this.dateWiseSaleExciseDetailsMFGToolStripMenuItem = new ToolStripMenuItem();
            this.pendingChallanToolStripMenuItem = new ToolStripMenuItem();
            this.dateWiseSaleWithIssueTimeToolStripMenuItem = new ToolStripMenuItem();
            this.billWiseProductsWithRemarksToolStripMenuItem = new ToolStripMenuItem();
            this.dateWiseProductWiseSalesToolStripMenuItem = new ToolStripMenuItem();
            this.stockSalesAnalysisToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItemProductPartyWiseSales = new ToolStripMenuItem();
            this.saleReportWithBillRemarksToolStripMenuItem = new ToolStripMenuItem();
            this.monthlyToolStripMenuItem = new ToolStripMenuItem();
            this.partyWiseMonthlySaleToolStripMenuItem = new ToolStripMenuItem();
            this.productWiseMonthlySaleToolStripMenuItem = new ToolStripMenuItem();
            this.mRAreaWiseMonthlySaleToolStripMenuItem = new ToolStripMenuItem();
            this.salesOrdersToolStripMenuItem = new ToolStripMenuItem();
            this.ordersToolStripMenuItem = new ToolStripMenuItem();
            this.replacementToolStripMenuItem1 = new ToolStripMenuItem();
            this.partyWiseToolStripMenuItem = new ToolStripMenuItem();
            this.reOrderReportToolStripMenuItem = new ToolStripMenuItem();
            this.finalAccountsToolStripMenuItem = new ToolStripMenuItem();
            this.cashBankLedgerToolStripMenuItem1 = new ToolStripMenuItem();
            this.partyLedgerToolStripMenuItem1 = new ToolStripMenuItem();
            this.dayBookToolStripMenuItem = new ToolStripMenuItem();
            this.outstandingsToolStripMenuItem1 = new ToolStripMenuItem();
            this.customersToolStripMenuItem = new ToolStripMenuItem();
            this.suppliersToolStripMenuItem = new ToolStripMenuItem();
            this.ageingAnalysisToolStripMenuItem = new ToolStripMenuItem();
            this.outstandingAfterRetailSaleToolStripMenuItem = new ToolStripMenuItem();
            this.billByBillAdjustedToolStripMenuItem = new ToolStripMenuItem();
            this.billsNotAdjustedToolStripMenuItem = new ToolStripMenuItem();
            this.purchaseRegisterToolStripMenuItem = new ToolStripMenuItem();
            this.salesRegisterToolStripMenuItem = new ToolStripMenuItem();
            this.dutiesTaxesToolStripMenuItem = new ToolStripMenuItem();
            this.groupSummaryToolStripMenuItem = new ToolStripMenuItem();
            this.interestLedgerToolStripMenuItem = new ToolStripMenuItem();
            this.formsRegisterToolStripMenuItem = new ToolStripMenuItem();
            this.receivingFromDepttToolStripMenuItem = new ToolStripMenuItem();
            this.issueReceiveToolStripMenuItem = new ToolStripMenuItem();
            this.trialBalanceToolStripMenuItem = new ToolStripMenuItem();
            this.profitLossToolStripMenuItem = new ToolStripMenuItem();
            this.balanceSheetToolStripMenuItem = new ToolStripMenuItem();
            this.bankReconciliationToolStripMenuItem = new ToolStripMenuItem();
            this.otherReportsToolStripMenuItem = new ToolStripMenuItem();
            this.salePurcRecpPaymAnalysisToolStripMenuItem = new ToolStripMenuItem();
            this.chequeNoSearchingToolStripMenuItem = new ToolStripMenuItem();
            this.mISToolStripMenuItem1 = new ToolStripMenuItem();
            this.multiPrintingToolStripMenuItem = new ToolStripMenuItem();
            this.updateToolStripMenuItem = new ToolStripMenuItem();
            this.saleBillNoToolStripMenuItem = new ToolStripMenuItem();
            this.billChangeRecordsToolStripMenuItem = new ToolStripMenuItem();
            this.multiEditingToolStripMenuItem = new ToolStripMenuItem();
            this.multiTaskToolStripMenuItem = new ToolStripMenuItem();
            this.missingBillNosToolStripMenuItem = new ToolStripMenuItem();
            this.voucherSerializationToolStripMenuItem = new ToolStripMenuItem();
            this.importProductsFromExcelToolStripMenuItem = new ToolStripMenuItem();
            this.deleteRecordsToolStripMenuItem = new ToolStripMenuItem();
            this.logRegisterToolStripMenuItem = new ToolStripMenuItem();
            this.dataUploadToolStripMenuItem = new ToolStripMenuItem();
            this.vatReturnToolStripMenuItem = new ToolStripMenuItem();
            this.uKhandToolStripMenuItem = new ToolStripMenuItem();
            this.annexureIAToolStripMenuItem = new ToolStripMenuItem();
            this.annexure2ToolStripMenuItem = new ToolStripMenuItem();
            this.annexure2BToolStripMenuItem = new ToolStripMenuItem();
            this.annexure3ToolStripMenuItem = new ToolStripMenuItem();
            this.annexure17CToolStripMenuItem = new ToolStripMenuItem();
            this.exportSaleToolStripMenuItem = new ToolStripMenuItem();
            this.westBengalToolStripMenuItem = new ToolStripMenuItem();
            this.annexureBPartIToolStripMenuItem = new ToolStripMenuItem();
            this.annexureBPartIIToolStripMenuItem = new ToolStripMenuItem();
            this.annexureBPartIIIToolStripMenuItem = new ToolStripMenuItem();
            this.taxWiseSalePurcRegisterToolStripMenuItem = new ToolStripMenuItem();
            this.taxClubbingToolStripMenuItem = new ToolStripMenuItem();
            this.grossProfitToolStripMenuItem = new ToolStripMenuItem();
            this.grossProfitBillWiseToolStripMenuItem = new ToolStripMenuItem();
            this.counterToolStripMenuItem = new ToolStripMenuItem();
            this.counter2ToolStripMenuItem = new ToolStripMenuItem();
            this.commissionRegisterToolStripMenuItem = new ToolStripMenuItem();
            this.saleOnRetailToolStripMenuItem = new ToolStripMenuItem();
            this.pendingOrderClearanceToolStripMenuItem = new ToolStripMenuItem();
            this.installmentsSaleToolStripMenuItem = new ToolStripMenuItem();
            this.remindersToolStripMenuItem = new ToolStripMenuItem();
            this.vehicleWiseGrossProfitToolStripMenuItem = new ToolStripMenuItem();
            this.barcodeCreationToolStripMenuItem = new ToolStripMenuItem();
            this.gSTToolStripMenuItem = new ToolStripMenuItem();
            this.gSTReturnToolStripMenuItem = new ToolStripMenuItem();
            this.gSTSummaryToolStripMenuItem = new ToolStripMenuItem();
            this.bILLWiseDetailsToolStripMenuItem = new ToolStripMenuItem();
            this.salesWithoutHSNToolStripMenuItem = new ToolStripMenuItem();
            this.gRWiseBookingToolStripMenuItem = new ToolStripMenuItem();
            this.cancelInvoicesToolStripMenuItem = new ToolStripMenuItem();
            this.restaurantToolStripMenuItem = new ToolStripMenuItem();
            this.kOTToolStripMenuItem = new ToolStripMenuItem();
            this.bILLINGToolStripMenuItem1 = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.shortKeysToolStripMenuItem1 = new ToolStripMenuItem();
            this.generalToolStripMenuItem = new ToolStripMenuItem();
            this.refreshF5ToolStripMenuItem1 = new ToolStripMenuItem();
            this.saveCtrlSToolStripMenuItem1 = new ToolStripMenuItem();
            this.modifyUpdateCtrlMToolStripMenuItem = new ToolStripMenuItem();
            this.deleteCtrlDToolStripMenuItem1 = new ToolStripMenuItem();
            this.closeCtrlXToolStripMenuItem1 = new ToolStripMenuItem();
            this.listRecordsCtrlLToolStripMenuItem = new ToolStripMenuItem();
            this.showCtrlHToolStripMenuItem1 = new ToolStripMenuItem();
            this.printCtrlPToolStripMenuItem1 = new ToolStripMenuItem();
            this.changeBranchF1ToolStripMenuItem = new ToolStripMenuItem();
            this.changePasswordCtrlUToolStripMenuItem = new ToolStripMenuItem();
            this.exitCtrlQToolStripMenuItem = new ToolStripMenuItem();
            this.transactionToolStripMenuItem = new ToolStripMenuItem();
            this.saleAltPToolStripMenuItem = new ToolStripMenuItem();
            this.purchaseAltPToolStripMenuItem = new ToolStripMenuItem();
            this.newLedgerF2ToolStripMenuItem = new ToolStripMenuItem();
            this.newProductF2ToolStripMenuItem = new ToolStripMenuItem();
            this.storeGodownCtrlGToolStripMenuItem = new ToolStripMenuItem();
            this.removeProductCtrlRToolStripMenuItem = new ToolStripMenuItem();
            this.chaneBillInvoiceNoToolStripMenuItem = new ToolStripMenuItem();
            this.cancelInvoiceAltXToolStripMenuItem1 = new ToolStripMenuItem();
            this.productTypeInvoiceCtrlBToolStripMenuItem = new ToolStripMenuItem();
            this.cashOtherDiscAltOToolStripMenuItem1 = new ToolStripMenuItem();
            this.purchaseSerialListF3ToolStripMenuItem = new ToolStripMenuItem();
            this.saleToolStripMenuItem2 = new ToolStripMenuItem();
            this.altRToolStripMenuItem = new ToolStripMenuItem();
            this.chequeDetailsAltPToolStripMenuItem = new ToolStripMenuItem();
            this.linksToolStripMenuItem = new ToolStripMenuItem();
            this.websiteToolStripMenuItem = new ToolStripMenuItem();
            this.youTubeToolStripMenuItem = new ToolStripMenuItem();
            this.facebookToolStripMenuItem = new ToolStripMenuItem();
            this.twitterToolStripMenuItem = new ToolStripMenuItem();
            this.linkedInToolStripMenuItem = new ToolStripMenuItem();
            this.aboutUsToolStripMenuItem = new ToolStripMenuItem();
            this.statusStrip = new StatusStrip();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolTip = new ToolTip(this.components);
            this.btnPrint = new Button();
            this.btnList = new Button();
            this.btnClose = new Button();
            this.btnDelete = new Button();
            this.btnModify = new Button();
            this.btnSave = new Button();
            this.btnRefresh = new Button();
            this.btnShow = new Button();
            this.panel1 = new Panel();
            this.lblVeldenixDetail = new Label();
            this.timer1 = new Timer(this.components);
            this.pnlShortCutMenu = new Panel();
            this.lblBackGrndWorkrStatus = new Label();
            this.btnTodaySale = new Button();
            this.btnLoginTime = new Button();
            this.btnDateWisePurc = new Button();
            this.btnDateWiseSale = new Button();
            this.btnSaleOrder = new Button();
            this.btnStockAndSalesAnalysis = new Button();
            this.btnOutStandings = new Button();
            this.btnPartyLedger = new Button();
            this.btnStValuation = new Button();
            this.btnStLedger = new Button();
            this.btnReceipt = new Button();
            this.btnPurOrder = new Button();
            this.btnPurReturn = new Button();
            this.btnSaleReturn = new Button();
            this.btnPurchase = new Button();
            this.btnSale = new Button();
            this.lblLicMessage = new Label();
            this.btnVertMenuRight = new Button();
            this.pcbMainScreen = new PictureBox();
            this.backGrndWrkrSyncData = new BackgroundWorker();
            this.lblAuthorisedToUse = new Label();
            this.lblAuthName = new Label();
            this.lblAuthAddress1 = new Label();
            this.lblAuthAddress2 = new Label();
            this.lblAuthMobile = new Label();
            this.panel3 = new Panel();
            this.backGrndWrkrSettingAtLoad = new BackgroundWorker();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlShortCutMenu.SuspendLayout();
            ((ISupportInitialize)this.pcbMainScreen).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();

            this.menuStrip.BackColor = Color.White;
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
                this.adminToolStripMenuItem,
                this.masterToolStripMenuItem,
                this.transactionsToolStripMenuItem,
                this.manufacturingToolStripMenuItem,
                this.transportToolStripMenuItem,
                this.aCcToolStripMenuItem,
                this.reportsToolStripMenuItem,
                this.finalAccountsToolStripMenuItem,
                this.mISToolStripMenuItem1,
                this.restaurantToolStripMenuItem,
                this.helpToolStripMenuItem });
            this.menuStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip.Location = new Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new Size(1273, 27);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";

            this.adminToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.changeCompanyToolStripMenuItem,
                this.changeFinYearToolStripMenuItem,
                this.changePasswordToolStripMenuItem,
                this.usersToolStripMenuItem,
                this.userRightsToolStripMenuItem,
                this.seriesToolStripMenuItem,
                this.backupToolStripMenuItem,
                this.restoreToolStripMenuItem,
                this.settingsToolStripMenuItem,
                this.mainCompanyToolStripMenuItem,
                this.exitToolStripMenuItem,
                this.toolStripMenuItem1 });
            this.adminToolStripMenuItem.Font = new Font("Calibri", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.adminToolStripMenuItem.ForeColor = Color.Blue;
            this.adminToolStripMenuItem.Name = "adminToolStripMenuItem";
            this.adminToolStripMenuItem.Size = new Size(63, 23);
            this.adminToolStripMenuItem.Text = "A&dmin";
            this.changeCompanyToolStripMenuItem.Name = "changeCompanyToolStripMenuItem";
            this.changeCompanyToolStripMenuItem.ShortcutKeys = Keys.F1;
            this.changeCompanyToolStripMenuItem.Size = new Size(239, 24);
            this.changeCompanyToolStripMenuItem.Text = "Change Company";
            this.changeCompanyToolStripMenuItem.Click += new EventHandler(this.changeCompanyToolStripMenuItem_Click);
            this.changeFinYearToolStripMenuItem.Name = "changeFinYearToolStripMenuItem";
            this.changeFinYearToolStripMenuItem.Size = new Size(239, 24);
            this.changeFinYearToolStripMenuItem.Text = "Change Fin. Year";
            this.changeFinYearToolStripMenuItem.Click += new EventHandler(this.changeFinYearToolStripMenuItem_Click);
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.U;
            this.changePasswordToolStripMenuItem.Size = new Size(239, 24);
            this.changePasswordToolStripMenuItem.Text = "Change Password";
            this.changePasswordToolStripMenuItem.Click += new EventHandler(this.changePasswordToolStripMenuItem_Click);
            this.usersToolStripMenuItem.Name = "usersToolStripMenuItem";
            this.usersToolStripMenuItem.Size = new Size(239, 24);
            this.usersToolStripMenuItem.Text = "Users";
            this.usersToolStripMenuItem.Click += new EventHandler(this.usersToolStripMenuItem_Click);
            this.userRightsToolStripMenuItem.Name = "userRightsToolStripMenuItem";
            this.userRightsToolStripMenuItem.Size = new Size(239, 24);
            this.userRightsToolStripMenuItem.Text = "User Rights";
            this.userRightsToolStripMenuItem.Click += new EventHandler(this.userRightsToolStripMenuItem_Click);
            this.seriesToolStripMenuItem.Name = "seriesToolStripMenuItem";
            this.seriesToolStripMenuItem.Size = new Size(239, 24);
            this.seriesToolStripMenuItem.Text = "Series";
            this.seriesToolStripMenuItem.Click += new EventHandler(this.seriesToolStripMenuItem_Click);
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.backupToolStripMenuItem.Size = new Size(239, 24);
            this.backupToolStripMenuItem.Text = "Backup";
            this.backupToolStripMenuItem.Click += new EventHandler(this.backupToolStripMenuItem_Click);
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new Size(239, 24);
            this.restoreToolStripMenuItem.Text = "Restore";
            this.restoreToolStripMenuItem.Click += new EventHandler(this.restoreToolStripMenuItem_Click);
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new Size(239, 24);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new EventHandler(this.settingsToolStripMenuItem_Click);
            this.mainCompanyToolStripMenuItem.Name = "mainCompanyToolStripMenuItem";
            this.mainCompanyToolStripMenuItem.Size = new Size(239, 24);
            this.mainCompanyToolStripMenuItem.Text = "Main Company";
            this.mainCompanyToolStripMenuItem.Click += new EventHandler(this.mainCompanyToolStripMenuItem_Click);
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Q;
            this.exitToolStripMenuItem.Size = new Size(239, 24);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(239, 24);
            this.toolStripMenuItem1.Text = "Change DB";
            this.toolStripMenuItem1.Visible = false;
            this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click_1);

            this.masterToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.listToolStripMenuItem,
                this.productToolStripMenuItem,
                this.openingStockToolStripMenuItem,
                this.acGroupToolStripMenuItem,
                this.ledgerToolStripMenuItem,
                this.openingLedgerToolStripMenuItem,
                this.rateMasterToolStripMenuItem,
                this.taxHeadToolStripMenuItem,
                this.bundleProductsToolStripMenuItem,
                this.stationWiseRatesToolStripMenuItem,
                this.reportAllInOneMasterToolStripMenuItem1 });
            this.masterToolStripMenuItem.Font = new Font("Calibri", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.masterToolStripMenuItem.ForeColor = Color.Blue;
            this.masterToolStripMenuItem.Name = "masterToolStripMenuItem";
            this.masterToolStripMenuItem.Size = new Size(67, 23);
            this.masterToolStripMenuItem.Text = "&Master";
            this.listToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.genericToolStripMenuItem,
                this.companyToolStripMenuItem,
                this.companyMfgToolStripMenuItem,
                this.divisionMktToolStripMenuItem,
                this.categoryToolStripMenuItem,
                this.unitToolStripMenuItem,
                this.productTypeToolStripMenuItem,
                this.productModeToolStripMenuItem,
                this.countryToolStripMenuItem,
                this.stateToolStripMenuItem,
                this.districtToolStripMenuItem,
                this.placeToolStripMenuItem,
                this.bankListToolStripMenuItem,
                this.transporterToolStripMenuItem,
                this.storeToolStripMenuItem,
                this.doctorToolStripMenuItem,
                this.routeToolStripMenuItem,
                this.areaToolStripMenuItem,
                this.consigneeToolStripMenuItem,
                this.phoneDirectoryToolStripMenuItem,
                this.voucherEntryTypesToolStripMenuItem,
                this.hSNCodeToolStripMenuItem,
                this.vehicleTypesToolStripMenuItem,
                this.retailCustomersToolStripMenuItem,
                this.modeOfTransportToolStripMenuItem,
                this.productGeneralToolStripMenuItem });
            this.listToolStripMenuItem.Name = "listToolStripMenuItem";
            this.listToolStripMenuItem.Size = new Size(210, 24);
            this.listToolStripMenuItem.Text = "&List";
            this.genericToolStripMenuItem.Name = "genericToolStripMenuItem";
            this.genericToolStripMenuItem.Size = new Size(207, 24);
            this.genericToolStripMenuItem.Text = "&Generic";
            this.genericToolStripMenuItem.Click += new EventHandler(this.genericToolStripMenuItem_Click);
            this.companyToolStripMenuItem.Name = "companyToolStripMenuItem";
            this.companyToolStripMenuItem.Size = new Size(207, 24);
            this.companyToolStripMenuItem.Text = "&Company(M&kt)";
            this.companyToolStripMenuItem.Click += new EventHandler(this.companyToolStripMenuItem_Click);
            this.companyMfgToolStripMenuItem.Name = "companyMfgToolStripMenuItem";
            this.companyMfgToolStripMenuItem.Size = new Size(207, 24);
            this.companyMfgToolStripMenuItem.Text = "Company(M&fg)";
            this.companyMfgToolStripMenuItem.Click += new EventHandler(this.companyMfgToolStripMenuItem_Click);
            this.divisionMktToolStripMenuItem.Name = "divisionMktToolStripMenuItem";
            this.divisionMktToolStripMenuItem.Size = new Size(207, 24);
            this.divisionMktToolStripMenuItem.Text = "Division (Mkt)";
            this.divisionMktToolStripMenuItem.Click += new EventHandler(this.divisionMktToolStripMenuItem_Click);
            this.categoryToolStripMenuItem.Name = "categoryToolStripMenuItem";
            this.categoryToolStripMenuItem.Size = new Size(207, 24);
            this.categoryToolStripMenuItem.Text = "&Category";
            this.categoryToolStripMenuItem.Click += new EventHandler(this.categoryToolStripMenuItem_Click);
            this.unitToolStripMenuItem.Name = "unitToolStripMenuItem";
            this.unitToolStripMenuItem.Size = new Size(207, 24);
            this.unitToolStripMenuItem.Text = "&Unit ";
            this.unitToolStripMenuItem.Click += new EventHandler(this.unitToolStripMenuItem_Click);
            this.productTypeToolStripMenuItem.Name = "productTypeToolStripMenuItem";
            this.productTypeToolStripMenuItem.Size = new Size(207, 24);
            this.productTypeToolStripMenuItem.Text = "Product &Type";
            this.productTypeToolStripMenuItem.Click += new EventHandler(this.productTypeToolStripMenuItem_Click);
            this.productModeToolStripMenuItem.Name = "productModeToolStripMenuItem";
            this.productModeToolStripMenuItem.Size = new Size(207, 24);
            this.productModeToolStripMenuItem.Text = "Product M&ode";
            this.productModeToolStripMenuItem.Click += new EventHandler(this.productModeToolStripMenuItem_Click_1);
            this.countryToolStripMenuItem.Name = "countryToolStripMenuItem";
            this.countryToolStripMenuItem.Size = new Size(207, 24);
            this.countryToolStripMenuItem.Text = "C&ountry";
            this.countryToolStripMenuItem.Click += new EventHandler(this.countryToolStripMenuItem_Click);
            this.stateToolStripMenuItem.Name = "stateToolStripMenuItem";
            this.stateToolStripMenuItem.Size = new Size(207, 24);
            this.stateToolStripMenuItem.Text = "&State";
            this.stateToolStripMenuItem.Click += new EventHandler(this.stateToolStripMenuItem_Click);
            this.districtToolStripMenuItem.Name = "districtToolStripMenuItem";
            this.districtToolStripMenuItem.Size = new Size(207, 24);
            this.districtToolStripMenuItem.Text = "&District";
            this.districtToolStripMenuItem.Click += new EventHandler(this.districtToolStripMenuItem_Click);
            this.placeToolStripMenuItem.Name = "placeToolStripMenuItem";
            this.placeToolStripMenuItem.Size = new Size(207, 24);
            this.placeToolStripMenuItem.Text = "&Place";
            this.placeToolStripMenuItem.Click += new EventHandler(this.placeToolStripMenuItem_Click);
            this.bankListToolStripMenuItem.Name = "bankListToolStripMenuItem";
            this.bankListToolStripMenuItem.Size = new Size(207, 24);
            this.bankListToolStripMenuItem.Text = "&Bank List";
            this.bankListToolStripMenuItem.Click += new EventHandler(this.bankListToolStripMenuItem_Click);
            this.transporterToolStripMenuItem.Name = "transporterToolStripMenuItem";
            this.transporterToolStripMenuItem.Size = new Size(207, 24);
            this.transporterToolStripMenuItem.Text = "&Transporter";
            this.transporterToolStripMenuItem.Click += new EventHandler(this.transporterToolStripMenuItem_Click);
            this.storeToolStripMenuItem.Name = "storeToolStripMenuItem";
            this.storeToolStripMenuItem.Size = new Size(207, 24);
            this.storeToolStripMenuItem.Text = "Store";
            this.storeToolStripMenuItem.Click += new EventHandler(this.storeToolStripMenuItem_Click);
            this.doctorToolStripMenuItem.Name = "doctorToolStripMenuItem";
            this.doctorToolStripMenuItem.Size = new Size(207, 24);
            this.doctorToolStripMenuItem.Text = "Doctor";
            this.doctorToolStripMenuItem.Click += new EventHandler(this.doctorToolStripMenuItem_Click);
            this.routeToolStripMenuItem.Name = "routeToolStripMenuItem";
            this.routeToolStripMenuItem.Size = new Size(207, 24);
            this.routeToolStripMenuItem.Text = "Route";
            this.routeToolStripMenuItem.Click += new EventHandler(this.routeToolStripMenuItem_Click);
            this.areaToolStripMenuItem.Name = "areaToolStripMenuItem";
            this.areaToolStripMenuItem.Size = new Size(207, 24);
            this.areaToolStripMenuItem.Text = "Area";
            this.areaToolStripMenuItem.Click += new EventHandler(this.areaToolStripMenuItem_Click);
            this.consigneeToolStripMenuItem.Name = "consigneeToolStripMenuItem";
            this.consigneeToolStripMenuItem.Size = new Size(207, 24);
            this.consigneeToolStripMenuItem.Text = "Consignee";
            this.consigneeToolStripMenuItem.Click += new EventHandler(this.consigneeToolStripMenuItem_Click);
            this.phoneDirectoryToolStripMenuItem.Name = "phoneDirectoryToolStripMenuItem";
            this.phoneDirectoryToolStripMenuItem.Size = new Size(207, 24);
            this.phoneDirectoryToolStripMenuItem.Text = "Phone Directory";
            this.phoneDirectoryToolStripMenuItem.Click += new EventHandler(this.phoneDirectoryToolStripMenuItem_Click);
            this.voucherEntryTypesToolStripMenuItem.Name = "voucherEntryTypesToolStripMenuItem";
            this.voucherEntryTypesToolStripMenuItem.Size = new Size(207, 24);
            this.voucherEntryTypesToolStripMenuItem.Text = "Voucher Entry Types";
            this.voucherEntryTypesToolStripMenuItem.Click += new EventHandler(this.voucherEntryTypesToolStripMenuItem_Click);
            this.hSNCodeToolStripMenuItem.Name = "hSNCodeToolStripMenuItem";
            this.hSNCodeToolStripMenuItem.Size = new Size(207, 24);
            this.hSNCodeToolStripMenuItem.Text = "HSN Code";
            this.hSNCodeToolStripMenuItem.Click += new EventHandler(this.hSNCodeToolStripMenuItem_Click);
            this.vehicleTypesToolStripMenuItem.Name = "vehicleTypesToolStripMenuItem";
            this.vehicleTypesToolStripMenuItem.Size = new Size(207, 24);
            this.vehicleTypesToolStripMenuItem.Text = "Vehicle Types";
            this.vehicleTypesToolStripMenuItem.Visible = false;
            this.vehicleTypesToolStripMenuItem.Click += new EventHandler(this.vehicleTypesToolStripMenuItem_Click);
            this.retailCustomersToolStripMenuItem.Name = "retailCustomersToolStripMenuItem";
            this.retailCustomersToolStripMenuItem.Size = new Size(207, 24);
            this.retailCustomersToolStripMenuItem.Text = "Retail Customers";
            this.retailCustomersToolStripMenuItem.Click += new EventHandler(this.retailCustomersToolStripMenuItem_Click);
            this.modeOfTransportToolStripMenuItem.Name = "modeOfTransportToolStripMenuItem";
            this.modeOfTransportToolStripMenuItem.Size = new Size(207, 24);
            this.modeOfTransportToolStripMenuItem.Text = "Mode of Transport";
            this.modeOfTransportToolStripMenuItem.Click += new EventHandler(this.modeOfTransportToolStripMenuItem_Click);
            this.productGeneralToolStripMenuItem.Name = "productGeneralToolStripMenuItem";
            this.productGeneralToolStripMenuItem.Size = new Size(207, 24);
            this.productGeneralToolStripMenuItem.Text = "Product (General)";
            this.productGeneralToolStripMenuItem.Visible = false;
            this.productGeneralToolStripMenuItem.Click += new EventHandler(this.productGeneralToolStripMenuItem_Click);
            this.productToolStripMenuItem.Name = "productToolStripMenuItem";
            this.productToolStripMenuItem.Size = new Size(210, 24);
            this.productToolStripMenuItem.Text = "&Product";
            this.productToolStripMenuItem.Click += new EventHandler(this.productToolStripMenuItem_Click);
            this.openingStockToolStripMenuItem.Name = "openingStockToolStripMenuItem";
            this.openingStockToolStripMenuItem.Size = new Size(210, 24);
            this.openingStockToolStripMenuItem.Text = "&Opening Stock";
            this.openingStockToolStripMenuItem.Click += new EventHandler(this.openingStockToolStripMenuItem_Click);
            this.acGroupToolStripMenuItem.Name = "acGroupToolStripMenuItem";
            this.acGroupToolStripMenuItem.Size = new Size(210, 24);
            this.acGroupToolStripMenuItem.Text = "&Account Group";
            this.acGroupToolStripMenuItem.Click += new EventHandler(this.acGroupToolStripMenuItem_Click);
            this.ledgerToolStripMenuItem.Name = "ledgerToolStripMenuItem";
            this.ledgerToolStripMenuItem.Size = new Size(210, 24);
            this.ledgerToolStripMenuItem.Text = "Le&dger";
            this.ledgerToolStripMenuItem.Click += new EventHandler(this.ledgerToolStripMenuItem_Click);
            this.openingLedgerToolStripMenuItem.Name = "openingLedgerToolStripMenuItem";
            this.openingLedgerToolStripMenuItem.Size = new Size(210, 24);
            this.openingLedgerToolStripMenuItem.Text = "O&pening Ledger";
            this.openingLedgerToolStripMenuItem.Click += new EventHandler(this.openingLedgerToolStripMenuItem_Click);
            this.rateMasterToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.partyWiseRateToolStripMenuItem,
                this.productWiseRateToolStripMenuItem,
                this.dateWiseRateToolStripMenuItem,
                this.categoryWiseToolStripMenuItem,
                this.partyWiseTypeWiseToolStripMenuItem });
            this.rateMasterToolStripMenuItem.Name = "rateMasterToolStripMenuItem";
            this.rateMasterToolStripMenuItem.Size = new Size(210, 24);
            this.rateMasterToolStripMenuItem.Text = "Price / &Scheme";
            this.partyWiseRateToolStripMenuItem.Name = "partyWiseRateToolStripMenuItem";
            this.partyWiseRateToolStripMenuItem.Size = new Size(217, 24);
            this.partyWiseRateToolStripMenuItem.Text = "Party Wise ";
            this.partyWiseRateToolStripMenuItem.Click += new EventHandler(this.partyWiseRateToolStripMenuItem_Click);
            this.productWiseRateToolStripMenuItem.Name = "productWiseRateToolStripMenuItem";
            this.productWiseRateToolStripMenuItem.Size = new Size(217, 24);
            this.productWiseRateToolStripMenuItem.Text = "Product Wise";
            this.productWiseRateToolStripMenuItem.Click += new EventHandler(this.productWiseRateToolStripMenuItem_Click);
            this.dateWiseRateToolStripMenuItem.Name = "dateWiseRateToolStripMenuItem";
            this.dateWiseRateToolStripMenuItem.Size = new Size(217, 24);
            this.dateWiseRateToolStripMenuItem.Text = "Date Wise";
            this.dateWiseRateToolStripMenuItem.Click += new EventHandler(this.dateWiseRateToolStripMenuItem_Click);
            this.categoryWiseToolStripMenuItem.Name = "categoryWiseToolStripMenuItem";
            this.categoryWiseToolStripMenuItem.Size = new Size(217, 24);
            this.categoryWiseToolStripMenuItem.Text = "Category Wise";
            this.categoryWiseToolStripMenuItem.Click += new EventHandler(this.categoryWiseToolStripMenuItem_Click);
            this.partyWiseTypeWiseToolStripMenuItem.Name = "partyWiseTypeWiseToolStripMenuItem";
            this.partyWiseTypeWiseToolStripMenuItem.Size = new Size(217, 24);
            this.partyWiseTypeWiseToolStripMenuItem.Text = "Party Wise Type Wise";
            this.partyWiseTypeWiseToolStripMenuItem.Click += new EventHandler(this.partyWiseTypeWiseToolStripMenuItem_Click);
            this.taxHeadToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.exciseToolStripMenuItem,
                this.vatCstToolStripMenuItem });
            this.taxHeadToolStripMenuItem.Name = "taxHeadToolStripMenuItem";
            this.taxHeadToolStripMenuItem.Size = new Size(210, 24);
            this.taxHeadToolStripMenuItem.Text = "Tax &Heads";
            this.taxHeadToolStripMenuItem.Click += new EventHandler(this.taxHeadToolStripMenuItem_Click);
            this.exciseToolStripMenuItem.Name = "exciseToolStripMenuItem";
            this.exciseToolStripMenuItem.Size = new Size(124, 24);
            this.exciseToolStripMenuItem.Text = "&Excise";
            this.exciseToolStripMenuItem.Click += new EventHandler(this.exciseToolStripMenuItem_Click);
            this.vatCstToolStripMenuItem.Name = "vatCstToolStripMenuItem";
            this.vatCstToolStripMenuItem.Size = new Size(124, 24);
            this.vatCstToolStripMenuItem.Text = "&Vat/Cst";
            this.vatCstToolStripMenuItem.Click += new EventHandler(this.vatCstToolStripMenuItem_Click);
            this.bundleProductsToolStripMenuItem.Name = "bundleProductsToolStripMenuItem";
            this.bundleProductsToolStripMenuItem.Size = new Size(210, 24);
            this.bundleProductsToolStripMenuItem.Text = "&Bundle Products";
            this.bundleProductsToolStripMenuItem.Click += new EventHandler(this.bundleProductsToolStripMenuItem_Click);
            this.stationWiseRatesToolStripMenuItem.Name = "stationWiseRatesToolStripMenuItem";
            this.stationWiseRatesToolStripMenuItem.Size = new Size(210, 24);
            this.stationWiseRatesToolStripMenuItem.Text = "Station Wise Rates";
            this.stationWiseRatesToolStripMenuItem.Click += new EventHandler(this.stationWiseRatesToolStripMenuItem_Click);
            this.reportAllInOneMasterToolStripMenuItem1.Name = "reportAllInOneMasterToolStripMenuItem1";
            this.reportAllInOneMasterToolStripMenuItem1.Size = new Size(210, 24);
            this.reportAllInOneMasterToolStripMenuItem1.Text = "Report (ALL-IN-ONE)";
            this.reportAllInOneMasterToolStripMenuItem1.Click += new EventHandler(this.reportAllInOneMasterToolStripMenuItem1_Click);

            this.transactionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.saleToolStripMenuItem,
                this.purchaseToolStripMenuItem,
                this.saleOrderToolStripMenuItem,
                this.purchaseOrderToolStripMenuItem,
                this.saleReturnToolStripMenuItem,
                this.purchaseReturnToolStripMenuItem,
                this.stockIssueToolStripMenuItem,
                this.stockReceiveToolStripMenuItem,
                this.quotationToolStripMenuItem,
                this.replacementToolStripMenuItem,
                this.performaInvoiceToolStripMenuItem,
                this.reportsToolStripMenuItem1,
                this.productConversionToolStripMenuItem });
            this.transactionsToolStripMenuItem.Font = new Font("Calibri", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.transactionsToolStripMenuItem.ForeColor = Color.Blue;
            this.transactionsToolStripMenuItem.Name = "transactionsToolStripMenuItem";
            this.transactionsToolStripMenuItem.Size = new Size(101, 23);
            this.transactionsToolStripMenuItem.Text = "&Transactions";
            this.saleToolStripMenuItem.Name = "saleToolStripMenuItem";
            this.saleToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.S;
            this.saleToolStripMenuItem.Size = new Size(210, 24);
            this.saleToolStripMenuItem.Text = "&Sale";
            this.saleToolStripMenuItem.Click += new EventHandler(this.saleToolStripMenuItem_Click);
            this.purchaseToolStripMenuItem.Name = "purchaseToolStripMenuItem";
            this.purchaseToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.P;
            this.purchaseToolStripMenuItem.Size = new Size(210, 24);
            this.purchaseToolStripMenuItem.Text = "&Purchase";
            this.purchaseToolStripMenuItem.Click += new EventHandler(this.purchaseToolStripMenuItem_Click);
            this.saleOrderToolStripMenuItem.Name = "saleOrderToolStripMenuItem";
            this.saleOrderToolStripMenuItem.Size = new Size(210, 24);
            this.saleOrderToolStripMenuItem.Text = "Sale O&rder";
            this.saleOrderToolStripMenuItem.Click += new EventHandler(this.saleOrderToolStripMenuItem_Click);
            this.purchaseOrderToolStripMenuItem.Name = "purchaseOrderToolStripMenuItem";
            this.purchaseOrderToolStripMenuItem.Size = new Size(210, 24);
            this.purchaseOrderToolStripMenuItem.Text = "Purchase &Order";
            this.purchaseOrderToolStripMenuItem.Click += new EventHandler(this.purchaseOrderToolStripMenuItem_Click);
            this.saleReturnToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.againstSaleToolStripMenuItem,
                this.manualToolStripMenuItem1 });
            this.saleReturnToolStripMenuItem.Name = "saleReturnToolStripMenuItem";
            this.saleReturnToolStripMenuItem.Size = new Size(210, 24);
            this.saleReturnToolStripMenuItem.Text = "Sale R&eturn";
            this.againstSaleToolStripMenuItem.Name = "againstSaleToolStripMenuItem";
            this.againstSaleToolStripMenuItem.Size = new Size(157, 24);
            this.againstSaleToolStripMenuItem.Text = "Against Sale";
            this.againstSaleToolStripMenuItem.Click += new EventHandler(this.againstSaleToolStripMenuItem_Click);
            this.manualToolStripMenuItem1.Name = "manualToolStripMenuItem1";
            this.manualToolStripMenuItem1.Size = new Size(157, 24);
            this.manualToolStripMenuItem1.Text = "Manual";
            this.manualToolStripMenuItem1.Click += new EventHandler(this.manualToolStripMenuItem1_Click);
            this.purchaseReturnToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.againstReceivingToolStripMenuItem,
                this.manualToolStripMenuItem });
            this.purchaseReturnToolStripMenuItem.Name = "purchaseReturnToolStripMenuItem";
            this.purchaseReturnToolStripMenuItem.Size = new Size(210, 24);
            this.purchaseReturnToolStripMenuItem.Text = "Purchase &Return";
            this.againstReceivingToolStripMenuItem.Name = "againstReceivingToolStripMenuItem";
            this.againstReceivingToolStripMenuItem.Size = new Size(188, 24);
            this.againstReceivingToolStripMenuItem.Text = "Against Purchase";
            this.againstReceivingToolStripMenuItem.Click += new EventHandler(this.againstReceivingToolStripMenuItem_Click);
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new Size(188, 24);
            this.manualToolStripMenuItem.Text = "Manual";
            this.manualToolStripMenuItem.Click += new EventHandler(this.manualToolStripMenuItem_Click);
            this.stockIssueToolStripMenuItem.Name = "stockIssueToolStripMenuItem";
            this.stockIssueToolStripMenuItem.Size = new Size(210, 24);
            this.stockIssueToolStripMenuItem.Text = "Stock &Issue";
            this.stockIssueToolStripMenuItem.Click += new EventHandler(this.stockIssueToolStripMenuItem_Click);
            this.stockReceiveToolStripMenuItem.Name = "stockReceiveToolStripMenuItem";
            this.stockReceiveToolStripMenuItem.Size = new Size(210, 24);
            this.stockReceiveToolStripMenuItem.Text = "S&tock Receive";
            this.stockReceiveToolStripMenuItem.Click += new EventHandler(this.stockReceiveToolStripMenuItem_Click);
            this.quotationToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.saleToolStripMenuItem1,
                this.purchaseToolStripMenuItem2 });
            this.quotationToolStripMenuItem.Name = "quotationToolStripMenuItem";
            this.quotationToolStripMenuItem.Size = new Size(210, 24);
            this.quotationToolStripMenuItem.Text = "Quotation";
            this.saleToolStripMenuItem1.Name = "saleToolStripMenuItem1";
            this.saleToolStripMenuItem1.Size = new Size(136, 24);
            this.saleToolStripMenuItem1.Text = "Sale";
            this.saleToolStripMenuItem1.Click += new EventHandler(this.saleToolStripMenuItem1_Click);
            this.purchaseToolStripMenuItem2.Name = "purchaseToolStripMenuItem2";
            this.purchaseToolStripMenuItem2.Size = new Size(136, 24);
            this.purchaseToolStripMenuItem2.Text = "Purchase";
            this.purchaseToolStripMenuItem2.Click += new EventHandler(this.purchaseToolStripMenuItem2_Click);
            this.replacementToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.receiveToolStripMenuItem,
                this.issueToolStripMenuItem,
                this.receiveFromDealerToolStripMenuItem,
                this.issueToCustomerToolStripMenuItem });
            this.replacementToolStripMenuItem.Name = "replacementToolStripMenuItem";
            this.replacementToolStripMenuItem.Size = new Size(210, 24);
            this.replacementToolStripMenuItem.Text = "Replacement";
            this.receiveToolStripMenuItem.Name = "receiveToolStripMenuItem";
            this.receiveToolStripMenuItem.Size = new Size(279, 24);
            this.receiveToolStripMenuItem.Text = "Receive From Customer";
            this.receiveToolStripMenuItem.Click += new EventHandler(this.receiveToolStripMenuItem_Click);
            this.issueToolStripMenuItem.Name = "issueToolStripMenuItem";
            this.issueToolStripMenuItem.Size = new Size(279, 24);
            this.issueToolStripMenuItem.Text = "Issue To Dealer/Company";
            this.issueToolStripMenuItem.Click += new EventHandler(this.issueToolStripMenuItem_Click);
            this.receiveFromDealerToolStripMenuItem.Name = "receiveFromDealerToolStripMenuItem";
            this.receiveFromDealerToolStripMenuItem.Size = new Size(279, 24);
            this.receiveFromDealerToolStripMenuItem.Text = "Receive From Dealer/Company";
            this.receiveFromDealerToolStripMenuItem.Click += new EventHandler(this.receiveFromDealerToolStripMenuItem_Click);
            this.issueToCustomerToolStripMenuItem.Name = "issueToCustomerToolStripMenuItem";
            this.issueToCustomerToolStripMenuItem.Size = new Size(279, 24);
            this.issueToCustomerToolStripMenuItem.Text = "Issue To Customer";
            this.issueToCustomerToolStripMenuItem.Click += new EventHandler(this.issueToCustomerToolStripMenuItem_Click);
            this.performaInvoiceToolStripMenuItem.Name = "performaInvoiceToolStripMenuItem";
            this.performaInvoiceToolStripMenuItem.Size = new Size(210, 24);
            this.performaInvoiceToolStripMenuItem.Text = "Performa Invoice";
            this.performaInvoiceToolStripMenuItem.Click += new EventHandler(this.performaInvoiceToolStripMenuItem_Click);
            this.reportsToolStripMenuItem1.Name = "reportsToolStripMenuItem1";
            this.reportsToolStripMenuItem1.Size = new Size(210, 24);
            this.reportsToolStripMenuItem1.Text = "Report (ALL-IN-ONE)";
            this.reportsToolStripMenuItem1.Click += new EventHandler(this.reportsToolStripMenuItem1_Click);
            this.productConversionToolStripMenuItem.Name = "productConversionToolStripMenuItem";
            this.productConversionToolStripMenuItem.Size = new Size(210, 24);
            this.productConversionToolStripMenuItem.Text = "Product Conversion";
            this.productConversionToolStripMenuItem.Visible = false;
            this.productConversionToolStripMenuItem.Click += new EventHandler(this.productConversionToolStripMenuItem_Click);

            this.manufacturingToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.jobCardToolStripMenuItem,
                this.jobCardApprovalIssueToolStripMenuItem,
                this.returnAgainstIssueToolStripMenuItem,
                this.formulaToolStripMenuItem,
                this.finishGoodsTransferToolStripMenuItem,
                this.oneToManyProductsTransferToolStripMenuItem,
                this.reportsToolStripMenuItem2,
                this.mfgConversionToolStripMenuItem });
            this.manufacturingToolStripMenuItem.Font = new Font("Calibri", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.manufacturingToolStripMenuItem.ForeColor = Color.Blue;
            this.manufacturingToolStripMenuItem.Name = "manufacturingToolStripMenuItem";
            this.manufacturingToolStripMenuItem.Size = new Size(117, 23);
            this.manufacturingToolStripMenuItem.Text = "Manufacturin&g";
            this.jobCardToolStripMenuItem.Name = "jobCardToolStripMenuItem";
            this.jobCardToolStripMenuItem.Size = new Size(244, 24);
            this.jobCardToolStripMenuItem.Text = "Job Card";
            this.jobCardToolStripMenuItem.Click += new EventHandler(this.jobCardToolStripMenuItem_Click);
            this.jobCardApprovalIssueToolStripMenuItem.Name = "jobCardApprovalIssueToolStripMenuItem";
            this.jobCardApprovalIssueToolStripMenuItem.Size = new Size(244, 24);
            this.jobCardApprovalIssueToolStripMenuItem.Text = "Job Card Approval && Issue";
            this.jobCardApprovalIssueToolStripMenuItem.Click += new EventHandler(this.jobCardApprovalIssueToolStripMenuItem_Click);
            this.returnAgainstIssueToolStripMenuItem.Name = "returnAgainstIssueToolStripMenuItem";
            this.returnAgainstIssueToolStripMenuItem.Size = new Size(244, 24);
            this.returnAgainstIssueToolStripMenuItem.Text = "Return Against Issue";
            this.returnAgainstIssueToolStripMenuItem.Click += new EventHandler(this.returnAgainstIssueToolStripMenuItem_Click);
            this.formulaToolStripMenuItem.Name = "formulaToolStripMenuItem";
            this.formulaToolStripMenuItem.Size = new Size(244, 24);
            this.formulaToolStripMenuItem.Text = "Formula ";
            this.formulaToolStripMenuItem.Click += new EventHandler(this.formulaToolStripMenuItem_Click);
            this.finishGoodsTransferToolStripMenuItem.Name = "finishGoodsTransferToolStripMenuItem";
            this.finishGoodsTransferToolStripMenuItem.Size = new Size(244, 24);
            this.finishGoodsTransferToolStripMenuItem.Text = "Finish Goods Transfer";
            this.finishGoodsTransferToolStripMenuItem.Click += new EventHandler(this.finishGoodsTransferToolStripMenuItem_Click);
            this.oneToManyProductsTransferToolStripMenuItem.Name = "oneToManyProductsTransferToolStripMenuItem";
            this.oneToManyProductsTransferToolStripMenuItem.Size = new Size(244, 24);
            this.oneToManyProductsTransferToolStripMenuItem.Text = "Product Conversion";
            this.oneToManyProductsTransferToolStripMenuItem.Click += new EventHandler(this.oneToManyProductsTransferToolStripMenuItem_Click);
            this.reportsToolStripMenuItem2.DropDownItems.AddRange(new ToolStripItem[] {
                this.orderStatusToolStripMenuItem,
                this.pendingJobAgOrderToolStripMenuItem,
                this.jobInProcessToolStripMenuItem,
                this.finishGoodsTransferRegisterToolStripMenuItem });
            this.reportsToolStripMenuItem2.Name = "reportsToolStripMenuItem2";
            this.reportsToolStripMenuItem2.Size = new Size(244, 24);
            this.reportsToolStripMenuItem2.Text = "Reports";
            this.orderStatusToolStripMenuItem.Name = "orderStatusToolStripMenuItem";
            this.orderStatusToolStripMenuItem.Size = new Size(272, 24);
            this.orderStatusToolStripMenuItem.Text = "Order Status";
            this.orderStatusToolStripMenuItem.Click += new EventHandler(this.orderStatusToolStripMenuItem_Click);
            this.pendingJobAgOrderToolStripMenuItem.Name = "pendingJobAgOrderToolStripMenuItem";
            this.pendingJobAgOrderToolStripMenuItem.Size = new Size(272, 24);
            this.pendingJobAgOrderToolStripMenuItem.Text = "Pending Job (Ag. Order)";
            this.pendingJobAgOrderToolStripMenuItem.Click += new EventHandler(this.pendingJobAgOrderToolStripMenuItem_Click);
            this.jobInProcessToolStripMenuItem.Name = "jobInProcessToolStripMenuItem";
            this.jobInProcessToolStripMenuItem.Size = new Size(272, 24);
            this.jobInProcessToolStripMenuItem.Text = "Job In Process";
            this.jobInProcessToolStripMenuItem.Click += new EventHandler(this.jobInProcessToolStripMenuItem_Click);
            this.finishGoodsTransferRegisterToolStripMenuItem.Name = "finishGoodsTransferRegisterToolStripMenuItem";
            this.finishGoodsTransferRegisterToolStripMenuItem.Size = new Size(272, 24);
            this.finishGoodsTransferRegisterToolStripMenuItem.Text = "Finish Goods Transfer Register";
            this.finishGoodsTransferRegisterToolStripMenuItem.Click += new EventHandler(this.finishGoodsTransferRegisterToolStripMenuItem_Click);
            this.mfgConversionToolStripMenuItem.Name = "mfgConversionToolStripMenuItem";
            this.mfgConversionToolStripMenuItem.Size = new Size(244, 24);
            this.mfgConversionToolStripMenuItem.Text = "Mfg Conversion";
            this.mfgConversionToolStripMenuItem.Click += new EventHandler(this.mfgConversionToolStripMenuItem_Click);

            this.transportToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.bookingEntryToolStripMenuItem,
                this.gREntryToolStripMenuItem,
                this.gRDocketDeleveryStatusToolStripMenuItem,
                this.GrEntryByOtherTpttoolStripMenuItem1,
                this.billingToolStripMenuItem,
                this.billingReceivedDocketToolStripMenuItem,
                this.coveringLetterToolStripMenuItem,
                this.supplementryBillToolStripMenuItem,
                this.uploadDocumentsToolStripMenuItem,
                this.challanToolStripMenuItem1,
                this.ownVehicleToolStripMenuItem,
                this.loaderMachineBillingToolStripMenuItem,
                this.gRTrackingStatusToolStripMenuItem,
                this.quotationToolStripMenuItem1,
                this.reportsToolStripMenuItem3,
                this.gRReceiptToolStripMenuItem,
                this.purchaseToolStripMenuItem3 });
            this.transportToolStripMenuItem.Font = new Font("Calibri", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.transportToolStripMenuItem.ForeColor = Color.Blue;
            this.transportToolStripMenuItem.Name = "transportToolStripMenuItem";
            this.transportToolStripMenuItem.Size = new Size(81, 23);
            this.transportToolStripMenuItem.Text = "Transport";
            this.transportToolStripMenuItem.Click += new EventHandler(this.transportToolStripMenuItem_Click);
            this.bookingEntryToolStripMenuItem.Name = "bookingEntryToolStripMenuItem";
            this.bookingEntryToolStripMenuItem.Size = new Size(268, 24);
            this.bookingEntryToolStripMenuItem.Text = "Booking Entry";
            this.bookingEntryToolStripMenuItem.Click += new EventHandler(this.bookingEntryToolStripMenuItem_Click);
            this.gREntryToolStripMenuItem.Name = "gREntryToolStripMenuItem";
            this.gREntryToolStripMenuItem.Size = new Size(268, 24);
            this.gREntryToolStripMenuItem.Text = "GR Entry";
            this.gREntryToolStripMenuItem.Click += new EventHandler(this.gREntryToolStripMenuItem_Click);
            this.gRDocketDeleveryStatusToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.selfBookingToolStripMenuItem,
                this.recievedForDeleveryToolStripMenuItem });
            this.gRDocketDeleveryStatusToolStripMenuItem.Name = "gRDocketDeleveryStatusToolStripMenuItem";
            this.gRDocketDeleveryStatusToolStripMenuItem.Size = new Size(268, 24);
            this.gRDocketDeleveryStatusToolStripMenuItem.Text = "GR (Docket) Delevery Status";
            this.gRDocketDeleveryStatusToolStripMenuItem.Click += new EventHandler(this.gRDocketDeleveryStatusToolStripMenuItem_Click);
            this.selfBookingToolStripMenuItem.Name = "selfBookingToolStripMenuItem";
            this.selfBookingToolStripMenuItem.Size = new Size(222, 24);
            this.selfBookingToolStripMenuItem.Text = "Self Booking";
            this.selfBookingToolStripMenuItem.Click += new EventHandler(this.selfBookingToolStripMenuItem_Click);
            this.recievedForDeleveryToolStripMenuItem.Name = "recievedForDeleveryToolStripMenuItem";
            this.recievedForDeleveryToolStripMenuItem.Size = new Size(222, 24);
            this.recievedForDeleveryToolStripMenuItem.Text = "Recieved For Delevery";
            this.recievedForDeleveryToolStripMenuItem.Click += new EventHandler(this.recievedForDeleveryToolStripMenuItem_Click);
            this.GrEntryByOtherTpttoolStripMenuItem1.Name = "GrEntryByOtherTpttoolStripMenuItem1";
            this.GrEntryByOtherTpttoolStripMenuItem1.Size = new Size(268, 24);
            this.GrEntryByOtherTpttoolStripMenuItem1.Text = "GR Entry (By Other Transport)";
            this.GrEntryByOtherTpttoolStripMenuItem1.Visible = false;
            this.GrEntryByOtherTpttoolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
            this.billingToolStripMenuItem.Name = "billingToolStripMenuItem";
            this.billingToolStripMenuItem.Size = new Size(268, 24);
            this.billingToolStripMenuItem.Text = "Billing";
            this.billingToolStripMenuItem.Click += new EventHandler(this.billingToolStripMenuItem_Click);
            this.billingReceivedDocketToolStripMenuItem.Name = "billingReceivedDocketToolStripMenuItem";
            this.billingReceivedDocketToolStripMenuItem.Size = new Size(268, 24);
            this.billingReceivedDocketToolStripMenuItem.Text = "Billing (Received Docket)";
            this.billingReceivedDocketToolStripMenuItem.Click += new EventHandler(this.billingReceivedDocketToolStripMenuItem_Click);
            this.coveringLetterToolStripMenuItem.Name = "coveringLetterToolStripMenuItem";
            this.coveringLetterToolStripMenuItem.Size = new Size(268, 24);
            this.coveringLetterToolStripMenuItem.Text = "Covering Letter";
            this.coveringLetterToolStripMenuItem.Click += new EventHandler(this.coveringLetterToolStripMenuItem_Click);
            this.supplementryBillToolStripMenuItem.Name = "supplementryBillToolStripMenuItem";
            this.supplementryBillToolStripMenuItem.Size = new Size(268, 24);
            this.supplementryBillToolStripMenuItem.Text = "Supplementry Bill";
            this.supplementryBillToolStripMenuItem.Click += new EventHandler(this.supplementryBillToolStripMenuItem_Click);
            this.uploadDocumentsToolStripMenuItem.Name = "uploadDocumentsToolStripMenuItem";
            this.uploadDocumentsToolStripMenuItem.Size = new Size(268, 24);
            this.uploadDocumentsToolStripMenuItem.Text = "Upload Documents";
            this.uploadDocumentsToolStripMenuItem.Click += new EventHandler(this.uploadDocumentsToolStripMenuItem_Click);
            this.challanToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
                this.issueToolStripMenuItem1,
                this.receiveToolStripMenuItem1,
                this.deleveryStatusToolStripMenuItem,
                this.challanCommissionDetailsToolStripMenuItem,
                this.issueToThirdPartyRecdToolStripMenuItem,
                this.challanCommissionDetailsThirdPartyToolStripMenuItem,
                this.issueToBranchToolStripMenuItem });
            this.challanToolStripMenuItem1.Name = "challanToolStripMenuItem1";
            this.challanToolStripMenuItem1.Size = new Size(268, 24);
            this.challanToolStripMenuItem1.Text = "Challan";
            this.issueToolStripMenuItem1.Name = "issueToolStripMenuItem1";
            this.issueToolStripMenuItem1.Size = new Size(341, 24);
            this.issueToolStripMenuItem1.Text = "Issue";
            this.issueToolStripMenuItem1.Click += new EventHandler(this.issueToolStripMenuItem1_Click);
            this.receiveToolStripMenuItem1.Name = "receiveToolStripMenuItem1";
            this.receiveToolStripMenuItem1.Size = new Size(341, 24);
            this.receiveToolStripMenuItem1.Text = "Receive";
            this.receiveToolStripMenuItem1.Click += new EventHandler(this.receiveToolStripMenuItem1_Click);
            this.deleveryStatusToolStripMenuItem.Name = "deleveryStatusToolStripMenuItem";
            this.deleveryStatusToolStripMenuItem.Size = new Size(341, 24);
            this.deleveryStatusToolStripMenuItem.Text = "Delevery Status";
            this.deleveryStatusToolStripMenuItem.Click += new EventHandler(this.deleveryStatusToolStripMenuItem_Click);
            this.challanCommissionDetailsToolStripMenuItem.Name = "challanCommissionDetailsToolStripMenuItem";
            this.challanCommissionDetailsToolStripMenuItem.Size = new Size(341, 24);
            this.challanCommissionDetailsToolStripMenuItem.Text = "Challan Commission Details";
            this.challanCommissionDetailsToolStripMenuItem.Click += new EventHandler(this.challanCommissionDetailsToolStripMenuItem_Click);
            this.issueToThirdPartyRecdToolStripMenuItem.Name = "issueToThirdPartyRecdToolStripMenuItem";
            this.issueToThirdPartyRecdToolStripMenuItem.Size = new Size(341, 24);
            this.issueToThirdPartyRecdToolStripMenuItem.Text = "Issue To Third Party (Recd)";
            this.issueToThirdPartyRecdToolStripMenuItem.Click += new EventHandler(this.issueToThirdPartyRecdToolStripMenuItem_Click);
            this.challanCommissionDetailsThirdPartyToolStripMenuItem.Name = "challanCommissionDetailsThirdPartyToolStripMenuItem";
            this.challanCommissionDetailsThirdPartyToolStripMenuItem.Size = new Size(341, 24);
            this.challanCommissionDetailsThirdPartyToolStripMenuItem.Text = "Challan Commission Details (Third Party)";
            this.challanCommissionDetailsThirdPartyToolStripMenuItem.Click += new EventHandler(this.challanCommissionDetailsThirdPartyToolStripMenuItem_Click);
            this.issueToBranchToolStripMenuItem.Name = "issueToBranchToolStripMenuItem";
            this.issueToBranchToolStripMenuItem.Size = new Size(341, 24);
            this.issueToBranchToolStripMenuItem.Text = "Issue To Branch (Multi Branch)";
            this.issueToBranchToolStripMenuItem.Visible = false;
            this.issueToBranchToolStripMenuItem.Click += new EventHandler(this.issueToBranchToolStripMenuItem_Click);
            this.ownVehicleToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.bookingToolStripMenuItem,
                this.otherExpensesToolStripMenuItem,
                this.billingToolStripMenuItem2,
                this.purchaseGeneralToolStripMenuItem,
                this.tripManagementToolStripMenuItem });
            this.ownVehicleToolStripMenuItem.Name = "ownVehicleToolStripMenuItem";
            this.ownVehicleToolStripMenuItem.Size = new Size(268, 24);
            this.ownVehicleToolStripMenuItem.Text = "Own Vehicle";
            this.bookingToolStripMenuItem.Name = "bookingToolStripMenuItem";
            this.bookingToolStripMenuItem.Size = new Size(201, 24);
            this.bookingToolStripMenuItem.Text = "Booking";
            this.bookingToolStripMenuItem.Click += new EventHandler(this.bookingToolStripMenuItem_Click);
            this.otherExpensesToolStripMenuItem.Name = "otherExpensesToolStripMenuItem";
            this.otherExpensesToolStripMenuItem.Size = new Size(201, 24);
            this.otherExpensesToolStripMenuItem.Text = "Other Expenses";
            this.otherExpensesToolStripMenuItem.Click += new EventHandler(this.otherExpensesToolStripMenuItem_Click);
            this.billingToolStripMenuItem2.Name = "billingToolStripMenuItem2";
            this.billingToolStripMenuItem2.Size = new Size(201, 24);
            this.billingToolStripMenuItem2.Text = "Billing";
            this.billingToolStripMenuItem2.Click += new EventHandler(this.billingToolStripMenuItem2_Click);
            this.purchaseGeneralToolStripMenuItem.Name = "purchaseGeneralToolStripMenuItem";
            this.purchaseGeneralToolStripMenuItem.Size = new Size(201, 24);
            this.purchaseGeneralToolStripMenuItem.Text = "Purchase (General)";
            this.purchaseGeneralToolStripMenuItem.Click += new EventHandler(this.purchaseGeneralToolStripMenuItem_Click);
            this.tripManagementToolStripMenuItem.Name = "tripManagementToolStripMenuItem";
            this.tripManagementToolStripMenuItem.Size = new Size(201, 24);
            this.tripManagementToolStripMenuItem.Text = "Trip Management";
            this.tripManagementToolStripMenuItem.Click += new EventHandler(this.tripManagementToolStripMenuItem_Click);
            this.loaderMachineBillingToolStripMenuItem.Name = "loaderMachineBillingToolStripMenuItem";
            this.loaderMachineBillingToolStripMenuItem.Size = new Size(268, 24);
            this.loaderMachineBillingToolStripMenuItem.Text = "Loader Machine Billing";
            this.loaderMachineBillingToolStripMenuItem.Click += new EventHandler(this.loaderMachineBillingToolStripMenuItem_Click);
            this.gRTrackingStatusToolStripMenuItem.Name = "gRTrackingStatusToolStripMenuItem";
            this.gRTrackingStatusToolStripMenuItem.Size = new Size(268, 24);
            this.gRTrackingStatusToolStripMenuItem.Text = "GR Tracking Status";
            this.gRTrackingStatusToolStripMenuItem.Click += new EventHandler(this.gRTrackingStatusToolStripMenuItem_Click);
            this.quotationToolStripMenuItem1.Name = "quotationToolStripMenuItem1";
            this.quotationToolStripMenuItem1.Size = new Size(268, 24);
            this.quotationToolStripMenuItem1.Text = "Quotation";
            this.quotationToolStripMenuItem1.Click += new EventHandler(this.quotationToolStripMenuItem1_Click);
            this.reportsToolStripMenuItem3.DropDownItems.AddRange(new ToolStripItem[] {
                this.bookingRegisterToolStripMenuItem1,
                this.showDocumentsToolStripMenuItem1,
                this.bookingReportSettingToolStripMenuItem1,
                this.brokerWiseBookingsToolStripMenuItem,
                this.vasuliRegisterToolStripMenuItem,
                this.vehicleBookingRegisterToolStripMenuItem,
                this.reportALLINONEToolStripMenuItem,
                this.deliveryRegisterToolStripMenuItem,
                this.gRLRRegisterToolStripMenuItem,
                this.purchaseRegisterGeneralToolStripMenuItem,
                this.tripRegisterOwnVehicleToolStripMenuItem });
            this.reportsToolStripMenuItem3.Name = "reportsToolStripMenuItem3";
            this.reportsToolStripMenuItem3.Size = new Size(268, 24);
            this.reportsToolStripMenuItem3.Text = "Reports";
            this.bookingRegisterToolStripMenuItem1.Name = "bookingRegisterToolStripMenuItem1";
            this.bookingRegisterToolStripMenuItem1.Size = new Size(258, 24);
            this.bookingRegisterToolStripMenuItem1.Text = "Booking Register";
            this.bookingRegisterToolStripMenuItem1.Click += new EventHandler(this.bookingRegisterToolStripMenuItem1_Click);
            this.showDocumentsToolStripMenuItem1.Name = "showDocumentsToolStripMenuItem1";
            this.showDocumentsToolStripMenuItem1.Size = new Size(258, 24);
            this.showDocumentsToolStripMenuItem1.Text = "Show Documents";
            this.showDocumentsToolStripMenuItem1.Click += new EventHandler(this.showDocumentsToolStripMenuItem1_Click);
            this.bookingReportSettingToolStripMenuItem1.Name = "bookingReportSettingToolStripMenuItem1";
            this.bookingReportSettingToolStripMenuItem1.Size = new Size(258, 24);
            this.bookingReportSettingToolStripMenuItem1.Text = "Booking Report Setting";
            this.bookingReportSettingToolStripMenuItem1.Click += new EventHandler(this.bookingReportSettingToolStripMenuItem1_Click);
            this.brokerWiseBookingsToolStripMenuItem.Name = "brokerWiseBookingsToolStripMenuItem";
            this.brokerWiseBookingsToolStripMenuItem.Size = new Size(258, 24);
            this.brokerWiseBookingsToolStripMenuItem.Text = "Broker Wise Bookings";
            this.brokerWiseBookingsToolStripMenuItem.Click += new EventHandler(this.brokerWiseBookingsToolStripMenuItem_Click);
            this.vasuliRegisterToolStripMenuItem.Name = "vasuliRegisterToolStripMenuItem";
            this.vasuliRegisterToolStripMenuItem.Size = new Size(258, 24);
            this.vasuliRegisterToolStripMenuItem.Text = "Vasuli Register";
            this.vasuliRegisterToolStripMenuItem.Click += new EventHandler(this.vasuliRegisterToolStripMenuItem_Click);
            this.vehicleBookingRegisterToolStripMenuItem.Name = "vehicleBookingRegisterToolStripMenuItem";
            this.vehicleBookingRegisterToolStripMenuItem.Size = new Size(258, 24);
            this.vehicleBookingRegisterToolStripMenuItem.Text = "Vehicle Booking Register";
            this.vehicleBookingRegisterToolStripMenuItem.Click += new EventHandler(this.vehicleBookingRegisterToolStripMenuItem_Click);
            this.reportALLINONEToolStripMenuItem.Name = "reportALLINONEToolStripMenuItem";
            this.reportALLINONEToolStripMenuItem.Size = new Size(258, 24);
            this.reportALLINONEToolStripMenuItem.Text = "Report (ALL-IN-ONE)";
            this.reportALLINONEToolStripMenuItem.Click += new EventHandler(this.reportALLINONEToolStripMenuItem_Click);
            this.deliveryRegisterToolStripMenuItem.Name = "deliveryRegisterToolStripMenuItem";
            this.deliveryRegisterToolStripMenuItem.Size = new Size(258, 24);
            this.deliveryRegisterToolStripMenuItem.Text = "Delivery Register";
            this.deliveryRegisterToolStripMenuItem.Click += new EventHandler(this.deliveryRegisterToolStripMenuItem_Click);
            this.gRLRRegisterToolStripMenuItem.Name = "gRLRRegisterToolStripMenuItem";
            this.gRLRRegisterToolStripMenuItem.Size = new Size(258, 24);
            this.gRLRRegisterToolStripMenuItem.Text = "GR/LR Register";
            this.gRLRRegisterToolStripMenuItem.Click += new EventHandler(this.gRLRRegisterToolStripMenuItem_Click);
            this.purchaseRegisterGeneralToolStripMenuItem.Name = "purchaseRegisterGeneralToolStripMenuItem";
            this.purchaseRegisterGeneralToolStripMenuItem.Size = new Size(258, 24);
            this.purchaseRegisterGeneralToolStripMenuItem.Text = "Purchase Register (General)";
            this.purchaseRegisterGeneralToolStripMenuItem.Click += new EventHandler(this.purchaseRegisterGeneralToolStripMenuItem_Click);
            this.tripRegisterOwnVehicleToolStripMenuItem.Name = "tripRegisterOwnVehicleToolStripMenuItem";
            this.tripRegisterOwnVehicleToolStripMenuItem.Size = new Size(258, 24);
            this.tripRegisterOwnVehicleToolStripMenuItem.Text = "Trip Register (Own Vehicle)";
            this.tripRegisterOwnVehicleToolStripMenuItem.Click += new EventHandler(this.tripRegisterOwnVehicleToolStripMenuItem_Click);
            this.gRReceiptToolStripMenuItem.Name = "gRReceiptToolStripMenuItem";
            this.gRReceiptToolStripMenuItem.Size = new Size(268, 24);
            this.gRReceiptToolStripMenuItem.Text = "GR Receipt";
            this.gRReceiptToolStripMenuItem.Visible = false;
            this.gRReceiptToolStripMenuItem.Click += new EventHandler(this.gRReceiptToolStripMenuItem_Click);
            this.purchaseToolStripMenuItem3.Name = "purchaseToolStripMenuItem3";
            this.purchaseToolStripMenuItem3.Size = new Size(268, 24);
            this.purchaseToolStripMenuItem3.Text = "Purchase";
            this.purchaseToolStripMenuItem3.Click += new EventHandler(this.purchaseToolStripMenuItem3_Click);

            this.aCcToolStripMenuItem.BackColor = Color.White;
            this.aCcToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.receiptToolStripMenuItem,
                this.paymentToolStripMenuItem,
                this.contraToolStripMenuItem,
                this.journalToolStripMenuItem,
                this.debitNoteToolStripMenuItem,
                this.creditNoteToolStripMenuItem,
                this.billWiseReceiptToolStripMenuItem,
                this.singleEntrySystemToolStripMenuItem,
                this.reportsALLINONEToolStripMenuItem,
                this.chequeDishonoredToolStripMenuItem });
            this.aCcToolStripMenuItem.Font = new Font("Calibri", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.aCcToolStripMenuItem.ForeColor = Color.Blue;
            this.aCcToolStripMenuItem.Name = "aCcToolStripMenuItem";
            this.aCcToolStripMenuItem.Size = new Size(79, 23);
            this.aCcToolStripMenuItem.Text = "&Accounts";
            this.receiptToolStripMenuItem.Name = "receiptToolStripMenuItem";
            this.receiptToolStripMenuItem.Size = new Size(216, 24);
            this.receiptToolStripMenuItem.Text = "&Receipt";
            this.receiptToolStripMenuItem.Click += new EventHandler(this.receiptToolStripMenuItem_Click);
            this.paymentToolStripMenuItem.Name = "paymentToolStripMenuItem";
            this.paymentToolStripMenuItem.Size = new Size(216, 24);
            this.paymentToolStripMenuItem.Text = "&Payment";
            this.paymentToolStripMenuItem.Click += new EventHandler(this.paymentToolStripMenuItem_Click);
            this.contraToolStripMenuItem.Name = "contraToolStripMenuItem";
            this.contraToolStripMenuItem.Size = new Size(216, 24);
            this.contraToolStripMenuItem.Text = "&Contra";
            this.contraToolStripMenuItem.Click += new EventHandler(this.contraToolStripMenuItem_Click);
            this.journalToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.journalToolStripMenuItem1,
                this.journalGSTInwardToolStripMenuItem,
                this.journalTaxAdjustmentToolStripMenuItem });
            this.journalToolStripMenuItem.Name = "journalToolStripMenuItem";
            this.journalToolStripMenuItem.Size = new Size(216, 24);
            this.journalToolStripMenuItem.Text = "&Journal";
            this.journalToolStripMenuItem.Click += new EventHandler(this.journalToolStripMenuItem_Click);
            this.journalToolStripMenuItem1.Name = "journalToolStripMenuItem1";
            this.journalToolStripMenuItem1.Size = new Size(238, 24);
            this.journalToolStripMenuItem1.Text = "Journal";
            this.journalToolStripMenuItem1.Click += new EventHandler(this.journalToolStripMenuItem1_Click);
            this.journalGSTInwardToolStripMenuItem.Name = "journalGSTInwardToolStripMenuItem";
            this.journalGSTInwardToolStripMenuItem.Size = new Size(238, 24);
            this.journalGSTInwardToolStripMenuItem.Text = "Journal (GST Inward)";
            this.journalGSTInwardToolStripMenuItem.Click += new EventHandler(this.journalGSTInwardToolStripMenuItem_Click);
            this.journalTaxAdjustmentToolStripMenuItem.Name = "journalTaxAdjustmentToolStripMenuItem";
            this.journalTaxAdjustmentToolStripMenuItem.Size = new Size(238, 24);
            this.journalTaxAdjustmentToolStripMenuItem.Text = "Journal (Tax Adjustment)";
            this.journalTaxAdjustmentToolStripMenuItem.Click += new EventHandler(this.journalTaxAdjustmentToolStripMenuItem_Click);
            this.debitNoteToolStripMenuItem.Name = "debitNoteToolStripMenuItem";
            this.debitNoteToolStripMenuItem.Size = new Size(216, 24);
            this.debitNoteToolStripMenuItem.Text = "&Debit Note";
            this.debitNoteToolStripMenuItem.Click += new EventHandler(this.debitNoteToolStripMenuItem_Click);
            this.creditNoteToolStripMenuItem.Name = "creditNoteToolStripMenuItem";
            this.creditNoteToolStripMenuItem.Size = new Size(216, 24);
            this.creditNoteToolStripMenuItem.Text = "Credit &Note";
            this.creditNoteToolStripMenuItem.Click += new EventHandler(this.creditNoteToolStripMenuItem_Click);
            this.billWiseReceiptToolStripMenuItem.Name = "billWiseReceiptToolStripMenuItem";
            this.billWiseReceiptToolStripMenuItem.Size = new Size(216, 24);
            this.billWiseReceiptToolStripMenuItem.Text = "Bill Wise Receipt";
            this.billWiseReceiptToolStripMenuItem.Click += new EventHandler(this.billWiseReceiptToolStripMenuItem_Click);
            this.singleEntrySystemToolStripMenuItem.Name = "singleEntrySystemToolStripMenuItem";
            this.singleEntrySystemToolStripMenuItem.Size = new Size(216, 24);
            this.singleEntrySystemToolStripMenuItem.Text = "Single Entry System";
            this.singleEntrySystemToolStripMenuItem.Click += new EventHandler(this.singleEntrySystemToolStripMenuItem_Click);
            this.reportsALLINONEToolStripMenuItem.Name = "reportsALLINONEToolStripMenuItem";
            this.reportsALLINONEToolStripMenuItem.Size = new Size(216, 24);
            this.reportsALLINONEToolStripMenuItem.Text = "Reports (ALL-IN-ONE)";
            this.reportsALLINONEToolStripMenuItem.Click += new EventHandler(this.reportsALLINONEToolStripMenuItem_Click);
            this.chequeDishonoredToolStripMenuItem.Name = "chequeDishonoredToolStripMenuItem";
            this.chequeDishonoredToolStripMenuItem.Size = new Size(216, 24);
            this.chequeDishonoredToolStripMenuItem.Text = "Cheque Dishonored";
            this.chequeDishonoredToolStripMenuItem.Visible = false;
            this.chequeDishonoredToolStripMenuItem.Click += new EventHandler(this.chequeDishonoredToolStripMenuItem_Click);

            this.reportsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.stockReportsToolStripMenuItem,
                this.purchaseToolStripMenuItem1,
                this.salesToolStripMenuItem,
                this.salesOrdersToolStripMenuItem,
                this.ordersToolStripMenuItem,
                this.replacementToolStripMenuItem1,
                this.reOrderReportToolStripMenuItem });
            this.reportsToolStripMenuItem.Font = new Font("Calibri", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.reportsToolStripMenuItem.ForeColor = Color.Blue;
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new Size(61, 23);
            this.reportsToolStripMenuItem.Text = "&Stocks";
            this.stockReportsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.productLedgerToolStripMenuItem,
                this.stockInHandToolStripMenuItem,
                this.stockInHandScrapToolStripMenuItem,
                this.stockValuationToolStripMenuItem,
                this.genericWiseStockToolStripMenuItem,
                this.categoryWiseStockToolStripMenuItem,
                this.productModeWiseStockToolStripMenuItem,
                this.productTypeWiseStockToolStripMenuItem,
                this.minQtyLevelToolStripMenuItem,
                this.transferReportToolStripMenuItem,
                this.challanWisePurcSaleToolStripMenuItem,
                this.nearExpiryReportToolStripMenuItem,
                this.stockInHandDateToolStripMenuItem });
            this.stockReportsToolStripMenuItem.Name = "stockReportsToolStripMenuItem";
            this.stockReportsToolStripMenuItem.Size = new Size(182, 24);
            this.stockReportsToolStripMenuItem.Text = "S&tock ";
            this.productLedgerToolStripMenuItem.Name = "productLedgerToolStripMenuItem";
            this.productLedgerToolStripMenuItem.Size = new Size(243, 24);
            this.productLedgerToolStripMenuItem.Text = "Product Ledger";
            this.productLedgerToolStripMenuItem.Click += new EventHandler(this.productLedgerToolStripMenuItem_Click);
            this.stockInHandToolStripMenuItem.Name = "stockInHandToolStripMenuItem";
            this.stockInHandToolStripMenuItem.Size = new Size(243, 24);
            this.stockInHandToolStripMenuItem.Text = "Stock In Hand";
            this.stockInHandToolStripMenuItem.Click += new EventHandler(this.stockInHandToolStripMenuItem_Click);
            this.stockInHandScrapToolStripMenuItem.Name = "stockInHandScrapToolStripMenuItem";
            this.stockInHandScrapToolStripMenuItem.Size = new Size(243, 24);
            this.stockInHandScrapToolStripMenuItem.Text = "Stock In Hand (Scrap)";
            this.stockInHandScrapToolStripMenuItem.Click += new EventHandler(this.stockInHandScrapToolStripMenuItem_Click);
            this.stockValuationToolStripMenuItem.Name = "stockValuationToolStripMenuItem";
            this.stockValuationToolStripMenuItem.Size = new Size(243, 24);
            this.stockValuationToolStripMenuItem.Text = "Stock Valuation";
            this.stockValuationToolStripMenuItem.Click += new EventHandler(this.stockValuationToolStripMenuItem_Click);
            this.genericWiseStockToolStripMenuItem.Name = "genericWiseStockToolStripMenuItem";
            this.genericWiseStockToolStripMenuItem.Size = new Size(243, 24);
            this.genericWiseStockToolStripMenuItem.Text = "Generic Wise Stock";
            this.genericWiseStockToolStripMenuItem.Click += new EventHandler(this.genericWiseStockToolStripMenuItem_Click);
            this.categoryWiseStockToolStripMenuItem.Name = "categoryWiseStockToolStripMenuItem";
            this.categoryWiseStockToolStripMenuItem.Size = new Size(243, 24);
            this.categoryWiseStockToolStripMenuItem.Text = "Category Wise Stock";
            this.categoryWiseStockToolStripMenuItem.Click += new EventHandler(this.categoryWiseStockToolStripMenuItem_Click);
            this.productModeWiseStockToolStripMenuItem.Name = "productModeWiseStockToolStripMenuItem";
            this.productModeWiseStockToolStripMenuItem.Size = new Size(243, 24);
            this.productModeWiseStockToolStripMenuItem.Text = "Product Mode Wise Stock";
            this.productModeWiseStockToolStripMenuItem.Click += new EventHandler(this.productModeWiseStockToolStripMenuItem_Click);
            this.productTypeWiseStockToolStripMenuItem.Name = "productTypeWiseStockToolStripMenuItem";
            this.productTypeWiseStockToolStripMenuItem.Size = new Size(243, 24);
            this.productTypeWiseStockToolStripMenuItem.Text = "Product Type Wise Stock";
            this.productTypeWiseStockToolStripMenuItem.Click += new EventHandler(this.productTypeWiseStockToolStripMenuItem_Click);
            this.minQtyLevelToolStripMenuItem.Name = "minQtyLevelToolStripMenuItem";
            this.minQtyLevelToolStripMenuItem.Size = new Size(243, 24);
            this.minQtyLevelToolStripMenuItem.Text = "Minimum Qty Level";
            this.minQtyLevelToolStripMenuItem.Click += new EventHandler(this.minQtyLevelToolStripMenuItem_Click);
            this.transferReportToolStripMenuItem.Name = "transferReportToolStripMenuItem";
            this.transferReportToolStripMenuItem.Size = new Size(243, 24);
            this.transferReportToolStripMenuItem.Text = "Transfer Report";
            this.transferReportToolStripMenuItem.Click += new EventHandler(this.transferReportToolStripMenuItem_Click);
            this.challanWisePurcSaleToolStripMenuItem.Name = "challanWisePurcSaleToolStripMenuItem";
            this.challanWisePurcSaleToolStripMenuItem.Size = new Size(243, 24);
            this.challanWisePurcSaleToolStripMenuItem.Text = "Challan  Wise Purc/Sale";
            this.challanWisePurcSaleToolStripMenuItem.Click += new EventHandler(this.challanWisePurcSaleToolStripMenuItem_Click);
            this.nearExpiryReportToolStripMenuItem.Name = "nearExpiryReportToolStripMenuItem";
            this.nearExpiryReportToolStripMenuItem.Size = new Size(243, 24);
            this.nearExpiryReportToolStripMenuItem.Text = "Near Expiry Report";
            this.nearExpiryReportToolStripMenuItem.Click += new EventHandler(this.nearExpiryReportToolStripMenuItem_Click);
            this.stockInHandDateToolStripMenuItem.Name = "stockInHandDateToolStripMenuItem";
            this.stockInHandDateToolStripMenuItem.Size = new Size(243, 24);
            this.stockInHandDateToolStripMenuItem.Text = "Stock In Hand (Date)";
            this.stockInHandDateToolStripMenuItem.Click += new EventHandler(this.stockInHandDateToolStripMenuItem_Click);
            this.purchaseToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
                this.dateWisePurchaseToolStripMenuItem,
                this.partyWisePurchaseToolStripMenuItem,
                this.productWisePurcRatesToolStripMenuItem,
                this.companyWisePurchaseToolStripMenuItem,
                this.bLLPLToolStripMenuItem,
                this.cODReportToolStripMenuItem,
                this.roadPermitRegisterToolStripMenuItem,
                this.productPartyWisePurchaseToolStripMenuItem,
                this.batchNoWisePurchaseToolStripMenuItem,
                this.dateWisePurchaseWithDetailsToolStripMenuItem });
            this.purchaseToolStripMenuItem1.Name = "purchaseToolStripMenuItem1";
            this.purchaseToolStripMenuItem1.Size = new Size(182, 24);
            this.purchaseToolStripMenuItem1.Text = "&Purchase ";
            this.dateWisePurchaseToolStripMenuItem.Name = "dateWisePurchaseToolStripMenuItem";
            this.dateWisePurchaseToolStripMenuItem.Size = new Size(291, 24);
            this.dateWisePurchaseToolStripMenuItem.Text = "Date Wise Purchase";
            this.dateWisePurchaseToolStripMenuItem.Click += new EventHandler(this.dateWisePurchaseToolStripMenuItem_Click);
            this.partyWisePurchaseToolStripMenuItem.Name = "partyWisePurchaseToolStripMenuItem";
            this.partyWisePurchaseToolStripMenuItem.Size = new Size(291, 24);
            this.partyWisePurchaseToolStripMenuItem.Text = "Party Wise Purchase";
            this.partyWisePurchaseToolStripMenuItem.Click += new EventHandler(this.partyWisePurchaseToolStripMenuItem_Click);
            this.productWisePurcRatesToolStripMenuItem.Name = "productWisePurcRatesToolStripMenuItem";
            this.productWisePurcRatesToolStripMenuItem.Size = new Size(291, 24);
            this.productWisePurcRatesToolStripMenuItem.Text = "Product Wise Purc. Rates";
            this.productWisePurcRatesToolStripMenuItem.Click += new EventHandler(this.productWisePurcRatesToolStripMenuItem_Click);
            this.companyWisePurchaseToolStripMenuItem.Name = "companyWisePurchaseToolStripMenuItem";
            this.companyWisePurchaseToolStripMenuItem.Size = new Size(291, 24);
            this.companyWisePurchaseToolStripMenuItem.Text = "Company Wise Purchase";
            this.companyWisePurchaseToolStripMenuItem.Click += new EventHandler(this.companyWisePurchaseToolStripMenuItem_Click);
            this.bLLPLToolStripMenuItem.Name = "bLLPLToolStripMenuItem";
            this.bLLPLToolStripMenuItem.Size = new Size(291, 24);
            this.bLLPLToolStripMenuItem.Text = "BL/LPL";
            this.bLLPLToolStripMenuItem.Click += new EventHandler(this.bLLPLToolStripMenuItem_Click);
            this.cODReportToolStripMenuItem.Name = "cODReportToolStripMenuItem";
            this.cODReportToolStripMenuItem.Size = new Size(291, 24);
            this.cODReportToolStripMenuItem.Text = "COD Report";
            this.cODReportToolStripMenuItem.Click += new EventHandler(this.cODReportToolStripMenuItem_Click);
            this.roadPermitRegisterToolStripMenuItem.Name = "roadPermitRegisterToolStripMenuItem";
            this.roadPermitRegisterToolStripMenuItem.Size = new Size(291, 24);
            this.roadPermitRegisterToolStripMenuItem.Text = "Road Permit Register";
            this.roadPermitRegisterToolStripMenuItem.Click += new EventHandler(this.roadPermitRegisterToolStripMenuItem_Click);
            this.productPartyWisePurchaseToolStripMenuItem.Name = "productPartyWisePurchaseToolStripMenuItem";
            this.productPartyWisePurchaseToolStripMenuItem.Size = new Size(291, 24);
            this.productPartyWisePurchaseToolStripMenuItem.Text = "Product / Party Wise Purchase";
            this.productPartyWisePurchaseToolStripMenuItem.Click += new EventHandler(this.productPartyWisePurchaseToolStripMenuItem_Click);
            this.batchNoWisePurchaseToolStripMenuItem.Name = "batchNoWisePurchaseToolStripMenuItem";
            this.batchNoWisePurchaseToolStripMenuItem.Size = new Size(291, 24);
            this.batchNoWisePurchaseToolStripMenuItem.Text = "Batch No. Wise Purchase";
            this.batchNoWisePurchaseToolStripMenuItem.Click += new EventHandler(this.batchNoWisePurchaseToolStripMenuItem_Click);
            this.dateWisePurchaseWithDetailsToolStripMenuItem.Name = "dateWisePurchaseWithDetailsToolStripMenuItem";
            this.dateWisePurchaseWithDetailsToolStripMenuItem.Size = new Size(291, 24);
            this.dateWisePurchaseWithDetailsToolStripMenuItem.Text = "Date Wise Purchase With Details";
            this.dateWisePurchaseWithDetailsToolStripMenuItem.Click += new EventHandler(this.dateWisePurchaseWithDetailsToolStripMenuItem_Click);
            this.salesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.dateWiseSaleToolStripMenuItem,
                this.partyWiseSaleToolStripMenuItem,
                this.mRWiseSaleToolStripMenuItem,
                this.interestBillWiseToolStripMenuItem,
                this.companyToolStripMenuItem1,
                this.challanPartyProductDetailsToolStripMenuItem,
                this.companyPartyProductWiseSaleToolStripMenuItem,
                this.batchNoWiseSaleToolStripMenuItem,
                this.categoryProductBillWiseSaleToolStripMenuItem,
                this.dateWiseSaleExciseDetailsMFGToolStripMenuItem,
                this.pendingChallanToolStripMenuItem,
                this.dateWiseSaleWithIssueTimeToolStripMenuItem,
                this.billWiseProductsWithRemarksToolStripMenuItem,
                this.dateWiseProductWiseSalesToolStripMenuItem,
                this.stockSalesAnalysisToolStripMenuItem,
                this.toolStripMenuItemProductPartyWiseSales,
                this.saleReportWithBillRemarksToolStripMenuItem,
                this.monthlyToolStripMenuItem });
            this.salesToolStripMenuItem.Name = "salesToolStripMenuItem";
            this.salesToolStripMenuItem.Size = new Size(182, 24);
            this.salesToolStripMenuItem.Text = "&Sales";
            this.dateWiseSaleToolStripMenuItem.Name = "dateWiseSaleToolStripMenuItem";
            this.dateWiseSaleToolStripMenuItem.Size = new Size(323, 24);
            this.dateWiseSaleToolStripMenuItem.Text = "Date Wise Sale";
            this.dateWiseSaleToolStripMenuItem.Click += new EventHandler(this.dateWiseSaleToolStripMenuItem_Click);
            this.partyWiseSaleToolStripMenuItem.Name = "partyWiseSaleToolStripMenuItem";
            this.partyWiseSaleToolStripMenuItem.Size = new Size(323, 24);
            this.partyWiseSaleToolStripMenuItem.Text = "Party Wise Sale";
            this.partyWiseSaleToolStripMenuItem.Click += new EventHandler(this.partyWiseSaleToolStripMenuItem_Click);
            this.mRWiseSaleToolStripMenuItem.Name = "mRWiseSaleToolStripMenuItem";
            this.mRWiseSaleToolStripMenuItem.Size = new Size(323, 24);
            this.mRWiseSaleToolStripMenuItem.Text = "MR Wise Sale";
            this.mRWiseSaleToolStripMenuItem.Click += new EventHandler(this.mRWiseSaleToolStripMenuItem_Click);
            this.interestBillWiseToolStripMenuItem.Name = "interestBillWiseToolStripMenuItem";
            this.interestBillWiseToolStripMenuItem.Size = new Size(323, 24);
            this.interestBillWiseToolStripMenuItem.Text = "Interest Bill Wise";
            this.interestBillWiseToolStripMenuItem.Click += new EventHandler(this.interestBillWiseToolStripMenuItem_Click);
            this.companyToolStripMenuItem1.Name = "companyToolStripMenuItem1";
            this.companyToolStripMenuItem1.Size = new Size(323, 24);
            this.companyToolStripMenuItem1.Text = "Company/Product Wise Sale";
            this.companyToolStripMenuItem1.Click += new EventHandler(this.companyToolStripMenuItem1_Click);
            this.challanPartyProductDetailsToolStripMenuItem.Name = "challanPartyProductDetailsToolStripMenuItem";
            this.challanPartyProductDetailsToolStripMenuItem.Size = new Size(323, 24);
            this.challanPartyProductDetailsToolStripMenuItem.Text = "Challan Party/Product Details";
            this.challanPartyProductDetailsToolStripMenuItem.Click += new EventHandler(this.challanPartyProductDetailsToolStripMenuItem_Click);
            this.companyPartyProductWiseSaleToolStripMenuItem.Name = "companyPartyProductWiseSaleToolStripMenuItem";
            this.companyPartyProductWiseSaleToolStripMenuItem.Size = new Size(323, 24);
            this.companyPartyProductWiseSaleToolStripMenuItem.Text = "Company/Party/Product Wise Sale";
            this.companyPartyProductWiseSaleToolStripMenuItem.Click += new EventHandler(this.companyPartyProductWiseSaleToolStripMenuItem_Click);
            this.batchNoWiseSaleToolStripMenuItem.Name = "batchNoWiseSaleToolStripMenuItem";
            this.batchNoWiseSaleToolStripMenuItem.Size = new Size(323, 24);
            this.batchNoWiseSaleToolStripMenuItem.Text = "Batch No Wise Sale";
            this.batchNoWiseSaleToolStripMenuItem.Click += new EventHandler(this.batchNoWiseSaleToolStripMenuItem_Click);
            this.categoryProductBillWiseSaleToolStripMenuItem.Name = "categoryProductBillWiseSaleToolStripMenuItem";
            this.categoryProductBillWiseSaleToolStripMenuItem.Size = new Size(323, 24);
            this.categoryProductBillWiseSaleToolStripMenuItem.Text = "Category/Product/Bill Wise Sale";
            this.categoryProductBillWiseSaleToolStripMenuItem.Click += new EventHandler(this.categoryProductBillWiseSaleToolStripMenuItem_Click);
            this.dateWiseSaleExciseDetailsMFGToolStripMenuItem.Name = "dateWiseSaleExciseDetailsMFGToolStripMenuItem";
            this.dateWiseSaleExciseDetailsMFGToolStripMenuItem.Size = new Size(323, 24);
            this.dateWiseSaleExciseDetailsMFGToolStripMenuItem.Text = "Date Wise Sale (Excise Details - MFG)";
            this.dateWiseSaleExciseDetailsMFGToolStripMenuItem.Click += new EventHandler(this.dateWiseSaleExciseDetailsMFGToolStripMenuItem_Click);
            this.pendingChallanToolStripMenuItem.Name = "pendingChallanToolStripMenuItem";
            this.pendingChallanToolStripMenuItem.Size = new Size(323, 24);
            this.pendingChallanToolStripMenuItem.Text = "Pending Challan";
            this.pendingChallanToolStripMenuItem.Click += new EventHandler(this.pendingChallanToolStripMenuItem_Click);
            this.dateWiseSaleWithIssueTimeToolStripMenuItem.Name = "dateWiseSaleWithIssueTimeToolStripMenuItem";
            this.dateWiseSaleWithIssueTimeToolStripMenuItem.Size = new Size(323, 24);
            this.dateWiseSaleWithIssueTimeToolStripMenuItem.Text = "Date Wise Sale With Issue Time";
            this.dateWiseSaleWithIssueTimeToolStripMenuItem.Click += new EventHandler(this.dateWiseSaleWithIssueTimeToolStripMenuItem_Click);
            this.billWiseProductsWithRemarksToolStripMenuItem.Name = "billWiseProductsWithRemarksToolStripMenuItem";
            this.billWiseProductsWithRemarksToolStripMenuItem.Size = new Size(323, 24);
            this.billWiseProductsWithRemarksToolStripMenuItem.Text = "Bill Wise Products With Remarks";
            this.billWiseProductsWithRemarksToolStripMenuItem.Click += new EventHandler(this.billWiseProductsWithRemarksToolStripMenuItem_Click);
            this.dateWiseProductWiseSalesToolStripMenuItem.Name = "dateWiseProductWiseSalesToolStripMenuItem";
            this.dateWiseProductWiseSalesToolStripMenuItem.Size = new Size(323, 24);
            this.dateWiseProductWiseSalesToolStripMenuItem.Text = "Date Wise / Product Wise Sales";
            this.dateWiseProductWiseSalesToolStripMenuItem.Click += new EventHandler(this.dateWiseProductWiseSalesToolStripMenuItem_Click);
            this.stockSalesAnalysisToolStripMenuItem.Name = "stockSalesAnalysisToolStripMenuItem";
            this.stockSalesAnalysisToolStripMenuItem.Size = new Size(323, 24);
            this.stockSalesAnalysisToolStripMenuItem.Text = "Stock && Sales Analysis";
            this.stockSalesAnalysisToolStripMenuItem.Click += new EventHandler(this.stockSalesAnalysisToolStripMenuItem_Click);
            this.toolStripMenuItemProductPartyWiseSales.Name = "toolStripMenuItemProductPartyWiseSales";
            this.toolStripMenuItemProductPartyWiseSales.Size = new Size(323, 24);
            this.toolStripMenuItemProductPartyWiseSales.Text = "Product/Party Wise Sales";
            this.toolStripMenuItemProductPartyWiseSales.Click += new EventHandler(this.toolStripMenuItemProductPartyWiseSales_Click);
            this.saleReportWithBillRemarksToolStripMenuItem.Name = "saleReportWithBillRemarksToolStripMenuItem";
            this.saleReportWithBillRemarksToolStripMenuItem.Size = new Size(323, 24);
            this.saleReportWithBillRemarksToolStripMenuItem.Text = "Sale Report with Bill Remarks";
            this.saleReportWithBillRemarksToolStripMenuItem.Click += new EventHandler(this.saleReportWithBillRemarksToolStripMenuItem_Click);
            this.monthlyToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.partyWiseMonthlySaleToolStripMenuItem,
                this.productWiseMonthlySaleToolStripMenuItem,
                this.mRAreaWiseMonthlySaleToolStripMenuItem });
            this.monthlyToolStripMenuItem.Name = "monthlyToolStripMenuItem";
            this.monthlyToolStripMenuItem.Size = new Size(323, 24);
            this.monthlyToolStripMenuItem.Text = "Monthly";
            this.partyWiseMonthlySaleToolStripMenuItem.Name = "partyWiseMonthlySaleToolStripMenuItem";
            this.partyWiseMonthlySaleToolStripMenuItem.Size = new Size(261, 24);
            this.partyWiseMonthlySaleToolStripMenuItem.Text = "Party Wise Monthly Sale";
            this.partyWiseMonthlySaleToolStripMenuItem.Click += new EventHandler(this.partyWiseMonthlySaleToolStripMenuItem_Click);
            this.productWiseMonthlySaleToolStripMenuItem.Name = "productWiseMonthlySaleToolStripMenuItem";
            this.productWiseMonthlySaleToolStripMenuItem.Size = new Size(261, 24);
            this.productWiseMonthlySaleToolStripMenuItem.Text = "Product Wise Monthly Sale";
            this.productWiseMonthlySaleToolStripMenuItem.Click += new EventHandler(this.productWiseMonthlySaleToolStripMenuItem_Click);
            this.mRAreaWiseMonthlySaleToolStripMenuItem.Name = "mRAreaWiseMonthlySaleToolStripMenuItem";
            this.mRAreaWiseMonthlySaleToolStripMenuItem.Size = new Size(261, 24);
            this.mRAreaWiseMonthlySaleToolStripMenuItem.Text = "MR/Area Wise Monthly Sale";
            this.mRAreaWiseMonthlySaleToolStripMenuItem.Click += new EventHandler(this.mRAreaWiseMonthlySaleToolStripMenuItem_Click);
            this.salesOrdersToolStripMenuItem.Name = "salesOrdersToolStripMenuItem";
            this.salesOrdersToolStripMenuItem.Size = new Size(182, 24);
            this.salesOrdersToolStripMenuItem.Text = "Sales O&rders";
            this.salesOrdersToolStripMenuItem.Click += new EventHandler(this.salesOrdersToolStripMenuItem_Click);
            this.ordersToolStripMenuItem.Name = "ordersToolStripMenuItem";
            this.ordersToolStripMenuItem.Size = new Size(182, 24);
            this.ordersToolStripMenuItem.Text = "Purchase &Orders";
            this.ordersToolStripMenuItem.Click += new EventHandler(this.ordersToolStripMenuItem_Click);
            this.replacementToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
                this.partyWiseToolStripMenuItem });
            this.replacementToolStripMenuItem1.Name = "replacementToolStripMenuItem1";
            this.replacementToolStripMenuItem1.Size = new Size(182, 24);
            this.replacementToolStripMenuItem1.Text = "Replacement";
            this.partyWiseToolStripMenuItem.Name = "partyWiseToolStripMenuItem";
            this.partyWiseToolStripMenuItem.Size = new Size(237, 24);
            this.partyWiseToolStripMenuItem.Text = "Party Wise Replacement";
            this.partyWiseToolStripMenuItem.Click += new EventHandler(this.partyWiseToolStripMenuItem_Click);
            this.reOrderReportToolStripMenuItem.Name = "reOrderReportToolStripMenuItem";
            this.reOrderReportToolStripMenuItem.Size = new Size(182, 24);
            this.reOrderReportToolStripMenuItem.Text = "ReOrder Report";
            this.reOrderReportToolStripMenuItem.Click += new EventHandler(this.reOrderReportToolStripMenuItem_Click);

            this.finalAccountsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.cashBankLedgerToolStripMenuItem1,
                this.partyLedgerToolStripMenuItem1,
                this.dayBookToolStripMenuItem,
                this.outstandingsToolStripMenuItem1,
                this.purchaseRegisterToolStripMenuItem,
                this.salesRegisterToolStripMenuItem,
                this.dutiesTaxesToolStripMenuItem,
                this.groupSummaryToolStripMenuItem,
                this.interestLedgerToolStripMenuItem,
                this.formsRegisterToolStripMenuItem,
                this.trialBalanceToolStripMenuItem,
                this.profitLossToolStripMenuItem,
                this.balanceSheetToolStripMenuItem,
                this.bankReconciliationToolStripMenuItem,
                this.otherReportsToolStripMenuItem });
            this.finalAccountsToolStripMenuItem.Font = new Font("Calibri", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.finalAccountsToolStripMenuItem.ForeColor = Color.Blue;
            this.finalAccountsToolStripMenuItem.Name = "finalAccountsToolStripMenuItem";
            this.finalAccountsToolStripMenuItem.Size = new Size(114, 23);
            this.finalAccountsToolStripMenuItem.Text = "&Final Accounts";
            this.cashBankLedgerToolStripMenuItem1.Name = "cashBankLedgerToolStripMenuItem1";
            this.cashBankLedgerToolStripMenuItem1.Size = new Size(206, 24);
            this.cashBankLedgerToolStripMenuItem1.Text = "Cash / Bank Ledger";
            this.cashBankLedgerToolStripMenuItem1.Click += new EventHandler(this.cashBankLedgerToolStripMenuItem1_Click);
            this.partyLedgerToolStripMenuItem1.Name = "partyLedgerToolStripMenuItem1";
            this.partyLedgerToolStripMenuItem1.Size = new Size(206, 24);
            this.partyLedgerToolStripMenuItem1.Text = "Party Ledger";
            this.partyLedgerToolStripMenuItem1.Click += new EventHandler(this.partyLedgerToolStripMenuItem1_Click);
            this.dayBookToolStripMenuItem.Name = "dayBookToolStripMenuItem";
            this.dayBookToolStripMenuItem.Size = new Size(206, 24);
            this.dayBookToolStripMenuItem.Text = "Day Book";
            this.dayBookToolStripMenuItem.Click += new EventHandler(this.dayBookToolStripMenuItem_Click);
            this.outstandingsToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
                this.customersToolStripMenuItem,
                this.suppliersToolStripMenuItem,
                this.ageingAnalysisToolStripMenuItem,
                this.outstandingAfterRetailSaleToolStripMenuItem,
                this.billByBillAdjustedToolStripMenuItem,
                this.billsNotAdjustedToolStripMenuItem });
            this.outstandingsToolStripMenuItem1.Name = "outstandingsToolStripMenuItem1";
            this.outstandingsToolStripMenuItem1.Size = new Size(206, 24);
            this.outstandingsToolStripMenuItem1.Text = "Outstandings";
            this.customersToolStripMenuItem.Name = "customersToolStripMenuItem";
            this.customersToolStripMenuItem.Size = new Size(265, 24);
            this.customersToolStripMenuItem.Text = "Customers";
            this.customersToolStripMenuItem.Click += new EventHandler(this.customersToolStripMenuItem_Click);
            this.suppliersToolStripMenuItem.Name = "suppliersToolStripMenuItem";
            this.suppliersToolStripMenuItem.Size = new Size(265, 24);
            this.suppliersToolStripMenuItem.Text = "Suppliers";
            this.suppliersToolStripMenuItem.Click += new EventHandler(this.suppliersToolStripMenuItem_Click);
            this.ageingAnalysisToolStripMenuItem.Name = "ageingAnalysisToolStripMenuItem";
            this.ageingAnalysisToolStripMenuItem.Size = new Size(265, 24);
            this.ageingAnalysisToolStripMenuItem.Text = "Ageing Analysis";
            this.ageingAnalysisToolStripMenuItem.Click += new EventHandler(this.ageingAnalysisToolStripMenuItem_Click);
            this.outstandingAfterRetailSaleToolStripMenuItem.Name = "outstandingAfterRetailSaleToolStripMenuItem";
            this.outstandingAfterRetailSaleToolStripMenuItem.Size = new Size(265, 24);
            this.outstandingAfterRetailSaleToolStripMenuItem.Text = "Outstanding After Retail Sale";
            this.outstandingAfterRetailSaleToolStripMenuItem.Click += new EventHandler(this.outstandingAfterRetailSaleToolStripMenuItem_Click);
            this.billByBillAdjustedToolStripMenuItem.Name = "billByBillAdjustedToolStripMenuItem";
            this.billByBillAdjustedToolStripMenuItem.Size = new Size(265, 24);
            this.billByBillAdjustedToolStripMenuItem.Text = "Bill-By-Bill Adjusted";
            this.billByBillAdjustedToolStripMenuItem.Click += new EventHandler(this.billByBillAdjustedToolStripMenuItem_Click);
            this.billsNotAdjustedToolStripMenuItem.Name = "billsNotAdjustedToolStripMenuItem";
            this.billsNotAdjustedToolStripMenuItem.Size = new Size(265, 24);
            this.billsNotAdjustedToolStripMenuItem.Text = "Bills Not Adjusted";
            this.billsNotAdjustedToolStripMenuItem.Click += new EventHandler(this.billsNotAdjustedToolStripMenuItem_Click);
            this.purchaseRegisterToolStripMenuItem.Name = "purchaseRegisterToolStripMenuItem";
            this.purchaseRegisterToolStripMenuItem.Size = new Size(206, 24);
            this.purchaseRegisterToolStripMenuItem.Text = "Purchase Register";
            this.purchaseRegisterToolStripMenuItem.Click += new EventHandler(this.purchaseRegisterToolStripMenuItem_Click);
            this.salesRegisterToolStripMenuItem.Name = "salesRegisterToolStripMenuItem";
            this.salesRegisterToolStripMenuItem.Size = new Size(206, 24);
            this.salesRegisterToolStripMenuItem.Text = "Sales Register";
            this.salesRegisterToolStripMenuItem.Click += new EventHandler(this.salesRegisterToolStripMenuItem_Click);
            this.dutiesTaxesToolStripMenuItem.Name = "dutiesTaxesToolStripMenuItem";
            this.dutiesTaxesToolStripMenuItem.Size = new Size(206, 24);
            this.dutiesTaxesToolStripMenuItem.Text = "Duties and Taxes";
            this.dutiesTaxesToolStripMenuItem.Click += new EventHandler(this.dutiesTaxesToolStripMenuItem_Click);
            this.groupSummaryToolStripMenuItem.Name = "groupSummaryToolStripMenuItem";
            this.groupSummaryToolStripMenuItem.Size = new Size(206, 24);
            this.groupSummaryToolStripMenuItem.Text = "Group Summary";
            this.groupSummaryToolStripMenuItem.Click += new EventHandler(this.groupSummaryToolStripMenuItem_Click);
            this.interestLedgerToolStripMenuItem.Name = "interestLedgerToolStripMenuItem";
            this.interestLedgerToolStripMenuItem.Size = new Size(206, 24);
            this.interestLedgerToolStripMenuItem.Text = "Interest Ledger";
            this.interestLedgerToolStripMenuItem.Click += new EventHandler(this.interestLedgerToolStripMenuItem_Click);
            this.formsRegisterToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.receivingFromDepttToolStripMenuItem,
                this.issueReceiveToolStripMenuItem });
            this.formsRegisterToolStripMenuItem.Name = "formsRegisterToolStripMenuItem";
            this.formsRegisterToolStripMenuItem.Size = new Size(206, 24);
            this.formsRegisterToolStripMenuItem.Text = "Forms Register";
            this.formsRegisterToolStripMenuItem.Click += new EventHandler(this.formsRegisterToolStripMenuItem_Click);
            this.receivingFromDepttToolStripMenuItem.Name = "receivingFromDepttToolStripMenuItem";
            this.receivingFromDepttToolStripMenuItem.Size = new Size(218, 24);
            this.receivingFromDepttToolStripMenuItem.Text = "Receiving From Deptt";
            this.receivingFromDepttToolStripMenuItem.Click += new EventHandler(this.receivingFromDepttToolStripMenuItem_Click);
            this.issueReceiveToolStripMenuItem.Name = "issueReceiveToolStripMenuItem";
            this.issueReceiveToolStripMenuItem.Size = new Size(218, 24);
            this.issueReceiveToolStripMenuItem.Text = "Issue / Receive";
            this.issueReceiveToolStripMenuItem.Click += new EventHandler(this.issueReceiveToolStripMenuItem_Click);
            this.trialBalanceToolStripMenuItem.Name = "trialBalanceToolStripMenuItem";
            this.trialBalanceToolStripMenuItem.Size = new Size(206, 24);
            this.trialBalanceToolStripMenuItem.Text = "Trial Balance";
            this.trialBalanceToolStripMenuItem.Click += new EventHandler(this.trialBalanceToolStripMenuItem_Click);
            this.profitLossToolStripMenuItem.Name = "profitLossToolStripMenuItem";
            this.profitLossToolStripMenuItem.Size = new Size(206, 24);
            this.profitLossToolStripMenuItem.Text = "Profit && Loss";
            this.profitLossToolStripMenuItem.Click += new EventHandler(this.profitLossToolStripMenuItem_Click);
            this.balanceSheetToolStripMenuItem.Name = "balanceSheetToolStripMenuItem";
            this.balanceSheetToolStripMenuItem.Size = new Size(206, 24);
            this.balanceSheetToolStripMenuItem.Text = "Balance Sheet";
            this.balanceSheetToolStripMenuItem.Click += new EventHandler(this.balanceSheetToolStripMenuItem_Click);
            this.bankReconciliationToolStripMenuItem.Name = "bankReconciliationToolStripMenuItem";
            this.bankReconciliationToolStripMenuItem.Size = new Size(206, 24);
            this.bankReconciliationToolStripMenuItem.Text = "Bank Reconciliation";
            this.bankReconciliationToolStripMenuItem.Click += new EventHandler(this.bankReconciliationToolStripMenuItem_Click);
            this.otherReportsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.salePurcRecpPaymAnalysisToolStripMenuItem,
                this.chequeNoSearchingToolStripMenuItem });
            this.otherReportsToolStripMenuItem.Name = "otherReportsToolStripMenuItem";
            this.otherReportsToolStripMenuItem.Size = new Size(206, 24);
            this.otherReportsToolStripMenuItem.Text = "Other Reports";
            this.salePurcRecpPaymAnalysisToolStripMenuItem.Name = "salePurcRecpPaymAnalysisToolStripMenuItem";
            this.salePurcRecpPaymAnalysisToolStripMenuItem.Size = new Size(275, 24);
            this.salePurcRecpPaymAnalysisToolStripMenuItem.Text = "Sale/Purc/Recp/Paym Analysis";
            this.salePurcRecpPaymAnalysisToolStripMenuItem.Click += new EventHandler(this.salePurcRecpPaymAnalysisToolStripMenuItem_Click);
            this.chequeNoSearchingToolStripMenuItem.Name = "chequeNoSearchingToolStripMenuItem";
            this.chequeNoSearchingToolStripMenuItem.Size = new Size(275, 24);
            this.chequeNoSearchingToolStripMenuItem.Text = "Cheque No Searching";
            this.chequeNoSearchingToolStripMenuItem.Click += new EventHandler(this.chequeNoSearchingToolStripMenuItem_Click);

            this.mISToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
                this.multiPrintingToolStripMenuItem,
                this.updateToolStripMenuItem,
                this.vatReturnToolStripMenuItem,
                this.grossProfitToolStripMenuItem,
                this.grossProfitBillWiseToolStripMenuItem,
                this.counterToolStripMenuItem,
                this.counter2ToolStripMenuItem,
                this.commissionRegisterToolStripMenuItem,
                this.saleOnRetailToolStripMenuItem,
                this.pendingOrderClearanceToolStripMenuItem,
                this.installmentsSaleToolStripMenuItem,
                this.remindersToolStripMenuItem,
                this.vehicleWiseGrossProfitToolStripMenuItem,
                this.barcodeCreationToolStripMenuItem,
                this.gSTToolStripMenuItem });
            this.mISToolStripMenuItem1.Font = new Font("Calibri", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.mISToolStripMenuItem1.ForeColor = Color.Blue;
            this.mISToolStripMenuItem1.Name = "mISToolStripMenuItem1";
            this.mISToolStripMenuItem1.Size = new Size(46, 23);
            this.mISToolStripMenuItem1.Text = "M&IS";
            this.multiPrintingToolStripMenuItem.Name = "multiPrintingToolStripMenuItem";
            this.multiPrintingToolStripMenuItem.Size = new Size(238, 24);
            this.multiPrintingToolStripMenuItem.Text = "Multi Printing";
            this.multiPrintingToolStripMenuItem.Click += new EventHandler(this.multiPrintingToolStripMenuItem_Click);
            this.updateToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.saleBillNoToolStripMenuItem,
                this.billChangeRecordsToolStripMenuItem,
                this.multiEditingToolStripMenuItem,
                this.multiTaskToolStripMenuItem,
                this.missingBillNosToolStripMenuItem,
                this.voucherSerializationToolStripMenuItem,
                this.importProductsFromExcelToolStripMenuItem,
                this.deleteRecordsToolStripMenuItem,
                this.logRegisterToolStripMenuItem,
                this.dataUploadToolStripMenuItem });
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new Size(238, 24);
            this.updateToolStripMenuItem.Text = "Update ";
            this.saleBillNoToolStripMenuItem.Name = "saleBillNoToolStripMenuItem";
            this.saleBillNoToolStripMenuItem.Size = new Size(213, 24);
            this.saleBillNoToolStripMenuItem.Text = "Sale Bill No.";
            this.saleBillNoToolStripMenuItem.Click += new EventHandler(this.saleBillNoToolStripMenuItem_Click);
            this.billChangeRecordsToolStripMenuItem.Name = "billChangeRecordsToolStripMenuItem";
            this.billChangeRecordsToolStripMenuItem.Size = new Size(213, 24);
            this.billChangeRecordsToolStripMenuItem.Text = "Bill Change Records";
            this.billChangeRecordsToolStripMenuItem.Click += new EventHandler(this.billChangeRecordsToolStripMenuItem_Click);
            this.multiEditingToolStripMenuItem.Name = "multiEditingToolStripMenuItem";
            this.multiEditingToolStripMenuItem.Size = new Size(213, 24);
            this.multiEditingToolStripMenuItem.Text = "Multi Editing";
            this.multiEditingToolStripMenuItem.Click += new EventHandler(this.multiEditingToolStripMenuItem_Click);
            this.multiTaskToolStripMenuItem.Name = "multiTaskToolStripMenuItem";
            this.multiTaskToolStripMenuItem.Size = new Size(213, 24);
            this.multiTaskToolStripMenuItem.Text = "Multi Task";
            this.multiTaskToolStripMenuItem.Click += new EventHandler(this.multiTaskToolStripMenuItem_Click);
            this.missingBillNosToolStripMenuItem.Name = "missingBillNosToolStripMenuItem";
            this.missingBillNosToolStripMenuItem.Size = new Size(213, 24);
            this.missingBillNosToolStripMenuItem.Text = "Missing Bill Nos";
            this.missingBillNosToolStripMenuItem.Click += new EventHandler(this.missingBillNosToolStripMenuItem_Click);
            this.voucherSerializationToolStripMenuItem.Name = "voucherSerializationToolStripMenuItem";
            this.voucherSerializationToolStripMenuItem.Size = new Size(213, 24);
            this.voucherSerializationToolStripMenuItem.Text = "Voucher Serialization";
            this.voucherSerializationToolStripMenuItem.Click += new EventHandler(this.voucherSerializationToolStripMenuItem_Click);
            this.importProductsFromExcelToolStripMenuItem.Name = "importProductsFromExcelToolStripMenuItem";
            this.importProductsFromExcelToolStripMenuItem.Size = new Size(213, 24);
            this.importProductsFromExcelToolStripMenuItem.Text = "Import from Excel";
            this.importProductsFromExcelToolStripMenuItem.Click += new EventHandler(this.importProductsFromExcelToolStripMenuItem_Click);
            this.deleteRecordsToolStripMenuItem.Name = "deleteRecordsToolStripMenuItem";
            this.deleteRecordsToolStripMenuItem.Size = new Size(213, 24);
            this.deleteRecordsToolStripMenuItem.Text = "Delete Records";
            this.deleteRecordsToolStripMenuItem.Click += new EventHandler(this.deleteRecordsToolStripMenuItem_Click);
            this.logRegisterToolStripMenuItem.Name = "logRegisterToolStripMenuItem";
            this.logRegisterToolStripMenuItem.Size = new Size(213, 24);
            this.logRegisterToolStripMenuItem.Text = "Log Register";
            this.logRegisterToolStripMenuItem.Click += new EventHandler(this.logRegisterToolStripMenuItem_Click);
            this.dataUploadToolStripMenuItem.Name = "dataUploadToolStripMenuItem";
            this.dataUploadToolStripMenuItem.Size = new Size(213, 24);
            this.dataUploadToolStripMenuItem.Text = "Data Upload";
            this.dataUploadToolStripMenuItem.Visible = false;
            this.dataUploadToolStripMenuItem.Click += new EventHandler(this.dataUploadToolStripMenuItem_Click);
            this.vatReturnToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.uKhandToolStripMenuItem,
                this.westBengalToolStripMenuItem,
                this.taxWiseSalePurcRegisterToolStripMenuItem,
                this.taxClubbingToolStripMenuItem });
            this.vatReturnToolStripMenuItem.Name = "vatReturnToolStripMenuItem";
            this.vatReturnToolStripMenuItem.Size = new Size(238, 24);
            this.vatReturnToolStripMenuItem.Text = "Vat Return";
            this.uKhandToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.annexureIAToolStripMenuItem,
                this.annexure2ToolStripMenuItem,
                this.annexure2BToolStripMenuItem,
                this.annexure3ToolStripMenuItem,
                this.annexure17CToolStripMenuItem,
                this.exportSaleToolStripMenuItem });
            this.uKhandToolStripMenuItem.Name = "uKhandToolStripMenuItem";
            this.uKhandToolStripMenuItem.Size = new Size(258, 24);
            this.uKhandToolStripMenuItem.Text = "U.Khand";
            this.annexureIAToolStripMenuItem.Name = "annexureIAToolStripMenuItem";
            this.annexureIAToolStripMenuItem.Size = new Size(268, 24);
            this.annexureIAToolStripMenuItem.Text = "Annexure-IA (Purc Local)";
            this.annexureIAToolStripMenuItem.Click += new EventHandler(this.annexureIAToolStripMenuItem_Click);
            this.annexure2ToolStripMenuItem.Name = "annexure2ToolStripMenuItem";
            this.annexure2ToolStripMenuItem.Size = new Size(268, 24);
            this.annexure2ToolStripMenuItem.Text = "Annexure-2 (Sale Local)";
            this.annexure2ToolStripMenuItem.Click += new EventHandler(this.annexure2ToolStripMenuItem_Click);
            this.annexure2BToolStripMenuItem.Name = "annexure2BToolStripMenuItem";
            this.annexure2BToolStripMenuItem.Size = new Size(268, 24);
            this.annexure2BToolStripMenuItem.Text = "Annexure - 2B (Sale W/o TIN)";
            this.annexure2BToolStripMenuItem.Click += new EventHandler(this.annexure2BToolStripMenuItem_Click);
            this.annexure3ToolStripMenuItem.Name = "annexure3ToolStripMenuItem";
            this.annexure3ToolStripMenuItem.Size = new Size(268, 24);
            this.annexure3ToolStripMenuItem.Text = "Annexure - 3 (Sale Central)";
            this.annexure3ToolStripMenuItem.Click += new EventHandler(this.annexure3ToolStripMenuItem_Click);
            this.annexure17CToolStripMenuItem.Name = "annexure17CToolStripMenuItem";
            this.annexure17CToolStripMenuItem.Size = new Size(268, 24);
            this.annexure17CToolStripMenuItem.Text = "Annexure - 17C (Purc)";
            this.annexure17CToolStripMenuItem.Click += new EventHandler(this.annexure17CToolStripMenuItem_Click);
            this.exportSaleToolStripMenuItem.Name = "exportSaleToolStripMenuItem";
            this.exportSaleToolStripMenuItem.Size = new Size(268, 24);
            this.exportSaleToolStripMenuItem.Text = "Export Sale";
            this.exportSaleToolStripMenuItem.Click += new EventHandler(this.exportSaleToolStripMenuItem_Click);
            this.westBengalToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.annexureBPartIToolStripMenuItem,
                this.annexureBPartIIToolStripMenuItem,
                this.annexureBPartIIIToolStripMenuItem });
            this.westBengalToolStripMenuItem.Name = "westBengalToolStripMenuItem";
            this.westBengalToolStripMenuItem.Size = new Size(258, 24);
            this.westBengalToolStripMenuItem.Text = "West Bengal";
            this.annexureBPartIToolStripMenuItem.Name = "annexureBPartIToolStripMenuItem";
            this.annexureBPartIToolStripMenuItem.Size = new Size(210, 24);
            this.annexureBPartIToolStripMenuItem.Text = "Annexure-B (Part-I)";
            this.annexureBPartIIToolStripMenuItem.Name = "annexureBPartIIToolStripMenuItem";
            this.annexureBPartIIToolStripMenuItem.Size = new Size(210, 24);
            this.annexureBPartIIToolStripMenuItem.Text = "Annexure-B (Part-II)";
            this.annexureBPartIIIToolStripMenuItem.Name = "annexureBPartIIIToolStripMenuItem";
            this.annexureBPartIIIToolStripMenuItem.Size = new Size(210, 24);
            this.annexureBPartIIIToolStripMenuItem.Text = "Annexure-B (Part-III)";
            this.taxWiseSalePurcRegisterToolStripMenuItem.Name = "taxWiseSalePurcRegisterToolStripMenuItem";
            this.taxWiseSalePurcRegisterToolStripMenuItem.Size = new Size(258, 24);
            this.taxWiseSalePurcRegisterToolStripMenuItem.Text = "Tax Wise Sale/Purc Register";
            this.taxWiseSalePurcRegisterToolStripMenuItem.Click += new EventHandler(this.taxWiseSalePurcRegisterToolStripMenuItem_Click);
            this.taxClubbingToolStripMenuItem.Name = "taxClubbingToolStripMenuItem";
            this.taxClubbingToolStripMenuItem.Size = new Size(258, 24);
            this.taxClubbingToolStripMenuItem.Text = "Tax Clubbing";
            this.taxClubbingToolStripMenuItem.Click += new EventHandler(this.taxClubbingToolStripMenuItem_Click);
            this.grossProfitToolStripMenuItem.Name = "grossProfitToolStripMenuItem";
            this.grossProfitToolStripMenuItem.Size = new Size(238, 24);
            this.grossProfitToolStripMenuItem.Text = "Gross Profit";
            this.grossProfitToolStripMenuItem.Click += new EventHandler(this.grossProfitToolStripMenuItem_Click);
            this.grossProfitBillWiseToolStripMenuItem.Name = "grossProfitBillWiseToolStripMenuItem";
            this.grossProfitBillWiseToolStripMenuItem.Size = new Size(238, 24);
            this.grossProfitBillWiseToolStripMenuItem.Text = "Gross Profit Bill Wise";
            this.grossProfitBillWiseToolStripMenuItem.Click += new EventHandler(this.grossProfitBillWiseToolStripMenuItem_Click);
            this.counterToolStripMenuItem.Name = "counterToolStripMenuItem";
            this.counterToolStripMenuItem.Size = new Size(238, 24);
            this.counterToolStripMenuItem.Text = "Counter";
            this.counterToolStripMenuItem.Visible = false;
            this.counterToolStripMenuItem.Click += new EventHandler(this.counterToolStripMenuItem_Click);
            this.counter2ToolStripMenuItem.Name = "counter2ToolStripMenuItem";
            this.counter2ToolStripMenuItem.Size = new Size(238, 24);
            this.counter2ToolStripMenuItem.Text = "&Counter-2";
            this.counter2ToolStripMenuItem.Click += new EventHandler(this.counter2ToolStripMenuItem_Click);
            this.commissionRegisterToolStripMenuItem.Name = "commissionRegisterToolStripMenuItem";
            this.commissionRegisterToolStripMenuItem.Size = new Size(238, 24);
            this.commissionRegisterToolStripMenuItem.Text = "Commission Register";
            this.commissionRegisterToolStripMenuItem.Click += new EventHandler(this.commissionRegisterToolStripMenuItem_Click);
            this.saleOnRetailToolStripMenuItem.Name = "saleOnRetailToolStripMenuItem";
            this.saleOnRetailToolStripMenuItem.Size = new Size(238, 24);
            this.saleOnRetailToolStripMenuItem.Text = "Sale On Retail";
            this.saleOnRetailToolStripMenuItem.Click += new EventHandler(this.saleOnRetailToolStripMenuItem_Click);
            this.pendingOrderClearanceToolStripMenuItem.Name = "pendingOrderClearanceToolStripMenuItem";
            this.pendingOrderClearanceToolStripMenuItem.Size = new Size(238, 24);
            this.pendingOrderClearanceToolStripMenuItem.Text = "Pending Order Clearance";
            this.pendingOrderClearanceToolStripMenuItem.Click += new EventHandler(this.pendingOrderClearanceToolStripMenuItem_Click);
            this.installmentsSaleToolStripMenuItem.Name = "installmentsSaleToolStripMenuItem";
            this.installmentsSaleToolStripMenuItem.Size = new Size(238, 24);
            this.installmentsSaleToolStripMenuItem.Text = "Installments (Sale)";
            this.installmentsSaleToolStripMenuItem.Click += new EventHandler(this.installmentsSaleToolStripMenuItem_Click);
            this.remindersToolStripMenuItem.Name = "remindersToolStripMenuItem";
            this.remindersToolStripMenuItem.Size = new Size(238, 24);
            this.remindersToolStripMenuItem.Text = "Reminders";
            this.remindersToolStripMenuItem.Click += new EventHandler(this.remindersToolStripMenuItem_Click);
            this.vehicleWiseGrossProfitToolStripMenuItem.Name = "vehicleWiseGrossProfitToolStripMenuItem";
            this.vehicleWiseGrossProfitToolStripMenuItem.Size = new Size(238, 24);
            this.vehicleWiseGrossProfitToolStripMenuItem.Text = "Vehicle Wise Gross Profit";
            this.vehicleWiseGrossProfitToolStripMenuItem.Click += new EventHandler(this.vehicleWiseGrossProfitToolStripMenuItem_Click);
            this.barcodeCreationToolStripMenuItem.Name = "barcodeCreationToolStripMenuItem";
            this.barcodeCreationToolStripMenuItem.Size = new Size(238, 24);
            this.barcodeCreationToolStripMenuItem.Text = "Barcode Creation";
            this.barcodeCreationToolStripMenuItem.Visible = false;
            this.barcodeCreationToolStripMenuItem.Click += new EventHandler(this.barcodeCreationToolStripMenuItem_Click);
            this.gSTToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.gSTReturnToolStripMenuItem,
                this.gSTSummaryToolStripMenuItem,
                this.bILLWiseDetailsToolStripMenuItem,
                this.salesWithoutHSNToolStripMenuItem,
                this.gRWiseBookingToolStripMenuItem,
                this.cancelInvoicesToolStripMenuItem });
            this.gSTToolStripMenuItem.Name = "gSTToolStripMenuItem";
            this.gSTToolStripMenuItem.Size = new Size(238, 24);
            this.gSTToolStripMenuItem.Text = "GST";
            this.gSTReturnToolStripMenuItem.Name = "gSTReturnToolStripMenuItem";
            this.gSTReturnToolStripMenuItem.Size = new Size(262, 24);
            this.gSTReturnToolStripMenuItem.Text = "GST Return";
            this.gSTReturnToolStripMenuItem.Click += new EventHandler(this.gSTReturnToolStripMenuItem_Click);
            this.gSTSummaryToolStripMenuItem.Name = "gSTSummaryToolStripMenuItem";
            this.gSTSummaryToolStripMenuItem.Size = new Size(262, 24);
            this.gSTSummaryToolStripMenuItem.Text = "GST Summary / 3B";
            this.gSTSummaryToolStripMenuItem.Click += new EventHandler(this.gSTSummaryToolStripMenuItem_Click);
            this.bILLWiseDetailsToolStripMenuItem.Name = "bILLWiseDetailsToolStripMenuItem";
            this.bILLWiseDetailsToolStripMenuItem.Size = new Size(262, 24);
            this.bILLWiseDetailsToolStripMenuItem.Text = "BILL Wise Details";
            this.bILLWiseDetailsToolStripMenuItem.Click += new EventHandler(this.bILLWiseDetailsToolStripMenuItem_Click);
            this.salesWithoutHSNToolStripMenuItem.Name = "salesWithoutHSNToolStripMenuItem";
            this.salesWithoutHSNToolStripMenuItem.Size = new Size(262, 24);
            this.salesWithoutHSNToolStripMenuItem.Text = "Sales/Purchase Without HSN";
            this.salesWithoutHSNToolStripMenuItem.Click += new EventHandler(this.salesWithoutHSNToolStripMenuItem_Click);
            this.gRWiseBookingToolStripMenuItem.Name = "gRWiseBookingToolStripMenuItem";
            this.gRWiseBookingToolStripMenuItem.Size = new Size(262, 24);
            this.gRWiseBookingToolStripMenuItem.Text = "GR Wise Booking";
            this.gRWiseBookingToolStripMenuItem.Click += new EventHandler(this.gRWiseBookingToolStripMenuItem_Click);
            this.cancelInvoicesToolStripMenuItem.Name = "cancelInvoicesToolStripMenuItem";
            this.cancelInvoicesToolStripMenuItem.Size = new Size(262, 24);
            this.cancelInvoicesToolStripMenuItem.Text = "Cancel Invoices";
            this.cancelInvoicesToolStripMenuItem.Click += new EventHandler(this.cancelInvoicesToolStripMenuItem_Click);

            this.restaurantToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.kOTToolStripMenuItem,
                this.bILLINGToolStripMenuItem1 });
            this.restaurantToolStripMenuItem.Font = new Font("Calibri", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.restaurantToolStripMenuItem.ForeColor = Color.Blue;
            this.restaurantToolStripMenuItem.Name = "restaurantToolStripMenuItem";
            this.restaurantToolStripMenuItem.Size = new Size(91, 23);
            this.restaurantToolStripMenuItem.Text = "&Restaurant";
            this.restaurantToolStripMenuItem.Click += new EventHandler(this.restaurantToolStripMenuItem_Click);
            this.kOTToolStripMenuItem.Name = "kOTToolStripMenuItem";
            this.kOTToolStripMenuItem.Size = new Size(129, 24);
            this.kOTToolStripMenuItem.Text = "KOT";
            this.kOTToolStripMenuItem.Click += new EventHandler(this.kOTToolStripMenuItem_Click);
            this.bILLINGToolStripMenuItem1.Name = "bILLINGToolStripMenuItem1";
            this.bILLINGToolStripMenuItem1.Size = new Size(129, 24);
            this.bILLINGToolStripMenuItem1.Text = "BILLING";
            this.bILLINGToolStripMenuItem1.Click += new EventHandler(this.bILLINGToolStripMenuItem1_Click);

            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.shortKeysToolStripMenuItem1,
                this.linksToolStripMenuItem,
                this.aboutUsToolStripMenuItem });
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new Size(44, 23);
            this.helpToolStripMenuItem.Text = "Help";
            this.shortKeysToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
                this.generalToolStripMenuItem,
                this.transactionToolStripMenuItem,
                this.saleToolStripMenuItem2 });
            this.shortKeysToolStripMenuItem1.Name = "shortKeysToolStripMenuItem1";
            this.shortKeysToolStripMenuItem1.Size = new Size(158, 22);
            this.shortKeysToolStripMenuItem1.Text = "Short Keys";
            this.generalToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.refreshF5ToolStripMenuItem1,
                this.saveCtrlSToolStripMenuItem1,
                this.modifyUpdateCtrlMToolStripMenuItem,
                this.deleteCtrlDToolStripMenuItem1,
                this.closeCtrlXToolStripMenuItem1,
                this.listRecordsCtrlLToolStripMenuItem,
                this.showCtrlHToolStripMenuItem1,
                this.printCtrlPToolStripMenuItem1,
                this.changeBranchF1ToolStripMenuItem,
                this.changePasswordCtrlUToolStripMenuItem,
                this.exitCtrlQToolStripMenuItem });
            this.generalToolStripMenuItem.Name = "generalToolStripMenuItem";
            this.generalToolStripMenuItem.Size = new Size(134, 22);
            this.generalToolStripMenuItem.Text = "General";
            this.refreshF5ToolStripMenuItem1.Name = "refreshF5ToolStripMenuItem1";
            this.refreshF5ToolStripMenuItem1.Size = new Size(235, 22);
            this.refreshF5ToolStripMenuItem1.Text = "Refresh - F5";
            this.saveCtrlSToolStripMenuItem1.Name = "saveCtrlSToolStripMenuItem1";
            this.saveCtrlSToolStripMenuItem1.Size = new Size(235, 22);
            this.saveCtrlSToolStripMenuItem1.Text = "Save - Ctrl + S";
            this.modifyUpdateCtrlMToolStripMenuItem.Name = "modifyUpdateCtrlMToolStripMenuItem";
            this.modifyUpdateCtrlMToolStripMenuItem.Size = new Size(235, 22);
            this.modifyUpdateCtrlMToolStripMenuItem.Text = "Modify/Update - Ctrl + M";
            this.deleteCtrlDToolStripMenuItem1.Name = "deleteCtrlDToolStripMenuItem1";
            this.deleteCtrlDToolStripMenuItem1.Size = new Size(235, 22);
            this.deleteCtrlDToolStripMenuItem1.Text = "Delete - Ctrl + D";
            this.closeCtrlXToolStripMenuItem1.Name = "closeCtrlXToolStripMenuItem1";
            this.closeCtrlXToolStripMenuItem1.Size = new Size(235, 22);
            this.closeCtrlXToolStripMenuItem1.Text = "Close - Ctrl + X";
            this.listRecordsCtrlLToolStripMenuItem.Name = "listRecordsCtrlLToolStripMenuItem";
            this.listRecordsCtrlLToolStripMenuItem.Size = new Size(235, 22);
            this.listRecordsCtrlLToolStripMenuItem.Text = "List/Records - Ctrl + L";
            this.showCtrlHToolStripMenuItem1.Name = "showCtrlHToolStripMenuItem1";
            this.showCtrlHToolStripMenuItem1.Size = new Size(235, 22);
            this.showCtrlHToolStripMenuItem1.Text = "Show/View - Ctrl + H";
            this.printCtrlPToolStripMenuItem1.Name = "printCtrlPToolStripMenuItem1";
            this.printCtrlPToolStripMenuItem1.Size = new Size(235, 22);
            this.printCtrlPToolStripMenuItem1.Text = "Print/Preview - Ctrl + P";
            this.changeBranchF1ToolStripMenuItem.Name = "changeBranchF1ToolStripMenuItem";
            this.changeBranchF1ToolStripMenuItem.Size = new Size(235, 22);
            this.changeBranchF1ToolStripMenuItem.Text = "Change Branch/Company - F1";
            this.changePasswordCtrlUToolStripMenuItem.Name = "changePasswordCtrlUToolStripMenuItem";
            this.changePasswordCtrlUToolStripMenuItem.Size = new Size(235, 22);
            this.changePasswordCtrlUToolStripMenuItem.Text = "Change Password - Ctrl + U";
            this.exitCtrlQToolStripMenuItem.Name = "exitCtrlQToolStripMenuItem";
            this.exitCtrlQToolStripMenuItem.Size = new Size(235, 22);
            this.exitCtrlQToolStripMenuItem.Text = "Exit - Ctrl + Q";
            this.transactionToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.saleAltPToolStripMenuItem,
                this.purchaseAltPToolStripMenuItem,
                this.newLedgerF2ToolStripMenuItem,
                this.newProductF2ToolStripMenuItem,
                this.storeGodownCtrlGToolStripMenuItem,
                this.removeProductCtrlRToolStripMenuItem,
                this.chaneBillInvoiceNoToolStripMenuItem,
                this.cancelInvoiceAltXToolStripMenuItem1,
                this.productTypeInvoiceCtrlBToolStripMenuItem,
                this.cashOtherDiscAltOToolStripMenuItem1,
                this.purchaseSerialListF3ToolStripMenuItem });
            this.transactionToolStripMenuItem.Name = "transactionToolStripMenuItem";
            this.transactionToolStripMenuItem.Size = new Size(134, 22);
            this.transactionToolStripMenuItem.Text = "Transaction";
            this.saleAltPToolStripMenuItem.Name = "saleAltPToolStripMenuItem";
            this.saleAltPToolStripMenuItem.Size = new Size(251, 22);
            this.saleAltPToolStripMenuItem.Text = "Sale - Alt + S";
            this.purchaseAltPToolStripMenuItem.Name = "purchaseAltPToolStripMenuItem";
            this.purchaseAltPToolStripMenuItem.Size = new Size(251, 22);
            this.purchaseAltPToolStripMenuItem.Text = "Purchase - Alt + P";
            this.newLedgerF2ToolStripMenuItem.Name = "newLedgerF2ToolStripMenuItem";
            this.newLedgerF2ToolStripMenuItem.Size = new Size(251, 22);
            this.newLedgerF2ToolStripMenuItem.Text = "New Ledger - F2";
            this.newProductF2ToolStripMenuItem.Name = "newProductF2ToolStripMenuItem";
            this.newProductF2ToolStripMenuItem.Size = new Size(251, 22);
            this.newProductF2ToolStripMenuItem.Text = "New Product - F2";
            this.storeGodownCtrlGToolStripMenuItem.Name = "storeGodownCtrlGToolStripMenuItem";
            this.storeGodownCtrlGToolStripMenuItem.Size = new Size(251, 22);
            this.storeGodownCtrlGToolStripMenuItem.Text = "Store/Godown - Ctrl + G";
            this.removeProductCtrlRToolStripMenuItem.Name = "removeProductCtrlRToolStripMenuItem";
            this.removeProductCtrlRToolStripMenuItem.Size = new Size(251, 22);
            this.removeProductCtrlRToolStripMenuItem.Text = "Remove Added Product - Ctrl + R";
            this.chaneBillInvoiceNoToolStripMenuItem.Name = "chaneBillInvoiceNoToolStripMenuItem";
            this.chaneBillInvoiceNoToolStripMenuItem.Size = new Size(251, 22);
            this.chaneBillInvoiceNoToolStripMenuItem.Text = "Chane Bill/Invoice No. - Ctrl + E ";
            this.cancelInvoiceAltXToolStripMenuItem1.Name = "cancelInvoiceAltXToolStripMenuItem1";
            this.cancelInvoiceAltXToolStripMenuItem1.Size = new Size(251, 22);
            this.cancelInvoiceAltXToolStripMenuItem1.Text = "Cancel Invoice - Alt + X";
            this.productTypeInvoiceCtrlBToolStripMenuItem.Name = "productTypeInvoiceCtrlBToolStripMenuItem";
            this.productTypeInvoiceCtrlBToolStripMenuItem.Size = new Size(251, 22);
            this.productTypeInvoiceCtrlBToolStripMenuItem.Text = "Product Type (Invoice) - Ctrl + B";
            this.cashOtherDiscAltOToolStripMenuItem1.Name = "cashOtherDiscAltOToolStripMenuItem1";
            this.cashOtherDiscAltOToolStripMenuItem1.Size = new Size(251, 22);
            this.cashOtherDiscAltOToolStripMenuItem1.Text = "Cash / Other Disc. - Alt + O";
            this.purchaseSerialListF3ToolStripMenuItem.Name = "purchaseSerialListF3ToolStripMenuItem";
            this.purchaseSerialListF3ToolStripMenuItem.Size = new Size(251, 22);
            this.purchaseSerialListF3ToolStripMenuItem.Text = "Purchase Serial List - F3 (On Deal)";
            this.saleToolStripMenuItem2.DropDownItems.AddRange(new ToolStripItem[] {
                this.altRToolStripMenuItem,
                this.chequeDetailsAltPToolStripMenuItem });
            this.saleToolStripMenuItem2.Name = "saleToolStripMenuItem2";
            this.saleToolStripMenuItem2.Size = new Size(134, 22);
            this.saleToolStripMenuItem2.Text = "Sale";
            this.altRToolStripMenuItem.Name = "altRToolStripMenuItem";
            this.altRToolStripMenuItem.Size = new Size(194, 22);
            this.altRToolStripMenuItem.Text = "Bill Remarks - Alt+R";
            this.chequeDetailsAltPToolStripMenuItem.Name = "chequeDetailsAltPToolStripMenuItem";
            this.chequeDetailsAltPToolStripMenuItem.Size = new Size(194, 22);
            this.chequeDetailsAltPToolStripMenuItem.Text = "Cheque Details - Alt+P";
            this.linksToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.websiteToolStripMenuItem,
                this.youTubeToolStripMenuItem,
                this.facebookToolStripMenuItem,
                this.twitterToolStripMenuItem,
                this.linkedInToolStripMenuItem });
            this.linksToolStripMenuItem.Name = "linksToolStripMenuItem";
            this.linksToolStripMenuItem.Size = new Size(158, 22);
            this.linksToolStripMenuItem.Text = "Our Social Links";
            this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
            this.websiteToolStripMenuItem.Size = new Size(125, 22);
            this.websiteToolStripMenuItem.Text = "Website";
            this.websiteToolStripMenuItem.Click += new EventHandler(this.websiteToolStripMenuItem_Click);
            this.youTubeToolStripMenuItem.Name = "youTubeToolStripMenuItem";
            this.youTubeToolStripMenuItem.Size = new Size(125, 22);
            this.youTubeToolStripMenuItem.Text = "YouTube";
            this.youTubeToolStripMenuItem.Click += new EventHandler(this.youTubeToolStripMenuItem_Click);
            this.facebookToolStripMenuItem.Name = "facebookToolStripMenuItem";
            this.facebookToolStripMenuItem.Size = new Size(125, 22);
            this.facebookToolStripMenuItem.Text = "Facebook";
            this.facebookToolStripMenuItem.Click += new EventHandler(this.facebookToolStripMenuItem_Click);
            this.twitterToolStripMenuItem.Name = "twitterToolStripMenuItem";
            this.twitterToolStripMenuItem.Size = new Size(125, 22);
            this.twitterToolStripMenuItem.Text = "Twitter";
            this.twitterToolStripMenuItem.Click += new EventHandler(this.twitterToolStripMenuItem_Click);
            this.linkedInToolStripMenuItem.Name = "linkedInToolStripMenuItem";
            this.linkedInToolStripMenuItem.Size = new Size(125, 22);
            this.linkedInToolStripMenuItem.Text = "LinkedIn";
            this.linkedInToolStripMenuItem.Click += new EventHandler(this.linkedInToolStripMenuItem_Click);
            this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
            this.aboutUsToolStripMenuItem.Size = new Size(158, 22);
            this.aboutUsToolStripMenuItem.Text = "About ";
            this.aboutUsToolStripMenuItem.Click += new EventHandler(this.aboutUsToolStripMenuItem_Click);

            this.statusStrip.Items.AddRange(new ToolStripItem[] {
                this.toolStripStatusLabel,
                this.toolStripStatusLabel1 });
            this.statusStrip.Location = new Point(0, 672);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(1273, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new Size(39, 17);
            this.toolStripStatusLabel.Text = "Status";
            this.toolStripStatusLabel.Visible = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(28, 17);
            this.toolStripStatusLabel1.Text = "tool";
            this.toolStripStatusLabel1.Visible = false;

            this.btnPrint.Cursor = Cursors.Hand;
            this.btnPrint.FlatAppearance.BorderColor = Color.Linen;
            this.btnPrint.FlatStyle = FlatStyle.Flat;
            this.btnPrint.Image = ((Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new Point(5, 372);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(49, 48);
            this.btnPrint.TabIndex = 28;
            this.toolTip.SetToolTip(this.btnPrint, "Print (Ctrl+P)");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnList.Cursor = Cursors.Hand;
            this.btnList.FlatAppearance.BorderColor = Color.Linen;
            this.btnList.FlatStyle = FlatStyle.Flat;
            this.btnList.Image = ((Image)(resources.GetObject("btnList.Image")));
            this.btnList.Location = new Point(6, 264);
            this.btnList.Name = "btnList";
            this.btnList.Size = new Size(49, 48);
            this.btnList.TabIndex = 26;
            this.toolTip.SetToolTip(this.btnList, "List (Ctrl+L)");
            this.btnList.UseVisualStyleBackColor = true;
            this.btnList.Click += new EventHandler(this.btnList_Click);
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.FlatAppearance.BorderColor = Color.Linen;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Image = ((Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new Point(5, 210);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(49, 48);
            this.btnClose.TabIndex = 25;
            this.toolTip.SetToolTip(this.btnClose, "Close (Ctrl+X)");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnDelete.Cursor = Cursors.Hand;
            this.btnDelete.FlatAppearance.BorderColor = Color.Linen;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Image = ((Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new Point(4, 157);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(49, 48);
            this.btnDelete.TabIndex = 24;
            this.toolTip.SetToolTip(this.btnDelete, "Delete (Ctrl+D)");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnModify.Cursor = Cursors.Hand;
            this.btnModify.FlatAppearance.BorderColor = Color.Linen;
            this.btnModify.FlatStyle = FlatStyle.Flat;
            this.btnModify.Image = ((Image)(resources.GetObject("btnModify.Image")));
            this.btnModify.Location = new Point(5, 107);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new Size(49, 48);
            this.btnModify.TabIndex = 23;
            this.toolTip.SetToolTip(this.btnModify, "Modify (Ctrl+M)");
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            this.btnSave.Cursor = Cursors.Hand;
            this.btnSave.FlatAppearance.BorderColor = Color.Linen;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Image = ((Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new Point(5, 54);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(49, 48);
            this.btnSave.TabIndex = 22;
            this.toolTip.SetToolTip(this.btnSave, "Save (Ctrl+S)");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnRefresh.BackgroundImageLayout = ImageLayout.None;
            this.btnRefresh.Cursor = Cursors.Hand;
            this.btnRefresh.FlatAppearance.BorderColor = Color.Linen;
            this.btnRefresh.FlatStyle = FlatStyle.Flat;
            this.btnRefresh.ForeColor = Color.White;
            this.btnRefresh.Image = ((Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new Point(6, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(49, 48);
            this.btnRefresh.TabIndex = 21;
            this.toolTip.SetToolTip(this.btnRefresh, "Refresh(F5)");
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.btnShow.Cursor = Cursors.Hand;
            this.btnShow.FlatAppearance.BorderColor = Color.Linen;
            this.btnShow.FlatStyle = FlatStyle.Flat;
            this.btnShow.Image = ((Image)(resources.GetObject("btnShow.Image")));
            this.btnShow.Location = new Point(6, 318);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(49, 48);
            this.btnShow.TabIndex = 27;
            this.toolTip.SetToolTip(this.btnShow, "Show (Ctrl+H)");
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);

            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnList);
            this.panel1.Controls.Add(this.btnModify);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Cursor = Cursors.Arrow;
            this.panel1.Location = new Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(58, 508);
            this.panel1.TabIndex = 20;

            this.lblVeldenixDetail.AutoSize = true;
            this.lblVeldenixDetail.BackColor = Color.White;
            this.lblVeldenixDetail.Font = new Font("Comic Sans MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblVeldenixDetail.ForeColor = Color.Maroon;
            this.lblVeldenixDetail.Location = new Point(204, 673);
            this.lblVeldenixDetail.Name = "lblVeldenixDetail";
            this.lblVeldenixDetail.Size = new Size(1098, 19);
            this.lblVeldenixDetail.TabIndex = 10;
            this.lblVeldenixDetail.Text = "Sales : +91-0000000000, 0000000001, 0000000002, 0000000003   Email : info@vendor.example, Web : www.vendor.example ( PLEASE TAKE BACKUP REGULARLY )";
            this.lblVeldenixDetail.SizeChanged += new EventHandler(this.lblVeldenixDetail_SizeChanged);

            this.timer1.Enabled = true;
            this.timer1.Interval = 1100;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);

            this.pnlShortCutMenu.BackColor = Color.White;
            this.pnlShortCutMenu.Controls.Add(this.lblBackGrndWorkrStatus);
            this.pnlShortCutMenu.Controls.Add(this.btnTodaySale);
            this.pnlShortCutMenu.Controls.Add(this.btnLoginTime);
            this.pnlShortCutMenu.Controls.Add(this.btnDateWisePurc);
            this.pnlShortCutMenu.Controls.Add(this.btnDateWiseSale);
            this.pnlShortCutMenu.Controls.Add(this.btnSaleOrder);
            this.pnlShortCutMenu.Controls.Add(this.btnStockAndSalesAnalysis);
            this.pnlShortCutMenu.Controls.Add(this.btnOutStandings);
            this.pnlShortCutMenu.Controls.Add(this.btnPartyLedger);
            this.pnlShortCutMenu.Controls.Add(this.btnStValuation);
            this.pnlShortCutMenu.Controls.Add(this.btnStLedger);
            this.pnlShortCutMenu.Controls.Add(this.btnReceipt);
            this.pnlShortCutMenu.Controls.Add(this.btnPurOrder);
            this.pnlShortCutMenu.Controls.Add(this.btnPurReturn);
            this.pnlShortCutMenu.Controls.Add(this.btnSaleReturn);
            this.pnlShortCutMenu.Controls.Add(this.btnPurchase);
            this.pnlShortCutMenu.Controls.Add(this.btnSale);
            this.pnlShortCutMenu.Location = new Point(1150, 26);
            this.pnlShortCutMenu.Name = "pnlShortCutMenu";
            this.pnlShortCutMenu.Size = new Size(126, 513);
            this.pnlShortCutMenu.TabIndex = 1;
            this.pnlShortCutMenu.Visible = false;
            this.lblBackGrndWorkrStatus.AutoSize = true;
            this.lblBackGrndWorkrStatus.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblBackGrndWorkrStatus.ForeColor = Color.Purple;
            this.lblBackGrndWorkrStatus.Location = new Point(6, 488);
            this.lblBackGrndWorkrStatus.Name = "lblBackGrndWorkrStatus";
            this.lblBackGrndWorkrStatus.Size = new Size(42, 18);
            this.lblBackGrndWorkrStatus.TabIndex = 20;
            this.lblBackGrndWorkrStatus.Text = "label1";
            this.btnTodaySale.BackColor = Color.White;
            this.btnTodaySale.FlatStyle = FlatStyle.System;
            this.btnTodaySale.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnTodaySale.ForeColor = Color.DarkBlue;
            this.btnTodaySale.Location = new Point(3, 425);
            this.btnTodaySale.Name = "btnTodaySale";
            this.btnTodaySale.Size = new Size(120, 30);
            this.btnTodaySale.TabIndex = 19;
            this.btnTodaySale.Text = "Today's Sale";
            this.btnTodaySale.UseVisualStyleBackColor = false;
            this.btnTodaySale.Click += new EventHandler(this.btnTodaySale_Click);
            this.btnLoginTime.BackColor = Color.White;
            this.btnLoginTime.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnLoginTime.ForeColor = Color.FromArgb(0, 0, 192);
            this.btnLoginTime.Location = new Point(3, 455);
            this.btnLoginTime.Name = "btnLoginTime";
            this.btnLoginTime.Size = new Size(120, 33);
            this.btnLoginTime.TabIndex = 18;
            this.btnLoginTime.Text = "Date Wise Purc.";
            this.btnLoginTime.UseVisualStyleBackColor = false;
            this.btnDateWisePurc.BackColor = Color.White;
            this.btnDateWisePurc.FlatStyle = FlatStyle.System;
            this.btnDateWisePurc.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDateWisePurc.ForeColor = Color.DarkBlue;
            this.btnDateWisePurc.Location = new Point(3, 395);
            this.btnDateWisePurc.Name = "btnDateWisePurc";
            this.btnDateWisePurc.Size = new Size(120, 30);
            this.btnDateWisePurc.TabIndex = 17;
            this.btnDateWisePurc.Text = "Date Wise Purc.";
            this.btnDateWisePurc.UseVisualStyleBackColor = false;
            this.btnDateWisePurc.Click += new EventHandler(this.btnDateWisePurc_Click);
            this.btnDateWiseSale.BackColor = Color.White;
            this.btnDateWiseSale.FlatStyle = FlatStyle.System;
            this.btnDateWiseSale.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDateWiseSale.ForeColor = Color.DarkBlue;
            this.btnDateWiseSale.Location = new Point(3, 365);
            this.btnDateWiseSale.Name = "btnDateWiseSale";
            this.btnDateWiseSale.Size = new Size(120, 30);
            this.btnDateWiseSale.TabIndex = 16;
            this.btnDateWiseSale.Text = "Date Wise Sale";
            this.btnDateWiseSale.UseVisualStyleBackColor = false;
            this.btnDateWiseSale.Click += new EventHandler(this.btnDateWiseSale_Click);
            this.btnSaleOrder.BackColor = Color.White;
            this.btnSaleOrder.FlatStyle = FlatStyle.System;
            this.btnSaleOrder.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSaleOrder.ForeColor = Color.DarkBlue;
            this.btnSaleOrder.Location = new Point(3, 305);
            this.btnSaleOrder.Name = "btnSaleOrder";
            this.btnSaleOrder.Size = new Size(120, 30);
            this.btnSaleOrder.TabIndex = 15;
            this.btnSaleOrder.Text = "Sale Order";
            this.btnSaleOrder.UseVisualStyleBackColor = false;
            this.btnSaleOrder.Click += new EventHandler(this.btnSaleOrder_Click);
            this.btnStockAndSalesAnalysis.BackColor = Color.White;
            this.btnStockAndSalesAnalysis.FlatStyle = FlatStyle.System;
            this.btnStockAndSalesAnalysis.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnStockAndSalesAnalysis.ForeColor = Color.DarkBlue;
            this.btnStockAndSalesAnalysis.Location = new Point(3, 335);
            this.btnStockAndSalesAnalysis.Name = "btnStockAndSalesAnalysis";
            this.btnStockAndSalesAnalysis.Size = new Size(120, 30);
            this.btnStockAndSalesAnalysis.TabIndex = 14;
            this.btnStockAndSalesAnalysis.Text = "Stock Statement";
            this.btnStockAndSalesAnalysis.UseVisualStyleBackColor = false;
            this.btnStockAndSalesAnalysis.Click += new EventHandler(this.btnStockAndSalesAnalysis_Click);
            this.btnOutStandings.BackColor = Color.White;
            this.btnOutStandings.FlatStyle = FlatStyle.System;
            this.btnOutStandings.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOutStandings.ForeColor = Color.DarkBlue;
            this.btnOutStandings.Location = new Point(3, 185);
            this.btnOutStandings.Name = "btnOutStandings";
            this.btnOutStandings.Size = new Size(120, 30);
            this.btnOutStandings.TabIndex = 10;
            this.btnOutStandings.Text = "Outstanding";
            this.btnOutStandings.UseVisualStyleBackColor = false;
            this.btnOutStandings.Click += new EventHandler(this.btnOutStandings_Click);
            this.btnPartyLedger.BackColor = Color.White;
            this.btnPartyLedger.FlatStyle = FlatStyle.System;
            this.btnPartyLedger.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPartyLedger.ForeColor = Color.DarkBlue;
            this.btnPartyLedger.Location = new Point(3, 155);
            this.btnPartyLedger.Name = "btnPartyLedger";
            this.btnPartyLedger.Size = new Size(120, 30);
            this.btnPartyLedger.TabIndex = 9;
            this.btnPartyLedger.Text = "All Ledgers";
            this.btnPartyLedger.UseVisualStyleBackColor = false;
            this.btnPartyLedger.Click += new EventHandler(this.btnPartyLedger_Click);
            this.btnStValuation.BackColor = Color.White;
            this.btnStValuation.FlatStyle = FlatStyle.System;
            this.btnStValuation.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnStValuation.ForeColor = Color.DarkBlue;
            this.btnStValuation.Location = new Point(3, 245);
            this.btnStValuation.Name = "btnStValuation";
            this.btnStValuation.Size = new Size(120, 30);
            this.btnStValuation.TabIndex = 12;
            this.btnStValuation.Text = "Valuation";
            this.btnStValuation.UseVisualStyleBackColor = false;
            this.btnStValuation.Click += new EventHandler(this.btnStValuation_Click);
            this.btnStLedger.BackColor = Color.White;
            this.btnStLedger.FlatStyle = FlatStyle.System;
            this.btnStLedger.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnStLedger.ForeColor = Color.DarkBlue;
            this.btnStLedger.Location = new Point(3, 215);
            this.btnStLedger.Name = "btnStLedger";
            this.btnStLedger.Size = new Size(120, 30);
            this.btnStLedger.TabIndex = 11;
            this.btnStLedger.Text = "Stock Ledger";
            this.btnStLedger.UseVisualStyleBackColor = false;
            this.btnStLedger.Click += new EventHandler(this.btnStLedger_Click);
            this.btnReceipt.BackColor = Color.White;
            this.btnReceipt.FlatStyle = FlatStyle.System;
            this.btnReceipt.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnReceipt.ForeColor = Color.DarkBlue;
            this.btnReceipt.Location = new Point(3, 125);
            this.btnReceipt.Name = "btnReceipt";
            this.btnReceipt.Size = new Size(120, 30);
            this.btnReceipt.TabIndex = 6;
            this.btnReceipt.Text = "Vouchers";
            this.btnReceipt.UseVisualStyleBackColor = false;
            this.btnReceipt.Click += new EventHandler(this.btnReceipt_Click);
            this.btnPurOrder.BackColor = Color.White;
            this.btnPurOrder.FlatStyle = FlatStyle.System;
            this.btnPurOrder.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPurOrder.ForeColor = Color.DarkBlue;
            this.btnPurOrder.Location = new Point(3, 275);
            this.btnPurOrder.Name = "btnPurOrder";
            this.btnPurOrder.Size = new Size(120, 30);
            this.btnPurOrder.TabIndex = 13;
            this.btnPurOrder.Text = "Purc. Order";
            this.btnPurOrder.UseVisualStyleBackColor = false;
            this.btnPurOrder.Click += new EventHandler(this.btnPurOrder_Click);
            this.btnPurReturn.BackColor = Color.White;
            this.btnPurReturn.FlatStyle = FlatStyle.System;
            this.btnPurReturn.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPurReturn.ForeColor = Color.DarkBlue;
            this.btnPurReturn.Location = new Point(3, 95);
            this.btnPurReturn.Name = "btnPurReturn";
            this.btnPurReturn.Size = new Size(120, 30);
            this.btnPurReturn.TabIndex = 5;
            this.btnPurReturn.Text = "Pur. Return";
            this.btnPurReturn.UseVisualStyleBackColor = false;
            this.btnPurReturn.Click += new EventHandler(this.btnPurReturn_Click);
            this.btnSaleReturn.BackColor = Color.White;
            this.btnSaleReturn.FlatStyle = FlatStyle.System;
            this.btnSaleReturn.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSaleReturn.ForeColor = Color.DarkBlue;
            this.btnSaleReturn.Location = new Point(3, 65);
            this.btnSaleReturn.Name = "btnSaleReturn";
            this.btnSaleReturn.Size = new Size(120, 30);
            this.btnSaleReturn.TabIndex = 4;
            this.btnSaleReturn.Text = "Sale Return";
            this.btnSaleReturn.UseVisualStyleBackColor = false;
            this.btnSaleReturn.Click += new EventHandler(this.btnSaleReturn_Click);
            this.btnPurchase.BackColor = Color.White;
            this.btnPurchase.FlatStyle = FlatStyle.System;
            this.btnPurchase.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPurchase.ForeColor = Color.DarkBlue;
            this.btnPurchase.Location = new Point(3, 35);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Size = new Size(120, 30);
            this.btnPurchase.TabIndex = 3;
            this.btnPurchase.Text = "Purchase";
            this.btnPurchase.UseVisualStyleBackColor = false;
            this.btnPurchase.Click += new EventHandler(this.btnPurchase_Click);
            this.btnSale.BackColor = Color.White;
            this.btnSale.FlatStyle = FlatStyle.System;
            this.btnSale.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSale.ForeColor = Color.DarkBlue;
            this.btnSale.Location = new Point(3, 5);
            this.btnSale.Name = "btnSale";
            this.btnSale.Size = new Size(120, 30);
            this.btnSale.TabIndex = 2;
            this.btnSale.Text = "Sale Bill";
            this.btnSale.UseVisualStyleBackColor = true;
            this.btnSale.Click += new EventHandler(this.btnSale_Click);
            this.btnSale.Enter += new EventHandler(this.btnSale_Enter);
            this.btnSale.MouseLeave += new EventHandler(this.btnSale_MouseLeave);
            this.btnSale.MouseHover += new EventHandler(this.btnSale_MouseHover);

            this.lblLicMessage.AutoSize = true;
            this.lblLicMessage.BackColor = Color.White;
            this.lblLicMessage.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblLicMessage.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblLicMessage.Location = new Point(852, 6);
            this.lblLicMessage.Name = "lblLicMessage";
            this.lblLicMessage.Size = new Size(171, 16);
            this.lblLicMessage.TabIndex = 29;
            this.lblLicMessage.Text = "Unregistered Software";

            this.btnVertMenuRight.Cursor = Cursors.Hand;
            this.btnVertMenuRight.FlatAppearance.BorderColor = Color.White;
            this.btnVertMenuRight.FlatAppearance.BorderSize = 0;
            this.btnVertMenuRight.FlatStyle = FlatStyle.Flat;
            this.btnVertMenuRight.Font = new Font("Verdana", 12F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.btnVertMenuRight.ForeColor = Color.FromArgb(0, 0, 192);
            this.btnVertMenuRight.Image = ((Image)(resources.GetObject("btnVertMenuRight.Image")));
            this.btnVertMenuRight.Location = new Point(1211, 0);
            this.btnVertMenuRight.Name = "btnVertMenuRight";
            this.btnVertMenuRight.Size = new Size(50, 23);
            this.btnVertMenuRight.TabIndex = 31;
            this.btnVertMenuRight.TextAlign = ContentAlignment.TopLeft;
            this.btnVertMenuRight.UseVisualStyleBackColor = true;
            this.btnVertMenuRight.Click += new EventHandler(this.btnVertMenuRight_Click);

            this.pcbMainScreen.Location = new Point(252, 48);
            this.pcbMainScreen.Name = "pcbMainScreen";
            this.pcbMainScreen.Size = new Size(684, 454);
            this.pcbMainScreen.TabIndex = 33;
            this.pcbMainScreen.TabStop = false;
            this.pcbMainScreen.Visible = false;

            this.backGrndWrkrSyncData.DoWork += new DoWorkEventHandler(this.backGrndWrkrSyncData_DoWork);
            this.backGrndWrkrSyncData.ProgressChanged += new ProgressChangedEventHandler(this.backGrndWrkrSyncData_ProgressChanged);
            this.backGrndWrkrSyncData.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backGrndWrkrSyncData_RunWorkerCompleted);

            this.lblAuthorisedToUse.AutoSize = true;
            this.lblAuthorisedToUse.BackColor = Color.White;
            this.lblAuthorisedToUse.Font = new Font("Comic Sans MS", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAuthorisedToUse.Location = new Point(18, 13);
            this.lblAuthorisedToUse.Name = "lblAuthorisedToUse";
            this.lblAuthorisedToUse.Size = new Size(130, 23);
            this.lblAuthorisedToUse.TabIndex = 0;
            this.lblAuthorisedToUse.Text = "Authorised User";
            this.lblAuthName.AutoSize = true;
            this.lblAuthName.BackColor = Color.White;
            this.lblAuthName.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAuthName.Location = new Point(18, 44);
            this.lblAuthName.Name = "lblAuthName";
            this.lblAuthName.Size = new Size(49, 16);
            this.lblAuthName.TabIndex = 1;
            this.lblAuthName.Text = "TRIAL";
            this.lblAuthAddress1.AutoSize = true;
            this.lblAuthAddress1.BackColor = Color.White;
            this.lblAuthAddress1.Font = new Font("Calibri", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAuthAddress1.Location = new Point(18, 65);
            this.lblAuthAddress1.Name = "lblAuthAddress1";
            this.lblAuthAddress1.Size = new Size(65, 18);
            this.lblAuthAddress1.TabIndex = 2;
            this.lblAuthAddress1.Text = "Address1";
            this.lblAuthAddress2.AutoSize = true;
            this.lblAuthAddress2.BackColor = Color.White;
            this.lblAuthAddress2.Font = new Font("Calibri", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAuthAddress2.Location = new Point(18, 88);
            this.lblAuthAddress2.Name = "lblAuthAddress2";
            this.lblAuthAddress2.Size = new Size(65, 18);
            this.lblAuthAddress2.TabIndex = 3;
            this.lblAuthAddress2.Text = "Address2";
            this.lblAuthMobile.AutoSize = true;
            this.lblAuthMobile.BackColor = Color.White;
            this.lblAuthMobile.Font = new Font("Calibri", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAuthMobile.Location = new Point(18, 111);
            this.lblAuthMobile.Name = "lblAuthMobile";
            this.lblAuthMobile.Size = new Size(73, 18);
            this.lblAuthMobile.TabIndex = 4;
            this.lblAuthMobile.Text = "Mobile No";

            this.panel3.BackgroundImage = ((Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Controls.Add(this.lblAuthMobile);
            this.panel3.Controls.Add(this.lblAuthAddress2);
            this.panel3.Controls.Add(this.lblAuthAddress1);
            this.panel3.Controls.Add(this.lblAuthName);
            this.panel3.Controls.Add(this.lblAuthorisedToUse);
            this.panel3.Location = new Point(0, 530);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1313, 151);
            this.panel3.TabIndex = 22;

            this.backGrndWrkrSettingAtLoad.DoWork += new DoWorkEventHandler(this.backGrndWrkrSettingAtLoad_DoWork);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(1273, 694);
            this.Controls.Add(this.btnVertMenuRight);
            this.Controls.Add(this.lblLicMessage);
            this.Controls.Add(this.pnlShortCutMenu);
            this.Controls.Add(this.lblVeldenixDetail);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pcbMainScreen);
            this.Cursor = Cursors.Arrow;
            this.DoubleBuffered = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MDIParent1";
            this.Text = "DRATAVIO ";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.MDIParent1_FormClosing);
            this.Load += new EventHandler(this.MDIParent1_Load);
            this.SizeChanged += new EventHandler(this.MDIParent1_SizeChanged);
            this.KeyDown += new KeyEventHandler(this.MDIParent1_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.MDIParent1_KeyPress);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlShortCutMenu.ResumeLayout(false);
            this.pnlShortCutMenu.PerformLayout();
            ((ISupportInitialize)this.pcbMainScreen).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
