/*
 * Collects the sale and purchase bill lines in the chosen period whose product has no HSN name,
 * for the MIS grid. One UNION ALL query returns both kinds of bill. Each row is then reshaped into
 * display columns, with the date as text and the product joined to its pack size.
 */
using System;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › GST › Sales/Purchase Without HSN: the sale and purchase bill lines of a period whose
    /// product has no HSN code (the HSN is the product's, mProduct.HsnCode → mHsn, as V_ProMas
    /// shows it), so the products can be given one (Multi Editing's HSN tab) before the return.
    /// </summary>
    public partial class frmGstSalesWithoutHsn : frmMisReport
    {
        public frmGstSalesWithoutHsn()
        {
            InitializeComponent();
        }

        protected override DataTable FillGrid()
        {
            // Display columns are named here. The query's fields are mapped into them by the loop
            // below.
            DataTable dt = Table("Type", "Bill No", "Date", "Party", "Product", "#Amount");
            // The inner join to V_ProMas drops lines whose product has no row for the bill's
            // company. The left join to mLedger keeps lines without a ledger, leaving Party null.
            // A null or empty HsnName counts as missing. Only sales exclude the 'CANCEL' type.
            DataTable rows = MisData.Query(" Select 'Sale' as BillType, tSale.SalInvoiceNo as BillNo, SalInvoiceDate as BillDate, Party, V_ProMas.Product, V_ProMas.PackSize, AmtWoTax as Amount from tSaleDetail "
                + " Join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompId=tSale.CompId and tSaleDetail.FnYrCode=tSale.FnYrCode "
                + " Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode and V_ProMas.CompId=tSale.CompId "
                + " Left Join mLedger on tSale.SalLdgCode=mLedger.LdgCode "
                + " Where tSale.CompId=? and tSale.FnYrCode=? and SalInvoiceDate between ? and ? and tSale.SalSaleType!='CANCEL' and (V_ProMas.HsnName is null or V_ProMas.HsnName='') "
                + " Union All "
                + " Select 'Purchase', tPurchase.PurInwardNo, PurInwardDate, Party, V_ProMas.Product, V_ProMas.PackSize, PurAmount from tPurchaseDetail "
                + " Join tPurchase on tPurchaseDetail.PurInwardNo=tPurchase.PurInwardNo and tPurchaseDetail.CompId=tPurchase.CompId and tPurchaseDetail.FnYrCode=tPurchase.FnYrCode "
                + " Join V_ProMas on tPurchaseDetail.PurPrdCode=V_ProMas.PrdCode and V_ProMas.CompId=tPurchase.CompId "
                + " Left Join mLedger on tPurchase.PurLdgCode=mLedger.LdgCode "
                + " Where tPurchase.CompId=? and tPurchase.FnYrCode=? and PurInwardDate between ? and ? and (V_ProMas.HsnName is null or V_ProMas.HsnName='') "
                + " Order By 1 Desc, 3, 2 ",
                GeneralClass.CompID, GeneralClass.FnYrCode, dtpFrom.Value.Date, dtpTo.Value.Date,
                GeneralClass.CompID, GeneralClass.FnYrCode, dtpFrom.Value.Date, dtpTo.Value.Date);
            // Dates become dd/MM/yyyy text. An empty pack size is removed by the Trim, so only the
            // product name remains.
            foreach (DataRow r in rows.Rows)
                dt.Rows.Add(r["BillType"], r["BillNo"], Convert.ToDateTime(r["BillDate"]).ToString("dd/MM/yyyy"), r["Party"],
                    (r["Product"] + " " + r["PackSize"]).Trim(), r["Amount"]);
            return dt;
        }
    }
}
