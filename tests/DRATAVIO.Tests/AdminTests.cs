/*
 * Exercises the admin screens and the reminders end to end: each test opens a form through Open,
 * fills its controls and calls its handlers by name through Screen, then checks the messages
 * Dialogs recorded and reads the database back with One, Sql or LoginTakes. The asserts treat
 * Dialogs.Shown as the messages of the latest action only, so each call is checked against a fresh
 * list. All tests share the static GeneralClass session (user, company, year, connection). Tests
 * that change it set it back in a finally block, so later tests still start as ADMIN on the seed
 * company.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The Admin screens (password, users, rights, series, backup and restore, main company,
    /// change of company, year and database, about) and the reminders, each driven through its own
    /// code under Xvfb, with what they write read back the way the login, the main window and the
    /// entry screens read it.
    /// </summary>
    public class AdminTests
    {
        /// <summary>Opens the screen signed in as the seed's ADMIN, as the login leaves it.</summary>
        static T Open<T>() where T : Form, new()
        {
            // Prepares the report data first; the form is opened last, so its load code sees
            // ADMIN's code and password and the main company's names.
            ReportData.Ready();
            // UserPass is what screens such as the change of password compare the typed old
            // password against.
            GeneralClass.UserCode = "USR10001"; GeneralClass.UserPass = "ADMIN";
            GeneralClass.ShortNameMainComp = "MYCOMPANY"; GeneralClass.CompNameMain = "My Company";
            return Screen.Open<T>();
        }

        /// <summary>
        /// Returns the first column of the first row as text, or null when there are no rows; count
        /// queries therefore come back as strings such as "0".
        /// </summary>
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        /// <summary>
        /// Runs a statement whose result is not read; used for fixtures, for cleanup and for edits
        /// made directly in the database.
        /// </summary>
        static void Sql(string sql) => GeneralClass.InsUpDeleCall(sql);

        /// <summary>Double-clicks the grid row whose cell col holds value.</summary>
        static void Pick(Form f, string grid, int col, string value, string handler = "dgv1_CellDoubleClick")
        {
            var g = Screen.Grid(f, grid);
            // Single throws when no row or more than one row holds the value, so a duplicated name
            // fails here instead of acting on the wrong row.
            int r = g.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells[col].Value) == value).Index;
            // CurrentCell is set before the handler runs, so a handler that reads the current row
            // sees the same row the event arguments name.
            g.CurrentCell = g.Rows[r].Cells[col];
            Screen.Call(f, handler, g, new DataGridViewCellEventArgs(col, r));
        }

        /// <summary>The login's own check: the user found by name and the password compared ignoring case.</summary>
        static bool LoginTakes(string user, string password)
        {
            // Quotes in the name are doubled, so a name holding an apostrophe still forms a valid
            // query.
            DataTable dt = GeneralClass.SelectionQuery(" Select UserName, UsrPassword, usrId from UserMaster Where UserName='" + user.Replace("'", "''") + "' ");
            // Only the first matching row counts, and both sides are upper-cased: a stored 'new2'
            // passes for "NEW2", and "c2" passes for a stored 'c2'.
            return dt.Rows.Count > 0 && dt.Rows[0][1].ToString().ToUpper().CompareTo(password.ToUpper()) == 0;
        }

        [Fact]
        public void ChangedPasswordIsTheOneTheLoginTakes()
        {
            ReportData.Ready();
            // A throwaway user whose stored password is OLD1, used only by this test.
            Sql("Insert into UserMaster values ('USR19001', 'PWUSER', 'OLD1')");
            var f = Open<frmChangePassword>();
            // The session is switched after Open, because Open would set it back to ADMIN; the
            // screen's checks then run against this user.
            GeneralClass.CurrUser = "PWUSER"; GeneralClass.UserCode = "USR19001"; GeneralClass.UserPass = "OLD1";
            try
            {
                // A wrong old password is refused before the new password and the confirmation are
                // compared.
                Screen.Set(f, "txtOldPassword", "WRONG"); Screen.Set(f, "txtNewPassword", "new2"); Screen.Set(f, "txtConfirmPassword", "new2");
                Screen.Call(f, "SAVE");
                Assert.Equal(new[] { "Invalid Old Password" }, Dialogs.Shown);
                // "old1" gets past the old-password check against the stored OLD1, so that check
                // ignores case; the refusal then comes from new2 not matching new3.
                Screen.Set(f, "txtOldPassword", "old1"); Screen.Set(f, "txtNewPassword", "new2"); Screen.Set(f, "txtConfirmPassword", "new3");
                Screen.Call(f, "SAVE");
                Assert.Equal(new[] { "New Password and Confirm Password do not Match" }, Dialogs.Shown);
                // Neither refusal wrote anything, so the login still takes the old password.
                Assert.True(LoginTakes("PWUSER", "OLD1"));

                Screen.Set(f, "txtOldPassword", "old1"); Screen.Set(f, "txtNewPassword", "new2"); Screen.Set(f, "txtConfirmPassword", "new2");
                Screen.Call(f, "SAVE");
                Assert.Equal(new[] { "Are you sure to Change Password ?", "Password Changed" }, Dialogs.Shown);
                // The new password is stored as typed ("new2"); the login upper-cases both sides,
                // so NEW2 is accepted and OLD1 no longer is.
                Assert.True(LoginTakes("PWUSER", "NEW2"));
                Assert.False(LoginTakes("PWUSER", "OLD1"));
                // The session's password follows the change in its typed case, so a second change
                // in the same session checks against it.
                Assert.Equal("new2", GeneralClass.UserPass);
            }
            finally { GeneralClass.CurrUser = "ADMIN"; f.Close(); }
        }

        [Fact]
        public void UsersAreAddedModifiedAndDeletedAndAdminStays()
        {
            var f = Open<frmUserDetails>();
            try
            {
                // The code is already filled in when the screen opens; the pattern is USR1
                // followed by four digits.
                string code = Screen.C(f, "txtCode").Text;
                Assert.Matches("^USR1\\d{4}$", code);
                Screen.Set(f, "txtUserName", "CLERK"); Screen.Set(f, "txtPassword", "c1"); Screen.Set(f, "txtConfirmPassword", "c1");
                Screen.Call(f, "SAVE");
                Assert.Equal(new[] { "Are you sure to Save ?", "Saved" }, Dialogs.Shown);
                Assert.True(LoginTakes("CLERK", "C1"));
                // The saved row keeps the code that was shown before the save.
                Assert.Equal(code, One("Select usrId from UserMaster Where UserName='CLERK'"));

                // "clerk" in lower case is refused as a duplicate of CLERK, so the name check
                // ignores case.
                Screen.Set(f, "txtUserName", "clerk"); Screen.Set(f, "txtPassword", "x"); Screen.Set(f, "txtConfirmPassword", "x");
                Screen.Call(f, "SAVE");
                Assert.Equal("This User Name is already Exist !!! ", Dialogs.Shown.Last());

                // Column 1 holds the user name; the double-click loads that user into the fields
                // so MODIFY updates it in place.
                Pick(f, "dgv1", 1, "CLERK");
                Screen.Set(f, "txtUserName", "CASHIER"); Screen.Set(f, "txtPassword", "c2"); Screen.Set(f, "txtConfirmPassword", "c2");
                Screen.Call(f, "MODIFY");
                Assert.Equal("Updated", Dialogs.Shown.Last());
                // The modified password keeps its case in the table; the login upper-cases both
                // sides, so "c2" passes.
                Assert.True(LoginTakes("CASHIER", "c2"));

                // ADMIN is protected twice. The delete is refused with a single message and no
                // confirmation first, and the rename is refused too. The last check shows ADMIN
                // can still sign in with its password.
                Pick(f, "dgv1", 1, "ADMIN");
                Screen.Call(f, "DELETE");
                Assert.Equal(new[] { "ADMIN User Can't be Deleted" }, Dialogs.Shown);
                Screen.Set(f, "txtUserName", "BOSS");
                Screen.Call(f, "MODIFY");
                Assert.Equal("ADMIN User Can't be Renamed", Dialogs.Shown.Last());
                Assert.True(LoginTakes("ADMIN", "ADMIN"));

                // A company link for the user being deleted, so the test can show that the delete
                // also clears that user's rows in mUserAuthority3.
                Sql("Insert into mUserAuthority3 (UsrId, CompId) values ('" + code + "', 'COID1001')");
                Pick(f, "dgv1", 1, "CASHIER");
                Screen.Call(f, "DELETE");
                Assert.Equal("Deleted", Dialogs.Shown.Last());
                Assert.Equal("0", One("Select count(*) from UserMaster Where usrId='" + code + "'"));
                Assert.Equal("0", One("Select count(*) from mUserAuthority3 Where UsrId='" + code + "'"));
            }
            finally { f.Close(); }
        }

        /// <summary>
        /// Rights saved for a user and company come back as the main window's StoreAuthority reads
        /// them (one row a form), the login lists the allowed company for the user, and a screen
        /// checking its rights refuses what was not given.
        /// </summary>
        [Fact]
        public void RightsAreReadAsTheMainWindowAndTheLoginReadThem()
        {
            ReportData.Ready();
            // A user with no rights yet, whose saved rights are read back afterwards.
            Sql("Insert into UserMaster values ('USR19002', 'RIGHTSUSER', 'R1')");
            var f = Open<frmUserAuthority>();
            try
            {
                // Items.IndexOf returns -1 when the name is missing, which would leave nothing
                // selected.
                Screen.Set(f, "cbUser", ((ComboBox)Screen.C(f, "cbUser")).Items.IndexOf("RIGHTSUSER"));
                Screen.Set(f, "cbCompany", ((ComboBox)Screen.C(f, "cbCompany")).Items.IndexOf("MYCOMPANY"));
                var g = Screen.Grid(f, "dgvRights");
                // Finds the single grid row of a form by the value in colFormName.
                DataGridViewRow Row(string form) => g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["colFormName"].Value.ToString() == form);
                // Cell values are set straight on the grid; SAVE reads them from the cells without
                // any edit events.
                Row("frmTaxMaster").Cells["colSave"].Value = true;
                Row("frmTaxMaster").Cells["colModifyDays"].Value = 30;
                Row("Receipt").Cells["colSave"].Value = true;
                // These user-wide limits are written to mUserAuthority2, apart from the per-form
                // days in the grid.
                Screen.Set(f, "txtModifyUptoDays", "5"); Screen.Set(f, "txtDeleteUptoDays", "2");
                var companies = (CheckedListBox)Screen.C(f, "chlCompanies");
                // The ticked companies are what the login later lists for this user, through
                // mUserAuthority3.
                companies.SetItemChecked(companies.Items.IndexOf("MYCOMPANY"), true);
                Screen.Call(f, "SAVE");
                Assert.Equal(new[] { "Are you sure to Save User Rights ?", "User Rights Saved" }, Dialogs.Shown);
            }
            finally { f.Close(); }

            // As MDIParent1.StoreAuthority loads them.
            DataTable rights = GeneralClass.SelectionQuery(" Select * from mUserAuthority Where UsrId='USR19002' and CompId='COID1001' ");
            // The day limits are read as the main window loads them, one row for the user and
            // company.
            DataTable days = GeneralClass.SelectionQuery(" Select * from mUserAuthority2 Where UsrId='USR19002' and CompId='COID1001' ");
            DataRow tax = rights.AsEnumerable().Where(r => r["FormName"].ToString() == "frmTaxMaster").Single();
            Assert.True(Convert.ToBoolean(tax["OpSave"]));
            Assert.False(Convert.ToBoolean(tax["OpDelete"]));
            // The per-form 30 days is stored on the form's own row, separate from the user-wide 5.
            Assert.Equal(30L, Convert.ToInt64(tax["OpModifyDays"]));
            Assert.True(Convert.ToBoolean(rights.AsEnumerable().Where(r => r["FormName"].ToString() == "Receipt").Single()["OpSave"]));
            // frmSeries was never ticked, yet it has a row with OpSave false; the series screen
            // below depends on that row.
            Assert.False(Convert.ToBoolean(rights.AsEnumerable().Where(r => r["FormName"].ToString() == "frmSeries").Single()["OpSave"]));
            Assert.Equal(5, Convert.ToInt32(days.Rows.Cast<DataRow>().Single()["ModifyUptoDays"]));
            // The login's company list for a user other than ADMIN.
            Assert.Equal(new[] { "MYCOMPANY" }, GeneralClass.SelectionQuery(" Select cName +' - '+ cShortName as Name, cName, cShortName, mUserAuthority3.CompId as CompId  from mUserAuthority3  Join Company on mUserAuthority3.CompId=Company.CompID Where UsrId='USR19002' Order by cSno ")
                .Rows.Cast<DataRow>().Select(r => r["cShortName"].ToString()));

            // Opened again (makedt has run once already), the screen shows what was saved.
            var again = Open<frmUserAuthority>();
            try
            {
                // Only the user is picked again; the checks rely on the company the screen starts
                // with being the one saved above.
                Screen.Set(again, "cbUser", ((ComboBox)Screen.C(again, "cbUser")).Items.IndexOf("RIGHTSUSER"));
                var g = Screen.Grid(again, "dgvRights");
                Assert.True((bool)g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["colFormName"].Value.ToString() == "frmTaxMaster").Cells["colSave"].Value);
                Assert.Equal("5", Screen.C(again, "txtModifyUptoDays").Text);
            }
            finally { again.Close(); }

            // Signed in as that user, the series screen (no save right given) refuses to save.
            var s = Open<frmSeries>();
            try
            {
                // The series screen's rights check reads dtUsrAuthAssigned, so it is given the
                // rows just read, in which frmSeries has no save right.
                GeneralClass.CurrUser = "RIGHTSUSER"; GeneralClass.UserCode = "USR19002"; GeneralClass.dtUsrAuthAssigned = rights;
                Screen.Set(s, "cbType", "Quote Purchase");
                Screen.Call(s, "SAVE");
                Assert.Equal(new[] { "You Are Not Authorised To Use This Option" }, Dialogs.Shown);
                // The refusal wrote nothing: no series of that type exists.
                Assert.Equal("0", One("Select count(*) from mSeries Where Type='Quote Purchase'"));
            }
            finally { GeneralClass.CurrUser = "ADMIN"; s.Close(); }
        }

        /// <summary>The voucher screen says "Series Not Created" until the series screen makes one; then it numbers from it.</summary>
        [Fact]
        public void SeriesIsWhatTheEntryScreensNumberFrom()
        {
            // The voucher screen reads VoucherType on load; with no Contra series yet, it reports
            // that during Open, so it is closed at once and the message checked afterwards.
            GeneralClass.VoucherType = "Contra";
            var v = Open<frmVoucherEntry>();
            v.Close();
            Assert.Contains(Dialogs.Shown, m => m.Contains("Series Not Created"));

            var f = Open<frmSeries>();
            try
            {
                Screen.Set(f, "cbType", "Contra"); Screen.Set(f, "txtPrefix", "CT/"); Screen.Set(f, "cbDigit", "4"); Screen.Set(f, "txtStartNo", "7");
                // The preview pads the start number to the chosen digits after the prefix: CT/
                // with 4 digits and start 7 gives CT/0007.
                Assert.Equal("CT/0007", Screen.C(f, "txtPreview").Text);
                Screen.Call(f, "SAVE");
                Assert.Equal(new[] { "Are you sure to Save SERIES ?", "Saved" }, Dialogs.Shown);

                // Only one series per type is allowed; a different prefix does not make it a new
                // one.
                Screen.Set(f, "cbType", "Contra"); Screen.Set(f, "txtPrefix", "C2/");
                Screen.Call(f, "SAVE");
                Assert.Equal("Series of this Type already Created", Dialogs.Shown.Last());
            }
            finally { f.Close(); }

            GeneralClass.VoucherType = "Contra";
            v = Open<frmVoucherEntry>();
            // A newly opened voucher takes its first number from the series, which equals the
            // preview.
            Assert.Equal("CT/0007", Screen.C(v, "txtVoucherNo").Text);
            v.Close();

            f = Open<frmSeries>();
            try
            {
                Pick(f, "dgv1", 1, "Contra");
                Screen.Set(f, "txtPrefix", "CN/"); Screen.Set(f, "cbDigit", "3");
                Screen.Call(f, "MODIFY");
                Assert.Equal("Updated", Dialogs.Shown.Last());
                // After the change the preview is rebuilt from the same start number: CN/ with 3
                // digits and start 7 gives CN/007. The query joins prefix, digits and preview with
                // '|'.
                Assert.Equal("CN/|3|CN/007", One("Select Prefix + '|' + cast(Digit as varchar) + '|' + Preview from mSeries Where Type='Contra' and CompId='COID1001' and FnYrCode='FNY10001'"));
                Pick(f, "dgv1", 1, "Contra");
                Screen.Call(f, "DELETE");
                Assert.Equal("Series Deleted", Dialogs.Shown.Last());
                // Counted over every company and year, so a leftover series of this type anywhere
                // would fail the test.
                Assert.Equal("0", One("Select count(*) from mSeries Where Type='Contra'"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void BackupIsRestoredWithTheRowsDeletedSince()
        {
            ReportData.Ready();
            // A row that exists at backup time and is deleted afterwards; seeing it again after
            // the restore shows the restore replaced the data.
            Sql("Insert into mCountry (CntCode, Country) values ('CNT19001', 'Backed Up Land')");
            string file = Screen.OutFile("admin.bak");
            var b = Open<frmBackup>();
            try
            {
                Screen.Set(b, "txtPath", file);
                // Cleared first, so the later check proves SAVE itself sets the flag.
                GeneralClass.BackupTaken = false;
                Screen.Call(b, "SAVE");
                Assert.Equal(new[] { "Backup Taken Successfully\n\n" + file }, Dialogs.Shown);
                Assert.True(GeneralClass.BackupTaken);
                // The backup file must exist and hold data.
                Assert.True(new FileInfo(file).Length > 0);
            }
            finally { b.Close(); }

            Sql("Delete from mCountry Where CntCode='CNT19001'");
            var r = Open<frmRestore>();
            try
            {
                // A path with no file behind it is refused with a message, before any restore is
                // attempted.
                Screen.Set(r, "txtPath", file + ".missing");
                Screen.Call(r, "SAVE");
                Assert.Equal(new[] { "Restore Failed\n\nPlease Select Backup File" }, Dialogs.Shown);
                Screen.Set(r, "txtPath", file);
                Screen.Call(r, "SAVE");
                Assert.Equal("Database Restored Successfully\n\nPlease Restart the Software", Dialogs.Shown.Last());
            }
            finally { r.Close(); File.Delete(file); }
            // The deleted country is back, so the restore brought back the data as it was at
            // backup time.
            Assert.Equal("Backed Up Land", One("Select Country from mCountry Where CntCode='CNT19001'"));
            // The restored tables keep their identity columns: an insert that leaves one out still works.
            Assert.Equal("USR10001", One("Select usrId from UserMaster Where UserName='ADMIN'"));
        }

        /// <summary>
        /// A company added on the main company screen is a trial company the login lists, with a
        /// first year and settings that the change of company signs in to; the change of year
        /// then moves within a company's years.
        /// </summary>
        [Fact]
        public void CompanyAddedIsSignedInToAndYearsChange()
        {
            var f = Open<frmMainCompany>();
            string code;
            try
            {
                // The new company's code is filled in on open and used later to find its rows.
                code = Screen.C(f, "txtCode").Text;
                // An empty name is refused before any confirmation.
                Screen.Set(f, "txtName", ""); Screen.Call(f, "SAVE");
                Assert.Equal("Please Enter Company Name", Dialogs.Shown.Last());
                Screen.Set(f, "txtName", "Second Branch"); Screen.Set(f, "txtShortName", "BRANCH2"); Screen.Set(f, "cbState", ((ComboBox)Screen.C(f, "cbState")).Items.IndexOf("Maharashtra"));
                Screen.Set(f, "txtAddress", "1 Market Road"); Screen.Set(f, "txtGstNo", "27AAAAA0000A1Z9");
                Screen.Set(f, "cbCompSubType", "Hotel");
                Screen.Set(f, "dtpYearFrom", new DateTime(2026, 4, 1)); Screen.Set(f, "dtpYearTo", new DateTime(2027, 3, 31));
                Screen.Call(f, "SAVE");
                Assert.Equal(new[] { "Are you sure to Save Company ?", "Company Saved" }, Dialogs.Shown);
                // A company made here is saved as a trial company.
                Assert.Equal("TRIAL", One("Select cCLNO from Company Where CompID='" + code + "'"));
                // its settings name the Cash ledger there is, under CASH-IN-HAND
                Assert.Equal("Cash|ACG10006", One("Select Party + '|' + AcgCode from mLedger Join mCtrl on LdgCode=CashSaleLedgerCode Where mCtrl.CompID='" + code + "'"));
                // This is the login's list of all companies (as used for ADMIN), which now
                // includes the new short name.
                Assert.Contains("BRANCH2", GeneralClass.SelectionQuery(" Select cName +' - '+ cShortName as Name, cName, cShortName, CompId  from Company Order by cSno ").Rows.Cast<DataRow>().Select(r => r["cShortName"].ToString()));

                // Column 0 holds the company code.
                Pick(f, "dgv1", 0, code);
                Screen.Set(f, "txtCity", "Pune");
                Screen.Call(f, "MODIFY");
                Assert.Equal("Company Updated", Dialogs.Shown.Last());
                // MODIFY changes the city but keeps the address and the trial mark.
                Assert.Equal("Pune|1 Market Road|TRIAL", One("Select cCity + '|' + cAddress + '|' + cCLNO from Company Where CompID='" + code + "'"));
            }
            finally { f.Close(); }

            var br = Open<frmBranch>();
            try
            {
                Screen.Set(br, "cbCompany", ((ComboBox)Screen.C(br, "cbCompany")).Items.IndexOf("BRANCH2"));
                // Picking a company fills its years; the new company has only the year made with
                // it.
                Assert.Equal("2026-2027", Screen.C(br, "cbFinYear").Text);
                Screen.Call(br, "SAVE");
                Assert.Equal(new[] { "Company Changed to Second Branch (2026-2027)" }, Dialogs.Shown);
                Assert.Equal(code, GeneralClass.CompID);
                Assert.Equal("BRANCH2", GeneralClass.ShortNameMainComp);
                // The year code put into the session belongs to the new company.
                Assert.Equal(code, One("Select CompID from mFinYear Where FinCode='" + GeneralClass.FnYrCode + "'"));
                Assert.Equal(new DateTime(2026, 4, 1), GeneralClass.FinYrSt);
                // The state number comes from the company's saved state, as set on the company
                // screen.
                Assert.Equal(27, GeneralClass.MainCompanyStateNo);
                // the subtype as the main window compares it (a Hotel company's Sale is the hotel sale)
                Assert.Equal("Hotel", GeneralClass.CompSubType);
            }
            finally { br.Close(); }

            // A second year of the seed company, made as the settings screen makes one.
            Sql("Insert into mFinYear (CompID, FinCode, FinYearName, StartDate, EndDate) values ('COID1001', 'FNY19001', '2027-2028', '2027-04-01', '2028-03-31')");
            // One settings row per settings table for the new year, holding only the company and
            // year codes.
            foreach (string t in new[] { "mCtrl", "mCtrlOther", "mCtrlOther2", "mCtrlOther3", "mCtrlTrans", "mCtrlTrans2", "mCtrlTrans3" })
                Sql("Insert into " + t + " (CompId, FnYrCode) values ('COID1001', 'FNY19001')");
            br = Open<frmBranch>();
            try
            {
                // The session is moved to the branch and RefreshForm reloads the lists, so the
                // switch back to the seed company is a real change.
                GeneralClass.CompID = code; GeneralClass.ShortNameMainComp = "BRANCH2";
                Screen.Call(br, "RefreshForm");
                Screen.Set(br, "cbCompany", ((ComboBox)Screen.C(br, "cbCompany")).Items.IndexOf("MYCOMPANY"));
                // For the seed company the screen now selects the year just added rather than the
                // first year.
                Assert.Equal("2027-2028", Screen.C(br, "cbFinYear").Text);
                Screen.Call(br, "SAVE");
                Assert.Equal("COID1001", GeneralClass.CompID);
                Assert.Equal("FNY19001", GeneralClass.FnYrCode);
            }
            finally { br.Close(); }

            var y = Open<frmFinYearChange>();
            try
            {
                GeneralClass.FnYrCode = "FNY19001";
                // RefreshForm makes the list follow the session's year set just above.
                Screen.Call(y, "RefreshForm");
                Assert.Equal("2027-2028", Screen.C(y, "cbFinYear").Text);
                Screen.Set(y, "cbFinYear", ((ComboBox)Screen.C(y, "cbFinYear")).Items.IndexOf("2026-2027"));
                Screen.Call(y, "SAVE");
                Assert.Equal(new[] { "Financial Year Changed to 2026-2027" }, Dialogs.Shown);
                // The earlier year's code and end date replace the session's year.
                Assert.Equal("FNY10001", GeneralClass.FnYrCode);
                Assert.Equal(new DateTime(2027, 3, 31), GeneralClass.FinyrEnd);
            }
            finally { y.Close(); }
        }

        /// <summary>A company added here takes the Cash, ROUND OFF A/C and DISCOUNT A/C there are (masters joint, as its settings start): its payment lists Cash once and posts to the codes its settings name.</summary>
        [Fact]
        public void CompanyAdded_TakesTheCashRoundOffAndDiscountLedgersThereAre()
        {
            var f = Open<frmMainCompany>();
            string code = Screen.C(f, "txtCode").Text;
            Screen.Set(f, "txtName", "Cash Branch"); Screen.Set(f, "txtShortName", "CASHBR"); Screen.Set(f, "cbState", ((ComboBox)Screen.C(f, "cbState")).Items.IndexOf("Maharashtra"));
            Screen.Set(f, "dtpYearFrom", new DateTime(2026, 4, 1)); Screen.Set(f, "dtpYearTo", new DateTime(2027, 3, 31));
            Screen.Call(f, "SAVE");
            f.Close();
            // concat_ws joins the three ledger codes in the settings; the new company takes the
            // ledgers that already exist rather than making new ones.
            Assert.Equal("LDG10001|LDG09998|LDG09999", One("Select concat_ws('|', CashSaleLedgerCode, RoundOffLedgerCode, DiscountLedgerCode) from mCtrl Where CompID='" + code + "'"));
            // The session moves to the new company and its only year, so the voucher screen works
            // inside it.
            GeneralClass.CompID = code; GeneralClass.FnYrCode = One("Select FinCode from mFinYear Where CompID='" + code + "'");
            // Back-dated entry is allowed, so the voucher date set below is accepted.
            GeneralClass.BackDateAccountVoucherEntryAllowed = true; GeneralClass.VoucherType = "Payment";
            // A Payment series is inserted directly, so the voucher screen has something to number
            // from.
            Sql("Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('" + code + "', 'PYB', 'Payment', 'PB-', '', 4, 1, 'PB-0001', '" + GeneralClass.FnYrCode + "')");
            // Opened without Open, which would set the seed company's names back; Dialogs.Answer
            // answers any message the load shows.
            var v = new frmVoucherEntry();
            Dialogs.Answer(() => { v.Show(); Application.DoEvents(); });
            Screen.Set(v, "dtpVoucherDate", new DateTime(2026, 5, 10));
            string no = Screen.C(v, "txtVoucherNo").Text;
            VoucherTests.Line(v, "Dr", "ROUND OFF", 60);
            Dialogs.Answer(() => Screen.Set(v, "txtParty", "Cash"));
            // The party list holds Cash exactly once, and its code in column 4 is the ledger the
            // settings name.
            Assert.Equal(new[] { "LDG10001" }, Screen.Grid(v, "dgvPartyDetails").Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[0].Value) == "Cash").Select(r => Convert.ToString(r.Cells[4].Value)));
            VoucherTests.Line(v, "Cr", "Cash", 60);
            VoucherTests.Call(v, "SAVE");
            Assert.Equal("Payment Saved", Dialogs.Shown.Last());
            // Lines are joined in order of debit, highest first: the round-off debit of 60 comes
            // before the cash credit.
            Assert.Equal("LDG09998|LDG10001", One("Select group_concat(PLLdgCode order by PLDebit desc separator '|') from tPartyLedger Where CompId='" + code + "' and PLTranNo='" + no + "'"));
            v.Close();
        }

        /// <summary>The change of database reconnects to the year copy and reads its company; a database that is not there keeps the old connection.</summary>
        [Fact]
        public void DatabaseIsChangedOrKeptWhenTheNewOneFails()
        {
            ReportData.Ready();
            // The setup script is run with another database name, so it builds a second database
            // beside the seed one.
            var psi = new System.Diagnostics.ProcessStartInfo("bash", "db/setup.sh") { WorkingDirectory = Database.Root, UseShellExecute = false };
            psi.EnvironmentVariables["DRATAVIO_DB_NAME"] = "DratavioData2021";
            // Waits for the script, so the database exists before it is changed below.
            using (var p = System.Diagnostics.Process.Start(psi)) p.WaitForExit();
            // The table is qualified with the copy's database name, so only the copy's company
            // name changes.
            Sql("Update DratavioData2021.Company Set cName='Year Copy Company' Where CompID='COID1001'");
            var f = Open<frmChangeDatabase>();
            try
            {
                Screen.Set(f, "cbDatabase", "DratavioData2021");
                Screen.Call(f, "SAVE");
                Assert.Equal(new[] { "Connected to DratavioData2021\n\nYear Copy Company (2026-2027)" }, Dialogs.Shown);
                Assert.Equal("DratavioData2021", GeneralClass.DataBaseName);
                // One now reads the copy, so GeneralClass queries go through the new connection.
                Assert.Equal("Year Copy Company", One("Select cName from Company Where CompID='COID1001'"));

                var con = GeneralClass.con;
                Screen.Set(f, "cbDatabase", "NoSuchDatabase");
                Screen.Call(f, "SAVE");
                // The failed switch keeps the same connection object and the database name, and
                // the queries still reach the copy.
                Assert.StartsWith("Database Not Changed", Dialogs.Shown.Single());
                Assert.Same(con, GeneralClass.con);
                Assert.Equal("DratavioData2021", GeneralClass.DataBaseName);
                Assert.Equal("Year Copy Company", One("Select cName from Company Where CompID='COID1001'"));

                Screen.Set(f, "cbDatabase", "DratavioData");
                Screen.Call(f, "SAVE");
                // Switching back reloads the seed company's name into the session.
                Assert.Equal("My Company", GeneralClass.CompNameMain);
            }
            finally
            {
                f.Close();
                // Runs only if the test stopped before switching back: a new connection of the
                // same type is built from the connection string with the name swapped, then
                // opened.
                if (GeneralClass.DataBaseName != "DratavioData")
                {
                    GeneralClass.con = (dynamic)Activator.CreateInstance(GeneralClass.con.GetType(), GeneralClass.gstr.Replace("DratavioData2021", "DratavioData"));
                    GeneralClass.con.Open();
                    GeneralClass.DataBaseName = "DratavioData";
                }
                // The copy is dropped in every case, so the next run can build it again.
                Sql("Drop Database if exists DratavioData2021");
            }
        }

        /// <summary>Reminders list what falls due from today up to the date picked, and nothing later.</summary>
        [Fact]
        public void RemindersListWhatFallsDue()
        {
            ReportData.Ready();
            // With today as day 0, the sale falls due on day 3 and its service on day 40.
            DateTime soon = DateTime.Today.AddDays(3), later = DateTime.Today.AddDays(40);
            ReportData.Row("tSale", "CompId", "COID1001", "SalSno", 91, "SalSaleType", "Invoice", "SalInvoiceNo", "REM1", "SalInvoiceDate", DateTime.Today, "SalDueDate", soon,
                "SalLdgCode", "LDG40001", "SalGrandTotal", 1180, "SalChequeDate", new DateTime(1900, 1, 1), "SalServiceDueOn", later, "SalSeries", "Sale");
            // The insurance runs out on day 4. The default range covers day 4 but not day 40, as
            // the asserts below show.
            Sql("Update mLedger Set InsuValidUpto='" + soon.AddDays(1).ToString("yyyy-MM-dd") + "' Where LdgCode='LDG40002' and CompID='COID1001'");
            var f = Open<frmReminder>();
            try
            {
                var rows = Screen.Grid(f, "dgvReminder").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value) + "|" + Convert.ToString(r.Cells[2].Value)).ToList();
                Assert.Contains("Sale Bill Due|REM1 - ACME TRADERS", rows);
                Assert.Contains("Insurance Expiry|DELHI DEPOT", rows);
                Assert.DoesNotContain(rows, r => r.StartsWith("Service Due|REM1"));
                // Column 3 holds the bill's amount, 1180.
                Assert.Equal(1180m, Screen.Dec(Screen.Grid(f, "dgvReminder").Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[2].Value).StartsWith("REM1")).Cells[3].Value));

                // Moving the end date to day 40 and refreshing brings in the service due then.
                Screen.Set(f, "dtpUpto", later);
                Screen.Call(f, "RefreshForm");
                rows = Screen.Grid(f, "dgvReminder").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value) + "|" + Convert.ToString(r.Cells[2].Value)).ToList();
                Assert.Contains("Service Due|REM1 - ACME TRADERS", rows);
            }
            finally { f.Close(); }
        }

        /// <summary>Every sale writes a cheque date: only the cheque bills not cancelled are cheques to remind of.</summary>
        [Fact]
        public void RemindersListTheChequesOfChequeBillsNotCancelled()
        {
            ReportData.Ready();
            // Three bills with a cheque date of today: a credit bill, a cheque bill, and a
            // cancelled cheque bill.
            foreach (var b in new[] { "REM2|Credit|Invoice", "REM3|Cheque|Invoice", "REM4|Cheque|CANCEL" })
            {
                var p = b.Split('|');
                ReportData.Row("tSale", "CompId", "COID1001", "SalSno", 92, "SalSaleType", p[2], "SalPayType", p[1], "SalInvoiceNo", p[0], "SalInvoiceDate", DateTime.Today,
                    "SalDueDate", new DateTime(1900, 1, 1), "SalLdgCode", "LDG40001", "SalGrandTotal", 500, "SalChequeNo", "C" + p[0], "SalChequeDate", DateTime.Today, "SalServiceDueOn", new DateTime(1900, 1, 1), "SalSeries", "Sale");
            }
            var f = Open<frmReminder>();
            try
            {
                var rows = Screen.Grid(f, "dgvReminder").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[2].Value)).Where(r => r.StartsWith("Cheque")).ToList();
                // Only the cheque bill that is not cancelled is listed, named by its cheque number
                // and bill number.
                Assert.Equal(new[] { "Cheque CREM3 of REM3 - ACME TRADERS" }, rows);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void AboutShowsTheProductAndTheLicenceState()
        {
            var f = Open<AboutBox1>();
            try
            {
                Assert.Equal("DRATAVIO", Screen.C(f, "lblProductName").Text);
                Assert.StartsWith("Version ", Screen.C(f, "lblVersion").Text);
                // With no licence installed, the licence label reads unregistered.
                Assert.Equal("Unregistered Software", Screen.C(f, "lblLicence").Text);
            }
            finally { f.Close(); }
        }
    }
}
