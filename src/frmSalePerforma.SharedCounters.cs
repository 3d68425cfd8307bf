/*
 * Holds static counters, float totals, flags and a bill number string shared by every
 * frmSalePerforma instance.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSalePerforma : Form,ICommon
    {
        #region public variables and methods
        /// <summary>
        /// Static, so values carry over between form instances.
        /// </summary>
        static int rno = 0, rownotax = 0, rownoexc = 0, RwNoLit = 0; static float TaxT = 0, TaxTo = 0, excT = 0, excTo = 0;
        static bool PrdTxtChngCheck = false, AllLedgerSelect = false;
        static string BillNoForOpen = "";
        static int NoOfBillsAllowd = 0;
        #endregion
    }
}
