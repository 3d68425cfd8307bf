/*
 * Drives the counter, restaurant and hotel sale screens through their own private handlers and
 * methods, then checks with SQL the rows those screens write. Data seeds the masters once per
 * process and resets the GeneralClass session values on every call. Open runs Data, then a test's
 * settings, and only then constructs and shows the screen, so whatever the screen reads from
 * GeneralClass already holds the test's values. C finds controls, SetField writes private fields
 * such as CodePrd, Call invokes private methods by name, and One reads a single value back.
 * Helpers such as Item, NewItem, HotelLine and SaveTeaCup replay a user's picks in the order the
 * screens expect, and the tests read the screens' messages from Dialogs.Shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The counter (retail) and restaurant sale screens driven through their own code under Xvfb:
    /// entry fields filled as the keys would, then the screens' own row-add and ICommon methods.
    /// </summary>
    public class CounterSaleTests
    {
        /// <summary>
        /// Static flag that lets Data insert the master rows only on its first call in the process;
        /// the rows then stay in the database for every later test, which is why several tests
        /// guard their own inserts with a count.
        /// </summary>
        static bool made;

        /// <summary>
        /// Puts the session globals back to one retail company and year before each screen opens,
        /// because tests change CompTaxType, CompSubType and FnYrCode; only the first call goes on
        /// to insert the masters.
        /// </summary>
        static void Data()
        {
            // Runs first on every call, before any of the session values are set or any insert is
            // made.
            Database.Ready();
            // Every master row inserted below is keyed on COID1001, and FNY10001 is the year the
            // tests' stock and ledger rows use, so these values must match the seeded rows.
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            // BILL makes tax bill-wise; tests that need product-wise tax set PROD or a subtype in
            // their own settings, which run after this.
            GeneralClass.AskPrintDetailReqrd = "False"; GeneralClass.CompTaxType = "BILL"; GeneralClass.CompType = "RTL";
            GeneralClass.JointMastersReqrd = "False"; GeneralClass.SerialNosReqrd = "False"; GeneralClass.SaleBillAutoRound = "False";
            // The cash-sale ledger code is the LDGC0001 row inserted below, the party that cash
            // bills post to.
            GeneralClass.CashSaleLedgerCode = "LDGC0001"; GeneralClass.DataFreezUpto = new DateTime(2000, 1, 1);
            // Everything after this line runs once; the values above still reset on every call, so
            // a test that changed them does not leak its values into the next screen's defaults.
            if (made) return;
            made = true;
            // The sale invoice series for the seeded company and year, inserted before any screen
            // opens and reads its bill number.
            Sql("Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'SI', 'Sale Invoice', 'C-', '', 4, 1, 'C-0001', 'FNY10001')");
            // The single sales tax; its name VAT 5% is the text tests put into cbTax, and TaxPer 5
            // gives 2.25 on the usual 45 of goods.
            Sql("Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax) values ('COID1001', 'TAXC1', 'Sales', 'VAT 5%', 5, 'L002', 'L003')");
            Sql("Insert into mStore (StorCode, Store) values ('01', 'MAIN')");
            Sql("Insert into mLedger (CompID, LdgCode, Party, BalanceType) values ('COID1001', 'LDGC0001', 'Cash Sale', 'On Account')");
            Sql("Insert into mUnit (CompId, UntCode, Unit) values ('COID1001', 'UNTC1', 'PCS')");
            // Each entry is code|name|rate, and the rate is used as both SaleRate and MRP; Tea Cup
            // at 10 and Coffee Mug at 25 give the 45 most tests total, 2 x 10 + 1 x 25.
            foreach (var p in new[] { "PRC1|Tea Cup|10", "PRC2|Coffee Mug|25" })
            {
                var a = p.Split('|');
                // Every seeded product takes the sales tax TAXC1 and excise code EXC10001, both
                // exclusive on trade, the codes the saved lines are later checked for.
                Sql("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, QtyBox, QtyCase, SerialNo, SaleRate, MRP, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS) values ('COID1001', '" + a[0] + "', '" + a[1] + "', '1 PC', 'UNTC1', 1, 1, 'N', " + a[2] + ", " + a[2] + ", 'TAXC1', 'Trade', 'Exclusive', 'EXC10001', 'Trade', 'Exclusive')");
            }
        }

        /// <summary>
        /// Opens a screen of type T as a user would: data and globals first, then the test's
        /// settings, then construction and Show.
        /// </summary>
        static T Open<T>(Action settings = null) where T : Form, new()
        {
            Data();
            // A null settings action leaves the screen on Data's defaults alone, as the empty-item
            // test uses.
            settings?.Invoke();
            T f = null;
            // Construction and Show go through Dialogs.Answer, the wrapper Call also uses, and
            // DoEvents pumps pending window messages so the shown screen is settled before the
            // test reads its controls.
            Dialogs.Answer(() => { f = new T(); f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>
        /// Searches the whole control tree, nested panels and tabs included; Single throws when no
        /// control, or more than one, has the name, so a renamed control fails the test at once.
        /// </summary>
        static Control C(Form f, string name) => f.Controls.Find(name, true).Single();

        /// <summary>
        /// Finds the named instance method whatever its access and invokes it inside
        /// Dialogs.Answer; an overloaded name makes GetMethod throw, a missing one gives null and a
        /// NullReferenceException, and errors raised by the method arrive wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        /// <summary>
        /// Only non-public instance fields are searched, which reaches private state such as
        /// CodePrd and CodeParty that a pick from a list would set; a public or static field of
        /// that name would not be found.
        /// </summary>
        static void SetField(Form f, string name, object v) => f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, v);

        /// <summary>One item as picked and typed: product, batch, quantity and rate, then the row is added.</summary>
        static void Item(Form f, string code, string product, string qty, string rate)
        {
            // The typed name and the CodePrd field are both set, as a pick from the list fills
            // both; the helper never looks the code up from the name.
            C(f, "txtProduct").Text = product;
            SetField(f, "CodePrd", code);
            // A blank batch, so the counter line carries none.
            C(f, "txtBatchNo").Text = "";
            C(f, "txtQty").Text = qty;
            C(f, "txtRate").Text = rate;
            // The MRP takes the rate too, matching the seeded products whose SaleRate and MRP are
            // equal.
            C(f, "txtMRP").Text = rate;
            ((ComboBox)C(f, "cbTax")).Text = "VAT 5%";
            // Adds the line from the entry boxes; an empty product or a quantity of 0 makes the
            // screen answer with its check message instead, as the last test shows.
            Call(f, "ProductRowAddModify");
        }

        /// <summary>
        /// Inserts and updates in these tests go straight to the database through the program's own
        /// call, outside any screen.
        /// </summary>
        static void Sql(string sql) => GeneralClass.InsUpDeleCall(sql);

        /// <summary>
        /// Gives the first column of the first row as text, or null when the query returns no rows;
        /// a database NULL comes back as an empty string from Convert.ToString, and decimals come
        /// back as the database formats them, such as 47.00 or 2.000.
        /// </summary>
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).FirstOrDefault();

        /// <summary>One item as picked from the product list of frmSaleCounterNew: its details and rate, then quantity, then the row is added.</summary>
        static void NewItem(Form f, string code, string product, string qty)
        {
            // CodePrd is set before the fills, since fillSaleRate is given no product and the rate
            // tests likewise set only this field before calling it.
            SetField(f, "CodePrd", code);
            // Fills the product's own details from its code, as a pick from the list does, before
            // its rate is looked up.
            Call(f, "fillProductDetails", code);
            // Takes the rate the screen offers in place of a typed one: the product's sale rate,
            // or a date-wise rate covering the bill date, as the date-wise tests show.
            Call(f, "fillSaleRate");
            // The name goes into the box after the fills, then the typed quantity, and only then
            // is the row added.
            C(f, "txtProduct").Text = product;
            C(f, "txtQty").Text = qty;
            Call(f, "ProductRowAddModify");
        }

        /// <summary>The seeded company's settings as a login loads them, for a retail counter whose cash sales go to its cash ledger.</summary>
        static void Login()
        {
            // Points the stored control record at the cash ledger before it is loaded, so
            // CtrlSetting brings that code back with the rest.
            Sql("Update mCtrl set CashSaleLedgerCode='LDGC0001' Where CompId='COID1001' and FnYrCode='FNY10001'");
            // Loads the company's stored settings into GeneralClass; where a test needs a
            // particular tax type or subtype it sets it after this call, so its own value wins.
            SettingClass.CtrlSetting();
            // Set after the load, so the screens see a retail company whatever the stored record
            // holds.
            GeneralClass.CompType = "RTL";
        }

        /// <summary>
        /// One counter bill through its whole life: saved, found in the list, reopened, discounted
        /// and modified, printed, then deleted.
        /// </summary>
        [Fact]
        public void CounterSaleNew_TwoItems_IsSavedListedOpenedModifiedPrintedAndDeleted()
        {
            // The invoice number is read before any line is added, and every later query is keyed
            // on it.
            var f = Open<frmSaleCounterNew>(Login);
            string no = C(f, "txtInvoice").Text;
            // 2 x 10 plus 1 x 25 is 45 of goods; with 5% tax that is 47.25 before rounding.
            NewItem(f, "PRC1", "Tea Cup", "2");
            NewItem(f, "PRC2", "Coffee Mug", "1");
            // An empty message list means both lines were taken with no check failing.
            Assert.Empty(Dialogs.Shown);
            // Two lines plus the grid's blank new row.
            Assert.Equal(3, ((DataGridView)C(f, "dgv1")).Rows.Count);
            Call(f, "SAVE");
            Assert.Contains(Dialogs.Shown, m => m.Contains("SALE BILL SAVED"));
            // Both saved lines carry the seeded tax and excise codes, and STOR1001 as the store
            // the counter saves them under.
            Assert.Equal("2", One("Select count(*) from tSaleDetail Where SalInvoiceNo='" + no + "' and SalTaxCode='TAXC1' and SalExcCode='EXC10001' and SalStore='STOR1001'"));
            Assert.Equal("47.00", One("Select SalGrandTotal from tSale Where SalInvoiceNo='" + no + "'"));   // 45 + 5% tax, auto-rounded
            // The tax summary row holds the taxable 45.00 and 5% of it, 2.25.
            Assert.Equal("45.00|2.25", One("Select Concat(SalTaxAmount, '|', SalTaxTax) from tTaxSale Where SalTaxInvoiceNo='" + no + "' and SalTaxCode='TAXC1'"));

            // LIST fills dgvList; the saved bill's row is found by its number in column 0 rather
            // than by position, since bills saved by other tests are listed too.
            Call(f, "LIST");
            var list = (DataGridView)C(f, "dgvList");
            int r = list.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells[0].Value) == no).Index;
            list.CurrentCell = list.Rows[r].Cells[0];
            // The current cell is moved to the row before its double-click handler is called, as a
            // real double-click would leave it.
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, r));
            Assert.Equal(no, C(f, "txtInvoice").Text);
            // Reopened with the same two lines and the new row.
            Assert.Equal(3, ((DataGridView)C(f, "dgv1")).Rows.Count);

            // 10% off the 45 of goods gives the 4.50 checked after MODIFY.
            C(f, "txtDiscountPer").Text = "10";
            Call(f, "MODIFY");
            Assert.Contains(" BILL Updated", Dialogs.Shown);
            Assert.Equal("4.50", One("Select SalDiscAmt from tSale Where SalInvoiceNo='" + no + "'"));

            // Opened again by number, so PRINT works on the bill as saved.
            Call(f, "BillOpen", no);
            Call(f, "PRINT");
            Assert.Equal("2", One("Select SalPrintNo from tSale Where SalInvoiceNo='" + no + "'"));   // printed once after the save, once here
            // Printing leaves an RptSaleRetail form open.
            Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is RptSaleRetail);
            // A count of 0 shows no tSale row of the bill is left after DELETE.
            Call(f, "DELETE");
            Assert.Contains(" SALE BILL Deleted", Dialogs.Shown);
            Assert.Equal("0", One("Select count(*) from tSale Where SalInvoiceNo='" + no + "'"));
        }

        /// <summary>
        /// A line changed after the bill is reopened must carry its new totals into both the bill
        /// and its tax row when modified.
        /// </summary>
        [Fact]
        public void CounterSaleNew_LineChangedOnReopen_ModifySavesItsTotals()
        {
            var f = Open<frmSaleCounterNew>(Login);
            string no = C(f, "txtInvoice").Text;
            // 3 x 10 + 1 x 25 saves 55 of goods.
            NewItem(f, "PRC1", "Tea Cup", "3");
            NewItem(f, "PRC2", "Coffee Mug", "1");
            Call(f, "SAVE");
            f = Open<frmSaleCounterNew>(Login);   // reopened in a fresh screen
            Call(f, "BillOpen", no);
            // A null sender: the handler is given only the column 2, row 0 args.
            Call(f, "dgv1_CellDoubleClick", null, new DataGridViewCellEventArgs(2, 0));   // the first line back in the entry boxes
            // Tea raised from 3 to 4: 4 x 10 + 25 = 65, and 5% of 65 = 3.25.
            C(f, "txtQty").Text = "4";
            // With a line loaded for editing this changes that line rather than adding a third;
            // adding would have made 4 x 10 + 3 x 10 + 25 = 95, not the 65 checked.
            Call(f, "ProductRowAddModify");
            Assert.Empty(Dialogs.Shown);
            Call(f, "MODIFY");
            Assert.Contains(" BILL Updated", Dialogs.Shown);
            // The bill and its tax summary must agree on the new 65.00 and 3.25.
            Assert.Equal("65.00|3.25", One("Select Concat(SalTotalAmount, '|', SalTax) from tSale Where SalInvoiceNo='" + no + "'"));
            Assert.Equal("65.00|3.25", One("Select Concat(SalTaxAmount, '|', SalTaxTax) from tTaxSale Where SalTaxInvoiceNo='" + no + "'"));
        }

        /// <summary>
        /// A line whose tax the screen never loaded cannot be taken back for editing, and adding
        /// afterwards must not overwrite either line.
        /// </summary>
        [Fact]
        public void CounterAndRestaurant_LineWhoseTaxTheScreenHasNotLoaded_IsNotEditedIntoAnotherLine()
        {
            // PROD makes the tax product-wise, so each line takes its product's own tax.
            Action prod = () => { Login(); GeneralClass.CompTaxType = "PROD"; };
            // Both screens are opened before the 12% tax exists, so neither has loaded it.
            var forms = new Form[] { Open<frmSaleCounterNew>(prod), Open<frmSaleCounterResta>(prod) };
            // Guarded on PRC9 so running again in the same database does not insert the tax and
            // product a second time.
            if (One("Select count(*) from mProduct Where PrdCode='PRC9'") == "0")
            {
                Sql("Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax) values ('COID1001', 'TAXC9', 'Sales', 'VAT 12%', 12, 'L002', 'L003')");   // made while the screens are open
                Sql("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, QtyBox, QtyCase, SerialNo, SaleRate, MRP, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS) values ('COID1001', 'PRC9', 'Water Jug', '1 PC', 'UNTC1', 1, 1, 'N', 50, 50, 'TAXC9', 'Trade', 'Exclusive', 'EXC10001', 'Trade', 'Exclusive')");
            }
            // The same steps on each screen, which share these control and method names.
            foreach (Form f in forms)
            {
                foreach (var p in new[] { "PRC1|Tea Cup|2|10", "PRC9|Water Jug|1|50" })
                {
                    var a = p.Split('|');
                    // Each product is picked by code and its details filled before Item types the
                    // quantity and rate and adds the line.
                    SetField(f, "CodePrd", a[0]);
                    Call(f, "fillProductDetails", a[0]);
                    Item(f, a[0], a[1], a[2], a[3]);
                }
                var g = (DataGridView)C(f, "dgv1");
                // The current cell is put on the Water Jug line, the one whose tax is missing from
                // the screen.
                g.CurrentCell = g.Rows[1].Cells[2];
                Call(f, "dgv1_CellDoubleClick", g, new DataGridViewCellEventArgs(2, 1));   // cannot be loaded: the screen says why
                Assert.NotEmpty(Dialogs.Shown);
                Call(f, "ProductRowAddModify");
                Assert.Equal("PRC1|PRC9", g.Rows[0].Cells[17].Value + "|" + g.Rows[1].Cells[17].Value);
                // Closed before the next screen of the loop is driven.
                f.Close();
            }
        }

        /// <summary>
        /// The product search opens with All in both the company and category lists, so typing
        /// finds a product whatever its company or category.
        /// </summary>
        [Fact]
        public void CounterSaleNew_ProductSearch_TakesAllCompaniesAndCategoriesFirst()
        {
            // Data first, so the masters exist before the extra rows are inserted.
            Data();
            // One marketing company, so the company list should hold All and that single name.
            Sql("Insert into mCompanyMkt (CompID, ComMktCode, CompanyMkt) values ('COID1001', 'CMKC1', 'ACME')");
            // Opening stock of 50 for the tea in the bill's store, giving it a ledger row.
            Sql("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlTranType, StoreCode, FnYrCode) values ('COID1001', 'PRC1', 'OPC1', '2026-04-01', 50, 0, 50, 'Opening', 'STOR1001', 'FNY10001')");
            var f = Open<frmSaleCounterNew>(Login);
            // All comes first, then the companies; the lists are compared item by item in order.
            Assert.Equal(new object[] { "All", "ACME" }, ((ComboBox)C(f, "cbCompany")).Items.Cast<object>());
            Assert.Equal("All|All", C(f, "cbCompany").Text + "|" + C(f, "cbCategory").Text);
            // Typing part of a name fills the product list; row 0, column 1 holds the first
            // match's name.
            C(f, "txtProduct").Text = "Tea";
            Assert.Equal("Tea Cup", ((DataGridView)C(f, "dgvProductDetails")).Rows[0].Cells[1].Value);
        }

        /// <summary>
        /// A product whose stock is below its minimum level warns when picked from the list.
        /// </summary>
        [Fact]
        public void CounterSaleNew_ProductUnderItsMinimumLevel_IsWarnedOfWhenPicked()
        {
            // The product and its stock are inserted inside the settings, so they exist before the
            // screen opens, and only once, guarded on PRC8's count.
            var f = Open<frmSaleCounterNew>(() =>
            {
                Login();
                if (One("Select count(*) from mProduct Where PrdCode='PRC8'") != "0") return;
                Sql("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, QtyBox, QtyCase, SerialNo, SaleRate, MRP, MinQty, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS) values ('COID1001', 'PRC8', 'Milk Jug', '1 PC', 'UNTC1', 1, 1, 'N', 30, 30, 100, 'TAXC1', 'Trade', 'Exclusive', 'EXC10001', 'Trade', 'Exclusive')");
                Sql("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlTranType, StoreCode, FnYrCode) values ('COID1001', 'PRC8', 'OPC8', '2026-04-01', 50, 0, 50, 'Opening', 'STOR1001', 'FNY10001')");   // 50 in stock, under its 100
            });
            // Typing lists the Milk Jug.
            C(f, "txtProduct").Text = "Milk";
            var list = (DataGridView)C(f, "dgvProductDetails");
            list.CurrentCell = list.Rows[1].Cells[1];   // Enter has moved the list down a row
            // Enter on the list picks the product, and the pick compares its stock of 50 with its
            // MinQty of 100.
            Call(f, "dgvProductDetails_KeyPress", list, new KeyPressEventArgs('\r'));
            Assert.Contains(Dialogs.Shown, m => m.StartsWith("Product Crossed Min. Level = 100"));
        }

        /// <summary>
        /// The quantity box refuses letters, and a blank bill discount becomes 0 when Enter leaves
        /// it, on both screens.
        /// </summary>
        [Fact]
        public void CounterAndRestaurant_AmountBoxes_TakeNumbersOnlyAndBlankAsZero()
        {
            // Both screens are checked with the same control names and handlers.
            foreach (Form f in new Form[] { Open<frmSaleCounterNew>(Login), Open<frmSaleCounterResta>(Login) })
            {
                var e = new KeyPressEventArgs('a');
                // OnKeyPress is protected on Control, so reflection raises the box's KeyPress
                // event as a typed key would; it is the screen's own handler that sets Handled for
                // a letter.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(C(f, "txtQty"), new object[] { e });
                // Handled true means the letter is dropped and not put into the box.
                Assert.True(e.Handled);
                // Focused first, as the user would be in the box when pressing Enter.
                C(f, "txtDiscountBill").Focus();
                C(f, "txtDiscountBill").Text = "";
                Call(f, "txtDiscountBill_KeyDown", null, new KeyEventArgs(Keys.Return));   // Enter moves on, then reads the box
                // A blank box is read as 0 and written back as 0.
                Assert.Equal("0", C(f, "txtDiscountBill").Text);
                f.Close();
            }
        }

        /// <summary>
        /// With bill-wise tax the whole bill is taxed once, at the rate chosen on the screen.
        /// </summary>
        [Fact]
        public void CounterSaleNew_BillWiseTax_TaxesTheBillOnce()
        {
            var f = Open<frmSaleCounterNew>(() => { Login(); GeneralClass.CompTaxType = "BILL"; });   // one tax and one excise for the whole bill
            ((ComboBox)C(f, "cbTax")).Text = "VAT 5%";
            ((ComboBox)C(f, "cbExcise")).Text = "NIL";
            string no = C(f, "txtInvoice").Text;
            NewItem(f, "PRC1", "Tea Cup", "2");
            NewItem(f, "PRC2", "Coffee Mug", "1");
            Call(f, "SAVE");
            Assert.Contains(Dialogs.Shown, m => m.Contains("SALE BILL SAVED"));
            // The bill itself holds the one tax amount and its code: 5% of 45 = 2.25.
            Assert.Equal("2.25|TAXC1", One("Select Concat(SalTax, '|', SalTaxCode) from tSale Where SalInvoiceNo='" + no + "'"));
            // The summary row holds the taxable 45.00 with the same 2.25.
            Assert.Equal("45.00|2.25", One("Select Concat(SalTaxAmount, '|', SalTaxTax) from tTaxSale Where SalTaxInvoiceNo='" + no + "' and SalTaxCode='TAXC1'"));
        }

        /// <summary>
        /// A typed bill number with an apostrophe is saved along with its lines and its cash
        /// receipt.
        /// </summary>
        [Fact]
        public void CounterSaleNew_BillNoWithAnApostrophe_IsSavedWithItsReceipt()
        {
            var f = Open<frmSaleCounterNew>(Login);
            C(f, "txtInvoice").Text = "D'Souza-1";   // a bill number typed by hand
            // 2 x 10 = 20, plus 5% tax, gives 21.00.
            NewItem(f, "PRC1", "Tea Cup", "2");
            Call(f, "SAVE");
            Assert.Contains(Dialogs.Shown, m => m.Contains("SALE BILL SAVED"));
            // In SQL the apostrophe is doubled inside the quoted literal, so these queries look
            // for the number exactly as typed.
            Assert.Equal("Cash|21.00", One("Select Concat(SalPayType, '|', SalGrandTotal) from tSale Where SalInvoiceNo='D''Souza-1'"));
            Assert.Equal("1", One("Select count(*) from tSaleDetail Where SalInvoiceNo='D''Souza-1'"));
            // The cash receipt posted against the sale carries the full 21.00 as a debit.
            Assert.Equal("21.00", One("Select PLDebit from tPartyLedger Where PLTranNo='D''Souza-1' and PLTranType='Receipt Ag. Sale'"));
        }

        /// <summary>
        /// An apostrophe in a line's remark and in its batch is saved in the line and in its stock
        /// row.
        /// </summary>
        [Fact]
        public void CounterSaleNew_LineRemarkAndBatchWithAnApostrophe_AreSaved()
        {
            var f = Open<frmSaleCounterNew>(Login);
            string no = C(f, "txtInvoice").Text;
            // Set before the line is added, so the line takes the remark.
            C(f, "txtProdRemark1").Text = "For D'Souza";
            NewItem(f, "PRC1", "Tea Cup", "2");
            ((DataGridView)C(f, "dgv1")).Rows[0].Cells[4].Value = "B'12";   // the batch edited in the grid
            Call(f, "SAVE");
            Assert.Contains(Dialogs.Shown, m => m.Contains("SALE BILL SAVED"));
            // Both apostrophes are kept in the stored line.
            Assert.Equal("B'12|For D'Souza", One("Select Concat(SalBatch, '|', SalRemark1) from tSaleDetail Where SalInvoiceNo='" + no + "'"));
            // The sale's stock row has the edited batch too, so the grid edit reached both tables.
            Assert.Equal("B'12", One("Select PrdlBatchNo from tProductLedger Where PrdlTranNo='" + no + "'"));
        }

        /// <summary>
        /// Cess saved on a bill must stay in its grand total when the bill is reopened, a line is
        /// added and it is modified.
        /// </summary>
        [Fact]
        public void CounterSaleNew_BillWithCessReopened_KeepsTheCessInItsGrandTotal()
        {
            var f = Open<frmSaleCounterNew>(Login);
            string no = C(f, "txtInvoice").Text;
            NewItem(f, "PRC1", "Tea Cup", "2");
            Call(f, "SAVE");
            Sql("Update tSaleDetail set SalCessDet=1 Where SalInvoiceNo='" + no + "'");   // its line carries 1.00 cess
            Sql("Update tSale set SalCessTot=1, SalGrandTotal=22 Where SalInvoiceNo='" + no + "'");
            // A fresh screen, so the cess can come only from the saved rows.
            f = Open<frmSaleCounterNew>(Login);
            Call(f, "BillOpen", no);
            // The coffee added to the reopened bill: 20 + 25 = 45 of goods.
            NewItem(f, "PRC2", "Coffee Mug", "1");
            Assert.Equal(48.25m, Convert.ToDecimal(C(f, "txtGrand").Text));   // 45 + 2.25 tax + 1 cess
            // MODIFY rewrites the bill from the screen, so the cess loaded on reopening must
            // survive into the saved total.
            Call(f, "MODIFY");
            Assert.Contains(" BILL Updated", Dialogs.Shown);
            Assert.Equal("48.00|1.00", One("Select Concat(SalGrandTotal, '|', SalCessTot) from tSale Where SalInvoiceNo='" + no + "'"));   // auto-rounded
        }

        /// <summary>
        /// A table's kitchen order, ticked in the restaurant screen, becomes a bill that saves,
        /// empties the order and prints.
        /// </summary>
        [Fact]
        public void RestaurantBilling_TickedTablesKot_IsSavedAndPrinted()
        {
            var f = Open<frmSaleCounterResta>(() =>
            {
                // Restaurant subtype with bill-wise tax, the tax and excise then chosen on the
                // screen.
                Login(); GeneralClass.CompSubType = "Restaurant"; GeneralClass.CompTaxType = "BILL";
                // Store 01 made a counter store, the store the restaurant bill's lines are saved
                // under.
                Sql("Update mStore set StorType='Counter', StorRetailer='N' Where StorCode='01'");
                Sql("Insert into tKot (KotNo, KotTableNo) values ('K1', 'T1')");   // a kitchen order of table T1, as the KOT screen leaves it
                Sql("Insert into tKotDetails (KotNo, CompId, KotPrdCode, KotPQty, KotRate) values ('K1', 'COID1001', 'PRC1', 2, 10), ('K1', 'COID1001', 'PRC2', 1, 25)");
            });
            ((ComboBox)C(f, "cbTax")).Text = "VAT 5%";
            ((ComboBox)C(f, "cbExcise")).Text = "NIL";
            // The tables list is filled when the screen opens, after the order was inserted in the
            // settings.
            var tables = (CheckedListBox)C(f, "chlTable");
            tables.SetItemChecked(tables.Items.IndexOf("T1"), true);   // the list holds the tables with orders to bill
            // Fills dgv1 from the ticked tables' order lines.
            Call(f, "ProcessForFillProductsOfKot");
            Assert.Empty(Dialogs.Shown);
            // Two order lines and the new row.
            Assert.Equal(3, ((DataGridView)C(f, "dgv1")).Rows.Count);
            string no = C(f, "txtInvoice").Text;
            Call(f, "SAVE");
            Assert.Contains(Dialogs.Shown, m => m.Contains("SALE BILL SAVED"));
            // Both lines keep the order number K1 as their order number.
            Assert.Equal("2", One("Select count(*) from tSaleDetail Where SalInvoiceNo='" + no + "' and SalOrderNo='K1' and SalStore='01'"));
            // 45.00 of goods, 2.25 of tax, and the table number kept as the bill's remark.
            Assert.Equal("45.00|2.25|T1", One("Select Concat(SalTotalAmount, '|', SalTax, '|', SalRemarks) from tSale Where SalInvoiceNo='" + no + "'"));
            Assert.Equal("0.000", One("Select Max(KotPQty) from tKotDetails Where KotNo='K1'"));   // the order is billed in full

            // Opened again by number, as a printed bill would be.
            Call(f, "BillOpen", no);
            Call(f, "PRINT");
            // The count reads 1 after this single PRINT, so saving did not count a print here.
            Assert.Equal("1", One("Select SalPrintNo from tSale Where SalInvoiceNo='" + no + "'"));
            Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is RptSaleRetail);
        }

        /// <summary>
        /// A hotel bill with a batch and its dates is saved to every table it touches and reopened
        /// from the list.
        /// </summary>
        [Fact]
        public void HotelSale_IsSavedListedAndReopened()
        {
            var f = Open<frmSaleHotel>(() => { Login(); GeneralClass.CompTaxType = "BILL"; });
            string no = C(f, "txtInvoice").Text;
            // The hotel screen takes its party as text; Cash Sale is the seeded ledger.
            C(f, "txtParty").Text = "Cash Sale";
            ((ComboBox)C(f, "cbTax")).Text = "VAT 5%";
            ((ComboBox)C(f, "cbExcise")).Text = "NIL";
            C(f, "txtProduct").Text = "Tea Cup";
            SetField(f, "CodePrd", "PRC1");
            C(f, "txtBatchNo").Text = "B1";   // a batch as picked from the stock list, with its dates
            C(f, "txtMfg").Text = "04/2026";
            C(f, "txtExp").Text = "03/2028";
            C(f, "txtAvlQty").Text = "10";
            C(f, "txtQty").Text = "2";
            C(f, "txtRate").Text = "10";
            C(f, "txtMRP").Text = "10";
            // 2 x 10 = 20 of goods.
            Call(f, "ProductRowAddModify");
            Assert.Empty(Dialogs.Shown);
            // Tax cleared so the check below shows it is worked out again, not left from before.
            C(f, "txtTax").Text = "0";
            C(f, "tabControl1").Visible = true;   // the line's tab of tax, discount and remarks, as Enter on the rate shows it
            Dialogs.Answer(() => { C(f, "txtProdRemark2").Focus(); C(f, "txtRate").Focus(); });   // the last remark left: the bill's tax taken again
            // 5% of 20 = 1.
            Assert.Equal(1m, Convert.ToDecimal(C(f, "txtTax").Text));
            Call(f, "SAVE");
            // The hotel screen's message is Saved, not the counter screens' SALE BILL SAVED.
            Assert.Contains("Saved", Dialogs.Shown);
            Assert.Equal("20.00|1.00|21.00", One("Select Concat(SalTotalAmount, '|', SalTax, '|', SalGrandTotal) from tSale Where SalInvoiceNo='" + no + "'"));
            Assert.Equal("PRC1|B1|2.000", One("Select Concat(SalPrdCode, '|', SalBatch, '|', SalQty) from tSaleDetail Where SalInvoiceNo='" + no + "'"));
            // The sale's stock row shows the 2 going out as a balance of -2.
            Assert.Equal("-2.000", One("Select PrdlBalQty from tProductLedger Where prdlTranNo='" + no + "' and PrdlTranType='Sale'"));
            Assert.Equal("20.00|1.00", One("Select Concat(SalTaxAmount, '|', SalTaxTax) from tTaxSale Where SalTaxInvoiceNo='" + no + "'"));

            Call(f, "LIST");
            var list = (DataGridView)C(f, "dgvList");
            int r = list.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells[0].Value) == no).Index;
            list.CurrentCell = list.Rows[r].Cells[0];
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, r));
            Assert.Equal(no, C(f, "txtInvoice").Text);
            Assert.Equal("Cash Sale", C(f, "txtParty").Text);
            var line = ((DataGridView)C(f, "dgv1")).Rows[0];
            // On the reopened line the batch is in cell 4, the expiry as month/year in cell 6 and
            // the quantity in cell 7.
            Assert.Equal("B1|3/2028|2.000", line.Cells[4].Value + "|" + line.Cells[6].Value + "|" + line.Cells[7].Value);
        }

        /// <summary>
        /// Every row a hotel bill writes takes the session's year, not a default of the column.
        /// </summary>
        [Fact]
        public void HotelSale_RowsTakeTheCompanysYear()
        {
            var f = Open<frmSaleHotel>(() => { Login(); GeneralClass.CompTaxType = "BILL"; });
            GeneralClass.FnYrCode = "FNY10002";   // a company's year other than the column's default
            // A fixed number, so the rows of all six tables can be found by it.
            C(f, "txtInvoice").Text = "HY-1";
            C(f, "txtParty").Text = "Cash Sale";
            ((ComboBox)C(f, "cbTax")).Text = "VAT 5%";
            ((ComboBox)C(f, "cbExcise")).Text = "NIL";
            C(f, "txtBatchNo").Text = "B1";   // a batch as picked from the stock list
            C(f, "txtMfg").Text = "04/2026";
            C(f, "txtExp").Text = "03/2028";
            C(f, "txtAvlQty").Text = "10";
            C(f, "txtProduct").Text = "Tea Cup";
            SetField(f, "CodePrd", "PRC1");
            C(f, "txtQty").Text = "2";
            C(f, "txtRate").Text = "10";
            Call(f, "ProductRowAddModify");
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            // group_concat(distinct) over the six tables yields a single value only when every row
            // has the same year; a row under another year would add a second, comma-separated one.
            Assert.Equal("FNY10002", One("Select group_concat(distinct FnYrCode) from (Select FnYrCode from tSale Where SalInvoiceNo='HY-1' union all Select FnYrCode from tSaleDetail Where SalInvoiceNo='HY-1' union all Select FnYrCode from tProductLedger Where prdlTranNo='HY-1' union all Select FnYrCode from tPartyLedger Where PLTranNo='HY-1' union all Select FnYrCode from tTaxSale Where SalTaxInvoiceNo='HY-1' union all Select FnYrCode from tExcSale Where SalExcInvoiceNo='HY-1') y"));
        }

        /// <summary>
        /// A typed product is picked from the list, each of its batches is picked in turn, and each
        /// line saves with its own amount and tax.
        /// </summary>
        [Fact]
        public void HotelSale_ProductTyped_IsListedPickedWithItsBatchesAndSaved()
        {
            var f = Open<frmSaleHotel>(() => { Login(); GeneralClass.CompSubType = "Hotel"; });   // the company's own product-wise tax
            // Coffee Mug gets two batches, C1 with 8 and C2 with 5.
            Sql("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlMRP, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlTranType, StoreCode, FnYrCode) values " +
                "('COID1001', 'PRC2', 'OPH1', '2026-04-01', 'C1', '2026-04-01', '2028-03-01', 25, 8, 0, 8, 'Opening', 'STOR1001', 'FNY10001'), ('COID1001', 'PRC2', 'OPH1', '2026-04-01', 'C2', '2026-04-01', '2028-03-01', 25, 5, 0, 5, 'Opening', 'STOR1001', 'FNY10001')");   // two batches in the bill's store, the first listed
            string no = C(f, "txtInvoice").Text;
            var list = (DataGridView)C(f, "dgvProductDetails");
            var batches = (DataGridView)C(f, "dgvBatchDetails");
            // Each pair is the batch list row to pick and the quantity: row 1 with 2, then row 2
            // with 3.
            foreach (var line in new[] { new[] { 1, 2 }, new[] { 2, 3 } })   // each batch in turn, with its quantity
            {
                C(f, "txtProduct").Text = "Cof";
                // After typing, the first product row read is the Coffee Mug.
                Assert.Equal("Coffee Mug", list.Rows[0].Cells[1].Value);
                list.CurrentCell = list.Rows[1].Cells[1];   // Enter has moved the list down a row
                Call(f, "dgvProductDetails_KeyPress", list, new KeyPressEventArgs('\r'));
                batches.CurrentCell = batches.Rows[line[0]].Cells[0];
                // Enter on the batch row takes that batch into the entry boxes.
                Call(f, "dgvBatchDetails_KeyPress", batches, new KeyPressEventArgs('\r'));
                C(f, "txtQty").Text = line[1].ToString();
                Call(f, "ProductRowAddModify");
                Assert.Empty(Dialogs.Shown);
            }
            C(f, "txtParty").Text = "Cash Sale";
            Call(f, "SAVE");
            // The confirmation is asked first and the result follows it.
            Assert.Equal(new[] { "Are you sure you want to SAVE SALE?", "Saved" }, Dialogs.Shown.Take(2));
            // C1 is 2 x 25 = 50.00 with 2.50 tax and C2 is 3 x 25 = 75.00 with 3.75 tax, ordered
            // by line serial, each with the product's own TAXC1.
            Assert.Equal("C1|50.00|TAXC1|2.50,C2|75.00|TAXC1|3.75", One("Select group_concat(Concat(SalBatch, '|', SalAmount, '|', SalTaxCode, '|', SalTaxAmt) order by SalSerial) from tSaleDetail Where SalInvoiceNo='" + no + "' and SalPrdCode='PRC2'"));
        }

        /// <summary>
        /// A double-click on any column of a list row opens that row's bill.
        /// </summary>
        [Fact]
        public void HotelSale_List_OpensTheRowsBillFromAnyColumn()
        {
            var f = Open<frmSaleHotel>(() => { Login(); GeneralClass.CompTaxType = "BILL"; });
            string no = C(f, "txtInvoice").Text;
            C(f, "txtParty").Text = "Cash Sale";
            ((ComboBox)C(f, "cbTax")).Text = "VAT 5%";
            ((ComboBox)C(f, "cbExcise")).Text = "NIL";
            C(f, "txtProduct").Text = "Tea Cup";
            SetField(f, "CodePrd", "PRC1");
            C(f, "txtBatchNo").Text = "B1";
            C(f, "txtMfg").Text = "04/2026";
            C(f, "txtExp").Text = "03/2028";
            C(f, "txtAvlQty").Text = "10";
            C(f, "txtQty").Text = "1";
            C(f, "txtRate").Text = "10";
            Call(f, "ProductRowAddModify");
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            Call(f, "LIST");
            var list = (DataGridView)C(f, "dgvList");
            var row = list.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells[0].Value) == no);
            list.CurrentCell = row.Cells[4];   // double-clicked on the party
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(4, row.Index));
            // Opening from the party column still loads the bill of that row.
            Assert.Equal(no, C(f, "txtInvoice").Text);
        }

        /// <summary>
        /// A batch with no dates is listed alongside the dated ones.
        /// </summary>
        [Fact]
        public void HotelSale_BatchWithoutDates_IsListedWithTheOthers()
        {
            var f = Open<frmSaleHotel>(() => { Login(); GeneralClass.CompSubType = "Hotel"; });   // the company's own product-wise tax
            // Plate Set, a product this test alone uses.
            Sql("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, QtyBox, QtyCase, SerialNo, SaleRate, MRP, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS) values ('COID1001', 'PRC3', 'Plate Set', '1 PC', 'UNTC1', 1, 1, 'N', 30, 30, 'TAXC1', 'Trade', 'Exclusive', 'EXC10001', 'Trade', 'Exclusive')");
            Sql("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlMRP, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlTranType, StoreCode, FnYrCode) values " +
                "('COID1001', 'PRC3', 'OPH3', '2026-04-01', 'N1', NULL, NULL, 30, 5, 0, 5, 'Opening', 'STOR1001', 'FNY10001'), ('COID1001', 'PRC3', 'OPH3', '2026-04-01', 'N2', '2026-04-01', '2028-03-01', 30, 4, 0, 4, 'Opening', 'STOR1001', 'FNY10001')");   // a batch taken in with no dates, listed first
            var list = (DataGridView)C(f, "dgvProductDetails");
            var batches = (DataGridView)C(f, "dgvBatchDetails");
            C(f, "txtProduct").Text = "Plate";
            Assert.Equal("Plate Set", list.Rows[0].Cells[1].Value);
            list.CurrentCell = list.Rows[1].Cells[1];   // Enter has moved the list down a row
            Call(f, "dgvProductDetails_KeyPress", list, new KeyPressEventArgs('\r'));
            // The first two batch rows as batch|expiry: the dateless N1 with an empty expiry, then
            // N2 with month/year.
            Assert.Equal("N1|,N2|3/2028", string.Join(",", batches.Rows.Cast<DataGridViewRow>().Take(2).Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value)));
        }

        /// <summary>
        /// A line added on reopening posts its excise into the same ledger row, which then holds
        /// the whole bill's excise.
        /// </summary>
        [Fact]
        public void HotelSale_LineAddedOnReopen_ModifyPostsItsExcise()
        {
            var f = Open<frmSaleHotel>(() =>
            {
                Login(); GeneralClass.CompSubType = "Hotel";   // the company's own product-wise tax
                // A second excise, BED 10%, with its own ledgers.
                Sql("Insert into mExcise (CompId, ExcCode, ExciseName, ExcisePer, TaxPer, ExciseAmount, CessAmount, HECessAmount) values ('COID1001', 'EXC10003', 'BED 10%', 10, 10, 'L004', 'L005', 'L006')");
                Sql("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, QtyBox, QtyCase, SerialNo, SaleRate, MRP, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS) values ('COID1001', 'PRC5', 'Lamp Shade', '1 PC', 'UNTC1', 1, 1, 'N', 30, 30, 'TAXC1', 'Trade', 'Exclusive', 'EXC10003', 'Trade', 'Exclusive')");
                // Two batches of 9 for the Lamp Shade.
                Sql("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlMRP, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlTranType, StoreCode, FnYrCode) values " +
                    "('COID1001', 'PRC5', 'OPH5', '2026-04-01', 'L1', '2026-04-01', '2028-03-01', 30, 9, 0, 9, 'Opening', 'STOR1001', 'FNY10001'), ('COID1001', 'PRC5', 'OPH5', '2026-04-01', 'L2', '2026-04-01', '2028-03-01', 30, 9, 0, 9, 'Opening', 'STOR1001', 'FNY10001')");
            });
            string no = C(f, "txtInvoice").Text;
            Action<int, string> line = (batch, qty) =>   // Lamp Shade picked from the lists, with its batch and quantity
            {
                // f is read when the lambda runs, not when it is made, so after f is given the
                // reopened screen below, the same steps drive that screen.
                var list = (DataGridView)C(f, "dgvProductDetails");
                var batches = (DataGridView)C(f, "dgvBatchDetails");
                C(f, "txtProduct").Text = "Lamp";
                list.CurrentCell = list.Rows[1].Cells[1];   // Enter has moved the list down a row
                Call(f, "dgvProductDetails_KeyPress", list, new KeyPressEventArgs('\r'));
                // batch + 1 is the batch list row picked: row 1 for the first call, row 2 for the
                // second.
                batches.CurrentCell = batches.Rows[batch + 1].Cells[0];
                Call(f, "dgvBatchDetails_KeyPress", batches, new KeyPressEventArgs('\r'));
                C(f, "txtQty").Text = qty;
                Call(f, "ProductRowAddModify");
            };
            // 2 x 30 = 60 of goods from the first batch.
            line(0, "2");
            C(f, "txtParty").Text = "Cash Sale";
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            // group_concat joins every matching excise row with commas, so a second posting would
            // come back as two numbers, not one.
            string excise = "Select group_concat(PLCredit) from tPartyLedger Where PLTranNo='" + no + "' and PLTranType='Sale Excise BED 10%'";
            Assert.Equal("6.00", One(excise));   // 10% of 2 x 30

            f = Open<frmSaleHotel>(() => { Login(); GeneralClass.CompSubType = "Hotel"; });   // reopened in a fresh screen
            Call(f, "BillOpen", no);
            // One more from the second batch, making 3 x 30 = 90.
            line(1, "1");
            Call(f, "MODIFY");
            Assert.Contains("Updated", Dialogs.Shown);
            Assert.Equal("9.00", One(excise));   // 10% of 3 x 30, still one row
        }

        /// <summary>
        /// With product-wise tax, the line's tax shows in the grand total and is kept in the saved
        /// bill, its tax row and its cash receipt.
        /// </summary>
        [Fact]
        public void HotelSale_CashBillWithAProductTaxedLine_KeepsTheTaxInItsGrandTotal()
        {
            var f = Open<frmSaleHotel>(() =>
            {
                Login(); GeneralClass.CompSubType = "Hotel";   // the company's own product-wise tax
                // A product at 10 with a single batch J1.
                Sql("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, QtyBox, QtyCase, SerialNo, SaleRate, MRP, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS) values ('COID1001', 'PRC26', 'Jug Kettle', '1 PC', 'UNTC1', 1, 1, 'N', 10, 10, 'TAXC1', 'Trade', 'Exclusive', 'EXC10001', 'Trade', 'Exclusive')");
                Sql("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlMRP, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlTranType, StoreCode, FnYrCode) values ('COID1001', 'PRC26', 'OPH26', '2026-04-01', 'J1', '2026-04-01', '2028-03-01', 10, 9, 0, 9, 'Opening', 'STOR1001', 'FNY10001')");
            });
            string no = C(f, "txtInvoice").Text;
            var list = (DataGridView)C(f, "dgvProductDetails");
            var batches = (DataGridView)C(f, "dgvBatchDetails");
            C(f, "txtProduct").Text = "Jug";
            list.CurrentCell = list.Rows[1].Cells[1];   // Enter has moved the list down a row
            Call(f, "dgvProductDetails_KeyPress", list, new KeyPressEventArgs('\r'));
            // Row 1 of the batch list is taken.
            batches.CurrentCell = batches.Rows[1].Cells[0];
            Call(f, "dgvBatchDetails_KeyPress", batches, new KeyPressEventArgs('\r'));
            C(f, "txtQty").Text = "2";
            Call(f, "ProductRowAddModify");
            Assert.Equal(21m, Convert.ToDecimal(C(f, "txtGrand").Text));   // 20 and its 5% tax, as shown
            C(f, "txtParty").Text = "Cash Sale";
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            // The tax reaches the summary row, then the bill's own tax and grand total, and then
            // the cash receipt, each checked below.
            Assert.Equal("20.00|1.00", One("Select Concat(SalTaxAmount, '|', SalTaxTax) from tTaxSale Where SalTaxInvoiceNo='" + no + "'"));
            Assert.Equal("1.00|21.00", One("Select Concat(SalTax, '|', SalGrandTotal) from tSale Where SalInvoiceNo='" + no + "'"));
            Assert.Equal("21.00", One("Select PLDebit from tPartyLedger Where PLTranNo='" + no + "' and PLTranType='Receipt Ag. Sale'"));
        }

        /// <summary>One line of the product, batch B1 (or undated G1) as picked from the stock list, quantity 1 at the rate.</summary>
        static void HotelLine(Form f, string code, string product, string rate, bool undated = false)
        {
            // Fills the boxes a batch pick would: the undated G1 leaves both date boxes empty with
            // 9 available, while B1 has month/year dates and 10.
            C(f, "txtProduct").Text = product;
            SetField(f, "CodePrd", code);
            C(f, "txtBatchNo").Text = undated ? "G1" : "B1";
            C(f, "txtMfg").Text = undated ? "" : "04/2026";
            C(f, "txtExp").Text = undated ? "" : "03/2028";
            C(f, "txtAvlQty").Text = undated ? "9" : "10";
            // Always one unit, so the line's amount equals the rate.
            C(f, "txtQty").Text = "1";
            C(f, "txtRate").Text = rate;
            C(f, "txtMRP").Text = rate;
            Call(f, "ProductRowAddModify");
        }

        /// <summary>Saves a cash bill, or a challan, of one Tea Cup at 10 (or the rate) under the number.</summary>
        static void SaveTeaCup(Form f, string no, bool challan, string rate = "10")
        {
            // Index 1 of the type list makes the document a challan; index 0, as BillChallans sets
            // it, is the bill.
            if (challan) ((ComboBox)C(f, "cbSaTypeBCH")).SelectedIndex = 1;
            // Typed over the screen's own number, so callers can query by a known one.
            C(f, "txtInvoice").Text = no;
            C(f, "txtParty").Text = "Cash Sale";
            ((ComboBox)C(f, "cbTax")).Text = "VAT 5%";
            ((ComboBox)C(f, "cbExcise")).Text = "NIL";
            HotelLine(f, "PRC1", "Tea Cup", rate);
            Call(f, "SAVE");
            // Checked here, so a failed save stops the calling test at once.
            Assert.Contains("Saved", Dialogs.Shown);
        }

        /// <summary>On a machine whose decimal separator is a comma, a challan and a bill at a rate with paise are saved with their stock rows, and such a challan is billed.</summary>
        [Fact]
        public void HotelSale_ChallanAndBillAtAFractionalRate_AreSavedOnACommaDecimalMachine()
        {
            // The thread's culture is kept so the finally can restore it whatever the saves throw.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // German culture uses a comma as the decimal separator, so 10,5 is read as the rate
            // ten and a half.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                // A challan at the fractional rate.
                SaveTeaCup(Open<frmSaleHotel>(() => { Login(); GeneralClass.CompTaxType = "BILL"; }), "HC-67", true, "10,5");
                SaveTeaCup(Open<frmSaleHotel>(() => { Login(); GeneralClass.CompTaxType = "BILL"; }), "HB-67", false, "10,5");   // and a bill
                var f = Open<frmSaleHotel>(() => { Login(); GeneralClass.CompTaxType = "BILL"; });
                SaveTeaCup(f, "HC-68", true, "10,5");
                // A third screen saves a challan and then bills it in that same screen.
                BillChallans(f, "HB-68", "HC-68");
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            // Quantity 1 at 10.5 makes 10.50; the database shows the rate with four decimals.
            Assert.Equal("1.000|10.5000|10.50", One("Select Concat(SalQty, '|', SalRate, '|', SalAmount) from tSaleDetail Where SalInvoiceNo='HB-68'"));
            // The challan line and its stock row both carry 10.5, and the stock row the 1 sold.
            Assert.Equal("1.000|10.5000|10.5000|1.000", One("Select Concat(d.SchQty, '|', d.SchRate, '|', l.PrdlSaleRate, '|', l.PrdlSaleQty) from tSaleChallanDetail d, tProductLedger l Where d.SchChallanNo='HC-67' and l.prdlTranNo='HC-67'"));
            // The bill's stock row carries the same rate and quantity.
            Assert.Equal("10.5000|1.000", One("Select Concat(PrdlSaleRate, '|', PrdlSaleQty) from tProductLedger Where prdlTranNo='HB-67'"));
        }

        /// <summary>Opens the saved challan from the screen's list, as a double-click does.</summary>
        static void ReopenChallan(Form f, string no)
        {
            ((ComboBox)C(f, "cbSaTypeBCH")).SelectedIndex = 1;
            // LIST is called with the type set to challan, so the row searched for is among the
            // listed challans.
            Call(f, "LIST");
            var list = (DataGridView)C(f, "dgvList");
            int r = list.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells[0].Value) == no).Index;
            list.CurrentCell = list.Rows[r].Cells[0];
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, r));
        }

        /// <summary>Bills the party's challans of these numbers, ticked in the screen's list, on credit under the bill number.</summary>
        static void BillChallans(Form f, string no, params string[] challans)
        {
            ((ComboBox)C(f, "cbSaTypeBCH")).SelectedIndex = 0;   // the bill they make
            ((ComboBox)C(f, "cbPayType")).SelectedIndex = 1;
            // The bill's number is typed before the challans are ticked.
            C(f, "txtInvoice").Text = no;
            // CodeParty is the private field a party pick sets; the seeded cash ledger is the
            // party whose challans are listed.
            SetField(f, "CodeParty", "LDGC0001");
            // Fills dgvChallanListForBill, which holds the challan number in column 1 and a tick
            // in column 0.
            Call(f, "fillChallanNosInGrid");
            foreach (DataGridViewRow r in ((DataGridView)C(f, "dgvChallanListForBill")).Rows)
                if (challans.Contains(Convert.ToString(r.Cells[1].Value))) r.Cells[0].Value = true;
            // Turns the ticked challans into the bill.
            Call(f, "UpdateChallanToBill");
        }

        /// <summary>A line added to a saved challan when it is reopened puts its rate on its own product's sale rate.</summary>
        [Fact]
        public void HotelSale_ChallanLineAddedOnReopen_SetsItsOwnProductsSaleRate()
        {
            var f = Open<frmSaleHotel>(() =>
            {
                Login(); GeneralClass.CompTaxType = "BILL";
                // Soup Bowl's SaleRate is 40, so a 45.00 read back can only come from the added
                // line.
                Sql("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, QtyBox, QtyCase, SerialNo, SaleRate, MRP, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS) values ('COID1001', 'PRC24', 'Soup Bowl', '1 PC', 'UNTC1', 1, 1, 'N', 40, 40, 'TAXC1', 'Trade', 'Exclusive', 'EXC10001', 'Trade', 'Exclusive')");
            });
            SaveTeaCup(f, "HC-24", true);
            // Reopened from the list, the way a user opens a challan.
            ReopenChallan(f, "HC-24");
            HotelLine(f, "PRC24", "Soup Bowl", "45");
            Call(f, "SaleDetailModifyChallan");   // the lines part of Modify
            Assert.Equal("45.00", One("Select SaleRate from mProduct Where PrdCode='PRC24'"));
        }

        /// <summary>A bill whose number has an apostrophe, reopened and modified, has its tax rows written again, and another company's bill of that number is left as it was.</summary>
        [Fact]
        public void HotelSale_BillNumberWithAnApostrophe_IsModified()
        {
            var f = Open<frmSaleHotel>(() => { Login(); GeneralClass.CompTaxType = "BILL"; });
            SaveTeaCup(f, "D'SOUZA-10", false);
            // Another company's discount and round-off postings under the same number, which the
            // modify must leave alone.
            Sql("Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLCredit) values ('COID1002', 'Disc on Sale', 'LDGX1', 'D''SOUZA-10', 7), ('COID1002', 'Round Off', 'LDGX2', 'D''SOUZA-10', 0.4)");
            Call(f, "BillOpen", "D'SOUZA-10");
            // A changed remark gives MODIFY something to save.
            C(f, "txtRemarks").Text = "Room 14";
            Call(f, "MODIFY");
            Assert.Contains("Updated", Dialogs.Shown);
            Assert.Equal("Room 14", One("Select SalRemarks from tSale Where SalInvoiceNo='D''SOUZA-10'"));
            // Exactly one tax row after the modify: written again, not added to.
            Assert.Equal("1", One("Select count(*) from tTaxSale Where SalTaxInvoiceNo='D''SOUZA-10'"));
            Assert.Equal("10.00", One("Select PLCredit from tPartyLedger Where PLTranNo='D''SOUZA-10' and PLTranType='Sale Amount '"));
            // The other company's two rows, ordered by ledger, must still read 7.00 and 0.40.
            Assert.Equal("LDGX1|7.00,LDGX2|0.40", One("Select group_concat(Concat(PLLdgCode, '|', PLCredit) order by PLLdgCode) from tPartyLedger Where PLTranNo='D''SOUZA-10' and CompId='COID1002'"));
        }

        /// <summary>A challan whose number has an apostrophe, reopened and modified, has its tax rows written again.</summary>
        [Fact]
        public void HotelSale_ChallanNumberWithAnApostrophe_IsModified()
        {
            var f = Open<frmSaleHotel>(() => { Login(); GeneralClass.CompTaxType = "BILL"; });
            SaveTeaCup(f, "D'SOUZA-11", true);
            ReopenChallan(f, "D'SOUZA-11");
            C(f, "txtRemarks").Text = "Room 15";
            Call(f, "MODIFY");
            Assert.Contains("Updated", Dialogs.Shown);
            Assert.Equal("Room 15", One("Select SchRemarks from tSaleChallan Where SchChallanNo='D''SOUZA-11'"));
            // The challan's tax table holds one row after the modify.
            Assert.Equal("1", One("Select count(*) from tTaxSaleCh Where SchTaxChallanNo='D''SOUZA-11'"));
        }

        /// <summary>A challan modified leaves another company's billed challan of that number, its line and stock row, as they were.</summary>
        [Fact]
        public void HotelSale_ChallanModified_LeavesAnotherCompanysChallanOfThatNumber()
        {
            var f = Open<frmSaleHotel>(() =>
            {
                Login(); GeneralClass.CompTaxType = "BILL";
                // Another company's challan of the same number, already billed to HB-90, with one
                // line and one stock row.
                Sql("Insert into tSaleChallan (CompId, SchChallanNo, SchInvoiceNo) values ('COID1002', 'HC-90', 'HB-90')");
                Sql("Insert into tSaleChallanDetail (CompId, SchChallanNo, SchSerial, SchPrdCode, SchQty) values ('COID1002', 'HC-90', 1, 'PRC2', 3)");
                Sql("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlSaleQty, PrdlTranType) values ('COID1002', 'PRC2', 'HC-90', 3, 'Sale Challan')");
            });
            SaveTeaCup(f, "HC-90", true);
            ReopenChallan(f, "HC-90");
            C(f, "txtRemarks").Text = "Room 90";
            Call(f, "MODIFY");
            Assert.Equal("Updated", Dialogs.Shown[1]);   // not stopped as billed
            Assert.Equal("Room 90", One("Select SchRemarks from tSaleChallan Where SchChallanNo='HC-90' and CompId='COID1001'"));
            // That company's line and stock row are both still there, one of each.
            Assert.Equal("1|1", One("Select Concat((Select count(*) from tSaleChallanDetail Where SchChallanNo='HC-90' and CompId='COID1002'), '|', (Select count(*) from tProductLedger Where prdlTranNo='HC-90' and CompId='COID1002'))"));
        }

        /// <summary>Two products of undated batches, the first taken in at a cost of 6.</summary>
        static void UndatedGlasses()
        {
            // Wine Glass at 15 and Beer Glass at 12, both under TAXC1.
            Sql("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, QtyBox, QtyCase, SerialNo, SaleRate, MRP, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS) values " +
                "('COID1001', 'PRC40', 'Wine Glass', '1 PC', 'UNTC1', 1, 1, 'N', 15, 15, 'TAXC1', 'Trade', 'Exclusive', 'EXC10001', 'Trade', 'Exclusive'), ('COID1001', 'PRC41', 'Beer Glass', '1 PC', 'UNTC1', 1, 1, 'N', 12, 12, 'TAXC1', 'Trade', 'Exclusive', 'EXC10001', 'Trade', 'Exclusive')");
            // Each has an undated G1 batch of 9; the Wine Glass came in at a cost of 6, the Beer
            // Glass at 5.
            Sql("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlMRP, PrdlCost, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlTranType, StoreCode, FnYrCode) values " +
                "('COID1001', 'PRC40', 'OPH40', '2026-04-01', 'G1', NULL, NULL, 15, 6, 9, 0, 9, 'Opening', 'STOR1001', 'FNY10001'), ('COID1001', 'PRC41', 'OPH40', '2026-04-01', 'G1', NULL, NULL, 12, 5, 9, 0, 9, 'Opening', 'STOR1001', 'FNY10001')");
        }

        /// <summary>
        /// A challan and a bill of lines without dates carry the blank dates, saved and when a line
        /// is added on modify, and a challan line modified keeps the cost its batch came in at.
        /// </summary>
        [Fact]
        public void HotelSale_UndatedLines_TakeTheBlankDatesAndKeepTheirCostOnModify()
        {
            // The challan pass runs first and inserts the glasses; the bill pass relies on that
            // having happened, since it inserts nothing.
            foreach (var challan in new[] { true, false })
            {
                var f = Open<frmSaleHotel>(() => { Login(); GeneralClass.CompTaxType = "BILL"; if (challan) UndatedGlasses(); });
                string no = challan ? "HC-40" : "HB-40";
                // Reads mfg|exp of a product's line from the challan table or the bill table,
                // according to the pass.
                Func<string, string> dates = code => challan
                    ? One("Select Concat(SchMfg, '|', SchExp) from tSaleChallanDetail Where SchChallanNo='" + no + "' and SchPrdCode='" + code + "'")
                    : One("Select Concat(SalMfg, '|', SalExp) from tSaleDetail Where SalInvoiceNo='" + no + "' and SalPrdCode='" + code + "'");
                if (challan) ((ComboBox)C(f, "cbSaTypeBCH")).SelectedIndex = 1;
                C(f, "txtInvoice").Text = no;
                C(f, "txtParty").Text = "Cash Sale";
                ((ComboBox)C(f, "cbTax")).Text = "VAT 5%";
                ((ComboBox)C(f, "cbExcise")).Text = "NIL";
                // Wine Glass, undated, one at 15.
                HotelLine(f, "PRC40", "Wine Glass", "15", true);
                Call(f, "SAVE");
                Assert.Contains("Saved", Dialogs.Shown);
                // The saved line carries the blank dates the assertion expects for a batch with
                // none.
                Assert.Equal("1900/01/01|1900/01/28", dates("PRC40"));
                if (challan)
                {
                    ReopenChallan(f, no);
                    HotelLine(f, "PRC41", "Beer Glass", "12", true);
                    Call(f, "SaleDetailModifyChallan");   // the lines part of Modify
                    // The Wine Glass stock row still holds the cost 6 its batch came in at, after
                    // the challan's lines are modified.
                    Assert.Equal("6.00", One("Select PrdlCost from tProductLedger Where prdlTranNo='HC-40' and PrdlPrdCode='PRC40'"));
                }
                else
                {
                    // The bill is opened by number rather than from the list.
                    Call(f, "BillOpen", no);
                    HotelLine(f, "PRC41", "Beer Glass", "12", true);
                    Call(f, "MODIFY");
                    Assert.Contains("Updated", Dialogs.Shown);
                }
                // The added Beer Glass line gets the same blank dates on either path.
                Assert.Equal("1900/01/01|1900/01/28", dates("PRC41"));
            }
        }

        /// <summary>A line deleted from a bill-wise taxed bill leaves the tax of the lines that remain in its grand total.</summary>
        [Fact]
        public void HotelSale_BillWiseLineDeleted_TakesTheTaxOfTheLinesLeft()
        {
            var f = Open<frmSaleHotel>(() => { Login(); GeneralClass.CompTaxType = "BILL"; GeneralClass.CompSubType = ""; });   // a company of no hotel subtype
            ((ComboBox)C(f, "cbTax")).Text = "VAT 5%";
            ((ComboBox)C(f, "cbExcise")).Text = "NIL";
            // Excise set to 0, so the grand total is goods plus tax only.
            C(f, "txtExcise").Text = "0";
            HotelLine(f, "PRC1", "Tea Cup", "10");
            HotelLine(f, "PRC2", "Coffee Mug", "25");
            Call(f, "TaxCalcBillWise");   // as leaving the line's last remark takes it
            // 10 + 25 = 35 of goods; 5% of that is 1.75.
            Assert.Equal(1.75m, Convert.ToDecimal(C(f, "txtTax").Text));
            var g = (DataGridView)C(f, "dgv1");
            // Row 0, the tea, is made current for DelRow.
            g.CurrentCell = g.Rows[0].Cells[2];
            Call(f, "DelRow");
            // With only the coffee left, 5% of 25 = 1.25 and the grand total is 25 + 1.25 = 26.25.
            Assert.Equal("1.25|26.25", Convert.ToDecimal(C(f, "txtTax").Text) + "|" + Convert.ToDecimal(C(f, "txtGrand").Text));
        }

        /// <summary>Challans billed in a screen just opened, under a number with an apostrophe, make that bill and point to it, leaving another company's challan of that number as it was.</summary>
        [Fact]
        public void HotelSale_ChallanBilledUnderANumberWithAnApostrophe_MakesTheBill()
        {
            // The challan is saved in one screen and billed in another, so the billing cannot lean
            // on anything the save left behind.
            SaveTeaCup(Open<frmSaleHotel>(() => { Login(); GeneralClass.CompTaxType = "BILL"; }), "HC-8", true);
            var f = Open<frmSaleHotel>(() => { Login(); GeneralClass.CompTaxType = "BILL"; });
            Sql("Insert into tSaleChallan (CompId, SchChallanNo, SchInvoiceNo) values ('COID1002', 'HC-8', 'HB-8')");   // another company's, billed
            Sql("Insert into tSaleChallanDetail (CompId, SchChallanNo, SchSerial, SchPrdCode, SchQty) values ('COID1002', 'HC-8', 1, 'PRC2', 3)");
            Sql("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlSaleQty, PrdlTranType) values ('COID1002', 'PRC2', 'HC-8', 3, 'Sale Challan')");
            BillChallans(f, "D'SOUZA-8", "HC-8");
            // The message quotes the bill number exactly as given.
            Assert.Contains("Challan(s) Converted to Invoice No. 'D'SOUZA-8' ", Dialogs.Shown);
            Assert.Equal("D'SOUZA-8", One("Select SchInvoiceNo from tSaleChallan Where SchChallanNo='HC-8' and CompId='COID1001'"));
            // The bill lists its challans, each followed by a comma.
            Assert.Equal("HC-8,", One("Select SalChallanNo from tSale Where SalInvoiceNo='D''SOUZA-8'"));
            // The bill's Misc (Sale) posting is dated today.
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), One("Select Date_Format(PLTranDate, '%Y-%m-%d') from tPartyLedger Where PLTranNo='D''SOUZA-8' and PLTranType='Misc (Sale)'"));
            // The other company's challan still points to HB-8, its stock row is still a Sale
            // Challan, and the new bill has exactly one line, the tea.
            Assert.Equal("HB-8|Sale Challan|1", One("Select Concat((Select SchInvoiceNo from tSaleChallan Where SchChallanNo='HC-8' and CompId='COID1002'), '|', (Select PrdlTranType from tProductLedger Where prdlTranNo='HC-8' and CompId='COID1002'), '|', (Select count(*) from tSaleDetail Where SalInvoiceNo='D''SOUZA-8'))"));
        }

        /// <summary>Challans whose billing fails partway, their numbers too long together for the bill's challan column, are left unbilled with no part of the bill written.</summary>
        [Fact]
        public void HotelSale_ChallansFailingToBill_AreLeftAsTheyWere()
        {
            var f = Open<frmSaleHotel>(() => { Login(); GeneralClass.CompTaxType = "BILL"; });
            var nos = Enumerable.Range(1, 3).Select(i => "HC/2026-27/HOTEL-RESTAURANT/0870" + i).ToList();   // 3 x 34 letters with their commas, past the column's 100
            // Three challans saved in the same screen.
            foreach (var no in nos) SaveTeaCup(f, no, true);
            BillChallans(f, "HB-87", nos.ToArray());
            // No success message is shown.
            Assert.DoesNotContain("Challan(s) Converted to Invoice No. 'HB-87' ", Dialogs.Shown);
            // Nothing points to HB-87: no challan, no bill line and no stock row.
            Assert.Equal("0|0|0", One("Select Concat((Select count(*) from tSaleChallan Where SchInvoiceNo='HB-87'), '|', (Select count(*) from tSaleDetail Where SalInvoiceNo='HB-87'), '|', (Select count(*) from tProductLedger Where prdlTranNo='HB-87'))"));
        }

        /// <summary>
        /// A frmSaleCounter bill with bill-wise tax saves one tax row and one excise row.
        /// </summary>
        [Fact]
        public void CounterSale_IsSavedWithItsTaxRows()
        {
            var f = Open<frmSaleCounter>(() => { Login(); GeneralClass.CompTaxType = "BILL"; });
            ((ComboBox)C(f, "cbExcise")).Text = "NIL";
            string no = C(f, "txtInvoice").Text;
            // Item sets cbTax to VAT 5% on every line.
            Item(f, "PRC1", "Tea Cup", "2", "10");
            Item(f, "PRC2", "Coffee Mug", "1", "25");
            Call(f, "SAVE");
            Assert.Contains(" SALE BILL SAVED", Dialogs.Shown);
            // One tax row: 45.00 at 5% = 2.25, under the session's year.
            Assert.Equal("TAXC1|45.00|2.25|FNY10001", One("Select Concat(SalTaxCode, '|', SalTaxAmount, '|', SalTaxTax, '|', FnYrCode) from tTaxSale Where SalTaxInvoiceNo='" + no + "'"));
            // The excise row is under EXC10001 with the 45.00 base.
            Assert.Equal("EXC10001|45.00", One("Select Concat(SalExcCode, '|', SalExcAmount) from tExcSale Where SalExcInvoiceNo='" + no + "'"));
        }

        /// <summary>
        /// Product-wise tax on frmSaleCounter keeps each line's own tax, even when another tax's
        /// name contains the same text.
        /// </summary>
        [Fact]
        public void CounterSale_ProductWiseTax_IsSavedWithItsTaxRows()
        {
            var f = Open<frmSaleCounter>(() =>
            {
                Login(); GeneralClass.CompTaxType = "PROD";
                Sql("Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax) values ('COID1001', 'TAXC2', 'Sales', 'Local VAT 5%', 5, 'L002', 'L003')");   // a second tax whose name holds the products' tax name
            });
            string no = C(f, "txtInvoice").Text;
            foreach (var p in new[] { "PRC1|Tea Cup|2|10", "PRC2|Coffee Mug|1|25" })
            {
                var a = p.Split('|');
                SetField(f, "CodePrd", a[0]);
                Call(f, "fillProductDetails", a[0]);   // the product's own tax and excise, as picking it fills them
                Item(f, a[0], a[1], a[2], a[3]);
            }
            Call(f, "SAVE");
            Assert.Contains(" SALE BILL SAVED", Dialogs.Shown);
            // Each line keeps TAXC1 though the second tax's name also holds VAT 5%: the tea 20
            // with 1.00, the coffee 25 with 1.25.
            Assert.Equal("TAXC1|EXC10001|20.00|1.00,TAXC1|EXC10001|25.00|1.25", One("Select group_concat(Concat(SalTaxCode, '|', SalExcCode, '|', SalAmount, '|', SalTaxAmt) order by SalSerial) from tSaleDetail Where SalInvoiceNo='" + no + "'"));
            // group_concat over tTaxSale returns a single row's text only if the two lines were
            // summed into one row for the tax.
            Assert.Equal("TAXC1|45.00|2.25", One("Select group_concat(Concat(SalTaxCode, '|', SalTaxAmount, '|', SalTaxTax)) from tTaxSale Where SalTaxInvoiceNo='" + no + "'"));
        }

        /// <summary>
        /// A restaurant bill under the company's product-wise tax saves each line's tax and one
        /// summary row.
        /// </summary>
        [Fact]
        public void RestaurantBilling_ProductWiseTax_IsSaved()
        {
            var f = Open<frmSaleCounterResta>(() =>
            {
                Login(); GeneralClass.CompSubType = "Restaurant";   // the company's own product-wise tax
                Sql("Update mStore set StorType='Counter', StorRetailer='N' Where StorCode='01'");
                // EXC10001's excise rate set to 0.
                Sql("Update mExcise set ExcisePer=0 Where ExcCode='EXC10001'");
                Sql("Insert into tKot (KotNo, KotTableNo) values ('K2', 'T2')");
                Sql("Insert into tKotDetails (KotNo, CompId, KotPrdCode, KotPQty, KotRate) values ('K2', 'COID1001', 'PRC1', 2, 10), ('K2', 'COID1001', 'PRC2', 1, 25)");
            });
            var tables = (CheckedListBox)C(f, "chlTable");
            // T2 is put into the list by hand and the first item is ticked.
            tables.Items.Add("T2");
            tables.SetItemChecked(0, true);
            Call(f, "ProcessForFillProductsOfKot");
            string no = C(f, "txtInvoice").Text;
            Call(f, "SAVE");
            Assert.Contains(" SALE BILL SAVED", Dialogs.Shown);
            // Each line carries its product's codes, with 5% of 20 and of 25.
            Assert.Equal("TAXC1|EXC10001|20.00|1.00,TAXC1|EXC10001|25.00|1.25", One("Select group_concat(Concat(SalTaxCode, '|', SalExcCode, '|', SalAmount, '|', SalTaxAmt) order by SalSerial) from tSaleDetail Where SalInvoiceNo='" + no + "'"));
            // One summary row for TAXC1 on the 45.00 of both lines.
            Assert.Equal("TAXC1|45.00|2.25", One("Select Concat(SalTaxCode, '|', SalTaxAmount, '|', SalTaxTax) from tTaxSale Where SalTaxInvoiceNo='" + no + "'"));
        }

        /// <summary>Saves, under the company's product-wise tax, the bill of a table's KOT (K and T with the number): two teas at 10 and a coffee at 25.</summary>
        static string SaveKotBill(string k)
        {
            var f = Open<frmSaleCounterResta>(() =>
            {
                Login(); GeneralClass.CompSubType = "Restaurant";   // the company's own product-wise tax
                Sql("Update mStore set StorType='Counter', StorRetailer='N' Where StorCode='01'");
                // The order and table are numbered with the caller's k, so each caller's order and
                // table are its own in the shared data.
                Sql("Insert into tKot (KotNo, KotTableNo) values ('K" + k + "', 'T" + k + "')");
                Sql("Insert into tKotDetails (KotNo, CompId, KotPrdCode, KotPQty, KotRate) values ('K" + k + "', 'COID1001', 'PRC1', 2, 10), ('K" + k + "', 'COID1001', 'PRC2', 1, 25)");
            });
            var tables = (CheckedListBox)C(f, "chlTable");
            // The table is ticked by its name.
            tables.SetItemChecked(tables.Items.IndexOf("T" + k), true);
            Call(f, "ProcessForFillProductsOfKot");
            string no = C(f, "txtInvoice").Text;
            Call(f, "SAVE");
            Assert.Contains(" SALE BILL SAVED", Dialogs.Shown);
            // Returns the bill number read before saving.
            return no;
        }

        /// <summary>
        /// A product-wise restaurant bill reopens with each line's tax and excise names, and a line
        /// taken back for editing brings its fields.
        /// </summary>
        [Fact]
        public void RestaurantBilling_ProductWiseBill_IsReopenedWithEachLinesTaxAndExcise()
        {
            string no = SaveKotBill("7");

            // A fresh screen loads the bill from what was saved and nothing else.
            var f = Open<frmSaleCounterResta>(() => { Login(); GeneralClass.CompSubType = "Restaurant"; });
            Call(f, "BillOpen", no);
            Assert.Empty(Dialogs.Shown);
            var lines = ((DataGridView)C(f, "dgv1")).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
            // Both lines show their tax name in cell 13 and their excise name in cell 15.
            Assert.Equal("VAT 5%|NIL,VAT 5%|NIL", string.Join(",", lines.Select(r => r.Cells[13].Value + "|" + r.Cells[15].Value)));

            // the second line taken back for editing brings its excise rate and the rest of its fields
            var g = (DataGridView)C(f, "dgv1");
            // The second line is made current before its double-click.
            g.CurrentCell = g.Rows[1].Cells[2];
            Call(f, "dgv1_CellDoubleClick", g, new DataGridViewCellEventArgs(2, 1));
            // The excise box reads 0.00, and txtRate2 matches the line's cell 26.
            Assert.Equal("0.00|" + g.Rows[1].Cells[26].Value, C(f, "txtProductExcise").Text + "|" + C(f, "txtRate2").Text);
        }

        /// <summary>
        /// A product ordered on two lines of one order is billed as one line of both quantities.
        /// </summary>
        [Fact]
        public void RestaurantBilling_KotWithAProductOnTwoLines_BillsBothQuantities()
        {
            var f = Open<frmSaleCounterResta>(() =>
            {
                Login(); GeneralClass.CompSubType = "Restaurant"; GeneralClass.CompTaxType = "BILL";
                Sql("Insert into tKot (KotNo, KotTableNo) values ('K5', 'T5')");
                Sql("Insert into tKotDetails (KotNo, CompId, KotPrdCode, KotPQty, KotRate) values ('K5', 'COID1001', 'PRC1', 2, 10), ('K5', 'COID1001', 'PRC1', 3, 10)");   // the tea ordered twice
            });
            var tables = (CheckedListBox)C(f, "chlTable");
            tables.SetItemChecked(tables.Items.IndexOf("T5"), true);
            Call(f, "ProcessForFillProductsOfKot");
            var row = ((DataGridView)C(f, "dgv1")).Rows[0];
            // The two tea lines come in as one line of 2 + 3 = 5 at 10, an amount of 50.
            Assert.Equal("5|50", row.Cells["DcQuantity"].Value + "|" + row.Cells["DcAmt"].Value);
        }

        /// <summary>
        /// Under product-wise tax, the excise row is written once for the items' total.
        /// </summary>
        [Fact]
        public void RestaurantBilling_ProductWiseKot_SavesTheExciseOnceOnTheItemsTotal()
        {
            string no = SaveKotBill("6");
            Assert.Equal("EXC10001|45.00", One("Select group_concat(Concat(SalExcCode, '|', SalExcAmount)) from tExcSale Where SalExcInvoiceNo='" + no + "'"));   // both items' 20 + 25, once
        }

        /// <summary>
        /// Saving with no table ticked is answered with the screen's own messages.
        /// </summary>
        [Fact]
        public void RestaurantBilling_NoTableTicked_GivesTheScreensMessage()
        {
            var f = Open<frmSaleCounterResta>(() => { Login(); GeneralClass.CompSubType = "Restaurant"; });   // the company's own product-wise tax
            Call(f, "SAVE");
            // Exactly these two messages, the confirmation and then the empty-bill answer, matched
            // with their spaces as the screen writes them.
            Assert.Equal(new[] { "Are you sure to SAVE SALE ? ", "No Items Entered" }, Dialogs.Shown);
        }

        /// <summary>Two excise heads for the bill-wise counters, with the ledgers they post to.</summary>
        static void ExciseHeads()
        {
            // Guarded, so the heads are inserted once however many tests call this.
            if (One("Select count(*) from mExcise Where ExcCode='EXCC10'") != "0") return;
            // Both heads post to the same ledgers; L010 is where the excise amount is checked.
            Sql("Insert into mExcise (CompId, ExcCode, ExciseName, ExcisePer, TaxPer, ExciseAmount, CessAmount, HECessAmount) values ('COID1001', 'EXCC10', 'EXCISE 10%', 10, 10, 'L010', 'L011', 'L012'), ('COID1001', 'EXCC12', 'EXCISE 12%', 12, 12, 'L010', 'L011', 'L012')");
        }

        /// <summary>
        /// When the excise is changed after a bill discount, frmSaleCounter charges and posts it on
        /// the discounted amount.
        /// </summary>
        [Fact]
        public void CounterSale_ExciseChangedAfterBillDiscount_IsChargedAndPostedOnTheDiscountedAmount()
        {
            var f = Open<frmSaleCounter>(() => { Login(); GeneralClass.CompTaxType = "BILL"; ExciseHeads(); });
            ((ComboBox)C(f, "cbExcise")).Text = "NIL";
            string no = C(f, "txtInvoice").Text;
            Item(f, "PRC1", "Tea Cup", "2", "10");
            Item(f, "PRC2", "Coffee Mug", "1", "25");
            C(f, "txtDiscountPer").Text = "10";
            Call(f, "DiscCalc");   // 4.50 off the 45.00
            ((ComboBox)C(f, "cbExcise")).Text = "EXCISE 10%";
            ((ComboBox)C(f, "cbExcise")).Text = "EXCISE 12%";   // the rate changed: 12% of 40.50
            // 12% of 40.50 = 4.86, not 12% of 45 = 5.40.
            Assert.Equal(4.86m, Convert.ToDecimal(C(f, "txtExcise").Text));
            Call(f, "SAVE");
            Assert.Contains(" SALE BILL SAVED", Dialogs.Shown);
            // The ledger posting matches the amount charged.
            Assert.Equal("4.86", One("Select PLCredit from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='L010'"));
        }

        /// <summary>
        /// The same discount and excise change on frmSaleCounterNew, whose lines come from NewItem.
        /// </summary>
        [Fact]
        public void CounterSaleNew_ExciseChangedAfterBillDiscount_IsChargedAndPostedOnTheDiscountedAmount()
        {
            var f = Open<frmSaleCounterNew>(() => { Login(); GeneralClass.CompTaxType = "BILL"; ExciseHeads(); });
            ((ComboBox)C(f, "cbTax")).Text = "VAT 5%";
            ((ComboBox)C(f, "cbExcise")).Text = "NIL";
            string no = C(f, "txtInvoice").Text;
            NewItem(f, "PRC1", "Tea Cup", "2");
            NewItem(f, "PRC2", "Coffee Mug", "1");
            C(f, "txtDiscountPer").Text = "10";
            Call(f, "DiscCalc");   // 4.50 off the 45.00
            ((ComboBox)C(f, "cbExcise")).Text = "EXCISE 10%";
            ((ComboBox)C(f, "cbExcise")).Text = "EXCISE 12%";   // the rate changed: 12% of 40.50
            // 12% of the 40.50 left after the discount; a charge on the full 45 would read 5.40.
            Assert.Equal(4.86m, Convert.ToDecimal(C(f, "txtExcise").Text));
            Call(f, "SAVE");
            Assert.Contains(Dialogs.Shown, m => m.Contains("SALE BILL SAVED"));
            // The excise ledger L010 is credited with the same 4.86.
            Assert.Equal("4.86", One("Select PLCredit from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='L010'"));
        }

        /// <summary>
        /// A date-wise rate whose range covers the bill date replaces the product's own rate.
        /// </summary>
        [Fact]
        public void CounterSaleNew_DateWiseRateOverTheBillDate_IsTheItemsRate()
        {
            var f = Open<frmSaleCounterNew>(() =>
            {
                Login();
                // Guarded on PRC6, so the product and its rate are inserted once.
                if (One("Select count(*) from mProduct Where PrdCode='PRC6'") != "0") return;
                Sql("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, QtyBox, QtyCase, SerialNo, SaleRate, MRP, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS) values ('COID1001', 'PRC6', 'Sugar Bowl', '1 PC', 'UNTC1', 1, 1, 'N', 40, 40, 'TAXC1', 'Trade', 'Exclusive', 'EXC10001', 'Trade', 'Exclusive')");
                Sql("Insert into mDateWiseRate (CompId, DwrCode, DwrSerial, DwrPrdCode, DwrFromDate, DwrToDate, DwrRate) values ('COID1001', 'DWRC1', 1, 'PRC6', '" + DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd") + "', '" + DateTime.Today.AddDays(10).ToString("yyyy-MM-dd") + "', 36)");   // an offer over the bill's date
            });
            SetField(f, "CodePrd", "PRC6");
            Call(f, "fillProductDetails", "PRC6");
            Call(f, "fillSaleRate");
            // 36 from the date-wise rate, not the product's 40.
            Assert.Equal(36m, Convert.ToDecimal(C(f, "txtRate").Text));
        }

        /// <summary>
        /// A bill discount keyed on the restaurant screen lowers both the sale amount and the
        /// excise posted.
        /// </summary>
        [Fact]
        public void RestaurantBilling_BillDiscount_PostsTheExciseOnTheDiscountedTotal()
        {
            var f = Open<frmSaleCounterResta>(() =>
            {
                Login(); GeneralClass.CompSubType = "Restaurant"; GeneralClass.CompTaxType = "BILL";
                Sql("Update mStore set StorType='Counter', StorRetailer='N' Where StorCode='01'");
                Sql("Insert into mExcise (CompId, ExcCode, ExciseName, ExcisePer, TaxPer, ExciseAmount, CessAmount, HECessAmount) values ('COID1001', 'EXC10002', 'CENVAT 10%', 10, 10, 'L004', 'L005', 'L006')");
                Sql("Insert into tKot (KotNo, KotTableNo) values ('K3', 'T3')");
                Sql("Insert into tKotDetails (KotNo, CompId, KotPrdCode, KotPQty, KotRate) values ('K3', 'COID1001', 'PRC1', 2, 10), ('K3', 'COID1001', 'PRC2', 1, 25)");
            });
            ((ComboBox)C(f, "cbTax")).Text = "VAT 5%";
            var tables = (CheckedListBox)C(f, "chlTable");
            tables.SetItemChecked(tables.Items.IndexOf("T3"), true);
            Call(f, "ProcessForFillProductsOfKot");
            C(f, "txtDiscountPer").Text = "10";   // 10% off the bill of 45
            // Enter in the discount box applies it.
            Call(f, "txtDiscountPer_KeyDown", null, new KeyEventArgs(Keys.Return));
            ((ComboBox)C(f, "cbExcise")).Text = "CENVAT 10%";   // the bill's excise, figured on 45 - 4.50
            string no = C(f, "txtInvoice").Text;
            Call(f, "SAVE");
            Assert.Contains(Dialogs.Shown, m => m.Contains("SALE BILL SAVED"));
            // 4.50 of discount and 10% of 40.50 = 4.05 of excise.
            Assert.Equal("4.50|4.05", One("Select Concat(SalDiscAmt, '|', SalExcise) from tSale Where SalInvoiceNo='" + no + "'"));
            Assert.Equal("40.50|4.05", One("Select Concat(a.PLCredit, '|', e.PLCredit) from tPartyLedger a, tPartyLedger e Where a.PLTranNo='" + no + "' and a.PLTranType='Sale Amount' and e.PLTranNo='" + no + "' and e.PLTranType='Sale Excise'"));   // the excise posted as the bill charges it
        }

        /// <summary>
        /// The restaurant screen takes a date-wise rate whose range covers the bill date.
        /// </summary>
        [Fact]
        public void RestaurantBilling_DateWiseRateOverTheBillDate_IsTaken()
        {
            var f = Open<frmSaleCounterResta>(() => { Login(); GeneralClass.CompSubType = "Restaurant"; });
            // Inserted after the screen opens; fillSaleRate still finds it when called.
            Sql("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, QtyBox, QtyCase, SerialNo, SaleRate, MRP, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS) values ('COID1001', 'PRC4', 'Soup Bowl', '1 PC', 'UNTC1', 1, 1, 'N', 20, 20, 'TAXC1', 'Trade', 'Exclusive', 'EXC10001', 'Trade', 'Exclusive')");
            Sql("Insert into mDateWiseRate (CompId, DwrCode, DwrSerial, DwrPrdCode, DwrFromDate, DwrToDate, DwrRate) values ('COID1001', 'DWR01', 1, 'PRC4', '2026-04-01', '2027-03-31', 22)");   // the whole year's rate
            ((DateTimePicker)C(f, "dtpInvoiceDate")).Value = new DateTime(2026, 12, 16);
            // Only the code is set before the rate is asked for.
            SetField(f, "CodePrd", "PRC4");
            Call(f, "fillSaleRate");
            // 22 rather than the product's 20.
            Assert.Equal(22m, Convert.ToDecimal(C(f, "txtRate").Text));
        }

        /// <summary>
        /// The restaurant list shows a cash customer's typed name, and a double-click on any column
        /// opens that row's bill.
        /// </summary>
        [Fact]
        public void RestaurantBilling_List_ShowsTheCashCustomerAndOpensTheRowsBillFromAnyColumn()
        {
            var f = Open<frmSaleCounterResta>(() =>
            {
                Login(); GeneralClass.CompSubType = "Restaurant"; GeneralClass.CompTaxType = "BILL";
                Sql("Update mStore set StorType='Counter', StorRetailer='N' Where StorCode='01'");
                Sql("Insert into tKot (KotNo, KotTableNo) values ('K4', 'T4')");
                Sql("Insert into tKotDetails (KotNo, CompId, KotPrdCode, KotPQty, KotRate) values ('K4', 'COID1001', 'PRC1', 1, 10)");
            });
            ((ComboBox)C(f, "cbTax")).Text = "VAT 5%";
            ((ComboBox)C(f, "cbExcise")).Text = "NIL";
            var tables = (CheckedListBox)C(f, "chlTable");
            tables.SetItemChecked(tables.Items.IndexOf("T4"), true);
            Call(f, "ProcessForFillProductsOfKot");
            C(f, "cbCashParty").Text = "Ravi Kumar";   // the cash customer's name
            string no = C(f, "txtInvoice").Text;
            Call(f, "SAVE");
            Assert.Contains(Dialogs.Shown, m => m.Contains("SALE BILL SAVED"));
            // LIST fills dgvList; the row is found by its bill number in column 0.
            Call(f, "LIST");
            var list = (DataGridView)C(f, "dgvList");
            var row = list.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells[0].Value) == no);
            Assert.Equal("Ravi Kumar", row.Cells[4].Value);   // in place of the cash ledger's name
            list.CurrentCell = row.Cells[4];   // double-clicked on the party
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(4, row.Index));
            // The bill of that row is loaded back into the screen.
            Assert.Equal(no, C(f, "txtInvoice").Text);
        }

        /// <summary>
        /// An empty product, or a quantity of 0, is answered with the check message on both
        /// frmSaleCounter and the restaurant screen.
        /// </summary>
        [Fact]
        public void CounterSale_EmptyItemOrZeroQuantity_GivesTheScreensMessage()
        {
            // No settings: the screen opens on Data's defaults alone.
            var f = Open<frmSaleCounter>();
            // An empty code and product with a quantity of 0.
            Item(f, "", "", "0", "0");
            Assert.Contains("Check Product/Quantity/Batch", Dialogs.Shown);
            var r = Open<frmSaleCounterResta>();
            // A real product with a quantity of 0 gets the same message on the restaurant screen.
            Item(r, "PRC1", "Tea Cup", "0", "10");
            Assert.Contains("Check Product/Quantity/Batch", Dialogs.Shown);
        }
    }
}
