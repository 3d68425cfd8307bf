using System;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The help window frmSale's help link opens. It names the
    /// screen it was called from (ClassForLocVar.HelpCallFrom).
    /// </summary>
    public class frmHelp : Form
    {
        private Label lblHelp;

        public frmHelp()
        {
            lblHelp = new Label { Name = "lblHelp", Dock = DockStyle.Fill };
            Controls.Add(lblHelp);
            Text = "Help";
            Load += frmHelp_Load;
        }

        private void frmHelp_Load(object sender, EventArgs e)
        {
            lblHelp.Text = "Help: " + ClassForLocVar.HelpCallFrom;
        }
    }
}
