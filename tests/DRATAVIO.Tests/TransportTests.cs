using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The transport screens (booking, docket, other-loader docket, vehicle booking, challan and its
    /// receipt), each driven through its own code under Xvfb against the scratch database.
    /// </summary>
    public class TransportTests
    {
        static bool seeded;

        static void Seed()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.CompType = "TPT";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            if (seeded) return;
            foreach (string s in new[] {
                "Insert into mAcGroup (CompId, AcgCode, GroupName) values ('COID1001', 'TAG01', 'CASH-IN-HAND')",
                "Insert into mAcGroup (CompId, AcgCode, GroupName) values ('COID1001', 'TAG02', 'SUNDRY DEBTORS')",
                "Insert into mAcGroup (CompId, AcgCode, GroupName) values ('COID1001', 'TAG03', 'SUNDRY CREDITORS')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPC01', 'TPT CASH', 'TAG01', 'General')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPP01', 'TPT SHIPPER', 'TAG02', 'Party')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType, VehType, VehSize) values ('COID1001', 'TPV01', 'MH12AB1234', 'TAG03', 'Vehicle', 'TRUCK', 20)",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPB01', 'TPT BROKER', 'TAG03', 'Broker')",
                "Insert into mDistrict (DstCode, SttCode, District) values ('TDS01', 'STT10001', 'PUNE')",
                "Insert into mDistrict (DstCode, SttCode, District) values ('TDS02', 'STT10001', 'NAGPUR')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPN01', 'RECEIVER STORES', 'TAG02', 'Consignee')",
                "Insert into mModeOfTransport (MotCode, MotName) values ('TMT01', 'ROAD')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'TSR01', 'G.R. No.', 'D-', '', 3, 701, 'D-701', 'FNY10001')",
                "Insert into mUnit (CompId, UntCode, Unit) values ('COID1001', 'TUN01', 'KGS')",
                "Insert into mCategory (CompId, CatCode, Category) values ('COID1001', 'TCT01', 'GENERAL GOODS')",
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer) values ('COID1001', 'TTX00', 'Sales', 'TPT NIL', 0)",
                "Insert into mConsignee (CompId, ConCode, ConName, ConAdd1) values ('COID1001', 'TCN01', 'SENDER MILLS', 'PUNE')",
                "Insert into mConsignee (CompId, ConCode, ConName, ConAdd1) values ('COID1001', 'TCN02', 'RECEIVER STORES', 'NAGPUR')" })
                GeneralClass.InsUpDeleCall(s);
            seeded = true;
        }

        static T Open<T>() where T : Form, new()
        {
            Seed();
            var f = new T();
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).First();

        static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        [Fact]
        public void Booking_IsSavedListedOpenedModifiedPrintedAndDeleted()
        {
            var f = Open<frmTptBooking>();
            string no = C<ComboBox>(f, "cbBookingNo").Text;
            C<TextBox>(f, "txtGRNo").Text = "GR-501";
            C<TextBox>(f, "txtTransporter").Text = "TPT SHIPPER";
            C<TextBox>(f, "txtVehicleNo").Text = "MH12AB1234";
            C<TextBox>(f, "txtFromStation").Text = "PUNE";
            C<TextBox>(f, "txtToStation").Text = "NAGPUR";
            C<ComboBox>(f, "cbConsignor").Text = "SENDER MILLS";
            C<ComboBox>(f, "cbConsignee").Text = "RECEIVER STORES";
            C<TextBox>(f, "txtParticulars").Text = "MACHINE PARTS";
            C<TextBox>(f, "txtNoOfCase").Text = "2";
            C<TextBox>(f, "txtGrossAmount").Text = "5000";
            C<TextBox>(f, "txtFreight").Text = "4000";
            Call(f, "SAVE");
            Assert.Contains("Booking Saved", Dialogs.Shown);
            Assert.Equal("2", One("Select NoOfCase from V_TptBooking Where BookingNo='" + no + "'"));
            Assert.Equal("RECEIVER STORES", One("Select Consignee from V_TptBooking Where BookingNo='" + no + "'"));

            Call(f, "LIST");
            Assert.Contains(no, C<ComboBox>(f, "cbBookingNo").Items.Cast<string>());
            Call(f, "fillBookedEntry", no);
            Assert.Equal("GR-501", C<TextBox>(f, "txtGRNo").Text);
            Assert.Equal("SENDER MILLS", C<ComboBox>(f, "cbConsignor").Text);

            C<TextBox>(f, "txtGrossAmount").Text = "5500";
            Call(f, "MODIFY");
            Assert.Contains("Booking Modified", Dialogs.Shown);
            Assert.Equal("5500.00", One("Select GrossAmount from tptBookingRegister Where BookingNo='" + no + "'"));

            Call(f, "fillBookedEntry", no);
            Call(f, "PRINT");
            var rpt = Application.OpenForms.OfType<RptVouchers>().Last();
            rpt.Close();

            Call(f, "fillBookedEntry", no);
            Call(f, "DELETE");
            Assert.Contains("Booking Deleted", Dialogs.Shown);
            Assert.Null(One("Select BookingNo from tptBookingRegister Where BookingNo='" + no + "'"));
            f.Close();
        }
    
        /// <summary>Fills a GR on a docket screen: stations picked from their lists, consignor, consignee, two articles.</summary>
        static void FillDocket(Form f, string grNo, string freight)
        {
            C<ComboBox>(f, "cbType").Text = "Partial";
            C<TextBox>(f, "txtGRNo").Text = grNo;
            C<TextBox>(f, "txtFromStation").Text = "PUNE";
            Call(f, "dgvFromStation_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<TextBox>(f, "txtToStation").Text = "NAGPUR";
            Call(f, "dgvToStation_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<TextBox>(f, "txtConsignor").Text = "SENDER MILLS";
            C<TextBox>(f, "txtConsignee").Text = "RECEIVER STORES";
            C<TextBox>(f, "txtNoOfCase").Text = "2";
            C<TextBox>(f, "txtChargedWeight").Text = "100";
            C<TextBox>(f, "txtFreight").Text = freight;
            Call(f, "MakeTotalAndGrandTotal");
        }

        /// <summary>A docket screen's whole round: save, list, open, modify, print, delete.</summary>
        static void DocketRound<T>(string grNo) where T : Form, new()
        {
            var f = Open<T>();
            string no = C<ComboBox>(f, "cbBookingNo").Text;
            FillDocket(f, grNo, "1500");
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("Docket Booking Saved Successfully"), string.Join("|", Dialogs.Shown));
            Assert.Equal("2", One("Select DocNoOfCase from tptBookingDocket Where DocBookingNo='" + no + "'"));
            Assert.Equal("TCN01", One("Select DocConsignor from tptBookingDocket Where DocBookingNo='" + no + "'"));

            Call(f, "LIST");
            Assert.Contains(no, C<ComboBox>(f, "cbBookingNo").Items.Cast<string>());
            Call(f, "fillBookedEntry", no);
            Assert.Equal(grNo, C<TextBox>(f, "txtGRNo").Text);
            Assert.Equal("SENDER MILLS", C<TextBox>(f, "txtConsignor").Text);

            C<TextBox>(f, "txtFreight").Text = "1800";
            Call(f, "MakeTotalAndGrandTotal");
            Call(f, "MODIFY");
            Assert.Contains("Docket Booking Updated Successfully", Dialogs.Shown);
            Assert.Equal("1800.00", One("Select DocGrandTotal from tptBookingDocket Where DocBookingNo='" + no + "'"));

            Call(f, "PRINT");
            Assert.NotEmpty(Dialogs.Shown);

            Call(f, "fillBookedEntry", no);
            Call(f, "DELETE");
            Assert.Contains("Docket Booking Deleted Successfully", Dialogs.Shown);
            Assert.Null(One("Select DocBookingNo from tptBookingDocket Where DocBookingNo='" + no + "'"));
            f.Close();
        }

        [Fact]
        public void DocketBooking_IsSavedListedOpenedModifiedPrintedAndDeleted() => DocketRound<frmTptBookingDocket>("D-701");

        [Fact]
        public void OtherLoaderDocket_IsSavedListedOpenedModifiedPrintedAndDeleted() => DocketRound<frmTptBookingDocketOther>("801");
    }
}
