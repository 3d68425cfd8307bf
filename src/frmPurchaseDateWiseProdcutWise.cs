/*
 * Defines a purchase report's columns, its row query and the action for a chosen row, on top of
 * SalePurReportBase. The name PurInwardNo is shared by the query alias, the first column in
 * GridSetting and the cell that OpenDocument reads, so renaming it in only one place breaks the
 * double-click.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The purchases of a period by date, each bill with its lines; a double-click opens the
    /// purchase.
    /// </summary>
    public partial class frmPurchaseDateWiseProdcutWise : SalePurReportBase
    {
        public frmPurchaseDateWiseProdcutWise()
        {
            InitializeComponent();
        }

        protected override string PartyGroup { get { return "SUNDRY CREDITORS"; } }

        protected override void GridSetting()
        {
            TextColumn("PurInwardNo", "Rec. No.", 80);
            DateColumn("PurInwardDate", "Rec. Date");
            TextColumn("PurInvoiceNo", "Bill No.", 80);
            DateColumn("PurInvoiceDate", "Bill Date");
            TextColumn("Party", "Supplier", 170);
            TextColumn("Product", "Product", 170);
            TextColumn("PackSize", "Pack Size", 70);
            TextColumn("PurBatch", "Batch No.", 80);
            NumColumn("PurQty", "Quantity", 70, 3, true);
            NumColumn("PurFree", "Free", 60, 3, true);
            NumColumn("PurRate", "Rate", 70, 2, false);
            NumColumn("PurDisc", "Disc %", 60, 2, false);
            NumColumn("PurTaxAmt", "Tax", 80, 2, true);
            NumColumn("PurAmount", "Amount", 90, 2, true);
        }

        protected override DataTable ReportRows()
        {
            List<object> values = new List<object>();
            // C# joins these parts left to right, so anything PurchaseLines and the two Filter
            // calls add to values keeps the order of the text they add. The rows are sorted by
            // date, then inward number, then PurSerial, which keeps each bill's lines together.
            SQL = " Select tPurchase.PurInwardNo as PurInwardNo, PurInwardDate, PurInvoiceNo, PurInvoiceDate, Party, Product, PackSize, PurBatch, PurQty, PurFree, PurRate, PurDisc, PurTaxAmt, PurAmount " +
                  PurchaseLines(values) + Filter("Party", cbParty, values) + Filter("Product", cbProduct, values) +
                  " Order by PurInwardDate, PurInwardNo, PurSerial ";
            return SelectionQuery(SQL, values.ToArray());
        }

        protected override void OpenDocument(DataGridViewRow row)
        {
            // The cell is looked up by name, so it works wherever GridSetting places the column.
            OpenPurchase(row.Cells["PurInwardNo"].Value.ToString());
        }
    }
}
