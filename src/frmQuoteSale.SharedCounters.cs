/*
 * Holds static fields for the partial form class, so every frmQuoteSale instance shares one value
 * for each.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class frmQuoteSale : Form, ICommon
    {
        static int rno = 0;
        static bool AllLedgerSelect = false, PrdTxtChngCheck = false;
    }
}
