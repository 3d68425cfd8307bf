/*
 * Declares the form's state as static fields, so one copy is shared by every frmSale instance and
 * outlasts any single form. Each starts at zero, false or an empty string.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace DRATAVIO {
    public partial class frmSale : Form, ICommon {
        private static int rno = 0;
        private static int rownotax = 0;
        private static int rownoexc = 0;
        private static int RwNoLit = 0;
        private static string OrdNoForModify = "";
        /// <summary>
        /// Decimal keeps these sums exact in base-ten arithmetic, unlike double.
        /// </summary>
        private static decimal TaxT = 0;
        private static decimal TaxTo = 0;
        private static decimal excT = 0;
        private static decimal excTo = 0;
        private static bool PrdTxtChngCheck = false;
        private static bool AllLedgerSelect = false;
        private static string BillNoForOpen = "";
        private static int NoOfBillsAllowd = 0;
        private static int RwIndxForForBatchSearchText = 0;
        private static decimal AmtForAdjst = 0;
    }
}
