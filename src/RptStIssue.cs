namespace DRATAVIO
{
    /// <summary>
    /// Report viewer: shows the stock issue numbered in repvar.
    /// </summary>
    public class RptStIssue : RptViewerBase
    {
        public RptStIssue() : base("Stock Issue Report")
        {
        }

        protected override void LoadReport()
        {
            StockIssue rpt = new StockIssue();
            ShowReport(rpt, "{V_StIssueRep.StiStIssueNo}='" + FormulaText(GeneralClass.repvar) + "'");
        }
    }
}
