/*
 * Connects the main MDI window's menu items, shortcut buttons and two background workers to the
 * rest of the application. Nearly every click handler builds a new form, makes this window its MDI
 * parent and shows it without blocking. Each click therefore adds another child window instead of
 * reusing an open one. Some handlers first write a static mode value on ClassForLocVar or
 * GeneralClass, or set a caption, so one form class can serve several menu entries. Such a value
 * has to be written before the form is constructed, and it stays set until another handler
 * overwrites it. The two BackgroundWorker handlers run a data upload-and-download pass and a
 * start-up load of authority settings and the product table off the UI thread, and the completion
 * handler reports the sync result in a status label.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class MDIParent1 : Form
    {
        private void monthlyProductWiseSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void missingBillNosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting MdiParent before Show makes the form open inside this window's client area
            // rather than as a separate top-level window. Every click constructs a fresh instance,
            // so two clicks give two independent copies with separate state.
            frmMissingBillNos objApprovalReg = new frmMissingBillNos();
            objApprovalReg.MdiParent = this;
            objApprovalReg.Show();
        }

        private void formsRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void issueReceiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show is modeless and returns at once, so this handler ends while the register window
            // stays open. Nothing is passed in; the form starts from its own defaults.
            frmFormRegisters obj = new frmFormRegisters();
            obj.MdiParent = this;
            obj.Show();
        }

        private void receivingFromDepttToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same child-window pattern as the register entry. Nothing is shared between this
            // receiving form and the issue/receive window except what each reads for itself.
            frmFormReceiving obj = new frmFormReceiving();
            obj.MdiParent = this;
            obj.Show();
        }

        private void monthlyMRAreaWiseSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void exportSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The export form is attached to this parent before Show, so it is clipped to the MDI
            // client area and closes with the main window.
            frmUkAnnExport objApprovalReg = new frmUkAnnExport();
            objApprovalReg.MdiParent = this;
            objApprovalReg.Show();
        }

        private void issueToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Reset to false on every plain issue so the docket challan form does not inherit the
            // branch-transfer mode left by the Issue To Branch handler. The flag is static and
            // keeps its last value between opens.
            ClassForLocVar.TptChallanInBranchTransferMode = false;

            // Constructed only after the flag is written, so any read of the flag while the form
            // is built or loaded sees false here.
            frmTptDocketChallan objApprovalReg = new frmTptDocketChallan();
            objApprovalReg.MdiParent = this;
            objApprovalReg.Show();
        }

        private void receiveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmTptDocketChallanReceive objApprovalReg = new frmTptDocketChallanReceive();
            // frmTptDocketChallanReceive also backs the Issue To Third Party entry. In this file
            // the two handlers differ only in this caption, which is set before Show so the window
            // first appears with it.
            objApprovalReg.Text = "Transport Challan Receive (Docket)";
            objApprovalReg.MdiParent = this;
            objApprovalReg.Show();
        }

        private void deleveryStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No mode is set before this delivery-status form opens, so it runs with whatever
            // shared values other handlers last left behind.
            frmTptChallanDelevery objApprovalReg = new frmTptChallanDelevery();
            objApprovalReg.MdiParent = this;
            objApprovalReg.Show();
        }

        private void dayBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A plain child window with no arguments; opening several day books at once is allowed
            // because each click builds its own instance.
            frmDayBook objReplace = new frmDayBook();
            objReplace.MdiParent = this;
            objReplace.Show();
        }

        private void issueToCustomerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReplacementIssue objReplace = new frmReplacementIssue();
            objReplace.MdiParent = this;
            // Issue and receive both open frmReplacementIssue. In this handler the caption is the
            // only thing set to tell the two windows apart.
            objReplace.Text = "ISSUE TO CUSTOMER";

            objReplace.Show();
        }

        private void receiveFromDealerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReplacementIssue objReplace = new frmReplacementIssue();
            objReplace.MdiParent = this;
            // Receive variant of the same form. It differs from the issue handler only in this
            // caption string.
            objReplace.Text = "RECEIVE FROM DEALER";

            objReplace.Show();
        }

        private void bankReconciliationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each reconciliation window is independent. Closing one does not affect others opened
            // from the same menu.
            frmBankReconciliation objBankRec = new frmBankReconciliation();
            objBankRec.MdiParent = this;
            objBankRec.Show();
        }

        private void billWiseReceiptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Bill-wise receipt entry opens with no preset voucher type, unlike the journal
            // handlers that write GeneralClass.VoucherType first.
            frmVoucherBillWise objBillWise = new frmVoucherBillWise();
            objBillWise.MdiParent = this;
            objBillWise.Show();
        }

        private void vehicleBookingSelfToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void challanPartyProductDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report form is given this window as parent and nothing else, so its filters
            // start from the form's own defaults.
            frmSaleChallanProductDetails objSaleChallanProductDetails = new frmSaleChallanProductDetails();
            objSaleChallanProductDetails.MdiParent = this;
            objSaleChallanProductDetails.Show();
        }

        private void performaInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a new proforma invoice form as an MDI child; the local name has no effect on
            // behaviour.
            frmSalePerforma frmSalePerformaNew = new frmSalePerforma();
            frmSalePerformaNew.MdiParent = this;
            frmSalePerformaNew.Show();
        }

        private void ageingAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ageing analysis opens modelessly, so the user can keep other child windows active
            // beside it.
            frmOutstandingAgeingAnalysis frmOutstandingAgeingAnalysisObj = new frmOutstandingAgeingAnalysis();
            frmOutstandingAgeingAnalysisObj.MdiParent = this;
            frmOutstandingAgeingAnalysisObj.Show();
        }

        private void btnSale_Enter(object sender, EventArgs e)
        {
            // Keyboard focus entering the button changes only the text colour. The mouse handlers
            // below change the background, so the two effects are separate.
            btnSale.ForeColor = System.Drawing.Color.Green;
        }

        private void btnSale_MouseHover(object sender, EventArgs e)
        {
            // MouseHover fires only after the pointer has rested on the button for a moment, not
            // on first contact, so the green background appears with a short delay.
            btnSale.BackColor = System.Drawing.Color.Green;
        }

        private void btnSale_MouseLeave(object sender, EventArgs e)
        {
            // Leaving sets red, not the designer's starting background. After the first
            // hover-and-leave the button stays red whatever colour it had at start.
            btnSale.BackColor = System.Drawing.Color.Red;
        }

        private void reportsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Transaction reports open as an independent child window; no report type is
            // preselected from here.
            frmTransactionReports frmTransactionReportsObj = new frmTransactionReports();
            frmTransactionReportsObj.MdiParent = this;
            frmTransactionReportsObj.Show();
        }

        private void interestLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The interest calculation form is created and shown the same way as the report forms.
            // No parameters are passed.
            frmIntrestCalc objCompanyWiseSaleReport = new frmIntrestCalc();
            objCompanyWiseSaleReport.MdiParent = this;
            objCompanyWiseSaleReport.Show();
        }

        private void companyPartyProductWiseSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Company/party/product-wise sale report, opened with its own default filters.
            frmCompanyWiseSaleReport objCompanyWiseSaleReport = new frmCompanyWiseSaleReport();
            objCompanyWiseSaleReport.MdiParent = this;
            objCompanyWiseSaleReport.Show();
        }

        private void stockInHandScrapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Scrap stock window; a second click opens a second copy rather than focusing the
            // first.
            frmStockInHandScrap objStcock = new frmStockInHandScrap();
            objStcock.MdiParent = this;
            objStcock.Show();
        }

        private void reportsALLINONEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The account reports window is opened without any preset report.
            frmAccountReports frmAccountReportsObj = new frmAccountReports();
            frmAccountReportsObj.MdiParent = this;
            frmAccountReportsObj.Show();
        }

        private void jobCardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Job card entry. It is attached to this parent so it is minimised, tiled and closed
            // together with the main window.
            frmPrintingJobCard objFrmPrintingJobCardObj = new frmPrintingJobCard();
            objFrmPrintingJobCardObj.MdiParent = this;
            objFrmPrintingJobCardObj.Show();
        }

        private void jobCardApprovalIssueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Approval-and-issue screen for job cards. It is a separate form from job card entry,
            // and both can be open at once.
            frmPrintingJobCardApproveAndIssue objFrmPrintingJobCardObj = new frmPrintingJobCardApproveAndIssue();
            objFrmPrintingJobCardObj.MdiParent = this;
            objFrmPrintingJobCardObj.Show();
        }

        private void returnAgainstIssueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Return-against-issue form, opened with no link to any particular issue.
            frmPrintingReturnAgainstIssue objFrmPrintingReturnAgainstIssueObj = new frmPrintingReturnAgainstIssue();
            objFrmPrintingReturnAgainstIssueObj.MdiParent = this;
            objFrmPrintingReturnAgainstIssueObj.Show();
        }

        private void formulaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Formulations window, constructed fresh on every click.
            frmPrintingFormulations frmPrintingFormulationsObj = new frmPrintingFormulations();
            frmPrintingFormulationsObj.MdiParent = this;
            frmPrintingFormulationsObj.Show();
        }

        private void finishGoodsTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Finished goods transfer entry; the register of these transfers is a different form
            // opened further down.
            frmPrintingFinishGoodsTransfer frmPrintingFinishGoodsTransferObj = new frmPrintingFinishGoodsTransfer();
            frmPrintingFinishGoodsTransferObj.MdiParent = this;
            frmPrintingFinishGoodsTransferObj.Show();
        }

        private void ordersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pending purchase orders. The sales counterpart below opens a different form class.
            frmPendingPurOrder frmPendingPurOrderObj = new frmPendingPurOrder();
            frmPendingPurOrderObj.MdiParent = this;
            frmPendingPurOrderObj.Show();
        }

        private void salesOrdersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pending sale orders, shown modelessly inside the MDI client area.
            frmPendingSaleOrder frmPendingSaleOrderObj = new frmPendingSaleOrder();
            frmPendingSaleOrderObj.MdiParent = this;
            frmPendingSaleOrderObj.Show();
        }

        private void orderStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Order status view with no order preselected.
            frmPrintingOrderStatus objFrmPrintingOrderStatus = new frmPrintingOrderStatus();
            objFrmPrintingOrderStatus.MdiParent = this;
            objFrmPrintingOrderStatus.Show();
        }

        private void pendingJobAgOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pending jobs against orders, opened as an independent child.
            frmPrintingPendingJobAgOrder objFrmPrintingPendingJobAgOrderObj = new frmPrintingPendingJobAgOrder();
            objFrmPrintingPendingJobAgOrderObj.MdiParent = this;
            objFrmPrintingPendingJobAgOrderObj.Show();
        }

        private void phoneDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The phone directory is a child window like the others; nothing here limits it to one
            // open copy.
            frmPhoneDirectory frmPhoneDirectoryObj = new frmPhoneDirectory();
            frmPhoneDirectoryObj.MdiParent = this;
            frmPhoneDirectoryObj.Show();
        }

        private void partyWiseTypeWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Party-wise, type-wise rate master, opened without any preset party.
            frmPartyWiseTypeWiseRateMaster objRateMaster = new frmPartyWiseTypeWiseRateMaster();
            objRateMaster.MdiParent = this;
            objRateMaster.Show();
        }

        private void jobInProcessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Job-in-process view; each open builds its own instance and its own data state.
            frmPrintingJobInProcess frmPrintingJobInProcessObj = new frmPrintingJobInProcess();
            frmPrintingJobInProcessObj.MdiParent = this;
            frmPrintingJobInProcessObj.Show();
        }

        private void finishGoodsTransferRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Register listing finished goods transfers, separate from the transfer entry form.
            frmPrintingFinishTransferRegister frmPrintingFinishTransferRegisterObj = new frmPrintingFinishTransferRegister();
            frmPrintingFinishTransferRegisterObj.MdiParent = this;
            frmPrintingFinishTransferRegisterObj.Show();
        }

        private void voucherEntryTypesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Voucher entry types master. The journal menu handlers pick a type by string instead
            // of through this form.
            frmVoucherEntryTypes objFrmVoucherEntryTypesObj = new frmVoucherEntryTypes();
            objFrmVoucherEntryTypesObj.MdiParent = this;
            objFrmVoucherEntryTypesObj.Show();
        }

        private void coveringLetterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Transport covering letter form, shown as an MDI child.
            frmTptCoverLetter objFrmTptCoverLetter = new frmTptCoverLetter();
            objFrmTptCoverLetter.MdiParent = this;
            objFrmTptCoverLetter.Show();
        }

        private void supplementryBillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Supplementary bill form for transport, opened with no mode flag.
            frmTptSupplementryBill frmTptSupplementryBillObj = new frmTptSupplementryBill();
            frmTptSupplementryBillObj.MdiParent = this;
            frmTptSupplementryBillObj.Show();
        }

        private void saleOnRetailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Retail sale entry. The outstanding-after-retail report is a separate form.
            frmSaleOnRetail objFrmSaleOnRetail = new frmSaleOnRetail();
            objFrmSaleOnRetail.MdiParent = this;
            objFrmSaleOnRetail.Show();
        }

        private void outstandingAfterRetailSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Outstanding report after retail sale, constructed on each click.
            frmOutstandingAfterRetailSale objFrmOutstandingAfterRetailSaleObj = new frmOutstandingAfterRetailSale();
            objFrmOutstandingAfterRetailSaleObj.MdiParent = this;
            objFrmOutstandingAfterRetailSaleObj.Show();
        }

        private void pendingOrderClearanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pending order clearance window, opened with default settings.
            frmOrderPendingClearance objFrmOrderPendingClearanceObj = new frmOrderPendingClearance();
            objFrmOrderPendingClearanceObj.MdiParent = this;
            objFrmOrderPendingClearanceObj.Show();
        }

        private void selfBookingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The self-booking entry opens the docket delivery form. The received-for-delivery
            // entry uses a different form class.
            frmTptDocketDelevery objFrmTptDocketDeleveryObj = new frmTptDocketDelevery();
            objFrmTptDocketDeleveryObj.MdiParent = this;
            objFrmTptDocketDeleveryObj.Show();
        }

        private void recievedForDeleveryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Docket received-for-delivery form, independent of the self-booking window.
            frmTptDocketRecvdDelevery objFrmTptDocketRecvdDeleveryObj = new frmTptDocketRecvdDelevery();
            objFrmTptDocketRecvdDeleveryObj.MdiParent = this;
            objFrmTptDocketRecvdDeleveryObj.Show();
        }

        private void purchaseToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            frmQuoteSale frmQuoteSaleObj = new frmQuoteSale();
            frmQuoteSaleObj.MdiParent = this;
            // lblHeader is written from outside the form, so it must be accessible on
            // frmQuoteSale. The header is set after construction and before Show, so the window
            // first appears as a purchase quotation.
            frmQuoteSaleObj.lblHeader.Text = "QUOTATION (PURCHASE)";
            frmQuoteSaleObj.Show();
        }

        private void taxWiseSalePurcRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tax-wise sale and purchase register, opened without a preset tax or period.
            frmTaxWiseSalePurcRegister objPRegister = new frmTaxWiseSalePurcRegister();
            objPRegister.MdiParent = this;
            objPRegister.Show();
        }

        private void loaderMachineBillingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loader machine billing form, shown as a child of this window.
            frmLoaderSale objSaleLoader = new frmLoaderSale();
            objSaleLoader.MdiParent = this;
            objSaleLoader.Show();
        }

        private void batchNoWiseSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Batch-number sale search. The purchase-side batch search opens a different form.
            frmSearchingByBatchAndMobile objSearchingByBatchAndMobile = new frmSearchingByBatchAndMobile();
            objSearchingByBatchAndMobile.MdiParent = this;
            objSearchingByBatchAndMobile.Show();
        }

        private void btnVertMenuRight_Click(object sender, EventArgs e)
        {
            // Flips the shortcut panel: visible becomes hidden and hidden becomes visible. This is
            // the same as assigning the negation of Visible.
            if (pnlShortCutMenu.Visible) pnlShortCutMenu.Visible = false; else pnlShortCutMenu.Visible = true;
        }

        private void installmentsSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Installment sales window, created fresh on each click.
            frmSaleInstallments objReport = new frmSaleInstallments();
            objReport.MdiParent = this;
            objReport.Show();
        }

        private void remindersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reminders open as a normal MDI child, not as a modal dialog, so they do not block
            // other windows.
            frmReminder objFrmRemind = new frmReminder();
            objFrmRemind.MdiParent = this;
            objFrmRemind.Show();
        }

        private void voucherSerializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Auto-serialization settings form. The local variable name is reused from the
            // reminder handler and does not affect behaviour.
            frmAutoSerialization objFrmRemind = new frmAutoSerialization();
            objFrmRemind.MdiParent = this;
            objFrmRemind.Show();
        }

        private void challanCommissionDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This static mode tells the commission form which challan set to work on. The
            // third-party handler writes ChallanIssToThr for the same form, so each handler sets
            // it before construction.
            GeneralClass.TptChallanReceiveOrIssToThrMode = "ChallanReceived";
            frmTptDocChallanRecvCommDetails objChallanCommDet = new frmTptDocChallanRecvCommDetails();
            objChallanCommDet.MdiParent = this;
            objChallanCommDet.Show();
        }

        private void categoryProductBillWiseSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Category, product and bill-wise sale report, opened with default filters.
            frmCategoryProductBillWiseSaleReport objFrm = new frmCategoryProductBillWiseSaleReport();
            objFrm.MdiParent = this;
            objFrm.Show();
        }

        private void taxClubbingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tax clubbing form. The GST summary entry opens a separate local/central variant.
            frmTaxClubbing objFrm = new frmTaxClubbing();
            objFrm.MdiParent = this;
            objFrm.Show();
        }

        private void dateWiseSaleExciseDetailsMFGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Date-wise sale excise report, shown as an MDI child.
            frmDateWiseSaleExciseMfg1 objFrm = new frmDateWiseSaleExciseMfg1();
            objFrm.MdiParent = this;
            objFrm.Show();
        }

        private void pendingChallanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pending challans, opened without preselecting any party or date.
            frmPendingChallan objFrmPendingChallan = new frmPendingChallan();
            objFrmPendingChallan.MdiParent = this;
            objFrmPendingChallan.Show();
        }

        private void bookingRegisterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Booked list register. The vehicle-self and delivery registers use their own form
            // classes.
            frmTptBookedList objBookedList = new frmTptBookedList();
            objBookedList.MdiParent = this;
            objBookedList.Show();
        }

        private void showDocumentsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Documents viewer, constructed on each click.
            frmShowDocuments objReport = new frmShowDocuments();
            objReport.MdiParent = this;
            objReport.Show();
        }

        private void bookingReportSettingToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Booking report settings open as a child. Changes made there are not passed back to
            // this handler.
            frmTptBookingReportSetting objBookingReportSetting = new frmTptBookingReportSetting();
            objBookingReportSetting.MdiParent = this;
            objBookingReportSetting.Show();
        }

        private void brokerWiseBookingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Broker-wise bookings, opened with its own defaults.
            frmTptBrokerWiseBooking objBrokerWiseBooking = new frmTptBrokerWiseBooking();
            objBrokerWiseBooking.MdiParent = this;
            objBrokerWiseBooking.Show();
        }

        private void vasuliRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The register opens with no preset filter.
            frmTptVasuliRegister objVasuliRegister = new frmTptVasuliRegister();
            objVasuliRegister.MdiParent = this;
            objVasuliRegister.Show();
        }

        private void vehicleBookingRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Vehicle-self booking register, a different class from the general booked list.
            frmTptBookedListVehSelf objBookedList = new frmTptBookedListVehSelf();
            objBookedList.MdiParent = this;
            objBookedList.Show();
        }

        private void reportALLINONEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Transport reports window, separate from the accounts and master all-in-one reports.
            frmTransportReports frmTransportReportsObj = new frmTransportReports();
            frmTransportReportsObj.MdiParent = this;
            frmTransportReportsObj.Show();
        }

        private void deliveryRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delivery register built from its own form class.
            frmTptBookedListDelivery objBookedList = new frmTptBookedListDelivery();
            objBookedList.MdiParent = this;
            objBookedList.Show();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Other-docket booking form, shown modelessly.
            frmTptBookingDocketOther objTptBookingDocketOther = new frmTptBookingDocketOther();
            objTptBookingDocketOther.MdiParent = this;
            objTptBookingDocketOther.Show();
        }

        private void importProductsFromExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Product import form. The import runs from inside that window, not from this handler.
            frmImportProducts objfr = new frmImportProducts();
            objfr.MdiParent = this;
            objfr.Show();
        }

        private void vehicleOtherExpensesSelfToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void vehicleWiseGrossProfitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Vehicle-wise gross profit report for self vehicles, opened fresh.
            frmTptVehicleWiseGrossProfitReportSelf objRepr = new frmTptVehicleWiseGrossProfitReportSelf();
            objRepr.MdiParent = this;
            objRepr.Show();
        }

        private void hSNCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // HSN code master, attached to this parent.
            frmHsnMaster objGRProcess = new frmHsnMaster();
            objGRProcess.MdiParent = this;
            objGRProcess.Show();
        }

        private void barcodeCreationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Barcode creation form; every click opens another independent copy.
            frmBarcodeCreate objMaster = new frmBarcodeCreate();
            objMaster.MdiParent = this;
            objMaster.Show();
        }

        private void gSTReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The GST return entry opens the B2B return form directly, with no return type chosen
            // here.
            frmGSTR1B2B objGSTR1B2B = new frmGSTR1B2B();
            objGSTR1B2B.MdiParent = this;
            objGSTR1B2B.Show();
        }

        private void gSTSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The GST summary entry opens the local/central tax clubbing form, not frmTaxClubbing.
            frmTaxClubbingLocCen objTaxClubbingLocCen = new frmTaxClubbingLocCen();
            objTaxClubbingLocCen.MdiParent = this;
            objTaxClubbingLocCen.Show();
        }

        private void bILLWiseDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Bill-wise GST detail report, opened with default filters.
            frmGstBillWiseDetail objGstBillWiseDetail = new frmGstBillWiseDetail();
            objGstBillWiseDetail.MdiParent = this;
            objGstBillWiseDetail.Show();
        }

        private void counter2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Counter 2 entry opens frmSaleCounterNew. The restaurant billing entry uses a
            // different counter form.
            frmSaleCounterNew objfrmSaleCounter2 = new frmSaleCounterNew();
            objfrmSaleCounter2.MdiParent = this;
            objfrmSaleCounter2.Show();
        }

        private void salesWithoutHSNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Report of sales without HSN, shown as a child window.
            frmGstSalesWithoutHsn objfrmGstSalesWithoutHsn = new frmGstSalesWithoutHsn();
            objfrmGstSalesWithoutHsn.MdiParent = this;
            objfrmGstSalesWithoutHsn.Show();
        }

        private void dateWiseSaleWithIssueTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Date-wise sale report that includes issue time, opened as frmDateWiseSale2.
            frmDateWiseSale2 frm = new frmDateWiseSale2();
            frm.MdiParent = this;
            frm.Show();
        }

        private void gRWiseBookingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // GR-wise booking GST report, opened without preset GR numbers.
            frmGstGrWiseBooking objfrmGstGrWiseBooking = new frmGstGrWiseBooking();
            objfrmGstGrWiseBooking.MdiParent = this;
            objfrmGstGrWiseBooking.Show();
        }

        private void billWiseProductsWithRemarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Bill-wise products with remarks, a different class from the sale report with bill
            // remarks.
            frmSaleBillWiseProductRemarks frm = new frmSaleBillWiseProductRemarks();
            frm.MdiParent = this;
            frm.Show();
        }

        private void billingReceivedDocketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Billing against received dockets, shown modelessly.
            frmTptDocketRecdBill objTptDocketRecdBill = new frmTptDocketRecdBill();
            objTptDocketRecdBill.MdiParent = this;
            objTptDocketRecdBill.Show();
        }

        private void gRReceiptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // GR money receipt form, created on each click.
            frmTptMoneyReceipt objTptMoneyReceipt = new frmTptMoneyReceipt();
            objTptMoneyReceipt.MdiParent = this;
            objTptMoneyReceipt.Show();
        }

        private void dateWiseProductWiseSalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Date, party and product-wise sale report.
            frmDateWisePartyWiseProductWiseSale objfrmDateWisePartyWiseProductWiseSale = new frmDateWisePartyWiseProductWiseSale();
            objfrmDateWisePartyWiseProductWiseSale.MdiParent = this;
            objfrmDateWisePartyWiseProductWiseSale.Show();
        }

        private void oneToManyProductsTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // One-to-many product transfer form, opened as a child.
            frmPrintingSingleProductToMultiTransfer objfrmPrintingSingleProductToMultiTransfer = new frmPrintingSingleProductToMultiTransfer();
            objfrmPrintingSingleProductToMultiTransfer.MdiParent = this;
            objfrmPrintingSingleProductToMultiTransfer.Show();
        }

        private void stockInHandDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stock in hand with purchase date, separate from the scrap stock form.
            frmStockInHandWithPurDate frm = new frmStockInHandWithPurDate();
            frm.MdiParent = this;
            frm.Show();
        }

        private void gRTrackingStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // GR tracking status window, opened with no GR preselected.
            frmTptGrErack_cs frm = new frmTptGrErack_cs();
            frm.MdiParent = this;
            frm.Show();
        }

        private void kOTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // KOT form. The restaurant billing entry opens a different counter form.
            frmKOT frm = new frmKOT();
            frm.MdiParent = this;
            frm.Show();
        }

        private void restaurantToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void bILLINGToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Restaurant billing counter. Each click opens another counter window.
            frmSaleCounterResta frm = new frmSaleCounterResta();
            frm.MdiParent = this;
            frm.Show();
        }

        private void btnTodaySale_Click(object sender, EventArgs e)
        {
            // The Today Sale button opens the same way as the menu items. Repeated presses stack
            // further copies.
            frmTodaySale frm = new frmTodaySale();
            frm.MdiParent = this;
            frm.Show();
        }

        private void deleteRecordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delete history viewer, opened as a normal child.
            frmDeleteHistory frm = new frmDeleteHistory();
            frm.MdiParent = this;
            frm.Show();
        }

        private void gRLRRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // GR/LR register, created fresh per click.
            frmTptGrLrRegister frm = new frmTptGrLrRegister();
            frm.MdiParent = this;
            frm.Show();
        }

        private void stockSalesAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stock and sales analysis, opened with default settings.
            frmStockAndSalesAnalysis frm = new frmStockAndSalesAnalysis();
            frm.MdiParent = this;
            frm.Show();
        }

        private void billByBillAdjustedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Bill-by-bill adjusted outstanding. The bills-not-adjusted entry opens a separate
            // mismatch form.
            frmOutstandingBillByBillAdjusted frm = new frmOutstandingBillByBillAdjusted();
            frm.MdiParent = this;
            frm.Show();
        }

        private void journalToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // frmVoucherEntry is shared by the three journal entries. The type string is written
            // to a static before construction, so each window starts in the type of the entry that
            // opened it.
            GeneralClass.VoucherType = "Journal";
            frmVoucherEntry objfrmVoucherEntry = new frmVoucherEntry();
            objfrmVoucherEntry.MdiParent = this;
            objfrmVoucherEntry.Show();
        }

        private void journalGSTInwardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // GST inward journal variant. The string has to match exactly what frmVoucherEntry
            // compares against.
            GeneralClass.VoucherType = "Journal (GST Inward)";
            frmVoucherEntry objfrmVoucherEntry = new frmVoucherEntry();
            objfrmVoucherEntry.MdiParent = this;
            objfrmVoucherEntry.Show();
        }

        private void journalTaxAdjustmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tax adjustment journal. The static keeps this value until another voucher handler
            // overwrites it.
            GeneralClass.VoucherType = "Journal (Tax Adjustment)";
            frmVoucherEntry objfrmVoucherEntry = new frmVoucherEntry();
            objfrmVoucherEntry.MdiParent = this;
            objfrmVoucherEntry.Show();

        }

        private void mfgConversionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Manufacturing conversion form. The product conversion entry opens this same class.
            frmMfgConversion frm = new frmMfgConversion();
            frm.MdiParent = this;
            frm.Show();
        }

        private void productPartyWisePurchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Product and party-wise purchase report.
            frmProductWisePurchase frm = new frmProductWisePurchase();
            frm.MdiParent = this;
            frm.Show();
        }

        private void toolStripMenuItemProductPartyWiseSales_Click(object sender, EventArgs e)
        {
            // Product and party-wise sales report, the sales counterpart of the purchase report
            // above.
            frmProductWiseSales frm = new frmProductWiseSales();
            frm.MdiParent = this;
            frm.Show();
        }

        private void quotationToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Transport quotation form, distinct from the general quotation opened with a custom
            // header.
            frmTptQuotationSale frm = new frmTptQuotationSale();
            frm.MdiParent = this;
            frm.Show();
        }

        private void vehicleTypesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Vehicle types master, shown as an MDI child.
            frmTptVehicleType frm = new frmTptVehicleType();
            frm.MdiParent = this;
            frm.Show();
        }

        private void salePurcRecpPaymAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sale, purchase, receipt and payment analysis, opened with default filters.
            frmSalePurcPaymRecp frm = new frmSalePurcPaymRecp();
            frm.MdiParent = this;
            frm.Show();

        }

        private void logRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Log book register, created on each click.
            frmLogBook frm = new frmLogBook();
            frm.MdiParent = this;
            frm.Show();
        }

        private void reportAllInOneMasterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Master reports window, the masters counterpart of the account and transport
            // all-in-one reports.
            frmMasterReports frm = new frmMasterReports();
            frm.MdiParent = this;
            frm.Show();
        }

        private void retailCustomersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Retail customer master, opened modelessly.
            frmCustomerRetail frm = new frmCustomerRetail();
            frm.MdiParent = this;
            frm.Show();
        }

        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The about box is shown as an MDI child rather than as a modal dialog, so the menu
            // stays usable while it is open.
            DRATAVIO.AboutBox1 objAboutUsForm1 = new AboutBox1();
            objAboutUsForm1.MdiParent = this;
            objAboutUsForm1.Show();

        }

        private void singleEntrySystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Single-entry voucher form, separate from frmVoucherEntry, and it gets no voucher
            // type.
            frmVoucherSingleEntry frm = new frmVoucherSingleEntry();
            frm.MdiParent = this;
            frm.Show();

        }

        private void billingVehicleBookingToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void bookingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Vehicle booking form for the self-booking flow.
            frmTptVehBooking objBill = new frmTptVehBooking();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void otherExpensesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Other expenses for self vehicles, opened without a preset vehicle.
            frmTptVehOtherExpensesSelf objBill = new frmTptVehOtherExpensesSelf();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void billingToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // This mode stays VehBookSelf after the window opens, so a later frmSaleBill opened by
            // a path that does not write TptBillingMode still sees it.
            GeneralClass.TptBillingMode = "VehBookSelf";   //transport billing from Veh Booking Self options

            frmSaleBill objBill = new frmSaleBill();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void grossProfitBillWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Bill-wise gross profit report.
            frmGrossProfitBillWise objFrmGrossProfitBillWise = new frmGrossProfitBillWise();
            objFrmGrossProfitBillWise.MdiParent = this;
            objFrmGrossProfitBillWise.Show();
        }

        private void purchaseToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Transport purchase form. The general purchase entry opens a different class.
            frmTptPurchase objTptPurchase = new frmTptPurchase();
            objTptPurchase.MdiParent = this;
            objTptPurchase.Show();
        }

        private void toolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            // Database change form, opened as a child window; this handler does not touch any
            // connection itself.
            frmChangeDatabase objChngDbs = new frmChangeDatabase();
            objChngDbs.MdiParent = this;
            objChngDbs.Show();
        }

        private void cancelInvoicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cancel and deletion register, shown with default filters.
            frmCancelAndDeletionRegister objFrmCancelAndDeletionRegisterObj = new frmCancelAndDeletionRegister();
            objFrmCancelAndDeletionRegisterObj.MdiParent = this;
            objFrmCancelAndDeletionRegisterObj.Show();
        }

        private void issueToThirdPartyRecdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTptDocketChallanReceive objApprovalReg = new frmTptDocketChallanReceive();
            // Same receive form as the docket receive entry, told apart here only by this caption.
            objApprovalReg.Text = "Issue To Third Party (Received Docket)";
            objApprovalReg.MdiParent = this;
            objApprovalReg.Show();
        }

        private void challanCommissionDetailsThirdPartyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Third-party mode for the commission form. Whichever of the two commission handlers
            // ran last decides the mode the next instance sees.
            GeneralClass.TptChallanReceiveOrIssToThrMode = "ChallanIssToThr";
            frmTptDocChallanRecvCommDetails objChallanCommDet = new frmTptDocChallanRecvCommDetails();
            objChallanCommDet.MdiParent = this;
            objChallanCommDet.Show();
        }

        private void chequeDishonoredToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cheque bounce entry, opened as an MDI child.
            frmChequeBounce objFrmChequeBounceObj = new frmChequeBounce();
            objFrmChequeBounceObj.MdiParent = this;
            objFrmChequeBounceObj.Show();
        }

        private void saleReportWithBillRemarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sale report with bill remarks, opened as frmSaleReport.
            frmSaleReport objFrm = new frmSaleReport();
            objFrm.MdiParent = this;
            objFrm.Show();
        }

        private void modeOfTransportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Transport mode master.
            frmTransportMode objTpt = new frmTransportMode();
            objTpt.MdiParent = this;
            objTpt.Show();
        }

        private void purchaseGeneralToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // General purchase form, separate from the transport purchase entry.
            frmTptPurchaseGeneral objTptPurchase = new frmTptPurchaseGeneral();
            objTptPurchase.MdiParent = this;
            objTptPurchase.Show();
        }

        private void productGeneralToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Product master form, opened for general products.
            frmProductMaster objfrmProductGeneral = new frmProductMaster();
            objfrmProductGeneral.MdiParent = this;
            objfrmProductGeneral.Show();
        }

        private void purchaseRegisterGeneralToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Register for general purchases.
            frmTptPurchaseGeneralRegister objfrmPurchaseRegisterGeneral = new frmTptPurchaseGeneralRegister();
            objfrmPurchaseRegisterGeneral.MdiParent = this;
            objfrmPurchaseRegisterGeneral.Show();
        }

        private void tripManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Trip creation form; the register of trips is a separate form.
            frmTptTripCreation objTptTripCreationObj = new frmTptTripCreation();
            objTptTripCreationObj.MdiParent = this;
            objTptTripCreationObj.Show();
        }

        private void tripRegisterOwnVehicleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Trip register for own vehicles.
            frmTptTripRegister objTptTripRegisterObj = new frmTptTripRegister();
            objTptTripRegisterObj.MdiParent = this;
            objTptTripRegisterObj.Show();
        }

        private void partyWiseMonthlySaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Monthly party-wise sale report. The product-wise and area-wise monthly reports are
            // separate classes.
            frmMonthlyPartyWiseSale frmMonthlyPartyWiseSaleObj = new frmMonthlyPartyWiseSale();
            frmMonthlyPartyWiseSaleObj.MdiParent = this;
            frmMonthlyPartyWiseSaleObj.Show();
        }

        private void productWiseMonthlySaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Monthly product-wise sale report, opened as a child.
            frmMonthlyProductWiseSale frmMonthlyProductWiseSaleObj = new frmMonthlyProductWiseSale();
            frmMonthlyProductWiseSaleObj.MdiParent = this;
            frmMonthlyProductWiseSaleObj.Show();
        }

        private void mRAreaWiseMonthlySaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The area-wise monthly sale entry opens frmAreaWiseSales.
            frmAreaWiseSales frmMonthlyMRAreaWiseSaleObj = new frmAreaWiseSales();
            frmMonthlyMRAreaWiseSaleObj.MdiParent = this;
            frmMonthlyMRAreaWiseSaleObj.Show();
        }

        private void youTubeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Process.Start with one string asks the operating system to open that address. It
            // returns without waiting for the launched program.
            System.Diagnostics.Process.Start("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
        }

        private void websiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The website entry uses the same launch call as the social links; only the address
            // string differs.
            System.Diagnostics.Process.Start("www.samplevendor.example");
        }

        private void facebookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.facebook.com/samplevendor");
        }

        private void twitterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://twitter.com/@SampleVendor");
        }

        private void linkedInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.linkedin.com/company/samplevendor");
        }

        private void chequeNoSearchingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cheque number search form.
            frmChequeSearching frm = new frmChequeSearching();
            frm.MdiParent = this;
            frm.Show();
        }

        private void batchNoWisePurchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Batch-number search over purchases, the counterpart of the sale-side batch search.
            frmSearchingByBatchInPurchase frm = new frmSearchingByBatchInPurchase();
            frm.MdiParent = this;
            frm.Show();
        }

        private void dataUploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Manual data sync window. The background sync worker below runs independently of it.
            frmSyncData frm = new frmSyncData();
            frm.MdiParent = this;
            frm.Show();
        }

        private void productConversionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the same class as the Mfg Conversion entry. Each entry creates its own
            // instance, so both can be open together.
            frmMfgConversion frm = new frmMfgConversion();
            frm.MdiParent = this;
            frm.Show();
        }

        private void backGrndWrkrSyncData_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so code here must not touch controls directly. Upload
            // runs first; bills are fetched from the online server and saved only after it
            // returns.
            ClassForAutoSync.ShowDataForUploadAndUploadAlsoNew();
            // An exception from either call ends DoWork. BackgroundWorker catches it and passes it
            // to RunWorkerCompleted as e.Error, so an upload failure also skips this download
            // step.
            ClassForAutoSync.ShowBillsFromOnlineServerAndSaveAlso();
        }

        private void backGrndWrkrSyncData_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void backGrndWrkrSyncData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Checked in the order cancel, error, success, so exactly one message is shown. When
            // the worker was started from the UI thread, this event runs there too, which is what
            // makes writing the label here allowed.
            if (e.Cancelled)
            {
                lblBackGrndWorkrStatus.Text = "Canceled!";
            }
            else if (e.Error != null)
            {
                // Only the exception's Message is shown after the "Error: " prefix; the type and
                // stack trace are not displayed.
                lblBackGrndWorkrStatus.Text = "Error: " + e.Error.Message;
            }
            else
            {
                // hh is the 12-hour hour with no AM/PM marker, so a run finishing at 14:05 shows
                // "Upload @ 02:05". The time is taken when this completion handler runs, not when
                // the upload started.
                lblBackGrndWorkrStatus.Text = "Upload @ " + DateTime.Now.ToString("hh:mm");
            }
        }

        private void dateWisePurchaseWithDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Date-wise, product-wise purchase report with details.
            frmPurchaseDateWiseProdcutWise frm = new frmPurchaseDateWiseProdcutWise();
            frm.MdiParent = this;
            frm.Show();
        }

        private void billsNotAdjustedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Bill-by-bill mismatch report, separate from the adjusted outstanding form.
            frmOutstandingBillByBillMismatch frm = new frmOutstandingBillByBillMismatch();
            frm.MdiParent = this;
            frm.Show();
        }

        private void backGrndWrkrSettingAtLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            // StoreAuthority runs before the product query, and both run on the worker thread, not
            // the UI thread.
            StoreAuthority();
            // SQL is a member of this form, written here off the UI thread; after this line it
            // holds the product master query.
            SQL = ClassForLocVar.QueryForProductMaster;
            // The result goes into a static so other forms can share one table. Until this line
            // finishes, ClassForLocVar.dtProductMaster keeps whatever value it held before.
            ClassForLocVar.dtProductMaster = GeneralClass.SelectionQuery(SQL);
        }

        private void multiTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMultiTask objfrmMultiTask12 = new frmMultiTask();
            objfrmMultiTask12.MdiParent = this;
            objfrmMultiTask12.Show();
        }

        private void issueToBranchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // true switches frmTptDocketChallan into branch-transfer mode. The plain Issue handler
            // sets it back to false, so the last of the two handlers to run decides the mode of
            // the next challan window.
            ClassForLocVar.TptChallanInBranchTransferMode = true;
            frmTptDocketChallan objApprovalReg = new frmTptDocketChallan();
            objApprovalReg.MdiParent = this;
            objApprovalReg.Show();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is the designer's container for non-control components and is null when
            // none were added, hence the check. It is disposed only on an explicit Dispose
            // (disposing true), not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs on every path, last, so the form's own controls and window handle
            // are released after the components.
            base.Dispose(disposing);
        }
    }
}
