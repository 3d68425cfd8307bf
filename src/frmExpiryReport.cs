using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace DRATAVIO
{
    /// <summary>
    /// Stocks › Stock › Near Expiry Report: the batches in stock up to a date (balance above nil)
    /// that have expired or expire within the given days of it, by the rule that marks the sale
    /// screen's batch rows red (the company's NearExpiryDays by default; 1900/01/28 is no expiry),
    /// with the days left (below nil once expired).
    /// </summary>
    public partial class frmExpiryReport : StockReportBase
    {
        public frmExpiryReport() : base(false)
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            base.RefreshForm();
            txtDays.Text = GeneralClass.NearExpiryDays.ToString();
        }

        protected override DataTable Fill()
        {
            int Days;
            if (!int.TryParse(txtDays.Text.Trim(), out Days))
                throw new Exception("Please Enter Days");
            DataTable dt = StockQuery("CompanyMkt, Product, PackSize, PrdlBatchNo, PrdlExp", "", " Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) > 0 ", "");
            // the expiry date gives way to its month and year, as text in its place
            dt.Columns["PrdlExp"].ColumnName = "ExpDate";
            dt.Columns.Add("PrdlExp", typeof(string)).SetOrdinal(dt.Columns["ExpDate"].Ordinal);
            dt.Columns.Add("Days Left", typeof(int));
            foreach (DataRow r in dt.Rows.Cast<DataRow>().ToList())
            {
                DateTime Exp;
                if (!DateTime.TryParse(r["ExpDate"].ToString(), out Exp) || Exp == Convert.ToDateTime("1900/01/28") || Exp >= dtpUpTo.Value.Date.AddDays(Days))
                {
                    dt.Rows.Remove(r);
                    continue;
                }
                r["PrdlExp"] = Exp.ToString("MM/yyyy", CultureInfo.InvariantCulture);
                r["Days Left"] = (Exp - dtpUpTo.Value.Date).Days;
            }
            dt.Columns.Remove("ExpDate");
            return dt;
        }
    }
}
