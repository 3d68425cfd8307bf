/*
 * Holds the program's shared state in static fields: company and feature settings, report and
 * screen headings, user and financial-year values, and a set of OLE DB connection strings. It also
 * holds one shared connection, con, that every query helper here runs its SQL on.
 * ConnectionOpeningChanging rebuilds gstr from the server and credentials, then replaces and opens
 * con. Helpers that fill through a data adapter open con on demand, but DataCheck, InsUpDeleCall
 * and ProExecuteNonQuery need it already open. AcGroupList and add_extra walk the account-group
 * tree recursively, writing into the shared arr, groupname and k. The remaining helpers build
 * padded series numbers, choose an Excel save format and fill a table pairing form names with menu
 * captions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.ServiceProcess;
namespace DRATAVIO
{
    /// <summary>
    /// Every member is static, so all forms share one copy of each value. A setting written on one
    /// screen is what every other screen reads until something overwrites it.
    /// </summary>
    class GeneralClass
    {
        /// <summary>
        /// Reference-type fields with no initializer start as null: strings, Form, List and
        /// DataTable. Value types start at their defaults: false, 0 and DateTime.MinValue. Code
        /// reading a field before the settings load sees those values.
        /// </summary>
        public static string ServerNameReport;
        public static Form FormNameRpt;
        public static bool SyncDataReqEvvaNex;
        public static string SaleInvTypeWhsRtl;
        public static int LedgerSelectionTop, LedgerSelectionLeft;
        public static string DefaultBookingType;
        public static Decimal ClosingStockValuation;
        public static Decimal OpeningStockValuation;
        public static bool ManualStockValueReqrd;
        public static bool MarginShowAtPurchase;
        public static bool MarginShowAtBilling;
        public static bool SaleRateEditableAtBilling;
        public static bool ProductConversionMfg;
        public static bool MultipleSaleOfSingleBatch;
        public static bool IncentiveStaffWiseInSaleReqrd;
        public static bool StateInLedgMasFromMainCompReqrd;
        public static bool ProductRemovedHistoryOfSaleReqrd;
        public static bool ProductRemarks3InSaleReqrd;
        public static bool ProductRemarks4InSaleReqrd;
        public static string ProductRemarks1HeadingInSale;
        public static string ProductRemarks2HeadingInSale;
        public static string ProductRemarks3HeadingInSale;
        public static string ProductRemarks4HeadingInSale;
        public static string SaleReportFileNameChallan;
        public static string TptTrasferAcForChallanIssueToNextTransport;
        public static bool TptAmtEffectOfBothInChallanIssue;
        public static bool SezSupplyReqrd;
        public static string DefaultStoreCodeForReplacement;
        public static bool DuplicateChequeNosInVouchers;
        public static bool PartyLedgerEffectReqInSaleChallan;
        public static string TptBookingFreightSalesLdgCodeForBillNotReqrd;
        public static bool TptBillReqrdInCaseToPayGR;
        public static bool TptBillReqrdInCasePaidGR;
        public static bool CompanyMfgReqrd;
        public static bool ProductModeAsSubDivision;
        public static bool AutoAdjustmentInAccountForOldBalance;
        public static bool TptOtherChargsInChallanIssueReqrd;
        public static bool TptDoorDelvChargsInChallanIssueReqrd;
        public static bool BundleManualModeReqrd;
        public static string QuotationSaleReportFileName;
        public static string DefaultLedgerBalancingMethod;
        public static string DefaultStockValuationRateOn;
        public static bool CashBankLedgerInJournalVoucherReqrd;
        public static bool TptCategoriesMoreThanOneInGrEntryReqrd;
        /// <summary>
        /// Null until a list is assigned, so adding headings requires creating the List first.
        /// </summary>
        public static List<string> LstTptGrPrintHeadings;
        public static bool TptProfitAndLossInStdStyleReqrd;
        public static string ProductShelfLifeInMnthOrDay;
        public static bool TptAskPrintAfterGrSaveReqrd;
        public static bool TptTripManagementReqrd;
        public static bool TptPartyLedgerEffectAterPodReqrd;
        public static bool TptPurchaseGenForOwnVehReqrd;
        public static bool HsnTaxWiseDetailReqrd;
        public static bool TptReverseChargeInBookingReqrd;
        public static bool TptTransportModeInBoookingReqrd;
        public static bool TptFuelExpenseLedgerSeprately;
        public static bool SearchByBarcodeInSaleOnSerialNoReqrd;
        public static string Remarks1HeadingInSale;
        public static string Remarks2HeadingInSale;
        public static string Remarks3HeadingInSale;
        public static string Remarks4HeadingInSale;
        public static string Remarks5HeadingInSale;
        public static string Remarks6HeadingInSale;
        public static string Remarks7HeadingInSale;
        public static bool TptVehicleNoInBrokerListForDirectBookingReqrd;
        public static string TptChallanReceiveOrIssToThrMode;
        public static bool TptChallanRecdCommDetAfterSave;
        public static bool TptInvoiceReqrd;
        public static bool BankEntiesEditableAfterReconcReqrd;
        public static string TptHamaliHeadingGrBook;
        public static string TptLocalHeadingGrBook;
        public static string TptPackAndForwHeadingGrBook;
        public static string TptBarrierHeadingGrBook;
        public static bool TptChallanIssueReqrd;
        public static bool TptRemarksInBookingReqrd;
        public static bool TptConsigneeCopyAttachInBookingReqrd;
        public static bool TptExpectedDeliverInBookingReqrd;
        public static bool TptPartyBillDetailsInBookingReqrd;
        public static string TptDeductionLedgerForChallanIssue;
        public static bool TptDeductionOptionInChallanIssueReqrd;
        public static string TptExpLedgerForOwnVehAllExp;
        public static bool TptPurchaseBillsFromBrokersReqrd;
        public static string TptBookingFreightOwnSalesAcgCode;
        public static bool SMSafterPaymentReqrd;
        public static bool CombinedStocksForSale;
        public static bool TptAllPartyShowInBillingByDefaultReqrd;
        public static bool GstNoValidationReqrd;
        public static bool TptGrNoEditableInBookingReqrd;
        public static bool TptPendingGrAutoFilledInChallanReqrd;
        public static bool TptPayModeShowInBookingReqrd;
        public static bool TptGstPaidByShowInBookingReqrd;
        public static bool SmsToBrokerAfterBookingReqrd;
        public static string TptClaimHeadingVehBook;
        public static string TptCommissionHeadingVehBook;
        public static string TptFeulLedgerCodeForChallan;
        public static bool TptRateDetailsInChallanForVehicleReqrd;
        public static bool SaleInvoicePrintingOnThermalPrinterReqrd;
        public static bool TptChallanForSelfVehicleBookingReqrd;
        public static bool SerialNosImportFromExcelReqrd;
        public static bool InAndOutTimeInSaleReqrd;
        public static bool QtyXDaysXRateReqrd;
        public static string TptFreightLedgerPurchase;
        public static bool PartyWiseRateMasterAutoUpdateOnSaleReqrd;
        public static bool TptAdvanceShouldNotBeEffectInAccSelfVehReqrd;
        /// <summary>
        /// Null until a table is assigned; nothing in this class creates it.
        /// </summary>
        public static System.Data.DataTable dtBatchStockForOpening;
        public static bool TokenPrintAfterCounterInvoiceReqrd;
        public static bool TptSingleInvoiceForBothBookingReqrd;
        public static string TptBillExtraHeading;
        public static string TptBillGrChargesHeading;
        public static string TptBillDoorDelvHeading;
        public static string TptBillOtherHeading;
        public static string TptBillOther2Heading;
        public static bool MultiSeriesInPurOrderReqrd;
        public static bool AllProductsShouldShowInMaterialReturnAgIssueReqrd;
        public static bool TptBillingAfterAdvanceDeductionReqrd;
        public static bool AddTaxInSaleRateInGrossProfReqrd;
        public static string TptSelfVehicleEntryOn;
        public static bool ProductSearchingStyle2Reqrd;
        public static bool TptGrDetailsInBookingReqrd;
        public static bool TptToStationReqrd;
        public static bool TptAdvanceRecevingInGrEntryReqrd;
        public static string TptVasuliPurchaseLedgerCode;
        public static int DecimalInWeightTptReqrd;
        public static bool InVasuliModeInvoiceNotReqrd;
        public static bool AskForPrintAfterVoucherSaveReqrd;
        public static bool CostMarginShowInSaleRateReqrd;
        public static bool AskDeleteReasonInSaleReqrd;
        public static bool ShowMessageForConfirmInSaleReqrd;
        public static bool SkipCustomerDetailsInSaleReqrd;

        public static bool PurchaseDealDiscShowInSaleReqrd;
        public static bool TaxShouldbeAddInProductCost;
        public static bool BackDateAccountVoucherEntryAllowed;
        public static bool VatAndGstBothInSaleReqrd;
        public static bool BrokerWiseReceiveChallanReqrdTpt;
        public static int DecimalInDiscPerReqrd;
        public static int DecimalInQtyReqrd;
        public static string MainCompanyGstNo;
        public static bool AskForPrintAfterPurchaseSaveReqrd;
        /// <summary>
        /// From here many switches whose names end in Reqrd are strings rather than bools. They
        /// start null, and each check depends on the exact text the settings store puts in them.
        /// </summary>
        public static string AskForAutoPurchaseInMultiBranchReqrd;
        public static string TptManualBillingReqrd;
        public static string InPurchaseProductRemark2Reqrd;
        public static string DutiesAndTaxLdgCode;
        public static string EmailIdSender;
        public static string EmailPassword;
        public static string EmailSmtpHost;
        public static string EmailSmtpPortNo;
        public static string SmsAfterBillingReqrd;
        public static string IncentiveOnSaleProductWiseReqrd;
        public static string DefaultStockValuationReqrd;
        public static string UnloadingInExtraAtBillingForBrokersReqrd;
        public static string AutoRoundInQuotaionReqrd;
        public static string PaytmSaleLedgerCode;
        public static string RetailSaleMrpConversionInRateReqrd;
        public static string DefaultSaleTypeInStockIssue;
        public static string SaleProductRemarkHeading;
        public static string Rate2InSaleReqrd;
        public static string AskForBackupOnClosingReqrd;
        public static string SmsToPendingDeliveryReqrd;
        public static string SmsSenderId;
        public static string SmsMessageStart;
        public static string SmsMessageEnd;
        public static string SaleProductDetailsInPartyLedgerReqrd;
        /// <summary>
        /// An Int16, unlike the int decimal-place counts, so assigned values must fit in -32768 to
        /// 32767.
        /// </summary>
        public static Int16 NoOfPagesPrintSaleCounterOnBillingPrinter;
        public static string AskReminderOnSoftwareOpeningReqrd;
        public static string AskForPrintAfterSaleSaveReqrd;
        public static string Disc2InPerSaleReqrd, Disc3InPerSaleReqrd;
        public static decimal DefaultSaleQty;
        public static string InStockIssueMultipleEntryOfSingleBatchReqrd;

        public static int DecimalInRateReqrd;
        public static string SaleReportFileNameRetail;
        public static string SaleReportFileNameWHS;
        public static string GstTypeMainComp;
        public static string CardSaleLedgerCode;
        public static string OtherDiscPerOnSaleReqrd;
        public static string CashDiscPerOnSaleReqrd;
        public static string ProductCodeHeading;
        public static int MainCompanyStateNo;
        public static string TaxPattern;
        public static string ServiceDueDateOnSaleReqrd;
        public static string DefaultProductSearchModeInSale;
        public static string TptOtherGrEntryReqrd;
        public static string VehicleLedgerShowReqrd;
        public static string BookingNoInLrEntryReqrd;
        public static string InSaleProdDetNotReqrd;
        public static string IncentiveOnSaleInvoiceReqrd;
        public static string ExciseEditableInPurcReqrd;
        public static string TptDefaultFromStn;
        public static string TptDefaultBillingOn;
        public static string TptDefaultPayMode;
        public static string PurcBillAutoRoundReqrd;
        public static string TptRatesForVehicleInDocBookReqrd;
        public static string ExciseHeading;
        public static string TptSupplementryGrAmtPer;
        public static string TptBillingGrAmtPer;
        public static string SMSafterReceiptReqrd;
        public static string SmsWebsite;
        public static string SmsUsrID;
        public static string SmsUsrPwd;
        public static string TptLoaderMachineBillingReqrd;
        public static string ShowLastTranInPurcOrderOf;
        public static string CalculationTypeReqrd;
        public static string TptGrChargesShowExtraInBillReqrd;
        public static string SaleDetailOnRetailReqrd;
        public static string ReceiptOtherReqrd;
        public static string StockEffectInStockIssueReqrd;
        public static string StockIssuePartyLedgerEffectReqrd;
        public static string CashNegativeInPaymentReqrd;
        public static string AdvanceFromBookingDirectPostingReqrd;
        public static string VoucherEntryTypeReqrd;
        public static string BatchNoMaxReqrd;
        /// <summary>
        /// Three separate string fields share one declaration; each starts null independently.
        /// </summary>
        public static string MamulLedgerCodeRecd, AssessmentWrbLedgerCode, AdhibharWrbLedgerCode;
        public static string MrpReqrdInSale, MrpReqrdInPurchase;
        public static string ProductWiseDiscReqrdInSale, ProductWiseDiscReqrdInPurchase;
        public static string FreeQtyReqrdInSale, FreeQtyReqrdInPurchase;
        public static string PartyWiseTypeWiseRateReqrd;
        public static string MultiSeriesPurchase;
        public static Decimal GRChargesDefault;
        public static string LedgerMaintainOf;
        public static string BillChallanMode;
        public static string MamulLedgerCodePaid;
        /// <summary>
        /// A DateTime, so until assigned it holds DateTime.MinValue, and any comparison against a
        /// real date treats the freeze as lying before it.
        /// </summary>
        public static DateTime BankFreezUpto;
        public static string BookingRegisterSqlOrderBy;
        public static string ShortNameMainComp;
        public static string SelfVehBookingReqrd;
        public static string CompNameMain;
        /// <summary>
        /// Both tables are null until assigned; a lookup on them before the user's rights are
        /// loaded throws NullReferenceException.
        /// </summary>
        public static DataTable dtUsrAuthAssigned2;
        public static DataTable dtUsrAuthAssigned;
        public static string DiscountLedgerCode;
        public static string RoundOffLedgerCode;
        public static string ShortCutMenuReqrd;
        public static string CashSaleLedgerCode;
        public static string BookingRegisterSql;
        public static string VehLedgerEffectAfterPODReqrd;
        /// <summary>
        /// Like BankFreezUpto, it holds DateTime.MinValue until set.
        /// </summary>
        public static DateTime DataFreezUpto;
        public static int NearExpiryDays;
        public static string rptSelectionParameter;
        public static DateTime VatEntryFrom;
        public static DateTime VatEntryTo;
        public static string TptVasuliReqrd;
        public static string UserCode;
        public static string UserPass;
        public static string MamulShouldNotEffectInLedger;
        public static string TptLedgerEntryOn;
        public static string OtherAfterTaxCalc;
        public static string TptBillingWeightWise;
        public static string ReOrderOnEnteredQtyReqrd;
        public static string CWS;
        public static string PartCode;
        public static string SaleLastTranOf;
        public static string BundleReqrd;
        public static string DefaultSaleType;
        public static string MrpEditableReqrd;
        public static string DirectPrintReqrd;
        public static string BillChhNoForOpen;
        public static string JointMastersReqrd;
        public static string TradeRateReqrd;
        public static string BatchHeading;
        public static string DiscInRsReqrd;
        public static string SerialNosReqrd;
        public static string BillHeading;
        public static string CaseCalcAutoReqrd;
        public static string ConversionReqrd;
        public static string AskPrintDetailReqrd;
        public static string RepSaleInvoiceType, RepStockInHandType;
        public static string AutoBatchReqrd;
        public static float MarginRatePer;
        public static string CompSubType;
        public static string TinHeading;
        public static string CstHeading;
        public static string MrReqrd;
        public static string NegativeStockReqrd;
        public static string SecondUnitReqrd;
        public static string VoucherType;
        public static string GenericReqrd;
        public static string id;
        public static string MfgDateReqrd;
        public static string NarcoticReqrd;
        public static string ScheduleReqrd;
        public static string ProdTypeReqrd;
        public static string ProdModeReqrd;
        public static string DivisionMktReqrd;
        public static string MultiStoreReqrd;
        public static int Key1;
        public static int key2;
        public static string CompanyType1or0;
        public static string RepVoucName;
        public static string DLNoCheckReqrd;
        public static string TinCheckReqrd;
        public static string BackDateBilling;
        public static string SaleBillAutoRound;
        public static string ProductCode;
        public static string MultiSeries;
        public static string AdditionalTax;
        /// <summary>
        /// Two fields in one declaration; both hold DateTime.MinValue until the financial year is
        /// chosen.
        /// </summary>
        public static DateTime FinYrSt, FinyrEnd;
        /// <summary>
        /// AcGroupList points this at a fresh 500-slot array on every call. An array returned by an
        /// earlier call therefore keeps its contents when a later call fills the new one.
        /// </summary>
        public static string[] arr = null;
        /// <summary>
        /// Static initializers run in text order, so this value is in place before gstr and
        /// Valberen read it. Changing it later alters neither string; only
        /// ConnectionOpeningChanging rebuilds gstr from it.
        /// </summary>
        public static string ServerIpOrLocal = "(local)";
        /// <summary>
        /// Starting values; ConnectionOpeningChanging overwrites all three, but only after its
        /// connection opens.
        /// </summary>
        public static string DataBaseName = "DratavioData";
        public static string DataBaseUser = "sa";
        public static string DataBasePassword = "YOUR_DB_PASSWORD";

        /// <summary>
        /// Chooses which connection-string form ConnectionOpeningChanging builds: the Integrated
        /// Security form when true, the TCP/IP form with User ID and Password when false.
        /// </summary>
        public static bool LocalServer = true;

        /// <summary>
        /// con is built from this value at type initialization. Integrated Security=SSPI asks the
        /// provider for Windows authentication. The server part was fixed when the string was
        /// built, so a later change to ServerIpOrLocal needs ConnectionOpeningChanging.
        /// </summary>
        public static string gstr = "Provider=SQLOLEDB;Data Source=" + ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData;UserID=sa;Password=YOUR_DB_PASSWORD";
        static public string gstr2 = "Provider=SQLOLEDB;Data Source=(local);Integrated Security=SSPI;Connection Timeout=30;Initial Catalog=DratavioData;UserID=sa";

        static public string gstr1 = "Provider=sqloledb;Data Source=192.168.1.101,1433;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        /// <summary>
        /// Alternative OLE DB strings, each naming a host and catalog. Network Library=DBMSSOCN
        /// selects the TCP/IP network library, and a comma plus number after the host gives the
        /// port. A string takes effect only when an OleDbConnection is built from it, as con and
        /// con1 are.
        /// </summary>
        public static string peerage = "Provider=SQLOLEDB;Data Source=192.168.1.12;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string RenbeVia = "Provider=SQLOLEDB;Data Source=192.168.1.1,1433;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string btc = "Provider=SQLOLEDB;Data Source=192.168.1.5;Persist lSecurity Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string elmelio = "Provider=SQLOLEDB;Data Source=192.168.1.15;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string elmelio2021 = "Provider=SQLOLEDB;Data Source=192.168.1.15;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData2021;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string telrerex = "Provider=SQLOLEDB;Data Source=192.168.1.10;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string sytatix = "Provider=SQLOLEDB;Data Source=192.168.1.25;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string Ice = "Provider=SQLOLEDB;Data Source=192.168.121.11;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string BrileRio = "Provider=SQLOLEDB;Data Source=169.254.64.59;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string EveryDay = "Provider=SQLOLEDB;Data Source=192.168.1.2;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string EveryDay2021 = "Provider=SQLOLEDB;Data Source=192.168.1.2;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData2021;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string DraraVex = "Provider=SQLOLEDB;Data Source=192.168.1.111;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string Melrevio = "Provider=SQLOLEDB;Data Source=169.254.4.169;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string ShivaTelberio = "Provider=SQLOLEDB;Data Source=169.254.137.198;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string Ixdavan = "Provider=SQLOLEDB;Data Source=192.168.0.106;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string Human = "Provider=SQLOLEDB;Data Source=192.168.0.106;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string Midatec = "Provider=SQLOLEDB;Data Source=192.168.0.107;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string Lanvolor = "Provider=SQLOLEDB;Data Source=192.168.1.3;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string Meltano = "Provider=SQLOLEDB;Data Source=192.168.1.11;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData1920;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string FenviRia = "Provider=SQLOLEDB;Data Source=192.168.1.102;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string JalmenixTpt = "Provider=SQLOLEDB;Data Source=192.168.1.2;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string Speed = "Provider=SQLOLEDB;Data Source=192.168.1.53;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string Zee = "Provider=SQLOLEDB;Data Source=192.168.1.115;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string RRL = "Provider=SQLOLEDB;Data Source=192.168.0.103;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string ObraNex = "Provider=SQLOLEDB;Data Source=192.168.2.105;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string Quamelin = "Provider=SQLOLEDB;Data Source=192.168.0.2;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        /// <summary>
        /// Same local Integrated Security form as gstr's initial value, but each names a different
        /// catalog.
        /// </summary>
        public static string gstr1920 = "Provider=SQLOLEDB;Data Source=(local);Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData1920;UserID=sa;Password=YOUR_DB_PASSWORD";
        public static string gstr2021 = "Provider=SQLOLEDB;Data Source=(local);Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData2021;UserID=sa;Password=YOUR_DB_PASSWORD";

        /// <summary>
        /// Built from ServerIpOrLocal at type initialization, like gstr, so it keeps the server
        /// value current at that moment.
        /// </summary>
        public static string Valberen = "Provider=SQLOLEDB;Data Source=" + ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData;UserID=sa;Password=YOUR_DB_PASSWORD";
        public static string Garrodex = "Provider=SQLOLEDB;Data Source=192.168.0.100;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string Vega = "Provider=SQLOLEDB;Data Source=192.168.1.109;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string JPR = "Provider=SQLOLEDB;Data Source=192.168.1.101;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
        public static string BrasaTix = "Provider=SQLOLEDB;Data Source=192.168.1.101;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
		public static string GarnorenRoadLines = "Provider=SQLOLEDB;Data Source=192.168.0.3;Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=DratavioData;User ID=sa;Password=YOUR_DB_PASSWORD";
		public static string GarsaLin_Online = "Provider=SQLOLEDB;Data Source=db-host-a.example;initial catalog=db_remote_a;user id=remote_user_a;password=YOUR_REMOTE_DB_PASSWORD;MultipleActiveResultSets=True;App=EntityFramework";
        public static string Midatec_Online = "Provider=SQLOLEDB;Data Source=db-host-b.example;initial catalog=db_remote_b;user id=remote_user_b;password=YOUR_REMOTE_DB_PASSWORD;MultipleActiveResultSets=True;App=EntityFramework";
        public static string Dua_Online = "Provider=SQLOLEDB;Data Source=db-host-c.example;initial catalog=db_remote_c;user id=remote_user_c;password=YOUR_REMOTE_DB_PASSWORD;MultipleActiveResultSets=True;App=EntityFramework";
        public static string EvvaNex_Online = "Provider=SQLOLEDB;Data Source=203.0.113.10,8463;initial catalog=db_remote_f;user id=remote_user_f;password=YOUR_REMOTE_DB_PASSWORD;MultipleActiveResultSets=True;App=EntityFramework";
        public static string EvvaNex_OffLine = "Provider=SQLOLEDB;Data Source=192.168.43.224;Initial Catalog=db_remote_f;user id=sa;password=YOUR_DB_PASSWORD;MultipleActiveResultSets=True;App=EntityFramework";
        /// <summary>
        /// Has no Provider keyword because it feeds System.Data.SqlClient rather than OLE DB; con2
        /// is built from it.
        /// </summary>
        static public string EvvaNexSqlClient = "Data Source=203.0.113.10,8463;Initial Catalog=db_remote_f;user id=remote_user_f;password=YOUR_REMOTE_DB_PASSWORD;MultipleActiveResultSets=True;App=EntityFramework";
        /// <summary>
        /// Created at type initialization but not opened here; code that uses it must open it
        /// first.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection con2 = new System.Data.SqlClient.SqlConnection(EvvaNexSqlClient);
        /// <summary>
        /// Created from gstr's initial value and left closed. ConnectionOpeningChanging later
        /// replaces it with an opened connection. Initialization order matters: gstr is declared
        /// above, so it is already set when this runs.
        /// </summary>
        static public OleDbConnection con = new OleDbConnection(gstr);

        public static string WebTheSS = "Provider=SQLOLEDB;Data Source=db-host-d.example;Initial Catalog=db_remote_d;user id=remote_user_d;password=YOUR_REMOTE_DB_PASSWORD";
        public static string WebTelrerex = "Provider=SQLOLEDB;Data Source=db-host-e.example;Initial Catalog=db_remote_e;user id=remote_user_e;password=YOUR_REMOTE_DB_PASSWORD";

        /// <summary>
        /// Built from EvvaNex_Online at type initialization and not opened here.
        /// </summary>
        public static OleDbConnection con1 = new OleDbConnection(EvvaNex_Online);
        /// <summary>
        /// Parsed once during type initialization. Any exception in a static initializer surfaces
        /// as TypeInitializationException the first time GeneralClass is touched, and the class
        /// stays unusable after that.
        /// </summary>
        public static DateTime LimitEndDate = Convert.ToDateTime("2021-03-31");

        /// <summary>
        /// One of the few settings with a non-null starting value.
        /// </summary>
        public static string TptBillingMode = "General";
        public static bool BackupTaken = false;
        public static bool MdiShouldClose;
        public static bool isfromDoubleclick = false;
        public static DataSet dsGen = null;


        /// <summary>
        /// A parameterless, void-returning delegate type; methods with that signature can be
        /// assigned to variables of this type.
        /// </summary>
        public delegate void Loked();
        public static bool IsLocked;
        public static bool ProdMastChange, PartyMastChange;
        /// <summary>
        /// Decimal fields start at 0 until the settings load.
        /// </summary>
        public static Decimal LPLGovtDutyRateDeshi;
        public static Decimal BLLimit;
        public static Decimal LPLLimit;
        public static Decimal BLGovtDutyRate;
        public static Decimal LPLGovtDutyRate;
        /// <summary>
        /// These strings start as "" rather than null, so string methods and comparisons on them
        /// work before they are assigned.
        /// </summary>
        public static string PendingPurOrderWise = "";
        public static string OutStandingType = "";
        public static string repvar = "";
        public static string CompID = "";
        public static string CompType = "";
        public static string CompTaxType = "";
        public static string CurrUser = "", FnYrCode = "";
        /// <summary>
        /// Filled in step with arr by index k in AcGroupList and add_extra. Slot 0 is never written
        /// there, and the array is not cleared between calls, so slots past the current k can still
        /// hold names from an earlier, larger walk.
        /// </summary>
        public static string[] groupname = new string[500];
        /// <summary>
        /// Next free slot in arr and groupname. AcGroupList resets it to 0, and each recursive
        /// add_extra call advances the same counter.
        /// </summary>
        public static int k = 0;
        public static DataGridView dgv = null;
        public static int dgvColmnindex = 0;
        /// <summary>
        /// Created empty with no columns; makedt adds them. A second makedt call throws
        /// DuplicateNameException from Columns.Add, because the columns already exist.
        /// </summary>
        public static DataTable dtFormAndMenuStrpCL = new DataTable();
        // The company's basic (nil) purchase tax and excise heads: its lowest-rate ones, the first
        // made where rates tie. The replacement save files its lines under their codes, the stock
        // receive starts a reopened line at their rates. Set with the company's settings and as the
        // purchase screen reloads its lists, so heads made after sign-in count.
        public static string BasicTax = "", BasicExcise = "", CompAmt0TaxName = "", CompAmt0ExciseName = "";
        /// <summary>
        /// Must run after CompID is set, since both lookups filter on it. Each query sorts by
        /// TaxPer and then by code, so the first row has the lowest rate, and among equal rates the
        /// lowest code wins.
        /// </summary>
        public static void BasicHeads()
        {
            // Only purchase-type tax heads qualify here; the excise query below has no type
            // filter.
            string[] t = FirstRow(" Select TaxCode, TaxName from mTax Where TaxType='Purchase' and CompId=? Order by TaxPer, TaxCode ");
            string[] e = FirstRow(" Select ExcCode, ExciseName from mExcise Where CompId=? Order by TaxPer, ExcCode ");
            // All four fields are overwritten together. A company with no matching rows gets ""
            // for both the code and the name.
            BasicTax = t[0]; CompAmt0TaxName = t[1]; BasicExcise = e[0]; CompAmt0ExciseName = e[1];
        }
        /// <summary>
        /// The ? placeholder is positional in OLE DB, so the parameter name does not matter, only
        /// that it is the one value bound. The adapter's Fill opens con if it is closed and closes
        /// it again. A NULL column comes back as "" because DBNull.ToString returns an empty
        /// string.
        /// </summary>
        static string[] FirstRow(string sql)
        {
            OleDbCommand cmd = new OleDbCommand(sql, con);
            cmd.Parameters.AddWithValue("?", CompID);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            return dt.Rows.Count > 0 ? new[] { dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString() } : new[] { "", "" };
        }
        /// <summary>
        /// Builds gstr from ServerIpOrLocal, DbName, UsrId and DbPwd in the form LocalServer
        /// selects, then swaps in a new con and opens it.
        /// </summary>
        public static void ConnectionOpeningChanging(string DataSource, string DbName, string UsrId, string DbPwd)
        {
            if (LocalServer)
            {
                // Local form: Integrated Security=SSPI asks for Windows authentication, with a
                // 60-second connection timeout.
                gstr = "Provider=SQLOLEDB;Data Source=" + ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=" + DbName + ";UserID=" + UsrId + ";Password=" + DbPwd + " ";
            }
            else
            {
                // Remote form: DBMSSOCN selects TCP/IP, and the login uses the given User ID and
                // Password.
                gstr = "Provider=SQLOLEDB;Data Source=" + ServerIpOrLocal + ";Persist Security Info=true;Network Library=DBMSSOCN;Initial Catalog=" + DbName + ";User ID=" + UsrId + ";Password=" + DbPwd + " ";
            }
            // A new connection object replaces con. Commands built after this point run on the new
            // database, while ones already holding the old object keep it.
            con = new OleDbConnection(gstr);
            // Open throws if the server cannot be reached or the login fails. gstr and con have
            // already changed at that point, but the three DataBase fields keep their old values.
            con.Open();
            DataBaseName = DbName;
            DataBaseUser = UsrId;
            DataBasePassword = DbPwd;
        }
       
        /// <summary>
        /// Column 0 holds a form or group name and column 1 the menu caption. An &amp; in a Windows
        /// Forms caption marks the next letter as the access key, so "Le&amp;dger" underlines d.
        /// Rows are appended in the order written here.
        /// </summary>
        public static void makedt()
        {

            dtFormAndMenuStrpCL.Columns.Add("FrmNameOrg", typeof(string));
            dtFormAndMenuStrpCL.Columns.Add("MenuStripName", typeof(string));


            DataRow dr;
            dr = dtFormAndMenuStrpCL.NewRow();
            dr = dtFormAndMenuStrpCL.NewRow();
            // Each entry is created with NewRow, filled by index and then added. NewRow alone does
            // not put a row in the table.
            dr[0] = "frmBranch"; dr[1] = "Change Company"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmFinYearChange"; dr[1] = "Change Fin. Year"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmSeries"; dr[1] = "Series"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmBackup"; dr[1] = "Backup"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmRestore"; dr[1] = "Restore"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "List"; dr[1] = "&List"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmProductMaster"; dr[1] = "&Product"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmOpeningStock"; dr[1] = "&Opening Stock"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmAcGroup"; dr[1] = "&Account Group"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmLedger"; dr[1] = "Le&dger"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmOpeningLedger"; dr[1] = "O&pening Ledger"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "PriceScheme"; dr[1] = "Price / &Scheme"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "TaxHeads"; dr[1] = "Tax &Heads"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmBudleOfProducts"; dr[1] = "&Bundle Products"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmTptPartyWiseRates"; dr[1] = "Station Wise Rates"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmSale"; dr[1] = "&Sale"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmPurchase"; dr[1] = "&Purchase"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmSaleOrder"; dr[1] = "Sale O&rder"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmPurOrder"; dr[1] = "Purchase &Order"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "SaleReturn"; dr[1] = "Sale R&eturn"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "PurReturn"; dr[1] = "Purchase &Return"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmStockIssue";  dr[1] = "Stock &Issue";  dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmStockReceive";  dr[1] = "S&tock Receive";  dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "Quotation"; dr[1] = "Quotation"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "Replacement"; dr[1] = "Replacement"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "frmVoucherEntry"; dr[1] = "Vouchers"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "Stocks"; dr[1] = "Stocks"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "FinalAccounts"; dr[1] = "Final Accounts"; dtFormAndMenuStrpCL.Rows.Add(dr);
            dr = dtFormAndMenuStrpCL.NewRow();
            dr[0] = "MIS"; dr[1] = "MIS"; dtFormAndMenuStrpCL.Rows.Add(dr);
        }
        /// <summary>
        /// Runs sql and returns true only when the first row's first column is not NULL. It returns
        /// false when there are no rows or that value is NULL. Only the first row is read, because
        /// both branches break out of the loop.
        /// </summary>
        public static bool DataCheck(string sql)
        {
            bool found = false;
            // sql runs as given, with no parameters, so any quoting of values is up to the caller.
            OleDbCommand cmd2 = new OleDbCommand(sql, con);
            cmd2.CommandType = CommandType.Text;
            // Needs con to be open. The reader is closed before returning, as OLE DB allows only one
            // open reader per connection unless the connection string enables multiple result sets.
            OleDbDataReader reader = cmd2.ExecuteReader();
            // Without rows the loop is skipped and found stays false.
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    if (reader.IsDBNull(0)==true)
                    { found = false; break; }
                    else
                    {
                        found = true; break;
                    }
                }
            }
            reader.Close();
            return found;
        }
        /// <summary>
        /// Returns the first column of the first row of sql as text. It returns "" when there is no
        /// row or the value is NULL. tableName only names the table mapping.
        /// </summary>
        public static string FindCode(string sql, string tableName)
        {
            string code = "";

            // The adapter below opens con if needed. Because the table mapping is added to a fresh
            // adapter on each call, repeated calls do not collide over the same mapping name.
            OleDbCommand sqlcmd1 = new OleDbCommand(sql, con);
            sqlcmd1.Connection = con;
            OleDbDataAdapter oda1 = new OleDbDataAdapter();
            oda1.SelectCommand = sqlcmd1;
            oda1.TableMappings.Add("table", tableName);
            DataSet ds = new DataSet();
            // Fill opens con if it is closed and closes it again afterwards; an already-open con
            // is left open.
            oda1.Fill(ds);
            DataTable dt = new DataTable();
            dt = ds.Tables["table"];
            // Only the first row is looked at; extra rows returned by sql are ignored.
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0] is DBNull)
                    code = "";
                else
                    code = dt.Rows[0][0].ToString();
            }
            return code;
        }
        /// <summary>
        /// The workbook format for the file name picked in an export dialog: .xlsx and .xlsm get
        /// their own formats, .xls and anything else the normal workbook format.
        /// </summary>
        public static Microsoft.Office.Interop.Excel.XlFileFormat ExcelFormat(string fileName)
        {
            // GetExtension gives "" for a name with no extension, which falls to the default case.
            // A null name yields null and throws NullReferenceException at ToLowerInvariant.
            // Lower-casing makes "Report.XLSX" match ".xlsx".
            switch (System.IO.Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".xlsx": return Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook;
                case ".xlsm": return Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbookMacroEnabled;
                default: return Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal;
            }
        }
        /// <summary>
        /// Left-pads start with zeros to dig digits and wraps it in pre and suf. Example: pre
        /// "INV/", suf "/24", dig "5", start 42 gives 2 digits, 3 short, so the result is
        /// "INV/00042/24". Any positive difference is padded, and a number wider than dig gets no padding.
        /// </summary>
        public static string makeSeries(string pre, string suf, string dig, int start)
        {
            // Length counts every character of start's text, including a minus sign, so -5 counts
            // as two digits.
            int startDigits = 0; Int16 digits = 0;
            startDigits = start.ToString().Length;
            // Throws FormatException when dig is not a whole number. A null dig converts to 0, so
            // no padding is added.
            digits = Convert.ToInt16(dig);
            string series;
            // Differences of 0 to 6 are spelled out; the default case covers larger gaps with new
            // string('0', n) and zero or negative gaps with no zeros. Example: dig "8" and start 7
            // gives a difference of 7, so seven zeros come before 7.
            switch (digits - startDigits)
            {
                case 0: series = pre + start + suf; break;
                case 1: series = pre + "0" + start + suf; break;
                case 2: series = pre + "00" + start + suf; break;
                case 3: series = pre + "000" + start + suf; break;
                case 4: series = pre + "0000" + start + suf; break;
                case 5: series = pre + "00000" + start + suf; break;
                case 6: series = pre + "000000" + start + suf; break;
                // For a negative start the zeros go before the minus sign, as the padding is added
                // in front of start's text.
                default: series = pre + (digits - startDigits > 0 ? new string('0', digits - startDigits) : "") + start + suf; break;
            }
            return series;
        }

        /// <summary>
        /// Returns the account-group code for acGroupName followed by the codes of all its subgroups at
        /// every depth, in depth-first order. Each child is followed at once by its own descendants
        /// before its next sibling. Example: for a tree A &gt; B &gt; C plus A &gt; D, arr is [code
        /// A, code B, code C, code D], then nulls. Children are found by UnderGroup holding the
        /// parent's GroupName text, not its code.
        /// </summary>
        public static string[] AcGroupList(string acGroupName)
        {
            // Resets the shared counter and array for a fresh walk. groupname is not reset, and
            // add_extra relies on this call having set arr.
            k = 0;
            // Doubling each apostrophe keeps a name such as O'Brien valid inside the quoted SQL
            // literal; a null name is treated as "".
            string groupText = (acGroupName ?? "").Replace("'", "''");
            arr = new string[500];
            // When no group has this name, FindCode gives "" and slot 0 holds "". The search for
            // children by name still runs.
            arr[k] = FindCode("Select AcgCode from mAcGroup where GroupName='" + groupText + "'", "mAcGroup");
            k++;
            // Children are matched by UnderGroup equal to the parent's name text, so renaming a
            // parent without updating its children's UnderGroup breaks the link.
            string s = "Select AcgCode, GroupName from mAcGroup where UnderGroup = '" + groupText + "' ";

            OleDbCommand sqlcmd = new OleDbCommand(s, con);
            OleDbDataAdapter oda = new OleDbDataAdapter();
            oda.SelectCommand = sqlcmd;
            oda.TableMappings.Add("table", "mAcGroup");
            DataSet ds = new DataSet();
            oda.Fill(ds);
            DataTable dt = new DataTable();
            dt = ds.Tables["table"];
            int row = 0;
            if (dt.Rows.Count > 0)
            {
                while (row < dt.Rows.Count)
                {
                    // Each child is stored before add_extra descends into it, giving pre-order.
                    // The array has 500 slots, so a tree with more than 500 groups including the
                    // root throws IndexOutOfRangeException.
                    arr[k] = dt.Rows[row][0].ToString();
                    groupname[k] = dt.Rows[row][1].ToString();
                    k++;
                    // Recursion assumes UnderGroup links form a tree; a group reachable from its
                    // own descendants would recurse until the stack runs out.
                    add_extra(dt.Rows[row][1].ToString());
                    row++;
                }
            }
            // Returns the static arr itself. Filled slots are 0 to k-1, and the rest are null.
            return arr;

        }
        /// <summary>
        /// One level of the walk. It queries the children of parentName, stores each at the shared
        /// index k, then recurses into that child. Called before any AcGroupList, arr is still null
        /// and the first store throws NullReferenceException.
        /// </summary>
        public static void add_extra(string parentName)
        {
            string s = " Select AcgCode, GroupName from mAcGroup where UnderGroup = '" + (parentName ?? "").Replace("'", "''") + "' ";

            OleDbCommand sqlcmd = new OleDbCommand(s, con);
            OleDbDataAdapter oda = new OleDbDataAdapter();
            oda.SelectCommand = sqlcmd;
            oda.TableMappings.Add("table", "mAcGroup");
            DataSet ds = new DataSet();
            oda.Fill(ds);
            DataTable dt = new DataTable();
            dt = ds.Tables["table"];
            int row = 0;
            if (dt.Rows.Count > 0)
            {

                while (row < dt.Rows.Count)
                {
                    arr[k] = dt.Rows[row][0].ToString();
                    groupname[k] = dt.Rows[row][1].ToString();
                    k++;
                    add_extra(dt.Rows[row][1].ToString());
                    row++;
                }
            }
        }
        /// <summary>
        /// Returns the same grid it receives without changing it.
        /// </summary>
        public static DataGridView VoucherGridSet(DataGridView dgv)
        {
            return dgv;
        }
        public static void InsUpDeleCall(string SQL1)
        {
            // Unlike a data adapter, a command does not open its connection. con must already be
            // open, or ExecuteNonQuery throws InvalidOperationException.
            OleDbCommand INSCommand = new OleDbCommand(SQL1);
            INSCommand.Connection = con;
            INSCommand.CommandType = CommandType.Text;
            // The affected-row count is discarded; any database error propagates to the caller.
            INSCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Fill opens con if needed. The first result set becomes a table named "Table", and a
        /// DataSet name lookup ignores case when only one table matches, so "table" finds it. Any
        /// further result sets land in other tables and are not returned.
        /// </summary>
        public static DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand VOUCHCommand = new OleDbCommand(SQL1, con);
            OleDbDataAdapter da2 = new OleDbDataAdapter(VOUCHCommand);
            DataSet ds = new DataSet();
            da2.Fill(ds);
            DataTable dataTable = new DataTable();
            dataTable = ds.Tables["table"];
            return dataTable;
        }        
    
        // settings frmSale reads
        public static bool RetSalesMrpToCustomer, DiscCalcOnDBPrice;
        /// <summary>
        /// Starts as "" rather than null, so frmSale can compare or test its length before it is
        /// assigned.
        /// </summary>
        public static string TaxWiseSelection = "";

        /// <summary>Runs one statement of the year-transfer code on the program's connection.</summary>
        public static int ProExecuteNonQuery(string SQL1)
        {
            // con must already be open, as a command does not open it. The return value is the row
            // count the provider reports for the statement.
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(SQL1, con);
            return cmd.ExecuteNonQuery();
        }
        /// <summary>Brings the given panel of the active form to the front.</summary>
        public static void ActiveFormCall(System.Windows.Forms.Control panel)
        {
            // Visible is set first because BringToFront only changes stacking order, and a hidden
            // control brought to the front would stay hidden.
            panel.Visible = true;
            panel.BringToFront();
        }
    }
}
