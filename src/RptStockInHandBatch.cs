namespace DRATAVIO
{
    /// <summary>
    /// Report viewer: shows the report RepStockInHandType names ("PendingJobAgOrder": the pending jobs frmPrintingPendingJobAgOrder left in its report table).
    /// </summary>
    public class RptStockInHandBatch : RptViewerBase
    {
        public RptStockInHandBatch() : base("Stock Report")
        {
        }

        protected override void LoadReport()
        {
            if (GeneralClass.RepStockInHandType == "PendingJobAgOrder")
            {
                repPrnPendingJob rpt = new repPrnPendingJob();
                ShowReport(rpt, null);
            }
        }
    }
}
