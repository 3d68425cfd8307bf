namespace DRATAVIO
{
    /// <summary>
    /// Opened only by MDIParent1's priceDifferenceSalesToolStripMenuItem_Click,
    /// which no menu item or control attaches, so no user reaches it; it stands here so that
    /// the main window compiles.
    /// </summary>
    public class frmSaleRateDiffCNote : System.Windows.Forms.Form
    {
    }
}
