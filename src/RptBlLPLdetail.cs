namespace DRATAVIO
{
    /// <summary>
    /// Report viewer: shows the BL/LPL purchase detail frmPurchaseReportBLLPL left in its report table.
    /// </summary>
    public class RptBlLPLdetail : RptViewerBase
    {
        public RptBlLPLdetail() : base("BL/LPL Detail Report")
        {
        }

        protected override void LoadReport()
        {
            repBLLPLdetail rpt = new repBLLPLdetail();
            ShowReport(rpt, null);
        }
    }
}
