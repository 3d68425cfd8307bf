/*
 * Lists sale lines for a period, either product first or party first according to cbType.
 * GridSetting and ReportRows read the same choice, so the first two columns and the sort order
 * always agree. A row's invoice number opens its bill as an Invoice.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// A product's sales across parties, or a party's products, for a period, line by line; a
    /// double-click opens the bill.
    /// </summary>
    public partial class frmProductWiseSales : SalePurReportBase
    {
        public frmProductWiseSales()
        {
            InitializeComponent();
        }

        protected override void GridSetting()
        {
            // Index 1 is PARTY WISE. Index 0 (PRODUCT WISE) or no selection at all (-1) falls to
            // the product-first layout.
            if (cbType.SelectedIndex == 1)
            {
                TextColumn("Party", "Party", 200);
                TextColumn("Product", "Product", 200);
            }
            else
            {
                TextColumn("Product", "Product", 200);
                TextColumn("Party", "Party", 200);
            }
            TextColumn("PackSize", "Pack Size", 80);
            TextColumn("SalInvoiceNo", "Bill No.", 90);
            DateColumn("SalInvoiceDate", "Bill Date");
            TextColumn("SalBatch", "Batch No.", 90);
            NumColumn("SalQty", "Quantity", 80, 3, true);
            NumColumn("SalFree", "Free", 60, 3, true);
            NumColumn("SalRate", "Rate", 80, 2, false);
            NumColumn("SalAmount", "Amount", 100, 2, true);
        }

        protected override DataTable ReportRows()
        {
            List<object> values = new List<object>();
            // values collects the placeholder values from SaleLines and each Filter in order. The
            // sort mirrors GridSetting's choice: for example, PARTY WISE orders by Party, Product,
            // invoice date and invoice number.
            SQL = " Select Party, Product, PackSize, tSale.SalInvoiceNo as SalInvoiceNo, SalInvoiceDate, SalBatch, SalQty, SalFree, SalRate, SalAmount " + SaleLines(values) +
                  Filter("Party", cbParty, values) + Filter("Product", cbProduct, values) +
                  (cbType.SelectedIndex == 1 ? " Order by Party, Product, SalInvoiceDate, SalInvoiceNo " : " Order by Product, Party, SalInvoiceDate, SalInvoiceNo ");
            return SelectionQuery(SQL, values.ToArray());
        }

        protected override void OpenDocument(DataGridViewRow row)
        {
            // Opens the bill by the row's invoice number.
            OpenSale(row.Cells["SalInvoiceNo"].Value.ToString(), "Invoice");
        }
    }
}
