using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// Members the stock issue screen's code uses that stand in none of its pieces: the list its
    /// party and product searches fill and bind (frmStockIssue.CommandsAndLists.cs).
    /// </summary>
    public partial class frmStockIssue
    {
        DataTable dt;
    }
}
