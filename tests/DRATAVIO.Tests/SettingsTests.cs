/*
 * Drives the application's own screens, including settings, the message box, bill renumbering,
 * multi-editing, multi-printing, documents, financial years and imports, by invoking their
 * handlers and private methods through reflection, against the scratch database. Open prepares the
 * database, points the shared static GeneralClass session at company COID1001 and year FNY10001,
 * then shows the form inside Dialogs.Answer; tests read Dialogs.Shown for the messages that
 * appeared. Each test seeds rows with Sql, acts through Set and Call, and checks tables with One.
 * Because the session, the connection and many settings are static GeneralClass members, tests
 * that change them restore them in finally blocks, and Dispose removes the sale bills SaleBill
 * created.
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
    /// Settings, message box, multi-editing, multi-printing, bill-number and document screens,
    /// each driven through its own code under Xvfb against the scratch database.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>The bills a test saved are removed after it, so other screens' totals stay as they were.</summary>
        public void Dispose()
        {
            // xUnit builds a new instance per test and calls Dispose after each one; cleanup is
            // skipped when a test left the shared connection closed, so that Dispose does not
            // throw on top of the test's own failure.
            if (GeneralClass.con.State != ConnectionState.Open) return;
            // Details go first because their filter is a subquery on tSale; deleting the headers
            // first would leave the detail rows unmatched and in place. LDG19901 is the party
            // SaleBill gives every bill.
            Sql("Delete from tSaleDetail Where SalInvoiceNo in (Select SalInvoiceNo from tSale Where SalLdgCode='LDG19901')");
            Sql("Delete from tSale Where SalLdgCode='LDG19901'");
        }

        /// <summary>
        /// The session globals are set before the form is constructed, so its constructor and Load
        /// handlers read this company, year and user. Show runs inside Dialogs.Answer and DoEvents
        /// pumps the queued load work before the form is returned.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            var f = new T();
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>
        /// Searches the whole control tree by name. SingleOrDefault throws if two controls share
        /// the name. Anything not in the tree falls back to the form's private instance field of
        /// that name; if there is no such field either, GetField returns null and the call throws.
        /// </summary>
        static Control C(Form f, string name) =>
            f.Controls.Find(name, true).SingleOrDefault() ?? (Control)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        /// <summary>
        /// Only Text is written, so combo boxes get free text rather than a chosen item; the tests
        /// that need a real selection set SelectedItem or SelectedIndex instead.
        /// </summary>
        static void Set(Form f, string name, string value) => C(f, name).Text = value;

        /// <summary>Runs one of the form's own methods or handlers (private ones too).</summary>
        static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        /// <summary>
        /// Returns the first column of the first row as a string, or null when the query yields no
        /// rows; a database NULL comes back as an empty string, because DBNull.ToString() returns
        /// "".
        /// </summary>
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        [Fact]
        public void MessageBoxReturnsTheChoice()
        {
            Database.Ready();
            // The call type is set before the box is displayed, so the box opens as a confirmation
            // that offers the Yes and No buttons the tick handler looks for.
            ClassForLocVar.MessageBoxCallType = "Confirmation";
            // Cleared so that a choice left over from an earlier test cannot satisfy the final
            // assertion.
            ClassForLocVar.YesNoCancelFromMsgBox = "";
            string shownText = null;
            // The test expects DisplayForm to return only after the box has been answered; a 50 ms
            // WinForms timer ticks from the message loop while the box is open and answers it on
            // the test's behalf.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                var mb = Application.OpenForms.OfType<frmMessageBox>().FirstOrDefault();
                // On ticks before the box has opened there is nothing to answer; the timer keeps
                // running and tries again.
                if (mb == null) return;
                // Stopped before clicking, so a later tick cannot press a button on a box that is
                // already closing.
                t.Stop();
                shownText = C(mb, "lblMessage").Text;
                ((Button)C(mb, "btnNo")).PerformClick();
            };
            t.Start();
            frmMessageBox.DisplayForm("Delete this bill?");
            t.Dispose();
            Assert.Equal("Delete this bill?", shownText);
            // Pressing No is expected to leave the upper-case text "NO" in the shared result
            // field.
            Assert.Equal("NO", ClassForLocVar.YesNoCancelFromMsgBox);
        }

        /// <summary>
        /// All writes go through the application's own statement runner, with the SQL built by
        /// string concatenation from fixed test values.
        /// </summary>
        static void Sql(string sql) => GeneralClass.InsUpDeleCall(sql);

        /// <summary>A saved sale bill: its header row and party (the tables the screens read).</summary>
        static void SaleBill(string no, string date, string type = "WholeSale", string series = "Sale")
        {
            // SaleBill runs several times in one test, so the party row is added only when it is
            // missing, which avoids a duplicate key.
            if (One("Select LdgCode from mLedger Where LdgCode='LDG19901'") == null)
                Sql("Insert into mLedger (CompID, LdgCode, Party) values ('COID1001', 'LDG19901', 'SETTINGS PARTY')");
            // Only the named columns are written; every other tSale column takes its default.
            // Total 100 and grand total 118 are the same figures the positional insert in the
            // schema test uses.
            Sql("Insert into tSale (CompId, SalSno, SalSaleType, SalPayType, SalInvoiceNo, SalInvoiceDate, SalLdgCode, SalTotalAmount, SalGrandTotal, SalSeries, FnYrCode) " +
                "values ('COID1001', 1, '" + type + "', 'Credit', '" + no + "', '" + date + "', 'LDG19901', 100, 118, '" + series + "', 'FNY10001')");
            // One detail row with serial 1 is enough for the tests to check that renumbering and
            // widening reach tSaleDetail as well as the header.
            Sql("Insert into tSaleDetail (CompId, SalInvoiceNo, SalSerial, FnYrCode) values ('COID1001', '" + no + "', 1, 'FNY10001')");
        }

        [Fact]
        public void ChangingBillNoRenumbersASavedBill()
        {
            Database.Ready();
            // Plain single-series numbering for a general company; both are static settings that
            // other tests also change.
            GeneralClass.MultiSeries = "False"; GeneralClass.CompType = "GEN";
            SaleBill("CB001", DateTime.Now.ToString("yyyy-MM-dd"));
            // the bill's own ledger row, and a purchase whose supplier bill has the same number
            Sql("Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Sale Tax', 'LDG19901', 'CB001', 'CB001', CURDATE(), 0, 0, 18, 0, 'FNY10001')");
            // A purchase row whose PLInvoiceNo equals the bill number but whose PLTranNo is
            // PUR9001; the last assertion requires that this row keeps CB001 after the rename.
            Sql("Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001', 'Purchase', 'LDG19901', 'CB001', 'PUR9001', CURDATE(), 0, 0, 0, 500, 'FNY10001')");
            // The form is opened after the bill exists, so its bill list can offer CB001 to be
            // selected.
            var f = Open<frmChangingBillNo>();
            ((ComboBox)C(f, "cbSelectBill")).SelectedItem = "CB001";
            Set(f, "txtConvetInBillNo", "CB101");
            // Handlers are invoked directly with a null sender and EventArgs.Empty, exactly as a
            // button click would pass its arguments.
            Call(f, "btnGenSave_Click", null, EventArgs.Empty);
            Assert.Contains("Bill No. Updated", Dialogs.Shown);
            Assert.Equal("1", One("Select count(*) from tSale Where SalInvoiceNo='CB101'"));
            Assert.Equal("1", One("Select count(*) from tSaleDetail Where SalInvoiceNo='CB101'"));
            // The rename leaves an audit row that maps the old number to the new one.
            Assert.Equal("CB101", One("Select NewBillNo from tBillChangeHistory Where OldBillNo='CB001'"));
            // The bill's own Sale Tax ledger row carries the new number in both PLTranNo and
            // PLInvoiceNo.
            Assert.Equal("CB101", One("Select PLInvoiceNo from tPartyLedger Where PLTranType='Sale Tax' and PLTranNo='CB101'"));
            Assert.Equal("CB001", One("Select PLInvoiceNo from tPartyLedger Where PLTranNo='PUR9001'"));
            f.Close();
        }

        [Fact]
        public void ChangingBillNoRefusesANumberInUse()
        {
            Database.Ready();
            GeneralClass.MultiSeries = "False"; GeneralClass.CompType = "GEN";
            SaleBill("CB201", DateTime.Now.ToString("yyyy-MM-dd"));
            SaleBill("CB202", DateTime.Now.ToString("yyyy-MM-dd"));
            var f = Open<frmChangingBillNo>();
            ((ComboBox)C(f, "cbSelectBill")).SelectedItem = "CB201";
            Set(f, "txtConvetInBillNo", "CB202");
            Call(f, "btnGenSave_Click", null, EventArgs.Empty);
            // The target number CB202 already belongs to a bill, so saving stops with this
            // message.
            Assert.Contains("This Bill No. Already Entered", Dialogs.Shown);
            // The original bill is still present once, so the refused save changed nothing.
            Assert.Equal("1", One("Select count(*) from tSale Where SalInvoiceNo='CB201'"));
            f.Close();
        }

        [Fact]
        public void MultiEditingWidensTheNumbersOfSavedBills()
        {
            Database.Ready();
            // A Sale Invoice series with prefix ME and 3 digits, whose numbers have the form
            // ME001.
            Sql("Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, Starting, Preview, FnYrCode) values ('COID1001', 'SERME1', 'Sale Invoice', 'ME', '', 3, 1, 'ME001', 'FNY10001')");
            // Two bills whose numbers already match the series' 3-digit form.
            SaleBill("ME001", "2026-05-01"); SaleBill("ME002", "2026-05-02");
            var f = Open<frmMultiEditing>();
            ((ComboBox)C(f, "cbType")).SelectedIndex = 0;
            // The type box's Leave handler is run by hand, because setting SelectedIndex in code
            // does not move focus.
            Call(f, "cbType_Leave", null, EventArgs.Empty);
            Call(f, "btnProceed_Click", null, EventArgs.Empty);
            Assert.Contains("Successfully Updated", Dialogs.Shown);
            // Widening adds one digit: ME001 keeps prefix ME and number 1, padded to 4 digits as
            // ME0001; likewise ME002 becomes ME0002.
            Assert.Equal("2", One("Select count(*) from tSale Where SalInvoiceNo in ('ME0001','ME0002')"));
            Assert.Equal("2", One("Select count(*) from tSaleDetail Where SalInvoiceNo in ('ME0001','ME0002')"));
            // The series itself now records 4 digits, so new bills continue in the wider form.
            Assert.Equal("4", One("Select Digit from mSeries Where SerCode='SERME1'"));
            f.Close();
        }

        /// <summary>
        /// Multi Editing's debtor bill-by-bill rebuild: an advance of 100 taken back (-100) leaves its
        /// reference ahead of a sale of 200; a later receipt of 100 settles 100 of the sale alone.
        /// </summary>
        [Fact]
        public void DebtorBillRebuildSettlesAReceiptAgainstBillsOnly()
        {
            // The form is opened before the rows are added; the rebuild reads the ledger when it
            // is called, not when the form loads.
            var f = Open<frmMultiEditing>();
            try
            {
                // PLCredit holds receipts and PLsTotal holds the sale amount. R1 credits 100, R2
                // reverses it with -100, B1 is the 200 sale, and R3 is the later receipt of 100.
                Sql("Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values " +
                    "('COID1001', 'Receipt', 'LDG19961', 'R1', '0', 'R1', '2026-05-01', 0, 0, 100, 0, 'FNY10001'), ('COID1001', 'Receipt', 'LDG19961', 'R2', '0', 'R2', '2026-05-02', 0, 0, -100, 0, 'FNY10001'), " +
                    "('COID1001', 'Sale', 'LDG19961', 'B1', '0', 'B1', '2026-05-03', 0, 200, 0, 0, 'FNY10001'), ('COID1001', 'Receipt', 'LDG19961', 'R3', '0', 'R3', '2026-05-04', 0, 0, 100, 0, 'FNY10001')");
                // The private ledger list is replaced with a single row mapping the name "DEBTOR
                // 61" to LDG19961, so the routine resolves the combo text to that code without
                // needing an mLedger row.
                var ledgers = new DataTable();
                ledgers.Columns.Add("Party"); ledgers.Columns.Add("LdgCode");
                ledgers.Rows.Add("DEBTOR 61", "LDG19961");
                f.GetType().GetField("dtLedgerForLdgBal", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, ledgers);
                Set(f, "cbLedgerLdgBal", "DEBTOR 61");
                // With no arguments, params passes an empty array, which matches the parameterless
                // routine.
                Call(f, "ProcessOnAcToBillByBillForDebtors");
                Assert.Contains("Successfully updated", Dialogs.Shown);
                // R3 must produce exactly one adjustment row, 100 against B1. Any row against R1
                // or R2 would add another entry to the group_concat and fail the match.
                Assert.Equal("B1 100.00", One("Select group_concat(PlaInvoiceNo, ' ', PlaCredit) from tParLedgBillAdjust Where PlaLdgCode='LDG19961' and PlaTranNo='R3'"));
            }
            finally
            {
                // Runs even when an assertion fails, so these party rows cannot change the
                // balances later tests see; the form is closed last.
                Sql("Delete from tParLedgBillAdjust Where PlaLdgCode='LDG19961'");
                Sql("Delete from tPartyLedger Where PLLdgCode='LDG19961'");
                f.Close();
            }
        }

        [Fact]
        public void MultiPrintingPrintsARangeOfBills()
        {
            Database.Ready();
            // An empty CompTaxType and a general single-series company decide which bill list and
            // which report the print path uses.
            GeneralClass.MultiSeries = "False"; GeneralClass.CompType = "GEN"; GeneralClass.CompTaxType = "";
            // The print output appears as a .txt file named after the report, in the test's base
            // directory, and the test reads it back.
            GeneralClass.SaleReportFileNameWHS = "SaleMultiPrint.rpt";
            // MP003 is the bill just past the chosen range; it must stay out of the output.
            SaleBill("MP001", "2026-06-01"); SaleBill("MP002", "2026-06-02"); SaleBill("MP003", "2026-06-03");
            var f = Open<frmMultiPrinting>();
            // The date box's Leave handler runs first so that the bill boxes are filled before
            // MP001 and MP002 are picked.
            Call(f, "dtpBillsTo_Leave", null, EventArgs.Empty);
            ((ComboBox)C(f, "cbBillsFrom")).SelectedItem = "MP001"; ((ComboBox)C(f, "cbBillsTo")).SelectedItem = "MP002";
            string file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SaleMultiPrint.txt");
            // A file left by an earlier run is removed, so only this print can satisfy the
            // assertions.
            if (System.IO.File.Exists(file)) System.IO.File.Delete(file);
            // Printing opens a modal print dialog; the helper presses OK on it while the handler
            // waits.
            AnswerPrintDialog(() => Call(f, "btnPrint_Click", null, EventArgs.Empty));
            string printed = System.IO.File.ReadAllText(file);
            Assert.Contains("PrintType: ORIGINAL", printed);
            Assert.Contains("MP002", printed);
            // The range is MP001 to MP002, so MP002 is inside it and MP003, the next bill, is not.
            Assert.DoesNotContain("MP003", printed);
            f.Close();
        }

        [Fact]
        public void MultiPrintingPrintsOnlyTheBillsOfTheChosenSeries()
        {
            Database.Ready();
            // With multiple series on, the screen asks for a series before it lists bills.
            GeneralClass.MultiSeries = "True"; GeneralClass.CompType = "GEN"; GeneralClass.CompTaxType = "";
            // The retail report name is saved here because the finally block puts it back.
            string retail = GeneralClass.SaleReportFileNameRetail;
            // Retail bills print to a separate file, so printing the MPB retail bill would create
            // SaleMultiPrintOther.txt.
            GeneralClass.SaleReportFileNameWHS = "SaleMultiPrint.rpt"; GeneralClass.SaleReportFileNameRetail = "SaleMultiPrintOther.rpt";
            // Clears any sub-series that an earlier failed run left behind, so the insert below
            // does not collide with it.
            Sql("Delete from mSeriesSub Where sSerCode in ('SSMPA', 'SSMPB')");
            Sql("Insert into mSeriesSub (CompId, sSerCode, sType, sName, FnYrCode) values ('COID1001', 'SSMPA', 'Sale', 'MPA', 'FNY10001'), ('COID1001', 'SSMPB', 'Sale', 'MPB', 'FNY10001')");
            // both series hold a bill numbered MS002
            SaleBill("MS001", "2026-06-01", "WholeSale", "MPA"); SaleBill("MS002", "2026-06-02", "WholeSale", "MPA");
            // The same number MS002 in series MPB, as a Retail bill, which would go to the other
            // report.
            SaleBill("MS002", "2026-06-02", "Retail", "MPB");
            try
            {
                var f = Open<frmMultiPrinting>();
                ((ComboBox)C(f, "cbType")).SelectedItem = "Sale";
                Call(f, "cbType_Leave", null, EventArgs.Empty);
                ((ComboBox)C(f, "cbSeries")).SelectedItem = "MPA";
                Call(f, "cbSeries_Leave", null, EventArgs.Empty);
                ((ComboBox)C(f, "cbBillsFrom")).SelectedItem = "MS001"; ((ComboBox)C(f, "cbBillsTo")).SelectedItem = "MS002";
                string other = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SaleMultiPrintOther.txt");
                // Removed beforehand, so its absence afterwards proves that nothing went to the
                // retail report.
                if (System.IO.File.Exists(other)) System.IO.File.Delete(other);
                AnswerPrintDialog(() => Call(f, "btnPrint_Click", null, EventArgs.Empty));
                // The wholesale output must contain the MPA bill MS002, the end of the chosen
                // range.
                Assert.Contains("MS002", System.IO.File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SaleMultiPrint.txt")));
                Assert.False(System.IO.File.Exists(other));   // series MPB's bill is not printed
                f.Close();
            }
            finally
            {
                // Runs whether or not the assertions pass; the bills themselves are removed by
                // Dispose through their party.
                Sql("Delete from mSeriesSub Where sSerCode in ('SSMPA', 'SSMPB')");
                GeneralClass.MultiSeries = "False"; GeneralClass.SaleReportFileNameRetail = retail;
            }
        }

        [Fact]
        public void MultiPrintingListsTheTransportInvoicesOfASingleSeries()
        {
            Database.Ready();
            // TPT switches the screen to the transport invoice table tptSale; the finally block
            // sets GEN back.
            GeneralClass.MultiSeries = "False"; GeneralClass.CompType = "TPT";
            Sql("Insert into tptSale (SalbInvoiceNo, CompId, SalbInvoiceDate, FnYrCode) values ('TMP001', 'COID1001', '2026-06-01', 'FNY10001')");
            try
            {
                var f = Open<frmMultiPrinting>();
                ((ComboBox)C(f, "cbType")).SelectedItem = "Invoice";
                Call(f, "cbType_Leave", null, EventArgs.Empty);
                // The invoice numbers offered in the From box must include the transport invoice
                // that was just inserted.
                Assert.Contains("TMP001", ((ComboBox)C(f, "cbBillsFrom")).Items.Cast<object>().Select(o => o.ToString()));
                f.Close();
            }
            finally { Sql("Delete from tptSale Where SalbInvoiceNo='TMP001'"); GeneralClass.CompType = "GEN"; }
        }

        /// <summary>Presses OK on the print dialog a screen opens.</summary>
        internal static void AnswerPrintDialog(Action a)
        {
            // Polls every 50 ms while the action runs, because the action blocks inside a modal
            // dialog.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // The open forms are copied to a list first, since answering a modal form closes
                // it and changes OpenForms during the loop. Forms implementing ICommon and forms
                // already answered are left alone.
                foreach (Form d in Application.OpenForms.Cast<Form>().ToList())
                    if (d.Modal && !(d is ICommon) && d.DialogResult == DialogResult.None)
                        d.DialogResult = DialogResult.OK;
            };
            t.Start();
            // The timer is stopped and disposed even when the action throws, so it cannot answer
            // dialogs in later tests.
            try { a(); } finally { t.Stop(); t.Dispose(); }
        }

        [Fact]
        public void DocumentsAttachedToAVehicleAreShown()
        {
            Database.Ready();
            // A ledger of type Vehicle whose Party field holds the vehicle number the screen
            // lists.
            Sql("Insert into mLedger (CompID, LdgCode, Party, TptType) values ('COID1001', 'LDG19902', 'MH12AB1234', 'Vehicle')");
            // The document's stored path LDG19902RC becomes the image file name, as the file saved
            // below shows.
            Sql("Insert into mVehicleDetail (CompID, LdgCode, VehdDocName, VehdDocPath, VehdSrNo) values ('COID1001', 'LDG19902', 'RC BOOK', 'LDG19902RC', 1)");
            // The screen is expected to look for documents in an Images folder under the
            // application's startup path, created here if missing.
            string dir = System.IO.Path.Combine(Application.StartupPath, "Images");
            System.IO.Directory.CreateDirectory(dir);
            // A 40-pixel-wide blank picture saved as LDG19902RC.Jpg; the width assertion later
            // proves that this very file was loaded.
            using (var bmp = new System.Drawing.Bitmap(40, 30))
                bmp.Save(System.IO.Path.Combine(dir, "LDG19902RC.Jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            var f = Open<frmShowDocuments>();
            Set(f, "cbVehicleNo", "MH12AB1234");
            // The Leave handler of the box named cbConsumerNo is the one that loads the chosen
            // vehicle's documents.
            Call(f, "cbConsumerNo_Leave", null, EventArgs.Empty);
            Set(f, "cbDocuments", "RC BOOK");
            // Pressing Enter ('\r') in the documents box shows the named document's picture.
            Call(f, "cbDocuments_KeyPress", null, new KeyPressEventArgs('\r'));
            var img = ((PictureBox)C(f, "pcbImage")).Image;
            Assert.NotNull(img);
            Assert.Equal(40, img.Width);
            f.Close();
        }

        /// <summary>Enter in the documents box before any vehicle's documents were loaded shows no picture.</summary>
        [Fact]
        public void DocumentsBoxWithNothingLoadedShowsNoPicture()
        {
            var f = Open<frmShowDocuments>();
            // Enter with no vehicle chosen must neither throw nor show an image.
            Call(f, "cbDocuments_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.Null(((PictureBox)C(f, "pcbImage")).Image);
            f.Close();
        }

        [Fact]
        public void SettingsSaveAChangeThatSettingClassReadsBack()
        {
            var f = Open<frmSettings>();
            var multi = (CheckBox)C(f, "chbMultiSeries");
            bool was = multi.Checked;
            // The current value is flipped, so the test works whichever way the setting started.
            multi.Checked = !was;
            Call(f, "btnGenSave_Click", null, EventArgs.Empty);
            f.Close();
            // The settings are re-read from the database into GeneralClass, which proves the save
            // reached the table and not only the form.
            SettingClass.CtrlSetting();
            // GeneralClass keeps the setting as the text of a bool, for example "True".
            Assert.Equal((!was).ToString(), GeneralClass.MultiSeries);
            var again = Open<frmSettings>();
            Assert.Equal(!was, ((CheckBox)C(again, "chbMultiSeries")).Checked);
            again.Close();
        }

        /// <summary>
        /// Party balance update with a statement an opening routine left behind: each party takes
        /// its opening and side (one without an opening row: 0 and the side of its movement), on
        /// a second run too.
        /// </summary>
        [Fact]
        public void PartyBalanceUpdateSetsEachPartysOpeningAndSide()
        {
            var f = Open<frmSettings>();
            try
            {
                // LDG19951 opens at 500 on the Dr side.
                Sql("Insert into mOpLedger (CompID, OplCode, LdgCode, Opening, BalType, OpenDate, FnYrCode) values ('COID1001', 'OPL19951', 'LDG19951', 500, 'Dr', '2026-04-01', 'FNY10001')");
                // LDG19951 has its opening row plus a sale of 200; LDG19952 has only a purchase of
                // 300 and no opening.
                Sql("Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values " +
                    "('COID1001', 'Opening', 'LDG19951', 'OPL19951', '2026-04-01', 0, 0, 0, 500, 'FNY10001'), ('COID1001', 'Sale', 'LDG19951', 'B1', '2026-05-01', 0, 200, 0, 0, 'FNY10001'), " +
                    "('COID1001', 'Purchase', 'LDG19952', 'P1', '2026-05-01', 300, 0, 0, 0, 'FNY10001')");
                // Both rows start with wrong values (99 and '0'), so the assertions can only pass
                // if the update overwrites them.
                Sql("Insert into mPartyLastRate (CompID, FnYrCode, LdgCode, LdgBalPOS_Neg, LdgOpBal) values ('COID1001', 'FNY10001', 'LDG19951', '0', 99), ('COID1001', 'FNY10001', 'LDG19952', '0', 99)");
                // Two runs show that repeating the update gives the same result rather than adding
                // to it.
                for (int run = 0; run < 2; run++)
                {
                    // The form's private SQL field is set, on each run, to an unfinished insert
                    // with placeholders, the leftover an opening routine would leave; the handler
                    // must not run it.
                    f.GetType().GetField("SQL", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, " Insert into mOpLedger values (?,?,?,?, ?,?,? )");
                    Call(f, "BtnPartyBalance_Click");
                    // Neither run may show any message.
                    Assert.Empty(Dialogs.Shown);
                    // LDG19951 gets its opening 500.00 on side 1, the Dr side; LDG19952 has no
                    // opening row, so it gets 0.00 and side -1, the side of its purchase.
                    Assert.Equal("LDG19951 500.00 1,LDG19952 0.00 -1", One("Select group_concat(LdgCode, ' ', LdgOpBal, ' ', LdgBalPOS_Neg order by LdgCode) from mPartyLastRate Where LdgCode in ('LDG19951', 'LDG19952')"));
                }
            }
            finally
            {
                Sql("Delete from mPartyLastRate Where LdgCode in ('LDG19951', 'LDG19952')");
                Sql("Delete from tPartyLedger Where PLLdgCode in ('LDG19951', 'LDG19952')");
                Sql("Delete from mOpLedger Where LdgCode='LDG19951'");
                f.Close();
            }
        }

        [Fact]
        public void OtherTabSavesItsYesNoSettingsAndTexts()
        {
            var f = Open<frmSettings>();
            ((CheckBox)C(f, "chbSmsAfterBillingReqrd")).Checked = true;
            // The text "True" checks that a text setting is stored as typed and not turned into 1
            // like the check boxes.
            Set(f, "txtSaleProductRemarkHeading", "True");   // a text setting keeps its text
            Call(f, "btnSaveOther_Click", null, EventArgs.Empty);
            f.Close();
            Assert.Contains("Saved Successfully", Dialogs.Shown);
            // The ticked box is stored as 1, while the text field keeps "True".
            Assert.Equal("1|True", One("Select Concat(SmsAfterBillingReqrd, '|', SaleProductRemarkHeading) from mCtrlOther Where CompId='COID1001' and FnYrCode='FNY10001'"));
        }

        [Fact]
        public void OneSaleOfTheYearLocksTheTaxSystemAndPattern()
        {
            Database.Ready();
            // A sale dated today within the company's year is enough for the screen to lock both
            // tax boxes.
            SaleBill("TL001", DateTime.Now.ToString("yyyy-MM-dd"));
            var f = Open<frmSettings>();
            Assert.False(C(f, "cbTaxSystem").Enabled);
            Assert.False(C(f, "cbTaxPattern").Enabled);
            f.Close();
        }

        [Fact]
        public void SettingsOpenWhenTheDefaultReplacementStoreIsGone()
        {
            Database.Ready();
            // Empty values are stored as '' and joined with '|' so the finally block can split
            // them back into the two settings.
            string was = One("Select Concat(IfNull(DefaultStoreCodeForReplacement, ''), '|', IfNull(SaleReportFileNameChallan, '')) from mCtrlOther2 Where CompId='COID1001' and FnYrCode='FNY10001'");
            // STOR9999 names a store that is not in the store list.
            Sql("Update mCtrlOther2 Set DefaultStoreCodeForReplacement='STOR9999', SaleReportFileNameChallan='CHALLAN9.rpt' Where CompId='COID1001' and FnYrCode='FNY10001'");
            try
            {
                var f = Open<frmSettings>();
                // The unknown store leaves the box empty instead of failing the form's load.
                Assert.Equal("", C(f, "cbDefaultStoreForReplacement").Text);
                // Loading goes on past the missing store, so a later setting in the same row still
                // appears.
                Assert.Equal("CHALLAN9.rpt", C(f, "txtSaleReportFileNameChallan").Text);
                f.Close();
            }
            finally
            {
                // An empty saved store is written back as NULL.
                var old = was.Split('|');
                Sql("Update mCtrlOther2 Set DefaultStoreCodeForReplacement=" + (old[0] == "" ? "NULL" : "'" + old[0] + "'") + ", SaleReportFileNameChallan='" + old[1] + "' Where CompId='COID1001' and FnYrCode='FNY10001'");
            }
        }

        [Fact]
        public void SmsTabSavesWhatItShowsAgain()
        {
            var f = Open<frmSettings>();
            var texts = new[] { "txtSmsWebsite", "txtSmsUserId", "txtSmsPwd", "txtSmsSenderId", "txtMessageStart", "txtMessageEnd",
                "txtEmailIdSender", "txtEmailPassword", "txtEmailSmtpHost", "txtEmailSmtpPortNo" };
            // Each box gets its own name without "txt" plus " 1", for example txtSmsUserId becomes
            // "SmsUserId 1", so any crossed fields show up on reload.
            foreach (string t in texts) Set(f, t, t.Substring(3) + " 1");
            ((CheckBox)C(f, "chbSMSafterReceiptReqrd")).Checked = true;
            ((CheckBox)C(f, "chbSmsToPendingDeliveryReqrd")).Checked = true;
            Call(f, "btnSaveOther_Click", null, EventArgs.Empty);   // the SMS tab's SAVE
            f.Close();
            Assert.Contains("Saved Successfully", Dialogs.Shown);
            var again = Open<frmSettings>();
            // The sequences are compared in order, box by box.
            Assert.Equal(texts.Select(t => t.Substring(3) + " 1"), texts.Select(t => C(again, t).Text));
            Assert.True(((CheckBox)C(again, "chbSMSafterReceiptReqrd")).Checked && ((CheckBox)C(again, "chbSmsToPendingDeliveryReqrd")).Checked);
            again.Close();
        }

        [Fact]
        public void KeysTabSavesTheKeysItShowsAgain()
        {
            var f = Open<frmSettings>();
            // Free text is set on both boxes; reopening shows whether the pair was saved.
            Set(f, "cbKey1", "Ctrl"); Set(f, "cbKey2", "W");
            Call(f, "btnKeysSave_Click", null, EventArgs.Empty);
            Assert.Contains("Keys Updated", Dialogs.Shown);
            var again = Open<frmSettings>();
            Assert.Equal("Ctrl|W", C(again, "cbKey1").Text + "|" + C(again, "cbKey2").Text);
            again.Close();
        }

        [Fact]
        public void AFreshCompanysAccountsTabShowsAndSavesItsDefaultLedgers()
        {
            var f = Open<frmSettings>();
            // A fresh company opens without any message.
            Assert.Empty(Dialogs.Shown);
            var boxes = new[] { "cbCashSaleLedger", "cbRoundOffLedger", "cbDiscountLedger" };
            Assert.Equal(new[] { "Cash", "ROUND OFF A/C", "DISCOUNT A/C" }, boxes.Select(n => C(f, n).Text));
            Call(f, "btnAccSAVE_Click", null, EventArgs.Empty);
            // Exactly one message is shown, so the save raised nothing else.
            Assert.Equal(new[] { "Updated" }, Dialogs.Shown);
            // The names are stored as codes: Cash as LDG10001, ROUND OFF A/C as LDG09998 and
            // DISCOUNT A/C as LDG09999.
            Assert.Equal("LDG10001|LDG09998|LDG09999", One("Select concat_ws('|', CashSaleLedgerCode, RoundOffLedgerCode, DiscountLedgerCode) from mCtrl Where CompID='COID1001' and FnYrCode='FNY10001'"));
            var again = Open<frmSettings>();
            Assert.Equal(new[] { "Cash", "ROUND OFF A/C", "DISCOUNT A/C" }, boxes.Select(n => C(again, n).Text));
            again.Close();
        }

        [Fact]
        public void AccountsTabWithNoCashLedgerSetShowsTheOtherLedgers()
        {
            Database.Ready();
            // The current code is kept for the finally block to write back.
            string was = One("Select CashSaleLedgerCode from mCtrl Where CompID='COID1001' and FnYrCode='FNY10001'");
            Sql("Update mCtrl Set CashSaleLedgerCode='' Where CompID='COID1001' and FnYrCode='FNY10001'");
            try
            {
                var f = Open<frmSettings>();
                Assert.Empty(Dialogs.Shown);
                // The leading '|' means an empty cash box; the other two boxes must still show
                // their ledgers.
                Assert.Equal("|ROUND OFF A/C|DISCOUNT A/C", C(f, "cbCashSaleLedger").Text + "|" + C(f, "cbRoundOffLedger").Text + "|" + C(f, "cbDiscountLedger").Text);
                f.Close();
            }
            finally { Sql("Update mCtrl Set CashSaleLedgerCode='" + was + "' Where CompID='COID1001' and FnYrCode='FNY10001'"); }
        }

        /// <summary>A company added by Admin › Main Company (masters joint, as its settings start) shows the ledgers there are and saves its own settings alone.</summary>
        [Fact]
        public void ACompanyAddedByMainCompanyShowsAndSavesTheLedgersThereAre()
        {
            // AddCompany leaves the session on the new company and its year.
            string code = AddCompany("Second", "SECOND");
            try
            {
                // The form is opened without Open, because Open would reset CompID and FnYrCode to
                // COID1001.
                Func<frmSettings> settings = () => { var s = new frmSettings(); Dialogs.Answer(() => { s.Show(); Application.DoEvents(); }); return s; };
                var f = settings();
                Assert.Empty(Dialogs.Shown);
                Assert.Equal("Cash|ROUND OFF A/C|DISCOUNT A/C", C(f, "cbCashSaleLedger").Text + "|" + C(f, "cbRoundOffLedger").Text + "|" + C(f, "cbDiscountLedger").Text);
                // Round off is changed so the saved value differs from the default.
                Set(f, "cbRoundOffLedger", "DISCOUNT A/C");
                Call(f, "btnAccSAVE_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Updated" }, Dialogs.Shown);
                var again = settings();
                Assert.Equal("DISCOUNT A/C", C(again, "cbRoundOffLedger").Text);
                again.Close();
                // COID1001's own setting is still LDG09998, so the save touched only the new
                // company's row.
                Assert.Equal("LDG09998", One("Select RoundOffLedgerCode from mCtrl Where CompID='COID1001'"));
            }
            finally { DropCompany(code); }
        }

        /// <summary>Adds a company through Admin › Main Company's SAVE and works in it, with the settings it starts with.</summary>
        static string AddCompany(string name, string shortName)
        {
            // The company form proposes the next code in txtCode, and it is read before saving.
            var co = Open<frmMainCompany>();
            string code = C(co, "txtCode").Text;
            // State index 0 is chosen, since the save needs a state.
            Set(co, "txtName", name); Set(co, "txtShortName", shortName); ((ComboBox)C(co, "cbState")).SelectedIndex = 0;
            // SAVE takes no arguments.
            Call(co, "SAVE");
            co.Close();
            // The session moves to the new company and the year row that the save created for it.
            GeneralClass.CompID = code; GeneralClass.FnYrCode = One("Select FinCode from mFinYear Where CompID='" + code + "'");
            // Reloads GeneralClass from the new company's settings rows.
            SettingClass.CtrlSetting();
            return code;
        }

        /// <summary>The company goes again, so the Fin. Year tests find the year codes and settings rows of a fresh database.</summary>
        static void DropCompany(string code)
        {
            // Every table here is cleared by CompID, including the tax heads an import may have
            // added.
            foreach (string t in new[] { "Company", "mFinYear", "mCtrl", "mCtrlOther", "mCtrlOther2", "mCtrlOther3", "mCtrlTrans", "mCtrlTrans2", "mCtrlTrans3", "mOpLedger", "tPartyLedger", "mExcise", "mTax" })
                Sql("Delete from " + t + " Where CompID='" + code + "'");
        }

        /// <summary>
        /// The year-end copy (Fin. Year tab, "1.Create New DB"): the next year's database, made as
        /// the README's script makes one, gets this year's masters.
        /// </summary>
        [Fact]
        public void YearEndCopyTakesTheMastersIntoTheNextYearsDatabase()
        {
            Database.Ready();
            // A master row that has to appear in the next year's database.
            Sql("Insert into mLedger (CompID, LdgCode, Party) values ('COID1001', 'LDG19903', 'NEXT YEAR PARTY')");
            // Runs the repository's setup script with DRATAVIO_DB_NAME set to DratavioData2021 and
            // waits for it to finish; its exit code is not checked.
            var psi = new System.Diagnostics.ProcessStartInfo("bash", "db/setup.sh") { WorkingDirectory = Database.Root, UseShellExecute = false };
            psi.EnvironmentVariables["DRATAVIO_DB_NAME"] = "DratavioData2021";
            using (var p = System.Diagnostics.Process.Start(psi)) p.WaitForExit();
            var f = Open<frmSettings>();
            try
            {
                Set(f, "txtFinYearName", "2020-21");
                ((DateTimePicker)C(f, "dtpFinYrFrom")).Value = new DateTime(2020, 4, 1);
                ((DateTimePicker)C(f, "dtpFinYrTo")).Value = new DateTime(2021, 3, 31);
                // The year-end copy reads the year name and dates set above.
                Call(f, "btnCreateNewDB_Click", null, EventArgs.Empty);
                Assert.Contains("Database Created Successfully", Dialogs.Shown);
                // Tables in the other database are reached with a database-qualified name.
                Assert.Equal("NEXT YEAR PARTY", One("Select Party from DratavioData2021.mLedger Where LdgCode='LDG19903'"));
                // Both databases must hold the same number of products.
                Assert.Equal(One("Select count(*) from DratavioData.mProduct"), One("Select count(*) from DratavioData2021.mProduct"));
            }
            finally
            {
                f.Close();
                // A new connection of the same runtime type is built from the stored connection
                // string gstr, and DataBaseName is set back, so the drop and later tests run
                // against DratavioData whichever database the handler left the session on.
                GeneralClass.con.Close();
                GeneralClass.con = (dynamic)Activator.CreateInstance(GeneralClass.con.GetType(), GeneralClass.gstr);
                GeneralClass.con.Open();
                GeneralClass.DataBaseName = "DratavioData";
                Sql("Drop Database if exists DratavioData2021");
            }
        }

        /// <summary>
        /// After the year-end copy, "4.Transfter Stocks" and "3.Transfter Ledger Balance" carry a
        /// batch's closing stock and a party's closing balance into the next year's database.
        /// </summary>
        [Fact]
        public void YearEndTransferCarriesStockAndLedgerBalancesIntoTheNextYear()
        {
            Database.Ready();
            // Store '01', which must come back as the opening stock's store.
            Sql("Insert into mStore (StorCode, Store) values ('01', 'MAIN')");
            Sql("Insert into mUnit (CompId, UntCode, Unit) values ('COID1001', 'UNTC9', 'PCS')");
            Sql("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode) values ('COID1001', 'PRD900001', 'CARRIED ITEM', '1 PC', 'UNTC9')");
            // A purchase of 5 in batch B7 with no sales leaves a closing stock of 5.
            Sql("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlPurRate, PrdlTranType, StoreCode, FnYrCode) " +
                "values ('COID1001', 'PRD900001', 'P1', '2020-01-10', 5, 0, 5, 'B7', '2019-12-01', '2021-12-31', 8, 'Purchase', '01', 'FNY10001')");
            Sql("Insert into mLedger (CompID, LdgCode, Party, LdgStatus) values ('COID1001', 'LDG19904', 'OLD YEAR PARTY', 'Active')");
            // A positional insert of a 500 sale on 2020-02-01; the order of its values follows
            // tPartyLedger's column order.
            Sql("Insert into tPartyLedger values ('COID1001', 'Sale', 'LDG19904', 'S1', '0', 'S1', '2020-02-01', 0, 500, 0, 0, 'FNY10001')");
            var psi = new System.Diagnostics.ProcessStartInfo("bash", "db/setup.sh") { WorkingDirectory = Database.Root, UseShellExecute = false };
            psi.EnvironmentVariables["DRATAVIO_DB_NAME"] = "DratavioData2021";
            using (var p = System.Diagnostics.Process.Start(psi)) p.WaitForExit();
            var f = Open<frmSettings>();
            try
            {
                // The copy has to run first, so the two transfers have a next-year database to
                // write into.
                Call(f, "btnCreateNewDB_Click", null, EventArgs.Empty);
                Call(f, "btnTransferOpeningStockTo2020_21_Click", null, EventArgs.Empty);
                Assert.Contains("Opening Stocks Transfered Successfully", Dialogs.Shown);
                // The batch and quantity are carried into the next year's opening stock.
                Assert.Equal("B7|5.000", One("Select Concat(BatchNo, '|', Qty) from DratavioData2021.mOpStock Where PrdCode='PRD900001'"));
                // The opening stock rows net to 5 (purchase minus sale), are dated 2020-04-01 and
                // stay in store 01.
                Assert.Equal("5.000|2020-04-01|01", One("Select Concat(Sum(PrdlPurQty)-Sum(PrdlSaleQty), '|', Date(Max(PrdlTranDate)), '|', Max(StoreCode)) from DratavioData2021.tProductLedger Where PrdlPrdCode='PRD900001' and PrdlTranType='Opening Stock'"));
                Call(f, "btnTransferOpeningLedgerBalanceTo2020_Click", null, EventArgs.Empty);
                Assert.Contains("Ledger Opening Transfered Successfully", Dialogs.Shown);
                // The unsettled sale of 500 becomes an opening balance of 500 on the Dr side.
                Assert.Equal("500.00|Dr", One("Select Concat(Opening, '|', BalType) from DratavioData2021.mOpLedger Where LdgCode='LDG19904'"));
                // The next year's ledger gets a matching Opening row with 500 as a debit.
                Assert.Equal("500.00", One("Select PLDebit from DratavioData2021.tPartyLedger Where PLLdgCode='LDG19904' and PLTranType='Opening'"));
            }
            finally
            {
                f.Close();
                GeneralClass.con.Close();
                GeneralClass.con = (dynamic)Activator.CreateInstance(GeneralClass.con.GetType(), GeneralClass.gstr);
                GeneralClass.con.Open();
                GeneralClass.DataBaseName = "DratavioData";
                Sql("Drop Database if exists DratavioData2021");
            }
        }

        /// <summary>
        /// The ledger transfer's debtor bills: a debtor owing at the cutoff, whose bill of 500 has
        /// 200 received, gets that bill in the bill-by-bill list with the 300 left.
        /// </summary>
        [Fact]
        public void LedgerTransferListsADebtorsUnsettledBill()
        {
            var f = Open<frmSettings>();
            try
            {
                // The debtor sits in account group ACG10001 and is Active.
                Sql("Insert into mLedger (CompID, LdgCode, Party, AcgCode, LdgStatus) values ('COID1001', 'LDG19905', 'OLD DEBTOR', 'ACG10001', 'Active')");
                Sql("Insert into tPartyLedger values ('COID1001', 'Sale', 'LDG19905', 'S5', '0', 'S5', '2019-02-01', 0, 500, 0, 0, 'FNY10001')");
                // The sale's own adjustment row debits 500; receipt R5 credits 200 against invoice
                // S5.
                Sql("Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, PlaDueDate) values " +
                    "('COID1001', 'Sale', 'LDG19905', 'S5', 'S5', '2019-02-01', 0, 500, '2019-03-03'), ('COID1001', 'Receipt', 'LDG19905', 'S5', 'R5', '2019-02-10', 200, 0, NULL)");
                // Builds the outstanding bills into the form's private dtBillByBill table.
                Call(f, "ProcessDataOutstandingCustomers");
                var bills = (DataTable)f.GetType().GetField("dtBillByBill", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                // Only one row for this party: S5 with a balance of 500 − 200 = 300.00.
                Assert.Equal(new[] { "S5 300.00" }, bills.Rows.Cast<DataRow>().Where(r => r["LdgCode"].ToString() == "LDG19905").Select(r => r["InvoiceNo"] + " " + r["Balance"]));
            }
            finally
            {
                Sql("Delete from tParLedgBillAdjust Where PlaLdgCode='LDG19905'");
                Sql("Delete from tPartyLedger Where PLLdgCode='LDG19905'");
                Sql("Delete from mLedger Where LdgCode='LDG19905'");
                f.Close();
            }
        }

        [Fact]
        public void SettingsDatabaseUpdateRunsTwice()
        {
            var f = Open<frmSettings>();
            // The first run adds whatever is missing.
            Call(f, "btnDataBaseUpdate_Click", null, EventArgs.Empty);
            Assert.Contains("DataBase Updated", Dialogs.Shown);
            // A second run has to succeed too, so changes that are already in place must not make
            // it fail.
            Call(f, "btnDataBaseUpdate_Click", null, EventArgs.Empty);
            Assert.Contains("DataBase Updated", Dialogs.Shown);
            f.Close();
        }
    
        /// <summary>Fin. Year tab: the new year's name and dates, the password typed, then "Create" (or the given button).</summary>
        static frmSettings NewFinYear(string name, int from, string password, string button = "btnCreateNewFinYear_Click")
        {
            // For example from = 2027 gives 2027-04-01 to 2028-03-31 once the two date boxes below
            // are set.
            var f = Open<frmSettings>();
            Set(f, "txtFinYearName", name);
            ((DateTimePicker)C(f, "dtpFinYrFrom")).Value = new DateTime(from, 4, 1);
            ((DateTimePicker)C(f, "dtpFinYrTo")).Value = new DateTime(from + 1, 3, 31);
            Set(f, "txtPassForCreateFinYear", password);
            // Create by default; one test passes btnRun_Click instead.
            Call(f, button, null, EventArgs.Empty);
            // The form is closed before it is returned; callers use only the messages and the
            // tables.
            f.Close();
            return f;
        }

        [Fact]
        public void NewFinancialYearGetsThisYearsSettings()
        {
            Database.Ready();
            // A non-default value in the current year, so the copy can be seen carrying it over.
            Sql("Update mCtrlOther2 Set MultiSeriesInPurOrder=1 Where CompId='COID1001' and FnYrCode='FNY10001'");
            NewFinYear("2027-28", 2027, "DratavioFin2020");
            Assert.Contains("Financial Year Created Successfully, Please Close & Re-Open Software", Dialogs.Shown);
            // The new year is given code FNY10002, with the name and dates typed into the tab.
            Assert.Equal("FNY10002", One("Select FinCode from mFinYear Where FinYearName='2027-28' and StartDate='2027-04-01' and EndDate='2028-03-31'"));
            Assert.Equal(One("Select SaleBillAutoRound from mCtrl Where FnYrCode='FNY10001'"), One("Select SaleBillAutoRound from mCtrl Where FnYrCode='FNY10002'"));
            // The value 1 set above is read back as "True" in the new year.
            Assert.Equal("True", One("Select MultiSeriesInPurOrder from mCtrlOther2 Where FnYrCode='FNY10002'"));
            foreach (string t in new[] { "mCtrlTrans", "mCtrlOther", "mCtrlTrans2" })
                Assert.Equal("1", One("Select count(*) from " + t + " Where CompId='COID1001' and FnYrCode='FNY10002'"));
        }

        [Fact]
        public void NewFinancialYearTakesASettingWithAnApostrophe()
        {
            Database.Ready();
            // the copy takes the settings of the company's latest year
            var was = GeneralClass.SelectionQuery("Select FnYrCode, TinHeading from mCtrl Where CompId='COID1001'").Rows.Cast<DataRow>().ToList();
            // The doubled quote stores Buyer's TIN in every year's row of the company.
            Sql("Update mCtrl Set TinHeading='Buyer''s TIN' Where CompId='COID1001'");
            try
            {
                NewFinYear("2029-30", 2029, "DratavioFin2020");
                Assert.Contains("Financial Year Created Successfully, Please Close & Re-Open Software", Dialogs.Shown);
                // The new year's heading keeps the apostrophe, so the copy carried the quote
                // through intact.
                Assert.Equal("Buyer's TIN", One("Select TinHeading from mCtrl Where CompId='COID1001' and FnYrCode=(Select FinCode from mFinYear Where FinYearName='2029-30')"));
            }
            finally
            {
                // The new year's rows are removed even when the test fails: by FinCode in mFinYear
                // and by FnYrCode in the settings tables.
                string code = One("Select FinCode from mFinYear Where FinYearName='2029-30'");
                if (code != null)
                    foreach (string t in new[] { "mFinYear", "mCtrl", "mCtrlTrans", "mCtrlOther", "mCtrlOther2", "mCtrlTrans2" })
                        Sql("Delete from " + t + " Where " + (t == "mFinYear" ? "FinCode" : "FnYrCode") + "='" + code + "'");
                // Each year's saved heading is written back with its quotes doubled again.
                foreach (DataRow r in was)
                    Sql("Update mCtrl Set TinHeading='" + r[1].ToString().Replace("'", "''") + "' Where CompId='COID1001' and FnYrCode='" + r[0] + "'");
            }
        }

        /// <summary>The tools' one-time year step adds the signed-in company's year the tab names, and only once.</summary>
        [Fact]
        public void OneTimeYearStepAddsTheYearTheTabNamesOnce()
        {
            try
            {
                // The one-time step is run through its own button.
                NewFinYear("2031-32", 2031, "<FIN_YEAR_PASSWORD>", "btnRun_Click");
                // Exactly one row, for COID1001, with the tab's dates; a row named 2015-16 would
                // add a second entry and fail the match.
                Assert.Equal("COID1001 2031-04-01 2032-03-31", One("Select group_concat(CompID, ' ', date(StartDate), ' ', date(EndDate)) from mFinYear Where FinYearName in ('2031-32', '2015-16')"));
                // The same step again, with the same year.
                NewFinYear("2031-32", 2031, "<FIN_YEAR_PASSWORD>", "btnRun_Click");
                Assert.Contains("Financial Year Already Created", Dialogs.Shown);
                // Still only one row, so the second run added nothing.
                Assert.Equal("1", One("Select count(*) from mFinYear Where FinYearName in ('2031-32', '2015-16')"));
            }
            finally { Sql("Delete from mFinYear Where FinYearName in ('2031-32', '2015-16')"); }
        }

        [Fact]
        public void NewFinancialYearNeedsThePassword()
        {
            // A wrong password stops the creation.
            NewFinYear("2028-29", 2028, "wrong");
            Assert.Contains("Password Not Mathed", Dialogs.Shown);
            // No year row was added.
            Assert.Equal("0", One("Select count(*) from mFinYear Where FinYearName='2028-29'"));
        }

        /// <summary>
        /// Import tab of a company added by Main Company: branch My Company, Tax Master lists its heads,
        /// two are ticked; SAVE brings in nothing until IMPORT is typed. With joint masters, as it starts,
        /// it lists My Company's heads already and none comes twice; with masters of its own it gets the
        /// ticked ones. My Company's products are still listed once.
        /// </summary>
        [Fact]
        public void ImportListsTheBranchsHeadsAndBringsInTheTickedOnesOnceImportIsTyped_EachProductListedOnce()
        {
            // Three tax heads that exist only under COID1001.
            Sql("Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer) values ('COID1001', 'TAX19901', 'Sales', 'GST 12%', 12), ('COID1001', 'TAX19902', 'Sales', 'GST 18%', 18), ('COID1001', 'TAX19903', 'Sales', 'GST 28%', 28)");
            // A product of COID1001 that uses the first head; it must still be listed once after
            // the import.
            Sql("Insert into mProduct (CompId, PrdCode, Product, TaxCode) values ('COID1001', 'PRD900002', 'IMPORTED TAX ITEM', 'TAX19901')");
            // The session now points at the new branch company.
            string code = AddCompany("Import Branch", "IMPBR");
            try
            {
                // Opened directly so the session stays on the new company.
                var f = new frmSettings();
                Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
                ((ComboBox)C(f, "cbBranchImport")).SelectedItem = "My Company";
                ((ComboBox)C(f, "cbOptionsImport")).SelectedItem = "Tax Master";
                var g = (DataGridView)C(f, "dgvOptionsImport");
                // The grid numbers the heads from 1, in the order 12%, 18%, 28%.
                Assert.Equal("1 GST 12%|2 GST 18%|3 GST 28%", string.Join("|", g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value)));
                // All heads but GST 18% are ticked.
                foreach (DataGridViewRow r in g.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[1].Value.ToString() != "GST 18%"))
                    r.Cells["DcSelect"].Value = true;
                GeneralClass.JointMastersReqrd = "True";   // Joint Masters Not Required
                // With no password typed, the save refuses.
                Call(f, "btnSaveImport_Click", null, EventArgs.Empty);
                Assert.Equal("Please Enter Right Password", Dialogs.Shown.Last());
                Assert.Equal("0", One("Select count(*) from mTax Where CompId='" + code + "'"));
                // The password text that lets SAVE import.
                Set(f, "txtPasswordImport", "import");
                GeneralClass.JointMastersReqrd = "False";   // joint masters: the company lists MYCOMPANY's heads already
                Call(f, "btnSaveImport_Click", null, EventArgs.Empty);
                // With joint masters, GST 12% still exists only once across all companies, so
                // nothing was duplicated.
                Assert.Equal("1", One("Select count(*) from mTax Where TaxName='GST 12%'"));
                GeneralClass.JointMastersReqrd = "True";
                Call(f, "btnSaveImport_Click", null, EventArgs.Empty);
                f.Close();
                Assert.Contains("Imported Successfully", Dialogs.Shown);
                // With masters of its own, the new company gets just the two ticked heads.
                Assert.Equal("GST 12%|GST 28%", One("Select group_concat(TaxName order by TaxName separator '|') from mTax Where CompId='" + code + "'"));
                // The product view lists COID1001's product once, not once per company.
                Assert.Equal("1", One("Select count(*) from V_ProMas Where PrdCode='PRD900002'"));
            }
            finally { DropCompany(code); }
        }
    }
}
