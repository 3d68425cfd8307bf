using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class MDIParent1 : Form
    {
        /// <summary>
        /// The licence check (called in MDIParent1_Load, written from its callers). This copy holds
        /// no licence and none is made, so it finds none: the copy is unregistered (UnReg), the
        /// "Unregistered Software" message stays and the "Authorised User" panel stays hidden.
        /// </summary>
        private void CheckLicense()
        {
            UnReg = true;
            lblLicMessage.Visible = true;
            panel3.Visible = false;
        }
    }
}
