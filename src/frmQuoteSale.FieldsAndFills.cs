/*
 * Holds the quotation form's working state and loads its lookups: the next series number, the
 * ledger and company combos, the chosen product's unit, tax and rates, and its recent quotations.
 * SaleSide reads the header text to choose between the sale and the purchase tables and columns.
 * Fills store their rows in the shared tables (dtLedger, dtCompanyMkt), and later code maps combo
 * names back to codes through them. For example, MODIFY takes the LdgCode from the first dtLedger
 * row whose Party matches the combo text.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The quotation screen's working values, constructor, series number, and the ledger,
    /// company, product and last-transaction fills.
    /// </summary>
    public partial class frmQuoteSale : Form, ICommon
    {
        /// <summary>
        /// Shared scratch text for queries. fillProductDetails and fillLastTrans overwrite it
        /// before each use.
        /// </summary>
        string SQL = string.Empty;
        int rowno = 0, rowcount = 0, StateNo = 0;
        decimal amount = 0;
        /// <summary>
        /// When flag is true, fillProductDetails leaves the MRP and rate already typed in the
        /// boxes.
        /// </summary>
        bool flag = false, StatusCheck = false, PartySearchingStyle2 = false;
        string CodeParty = "", CodePrd = "", PrdName = "", Pname = "", Pplace = "", searchvalue = "";
        string TaxType = "", TaxCode = "", ExciseCode = "", FreightCode = "", OtherCode = "", MiscCode = "", TptCode = "";
        string CompMfgCode = "", CodeOfPrdTax = "", CodeOfPrdExc = "", QuoteDate = "", RefDate = "";
        /// <summary>
        /// Shared by MODIFY and DELETE. Its catch blocks roll it back only while it is still open.
        /// </summary>
        System.Data.OleDb.OleDbTransaction OlTrSave = null;
        /// <summary>
        /// These start empty, so a product lookup made before they are filled finds no match and
        /// shows 0 percent.
        /// </summary>
        DataTable dtTax = new DataTable(), dtExcise = new DataTable(), dtLedger = new DataTable();
        DataTable dtTransporter = null, dtCompanyMfg = null, dtCompanyMkt = null;
        private System.ComponentModel.IContainer components = null;

        public frmQuoteSale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The match is exact after trimming, so any other header text, including a mistyped one,
        /// selects the purchase side.
        /// </summary>
        bool SaleSide { get { return lblHeader.Text.Trim() == "QUOTATION (SALE)"; } }

        /// <summary>The rows of a select whose "?" markers take the values in order.</summary>
        private DataTable SelectionQuery(string sql, params object[] values)
        {
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sql, GeneralClass.con);
            SetParameters(cmd, values);
            DataTable dt = new DataTable();
            new System.Data.OleDb.OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }

        /// <summary>Next quotation number from the 'Quote Sale' (or 'Quote Purchase') series.</summary>
        private void fillSeries()
        {
            try
            {
                string type = SaleSide ? "Quote Sale" : "Quote Purchase";
                // Columns are used by position: Prefix 0, Suffix 1, Digit 2, Starting 3.
                DataTable Dtb = SelectionQuery(" Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type=? and CompId=? ", type, GeneralClass.CompID);
                DataTable Dtb1 = SelectionQuery(SaleSide
                    ? " Select max(QtsSno)+1 as maxid from tQuoteSale where CompId=? and FnYrCode=? "
                    : " Select max(QtpSno)+1 as maxid from tQuotePur where CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                // max()+1 is NULL when the company and year have no quotations yet, so the series
                // Starting value is used. For example, with no rows and Starting 1 the number is
                // 1, and with an existing max of 41 it is 42.
                if (Dtb1.Rows[0][0] is DBNull)
                    Dtb1.Rows[0][0] = Convert.ToInt32(Dtb.Rows[0][3]);
                txtQuoteNo.Text = GeneralClass.makeSeries(Dtb.Rows[0][0].ToString(), Dtb.Rows[0][1].ToString(), Dtb.Rows[0][2].ToString(), Convert.ToInt32(Dtb1.Rows[0][0]));
                // The text box keeps the bare number, while txtQuoteNo holds the formatted series
                // text.
                txtSno.Text = Dtb1.Rows[0][0].ToString();
            }
            catch (Exception)
            {
                // Any failure lands here, including a missing mSeries row, where Rows[0] throws.
                // The number boxes then keep their earlier values.
                MessageBox.Show("Series Not Created \n\n Make from Admin >> Series", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void fillLedger()
        {
            // The flag is compared as the string "False". In that case ledgers are read for all
            // companies, and otherwise only for the current CompId.
            if (GeneralClass.JointMastersReqrd == "False")
                dtLedger = SelectionQuery(" Select Party, LdgCode from mLedger Order By Party");
            else
                dtLedger = SelectionQuery(" Select Party, LdgCode from mLedger Where CompId=? Order By Party", GeneralClass.CompID);
            // Clearing first keeps repeated fills from duplicating names. The three combos get the
            // same list in the same order as dtLedger.
            cbFreight.Items.Clear();
            cbOther.Items.Clear();
            cbMisc.Items.Clear();
            for (int i = 0; i < dtLedger.Rows.Count; i++)
            {
                cbFreight.Items.Add(dtLedger.Rows[i][0].ToString());
                cbOther.Items.Add(dtLedger.Rows[i][0].ToString());
                cbMisc.Items.Add(dtLedger.Rows[i][0].ToString());
            }
        }

        private void fillCompany()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                dtCompanyMkt = SelectionQuery(" Select CompanyMkt, ComMktCode from mCompanyMkt Order by CompanyMkt ");
            else
                dtCompanyMkt = SelectionQuery(" Select CompanyMkt, ComMktCode from mCompanyMkt Where CompId=? Order by CompanyMkt ", GeneralClass.CompID);
            cbCompany.Items.Clear();
            // "All" takes index 0, so combo index n refers to dtCompanyMkt row n-1.
            cbCompany.Items.Add("All");
            for (int i = 0; i < dtCompanyMkt.Rows.Count; i++)
                cbCompany.Items.Add(dtCompanyMkt.Rows[i][0].ToString());
        }

        /// <summary>
        /// Unit, pack, tax and rates of the chosen product into the entry boxes: the product's sale
        /// tax, excise and rate on the sale quotation, its purchase ones on the purchase
        /// quotation (the tax lists hold that side's taxes); a tax or excise the list lacks goes
        /// in at 0 percent.
        /// </summary>
        private void fillProductDetails(string PRDCODE)
        {
            // The "S" suffix picks the sale columns, for example TaxCodeS. Purchase uses the
            // unsuffixed names and PurcRate.
            string side = SaleSide ? "S" : "";
            SQL = " Select PrdCode, Unit, PackSize, TaxCode" + side + ", TaxOn" + side + ", TaxMrpType" + side + ", ExcCode" + side + ", ExciseOn" + side + ", ExciseMrpType" + side + ", Mrp, " + (SaleSide ? "SaleRate" : "PurcRate") + " from V_ProMas Where PrdCode = ? ";
            DataTable DTable = new DataTable();
            using (var cmd = new System.Data.OleDb.OleDbCommand(SQL, GeneralClass.con))
            {
                cmd.Parameters.AddWithValue("?", PRDCODE);
                new System.Data.OleDb.OleDbDataAdapter(cmd).Fill(DTable);
            }
            // With no product row, every box keeps its previous contents.
            if (DTable.Rows.Count > 0)
            {
                txtUnit.Text = DTable.Rows[0][1].ToString();
                lblPackSize.Text = DTable.Rows[0][2].ToString();
                // The tax name and percent come from the first dtTax row with the product's code.
                // With no match the name is blank and the percent is "0".
                DataRow tax = dtTax.AsEnumerable().FirstOrDefault(r => r["TaxCode"].ToString() == DTable.Rows[0][3].ToString());
                cbProductTax.Text = tax == null ? "" : tax["TaxName"].ToString();
                txtProductTax.Text = tax == null ? "0" : tax["TaxPer"].ToString();
                cbTaxOn.Text = DTable.Rows[0][4].ToString();
                cbTaxMrpType.Text = DTable.Rows[0][5].ToString();
                DataRow exc = dtExcise.AsEnumerable().FirstOrDefault(r => r["ExcCode"].ToString() == DTable.Rows[0][6].ToString());
                cbProductExcise.Text = exc == null ? "" : exc["ExciseName"].ToString();
                txtProductExcise.Text = exc == null ? "0" : exc["TaxPer"].ToString();
                cbExciseOn.Text = DTable.Rows[0][7].ToString();
                cbExciseMRPType.Text = DTable.Rows[0][8].ToString();
                if (!flag)
                {
                    txtMRP.Text = DTable.Rows[0][9].ToString();
                    txtRate.Text = DTable.Rows[0][10].ToString();
                }
                // Empty MRP or rate becomes "0.00", because Convert.ToDecimal on an empty string
                // throws when ProdRowAdd computes amounts.
                if (String.IsNullOrEmpty(txtMRP.Text)) txtMRP.Text = "0.00";
                if (String.IsNullOrEmpty(txtRate.Text)) txtRate.Text = "0.00";
            }
        }

        /// <summary>The product's last quotations to this side, lowest rate first.</summary>
        private void fillLastTrans()
        {
            dgvLastTranDetails.DataSource = null;
            // Top 10 with ascending rate returns the ten lowest-priced quotations, not the most
            // recent ones.
            if (SaleSide)
                SQL = " Select Top 10 Party, tQuoteSaleDetail.QtsQuoteSrNo, QtsQuoteSrDate, QtsMRP, QtsRate, QtsFree from tQuoteSaleDetail Join tQuoteSale on tQuoteSaleDetail.QtsQuoteSrNo=tQuoteSale.QtsQuoteSrNo Join mLedger on tQuoteSale.QtsLdgCode=mLedger.LdgCode Where QtsPrdCode=? and tQuoteSaleDetail.CompId=? Order By QtsRate ";
            else
                SQL = " Select Top 10 Party, tQuotePurDetail.QtpQuoteSrNo, QtpQuoteSrDate, QtpMRP, QtpRate, QtpFree from tQuotePurDetail Join tQuotePur on tQuotePurDetail.QtpQuoteSrNo=tQuotePur.QtpQuoteSrNo Join mLedger on tQuotePur.QtpLdgCode=mLedger.LdgCode Where QtpPrdCode=? and tQuotePurDetail.CompId=? Order By QtpRate ";
            DataTable dt = new DataTable();
            using (var cmd = new System.Data.OleDb.OleDbCommand(SQL, GeneralClass.con))
            {
                // A null product code is sent as an empty string so the parameter always has a
                // value.
                cmd.Parameters.AddWithValue("?", CodePrd ?? "");
                cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                new System.Data.OleDb.OleDbDataAdapter(cmd).Fill(dt);
            }
            dgvLastTranDetails.DataSource = dt;
            // The grid is hidden when there are no earlier quotations.
            dgvLastTranDetails.Visible = dt.Rows.Count > 0;
        }
    }
}
