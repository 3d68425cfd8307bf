using System;
using System.Data;
using System.Linq;

namespace DRATAVIO
{
    /// <summary>
    /// Stocks › Stock › Minimum Qty Level: the products with a minimum quantity (mProduct.MinQty)
    /// whose stock up to a date, by the stock rule, is below it (a product never stocked counts as
    /// nil), with the shortfall.
    /// </summary>
    public partial class frmMinLevelStock : StockReportBase
    {
        public frmMinLevelStock() : base(false)
        {
            InitializeComponent();
        }

        protected override string[] TotalColumns { get { return new[] { "Balance", "Shortfall" }; } }

        protected override DataTable Fill()
        {
            DataTable dt = ProductsWithLevel("MinQty", "MinQty");
            dt.Columns.Add("Shortfall", typeof(decimal));
            foreach (DataRow r in dt.Rows.Cast<DataRow>().ToList())
            {
                if ((decimal)r["Balance"] < (decimal)r["MinQty"])
                    r["Shortfall"] = (decimal)r["MinQty"] - (decimal)r["Balance"];
                else
                    dt.Rows.Remove(r);
            }
            return dt;
        }
    }
}
