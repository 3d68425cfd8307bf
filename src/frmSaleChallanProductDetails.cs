/*
 * Lists the lines of sale challans or of sale bills for a period, with optional party and product
 * filters, by overriding the hooks of SalePurReportBase. One switch, the Challans flag read from
 * cbType, decides the column headings, the report name, the query and the document type that opens
 * on a row. The two queries give their columns the same aliases, so one grid layout and one report
 * table fit both modes. ReportRows fills a list of parameter values in the same order as the ?
 * placeholders it adds to SQL.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The lines of the sale challans (or of the bills) of a period by party and product, with the
    /// bill a challan went into (or the challan a bill came from), printed through RptMasters
    /// ("ChallanPartyProductDetail" or "InvoicePartyProductDetail"); a double-click opens the
    /// document.
    /// </summary>
    public partial class frmSaleChallanProductDetails : SalePurReportBase
    {
        public frmSaleChallanProductDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Index 0 is "CHALLAN" in the Designer's item list. Every other index counts as invoices,
        /// including -1 when nothing is selected.
        /// </summary>
        private bool Challans { get { return cbType.SelectedIndex == 0; } }

        protected override string ReportName { get { return Challans ? "ChallanPartyProductDetail" : "InvoicePartyProductDetail"; } }

        protected override string ReportTable { get { return "rPartyProductDetail"; } }

        protected override void GridSetting()
        {
            // The DocNo and RefNo headings swap with the mode. In challan mode RefNo is the bill
            // number, and in bill mode it is the challan number.
            TextColumn("DocNo", Challans ? "Challan No." : "Bill No.", 90);
            DateColumn("DocDate", "Date");
            TextColumn("Party", "Party", 200);
            TextColumn("Product", "Product", 200);
            TextColumn("PackSize", "Pack Size", 80);
            TextColumn("Batch", "Batch No.", 90);
            NumColumn("Qty", "Quantity", 80, 3, true);
            NumColumn("Free", "Free", 60, 3, true);
            NumColumn("Rate", "Rate", 80, 2, false);
            NumColumn("Amount", "Amount", 100, 2, true);
            TextColumn("RefNo", Challans ? "Bill No." : "Challan No.", 90);
        }

        protected override DataTable ReportRows()
        {
            // The values are bound by position, so they must be added in the same order as the
            // placeholders in SQL.
            List<object> values = new List<object>();
            if (Challans)
            {
                // These four match the four placeholders in the challan Where clause: company,
                // financial year and the From and To bounds of the date range.
                values.AddRange(new object[] { GeneralClass.CompID, GeneralClass.FnYrCode, From, To });
                SQL = " Select tSaleChallan.SchChallanNo as DocNo, SchChallanDate as DocDate, Party, Product, PackSize, SchBatch as Batch, SchQty as Qty, SchFree as Free, SchRate as Rate, SchAmount as Amount, SchInvoiceNo as RefNo " +
                      " from tSaleChallan join tSaleChallanDetail on tSaleChallan.SchChallanNo=tSaleChallanDetail.SchChallanNo and tSaleChallan.CompId=tSaleChallanDetail.CompId " +
                      " join V_ProMas on tSaleChallanDetail.SchPrdCode=V_ProMas.PrdCode join mLedger on tSaleChallan.SchLdgCode=mLedger.LdgCode " +
                      " Where tSaleChallan.CompId=? and tSaleChallan.FnYrCode=? and SchChallanDate between ? and ? ";
            }
            else
            {
                // SaleLines gets the same list. The column aliases match the challan branch, so
                // GridSetting and the report table fit both modes.
                SQL = " Select tSale.SalInvoiceNo as DocNo, SalInvoiceDate as DocDate, Party, Product, PackSize, SalBatch as Batch, SalQty as Qty, SalFree as Free, SalRate as Rate, SalAmount as Amount, SalChallanNo as RefNo " + SaleLines(values);
            }
            // The party and product filters come after either branch's text and use the same list,
            // so their placeholders follow those of the period. Rows are sorted by party, then
            // product, then date and number, which keeps each party's and product's lines
            // together.
            SQL += Filter("Party", cbParty, values) + Filter("Product", cbProduct, values) + " Order by Party, Product, DocDate, DocNo ";
            return SelectionQuery(SQL, values.ToArray());
        }

        protected override void OpenDocument(DataGridViewRow row)
        {
            // DocNo holds the challan number or the bill number, depending on the mode. The
            // matching type word tells OpenSale which document to open.
            OpenSale(row.Cells["DocNo"].Value.ToString(), Challans ? "Challan" : "Invoice");
        }
    }
}
