using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The transport delivery, document, own-vehicle and MIS report screens, each driven through
    /// its own code under Xvfb against the scratch database; the GRs, challans and bookings they
    /// work on are made through the booking, docket, challan and vehicle booking screens' saves.
    /// </summary>
    public class TransportScreenTests : IDisposable
    {
        static int seededFor = -1;

        readonly System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        readonly string subType = GeneralClass.CompSubType;
        public TransportScreenTests() => System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
        public void Dispose()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            GeneralClass.CompSubType = subType;
        }

        static void Seed()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.CompType = "TPT"; GeneralClass.MainCompanyStateNo = 27;
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            if (seededFor == Database.Made) return;
            foreach (string s in new[] {
                "Insert into mAcGroup (CompId, AcgCode, GroupName) values ('COID1001', 'TAG01', 'CASH-IN-HAND')",
                "Insert into mAcGroup (CompId, AcgCode, GroupName) values ('COID1001', 'TAG02', 'SUNDRY DEBTORS')",
                "Insert into mAcGroup (CompId, AcgCode, GroupName) values ('COID1001', 'TAG03', 'SUNDRY CREDITORS')",
                "Insert into mAcGroup (CompId, AcgCode, GroupName) values ('COID1001', 'TAG04', 'INDIRECT EXPENSES')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPC01', 'TPT CASH', 'TAG01', 'General')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType, SttCode, LdgGstType, GSTNo, BalanceType) values ('COID1001', 'TPP01', 'TPT SHIPPER', 'TAG02', 'Party', 'STT10001', 'REGISTERED', '27AAAAA0000A1Z5', 'Bill By Bill')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType, VehType, VehSize) values ('COID1001', 'TPV01', 'MH12AB1234', 'TAG03', 'Vehicle', 'TRUCK', 20)",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPB01', 'TPT BROKER', 'TAG03', 'Broker')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPF01', 'FREIGHT PURCHASE', 'TAG03', 'General')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPE01', 'VEHICLE INSURANCE', 'TAG04', 'General')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPE02', 'ROAD TAX PAID', 'TAG04', 'General')",
                "Insert into mDistrict (DstCode, SttCode, District) values ('TDS01', 'STT10001', 'PUNE')",
                "Insert into mDistrict (DstCode, SttCode, District) values ('TDS02', 'STT10001', 'NAGPUR')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType, SttCode, BalanceType) values ('COID1001', 'TPN01', 'RECEIVER STORES', 'TAG02', 'Consignee', 'STT10001', 'Bill By Bill')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'TSR02', 'Tpt Challan (Docket)', 'CH-', '', 3, 1, 'CH-001', 'FNY10001')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'TSR03', 'Tpt Challan Receive', 'RC-', '', 3, 1, 'RC-001', 'FNY10001')",
                "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Opening', 'TPP01', 'OP', '2026-04-01', 0, 0, 0, 0, 'FNY10001')",
                "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Opening', 'TPV01', 'OP', '2026-04-01', 0, 0, 0, 0, 'FNY10001')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPV02', 'MH12SV0001', 'TAG03', 'Self Vehicle')",
                "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Opening', 'TPV02', 'OP', '2026-04-01', 0, 0, 0, 0, 'FNY10001')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'TSR01', 'G.R. No.', 'D-', '', 3, 701, 'D-701', 'FNY10001')",
                "Insert into mUnit (CompId, UntCode, Unit) values ('COID1001', 'TUN01', 'KGS')",
                "Insert into mCategory (CompId, CatCode, Category) values ('COID1001', 'TCT01', 'GENERAL GOODS')",
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer) values ('COID1001', 'TTX00', 'Sales', 'TPT NIL', 0)",
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer) values ('COID1001', 'TTX05', 'Sales', 'TPT GST 5%', 5)",
                "Insert into mConsignee (CompId, ConCode, ConName, ConAdd1, ConType) values ('COID1001', 'TCN01', 'SENDER MILLS', 'PUNE', 'Consignor')",
                "Insert into mConsignee (CompId, ConCode, ConName, ConAdd1) values ('COID1001', 'TCN02', 'RECEIVER STORES', 'NAGPUR')" })
                GeneralClass.InsUpDeleCall(s);
            seededFor = Database.Made;
        }

        static T Open<T>() where T : Form, new()
        {
            Seed();
            T f = null;
            Dialogs.Answer(() => { f = new T(); f.Show(); Application.DoEvents(); });
            return f;
        }

        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).First();

        static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        static void Do(Form f, Action<ICommon> a) => Dialogs.Answer(() => a((ICommon)f));

        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        [Fact]
        public void MoneyReceipt_IsSavedListedOpenedModifiedPrintedAndDeleted()
        {
            var f = Open<frmTptMoneyReceipt>();
            string no = C<ComboBox>(f, "cbMrcNo").Text;
            Assert.Equal("MR-1", no);
            C<TextBox>(f, "txtGRNo").Text = "R-11";
            C<ComboBox>(f, "cbParty").Text = "TPT SHIPPER";
            C<ComboBox>(f, "cbTax").Text = "TPT GST 5%";
            C<TextBox>(f, "txtFreight").Text = "2000";
            Do(f, c => c.SAVE());
            Assert.Contains("Receipt Saved Successfully", Dialogs.Shown);
            Assert.Equal("TPP01|TTX05|REGISTERED|Local|2000.00|100.00|2100.00",
                One("Select Concat(LdgCode,'|',MrcTaxCode,'|',MrcGstType,'|',MrcTaxType,'|',MrcFreight,'|',MrcTaxAmt,'|',MrcGrandTotal) from tptMoneyReceipt Where MrcNo='MR-1'"));
            Assert.Equal("MR-2", C<ComboBox>(f, "cbMrcNo").Text);

            Do(f, c => c.LIST());
            Assert.Contains("MR-1", C<ComboBox>(f, "cbMrcNo").Items.Cast<string>());
            C<ComboBox>(f, "cbMrcNo").Text = "MR-1";
            Call(f, "cbMrcNo_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.Equal("R-11", C<TextBox>(f, "txtGRNo").Text);
            C<TextBox>(f, "txtFreight").Text = "3000";
            Do(f, c => c.MODIFY());
            Assert.Contains("Receipt Modified Successfully", Dialogs.Shown);
            Assert.Equal("3150.00", One("Select MrcGrandTotal from tptMoneyReceipt Where MrcNo='MR-1'"));

            Call(f, "fillReceipt", "MR-1");
            Do(f, c => c.PRINT());
            Assert.Equal("R-11", Screen.ViewerRows().Single()["MrcGRNo"]);

            Do(f, c => c.DELETE());
            Assert.Contains("Receipt Deleted Successfully", Dialogs.Shown);
            Assert.Null(One("Select MrcNo from tptMoneyReceipt Where MrcNo='MR-1'"));
            f.Close();
        }

        [Fact]
        public void MoneyReceipt_WithoutGRNo_GivesTheCodesMessage()
        {
            var f = Open<frmTptMoneyReceipt>();
            C<ComboBox>(f, "cbParty").Text = "TPT SHIPPER";
            C<TextBox>(f, "txtFreight").Text = "2000";
            Do(f, c => c.SAVE());
            Assert.Contains("Enter G.R. No.", Dialogs.Shown);
            Assert.Equal("0", One("Select count(*) from tptMoneyReceipt"));
            f.Close();
        }
    }
}
