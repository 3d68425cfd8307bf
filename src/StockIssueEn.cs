namespace DRATAVIO
{
    /// <summary>
    /// Column positions of frmStockIssue's item grid (dgv1), in the order its columns stand.
    /// Used in frmStockIssue.ProductRows.cs.
    /// </summary>
    enum StockIssueEn
    {
        SrNo, Company, Product, Unit, Batch, MfgDate, ExpDate, Qty, Free, DiscPer, MRP, Rate, Amount,
        TaxApp, TaxOn, ExciseApp, ExciseOn, Code, Remark1, Remark2, OriginalTaxOn, OriginalExcOn,
        FromStore, ToStore, PurchaseRate, PurchaseCost, ManufacturerCode
    }
}
