using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSale : Form,ICommon
    {
    }
}
