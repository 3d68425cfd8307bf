/*
 * Drives the transport screens end to end against the scratch database, each test saving, listing,
 * reopening, modifying, printing and deleting through the form's own code and then checking the
 * rows it wrote. Seed sets the company globals and inserts the master rows once per database, and
 * Open seeds before it shows a form. The helpers build on each other: SaveDocket books a GR,
 * Challan books GRs and puts them on a challan, and Receive puts that challan through the receive
 * screen. Forms are worked through three helpers: C finds controls by name, Call invokes handlers
 * by reflection, and Do calls ICommon actions. Every action runs inside Dialogs.Answer, and the
 * message texts collected in Dialogs.Shown are what the tests assert on. GeneralClass settings are
 * static and shared, so tests that change one restore it in a finally block or through Dispose.
 */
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
        /// <summary>
        /// Holds the Database.Made value the inserts last ran against. While Seed sees the same
        /// value it skips the inserts, and a different value makes it insert again.
        /// </summary>
        static int seededFor = -1;

        /// <summary>
        /// A field initializer runs before the constructor body, so this captures the culture in
        /// force before the constructor switches it. Dispose puts that culture back.
        /// </summary>
        readonly System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// Captured before any test runs, because FullDocket, Challan and several tests set
        /// CompSubType without restoring it themselves. Dispose writes this value back.
        /// </summary>
        readonly string subType = GeneralClass.CompSubType;
        /// <summary>
        /// xUnit builds a new instance for every test, so every test runs under en-GB. Assertions
        /// such as "04/07/2026 10:00", "12/07/2026" and "2100.00" compare formatted text, which
        /// depends on this culture's day-first dates and point decimal separator.
        /// </summary>
        public TransportScreenTests() => System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
        /// <summary>
        /// Runs after each test and undoes the constructor's culture change. It also restores
        /// CompSubType, which the helpers leave at "Logistics".
        /// </summary>
        public void Dispose()
        {
            // Without this line, the en-GB culture would stay on the thread after the test ends.
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            // Puts CompSubType back to its value at construction, so a test that switched it to
            // "Logistics" or "General" does not change how later screens behave.
            GeneralClass.CompSubType = subType;
        }

        /// <summary>
        /// Makes the database ready, sets the company context every screen reads, and inserts the
        /// transport masters once per database. It is safe to call repeatedly, and Open and several
        /// tests do so.
        /// </summary>
        static void Seed()
        {
            // Runs first, so that Database.Made is current before the early-return check below
            // compares it.
            Database.Ready();
            // These globals are set on every call, even when the inserts are skipped, because
            // other code can leave them changed. Every seeded row uses these same company and
            // financial-year codes.
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.CompType = "TPT"; GeneralClass.MainCompanyStateNo = 27;
            // The financial-year bounds are read back later, for example by DeliveryRegister to
            // set its date range.
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            // The master rows hold fixed codes such as TPP01 and TPV01, so inserting them again
            // into the same database would duplicate them. This check stops that from happening.
            if (seededFor == Database.Made) return;
            // Seeds account groups and ledgers whose TptType places them on each screen: Party,
            // Vehicle, Self Vehicle, Broker, Consignee and General. It also seeds districts, the
            // consignor and consignee, units, categories, GST and TDS rates, and number series.
            // Each series row builds its preview from prefix, digit count and start, so 'CH-' with
            // 3 digits from 1 gives CH-001, and 'D-' from 701 gives D-701. The zero opening rows
            // in tPartyLedger are seeded for the shipper and both vehicles.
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
                // sales ledgers (the group Settings › Transport-2 lists its accounts from)
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPS01', 'OWN FREIGHT SALES', 'ACG10019', 'General')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPS02', 'CHALLAN TRANSFER', 'ACG10019', 'General')",
                "Insert into mDistrict (DstCode, SttCode, District) values ('TDS01', 'STT10001', 'PUNE')",
                "Insert into mDistrict (DstCode, SttCode, District) values ('TDS02', 'STT10001', 'NAGPUR')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType, SttCode, BalanceType) values ('COID1001', 'TPN01', 'RECEIVER STORES', 'TAG02', 'Consignee', 'STT10001', 'Bill By Bill')",
                "Insert into mModeOfTransport (MotCode, MotName) values ('TMT01', 'ROAD')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'TSR02', 'Tpt Challan (Docket)', 'CH-', '', 3, 1, 'CH-001', 'FNY10001')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'TSR03', 'Tpt Challan Receive', 'RC-', '', 3, 1, 'RC-001', 'FNY10001')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'TSR04', 'Tpt Challan (Third Party)', 'TP-', '', 3, 1, 'TP-001', 'FNY10001')",
                "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Opening', 'TPP01', 'OP', '2026-04-01', 0, 0, 0, 0, 'FNY10001')",
                "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Opening', 'TPV01', 'OP', '2026-04-01', 0, 0, 0, 0, 'FNY10001')",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPV02', 'MH12SV0001', 'TAG03', 'Self Vehicle')",
                "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Opening', 'TPV02', 'OP', '2026-04-01', 0, 0, 0, 0, 'FNY10001')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'TSR01', 'G.R. No.', 'D-', '', 3, 701, 'D-701', 'FNY10001')",
                "Insert into mUnit (CompId, UntCode, Unit) values ('COID1001', 'TUN01', 'KGS')",
                "Insert into mCategory (CompId, CatCode, Category) values ('COID1001', 'TCT01', 'GENERAL GOODS')",
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer) values ('COID1001', 'TTX00', 'GST', 'TPT NIL', 0)",
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer) values ('COID1001', 'TTX05', 'GST', 'TPT GST 5%', 5)",
                "Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPT01', 'TDS RECEIVABLE', 'TAG04', 'General')",
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Tax) values ('COID1001', 'TTD02', 'TDS', 'TDS 2%', 2, 'TPT01')",
                "Insert into mConsignee (CompId, ConCode, ConName, ConAdd1, ConType) values ('COID1001', 'TCN01', 'SENDER MILLS', 'PUNE', 'Consignor')",
                "Insert into mConsignee (CompId, ConCode, ConName, ConAdd1) values ('COID1001', 'TCN02', 'RECEIVER STORES', 'NAGPUR')" })
                GeneralClass.InsUpDeleCall(s);
            // The value is recorded only after every insert has run, so if an insert throws, the
            // next call tries the whole list again.
            seededFor = Database.Made;
        }

        /// <summary>
        /// Seeds, then creates and shows the form inside Dialogs.Answer. The `new()` constraint
        /// lets a single helper open any screen with a parameterless constructor.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            // Every test that opens a screen gets the company globals and masters through this
            // call, so few tests need to call Seed themselves.
            Seed();
            T f = null;
            // Application.DoEvents lets queued window messages run before the test starts reading
            // and filling controls. These include the work the form queues while it loads, such as
            // proposing the next number.
            Dialogs.Answer(() => { f = new T(); f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>
        /// Searches the whole control tree, nested panels included, and takes the first control
        /// with that name. It throws if no control matches or if the control is not of type T.
        /// </summary>
        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).First();

        /// <summary>
        /// Looks the method up by name alone, public or private, and invokes it with the given
        /// arguments. This lets a test fire event handlers with a null sender and hand-built event
        /// args. An overloaded name makes GetMethod throw, and a method that is not found leaves
        /// null to be invoked. An exception inside the handler surfaces wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        /// <summary>
        /// Casts the form to ICommon and runs the action, such as SAVE, LIST or DELETE, inside
        /// Dialogs.Answer. The cast throws for a form that does not implement the interface.
        /// </summary>
        static void Do(Form f, Action<ICommon> a) => Dialogs.Answer(() => a((ICommon)f));

        /// <summary>
        /// Returns the first column of the first row as text, or null when the query returns no
        /// rows. Tests use Assert.Null on this to show that a delete removed its rows.
        /// </summary>
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        /// <summary>A GR of TPT SHIPPER saved through the docket screen, with what more fills; gives its booking number.</summary>
        static string SaveDocket(string grNo, string freight, Action<Form> more = null)
        {
            // The form proposes its next booking number when it opens, so the number is read
            // before any field is filled, and that is the value returned.
            var f = Open<frmTptBookingDocket>();
            string no = C<ComboBox>(f, "cbBookingNo").Text;
            // "Partial" is the default here. FullDocket's callback runs later and overwrites it
            // with "Full".
            C<ComboBox>(f, "cbType").Text = "Partial";
            C<TextBox>(f, "txtGRNo").Text = grNo;
            C<TextBox>(f, "txtFromStation").Text = "PUNE";
            // Typing a station only filters the lookup grid. Firing RowEnter on row 0 is what
            // takes the first match into the form, and the challan test checks the result as
            // district codes TDS01 and TDS02.
            Call(f, "dgvFromStation_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<TextBox>(f, "txtToStation").Text = "NAGPUR";
            Call(f, "dgvToStation_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<TextBox>(f, "txtConsignor").Text = "SENDER MILLS";
            C<TextBox>(f, "txtConsignee").Text = "RECEIVER STORES";
            C<TextBox>(f, "txtNoOfCase").Text = "2";
            C<TextBox>(f, "txtChargedWeight").Text = "100";
            C<TextBox>(f, "txtFreight").Text = freight;
            // The caller's extra fields go in after the standard ones, so they can override type,
            // pay mode and the rest, but they are entered before totals are made and before the
            // save.
            more?.Invoke(f);
            // Totals are recomputed from the typed freight before the save, because setting Text
            // directly does not go through the form's usual keystroke handlers.
            Call(f, "MakeTotalAndGrandTotal");
            Call(f, "SAVE");
            // The failure message joins every text in Dialogs.Shown, so a refused save reports the
            // screen's own reason.
            Assert.True(Dialogs.Shown.Contains("Docket Booking Saved Successfully"), string.Join("|", Dialogs.Shown));
            f.Close();
            return no;
        }

        /// <summary>A "Full" GR whose challan (vehicle MH12AB1234, hire 1500) the docket screen issues itself (TptChallanIssueReqrd); gives the challan.</summary>
        static string FullDocket(string grNo)
        {
            // Filled inside the callback, while the docket form is still open, because the
            // callback reads the challan number the form proposes.
            string challan = null;
            // The docket screen issues a challan only under this subtype together with
            // TptChallanIssueReqrd, which the tests that call FullDocket set. Dispose restores the
            // subtype.
            GeneralClass.CompSubType = "Logistics";
            SaveDocket(grNo, "1000", f =>
            {
                // A "Full" GR carries a whole vehicle. With "Full", the vehicle, hire and
                // cash/bank fields below are the ones the docket screen puts on its own challan.
                C<ComboBox>(f, "cbType").Text = "Full";
                C<ComboBox>(f, "cbPayMode").Text = "To Be Billed";
                challan = C<TextBox>(f, "txtChallanNo").Text;
                C<TextBox>(f, "txtVehicleNo").Text = "MH12AB1234";
                // As with the stations, RowEnter on row 0 takes the first vehicle the lookup shows
                // for the typed number.
                Call(f, "dgvVehicle_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
                // The hire of 1500 is what the vehicle ledger checks later expect to see as
                // "Freight Paid|TPV01|1500.00|0.00".
                C<TextBox>(f, "txtFreightVeh").Text = "1500";
                C<ComboBox>(f, "cbCashBank").Text = "TPT CASH";
            });
            return challan;
        }

        /// <summary>The challan (vehicle MH12AB1234, hire 1500, broker TPT BROKER) of dockets saved for the GRs.</summary>
        static string Challan(params string[] grs) => Challan(null, grs);

        static string Challan(Action<Form> more, params string[] grs)
        {
            // The settings below need the company context, which Seed sets before the dockets are
            // saved.
            Seed();
            GeneralClass.CompSubType = "Logistics";
            // The purchase freight ledger is set before the challan is saved, so the save has a
            // ledger to post the vehicle hire against.
            GeneralClass.TptFreightLedgerPurchase = "TPF01";
            // Each GR is booked first at 1000 freight, because the challan screen only accepts GRs
            // that already exist as dockets.
            foreach (string gr in grs) SaveDocket(gr, "1000");

            var f = Open<frmTptDocketChallan>();
            // The proposed challan number is read before the save and returned. Tests use it to
            // look up the challan's rows and postings.
            string challan = C<TextBox>(f, "txtChallanNo").Text;
            C<TextBox>(f, "txtParty").Text = "TPT SHIPPER";
            C<TextBox>(f, "txtVehicleNo").Text = "MH12AB1234";
            Call(f, "dgvVehicle_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<ComboBox>(f, "cbBroker").Text = "TPT BROKER";
            C<ComboBox>(f, "cbCashBank").Text = "TPT CASH";
            // The stations are typed as names. Challan_Reopened later checks that they are stored
            // as district codes TDS01 and TDS02.
            C<ComboBox>(f, "cbFromStnChallan").Text = "PUNE";
            C<ComboBox>(f, "cbToStnChallan").Text = "NAGPUR";
            foreach (string gr in grs)
            {
                C<TextBox>(f, "txtProduct").Text = gr;
                // An Enter keypress in the remarks box adds the GR typed in txtProduct to the
                // challan. The loop does this once per GR, so two GRs give two detail rows.
                Call(f, "txtProdRemarks_KeyPress", null, new KeyPressEventArgs('\r'));
            }
            // Hire is typed after the GRs are added, so the GR additions cannot overwrite it. The
            // caller's callback runs next and can change it, as the lakhs test does with
            // 123456.78.
            C<TextBox>(f, "txtFreightVeh").Text = "1500";
            more?.Invoke(f);
            Call(f, "SAVE");
            // Any message containing "Saved" is accepted, because the screen's wording can differ
            // between runs and company subtypes.
            Assert.True(Dialogs.Shown.Any(m => m.Contains("Saved")), string.Join("|", Dialogs.Shown));
            f.Close();
            return challan;
        }

        /// <summary>
        /// The challan of the GRs received at the destination, each GR To Pay at 1000 for
        /// RECEIVER STORES from PUNE to NAGPUR (typed into the station boxes, whose lists give the
        /// codes), through the challan receive screen; gives the challan and receive numbers.
        /// </summary>
        static string[] Receive(params string[] grs) => Receive(null, grs);

        /// <summary>
        /// The callback runs after the challan number is typed and before the GRs are entered. That
        /// lets a test set party, vehicle or header charges that apply to every GR of the receipt.
        /// </summary>
        static string[] Receive(Action<Form> more, params string[] grs)
        {
            // Receiving needs a saved challan, so the GRs first go through docket booking and then
            // onto the challan.
            string challan = Challan(grs);
            frmTptDocketChallanReceive r = null;
            // The window's title is set before Show. With this title the screen works as a challan
            // receive. The third-party tests open the same class with another title and get the
            // pick panel and the TP- series.
            Dialogs.Answer(() => { r = new frmTptDocketChallanReceive(); r.Text = "Transport Challan Receive (Docket)"; r.Show(); Application.DoEvents(); });
            // The receive number is proposed when the window opens and is returned as the second
            // element, which the postings and commission tests look up.
            string recv = C<TextBox>(r, "txtReceiveNo").Text;
            C<TextBox>(r, "txtChallanNo").Text = challan;
            more?.Invoke(r);
            foreach (string gr in grs)
            {
                C<TextBox>(r, "txtGRNo").Text = gr;
                C<TextBox>(r, "txtFromStation").Text = "PUNE";
                C<TextBox>(r, "txtToStation").Text = "NAGPUR";
                C<ComboBox>(r, "cbConsignee").Text = "RECEIVER STORES";
                C<ComboBox>(r, "cbConsignor").Text = "SENDER MILLS";
                C<ComboBox>(r, "cbUnit").Text = "KGS";
                C<ComboBox>(r, "cbCategory").Text = "GENERAL GOODS";
                C<ComboBox>(r, "cbPayMode").Text = "To Pay";
                C<TextBox>(r, "txtNoOfCase").Text = "1";
                C<TextBox>(r, "txtChargedWeight").Text = "50";
                C<TextBox>(r, "txtFreight").Text = "1000";
                // ProductAdd takes the typed row into the receipt's grid. The fields are filled
                // again for every GR because adding a row clears them. Each GR is To Pay at 1000,
                // so two GRs give the To Pay total of 2000 that the commission test asserts.
                Call(r, "ProductAdd");
            }
            Call(r, "SAVE");
            Assert.True(Dialogs.Shown.Contains("Successfully Saved"), string.Join("|", Dialogs.Shown));
            r.Close();
            // The challan number is first, the receive number second. Most callers index [1].
            return new[] { challan, recv };
        }

        [Fact]
        public void CoverLetter_ListsThePartysGRs_IsSavedOpenedModifiedPrintedAndDeleted()
        {
            // Dockets carry 5% GST, so these give 1260 (1200 × 1.05) and 840 (800 × 1.05). Their
            // sum is the 2100 asserted below.
            SaveDocket("CL-901", "1200");
            SaveDocket("CL-902", "800");
            var f = Open<frmTptCoverLetter>();
            string no = C<ComboBox>(f, "cbCvnNo").Text;
            C<ComboBox>(f, "cbParty").Text = "TPT SHIPPER";
            C<ComboBox>(f, "cbDocType").Text = "G.R.";
            C<TextBox>(f, "txtSubject").Text = "GRS FOR JUNE";
            // Lists the party's documents of the chosen type into dgvDocuments, where rows are
            // ticked by their document number.
            Call(f, "btnGetList_Click", null, EventArgs.Empty);
            var grid = C<DataGridView>(f, "dgvDocuments");
            // Each row gets a bool, true only for this test's two GRs, so other GRs of the same
            // party from earlier tests stay unticked.
            foreach (DataGridViewRow r in grid.Rows) r.Cells["Select"].Value = new[] { "CL-901", "CL-902" }.Contains(r.Cells["DocNo"].Value);
            Do(f, c => c.SAVE());
            Assert.True(Dialogs.Shown.Contains("Covering Letter Saved Successfully"), string.Join("|", Dialogs.Shown));
            // The header stores the party ledger code and the sum of the ticked GRs' totals: 1260
            // + 840 = 2100.00.
            Assert.Equal("TPP01|2100.00", One("Select Concat(CvnLdgCode,'|',CvnTotalAmount) from tptCoverNote Where CvnInvoiceNo='" + no + "'"));
            // Details are stored in serial order, the order of the ticked rows.
            Assert.Equal("CL-901,CL-902", One("Select Group_Concat(CvnDocNo Order By CvnSerial) from tptCoverNoteDetails Where CvnInvoiceNo='" + no + "'"));

            Do(f, c => c.LIST());
            // LIST reloads the number combo, and the saved letter has to be among its items.
            Assert.Contains(no, C<ComboBox>(f, "cbCvnNo").Items.Cast<string>());
            // fillLetter loads the letter back into the form, grid ticks included, before the
            // untick below.
            Call(f, "fillLetter", no);
            Assert.Equal("GRS FOR JUNE", C<TextBox>(f, "txtSubject").Text);
            // Unticking the second row leaves only CL-901, so the modified total drops to 1260.00.
            grid.Rows[1].Cells["Select"].Value = false;
            Do(f, c => c.MODIFY());
            Assert.Contains("Covering Letter Modified Successfully", Dialogs.Shown);
            Assert.Equal("1260.00", One("Select CvnTotalAmount from tptCoverNote Where CvnInvoiceNo='" + no + "'"));

            // The letter is reloaded before the print so the print works from the stored letter.
            // Only CL-901 is left, so the viewer shows a single row.
            Call(f, "fillLetter", no);
            Do(f, c => c.PRINT());
            Assert.Equal("CL-901", Screen.ViewerRows().Single()["CvnDocNo"]);

            // The letter is reloaded again before the delete, which removes the detail rows.
            Call(f, "fillLetter", no);
            Do(f, c => c.DELETE());
            Assert.Contains("Covering Letter Deleted Successfully", Dialogs.Shown);
            Assert.Null(One("Select CvnDocNo from tptCoverNoteDetails Where CvnInvoiceNo='" + no + "'"));
            f.Close();
        }

        [Fact]
        public void CoverLetter_WithNothingTicked_GivesTheCodesMessage()
        {
            var f = Open<frmTptCoverLetter>();
            C<ComboBox>(f, "cbParty").Text = "TPT SHIPPER";
            // Nothing is listed or ticked, so the save stops with the screen's own message.
            Do(f, c => c.SAVE());
            Assert.Contains("Select Bills / G.R.s to Send", Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void SupplementryBill_BillsThePercentOfBilledGRs_PostsTheParty_AndIsUndoneOnDelete()
        {
            // Both dockets belong to TPT SHIPPER. Only the one marked invoiced below can take a
            // supplementary bill.
            string billed = SaveDocket("SB-901", "2000"), unbilled = SaveDocket("SB-902", "3000");
            // the transport bill marks the GRs it bills
            GeneralClass.InsUpDeleCall("Update tptBookingDocket set DocInvoice=1, DocInvoiceNo='TB/001' Where DocBookingNo='" + billed + "'");
            // The bill charges this percentage of each GR's freight: 10% of 2000 is 200, and 5%
            // GST on that makes the 210.00 asserted below.
            GeneralClass.TptSupplementryGrAmtPer = "10";
            var f = Open<frmTptSupplementryBill>();
            string no = C<ComboBox>(f, "cbSppNo").Text;
            C<ComboBox>(f, "cbParty").Text = "TPT SHIPPER";
            Call(f, "btnGetGRs_Click", null, EventArgs.Empty);
            var grid = C<DataGridView>(f, "dgvGRs");
            // SB-902 has no invoice mark, so only SB-901 is listed.
            Assert.Equal(new[] { "SB-901" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["LrNo"].Value.ToString()).ToArray());
            Assert.Equal("210.00", grid.Rows[0].Cells["Amount"].Value);   // 10% of 2000 and its GST of 5%
            grid.Rows[0].Cells["Select"].Value = true;
            Do(f, c => c.SAVE());
            Assert.True(Dialogs.Shown.Contains("Supplementry Bill Saved Successfully"), string.Join("|", Dialogs.Shown));
            Assert.Equal("210.00", One("Select SppGrandTotal from tptSupplementryInvoice Where SppInvoiceNo='" + no + "'"));
            // The save marks the docket as supplementary-billed and records the bill number on it.
            // The delete below turns the mark back to False.
            Assert.Equal("1|" + no, One("Select Concat(DocSuppleInvGen,'|',DocSuppleInvNo) from tptBookingDocket Where DocBookingNo='" + billed + "'"));
            // The bill is posted to the party's ledger as a sale and opened as a bill for
            // adjustment, both at 210.00.
            Assert.Equal("210.00", One("Select PLsTotal from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='TPP01'"));
            Assert.Equal("210.00", One("Select PlaDebit from tParLedgBillAdjust Where PlaTranNo='" + no + "' and PlaLdgCode='TPP01'"));

            Do(f, c => c.LIST());
            Assert.Contains(no, C<ComboBox>(f, "cbSppNo").Items.Cast<string>());
            // fillBill reloads the saved bill before printing, and the viewer then shows its one
            // GR.
            Call(f, "fillBill", no);
            Do(f, c => c.PRINT());
            Assert.Equal("SB-901", Screen.ViewerRows().Single()["SppLrNo"]);

            // Reloaded before the delete, which clears the docket's mark and removes the ledger
            // and detail rows.
            Call(f, "fillBill", no);
            Do(f, c => c.DELETE());
            Assert.Contains("Supplementry Bill Deleted Successfully", Dialogs.Shown);
            Assert.Equal("False", One("Select DocSuppleInvGen from tptBookingDocket Where DocBookingNo='" + billed + "'"));
            Assert.Null(One("Select PLTranNo from tPartyLedger Where PLTranNo='" + no + "'"));
            Assert.Null(One("Select SppLrNo from tptSupplementryInvoiceDetails Where SppInvoiceNo='" + no + "'"));
            f.Close();
        }

        [Fact]
        public void UploadDocuments_PodIsCopiedWhereShowDocumentsFindsIt_AndDeleted()
        {
            SaveDocket("UP-901", "1000");
            // A small JPEG is written to the temp folder as the file to upload. Its width of 20 is
            // checked again when the viewer shows the picture.
            string image = Path.Combine(Path.GetTempPath(), "dratavio-pod.jpg");
            // The bitmap is disposed as soon as it is saved, so the file is free for the screen to
            // copy.
            using (var b = new Bitmap(20, 10)) b.Save(image, System.Drawing.Imaging.ImageFormat.Jpeg);
            var f = Open<frmUploadDocuments>();
            // The GR number is typed into the box the screen calls vehicle, since the upload is
            // made against the GR.
            C<ComboBox>(f, "cbVehicleNo").Text = "UP-901";
            C<TextBox>(f, "txtDocName").Text = "SIGNED POD";
            C<TextBox>(f, "txtFilePath").Text = image;
            Do(f, c => c.SAVE());
            Assert.True(Dialogs.Shown.Contains("Document Uploaded Successfully"), string.Join("|", Dialogs.Shown));
            // After the save, the grid lists the uploaded document under its name.
            Assert.Equal("SIGNED POD", C<DataGridView>(f, "dgvDocuments").Rows[0].Cells["DocName"].Value);

            var show = Open<frmShowDocuments>();
            // Index 0 is the same document type the upload used, so the viewer searches the same
            // records.
            C<ComboBox>(show, "cbType").SelectedIndex = 0;
            C<ComboBox>(show, "cbVehicleNo").Text = "UP-901";
            // Leaving the number box loads that number's documents into cbDocuments. The first one
            // is the uploaded POD.
            Call(show, "cbConsumerNo_Leave", null, EventArgs.Empty);
            var docs = C<ComboBox>(show, "cbDocuments");
            Assert.Equal("SIGNED POD", docs.Text);
            // Enter on the document loads the stored copy into the picture box. Its width of 20
            // shows it is the file that was uploaded.
            Call(show, "cbDocuments_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.Equal(20, C<PictureBox>(show, "pcbImage").Image.Width);
            // The image is disposed so its file is released before the delete below removes it.
            C<PictureBox>(show, "pcbImage").Image.Dispose();
            show.Close();

            // The grid's DocPath cell holds the stored file's base name, and the file sits under
            // Images with a .Jpg ending. The name is read before the delete clears the grid.
            string stored = C<DataGridView>(f, "dgvDocuments").Rows[0].Cells["DocPath"].Value.ToString();
            Do(f, c => c.DELETE());
            Assert.Contains("Document Deleted Successfully", Dialogs.Shown);
            Assert.Equal("0", One("Select count(*) from mVehicleDetail Where VehdDocName='SIGNED POD'"));
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "Images", stored + ".Jpg")));
            f.Close();
        }

        [Fact]
        public void UploadDocuments_WithoutName_GivesTheCodesMessage()
        {
            var f = Open<frmUploadDocuments>();
            // Index 1 selects the vehicle document type, and the vehicle number is filled in. Only
            // the document name is left empty.
            C<ComboBox>(f, "cbType").SelectedIndex = 1;
            C<ComboBox>(f, "cbVehicleNo").Text = "MH12AB1234";
            Do(f, c => c.SAVE());
            Assert.Contains("Enter Document Name", Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void ChallanCommission_OpensAfterTheReceiveSave_IsSavedModifiedPrintedAndDeleted()
        {
            // With this setting on, the receive save opens the commission window itself. The
            // finally block sets it back to false whatever happens.
            GeneralClass.TptChallanRecdCommDetAfterSave = true;
            // Cleared because the commission register test sets this static mode to
            // "ChallanReceived", and tests share it.
            GeneralClass.TptChallanReceiveOrIssToThrMode = null;
            string recv;
            // Two GRs To Pay at 1000 each are received. The receive number at index [1] is kept
            // for the lookups below.
            try { recv = Receive("CM-901", "CM-902")[1]; }
            finally { GeneralClass.TptChallanRecdCommDetAfterSave = false; }
            // the receive opened it with the number alone: it found the receipt's GRs and totals
            var f = Application.OpenForms.OfType<frmTptDocChallanRecvCommDetails>().Single();
            // Opened with the receive number alone, the window loads both GRs and a To Pay total
            // of 2000.
            Assert.Equal(2, C<DataGridView>(f, "dgvGRs").Rows.Count);
            Assert.Equal("2000.00", C<TextBox>(f, "txtToPay").Text);
            C<TextBox>(f, "txtCommPer").Text = "5";
            // Leaving the percent box works out the amount: 5% of the 2000 To Pay gives 100.00.
            Call(f, "txtCommPer_Leave", null, EventArgs.Empty);
            Assert.Equal("100.00", C<TextBox>(f, "txtCommAmt").Text);
            Do(f, c => c.SAVE());
            Assert.Contains("Commission Details Saved Successfully", Dialogs.Shown);
            // Without a choice, the commission is based on Freight, and the stored base, percent
            // and amount read Freight, 5.00 and 100.00.
            Assert.Equal("Freight|5.00|100.00", One("Select Concat(tSchcCommBaseOn,'|',tSchcCommPer,'|',tSchcCommission) from tptDocChallanRecvCommDet Where tSchrRecvNo='" + recv + "'"));

            // Switching the base to Weight makes the same 5% apply to the two GRs' combined weight
            // of 50 + 50 = 100, giving 5.00 on modify.
            C<ComboBox>(f, "cbCommBaseOn").Text = "Weight";   // 5% of the weight of 100
            Do(f, c => c.MODIFY());
            Assert.Contains("Commission Details Modified Successfully", Dialogs.Shown);
            Assert.Equal("5.00", One("Select tSchcCommission from tptDocChallanRecvCommDet Where tSchrRecvNo='" + recv + "'"));
            Do(f, c => c.PRINT());
            // The print shows the modified commission as a decimal, so it is compared to 5m, not
            // to text.
            Assert.Equal(5m, Screen.ViewerRows().Single()["tSchcCommission"]);

            Do(f, c => c.DELETE());
            Assert.Contains("Commission Details Deleted Successfully", Dialogs.Shown);
            Assert.Null(One("Select tSchrRecvNo from tptDocChallanRecvCommDet Where tSchrRecvNo='" + recv + "'"));
            f.Close();
        }

        /// <summary>
        /// Issue to a third party lists, in its pick grid, the GRs received for the chosen station
        /// that no issue has taken yet.
        /// </summary>
        [Fact]
        public void IssueToThirdParty_PicksTheGRsReceivedForTheStation_SavesListsAndReopensTheIssue()
        {
            Receive("TP-901");
            // The receive screen turns the typed station names into district codes, which is how
            // the issue screen's pick list finds the GR by its destination.
            Assert.Equal("TDS01|TDS02", One("Select Concat(DorFromStn,'|',DorToStation) from tptDocChallanReceiveDetails Where DorLrNo='TP-901'"));
            frmTptDocketChallanReceive f = null;
            // The same receive form class with this title works as an issue to a third party. It
            // shows the pick panel and takes its number from the TP- series.
            Dialogs.Answer(() => { f = new frmTptDocketChallanReceive(); f.Text = "Issue To Third Party (Received Docket)"; f.Show(); Application.DoEvents(); });
            string issue = C<TextBox>(f, "txtReceiveNo").Text;
            Assert.StartsWith("TP-", issue);
            var pickPanel = C<Panel>(f, "pnLIssueToThirdParty");
            Assert.True(pickPanel.Visible);
            var station = C<ComboBox>(f, "cbToSation");
            // The station is chosen by its position in the list, and Enter on the combo fills the
            // pick grid dgv2 with received GRs for that destination.
            station.SelectedIndex = station.Items.IndexOf("NAGPUR");
            Call(f, "cbToSation_KeyDown", null, new KeyEventArgs(Keys.Enter));
            var pick = C<DataGridView>(f, "dgv2");
            // Columns 1, 21 and 5 of the pick grid hold the GR, its from-station name and its
            // to-station name. The editing row is skipped.
            Assert.Contains("TP-901|PUNE|NAGPUR", pick.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells[1].Value + "|" + r.Cells[21].Value + "|" + r.Cells[5].Value));
            // The GR is ticked in the pick column, then OK takes the ticked rows into the issue.
            GridRow(pick, "Column1", "TP-901").Cells["DcSelect"].Value = true;
            // PerformClick goes through the button, so its Click handler both adds the GR and
            // hides the pick panel, as the next assertions check.
            Dialogs.Answer(() => C<Button>(f, "btnOk").PerformClick());
            Assert.False(pickPanel.Visible);
            // The picked GR's freight of 1000 becomes the issue's freight total.
            Assert.Equal(1000m, Convert.ToDecimal(C<TextBox>(f, "txtFreightTotal").Text));

            C<TextBox>(f, "txtChallanNo").Text = "TPC-1";
            C<TextBox>(f, "txtParty").Text = "TPT SHIPPER";
            // As with stations and vehicles, RowEnter on row 0 takes the first party the lookup
            // shows for the typed name.
            Call(f, "dgvPartyDetails_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<TextBox>(f, "txtVehicleNo").Text = "MH12AB1234";
            Call(f, "dgvVehicle_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            // Turned on only for this save, so that the commission window opens for the issue. The
            // finally block turns it off again.
            GeneralClass.TptChallanRecdCommDetAfterSave = true;
            try { Do(f, c => c.SAVE()); }
            finally { GeneralClass.TptChallanRecdCommDetAfterSave = false; }
            Assert.True(Dialogs.Shown.Contains("Successfully Saved"), string.Join("|", Dialogs.Shown));
            // The issue header stores the typed challan number, the party and vehicle codes, the
            // destination code TDS02 and the 1000 total.
            Assert.Equal("TPC-1|TPP01|TPV01|TDS02|1000.00", One("Select Concat_ws('|', tIthrChallanNo, tIthrLdgCode, tIthrVehCode, tIthrDestiCode, tIthrGrandTotal) from tptDocChRecIssToThr Where tIthrRecvNo='" + issue + "'"));
            // The receive row records the issue that took it. A later issue's pick list no longer
            // offers it.
            Assert.Equal(issue, One("Select DorThrRecvNo from tptDocChallanReceiveDetails Where DorLrNo='TP-901'"));
            // The issue posts the freight as a debit to the third party, TPP01, with a credit of
            // 0.00 and a debit of 1000.00.
            Assert.Contains("Freight Charges (Delivery Challan)|TPP01|0.00|1000.00", Postings(issue));   // the third party owes the freight
            // the commission details open on the issue, in their third-party mode
            var comm = Application.OpenForms.OfType<frmTptDocChallanRecvCommDetails>().Single();
            // In this mode the window's title marks it as the third-party commission, and its grid
            // starts with the issued GR.
            Assert.Equal("CHALLAN COMMISSION DETAILS (THIRD PARTY)", comm.Text);
            Assert.Equal("TP-901", C<DataGridView>(comm, "dgvGRs").Rows[0].Cells[0].Value);
            comm.Close();
            f.Close();

            // a new window lists the issue and opens it with its GR
            Dialogs.Answer(() => { f = new frmTptDocketChallanReceive(); f.Text = "Issue To Third Party (Received Docket)"; f.Show(); Application.DoEvents(); });
            Do(f, c => c.LIST());
            var list = C<DataGridView>(f, "dgvList");
            Assert.Equal(issue, list.Rows[0].Cells[0].Value);
            // Double-clicking list row 0 loads that issue, header and GR grid dgv1 included. Row 0
            // is the issue saved above.
            Call(f, "dgvList_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("TPC-1|TPT SHIPPER|MH12AB1234", C<TextBox>(f, "txtChallanNo").Text + "|" + C<TextBox>(f, "txtParty").Text + "|" + C<TextBox>(f, "txtVehicleNo").Text);
            // The reopened GR keeps its destination code in the DestiCode column.
            Assert.Equal("TP-901|TDS02", C<DataGridView>(f, "dgv1").Rows[0].Cells[1].Value + "|" + C<DataGridView>(f, "dgv1").Rows[0].Cells["DestiCode"].Value);
            f.Close();
        }

        [Fact]
        public void IssueToThirdParty_Reopened_TakesAnotherReceivedGR_WhichModifySavesBesideTheFirst()
        {
            // Two GRs are received on one challan. The first issue takes one of them, and the
            // modify takes the other.
            Receive("TP-911", "TP-912");
            frmTptDocketChallanReceive f = null;
            Dialogs.Answer(() => { f = new frmTptDocketChallanReceive(); f.Text = "Issue To Third Party (Received Docket)"; f.Show(); Application.DoEvents(); });
            string issue = C<TextBox>(f, "txtReceiveNo").Text;
            var station = C<ComboBox>(f, "cbToSation");
            station.SelectedIndex = station.Items.IndexOf("NAGPUR");
            Call(f, "cbToSation_KeyDown", null, new KeyEventArgs(Keys.Enter));
            GridRow(C<DataGridView>(f, "dgv2"), "Column1", "TP-911").Cells["DcSelect"].Value = true;
            // Calls the OK handler directly. This adds the ticked GR just as the button click does
            // in the test above.
            Call(f, "btnOk_Click", null, EventArgs.Empty);
            C<TextBox>(f, "txtChallanNo").Text = "TPC-2";
            C<TextBox>(f, "txtParty").Text = "TPT SHIPPER";
            Call(f, "dgvPartyDetails_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<TextBox>(f, "txtVehicleNo").Text = "MH12AB1234";
            Call(f, "dgvVehicle_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            Do(f, c => c.SAVE());
            Assert.True(Dialogs.Shown.Contains("Successfully Saved"), string.Join("|", Dialogs.Shown));
            f.Close();

            Dialogs.Answer(() => { f = new frmTptDocketChallanReceive(); f.Text = "Issue To Third Party (Received Docket)"; f.Show(); Application.DoEvents(); });
            Do(f, c => c.LIST());
            var list = C<DataGridView>(f, "dgvList");
            // Other tests' issues can also be on the list, so the row is found by issue number and
            // made current before the double-click.
            list.CurrentCell = GridRow(list, list.Columns[0].Name, issue).Cells[0];
            // The list grid is passed as sender, and the row index matches the current cell, so
            // the handler opens the issue found above.
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, list.CurrentCell.RowIndex));
            station = C<ComboBox>(f, "cbToSation");
            station.SelectedIndex = station.Items.IndexOf("NAGPUR");
            // On a reopened issue the pick list still offers TP-912, because the first save took
            // only TP-911.
            Call(f, "cbToSation_KeyDown", null, new KeyEventArgs(Keys.Enter));
            GridRow(C<DataGridView>(f, "dgv2"), "Column1", "TP-912").Cells["DcSelect"].Value = true;
            Call(f, "btnOk_Click", null, EventArgs.Empty);
            // The grid now holds the reopened GR and the newly picked one, in that order. The
            // editing row is left out.
            Assert.Equal(new[] { "TP-911", "TP-912" }, C<DataGridView>(f, "dgv1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[1].Value.ToString()).ToArray());
            Do(f, c => c.MODIFY());
            Assert.Contains("Successfully Updated", Dialogs.Shown);
            // Modify rewrites the issue's details with both GRs in serial order.
            Assert.Equal("TP-911,TP-912", One("Select Group_Concat(DotLrNo Order By DotSerial) from tptDocChRecIssToThrDetails Where tIthrRecvNo='" + issue + "'"));
            f.Close();
        }

        [Fact]
        public void ChallanReceive_PostsItsFreightAndOtherAmountsBetweenTheIssuingTransportAndTheTransferAccount_OnceOnModify()
        {
            // The setting is kept and put back in the finally block, because it is a static shared
            // by every test.
            string was = GeneralClass.TptTrasferAcForChallanIssueToNextTransport;
            GeneralClass.TptTrasferAcForChallanIssueToNextTransport = "TPS02";   // Settings › Transport-2: challan transfer account
            try
            {
                // The callback adds party, vehicle and a door delivery charge to the receive
                // header before the GRs are entered.
                string recv = Receive(r =>
                {
                    C<TextBox>(r, "txtParty").Text = "TPT SHIPPER";
                    Call(r, "dgvPartyDetails_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
                    C<TextBox>(r, "txtVehicleNo").Text = "MH12AB1234";
                    Call(r, "dgvVehicle_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
                    // The charge of 150 applies on each of the two GRs, so 300 is posted as Other
                    // Amount.
                    C<TextBox>(r, "txtDoorDelvCharges").Text = "150";   // on each GR
                }, "RL-940", "RL-941")[1];
                // The freight of 2 × 1000 = 2000 is a credit to the issuing transport TPP01 and a
                // debit to the transfer account TPS02. The 300 in other amounts runs the opposite
                // way. The four strings are in the order Postings sorts into.
                string[] posted = { "Freight Charges (Delivery Challan)|TPP01|2000.00|0.00", "Freight Charges (Delivery Challan)|TPS02|0.00|2000.00",
                                    "Other Amount Ag. Challan|TPP01|0.00|300.00", "Other Amount Ag. Challan|TPS02|300.00|0.00" };
                Assert.Equal(posted, Postings(recv));

                frmTptDocketChallanReceive f = null;
                Dialogs.Answer(() => { f = new frmTptDocketChallanReceive(); f.Text = "Transport Challan Receive (Docket)"; f.Show(); Application.DoEvents(); });
                Do(f, c => c.LIST());
                // A fresh window's list is expected to show this receipt first, and
                // double-clicking row 0 reopens it for the modify.
                Call(f, "dgvList_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
                Do(f, c => c.MODIFY());
                Assert.Contains("Successfully Updated", Dialogs.Shown);
                // After the modify, the same four rows are there and no more, so re-saving
                // replaces the postings rather than adding a second set.
                Assert.Equal(posted, Postings(recv));
                f.Close();
            }
            finally { GeneralClass.TptTrasferAcForChallanIssueToNextTransport = was; }
        }

        /// <summary>
        /// Trims the cell text before comparing, and Convert.ToString turns an empty cell into "".
        /// Single throws if no row matches or if more than one does, which also catches rows left
        /// over from earlier tests.
        /// </summary>
        static DataGridViewRow GridRow(DataGridView g, string column, string value) =>
            g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[column].Value).Trim() == value);

        [Fact]
        public void DocketDelivery_RecordsThePodAndUnloadingReport_WhichTheGrLrRegisterShows()
        {
            // The GR is put on a challan first, since the unloading report is made for a GR that
            // has gone out on one.
            Challan("DD-901");
            var f = Open<frmTptDocketDelevery>();
            // The proposed unloading report number, read before saving, is what LIST, fillUr and
            // the register are checked against.
            string ur = C<ComboBox>(f, "cbUrNo").Text;
            C<DateTimePicker>(f, "dtpUrDate").Value = new DateTime(2026, 7, 5);
            C<ComboBox>(f, "cbGRNo").Text = "DD-901";
            // Leaving the GR box loads that GR into the report.
            Call(f, "cbGRNo_Leave", null, EventArgs.Empty);
            C<DateTimePicker>(f, "dtpArrival").Value = new DateTime(2026, 7, 4, 10, 0, 0);
            C<DateTimePicker>(f, "dtpUnloading").Value = new DateTime(2026, 7, 5, 9, 30, 0);
            C<TextBox>(f, "txtDeliveryBy").Text = "DRIVER RAM";
            // Loading 100, unloading 50 and other charges 25 add up to the 175.00 the register
            // shows as the addition. The shortage deduction of 40 is shown on its own.
            C<TextBox>(f, "txtLoadingAmt").Text = "100";
            C<TextBox>(f, "txtUnloadAmt").Text = "50";
            C<TextBox>(f, "txtOthCharges").Text = "25";
            C<TextBox>(f, "txtDeducShort").Text = "40";
            Do(f, c => c.SAVE());
            Assert.True(Dialogs.Shown.Contains("Unloading Report Saved Successfully"), string.Join("|", Dialogs.Shown));

            var reg = Open<frmTptGrLrRegister>();
            C<DateTimePicker>(reg, "dtpBillsFrom").Value = new DateTime(2026, 7, 1);
            C<DateTimePicker>(reg, "dtpBillsTo").Value = new DateTime(2026, 7, 31);
            // The register's leave handler runs before type and party are chosen by index. Index 5
            // is the delivered-GR view noted on the next line.
            Call(reg, "cbType_Leave", reg, EventArgs.Empty);
            C<ComboBox>(reg, "cbType").SelectedIndex = 5;   // GR Which Delivered
            C<ComboBox>(reg, "cbParty").SelectedIndex = 0;
            Do(reg, c => c.SHOW());
            var row = GridRow(C<DataGridView>(reg, "dgvList"), "DcGRNo", "DD-901");
            // Under the en-GB culture the arrival and unloading times show day-first, with 24-hour
            // times.
            Assert.Equal(new[] { ur, "04/07/2026 10:00", "05/07/2026 09:30", "DRIVER RAM", "175.00", "40.00" },
                new[] { "DcUrNo", "DcArrival", "DcUnloading", "DcDeliveryDoneBy", "DcAdditionInUR", "DcDeductInUR" }.Select(c => Convert.ToString(row.Cells[c].Value)).ToArray());
            reg.Close();

            Do(f, c => c.LIST());
            Assert.Contains(ur, C<ComboBox>(f, "cbUrNo").Items.Cast<string>());
            Call(f, "fillUr", ur);
            Assert.Equal("DRIVER RAM", C<TextBox>(f, "txtDeliveryBy").Text);
            // The deduction is raised to 60 on the reloaded report, and the modify writes 60.00.
            C<TextBox>(f, "txtDeducShort").Text = "60";
            Do(f, c => c.MODIFY());
            Assert.Contains("Unloading Report Modified Successfully", Dialogs.Shown);
            Assert.Equal("60.00", One("Select DocUrDeducAmtShort from tptBookingDocketDelvDet Where DocUrNo='" + ur + "'"));

            Call(f, "fillUr", ur);
            Do(f, c => c.PRINT());
            Assert.Equal("DD-901", Screen.ViewerRows().Single()["DocLrNo"]);

            Call(f, "fillUr", ur);
            Do(f, c => c.DELETE());
            Assert.Contains("Unloading Report Deleted Successfully", Dialogs.Shown);
            // Deleting the report marks the docket undelivered again (0) and resets its unloading
            // date to the 1900-01-01 placeholder.
            Assert.Equal("0|1900-01-01", One("Select Concat(DocDelevery,'|',Date(DocUnloadingDate)) from tptBookingDocket Where DocLrNo='DD-901'"));
            Assert.Null(One("Select DocUrNo from tptBookingDocketDelvDet Where DocUrNo='" + ur + "'"));
            f.Close();
        }

        /// <summary>The ledger and bill rows posted under a number, its own number left out.</summary>
        static string[] Postings(string no) =>
            GeneralClass.SelectionQuery("Select Concat(PLTranType,'|',PLLdgCode,'|',PLCredit,'|',PLDebit) from tPartyLedger Where PLTranNo='" + no + "' Union All " +
                                        "Select Concat(PlaTranType,'|',PlaLdgCode,'|',PlaCredit,'|',PlaDebit,'|',PlaBillAmt) from tParLedgBillAdjust Where PlaTranNo='" + no + "'")
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()).OrderBy(x => x).ToArray();

        /// <summary>The POD of the GR saved on the docket delivery screen; gives the unloading report number.</summary>
        static string Pod(frmTptDocketDelevery f, string grNo)
        {
            // The number is read before the save, since the form moves on to the next number
            // afterwards. Pod is called twice on one form, and each call takes its own number.
            string ur = C<ComboBox>(f, "cbUrNo").Text;
            C<ComboBox>(f, "cbGRNo").Text = grNo;
            // Leaving the GR box loads the GR, and only the delivered-by name is filled. That is
            // the least the save accepts, as the test without it shows.
            Call(f, "cbGRNo_Leave", null, EventArgs.Empty);
            C<TextBox>(f, "txtDeliveryBy").Text = "DRIVER";
            Do(f, c => c.SAVE());
            Assert.True(Dialogs.Shown.Contains("Unloading Report Saved Successfully"), string.Join("|", Dialogs.Shown));
            return ur;
        }

        [Fact]
        public void DocketDelivery_PostsTheVehicleLedgersHeldBackUntilThePod_AsTheChallanOrDocketPostsThemWithoutWaiting()
        {
            // Three static settings are changed below. Their earlier values are kept here, and the
            // finally block restores all three.
            string setting = GeneralClass.VehLedgerEffectAfterPODReqrd, maintainOf = GeneralClass.LedgerMaintainOf;
            bool issue = GeneralClass.TptChallanIssueReqrd;
            GeneralClass.LedgerMaintainOf = "Vehicle";
            GeneralClass.TptChallanIssueReqrd = true;   // the docket screen issues a "Full" GR's challan
            try
            {
                GeneralClass.VehLedgerEffectAfterPODReqrd = "False";
                // With the POD wait off, the vehicle postings of a challan, and of a "Full"
                // docket's own challan, are made at once. These two sets are the baseline for the
                // comparisons below.
                string[] direct = Postings(Challan("PV-900")), directFull = Postings(FullDocket("PV-910"));
                Assert.Contains("Freight Paid|TPV01|1500.00|0.00", direct);
                // The bill-adjust row for the vehicle has its fifth field, the bill amount of
                // 1500, opened as a purchase.
                Assert.Contains("Purchase (Booking)|TPV01|1500.00|0.00|1500", direct);
                Assert.Contains("Freight Paid|TPV01|1500.00|0.00", directFull);

                GeneralClass.VehLedgerEffectAfterPODReqrd = "True";
                string challan = Challan("PV-901"), full = FullDocket("PV-911");
                // With the POD wait on, neither challan posts anything to the vehicle ledger TPV01
                // when it is saved.
                Assert.DoesNotContain(Postings(challan), p => p.Contains("|TPV01|"));
                Assert.DoesNotContain(Postings(full), p => p.Contains("|TPV01|"));

                var f = Open<frmTptDocketDelevery>();
                // Only the POD posts the held-back vehicle rows. After it, each challan's postings
                // equal the baseline taken with the wait off.
                string ur = Pod(f, "PV-901");
                Assert.Equal(direct, Postings(challan));
                Pod(f, "PV-911");
                Assert.Equal(directFull, Postings(full));

                // modified, the report does not post them again
                Call(f, "fillUr", ur);
                Do(f, c => c.MODIFY());
                Assert.Contains("Unloading Report Modified Successfully", Dialogs.Shown);
                Assert.Equal(direct, Postings(challan));
                f.Close();
            }
            finally
            {
                GeneralClass.VehLedgerEffectAfterPODReqrd = setting;
                GeneralClass.LedgerMaintainOf = maintainOf;
                GeneralClass.TptChallanIssueReqrd = issue;
            }
        }

        /// <summary>A "Full" GR modified with an apostrophe in its cheque number writes that number on its challan.</summary>
        [Fact]
        public void DocketBooking_FullGrModifiedWithAnApostropheInItsChequeNo_WritesItOnItsChallan()
        {
            bool issue = GeneralClass.TptChallanIssueReqrd;
            // The challan the docket screen issued for the "Full" GR is the one checked below.
            GeneralClass.TptChallanIssueReqrd = true;   // the docket screen issues a "Full" GR's challan
            GeneralClass.TptFreightLedgerPurchase = "TPF01";
            try
            {
                // The docket's booking number is looked up by its GR, and the docket form then
                // lists and reloads that booking.
                string challan = FullDocket("PV-930");
                string no = One("Select DocBookingNo from tptBookingDocket Where DocLrNo='PV-930'");
                var f = Open<frmTptBookingDocket>();
                Call(f, "LIST");
                Call(f, "fillBookedEntry", no);
                // A cheque number with an apostrophe is entered. The modify has to write it
                // unchanged into the challan row.
                C<TextBox>(f, "txtChequeNo").Text = "NEFT D'SOUZA 0042";
                Call(f, "MODIFY");
                Assert.Contains("Docket Booking Updated Successfully", Dialogs.Shown);
                Assert.Equal("NEFT D'SOUZA 0042", One("Select tSchChequeNo from tptDocChallan Where tSchChallanNo='" + challan + "'"));
                f.Close();
            }
            finally
            {
                GeneralClass.TptChallanIssueReqrd = issue;
            }
        }

        [Fact]
        public void DocketDelivery_PodOfAnyGrOfTheChallan_PostsItsLedgersOnce_TheAdvanceFromTheCashBankChosenAtIssue()
        {
            Seed();
            // A bank-type ledger is added here, not in Seed, so that only this test and its
            // advance use it.
            GeneralClass.InsUpDeleCall("Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPK01', 'TPT HDFC BANK', 'ACG10005', 'General')");
            string setting = GeneralClass.VehLedgerEffectAfterPODReqrd, maintainOf = GeneralClass.LedgerMaintainOf, direct = GeneralClass.AdvanceFromBookingDirectPostingReqrd;
            // With all three settings on, the vehicle ledgers wait for the POD, the ledger is kept
            // per vehicle, and the advance is posted directly.
            GeneralClass.VehLedgerEffectAfterPODReqrd = "True"; GeneralClass.LedgerMaintainOf = "Vehicle"; GeneralClass.AdvanceFromBookingDirectPostingReqrd = "True";
            try
            {
                // The challan carries two GRs and an advance of 500 paid from the bank chosen on
                // the challan.
                string challan = Challan(c => { C<TextBox>(c, "txtAdvancePaid").Text = "500"; C<ComboBox>(c, "cbCashBank").Text = "TPT HDFC BANK"; }, "PV-920", "PV-921");
                var f = Open<frmTptDocketDelevery>();
                // A POD for the second GR, not the first, is enough to post the whole challan's
                // held-back ledgers.
                Pod(f, "PV-921");
                string[] posted = Postings(challan);
                Assert.Contains("Freight Paid|TPV01|1500.00|0.00", posted);
                // The advance is posted to the bank chosen at issue, TPK01, with a matching
                // bank-reconciliation row of 500.
                Assert.Contains("Paid Advance|TPK01|500.00|0.00", posted);
                Assert.Equal("TPK01|500.00", One("Select Concat(BrLdgCode,'|',BrTranAmount) from tBankReconciliation Where BrTranNo='" + challan + "'"));
                // A POD for the other GR of the same challan posts nothing more.
                Pod(f, "PV-920");
                Assert.Equal(posted, Postings(challan));
                f.Close();
            }
            finally
            {
                GeneralClass.VehLedgerEffectAfterPODReqrd = setting; GeneralClass.LedgerMaintainOf = maintainOf; GeneralClass.AdvanceFromBookingDirectPostingReqrd = direct;
            }
        }

        /// <summary>On a General company the challan picks the bookings of Booking Entry by their LR, is issued for two, and reopens from its list, which Modify saves.</summary>
        [Fact]
        public void Challan_OnAGeneralCompany_IsIssuedForTwoBookings_ReopensAndIsModified()
        {
            string subType = GeneralClass.CompSubType;
            // With the General subtype, the challan works from Booking Entry's bookings, which are
            // picked by their LR number. The finally block restores the subtype.
            GeneralClass.CompSubType = "General";
            GeneralClass.TptFreightLedgerPurchase = "TPF01";
            try
            {
                foreach (string lr in new[] { "GB-1", "GB-2" })
                {
                    var b = Open<frmTptBooking>();
                    C<TextBox>(b, "txtGRNo").Text = lr;
                    C<TextBox>(b, "txtTransporter").Text = "TPT SHIPPER";
                    C<TextBox>(b, "txtVehicleNo").Text = "MH12AB1234";
                    C<TextBox>(b, "txtFromStation").Text = "PUNE";
                    C<TextBox>(b, "txtToStation").Text = "NAGPUR";
                    C<ComboBox>(b, "cbConsignee").Text = "RECEIVER STORES";
                    C<TextBox>(b, "txtWeight").Text = "100";
                    // Each booking is 3000, so the two picked on the challan make the 6000.00
                    // grand total asserted below.
                    C<TextBox>(b, "txtGrossAmount").Text = "3000";
                    Call(b, "SAVE");
                    Assert.Contains("Booking Saved", Dialogs.Shown);
                    b.Close();
                }
                // A row is added to mDoctors, and its name is then typed as the challan's broker.
                GeneralClass.InsUpDeleCall("Insert into mDoctors (CompId, DoctCode, Doctor) values ('COID1001', 'TDR01', 'TPT AGENT')");
                var f = Open<frmTptDocketChallan>();
                string challan = C<TextBox>(f, "txtChallanNo").Text;
                C<TextBox>(f, "txtParty").Text = "TPT SHIPPER";
                C<TextBox>(f, "txtVehicleNo").Text = "MH12AB1234";
                Call(f, "dgvVehicle_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
                C<ComboBox>(f, "cbBroker").Text = "TPT AGENT";
                C<ComboBox>(f, "cbCashBank").Text = "TPT CASH";
                C<ComboBox>(f, "cbFromStnChallan").Text = "PUNE";
                C<ComboBox>(f, "cbToStnChallan").Text = "NAGPUR";
                foreach (string lr in new[] { "GB-1", "GB-2" })
                {
                    C<TextBox>(f, "txtProduct").Text = lr;
                    Call(f, "txtProdRemarks_KeyPress", null, new KeyPressEventArgs('\r'));
                }
                Assert.Equal("6000.00", C<TextBox>(f, "txtGrandTotal").Text);
                Call(f, "SAVE");
                Assert.True(Dialogs.Shown.Any(m => m.Contains("Saved")), string.Join("|", Dialogs.Shown));
                // Both LRs are stored as the challan's details.
                Assert.Equal("GB-1 GB-2", One("Select group_concat(tSchLrNo order by tSchLrNo separator ' ') from tptDocChallanDetails Where tSchChallanNo='" + challan + "'"));
                // The smallest ChallanDone across the two bookings is 1, which means every booking
                // the challan took is marked.
                Assert.Equal("1", One("Select min(ChallanDone+0) from tptBookingRegister Where LrNo in ('GB-1', 'GB-2')"));
                f.Close();
                // Reopen loads the challan from its list. The party it shows and the unchanged LRs
                // after the modify show the header and details came back whole.
                var r = Reopen(challan);
                Assert.Equal("TPT SHIPPER", C<TextBox>(r, "txtParty").Text);
                Do(r, c => c.MODIFY());
                Assert.Contains("Challan Updated Successfully", Dialogs.Shown);
                Assert.Equal("GB-1 GB-2", One("Select group_concat(tSchLrNo order by tSchLrNo separator ' ') from tptDocChallanDetails Where tSchChallanNo='" + challan + "'"));
                r.Close();
            }
            finally { GeneralClass.CompSubType = subType; }
        }

        /// <summary>The challan screen with the challan opened from its list, as a double-click on the list opens it.</summary>
        static Form Reopen(string challan)
        {
            // Runs before the form opens, so the reopen shows the vehicle under its print name.
            GeneralClass.InsUpDeleCall("Update mLedger Set PrintAs=Party Where LdgCode='TPV01'");   // the vehicle's print name, as the ledger master gives it, which the reopen shows
            var f = Open<frmTptDocketChallan>();
            Do(f, c => c.LIST());
            var list = C<DataGridView>(f, "dgvList");
            // The challan's list row is found by number and made current, since other tests'
            // challans share the list.
            list.CurrentCell = GridRow(list, "tSchChallanNo", challan).Cells[0];
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, list.CurrentCell.RowIndex));
            return f;
        }

        [Fact]
        public void Challan_Reopened_ShowsItsStations_WhichModifySavesAsTheyWere()
        {
            string challan = Challan("RS-930");
            var f = Reopen(challan);
            // The stations come back as names, though the challan stores them as codes.
            Assert.Equal(new[] { "PUNE", "NAGPUR" }, new[] { C<ComboBox>(f, "cbFromStnChallan").Text, C<ComboBox>(f, "cbToStnChallan").Text });
            Do(f, c => c.MODIFY());
            Assert.Contains("Challan Updated Successfully", Dialogs.Shown);
            // The modify saves the same codes, TDS01 and TDS02, the challan was issued with.
            Assert.Equal("TDS01|TDS02", One("Select Concat(tSchFromStn,'|',tSchToStn) from tptDocChallan Where tSchChallanNo='" + challan + "'"));
            f.Close();
        }

        [Fact]
        public void Challan_VehicleFreightOfLakhsWithPaise_IsLeftToAdjustToThePaisa()
        {
            Seed();
            string setting = GeneralClass.VehLedgerEffectAfterPODReqrd;
            // The finally block restores the earlier value.
            GeneralClass.VehLedgerEffectAfterPODReqrd = "False";   // the vehicle's ledgers are posted with the challan
            try
            {
                // A hire of 123456.78 replaces the standard 1500 through the callback, so the
                // purchase bill row has to keep every digit and both decimals.
                string challan = Challan(c => C<TextBox>(c, "txtFreightVeh").Text = "123456.78", "RS-950");
                Assert.Equal("123456.78", One("Select PlaCredit from tParLedgBillAdjust Where PlaTranNo='" + challan + "' and PlaTranType='Purchase (Booking)'"));
            }
            finally { GeneralClass.VehLedgerEffectAfterPODReqrd = setting; }
        }

        [Fact]
        public void Challan_WithAPaymentAgainstIt_IsKeptOnDelete_AfterAModifyInTheSameWindow()
        {
            string challan = Challan("RS-960");
            var f = Reopen(challan);
            Do(f, c => c.MODIFY());
            Assert.Contains("Challan Updated Successfully", Dialogs.Shown);
            // A payment row against the broker is inserted, naming the challan as the invoice it
            // adjusts. The delete has to find it and refuse.
            GeneralClass.InsUpDeleCall("Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, FnYrCode) values ('COID1001', 'Payment', 'TPB01', '" + challan + "', 'PY-960', '2026-06-20', 0, 1500, 'FNY10001')");
            // Listing and reopening in the same window that was just modified is the case the test
            // covers, so the delete runs on state the modify left behind.
            Do(f, c => c.LIST());
            var list = C<DataGridView>(f, "dgvList");
            list.CurrentCell = GridRow(list, "tSchChallanNo", challan).Cells[0];
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, list.CurrentCell.RowIndex));
            Do(f, c => c.DELETE());
            Assert.Contains(Dialogs.Shown, m => m.Contains("Payment available against this Challan"));
            // The refused delete leaves the challan row in place.
            Assert.Equal(challan, One("Select tSchChallanNo from tptDocChallan Where tSchChallanNo='" + challan + "'"));
            f.Close();
        }

        [Fact]
        public void Challan_BrokerRetypedAsANameNotListed_IsRefused_AfterAnEarlierTry()
        {
            Seed();
            GeneralClass.CompSubType = "Logistics";
            GeneralClass.TptFreightLedgerPurchase = "TPF01";
            SaveDocket("RS-970", "1000");
            var f = Open<frmTptDocketChallan>();
            string challan = C<TextBox>(f, "txtChallanNo").Text;
            C<TextBox>(f, "txtParty").Text = "TPT SHIPPER";
            C<TextBox>(f, "txtVehicleNo").Text = "MH12AB1234";
            Call(f, "dgvVehicle_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<ComboBox>(f, "cbBroker").Text = "TPT BROKER";
            C<ComboBox>(f, "cbCashBank").Text = "TPT CASH";
            C<ComboBox>(f, "cbFromStnChallan").Text = "PUNE";
            C<ComboBox>(f, "cbToStnChallan").Text = "NAGPUR";
            C<TextBox>(f, "txtFreightVeh").Text = "1500";
            // The first try has no GR added, so the save stops before the broker is checked.
            Call(f, "SAVE");
            Assert.Contains("No GR/LR Selected", Dialogs.Shown);
            // The broker is retyped as a name no broker has, and a GR is added, so the next save
            // gets as far as the broker check and is refused there.
            C<ComboBox>(f, "cbBroker").Text = "TPT BROKERS";
            C<TextBox>(f, "txtProduct").Text = "RS-970";
            Call(f, "txtProdRemarks_KeyPress", null, new KeyPressEventArgs('\r'));
            Call(f, "SAVE");
            Assert.Contains("Broker Not Selected", Dialogs.Shown);
            // No challan row exists after either try.
            Assert.Null(One("Select tSchChallanNo from tptDocChallan Where tSchChallanNo='" + challan + "'"));
            f.Close();
        }

        [Fact]
        public void Challan_PaidFromABankBeforeItsPod_ReopensWithThatBank_WhichModifyKeeps()
        {
            Seed();
            // A second bank ledger is added, so the reopen can be told apart from the seeded cash
            // account.
            GeneralClass.InsUpDeleCall("Insert into mLedger (CompID, LdgCode, Party, AcgCode, TptType) values ('COID1001', 'TPK02', 'TPT SBI BANK', 'ACG10005', 'General')");
            string setting = GeneralClass.VehLedgerEffectAfterPODReqrd, maintainOf = GeneralClass.LedgerMaintainOf;
            GeneralClass.VehLedgerEffectAfterPODReqrd = "True"; GeneralClass.LedgerMaintainOf = "Vehicle";
            try
            {
                // A 500 advance is paid from the bank while the vehicle ledgers are still waiting
                // for a POD.
                string challan = Challan(c => { C<TextBox>(c, "txtAdvancePaid").Text = "500"; C<ComboBox>(c, "cbCashBank").Text = "TPT SBI BANK"; }, "RS-940");
                var f = Reopen(challan);
                Assert.Equal("TPT SBI BANK", C<ComboBox>(f, "cbCashBank").Text);
                Do(f, c => c.MODIFY());
                Assert.Contains("Challan Updated Successfully", Dialogs.Shown);
                // The cash/bank chosen at issue is stored in its own table, and the modify leaves
                // it as TPK02.
                Assert.Equal("TPK02", One("Select tSchCashBank from tptDocChallanCashBank Where tSchChallanNo='" + challan + "'"));
                f.Close();
            }
            finally { GeneralClass.VehLedgerEffectAfterPODReqrd = setting; GeneralClass.LedgerMaintainOf = maintainOf; }
        }

        [Fact]
        public void DocketDelivery_WithoutDeliveryBy_GivesTheCodesMessage()
        {
            SaveDocket("DD-902", "1000");
            var f = Open<frmTptDocketDelevery>();
            C<ComboBox>(f, "cbGRNo").Text = "DD-902";
            Call(f, "cbGRNo_Leave", null, EventArgs.Empty);
            Do(f, c => c.SAVE());
            Assert.Contains("Enter Delivery Done By", Dialogs.Shown);
            // The refused save leaves the docket undelivered.
            Assert.Equal("False", One("Select DocDelevery from tptBookingDocket Where DocLrNo='DD-902'"));
            f.Close();
        }

        /// <summary>The delivery register's rows of the year's received GRs.</summary>
        static DataGridView DeliveryRegister(out Form reg)
        {
            // The date range covers the whole financial year set by Seed, and Enter in the To date
            // loads the grid.
            reg = Open<frmTptBookedListDelivery>();
            C<DateTimePicker>(reg, "dtpBookingFrom").Value = GeneralClass.FinYrSt;
            C<DateTimePicker>(reg, "dtpBookingTo").Value = GeneralClass.FinyrEnd;
            Call(reg, "dtpBookingTo_KeyPress", null, new KeyPressEventArgs('\r'));
            return C<DataGridView>(reg, "dgvList");
        }

        [Fact]
        public void ReceivedGrDelivery_ChargesAndBillsTheConsignee_AsTheDeliveryRegisterShows()
        {
            // The GR is To Pay, so the delivery charges the consignee its freight of 1000.
            string recv = Receive("RD-901")[1];
            var f = Open<frmTptDocketRecvdDelevery>();
            string ur = C<ComboBox>(f, "cbUrNo").Text;
            // The GR combo's entries put the receive number first and the GR in brackets after it.
            C<ComboBox>(f, "cbGRNo").Text = recv + " (RD-901)";
            Call(f, "cbGRNo_Leave", null, EventArgs.Empty);
            Assert.Equal("1000.00", C<TextBox>(f, "txtFreight").Text);   // To Pay: the consignee pays the freight
            C<TextBox>(f, "txtDeliveryBy").Text = "GODOWN";
            C<TextBox>(f, "txtLabour").Text = "100";
            C<TextBox>(f, "txtDeleveryCharges").Text = "50";
            // Freight 1000, labour 100 and delivery 50 make 1150. A 2% TDS on that is 23, leaving
            // 1127 as the open bill.
            C<ComboBox>(f, "cbTds").Text = "TDS 2%";
            Do(f, c => c.SAVE());
            Assert.True(Dialogs.Shown.Contains("Delivery Saved Successfully"), string.Join("|", Dialogs.Shown));
            // The consignee is charged 1150 as a sale and credited with the 23 TDS. The TDS ledger
            // TPT01 is debited with the same 23.
            Assert.Equal("1150.00|23.00", One("Select Concat(PLsTotal,'|',PLCredit) from tPartyLedger Where PLTranNo='" + ur + "' and PLLdgCode='TPN01'"));
            Assert.Equal("23.00", One("Select PLDebit from tPartyLedger Where PLTranNo='" + ur + "' and PLLdgCode='TPT01'"));
            Assert.Equal("1127.00", One("Select PlaDebit from tParLedgBillAdjust Where PlaInvoiceNo='" + ur + "' and PlaLdgCode='TPN01'"));

            var row = GridRow(DeliveryRegister(out Form reg), "DcGRNo", "RD-901");
            // The register shows the labour, the delivery charge and the 1150 grand total for the
            // GR.
            Assert.Equal(new[] { 100m, 50m, 1150m }, new[] { "DcLabour", "DcDDLCharges", "DcGrand" }.Select(c => Convert.ToDecimal(row.Cells[c].Value)).ToArray());
            Assert.Equal("GODOWN", row.Cells["DcDeleverBy"].Value.ToString().Trim());
            reg.Close();

            Do(f, c => c.LIST());
            Assert.Contains(ur, C<ComboBox>(f, "cbUrNo").Items.Cast<string>());
            Call(f, "fillUr", ur);
            C<TextBox>(f, "txtLabour").Text = "200";
            // With labour raised to 200, the modify writes 1000 + 200 + 50 = 1250 to the receive
            // row.
            Do(f, c => c.MODIFY());
            Assert.Contains("Delivery Modified Successfully", Dialogs.Shown);
            Assert.Equal("1250.00", One("Select DorGrandTotal from tptDocChallanReceiveDetails Where DorLrNo='RD-901'"));
            // A single consignee ledger row remains, so the modify replaced the posting and did
            // not add one.
            Assert.Equal("1", One("Select count(*) from tPartyLedger Where PLTranNo='" + ur + "' and PLLdgCode='TPN01'"));

            Call(f, "fillUr", ur);
            Do(f, c => c.PRINT());
            Assert.Equal("RD-901", Screen.ViewerRows().Single()["DorLrNo"]);

            Call(f, "fillUr", ur);
            Do(f, c => c.DELETE());
            Assert.Contains("Delivery Deleted Successfully", Dialogs.Shown);
            // Deleting the delivery resets the receive row's delivery date to the 1900-01-01
            // placeholder and removes its ledger rows.
            Assert.Equal("1900-01-01", One("Select Concat(Date(DorDeleveryDate),'') from tptDocChallanReceiveDetails Where DorLrNo='RD-901'"));
            Assert.Null(One("Select PLTranNo from tPartyLedger Where PLTranNo='" + ur + "'"));
            f.Close();
        }

        [Fact]
        public void ChallanDelivery_MarksTheTickedGRsDelivered_AndMakesThemPendingAgain()
        {
            // Two GRs are received together. Only the first is ticked as delivered, and the second
            // stays pending.
            string recv = Receive("CD-901", "CD-902")[1];
            var f = Open<frmTptChallanDelevery>();
            C<ComboBox>(f, "cbRecvNo").Text = recv;
            // Enter on the receive number loads its GRs into the grid. Both are shown, ticked or
            // not.
            Call(f, "cbRecvNo_KeyPress", null, new KeyPressEventArgs('\r'));
            var grid = C<DataGridView>(f, "dgvGRs");
            Assert.Equal(2, grid.Rows.Count);
            var first = GridRow(grid, "LrNo", "CD-901");
            first.Cells["Select"].Value = true;
            // A delivery charge of 30 on the ticked GR gives the 1030 grand total the register
            // shows (1000 freight + 30).
            first.Cells["DeleveryCharges"].Value = "30";
            C<DateTimePicker>(f, "dtpDeliveryDate").Value = new DateTime(2026, 7, 10);
            C<TextBox>(f, "txtDeliveryBy").Text = "DRIVER";
            Do(f, c => c.SAVE());
            Assert.True(Dialogs.Shown.Contains("Delivery Status Saved Successfully"), string.Join("|", Dialogs.Shown));

            var g = DeliveryRegister(out Form reg);
            Assert.Equal(1030m, Convert.ToDecimal(GridRow(g, "DcGRNo", "CD-901").Cells["DcGrand"].Value));
            // This call loads the register's pending view, where the undelivered CD-902 is listed
            // and the delivered CD-901 is not.
            Call(reg, "fillPendingLogisticFull");
            var pending = g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["DcGRNo"].Value)).ToList();
            Assert.Contains("CD-902", pending);
            Assert.DoesNotContain("CD-901", pending);
            reg.Close();

            // Closing the register has not changed this form. The GR is still ticked, and the
            // delete then acts on it.
            Assert.True((bool)GridRow(grid, "LrNo", "CD-901").Cells["Select"].Value);
            Do(f, c => c.DELETE());
            Assert.Contains("Delivery Status Deleted Successfully", Dialogs.Shown);
            // The delete resets the GR's delivery date to the placeholder and its grand total to
            // 0.00.
            Assert.Equal("1900-01-01|0.00", One("Select Concat(Date(DorDeleveryDate),'|',DorGrandTotal) from tptDocChallanReceiveDetails Where DorLrNo='CD-901'"));
            f.Close();
        }

        [Fact]
        public void ChallanDelivery_WritesAThirdPartyIssuesGRsDelivered_AsItShowsThemOpened()
        {
            Seed();
            // a GR issued to a third party, as the issue screen's save leaves it: pending, 1900-01-01
            GeneralClass.InsUpDeleCall("Insert into tptDocChRecIssToThr (CompId, FnYrCode, tIthrSno, tIthrRecvNo, tIthrRecvDate, tIthrChallanNo, tIthrChallanDate, tIthrLdgCode, tIthrVehCode, tIthrGrandTotal) " +
                                       "values ('COID1001', 'FNY10001', 1, 'TH-001', '2026-07-08', 'TC-1', '2026-07-08', 'TPB01', 'TPV01', 1000)");
            GeneralClass.InsUpDeleCall("Insert into tptDocChRecIssToThrDetails (CompId, FnYrCode, tIthrRecvNo, DotSerial, DotLrNo, DotLrDate, DotConsignee, DotPayMode, DotFreight, " +
                                       "DotDeleveryCharges, DotDemmurage, DotTotalAmount, DotTax, DotGrandTotal, DotDeleveryDate, DotDeleveryDoneBy, DotBookingNo) " +
                                       "values ('COID1001', 'FNY10001', 'TH-001', 1, 'TD-901', '2026-07-01', 'TPN01', 'To Pay', 1000, 0, 0, 0, 0, 0, '1900-01-01', ' ', 'TH-001 (TD-901)')");

            var f = Open<frmTptChallanDelevery>();
            Do(f, c => c.LIST());
            // LIST offers the issue number alongside receive numbers, so the screen can also
            // deliver an issued GR.
            Assert.Contains("TH-001", C<ComboBox>(f, "cbRecvNo").Items.Cast<string>());
            C<ComboBox>(f, "cbRecvNo").Text = "TH-001";
            Call(f, "cbRecvNo_KeyPress", null, new KeyPressEventArgs('\r'));
            var row = GridRow(C<DataGridView>(f, "dgvGRs"), "LrNo", "TD-901");
            // The placeholder date leaves the GR unticked when the issue is loaded.
            Assert.False((bool)row.Cells["Select"].Value);
            row.Cells["Select"].Value = true;
            // Demurrage of 20 on the freight of 1000 gives the 1020.00 grand total written to the
            // issue's details.
            row.Cells["Demmurage"].Value = "20";
            C<DateTimePicker>(f, "dtpDeliveryDate").Value = new DateTime(2026, 7, 12);
            C<TextBox>(f, "txtDeliveryBy").Text = "THIRD PARTY";
            Do(f, c => c.SAVE());
            Assert.True(Dialogs.Shown.Contains("Delivery Status Saved Successfully"), string.Join("|", Dialogs.Shown));
            Assert.Equal("1020.00|2026-07-12|THIRD PARTY", One("Select Concat(DotGrandTotal,'|',Date(DotDeleveryDate),'|',DotDeleveryDoneBy) from tptDocChRecIssToThrDetails Where DotLrNo='TD-901'"));

            // opened again, the issue shows its GR delivered
            row = GridRow(C<DataGridView>(f, "dgvGRs"), "LrNo", "TD-901");
            // After the save, the screen shows the GR ticked, with its delivery date and who
            // delivered it.
            Assert.Equal(new[] { "True", "12/07/2026", "THIRD PARTY" }, new[] { "Select", "DeliveredOn", "DoneBy" }.Select(c => Convert.ToString(row.Cells[c].Value)).ToArray());
            f.Close();
        }

        /// <summary>A booking of the own vehicle MH12SV0001 for TPT SHIPPER saved through the vehicle booking screen.</summary>
        static string SaveVehicleBooking(string grNo, string freight)
        {
            // The own-vehicle freight is posted under this account group, TAG02.
            GeneralClass.TptBookingFreightOwnSalesAcgCode = "TAG02";
            var f = Open<frmTptVehBooking>();
            // The booking number is read when the form opens and returned, and the trip test ticks
            // bookings by it.
            string no = C<ComboBox>(f, "cbBookingNo").Text;
            C<TextBox>(f, "txtFromStation").Text = "PUNE";
            Call(f, "dgvFromStation_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<TextBox>(f, "txtToStation").Text = "NAGPUR";
            Call(f, "dgvToStation_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<TextBox>(f, "txtParty").Text = "TPT SHIPPER";
            // The party, stations and vehicle are each taken from row 0 of their lookup grid after
            // the name is typed.
            Call(f, "dgvPartyDetails_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<TextBox>(f, "txtVehicleNo").Text = "MH12SV0001";
            Call(f, "dgvVehicle_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
            C<TextBox>(f, "txtGRNo").Text = grNo;
            C<TextBox>(f, "txtNoOfCase").Text = "2";
            C<TextBox>(f, "txtFreightVeh").Text = freight;
            C<ComboBox>(f, "cbCashBank").Text = "TPT CASH";
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("Booking Successfully Saved"), string.Join("|", Dialogs.Shown));
            f.Close();
            return no;
        }

        [Fact]
        public void Transport2Settings_WriteTheOwnVehicleFreightAccount_WhichTheScreenShowsAgain()
        {
            var f = Open<frmSettings>();
            C<ComboBox>(f, "cbTptBookingFreightOwnSalesAccount").Text = "OWN FREIGHT SALES";
            // The Transport-2 save is a separate button handler, fired directly.
            Call(f, "btnSaveTransport2_Click", null, EventArgs.Empty);
            Assert.Contains("Saved Successfully", Dialogs.Shown);
            f.Close();
            // The save writes the chosen ledger's code, TPS01, not its name, to the company's
            // Transport-2 row for this financial year.
            Assert.Equal("TPS01", One("Select BookingFreightOwnSalesAcgCode from mCtrlTrans2 Where CompId='COID1001' and FnYrCode='FNY10001'"));
            f = Open<frmSettings>();
            // A fresh settings form shows the name again, which it finds from the stored code.
            Assert.Equal("OWN FREIGHT SALES", C<ComboBox>(f, "cbTptBookingFreightOwnSalesAccount").Text);
            f.Close();
        }

        [Fact]
        public void TripCreation_PutsTheVehiclesBookingsOnATrip_AsTheTripRegisterShows()
        {
            // Two own-vehicle bookings with freights of 12000 and 8000 make the trip's 20000.
            string b1 = SaveVehicleBooking("TV-901", "12000"), b2 = SaveVehicleBooking("TV-902", "8000");
            var f = Open<frmTptTripCreation>();
            string trip = C<ComboBox>(f, "cbTripNo").Text;
            C<ComboBox>(f, "cbVehicle").Text = "MH12SV0001";
            // Lists the chosen vehicle's bookings, and only the two bookings made above are ticked
            // by number.
            Call(f, "btnGetBookings_Click", null, EventArgs.Empty);
            var grid = C<DataGridView>(f, "dgvBookings");
            foreach (DataGridViewRow r in grid.Rows) r.Cells["Select"].Value = new[] { b1, b2 }.Contains(r.Cells["BookingNo"].Value);
            Do(f, c => c.SAVE());
            Assert.True(Dialogs.Shown.Contains("Trip Saved Successfully"), string.Join("|", Dialogs.Shown));
            // The save writes the trip number onto each ticked booking.
            Assert.Equal(trip, One("Select VehTripNo from tptVehBookingSelf Where VehBookingNo='" + b2 + "'"));

            var reg = Open<frmTptTripRegister>();
            Do(reg, c => c.SHOW());
            // The register can list other trips, so only this trip's rows are kept and compared.
            var rows = C<DataGridView>(reg, "dgvDetail").Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["TripNo"].Value) == trip).ToList();
            Assert.Equal(new[] { b1, b2 }, rows.Select(r => r.Cells["BookingNo"].Value.ToString()).OrderBy(x => x).ToArray());
            Assert.Equal(20000m, rows.Sum(r => Convert.ToDecimal(r.Cells["Freight"].Value)));
            reg.Close();

            Do(f, c => c.LIST());
            Assert.Contains(trip, C<ComboBox>(f, "cbTripNo").Items.Cast<string>());
            Call(f, "fillTrip", trip);
            // fillTrip reloads only the trip's own bookings, which is two rows.
            Assert.Equal(2, grid.Rows.Count);
            // Unticking b2 and modifying clears its trip number. b1 keeps the trip until the
            // delete.
            GridRow(grid, "BookingNo", b2).Cells["Select"].Value = false;
            Do(f, c => c.MODIFY());
            Assert.Contains("Trip Modified Successfully", Dialogs.Shown);
            Assert.Equal("", One("Select VehTripNo from tptVehBookingSelf Where VehBookingNo='" + b2 + "'"));

            Call(f, "fillTrip", trip);
            Do(f, c => c.DELETE());
            Assert.Contains("Trip Deleted Successfully", Dialogs.Shown);
            // The delete clears the trip number from the bookings that were still on it and
            // removes the trip row.
            Assert.Equal("", One("Select VehTripNo from tptVehBookingSelf Where VehBookingNo='" + b1 + "'"));
            Assert.Null(One("Select TrpNo from tptTripManage Where TrpNo='" + trip + "'"));
            f.Close();
        }

        [Fact]
        public void VehicleExpenses_ArePostedByHead_AndCountInTheVehicleGrossProfit()
        {
            SaveVehicleBooking("VE-901", "20000");
            var f = Open<frmTptVehOtherExpensesSelf>();
            string no = C<ComboBox>(f, "cbExpNo").Text;
            C<ComboBox>(f, "cbVehicle").Text = "MH12SV0001";
            C<ComboBox>(f, "cbCashBank").Text = "TPT CASH";
            var heads = C<DataGridView>(f, "dgvHeads");
            // Rows are found by head name. The Insurance and Road Tax heads each take a ledger and
            // an amount.
            GridRow(heads, "Head", "Insurance").Cells["Ledger"].Value = "VEHICLE INSURANCE";
            GridRow(heads, "Head", "Insurance").Cells["Amount"].Value = "12000";
            GridRow(heads, "Head", "Road Tax").Cells["Ledger"].Value = "ROAD TAX PAID";
            GridRow(heads, "Head", "Road Tax").Cells["Amount"].Value = "3000";
            Do(f, c => c.SAVE());
            Assert.True(Dialogs.Shown.Contains("Expenses Saved Successfully"), string.Join("|", Dialogs.Shown));
            // The expense header stores the vehicle code, each head's amount, the insurance ledger
            // code and the 12000 + 3000 = 15000 total.
            Assert.Equal("TPV02|12000.00|TPE01|3000.00|15000.00", One("Select Concat(VehVehicleNo,'|',VehInsurance,'|',InsurLdgCode,'|',VehRoadTax,'|',VehTotal) from tptVehOtherDetailSelf Where VehExpNo='" + no + "'"));
            // Each head's ledger is debited with its amount, and the cash ledger TPC01 is credited
            // with the total.
            Assert.Equal("12000.00", One("Select PLDebit from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='TPE01'"));
            Assert.Equal("15000.00", One("Select PLCredit from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='TPC01'"));

            var rep = Open<frmTptVehicleWiseGrossProfitReportSelf>();
            Do(rep, c => c.SHOW());
            var row = GridRow(C<DataGridView>(rep, "dgvDetail"), "VgpVehicle", "MH12SV0001");
            Assert.Equal(new[] { 12000m, 3000m }, new[] { "VgpInsurance", "VgpRoadTax" }.Select(c => Convert.ToDecimal(row.Cells[c].Value)).ToArray());
            // Profit is checked as freight less total expenses, since other own-vehicle bookings
            // can also count in the freight.
            decimal freight = Convert.ToDecimal(row.Cells["VgpFreight"].Value), profit = Convert.ToDecimal(row.Cells["VgpProfit"].Value);
            Assert.Equal(freight - Convert.ToDecimal(row.Cells["VgpTotalExp"].Value), profit);
            Do(rep, c => c.PRINT());
            // Printing carries the same insurance figure into the viewer.
            Assert.Equal(12000m, Screen.ViewerRows().Single(r => r["VgpVehicle"].ToString() == "MH12SV0001")["VgpInsurance"]);
            rep.Close();

            Do(f, c => c.LIST());
            Assert.Contains(no, C<ComboBox>(f, "cbExpNo").Items.Cast<string>());
            Call(f, "fillExpenses", no);
            // fillExpenses reloads the head ledgers as names.
            Assert.Equal("ROAD TAX PAID", GridRow(heads, "Head", "Road Tax").Cells["Ledger"].Value);
            // Road tax goes from 3000 to 4000, so the modify credits cash with 12000 + 4000 =
            // 16000.
            GridRow(heads, "Head", "Road Tax").Cells["Amount"].Value = "4000";
            Do(f, c => c.MODIFY());
            Assert.Contains("Expenses Modified Successfully", Dialogs.Shown);
            Assert.Equal("16000.00", One("Select PLCredit from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='TPC01'"));

            Call(f, "fillExpenses", no);
            Do(f, c => c.DELETE());
            Assert.Contains("Expenses Deleted Successfully", Dialogs.Shown);
            Assert.Null(One("Select PLTranNo from tPartyLedger Where PLTranNo='" + no + "'"));
            f.Close();
        }

        [Fact]
        public void VehicleExpenses_WithoutTheHeadsLedger_GivesTheCodesMessage()
        {
            var f = Open<frmTptVehOtherExpensesSelf>();
            C<ComboBox>(f, "cbVehicle").Text = "MH12SV0001";
            C<ComboBox>(f, "cbCashBank").Text = "TPT CASH";
            // The Tyres head gets an amount but no ledger, and the save names that head in its
            // refusal.
            GridRow(C<DataGridView>(f, "dgvHeads"), "Head", "Tyres").Cells["Amount"].Value = "5000";
            Do(f, c => c.SAVE());
            Assert.Contains("Select Ledger of Tyres", Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void BrokerWiseBooking_ListsTheBrokersChallanGRs()
        {
            // A GR on a challan through TPT BROKER is what the broker filter has to find.
            Challan("BW-901");
            var f = Open<frmTptBrokerWiseBooking>();
            C<ComboBox>(f, "cbFilter").Text = "TPT BROKER";
            Do(f, c => c.SHOW());
            var g = C<DataGridView>(f, "dgvDetail");
            var row = GridRow(g, "GRNo", "BW-901");
            Assert.Equal("TPT BROKER", row.Cells["Broker"].Value);
            Assert.Equal("MH12AB1234", row.Cells["Vehicle"].Value);
            // The last grid row is the totals row.
            Assert.Equal(" T O T A L ", g.Rows[g.Rows.Count - 1].Cells[0].Value);
            // The totals row's GR amount equals the sum of every row above it.
            Assert.Equal(g.Rows.Cast<DataGridViewRow>().Take(g.Rows.Count - 1).Sum(r => Convert.ToDecimal(r.Cells["GRAmount"].Value)),
                Convert.ToDecimal(g.Rows[g.Rows.Count - 1].Cells["GRAmount"].Value));
            f.Close();
        }

        [Fact]
        public void GrossProfit_SharesTheVehicleHireAmongTheChallansGRs_AndPrints()
        {
            Challan("GP-901", "GP-902");
            var f = Open<frmTptGrossProfitReport>();
            Do(f, c => c.SHOW());
            var g = C<DataGridView>(f, "dgvDetail");
            foreach (string gr in new[] { "GP-901", "GP-902" })
            {
                var row = GridRow(g, "GrNo", gr);
                // each GR 1000 and its 5% GST; the hire of 1500 shared half and half
                Assert.Equal(new[] { 1050m, 750m, 300m }, new[] { "Income", "Expense", "Profit" }.Select(c => Convert.ToDecimal(row.Cells[c].Value)).ToArray());
            }
            Do(f, c => c.PRINT());
            var rows = Screen.ViewerRows();
            Assert.Equal(300m, rows.Single(r => r["GrNo"].ToString() == "GP-901")["Profit"]);
            f.Close();
        }

        [Fact]
        public void CommissionRegister_ShowsTheCommissionTakenOnAReceipt_AndPrints()
        {
            string recv = Receive("CR-901")[1];
            // This mode is set before the window opens, so the commission window works on a
            // challan receipt when opened by itself.
            GeneralClass.TptChallanReceiveOrIssToThrMode = "ChallanReceived";
            var d = Open<frmTptDocChallanRecvCommDetails>();
            C<ComboBox>(d, "cbRecvNo").Text = recv;
            // Enter on the receive number loads its GR. 10% of the 1000 To Pay gives a commission
            // of 100.
            Call(d, "cbRecvNo_KeyPress", null, new KeyPressEventArgs('\r'));
            C<TextBox>(d, "txtCommPer").Text = "10";
            Call(d, "txtCommPer_Leave", null, EventArgs.Empty);
            Do(d, c => c.SAVE());
            Assert.Contains("Commission Details Saved Successfully", Dialogs.Shown);
            d.Close();

            var f = Open<frmTptCommissionRegister>();
            Do(f, c => c.SHOW());
            var row = GridRow(C<DataGridView>(f, "dgvDetail"), "EntryNo", recv);
            // The register labels the entry by its kind and reports the saved commission.
            Assert.Equal("Challan Receipt", row.Cells["EntryType"].Value);
            Assert.Equal(100m, Convert.ToDecimal(row.Cells["Commission"].Value));
            Do(f, c => c.PRINT());
            Assert.Equal(100m, Screen.ViewerRows().Single(r => r["EntryNo"].ToString() == recv)["Commission"]);
            f.Close();
        }

        [Fact]
        public void GstGrWiseBooking_ListsEachGRsTaxableValueAndGst_AndExportsIt()
        {
            SaveDocket("GS-901", "1000");
            var f = Open<frmGstGrWiseBooking>();
            C<ComboBox>(f, "cbFilter").Text = "TPT SHIPPER";
            Do(f, c => c.SHOW());
            var row = GridRow(C<DataGridView>(f, "dgvDetail"), "GRNo", "GS-901");
            Assert.Equal("27AAAAA0000A1Z5", row.Cells["GSTNo"].Value);
            // The 1000 freight is the taxable value, with 5% giving 50 tax and 1050 in all. The
            // GSTIN shown is the one seeded on the party.
            Assert.Equal(new[] { 1000m, 5m, 50m, 1050m }, new[] { "Taxable", "TaxPer", "Tax", "GrandTotal" }.Select(c => Convert.ToDecimal(row.Cells[c].Value)).ToArray());
            string file = Screen.OutFile("gr-wise.xls");
            // CallSaving fires the export handler and writes to the given file, and the file then
            // has to contain the GR.
            Screen.CallSaving(f, file, "btnExportToExcel_Click", null, EventArgs.Empty);
            Assert.Contains("GS-901", File.ReadAllText(file));
            f.Close();
        }

        [Fact]
        public void PurchaseGeneralRegister_ListsThePartysPurchasesWithTotals()
        {
            Seed();
            // a general purchase for the own vehicle, as frmTptPurchaseGeneral saves it
            GeneralClass.InsUpDeleCall("Insert into tptPurchaseGen (FnYrCode, CompID, ThrgPurLdgCode, ThrgPurRecvNo, ThrgPurSno, ThrgPurRecvDate, ThrgPurInvoiceNo, ThrgPurInvoiceDate, ThrgVehCode, ThrgPurRemarks1, ThrgPurRemarks2, ThrgPurRemarks3, ThrgPurTotalAmount, ThrgPurTax, ThrgPurCessTot, ThrgPurRoundOff, ThrgPurGrandTotal) " +
                                       "values ('FNY10001', 'COID1001', 'TPF01', 'PG/901', 1, '2026-06-20', 'TS-44', '2026-06-19', 'TPV02', '', '', '', 2000, 100, 0, 0, 2100)");
            var f = Open<frmTptPurchaseGeneralRegister>();
            C<ComboBox>(f, "cbFilter").Text = "FREIGHT PURCHASE";
            Do(f, c => c.SHOW());
            var g = C<DataGridView>(f, "dgvDetail");
            // Row 0 shows the purchase with day-first dates. The ledger and vehicle appear by
            // name, though the row stores their codes.
            Assert.Equal(new[] { "PG/901", "20/06/2026", "TS-44", "19/06/2026", "FREIGHT PURCHASE", "MH12SV0001" },
                g.Rows[0].Cells.Cast<DataGridViewCell>().Take(6).Select(c => Convert.ToString(c.Value)).ToArray());
            // The row after the purchase carries its grand total of 2100.
            Assert.Equal(2100m, Convert.ToDecimal(g.Rows[1].Cells["GrandTotal"].Value));
            f.Close();
        }

        [Fact]
        public void MoneyReceipt_IsSavedListedOpenedModifiedPrintedAndDeleted()
        {
            var f = Open<frmTptMoneyReceipt>();
            string no = C<ComboBox>(f, "cbMrcNo").Text;
            // The receipt series starts at MR-1 on an empty table, which the screen proposes when
            // it opens.
            Assert.Equal("MR-1", no);
            C<TextBox>(f, "txtGRNo").Text = "R-11";
            C<ComboBox>(f, "cbParty").Text = "TPT SHIPPER";
            C<ComboBox>(f, "cbTax").Text = "TPT GST 5%";
            C<TextBox>(f, "txtFreight").Text = "2000";
            Do(f, c => c.SAVE());
            Assert.Contains("Receipt Saved Successfully", Dialogs.Shown);
            // With the 5% tax, 2000 freight becomes 100 tax and 2100 in all. The party's GST type
            // and the tax type are stored with it.
            Assert.Equal("TPP01|TTX05|REGISTERED|Local|2000.00|100.00|2100.00",
                One("Select Concat(LdgCode,'|',MrcTaxCode,'|',MrcGstType,'|',MrcTaxType,'|',MrcFreight,'|',MrcTaxAmt,'|',MrcGrandTotal) from tptMoneyReceipt Where MrcNo='MR-1'"));
            // After a save, the form moves on to the next number, MR-2.
            Assert.Equal("MR-2", C<ComboBox>(f, "cbMrcNo").Text);

            Do(f, c => c.LIST());
            Assert.Contains("MR-1", C<ComboBox>(f, "cbMrcNo").Items.Cast<string>());
            C<ComboBox>(f, "cbMrcNo").Text = "MR-1";
            // Enter on the typed number loads that receipt back into the form.
            Call(f, "cbMrcNo_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.Equal("R-11", C<TextBox>(f, "txtGRNo").Text);
            C<TextBox>(f, "txtFreight").Text = "3000";
            Do(f, c => c.MODIFY());
            Assert.Contains("Receipt Modified Successfully", Dialogs.Shown);
            // Freight raised to 3000 gives 3000 + 150 = 3150 on modify.
            Assert.Equal("3150.00", One("Select MrcGrandTotal from tptMoneyReceipt Where MrcNo='MR-1'"));

            // The receipt is reloaded before printing, and the same loaded receipt is then
            // deleted.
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
            // The refused save writes no receipt row at all.
            Assert.Equal("0", One("Select count(*) from tptMoneyReceipt"));
            f.Close();
        }
    }
}
