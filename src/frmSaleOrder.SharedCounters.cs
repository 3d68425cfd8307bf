/*
 * Declares static row counters, decimal totals and a flag for frmSaleOrder. Because they are
 * static, every instance of the form shares them, and they keep their values from one instance to
 * the next.
 */
namespace DRATAVIO
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.Data.OleDb;
    using System.Windows.Forms;

    public partial class frmSaleOrder : Form, ICommon
    {
        private static int rno = 0;
        private static int rownotax = 0;
        private static int rownoexc = 0;
        private static int RwNoLit = 0;
        private static decimal TaxT = 0M;
        private static decimal TaxTo = 0M;
        private static decimal excT = 0M;
        private static decimal excTo = 0M;
        private static bool PrdTxtChngCheck = false;
    }
}
