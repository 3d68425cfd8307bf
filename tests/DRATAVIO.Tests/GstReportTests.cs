/*
 * Checks the tax report screens against fixed sales and purchases. Each test opens a form, sets
 * its date range, runs a handler by name (SHOW, PRINT, or a key or click handler), then reads grid
 * cells, text boxes, viewer rows, written files and the dialog texts that Dialogs kept. Tests that
 * need extra data insert rows with Row and delete them in a finally block, so the class's later
 * tests see the base data again. Tests that change GeneralClass static fields put them back the
 * same way. Many tests then run an Empty1 to Empty2 range to check the empty result and assert
 * that no dialog appeared.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DRATAVIO.Tests.ReportData;
using static DRATAVIO.Tests.Screen;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// GST, VAT and tax report screens: each is opened under Xvfb, given a date range that holds
    /// the sales and purchases of ReportData, and its grid, report or export is read; a range with
    /// no bills gives an empty report.
    /// </summary>
    public class GstReportTests : ReportTest
    {
        /// <summary>
        /// The balance 100.00 works out as 18% of 1000 = 180 local tax (split 90 and 90), plus 10
        /// central, less the 90 paid on purchases.
        /// </summary>
        [Fact]
        public void TaxClubbingLocCenSumsOutwardLessInwardTaxAndPrints()
        {
            var f = Open<frmTaxClubbingLocCen>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgv1");
            // Five rows come from the sale and purchase groups for Day1 to Day2; the checked
            // figures sit in rows 1, 2 and 4.
            Assert.Equal(5, g.Rows.Count);
            Assert.Equal("GST 18%", Cell(g, 1, "DcTaxName"));
            Assert.Equal(1000m, Dec(Cell(g, 1, "DcTaxableAmt")));
            Assert.Equal(90m, Dec(Cell(g, 1, "DcSgstAmt")));   // Local tax halved
            Assert.Equal(10m, Dec(Cell(g, 2, "DcIgstAmt")));   // Central tax
            Assert.Equal(90m, Dec(Cell(g, 4, "DcTaxTotal")));  // purchase
            Assert.Equal("100.00", C(f, "txtBalance").Text);
            Call(f, "PRINT");
            // The printed report must carry the same five rows the grid shows.
            Assert.Equal(5, ViewerRows().Length);
            Assert.Empty(Dialogs.Shown);
            // The same grid g is reused, so this second SHOW must replace its rows, not add to
            // them.
            Range(f, Empty1, Empty2);
            Call(f, "SHOW");
            Assert.Equal(2, g.Rows.Count);                     // the two group rows
            Assert.Equal("0.00", C(f, "txtBalance").Text);
            f.Close();
        }

        [Fact]
        public void TaxClubbingListsEachGstTax()
        {
            var f = Open<frmTaxClubbing>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            // The tax name is read from the third cell (index 2) of each row, whatever the row
            // count.
            var names = Grid(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[2].Value)).ToList();
            Assert.Contains("GST 18%", names);
            Assert.Contains("GST 5%", names);
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        /// <summary>
        /// JointMastersReqrd is saved so the finally block can restore it; CompID goes back to the
        /// fixed company COID1001.
        /// </summary>
        [Fact]
        public void TaxClubbingKeepsThePaiseOfATotalInMillions()
        {
            var f = Open<frmTaxClubbing>();
            string joint = GeneralClass.JointMastersReqrd;
            // The 28% tax and a sale credit of 12345678.91 on its ledger are the only rows under
            // COID9101, so the balance comes from them alone.
            Row("mTax", "CompId", "COID9101", "TaxCode", "TAX19101", "TaxType", "GST", "TaxName", "GST 28%", "TaxPer", 28, "Tax", "LDG19101");
            Row("tPartyLedger", "CompId", "COID9101", "PLTranType", "Sale", "PLLdgCode", "LDG19101", "PLTranNo", "S9101", "PLTranDate", Day1, "PLCredit", 12345678.91m);
            try
            {
                // With JointMastersReqrd set to "True" and the company switched, the screen reads
                // only the two rows inserted above.
                GeneralClass.JointMastersReqrd = "True"; GeneralClass.CompID = "COID9101";
                Range(f, Day1, Day2);
                Call(f, "SHOW");
                // The balance keeps both decimal places of a value in the tens of millions and
                // marks it Cr.
                Assert.Equal("12345678.91 Cr", C(f, "txtBalance").Text);
            }
            finally
            {
                GeneralClass.JointMastersReqrd = joint; GeneralClass.CompID = "COID1001";
                // Deleting by company id removes both inserted rows, whether or not the asserts
                // passed.
                GeneralClass.InsUpDeleCall("Delete from mTax Where CompId='COID9101'");
                GeneralClass.InsUpDeleCall("Delete from tPartyLedger Where CompId='COID9101'");
                f.Close();
            }
        }

        [Fact]
        public void TaxClubbingShowsACompanyWithNoGstTax()
        {
            var f = Open<frmTaxClubbing>();
            string joint = GeneralClass.JointMastersReqrd;
            try
            {
                // Nothing is inserted for COID9102, so the screen runs with no tax rows at all and
                // must still show a zero balance.
                GeneralClass.JointMastersReqrd = "True"; GeneralClass.CompID = "COID9102";
                Range(f, Day1, Day2);
                Call(f, "SHOW");
                // This screen writes a zero as "0 Dr", unlike the "0.00" of the local/central
                // screen.
                Assert.Equal("0 Dr", C(f, "txtBalance").Text);
                Assert.Empty(Dialogs.Shown);
            }
            finally
            {
                GeneralClass.JointMastersReqrd = joint; GeneralClass.CompID = "COID1001";
                f.Close();
            }
        }
        [Fact]
        public void TaxClubbingLocCenExportsGstr3bFromItsTemplate()
        {
            var f = Open<frmTaxClubbingLocCen>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            string file = OutFile("3b.xlsx");
            // The export runs inside WithShipped, given the template name, while CallSaving runs
            // the click handler with the output file name.
            WithShipped("GSTR3BAIM.xlsx", () => CallSaving(f, file, "btnExportToExcel_Click", null, EventArgs.Empty));
            Assert.Contains(Dialogs.Shown, m => m.Contains("Excel file created"));
            var lines = File.ReadAllLines(file);
            // 1200.00 is the 1000 taxable at GST 18% plus the other bill's 200, the same sum the
            // bill-wise screen shows as its subtotal.
            Assert.Equal("1200.00", lines[9].Split(',')[4]);   // taxable outward supplies (row 10, column 5)
            f.Close();
        }

        [Fact]
        public void GstBillWiseDetailListsEachBillsTaxesAndExports()
        {
            var f = Open<frmGstBillWiseDetail>();
            Range(f, Day1, Day2);
            Enter(f, "cbBills_KeyPress");
            // Pressing a key in cbBills runs the report; two bills fall between Day1 and Day2.
            Assert.Equal("2", C(f, "txtNoOfBills").Text);
            Assert.Equal("1200.00", C(f, "txtSubTotal").Text);
            Assert.Equal("90.00", C(f, "txtSGST").Text);
            Assert.Equal("10.00", C(f, "txtIGST").Text);
            // 1390.00 is the 1200 subtotal plus 90 SGST, an equal 90 CGST and 10 IGST.
            Assert.Equal("1390.00", C(f, "txtTotal").Text);
            string file = OutFile("bills.xls");
            // This export is run without WithShipped and is checked only for the party name in its
            // text.
            CallSaving(f, file, "btnExportToExcel_Click", null, EventArgs.Empty);
            Assert.Contains("ACME TRADERS", File.ReadAllText(file));
            Range(f, Empty1, Empty2);
            Enter(f, "cbBills_KeyPress");
            Assert.Equal("0", C(f, "txtNoOfBills").Text);
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void Gstr1ExportsItsSectionsIntoTheTemplate()
        {
            var f = Open<frmGSTR1B2B>();
            Range(f, Day1, Day2);
            string file = OutFile("gstr1.xlsx");
            // Here PRINT writes the file; the check looks for invoice S1 and the state labels of
            // the two parties.
            WithShipped("GSTR1.xlsx", () => CallSaving(f, file, "PRINT"));
            string b2b = File.ReadAllText(file);
            Assert.Contains("S1", b2b);
            Assert.Contains("27-Maharashtra", b2b);
            Assert.Contains("07-Delhi", b2b);
            f.Close();
        }

        /// <summary>
        /// Runs a with a sale S6 on Day2 on the registered ledger ACME TRADERS, billed to a cash
        /// party with its own GST number.
        /// </summary>
        internal static void WithCashPartySale(Action a)
        {
            // A cash sale of 100 with 18 tax and 118 in all, whose party name and GST number are
            // stored on the sale row itself.
            Row("tSale", "CompId", "COID1001", "FnYrCode", "FNY10001", "SalSno", 6, "SalSaleType", "Invoice", "SalPayType", "Cash", "SalInvoiceNo", "S6", "SalInvoiceDate", Day2, "SalLdgCode", "LDG40001",
                "SalTotalAmount", 100, "SalTax", 18, "SalGrandTotal", 118, "SalTaxType", "Local", "SalTaxCode", "TAX10001", "SalSeries", "Sale", "SalTotalQty", 1,
                "SalCashPName", "D'SOUZA & SONS", "SalCashTinNo", "27CCCCC0000C1Z5");
            // The tax line is linked to the sale by the same invoice number S6; both are deleted
            // after a runs, even when it throws.
            Row("tTaxSale", "CompId", "COID1001", "SalTaxInvoiceNo", "S6", "SalTaxSerial", 0, "SalTaxCode", "TAX10001", "SalTaxAmount", 100, "SalTaxTax", 18);
            try { a(); }
            finally { GeneralClass.InsUpDeleCall("Delete from tSale Where SalInvoiceNo='S6'"); GeneralClass.InsUpDeleCall("Delete from tTaxSale Where SalTaxInvoiceNo='S6'"); }
        }

        [Fact]
        public void Gstr1B2BShowsACashSalesOwnGstNumberByItsName()
        {
            var f = Open<frmGSTR1B2B>();
            Range(f, Day1, Day2);
            string file = OutFile("gstr1.xlsx");
            WithCashPartySale(() => WithShipped("GSTR1.xlsx", () => CallSaving(f, file, "PRINT")));
            // Exactly one line of the export may mention S6.
            var row = File.ReadAllLines(file).Single(l => l.Contains("S6"));
            // The cash party's own name and number must appear in place of the ledger's, with the
            // apostrophe and ampersand of the name written unchanged.
            Assert.Contains("D'SOUZA & SONS,27CCCCC0000C1Z5,", row);
            f.Close();
        }

        [Fact]
        public void GstBillWiseDetailShowsACashSalesOwnGstNumberByItsName()
        {
            var f = Open<frmGstBillWiseDetail>();
            Range(f, Day1, Day2);
            WithCashPartySale(() => Enter(f, "cbBills_KeyPress"));
            var row = Grid(f, "dgvList").Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["InvoiceNo"].Value) == "S6");
            // The Party and GstNo cells are joined with "|" so that one assertion checks both.
            Assert.Equal("D'SOUZA & SONS|27CCCCC0000C1Z5", row.Cells["Party"].Value + "|" + row.Cells["GstNo"].Value);
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        /// <summary>The annexure screens: SHOW lists the bills and a totals row, PRINT shows the stored rows, export writes a file.</summary>
        static void Annexure<T>(DateTime a, DateTime b, int amountCol, decimal amount, string exportFile, string report) where T : Form, new()
        {
            var f = Open<T>();
            Range(f, a, b);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            // One bill row and the totals row; with a single bill both carry the same amount in
            // amountCol.
            Assert.Equal(2, g.Rows.Count);
            Assert.Equal(amount, Dec(Cell(g, 0, amountCol)));
            Assert.Equal(amount, Dec(Cell(g, 1, amountCol)));   // totals row
            Call(f, "PRINT");
            // report is only tested for null; when it is set, the viewer must hold one row for the
            // one bill.
            if (report != null) Assert.Single(ViewerRows());
            if (exportFile != null)
            {
                // This export writes straight to a fixed file under Application.StartupPath with
                // no Save As dialog, and its success message must be the only dialog.
                Call(f, "btnExportToExcel_Click", null, EventArgs.Empty);
                Assert.Contains("Successfully Exported", Dialogs.Shown.Single());
                string written = Path.Combine(Application.StartupPath, exportFile);
                // The amount is looked for without decimals, e.g. 500m gives "500".
                Assert.Contains(amount.ToString("0"), File.ReadAllText(written));
                File.Delete(written);
            }
            Range(f, Empty1, Empty2);
            Call(f, "SHOW");
            // With no bills, only the totals row is left.
            Assert.Equal(1, g.Rows.Count);
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact] public void UkAnnIAListsLocalPurchases() => Annexure<frmUkAnnIA>(Day1, Day2, 3, 500m, "AnnIA.xls", "rUkAnn2");
        [Fact] public void UkAnn2ListsLocalSalesToRegisteredParties() => Annexure<frmUkAnn2>(Day1, Day2, 3, 1000m, "Ann2.xls", "rUkAnn2");
        /// <summary>
        /// The unregistered and export screens use ExportDay, where their bills lie, instead of
        /// Day1 to Day2.
        /// </summary>
        [Fact] public void UkAnn2BListsLocalSalesToUnregisteredParties() => Annexure<frmUKAnn2B>(ExportDay, ExportDay, 3, 100m, "Ann2B.xls", "rUkAnn2");
        [Fact] public void UkAnn3ListsCentralSales() => Annexure<frmUkAnn3>(Day1, Day2, 6, 200m, "Ann3.xls", "rUkAnn3");
        /// <summary>
        /// This screen's amount is in column 12, not column 3 as on most of the others.
        /// </summary>
        [Fact] public void UkAnn17CListsFormCPurchases() => Annexure<frmUkAnn17C>(Day1, Day2, 12, 500m, "Ann17C.xls", "V_UK_Ann17C");
        [Fact] public void UkAnnExportListsExportSales() => Annexure<frmUkAnnExport>(ExportDay, ExportDay, 5, 100m, "AnnExport.xls", null);

        /// <summary>
        /// Under a regional setting that reads dates month first, SHOW stores each bill under its
        /// own date (10/05 is the 10th of May, not the 5th of October).
        /// </summary>
        static void AnnexureStoresDate<T>(string table, string column, DateTime day) where T : Form, new()
        {
            var f = Open<T>();
            // The culture is set on the test thread after the form opens, so SHOW runs under a
            // month-first date format.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            // The stored report table is read directly, and its first row must hold the bill's own
            // date.
            Assert.Equal(day, Convert.ToDateTime(GeneralClass.SelectionQuery("Select " + column + " from " + table).Rows[0][0]));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        /// <summary>
        /// The purchase screens expect Day1 plus one day, and the sale screens Day1 or Day2, each
        /// the date of its bill.
        /// </summary>
        [Fact] public void UkAnnIAStoresInvoiceDateUnderMonthFirstSetting() => AnnexureStoresDate<frmUkAnnIA>("rUkAnn2", "InvoiceDate", Day1.AddDays(1));
        [Fact] public void UkAnn2StoresInvoiceDateUnderMonthFirstSetting() => AnnexureStoresDate<frmUkAnn2>("rUkAnn2", "InvoiceDate", Day1);
        [Fact] public void UkAnn3StoresInvoiceDateUnderMonthFirstSetting() => AnnexureStoresDate<frmUkAnn3>("rUkAnn3", "InvoiceDate", Day2);
        [Fact] public void UkAnn17CStoresInwardDateUnderMonthFirstSetting() => AnnexureStoresDate<frmUkAnn17C>("rUkAnn17C", "RecDate", Day1.AddDays(1));

        /// <summary>
        /// The tests below expect nothing but their own inserted bills on BigDay: a bill row and a
        /// totals row.
        /// </summary>
        static readonly DateTime BigDay = new DateTime(2026, 7, 1);

        /// <summary>Runs a with a sale of 1234567.89 on BigDay, an export to an unregistered local party.</summary>
        static void WithBigSale(Action a)
        {
            // The sale's totals carry paise in the millions, and its tax line below has 0 tax.
            Row("tSale", "CompId", "COID1001", "SalSno", 9, "SalSaleType", "Invoice", "SalPayType", "Credit", "SalInvoiceNo", "S9", "SalInvoiceDate", BigDay, "SalLdgCode", "LDG40003",
                "SalTotalAmount", 1234567.89m, "SalGrandTotal", 1234567.89m, "SalTaxType", "Local", "SalTaxCode", "TAX10003", "SalSeries", "Sale", "SalTotalQty", 1);
            Row("tTaxSale", "CompId", "COID1001", "SalTaxInvoiceNo", "S9", "SalTaxSerial", 0, "SalTaxCode", "TAX10003", "SalTaxAmount", 1234567.89m, "SalTaxTax", 0);
            try { a(); }
            finally { GeneralClass.InsUpDeleCall("Delete from tSale Where SalInvoiceNo='S9'"); GeneralClass.InsUpDeleCall("Delete from tTaxSale Where SalTaxInvoiceNo='S9'"); }
        }

        [Fact]
        public void UkAnn2BTotalsLargeAmountsToThePaisa() => WithBigSale(() =>
        {
            var f = Open<frmUKAnn2B>();
            Range(f, BigDay, BigDay);
            Call(f, "SHOW");
            // Row 1 is the totals row; the decimal must equal 1234567.89 exactly.
            Assert.Equal(1234567.89m, Dec(Cell(Grid(f, "dgvDetail"), 1, 3)));
            f.Close();
        });

        [Fact]
        public void UkAnnExportTotalsLargeAmountsToThePaisa() => WithBigSale(() =>
        {
            var f = Open<frmUkAnnExport>();
            Range(f, BigDay, BigDay);
            Call(f, "SHOW");
            // On the export screen the amount sits in column 5.
            Assert.Equal(1234567.89m, Dec(Cell(Grid(f, "dgvDetail"), 1, 5)));
            f.Close();
        });

        [Fact]
        public void UkAnnIAListsAPurchaseWithNoTaxLine()
        {
            var f = Open<frmUkAnnIA>();
            Range(f, BigDay, BigDay);
            // The purchase is inserted after the range is set and has no matching tax line.
            Row("tPurchase", "CompId", "COID1001", "PurSno", 9, "PurInwardNo", "P9", "PurInwardDate", BigDay, "PurInvoiceNo", "B99", "PurInvoiceDate", BigDay,
                "PurLdgCode", "LDG40001", "PurTotalAmount", 300, "PurGrandTotal", 300, "PurTaxType", "Local", "PurSeries", "Purchase", "PurTotalQty", 3);
            // It is deleted right after SHOW, since the grid and rUkAnn2 are already filled when
            // the asserts run.
            try { Call(f, "SHOW"); }
            finally { GeneralClass.InsUpDeleCall("Delete from tPurchase Where PurInwardNo='P9'"); }
            var g = Grid(f, "dgvDetail");
            Assert.Equal(2, g.Rows.Count);
            Assert.Equal("B99", Cell(g, 0, 1));
            // With no tax line, the column-3 total is 0 even though the bill totals 300.
            Assert.Equal(0m, Dec(Cell(g, 1, 3)));
            // The bill is still written to the stored report table.
            Assert.Equal("B99", GeneralClass.SelectionQuery("Select InvoiceNo from rUkAnn2").Rows[0][0]);
            f.Close();
        }

        /// <summary>Runs SHOW of f on BigDay with a sale S8 there that has no tax line.</summary>
        static void ShowWithUntaxedSale(Form f, string taxType, string party)
        {
            Range(f, BigDay, BigDay);
            // The sale has no tax code and no tTaxSale row, and is deleted as soon as SHOW
            // returns.
            Row("tSale", "CompId", "COID1001", "FnYrCode", "FNY10001", "SalSno", 8, "SalSaleType", "Invoice", "SalPayType", "Credit", "SalInvoiceNo", "S8", "SalInvoiceDate", BigDay,
                "SalLdgCode", party, "SalTotalAmount", 100, "SalGrandTotal", 100, "SalTaxType", taxType, "SalSeries", "Sale", "SalTotalQty", 1);
            try { Call(f, "SHOW"); }
            finally { GeneralClass.InsUpDeleCall("Delete from tSale Where SalInvoiceNo='S8'"); }
        }

        [Fact]
        public void UkAnn3ListsASaleWithNoTaxLine()
        {
            var f = Open<frmUkAnn3>();
            // LDG40002 is the party used for the central sale.
            ShowWithUntaxedSale(f, "Central", "LDG40002");
            Assert.Equal(2, Grid(f, "dgvDetail").Rows.Count);
            Assert.Equal("S8", GeneralClass.SelectionQuery("Select InvoiceNo from rUkAnn3").Rows[0][0]);
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void UkAnn2BListsABillWiseTaxSaleWithNoTaxLine()
        {
            var f = Open<frmUKAnn2B>();
            // The value stays for the rest of this class's tests; Database restores the static
            // fields only when a new test class starts.
            GeneralClass.CompTaxType = "BILL";
            ShowWithUntaxedSale(f, "Local", "LDG40003");
            // In the totals row, column 3 shows the sale's full 100 although it has no tax line.
            Assert.Equal(100m, Dec(Cell(Grid(f, "dgvDetail"), 1, 3)));
            Assert.Equal("S8", GeneralClass.SelectionQuery("Select InvoiceNo from rUkAnn2").Rows[0][0]);
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void DateWiseSaleExciseMfgSplitsCartonAndLabelExcise()
        {
            var f = Open<frmDateWiseSaleExciseMfg1>();
            Range(f, Day1, Day2);
            // another company's bill of the same number in the range leaves S1's lines counted once
            Row("tSale", "CompId", "COID1002", "SalSno", 1, "SalSaleType", "Invoice", "SalInvoiceNo", "S1", "SalInvoiceDate", Day1, "SalLdgCode", "LDG40001", "SalSeries", "Sale");
            // Pressing Enter in the "bills to" date picker runs the report.
            try { Call(f, "dtpBillsTo_KeyDown", null, new KeyEventArgs(Keys.Enter)); }
            finally { GeneralClass.InsUpDeleCall("Delete from tSale Where CompId='COID1002'"); }
            var g = Grid(f, "dgvDetail");
            // Three rows: two bill rows and a totals row; the second bill has no carton amount.
            Assert.Equal(3, g.Rows.Count);
            Assert.Equal(1000m, Dec(Cell(g, 0, 6)));    // carton amount of S1
            Assert.Equal(125m, Dec(Cell(g, 0, 10)));    // its excise at 12.5%
            Assert.Equal(0m, Dec(Cell(g, 1, 6)));
            Call(f, "PRINT");
            // The printed report holds the two bill rows without the totals row.
            Assert.Equal(2, ViewerRows().Length);
            Range(f, Empty1, Empty2);
            Call(f, "dtpBillsTo_KeyDown", null, new KeyEventArgs(Keys.Enter));
            // With no bills, only the totals row remains.
            Assert.Equal(1, g.Rows.Count);
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void PurchaseBlLplSumsEachMonthAndListsBills()
        {
            var f = Open<frmPurchaseReportBLLPL>();
            // SHOW runs over the form's own starting range, before any range is set.
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            // Row 1 holds May's figure of 12.5.
            Assert.Equal(12.5m, Dec(Cell(g, 1, 1)));    // May
            Assert.Equal("10.00", C(f, "txtTotalLPL").Text);
            Range(f, Day1, Day2);
            // Ticking chbDetail with no SHOW call switches the same grid g to a bill list for the
            // new range.
            Set(f, "chbDetail", true);
            Assert.Equal("B77", Cell(g, 0, 1));
            // 590.00 matches the 500 local purchase plus its 90 tax seen in the other tests.
            Assert.Equal("590.00", C(f, "txtAmount").Text);
            Call(f, "PRINT");
            Assert.Single(ViewerRows());
            Range(f, Empty1, Empty2);
            Call(f, "SHOW");
            // An empty range gives exactly one message and no other dialog.
            Assert.Equal(new[] { "No Records Found" }, Dialogs.Shown);
            // the print follows the range shown last, not the one ticked
            Call(f, "PRINT");
            // The viewer is empty because the last SHOW found no records.
            Assert.Empty(ViewerRows());
            f.Close();
        }
    }
}
