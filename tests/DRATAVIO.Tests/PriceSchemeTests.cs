/*
 * Drives the price and scheme master screens through their own handlers, then checks each result
 * in the database through One and again through the screen that reads it. Each test opens a form
 * with Open, fills controls with Set or by adding grid rows, fires handlers by name with Call, and
 * reads the collected messages in Dialogs.Shown. xUnit builds a new instance for each Fact, so the
 * constructor's SaleData.Ready runs before every test and Dispose's SaleData.Restore after it.
 * SaleRate and StockOf open the sale and category stock screens, repeat a user's steps and return
 * what those screens work out.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static DRATAVIO.Tests.Screen;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The price and scheme masters, the station wise rates, bundles, opening stock and the master
    /// report, each driven through its own code under Xvfb; what they save is read back by the
    /// screens that use it (the sale screen's rate lookup, the docket's freight, the stock report).
    /// </summary>
    public class PriceSchemeTests : ReportTest, IDisposable
    {
        public PriceSchemeTests() { SaleData.Ready(); }

        /// <summary>
        /// The new keyword hides the base Dispose, but the class lists IDisposable again, so
        /// xUnit's call through the interface reaches this method, which then chains to the base.
        /// </summary>
        public new void Dispose()
        {
            // Restore runs before base.Dispose, so the shared rows are put back before the base
            // class's own cleanup.
            SaleData.Restore();
            base.Dispose();
        }

        /// <summary>
        /// Returns the first column of the first row as a string, or null when the query returns no
        /// rows; every count and concat check below goes through it.
        /// </summary>
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).FirstOrDefault();

        /// <summary>
        /// The rate and discount the sale screen gives a line of the product for the party: the
        /// party typed, the product picked from its list and its batch, as a user does.
        /// </summary>
        static string SaleRate(string party, string product, Action settings = null)
        {
            // Showing the form inside Dialogs.Answer handles any message raised while the form
            // loads, and DoEvents lets the load handlers finish before the controls are filled.
            var f = new frmSale();
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            // The optional settings run after the form has loaded and before the party and product
            // are typed, so a flag they set is in force during the rate lookup.
            settings?.Invoke();
            ((ComboBox)C(f, "cbStoreSelection")).Text = "SALE STORE";
            ((ComboBox)C(f, "cbInvoiceType")).SelectedIndex = 1;
            ((ComboBox)C(f, "cbPayType")).Text = "Credit";
            C(f, "txtParty").Text = party;
            C(f, "txtProduct").Text = product;
            var pd = Grid(f, "dgvProductDetails");
            // Takes row 1 of the product list, or row 0 when the list has a single row, since
            // Math.Min(1, 1 - 1) gives 0.
            pd.CurrentCell = pd.Rows[Math.Min(1, pd.Rows.Count - 1)].Cells[1];
            // A KeyPress of '\r' stands for the user pressing Enter on the current row; the batch
            // grid is read only after this step.
            Call(f, "dgvProductDetails_KeyPress", null, new KeyPressEventArgs('\r'));
            var bd = Grid(f, "dgvBatchDetails");
            bd.CurrentCell = bd.Rows[0].Cells[0];
            Call(f, "dgvBatchDetails_KeyPress", null, new KeyPressEventArgs('\r'));
            // The tests expect two-decimal text joined by a bar, such as "92.00|3.00" for rate 92
            // and discount 3.
            string rate = Dec(C(f, "txtRate").Text) + "|" + Dec(C(f, "txtDisc").Text);
            f.Close();
            return rate;
        }

        [Fact]
        public void PartyWiseRate_IsSavedListedOpenedModifiedAndDeleted_AndPricesThePartysSale()
        {
            var f = Open<frmPartyWiseRate>();
            Set(f, "cbParty", "SALE PARTY");
            // Product entries read as name, dash and pack size; the next two values are the rate
            // 92 and the discount 3 that the sale later returns.
            Grid(f, "dgv1").Rows.Add("SALE PROD A - 1", "92", "3", "10", "1");
            Call(f, "SAVE");
            // Assert.Equal compares the whole sequence, the confirmation and then the result, so
            // any extra message fails the test.
            Assert.Equal(new[] { "Are you sure to SAVE Party Wise Rates ?", "Saved" }, Dialogs.Shown);
            Assert.Equal("92.00|3.00", SaleRate("SALE PARTY", "SALE PROD A"));

            Call(f, "LIST");
            var list = Grid(f, "dgvList");
            // Single throws if the party has no list row or more than one, so the save must leave
            // exactly one entry for it.
            int r = list.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells["Party"].Value) == "SALE PARTY").Index;
            // The row index r is reused after the second LIST below, so this relies on the list
            // keeping its order after the modify.
            Call(f, "dgvList_CellDoubleClick", null, new DataGridViewCellEventArgs(0, r));
            var g = Grid(f, "dgv1");
            Assert.Equal(new object[] { "SALE PROD A - 1", 92m }, new[] { Cell(g, 0, 0), Dec(Cell(g, 0, 1)) });
            // Only the rate changes, so the sale should then give 95 with the discount still at 3.
            g.Rows[0].Cells[1].Value = "95";
            Call(f, "MODIFY");
            Assert.Contains("Updated", Dialogs.Shown);
            Assert.Equal("95.00|3.00", SaleRate("SALE PARTY", "SALE PROD A"));

            Call(f, "LIST");
            Call(f, "dgvList_CellDoubleClick", null, new DataGridViewCellEventArgs(0, r));
            Call(f, "DELETE");
            Assert.Contains("Deleted", Dialogs.Shown);
            // Deleting must remove the rows from the table as well as clear the screen.
            Assert.Equal("0", One("Select count(*) from mPartyWiseRate Where PwrLdgCode='LDG70001'"));
            f.Close();
        }
        [Fact]
        public void PartyWiseTypeWiseRate_PricesThePartysSaleOfTheType()
        {
            GeneralClass.InsUpDeleCall("Insert into mProductType (CompId, PtyCode, ProductType) values ('COID1001', 'PTY70001', 'TUBES')");
            GeneralClass.InsUpDeleCall("Update mProduct Set PtyCode='PTY70001' Where PrdCode='PRD70002'");
            var f = Open<frmPartyWiseTypeWiseRateMaster>();
            Set(f, "cbParty", "SALE PARTY");
            Grid(f, "dgv1").Rows.Add("TUBES", "44");
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            // The type-wise flag is switched on through settings. An expected discount of 0.00
            // means the type rate of 44 comes with no discount.
            Assert.Equal("44.00|0.00", SaleRate("SALE PARTY", "SALE PROD B", () => GeneralClass.PartyWiseTypeWiseRateReqrd = "True"));
            f.Close();
        }

        [Fact]
        public void ProductWiseRate_PricesTheSaleAtThePartysRateTypeAndPrints()
        {
            // The party's SaleRate value picks which of the product's rate columns the sale uses.
            // With Rate3 the sale should give DcRate3's 43, not DcRate1's 41.
            GeneralClass.InsUpDeleCall("Update mLedger Set SaleRate='Rate3' Where LdgCode='LDG70001'");
            var f = Open<frmProductWiseRate>();
            var g = Grid(f, "dgv1");
            int r = g.Rows.Add("SALE PROD B - 1");
            g.Rows[r].Cells["DcRate1"].Value = "41";
            g.Rows[r].Cells["DcRate3"].Value = "43";
            g.Rows[r].Cells["DcDisc"].Value = "2";
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            Assert.Equal("43.00|2.00", SaleRate("SALE PARTY", "SALE PROD B"));

            Set(f, "cbPrintRate", "Rate3");
            Call(f, "PRINT");
            // Last takes the most recently opened report form, in case an earlier one is still
            // open.
            var rpt = Application.OpenForms.OfType<RptMasters>().Last();
            Assert.Contains("PrintRate: Rate3", rpt.Controls.Find("formulas", true).Single().Text);
            // Single also checks that the report holds exactly one row.
            Assert.Equal(43m, ViewerRows().Single()["ProdWrRate3"]);
            f.Close();
        }
        [Fact]
        public void PartyWiseRate_WithoutAParty_GivesTheScreensMessage()
        {
            var f = Open<frmPartyWiseRate>();
            Grid(f, "dgv1").Rows.Add("SALE PROD A - 1", "92", "0", "0", "0");
            Call(f, "SAVE");
            // Without a party the save stops at the message, and the whole table stays empty.
            Assert.Contains("Select Party Properly", Dialogs.Shown);
            Assert.Equal("0", One("Select count(*) from mPartyWiseRate"));
            f.Close();
        }

        [Fact]
        public void CategoryWiseRates_SetTheRateOfEveryProductOfTheCategory()
        {
            GeneralClass.InsUpDeleCall("Insert into mCategory (CompId, CatCode, Category) values ('COID1001', 'CAT70001', 'DILUTIONS')");
            GeneralClass.InsUpDeleCall("Update mProduct Set CatCode='CAT70001' Where PrdCode in ('PRD70001', 'PRD70002')");
            var f = Open<frmCategoryWiseRatesUpdateForHomeo>();
            // Choosing the category fills dgv1 with its products. Both products were moved into it
            // above, so two rows are expected.
            Set(f, "cbCategory", ((ComboBox)C(f, "cbCategory")).Items.IndexOf("DILUTIONS"));
            Assert.Equal(2, Grid(f, "dgv1").Rows.Count);
            // With rate option index 1, the check below finds SaleRate set to 65 while the MRP
            // stays at 120.
            Set(f, "cbRateOn", 1);
            Set(f, "txtRate", "65");
            // btnSet has to run before SAVE, because the rate typed in txtRate only reaches the
            // saved rows through this step.
            Call(f, "btnSet_Click", null, EventArgs.Empty);
            Call(f, "SAVE");
            Assert.Contains("Updated", Dialogs.Shown);
            // group_concat with ORDER BY PrdCode and a separator is MySQL syntax; the ordering
            // makes the text of the two rates predictable.
            Assert.Equal("65.00|65.00", One("Select group_concat(SaleRate order by PrdCode separator '|') from mProduct Where CatCode='CAT70001'"));
            Assert.Equal("120.00", One("Select MRP from mProduct Where PrdCode='PRD70001'"));
            f.Close();
        }

        [Fact]
        public void CategoryWiseRates_LeaveAnotherCompanysProductAsItWas()
        {
            GeneralClass.InsUpDeleCall("Insert into mCategory (CompId, CatCode, Category) values ('COID1002', 'CAT19901', 'MOTHER TINCTURES')");
            string mine = PurchaseTests.AddProduct("ARNICA Q", "COID1002", "MOTHER TINCTURES"), other = PurchaseTests.AddProduct("ZINC SYRUP", "COID1003");
            var f = Open<frmCategoryWiseRatesUpdateForHomeo>();
            // CompID is changed after Open and before the category is picked. The product in the
            // other company must keep its rate of 22.00 while the matching product gets 80.00.
            GeneralClass.CompID = "COID1002";
            Set(f, "cbCategory", ((ComboBox)C(f, "cbCategory")).Items.IndexOf("MOTHER TINCTURES"));
            Set(f, "cbRateOn", 1);
            Set(f, "txtRate", "80");
            Call(f, "btnSet_Click", null, EventArgs.Empty);
            Call(f, "SAVE");
            Assert.Equal("80.00|22.00", One("Select group_concat(SaleRate order by PrdCode separator '|') from mProduct Where PrdCode in ('" + mine + "', '" + other + "')"));
            f.Close();
        }

        [Fact]
        public void StationWiseRates_GiveTheDocketItsRateFreightAndDeliveryDate()
        {
            GeneralClass.InsUpDeleCall("Insert into mDistrict (DstCode, SttCode, District) values ('DST70001', 'STT10001', 'NASIK')");
            var f = Open<frmTptPartyWiseRates>();
            Set(f, "cbParty", "SALE PARTY");
            Grid(f, "dgv1").Rows.Add("NASIK", "Weight", "8.5", "3", "0", "0");
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            f.Close();

            var d = Open<frmTptBookingDocket>();
            // CodeParty and ToStnCode are private fields, which is why NonPublic and Instance are
            // needed. If GetField returns null, SetValue throws and the test fails here.
            d.GetType().GetField("CodeParty", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(d, "LDG70001");
            d.GetType().GetField("ToStnCode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(d, "DST70001");
            Set(d, "txtChargedWeight", "100");
            Set(d, "cbBillingOn", 0);
            Call(d, "fillRatesAndCalc");
            // On weight billing with charged weight 100 and the saved rate 8.5, the freight is 8.5
            // × 100 = 850.
            Assert.Equal(new[] { 8.5m, 850m }, new[] { Dec(C(d, "txtRate").Text), Dec(C(d, "txtFreight").Text) });
            // The saved transit of 3 days puts the delivery date at today plus 3.
            Assert.Equal(DateTime.Now.Date.AddDays(3), ((DateTimePicker)C(d, "dtpDelevery")).Value.Date);
            d.Close();
        }

        [Fact]
        public void StationWiseRates_ASlabThenAFlatRate_GiveTheDocketTheFlatRateOutsideTheSlab()
        {
            var d = Open<frmTptBookingDocket>();
            GeneralClass.InsUpDeleCall("Insert into mDistrict (DstCode, SttCode, District) values ('DST70002', 'STT10001', 'SATARA')");
            const string rate = "Insert into tptPartyWiseRate (TpwrRateOn, TpwrRate, TransitDay, LdgCode, DstCode, CompId, TpwrFromRange, TpwrToRange) values ";
            // A slab of 500 to 1000 at rate 12 with 2 days, followed by a flat row (0 to 0) at 9.5
            // with 4 days.
            GeneralClass.InsUpDeleCall(rate + "('Weight', 12, '2', 'LDG70001', 'DST70002', '" + GeneralClass.CompID + "', 500, 1000)");
            GeneralClass.InsUpDeleCall(rate + "('Weight', 9.5, '4', 'LDG70001', 'DST70002', '" + GeneralClass.CompID + "', 0, 0)");
            d.GetType().GetField("CodeParty", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(d, "LDG70001");
            d.GetType().GetField("ToStnCode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(d, "DST70002");
            Set(d, "txtChargedWeight", "100");
            Set(d, "cbBillingOn", 0);
            // Here the calculation is started by leaving the unit box, not by calling
            // fillRatesAndCalc directly.
            Call(d, "cbUnit_Leave", null, EventArgs.Empty);
            // A charged weight of 100 lies outside 500 to 1000, so the flat row applies: 9.5 × 100
            // = 950, with 4 transit days.
            Assert.Equal(new[] { 9.5m, 950m }, new[] { Dec(C(d, "txtRate").Text), Dec(C(d, "txtFreight").Text) });
            Assert.Equal(DateTime.Now.Date.AddDays(4), ((DateTimePicker)C(d, "dtpDelevery")).Value.Date);
            d.Close();
        }

        [Fact]
        public void BundleOfProducts_IsSavedListedOpenedModifiedAndDeleted_AndOfferedByTheSale()
        {
            var f = Open<frmBudleOfProducts>();
            // The code shown on the new form is read before saving and is used afterwards to find
            // this bundle's rows.
            string code = C(f, "txtCode").Text;
            Set(f, "txtUserCode", "KIT1");
            Set(f, "txtBundle", "STARTER KIT");
            Set(f, "cbUnit", "PCS");
            Set(f, "txtPackSize", "1 SET");
            Set(f, "txtSaleRate", "140");
            var g = Grid(f, "dgv1");
            g.Rows.Add("SALE PROD A - 1", "1");
            g.Rows.Add("SALE PROD B - 1", "2");
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to SAVE Bundle ?", "Saved" }, Dialogs.Shown);

            var s = new frmSale();
            Dialogs.Answer(() => { s.Show(); Application.DoEvents(); });
            Call(s, "fillBundleProds");
            // dtBundleProducts is a private field, read by reflection after fillBundleProds has
            // filled it.
            var bundles = (DataTable)s.GetType().GetField("dtBundleProducts", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(s);
            Assert.Equal("STARTER KIT|1 SET|PCS", bundles.AsEnumerable().Where(r => r["BPrdCode"].ToString() == code).Select(r => r["BundleProduct"] + "|" + r["BPrdPackSize"] + "|" + r["Unit"]).Single());
            s.Close();

            Call(f, "LIST");
            var list = Grid(f, "dgvList");
            int r = list.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells["Code"].Value) == code).Index;
            Call(f, "dgvList_CellDoubleClick", null, new DataGridViewCellEventArgs(0, r));
            // The second grid row comes back with product B and quantity 2, as entered before the
            // save.
            Assert.Equal(new object[] { "STARTER KIT", "SALE PROD B - 1", 2m }, new object[] { C(f, "txtBundle").Text, Cell(g, 1, 0), Dec(Cell(g, 1, 1)) });
            Set(f, "txtSaleRate", "150");
            Call(f, "MODIFY");
            Assert.Contains("Updated", Dialogs.Shown);
            // After the modify the sale rate should be 150.00 and both detail rows should still
            // exist, which gives "150.00|2".
            Assert.Equal("150.00|2", One("Select Concat(BprdSaleRate, '|', (Select count(*) from mBundleProdDet Where BprdCode='" + code + "')) from mBundleProduct Where BprdCode='" + code + "'"));

            Call(f, "LIST");
            Call(f, "dgvList_CellDoubleClick", null, new DataGridViewCellEventArgs(0, r));
            Call(f, "DELETE");
            Assert.Contains("Deleted", Dialogs.Shown);
            // Deleting the bundle must also remove its detail rows.
            Assert.Equal("0", One("Select count(*) from mBundleProdDet Where BprdCode='" + code + "'"));
            f.Close();
        }

        [Fact]
        public void OpeningStock_IsSavedListedOpenedModifiedAndDeleted_AndShownByTheStockReport()
        {
            GeneralClass.InsUpDeleCall("Insert into mCategory (CompId, CatCode, Category) values ('COID1001', 'CAT70009', 'OPENINGS')");
            // The product is inserted with purchase rate 30, sale rate 40 and MRP 50, so the form
            // should fill txtRate with 30, txtMRP with 50 and txtSaleRate with 40.
            GeneralClass.InsUpDeleCall("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, CatCode, QtyBox, PurcRate, SaleRate, MRP, PrdStatus) values ('COID1001', 'PRD70009', 'OPENING ITEM', '1', 'UNT70001', 'CAT70009', 1, 30, 40, 50, 'Active')");
            var f = Open<frmOpeningStock>();
            Set(f, "cbProduct", ((ComboBox)C(f, "cbProduct")).Items.IndexOf("OPENING ITEM - 1"));
            Assert.Equal(new[] { 30m, 50m, 40m }, new[] { Dec(C(f, "txtRate").Text), Dec(C(f, "txtMRP").Text), Dec(C(f, "txtSaleRate").Text) });
            Set(f, "txtBatchNo", "OB1");
            Set(f, "cbStore", "SALE STORE");
            Set(f, "txtQty", "12");
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to SAVE Opening Stock ?", "Saved" }, Dialogs.Shown);
            // The stored quantity carries three decimals and the sale rate two, so 12 is stored as
            // "12.000" and 40 as "40.00".
            Assert.Equal("OB1|12.000|40.00|FNY10001", One("Select Concat(BatchNo, '|', Qty, '|', SaleRate, '|', FnYrCode) from mOpStock Where PrdCode='PRD70009'"));
            // OPENINGS holds only this product, so the category's stock equals the opening
            // quantity of 12.
            Assert.Equal(12m, StockOf("OPENINGS"));

            var g = Grid(f, "dgv1");
            int r = g.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells["Product"].Value) == "OPENING ITEM - 1").Index;
            Call(f, "dgv1_CellDoubleClick", null, new DataGridViewCellEventArgs(0, r));
            Assert.Equal("OB1", C(f, "txtBatchNo").Text);
            Set(f, "txtQty", "15");
            Call(f, "MODIFY");
            Assert.Contains("Updated", Dialogs.Shown);
            Assert.Equal(15m, StockOf("OPENINGS"));

            // The row is looked up again instead of reusing r, so it is found wherever it sits
            // after the modify.
            r = g.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells["Product"].Value) == "OPENING ITEM - 1").Index;
            Call(f, "dgv1_CellDoubleClick", null, new DataGridViewCellEventArgs(0, r));
            Call(f, "DELETE");
            Assert.Contains("Deleted", Dialogs.Shown);
            // The delete check uses tProductLedger, the table the stock totals came from, not
            // mOpStock.
            Assert.Equal("0", One("Select count(*) from tProductLedger Where PrdlPrdCode='PRD70009'"));
            f.Close();
        }

        /// <summary>The category's stock in all stores up to the year's last day, as the category wise stock report shows it.</summary>
        static decimal StockOf(string category)
        {
            var f = Open<frmCategoryWiseStock>();
            // Index 0 selects the first entry of the company and HSN lists.
            Set(f, "cbCategory", category); Set(f, "cbCompany", 0); Set(f, "cbHsn", 0);
            Set(f, "chbSelectAllStore", true);
            // Counting up to the last day of the financial year includes the opening stock.
            Set(f, "dtpUpTo", GeneralClass.FinyrEnd);
            Call(f, "SHOW");
            // The report's total box gives the quantity summed over all stores.
            decimal total = Dec(C(f, "txtTotal").Text);
            f.Close();
            return total;
        }

        [Fact]
        public void MasterReport_ShowsTheRowsHavingTheTextAndPrintsThem()
        {
            var f = Open<frmMasterReports>();
            Set(f, "cbMaster", ((ComboBox)C(f, "cbMaster")).Items.IndexOf("Product"));
            Set(f, "txtFilter", "PROD B");
            Call(f, "SHOW");
            var g = Grid(f, "dgvList");
            // The filter "PROD B" must match exactly one product, and the array comparison fails
            // on any extra row.
            Assert.Equal(new object[] { "SALE PROD B" }, g.Rows.Cast<DataGridViewRow>().Select(x => x.Cells["Product"].Value).ToArray());
            Call(f, "PRINT");
            Assert.Contains(ViewerRows(), x => x["Product"].ToString() == "SALE PROD B");

            Set(f, "cbMaster", ((ComboBox)C(f, "cbMaster")).Items.IndexOf("Ledger"));
            Set(f, "txtFilter", "SALE PARTY");
            Call(f, "SHOW");
            string file = OutFile("ledgers.xls");
            // With a file path given, PRINT on the ledger master writes an Excel file. Its text
            // must contain the filtered party.
            CallSaving(f, file, "PRINT");
            Assert.Contains("Excel file created", Dialogs.Shown);
            Assert.Contains("SALE PARTY", System.IO.File.ReadAllText(file));
            f.Close();
        }
    }
}
