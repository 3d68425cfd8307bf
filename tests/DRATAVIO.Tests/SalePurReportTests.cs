/*
 * Seeds extra sale, challan, order and purchase documents on top of ReportData's, then drives each
 * sale and purchase report screen of the Stocks menu through its handlers and checks grid lines,
 * totals, printed rows, opened forms and dialogs. Show first readies ReportData's rows, then adds
 * this class's rows once per Database.Made value, then opens the screen, so every test sees the
 * same data set. Each test picks a date range and filters, calls SHOW or PRINT, and reads the
 * result. Results are also read from GeneralClass statics (isfromDoubleclick, RepVoucName,
 * BillChhNoForOpen, CurrUser, dtUsrAuthAssigned) that the screens and the rights test share.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DRATAVIO.Tests.ReportData;
using static DRATAVIO.Tests.Screen;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The sale and purchase report screens of the Stocks menu, over the sales S1..S3, the purchase
    /// P1 and the sale order SO1 of ReportData and the documents added here as their entry screens
    /// save them: a pending and a billed challan, a second purchase, a pending and a received
    /// purchase order, a billed sale order.
    /// </summary>
    public class SalePurReportTests : ReportTest
    {
        /// <summary>
        /// The Database.Made value Documents last ran for, with -1 meaning none yet. Documents
        /// inserts rows, so running it twice on one database would duplicate them; the guard runs
        /// it once per database build, and again whenever Database.Made changes.
        /// </summary>
        static int done = -1;

        /// <summary>
        /// Ready runs before the comparison, so the check reads Database.Made as Ready leaves it.
        /// The screen is opened only after Documents, so its combos and grids load the full data
        /// set.
        /// </summary>
        static T Show<T>() where T : Form, new()
        {
            ReportData.Ready();
            if (done != Database.Made)
            {
                done = Database.Made;
                Documents();
            }
            return Open<T>();
        }

        /// <summary>
        /// Mixes inserts with updates of ReportData rows (LDG40002, SO1, PRD10001, S1, S2, P1), so
        /// it needs those rows in place, which Show ensures by calling ReportData.Ready first.
        /// </summary>
        static void Documents()
        {
            // DELHI DEPOT is a customer (its ledger's group), and the sale order screen gave SO1 its rate.
            GeneralClass.InsUpDeleCall("Update mLedger set AcgCode='ACG10001' Where LdgCode='LDG40002'");
            // With SO1's 4 still pending, this rate gives the pending order amount the first test
            // expects: 4 × 100 = 400.
            GeneralClass.InsUpDeleCall("Update tSaleOrderDetail set SoRate=100, SoAmount=1000 Where SoOrderNo='SO1'");
            // SO2: 5 ordered and billed in full.
            Row("tSaleOrder", "SoOrderNo", "SO2", "SoLdgCode", "LDG40002", "CompId", "COID1001", "SoOrderDate", Day2);
            // SoPQty 0 means nothing is left to bill, which keeps SO2 off the pending list and
            // leaves SANDAL with no pending line.
            Row("tSaleOrderDetail", "SoOrderNo", "SO2", "SoPQty", 0, "SoPrdCode", "PRD10002", "CompId", "COID1001", "SoQty", 5, "SoRate", 50);
            // Challans as frmSale saves them: CH1 not billed (SchInvoiceNo ' '), CH2 billed in S1.
            Challan("CH1", Day1, "LDG40002", "PRD10002", 3, 50, " ");
            // CH1 at 3 × 50 gives the 150 grand total the pending challan test reads. CH2 goes to
            // LDG40001, whose party sorts first in the challan details test, and its SchInvoiceNo
            // S1 shows there as RefNo.
            Challan("CH2", Day2, "LDG40001", "PRD10001", 2, 100, "S1");
            // Purchase orders as frmPurOrder saves them (date and quantities as text): PO1 30 ordered,
            // 20 received; PO2 received in full.
            PurOrder("PO1", "PRD10001", "30", 10);
            // PO1's pending 10 at the fixed rate of 25 gives the 250 amount the pending purchase
            // order test expects. PO2's pending 0 keeps it out of that list.
            PurOrder("PO2", "PRD10002", "8", 0);
            // What frmPurOrder needs to open one: its series, a purchase tax and an excise master.
            Row("mSeries", "CompId", "COID1001", "SerCode", "SER30001", "Type", "Purchase Order", "Prefix", "PO/", "Digit", 4, "Starting", 1, "Preview", "PO/0001", "FnYrCode", "FNY10001");
            Row("mTax", "CompId", "COID1001", "TaxCode", "TAX30001", "TaxType", "Purchase", "TaxName", "PURCHASE GST 18%", "TaxPer", 18);
            Row("mExcise", "CompId", "COID1001", "ExcCode", "EXC30001", "ExciseName", "NIL", "TaxPer", 0);
            // RUNNER is made by ACME PHARMA (product master); S1 was booked to the medical
            // representative RAVI; S2 was sold to the cash customer RAJ (mobile 9876543210) with
            // serial SN-77 (the sale screen's fields).
            Row("mCompanyMkt", "CompID", "COID1001", "ComMktCode", "CMK30001", "CompanyMkt", "ACME PHARMA");
            // Only RUNNER gets a marketing company, so SANDAL shows an empty CompanyMkt, and
            // company-wise purchase lists SANDAL's P2 before RUNNER's P1.
            GeneralClass.InsUpDeleCall("Update mProduct set CompMkt='CMK30001' Where PrdCode='PRD10001'");
            Row("mLedger", "CompID", "COID1001", "LdgCode", "LDG40004", "Party", "RAVI", "AcgCode", "ACG10003", "SttCode", "STT10001");
            // The MR-wise test looks for this booking; S2 keeps no MR, so filtering on this ledger
            // leaves only S1.
            GeneralClass.InsUpDeleCall("Update tSale set SalMRCode='LDG40004' Where SalInvoiceNo='S1'");
            // These cash customer fields are what the mobile search matches and shows for S2.
            GeneralClass.InsUpDeleCall("Update tSale set SalCashPName='RAJ', SalCashMobile='9876543210' Where SalInvoiceNo='S2'");
            // This serial row lets the batch search box find S2 by serial as well as by batch.
            Row("tSaleDetailSerialOnRetail", "CompId", "COID1001", "FnYrCode", "FNY10001", "SalInvoiceNo", "S2", "SalPrdCode", "PRD10002", "SerialNo", "SN-77", "SalQty", 1, "SalRefDate", Day2);
            // P1 came in on road permit RP-501 by SPEED CARRIERS; P2 (10 SANDAL at 40) on none.
            Row("mTransporter", "CompId", "COID1001", "TptCode", "TPT30001", "Transporter", "SPEED CARRIERS");
            // A non-empty PurWayBill is what puts P1 in the road permit register, where the LR
            // date text is compared with Day1.AddDays(1).
            GeneralClass.InsUpDeleCall("Update tPurchase set PurWayBill='RP-501', PurTptCode='TPT30001', PurLRNo='LR9', PurLRDate='2026-05-11' Where PurInwardNo='P1'");
            // P2's figures feed several tests: amount 10 × 40 = 400 with tax 20 and grand total
            // 420. Company-wise purchase totals 400 + P1's 500 = 900, and date-wise purchase's tax
            // total of 110 is P1's tax plus these 20.
            Row("tPurchase", "CompId", "COID1001", "PurSno", 2, "PurInwardNo", "P2", "PurInwardDate", Day2, "PurInvoiceNo", "B78", "PurInvoiceDate", Day2, "PurLdgCode", "LDG40001",
                "PurTotalAmount", 400, "PurTax", 20, "PurGrandTotal", 420, "PurTaxType", "Local", "PurTaxCode", "TAX10002", "PurSeries", "Purchase", "PurTotalQty", 10);
            Row("tPurchaseDetail", "CompId", "COID1001", "PurInwardNo", "P2", "PurSerial", 1, "PurPrdCode", "PRD10002", "PurBatch", "B2", "PurQty", 10, "PurRate", 40, "PurMRP", 75,
                "PurAmount", 400, "PurTaxCode", "TAX10002", "PurTaxAmt", 20, "PurAmtOnTax", 400);
        }

        /// <summary>
        /// Writes one challan header and one detail line, both keyed by CompId, SchSaleType
        /// "Invoice" and the challan number. Amount, total and grand total are all qty × rate, with
        /// no tax. Batch is always B1 and the serial always 1. billedIn goes to SchInvoiceNo, where
        /// a single space marks a challan that is not billed.
        /// </summary>
        static void Challan(string no, DateTime day, string party, string prd, decimal qty, decimal rate, string billedIn)
        {
            Row("tSaleChallan", "CompId", "COID1001", "SchSaleType", "Invoice", "SchPayType", "Credit", "SchChallanNo", no, "SchChallanDate", day, "SchLdgCode", party,
                "SchTotalAmount", qty * rate, "SchGrandTotal", qty * rate, "SchSeries", "Sale", "SchTaxType", "Local", "SchInvoiceNo", billedIn);
            Row("tSaleChallanDetail", "CompId", "COID1001", "SchSaleType", "Invoice", "SchChallanNo", no, "SchSerial", 1, "SchPrdCode", prd, "SchBatch", "B1",
                "SchQty", qty, "SchRate", rate, "SchAmount", qty * rate);
        }

        /// <summary>
        /// Writes one order header and one detail line. Quantity, rate, serials and the date go in
        /// as text, with the date formatted as yyyy-MM-dd, while pending is a number. Every order
        /// gets PoSno "1", rate "25" and ledger LDG40001 on Day1.
        /// </summary>
        static void PurOrder(string no, string prd, string qty, decimal pending)
        {
            Row("tPurOrder", "CompId", "COID1001", "PoSno", "1", "PoOrderNo", no, "PoOrderDate", Day1.ToString("yyyy-MM-dd"), "PoLdgCode", "LDG40001");
            Row("tPurOrderDetail", "CompId", "COID1001", "PoOrderNo", no, "PoSerial", "1", "PoPrdCode", prd, "PoQty", qty, "PoRate", "25", "PoPQty", pending);
        }

        /// <summary>
        /// Leaves out the grid's last row, which the report screens use for totals: with two
        /// product lines, index 2 is the totals row. On a grid with no rows, Take(-1) gives an
        /// empty array.
        /// </summary>
        static DataGridViewRow[] Lines(DataGridView g) => g.Rows.Cast<DataGridViewRow>().Take(g.Rows.Count - 1).ToArray();

        /// <summary>
        /// Selects by position in the combo's Items; an item not in the list gives IndexOf -1,
        /// which is passed on unchanged.
        /// </summary>
        static void Pick(Form f, string combo, string item) => Set(f, combo, ((ComboBox)C(f, combo)).Items.IndexOf(item));

        [Fact]
        public void PendingSaleOrdersListTheLinesStillToBillPartyOrProductWise()
        {
            var f = Show<frmPendingSaleOrder>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            var so1 = Lines(g).Single();          // SO2 is billed in full
            Assert.Equal(new object[] { "ACME TRADERS", "RUNNER", "SO1", "PO-77" }, new[] { so1.Cells["Party"].Value, so1.Cells["Product"].Value, so1.Cells["SoOrderNo"].Value, so1.Cells["SoPONo"].Value });
            // Amount is the pending quantity times the order rate: 4 × 100 = 400, which is also
            // the only line's share of txtTotal.
            Assert.Equal(new[] { 10m, 4m, 400m }, new[] { Dec(so1.Cells["SoQty"].Value), Dec(so1.Cells["SoPQty"].Value), Dec(so1.Cells["Amount"].Value) });
            Assert.Equal("400.00", C(f, "txtTotal").Text);
            // Index 1 switches the screen to product-wise, which moves Product to the first
            // column.
            Set(f, "cbType", 1);
            Pick(f, "cbProduct", "SANDAL");
            Call(f, "SHOW");
            Assert.Equal("Product", g.Columns[0].Name);
            // SANDAL's only order, SO2, is billed in full, so the product-wise list is empty and
            // no message is shown for it.
            Assert.Empty(Lines(g));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void PendingPurchaseOrdersListWhatIsStillToComeAndOpenTheOrder()
        {
            var f = Show<frmPendingPurOrder>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            Assert.Equal("Product", g.Columns[0].Name);   // product-wise unless the main window asks for party-wise
            var po1 = Lines(g).Single();               // PO2 is received in full
            Assert.Equal(new object[] { "RUNNER", "ACME TRADERS", "PO1", Day1 }, new[] { po1.Cells["Product"].Value, po1.Cells["Party"].Value, po1.Cells["PoOrderNo"].Value, po1.Cells["PoOrderDate"].Value });
            // Amount here is the pending quantity times the rate: 10 × 25 = 250.
            Assert.Equal(new[] { 30m, 10m, 250m }, new[] { Dec(po1.Cells["PoQty"].Value), Dec(po1.Cells["PoPQty"].Value), Dec(po1.Cells["Amount"].Value) });
            // Double-clicking the first cell opens the order in frmPurOrder, and the shared
            // isfromDoubleclick flag must be back to false afterwards.
            Call(f, "dgvDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0));
            Assert.False(GeneralClass.isfromDoubleclick);
            var order = Application.OpenForms.OfType<frmPurOrder>().Single();
            Assert.Equal("PO1", C(order, "txtOrderNo").Text);
            order.Close();
            // A range holding no document must empty the grid, including its totals row.
            Range(f, Empty1, Empty2);
            Call(f, "SHOW");
            Assert.Empty(Lines(g));
            f.Close();
        }

        [Fact]
        public void PendingChallansAreTheUnbilledOnes()
        {
            var f = Show<frmPendingChallan>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            var ch1 = Lines(g).Single();               // CH2 is billed in S1
            Assert.Equal(new object[] { "DELHI DEPOT", "CH1", Day1, 150m }, new[] { ch1.Cells["Party"].Value, ch1.Cells["SchChallanNo"].Value, ch1.Cells["SchChallanDate"].Value, ch1.Cells["SchGrandTotal"].Value });
            Assert.Equal("150.00", C(f, "txtTotal").Text);
            Set(f, "cbType", 1);
            Call(f, "SHOW");
            // The product-wise view shows CH1's single detail line, 3 of SANDAL.
            Assert.Equal(new object[] { "SANDAL", 3m }, new[] { Cell(g, 0, "Product"), Cell(g, 0, "SchQty") });
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }
    
        [Fact]
        public void ProductWiseSalesShowAProductsBillsAndOpenOne()
        {
            var f = Show<frmProductWiseSales>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            // S3 falls outside Day1..Day2, so only S1's RUNNER and S2's SANDAL lines are listed.
            Assert.Equal(new[] { "RUNNER", "SANDAL" }, Lines(g).Select(r => r.Cells["Product"].Value));
            Assert.Equal(new object[] { "ACME TRADERS", "S1", Day1, "B1", 10m, 1000m }, new[] { Cell(g, 0, "Party"), Cell(g, 0, "SalInvoiceNo"), Cell(g, 0, "SalInvoiceDate"), Cell(g, 0, "SalBatch"), Cell(g, 0, "SalQty"), Cell(g, 0, "SalAmount") });
            // 1000 from S1's RUNNER plus 200 from S2's SANDAL gives 1200.
            Assert.Equal("1200.00", C(f, "txtTotal").Text);
            Call(f, "dgvDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0));
            var sale = Application.OpenForms.OfType<frmSale>().Single();
            Assert.Equal("S1", C(sale, "txtInvoice").Text);
            Assert.False(GeneralClass.isfromDoubleclick);
            sale.Close();
            // Row 2 is the totals row after the two lines; double-clicking it must open no sale.
            Call(f, "dgvDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 2));   // the totals row opens nothing
            Assert.Empty(Application.OpenForms.OfType<frmSale>());
            // Party-wise for DELHI DEPOT leaves only S2; the party column then comes first.
            Pick(f, "cbParty", "DELHI DEPOT");
            Set(f, "cbType", 1);
            Call(f, "SHOW");
            Assert.Equal("Party", g.Columns[0].Name);
            Assert.Equal(new object[] { "S2" }, Lines(g).Select(r => r.Cells["SalInvoiceNo"].Value));
            f.Close();
        }

        [Fact]
        public void CompanyWiseSaleSumsByCompanyPartyAndProductAndPrints()
        {
            var f = Show<frmCompanyWiseSaleReport>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            // One line per company, party and product: RUNNER under CMK30001 and SANDAL under no
            // company.
            Assert.Equal(2, Lines(g).Length);
            Pick(f, "cbFilter", "ACME PHARMA");
            Call(f, "SHOW");
            var runner = Lines(g).Single();
            Assert.Equal(new object[] { "ACME PHARMA", "ACME TRADERS", "RUNNER", 10m, 1000m }, new[] { runner.Cells["CompanyMkt"].Value, runner.Cells["Party"].Value, runner.Cells["Product"].Value, runner.Cells["SalQty"].Value, runner.Cells["SalAmount"].Value });
            // The printed rows also carry the report's range start as DateFrom.
            Call(f, "PRINT");
            var printed = ViewerRows().Single();
            Assert.Equal(new object[] { "ACME PHARMA", "RUNNER", 1000m, Day1 }, new[] { printed["CompanyMkt"], printed["Product"], printed["SalAmount"], printed["DateFrom"] });
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void CompanyProductWiseSaleSumsAPartysProducts()
        {
            var f = Show<frmCompanyPartyWiseSaleReport>();
            // Ending at ExportDay takes S3 into the range, yet the party filter leaves out S3's
            // SANDAL, so a single SANDAL line of 4 remains.
            Range(f, Day1, ExportDay);
            Pick(f, "cbParty", "DELHI DEPOT");
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            var sandal = Lines(g).Single();            // S3's SANDAL went to another party
            // SANDAL has no marketing company, so CompanyMkt comes back as an empty string.
            Assert.Equal(new object[] { "", "SANDAL", 4m, 200m }, new[] { sandal.Cells["CompanyMkt"].Value, sandal.Cells["Product"].Value, sandal.Cells["SalQty"].Value, sandal.Cells["SalAmount"].Value });
            Call(f, "PRINT");
            Assert.Equal("SANDAL", ViewerRows().Single()["Product"]);
            f.Close();
        }

        [Fact]
        public void CategoryProductBillWiseSaleListsBillsWithBatchesAndPrints()
        {
            var f = Show<frmCategoryProductBillWiseSaleReport>();
            Range(f, Day1, ExportDay);
            Pick(f, "cbFilter", "SHOES");
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            // All three bills carry SHOES lines with batch B1; row 2 is S3's SANDAL line of 2.
            Assert.Equal(new[] { "S1", "S2", "S3" }, Lines(g).Select(r => r.Cells["SalInvoiceNo"].Value));
            Assert.Equal(new object[] { "SHOES", "SANDAL", "B1", 2m }, new[] { Cell(g, 2, "Category"), Cell(g, 2, "Product"), Cell(g, 2, "SalBatch"), Cell(g, 2, "SalQty") });
            // 1000 (S1) + 200 (S2) + 100 (S3) = 1300.
            Assert.Equal("1300.00", C(f, "txtTotal").Text);
            Call(f, "PRINT");
            Assert.Equal(new[] { "S1", "S2", "S3" }, ViewerRows().Select(r => r["SalInvoiceNo"]));
            // The SHOES category filter stays set, and the product filter narrows it to RUNNER's
            // bill S1.
            Pick(f, "cbProduct", "RUNNER");
            Call(f, "SHOW");
            Assert.Equal(new object[] { "S1" }, Lines(g).Select(r => r.Cells["SalInvoiceNo"].Value));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void DateWiseProductWiseSaleListsLinesByDate()
        {
            var f = Show<frmDateWisePartyWiseProductWiseSale>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            Assert.Equal(new[] { "S1", "S2" }, Lines(g).Select(r => r.Cells["SalInvoiceNo"].Value));
            Assert.Equal(new object[] { "DELHI DEPOT", "SANDAL", 4m, "PCS", 75m, 200m }, new[] { Cell(g, 1, "Party"), Cell(g, 1, "Product"), Cell(g, 1, "SalQty"), Cell(g, 1, "Unit"), Cell(g, 1, "SalMRP"), Cell(g, 1, "SalAmount") });
            // Row 2 is the totals row: 10 RUNNER + 4 SANDAL = 14.
            Assert.Equal(14m, Dec(Cell(g, 2, "SalQty")));
            Call(f, "PRINT");
            Assert.Equal(2, ViewerRows().Length);
            Range(f, Empty1, Empty2);
            Call(f, "SHOW");
            Assert.Empty(Lines(g));
            // With no lines the total still shows as 0.00 rather than blank.
            Assert.Equal("0.00", C(f, "txtTotal").Text);
            f.Close();
        }

        [Fact]
        public void MonthlyPartyWiseSaleSpreadsBillsOverTheYearAndExports()
        {
            var f = Show<frmMonthlyPartyWiseSale>();
            // No range is set: the report spreads bills over the year's month columns.
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            var acme = Lines(g).Single(r => (string)r.Cells["Party"].Value == "ACME TRADERS");
            // S1's grand total of 1180 lands in May, and Total is the sum across the months.
            Assert.Equal(new object[] { 0m, 1180m, 0m, 1180m }, new[] { acme.Cells["Apr"].Value, acme.Cells["May"].Value, acme.Cells["Jun"].Value, acme.Cells["Total"].Value });
            Assert.Equal(100m, Lines(g).Single(r => (string)r.Cells["Party"].Value == "WALK IN").Cells["Jun"].Value);
            // Row 3 is the totals row after three party lines: May 1390 includes the 1180 from
            // LDG40001's party, and Jun's 100 is WALK IN's.
            Assert.Equal(new object[] { 1390m, 100m, 1490m }, new[] { Cell(g, 3, "May"), Cell(g, 3, "Jun"), Cell(g, 3, "Total") });
            string file = OutFile("partymonthly.xls");
            // CallSaving runs the export handler with the given file as the save target; the only
            // dialog expected is the success message.
            CallSaving(f, file, "btnExportToExcel_Click", null, EventArgs.Empty);
            Assert.Contains("ACME TRADERS", System.IO.File.ReadAllText(file));
            Assert.Equal(new[] { "Excel file created" }, Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void MRWiseSaleShowsTheBillsBookedToEachMR()
        {
            var f = Show<frmMRwiseSale>();
            Range(f, Day1, Day2);
            Pick(f, "cbFilter", "RAVI");
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            var s1 = Lines(g).Single();                // S2 was booked to no M.R.
            Assert.Equal(new object[] { "RAVI", "S1", "ACME TRADERS", 1180m }, new[] { s1.Cells["MR"].Value, s1.Cells["SalInvoiceNo"].Value, s1.Cells["Party"].Value, s1.Cells["SalGrandTotal"].Value });
            // The product-wise view of the same MR shows S1's RUNNER line.
            Set(f, "cbType", 1);
            Call(f, "SHOW");
            Assert.Equal(new object[] { "RUNNER", 10m, 1000m }, new[] { Cell(g, 0, "Product"), Cell(g, 0, "SalQty"), Cell(g, 0, "SalAmount") });
            // No bill to DELHI DEPOT was booked to this MR, so the list is empty.
            Pick(f, "cbParty", "DELHI DEPOT");
            Call(f, "SHOW");
            Assert.Empty(Lines(g));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void ChallanPartyProductDetailsShowChallansOrBillsAndPrintEach()
        {
            var f = Show<frmSaleChallanProductDetails>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            // Lines are ordered by party, so CH2 (LDG40001) comes before CH1 (LDG40002).
            Assert.Equal(new[] { "CH2", "CH1" }, Lines(g).Select(r => r.Cells["DocNo"].Value));   // ACME TRADERS first
            Assert.Equal(new object[] { "RUNNER", 2m, 200m, "S1" }, new[] { Cell(g, 0, "Product"), Cell(g, 0, "Qty"), Cell(g, 0, "Amount"), Cell(g, 0, "RefNo") });
            Call(f, "PRINT");
            // RepVoucName names the report layout PRINT chose: challan layout here, invoice layout
            // once cbType is 1.
            Assert.Equal("ChallanPartyProductDetail", GeneralClass.RepVoucName);
            Assert.Equal(new[] { "CH2", "CH1" }, ViewerRows().Select(r => r["DocNo"]));
            // Index 1 switches from challans to bills, which renames the DocNo header to Bill No.
            Set(f, "cbType", 1);
            Pick(f, "cbProduct", "SANDAL");
            Call(f, "SHOW");
            Assert.Equal("Bill No.", g.Columns["DocNo"].HeaderText);
            Assert.Equal(new object[] { "S2" }, Lines(g).Select(r => r.Cells["DocNo"].Value));
            Call(f, "PRINT");
            Assert.Equal("InvoicePartyProductDetail", GeneralClass.RepVoucName);
            Assert.Equal(new object[] { "S2" }, ViewerRows().Select(r => r["DocNo"]));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void BatchNoWiseSaleFindsABatchASerialOrAMobile()
        {
            var f = Show<frmSearchingByBatchAndMobile>();
            var g = Grid(f, "dgvDetail");
            Set(f, "txtBatchNo", "B1");
            // The search runs on the Enter key; B1 is the batch on every sale line in the data.
            Call(f, "txtBatchNo_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal(new[] { "S1", "S2", "S3" }, Lines(g).Select(r => r.Cells["SalInvoiceNo"].Value));
            // The same box also matches serial numbers, finding S2 through its serial row.
            Set(f, "txtBatchNo", "SN-77");
            Call(f, "txtBatchNo_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal(new object[] { "S2" }, Lines(g).Select(r => r.Cells["SalInvoiceNo"].Value));
            Set(f, "txtMobile", "9876543210");
            Call(f, "txtMobile_KeyDown", null, new KeyEventArgs(Keys.Return));
            var s2 = Lines(g).Single();
            Assert.Equal(new object[] { "S2", "RAJ", "9876543210" }, new[] { s2.Cells["SalInvoiceNo"].Value, s2.Cells["SalCashPName"].Value, s2.Cells["SalCashMobile"].Value });
            // A mobile search clears the batch box.
            Assert.Equal("", C(f, "txtBatchNo").Text);
            Set(f, "txtMobile", "9000000000");
            Call(f, "txtMobile_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Empty(Lines(g));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void ProductWisePurchaseShowsAProductsPurchasesAndOpensOne()
        {
            var f = Show<frmProductWisePurchase>();
            Range(f, Day1, Day2);
            Pick(f, "cbProduct", "RUNNER");
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            var p1 = Lines(g).Single();                // P2 is SANDAL
            Assert.Equal(new object[] { "ACME TRADERS", "P1", "B77", 20m, 25m, 500m }, new[] { p1.Cells["Party"].Value, p1.Cells["PurInwardNo"].Value, p1.Cells["PurInvoiceNo"].Value, p1.Cells["PurQty"].Value, p1.Cells["PurRate"].Value, p1.Cells["PurAmount"].Value });
            Call(f, "dgvDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0));
            // BillChhNoForOpen carries the inward number to the purchase screen the double-click
            // opens.
            Assert.Equal("P1", GeneralClass.BillChhNoForOpen);
            Assert.False(GeneralClass.isfromDoubleclick);
            // ToList copies the open forms first, since closing a form changes
            // Application.OpenForms while it is enumerated.
            foreach (var p in Application.OpenForms.OfType<frmPurchase>().ToList()) p.Close();
            f.Close();
        }

        [Fact]
        public void CompanyWisePurchaseShowsACompanysPurchaseLines()
        {
            var f = Show<frmCompanyWisePurchaseReport>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            // Lines are ordered by company, and no company sorts before CMK30001, so SANDAL's P2
            // comes first.
            Assert.Equal(new[] { "P2", "P1" }, Lines(g).Select(r => r.Cells["PurInwardNo"].Value));   // no company before ACME PHARMA
            // P2's 400 plus P1's 500 = 900.
            Assert.Equal("900.00", C(f, "txtTotal").Text);
            Pick(f, "cbFilter", "ACME PHARMA");
            Call(f, "SHOW");
            Assert.Equal(new object[] { "P1" }, Lines(g).Select(r => r.Cells["PurInwardNo"].Value));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void ProductPurchaseRatesShowEachPurchasesRates()
        {
            var f = Show<frmProductPurchaseRates>();
            Range(f, Day1, Day2);
            Pick(f, "cbProduct", "SANDAL");
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            var p2 = Lines(g).Single();
            Assert.Equal(new object[] { Day2, "ACME TRADERS", 40m, 75m, 10m }, new[] { p2.Cells["PurInwardDate"].Value, p2.Cells["Party"].Value, p2.Cells["PurRate"].Value, p2.Cells["PurMRP"].Value, p2.Cells["PurQty"].Value });
            // The product filter is reset to All first; otherwise SANDAL would still narrow the
            // party search.
            Pick(f, "cbProduct", "All");
            Pick(f, "cbParty", "ACME TRADERS");
            Call(f, "SHOW");
            Assert.Equal(new[] { "RUNNER", "SANDAL" }, Lines(g).Select(r => r.Cells["Product"].Value));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void DateWisePurchaseWithDetailsListsEachBillsLines()
        {
            var f = Show<frmPurchaseDateWiseProdcutWise>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            Assert.Equal(new[] { "P1", "P2" }, Lines(g).Select(r => r.Cells["PurInwardNo"].Value));
            // Row 1 is P2's only line: tax 20 on an amount of 400.
            Assert.Equal(new object[] { Day2, "B78", "SANDAL", 20m, 400m }, new[] { Cell(g, 1, "PurInwardDate"), Cell(g, 1, "PurInvoiceNo"), Cell(g, 1, "Product"), Cell(g, 1, "PurTaxAmt"), Cell(g, 1, "PurAmount") });
            // Row 2 is the totals row: P1's tax plus P2's 20 gives 110.
            Assert.Equal(110m, Dec(Cell(g, 2, "PurTaxAmt")));
            Call(f, "PRINT");
            Assert.Equal(2, ViewerRows().Length);
            Range(f, Empty1, Empty2);
            Call(f, "SHOW");
            Assert.Empty(Lines(g));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void RoadPermitRegisterListsThePurchasesThatCameOnAPermit()
        {
            var f = Show<frmRoadPermitRegister>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            var p1 = Lines(g).Single();                // P2 came on no permit
            // 590 is P1's grand total, the only line, and so also txtTotal.
            Assert.Equal(new object[] { "P1", "RP-501", "SPEED CARRIERS", "LR9", Day1.AddDays(1), 590m }, new[] { p1.Cells["PurInwardNo"].Value, p1.Cells["PurWayBill"].Value, p1.Cells["Transporter"].Value, p1.Cells["PurLRNo"].Value, p1.Cells["PurLRDate"].Value, p1.Cells["PurGrandTotal"].Value });
            Assert.Equal("590.00", C(f, "txtTotal").Text);
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void ReportsNeedTheUsersShowAndPrintRights()
        {
            var f = Show<frmPendingChallan>();
            Range(f, Day1, Day2);
            var rights = new DataTable();
            // The rights table has a string FormName and boolean OpShow and OpPrint columns.
            foreach (var c in new[] { "FormName", "OpShow", "OpPrint" }) rights.Columns.Add(c, c == "FormName" ? typeof(string) : typeof(bool));
            // A user other than ADMIN makes the screen check dtUsrAuthAssigned; the finally block
            // restores ADMIN so later tests keep full access.
            GeneralClass.CurrUser = "CLERK";
            try
            {
                GeneralClass.dtUsrAuthAssigned = rights;
                // With no row for the screen at all, SHOW asks for rights to be set.
                Call(f, "SHOW");
                Assert.Equal(new[] { "Please Set User Rights" }, Dialogs.Shown);
                // A row denying both operations makes SHOW refuse and leave the grid with no rows,
                // not even a totals row.
                rights.Rows.Add("frmPendingChallan", false, false);
                Call(f, "SHOW");
                Assert.Equal(new[] { "You Are Not Authorised To Use This Option" }, Dialogs.Shown);
                Assert.Equal(0, Grid(f, "dgvDetail").Rows.Count);
                // Granting OpShow lets SHOW list the one pending challan, while PRINT is still
                // refused because OpPrint stays false.
                rights.Rows[0]["OpShow"] = true;
                Call(f, "SHOW");
                Assert.Single(Lines(Grid(f, "dgvDetail")));
                Call(f, "PRINT");
                Assert.Equal(new[] { "You Are Not Authorised To Use This Option" }, Dialogs.Shown);
            }
            finally
            {
                GeneralClass.CurrUser = "ADMIN";
            }
            f.Close();
        }
    }
}
