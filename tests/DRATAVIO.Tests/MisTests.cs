using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DRATAVIO.Tests.Screen;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The MIS screens, each driven through its own code under Xvfb. The records they list are
    /// made by the program's own screens where a test can drive them: sale invoices saved,
    /// cancelled and deleted through frmSale, vouchers through frmVoucherEntry, bill numbers
    /// changed through frmChangingBillNo.
    /// </summary>
    public class MisTests : ReportTest
    {
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).FirstOrDefault();

        static DataRow[] Rows(Form f) => ((DataTable)Grid(f, "dgvList").DataSource ?? throw new Exception(string.Join(" | ", Dialogs.Shown))).Rows.Cast<DataRow>().ToArray();

        static readonly DateTime Today = DateTime.Today;

        [Fact]
        public void GrossProfitBillWiseShowsSaleCostAndMargin()
        {
            SaleData.Ready();
            // A purchase of the first sale product's batch at cost 80; the sale screen takes a
            // line's cost from its batch's purchase (the second product's, with none, is its rate).
            ReportData.Row("tProductLedger", "CompId", "COID1001", "StoreCode", "STR70001", "PrdlPrdCode", "PRD70001", "prdlTranNo", "GP1", "PrdlTranDate", new DateTime(2026, 4, 2),
                "PrdlTranType", "Purchase", "PrdlBatchNo", "B1", "PrdlPurQty", 10, "PrdlPurRate", 80, "PrdlCost", 80, "PrdlSaleRate", 100, "PrdlMRP", 120, "PrdlExp", "2028-01-28");
            string inv = SaleTests.SaveInvoice("Credit");
            var f = Open<frmGrossProfitBillWise>();
            Range(f, Today, Today, "dtpFrom", "dtpTo");
            Call(f, "SHOW");
            var r = Rows(f).Single(x => (string)x["Bill No"] == inv);
            f.Close();
            Assert.Equal(250m, r["Sale Value"]);
            Assert.Equal(210m, r["Cost"]);          // 2 x 80 + 1 x 50
            Assert.Equal(40m, r["Gross Profit"]);
            Assert.Equal(16m, r["Margin %"]);
        }

        [Fact]
        public void TaxWiseRegisterGroupsSalesAndPurchasesByRateAndPrintsThem()
        {
            var f = Open<frmTaxWiseSalePurcRegister>();
            Range(f, ReportData.Day1, ReportData.Day2, "dtpFrom", "dtpTo");
            Call(f, "SHOW");
            var rows = Rows(f);
            Assert.Equal(new[] { "Sale|GST 5%|200.00|10.00", "Sale|GST 18%|1000.00|180.00", "Purchase|GST 18%|500.00|90.00" },
                rows.Select(r => r["Type"] + "|" + r["Tax"] + "|" + ((decimal)r["Taxable Value"]).ToString("0.00") + "|" + ((decimal)r["Tax Amount"]).ToString("0.00")));
            Call(f, "PRINT");
            var printed = ViewerRows();
            f.Close();
            Assert.Equal(new[] { 1180m, 210m, 590m }.OrderBy(x => x), printed.Select(r => Convert.ToDecimal(r["Total"])).OrderBy(x => x));
        }

        [Fact]
        public void BillLinesOfProductsWithoutHsnAreListed()
        {
            string inv = SaleTests.SaveInvoice("Credit");   // the sale products have no HSN code
            var f = Open<frmGstSalesWithoutHsn>();
            Range(f, ReportData.Day1, Today, "dtpFrom", "dtpTo");
            Call(f, "SHOW");
            var rows = Rows(f);
            f.Close();
            Assert.Equal(new[] { "SALE PROD A 1", "SALE PROD B 1" }, rows.Where(r => (string)r["Bill No"] == inv).Select(r => (string)r["Product"]).OrderBy(x => x));
            Assert.DoesNotContain(rows, r => (string)r["Bill No"] == "S1" || (string)r["Bill No"] == "P1");   // their product has one
        }
    }
}
