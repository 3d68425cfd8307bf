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
        static T Open<T>() where T : Form, new() => AccountsTests.Open<T>();

        static Control C(Form f, string name) => AccountsTests.C(f, name);

        static void Call(Form f, string method, params object[] args) => AccountsTests.Call(f, method, args);

        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        /// <summary>Saves a row named name (with the other fields given) and returns its code.</summary>
        static string Save(Form f, string name, params object[] fields)
        {
            C(f, "txtName").Text = name;
            for (int i = 0; i < fields.Length; i += 2) AccountsTests.Set(f, (string)fields[i], fields[i + 1]);
            string code = C(f, "txtCode").Text;
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Last().EndsWith("Saved"), string.Join("|", Dialogs.Shown));
            return code;
        }

        /// <summary>Opens the listed row named name, as its double-click does.</summary>
        static void OpenRow(Form f, string name)
        {
            var g = (DataGridView)C(f, "dgv1");
            int row = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == name).Index;
            typeof(frmMasterBase).GetMethod("dgv1_CellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(f, new object[] { g, new DataGridViewCellEventArgs(1, row) });
        }

        /// <summary>What a reading screen lists in its box after its own fill.</summary>
        static string[] Listed(Type reader, string fill, string box)
        {
            Form r = null;
            Dialogs.Answer(() => r = (Form)Activator.CreateInstance(reader));
            Call(r, fill);
            string[] items = ((ComboBox)C(r, box)).Items.Cast<object>().Select(o => o.ToString()).ToArray();
            r.Dispose();
            return items;
        }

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
            var f = (Form)typeof(AccountsTests).GetMethod("Open", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).MakeGenericMethod(master).Invoke(null, null);
            Assert.Equal(firstCode, Save(f, "FIRST ONE"));
            Assert.Contains("FIRST ONE", Listed(reader, fill, box));

            // the product master keeps the generic, the manufacturer and the mode by name
            bool byName = new[] { "Generic", "CompMfg", "ProductMode" }.Contains(useColumn);
            ReportData.Row(useTable, useColumn, byName ? "FIRST ONE" : firstCode);
            OpenRow(f, "FIRST ONE");
            Call(f, "DELETE");
            Assert.Contains(Dialogs.Shown, m => m.Contains("is Used In"));

            // renamed, it is still the one in use
            OpenRow(f, "FIRST ONE");
            C(f, "txtName").Text = "RENAMED ONE";
            Call(f, "MODIFY");
            string[] listed = Listed(reader, fill, box);
            Assert.Contains("RENAMED ONE", listed);
            Assert.DoesNotContain("FIRST ONE", listed);
            OpenRow(f, "RENAMED ONE");
            Call(f, "DELETE");
            Assert.Contains(Dialogs.Shown, m => m.Contains("is Used In"));

            GeneralClass.InsUpDeleCall("Delete from " + useTable + " Where " + useColumn + "='" + (byName ? "RENAMED ONE" : firstCode) + "'");
            OpenRow(f, "RENAMED ONE");
            Call(f, "DELETE");
            Assert.EndsWith("Deleted", Dialogs.Shown.Last());
            Assert.DoesNotContain("RENAMED ONE", Listed(reader, fill, box));
            f.Close();
        }
    }
}
