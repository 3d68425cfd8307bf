namespace DRATAVIO
{
    /// <summary>
    /// Report viewer: shows the retail sale invoice numbered in repvar (V_SaleRepProd when CompTaxType is "PROD", else V_SalRep).
    /// </summary>
    public class RptSaleRetail : RptViewerBase
    {
        public RptSaleRetail() : base("Sale Invoice Report (Retail)")
        {
        }

        protected override void LoadReport()
        {
            SaleRetail rpt = new SaleRetail();
            if (GeneralClass.CompTaxType == "PROD") ShowReport(rpt, "{V_SaleRepProd.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "'");
            else ShowReport(rpt, "{V_SalRep.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "'");
        }
    }
}
