/*
 * Declares a static RowNo counter, starting at zero and shared by every instance of the form.
 */
using System.Windows.Forms;
using System.Data.OleDb;
namespace DRATAVIO
{
    public partial class frmTptDocketChallanReceive : Form, ICommon
    {
        static int RowNo = 0;
    }
}
