/*
 * Drives report screens by calling their handlers and methods by name with Open, Set, Range and
 * Call, then reads grid cells, total text boxes, the rows handed to the report viewer, exported
 * files and the message texts gathered in Dialogs.Shown. Many tests query a range over Day1 and
 * Day2, where ReportData's bills lie, and then query Empty1 to Empty2 to show those bills drop
 * out. Most tests that add their own bills or ledger rows with Row delete them again in a finally
 * block, so later tests see the shared data unchanged. WithSalesPosted does the same for the sales
 * ledger and its May posting. Each test ends by closing its form.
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
    /// Sale, purchase and stock report screens: each is opened under Xvfb, given a date range that
    /// holds the sales and purchases of ReportData, and its grid, report or export is read; an
    /// empty range gives an empty report.
    /// </summary>
    public class SaleReportTests : ReportTest
    {
        [Fact]
        public void CategoryWiseStockShowsEachProductsBalanceUpToTheDateAndPrints()
        {
            // The filters are set by text or index before SHOW runs the query: category SHOES, the
            // first company and HSN entries, and all stores at once.
            var f = Open<frmCategoryWiseStock>();
            Set(f, "cbCategory", "SHOES"); Set(f, "cbCompany", 0); Set(f, "cbHsn", 0);
            Set(f, "chbSelectAllStore", true);
            Set(f, "dtpUpTo", Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            // Two rows, RUNNER and SANDAL, so the stock is listed only for products of the chosen
            // category.
            Assert.Equal(2, g.Rows.Count);
            Assert.Equal(new object[] { "6403", "RUNNER", 10m, "PCS" }, new[] { Cell(g, 0, 0), Cell(g, 0, 2), Dec(Cell(g, 0, 4)), Cell(g, 0, 5) });
            Assert.Equal(-4m, Dec(Cell(g, 1, 4)));        // SANDAL: S2 sold, nothing bought
            // The total is the sum of the balances, kept to two places: RUNNER 10 plus SANDAL -4
            // gives "6.00".
            Assert.Equal("6.00", C(f, "txtTotal").Text);
            Call(f, "PRINT");
            // PRINT hands the viewer one row per grid row, and no message box is expected on the
            // way.
            Assert.Equal(2, ViewerRows().Length);
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void DateWiseRateSavesARangesRatesThenListsAndOpensThem()
        {
            var f = Open<frmDateWiseRate>();
            Set(f, "dtpFrom", Day1); Set(f, "dtpTo", Day2);
            // The product is chosen by the index of its display text "RUNNER - ", and choosing it
            // fills the unit box from the product.
            Set(f, "cbProduct", ((ComboBox)C(f, "cbProduct")).Items.IndexOf("RUNNER - "));
            Assert.Equal("PCS", C(f, "txtUnit").Text);
            Set(f, "txtRate", "95");
            // ADD puts the product at rate 95 into the entry grid. SAVE then asks for confirmation
            // and reports success, as the two recorded messages show.
            Call(f, "btnADD_Click", null, EventArgs.Empty);
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to SAVE RATES of This Date Range ?", "Saved" }, Dialogs.Shown);
            Call(f, "LIST");
            var list = Grid(f, "dgvList");
            // The saved range lists From and To dates in day/month/year order and a product count
            // of 1, so Day1 and Day2 fall on 10 and 12 May 2026.
            Assert.Equal(new object[] { "10/5/2026", "12/5/2026", "1" }, new[] { Cell(list, 0, 2), Cell(list, 0, 3), Cell(list, 0, 4) });
            // The handler is given row 0 through both CurrentCell and the event args, and it loads
            // that range's saved product, unit and rate back into dgv1.
            list.CurrentCell = list.Rows[0].Cells[0];
            Call(f, "dgvList_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
            var g = Grid(f, "dgv1");
            Assert.Equal(new object[] { "RUNNER - ", "PCS", 95m }, new[] { Cell(g, 0, 1), Cell(g, 0, 2), Dec(Cell(g, 0, 6)) });
            Assert.Empty(Dialogs.Shown);
            // opened again, the set replaces the grid's rows, so a modify saves it as it is
            Call(f, "LIST");
            list.CurrentCell = list.Rows[0].Cells[0];
            Call(f, "dgvList_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(2, g.Rows.Count);      // the product and the new-entry row
            // MODIFY must leave a single range in mDateWiseRate rather than a second copy. The
            // count below checks this after both confirmation messages.
            Call(f, "MODIFY");
            Assert.Equal(new[] { "Are you sure to Modify RATES of This Range ?", "Rates are Modified" }, Dialogs.Shown);
            Assert.Equal(1, GeneralClass.SelectionQuery("Select DwrCode from mDateWiseRate").Rows.Count);
            f.Close();
        }

        [Fact]
        public void TodaySaleTotalsBillsByPayType()
        {
            var f = Open<frmTodaySale>();
            Range(f, Day1, Day2);
            // Return in the To date box runs the query, so each range is applied by the same key
            // event.
            Call(f, "dtpBillsTo_KeyDown", null, new KeyEventArgs(Keys.Return));
            var g = Grid(f, "dgvList");
            // Fixed rows of dgvList hold the day's figures. Column 1 is cash and column 2 is
            // credit, and row 13 holds the grand totals.
            Assert.Equal(50m, Dec(Cell(g, 1, 1)));       // cash ledger opening
            Assert.Equal(1L, Convert.ToInt64(Cell(g, 3, 1)));      // cash bills
            Assert.Equal(1L, Convert.ToInt64(Cell(g, 3, 2)));      // credit bills
            Assert.Equal(200m, Dec(Cell(g, 5, 1)));      // cash amount
            Assert.Equal(1180m, Dec(Cell(g, 13, 2)));    // credit grand total
            Range(f, Empty1, Empty2);
            Call(f, "dtpBillsTo_KeyDown", null, new KeyEventArgs(Keys.Return));
            // With the empty range the cash bill count falls to 0.
            Assert.Equal(0L, Convert.ToInt64(Cell(g, 3, 1)));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void TodaySaleCountsABillWithAnEmptyChargeInItsPayTypesTotals()
        {
            var f = Open<frmTodaySale>();
            var day = new DateTime(2026, 7, 2);
            // Bill S8 is a credit sale of 100 plus 18 tax, on a day no other test bill uses, so it
            // is the only bill in the range.
            Row("tSale", "CompId", "COID1001", "SalSno", 8, "SalSaleType", "Invoice", "SalPayType", "Credit", "SalInvoiceNo", "S8", "SalInvoiceDate", day, "SalLdgCode", "LDG40001",
                "SalTotalAmount", 100, "SalTax", 18, "SalGrandTotal", 118, "SalSeries", "Sale");
            // The freight charge is set to NULL after the insert, and this empty charge must not
            // drop the bill from the totals.
            GeneralClass.InsUpDeleCall("Update tSale set SalFreight=NULL where SalInvoiceNo='S8'");
            try
            {
                Range(f, day, day);
                Call(f, "dtpBillsTo_KeyDown", null, new KeyEventArgs(Keys.Return));
                var g = Grid(f, "dgvList");
                // 100 plus 18 tax gives 118 in the credit column and again in the TOTAL column,
                // with the NULL freight adding nothing.
                Assert.Equal(118m, Dec(Cell(g, 13, 2)));     // credit grand total
                Assert.Equal(118m, Dec(Cell(g, 13, 5)));     // TOTAL
            }
            finally { GeneralClass.InsUpDeleCall("Delete from tSale Where SalInvoiceNo='S8'"); }
            f.Close();
        }

        [Fact]
        public void SaleReportListsBillsWithTotals()
        {
            var f = Open<frmSaleReport>();
            Range(f, Day1, Day2);
            Set(f, "cbRemarks", 0);
            Call(f, "cbRemarks_KeyDown", null, new KeyEventArgs(Keys.Return));
            var g = Grid(f, "dgvList");
            // Two bills plus a last row, and the empty range leaves only that one row. So row 2
            // carries the totals, and its GrandTotal is 1390 for the range.
            Assert.Equal(3, g.Rows.Count);
            Assert.Equal("S1", Cell(g, 0, "InvoiceNo"));
            Assert.Equal(1390m, Dec(Cell(g, 2, "GrandTotal")));
            Range(f, Empty1, Empty2);
            Call(f, "cbRemarks_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal(1, g.Rows.Count);
            f.Close();
        }

        [Fact]
        public void SaleReportShowsACashSalesOwnGstNumberByItsName()
        {
            var f = Open<frmSaleReport>();
            Range(f, Day1, Day2);
            Set(f, "cbRemarks", 0);
            // The query runs inside GstReportTests.WithCashPartySale, so the cash bill S6 it adds
            // is listed. The Party and GSTNo cells must then show that sale's own name and GST
            // number.
            GstReportTests.WithCashPartySale(() => Call(f, "cbRemarks_KeyDown", null, new KeyEventArgs(Keys.Return)));
            var row = Grid(f, "dgvList").Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["InvoiceNo"].Value) == "S6");
            Assert.Equal("D'SOUZA & SONS|27CCCCC0000C1Z5", row.Cells["Party"].Value + "|" + row.Cells["GSTNo"].Value);
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void SaleReportListsBillsWithTotalsForABillWiseTaxCompany()
        {
            var f = Open<frmSaleReport>();
            // The company tax type is switched to "BILL" after the form opens and before the
            // query. The assertions below match the plain case, so the totals do not change.
            GeneralClass.CompTaxType = "BILL";
            Range(f, Day1, Day2);
            Set(f, "cbRemarks", 0);
            Call(f, "cbRemarks_KeyDown", null, new KeyEventArgs(Keys.Return));
            var g = Grid(f, "dgvList");
            Assert.Equal("S1", Cell(g, 0, "InvoiceNo"));
            Assert.Equal(1390m, Dec(Cell(g, 2, "GrandTotal")));
            f.Close();
        }

        [Fact]
        public void MonthlyProductWiseSaleSpreadsQuantitiesOverMonthsAndExports()
        {
            var f = Open<frmMonthlyProductWiseSale>();
            // No range is set, so the screen queries with its own default dates.
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            // The product column holds a description starting with the product name, so the row is
            // matched by prefix. All ten RUNNER units fall in the May column and the row total.
            var runner = g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["PordDes"].Value).StartsWith("RUNNER"));
            Assert.Equal(10m, Dec(runner.Cells["May"].Value));
            Assert.Equal(10m, Dec(runner.Cells["Total"].Value));
            string file = OutFile("monthly.xls");
            // CallSaving runs the export with the file name given, and the test then only checks
            // that the product name reaches the written text.
            CallSaving(f, file, "btnExportToExcel_Click", null, EventArgs.Empty);
            Assert.Contains("RUNNER", File.ReadAllText(file));
            f.Close();
        }

        [Fact]
        public void AreaWiseSalesSpreadsQuantitiesOverMonths()
        {
            var f = Open<frmAreaWiseSales>();
            // another company's bill of the same number in the year leaves S1's lines counted once
            Row("tSale", "CompId", "COID1002", "SalSno", 1, "SalSaleType", "Invoice", "SalInvoiceNo", "S1", "SalInvoiceDate", Day1, "SalLdgCode", "LDG40001", "SalSeries", "Sale");
            try { Call(f, "SHOW"); }
            finally { GeneralClass.InsUpDeleCall("Delete from tSale Where CompId='COID1002'"); }
            var g = Grid(f, "dgvDetail");
            var runner = g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[1].Value).StartsWith("RUNNER"));
            // Columns are read by index here: column 1 holds the product and column 3 holds May.
            Assert.Equal(10m, Dec(runner.Cells[3].Value));     // May
            string file = OutFile("area.xls");
            CallSaving(f, file, "btnExportToExcel_Click", null, EventArgs.Empty);
            Assert.Contains("RUNNER", File.ReadAllText(file));
            f.Close();
        }

        [Fact]
        public void BatchWisePurchaseSaleShowsEachBatchsBalance()
        {
            var f = Open<frmBatchWisePurcSaleReportShoes>();
            // The first type is chosen, and leaving the product box loads the batch list, so the
            // batch index can be set after that call.
            Set(f, "cbType", 0);
            Call(f, "cbProduct_Leave", null, EventArgs.Empty);   // the category's batches
            Set(f, "cbBatch", 0);                                  // All
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            var runner = g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["Product"].Value).StartsWith("RUNNER"));
            Assert.Equal(20, Convert.ToInt32(runner.Cells["PurQty"].Value));
            // The balance is purchases less sales for the batch: 20 bought less the 10 sold gives
            // 10.
            Assert.Equal(10, Convert.ToInt32(runner.Cells["Balance"].Value));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void WrbStockAndSalesAnalysisSumsPurchasesAndSalesByModeAndPrints()
        {
            var f = Open<frmWrbStockAndSalesAnalysis>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            var runner = g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["Product"].Value) == "RUNNER");
            // RUNNER's purchase and sale quantities for the range are 20 and 10. The same figures
            // give the batch balance above.
            Assert.Equal(20m, Dec(runner.Cells["Purc-Q"].Value));
            Assert.Equal(10m, Dec(runner.Cells["Sale-Q"].Value));
            Call(f, "PRINT");
            Assert.NotEmpty(ViewerRows());
            Range(f, Empty1, Empty2);
            Call(f, "SHOW");
            // Over the empty range the RUNNER row stays listed with a sale quantity of 0, so
            // products appear whatever the range holds.
            Assert.Equal(0m, Dec(g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["Product"].Value) == "RUNNER").Cells["Sale-Q"].Value));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void PrintingPendingJobsListsOrdersWithJobAndDespatchAndPrints()
        {
            var f = Open<frmPrintingPendingJobAgOrder>();
            // This screen names its date pickers dtpFrom and dtpTo, so Range is given them
            // explicitly.
            Range(f, Day1, Day2, "dtpFrom", "dtpTo");
            Call(f, "SHOW");
            var g = Grid(f, "dgv1");
            // The order column joins the sales order number with the party's PO number in
            // brackets.
            Assert.Equal("SO1 (PO-77)", Cell(g, 0, 4));
            Assert.Equal(4d, Convert.ToDouble(Cell(g, 0, 6)));   // ordered 10, 6 on the job card
            Call(f, "PRINT");
            Assert.NotEmpty(ViewerRows());
            Range(f, Empty1, Empty2, "dtpFrom", "dtpTo");
            Call(f, "SHOW");
            // With the empty range, no cell of any row starts with SO1.
            Assert.DoesNotContain(g.Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value).StartsWith("SO1")));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void PrintingOrderStatusListsOrdersWithJobAndDespatch()
        {
            var f = Open<frmPrintingOrderStatus>();
            Range(f, Day1, Day2, "dtpFrom", "dtpTo");
            // Enter feeds the To date box's key-press handler, which runs the query on this
            // screen.
            Enter(f, "dtpTo_KeyPress");
            var g = Grid(f, "dgv1");
            Assert.Contains(g.Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value).StartsWith("SO1")));
            Range(f, Empty1, Empty2, "dtpFrom", "dtpTo");
            Enter(f, "dtpTo_KeyPress");
            Assert.DoesNotContain(g.Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value).StartsWith("SO1")));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void CodPendingChargesInterestForTheDaysToPayment()
        {
            var f = Open<frmCODpendingReportTyre>();
            // The party is chosen by text, and leaving the box applies it before the type and
            // range are set.
            Set(f, "cbParty", "ACME TRADERS");
            Call(f, "cbParty_Leave", null, EventArgs.Empty);
            Set(f, "cbType", 0);
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            Assert.Equal("P1", Cell(g, 0, 0));
            Assert.Equal(59m, Dec(Cell(g, 0, 7)));   // 590 at 1% for the 10 days to payment
            Range(f, Empty1, Empty2);
            Call(f, "SHOW");
            // With the empty range, bill P1 no longer appears in the first column.
            Assert.DoesNotContain(g.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells[0].Value) == "P1");
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void CodPendingListsABillNotYetPaidWithInterestToToday()
        {
            var f = Open<frmCODpendingReportTyre>();
            var day = new DateTime(2026, 7, 3);
            // P7 is a COD purchase of 300 from LDG40001, with supplier bill B707 on a day no other
            // test bill uses.
            Row("tPurchase", "CompId", "COID1001", "PurSno", 7, "PurInwardNo", "P7", "PurInwardDate", day, "PurInvoiceNo", "B707", "PurInvoiceDate", day,
                "PurLdgCode", "LDG40001", "PurTotalAmount", 300, "PurGrandTotal", 300, "PurTaxType", "Local", "PurSeries", "Purchase", "PurCOD", 1);
            // the bill's own row, as a purchase from a bill-by-bill party posts it, and another party's bill of the same number, received
            Row("tParLedgBillAdjust", "CompId", "COID1001", "PlaTranType", "Purchase", "PlaLdgCode", "LDG40001", "PlaTranNo", "P7", "PlaInvoiceNo", "B707",
                "PlaTranDate", day, "PlaCredit", 300, "PlaDebit", 0, "PlaInvoiceDate", day);
            // A receipt of 500 from LDG40002 carries the same bill number B707. Since P7 still
            // shows no paid date, payments count only from the bill's own party.
            Row("tParLedgBillAdjust", "CompId", "COID1001", "PlaTranType", "Receipt", "PlaLdgCode", "LDG40002", "PlaTranNo", "RC7", "PlaInvoiceNo", "B707",
                "PlaTranDate", day.AddDays(2), "PlaDebit", 500, "PlaInvoiceDate", day);
            try
            {
                Set(f, "cbParty", "ACME TRADERS");
                Call(f, "cbParty_Leave", null, EventArgs.Empty);
                Set(f, "cbType", 0);
                Range(f, day, day);
                Call(f, "SHOW");
                Assert.Empty(Dialogs.Shown);
                var g = Grid(f, "dgvDetail");
                Assert.Equal(1, g.Rows.Count);
                Assert.Equal("P7", Cell(g, 0, 0));
                // An unpaid bill leaves the paid-date cell as an empty string.
                Assert.Equal("", Cell(g, 0, 5));     // no paid date
                // Interest runs at 1% a day up to today, computed in float and rounded to two
                // places as below. For example, 10 days on 300 gives 300 × 1 × 10 / 100 = 30.
                Assert.Equal((decimal)Math.Round(300f * 1 * (DateTime.Today - day).Days / 100, 2), Dec(Cell(g, 0, 7)));   // 300 at 1% a day so far
                f.Close();
            }
            finally { GeneralClass.InsUpDeleCall("Delete from tPurchase Where PurInwardNo='P7'"); GeneralClass.InsUpDeleCall("Delete from tParLedgBillAdjust Where PlaInvoiceNo='B707'"); }
        }

        [Fact]
        public void SalesRegisterShowsTheMonthsSalesAndPrints()
        {
            // The shared data is readied before rows are added, since the new ledger sits under
            // the seed's group ACG10019.
            ReportData.Ready();
            // a sales ledger under the seed's SALES group and what S1's sale amount posted to it (as frmSale writes it)
            Row("mLedger", "CompID", "COID1001", "LdgCode", "LDG40009", "Party", "SALES GST 18%", "AcgCode", "ACG10019");
            // These two rows are not deleted here, which is why WithSalesPosted checks for the
            // ledger before adding it.
            Row("tPartyLedger", "CompId", "COID1001", "PLTranType", "Sale Amount", "PLLdgCode", "LDG40009", "PLInvoiceNo", "S1", "PLTranNo", "S1", "PLTranDate", Day1, "PLCredit", 1000, "FnYrCode", "FNY10001");
            var f = Open<frmSalesRegister>();
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            // One row per month. Only row 1, May 2026, holds the 1000 credit, and every other
            // month shows 0.
            Assert.Equal(12, g.Rows.Count);
            Assert.Equal("May, 2026", Cell(g, 1, 0));
            Assert.Equal(1000m, Dec(Cell(g, 1, 2)));
            Assert.All(g.Rows.Cast<DataGridViewRow>().Where(r => r.Index != 1), r => Assert.Equal(0m, Dec(r.Cells[2].Value)));
            // The credit total text box sums the month rows, giving 1000.
            Assert.Equal(1000m, Dec(C(f, "txtTotalCr").Text));
            Call(f, "PRINT");
            var rows = ViewerRows();
            // The print hands the viewer the same twelve month rows, read by their Particulars and
            // Credit columns.
            Assert.Equal(12, rows.Length);
            Assert.Equal(1000m, Dec(rows.Single(r => r["Particulars"].ToString() == "May, 2026")["Credit"]));
            f.Close();
        }

        /// <summary>
        /// Runs a with the sales ledger and S1's sale amount of the test above posted; rows it posts
        /// itself are taken back afterwards.
        /// </summary>
        static void WithSalesPosted(Action a)
        {
            ReportData.Ready();
            // The ledger is added only when LDG40009 is missing, and posted records this. A ledger
            // left by the test above is used as is and is not deleted afterwards.
            bool posted = GeneralClass.SelectionQuery("Select LdgCode from mLedger where LdgCode='LDG40009'").Rows.Count == 0;
            if (posted)
            {
                Row("mLedger", "CompID", "COID1001", "LdgCode", "LDG40009", "Party", "SALES GST 18%", "AcgCode", "ACG10019");
                Row("tPartyLedger", "CompId", "COID1001", "PLTranType", "Sale Amount", "PLLdgCode", "LDG40009", "PLInvoiceNo", "S1", "PLTranNo", "S1", "PLTranDate", Day1, "PLCredit", 1000, "FnYrCode", "FNY10001");
            }
            // The finally block runs even when the action's assertions fail, so rows added here
            // are always taken back.
            try { a(); }
            finally
            {
                if (posted)
                {
                    // Postings are deleted before the ledger row they point to.
                    GeneralClass.InsUpDeleCall("Delete from tPartyLedger where PLLdgCode='LDG40009'");
                    GeneralClass.InsUpDeleCall("Delete from mLedger where LdgCode='LDG40009'");
                }
            }
        }

        [Fact]
        public void SalesRegisterPrintsAMonthsGroupView()
        {
            // Inside WithSalesPosted, so LDG40009 holds May's 1000 whichever test ran first.
            WithSalesPosted(() =>
            {
                // a second sales ledger with nothing posted in May
                Row("mLedger", "CompID", "COID1001", "LdgCode", "LDG40010", "Party", "SALES GST 5%", "AcgCode", "ACG10019");
                try
                {
                    var f = Open<frmSalesRegister>();
                    var g = Grid(f, "dgvDetail");
                    // Double-clicking May, row 1, replaces the months with that month's sales
                    // ledgers. These are the two ledgers under the group, and the grid shows 2
                    // rows.
                    g.CurrentCell = g.Rows[1].Cells[0];
                    Call(f, "dgvDetail_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 1));
                    Assert.Equal(2, g.Rows.Count);
                    Call(f, "PRINT");
                    var rows = ViewerRows();
                    Assert.Equal(1000m, Dec(rows.Single(r => r["Particulars"].ToString() == "SALES GST 18%")["Credit"]));
                    // The 5% ledger with nothing posted is still printed, with a credit of 0.
                    Assert.Equal(0m, Dec(rows.Single(r => r["Particulars"].ToString() == "SALES GST 5%")["Credit"]));
                    f.Close();
                }
                finally { GeneralClass.InsUpDeleCall("Delete from mLedger where LdgCode='LDG40010'"); }
            });
        }

        [Fact]
        public void SalesRegisterShowsTheMonthsSalesAgainOnReturnFromAMonth()
        {
            WithSalesPosted(() =>
            {
                var f = Open<frmSalesRegister>();
                var g = Grid(f, "dgvDetail");
                g.CurrentCell = g.Rows[1].Cells[0];
                Call(f, "dgvDetail_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 1));
                // The link handler is called with null sender and args. It must rebuild the month
                // view, putting May's 1000 back in row 1 and in the total.
                Call(f, "linkLblSales_LinkClicked", null, null);
                Assert.Equal(1000m, Dec(Cell(g, 1, 2)));
                Assert.Equal(1000m, Dec(C(f, "txtTotalCr").Text));
                f.Close();
            });
        }

        [Fact]
        public void DateWiseSaleListsTheRangesBillsAndPrintsThem()
        {
            var f = Open<frmDateWiseSale>();
            // Set as the string "False" before PRINT.
            GeneralClass.AskPrintDetailReqrd = "False";
            Range(f, Day1, Day2);
            Call(f, "dtpBillsTo_KeyDown", null, new KeyEventArgs(Keys.Return));
            // The bill count box shows "2" for S1 and S2 in the range.
            Assert.Equal("2", C(f, "txtNoOfBills").Text);
            Call(f, "PRINT");
            // The viewer rows are sorted by invoice number before comparing, so their order does
            // not matter.
            Assert.Equal(new[] { "S1", "S2" }, ViewerRows().Select(r => r["SalInvoiceNo"].ToString()).OrderBy(x => x));
            // a bill of over a million keeps its paise in the total
            var day = new DateTime(2026, 7, 1);
            Row("tSale", "CompId", "COID1001", "SalSno", 9, "SalSaleType", "Invoice", "SalPayType", "Credit", "SalInvoiceNo", "S9", "SalInvoiceDate", day, "SalLdgCode", "LDG40001",
                "SalTotalAmount", 1234567.89m, "SalGrandTotal", 1234567.89m, "SalSeries", "Sale");
            try
            {
                Range(f, day, day);
                Call(f, "dtpBillsTo_KeyDown", null, new KeyEventArgs(Keys.Return));
                // The total text must keep both decimal places at this size.
                Assert.Equal("1234567.89", C(f, "txtTotal").Text);
            }
            finally { GeneralClass.InsUpDeleCall("Delete from tSale Where SalInvoiceNo='S9'"); }
            f.Close();
        }

        [Fact]
        public void BillWiseProductsWithRemarksListsTheRangesSaleLines()
        {
            var f = Open<frmSaleBillWiseProductRemarks>();
            Range(f, Day1, Day2);
            Call(f, "dtpBillsTo_KeyDown", null, new KeyEventArgs(Keys.Return));
            var g = Grid(f, "dgvDetail");
            // Each grid row is flattened to invoice, party and product, so the expected array
            // reads as S1/ACME TRADERS/RUNNER followed by S2/DELHI DEPOT/SANDAL, in that order.
            Assert.Equal(new object[] { "S1", "ACME TRADERS", "RUNNER", "S2", "DELHI DEPOT", "SANDAL" },
                g.Rows.Cast<DataGridViewRow>().SelectMany(r => new[] { r.Cells["DcInvoiceNo"].Value, r.Cells["DcParty"].Value, r.Cells["DcProduct"].Value }));
            f.Close();
        }
    }
}
