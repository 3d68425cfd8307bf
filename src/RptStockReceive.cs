namespace DRATAVIO
{
    /// <summary>
    /// Report viewer: shows the stock receipt numbered in repvar.
    /// </summary>
    public class RptStockReceive : RptViewerBase
    {
        public RptStockReceive() : base("Stock Receive Report")
        {
        }

        protected override void LoadReport()
        {
            StockReceive rpt = new StockReceive();
            ShowReport(rpt, "{tStockReceive.StrStRecNo}='" + FormulaText(GeneralClass.repvar) + "'");
        }
    }
}
