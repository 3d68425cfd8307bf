using System;
using System.Collections.Generic;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// Stocks › Stock › Transfer Report: "Transfers" lists the store and finish transfers the stock
    /// issue screen saved (tStockIssue types StoreTrans and FinishTran) in a period, each line with
    /// the store it left and the store it went to (of the chosen store, from or to, unless all are
    /// ticked); "Store Wise Stock" gives the stock up to the To date by the stock rule, store by
    /// store with a subtotal a store.
    /// </summary>
    public partial class frmStockStoreWiseReport : StockReportBase
    {
        public frmStockStoreWiseReport() : base(true)
        {
            InitializeComponent();
        }

        protected override string[] TotalColumns { get { return cbType.SelectedIndex == 1 ? new[] { "Balance" } : new[] { "Qty" }; } }

        protected override string GroupColumn { get { return cbType.SelectedIndex == 1 ? "Store" : null; } }

        public override void RefreshForm()
        {
            base.RefreshForm();
            cbType.SelectedIndex = 0;
        }

        protected override DataTable Fill()
        {
            if (cbType.SelectedIndex == 1)
                return StockQuery("Store, CompanyMkt, Product, PackSize", " Join mStore on tProductLedger.StoreCode=mStore.StorCode ", null, "");

            List<object> p = new List<object> { GeneralClass.CompID, GeneralClass.FnYrCode, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpUpTo.Value.ToString("yyyy-MM-dd") };
            string Store = "";
            if (!chbSelectAllStore.Checked && StorCodeForSelect != "")
            {
                Store = " and (StiStoreFrom=? or StiStoreTo=?) ";
                p.Add(StorCodeForSelect);
                p.Add(StorCodeForSelect);
            }
            return Query(" Select StiStIssueDate as [Date], tStockIssue.StiStIssueNo as [Issue No], StiIssueType as [Type], CompanyMkt, Product, PackSize, StiBatch as PrdlBatchNo, "
                + " StiQty+StiFree as Qty, FromStore.Store as [From Store], ToStore.Store as [To Store] from tStockIssue "
                + " Join tStockIssueDetail on tStockIssueDetail.StiStIssueNo=tStockIssue.StiStIssueNo and tStockIssueDetail.CompId=tStockIssue.CompId "
                + " Join V_ProMas on tStockIssueDetail.StiPrdCode=V_ProMas.PrdCode "
                + " Left Join mStore as FromStore on tStockIssueDetail.StiStoreFrom=FromStore.StorCode Left Join mStore as ToStore on tStockIssueDetail.StiStoreTo=ToStore.StorCode "
                + " Where tStockIssue.CompId=? and tStockIssue.FnYrCode=? and StiIssueType IN ('StoreTrans','FinishTran') and StiStIssueDate >=? and StiStIssueDate <=? "
                + Store + CompanyFilter(p) + " Order By StiStIssueDate, tStockIssue.StiStIssueNo, StiSerial ", p.ToArray());
        }
    }
}
