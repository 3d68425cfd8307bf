/*
 * Lists each purchase line with its rate, trade rate, M.R.P., discount and deal, sorted by product
 * and then receipt date, so a product's rates read in the order it was bought. GridSetting lays
 * out columns whose names match the query's result columns. ReportRows fetches the rows, and
 * OpenDocument opens the purchase behind a row.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The rates each product was bought at, by supplier and date (rate, trade rate, M.R.P.,
    /// discount and deal); a double-click opens the purchase.
    /// </summary>
    public partial class frmProductPurchaseRates : SalePurReportBase
    {
        public frmProductPurchaseRates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The creditors' group, matching the Supplier column.
        /// </summary>
        protected override string PartyGroup { get { return "SUNDRY CREDITORS"; } }

        protected override void GridSetting()
        {
            TextColumn("Product", "Product", 200);
            TextColumn("PackSize", "Pack Size", 80);
            DateColumn("PurInwardDate", "Rec. Date");
            TextColumn("PurInwardNo", "Rec. No.", 90);
            TextColumn("Party", "Supplier", 200);
            TextColumn("PurBatch", "Batch No.", 90);
            NumColumn("PurQty", "Quantity", 80, 3, true);
            NumColumn("PurFree", "Free", 60, 3, false);
            NumColumn("PurRate", "Rate", 80, 2, false);
            NumColumn("PurTradeRate", "Trade Rate", 80, 2, false);
            NumColumn("PurMRP", "M.R.P.", 80, 2, false);
            NumColumn("PurDisc", "Disc %", 60, 2, false);
            NumColumn("PurDeal", "Deal", 60, 2, false);
        }

        protected override DataTable ReportRows()
        {
            List<object> values = new List<object>();
            // values goes to PurchaseLines and then to each Filter in turn, so the ? placeholders
            // they append and their values stay in the same order for SelectionQuery. The inward
            // number is qualified with tPurchase and aliased back to PurInwardNo, the name the
            // grid column and OpenDocument look up.
            SQL = " Select Product, PackSize, PurInwardDate, tPurchase.PurInwardNo as PurInwardNo, Party, PurBatch, PurQty, PurFree, PurRate, PurTradeRate, PurMRP, PurDisc, PurDeal " + PurchaseLines(values) +
                  Filter("Party", cbParty, values) + Filter("Product", cbProduct, values) +
                  " Order by Product, PurInwardDate, PurInwardNo ";
            return SelectionQuery(SQL, values.ToArray());
        }

        protected override void OpenDocument(DataGridViewRow row)
        {
            // The row's inward number is the key the purchase is opened by.
            OpenPurchase(row.Cells["PurInwardNo"].Value.ToString());
        }
    }
}
