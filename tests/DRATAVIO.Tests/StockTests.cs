/*
 * xUnit tests for the stock receive, stock issue and purchase return screens. Each test opens the
 * form, fills its controls, and runs its handlers through reflection. It then checks the rows the
 * screen wrote, using SQL through GeneralClass.SelectionQuery. Open<T> seeds the masters and one
 * purchase once for each value of Database.Made, reloads the settings, sets the tax system and the
 * financial year, and shows the form. Screen actions are wrapped in Dialogs.Answer, and
 * Dialogs.Shown holds the messages the tests assert on. StockProductTaxTests uses the same helpers
 * through the using static import and adds line entry by keys. Both classes reload settings in
 * Dispose.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static DRATAVIO.Tests.StockTests;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// Purchase return and stock issue/receive screens, each driven through its own code under
    /// Xvfb against the scratch database. Tax is taken bill-wise (the company setting
    /// TaxSystem = BILL), as a company that picks one tax per bill has it.
    /// </summary>
    public class StockTests : IDisposable
    {
        /// <summary>
        /// The Database.Made value the seed rows were last written for. When it differs from
        /// Database.Made, the next Open writes the seed again. At its start of 0, the first Open
        /// seeds unless Made is also 0.
        /// </summary>
        static int seeded;

        /// <summary>
        /// Shows a new T against the seeded scratch data and returns it. taxSystem becomes
        /// GeneralClass.CompTaxType: "BILL" by default, or "PROD" for the per-product tests. Every
        /// test opens its screen through this method, so each one gets the same company, year and
        /// user.
        /// </summary>
        internal static T Open<T>(string taxSystem = "BILL") where T : Form, new()
        {
            // Readies the database before anything is read or written, and before Database.Made is
            // compared below.
            Database.Ready();
            // Company, financial year and user codes that every seed row and query in these tests
            // uses. The seed inserts all carry COID1001 and FNY10001, so the screens find them
            // under this company and year.
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            // Seeds only when Database.Made has changed since the last seed. Opening several
            // screens against one database therefore does not insert the same ledger, product or
            // purchase keys twice.
            if (seeded != Database.Made)
            {
                // What a user makes before these screens: parties, the round-off and discount
                // ledgers, a make, two products (with the company's nil excise head), a purchase
                // and a sale tax, the series of each screen, a store and a saved purchase with its
                // stock (stock receive books to the seed's store, GODOWN).
                foreach (var s in new[] {
                    "Insert into mLedger (CompID, LdgCode, Party, SttCode, AcgCode, CrDays, BalanceType, LdgGstType) values ('COID1001','LDG70001','RAM TRADERS','STT10001','ACG10001',0,'Dr','REGISTERED')",
                    "Insert into mLedger (CompID, LdgCode, Party, SttCode, AcgCode, CrDays, BalanceType) values ('COID1001','LDG70002','ROUND OFF A/C','STT10001','ACG10001',0,'Dr')",
                    "Insert into mLedger (CompID, LdgCode, Party, SttCode, AcgCode, CrDays, BalanceType) values ('COID1001','LDG70003','DISCOUNT A/C','STT10001','ACG10001',0,'Dr')",
                    "Update mCtrl set RoundOffLedgerCode='LDG70002', DiscountLedgerCode='LDG70003'",
                    "Insert into mCompanyMkt (CompID, ComMktCode, CompanyMkt) values ('COID1001','CMK70001','ACME')",
                    "Insert into mUnit (CompId, UntCode, Unit) values ('COID1001','UNT70001','PCS')",
                    "Insert into mProduct (CompId, PrdCode, Product, CompMkt, UntCode, PackSize, QtyBox, MRP, SaleRate, PurcRate, TaxCode, TaxCodeS, ExcCode, ExcCodeS, TaxOn, TaxMrpType, TaxOnS, TaxMrpTypeS, ExciseOn, ExciseMrpType, ExciseOnS, ExciseMrpTypeS) values ('COID1001','PRD70001','PEN','CMK70001','UNT70001','1',1,12,10,8,'TAX70001','TAX70002','EXC10001','EXC10001','Trade','Exclusive','Trade','Exclusive','Trade','Exclusive','Trade','Exclusive')",
                    "Insert into mProduct (CompId, PrdCode, Product, CompMkt, UntCode, PackSize, QtyBox, MRP, SaleRate, PurcRate, TaxCode, TaxCodeS, ExcCode, ExcCodeS, TaxOn, TaxMrpType, TaxOnS, TaxMrpTypeS, ExciseOn, ExciseMrpType, ExciseOnS, ExciseMrpTypeS) values ('COID1001','PRD70002','INK','CMK70001','UNT70001','1',1,60,50,40,'TAX70001','TAX70002','EXC10001','EXC10001','Trade','Exclusive','Trade','Exclusive','Trade','Exclusive','Trade','Exclusive')",
                    "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer) values ('COID1001','TAX70001','Purchase','GST 12%',12)",
                    "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer) values ('COID1001','TAX70002','Sales','GST 12% S',12)",
                    "Insert into mSeries (CompId, FnYrCode, SerCode, Type, Prefix, Suffix, Digit, [Starting]) values ('COID1001','FNY10001','SER70001','Stock Receive','SR','',4,1)",
                    "Insert into mSeries (CompId, FnYrCode, SerCode, Type, Prefix, Suffix, Digit, [Starting]) values ('COID1001','FNY10001','SER70002','Stock Issue','SI','',4,1)",
                    "Insert into mSeries (CompId, FnYrCode, SerCode, Type, Prefix, Suffix, Digit, [Starting]) values ('COID1001','FNY10001','SER70003','Purchase Return','PR','',4,1)",
                    "Insert into mStore (StorCode, DcStore, Store) values ('STR70001','','MAIN')",
                    // a purchase of 10 pens and 5 ink bottles, as frmPurchase writes it
                    "Insert into tPurchase (CompId, PurSno, PurInwardNo, PurInwardDate, PurInvoiceNo, PurInvoiceDate, PurLdgCode, PurChallanDate, PurLRDate, PurDiscPer, PurDiscAmt, PurTotalAmount, PurGrandTotal, FnYrCode) values ('COID1001',1,'IN7001','2026-05-02','B7001','2026-05-02','LDG70001','2026-05-02','2026-05-02',0,0,280,280,'FNY10001')",
                    "Insert into tPurchaseDetail (CompId, PurInwardNo, PurSerial, PurPrdCode, PurBatch, PurMfg, PurExp, PurQty, PurQty2, PurFree, PurDisc, PurMRP, PurRate, PurAmount, PurExciseAmt, PurTaxCode, PurTaxAmt, PurRemark1, PurRemark2, PurAmtOnTax, PurAmtOnExc, PurStoreCode, FnYrCode) values ('COID1001','IN7001',1,'PRD70001','B1','2026-01-01','2028-01-28',10,0,0,0,12,8,80,0,'TAX70001',0,'','',80,80,'STR70001','FNY10001')",
                    "Insert into tPurchaseDetail (CompId, PurInwardNo, PurSerial, PurPrdCode, PurBatch, PurMfg, PurExp, PurQty, PurQty2, PurFree, PurDisc, PurMRP, PurRate, PurAmount, PurExciseAmt, PurTaxCode, PurTaxAmt, PurRemark1, PurRemark2, PurAmtOnTax, PurAmtOnExc, PurStoreCode, FnYrCode) values ('COID1001','IN7001',2,'PRD70002','B2','2026-01-01','2028-01-28',5,0,0,0,60,40,200,0,'TAX70001',0,'','',200,200,'STR70001','FNY10001')",
                    "Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlBatchNo, PrdlTranType, PrdlPurRate, PrdlCost, PrdlMRP, PrdlMfg, PrdlExp, StoreCode, FnYrCode) values ('COID1001','PRD70001','IN7001','2026-05-02',10,0,10,'B1','Purchase',8,8,12,'2026-01-01','2028-01-28','STR70001','FNY10001')",
                    "Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlBatchNo, PrdlTranType, PrdlPurRate, PrdlCost, PrdlMRP, PrdlMfg, PrdlExp, StoreCode, FnYrCode) values ('COID1001','PRD70002','IN7001','2026-05-02',5,0,5,'B2','Purchase',40,40,60,'2026-01-01','2028-01-28','STR70001','FNY10001')" })
                    GeneralClass.SelectionQuery(s);
                // Records which database the seed went into, so later Opens on the same database
                // skip the inserts.
                seeded = Database.Made;
            }
            // Reloads the control settings before the per-test overrides below. The tax system and
            // year are set after this call, so these are the values the new form sees.
            SettingClass.CtrlSetting();
            // "BILL" means one tax for the whole bill, as the class summary has it. "PROD" is
            // passed by the per-product tests.
            GeneralClass.CompTaxType = taxSystem;
            // Financial year from 2026-04-01 to 2027-03-31. It covers the May 2026 dates that the
            // seed and the tests use.
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            // A fresh form instance each time. Its entry numbers come from the series rows seeded
            // above and from whatever earlier tests saved.
            var f = new T();
            // Shows the form and pumps the message loop once, so its Load work runs before the
            // test touches controls. This is wrapped in Dialogs.Answer like every other screen
            // action here.
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>The settings as the database holds them again, for the test classes after this one.</summary>
        public void Dispose() => SettingClass.CtrlSetting();

        /// <summary>
        /// Finds a control by name anywhere in the form's control tree, nested ones included.
        /// First() throws if no control has that name, so a misspelt name fails the test at once.
        /// </summary>
        internal static Control C(Form f, string name) => f.Controls.Find(name, true).First();
        /// <summary>
        /// Sets a control's Text from any value through ToString. The value must not be null, or
        /// ToString throws.
        /// </summary>
        internal static void Set(Form f, string name, object value) => C(f, name).Text = value.ToString();
        /// <summary>
        /// Casts the named control to a grid. The default "dgv1" is each screen's line grid.
        /// </summary>
        internal static DataGridView Grid(Form f, string name = "dgv1") => (DataGridView)C(f, name);

        /// <summary>
        /// Runs a form method by name through reflection, public or not, inside Dialogs.Answer. The
        /// args must match the method's parameters. Event handlers get a null sender and their
        /// event args. GetMethod returns null for an unknown name, so the Invoke then fails.
        /// </summary>
        internal static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        /// <summary>
        /// First column of the first result row as a string. Returns null when the query returns no
        /// rows, so assertions against "0" or a value fail instead of throwing.
        /// </summary>
        internal static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();
        /// <summary>
        /// Joins all messages collected in Dialogs.Shown with " | ". It is used as the failure text
        /// of assertions, so a failed check shows what the screen said.
        /// </summary>
        internal static string Says() => string.Join(" | ", Dialogs.Shown);

        /// <summary>A grid line, cells by column name.</summary>
        static void Line(DataGridView g, params object[] nameValues)
        {
            // Rows.Add() with no values appends one empty row and returns its index.
            int i = g.Rows.Add();
            // Every cell starts as "" rather than null. Cells the test does not name then read as
            // empty strings wherever the screen converts them.
            foreach (DataGridViewCell c in g.Rows[i].Cells) c.Value = "";
            // Reads nameValues as column-name/value pairs, so names sit at even indexes and values
            // at odd ones. An odd-length array throws on the last k + 1.
            for (int k = 0; k < nameValues.Length; k += 2) g.Rows[i].Cells[(string)nameValues[k]].Value = nameValues[k + 1];
        }

        /// <summary>
        /// Stock receive round trip on the bill-wise company: save one line, list, print from the
        /// list, reopen, modify the remarks, print again, then delete. Checks the header and stock
        /// ledger rows at each step.
        /// </summary>
        [Fact]
        public void StockReceiveSavedListedOpenedModifiedPrintedDeleted()
        {
            var f = Open<frmStockReceive>();
            // The Stock Receive series is seeded with prefix SR, 4 digits, starting at 1, so a
            // fresh database gives SR0001.
            Assert.True("SR0001" == C(f, "txtStRecNo").Text, Says());
            Set(f, "txtParty", "RAM TRADERS"); Set(f, "txtInvoiceNo", "CH-9");
            ((DateTimePicker)C(f, "dtpStRec")).Value = new DateTime(2026, 5, 3);
            ((DateTimePicker)C(f, "dtpInvoiceDate")).Value = new DateTime(2026, 5, 3);
            // One line of 4 pens plus 1 deal at rate 8 (amount 32) for product PRD70001 in batch
            // B9. The stock row checked below expects 4 + 1 = 5 pieces received.
            Line(Grid(f), "DcSr", "1", "DcMake", "ACME", "DcProduct", "PEN - 1", "DcUnit", "PCS", "DcBatchNo", "B9", "DcMfg", "5/2026", "DcExp", "5/2028",
                "DcQuantity", 4, "DcDeal", 1, "DcDisc", 0, "DcMrp", 12, "DcRate", 8, "DcAmount", 32, "DcTaxAmt", 0, "DcExciseAmt", 0, "DcPrdCode", "PRD70001", "DcTaxOnAmt", 0, "DcExcOnAmt", 0);
            // The totals are typed to match the single line: 4 × 8 = 32, with no tax or excise.
            Set(f, "txtTotalAmount", "32"); Set(f, "txtGrand", "32");
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains(" Saved "), Says());
            // The party typed by name is saved as its ledger code LDG70001. The check below then
            // looks for the ledger row under store code STOR1001, which the seed above does not
            // insert.
            Assert.Equal("LDG70001", One("Select StrLdgCode from tStockReceive Where StrStRecNo='SR0001'"));
            // received stock goes to the GODOWN store, deal units included
            Assert.Equal("5.000", One("Select PrdlBalQty from tProductLedger Where prdlTranNo='SR0001' and StoreCode='STOR1001'"));

            // After LIST, the first row of the list grid is the receipt just saved.
            Call(f, "LIST");
            Assert.Equal("SR0001", Grid(f, "dgvList").Rows[0].Cells[0].Value.ToString());
            Grid(f, "dgvList").CurrentCell = Grid(f, "dgvList").Rows[0].Cells[4];   // printed from the list with the party's cell selected
            // Printing from the list is expected to leave the selected receipt's number in
            // GeneralClass.repvar.
            Call(f, "PRINT");
            Assert.Equal("SR0001", GeneralClass.repvar);
            // OpenStRecv loads the saved receipt back into the header boxes and the line grid.
            Call(f, "OpenStRecv", "SR0001");
            Assert.True("RAM TRADERS" == C(f, "txtParty").Text, Says());
            Assert.Equal("PRD70001", Grid(f).Rows[0].Cells["DcPrdCode"].Value.ToString());
            Set(f, "txtRemarks", "CHECKED");
            // MODIFY writes the changed remarks back to tStockReceive.
            Call(f, "MODIFY");
            Assert.True("CHECKED" == One("Select StrRemarks from tStockReceive Where StrStRecNo='SR0001'"), Says());

            Call(f, "OpenStRecv", "SR0001");
            // Printed this time from the opened receipt rather than from the list; a
            // RptStockReceive form is expected among the open forms.
            Call(f, "PRINT");
            Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is RptStockReceive);
            // DELETE removes both the header row and its stock ledger rows. The two counts below
            // must both be 0.
            Call(f, "DELETE");
            Assert.True("0" == One("Select count(*) from tStockReceive Where StrStRecNo='SR0001'"), Says());
            Assert.Equal("0", One("Select count(*) from tProductLedger Where prdlTranNo='SR0001'"));
            f.Close();
        }

        /// <summary>The main window's toolbar List lists the receipts of the stock receive it opened.</summary>
        [Fact]
        public void StockReceiveListedFromTheMainWindowsToolbar()
        {
            // Opened and closed only to seed the database and load the settings before signing in.
            Open<frmStockReceive>().Close();
            // Signs in as ADMIN/ADMIN through the login form's Verify and Sign In handlers. The
            // main window then appears among the open forms.
            var login = new frmLoginFormNew();
            Dialogs.Answer(() => { login.Show(); Application.DoEvents(); });
            Set(login, "txtUserID", "ADMIN"); Set(login, "txtPassword", "ADMIN");
            Call(login, "btnVerify_Click", null, EventArgs.Empty);
            Call(login, "btnSignIn_Click", null, EventArgs.Empty);
            // Single() fails if no main window opened or more than one is open. The finally below
            // disposes both forms so later tests find none.
            var main = Application.OpenForms.OfType<MDIParent1>().Single();
            try
            {
                // Opens stock receive from the main window's menu. The test then takes it as the
                // active MDI child.
                Call(main, "stockReceiveToolStripMenuItem_Click", null, EventArgs.Empty);
                var f = main.ActiveMdiChild;
                Call(main, "btnList_Click", null, EventArgs.Empty);
                // The toolbar List must not report that no form is active, and the child's list
                // grid must be showing.
                Assert.True(!Dialogs.Shown.Contains("No Active Form") && C(f, "dgvList").Visible, Says());
            }
            finally { main.Dispose(); login.Dispose(); }
        }

        /// <summary>Part of a party's name typed lists the parties; Down and Enter in the list take one.</summary>
        [Fact]
        public void StockReceiveTakesAPartyPickedFromItsList()
        {
            // An opening row in tPartyLedger for RAM TRADERS (LDG70001), inserted before the
            // screen opens. The insert has no column list, so its values follow the table's column
            // order.
            GeneralClass.SelectionQuery("Insert into tPartyLedger values ('COID1001','Opening','LDG70001','OPL1','0','OPL1','2026-04-01',0,0,0,0,'FNY10001')");
            var f = Open<frmStockReceive>();
            Dialogs.Answer(() => { C(f, "txtParty").Focus(); Set(f, "txtParty", "RAM"); });
            // Down in the party box moves into the list of parties that match "RAM".
            Call(f, "txtParty_KeyDown", null, new KeyEventArgs(Keys.Down));
            Grid(f, "dgvPartyDetails").CurrentCell = Grid(f, "dgvPartyDetails").Rows[1].Cells[0];   // Enter has moved the list down a row
            // Enter in the party list takes the row above the current one. That is row 0, RAM
            // TRADERS, and the list panel then hides.
            Call(f, "dgvPartyDetails_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.True("RAM TRADERS" == C(f, "txtParty").Text && !C(f, "pnlLedger").Visible, Says());
            f.Close();
        }

        /// <summary>The screen opens with its party list hidden; part of a name typed shows it.</summary>
        [Fact]
        public void StockReceiveShowsItsPartyListOnlyAsANameIsTyped()
        {
            // Readied here as well as in Open because the insert below runs before Open.
            Database.Ready();
            GeneralClass.SelectionQuery("Insert into tPartyLedger values ('COID1001','Opening','LDG70001','OPL1','0','OPL1','2026-04-01',0,0,0,0,'FNY10001')");
            var f = Open<frmStockReceive>();
            // The party list panel is hidden right after the form opens.
            Assert.False(C(f, "pnlLedger").Visible, Says());
            // Typing "RA" into the focused party box shows the panel, with RAM TRADERS as the
            // first match.
            Dialogs.Answer(() => { C(f, "txtParty").Focus(); Set(f, "txtParty", "RA"); });
            Assert.True(C(f, "pnlLedger").Visible && "RAM TRADERS" == Grid(f, "dgvPartyDetails").Rows[0].Cells[0].Value.ToString(), Says());
            f.Close();
        }

        /// <summary>
        /// Stock issue round trip on the bill-wise company: save one StockIssue line, list, reopen,
        /// modify the remarks, print, then delete. Checks the detail and stock ledger rows.
        /// </summary>
        [Fact]
        public void StockIssueSavedListedOpenedModifiedPrintedDeleted()
        {
            var f = Open<frmStockIssue>();
            // The Stock Issue series is seeded with prefix SI and 4 digits from 1, so the first
            // issue is SI0001.
            Assert.True("SI0001" == C(f, "txtStIssueNo").Text, Says());
            Set(f, "txtParty", "RAM TRADERS"); Set(f, "cbInvoiceType", "StockIssue");
            ((DateTimePicker)C(f, "dtpStIssueDate")).Value = new DateTime(2026, 5, 4);
            var g = Grid(f);
            // Positional row: quantity 2 at index 7, MRP 12, rate 10 and amount 20 at indexes 10
            // to 12. The product code sits at index 17, which the reopen check below reads back.
            // The store columns hold MAIN and MAIN.
            int r = g.Rows.Add("1", "ACME", "PEN - 1", "PCS", "B1", "1/2026", "1/2028", 2, 0, 0, 12, 10, 20, "", 0, "", 0, "PRD70001", "", "", 0, 0, "MAIN", "MAIN", 8, 8, "");
            Set(f, "txtTotalAmount", "20");
            Call(f, "SAVE");
            // The saved header keeps the chosen issue type and the detail keeps the product code.
            Assert.True(Dialogs.Shown.Contains("Saved"), Says());
            Assert.Equal("StockIssue", One("Select StiIssueType from tStockIssue Where StiStIssueNo='SI0001'"));
            Assert.Equal("PRD70001", One("Select StiPrdCode from tStockIssueDetail Where StiStIssueNo='SI0001'"));
            // the issued quantity leaves stock
            Assert.Equal("-2.000", One("Select PrdlBalQty from tProductLedger Where prdlTranNo='SI0001'"));

            // The first list row is the issue just saved.
            Call(f, "LIST");
            Assert.Equal("SI0001", Grid(f, "dgvList").Rows[0].Cells[0].Value.ToString());
            // After reopening, cell 17 of the first grid row holds PRD70001 again.
            Call(f, "OpenStIssue", "SI0001");
            Assert.True("RAM TRADERS" == C(f, "txtParty").Text, Says());
            Assert.Equal("PRD70001", g.Rows[0].Cells[17].Value.ToString());
            Set(f, "txtRemarks", "BY HAND");
            Call(f, "MODIFY");
            Assert.True("BY HAND" == One("Select StiRemarks from tStockIssue Where StiStIssueNo='SI0001'"), Says());

            Call(f, "OpenStIssue", "SI0001");
            // Turning the detail-print prompt off lets PRINT go straight to the RptStIssue report.
            GeneralClass.AskPrintDetailReqrd = "False";
            Call(f, "PRINT");
            Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is RptStIssue);
            // DELETE clears the header and the issue's stock ledger rows.
            Call(f, "DELETE");
            Assert.True("0" == One("Select count(*) from tStockIssue Where StiStIssueNo='SI0001'"), Says());
            Assert.Equal("0", One("Select count(*) from tProductLedger Where prdlTranNo='SI0001'"));
            f.Close();
        }

        /// <summary>
        /// A store transfer taxed product-wise, reopened and its line's quantity changed in the
        /// grid: the modify, and then the delete, give back the quantity saved, not the one typed.
        /// </summary>
        [Fact]
        public void StoreTransferModifiedOrDeletedGivesBackTheSavedQuantity()
        {
            // A StoreTrans issue from MAIN to GODOWN on the per-product tax company. The number is
            // read from the box because earlier tests may already have used SI0001.
            var f = Open<frmStockIssue>("PROD");
            string no = C(f, "txtStIssueNo").Text;
            Set(f, "txtParty", "RAM TRADERS"); Set(f, "cbInvoiceType", "StoreTrans");
            ((DateTimePicker)C(f, "dtpStIssueDate")).Value = new DateTime(2026, 5, 4);
            // One line of 2 pens at rate 10, with sale tax GST 12% S and excise NIL.
            Grid(f).Rows.Add("1", "ACME", "PEN - 1", "PCS", "B1", "1/2026", "1/2028", 2, 0, 0, 12, 10, 20, "GST 12% S", 0, "NIL", 0, "PRD70001", "", "", 0, 0, "MAIN", "GODOWN", 8, 8, "");
            Set(f, "txtTotalAmount", "20");
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("Saved"), Says());
            // Balance of the seeded IN7001 pen row. It is read after the save as the base for the
            // checks below.
            Func<decimal> purchased = () => Convert.ToDecimal(One("Select PrdlBalQty from tProductLedger Where prdlTranNo='IN7001' and PrdlPrdCode='PRD70001'"));
            decimal before = purchased();

            Call(f, "OpenStIssue", no);
            // StockIssueEn.Qty gives the quantity column's index. The saved quantity of 2 is
            // replaced by 5 before MODIFY.
            Grid(f).Rows[0].Cells[(int)StockIssueEn.Qty].Value = 5;
            Call(f, "MODIFY");
            Assert.True(Dialogs.Shown.Contains("Updated"), Says());
            // MODIFY gives the saved 2 back to the purchase row: before + 2.
            Assert.Equal(before + 2, purchased());

            Call(f, "OpenStIssue", no);
            // The line now holds 9, but 5 is what the modify saved.
            Grid(f).Rows[0].Cells[(int)StockIssueEn.Qty].Value = 9;
            Call(f, "DELETE");
            Assert.True(Dialogs.Shown.Contains("Stock Issue Deleted"), Says());
            // DELETE gives back the 5 the modify saved, not the 9 typed: before + 2 + 5.
            Assert.Equal(before + 2 + 5, purchased());
            f.Close();
        }

        /// <summary>A party picked from the issue's list with Enter, its whole name typed, comes with its own place and address, not the next party's.</summary>
        [Fact]
        public void StockIssueTakesThePlaceOfThePartyPickedFromItsList()
        {
            // Two parties whose names share the prefix RAVI: RAVI in AGRA (PLC70001) and RAVI
            // STORES in PUNE (PLC70002). Each gets an opening party ledger row.
            Database.Ready();
            GeneralClass.SelectionQuery("Insert into mPlace (PlcCode, Place) values ('PLC70001','AGRA'), ('PLC70002','PUNE')");
            GeneralClass.SelectionQuery("Insert into mLedger (CompID, LdgCode, Party, SttCode, AcgCode, PlcCode) values ('COID1001','LDG70091','RAVI','STT10001','ACG10001','PLC70001'), ('COID1001','LDG70092','RAVI STORES','STT10001','ACG10001','PLC70002')");
            GeneralClass.SelectionQuery("Insert into tPartyLedger values ('COID1001','Opening','LDG70091','OPL91','0','OPL91','2026-04-01',0,0,0,0,'FNY10001'), ('COID1001','Opening','LDG70092','OPL92','0','OPL92','2026-04-01',0,0,0,0,'FNY10001')");
            var f = Open<frmStockIssue>();
            // The whole name RAVI typed lists both parties.
            Dialogs.Answer(() => { C(f, "txtParty").Focus(); Set(f, "txtParty", "RAVI"); });
            Grid(f, "dgvPartyDetails").CurrentCell = Grid(f, "dgvPartyDetails").Rows[1].Cells[0];   // Enter has moved the list down a row
            // With row 1 current, Enter takes row 0, RAVI. The place box must read AGRA, not PUNE.
            Call(f, "dgvPartyDetails_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.Equal("RAVI|AGRA", C(f, "txtParty").Text + "|" + C(f, "txtPlace").Text);
            // The party details box must show AGRA followed by " ,".
            Assert.Contains("AGRA ,", C(f, "rtbPartyDetails").Text);   // the address box too
            f.Close();
        }

        /// <summary>A line deleted from an issue taxed bill-wise: the bill's tax is worked out again on the lines left.</summary>
        [Fact]
        public void StockIssueLineDeletedLeavesTheBillsTaxOnTheRest()
        {
            var f = Open<frmStockIssue>();
            // Sale tax GST 12% S chosen for the whole bill.
            Dialogs.Answer(() => ((ComboBox)C(f, "cbTax")).SelectedItem = "GST 12% S");
            var g = Grid(f);
            // Two lines: 2 pens at 10 = 20, and 1 ink at 50 = 50.
            g.Rows.Add("1", "ACME", "PEN - 1", "PCS", "B1", "1/2026", "1/2028", 2, 0, 0, 12, 10, 20, "", 0, "", 0, "PRD70001", "", "", 0, 0, "MAIN", "MAIN", 8, 8, "");
            g.Rows.Add("2", "ACME", "INK - 1", "PCS", "B2", "1/2026", "1/2028", 1, 0, 0, 60, 50, 50, "", 0, "", 0, "PRD70002", "", "", 0, 0, "MAIN", "MAIN", 40, 40, "");
            // DelRow takes off the current row, the ink line.
            g.CurrentCell = g.Rows[1].Cells[1];
            Call(f, "DelRow");
            // On the pen line left: total 20, tax 12% of 20 = 2.4, grand total 20 + 2.4 = 22.4.
            Assert.Equal(new[] { "20", "2.4", "22.4" }, new[] { "txtTotalAmount", "txtTax", "txtGrand" }.Select(n => C(f, n).Text));
            f.Close();
        }

        /// <summary>A freight that takes the bill past ten million: the grand total keeps its paise and stays a plain number.</summary>
        [Fact]
        public void StockIssueLargeFreightKeepsTheGrandTotalsPaise()
        {
            var f = Open<frmStockIssue>();
            Set(f, "txtTotalAmount", "20");
            // Freight of 12345678.9 on a total of 20.
            Set(f, "txtFreight", "12345678.9");
            Call(f, "txtFreight_Leave", null, EventArgs.Empty);
            // Leaving the freight box gives 20 + 12345678.9 = 12345698.9. The text must keep the
            // .9 and carry no exponent or grouping.
            Assert.True("12345698.9" == C(f, "txtGrand").Text, C(f, "txtGrand").Text + " " + Says());
            f.Close();
        }

        /// <summary>
        /// Purchase return against the seeded purchase IN7001: 3 pens are returned, stock falls by
        /// 3, and the return is then listed, reopened, modified, printed and deleted.
        /// </summary>
        [Fact]
        public void PurchaseReturnAgainstPurchaseLowersStockAndIsListedOpenedModifiedPrintedDeleted()
        {
            var f = Open<frmPurReturn>();
            Assert.True("PR0001" == C(f, "txtPurRetNo").Text, Says());
            Set(f, "txtParty", "RAM TRADERS");
            // Leaving the party box runs its handler, so the party's purchases can be offered in
            // the against-inward box.
            Call(f, "txtParty_Leave", null, EventArgs.Empty);
            Set(f, "cbAgainstInward", "IN7001");
            // Leaving the inward box with IN7001 loads that purchase's lines. The pen is expected
            // on row 0.
            Call(f, "cbAgainstInward_Leave", null, EventArgs.Empty);
            var g = Grid(f);
            Assert.True("PEN - 1" == g.Rows[0].Cells["DcProduct"].Value?.ToString(), Says());
            // 3 of the 10 pens purchased, at rate 8 = 24.
            g.Rows[0].Cells["DcRetQty"].Value = 3; g.Rows[0].Cells["DcAmount"].Value = 24;
            ((DateTimePicker)C(f, "dtpPurRetDate")).Value = new DateTime(2026, 5, 5);
            Set(f, "txtTotalAmount", "24");
            Call(f, "SAVE");
            // The saved return keeps IN7001 as the purchase it is against.
            Assert.True("IN7001" == One("Select PrtInwardNo from tPurReturn Where PrtPurRetNo='PR0001'"), Says());
            // The returned quantity is stored with two decimals: "3.00".
            Assert.Equal("3.00", One("Select PrtRetQty from tPurReturnDetail Where PrtPurRetNo='PR0001' and PrtPrdCode='PRD70001'"));
            // the returned pens leave stock
            Assert.Equal("-3.000", One("Select PrdlBalQty from tProductLedger Where prdlTranNo='PR0001' and PrdlPrdCode='PRD70001'"));

            Call(f, "LIST");
            Assert.Equal("PR0001", Grid(f, "dgvList").Rows[0].Cells[0].Value.ToString());
            // OpenPurRet reloads the saved return by its number.
            Call(f, "OpenPurRet", "PR0001");
            Assert.True("RAM TRADERS" == C(f, "txtParty").Text, Says());
            Set(f, "txtRemarks", "DAMAGED");
            Call(f, "MODIFY");
            Assert.True("DAMAGED" == One("Select PrtRemarks from tPurReturn Where PrtPurRetNo='PR0001'"), Says());

            Call(f, "OpenPurRet", "PR0001");
            // Turning the detail-print prompt off lets PRINT open RptPurReturn directly.
            GeneralClass.AskPrintDetailReqrd = "False";
            Call(f, "PRINT");
            Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is RptPurReturn);
            // DELETE clears the return header and its stock ledger rows.
            Call(f, "DELETE");
            Assert.True("0" == One("Select count(*) from tPurReturn Where PrtPurRetNo='PR0001'"), Says());
            Assert.Equal("0", One("Select count(*) from tProductLedger Where prdlTranNo='PR0001'"));
            f.Close();
        }

        /// <summary>The dues panel, shown, lies in view in front of the entry: its open bills, adjustment rows and Save one under the other.</summary>
        [Fact]
        public void PurchaseReturnAgainstPurchaseShowsItsDuesPanelInView()
        {
            // The panel, its two grids and its Save button are found by name inside the form.
            var f = Open<frmPurReturn>();
            Control p = C(f, "pnlDuesAdjustment"), dues = C(f, "dgvDuesList"), adj = C(f, "dgvDueAdjustList"), save = C(f, "btnSave");
            // Made visible directly; the test checks layout only.
            p.Visible = true;
            // The panel lies wholly inside the form's client area. The form's child at one pixel
            // inside the panel's top-left corner is the panel itself, so no sibling lies over it
            // there.
            Assert.True(f.ClientRectangle.Contains(p.Bounds) && f.GetChildAtPoint(new System.Drawing.Point(p.Left + 1, p.Top + 1)) == p, p.Bounds.ToString());
            // Inside the panel, the dues grid ends above the adjustment grid, which ends above
            // Save. Save ends within the panel's client height.
            Assert.True(dues.Bottom <= adj.Top && adj.Bottom <= save.Top && save.Bottom <= p.ClientSize.Height, dues.Bounds + " " + adj.Bounds + " " + save.Bounds);
            f.Close();
        }

        /// <summary>
        /// Manual purchase return, not against any purchase: 2 ink bottles returned from store
        /// MAIN. Stock falls by 2, and the return is listed, reopened, modified, printed and
        /// deleted.
        /// </summary>
        [Fact]
        public void ManualPurchaseReturnLowersStockAndIsListedOpenedModifiedPrintedDeleted()
        {
            var f = Open<frmPurReturnManual>();
            // Purchase Return series: prefix PR, 4 digits from 1, so PR0001 here as well.
            Assert.True("PR0001" == C(f, "txtPurRetNo").Text, Says());
            Set(f, "txtParty", "RAM TRADERS"); Set(f, "txtInvoiceNo", "B7001");
            ((DateTimePicker)C(f, "dtpPurRetDate")).Value = new DateTime(2026, 5, 6);
            // Positional row: 5 at index 7 and 2 at index 8, rate 40 at index 12 and amount 80 = 2
            // × 40 at index 13. The product PRD70002 is at index 18 and the store MAIN at index
            // 23.
            Grid(f).Rows.Add("1", "ACME", "INK - 1", "PCS", "B2", "1/2026", "1/2028", 5, 2, 0, 0, 60, 40, 80, "", 0, "", 0, "PRD70002", "", "", 0, 0, "MAIN", 40, 40, "");
            Set(f, "txtTotalAmount", "80");
            Call(f, "SAVE");
            // A return made on this screen is saved with return type Manual.
            Assert.True("Manual" == One("Select PrtRetType from tPurReturn Where PrtPurRetNo='PR0001'"), Says());
            // The store name MAIN is saved as its code STR70001 from the seeded mStore row.
            Assert.Equal("STR70001", One("Select PrtStoreCode from tPurReturnDetail Where PrtPurRetNo='PR0001'"));
            // the two returned bottles leave stock
            Assert.Equal("-2.000", One("Select PrdlBalQty from tProductLedger Where prdlTranNo='PR0001' and PrdlPrdCode='PRD70002'"));

            Call(f, "LIST");
            Assert.Equal("PR0001", Grid(f, "dgvList").Rows[0].Cells[0].Value.ToString());
            // After reopening, cell 23 of the first line shows the store's name, MAIN, again.
            Call(f, "OpenPurRet", "PR0001");
            Assert.True("RAM TRADERS" == C(f, "txtParty").Text, Says());
            Assert.Equal("MAIN", Grid(f).Rows[0].Cells[23].Value.ToString());
            Set(f, "txtRemarks", "LEAKING");
            Call(f, "MODIFY");
            Assert.True("LEAKING" == One("Select PrtRemarks from tPurReturn Where PrtPurRetNo='PR0001'"), Says());

            Call(f, "OpenPurRet", "PR0001");
            // The detail-print prompt is turned off so PRINT opens RptPurReturn.
            GeneralClass.AskPrintDetailReqrd = "False";
            Call(f, "PRINT");
            Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is RptPurReturn);
            // DELETE clears the header and the return's stock ledger rows.
            Call(f, "DELETE");
            Assert.True("0" == One("Select count(*) from tPurReturn Where PrtPurRetNo='PR0001'"), Says());
            Assert.Equal("0", One("Select count(*) from tProductLedger Where prdlTranNo='PR0001'"));
            f.Close();
        }

        /// <summary>Saving with no party picked gives each screen's own message.</summary>
        [Theory]
        [InlineData(typeof(frmStockReceive), "Sequence contains no elements")]   // it looks the party up by name before its own check
        [InlineData(typeof(frmStockIssue), "Select Party Properly")]
        [InlineData(typeof(frmPurReturnManual), "Please Select Party")]
        [InlineData(typeof(frmPurReturn), "Check Qty")]          // its quantity check comes first
        public void SaveWithoutPartyGivesTheScreensMessage(Type screen, string message)
        {
            // Calls the internal generic Open through reflection for the screen type in the data
            // row. Reflection does not fill optional parameters, so "BILL" is passed explicitly.
            var f = (Form)typeof(StockTests).GetMethod("Open", BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(screen).Invoke(null, new object[] { "BILL" });
            // A copy of the messages shown while opening. It is taken before SAVE, and none are
            // expected.
            var opened = Dialogs.Shown.ToList();
            // SAVE with no party typed. Each screen's own first failing check gives its message.
            Call(f, "SAVE");
            Assert.True(opened.Count == 0, string.Join(" | ", opened));
            Assert.True(Dialogs.Shown.Contains(message), Says());
            f.Close();
        }
    }

    /// <summary>
    /// The same screens on a company that taxes each product (TaxSystem PROD, as a new company
    /// has it), each line keyed in as a user does: the product picked from its list and, where the
    /// stock is taken from, the batch from the batch list. A class of its own, so that its entries
    /// number from the start of a fresh database as the ones above do.
    /// </summary>
    public class StockProductTaxTests : IDisposable
    {
        /// <summary>
        /// Reloads the settings after each test, undoing the tax system and other GeneralClass
        /// values the test set.
        /// </summary>
        public void Dispose() => SettingClass.CtrlSetting();

        /// <summary>
        /// Invokes a non-public event handler by name with a null sender. Unlike Call, it finds
        /// only non-public methods and does not wrap the call in Dialogs.Answer, so callers wrap it
        /// themselves.
        /// </summary>
        static void Key(Form f, string handler, EventArgs e) =>
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, e });

        /// <summary>Enter in each box in turn, as the user goes through the line.</summary>
        static void Enters(Form f, params string[] boxes)
        {
            // Each box's handler is named box + "_KeyPress" and gets a carriage return, in the
            // order given.
            foreach (string b in boxes) Key(f, b + "_KeyPress", new KeyPressEventArgs('\r'));
        }

        /// <summary>A receipt line of the product picked, its batch, quantity and rate, made in 05/2026 when dated, entered to its end.</summary>
        static void ReceiveLine(Form f, string product, string batch, string qty, string rate, bool dated)
        {
            // The product is picked without the batch list, since a receipt brings in new stock.
            Pick(f, product, false);
            // Mfg is set only when dated; expiry 05/2028 is always set.
            Set(f, "txtBatchNo", batch); if (dated) Set(f, "txtMfg", "05/2026"); Set(f, "txtExp", "05/2028"); Set(f, "txtQty", qty); Set(f, "txtRate", rate);
            // Enter through every box from batch to the second remark. The last Enter puts the
            // line into the grid.
            Enters(f, "txtBatchNo", "txtMfg", "txtExp", "txtQty", "txtFree", "txtDisc", "txtMRP", "txtRate", "txtProdRemark1", "txtProdRemark2");
        }

        /// <summary>
        /// The product typed and picked from its list (Down, then Enter), then, when asked, a batch
        /// from the batch list (Enter). Enter moves a list down a row before its KeyPress reads the
        /// row above, so the row after the chosen one is made current.
        /// </summary>
        static void Pick(Form f, string product, bool batch)
        {
            ((ComboBox)C(f, "cbCompany")).SelectedIndex = 0;
            // Focus goes to the product box before typing, as a user's would.
            C(f, "txtProduct").Focus();
            Set(f, "txtProduct", product);
            Key(f, "txtProduct_KeyDown", new KeyEventArgs(Keys.Down));
            // Row 1 is made current so that Enter takes row 0, the first product listed. The list
            // must hold at least two rows.
            Grid(f, "dgvProductDetails").CurrentCell = Grid(f, "dgvProductDetails").Rows[1].Cells[1];
            Key(f, "dgvProductDetails_KeyPress", new KeyPressEventArgs('\r'));
            if (!batch) return;
            // As with the products: row 1 current, so Enter takes the first batch listed.
            Grid(f, "dgvBatchDetails").CurrentCell = Grid(f, "dgvBatchDetails").Rows[1].Cells[0];
            Key(f, "dgvBatchDetails_KeyPress", new KeyPressEventArgs('\r'));
        }

        /// <summary>
        /// A return line: product and batch picked from the lists, then quantity and rate typed.
        /// Enter runs from quantity through the remarks.
        /// </summary>
        static void ReturnLine(Form f, string product, string qty, string rate)
        {
            Pick(f, product, true);
            Set(f, "txtQty", qty); Set(f, "txtRate", rate);
            Enters(f, "txtQty", "txtFree", "txtDisc", "txtMRP", "txtRate", "txtProdRemark1", "txtProdRemark2");
        }

        /// <summary>
        /// Manual return on the per-product tax company, with lines taken from the batch list. Too
        /// large a quantity is refused, two valid lines are totalled and saved, and a line added
        /// after a bill discount is checked against the grand total.
        /// </summary>
        [Fact]
        public void ManualPurchaseReturnTakesItsLinesFromTheBatchList()
        {
            // The number is read from the screen, since earlier tests in this class may have used
            // PR0001.
            var f = Open<frmPurReturnManual>("PROD");
            string no = C(f, "txtPurRetNo").Text;
            Set(f, "txtParty", "RAM TRADERS");
            ((ComboBox)C(f, "cbStoreSelection")).SelectedItem = "MAIN";   // the store the purchase's stock lies in
            // 99 pens from batch B1, which the seeded purchase filled with 10.
            Dialogs.Answer(() => ReturnLine(f, "PEN", "99", "8"));
            // more than the batch holds: the code's own message, and no line
            Assert.True(Dialogs.Shown.Contains("Check Product/Quantity/Batch"), Says());
            // The grid still has only its single row, so the refused line was not added.
            Assert.Equal(1, Grid(f).Rows.Count);
            // 3 pens at 8 = 24 and 2 inks at 40 = 80.
            Dialogs.Answer(() => { ReturnLine(f, "PEN", "3", "8"); ReturnLine(f, "INK", "2", "40"); });
            Assert.True(Dialogs.Shown.Count == 0, Says());
            // Total 24 + 80 = 104, tax 12% of 104 = 12.48, grand total 104 + 12.48 = 116.48.
            Assert.Equal(new[] { "104", "12.48", "116.48" }, new[] { "txtTotalAmount", "txtTax", "txtGrand" }.Select(n => C(f, n).Text));
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("SAVED"), Says());
            // Both detail rows carry the purchase tax TAX70001 and a batch that is not empty.
            Assert.Equal("2", One("Select count(*) from tPurReturnDetail Where PrtPurRetNo='" + no + "' and PrtTaxCode='TAX70001' and PrtBatch<>''"));
            // Batch B1 of the pen loses the 3 returned.
            Assert.Equal("-3.000", One("Select PrdlBalQty from tProductLedger Where prdlTranNo='" + no + "' and PrdlPrdCode='PRD70001' and PrdlBatchNo='B1'"));
            // a line added once the bill discount is in: the grand total takes the discount off
            ((ComboBox)C(f, "cbStoreSelection")).SelectedItem = "MAIN";
            // A bill discount of 4 typed before the next line.
            Set(f, "txtDiscountBill", "4");
            // One pen at 8 on the screen after the save.
            Dialogs.Answer(() => ReturnLine(f, "PEN", "1", "8"));
            // 8 plus its 12% tax of 0.96, less the discount of 4: 8 + 0.96 − 4 = 4.96.
            Assert.True("4.96" == C(f, "txtGrand").Text, Says());
            f.Close();
        }

        /// <summary>
        /// A manual return of a Bill By Bill supplier: its Save opens the dues adjustment, which
        /// takes it against an open purchase bill and the rest as New Ref, as the sale returns do.
        /// </summary>
        [Fact]
        public void ManualPurchaseReturnOfABillByBillPartyIsAdjustedAgainstAPurchaseBill()
        {
            // The thread runs under the en-IN culture for the form's number text in this test.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            var f = Open<frmPurReturnManual>("PROD");
            // A Bill By Bill supplier, inserted after Open so it is in place before its name is
            // typed.
            GeneralClass.SelectionQuery("Insert into mLedger (CompID, LdgCode, Party, SttCode, AcgCode, CrDays, BalanceType) values ('COID1001','LDG70009','SHYAM TRADERS','STT10001','ACG10002',0,'Bill By Bill')");
            // One open purchase bill B7009 of this supplier, with 5 credited.
            GeneralClass.SelectionQuery("Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, PlaRefType, PlaInvoiceDate, PlaDueDate, PlaBillAmt) values ('COID1001','Purchase','LDG70009','B7009','IN7009','2026-05-02',5,0,'New Ref','2026-05-02','2026-05-02',5)");
            string no = C(f, "txtPurRetNo").Text;
            Set(f, "txtParty", "SHYAM TRADERS");
            ((ComboBox)C(f, "cbStoreSelection")).SelectedItem = "MAIN";
            // 1 ink at 40: 40 + 4.80 tax = 44.80.
            Dialogs.Answer(() => ReturnLine(f, "INK", "1", "40"));
            Call(f, "SAVE");   // 44.80: 5 against B7009, the rest on the return
            // The shared SaleDocsTests helper takes the open dues adjustment and adjusts it
            // against B7009.
            SaleDocsTests.AdjustAgainst(f, "B7009");
            // Adjustment rows in PlaSerial order: 5.00 against B7009 as Adj Ref, then the rest,
            // 44.80 − 5 = 39.80, as New Ref under the return's own number.
            Assert.Equal("Adj Ref|B7009|5.00;New Ref|" + no + "|39.80",
                string.Join(";", GeneralClass.SelectionQuery("Select Concat(PlaRefType, '|', PlaInvoiceNo, '|', PlaDebit) from tParLedgBillAdjust Where PlaTranNo='" + no + "' Order by PlaSerial").Rows.Cast<DataRow>().Select(r => r[0])));
            f.Close();
        }

        /// <summary>
        /// A return against the purchase of a Bill By Bill supplier, adjusted against its bill,
        /// reopened with more returned: Modify's dues panel is started over by Clear in the Ref
        /// cell, adjusted again, and the bill's balance follows the new amount.
        /// </summary>
        [Fact]
        public void PurchaseReturnAgainstPurchaseOfABillByBillPartyModifiedIsAdjustedAgainAfterClear()
        {
            // The thread runs under en-IN, as in the manual return test above.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            var f = Open<frmPurReturn>("PROD");
            // A second Bill By Bill supplier with its own purchase IN7010: 10 pens at 8 = 80,
            // grand total 89.6 with 12% tax. Its open bill B7010 is credited 89.6.
            foreach (var s in new[] {
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, AcgCode, CrDays, BalanceType) values ('COID1001','LDG70010','GOPAL TRADERS','STT10001','ACG10002',0,'Bill By Bill')",
                "Insert into tPurchase (CompId, PurSno, PurInwardNo, PurInwardDate, PurInvoiceNo, PurInvoiceDate, PurLdgCode, PurChallanDate, PurLRDate, PurDiscPer, PurDiscAmt, PurTotalAmount, PurGrandTotal, FnYrCode) values ('COID1001',2,'IN7010','2026-05-02','B7010','2026-05-02','LDG70010','2026-05-02','2026-05-02',0,0,80,89.6,'FNY10001')",
                "Insert into tPurchaseDetail (CompId, PurInwardNo, PurSerial, PurPrdCode, PurBatch, PurMfg, PurExp, PurQty, PurQty2, PurFree, PurDisc, PurMRP, PurRate, PurAmount, PurExciseAmt, PurTaxCode, PurTaxAmt, PurRemark1, PurRemark2, PurAmtOnTax, PurAmtOnExc, PurStoreCode, FnYrCode) values ('COID1001','IN7010',1,'PRD70001','B1','2026-01-01','2028-01-28',10,0,0,0,12,8,80,0,'TAX70001',0,'','',80,80,'STR70001','FNY10001')",
                "Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, PlaRefType, PlaInvoiceDate, PlaDueDate, PlaBillAmt) values ('COID1001','Purchase','LDG70010','B7010','IN7010','2026-05-02',89.6,0,'New Ref','2026-05-02','2026-05-02',89.6)" })
                GeneralClass.SelectionQuery(s);
            string no = C(f, "txtPurRetNo").Text;
            Set(f, "txtParty", "GOPAL TRADERS");
            // Leaving the party box and then the inward box loads IN7010's pen line into the grid.
            Call(f, "txtParty_Leave", null, EventArgs.Empty);
            Set(f, "cbAgainstInward", "IN7010");
            Call(f, "cbAgainstInward_Leave", null, EventArgs.Empty);
            Grid(f).Rows[0].Cells["DcRetQty"].Value = 2;
            // The grid's Leave handler is run after setting the quantity, as leaving the grid
            // would.
            Call(f, "dgv1_Leave", null, EventArgs.Empty);
            // 2 pens at 8 = 16 + 1.92 tax = 17.92.
            Call(f, "SAVE");   // 17.92, all against B7010
            // One adjustment against B7010: Adj Ref in the first row's Ref cell, then Return. With
            // row 1 of the dues list current, Enter takes the bill, and the panel's Save saves the
            // adjustment.
            Action againstTheBill = () =>
            {
                var adj = Grid(f, "dgvDueAdjustList"); var dues = Grid(f, "dgvDuesList");
                adj.Rows[0].Cells[0].Value = "Adj Ref";
                Call(f, "dgvDueAdjustList_PreviewKeyDown", adj, new PreviewKeyDownEventArgs(Keys.Return));
                dues.CurrentCell = dues.Rows[1].Cells[0];   // Enter has moved down from the bill
                Call(f, "dgvDuesList_KeyPress", dues, new KeyPressEventArgs('\r'));
                Call(f, "btnSave_Click", null, EventArgs.Empty);
            };
            // The first save's 17.92 is adjusted against B7010.
            againstTheBill();
            f.Close();
            // A new form for the modify, since the first one was closed.
            f = Open<frmPurReturn>("PROD");   // opened again, as its list opens it
            Call(f, "OpenPurRet", no);
            // The return now takes 3 pens: 3 × 8 = 24 + 2.88 = 26.88.
            Grid(f).Rows[0].Cells["DcRetQty"].Value = 3;
            Call(f, "dgv1_Leave", null, EventArgs.Empty);
            Call(f, "MODIFY");   // 26.88: the panel holds the old 17.92 against B7010
            var adj = Grid(f, "dgvDueAdjustList");
            // The last row of the adjustment grid is edited through its combo box, where Clear is
            // chosen.
            adj.CurrentCell = adj.Rows[adj.Rows.Count - 1].Cells[0];
            adj.BeginEdit(false);
            ((ComboBox)adj.EditingControl).SelectedItem = "Clear";
            adj.EndEdit();
            // Return after Clear starts the panel over, so the next adjustment goes in fresh.
            Call(f, "dgvDueAdjustList_PreviewKeyDown", adj, new PreviewKeyDownEventArgs(Keys.Return));
            // The same adjustment again, now for 26.88.
            againstTheBill();
            // B7010's balance: credit 89.6 less the debit 26.88 = 62.72. Only the new amount is
            // taken off, not the old 17.92 as well.
            Assert.True("62.72" == One("Select Sum(PlaCredit)-Sum(PlaDebit) from tParLedgBillAdjust Where PlaInvoiceNo='B7010'"), Says());
            f.Close();
        }

        /// <summary>
        /// A manual return entered as Pur Return Challan. Its tax summary is saved under TAX70001;
        /// it is then reopened from the list, has a line removed, and is modified.
        /// </summary>
        [Fact]
        public void ManualPurchaseReturnChallanSavesItsTaxUnderItsHead_AndIsModified()
        {
            var f = Open<frmPurReturnManual>("PROD");
            // stock of its own, whatever the returns before it took
            foreach (var b in new[] { "PRD70001','B1", "PRD70002','B2" })
                GeneralClass.SelectionQuery("Insert into tProductLedger (CompId, PrdlPrdCode, PrdlBatchNo, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlTranType, PrdlPurRate, PrdlCost, PrdlMRP, PrdlMfg, PrdlExp, StoreCode, FnYrCode) values ('COID1001','" + b + "','IN7009','2026-05-02',5,0,5,'Purchase',8,8,12,'2026-01-01','2028-01-28','STR70001','FNY10001')");
            // These batch rows (IN7009, 5 each of PRD70001/B1 and PRD70002/B2 in the MAIN store)
            // give the challan stock of its own. Each string closes and reopens its quote, filling
            // two values.
            string no = C(f, "txtPurRetNo").Text;
            Set(f, "txtParty", "RAM TRADERS");
            ((ComboBox)C(f, "cbPurcType")).SelectedItem = "Pur Return Challan";
            ((ComboBox)C(f, "cbStoreSelection")).SelectedItem = "MAIN";
            // 2 pens at 8 = 16 and 1 ink at 40 = 40.
            Dialogs.Answer(() => { ReturnLine(f, "PEN", "2", "8"); ReturnLine(f, "INK", "1", "40"); });
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("SAVED"), Says());
            // The challan's tax row: code TAX70001, taxable 16 + 40 = 56.00, tax 12% of 56 = 6.72.
            Assert.Equal("TAX70001|56.00|6.72", One("Select concat_ws('|', PrcTaxCode, PrcTaxAmount, PrcTaxTax) from tTaxPurRetCh Where PrcPurRetNo='" + no + "'"));
            f.Close();
            // reopened with one line taken off, Modify writes the lines and stock rows again
            f = Open<frmPurReturnManual>("PROD");
            ((ComboBox)C(f, "cbPurcType")).SelectedItem = "Pur Return Challan";
            // The list is filled, and the saved challan's row is found by the number in its first
            // cell.
            Call(f, "LIST");
            var list = (DataGridView)C(f, "dgvList");
            list.CurrentCell = list.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == no).Cells[0];
            // A double-click with null event args opens the chosen challan into the grid.
            Call(f, "dgvList_CellDoubleClick", list, null);
            var grid = (DataGridView)C(f, "dgv1");
            // Row 1, the ink line, is made current and deleted.
            grid.CurrentCell = grid.Rows[1].Cells[1];
            Call(f, "DelRow");
            Call(f, "MODIFY");
            // After MODIFY: one detail row, one stock ledger row, and a tax row of 16.00 taxable
            // with 12% = 1.92.
            Assert.True("1" == One("Select count(*) from tPurReturnChallanDetail Where PrcPurRetNo='" + no + "'"), Says());
            Assert.Equal("1", One("Select count(*) from tProductLedger Where prdlTranNo='" + no + "'"));
            Assert.Equal("TAX70001|16.00|1.92", One("Select concat_ws('|', PrcTaxCode, PrcTaxAmount, PrcTaxTax) from tTaxPurRetCh Where PrcPurRetNo='" + no + "'"));
            f.Close();
        }

        /// <summary>
        /// A return saved on the screen from a supplier of the company's own state (its tax goes to
        /// two halves; the state as the sign-in takes it), then opened from its list on the screen
        /// as it starts.
        /// </summary>
        static T SavedAndReopened<T>(Action<T> lines) where T : Form, new()
        {
            // The supplier is set to state STT10001 before the screen opens.
            GeneralClass.SelectionQuery("Update mLedger set SttCode='STT10001' Where LdgCode='LDG70001'");
            var f = Open<T>("PROD");
            // Set after Open, as the state the sign-in would give.
            GeneralClass.MainCompanyStateNo = 27;
            string no = C(f, "txtPurRetNo").Text;
            Set(f, "txtParty", "RAM TRADERS");
            // The caller adds the lines, for either return screen.
            lines(f);
            Call(f, "SAVE");
            // Two rows for the return's tax in the party ledger, with type starting "Pur/Ret Tax".
            // This is what the state match gives here.
            Assert.True("2" == Halves(no), Says());
            f.Close();
            // A fresh form opens the saved return through OpenPurRet, and the caller gets it open.
            f = Open<T>("PROD");
            Call(f, "OpenPurRet", no);
            return f;
        }

        /// <summary>
        /// Counts the party ledger rows posted for the return's tax. The LIKE pattern matches any
        /// type beginning "Pur/Ret Tax".
        /// </summary>
        static string Halves(string no) => One("Select count(*) from tPartyLedger Where PLTranNo='" + no + "' and PLTranType like 'Pur/Ret Tax%'");

        /// <summary>
        /// Manual return, saved and reopened: a remarks change through MODIFY keeps both lines'
        /// excise code and both tax halves.
        /// </summary>
        [Fact]
        public void ManualPurchaseReturnReopenedIsModified()
        {
            var f = SavedAndReopened<frmPurReturnManual>(m =>
            {
                ((ComboBox)C(m, "cbStoreSelection")).SelectedItem = "MAIN";
                // 1 pen at 8 and 1 ink at 40 from the MAIN store.
                Dialogs.Answer(() => { ReturnLine(m, "PEN", "1", "8"); ReturnLine(m, "INK", "1", "40"); });
            });
            string no = C(f, "txtPurRetNo").Text;
            Set(f, "txtRemarks", "BROKEN SEAL");
            Call(f, "MODIFY");
            Assert.True("BROKEN SEAL" == One("Select PrtRemarks from tPurReturn Where PrtPurRetNo='" + no + "'"), Says());
            // Both detail rows still carry excise code EXC10001 after MODIFY.
            Assert.Equal("2", One("Select count(*) from tPurReturnDetail Where PrtPurRetNo='" + no + "' and PrtExcCode='EXC10001'"));
            // MODIFY posts the same two tax halves as the save, not more and not fewer.
            Assert.Equal("2", Halves(no));
            f.Close();
        }

        /// <summary>
        /// Return against IN7001, saved with 1 ink and reopened. Its quantity is changed to 2, and
        /// MODIFY must post the tax as the save did.
        /// </summary>
        [Fact]
        public void PurchaseReturnAgainstPurchaseModifiedPostsItsTaxAsItsSaveDoes()
        {
            var f = SavedAndReopened<frmPurReturn>(a =>
            {
                // Party and inward handlers load IN7001's two lines, with the ink on row 1.
                Call(a, "txtParty_Leave", null, EventArgs.Empty);
                Set(a, "cbAgainstInward", "IN7001");
                Call(a, "cbAgainstInward_Leave", null, EventArgs.Empty);
                Grid(a).Rows[1].Cells["DcRetQty"].Value = 1;
                Call(a, "dgv1_Leave", null, EventArgs.Empty);
            });
            string no = C(f, "txtPurRetNo").Text;
            // The reopened grid's first row is given 2, and the saved ink detail row is expected
            // to read 2.00.
            Grid(f).Rows[0].Cells["DcRetQty"].Value = 2;
            Call(f, "dgv1_Leave", null, EventArgs.Empty);
            Call(f, "MODIFY");
            Assert.True("2.00" == One("Select PrtRetQty from tPurReturnDetail Where PrtPurRetNo='" + no + "' and PrtPrdCode='PRD70002'"), Says());
            Assert.Equal("2", Halves(no));
            f.Close();
        }

        /// <summary>
        /// Return against IN7001 from a supplier with no state. Each line's tax is saved, an ink
        /// line keyed and then zeroed adds nothing, and an empty freight box reads 0.
        /// </summary>
        [Fact]
        public void PurchaseReturnAgainstPurchaseSavesEachLinesTax()
        {
            // a supplier whose ledger was saved without a state
            GeneralClass.SelectionQuery("Update mLedger set SttCode='' Where LdgCode='LDG70001'");
            // Opened after the state is cleared, so the screen sees the empty state.
            var f = Open<frmPurReturn>("PROD");
            string no = C(f, "txtPurRetNo").Text;
            Set(f, "txtParty", "RAM TRADERS");
            Call(f, "txtParty_Leave", null, EventArgs.Empty);
            Set(f, "cbAgainstInward", "IN7001");
            Call(f, "cbAgainstInward_Leave", null, EventArgs.Empty);
            // an ink bottle keyed in and taken off again: its line adds nothing
            Grid(f).Rows[1].Cells["DcRetQty"].Value = 1;
            // The ink line at 1 runs through the Leave handler before it is set back to 0.
            Call(f, "dgv1_Leave", null, EventArgs.Empty);
            Grid(f).Rows[1].Cells["DcRetQty"].Value = 0;
            // All 10 purchased pens at 8 = 80.
            Grid(f).Rows[0].Cells["DcRetQty"].Value = 10;
            Call(f, "dgv1_Leave", null, EventArgs.Empty);
            // the freight box left empty reads 0 again once left
            C(f, "txtFreight").Focus(); Set(f, "txtFreight", ""); C(f, "txtRemarks").Focus();
            // Total 80, tax 12% = 9.6, grand total 89.6, and freight back to "0" after focus left
            // the empty box.
            Assert.Equal(new[] { "80", "9.6", "89.6", "0" }, new[] { "txtTotalAmount", "txtTax", "txtGrand", "txtFreight" }.Select(n => C(f, n).Text));
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("SAVED"), Says());
            // One tax code on the detail rows: the pen's TAX70001.
            Assert.Equal("TAX70001", One("Select PrtTaxCode from tPurReturnDetail Where PrtPurRetNo='" + no + "'"));
            // Grand total saved with two decimals: 89.60.
            Assert.Equal("89.60", One("Select PrtGrandTotal from tPurReturn Where PrtPurRetNo='" + no + "'"));
            f.Close();
        }

        /// <summary>
        /// Stock issue on the per-product tax company, with lines picked from the product and batch
        /// lists. Each line goes in at the quantity's Enter and takes the product's sale rate and
        /// tax.
        /// </summary>
        [Fact]
        public void StockIssueTakesItsLinesFromTheBatchListAndSavesTheirTax()
        {
            var f = Open<frmStockIssue>("PROD");
            string no = C(f, "txtStIssueNo").Text;
            Set(f, "txtParty", "RAM TRADERS");
            ((ComboBox)C(f, "cbStoreSelection")).SelectedItem = "MAIN";
            // a stock issue line goes in at the quantity's Enter, at the product's sale rate
            Dialogs.Answer(() =>
            {
                // 2 pens at sale rate 10 = 20; 1 ink at sale rate 50 = 50.
                Pick(f, "PEN", true); Set(f, "txtQty", "2"); Enters(f, "txtQty");
                Pick(f, "INK", true); Set(f, "txtQty", "1"); Enters(f, "txtQty");
            });
            Assert.True(Dialogs.Shown.Count == 0, Says());
            // Total 20 + 50 = 70 and tax 12% of 70 = 8.4, at the sale tax's rate.
            Assert.Equal(new[] { "70", "8.4" }, new[] { "txtTotalAmount", "txtTax" }.Select(n => C(f, n).Text));
            GeneralClass.AskPrintDetailReqrd = "False";
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("Saved"), Says());
            // Both detail rows carry the sale tax TAX70002 and excise EXC10001.
            Assert.Equal("2", One("Select count(*) from tStockIssueDetail Where StiStIssueNo='" + no + "' and StiTaxCode='TAX70002' and StiExcCode='EXC10001'"));
            // The issue's tax summary row is under TAX70002.
            Assert.Equal("TAX70002", One("Select StiTaxCode from tTaxStIssue Where StiTaxStIssueNo='" + no + "'"));
            // The saved issue leaves RptStIssue forms open, so they are closed. The ToList copy is
            // taken because closing changes OpenForms while it is walked.
            foreach (Form r in Application.OpenForms.OfType<RptStIssue>().ToList()) r.Close();
            f.Close();
        }

        /// <summary>A stock issue line added once the bill discount is in: the grand total takes the discount off.</summary>
        [Fact]
        public void StockIssueLineAddedAfterABillDiscountTakesItOffTheGrandTotal()
        {
            // Stock issue with a bill discount typed before its one line.
            var f = Open<frmStockIssue>("PROD");
            // stock of its own, whatever the screens before it took
            GeneralClass.SelectionQuery("Insert into tProductLedger (CompId, PrdlPrdCode, PrdlBatchNo, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlTranType, PrdlPurRate, PrdlCost, PrdlMRP, PrdlMfg, PrdlExp, StoreCode, FnYrCode) values ('COID1001','PRD70002','B2','IN7012','2026-05-02',5,0,5,'Purchase',40,40,60,'2026-01-01','2028-01-28','STR70001','FNY10001')");
            Set(f, "txtParty", "RAM TRADERS");
            ((ComboBox)C(f, "cbStoreSelection")).SelectedItem = "MAIN";
            // Bill discount of 4, typed before the line.
            Set(f, "txtDiscountBill", "4");
            // 1 ink at sale rate 50.
            Dialogs.Answer(() => { Pick(f, "INK", true); Set(f, "txtQty", "1"); Enters(f, "txtQty"); });
            // 50 less the discount of 4, with its tax of 6
            Assert.True("52.00" == C(f, "txtGrand").Text, C(f, "txtGrand").Text + " " + Says());
            f.Close();
        }

        /// <summary>
        /// Stock receive on the per-product tax company, with two lines keyed in. Each line's tax
        /// is saved under TAX70001 and summed into one tax row.
        /// </summary>
        [Fact]
        public void StockReceiveSavesEachLinesTax()
        {
            var f = Open<frmStockReceive>("PROD");
            string no = C(f, "txtStRecNo").Text;
            Set(f, "txtParty", "RAM TRADERS"); Set(f, "txtInvoiceNo", "CH-21");
            Dialogs.Answer(() =>
            {
                // 10 pens at 8 = 80 and 5 inks at 40 = 200, both dated.
                ReceiveLine(f, "PEN", "R1", "10", "8", true);
                ReceiveLine(f, "INK", "R2", "5", "40", true);
            });
            // Total 280, tax 12% of 280 = 33.6, grand total 313.6.
            Assert.Equal(new[] { "280", "33.6", "313.6" }, new[] { "txtTotalAmount", "txtTax", "txtGrand" }.Select(n => C(f, n).Text));
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains(" Saved "), Says());
            // Both detail rows carry TAX70001, and the tax summary row is under the same code.
            Assert.Equal("2", One("Select count(*) from tStockReceiveDetail Where StrStRecNo='" + no + "' and StrTaxCode='TAX70001'"));
            Assert.Equal("TAX70001", One("Select StrTaxCode from tTaxStRec Where StrTaxStRecNo='" + no + "'"));
            f.Close();
        }

        /// <summary>Per-product tax under the VAT pattern: a saved receipt is opened with each line's excise head.</summary>
        [Fact]
        public void StockReceiveUnderVatIsOpenedWithItsLinesExcise()
        {
            // Stock receive saved with one line, then reopened under the VAT pattern; the line
            // must show its excise head.
            var f = Open<frmStockReceive>("PROD");
            string no = C(f, "txtStRecNo").Text;
            Set(f, "txtParty", "RAM TRADERS"); Set(f, "txtInvoiceNo", "CH-26");
            Dialogs.Answer(() =>
            {
                ReceiveLine(f, "PEN", "R10", "10", "8", true);
            });
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains(" Saved "), Says());
            // The detail row's excise code is set straight in the table after the save.
            GeneralClass.SelectionQuery("Update tStockReceiveDetail set StrExcCode='EXC10001' Where StrStRecNo='" + no + "'");   // the line's NIL excise head
            // The VAT pattern is set before reopening, so the grid is filled under it.
            GeneralClass.TaxPattern = "VAT";
            Call(f, "OpenStRecv", no);
            // The reopened line's excise cell reads NIL.
            Assert.True("NIL" == (string)Grid(f).Rows[0].Cells["DcExcise"].Value, Says());
            f.Close();
        }

        /// <summary>A receipt taxed bill-wise saves its excise row with the excise amount, not the tax.</summary>
        [Fact]
        public void StockReceiveTaxedBillWiseSavesTheExciseInItsExciseRow()
        {
            // A bill-wise receipt with GST 12% for the bill and NIL excise.
            var f = Open<frmStockReceive>("BILL");
            string no = C(f, "txtStRecNo").Text;
            Set(f, "txtParty", "RAM TRADERS"); Set(f, "txtInvoiceNo", "CH-25");
            ((ComboBox)C(f, "cbTax")).SelectedItem = "GST 12%";
            ((ComboBox)C(f, "cbExcise")).SelectedItem = "NIL";
            Dialogs.Answer(() =>
            {
                // 10 pens at 8 = 80, dated.
                ReceiveLine(f, "PEN", "R7", "10", "8", true);
            });
            // Tax 12% of 80 = 9.6; excise 0.
            Assert.Equal(new[] { "9.6", "0" }, new[] { "txtTax", "txtExcise" }.Select(n => C(f, n).Text));
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains(" Saved "), Says());
            // The excise row holds the excise, 0.00, not the 9.6 tax.
            Assert.Equal("0.00", One("Select StrExcExcise from tExcStRec Where StrExcStRecNo='" + no + "'"));
            f.Close();
        }

        /// <summary>A receipt taxed bill-wise with a bill discount: the grand total takes the discount off.</summary>
        [Fact]
        public void StockReceiveTaxedBillWiseTakesTheBillDiscountOffTheGrandTotal()
        {
            // A bill-wise receipt with GST 12% and a bill discount of 4, typed before the line.
            var f = Open<frmStockReceive>("BILL");
            Set(f, "txtParty", "RAM TRADERS");
            ((ComboBox)C(f, "cbTax")).SelectedItem = "GST 12%";
            Set(f, "txtDiscountBill", "4");
            Dialogs.Answer(() =>
            {
                // 10 pens at 8 = 80, undated.
                ReceiveLine(f, "PEN", "R8", "10", "8", false);
            });
            // 80 less the discount of 4, with 12% tax on the 76 left
            Assert.True("85.12" == C(f, "txtGrand").Text, C(f, "txtGrand").Text + " " + Says());
            f.Close();
        }

        /// <summary>Enter at the end of a receipt line whose quantity is left empty gives the code's warning.</summary>
        [Fact]
        public void StockReceiveLineWithoutQuantityGivesTheCodesWarning()
        {
            // A receipt line whose quantity is left empty is refused at the line's last Enter.
            var f = Open<frmStockReceive>("PROD");
            Dialogs.Answer(() =>
            {
                Pick(f, "PEN", false);
                Set(f, "txtBatchNo", "R9"); Set(f, "txtQty", "");
                // Only the second remark's Enter runs; that is the one that puts a line into the
                // grid.
                Enters(f, "txtProdRemark2");
            });
            // The warning is shown and the grid still has only its single row.
            Assert.True(Dialogs.Shown.Contains("Check Quantity/Batch"), Says());
            Assert.Equal(1, Grid(f).Rows.Count);
            f.Close();
        }

        /// <summary>
        /// Another purchase tax whose name holds the line's ("GST 12% IGST" beside "GST 12%"): the
        /// line's tax is saved under its own head only.
        /// </summary>
        [Fact]
        public void StockReceiveSavesALinesTaxUnderItsOwnHeadBesideALongerNamedOne()
        {
            // Readied first because the extra tax is inserted before Open.
            Database.Ready();
            // A second purchase tax, named "GST 12% IGST", whose name contains "GST 12%".
            GeneralClass.SelectionQuery("Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer) values ('COID1001','TAX70003','Purchase','GST 12% IGST',12)");
            try
            {
                // The receipt's line takes the pen's own tax, TAX70001 ("GST 12%").
                var f = Open<frmStockReceive>("PROD");
                string no = C(f, "txtStRecNo").Text;
                Set(f, "txtParty", "RAM TRADERS"); Set(f, "txtInvoiceNo", "CH-23");
                Dialogs.Answer(() =>
                {
                    // 10 pens at 8 = 80.
                    ReceiveLine(f, "PEN", "R5", "10", "8", true);
                });
                Call(f, "SAVE");
                Assert.True(Dialogs.Shown.Contains(" Saved "), Says());
                // All tax summary rows joined together must equal exactly one row: TAX70001 with
                // 80.00. A second row under TAX70003 would fail this.
                Assert.Equal("TAX70001|80.00", string.Join(";", GeneralClass.SelectionQuery("Select Concat(StrTaxCode, '|', StrTaxAmount) from tTaxStRec Where StrTaxStRecNo='" + no + "'").Rows.Cast<DataRow>().Select(r => r[0])));
                f.Close();
            }
            finally
            {
                // The extra tax is removed even when the test fails, so the tests after it see
                // only the seeded taxes.
                GeneralClass.SelectionQuery("Delete from mTax Where TaxCode='TAX70003'");
            }
        }

        /// <summary>
        /// A receipt line, double-clicked in the grid, reopens into the entry boxes with its
        /// product's tax.
        /// </summary>
        [Fact]
        public void StockReceiveLineReopensForEditingWithItsProductsTax()
        {
            var f = Open<frmStockReceive>("PROD");
            Dialogs.Answer(() =>
            {
                // 2 inks at 40, undated.
                ReceiveLine(f, "INK", "R3", "2", "40", false);
                Grid(f).CurrentCell = Grid(f).Rows[0].Cells[1];
                // Double-click on cell 1 of row 0, with the matching cell event args.
                Key(f, "dgv1_CellDoubleClick", new DataGridViewCellEventArgs(1, 0));
            });
            // The boxes are filled again: INK, quantity 2, product tax GST 12%, and the rate
            // 12.00.
            Assert.Equal(new[] { "INK", "2", "GST 12%", "12.00" }, new[] { "txtProduct", "txtQty", "cbProductTax", "txtProductTax" }.Select(n => C(f, n).Text));
            f.Close();
        }
    }
}
