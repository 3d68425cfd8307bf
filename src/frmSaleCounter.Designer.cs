using Microsoft.VisualBasic.PowerPacks;
using System.Windows.Forms;
using DRATAVIO;
namespace DRATAVIO
{
    public partial class frmSaleCounter : System.Windows.Forms.Form, ICommon
    {
    }
}
