namespace DRATAVIO
{
    /// <summary>
    /// The tax and excise tables the return's totals build (name, amount, tax).
    /// </summary>
    public partial class frmPurReturn
    {
        private string[,] Taxes;
        private string[,] Excises;
    }
}
