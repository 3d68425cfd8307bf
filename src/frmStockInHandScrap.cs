using System;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// Stocks › Stock › Stock In Hand (Scrap): the balance of scrap goods up to a date, by the stock
    /// rule over the scrap ledger tScrapLedger (kept in the product ledger's layout: scrap in as
    /// PrdlPurQty, out as PrdlSaleQty), of one brand or all, of one store or all.
    /// </summary>
    public partial class frmStockInHandScrap : StockReportBase
    {
        public frmStockInHandScrap() : base(false)
        {
            InitializeComponent();
        }

        protected override string Ledger { get { return "tScrapLedger"; } }

        protected override DataTable Fill()
        {
            return StockQuery("CompanyMkt, Product, PackSize", "", null, "");
        }
    }
}
