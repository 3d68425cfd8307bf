/*
 * Lists every purchase line of the period with its company, product, receipt, bill, supplier and
 * batch, ordered by company and product. The rows are not grouped, so a product bought twice shows
 * twice. Company and supplier boxes narrow the rows, and a double-click opens the purchase by its
 * inward number.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The purchase lines of a period by marketing company and product, of all suppliers or one;
    /// a double-click opens the purchase.
    /// </summary>
    public partial class frmCompanyWisePurchaseReport : SalePurReportBase
    {
        public frmCompanyWisePurchaseReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Names the ledger group SUNDRY CREDITORS in place of the base value for this report,
        /// matching the "Supplier" heading.
        /// </summary>
        protected override string PartyGroup { get { return "SUNDRY CREDITORS"; } }

        protected override DataTable FilterList()
        {
            return SelectionQuery(" Select CompanyMkt from mCompanyMkt Where CompId=? Order by CompanyMkt", GeneralClass.CompID);
        }

        protected override void GridSetting()
        {
            TextColumn("CompanyMkt", "Company", 160);
            TextColumn("Product", "Product", 180);
            TextColumn("PackSize", "Pack Size", 80);
            TextColumn("PurInwardNo", "Rec. No.", 90);
            DateColumn("PurInwardDate", "Rec. Date");
            TextColumn("PurInvoiceNo", "Bill No.", 90);
            TextColumn("Party", "Supplier", 180);
            TextColumn("PurBatch", "Batch No.", 90);
            NumColumn("PurQty", "Quantity", 80, 3, true);
            NumColumn("PurFree", "Free", 60, 3, true);
            // Rate is the only amount column without a total, since adding rates gives no
            // meaningful figure.
            NumColumn("PurRate", "Rate", 80, 2, false);
            NumColumn("PurAmount", "Amount", 100, 2, true);
        }

        protected override DataTable ReportRows()
        {
            List<object> values = new List<object>();
            // PurInwardNo is qualified with tPurchase and aliased back to its plain name. The grid
            // column and OpenDocument look it up by that name.
            SQL = " Select CompanyMkt, Product, PackSize, tPurchase.PurInwardNo as PurInwardNo, PurInwardDate, PurInvoiceNo, Party, PurBatch, PurQty, PurFree, PurRate, PurAmount " + PurchaseLines(values) +
                  Filter("CompanyMkt", cbFilter, values) + Filter("Party", cbParty, values) +
                  " Order by CompanyMkt, Product, PurInwardDate, PurInwardNo ";
            return SelectionQuery(SQL, values.ToArray());
        }

        protected override void OpenDocument(DataGridViewRow row)
        {
            // The inward number from the row's PurInwardNo cell picks the purchase to open.
            OpenPurchase(row.Cells["PurInwardNo"].Value.ToString());
        }
    }
}
