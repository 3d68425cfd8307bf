using System;
using System.Linq;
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

        /// <summary>
        /// Mono maximizes a window only through a window manager, so with none the window that is to
        /// be maximized is given the screen's working area before its Load lays out the licence panel
        /// and the shortcut button by its width, as a maximized window has it on Windows.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
                Bounds = Screen.FromControl(this).WorkingArea;
            base.OnLoad(e);
        }

        /// <summary>
        /// Under Mono the MDI area's window stays stacked above the main window's own controls (the
        /// toolbar, the licence message, the marquee), which the designer adds before it; they are
        /// brought in front of it again, keeping their order, as Windows shows them.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            foreach (Control c in Controls.Cast<Control>().Reverse().ToArray())
                if (!(c is MdiClient)) c.BringToFront();
        }

        /// <summary>
        /// After an Admin screen switched the company, year or database, a new main window opens for
        /// it as the login opens one (menus, the user's rights and the product rows follow the new
        /// company), and this one closes without the exit its closing would bring.
        /// </summary>
        private void AdminSwitched(object sender, EventArgs e)
        {
            // A window does not close while a message box is up (the switch's own message), so the
            // new window opens once none is.
            Timer wait = new Timer { Interval = 100 };
            wait.Tick += delegate
            {
                if (Application.OpenForms.Cast<Form>().Any(f => f.Modal)) return;
                wait.Dispose();
                FormClosing -= MDIParent1_FormClosing;
                new MDIParent1().Show();
                Close();
            };
            wait.Start();
        }
    }
}
