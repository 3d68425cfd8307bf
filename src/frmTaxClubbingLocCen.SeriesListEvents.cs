/*
 * Two series checklists grow to 222 pixels tall with dark orange text when they gain focus, then
 * shrink back to 22 pixels with black text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmTaxClubbingLocCen : Form, ICommon
    {
        private void chlSeries_Enter(object sender,EventArgs e)
        {
            // The taller height shows more series items while the user picks.
            chlSeries.Height = 222;
            chlSeries.ForeColor = Color.DarkOrange;
        }

        private void chlSeries_Leave(object sender,EventArgs e)
        {
            // At 22 pixels the list is back to roughly one row.
            chlSeries.Height = 22;
            chlSeries.ForeColor = Color.Black;
        }

        private void chlSeriesPurchase_Enter(object sender,EventArgs e)
        {
            chlSeriesPurchase.Height = 222;
            chlSeriesPurchase.ForeColor = Color.DarkOrange;
        }

        private void chlSeriesPurchase_Layout(object sender,LayoutEventArgs e)
        {
            // This list collapses on each of its Layout events, not when focus leaves it.
            chlSeriesPurchase.Height = 22;
            chlSeriesPurchase.ForeColor = Color.Black;
        }
    }

}
