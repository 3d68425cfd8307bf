/*
 * Lists purchase lines with supplier, bill number, quantity and amount, sorted by product, then
 * supplier, then receipt date and number, so one product's buying from each supplier reads
 * together. The grid's column names match the query's result columns, and a row's inward number is
 * what opens its purchase.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// A product's purchases across suppliers, or a supplier's products, for a period, line by
    /// line; a double-click opens the purchase.
    /// </summary>
    public partial class frmProductWisePurchase : SalePurReportBase
    {
        public frmProductWisePurchase()
        {
            InitializeComponent();
        }

        protected override string PartyGroup { get { return "SUNDRY CREDITORS"; } }

        protected override void GridSetting()
        {
            TextColumn("Product", "Product", 200);
            TextColumn("PackSize", "Pack Size", 80);
            TextColumn("Party", "Supplier", 200);
            TextColumn("PurInwardNo", "Rec. No.", 90);
            DateColumn("PurInwardDate", "Rec. Date");
            TextColumn("PurInvoiceNo", "Bill No.", 90);
            TextColumn("PurBatch", "Batch No.", 90);
            NumColumn("PurQty", "Quantity", 80, 3, true);
            NumColumn("PurFree", "Free", 60, 3, true);
            NumColumn("PurRate", "Rate", 80, 2, false);
            NumColumn("PurAmount", "Amount", 100, 2, true);
        }

        protected override DataTable ReportRows()
        {
            List<object> values = new List<object>();
            // values collects the placeholder values from PurchaseLines and each Filter in the
            // order their clauses are appended. The tPurchase-qualified inward number is aliased
            // to PurInwardNo, the name GridSetting and OpenDocument use.
            SQL = " Select Product, PackSize, Party, tPurchase.PurInwardNo as PurInwardNo, PurInwardDate, PurInvoiceNo, PurBatch, PurQty, PurFree, PurRate, PurAmount " + PurchaseLines(values) +
                  Filter("Party", cbParty, values) + Filter("Product", cbProduct, values) +
                  " Order by Product, Party, PurInwardDate, PurInwardNo ";
            return SelectionQuery(SQL, values.ToArray());
        }

        protected override void OpenDocument(DataGridViewRow row)
        {
            // Opens the purchase by the row's inward number.
            OpenPurchase(row.Cells["PurInwardNo"].Value.ToString());
        }
    }
}
