using System;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// Stocks › Stock › Product Mode Wise Stock: the stock up to a date by the stock rule, grouped by
    /// product mode with a subtotal a group, of one mode or all.
    /// </summary>
    public partial class frmProductModeWiseStock : StockReportBase
    {
        public frmProductModeWiseStock() : base(false)
        {
            InitializeComponent();
        }

        protected override string GroupColumn { get { return "ProductMode"; } }

        public override void RefreshForm()
        {
            base.RefreshForm();
            FillList(cbProductMode, " Select ProductMode from mProductMode Order by ProductMode", " Select ProductMode from mProductMode Where CompId=? Order by ProductMode");
        }

        protected override DataTable Fill()
        {
            if (cbProductMode.SelectedIndex > 0)
                return StockQuery("ProductMode, CompanyMkt, Product, PackSize", "", null, " and ProductMode=? ", cbProductMode.Text);
            return StockQuery("ProductMode, CompanyMkt, Product, PackSize", "", null, "");
        }
    }
}
