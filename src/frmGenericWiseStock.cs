using System;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// Stocks › Stock › Generic Wise Stock: the stock up to a date by the stock rule, grouped by
    /// generic (the product master keeps the generic's name) with a subtotal a group, of one generic or all.
    /// </summary>
    public partial class frmGenericWiseStock : StockReportBase
    {
        public frmGenericWiseStock() : base(false)
        {
            InitializeComponent();
        }

        protected override string GroupColumn { get { return "Generic"; } }

        public override void RefreshForm()
        {
            base.RefreshForm();
            FillList(cbGeneric, " Select Generic from mGeneric Order by Generic", " Select Generic from mGeneric Where CompId=? Order by Generic");
        }

        protected override DataTable Fill()
        {
            if (cbGeneric.SelectedIndex > 0)
                return StockQuery("Generic, CompanyMkt, Product, PackSize", "", null, " and Generic=? ", cbGeneric.Text);
            return StockQuery("Generic, CompanyMkt, Product, PackSize", "", null, "");
        }
    }
}
