/*
 * Lists purchase order lines of the current company and financial year, dated in the chosen range,
 * whose pending quantity is above zero, with the value still to arrive. cbType picks grouping by
 * party or by product: GridSetting puts that column first and ReportRows sorts by it, then by
 * order date and number. A double-click hands the order number to frmPurOrder through shared
 * fields.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Purchase order lines not yet received in full (PoPQty &gt; 0: a purchase lowers it, deleting
    /// the purchase raises it back), party-wise or product-wise; a double-click opens the order.
    /// </summary>
    public partial class frmPendingPurOrder : SalePurReportBase
    {
        public frmPendingPurOrder()
        {
            InitializeComponent();
        }

        protected override string PartyGroup { get { return "SUNDRY CREDITORS"; } }

        /// <summary>Party-wise when the main window asked for it (PendingPurOrderWise "Party"), else product-wise.</summary>
        protected override int DefaultType { get { return GeneralClass.PendingPurOrderWise == "Party" ? 0 : 1; } }

        protected override void GridSetting()
        {
            // Index 1 puts Product and Pack Size before Party, to match the Order by Product used
            // for that index.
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
            TextColumn("PoOrderNo", "Order No.", 90);
            DateColumn("PoOrderDate", "Order Date");
            NumColumn("PoQty", "Ordered Qty", 80, 3, true);
            NumColumn("PoPQty", "Pending Qty", 80, 3, true);
            NumColumn("PoRate", "Rate", 80, 2, false);
            // Filled from the query's PoPQty*PoRate, so 4 pending at rate 25 shows 100.
            NumColumn("Amount", "Pending Value", 100, 2, true);
        }

        /// <summary>frmPurOrder keeps its date as 'yyyy-MM-dd' text and its quantities as text.</summary>
        protected override DataTable ReportRows()
        {
            // Company, year, then the From and To bounds, as the Where clause asks for them; each
            // Filter call may add its values after these, party before product, in the same order
            // as the clauses.
            List<object> values = new List<object> { GeneralClass.CompID, GeneralClass.FnYrCode, From, To };
            SQL = " Select Party, Product, PackSize, tPurOrder.PoOrderNo as PoOrderNo, PoOrderDate, PoQty, PoPQty, PoRate, PoPQty*PoRate as Amount " +
                  " from tPurOrder join tPurOrderDetail on tPurOrder.PoOrderNo=tPurOrderDetail.PoOrderNo and tPurOrder.CompId=tPurOrderDetail.CompId " +
                  " join mLedger on tPurOrder.PoLdgCode=mLedger.LdgCode join V_ProMas on tPurOrderDetail.PoPrdCode=V_ProMas.PrdCode " +
                  " Where tPurOrder.CompId=? and tPurOrder.FnYrCode=? and PoPQty > 0 and PoOrderDate between ? and ? " +
                  Filter("Party", cbParty, values) + Filter("Product", cbProduct, values) +
                  (cbType.SelectedIndex == 1 ? " Order by Product, PoOrderDate, PoOrderNo " : " Order by Party, PoOrderDate, PoOrderNo ");
            return SelectionQuery(SQL, values.ToArray());
        }

        protected override void OpenDocument(DataGridViewRow row)
        {
            // frmPurOrder is given the order number through these shared static fields.
            GeneralClass.BillChhNoForOpen = row.Cells["PoOrderNo"].Value.ToString();
            GeneralClass.isfromDoubleclick = true;
            try
            {
                new frmPurOrder { MdiParent = this.MdiParent }.Show();
            }
            finally
            {
                // Runs whether Show returns or throws, so a frmPurOrder opened later some other
                // way does not find the flag still set.
                GeneralClass.isfromDoubleclick = false;
            }
        }
    }
}
