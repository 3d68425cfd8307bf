namespace DRATAVIO
{
    /// <summary>
    /// Report viewer: shows the party ledger frmPartyLedgerIntrest or frmPartyLedger left in its
    /// report table.
    /// </summary>
    public class RptPartyLedger : RptViewerBase
    {
        public RptPartyLedger() : base("Party Ledger Report")
        {
        }

        protected override void LoadReport()
        {
            PartyLedger rpt = new PartyLedger();
            ShowReport(rpt, null);
        }
    }
}
