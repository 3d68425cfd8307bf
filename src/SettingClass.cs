/*
 * Loads the settings for one company and financial year from the database into the program's
 * shared static fields in GeneralClass and GeneralClass2. CtrlSetting builds a SELECT for each
 * control table, filtered by GeneralClass.CompID and GeneralClass.FnYrCode, and runs it through
 * GeneralClass.SelectionQuery. It then copies the first row's columns into static fields,
 * converting each one to string, bool, int, short, decimal or DateTime. SqlValue escapes the two
 * key values before they are joined into the SQL text. The tables are read in a fixed order, one
 * of them only when CompType is "TPT", and GeneralClass.BasicHeads is called after the last table
 * has been read.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Static-only class with no fields of its own. Every value it reads is written straight into
    /// GeneralClass or GeneralClass2, so callers see the result through those classes and not
    /// through a return value.
    /// </summary>
    class SettingClass
    {
        /// <summary>
        /// Prepares a value for use between single quotes in the SQL strings built below by
        /// doubling each apostrophe, so a quote inside the value is read as a literal character.
        /// For example, AB'C becomes AB''C, and CompId='AB''C' then compares against the text AB'C.
        /// </summary>
        private static string SqlValue(string value)
        {
            // A null input comes back as null. String concatenation with null inserts nothing, so
            // the filter then reads CompId=''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Copies the company's settings rows for the current CompID and FnYrCode into the static
        /// fields of GeneralClass and GeneralClass2. A missing row in any table leaves that
        /// table's fields holding whatever they held before. Only a missing mCtrl row is reported
        /// to the user.
        /// </summary>
        public static void CtrlSetting()
        {
            // strSql is reused for every query in turn. Each block assigns it again before its own
            // SelectionQuery call, so no query text carries over from one table to the next.
            string strSql = null;
            // Most mCtrl columns are read back by position, so this select list fixes the meaning
            // of each index: MultiSeries is 0, OtherAfterTaxCalc is 35, TptLedgerEntryOn is 36,
            // NearExpiryDays is 37 and DutiesAndTaxLedgerCode, the last, is 70. Inserting or
            // removing a name before the end shifts every later index. Values then map silently to
            // the wrong fields, or a typed conversion throws.
            strSql =
                " Select MultiSeries, AdditionalTax, ProductCode, SaleBillAutoRound, BackDateBillingAllow, TinCheckReqrd, " +
                " DLNoCheckReqrd, MultiStoreReqrd, DivisionMktReqrd, ProdModeReqrd, ProdTypeReqrd, ScheduleReqrd, NarcoticReqrd, " +
                " MfgDateReqrd, GenericReqrd, SecondUnitReqrd, NegativeStockReqrd, MRReqrd, TinHeading, CstHeading, AutoBatchReqrd, " +
                " AskPrintDetailReqrd, ConversionReqrd, SerialNosReqrd, DiscInRsReqrd, BatchHeading, TradeRateReqrd, JointMastersReqrd, " +
                " DirectPrintReqrd, MrpEditableReqrd, DefaultSaleType, BundleReqrd, SaleLastTranOf, ReOrderOnEnteredQtyReqrd, " +
                " TptBillingWeightWise, OtherAfterTaxCalc, TptLedgerEntryOn,  NearExpiryDays, DataFreezUpto, CashSaleLedgerCode, CaseCalcAutoReqrd, " +
                " ShortCutMenuReqrd, RoundOffLedgerCode, DiscountLedgerCode, BankFreezUpto, " +
                " ServerNameReport, MultiSeriesReqrdPurchase, PartyWiseTypeWiseRateReqrd, FreeQtyReqrdInPurchase, FreeQtyReqrdInSale, " +
                " ProductWiseDiscReqrdInPurchase, " +
                " ProductWiseDiscReqrdInSale, MrpReqrdInPurchase, MrpReqrdInSale, AdhibharWrbLedgerCode, AssessmentWrbLedgerCode, BatchNoMaxReqrd, " +
                " VoucherEntryTypeReqrd, " +
                " CashNegativeInPaymentReqrd, StockIssuePartyLedgerEffectReqrd, StockEffectInStockIssueReqrd, ReceiptOtherReqrd, SaleDetailOnRetailReqrd, " +
                " CalculationTypeReqrd, ShowLastTranInPurcOrderOf, ExciseHeading, PurcBillAutoRoundReqrd, ExciseEditableInPurcReqrd, CardSaleLedgerCode, " +
                " PaytmSaleLedgerCode, DutiesAndTaxLedgerCode " +
                " from mCtrl  Where CompId='" + SqlValue(GeneralClass.CompID) + "' and FnYrCode='" + SqlValue(GeneralClass.FnYrCode) + "' ";
            // Only row 0 of the result is used, and any further rows matching the same key pair
            // are ignored. Rows.Count is checked first because Rows[0] on an empty table would
            // throw.
            DataTable dtCtrl = GeneralClass.SelectionQuery(strSql);
            // When there is no mCtrl row the method does not return after the message. The
            // remaining tables are still queried and loaded.
            if (dtCtrl.Rows.Count > 0)
            {
                // String fields are filled with ToString(). A database NULL arrives as DBNull,
                // whose ToString() is an empty string, so these fields become "" and not null.
                GeneralClass.MultiSeries = dtCtrl.Rows[0][0].ToString();
                GeneralClass.AdditionalTax = dtCtrl.Rows[0][1].ToString();
                GeneralClass.ProductCode = dtCtrl.Rows[0][2].ToString();
                GeneralClass.SaleBillAutoRound = dtCtrl.Rows[0][3].ToString();
                // Index 4 is BackDateBillingAllow in the select list, but it is stored in the
                // field named BackDateBilling. Column and field names differ here and in several
                // later lines, so trace a value by its index or column name, not by the field
                // name.
                GeneralClass.BackDateBilling = dtCtrl.Rows[0][4].ToString();
                GeneralClass.TinCheckReqrd = dtCtrl.Rows[0][5].ToString();
                GeneralClass.DLNoCheckReqrd = dtCtrl.Rows[0][6].ToString();
                GeneralClass.MultiStoreReqrd = dtCtrl.Rows[0][7].ToString();
                GeneralClass.DivisionMktReqrd = dtCtrl.Rows[0][8].ToString();
                GeneralClass.ProdModeReqrd = dtCtrl.Rows[0][9].ToString();
                GeneralClass.ProdTypeReqrd = dtCtrl.Rows[0][10].ToString();
                GeneralClass.ScheduleReqrd = dtCtrl.Rows[0][11].ToString();
                GeneralClass.NarcoticReqrd = dtCtrl.Rows[0][12].ToString();
                GeneralClass.MfgDateReqrd = dtCtrl.Rows[0][13].ToString();
                GeneralClass.GenericReqrd = dtCtrl.Rows[0][14].ToString();
                GeneralClass.SecondUnitReqrd = dtCtrl.Rows[0][15].ToString();
                GeneralClass.NegativeStockReqrd = dtCtrl.Rows[0][16].ToString();
                // The column is MRReqrd and the field is MrReqrd. The value is taken by index 17,
                // so the spelling difference has no effect on the mapping.
                GeneralClass.MrReqrd = dtCtrl.Rows[0][17].ToString();
                GeneralClass.TinHeading = dtCtrl.Rows[0][18].ToString();
                GeneralClass.CstHeading = dtCtrl.Rows[0][19].ToString();
                GeneralClass.AutoBatchReqrd = dtCtrl.Rows[0][20].ToString();
                GeneralClass.AskPrintDetailReqrd = dtCtrl.Rows[0][21].ToString();
                GeneralClass.ConversionReqrd = dtCtrl.Rows[0][22].ToString();
                GeneralClass.SerialNosReqrd = dtCtrl.Rows[0][23].ToString();
                GeneralClass.DiscInRsReqrd = dtCtrl.Rows[0][24].ToString();
                GeneralClass.BatchHeading = dtCtrl.Rows[0][25].ToString();
                GeneralClass.TradeRateReqrd = dtCtrl.Rows[0][26].ToString();
                GeneralClass.JointMastersReqrd = dtCtrl.Rows[0][27].ToString();
                GeneralClass.DirectPrintReqrd = dtCtrl.Rows[0][28].ToString();
                GeneralClass.MrpEditableReqrd = dtCtrl.Rows[0][29].ToString();
                GeneralClass.DefaultSaleType = dtCtrl.Rows[0][30].ToString();
                GeneralClass.BundleReqrd = dtCtrl.Rows[0][31].ToString();
                GeneralClass.SaleLastTranOf = dtCtrl.Rows[0][32].ToString();
                GeneralClass.ReOrderOnEnteredQtyReqrd = dtCtrl.Rows[0][33].ToString();
                GeneralClass.TptBillingWeightWise = dtCtrl.Rows[0][34].ToString();
                GeneralClass.OtherAfterTaxCalc = dtCtrl.Rows[0][35].ToString();
                // Index 36 (TptLedgerEntryOn) is not read from mCtrl;
                // GeneralClass.TptLedgerEntryOn is set only from mCtrlTrans in the TPT block
                // below. The (int) is an unboxing cast, so it succeeds only when the column comes
                // back as a boxed Int32. A NULL or another numeric type, such as a short or
                // decimal, throws InvalidCastException and ends the whole method.
                GeneralClass.NearExpiryDays = (int)dtCtrl.Rows[0][37];
                // Convert.ToDateTime accepts a DateTime or a parsable date string. A NULL (DBNull)
                // throws InvalidCastException, which stops every later assignment, every later
                // table and the BasicHeads call.
                GeneralClass.DataFreezUpto = Convert.ToDateTime(dtCtrl.Rows[0][38]);
                GeneralClass.CashSaleLedgerCode = dtCtrl.Rows[0][39].ToString();
                GeneralClass.CaseCalcAutoReqrd = dtCtrl.Rows[0][40].ToString();
                GeneralClass.ShortCutMenuReqrd = dtCtrl.Rows[0][41].ToString();
                GeneralClass.RoundOffLedgerCode = dtCtrl.Rows[0][42].ToString();
                GeneralClass.DiscountLedgerCode = dtCtrl.Rows[0][43].ToString();
                // Uses the same conversion as DataFreezUpto at index 38, so a NULL BankFreezUpto
                // ends the method before mCtrlOther is read.
                GeneralClass.BankFreezUpto = Convert.ToDateTime(dtCtrl.Rows[0][44]);
                GeneralClass.ServerNameReport = dtCtrl.Rows[0][45].ToString();
                // Index 46 is MultiSeriesReqrdPurchase in the select list, and the field name
                // drops Reqrd.
                GeneralClass.MultiSeriesPurchase = dtCtrl.Rows[0][46].ToString();
                GeneralClass.PartyWiseTypeWiseRateReqrd = dtCtrl.Rows[0][47].ToString();
                GeneralClass.FreeQtyReqrdInPurchase = dtCtrl.Rows[0][48].ToString();
                GeneralClass.FreeQtyReqrdInSale = dtCtrl.Rows[0][49].ToString();
                GeneralClass.ProductWiseDiscReqrdInPurchase = dtCtrl.Rows[0][50].ToString();
                GeneralClass.ProductWiseDiscReqrdInSale = dtCtrl.Rows[0][51].ToString();
                GeneralClass.MrpReqrdInPurchase = dtCtrl.Rows[0][52].ToString();
                GeneralClass.MrpReqrdInSale = dtCtrl.Rows[0][53].ToString();
                GeneralClass.AdhibharWrbLedgerCode = dtCtrl.Rows[0][54].ToString();
                GeneralClass.AssessmentWrbLedgerCode = dtCtrl.Rows[0][55].ToString();
                GeneralClass.BatchNoMaxReqrd = dtCtrl.Rows[0][56].ToString();
                GeneralClass.VoucherEntryTypeReqrd = dtCtrl.Rows[0][57].ToString();

                // The indices still follow the select list one for one. For example,
                // CashNegativeInPaymentReqrd is the 59th name and is therefore index 58.
                GeneralClass.CashNegativeInPaymentReqrd = dtCtrl.Rows[0][58].ToString();
                GeneralClass.StockIssuePartyLedgerEffectReqrd = dtCtrl.Rows[0][59].ToString();
                GeneralClass.StockEffectInStockIssueReqrd = dtCtrl.Rows[0][60].ToString();
                GeneralClass.ReceiptOtherReqrd = dtCtrl.Rows[0][61].ToString();
                GeneralClass.SaleDetailOnRetailReqrd = dtCtrl.Rows[0][62].ToString();
                GeneralClass.CalculationTypeReqrd = dtCtrl.Rows[0][63].ToString();
                GeneralClass.ShowLastTranInPurcOrderOf = dtCtrl.Rows[0][64].ToString();
                GeneralClass.ExciseHeading = dtCtrl.Rows[0][65].ToString();
                GeneralClass.PurcBillAutoRoundReqrd = dtCtrl.Rows[0][66].ToString();
                GeneralClass.ExciseEditableInPurcReqrd = dtCtrl.Rows[0][67].ToString();
                // The last three columns are read by name, so their lookup does not depend on
                // position, while everything before them still does. DutiesAndTaxLedgerCode is
                // stored in a field spelled DutiesAndTaxLdgCode.
                GeneralClass.CardSaleLedgerCode = dtCtrl.Rows[0]["CardSaleLedgerCode"].ToString();
                GeneralClass.PaytmSaleLedgerCode = dtCtrl.Rows[0]["PaytmSaleLedgerCode"].ToString();
                GeneralClass.DutiesAndTaxLdgCode = dtCtrl.Rows[0]["DutiesAndTaxLedgerCode"].ToString();
            }
            else
            {
                // MessageBox.Show blocks until the user dismisses it, so CtrlSetting must run on a
                // thread that can show UI.
                MessageBox.Show("Error in Settings", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // mCtrlOther is read by column name, so the order of this list does not affect the
            // assignments. Several names differ between column and field: TaxSystem goes to
            // CompTaxType, SmsSenderID to SmsSenderId, SmsMsgStart and SmsMsgEnd to
            // SmsMessageStart and SmsMessageEnd, and TptSmsToBrokerAfterBookingReqrd to
            // SmsToBrokerAfterBookingReqrd.
            strSql =
                " Select SmsWebsite, SmsUsrID, SmsUsrPwd, SMSafterReceiptReqrd, SMSafterReceiptReqrd, " +
                " IncentiveOnSaleInvoiceReqrd, InSaleProdDetNotReqrd,  DefaultProductSearchModeInSale, ServiceDueDateOnSaleReqrd, TaxSystem, " +
                " TaxPattern, ProductCodeHeading, CashDiscPerOnSaleReqrd, OtherDiscPerOnSaleReqrd,  SaleReportFileNameWHS, SaleReportFileNameRetail, " +
                " DecimalInRateReqrd, InStockIssueMultipleEntryOfSingleBatchReqrd, DefaultSaleQty,  Disc2InPerSaleReqrd, Disc3InPerSaleReqrd, " +
                " AskForPrintAfterSaleSaveReqrd, AskReminderOnSoftwareOpeningReqrd, NoOfPagesPrintSaleCounterOnBillingPrinter, " +
                " SaleProductDetailsInPartyLedgerReqrd, SmsSenderID, SmsMsgStart, SmsMsgEnd, SmsToPendingDeliveryReqrd, AskForBackupOnClosingReqrd, " +
                " Rate2InSaleReqrd,  SaleProductRemarkHeading, DefaultSaleTypeInStockIssue, RetailSaleMrpConversionInRateReqrd, AutoRoundInQuotaionReqrd, " +
                " DefaultStockValuationReqrd,  IncentiveOnSaleProductWiseReqrd, SmsAfterBillingReqrd, EmailIdSender, EmailPassword, EmailSmtpHost, " +
                " EmailSmtpPortNo, InPurchaseProductRemark2Reqrd,  AskForAutoPurchaseInMultiBranchReqrd, AskForPrintAfterPurchaseSaveReqrd, DecimalInQtyReqrd, " +
                " DecimalInDiscPerReqrd, VatAndGstBothInSaleReqrd,  BackDateAccountVoucherEntryAllowed, TaxShouldbeAddInProductCost, " +
                " PurchaseDealDiscShowInSaleReqrd, SkipCustomerDetailsInSaleReqrd,  ShowMessageForConfirmInSaleReqrd, AskDeleteReasonInSaleReqrd, " +
                " CostMarginShowInSaleRateReqrd, AskForPrintAfterVoucherSaveReqrd,  ProductSearchingStyle2Reqrd, AddTaxInSaleRateInGrossProfReqrd, TptSmsToBrokerAfterBookingReqrd, SMSafterPaymentReqrd " +
                " from mCtrlOther Where CompId='" + SqlValue(GeneralClass.CompID) + "' and FnYrCode='" + SqlValue(GeneralClass.FnYrCode) + "' ";
            DataTable dtCtrlOther = GeneralClass.SelectionQuery(strSql);
            if (dtCtrlOther.Rows.Count > 0)
            {
                // The SMS values are passed through CryptorEngine.Decrypt, with true as the second
                // argument, before they reach GeneralClass. The column text is handed over as is,
                // which is an empty string for NULL. These decryptions are not inside a try, so an
                // exception from Decrypt here propagates out of CtrlSetting.
                GeneralClass.SmsWebsite = CryptorEngine.Decrypt(dtCtrlOther.Rows[0]["SmsWebsite"].ToString(), true);
                GeneralClass.SmsUsrID = CryptorEngine.Decrypt(dtCtrlOther.Rows[0]["SmsUsrID"].ToString(), true);
                GeneralClass.SmsUsrPwd = CryptorEngine.Decrypt(dtCtrlOther.Rows[0]["SmsUsrPwd"].ToString(), true);
                GeneralClass.SMSafterReceiptReqrd = dtCtrlOther.Rows[0]["SMSafterReceiptReqrd"].ToString();
                GeneralClass.IncentiveOnSaleInvoiceReqrd = dtCtrlOther.Rows[0]["IncentiveOnSaleInvoiceReqrd"].ToString();
                GeneralClass.InSaleProdDetNotReqrd = dtCtrlOther.Rows[0]["InSaleProdDetNotReqrd"].ToString();
                GeneralClass.DefaultProductSearchModeInSale = dtCtrlOther.Rows[0]["DefaultProductSearchModeInSale"].ToString();
                GeneralClass.ServiceDueDateOnSaleReqrd = dtCtrlOther.Rows[0]["ServiceDueDateOnSaleReqrd"].ToString();
                // The TaxSystem column is stored in GeneralClass.CompTaxType, not in a field named
                // TaxSystem.
                GeneralClass.CompTaxType = dtCtrlOther.Rows[0]["TaxSystem"].ToString();
                GeneralClass.TaxPattern = dtCtrlOther.Rows[0]["TaxPattern"].ToString();
                GeneralClass.ProductCodeHeading = dtCtrlOther.Rows[0]["ProductCodeHeading"].ToString();
                GeneralClass.CashDiscPerOnSaleReqrd = dtCtrlOther.Rows[0]["CashDiscPerOnSaleReqrd"].ToString();
                GeneralClass.OtherDiscPerOnSaleReqrd = dtCtrlOther.Rows[0]["OtherDiscPerOnSaleReqrd"].ToString();
                GeneralClass.SaleReportFileNameWHS = dtCtrlOther.Rows[0]["SaleReportFileNameWHS"].ToString();
                GeneralClass.SaleReportFileNameRetail = dtCtrlOther.Rows[0]["SaleReportFileNameRetail"].ToString();
                // Convert.ToInt32 takes a numeric value or a numeric string, so a stored 2 gives
                // 2. A NULL throws InvalidCastException and stops the remaining loads.
                GeneralClass.DecimalInRateReqrd = Convert.ToInt32(dtCtrlOther.Rows[0]["DecimalInRateReqrd"]);
                GeneralClass.InStockIssueMultipleEntryOfSingleBatchReqrd = dtCtrlOther.Rows[0]["InStockIssueMultipleEntryOfSingleBatchReqrd"].ToString();
                // DefaultSaleQty goes through Convert.ToDecimal, so a stored 1 becomes 1m. A NULL
                // throws.
                GeneralClass.DefaultSaleQty = Convert.ToDecimal(dtCtrlOther.Rows[0]["DefaultSaleQty"]);
                GeneralClass.Disc2InPerSaleReqrd = dtCtrlOther.Rows[0]["Disc2InPerSaleReqrd"].ToString();
                GeneralClass.Disc3InPerSaleReqrd = dtCtrlOther.Rows[0]["Disc3InPerSaleReqrd"].ToString();
                GeneralClass.AskForPrintAfterSaleSaveReqrd = dtCtrlOther.Rows[0]["AskForPrintAfterSaleSaveReqrd"].ToString();
                GeneralClass.AskReminderOnSoftwareOpeningReqrd = dtCtrlOther.Rows[0]["AskReminderOnSoftwareOpeningReqrd"].ToString();
                // Convert.ToInt16 narrows the value to a short. A stored 2 gives 2, but a value
                // above 32767 throws OverflowException.
                GeneralClass.NoOfPagesPrintSaleCounterOnBillingPrinter = Convert.ToInt16(dtCtrlOther.Rows[0]["NoOfPagesPrintSaleCounterOnBillingPrinter"]);
                GeneralClass.SaleProductDetailsInPartyLedgerReqrd = dtCtrlOther.Rows[0]["SaleProductDetailsInPartyLedgerReqrd"].ToString();
                // The sender ID and the message start and end texts are decrypted the same way as
                // the SMS credentials at the top of this block, again outside any try.
                GeneralClass.SmsSenderId = CryptorEngine.Decrypt(dtCtrlOther.Rows[0]["SmsSenderID"].ToString(), true);
                GeneralClass.SmsMessageStart = CryptorEngine.Decrypt(dtCtrlOther.Rows[0]["SmsMsgStart"].ToString(), true);
                GeneralClass.SmsMessageEnd = CryptorEngine.Decrypt(dtCtrlOther.Rows[0]["SmsMsgEnd"].ToString(), true);
                GeneralClass.SmsToPendingDeliveryReqrd = dtCtrlOther.Rows[0]["SmsToPendingDeliveryReqrd"].ToString();
                GeneralClass.AskForBackupOnClosingReqrd = dtCtrlOther.Rows[0]["AskForBackupOnClosingReqrd"].ToString();
                GeneralClass.Rate2InSaleReqrd = dtCtrlOther.Rows[0]["Rate2InSaleReqrd"].ToString();
                GeneralClass.SaleProductRemarkHeading = dtCtrlOther.Rows[0]["SaleProductRemarkHeading"].ToString();
                GeneralClass.DefaultSaleTypeInStockIssue = dtCtrlOther.Rows[0]["DefaultSaleTypeInStockIssue"].ToString();
                GeneralClass.RetailSaleMrpConversionInRateReqrd = dtCtrlOther.Rows[0]["RetailSaleMrpConversionInRateReqrd"].ToString();
                GeneralClass.AutoRoundInQuotaionReqrd = dtCtrlOther.Rows[0]["AutoRoundInQuotaionReqrd"].ToString();
                GeneralClass.DefaultStockValuationReqrd = dtCtrlOther.Rows[0]["DefaultStockValuationReqrd"].ToString();
                GeneralClass.IncentiveOnSaleProductWiseReqrd = dtCtrlOther.Rows[0]["IncentiveOnSaleProductWiseReqrd"].ToString();
                GeneralClass.SmsAfterBillingReqrd = dtCtrlOther.Rows[0]["SmsAfterBillingReqrd"].ToString();
                // The four e-mail values are decrypted inside a try whose catch discards any
                // exception. If one Decrypt throws, that field and the ones after it in the try
                // keep their previous values. For example, a failure on EmailSmtpHost leaves
                // EmailSmtpHost and EmailSmtpPortNo unchanged, while EmailIdSender and
                // EmailPassword have already been updated.
                try
                {
                    GeneralClass.EmailIdSender = CryptorEngine.Decrypt(dtCtrlOther.Rows[0]["EmailIdSender"].ToString(), true);
                    GeneralClass.EmailPassword = CryptorEngine.Decrypt(dtCtrlOther.Rows[0]["EmailPassword"].ToString(), true);
                    GeneralClass.EmailSmtpHost = CryptorEngine.Decrypt(dtCtrlOther.Rows[0]["EmailSmtpHost"].ToString(), true);
                    GeneralClass.EmailSmtpPortNo = CryptorEngine.Decrypt(dtCtrlOther.Rows[0]["EmailSmtpPortNo"].ToString(), true);
                }
                catch (Exception)
                {

                }
                // Execution continues here whatever happened in the e-mail block, so these fields
                // are still loaded when e-mail decryption fails.
                GeneralClass.InPurchaseProductRemark2Reqrd = dtCtrlOther.Rows[0]["InPurchaseProductRemark2Reqrd"].ToString();
                GeneralClass.AskForAutoPurchaseInMultiBranchReqrd = dtCtrlOther.Rows[0]["AskForAutoPurchaseInMultiBranchReqrd"].ToString();
                // From here on most flags use Convert.ToBoolean. A bit column gives true or false,
                // a number is true when non-zero, and a string must read True or False in any
                // case. A NULL or any other text throws and ends the method.
                GeneralClass.AskForPrintAfterPurchaseSaveReqrd = Convert.ToBoolean(dtCtrlOther.Rows[0]["AskForPrintAfterPurchaseSaveReqrd"]);
                GeneralClass.DecimalInQtyReqrd = Convert.ToInt32(dtCtrlOther.Rows[0]["DecimalInQtyReqrd"]);
                GeneralClass.DecimalInDiscPerReqrd = Convert.ToInt32(dtCtrlOther.Rows[0]["DecimalInDiscPerReqrd"]);
                GeneralClass.VatAndGstBothInSaleReqrd = Convert.ToBoolean(dtCtrlOther.Rows[0]["VatAndGstBothInSaleReqrd"]);
                GeneralClass.BackDateAccountVoucherEntryAllowed = Convert.ToBoolean(dtCtrlOther.Rows[0]["BackDateAccountVoucherEntryAllowed"]);
                GeneralClass.TaxShouldbeAddInProductCost = Convert.ToBoolean(dtCtrlOther.Rows[0]["TaxShouldbeAddInProductCost"]);
                GeneralClass.PurchaseDealDiscShowInSaleReqrd = Convert.ToBoolean(dtCtrlOther.Rows[0]["PurchaseDealDiscShowInSaleReqrd"]);
                GeneralClass.SkipCustomerDetailsInSaleReqrd = Convert.ToBoolean(dtCtrlOther.Rows[0]["SkipCustomerDetailsInSaleReqrd"]);
                GeneralClass.ShowMessageForConfirmInSaleReqrd = Convert.ToBoolean(dtCtrlOther.Rows[0]["ShowMessageForConfirmInSaleReqrd"]);
                GeneralClass.AskDeleteReasonInSaleReqrd = Convert.ToBoolean(dtCtrlOther.Rows[0]["AskDeleteReasonInSaleReqrd"]);
                GeneralClass.CostMarginShowInSaleRateReqrd = Convert.ToBoolean(dtCtrlOther.Rows[0]["CostMarginShowInSaleRateReqrd"]);
                GeneralClass.AskForPrintAfterVoucherSaveReqrd = Convert.ToBoolean(dtCtrlOther.Rows[0]["AskForPrintAfterVoucherSaveReqrd"]);
                GeneralClass.ProductSearchingStyle2Reqrd = Convert.ToBoolean(dtCtrlOther.Rows[0]["ProductSearchingStyle2Reqrd"]);
                GeneralClass.AddTaxInSaleRateInGrossProfReqrd = Convert.ToBoolean(dtCtrlOther.Rows[0]["AddTaxInSaleRateInGrossProfReqrd"]);
                // The column TptSmsToBrokerAfterBookingReqrd is stored without its Tpt prefix.
                // Unlike the fields in the TPT block below, it is loaded for every company type.
                GeneralClass.SmsToBrokerAfterBookingReqrd = Convert.ToBoolean(dtCtrlOther.Rows[0]["TptSmsToBrokerAfterBookingReqrd"]);
                GeneralClass.SMSafterPaymentReqrd = Convert.ToBoolean(dtCtrlOther.Rows[0]["SMSafterPaymentReqrd"]);
            }

            // mCtrlTrans is read only when CompType equals "TPT" exactly. The == comparison is
            // ordinal and case-sensitive, so "tpt" skips this block. CompType must already be set
            // before CtrlSetting runs. For any other company, the fields from this table,
            // including TptLedgerEntryOn, keep whatever values they had.
            if (GeneralClass.CompType == "TPT")
            {
                // As with mCtrl, the first seventeen columns here are read by position, from
                // TptLedgerEntryOn at 0 to TptRatesForVehicleInDocBookReqrd at 16, and the rest by
                // name. The order of those seventeen names must stay as it is.
                strSql =
                    " Select TptLedgerEntryOn, MamulNoEffectLedger, TptVasuliReqrd, VehLedgerEffectAfterPODReqrd, BookingRegisterSql, SelfVehBookingReqrd, " +
                    " BookingRegisterSqlOrderBy, MamulLedgerCode, LedgerMaintainOf, GRChargesDefault, MamulLedgerCodeRecd, AdvanceFromBookingDirectPostingReqrd, " +
                    " TptGrChargesShowExtraInBillReqrd, TptLoaderMachineBillingReqrd, TptBillingGrAmtPer, TptSupplementryGrAmtPer, " +
                    " TptRatesForVehicleInDocBookReqrd, TptDefaultPayMode, TptDefaultBillingOn, TptDefaultFromStn, BookingNoInLrEntryReqrd, " +
                    " VehicleLedgerShowReqrd, TptOtherGrEntryReqrd, UnloadingInExtraAtBillingForBrokersReqrd, TptManualBillingReqrd, " +
                    " BrokerWiseReceiveChallanReqrdTpt, InVasuliModeInvoiceNotReqrd, DecimalInWeightTptReqrd, TptVasuliPurchaseLedgerCode, " +
                    " TptAdvanceRecevingInGrEntryReqrd, TptToStationReqrd, TptGrDetailsInBookingReqrd, TptSelfVehicleEntryOn, TptBillingAfterAdvanceDeductionReqrd, " +
                    " TptBillExtraHeading, TptBillGrChargesHeading, TptBillDoorDelvHeading, TptBillOtherHeading, TptBillOther2Heading, TptSingleInvForBothBooking, " +
                    " TptAdvanceShouldNotBeEffectInAccSelfVehReqrd, TptFreightLedgerPurchase, TptChallanForSelfVehicleBookingReqrd, " +
                    " TptRateDetailsInChallanForVehicleReqrd, TptFeulLedgerForChallan " +
                    " from mCtrlTrans Where CompId='" + SqlValue(GeneralClass.CompID) + "' and FnYrCode='" + SqlValue(GeneralClass.FnYrCode) + "' ";
                DataTable dtCtrltp = GeneralClass.SelectionQuery(strSql);
                if (dtCtrltp.Rows.Count > 0)
                {
                    GeneralClass.TptLedgerEntryOn = dtCtrltp.Rows[0][0].ToString();
                    // Index 1, MamulNoEffectLedger, goes to MamulShouldNotEffectInLedger. Index 7,
                    // MamulLedgerCode, goes to MamulLedgerCodePaid, while index 10,
                    // MamulLedgerCodeRecd, goes to MamulLedgerCodeRecd.
                    GeneralClass.MamulShouldNotEffectInLedger = dtCtrltp.Rows[0][1].ToString();
                    GeneralClass.TptVasuliReqrd = dtCtrltp.Rows[0][2].ToString();
                    GeneralClass.VehLedgerEffectAfterPODReqrd = dtCtrltp.Rows[0][3].ToString();
                    // BookingRegisterSql, and its OrderBy text at index 6, are stored as plain
                    // strings; this method neither inspects nor runs them.
                    GeneralClass.BookingRegisterSql = dtCtrltp.Rows[0][4].ToString();
                    GeneralClass.SelfVehBookingReqrd = dtCtrltp.Rows[0][5].ToString();

                    GeneralClass.BookingRegisterSqlOrderBy = dtCtrltp.Rows[0][6].ToString();
                    GeneralClass.MamulLedgerCodePaid = dtCtrltp.Rows[0][7].ToString();
                    GeneralClass.LedgerMaintainOf = dtCtrltp.Rows[0][8].ToString();
                    // GRChargesDefault at index 9 is the only number in the positional part of
                    // this table. Convert.ToDecimal turns a stored 50 into 50m and throws on NULL.
                    GeneralClass.GRChargesDefault = Convert.ToDecimal(dtCtrltp.Rows[0][9]);
                    GeneralClass.MamulLedgerCodeRecd = dtCtrltp.Rows[0][10].ToString();
                    GeneralClass.AdvanceFromBookingDirectPostingReqrd = dtCtrltp.Rows[0][11].ToString();

                    GeneralClass.TptGrChargesShowExtraInBillReqrd = dtCtrltp.Rows[0][12].ToString();
                    GeneralClass.TptLoaderMachineBillingReqrd = dtCtrltp.Rows[0][13].ToString();
                    // TptBillingGrAmtPer and TptSupplementryGrAmtPer are kept as strings and are
                    // not converted to numbers here.
                    GeneralClass.TptBillingGrAmtPer = dtCtrltp.Rows[0][14].ToString();
                    GeneralClass.TptSupplementryGrAmtPer = dtCtrltp.Rows[0][15].ToString();
                    GeneralClass.TptRatesForVehicleInDocBookReqrd = dtCtrltp.Rows[0][16].ToString();

                    // From TptDefaultPayMode onward, the columns are looked up by name, so their
                    // place in the select list does not matter.
                    GeneralClass.TptDefaultPayMode = dtCtrltp.Rows[0]["TptDefaultPayMode"].ToString();
                    GeneralClass.TptDefaultBillingOn = dtCtrltp.Rows[0]["TptDefaultBillingOn"].ToString();
                    GeneralClass.TptDefaultFromStn = dtCtrltp.Rows[0]["TptDefaultFromStn"].ToString();
                    GeneralClass.BookingNoInLrEntryReqrd = dtCtrltp.Rows[0]["BookingNoInLrEntryReqrd"].ToString();
                    GeneralClass.VehicleLedgerShowReqrd = dtCtrltp.Rows[0]["VehicleLedgerShowReqrd"].ToString();
                    GeneralClass.TptOtherGrEntryReqrd = dtCtrltp.Rows[0]["TptOtherGrEntryReqrd"].ToString();
                    GeneralClass.UnloadingInExtraAtBillingForBrokersReqrd = dtCtrltp.Rows[0]["UnloadingInExtraAtBillingForBrokersReqrd"].ToString();
                    GeneralClass.TptManualBillingReqrd = dtCtrltp.Rows[0]["TptManualBillingReqrd"].ToString();
                    GeneralClass.BrokerWiseReceiveChallanReqrdTpt = Convert.ToBoolean(dtCtrltp.Rows[0]["BrokerWiseReceiveChallanReqrdTpt"]);
                    GeneralClass.InVasuliModeInvoiceNotReqrd = Convert.ToBoolean(dtCtrltp.Rows[0]["InVasuliModeInvoiceNotReqrd"]);
                    // DecimalInWeightTptReqrd is the only integer in this table, converted with
                    // Convert.ToInt32. It throws on NULL like the bool flags around it.
                    GeneralClass.DecimalInWeightTptReqrd = Convert.ToInt32(dtCtrltp.Rows[0]["DecimalInWeightTptReqrd"]);
                    GeneralClass.TptVasuliPurchaseLedgerCode = dtCtrltp.Rows[0]["TptVasuliPurchaseLedgerCode"].ToString();
                    GeneralClass.TptAdvanceRecevingInGrEntryReqrd = Convert.ToBoolean(dtCtrltp.Rows[0]["TptAdvanceRecevingInGrEntryReqrd"]);

                    GeneralClass.TptToStationReqrd = Convert.ToBoolean(dtCtrltp.Rows[0]["TptToStationReqrd"]);
                    GeneralClass.TptGrDetailsInBookingReqrd = Convert.ToBoolean(dtCtrltp.Rows[0]["TptGrDetailsInBookingReqrd"]);
                    GeneralClass.TptSelfVehicleEntryOn = dtCtrltp.Rows[0]["TptSelfVehicleEntryOn"].ToString();
                    GeneralClass.TptBillingAfterAdvanceDeductionReqrd = Convert.ToBoolean(dtCtrltp.Rows[0]["TptBillingAfterAdvanceDeductionReqrd"]);
                    GeneralClass.TptBillExtraHeading = dtCtrltp.Rows[0]["TptBillExtraHeading"].ToString();
                    GeneralClass.TptBillGrChargesHeading = dtCtrltp.Rows[0]["TptBillGrChargesHeading"].ToString();
                    GeneralClass.TptBillDoorDelvHeading = dtCtrltp.Rows[0]["TptBillDoorDelvHeading"].ToString();
                    GeneralClass.TptBillOtherHeading = dtCtrltp.Rows[0]["TptBillOtherHeading"].ToString();
                    GeneralClass.TptBillOther2Heading = dtCtrltp.Rows[0]["TptBillOther2Heading"].ToString();
                    // The column TptSingleInvForBothBooking is stored in
                    // TptSingleInvoiceForBothBookingReqrd.
                    GeneralClass.TptSingleInvoiceForBothBookingReqrd = Convert.ToBoolean(dtCtrltp.Rows[0]["TptSingleInvForBothBooking"]);
                    GeneralClass.TptAdvanceShouldNotBeEffectInAccSelfVehReqrd = Convert.ToBoolean(dtCtrltp.Rows[0]["TptAdvanceShouldNotBeEffectInAccSelfVehReqrd"]);
                    GeneralClass.TptFreightLedgerPurchase = dtCtrltp.Rows[0]["TptFreightLedgerPurchase"].ToString();
                    GeneralClass.TptChallanForSelfVehicleBookingReqrd = Convert.ToBoolean(dtCtrltp.Rows[0]["TptChallanForSelfVehicleBookingReqrd"]);
                    GeneralClass.TptRateDetailsInChallanForVehicleReqrd = Convert.ToBoolean(dtCtrltp.Rows[0]["TptRateDetailsInChallanForVehicleReqrd"]);
                    // TptFeulLedgerForChallan is stored in TptFeulLedgerCodeForChallan. This is
                    // the last field taken from mCtrlTrans.
                    GeneralClass.TptFeulLedgerCodeForChallan = dtCtrltp.Rows[0]["TptFeulLedgerForChallan"].ToString();
                }
            }

            // mCtrlOther2 is read for every company type, and entirely by column name. Several
            // fields carry longer names than their columns: AllProductsShowInRetAgIss goes to
            // AllProductsShouldShowInMaterialReturnAgIssueReqrd, and PartyWiseRateMasAutoUpOnSale
            // goes to PartyWiseRateMasterAutoUpdateOnSaleReqrd. Find a field's source by the
            // column name inside the brackets.
            strSql =
                    " Select AllProductsShowInRetAgIss, MultiSeriesInPurOrder, TokenPrintAfterCounterInvoiceReqrd, PartyWiseRateMasAutoUpOnSale, QtyXDaysXRateReqrd, " +
                    " InAndOutTimeInSaleReqrd, SerialNosImportFromExcelReqrd, SaleInvoicePrintingOnThermalPrinterReqrd, GstNoValidationReqrd, " +
                    " BankEntiesEditableAfterReconcReqrd, Remarks1HeadingInSale, Remarks2HeadingInSale, Remarks3HeadingInSale, Remarks4HeadingInSale, " +
                    " Remarks5HeadingInSale, Remarks6HeadingInSale, Remarks7HeadingInSale, SearchByBarcodeInSaleOnSerialNo, HsnTaxWiseDetailReqrd, " +
                    " ProdutShelfLifeInMnthOrDay, CashBankLedgerInJournalVoucherReqrd, DefaultStockValuationRateOn, DefaultLedgerBalancingMethod, " +
                    " QuotationSaleReportFileName, BundleManualModeReqrd, CombinedStocksForSale, AutoAdjustmentInAccountForOldBalance, " +
                    " ProductModeAsSubDivision, CompanyMfgReqrd, PartyLedgerEffectReqInSaleChallan, DuplicateChequeNosInVouchers, DefaultStoreCodeForReplacement, " +
                    " SezSupply, SaleReportFileNameChallan, ProductRemarks1HeadingInSale, ProductRemarks2HeadingInSale, ProductRemarks3HeadingInSale, " +
                    " ProductRemarks4HeadingInSale, ProductRemarks3InSaleReqrd, ProductRemarks4InSaleReqrd, ProductRemovedHistoryOfSaleReqrd, " +
                    " StateInLedgMasFromMainCompReqrd, IncentiveStaffWiseInSaleReqrd, MultipleSaleOfSingleBatch, ProductConversionMfg, " +
                    " SaleRateEditableAtBilling, MarginShowAtBilling, MarginShowAtPurchase, ManualStockValueReqrd, OpeningStockValuation, ClosingStockValuation " +
                    " from mCtrlOther2  Where CompId='" + SqlValue(GeneralClass.CompID) + "' and FnYrCode='" + SqlValue(GeneralClass.FnYrCode) + "' ";

            DataTable dtCtrlOther2 = GeneralClass.SelectionQuery(strSql);
            if (dtCtrlOther2.Rows.Count > 0)
            {
                // Most values in this table are flags converted with Convert.ToBoolean, mixed with
                // heading texts kept as strings. A NULL in any flag column throws and prevents the
                // mCtrlTrans2, mCtrlTrans3 and mCtrlOther3 loads and the BasicHeads call.
                GeneralClass.AllProductsShouldShowInMaterialReturnAgIssueReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["AllProductsShowInRetAgIss"]);
                GeneralClass.MultiSeriesInPurOrderReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["MultiSeriesInPurOrder"]);
                GeneralClass.TokenPrintAfterCounterInvoiceReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["TokenPrintAfterCounterInvoiceReqrd"]);
                GeneralClass.PartyWiseRateMasterAutoUpdateOnSaleReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["PartyWiseRateMasAutoUpOnSale"]);
                GeneralClass.QtyXDaysXRateReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["QtyXDaysXRateReqrd"]);
                GeneralClass.InAndOutTimeInSaleReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["InAndOutTimeInSaleReqrd"]);
                GeneralClass.SerialNosImportFromExcelReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["SerialNosImportFromExcelReqrd"]);
                GeneralClass.SaleInvoicePrintingOnThermalPrinterReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["SaleInvoicePrintingOnThermalPrinterReqrd"]);
                GeneralClass.GstNoValidationReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["GstNoValidationReqrd"]);
                GeneralClass.BankEntiesEditableAfterReconcReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["BankEntiesEditableAfterReconcReqrd"]);
                GeneralClass.Remarks1HeadingInSale = dtCtrlOther2.Rows[0]["Remarks1HeadingInSale"].ToString();
                GeneralClass.Remarks2HeadingInSale = dtCtrlOther2.Rows[0]["Remarks2HeadingInSale"].ToString();
                GeneralClass.Remarks3HeadingInSale = dtCtrlOther2.Rows[0]["Remarks3HeadingInSale"].ToString();
                GeneralClass.Remarks4HeadingInSale = dtCtrlOther2.Rows[0]["Remarks4HeadingInSale"].ToString();
                GeneralClass.Remarks5HeadingInSale = dtCtrlOther2.Rows[0]["Remarks5HeadingInSale"].ToString();
                GeneralClass.Remarks6HeadingInSale = dtCtrlOther2.Rows[0]["Remarks6HeadingInSale"].ToString();
                GeneralClass.Remarks7HeadingInSale = dtCtrlOther2.Rows[0]["Remarks7HeadingInSale"].ToString();
                GeneralClass.SearchByBarcodeInSaleOnSerialNoReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["SearchByBarcodeInSaleOnSerialNo"]);
                GeneralClass.HsnTaxWiseDetailReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["HsnTaxWiseDetailReqrd"]);
                // The column ProdutShelfLifeInMnthOrDay, spelled that way in the query, is stored
                // in ProductShelfLifeInMnthOrDay as text.
                GeneralClass.ProductShelfLifeInMnthOrDay = dtCtrlOther2.Rows[0]["ProdutShelfLifeInMnthOrDay"].ToString();
                GeneralClass.CashBankLedgerInJournalVoucherReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["CashBankLedgerInJournalVoucherReqrd"]);
                GeneralClass.DefaultStockValuationRateOn = dtCtrlOther2.Rows[0]["DefaultStockValuationRateOn"].ToString();
                GeneralClass.DefaultLedgerBalancingMethod = dtCtrlOther2.Rows[0]["DefaultLedgerBalancingMethod"].ToString();
                GeneralClass.QuotationSaleReportFileName = dtCtrlOther2.Rows[0]["QuotationSaleReportFileName"].ToString();
                GeneralClass.BundleManualModeReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["BundleManualModeReqrd"]);
                GeneralClass.CombinedStocksForSale = Convert.ToBoolean(dtCtrlOther2.Rows[0]["CombinedStocksForSale"]);
                GeneralClass.AutoAdjustmentInAccountForOldBalance = Convert.ToBoolean(dtCtrlOther2.Rows[0]["AutoAdjustmentInAccountForOldBalance"]);
                GeneralClass.ProductModeAsSubDivision = Convert.ToBoolean(dtCtrlOther2.Rows[0]["ProductModeAsSubDivision"]);
                GeneralClass.CompanyMfgReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["CompanyMfgReqrd"]);
                GeneralClass.PartyLedgerEffectReqInSaleChallan = Convert.ToBoolean(dtCtrlOther2.Rows[0]["PartyLedgerEffectReqInSaleChallan"]);
                GeneralClass.DuplicateChequeNosInVouchers = Convert.ToBoolean(dtCtrlOther2.Rows[0]["DuplicateChequeNosInVouchers"]);
                GeneralClass.DefaultStoreCodeForReplacement = dtCtrlOther2.Rows[0]["DefaultStoreCodeForReplacement"].ToString();
                // The SezSupply column goes to SezSupplyReqrd.
                GeneralClass.SezSupplyReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["SezSupply"]);
                GeneralClass.SaleReportFileNameChallan = dtCtrlOther2.Rows[0]["SaleReportFileNameChallan"].ToString();
                GeneralClass.ProductRemarks1HeadingInSale = dtCtrlOther2.Rows[0]["ProductRemarks1HeadingInSale"].ToString();
                GeneralClass.ProductRemarks2HeadingInSale = dtCtrlOther2.Rows[0]["ProductRemarks2HeadingInSale"].ToString();
                GeneralClass.ProductRemarks3HeadingInSale = dtCtrlOther2.Rows[0]["ProductRemarks3HeadingInSale"].ToString();
                GeneralClass.ProductRemarks4HeadingInSale = dtCtrlOther2.Rows[0]["ProductRemarks4HeadingInSale"].ToString();
                GeneralClass.ProductRemarks3InSaleReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["ProductRemarks3InSaleReqrd"]);
                GeneralClass.ProductRemarks4InSaleReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["ProductRemarks4InSaleReqrd"]);
                GeneralClass.ProductRemovedHistoryOfSaleReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["ProductRemovedHistoryOfSaleReqrd"]);
                GeneralClass.StateInLedgMasFromMainCompReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["StateInLedgMasFromMainCompReqrd"]);
                GeneralClass.IncentiveStaffWiseInSaleReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["IncentiveStaffWiseInSaleReqrd"]);
                GeneralClass.MultipleSaleOfSingleBatch = Convert.ToBoolean(dtCtrlOther2.Rows[0]["MultipleSaleOfSingleBatch"]);
                GeneralClass.ProductConversionMfg = Convert.ToBoolean(dtCtrlOther2.Rows[0]["ProductConversionMfg"]);
                GeneralClass.SaleRateEditableAtBilling = Convert.ToBoolean(dtCtrlOther2.Rows[0]["SaleRateEditableAtBilling"]);
                GeneralClass.MarginShowAtBilling = Convert.ToBoolean(dtCtrlOther2.Rows[0]["MarginShowAtBilling"]);
                GeneralClass.MarginShowAtPurchase = Convert.ToBoolean(dtCtrlOther2.Rows[0]["MarginShowAtPurchase"]);
                GeneralClass.ManualStockValueReqrd = Convert.ToBoolean(dtCtrlOther2.Rows[0]["ManualStockValueReqrd"]);
                // The opening and closing stock valuations are the two decimals in this table.
                // Convert.ToDecimal turns a stored 1250.50 into 1250.50m and throws on NULL.
                GeneralClass.OpeningStockValuation = Convert.ToDecimal(dtCtrlOther2.Rows[0]["OpeningStockValuation"]);
                GeneralClass.ClosingStockValuation = Convert.ToDecimal(dtCtrlOther2.Rows[0]["ClosingStockValuation"]);
            }

            // mCtrlTrans2 is queried for every company type, not only when CompType is "TPT", even
            // though its fields carry the Tpt prefix. All its columns are read by name. The WHERE
            // clause spans two lines, and the closing quote after FnYrCode comes from the final
            // literal.
            strSql =
                " Select CommHeadingVehBook, ClaimHeadingVehBook, PayModeShowInBookingReqrd, GstPaidByShowInBookingReqrd, PendingGrAutoFilledInChallanReqrd, " +
                " GrNoEditableInBookingReqrd, AllPartyShowInBillingByDefaultReqrd, BookingFreightOwnSalesAcgCode, PurchaseBillsFromBrokersReqrd, " +
                " ExpLedgerForOwnVehAllExp, DeductionOptionInChallanIssueReqrd, DeductionLedgerForChallanIssue, PartyBillDetailsInBookingReqrd, " +
                " ExpectedDeliverInBookingReqrd, ConsigneeCopyAttachInBookingReqrd, RemarksInBookingReqrd, ChallanIssueReqrd, HamaliHeadingGrBook, " +
                " LocalHeadingGrBook, PackAndForwHeadingGrBook, BarrierHeadingGrBook, InvoiceReqrd, ChallanRecdCommDetAfterSave, " +
                " VehicleNoInBrokerListForDirectBookingReqrd, FuelExpenseLedgerSeprately, ReverseChargeInBookingReqrd, TransportModeInBoookingReqrd, " +
                " PurchaseGenForOwnVehReqrd, PartyLedgerEffectAterPodReqrd, TripManagementReqrd, AskPrintAfterGrSaveReqrd, ProfitAndLossInStdStyleReqrd, " +
                " GrPrintHeadings, CategoriesMoreThanOneInGrEntryReqrd, DoorDelvChargsInChallanIssueReqrd, OtherChargsInChallanIssueReqrd, " +
                " BillReqrdInCasePaidGR, BillReqrdInCaseToPayGR, BookingFreightSalesLdgCodeForBillNotReqrd, AmtEffectOfBothInChallanIssue, " +
                " TrasferAcForChallanIssueToNextTransport, DefaultBookingType from mCtrlTrans2  Where CompId='" + SqlValue(GeneralClass.CompID) + "' and FnYrCode='" +
                SqlValue(GeneralClass.FnYrCode) + "' ";

            DataTable dtCompTrans2 = GeneralClass.SelectionQuery(strSql);
            if (dtCompTrans2.Rows.Count > 0)
            {
                // The column names here lack the Tpt prefix that the fields carry; for example,
                // CommHeadingVehBook goes to TptCommissionHeadingVehBook.
                GeneralClass.TptCommissionHeadingVehBook = dtCompTrans2.Rows[0]["CommHeadingVehBook"].ToString();
                GeneralClass.TptClaimHeadingVehBook = dtCompTrans2.Rows[0]["ClaimHeadingVehBook"].ToString();
                // The flags in this table go through Convert.ToBoolean. A NULL in any of them
                // throws and skips mCtrlTrans3, mCtrlOther3 and BasicHeads.
                GeneralClass.TptPayModeShowInBookingReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["PayModeShowInBookingReqrd"]);
                GeneralClass.TptGstPaidByShowInBookingReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["GstPaidByShowInBookingReqrd"]);
                GeneralClass.TptPendingGrAutoFilledInChallanReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["PendingGrAutoFilledInChallanReqrd"]);
                GeneralClass.TptGrNoEditableInBookingReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["GrNoEditableInBookingReqrd"]);
                GeneralClass.TptAllPartyShowInBillingByDefaultReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["AllPartyShowInBillingByDefaultReqrd"]);
                GeneralClass.TptBookingFreightOwnSalesAcgCode = dtCompTrans2.Rows[0]["BookingFreightOwnSalesAcgCode"].ToString();
                GeneralClass.TptPurchaseBillsFromBrokersReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["PurchaseBillsFromBrokersReqrd"]);
                GeneralClass.TptExpLedgerForOwnVehAllExp = dtCompTrans2.Rows[0]["ExpLedgerForOwnVehAllExp"].ToString();
                GeneralClass.TptDeductionOptionInChallanIssueReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["DeductionOptionInChallanIssueReqrd"]);
                GeneralClass.TptDeductionLedgerForChallanIssue = dtCompTrans2.Rows[0]["DeductionLedgerForChallanIssue"].ToString();

                GeneralClass.TptPartyBillDetailsInBookingReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["PartyBillDetailsInBookingReqrd"]);
                GeneralClass.TptExpectedDeliverInBookingReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["ExpectedDeliverInBookingReqrd"]);
                GeneralClass.TptConsigneeCopyAttachInBookingReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["ConsigneeCopyAttachInBookingReqrd"]);
                GeneralClass.TptRemarksInBookingReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["RemarksInBookingReqrd"]);
                GeneralClass.TptChallanIssueReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["ChallanIssueReqrd"]);
                GeneralClass.TptHamaliHeadingGrBook = dtCompTrans2.Rows[0]["HamaliHeadingGrBook"].ToString();

                GeneralClass.TptLocalHeadingGrBook = dtCompTrans2.Rows[0]["LocalHeadingGrBook"].ToString();
                GeneralClass.TptPackAndForwHeadingGrBook = dtCompTrans2.Rows[0]["PackAndForwHeadingGrBook"].ToString();
                GeneralClass.TptBarrierHeadingGrBook = dtCompTrans2.Rows[0]["BarrierHeadingGrBook"].ToString();
                GeneralClass.TptInvoiceReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["InvoiceReqrd"]);
                GeneralClass.TptChallanRecdCommDetAfterSave = Convert.ToBoolean(dtCompTrans2.Rows[0]["ChallanRecdCommDetAfterSave"]);

                GeneralClass.TptVehicleNoInBrokerListForDirectBookingReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["VehicleNoInBrokerListForDirectBookingReqrd"]);
                GeneralClass.TptFuelExpenseLedgerSeprately = Convert.ToBoolean(dtCompTrans2.Rows[0]["FuelExpenseLedgerSeprately"]);
                GeneralClass.TptReverseChargeInBookingReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["ReverseChargeInBookingReqrd"]);
                GeneralClass.TptTransportModeInBoookingReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["TransportModeInBoookingReqrd"]);
                GeneralClass.TptPurchaseGenForOwnVehReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["PurchaseGenForOwnVehReqrd"]);

                GeneralClass.TptPartyLedgerEffectAterPodReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["PartyLedgerEffectAterPodReqrd"]);
                GeneralClass.TptTripManagementReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["TripManagementReqrd"]);
                GeneralClass.TptAskPrintAfterGrSaveReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["AskPrintAfterGrSaveReqrd"]);
                GeneralClass.TptProfitAndLossInStdStyleReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["ProfitAndLossInStdStyleReqrd"]);
                if (dtCompTrans2.Rows[0]["GrPrintHeadings"] != null)
                {
                    // The heading list comes from splitting the stored text on commas, with no
                    // trimming. "A, B" gives two items, "A" and " B" with its leading space. An
                    // empty or NULL column gives a list holding one empty string. The previous
                    // list is replaced, not added to.
                    GeneralClass.LstTptGrPrintHeadings = dtCompTrans2.Rows[0]["GrPrintHeadings"].ToString().Split(',').ToList();
                }
                GeneralClass.TptCategoriesMoreThanOneInGrEntryReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["CategoriesMoreThanOneInGrEntryReqrd"]);
                GeneralClass.TptDoorDelvChargsInChallanIssueReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["DoorDelvChargsInChallanIssueReqrd"]);
                GeneralClass.TptOtherChargsInChallanIssueReqrd = Convert.ToBoolean(dtCompTrans2.Rows[0]["OtherChargsInChallanIssueReqrd"]);
                GeneralClass.TptBillReqrdInCasePaidGR = Convert.ToBoolean(dtCompTrans2.Rows[0]["BillReqrdInCasePaidGR"]);
                GeneralClass.TptBillReqrdInCaseToPayGR = Convert.ToBoolean(dtCompTrans2.Rows[0]["BillReqrdInCaseToPayGR"]);
                // BookingFreightSalesLdgCodeForBillNotReqrd and
                // TrasferAcForChallanIssueToNextTransport stay as text; the other fields in this
                // last group are flags.
                GeneralClass.TptBookingFreightSalesLdgCodeForBillNotReqrd = dtCompTrans2.Rows[0]["BookingFreightSalesLdgCodeForBillNotReqrd"].ToString();
                GeneralClass.TptAmtEffectOfBothInChallanIssue = Convert.ToBoolean(dtCompTrans2.Rows[0]["AmtEffectOfBothInChallanIssue"]);
                GeneralClass.TptTrasferAcForChallanIssueToNextTransport = dtCompTrans2.Rows[0]["TrasferAcForChallanIssueToNextTransport"].ToString();
                // DefaultBookingType is the only field from this table without the Tpt prefix.
                GeneralClass.DefaultBookingType = dtCompTrans2.Rows[0]["DefaultBookingType"].ToString();
            }

            // mCtrlTrans3 and mCtrlOther3 write into GeneralClass2 instead of GeneralClass. Both
            // are queried for every company type and read by column name.
            strSql = " Select OwnerAndDriverLedgerAtBookingReqrd, BranchTransferOfChallanIssueReqrd from mCtrlTrans3  Where CompId='" + SqlValue(GeneralClass.CompID) + "' and FnYrCode='" + SqlValue(GeneralClass.FnYrCode) + "' ";
            DataTable dtCompTrans3 = GeneralClass.SelectionQuery(strSql);
            if (dtCompTrans3.Rows.Count > 0)
            {
                // Either flag column being NULL makes Convert.ToBoolean throw, which skips
                // mCtrlOther3 and BasicHeads.
                GeneralClass2.OwnerAndDriverLedgerAtBookingReqrd = Convert.ToBoolean(dtCompTrans3.Rows[0]["OwnerAndDriverLedgerAtBookingReqrd"]);
                GeneralClass2.BranchTransferOfChallanIssueReqrd = Convert.ToBoolean(dtCompTrans3.Rows[0]["BranchTransferOfChallanIssueReqrd"]);
            }

            // This uses the same key filter as the other tables, with the final literal closing
            // the FnYrCode quote.
            strSql = 
                " Select SaleRateFromBatchMaster, InPurchaseProductDetail, TcsReqrd from mCtrlOther3  Where CompId='" + SqlValue(GeneralClass.CompID) +
                "' and FnYrCode='" + SqlValue(GeneralClass.FnYrCode) + "' ";
            DataTable dtCompOther3 = GeneralClass.SelectionQuery(strSql);
            if (dtCompOther3.Rows.Count > 0)
            {
                // These three flags are the last values loaded. A NULL in any of them throws
                // before BasicHeads is reached.
                GeneralClass2.SaleRateFromBatchMaster = Convert.ToBoolean(dtCompOther3.Rows[0]["SaleRateFromBatchMaster"]);
                GeneralClass2.InPurchaseProductDetail = Convert.ToBoolean(dtCompOther3.Rows[0]["InPurchaseProductDetail"]);
                GeneralClass2.TcsReqrd = Convert.ToBoolean(dtCompOther3.Rows[0]["TcsReqrd"]);
            }
            // BasicHeads runs only after every table above has been read, so it sees the newly
            // loaded values. It is reached whether or not the row lookups found data. It is not
            // reached when a cast, conversion or Decrypt above throws, because nothing in this
            // method catches those errors except the e-mail block.
            GeneralClass.BasicHeads();
        }
    }
}
