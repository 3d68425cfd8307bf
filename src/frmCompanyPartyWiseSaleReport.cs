/*
 * Sums sale quantity, free quantity and amount for each marketing company, product and pack size
 * over the chosen period. The company box and the party box can narrow the result to one company
 * or one party.
 */
using System.Collections.Generic;
using System.Data;

namespace DRATAVIO
{
    /// <summary>Sales of a period summed by marketing company and product, of all parties or one.</summary>
    public partial class frmCompanyPartyWiseSaleReport : SalePurReportBase
    {
        public frmCompanyPartyWiseSaleReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the Company filter box with this company's marketing companies.
        /// </summary>
        protected override DataTable FilterList()
        {
            return SelectionQuery(" Select CompanyMkt from mCompanyMkt Where CompId=? Order by CompanyMkt", GeneralClass.CompID);
        }

        protected override void GridSetting()
        {
            TextColumn("CompanyMkt", "Company", 200);
            TextColumn("Product", "Product", 250);
            TextColumn("PackSize", "Pack Size", 100);
            NumColumn("SalQty", "Quantity", 100, 3, true);
            NumColumn("SalFree", "Free", 90, 3, true);
            NumColumn("SalAmount", "Amount", 120, 2, true);
        }

        protected override DataTable ReportRows()
        {
            List<object> values = new List<object>();
            // SaleLines runs first and then the two Filter calls, left to right, each passed the
            // same values list. The parameters therefore collect in the order their fragments
            // appear in SQL.
            SQL = " Select CompanyMkt, Product, PackSize, SUM(SalQty) as SalQty, SUM(SalFree) as SalFree, SUM(SalAmount) as SalAmount " + SaleLines(values) +
                  Filter("CompanyMkt", cbFilter, values) + Filter("Party", cbParty, values) +
                  " Group by CompanyMkt, Product, PackSize Order by CompanyMkt, Product ";
            return SelectionQuery(SQL, values.ToArray());
        }
    }
}
