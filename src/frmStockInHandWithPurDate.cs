using System;
using System.Data;
using System.Linq;

namespace DRATAVIO
{
    /// <summary>
    /// Stocks › Stock › Stock In Hand (Date): each batch in stock up to a date (as the sale
    /// screen's batch list keeps them, balance above nil) with the date it came in, its first
    /// opening, purchase or receipt row, and its age in days on the up-to date.
    /// </summary>
    public partial class frmStockInHandWithPurDate : StockReportBase
    {
        public frmStockInHandWithPurDate() : base(false)
        {
            InitializeComponent();
        }

        protected override DataTable Fill()
        {
            DataTable dt = StockQuery("PrdCode, CompanyMkt, Product, PackSize, PrdlBatchNo", "", " Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) > 0 ", "");
            DataTable dtDates = Query(" Select PrdlPrdCode, PrdlBatchNo, MIN(PrdlTranDate) as PurDate from tProductLedger Where CompId=? and PrdlTranDate <=? "
                + " and PrdlTranType IN ('Opening Stock','Purchase','Pur Challan','Stock Receive') Group By PrdlPrdCode, PrdlBatchNo ",
                GeneralClass.CompID, dtpUpTo.Value.ToString("yyyy-MM-dd"));
            dt.Columns.Add("Pur Date", typeof(DateTime));
            dt.Columns.Add("Days", typeof(int));
            foreach (DataRow r in dt.Rows)
            {
                DataRow d = dtDates.AsEnumerable().FirstOrDefault(x => x["PrdlPrdCode"].ToString() == r["PrdCode"].ToString() && x["PrdlBatchNo"].ToString() == r["PrdlBatchNo"].ToString());
                if (d == null)
                    continue;
                r["Pur Date"] = Convert.ToDateTime(d["PurDate"]);
                r["Days"] = (dtpUpTo.Value.Date - Convert.ToDateTime(d["PurDate"]).Date).Days;
            }
            return dt;
        }
    }
}
