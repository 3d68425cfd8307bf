/*
 * Creates a new financial year for the current company by copying its newest settings under a new
 * year code. After a Yes on the confirmation box and a typed password that matches, it reads the
 * newest row of mCtrl, mCtrlTrans, mCtrlOther, mCtrlOther2 and mCtrlTrans2, doubles the single
 * quotes in their text values, and checks that the year name is not already used. It then takes
 * the next FNY code from mFinYear and, in one transaction, inserts the mFinYear row and one copied
 * row into each of the five tables. Every value is joined into the SQL text and placed by
 * position, so each Insert's value order must follow its table's column order. The SQL and
 * OlTrSave fields are shared with the form's other methods, and a failure in any insert is shown
 * to the user and undoes the whole transaction.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSettings : Form,ICommon
    {
        #region CREATE NEW FINANCIAL YEAR
        /// <summary>
        /// Click handler that runs the whole creation in order: confirmation, password, read
        /// settings, check the name, take the next code, then the transactional inserts. Each
        /// refusal shows a warning and writes nothing to the database.
        /// </summary>
        private void btnCreateNewFinYear_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves the method without reading or writing anything.
            DialogResult dr = MessageBox.Show("Are you sure to Create Financial Year ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // This parses as (dr == DialogResult.Yes) == true, so it is true only when the user
            // chose Yes.
            if (dr == DialogResult.Yes == true)
            {

                // The typed entry is compared against this fixed string before any table is read.
                String strPass = "DratavioFin2020";


                // Trim removes leading and trailing spaces from the entry only, and CompareTo
                // returns 0 when the two strings compare equal, so " abc " passes where "abc"
                // would.
                if (txtPassForCreateFinYear.Text.Trim().CompareTo(strPass) == 0)
                {
                    // Ordering by FnYrCode descending puts the newest year's settings in Rows[0],
                    // which is the only row the inserts copy. The codes sort as text, which gives
                    // the numeric order while they all share the "FNY" prefix and five digits, as
                    // the codes made below do. FnYrCode is read here but replaced by the new code
                    // in the insert.
                    SQL = " Select CompID, MultiSeries, AdditionalTax, ProductCode, SaleBillAutoRound, BackDateBillingAllow, TinCheckReqrd, DLNoCheckReqrd, MultiStoreReqrd, DivisionMktReqrd, ProdModeReqrd, ProdTypeReqrd, ScheduleReqrd, NarcoticReqrd, MfgDateReqrd, GenericReqrd,  SecondUnitReqrd, NegativeStockReqrd, MRReqrd, TinHeading, CSTHeading, AutoBatchReqrd, AskPrintDetailReqrd, ConversionReqrd,  CaseCalcAutoReqrd, SerialNosReqrd, DiscInRsReqrd, BatchHeading, TradeRateReqrd, JointMastersReqrd, DirectPrintReqrd,  MrpEditableReqrd, DefaultSaleType, BundleReqrd, SaleLastTranOf, ReOrderOnEnteredQtyReqrd, TptBillingWeightWise, FnYrCode,  OtherAfterTaxCalc, TptLedgerEntryOn, NearExpiryDays, DataFreezUpto, CashSaleLedgerCode, ShortCutMenuReqrd, RoundOffLedgerCode,  DiscountLedgerCode, BankFreezUpto, ServerNameReport, MultiSeriesReqrdPurchase, PartyWiseTypeWiseRateReqrd, FreeQtyReqrdInPurchase,  FreeQtyReqrdInSale, ProductWiseDiscReqrdInPurchase, ProductWiseDiscReqrdInSale, MrpReqrdInPurchase,  MrpReqrdInSale, AdhibharWrbLedgerCode, AssessmentWrbLedgerCode, BatchNoMaxReqrd, VoucherEntryTypeReqrd, CashNegativeInPaymentReqrd,  StockIssuePartyLedgerEffectReqrd, StockEffectInStockIssueReqrd, ReceiptOtherReqrd, SaleDetailOnRetailReqrd, CalculationTypeReqrd, ShowLastTranInPurcOrderOf, ExciseHeading, PurcBillAutoRoundReqrd, ExciseEditableInPurcReqrd, CardSaleLedgerCode, PaytmSaleLedgerCode,  DutiesAndTaxLedgerCode from mCtrl  Where CompID='" + GeneralClass.CompID + "'" +
                    " Order By FnYrCode Desc ";

                    // If the company has no mCtrl row, this table is empty and the later Rows[0]
                    // access throws inside the try, so the insert is rolled back and the message
                    // is shown.
                    DataTable dtMCTRL = GeneralClass.SelectionQuery(SQL);

                    // CompId is read from the row and copied back as the first value of the new
                    // mCtrlTrans row; the Where clause makes it equal to GeneralClass.CompID.
                    SQL = " Select CompId, FnYrCode, TptLedgerEntryOn, MamulNoEffectLedger, TptVasuliReqrd, VehLedgerEffectAfterPODReqrd, BookingRegisterSql,  SelfVehBookingReqrd, BookingRegisterSqlOrderBy, MamulLedgerCode, LedgerMaintainOf, GRChargesDefault, MamulLedgerCodeRecd,  AdvanceFromBookingDirectPostingReqrd, TptGrChargesShowExtraInBillReqrd, TptLoaderMachineBillingReqrd, TptBillingGrAmtPer,  TptSupplementryGrAmtPer, TptRatesForVehicleInDocBookReqrd, TptDefaultPayMode, TptDefaultBillingOn, TptDefaultFromStn,  BookingNoInLrEntryReqrd, VehicleLedgerShowReqrd, TptOtherGrEntryReqrd, UnloadingInExtraAtBillingForBrokersReqrd, TptManualBillingReqrd,  BrokerWiseReceiveChallanReqrdTpt, InVasuliModeInvoiceNotReqrd, DecimalInWeightTptReqrd, TptVasuliPurchaseLedgerCode,  TptAdvanceRecevingInGrEntryReqrd, TptToStationReqrd, TptGrDetailsInBookingReqrd, TptSelfVehicleEntryOn,  TptBillingAfterAdvanceDeductionReqrd, TptBillExtraHeading, TptBillGrChargesHeading, TptBillDoorDelvHeading,  TptBillOtherHeading, TptBillOther2Heading, TptSingleInvForBothBooking, TptAdvanceShouldNotBeEffectInAccSelfVehReqrd,  TptFreightLedgerPurchase, TptChallanForSelfVehicleBookingReqrd, TptRateDetailsInChallanForVehicleReqrd, TptFeulLedgerForChallan from mCtrlTrans  Where CompId='" + GeneralClass.CompID + "'" +
                    " Order By FnYrCode Desc ";


                    // Read outside the transaction, so these reads see the data as it was before
                    // any insert below.
                    DataTable dtMCtrlTrans = GeneralClass.SelectionQuery(SQL);


                    // This Select lists neither CompId nor FnYrCode; the insert adds
                    // GeneralClass.CompID and the new code itself as the first two values.
                    SQL = " Select SmsWebsite, SmsUsrID, SmsUsrPwd, SMSafterReceiptReqrd, IncentiveOnSaleInvoiceReqrd, InSaleProdDetNotReqrd,  DefaultProductSearchModeInSale, ServiceDueDateOnSaleReqrd, TaxSystem, TaxPattern, ProductCodeHeading, CashDiscPerOnSaleReqrd,  OtherDiscPerOnSaleReqrd, SaleReportFileNameWHS, SaleReportFileNameRetail, DecimalInRateReqrd, CessApplicableInGstReqrd,  InStockIssueMultipleEntryOfSingleBatchReqrd, DefaultSaleQty, Disc2InPerSaleReqrd, Disc3InPerSaleReqrd,  AskForPrintAfterSaleSaveReqrd, AskReminderOnSoftwareOpeningReqrd, NoOfPagesPrintSaleCounterOnBillingPrinter, SaleProductDetailsInPartyLedgerReqrd, SmsSenderID, SmsMsgStart, SmsMsgEnd, SmsToPendingDeliveryReqrd,  AskForBackupOnClosingReqrd, Rate2InSaleReqrd, SaleProductRemarkHeading, DefaultSaleTypeInStockIssue,  RetailSaleMrpConversionInRateReqrd, AutoRoundInQuotaionReqrd, DefaultStockValuationReqrd, IncentiveOnSaleProductWiseReqrd,  SmsAfterBillingReqrd, EmailIdSender, EmailPassword, EmailSmtpHost, EmailSmtpPortNo, InPurchaseProductRemark2Reqrd,  AskForAutoPurchaseInMultiBranchReqrd, AskForPrintAfterPurchaseSaveReqrd, DecimalInQtyReqrd, DecimalInDiscPerReqrd, VatAndGstBothInSaleReqrd,  BackDateAccountVoucherEntryAllowed, TaxShouldbeAddInProductCost, PurchaseDealDiscShowInSaleReqrd, SkipCustomerDetailsInSaleReqrd,  ShowMessageForConfirmInSaleReqrd, AskDeleteReasonInSaleReqrd, CostMarginShowInSaleRateReqrd, AskForPrintAfterVoucherSaveReqrd,  ProductSearchingStyle2Reqrd, AddTaxInSaleRateInGrossProfReqrd, TptSmsToBrokerAfterBookingReqrd, SMSafterPaymentReqrd from mCtrlOther  Where CompId='" + GeneralClass.CompID + "'" +
                    " Order By FnYrCode Desc ";

                    // Holds the newest mCtrlOther row, whose text columns are passed through
                    // EscapeQuotes before the insert is built.
                    DataTable dtOther = GeneralClass.SelectionQuery(SQL);


                    // As with mCtrlOther, CompId and FnYrCode are left out of the Select and
                    // supplied in front by the insert.
                    SQL = " Select AllProductsShowInRetAgIss, MultiSeriesInPurOrder, TokenPrintAfterCounterInvoiceReqrd, PartyWiseRateMasAutoUpOnSale,  QtyXDaysXRateReqrd, InAndOutTimeInSaleReqrd, SerialNosImportFromExcelReqrd, SaleInvoicePrintingOnThermalPrinterReqrd, GstNoValidationReqrd,  BankEntiesEditableAfterReconcReqrd, Remarks1HeadingInSale, Remarks2HeadingInSale, Remarks3HeadingInSale, Remarks4HeadingInSale,  Remarks5HeadingInSale, Remarks6HeadingInSale, Remarks7HeadingInSale, SearchByBarcodeInSaleOnSerialNo, HsnTaxWiseDetailReqrd,  ProdutShelfLifeInMnthOrDay, CashBankLedgerInJournalVoucherReqrd, DefaultStockValuationRateOn, DefaultLedgerBalancingMethod,  QuotationSaleReportFileName, BundleManualModeReqrd, CombinedStocksForSale, AutoAdjustmentInAccountForOldBalance,  ProductModeAsSubDivision, CompanyMfgReqrd, PartyLedgerEffectReqInSaleChallan, DuplicateChequeNosInVouchers, DefaultStoreCodeForReplacement,  SezSupply, SaleReportFileNameChallan, ProductRemarks1HeadingInSale, ProductRemarks2HeadingInSale, ProductRemarks3HeadingInSale,  ProductRemarks4HeadingInSale, ProductRemarks3InSaleReqrd, ProductRemarks4InSaleReqrd, ProductRemovedHistoryOfSaleReqrd,  StateInLedgMasFromMainCompReqrd, IncentiveStaffWiseInSaleReqrd, MultipleSaleOfSingleBatch, ProductConversionMfg,  SaleRateEditableAtBilling, MarginShowAtBilling, MarginShowAtPurchase, ManualStockValueReqrd, OpeningStockValuation, ClosingStockValuation from mCtrlOther2  Where CompId='" + GeneralClass.CompID + "'" +
                    " Order By FnYrCode Desc ";

                    // Holds the newest mCtrlOther2 row, which is copied into the new year after
                    // its quotes are doubled.
                    DataTable dtOther2 = GeneralClass.SelectionQuery(SQL);


                    // The same pattern as the others: only the setting columns are read, and the
                    // insert adds the company and year code in front.
                    SQL = " Select CommHeadingVehBook, ClaimHeadingVehBook, PayModeShowInBookingReqrd, GstPaidByShowInBookingReqrd, PendingGrAutoFilledInChallanReqrd,  GrNoEditableInBookingReqrd, AllPartyShowInBillingByDefaultReqrd, BookingFreightOwnSalesAcgCode, PurchaseBillsFromBrokersReqrd,  ExpLedgerForOwnVehAllExp, DeductionOptionInChallanIssueReqrd, DeductionLedgerForChallanIssue, PartyBillDetailsInBookingReqrd,  ExpectedDeliverInBookingReqrd, ConsigneeCopyAttachInBookingReqrd, RemarksInBookingReqrd, ChallanIssueReqrd, HamaliHeadingGrBook,  LocalHeadingGrBook, PackAndForwHeadingGrBook, BarrierHeadingGrBook, InvoiceReqrd, ChallanRecdCommDetAfterSave,  VehicleNoInBrokerListForDirectBookingReqrd, FuelExpenseLedgerSeprately, ReverseChargeInBookingReqrd, TransportModeInBoookingReqrd,  PurchaseGenForOwnVehReqrd, PartyLedgerEffectAterPodReqrd, TripManagementReqrd, AskPrintAfterGrSaveReqrd, ProfitAndLossInStdStyleReqrd,  GrPrintHeadings, CategoriesMoreThanOneInGrEntryReqrd, DoorDelvChargsInChallanIssueReqrd, OtherChargsInChallanIssueReqrd,  BillReqrdInCasePaidGR, BillReqrdInCaseToPayGR, BookingFreightSalesLdgCodeForBillNotReqrd, AmtEffectOfBothInChallanIssue,  TrasferAcForChallanIssueToNextTransport, DefaultBookingType from mCtrlTrans2  Where CompId='" + GeneralClass.CompID + "'" +
                    " Order By FnYrCode Desc ";

                    // Holds the newest mCtrlTrans2 row, the last of the five settings tables
                    // copied by the transaction.
                    DataTable dtCtrlTrans2 = GeneralClass.SelectionQuery(SQL);

                    // Must run before the Insert strings are built: a stored text such as it's
                    // becomes it''s, so the quote does not end the SQL literal it is placed in.
                    // Later columns would otherwise shift or the statement would fail.
                    EscapeQuotes(dtMCTRL);
                    // Changes the table's rows in place; nothing else reads these tables, so only
                    // the inserts see the doubled quotes.
                    EscapeQuotes(dtMCtrlTrans);
                    // mCtrlOther text values, such as SMS and email settings, are doubled here
                    // before they go into the insert.
                    EscapeQuotes(dtOther);
                    EscapeQuotes(dtOther2);
                    // All five tables must be escaped, because every insert joins their values
                    // straight into the SQL text.
                    EscapeQuotes(dtCtrlTrans2);



                    // The name typed by the user is escaped here by hand, so a name such as Year's
                    // is sent as Year''s. The check is per company, so another company may already
                    // use the same name.
                    SQL = " Select FinYearName from mFinYear Where FinYearName='" + txtFinYearName.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ";

                    // The create branch runs when DataCheck returns false, and the else branch
                    // reports the year as already created, so a true result is taken to mean the
                    // name exists.
                    bool Chk =  GeneralClass.DataCheck(SQL);
                    if (!Chk)
                    { 
                        // Starts at 1 but is always overwritten by the query below, since an
                        // aggregate query returns one row even on an empty table.
                        float FnYrNo = 1;
                        String FinYrCode = "";

                        // There is no CompId filter, so year codes are numbered across all
                        // companies: if one company holds FNY10003 and another FNY10004, the next
                        // year of either company becomes FNY10005. MAX works on the text, and
                        // RIGHT takes its last five characters.
                        SQL = " Select right(max(FinCode),5) from mFinYear ";

                        // This reader runs on the shared connection before the transaction starts,
                        // so it needs no Transaction set on its command.
                        OleDbCommand cmdFinCode = new OleDbCommand(SQL, GeneralClass.con) { CommandType = CommandType.Text };
                        OleDbDataReader reader = cmdFinCode.ExecuteReader();

                        // An aggregate without GROUP BY yields exactly one row, so the loop body
                        // runs once.
                        if (reader.HasRows == true)
                        {
                            while (reader.Read())
                            {
                                // MAX over an empty mFinYear returns NULL, and that case starts
                                // the numbering.
                                if (reader.IsDBNull(0))
                                {
                                    // The first code ever made is therefore FNY10001.
                                    FnYrNo = 10001;
                                }
                                else
                                {
                                    // The five digit text, such as "10004", is parsed as a float.
                                    // Whole numbers of this size are stored exactly in a float, so
                                    // adding 1 gives exactly 10005.
                                    FnYrNo = Convert.ToSingle(reader.GetValue(0).ToString());
                                    // The new number is one more than the largest existing suffix.
                                    FnYrNo = FnYrNo + 1;
                                }
                            }

                        }

                        // The reader must be closed before more commands run on the same
                        // connection, which can hold only one open reader at a time.
                        reader.Close();
                        cmdFinCode.Dispose();

                        // A float such as 10005 prints as "10005", so the code becomes "FNY10005";
                        // the same code is written into mFinYear and all five settings tables.
                        FinYrCode = "FNY" + FnYrNo.ToString();


                        #region SETTINGS TABLE

                        // Everything from here to the Commit either succeeds in full or is rolled
                        // back, so the new year never exists without its settings.
                        try
                        {
                            // Cleared first so the catch block can tell whether BeginTransaction
                            // succeeded before it calls Rollback.
                            OlTrSave = null;
                            // OleDb runs every command on this connection inside the transaction
                            // until Commit or Rollback is called.
                            OlTrSave = GeneralClass.con.BeginTransaction();
                            OleDbCommand cmdExec = new OleDbCommand();
                            cmdExec.Connection = GeneralClass.con;
                            // OleDb requires each command on a connection with an open transaction
                            // to have that transaction set, so all six inserts reuse this one
                            // command.
                            cmdExec.Transaction = OlTrSave;

                            // Five values in column order: company, new year code, the escaped
                            // name, and the from and to dates as yyyy-MM-dd text taken from the
                            // two date pickers.
                            SQL = " Insert into mFinYear Values ('" + GeneralClass.CompID + "'" +
                            ",'" + FinYrCode + "'," +
                            "'" + txtFinYearName.Text.Replace("'", "''") + "',  '" + dtpFinYrFrom.Value.ToString("yyyy-MM-dd") + "'," +
                            "'" + dtpFinYrTo.Value.ToString("yyyy-MM-dd") + "' )";
                            cmdExec.CommandText = SQL;
                            // This insert is only committed if all five settings inserts that
                            // follow also succeed.
                            cmdExec.ExecuteNonQuery();




                            // Copies the newest mCtrl row value by value in the Select list's
                            // order, putting FinYrCode in the place FnYrCode holds there. DBNull
                            // values turn into empty text through ToString, but Convert.ToDateTime
                            // throws on a null DataFreezUpto or BankFreezUpto, which sends control
                            // to the catch and rolls everything back.
                            SQL = " Insert Into mCtrl Values ('" + dtMCTRL.Rows[0]["CompID"].ToString() + "' , '" + dtMCTRL.Rows[0]["MultiSeries"].ToString() + "',   " +
                                                  " '" + dtMCTRL.Rows[0]["AdditionalTax"].ToString() + "', '" + dtMCTRL.Rows[0]["ProductCode"].ToString() + "', '" + dtMCTRL.Rows[0]["SaleBillAutoRound"].ToString() + "',  " +
                                                  " '" + dtMCTRL.Rows[0]["BackDateBillingAllow"].ToString() + "', '" + dtMCTRL.Rows[0]["TinCheckReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["DLNoCheckReqrd"].ToString() + "',  " +
                                                  " '" + dtMCTRL.Rows[0]["MultiStoreReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["DivisionMktReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["ProdModeReqrd"].ToString() + "',  " +
                                                  " '" + dtMCTRL.Rows[0]["ProdTypeReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["ScheduleReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["NarcoticReqrd"].ToString() + "',  " +
                                                  " '" + dtMCTRL.Rows[0]["MfgDateReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["GenericReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["SecondUnitReqrd"].ToString() + "',  " +
                                                  " '" + dtMCTRL.Rows[0]["NegativeStockReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["MRReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["TinHeading"].ToString() + "',  " +
                                                  " '" + dtMCTRL.Rows[0]["CSTHeading"].ToString() + "', '" + dtMCTRL.Rows[0]["AutoBatchReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["AskPrintDetailReqrd"].ToString() + "',  " +
                                                  "'" + dtMCTRL.Rows[0]["ConversionReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["CaseCalcAutoReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["SerialNosReqrd"].ToString() + "',  " +
                                                  "'" + dtMCTRL.Rows[0]["DiscInRsReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["BatchHeading"].ToString() + "', '" + dtMCTRL.Rows[0]["TradeRateReqrd"].ToString() + "',  " +
                                                  "'" + dtMCTRL.Rows[0]["JointMastersReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["DirectPrintReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["MrpEditableReqrd"].ToString() + "',   " +
                                                  "'" + dtMCTRL.Rows[0]["DefaultSaleType"].ToString() + "', '" + dtMCTRL.Rows[0]["BundleReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["SaleLastTranOf"].ToString() + "',   " +
                                                  "'" + dtMCTRL.Rows[0]["ReOrderOnEnteredQtyReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["TptBillingWeightWise"].ToString() + "', '" + FinYrCode + "',   " +
                                                  "'" + dtMCTRL.Rows[0]["OtherAfterTaxCalc"].ToString() + "', '" + dtMCTRL.Rows[0]["TptLedgerEntryOn"].ToString() + "',  '" + dtMCTRL.Rows[0]["NearExpiryDays"].ToString() + "', " +
                                                  "'" + Convert.ToDateTime(dtMCTRL.Rows[0]["DataFreezUpto"]).ToString("yyyy-MM-dd") + "','" + dtMCTRL.Rows[0]["CashSaleLedgerCode"].ToString() + "','" + dtMCTRL.Rows[0]["ShortCutMenuReqrd"].ToString() + "',   " +
                                                  "'" + dtMCTRL.Rows[0]["RoundOffLedgerCode"].ToString() + "','" + dtMCTRL.Rows[0]["DiscountLedgerCode"].ToString() + "','" + Convert.ToDateTime(dtMCTRL.Rows[0]["BankFreezUpto"]).ToString("yyyy-MM-dd") + "'," +
                                                  "'" + dtMCTRL.Rows[0]["ServerNameReport"].ToString() + "' , '" + dtMCTRL.Rows[0]["MultiSeriesReqrdPurchase"].ToString() + "', '" + dtMCTRL.Rows[0]["PartyWiseTypeWiseRateReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["FreeQtyReqrdInPurchase"].ToString() + "',  " +
                                                  "'" + dtMCTRL.Rows[0]["FreeQtyReqrdInSale"].ToString() + "', '" + dtMCTRL.Rows[0]["ProductWiseDiscReqrdInPurchase"].ToString() + "', '" + dtMCTRL.Rows[0]["ProductWiseDiscReqrdInSale"].ToString() + "',  " +
                                                  "'" + dtMCTRL.Rows[0]["MrpReqrdInPurchase"].ToString() + "', '" + dtMCTRL.Rows[0]["MrpReqrdInSale"].ToString() + "', '" + dtMCTRL.Rows[0]["AdhibharWrbLedgerCode"].ToString() + "',  " +
                                                  "'" + dtMCTRL.Rows[0]["AssessmentWrbLedgerCode"].ToString() + "', '" + dtMCTRL.Rows[0]["BatchNoMaxReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["VoucherEntryTypeReqrd"].ToString() + "',  " +
                                                  "'" + dtMCTRL.Rows[0]["CashNegativeInPaymentReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["StockIssuePartyLedgerEffectReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["StockEffectInStockIssueReqrd"].ToString() + "',  " +
                                                  "'" + dtMCTRL.Rows[0]["ReceiptOtherReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["SaleDetailOnRetailReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["CalculationTypeReqrd"].ToString() + "',  " +
                                                  "'" + dtMCTRL.Rows[0]["ShowLastTranInPurcOrderOf"].ToString() + "', '" + dtMCTRL.Rows[0]["ExciseHeading"].ToString() + "', '" + dtMCTRL.Rows[0]["PurcBillAutoRoundReqrd"].ToString() + "',  " +
                                                  "'" + dtMCTRL.Rows[0]["ExciseEditableInPurcReqrd"].ToString() + "', '" + dtMCTRL.Rows[0]["CardSaleLedgerCode"].ToString() + "', '" + dtMCTRL.Rows[0]["PaytmSaleLedgerCode"].ToString() + "',  " +
                                                  "'" + dtMCTRL.Rows[0]["DutiesAndTaxLedgerCode"].ToString() + "' )";

                            cmdExec.CommandText = SQL;
                            // Runs inside the transaction through cmdExec, like the mFinYear
                            // insert before it.
                            cmdExec.ExecuteNonQuery();

                            // FinYrCode is the second value here. Some terms skip ToString, but
                            // string concatenation converts them the same way, with DBNull giving
                            // empty text.
                            SQL = " Insert Into mCtrlTrans Values ( '" + dtMCtrlTrans.Rows[0]["CompId"].ToString() + "', '" + FinYrCode + "',  '" + dtMCtrlTrans.Rows[0]["TptLedgerEntryOn"].ToString() + "', " +
                                                   " '" + dtMCtrlTrans.Rows[0]["MamulNoEffectLedger"].ToString() + "', '" + dtMCtrlTrans.Rows[0]["TptVasuliReqrd"].ToString() + "', '" + dtMCtrlTrans.Rows[0]["VehLedgerEffectAfterPODReqrd"].ToString() + "',  " +
                                                   " '" + dtMCtrlTrans.Rows[0]["BookingRegisterSql"].ToString() + "', '" + dtMCtrlTrans.Rows[0]["SelfVehBookingReqrd"].ToString() + "', '" + dtMCtrlTrans.Rows[0]["BookingRegisterSqlOrderBy"].ToString() + "',  " +
                                                   " '" + dtMCtrlTrans.Rows[0]["MamulLedgerCode"].ToString() + "', '" + dtMCtrlTrans.Rows[0]["LedgerMaintainOf"].ToString() + "', '" + dtMCtrlTrans.Rows[0]["GRChargesDefault"].ToString() + "',  " +
                                                   " '" + dtMCtrlTrans.Rows[0]["MamulLedgerCodeRecd"] + "', '" + dtMCtrlTrans.Rows[0]["AdvanceFromBookingDirectPostingReqrd"] + "', '" + dtMCtrlTrans.Rows[0]["TptGrChargesShowExtraInBillReqrd"] + "', " +
                                                   " '" + dtMCtrlTrans.Rows[0]["TptLoaderMachineBillingReqrd"] + "', '" + dtMCtrlTrans.Rows[0]["TptBillingGrAmtPer"] + "',  '" + dtMCtrlTrans.Rows[0]["TptSupplementryGrAmtPer"] + "', " +
                                                   " '" + dtMCtrlTrans.Rows[0]["TptRatesForVehicleInDocBookReqrd"] + "', '" + dtMCtrlTrans.Rows[0]["TptDefaultPayMode"] + "', '" + dtMCtrlTrans.Rows[0]["TptDefaultBillingOn"] + "',  " +
                                                   " '" + dtMCtrlTrans.Rows[0]["TptDefaultFromStn"] + "', '" + dtMCtrlTrans.Rows[0]["BookingNoInLrEntryReqrd"] + "', '" + dtMCtrlTrans.Rows[0]["VehicleLedgerShowReqrd"] + "',  " +
                                                   "'" + dtMCtrlTrans.Rows[0]["TptOtherGrEntryReqrd"] + "', '" + dtMCtrlTrans.Rows[0]["UnloadingInExtraAtBillingForBrokersReqrd"] + "', '" + dtMCtrlTrans.Rows[0]["TptManualBillingReqrd"] + "',  " +
                                                   "'" + dtMCtrlTrans.Rows[0]["BrokerWiseReceiveChallanReqrdTpt"] + "', '" + dtMCtrlTrans.Rows[0]["InVasuliModeInvoiceNotReqrd"] + "', '" + dtMCtrlTrans.Rows[0]["DecimalInWeightTptReqrd"] + "', " +
                                                   "'" + dtMCtrlTrans.Rows[0]["TptVasuliPurchaseLedgerCode"] + "', '" + dtMCtrlTrans.Rows[0]["TptAdvanceRecevingInGrEntryReqrd"] + "', '" + dtMCtrlTrans.Rows[0]["TptToStationReqrd"] + "',  " +
                                                   "'" + dtMCtrlTrans.Rows[0]["TptGrDetailsInBookingReqrd"] + "','" + dtMCtrlTrans.Rows[0]["TptSelfVehicleEntryOn"] + "', '" + dtMCtrlTrans.Rows[0]["TptBillingAfterAdvanceDeductionReqrd"] + "', " +
                                                   "'" + dtMCtrlTrans.Rows[0]["TptBillExtraHeading"] + "', '" + dtMCtrlTrans.Rows[0]["TptBillGrChargesHeading"] + "','" + dtMCtrlTrans.Rows[0]["TptBillDoorDelvHeading"] + "', " +
                                                   "'" + dtMCtrlTrans.Rows[0]["TptBillOtherHeading"] + "','" + dtMCtrlTrans.Rows[0]["TptBillOther2Heading"] + "', '" + dtMCtrlTrans.Rows[0]["TptSingleInvForBothBooking"] + "', " +
                                                   "'" + dtMCtrlTrans.Rows[0]["TptAdvanceShouldNotBeEffectInAccSelfVehReqrd"] + "', '" + dtMCtrlTrans.Rows[0]["TptFreightLedgerPurchase"] + "', '" + dtMCtrlTrans.Rows[0]["TptChallanForSelfVehicleBookingReqrd"] + "',  " +
                                                   "'" + dtMCtrlTrans.Rows[0]["TptRateDetailsInChallanForVehicleReqrd"] + "', '" + dtMCtrlTrans.Rows[0]["TptFeulLedgerForChallan"] + "' )  ";
                            cmdExec.CommandText = SQL;
                            // The third of the six inserts; any failure here also undoes the
                            // mFinYear and mCtrl rows.
                            cmdExec.ExecuteNonQuery();

                            // The first two values come from GeneralClass.CompID and FinYrCode,
                            // because the earlier Select did not read those columns from
                            // mCtrlOther.
                            SQL = " Insert Into mCtrlOther Values ('" + GeneralClass.CompID + "', '" + FinYrCode + "', '" + dtOther.Rows[0]["SmsWebsite"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["SmsUsrID"].ToString() + "', '" + dtOther.Rows[0]["SmsUsrPwd"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["SMSafterReceiptReqrd"].ToString() + "', '" + dtOther.Rows[0]["IncentiveOnSaleInvoiceReqrd"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["InSaleProdDetNotReqrd"].ToString() + "', '" + dtOther.Rows[0]["DefaultProductSearchModeInSale"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["ServiceDueDateOnSaleReqrd"].ToString() + "', '" + dtOther.Rows[0]["TaxSystem"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["TaxPattern"].ToString() + "', '" + dtOther.Rows[0]["ProductCodeHeading"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["CashDiscPerOnSaleReqrd"].ToString() + "', '" + dtOther.Rows[0]["OtherDiscPerOnSaleReqrd"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["SaleReportFileNameWHS"].ToString() + "', '" + dtOther.Rows[0]["SaleReportFileNameRetail"].ToString() + "' ,  " +
                                                     "'" + dtOther.Rows[0]["DecimalInRateReqrd"].ToString() + "', '" + dtOther.Rows[0]["CessApplicableInGstReqrd"].ToString() + "' ,  " +
                                                     "'" + dtOther.Rows[0]["InStockIssueMultipleEntryOfSingleBatchReqrd"].ToString() + "', '" + dtOther.Rows[0]["DefaultSaleQty"].ToString() + "' ,  " +
                                                     "'" + dtOther.Rows[0]["Disc2InPerSaleReqrd"].ToString() + "', '" + dtOther.Rows[0]["Disc3InPerSaleReqrd"].ToString() + "' ,  " +
                                                     "'" + dtOther.Rows[0]["AskForPrintAfterSaleSaveReqrd"].ToString() + "', '" + dtOther.Rows[0]["AskReminderOnSoftwareOpeningReqrd"].ToString() + "' ,  " +
                                                     "'" + dtOther.Rows[0]["NoOfPagesPrintSaleCounterOnBillingPrinter"].ToString() + "', '" + dtOther.Rows[0]["SaleProductDetailsInPartyLedgerReqrd"].ToString() + "' ,  " +
                                                     "'" + dtOther.Rows[0]["SmsSenderID"].ToString() + "', '" + dtOther.Rows[0]["SmsMsgStart"].ToString() + "' ,  " +
                                                     "'" + dtOther.Rows[0]["SmsMsgEnd"].ToString() + "', '" + dtOther.Rows[0]["SmsToPendingDeliveryReqrd"].ToString() + "' ,  " +
                                                     "'" + dtOther.Rows[0]["AskForBackupOnClosingReqrd"].ToString() + "', '" + dtOther.Rows[0]["Rate2InSaleReqrd"].ToString() + "' ,  " +
                                                     "'" + dtOther.Rows[0]["SaleProductRemarkHeading"].ToString() + "', '" + dtOther.Rows[0]["DefaultSaleTypeInStockIssue"].ToString() + "', '" + dtOther.Rows[0]["RetailSaleMrpConversionInRateReqrd"].ToString() + "', '" + dtOther.Rows[0]["AutoRoundInQuotaionReqrd"].ToString() + "', '" + dtOther.Rows[0]["DefaultStockValuationReqrd"].ToString() + "'," +
                                                     "'" + dtOther.Rows[0]["IncentiveOnSaleProductWiseReqrd"].ToString() + "', '" + dtOther.Rows[0]["SmsAfterBillingReqrd"].ToString() + "', '" + dtOther.Rows[0]["EmailIdSender"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["EmailPassword"].ToString() + "', '" + dtOther.Rows[0]["EmailSmtpHost"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["EmailSmtpPortNo"].ToString() + "', '" + dtOther.Rows[0]["InPurchaseProductRemark2Reqrd"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["AskForAutoPurchaseInMultiBranchReqrd"].ToString() + "', '" + dtOther.Rows[0]["AskForPrintAfterPurchaseSaveReqrd"].ToString() + "', '" + dtOther.Rows[0]["DecimalInQtyReqrd"].ToString() + "', '" + dtOther.Rows[0]["DecimalInDiscPerReqrd"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["VatAndGstBothInSaleReqrd"].ToString() + "', '" + dtOther.Rows[0]["BackDateAccountVoucherEntryAllowed"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["TaxShouldbeAddInProductCost"].ToString() + "', '" + dtOther.Rows[0]["PurchaseDealDiscShowInSaleReqrd"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["SkipCustomerDetailsInSaleReqrd"].ToString() + "', '" + dtOther.Rows[0]["ShowMessageForConfirmInSaleReqrd"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["AskDeleteReasonInSaleReqrd"].ToString() + "', '" + dtOther.Rows[0]["CostMarginShowInSaleRateReqrd"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["AskForPrintAfterVoucherSaveReqrd"].ToString() + "', '" + dtOther.Rows[0]["ProductSearchingStyle2Reqrd"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["AddTaxInSaleRateInGrossProfReqrd"].ToString() + "', '" + dtOther.Rows[0]["TptSmsToBrokerAfterBookingReqrd"].ToString() + "',  " +
                                                     "'" + dtOther.Rows[0]["SMSafterPaymentReqrd"].ToString() + "' ) ";

                            cmdExec.CommandText = SQL;
                            // Runs on the same command and transaction as the inserts before it.
                            cmdExec.ExecuteNonQuery();

                            // The company and the new year code go first, followed by the
                            // mCtrlOther2 settings in the order the earlier Select listed them.
                            SQL = " Insert Into mCtrlOther2 Values ('" + GeneralClass.CompID + "', '" + FinYrCode + "', '" + dtOther2.Rows[0]["AllProductsShowInRetAgIss"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["MultiSeriesInPurOrder"].ToString() + "', '" + dtOther2.Rows[0]["TokenPrintAfterCounterInvoiceReqrd"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["PartyWiseRateMasAutoUpOnSale"].ToString() + "', '" + dtOther2.Rows[0]["QtyXDaysXRateReqrd"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["InAndOutTimeInSaleReqrd"].ToString() + "', '" + dtOther2.Rows[0]["SerialNosImportFromExcelReqrd"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["SaleInvoicePrintingOnThermalPrinterReqrd"].ToString() + "','" + dtOther2.Rows[0]["GstNoValidationReqrd"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["BankEntiesEditableAfterReconcReqrd"].ToString() + "', '" + dtOther2.Rows[0]["Remarks1HeadingInSale"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["Remarks2HeadingInSale"].ToString() + "', '" + dtOther2.Rows[0]["Remarks3HeadingInSale"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["Remarks4HeadingInSale"].ToString() + "', '" + dtOther2.Rows[0]["Remarks5HeadingInSale"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["Remarks6HeadingInSale"].ToString() + "', '" + dtOther2.Rows[0]["Remarks7HeadingInSale"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["SearchByBarcodeInSaleOnSerialNo"].ToString() + "', '" + dtOther2.Rows[0]["HsnTaxWiseDetailReqrd"].ToString() + "', '" + dtOther2.Rows[0]["ProdutShelfLifeInMnthOrDay"].ToString() + "', '" + dtOther2.Rows[0]["CashBankLedgerInJournalVoucherReqrd"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["DefaultStockValuationRateOn"].ToString() + "', '" + dtOther2.Rows[0]["DefaultLedgerBalancingMethod"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["QuotationSaleReportFileName"].ToString() + "', '" + dtOther2.Rows[0]["BundleManualModeReqrd"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["CombinedStocksForSale"].ToString() + "', '" + dtOther2.Rows[0]["AutoAdjustmentInAccountForOldBalance"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["ProductModeAsSubDivision"].ToString() + "', '" + dtOther2.Rows[0]["CompanyMfgReqrd"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["PartyLedgerEffectReqInSaleChallan"].ToString() + "', '" + dtOther2.Rows[0]["DuplicateChequeNosInVouchers"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["DefaultStoreCodeForReplacement"].ToString() + "', '" + dtOther2.Rows[0]["SezSupply"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["SaleReportFileNameChallan"].ToString() + "', '" + dtOther2.Rows[0]["ProductRemarks1HeadingInSale"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["ProductRemarks2HeadingInSale"].ToString() + "', '" + dtOther2.Rows[0]["ProductRemarks3HeadingInSale"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["ProductRemarks4HeadingInSale"].ToString() + "', '" + dtOther2.Rows[0]["ProductRemarks3InSaleReqrd"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["ProductRemarks4InSaleReqrd"].ToString() + "', '" + dtOther2.Rows[0]["ProductRemovedHistoryOfSaleReqrd"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["StateInLedgMasFromMainCompReqrd"].ToString() + "', '" + dtOther2.Rows[0]["IncentiveStaffWiseInSaleReqrd"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["MultipleSaleOfSingleBatch"].ToString() + "', '" + dtOther2.Rows[0]["ProductConversionMfg"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["SaleRateEditableAtBilling"].ToString() + "', '" + dtOther2.Rows[0]["MarginShowAtBilling"].ToString() + "',  " +
                                                     "'" + dtOther2.Rows[0]["MarginShowAtPurchase"].ToString() + "', '" + dtOther2.Rows[0]["ManualStockValueReqrd"].ToString() + "', '" + dtOther2.Rows[0]["OpeningStockValuation"].ToString() + "', '" + dtOther2.Rows[0]["ClosingStockValuation"].ToString() + "' ) ";


                            cmdExec.CommandText = SQL;
                            // Fifth of the six inserts inside the shared transaction.
                            cmdExec.ExecuteNonQuery();


                            // The company and the new year code go first, followed by the
                            // mCtrlTrans2 settings in the order the earlier Select listed them.
                            SQL = " Insert Into mCtrlTrans2 Values " +
                                                " ('" + GeneralClass.CompID + "', '" + FinYrCode + "' ,  " +
                                                " '" + dtCtrlTrans2.Rows[0]["CommHeadingVehBook"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["ClaimHeadingVehBook"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["PayModeShowInBookingReqrd"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["GstPaidByShowInBookingReqrd"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["PendingGrAutoFilledInChallanReqrd"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["GrNoEditableInBookingReqrd"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["AllPartyShowInBillingByDefaultReqrd"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["BookingFreightOwnSalesAcgCode"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["PurchaseBillsFromBrokersReqrd"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["ExpLedgerForOwnVehAllExp"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["DeductionOptionInChallanIssueReqrd"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["DeductionLedgerForChallanIssue"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["PartyBillDetailsInBookingReqrd"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["ExpectedDeliverInBookingReqrd"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["ConsigneeCopyAttachInBookingReqrd"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["RemarksInBookingReqrd"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["ChallanIssueReqrd"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["HamaliHeadingGrBook"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["LocalHeadingGrBook"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["PackAndForwHeadingGrBook"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["BarrierHeadingGrBook"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["InvoiceReqrd"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["ChallanRecdCommDetAfterSave"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["VehicleNoInBrokerListForDirectBookingReqrd"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["FuelExpenseLedgerSeprately"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["ReverseChargeInBookingReqrd"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["TransportModeInBoookingReqrd"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["PurchaseGenForOwnVehReqrd"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["PartyLedgerEffectAterPodReqrd"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["TripManagementReqrd"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["AskPrintAfterGrSaveReqrd"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["ProfitAndLossInStdStyleReqrd"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["GrPrintHeadings"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["CategoriesMoreThanOneInGrEntryReqrd"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["DoorDelvChargsInChallanIssueReqrd"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["OtherChargsInChallanIssueReqrd"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["BillReqrdInCasePaidGR"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["BillReqrdInCaseToPayGR"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["BookingFreightSalesLdgCodeForBillNotReqrd"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["AmtEffectOfBothInChallanIssue"].ToString() + "',  " +
                                                " '" + dtCtrlTrans2.Rows[0]["TrasferAcForChallanIssueToNextTransport"].ToString() + "', '" + dtCtrlTrans2.Rows[0]["DefaultBookingType"].ToString() + "' )";

                            cmdExec.CommandText = SQL;
                            // The last insert; if it fails, the catch rolls back all five rows
                            // written before it.
                            cmdExec.ExecuteNonQuery();

                            // Only reached after all six inserts succeed, making the new year and
                            // its settings visible together.
                            OlTrSave.Commit();
                            MessageBox.Show("Financial Year Created Successfully, Please Close & Re-Open Software", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                        catch (Exception exc)
                        {

                            // Any exception, whether from a missing settings row, a date
                            // conversion or an insert, is shown here before the rollback runs.
                            MessageBox.Show(exc.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // Null only if BeginTransaction itself failed, in which case there is
                            // nothing to undo.
                            if (OlTrSave != null)
                                OlTrSave.Rollback();

                        }

                        #endregion


                    }
                    else
                        MessageBox.Show("Financial Year Already Created", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                    MessageBox.Show("Password Not Mathed", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Doubles every single quote in the non-null text columns of every row, in place, so
        /// values can be placed between quotes in SQL text; a value such as it's becomes it''s.
        /// Null cells and columns that are not text are left unchanged.
        /// </summary>
        private static void EscapeQuotes(DataTable dt)
        {
            // An empty table runs no iterations, so an empty result passes through unchanged.
            foreach (DataRow row in dt.Rows)
                foreach (DataColumn col in dt.Columns)
                    if (col.DataType == typeof(string) && !row.IsNull(col))
                        row[col] = row[col].ToString().Replace("'", "''");
        }
        #endregion

    }
}
