using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The challan receipt commission details window that frmTptDocketChallanReceive after a save or modify (GeneralClass.TptChallanRecdCommDetAfterSave) opens (gap: written from its callers, which only create it, set
    /// MdiParent and show it). The plainest form that does that.
    /// </summary>
    public class frmTptDocChallanRecvCommDetails : Form
    {
        public frmTptDocChallanRecvCommDetails()
        {
            Name = "frmTptDocChallanRecvCommDetails";
            Text = "Challan Receipt Commission Details";
        }
    }
}
