namespace DRATAVIO
{
    /// <summary>Positions of tSale's columns, for reading a "select * from tSale" row by name.</summary>
    public class clsSale
    {
        public enum enumSale
        {
            SalCashParty = 33,   // SalCashPName
            SalCashAddress = 34
        }
    }
}
