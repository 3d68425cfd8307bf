/*
 * Drives the transport screens end to end through their own private handlers and their saved rows.
 * Seed fills a scratch database with ledgers, stations, series and masters, and repeats that only
 * when Database.Made changes. Open builds and shows a form inside Dialogs.Answer. The helpers C,
 * Call and Raise then fill controls, invoke the form's own methods and fire its key and focus
 * events by reflection. Each test checks the outcome through Dialogs.Shown and One's single-value
 * queries. Tests that change GeneralClass settings or rights put them back in finally, so later
 * tests start from the same settings.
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
    /// The transport screens (booking, docket, other-loader docket, vehicle booking, challan and its
    /// receipt), each driven through its own code under Xvfb against the scratch database.
    /// </summary>
    public class TransportTests : IDisposable
    {
        /// <summary>
        /// Starts at -1 so the first Seed always inserts. After that, Seed skips the inserts only
        /// while Database.Made still equals the stored value, so a remade database is seeded again.
        /// </summary>
        static int seededFor = -1;   // the database (Database.Made) the rows below were put in

        // the screens write dates as dd/MM/yyyy and read them back with the machine's culture, as
        // on the machines the program is made for
        readonly System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts under en-GB. The field
        /// initializer above has already run, so culture holds the thread's previous culture.
        /// </summary>
        public TransportTests() => System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
        /// <summary>
        /// Puts back the culture captured before the constructor. This also undoes a test that
        /// switched to de-DE part way through.
        /// </summary>
        public void Dispose() => System.Threading.Thread.CurrentThread.CurrentCulture = culture;

        /// <summary>
        /// Must run before any screen opens, because the forms read the company, year and user from
        /// these GeneralClass fields while they are built.
        /// </summary>
        static void Seed()
        {
            // Database.Ready runs on every call, even when seeding is skipped, so the session
            // fields below always point at the company and year the rows were inserted for.
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.CompType = "TPT";
            // The financial year covers the dates used later (the opening rows and the booking
            // date set in the modify-days test), so those dates fall inside it.
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            // Returns after setting the session fields but before the inserts. Running them twice
            // on one database would add the rows a second time.
            if (seededFor == Database.Made) return;
            // The order matters: groups come before the ledgers that name them, and district and
            // ledger rows come before the tPartyLedger opening rows that make those ledgers appear
            // in the lists. Series rows give each screen its numbering, e.g. TSR02 gives the
            // prefix CH-, 3 digits and a start of 1.
            foreach (string s in new[] {
                "Insert into mAcGroup (CompId, AcgCode, GroupName) values ('COID1001', 'TAG01', 'CASH-IN-HAND')",
                "Insert into mAcGroup (CompId, AcgCode, GroupName) values ('COID1001', 'TAG02', 'SUNDRY DEBTORS')",
                "Insert into mAcGroup (CompId, AcgCode, GroupName) values ('COID1001', 'TAG03', 'SUNDRY CREDITORS')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPC01', 'TPT CASH', 'TAG01', 'General')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPP01', 'TPT SHIPPER', 'TAG02', 'Party')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType, VehType, VehSize) values ('COID1001', 'TPV01', 'MH12AB1234', 'TAG03', 'Vehicle', 'TRUCK', 20)",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPB01', 'TPT BROKER', 'TAG03', 'Broker')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPF01', 'FREIGHT PURCHASE', 'TAG03', 'General')",
                "Insert into mDistrict (DstCode, SttCode, District) values ('TDS01', 'STT10001', 'PUNE')",
                "Insert into mDistrict (DstCode, SttCode, District) values ('TDS02', 'STT10001', 'NAGPUR')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPN01', 'RECEIVER STORES', 'TAG02', 'Consignee')",
                "Insert into mModeOfTransport (MotCode, MotName) values ('TMT01', 'ROAD')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'TSR02', 'Tpt Challan (Docket)', 'CH-', '', 3, 1, 'CH-001', 'FNY10001')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'TSR03', 'Tpt Challan Receive', 'RC-', '', 3, 1, 'RC-001', 'FNY10001')",
                // opening rows: the party and vehicle lists show ledgers that have entries
                "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Opening', 'TPP01', 'OP', '2026-04-01', 0, 0, 0, 0, 'FNY10001')",
                "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Opening', 'TPV01', 'OP', '2026-04-01', 0, 0, 0, 0, 'FNY10001')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPV02', 'MH12SV0001', 'TAG03', 'Self Vehicle')",
                "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Opening', 'TPV02', 'OP', '2026-04-01', 0, 0, 0, 0, 'FNY10001')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'TSR01', 'G.R. No.', 'D-', '', 3, 701, 'D-701', 'FNY10001')",
                "Insert into mUnit (CompId, UntCode, Unit) values ('COID1001', 'TUN01', 'KGS')",
                "Insert into mCategory (CompId, CatCode, Category) values ('COID1001', 'TCT01', 'GENERAL GOODS')",
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer) values ('COID1001', 'TTX00', 'GST', 'TPT NIL', 0)",
                "Insert into mConsignee (CompId, ConCode, ConName, ConAdd1, ConType) values ('COID1001', 'TCN01', 'SENDER MILLS', 'PUNE', 'Consignor')",
                "Insert into mConsignee (CompId, ConCode, ConName, ConAdd1) values ('COID1001', 'TCN02', 'RECEIVER STORES', 'NAGPUR')" })
                GeneralClass.InsUpDeleCall(s);
            // Recorded only after every insert has run. If an insert throws, the next Seed tries
            // the whole set again.
            seededFor = Database.Made;
        }

        /// <summary>
        /// Seeds first, so any test can open a screen without setting up the database itself.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            Seed();
            // Assigned inside the lambda. The caller gets the form that was built and shown while
            // Dialogs.Answer was active.
            T f = null;
            // the challan screens fill their lists in the constructor, which may ask or warn
            Dialogs.Answer(() => { f = new T(); f.Show(); Application.DoEvents(); });
            // The form is left open. Each test closes it itself once it has checked what it needs.
            return f;
        }

        /// <summary>
        /// Controls.Find with true searches nested panels and tabs as well. First throws if nothing
        /// has that name, and the cast throws if the control is of another type, so a renamed
        /// control fails the test at once.
        /// </summary>
        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).First();

        /// <summary>
        /// Finds public or private instance methods by name only. An overloaded name makes
        /// GetMethod throw, and a missing one leaves null, so Invoke fails. Exceptions raised
        /// inside the handler come back wrapped in TargetInvocationException.
        /// </summary>
        static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        /// <summary>
        /// Returns the first column of the first row as text, or null when the query returns no
        /// rows. A DBNull value gives an empty string, so Assert.Null here means the row is gone,
        /// not that a column is empty.
        /// </summary>
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        /// <summary>
        /// Follows one booking through the whole screen. Each step uses the booking number read
        /// before saving, so every query checks the same row.
        /// </summary>
        [Fact]
        public void Booking_IsSavedListedOpenedModifiedPrintedAndDeleted()
        {
            // The booking number is read before SAVE because the screen shows the next free number
            // when it opens, and that is the key the saved row gets.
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

            // LIST refills the booking-number combo, which must then contain the saved number
            // before fillBookedEntry can reload it into the controls.
            Call(f, "LIST");
            Assert.Contains(no, C<ComboBox>(f, "cbBookingNo").Items.Cast<string>());
            Call(f, "fillBookedEntry", no);
            Assert.Equal("GR-501", C<TextBox>(f, "txtGRNo").Text);
            Assert.Equal("SENDER MILLS", C<ComboBox>(f, "cbConsignor").Text);

            // Only the gross amount changes. The stored value comes back with two decimals, so
            // 5500 typed is read back as 5500.00.
            C<TextBox>(f, "txtGrossAmount").Text = "5500";
            Call(f, "MODIFY");
            Assert.Contains("Booking Modified", Dialogs.Shown);
            Assert.Equal("5500.00", One("Select GrossAmount from tptBookingRegister Where BookingNo='" + no + "'"));

            Call(f, "fillBookedEntry", no);
            // PRINT opens an RptVouchers form. Last picks the most recently opened one, which is
            // closed so it does not stay open for later tests.
            Call(f, "PRINT");
            var rpt = Application.OpenForms.OfType<RptVouchers>().Last();
            rpt.Close();

            // The entry is loaded again before DELETE, as it was before PRINT.
            Call(f, "fillBookedEntry", no);
            Call(f, "DELETE");
            Assert.Contains("Booking Deleted", Dialogs.Shown);
            // One returns null once the booking row no longer exists in tptBookingRegister.
            Assert.Null(One("Select BookingNo from tptBookingRegister Where BookingNo='" + no + "'"));
            f.Close();
        }

        /// <summary>A user may modify a booking for the days the rights give, counted from its booking date to today.</summary>
        [Fact]
        public void Booking_PastTheUsersModifyDays_IsNotModified()
        {
            var f = Open<frmTptBooking>();
            string no = C<ComboBox>(f, "cbBookingNo").Text;
            // Sets a booking date in the past, so the modify window counted from that date has
            // already closed by the time the test runs.
            C<DateTimePicker>(f, "dtpBookingDate").Value = new DateTime(2026, 4, 10);
            C<TextBox>(f, "txtGRNo").Text = "GR-502";
            C<TextBox>(f, "txtTransporter").Text = "TPT SHIPPER";
            C<TextBox>(f, "txtVehicleNo").Text = "MH12AB1234";
            C<TextBox>(f, "txtFromStation").Text = "PUNE";
            C<TextBox>(f, "txtToStation").Text = "NAGPUR";
            C<TextBox>(f, "txtNoOfCase").Text = "1";
            C<TextBox>(f, "txtGrossAmount").Text = "3000";
            C<TextBox>(f, "txtFreight").Text = "2500";
            Call(f, "SAVE");
            Assert.Contains("Booking Saved", Dialogs.Shown);
            Call(f, "LIST");
            Call(f, "fillBookedEntry", no);

            // Keeps the real rights tables so the finally block can restore them whatever the
            // assertions do.
            DataTable rights = GeneralClass.dtUsrAuthAssigned, days = GeneralClass.dtUsrAuthAssigned2;
            GeneralClass.dtUsrAuthAssigned = new DataTable();
            GeneralClass.dtUsrAuthAssigned.Columns.Add("FormName");
            GeneralClass.dtUsrAuthAssigned.Columns.Add("OpModify", typeof(bool));
            // Grants modify rights for this form by its Name, so the only thing that can refuse
            // the change is the day limit in the second table.
            GeneralClass.dtUsrAuthAssigned.Rows.Add(f.Name, true);
            GeneralClass.dtUsrAuthAssigned2 = new DataTable();
            GeneralClass.dtUsrAuthAssigned2.Columns.Add("ModifyUptoDays", typeof(int));
            // Allows 7 days after the booking date. The date in the expected message is that
            // booking date plus 7.
            GeneralClass.dtUsrAuthAssigned2.Rows.Add(7);
            // The user is switched away from ADMIN only for this check. The finally block switches
            // it back along with both tables.
            GeneralClass.CurrUser = "CLERK";
            try
            {
                C<TextBox>(f, "txtGrossAmount").Text = "3300";
                Call(f, "MODIFY");
                // The message names the last allowed day, written in the dd/MM/yyyy form the en-GB
                // culture gives. The stored gross amount must still be the saved 3000.00.
                Assert.Contains("Modification Was Allowed Upto 17/04/2026", Dialogs.Shown);
                Assert.Equal("3000.00", One("Select GrossAmount from tptBookingRegister Where BookingNo='" + no + "'"));
            }
            finally
            {
                GeneralClass.CurrUser = "ADMIN"; GeneralClass.dtUsrAuthAssigned = rights; GeneralClass.dtUsrAuthAssigned2 = days;
            }
            f.Close();
        }
    
        /// <summary>Fills a GR on a docket screen: stations picked from their lists, consignor, consignee, two articles.</summary>
        static void FillDocket(Form f, string grNo, string freight)
        {
            // Partial sets the docket type before the other fields are filled.
            C<ComboBox>(f, "cbType").Text = "Partial";
            C<TextBox>(f, "txtGRNo").Text = grNo;
            C<TextBox>(f, "txtFromStation").Text = "PUNE";
            // After a station is typed, the RowEnter handler for row 0 takes the first listed
            // station into the entry, as moving onto that row would. The sender is null because
            // the handler is not expected to read it.
            Call(f, "dgvFromStation_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<TextBox>(f, "txtToStation").Text = "NAGPUR";
            Call(f, "dgvToStation_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<TextBox>(f, "txtConsignor").Text = "SENDER MILLS";
            C<TextBox>(f, "txtConsignee").Text = "RECEIVER STORES";
            C<TextBox>(f, "txtNoOfCase").Text = "2";
            C<TextBox>(f, "txtChargedWeight").Text = "100";
            C<TextBox>(f, "txtFreight").Text = freight;
            // Recomputes the totals from the freight just typed. SAVE stores whatever the total
            // boxes hold, so skipping this would save stale totals.
            Call(f, "MakeTotalAndGrandTotal");
        }

        /// <summary>A docket screen's whole round: save, list, open, modify, print, delete.</summary>
        static void DocketRound<T>(string grNo) where T : Form, new()
        {
            // Used by both docket screens. The row checks below name tptBookingDocket for both, so
            // both screens are expected to save into that table.
            var f = Open<T>();
            string no = C<ComboBox>(f, "cbBookingNo").Text;
            FillDocket(f, grNo, "1500");
            Call(f, "SAVE");
            // Contains is used in an assertion with a message so that a failure lists every
            // message the screen showed.
            Assert.True(Dialogs.Shown.Contains("Docket Booking Saved Successfully"), string.Join("|", Dialogs.Shown));
            Assert.Equal("2", One("Select DocNoOfCase from tptBookingDocket Where DocBookingNo='" + no + "'"));
            // The consignor is typed by name but stored as its mConsignee code: SENDER MILLS was
            // seeded as TCN01.
            Assert.Equal("TCN01", One("Select DocConsignor from tptBookingDocket Where DocBookingNo='" + no + "'"));

            Call(f, "LIST");
            Assert.Contains(no, C<ComboBox>(f, "cbBookingNo").Items.Cast<string>());
            Call(f, "fillBookedEntry", no);
            Assert.Equal(grNo, C<TextBox>(f, "txtGRNo").Text);
            Assert.Equal("SENDER MILLS", C<TextBox>(f, "txtConsignor").Text);

            // The freight is changed and the totals recomputed before MODIFY, as the user's edits
            // would do. With no other charges the grand total follows the freight: 1800 gives
            // 1800.00.
            C<TextBox>(f, "txtFreight").Text = "1800";
            Call(f, "MakeTotalAndGrandTotal");
            Call(f, "MODIFY");
            Assert.Contains("Docket Booking Updated Successfully", Dialogs.Shown);
            Assert.Equal("1800.00", One("Select DocGrandTotal from tptBookingDocket Where DocBookingNo='" + no + "'"));

            // Only checks that printing shows some message. No report form is looked up here.
            Call(f, "PRINT");
            Assert.NotEmpty(Dialogs.Shown);

            // The entry is loaded again before DELETE, and the row is then checked gone by
            // DocBookingNo.
            Call(f, "fillBookedEntry", no);
            Call(f, "DELETE");
            Assert.Contains("Docket Booking Deleted Successfully", Dialogs.Shown);
            Assert.Null(One("Select DocBookingNo from tptBookingDocket Where DocBookingNo='" + no + "'"));
            f.Close();
        }

        /// <summary>
        /// D-701 matches the start of the seeded G.R. No. series TSR01 (prefix D-, starting 701).
        /// </summary>
        [Fact]
        public void DocketBooking_IsSavedListedOpenedModifiedPrintedAndDeleted() => DocketRound<frmTptBookingDocket>("D-701");

        /// <summary>On a machine whose decimal separator is a comma, a docket with paise in its grand total is saved.</summary>
        [Fact]
        public void DocketBooking_WithACommaDecimalSeparator_IsSavedWithItsGrandTotal()
        {
            // Set before the form opens, so the screen is built, and parses its boxes, under a
            // culture whose decimal separator is a comma.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            var f = Open<frmTptBookingDocket>();
            string no = C<ComboBox>(f, "cbBookingNo").Text;
            // 1500,50 is read as fifteen hundred and fifty paise under de-DE.
            FillDocket(f, "D-712", "1500,50");
            Call(f, "SAVE");
            Assert.Contains("Docket Booking Saved Successfully", Dialogs.Shown);
            // One turns the stored decimal into text under de-DE (1500,50), and Convert.ToDecimal
            // reads it back under the same culture, so the comparison is with 1500.50. Dispose
            // restores the earlier culture after this test.
            Assert.Equal(1500.50m, Convert.ToDecimal(One("Select DocGrandTotal from tptBookingDocket Where DocBookingNo='" + no + "'")));
            f.Close();
        }

        /// <summary>A docket whose freight was posted at booking, then changed to a pay mode billed separately, keeps no freight posting.</summary>
        [Fact]
        public void DocketBooking_ChangedToAPayModeBilledSeparately_KeepsNoFreightPosting()
        {
            // Saves the three settings that decide whether freight is billed separately. The
            // finally block puts them back.
            bool paidBill = GeneralClass.TptBillReqrdInCasePaidGR, toPayBill = GeneralClass.TptBillReqrdInCaseToPayGR;
            string sales = GeneralClass.TptBookingFreightSalesLdgCodeForBillNotReqrd;
            // A Paid GR posts its freight at booking, while a To Pay GR is billed separately.
            // TPF01 is the sales ledger used when no bill is needed.
            GeneralClass.TptBillReqrdInCasePaidGR = false; GeneralClass.TptBillReqrdInCaseToPayGR = true;
            GeneralClass.TptBookingFreightSalesLdgCodeForBillNotReqrd = "TPF01";
            try
            {
                var f = Open<frmTptBookingDocket>();
                string no = C<ComboBox>(f, "cbBookingNo").Text;
                FillDocket(f, "D-711", "1500");
                Call(f, "SAVE");
                Assert.Contains("Docket Booking Saved Successfully", Dialogs.Shown);
                // Counts the freight postings for this GR across both transaction types that can
                // carry it.
                const string posted = "Select count(*) from tPartyLedger Where PlTranNo='D-711' and PlTranType in ('Freight Charges (Booking)', 'Freight/Other Charge')";

                Call(f, "LIST");
                Call(f, "fillBookedEntry", no);
                // Paid with no bill required gives two posting rows for the GR after Modify.
                C<ComboBox>(f, "cbPayMode").Text = "Paid";
                Call(f, "MODIFY");
                Assert.Equal("2", One(posted));

                Call(f, "LIST");
                Call(f, "fillBookedEntry", no);
                // Changing the pay mode to To Pay must remove the earlier postings: the count
                // drops to 0, and no bill-adjustment rows are left for the booking freight type.
                C<ComboBox>(f, "cbPayMode").Text = "To Pay";
                Call(f, "MODIFY");
                Assert.Contains("Docket Booking Updated Successfully", Dialogs.Shown);
                Assert.Equal("0", One(posted));
                Assert.Equal("0", One("Select count(*) from tParLedgBillAdjust Where PlaTranNo='D-711' and PlaTranType='Freight Charges (Booking)'"));
                f.Close();
            }
            finally
            {
                GeneralClass.TptBillReqrdInCasePaidGR = paidBill; GeneralClass.TptBillReqrdInCaseToPayGR = toPayBill;
                GeneralClass.TptBookingFreightSalesLdgCodeForBillNotReqrd = sales;
            }
        }

        /// <summary>A docket's remark with an apostrophe is saved by Modify, and C.C. Attached as it is ticked.</summary>
        [Fact]
        public void DocketBooking_ModifiedWithAnApostropheInItsRemark_SavesItAndCCAttachedAsTicked()
        {
            // The apostrophe goes through MODIFY, not SAVE. The assertion reads both columns in
            // one query joined with a pipe.
            var f = Open<frmTptBookingDocket>();
            string no = C<ComboBox>(f, "cbBookingNo").Text;
            FillDocket(f, "D-713", "1500");
            Call(f, "SAVE");
            Assert.Contains("Docket Booking Saved Successfully", Dialogs.Shown);
            Call(f, "LIST");
            Call(f, "fillBookedEntry", no);
            // Unticked before MODIFY. The stored flag must then read 0, whatever the default was
            // when the entry was saved.
            C<CheckBox>(f, "chkCCAttached").Checked = false;
            C<TextBox>(f, "txtRemark1").Text = "Handed to D'Souza";
            Call(f, "MODIFY");
            Assert.Contains("Docket Booking Updated Successfully", Dialogs.Shown);
            // Concat joins the remark and the flag, so the expected text is the remark exactly as
            // typed, then a pipe, then 0.
            Assert.Equal("Handed to D'Souza|0", One("Select Concat(DocRemark1, '|', DocCCAttached) from tptBookingDocket Where DocBookingNo='" + no + "'"));
            f.Close();
        }

        /// <summary>
        /// 801 is a plain number, unlike the D- prefixed GR used on the main docket screen.
        /// </summary>
        [Fact]
        public void OtherLoaderDocket_IsSavedListedOpenedModifiedPrintedAndDeleted() => DocketRound<frmTptBookingDocketOther>("801");

        [Fact]
        public void DocketBooking_OpensAsTheTransportSettingsSay()
        {
            string type = GeneralClass.DefaultBookingType;
            bool issue = GeneralClass.TptChallanIssueReqrd, remarks = GeneralClass.TptRemarksInBookingReqrd;
            // The settings are set before Open because the screen reads them while it is built.
            // The finally block restores all three.
            GeneralClass.DefaultBookingType = "Partial"; GeneralClass.TptChallanIssueReqrd = true; GeneralClass.TptRemarksInBookingReqrd = false;
            try
            {
                var f = Open<frmTptBookingDocket>();
                // The default booking type setting selects Partial in the type combo.
                Assert.Equal("Partial", C<ComboBox>(f, "cbType").Text);
                // With remarks not required, the remark box is hidden.
                Assert.False(C<TextBox>(f, "txtRemark1").Visible);
                f.Close();
            }
            finally
            {
                GeneralClass.DefaultBookingType = type; GeneralClass.TptChallanIssueReqrd = issue; GeneralClass.TptRemarksInBookingReqrd = remarks;
            }
        }

        /// <summary>The consignee highlighted in the list (Down into it, down to the second) is the one Enter in the box takes.</summary>
        [Fact]
        public void DocketBooking_TakesTheConsigneeHighlightedInItsList()
        {
            // Seeds first, because the extra rows below refer to the seeded group, company and
            // year.
            Seed();
            // Adds a second consignee sharing the RECEIVER prefix, and opening rows for both, so
            // typing RECEIVER lists two rows.
            foreach (string s in new[] {
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPN02', 'RECEIVER DEPOT', 'TAG02', 'Consignee')",
                "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Opening', 'TPN01', 'OP', '2026-04-01', 0, 0, 0, 0, 'FNY10001')",
                "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Opening', 'TPN02', 'OP', '2026-04-01', 0, 0, 0, 0, 'FNY10001')" })
                GeneralClass.InsUpDeleCall(s);
            var f = Open<frmTptBookingDocket>();
            var box = C<TextBox>(f, "txtConsignee");
            box.Text = "RECEIVER";
            var list = C<DataGridView>(f, "dgvConsignee");
            // Highlights the second listed row, which is expected to be RECEIVER STORES.
            list.CurrentCell = list.Rows[1].Cells[0];
            // Enter in the box must take the highlighted row without asking anything, then hide
            // the list panel.
            Call(f, "txtConsignee_KeyDown", box, new KeyEventArgs(Keys.Return));
            Assert.Empty(Dialogs.Shown);
            Assert.Equal("RECEIVER STORES", box.Text);
            Assert.False(C<Panel>(f, "pnlConsignee").Visible);
            f.Close();
        }

        /// <summary>A consignee picked in its list with Down and Enter is taken; Enter on a name that lists nothing takes none.</summary>
        [Fact]
        public void DocketBooking_TakesTheConsigneePickedWithDownAndEnter_AndNoneForANameThatListsNothing()
        {
            // KUMAR TRADERS is the only name starting with KUM, so the list holds that one row.
            Seed();
            foreach (string s in new[] {
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPN03', 'KUMAR TRADERS', 'TAG02', 'Consignee')",
                "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Opening', 'TPN03', 'OP', '2026-04-01', 0, 0, 0, 0, 'FNY10001')" })
                GeneralClass.InsUpDeleCall(s);
            var f = Open<frmTptBookingDocket>();
            var box = C<TextBox>(f, "txtConsignee");
            var list = C<DataGridView>(f, "dgvConsignee");
            box.Text = "KUM";
            Dialogs.Answer(() =>   // focus leaving the booking date warns of the trial's date limit
            {
                // Down in the box moves into the list. Enter as KeyDown and then as the
                // carriage-return KeyPress on the list takes the highlighted name.
                Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Raise(list, "OnKeyPress", new KeyPressEventArgs('\r'));
            });
            Assert.Equal("KUMAR TRADERS", box.Text);
            Assert.False(C<Panel>(f, "pnlConsignee").Visible);
            // ZZZ matches no ledger, so Enter finds nothing to take and the screen warns instead
            // of filling the box.
            box.Text = "ZZZ";
            Call(f, "txtConsignee_KeyDown", box, new KeyEventArgs(Keys.Return));
            Assert.Contains("You Have Not Selected Any Consignee", Dialogs.Shown);
            f.Close();
        }

        /// <summary>Raises a control's event as the user's key or focus change does (OnLeave, OnKeyPress…).</summary>
        static void Raise(Control c, string on, EventArgs e) =>
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });

        /// <summary>
        /// Covers two separate behaviours of the challan screen in one test.
        /// </summary>
        [Fact]
        public void Challan_AmountLeftBlankIsZero_AndThePrintPanelClosesOnItsButton()
        {
            var f = Open<frmTptDocketChallan>();
            var advance = C<TextBox>(f, "txtAdvancePaid");
            advance.Text = "";
            // Leaving an empty amount box fills it with 0, so later sums never parse a blank.
            Raise(advance, "OnLeave", EventArgs.Empty);
            Assert.Equal("0", advance.Text);
            C<Panel>(f, "panelPrint").Visible = true;   // as PRINT shows it
            // PerformClick runs the button's Click handler as a real click would.
            C<Button>(f, "btnClosePnlPrint").PerformClick();
            Assert.False(C<Panel>(f, "panelPrint").Visible);
            f.Close();
        }

        /// <summary>
        /// The checks below use the door delivery box as the example of the charge boxes.
        /// </summary>
        [Fact]
        public void ChallanReceive_ChargeBoxesTakeAmountsOnly()
        {
            var r = Open<frmTptDocketChallanReceive>();
            var box = C<TextBox>(r, "txtDoorDelvCharges");
            var letter = new KeyPressEventArgs('x');
            // Handled set by the KeyPress handler means the letter is rejected.
            Raise(box, "OnKeyPress", letter);
            Assert.True(letter.Handled);
            box.Text = "";
            // Leaving the box empty turns it back into 0, as on the challan screen.
            Raise(box, "OnLeave", EventArgs.Empty);
            Assert.Equal("0", box.Text);
            r.Close();
        }

        [Fact]
        public void ChallanReceive_RateEnteredWithTheWeightLeftBlank_GivesNoFreight()
        {
            var r = Open<frmTptDocketChallanReceive>();
            // Index 0 bills by charged weight, so freight is the weight times the rate and a blank
            // weight must count as none.
            C<ComboBox>(r, "cbBillingOn").SelectedIndex = 0;   // by charged weight
            C<TextBox>(r, "txtChargedWeight").Text = "";
            C<TextBox>(r, "txtRate").Text = "8";
            // Enter on the rate box recomputes the freight. With no weight, 8 times nothing gives
            // 0 instead of a parse error.
            Call(r, "txtRate_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal("0", C<TextBox>(r, "txtFreight").Text);
            r.Close();
        }

        [Fact]
        public void ChallanReceive_DoubleClickOnTheBlankRowOrAHeader_LeavesTheEntryAsItWas()
        {
            var r = Open<frmTptDocketChallanReceive>();
            var grid = C<DataGridView>(r, "dgv1");
            C<TextBox>(r, "txtGRNo").Text = "D-801";
            // NewRowIndex is the grid's empty row for new entries, so it holds no saved GR to
            // load.
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[1];
            // Row -1 is how DataGridView reports a double click on the column header.
            Call(r, "dgv1_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, grid.NewRowIndex));
            Call(r, "dgv1_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, -1));   // the column header
            // Neither double click may replace the GR typed before, so it is still D-801.
            Assert.Equal("D-801", C<TextBox>(r, "txtGRNo").Text);
            r.Close();
        }

        [Fact]
        public void ChallanReceive_AfterALedgerIsSaved_RefillsItsConsigneeListOnce()
        {
            Seed();
            // Set before Open, so the screen sees a ledger change pending when it is built.
            GeneralClass.PartyMastChange = true;   // as the ledger master leaves it after a save
            var r = Open<frmTptDocketChallanReceive>();
            // The screen clears the flag once it has refilled its list, so the next screen to open
            // does not refill again.
            Assert.False(GeneralClass.PartyMastChange);
            Assert.Contains("RECEIVER STORES", C<ComboBox>(r, "cbConsignee").Items.Cast<string>());
            r.Close();
        }

        /// <summary>
        /// Covers a company with no GST tax heads: the docket must still save and reopen.
        /// </summary>
        [Fact]
        public void DocketBooking_SavedWithoutATax_Opens()
        {
            // Seeds first, so the TTX00 row exists to be updated.
            Seed();
            // the company has no GST tax heads, so the docket lists none
            GeneralClass.InsUpDeleCall("Update mTax set TaxType='Service Tax' Where TaxCode='TTX00'");
            try
            {
                var f = Open<frmTptBookingDocket>();
                string no = C<ComboBox>(f, "cbBookingNo").Text;
                FillDocket(f, "D-705", "1200");
                Call(f, "SAVE");
                Assert.Contains("Docket Booking Saved Successfully", Dialogs.Shown);
                Call(f, "fillBookedEntry", no);
                // The GR comes back, and the tax combo stays blank because the docket was saved
                // with no tax.
                Assert.Equal(new[] { "D-705", "" }, new[] { C<TextBox>(f, "txtGRNo").Text, C<ComboBox>(f, "cbTax").Text });
                f.Close();
            }
            finally
            {
                // Puts the tax type back so later tests that list GST taxes see the seeded row
                // unchanged.
                GeneralClass.InsUpDeleCall("Update mTax set TaxType='GST' Where TaxCode='TTX00'");
            }
        }
    
        /// <summary>A vehicle booking with its party, stations and vehicle picked from their lists (on a new screen, or on f after a save).</summary>
        static frmTptVehBooking FillVehicleBooking(bool withStations, frmTptVehBooking f = null)
        {
            // Passing a form reuses it after a save, so the next booking is entered on the same
            // screen that saved the first.
            f = f ?? Open<frmTptVehBooking>();
            GeneralClass.TptBookingFreightOwnSalesAcgCode = "TAG02";   // after Open: a new test class's database resets the settings
            // Without stations the booking stays incomplete, which the no-station test relies on.
            if (withStations)
            {
                C<TextBox>(f, "txtFromStation").Text = "PUNE";
                Call(f, "dgvFromStation_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
                C<TextBox>(f, "txtToStation").Text = "NAGPUR";
                Call(f, "dgvToStation_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            }
            C<TextBox>(f, "txtParty").Text = "TPT SHIPPER";
            // Each RowEnter call for row 0 takes the first listed match for the typed text, as
            // picking it in the list would.
            Call(f, "dgvPartyDetails_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<TextBox>(f, "txtVehicleNo").Text = "MH12SV0001";
            // MH12SV0001 is the seeded Self Vehicle ledger TPV02.
            Call(f, "dgvVehicle_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<TextBox>(f, "txtGRNo").Text = "V-301";
            C<TextBox>(f, "txtNoOfCase").Text = "2";
            C<TextBox>(f, "txtFreightVeh").Text = "12000";
            C<ComboBox>(f, "cbCashBank").Text = "TPT CASH";
            return f;
        }

        [Fact]
        public void VehicleBooking_IsSavedAndOpened()
        {
            var f = FillVehicleBooking(true);
            string no = C<ComboBox>(f, "cbBookingNo").Text;
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("Booking Successfully Saved"), string.Join("|", Dialogs.Shown));
            // The vehicle is stored by its ledger code, so TPV02 is saved for MH12SV0001, and the
            // freight with two decimals.
            Assert.Equal("TPV02", One("Select VehVehicleNo from tptVehBookingSelf Where VehBookingNo='" + no + "'"));
            Assert.Equal("12000.00", One("Select VehFreight from tptVehBookingSelf Where VehBookingNo='" + no + "'"));
            // Reloading the entry must turn the stored codes back into the vehicle number and
            // station names.
            Call(f, "fillBookedEntry", no);
            Assert.Equal("MH12SV0001", C<TextBox>(f, "txtVehicleNo").Text);
            Assert.Equal("NAGPUR", C<TextBox>(f, "txtToStation").Text);
            f.Close();
        }

        [Fact]
        public void VehicleBooking_FreightEntryCarriesTheGrNo()
        {
            var f = FillVehicleBooking(true);
            string no = C<ComboBox>(f, "cbBookingNo").Text;
            C<TextBox>(f, "txtGRNo").Text = "V-303";
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("Booking Successfully Saved"), string.Join("|", Dialogs.Shown));
            // The freight posting is found by the booking number in PLTranNo. Its invoice column
            // must carry the GR typed on the screen.
            Assert.Equal("V-303", One("Select PLInvoiceNo from tPartyLedger Where PLTranType='Freight/Other Charge' and PLTranNo='" + no + "'"));
            f.Close();
        }

        [Fact]
        public void VehicleBookings_WithoutGrNo_AreEachSavedForTheSameParty()
        {
            // Two passes on fresh forms for the same party and vehicle, each with a blank GR, so
            // the second save must not clash with the first.
            foreach (int i in new[] { 1, 2 })
            {
                var f = FillVehicleBooking(true);
                string no = C<ComboBox>(f, "cbBookingNo").Text;
                C<TextBox>(f, "txtGRNo").Text = "";
                Call(f, "SAVE");
                // The pass number is put in the failure text to show which save failed.
                Assert.True(Dialogs.Shown.Contains("Booking Successfully Saved"), i + ": " + string.Join("|", Dialogs.Shown));
                Assert.Equal(no, One("Select VehBookingNo from tptVehBookingSelf Where VehBookingNo='" + no + "'"));
                f.Close();
            }
        }

        [Fact]
        public void VehicleBookings_SavedOneAfterAnother_KeepNoUnitCategoryOrOwnerOfAnother()
        {
            Seed();
            // Adds an owner ledger, used only when the owner and driver setting is on. The finally
            // block turns that setting off again.
            GeneralClass.InsUpDeleCall("Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPO01', 'TRUCK OWNER', 'TAG03', 'Vehicle Owner')");
            GeneralClass2.OwnerAndDriverLedgerAtBookingReqrd = true;
            try
            {
                var f = FillVehicleBooking(true);
                string first = C<ComboBox>(f, "cbBookingNo").Text;
                C<TextBox>(f, "txtGRNo").Text = "";
                C<ComboBox>(f, "cbUnit").Text = "KGS";
                C<ComboBox>(f, "cbOwner").Text = "TRUCK OWNER";
                Call(f, "SAVE");
                // Refills the same form after the first save, so any unit, category or owner left
                // over from the first booking would reach the second.
                FillVehicleBooking(true, f);
                string no = C<ComboBox>(f, "cbBookingNo").Text;
                C<TextBox>(f, "txtGRNo").Text = "";
                // All three blanks are typed explicitly, so the second booking must store none of
                // the first booking's values.
                C<ComboBox>(f, "cbUnit").Text = "";
                C<ComboBox>(f, "cbCategory").Text = "";
                C<ComboBox>(f, "cbOwner").Text = "";
                Call(f, "SAVE");
                Assert.True(Dialogs.Shown.Contains("Booking Successfully Saved"), string.Join("|", Dialogs.Shown));
                // Concat treats empty or missing values alike, so two pipes with nothing between
                // them means unit, category and owner are all unset.
                Assert.Equal("||", One("Select Concat(VehUntCode,'|',VehCatCode,'|',VehOwner) from tptVehBookingSelf Where VehBookingNo='" + no + "'"));
                // the first booking, opened and modified, keeps its owner
                Call(f, "fillBookedEntry", first);
                // Reopening and modifying the first booking must keep its owner code TPO01, not
                // the blank left by the second entry.
                Call(f, "MODIFY");
                Assert.Equal("TPO01", One("Select VehOwner from tptVehBookingSelf Where VehBookingNo='" + first + "'"));
                f.Close();
            }
            finally { GeneralClass2.OwnerAndDriverLedgerAtBookingReqrd = false; }
        }

        [Fact]
        public void VehicleBooking_SavedOnBookingAndModifiedToBilling_IsLeftForBilling()
        {
            var f = FillVehicleBooking(true);
            string no = C<ComboBox>(f, "cbBookingNo").Text;
            C<TextBox>(f, "txtGRNo").Text = "V-302";
            // Saved with vehicle entry on Booking, then switched to Billing by Modify.
            C<ComboBox>(f, "cbVehicleEntryOn").Text = "Booking";
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("Booking Successfully Saved"), string.Join("|", Dialogs.Shown));
            Call(f, "fillBookedEntry", no);
            C<ComboBox>(f, "cbVehicleEntryOn").Text = "Billing";
            Call(f, "MODIFY");
            Assert.True(Dialogs.Shown.Contains("Booking Successfully Saved"), string.Join("|", Dialogs.Shown));
            // After the switch the LR detail row holds the party code, the GR and an Available
            // flag of 1, ready for billing.
            Assert.Equal("TPP01|V-302|1", One("Select Concat(Party,'|',LRNo,'|',Available) from tptLrDetailVehBookSelf Where VehBookingNo='" + no + "'"));
            f.Close();
        }

        [Fact]
        public void VehicleBooking_AmountLeftAsALonePoint_CountsAsNought()
        {
            var f = FillVehicleBooking(true);
            var advance = C<TextBox>(f, "txtAdvance");
            advance.Text = ".";
            // A lone point is not a number. Leaving the box turns it into 0 before the balance is
            // worked out.
            Call(f, "txt_Leave", advance, EventArgs.Empty);
            Assert.Equal("0", advance.Text);
            // With the advance 0, nothing is taken off, so the balance equals the total income.
            Assert.Equal(C<TextBox>(f, "txtTotalIncome").Text, C<TextBox>(f, "txtBalance").Text);
            f.Close();
        }

        [Fact]
        public void VehicleBooking_WithoutStation_GivesTheCodesMessage()
        {
            // Filled without stations, so SAVE must stop at its first check.
            var f = FillVehicleBooking(false);
            string no = C<ComboBox>(f, "cbBookingNo").Text;
            Call(f, "SAVE");
            Assert.Contains("From Station Not Selected", Dialogs.Shown);
            // No row is written for the booking number shown.
            Assert.Null(One("Select VehBookingNo from tptVehBookingSelf Where VehBookingNo='" + no + "'"));
            f.Close();
        }

        [Fact]
        public void Challan_LoadsSavedDocketsOntoAVehicle_AndIsReceivedAtTheDestination()
        {
            // These two settings are set here and not put back afterwards.
            GeneralClass.CompSubType = "Logistics";
            GeneralClass.TptFreightLedgerPurchase = "TPF01";   // Settings › Transport: freight ledger (purchase)
            // Saves two dockets first. The challan can only load GRs that already exist as saved
            // dockets.
            foreach (string gr in new[] { "C-901", "C-902" })
            {
                var d = Open<frmTptBookingDocket>();
                FillDocket(d, gr, "1000");
                Call(d, "SAVE");
                Assert.Contains("Docket Booking Saved Successfully", Dialogs.Shown);
                d.Close();
            }

            var f = Open<frmTptDocketChallan>();
            string challan = C<TextBox>(f, "txtChallanNo").Text;
            // The first number from series TSR02: prefix CH-, then the starting value 1 in 3
            // digits, giving CH-001.
            Assert.Equal("CH-001", challan);
            C<TextBox>(f, "txtParty").Text = "TPT SHIPPER";
            C<TextBox>(f, "txtVehicleNo").Text = "MH12AB1234";
            Call(f, "dgvVehicle_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<ComboBox>(f, "cbBroker").Text = "TPT BROKER";
            C<ComboBox>(f, "cbCashBank").Text = "TPT CASH";
            C<ComboBox>(f, "cbFromStnChallan").Text = "PUNE";
            C<ComboBox>(f, "cbToStnChallan").Text = "NAGPUR";
            foreach (string gr in new[] { "C-901", "C-902" })
            {
                C<TextBox>(f, "txtProduct").Text = gr;
                // Typing a GR and pressing Enter in the remarks box adds that docket to the
                // challan.
                Call(f, "txtProdRemarks_KeyPress", null, new KeyPressEventArgs('\r'));
            }
            // Each docket was saved with 1000 freight, so two give a grand total of 2000.
            Assert.Equal(2000m, Convert.ToDecimal(C<TextBox>(f, "txtGrandTotal").Text));
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Any(m => m.Contains("Saved")), string.Join("|", Dialogs.Shown));
            // One detail row for each GR. The docket row is then marked as on a challan, and its
            // bit column reads back as True.
            Assert.Equal("2", One("Select count(*) from tptDocChallanDetails Where tSchChallanNo='" + challan + "'"));
            Assert.Equal("True", One("Select DocChallan from tptBookingDocket Where DocLrNo='C-902'"));
            f.Close();

            // the receiving branch enters the challan and its two GRs
            frmTptDocketChallanReceive r = null;
            // Built directly instead of with Open, so the form's Text can be set before Show.
            Dialogs.Answer(() => { r = new frmTptDocketChallanReceive(); r.Text = "Transport Challan Receive (Docket)"; r.Show(); Application.DoEvents(); });
            string recv = C<TextBox>(r, "txtReceiveNo").Text;
            C<TextBox>(r, "txtChallanNo").Text = challan;
            foreach (string gr in new[] { "C-901", "C-902" })
            {
                C<TextBox>(r, "txtGRNo").Text = gr;
                C<ComboBox>(r, "cbConsignee").Text = "RECEIVER STORES";
                C<ComboBox>(r, "cbConsignor").Text = "SENDER MILLS";
                C<ComboBox>(r, "cbUnit").Text = "KGS";
                C<ComboBox>(r, "cbCategory").Text = "GENERAL GOODS";
                C<TextBox>(r, "txtNoOfCase").Text = "1";
                C<TextBox>(r, "txtFreight").Text = "1000";
                // ProductAdd appends the GR typed above as one line of the receipt.
                Call(r, "ProductAdd");
            }
            Call(r, "SAVE");
            Assert.True(Dialogs.Shown.Contains("Successfully Saved"), string.Join("|", Dialogs.Shown));
            // The receipt header links back to the challan number, and it has one detail row for
            // each GR entered.
            Assert.Equal(challan, One("Select tSchrChallanNo from tptDocChallanReceive Where tSchrRecvNo='" + recv + "'"));
            Assert.Equal("2", One("Select count(*) from tptDocChallanReceiveDetails Where tSchrRecvNo='" + recv + "'"));
            r.Close();
        }
    }

    /// <summary>
    /// The transport screens opened on a company as it is made (no masters, series or saved
    /// settings): each opens and numbers its entry, warning only with its own messages.
    /// </summary>
    public class TransportOpeningTests
    {
        /// <summary>
        /// Prepares the session the same way as the other class but inserts nothing, so each screen
        /// opens with only what the company has when it is made.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.CompType = "TPT";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            T f = null;
            Dialogs.Answer(() => { f = new T(); f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>
        /// Same lookup as in TransportTests: a nested search that fails if the control is missing.
        /// </summary>
        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).First();

        [Fact]
        public void BookingReportSetting_WithNoListSaved_SelectsNothing_AndReadsBackTheListItSaves()
        {
            var f = Open<frmTptBookingReportSetting>();
            var selected = C<ListBox>(f, "lstSelectedFields");
            // With no list saved, the screen starts with nothing selected.
            Assert.Empty(selected.Items);
            selected.Items.AddRange(new object[] { "BookingNo", "Party" });
            // SAVE is public on this screen, so it is called directly inside Dialogs.Answer
            // instead of by reflection.
            Dialogs.Answer(() => f.SAVE());
            Assert.Contains("Successfully Saved", Dialogs.Shown);
            f.Close();
            // A new instance must read back the saved list in the same order.
            f = Open<frmTptBookingReportSetting>();
            Assert.Equal(new[] { "BookingNo", "Party" }, C<ListBox>(f, "lstSelectedFields").Items.Cast<string>());
            f.Close();
        }

        [Fact]
        public void VehicleBooking_WithNoMasters_GivesItsMessages_AndClearsTheEntry()
        {
            var f = Open<frmTptVehBooking>();
            // a fresh company has its cash ledger, but no category or unit
            Assert.Equal(new[] { "No Category Master Available", "No Unit Master Available" }, Dialogs.Shown);
            // The screen still numbers the first booking even though it warned about the missing
            // masters.
            Assert.Equal("VBK1000001", C<ComboBox>(f, "cbBookingNo").Text);
            // The cheque number box starts hidden.
            Assert.False(C<TextBox>(f, "txtChequeNo").Visible);
            f.Close();
        }

        [Fact]
        public void Dockets_WithNoMasters_NumberTheirFirstBooking()
        {
            var d = Open<frmTptBookingDocket>();
            // Only messages starting with Error in Refresh are ruled out, so the main docket
            // screen may show others.
            Assert.DoesNotContain(Dialogs.Shown, m => m.StartsWith("Error in Refresh"));
            // Each docket screen has its own first number, BK100001 here and BO10000001 on the
            // other-loader screen.
            Assert.Equal("BK100001", C<ComboBox>(d, "cbBookingNo").Text);
            d.Close();
            var o = Open<frmTptBookingDocketOther>();
            // The other-loader screen must open with no message at all.
            Assert.Empty(Dialogs.Shown);
            Assert.Equal("BO10000001", C<ComboBox>(o, "cbBookingNo").Text);
            o.Close();
        }
    }
}
