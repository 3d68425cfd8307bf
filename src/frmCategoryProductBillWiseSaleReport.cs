/*
 * Supplies SalePurReportBase with a category, product and bill sale report. It gives the category
 * filter list, the report name and table, the grid columns, the row query and the bill opener.
 * ReportRows joins the select list, the shared sale-line text and two optional filters into the
 * inherited SQL field, then runs it with one parameter list.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Sale lines of a period by category, product and bill, with the batch, printed through
    /// RptMasters ("CategoryProductBillBatchSale"); a double-click opens the bill.
    /// </summary>
    public partial class frmCategoryProductBillWiseSaleReport : SalePurReportBase
    {
        public frmCategoryProductBillWiseSaleReport()
        {
            InitializeComponent();
        }

        protected override DataTable FilterList()
        {
            return SelectionQuery(" Select Category from mCategory Where CompId=? Order by Category", GeneralClass.CompID);
        }

        protected override string ReportName { get { return "CategoryProductBillBatchSale"; } }

        protected override string ReportTable { get { return "rCategoryProductBillBatchSale"; } }

        protected override void GridSetting()
        {
            TextColumn("Category", "Category", 120);
            TextColumn("Product", "Product", 180);
            TextColumn("PackSize", "Pack Size", 80);
            TextColumn("SalInvoiceNo", "Bill No.", 90);
            DateColumn("SalInvoiceDate", "Bill Date");
            TextColumn("Party", "Party", 180);
            TextColumn("SalBatch", "Batch No.", 90);
            NumColumn("SalQty", "Quantity", 80, 3, true);
            NumColumn("SalRate", "Rate", 80, 2, false);
            NumColumn("SalAmount", "Amount", 100, 2, true);
        }

        protected override DataTable ReportRows()
        {
            // One list is passed to SaleLines and both Filter calls and then to SelectionQuery.
            // The values match the ? marks only if each call adds them in the order its text is
            // joined.
            List<object> values = new List<object>();
            SQL = " Select V_ProMas.Category as Category, Product, PackSize, tSale.SalInvoiceNo as SalInvoiceNo, SalInvoiceDate, Party, SalBatch, SalQty, SalRate, SalAmount " + SaleLines(values) +
                  Filter("V_ProMas.Category", cbFilter, values) + Filter("Product", cbProduct, values) +
                  " Order by Category, Product, SalInvoiceDate, SalInvoiceNo ";
            return SelectionQuery(SQL, values.ToArray());
        }

        protected override void OpenDocument(DataGridViewRow row)
        {
            // The bill is found by the number in the row's SalInvoiceNo cell.
            OpenSale(row.Cells["SalInvoiceNo"].Value.ToString(), "Invoice");
        }
    }
}
