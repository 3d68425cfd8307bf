using System;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// Stocks › Stock › Stock In Hand: every product's balance up to a date by the stock rule
    /// (StockReportBase.StockQuery), of one brand and category or all, batch-wise (batch, mfg and
    /// expiry) when "Batch Wise" is ticked, of one store or all.
    /// </summary>
    public partial class frmStockInHand : StockReportBase
    {
        public frmStockInHand() : base(false)
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            base.RefreshForm();
            FillList(cbCategory, " Select Category from mCategory Order by Category", " Select Category from mCategory Where CompId=? Order by Category");
        }

        protected override DataTable Fill()
        {
            string Columns = "CompanyMkt, Product, PackSize" + (chbBatchWise.Checked ? ", PrdlBatchNo, PrdlMfg, PrdlExp" : "") + ", RackNo";
            if (cbCategory.SelectedIndex > 0)
                return StockQuery(Columns, "", null, " and Category=? ", cbCategory.Text);
            return StockQuery(Columns, "", null, "");
        }
    }
}
