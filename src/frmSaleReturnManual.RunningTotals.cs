/*
 * Holds static fields on the form's partial class, so every instance of the form shares their
 * values.
 */
using System.Windows.Forms;
namespace DRATAVIO
{
    public partial class frmSaleReturnManual : Form, ICommon
    {
        private static float TaxT = 0;
        private static float TaxTo = 0;
        private static float excT = 0;
        private static float excTo = 0;
        private static int rownotax = 0;
        private static int rownoexc = 0;
        private static bool PrdTxtChngCheck = false;
        private static int rno = 0;

        /// <summary>
        /// Unlike the float fields above, a decimal stores base-10 values exactly.
        /// </summary>
        private static decimal Amtt = 0;        
    }

}
