/*
 * Tests the stock report screens against the shared report data plus extra ledger, master and
 * replacement rows that Open writes once per database build. Each test opens a screen through
 * Open, sets its filters and runs SHOW through Show, which fails if any dialog was raised, then
 * reads the product rows of the detail grid with Of and the closing row with Last. SaveTransfer
 * saves one store transfer through the stock issue screen, once per database build, for the
 * transfer and ledger tests. Some tests call SHOW directly because they expect a message, which
 * Show would treat as a failure. Some tests print and read the viewer's rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The stock report screens of the Stocks menu under Xvfb, over the report data's sales and
    /// purchase (ReportData: RUNNER bought 20 on 11 May and sold 10 on 10 May, SANDAL sold 4 and 2)
    /// in the CENTRAL STORE, as those screens leave their ledger rows, and the rows the other screens
    /// write: SANDAL's opening batch S9 (10, expiring 28 Dec 2026), 5 RUNNER received into the
    /// SHOWROOM store, LACES bought and sold (nil), SOCKS never stocked, scrap and replacement rows.
    /// </summary>
    public class StockReportTests : ReportTest
    {
        /// <summary>
        /// The up-to date most tests use. Counting from 1 April gives 29 + 31 + 30 = 90 days, the
        /// age the purchase-date test expects for S9.
        /// </summary>
        static readonly DateTime June30 = new DateTime(2026, 6, 30);
        /// <summary>
        /// Holds the Database.Made value the extra rows were written for, so a test run writes them
        /// once per database build and again whenever Database.Made changes.
        /// </summary>
        static int seeded;

        /// <summary>
        /// Readies the report data, adds this class's rows if this build lacks them, then opens the
        /// screen. Every test reaches its screen through here, so the rows are in place before any
        /// screen queries.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            ReportData.Ready();
            if (seeded != Database.Made)
            {
                seeded = Database.Made;
                // the sale and purchase screens write the store of the line
                GeneralClass.InsUpDeleCall("Update tProductLedger set StoreCode='STR10001', PrdlOthTranType=PrdlTranType");
                // A second store, so that the 5 RUNNER received on 1 June sit outside the store
                // the screens show by default.
                ReportData.Row("mStore", "StorCode", "STR10002", "Store", "SHOWROOM");
                ReportData.Row("mGeneric", "CompId", "COID1001", "GenCode", "GEN10001", "Generic", "CANVAS SHOE");
                ReportData.Row("mProductMode", "CompId", "COID1001", "PrdCode", "PMD10001", "ProductMode", "Q");
                ReportData.Row("mProductType", "CompId", "COID1001", "PtyCode", "PTY10001", "ProductType", "FOOTWEAR");
                // Only RUNNER gets the generic and product type, so each group-wise report lists
                // RUNNER alone. Its minimum and reorder levels of 10 equal its balance of 10.
                GeneralClass.InsUpDeleCall("Update mProduct set Generic='CANVAS SHOE', PtyCode='PTY10001', MinQty=10, ReorderQty=10 Where PrdCode='PRD10001'");
                // SOCKS has a minimum of 5, a reorder level of 5 and a maximum of 20, but no
                // ledger row, so its stock is nil.
                ReportData.Row("mProduct", "CompId", "COID1001", "PrdCode", "PRD10003", "Product", "SOCKS", "UntCode", "UNT10001", "QtyBox", 1, "MinQty", 5, "ReorderQty", 5, "MaxQty", 20);
                ReportData.Row("mProduct", "CompId", "COID1001", "PrdCode", "PRD10004", "Product", "LACES", "UntCode", "UNT10001", "QtyBox", 1);
                ReportData.Row("mProduct", "CompId", "COID1001", "PrdCode", "PRD10005", "Product", "BELT", "UntCode", "UNT10001", "QtyBox", 1);
                // SANDAL's opening batch S9 of 10. The report data's SANDAL sales of 4 and 2 leave
                // 10 − 6 = 4 in all, or −6 and 10 batch by batch.
                Ledger("tProductLedger", "PRD10002", "OP1", new DateTime(2026, 4, 1), 10, 0, "S9", "2026/12/28", "Opening Stock", "STR10001");
                // Adds 5 RUNNER to the SHOWROOM, making 10 + 5 = 15 when all stores are taken.
                Ledger("tProductLedger", "PRD10001", "SR1", new DateTime(2026, 6, 1), 5, 0, "G1", "1900/01/28", "Stock Receive", "STR10002");
                // The purchase writes the expiry as 2027/06/28, while the sale below writes
                // 2027/6/28, with no leading zero. The batch-wise test checks that both rows still
                // make one batch L1.
                Ledger("tProductLedger", "PRD10004", "P2", new DateTime(2026, 6, 2), 3, 0, "L1", "2027/06/28", "Purchase", "STR10001");
                Ledger("tProductLedger", "PRD10004", "S4", new DateTime(2026, 6, 2), 0, 3, "L1", "2027/6/28", "Sale", "STR10001");
                // BELT's 10 in batch BT1 are the stock the store transfer moves 4 of.
                Ledger("tProductLedger", "PRD10005", "OP2", new DateTime(2026, 4, 1), 10, 0, "BT1", "2027/06/28", "Opening Stock", "STR10001");
                // Only the scrap ledger holds RUNNER's 2, so the scrap report shows 2 for RUNNER
                // and nothing for SANDAL.
                Ledger("tScrapLedger", "PRD10001", "SC1", new DateTime(2026, 6, 5), 2, 0, "B1", "2028-03-31", "Scrap", "STR10001");
                // a customer's two RUNNERs taken in for replacement (one issued back since), and one sent on to the dealer
                ReportData.Row("tReplReceive", "CompID", "COID1001", "RprInwardNo", "RR1", "RprInwardDate", new DateTime(2026, 7, 1), "RprLdgCode", "LDG40003", "RprType", "Customer");
                // The customer's inward RR1 takes in 2 RUNNER, with a settled quantity of 1, and
                // marks them sent to the dealer.
                ReportData.Row("tReplReceiveDetail", "CompId", "COID1001", "RprInwardNo", "RR1", "RprSerial", 1, "RprPrdCode", "PRD10001", "RprBatch", "B1", "RprQty", 2, "RprPQty", 1,
                    "RprDateOfSale", new DateTime(2026, 6, 20), "RprSentToDealer", true);
                ReportData.Row("tReplReceive", "CompID", "COID1001", "RprInwardNo", "RR2", "RprInwardDate", new DateTime(2026, 7, 2), "RprLdgCode", "LDG40001", "RprType", "Dealer");
                // The dealer inward RR2 points back to RR1 through RprOrderNo, for 1 RUNNER.
                ReportData.Row("tReplReceiveDetail", "CompId", "COID1001", "RprInwardNo", "RR2", "RprOrderNo", "RR1", "RprSerial", 1, "RprPrdCode", "PRD10001", "RprBatch", "B1",
                    "RprQty", 1, "RprPQty", 1, "RprDateOfSale", new DateTime(2026, 6, 20));
            }
            return Screen.Open<T>();
        }

        /// <summary>A stock ledger row as the stock screens write it.</summary>
        static void Ledger(string table, string prd, string no, DateTime day, decimal qtyIn, decimal qtyOut, string batch, string exp, string type, string store)
        {
            // The scrap table's company column is spelled CompID and the others CompId, so the
            // name is chosen by table. The balance is in − out, so 10 in gives 10 and a sale of 3
            // gives −3.
            ReportData.Row(table, table == "tScrapLedger" ? "CompID" : "CompId", "COID1001", "PrdlPrdCode", prd, "prdlTranNo", no, "PrdlTranDate", day, "PrdlPurQty", qtyIn,
                "PrdlSaleQty", qtyOut, "PrdlBalQty", qtyIn - qtyOut, "PrdlBatchNo", batch, "PrdlMfg", "1900/01/01", "PrdlExp", exp, "PrdlTranType", type, "PrdlOthTranType", type, "StoreCode", store);
        }

        static DataGridView Show(Form f, DateTime upTo)
        {
            // Sets the up-to date, runs the screen's SHOW and fails with the joined message texts
            // if any dialog appeared. It then returns the detail grid for the caller to read.
            Screen.Set(f, "dtpUpTo", upTo);
            Screen.Call(f, "SHOW");
            Assert.True(Dialogs.Shown.Count == 0, string.Join(" | ", Dialogs.Shown));
            return Screen.Grid(f, "dgvDetail");
        }

        /// <summary>The grid's rows of a product (subtotal and total rows aside), as value of the given column.</summary>
        static decimal[] Of(DataGridView g, string product, string col = "Balance") =>
            g.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["Product"].Value) == product).Select(r => Screen.Dec(r.Cells[col].Value)).ToArray();

        /// <summary>
        /// The last grid row, which the reports fill as their total.
        /// </summary>
        static DataGridViewRow Last(DataGridView g) => g.Rows[g.Rows.Count - 1];

        [Fact]
        public void StockInHandListsEachProductsBalanceUpToTheDateAndPrintsIt()
        {
            var f = Open<frmStockInHand>();
            var g = Show(f, June30);
            Assert.Equal(new[] { 10m }, Of(g, "RUNNER"));
            Assert.Equal(new[] { 4m }, Of(g, "SANDAL"));
            Assert.Equal("TOTAL", Last(g).Cells["Product"].Value);
            // Adds the Balance of every row except the last, and the next two lines require that
            // sum to equal both the TOTAL row and the txtTotal box.
            decimal total = g.Rows.Cast<DataGridViewRow>().Where(r => r.Index < g.Rows.Count - 1).Sum(r => Screen.Dec(r.Cells["Balance"].Value));
            Assert.Equal(total, Screen.Dec(Last(g).Cells["Balance"].Value));
            Assert.Equal(total, Screen.Dec(Screen.C(f, "txtTotal").Text));
            // the sale of 10 May came before the purchase of 11 May
            Assert.Equal(new[] { -10m }, Of(Show(f, new DateTime(2026, 5, 10)), "RUNNER"));

            Screen.Set(f, "chbBatchWise", true);
            g = Show(f, June30);
            // Batch by batch, SANDAL's sales batch shows −6 and its opening batch S9 shows 10. The
            // next line picks out S9 by its balance of 10.
            Assert.Equal(new[] { -6m, 10m }, Of(g, "SANDAL"));
            Assert.Equal("S9", g.Rows.Cast<DataGridViewRow>().Single(r => Screen.Dec(r.Cells["Balance"].Value) == 10m && (string)r.Cells["Product"].Value == "SANDAL").Cells["PrdlBatchNo"].Value);

            Screen.Call(f, "PRINT");
            var rows = Screen.ViewerRows();
            Assert.Contains(rows, r => r["Product"].ToString() == "SANDAL" && r["Batch No"].ToString() == "S9" && Convert.ToDecimal(r["Balance"]) == 10m);
            // Each printed row carries the company name "My Company".
            Assert.All(rows, r => Assert.Equal("My Company", r["Company Name"].ToString()));
            f.Close();
        }

        [Fact]
        public void StockIsOfTheChosenStoreUnlessAllStoresAreTicked()
        {
            var f = Open<frmStockInHand>();
            Assert.Equal(new[] { 10m }, Of(Show(f, June30), "RUNNER"));
            ((ComboBox)Screen.C(f, "cbStoreSelection")).SelectedItem = "SHOWROOM";
            // Only the SHOWROOM's 5 received on 1 June. Ticking all stores then gives 10 + 5 = 15.
            Assert.Equal(new[] { 5m }, Of(Show(f, June30), "RUNNER"));
            Screen.Set(f, "chbSelectAllStore", true);
            Assert.Equal(new[] { 15m }, Of(Show(f, June30), "RUNNER"));
            f.Close();
        }

        [Fact]
        public void NilBalancesShowOnlyWithZeroTicked()
        {
            var f = Open<frmStockInHand>();
            // LACES came in 3 and went out 3, so its nil balance is left out until With Zero is
            // ticked.
            Assert.Empty(Of(Show(f, June30), "LACES"));
            Screen.Set(f, "chbWithZero", true);
            Assert.Equal(new[] { 0m }, Of(Show(f, June30), "LACES"));
            f.Close();
        }

        [Fact]
        public void BatchWiseStockShowsABatchOnceThoughASaleAndAPurchaseSpellItsExpiryApart()
        {
            var f = Open<frmStockInHand>();
            Screen.Set(f, "chbBatchWise", true);
            Screen.Set(f, "chbWithZero", true);
            Assert.Equal(new[] { 0m }, Of(Show(f, June30), "LACES"));   // L1: in on 2027/06/28, out on 2027/6/28
            f.Close();
        }

        [Fact]
        public void ScrapStockIsTheScrapLedgersBalance()
        {
            var f = Open<frmStockInHandScrap>();
            var g = Show(f, June30);
            // The scrap ledger's 2 RUNNER. SANDAL has no scrap row, so it is absent.
            Assert.Equal(new[] { 2m }, Of(g, "RUNNER"));
            Assert.Empty(Of(g, "SANDAL"));
            f.Close();
        }

        [Fact]
        public void StockWithPurchaseDateGivesEachBatchsInwardDateAndAge()
        {
            var f = Open<frmStockInHandWithPurDate>();
            var g = Show(f, June30);
            var sandal = g.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Product"].Value == "SANDAL");
            Assert.Equal("S9", sandal.Cells["PrdlBatchNo"].Value);
            Assert.Equal(new DateTime(2026, 4, 1), sandal.Cells["Pur Date"].Value);
            // S9 came in on 1 April, which is 90 days before 30 June.
            Assert.Equal(90, sandal.Cells["Days"].Value);
            // RUNNER's inward date is the 11 May purchase, not the 10 May sale.
            Assert.Equal(new DateTime(2026, 5, 11), g.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Product"].Value == "RUNNER").Cells["Pur Date"].Value);
            f.Close();
        }

        [Theory]
        [InlineData(typeof(frmGenericWiseStock), "cbGeneric", "Generic", "CANVAS SHOE")]
        [InlineData(typeof(frmProductModeWiseStock), "cbProductMode", "ProductMode", "Q")]
        [InlineData(typeof(frmProductTypeWiseStock), "cbProductType", "ProductType", "FOOTWEAR")]
        public void GroupWiseStockIsOfTheChosenGroupWithItsSubtotal(Type screen, string combo, string column, string value)
        {
            // Open<T> is generic with a new() constraint and the screen type arrives as data, so
            // the method is made generic for it by reflection.
            var f = (Form)typeof(StockReportTests).GetMethod("Open", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).MakeGenericMethod(screen).Invoke(null, null);
            var cb = (ComboBox)Screen.C(f, combo);
            cb.SelectedItem = value;
            var g = Show(f, June30);
            // RUNNER's row, then the group's subtotal labelled "Total", then the grand "TOTAL".
            // Row 1 is the subtotal, carrying the group value and RUNNER's 10.
            Assert.Equal(new[] { "RUNNER", "Total", "TOTAL" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Product"].Value));
            Assert.Equal(value, g.Rows[1].Cells[column].Value);
            Assert.Equal(10m, Screen.Dec(g.Rows[1].Cells["Balance"].Value));
            f.Close();
        }

        [Fact]
        public void MinimumLevelListsProductsBelowTheirMinimumOnly()
        {
            var f = Open<frmMinLevelStock>();
            var g = Show(f, June30);
            // SOCKS was never stocked: nil against 5; RUNNER holds exactly its minimum of 10
            Assert.Equal(new[] { 5m }, Of(g, "SOCKS", "Shortfall"));
            Assert.Empty(Of(g, "RUNNER"));
            f.Close();
        }

        [Fact]
        public void ReOrderListsProductsAtOrBelowTheirLevelWithTheQuantityToOrder()
        {
            var f = Open<frmReOrderLevelReport>();
            var g = Show(f, June30);
            // RUNNER, at its reorder level of 10, is listed with 10 to order. SOCKS's 20 matches
            // its maximum of 20 against nil stock.
            Assert.Equal(new[] { 10m }, Of(g, "RUNNER", "To Order"));
            Assert.Equal(new[] { 20m }, Of(g, "SOCKS", "To Order"));
            // With this flag set, SOCKS's quantity to order becomes 5, which matches its
            // ReorderQty. The flag is set on GeneralClass and stays set after this test.
            GeneralClass.ReOrderOnEnteredQtyReqrd = "True";
            Assert.Equal(new[] { 5m }, Of(Show(f, June30), "SOCKS", "To Order"));
            f.Close();
        }

        [Fact]
        public void ExpiryReportListsBatchesInStockExpiringWithinTheDays()
        {
            var f = Open<frmExpiryReport>();
            Screen.Set(f, "chbSelectAllStore", true);
            Screen.Set(f, "txtDays", "30");
            // From 15 December with 30 days, S9 expiring on 28 December is 13 days away and falls
            // in the window. The last row is the total, so it is excluded from the product check.
            var g = Show(f, new DateTime(2026, 12, 15));
            // S9 expires on 28 Dec; RUNNER's B1 in 2028 and G1 (1900/01/28, no expiry) stay out
            Assert.Equal(new[] { "SANDAL" }, g.Rows.Cast<DataGridViewRow>().Where(r => r.Index < g.Rows.Count - 1).Select(r => r.Cells["Product"].Value));
            Assert.Equal(13, g.Rows[0].Cells["Days Left"].Value);
            // The expiry shows as month/year.
            Assert.Equal("12/2026", g.Rows[0].Cells["PrdlExp"].Value);
            Screen.Set(f, "txtDays", "0");
            // With 0 days no batch qualifies, and only the closing row remains.
            Assert.Equal(1, Show(f, new DateTime(2026, 12, 15)).Rows.Count);
            // With an empty Days box SHOW raises a message, so it is called directly rather than
            // through Show, which requires no dialog.
            Screen.Set(f, "txtDays", "");
            Screen.Call(f, "SHOW");
            Assert.Contains("Please Enter Days", Dialogs.Shown);
            f.Close();
        }

        /// <summary>
        /// Holds the Database.Made value the transfer was saved for, in the same way as seeded.
        /// </summary>
        static int transferred;

        /// <summary>
        /// 4 BELTs moved from the CENTRAL STORE to the SHOWROOM on 10 June, saved once by the stock
        /// issue screen as a store transfer (its sale tax and excise masters made first, as a user
        /// makes them); returns the issue number.
        /// </summary>
        static string SaveTransfer()
        {
            ReportData.Ready();
            if (transferred != Database.Made)
            {
                transferred = Database.Made;
                // The Stock Issue series has prefix SI and 4 digits starting at 1, so the first
                // issue is numbered SI0001, which this method returns.
                GeneralClass.InsUpDeleCall("Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting]) values ('COID1001','SER10001','Stock Issue','SI','',4,1)");
                ReportData.Row("mTax", "CompId", "COID1001", "TaxCode", "TAX10009", "TaxType", "Sales", "TaxName", "GST 12% S", "TaxPer", 12);
                // Opening through Open also writes this class's extra rows, including BELT's 10 in
                // the CENTRAL STORE that the transfer draws on.
                var issue = Open<frmStockIssue>();
                GeneralClass.CompTaxType = "BILL";
                Screen.Set(issue, "txtParty", "ACME TRADERS");
                Screen.Set(issue, "cbTax", 0);
                Screen.Set(issue, "cbExcise", 0);
                Screen.Set(issue, "cbInvoiceType", "StoreTrans");
                Screen.Set(issue, "dtpStIssueDate", new DateTime(2026, 6, 10));
                // The cells are positional: BELT, batch BT1, 4 at 10 for 40, product code
                // PRD10005, and the from and to stores. The total of 4 × 10 = 40 is set in
                // txtTotalAmount below.
                Screen.Grid(issue, "dgv1").Rows.Add("1", "", "BELT", "PCS", "BT1", "6/2026", "6/2027", 4, 0, 0, 10, 10, 40, "", 0, "", 0, "PRD10005", "", "", 0, 0, "CENTRAL STORE", "SHOWROOM", 8, 8, "");
                Screen.Set(issue, "txtTotalAmount", "40");
                Screen.Call(issue, "SAVE");
                // The save must have shown "Saved". Otherwise the failure lists every message
                // shown.
                Assert.True(Dialogs.Shown.Contains("Saved"), string.Join(" | ", Dialogs.Shown));
                issue.Close();
            }
            return "SI0001";
        }

        [Fact]
        public void TransferReportListsTheStoreTransfersSavedAndStockStoreByStore()
        {
            SaveTransfer();
            var f = Open<frmStockStoreWiseReport>();
            Screen.Set(f, "dtpBillsFrom", new DateTime(2026, 6, 1));
            var g = Show(f, June30);
            // The first row is the saved transfer of 4 BELT from the CENTRAL STORE to the
            // SHOWROOM.
            Assert.Equal(new object[] { "SI0001", "BELT", "CENTRAL STORE", "SHOWROOM" }, new[] { "Issue No", "Product", "From Store", "To Store" }.Select(c => g.Rows[0].Cells[c].Value));
            Assert.Equal(4m, Screen.Dec(g.Rows[0].Cells["Qty"].Value));

            // Type index 1 with all stores ticked gives stock store by store. BELT's 10 becomes 10
            // − 4 = 6 in the CENTRAL STORE and 4 in the SHOWROOM.
            Screen.Set(f, "cbType", 1);
            Screen.Set(f, "chbSelectAllStore", true);
            g = Show(f, June30);
            var belt = g.Rows.Cast<DataGridViewRow>().Where(r => (string)r.Cells["Product"].Value == "BELT").ToDictionary(r => (string)r.Cells["Store"].Value, r => Screen.Dec(r.Cells["Balance"].Value));
            Assert.Equal(6m, belt["CENTRAL STORE"]);
            Assert.Equal(4m, belt["SHOWROOM"]);
            Assert.Contains(g.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["Store"].Value == "SHOWROOM" && (string)r.Cells["Product"].Value == "Total");
            f.Close();
        }

        [Fact]
        public void StockAndSalesAnalysisGivesOpeningInOutAndClosingForThePeriod()
        {
            var f = Open<frmStockAndSalesAnalysis>();
            Screen.Set(f, "dtpBillsFrom", new DateTime(2026, 5, 11));
            var g = Show(f, June30);
            string[] cols = { "Opening", "In", "Out", "Closing" };
            // From 11 May, RUNNER opens at −10 after the 10 May sale, takes in 20 and closes at
            // 10. SANDAL has 10 opening, 6 out and 4 closing.
            Assert.Equal(new[] { -10m, 20m, 0m, 10m }, cols.Select(c => Of(g, "RUNNER", c).Single()));
            Assert.Equal(new[] { 10m, 0m, 6m, 4m }, cols.Select(c => Of(g, "SANDAL", c).Single()));
            // bought and sold in the period: nil at both ends but shown
            Assert.Equal(new[] { 0m, 3m, 3m, 0m }, cols.Select(c => Of(g, "LACES", c).Single()));
            // from the year's first day the opening stock is the opening, not an inward
            Screen.Set(f, "dtpBillsFrom", new DateTime(2026, 4, 1));
            // S9's opening row is dated 1 April, the first day of the period, yet it still counts
            // as opening and not as In, so the figures match those from 11 May.
            Assert.Equal(new[] { 10m, 0m, 6m, 4m }, cols.Select(c => Of(Show(f, June30), "SANDAL", c).Single()));
            f.Close();
        }

        [Fact]
        public void ReplacementReportGivesThePartysItemsSettledAndPending()
        {
            var f = Open<frmReplacementStockReport>();
            Screen.Set(f, "dtpBillsFrom", new DateTime(2026, 7, 1));
            ((ComboBox)Screen.C(f, "cbParty")).SelectedItem = "WALK IN";
            var g = Show(f, new DateTime(2026, 7, 31));
            Assert.Equal(new object[] { "WALK IN", "RR1", "Received", "RUNNER", true }, new[] { "Party", "Inward No", "Type", "Product", "Sent To Dealer" }.Select(c => g.Rows[0].Cells[c].Value));
            // RR1 took in 2 RUNNER and 1 is settled, leaving 1 pending.
            Assert.Equal(new[] { 2m, 1m, 1m }, new[] { "Qty", "Settled", "Pending" }.Select(c => Screen.Dec(g.Rows[0].Cells[c].Value)));
            Assert.Equal(3, g.Rows.Count);

            // Index 0 widens the report beyond WALK IN, as the ACME TRADERS dealer row shows, and
            // the closing row totals 2 pending.
            Screen.Set(f, "cbParty", 0);
            g = Show(f, new DateTime(2026, 7, 31));
            Assert.Contains(g.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["Party"].Value == "ACME TRADERS" && (string)r.Cells["Type"].Value == "Sent To Dealer");
            Assert.Equal(2m, Screen.Dec(Last(g).Cells["Pending"].Value));
            f.Close();
        }

        /// <summary>
        /// Opens the product ledger for RUNNER over the given dates and runs SHOW through Show, so
        /// no message may appear.
        /// </summary>
        static frmProductLedger OpenLedger(DateTime from, DateTime to)
        {
            var f = Open<frmProductLedger>();
            var cb = (ComboBox)Screen.C(f, "cbProduct");
            cb.SelectedItem = "RUNNER";
            Screen.Set(f, "dtpBillsFrom", from);
            Show(f, to);
            return f;
        }

        [Fact]
        public void ProductLedgerGivesOpeningMovementsRunningAndClosingBalanceAndPrintsThem()
        {
            var f = OpenLedger(new DateTime(2026, 5, 11), June30);
            var g = Screen.Grid(f, "dgvDetail");
            Assert.Equal(new object[] { "Opening Balance", "Purchase", "TOTAL" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Type"].Value));
            // Before 11 May only the 10 May sale happened, so the opening is −10. Purchase P1 of
            // 20 then brings the balance to 10.
            Assert.Equal(-10m, Screen.Dec(g.Rows[0].Cells["Balance"].Value));
            Assert.Equal(new object[] { "P1", "ACME TRADERS", "B1" }, new[] { "Tran No", "Party", "PrdlBatchNo" }.Select(c => g.Rows[1].Cells[c].Value));
            Assert.Equal(new[] { 20m, 10m }, new[] { "Qty In", "Balance" }.Select(c => Screen.Dec(g.Rows[1].Cells[c].Value)));
            Assert.Equal(new[] { 20m, 0m, 10m }, new[] { "Qty In", "Qty Out", "Balance" }.Select(c => Screen.Dec(Last(g).Cells[c].Value)));
            Assert.Equal(10m, Screen.Dec(Screen.C(f, "txtTotal").Text));

            Screen.Call(f, "PRINT");
            var rows = Screen.ViewerRows();
            // The printed rows carry the opening and the purchase but no TOTAL row.
            Assert.Equal(new[] { "Opening Balance", "Purchase" }, rows.Select(r => r["RpdType"].ToString()));
            Assert.Equal(10m, Convert.ToDecimal(rows[1]["RpdBalance"]));

            // every store: the 5 received into the SHOWROOM on 1 June come in too
            Screen.Set(f, "chbSelectAllStore", true);
            // With every store, RUNNER ends at 10 + 5 = 15.
            Assert.Equal(15m, Screen.Dec(Last(Show(f, June30)).Cells["Balance"].Value));
            f.Close();
        }

        [Fact]
        public void ProductLedgerDoubleClickReportsAndOpensTheDocument()
        {
            string no = SaveTransfer();
            var f = Open<frmProductLedger>();
            ((ComboBox)Screen.C(f, "cbProduct")).SelectedItem = "BELT";
            Screen.Set(f, "dtpBillsFrom", new DateTime(2026, 6, 1));
            var g = Show(f, June30);
            Assert.Equal(new object[] { "Opening Balance", "Store Transfer", "TOTAL" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Type"].Value));
            // ClickFired is static, so the handler is removed in finally and does not stay
            // attached for later tests.
            string reported = null;
            frmProductLedger.DoubleClickBtn heard = n => reported = n;
            frmProductLedger.ClickFired += heard;
            // Column 0 of row 1 is the Store Transfer row. Double-clicking it reports that row's
            // issue number and opens the stock issue screen on it.
            try { Screen.Call(f, "dgvDetail_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 1)); }
            finally { frmProductLedger.ClickFired -= heard; }
            Assert.Equal(no, reported);
            var issue = Application.OpenForms.OfType<frmStockIssue>().Last();
            Assert.Equal(no, Screen.C(issue, "txtStIssueNo").Text);
            // The grid's product cell is split on its first space, and the first word must be
            // BELT.
            Assert.Equal("BELT", Screen.Grid(issue, "dgv1").Rows[0].Cells[2].Value.ToString().Split(' ')[0]);
            // The double-click flag is cleared again by the time the issue screen has opened.
            Assert.False(GeneralClass.isfromDoubleclick);
            issue.Close();
            f.Close();
        }

        [Fact]
        public void ProductLedgerWithoutProductGivesTheCodesMessage()
        {
            var f = Open<frmProductLedger>();
            // With no product chosen SHOW raises a message, so it is called directly rather than
            // through Show.
            Screen.Call(f, "SHOW");
            Assert.Contains("Please Select Product", Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void UserWithoutRightsSeesNoStock()
        {
            var f = Open<frmStockInHand>();
            GeneralClass.CurrUser = "CLERK";
            // An empty rights table for a user other than the default gives "Please Set User
            // Rights". Adding a row for this screen with OpShow false then gives the
            // not-authorised message and leaves the grid empty.
            GeneralClass.dtUsrAuthAssigned = new DataTable();
            GeneralClass.dtUsrAuthAssigned.Columns.Add("FormName");
            GeneralClass.dtUsrAuthAssigned.Columns.Add("OpShow", typeof(bool));
            Screen.Call(f, "SHOW");
            Assert.Contains("Please Set User Rights", Dialogs.Shown);
            GeneralClass.dtUsrAuthAssigned.Rows.Add("frmStockInHand", false);
            Screen.Call(f, "SHOW");
            Assert.Contains("You Are Not Authorised To Use This Option", Dialogs.Shown);
            Assert.Equal(0, Screen.Grid(f, "dgvDetail").Rows.Count);
            f.Close();
        }
    }
}
