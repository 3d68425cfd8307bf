using System;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// Values one screen leaves for another (the message box's print choices, the categories a
    /// voucher print repeats). Written from its callers: only the members the forms in the build
    /// use.
    /// </summary>
    class ClassForLocVar
    {
        public static bool BundlePrintForMsgBox;
        public static string SaleFileNameSingPrevForMsgBox;
        public static DataTable dtCategoriesAddedMoreThanOne = new DataTable();
        // purchase: the replacement receipt's message box choices and the box's call type
        public static string MessageBoxCallType = "";
        public static int MsgRepWarrantyCard, MsgRepBillCopy, MsgRepServiceBuyRep, MsgRepDisttBillCopy, MsgRepBatteryTestReport;
        public static string MsgRepDepositorName = "", MsgRepReceiverName = "";
        // end purchase
    }
}
