namespace DRATAVIO
{
    /// <summary>
    /// Report viewer: shows the outstandings frmOutstandings left in its report table.
    /// </summary>
    public class RptOustanding : RptViewerBase
    {
        public RptOustanding() : base("Outstanding Report")
        {
        }

        protected override void LoadReport()
        {
            Outstanding rpt = new Outstanding();
            ShowReport(rpt, null);
        }
    }
}
