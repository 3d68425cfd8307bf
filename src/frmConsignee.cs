using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The consignor/consignee master that frmTptDocketChallanReceive's consignor box (F2) opens (gap: written from its callers, which only create it, set
    /// MdiParent and show it). The plainest form that does that.
    /// </summary>
    public class frmConsignee : Form
    {
        public frmConsignee()
        {
            Name = "frmConsignee";
            Text = "Consignor / Consignee Master";
        }
    }
}
