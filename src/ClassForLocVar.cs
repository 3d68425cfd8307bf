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
        // transport: the bill-by-bill adjustment message box and the challan screens
        public static string MessageBoxCallTypeForTpt = "";
        public static decimal SaleGrandTotal;
        public static string CodePartyOfBillByBillAdj = "", InvoiceNoOfBillByBillAdj = "";
        public static DateTime InvoiceDateOfBillByBillAdj = DateTime.Today;
        public static bool StatusCheckOfBillByBillAdj;
    }
}
