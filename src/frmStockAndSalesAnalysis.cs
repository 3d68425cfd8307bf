using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DRATAVIO
{
    /// <summary>
    /// Stocks › Sales › Stock &amp; Sales Analysis (and the "Stock Statement" button), the general
    /// statement (frmWrbStockAndSalesAnalysis is the WRB one the main window opens for a WRB
    /// company): per product for a period, the opening, what came in, what went out and the
    /// closing. The closing is the stock rule's balance up to To; In and Out are the ledger's in
    /// and out quantities From..To (opening stock rows aside, they count in the opening), and the
    /// opening is what was there before them. A product with all four nil shows only with
    /// "With Zero '0' Balance" ticked.
    /// </summary>
    public partial class frmStockAndSalesAnalysis : StockReportBase
    {
        public frmStockAndSalesAnalysis() : base(true)
        {
            InitializeComponent();
        }

        protected override string[] TotalColumns { get { return new[] { "Closing", "Opening", "In", "Out" }; } }

        protected override DataTable Fill()
        {
            DataTable dtClosing = StockQuery("PrdCode, CompanyMkt, Product, PackSize", "", "", "");
            List<object> p = new List<object> { GeneralClass.CompID, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpUpTo.Value.ToString("yyyy-MM-dd") };
            DataTable dtMove = Query(" Select PrdlPrdCode, SUM(PrdlPurQty) as QtyIn, SUM(PrdlSaleQty) as QtyOut from tProductLedger Where CompId=? and PrdlTranDate >=? and PrdlTranDate <=? "
                + " and PrdlTranType!='Opening Stock' " + StoreFilter("StoreCode", p) + " Group By PrdlPrdCode ", p.ToArray());

            DataTable dt = new DataTable();
            dt.Columns.Add("PrdCode", typeof(string));
            dt.Columns.Add("CompanyMkt", typeof(string));
            dt.Columns.Add("Product", typeof(string));
            dt.Columns.Add("PackSize", typeof(string));
            dt.Columns.Add("Opening", typeof(decimal));
            dt.Columns.Add("In", typeof(decimal));
            dt.Columns.Add("Out", typeof(decimal));
            dt.Columns.Add("Closing", typeof(decimal));
            dt.Columns.Add("Unit", typeof(string));
            foreach (DataRow r in dtClosing.Rows)
            {
                DataRow m = dtMove.AsEnumerable().FirstOrDefault(x => x["PrdlPrdCode"].ToString() == r["PrdCode"].ToString());
                decimal In = m == null ? 0 : Convert.ToDecimal(m["QtyIn"]), Out = m == null ? 0 : Convert.ToDecimal(m["QtyOut"]);
                decimal Closing = Convert.ToDecimal(r["Balance"]), Opening = Closing - In + Out;
                if (!chbWithZero.Checked && Opening == 0 && In == 0 && Out == 0 && Closing == 0)
                    continue;
                dt.Rows.Add(r["PrdCode"], r["CompanyMkt"], r["Product"], r["PackSize"], Opening, In, Out, Closing, r["Unit"]);
            }
            return dt;
        }
    }
}
