using System;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The product ledger screen exists nowhere in the sources. Written from its callers with only
    /// the members they use: frmPurchase listens on ClickFired for a bill number to reopen, and
    /// the main menu opens the form.
    /// </summary>
    public class frmProductLedger : Form
    {
        public delegate void DoubleClickBtn(String Bno);
        public static event DoubleClickBtn ClickFired;
    }
}
