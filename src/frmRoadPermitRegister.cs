/*
 * Lists purchases for the current company and financial year whose way bill is not empty and whose
 * inward date lies between From and To. The list can be narrowed to one supplier through cbParty.
 * GridSetting lays out the columns by their query names, ReportRows builds and runs the query, and
 * OpenDocument opens the purchase of a grid row by its inward number.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The purchases of a period that came in on a road permit (the way bill frmPurchase keeps),
    /// with their transporter and L.R.; a double-click opens the purchase.
    /// </summary>
    public partial class frmRoadPermitRegister : SalePurReportBase
    {
        public frmRoadPermitRegister()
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
            TextColumn("Party", "Supplier", 200);
            TextColumn("PurWayBill", "Road Permit No.", 110);
            TextColumn("Transporter", "Transporter", 150);
            TextColumn("PurLRNo", "L.R. No.", 80);
            DateColumn("PurLRDate", "L.R. Date");
            NumColumn("PurGrandTotal", "Bill Amount", 110, 2, true);
        }

        protected override DataTable ReportRows()
        {
            // These values fill the ? marks in order: company, year, From, To. Filter receives the
            // same list, and its clause comes after the date condition, so any party value follows
            // To.
            List<object> values = new List<object> { GeneralClass.CompID, GeneralClass.FnYrCode, From, To };
            // The left join keeps purchases with no transporter, and between includes both end
            // dates.
            SQL = " Select PurInwardNo, PurInwardDate, PurInvoiceNo, PurInvoiceDate, Party, PurWayBill, Transporter, PurLRNo, PurLRDate, PurGrandTotal " +
                  " from tPurchase join mLedger on tPurchase.PurLdgCode=mLedger.LdgCode left join mTransporter on tPurchase.PurTptCode=mTransporter.TptCode " +
                  " Where tPurchase.CompId=? and tPurchase.FnYrCode=? and PurWayBill <> '' and PurInwardDate between ? and ? " +
                  Filter("Party", cbParty, values) + " Order by PurInwardDate, PurInwardNo ";
            return SelectionQuery(SQL, values.ToArray());
        }

        protected override void OpenDocument(DataGridViewRow row)
        {
            // The PurInwardNo column named in GridSetting must stay, since its value is what opens
            // the purchase.
            OpenPurchase(row.Cells["PurInwardNo"].Value.ToString());
        }
    }
}
