/*
 * Drives the transport bill screen through its own methods against the test database and checks
 * the rows it writes with single-value queries. Each test calls Seed. Seed resets the shared
 * GeneralClass settings on every call, and inserts the series, tax heads, ledgers and own-vehicle
 * trip once per database. A test then opens frmSaleBill, fills its controls, runs its steps by
 * reflection inside Dialogs.Answer and reads the messages back from Dialogs.Shown. Three tests
 * share one hand-entered bill through Saved, which saves it on first use and keeps its number
 * until the database is remade. Tests that need another mode change settings after Seed, and
 * Dispose puts back every setting and the culture captured when the instance was made.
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
    /// The transport bill (frmSaleBill) of a logistics company that bills its G.R.s by hand:
    /// entered, saved, listed, opened and printed through the screen's own code under Xvfb.
    /// </summary>
    public class SaleBillTests : IDisposable
    {
        /// <summary>
        /// Value of Database.Made that the seed rows were inserted for; when Database.Made no
        /// longer matches, Seed inserts the rows again and forgets the cached bill.
        /// </summary>
        static int seededFor = -1;
        /// <summary>
        /// Invoice number of the bill that Saved made for the current database, shared by every
        /// test that calls Saved; it stays null until the first of them runs.
        /// </summary>
        static string savedBill;

        /// <summary>
        /// xUnit builds a new instance for each test, so these fields capture the culture and the
        /// settings as they stood before the test. GeneralClass keeps them in static members, so
        /// without Dispose the next test would inherit whatever this one switched.
        /// </summary>
        readonly System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        readonly string compSubType = GeneralClass.CompSubType, taxPattern = GeneralClass.TaxPattern, manual = GeneralClass.TptManualBillingReqrd,
            ledgerOn = GeneralClass.TptLedgerEntryOn, grAmtPer = GeneralClass.TptBillingGrAmtPer, multi = GeneralClass.MultiSeries,
            autoRound = GeneralClass.SaleBillAutoRound, otherAfter = GeneralClass.OtherAfterTaxCalc, askPrint = GeneralClass.AskPrintDetailReqrd,
            joint = GeneralClass.JointMastersReqrd, billingMode = GeneralClass.TptBillingMode;
        readonly int stateNo = GeneralClass.MainCompanyStateNo;

        /// <summary>
        /// en-GB fixes how the screens parse and show dates and numbers, so assertions such as the
        /// day-first date in the reopened booking test do not depend on the machine's culture.
        /// </summary>
        public SaleBillTests() => System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");

        public void Dispose()
        {
            // Every setting that Seed or a test changes is written back here, except CompID,
            // FnYrCode, the user, the year bounds and the two booleans; Seed sets those to the
            // same values on each call.
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            GeneralClass.CompSubType = compSubType; GeneralClass.TaxPattern = taxPattern; GeneralClass.TptManualBillingReqrd = manual;
            GeneralClass.TptLedgerEntryOn = ledgerOn; GeneralClass.TptBillingGrAmtPer = grAmtPer; GeneralClass.MultiSeries = multi;
            GeneralClass.SaleBillAutoRound = autoRound; GeneralClass.OtherAfterTaxCalc = otherAfter; GeneralClass.AskPrintDetailReqrd = askPrint;
            GeneralClass.JointMastersReqrd = joint; GeneralClass.TptBillingMode = billingMode; GeneralClass.MainCompanyStateNo = stateNo;
        }

        static void Seed()
        {
            // Database.Ready comes first so the settings and inserts below go to a database that
            // exists; Database.Made is then compared to tell whether it already holds the seed
            // rows.
            Database.Ready();
            // The settings are written on every call, before the early return, so each test starts
            // from Logistics, GST, manual billing and General mode even after an earlier test
            // switched them.
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            GeneralClass.MainCompanyStateNo = 27; GeneralClass.TaxPattern = "GST"; GeneralClass.CompSubType = "Logistics";
            GeneralClass.TptManualBillingReqrd = "True"; GeneralClass.TptLedgerEntryOn = "Billing"; GeneralClass.TptBillingGrAmtPer = "0";
            GeneralClass.MultiSeries = "False"; GeneralClass.SaleBillAutoRound = "False"; GeneralClass.OtherAfterTaxCalc = "0";
            GeneralClass.AskPrintDetailReqrd = "False"; GeneralClass.JointMastersReqrd = "False"; GeneralClass.TptBillingMode = "General";
            GeneralClass.AutoAdjustmentInAccountForOldBalance = false; GeneralClass.isfromDoubleclick = false;
            // The rows below are only inserted the first time Seed runs for this value of
            // Database.Made.
            if (seededFor == Database.Made) return;
            seededFor = Database.Made;
            // A new database has no saved bill, so the cached number is dropped and Saved will
            // save a fresh one.
            savedBill = null;
            // SER96001 numbers sale bills from prefix TB/ with three digits starting at 1, so the
            // first bill is TB/001, as its Preview column shows. Trip VB961 and its available LR
            // row VG961 are what the own-vehicle test lists and bills.
            foreach (string s in new[] {
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'SER96001', 'Sale Invoice', 'TB/', '', 3, 1, 'TB/001', 'FNY10001')",
                // the transport company's GST head, as Master › Tax Heads writes it (type GST)
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax, CgstTaxCode, IgstAmtCode, IgstTaxCode, CessTaxCode) values ('COID1001', 'TXS96', 'GST', 'GST 5% TPT', 5, 'LDG96010', 'LDG96011', 'LDG96012', 'LDG96013', 'LDG96014', 'LDG96015')",
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax) values ('COID1001', '96', 'TDS', 'TDS 2%', 2, 'LDG96020', 'LDG96021')",
                "Insert into mLedger (CompID, LdgCode, Party, Address, SttCode, TptType, BalanceType, CrDays, LdgGstType) values ('COID1001', 'LDG96001', 'BILL PARTY', 'MARKET ROAD', 'STT10001', 'Party', 'Bill By Bill', 15, 'REGISTERED')",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, TptType, BalanceType) values ('COID1001', 'LDG96002', 'MH40 OWN 9600', 'STT10001', 'Self Vehicle', 'On Account')",
                "Insert into mDistrict (DstCode, SttCode, District) values ('DST961', 'STT10001', 'WARDHA')",
                // a trip of the company's own vehicle, booked for the party and not yet billed
                "Insert into tptVehBookingSelf (CompId, FnYrCode, VehBookingNo, VehBookingDdate, VehGrNo, VehParty, VehFromStn, VehToStn, VehVehicleNo, VehChargedWeight, VehPartyBillNo, VehNoOfCase, VehFreight, VehDetention, VehLabour, VehAdvance, VehAdvanceCashOnly, VehBillingOn, VehPayMode, VehExpectDelivery, VehArrivalDate, VehUnLoadingDate) values ('COID1001', 'FNY10001', 'VB961', '2026-06-10', 'VG961', 'LDG96001', 'DST961', 'DST961', 'LDG96002', 8, '', 3, 2000, 0, 100, 0, 0, 'Fix', 'Paid', '2026-06-11', '2026-06-11', '2026-06-12')",
                "Insert into tptLrDetailVehBookSelf (VehBookingNo, Party, InvoiceNo, Available, CompId, FnYrCode, LRNo) values ('VB961', 'LDG96001', '', 1, 'COID1001', 'FNY10001', 'VG961')" })
                GeneralClass.InsUpDeleCall(s);
        }

        /// <summary>
        /// Find with true also searches nested containers; Single makes the test fail at once if
        /// the name is missing or appears twice.
        /// </summary>
        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        /// <summary>
        /// Reflection reaches private and public instance methods alike. The method must take no
        /// parameters and have no overload, because GetMethod is given the name only and Invoke
        /// passes no arguments.
        /// </summary>
        static void Call(Form f, string method) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null));

        /// <summary>
        /// Gives the first column of the first row as text, or null when the query returns no rows;
        /// the no-party test relies on that null.
        /// </summary>
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        static frmSaleBill Open()
        {
            frmSaleBill f = null;
            // The form is built, shown and given one DoEvents pass inside Dialogs.Answer, so any
            // message raised while it loads is answered before the test touches its controls.
            Dialogs.Answer(() => { f = new frmSaleBill(); f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>One G.R. entered by hand (weight 10 at rate 100, labour 50), then the bill saved.</summary>
        static string SaveBill(frmSaleBill f, string party)
        {
            // The number the screen offers is read before Save because every later query is keyed
            // on it; it also makes the hand-typed G.R. number unique for each bill.
            string invoice = C<TextBox>(f, "txtInvoice").Text;
            C<TextBox>(f, "txtParty").Text = party;
            C<DateTimePicker>(f, "dtpInvoiceDate").Value = new DateTime(2026, 6, 15);
            C<TextBox>(f, "txtGrNoM").Text = "MGR-" + invoice;
            C<DateTimePicker>(f, "dtpGrDateM").Value = new DateTime(2026, 6, 12);
            C<TextBox>(f, "txtVehicleNoM").Text = "MH12 XY 1111";
            C<TextBox>(f, "txtFromM").Text = "PUNE";
            C<TextBox>(f, "txtToM").Text = "NAGPUR";
            C<TextBox>(f, "txtCaseM").Text = "4";
            C<TextBox>(f, "txtWeightM").Text = "10";
            C<TextBox>(f, "txtRateM").Text = "100";
            C<ComboBox>(f, "cbBillingOnM").SelectedIndex = 1;   // weight wise: total 10 x 100
            C<TextBox>(f, "txtLabourM").Text = "50";
            // Adds the typed G.R. to the bill's grid before Save, so Save writes it as the manual
            // detail line that the first test finds in tptSaleBdetailM.
            Call(f, "LrRowAddModifyManual");
            Call(f, "SAVE");
            return invoice;
        }

        /// <summary>
        /// BILL PARTY's first unbilled G.R. that typing in the G.R. box lists (listedGr) picked
        /// with Enter, added to the bill and the bill saved; gives the bill number.
        /// </summary>
        static string BillFirstListed(frmSaleBill f, string typed, string listedGr)
        {
            // The bill number is read before anything is typed, as in SaveBill, because it is what
            // the caller's queries use.
            string inv = C<TextBox>(f, "txtInvoice").Text;
            C<TextBox>(f, "txtParty").Text = "BILL PARTY";
            C<DateTimePicker>(f, "dtpInvoiceDate").Value = new DateTime(2026, 6, 15);
            // Typing into txtProduct fills dgvProductDetails for the party; its first row must
            // already be the expected G.R. before it is picked.
            C<TextBox>(f, "txtProduct").Text = typed;
            var listed = C<DataGridView>(f, "dgvProductDetails");
            Assert.Equal(listedGr, listed.Rows[0].Cells[0].Value);
            listed.CurrentCell = listed.Rows[1].Cells[0];          // Enter has moved one row down
            // The grid's KeyPress handler is private and takes the grid and a key press, so it is
            // found and invoked with arguments rather than through Call, which passes none.
            var pick = typeof(frmSaleBill).GetMethod("dgvProductDetails_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            Dialogs.Answer(() => pick.Invoke(f, new object[] { listed, new KeyPressEventArgs((char)13) }));
            // LrRowAddModify plays the role for the picked G.R. that LrRowAddModifyManual plays
            // for a typed one in SaveBill.
            Call(f, "LrRowAddModify");
            Call(f, "SAVE");
            return inv;
        }

        static string Saved()
        {
            // Seed runs on every call, so a rebuilt database clears savedBill before it is checked
            // below.
            Seed();
            if (savedBill == null)
            {
                // The bill is saved through a screen of its own that is closed at once, so each
                // caller still opens a fresh screen for its own checks.
                var f = Open();
                savedBill = SaveBill(f, "BILL PARTY");
                f.Close();
            }
            return savedBill;
        }

        [Fact]
        public void BillSavedWithItsLinesTaxAndPartyLedger()
        {
            string inv = Saved();
            // total 1000 + labour 50 = 1050, tax 5% = 52.50, TDS 2% = 21: grand total 1081.50
            Assert.Equal("1081.50", One("Select SalbGrandTotal from tptSale Where SalbInvoiceNo='" + inv + "'"));
            // The manual line keeps the weight-wise 10 x 100 = 1000 as SalTotalAmt; the labour of
            // 50 is not part of it.
            Assert.Equal("1", One("Select Count(*) from tptSaleBdetailM Where SalbInvoiceNo='" + inv + "' and SalGrNo='MGR-" + inv + "' and SalTotalAmt=1000"));
            // The party ledger row and the bill-by-bill adjustment (LDG96001 is a Bill By Bill
            // party) both carry the grand total, 1050 + 52.50 - 21, with the TDS taken off.
            Assert.Equal("1081.50", One("Select PLsTotal from tPartyLedger Where PLTranNo='" + inv + "' and PLTranType='Sale' and PLLdgCode='LDG96001'"));
            Assert.Equal("52.50", One("Select SalTaxTax from tTaxSale Where SalTaxInvoiceNo='" + inv + "'"));
            Assert.Equal("1081.50", One("Select PlaDebit from tParLedgBillAdjust Where PlaTranNo='" + inv + "'"));
        }

        [Fact]
        public void BillListedAndOpened()
        {
            string inv = Saved();
            var f = Open();
            // LIST fills dgvList; column 0 holds the bill number and column 2 the party name.
            Call(f, "LIST");
            var list = C<DataGridView>(f, "dgvList");
            Assert.Contains(list.Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value.ToString() == inv && r.Cells[2].Value.ToString() == "BILL PARTY");
            // BillOpen is public and takes the bill number, so it is called directly; txtOldTotal
            // then shows the saved grand total.
            Dialogs.Answer(() => f.BillOpen(inv));
            Assert.Equal("BILL PARTY", C<TextBox>(f, "txtParty").Text);
            Assert.Equal("MGR-" + inv, C<DataGridView>(f, "dgv1").Rows[0].Cells["DcGrNo"].Value.ToString());
            Assert.Equal("1081.50", C<TextBox>(f, "txtOldTotal").Text);
            f.Close();
        }

        [Fact]
        public void BillPrintedThroughTheReportViewer()
        {
            string inv = Saved();
            var f = Open();
            Dialogs.Answer(() => f.BillOpen(inv));
            // PRINT opens an RptTransport window; Last picks the most recently opened one.
            Call(f, "PRINT");
            var viewer = Application.OpenForms.OfType<RptTransport>().Last();
            // The viewer holds a child grid named rows, and its DataSource table has the report
            // lines that are searched for this bill's G.R.
            var rows = ((DataGridView)viewer.Controls.Find("crystalReportViewer1", true).Single().Controls["rows"]).DataSource as DataTable;
            Assert.Contains(rows.Rows.Cast<DataRow>(), r => r["SalGrNo"].ToString() == "MGR-" + inv);
            // Printing counts itself in SalbPrintNo; the count is 1 here because this is the only
            // test that prints the shared bill.
            Assert.Equal("1", One("Select SalbPrintNo from tptSale Where SalbInvoiceNo='" + inv + "'"));
            viewer.Close();
            f.Close();
        }

        [Fact]
        public void OwnVehicleTripBilledFromItsBookingAndMarkedBilled()
        {
            Seed();
            // Switched after Seed so they hold only for this test; Dispose puts them back.
            GeneralClass.TptManualBillingReqrd = "False"; GeneralClass.TptBillingMode = "VehBookSelf";
            var f = Open();
            string inv = BillFirstListed(f, "V", "VG961");      // the party's unbilled trips
            // freight + labour 2100 billed as fixed, tax 5% = 105, TDS 2% = 42
            Assert.Equal("2163.00", One("Select SalbGrandTotal from tptSale Where SalbInvoiceNo='" + inv + "' and SalbMode='VehBookSelf'"));
            // The detail row carries the trip's vehicle, station, Fix billing and booking number
            // from tptVehBookingSelf, with freight 2000 + labour 100 = 2100.00.
            Assert.Equal("2100.00", One("Select SalbFreight from tptSaleBdetail Where SalbInvoiceNo='" + inv + "' and SalbLRNo='VG961' and SalbVehCode='LDG96002' and SalbStnCode='DST961' and BillingOn='Fix' and FnYrCode='FNY10001' and SalbEntType='VehBookSelf' and SalbBookingNo='VB961'"));
            // Billing sets the LR row to unavailable and stamps it with the bill's number.
            Assert.Equal("0", One("Select Available from tptLrDetailVehBookSelf Where VehBookingNo='VB961' and InvoiceNo='" + inv + "'"));
            Dialogs.Answer(() => f.BillOpen(inv));
            // Reopened, the bill shows the trip's G.R. in its DcGrNo column.
            Assert.Equal("VG961", C<DataGridView>(f, "dgv1").Rows[0].Cells["DcGrNo"].Value.ToString());
            f.Close();
        }

        [Fact]
        public void DocketGrBilledWithItsVehiclesCode()
        {
            Seed();
            // With manual billing off and Seed's General mode, typing D lists the docket G.R.s of
            // the party.
            GeneralClass.TptManualBillingReqrd = "False";
            foreach (string s in new[] {
                // a GR of the party booked on a docket (vehicle MH40 OWN 9600) and put on a challan
                "Insert into tptBookingDocket (CompId, FnYrCode, DocBookingNo, DocBookingDate, DocLrNo, DocLrDate, DocParty, DocToStn, DocBillingOn, DocChargedWeight, DocNoOfCase, DocRate, DocGrandTotal, DocAdvParty, DocType, DocDeleveryDate, DocArrivalDate, DocUnloadingDate) values ('COID1001', 'FNY10001', 'BK962', '2026-06-10', 'DG962', '2026-06-10', 'LDG96001', 'DST961', 'Fix', 10, 2, 0, 3000, 0, 'Full', '2026-06-11', '2026-06-11', '2026-06-12')",
                "Insert into tptLRdetail (CompId, FnYrCode, LRNo, LRDate, Party, BookingNo, Available, ToStnCode, VehCode) values ('COID1001', 'FNY10001', 'DG962', '2026-06-10', 'LDG96001', 'BK962', 1, 'DST961', 'LDG96002')",
                "Insert into tptDocChallan (CompId, FnYrCode, tSchChallanNo, tSchChallanDate, tSchVehCode) values ('COID1001', 'FNY10001', 'CH962', '2026-06-10', 'LDG96002')",
                "Insert into tptDocChallanDetails (CompId, FnYrCode, tSchChallanNo, tSchLrNo) values ('COID1001', 'FNY10001', 'CH962', 'DG962')" })
                GeneralClass.InsUpDeleCall(s);
            var f = Open();
            string inv = BillFirstListed(f, "D", "DG962");      // the party's unbilled docket GRs
            // SalbVehCode comes out as LDG96002, the vehicle that both the LR row and the challan
            // carry, and SalbFreight as the docket's 3000 grand total.
            Assert.Equal("LDG96002|3000.00", One("Select Concat(SalbVehCode,'|',SalbFreight) from tptSaleBdetail Where SalbInvoiceNo='" + inv + "' and SalbLRNo='DG962'"));
            f.Close();
        }

        [Fact]
        public void GeneralCompanysBookingBilledFromItsBookingEntry()
        {
            Seed();
            // The General sub-type bills from the booking entry, so the booking is first saved
            // through its own screen.
            GeneralClass.CompSubType = "General"; GeneralClass.TptManualBillingReqrd = "False";
            foreach (string s in new[] {
                "Insert into mAcGroup (CompId, AcgCode, GroupName) values ('COID1001', 'ACG96001', 'CASH-IN-HAND')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode) values ('COID1001', 'LDG96003', 'CASH 96', 'ACG96001')",
                "Insert into mUnit (CompId, UntCode, Unit) values ('COID1001', 'UNT96001', 'MT')" })
                GeneralClass.InsUpDeleCall(s);
            frmTptBooking bk = null;
            Dialogs.Answer(() => { bk = new frmTptBooking(); bk.Show(); Application.DoEvents(); });
            // The booking number the screen offers is read before Save, since the later check of
            // tptLRdetail is keyed on it.
            string booking = C<ComboBox>(bk, "cbBookingNo").Text;
            C<DateTimePicker>(bk, "dtpBookingDate").Value = new DateTime(2026, 6, 10);
            C<TextBox>(bk, "txtGRNo").Text = "BG-961";
            C<TextBox>(bk, "txtTransporter").Text = "BILL PARTY";
            C<TextBox>(bk, "txtVehicleNo").Text = "MH40 OWN 9600";
            C<TextBox>(bk, "txtFromStation").Text = "WARDHA";
            C<TextBox>(bk, "txtToStation").Text = "WARDHA";
            C<TextBox>(bk, "txtWeight").Text = "12";
            C<ComboBox>(bk, "cbBillingOn").Text = "Fix";
            // Gross 7000 and freight 6000 differ, so the bill's total shows which one is billed:
            // 7000 + 350 - 140 = 7210 comes from the gross.
            C<TextBox>(bk, "txtGrossAmount").Text = "7000";
            C<TextBox>(bk, "txtFreight").Text = "6000";
            Call(bk, "SAVE");
            // Booking Saved among the messages confirms the booking exists before the bill screen
            // lists it.
            Assert.Contains("Booking Saved", Dialogs.Shown);
            bk.Close();

            var f = Open();
            string inv = BillFirstListed(f, "B", "BG-961");     // the party's unbilled bookings
            // the booking's 7000 billed as fixed, tax 5% = 350, TDS 2% = 140
            Assert.Equal("7210.00", One("Select SalbGrandTotal from tptSale Where SalbInvoiceNo='" + inv + "'"));
            Assert.Equal("0", One("Select Available from tptLRdetail Where BookingNo='" + booking + "' and InvoiceNo='" + inv + "'"));
            f.Close();
        }

        [Fact]
        public void GeneralCompanysBillReopensWithItsBookingsDeliveryDate()
        {
            Seed();
            GeneralClass.CompSubType = "General"; GeneralClass.TptManualBillingReqrd = "False";
            foreach (string s in new[] {
                "Insert into tptBookingRegister (CompId, FnYrCode, BookingNo, BookingDate, LrNo, LrDate, Party, FromStation, ToStation, VehCode, BillingOn, Weight, GrossAmount, Freight, DeliveryDate, ReachDate, UnloadingDate) values ('COID1001', 'FNY10001', 'BK963', '2026-06-10', 'GG-963', '2026-06-10', 'LDG96001', 'DST961', 'DST961', 'LDG96002', 'Fix', '12', 3000, 2500, '2026-06-13', '2026-06-13', '2026-06-14')",
                "Insert into tptLRdetail (CompId, FnYrCode, LRNo, LRDate, Party, BookingNo, Available, ToStnCode, VehCode) values ('COID1001', 'FNY10001', 'GG-963', '2026-06-10', 'LDG96001', 'BK963', 1, 'DST961', 'LDG96002')" })
                GeneralClass.InsUpDeleCall(s);
            var f = Open();
            string inv = BillFirstListed(f, "GG", "GG-963");
            Dialogs.Answer(() => f.BillOpen(inv));
            // Reopening the bill raises no message.
            Assert.Empty(Dialogs.Shown);
            // Column 15 of the reopened line holds the booking's DeliveryDate in the day-first
            // form that the en-GB culture gives.
            Assert.Equal("GG-963|13/06/2026", C<DataGridView>(f, "dgv1").Rows[0].Cells["DcGrNo"].Value + "|" + C<DataGridView>(f, "dgv1").Rows[0].Cells[15].Value);
            f.Close();
        }

        /// <summary>
        /// The bill's adjustment against the party's open bills saved again, the amount of its
        /// second row typed away: the save fails with its message and the bill keeps the split it had.
        /// </summary>
        [Fact]
        public void AdjustmentSaveThatFailsKeepsTheBillsSplit()
        {
            Seed();
            // Inserted without a column list, so the values follow the table's own column order.
            // It is the bill's single New Ref row of 500, which the failed save must leave as it
            // is.
            GeneralClass.InsUpDeleCall("Insert into tParLedgBillAdjust values ('COID1001', 'Sale', 'LDG96001', 'TB/MB1', '0', 'TB/MB1', '2026-06-15', 0, 500, '', 'New Ref', '2026-06-15', 'FNY10001', 500, '2026-06-15')");
            // These statics are what frmMessageBoxForTransport loads from: the grand total, the
            // party, the bill number and date, and the call type naming the bill-by-bill
            // adjustment.
            ClassForLocVar.SaleGrandTotal = 500; ClassForLocVar.CodePartyOfBillByBillAdj = "LDG96001";
            ClassForLocVar.InvoiceNoOfBillByBillAdj = "TB/MB1"; ClassForLocVar.InvoiceDateOfBillByBillAdj = new DateTime(2026, 6, 15);
            ClassForLocVar.MessageBoxCallTypeForTpt = "BillByBillAdjustOpen";
            frmMessageBoxForTransport f = null;
            Dialogs.Answer(() => { f = new frmMessageBoxForTransport(); f.Show(); Application.DoEvents(); });
            var g = C<DataGridView>(f, "dgvDueSelected");
            // The split as typed: 300 on the bill's own New Ref row and 200 against an older bill,
            // 500 in all.
            g.Rows[0].SetValues("New Ref", "TB/MB1", "15/06/2026", "300");
            g.Rows.Add("Adj Ref", "TB/OLD", "01/06/2026", "200");
            // The second row's amount is cleared through the cell's editing control, as typing
            // would clear it, so the grid's own edit handling runs.
            g.CurrentCell = g.Rows[1].Cells[3];
            g.BeginEdit(false);
            g.EditingControl.Text = "";
            g.EndEdit();
            var save = typeof(frmMessageBoxForTransport).GetMethod("btnSaveBillByBillAdjust_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            // The Save button's handler is private and is invoked with a null sender.
            Dialogs.Answer(() => save.Invoke(f, new object[] { null, EventArgs.Empty }));
            // group_concat gives every adjustment row of the bill on one line, to compare with the
            // single row inserted above.
            string rows = One("Select group_concat(concat(PlaRefType, ' ', PlaDebit) separator ', ') from tParLedgBillAdjust Where PlaTranNo='TB/MB1'");
            // The form is closed before the assertion, so it does not stay open if the assertion
            // fails; the messages shown are added to the failure text.
            f.Close();
            Assert.True(rows == "New Ref 500.00", rows + ": " + string.Join(" | ", Dialogs.Shown));
        }

        [Fact]
        public void BillWithoutPartyGivesTheCodesMessage()
        {
            Seed();
            var f = Open();
            // With an empty party, SaveBill still fills the rest of the bill and runs Save.
            string inv = SaveBill(f, "");
            Assert.Contains("Select Party Properly", Dialogs.Shown);
            // One returns null when no row matches, so this shows the refused save wrote no
            // tptSale row.
            Assert.Null(One("Select SalbInvoiceNo from tptSale Where SalbInvoiceNo='" + inv + "'"));
            f.Close();
        }
    }
}
