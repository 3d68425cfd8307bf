using System;
using System.Collections.Generic;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// Stocks › Replacement › Party Wise Replacement: party by party (one or all), the replacement
    /// lines received in a period, from a customer ("Received") or sent on to the dealer ("Sent To
    /// Dealer", the purchase screen's dealer issue), with whether a customer's item went to the
    /// dealer or came back as it was, what was settled (issued to the customer, or received back
    /// from the dealer, by the replacement issue screen) and what is still pending (RprPQty, the
    /// count that screen lowers).
    /// </summary>
    public partial class frmReplacementStockReport : StockReportBase
    {
        public frmReplacementStockReport() : base(true)
        {
            InitializeComponent();
        }

        protected override string[] TotalColumns { get { return new[] { "Pending", "Qty", "Settled" }; } }

        protected override string GroupColumn { get { return "Party"; } }

        public override void RefreshForm()
        {
            base.RefreshForm();
            lblStoreSelect.Visible = cbStoreSelection.Visible = chbSelectAllStore.Visible = false;
            DataTable dt = Query(" Select Distinct Party from tReplReceive Join mLedger on tReplReceive.RprLdgCode=mLedger.LdgCode Where tReplReceive.CompID=? Order By Party ", GeneralClass.CompID);
            cbParty.Items.Clear();
            cbParty.Items.Add("All");
            foreach (DataRow r in dt.Rows)
                cbParty.Items.Add(r[0].ToString());
            cbParty.SelectedIndex = 0;
        }

        protected override DataTable Fill()
        {
            List<object> p = new List<object> { GeneralClass.CompID, GeneralClass.FnYrCode, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpUpTo.Value.ToString("yyyy-MM-dd") };
            string Party = "";
            if (cbParty.SelectedIndex > 0)
            {
                Party = " and Party=? ";
                p.Add(cbParty.Text);
            }
            return Query(" Select Party, RprInwardDate as [Date], tReplReceive.RprInwardNo as [Inward No], Case When RprType='Dealer' Then 'Sent To Dealer' Else 'Received' End as [Type], "
                + " Product, PackSize, RprBatch as PrdlBatchNo, RprQty+RprFree as Qty, RprSentToDealer as [Sent To Dealer], RprSameBack as [Same Back], "
                + " RprQty+RprFree-RprPQty as Settled, RprPQty as Pending from tReplReceive "
                + " Join tReplReceiveDetail on tReplReceiveDetail.RprInwardNo=tReplReceive.RprInwardNo and tReplReceiveDetail.CompId=tReplReceive.CompID "
                + " Join V_ProMas on tReplReceiveDetail.RprPrdCode=V_ProMas.PrdCode Left Join mLedger on tReplReceive.RprLdgCode=mLedger.LdgCode "
                + " Where tReplReceive.CompID=? and tReplReceive.FnYrCode=? and RprInwardDate >=? and RprInwardDate <=? " + Party + CompanyFilter(p)
                + " Order By Party, RprInwardDate, tReplReceive.RprInwardNo, RprSerial ", p.ToArray());
        }
    }
}
