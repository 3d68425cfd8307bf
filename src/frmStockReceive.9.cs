using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The list fills RefreshForm calls that stand in none of the screen's pieces, written from
    /// their callers after the stock issue screen's own fills: each loads its table and the combo
    /// box the screen picks from, with the column names the screen reads.
    /// </summary>
    public partial class frmStockReceive
    {
        /// <summary>The rows of a select whose "?" markers take the values in order.</summary>
        private static DataTable SelectWithParameters(string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            SetParameters(cmd, values);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }

        private void fillSeries()
        {
            try
            {
                DataTable Seresult = SelectWithParameters("Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Stock Receive' and CompId=? and  FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                DataTable existi = SelectWithParameters("Select max(StrSno)+1 as maxid from tStockReceive where CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                if (existi.Rows[0][0] is DBNull)
                    existi.Rows[0][0] = Convert.ToInt32(Seresult.Rows[0][3]);
                txtStRecNo.Text = GeneralClass.makeSeries(Seresult.Rows[0][0].ToString(), Seresult.Rows[0][1].ToString(), Seresult.Rows[0][2].ToString(), Convert.ToInt32(existi.Rows[0][0]));
                txtSno.Text = existi.Rows[0][0].ToString();
            }
            catch (Exception)
            {
                MessageBox.Show("Series Not Created \n\n Make From Admin >> Series", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void fillCompany()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                dtCompanyMkt = SelectionQuery(" Select CompanyMkt, ComMktCode from mCompanyMkt Order by CompanyMkt ");
            else
                dtCompanyMkt = SelectWithParameters(" Select CompanyMkt, ComMktCode from mCompanyMkt Where CompId=? Order by CompanyMkt ", GeneralClass.CompID);
            cbCompany.Items.Clear();
            cbCompany.Items.Add("All");
            foreach (DataRow r in dtCompanyMkt.Rows) cbCompany.Items.Add(r[0].ToString());
        }

        private void fillDtProducts()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                dtProducts = SelectionQuery(" Select Product, PackSize, Unit, TaxName, TaxOn, TaxMrpType, ExciseName, ExciseOn, ExciseMrpType, PurcRate, MRP, PrdCode, CompanyMkt,  QtyBox from V_ProMas Order By Product ");
            else
                dtProducts = SelectWithParameters(" Select Product, PackSize, Unit, TaxName, TaxOn, TaxMrpType, ExciseName, ExciseOn, ExciseMrpType, PurcRate, MRP, PrdCode, CompanyMkt,  QtyBox from V_ProMas Where CompId=? Order By Product ", GeneralClass.CompID);
        }

        private void fillTransporter()
        {
            dtTransporter = SelectionQuery(" Select Transporter, TptCode from mTransporter Order by Transporter");
            cbTransporter.Items.Clear();
            foreach (DataRow r in dtTransporter.Rows) cbTransporter.Items.Add(r[0].ToString());
        }

        private void fillLedger()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                dtLedgers = SelectionQuery("Select Party, LdgCode, BalanceType, CrDays from V_ParMAs Order By Party");
            else
                dtLedgers = SelectWithParameters("Select Party, LdgCode, BalanceType, CrDays from V_ParMAs Where CompId=? Order By Party", GeneralClass.CompID);
            cbFreight.Items.Clear(); cbOther.Items.Clear(); cbMisc.Items.Clear();
            foreach (DataRow r in dtLedgers.Rows)
            {
                cbFreight.Items.Add(r[0].ToString());
                cbOther.Items.Add(r[0].ToString());
                cbMisc.Items.Add(r[0].ToString());
            }
        }

        private void fillMfgCompany()
        {
            dtCompanyMfg = SelectionQuery(" Select CompanyMfg, ComMfgCode, CompanyMfg as ComMfgName, ComMfgCode as Compcode from mCompanyMfg Order by CompanyMfg ");
            cbMfgBy.Items.Clear();
            foreach (DataRow r in dtCompanyMfg.Rows) cbMfgBy.Items.Add(r[0].ToString());
        }

        private void fillStore()
        {
            dtStores = SelectionQuery("Select Store, StorCode, Store as StorName, StorCode as StoreCode from mStore Order by Store");
            cbStore.Items.Clear();
            foreach (DataRow r in dtStores.Rows) cbStore.Items.Add(r[0].ToString());
        }
    }
}
