namespace DRATAVIO
{
    /// <summary>
    /// Report viewer: shows the report RepVoucName names ("GrossProfitSummary": the gross profit summary frmGrossProfit left in its report table).
    /// </summary>
    public class RptStockReports : RptViewerBase
    {
        public RptStockReports() : base("Stock Reports")
        {
        }

        protected override void LoadReport()
        {
            if (GeneralClass.RepVoucName == "GrossProfitSummary")
            {
                repGPsummary rpt = new repGPsummary();
                ShowReport(rpt, null);
            }
        }
    }
}
