using System;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// Values one screen leaves for another (the message box's print choices, the categories a
    /// voucher print repeats).
    /// </summary>
    class ClassForLocVar
    {
        public static bool BundlePrintForMsgBox;
        public static string SaleFileNameSingPrevForMsgBox;
        public static DataTable dtCategoriesAddedMoreThanOne = new DataTable();

        // used by frmSale and frmMessageBox
        public static string MessageBoxCallType = "", MessageBoxCallTypeForGen = "", MessageBoxCallTypeForTpt = "", HelpCallFrom = "", YesNoCancelFromMsgBox = "";
        public static decimal SaleGrandTotal, SaleCashReceived, SaleIncentiveTot;
        public static DataTable dtIncFromMsg, dtBundleSale, dtProductMaster;
        // the main window's settings worker loads dtProductMaster from it: the company's product master rows
        public static string QueryForProductMaster { get { return " Select * from mProduct Where CompId='" + GeneralClass.CompID.Replace("'", "''") + "' "; } }
        public static int CardDataType, DvcDataType, CardAndDvcDataType, RepairDataType, DubbingWorkOrder, CastingWorkOrder, HighlightWorkOrder, DirectWorkOrder,
            HdOutput, DvdOutPut, HdAndDvdOutPut, OnlyPdOutPut, DvdAndPdOutPut, OtherOutPut, WhatsAppDataSource, MailDataSource, PaperDataSource, OtherDataSource, DataCollectionBySelfPD;
        public static int MsgRepWarrantyCard, MsgRepBillCopy, MsgRepServiceBuyRep, MsgRepDisttBillCopy, MsgRepBatteryTestReport;
        public static string MsgRepDepositorName = "", MsgRepReceiverName = "", FuelLedgerNameTpt = "", FuelLedgerCodeTpt = "";
        public static decimal FuelAmountTpt;
        // transport: the bill-by-bill adjustment message box and the challan screens
        public static string CodePartyOfBillByBillAdj = "", InvoiceNoOfBillByBillAdj = "";
        public static DateTime InvoiceDateOfBillByBillAdj = DateTime.Today;
        public static bool StatusCheckOfBillByBillAdj;
        public static bool ConsignorShouldBeFilled, TptChallanInBranchTransferMode;
        // the ledger picker's choice, read by the general transport purchase when it is entered again
        public static string PartyNameForLedgerSelecCall = "", PartyCodeForLedgerSelecCall = "", SearchCharacForLedgerSelecCall = "";
        public static bool LedgerSelected;
    }
}
