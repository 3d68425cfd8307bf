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
            Application.ThreadException += ShowException;
            Application.Run(new frmLoginFormNew());
        }

        /// <summary>An exception a screen's handler leaves uncaught shows its message, and the program goes on.</summary>
        private static void ShowException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message);
        }
    }
}
