using System;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Stands in for frmPartyLedger (the party ledger screen of the accounts area) until its own
    /// pieces, src/frmPartyLedger*.cs, come into the build; they open screens of areas not yet in.
    /// It gives frmSale's F4 (party ledger of the selected party) the form and the one member it
    /// calls, and shows the party and dates asked for. This file leaves the build when
    /// frmPartyLedger comes in.
    /// </summary>
    public class frmPartyLedger : Form
    {
        private Label lblParty = new Label { Name = "lblParty", Dock = DockStyle.Fill };

        /// <summary>Hands a booking number to the booking form opened from the ledger (frmTptBooking listens).</summary>
        public static event DoubleClickBtn jif;

        public frmPartyLedger()
        {
            Controls.Add(lblParty);
            Text = "Party Ledger";
        }

        // frmPurchase listens here for a bill number to reopen (frmPurchase.starteventclickbutton);
        // the ledger's own pieces declare DoubleClickBtn but no ClickFired.
        public delegate void DoubleClickBtn(String Bno);
        public static event DoubleClickBtn ClickFired;

        public void fillGridPartyDetail(String s1, DateTime d1, DateTime d2)
        {
            lblParty.Text = s1 + " : " + d1.ToString("dd/MM/yyyy") + " - " + d2.ToString("dd/MM/yyyy");
        }
    }
}
