/*
 * Loads saved settings for the current GeneralClass.CompID and GeneralClass.FnYrCode from two
 * tables, mCtrlOther and mCtrlOther2, and copies them into the settings form's check boxes, combo
 * boxes and text boxes. RefreshOther first looks for tSale rows with the same keys to decide
 * whether the tax system and tax pattern controls are locked, then reads mCtrlOther. RefreshOther2
 * reads mCtrlOther2 and also turns a stored store id into a display name through the
 * dtStoresForReplDef table, which must already be filled before it runs. Both methods build their
 * query in the shared SQL member, run it through GeneralClass.SelectionQuery and read only the
 * first returned row. Both methods only read data and set controls.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Security;
using System.Security.Principal;
using System.Windows;

namespace DRATAVIO
{   
    public partial class frmSettings : Form, ICommon
    {
        #region Other
        /// <summary>
        /// Fills the controls on the Other settings page from mCtrlOther after applying the tax
        /// lock. The sale check runs before the settings are loaded, but disabling a control does
        /// not stop the Text assignments below, so the tax combo boxes still receive their stored
        /// values. The SQL member is overwritten by each query, so after this call it holds the
        /// mCtrlOther query.
        /// </summary>
        void RefreshOther()
        {
            // Only whether rows exist matters here; the SalInvoiceNo values are never read. The
            // filter uses the same two keys as the settings queries, so the lock depends on sales
            // under the same CompID and FnYrCode whose settings are being shown.
            SQL = " Select SalInvoiceNo from tSale Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            DataTable dtSaleCount = new DataTable();
            // The empty DataTable created on the line above is replaced straight away by the table
            // that SelectionQuery returns.
            dtSaleCount = GeneralClass.SelectionQuery(SQL);
            // The tax controls are disabled only when the query returns at least one invoice row.
            // With zero rows they keep their current Enabled state, so this method never
            // re-enables them.
            if (dtSaleCount.Rows.Count > 0)
            {
                cbTaxSystem.Enabled = false;
                cbTaxPattern.Enabled = false; 
            }

            // The column list must contain every name that is read from Rows[0] below. If a name
            // is read but missing from the select, the DataRow indexer throws ArgumentException.
            // When you add a setting, extend both this list and the assignments that follow.
            SQL = " Select IncentiveOnSaleInvoiceReqrd, InSaleProdDetNotReqrd, DefaultProductSearchModeInSale,"
            + " ServiceDueDateOnSaleReqrd,  TaxSystem, TaxPattern, ProductCodeHeading, CashDiscPerOnSaleReqrd,"
            + " OtherDiscPerOnSaleReqrd, SaleReportFileNameWHS,  SaleReportFileNameRetail, DecimalInRateReqrd,"
            + " InStockIssueMultipleEntryOfSingleBatchReqrd, DefaultSaleQty, Disc2InPerSaleReqrd,"
            + " Disc3InPerSaleReqrd, AskForPrintAfterSaleSaveReqrd, AskReminderOnSoftwareOpeningReqrd,"
            + " NoOfPagesPrintSaleCounterOnBillingPrinter,  SaleProductDetailsInPartyLedgerReqrd, AskForBackupOnClosingReqrd,"
            + " Rate2InSaleReqrd, SaleProductRemarkHeading, DefaultSaleTypeInStockIssue,"
            + " RetailSaleMrpConversionInRateReqrd, AutoRoundInQuotaionReqrd, DefaultStockValuationReqrd,"
            + " IncentiveOnSaleProductWiseReqrd,  SmsAfterBillingReqrd, EmailIdSender, EmailPassword, EmailSmtpHost,"
            + " EmailSmtpPortNo, InPurchaseProductRemark2Reqrd,  AskForAutoPurchaseInMultiBranchReqrd,"
            + " AskForPrintAfterPurchaseSaveReqrd, DecimalInQtyReqrd, DecimalInDiscPerReqrd,"
            + " VatAndGstBothInSaleReqrd, BackDateAccountVoucherEntryAllowed, TaxShouldbeAddInProductCost,"
            + " PurchaseDealDiscShowInSaleReqrd,  SkipCustomerDetailsInSaleReqrd, ShowMessageForConfirmInSaleReqrd,"
            + " AskDeleteReasonInSaleReqrd, CostMarginShowInSaleRateReqrd,  AskForPrintAfterVoucherSaveReqrd,"
            + " ProductSearchingStyle2Reqrd, AddTaxInSaleRateInGrossProfReqrd, TptSmsToBrokerAfterBookingReqrd, SMSafterPaymentReqrd"
            + "  from mCtrlOther "
            + " Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            DataTable dtOther = new DataTable();
            // As with the sale check, the new DataTable is replaced by the query result. The code
            // then reads only row 0, even when several rows match the keys.
            dtOther = GeneralClass.SelectionQuery(SQL);

            // If there is no settings row for the keys, every control keeps what it showed before
            // and no message appears. RefreshOther2 behaves differently and shows a warning in
            // that case.
            if (dtOther.Rows.Count > 0)
            {

                // From here through AskForAutoPurchaseInMultiBranchReqrd, each flag is tested by
                // comparing the column's text with "True". A boolean true value prints as "True"
                // and checks the box. False, DBNull (whose text is empty) and other text such as
                // "true" or "1" all leave the box unchecked, because the comparison is
                // case-sensitive and exact.
                if (dtOther.Rows[0]["IncentiveOnSaleInvoiceReqrd"].ToString().CompareTo("True") == 0)
                    chbIncentiveOnSaleInvoiceReqrd.Checked = true;
                else
                    chbIncentiveOnSaleInvoiceReqrd.Checked = false;

                if (dtOther.Rows[0]["InSaleProdDetNotReqrd"].ToString().CompareTo("True") == 0)
                    chbInSaleProdDetNotReqrd.Checked = true;
                else
                    chbInSaleProdDetNotReqrd.Checked = false;

                // Combo box and text box values are copied as the column's text. A DBNull column
                // becomes an empty string rather than throwing.
                cbDefaultProductSearchModeInSale.Text = dtOther.Rows[0]["DefaultProductSearchModeInSale"].ToString();

                if (dtOther.Rows[0]["ServiceDueDateOnSaleReqrd"].ToString().CompareTo("True") == 0)
                    chbServiceDueDateOnSaleReqrd.Checked = true;
                else
                    chbServiceDueDateOnSaleReqrd.Checked = false;

                // These two assignments fill the controls that the tSale check may have disabled,
                // so a locked form still shows the saved tax system and pattern.
                cbTaxSystem.Text = dtOther.Rows[0]["TaxSystem"].ToString();
                cbTaxPattern.Text = dtOther.Rows[0]["TaxPattern"].ToString();

                // The stored product code heading is copied as plain text and is not checked
                // against the combo box's item list here.
                cbProductCodeHeading.Text = dtOther.Rows[0]["ProductCodeHeading"].ToString();

                if (dtOther.Rows[0]["CashDiscPerOnSaleReqrd"].ToString().CompareTo("True") == 0)
                    chbCashDiscPerOnSaleReqrd.Checked = true;
                else
                    chbCashDiscPerOnSaleReqrd.Checked = false;

                if (dtOther.Rows[0]["OtherDiscPerOnSaleReqrd"].ToString().CompareTo("True") == 0)
                    chbOtherDiscPerOnSaleReqrd.Checked = true;
                else
                    chbOtherDiscPerOnSaleReqrd.Checked = false;

                // Two report file names are loaded, one per column. They are copied unchanged,
                // with no check that the files exist.
                txtSaleReportFileNameWHS.Text = dtOther.Rows[0]["SaleReportFileNameWHS"].ToString();
                txtSaleReportFileNameRetail.Text = dtOther.Rows[0]["SaleReportFileNameRetail"].ToString();

                // DecimalInRateReqrd feeds a combo box's Text rather than a check box. Its value
                // is therefore shown as stored and is not compared with "True".
                cbDecimalInRateReqrd.Text = dtOther.Rows[0]["DecimalInRateReqrd"].ToString();

                if (dtOther.Rows[0]["InStockIssueMultipleEntryOfSingleBatchReqrd"].ToString().CompareTo("True") == 0)
                    chbInStockIssueMultipleEntryOfSingleBatchReqrd.Checked = true;
                else
                    chbInStockIssueMultipleEntryOfSingleBatchReqrd.Checked = false;

                // The default sale quantity is copied as text. A numeric column shows in its
                // default string form, for example 1 as "1".
                cbDefaultSaleQty.Text = dtOther.Rows[0]["DefaultSaleQty"].ToString();

                if (dtOther.Rows[0]["Disc2InPerSaleReqrd"].ToString().CompareTo("True") == 0)
                    chbDisc2InPerSaleReqrd.Checked = true;
                else
                    chbDisc2InPerSaleReqrd.Checked = false;

                if (dtOther.Rows[0]["Disc3InPerSaleReqrd"].ToString().CompareTo("True") == 0)
                    chbDisc3InPerSaleReqrd.Checked = true;
                else
                    chbDisc3InPerSaleReqrd.Checked = false;

                if (dtOther.Rows[0]["AskForPrintAfterSaleSaveReqrd"].ToString().CompareTo("True") == 0)
                    chbAskForPrintAfterSaleSaveReqrd.Checked = true;
                else
                    chbAskForPrintAfterSaleSaveReqrd.Checked = false;

                if (dtOther.Rows[0]["AskReminderOnSoftwareOpeningReqrd"].ToString().CompareTo("True") == 0)
                    chbAskReminderOnSoftwareOpeningReqrd.Checked = true;
                else
                    chbAskReminderOnSoftwareOpeningReqrd.Checked = false;

                // The page count is not parsed here. Whatever text the column holds, such as "2",
                // becomes the combo box text unchanged.
                cbNoOfPagesPrintSaleCounterOnBillingPrinter.Text = dtOther.Rows[0]["NoOfPagesPrintSaleCounterOnBillingPrinter"].ToString();

                if (dtOther.Rows[0]["SaleProductDetailsInPartyLedgerReqrd"].ToString().CompareTo("True") == 0)
                    chbSaleProductDetailsInPartyLedgerReqrd.Checked = true;
                else
                    chbSaleProductDetailsInPartyLedgerReqrd.Checked = false;

                if (dtOther.Rows[0]["AskForBackupOnClosingReqrd"].ToString().CompareTo("True") == 0)
                    chbAskForBackupOnClosingReqrd.Checked = true;
                else
                    chbAskForBackupOnClosingReqrd.Checked = false;

                if (dtOther.Rows[0]["Rate2InSaleReqrd"].ToString().CompareTo("True") == 0)
                    chbRate2InSaleReqrd.Checked = true;
                else
                    chbRate2InSaleReqrd.Checked = false;

                // The remark heading and the default sale type are plain text copies, and a DBNull
                // column empties them.
                txtSaleProductRemarkHeading.Text = dtOther.Rows[0]["SaleProductRemarkHeading"].ToString();
                cbDefaultSaleTypeInStockIssue.Text = dtOther.Rows[0]["DefaultSaleTypeInStockIssue"].ToString();

                if (dtOther.Rows[0]["RetailSaleMrpConversionInRateReqrd"].ToString().CompareTo("True") == 0)
                    chbRetailSaleMrpConversionInRateReqrd.Checked = true;
                else
                    chbRetailSaleMrpConversionInRateReqrd.Checked = false;

                if (dtOther.Rows[0]["AutoRoundInQuotaionReqrd"].ToString().CompareTo("True") == 0)
                    chbAutoRoundInQuotaionReqrd.Checked = true;
                else
                    chbAutoRoundInQuotaionReqrd.Checked = false;

                // DefaultStockValuationReqrd goes to a combo box as text, even though its name
                // follows the pattern of the flag columns.
                cbDefaultStockValuationReqrd.Text = dtOther.Rows[0]["DefaultStockValuationReqrd"].ToString();

                if (dtOther.Rows[0]["IncentiveOnSaleProductWiseReqrd"].ToString().CompareTo("True") == 0)
                    chbIncentiveOnSaleProductWiseReqrd.Checked = true;
                else
                    chbIncentiveOnSaleProductWiseReqrd.Checked = false;

                if (dtOther.Rows[0]["SmsAfterBillingReqrd"].ToString().CompareTo("True") == 0)
                    chbSmsAfterBillingReqrd.Checked = true;
                else
                    chbSmsAfterBillingReqrd.Checked = false;


                // The four e-mail fields are decrypted inside one try block. If any Decrypt call
                // throws, the catch blanks all four boxes, including those already filled. For
                // example, a failure on EmailSmtpHost also clears the sender id and password
                // decrypted just before it. Nothing is shown to the user.
                try
                {
                    // Each value is passed to CryptorEngine.Decrypt as text with the same second
                    // argument true. A DBNull column is passed as an empty string.
                    txtEmailIdSender.Text = CryptorEngine.Decrypt(dtOther.Rows[0]["EmailIdSender"].ToString(), true);
                    txtEmailPassword.Text = CryptorEngine.Decrypt(dtOther.Rows[0]["EmailPassword"].ToString(), true);
                    txtEmailSmtpHost.Text = CryptorEngine.Decrypt(dtOther.Rows[0]["EmailSmtpHost"].ToString(), true);
                    // The port number is decrypted as text and placed in a text box. It is not
                    // converted to a number here.
                    txtEmailSmtpPortNo.Text = CryptorEngine.Decrypt(dtOther.Rows[0]["EmailSmtpPortNo"].ToString(), true);                    
                }
                catch(Exception)
                {
                    // The catch resets all four boxes together, so the e-mail settings are shown
                    // either all decrypted or all empty.
                    txtEmailIdSender.Text = "";
                    txtEmailPassword.Text = "";
                    txtEmailSmtpHost.Text = "";
                    txtEmailSmtpPortNo.Text = "";
                }


                
                // These last two flags still use the text comparison with "True", so DBNull leaves
                // them unchecked instead of throwing.
                if (dtOther.Rows[0]["InPurchaseProductRemark2Reqrd"].ToString().CompareTo("True") == 0)
                    chbInPurchaseProductRemark2Reqrd.Checked = true;
                else
                    chbInPurchaseProductRemark2Reqrd.Checked = false;

                if (dtOther.Rows[0]["AskForAutoPurchaseInMultiBranchReqrd"].ToString().CompareTo("True") == 0)
                    chbAskForAutoPurchaseInMultiBranchReqrd.Checked = true;
                else
                    chbAskForAutoPurchaseInMultiBranchReqrd.Checked = false;

                // From here on, each flag uses Convert.ToBoolean on the raw value instead of a
                // text comparison. A boolean converts directly, and a string such as "True" or
                // "false" is parsed without regard to case. DBNull makes Convert.ToBoolean throw
                // InvalidCastException, which is not caught in this method, so the controls after
                // the failing column keep their earlier state.
                if (Convert.ToBoolean(dtOther.Rows[0]["AskForPrintAfterPurchaseSaveReqrd"]))
                    chbAskForPrintAfterPurchaseSaveReqrd.Checked = true;
                else
                    chbAskForPrintAfterPurchaseSaveReqrd.Checked = false;

                // The two decimal settings are copied to combo boxes as text, in the same way as
                // DecimalInRateReqrd above.
                cbDecimalInQtyReqrd.Text = dtOther.Rows[0]["DecimalInQtyReqrd"].ToString();
                cbDecimalInDiscPerReqrd.Text = dtOther.Rows[0]["DecimalInDiscPerReqrd"].ToString();

                if (Convert.ToBoolean(dtOther.Rows[0]["VatAndGstBothInSaleReqrd"]))
                    chbVatAndGstBothInSaleReqrd.Checked = true;
                else
                    chbVatAndGstBothInSaleReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther.Rows[0]["BackDateAccountVoucherEntryAllowed"]))
                    chbBackDateAccountVoucherEntryAllowed.Checked = true;
                else
                    chbBackDateAccountVoucherEntryAllowed.Checked = false;

                if (Convert.ToBoolean(dtOther.Rows[0]["TaxShouldbeAddInProductCost"]))
                    chbTaxShouldbeAddInProductCost.Checked = true;
                else
                    chbTaxShouldbeAddInProductCost.Checked = false;

                if (Convert.ToBoolean(dtOther.Rows[0]["PurchaseDealDiscShowInSaleReqrd"]))
                    chbPurchaseDealDiscShowInSaleReqrd.Checked = true;
                else
                    chbPurchaseDealDiscShowInSaleReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther.Rows[0]["SkipCustomerDetailsInSaleReqrd"]))
                    chbSkipCustomerDetailsInSaleReqrd.Checked = true;
                else
                    chbSkipCustomerDetailsInSaleReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther.Rows[0]["ShowMessageForConfirmInSaleReqrd"]))
                    chbShowMessageForConfirmInSaleReqrd.Checked = true;
                else
                    chbShowMessageForConfirmInSaleReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther.Rows[0]["AskDeleteReasonInSaleReqrd"]))
                    chbAskDeleteReasonInSaleReqrd.Checked = true;
                else
                    chbAskDeleteReasonInSaleReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther.Rows[0]["CostMarginShowInSaleRateReqrd"]))
                    chbCostMarginShowInSaleRateReqrd.Checked = true;
                else
                    chbCostMarginShowInSaleRateReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther.Rows[0]["AskForPrintAfterVoucherSaveReqrd"]))
                    chbAskForPrintAfterVoucherSaveReqrd.Checked = true;
                else
                    chbAskForPrintAfterVoucherSaveReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther.Rows[0]["ProductSearchingStyle2Reqrd"]))
                    chbProductSearchingStyle2Reqrd.Checked = true;
                else
                    chbProductSearchingStyle2Reqrd.Checked = false;

                if (Convert.ToBoolean(dtOther.Rows[0]["AddTaxInSaleRateInGrossProfReqrd"]))
                    chbAddTaxInSaleRateInGrossProfReqrd.Checked = true;
                else
                    chbAddTaxInSaleRateInGrossProfReqrd.Checked = false;                

                // The column TptSmsToBrokerAfterBookingReqrd feeds
                // chbSmsToBrokerAfterBookingReqrd, whose name lacks the Tpt prefix. When tracing a
                // setting, match it by the column name used here.
                if (Convert.ToBoolean(dtOther.Rows[0]["TptSmsToBrokerAfterBookingReqrd"]))
                    chbSmsToBrokerAfterBookingReqrd.Checked = true;
                else
                    chbSmsToBrokerAfterBookingReqrd.Checked = false;

                // This is the last mCtrlOther flag. Any column added to the select needs a
                // matching assignment inside this block.
                if (Convert.ToBoolean(dtOther.Rows[0]["SMSafterPaymentReqrd"]))
                    chbSMSafterPaymentReqrd.Checked = true;
                else
                    chbSMSafterPaymentReqrd.Checked = false;
            }
        }
        /// <summary>
        /// Fills the second group of settings from mCtrlOther2. It uses dtStoresForReplDef for the
        /// replacement store name, so that table needs StoreId and Store columns and must be loaded
        /// before this method is called. SQL holds the mCtrlOther2 query afterwards.
        /// </summary>
        void RefreshOther2()
        {
            #region tCtrlOther2
            // Several control names differ from their column names. For example,
            // AllProductsShowInRetAgIss feeds
            // chbAllProductsShouldShowInMaterialReturnAgIssueReqrd. The mapping exists only in the
            // assignments below. Every column read below must appear in this list.
            SQL = " Select AllProductsShowInRetAgIss, MultiSeriesInPurOrder, TokenPrintAfterCounterInvoiceReqrd,"
            + " PartyWiseRateMasAutoUpOnSale, QtyXDaysXRateReqrd,  InAndOutTimeInSaleReqrd, SerialNosImportFromExcelReqrd,"
            + " SaleInvoicePrintingOnThermalPrinterReqrd, GstNoValidationReqrd,  BankEntiesEditableAfterReconcReqrd,"
            + " Remarks1HeadingInSale, Remarks2HeadingInSale, Remarks3HeadingInSale, Remarks4HeadingInSale,"
            + " Remarks5HeadingInSale, Remarks6HeadingInSale, Remarks7HeadingInSale, SearchByBarcodeInSaleOnSerialNo,"
            + " HsnTaxWiseDetailReqrd,  ProdutShelfLifeInMnthOrDay, CashBankLedgerInJournalVoucherReqrd,"
            + " DefaultStockValuationRateOn, DefaultLedgerBalancingMethod,  QuotationSaleReportFileName,"
            + " BundleManualModeReqrd, CombinedStocksForSale, AutoAdjustmentInAccountForOldBalance, "
            + " ProductModeAsSubDivision, CompanyMfgReqrd, PartyLedgerEffectReqInSaleChallan,"
            + " DuplicateChequeNosInVouchers, DefaultStoreCodeForReplacement,"
            + " SezSupply, SaleReportFileNameChallan, ProductRemarks1HeadingInSale, ProductRemarks2HeadingInSale,"
            + " ProductRemarks3HeadingInSale,  ProductRemarks4HeadingInSale, ProductRemarks3InSaleReqrd,"
            + " ProductRemarks4InSaleReqrd, ProductRemovedHistoryOfSaleReqrd,  StateInLedgMasFromMainCompReqrd,"
            + " IncentiveStaffWiseInSaleReqrd, MultipleSaleOfSingleBatch, ProductConversionMfg, "
            + " SaleRateEditableAtBilling, MarginShowAtBilling, MarginShowAtPurchase, ManualStockValueReqrd, OpeningStockValuation, ClosingStockValuation "
            + "  from mCtrlOther2 "
            + " Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            DataTable dtOther2 = new DataTable();
            dtOther2 = GeneralClass.SelectionQuery(SQL);
            // Unlike RefreshOther, this method reports a missing settings row. The else branch
            // shows an error-icon message box titled Warning and leaves every control as it was.
            if (dtOther2.Rows.Count > 0)
            {
                // Every flag in this method goes through Convert.ToBoolean. A DBNull in any flag
                // column therefore throws InvalidCastException and leaves later controls unfilled.
                if (Convert.ToBoolean(dtOther2.Rows[0]["AllProductsShowInRetAgIss"]))
                    chbAllProductsShouldShowInMaterialReturnAgIssueReqrd.Checked = true;
                else
                    chbAllProductsShouldShowInMaterialReturnAgIssueReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["MultiSeriesInPurOrder"]))
                    chbMultiSeriesInPurOrderReqrd.Checked = true;
                else
                    chbMultiSeriesInPurOrderReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["TokenPrintAfterCounterInvoiceReqrd"]))
                    chbTokenPrintAfterCounterInvoiceReqrd.Checked = true;
                else
                    chbTokenPrintAfterCounterInvoiceReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["PartyWiseRateMasAutoUpOnSale"]))
                    chbPartyWiseRateMasterAutoUpdateOnSaleReqrd.Checked = true;
                else
                    chbPartyWiseRateMasterAutoUpdateOnSaleReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["QtyXDaysXRateReqrd"]))
                    chbQtyXDaysXRateReqrd.Checked = true;
                else
                    chbQtyXDaysXRateReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["InAndOutTimeInSaleReqrd"]))
                    chbInAndOutTimeInSaleReqrd.Checked = true;
                else
                    chbInAndOutTimeInSaleReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["SerialNosImportFromExcelReqrd"]))
                    chbSerialNosImportFromExcelReqrd.Checked = true;
                else
                    chbSerialNosImportFromExcelReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["SaleInvoicePrintingOnThermalPrinterReqrd"]))
                    chbSaleInvoicePrintingOnThermalPrinterReqrd.Checked = true;
                else
                    chbSaleInvoicePrintingOnThermalPrinterReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["GstNoValidationReqrd"]))
                    chbGstNoValidationReqrd.Checked = true;
                else
                    chbGstNoValidationReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["BankEntiesEditableAfterReconcReqrd"]))
                    chbBankEntiesEditableAfterReconcReqrd.Checked = true;
                else
                    chbBankEntiesEditableAfterReconcReqrd.Checked = false;

                // The seven sale remark headings are copied as text in order 1 to 7. A DBNull
                // heading becomes an empty box.
                txtRemarks1HeadingInSale.Text = dtOther2.Rows[0]["Remarks1HeadingInSale"].ToString();
                txtRemarks2HeadingInSale.Text = dtOther2.Rows[0]["Remarks2HeadingInSale"].ToString();
                txtRemarks3HeadingInSale.Text = dtOther2.Rows[0]["Remarks3HeadingInSale"].ToString();
                txtRemarks4HeadingInSale.Text = dtOther2.Rows[0]["Remarks4HeadingInSale"].ToString();
                txtRemarks5HeadingInSale.Text = dtOther2.Rows[0]["Remarks5HeadingInSale"].ToString();
                txtRemarks6HeadingInSale.Text = dtOther2.Rows[0]["Remarks6HeadingInSale"].ToString();
                txtRemarks7HeadingInSale.Text = dtOther2.Rows[0]["Remarks7HeadingInSale"].ToString();

                if (Convert.ToBoolean(dtOther2.Rows[0]["SearchByBarcodeInSaleOnSerialNo"]))
                    chbSearchByBarcodeInSaleOnSerialNoReqrd.Checked = true;
                else
                    chbSearchByBarcodeInSaleOnSerialNoReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["HsnTaxWiseDetailReqrd"]))
                    chbHsnTaxWiseDetailsReqrd.Checked = true;
                else
                    chbHsnTaxWiseDetailsReqrd.Checked = false;

                // The shelf life unit goes to a combo box as text. No check is made that it
                // matches one of the list items.
                cbProdutShelfLifeInMnthOrDay.Text = dtOther2.Rows[0]["ProdutShelfLifeInMnthOrDay"].ToString();

                if (Convert.ToBoolean(dtOther2.Rows[0]["CashBankLedgerInJournalVoucherReqrd"]))
                    chbCashBankLedgerInJournalVoucherReqrd.Checked = true;
                else
                    chbCashBankLedgerInJournalVoucherReqrd.Checked = false;

                // DefaultLedgerBalancingMethod fills cbLedgerBalancingMethod, which has no Default
                // prefix. The quotation report file name that follows is copied unchanged.
                cbDefaultStockValuationRateOn.Text = dtOther2.Rows[0]["DefaultStockValuationRateOn"].ToString();
                cbLedgerBalancingMethod.Text = dtOther2.Rows[0]["DefaultLedgerBalancingMethod"].ToString();
                txtQuotationSaleReportFileName.Text = dtOther2.Rows[0]["QuotationSaleReportFileName"].ToString();

                if (Convert.ToBoolean(dtOther2.Rows[0]["BundleManualModeReqrd"]))
                    chbBundleManualModeReqrd.Checked = true;
                else
                    chbBundleManualModeReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["CombinedStocksForSale"]))
                    chbCombinedStocksForSaleReqrd.Checked = true;
                else
                    chbCombinedStocksForSaleReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["AutoAdjustmentInAccountForOldBalance"]))
                    chbAutoAdjustmentInAccountForOldBalance.Checked = true;
                else
                    chbAutoAdjustmentInAccountForOldBalance.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["ProductModeAsSubDivision"]))
                    chbProductModeAsSubDivisionReqrd.Checked = true;
                else
                    chbProductModeAsSubDivisionReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["CompanyMfgReqrd"]))
                    chbCompanyMfgReqrd.Checked = true;
                else
                    chbCompanyMfgReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["PartyLedgerEffectReqInSaleChallan"]))
                    chbPartyLedgerEffectReqInSaleChallan.Checked = true;
                else
                    chbPartyLedgerEffectReqInSaleChallan.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["DuplicateChequeNosInVouchers"]))
                    chbDuplicateChequeNosInVouchersReqrd.Checked = true;
                else
                    chbDuplicateChequeNosInVouchersReqrd.Checked = false;


                // The column holds a store id, but the combo box shows the store name. The lookup
                // compares the text of each StoreId in dtStoresForReplDef with the stored value's
                // text and takes the Store of the first match. For example, a stored 3 picks the
                // row whose StoreId text is "3", while "03" would not match. If nothing matches,
                // FirstOrDefault yields null for Text. If the column is DBNull, the combo box is
                // left unchanged.
                if (dtOther2.Rows[0]["DefaultStoreCodeForReplacement"] != DBNull.Value)
                   cbDefaultStoreForReplacement.Text = dtStoresForReplDef.AsEnumerable().Where(d => d["StoreId"].ToString().CompareTo(dtOther2.Rows[0]["DefaultStoreCodeForReplacement"].ToString()) ==0)
                       .Select(d => d["Store"].ToString()).FirstOrDefault();
                

                if (Convert.ToBoolean(dtOther2.Rows[0]["SezSupply"]))
                    chbSezSupplyReqrd.Checked = true;
                else
                    chbSezSupplyReqrd.Checked = false;

                // The challan report file name is copied as text, in the same way as the two sale
                // report names in RefreshOther.
                txtSaleReportFileNameChallan.Text = dtOther2.Rows[0]["SaleReportFileNameChallan"].ToString();

                // Four product remark headings are loaded. Only headings 3 and 4 have on/off flags
                // in this query.
                txtRemarksProduct1HeadingInSale.Text = dtOther2.Rows[0]["ProductRemarks1HeadingInSale"].ToString();
                txtRemarksProduct2HeadingInSale.Text = dtOther2.Rows[0]["ProductRemarks2HeadingInSale"].ToString();
                txtRemarksProduct3HeadingInSale.Text = dtOther2.Rows[0]["ProductRemarks3HeadingInSale"].ToString();
                txtRemarksProduct4HeadingInSale.Text = dtOther2.Rows[0]["ProductRemarks4HeadingInSale"].ToString();

                // The flags for product remarks 3 and 4 follow the same Convert.ToBoolean rule, so
                // DBNull throws.
                if (Convert.ToBoolean(dtOther2.Rows[0]["ProductRemarks3InSaleReqrd"]))
                    chbProductRemarks3InSaleReqrd.Checked = true;
                else
                    chbProductRemarks3InSaleReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["ProductRemarks4InSaleReqrd"]))
                    chbProductRemarks4InSaleReqrd.Checked = true;
                else
                    chbProductRemarks4InSaleReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["ProductRemovedHistoryOfSaleReqrd"]))
                    chbProductRemovedHistoryOfSaleReqrd.Checked = true;
                else
                    chbProductRemovedHistoryOfSaleReqrd.Checked = false;


                // StateInLedgMasFromMainCompReqrd and the flags after it map one column to one
                // check box, with only small name differences such as the added Reqrd suffix.
                if (Convert.ToBoolean(dtOther2.Rows[0]["StateInLedgMasFromMainCompReqrd"]))
                    chbStateInLedgMasFromMainCompReqrd.Checked = true;
                else
                    chbStateInLedgMasFromMainCompReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["IncentiveStaffWiseInSaleReqrd"]))
                    chbIncentiveStaffWiseInSaleReqrd.Checked = true;
                else
                    chbIncentiveStaffWiseInSaleReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["MultipleSaleOfSingleBatch"]))
                    chbMultipleSaleOfSingleBatchReqrd.Checked = true;
                else
                    chbMultipleSaleOfSingleBatchReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["ProductConversionMfg"]))
                    chbProductConversionMfgReqrd.Checked = true;
                else
                    chbProductConversionMfgReqrd.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["SaleRateEditableAtBilling"]))
                    chbSaleRateEditableAtBilling.Checked = true;
                else
                    chbSaleRateEditableAtBilling.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["MarginShowAtBilling"]))
                    chbMarginShowAtBilling.Checked = true;
                else
                    chbMarginShowAtBilling.Checked = false;

                if (Convert.ToBoolean(dtOther2.Rows[0]["MarginShowAtPurchase"]))
                    chbMarginShowAtPurchase.Checked = true;
                else
                    chbMarginShowAtPurchase.Checked = false;

                // The column ManualStockValueReqrd feeds chbManulStockValueReqrd. Use the column
                // name when searching for this setting.
                if (Convert.ToBoolean(dtOther2.Rows[0]["ManualStockValueReqrd"]))
                    chbManulStockValueReqrd.Checked = true;
                else
                    chbManulStockValueReqrd.Checked = false;

                // The opening and closing valuations are copied with ToString, so numbers appear
                // in their default current-culture form with no set number of decimals. DBNull
                // gives an empty box.
                txtOpeningStockValuation.Text = dtOther2.Rows[0]["OpeningStockValuation"].ToString();
                txtClosingStockValuation.Text = dtOther2.Rows[0]["ClosingStockValuation"].ToString();
            }
            else
                System.Windows.Forms.MessageBox.Show("Other-2 Not Saved", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            #endregion

            
        }

        #endregion
    }
}
