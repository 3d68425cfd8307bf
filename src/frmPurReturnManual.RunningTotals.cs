/*
 * Holds static counters, flags and running totals, which all instances of this form share.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO.Ports;
namespace DRATAVIO
{
    public partial class frmPurReturnManual : Form, ICommon
    {
        /// <summary>
        /// Being static, these values outlive a closed form and carry into the next instance.
        /// </summary>
        static float TaxT =0, TaxTo=0, excT=0, excTo=0;
        static int rno = 0;
        static int rownotax = 0, rownoexc = 0;
        static bool PrdTxtChngCheck = false;
        static decimal Amtt = 0;
    }
}
