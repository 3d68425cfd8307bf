/*
 * Exercises the data upload screen and the timed sync class against the local scratch database and
 * the online connection con1. Seed prepares both sides and sets the GeneralClass session values.
 * Open shows frmSyncData with its message boxes answered by Dialogs.Answer. Each test drives the
 * screen through combo selections or private click handlers called by reflection, or calls
 * ClassForAutoSync directly. It then reads the online side with OnlineOne and the local side with
 * One. The static seeded flag limits the inserts to the first Seed call in a process, while the
 * culture change in the constructor is undone in Dispose.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The data upload screen (frmSyncData) and the timed sync (ClassForAutoSync) against the
    /// online server's stand-in databases (db/online) and the scratch database.
    /// </summary>
    public class SyncTests : IDisposable
    {
        /// <summary>
        /// Static, because xUnit builds a new instance of the class for every test; an instance
        /// field would be false each time and the seed rows would be inserted again.
        /// </summary>
        static bool seeded;
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the thread's culture
        /// from before the switch to en-GB, ready for Dispose to put back.
        /// </summary>
        readonly System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;

        // The sync code reads and shows dates in the user's culture: the program's users read
        // dates day first.
        public SyncTests() => System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
        /// <summary>
        /// Restores the culture so tests run later on the same thread do not inherit en-GB.
        /// </summary>
        public void Dispose() => System.Threading.Thread.CurrentThread.CurrentCulture = culture;

        /// <summary>
        /// Prepares the session and both databases; callers run it before opening a form or calling
        /// the sync class, because both read the session values set here.
        /// </summary>
        static void Seed()
        {
            Database.Ready();
            // The session values are set on every call, not just the first, because other test
            // classes may have changed these shared globals in between; the seeded rows below all
            // use these same company and year codes.
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.JointMastersReqrd = "False"; GeneralClass.CompTaxType = "PROD"; GeneralClass.SaleDetailOnRetailReqrd = "False";
            GeneralClass.CompNameMain = "MY COMPANY"; GeneralClass.CashSaleLedgerCode = "LDC001"; GeneralClass.RoundOffLedgerCode = "LDR001";
            // Only the inserts are guarded by the flag; everything above this line runs on every
            // call.
            if (seeded) return;
            // A sales tax head IS002 at 18%, a product type, an online sale series, two products
            // BC001 and BC002, and a purchase of 10 units of each in batches B1 and B2. Each
            // product's user code and Tarrif value match the ProMetaTag and PMID of one online
            // ProductDetail row below.
            foreach (string s in new[] {
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax, CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode) values ('COID1001', 'IS002', 'Sales', 'GST 18%', 18, 'SAL18', 'SGS18', 'CAM18', 'CGS18', 'IAM18', 'IGS18', 0, 'CES18')",
                "Insert into mProductType (CompId, PtyCode, ProductType) values ('COID1001', 'PTY901', 'GENERAL')",
                "Insert into mSeriesSub (CompId, sSerCode, sType, sName, sPrefix, sSuffix, sDigit, sStarting, sPreview, FnYrCode) values ('COID1001', 'SS901', 'Sale', 'Online Sale', '', '', 1, 1, '1', 'FNY10001')",
                "Insert into mProduct (CompId, PrdCode, ProdUsrCode, Product, PackSize, PtyCode, TaxCodeS, MinQty, MaxQty, PurcRate, SaleRate, MRP, QtyBox, Tarrif) values ('COID1001', 'PRS001', 'BC001', 'SYNC SOAP', '100G', 'PTY901', 'IS002', 2, 50, 80, 118, 120, 1, 'PM1')",
                "Insert into mProduct (CompId, PrdCode, ProdUsrCode, Product, PackSize, PtyCode, TaxCodeS, MinQty, MaxQty, PurcRate, SaleRate, MRP, QtyBox, Tarrif) values ('COID1001', 'PRS002', 'BC002', 'SYNC OIL', '1L', 'PTY901', 'IS002', 2, 50, 80, 118, 120, 1, 'PM2')",
                "Insert into tProductLedger (CompId, StoreCode, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlTranType, PrdlBatchNo, PrdlPurQty, PrdlSaleQty, PrdlPurRate, PrdlSaleRate, PrdlMRP, PrdlExp, FnYrCode) values ('COID1001', 'STOR1001', 'PRS002', 'PS2', '2026-04-10', 'Purchase', 'B2', 10, 0, 80, 118, 120, '2027-06-06', 'FNY10001')",
                "Insert into tProductLedger (CompId, StoreCode, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlTranType, PrdlBatchNo, PrdlPurQty, PrdlSaleQty, PrdlPurRate, PrdlSaleRate, PrdlMRP, PrdlExp, FnYrCode) values ('COID1001', 'STOR1001', 'PRS001', 'PS1', '2026-04-10', 'Purchase', 'B1', 10, 0, 80, 118, 120, '2027-06-06', 'FNY10001')" })
                GeneralClass.InsUpDeleCall(s);
            // The online side gets a merchant row under the same company id, one product P1 and
            // two detail rows, PM1 for BC001 and PM2 for BC002.
            Online("Insert into Merchant values ('COID1001', 'MY SHOP')",
                   "Insert into Product values ('P1', 1)",
                   "Insert into ProductDetail (PMID, ProductId, MerchantID, ProMetaTag) values ('PM1', 'P1', 'COID1001', 'BC001')",
                   "Insert into ProductDetail (PMID, ProductId, MerchantID, ProMetaTag) values ('PM2', 'P1', 'COID1001', 'BC002')");
            // Set only after every insert has succeeded, so if one throws, the flag stays false
            // and the next Seed call runs the whole list again.
            seeded = true;
        }

        /// <summary>Runs statements on the online server's stand-in (the program's con1).</summary>
        static void Online(params string[] sql)
        {
            // Opens con1 on first use and leaves it open for later calls.
            if (GeneralClass.con1.State == ConnectionState.Closed) GeneralClass.con1.Open();
            foreach (string s in sql)
            {
                // Each statement runs as its own command with no transaction, so a failure part
                // way through leaves the earlier statements applied.
                var c = GeneralClass.con1.CreateCommand(); c.CommandText = s; c.ExecuteNonQuery();
            }
        }

        static string OnlineOne(string sql)
        {
            if (GeneralClass.con1.State == ConnectionState.Closed) GeneralClass.con1.Open();
            var c = GeneralClass.con1.CreateCommand(); c.CommandText = sql;
            // Convert.ToString turns both a null result (no row) and DBNull into an empty string,
            // so a missing online row reads as "" here, unlike One, which gives null.
            return Convert.ToString(c.ExecuteScalar());
        }

        /// <summary>An online bill of today: 2 of the product at 118 (18% tax in), 236 in all.</summary>
        static void OnlineBill(int billNo, string status) =>
            Online("Insert into DB_RalleVex.V_BillDetails (MerchantID, BillNo, BillDate, OrderID, OrderDate, OrderStatus, NetAmount, PaymentType, OrderQty, OrderRate, OrderAmount, " +
                   "UserFirstName, UserLastName, UserMobile, PMID, ProMetaTag, ProBatchNo, ProCp, ProSp, ProMRP, TaxRate, ProExpiry) values ('COID1001', " + billNo + ", CURDATE(), 'ORD" + billNo +
                   "', CURDATE(), '" + status + "', 236, 'Cash', 2, 118, 236, 'RAVI', 'K', '9800000000', 'PM1', 'BC001', 'B1', 80, 100, 120, 18, '2027-06-06')");

        /// <summary>
        /// Returns the first column of the first row as text, or null when the query returns no
        /// rows (FirstOrDefault on an empty sequence); the tests rely on that null in Assert.Null
        /// to show a row was removed.
        /// </summary>
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        /// <summary>
        /// Seed runs before the form is built, so its load reads the seeded session and rows. Show
        /// and DoEvents run inside Dialogs.Answer, so any message box raised while loading is
        /// answered instead of blocking the test.
        /// </summary>
        static frmSyncData Open()
        {
            Seed();
            var f = new frmSyncData();
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>
        /// Find searches nested containers as well (second argument true); Single throws when the
        /// name is missing or used twice, and the cast throws when the control is of another type.
        /// </summary>
        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        /// <summary>
        /// The handler is looked up by its exact name among private instance methods and called
        /// with a null sender; a wrong name makes GetMethod return null and the call throw.
        /// </summary>
        static void Click(Form f, string handler) =>
            Dialogs.Answer(() => f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty }));

        /// <summary>
        /// Upload path from the screen: BC002 has only the seeded purchase of 10 in batch B2, so
        /// the grid shows a balance of 10.000 and the upload should carry batch, rates and quantity
        /// 10 to PM2.
        /// </summary>
        [Fact]
        public void StockUploadSendsTheBalanceToTheOnlineServer()
        {
            var f = Open();
            Dialogs.Answer(() => C<ComboBox>(f, "cbType").SelectedItem = "Current Stocks for Upload");
            var grid = C<DataGridView>(f, "dgv1");
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["DcBarcode"].Value) == "BC002" && Convert.ToString(r.Cells["DcBalance"].Value) == "10.000");
            Click(f, "btnUploadStocks_Click");
            Assert.Contains("Stocks Uploaded !! ", Dialogs.Shown);
            // The expected ProSp of 100.00 matches 118 less its 18% tax (118 / 1.18);
            // ProSellerPrice takes the sale rate 118 and ProQtyMax the balance 10.
            Assert.Equal("B2|118.00|80.00|120.00|100.00|10", OnlineOne("Select CONCAT_WS('|', ProBatchNo, ProSellerPrice, ProCp, ProMRP, ProSp, ProQtyMax) from ProductDetail where PMID='PM2'"));
            f.Close();
        }

        /// <summary>
        /// With B5 and B6 added to the seeded B1, PRS001 has stock in three batches, and the grid
        /// must still show BC001 in one row.
        /// </summary>
        [Fact]
        public void StockViewShowsAProductWithThreeBatchesOnce()
        {
            var f = Open();
            foreach (string b in new[] { "B5", "B6" })
                GeneralClass.InsUpDeleCall("Insert into tProductLedger (CompId, StoreCode, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlTranType, PrdlBatchNo, PrdlPurQty, PrdlSaleQty, PrdlPurRate, PrdlSaleRate, PrdlMRP, PrdlExp, FnYrCode) " +
                    "values ('COID1001', 'STOR1001', 'PRS001', 'P" + b + "', '2026-04-11', 'Purchase', '" + b + "', 5, 0, 80, 118, 120, '2027-06-06', 'FNY10001')");
            Dialogs.Answer(() => C<ComboBox>(f, "cbType").SelectedItem = "Current Stocks for Upload");
            var grid = C<DataGridView>(f, "dgv1");
            Assert.Single(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["DcBarcode"].Value) == "BC001");
            f.Close();
        }

        /// <summary>
        /// The timed upload method is called by reflection with no combo selection and no message
        /// box handling.
        /// </summary>
        [Fact]
        public void TimedStockUploadSendsEveryProductsBalance()
        {
            var f = Open();
            // Zeroing the online quantity first means the assertion below can only pass if this
            // upload wrote the balance of 10.
            Online("Update ProductDetail set ProQtyMax=0 where PMID='PM2'");
            f.GetType().GetMethod("ShowDataForUploadAndUploadAlso", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            Assert.Equal("10", OnlineOne("Select ProQtyMax from ProductDetail where PMID='PM2'"));
            f.Close();
        }

        /// <summary>
        /// The tax update needs no selection first; the online product P1 is then expected to carry
        /// TaxID 4.
        /// </summary>
        [Fact]
        public void TaxUpdateSetsTheOnlineProductsTax()
        {
            var f = Open();
            Click(f, "btnTaxPerUpdate_Click");
            Assert.Contains("Tax Updated Successfully !!", Dialogs.Shown);
            Assert.Equal("4", OnlineOne("Select TaxID from Product where ProductID='P1'"));
            f.Close();
        }

        /// <summary>
        /// The bill is put online before the screen opens, so the "Show Bills To Save" list can
        /// pick it up.
        /// </summary>
        [Fact]
        public void OnlineBillsAreShownAndSavedAsSales()
        {
            Seed();
            OnlineBill(501, "Delivered");
            var f = Open();
            Dialogs.Answer(() => C<ComboBox>(f, "cbType").SelectedItem = "Show Bills To Save");
            var grid = C<DataGridView>(f, "dgv1");
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["BillNo"].Value) == "501");
            Click(f, "btnSaveBillsFromOnline_Click");
            Assert.Contains("Bills Saved !!", Dialogs.Shown);
            // The sale total 236.00 is 2 × 118, and the line is booked under PRS001 because the
            // online line carries PM1 and meta tag BC001.
            Assert.Equal("236.00", One("Select SalGrandTotal from tSale where SalInvoiceNo='501' and CompId='COID1001'"));
            Assert.Equal("2.000", One("Select SalQty from tSaleDetail where SalInvoiceNo='501' and SalPrdCode='PRS001'"));
            f.Close();
        }

        /// <summary>
        /// A 5% tax head and a product using it are added, so each saved line should take its own
        /// product's head IS005 rather than the 18% head IS002, in both the sale detail and the
        /// sale tax rows.
        /// </summary>
        [Fact]
        public void OnlineBillsBookEachLineUnderItsProductsTax()
        {
            Seed();
            GeneralClass.InsUpDeleCall("Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax, CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode) values ('COID1001', 'IS005', 'Sales', 'GST 5%', 5, 'SAL05', 'SGS05', 'CAM05', 'CGS05', 'IAM05', 'IGS05', 0, 'CES05')");
            GeneralClass.InsUpDeleCall("Insert into mProduct (CompId, PrdCode, ProdUsrCode, Product, PackSize, PtyCode, TaxCodeS, MinQty, MaxQty, PurcRate, SaleRate, MRP, QtyBox, Tarrif) values ('COID1001', 'PRS005', 'BC005', 'SYNC TEA', '250G', 'PTY901', 'IS005', 2, 50, 80, 105, 110, 1, 'PM5')");
            // 2 of the 5% product at 105, 210 in all
            Online("Insert into DB_RalleVex.V_BillDetails (MerchantID, BillNo, BillDate, OrderID, OrderDate, OrderStatus, NetAmount, PaymentType, OrderQty, OrderRate, OrderAmount, " +
                   "UserFirstName, UserLastName, UserMobile, PMID, ProMetaTag, ProBatchNo, ProCp, ProSp, ProMRP, TaxRate, ProExpiry) values ('COID1001', 502, CURDATE(), 'ORD502', " +
                   "CURDATE(), 'Delivered', 210, 'Cash', 2, 105, 210, 'RAVI', 'K', '9800000000', 'PM5', 'BC005', 'B5', 80, 100, 110, 5, '2027-06-06')");
            var f = Open();
            Dialogs.Answer(() => C<ComboBox>(f, "cbType").SelectedItem = "Show Bills To Save");
            Click(f, "btnSaveBillsFromOnline_Click");
            Assert.Equal("IS005", One("Select SalTaxCode from tSaleDetail where SalInvoiceNo='502' and SalPrdCode='PRS005'"));
            Assert.Equal("IS005", One("Select SalTaxCode from tTaxSale where SalTaxInvoiceNo='502'"));
            f.Close();
        }

        /// <summary>
        /// Online bills are booked to the cash sale ledger: with that ledger in the company's own
        /// state, the timed sync and the screen's save split the tax into SGST and CGST.
        /// </summary>
        [Fact]
        public void OnlineBillsInTheCompanysStateBookLocalTax()
        {
            // Both save paths are checked with the same ledger: bill 511 through the timed sync
            // and bill 512 through the screen.
            Seed();
            GeneralClass.MainCompanyStateNo = 27;
            // One returns null when no row matches, so the cash sale ledger is only inserted on
            // the first run and never duplicated.
            if (One("Select LdgCode from mLedger where LdgCode='LDC001'") == null)
                GeneralClass.InsUpDeleCall("Insert into mLedger (CompID, LdgCode, Party, SttCode) values ('COID1001', 'LDC001', 'CASH SALE', 'STT10001')");
            OnlineBill(511, "Delivered");
            ClassForAutoSync.ShowBillsFromOnlineServerAndSaveAlso();
            OnlineBill(512, "Delivered");
            var f = Open();
            Dialogs.Answer(() => C<ComboBox>(f, "cbType").SelectedItem = "Show Bills To Save");
            Click(f, "btnSaveBillsFromOnline_Click");
            f.Close();
            // Each bill of 236 with 18% tax included has a taxable value of 200 and tax of 36,
            // split into 18.00 CGST and 18.00 SGST, concatenated in ledger code order.
            foreach (string no in new[] { "511", "512" })
                Assert.Equal("CGS18 18.00,SGS18 18.00", One("Select group_concat(PLLdgCode, ' ', PLCredit order by PLLdgCode) from tPartyLedger where PLTranNo='" + no + "' and PLTranType='Sale Tax'"));
        }

        /// <summary>
        /// The timed sync in three steps: stock upload, bill fetch, then cancellation of the
        /// fetched bill.
        /// </summary>
        [Fact]
        public void TimedSyncUploadsStockAndFetchesBillsThenCancelsThem()
        {
            Seed();
            Online("Update ProductDetail set ProQtyMax=0 where PMID='PM2'");
            ClassForAutoSync.ShowDataForUploadAndUploadAlsoNew();
            Assert.Equal("10", OnlineOne("Select ProQtyMax from ProductDetail where PMID='PM2'"));

            OnlineBill(701, "Delivered");
            ClassForAutoSync.ShowBillsFromOnlineServerAndSaveAlso();
            Assert.Equal("236.00", One("Select SalGrandTotal from tSale where SalInvoiceNo='701' and CompId='COID1001'"));
            // The bill adjustment is booked to LDC001, the cash sale ledger code that Seed puts in
            // the session.
            Assert.Equal("LDC001", One("Select PlaLdgCode from tParLedgBillAdjust where PlaTranNo='701' and CompId='COID1001'"));

            // Marking the online order Cancelled and syncing again should turn the local sale into
            // CANCEL and remove its detail lines, so One finds no row and gives null.
            Online("Update DB_RalleVex.V_BillDetails set OrderStatus='Cancelled' where BillNo=701");
            ClassForAutoSync.ShowBillsFromOnlineServerAndSaveAlso();
            Assert.Equal("CANCEL", One("Select SalSaleType from tSale where SalInvoiceNo='701'"));
            Assert.Null(One("Select SalPrdCode from tSaleDetail where SalInvoiceNo='701'"));
        }
    }
}
