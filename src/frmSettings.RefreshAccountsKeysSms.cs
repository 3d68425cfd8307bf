/*
 * Loads the settings form's controls from the database for the current company and financial year.
 * It fills the ledger pickers, the stored control headings and ledger codes, the two key fields
 * with a fixed table-name list, the financial-year grid and the SMS settings. Every query is built
 * in the shared SQL field and run through a SelectionQuery call. RefreshAccounts keeps each ledger
 * list in a form-level DataTable so that the codes stored in mCtrl can be mapped back to Party
 * names. Those tables must therefore be loaded before the mCtrl row is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon
    {
        #region Delegate Events

        /// <summary>
        /// Fills each ledger picker from its own query, then selects the ledger whose code is saved
        /// in the company's mCtrl row for the current financial year. Pickers hold names only, so
        /// selection goes through the matching DataTable field (dtCashLedgers, dtExpLedgers,
        /// dtCardLedgers, dtDutiesAndTaxLedgers) by LdgCode.
        /// </summary>
        private void RefreshAccounts()
        {
            // This radio button is set to checked on every refresh, before any ledger data is
            // loaded.
            rbtnMfgExpDateUpdateTools.Checked = true;

            // Only the Party name goes into the picker; the matching LdgCode stays in
            // dtCashLedgers so a saved code can be turned back into a name further down. Each
            // ledger list holds every company's ledgers under joint masters (JointMastersReqrd, "Joint
            // Masters Not Required", is "False"), as the vouchers list them, and the company's own otherwise.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party, LdgCode from mLedger Where AcgCode='ACG10006' ";
            else
                SQL = " Select Party, LdgCode from mLedger Where CompID='" + GeneralClass.CompID + "' and AcgCode='ACG10006' ";
            // The table is kept in a field, not a local, because the cash-ledger lookup against
            // mCtrl further down searches it by LdgCode.
            dtCashLedgers = GeneralClass.SelectionQuery(SQL);
            cbCashSaleLedger.Items.Clear();
            for (int i = 0; i < dtCashLedgers.Rows.Count; i++)
            {
                cbCashSaleLedger.Items.Add(dtCashLedgers.Rows[i][0].ToString());
            }

            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName IN ('INDIRECT EXPENSE','DIRECT EXPENSE','DIRECT INCOME','INDIRECT INCOME') ";
            else
                SQL = " Select Party, LdgCode from V_ParMas Where CompID='" + GeneralClass.CompID + "' and  GroupName IN ('INDIRECT EXPENSE','DIRECT EXPENSE','DIRECT INCOME','INDIRECT INCOME') ";
            // One expense and income table feeds several pickers, and the round-off, discount,
            // Adhibhar and assessment lookups below all search this same table.
            dtExpLedgers = GeneralClass.SelectionQuery(SQL);
            cbRoundOffLedger.Items.Clear();
            cbDiscountLedger.Items.Clear();
            cbMamulLedgerPaid.Items.Clear();
            cbTptFeulLedgerForChallan.Items.Clear();
            cbExpLedgerForOwnVehAllExp.Items.Clear();
            cbDeductionLedgerForChallanIssue.Items.Clear();
            // Each pass adds the row's Party (column 0) to every expense picker, so item positions
            // follow the query's unsorted row order in each of them.
            for (int i = 0; i < dtExpLedgers.Rows.Count; i++)
            {
                cbRoundOffLedger.Items.Add(dtExpLedgers.Rows[i][0].ToString());
                cbDiscountLedger.Items.Add(dtExpLedgers.Rows[i][0].ToString());
                cbMamulLedgerPaid.Items.Add(dtExpLedgers.Rows[i][0].ToString());
                cbAdhibharWrb.Items.Add(dtExpLedgers.Rows[i][0].ToString());
                cbAssessmentWrb.Items.Add(dtExpLedgers.Rows[i][0].ToString());
                cbMamulLedgerRecd.Items.Add(dtExpLedgers.Rows[i][0].ToString());
                cbTptFeulLedgerForChallan.Items.Add(dtExpLedgers.Rows[i][0].ToString());
                cbExpLedgerForOwnVehAllExp.Items.Add(dtExpLedgers.Rows[i][0].ToString());
                cbDeductionLedgerForChallanIssue.Items.Add(dtExpLedgers.Rows[i][0].ToString());
            }

            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName IN ('SUNDRY CREDITORS')  AND TptType='General' Order By Party ";
            else
                SQL = " Select Party, LdgCode from V_ParMas Where CompID='" + GeneralClass.CompID + "' and  GroupName IN ('SUNDRY CREDITORS')  AND TptType='General' Order By Party ";
            // Only general-type sundry creditors are returned here, sorted by Party, and this
            // table is not used by any lookup later in this method.
            dtExpCreditrLedgers = GeneralClass.SelectionQuery(SQL);

            // Clearing here replaces the expense ledgers added to this picker in the loop above,
            // so after this method it lists only the sundry creditors from dtExpCreditrLedgers.
            cbTptFeulLedgerForChallan.Items.Clear();
            for (int i = 0; i < dtExpCreditrLedgers.Rows.Count; i++)
            {
                cbTptFeulLedgerForChallan.Items.Add(dtExpCreditrLedgers.Rows[i][0].ToString());
            }

            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party, LdgCode from mLedger Where AcgCode='ACG10005' ";
            else
                SQL = " Select Party, LdgCode from mLedger Where CompID='" + GeneralClass.CompID + "' and AcgCode='ACG10005' ";
            // Card and Paytm pickers share this one table, so their saved codes in mCtrl columns 9
            // and 10 are both resolved against the same ledger set.
            dtCardLedgers = GeneralClass.SelectionQuery(SQL);
            cbCardSaleLedger.Items.Clear();
            cbPaytmSaleLedger.Items.Clear();
            for (int i = 0; i < dtCardLedgers.Rows.Count; i++)
            {
                cbCardSaleLedger.Items.Add(dtCardLedgers.Rows[i][0].ToString());
                cbPaytmSaleLedger.Items.Add(dtCardLedgers.Rows[i][0].ToString());
            }

            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party, LdgCode from mLedger Where AcgCode='ACG10014' ";
            else
                SQL = " Select Party, LdgCode from mLedger Where CompID='" + GeneralClass.CompID + "' and AcgCode='ACG10014' ";
            // Duties-and-tax ledgers come only from mLedger rows with this account group code,
            // filtered by company unless JointMastersReqrd is "False".
            dtDutiesAndTaxLedgers = GeneralClass.SelectionQuery(SQL);
            cbDutiesAndTaxAdjstLeder.Items.Clear();
            for (int i = 0; i < dtDutiesAndTaxLedgers.Rows.Count; i++)
            {
                cbDutiesAndTaxAdjstLeder.Items.Add(dtDutiesAndTaxLedgers.Rows[i][0].ToString());
            }

            // Column positions matter because the code below reads by index: 0 to 2 are headings,
            // 3 to 7 are cash, round-off, discount, Adhibhar and assessment ledger codes, 8 is the
            // excise heading, and 9 to 11 are card, Paytm and duties-and-tax codes.
            SQL = " Select TinHeading, CstHeading, BatchHeading, CashSaleLedgerCode, RoundOffLedgerCode, DiscountLedgerCode, AdhibharWrbLedgerCode, " +
                  " AssessmentWrbLedgerCode, ExciseHeading, CardSaleLedgerCode, PaytmSaleLedgerCode, DutiesAndTaxLedgerCode from mCtrl " +
                  " Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";

            // A matching mCtrl row for this CompId and FnYrCode is required, since Rows[0] is read
            // without a count check and an empty result throws on the next line.
            DataTable dt = SelectionQuery(SQL);
            txtTINHeading.Text = dt.Rows[0][0].ToString();
            txtCSTHeading.Text = dt.Rows[0][1].ToString();
            txtBatchNoHeading.Text = dt.Rows[0][2].ToString();

            // First() throws InvalidOperationException when the saved code matches no row in the
            // list, so this lookup is wrapped and a missing or mismatched cash ledger code leaves
            // the picker's text as it was.
            try { cbCashSaleLedger.Text = dtCashLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString().CompareTo(dt.Rows[0][3].ToString()) == 0).
                                               Select(d => d["Party"].ToString()).First(); } catch (Exception excs) { }

            // Worked example: if column 4 holds a code equal to the LdgCode of the third row of
            // dtExpLedgers, that row's Party becomes the round-off picker's text. CompareTo is the
            // culture-aware string comparison, and a result of 0 means equal.
            try { cbRoundOffLedger.Text = dtExpLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString().CompareTo(dt.Rows[0][4].ToString()) == 0).
                                               Select(d => d["Party"].ToString()).First(); } catch (Exception exro) { }

            try { cbDiscountLedger.Text = dtExpLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString().CompareTo(dt.Rows[0][5].ToString()) == 0).
                                               Select(d => d["Party"].ToString()).First(); } catch (Exception exdi) { }

            // Adhibhar and assessment codes (columns 6 and 7) are looked up in the expense table,
            // so a saved code for a ledger outside those four expense and income groups leaves
            // these pickers unchanged.
            try { cbAdhibharWrb.Text = dtExpLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString().CompareTo(dt.Rows[0][6].ToString()) == 0).
                                               Select(d => d["Party"].ToString()).First(); } catch (Exception exad) { }

            try { cbAssessmentWrb.Text = dtExpLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString().CompareTo(dt.Rows[0][7].ToString()) == 0).
                                               Select(d => d["Party"].ToString()).First(); } catch (Exception exas) { }

            // Column 9 holds the card-sale code, and it is read before the excise heading in
            // column 8. The order does not matter because each step reads its own column of the
            // same row.
            try { cbCardSaleLedger.Text = dtCardLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString().CompareTo(dt.Rows[0][9].ToString()) == 0).
                                               Select(d => d["Party"].ToString()).First(); } catch(Exception Ex1) { }

            // The excise heading is plain text copied straight from column 8, with no lookup.
            txtExciseHeading.Text = dt.Rows[0][8].ToString();

            try { cbPaytmSaleLedger.Text = dtCardLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString().CompareTo(dt.Rows[0][10].ToString()) == 0).
                                               Select(d => d["Party"].ToString()).First(); } catch (Exception Ex2) { }

            // As with the other lookups, a saved duties-and-tax code that matches no ledger is
            // swallowed by the empty catch, and the picker keeps its previous text.
            try { cbDutiesAndTaxAdjstLeder.Text = dtDutiesAndTaxLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString().CompareTo(dt.Rows[0][11].ToString()) == 0).
                                               Select(d => d["Party"].ToString()).First(); } catch (Exception Ex2) { }

        }

        /// <summary>
        /// Shows the two stored key values and rebuilds LstTables, the form's list of table names.
        /// </summary>
        private void RefreshKeys()
        {
            // FindCode is given the query and the table name, and its result is trimmed before
            // display, so padding stored in the column does not show in the picker.
            string result = GeneralClass.FindCode("select First from mCtrlnew", "mCtrlnew");
            cbKey1.Text = result.Trim();
            string result2 = GeneralClass.FindCode("select Second from mCtrlnew", "mCtrlnew");
            cbKey2.Text = result2.Trim();

            // A new list replaces any earlier one, so calling this method again does not add each
            // name a second time.
            LstTables = new List<string>();
            LstTables.Add("tBankReconciliation");
            LstTables.Add("tBillChangeHistory");
            LstTables.Add("tExcPo");
            LstTables.Add("tExcPur");
            LstTables.Add("tExcPurRateDiffCN");
            LstTables.Add("tExcPurRateDiffDN");
            LstTables.Add("tExcPurRet");
            LstTables.Add("tExcPurRetCh");
            LstTables.Add("tExcRepIssue");
            LstTables.Add("tExcReplRec");
            LstTables.Add("tExcSale");
            LstTables.Add("tExcSaleCh");
            LstTables.Add("tExcSalePerf");
            LstTables.Add("tExcSaleRateDiffCN");
            LstTables.Add("tExcSaleRateDiffDN");
            LstTables.Add("tExcSaleRet");
            LstTables.Add("tExcStIssue");
            LstTables.Add("tExcStRec");
            LstTables.Add("tFormsIssue");
            LstTables.Add("tKot");
            LstTables.Add("tKotDetails");
            LstTables.Add("tMainDeleHis");
            LstTables.Add("tMfgCnvr");
            LstTables.Add("tMfgCnvrDetail");
            LstTables.Add("tMfgCnvrMainDetail");
            LstTables.Add("tMfgConversion");
            LstTables.Add("tPpdQpdCodLedgAdjust");
            LstTables.Add("tPrnFinishTransfer");
            LstTables.Add("tPrnFinishTransferDetails");
            LstTables.Add("tPrnFormulation");
            LstTables.Add("tPrnFormulationDetails");
            LstTables.Add("tPrnIssue");
            LstTables.Add("tPrnIssueDetails");
            LstTables.Add("tPrnJobCard");
            LstTables.Add("tPrnJobCardDetails");
            LstTables.Add("tPrnJobProcess");
            LstTables.Add("tPrnReturn");
            LstTables.Add("tPrnReturnDetails");
            LstTables.Add("tPrnSingleToMultiTransfer");
            LstTables.Add("tPrnSingleToMultiTransferDetails");
            LstTables.Add("tptBookingDocket");
            LstTables.Add("tptBookingDocketDelvDet");
            LstTables.Add("tptBookingDocketDetail");
            LstTables.Add("tptBookingRecvdDocketDelvDet");
            LstTables.Add("tptBookingRegister");
            LstTables.Add("tptCoverNote");
            LstTables.Add("tptCoverNoteDetails");
            LstTables.Add("tptDocChallan");
            LstTables.Add("tptDocChallanDetails");
            LstTables.Add("tptDocChallanReceive");
            LstTables.Add("tptDocChallanReceiveDetails");
            LstTables.Add("tptDocChallanRecvCommDet");
            LstTables.Add("tptDocChRecIssToThr");
            LstTables.Add("tptDocChRecIssToThrCommDet");
            LstTables.Add("tptDocChRecIssToThrDetails");
            LstTables.Add("tptGrTrackStatus");
            LstTables.Add("tptLRdetail");
            LstTables.Add("tptLRdetailThrPur");
            LstTables.Add("tptLrDetailVehBookSelf");
            LstTables.Add("tptMoneyReceipt");
            LstTables.Add("tptPurchase");
            LstTables.Add("tptPurchaseDetail");
            LstTables.Add("tptPurchaseGen");
            LstTables.Add("tptPurchaseGenDetail");
            LstTables.Add("tptQuoteSale");
            LstTables.Add("tptQuoteSaleDetail");
            LstTables.Add("tptSale");
            LstTables.Add("tptSaleBdetail");
            LstTables.Add("tptSaleBDetail2");
            LstTables.Add("tptSaleBdetailM");
            LstTables.Add("tptSaleDocketRecd");
            LstTables.Add("tptSaleDocketRecdDetails");
            LstTables.Add("tptSaleLoader");
            LstTables.Add("tptSaleLoaderDetail");
            LstTables.Add("tptSupplementryInvoice");
            LstTables.Add("tptSupplementryInvoiceDetails");
            LstTables.Add("tptTripManage");
            LstTables.Add("tptTripManageDetail");
            LstTables.Add("tptVehBookingSelf");
            LstTables.Add("tptVehOtherDetailSelf");
            LstTables.Add("tPurChallan");
            LstTables.Add("tPurChallanDetail");
            LstTables.Add("tPurchase");
            LstTables.Add("tPurchaseDetail");
            LstTables.Add("tPurchaseDetail2");
            LstTables.Add("tPurchaseDetailBLLPL");
            LstTables.Add("tPurchaseOtherCharges");
            LstTables.Add("tPurOrder");
            LstTables.Add("tPurOrderDetail");
            LstTables.Add("tPurRateDiffCN");
            LstTables.Add("tPurRateDiffCNDetail");
            LstTables.Add("tPurRateDiffDN");
            LstTables.Add("tPurRateDiffDNDetail");
            LstTables.Add("tPurRetSerialDetail");
            LstTables.Add("tPurReturn");
            LstTables.Add("tPurReturnChallan");
            LstTables.Add("tPurReturnChallanDetail");
            LstTables.Add("tPurReturnDetail");
            LstTables.Add("tPurSerialDetail");
            LstTables.Add("tQuotePur");
            LstTables.Add("tQuotePurDetail");
            LstTables.Add("tQuoteSale");
            LstTables.Add("tQuoteSaleDetail");
            LstTables.Add("tRansact");
            LstTables.Add("tRepIssue");
            LstTables.Add("tRepIssueDetail");
            LstTables.Add("tReplacement");
            LstTables.Add("tReplReceive");
            LstTables.Add("tReplReceiveDetail");
            LstTables.Add("tRprSerialDetail");
            LstTables.Add("tSale");
            LstTables.Add("tSaleBundleDetail");
            LstTables.Add("tSaleChallan");
            LstTables.Add("tSaleChallan2");
            LstTables.Add("tSaleChallanBundleDetail");
            LstTables.Add("tSaleChallanDetail");
            LstTables.Add("tSaleCrNotesAdjust");
            LstTables.Add("tSaleDetail");
            LstTables.Add("tSaleDetailSerialOnRetail");
            LstTables.Add("tSaleInstallment");
            LstTables.Add("tSaleInstallmentDetails");
            LstTables.Add("tSaleOrder");
            LstTables.Add("tSaleOrderDetail");
            LstTables.Add("tSaleOtherCharges");
            LstTables.Add("tSalePerf");
            LstTables.Add("tSalePerfBundleDetail");
            LstTables.Add("tSalePerfDetail");
            LstTables.Add("tSaleRateDiffCN");
            LstTables.Add("tSaleRateDiffCNDetail");
            LstTables.Add("tSaleRateDiffDN");
            LstTables.Add("tSaleRateDiffDNDetail");
            LstTables.Add("tSaleReturn");
            LstTables.Add("tSaleReturnDetail");
            LstTables.Add("tScrapLedger");
            LstTables.Add("tStockIssue");
            LstTables.Add("tStockIssueDetail");
            LstTables.Add("tStockReceive");
            LstTables.Add("tStockReceiveDetail");
            LstTables.Add("tTaxCreditNote");
            LstTables.Add("tTaxDebitNote");
            LstTables.Add("tTaxJorGstInw");
            LstTables.Add("tTaxPo");
            LstTables.Add("tTaxPur");
            LstTables.Add("tTaxPurCh");
            LstTables.Add("tTaxPurRateDiffCN");
            LstTables.Add("tTaxPurRateDiffDN");
            LstTables.Add("tTaxPurRet");
            LstTables.Add("tTaxPurRetCh");
            LstTables.Add("tTaxPurTpt");
            LstTables.Add("tTaxRepIssue");
            LstTables.Add("tTaxReplRec");
            LstTables.Add("tTaxSale");
            LstTables.Add("tTaxSaleCh");
            LstTables.Add("tTaxSalePerf");
            LstTables.Add("tTaxSaleRateDiffCN");
            LstTables.Add("tTaxSaleRateDiffDN");
            LstTables.Add("tTaxSaleRet");
            LstTables.Add("tTaxSo");
            LstTables.Add("tTaxStIssue");
            LstTables.Add("tTaxStRec");
            LstTables.Add("vConDetail");
            LstTables.Add("vContra");
            LstTables.Add("vCreditNote");
            LstTables.Add("vCrNoteDetail");
            LstTables.Add("vDebitNote");
            LstTables.Add("vDrNoteDetail");
            LstTables.Add("vJorDetail");
            LstTables.Add("vJorGstInwDetail");
            LstTables.Add("vJournal");
            LstTables.Add("vJournalGstInw");
            LstTables.Add("vPayDetail");
            LstTables.Add("vPayment");
            LstTables.Add("vRecDetail");
            LstTables.Add("vReceipt");
            LstTables.Add("vReceiptOther");
            LstTables.Add("vRecOtherDetail");
            // After the transaction, transport and voucher tables, the list ends with the product
            // ledger, opening-stock and product barcode tables, in this order.
            LstTables.Add("tProductLedger");
            LstTables.Add("mOpStock");
            LstTables.Add("mProductBarCode");
        }

        /// <summary>
        /// Rebuilds the available financial-year grid from mFinYear for the current company only.
        /// </summary>
        private void RefreshFinYears()
        {
            // The grid is cleared first so that row index i lines up with data row i in the loop
            // below.
            dgvFinYearAvl.Rows.Clear();
            SQL = " Select FinCode, FinYearName, StartDate, EndDate from mFinYear Where CompID='" + GeneralClass.CompID + "' ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dgvFinYearAvl.Rows.Add();
                // Column 0 is a 1-based serial number, so the second financial year returned shows
                // "2".
                dgvFinYearAvl.Rows[i].Cells[0].Value = (i + 1).ToString();
                dgvFinYearAvl.Rows[i].Cells[1].Value = dt.Rows[i][0].ToString();
                dgvFinYearAvl.Rows[i].Cells[2].Value = dt.Rows[i][1].ToString();
                // Start and end dates are shown as day/month/year. Convert.ToDateTime throws on a
                // DBNull value, so each row needs both dates set.
                dgvFinYearAvl.Rows[i].Cells[3].Value = Convert.ToDateTime(dt.Rows[i][2]).ToString("dd/MM/yyyy");
                dgvFinYearAvl.Rows[i].Cells[4].Value = Convert.ToDateTime(dt.Rows[i][3]).ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// Loads the SMS gateway settings for the current company and financial year from
        /// mCtrlOther, decrypting each stored text value before showing it.
        /// </summary>
        private void RefreshSMS()
        {
            SQL = " Select SmsWebsite, SmsUsrID, SmsUsrPwd, SMSafterReceiptReqrd, SmsSenderID, SmsMsgStart, SmsMsgEnd, SmsToPendingDeliveryReqrd " +
                  " from mCtrlOther Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";

            DataTable dt = GeneralClass.SelectionQuery(SQL);

            // When no mCtrlOther row exists, every SMS control keeps whatever it held before this
            // call.
            if (dt.Rows.Count > 0)
            {
                // The website, user ID, password, sender ID and message start and end are all
                // stored encrypted, and each is passed through CryptorEngine.Decrypt with the same
                // second argument.
                txtSmsWebsite.Text = CryptorEngine.Decrypt(dt.Rows[0]["SmsWebsite"].ToString(), true);
                txtSmsUserId.Text = CryptorEngine.Decrypt(dt.Rows[0]["SmsUsrID"].ToString(), true);
                txtSmsPwd.Text = CryptorEngine.Decrypt(dt.Rows[0]["SmsUsrPwd"].ToString(), true);

                // Only the exact text "True" checks the box. DBNull turns into an empty string and
                // any other value unchecks it.
                if (dt.Rows[0]["SMSafterReceiptReqrd"].ToString().CompareTo("True") == 0)
                    chbSMSafterReceiptReqrd.Checked = true;
                else
                    chbSMSafterReceiptReqrd.Checked = false;

                txtSmsSenderId.Text = CryptorEngine.Decrypt(dt.Rows[0]["SmsSenderID"].ToString(), true);
                txtMessageStart.Text = CryptorEngine.Decrypt(dt.Rows[0]["SmsMsgStart"].ToString(), true);
                txtMessageEnd.Text = CryptorEngine.Decrypt(dt.Rows[0]["SmsMsgEnd"].ToString(), true);

                // The pending-delivery SMS flag is tested the same way as the after-receipt flag,
                // with "True" as the only value that checks the box.
                if (dt.Rows[0]["SmsToPendingDeliveryReqrd"].ToString().CompareTo("True") == 0)
                    chbSmsToPendingDeliveryReqrd.Checked = true;
                else
                    chbSmsToPendingDeliveryReqrd.Checked = false;
            }
        }

        #endregion
    }
}
