using System;
using System.Data;
using System.Linq;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › Gross Profit Bill Wise: per sale invoice of a period (and party), its sale value
    /// (the lines' value before tax, less the bill discount), its cost (each line's cost rate,
    /// SalCost, times the units sold, SalQty*QtyBox+SalQty2, as the gross profit screen counts
    /// them), the gross profit and the margin on the sale value. Cancelled bills have no lines.
    /// </summary>
    public partial class frmGrossProfitBillWise : frmMisReport
    {
        public frmGrossProfitBillWise()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            base.RefreshForm();
            cbParty.Items.Clear();
            cbParty.Items.Add("All");
            foreach (DataRow r in MisData.Query(" Select Distinct Party from mLedger Join tSale on tSale.SalLdgCode=mLedger.LdgCode Where tSale.CompId=? and tSale.FnYrCode=? Order By Party ",
                GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
                cbParty.Items.Add(r[0].ToString());
            cbParty.SelectedIndex = 0;
            txtTotalProfit.Text = "0.00";
        }

        protected override DataTable FillGrid()
        {
            DataTable rows = MisData.Query(" Select tSale.SalInvoiceNo, SalInvoiceDate, Party, SalDiscAmt, Sum(AmtWoTax) as SaleValue, "
                + " Sum(tSaleDetail.SalCost*(tSaleDetail.SalQty*QtyBox+tSaleDetail.SalQty2)) as CostValue from tSale "
                + " Join tSaleDetail on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompId=tSale.CompId and tSaleDetail.FnYrCode=tSale.FnYrCode "
                + " Join mProduct on tSaleDetail.SalPrdCode=mProduct.PrdCode and mProduct.CompId=tSale.CompId "
                + " Left Join mLedger on tSale.SalLdgCode=mLedger.LdgCode "
                + " Where tSale.CompId=? and tSale.FnYrCode=? and SalInvoiceDate between ? and ? and (?='All' or Party=?) "
                + " Group By tSale.SalInvoiceNo, SalInvoiceDate, Party, SalDiscAmt Order By SalInvoiceDate, tSale.SalInvoiceNo ",
                GeneralClass.CompID, GeneralClass.FnYrCode, dtpFrom.Value.Date, dtpTo.Value.Date, cbParty.Text, cbParty.Text);
            DataTable dt = Table("Bill No", "Date", "Party", "#Sale Value", "#Cost", "#Gross Profit", "#Margin %");
            foreach (DataRow r in rows.Rows)
            {
                decimal sale = Convert.ToDecimal(r["SaleValue"]) - Convert.ToDecimal(r["SalDiscAmt"]);
                decimal cost = Math.Round(Convert.ToDecimal(r["CostValue"]), 2);
                decimal profit = sale - cost;
                dt.Rows.Add(r["SalInvoiceNo"], Convert.ToDateTime(r["SalInvoiceDate"]).ToString("dd/MM/yyyy"), r["Party"], sale, cost, profit,
                    sale == 0 ? 0 : Math.Round(profit * 100 / sale, 2));
            }
            txtTotalProfit.Text = dt.AsEnumerable().Sum(r => r.Field<decimal>("Gross Profit")).ToString("0.00");
            return dt;
        }
    }
}
