/*
 * Holds the docket screen's shared state, its setup, its totalling and its save-time checks. Load
 * sets the booking, GR and challan dates to today, or to the financial-year end once today has
 * passed it, then calls RefreshForm and, when the screen was opened by a double click,
 * fillBookedEntry. fillCombos fills the lookup tables that later handlers search by displayed
 * text, so each combo's items are added in the same order as its table's rows. ValidationCheck
 * throws ArgumentException carrying the message for the user, and it also sets ConsignorCode and
 * ConsigneeCode. Query and FirstValue bind '?' markers by position, in the order the values are
 * passed.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The docket screen's fields, its constructor and Load, fillCombos, fillBookingNos,
    /// MakeTotalAndGrandTotal and ValidationCheck.
    /// </summary>
    public partial class frmTptBookingDocketOther
    {
        /// <summary>
        /// SQL is reused by many handlers as scratch text, so its value only matters right after it
        /// is assigned.
        /// </summary>
        string SQL = "", AcTranType = "", CodeParty = "";
        OleDbTransaction OlTrSave = null;
        string BrokCode = "", CashBankCode = "", CatCode = "", ConsigneeCode = "", ConsignorCode = "", FromStnCode = "", FromStnName = "";
        string PHDCode = "", PName = "", TaxCode = "", ToStnCode = "", ToStnName = "", UnitCode = "", Vcode = "", Vname = "";
        /// <summary>
        /// StatusCheck is set true by cbBookingNo_Leave once an existing booking is reopened, and
        /// it switches off the duplicate checks and new-entry handlers.
        /// </summary>
        bool StatusCheck = false, CancelMode = false;
        decimal OldGrGrandTotal = 0;
        DataTable dtCashBank, dtCategorys, dtPhoneDir, dtTax, dtUnits;

        public frmTptBookingDocketOther()
        {
            InitializeComponent();
        }

        private void frmTptBookingDocketOther_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            // For example, when the year end has already passed, the pickers start on the year-end
            // date, which keeps a new booking inside the range ValidationCheck accepts.
            if (DateTime.Now < GeneralClass.FinyrEnd)
            {
                dtpBookingDate.Value = DateTime.Now;
                dtpGRDate.Value = DateTime.Now;
                dtpChallan.Value = DateTime.Now;
            }
            else
            {
                dtpBookingDate.Value = GeneralClass.FinyrEnd;
                dtpGRDate.Value = GeneralClass.FinyrEnd;
                dtpChallan.Value = GeneralClass.FinyrEnd;
            }
            RefreshForm();
            // opened from a list or ledger double click: the chosen booking is loaded over the new screen
            if (GeneralClass.isfromDoubleclick)
                fillBookedEntry(GeneralClass.BillChhNoForOpen);
        }

        private void fillCombos()
        {
            // GroupName is kept so that cbCashBank_SelectedIndexChanged can show the cheque fields
            // for bank ledgers.
            SQL = " Select LdgCode, Party, GroupName, LdgCode as PLLdgCode from V_ParMas Where GroupName IN ('CASH-IN-HAND','BANK ACCOUNTS') Order by Party ";
            dtCashBank = GeneralClass.SelectionQuery(SQL);
            cbCashBank.Items.Clear();
            foreach (DataRow r in dtCashBank.Rows) cbCashBank.Items.Add(r["Party"].ToString());

            dtCategorys = Query(" Select CatCode, Category from mCategory Where CompId=? Order by Category ", GeneralClass.CompID);
            cbCategory.Items.Clear();
            foreach (DataRow r in dtCategorys.Rows) cbCategory.Items.Add(r["Category"].ToString());
            // Only the category gets a default selection; the other combos start with nothing
            // chosen.
            if (cbCategory.Items.Count > 0) cbCategory.SelectedIndex = 0;

            // The setting is compared as the text "True"; any other value lists units from every
            // company.
            if (GeneralClass.JointMastersReqrd == "True")
                dtUnits = Query(" Select Unit, UntCode from mUnit Where CompId=? Order by Unit ", GeneralClass.CompID);
            else
                dtUnits = Query(" Select Unit, UntCode from mUnit Order by Unit ");
            cbUnit.Items.Clear();
            foreach (DataRow r in dtUnits.Rows) cbUnit.Items.Add(r["Unit"].ToString());

            if (GeneralClass.JointMastersReqrd == "True")
                dtTax = Query(" Select TaxCode, TaxName, TaxPer from mTax Where TaxType='GST' and CompId=? Order by TaxName ", GeneralClass.CompID);
            else
                dtTax = Query(" Select TaxCode, TaxName, TaxPer from mTax Where TaxType='GST' Order by TaxName ");
            // cbTax_SelectedIndexChanged picks the tax with Single on TaxName, so two taxes with
            // the same name make that handler throw.
            cbTax.Items.Clear();
            foreach (DataRow r in dtTax.Rows) cbTax.Items.Add(r["TaxName"].ToString());

            SQL = " Select PhdCode, PhdName from mPhoneDirectory Order by PhdName ";
            dtPhoneDir = GeneralClass.SelectionQuery(SQL);
            cbPhoneDirectory.Items.Clear();
            foreach (DataRow r in dtPhoneDir.Rows) cbPhoneDirectory.Items.Add(r["PhdName"].ToString());

            SQL = " Select Party from mLedger Where TptType IN ('Vehicle','Self Vehicle') Order by Party ";
            DataTable dtVeh = GeneralClass.SelectionQuery(SQL);
            cbVehicle.Items.Clear();
            foreach (DataRow r in dtVeh.Rows) cbVehicle.Items.Add(r["Party"].ToString());
        }

        private void fillBookingNos()
        {
            DataTable dt1 = Query(" Select DocBookingNo from tptBookingDocket Where DocBookType='OTHER' and CompId=? and FnYrCode=? order by DocBookingNo Desc ", GeneralClass.CompID, GeneralClass.FnYrCode);
            // The list is newest first because of the descending order.
            cbBookingNo.DataSource = (from DataRow dr in dt1.AsEnumerable() select dr["DocBookingNo"].ToString()).ToList();
            // Binding a list selects its first item, and clearing the text stops cbBookingNo_Leave
            // from reopening the newest booking by itself.
            cbBookingNo.Text = null;
        }

        /// <summary>
        /// Total = freight + the charges of the GR; tax is the selected rate on the total; grand total
        /// = total + tax (rounded when the setting asks).
        /// </summary>
        private void MakeTotalAndGrandTotal()
        {
            // Convert.ToDecimal throws on an empty box, and txt_Leave writes "0" into empty boxes
            // before calling this. For example, freight 1000 plus hamali 50, with the rest 0,
            // gives 1050.
            decimal total = Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtHamali.Text) + Convert.ToDecimal(txtLocal.Text)
                + Convert.ToDecimal(txtLrCharges.Text) + Convert.ToDecimal(txtDoorDelivery.Text) + Convert.ToDecimal(txtPackAndForwrd.Text)
                + Convert.ToDecimal(txtCod.Text);
            txtTotal.Text = Math.Round(total, 2).ToString();
            // When no tax name matches the combo text, txtTax keeps its previous value, which is
            // still added below. For example, 5% of 1050 gives 52.50 and a grand total of 1102.50
            // before AutoRound.
            DataRow taxRow = dtTax == null ? null : dtTax.AsEnumerable().FirstOrDefault(r => r["TaxName"].ToString() == cbTax.Text);
            if (taxRow != null)
                txtTax.Text = Math.Round((Convert.ToDecimal(taxRow["TaxPer"]) / 100) * total, 2).ToString();
            txtGrandTotal.Text = Math.Round(total + Convert.ToDecimal(txtTax.Text), 2).ToString();
            AutoRound();
        }

        void ValidationCheck()
        {
            // The station codes are set only by choosing from a grid, so text typed without a
            // selection fails here.
            if (txtFromStation.Text.Trim() == "" || FromStnCode == "")
                throw new ArgumentException("From Station Not Selected");
            if (txtToStation.Text.Trim() == "" || ToStnCode == "")
                throw new ArgumentException("To Station Not Selected");
            // the consignor is a consignee-master name and the consignee a ledger party, as
            // fillBookedEntry reads them back
            ConsignorCode = FirstValue("Select ConCode from mConsignee Where ConName=? ", txtConsignor.Text.Trim()) ?? "";
            ConsigneeCode = FirstValue("Select LdgCode from mLedger Where Party=? ", txtConsignee.Text.Trim()) ?? "";
            if (txtConsignor.Text.Trim() == "" || ConsignorCode == "")
                throw new ArgumentException("Consignor Not Selected");
            if (txtConsignee.Text.Trim() == "" || ConsigneeCode == "")
                throw new ArgumentException("Consignee Not Selected");
            if (txtGRNo.Text.Trim() == "")
                throw new ArgumentException("Enter G.R. No.");
            // The booking number is checked across every financial year of the company, while the
            // GR number is checked only within this year and the OTHER type.
            if (!StatusCheck)
            {
                if (FirstValue(" Select DocBookingNo from tptBookingDocket Where DocBookingNo=? and CompId=? ", cbBookingNo.Text, GeneralClass.CompID) != null)
                    throw new ArgumentException("This Booking No. is Already Saved");
                if (FirstValue(" Select DocBookingNo from tptBookingDocket Where DocLrNo=? and DocBookType='OTHER' and CompId=? and FnYrCode=? ", txtGRNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode) != null)
                    throw new ArgumentException("This G.R.No. is Already Saved");
            }
            // dtpBookingDate_Leave only warns, so the range is enforced again here before saving.
            if (dtpBookingDate.Value < GeneralClass.FinYrSt || dtpBookingDate.Value > GeneralClass.FinyrEnd)
                throw new ArgumentException("Booking Date is Out of Financial Year ! Can't Save !!");
        }

        /// <summary>sql on the program's connection, its '?' marks bound in order to values.</summary>
        private DataTable Query(string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            // The values are bound in the order given, because OleDb matches '?' by position.
            AddParams(cmd, values);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }

        /// <summary>
        /// The first row's first value as text, or null when there is no row or it is NULL (as
        /// GeneralClass.FindCode gives "" and GeneralClass.DataCheck false for them).
        /// </summary>
        private string FirstValue(string sql, params object[] values)
        {
            DataTable dt = Query(sql, values);
            // Callers test for != null to learn whether a row exists, and use ?? "" where they
            // need a code.
            return dt.Rows.Count == 0 || dt.Rows[0][0] is DBNull ? null : dt.Rows[0][0].ToString();
        }
    }
}
