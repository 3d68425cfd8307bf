namespace DRATAVIO
{
    /// <summary>
    /// Members the return screen's code uses that stand in none of its pieces: the tax and excise
    /// tables its totals build (name, amount, tax), as its sister screen frmPurReturnManual holds them.
    /// </summary>
    public partial class frmPurReturn
    {
        private string[,] Taxes;
        private string[,] Excises;
    }
}
