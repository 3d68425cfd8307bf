using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The "work in progress" notice frmGSTR1B2B shows during its Excel export and closes by its
    /// Name afterwards.
    /// </summary>
    public class frmWaitWorkInProgres : Form
    {
        public frmWaitWorkInProgres()
        {
            Name = "frmWaitWorkInProgres";
            Text = "PLEASE WAIT";
            Controls.Add(new Label { Text = "Work in progress...", AutoSize = true, Left = 20, Top = 20 });
        }
    }
}
