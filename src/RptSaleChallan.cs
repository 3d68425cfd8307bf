using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Report viewer: shows the sale challan numbered in repvar; RepSaleInvoiceType "Packing Label Challan" prints its packing label (layout file SalePackingLabel.rpt).
    /// </summary>
    public class RptSaleChallan : RptViewerBase
    {
        public RptSaleChallan() : base("Sale Challan Report")
        {
        }

        protected override void LoadReport()
        {
            if (GeneralClass.RepSaleInvoiceType == "Packing Label Challan")
            {
                ReportDocument rpt = new ReportDocument();
                rpt.Load("SalePackingLabel.rpt");
                ShowReport(rpt, "{V_SaleChRep.SchChallanNo}='" + FormulaText(GeneralClass.repvar) + "'");
            }
            else
            {
                SaleChallan1 rpt = new SaleChallan1();
                ShowReport(rpt, "{V_SaleChRep.SchChallanNo}='" + FormulaText(GeneralClass.repvar) + "'");
            }
        }
    }
}
