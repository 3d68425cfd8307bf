/*
 * Builds the product-wise sale report on SalePurReportBase. GridSetting lays out the columns, and
 * ReportRows builds one parameterised query whose values list fills up as its SQL pieces are
 * joined. OpenDocument hands the clicked row's bill number to the sale screen.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Sale lines by date, as frmDateWiseSale's product-wise list shows them, of all parties and
    /// products or one; a double-click opens the bill.
    /// </summary>
    public partial class frmDateWisePartyWiseProductWiseSale : SalePurReportBase
    {
        public frmDateWisePartyWiseProductWiseSale()
        {
            InitializeComponent();
        }

        protected override void GridSetting()
        {
            TextColumn("SalInvoiceNo", "Bill No.", 90);
            DateColumn("SalInvoiceDate", "Date");
            TextColumn("Party", "Party", 180);
            TextColumn("Product", "Product Description", 180);
            TextColumn("PackSize", "Pack Size", 80);
            TextColumn("SalBatch", "Batch No.", 90);
            // Quantity is shown with three decimals, the money columns with two.
            NumColumn("SalQty", "Quantity", 80, 3, true);
            TextColumn("Unit", "Unit", 60);
            NumColumn("SalDisc", "Disc %", 60, 2, false);
            NumColumn("SalDiscRs", "Disc Rs.", 70, 2, false);
            NumColumn("SalMRP", "M.R.P.", 70, 2, false);
            NumColumn("SalRate", "Rate", 80, 2, false);
            NumColumn("SalAmount", "Amount", 100, 2, true);
            TextColumn("Category", "Category", 100);
            TextColumn("MODE", "Mode", 60);
            TextColumn("HSN", "HSN", 80);
        }

        /// <summary>With a second unit the quantity is boxes times QtyBox plus loose units, in the second unit.</summary>
        protected override DataTable ReportRows()
        {
            // Collects the query's ? parameters. SaleLines and the two Filter calls add to it as
            // the concatenation evaluates them from left to right, which keeps the values in the
            // same order as their placeholders in the SQL.
            List<object> values = new List<object>();
            // Compared with the exact text True, so any other setting keeps the product's own unit
            // and skips the mUnit join.
            bool secondUnit = GeneralClass.SecondUnitReqrd == "True";
            // With SalQty 3, QtyBox 10 and SalQty2 4, the shown quantity is 3*10+4 = 34.
            SQL = " Select tSale.SalInvoiceNo as SalInvoiceNo, SalInvoiceDate, Party, Product, PackSize, SalBatch, (SalQty*QtyBox)+SalQty2 as SalQty, " +
                  (secondUnit ? "mUnit.Unit" : "V_ProMas.Unit") + " as Unit, SalDisc, SalDiscRs, SalMRP, SalRate, SalAmount, V_ProMas.Category as Category, ProductMode as MODE, HsnName as HSN " +
                  SaleLines(values, secondUnit ? " left join mUnit on V_ProMas.UntCode2=mUnit.UntCode " : "") +
                  Filter("Party", cbParty, values) + Filter("Product", cbProduct, values) +
                  " Order By SalInvoiceDate, SalInvoiceNo ";
            return SelectionQuery(SQL, values.ToArray());
        }

        protected override void OpenDocument(DataGridViewRow row)
        {
            OpenSale(row.Cells["SalInvoiceNo"].Value.ToString(), "Invoice");
        }
    }
}
