/*
 * Drives the voucher entry form through its own private handlers and public commands, against a
 * shared database that Data seeds and that the tests query back with One. Each test calls Open to
 * set the company globals, seed the ledgers and series once per database, show the form for one
 * voucher type and fix its date. It then enters lines with Line, runs SAVE, LIST, MODIFY, PRINT or
 * DELETE through Call, and checks Dialogs.Shown against the form's messages and the tables against
 * the expected rows. ListAndOpen must come before MODIFY, PRINT, DELETE or a cancel, so those act
 * on a voucher loaded from the list rather than the one being typed. Tests that change
 * GeneralClass globals or add series restore or delete them in finally, so later tests start from
 * the seeded state.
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
    /// frmVoucherEntry driven through its own code under Xvfb: ledger lines entered as the keys
    /// would (name, Enter, amount, Enter), then the form's ICommon methods and list/open handlers.
    /// </summary>
    public class VoucherTests : ReportTest
    {
        /// <summary>
        /// Holds the Database.Made value that Data last seeded for, so the inserts below run once
        /// for each value it takes rather than once per test.
        /// </summary>
        static int made = -1;

        /// <summary>Ledgers with an opening row (the lookup lists ledgers through tPartyLedger) and a series for each voucher type.</summary>
        static void Data()
        {
            Database.Ready();
            // These globals are set on every call, before the early return, so a test that
            // switched CurrUser or a rights table still leaves the next test the same company,
            // year and user.
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            GeneralClass.BackDateAccountVoucherEntryAllowed = true;
            GeneralClass.AskPrintDetailReqrd = "False";
            // Matches the SttNo of the STV27 state inserted below, which is the SttCode of every
            // seeded ledger, so all of them sit in the company's own state.
            GeneralClass.MainCompanyStateNo = 27;
            // Returns before any insert once this database has been seeded; a second insert of the
            // same codes would give the lookups duplicate ledgers.
            if (made == Database.Made) return;
            made = Database.Made;
            Sql("Insert into mState (SttCode, State, SttNo) values ('STV27', 'Home State', 27)");
            // Each group's code is its name after "AG ", for example "AG CASH-IN-HAND", which is
            // how the ledger inserts below refer to it.
            foreach (var g in new[] { "CASH-IN-HAND", "BANK ACCOUNTS", "SUNDRY DEBTORS", "INDIRECT EXPENSES" })
                Sql("Insert into mAcGroup (CompId, AcgCode, GroupName) values ('COID1001', 'AG " + g + "', '" + g + "')");
            // Each entry is code|name|group; the names start with V so tests can type a short
            // prefix such as "Vparty" and get the one ledger.
            foreach (var l in new[] { "LDG30001|Vcash In Hand|CASH-IN-HAND", "LDG30002|Vbank Current|BANK ACCOUNTS", "LDG30003|Vparty Traders|SUNDRY DEBTORS", "LDG30004|Vexpense Freight|INDIRECT EXPENSES" })
            {
                var p = l.Split('|');
                // 'Balance Only' ledgers have no bills to adjust; BillByBillDebtor inserts its
                // debtors with 'Bill By Bill' instead.
                Sql("Insert into mLedger (CompID, LdgCode, Party, AcgCode, BalanceType, SttCode) values ('COID1001', '" + p[0] + "', '" + p[1] + "', 'AG " + p[2] + "', 'Balance Only', 'STV27')");
                // An Opening debit of 1000 under tran number OP; the voucher assertions filter
                // tPartyLedger by the voucher's own number, so these rows never count in them.
                Sql("Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Opening', '" + p[0] + "', 'OP', '2026-04-01', 0, 0, 0, 1000, 'FNY10001')");
            }
            // Each entry is type|series code; the code, followed by a hyphen, is also the number
            // prefix, so Receipt numbers start "RC-".
            foreach (var s in new[] { "Receipt|RC", "Payment|PY", "Contra|CO", "Journal|JV", "Debit Note|DN", "Credit Note|CN" })
            {
                var p = s.Split('|');
                // Four digits starting at 1 give a first number shaped like the preview, for
                // example "RC-0001"; tests assert only the prefix.
                Sql("Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', '" + p[1] + "', '" + p[0] + "', '" + p[1] + "-', '', 4, 1, '" + p[1] + "-0001', 'FNY10001')");
            }
        }

        /// <summary>
        /// Shows a fresh form of the given voucher type, seeded and dated, ready for lines; tests
        /// close it themselves.
        /// </summary>
        internal static frmVoucherEntry Open(string type)
        {
            Data();
            // Set before the form is made, so this one global decides which type, series and
            // tables the new form works with.
            GeneralClass.VoucherType = type;
            var f = new frmVoucherEntry();
            // Showing inside Dialogs.Answer lets any message the form raises while loading be
            // answered; DoEvents runs the messages Show queued.
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            // A fixed date inside the seeded year, so saved vouchers and the day counts in the
            // rights tests do not depend on the clock.
            Set(f, "dtpVoucherDate", new DateTime(2026, 5, 10));
            return f;
        }

        /// <summary>
        /// Searches nested controls too; Single throws if the name is absent or used twice, so a
        /// renamed control fails the test at once.
        /// </summary>
        static Control C(Form f, string name) => f.Controls.Find(name, true).Single();

        /// <summary>
        /// Sets a control as a user would: a picker by DateTime, a combo by index when given an
        /// int, anything else through its Text.
        /// </summary>
        static void Set(Form f, string name, object value)
        {
            var c = C(f, name);
            // A ComboBox given a non-int value falls to the last branch and gets its Text set
            // instead of an index.
            if (c is DateTimePicker d) d.Value = (DateTime)value;
            else if (c is ComboBox cb && value is int i) cb.SelectedIndex = i;
            else c.Text = value.ToString();
        }

        /// <summary>Runs one of the form's own methods or handlers (private ones too).</summary>
        internal static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        /// <summary>
        /// The KeyPress argument for the Enter key ('\r'); one instance is shared by every handler
        /// call in this class.
        /// </summary>
        static readonly KeyPressEventArgs Enter = new KeyPressEventArgs('\r');

        /// <summary>One ledger line as typed: Dr/Cr, the name, Enter, the amount, Enter.</summary>
        internal static void Line(Form f, string drCr, string party, decimal amount)
        {
            // Index 0 of cbTypeDrCr is Dr and 1 is Cr.
            Set(f, "cbTypeDrCr", drCr == "Dr" ? 0 : 1);
            // Typed inside Dialogs.Answer because the form may answer a name with a message; a
            // prefix such as "Vparty" ends up as the full ledger name, as the grid check in the
            // receipt test shows.
            Dialogs.Answer(() => Set(f, "txtParty", party));
            // Enter first, then Leave, in the order a real Enter followed by focus moving on would
            // raise them.
            Call(f, "txtParty_KeyPress", C(f, "txtParty"), Enter);
            Call(f, "txtParty_Leave", C(f, "txtParty"), EventArgs.Empty);
            // A Dr line's amount goes in the debit box and a Cr line's in the credit box, and the
            // handler name follows the box, for example "txtDebit_KeyPress".
            string box = drCr == "Dr" ? "txtDebit" : "txtCredit";
            // A decimal reaches the box through its ToString, so 12345678.91m is typed as its
            // digits with the paise.
            Set(f, box, amount);
            // Enter on the amount ends the line, which then shows as a row of dgv1.
            Call(f, box + "_KeyPress", C(f, box), Enter);
        }

        static DataGridView Grid(Form f, string name) => (DataGridView)C(f, name);

        /// <summary>
        /// Runs a statement through the program's own call, so test rows go in exactly as the
        /// program would write them.
        /// </summary>
        static void Sql(string sql) => GeneralClass.InsUpDeleCall(sql);

        /// <summary>
        /// Returns the first column of the first row as text, or null when no row comes back; a
        /// database null reads as "".
        /// </summary>
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).FirstOrDefault();

        /// <summary>Lists the vouchers of the form's type and opens the one numbered no, as a double-click on the list does.</summary>
        static void ListAndOpen(Form f, string no)
        {
            // LIST fills dgvList with the vouchers of the form's current type.
            Call(f, "LIST");
            var list = Grid(f, "dgvList");
            // Single throws unless exactly one listed voucher has this number in its first cell.
            int r = list.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells[0].Value) == no).Index;
            // The current cell is moved as well as passing the row, since a real double-click
            // would move it there too.
            list.CurrentCell = list.Rows[r].Cells[0];
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, r));
        }

        /// <summary>
        /// The whole life of one receipt on one form: saved, checked in its tables, reopened, both
        /// lines changed to 700, printed and deleted.
        /// </summary>
        [Fact]
        public void Receipt_IsSavedListedOpenedModifiedPrintedAndDeleted()
        {
            var f = Open("Receipt");
            string no = C(f, "txtVoucherNo").Text;
            // Only the prefix is asserted; the digits depend on how many receipts the database
            // already holds.
            Assert.StartsWith("RC-", no);
            Line(f, "Cr", "Vparty", 500);
            Line(f, "Dr", "Vcash", 500);
            Set(f, "txtNarration", "cash received");
            Call(f, "SAVE");
            // The exact texts, spacing included, of the confirmation and then the result message;
            // the list holds only this call's messages.
            Assert.Equal(new[] { "Are you sure to SAVE  RECEIPT ?", "Receipt Saved" }, Dialogs.Shown);
            Assert.Equal("500.00", One("Select RecAmount from vReceipt Where RecNo='" + no + "'"));
            // Both lines of the receipt, the party's and the cash's, are stored as rows of
            // vRecDetail.
            Assert.Equal("2", One("Select count(*) from vRecDetail Where RecNo='" + no + "'"));
            // The party ledger LDG30003 is credited the 500 under the receipt's number.
            Assert.Equal("500.00", One("Select PLCredit from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='LDG30003'"));

            // Reloads the saved receipt from the list, so the grid below shows what was stored
            // rather than what was typed.
            ListAndOpen(f, no);
            var dgv1 = Grid(f, "dgv1");
            // Cell 2 holds the full name although only "Vparty" was typed.
            Assert.Equal("Vparty Traders", dgv1.Rows[0].Cells[2].Value);
            Assert.Equal("cash received", C(f, "txtNarration").Text);

            // modify: both lines to 700, as a double-click on each line and a new amount do
            Call(f, "dgv1_CellDoubleClick", dgv1, new DataGridViewCellEventArgs(2, 0));
            // Row 0 is the party's Cr line, so its new 700 goes through the credit box.
            Set(f, "txtCredit", 700); Call(f, "txtCredit_KeyPress", C(f, "txtCredit"), Enter);
            // Row 1 is made current before its double-click, as a click on it would do.
            dgv1.CurrentCell = dgv1.Rows[1].Cells[2];
            Call(f, "dgv1_CellDoubleClick", dgv1, new DataGridViewCellEventArgs(2, 1));
            // The cash line is Dr, so its new amount goes through the debit box; both sides now
            // read 700.
            Set(f, "txtDebit", 700); Call(f, "txtDebit_KeyPress", C(f, "txtDebit"), Enter);
            Call(f, "MODIFY");
            // The modify confirmation ends in a space after the question mark, unlike the save
            // one.
            Assert.Equal(new[] { "Are you sure to MODIFY RECEIPT ? ", "Receipt Voucher Updated" }, Dialogs.Shown);
            Assert.Equal("700.00", One("Select RecAmount from vReceipt Where RecNo='" + no + "'"));
            // The cash ledger LDG30001 now shows the new 700 debit, so MODIFY rewrote the ledger
            // rows as well as the head.
            Assert.Equal("700.00", One("Select PLDebit from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='LDG30001'"));

            // Reopened again so PRINT acts on the stored voucher.
            ListAndOpen(f, no);
            Call(f, "PRINT");
            // Last takes the newest open report window, the one this PRINT opened.
            var rep = Application.OpenForms.OfType<RptVouchers>().Last();
            // The rows the report was given are read from the DataTable behind the grid named
            // "rows" inside the viewer control.
            var rows = (DataTable)((DataGridView)rep.Controls.Find("crystalReportViewer1", true).Single().Controls["rows"]).DataSource;
            // One row for each of the receipt's two lines, both under its number.
            Assert.Equal(2, rows.Rows.Count);
            Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal(no, r["RecNo"]));
            rep.Close();

            Call(f, "DELETE");
            // The delete messages differ in wording from the save ones ("Receipt Voucher
            // Deleted").
            Assert.Equal(new[] { "Are you sure to Delete RECEIPT ?", "Receipt Voucher Deleted" }, Dialogs.Shown);
            Assert.Equal("0", One("Select count(*) from vReceipt Where RecNo='" + no + "'"));
            // No ledger row is left under the number, so both lines' postings went with the head.
            Assert.Equal("0", One("Select count(*) from tPartyLedger Where PLTranNo='" + no + "'"));
            f.Close();
        }

        /// <summary>A double-click on the grid's blank last row takes no line up for editing.</summary>
        [Fact]
        public void Receipt_DoubleClickOnTheBlankRow_TakesNoLine()
        {
            var f = Open("Receipt");
            Line(f, "Cr", "Vparty", 500);
            var dgv1 = Grid(f, "dgv1");
            // The last row of dgv1 is the blank new row; after one line there are two rows, so the
            // index is 1.
            Call(f, "dgv1_CellDoubleClick", dgv1, new DataGridViewCellEventArgs(2, dgv1.Rows.Count - 1));
            // The party box staying empty shows the double-click loaded no line.
            Assert.Equal("", C(f, "txtParty").Text);
            f.Close();
        }

        /// <summary>
        /// A GST inward journal, modified and deleted, leaves the bill adjustment of another type's
        /// voucher with the same number in place.
        /// </summary>
        [Fact]
        public void JournalGstInward_ModifiedAndDeleted_KeepsAnotherTypesBillsOfItsNumber()
        {
            Data();
            // A series for this type is added only here and removed in finally, so other tests
            // never see it.
            Sql("Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'GI', 'Journal (GST Inward)', 'GI-', '', 4, 1, 'GI-0001', 'FNY10001')");
            try
            {
                var f = Open("Journal (GST Inward)");
                string no = C(f, "txtVoucherNo").Text;
                // Party Cr 300 against expense Dr 300 keeps the journal balanced so SAVE accepts
                // it.
                Line(f, "Cr", "Vparty", 300);
                Line(f, "Dr", "Vexpense", 300);
                Call(f, "SAVE");
                // A bill adjustment of type Receipt that happens to carry the journal's number;
                // the journal must not treat it as its own.
                Sql("Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, FnYrCode) values ('COID1001', 'Receipt', 'LDG30003', 'INV-9', '" + no + "', '2026-05-10', 100, 0, 'FNY10001')");
                ListAndOpen(f, no);
                Set(f, "txtNarration", "changed");
                Call(f, "MODIFY");
                // Still the one row after MODIFY.
                Assert.Equal("1", One("Select count(*) from tParLedgBillAdjust Where PlaTranNo='" + no + "'"));
                ListAndOpen(f, no);
                Call(f, "DELETE");
                Assert.Equal(new[] { "Are you sure to Delete JOURNAL (GST INWARD) ?", "Journal Voucher Deleted" }, Dialogs.Shown);
                // Still the one row after DELETE, which reports itself as a journal deletion.
                Assert.Equal("1", One("Select count(*) from tParLedgBillAdjust Where PlaTranNo='" + no + "'"));
                f.Close();
            }
            finally { Sql("Delete from mSeries Where SerCode='GI'"); }
        }

        /// <summary>The HSN ledger list of a GST inward journal moves past the rows the party list holds.</summary>
        [Fact]
        public void JournalGstInward_HsnListMovedPastThePartyRows_TakesItsOwnRow()
        {
            Data();
            Sql("Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'GI', 'Journal (GST Inward)', 'GI-', '', 4, 1, 'GI-0001', 'FNY10001')");
            try
            {
                var f = Open("Journal (GST Inward)");
                // One Cr line first, so the next party box is open for a new line.
                Line(f, "Cr", "Vparty", 300);
                // the next party typed lists one ledger, the HSN search below four or more
                Dialogs.Answer(() => Set(f, "txtParty", "Vexpense"));
                // "V" matches the four seeded ledgers, and any added by other tests, so the HSN
                // list has more rows than the party list did.
                Set(f, "txtSearch", "V");
                var list = Grid(f, "dgvHsnList");
                // down to the last row and back up to the fourth ledger, which Enter takes
                foreach (int r in new[] { 3, list.RowCount - 1, 3 }) list.CurrentCell = list.Rows[r].Cells[0];
                string fourth = Convert.ToString(list.Rows[3].Cells[0].Value);
                Call(f, "dgvHsnList_KeyDown", list, new KeyEventArgs(Keys.Enter));
                // Enter must take the fourth row's text into txtSearch, not a row indexed from the
                // party list.
                Assert.Equal(fourth, C(f, "txtSearch").Text);
                f.Close();
            }
            finally { Sql("Delete from mSeries Where SerCode='GI'"); }
        }

        /// <summary>A credit note cancelled on a freshly opened screen takes its ledger rows with it.</summary>
        [Fact]
        public void CreditNote_CancelledOnAFreshScreen_RemovesItsLedgerRows()
        {
            // The credit note is saved on one form and cancelled on a new one, so nothing left in
            // the saving form's fields can help the cancel.
            var f = Open("Credit Note");
            string no = C(f, "txtVoucherNo").Text;
            Line(f, "Cr", "Vparty", 200);
            Line(f, "Dr", "Vexpense", 200);
            Call(f, "SAVE");
            f.Close();
            f = Open("Credit Note");
            ListAndOpen(f, no);
            // Alt+X goes through the form's own ProcessCmdKey with an empty Message, the way the
            // keystroke would reach it.
            Call(f, "ProcessCmdKey", new Message(), Keys.Alt | Keys.X);
            Assert.Equal("Credit Note Voucher Cancelled Successfully", Dialogs.Shown.Last());
            // Cancelling leaves no ledger row under the number.
            Assert.Equal("0", One("Select count(*) from tPartyLedger Where PLTranNo='" + no + "'"));
            f.Close();
        }

        /// <summary>
        /// A user's day limit is counted from this company's and year's voucher, not from an older
        /// one of the same number in another company.
        /// </summary>
        [Fact]
        public void Receipt_ModifiedAndDeletedByAUser_CountsDaysFromThisCompanysVoucher()
        {
            var f = Open("Receipt");
            string no = C(f, "txtVoucherNo").Text;
            // An older receipt with the same number but another company, dated some 25 years
            // before the new one; counted from it, the day limit below would be long passed.
            Sql("Insert into vReceipt (CompId, RecSno, RecNo, RecDate, FnYrCode) values ('COID9999', 1, '" + no + "', '2001-04-10', 'FNY10001')");
            var rights = new DataTable();
            // A rights table with only the columns the form reads for this check, one row for the
            // Receipt form.
            foreach (string c in new[] { "FormName", "OpSave", "OpModify", "OpDelete", "OpModifyDays" }) rights.Columns.Add(c);
            // Save, modify and delete allowed within 3650 days, about ten years; the new receipt
            // is well inside that and the foreign one well outside.
            rights.Rows.Add("Receipt", true, true, true, 3650);
            try
            {
                Line(f, "Cr", "Vparty", 100);
                Line(f, "Dr", "Vcash", 100);
                Call(f, "SAVE");
                ListAndOpen(f, no);
                Set(f, "txtNarration", "changed");
                // The user and rights switch only after SAVE, so the save still runs as ADMIN and
                // only MODIFY and DELETE are checked against the rights.
                GeneralClass.CurrUser = "CLERK"; GeneralClass.dtUsrAuthAssigned = rights;
                Call(f, "MODIFY");
                // The normal update message shows that the day count came from this company's
                // receipt.
                Assert.Equal(new[] { "Are you sure to MODIFY RECEIPT ? ", "Receipt Voucher Updated" }, Dialogs.Shown);
                ListAndOpen(f, no);
                Call(f, "DELETE");
                Assert.Equal(new[] { "Are you sure to Delete RECEIPT ?", "Receipt Voucher Deleted" }, Dialogs.Shown);
                f.Close();
            }
            finally
            {
                // Resets the user and removes the foreign receipt even when an assertion fails.
                GeneralClass.CurrUser = "ADMIN";
                Sql("Delete from vReceipt Where CompId='COID9999'");
            }
        }

        /// <summary>
        /// A receipt into two banks, modified, keeps each bank's reconciliation row with its own
        /// amount (the rows are updated in place once a voucher has them).
        /// </summary>
        [Fact]
        public void Receipt_IntoTwoBanks_ModifiedKeepsEachBanksReconciliation()
        {
            Data();
            // A second bank ledger; its name starts with Y so typing "Ybank" cannot match Vbank
            // Current.
            Sql("Insert into mLedger (CompID, LdgCode, Party, AcgCode, BalanceType, SttCode) values ('COID1001', 'LDG30007', 'Ybank Savings', 'AG BANK ACCOUNTS', 'Balance Only', 'STV27')");
            // Given an opening row like the seeded ledgers so the lookup lists it.
            Sql("Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Opening', 'LDG30007', 'OP', '2026-04-01', 0, 0, 0, 1000, 'FNY10001')");
            var f = Open("Receipt");
            string no = C(f, "txtVoucherNo").Text;
            Line(f, "Cr", "Vparty", 500);
            Line(f, "Dr", "Vbank", 300);
            // Party Cr 500 against two Dr bank lines of 300 and 200, which balance it.
            Line(f, "Dr", "Ybank", 200);
            Call(f, "SAVE");
            ListAndOpen(f, no);
            Set(f, "txtNarration", "changed");
            Call(f, "MODIFY");
            Assert.Equal(new[] { "Are you sure to MODIFY RECEIPT ? ", "Receipt Voucher Updated" }, Dialogs.Shown);
            // One reconciliation row per bank ledger, ordered by code: LDG30002 keeps 300 and
            // LDG30007 keeps 200 after the modify, rather than both taking one amount.
            Assert.Equal("LDG30002 300.00 LDG30007 200.00", One("Select group_concat(BrLdgCode, ' ', BrTranAmount order by BrLdgCode separator ' ') from tBankReconciliation Where BrTranNo='" + no + "'"));
            f.Close();
        }

        /// <summary>
        /// The other types save, modify and delete through their own code and tables; the party
        /// line comes first (the head takes its amount), the second ledger balances it.
        /// </summary>
        [Theory]
        [InlineData("Payment", "PY-", "vPayment", "Pay", "Dr|Vparty", "Cr|Vcash", "Payment Voucher Deleted")]
        [InlineData("Contra", "CO-", "vContra", "Con", "Cr|Vcash", "Dr|Vbank", "Contra Voucher Deleted")]
        [InlineData("Journal", "JV-", "vJournal", "Jor", "Cr|Vparty", "Dr|Vexpense", "Journal Voucher Deleted")]
        [InlineData("Debit Note", "DN-", "vDebitNote", "Dn", "Dr|Vparty", "Cr|Vexpense", "Debit/Note Deleted")]
        [InlineData("Credit Note", "CN-", "vCreditNote", "Cn", "Cr|Vparty", "Dr|Vexpense", "Credit/Note Deleted")]
        public void Voucher_IsSavedOpenedModifiedPrintedAndDeleted(string type, string prefix, string table, string pre, string first, string second, string deleted)
        {
            // The parameters give each type's number prefix, head table, column prefix, its two
            // lines and its delete message; for Payment the amount column is PayAmount in
            // vPayment.
            var f = Open(type);
            string no = C(f, "txtVoucherNo").Text;
            Assert.StartsWith(prefix, no);
            // Each line is given as "Dr|Name" or "Cr|Name" and split into side and name.
            Line(f, first.Split('|')[0], first.Split('|')[1], 300);
            Line(f, second.Split('|')[0], second.Split('|')[1], 300);
            Call(f, "SAVE");
            // The messages are built from the type: "Are you sure to SAVE  PAYMENT ?" then
            // "Payment Saved".
            Assert.Equal(new[] { "Are you sure to SAVE  " + type.ToUpper() + " ?", type + " Saved" }, Dialogs.Shown);
            // The head holds the 300 of the party line, read from a column such as JorAmount where
            // JorNo is the number.
            Assert.Equal("300.00", One("Select " + pre + "Amount from " + table + " Where " + pre + "No='" + no + "'"));

            ListAndOpen(f, no);
            // Two lines plus the blank new row.
            Assert.Equal(3, Grid(f, "dgv1").Rows.Count);
            Set(f, "txtNarration", "changed");
            Call(f, "MODIFY");
            Assert.Equal(new[] { "Are you sure to MODIFY " + type.ToUpper() + " ? ", type + " Voucher Updated" }, Dialogs.Shown);
            // The narration column follows the same prefix, so the modify reached the head row.
            Assert.Equal("changed", One("Select " + pre + "Narration from " + table + " Where " + pre + "No='" + no + "'"));

            ListAndOpen(f, no);
            Call(f, "PRINT");
            var rep = Application.OpenForms.OfType<RptVouchers>().Last();
            var rows = (DataTable)((DataGridView)rep.Controls.Find("crystalReportViewer1", true).Single().Controls["rows"]).DataSource;
            // One report row for each of the voucher's two lines.
            Assert.Equal(2, rows.Rows.Count);
            rep.Close();

            Call(f, "DELETE");
            // The delete message is not built from the type; debit and credit notes answer
            // "Debit/Note Deleted" and "Credit/Note Deleted".
            Assert.Equal(new[] { "Are you sure to Delete " + type.ToUpper() + " ?", deleted }, Dialogs.Shown);
            Assert.Equal("0", One("Select count(*) from " + table + " Where " + pre + "No='" + no + "'"));
            Assert.Equal("0", One("Select count(*) from tPartyLedger Where PLTranNo='" + no + "'"));
            f.Close();
        }

        /// <summary>
        /// Cheque Print of a payment prints that payment's cheque; a debit note falls to the same
        /// cheque layout, and a journal's Print to the payment layout, each limited to the
        /// voucher's number, so no payment comes out.
        /// </summary>
        [Fact]
        public void ChequePrintAndPrint_PrintOnlyTheVouchersOwnRows()
        {
            Data();
            // A payment and its detail line put straight into the tables, with cheque number
            // 111222, so the cheque print has a known voucher to find.
            Sql("Insert into vPayment (CompId, PaySno, PayNo, PayDate, PayType, PayLdgCode, PayAmount, PayChNo, FnYrCode) values ('COID1001', 90, 'PYQ-90', '2026-05-10', 'Cr', 'LDG30002', 400, '111222', 'FNY10001')");
            Sql("Insert into vPayDetail (CompId, PayNo, PaySr, PayType, PayLdgCode, PayAmount) values ('COID1001', 'PYQ-90', 1, 'Dr', 'LDG30003', 400)");
            // A debit note head with no payment of its number, to show its cheque print picks up
            // no payment.
            Sql("Insert into vDebitNote (CompId, DnSno, DnNo, DnDate, DnType, DnLdgCode, DnAmount, FnYrCode) values ('COID1001', 90, 'DNQ-90', '2026-05-10', 'Dr', 'LDG30003', 250, 'FNY10001')");
            try
            {
                // Each entry is type|voucher number|print format index|report name; the report
                // writes its output to a text file of that name.
                foreach (var v in new[] { "Payment|PYQ-90|2|ChequePayment", "Debit Note|DNQ-90|2|ChequePayment", "Journal|JVQ-90|1|Payment" })
                {
                    var p = v.Split('|');
                    var f = Open(p[0]);
                    // The number is typed straight into the box rather than chosen from the list.
                    Set(f, "txtVoucherNo", p[1]);
                    Set(f, "cbPrintFormat", int.Parse(p[2]));
                    string file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, p[3] + ".txt");
                    // The old output is removed first, so the read below sees only what this print
                    // wrote.
                    System.IO.File.Delete(file);
                    // Enter on the print format runs the print; the call is wrapped in
                    // SettingsTests.AnswerPrintDialog.
                    SettingsTests.AnswerPrintDialog(() => Call(f, "cbPrintFormat_KeyPress", C(f, "cbPrintFormat"), Enter));
                    var lines = System.IO.File.ReadAllLines(file);
                    // the report's name, the payment view's columns, then the payment's line alone
                    Assert.Contains("PayNo", lines[1]);
                    // Three lines for the payment (name, columns, its one row) and two for the
                    // debit note and journal, whose numbers match no payment.
                    Assert.Equal(v.StartsWith("Payment") ? 3 : 2, lines.Length);
                    f.Close();
                }
            }
            finally
            {
                // Removes the inserted payment, its detail and the debit note even when an
                // assertion fails.
                Sql("Delete from vPayment Where PayNo='PYQ-90'"); Sql("Delete from vPayDetail Where PayNo='PYQ-90'"); Sql("Delete from vDebitNote Where DnNo='DNQ-90'");
            }
        }

        /// <summary>Enter on a contra's cheque number moves on to the cheque date: only receipts and payments look for a repeated cheque.</summary>
        [Fact]
        public void Contra_EnterOnTheChequeNo_MovesToTheChequeDate()
        {
            var f = Open("Contra");
            Line(f, "Cr", "Vcash", 100);
            Line(f, "Dr", "Vbank", 100);
            // Any six digits; a contra never looks the number up, so its value does not matter.
            Set(f, "txtChNo", "123456");
            // Focused first, so the move to the next control can be seen in ActiveControl.
            C(f, "txtChNo").Focus();
            Call(f, "txtChNo_KeyDown", C(f, "txtChNo"), new KeyEventArgs(Keys.Return));
            // No message, as a repeated cheque check would raise one.
            Assert.Empty(Dialogs.Shown);
            Assert.Same(C(f, "dtpChDate"), f.ActiveControl);
            f.Close();
        }

        /// <summary>
        /// Alt+X on a Receipt (Other) or a GST inward journal cancels it in its own tables (the head
        /// marked, its lines and ledger rows gone) and leaves a receipt or journal of the same number alone.
        /// </summary>
        [Theory]
        [InlineData("Receipt (Other)", "vReceiptOther|RecOt|vRecOtherDetail", "Receipt", "vReceipt|Rec|vRecDetail")]
        [InlineData("Journal (GST Inward)", "vJournalGstInw|JvInw|vJorGstInwDetail", "Journal", "vJournal|Jor|vJorDetail")]
        public void ReceiptOtherOrGstInwardJournal_Cancelled_IsMarkedInItsOwnTables(string type, string tables, string twinType, string twinTables)
        {
            Data();
            // Keeps the setting to restore in finally; every voucher in this test uses this one
            // number.
            string other = GeneralClass.ReceiptOtherReqrd, no = "XC-0001";
            GeneralClass.ReceiptOtherReqrd = "True";
            // Reads one voucher's state under the shared number as "cancel flag, line count,
            // ledger row count", the ledger rows taken only for the given transaction type.
            Func<string, string, string> state = (ty, tb) =>
            {
                var t = tb.Split('|');
                // The head and detail table names and the column prefix come from the
                // pipe-separated tables argument.
                return One("Select concat((Select " + t[1] + "Cancel from " + t[0] + " Where " + t[1] + "No='" + no + "'), ' ', (Select count(*) from " + t[2] + " Where " + t[1] + "No='" + no + "'), ' ', (Select count(*) from tPartyLedger Where PLTranNo='" + no + "' and PLTranType='" + ty + "'))");
            };
            // Series code XS for the type under test, removed in finally.
            Sql("Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'XS', '" + type + "', 'XS-', '', 4, 1, 'XS-0001', 'FNY10001')");
            try
            {
                // Inserts the same voucher, one Cr and one Dr line of 100 and a ledger row, first
                // in the tested type's tables and then in its twin's.
                foreach (var v in new[] { type + "|" + tables, twinType + "|" + twinTables }.Select(x => x.Split('|')))
                {
                    Sql("Insert into " + v[1] + " (CompId, " + v[2] + "Sno, " + v[2] + "No, " + v[2] + "Date, " + v[2] + "Type, " + v[2] + "LdgCode, " + v[2] + "Amount, FnYrCode) values ('COID1001', 1, '" + no + "', '2026-05-10', 'Cr', 'LDG30003', 100, 'FNY10001')");
                    // Two detail rows, serial 0 and 1, so a voucher left alone counts 2 lines.
                    Sql("Insert into " + v[3] + " (CompId, " + v[2] + "No, " + v[2] + "Sr, " + v[2] + "Type, " + v[2] + "LdgCode, " + v[2] + "Amount, FnYrCode) values ('COID1001', '" + no + "', 0, 'Cr', 'LDG30003', 100, 'FNY10001'), ('COID1001', '" + no + "', 1, 'Dr', 'LDG30001', 100, 'FNY10001')");
                    Sql("Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', '" + v[0] + "', 'LDG30003', '" + no + "', '2026-05-10', 0, 0, 100, 0, 'FNY10001')");
                }
                var f = Open(type);
                ListAndOpen(f, no);
                Call(f, "ProcessCmdKey", new Message(), Keys.Alt | Keys.X);
                // The cancel messages name the type inside the question.
                Assert.Equal(new[] { "Are you sure to CANCEL This Voucher (" + type + " ) ? ", type + " Voucher Cancelled Successfully" }, Dialogs.Shown);
                // "1 0 0": the head is marked, its two lines and its ledger row are gone.
                Assert.Equal("1 0 0", state(type, tables));
                // "0 2 1": the twin reads 0 for its flag and keeps both lines and its ledger row.
                Assert.Equal("0 2 1", state(twinType, twinTables));
                f.Close();
            }
            finally
            {
                // Restores the setting and removes both vouchers' heads, lines and ledger rows and
                // the series whatever happened.
                GeneralClass.ReceiptOtherReqrd = other;
                foreach (var t in new[] { tables, twinTables }.Select(x => x.Split('|')))
                {
                    Sql("Delete from " + t[0] + " Where " + t[1] + "No='" + no + "'");
                    Sql("Delete from " + t[2] + " Where " + t[1] + "No='" + no + "'");
                }
                Sql("Delete from tPartyLedger Where PLTranNo='" + no + "'");
                Sql("Delete from mSeries Where SerCode='XS'");
            }
        }

        /// <summary>A payment out of the bank reaches its reconciliation with the whole amount, paise included.</summary>
        [Fact]
        public void Payment_FromTheBank_ReconcilesTheWholeAmount()
        {
            var f = Open("Payment");
            string no = C(f, "txtVoucherNo").Text;
            // A payment large enough, with paise, to show any loss of digits or of the paise in
            // the stored amount.
            Line(f, "Dr", "Vparty", 12345678.91m);
            Line(f, "Cr", "Vbank", 12345678.91m);
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to SAVE  PAYMENT ?", "Payment Saved" }, Dialogs.Shown);
            // The bank's reconciliation row reads back the whole 12345678.91.
            Assert.Equal("12345678.91", One("Select BrTranAmount from tBankReconciliation Where BrTranNo='" + no + "'"));
            f.Close();
        }

        /// <summary>A user may modify a Receipt (Other) only within the days his rights give, as the other types.</summary>
        [Fact]
        public void ReceiptOther_ModifiedPastTheUsersDays_IsRefused()
        {
            Data();
            string other = GeneralClass.ReceiptOtherReqrd;
            // Receipt (Other) is used only with this setting on; it is restored in finally.
            GeneralClass.ReceiptOtherReqrd = "True";
            Sql("Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'RO', 'Receipt (Other)', 'RO-', '', 4, 1, 'RO-0001', 'FNY10001')");
            var rights = new DataTable();
            foreach (string c in new[] { "FormName", "OpModify", "OpModifyDays" }) rights.Columns.Add(c);
            // Modify allowed, but within 0 days.
            rights.Rows.Add("Receipt (Other)", true, 0);
            try
            {
                var f = Open("Receipt (Other)");
                string no = C(f, "txtVoucherNo").Text;
                Line(f, "Cr", "Vparty", 100);
                Line(f, "Dr", "Vcash", 100);
                Call(f, "SAVE");
                ListAndOpen(f, no);
                Set(f, "txtNarration", "changed");
                // Switched after SAVE, so only the MODIFY is checked against the 0-day right.
                GeneralClass.CurrUser = "CLERK"; GeneralClass.dtUsrAuthAssigned = rights;
                Call(f, "MODIFY");
                // The refusal follows the confirmation; the message starts and ends with a space.
                Assert.Equal(new[] { "Are you sure to MODIFY RECEIPT (OTHER) ? ", " Modification not allowed after 0 Day(s) From Entry Date " }, Dialogs.Shown);
                // The narration is still the empty one saved, so the refused modify wrote nothing;
                // a null reads as "" through One.
                Assert.Equal("", One("Select RecOtNarration from vReceiptOther Where RecOtNo='" + no + "'"));
                f.Close();
            }
            finally
            {
                GeneralClass.CurrUser = "ADMIN"; GeneralClass.ReceiptOtherReqrd = other;
                Sql("Delete from mSeries Where SerCode='RO'");
            }
        }

        /// <summary>The next manual number of a debit note follows the highest saved one as a number (10 after 9).</summary>
        [Fact]
        public void DebitNote_ManualNumberFollowsTheHighest()
        {
            Data();
            // As text "9" sorts above "10", so the highest manual number read as text would be 9;
            // stored as 9 and 10, a next number of 11 shows they are compared as numbers.
            Sql("Insert into vDebitNote (CompId, DnSno, DnNo, DnDate, VouManNo, FnYrCode) values ('COID1001', 1, 'DNM-9', '2026-05-01', '9', 'FNY10001'), ('COID1001', 2, 'DNM-10', '2026-05-02', '10', 'FNY10001')");
            try
            {
                var f = Open("Debit Note");
                // The form fills the next manual number as soon as it opens.
                Assert.Equal("11", C(f, "txtVouNoManual").Text);
                f.Close();
            }
            finally { Sql("Delete from vDebitNote Where DnNo in ('DNM-9', 'DNM-10')"); }
        }

        /// <summary>A cash voucher stored with no cheque date opens with its own narration and manual number.</summary>
        [Theory]
        [InlineData("Receipt", "vReceipt", "Rec", "Cr|Vparty", "Dr|Vcash")]
        [InlineData("Receipt (Other)", "vReceiptOther", "RecOt", "Cr|Vparty", "Dr|Vcash")]
        [InlineData("Payment", "vPayment", "Pay", "Dr|Vparty", "Cr|Vcash")]
        [InlineData("Contra", "vContra", "Con", "Cr|Vcash", "Dr|Vbank")]
        public void CashVoucher_WithNoChequeDate_OpensWithItsOwnNarration(string type, string table, string pre, string first, string second)
        {
            Data();
            string other = GeneralClass.ReceiptOtherReqrd;
            GeneralClass.ReceiptOtherReqrd = "True";
            // The Receipt (Other) series is added for every row of the theory, though only that
            // type needs it.
            Sql("Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'RO', 'Receipt (Other)', 'RO-', '', 4, 1, 'RO-0001', 'FNY10001')");
            try
            {
                var f = Open(type);
                string no = C(f, "txtVoucherNo").Text;
                Line(f, first.Split('|')[0], first.Split('|')[1], 200);
                Line(f, second.Split('|')[0], second.Split('|')[1], 200);
                Set(f, "txtNarration", "by hand");
                Call(f, "SAVE");
                // Clears the cheque date and sets a manual number directly in the table, a state
                // the form's own save does not produce here.
                Sql("Update " + table + " set " + pre + "ChDate=null, VouManNo='M7' Where " + pre + "No='" + no + "'");
                f.Close();
                // A new form, so the narration and manual number can come only from the stored
                // voucher.
                f = Open(type);
                ListAndOpen(f, no);
                // Opening a voucher with a null cheque date raises no message.
                Assert.Empty(Dialogs.Shown);
                Assert.Equal("by hand", C(f, "txtNarration").Text);
                Assert.Equal("M7", C(f, "txtVouNoManual").Text);
                f.Close();
            }
            finally
            {
                GeneralClass.ReceiptOtherReqrd = other;
                Sql("Delete from mSeries Where SerCode='RO'");
            }
        }

        /// <summary>
        /// A bill-by-bill debtor owes an opening bill (300) and a sale of the program's own series
        /// (600): Adj Ref lists both with their due dates, Enter on each takes them in turn (the
        /// opening bill whole, the sale for what is left), and the receipt saves both adjustments.
        /// </summary>
        [Fact]
        public void Receipt_AdjustsThePartysPendingBills()
        {
            // The debtor owes 900 in all, its opening bill of 300 and its sale of 600.
            BillByBillDebtor("LDG30005", "Vbill", "OB7", "INV-0001");
            var f = Open("Receipt");
            string no = C(f, "txtVoucherNo").Text;
            // A 700 receipt: more than the 300 opening bill, less than both bills together.
            Line(f, "Cr", "Vbill", 700);
            var selected = Grid(f, "dgvDueSelected");
            // Enter on the selected-dues grid opens the pending bills.
            Call(f, "dgvDueSelected_PreviewKeyDown", selected, new PreviewKeyDownEventArgs(Keys.Return));
            Assert.Empty(Dialogs.Shown);
            var pending = Grid(f, "dgvDuePending");
            // Rows with an empty first cell are skipped; each bill shows its number and its due
            // date, taken from the last date of its adjustment row.
            Assert.Equal(new[] { "OB7|15/03/2026", "INV-0001|20/05/2026" }, pending.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[0].Value != null).Select(r => r.Cells[0].Value + "|" + r.Cells[2].Value));
            // The first Enter takes the opening bill whole, 300, leaving 400 of the 700.
            Call(f, "dgvDuePending_KeyPress", pending, Enter);
            // The second takes the sale for the 400 left, closing the panel.
            Call(f, "dgvDuePending_KeyPress", pending, Enter);
            Assert.False(C(f, "pnlDuesAdjustment").Visible);
            Line(f, "Dr", "Vcash", 700);
            Call(f, "SAVE");
            // Saved in pick order as 300 against OB7 and 400 against INV-0001, which add up to the
            // 700.
            Assert.Equal("OB7 300.00 INV-0001 400.00", One("Select group_concat(PlaInvoiceNo, ' ', PlaCredit order by PlaSerial separator ' ') from tParLedgBillAdjust Where PlaTranNo='" + no + "'"));
            f.Close();
        }

        /// <summary>
        /// A transport company that posts its ledger on lorry memos: a receipt reopened for
        /// modifying lists the party's pending bills for Adj Ref, as a new receipt does.
        /// </summary>
        [Fact]
        public void Receipt_OfALorryMemoTransport_ModifiedListsThePendingBills()
        {
            BillByBillDebtor("LDG30009", "Lbill", "OB9", "LM-0001");
            // The three company globals are kept to be restored in finally, since other tests need
            // them unchanged.
            string type = GeneralClass.CompType, sub = GeneralClass.CompSubType, ledgerOn = GeneralClass.TptLedgerEntryOn;
            // Sets the company as a transport one whose ledger is posted on lorry memos.
            GeneralClass.CompType = "TPT"; GeneralClass.CompSubType = ""; GeneralClass.TptLedgerEntryOn = "LorryMemo";
            try
            {
                var f = Open("Receipt");
                string no = C(f, "txtVoucherNo").Text;
                Line(f, "Cr", "Lbill", 300);
                // Opens the pending bills and takes the first, the 300 opening bill, which the 300
                // receipt covers exactly.
                Call(f, "dgvDueSelected_PreviewKeyDown", Grid(f, "dgvDueSelected"), new PreviewKeyDownEventArgs(Keys.Return));
                Call(f, "dgvDuePending_KeyPress", Grid(f, "dgvDuePending"), Enter);
                Line(f, "Dr", "Vcash", 300);
                Call(f, "SAVE");
                Assert.Equal(new[] { "Are you sure to SAVE  RECEIPT ?", "Receipt Saved" }, Dialogs.Shown);

                ListAndOpen(f, no);
                // Loads the saved party line for editing.
                Call(f, "dgv1_CellDoubleClick", Grid(f, "dgv1"), new DataGridViewCellEventArgs(2, 0));
                // Re-entering the amount brings up the pending bills for Adj Ref again.
                Set(f, "txtCredit", 300); Call(f, "txtCredit_KeyPress", C(f, "txtCredit"), Enter);
                Assert.Empty(Dialogs.Shown);
                // Both bills, the one already adjusted by this receipt and the lorry memo, are
                // listed as for a new receipt.
                Assert.Equal(new[] { "OB9", "LM-0001" }, Grid(f, "dgvDuePending").Rows.Cast<DataGridViewRow>().Where(r => r.Cells[0].Value != null).Select(r => r.Cells[0].Value.ToString()));
                f.Close();
            }
            finally { GeneralClass.CompType = type; GeneralClass.CompSubType = sub; GeneralClass.TptLedgerEntryOn = ledgerOn; }
        }

        /// <summary>A bill-by-bill debtor with an opening bill ob of 300 and a sale inv of 600 due 20-05-2026.</summary>
        static void BillByBillDebtor(string ldg, string name, string ob, string inv)
        {
            Data();
            // A 'Bill By Bill' debtor in the sundry debtors group, named with " Debtor" after the
            // given prefix.
            Sql("Insert into mLedger (CompID, LdgCode, Party, AcgCode, BalanceType, SttCode) values ('COID1001', '" + ldg + "', '" + name + " Debtor', 'AG SUNDRY DEBTORS', 'Bill By Bill', 'STV27')");
            // An opening debit of 900, the total of the two bills below.
            Sql("Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Opening', '" + ldg + "', 'OP', '2026-04-01', 0, 0, 0, 900, 'FNY10001')");
            // Values follow the table's column order; the opening bill owes 300 and its last date
            // is its due date.
            Sql("Insert into tParLedgBillAdjust values ('COID1001', 'Opening', '" + ldg + "', '" + ob + "', '" + ldg + "', '" + ldg + "', '2026-03-15', 0, 300, '" + ob + " Dt. 15-03-2026', ' ', '2026-03-15', 'FNY10001', 300, '2026-03-15')");
            // The sale owes 600, dated a month before its due date, which is the last value.
            Sql("Insert into tParLedgBillAdjust values ('COID1001', 'Sale', '" + ldg + "', '" + inv + "', '0', '" + inv + "', '2026-04-20', 0, 600, '" + inv + " Dt. 20-04-2026', ' ', '2026-04-20', 'FNY10001', 600, '2026-05-20')");
        }

        /// <summary>
        /// Proceed with 300 of a 700 receipt adjusted leaves the next Adj Ref row without a bill:
        /// the code's own message shows, the panel stays, and taking the next bill finishes it.
        /// </summary>
        [Fact]
        public void Receipt_ProceedWithABillStillToPick_AsksForParticulars()
        {
            BillByBillDebtor("LDG30006", "Wbill", "OB8", "INV-0002");
            var f = Open("Receipt");
            Line(f, "Cr", "Wbill", 700);
            // Opens the pending bills for the 700 receipt.
            Call(f, "dgvDueSelected_PreviewKeyDown", Grid(f, "dgvDueSelected"), new PreviewKeyDownEventArgs(Keys.Return));
            // Takes the 300 opening bill, leaving 400 to adjust.
            Call(f, "dgvDuePending_KeyPress", Grid(f, "dgvDuePending"), Enter);
            // Proceed with 400 still unpicked leaves the next Adj Ref row without a bill.
            Call(f, "btnProceed_Click", C(f, "btnProceed"), EventArgs.Empty);
            Assert.Equal(new[] { "Please Check Particulars !!" }, Dialogs.Shown);
            // The panel stays open so the bill can still be chosen.
            Assert.True(C(f, "pnlDuesAdjustment").Visible);
            // Taking the sale for the remaining 400 completes the adjustment and closes the panel
            // without a message.
            Call(f, "dgvDuePending_KeyPress", Grid(f, "dgvDuePending"), Enter);
            Assert.Empty(Dialogs.Shown);
            Assert.False(C(f, "pnlDuesAdjustment").Visible);
            f.Close();
        }

        /// <summary>The company's own Cash and DISCOUNT A/C, which no voucher has posted to yet, are listed and taken.</summary>
        [Fact]
        public void Payment_TakesTheCompanysCash_AndAJournalItsDiscountAccount()
        {
            var f = Open("Payment");
            string no = C(f, "txtVoucherNo").Text;
            Line(f, "Dr", "Vparty", 250);
            // "Cash" resolves to the company's own cash ledger LDG10001, not to "Vcash In Hand",
            // and this file inserts no opening row for it.
            Line(f, "Cr", "Cash", 250);
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to SAVE  PAYMENT ?", "Payment Saved" }, Dialogs.Shown);
            // The company's cash is credited the 250 under the payment's number.
            Assert.Equal("250.00", One("Select PLCredit from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='LDG10001'"));
            f.Close();
            f = Open("Journal");
            no = C(f, "txtVoucherNo").Text;
            Line(f, "Cr", "Vparty", 40);
            // "DISCOUNT" resolves to the company's discount ledger LDG09999, debited the 40.
            Line(f, "Dr", "DISCOUNT", 40);
            Call(f, "SAVE");
            Assert.Equal("40.00", One("Select PLDebit from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='LDG09999'"));
            f.Close();
        }

        /// <summary>
        /// A journal with no lines and one with 400 Cr against 300 Dr are both refused, and no
        /// journal is written.
        /// </summary>
        [Fact]
        public void EmptyOrUnbalancedVoucher_IsRefusedWithTheCodesMessage()
        {
            var f = Open("Journal");
            // The count before any save, to compare with afterwards.
            string journals = One("Select count(*) from vJournal");
            Call(f, "SAVE");
            // With no lines the debit and credit totals are both zero, yet the save is still
            // refused with the not-equal message.
            Assert.Equal(new[] { "Are you sure to SAVE  JOURNAL ?", "Debit/Credit not equal Check Entry" }, Dialogs.Shown);
            Line(f, "Cr", "Vparty", 400);
            Line(f, "Dr", "Vexpense", 300);
            Call(f, "SAVE");
            // 400 Cr against 300 Dr leaves the two totals 100 apart.
            Assert.Equal(new[] { "Are you sure to SAVE  JOURNAL ?", "Debit/Credit not equal Check Entry" }, Dialogs.Shown);
            // Neither attempt added a journal.
            Assert.Equal(journals, One("Select count(*) from vJournal"));
            f.Close();
        }
    }
}
