namespace DRATAVIO
{
    /// <summary>
    /// Opened only by MDIParent1's priceDifferencePurchaseToolStripMenuItem_Click,
    /// which no menu item or control attaches, so no user reaches it; it stands here so that
    /// the main window compiles.
    /// </summary>
    public class frmSaleRateDiffDNote : System.Windows.Forms.Form
    {
    }
}
