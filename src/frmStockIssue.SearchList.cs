using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// The list the stock issue screen's party and product searches fill and bind
    /// (frmStockIssue.CommandsAndLists.cs).
    /// </summary>
    public partial class frmStockIssue
    {
        DataTable dt;
    }
}
