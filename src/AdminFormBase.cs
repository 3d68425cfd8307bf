using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// What the Admin screens share: the toolbar's ICommon members (each screen overrides the ones
    /// it offers; CLOSE closes), their shortcut keys, the rights check of a non-ADMIN user, the ?
    /// parameter queries, and the company and year switch the login makes (frmBranch,
    /// frmFinYearChange, frmChangeDatabase).
    /// </summary>
    public abstract class AdminFormBase : Form, ICommon
    {
        /// <summary>
        /// Raised after the company or financial year was switched; the main window reloads the
        /// user's rights and its menus for the new company and year.
        /// </summary>
        public static event EventHandler Switched;

        public virtual void SAVE() { }
        public virtual void RefreshForm() { }
        public virtual void MODIFY() { }
        public virtual void DELETE() { }
        public virtual void LIST() { }
        public virtual void SHOW() { }
        public virtual void PRINT() { }
        public virtual void CLOSE() { this.Close(); }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5: RefreshForm(); break;
                case Keys.Control | Keys.S: SAVE(); break;
                case Keys.Control | Keys.M: MODIFY(); break;
                case Keys.Control | Keys.D: DELETE(); break;
                case Keys.Control | Keys.X: CLOSE(); break;
                case Keys.Control | Keys.L: LIST(); break;
                case Keys.Control | Keys.H: SHOW(); break;
                case Keys.Control | Keys.P: PRINT(); break;
                default: return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        protected static bool IsAdmin => GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") == 0;

        /// <summary>A user other than ADMIN needs the right (OpSave, OpModify, …) in this form's row of dtUsrAuthAssigned.</summary>
        protected void CheckRights(string op)
        {
            if (IsAdmin) return;
            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
            if (Convert.ToBoolean(dr[op]) == false) throw new Exception("You Are Not Authorised To Use This Option");
        }

        protected static OleDbCommand Command(OleDbTransaction tr, string sql, object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con) { Transaction = tr };
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }

        protected static DataTable Query(string sql, params object[] values)
        {
            DataTable dt = new DataTable();
            new OleDbDataAdapter(Command(null, sql, values)).Fill(dt);
            return dt;
        }

        protected static void Execute(OleDbTransaction tr, string sql, params object[] values)
        {
            Command(tr, sql, values).ExecuteNonQuery();
        }

        /// <summary>The companies the signed-in user may open, as the login lists them: ADMIN all, others those of mUserAuthority3.</summary>
        protected static DataTable Companies()
        {
            if (IsAdmin)
                return Query(" Select cShortName, CompId from Company Order by cSno ");
            return Query(" Select cShortName, Company.CompId as CompId from mUserAuthority3 Join Company on mUserAuthority3.CompId=Company.CompID Where UsrId=? Order by cSno ", GeneralClass.UserCode);
        }

        /// <summary>A company's financial years, the latest first.</summary>
        protected static DataTable FinYears(string compId)
        {
            return Query(" Select FinYearName from mFinYear Where CompID=? Order by FinYearName desc ", compId);
        }

        /// <summary>Takes over the company, as the login does when a company is picked.</summary>
        protected static void ApplyCompany(string shortName)
        {
            DataTable dt = Query(" Select CompID, cCompType, cTaxType, CCompanyType, cBLLimit, cLPLLimit, cGovtDutyOnBL, cGovtDutyonLPL, cGovtDutyonLPLdeshi, CompSubType, MarginRatePer, cBillHeading, cCWS, cShortName, cTaxPattern, cState, cGstType, cName from Company where cShortName=? ", shortName);
            if (dt.Rows.Count == 0) throw new Exception("Error in Company Settings");
            DataRow r = dt.Rows[0];
            GeneralClass.CompNameMain = r["cName"].ToString();
            GeneralClass.CompID = r[0].ToString();
            GeneralClass.CompType = r[1].ToString();
            GeneralClass.CompTaxType = r[2].ToString();
            GeneralClass.CompanyType1or0 = r[3].ToString();
            GeneralClass.BLLimit = Convert.ToDecimal(r[4]);
            GeneralClass.LPLLimit = Convert.ToDecimal(r[5]);
            GeneralClass.BLGovtDutyRate = Convert.ToDecimal(r[6]);
            GeneralClass.LPLGovtDutyRate = Convert.ToDecimal(r[7]);
            GeneralClass.LPLGovtDutyRateDeshi = Convert.ToDecimal(r[8]);
            GeneralClass.CompSubType = r[9].ToString();
            GeneralClass.MarginRatePer = Convert.ToSingle(r[10]);
            GeneralClass.BillHeading = r[11].ToString();
            GeneralClass.CWS = r[12].ToString();
            GeneralClass.ShortNameMainComp = r[13].ToString();
            GeneralClass.TaxPattern = r[14].ToString();
            DataTable st = Query(" Select SttNo from mState Where SttCode=? ", r[15].ToString());
            if (st.Rows.Count > 0) GeneralClass.MainCompanyStateNo = Convert.ToInt32(st.Rows[0][0]);
            else MessageBox.Show("State Not Selected In Main Company", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            GeneralClass.GstTypeMainComp = r["cGstType"].ToString();
        }

        /// <summary>Takes over a financial year of the current company and loads its settings, as the login does.</summary>
        protected static void ApplyFinYear(string yearName)
        {
            DataTable dt = Query(" Select FinCode, StartDate, EndDate from mFinYear Where FinYearName=? and CompId=? ", yearName, GeneralClass.CompID);
            GeneralClass.FnYrCode = dt.Rows[0][0].ToString();
            GeneralClass.FinYrSt = Convert.ToDateTime(dt.Rows[0][1]);
            GeneralClass.FinyrEnd = Convert.ToDateTime(dt.Rows[0][2]);
            SettingClass.CtrlSetting();
        }

        /// <summary>Closes the main window's other screens, which hold the old company's or year's data.</summary>
        protected void CloseOtherScreens()
        {
            if (MdiParent == null) return;
            foreach (Form f in MdiParent.MdiChildren)
                if (f != this) f.Close();
        }

        protected static void OnSwitched()
        {
            Switched?.Invoke(null, EventArgs.Empty);
        }
    }
}
