/*
 * Static row counters, float totals and a flag for frmStockIssue, shared by all its instances.
 */
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmStockIssue : Form, ICommon
    {
        /// <summary>
        /// Each starts at zero and keeps its value across form instances until code resets it.
        /// </summary>
        static int rno = 0;
        static int rownotax = 0;
        static int rownoexc = 0;
        static int RwNoLit = 0;
        static float TaxT = 0;
        static float TaxTo = 0;
        static float excT = 0;
        static float excTo = 0;
        static bool PrdTxtChngCheck = false;
    }
}
