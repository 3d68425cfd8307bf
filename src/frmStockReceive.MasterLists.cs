/*
 * Loads the lookup lists the stock receive screen picks from each time the form is refreshed, and
 * fills the party search grid as a name is typed. Each fill runs one select on the shared
 * connection, keeps the rows in a form field and copies the first column into its combo box. SAVE
 * later maps a chosen name back to its code through those same tables. Where JointMastersReqrd is
 * anything but "False", the company, product and ledger lists are limited to the current company.
 * fillSeries also sets the next receipt number from the series settings.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The list fills RefreshForm calls: each loads its table and the combo box the screen picks
    /// from, with the column names the screen reads.
    /// </summary>
    public partial class frmStockReceive
    {
        /// <summary>The rows of a select whose "?" markers take the values in order.</summary>
        private static DataTable SelectWithParameters(string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            SetParameters(cmd, values);
            DataTable dt = new DataTable();
            // Unlike SelectionQuery, this fills a fresh DataTable directly instead of going
            // through a DataSet.
            new OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }

        private void fillSeries()
        {
            try
            {
                DataTable dtSeries = SelectWithParameters("Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Stock Receive' and CompId=? and  FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                // max(StrSno)+1 is NULL when no receipt exists yet for this company and year. The
                // aggregate still returns one row, so Rows[0] exists and the Starting column of
                // the series is used instead. Example: a last serial of 41 gives 42.
                DataTable dtNextSno = SelectWithParameters("Select max(StrSno)+1 as maxid from tStockReceive where CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                if (dtNextSno.Rows[0][0] is DBNull)
                    dtNextSno.Rows[0][0] = Convert.ToInt32(dtSeries.Rows[0][3]);
                // Prefix, suffix and digit count come from the series row. With no series row,
                // Rows[0] throws, which ends in the message below and leaves both number boxes as
                // they were.
                txtStRecNo.Text = GeneralClass.makeSeries(dtSeries.Rows[0][0].ToString(), dtSeries.Rows[0][1].ToString(), dtSeries.Rows[0][2].ToString(), Convert.ToInt32(dtNextSno.Rows[0][0]));
                txtSno.Text = dtNextSno.Rows[0][0].ToString();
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
            // "All" is added first, so the SelectedIndex = 0 that RefreshForm sets after this call
            // selects it.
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
            // Only names go into the combo. SAVE finds the code from the first row whose name
            // matches, so duplicate names resolve to the first such row.
            foreach (DataRow r in dtTransporter.Rows) cbTransporter.Items.Add(r[0].ToString());
        }

        private void fillLedger()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                dtLedgers = SelectionQuery("Select Party, LdgCode, BalanceType, CrDays from V_ParMAs Order By Party");
            else
                dtLedgers = SelectWithParameters("Select Party, LdgCode, BalanceType, CrDays from V_ParMAs Where CompId=? Order By Party", GeneralClass.CompID);
            // One ledger list feeds the freight, other and misc combos, and SAVE also looks up the
            // party code in dtLedgers.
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
            // RefreshForm selects index 0 right after this, so at least one store row must exist.
            dtStores = SelectionQuery("Select Store, StorCode, Store as StorName, StorCode as StoreCode from mStore Order by Store");
            cbStore.Items.Clear();
            foreach (DataRow r in dtStores.Rows) cbStore.Items.Add(r[0].ToString());
        }

        /// <summary>
        /// The party list as the name is typed, as the stock issue screen fills its own: the
        /// active Sundry Debtors (every active ledger after F7 in the list) whose name starts with
        /// the text (holds it, after F8), with their balances; Down goes into it. An empty box, as the
        /// screen opens and its party box is entered, lists none.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Bal is a SQL expression inserted three times: as the Balance column, in the CASE
                // test and in the CASE text.
                string Bal = "((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit)))";
                // The CASE labels a positive balance with " Dr", and otherwise negates it and adds
                // " Cr". For example, -250 shows "250 Cr" and 0 shows "0 Cr". The CompId marker
                // comes before the name marker in the text, which matches the value order below.
                SQL = " Select Party, Place, District, " + Bal + " as Balance, PlLdgCode, Address, Mobile, Tin, CASE WHEN " + Bal + " >0 THEN Cast(" + Bal + " as Varchar) + ' Dr' ELSE Cast(-" + Bal + " as Varchar) + ' Cr' END " +
                      " from tPartyLedger Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where " + (GeneralClass.JointMastersReqrd == "False" ? "" : "tPartyLedger.CompId=? and ") + (AllLedgerSelect ? "" : "Party IN (select Party from V_ParMas Where GroupName='Sundry Debtors') and ") +
                      " Party Like ? and LdgStatus='Active' Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                // Style 2 also puts a wildcard in front, so "ram" becomes "%ram%" and matches
                // anywhere in the name rather than only at the start.
                string partyPattern = (PartySearchingStyle2 ? "%" : "") + txtParty.Text + "%";
                DataTable dt = GeneralClass.JointMastersReqrd == "False" ? SelectWithParameters(SQL, partyPattern) : SelectWithParameters(SQL, GeneralClass.CompID, partyPattern);
                if (dt.Rows.Count > 0 && txtParty.Text != "")
                {
                    // A blank row is appended after the matches.
                    dt.Rows.InsertAt(dt.NewRow(), dt.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dt;
                }
                else
                {
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }
                // Widths and visibility are set even when the panel is hidden. Columns 3 to 7 hold
                // the balance, code, address, mobile and tin; column 8 is the unnamed CASE text,
                // shown as the balance. Any error here or in the query is caught by the empty
                // catch and shows no message.
                dgvPartyDetails.Columns[0].Width = 511;
                dgvPartyDetails.Columns[1].Width = 131;
                for (int i = 3; i < 8; i++) dgvPartyDetails.Columns[i].Visible = false;
                dgvPartyDetails.Columns[8].HeaderText = "Balance";
                dgvPartyDetails.Columns[8].Width = 131;
                dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception)
            {
            }
        }
    }
}
