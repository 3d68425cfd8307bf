/*
 * Drives the master screens through their own handlers and checks the results against the database
 * and against the screens that read them. One theory runs the same scenario over a table of
 * masters. It saves a row and expects that master's first code, then finds the row in the reader's
 * combo box. It adds a row that uses it and expects delete to be refused, renames it and checks
 * again, then removes the using row and deletes it. Save, OpenRow and Listed are the steps most
 * tests combine. The facts cover masters with extra rules: nested state, district and place,
 * account groups, excise heads, consignors, stores, vehicle types and user rights.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The masters of Master › List, Account Group and Tax Heads › Excise, each driven through its
    /// own code under Xvfb: a row saved appears in the box of a screen that reads it, a row in use
    /// is not deleted, a rename keeps it in use, and an unused one is deleted.
    /// </summary>
    public class MasterListTests
    {
        /// <summary>
        /// These three helpers forward to the AccountsTests helpers of the same names, so both
        /// suites open forms, find controls and call handlers the same way.
        /// </summary>
        static T Open<T>() where T : Form, new() => AccountsTests.Open<T>();

        static Control C(Form f, string name) => AccountsTests.C(f, name);

        static void Call(Form f, string method, params object[] args) => AccountsTests.Call(f, method, args);

        /// <summary>
        /// Returns the first column of the first row as a string, or null when the query yields no
        /// rows; the account group test relies on that null to show a deleted group is gone.
        /// </summary>
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        /// <summary>Saves a row named name (with the other fields given) and returns its code.</summary>
        static string Save(Form f, string name, params object[] fields)
        {
            C(f, "txtName").Text = name;
            // fields holds name and value pairs read two at a time, so ("cbState", "GOA") sets one
            // control; an odd count makes fields[i + 1] run past the end and throw.
            for (int i = 0; i < fields.Length; i += 2) AccountsTests.Set(f, (string)fields[i], fields[i + 1]);
            // The code is read before SAVE, so the value returned is the code the form showed for
            // the new row, which callers compare with each master's first code.
            string code = C(f, "txtCode").Text;
            Call(f, "SAVE");
            // Only the last dialog has to end in Saved, so earlier prompts do not fail the save;
            // on failure the message lists every dialog shown.
            Assert.True(Dialogs.Shown.Last().EndsWith("Saved"), string.Join("|", Dialogs.Shown));
            return code;
        }

        /// <summary>Opens the listed row named name, as its double-click does.</summary>
        static void OpenRow(Form f, string name)
        {
            var g = (DataGridView)C(f, "dgv1");
            // Single throws if no row, or more than one row, shows the name in column 1, so names
            // opened this way must be unique in the list.
            int row = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == name).Index;
            // The handler is private on frmMasterBase, so it is reached through reflection and
            // given the grid as sender and column 1 of the found row, as a double-click on the
            // name cell would.
            typeof(frmMasterBase).GetMethod("dgv1_CellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(f, new object[] { g, new DataGridViewCellEventArgs(1, row) });
        }

        /// <summary>What a reading screen lists in its box after its own fill.</summary>
        static string[] Listed(Type reader, string fill, string box)
        {
            Form r = null;
            // r is assigned inside the lambda so the form built within Dialogs.Answer can be used
            // after it returns.
            Dialogs.Answer(() => r = (Form)Activator.CreateInstance(reader));
            // fill is the reader's own method that loads the box, and a new reader is built on
            // each call, so every call reads the list afresh.
            Call(r, fill);
            string[] items = ((ComboBox)C(r, box)).Items.Cast<object>().Select(o => o.ToString()).ToArray();
            // The reader is disposed at once; only the copied strings leave the method.
            r.Dispose();
            return items;
        }

        /// <summary>
        /// Each entry pairs a master with a screen that offers its rows; the first code is what the
        /// first save must produce, e.g. CNT10002 for a country because the ledger test expects
        /// India to hold CNT10001.
        /// </summary>
        public static TheoryData<Type, string, Type, string, string, string, string> Masters()
        {
            // master, its first code, the reader, its fill, its box, a table and column that use a row
            var d = new TheoryData<Type, string, Type, string, string, string, string>();
            d.Add(typeof(frmGeneric), "GEN10001", typeof(frmProductMaster), "fillGeneric", "cbGeneric", "mProduct", "Generic");
            d.Add(typeof(frmCompany), "CMKT1001", typeof(frmProductMaster), "fillCompMkt", "cbMkt", "mProduct", "CompMkt");
            d.Add(typeof(frmCompanyMfg), "CMFG1001", typeof(frmProductMaster), "fillCompMfg", "cbMfg", "mProduct", "CompMfg");
            d.Add(typeof(frmCategory), "CAT10001", typeof(frmProductMaster), "fillCategory", "cbCategory", "mProduct", "CatCode");
            d.Add(typeof(frmUnit), "UNT10001", typeof(frmProductMaster), "fillUnits", "cbUnit1", "mProduct", "UntCode");
            d.Add(typeof(frmProductType), "PTY10001", typeof(frmProductMaster), "fillProductType", "cbType", "mProduct", "PtyCode");
            d.Add(typeof(frmProductMode), "PMD10001", typeof(frmProductMaster), "fillProductMode", "cbProdMode", "mProduct", "ProductMode");
            d.Add(typeof(frmCountry), "CNT10002", typeof(frmLedger), "fillCountry", "cbCountry", "mLedger", "CntCode");
            d.Add(typeof(frmBanks), "BNK10001", typeof(frmLedger), "fillBanks", "cbBank", "mLedger", "BnkCode");
            d.Add(typeof(frmTransporter), "TPT10001", typeof(frmLedger), "fillTransport", "cbTransport", "mLedger", "TptCode");
            d.Add(typeof(frmRoute), "RUT10001", typeof(frmLedger), "fillRoute", "cbRoute", "mLedger", "Route");
            d.Add(typeof(frmArea), "ARE10001", typeof(frmLedger), "fillArea", "cbArea", "mLedger", "Area");
            d.Add(typeof(frmDoctor), "DOCT1001", typeof(frmSale), "fillDoctors", "cbDoctor", "tSale", "SalDoctCode");
            d.Add(typeof(frmVoucherEntryTypes), "VET10001", typeof(frmVoucherEntry), "fillVoucherEntryTypes", "cbVoucherEntryType", "vPayment", "PayVouEntType");
            d.Add(typeof(frmPhoneDirectory), "PHD10001", typeof(frmTptBookingDocket), "fillCombos", "cbPhoneDirectory", "tptBookingDocket", "DocPHD");
            d.Add(typeof(frmTransportMode), "MOT10001", typeof(frmTptBookingDocket), "fillCombos", "cbModeOfTransport", "tptBookingDocket", "DocMotCode");
            d.Add(typeof(frmTptVehicleType), "VTYP100001", typeof(frmTptQuotationSale), "fillVehicleTypes", "cbVehicleType", "tptQuoteSaleDetail", "QtsVehTypeCode");
            return d;
        }

        [Theory]
        [MemberData(nameof(Masters))]
        public void MasterRowIsListedByItsReaderKeptWhileUsedRenamedAndDeleted(Type master, string firstCode, Type reader, string fill, string box, string useTable, string useColumn)
        {
            // The master type is only known at run time, so AccountsTests' non-public generic Open
            // is closed over it with MakeGenericMethod and invoked.
            var f = (Form)typeof(AccountsTests).GetMethod("Open", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).MakeGenericMethod(master).Invoke(null, null);
            Assert.Equal(firstCode, Save(f, "FIRST ONE"));
            Assert.Contains("FIRST ONE", Listed(reader, fill, box));

            // the product master keeps the generic, the manufacturer and the mode by name
            bool byName = new[] { "Generic", "CompMfg", "ProductMode" }.Contains(useColumn);
            // The using row refers by name for the three name-kept columns and by code otherwise;
            // with the wrong key the delete would not be blocked and the next assertion would
            // fail.
            ReportData.Row(useTable, useColumn, byName ? "FIRST ONE" : firstCode);
            OpenRow(f, "FIRST ONE");
            Call(f, "DELETE");
            // The refusal is searched for among all dialogs shown rather than only the last.
            Assert.Contains(Dialogs.Shown, m => m.Contains("is Used In"));

            // renamed, it is still the one in use
            OpenRow(f, "FIRST ONE");
            C(f, "txtName").Text = "RENAMED ONE";
            // For the name-kept columns the delete below is refused only if the rename was carried
            // into the using row, and the later cleanup deletes by the new name.
            Call(f, "MODIFY");
            string[] listed = Listed(reader, fill, box);
            Assert.Contains("RENAMED ONE", listed);
            // The old name must be gone from the reader, which shows the rename updated the row
            // rather than adding a second one.
            Assert.DoesNotContain("FIRST ONE", listed);
            OpenRow(f, "RENAMED ONE");
            Call(f, "DELETE");
            Assert.Contains(Dialogs.Shown, m => m.Contains("is Used In"));

            // Removing the using row by the key it now holds (the new name in the name-kept cases,
            // the code otherwise) leaves the master row unused.
            GeneralClass.InsUpDeleCall("Delete from " + useTable + " Where " + useColumn + "='" + (byName ? "RENAMED ONE" : firstCode) + "'");
            OpenRow(f, "RENAMED ONE");
            Call(f, "DELETE");
            // Only now must the delete succeed, shown by the last dialog ending in Deleted and by
            // the name leaving the reader's box.
            Assert.EndsWith("Deleted", Dialogs.Shown.Last());
            Assert.DoesNotContain("RENAMED ONE", Listed(reader, fill, box));
            f.Close();
        }

        /// <summary>
        /// Builds a screen that is only read from inside Dialogs.Answer; callers dispose it when
        /// done.
        /// </summary>
        static T Reader<T>() where T : Form, new()
        {
            T r = null;
            Dialogs.Answer(() => r = new T());
            return r;
        }

        /// <summary>
        /// Copies a combo box's items as strings so they compare by value with expected arrays.
        /// </summary>
        static string[] Items(Form f, string box) => ((ComboBox)C(f, box)).Items.Cast<object>().Select(o => o.ToString()).ToArray();

        [Fact]
        public void StatesDistrictsAndPlacesAreListedByTheLedgerUnderEachOther()
        {
            var s = Open<frmState>();
            // The state no. 30 given here is what the ledger later shows in txtGSTNo once this
            // state is chosen.
            string state = Save(s, "GOA", "cbCountry", "India", "txtStateNo", "30");
            var d = Open<frmDistt>();
            C(d, "txtName").Text = "NORTH GOA";
            Call(d, "SAVE");
            // A district saved with only a name is refused with the state prompt before the proper
            // save.
            Assert.Contains("Please Select State", Dialogs.Shown);
            Save(d, "NORTH GOA", "cbState", "GOA");
            var p = Open<frmPlace>();
            Save(p, "MAPUSA", "cbDistrict", "NORTH GOA");
            // The place was saved with only a district, so the state code stored on it must have
            // come from that district's state.
            Assert.Equal(state, One("Select SttCode from mPlace Where Place='MAPUSA'"));

            // the ledger master: a country's states, a state's districts (its GST no. starts the GSTIN), a district's places
            var l = Reader<frmLedger>();
            Call(l, "fillCountry");
            // Each box is filled only after the box above it holds text, because fillState,
            // fillDistrict and fillPlace are called in that order once the parent is chosen.
            C(l, "cbCountry").Text = "India";
            Call(l, "fillState");
            Assert.Contains("GOA", Items(l, "cbState"));
            C(l, "cbState").Text = "GOA";
            Call(l, "fillDistrict");
            // Equal rather than Contains: the district box must hold only the chosen state's
            // districts.
            Assert.Equal(new[] { "NORTH GOA" }, Items(l, "cbDist"));
            Assert.Equal("30", C(l, "txtGSTNo").Text);
            C(l, "cbDist").Text = "NORTH GOA";
            Call(l, "fillPlace");
            Assert.Equal(new[] { "MAPUSA" }, Items(l, "cbPlace"));
            l.Dispose();

            // Deletes are tried from the top down: each parent is refused while its child exists,
            // and the place, with nothing under it, is deleted.
            OpenRow(s, "GOA");
            Call(s, "DELETE");
            Assert.Contains("This State is Used In District Master, Can't Delete !!! ", Dialogs.Shown);
            OpenRow(d, "NORTH GOA");
            Call(d, "DELETE");
            Assert.Contains("This District is Used In Place Master, Can't Delete !!! ", Dialogs.Shown);
            OpenRow(p, "MAPUSA");
            Call(p, "DELETE");
            Assert.Equal("0", One("Select count(*) from mPlace"));
            foreach (Form f in new Form[] { s, d, p }) f.Close();
        }

        [Fact]
        public void TheLedgerOpensWithTheMastersListedAndSavesThePartysState()
        {
            // The bank and group are inserted directly and removed in finally, so they do not stay
            // behind when an assertion fails.
            GeneralClass.InsUpDeleCall("Insert into mBanks (BnkCode, Bank) values ('BNK19901', 'CANARA BANK')");
            GeneralClass.InsUpDeleCall("Insert into mAcGroup (CompId, AcgCode, GroupName, UnderGroup) values ('COID1001', 'ACG19901', 'DEBTORS 35', 'MAIN GROUPS')");
            try
            {
                var l = Open<frmLedger>();
                // The ledger must list the bank as soon as it opens, with no fill called; Equal
                // means it is the only bank.
                Assert.Equal(new[] { "CANARA BANK" }, Items(l, "cbBank"));
                C(l, "cbCountry").Text = "India";
                // The country's leave handler runs before the state is typed, as focus leaving the
                // box would run it.
                Call(l, "cbCountry_Leave", l, EventArgs.Empty);
                C(l, "cbState").Text = "Maharashtra";
                C(l, "cbUnderGrp").Text = "DEBTORS 35";
                C(l, "cbParty").Text = "STATE PARTY";
                Call(l, "SAVE");
                // The saved party holds codes rather than names: CNT10001 for India and STT10001
                // for Maharashtra, which the theory's country entry relies on.
                Assert.Equal("CNT10001|STT10001", One("Select concat_ws('|', CntCode, SttCode) from mLedger Where Party='STATE PARTY'"));
                l.Close();
            }
            finally
            {
                GeneralClass.InsUpDeleCall("Delete from mBanks Where BnkCode='BNK19901'");
                GeneralClass.InsUpDeleCall("Delete from mAcGroup Where AcgCode='ACG19901'");
            }
        }

        [Fact]
        public void AccountGroupsNestAndKeepTheNamesOtherScreensUse()
        {
            var g = Open<frmAcGroup>();
            // A group saved with no parent chosen goes under MAIN GROUPS, as checked below.
            Save(g, "CURRENT ASSETS");
            OpenRow(g, "SUNDRY DEBTORS");
            C(g, "cbUnderGroup").Text = "CURRENT ASSETS";
            Call(g, "MODIFY");
            // OLD DEBTORS goes under SUNDRY DEBTORS, giving the chain CURRENT ASSETS, SUNDRY
            // DEBTORS, OLD DEBTORS that the later checks use; its code is kept for the ledger row.
            string old = Save(g, "OLD DEBTORS", "cbUnderGroup", "SUNDRY DEBTORS");
            Assert.Equal("MAIN GROUPS", One("Select UnderGroup from mAcGroup Where GroupName='CURRENT ASSETS'"));
            // The ledger's list may hold other groups too, so the three names need only be a
            // subset of it.
            Assert.Subset(new System.Collections.Generic.HashSet<string>(Listed(typeof(frmLedger), "fillAcGroup", "cbUnderGrp")),
                new System.Collections.Generic.HashSet<string> { "CURRENT ASSETS", "SUNDRY DEBTORS", "OLD DEBTORS" });

            OpenRow(g, "SUNDRY DEBTORS");
            C(g, "txtName").Text = "DEBTORS";
            Call(g, "MODIFY");
            // SUNDRY DEBTORS could be moved but can be neither renamed nor deleted.
            Assert.Contains("This Group is used by the program, Can't Rename !!! ", Dialogs.Shown);
            OpenRow(g, "SUNDRY DEBTORS");
            Call(g, "DELETE");
            Assert.Contains("This Group is used by the program, Can't Delete !!! ", Dialogs.Shown);
            OpenRow(g, "CURRENT ASSETS");
            C(g, "cbUnderGroup").Text = "OLD DEBTORS";
            Call(g, "MODIFY");
            // Putting CURRENT ASSETS under OLD DEBTORS would close the chain into a loop, so it is
            // refused.
            Assert.Contains("A Group can't be Under itself or its Sub Group !!! ", Dialogs.Shown);

            // a rename is carried to the sub groups
            OpenRow(g, "CURRENT ASSETS");
            C(g, "txtName").Text = "CURRENT ASSETS (NET)";
            Call(g, "MODIFY");
            // SUNDRY DEBTORS was moved under CURRENT ASSETS, so its UnderGroup must follow the
            // rename.
            Assert.Equal("CURRENT ASSETS (NET)", One("Select UnderGroup from mAcGroup Where GroupName='SUNDRY DEBTORS'"));

            // A ledger is inserted under OLD DEBTORS by its code to make that group used.
            GeneralClass.InsUpDeleCall("Insert into mLedger (CompID, LdgCode, Party, AcgCode) values ('COID1001', 'LDG95101', 'OLD CUSTOMER', '" + old + "')");
            OpenRow(g, "OLD DEBTORS");
            Call(g, "DELETE");
            Assert.Contains("This Group is Used In Ledger Master, Can't Delete !!! ", Dialogs.Shown);
            // CURRENT ASSETS (NET) still has SUNDRY DEBTORS under it, so it stays; the two
            // refusals come from different checks.
            OpenRow(g, "CURRENT ASSETS (NET)");
            Call(g, "DELETE");
            Assert.Contains("This Group is Used In Sub Groups, Can't Delete !!! ", Dialogs.Shown);
            GeneralClass.InsUpDeleCall("Delete from mLedger Where LdgCode='LDG95101'");
            OpenRow(g, "OLD DEBTORS");
            Call(g, "DELETE");
            Assert.Null(One("Select GroupName from mAcGroup Where AcgCode='" + old + "'"));
            g.Close();
        }

        [Fact]
        public void ExciseHeadKeepsItsLedgersAndIsOfferedByTheProductMaster()
        {
            var f = Open<frmTaxExcise>();
            // One group and three ledgers are inserted first; the HE cess ledger sits under a
            // different group from the other two.
            foreach (string sql in new[] {
                "Insert into mAcGroup (CompId, AcgCode, GroupName, UnderGroup) values ('COID1001', 'ACG95202', 'CENTRAL EXCISE', 'DUTIES & TAXES')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode) values ('COID1001', 'LDG95201', 'EXCISE PAYABLE', 'ACG95202')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode) values ('COID1001', 'LDG95202', 'CESS PAYABLE', 'ACG95202')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode) values ('COID1001', 'LDG95203', 'HE CESS PAYABLE', 'ACG10014')" })
                GeneralClass.InsUpDeleCall(sql);
            // RefreshForm runs after the inserts so the form is set up again with those rows
            // present.
            Call(f, "RefreshForm");
            C(f, "txtName").Text = "EXCISE 12%";
            C(f, "txtExcisePer").Text = "12";
            // The leave handler derives txtTaxPer from the percent: 12 gives 12.36 here and 10
            // gives 10.30 later, each 1.03 times the excise percent.
            Call(f, "txtExcisePer_Leave", null, EventArgs.Empty);
            Assert.Equal("12.36", C(f, "txtTaxPer").Text);
            C(f, "cbExciseLedger").Text = "EXCISE PAYABLE";
            Call(f, "SAVE");
            // With only the excise ledger chosen, the save is refused with a prompt for the cess
            // ledger.
            Assert.Contains("Please Select CESS LEDGER", Dialogs.Shown);
            string code = Save(f, "EXCISE 12%", "cbCessLedger", "CESS PAYABLE", "cbHECessLedger", "HE CESS PAYABLE");
            // The three ledger columns hold the ledgers' codes in the order excise, cess, HE cess,
            // and both percents are stored with two decimals.
            Assert.Equal("12.00|12.36|LDG95201|LDG95202|LDG95203", One("Select concat_ws('|', ExcisePer, TaxPer, ExciseAmount, CessAmount, HECessAmount) from mExcise Where ExcCode='" + code + "'"));
            Assert.Contains("EXCISE 12%", Listed(typeof(frmProductMaster), "fillTaxes", "cbExcise"));

            OpenRow(f, "EXCISE 12%");
            // Opening the row puts the HE cess ledger's name back in its box from the stored code.
            Assert.Equal("HE CESS PAYABLE", C(f, "cbHECessLedger").Text);
            C(f, "txtExcisePer").Text = "10";
            Call(f, "txtExcisePer_Leave", null, EventArgs.Empty);
            Call(f, "MODIFY");
            Assert.Equal("10.30", One("Select TaxPer from mExcise Where ExcCode='" + code + "'"));
            f.Close();
        }

        [Fact]
        public void ConsignorIsListedByTheChallanReceiptWhichAddsItsOwnThroughTheSameProcedure()
        {
            var f = Open<frmConsignee>();
            // The flag is cleared before the save, so finding it set afterwards shows the save set
            // it; it is cleared again before the modify for the same reason.
            ClassForLocVar.ConsignorShouldBeFilled = false;
            string code = Save(f, "RAM TRADERS", "txtAdd1", "MG ROAD", "txtAdd3", "NEAR STATION", "txtPlace", "PUNE", "txtGstNo", "27ABCDE1234F1Z5", "txtMobile", "9876543210");
            Assert.Equal("CON10001", code);
            Assert.True(ClassForLocVar.ConsignorShouldBeFilled);
            // The saved row has type Consignor, and txtGstNo is stored in ConTinNo.
            Assert.Equal("Consignor|MG ROAD|NEAR STATION|PUNE|27ABCDE1234F1Z5|9876543210",
                One("Select concat_ws('|', ConType, ConAdd1, ConAdd3, ConPlace, ConTinNo, ConMobile) from mConsignee Where ConCode='" + code + "'"));

            var r = Reader<frmTptDocketChallanReceive>();
            Assert.Contains("RAM TRADERS", Items(r, "cbConsignor"));
            // the receipt's own add, and the transport purchase's, take the next codes
            C(r, "cbConsignor").Text = "SHYAM MILLS";
            // Typing an unknown name and leaving the box adds it as a consignor, SHYAM MILLS
            // taking CON10002.
            Call(r, "cbConsignor_Leave", null, EventArgs.Empty);
            Assert.Contains("Consignor Saved", Dialogs.Shown);
            r.Dispose();
            var t = Reader<frmTptPurchase>();
            C(t, "cbConsignor").Text = "GITA OILS";
            // The transport purchase adds GITA OILS the same way and takes CON10003, so the three
            // screens share one numbering.
            Call(t, "cbConsignor_Leave", null, EventArgs.Empty);
            Assert.Contains("Consignor Saved", Dialogs.Shown);
            t.Dispose();
            Call(f, "LIST");
            // The list is ordered by name, not code: GITA OILS comes first though it holds the
            // last code.
            Assert.Equal(new[] { "CON10003|GITA OILS", "CON10001|RAM TRADERS", "CON10002|SHYAM MILLS" },
                ((DataGridView)C(f, "dgv1")).Rows.Cast<DataGridViewRow>().Select(x => x.Cells[0].Value + "|" + x.Cells[1].Value));

            ClassForLocVar.ConsignorShouldBeFilled = false;
            OpenRow(f, "RAM TRADERS");
            Assert.Equal("PUNE", C(f, "txtPlace").Text);
            C(f, "txtPhone").Text = "020-2345678";
            Call(f, "MODIFY");
            Assert.Equal("020-2345678", One("Select ConPhone from mConsignee Where ConCode='" + code + "'"));
            Assert.True(ClassForLocVar.ConsignorShouldBeFilled);
            f.Close();
        }

        [Fact]
        public void StoreWithItsTypeIsOfferedByTheSaleAndTheRestaurantBill()
        {
            var f = Open<frmStore>();
            // cbRetailer is set by index; 0 is stored as N, and 1, set later, as Y.
            string code = Save(f, "COUNTER 1", "cbStoreType", "Counter", "cbRetailer", 0);
            Assert.Contains("COUNTER 1", Listed(typeof(frmSale), "fillStore", "cbStore"));
            var r = Reader<frmSaleCounterResta>();
            Call(r, "fillStore");
            // The restaurant bill keeps its stores in the private dtStores table, read here by
            // reflection.
            var stores = (DataTable)typeof(frmSaleCounterResta).GetField("dtStores", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(r);
            // The row's columns are, in order, the name, the code, the type and the retailer flag.
            Assert.Equal(new object[] { "COUNTER 1", code, "Counter", "N" }, stores.Rows.Cast<DataRow>().Single(x => x["Store"].ToString() == "COUNTER 1").ItemArray);
            r.Dispose();

            OpenRow(f, "COUNTER 1");
            Assert.Equal("Counter", C(f, "cbStoreType").Text);
            AccountsTests.Set(f, "cbRetailer", 1);
            Call(f, "MODIFY");
            Assert.Equal("Y", One("Select StorRetailer from mStore Where StorCode='" + code + "'"));
            f.Close();
        }

        [Fact]
        public void VehicleTypeAddedOnTheQuotationIsInTheMasterAndNumberedOn()
        {
            var f = Open<frmTptVehicleType>();
            var q = Reader<frmTptQuotationSale>();
            C(q, "cbVehicleType").Text = "TANKER";
            // Leaving the box with a new name saves the vehicle type from the quotation, before
            // the master has saved any.
            Call(q, "cbVehicleType_Leave", null, EventArgs.Empty);
            Assert.Contains("Vehicle Type Saved", Dialogs.Shown);
            q.Dispose();
            Call(f, "RefreshForm");
            // After the refresh the master offers VTYP100002, because the quotation's TANKER took
            // VTYP100001.
            Assert.Equal("VTYP100002", C(f, "txtCode").Text);
            OpenRow(f, "TANKER");
            Assert.Equal("VTYP100001", C(f, "txtCode").Text);
            Call(f, "DELETE");
            Assert.Equal("0", One("Select count(*) from mVehicleType"));
            f.Close();
        }

        [Fact]
        public void NameIsRequiredUniqueAndSavedOnlyWithTheRight()
        {
            var f = Open<frmStore>();
            Call(f, "SAVE");
            // The exact sequence shows an empty name is refused straight after the confirmation,
            // before anything is saved.
            Assert.Equal(new[] { "Are you sure to Save ?", "Please Enter Store" }, Dialogs.Shown);
            Save(f, "GODOWN A");
            C(f, "txtName").Text = "GODOWN A";
            Call(f, "SAVE");
            // Saving the same name a second time is refused.
            Assert.Contains("This Store is already Exist !!! ", Dialogs.Shown);

            // A rights table that denies only save on frmStore replaces the assigned rights for a
            // non-admin user.
            var rights = new DataTable();
            foreach (string c in new[] { "FormName", "OpSave", "OpModify", "OpDelete" }) rights.Columns.Add(c);
            rights.Rows.Add("frmStore", false, true, true);
            GeneralClass.dtUsrAuthAssigned = rights;
            GeneralClass.CurrUser = "CLERK";
            C(f, "txtName").Text = "GODOWN B";
            Call(f, "SAVE");
            // The user is set back to ADMIN as soon as SAVE returns, before the assertions run.
            GeneralClass.CurrUser = "ADMIN";
            Assert.Contains("You Are Not Authorised To Use This Option", Dialogs.Shown);
            // The refusal stops the insert: no GODOWN B row exists.
            Assert.Equal("0", One("Select count(*) from mStore Where Store='GODOWN B'"));
            f.Close();
        }
    }
}
