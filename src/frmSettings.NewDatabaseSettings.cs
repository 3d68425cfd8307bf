/*
 * Copies one company's settings into a new financial year. CreateSettingForNewDB points the shared
 * GeneralClass.con at the first catalog and reads five settings tables into in-memory DataTables,
 * one row per table being used. EscapeSqlLiterals then doubles the quotes in their text cells. It
 * then reopens the shared connection on the second catalog and updates GeneralClass.DataBaseName.
 * Inside one transaction it inserts the mFinYear record from the form's controls and one settings
 * row per table, with the given CompId and FnYrCode in place of the keys that were read.
 * EscapeSqlLiteral does the same quote doubling for single strings, such as the keys and the year
 * name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon
    {
        /// <summary>
        /// Starts the new financial year for one company. It reads the latest settings row of each
        /// of the five settings tables from DratavioData, then writes the year record and a copy of each
        /// row into DratavioData2021 under the new FnYrCode. All writes happen in one transaction, so
        /// the new year gets either every row or none.
        /// </summary>
        private void CreateSettingForNewDB(string CompId, string FnYrCode)
        {
            // Quote doubling makes each key fit inside the '...' literals below: a key of A'1
            // becomes A''1, which SQL Server reads back as A'1. A null key stays null and
            // concatenates as empty text, so the WHERE clauses then compare against ''.
            CompId = EscapeSqlLiteral(CompId);
            FnYrCode = EscapeSqlLiteral(FnYrCode);

            // GeneralClass.con is shared state. Closing it and assigning a new connection moves
            // every later user of GeneralClass.con onto this catalog until it is reassigned again.
            GeneralClass.con.Close();
            // Only Data Source varies, taken from GeneralClass.ServerIpOrLocal; the catalog is
            // fixed as the source of the settings being copied.
            string vCon = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData;UserID=sa;Password=<password>";
            GeneralClass.con = new OleDbConnection(vCon);
            GeneralClass.con.Open();

            // Descending FnYrCode puts the company's latest year first in the column's sort order,
            // and only Rows[0] is used below. For example, codes 01 and 02 stored as text give 02.
            // The mCtrl insert reads cells 1 to 48 by position, so this select list must keep its
            // order: 37 is FnYrCode, and 41 and 46 are the two freeze dates.
            SQL = " Select CompID, MultiSeries, AdditionalTax, ProductCode, SaleBillAutoRound, BackDateBillingAllow, TinCheckReqrd, DLNoCheckReqrd, MultiStoreReqrd, DivisionMktReqrd, ProdModeReqrd, ProdTypeReqrd, ScheduleReqrd, NarcoticReqrd, MfgDateReqrd, GenericReqrd," +
                  " SecondUnitReqrd, NegativeStockReqrd, MRReqrd, TinHeading, CSTHeading, AutoBatchReqrd, AskPrintDetailReqrd, ConversionReqrd," +
                  " CaseCalcAutoReqrd, SerialNosReqrd, DiscInRsReqrd, BatchHeading, TradeRateReqrd, JointMastersReqrd, DirectPrintReqrd," +
                  " MrpEditableReqrd, DefaultSaleType, BundleReqrd, SaleLastTranOf, ReOrderOnEnteredQtyReqrd, TptBillingWeightWise, FnYrCode," +
                  " OtherAfterTaxCalc, TptLedgerEntryOn, NearExpiryDays, DataFreezUpto, CashSaleLedgerCode, ShortCutMenuReqrd, RoundOffLedgerCode," +
                  " DiscountLedgerCode, BankFreezUpto, ServerNameReport, MultiSeriesReqrdPurchase, PartyWiseTypeWiseRateReqrd, FreeQtyReqrdInPurchase," +
                  " FreeQtyReqrdInSale, ProductWiseDiscReqrdInPurchase, ProductWiseDiscReqrdInSale, MrpReqrdInPurchase," +
                  " MrpReqrdInSale, AdhibharWrbLedgerCode, AssessmentWrbLedgerCode, BatchNoMaxReqrd, VoucherEntryTypeReqrd, CashNegativeInPaymentReqrd," +
                  " StockIssuePartyLedgerEffectReqrd, StockEffectInStockIssueReqrd, ReceiptOtherReqrd, SaleDetailOnRetailReqrd, CalculationTypeReqrd, ShowLastTranInPurcOrderOf, ExciseHeading, PurcBillAutoRoundReqrd, ExciseEditableInPurcReqrd, CardSaleLedgerCode, PaytmSaleLedgerCode," +
                  " DutiesAndTaxLedgerCode from mCtrl " +
                  " Where CompID='" + CompId + "' Order By FnYrCode Desc ";
            // EscapeSqlLiterals rewrites the table in place and must run exactly once per table,
            // since a second pass would turn '' into ''''. From here on the cells hold SQL-ready
            // text rather than the stored values.
            DataTable dtCtrl = GeneralClass.SelectionQuery(SQL);
            EscapeSqlLiterals(dtCtrl);

            // The mCtrlTrans insert reads positions 2 to 11 by index, TptLedgerEntryOn through
            // GRChargesDefault, and the rest by name. Positions 0 and 1 are read but replaced by
            // the method's CompId and FnYrCode.
            SQL = " Select CompId, FnYrCode, TptLedgerEntryOn, MamulNoEffectLedger, TptVasuliReqrd, VehLedgerEffectAfterPODReqrd, BookingRegisterSql, " +
                  " SelfVehBookingReqrd,  BookingRegisterSqlOrderBy,  MamulLedgerCode, LedgerMaintainOf, GRChargesDefault, MamulLedgerCodeRecd," +
                  " AdvanceFromBookingDirectPostingReqrd, TptGrChargesShowExtraInBillReqrd, TptLoaderMachineBillingReqrd, TptBillingGrAmtPer," +
                  " TptSupplementryGrAmtPer, TptRatesForVehicleInDocBookReqrd, TptDefaultPayMode, TptDefaultBillingOn, TptDefaultFromStn," +
                  " BookingNoInLrEntryReqrd, VehicleLedgerShowReqrd, TptOtherGrEntryReqrd, UnloadingInExtraAtBillingForBrokersReqrd, TptManualBillingReqrd," +
                  " BrokerWiseReceiveChallanReqrdTpt, InVasuliModeInvoiceNotReqrd, DecimalInWeightTptReqrd, TptVasuliPurchaseLedgerCode," +
                  " TptAdvanceRecevingInGrEntryReqrd, TptToStationReqrd, TptGrDetailsInBookingReqrd, TptSelfVehicleEntryOn," +
                  " TptBillingAfterAdvanceDeductionReqrd, TptBillExtraHeading, TptBillGrChargesHeading, TptBillDoorDelvHeading, " +
                  " TptBillOtherHeading, TptBillOther2Heading, TptSingleInvForBothBooking, TptAdvanceShouldNotBeEffectInAccSelfVehReqrd, TptFreightLedgerPurchase," +
                  " TptChallanForSelfVehicleBookingReqrd, TptRateDetailsInChallanForVehicleReqrd, TptFeulLedgerForChallan from mCtrlTrans " +
                  " Where CompId='" + CompId + "' Order By FnYrCode Desc ";
            DataTable dtCtrlTrans = GeneralClass.SelectionQuery(SQL);
            EscapeSqlLiterals(dtCtrlTrans);

            // This list has no CompId or FnYrCode; the insert supplies both as its first two
            // values. All other cells are read by column name, so reordering this list does not
            // change the statement.
            SQL = " Select CommHeadingVehBook, ClaimHeadingVehBook, PayModeShowInBookingReqrd, GstPaidByShowInBookingReqrd, PendingGrAutoFilledInChallanReqrd," +
                  " GrNoEditableInBookingReqrd, AllPartyShowInBillingByDefaultReqrd, BookingFreightOwnSalesAcgCode, PurchaseBillsFromBrokersReqrd," +
                  " ExpLedgerForOwnVehAllExp, DeductionOptionInChallanIssueReqrd, DeductionLedgerForChallanIssue, PartyBillDetailsInBookingReqrd," +
                  " ExpectedDeliverInBookingReqrd, ConsigneeCopyAttachInBookingReqrd, RemarksInBookingReqrd, ChallanIssueReqrd, HamaliHeadingGrBook," +
                  " LocalHeadingGrBook, PackAndForwHeadingGrBook, BarrierHeadingGrBook, InvoiceReqrd, ChallanRecdCommDetAfterSave," +
                  " VehicleNoInBrokerListForDirectBookingReqrd, FuelExpenseLedgerSeprately, ReverseChargeInBookingReqrd, TransportModeInBoookingReqrd," +
                  " PurchaseGenForOwnVehReqrd, PartyLedgerEffectAterPodReqrd, TripManagementReqrd, AskPrintAfterGrSaveReqrd, ProfitAndLossInStdStyleReqrd," +
                  " GrPrintHeadings, CategoriesMoreThanOneInGrEntryReqrd, DoorDelvChargsInChallanIssueReqrd, OtherChargsInChallanIssueReqrd," +
                  " BillReqrdInCasePaidGR, BillReqrdInCaseToPayGR, BookingFreightSalesLdgCodeForBillNotReqrd, AmtEffectOfBothInChallanIssue, TrasferAcForChallanIssueToNextTransport from mCtrlTrans2 " +
                  " Where CompId='" + CompId + "' Order By FnYrCode Desc ";
            DataTable dtCtrlTrans2 = GeneralClass.SelectionQuery(SQL);
            EscapeSqlLiterals(dtCtrlTrans2);

            // Like mCtrlTrans2, every cell of this table is read by name in the insert, so only
            // the insert's value order has to match the target table.
            SQL = " Select SmsWebsite, SmsUsrID, SmsUsrPwd, SMSafterReceiptReqrd, IncentiveOnSaleInvoiceReqrd, InSaleProdDetNotReqrd," +
                  " DefaultProductSearchModeInSale, ServiceDueDateOnSaleReqrd, TaxSystem, TaxPattern, ProductCodeHeading, CashDiscPerOnSaleReqrd," +
                  " OtherDiscPerOnSaleReqrd, SaleReportFileNameWHS, SaleReportFileNameRetail, DecimalInRateReqrd, CessApplicableInGstReqrd," +
                  " InStockIssueMultipleEntryOfSingleBatchReqrd, DefaultSaleQty, Disc2InPerSaleReqrd, Disc3InPerSaleReqrd, " +
                  " AskForPrintAfterSaleSaveReqrd, AskReminderOnSoftwareOpeningReqrd, NoOfPagesPrintSaleCounterOnBillingPrinter, SaleProductDetailsInPartyLedgerReqrd,"+ 
                  " SmsSenderID, SmsMsgStart, SmsMsgEnd, SmsToPendingDeliveryReqrd," +
                  " AskForBackupOnClosingReqrd, Rate2InSaleReqrd, SaleProductRemarkHeading, DefaultSaleTypeInStockIssue," +
                  " RetailSaleMrpConversionInRateReqrd, AutoRoundInQuotaionReqrd, " +
                  " DefaultStockValuationReqrd, IncentiveOnSaleProductWiseReqrd, " +
                  " SmsAfterBillingReqrd, EmailIdSender, EmailPassword, EmailSmtpHost, EmailSmtpPortNo, InPurchaseProductRemark2Reqrd," +
                  " AskForAutoPurchaseInMultiBranchReqrd, AskForPrintAfterPurchaseSaveReqrd, DecimalInQtyReqrd, DecimalInDiscPerReqrd, VatAndGstBothInSaleReqrd," +
                  " BackDateAccountVoucherEntryAllowed, TaxShouldbeAddInProductCost, PurchaseDealDiscShowInSaleReqrd, SkipCustomerDetailsInSaleReqrd," +
                  " ShowMessageForConfirmInSaleReqrd, AskDeleteReasonInSaleReqrd, CostMarginShowInSaleRateReqrd, AskForPrintAfterVoucherSaveReqrd," +
                  " ProductSearchingStyle2Reqrd, AddTaxInSaleRateInGrossProfReqrd, TptSmsToBrokerAfterBookingReqrd, SMSafterPaymentReqrd from mCtrlOther " +
                  " Where CompId='" + CompId + "' Order By FnYrCode Desc ";
            DataTable dtCtrlOther = GeneralClass.SelectionQuery(SQL);
            EscapeSqlLiterals(dtCtrlOther);

            // The cells of this table are also read by name. The insert prepends CompId and
            // FnYrCode to them in the same way as the two tables before it.
            SQL = " Select AllProductsShowInRetAgIss, MultiSeriesInPurOrder, TokenPrintAfterCounterInvoiceReqrd, PartyWiseRateMasAutoUpOnSale," +
                  " QtyXDaysXRateReqrd, InAndOutTimeInSaleReqrd, SerialNosImportFromExcelReqrd, SaleInvoicePrintingOnThermalPrinterReqrd, GstNoValidationReqrd," +
                  " BankEntiesEditableAfterReconcReqrd, Remarks1HeadingInSale, Remarks2HeadingInSale, Remarks3HeadingInSale, Remarks4HeadingInSale," +
                  " Remarks5HeadingInSale, Remarks6HeadingInSale, Remarks7HeadingInSale, SearchByBarcodeInSaleOnSerialNo, HsnTaxWiseDetailReqrd," +
                  " ProdutShelfLifeInMnthOrDay, CashBankLedgerInJournalVoucherReqrd, DefaultStockValuationRateOn, DefaultLedgerBalancingMethod," +
                  " QuotationSaleReportFileName, BundleManualModeReqrd, CombinedStocksForSale, AutoAdjustmentInAccountForOldBalance," +
                  " ProductModeAsSubDivision, CompanyMfgReqrd, PartyLedgerEffectReqInSaleChallan, DuplicateChequeNosInVouchers, DefaultStoreCodeForReplacement," +
                  " SezSupply, SaleReportFileNameChallan from mCtrlOther2 " +
                  " Where CompId='" + CompId + "' Order By FnYrCode Desc ";
            DataTable dtCtrlOther2 = GeneralClass.SelectionQuery(SQL);
            EscapeSqlLiterals(dtCtrlOther2);

            // The five DataTables are disconnected copies, so they stay usable after this
            // connection closes and the shared field is replaced.
            GeneralClass.con.Close();
            // The target catalog name is fixed in code, so every call writes into this same
            // catalog whatever dates the pickers hold.
            vCon = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData2021;UserID=sa;Password=<password>";
            GeneralClass.con = new OleDbConnection(vCon);
            GeneralClass.con.Open();

            // DataBaseName is set here, before the try, so it names the new catalog whether the
            // inserts later commit or roll back.
            GeneralClass.DataBaseName = "DratavioData2021";

            try
            {
                OlTrSave = null;
                // All six inserts must share this one local transaction so that a failure in any
                // of them leaves the year catalog unchanged.
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                // ADO.NET requires a command's Transaction to be set while its connection has a
                // pending local transaction; without it ExecuteNonQuery throws
                // InvalidOperationException. Reusing this one command keeps all six statements in
                // OlTrSave.
                cmd.Transaction = OlTrSave;

                //------- Insert Finance Year
                SQL = " Insert into mFinYear Values ('" + CompId + "','" + FnYrCode + "','" + EscapeSqlLiteral(txtFinYearName.Text) + "'," +
                      "  '"+dtpFinYrFrom.Value.ToString("yyyy-MM-dd")+ "','" + dtpFinYrTo.Value.ToString("yyyy-MM-dd") + "' )";
                // The pickers' values are cut to date-only text, so 1 April 2021 10:30 becomes
                // '2021-04-01'. The insert has no column list, so these five values must follow
                // mFinYear's column order exactly.
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                //---------- Finance Year Wise mCtrl Data
                SQL = " Insert Into mCtrl Values ('" + CompId + "' , '" + dtCtrl.Rows[0][1] + "',   '" + dtCtrl.Rows[0][2] + "', '" + dtCtrl.Rows[0][3] + "', '" + dtCtrl.Rows[0][4] + "',  '" + dtCtrl.Rows[0][5] + "', '" + dtCtrl.Rows[0][6] + "', '" + dtCtrl.Rows[0][7] + "',  '" + dtCtrl.Rows[0][8] + "', '" + dtCtrl.Rows[0][9] + "', '" + dtCtrl.Rows[0][10] + "',  '" + dtCtrl.Rows[0][11] + "', '" + dtCtrl.Rows[0][12] + "', " +
                      "  '" + dtCtrl.Rows[0][13] + "', '" + dtCtrl.Rows[0][14] + "',  '" + dtCtrl.Rows[0][15] + "', '" + dtCtrl.Rows[0][16] + "', '" + dtCtrl.Rows[0][17] + "',  '" + dtCtrl.Rows[0][18] + "', '" + dtCtrl.Rows[0][19] + "', '" + dtCtrl.Rows[0][20] + "',  '" + dtCtrl.Rows[0][21] + "', '" + dtCtrl.Rows[0][22] + "', '" + dtCtrl.Rows[0][23] + "',  '" + dtCtrl.Rows[0][24] + "', '" + dtCtrl.Rows[0][25] + "', " +
                      "  '" + dtCtrl.Rows[0][26] + "', '" + dtCtrl.Rows[0][27] + "',  '" + dtCtrl.Rows[0][28] + "', '" + dtCtrl.Rows[0][29] + "', '" + dtCtrl.Rows[0][30] + "',  '" + dtCtrl.Rows[0][31] + "', '" + dtCtrl.Rows[0][32] + "', '" + dtCtrl.Rows[0][33] + "',  '" + dtCtrl.Rows[0][34] + "', '" + dtCtrl.Rows[0][35] + "', '" + dtCtrl.Rows[0][36] + "',  '"+ FnYrCode+ "', " +
                      "  '" + dtCtrl.Rows[0][38] + "', '" + dtCtrl.Rows[0][39] + "', '" + dtCtrl.Rows[0][40] + "',  '" + Convert.ToDateTime(dtCtrl.Rows[0][41]).ToString("yyyy-MM-dd") + "', '" + dtCtrl.Rows[0][42] + "',  '" + dtCtrl.Rows[0][43] + "', '" + dtCtrl.Rows[0][44] + "', '" + dtCtrl.Rows[0][45] + "',  '" + Convert.ToDateTime(dtCtrl.Rows[0][46]).ToString("yyyy-MM-dd") + "','" + dtCtrl.Rows[0][47] + "', '" + dtCtrl.Rows[0][48] + "', " +
                      "  '" + dtCtrl.Rows[0]["PartyWiseTypeWiseRateReqrd"] + "',  '" + dtCtrl.Rows[0]["FreeQtyReqrdInPurchase"] + "', '" + dtCtrl.Rows[0]["FreeQtyReqrdInSale"] + "',  '" + dtCtrl.Rows[0]["ProductWiseDiscReqrdInPurchase"] + "',  '" + dtCtrl.Rows[0]["ProductWiseDiscReqrdInSale"] + "', '" + dtCtrl.Rows[0]["MrpReqrdInPurchase"] + "',  '" + dtCtrl.Rows[0]["MrpReqrdInSale"] + "', '" + dtCtrl.Rows[0]["AdhibharWrbLedgerCode"] + "',  '" + dtCtrl.Rows[0]["AssessmentWrbLedgerCode"] + "', '" + dtCtrl.Rows[0]["BatchNoMaxReqrd"] + "',  '" + dtCtrl.Rows[0]["VoucherEntryTypeReqrd"] + "', '" + dtCtrl.Rows[0]["CashNegativeInPaymentReqrd"] + "',  '" + dtCtrl.Rows[0]["StockIssuePartyLedgerEffectReqrd"] + "', '" + dtCtrl.Rows[0]["StockEffectInStockIssueReqrd"] + "',  '" + dtCtrl.Rows[0]["ReceiptOtherReqrd"] + "', '" + dtCtrl.Rows[0]["SaleDetailOnRetailReqrd"] + "',  '" + dtCtrl.Rows[0]["CalculationTypeReqrd"] + "', '" + dtCtrl.Rows[0]["ShowLastTranInPurcOrderOf"] + "',  '" + dtCtrl.Rows[0]["ExciseHeading"] + "', '" + dtCtrl.Rows[0]["PurcBillAutoRoundReqrd"] + "',  '" + dtCtrl.Rows[0]["ExciseEditableInPurcReqrd"] + "', '" + dtCtrl.Rows[0]["CardSaleLedgerCode"] + "',  '" + dtCtrl.Rows[0]["PaytmSaleLedgerCode"] + "', '" + dtCtrl.Rows[0]["DutiesAndTaxLedgerCode"] + "' )";
                // This statement replaces cell 0 with CompId and cell 37 with the new FnYrCode,
                // and copies every other cell as text. DBNull cells become '' because
                // DBNull.ToString returns an empty string. Convert.ToDateTime on a DBNull freeze
                // date throws InvalidCastException. If the company has no mCtrl row, Rows[0]
                // throws IndexOutOfRangeException. Each of these exceptions reaches the catch and
                // undoes the mFinYear insert.
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                //--------------- Finance Year Wise mCtrlTrans Data
                SQL = " Insert Into mCtrlTrans Values ( '" + CompId + "', '" + FnYrCode + "',  '" + dtCtrlTrans.Rows[0][2] + "', '" + dtCtrlTrans.Rows[0][3] + "', '" + dtCtrlTrans.Rows[0][4] + "',  '" + dtCtrlTrans.Rows[0][5] + "', '" + dtCtrlTrans.Rows[0][6] + "', '" + dtCtrlTrans.Rows[0][7] + "',  '" + dtCtrlTrans.Rows[0][8] + "', '" + dtCtrlTrans.Rows[0][9] + "', '" + dtCtrlTrans.Rows[0][10] + "',  '" + dtCtrlTrans.Rows[0][11] + "', '" + dtCtrlTrans.Rows[0]["MamulLedgerCodeRecd"] + "',  '" + dtCtrlTrans.Rows[0]["AdvanceFromBookingDirectPostingReqrd"] + "', '" + dtCtrlTrans.Rows[0]["TptGrChargesShowExtraInBillReqrd"] + "',  '" + dtCtrlTrans.Rows[0]["TptLoaderMachineBillingReqrd"] + "', '" + dtCtrlTrans.Rows[0]["TptBillingGrAmtPer"] + "',  '" + dtCtrlTrans.Rows[0]["TptSupplementryGrAmtPer"] + "', '" + dtCtrlTrans.Rows[0]["TptRatesForVehicleInDocBookReqrd"] + "',  '" + dtCtrlTrans.Rows[0]["TptDefaultPayMode"] + "', '" + dtCtrlTrans.Rows[0]["TptDefaultBillingOn"] + "',  '" + dtCtrlTrans.Rows[0]["TptDefaultFromStn"] + "', '" + dtCtrlTrans.Rows[0]["BookingNoInLrEntryReqrd"] + "',  '" + dtCtrlTrans.Rows[0]["VehicleLedgerShowReqrd"] + "', '" + dtCtrlTrans.Rows[0]["TptOtherGrEntryReqrd"] + "',  '" + dtCtrlTrans.Rows[0]["UnloadingInExtraAtBillingForBrokersReqrd"] + "', '" + dtCtrlTrans.Rows[0]["TptManualBillingReqrd"] + "',  '" + dtCtrlTrans.Rows[0]["BrokerWiseReceiveChallanReqrdTpt"] + "', '" + dtCtrlTrans.Rows[0]["InVasuliModeInvoiceNotReqrd"] + "', '" + dtCtrlTrans.Rows[0]["DecimalInWeightTptReqrd"] + "', '" + dtCtrlTrans.Rows[0]["TptVasuliPurchaseLedgerCode"] + "',  '" + dtCtrlTrans.Rows[0]["TptAdvanceRecevingInGrEntryReqrd"] + "', '" + dtCtrlTrans.Rows[0]["TptToStationReqrd"] + "',  '" + dtCtrlTrans.Rows[0]["TptGrDetailsInBookingReqrd"] + "','" + dtCtrlTrans.Rows[0]["TptSelfVehicleEntryOn"] + "', '" + dtCtrlTrans.Rows[0]["TptBillingAfterAdvanceDeductionReqrd"] + "', '" + dtCtrlTrans.Rows[0]["TptBillExtraHeading"] + "', '" + dtCtrlTrans.Rows[0]["TptBillGrChargesHeading"] + "','" + dtCtrlTrans.Rows[0]["TptBillDoorDelvHeading"] + "', '" + dtCtrlTrans.Rows[0]["TptBillOtherHeading"] + "','" + dtCtrlTrans.Rows[0]["TptBillOther2Heading"] + "', '" + dtCtrlTrans.Rows[0]["TptSingleInvForBothBooking"] + "', " +
                      "  '" + dtCtrlTrans.Rows[0]["TptAdvanceShouldNotBeEffectInAccSelfVehReqrd"] + "', '" + dtCtrlTrans.Rows[0]["TptFreightLedgerPurchase"] + "', '" + dtCtrlTrans.Rows[0]["TptChallanForSelfVehicleBookingReqrd"] + "',  '" + dtCtrlTrans.Rows[0]["TptRateDetailsInChallanForVehicleReqrd"] + "', '" + dtCtrlTrans.Rows[0]["TptFeulLedgerForChallan"] + "' ) ";
                // The values are positional, so the twelve leading values and the named cells
                // after them must stay in mCtrlTrans's column order. A missing source row throws
                // here, as with mCtrl.
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                //---------- Insert Finance Year Wise mCtrlOther Data
                SQL = " Insert Into mCtrlOther Values ('" + CompId + "', '" + FnYrCode + "', '" + dtCtrlOther.Rows[0]["SmsWebsite"] + "',  '" + dtCtrlOther.Rows[0]["SmsUsrID"] + "', '" + dtCtrlOther.Rows[0]["SmsUsrPwd"] + "',  '" + dtCtrlOther.Rows[0]["SMSafterReceiptReqrd"] + "', '" + dtCtrlOther.Rows[0]["IncentiveOnSaleInvoiceReqrd"] + "',  '" + dtCtrlOther.Rows[0]["InSaleProdDetNotReqrd"] + "', '" + dtCtrlOther.Rows[0]["DefaultProductSearchModeInSale"] + "',  '" + dtCtrlOther.Rows[0]["ServiceDueDateOnSaleReqrd"] + "', '" + dtCtrlOther.Rows[0]["TaxSystem"] + "',  '" + dtCtrlOther.Rows[0]["TaxPattern"] + "', '" + dtCtrlOther.Rows[0]["ProductCodeHeading"] + "',  '" + dtCtrlOther.Rows[0]["CashDiscPerOnSaleReqrd"] + "', '" + dtCtrlOther.Rows[0]["OtherDiscPerOnSaleReqrd"] + "',  '" + dtCtrlOther.Rows[0]["SaleReportFileNameWHS"] + "', '" + dtCtrlOther.Rows[0]["SaleReportFileNameRetail"] + "' ,  '" + dtCtrlOther.Rows[0]["DecimalInRateReqrd"] + "', '" + dtCtrlOther.Rows[0]["CessApplicableInGstReqrd"] + "' ,  '" + dtCtrlOther.Rows[0]["InStockIssueMultipleEntryOfSingleBatchReqrd"] + "', '" + dtCtrlOther.Rows[0]["DefaultSaleQty"] + "' ,  '" + dtCtrlOther.Rows[0]["Disc2InPerSaleReqrd"] + "', '" + dtCtrlOther.Rows[0]["Disc3InPerSaleReqrd"] + "' ,  '" + dtCtrlOther.Rows[0]["AskForPrintAfterSaleSaveReqrd"] + "', '" + dtCtrlOther.Rows[0]["AskReminderOnSoftwareOpeningReqrd"] + "' ,  '" + dtCtrlOther.Rows[0]["NoOfPagesPrintSaleCounterOnBillingPrinter"] + "', '" + dtCtrlOther.Rows[0]["SaleProductDetailsInPartyLedgerReqrd"] + "' ,  '" + dtCtrlOther.Rows[0]["SmsSenderID"] + "', '" + dtCtrlOther.Rows[0]["SmsMsgStart"] + "' ,  '" + dtCtrlOther.Rows[0]["SmsMsgEnd"] + "', '" + dtCtrlOther.Rows[0]["SmsToPendingDeliveryReqrd"] + "' ,  '" + dtCtrlOther.Rows[0]["AskForBackupOnClosingReqrd"] + "', '" + dtCtrlOther.Rows[0]["Rate2InSaleReqrd"] + "' ,  '" + dtCtrlOther.Rows[0]["SaleProductRemarkHeading"] + "', '" + dtCtrlOther.Rows[0]["DefaultSaleTypeInStockIssue"] + "', '" + dtCtrlOther.Rows[0]["RetailSaleMrpConversionInRateReqrd"] + "', '" + dtCtrlOther.Rows[0]["AutoRoundInQuotaionReqrd"] + "', '" + dtCtrlOther.Rows[0]["DefaultStockValuationReqrd"] + "'," +
                      "  '" + dtCtrlOther.Rows[0]["IncentiveOnSaleProductWiseReqrd"] + "', '" + dtCtrlOther.Rows[0]["SmsAfterBillingReqrd"] + "', '" + dtCtrlOther.Rows[0]["EmailIdSender"] + "',  '" + dtCtrlOther.Rows[0]["EmailPassword"] + "', '" + dtCtrlOther.Rows[0]["EmailSmtpHost"] + "',  '" + dtCtrlOther.Rows[0]["EmailSmtpPortNo"] + "', '" + dtCtrlOther.Rows[0]["InPurchaseProductRemark2Reqrd"] + "',  '" + dtCtrlOther.Rows[0]["AskForAutoPurchaseInMultiBranchReqrd"] + "', '" + dtCtrlOther.Rows[0]["AskForPrintAfterPurchaseSaveReqrd"] + "', '" + dtCtrlOther.Rows[0]["DecimalInQtyReqrd"] + "', '" + dtCtrlOther.Rows[0]["DecimalInDiscPerReqrd"] + "',  '" + dtCtrlOther.Rows[0]["VatAndGstBothInSaleReqrd"] + "', '" + dtCtrlOther.Rows[0]["BackDateAccountVoucherEntryAllowed"] + "',  '" + dtCtrlOther.Rows[0]["TaxShouldbeAddInProductCost"] + "', '" + dtCtrlOther.Rows[0]["PurchaseDealDiscShowInSaleReqrd"] + "',  '" + dtCtrlOther.Rows[0]["SkipCustomerDetailsInSaleReqrd"] + "', '" + dtCtrlOther.Rows[0]["ShowMessageForConfirmInSaleReqrd"] + "',  '" + dtCtrlOther.Rows[0]["AskDeleteReasonInSaleReqrd"] + "', '" + dtCtrlOther.Rows[0]["CostMarginShowInSaleRateReqrd"] + "',  '" + dtCtrlOther.Rows[0]["AskForPrintAfterVoucherSaveReqrd"] + "', '" + dtCtrlOther.Rows[0]["ProductSearchingStyle2Reqrd"] + "',  '" + dtCtrlOther.Rows[0]["AddTaxInSaleRateInGrossProfReqrd"] + "', '" + dtCtrlOther.Rows[0]["TptSmsToBrokerAfterBookingReqrd"] + "',  '" + dtCtrlOther.Rows[0]["SMSafterPaymentReqrd"] + "' ) ";
                // Non-text cells such as flags or numbers go in through their .NET ToString form
                // inside quotes, so the target columns must accept that text. Only text cells were
                // quote-doubled.
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                //------- Insert mCtrlOther2 Data
                SQL = " Insert Into mCtrlOther2 Values ('" + CompId + "', '" + FnYrCode + "', '" + dtCtrlOther2.Rows[0]["AllProductsShowInRetAgIss"] + "',  '" + dtCtrlOther2.Rows[0]["MultiSeriesInPurOrder"] + "', '" + dtCtrlOther2.Rows[0]["TokenPrintAfterCounterInvoiceReqrd"] + "',  '" + dtCtrlOther2.Rows[0]["PartyWiseRateMasAutoUpOnSale"] + "', '" + dtCtrlOther2.Rows[0]["QtyXDaysXRateReqrd"] + "', '" + dtCtrlOther2.Rows[0]["InAndOutTimeInSaleReqrd"] + "', '" + dtCtrlOther2.Rows[0]["SerialNosImportFromExcelReqrd"] + "',  '" + dtCtrlOther2.Rows[0]["SaleInvoicePrintingOnThermalPrinterReqrd"] + "','" + dtCtrlOther2.Rows[0]["GstNoValidationReqrd"] + "',  '" + dtCtrlOther2.Rows[0]["BankEntiesEditableAfterReconcReqrd"] + "', '" + dtCtrlOther2.Rows[0]["Remarks1HeadingInSale"] + "',  '" + dtCtrlOther2.Rows[0]["Remarks2HeadingInSale"] + "', '" + dtCtrlOther2.Rows[0]["Remarks3HeadingInSale"] + "',  '" + dtCtrlOther2.Rows[0]["Remarks4HeadingInSale"] + "', '" + dtCtrlOther2.Rows[0]["Remarks5HeadingInSale"] + "',  '" + dtCtrlOther2.Rows[0]["Remarks6HeadingInSale"] + "', '" + dtCtrlOther2.Rows[0]["Remarks7HeadingInSale"] + "',  '" + dtCtrlOther2.Rows[0]["SearchByBarcodeInSaleOnSerialNo"] + "', '" + dtCtrlOther2.Rows[0]["HsnTaxWiseDetailReqrd"] + "', '" + dtCtrlOther2.Rows[0]["ProdutShelfLifeInMnthOrDay"] + "', '" + dtCtrlOther2.Rows[0]["CashBankLedgerInJournalVoucherReqrd"] + "',  '" + dtCtrlOther2.Rows[0]["DefaultStockValuationRateOn"] + "', '" + dtCtrlOther2.Rows[0]["DefaultLedgerBalancingMethod"] + "',  '" + dtCtrlOther2.Rows[0]["QuotationSaleReportFileName"] + "', '" + dtCtrlOther2.Rows[0]["BundleManualModeReqrd"] + "',  '" + dtCtrlOther2.Rows[0]["CombinedStocksForSale"] + "', '" + dtCtrlOther2.Rows[0]["AutoAdjustmentInAccountForOldBalance"] + "',  '" + dtCtrlOther2.Rows[0]["ProductModeAsSubDivision"] + "', '" + dtCtrlOther2.Rows[0]["CompanyMfgReqrd"] + "', '" + dtCtrlOther2.Rows[0]["PartyLedgerEffectReqInSaleChallan"] + "', '" + dtCtrlOther2.Rows[0]["DuplicateChequeNosInVouchers"] + "',  '" + dtCtrlOther2.Rows[0]["DefaultStoreCodeForReplacement"] + "', '" + dtCtrlOther2.Rows[0]["SezSupply"] + "',  '" + dtCtrlOther2.Rows[0]["SaleReportFileNameChallan"] + "' ) ";
                // The value count and order must match mCtrlOther2's columns, since the statement
                // names none. A mismatch fails the statement and rolls back the rows already
                // inserted.
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                //--------- Insert mCtrlTrans2 Data
                SQL = " Insert Into mCtrlTrans2 Values ('" + CompId + "', '" + FnYrCode + "', '" + dtCtrlTrans2.Rows[0]["CommHeadingVehBook"] + "',  '" + dtCtrlTrans2.Rows[0]["ClaimHeadingVehBook"] + "', '" + dtCtrlTrans2.Rows[0]["PayModeShowInBookingReqrd"] + "',  '" + dtCtrlTrans2.Rows[0]["GstPaidByShowInBookingReqrd"] + "', '" + dtCtrlTrans2.Rows[0]["PendingGrAutoFilledInChallanReqrd"] + "', '" + dtCtrlTrans2.Rows[0]["GrNoEditableInBookingReqrd"] + "', '" + dtCtrlTrans2.Rows[0]["AllPartyShowInBillingByDefaultReqrd"] + "',  '" + dtCtrlTrans2.Rows[0]["BookingFreightOwnSalesAcgCode"] + "','" + dtCtrlTrans2.Rows[0]["PurchaseBillsFromBrokersReqrd"] + "',  '" + dtCtrlTrans2.Rows[0]["ExpLedgerForOwnVehAllExp"] + "', '" + dtCtrlTrans2.Rows[0]["DeductionOptionInChallanIssueReqrd"] + "',  '" + dtCtrlTrans2.Rows[0]["DeductionLedgerForChallanIssue"] + "',  '" + dtCtrlTrans2.Rows[0]["PartyBillDetailsInBookingReqrd"] + "', '" + dtCtrlTrans2.Rows[0]["ExpectedDeliverInBookingReqrd"] + "',  '" + dtCtrlTrans2.Rows[0]["ConsigneeCopyAttachInBookingReqrd"] + "', '" + dtCtrlTrans2.Rows[0]["RemarksInBookingReqrd"] + "',  '" + dtCtrlTrans2.Rows[0]["ChallanIssueReqrd"] + "', '" + dtCtrlTrans2.Rows[0]["HamaliHeadingGrBook"] + "',  '" + dtCtrlTrans2.Rows[0]["LocalHeadingGrBook"] + "', '" + dtCtrlTrans2.Rows[0]["PackAndForwHeadingGrBook"] + "',  '" + dtCtrlTrans2.Rows[0]["BarrierHeadingGrBook"] + "', '" + dtCtrlTrans2.Rows[0]["InvoiceReqrd"] + "',  '" + dtCtrlTrans2.Rows[0]["ChallanRecdCommDetAfterSave"] + "', '" + dtCtrlTrans2.Rows[0]["VehicleNoInBrokerListForDirectBookingReqrd"] + "',  '" + dtCtrlTrans2.Rows[0]["FuelExpenseLedgerSeprately"] + "', '" + dtCtrlTrans2.Rows[0]["ReverseChargeInBookingReqrd"] + "',  '" + dtCtrlTrans2.Rows[0]["TransportModeInBoookingReqrd"] + "', '" + dtCtrlTrans2.Rows[0]["PurchaseGenForOwnVehReqrd"] + "',  '" + dtCtrlTrans2.Rows[0]["PartyLedgerEffectAterPodReqrd"] + "', '" + dtCtrlTrans2.Rows[0]["TripManagementReqrd"] + "',  '" + dtCtrlTrans2.Rows[0]["AskPrintAfterGrSaveReqrd"] + "', '" + dtCtrlTrans2.Rows[0]["ProfitAndLossInStdStyleReqrd"] + "',  '" + dtCtrlTrans2.Rows[0]["GrPrintHeadings"] + "', '" + dtCtrlTrans2.Rows[0]["CategoriesMoreThanOneInGrEntryReqrd"] + "',  '" + dtCtrlTrans2.Rows[0]["DoorDelvChargsInChallanIssueReqrd"] + "', '" + dtCtrlTrans2.Rows[0]["OtherChargsInChallanIssueReqrd"] + "',  '" + dtCtrlTrans2.Rows[0]["BillReqrdInCasePaidGR"] + "', '" + dtCtrlTrans2.Rows[0]["BillReqrdInCaseToPayGR"] + "',  '" + dtCtrlTrans2.Rows[0]["BookingFreightSalesLdgCodeForBillNotReqrd"] + "', '" + dtCtrlTrans2.Rows[0]["AmtEffectOfBothInChallanIssue"] + "' ,  '" + dtCtrlTrans2.Rows[0]["TrasferAcForChallanIssueToNextTransport"] + "' )";
                // mCtrlTrans2 is written last although it was read third. Order does not matter
                // here because nothing is visible outside the transaction until the commit.
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                // Commit runs only after all six inserts succeed, so the new year's mFinYear and
                // settings rows appear together.
                OlTrSave.Commit();
                MessageBox.Show("Financial Year Created Successfully, Please Close & Re-Open Software", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // The message shows first, and the rollback runs after the user dismisses it, so
                // the uncommitted inserts stay pending until then. GeneralClass.con remains on the
                // year catalog afterwards.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                OlTrSave.Rollback();
            }

        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a SQL string literal: ab'c becomes
        /// ab''c. Null comes back as null, and text without quotes, including empty text, comes
        /// back unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Applies the same quote doubling to every text cell of a table in place, so the cells can
        /// be concatenated straight into SQL. Running it twice on one table would double the quotes
        /// again.
        /// </summary>
        private static void EscapeSqlLiterals(DataTable table)
        {
            // A null table is a no-op rather than an exception.
            if (table == null)
                return;

            // Only cell values change inside the loops, never the Rows or Columns collections, so
            // enumerating them while writing is allowed.
            foreach (DataRow row in table.Rows)
            {
                foreach (DataColumn column in table.Columns)
                {
                    // ReadOnly columns are skipped because assigning to them throws
                    // ReadOnlyException. DBNull cells fail the string test and stay DBNull, which
                    // later concatenates as an empty string.
                    if (column.DataType == typeof(string) && !column.ReadOnly && row[column] is string)
                        row[column] = ((string)row[column]).Replace("'", "''");
                }
            }
        }
    }
}
