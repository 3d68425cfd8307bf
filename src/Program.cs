using System;
using System.Windows.Forms;

namespace DRATAVIO
{
    static class Program
    {
        /// <summary>The program starts at the login screen, which opens the main window.</summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frmLoginFormNew());
        }
    }
}
