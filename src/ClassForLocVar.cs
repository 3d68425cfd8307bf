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
    }
}
