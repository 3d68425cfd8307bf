namespace DRATAVIO
{
    /// <summary>
    /// Report viewer: shows the stock and sales statement frmWrbStockAndSalesAnalysis left in its report table.
    /// </summary>
    public class RptStockAndSalesStateWRB : RptViewerBase
    {
        public RptStockAndSalesStateWRB() : base("Stock And Sales Statement")
        {
        }

        protected override void LoadReport()
        {
            repStockAndSalesStateWRB rpt = new repStockAndSalesStateWRB();
            ShowReport(rpt, null);
        }
    }
}
