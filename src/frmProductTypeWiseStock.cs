using System;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// Stocks › Stock › Product Type Wise Stock: the stock up to a date by the stock rule, grouped by
    /// product type with a subtotal a group, of one type or all.
    /// </summary>
    public partial class frmProductTypeWiseStock : StockReportBase
    {
        public frmProductTypeWiseStock() : base(false)
        {
            InitializeComponent();
        }

        protected override string GroupColumn { get { return "ProductType"; } }

        public override void RefreshForm()
        {
            base.RefreshForm();
            FillList(cbProductType, " Select ProductType from mProductType Order by ProductType", " Select ProductType from mProductType Where CompId=? Order by ProductType");
        }

        protected override DataTable Fill()
        {
            if (cbProductType.SelectedIndex > 0)
                return StockQuery("ProductType, CompanyMkt, Product, PackSize", "", null, " and ProductType=? ", cbProductType.Text);
            return StockQuery("ProductType, CompanyMkt, Product, PackSize", "", null, "");
        }
    }
}
