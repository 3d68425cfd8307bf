/*
 * Sums sale quantity, free quantity and amount for each marketing company, party and product over
 * the period. Company and party filters narrow the rows. The result goes to the grid, and
 * ReportName and ReportTable name the printed report and its table.
 */
using System.Collections.Generic;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// Sales of a period summed by marketing company, party and product, printed through
    /// RptMasters ("CompProductPartySale").
    /// </summary>
    public partial class frmCompanyWiseSaleReport : SalePurReportBase
    {
        public frmCompanyWiseSaleReport()
        {
            InitializeComponent();
        }

        protected override DataTable FilterList()
        {
            return SelectionQuery(" Select CompanyMkt from mCompanyMkt Where CompId=? Order by CompanyMkt", GeneralClass.CompID);
        }

        /// <summary>
        /// The report name that printing uses for this screen.
        /// </summary>
        protected override string ReportName { get { return "CompProductPartySale"; } }

        /// <summary>
        /// The table name paired with ReportName for printing.
        /// </summary>
        protected override string ReportTable { get { return "rCompProductPartySale"; } }

        protected override void GridSetting()
        {
            TextColumn("CompanyMkt", "Company", 180);
            TextColumn("Party", "Party", 220);
            TextColumn("Product", "Product", 220);
            TextColumn("PackSize", "Pack Size", 90);
            NumColumn("SalQty", "Quantity", 90, 3, true);
            NumColumn("SalFree", "Free", 80, 3, true);
            NumColumn("SalAmount", "Amount", 110, 2, true);
        }

        protected override DataTable ReportRows()
        {
            List<object> values = new List<object>();
            // Party is in both Group by and Order by, so one product sold to three parties gives
            // three rows under its company. The values list gathers parameters in fragment order,
            // SaleLines first.
            SQL = " Select CompanyMkt, Party, Product, PackSize, SUM(SalQty) as SalQty, SUM(SalFree) as SalFree, SUM(SalAmount) as SalAmount " + SaleLines(values) +
                  Filter("CompanyMkt", cbFilter, values) + Filter("Party", cbParty, values) +
                  " Group by CompanyMkt, Party, Product, PackSize Order by CompanyMkt, Party, Product ";
            return SelectionQuery(SQL, values.ToArray());
        }
    }
}
