namespace DRATAVIO
{
    /// <summary>
    /// Report viewer: shows the purchase order (RepVoucName "PurOrder") or the sale order (RepVoucName "SaleOrder") numbered in repvar.
    /// </summary>
    public class RptPurOrder : RptViewerBase
    {
        public RptPurOrder() : base("Order Report")
        {
        }

        protected override void LoadReport()
        {
            if (GeneralClass.RepVoucName == "SaleOrder")
            {
                SaleOrder rpt = new SaleOrder();
                ShowReport(rpt, "{V_SaleOrderRep.SoOrderNo}='" + FormulaText(GeneralClass.repvar) + "'");
            }
            else
            {
                PurchaseOrder rpt = new PurchaseOrder();
                ShowReport(rpt, "{V_PoRep.PoOrderNo}='" + FormulaText(GeneralClass.repvar) + "'");
            }
        }
    }
}
