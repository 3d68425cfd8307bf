/*
 * Drives the transport module's entry screens, registers and reports through their own handlers
 * and private members against the scratch database. Open seeds and shows a form with message boxes
 * answered. C finds controls, Call and Set reach private handlers and fields by reflection, and
 * Answer clicks through message boxes and records their texts in Shown. Results are checked in the
 * database through One, in grids and text boxes, in the GeneralClass report variables, or in the
 * rows a report viewer holds. Seed inserts the shared rows once per process but resets the session
 * values each time, and Dispose writes back the settings captured at construction. Tests that add
 * rows of their own mostly delete them in a finally block.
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
    /// The transport purchase, registers and reports, each driven through its own code under Xvfb
    /// against the scratch database (company type TPT, as the login sets it).
    /// </summary>
    public class TransportReportTests : IDisposable
    {
        /// <summary>
        /// Static so the seed rows are inserted only once per process, although xUnit creates a new
        /// instance for every test.
        /// </summary>
        static bool seeded;

        // the settings these tests change, given back afterwards for the other test classes
        readonly string compType = GeneralClass.CompType, compTaxType = GeneralClass.CompTaxType, taxPattern = GeneralClass.TaxPattern,
            joint = GeneralClass.JointMastersReqrd, roundOff = GeneralClass.RoundOffLedgerCode, askPrint = GeneralClass.AskPrintDetailReqrd;
        /// <summary>
        /// Captured when the instance is built, before the test body changes it; Dispose writes it
        /// back.
        /// </summary>
        readonly int stateNo = GeneralClass.MainCompanyStateNo;
        /// <summary>
        /// Captured for the same reason; the report tests switch self-vehicle challans on and leave
        /// them on until Dispose.
        /// </summary>
        readonly bool selfVehChallans = GeneralClass.TptChallanForSelfVehicleBookingReqrd;

        /// <summary>
        /// Puts back the eight captured settings. CompSubType and TptPurchaseBillsFromBrokersReqrd
        /// are not among them, so the tests that change those restore them in their own finally
        /// blocks.
        /// </summary>
        public void Dispose()
        {
            GeneralClass.CompType = compType; GeneralClass.CompTaxType = compTaxType; GeneralClass.TaxPattern = taxPattern;
            GeneralClass.JointMastersReqrd = joint; GeneralClass.RoundOffLedgerCode = roundOff; GeneralClass.AskPrintDetailReqrd = askPrint;
            GeneralClass.MainCompanyStateNo = stateNo; GeneralClass.TptChallanForSelfVehicleBookingReqrd = selfVehChallans;
        }

        /// <summary>
        /// Sets the transport session used by every test and inserts the shared masters and
        /// documents once; all seeded dates fall inside the April 2026 to March 2027 year set here.
        /// </summary>
        static void Seed()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            // Company type TPT and state 27 are set on every call, because other classes may have
            // changed these globals since the last test here.
            GeneralClass.MainCompanyStateNo = 27; GeneralClass.TaxPattern = "GST"; GeneralClass.CompType = "TPT";
            GeneralClass.JointMastersReqrd = "False"; GeneralClass.RoundOffLedgerCode = "LDTROUND";
            if (seeded) return;
            // Set before the inserts, unlike a flag set at the end, so a failed insert run is not
            // attempted again by later tests.
            seeded = true;
            // Series decide the numbers the tests expect: SER951 prefix TP/ with 4 digits gives
            // TP/0001, SER954 gives PG/001 and SER953 gives DR/001. Ledgers are told apart by
            // TptType: broker, party, vehicle, consignee, self vehicle and a plain supplier. June
            // holds dockets BK701 and BK702, challan CH701 carrying GR702 with freight 1800 and
            // vasuli 300, receipt RC701 with GR711 at 700, and self-vehicle booking VB701. BK703
            // falls in August, outside every June range.
            foreach (string s in new[] {
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'SER951', 'Purchase', 'TP/', '', 4, 1, 'TP/0001', 'FNY10001')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting]) values ('COID1001', 'SER90001', 'Quote Sale', 'QS', '', 4, 1)",
                // the transport company's GST head, as Master › Tax Heads writes it (type GST)
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax, CgstTaxCode, IgstAmtCode, IgstTaxCode) values ('COID1001', 'TXP05', 'GST', 'TPT GST 5%', 5, 'LDTPAMT', 'LDTSGST', 'LDTCGST', 'LDTIAMT', 'LDTIGST')",
                "Insert into mUnit (CompId, UntCode, Unit) values ('COID1001', 'UNT951', 'KG')",
                "Insert into mUnit (CompId, UntCode, Unit) values ('COID1001', 'UNT952', 'NOS')",
                "Insert into mCategory (CompId, CatCode, Category) values ('COID1001', 'CAT951', 'CARTONS')",
                "Insert into mDistrict (DstCode, SttCode, District) values ('DST951', 'STT10001', 'PUNE')",
                "Insert into mDistrict (DstCode, SttCode, District) values ('DST952', 'STT10001', 'NAGPUR')",
                "Insert into mConsignee (CompId, ConCode, ConName, ConType) values ('COID1001', 'CON951', 'SENDER CO', 'Consignor')",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, TptType, BalanceType) values ('COID1001', 'LDG95001', 'TPT BROKER', 'STT10001', 'Broker', 'Bill By Bill')",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, TptType, BalanceType) values ('COID1001', 'LDG95002', 'TPT PARTY', 'STT10001', 'Party', 'Bill By Bill')",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, TptType, BalanceType) values ('COID1001', 'LDG95003', 'MH12 AB 1234', 'STT10001', 'Vehicle', 'On Account')",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, TptType, BalanceType) values ('COID1001', 'LDG95004', 'RECEIVER CO', 'STT10001', 'Consignee', 'On Account')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'SER954', 'Tpt Purchase (General)', 'PG/', '', 3, 1, 'PG/001', 'FNY10001')",
                "Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, TaxCode, TaxOn, TaxMrpType, PurcRate) values ('COID1001', 'PRG951', 'TYRE', '10x20', 'UNT952', 'TXP05', 'Trade', 'Exclusive', 1000)",
                "Insert into mStore (StorCode, Store) values ('STR951', 'MAIN')",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, TptType, BalanceType) values ('COID1001', 'LDG95005', 'OWN TRUCK', 'STT10001', 'Self Vehicle', 'On Account')",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, TptType, BalanceType) values ('COID1001', 'LDG95006', 'TYRE SUPPLIER', 'STT10001', '', 'Bill By Bill')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'SER953', 'Tpt Sale (Docket Received)', 'DR/', '', 3, 1, 'DR/001', 'FNY10001')",
                // saved bookings (dockets) of June 2026, one put on a challan with vasuli, one of August
                "Insert into tptBookingDocket (CompId, FnYrCode, DocBookingNo, DocBookingDate, DocLrNo, DocLrDate, DocParty, DocConsignee, DocConsignor, DocFromStn, DocToStn, DocUntCode, DocGrandTotal, DocChallan, DocDeleveryDate, DocUnloadingDate) values ('COID1001', 'FNY10001', 'BK701', '2026-06-05', 'GR701', '2026-06-05', 'LDG95002', 'LDG95004', 'CON951', 'DST951', 'DST952', 'UNT951', 1500, '1', '2026-06-09', '1900-01-01')",
                "Insert into tptBookingDocket (CompId, FnYrCode, DocBookingNo, DocBookingDate, DocLrNo, DocLrDate, DocParty, DocConsignee, DocConsignor, DocFromStn, DocToStn, DocUntCode, DocGrandTotal, DocChallan, DocDeleveryDate, DocUnloadingDate) values ('COID1001', 'FNY10001', 'BK702', '2026-06-06', 'GR702', '2026-06-06', 'LDG95002', 'LDG95004', 'CON951', 'DST951', 'DST952', 'UNT951', 2500, '1', '2026-06-10', '1900-01-01')",
                "Insert into tptBookingDocket (CompId, FnYrCode, DocBookingNo, DocBookingDate, DocLrNo, DocLrDate, DocParty, DocConsignee, DocConsignor, DocFromStn, DocToStn, DocUntCode, DocGrandTotal, DocChallan, DocDeleveryDate, DocUnloadingDate) values ('COID1001', 'FNY10001', 'BK703', '2026-08-01', 'GR703', '2026-08-01', 'LDG95002', 'LDG95004', 'CON951', 'DST951', 'DST952', 'UNT951', 900, '1', '2026-08-04', '1900-01-01')",
                "Insert into tptDocChallan (CompId, FnYrCode, tSchChallanNo, tSchChallanDate, tSchLdgCode, tSchGrandTotal, tSchBrokCode, tSchVehCode, tSchToStn, tSchFreightVeh, tSchVasuli) values ('COID1001', 'FNY10001', 'CH701', '2026-06-07', 'LDG95002', 1800, 'LDG95001', 'LDG95003', 'DST952', 1800, 300)",
                "Insert into tptDocChallanDetails (CompId, FnYrCode, tSchChallanNo, tSchLrNo) values ('COID1001', 'FNY10001', 'CH701', 'GR702')",
                "Insert into tptDocChallanReceive (CompId, FnYrCode, tSchrRecvNo, tSchrRecvDate, tSchrLdgCode) values ('COID1001', 'FNY10001', 'RC701', '2026-06-12', 'LDG95002')",
                "Insert into tptDocChallanReceiveDetails (CompId, FnYrCode, tSchrRecvNo, DorLrNo, DorLrDate, DorFreight, DorConsignee, DorBookingNo) values ('COID1001', 'FNY10001', 'RC701', 'GR711', '2026-06-11', 700, 'LDG95004', '')",
                "Insert into tptVehBookingSelf (CompId, FnYrCode, VehBookingNo, VehBookingDdate, VehParty, VehFromStn, VehToStn, VehVehicleNo, VehFreight, VehAdvance, VehAdvanceCashOnly, VehBalance) values ('COID1001', 'FNY10001', 'VB701', '2026-06-08', 'LDG95002', 'DST951', 'DST952', 'LDG95003', 4000, 1000, 500, 2500)" })
                GeneralClass.InsUpDeleCall(s);
        }

        /// <summary>
        /// The form is built as well as shown inside Answer, so message boxes raised by its
        /// constructor or load are answered too; the new() constraint lets the generic code
        /// construct any screen.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            Seed();
            T f = null;
            Answer(() => { f = new T(); f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>
        /// Find searches nested containers; Single throws when the name is missing or repeated.
        /// </summary>
        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        /// <summary>
        /// Looks up public or private instance methods by name and passes args as the parameter
        /// list, so handlers get (sender, e) as two separate arguments.
        /// </summary>
        static void Call(Form f, string method, params object[] args) =>
            Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        /// <summary>
        /// Writes a private instance field; the tests use it for the station codes that the screens
        /// otherwise fill from their pick lists, since typing a station name alone does not set
        /// them.
        /// </summary>
        static void Set(Form f, string field, object value) =>
            f.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, value);

        /// <summary>
        /// First column of the first row as text, or null when there is no row, which the delete
        /// checks use with Assert.Null.
        /// </summary>
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        /// <summary>The rows a report viewer form shows in its grid.</summary>
        static DataRow[] ViewerRows(Form f)
        {
            // The viewer is found by name, and its data is read from a child grid named "rows"
            // inside it.
            var viewer = f.Controls.Find("crystalReportViewer1", true).Single();
            var rows = ((DataGridView)viewer.Controls["rows"]).DataSource as DataTable;
            // A DataSource that is not a DataTable gives an empty array rather than throwing.
            return rows == null ? new DataRow[0] : rows.Rows.Cast<DataRow>().ToArray();
        }

        /// <summary>
        /// Shared by every test in the class; Answer clears it on entry, so it holds only the boxes
        /// shown during the last Answer call.
        /// </summary>
        static readonly List<string> Shown = new List<string>();

        /// <summary>Answers the message boxes a screen shows (Yes to a question, OK otherwise).</summary>
        static void Answer(Action a)
        {
            // Cleared first so assertions about what was shown, including Assert.Empty, see only
            // this action's boxes.
            Shown.Clear();
            // A Windows Forms timer ticks on the UI thread, so it can run while a modal message
            // box pumps messages or while DoEvents runs, and answer the box from inside its loop.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // The active form is added because an open message box may not be listed in
                // OpenForms; nulls are dropped, and the list is copied because answering a box
                // closes it and changes the collection.
                foreach (Form f in Application.OpenForms.Cast<Form>().Concat(new[] { Form.ActiveForm }).Where(x => x != null).ToList())
                {
                    // Only forms whose type name contains MessageBox and that are still unanswered
                    // are handled, so a box answered on an earlier tick is not recorded twice.
                    if (!f.GetType().Name.Contains("MessageBox") || f.DialogResult != DialogResult.None) continue;
                    // The box text is read from a private msgbox_text field when the box type has
                    // one; otherwise the window caption is recorded.
                    var fld = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Shown.Add(fld != null ? fld.GetValue(f) as string : f.Text);
                    // A box with a Yes button is answered Yes, any other box OK, so every question
                    // the screen asks is accepted.
                    f.DialogResult = f.Controls.OfType<Button>().Any(b => b.Text == "Yes" || b.DialogResult == DialogResult.Yes) ? DialogResult.Yes : DialogResult.OK;
                }
            };
            t.Start();
            // DoEvents after the action lets pending handlers and boxes run while the timer is
            // still live; the finally stops the timer even when the action throws, so no ticks run
            // after Answer returns.
            try { a(); Application.DoEvents(); }
            finally { t.Stop(); t.Dispose(); }
        }

        /// <summary>Adds one G.R. line (freight 1000, advance 200) to the transport purchase and saves it.</summary>
        static frmTptPurchase SaveTptPurchase(string grNo, string chargedWeight = "500", bool save = true)
        {
            // Fills the header and one G.R. line the way a user would, ending with Enter on rate
            // and advance, and saves only when asked; the grand total test passes false so nothing
            // is stored and no number is taken.
            var f = Open<frmTptPurchase>();
            C<TextBox>(f, "txtParty").Text = "TPT BROKER";
            C<TextBox>(f, "txtInvoiceNo").Text = "BRK-" + grNo;
            C<DateTimePicker>(f, "dtpReceive").Value = new DateTime(2026, 6, 10);
            C<DateTimePicker>(f, "dtpChallan").Value = new DateTime(2026, 6, 9);
            C<TextBox>(f, "txtGRNo").Text = grNo;
            C<DateTimePicker>(f, "dtpGRDate").Value = new DateTime(2026, 6, 9);
            C<ComboBox>(f, "cbParty").Text = "TPT PARTY";
            C<ComboBox>(f, "cbConsignor").Text = "SENDER CO";
            C<ComboBox>(f, "cbConsignee").Text = "RECEIVER CO";
            C<ComboBox>(f, "cbVehicle").Text = "MH12 AB 1234";
            C<ComboBox>(f, "cbCategory").Text = "CARTONS";
            C<ComboBox>(f, "cbUnit").Text = "KG";
            C<ComboBox>(f, "cbBillingOn").Text = "Weight";
            C<ComboBox>(f, "cbPayMode").Text = "To Pay";
            C<ComboBox>(f, "cbDeliveryMode").Text = "Door";
            // Each station is set as both text and code, because the save needs the code and
            // typing the name does not fill it.
            C<TextBox>(f, "txtFromStation").Text = "PUNE"; Set(f, "FrmStnCode", "DST951");
            C<TextBox>(f, "txtToStation").Text = "NAGPUR"; Set(f, "ToStnCode", "DST952");
            C<TextBox>(f, "txtToStation2").Text = "NAGPUR"; Set(f, "ToStnCode2", "DST952");
            C<TextBox>(f, "txtNoOfCase").Text = "10";
            C<TextBox>(f, "txtChargedWeight").Text = chargedWeight;
            C<TextBox>(f, "txtRate").Text = "2";
            // Enter on the rate works the freight out of charged weight and rate: 500 × 2 = 1000,
            // the ThrFreight the first test expects.
            Call(f, "txtRate_KeyDown", f, new KeyEventArgs(Keys.Return));
            C<TextBox>(f, "txtAdvance").Text = "200";
            // A '\r' KeyPress is Enter on the advance box, the step that follows the rate in the
            // line entry.
            Call(f, "txtAdvance_KeyPress", f, new KeyPressEventArgs('\r'));
            if (save) Answer(() => ((ICommon)f).SAVE());
            return f;
        }

        /// <summary>
        /// One purchase through its whole life: save, list, reopen, modify, print and delete. The
        /// final delete removes header, detail and ledger rows, so the next purchase is again
        /// TP/0001.
        /// </summary>
        [Fact]
        public void TransportPurchase_SavedListedModifiedPrintedDeleted()
        {
            var f = SaveTptPurchase("GR951");
            string no = One("Select ThrPurRecvNo from tptPurchase Where ThrPurInvoiceNo='BRK-GR951'");
            Assert.Equal("TP/0001", no);
            // 1050.00 is the freight of 1000 plus 5% GST of 50, from the product-free tax head
            // TXP05 the seed defines at 5%.
            Assert.Equal("1050.00", One("Select ThrPurGrandTotal from tptPurchase Where ThrPurRecvNo='" + no + "'"));
            Assert.Equal("1000.00|200.00|LDG95002", One("Select Concat(ThrFreight,'|',ThrAdvance,'|',ThrParty) from tptPurchaseDetail Where ThrPurRecvNo='" + no + "'"));
            // The payable total is booked to the broker LDG95001, the header party TPT BROKER,
            // while the line's own party LDG95002 stays on the detail row.
            Assert.Equal("1050.00", One("Select PLpTotal from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='LDG95001'"));

            Answer(() => ((ICommon)f).LIST());
            var list = C<DataGridView>(f, "dgvList");
            Assert.Equal(no, list.Rows[0].Cells[0].Value.ToString());
            list.CurrentCell = list.Rows[0].Cells[0];
            // The current cell is put on the first row before the double-click handler runs, as a
            // real double-click would do, so the handler opens that purchase.
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("GR951", C<DataGridView>(f, "dgv1").Rows[0].Cells["DcGrNo"].Value);

            C<TextBox>(f, "txtRemarks").Text = "MODIFIED";
            Answer(() => ((ICommon)f).MODIFY());
            Assert.Equal("MODIFIED|LDG95001", One("Select Concat(ThrPurRemarks,'|',ThrPurLdgCode) from tptPurchase Where ThrPurRecvNo='" + no + "'"));

            // BillOpen loads the saved purchase into the form by number, so PRINT works on this
            // record and puts its number in repvar.
            Call(f, "BillOpen", no);
            Answer(() => ((ICommon)f).PRINT());
            Assert.Equal("TptChallanRecv", GeneralClass.RepVoucName);
            Assert.Equal(no, GeneralClass.repvar);
            Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is RptVouchers);

            Answer(() => ((ICommon)f).DELETE());
            Assert.Null(One("Select ThrPurRecvNo from tptPurchase Where ThrPurRecvNo='" + no + "'"));
            Assert.Null(One("Select ThrPurRecvNo from tptPurchaseDetail Where ThrPurRecvNo='" + no + "'"));
            Assert.Null(One("Select PLTranNo from tPartyLedger Where PLTranNo='" + no + "'"));
            f.Close();
        }
    

        /// <summary>
        /// Same save under en-IN dates; the stored G.R. date must still read 2026-06-09, so the
        /// date is not read day and month the wrong way round.
        /// </summary>
        [Fact]
        public void TransportPurchase_SavedUnderIndianDates_WithItsGrDate()
        {
            // the program runs with the machine's Indian dates (15-12-2026)
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The culture is changed only around the save and restored in the finally, so a failed
            // save cannot leave en-IN on the thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            frmTptPurchase f;
            try { f = SaveTptPurchase("GR952"); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            string no = One("Select ThrPurRecvNo from tptPurchase Where ThrPurInvoiceNo='BRK-GR952'");
            Assert.Equal("2026-06-09|1000.00", One("Select Concat(Date(ThrGrDate),'|',ThrFreight) from tptPurchaseDetail Where ThrPurRecvNo='" + no + "'"));
            Call(f, "BillOpen", no);
            Answer(() => ((ICommon)f).DELETE());   // the numbering starts again for the other tests
            f.Close();
        }

        /// <summary>
        /// Under en-US a date like 9 June can be written month first, so both the stored G.R. date
        /// and the date loaded back into the picker on reopening are checked.
        /// </summary>
        [Fact]
        public void TransportPurchase_UnderMonthFirstDates_KeepsTheGrDate_SavedAndOpenedForEditing()
        {
            // a machine whose dates read month first (06/09/2026 for 9 June)
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            frmTptPurchase f = null;
            string no = null;
            try
            {
                f = SaveTptPurchase("GR953");
                no = One("Select ThrPurRecvNo from tptPurchase Where ThrPurInvoiceNo='BRK-GR953'");
                Assert.Equal("2026-06-09", One("Select Concat(Date(ThrGrDate),'') from tptPurchaseDetail Where ThrPurRecvNo='" + no + "'"));
                Call(f, "BillOpen", no);
                var g = C<DataGridView>(f, "dgv1");
                g.CurrentCell = g.Rows[0].Cells["DcGrNo"];
                // Column 1, row 0 of the line grid: double-clicking a saved line loads it back
                // into the entry boxes.
                Call(f, "dgv1_CellDoubleClick", g, new DataGridViewCellEventArgs(1, 0));
                Assert.Equal(new DateTime(2026, 6, 9), C<DateTimePicker>(f, "dtpGRDate").Value.Date);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                // Cleanup runs only when a number was found; it reopens and deletes the purchase
                // so the series restarts for other tests, and the null-conditional close covers a
                // failure before the form existed.
                if (no != null) { Call(f, "BillOpen", no); Answer(() => ((ICommon)f).DELETE()); }
                f?.Close();
            }
        }

        [Fact]
        public void TransportPurchase_GrandTotalAboveALakh_KeepsItsPaise()
        {
            // 61728.39 kg at 2 gives a freight of 123456.78, and 5% GST 6172.84
            var f = SaveTptPurchase("GR954", "61728.39", false);
            Assert.Equal("123456.78", C<TextBox>(f, "txtTotalFreight").Text);
            // 123456.78 + 6172.84 (5% of 123456.78, rounded to paise) = 129629.62, so no paise are
            // lost once the total passes a lakh.
            Assert.Equal("129629.62", C<TextBox>(f, "txtGrandTotal").Text);
            f.Close();
        }

        /// <summary>
        /// A quotation is saved with one route line and printed, and the report row is checked for
        /// its terms, stations, rate and party.
        /// </summary>
        [Fact]
        public void Quotation_SavedAndPrinted()
        {
            var f = Open<frmTptQuotationSale>();
            C<TextBox>(f, "txtParty").Text = "TPT PARTY";
            // Leaving the party box is what resolves the typed name to its ledger, stored later as
            // QtsLdgCode LDG95002.
            Call(f, "txtParty_Leave", f, EventArgs.Empty);
            C<DateTimePicker>(f, "dtpQuote").Value = new DateTime(2026, 7, 1);
            C<TextBox>(f, "txtRefNo").Text = "ENQ-7";
            C<TextBox>(f, "txtFromStation").Text = "PUNE"; Set(f, "FromStnCode", "DST951");
            C<TextBox>(f, "txtToStation").Text = "NAGPUR"; Set(f, "ToStnCode", "DST952");
            C<ComboBox>(f, "cbBillingOn").SelectedIndex = 0;
            C<TextBox>(f, "txtRate").Text = "12.5";
            C<TextBox>(f, "txtTransistDay").Text = "3";
            // Enter on the second remark box adds the route, rate and transit days as a line.
            Call(f, "txtRemarks2_KeyDown", f, new KeyEventArgs(Keys.Return));
            C<TextBox>(f, "txtTerms1").Text = "GST EXTRA";
            string no = C<TextBox>(f, "txtQuoteNo").Text;   // numbered from the 'Quote Sale' series
            Answer(() => ((ICommon)f).SAVE());
            Assert.Equal("LDG95002|ENQ-7|GST EXTRA", One("Select Concat(QtsLdgCode,'|',QtsQuoteRefNo,'|',QtsTerms1) from tptQuoteSale Where QtsQuoteNo='" + no + "'"));
            Assert.Equal("DST951|DST952|12.50|3", One("Select Concat(QtsFrmStnCode,'|',QtsToStnCode,'|',QtsRate,'|',QtsTransitDays) from tptQuoteSaleDetail Where QtsQuoteNo='" + no + "'"));

            GeneralClass.AskPrintDetailReqrd = "False";
            // The saved number is put back into the box before PRINT, which is then expected to
            // report that same number in repvar.
            C<TextBox>(f, "txtQuoteNo").Text = no;
            Answer(() => ((ICommon)f).PRINT());
            Assert.Equal("TptQuote", GeneralClass.RepVoucName);
            Assert.Equal(no, GeneralClass.repvar);
            // Last() takes the most recently opened transport report form, in case an earlier test
            // left one open.
            var rows = ViewerRows(Application.OpenForms.OfType<RptTransport>().Last());
            var row = Assert.Single(rows);   // the quotation's route, rate and party beside its terms
            Assert.Equal("GST EXTRA|PUNE|NAGPUR|12.50|TPT PARTY", string.Join("|", new[] { "QtsTerms1", "FromStn", "ToStn", "QtsRate", "Party" }.Select(c => row[c].ToString())));
            f.Close();
        }
    

        /// <summary>
        /// A general purchase of two tyres: the rate 1000.00 comes from the product's PurcRate, and
        /// 2 × 1000 = 2000 plus 5% tax of 100 gives 2100.00. CompTaxType is switched to PROD here,
        /// and Dispose puts it back.
        /// </summary>
        [Fact]
        public void GeneralTransportPurchase_SavedListedModifiedDeleted()
        {
            GeneralClass.CompTaxType = "PROD";
            var f = Open<frmTptPurchaseGeneral>();
            C<TextBox>(f, "txtParty").Text = "TYRE SUPPLIER";
            C<TextBox>(f, "txtInvoiceNo").Text = "TS-44";
            C<DateTimePicker>(f, "dtpInwardDate").Value = new DateTime(2026, 6, 20);
            C<ComboBox>(f, "cbVehicle").Text = "OWN TRUCK";
            var product = C<ComboBox>(f, "cbProduct");
            // Products are listed as "name - pack size", so the item is picked by that text.
            product.SelectedIndex = product.Items.IndexOf("TYRE - 10x20");
            Assert.Equal("1000.00", C<TextBox>(f, "txtRate").Text);
            C<TextBox>(f, "txtSerialNo").Text = "SN-1";
            C<TextBox>(f, "txtQuantity").Text = "2";
            C<ComboBox>(f, "cbStore").Text = "MAIN";
            Call(f, "txtProdRemark2_KeyDown", f, new KeyEventArgs(Keys.Return));
            Assert.Equal("2100.00", C<TextBox>(f, "txtGrandTotal").Text);
            Answer(() => ((ICommon)f).SAVE());
            Assert.Equal("LDG95006|LDG95005|2000.00|100.00|2100.00", One("Select Concat(ThrgPurLdgCode,'|',ThrgVehCode,'|',ThrgPurTotalAmount,'|',ThrgPurTax,'|',ThrgPurGrandTotal) from tptPurchaseGen Where ThrgPurRecvNo='PG/001'"));
            Assert.Equal("PRG951|SN-1|2.00|TXP05|2000.00|100.00", One("Select Concat(ThrgPrdCode,'|',ThrgSerialNo,'|',ThrgQty,'|',ThrgTaxCode,'|',ThrgTaxOnAmt,'|',ThrgTaxAmt) from tptPurchaseGenDetail Where ThrgPurRecvNo='PG/001'"));
            Assert.Equal("TXP05|2000.00|100.00", One("Select Concat(PurTaxCode,'|',PurTaxAmount,'|',PurTaxTax) from tTaxPur Where PurTaxInwardNo='PG/001'"));
            Assert.Equal("2100.00", One("Select PLpTotal from tPartyLedger Where PLTranNo='PG/001' and PLLdgCode='LDG95006'"));

            Answer(() => ((ICommon)f).LIST());
            var list = C<DataGridView>(f, "dgvList");
            list.CurrentCell = list.Rows[0].Cells[0];
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("SN-1", C<DataGridView>(f, "dgv1").Rows[0].Cells["DcSerialNo"].Value);
            C<TextBox>(f, "txtRemarksBill1").Text = "FRONT AXLE";
            Answer(() => ((ICommon)f).MODIFY());
            Assert.Equal("FRONT AXLE|2100.00", One("Select Concat(ThrgPurRemarks1,'|',ThrgPurGrandTotal) from tptPurchaseGen Where ThrgPurRecvNo='PG/001'"));
            // After MODIFY there is still one purchase tax row, so saving a change rewrites the
            // tax row instead of adding a second.
            Assert.Equal("1", One("Select Count(*) from tTaxPur Where PurTaxInwardNo='PG/001'"));

            Call(f, "BillOpen", "PG/001");
            Answer(() => ((ICommon)f).DELETE());
            Assert.Null(One("Select ThrgPurRecvNo from tptPurchaseGen Where ThrgPurRecvNo='PG/001'"));
            Assert.Null(One("Select PLTranNo from tPartyLedger Where PLTranNo='PG/001'"));
            f.Close();
        }

        /// <summary>
        /// Two lines of 2 and 5 tyres are entered; then the first is reopened and given a rate of
        /// 900. It must become 2 × 900 = 1800, while the second keeps 5 × 1000 = 5000 and neither
        /// swaps its quantity.
        /// </summary>
        [Fact]
        public void GeneralTransportPurchase_LineEditedAfterAnother_KeepsItsQuantity()
        {
            GeneralClass.CompTaxType = "PROD";
            var f = Open<frmTptPurchaseGeneral>();
            var product = C<ComboBox>(f, "cbProduct");
            foreach (string qty in new[] { "2", "5" })
            {
                product.SelectedIndex = product.Items.IndexOf("TYRE - 10x20");
                C<TextBox>(f, "txtSerialNo").Text = "SN-" + qty;
                C<TextBox>(f, "txtQuantity").Text = qty;
                C<ComboBox>(f, "cbStore").Text = "MAIN";
                Call(f, "txtProdRemark2_KeyDown", f, new KeyEventArgs(Keys.Return));
            }
            // the first line opened again and given a new rate
            var g = C<DataGridView>(f, "dgv1");
            g.CurrentCell = g.Rows[0].Cells["DcProduct"];
            Call(f, "dgv1_CellDoubleClick", g, new DataGridViewCellEventArgs(1, 0));
            C<TextBox>(f, "txtRate").Text = "900";
            Call(f, "txtProdRemark2_KeyDown", f, new KeyEventArgs(Keys.Return));
            // The "0.##" format drops trailing zeros, so 1800.00 compares as 1800.
            Assert.Equal("2|1800", Convert.ToString(g.Rows[0].Cells["DcQty"].Value) + "|" + Convert.ToDecimal(g.Rows[0].Cells["DcAmount"].Value).ToString("0.##"));
            Assert.Equal("5|5000", Convert.ToString(g.Rows[1].Cells["DcQty"].Value) + "|" + Convert.ToDecimal(g.Rows[1].Cells["DcAmount"].Value).ToString("0.##"));
            f.Close();
        }

        /// <summary>
        /// A party ledger with no state, picked from the party list, must raise the state warning
        /// that names it, and still be placed in the party box.
        /// </summary>
        [Fact]
        public void GeneralTransportPurchase_PartyWithNoStatePickedFromTheList_IsWarnedOf()
        {
            var f = Open<frmTptPurchaseGeneral>();
            // The insert leaves out SttCode, so this ledger has no state; it is deleted again in
            // the finally.
            GeneralClass.InsUpDeleCall("Insert into mLedger (CompID, LdgCode, Party, TptType, BalanceType) values ('COID1001', 'LDG95009', 'STATELESS SUPPLIER', '', 'Bill By Bill')");
            try
            {
                // the party list as the party box fills it: the match, then the blank row
                var t = new DataTable();
                for (int i = 0; i < 10; i++) t.Columns.Add("C" + i);
                // Ten text columns, with the party name in the first and its ledger code in the
                // fifth; the rest are filler.
                t.Rows.Add("STATELESS SUPPLIER", "", "", "0", "LDG95009", "", "", "", "0 Cr", "");
                t.Rows.Add(t.NewRow());
                C<Panel>(f, "pnlLedger").Visible = true;
                var g = C<DataGridView>(f, "dgvPartyDetails");
                g.DataSource = t;
                g.CurrentCell = g.Rows[1].Cells[0];   // Enter has moved the list down from the party picked
                Call(f, "dgvPartyDetails_KeyPress", g, new KeyPressEventArgs('\r'));
                Assert.Contains(Shown, m => m.Contains("Please Select State In Ledger of") && m.Contains("STATELESS SUPPLIER"));
                Assert.Equal("STATELESS SUPPLIER", C<TextBox>(f, "txtParty").Text);
            }
            finally
            {
                GeneralClass.InsUpDeleCall("Delete from mLedger Where LdgCode='LDG95009'");
                f.Close();
            }
        }

        /// <summary>
        /// June 2026 covers BK701, BK702, CH701, RC701 and VB701, and leaves out the August docket
        /// BK703.
        /// </summary>
        static void June(Form f)
        {
            C<DateTimePicker>(f, "dtpBillsFrom").Value = new DateTime(2026, 6, 1);
            C<DateTimePicker>(f, "dtpBillsTo").Value = new DateTime(2026, 6, 30);
        }

        /// <summary>
        /// Every cell of one grid row as text; Convert.ToString gives "" for a null cell, which the
        /// expected arrays rely on.
        /// </summary>
        static string[] Row(DataGridView g, int r) => g.Rows[r].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();

        /// <summary>
        /// GR702 is on challan CH701 and BK703 is in August, so only GR701 is listed; the total row
        /// sits at index 1 and repeats its 1500.00.
        /// </summary>
        [Fact]
        public void GrLrRegister_ShowsJuneGrsWithoutChallanAndTheirTotal()
        {
            var f = Open<frmTptGrLrRegister>();
            June(f);
            // Leaving the type box is what fills the party and type lists the SHOW step reads.
            Call(f, "cbType_Leave", f, EventArgs.Empty);
            Answer(() => ((ICommon)f).SHOW());
            var g = C<DataGridView>(f, "dgvList");
            Assert.Equal(new[] { "1", "GR701", "05/06/2026", "1500.00", "  TPT PARTY" }, Row(g, 0));
            Assert.Equal(" T O T A L ", g.Rows[1].Cells[1].Value);
            Assert.Equal("1500.00", g.Rows[1].Cells[3].Value);
            f.Close();
        }

        /// <summary>
        /// A July docket delivered with an unloading report and a challan. The expected row shows
        /// the vehicle payments as 500.00, matching advance 300 + fuel 200. Loading 100, unloading
        /// 50 and other charges 25 make 175.00, and the shortage deduction is 40.00.
        /// </summary>
        [Fact]
        public void GrLrRegister_ShowsDeliveredGrsWithTheirUnloadingReport()
        {
            Seed();
            foreach (string s in new[] {
                "Insert into tptBookingDocket (CompId, FnYrCode, DocBookingNo, DocBookingDate, DocLrNo, DocLrDate, DocParty, DocConsignee, DocConsignor, DocFromStn, DocToStn, DocUntCode, DocGrandTotal, DocChallan, DocDelevery, DocDeleveryDoneBy, DocArrivalDate, DocUnloadingDate) values ('COID1001', 'FNY10001', 'BK704', '2026-07-02', 'GR704', '2026-07-02', 'LDG95002', 'LDG95004', 'CON951', 'DST951', 'DST952', 'UNT951', 3000, '1', '1', 'SELF', '2026-07-04 10:00', '2026-07-05 09:30')",
                "Insert into tptBookingDocketDelvDet (CompId, FnYrCode, DocBookingNo, DocUrNo, DocUrDate, DocUrLoadingAmt, DocUrUnLoadAmt, DocUrOthCharges, DocUrDeducAmtShort) values ('COID1001', 'FNY10001', 'BK704', 'UR704', '2026-07-05', 100, 50, 25, 40)",
                "Insert into tptDocChallan (CompId, FnYrCode, tSchChallanNo, tSchChallanDate, tSchBrokCode, tSchVehCode, tSchToStn, tSchFreightVeh, tSchAdvanceVeh, tSchFeulPaid) values ('COID1001', 'FNY10001', 'CH704', '2026-07-03', 'LDG95001', 'LDG95003', 'DST952', 1200, 300, 200)",
                "Insert into tptDocChallanDetails (CompId, FnYrCode, tSchChallanNo, tSchLrNo) values ('COID1001', 'FNY10001', 'CH704', 'GR704')" })
                GeneralClass.InsUpDeleCall(s);
            var f = Open<frmTptGrLrRegister>();
            try
            {
                C<DateTimePicker>(f, "dtpBillsFrom").Value = new DateTime(2026, 7, 1);
                C<DateTimePicker>(f, "dtpBillsTo").Value = new DateTime(2026, 7, 31);
                Call(f, "cbType_Leave", f, EventArgs.Empty);
                // Index 5 of the type list is "GR Which Delivered", per the inline note; index 0
                // of the party list is taken.
                C<ComboBox>(f, "cbType").SelectedIndex = 5;   // GR Which Delivered
                C<ComboBox>(f, "cbParty").SelectedIndex = 0;
                Answer(() => ((ICommon)f).SHOW());
                var g = C<DataGridView>(f, "dgvList");
                Assert.Equal(new[] { "1", "UR704", "05/07/2026", "GR704", "02/07/2026", "3000.00", "04/07/2026 10:00", "05/07/2026 09:30", "SELF",
                    "  TPT PARTY", "CH704", "MH12 AB 1234", "", "TPT BROKER", "", "NAGPUR", "1200.00", "500.00", "175.00", "40.00" }, Row(g, 0));
            }
            finally
            {
                f.Close();
                // Rows are deleted children first: challan details, challan, delivery details,
                // then the docket.
                GeneralClass.InsUpDeleCall("Delete from tptDocChallanDetails Where tSchChallanNo='CH704'");
                GeneralClass.InsUpDeleCall("Delete from tptDocChallan Where tSchChallanNo='CH704'");
                GeneralClass.InsUpDeleCall("Delete from tptBookingDocketDelvDet Where DocBookingNo='BK704'");
                GeneralClass.InsUpDeleCall("Delete from tptBookingDocket Where DocBookingNo='BK704'");
            }
        }

        /// <summary>
        /// GR702 is added to a second challan CH705, and must appear once with a total of 2500.00,
        /// not 5000.00.
        /// </summary>
        [Fact]
        public void GrLrRegister_ShowsAGrOnTwoChallansOnce_WithChallan()
        {
            Seed();
            GeneralClass.InsUpDeleCall("Insert into tptDocChallan (CompId, FnYrCode, tSchChallanNo, tSchChallanDate, tSchLdgCode, tSchBrokCode, tSchVehCode, tSchToStn) values ('COID1001', 'FNY10001', 'CH705', '2026-06-08', 'LDG95002', 'LDG95001', 'LDG95003', 'DST952')");
            GeneralClass.InsUpDeleCall("Insert into tptDocChallanDetails (CompId, FnYrCode, tSchChallanNo, tSchLrNo) values ('COID1001', 'FNY10001', 'CH705', 'GR702')");
            var f = Open<frmTptGrLrRegister>();
            try
            {
                June(f);
                Call(f, "cbType_Leave", f, EventArgs.Empty);
                C<ComboBox>(f, "cbType").SelectedIndex = 2;   // GR With Challan
                C<ComboBox>(f, "cbParty").SelectedIndex = 0;
                Answer(() => ((ICommon)f).SHOW());
                var g = C<DataGridView>(f, "dgvList");
                Assert.Equal(new[] { "GR702", " T O T A L " }, g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).ToArray());
                Assert.Equal("2500.00", g.Rows[1].Cells[3].Value);
            }
            finally
            {
                f.Close();
                GeneralClass.InsUpDeleCall("Delete from tptDocChallanDetails Where tSchChallanNo='CH705'");
                GeneralClass.InsUpDeleCall("Delete from tptDocChallan Where tSchChallanNo='CH705'");
            }
        }

        /// <summary>
        /// CompSubType is set to Logistics only for SHOW and cleared in the finally, because
        /// Dispose does not restore it.
        /// </summary>
        [Fact]
        public void VasuliRegister_ShowsJuneChallansWithVasuliAndTotals()
        {
            var f = Open<frmTptVasuliRegister>();
            GeneralClass.CompSubType = "Logistics";
            try
            {
                June(f);
                Answer(() => ((ICommon)f).SHOW());
            }
            finally { GeneralClass.CompSubType = ""; }
            var g = C<DataGridView>(f, "dgvDetail");
            // The G.R. column lists the challan's G.R. numbers with a trailing comma ("GR702,");
            // the last two columns are freight 1800.00 and vasuli 300.00.
            Assert.Equal(new[] { "1", "CH701", "07/06/2026", "GR702,", "TPT BROKER", "TPT PARTY", "MH12 AB 1234", "NAGPUR", "1800.00", "300.00" }, Row(g, 0));
            // The totals row shows the same sums without decimals.
            Assert.Equal("1800", g.Rows[1].Cells[8].Value);
            Assert.Equal("300", g.Rows[1].Cells[9].Value);
            f.Close();
        }

        /// <summary>
        /// A July challan with no G.R. lines must still be listed, raise no message box, and count
        /// in the totals 900 and 150; it is deleted in the finally, since CH705 is also used by
        /// another test.
        /// </summary>
        [Fact]
        public void VasuliRegister_ChallanWithNoGrs_IsListedWithTheTotals()
        {
            var f = Open<frmTptVasuliRegister>();
            GeneralClass.InsUpDeleCall("Insert into tptDocChallan (CompId, FnYrCode, tSchChallanNo, tSchChallanDate, tSchLdgCode, tSchGrandTotal, tSchBrokCode, tSchVehCode, tSchToStn, tSchFreightVeh, tSchVasuli) values ('COID1001', 'FNY10001', 'CH705', '2026-07-03', 'LDG95002', 900, 'LDG95001', 'LDG95003', 'DST952', 900, 150)");
            GeneralClass.CompSubType = "Logistics";
            try
            {
                C<DateTimePicker>(f, "dtpBillsFrom").Value = new DateTime(2026, 7, 1);
                C<DateTimePicker>(f, "dtpBillsTo").Value = new DateTime(2026, 7, 31);
                Answer(() => ((ICommon)f).SHOW());
                var g = C<DataGridView>(f, "dgvDetail");
                Assert.Empty(Shown);
                Assert.Equal(new[] { "1", "CH705", "03/07/2026", "", "TPT BROKER", "", "MH12 AB 1234", "NAGPUR", "900.00", "150.00" }, Row(g, 0));
                Assert.Equal("900|150", g.Rows[1].Cells[8].Value + "|" + g.Rows[1].Cells[9].Value);
            }
            finally
            {
                GeneralClass.CompSubType = "";
                GeneralClass.InsUpDeleCall("Delete from tptDocChallan Where tSchChallanNo='CH705'");
                f.Close();
            }
        }

        /// <summary>
        /// Looking up GR701 fills the destination and booking from docket BK701, and the saved
        /// status row takes BK701's delivery date, 2026-06-09, as the expected delivery date.
        /// </summary>
        [Fact]
        public void GrTrackStatus_SavedForAPickedGr()
        {
            var f = Open<frmTptGrErack_cs>();
            GeneralClass.CompSubType = "Logistics";
            try
            {
                C<TextBox>(f, "txtProduct").Text = "GR701";
                Call(f, "txtProduct_KeyDown", f, new KeyEventArgs(Keys.Return));
            }
            finally { GeneralClass.CompSubType = ""; }
            Assert.Equal("NAGPUR", C<TextBox>(f, "txtToStation").Text);
            Assert.Equal("BK701", C<TextBox>(f, "txtBookingNo").Text);
            C<TextBox>(f, "txtStatus").Text = "IN TRANSIT";
            Answer(() => ((ICommon)f).SAVE());
            Assert.Equal("IN TRANSIT|PUNE|NAGPUR|2026-06-09|BK701", One("Select Concat(CurrentStatus,'|',FromStation,'|',ToStation,'|',Date(ExpctDelvDate),'|',BookingNo) from tptGrTrackStatus Where GRNo='GR701'"));
            f.Close();
        }

        /// <summary>
        /// Without the Logistics sub type, the lookup reads tptBookingRegister, so LR705 is found
        /// there with its booking BR705.
        /// </summary>
        [Fact]
        public void GrTrackStatus_PicksABookingRegisterGr_OnACompanyOtherThanLogistics()
        {
            Seed();
            GeneralClass.InsUpDeleCall("Insert into tptBookingRegister (CompId, FnYrCode, BookingNo, BookingDate, LrNo, LrDate, Party, FromStation, ToStation, Consignee, Consignor, UntCode, GrossAmount, DeliveryDate) values ('COID1001', 'FNY10001', 'BR705', '2026-06-20', 'LR705', '2026-06-20', 'LDG95002', 'DST951', 'DST952', 'LDG95004', 'CON951', 'UNT951', 1200, '2026-06-24')");
            var f = Open<frmTptGrErack_cs>();
            try
            {
                C<TextBox>(f, "txtProduct").Text = "LR705";
                Call(f, "txtProduct_KeyDown", f, new KeyEventArgs(Keys.Return));
                Assert.Equal("NAGPUR|BR705", C<TextBox>(f, "txtToStation").Text + "|" + C<TextBox>(f, "txtBookingNo").Text);
            }
            finally
            {
                f.Close();
                GeneralClass.InsUpDeleCall("Delete from tptBookingRegister Where BookingNo='BR705'");
            }
        }

        /// <summary>
        /// VB701 is the only June booking from PUNE; the advance shown as 1500.00 matches
        /// VehAdvance 1000 + VehAdvanceCashOnly 500, and the balance is 2500.00.
        /// </summary>
        [Fact]
        public void OwnVehicleBookedList_ShowsJuneBookingsFromAStation()
        {
            var f = Open<frmTptBookedListVehSelf>();
            C<DateTimePicker>(f, "dtpBookingFrom").Value = new DateTime(2026, 6, 1);
            C<DateTimePicker>(f, "dtpBookingTo").Value = new DateTime(2026, 6, 30);
            C<ComboBox>(f, "cbFromStations").Text = "PUNE";
            Call(f, "cbFromStations_KeyPress", f, new KeyPressEventArgs('\r'));
            var rows = ((DataTable)C<DataGridView>(f, "dgvList").DataSource).Rows;
            Assert.Equal(1, rows.Count);
            Assert.Equal("VB701|MH12 AB 1234|TPT PARTY|NAGPUR|4000.00|1500.00|2500.00", string.Join("|", new[] { "BookingNo", "Vehicle", "Party", "Destination", "Freight", "Advance", "Balance" }.Select(c => rows[0][c].ToString())));
            f.Close();
        }

        [Fact]
        public void ReceivedDocketBill_SavedListedPrinted()
        {
            var f = Open<frmTptDocketRecdBill>();
            C<TextBox>(f, "txtParty").Text = "TPT PARTY";
            C<DateTimePicker>(f, "dtpSupple").Value = new DateTime(2026, 6, 15);
            // Index 0 of the bill-to list bills the party, and the billed-party flag is checked
            // below.
            C<ComboBox>(f, "cbBillTo").SelectedIndex = 0;
            C<TextBox>(f, "txtChallanNo").Text = "RC701";
            C<TextBox>(f, "txtProduct").Text = "GR711";
            C<DateTimePicker>(f, "dtpGRDate").Value = new DateTime(2026, 6, 11);
            C<TextBox>(f, "txtGRAmount").Text = "700";
            C<TextBox>(f, "txtLabour").Text = "50";
            C<TextBox>(f, "txtDelivery").Text = "25";
            Call(f, "txtRemarkSelect_KeyDown", f, new KeyEventArgs(Keys.Return));
            // 700 G.R. amount + 50 labour + 25 delivery = 775; only the whole part is compared, so
            // the decimals format does not matter.
            Assert.Equal("775", C<TextBox>(f, "txtGrandTotal").Text.Split('.')[0]);
            Answer(() => ((ICommon)f).SAVE());
            Assert.Equal("LDG95002|775.00", One("Select Concat(SdrLdgCode,'|',SdrGrandTotal) from tptSaleDocketRecd Where SdrInvoiceNo='DR/001'"));
            // Saving marks the received G.R. as billed to the party with this bill number, DR/001
            // from series SER953.
            Assert.Equal("1|DR/001", One("Select Concat(DorBilledParty,'|',DorBilledPartyInvNo) from tptDocChallanReceiveDetails Where DorLrNo='GR711'"));

            // the list writes its dates back as dd/MM/yyyy, as a machine set to Indian dates reads them
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            try { Answer(() => ((ICommon)f).LIST()); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            var list = C<DataGridView>(f, "dgvList");
            Assert.Equal("DR/001", list.Rows[0].Cells[0].Value.ToString());
            list.CurrentCell = list.Rows[0].Cells[0];
            GeneralClass.AskPrintDetailReqrd = "False";
            Answer(() => ((ICommon)f).PRINT());
            Assert.Equal("TpSaleDocketRecd", GeneralClass.RepVoucName);
            // The printed report row carries the G.R. amount alone (700.00), without labour and
            // delivery.
            Assert.Equal("700.00", Assert.Single(ViewerRows(Application.OpenForms.OfType<RptTransport>().Last()))["SdrGrAmount"].ToString());
            f.Close();
        }

        /// <summary>
        /// A G.R. billed to the consignee is marked with the bill number; deleting the bill must
        /// clear the mark to 0 and an empty number, so the G.R. can be billed again.
        /// </summary>
        [Fact]
        public void ReceivedDocketBill_ToTheConsignee_OpenedAndDeleted_LeavesItsGrToBeBilledAgain()
        {
            Seed();
            GeneralClass.InsUpDeleCall("Insert into tptDocChallanReceiveDetails (CompId, FnYrCode, tSchrRecvNo, DorLrNo, DorLrDate, DorFreight, DorConsignee, DorBookingNo) values ('COID1001', 'FNY10001', 'RC701', 'GR713', '2026-06-11', 400, 'LDG95004', '')");
            var f = Open<frmTptDocketRecdBill>();
            // The bill number is read from the box before saving, so the test does not depend on
            // how many docket bills earlier tests left.
            string bill = C<TextBox>(f, "txtSuppleInvNo").Text;
            C<ComboBox>(f, "cbBillTo").SelectedIndex = 1;   // Consignee
            C<TextBox>(f, "txtParty").Text = "RECEIVER CO";
            C<DateTimePicker>(f, "dtpSupple").Value = new DateTime(2026, 6, 16);
            C<TextBox>(f, "txtChallanNo").Text = "RC701";
            C<TextBox>(f, "txtProduct").Text = "GR713";
            C<DateTimePicker>(f, "dtpGRDate").Value = new DateTime(2026, 6, 11);
            C<TextBox>(f, "txtGRAmount").Text = "400";
            C<TextBox>(f, "txtLabour").Text = "0";
            C<TextBox>(f, "txtDelivery").Text = "0";
            Call(f, "txtRemarkSelect_KeyDown", f, new KeyEventArgs(Keys.Return));
            Answer(() => ((ICommon)f).SAVE());
            Assert.Equal("1|" + bill, One("Select Concat(DorBilledConsignee,'|',DorBilledConsigneeInvNo) from tptDocChallanReceiveDetails Where DorLrNo='GR713'"));
            f.Close();

            f = Open<frmTptDocketRecdBill>();
            string subType = GeneralClass.CompSubType;
            GeneralClass.CompSubType = "Logistics";
            // BillOpen runs under the Logistics sub type, and the previous value is put back right
            // after.
            try { Call(f, "BillOpen", bill); }
            finally { GeneralClass.CompSubType = subType; }
            Answer(() => ((ICommon)f).DELETE());
            Assert.Equal("0|", One("Select Concat(DorBilledConsignee,'|',DorBilledConsigneeInvNo) from tptDocChallanReceiveDetails Where DorLrNo='GR713'"));
            f.Close();
        }

        /// <summary>
        /// The saved list is reset to BookingNo alone, Party is added and the order set to
        /// BookingDate; the setting is stored as "BookingNo, Party|BookingDate" and read back as
        /// two list items.
        /// </summary>
        [Fact]
        public void BookingReportSetting_SavedAndReadBack()
        {
            GeneralClass.InsUpDeleCall("Update mCtrlTrans Set BookingRegisterSql='BookingNo' Where CompId='COID1001'");
            var f = Open<frmTptBookingReportSetting>();
            var sel = C<ListBox>(f, "lstSelectedFields");
            sel.Items.Add("Party");
            C<ComboBox>(f, "cbOrderBy").Text = "BookingDate";
            Answer(() => ((ICommon)f).SAVE());
            Assert.Equal("BookingNo, Party|BookingDate", One("Select Concat(BookingRegisterSql,'|',BookingRegisterSqlOrderBy) from mCtrlTrans Where CompId='COID1001'"));
            f.Close();

            var g = Open<frmTptBookingReportSetting>();
            Assert.Equal(new[] { "BookingNo", "Party" }, C<ListBox>(g, "lstSelectedFields").Items.Cast<object>().Select(o => o.ToString()).ToArray());
            g.Close();
        }

        /// <summary>
        /// Under Logistics the field names are saved as docket column expressions (GrType as
        /// DocImpExpType, Others as grand total less freight), read back as the same names, and
        /// saved again to the identical text, so the round trip does not change the setting.
        /// </summary>
        [Fact]
        public void LogisticsBookingReportSetting_GrTypeAndOthersReadBackAndSaveAgain()
        {
            Seed();
            GeneralClass.CompSubType = "Logistics";
            try
            {
                SaveBookingReportSetting("BookingNo", "BookingNo", "GrType", "Others");
                const string saved = "DocBookingNo, DocImpExpType, (DocGrandTotal-DocFreight) as Others";
                Assert.Equal(saved, One("Select BookingRegisterSql from mCtrlTrans Where CompId='COID1001'"));
                var g = Open<frmTptBookingReportSetting>();
                Assert.Equal(new[] { "BookingNo", "GrType", "Others" }, C<ListBox>(g, "lstSelectedFields").Items.Cast<object>().Select(o => o.ToString()).ToArray());
                Answer(() => ((ICommon)g).SAVE());
                Assert.Equal(saved, One("Select BookingRegisterSql from mCtrlTrans Where CompId='COID1001'"));
                g.Close();
            }
            finally { GeneralClass.CompSubType = ""; }
        }
    
        /// <summary>
        /// Index 0 of the report type list gives challans. Enter on the to-date fills the bill list
        /// with "All" and CH701, and choosing All lists CH701 with a total of 1800, its
        /// tSchGrandTotal.
        /// </summary>
        [Fact]
        public void TransportReports_ChallansOfJuneAndTheirTotal()
        {
            var f = Open<frmTransportReports>();
            C<ComboBox>(f, "cbType").SelectedIndex = 0;
            June(f);
            Call(f, "dtpBillsTo_KeyPress", f, new KeyPressEventArgs('\r'));
            Assert.Equal(new[] { "All", "CH701" }, C<ComboBox>(f, "cbBills").Items.Cast<object>().Select(o => o.ToString()).ToArray());
            C<ComboBox>(f, "cbBills").SelectedIndex = 0;
            Call(f, "cbBills_KeyPress", f, new KeyPressEventArgs('\r'));
            Assert.Equal("CH701", ((DataTable)C<DataGridView>(f, "dgvList").DataSource).Rows[0][0].ToString());
            Assert.Equal("1800", C<TextBox>(f, "txtTotal").Text);
            f.Close();
        }

        /// <summary>
        /// A loader bill of 1000 with 180 tax lists as 1180. Its one detail line is held in the
        /// form's private dtDet table, and printing writes that line into rTptDetailReport under
        /// the report's own column names.
        /// </summary>
        [Fact]
        public void TransportReports_LoaderBillsOfAPartyAreListedAndPrintedWithSelfVehicleChallansOn()
        {
            Seed();
            GeneralClass.InsUpDeleCall("Insert into tptSaleLoader (CompId, FnYrCode, tpSalInvoiceNo, tpSalInvoiceDate, tpSalLdgCode, tpSalTotalAmount, tpSalTaxAmt, tpSalGrandTotal) values ('COID1001', 'FNY10001', 'LM/0701', '2026-06-15', 'LDG95002', 1000, 180, 1180)");
            GeneralClass.InsUpDeleCall("Insert into tptSaleLoaderDetail (tpSalInvoiceNo, tpSalSerial, tpSalProduct, tpSalQty, tpSalUnit, tpSalNoOfDays, tpSalRate, tpSalProdRemarks, tpSalAmount, CompId, FnYrCode) values ('LM/0701', '1', 'JCB', 2, 'HRS', 1, 500, 'NIGHT SHIFT', 1000, 'COID1001', 'FNY10001')");
            GeneralClass.TptChallanForSelfVehicleBookingReqrd = true;
            var f = Open<frmTransportReports>();
            C<ComboBox>(f, "cbType").SelectedIndex = 4;   // Invoice (Others), the loader bills
            var party = C<ComboBox>(f, "cbParty");
            party.SelectedIndex = party.Items.IndexOf("TPT PARTY");
            June(f);
            Call(f, "dtpBillsTo_KeyPress", f, new KeyPressEventArgs('\r'));
            C<ComboBox>(f, "cbBills").SelectedIndex = 0;
            Call(f, "cbBills_KeyPress", f, new KeyPressEventArgs('\r'));
            Assert.Equal("LM/0701", ((DataTable)C<DataGridView>(f, "dgvList").DataSource).Rows[0][0].ToString());
            Assert.Equal("1180", C<TextBox>(f, "txtTotal").Text);
            // dtDet is private, so it is read through reflection.
            var det = (DataTable)f.GetType().GetField("dtDet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            Assert.Equal("JCB", Assert.Single(det.Rows.Cast<DataRow>())["tpSalProduct"]);
            Answer(() => ((ICommon)f).PRINT());
            // The loader fields land in other columns: product in GrNo, remark in ToStn, rate in
            // Tax, amount in GrandTotal, quantity in ActualWeight and days in NoOfCase.
            Assert.Equal("JCB|NIGHT SHIFT|500.00|1000.00|2.00|HRS|1.00", One("Select Concat(GrNo,'|',ToStn,'|',Tax,'|',GrandTotal,'|',ActualWeight,'|',Unit,'|',NoOfCase) from rTptDetailReport"));
            f.Close();
        }

        /// <summary>
        /// With self-vehicle challans on, the vehicle challan list shows the vehicle in the Party
        /// column, and its detail holds CH701 with its G.R. GR702.
        /// </summary>
        [Fact]
        public void TransportReports_VehicleChallansWithSelfVehicleChallansOn_PrintTheVehicle()
        {
            Seed();
            GeneralClass.TptChallanForSelfVehicleBookingReqrd = true;
            var f = Open<frmTransportReports>();
            C<ComboBox>(f, "cbType").SelectedIndex = 1;   // Challan (Vehicle)
            June(f);
            Call(f, "dtpBillsTo_KeyPress", f, new KeyPressEventArgs('\r'));
            C<ComboBox>(f, "cbBills").SelectedIndex = 0;
            Call(f, "cbBills_KeyPress", f, new KeyPressEventArgs('\r'));
            Assert.Equal("MH12 AB 1234", ((DataTable)C<DataGridView>(f, "dgvList").DataSource).Rows[0]["Party"].ToString());
            var det = (DataTable)f.GetType().GetField("dtDet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            Assert.Equal("CH701|MH12 AB 1234|GR702", string.Join("|", new[] { "ChallanNo", "Party", "GRNO" }.Select(c => Assert.Single(det.Rows.Cast<DataRow>())[c].ToString())));
            f.Close();
        }

        /// <summary>
        /// A second broker's challan CH702, carrying a self-vehicle booking line, is added in June;
        /// filtering on TPT BROKER must leave only CH701 in the detail. All added rows are deleted
        /// in the finally, children before parents.
        /// </summary>
        [Fact]
        public void TransportReports_ChallansOfOneBrokerWithSelfVehicleChallansOn_PrintThatBrokersOnly()
        {
            Seed();
            GeneralClass.InsUpDeleCall("Insert into mLedger (CompID, LdgCode, Party, SttCode, TptType, BalanceType) values ('COID1001', 'LDG95010', 'OTHER BROKER', 'STT10001', 'Broker', 'Bill By Bill')");
            GeneralClass.InsUpDeleCall("Insert into tptVehBookingSelf (CompId, FnYrCode, VehBookingNo, VehBookingDdate, VehParty, VehFromStn, VehToStn, VehVehicleNo, VehFreight, VehGrNo) values ('COID1001', 'FNY10001', 'VB702', '2026-06-14', 'LDG95002', 'DST951', 'DST952', 'LDG95003', 3000, 'VG702')");
            GeneralClass.InsUpDeleCall("Insert into tptDocChallan (CompId, FnYrCode, tSchChallanNo, tSchChallanDate, tSchLdgCode, tSchGrandTotal, tSchBrokCode, tSchVehCode, tSchToStn, tSchFreightVeh) values ('COID1001', 'FNY10001', 'CH702', '2026-06-15', 'LDG95002', 3000, 'LDG95010', 'LDG95003', 'DST952', 3000)");
            GeneralClass.InsUpDeleCall("Insert into tptDocChallanDetails (CompId, FnYrCode, tSchChallanNo, tSchLrNo, tSchEntType) values ('COID1001', 'FNY10001', 'CH702', 'VG702', 'VehBookSelf')");
            GeneralClass.TptChallanForSelfVehicleBookingReqrd = true;
            var f = Open<frmTransportReports>();
            try
            {
                C<ComboBox>(f, "cbType").SelectedIndex = 2;   // Challan (Broker)
                var broker = C<ComboBox>(f, "cbParty");
                broker.SelectedIndex = broker.Items.IndexOf("TPT BROKER");
                June(f);
                Call(f, "dtpBillsTo_KeyPress", f, new KeyPressEventArgs('\r'));
                C<ComboBox>(f, "cbBills").SelectedIndex = 0;
                Call(f, "cbBills_KeyPress", f, new KeyPressEventArgs('\r'));
                var det = (DataTable)f.GetType().GetField("dtDet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                Assert.Equal("CH701|TPT BROKER", string.Join("|", new[] { "ChallanNo", "Party" }.Select(c => Assert.Single(det.Rows.Cast<DataRow>())[c].ToString())));
            }
            finally
            {
                foreach (string s in new[] { "Delete from tptDocChallanDetails Where tSchChallanNo='CH702'", "Delete from tptDocChallan Where tSchChallanNo='CH702'",
                    "Delete from tptVehBookingSelf Where VehBookingNo='VB702'", "Delete from mLedger Where LdgCode='LDG95010'" })
                    GeneralClass.InsUpDeleCall(s);
                f.Close();
            }
        }

        /// <summary>
        /// Index 6 gives received challans. The June receipt RC702 is listed by its challan number
        /// RCH702, and printing fills the report rows with station and unit names, while Consignee
        /// keeps the ledger code LDG95004.
        /// </summary>
        [Fact]
        public void TransportReports_ReceivedChallansOfJuneArePrintedFromTheReportTable()
        {
            Seed();
            GeneralClass.InsUpDeleCall("Insert into tptDocChallanReceive (CompId, FnYrCode, tSchrRecvNo, tSchrRecvDate, tSchrChallanNo, tSchrChallanDate, tSchrLdgCode, tSchrVehCode, tSchrGrandTotal) values ('COID1001', 'FNY10001', 'RC702', '2026-06-20', 'RCH702', '2026-06-19', 'LDG95002', 'LDG95003', 800)");
            GeneralClass.InsUpDeleCall("Insert into tptDocChallanReceiveDetails (CompId, FnYrCode, tSchrRecvNo, DorLrNo, DorLrDate, DorToStation, DorFreight, DorConsignee, DorBookingNo, DorUntCode) values ('COID1001', 'FNY10001', 'RC702', 'GR712', '2026-06-18', 'DST952', 800, 'LDG95004', 'BK712', 'UNT951')");
            var f = Open<frmTransportReports>();
            C<ComboBox>(f, "cbType").SelectedIndex = 6;   // Received Challan (Party)
            June(f);
            Call(f, "dtpBillsTo_KeyPress", f, new KeyPressEventArgs('\r'));
            C<ComboBox>(f, "cbBills").SelectedIndex = 0;
            Call(f, "cbBills_KeyPress", f, new KeyPressEventArgs('\r'));
            Assert.Equal("RCH702", ((DataTable)C<DataGridView>(f, "dgvList").DataSource).Rows[0][0].ToString());
            Answer(() => ((ICommon)f).PRINT());
            // Last() takes the most recently opened masters report form.
            var row = Assert.Single(ViewerRows(Application.OpenForms.OfType<RptMasters>().Last()));
            Assert.Equal("RCH702|TPT PARTY|GR712|NAGPUR|KG|LDG95004", string.Join("|", new[] { "ChallanNo", "Party", "GrNo", "ToStn", "Unit", "Consignee" }.Select(c => row[c].ToString())));
            f.Close();
        }

        /// <summary>Saves the booked list's columns and order through the booking report setting screen, then loads them as a login does.</summary>
        static void SaveBookingReportSetting(string orderBy, params string[] fields)
        {
            GeneralClass.InsUpDeleCall("Update mCtrlTrans Set BookingRegisterSql='BookingNo' Where CompId='COID1001'");   // the screen reads a saved list on opening
            var s = Open<frmTptBookingReportSetting>();
            var sel = C<ListBox>(s, "lstSelectedFields");
            // The list is cleared so only the given fields are saved, whatever the screen loaded
            // on opening.
            sel.Items.Clear();
            sel.Items.AddRange(fields);
            C<ComboBox>(s, "cbOrderBy").Text = orderBy;
            Answer(() => ((ICommon)s).SAVE());
            s.Close();
            // The booked list reads GeneralClass.BookingRegisterSql, so the settings are reloaded
            // before any list is shown.
            SettingClass.CtrlSetting();
        }

        /// <summary>
        /// Shows the booked list for the range by pressing Enter on the to-date; the form is left
        /// open, and callers close it through the grid's FindForm.
        /// </summary>
        static DataGridView ShowBookedList(DateTime from, DateTime to)
        {
            var f = Open<frmTptBookedList>();
            C<DateTimePicker>(f, "dtpBookingFrom").Value = from;
            C<DateTimePicker>(f, "dtpBookingTo").Value = to;
            Call(f, "dtpBookingTo_KeyPress", f, new KeyPressEventArgs('\r'));
            return C<DataGridView>(f, "dgvList");
        }

        /// <summary>
        /// September holds B901 and B902, and B903 in October is left out. Ordered by LR number,
        /// L901 (B902) comes before L902 (B901). The grid keeps the saved column order and adds an
        /// InvoiceNo column at the end.
        /// </summary>
        [Fact]
        public void BookedList_ShowsSeptemberBookingsInTheSavedColumnsAndOrder()
        {
            Seed();
            const string cols = "Insert into tptBookingRegister (BookingNo, BookingDate, LrNo, LrDate, Party, FromStation, ToStation, Freight, VehCode, VasuliVeh, ReceivingDate, CompId, FnYrCode) values ";
            GeneralClass.InsUpDeleCall(cols + "('B901', '2026-09-02', 'L902', '2026-09-02', 'LDG95002', 'DST951', 'DST952', 3000, 'LDG95003', 250, '1900-01-01', 'COID1001', 'FNY10001')");
            GeneralClass.InsUpDeleCall(cols + "('B902', '2026-09-03', 'L901', '2026-09-03', 'LDG95002', 'DST951', 'DST952', 2000, 'LDG95003', 0, '2026-09-05', 'COID1001', 'FNY10001')");
            GeneralClass.InsUpDeleCall(cols + "('B903', '2026-10-01', 'L903', '2026-10-01', 'LDG95002', 'DST951', 'DST952', 900, 'LDG95003', 0, '1900-01-01', 'COID1001', 'FNY10001')");
            SaveBookingReportSetting("LRNo", "BookingNo", "LrNo", "Party", "Vehicle", "Freight", "VasuliVeh");
            Assert.Equal("BookingNo, LrNo, Party, Vehicle, Freight, VasuliVeh", GeneralClass.BookingRegisterSql);

            var g = ShowBookedList(new DateTime(2026, 9, 1), new DateTime(2026, 9, 30));
            Assert.Equal(new[] { "BookingNo", "LrNo", "Party", "Vehicle", "Freight", "VasuliVeh", "InvoiceNo" }, g.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray());
            Assert.Equal(new[] { "B902", "L901", "TPT PARTY", "MH12 AB 1234", "2000.00", "0.00", "" }, Row(g, 0));
            Assert.Equal(new[] { "B901", "L902", "TPT PARTY", "MH12 AB 1234", "3000.00", "250.00", "" }, Row(g, 1));
            Assert.Equal(2, g.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            g.FindForm().Close();
        }

        /// <summary>
        /// B952 is the same party under company COID1002, and must not appear in this company's
        /// list.
        /// </summary>
        [Fact]
        public void BookedList_ShownForAParty_ListsThisCompanysBookingsOnly()
        {
            Seed();
            const string cols = "Insert into tptBookingRegister (BookingNo, BookingDate, LrNo, LrDate, Party, FromStation, ToStation, Freight, VehCode, ReceivingDate, CompId, FnYrCode) values ";
            GeneralClass.InsUpDeleCall(cols + "('B951', '2026-11-02', 'L951', '2026-11-02', 'LDG95002', 'DST951', 'DST952', 1000, 'LDG95003', '1900-01-01', 'COID1001', 'FNY10001')");
            GeneralClass.InsUpDeleCall(cols + "('B952', '2026-11-03', 'L952', '2026-11-03', 'LDG95002', 'DST951', 'DST952', 1200, 'LDG95003', '1900-01-01', 'COID1002', 'FNY10001')");
            SaveBookingReportSetting("BookingNo", "BookingNo", "LrNo", "Party");
            var f = Open<frmTptBookedList>();
            C<ComboBox>(f, "cbParty").Text = "TPT PARTY";
            Answer(() => ((ICommon)f).SHOW());
            var g = C<DataGridView>(f, "dgvList");
            var shown = g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["BookingNo"].Value.ToString()).ToList();
            Assert.Contains("B951", shown);
            Assert.DoesNotContain("B952", shown);
            f.Close();
        }

        /// <summary>
        /// Under Logistics the list reads dockets: BK701 is on no challan, so its vehicle is empty,
        /// and BK702 shows CH701's vehicle. The third row totals 1500 + 2500 = 4000, and BK703 is
        /// outside June.
        /// </summary>
        [Fact]
        public void LogisticsBookedList_ShowsJuneDocketsWithTheirChallanAndTotals()
        {
            GeneralClass.CompSubType = "Logistics";
            try
            {
                Seed();
                SaveBookingReportSetting("BookingNo", "BookingNo", "LrNo", "Party", "Vehicle", "GrandTotal");
                var g = ShowBookedList(new DateTime(2026, 6, 1), new DateTime(2026, 6, 30));
                var rows = ((DataTable)g.DataSource).Rows;
                Assert.Equal("BK701|GR701|TPT PARTY||1500.00", string.Join("|", rows[0].ItemArray));
                Assert.Equal("BK702|GR702|TPT PARTY|MH12 AB 1234|2500.00", string.Join("|", rows[1].ItemArray));
                Assert.Equal("4000", Convert.ToDecimal(rows[2]["DocGrandTotal"]).ToString("0"));
                Assert.Equal(3, rows.Count);
                g.FindForm().Close();
            }
            finally { GeneralClass.CompSubType = ""; }
        }

        [Fact]
        public void LogisticsBookedList_ShowsEveryFieldTheSettingsCopyAllPicks()
        {
            // This setting is not restored by Dispose, so its value is kept here and put back in
            // the finally.
            bool brokers = GeneralClass.TptPurchaseBillsFromBrokersReqrd;
            GeneralClass.CompSubType = "Logistics"; GeneralClass.TptPurchaseBillsFromBrokersReqrd = true;   // the purchase bill fields offered too
            try
            {
                Seed();
                GeneralClass.InsUpDeleCall("Update mCtrlTrans Set BookingRegisterSql='BookingNo' Where CompId='COID1001'");
                var s = Open<frmTptBookingReportSetting>();
                // Copy All moves every offered field into the selected list, and with broker
                // purchase bills on that includes the purchase bill fields; the list then has 56
                // columns.
                Call(s, "btnCopyAll_Click", s, EventArgs.Empty);
                Answer(() => ((ICommon)s).SAVE());
                s.Close();
                SettingClass.CtrlSetting();
                var g = ShowBookedList(new DateTime(2026, 6, 1), new DateTime(2026, 6, 30));
                var dt = (DataTable)g.DataSource;
                Assert.Equal(56, dt.Columns.Count);
                Assert.Equal("BK702|MH12 AB 1234|TPT BROKER|0|", string.Join("|", new[] { "DocBookingNo", "SpVehFldsVehicle", "SpVehFldsBroker", "SpVehFldsVehicleDriverMobile", "PurInvoiceNo" }.Select(c => dt.Rows[1][c].ToString())));
                g.FindForm().Close();
            }
            finally { GeneralClass.CompSubType = ""; GeneralClass.TptPurchaseBillsFromBrokersReqrd = brokers; }
        }

        /// <summary>
        /// The delivery date of 20 October cannot be read as a month, so under en-US it is shown
        /// only if the date is handled day first. The row's last two columns show who delivered and
        /// 20/10/2026, and the YellowGreen back colour marks it delivered.
        /// </summary>
        [Fact]
        public void BookedListDelivery_WithMonthFirstDates_ShowsAGrDeliveredAfterThe12th()
        {
            Seed();
            GeneralClass.InsUpDeleCall("Insert into tptDocChallanReceiveDetails (CompId, FnYrCode, tSchrRecvNo, DorLrNo, DorLrDate, DorFromStn, DorToStation, DorConsignor, DorConsignee, DorUntCode, DorPayMode, DorFreight, DorTotalAmount, DorGrandTotal, DorBookingNo, DorDeleveryDoneBy, DorDeleveryDate) values " +
                "('COID1001', 'FNY10001', 'RC903', 'GR903', '2026-10-05', 'DST951', 'DST952', 'CON951', 'LDG95004', 'UNT951', 'Paid', 500, 500, 500, 'BK903', 'SHYAM', '2026-10-20')");
            GeneralClass.InsUpDeleCall("Insert into tptDocChallanReceive (CompId, FnYrCode, tSchrRecvNo, tSchrRecvDate, tSchrLdgCode) values ('COID1001', 'FNY10001', 'RC903', '2026-10-06', 'LDG95002')");
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                var f = Open<frmTptBookedListDelivery>();
                C<DateTimePicker>(f, "dtpBookingFrom").Value = new DateTime(2026, 10, 1);
                C<DateTimePicker>(f, "dtpBookingTo").Value = new DateTime(2026, 10, 31);
                Call(f, "dtpBookingTo_KeyPress", f, new KeyPressEventArgs('\r'));
                var g = C<DataGridView>(f, "dgvList");
                Assert.Equal(new[] { "SHYAM", "20/10/2026" }, Row(g, 0).Skip(23).ToArray());
                Assert.Equal(System.Drawing.Color.YellowGreen, g.Rows[0].DefaultCellStyle.BackColor);
                f.Close();
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        /// <summary>
        /// Enter on a row opens the docket screen for that row's booking; the number is handed over
        /// through BillChhNoForOpen, and the docket forms it opened are closed.
        /// </summary>
        [Fact]
        public void BookedListDelivery_EnterOnARow_OpensItsBooking()
        {
            Seed();
            GeneralClass.InsUpDeleCall("Insert into tptDocChallanReceiveDetails (CompId, FnYrCode, tSchrRecvNo, DorLrNo, DorLrDate, DorFromStn, DorToStation, DorConsignor, DorConsignee, DorUntCode, DorPayMode, DorFreight, DorTotalAmount, DorGrandTotal, DorBookingNo, DorDeleveryDoneBy, DorDeleveryDate) values " +
                "('COID1001', 'FNY10001', 'RC904', 'GR904', '2026-11-05', 'DST951', 'DST952', 'CON951', 'LDG95004', 'UNT951', 'Paid', 1500, 1500, 1500, 'BK904', ' ', '1900-01-01')");
            GeneralClass.InsUpDeleCall("Insert into tptDocChallanReceive (CompId, FnYrCode, tSchrRecvNo, tSchrRecvDate, tSchrLdgCode) values ('COID1001', 'FNY10001', 'RC904', '2026-11-06', 'LDG95002')");
            GeneralClass.CompSubType = "Logistics";
            try
            {
                var f = Open<frmTptBookedListDelivery>();
                C<DateTimePicker>(f, "dtpBookingFrom").Value = new DateTime(2026, 11, 1);
                C<DateTimePicker>(f, "dtpBookingTo").Value = new DateTime(2026, 11, 30);
                Call(f, "dtpBookingTo_KeyPress", f, new KeyPressEventArgs('\r'));
                var g = C<DataGridView>(f, "dgvList");
                g.CurrentCell = g.Rows[0].Cells[2];
                Call(f, "dgvList_KeyDown", g, new KeyEventArgs(Keys.Enter));
                // the docket screen loads the booking number the list hands it
                Assert.Equal("BK904", GeneralClass.BillChhNoForOpen);
                foreach (var docket in Application.OpenForms.OfType<frmTptBookingDocket>().ToList()) docket.Close();
                f.Close();
            }
            finally { GeneralClass.CompSubType = ""; }
        }

        /// <summary>
        /// Two September G.R.s on one receipt: GR901, not yet delivered, shows 01/01/1900 in column
        /// 24 and is coloured Orange; GR902, delivered, shows its deliverer and 08/09/2026 and is
        /// coloured YellowGreen.
        /// </summary>
        [Fact]
        public void BookedListDelivery_ShowsSeptemberReceivedGrsPendingAndDelivered()
        {
            Seed();
            const string cols = "Insert into tptDocChallanReceiveDetails (CompId, FnYrCode, tSchrRecvNo, DorLrNo, DorLrDate, DorFromStn, DorToStation, DorConsignor, DorConsignee, DorUntCode, DorPayMode, DorFreight, DorTotalAmount, DorGrandTotal, DorBookingNo, DorDeleveryDoneBy, DorDeleveryDate) values ";
            GeneralClass.InsUpDeleCall(cols + "('COID1001', 'FNY10001', 'RC901', 'GR901', '2026-09-04', 'DST951', 'DST952', 'CON951', 'LDG95004', 'UNT951', 'To Pay', 800, 800, 800, 'BK901', ' ', '1900-01-01')");
            GeneralClass.InsUpDeleCall(cols + "('COID1001', 'FNY10001', 'RC901', 'GR902', '2026-09-05', 'DST951', 'DST952', 'CON951', 'LDG95004', 'UNT951', 'Paid', 600, 600, 600, 'BK902', 'RAMU', '2026-09-08')");
            GeneralClass.InsUpDeleCall("Insert into tptDocChallanReceive (CompId, FnYrCode, tSchrRecvNo, tSchrRecvDate, tSchrLdgCode) values ('COID1001', 'FNY10001', 'RC901', '2026-09-06', 'LDG95002')");
            var f = Open<frmTptBookedListDelivery>();
            C<DateTimePicker>(f, "dtpBookingFrom").Value = new DateTime(2026, 9, 1);
            C<DateTimePicker>(f, "dtpBookingTo").Value = new DateTime(2026, 9, 30);
            Call(f, "dtpBookingTo_KeyPress", f, new KeyPressEventArgs('\r'));
            var g = C<DataGridView>(f, "dgvList");
            Assert.Equal(2, g.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            var r0 = Row(g, 0);
            // The first columns are serial, booking, G.R., G.R. date, a blank column and the two
            // stations.
            Assert.Equal(new[] { "1", "BK901", "GR901", "04/09/2026", "", "PUNE", "NAGPUR" }, r0.Take(7).ToArray());
            Assert.Equal(new[] { "TPT PARTY", "SENDER CO", "RECEIVER CO", "To Pay" }, r0.Skip(7).Take(4).ToArray());
            Assert.Equal(new[] { "KG", "800.00" }, r0.Skip(13).Take(2).ToArray());
            Assert.Equal("01/01/1900", r0[24]);
            Assert.Equal(System.Drawing.Color.Orange, g.Rows[0].DefaultCellStyle.BackColor);
            Assert.Equal(new[] { "RAMU", "08/09/2026" }, Row(g, 1).Skip(23).ToArray());
            Assert.Equal(System.Drawing.Color.YellowGreen, g.Rows[1].DefaultCellStyle.BackColor);
            f.Close();
        }
    }
}
