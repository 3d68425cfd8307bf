using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The Station (District) master that the transport screens' station boxes (F2) opens (gap: written from its callers, which only create it, set
    /// MdiParent and show it). The plainest form that does that.
    /// </summary>
    public class frmDistt : Form
    {
        public frmDistt()
        {
            Name = "frmDistt";
            Text = "Station Master";
        }
    }
}
