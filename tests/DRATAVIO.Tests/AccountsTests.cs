/*
 * Drives the accounts screens end to end. Each test opens a form through Open, fills its controls
 * by name with Set and runs the form's own handlers or private methods by reflection with Call. It
 * then checks the messages the form raised, through Dialogs.Shown, and the rows it wrote, read
 * back with One. Data and Books seed shared ledgers, bills and vouchers once per value of
 * Database.Made, so tests in the same database build on the same rows. Tests that add rows of
 * their own delete them in finally blocks, and tests that change a GeneralClass setting put it
 * back, so other tests' counts and totals hold.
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
    /// Accounts screens, each driven through its own code under Xvfb against the scratch database.
    /// </summary>
    public class AccountsTests
    {
        /// <summary>
        /// Sets the company, year and user globals on every call, before the form is constructed. A
        /// form whose constructor or Load reads them therefore gets the first company's values even
        /// after an earlier test switched to another company. The year bounds are the financial
        /// year the seeded rows fall in. Show runs inside Dialogs.Answer so any message raised
        /// while loading goes through Dialogs. DoEvents pumps the pending window messages so Load
        /// has run before the form is returned.
        /// </summary>
        internal static T Open<T>() where T : Form, new()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            var f = new T();
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>
        /// Searches the whole control tree, nested containers included. Single throws when the name
        /// matches no control or more than one, so a renamed or duplicated control fails the test
        /// at once instead of filling the wrong box.
        /// </summary>
        internal static Control C(Form f, string name) => f.Controls.Find(name, true).Single();

        /// <summary>
        /// Picks the property by control type, in this order. A DateTimePicker takes Value and a
        /// CheckBox takes Checked, each needing a value of that exact type or the cast throws. A
        /// ComboBox takes SelectedIndex only when given an int; a string sets its Text instead,
        /// which is how most tests pick a ledger or group by name. Any other control gets
        /// value.ToString(), so a null value throws.
        /// </summary>
        internal static void Set(Form f, string name, object value)
        {
            var c = C(f, name);
            if (c is DateTimePicker d) d.Value = (DateTime)value;
            else if (c is CheckBox b) b.Checked = (bool)value;
            else if (c is ComboBox cb && value is int i) cb.SelectedIndex = i;
            else c.Text = value.ToString();
        }

        /// <summary>Runs one of the form's own methods or handlers (private ones too).</summary>
        internal static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        /// <summary>
        /// Returns the first column of the first row as a string, or null when the query gives no
        /// rows. Decimal columns come back with their stored scale, which is why expected amounts
        /// are written as 2500.00 and not 2500.
        /// </summary>
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        /// <summary>
        /// The HSN master is saved with SGST and CGST of 9 each and IGST of 18. The stored IGST
        /// rate is read back cast to signed so the comparison sees 18 with no decimal places.
        /// </summary>
        [Fact]
        public void HsnCodeIsAdded()
        {
            var f = Open<frmHsnMaster>();
            Set(f, "txtHsnName", "8471"); Set(f, "txtCommodity", "COMPUTERS");
            Set(f, "txtSGSTper", "9"); Set(f, "txtCGSTper", "9"); Set(f, "txtIGSTper", "18");
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to Save ?", "Saved" }, Dialogs.Shown);
            Assert.Equal("18", One("Select cast(HsnIGSTper as signed) from mHsn Where HsnName='8471'"));
            f.Close();
        }
        [Fact]
        public void DivisionIsAdded()
        {
            var f = Open<frmDivisionCompany>();
            Set(f, "txtDivision", "NORTH");
            Call(f, "SAVE");
            // Only the first two messages are compared, so a further message after the result does
            // not fail the test; the texts are matched exactly as the form words them.
            Assert.Equal(new[] { "Are you sure you want to Save DIVISION?", "Divion Saved" }, Dialogs.Shown.Take(2));
            Assert.Equal("1", One("Select count(*) from mDivision Where Division='NORTH'"));
            f.Close();
        }

        /// <summary>
        /// Holds the Database.Made value for which Data last seeded; while it matches, Data returns
        /// without inserting again.
        /// </summary>
        static int dataMade;

        /// <summary>
        /// Ledgers under their groups, a debtor with a sale bill of 10000 (due 30 days ago) and a
        /// receipt of 4000 against it in the party and bill-by-bill ledgers, a purchase and a
        /// payment, the journal series and the interest account.
        /// </summary>
        static void Data()
        {
            // Ready runs before the check, so the comparison uses the Made value the database has
            // after that call.
            Database.Ready();
            if (dataMade == Database.Made) return;
            dataMade = Database.Made;
            // Adds an income group for the interest ledger; the other group codes used below
            // already exist in the database's seed.
            Sql("Insert into mAcGroup (CompId, AcgCode, GroupName, UnderGroup) values ('COID1001', 'AG104', 'INDIRECT INCOMES', '')");
            // Each entry is code, name, group and balance type, split on the bar. Every ledger
            // gets an 18 percent interest rate and zero credit days. The first debtor is kept bill
            // by bill, which the opening and against-bills tests depend on; the last is the
            // on-account supplier.
            foreach (var l in new[] { "LDG10101|RAM STORES|ACG10001|Bill By Bill", "LDG10102|SGST OUTPUT|ACG10014|On Account", "LDG10103|CGST OUTPUT|ACG10014|On Account", "LDG10104|IGST OUTPUT|ACG10014|On Account", "LDG10105|SALES GST|ACG10019|On Account", "LDG10106|INTREST A/C|AG104|On Account", "LDG10107|GOPAL AGENCIES|ACG10001|On Account" })
            {
                var p = l.Split('|');
                Sql("Insert into mLedger (CompID, LdgCode, Party, AcgCode, BalanceType, InterestPer, CrDaysForInt) values ('COID1001', '" + p[0] + "', '" + p[1] + "', '" + p[2] + "', '" + p[3] + "', 18, '0')");
            }
            // The sale's due date is thirty days before the run date, so the against-bills tests
            // find the bill thirty days overdue on whatever day they run.
            string due = DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd");
            Sql("Insert into tSale (CompId, SalInvoiceNo, SalInvoiceDate, SalDueDate, SalLdgCode, SalGrandTotal) values ('COID1001', 'INV-1', '2026-05-10', '" + due + "', 'LDG10101', 10000)");
            Sql("Insert into tPurchase (CompId, PurInwardNo, PurInwardDate, PurLdgCode, PurGrandTotal) values ('COID1001', 'PI-1', '2026-05-10', 'LDG10107', 3000)");
            // The receipt of 4000 and the payment of 1500, together with the sale of 10000 and the
            // purchase of 3000 above, are the four amounts the summary test totals.
            Sql("Insert into vReceipt (CompId, RecNo, RecDate, RecLdgCode, RecAmount) values ('COID1001', 'RC-1', '2026-05-12', 'LDG10101', 4000)");
            Sql("Insert into vPayment (CompId, PayNo, PayDate, PayLdgCode, PayAmount, PayChNo) values ('COID1001', 'PY-1', '2026-05-12', 'LDG10107', 1500, '000123')");
            // The party ledger gets the debtor's sale of 10000 and a receipt of 4000. The interest
            // calculation works on these rows: the balance is 10000 until the receipt and 6000
            // after it.
            Sql("Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit) values ('COID1001', 'Sale', 'LDG10101', 'INV-1', 'INV-1', '2026-04-01', 0, 10000, 0, 0)");
            Sql("Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit) values ('COID1001', 'Receipt', 'LDG10101', '', 'RC-1', '2026-05-01', 0, 0, 4000, 0)");
            // The bill-by-bill table gets the same sale as a 10000 debit and the receipt as a 4000
            // credit against the same invoice, leaving 6000 open on it.
            Sql("Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, PlaInvoiceDate) values ('COID1001', 'Sale', 'LDG10101', 'INV-1', 'INV-1', '2026-05-10', 0, 10000, '2026-05-10')");
            Sql("Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, PlaInvoiceDate) values ('COID1001', 'Receipt', 'LDG10101', 'INV-1', 'RC-1', '2026-05-12', 4000, 0, '2026-05-10')");
            // The journal series counts from 1 with four digits after its prefix, so the first
            // posted journal is numbered JV-0001, as the interest posting test expects.
            Sql("Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'JV', 'Journal', 'JV-', '', 4, 1, 'JV-0001', 'FNY10001')");
        }

        /// <summary>
        /// A short name for GeneralClass.InsUpDeleCall, used for the seeding and clean-up
        /// statements.
        /// </summary>
        static void Sql(string sql) => GeneralClass.InsUpDeleCall(sql);

        /// <summary>
        /// Convert.ToString turns a null cell value into an empty string, so an empty cell compares
        /// as "" and does not throw.
        /// </summary>
        static string Cell(Form f, string grid, int row, int col) => Convert.ToString(((DataGridView)C(f, grid)).Rows[row].Cells[col].Value);

        [Fact]
        public void TaxIsAdded()
        {
            Data();
            // The tax pattern is switched to GST for this test and put back at the end, so other
            // tests see the value it had.
            string was = GeneralClass.TaxPattern;
            GeneralClass.TaxPattern = "GST";
            var f = Open<frmTaxMaster>();
            // Index 1 of the tax type list is what the saved row reads back as Sales.
            Set(f, "cbTaxType", 1);
            Set(f, "txtTaxName", "GST 18%"); Set(f, "txtTaxPer", "18");
            Set(f, "txtSGSTper", "9"); Set(f, "txtCGSTper", "9"); Set(f, "txtIGSTper", "18");
            // Each account box is picked by ledger name. The saved row holds those ledgers' codes
            // (the sales account and the three output tax ledgers) in the order the concat_ws
            // query reads them.
            Set(f, "cbAmount", "SALES GST"); Set(f, "cbTax", "SGST OUTPUT");
            Set(f, "cbCgstAmount", "SALES GST"); Set(f, "cbCgstTax", "CGST OUTPUT");
            Set(f, "cbIgstAmount", "SALES GST"); Set(f, "cbIgstTax", "IGST OUTPUT");
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to Save Tax Master ?", "Tax Master Saved" }, Dialogs.Shown);
            Assert.Equal("Sales|LDG10105|LDG10102|LDG10103|LDG10104|18.00", One("Select concat_ws('|', TaxType, Amount, Tax, CgstTaxCode, IgstTaxCode, TaxPerIgst) from mTax Where TaxName='GST 18%'"));
            f.Close();
            GeneralClass.TaxPattern = was;
        }

        [Fact]
        public void DoubleClickingTheTaxListsHeaderLeavesTheEntryAsItWas()
        {
            Data();
            var f = Open<frmTaxMaster>();
            string code = C(f, "txtCode").Text;
            // A row index of -1 is the column header. Double-clicking it must load nothing, so the
            // code box keeps its value and the type box stays enabled as for a new entry.
            Call(f, "dataGridView1_CellDoubleClick", null, new DataGridViewCellEventArgs(1, -1));
            Assert.Equal(code, C(f, "txtCode").Text);
            Assert.True(C(f, "cbTaxType").Enabled);
            f.Close();
        }

        [Fact]
        public void OpeningBalanceIsEntered()
        {
            Data();
            var f = Open<frmOpeningLedger>();
            // Picking the ledger runs inside Dialogs.Answer because the selection goes through the
            // form's own handlers. For an on-account ledger no message is expected.
            Dialogs.Answer(() => Set(f, "cbLedger", "GOPAL AGENCIES"));
            Assert.Empty(Dialogs.Shown);
            Set(f, "txtOpenAmt", "2500"); Set(f, "cbBalType", "Cr");
            // The code is read before saving, because the saved opening is then looked up by it in
            // both the opening table and the party ledger.
            string code = C(f, "txtCode").Text;
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to Save OPENING LEDGER ?", "Opening Saved" }, Dialogs.Shown);
            Assert.Equal("LDG10107|2500.00|Cr", One("Select concat_ws('|', LdgCode, Opening, BalType) from mOpLedger Where OplCode='" + code + "'"));
            // A Cr opening of 2500 lands in the party ledger's credit column, as a row of type
            // Opening under the opening's own code.
            Assert.Equal("2500.00", One("Select PLCredit from tPartyLedger Where PLTranNo='" + code + "' and PLTranType='Opening'"));
            // Column 2 of the list holds the ledger name. The list is searched and not indexed,
            // because other openings may already be in it.
            Assert.Contains("GOPAL AGENCIES", Enumerable.Range(0, ((DataGridView)C(f, "dataGridView1")).RowCount).Select(r => Cell(f, "dataGridView1", r, 2)));
            f.Close();
        }

        [Fact]
        public void BillByBillOpeningMustMatchItsBills()
        {
            Data();
            var f = Open<frmOpeningLedger>();
            Dialogs.Answer(() => Set(f, "cbLedger", "RAM STORES"));
            Set(f, "txtOpenAmt", "1000"); Set(f, "cbBalType", "Dr");
            Call(f, "SAVE");
            // The debtor is kept bill by bill and no opening bills of 1000 are entered for it.
            // After the confirmation the save is refused with the mismatch message, and no opening
            // row is written.
            Assert.Equal(new[] { "Are you sure to Save OPENING LEDGER ?", "Opening Amount && Bills Amount Not Matched !!" }, Dialogs.Shown);
            Assert.Equal("0", One("Select count(*) from mOpLedger Where LdgCode='LDG10101'"));
            f.Close();
        }

        [Fact]
        public void OpeningOnAnAddedCompanyIsGivenToTheJointLedgersUnderItsOwnYear()
        {
            Data();
            // A second company is created through the company master. Its code is read from the
            // box before saving, so the test can switch the company global to it afterwards.
            var co = Open<frmMainCompany>();
            string comp = C(co, "txtCode").Text;
            Set(co, "txtName", "Second"); Set(co, "txtShortName", "SECOND"); Set(co, "cbState", ((ComboBox)C(co, "cbState")).Items.IndexOf("Maharashtra"));
            Set(co, "dtpYearFrom", new DateTime(2026, 4, 1)); Set(co, "dtpYearTo", new DateTime(2027, 3, 31));
            Call(co, "SAVE");
            co.Close();
            // Joint masters are turned off for the rest of the test and restored after the modify.
            string joint = GeneralClass.JointMastersReqrd;
            GeneralClass.JointMastersReqrd = "False";
            var f = Open<frmOpeningLedger>();
            // The globals are switched to the new company and its year only after Open, because
            // Open sets them back to the first company. RefreshForm then reloads the form's lists
            // under the new values.
            GeneralClass.CompID = comp; GeneralClass.FnYrCode = One("Select FinCode from mFinYear Where CompID='" + comp + "'");
            Call(f, "RefreshForm");
            // The first company's on-account supplier still appears in the new company's ledger
            // list.
            Assert.Contains("GOPAL AGENCIES", ((ComboBox)C(f, "cbLedger")).Items.Cast<string>());
            Dialogs.Answer(() => Set(f, "cbLedger", "Cash"));
            Set(f, "txtOpenAmt", "500"); Set(f, "cbBalType", "Dr");
            // The seed's Cash ledger is saved with MODIFY. The stored opening must carry the new
            // company's year code, read back from mFinYear, and not the first company's.
            Call(f, "MODIFY");
            GeneralClass.JointMastersReqrd = joint;
            Assert.Equal(new[] { "Are you sure to MODIFY OPENING LEDGER ?", "Opening Modified" }, Dialogs.Shown);
            Assert.Equal("500.00|Dr|" + GeneralClass.FnYrCode, One("Select concat_ws('|', Opening, BalType, FnYrCode) from mOpLedger Where LdgCode='LDG10001' and CompID='" + comp + "'"));
            f.Close();
        }

        [Fact]
        public void OpeningIsOpenedFromTheListModifiedAndDeleted()
        {
            Data();
            // A 700 Cr opening for the interest account, inserted directly so the form meets it
            // only through its list.
            Sql("Insert into mOpLedger (CompID, OplCode, LdgCode, Opening, BalType, OpenDate, FnYrCode) values ('COID1001', 'OPL19001', 'LDG10106', 700, 'Cr', '2026-04-01', 'FNY10001')");
            var f = Open<frmOpeningLedger>();
            var grid = (DataGridView)C(f, "dataGridView1");
            // The row is found by its code in column 1 and double-clicked in column 2; Single
            // fails if the code is listed twice or not at all.
            Action open = () => Call(f, "dataGridView1_CellDoubleClick", grid, new DataGridViewCellEventArgs(2, Enumerable.Range(0, grid.RowCount).Single(r => Cell(f, "dataGridView1", r, 1) == "OPL19001")));
            // under the regional setting the program runs in, which reads the list's dates day first
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            try
            {
                open();
                Assert.Empty(Dialogs.Shown);
                // The loaded entry must match the inserted row, date included, so the day-first
                // reading of the list's date gives back the year's first day.
                Assert.Equal("INTREST A/C|700.00|Cr|2026-04-01", string.Join("|", C(f, "cbLedger").Text, C(f, "txtOpenAmt").Text, C(f, "cbBalType").Text, ((DateTimePicker)C(f, "dtpOpenDate")).Value.ToString("yyyy-MM-dd")));
                Set(f, "txtOpenAmt", "900");
                Call(f, "MODIFY");
                // Only the amount changes: 700 becomes 900, and the balance type and date are
                // kept.
                Assert.Equal("900.00|Cr|2026-04-01", One("Select concat_ws('|', Opening, BalType, date(OpenDate)) from mOpLedger Where OplCode='OPL19001'"));
                // The entry is opened again after the modify, so DELETE acts on the freshly loaded
                // row.
                open();
                Call(f, "DELETE");
                Assert.Equal("Ledger Opening Deleted", Dialogs.Shown.Last());
                Assert.Equal("0", One("Select count(*) from mOpLedger Where OplCode='OPL19001'"));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            f.Close();
        }

        [Fact]
        public void InterestIsCalculatedForAPartyAndPosted()
        {
            Data();
            var f = Open<frmIntrestCalc>();
            Set(f, "cbParty", "RAM STORES");
            Set(f, "dtpBillsFrom", new DateTime(2026, 4, 1)); Set(f, "dtpBillsTo", new DateTime(2026, 5, 31));
            // '\r' is the Enter key's character, and the end-date picker's key handler runs the
            // calculation on it.
            Call(f, "dtpBillsTo_KeyPress", f, new KeyPressEventArgs('\r'));
            // 10000 for 30 days and 6000 for 30 days at 24% over 365 days: 197.26 + 118.36
            Assert.Equal("197.26", Cell(f, "dgvDetail", 0, 7));
            // The payable total is the sum of the detail rows' interest.
            Assert.Equal("315.62", C(f, "txtPayable").Text);
            // a post whose journal lines can't be written is rolled back and says so
            Sql("Create Trigger vJorDetailHeld Before Insert On vJorDetail For Each Row Signal SQLSTATE '45000' Set MESSAGE_TEXT = 'Lines held'");
            // The trigger is dropped in finally, so the second post below and any later test can
            // write journal lines.
            try { Call(f, "btnSaveInAc_Click", f, EventArgs.Empty); }
            finally { Sql("Drop Trigger vJorDetailHeld"); }
            Assert.Equal(new[] { "Are You Sure to Post Interest in Account Ledger ?", "Lines held" }, Dialogs.Shown);
            // No journal header survives the failed post, so the header and its lines are written
            // or rolled back together.
            Assert.Equal("0", One("Select count(*) from vJournal"));
            // The same calculation is posted again with the trigger gone, now expecting success.
            Call(f, "btnSaveInAc_Click", f, EventArgs.Empty);
            Assert.Equal(new[] { "Are You Sure to Post Interest in Account Ledger ?", "Intrest Successfully Posted" }, Dialogs.Shown);
            // The journal takes the series' first number and the party's ledger code, for the
            // whole 315.62.
            Assert.Equal("JV-0001|LDG10101|315.62|Journal", One("Select concat_ws('|', JorNo, JorLdgCode, JorAmount, JournalType) from vJournal"));
            // The interest account's party ledger row carries the same 315.62 as a debit under the
            // journal number.
            Assert.Equal("315.62", One("Select PLDebit from tPartyLedger Where PLTranNo='JV-0001' and PLLdgCode='LDG10106'"));
            // Two detail lines are written under the journal number.
            Assert.Equal("2", One("Select count(*) from vJorDetail Where JorNo='JV-0001'"));
            f.Close();
        }

        [Fact]
        public void InterestOfEachRowIsWorkedOnItsOwnDays()
        {
            Data();
            // A separate on-account debtor, so its rows do not mix with the first debtor's seeded
            // bills.
            Sql("Insert into mLedger (CompID, LdgCode, Party, AcgCode, BalanceType) values ('COID1001', 'LDG10108', 'RAMA TRADERS', 'ACG10001', 'On Account')");
            // Each entry is type, number, date, sale amount and credit amount. After each row the
            // balance falls from 10000 to 7000, 5000 and 4000, and each balance is charged from
            // its own date to the next row's date, or to the end date for the last.
            foreach (var v in new[] { "Sale|RS-1|2026-04-01|10000|0", "Receipt|RR-1|2026-04-11|0|3000", "Receipt|RR-2|2026-04-21|0|2000", "Credit Note|CN-1|2026-04-26|0|1000" })
            {
                var p = v.Split('|');
                Sql("Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit) values ('COID1001', '" + p[0] + "', 'LDG10108', '', '" + p[1] + "', '" + p[2] + "', 0, " + p[3] + ", " + p[4] + ", 0)");
            }
            var f = Open<frmIntrestCalc>();
            Set(f, "cbParty", "RAMA TRADERS");
            Set(f, "dtpBillsFrom", new DateTime(2026, 4, 1)); Set(f, "dtpBillsTo", new DateTime(2026, 5, 26));
            // under the regional setting the program runs in, which reads back the grid's dd/MM/yyyy dates
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            try { Call(f, "dtpBillsTo_KeyPress", f, new KeyPressEventArgs('\r')); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            // 10000, 7000, 5000 and 4000 at 24% over 365 days for 10, 10, 5 and 30 days
            Assert.Equal(new[] { "65.75", "46.03", "16.44", "78.9" }, Enumerable.Range(0, 4).Select(r => Cell(f, "dgvDetail", r, 7)));
            // 65.75 + 46.03 + 16.44 + 78.90 = 207.12.
            Assert.Equal("207.12", C(f, "txtPayable").Text);
            f.Close();
        }

        /// <summary>A party's rows dated past the 12th are worked under a month-first regional setting too.</summary>
        [Fact]
        public void InterestOfEachRowIsWorkedUnderAMonthFirstSetting()
        {
            Data();
            Sql("Insert into mLedger (CompID, LdgCode, Party, AcgCode, BalanceType) values ('COID1001', 'LDG10112', 'UMA TRADERS', 'ACG10001', 'On Account')");
            // Both dates have a day above 12, so a date string read the wrong way round cannot
            // become a valid date.
            foreach (var v in new[] { "Sale|US-1|2026-04-13|10000|0", "Receipt|UR-1|2026-04-23|0|4000" })
            {
                var p = v.Split('|');
                Sql("Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit) values ('COID1001', '" + p[0] + "', 'LDG10112', '', '" + p[1] + "', '" + p[2] + "', 0, " + p[3] + ", " + p[4] + ", 0)");
            }
            var f = Open<frmIntrestCalc>();
            Set(f, "cbParty", "UMA TRADERS");
            Set(f, "dtpBillsFrom", new DateTime(2026, 4, 1)); Set(f, "dtpBillsTo", new DateTime(2026, 5, 23));
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // en-US reads dates month first, the opposite of the grid's dd/MM/yyyy.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try { Call(f, "dtpBillsTo_KeyPress", f, new KeyPressEventArgs('\r')); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            // 10000 for 10 days and 6000 for 30 days at 24% over 365 days: 65.75 + 118.36
            Assert.Empty(Dialogs.Shown);
            Assert.Equal("184.11", C(f, "txtPayable").Text);
            f.Close();
        }

        [Fact]
        public void InterestIsCalculatedAgainstOpenBills()
        {
            Data();
            var f = Open<frmInterestCalcAgainstBills>();
            Set(f, "cbParty", "RAM STORES");
            // Leaving the party box lists that party's open bills.
            Call(f, "cbParty_Leave", f, EventArgs.Empty);
            // the open 6000 of INV-1, due 30 days ago, at the party's 18%
            Assert.Equal(new[] { "INV-1", "10000.00", "6000.00", "30", "88.77" }, new[] { 0, 3, 4, 5, 6 }.Select(i => Cell(f, "dgvDetail", 0, i)));
            // textBox1 holds the total interest of the listed bills, here the single bill's 88.77.
            Assert.Equal("88.77", C(f, "textBox1").Text);
            f.Close();
        }

        [Fact]
        public void InterestAgainstBillsTakesAnOpeningBillsOwnDates()
        {
            Data();
            // Forty days before the run date, so the opening bill's day count is fixed at 40
            // whenever the test runs.
            string day = DateTime.Today.AddDays(-40).ToString("yyyy-MM-dd");
            // an opening bill of RAM STORES as the opening ledger's bill-by-bill panel posts it
            Sql("Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaInwardNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, PlaNarration, PlaRefType, PlaInvoiceDate, FnYrCode, PlaBillAmt, PlaDueDate) values ('COID1001', 'Opening', 'LDG10101', 'OB-1', 'OPL10001', 'OPL10001', '" + day + "', 0, 2000, 'OB-1', ' ', '" + day + "', 'FNY10001', 2000, '" + day + "')");
            // and one not due for 10 days yet, which earns nothing
            Sql("Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, PlaInvoiceDate, PlaDueDate) values ('COID1001', 'Opening', 'LDG10101', 'OB-2', 'OPL10002', '" + day + "', 0, 1000, '" + day + "', '" + DateTime.Today.AddDays(10).ToString("yyyy-MM-dd") + "')");
            // Both opening bills are deleted in finally, so other tests of this debtor see only
            // the seeded bill.
            try
            {
                var f = Open<frmInterestCalcAgainstBills>();
                Set(f, "cbParty", "RAM STORES");
                Call(f, "cbParty_Leave", f, EventArgs.Empty);
                // Rows are picked by bill number, so the test does not rely on the grid's order.
                var row = ((DataGridView)C(f, "dgvDetail")).Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == "OB-1");
                // 2000 at 18% for the 40 days since its date, besides INV-1's 88.77
                Assert.Equal(new[] { "2000.00", "40", "39.45" }, new[] { 4, 5, 6 }.Select(i => Convert.ToString(row.Cells[i].Value)));
                row = ((DataGridView)C(f, "dgvDetail")).Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == "OB-2");
                // A bill not yet due counts zero days and earns zero interest, while its open
                // amount is still listed.
                Assert.Equal(new[] { "1000.00", "0", "0" }, new[] { 4, 5, 6 }.Select(i => Convert.ToString(row.Cells[i].Value)));
                // 88.77 + 39.45 + 0 = 128.22.
                Assert.Equal("128.22", C(f, "textBox1").Text);
                f.Close();
            }
            finally { Sql("Delete from tParLedgBillAdjust Where PlaInvoiceNo IN ('OB-1', 'OB-2')"); }
        }

        [Fact]
        public void InterestAgainstBillsListsNoBillsForALoanParty()
        {
            Data();
            // A bill-by-bill ledger at 12 percent under the ACG10010 group; it is deleted in
            // finally.
            Sql("Insert into mLedger (CompID, LdgCode, Party, AcgCode, BalanceType, InterestPer, CrDaysForInt) values ('COID1001', 'LDG10109', 'CITY BANK LOAN', 'ACG10010', 'Bill By Bill', 12, '0')");
            try
            {
                var f = Open<frmInterestCalcAgainstBills>();
                // Another party is left first, so the grid holds that party's bills before the
                // loan is shown.
                Set(f, "cbParty", "RAM STORES");
                Call(f, "cbParty_Leave", f, EventArgs.Empty);
                // the secured loan picked and shown (Ctrl+H) from the party box
                Set(f, "cbParty", "CITY BANK LOAN");
                Call(f, "SHOW");
                // The grid must then be empty, not keep the earlier party's bills, and the total
                // box must read 0.
                Assert.Equal(0, ((DataGridView)C(f, "dgvDetail")).Rows.Count);
                Assert.Equal("0", C(f, "textBox1").Text);
                f.Close();
            }
            finally { Sql("Delete from mLedger Where LdgCode='LDG10109'"); }
        }

        /// <summary>Shown (Ctrl+H) from the party box, a party's bills are listed at its own rate, not at the party last left.</summary>
        [Fact]
        public void InterestAgainstBillsShowsThePartyInTheBox()
        {
            Data();
            // A second bill-by-bill debtor at 12 percent with no bills of its own.
            Sql("Insert into mLedger (CompID, LdgCode, Party, AcgCode, BalanceType, InterestPer, CrDaysForInt) values ('COID1001', 'LDG10110', 'NEW TRADERS', 'ACG10001', 'Bill By Bill', 12, '0')");
            try
            {
                var f = Open<frmInterestCalcAgainstBills>();
                Set(f, "cbParty", "NEW TRADERS");
                Call(f, "cbParty_Leave", f, EventArgs.Empty);
                // The seeded debtor is set in the box without leaving it, so SHOW must take both
                // the party and its rate from the box. At the other party's 12% the same bill
                // would give 6000 × 12% × 30 / 365 = 59.18 instead of 88.77.
                Set(f, "cbParty", "RAM STORES");
                Call(f, "SHOW");
                // the open 6000 of INV-1, due 30 days ago, at RAM STORES' 18%
                Assert.Equal(new[] { "INV-1", "6000.00", "88.77" }, new[] { 0, 4, 6 }.Select(i => Cell(f, "dgvDetail", 0, i)));
                f.Close();
            }
            finally { Sql("Delete from mLedger Where LdgCode='LDG10110'"); }
        }

        [Fact]
        public void InterestAgainstBillsTakesASuppliersPaymentsOffItsBill()
        {
            Data();
            string due = DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd");
            // A bill-by-bill supplier at 18 percent under the ACG10002 group.
            Sql("Insert into mLedger (CompID, LdgCode, Party, AcgCode, BalanceType, InterestPer, CrDaysForInt) values ('COID1001', 'LDG10111', 'SHAH SUPPLIERS', 'ACG10002', 'Bill By Bill', 18, '0')");
            // The purchase is due thirty days before the run date, like the seeded sale.
            Sql("Insert into tPurchase (CompId, PurInwardNo, PurInwardDate, PurInvoiceNo, PurDueDate, PurLdgCode, PurGrandTotal) values ('COID1001', 'PI-7', '2026-05-10', 'B-7', '" + due + "', 'LDG10111', 5000)");
            // the bill as the purchase posts it and a payment of 2000 against it, as the payment voucher posts it
            Sql("Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaInwardNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, PlaInvoiceDate) values ('COID1001', 'Purchase', 'LDG10111', 'B-7', 'PI-7', 'PI-7', '2026-05-10', 5000, 0, '2026-05-10')");
            // The payment is posted against bill B-7 with an inward number of '0'.
            Sql("Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaInwardNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, PlaInvoiceDate) values ('COID1001', 'Payment', 'LDG10111', 'B-7', '0', 'PY-7', '2026-05-20', 0, 2000, '2026-05-10')");
            try
            {
                var f = Open<frmInterestCalcAgainstBills>();
                Set(f, "cbParty", "SHAH SUPPLIERS");
                Call(f, "cbParty_Leave", f, EventArgs.Empty);
                // the open 3000 of B-7, due 30 days ago, at 18%
                Assert.Equal(1, ((DataGridView)C(f, "dgvDetail")).Rows.Count);
                Assert.Equal(new[] { "B-7", "5000.00", "3000.00", "30", "44.38" }, new[] { 0, 3, 4, 5, 6 }.Select(i => Cell(f, "dgvDetail", 0, i)));
                f.Close();
            }
            finally { Sql("Delete from mLedger Where LdgCode='LDG10111'"); Sql("Delete from tPurchase Where PurInwardNo='PI-7'"); Sql("Delete from tParLedgBillAdjust Where PlaLdgCode='LDG10111'"); }
        }

        [Fact]
        public void BillByBillAdjustedOutstandingShowsEachBillWithItsReceipts()
        {
            Data();
            var f = Open<frmOutstandingBillByBillAdjusted>();
            // Index 1 of the type list selects the listing for the bill-by-bill debtor below.
            Set(f, "cbType", 1);
            Set(f, "cbParty", "RAM STORES");
            // Enter is passed as a KeyDown here, since this form reads the key on KeyDown rather
            // than KeyPress.
            Call(f, "cbParty_KeyDown", f, new KeyEventArgs(Keys.Return));
            // Row 0 holds the bill: serial, type with a leading space, number, date as dd/MM/yyyy
            // and amount.
            Assert.Equal(new[] { "1", " Sale", "INV-1", "10/05/2026", "10000.00" }, Enumerable.Range(0, 5).Select(i => Cell(f, "dgvDetail", 0, i)));
            // The receipt fills columns 5 to 9 of the next row and ends with 10000 − 4000 = 6000
            // still owed, which the balance box also shows, marked Dr.
            Assert.Equal(new[] { " Receipt", "RC-1", "12/05/2026", "4000.00", "6000.00" }, Enumerable.Range(5, 5).Select(i => Cell(f, "dgvDetail", 1, i)));
            Assert.Equal("6000.00 Dr", C(f, "txtBalance").Text);
            f.Close();
        }

        [Fact]
        public void SalePurchaseReceiptPaymentSummaryForADateRange()
        {
            Data();
            var f = Open<frmSalePurcPaymRecp>();
            // The range covers the days of all four seeded vouchers.
            Set(f, "dtpBillsFrom", new DateTime(2026, 5, 1)); Set(f, "dtpBillsTo", new DateTime(2026, 5, 31));
            Call(f, "dtpBillsTo_KeyDown", f, new KeyEventArgs(Keys.Return));
            var g = (DataGridView)C(f, "dgv1");
            // Each grid row is flattened to its cell values joined by bars, so a whole row is
            // compared in one string.
            var rows = g.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToArray();
            // Columns are date, sales, receipts, purchases and payments. There is one row per day,
            // then a totals row; 10000 and 3000 fall on the first day, 4000 and 1500 on the
            // second.
            Assert.Equal(new[] { "10/05/2026|10000.00|0|3000.00|0", "12/05/2026|0|4000.00|0|1500.00", " T O T A L |10000.00|4000.00|3000.00|1500.00" }, rows);
            f.Close();
        }

        /// <summary>A debtor saved through the ledger master with its opening (Dr) and the other fields given as name, value pairs.</summary>
        static frmLedger SaveLedger(string party, string opening, params string[] more)
        {
            // Seeds first, so the shared rows exist whichever test calls this before the others.
            Data();
            var f = Open<frmLedger>();
            Set(f, "cbUnderGrp", "SUNDRY DEBTORS");
            Set(f, "cbParty", party);
            Set(f, "txtOpenAmt", opening); Set(f, "cbBalAmtType", "Dr");
            // The extra arguments are read as name, value pairs; an odd count throws on the last
            // name.
            for (int i = 0; i < more.Length; i += 2) Set(f, more[i], more[i + 1]);
            ((PictureBox)C(f, "pcbLogo")).Image = new System.Drawing.Bitmap(4, 4);
            ((PictureBox)C(f, "pcbWaterMark")).Image = new System.Drawing.Bitmap(4, 4);
            // The form is returned still open after SAVE, so callers can check its messages and
            // list and go on to open, modify or delete.
            Call(f, "SAVE");
            return f;
        }

        [Fact]
        public void LedgerIsOpenedFromTheListAndModified()
        {
            var f = SaveLedger("HARI BROTHERS", "500", "txtMobile", "9876543210");
            string code = One("Select LdgCode from mLedger Where Party='HARI BROTHERS'");

            var g = (DataGridView)C(f, "dataGridView1");
            // The saved ledger's row is found by its code in column 0 of the list.
            int r = g.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells[0].Value) == code).Index;
            Call(f, "dataGridView1_CellDoubleClick", g, new DataGridViewCellEventArgs(0, r));
            // Double-clicking loads the saved name, group, mobile, opening and balance type back
            // into their boxes.
            Assert.Equal(new[] { "HARI BROTHERS", "SUNDRY DEBTORS", "9876543210", "500.00", "Dr" }, new[] { "cbParty", "cbUnderGrp", "txtMobile", "txtOpenAmt", "cbBalAmtType" }.Select(n => C(f, n).Text));

            ((PictureBox)C(f, "pcbLogo")).Image = new System.Drawing.Bitmap(4, 4);
            ((PictureBox)C(f, "pcbWaterMark")).Image = new System.Drawing.Bitmap(4, 4);
            // Before MODIFY the mobile changes and the opening moves from 500 Dr to 800 Cr.
            Set(f, "txtMobile", "9123456780"); Set(f, "txtOpenAmt", "800"); Set(f, "cbBalAmtType", "Cr");
            Call(f, "MODIFY");
            Assert.Equal(new[] { "Are you sure to MODIFY LEDGER ?", "Ledger Master Updated" }, Dialogs.Shown);
            Assert.Equal("9123456780", One("Select Mobile from mLedger Where LdgCode='" + code + "'"));
            // The opening table keeps one row for the ledger, now 800 Cr.
            Assert.Equal("800.00|Cr", One("Select concat_ws('|', Opening, BalType) from mOpLedger Where LdgCode='" + code + "'"));
            // The party ledger's opening row moves to 800 credit and 0 debit, with no old debit
            // left behind.
            Assert.Equal("800.00|0.00", One("Select concat_ws('|', PLCredit, PLDebit) from tPartyLedger Where PLLdgCode='" + code + "' and PLTranType='Opening'"));
            f.Close();
        }

        [Fact]
        public void LedgerNamedWithAnApostropheIsSavedWithItsOpening()
        {
            var f = SaveLedger("D'SOUZA TRADERS", "750", "txtAddress", "NEAR ST. MARY'S CHURCH");
            Assert.Equal(new[] { "Are you sure to Save LEDGER ?", "Saved" }, Dialogs.Shown);
            // In a SQL literal a doubled quote stands for one apostrophe, so this finds the name
            // as typed.
            string code = One("Select LdgCode from mLedger Where Party='D''SOUZA TRADERS'");
            Assert.Equal("NEAR ST. MARY'S CHURCH", One("Select Address from mLedger Where LdgCode='" + code + "'"));
            Assert.Equal("750.00|Dr", One("Select concat_ws('|', Opening, BalType) from mOpLedger Where LdgCode='" + code + "'"));
            // A Dr opening of 750 is posted as a debit in the party ledger's opening row.
            Assert.Equal("750.00", One("Select PlDebit from tPartyLedger Where PlLdgCode='" + code + "' and PlTranType='Opening'"));
            f.Close();
        }

        [Fact]
        public void LedgerTypedWithASpaceBeforeItsNameGetsItsOpening()
        {
            var f = SaveLedger(" ASHOK TRADERS", "250");
            Assert.Equal(new[] { "Are you sure to Save LEDGER ?", "Saved" }, Dialogs.Shown);
            // The name is looked up without its leading space, so the saved name is trimmed and
            // the opening is found through it.
            string code = One("Select LdgCode from mLedger Where Party='ASHOK TRADERS'");
            Assert.Equal("250.00|Dr", One("Select concat_ws('|', Opening, BalType) from mOpLedger Where LdgCode='" + code + "'"));
            f.Close();
        }

        [Fact]
        public void LedgerIsRenamedWithAnApostropheAndItsOpeningModified()
        {
            var f = SaveLedger("JOSEPH STORES", "100");
            string code = One("Select LdgCode from mLedger Where Party='JOSEPH STORES'");
            var g = (DataGridView)C(f, "dataGridView1");
            // The saved ledger is opened from the list by its code before the rename.
            Call(f, "dataGridView1_CellDoubleClick", g, new DataGridViewCellEventArgs(0, g.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells[0].Value) == code).Index));
            ((PictureBox)C(f, "pcbLogo")).Image = new System.Drawing.Bitmap(4, 4);
            ((PictureBox)C(f, "pcbWaterMark")).Image = new System.Drawing.Bitmap(4, 4);
            // The new name and the contact person both contain an apostrophe, and the opening
            // changes from 100 to 300.
            Set(f, "cbParty", "JOSEPH'S STORES"); Set(f, "txtConPerson", "O'BRIEN"); Set(f, "txtOpenAmt", "300");
            Call(f, "MODIFY");
            Assert.Equal(new[] { "Are you sure to MODIFY LEDGER ?", "Ledger Master Updated" }, Dialogs.Shown);
            Assert.Equal("JOSEPH'S STORES|O'BRIEN", One("Select concat_ws('|', Party, ConPerson) from mLedger Where LdgCode='" + code + "'"));
            // Only one ledger starts with the name's stem, so the modify updated the row and did
            // not add a second one.
            Assert.Equal("1", One("Select count(*) from mLedger Where Party like 'JOSEPH%'"));
            Assert.Equal("300.00|Dr", One("Select concat_ws('|', Opening, BalType) from mOpLedger Where LdgCode='" + code + "'"));
            Assert.Equal("300.00", One("Select PlDebit from tPartyLedger Where PlLdgCode='" + code + "' and PlTranType='Opening'"));
            f.Close();
        }

        [Fact]
        public void LedgersOpenedFromTheListOneAfterAnotherAreModifiedWithOnlyTheirOwnDistrictAndPlace()
        {
            // A second ledger is saved and closed first, so the list holds two ledgers to switch
            // between.
            SaveLedger("SHIVA STORES", "0").Close();
            var f = SaveLedger("RAMA MEDICOS", "0");
            // Two districts and two places of the same state are inserted directly, and the two
            // ledgers are given one each.
            Sql("Insert into mDistrict (DstCode, SttCode, District) values ('DST31301', 'STT10001', 'PUNE'), ('DST31302', 'STT10001', 'NAGPUR')");
            Sql("Insert into mPlace (DstCode, PlcCode, SttCode, Place) values ('DST31301', 'PLC31301', 'STT10001', 'HADAPSAR'), ('DST31302', 'PLC31302', 'STT10001', 'SITABULDI')");
            Sql("Update mLedger Set CntCode='CNT10001', SttCode='STT10001', DstCode='DST31301', PlcCode='PLC31301' Where Party='RAMA MEDICOS'");
            Sql("Update mLedger Set CntCode='CNT10001', SttCode='STT10001', DstCode='DST31302', PlcCode='PLC31302' Where Party='SHIVA STORES'");
            // LIST reloads the grid so it reflects the codes just written.
            Call(f, "LIST");
            var g = (DataGridView)C(f, "dataGridView1");
            // Ledgers are opened by the name in column 1 of the list.
            Action<string> open = p => Call(f, "dataGridView1_CellDoubleClick", g, new DataGridViewCellEventArgs(0, g.Rows.Cast<DataGridViewRow>().Single(x => Equals(x.Cells[1].Value, p)).Index));
            Func<string, string> codes = p => One("Select concat_ws('|', CntCode, SttCode, DstCode, PlcCode, Mobile) from mLedger Where Party='" + p + "'");
            // One ledger is opened and then the other. The boxes must then show the second one's
            // state, district and place, not the first's.
            open("RAMA MEDICOS"); open("SHIVA STORES");
            Assert.Equal("Maharashtra|NAGPUR|SITABULDI", string.Join("|", C(f, "cbState").Text, C(f, "cbDist").Text, C(f, "cbPlace").Text));
            Set(f, "txtMobile", "9822000001");
            Call(f, "MODIFY");
            // Only the second ledger's codes are stored, along with the new mobile number.
            Assert.Equal("CNT10001|STT10001|DST31302|PLC31302|9822000001", codes("SHIVA STORES"));
            // the seed's Cash has no district nor place
            open("SHIVA STORES"); open("Cash");
            // After opening Cash the district and place boxes are empty, and are not left over
            // from the ledger opened before it.
            Assert.Equal("Maharashtra||", string.Join("|", C(f, "cbState").Text, C(f, "cbDist").Text, C(f, "cbPlace").Text));
            Set(f, "txtMobile", "9822000002");
            Call(f, "MODIFY");
            // Cash is saved with empty district and place codes.
            Assert.Equal("CNT10001|STT10001|||9822000002", codes("Cash"));
            f.Close();
        }

        [Fact]
        public void TheSeedsCashOpensFromTheLedgerListWithItsCountryAndStateAndIsModified()
        {
            var f = Open<frmLedger>();
            var g = (DataGridView)C(f, "dataGridView1");
            // The seed's Cash ledger is found in the list by name.
            Call(f, "dataGridView1_CellDoubleClick", g, new DataGridViewCellEventArgs(0, g.Rows.Cast<DataGridViewRow>().Single(x => Equals(x.Cells[1].Value, "Cash")).Index));
            Assert.Empty(Dialogs.Shown);
            // Opening it fills its code, country and state, and raises no message.
            Assert.Equal("LDG10001|India|Maharashtra", string.Join("|", C(f, "txtCode").Text, C(f, "cbCountry").Text, C(f, "cbState").Text));
            // Modifying it with no changes succeeds.
            Call(f, "MODIFY");
            Assert.Contains("Ledger Master Updated", Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void LedgerSavesTheBankTransportMrRouteAndAreaItsBoxesShow_AndAModifiedLedgerKeepsItsOwn()
        {
            Data();
            // These inserts give no column names, so they follow the tables' own column order.
            Sql("Insert into mBanks values ('BNK01', 'CANARA BANK')"); Sql("Insert into mTransporter values ('COID1001', 'TPT01', 'VRL LOGISTICS')");
            Sql("Insert into mRoute values ('RUT01', 'NORTH ROUTE')"); Sql("Insert into mArea values ('ARE01', 'MG ROAD')");
            // A ledger under the ACG10003 group, which the MR box lists by name.
            Sql("Insert into mLedger (CompID, LdgCode, Party, AcgCode) values ('COID1001', 'LDG10201', 'MOHAN MR', 'ACG10003')");
            // A ledger saved with nothing picked in these boxes, so there is a second ledger to
            // open between two opens of the first.
            SaveLedger("SURESH", "0").Close();
            // picked in the boxes, no Enter pressed
            var f = SaveLedger("KIRAN STORES", "0", "cbBank", "CANARA BANK", "cbTransport", "VRL LOGISTICS", "cbMR", "MOHAN MR", "cbRoute", "NORTH ROUTE", "cbArea", "MG ROAD");
            Func<string, string> codes = p => One("Select concat_ws('|', BnkCode, TptCode, MR, Route, Area) from mLedger Where Party='" + p + "'");
            // Each picked name is stored as its code: bank, transporter, the MR's ledger code,
            // route and area.
            Assert.Equal("BNK01|TPT01|LDG10201|RUT01|ARE01", codes("KIRAN STORES"));

            // KIRAN STORES opened, then SURESH opened and modified; KIRAN STORES opened again and modified
            var g = (DataGridView)C(f, "dataGridView1");
            Action<string> open = p => Call(f, "dataGridView1_CellDoubleClick", g, new DataGridViewCellEventArgs(0, g.Rows.Cast<DataGridViewRow>().Single(x => Equals(x.Cells[1].Value, p)).Index));
            // The ledger with picks is opened, then the one without. The modify must store the
            // second one's empty codes, not the first one's.
            open("KIRAN STORES"); open("SURESH");
            Set(f, "txtMobile", "9000000001");
            Call(f, "MODIFY");
            Assert.Equal("||||", codes("SURESH"));
            open("KIRAN STORES");
            Call(f, "MODIFY");
            // Opened again and modified with no changes, the ledger with picks keeps all five
            // codes.
            Assert.Equal("BNK01|TPT01|LDG10201|RUT01|ARE01", codes("KIRAN STORES"));
            f.Close();
        }

        [Fact]
        public void LedgerIsMadeASelfVehicle_WhichTheOwnVehicleBookingLists()
        {
            // A ledger named like a vehicle number and saved with Self Vehicle as its transport
            // type.
            SaveLedger("MH12OWN0007", "0", "cbTptType", "Self Vehicle").Close();
            var b = Open<frmTptVehBooking>();
            // Typing part of the number in the booking form lists the ledger in its vehicle grid.
            Set(b, "txtVehicleNo", "MH12OWN");
            Assert.Equal("MH12OWN0007", Cell(b, "dgvVehicle", 0, 0));
            b.Close();
        }

        [Fact]
        public void LedgerAccountIsCreatedListedAndDeleted()
        {
            var f = Open<frmLedger>();
            // RefreshForm and fillAcGroup are run before the boxes are filled, so the entry starts
            // from the form's new-entry state with the group list loaded.
            Call(f, "RefreshForm");
            Call(f, "fillAcGroup");
            Set(f, "cbUnderGrp", "SUNDRY DEBTORS");
            Set(f, "cbParty", "SHYAM TRADERS");
            Set(f, "txtOpenAmt", "500"); Set(f, "cbBalAmtType", "Dr");
            // The new code is read before saving, so both the rows and the delete can use it.
            string code = C(f, "txtCode").Text;
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to Save LEDGER ?", "Saved" }, Dialogs.Shown);
            // no pictures given, none stored; the status a new ledger starts with
            Assert.Equal("SHYAM TRADERS|0|0|Active", One("Select concat_ws('|', Party, length(LdgPhoto), length(LdgSignature), LdgStatus) from mLedger Join mLedger2 on mLedger.LdgCode=mLedger2.LdgCode Where mLedger.LdgCode='" + code + "'"));
            Assert.Equal("500.00", One("Select PlDebit from tPartyLedger Where PlLdgCode='" + code + "' and PlTranType='Opening'"));
            var g = (DataGridView)C(f, "dataGridView1");
            // The new ledger appears in some cell of the list, whatever its column.
            Assert.Contains(g.Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => Equals(c.Value, "SHYAM TRADERS")));

            // DELETE reads the form's private StatusCheck field, so the test sets it to true by
            // reflection.
            f.GetType().GetField("StatusCheck", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, true);
            // The code captured before the save is written back, so DELETE acts on the saved
            // ledger.
            C(f, "txtCode").Text = code;
            Call(f, "DELETE");
            Assert.Equal(new[] { "Are you sure to Delete ?", "Deleted" }, Dialogs.Shown);
            Assert.Equal("0", One("Select count(*) from mLedger Where LdgCode='" + code + "'"));
            f.Close();
        }

        [Fact]
        public void LedgerSavedWithItsOpeningBoxAsItStartsIsPostedAndTheNextLedgerStartsWithNoDates()
        {
            var f = Open<frmLedger>();
            // Saves a creditor under the given name with one expiry picker ticked and set, and
            // expects the usual two messages.
            Action<string, string, DateTime> save = (party, date, value) =>
            {
                Set(f, "cbUnderGrp", "SUNDRY CREDITORS"); Set(f, "cbParty", party);
                // Checked = true makes the picker carry a date; the picker's starting value is
                // left as it is.
                var d = (DateTimePicker)C(f, date); d.Checked = true; d.Value = value;
                Call(f, "SAVE");
                Assert.Equal(new[] { "Are you sure to Save LEDGER ?", "Saved" }, Dialogs.Shown);
            };
            // The first ledger sets only its insurance date, and the second only its vehicle
            // permit date.
            save("TRUCK OWNER A", "dtpInsuValidUpto", new DateTime(2027, 1, 31));
            save("TRUCK OWNER B", "dtpVehPerValidUptoDate", new DateTime(2027, 2, 28));
            // opening 0 Dr, as the box starts, posted where the party lists read it; B keeps no date of A
            Assert.Equal("0.00|0.00", One("Select concat_ws('|', PLCredit, PLDebit) from tPartyLedger Join mLedger on PLLdgCode=LdgCode Where Party='TRUCK OWNER B' and PLTranType='Opening'"));
            // The second ledger's insurance date is 1900-01-01, not the first ledger's date, and
            // its own permit date is kept.
            Assert.Equal("1900-01-01|2027-02-28", One("Select concat_ws('|', date(InsuValidUpto), date(VehPerValidUpto)) from mLedger Where Party='TRUCK OWNER B'"));
            f.Close();
        }

        [Fact]
        public void LedgerListShowsTheLedgersSavedSinceItOpened()
        {
            var f = Open<frmLedger>();
            // The ledger is inserted after the form opened, so its list was filled without it.
            GeneralClass.InsUpDeleCall("Insert into mLedger (CompID, LdgCode, Party) values ('COID1001', 'LDG19931', 'LATER PARTY')");
            try
            {
                var g = (DataGridView)C(f, "dataGridView1");
                // The list does not show the later ledger until it is reloaded.
                Assert.DoesNotContain(g.Rows.Cast<DataGridViewRow>(), r => Equals(r.Cells[0].Value, "LDG19931"));
                // LIST reloads the grid from the database.
                Call(f, "LIST");
                Assert.Contains(g.Rows.Cast<DataGridViewRow>(), r => Equals(r.Cells[0].Value, "LDG19931"));
            }
            finally { GeneralClass.InsUpDeleCall("Delete from mLedger Where LdgCode='LDG19931'"); f.Close(); }
        }

        [Fact]
        public void LedgerGstNumberIsCheckedOnLeaving()
        {
            var f = Open<frmLedger>();
            bool was = GeneralClass.GstNoValidationReqrd;
            // GST number checking is turned on for this test and restored in finally.
            GeneralClass.GstNoValidationReqrd = true;
            try
            {
                // Eleven characters are refused with the digit-count message.
                Set(f, "txtGSTNo", "07ABCDE1234");
                Call(f, "txtGSTNo_Leave", f, EventArgs.Empty);
                Assert.Equal(new[] { "Check No. of Digit In GST No." }, Dialogs.Shown);
                // Fifteen characters pass with no message.
                Set(f, "txtGSTNo", "07ABCDE1234F1Z5");
                Call(f, "txtGSTNo_Leave", f, EventArgs.Empty);
                Assert.Empty(Dialogs.Shown);
            }
            finally { GeneralClass.GstNoValidationReqrd = was; f.Close(); }
        }

        /// <summary>
        /// Plays dataMade's role for Books. It starts at -1 and is kept separate from dataMade, so
        /// each seed runs once of its own.
        /// </summary>
        static int booksMade = -1;

        /// <summary>
        /// A debtor with an opening of 100 Dr, sold 1180 on 10 May, bought from for 590 on 11 May
        /// and paid 500 in cash on 12 May: the tPartyLedger rows the sale, purchase and receipt
        /// screens write (twelve values in their order).
        /// </summary>
        internal static void Books()
        {
            // Ready runs first, as in Data, so the Made comparison sees the current database.
            Database.Ready();
            // the valuation a login's settings give, by which the balance sheet values the seed's STOCK-IN-HAND group
            GeneralClass.DefaultStockValuationReqrd = "AVERAGE"; GeneralClass.DefaultStockValuationRateOn = "Cost";
            if (booksMade == Database.Made) return;
            booksMade = Database.Made;
            // the seed's debtors and cash groups (and its Cash ledger LDG10001) under a group of the test's
            GeneralClass.InsUpDeleCall("Insert into mAcGroup (CompId, AcgCode, GroupName, UnderGroup) values ('COID1001', 'ACG20005', 'CURRENT ASSETS', 'MAIN GROUPS')");
            GeneralClass.InsUpDeleCall("Update mAcGroup Set UnderGroup='CURRENT ASSETS' Where AcgCode IN ('ACG10001', 'ACG10006')");
            // A debtor, a sales account and a purchase account, each given the STT10001 state
            // code.
            foreach (var l in new[] { "LDG50001|GOPAL STORES|ACG10001", "LDG50003|SALES A/C|ACG10019", "LDG50004|PURCHASE A/C|ACG10020" })
            {
                var p = l.Split('|');
                GeneralClass.InsUpDeleCall("Insert into mLedger (CompID, LdgCode, Party, AcgCode, SttCode) values ('COID1001', '" + p[0] + "', '" + p[1] + "', '" + p[2] + "', 'STT10001')");
            }
            // Each entry is type, ledger, invoice number, transaction number and date, then four
            // amounts. Both sides of each voucher are written: the debtor's sale with the sales
            // account, its purchase with the purchase account, and its receipt with Cash.
            foreach (var r in new[] {
                "Opening|LDG50001|OP|OP|2026-04-01|0|0|0|100",
                "Sale|LDG50001|S501|S501|2026-05-10|0|1180|0|0", "Sale|LDG50003|S501|S501|2026-05-10|0|0|1180|0",
                "Purchase|LDG50001|B88|P501|2026-05-11|590|0|0|0", "Purchase|LDG50004|B88|P501|2026-05-11|0|0|0|590",
                "Receipt|LDG50001|RC501|RC501|2026-05-12|0|0|500|0", "Receipt|LDG10001|RC501|RC501|2026-05-12|0|0|0|500" })
            {
                var p = r.Split('|');
                // The insert gives no column names. The twelve values follow the table's column
                // order, with '0' as the fixed fifth value and the year code last.
                GeneralClass.InsUpDeleCall("Insert into tPartyLedger values ('COID1001', '" + p[0] + "', '" + p[1] + "', '" + p[2] + "', '0', '" + p[3] + "', '" + p[4] + "', " + p[5] + ", " + p[6] + ", " + p[7] + ", " + p[8] + ", 'FNY10001')");
            }
            // The receipt voucher in two lines, Dr to Cash and Cr to the debtor; the ledgers show
            // its narration.
            GeneralClass.InsUpDeleCall("Insert into vReceipt (CompId, RecSno, RecNo, RecDate, RecType, RecLdgCode, RecAmount, RecNarration, RecChNo) values ('COID1001', 1, 'RC501', '2026-05-12', 'Dr', 'LDG10001', 500, 'CASH RECEIVED', ''), ('COID1001', 2, 'RC501', '2026-05-12', 'Cr', 'LDG50001', 500, 'CASH RECEIVED', '')");
            // The purchase's invoice date is two days before its inward date, which the party
            // ledger shows in the narration.
            GeneralClass.InsUpDeleCall("Insert into tPurchase (CompId, PurSno, PurInwardNo, PurInwardDate, PurInvoiceNo, PurInvoiceDate, PurLdgCode, PurGrandTotal) values ('COID1001', 1, 'P501', '2026-05-11', 'B88', '2026-05-09', 'LDG50001', 590)");
        }

        /// <summary>
        /// The month the ledger and balance sheet tests report on.
        /// </summary>
        internal static readonly DateTime May1 = new DateTime(2026, 5, 1), May31 = new DateTime(2026, 5, 31);

        /// <summary>
        /// Each cell is trimmed, so padding around values goes, but the double space inside
        /// balances such as "100  Dr" stays.
        /// </summary>
        internal static string[] Row(DataGridView g, int r, params int[] cols) => cols.Select(c => Convert.ToString(g.Rows[r].Cells[c].Value).Trim()).ToArray();

        [Fact]
        public void PartyLedgerShowsTheRangeWithItsOpeningAndOpensTheReceipt()
        {
            Books();
            var f = Open<frmPartyLedger>();
            Set(f, "txtParty", "GOPAL STORES"); Set(f, "dtpBillsFrom", May1); Set(f, "dtpBillsTo", May31);
            Call(f, "SHOW");
            var g = (DataGridView)C(f, "dgvDetail");
            Assert.Empty(Dialogs.Shown);
            // The opening row shows 100 debit, 0 credit and a running balance of 100 Dr.
            Assert.Equal(new[] { "OPENING", "100", "0", "100  Dr" }, Row(g, 0, 3, 4, 5, 7));
            // Row 2, the purchase: 100 + 1180 − 590 = 690 Dr.
            Assert.Equal(new[] { "P501", "Purchase", "590.00", "690  Dr", "Invoice Date : 09/05/2026" }, Row(g, 2, 1, 3, 5, 7, 8));
            // Row 3, the receipt: 690 − 500 = 190 Dr, with the voucher's narration.
            Assert.Equal(new[] { "RC501", "Receipt", "500.00", "190  Dr", "CASH RECEIVED" }, Row(g, 3, 1, 3, 5, 7, 8));

            // The grid's current cell is set to the same cell the event names, so the handler sees
            // one row either way.
            g.CurrentCell = g.Rows[3].Cells[1];
            Call(f, "dgvDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(1, 3));
            // The receipt number is handed to the voucher screen through GeneralClass.
            Assert.Equal("RC501", GeneralClass.BillChhNoForOpen);
            // Exactly one voucher entry form is open, and it is set to Receipt.
            var v = Application.OpenForms.OfType<frmVoucherEntry>().Single();
            Assert.Equal("Receipt", GeneralClass.VoucherType);
            v.Close(); f.Close();
        }

        [Fact]
        public void PartyLedgerShownWithNoLedgerPickedSaysSo()
        {
            var f = Open<frmPartyLedger>();
            // No ledger has been picked, so SHOW only warns.
            Call(f, "SHOW");
            Assert.Equal(new[] { "You Have Not Selected Any Ledger" }, Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void PartyLedgerPrintsTheLedgerShown()
        {
            Books();
            var f = Open<frmPartyLedger>();
            // The grid is filled directly with a party and range instead of through the boxes.
            Call(f, "fillGridPartyDetail", "GOPAL STORES", May1, May31);   // as the final accounts open a ledger
            Call(f, "PRINT");
            Assert.Empty(Dialogs.Shown);
            // Rows of the printed report: the sale prints 1180 as its debit, while the purchase
            // and receipt print 0 there. The opening row has no bill number.
            Assert.Equal(new[] { "OPENING||100.00", "Sale|S501|1180.00", "Purchase|B88|0.00", "Receipt|RC501|0.00" }, Screen.ViewerRows().Select(r => r["RplType"] + "|" + r["RplBillNo"] + "|" + r["RplDebit"]).ToArray());
            f.Close();
        }

        /// <summary>
        /// Runs a with booking GR501's labour charged to D'SOUZA & SONS and paid to the vehicle
        /// TRUCK MH12, and its freight charged to RAM AGENCIES.
        /// </summary>
        static void WithLabourPaid(Action a)
        {
            Database.Ready();
            // The charged party's name carries an apostrophe, doubled for the SQL literal, and an
            // ampersand.
            GeneralClass.InsUpDeleCall("Insert into mLedger (CompID, LdgCode, Party, AcgCode, SttCode) values ('COID1001', 'LDG50011', 'TRUCK MH12', 'ACG10002', 'STT10001'), "
                + "('COID1001', 'LDG50012', 'D''SOUZA & SONS', 'ACG10001', 'STT10001'), ('COID1001', 'LDG50013', 'RAM AGENCIES', 'ACG10001', 'STT10001')");
            // Three rows of the same booking: 200 paid to the vehicle's ledger, 200 charged to the
            // party and a zero freight row for the third ledger.
            GeneralClass.InsUpDeleCall("Insert into tPartyLedger values ('COID1001', 'Labour Paid', 'LDG50011', 'GR501', '0', 'GR501', '2026-05-13', 0, 0, 200, 0, 'FNY10001'), "
                + "('COID1001', 'Labour Charges', 'LDG50012', 'GR501', '0', 'GR501', '2026-05-13', 0, 0, 0, 200, 'FNY10001'), ('COID1001', 'Freight Charges', 'LDG50013', 'GR501', '0', 'GR501', '2026-05-13', 0, 0, 0, 0, 'FNY10001')");
            // The rows and ledgers are removed in finally even when the test body throws.
            try { a(); }
            finally
            {
                GeneralClass.InsUpDeleCall("Delete from tPartyLedger Where PLTranNo='GR501'");
                GeneralClass.InsUpDeleCall("Delete from mLedger Where LdgCode IN ('LDG50011', 'LDG50012', 'LDG50013')");
            }
        }

        /// <summary>
        /// Column 3 holds the type and column 8 the narration; Single requires exactly one Labour
        /// Paid row.
        /// </summary>
        static string LabourPaidNarration(DataGridView g) =>
            g.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[3].Value).Trim() == "Labour Paid").Select(r => Convert.ToString(r.Cells[8].Value).Trim()).Single();

        [Fact]
        public void PartyLedgerInterestNamesTheLabourPaidEntrysChargedParty() => WithLabourPaid(() =>
        {
            var f = Open<frmPartyLedgerIntrest>();
            // The interest variant of the party ledger, filled directly for the vehicle's ledger.
            Call(f, "fillGridPartyDetail", "TRUCK MH12", May1, May31);
            Assert.Empty(Dialogs.Shown);
            // The narration names the party charged for the labour, from the booking's other rows.
            Assert.Equal("To :D'SOUZA & SONS Station :", LabourPaidNarration((DataGridView)C(f, "dgvDetail")));
            f.Close();
        });

        [Fact]
        public void PartyLedgerNamesTheLabourPaidEntrysChargedPartyInEachLayout() => WithLabourPaid(() =>
        {
            // The same check runs through SHOW with the boxes filled, and through the two fill
            // methods called directly.
            foreach (string fill in new[] { "SHOW", "fillGridPartyDetail", "fillGridPartyDetailStyle2" })
            {
                var f = Open<frmPartyLedger>();
                if (fill == "SHOW")
                {
                    Set(f, "txtParty", "TRUCK MH12"); Set(f, "dtpBillsFrom", May1); Set(f, "dtpBillsTo", May31);
                    Call(f, fill);
                }
                else Call(f, fill, "TRUCK MH12", May1, May31);   // as the final accounts open a ledger
                // The fill's name is prefixed on both sides, so a failure shows which layout
                // broke.
                Assert.Equal(fill + "|To :D'SOUZA & SONS Station :", fill + "|" + LabourPaidNarration((DataGridView)C(f, "dgvDetail")));
                Assert.Empty(Dialogs.Shown);
                f.Close();
            }
        });

        [Fact]
        public void PartyLedgerShowsThePartyPickedWithItsPlace()
        {
            Books();
            // A place is added, and the debtor is given it with an empty transport type.
            GeneralClass.InsUpDeleCall("Insert into mPlace (PlcCode, Place) values ('PLC50001', 'NAGPUR')");
            GeneralClass.InsUpDeleCall("Update mLedger set PlcCode='PLC50001', TptType='' Where LdgCode='LDG50001'");
            var f = Open<frmPartyLedger>();
            // The box is focused and only part of the name is typed, inside Dialogs.Answer since
            // typing runs the form's handlers.
            Dialogs.Answer(() => { C(f, "txtParty").Focus(); Set(f, "txtParty", "GOPAL"); });
            Call(f, "txtParty_KeyPress", null, new KeyPressEventArgs('\r'));   // Enter takes the listed party and moves on
            // After Enter the box holds the full name and the place box that party's place.
            Assert.Equal("GOPAL STORES|NAGPUR", C(f, "txtParty").Text + "|" + C(f, "txtPlace").Text);
            f.Close();
        }

        [Fact]
        public void CashLedgerShowsTheReceiptWithItsNarration()
        {
            Books();
            var f = Open<frmCashBankLedger>();
            // The seed's Cash ledger over the month.
            Set(f, "cb_PartyName", "Cash"); Set(f, "dtp_BillsFrom", May1); Set(f, "dtp_BillsTo", May31);
            Call(f, "SHOW");
            var g = (DataGridView)C(f, "dgvDetail");
            Assert.Empty(Dialogs.Shown);
            // Row 1 is the receipt: 500 in, running balance 500 Dr, with the voucher's narration.
            Assert.Equal(new[] { "RC501", "Receipt", "500.00", "500.00  Dr", "CASH RECEIVED" }, Row(g, 1, 0, 2, 3, 5, 8));
            // Row 2 holds the totals: 500 in, 0 out, closing 500 Dr.
            Assert.Equal(new[] { "500", "0", "500.00  Dr" }, Row(g, 2, 3, 4, 5));
            f.Close();
        }

        [Fact]
        public void DayBookShowsTheReceiptOfTheDay()
        {
            Books();
            var f = Open<frmDayBook>();
            // A single day, the receipt's.
            Set(f, "dtpBillsFrom", new DateTime(2026, 5, 12)); Set(f, "dtpBillsTo", new DateTime(2026, 5, 12));
            Call(f, "SHOW");
            var g = (DataGridView)C(f, "dgvDetail");
            // Row 0: the receipt credited 500 to the debtor, with the day's running balance 500
            // Cr.
            Assert.Equal(new[] { "RC501", "GOPAL STORES", "Receipt", "0", "500.00", "500.00  Cr" }, Row(g, 0, 1, 2, 3, 4, 5, 6));
            // The totals row: 0 debit and 500 credit.
            Assert.Equal(new[] { "0", "500" }, Row(g, 1, 4, 5));
            Call(f, "PRINT");
            // The printed day book holds the same single receipt.
            Assert.Equal(new[] { "RC501|GOPAL STORES|500.00" }, Screen.ViewerRows().Select(r => r["DbBillNo"] + "|" + r["DbLedger"] + "|" + r["DbCredit"]));
            f.Close();
        }

        [Fact]
        public void OutstandingsShowTheDebtorsBalance()
        {
            Books();
            // The outstanding type is set before Open, so the form reads it when it loads.
            GeneralClass.OutStandingType = "Customers";
            var f = Open<frmOutstandings>();
            Set(f, "dtpBillsTo", May31);
            Call(f, "SHOW");
            var g = (DataGridView)C(f, "dgvDetail");
            var r = g.Rows.Cast<DataGridViewRow>().Single(x => Equals(x.Cells[1].Value, "GOPAL STORES")).Index;
            // The debtor's balance to the month's end is 100 + 1180 − 590 − 500 = 190 Dr; column 5
            // holds its ledger code.
            Assert.Equal(new[] { "190.00", "190.00  Dr", "LDG50001" }, Row(g, r, 3, 4, 5));
            f.Close();
        }
    }

    /// <summary>
    /// The balance sheet, on a database of its own: the books of AccountsTests (the sale,
    /// purchase and receipt also feed that class's day summary, which expects none of them).
    /// Its Load puts the login's financial year into the date pickers (Open sets it as a login
    /// does): without one the picker refuses 01/01/0001 and Mono's Show disposes the form.
    /// </summary>
    public class BalanceSheetTests
    {
        [Fact]
        public void BalanceSheetShowsTheBalancesForTheRangeAndOpensAGroup()
        {
            // The same seeded books as the party ledger tests.
            AccountsTests.Books();
            var f = AccountsTests.Open<frmBalanceSheet>();
            AccountsTests.Set(f, "dtpBillsFrom", AccountsTests.May1); AccountsTests.Set(f, "dtpBillsTo", AccountsTests.May31);
            // Choosing the first format fills the grid; it runs inside Dialogs.Answer because the
            // selection goes through the form's handlers.
            Dialogs.Answer(() => AccountsTests.Set(f, "cbFormatType", 0));
            var g = (DataGridView)AccountsTests.C(f, "dgvDetail");
            // debtors 100 + 1180 - 590 - 500 and cash 500, carried from the year's start to 31 May; the seed's other groups hold nothing
            int r0 = g.Rows.Cast<DataGridViewRow>().Single(r => Equals(r.Cells[0].Value, "CURRENT ASSETS")).Index;
            // The combined current-assets line holds 190 + 500 = 690.
            Assert.Equal(new[] { "CURRENT ASSETS", "0", "690.00" }, AccountsTests.Row(g, r0, 0, 1, 2));
            Assert.Equal("No Profit / No Loss", AccountsTests.Row(g, g.RowCount - 1, 0)[0]);
            // The totals boxes agree with the single 690 line.
            Assert.Equal(new[] { "0", "690.00" }, new[] { "txtTotalDr", "txtTotalCr" }.Select(n => AccountsTests.C(f, n).Text));

            g.CurrentCell = g.Rows[r0].Cells[0];
            // Double-clicking the group replaces the grid with its members: debtors 190 and cash
            // 500, summing to 690.
            AccountsTests.Call(f, "dgvDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(0, r0));
            Assert.Equal(new[] { "SUNDRY DEBTORS|0|190.00", "CASH-IN-HAND|0|500.00" }, Enumerable.Range(0, g.RowCount).Select(r => string.Join("|", AccountsTests.Row(g, r, 0, 1, 2))));
            f.Close();
        }

        [Fact]
        public void BalanceSheetShowsAYearThatFollowsOneWithoutProfitAndLoss()
        {
            AccountsTests.Books();
            // the year before, with no profit and loss posted: what it carries forward sums to nothing
            GeneralClass.InsUpDeleCall("Insert into mFinYear (CompID, FinCode, FinYearName, StartDate, EndDate) values ('COID1001', 'FNY10000', '2025-2026', '2025-04-01', '2026-03-31')");
            try
            {
                var f = AccountsTests.Open<frmBalanceSheet>();
                AccountsTests.Set(f, "dtpBillsFrom", AccountsTests.May1); AccountsTests.Set(f, "dtpBillsTo", AccountsTests.May31);
                Dialogs.Answer(() => AccountsTests.Set(f, "cbFormatType", 0));
                var g = (DataGridView)AccountsTests.C(f, "dgvDetail");
                // The last two rows both read No Profit / No Loss, one for the year before and one
                // for the year shown.
                Assert.Equal(new[] { "No Profit / No Loss", "No Profit / No Loss" }, new[] { g.RowCount - 2, g.RowCount - 1 }.Select(r => AccountsTests.Row(g, r, 0)[0]));
                // The totals stay at 0 and 690, so the earlier year adds nothing.
                Assert.Equal(new[] { "0", "690.00" }, new[] { "txtTotalDr", "txtTotalCr" }.Select(n => AccountsTests.C(f, n).Text));
                f.Close();
            }
            finally { GeneralClass.InsUpDeleCall("Delete from mFinYear Where FinCode='FNY10000'"); }
        }
    }
}
