using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Report viewer: shows the sale quotation numbered in repvar, in the format RepSaleInvoiceType names ("01", "02", or "QuoteSaleSinglePreview": the layout file GeneralClass.QuotationSaleReportFileName).
    /// </summary>
    public class RptQuoteSale : RptViewerBase
    {
        public RptQuoteSale() : base("Quotation Report")
        {
        }

        protected override void LoadReport()
        {
            if (GeneralClass.RepSaleInvoiceType == "QuoteSaleSinglePreview")
            {
                ReportDocument rpt = new ReportDocument();
                rpt.Load(GeneralClass.QuotationSaleReportFileName);
                ShowReport(rpt, "{V_QtsSaleRep.QtsQuoteSrNo}='" + FormulaText(GeneralClass.repvar) + "'");
            }
            else if (GeneralClass.RepSaleInvoiceType == "02")
            {
                QuoteSale2 rpt = new QuoteSale2();
                ShowReport(rpt, "{V_QtsSaleRep.QtsQuoteSrNo}='" + FormulaText(GeneralClass.repvar) + "'");
            }
            else
            {
                QuoteSale rpt = new QuoteSale();
                ShowReport(rpt, "{V_QtsSaleRep.QtsQuoteSrNo}='" + FormulaText(GeneralClass.repvar) + "'");
            }
        }
    }
}
