using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The program's start as Main joins it: the login screen signs a user in to a company and year
    /// and opens the main window, which runs unregistered and sets its menus for the company.
    /// </summary>
    public class StartTests
    {
        static frmLoginFormNew Login(string user, string password)
        {
            Database.Ready();
            var f = new frmLoginFormNew();
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            Screen.Set(f, "txtUserID", user); Screen.Set(f, "txtPassword", password);
            Screen.Call(f, "btnVerify_Click", null, EventArgs.Empty);
            return f;
        }

        static ToolStripMenuItem Menu(MDIParent1 m, string name) =>
            (ToolStripMenuItem)typeof(MDIParent1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m);

        /// <summary>Signs in to the company; the main window it opens (closing it would end the program, so it is disposed).</summary>
        static MDIParent1 SignIn(frmLoginFormNew login, string company)
        {
            Screen.Set(login, "cbCompany", ((ComboBox)Screen.C(login, "cbCompany")).Items.IndexOf(company));
            Screen.Call(login, "btnSignIn_Click", null, EventArgs.Empty);
            var main = Application.OpenForms.OfType<MDIParent1>().Single();
            Assert.False(login.Visible);
            return main;
        }

        [Fact]
        public void SignInOpensTheUnregisteredMainWindowWithTheCompanysMenus()
        {
            var login = Login("admin", "ADMIN");
            Assert.Equal("MYCOMPANY", Screen.C(login, "cbCompany").Text);
            Assert.Equal("2026-2027", Screen.C(login, "cbFinYear").Text);
            var main = SignIn(login, "MYCOMPANY");
            try
            {
                // maximized: with no window manager to do it, the window is given the screen's working area
                // before its Load places the shortcut button by its width
                Assert.Equal(System.Windows.Forms.Screen.FromControl(main).WorkingArea, main.Bounds);
                Assert.InRange(Screen.C(main, "btnVertMenuRight").Left, 0, main.Width - 1);
                Assert.Equal("COID1001", GeneralClass.CompID); Assert.Equal("FNY10001", GeneralClass.FnYrCode);
                Assert.True(Screen.C(main, "lblLicMessage").Visible);
                Assert.Equal("Unregistered Software", Screen.C(main, "lblLicMessage").Text);
                Assert.False(Screen.C(main, "panel3").Visible);
                Assert.False(Menu(main, "transportToolStripMenuItem").Available);
                Assert.True(Menu(main, "transactionsToolStripMenuItem").Available);
                Screen.Call(main, "unitToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.IsType<frmUnit>(main.ActiveMdiChild);
                // the toolbar's Save reaches the child
                Screen.Set(main.ActiveMdiChild, "txtName", "BOX");
                Screen.Call(main, "btnSave_Click", null, EventArgs.Empty);
                Assert.Equal("1", GeneralClass.FindCode("Select count(*) from mUnit Where Unit='BOX'", "mUnit"));

                // A transport company, added as the main company screen adds one: switching to it from
                // Admin › Change Company opens the main window anew with the Transport menu and without Transactions.
                var co = Screen.Open<frmMainCompany>();
                Screen.Set(co, "txtName", "Road Lines"); Screen.Set(co, "txtShortName", "ROADLINES"); Screen.Set(co, "cbCompType", "TPT");
                Screen.Set(co, "cbState", ((ComboBox)Screen.C(co, "cbState")).Items.IndexOf("Maharashtra"));
                Screen.Set(co, "dtpYearFrom", new DateTime(2026, 4, 1)); Screen.Set(co, "dtpYearTo", new DateTime(2027, 3, 31));
                Screen.Call(co, "SAVE");
                Assert.Equal("Company Saved", Dialogs.Shown.Last());
                co.Close();
                Screen.Call(main, "changeCompanyToolStripMenuItem_Click", null, EventArgs.Empty);
                var br = (frmBranch)main.ActiveMdiChild;
                Screen.Set(br, "cbCompany", ((ComboBox)Screen.C(br, "cbCompany")).Items.IndexOf("ROADLINES"));
                Screen.Call(br, "SAVE");
                for (int i = 0; i < 50 && !main.IsDisposed; i++) { System.Threading.Thread.Sleep(20); Application.DoEvents(); }
                var tpt = Application.OpenForms.OfType<MDIParent1>().Single();
                Assert.NotSame(main, tpt);
                Assert.Equal("TPT", GeneralClass.CompType);
                Assert.True(Menu(tpt, "transportToolStripMenuItem").Available);
                Assert.False(Menu(tpt, "transactionsToolStripMenuItem").Available);
                tpt.Dispose();
            }
            finally { main.Dispose(); login.Dispose(); }
        }

        /// <summary>Runs a handler of the main window; the screen it opened.</summary>
        static Form Opens(MDIParent1 main, string handler)
        {
            Screen.Call(main, handler, null, EventArgs.Empty);
            return main.ActiveMdiChild;
        }

        // A fresh company: no store but the seed's STOR1001, no ledger, no entry.

        [Fact]
        public void TheStoreTheSettingsNameIsThereOnAFreshCompany()
        {
            var login = Login("ADMIN", "ADMIN");
            var main = SignIn(login, "MYCOMPANY");
            try
            {
                foreach (string h in new[] { "againstSaleToolStripMenuItem_Click", "manualToolStripMenuItem1_Click" })
                {
                    Assert.Equal("GODOWN", Screen.C(Opens(main, h), "cbStoreSelection").Text);
                    Assert.Equal(new[] { "Series Not Created \n\n Make From Admin >> Series" }, Dialogs.Shown);
                }
                Assert.Equal("GODOWN", Screen.C(Opens(main, "categoryWiseStockToolStripMenuItem_Click"), "cbStoreSelection").Text);
                Assert.Equal("GODOWN", Screen.C(Opens(main, "settingsToolStripMenuItem_Click"), "cbDefaultStoreForReplacement").Text);
            }
            finally { main.Dispose(); login.Dispose(); }
            // the store master numbers on from it
            var store = new frmStore();
            Dialogs.Answer(() => { store.Show(); Application.DoEvents(); });
            Assert.Equal("STOR1002", Screen.C(store, "txtCode").Text);
            store.Dispose();
        }

        [Fact]
        public void ReportsOpenOnACompanyWithNoLedgerNorEntry()
        {
            var login = Login("ADMIN", "ADMIN");
            var main = SignIn(login, "MYCOMPANY");
            try
            {
                var today = Opens(main, "btnTodaySale_Click");
                Assert.Equal(0m, Screen.Dec(Screen.Cell(Screen.Grid(today, "dgvList"), 1, 5)));
                foreach (string h in new[] { "salesRegisterToolStripMenuItem_Click", "purchaseRegisterToolStripMenuItem_Click" })
                {
                    Assert.Equal(12, Screen.Grid(Opens(main, h), "dgvDetail").Rows.Count);
                    Assert.Empty(Dialogs.Shown);
                }
                // no tax head made yet: the order screen says so and opens
                Assert.IsType<frmPurOrder>(Opens(main, "purchaseOrderToolStripMenuItem_Click"));
                Assert.Equal("No Tax Found", Dialogs.Shown.Last());
                // leaving the party box with no party in it
                foreach (string h in new[] { "cODReportToolStripMenuItem_Click", "interestBillWiseToolStripMenuItem_Click" })
                {
                    Screen.Call(Opens(main, h), "cbParty_Leave", null, EventArgs.Empty);
                    Assert.Empty(Dialogs.Shown);
                }
            }
            finally { main.Dispose(); login.Dispose(); }
        }

        /// <summary>
        /// With Settings › Other › Ask Reminder, the reminder opens while the main window's background
        /// work still queries the same connection (held here on a table another session locks), and fills.
        /// </summary>
        [Fact]
        public void TheReminderAtOpeningFillsBesideTheBackgroundWork()
        {
            Database.Ready();
            GeneralClass.InsUpDeleCall("Update mCtrlOther Set AskReminderOnSoftwareOpeningReqrd=1 Where CompId='COID1001'");
            var login = Login("ADMIN", "ADMIN");
            GeneralClass.InsUpDeleCall("Insert into mLedger (CompID, LdgCode, Party, InsuValidUpto) values ('COID1001', 'LDG19801', 'REMINDED PARTY', '" + DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") + "')");
            var other = (System.Data.Common.DbConnection)Activator.CreateInstance(GeneralClass.con.GetType(), GeneralClass.gstr);
            other.Open();
            Func<string, object> on = sql => { var c = other.CreateCommand(); c.CommandText = sql; return c.ExecuteScalar(); };
            on("Lock Tables mUserAuthority2 Write");
            var release = new System.Threading.Thread(() =>
            {
                for (int i = 0; i < 300 && Convert.ToInt32(on("Select count(*) from information_schema.PROCESSLIST Where ID<>CONNECTION_ID() and INFO like '%from mUserAuthority2%'")) == 0; i++)
                    System.Threading.Thread.Sleep(50);
                System.Threading.Thread.Sleep(2000);
                on("Unlock Tables");
            });
            release.Start();
            var main = SignIn(login, "MYCOMPANY");
            try
            {
                Assert.DoesNotContain(Dialogs.Shown, m => m.Contains("already in use"));
                var rem = Application.OpenForms.OfType<frmReminder>().Single();
                Assert.Equal("Insurance Expiry|REMINDED PARTY", Screen.Cell(Screen.Grid(rem, "dgvReminder"), 0, 1) + "|" + Screen.Cell(Screen.Grid(rem, "dgvReminder"), 0, 2));
            }
            finally
            {
                release.Join(); other.Close(); main.Dispose(); login.Dispose();
                GeneralClass.InsUpDeleCall("Update mCtrlOther Set AskReminderOnSoftwareOpeningReqrd=0 Where CompId='COID1001'");
                GeneralClass.InsUpDeleCall("Delete from mLedger Where LdgCode='LDG19801'");
            }
        }

        [Fact]
        public void LoginRefusesAnEmptyUserAndAWrongPassword()
        {
            var login = Login("", "ADMIN");
            Assert.Equal(new[] { "Enter User Details" }, Dialogs.Shown);
            Screen.Set(login, "txtUserID", "ADMIN"); Screen.Set(login, "txtPassword", "WRONG");
            Screen.Call(login, "btnVerify_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Invalid Password" }, Dialogs.Shown);
            Assert.False(Screen.C(login, "btnSignIn").Enabled);
            login.Dispose();
        }
    }
}
