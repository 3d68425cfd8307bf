using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Admin › Change DB: connects the program to another server, database (the year copies
    /// among them) and login through GeneralClass.ConnectionOpeningChanging, then takes the
    /// company and year over again from the new database as the login does (the same company and
    /// year where it has them, else the first company and its latest year). When the connection or
    /// the company fails, the old connection and settings stay.
    /// </summary>
    public partial class frmChangeDatabase : AdminFormBase
    {
        public frmChangeDatabase()
        {
            InitializeComponent();
        }

        private void frmChangeDatabase_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }

        public override void RefreshForm()
        {
            txtServer.Text = GeneralClass.ServerIpOrLocal;
            cbDatabase.Text = GeneralClass.DataBaseName;
            txtUserId.Text = GeneralClass.DataBaseUser;
            txtPassword.Text = GeneralClass.DataBasePassword;
            chkWindowsLogin.Checked = GeneralClass.LocalServer;
        }

        /// <summary>Connects to the given database and re-reads the company and year from it.</summary>
        public override void SAVE()
        {
            if (txtServer.Text.Trim() == "" || cbDatabase.Text.Trim() == "")
            {
                MessageBox.Show("Please Enter Server and Database", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string oldServer = GeneralClass.ServerIpOrLocal, oldGstr = GeneralClass.gstr;
            string oldName = GeneralClass.DataBaseName, oldUser = GeneralClass.DataBaseUser, oldPassword = GeneralClass.DataBasePassword;
            string oldCompany = GeneralClass.ShortNameMainComp;
            string oldYear = Query(" Select FinYearName from mFinYear Where FinCode=? and CompID=? ", GeneralClass.FnYrCode, GeneralClass.CompID).AsEnumerable()
                .Select(r => r[0].ToString()).FirstOrDefault() ?? "";
            string oldCompId = GeneralClass.CompID, oldFnYr = GeneralClass.FnYrCode;
            bool oldLocal = GeneralClass.LocalServer;
            OleDbConnection oldCon = GeneralClass.con;
            try
            {
                GeneralClass.ServerIpOrLocal = txtServer.Text.Trim();
                GeneralClass.LocalServer = chkWindowsLogin.Checked;
                GeneralClass.ConnectionOpeningChanging(txtServer.Text.Trim(), cbDatabase.Text.Trim(), txtUserId.Text.Trim(), txtPassword.Text);
                Reload(oldCompany, oldYear);
            }
            catch (Exception ex)
            {
                if (GeneralClass.con != oldCon) GeneralClass.con.Dispose();
                GeneralClass.con = oldCon;
                GeneralClass.gstr = oldGstr;
                GeneralClass.ServerIpOrLocal = oldServer;
                GeneralClass.LocalServer = oldLocal;
                GeneralClass.DataBaseName = oldName;
                GeneralClass.DataBaseUser = oldUser;
                GeneralClass.DataBasePassword = oldPassword;
                // A failure while taking the new company over leaves part of it in memory.
                if (GeneralClass.CompID != oldCompId || GeneralClass.FnYrCode != oldFnYr)
                {
                    ApplyCompany(oldCompany);
                    ApplyFinYear(oldYear);
                }
                MessageBox.Show("Database Not Changed\n\n" + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (oldCon != GeneralClass.con) oldCon.Close();
            CloseOtherScreens();
            OnSwitched();
            MessageBox.Show("Connected to " + GeneralClass.DataBaseName + "\n\n" + GeneralClass.CompNameMain + " (" + GeneralClass.FinYrSt.Year + "-" + GeneralClass.FinyrEnd.Year + ")",
                "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The company and year of the new database: the same ones where it has them, else its first company and that company's latest year.</summary>
        private static void Reload(string company, string year)
        {
            DataTable companies = Companies();
            if (companies.Rows.Count == 0) throw new Exception("this user has no permission");
            DataRow c = companies.AsEnumerable().FirstOrDefault(r => r["cShortName"].ToString() == company) ?? companies.Rows[0];
            DataTable years = FinYears(c["CompId"].ToString());
            if (years.Rows.Count == 0) throw new Exception("Financial Year Not Created for " + c["cShortName"]);
            DataRow y = years.AsEnumerable().FirstOrDefault(r => r[0].ToString() == year) ?? years.Rows[0];
            ApplyCompany(c["cShortName"].ToString());
            ApplyFinYear(y[0].ToString());
        }

        private void btnConnect_Click(object sender, EventArgs e) { SAVE(); }

        private void btnClose_Click(object sender, EventArgs e) { CLOSE(); }
    }
}
