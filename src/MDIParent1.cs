/*
 * Declares MDIParent1, a Windows Forms window, together with the private fields through which it
 * refers to its controls: a menu strip with a large set of ToolStripMenuItem entries, a status
 * strip with two status labels, a tool tip, panels, buttons, labels, a picture box, a Windows
 * Forms timer and two BackgroundWorker instances. Only components has an initializer, and it is an
 * explicit null, so every field holds null until something assigns it, and reading a member of one
 * before that throws NullReferenceException. Because the class is marked partial, these private
 * fields are reachable by name from every declaration of MDIParent1 compiled into the same
 * assembly. The timer and the two workers bring threading rules of their own, which are noted
 * where they are declared.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class MDIParent1 : Form
    {
        /// <summary>
        /// IContainer tracks components so that disposing the container disposes each component
        /// added to it. The explicit null is the same as the default value, so any call made
        /// through this field needs a null check for as long as nothing has assigned it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// A ToolStripMenuItem declared below shows up in the window only after it is added to the
        /// Items of this strip, or to the DropDownItems of an item already reachable from it.
        /// Declaring a field adds no entry to any menu.
        /// </summary>
        private MenuStrip menuStrip;
        private StatusStrip statusStrip;
        /// <summary>
        /// This label and toolStripStatusLabel1 differ only by the trailing digit. Each is a
        /// separate object, so check which one a status message should go to.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel;
        /// <summary>
        /// A single ToolTip can hold text for many controls through SetToolTip, one entry per
        /// control. That is why one field is enough for the whole window.
        /// </summary>
        private ToolTip toolTip;
        private ToolStripMenuItem adminToolStripMenuItem;
        private ToolStripMenuItem changeCompanyToolStripMenuItem;
        private ToolStripMenuItem changeFinYearToolStripMenuItem;
        private ToolStripMenuItem changePasswordToolStripMenuItem;
        private ToolStripMenuItem usersToolStripMenuItem;
        private ToolStripMenuItem seriesToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem mainCompanyToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem masterToolStripMenuItem;
        private ToolStripMenuItem listToolStripMenuItem;
        private ToolStripMenuItem transactionsToolStripMenuItem;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private ToolStripMenuItem productToolStripMenuItem;
        private ToolStripMenuItem unitToolStripMenuItem;
        private ToolStripMenuItem companyToolStripMenuItem;
        private ToolStripMenuItem categoryToolStripMenuItem;
        private ToolStripMenuItem countryToolStripMenuItem;
        private ToolStripMenuItem stateToolStripMenuItem;
        private ToolStripMenuItem districtToolStripMenuItem;
        private ToolStripMenuItem placeToolStripMenuItem;
        private ToolStripMenuItem openingStockToolStripMenuItem;
        private ToolStripMenuItem acGroupToolStripMenuItem;
        private ToolStripMenuItem ledgerToolStripMenuItem;
        private ToolStripMenuItem openingLedgerToolStripMenuItem;
        private ToolStripMenuItem rateMasterToolStripMenuItem;
        private ToolStripMenuItem partyWiseRateToolStripMenuItem;
        private ToolStripMenuItem productWiseRateToolStripMenuItem;
        private ToolStripMenuItem dateWiseRateToolStripMenuItem;
        private ToolStripMenuItem saleToolStripMenuItem;
        private ToolStripMenuItem purchaseToolStripMenuItem;
        private ToolStripMenuItem saleReturnToolStripMenuItem;
        private ToolStripMenuItem purchaseReturnToolStripMenuItem;
        private ToolStripMenuItem saleOrderToolStripMenuItem;
        private ToolStripMenuItem purchaseOrderToolStripMenuItem;
        private ToolStripMenuItem productTypeToolStripMenuItem;
        private ToolStripMenuItem bankListToolStripMenuItem;
        private ToolStripMenuItem transporterToolStripMenuItem;
        private ToolStripMenuItem taxHeadToolStripMenuItem;
        private ToolStripMenuItem exciseToolStripMenuItem;
        private ToolStripMenuItem vatCstToolStripMenuItem;
        private Panel panel1;
        private ToolStripMenuItem genericToolStripMenuItem;
        private ToolStripMenuItem stockIssueToolStripMenuItem;
        private ToolStripMenuItem stockReceiveToolStripMenuItem;
        private ToolStripMenuItem aCcToolStripMenuItem;
        private ToolStripMenuItem receiptToolStripMenuItem;
        private ToolStripMenuItem paymentToolStripMenuItem;
        private ToolStripMenuItem contraToolStripMenuItem;
        private ToolStripMenuItem journalToolStripMenuItem;
        private ToolStripMenuItem stockReportsToolStripMenuItem;
        /// <summary>
        /// Several fields here share a base name and differ only by a numeric suffix, such as the
        /// purchase, sale, journal, quotation and reports items. Each suffix is a distinct menu
        /// item object. A change meant for one entry has to use the exact suffix, or it lands on a
        /// different item.
        /// </summary>
        private ToolStripMenuItem purchaseToolStripMenuItem1;
        private ToolStripMenuItem salesToolStripMenuItem;
        private ToolStripMenuItem ordersToolStripMenuItem;
        /// <summary>
        /// These buttons are plain Button fields. A Button raises Click to whatever handlers are
        /// attached to it, and does nothing when none are attached.
        /// </summary>
        private Button btnRefresh;
        private Button btnSave;
        private Button btnPrint;
        private Button btnList;
        private Button btnClose;
        private Button btnDelete;
        private Button btnModify;
        /// <summary>
        /// Second status label, distinct from toolStripStatusLabel declared above. A status strip
        /// shows its labels in the order of its Items collection, not the order of these
        /// declarations.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripMenuItem companyMfgToolStripMenuItem;
        private Button btnShow;
        private ToolStripMenuItem productLedgerToolStripMenuItem;
        private ToolStripMenuItem dateWisePurchaseToolStripMenuItem;
        private ToolStripMenuItem partyWisePurchaseToolStripMenuItem;
        private ToolStripMenuItem dateWiseSaleToolStripMenuItem;
        private ToolStripMenuItem partyWiseSaleToolStripMenuItem;
        private ToolStripMenuItem debitNoteToolStripMenuItem;
        private ToolStripMenuItem creditNoteToolStripMenuItem;
        private Label lblVeldenixDetail;
        /// <summary>
        /// The name is fully qualified because .NET also has System.Timers.Timer and
        /// System.Threading.Timer. This Windows Forms timer raises Tick on the thread that owns the
        /// window, so a Tick handler may update controls directly. A long Tick handler freezes the
        /// UI for its whole run. The timer raises nothing until Enabled is true or Start is called.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private ToolStripMenuItem stockInHandToolStripMenuItem;
        private ToolStripMenuItem salesOrdersToolStripMenuItem;
        private ToolStripMenuItem backupToolStripMenuItem;
        private ToolStripMenuItem stockValuationToolStripMenuItem;
        private ToolStripMenuItem genericWiseStockToolStripMenuItem;
        private ToolStripMenuItem productWisePurcRatesToolStripMenuItem;
        private ToolStripMenuItem minQtyLevelToolStripMenuItem;
        private ToolStripMenuItem finalAccountsToolStripMenuItem;
        private ToolStripMenuItem cashBankLedgerToolStripMenuItem1;
        private ToolStripMenuItem partyLedgerToolStripMenuItem1;
        private ToolStripMenuItem purchaseRegisterToolStripMenuItem;
        private ToolStripMenuItem mISToolStripMenuItem1;
        private ToolStripMenuItem outstandingsToolStripMenuItem1;
        private ToolStripMenuItem customersToolStripMenuItem;
        private ToolStripMenuItem suppliersToolStripMenuItem;
        private ToolStripMenuItem salesRegisterToolStripMenuItem;
        private ToolStripMenuItem dutiesTaxesToolStripMenuItem;
        private ToolStripMenuItem trialBalanceToolStripMenuItem;
        private ToolStripMenuItem multiPrintingToolStripMenuItem;
        private ToolStripMenuItem profitLossToolStripMenuItem;
        private ToolStripMenuItem balanceSheetToolStripMenuItem;
        private ToolStripMenuItem productModeToolStripMenuItem;
        private ToolStripMenuItem updateToolStripMenuItem;
        private ToolStripMenuItem saleBillNoToolStripMenuItem;
        private ToolStripMenuItem quotationToolStripMenuItem;
        private ToolStripMenuItem saleToolStripMenuItem1;
        private ToolStripMenuItem vatReturnToolStripMenuItem;
        private ToolStripMenuItem uKhandToolStripMenuItem;
        private ToolStripMenuItem annexureIAToolStripMenuItem;
        private ToolStripMenuItem annexure2ToolStripMenuItem;
        private ToolStripMenuItem bundleProductsToolStripMenuItem;
        /// <summary>
        /// A Panel is a container control. Controls placed inside it move, hide and get disposed
        /// along with it, and hiding the panel hides every child regardless of the child's own
        /// Visible value.
        /// </summary>
        private Panel pnlShortCutMenu;
        private Button btnStValuation;
        private Button btnStLedger;
        private Button btnReceipt;
        private Button btnPurOrder;
        private Button btnPurReturn;
        private Button btnSaleReturn;
        private Button btnPurchase;
        private Button btnSale;
        private Button btnStockAndSalesAnalysis;
        private Button btnOutStandings;
        private Button btnPartyLedger;
        private ToolStripMenuItem divisionMktToolStripMenuItem;
        private ToolStripMenuItem storeToolStripMenuItem;
        private ToolStripMenuItem doctorToolStripMenuItem;
        private ToolStripMenuItem grossProfitToolStripMenuItem;
        private ToolStripMenuItem userRightsToolStripMenuItem;
        private ToolStripMenuItem categoryWiseStockToolStripMenuItem;
        private ToolStripMenuItem productModeWiseStockToolStripMenuItem;
        private ToolStripMenuItem productTypeWiseStockToolStripMenuItem;
        private ToolStripMenuItem bLLPLToolStripMenuItem;
        private ToolStripMenuItem groupSummaryToolStripMenuItem;
        private ToolStripMenuItem companyWisePurchaseToolStripMenuItem;
        private ToolStripMenuItem annexure2BToolStripMenuItem;
        private ToolStripMenuItem routeToolStripMenuItem;
        private ToolStripMenuItem areaToolStripMenuItem;
        private ToolStripMenuItem mRWiseSaleToolStripMenuItem;
        private ToolStripMenuItem restoreToolStripMenuItem;
        private ToolStripMenuItem transportToolStripMenuItem;
        private ToolStripMenuItem bookingEntryToolStripMenuItem;
        private ToolStripMenuItem againstReceivingToolStripMenuItem;
        private ToolStripMenuItem manualToolStripMenuItem;
        private ToolStripMenuItem againstSaleToolStripMenuItem;
        private ToolStripMenuItem manualToolStripMenuItem1;
        private ToolStripMenuItem billingToolStripMenuItem;
        private ToolStripMenuItem transferReportToolStripMenuItem;
        private ToolStripMenuItem challanWisePurcSaleToolStripMenuItem;
        private ToolStripMenuItem cODReportToolStripMenuItem;
        private ToolStripMenuItem interestBillWiseToolStripMenuItem;
        private ToolStripMenuItem categoryWiseToolStripMenuItem;
        private ToolStripMenuItem reOrderReportToolStripMenuItem;
        private ToolStripMenuItem annexure3ToolStripMenuItem;
        private ToolStripMenuItem annexure17CToolStripMenuItem;
        private ToolStripMenuItem companyToolStripMenuItem1;
        private ToolStripMenuItem nearExpiryReportToolStripMenuItem;
        private ToolStripMenuItem roadPermitRegisterToolStripMenuItem;
        private ToolStripMenuItem counterToolStripMenuItem;
        private Button btnDateWisePurc;
        private Button btnDateWiseSale;
        private Button btnSaleOrder;
        private Button btnLoginTime;
        private ToolStripMenuItem uploadDocumentsToolStripMenuItem;
        private ToolStripMenuItem consigneeToolStripMenuItem;
        private ToolStripMenuItem billChangeRecordsToolStripMenuItem;
        private ToolStripMenuItem replacementToolStripMenuItem;
        private ToolStripMenuItem receiveToolStripMenuItem;
        private ToolStripMenuItem issueToolStripMenuItem;
        private ToolStripMenuItem commissionRegisterToolStripMenuItem;
        private ToolStripMenuItem stationWiseRatesToolStripMenuItem;
        private ToolStripMenuItem gREntryToolStripMenuItem;
        private ToolStripMenuItem multiEditingToolStripMenuItem;
        private ToolStripMenuItem replacementToolStripMenuItem1;
        private ToolStripMenuItem partyWiseToolStripMenuItem;
        private ToolStripMenuItem gRDocketDeleveryStatusToolStripMenuItem;
        private ToolStripMenuItem missingBillNosToolStripMenuItem;
        private ToolStripMenuItem formsRegisterToolStripMenuItem;
        private Label lblLicMessage;
        private ToolStripMenuItem receivingFromDepttToolStripMenuItem;
        private ToolStripMenuItem issueReceiveToolStripMenuItem;
        private ToolStripMenuItem exportSaleToolStripMenuItem;
        private ToolStripMenuItem challanToolStripMenuItem1;
        private ToolStripMenuItem issueToolStripMenuItem1;
        private ToolStripMenuItem receiveToolStripMenuItem1;
        private ToolStripMenuItem deleveryStatusToolStripMenuItem;
        private ToolStripMenuItem dayBookToolStripMenuItem;
        private ToolStripMenuItem issueToCustomerToolStripMenuItem;
        private ToolStripMenuItem receiveFromDealerToolStripMenuItem;
        private ToolStripMenuItem bankReconciliationToolStripMenuItem;
        private ToolStripMenuItem billWiseReceiptToolStripMenuItem;
        private ToolStripMenuItem challanPartyProductDetailsToolStripMenuItem;
        private ToolStripMenuItem performaInvoiceToolStripMenuItem;
        private ToolStripMenuItem ageingAnalysisToolStripMenuItem;
        private ToolStripMenuItem reportsToolStripMenuItem1;
        private ToolStripMenuItem interestLedgerToolStripMenuItem;
        private ToolStripMenuItem companyPartyProductWiseSaleToolStripMenuItem;
        private ToolStripMenuItem stockInHandScrapToolStripMenuItem;
        private ToolStripMenuItem reportsALLINONEToolStripMenuItem;
        private ToolStripMenuItem manufacturingToolStripMenuItem;
        private ToolStripMenuItem jobCardToolStripMenuItem;
        private ToolStripMenuItem jobCardApprovalIssueToolStripMenuItem;
        private ToolStripMenuItem returnAgainstIssueToolStripMenuItem;
        private ToolStripMenuItem formulaToolStripMenuItem;
        private ToolStripMenuItem finishGoodsTransferToolStripMenuItem;
        private ToolStripMenuItem reportsToolStripMenuItem2;
        private ToolStripMenuItem orderStatusToolStripMenuItem;
        private ToolStripMenuItem pendingJobAgOrderToolStripMenuItem;
        private ToolStripMenuItem phoneDirectoryToolStripMenuItem;
        private ToolStripMenuItem partyWiseTypeWiseToolStripMenuItem;
        private ToolStripMenuItem jobInProcessToolStripMenuItem;
        private ToolStripMenuItem finishGoodsTransferRegisterToolStripMenuItem;
        private ToolStripMenuItem voucherEntryTypesToolStripMenuItem;
        private ToolStripMenuItem coveringLetterToolStripMenuItem;
        private ToolStripMenuItem supplementryBillToolStripMenuItem;
        private ToolStripMenuItem saleOnRetailToolStripMenuItem;
        private ToolStripMenuItem outstandingAfterRetailSaleToolStripMenuItem;
        private ToolStripMenuItem pendingOrderClearanceToolStripMenuItem;
        private ToolStripMenuItem selfBookingToolStripMenuItem;
        private ToolStripMenuItem recievedForDeleveryToolStripMenuItem;
        private ToolStripMenuItem purchaseToolStripMenuItem2;
        private ToolStripMenuItem taxWiseSalePurcRegisterToolStripMenuItem;
        private ToolStripMenuItem loaderMachineBillingToolStripMenuItem;
        private ToolStripMenuItem batchNoWiseSaleToolStripMenuItem;
        private Button btnVertMenuRight;
        private ToolStripMenuItem installmentsSaleToolStripMenuItem;
        private ToolStripMenuItem remindersToolStripMenuItem;
        /// <summary>
        /// Assigning a new Image to a PictureBox does not dispose the image it replaces. Whoever
        /// loads an image for it owns that image and must dispose the old one when swapping, or the
        /// memory stays held until finalization.
        /// </summary>
        private PictureBox pcbMainScreen;
        private ToolStripMenuItem voucherSerializationToolStripMenuItem;
        private ToolStripMenuItem challanCommissionDetailsToolStripMenuItem;
        private ToolStripMenuItem categoryProductBillWiseSaleToolStripMenuItem;
        private ToolStripMenuItem westBengalToolStripMenuItem;
        private ToolStripMenuItem taxClubbingToolStripMenuItem;
        private ToolStripMenuItem annexureBPartIToolStripMenuItem;
        private ToolStripMenuItem annexureBPartIIToolStripMenuItem;
        private ToolStripMenuItem annexureBPartIIIToolStripMenuItem;
        private ToolStripMenuItem dateWiseSaleExciseDetailsMFGToolStripMenuItem;
        private ToolStripMenuItem pendingChallanToolStripMenuItem;
        private ToolStripMenuItem reportsToolStripMenuItem3;
        private ToolStripMenuItem bookingRegisterToolStripMenuItem1;
        private ToolStripMenuItem showDocumentsToolStripMenuItem1;
        private ToolStripMenuItem bookingReportSettingToolStripMenuItem1;
        private ToolStripMenuItem brokerWiseBookingsToolStripMenuItem;
        private ToolStripMenuItem vasuliRegisterToolStripMenuItem;
        private ToolStripMenuItem vehicleBookingRegisterToolStripMenuItem;
        private ToolStripMenuItem reportALLINONEToolStripMenuItem;
        private ToolStripMenuItem deliveryRegisterToolStripMenuItem;
        private ToolStripMenuItem GrEntryByOtherTpttoolStripMenuItem1;
        private ToolStripMenuItem importProductsFromExcelToolStripMenuItem;
        private ToolStripMenuItem vehicleWiseGrossProfitToolStripMenuItem;
        private ToolStripMenuItem hSNCodeToolStripMenuItem;
        private ToolStripMenuItem barcodeCreationToolStripMenuItem;
        private ToolStripMenuItem gSTToolStripMenuItem;
        private ToolStripMenuItem gSTReturnToolStripMenuItem;
        private ToolStripMenuItem gSTSummaryToolStripMenuItem;
        private ToolStripMenuItem bILLWiseDetailsToolStripMenuItem;
        private ToolStripMenuItem counter2ToolStripMenuItem;
        private ToolStripMenuItem salesWithoutHSNToolStripMenuItem;
        private ToolStripMenuItem dateWiseSaleWithIssueTimeToolStripMenuItem;
        private ToolStripMenuItem gRWiseBookingToolStripMenuItem;
        private ToolStripMenuItem billWiseProductsWithRemarksToolStripMenuItem;
        private ToolStripMenuItem billingReceivedDocketToolStripMenuItem;
        private ToolStripMenuItem gRReceiptToolStripMenuItem;
        private ToolStripMenuItem dateWiseProductWiseSalesToolStripMenuItem;
        private ToolStripMenuItem oneToManyProductsTransferToolStripMenuItem;
        private ToolStripMenuItem stockInHandDateToolStripMenuItem;
        private ToolStripMenuItem gRTrackingStatusToolStripMenuItem;
        private ToolStripMenuItem restaurantToolStripMenuItem;
        private ToolStripMenuItem kOTToolStripMenuItem;
        /// <summary>
        /// C# identifiers are case-sensitive, so bILLINGToolStripMenuItem1,
        /// billingToolStripMenuItem and billingToolStripMenuItem2 are three separate fields that
        /// refer to three separate menu items.
        /// </summary>
        private ToolStripMenuItem bILLINGToolStripMenuItem1;
        private Button btnTodaySale;
        private ToolStripMenuItem deleteRecordsToolStripMenuItem;
        private ToolStripMenuItem gRLRRegisterToolStripMenuItem;
        private ToolStripMenuItem stockSalesAnalysisToolStripMenuItem;
        private ToolStripMenuItem billByBillAdjustedToolStripMenuItem;
        private ToolStripMenuItem journalToolStripMenuItem1;
        private ToolStripMenuItem journalGSTInwardToolStripMenuItem;
        private ToolStripMenuItem journalTaxAdjustmentToolStripMenuItem;
        private ToolStripMenuItem mfgConversionToolStripMenuItem;
        private ToolStripMenuItem productPartyWisePurchaseToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemProductPartyWiseSales;
        private ToolStripMenuItem quotationToolStripMenuItem1;
        private ToolStripMenuItem vehicleTypesToolStripMenuItem;
        private ToolStripMenuItem otherReportsToolStripMenuItem;
        private ToolStripMenuItem salePurcRecpPaymAnalysisToolStripMenuItem;
        private ToolStripMenuItem logRegisterToolStripMenuItem;
        private ToolStripMenuItem reportAllInOneMasterToolStripMenuItem1;
        private ToolStripMenuItem retailCustomersToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutUsToolStripMenuItem;
        /// <summary>
        /// Field names in this group spell out key combinations such as F5, Ctrl+S or Alt+P. A
        /// field's name binds no key. A shortcut exists only through the item's ShortcutKeys
        /// property or the form's own key handling, and ShortcutKeyDisplayString only changes the
        /// text shown. Renaming one of these fields changes nothing at runtime.
        /// </summary>
        private ToolStripMenuItem shortKeysToolStripMenuItem1;
        private ToolStripMenuItem generalToolStripMenuItem;
        private ToolStripMenuItem refreshF5ToolStripMenuItem1;
        private ToolStripMenuItem saveCtrlSToolStripMenuItem1;
        private ToolStripMenuItem modifyUpdateCtrlMToolStripMenuItem;
        private ToolStripMenuItem deleteCtrlDToolStripMenuItem1;
        private ToolStripMenuItem closeCtrlXToolStripMenuItem1;
        private ToolStripMenuItem listRecordsCtrlLToolStripMenuItem;
        private ToolStripMenuItem showCtrlHToolStripMenuItem1;
        private ToolStripMenuItem printCtrlPToolStripMenuItem1;
        private ToolStripMenuItem changeBranchF1ToolStripMenuItem;
        private ToolStripMenuItem changePasswordCtrlUToolStripMenuItem;
        private ToolStripMenuItem exitCtrlQToolStripMenuItem;
        private ToolStripMenuItem transactionToolStripMenuItem;
        private ToolStripMenuItem saleAltPToolStripMenuItem;
        private ToolStripMenuItem purchaseAltPToolStripMenuItem;
        private ToolStripMenuItem newLedgerF2ToolStripMenuItem;
        private ToolStripMenuItem newProductF2ToolStripMenuItem;
        private ToolStripMenuItem storeGodownCtrlGToolStripMenuItem;
        private ToolStripMenuItem removeProductCtrlRToolStripMenuItem;
        private ToolStripMenuItem chaneBillInvoiceNoToolStripMenuItem;
        private ToolStripMenuItem cancelInvoiceAltXToolStripMenuItem1;
        private ToolStripMenuItem productTypeInvoiceCtrlBToolStripMenuItem;
        private ToolStripMenuItem cashOtherDiscAltOToolStripMenuItem1;
        private ToolStripMenuItem purchaseSerialListF3ToolStripMenuItem;
        private ToolStripMenuItem singleEntrySystemToolStripMenuItem;
        private ToolStripMenuItem ownVehicleToolStripMenuItem;
        private ToolStripMenuItem bookingToolStripMenuItem;
        private ToolStripMenuItem otherExpensesToolStripMenuItem;
        private ToolStripMenuItem billingToolStripMenuItem2;
        private ToolStripMenuItem grossProfitBillWiseToolStripMenuItem;
        private ToolStripMenuItem purchaseToolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem cancelInvoicesToolStripMenuItem;
        private ToolStripMenuItem saleToolStripMenuItem2;
        private ToolStripMenuItem altRToolStripMenuItem;
        private ToolStripMenuItem chequeDetailsAltPToolStripMenuItem;
        private ToolStripMenuItem issueToThirdPartyRecdToolStripMenuItem;
        private ToolStripMenuItem challanCommissionDetailsThirdPartyToolStripMenuItem;
        private ToolStripMenuItem chequeDishonoredToolStripMenuItem;
        private ToolStripMenuItem saleReportWithBillRemarksToolStripMenuItem;
        private ToolStripMenuItem modeOfTransportToolStripMenuItem;
        private ToolStripMenuItem purchaseGeneralToolStripMenuItem;
        private ToolStripMenuItem productGeneralToolStripMenuItem;
        private ToolStripMenuItem purchaseRegisterGeneralToolStripMenuItem;
        private ToolStripMenuItem tripManagementToolStripMenuItem;
        private ToolStripMenuItem tripRegisterOwnVehicleToolStripMenuItem;
        private ToolStripMenuItem monthlyToolStripMenuItem;
        private ToolStripMenuItem partyWiseMonthlySaleToolStripMenuItem;
        private ToolStripMenuItem productWiseMonthlySaleToolStripMenuItem;
        private ToolStripMenuItem mRAreaWiseMonthlySaleToolStripMenuItem;
        private ToolStripMenuItem linksToolStripMenuItem;
        private ToolStripMenuItem youTubeToolStripMenuItem;
        private ToolStripMenuItem websiteToolStripMenuItem;
        private ToolStripMenuItem facebookToolStripMenuItem;
        private ToolStripMenuItem twitterToolStripMenuItem;
        private ToolStripMenuItem linkedInToolStripMenuItem;
        private ToolStripMenuItem chequeNoSearchingToolStripMenuItem;
        private ToolStripMenuItem batchNoWisePurchaseToolStripMenuItem;
        private ToolStripMenuItem dataUploadToolStripMenuItem;
        private ToolStripMenuItem productConversionToolStripMenuItem;
        /// <summary>
        /// A BackgroundWorker runs its DoWork handler on a thread-pool thread. ProgressChanged and
        /// RunWorkerCompleted are raised on the synchronization context that was current when
        /// RunWorkerAsync was called, which is the UI thread when the call comes from the window.
        /// Calling RunWorkerAsync while IsBusy is true throws InvalidOperationException. An
        /// exception thrown inside DoWork is not rethrown; it arrives as
        /// RunWorkerCompletedEventArgs.Error and is lost unless the completion handler checks that
        /// property.
        /// </summary>
        private BackgroundWorker backGrndWrkrSyncData;
        /// <summary>
        /// Windows Forms controls must be touched only from the thread that created them. Setting
        /// this label's Text from inside a DoWork handler risks a cross-thread exception. Updates
        /// belong in ProgressChanged or RunWorkerCompleted, or must go through Invoke.
        /// ReportProgress raises ProgressChanged only when WorkerReportsProgress is true and throws
        /// otherwise.
        /// </summary>
        private Label lblBackGrndWorkrStatus;
        private ToolStripMenuItem dateWisePurchaseWithDetailsToolStripMenuItem;
        private ToolStripMenuItem billsNotAdjustedToolStripMenuItem;
        /// <summary>
        /// These labels are plain Label fields with no initial text. Whatever they display comes
        /// from their Text property being set, and a label with AutoSize on resizes to its text
        /// each time Text changes.
        /// </summary>
        private Label lblAuthorisedToUse;
        private Label lblAuthName;
        private Label lblAuthAddress1;
        private Label lblAuthAddress2;
        private Label lblAuthMobile;
        private Panel panel3;
        /// <summary>
        /// This worker is independent of backGrndWrkrSyncData. Both can be busy at once, each on
        /// its own thread-pool thread, so any field or object that both DoWork handlers read and
        /// write needs locking or some other coordination. Cancelling through CancelAsync only sets
        /// CancellationPending. It has an effect only if WorkerSupportsCancellation is true and the
        /// DoWork handler checks the flag.
        /// </summary>
        private BackgroundWorker backGrndWrkrSettingAtLoad;
        private ToolStripMenuItem multiTaskToolStripMenuItem;
        /// <summary>
        /// A ToolStripMenuItem is a Component. If it sits in a strip that is disposed, for example
        /// when the window closes and disposes its controls, the item is disposed as well, and the
        /// field should not be used after that point.
        /// </summary>
        private ToolStripMenuItem issueToBranchToolStripMenuItem;
    }
}
