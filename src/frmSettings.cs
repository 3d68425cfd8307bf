/*
 * Loads the company's stored settings for the current financial year into the controls of a
 * settings form. Each of the two refresh routines reads one control-table row for
 * GeneralClass.CompID and GeneralClass.FnYrCode and copies its columns onto checkboxes, combo
 * boxes, text boxes and date pickers. Both build their queries in the shared SQL field.
 * RefreshTrans also fills the dtPurchaseTaxLedger field and reads it back to turn stored ledger
 * codes into party names. Ledger lookups also read dtExpLedgers and dtExpCreditrLedgers, which
 * neither routine fills, so those tables must be loaded before RefreshTrans runs for the matching
 * combos to show a name.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon
    {
        /// <summary>
        /// Shows the transport settings from mCtrlTrans. First it fills the two purchase-ledger
        /// combos, then it sets each control from the first returned row. The outer catch swallows
        /// every exception. If the query returns no row, Rows[0] throws and no control after the
        /// combo lists is touched. If a value cannot be converted, the controls after it keep
        /// whatever they showed before.
        /// </summary>
        void RefreshTrans()
        {
            try
            {
                // Ledgers under account group ACG10020 for this company. The result is kept in
                // dtPurchaseTaxLedger because the code-to-name lookups further down search the
                // same table.
                SQL = " Select Party, LdgCode from mLedger Where CompID='" + GeneralClass.CompID + "' and AcgCode='ACG10020' ";
                dtPurchaseTaxLedger = GeneralClass.SelectionQuery(SQL);

                // Clearing first keeps repeated calls from adding every party name a second time.
                cbTptVasuliLedgerPurchase.Items.Clear();
                cbTptFreightLedgerPurchase.Items.Clear();               

                // Both combos get the same list, in query order, holding the Party column (index
                // 0). The ledger codes stay only in dtPurchaseTaxLedger.
                for (int i = 0; i <= dtPurchaseTaxLedger.Rows.Count - 1; i++)
                {                    
                    cbTptVasuliLedgerPurchase.Items.Add(dtPurchaseTaxLedger.Rows[i][0].ToString());
                    cbTptFreightLedgerPurchase.Items.Add(dtPurchaseTaxLedger.Rows[i][0].ToString());
                }
                
                // The positional indices used below (0 to 10) follow the order of this column
                // list. Reordering the first eleven columns would silently map values onto the
                // wrong controls. Columns read later by name are not affected by reordering.
                SQL = " Select TptLedgerEntryOn, MamulNoEffectLedger, TptVasuliReqrd, VehLedgerEffectAfterPODReqrd, SelfVehBookingReqrd, MamulLedgerCode, "
                    + "   LedgerMaintainOf, MamulLedgerCodeRecd, AdvanceFromBookingDirectPostingReqrd, TptGrChargesShowExtraInBillReqrd, TptLoaderMachineBillingReqrd, "
                    + "   TptBillingGrAmtPer, TptSupplementryGrAmtPer, TptDefaultPayMode, TptDefaultBillingOn, TptDefaultFromStn, BookingNoInLrEntryReqrd, "
                    + "   VehicleLedgerShowReqrd, TptOtherGrEntryReqrd, UnloadingInExtraAtBillingForBrokersReqrd, TptManualBillingReqrd, BrokerWiseReceiveChallanReqrdTpt, "
                    + "   InVasuliModeInvoiceNotReqrd, DecimalInWeightTptReqrd, TptVasuliPurchaseLedgerCode, TptAdvanceRecevingInGrEntryReqrd, TptToStationReqrd, "
                    + "   TptGrDetailsInBookingReqrd, TptSelfVehicleEntryOn, TptBillingAfterAdvanceDeductionReqrd, TptBillExtraHeading, TptBillGrChargesHeading, "
                    + "   TptBillDoorDelvHeading, TptBillOtherHeading, TptBillOther2Heading, TptSingleInvForBothBooking, TptAdvanceShouldNotBeEffectInAccSelfVehReqrd, "
                    + "   TptFreightLedgerPurchase, TptChallanForSelfVehicleBookingReqrd, TptRateDetailsInChallanForVehicleReqrd, TptFeulLedgerForChallan "
                    + "  from mCtrlTrans Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' "; 
                
                // Only the first row is read. Any further rows for the same company and year are
                // ignored.
                DataTable dt = SelectionQuery(SQL);
                cbTptLedgerEntryOnTpt.Text = dt.Rows[0][0].ToString();

                // A bit column read through ToString gives "True" or "False", so this string match
                // sets the box. A DBNull value turns into an empty string and just leaves the box
                // unchecked, without throwing.
                if(dt.Rows[0][1].ToString().CompareTo("True")==0)
                    chkMamulNotEffectLedger.Checked = true;
                else
                    chkMamulNotEffectLedger.Checked = false;

                if (dt.Rows[0][2].ToString().CompareTo("True") == 0)
                    chbTransportVasuliReqrd.Checked = true;
                else
                    chbTransportVasuliReqrd.Checked = false;

                if (dt.Rows[0][3].ToString().CompareTo("True") == 0)
                    chbVehLedgerEffectAfterPODReqrd.Checked = true;
                else
                    chbVehLedgerEffectAfterPODReqrd.Checked = false;

                if (dt.Rows[0][4].ToString().CompareTo("True") == 0)
                    chbSelfVehBookingReqrd.Checked = true;
                else
                    chbSelfVehBookingReqrd.Checked = false;

                try
                { 
                    // Maps the stored ledger code (column 5) to its party name through
                    // dtExpLedgers. First() throws when no row matches. The empty catch then
                    // leaves the combo's previous text in place, and the other settings still
                    // load.
                    cbMamulLedgerPaid.Text = dtExpLedgers.AsEnumerable().Where(d => d["LdgCode"].ToString() == dt.Rows[0][5].ToString()).Select(d => d["Party"].ToString()).First();
                }
                catch (Exception ex) { }

                // Combo Text is set directly. A stored value that is not in the list is still
                // shown as typed text.
                cbLedgerMaintainOf.Text = dt.Rows[0][6].ToString();

                try
                {
                    cbMamulLedgerRecd.Text = dtExpLedgers.AsEnumerable().Where(d => d["LdgCode"].ToString() == dt.Rows[0][7].ToString()).Select(d => d["Party"].ToString()).First();
                }
                catch (Exception ex) { }

                if (dt.Rows[0][8].ToString().CompareTo("True") == 0)
                    chbAdvanceFromBookingDirectPostReqrd.Checked = true;
                else
                    chbAdvanceFromBookingDirectPostReqrd.Checked = false;

                if (dt.Rows[0][9].ToString().CompareTo("True") == 0)
                    chbTptGrChargesShowExtraInBillReqrd.Checked = true;
                else
                    chbTptGrChargesShowExtraInBillReqrd.Checked = false;

                if (dt.Rows[0][10].ToString().CompareTo("True") == 0)
                    chbTptLoaderMachineBillingReqrd.Checked = true;
                else
                    chbTptLoaderMachineBillingReqrd.Checked = false;

                // From here on, columns are read by name, so their position in the SELECT no
                // longer matters.
                txtBillingGrAmtPer.Text=dt.Rows[0]["TptBillingGrAmtPer"].ToString();
                txtSuppleGrAmtPer.Text = dt.Rows[0]["TptSupplementryGrAmtPer"].ToString();
                cbTptDefaultPayMode.Text = dt.Rows[0]["TptDefaultPayMode"].ToString();
                cbTptDefaultBillingOn.Text = dt.Rows[0]["TptDefaultBillingOn"].ToString();
                txtTptDefaultFromStn.Text = dt.Rows[0]["TptDefaultFromStn"].ToString();

                if (dt.Rows[0]["BookingNoInLrEntryReqrd"].ToString().CompareTo("True") == 0)
                    chbBookingNoInLrEntryReqrd.Checked = true;
                else
                    chbBookingNoInLrEntryReqrd.Checked = false;

                if (dt.Rows[0]["VehicleLedgerShowReqrd"].ToString().CompareTo("True") == 0)
                    chbVehicleLedgerShowReqrd.Checked = true;
                else
                    chbVehicleLedgerShowReqrd.Checked = false;

                if (dt.Rows[0]["TptOtherGrEntryReqrd"].ToString().CompareTo("True") == 0)
                    chbTptOtherGrEntryReqrd.Checked = true;
                else
                    chbTptOtherGrEntryReqrd.Checked = false;

                if (dt.Rows[0]["UnloadingInExtraAtBillingForBrokersReqrd"].ToString().CompareTo("True") == 0)
                    chbUnloadingInExtraAtBillingForBrokersReqrd.Checked = true;
                else
                    chbUnloadingInExtraAtBillingForBrokersReqrd.Checked = false;

                if (dt.Rows[0]["TptManualBillingReqrd"].ToString().CompareTo("True") == 0)
                    chbManualBillingReqrdTpt.Checked = true;
                else
                    chbManualBillingReqrdTpt.Checked = false;

                if (dt.Rows[0]["BrokerWiseReceiveChallanReqrdTpt"].ToString().CompareTo("True") == 0)
                    chbBrokerWiseReceiveChallanReqrdTpt.Checked = true;
                else
                    chbBrokerWiseReceiveChallanReqrdTpt.Checked = false;

                // Unlike the string comparisons above, Convert.ToBoolean throws on DBNull. A null
                // in this or any later Convert.ToBoolean column jumps to the outer catch and skips
                // every control after it.
                if (Convert.ToBoolean(dt.Rows[0]["InVasuliModeInvoiceNotReqrd"]))
                    chbInVasuliModeInvoiceNotReqrd.Checked = true;
                else
                    chbInVasuliModeInvoiceNotReqrd.Checked = false;

                cbDecimalInWeightTptReqrd.Text = dt.Rows[0]["DecimalInWeightTptReqrd"].ToString();
               
                try
                {
                    // Looks up the code in dtPurchaseTaxLedger, which was filled at the top of
                    // this method. The lookup therefore depends on that query having run first.
                    // With no match, the combo keeps its text.
                    cbTptVasuliLedgerPurchase.Text = dtPurchaseTaxLedger.AsEnumerable().Where(d => d["LdgCode"].ToString() == dt.Rows[0]["TptVasuliPurchaseLedgerCode"].ToString()).Select(d => d["Party"].ToString()).First();
                }
                catch (Exception ex) { }

                if (Convert.ToBoolean(dt.Rows[0]["TptAdvanceRecevingInGrEntryReqrd"]))
                    chbTptAdvanceRecevingInGrEntryReqrd.Checked = true;
                else
                    chbTptAdvanceRecevingInGrEntryReqrd.Checked = false;

                if (Convert.ToBoolean(dt.Rows[0]["TptToStationReqrd"]))
                    chbTptToStationReqrd.Checked = true;
                else
                    chbTptToStationReqrd.Checked = false;

                if (Convert.ToBoolean(dt.Rows[0]["TptGrDetailsInBookingReqrd"]))
                    chbTptGrDetailsInBookingReqrd.Checked = true;
                else
                    chbTptGrDetailsInBookingReqrd.Checked = false;

                cbTptSelfVehicleEntryOn.Text = dt.Rows[0]["TptSelfVehicleEntryOn"].ToString();

                if (Convert.ToBoolean(dt.Rows[0]["TptBillingAfterAdvanceDeductionReqrd"]))
                    chbTptBillingAfterAdvanceDeductionReqrd.Checked = true;
                else
                    chbTptBillingAfterAdvanceDeductionReqrd.Checked = false;
                
                // Heading texts are copied as stored. DBNull becomes an empty text box.
                txtExtraHeadingTpt.Text = dt.Rows[0]["TptBillExtraHeading"].ToString();
                txtGrChargesHeadingTpt.Text = dt.Rows[0]["TptBillGrChargesHeading"].ToString();
                txtDoorDelvChargesHeadingTpt.Text = dt.Rows[0]["TptBillDoorDelvHeading"].ToString();
                txtOtherHeadingTpt.Text = dt.Rows[0]["TptBillOtherHeading"].ToString();
                txtOther2HeadingTpt.Text = dt.Rows[0]["TptBillOther2Heading"].ToString();

                if (Convert.ToBoolean(dt.Rows[0]["TptSingleInvForBothBooking"]))
                    chbSingleInvoiceForBothBookingReqrd.Checked = true;
                else
                    chbSingleInvoiceForBothBookingReqrd.Checked = false;

                if (Convert.ToBoolean(dt.Rows[0]["TptAdvanceShouldNotBeEffectInAccSelfVehReqrd"]))
                    chbTptAdvanceShouldNotBeEffectInAccSelfVehReqrd.Checked = true;
                else
                    chbTptAdvanceShouldNotBeEffectInAccSelfVehReqrd.Checked = false;

                try
                {
                    // Same lookup as the vasuli ledger: a code with no party in
                    // dtPurchaseTaxLedger leaves the freight combo unchanged.
                    cbTptFreightLedgerPurchase.Text = dtPurchaseTaxLedger.AsEnumerable().Where(d => d["LdgCode"].ToString() == dt.Rows[0]["TptFreightLedgerPurchase"].ToString()).Select(d => d["Party"].ToString()).First();
                }
                catch (Exception ex) { }

                if (Convert.ToBoolean(dt.Rows[0]["TptChallanForSelfVehicleBookingReqrd"]))
                    chbChallanForSelfVehicleBookingTptReqrd.Checked = true;
                else
                    chbChallanForSelfVehicleBookingTptReqrd.Checked = false;

                if (Convert.ToBoolean(dt.Rows[0]["TptRateDetailsInChallanForVehicleReqrd"]))
                    chbRateDetailsInChallanForVehicleReqrd.Checked = true;
                else
                    chbRateDetailsInChallanForVehicleReqrd.Checked = false;

                try
                {
                    // Searches dtExpCreditrLedgers, not the purchase list. If that table is null
                    // or has no matching row, the exception is swallowed here.
                    cbTptFeulLedgerForChallan.Text = dtExpCreditrLedgers.AsEnumerable().Where(d => d["LdgCode"].ToString() == dt.Rows[0]["TptFeulLedgerForChallan"].ToString()).Select(d => d["Party"].ToString()).First();
                }
                catch (Exception ex) { }
            }
            catch (Exception ex)
            { }

        }

        /// <summary>
        /// Shows the general settings from mCtrl. Before doing so, it locks some options once
        /// transactions exist for the company. The outer catch swallows every exception, so an
        /// empty result, a null or a date out of range stops the remaining assignments without
        /// notice.
        /// </summary>
        void RefreshGen()
        {
            try
            {

                // Only the row count matters here; the invoice numbers themselves are not used.
                SQL = "  Select SalInvoiceNo from tSale Where CompId='" + GeneralClass.CompID + "' ";
                DataTable dtCk = GeneralClass.SelectionQuery(SQL);
                // The check is Count > 1, so these five boxes are disabled only when the company
                // has two or more sales rows. With zero or one they keep their current Enabled
                // state. Nothing in this method sets Enabled back to true.
                if (dtCk.Rows.Count > 1)
                {
                    chbSecondUnitReqrd.Enabled = false;
                    chbConversionReqrd.Enabled = false;
                    chbBundleReqrd.Enabled = false;
                    chbJointMastersReqrd.Enabled = false;
                    chbOtherAfterTaxCalc.Enabled = false;
                }

                SQL = "  Select StiStIssueNo from tStockIssue Where CompId='" + GeneralClass.CompID + "' ";
                DataTable ckDt = GeneralClass.SelectionQuery(SQL);
                // Same rule for stock issues: the two stock-issue options are disabled only from
                // the second tStockIssue row on.
                if (ckDt.Rows.Count > 1)
                {
                    chbStockEffectInStockIssueReqrd.Enabled = false;
                    chbStockIssuePartyLedgerEffectReqrd.Enabled = false;
                }

                // Positional reads below go from 0 to 56, plus 58. Index 57 (MrpEditableReqrd) is
                // read by name. Inserting or moving any column in this list shifts which control
                // receives which value.
                SQL = " Select MultiSeries, AdditionalTax, ProductCode, SaleBillAutoRound, BackDateBillingAllow, TinCheckReqrd, DLNoCheckReqrd, MultiStoreReqrd, "
                    + " DivisionMktReqrd, ProdModeReqrd, ProdTypeReqrd, ScheduleReqrd, NarcoticReqrd, MfgDateReqrd, GenericReqrd, SecondUnitReqrd, NegativeStockReqrd, MRReqrd, AutoBatchReqrd, AskPrintDetailReqrd, ConversionReqrd, CaseCalcAutoReqrd, SerialNosReqrd, DiscInRsReqrd, TradeRateReqrd, JointMastersReqrd, "
                    + " DirectPrintReqrd, DefaultSaleType, BundleReqrd, SaleLastTranOf, ReOrderOnEnteredQtyReqrd, TptBillingWeightWise, OtherAfterTaxCalc, "
                    + " TptLedgerEntryOn, NearExpiryDays, DataFreezUpto, ShortCutMenuReqrd, BankFreezUpto, ServerNameReport, MultiSeriesReqrdPurchase, "
                    + " PartyWiseTypeWiseRateReqrd, FreeQtyReqrdInPurchase, FreeQtyReqrdInSale, ProductWiseDiscReqrdInPurchase, ProductWiseDiscReqrdInSale,MrpReqrdInPurchase, MrpReqrdInSale, BatchNoMaxReqrd, "
                    + " VoucherEntryTypeReqrd, CashNegativeInPaymentReqrd, StockIssuePartyLedgerEffectReqrd, StockEffectInStockIssueReqrd, ReceiptOtherReqrd, SaleDetailOnRetailReqrd, CalculationTypeReqrd , ShowLastTranInPurcOrderOf, PurcBillAutoRoundReqrd, MrpEditableReqrd, ExciseEditableInPurcReqrd "
                    + " from mCtrl Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
               
                // Only row 0 is used, as in RefreshTrans. With no row, nothing below runs.
                DataTable dt = SelectionQuery(SQL);

                // Columns 0 to 31 use the "True" string match, so a DBNull simply shows as
                // unchecked.
                if (dt.Rows[0][0].ToString().CompareTo("True") == 0)
                    chbMultiSeries.Checked = true;
                else
                    chbMultiSeries.Checked = false;

                if (dt.Rows[0][1].ToString().CompareTo("True") == 0)
                    chbAdditionalTax.Checked = true;
                else
                    chbAdditionalTax.Checked = false;

                if (dt.Rows[0][2].ToString().CompareTo("True") == 0)
                    chbProductCode.Checked = true;
                else
                    chbProductCode.Checked = false;

                if (dt.Rows[0][3].ToString().CompareTo("True") == 0)
                    chbAutoRoundSale.Checked = true;
                else
                    chbAutoRoundSale.Checked = false;

                if (dt.Rows[0][4].ToString().CompareTo("True") == 0)
                    chbBackDateBilling.Checked = true;
                else
                    chbBackDateBilling.Checked = false;

                if (dt.Rows[0][5].ToString().CompareTo("True") == 0)
                    chbTinCheckReqrd.Checked = true;
                else
                    chbTinCheckReqrd.Checked = false;

                if (dt.Rows[0][6].ToString().CompareTo("True") == 0)
                    chbDLCheckReqrd.Checked = true;
                else
                    chbDLCheckReqrd.Checked = false;

                if (dt.Rows[0][7].ToString().CompareTo("True") == 0)
                    chbMuliStoreReqrd.Checked = true;
                else
                    chbMuliStoreReqrd.Checked = false;

                if (dt.Rows[0][8].ToString().CompareTo("True") == 0)
                    chbDivisionMktReqrd.Checked = true;
                else
                    chbDivisionMktReqrd.Checked = false;

                if (dt.Rows[0][9].ToString().CompareTo("True") == 0)
                    chbProdModeReqrd.Checked = true;
                else
                    chbProdModeReqrd.Checked = false;

                if (dt.Rows[0][10].ToString().CompareTo("True") == 0)
                    chbProdTypeReqrd.Checked = true;
                else
                    chbProdTypeReqrd.Checked = false;

                if (dt.Rows[0][11].ToString().CompareTo("True") == 0)
                    chbScheduleReqrd.Checked = true;
                else
                    chbScheduleReqrd.Checked = false;

                if (dt.Rows[0][12].ToString().CompareTo("True") == 0)
                    chbNarcoticReqrd.Checked = true;
                else
                    chbNarcoticReqrd.Checked = false;

                if (dt.Rows[0][13].ToString().CompareTo("True") == 0)
                    chbMfgDateReqrd.Checked = true;
                else
                    chbMfgDateReqrd.Checked = false;

                if (dt.Rows[0][14].ToString().CompareTo("True") == 0)
                    chbGenericReqrd.Checked = true;
                else
                    chbGenericReqrd.Checked = false;

                // A disabled checkbox still accepts Checked from code. So the stored value shows
                // even when the sales check above has locked the box against user edits.
                if (dt.Rows[0][15].ToString().CompareTo("True") == 0)
                    chbSecondUnitReqrd.Checked = true;
                else
                    chbSecondUnitReqrd.Checked = false;

                if (dt.Rows[0][16].ToString().CompareTo("True") == 0)
                    chbNegativeReqrd.Checked = true;
                else
                    chbNegativeReqrd.Checked = false;

                if (dt.Rows[0][17].ToString().CompareTo("True") == 0)
                    chbMrReqrd.Checked = true;
                else
                    chbMrReqrd.Checked = false;

                if (dt.Rows[0][18].ToString().CompareTo("True") == 0)
                    chbAutoBatchReqrd.Checked = true;
                else
                    chbAutoBatchReqrd.Checked = false;

                if (dt.Rows[0][19].ToString().CompareTo("True") == 0)
                    chbAskPrintDetailReqrd.Checked = true;
                else
                    chbAskPrintDetailReqrd.Checked = false;

                if (dt.Rows[0][20].ToString().CompareTo("True") == 0)
                    chbConversionReqrd.Checked = true;
                else
                    chbConversionReqrd.Checked = false;

                if (dt.Rows[0][21].ToString().CompareTo("True") == 0)
                    chbCaseCalcAutoReqrd.Checked = true;
                else
                    chbCaseCalcAutoReqrd.Checked = false;

                if (dt.Rows[0][22].ToString().CompareTo("True") == 0)
                    chbSerialNosReqrd.Checked = true;
                else
                    chbSerialNosReqrd.Checked = false;

                if (dt.Rows[0][23].ToString().CompareTo("True") == 0)
                    chbDiscInRsReqrd.Checked = true;
                else
                    chbDiscInRsReqrd.Checked = false;

                if (dt.Rows[0][24].ToString().CompareTo("True") == 0)
                    chbTradeRateReqrd.Checked = true;
                else
                    chbTradeRateReqrd.Checked = false;

                if (dt.Rows[0][25].ToString().CompareTo("True") == 0)
                    chbJointMastersReqrd.Checked = true;
                else
                    chbJointMastersReqrd.Checked = false;

                if (dt.Rows[0][26].ToString().CompareTo("True") == 0)
                    chbDirectPrintReqrd.Checked = true;
                else
                    chbDirectPrintReqrd.Checked = false;

                // Column 27 (DefaultSaleType) feeds the invoice-type combo as plain text.
                cbInvoiceType.Text = dt.Rows[0][27].ToString();

                if (dt.Rows[0][28].ToString().CompareTo("True") == 0)
                    chbBundleReqrd.Checked = true;
                else
                    chbBundleReqrd.Checked = false;

                cbSaleLastTranOf.Text = dt.Rows[0][29].ToString();

                if (dt.Rows[0][30].ToString().CompareTo("True") == 0)
                    chbReOrderOnEnteredQtyReqrd.Checked = true;
                else
                    chbReOrderOnEnteredQtyReqrd.Checked = false;

                if (dt.Rows[0][31].ToString().CompareTo("True") == 0)
                    chbTptBillingWeightWise.Checked = true;
                else
                    chbTptBillingWeightWise.Checked = false;

                // From column 32 on, flags are read as numbers. Convert.ToInt16 turns a bit true
                // into 1 and false into 0, so only 1 checks the box. A DBNull throws and stops
                // everything after it.
                if (Convert.ToInt16(dt.Rows[0][32]) == 1)
                    chbOtherAfterTaxCalc.Checked = true;
                else
                    chbOtherAfterTaxCalc.Checked = false;

                cbTptLedgerEntryOn.Text = dt.Rows[0][33].ToString();

                txtNearExpiryDays.Text = dt.Rows[0][34].ToString();
                // Convert.ToDateTime throws on DBNull. A DateTimePicker also throws if the value
                // falls outside its MinDate–MaxDate range. Either way the rest of the settings are
                // skipped.
                dtpDataFreezUpto.Value = Convert.ToDateTime(dt.Rows[0][35]);

                if (Convert.ToInt16(dt.Rows[0][36]) == 1)
                    chbShortCutMenuReqrd.Checked = true;
                else
                    chbShortCutMenuReqrd.Checked = false;

                // Same conversion and range rule as the data-freeze date above. A failure here
                // leaves the server name and every later flag unset.
                dtpBankFreezeUpto.Value = Convert.ToDateTime(dt.Rows[0][37]);

                txtServerNameReport.Text = dt.Rows[0][38].ToString();

                if (Convert.ToInt16(dt.Rows[0][39]) == 1)
                    chbMultiSeriesReqrdPurchase.Checked = true;
                else
                    chbMultiSeriesReqrdPurchase.Checked = false;

                if (Convert.ToInt16(dt.Rows[0][40]) == 1)
                    chbPartyWiseTypeWiseRateReqrd.Checked = true;
                else
                    chbPartyWiseTypeWiseRateReqrd.Checked = false;

                if (Convert.ToInt16(dt.Rows[0][41]) == 1)
                    chbFreeQtyReqrdInPurchase.Checked = true;
                else
                    chbFreeQtyReqrdInPurchase.Checked = false;

                if (Convert.ToInt16(dt.Rows[0][42]) == 1)
                    chbFreeQtyReqrdInSale.Checked = true;
                else
                    chbFreeQtyReqrdInSale.Checked = false;

                if (Convert.ToInt16(dt.Rows[0][43]) == 1)
                    chbProductWiseDiscInPurchase.Checked = true;
                else
                    chbProductWiseDiscInPurchase.Checked = false;

                if (Convert.ToInt16(dt.Rows[0][44]) == 1)
                    chbProductWiseDiscInSale.Checked = true;
                else
                    chbProductWiseDiscInSale.Checked = false;

                if (Convert.ToInt16(dt.Rows[0][45]) == 1)
                    chbMrpReqrdInPurchase.Checked = true;
                else
                    chbMrpReqrdInPurchase.Checked = false;

                if (Convert.ToInt16(dt.Rows[0][46]) == 1)
                    chbMrpReqrdInSale.Checked = true;
                else
                    chbMrpReqrdInSale.Checked = false;

                if (Convert.ToInt16(dt.Rows[0][47]) == 1)
                    chbBatchNoMaxReqrd.Checked = true;
                else
                    chbBatchNoMaxReqrd.Checked = false;

                if (Convert.ToInt16(dt.Rows[0][48]) == 1)
                    chbVoucherEntryTypeReqrd.Checked = true;
                else
                    chbVoucherEntryTypeReqrd.Checked = false;

                if (Convert.ToInt16(dt.Rows[0][49]) == 1)
                    chbCashNegativeInPaymentReqrd.Checked = true;
                else
                    chbCashNegativeInPaymentReqrd.Checked = false;

                if (Convert.ToInt16(dt.Rows[0][50]) == 1)
                    chbStockIssuePartyLedgerEffectReqrd.Checked = true;
                else
                    chbStockIssuePartyLedgerEffectReqrd.Checked = false;

                if (Convert.ToInt16(dt.Rows[0][51]) == 1)
                    chbStockEffectInStockIssueReqrd.Checked = true;
                else
                    chbStockEffectInStockIssueReqrd.Checked = false;

                if (Convert.ToInt16(dt.Rows[0][52]) == 1)
                    chbReceiptOtherReqrd.Checked = true;
                else
                    chbReceiptOtherReqrd.Checked = false;

                if (Convert.ToInt16(dt.Rows[0][53]) == 1)
                    chbSaleDetailOnRetailReqrd.Checked = true;
                else
                    chbSaleDetailOnRetailReqrd.Checked = false;

                if (Convert.ToInt16(dt.Rows[0][54]) == 1)
                    chbCalculationTypeReqrd.Checked = true;
                else
                    chbCalculationTypeReqrd.Checked = false;

                cbShowLastTranInPurcOrderOf.Text = dt.Rows[0][55].ToString();

                if (Convert.ToInt16(dt.Rows[0][56]) == 1)
                    chbPurcBillAutoRoundReqrd.Checked = true;
                else
                    chbPurcBillAutoRoundReqrd.Checked = false;
                // Read by column name with Convert.ToInt32, not by index 57. The result is the
                // same, since only a value of 1 checks the box.
                if (Convert.ToInt32(dt.Rows[0]["MrpEditableReqrd"]) == 1)
                    chbMrpEditableReqrd.Checked = true;
                else
                    chbMrpEditableReqrd.Checked = false;

                // Column 58 is the last in the SELECT. If any earlier conversion threw, this box
                // keeps its previous state.
                if (Convert.ToInt16(dt.Rows[0][58]) == 1)
                    chbExciseEditableInPurcReqrd.Checked = true;
                else
                    chbExciseEditableInPurcReqrd.Checked = false;
            }
            catch (Exception ex)
            { }
        }
    }
}
