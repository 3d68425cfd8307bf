/*
 * Drives a two-stage sign-in window. The user ID and password are checked against UserMaster
 * first, and only after that do the company and financial-year lists open for selection. Verifying
 * fills the company list. Choosing a company first adds any missing settings columns to the
 * database, then copies that company's row into static GeneralClass fields and rebuilds the year
 * list; choosing a year stores its code and date range and calls SettingClass.CtrlSetting. Every
 * statement runs on the shared GeneralClass connection, which the Load handler opens, and is built
 * in the one SQL field. Sign In hides this window and shows MDIParent1.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Diagnostics;
namespace DRATAVIO
{
    public partial class frmLoginFormNew : Form
    {
        /// <summary>
        /// Scratch text for the current query or schema statement. Every method that reads it
        /// assigns it first, so nothing carries from one call to the next; the later half of
        /// DBalterForCtrlandCompany also writes here, which is why the company handler builds its
        /// own query only after that step.
        /// </summary>
        string SQL = string.Empty;
        /// <summary>
        /// Only builds the controls. The database connection is not touched until the Load handler
        /// runs.
        /// </summary>
        public frmLoginFormNew()
        {
            // Designer-generated setup. It wires every click, key and selection handler in this
            // class and leaves both combo boxes disabled until a user is verified.
            InitializeComponent();
        }
        /// <summary>
        /// First stage of sign-in. It looks up the typed user name, compares the stored password,
        /// records the user in GeneralClass, and then opens and fills the company and year
        /// selectors. Any failure only shows a warning box and leaves the form as it was.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            // Both boxes must be non-empty. A value made only of spaces still counts as entered
            // and goes on to the lookup.
            if (txtUserID.Text != "" && txtPassword.Text != "")
            {
                // Doubling each apostrophe keeps the typed name inside the SQL literal. For
                // example, O'Hara becomes 'O''Hara', which the server reads back as O'Hara.
                SQL = " Select UserName, UsrPassword, usrId from UserMaster Where UserName='" + txtUserID.Text.Replace("'", "''") + "' ";

                DataTable dt = GeneralClass.SelectionQuery(SQL);
                // No matching row means the user name is unknown. Only the first row is read
                // below, so a name stored twice resolves to whichever row the server returns
                // first.
                if (dt.Rows.Count > 0)
                {
                    // Column 1 is UsrPassword, by its place in the select list. Both sides are
                    // uppercased before CompareTo, so a stored "Abc1" matches a typed "aBC1": each
                    // becomes "ABC1" and CompareTo returns 0.
                    if (dt.Rows[0][1].ToString().ToUpper().CompareTo(txtPassword.Text.ToUpper()) == 0)
                    {
                        // The ID is kept as typed, not as stored. fillCompany compares this text
                        // with ADMIN, while UserCode (column 2, usrId) is the key it uses for the
                        // permission join.
                        GeneralClass.CurrUser = txtUserID.Text;
                        // Column 1 again, so the stored password text, not the typed one, is what
                        // other forms see in GeneralClass.UserPass.
                        GeneralClass.UserPass = dt.Rows[0][1].ToString();
                        GeneralClass.UserCode = dt.Rows[0][2].ToString();

                        // The labels and combo boxes stay enabled from here until a Cancel reset
                        // disables the combo boxes again.
                        lblCompany.Enabled = true;
                        lblFinYear.Enabled = true;
                        cbCompany.Enabled = true;
                        cbFinYear.Enabled = true;

                        // Must run after UserCode is set above, because the non-admin company
                        // query filters on it.
                        fillCompany();

                        // Setting SelectedIndex on an empty list would throw, hence the guard.
                        // Selecting index 0 raises cbCompany_SelectedIndexChanged, which updates
                        // the schema, loads the company settings and rebuilds the year list, and
                        // that rebuild in turn selects a year and fires the year handler.
                        if (cbCompany.Items.Count > 0)
                        {
                            cbCompany.SelectedIndex = 0;
                            // By this point the year list holds what fillFinYear just loaded for
                            // the chosen company, sorted latest name first.
                            cbFinYear.SelectedIndex = 0;
                        }
                        // Verify stays disabled so the same session cannot be re-verified until
                        // Cancel resets the form; Sign In becomes usable only now.
                        btnVerify.Enabled = false;
                        btnSignIn.Enabled = true;
                        // Puts the cursor on the company list so the Enter-key chain continues
                        // from there to the year list and then Sign In.
                        cbCompany.Focus();
                    }
                    else
                        MessageBox.Show(("Invalid Password"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                    MessageBox.Show(("Invalid User Id"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
                MessageBox.Show(("Enter User Details"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// Asks whether to reset or to quit. Yes clears the session back to its first stage; No
        /// ends the program.
        /// </summary>
        private void btncancel_Click(object sender, EventArgs e)
        {
            // The dialog offers only Yes and No, so any answer other than Yes takes the exit
            // branch.
            DialogResult Yes = MessageBox.Show("Select YES for Reset or NO for Exit !!", "Confirmation",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Yes == DialogResult.Yes)
            {
                // Clearing both lists leaves nothing selected. Both selection handlers only act
                // when SelectedIndex is 0 or more, so an emptied list cannot trigger a lookup.
                cbCompany.Items.Clear();
                cbFinYear.Items.Clear();

                // The lists stay locked until the next successful Verify enables and refills them.
                cbCompany.Enabled = false;
                cbFinYear.Enabled = false;

                // Blanking both boxes means Verify will show "Enter User Details" until new text
                // is typed.
                txtUserID.Text = "";
                txtPassword.Text = "";
                txtUserID.Focus();
                // Puts the buttons back in the same state the Load handler sets up.
                btnSignIn.Enabled = false;
                btnVerify.Enabled = true;
            }
            else
            {
                // Environment.Exit ends the whole process at once with exit code 0, without
                // waiting for other windows.
                Environment.Exit(0);
                this.Close();
            }
        }
        /// <summary>
        /// Runs once when the form is first shown. It opens the shared connection and sets the
        /// starting button state.
        /// </summary>
        private void frmLoginFormNew_Load(object sender, EventArgs e)
        {
            // A failure here leaves the form open, with Verify enabled, so the user sees the error
            // before trying to sign in.
            try
            {
                // Opens the shared connection only when it is not already open. Every
                // SelectionQuery call and every InsUpDeleCall statement in this class runs on it.
                if (GeneralClass.con.State != ConnectionState.Open) GeneralClass.con.Open();
                txtUserID.Focus();
                // Starting state: Verify is available, and Sign In is blocked until a user is
                // verified.
                btnVerify.Enabled = true;
                btnSignIn.Enabled = false;
            }
            catch (Exception ex)
            {
                // Shows only the exception's message text, for example when the server cannot be
                // reached.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Fills the company list with the short names of the companies the current user may open.
        /// Callers must set GeneralClass.CurrUser and UserCode first.
        /// </summary>
        private void fillCompany()
        {
            // Any failure is shown as a message box. After a failure the list may be left empty,
            // and the caller's item-count guard then skips selecting a company.
            try
            {
                // The comparison trims and uppercases the stored ID. For example, " admin "
                // becomes "ADMIN" and takes the all-companies branch below, while any other ID
                // goes through the mUserAuthority3 join.
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                    SQL = " Select cName +' - '+ cShortName as Name, cName, cShortName, mUserAuthority3.CompId as CompId  from mUserAuthority3  Join Company on mUserAuthority3.CompId=Company.CompID Where UsrId='" + GeneralClass.UserCode.Replace("'", "''") + "' Order by cSno ";
                else
                    SQL = " Select cName +' - '+ cShortName as Name, cName, cShortName, CompId  from Company Order by cSno ";

                // Both queries select cShortName. That column must therefore exist before the
                // first company is ever chosen, even though DBalterForCtrlandCompany only adds it
                // later.
                DataTable dt = GeneralClass.SelectionQuery(SQL);

                // Clearing first means a second call replaces the list rather than appending
                // duplicate names.
                cbCompany.Items.Clear();
                // An empty result leaves the list empty and shows the permission warning.
                // btnVerify then skips selecting a company because the count is 0.
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each item is only the short name. cbCompany_SelectedIndexChanged looks
                        // the company up again by this exact text, matching on cShortName.
                        cbCompany.Items.Add(dt.Rows[i]["cShortName"].ToString());
                    }
                }
                else
                    MessageBox.Show("this user has no permission", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                // Shows only the exception's message. Nothing that was already added to the list
                // is removed.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds the year list for the company in GeneralClass.CompID and selects its first
        /// entry, which runs the year handler.
        /// </summary>
        private void fillFinYear()
        {
            try
            {
                // Sorting is descending by name, as text. For example, names "2014-2015" and
                // "2013-2014" come out in that order, so index 0 is the latest-named year.
                SQL = " Select FinYearName from mFinYear Where CompID='" + GeneralClass.CompID.Replace("'", "''") + "' Order by FinYearName desc ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);

                // Clearing also removes any entries from before, including the one the designer
                // puts in the list, so only this company's years remain.
                cbFinYear.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Column 0 is FinYearName, the only column selected. The year handler later
                    // looks a year up again by this text together with CompID.
                    cbFinYear.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
                }
                // Selecting index 0 raises cbFinYear_SelectedIndexChanged. On an empty list this
                // line throws ArgumentOutOfRangeException, which the catch below shows as a
                // message.
                cbFinYear.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Shows only the exception's message text.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Runs whenever a company is chosen, including when btnVerify sets index 0. It updates the
        /// schema, copies the company's settings into GeneralClass, and rebuilds the year list.
        /// </summary>
        private void cbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the -1 index that an emptied or cleared list reports, so nothing is queried
            // without a company.
            if (cbCompany.SelectedIndex >= 0)
            {
                // Must come before the Company query below. That query names columns such as
                // cGovtDutyonLPLdeshi, CompSubType, MarginRatePer, cBillHeading, cCWS, cTaxPattern
                // and cGstType, which this step adds when they are missing. It also overwrites the
                // shared SQL field, so SQL is rebuilt afterwards.
                DBalterForCtrlandCompany();

                // The item text is the short name. Its apostrophes are doubled the same way as the
                // user ID before it goes into the literal.
                string cName = cbCompany.Text.Replace("'", "''");

                // The assignments below read most values by position, so the order of this select
                // list is part of the contract. For example, position 4 must stay cBLLimit and
                // position 14 must stay cTaxPattern.
                SQL = " Select CompID, cCompType, cTaxType, CCompanyType, cBLLimit, cLPLLimit, cGovtDutyOnBL, cGovtDutyonLPL, cGovtDutyonLPLdeshi, CompSubType, MarginRatePer, cBillHeading, cCWS, cShortName, cTaxPattern, cState, cGstType, cName from Company where cShortName='" + cName + "' ";

                // Only row 0 is used. If two companies share a short name, the first row returned
                // wins.
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                // A missing row leaves every GeneralClass company field holding the values of the
                // company selected before, and shows an error box.
                if (dt.Rows.Count > 0)
                {
                    // Read by column name rather than position, since cName is last in the select
                    // list.
                    GeneralClass.CompNameMain = dt.Rows[0]["cName"].ToString();
                    // Set before fillFinYear and the year handler run, because both filter
                    // mFinYear by this ID.
                    GeneralClass.CompID = dt.Rows[0][0].ToString();
                    GeneralClass.CompType = dt.Rows[0][1].ToString();
                    GeneralClass.CompTaxType = dt.Rows[0][2].ToString();
                    GeneralClass.CompanyType1or0 = dt.Rows[0][3].ToString();
                    // Positions 4 to 8 are the two limits and the three duty rates, each converted
                    // to decimal.
                    GeneralClass.BLLimit = Convert.ToDecimal(dt.Rows[0][4]);
                    GeneralClass.LPLLimit = Convert.ToDecimal(dt.Rows[0][5]);
                    GeneralClass.BLGovtDutyRate = Convert.ToDecimal(dt.Rows[0][6]);
                    GeneralClass.LPLGovtDutyRate = Convert.ToDecimal(dt.Rows[0][7]);
                    GeneralClass.LPLGovtDutyRateDeshi = Convert.ToDecimal(dt.Rows[0][8]);
                    GeneralClass.CompSubType = dt.Rows[0][9].ToString();
                    // MarginRatePer is held in the database as decimal(5,2) but is stored in
                    // GeneralClass as a float. For example, 12.50 becomes 12.5f.
                    GeneralClass.MarginRatePer = Convert.ToSingle(dt.Rows[0][10]);
                    GeneralClass.BillHeading = dt.Rows[0][11].ToString();
                    GeneralClass.CWS = dt.Rows[0][12].ToString();
                    GeneralClass.ShortNameMainComp = dt.Rows[0][13].ToString();
                    GeneralClass.TaxPattern = dt.Rows[0][14].ToString();

                    // The state lookup has its own catch so that a company without a usable state
                    // still finishes loading: only this one field is skipped.
                    try
                    {

                        // Position 15 is cState, a state code that is translated to mState's
                        // SttNo. The second FindCode argument names the table being searched.
                        GeneralClass.MainCompanyStateNo = Convert.ToInt32(GeneralClass.FindCode("Select SttNo from mState Where SttCode='" + dt.Rows[0][15].ToString().Replace("'", "''") + "' ", "mState"));
                    }
                    catch (Exception)
                    {
                        // Any failure in the lookup or in the Int32 conversion shows this notice.
                        // MainCompanyStateNo then keeps the value it had before.
                        MessageBox.Show("State Not Selected In Main Company", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    // Read by name. DBalterForCtrlandCompany guarantees the column exists, and NOT
                    // NULL with a default of 'REGISTERED' means it always holds text.
                    GeneralClass.GstTypeMainComp = dt.Rows[0]["cGstType"].ToString();
                }
                else
                    MessageBox.Show("Error in Company Settings", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Runs whether or not the company row was found, using whatever
                // GeneralClass.CompID holds at this point.
                fillFinYear();
            }
        }
        /// <summary>
        /// Final stage. It moves to the main MDI window once a company and a year show text.
        /// </summary>
        private void btnSignIn_Click(object sender, EventArgs e)
        {
            // Text is trimmed, so lists that are blank or hold only spaces do nothing. No message
            // is shown in that case.
            if (cbCompany.Text.Trim() != "" && cbFinYear.Text.Trim() != "")
            {
                // The window is hidden rather than closed, so this instance and its shared
                // settings stay alive while the main window runs.
                this.Hide();
                // A new main window is made on every successful click. Nothing here shows the
                // login window again.
                MDIParent1 obj = new MDIParent1();
                obj.Show();
            }
        }
        /// <summary>
        /// Each picture-box click hands a fixed address to Process.Start, which uses the shell to
        /// open it with whatever handler is registered. A failure there throws out of the click
        /// handler.
        /// </summary>
        private void pcbWebsite_Click(object sender, EventArgs e)
        {
            Process.Start("www.vendor.example");
        }
        /// <summary>
        /// Same pattern as the website icon, with its own fixed address.
        /// </summary>
        private void pcbFacebook_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.facebook.com/example.vendor");
        }
        /// <summary>
        /// Same pattern as the other icons.
        /// </summary>
        private void pcbTwitter_Click(object sender, EventArgs e)
        {
            Process.Start("https://twitter.com/@ExampleVendor");
        }
        /// <summary>
        /// Same pattern as the other icons.
        /// </summary>
        private void pcbLinkedIn_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.linkedin.com/company/example-vendor");
        }
        /// <summary>
        /// Same pattern as the other icons.
        /// </summary>
        private void pcbYouTube_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
        }
        /// <summary>
        /// Loads the chosen financial year's code and date range into GeneralClass, then applies
        /// the control settings.
        /// </summary>
        private void cbFinYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the -1 index that a cleared list reports.
            if (cbFinYear.SelectedIndex >= 0)
            {
                // Both the year name and the company ID are needed, because every company has its
                // own rows in mFinYear under the same year names.
                SQL = " Select FinCode, StartDate, EndDate from mFinYear Where FinYearName='" + cbFinYear.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID.Replace("'", "''") + "' ";

                DataTable dt = GeneralClass.SelectionQuery(SQL);
                // Reads by position: 0 is FinCode, 1 is StartDate and 2 is EndDate. Only the first
                // matching row is used.
                GeneralClass.FnYrCode = dt.Rows[0][0].ToString();
                // Convert.ToDateTime takes the date values straight from the database columns.
                GeneralClass.FinYrSt = Convert.ToDateTime(dt.Rows[0][1]);
                GeneralClass.FinyrEnd = Convert.ToDateTime(dt.Rows[0][2]);

                // Runs last, after the year code and dates are set, because it runs after
                // GeneralClass has been filled with the new company and year.
                SettingClass.CtrlSetting();
            }
        }

        /// <summary>
        /// Runs one statement with no result on the shared connection. The connection must already
        /// be open, which the Load handler sees to, and the affected-row count is discarded.
        /// </summary>
        void InsUpDeleCall(string SQL1)
        {
            // No parameters and no transaction are used. An error from the server surfaces as an
            // exception to whoever called this method.
            new OleDbCommand(SQL1) { Connection = GeneralClass.con, CommandType = CommandType.Text }.ExecuteNonQuery();
        }
        /// <summary>
        /// Brings the settings tables and Company up to the column set the rest of the program
        /// reads. It runs each time a company is selected, which is safe to repeat because nearly
        /// every statement first checks that the column is missing. The statements run one by one:
        /// if one fails, the exception leaves this method and the ones after it are skipped, while
        /// those before it stay applied.
        /// </summary>
        void DBalterForCtrlandCompany()
        {
            // COL_LENGTH returns NULL when the column is absent, so the ALTER runs only once per
            // database. It also returns NULL when the table itself is missing, in which case the
            // ALTER fails, so the tables must already exist.
            string SQL1 = "IF COL_LENGTH('mCtrl','SecondUnitReqrd') IS NULL BEGIN alter table[mCtrl] add [SecondUnitReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL1);

            // A NOT NULL column added with a default is filled with that default in every existing
            // row. Here each existing mCtrl row gets 0.
            SQL1 = "IF COL_LENGTH('mCtrl','NegativeStockReqrd') IS NULL BEGIN alter table[mCtrl] add [NegativeStockReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL1);

            SQL1 = "IF COL_LENGTH('mCtrl','MRReqrd') IS NULL BEGIN alter table[mCtrl] add [MRReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL1);

            // decimal(5,2) holds values up to 999.99. The company handler reads this value as
            // position 8 (the deshi LPL duty rate).
            SQL1 = "IF COL_LENGTH('Company','cGovtDutyOnLPLdeshi') IS NULL BEGIN alter table[Company] add [cGovtDutyOnLPLdeshi] decimal(5, 2) default 0 NOT NULL END";
            InsUpDeleCall(SQL1);

            // Because this column allows NULL, SQL Server gives existing rows NULL rather than
            // 'TIN'; the default applies only to rows inserted later.
            SQL1 = "IF COL_LENGTH('mCtrl','TinHeading') IS NULL BEGIN alter table[mCtrl] add [TinHeading] varchar(12) default 'TIN' NULL END";
            InsUpDeleCall(SQL1);

            SQL1 = "IF COL_LENGTH('mCtrl','CSTHeading') IS NULL BEGIN alter table[mCtrl] add [CSTHeading] varchar(12) default 'CST' NULL END";
            InsUpDeleCall(SQL1);

            // Added with no default and allowing NULL, so existing companies start with NULL here.
            SQL1 = "IF COL_LENGTH('Company','Jurisdiction') IS NULL BEGIN alter table[Company] add [Jurisdiction] varchar(50) NULL END";
            InsUpDeleCall(SQL1);

            SQL1 = "IF COL_LENGTH('Company','CompSubType') IS NULL BEGIN alter table[Company] add [CompSubType] varchar(20) NULL END";
            InsUpDeleCall(SQL1);

            // This is the column the company handler reads at position 10 and converts to a float.
            SQL1 = "IF COL_LENGTH('Company','MarginRatePer') IS NULL BEGIN alter table[Company] add [MarginRatePer] decimal(5, 2) default 0 NOT NULL END";
            InsUpDeleCall(SQL1);

            SQL1 = "IF COL_LENGTH('mCtrl','AutoBatchReqrd') IS NULL BEGIN alter table[mCtrl] add [AutoBatchReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL1);

            SQL1 = "IF COL_LENGTH('mCtrl','AskPrintDetailReqrd') IS NULL BEGIN alter table[mCtrl] add [AskPrintDetailReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL1);

            SQL1 = "IF COL_LENGTH('mCtrl','ConversionReqrd') IS NULL BEGIN alter table[mCtrl] add [ConversionReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL1);

            SQL1 = "IF COL_LENGTH('mCtrl','CaseCalcAutoReqrd') IS NULL BEGIN alter table[mCtrl] add [CaseCalcAutoReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL1);

            // This is read at position 11 into GeneralClass.BillHeading. Existing rows hold NULL
            // until someone sets a value.
            SQL1 = "IF COL_LENGTH('Company','cBillHeading') IS NULL BEGIN alter table[Company] add [cBillHeading] varchar(25) NULL END";
            InsUpDeleCall(SQL1);

            // varchar(9) leaves room for 'TRIAL' (5 characters). Existing companies get NULL
            // because the column allows it.
            SQL1 = "IF COL_LENGTH('Company','cCLNO') IS NULL BEGIN alter table[Company] add [cCLNO] varchar(9) default 'TRIAL' NULL END";
            InsUpDeleCall(SQL1);

            SQL1 = "IF COL_LENGTH('mCtrl','SerialNosReqrd') IS NULL BEGIN alter table[mCtrl] add [SerialNosReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL1);

            SQL1 = "IF COL_LENGTH('mCtrl','DiscInRsReqrd') IS NULL BEGIN alter table[mCtrl] add [DiscInRsReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL1);

            // These two statements have no existence check, so they run on every company
            // selection. They succeed only while the cEmail and cWeb columns exist and every
            // stored value fits within 50 characters.
            SQL1 = "alter table[company] alter column[cEmail] varchar(50)";
            InsUpDeleCall(SQL1);

            SQL1 = "alter table[company] alter column[cWeb] varchar(50)";
            InsUpDeleCall(SQL1);

            SQL1 = "IF COL_LENGTH('Company','cAddress2') IS NULL BEGIN alter table[Company] add [cAddress2] varchar(80) default ' ' NULL END";
            InsUpDeleCall(SQL1);

            // varbinary(MAX) allows data of any size, such as image bytes, and starts as NULL for
            // existing rows.
            SQL1 = "IF COL_LENGTH('Company','cLogo') IS NULL BEGIN alter table[Company] add [cLogo] varbinary(MAX) NULL END";
            InsUpDeleCall(SQL1);

            SQL1 = "IF COL_LENGTH('mCtrl','BatchHeading') IS NULL BEGIN alter table[mCtrl] add [BatchHeading] varchar(12) default 'Batch No' NULL END";
            InsUpDeleCall(SQL1);

            SQL1 = "IF COL_LENGTH('mCtrl','TradeRateReqrd') IS NULL BEGIN alter table[mCtrl] add [TradeRateReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL1);

            SQL1 = "IF COL_LENGTH('mCtrl','JointMastersReqrd') IS NULL BEGIN alter table[mCtrl] add [JointMastersReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL1);

            // From here on the statements are built in the shared SQL field instead of the local
            // SQL1. This is why the company handler assigns SQL only after this method returns.
            SQL = " IF COL_LENGTH('mCtrl','DirectPrintReqrd') IS NULL BEGIN alter table[mCtrl] add [DirectPrintReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrl','MrpEditableReqrd') IS NULL BEGIN alter table[mCtrl] add [MrpEditableReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // varchar(10) fits 'WholeSale' (9 characters). Existing mCtrl rows get that text,
            // since the column is NOT NULL.
            SQL = " IF COL_LENGTH('mCtrl','DefaultSaleType') IS NULL BEGIN alter table[mCtrl] add [DefaultSaleType] varchar(10) default 'WholeSale' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrl','BundleReqrd') IS NULL BEGIN alter table[mCtrl] add [BundleReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // 'All Party' is 9 characters, within the varchar(10) limit.
            SQL = " IF COL_LENGTH('mCtrl','SaleLastTranOf') IS NULL BEGIN alter table[mCtrl] add [SaleLastTranOf] varchar(10) default 'All Party' NOT NULL END";
            InsUpDeleCall(SQL);

            // This is read back at position 12 into GeneralClass.CWS. Existing companies get NULL
            // because the column allows it.
            SQL = " IF COL_LENGTH('Company','cCWS') IS NULL BEGIN alter table[Company] add [cCWS] varchar(10) default 'DRATAVIO' NULL END";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrl','ReOrderOnEnteredQtyReqrd') IS NULL BEGIN alter table[mCtrl] add [ReOrderOnEnteredQtyReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrl','TptBillingWeightWise') IS NULL BEGIN alter table[mCtrl] add [TptBillingWeightWise] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // nvarchar(8) is exactly the length of 'FNY10001', so the default fills the column
            // completely.
            SQL = "IF COL_LENGTH('mCtrl','FnYrCode') IS NULL BEGIN alter table[mCtrl] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            // The numeric default 0 is stored in this nvarchar column as the text '0'.
            SQL = "IF COL_LENGTH('mCtrl','OtherAfterTaxCalc') IS NULL BEGIN alter table[mCtrl] add [OtherAfterTaxCalc] nvarchar(8) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // varchar(7) is exactly the length of 'Booking'.
            SQL = "IF COL_LENGTH('mCtrl','TptLedgerEntryOn') IS NULL BEGIN alter table[mCtrl] add [TptLedgerEntryOn] varchar(7) default 'Booking' NOT NULL END";
            InsUpDeleCall(SQL);

            // The first column of the mCtrlTrans table. That table must already exist for the
            // ALTER to succeed.
            SQL = "IF COL_LENGTH('mCtrlTrans','TptVasuliReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [TptVasuliReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','NearExpiryDays') IS NULL BEGIN alter table[mCtrl] add [NearExpiryDays] int default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // A NOT NULL smalldatetime with a fixed default, so every existing mCtrl row receives
            // that date.
            SQL = "IF COL_LENGTH('mCtrl','DataFreezUpto') IS NULL BEGIN alter table[mCtrl] add [DataFreezUpto] smalldatetime default '2015-03-31' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','VehLedgerEffectAfterPODReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [VehLedgerEffectAfterPODReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','BookingRegisterSql') IS NULL BEGIN alter table[mCtrlTrans] add [BookingRegisterSql] Varchar(MAX) NULL END";
            InsUpDeleCall(SQL);

            // Ledger-code columns such as this one are sized nvarchar(8), which is exactly the
            // length of the 'LDG10001' default.
            SQL = "IF COL_LENGTH('mCtrl','CashSaleLedgerCode') IS NULL BEGIN alter table[mCtrl] add [CashSaleLedgerCode] nvarchar(8) default 'LDG10001' NOT NULL END";
            InsUpDeleCall(SQL);

            // Unlike most flags here, the default is 1, so existing rows start with this option
            // switched on.
            SQL = "IF COL_LENGTH('mCtrl','ShortCutMenuReqrd') IS NULL BEGIN alter table[mCtrl] add [ShortCutMenuReqrd] bit default 1 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','RoundOffLedgerCode') IS NULL BEGIN alter table[mCtrl] add [RoundOffLedgerCode] nvarchar(8) default 'LDG09998' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','DiscountLedgerCode') IS NULL BEGIN alter table[mCtrl] add [DiscountLedgerCode] nvarchar(8) default 'LDG09999' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','SelfVehBookingReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [SelfVehBookingReqrd] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // cShortName is only added here, but fillCompany already selects it during Verify,
            // before this method ever runs. A database therefore needs this column before the
            // first sign-in can list any company.
            SQL = " IF COL_LENGTH('Company','cShortName') IS NULL BEGIN alter table[Company] add [cShortName] varchar(10) default 'DRATAVIO' NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','BookingRegisterSqlOrderBy') IS NULL BEGIN alter table[mCtrlTrans] add [BookingRegisterSqlOrderBy] Varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','BankFreezUpto') IS NULL BEGIN alter table[mCtrl] add [BankFreezUpto] smalldatetime default '2014-03-31' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','MamulLedgerCode') IS NULL BEGIN alter table[mCtrlTrans] add [MamulLedgerCode] nvarchar(8) NULL END ";
            InsUpDeleCall(SQL);

            // The four Company date columns below share one fixed default, and they are NOT NULL,
            // so existing rows are filled with it.
            SQL = "IF COL_LENGTH('Company','cTinDate') IS NULL BEGIN alter table[Company] add [cTinDate] smalldatetime default '1900-01-01' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('Company','cCstDate') IS NULL BEGIN alter table[Company] add [cCstDate] smalldatetime default '1900-01-01' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('Company','cDLDate') IS NULL BEGIN alter table[Company] add [cDLDate] smalldatetime default '1900-01-01' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('Company','cDLDate2') IS NULL BEGIN alter table[Company] add [cDLDate2] smalldatetime default '1900-01-01' NOT NULL END";
            InsUpDeleCall(SQL);

            // bigint gives a phone number its own numeric column. It allows NULL, so it starts
            // empty.
            SQL = "IF COL_LENGTH('Company','cMobile2') IS NULL BEGIN alter table[Company] add [cMobile2] bigint NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('Company','cEmail2') IS NULL BEGIN alter table[Company] add [cEmail2] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('Company','cBankName') IS NULL BEGIN alter table[Company] add [cBankName] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('Company','cBankAcNo') IS NULL BEGIN alter table[Company] add [cBankAcNo] varchar(25) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('Company','cBankIFSC') IS NULL BEGIN alter table[Company] add [cBankIFSC] varchar(25) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('Company','cBankBranch') IS NULL BEGIN alter table[Company] add [cBankBranch] varchar(100) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','LedgerMaintainOf') IS NULL BEGIN alter table[mCtrlTrans] add [LedgerMaintainOf] Varchar(8) NULL END";
            InsUpDeleCall(SQL);

            // decimal(10,2) holds charges up to 99999999.99, and existing rows start at 0.
            SQL = "IF COL_LENGTH('mCtrlTrans','GRChargesDefault') IS NULL BEGIN alter table[mCtrlTrans] add [GRChargesDefault] decimal(10,2) NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // varchar(25) holds '(local)' (7 characters) as the default server name.
            SQL = "IF COL_LENGTH('mCtrl','ServerNameReport') IS NULL BEGIN alter table[mCtrl] add [ServerNameReport] varchar(25) default '(local)' NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','MultiSeriesReqrdPurchase') IS NULL BEGIN alter table[mCtrl] add [MultiSeriesReqrdPurchase] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','PartyWiseTypeWiseRateReqrd') IS NULL BEGIN alter table[mCtrl] add [PartyWiseTypeWiseRateReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // This and the next five flags default to 1, so purchase and sale options such as free
            // quantity, product discount and MRP start switched on.
            SQL = "IF COL_LENGTH('mCtrl','FreeQtyReqrdInPurchase') IS NULL BEGIN alter table[mCtrl] add [FreeQtyReqrdInPurchase] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','FreeQtyReqrdInSale') IS NULL BEGIN alter table[mCtrl] add [FreeQtyReqrdInSale] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','ProductWiseDiscReqrdInPurchase') IS NULL BEGIN alter table[mCtrl] add [ProductWiseDiscReqrdInPurchase] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','ProductWiseDiscReqrdInSale') IS NULL BEGIN alter table[mCtrl] add [ProductWiseDiscReqrdInSale] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','MrpReqrdInPurchase') IS NULL BEGIN alter table[mCtrl] add [MrpReqrdInPurchase] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','MrpReqrdInSale') IS NULL BEGIN alter table[mCtrl] add [MrpReqrdInSale] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            // Allows NULL with no default, so no ledger code is assumed for existing rows.
            SQL = "IF COL_LENGTH('mCtrl','AdhibharWrbLedgerCode') IS NULL BEGIN alter table[mCtrl] add [AdhibharWrbLedgerCode] nvarchar(8) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','AssessmentWrbLedgerCode') IS NULL BEGIN alter table[mCtrl] add [AssessmentWrbLedgerCode] nvarchar(8) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','MamulLedgerCodeRecd') IS NULL BEGIN alter table[mCtrlTrans] add [MamulLedgerCodeRecd] nvarchar(8) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('Company','cWaterMark') IS NULL BEGIN alter table[Company] add [cWaterMark] varbinary(MAX) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','BatchNoMaxReqrd') IS NULL BEGIN alter table[mCtrl] add [BatchNoMaxReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','VoucherEntryTypeReqrd') IS NULL BEGIN alter table[mCtrl] add [VoucherEntryTypeReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','AdvanceFromBookingDirectPostingReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [AdvanceFromBookingDirectPostingReqrd] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','CashNegativeInPaymentReqrd') IS NULL BEGIN alter table[mCtrl] add [CashNegativeInPaymentReqrd] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','StockIssuePartyLedgerEffectReqrd') IS NULL BEGIN alter table[mCtrl] add [StockIssuePartyLedgerEffectReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','StockEffectInStockIssueReqrd') IS NULL BEGIN alter table[mCtrl] add [StockEffectInStockIssueReqrd] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','ReceiptOtherReqrd') IS NULL BEGIN alter table[mCtrl] add [ReceiptOtherReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','SaleDetailOnRetailReqrd') IS NULL BEGIN alter table[mCtrl] add [SaleDetailOnRetailReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptGrChargesShowExtraInBillReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [TptGrChargesShowExtraInBillReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','CalculationTypeReqrd') IS NULL BEGIN alter table[mCtrl] add [CalculationTypeReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','ShowLastTranInPurcOrderOf') IS NULL BEGIN alter table[mCtrl] add [ShowLastTranInPurcOrderOf] varchar(10) NOT NULL default 'Purchase' END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptLoaderMachineBillingReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [TptLoaderMachineBillingReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // The first column of mCtrlOther. The SMS settings columns use varchar(MAX) and start
            // as NULL.
            SQL = "IF COL_LENGTH('mCtrlOther','SmsWebsite') IS NULL BEGIN alter table[mCtrlOther] add [SmsWebsite] varchar(MAX) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','SmsUsrID') IS NULL BEGIN alter table[mCtrlOther] add [SmsUsrID] varchar(MAX) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','SmsUsrPwd') IS NULL BEGIN alter table[mCtrlOther] add [SmsUsrPwd] varchar(MAX) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','SMSafterReceiptReqrd') IS NULL BEGIN alter table[mCtrlOther] add [SMSafterReceiptReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // decimal(6,2) with a default of 100 holds values up to 9999.99. Existing rows start
            // at 100 while the supplementary share below starts at 0.
            SQL = "IF COL_LENGTH('mCtrlTrans','TptBillingGrAmtPer') IS NULL BEGIN alter table[mCtrlTrans] add [TptBillingGrAmtPer] decimal(6,2) default 100 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptSupplementryGrAmtPer') IS NULL BEGIN alter table[mCtrlTrans] add [TptSupplementryGrAmtPer] decimal(6,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','ExciseHeading') IS NULL BEGIN alter table[mCtrl] add [ExciseHeading] varchar(20) NOT NULL default 'Excise' END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptRatesForVehicleInDocBookReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [TptRatesForVehicleInDocBookReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('Company','cMainScreen') IS NULL BEGIN alter table[Company] add [cMainScreen] varbinary(MAX) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','PurcBillAutoRoundReqrd') IS NULL BEGIN alter table[mCtrl] add [PurcBillAutoRoundReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // varchar(12) is exactly the length of 'To Be Billed'.
            SQL = "IF COL_LENGTH('mCtrlTrans','TptDefaultPayMode') IS NULL BEGIN alter table[mCtrlTrans] add [TptDefaultPayMode] varchar(12) default 'To Be Billed' NOT NULL END ";
            InsUpDeleCall(SQL);

            // varchar(6) is exactly the length of 'Weight'.
            SQL = "IF COL_LENGTH('mCtrlTrans','TptDefaultBillingOn') IS NULL BEGIN alter table[mCtrlTrans] add [TptDefaultBillingOn] varchar(6) default 'Weight' NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptDefaultFromStn') IS NULL BEGIN alter table[mCtrlTrans] add [TptDefaultFromStn] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','ExciseEditableInPurcReqrd') IS NULL BEGIN alter table[mCtrl] add [ExciseEditableInPurcReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','IncentiveOnSaleInvoiceReqrd') IS NULL BEGIN alter table[mCtrlOther] add [IncentiveOnSaleInvoiceReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','InSaleProdDetNotReqrd') IS NULL BEGIN alter table[mCtrlOther] add [InSaleProdDetNotReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','BookingNoInLrEntryReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [BookingNoInLrEntryReqrd] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','VehicleLedgerShowReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [VehicleLedgerShowReqrd] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptOtherGrEntryReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [TptOtherGrEntryReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','DefaultProductSearchModeInSale') IS NULL BEGIN alter table[mCtrlOther] add [DefaultProductSearchModeInSale] Varchar(10) NOT NULL default 'Name' END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','ServiceDueDateOnSaleReqrd') IS NULL BEGIN alter table[mCtrlOther] add [ServiceDueDateOnSaleReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // Allows NULL with no default, so companies added before this column start without a
            // GST value.
            SQL = " IF COL_LENGTH('Company','cGST') IS NULL BEGIN alter table[Company] add [cGST] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            // varchar(3) fits 'VAT' exactly. Existing companies get it, and the company handler
            // reads this column at position 14 into GeneralClass.TaxPattern.
            SQL = " IF COL_LENGTH('Company','cTaxPattern') IS NULL BEGIN alter table[Company] add [cTaxPattern] varchar(3) NOT NULL default 'VAT' END ";
            InsUpDeleCall(SQL);

            // varchar(4) fits 'PROD' exactly. The next statement gives mCtrlOther a TaxPattern of
            // its own, separate from the Company column.
            SQL = " IF COL_LENGTH('mCtrlOther','TaxSystem') IS NULL BEGIN alter table[mCtrlOther] add [TaxSystem] varchar(4) NOT NULL default 'PROD' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','TaxPattern') IS NULL BEGIN alter table[mCtrlOther] add [TaxPattern] varchar(3) NOT NULL default 'VAT' END ";
            InsUpDeleCall(SQL);

            // 'Product Code' is 12 characters, within the varchar(15) limit.
            SQL = " IF COL_LENGTH('mCtrlOther','ProductCodeHeading') IS NULL BEGIN alter table[mCtrlOther] add [ProductCodeHeading] varchar(15) NOT NULL default 'Product Code' END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','CashDiscPerOnSaleReqrd') IS NULL BEGIN alter table[mCtrlOther] add [CashDiscPerOnSaleReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','OtherDiscPerOnSaleReqrd') IS NULL BEGIN alter table[mCtrlOther] add [OtherDiscPerOnSaleReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','CardSaleLedgerCode') IS NULL BEGIN alter table[mCtrl] add [CardSaleLedgerCode] nvarchar(8) default 'LDG10001' NOT NULL END";
            InsUpDeleCall(SQL);

            // Read by name in the company handler. NOT NULL with a default means every existing
            // company reads 'REGISTERED' until changed.
            SQL = " IF COL_LENGTH('Company','cGstType') IS NULL BEGIN alter table[Company] add [cGstType] varchar(20) NOT NULL default 'REGISTERED' END ";
            InsUpDeleCall(SQL);

            // The default report file names are 'Sale.rpt' (8 characters) and, in the next
            // statement, 'SaleRetail.rpt' (14), both within varchar(20).
            SQL = " IF COL_LENGTH('mCtrlOther','SaleReportFileNameWHS') IS NULL BEGIN alter table[mCtrlOther] add [SaleReportFileNameWHS] varchar(20) NOT NULL default 'Sale.rpt' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','SaleReportFileNameRetail') IS NULL BEGIN alter table[mCtrlOther] add [SaleReportFileNameRetail] varchar(20) NOT NULL default 'SaleRetail.rpt' END ";
            InsUpDeleCall(SQL);

            // Bigint with a default of 2. The sibling columns for quantity and discount percent
            // later use the same default.
            SQL = " IF COL_LENGTH('mCtrlOther','DecimalInRateReqrd') IS NULL BEGIN alter table[mCtrlOther] add [DecimalInRateReqrd] Bigint NOT NULL default 2 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','CessApplicableInGstReqrd') IS NULL BEGIN alter table[mCtrlOther] add [CessApplicableInGstReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','InStockIssueMultipleEntryOfSingleBatchReqrd') IS NULL BEGIN alter table[mCtrlOther] add [InStockIssueMultipleEntryOfSingleBatchReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','DefaultSaleQty') IS NULL BEGIN alter table[mCtrlOther] add [DefaultSaleQty] Bigint NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','Disc2InPerSaleReqrd') IS NULL BEGIN alter table[mCtrlOther] add [Disc2InPerSaleReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','Disc3InPerSaleReqrd') IS NULL BEGIN alter table[mCtrlOther] add [Disc3InPerSaleReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','AskForPrintAfterSaleSaveReqrd') IS NULL BEGIN alter table[mCtrlOther] add [AskForPrintAfterSaleSaveReqrd] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','AskReminderOnSoftwareOpeningReqrd') IS NULL BEGIN alter table[mCtrlOther] add [AskReminderOnSoftwareOpeningReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','NoOfPagesPrintSaleCounterOnBillingPrinter') IS NULL BEGIN alter table[mCtrlOther] add [NoOfPagesPrintSaleCounterOnBillingPrinter] Bigint NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','SaleProductDetailsInPartyLedgerReqrd') IS NULL BEGIN alter table[mCtrlOther] add [SaleProductDetailsInPartyLedgerReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // These three SMS text columns share the same fixed default string and are NOT NULL,
            // so existing rows receive that string.
            SQL = " IF COL_LENGTH('mCtrlOther','SmsSenderID') IS NULL BEGIN alter table[mCtrlOther] add [SmsSenderID] varchar(MAX) NOT NULL Default 'M8hLjwzhkow=' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','SmsMsgStart') IS NULL BEGIN alter table[mCtrlOther] add [SmsMsgStart] varchar(MAX) NOT NULL Default 'M8hLjwzhkow=' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','SmsMsgEnd') IS NULL BEGIN alter table[mCtrlOther] add [SmsMsgEnd] varchar(MAX) NOT NULL Default 'M8hLjwzhkow='  END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','SmsToPendingDeliveryReqrd') IS NULL BEGIN alter table[mCtrlOther] add [SmsToPendingDeliveryReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','AskForBackupOnClosingReqrd') IS NULL BEGIN alter table[mCtrlOther] add [AskForBackupOnClosingReqrd] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','Rate2InSaleReqrd') IS NULL BEGIN alter table[mCtrlOther] add [Rate2InSaleReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','SaleProductRemarkHeading') IS NULL BEGIN alter table[mCtrlOther] add [SaleProductRemarkHeading] varchar(50) NOT NULL default 'Remarks' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','DefaultSaleTypeInStockIssue') IS NULL BEGIN alter table[mCtrlOther] add [DefaultSaleTypeInStockIssue] varchar(50) default 'StockIssue' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','RetailSaleMrpConversionInRateReqrd') IS NULL BEGIN alter table[mCtrlOther] add [RetailSaleMrpConversionInRateReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // Unlike the other sale-ledger codes, this one is varchar(10) rather than nvarchar(8).
            SQL = "IF COL_LENGTH('mCtrl','PaytmSaleLedgerCode') IS NULL BEGIN alter table[mCtrl] add [PaytmSaleLedgerCode] varchar(10) default 'LDG10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','AutoRoundInQuotaionReqrd') IS NULL BEGIN alter table[mCtrlOther] add [AutoRoundInQuotaionReqrd] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','UnloadingInExtraAtBillingForBrokersReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [UnloadingInExtraAtBillingForBrokersReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','DefaultStockValuationReqrd') IS NULL BEGIN alter table[mCtrlOther] add [DefaultStockValuationReqrd] Varchar(20) NOT NULL default 'AVERAGE' END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','IncentiveOnSaleProductWiseReqrd') IS NULL BEGIN alter table[mCtrlOther] add [IncentiveOnSaleProductWiseReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','SmsAfterBillingReqrd') IS NULL BEGIN alter table[mCtrlOther] add [SmsAfterBillingReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // The e-mail sender settings are all varchar(MAX) and allow NULL, so they stay empty
            // until filled in.
            SQL = "IF COL_LENGTH('mCtrlOther','EmailIdSender') IS NULL BEGIN alter table[mCtrlOther] add [EmailIdSender] varchar(MAX) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','EmailPassword') IS NULL BEGIN alter table[mCtrlOther] add [EmailPassword] varchar(MAX) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','EmailSmtpHost') IS NULL BEGIN alter table[mCtrlOther] add [EmailSmtpHost] varchar(MAX) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','EmailSmtpPortNo') IS NULL BEGIN alter table[mCtrlOther] add [EmailSmtpPortNo] varchar(MAX) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrl','DutiesAndTaxLedgerCode') IS NULL BEGIN alter table[mCtrl] add [DutiesAndTaxLedgerCode] varchar(10) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','InPurchaseProductRemark2Reqrd') IS NULL BEGIN alter table[mCtrlOther] add [InPurchaseProductRemark2Reqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptManualBillingReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [TptManualBillingReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','AskForAutoPurchaseInMultiBranchReqrd') IS NULL BEGIN alter table[mCtrlOther] add [AskForAutoPurchaseInMultiBranchReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','AskForPrintAfterPurchaseSaveReqrd') IS NULL BEGIN alter table[mCtrlOther] add [AskForPrintAfterPurchaseSaveReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // Same Bigint default of 2 as DecimalInRateReqrd, for the quantity precision setting.
            SQL = " IF COL_LENGTH('mCtrlOther','DecimalInQtyReqrd') IS NULL BEGIN alter table[mCtrlOther] add [DecimalInQtyReqrd] Bigint NOT NULL default 2 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','DecimalInDiscPerReqrd') IS NULL BEGIN alter table[mCtrlOther] add [DecimalInDiscPerReqrd] Bigint NOT NULL default 2 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','BrokerWiseReceiveChallanReqrdTpt') IS NULL BEGIN alter table[mCtrlTrans] add [BrokerWiseReceiveChallanReqrdTpt] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','VatAndGstBothInSaleReqrd') IS NULL BEGIN alter table[mCtrlOther] add [VatAndGstBothInSaleReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','BackDateAccountVoucherEntryAllowed') IS NULL BEGIN alter table[mCtrlOther] add [BackDateAccountVoucherEntryAllowed] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','TaxShouldbeAddInProductCost') IS NULL BEGIN alter table[mCtrlOther] add [TaxShouldbeAddInProductCost] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','PurchaseDealDiscShowInSaleReqrd') IS NULL BEGIN alter table[mCtrlOther] add [PurchaseDealDiscShowInSaleReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','SkipCustomerDetailsInSaleReqrd') IS NULL BEGIN alter table[mCtrlOther] add [SkipCustomerDetailsInSaleReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','ShowMessageForConfirmInSaleReqrd') IS NULL BEGIN alter table[mCtrlOther] add [ShowMessageForConfirmInSaleReqrd] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','AskDeleteReasonInSaleReqrd') IS NULL BEGIN alter table[mCtrlOther] add [AskDeleteReasonInSaleReqrd] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','CostMarginShowInSaleRateReqrd') IS NULL BEGIN alter table[mCtrlOther] add [CostMarginShowInSaleRateReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther','AskForPrintAfterVoucherSaveReqrd') IS NULL BEGIN alter table[mCtrlOther] add [AskForPrintAfterVoucherSaveReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','InVasuliModeInvoiceNotReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [InVasuliModeInvoiceNotReqrd] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','DecimalInWeightTptReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [DecimalInWeightTptReqrd] Bigint NOT NULL default 2 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptVasuliPurchaseLedgerCode') IS NULL BEGIN alter table[mCtrlTrans] add [TptVasuliPurchaseLedgerCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptAdvanceRecevingInGrEntryReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [TptAdvanceRecevingInGrEntryReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptToStationReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [TptToStationReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptGrDetailsInBookingReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [TptGrDetailsInBookingReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','ProductSearchingStyle2Reqrd') IS NULL BEGIN alter table[mCtrlOther] add [ProductSearchingStyle2Reqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptSelfVehicleEntryOn') IS NULL BEGIN alter table[mCtrlTrans] add [TptSelfVehicleEntryOn] varchar(10) NOT NULL default 'Booking' END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','AddTaxInSaleRateInGrossProfReqrd') IS NULL BEGIN alter table[mCtrlOther] add [AddTaxInSaleRateInGrossProfReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptBillingAfterAdvanceDeductionReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [TptBillingAfterAdvanceDeductionReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // The default has two leading spaces: '  Extra' is 7 characters in a varchar(20)
            // column, and SQL Server keeps those spaces.
            SQL = "IF COL_LENGTH('mCtrlTrans','TptBillExtraHeading') IS NULL BEGIN alter table[mCtrlTrans] add [TptBillExtraHeading] varchar(20) NOT NULL default '  Extra' END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptBillGrChargesHeading') IS NULL BEGIN alter table[mCtrlTrans] add [TptBillGrChargesHeading] varchar(20) NOT NULL default 'GR Chrg.' END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptBillDoorDelvHeading') IS NULL BEGIN alter table[mCtrlTrans] add [TptBillDoorDelvHeading] varchar(20) NOT NULL default 'DDL Chrg.' END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptBillOtherHeading') IS NULL BEGIN alter table[mCtrlTrans] add [TptBillOtherHeading] varchar(20) NOT NULL default '  Other' END ";
            InsUpDeleCall(SQL);

            // ' Other-2' has one leading space, making 8 characters.
            SQL = "IF COL_LENGTH('mCtrlTrans','TptBillOther2Heading') IS NULL BEGIN alter table[mCtrlTrans] add [TptBillOther2Heading] varchar(20) NOT NULL default ' Other-2' END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptSingleInvForBothBooking') IS NULL BEGIN alter table[mCtrlTrans] add [TptSingleInvForBothBooking] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // The first column of mCtrlOther2. That table must already exist.
            SQL = "IF COL_LENGTH('mCtrlOther2','TokenPrintAfterCounterInvoiceReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [TokenPrintAfterCounterInvoiceReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptAdvanceShouldNotBeEffectInAccSelfVehReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [TptAdvanceShouldNotBeEffectInAccSelfVehReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','PartyWiseRateMasAutoUpOnSale') IS NULL BEGIN alter table[mCtrlOther2] add [PartyWiseRateMasAutoUpOnSale] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptFreightLedgerPurchase') IS NULL BEGIN alter table[mCtrlTrans] add [TptFreightLedgerPurchase] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','QtyXDaysXRateReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [QtyXDaysXRateReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','InAndOutTimeInSaleReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [InAndOutTimeInSaleReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','SerialNosImportFromExcelReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [SerialNosImportFromExcelReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptChallanForSelfVehicleBookingReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [TptChallanForSelfVehicleBookingReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','SaleInvoicePrintingOnThermalPrinterReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [SaleInvoicePrintingOnThermalPrinterReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptRateDetailsInChallanForVehicleReqrd') IS NULL BEGIN alter table[mCtrlTrans] add [TptRateDetailsInChallanForVehicleReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans','TptFeulLedgerForChallan') IS NULL BEGIN alter table[mCtrlTrans] add [TptFeulLedgerForChallan] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            // The first column of mCtrlTrans2. Because it allows NULL, existing rows get NULL
            // rather than 'Commission'; only new rows get the default.
            SQL = "IF COL_LENGTH('mCtrlTrans2','CommHeadingVehBook') IS NULL BEGIN alter table[mCtrlTrans2] add [CommHeadingVehBook] varchar(50) default 'Commission' NULL END "; 
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','ClaimHeadingVehBook') IS NULL BEGIN alter table[mCtrlTrans2] add [ClaimHeadingVehBook] varchar(50) default 'Claim' NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','TptSmsToBrokerAfterBookingReqrd') IS NULL BEGIN alter table[mCtrlOther] add [TptSmsToBrokerAfterBookingReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','PayModeShowInBookingReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [PayModeShowInBookingReqrd] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','GstPaidByShowInBookingReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [GstPaidByShowInBookingReqrd] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','PendingGrAutoFilledInChallanReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [PendingGrAutoFilledInChallanReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','GrNoEditableInBookingReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [GrNoEditableInBookingReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','GstNoValidationReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [GstNoValidationReqrd] bit NOT NULL default 1 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','AllPartyShowInBillingByDefaultReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [AllPartyShowInBillingByDefaultReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther','SMSafterPaymentReqrd') IS NULL BEGIN alter table[mCtrlOther] add [SMSafterPaymentReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','BookingFreightOwnSalesAcgCode') IS NULL BEGIN alter table[mCtrlTrans2] add [BookingFreightOwnSalesAcgCode] varchar(10) NULL END "; 
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','PurchaseBillsFromBrokersReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [PurchaseBillsFromBrokersReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','ExpLedgerForOwnVehAllExp') IS NULL BEGIN alter table[mCtrlTrans2] add [ExpLedgerForOwnVehAllExp] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','DeductionOptionInChallanIssueReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [DeductionOptionInChallanIssueReqrd] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','DeductionLedgerForChallanIssue') IS NULL BEGIN alter table[mCtrlTrans2] add [DeductionLedgerForChallanIssue] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','PartyBillDetailsInBookingReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [PartyBillDetailsInBookingReqrd] bit NOT NULL default 1 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','ExpectedDeliverInBookingReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [ExpectedDeliverInBookingReqrd] bit NOT NULL default 1 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','ConsigneeCopyAttachInBookingReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [ConsigneeCopyAttachInBookingReqrd] bit NOT NULL default 1 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','RemarksInBookingReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [RemarksInBookingReqrd] bit NOT NULL default 1 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','ChallanIssueReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [ChallanIssueReqrd] bit NOT NULL default 1 END  ";
            InsUpDeleCall(SQL);

            // NOT NULL here, unlike the two heading columns above, so existing rows receive
            // 'Hamali (Labour)'.
            SQL = "IF COL_LENGTH('mCtrlTrans2','HamaliHeadingGrBook') IS NULL BEGIN alter table[mCtrlTrans2] add [HamaliHeadingGrBook] varchar(50) default 'Hamali (Labour)' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','LocalHeadingGrBook') IS NULL BEGIN alter table[mCtrlTrans2] add [LocalHeadingGrBook] varchar(50) default 'Local' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','PackAndForwHeadingGrBook') IS NULL BEGIN alter table[mCtrlTrans2] add [PackAndForwHeadingGrBook] varchar(50) default 'Pack. & Forw.' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','BarrierHeadingGrBook') IS NULL BEGIN alter table[mCtrlTrans2] add [BarrierHeadingGrBook] varchar(50) default 'Barrier' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','BankEntiesEditableAfterReconcReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [BankEntiesEditableAfterReconcReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','InvoiceReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [InvoiceReqrd] bit NOT NULL default 1 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','ChallanRecdCommDetAfterSave') IS NULL BEGIN alter table[mCtrlTrans2] add [ChallanRecdCommDetAfterSave] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','VehicleNoInBrokerListForDirectBookingReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [VehicleNoInBrokerListForDirectBookingReqrd] bit NOT NULL default 1 END  ";
            InsUpDeleCall(SQL);

            // The seven sale remark headings default to 'Remarks-1' through 'Remarks-7', each NOT
            // NULL in varchar(50).
            SQL = "IF COL_LENGTH('mCtrlOther2','Remarks1HeadingInSale') IS NULL BEGIN alter table[mCtrlOther2] add [Remarks1HeadingInSale] varchar(50) default 'Remarks-1' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','Remarks2HeadingInSale') IS NULL BEGIN alter table[mCtrlOther2] add [Remarks2HeadingInSale] varchar(50) default 'Remarks-2' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','Remarks3HeadingInSale') IS NULL BEGIN alter table[mCtrlOther2] add [Remarks3HeadingInSale] varchar(50) default 'Remarks-3' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','Remarks4HeadingInSale') IS NULL BEGIN alter table[mCtrlOther2] add [Remarks4HeadingInSale] varchar(50) default 'Remarks-4' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','Remarks5HeadingInSale') IS NULL BEGIN alter table[mCtrlOther2] add [Remarks5HeadingInSale] varchar(50) default 'Remarks-5' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','Remarks6HeadingInSale') IS NULL BEGIN alter table[mCtrlOther2] add [Remarks6HeadingInSale] varchar(50) default 'Remarks-6' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','Remarks7HeadingInSale') IS NULL BEGIN alter table[mCtrlOther2] add [Remarks7HeadingInSale] varchar(50) default 'Remarks-7' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','SearchByBarcodeInSaleOnSerialNo') IS NULL BEGIN alter table[mCtrlOther2] add [SearchByBarcodeInSaleOnSerialNo] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','FuelExpenseLedgerSeprately') IS NULL BEGIN alter table[mCtrlTrans2] add [FuelExpenseLedgerSeprately] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','ReverseChargeInBookingReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [ReverseChargeInBookingReqrd] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','TransportModeInBoookingReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [TransportModeInBoookingReqrd] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','HsnTaxWiseDetailReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [HsnTaxWiseDetailReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','PurchaseGenForOwnVehReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [PurchaseGenForOwnVehReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','PartyLedgerEffectAterPodReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [PartyLedgerEffectAterPodReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','TripManagementReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [TripManagementReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','AskPrintAfterGrSaveReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [AskPrintAfterGrSaveReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','ProdutShelfLifeInMnthOrDay') IS NULL BEGIN alter table[mCtrlOther2] add [ProdutShelfLifeInMnthOrDay] varchar(10) default 'Months' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','ProfitAndLossInStdStyleReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [ProfitAndLossInStdStyleReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // Six comma-separated copy headings are packed into one varchar(200) default.
            SQL = "IF COL_LENGTH('mCtrlTrans2','GrPrintHeadings') IS NULL BEGIN alter table[mCtrlTrans2] add [GrPrintHeadings] varchar(200) NOT NULL default 'CONSIGNEE COPY, CONSIGNOR COPY, CARGO COPY, ACCOUNT COPY, OFFICE COPY, EXTRA COPY' END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','CategoriesMoreThanOneInGrEntryReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [CategoriesMoreThanOneInGrEntryReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','CashBankLedgerInJournalVoucherReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [CashBankLedgerInJournalVoucherReqrd] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','DefaultStockValuationRateOn') IS NULL BEGIN alter table[mCtrlOther2] add [DefaultStockValuationRateOn] varchar(20) default 'Cost' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','DefaultLedgerBalancingMethod') IS NULL BEGIN alter table[mCtrlOther2] add [DefaultLedgerBalancingMethod] varchar(20) default 'Bill By Bill' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','QuotationSaleReportFileName') IS NULL BEGIN alter table[mCtrlOther2] add [QuotationSaleReportFileName] varchar(50) default 'QuotationSale.rpt' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','BundleManualModeReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [BundleManualModeReqrd] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','CombinedStocksForSale') IS NULL BEGIN alter table[mCtrlOther2] add [CombinedStocksForSale] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','DoorDelvChargsInChallanIssueReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [DoorDelvChargsInChallanIssueReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','OtherChargsInChallanIssueReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [OtherChargsInChallanIssueReqrd] bit NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','AutoAdjustmentInAccountForOldBalance') IS NULL BEGIN alter table[mCtrlOther2] add [AutoAdjustmentInAccountForOldBalance] bit NOT NULL default 1 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','ProductModeAsSubDivision') IS NULL BEGIN alter table[mCtrlOther2] add [ProductModeAsSubDivision] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','CompanyMfgReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [CompanyMfgReqrd] bit NOT NULL default 1 END  ";
            InsUpDeleCall(SQL);
            
            SQL = "IF COL_LENGTH('mCtrlTrans2','BillReqrdInCasePaidGR') IS NULL BEGIN alter table[mCtrlTrans2] add [BillReqrdInCasePaidGR] bit NOT NULL default 1 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','BillReqrdInCaseToPayGR') IS NULL BEGIN alter table[mCtrlTrans2] add [BillReqrdInCaseToPayGR] bit NOT NULL default 1 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','BookingFreightSalesLdgCodeForBillNotReqrd') IS NULL BEGIN alter table[mCtrlTrans2] add [BookingFreightSalesLdgCodeForBillNotReqrd] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','PartyLedgerEffectReqInSaleChallan') IS NULL BEGIN alter table[mCtrlOther2] add [PartyLedgerEffectReqInSaleChallan] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','DuplicateChequeNosInVouchers') IS NULL BEGIN alter table[mCtrlOther2] add [DuplicateChequeNosInVouchers] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            // nvarchar(50) with 'STOR1001' as the default store code for existing rows.
            SQL = "IF COL_LENGTH('mCtrlOther2','DefaultStoreCodeForReplacement') IS NULL BEGIN alter table[mCtrlOther2] add [DefaultStoreCodeForReplacement] nvarchar(50) NOT NULL default 'STOR1001' END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','SezSupply') IS NULL BEGIN alter table[mCtrlOther2] add [SezSupply] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','AmtEffectOfBothInChallanIssue') IS NULL BEGIN alter table[mCtrlTrans2] add [AmtEffectOfBothInChallanIssue] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','TrasferAcForChallanIssueToNextTransport') IS NULL BEGIN alter table[mCtrlTrans2] add [TrasferAcForChallanIssueToNextTransport] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther2','SaleReportFileNameChallan') IS NULL BEGIN alter table[mCtrlOther2] add [SaleReportFileNameChallan] varchar(50) NOT NULL default 'SaleChallan.rpt' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther2','ProductRemarks1HeadingInSale') IS NULL BEGIN alter table[mCtrlOther2] add [ProductRemarks1HeadingInSale] varchar(50) NOT NULL default 'Remarks' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther2','ProductRemarks2HeadingInSale') IS NULL BEGIN alter table[mCtrlOther2] add [ProductRemarks2HeadingInSale] varchar(50) NOT NULL default 'Remarks2' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther2','ProductRemarks3HeadingInSale') IS NULL BEGIN alter table[mCtrlOther2] add [ProductRemarks3HeadingInSale] varchar(50) NOT NULL default 'Remarks3' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mCtrlOther2','ProductRemarks4HeadingInSale') IS NULL BEGIN alter table[mCtrlOther2] add [ProductRemarks4HeadingInSale] varchar(50) NOT NULL default 'Remarks4' END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','ProductRemarks3InSaleReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [ProductRemarks3InSaleReqrd] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','ProductRemarks4InSaleReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [ProductRemarks4InSaleReqrd] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','ProductRemovedHistoryOfSaleReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [ProductRemovedHistoryOfSaleReqrd] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','StateInLedgMasFromMainCompReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [StateInLedgMasFromMainCompReqrd] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','IncentiveStaffWiseInSaleReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [IncentiveStaffWiseInSaleReqrd] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','MultipleSaleOfSingleBatch') IS NULL BEGIN alter table[mCtrlOther2] add [MultipleSaleOfSingleBatch] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','ProductConversionMfg') IS NULL BEGIN alter table[mCtrlOther2] add [ProductConversionMfg] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','SaleRateEditableAtBilling') IS NULL BEGIN alter table[mCtrlOther2] add [SaleRateEditableAtBilling] bit NOT NULL default 1 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','MarginShowAtBilling') IS NULL BEGIN alter table[mCtrlOther2] add [MarginShowAtBilling] bit NOT NULL default 1 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','MarginShowAtPurchase') IS NULL BEGIN alter table[mCtrlOther2] add [MarginShowAtPurchase] bit NOT NULL default 1 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','ManualStockValueReqrd') IS NULL BEGIN alter table[mCtrlOther2] add [ManualStockValueReqrd] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            // decimal(12,2) holds values up to 9999999999.99. The opening and closing valuations
            // both start at 0.
            SQL = "IF COL_LENGTH('mCtrlOther2','OpeningStockValuation') IS NULL BEGIN alter table[mCtrlOther2] add [OpeningStockValuation] decimal(12,2) NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther2','ClosingStockValuation') IS NULL BEGIN alter table[mCtrlOther2] add [ClosingStockValuation] decimal(12,2) NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlTrans2','DefaultBookingType') IS NULL BEGIN alter table[mCtrlTrans2] add [DefaultBookingType] varchar(10) NOT NULL default 'Full' END ";
            InsUpDeleCall(SQL);

            // The first column of mCtrlOther3. That table must already exist.
            SQL = "IF COL_LENGTH('mCtrlOther3','SaleRateFromBatchMaster') IS NULL BEGIN alter table[mCtrlOther3] add [SaleRateFromBatchMaster] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther3','InPurchaseProductDetail') IS NULL BEGIN alter table[mCtrlOther3] add [InPurchaseProductDetail] bit NOT NULL default 1 END  ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mCtrlOther3','TcsReqrd') IS NULL BEGIN alter table[mCtrlOther3] add [TcsReqrd] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            // The last statement, and the only one on mCtrlTrans3.
            SQL = "IF COL_LENGTH('mCtrlTrans3','BranchTransferOfChallanIssueReqrd') IS NULL BEGIN alter table[mCtrlTrans3] add [BranchTransferOfChallanIssueReqrd] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);
        }

        /// <summary>
        /// Enter moves focus to the password box. KeyData includes modifier keys, so Shift+Enter or
        /// Ctrl+Enter does not match Keys.Return.
        /// </summary>
        private void txtUserID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtPassword.Focus();
        }

        /// <summary>
        /// Enter moves focus to Verify, but does not click it.
        /// </summary>
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) btnVerify.Focus();
        }

        /// <summary>
        /// Enter moves from the company list to the year list.
        /// </summary>
        private void cbCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) cbFinYear.Focus();
        }
        /// <summary>
        /// Enter moves to Sign In, completing the chain from the user ID box through to the final
        /// button.
        /// </summary>
        private void cbFinYear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) btnSignIn.Focus();
        }

        /// <summary>
        /// Opens a fixed address through the shell, the same way as the other picture-box icons.
        /// </summary>
        private void pcbInstagram_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.instagram.com/example_vendor/");
        }     
    }
}
