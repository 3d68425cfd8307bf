/*
 * Lists sale order lines that still have a pending quantity for the selected company, financial
 * year and date range, optionally narrowed by party and product. GridSetting lays out the columns
 * in the same leading order the query sorts by, ReportRows builds the parameterised query and
 * returns its rows, and OpenDocument opens the chosen order in the sale order screen.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Sale order lines not yet billed in full (SoPQty &gt; 0: billing lowers it, deleting the bill
    /// raises it back), party-wise or product-wise; a double-click opens the order.
    /// </summary>
    public partial class frmPendingSaleOrder : SalePurReportBase
    {
        public frmPendingSaleOrder()
        {
            InitializeComponent();
        }

        protected override void GridSetting()
        {
            // Index 1 is "PRODUCT WISE" in cbType's items, so the first column shown matches the
            // first key of the Order by in ReportRows.
            if (cbType.SelectedIndex == 1)
            {
                TextColumn("Product", "Product", 200);
                TextColumn("PackSize", "Pack Size", 80);
                TextColumn("Party", "Party", 200);
            }
            else
            {
                TextColumn("Party", "Party", 200);
                TextColumn("Product", "Product", 200);
                TextColumn("PackSize", "Pack Size", 80);
            }
            TextColumn("SoOrderNo", "Order No.", 90);
            DateColumn("SoOrderDate", "Order Date");
            TextColumn("SoPONo", "P.O. No.", 80);
            // The query returns SoQty+SoFree under this name, so the ordered quantity shown
            // includes free quantity.
            NumColumn("SoQty", "Ordered Qty", 80, 3, true);
            NumColumn("SoPQty", "Pending Qty", 80, 3, true);
            NumColumn("SoRate", "Rate", 80, 2, false);
            NumColumn("Amount", "Pending Value", 100, 2, true);
        }

        protected override DataTable ReportRows()
        {
            // The four fixed values fill the Where clause's four ? placeholders in turn, so they
            // must stay first and in this order. The list is then handed to Filter for any clauses
            // it appends.
            List<object> values = new List<object> { GeneralClass.CompID, GeneralClass.FnYrCode, From, To };
            // Amount is the value still pending: for example, 4 pending at a rate of 12.50 gives
            // 50.00.
            SQL = " Select Party, Product, PackSize, tSaleOrder.SoOrderNo as SoOrderNo, SoOrderDate, SoPONo, SoQty+SoFree as SoQty, SoPQty, SoRate, SoPQty*SoRate as Amount " +
                  " from tSaleOrder join tSaleOrderDetail on tSaleOrder.SoOrderNo=tSaleOrderDetail.SoOrderNo and tSaleOrder.CompId=tSaleOrderDetail.CompId " +
                  " join mLedger on tSaleOrder.SoLdgCode=mLedger.LdgCode join V_ProMas on tSaleOrderDetail.SoPrdCode=V_ProMas.PrdCode " +
                  " Where tSaleOrder.CompId=? and tSaleOrder.FnYrCode=? and SoPQty > 0 and SoOrderDate between ? and ? " +
                  Filter("Party", cbParty, values) + Filter("Product", cbProduct, values) +
                  (cbType.SelectedIndex == 1 ? " Order by Product, SoOrderDate, SoOrderNo " : " Order by Party, SoOrderDate, SoOrderNo ");
            return SelectionQuery(SQL, values.ToArray());
        }

        /// <summary>frmSaleOrder does not read isfromDoubleclick: the order is opened through its OrderOpen.</summary>
        protected override void OpenDocument(DataGridViewRow row)
        {
            frmSaleOrder order = new frmSaleOrder { MdiParent = this.MdiParent };
            order.Show();
            // The order number is read from the SoOrderNo cell by column name, so the column
            // GridSetting adds under that name must stay.
            order.OrderOpen(row.Cells["SoOrderNo"].Value.ToString());
        }
    }
}
