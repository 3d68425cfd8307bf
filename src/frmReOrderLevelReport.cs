using System;
using System.Data;
using System.Linq;

namespace DRATAVIO
{
    /// <summary>
    /// Stocks › ReOrder Report: the products with a reorder level (mProduct.ReorderQty) whose stock
    /// up to a date, by the stock rule, is at or below it, with the quantity to order: the reorder
    /// quantity itself when the company orders on the entered quantity (ReOrderOnEnteredQtyReqrd),
    /// else what fills the stock up to the maximum (MaxQty), or the reorder quantity where no
    /// maximum is above the stock.
    /// </summary>
    public partial class frmReOrderLevelReport : StockReportBase
    {
        public frmReOrderLevelReport() : base(false)
        {
            InitializeComponent();
        }

        protected override string[] TotalColumns { get { return new[] { "Balance", "To Order" }; } }

        protected override DataTable Fill()
        {
            DataTable dt = ProductsWithLevel("ReorderQty", "ReorderQty, MaxQty");
            dt.Columns.Add("To Order", typeof(decimal));
            foreach (DataRow r in dt.Rows.Cast<DataRow>().ToList())
            {
                decimal Bal = (decimal)r["Balance"], Level = (decimal)r["ReorderQty"], Max = (decimal)r["MaxQty"];
                if (Bal > Level)
                    dt.Rows.Remove(r);
                else if (GeneralClass.ReOrderOnEnteredQtyReqrd != "True" && Max > Bal)
                    r["To Order"] = Max - Bal;
                else
                    r["To Order"] = Level;
            }
            return dt;
        }
    }
}
