/*
 * Drives the program's purchase-side forms end to end from xUnit tests: each test builds a real
 * form, keys values into its controls by name and runs its private handlers and commands (SAVE,
 * MODIFY, LIST, DELETE, PRINT) through reflection. The messages a form raises during wrapped calls
 * are read back from Dialogs.Shown and asserted on, and the saved results are checked by querying
 * the tables directly through One. Setup goes through Open or PurchaseData, which ready the
 * database, fix company, financial year and user in GeneralClass, and seed suppliers, ledgers,
 * products, tax and series once per Database.Made value. Helpers such as AddProduct, SaveBill,
 * SaveOrder and Receive save a whole record and return its code or number, so each test that
 * modifies, lists, prints or deletes first makes its own record. ReplacementTests reuses these
 * helpers under the replacement headers, adding a nil tax and two series of its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static DRATAVIO.Tests.PurchaseTests;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// Purchase-side screens (product master, batch search), each driven through
    /// its own code under Xvfb against the scratch database.
    /// </summary>
    public class PurchaseTests
    {
        /// <summary>
        /// Opens a form of type T the way the menu would. The new() constraint is what allows the
        /// parameterless construction, and the Form constraint is what makes Show and the
        /// reflection lookups on the form possible.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            // The database is readied before the globals are set and the form is constructed,
            // because a form may query it as soon as it is built or shown.
            Database.Ready();
            // Fixes the session to company COID1001, financial year FNY10001 and user ADMIN. These
            // are the same codes that the seeded rows and the asserted series use.
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            // The financial year runs from 1 April 2026 to 31 March 2027. The report tests pick
            // their date ranges inside it, and the purchase register counts its months from its
            // start.
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            var f = new T();
            // Show is wrapped so that any message box raised while the form loads is answered
            // rather than blocking the test.
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            // The product master loads its lists on a worker over the program's one connection;
            // the test goes on only once it is done, as no two queries may share the connection.
            var worker = f.GetType().GetField("backgroundWorker1", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as System.ComponentModel.BackgroundWorker;
            // A form without a backgroundWorker1 field gives null here, and the wait is skipped.
            // For a form that has one, messages keep being pumped in 10 ms steps until the worker
            // stops being busy.
            while (worker != null && worker.IsBusy) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            // Five more pump-and-sleep rounds, about 50 ms in all, let the worker's completion
            // handler run on the UI thread before the test reads any list.
            for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }   // and what it posted back to the form
            return f;
        }

        /// <summary>
        /// Looks the control up by name anywhere in the form's control tree. SingleOrDefault throws
        /// if two controls share the name. When none is found, it falls back to the form's field of
        /// that name, which reaches components that sit outside the Controls collection. An unknown
        /// name makes GetField return null, so the call fails with a NullReferenceException.
        /// </summary>
        internal static Control C(Form f, string name) => f.Controls.Find(name, true).SingleOrDefault()
            ?? (Control)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        /// <summary>
        /// Assigns Text directly. That raises only the text-changed events, not KeyDown or Leave,
        /// so the tests call those handlers themselves where the form depends on them.
        /// </summary>
        internal static void Set(Form f, string name, string value) => C(f, name).Text = value;

        /// <summary>Runs one of the form's own methods or handlers (private ones too).</summary>
        internal static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        /// <summary>
        /// Same reflection call as Call but without the Dialogs.Answer wrapper. It is used inside
        /// Line and OrderLine, which already run their whole sequence in a single Answer block. An
        /// exception thrown by the target arrives wrapped in a TargetInvocationException.
        /// </summary>
        static void Invoke(Form f, string method, params object[] args) =>
            f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);

        /// <summary>
        /// Returns the first column of the first row as a string, or null when the query returns no
        /// rows. A database NULL, such as a sum over no rows, comes back as an empty string
        /// instead.
        /// </summary>
        internal static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        /// <summary>A name typed in the product box, which picks no product of its list.</summary>
        static void TypeProduct(Form f, string name)
        {
            ((ComboBox)C(f, "cbProduct")).SelectedIndex = -1;
            // The selection is cleared first, so the typed name is taken as free text and not as
            // one of the list's entries.
            Set(f, "cbProduct", name);
        }

        /// <summary>
        /// Saves a product with fixed pack, MRP and rates and returns its PrdCode. The lookup is by
        /// name alone, across all companies.
        /// </summary>
        internal static string AddProduct(string name, string company = "COID1001", string category = "")
        {
            var f = Open<frmProductMaster>();
            // This runs after Open, which resets CompID to COID1001. The product is therefore
            // saved under the company passed in, and that company stays set until the next Open or
            // PurchaseData.
            GeneralClass.CompID = company;
            TypeProduct(f, name); Set(f, "txtPackSize", "10 TAB"); Set(f, "cbCategory", category);
            Set(f, "txtMRP", "25.50"); Set(f, "txtPurRate", "18"); Set(f, "txtSaleRate", "22");
            // The check below only requires the success message to be among those shown during
            // SAVE, not to be the only one.
            Call(f, "SAVE");
            Assert.Contains("Product Saved", Dialogs.Shown);
            f.Close();
            return One("Select PrdCode from mProduct Where Product='" + name + "'");
        }

        /// <summary>
        /// MRP 25.50 is keyed in and read back as the text 25.50 from the table.
        /// </summary>
        [Fact]
        public void ProductIsAdded()
        {
            string code = AddProduct("PARACETAMOL");
            Assert.Equal("25.50", One("Select MRP from mProduct Where PrdCode='" + code + "'"));
        }

        [Fact]
        public void ProductsOfTwoCompaniesTakeCodesOneAfterTheOther()
        {
            // The two products are saved under different companies, yet their codes must follow
            // one another. This shows the product numbering is shared rather than kept per
            // company.
            string a = AddProduct("ZINC DROPS", "COID1002"), b = AddProduct("ZINC SYRUP", "COID1003");
            // Substring(3) drops the code's three-character prefix. For example, if a were
            // PRD10005, b would have to be PRD10006.
            Assert.Equal(Convert.ToInt32(a.Substring(3)) + 1, Convert.ToInt32(b.Substring(3)));
        }

        [Fact]
        public void ProductMasterSavesNoEmptyNameNorASecondCopyOfAListedProduct()
        {
            AddProduct("DOLO");
            // The row count is taken before the attempts, so the final check can prove that
            // neither attempt inserted a row.
            int count = Convert.ToInt32(One("Select count(*) from mProduct"));
            var f = Open<frmProductMaster>();
            var cb = (ComboBox)C(f, "cbProduct");
            Call(f, "RefreshForm");
            // After RefreshForm nothing is selected, so the SAVE below sees an empty name.
            Assert.Equal(-1, cb.SelectedIndex);
            Call(f, "SAVE");
            // Comparing against an array means this message must be the only entry in
            // Dialogs.Shown.
            Assert.Equal(new[] { "Please Enter Product Name" }, Dialogs.Shown);

            // picked from the list: Modify? Yes opens it; asked again on leaving, No, then Save
            cb.SelectedIndex = cb.Items.IndexOf("DOLO - 10 TAB");
            // Leaving the box with a listed entry selected cuts its text from the list form "DOLO
            // - 10 TAB" down to the bare name. The modify question raised here is given the
            // default answer.
            Call(f, "cbProduct_Leave", cb, EventArgs.Empty);
            Assert.Equal("DOLO", cb.Text);
            // The next identical question is answered No. The finally clause clears that setting
            // so that later calls, and later tests, get the default answer again.
            Dialogs.No = "Are you sure you want to Modify?";
            try { Call(f, "cbProduct_Leave", cb, EventArgs.Empty); } finally { Dialogs.No = null; }
            Call(f, "SAVE");
            // Even after the modify offer is declined, the name still matches a listed product, so
            // SAVE refuses it with this single message.
            Assert.Equal(new[] { "Product already exists" }, Dialogs.Shown);
            Assert.Equal(count.ToString(), One("Select count(*) from mProduct"));
            f.Close();
        }

        [Fact]
        public void ProductIsModified()
        {
            string code = AddProduct("IBUPROFEN");
            var f = Open<frmProductMaster>();
            // MODIFY finds the record through txtCode. The MRP keyed in as 30 is read back as
            // 30.00 from the table.
            Set(f, "txtCode", code); Set(f, "cbProduct", "IBUPROFEN"); Set(f, "txtMRP", "30");
            Call(f, "MODIFY");
            Assert.Contains("Product Modified", Dialogs.Shown);
            Assert.Equal("30.00", One("Select MRP from mProduct Where PrdCode='" + code + "'"));
            f.Close();
        }

        [Fact]
        public void ProductIsReopenedWithItsMasters()
        {
            // PurchaseData supplies the seeded unit STRIP and the tax GST 12% that this product
            // picks below.
            PurchaseData();
            // SelectionQuery is used here to run an insert. The category and HSN rows give
            // cbCategory and cbHsnCodes the values the reopened form must show.
            GeneralClass.SelectionQuery("Insert into mCategory (CompId, CatCode, Category) values ('COID1001','CAT71001','TONIC')");
            GeneralClass.SelectionQuery("Insert into mHsn (CompId, HsnCode, HsnName) values ('COID1001','HSN71001','3004')");
            var f = Open<frmProductMaster>();
            TypeProduct(f, "ORSL"); Set(f, "txtPackSize", "200 ML"); Set(f, "cbUnit1", "STRIP");
            Set(f, "cbCategory", "TONIC"); Set(f, "cbTax", "GST 12%"); Set(f, "cbHsnCodes", "3004"); Set(f, "txtRack", "R-12");
            Call(f, "SAVE");
            f.Close();
            string code = One("Select PrdCode from mProduct Where Product='ORSL'");
            // as the list's double-click opens it
            f = Open<frmProductMaster>();
            // Called with the code directly, as the list's double-click would call it. Each named
            // box must then show the saved value, and cbStatus must show Active even though the
            // test never set it.
            Call(f, "fillProductDetailforModify", code);
            Assert.Equal(new[] { code, "ORSL", "200 ML", "STRIP", "TONIC", "GST 12%", "3004", "R-12", "Active" },
                new[] { "txtCode", "cbProduct", "txtPackSize", "cbUnit1", "cbCategory", "cbTax", "cbHsnCodes", "txtRack", "cbStatus" }.Select(n => C(f, n).Text));
            f.Close();
        }

        [Fact]
        public void ProductIsListed()
        {
            AddProduct("CETIRIZINE");
            var f = Open<frmProductMaster>();
            // LIST fills dgv1, whose Product column must then hold the product saved above.
            Call(f, "LIST");
            var g = (DataGridView)C(f, "dgv1");
            Assert.Contains(g.Rows.Cast<DataGridViewRow>(), r => r.Cells["Product"].Value.ToString() == "CETIRIZINE");
            f.Close();
        }

        [Fact]
        public void ProductIsDeleted()
        {
            string code = AddProduct("DICLOFENAC");
            var f = Open<frmProductMaster>();
            Set(f, "txtCode", code);
            // The record is identified only through txtCode. Afterwards no row with that code may
            // remain.
            Call(f, "DELETE");
            Assert.Null(One("Select PrdCode from mProduct Where PrdCode='" + code + "'"));
            f.Close();
        }

        [Fact]
        public void BatchSearchFindsAPurchasedBatch()
        {
            string code = AddProduct("AMOXYCILLIN");
            // Writes a purchase line for batch BT778, transaction PUR/1, straight into the stock
            // ledger, without going through the purchase screen.
            GeneralClass.InsUpDeleCall("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBatchNo, PrdlTranType, PrdlPurRate, PrdlSaleRate, PrdlMRP, PrdlExp) values ('COID1001', '" + code + "', 'PUR/1', '2026-05-02', 10, 0, 'BT778', 'Purchase', 8, 10, 12, '2027-12-31')");
            var f = Open<frmSearchingByBatchInPurchase>();
            Set(f, "txtBatchNo", "BT778");
            // The sender is passed as null, and the Return key starts the search for the batch
            // typed in the box.
            Call(f, "txtBatchNo_KeyDown", null, new KeyEventArgs(Keys.Return));
            var g = (DataGridView)C(f, "dgvList");
            // Passes if any cell of any result row holds the transaction number PUR/1.
            Assert.Contains(g.Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == "PUR/1"));
            f.Close();
        }

        /// <summary>
        /// Holds the Database.Made value whose database already has the purchase rows seeded. It
        /// starts at 0 and is updated after seeding.
        /// </summary>
        static int purchaseData;

        /// <summary>
        /// The purchase screen as the menu opens it (under the header its menu item gives it), over a
        /// supplier, two products, the purchase tax (the company's first, TAX10001, as the tax master
        /// numbers it), a store and the purchase series.
        /// </summary>
        internal static frmPurchase OpenPurchase(string header = "PURCHASE (GOODS RECEIPT)")
        {
            // PurchaseData readies the database, sets the session globals and seeds the masters
            // the purchase screen lists.
            PurchaseData();
            // as the login takes them from the company
            GeneralClass.CompType = "GEN"; GeneralClass.CompSubType = "";
            var f = new frmPurchase();
            // The header is set before Show, so whatever the form does when it is first shown
            // already sees the mode it was opened in.
            f.lblHeader.Text = header;
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        static void PurchaseData()
        {
            // Repeats Open's session setup, so helpers that skip Open still run under the same
            // company, year and user.
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            // The inserts run only when Database.Made differs from the value recorded after the
            // last seeding. Repeated calls against the same database therefore do not insert the
            // rows a second time.
            if (purchaseData != Database.Made)
            {
                // Seeds the following: supplier ledger LDG70001 under a Sundry Creditors group;
                // purchase ledger LDG70002; SGST and CGST input ledgers LDG70003 and LDG70004
                // under group ACG10001, which is not inserted here; products ASPIRIN and BANDAGE
                // at purchase rates 20 and 40; tax TAX10001 at 12%, split 6 and 6, posting to
                // those ledgers; store MAIN; and 4-digit series PI/ for purchases and PO/ for
                // orders.
                foreach (var s in new[] {
                    "Insert into mAcGroup (CompId, AcgCode, GroupName, UnderGroup) values ('COID1001','ACG70001','SUNDRY CREDITORS','CURRENT LIABILITIES')",
                    "Insert into mLedger (CompID, LdgCode, Party, SttCode, AcgCode, BalanceType, CrDays) values ('COID1001','LDG70001','KRISHNA PHARMA','STT10001','ACG70001','On Account',0)",
                    "Insert into mAcGroup (CompId, AcgCode, GroupName, UnderGroup) values ('COID1001','ACG70002','Purchase','PRIMARY')",
                    "Insert into mLedger (CompID, LdgCode, Party, AcgCode) values ('COID1001','LDG70002','PURCHASE GST 12%','ACG70002')",
                    "Insert into mLedger (CompID, LdgCode, Party, AcgCode) values ('COID1001','LDG70003','INPUT SGST 6%','ACG10001')",
                    "Insert into mLedger (CompID, LdgCode, Party, AcgCode) values ('COID1001','LDG70004','INPUT CGST 6%','ACG10001')",
                    "Insert into mCompanyMkt (CompID, ComMktCode, CompanyMkt) values ('COID1001','CMK70001','SUNRISE')",
                    "Insert into mUnit (CompId, UntCode, Unit) values ('COID1001','UNT70001','STRIP')",
                    "Insert into mProduct (CompId, PrdCode, Product, PackSize, CompMkt, UntCode, QtyBox, MRP, SaleRate, PurcRate, TaxCode, TaxOn, TaxMrpType, ExcCode, ExciseOn, ExciseMrpType) values ('COID1001','PRD70001','ASPIRIN','10 TAB','CMK70001','UNT70001',1,30,25,20,'TAX10001','Trade','Exclusive','EXC10001','Trade','Exclusive')",
                    "Insert into mProduct (CompId, PrdCode, Product, PackSize, CompMkt, UntCode, QtyBox, MRP, SaleRate, PurcRate, TaxCode, TaxOn, TaxMrpType, ExcCode, ExciseOn, ExciseMrpType) values ('COID1001','PRD70002','BANDAGE','1 ROLL','CMK70001','UNT70001',1,50,45,40,'TAX10001','Trade','Exclusive','EXC10001','Trade','Exclusive')",
                    "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax, TaxPerSgst, TaxPerCgst, TaxPerIgst, CgstAmtCode, CgstTaxCode, Form) values ('COID1001','TAX10001','Purchase','GST 12%',12,'LDG70002','LDG70003',6,6,12,'LDG70002','LDG70004','C FORM')",
                    "Insert into mStore (StorCode, DcStore, Store) values ('STR70001','','MAIN')",
                    "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001','SER70001','Purchase','PI/','',4,1,'PI/0001','FNY10001')",
                    "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001','SER70002','Purchase Order','PO/','',4,1,'PO/0001','FNY10001')" })
                    GeneralClass.SelectionQuery(s);
                // Records the database that has now been seeded, which arms the check above for
                // later calls.
                purchaseData = Database.Made;
            }
            // Runs on every call, whether or not seeding happened.
            SettingClass.CtrlSetting();
        }

        /// <summary>One line keyed in as a user does: product picked from the list, then batch to rate.</summary>
        internal static void Line(frmPurchase f, string product, string batch, string exp, string qty, string free, string mrp, string rate)
        {
            // The whole sequence of keystrokes is answered as one block. The assertion at the end
            // then expects no message at all from keying in the line.
            Dialogs.Answer(() =>
            {
                ((ComboBox)C(f, "cbCompany")).SelectedIndex = 0;
                C(f, "txtProduct").Text = product;
                // Enter and then Leave on the product box run the form's own lookup, which fills
                // the product's details before the batch and rate boxes are set.
                Invoke(f, "txtProduct_KeyDown", null, new KeyEventArgs(Keys.Return));
                Invoke(f, "txtProduct_Leave", null, EventArgs.Empty);
                Set(f, "cbBatch", batch); Set(f, "txtExp", exp); Set(f, "txtQty", qty); Set(f, "txtFree", free);
                Set(f, "txtMRP", mrp); Set(f, "txtRate", rate);
                ((ComboBox)C(f, "cbProductTax")).SelectedItem = "GST 12%";
                // Enter in the rate box, followed by PageDown (Keys.Next) on the details tab,
                // commits the line to the bill.
                Invoke(f, "txtRate_KeyDown", null, new KeyEventArgs(Keys.Return));
                Invoke(f, "tabConProdDetails_KeyDown", null, new KeyEventArgs(Keys.Next));
            });
            // The failure text joins every message shown with a bar, so a failing run shows what
            // the form reported.
            Assert.True(Dialogs.Shown.Count == 0, string.Join("|", Dialogs.Shown));
        }

        /// <summary>
        /// Saves a two-line bill for KRISHNA PHARMA under the given supplier invoice number and
        /// returns the inward number the screen assigned to it.
        /// </summary>
        static string SaveBill(string invoiceNo)
        {
            var f = OpenPurchase();
            Set(f, "txtParty", "KRISHNA PHARMA"); Set(f, "txtInvoiceNo", invoiceNo);
            Line(f, "ASPIRIN", "AS01", "12/2028", "10", "2", "30", "20");
            Line(f, "BANDAGE", "BD01", "06/2029", "5", "0", "50", "40");
            // The inward number is read before SAVE, because a successful save clears the screen,
            // as the check on txtParty below confirms.
            string inward = C(f, "txtInwardNo").Text;
            Call(f, "SAVE");
            // Only the last message shown is checked, and it must contain Saved.
            Assert.True(Dialogs.Shown.Last().Contains("Saved"), string.Join("|", Dialogs.Shown));
            Assert.Equal("", C(f, "txtParty").Text);   // and the screen is cleared for the next bill
            f.Close();
            return inward;
        }

        [Fact]
        public void PurchaseBillIsSavedAndRaisesStock()
        {
            string inward = SaveBill("KP-101");
            // Both keyed lines must be stored as detail rows of this bill.
            Assert.Equal("2", One("Select count(*) from tPurchaseDetail Where PurInwardNo='" + inward + "'"));
            // ASPIRIN was entered with quantity 10 and free 2, so its ledger quantity for the bill
            // sums to 12, shown with three decimals.
            Assert.Equal("12.000", One("Select sum(PrdlPurQty) from tProductLedger Where PrdlTranNo='" + inward + "' and PrdlPrdCode='PRD70001'"));
        }

        /// <summary>
        /// Sets the bill-date range, runs SHOW, and reports whether any cell of dgvDetail holds the
        /// given inward number.
        /// </summary>
        static bool ReportRows(Form f, string from, string to, string inward)
        {
            ((DateTimePicker)C(f, "dtpBillsFrom")).Value = DateTime.Parse(from);
            ((DateTimePicker)C(f, "dtpBillsTo")).Value = DateTime.Parse(to);
            // SHOW is called directly, not through a button.
            Call(f, "SHOW");
            return ((DataGridView)C(f, "dgvDetail")).Rows.Cast<DataGridViewRow>().Any(r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == inward));
        }

        [Fact]
        public void DateWisePurchaseShowsTheRangesBills()
        {
            // The first bill is the one the range checks below look for.
            string inward = SaveBill("KP-301");
            // and a bill worth lakhs, whose paise the total keeps
            var b = OpenPurchase();
            Set(b, "txtParty", "KRISHNA PHARMA"); Set(b, "txtInvoiceNo", "KP-302");
            // 98765 units at 20.37 come to 2,011,843.05 before tax. The total check below must
            // keep those paise.
            Line(b, "ASPIRIN", "AS02", "12/2028", "98765", "0", "30", "20.37");
            Call(b, "SAVE");
            Assert.True(Dialogs.Shown.Last().Contains("Saved"), string.Join("|", Dialogs.Shown));
            b.Close();
            var f = Open<frmDateWisePurchase>();
            Assert.True(ReportRows(f, "2026-04-01", "2027-03-31", inward), string.Join("|", Dialogs.Shown));
            // The expected value is the sum of PurGrandTotal over every bill in tPurchase. It
            // equals the report total only while every saved bill falls within the financial year
            // shown.
            Assert.Equal(Convert.ToDecimal(One("Select sum(PurGrandTotal) from tPurchase")), Convert.ToDecimal(C(f, "txtTotal").Text));
            // The first two days of the financial year must not include the bill saved above.
            Assert.False(ReportRows(f, "2026-04-01", "2026-04-02", inward));
            f.Close();
        }

        [Fact]
        public void PartyWisePurchaseShowsThePartysBills()
        {
            string inward = SaveBill("KP-401");
            var f = Open<frmPartyWisePurchase>();
            // The party is chosen by typing its name into cbParty before the same date-range
            // checks as the date-wise report.
            Set(f, "cbParty", "KRISHNA PHARMA");
            Assert.True(ReportRows(f, "2026-04-01", "2027-03-31", inward), string.Join("|", Dialogs.Shown));
            Assert.False(ReportRows(f, "2026-04-01", "2026-04-02", inward));
            f.Close();
        }

        [Fact]
        public void PurchaseWithoutSupplierGivesTheCodesMessage()
        {
            var f = OpenPurchase();
            Line(f, "ASPIRIN", "AS09", "12/2028", "1", "0", "30", "20");
            // No supplier was entered, and SAVE must name that with the message checked below.
            Call(f, "SAVE");
            Assert.Contains("ERROR You Have Not Selected Any Party", Dialogs.Shown);
            f.Close();
        }

        /// <summary>The screen's list (Ctrl+L) with the bill opened from it as a double click does.</summary>
        static frmPurchase OpenListed(string inward)
        {
            var f = OpenPurchase();
            // LIST fills dgvList, whose first column holds the inward numbers.
            Call(f, "LIST");
            var g = (DataGridView)C(f, "dgvList");
            // Single throws unless exactly one listed row has this inward number.
            int row = g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == inward).Index;
            // A double-click on column 0 of that row loads the bill into the screen. Opening it
            // must raise no message.
            Call(f, "dgvList_CellDoubleClick", null, new DataGridViewCellEventArgs(0, row));
            Assert.True(Dialogs.Shown.Count == 0, string.Join("|", Dialogs.Shown));
            return f;
        }

        [Fact]
        public void PurchaseBillIsListedAndOpened()
        {
            string inward = SaveBill("KP-501");
            var f = OpenListed(inward);
            Assert.Equal("KRISHNA PHARMA", C(f, "txtParty").Text);
            Assert.Equal("KP-501", C(f, "txtInvoiceNo").Text);
            // The grid's trailing placeholder row is left out, so exactly the two saved lines must
            // remain.
            Assert.Equal(2, ((DataGridView)C(f, "dgv1")).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            // Once a bill is opened, the list is hidden.
            Assert.False(C(f, "dgvList").Visible);
            f.Close();
        }

        [Fact]
        public void PurchaseBillIsModified()
        {
            string inward = SaveBill("KP-601");
            var f = OpenListed(inward);
            Set(f, "txtInvoiceNo", "KP-601A");
            Call(f, "MODIFY");
            // The last message must be exactly Updated.
            Assert.True(Dialogs.Shown.Last() == "Updated", string.Join("|", Dialogs.Shown));
            Assert.Equal("KP-601A", One("Select PurInvoiceNo from tPurchase Where PurInwardNo='" + inward + "'"));
            // After the modify the quantity is still 12, not 24. The bill's stock lines are
            // therefore replaced rather than added a second time.
            Assert.Equal("12.000", One("Select sum(PrdlPurQty) from tProductLedger Where PrdlTranNo='" + inward + "' and PrdlPrdCode='PRD70001'"));
            f.Close();
        }

        [Fact]
        public void PurchaseLineOpenedByDoubleClickIsEnteredAgainAndTheBillModified()
        {
            string inward = SaveBill("KP-651");
            var f = OpenListed(inward);
            var g = (DataGridView)C(f, "dgv1");
            // The current cell is set on the first line before the double-click handler runs, with
            // dgv1 passed as the sender.
            g.CurrentCell = g.Rows[0].Cells[2];
            Call(f, "dgv11_CellDoubleClick", g, new DataGridViewCellEventArgs(2, 0));
            // The reopened line gets quantity 20 and a new batch, AS02.
            Set(f, "txtQty", "20"); Set(f, "cbBatch", "AS02");
            // Committing the line again uses the same two keys as Line, answered as one block.
            Dialogs.Answer(() => { Invoke(f, "txtRate_KeyDown", null, new KeyEventArgs(Keys.Return)); Invoke(f, "tabConProdDetails_KeyDown", null, new KeyEventArgs(Keys.Next)); });
            // the line's new batch is registered for its own product
            Assert.Equal("1", One("Select count(*) from tBatchRegister Where BatchNo='AS02' and PrdCode='PRD70001'"));
            // The batch must already be registered for PRD70001 before this MODIFY runs, as the
            // assertion above checks.
            Call(f, "MODIFY");
            Assert.True(Dialogs.Shown.Last() == "Updated", string.Join("|", Dialogs.Shown));
            // The new quantity 20 plus the 2 free kept from the line gives 22 in the stock ledger.
            Assert.Equal("22.000", One("Select sum(PrdlPurQty) from tProductLedger Where PrdlTranNo='" + inward + "' and PrdlPrdCode='PRD70001'"));
            f.Close();
        }

        [Fact]
        public void PurchaseBillIsDeleted()
        {
            string inward = SaveBill("KP-701");
            var f = OpenListed(inward);
            // DELETE acts on the bill opened from the list. Both its header and its stock ledger
            // lines must be gone afterwards.
            Call(f, "DELETE");
            Assert.True(Dialogs.Shown.Last().Contains("Deleted"), string.Join("|", Dialogs.Shown));
            Assert.Equal("0", One("Select count(*) from tPurchase Where PurInwardNo='" + inward + "'"));
            Assert.Equal("0", One("Select count(*) from tProductLedger Where PrdlTranNo='" + inward + "'"));
            f.Close();
        }

        [Fact]
        public void PurchaseBillIsPrinted()
        {
            string inward = SaveBill("KP-801");
            var f = OpenPurchase();
            Call(f, "LIST");
            var g = (DataGridView)C(f, "dgvList");
            // The bill is chosen by making a cell of its row current. PRINT works on that row, and
            // the bill is not opened.
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == inward).Cells[0];
            Call(f, "PRINT");
            // The most recently opened RptVouchers form is taken as the one PRINT just showed.
            var rep = Application.OpenForms.OfType<RptVouchers>().Last();
            // Reads the DataTable bound to the grid named rows inside the viewer control.
            var rows = (DataTable)((DataGridView)rep.Controls.Find("crystalReportViewer1", true).Single().Controls["rows"]).DataSource;
            Assert.NotEmpty(rows.Rows);
            // Every printed row must belong to this bill and no other.
            Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal(inward, r["PurInwardNo"].ToString()));
            rep.Close();
            f.Close();
        }
    
        static frmPurOrder OpenOrder()
        {
            // Same seeding and session setup as the purchase screen. No header is set here.
            PurchaseData();
            var f = new frmPurOrder();
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>
        /// One order line keyed in as a user does: the product as its list's row sets it (name and
        /// code), which brings its purchase rate and tax, then the quantity, and the last detail
        /// box's Enter adds it.
        /// </summary>
        static void OrderLine(frmPurOrder f, string product, string code, string qty)
        {
            Dialogs.Answer(() =>
            {
                // Sets the private fields PrdName and CodePrd to the values a click on a row of
                // the product list would give them. The Enter and Leave below then look the
                // product up from these fields.
                typeof(frmPurOrder).GetField("PrdName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, product);
                typeof(frmPurOrder).GetField("CodePrd", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, code);
                Invoke(f, "txtProduct_KeyDown", null, new KeyEventArgs(Keys.Return));
                Invoke(f, "txtProduct_Leave", null, EventArgs.Empty);
                Set(f, "txtQty", qty);
                // Enter in the last detail box adds the line to the order grid.
                Invoke(f, "txtProdRemark2_KeyDown", null, new KeyEventArgs(Keys.Return));
            });
            Assert.True(Dialogs.Shown.Count == 0, string.Join("|", Dialogs.Shown));
        }

        static string SaveOrder()
        {
            var f = OpenOrder();
            // The order number the screen shows is read before saving, because it is the key
            // checked afterwards.
            string no = C(f, "txtOrderNo").Text;
            Set(f, "txtParty", "KRISHNA PHARMA");
            // Leave on the party box is called so the typed name is resolved, as it would be when
            // the user tabs away.
            Invoke(f, "txtParty_Leave", null, EventArgs.Empty);
            OrderLine(f, "ASPIRIN", "PRD70001", "10");
            OrderLine(f, "BANDAGE", "PRD70002", "5");
            // This setting is set to the string False before SAVE.
            GeneralClass.AskPrintDetailReqrd = "False";
            Call(f, "SAVE");
            // Any of the messages shown may carry the saved text.
            Assert.True(Dialogs.Shown.Any(m => m.Contains("Purchase Order Saved")), string.Join("|", Dialogs.Shown));
            f.Close();
            return no;
        }

        [Fact]
        public void PurchaseOrderIsSaved()
        {
            string no = SaveOrder();
            // The supplier typed by name must be stored as its ledger code LDG70001.
            Assert.Equal("LDG70001", One("Select PoLdgCode from tPurOrder Where PoOrderNo='" + no + "'"));
            Assert.Equal("2", One("Select count(*) from tPurOrderDetail Where PoOrderNo='" + no + "'"));
            Assert.Equal("10.000", One("Select PoPQty from tPurOrderDetail Where PoOrderNo='" + no + "' and PoPrdCode='PRD70001'"));
            // The grand total is 10 × 20 for ASPIRIN plus 5 × 40 for BANDAGE, which is 400, plus
            // 12% tax of 48, giving 448.
            Assert.Equal("448", One("Select PoGrandTotal from tPurOrder Where PoOrderNo='" + no + "'"));
            // The 48 of tax is stored in the order's tax table with two decimals.
            Assert.Equal("48.00", One("Select PoTaxTax from tTaxPo Where PoOrderNo='" + no + "'"));
        }

        [Fact]
        public void PurchaseOrderIsListedAndPrinted()
        {
            string no = SaveOrder();
            var f = OpenOrder();
            Call(f, "LIST");
            var g = (DataGridView)C(f, "dgvList");
            // LIST must show dgvList.
            Assert.True(g.Visible);
            var row = g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == no);
            // The list's fourth column holds the party name.
            Assert.Equal("KRISHNA PHARMA", row.Cells[3].Value.ToString());
            g.CurrentCell = row.Cells[0];
            Call(f, "PRINT");
            var rep = Application.OpenForms.OfType<RptPurOrder>().Last();
            var rows = (DataTable)((DataGridView)rep.Controls.Find("crystalReportViewer1", true).Single().Controls["rows"]).DataSource;
            // The order has two lines, so the printed table must have exactly two rows, both for
            // this order.
            Assert.Equal(2, rows.Rows.Count);
            Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal(no, r["PoOrderNo"].ToString()));
            rep.Close();
            f.Close();
        }

        [Fact]
        public void PurchaseOrderIsOpenedFromTheListWithItsLinesTaxAndExcise()
        {
            string no = SaveOrder();
            var f = OpenOrder();
            Call(f, "LIST");
            var g = (DataGridView)C(f, "dgvList");
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == no).Cells[0];
            // Double-clicking the order's row loads it back into the screen.
            Call(f, "dgvList_CellDoubleClick", null, new DataGridViewCellEventArgs(0, g.CurrentCell.RowIndex));
            Assert.True(Dialogs.Shown.Count == 0, string.Join("|", Dialogs.Shown));
            var lines = ((DataGridView)C(f, "dgv1")).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
            Assert.Equal(2, lines.Count);
            // Cell 10 of each line must hold the tax name and cell 12 the excise, NIL, as reopened
            // from the saved order.
            Assert.All(lines, r => { Assert.Equal("GST 12%", r.Cells[10].Value); Assert.Equal("NIL", r.Cells[12].Value); });
            f.Close();
        }

        [Fact]
        public void PurchaseOrderTakesANewProductWithTheExciseItStartsAt()
        {
            // saved in the product master with its tax and rate, its excise box left as it starts
            PurchaseData();
            // A product saved through the master with a tax and a purchase rate but no excise
            // chosen, so its excise box stays as it starts.
            var m = Open<frmProductMaster>();
            TypeProduct(m, "GAUZE"); Set(m, "txtPackSize", "1 PKT"); Set(m, "cbTax", "GST 12%"); Set(m, "txtPurRate", "18");
            Call(m, "SAVE");
            m.Close();
            var f = OpenOrder();
            OrderLine(f, "GAUZE", One("Select PrdCode from mProduct Where Product='GAUZE'"), "2");
            // Cell 8 of the first order line must carry the master's purchase rate 18 as 18.00.
            Assert.Equal("18.00", ((DataGridView)C(f, "dgv1")).Rows[0].Cells[8].Value.ToString());
            f.Close();
        }

        /// <summary>Under product-wise tax a product of no tax nor excise, picked after one that has them, brings its unit and rate, its tax left to pick.</summary>
        [Fact]
        public void PurchaseOrderUnderProductWiseTaxTakesAProductOfNoTax()
        {
            PurchaseData();
            // COTTON has a unit and a purchase rate of 12 but no tax or excise columns set.
            GeneralClass.SelectionQuery("Insert into mProduct (CompId, PrdCode, Product, PackSize, CompMkt, UntCode, QtyBox, MRP, PurcRate) values ('COID1001','PRD70009','COTTON','1 PKT','CMK70001','UNT70001',1,15,12)");
            // The product-wise tax mode is switched on only for this test. The finally clause
            // below turns it off and removes COTTON, so later tests see neither.
            GeneralClass.CompTaxType = "PROD";
            try
            {
                var f = OpenOrder();
                foreach (var p in new[] { "ASPIRIN|PRD70001", "COTTON|PRD70009" })
                {
                    // Each product's code is set in CodePrd before fillProductDetails runs for
                    // that product.
                    typeof(frmPurOrder).GetField("CodePrd", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, p.Split('|')[1]);
                    // ASPIRIN is filled first and COTTON after it, so the check below shows
                    // whether ASPIRIN's tax is carried over to COTTON.
                    Call(f, "fillProductDetails", p.Split('|')[1]);
                }
                // The expected text is unit STRIP and rate 12.00, with both tax boxes empty.
                Assert.Equal("STRIP|12.00||", C(f, "txtUnit").Text + "|" + C(f, "txtRate").Text + "|" + C(f, "txtProductTax").Text + "|" + C(f, "cbProductTax").Text);
                f.Close();
            }
            finally
            {
                GeneralClass.CompTaxType = "";
                GeneralClass.SelectionQuery("Delete from mProduct Where PrdCode='PRD70009'");
            }
        }

        [Fact]
        public void PurchaseOrderWithoutSupplierGivesTheCodesMessage()
        {
            var f = OpenOrder();
            string no = C(f, "txtOrderNo").Text;
            OrderLine(f, "ASPIRIN", "PRD70001", "1");
            Call(f, "SAVE");
            // Without a party, SAVE must show this message and store no order under the number the
            // screen showed.
            Assert.Contains("Select Party Properly", Dialogs.Shown);
            Assert.Equal("0", One("Select count(*) from tPurOrder Where PoOrderNo='" + no + "'"));
            f.Close();
        }

        /// <summary>The forms register for a range: issuable forms (purchases), all parties, as Enter in the party box loads it.</summary>
        static DataGridView FormRegister(frmFormRegisters f, string from, string to)
        {
            ((DateTimePicker)C(f, "dtpBillsFrom")).Value = DateTime.Parse(from);
            ((DateTimePicker)C(f, "dtpBillsTo")).Value = DateTime.Parse(to);
            // Leaving the to-date box is called as the user's tab away from it would.
            Call(f, "dtpBillsTo_Leave", null, EventArgs.Empty);
            ((ComboBox)C(f, "cbParty")).SelectedIndex = 0;
            // Enter is passed as the character '\r' to the party box's KeyPress handler. This is
            // what loads the register.
            Call(f, "cbParty_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.True(Dialogs.Shown.Count == 0, string.Join("|", Dialogs.Shown));
            return (DataGridView)C(f, "dgvDetail");
        }

        [Fact]
        public void FormRegisterShowsTheRangesPurchasesAndPrints()
        {
            string inward = SaveBill("KP-901");
            // C FORM 0042 already issued to the supplier against it
            GeneralClass.InsUpDeleCall("Insert into tFormsIssue (CompId, FnYrCode, FormName, EntryDate, FormNo, IssueDate, InvoiceNos, ValueOn, Available, LdgCode) Select 'COID1001', 'FNY10001', 'C FORM', '2026-07-01', '0042', '2026-07-10', 'KP-901, ', 'Taxable', 0, PurLdgCode from tPurchase Where PurInwardNo='" + inward + "'");
            // the register reads its grid's dates day first, as the regional setting it is made for does
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The thread culture is switched to en-IN only around the register checks. The finally
            // clause restores the previous culture for the tests that follow.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            try { FormRegisterShows(inward); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        static void FormRegisterShows(string inward)
        {
            var f = Open<frmFormRegisters>();
            // Choosing the first type is answered as one block, and it must fill cbForms with C
            // FORM.
            Dialogs.Answer(() => ((ComboBox)C(f, "cbType")).SelectedIndex = 0);
            Assert.Equal("C FORM", C(f, "cbForms").Text);
            var g = FormRegister(f, "2026-04-01", "2027-03-31");
            // Cell 3 holds the supplier invoice number, and exactly one row may carry KP-901.
            var row = g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[3].Value) == "KP-901");
            Assert.Equal("KRISHNA PHARMA", row.Cells[1].Value);
            // Cell 5 must equal the bill's taxable amount plus tax, rounded to whole rupees by the
            // query.
            Assert.Equal(Convert.ToDecimal(One("Select round(PurTaxAmount+PurTaxTax,0) from tTaxPur Where PurTaxInwardNo='" + inward + "'")), Convert.ToDecimal(row.Cells[5].Value));
            // Cell 6 carries the form number issued against the bill.
            Assert.Equal("0042", row.Cells[6].Value);
            // The grid must have as many rows as rFormRegister, the table behind the printed
            // register.
            Assert.Equal(g.Rows.Count.ToString(), One("Select count(*) from rFormRegister"));
            Call(f, "PRINT");
            var rep = Application.OpenForms.OfType<RptVouchers>().Last();
            var rows = (DataTable)((DataGridView)rep.Controls.Find("crystalReportViewer1", true).Single().Controls["rows"]).DataSource;
            // The printed rows must include the bill's invoice number.
            Assert.Contains(rows.Rows.Cast<DataRow>(), r => r["InvoiceNo"].ToString() == "KP-901");
            rep.Close();
            // The first two days of the year must give an empty register.
            Assert.Equal(0, FormRegister(f, "2026-04-01", "2026-04-02").Rows.Count);
            f.Close();
        }

        [Fact]
        public void PurchaseRegisterShowsTheMonthsPurchasesAndPrints()
        {
            SaveBill("KP-951");
            // The bill's inward date is read back so the test can work out which month it falls
            // in.
            DateTime day = Convert.ToDateTime(One("Select PurInwardDate from tPurchase Where PurInvoiceNo='KP-951'"));
            var f = Open<frmPurchaseRegister>();
            Call(f, "SHOW");
            var g = (DataGridView)C(f, "dgvDetail");
            // Twelve rows, one for each month of the financial year.
            Assert.Equal(12, g.Rows.Count);
            // what the purchase accounts were debited with in the bill's month (the bills of this class), and nothing in the others
            decimal debit = Convert.ToDecimal(One("Select sum(PLDebit) from tPartyLedger Where PLLdgCode='LDG70002' and month(PLTranDate)=" + day.Month));
            // Turns a calendar month into its row in a year starting in April. For example, July
            // gives (7 − 4 + 12) % 12 = 3, and January gives (1 − 4 + 12) % 12 = 9.
            int month = (day.Month - GeneralClass.FinYrSt.Month + 12) % 12;
            // That row's debit must match what the purchase ledger LDG70002 was debited in the
            // bill's month, and every other row must show 0.
            Assert.Equal(debit, Convert.ToDecimal(g.Rows[month].Cells["Debit"].Value));
            Assert.All(g.Rows.Cast<DataGridViewRow>().Where(r => r.Index != month), r => Assert.Equal(0m, Convert.ToDecimal(r.Cells["Debit"].Value)));
            Assert.Equal(debit, Convert.ToDecimal(C(f, "txtTotalDr").Text));
            Call(f, "PRINT");
            // Printing must fill rSaleReg with one row per month and open an RptMasters form.
            Assert.Equal("12", One("Select count(*) from rSaleReg"));
            Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is RptMasters);
            f.Close();
        }
}

    /// <summary>
    /// Transactions › Replacement › Receive From Customer and Issue To Dealer: the purchase screen
    /// under the replacement headers, over the company's nil purchase tax beside its 12% one and
    /// the replacement series.
    /// </summary>
    public class ReplacementTests
    {
        /// <summary>
        /// Like purchaseData, but for the replacement rows. It is kept separately, so each set is
        /// seeded once per Database.Made value.
        /// </summary>
        static int made;

        static frmPurchase Open(string header)
        {
            // The database is readied here because the inserts below run before OpenPurchase gets
            // the chance to do it.
            Database.Ready();
            if (made != Database.Made)
            {
                // Adds the nil purchase tax TAX19901 and two 4-digit series, RC/ for receipts from
                // customers and RI/ for issues to dealers.
                foreach (var s in new[] {
                    "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer) values ('COID1001','TAX19901','Purchase','GST 0%',0)",
                    "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001','SER19901','RepCust(Receive)','RC/','',4,1,'RC/0001','FNY10001')",
                    "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001','SER19902','Replacement (Issue)','RI/','',4,1,'RI/0001','FNY10001')" })
                    GeneralClass.SelectionQuery(s);
                made = Database.Made;
            }
            // OpenPurchase also runs PurchaseData, so the supplier, products and 12% tax are
            // seeded as well.
            return OpenPurchase(header);
        }

        /// <summary>A customer's two items received and saved; the screen is left on the next entry.</summary>
        static string Receive(frmPurchase f, string invoiceNo)
        {
            // The number is read before saving, since after SAVE the screen moves on to the next
            // entry.
            string no = C(f, "txtInwardNo").Text;
            Set(f, "txtParty", "KRISHNA PHARMA"); Set(f, "txtInvoiceNo", invoiceNo);
            // The batch names include the invoice number, so each test's receipt has batches of
            // its own.
            Line(f, "ASPIRIN", "AS" + invoiceNo, "12/2028", "1", "0", "30", "20");
            Line(f, "BANDAGE", "BD" + invoiceNo, "06/2029", "1", "0", "50", "40");
            // the lines' dates of sale are read day first, as under the regional setting the program runs in
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            // SAVE runs under en-IN only, and the previous culture is restored even if it throws.
            try { Call(f, "SAVE"); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            // Any message shown may carry the saved text.
            Assert.True(Dialogs.Shown.Any(m => m.Contains("Customer Saved")), string.Join("|", Dialogs.Shown));
            return no;
        }

        [Fact]
        public void ReplacementReceivedFromCustomerIsSavedUnderTheNilTaxAndNumberedInItsSeries()
        {
            var f = Open("REPLACEMENT(RECEIVE FROM CUSTOMER)");
            string no = Receive(f, "W-11");
            // each line under the company's basic tax, its nil purchase tax
            Assert.Equal("2", One("Select count(*) from tReplReceiveDetail Where RprInwardNo='" + no + "' and RprTaxCode='TAX19901'"));
            // numbered in the replacement series, the next one taking the next number
            Assert.StartsWith("RC/", no);
            // Substring(3) drops RC/ to give the number just used. The screen must now show what
            // GeneralClass.makeSeries builds for the next number, with the same prefix, empty
            // suffix and 4 digits.
            Assert.Equal(GeneralClass.makeSeries("RC/", "", "4", Convert.ToInt32(no.Substring(3)) + 1), C(f, "txtInwardNo").Text);
            f.Close();
        }

        [Fact]
        public void ReplacementIsListedPickedAndIssuedToTheDealer()
        {
            var f = Open("REPLACEMENT(RECEIVE FROM CUSTOMER)");
            string no = Receive(f, "W-21");
            Call(f, "LIST");
            // The receipt's number must appear in column 0 of its screen's list.
            Assert.Contains(((DataGridView)C(f, "dgvList")).Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value.ToString() == no);
            f.Close();
            f = Open("REPLACEMENT(ISSUE TO DEALER)");
            // Under the issue header, cbPurcType must read Dealer.
            Assert.Equal("Dealer", C(f, "cbPurcType").Text);
            string issue = C(f, "txtInwardNo").Text;
            Set(f, "txtParty", "KRISHNA PHARMA");
            // Checking the against-order box fills dgvOrderDetails with receipt lines to pick
            // from. It runs as one answered block.
            Dialogs.Answer(() => ((CheckBox)C(f, "chbAgOrder")).Checked = true);
            // Column 1 holds the receipt number. Both lines of that receipt must be offered.
            var pick = ((DataGridView)C(f, "dgvOrderDetails")).Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[1].Value) == no).ToList();
            Assert.Equal(2, pick.Count);
            // Only the second line is ticked, through column 0, before OK and SAVE.
            pick[1].Cells[0].Value = true;
            Call(f, "btnOk_Click", null, EventArgs.Empty);
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Any(m => m.Contains("Dealer Saved")), string.Join("|", Dialogs.Shown));
            // Only the ticked line, matched by its batch in column 5, must be flagged as sent to
            // the dealer.
            Assert.Equal("1", One("Select count(*) from tReplReceiveDetail Where RprInwardNo='" + no + "' and RprSentToDealer=1 and RprBatch='" + pick[1].Cells[5].Value + "'"));
            Call(f, "LIST");
            // The issue's own number must appear in the list under this header.
            Assert.Contains(((DataGridView)C(f, "dgvList")).Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value.ToString() == issue);
            f.Close();
        }

        [Fact]
        public void ReplacementIssueToTheDealerDeletedGivesItsReceiptLinesBackToPick()
        {
            var f = Open("REPLACEMENT(RECEIVE FROM CUSTOMER)");
            string no = Receive(f, "W-31");
            f.Close();
            f = Open("REPLACEMENT(ISSUE TO DEALER)");
            string issue = C(f, "txtInwardNo").Text;
            Set(f, "txtParty", "KRISHNA PHARMA");
            Dialogs.Answer(() => ((CheckBox)C(f, "chbAgOrder")).Checked = true);
            // Every offered line of this receipt is ticked, so both are issued.
            foreach (DataGridViewRow r in ((DataGridView)C(f, "dgvOrderDetails")).Rows)
                if (Convert.ToString(r.Cells[1].Value) == no) r.Cells[0].Value = true;
            Call(f, "btnOk_Click", null, EventArgs.Empty);
            Call(f, "SAVE");
            // Both lines must be flagged as sent before the issue is deleted.
            Assert.Equal("2", One("Select count(*) from tReplReceiveDetail Where RprInwardNo='" + no + "' and RprSentToDealer=1"));
            Call(f, "LIST");
            var g = (DataGridView)C(f, "dgvList");
            // The issue is found in the list by its number and opened with a double-click, so
            // DELETE acts on it.
            Call(f, "dgvList_CellDoubleClick", null, new DataGridViewCellEventArgs(0, g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == issue).Index));
            Call(f, "DELETE");
            Assert.True(Dialogs.Shown.Last().Contains("Deleted"), string.Join("|", Dialogs.Shown));
            // After the delete, no line of the receipt may still be flagged as sent. Both are
            // therefore free to be picked again.
            Assert.Equal("0", One("Select count(*) from tReplReceiveDetail Where RprInwardNo='" + no + "' and RprSentToDealer=1"));
            f.Close();
        }
    }
}
