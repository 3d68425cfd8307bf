/*
 * Resets the replacement screen and writes a new replacement to the database. RefreshForm clears
 * every panel and field, reloads the lookup tables and picks the type from the form's title. SAVE
 * turns the chosen names back into codes through those tables and checks them with
 * ValidationCheck. It then writes the header through SaveReplacement and each issued grid line
 * through SaveDetail inside one OleDb transaction, rolling all of it back if any statement fails.
 * Add and FindCode bind their values to '?' placeholders by position, so argument order must
 * follow the SQL.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The replacement issue's fields, constructor, RefreshForm, SAVE, ValidationCheck,
    /// SaveReplacement, SaveDetail and the
    /// batch list of the product picker.
    /// </summary>
    public partial class frmReplacementIssue : System.Windows.Forms.Form, ICommon
    {
        /// <summary>
        /// Scratch query text shared with the other part of this class; each user sets it right
        /// before running it, so its value between calls carries no meaning.
        /// </summary>
        string SQL = "";
        /// <summary>
        /// StatusCheck is true once OpenReplaceBill has loaded a saved bill, and it makes SAVE
        /// refuse; RetCustMode switches the party search and SAVE to retail customers;
        /// AllLedgerSelect drops the account-group filter from the party search;
        /// PartyTextChangedReq set to false stops txtParty_TextChanged from relisting parties.
        /// </summary>
        bool StatusCheck = false, RowEditMode = false, AllLedgerSelect = false, RetCustMode = false, PartyTextChangedReq = true;
        string CodeParty = "", CodePrd = "", CodeTpt = "", FreightCode = "", OtherCode = "", MiscCode = "", DiscCode = "", RoffCode = "";
        string Pname = "", Pplace = "", PrdName = "", searchvalue = "", RetCustAdd = "", RetCustMob = "", PrdSerNoReq = "";
        string StorCodeForSelect = "", AcTranType = "";
        string DateRep = "", DateBill = "", DateOrder = "", DateChallan = "", DateLR = "";
        /// <summary>
        /// Lookup tables loaded by RefreshForm and the fill methods; SAVE and the pickers turn a
        /// displayed name back into its code by exact match against them.
        /// </summary>
        DataTable dtLedgers, dtStores, dtProducts, dtTransporter, dtCompanyMkt, dtUnitMast, dtRecdForFill, dtRepInwDet, dtModifyGrid;
        /// <summary>
        /// Opened by SAVE and given to the commands of SaveReplacement and SaveDetail, so the
        /// header, lines, inward updates and stock entries commit or roll back together.
        /// </summary>
        OleDbTransaction OlTrSave = null;

        public frmReplacementIssue()
        {
            InitializeComponent();
            // the main window sets the title (its job) after making the form, before showing it
            Load += delegate { RefreshForm(); };
        }

        /// <summary>
        /// Returns the form to a blank new entry; the Load handler calls it before first display
        /// and SAVE calls it after a commit.
        /// </summary>
        public void RefreshForm()
        {
            // Clearing StatusCheck leaves modify mode, so SAVE accepts the next entry.
            StatusCheck = false;
            RetCustMode = false;
            RetCustCode = 0;
            dtModifyGrid = null;
            foreach (Control c in new Control[] { pnlLedger, pnlBillDetails, pnlStoreSelection, pnlProductDetails, pnlCashDetail, panelPrint, dgvList })
                c.Visible = false;
            dgv1.Rows.Clear();
            fillStore();
            // Picking the first store raises cbStoreSelection_SelectedIndexChanged, which sets
            // StorCodeForSelect; with no stores the code keeps its previous value.
            if (cbStoreSelection.Items.Count > 0) cbStoreSelection.SelectedIndex = 0;
            fillLedger();
            fillProducts();
            dtTransporter = GeneralClass.SelectionQuery(" Select Transporter, TptCode from mTransporter Order by Transporter ");
            cbTransporter.Items.Clear();
            foreach (DataRow r in dtTransporter.Rows) cbTransporter.Items.Add(r[0].ToString());
            dtCompanyMkt = GeneralClass.SelectionQuery(" Select CompanyMkt, ComMktCode from mCompanyMkt Order by CompanyMkt ");
            cbCompany.Items.Clear();
            // All takes index 0, so company item i matches dtCompanyMkt row i - 1.
            cbCompany.Items.Add("All");
            foreach (DataRow r in dtCompanyMkt.Rows) cbCompany.Items.Add(r[0].ToString());
            dtUnitMast = GeneralClass.SelectionQuery(" Select Unit, UntCode from mUnit ");
            foreach (TextBox t in new[] { txtParty, txtBillNo, txtOrderNo, txtChallanNo, txtWayBill, txtCase, txtWeight, txtLRNo, txtRemarks, txtCashParty, txtCashAddress, txtMobile })
                t.Text = "";
            foreach (TextBox t in new[] { txtTotalQty, txtTotalAmount, txtDiscountPer, txtDiscountBill, txtExcisePer, txtExcise, txtTaxPer, txtTax, txtFreight, txtOther, txtMisc, txtRound, txtGrand })
                t.Text = "0.00";
            rtbPartyDetails.Text = "";
            cbTransporter.Text = ""; cbFreight.Text = ""; cbOther.Text = ""; cbMisc.Text = "";
            CodeParty = ""; CodeTpt = ""; FreightCode = ""; OtherCode = ""; MiscCode = "";
            // Defaults every date to today, or to FinyrEnd once the financial year has ended, so
            // all five pickers start no later than the upper bound that ValidationCheck enforces.
            DateTime today = GeneralClass.FinyrEnd > DateTime.Now.Date ? DateTime.Now.Date : GeneralClass.FinyrEnd;
            foreach (DateTimePicker d in new[] { dtpRep, dtpBill, dtpOrderDate, dtpChallanDate, dtpLRDate })
                d.Value = today;
            // The title decides the type: RECEIVE FROM DEALER gives index 1 and any other title
            // gives 0. Changing the index raises cbType_SelectedIndexChanged, which calls
            // fillSeries; when the index is already right no event fires, so fillSeries is called
            // here instead, once either way.
            int type = this.Text == "RECEIVE FROM DEALER" ? 1 : 0;
            if (cbType.SelectedIndex != type) cbType.SelectedIndex = type;
            else fillSeries();
        }

        /// <summary>The product picker's batches of CodePrd in the chosen store: batch, expiry, rate, balance, box, mfg.</summary>
        void fillBatch()
        {
            // Balance is purchases minus sales for each batch of CodePrd in the company and store;
            // only batches with a positive balance are listed, ordered by PrdlExp and then batch
            // number.
            SQL = " Select PrdlBatchNo, PrdlExp, SaleRate, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance, QtyBox, PrdlMfg from tProductLedger "
                + " join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Where PrdCode=? and tProductLedger.CompId=? and tProductLedger.StoreCode=? "
                + " group by PrdlBatchNo, PrdlMfg, PrdlExp, SaleRate, QtyBox having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0 Order by PrdlExp, PrdlBatchNo ";
            OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con);
            // OleDb binds '?' by position, so these must follow the placeholder order: product,
            // company, store.
            cmd.Parameters.AddWithValue("?", CodePrd);
            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("?", StorCodeForSelect);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            dgvBatchDetails.DataSource = dt;
        }

        /// <summary>A party, a date in the year and at least one line given a product (or marked same back).</summary>
        void ValidationCheck()
        {
            // CodeParty is worked out in SAVE just before this call; a typed name that matches no
            // ledger leaves it empty.
            if (Convert.ToString(CodeParty).Trim() == "")
                throw new Exception("Select Party Properly");
            // Both ends of the financial year are allowed.
            if (dtpRep.Value.Date < GeneralClass.FinYrSt || dtpRep.Value.Date > GeneralClass.FinyrEnd)
                throw new Exception("Date is Out of Financial Year ! Can't Save !!");
            // At least one grid row must pass Issued; the same test picks the rows SaveDetail
            // writes.
            if (!dgv1.Rows.Cast<DataGridViewRow>().Any(Issued))
                throw new Exception("Select Product / Batch Properly");
        }

        /// <summary>
        /// A row counts when a product is chosen or same back is ticked; an empty same-back cell
        /// counts as unticked.
        /// </summary>
        static bool Issued(DataGridViewRow r)
        {
            return Convert.ToString(r.Cells["ProductSelect"].Value).Trim() != "" || Convert.ToBoolean(r.Cells["DcSameBack"].Value ?? false);
        }

        /// <summary>
        /// Runs one statement on cmd, keeping its connection and transaction; parameters are
        /// replaced on each call, bound in argument order, with null sent as DBNull.
        /// </summary>
        static void Add(OleDbCommand cmd, string sql, params object[] values)
        {
            cmd.CommandText = sql;
            cmd.Parameters.Clear();
            foreach (object v in values)
                cmd.Parameters.AddWithValue("?", v ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }

        /// <summary>The first column of the first row, or "" when there is none, as GeneralClass.FindCode gives it.</summary>
        static string FindCode(string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            foreach (object v in values)
                cmd.Parameters.AddWithValue("?", v ?? DBNull.Value);
            // ExecuteScalar gives null when no row comes back and DBNull when the first column is
            // null; both become "".
            object code = cmd.ExecuteScalar();
            return code == null || code is DBNull ? "" : code.ToString();
        }

        /// <summary>The issue's header, in tRepIssue's column order (the order fillReplacement reads it back).</summary>
        void SaveReplacement()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            // A blank excise or tax name is stored as NA; a name with no match is stored as "".
            string ExcCode = cbExcise.Text.Trim() == "" ? "NA" : FindCode("Select ExcCode from mExcise where ExciseName=?", cbExcise.Text);
            string TaxCode = cbTax.Text.Trim() == "" ? "NA" : FindCode("Select TaxCode from mTax where TaxName=?", cbTax.Text);
            // 52 values in column order, which fillReplacement reads back by index: position 7 is
            // the party code, 34 and 35 are the cash party and address, 41 is the mobile and 51 is
            // RetCustCode, the retail customer number.
            Add(cmd, " Insert into tRepIssue values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ",
                GeneralClass.CompID, AcTranType, txtSno.Text, cbType.Text, txtBillNo.Text, txtRepNo.Text, DateRep, CodeParty,
                txtOrderNo.Text, DateOrder, txtChallanNo.Text, DateChallan, CodeTpt, txtWayBill.Text, txtCase.Text, txtWeight.Text,
                txtLRNo.Text, DateLR, txtRemarks.Text, txtDiscountPer.Text, txtDiscountBill.Text, txtTotalAmount.Text, txtExcise.Text,
                txtTax.Text, txtFreight.Text, txtOther.Text, txtMisc.Text, txtRound.Text, txtGrand.Text, ExcCode, TaxCode,
                FreightCode, OtherCode, MiscCode, txtCashParty.Text, txtCashAddress.Text, DateBill, "", cbDoctor.Text, DateRep, "",
                txtMobile.Text, 0, 0, 0, GeneralClass.FnYrCode, txtTotalQty.Text, StorCodeForSelect, DiscCode, RoffCode, cbType.Text, RetCustCode);
        }

        /// <summary>
        /// One replacement row for each line given a product or marked same back: the inward line's
        /// pending count goes down by one (DeleteRep puts it back), and the product issued leaves
        /// (or, received from a dealer, enters) the chosen store.
        /// </summary>
        void SaveDetail()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                DataGridViewRow r = dgv1.Rows[i];
                // Rows that are neither given a product nor marked same back are skipped, by the
                // same rule ValidationCheck uses.
                if (!Issued(r)) continue;
                bool SameBack = Convert.ToBoolean(r.Cells["DcSameBack"].Value ?? false);
                string RecCode = r.Cells["DcProdCode"].Value.ToString(), InwardNo = r.Cells["DcAgRepNo"].Value.ToString();
                // Reads the received batch, manufacture and expiry of the inward line; the first
                // row of the result is used below.
                cmd.CommandText = " Select RprBatch, RprMfg, RprExp from tReplReceiveDetail Where RprInwardNo=? and RprPrdCode=? and CompId=? ";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("?", InwardNo);
                cmd.Parameters.AddWithValue("?", RecCode);
                cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                DataTable rec = new DataTable();
                new OleDbDataAdapter(cmd).Fill(rec);
                // Same back with no product chosen issues the received product itself; likewise,
                // the received batch stands in when no batch is chosen.
                string IssCode = SameBack && Convert.ToString(r.Cells["DcProdCodeSelect"].Value).Trim() == "" ? RecCode : Convert.ToString(r.Cells["DcProdCodeSelect"].Value);
                string IssBatch = SameBack && Convert.ToString(r.Cells["BatchSelect"].Value).Trim() == "" ? rec.Rows[0]["RprBatch"].ToString() : Convert.ToString(r.Cells["BatchSelect"].Value);
                DateTime SaleDate;
                // A dd/MM/yyyy sale date becomes yyyy-MM-dd text; blank or unreadable text is
                // stored as null.
                object DateOfSale = DateTime.TryParseExact(Convert.ToString(r.Cells["DcDateOfSaleFromRecv"].Value), "dd/MM/yyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out SaleDate) ? (object)SaleDate.ToString("yyyy-MM-dd") : DBNull.Value;

                // 19 values in tReplacement's column order: the received side comes from rec,
                // followed by the issued product, batch and MM/yyyy month texts, then the remarks
                // and sale date carried over from the receipt.
                Add(cmd, " Insert into tReplacement values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ",
                    GeneralClass.CompID, txtRepNo.Text, DateRep, AcTranType, InwardNo, RecCode, rec.Rows[0]["RprBatch"], rec.Rows[0]["RprMfg"],
                    rec.Rows[0]["RprExp"], r.Cells["DcQty"].Value, IssCode, IssBatch, Convert.ToString(r.Cells["DcMfgSelect"].Value),
                    Convert.ToString(r.Cells["DcExpSelect"].Value), Convert.ToString(r.Cells["DcRemarks"].Value), GeneralClass.FnYrCode,
                    Convert.ToString(r.Cells["DcRemark1FromRecv"].Value), Convert.ToString(r.Cells["DcRemark2FromRecv"].Value), DateOfSale);

                // An issue to a customer (type 0) records the same-back flag, while a receipt from
                // a dealer marks the line as sent to the dealer; both updates are limited to the
                // current company and financial year.
                if (cbType.SelectedIndex == 0)
                    Add(cmd, " Update tReplReceiveDetail set RprPQty=RprPQty-1, RprSameBack=? Where RprPrdCode=? and RprInwardNo=? and CompId=? and FnYrCode=? ",
                        SameBack ? 1 : 0, RecCode, InwardNo, GeneralClass.CompID, GeneralClass.FnYrCode);
                else
                    Add(cmd, " Update tReplReceiveDetail set RprPQty=RprPQty-1, RprSentToDealer=1 Where RprPrdCode=? and RprInwardNo=? and CompId=? and FnYrCode=? ",
                        RecCode, InwardNo, GeneralClass.CompID, GeneralClass.FnYrCode);

                // Same-back lines change no stock.
                if (!SameBack)
                {
                    // An issue takes one out of the store, a receipt from the dealer brings one in
                    // (the purchase screen's replacement pattern: 0,1,1 and 1,0,1).
                    int Pur = cbType.SelectedIndex == 0 ? 0 : 1, Sale = cbType.SelectedIndex == 0 ? 1 : 0;
                    // The picker's month texts go through frmSaleCounter.MonthYearDate with 1 for
                    // manufacture and 28 for expiry; the party, transaction type and store match
                    // the header.
                    Add(cmd, " Insert into tProductLedger values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ",
                        GeneralClass.CompID, IssCode, txtRepNo.Text, DateRep, Pur, Sale, 1, IssBatch,
                        frmSaleCounter.MonthYearDate(Convert.ToString(r.Cells["DcMfgSelect"].Value), 1), frmSaleCounter.MonthYearDate(Convert.ToString(r.Cells["DcExpSelect"].Value), 28), 0, 0, 0, 0,
                        CodeParty, AcTranType, AcTranType, StorCodeForSelect, "", GeneralClass.FnYrCode);
                }
            }
        }

        /// <summary>
        /// Order matters: dates and codes are resolved from the controls first, then validated, and
        /// only then is the transaction opened, so a failing check writes nothing.
        /// </summary>
        public void SAVE()
        {
            try
            {
                if (StatusCheck)
                    throw new Exception("Running in Modify Mode");
                if (MessageBox.Show("Are you sure to Save " + this.Text + " ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // Formatted once here as yyyy-MM-dd; SaveReplacement and SaveDetail read these
                // fields.
                DateRep = dtpRep.Value.ToString("yyyy-MM-dd");
                DateBill = dtpBill.Value.ToString("yyyy-MM-dd");
                DateOrder = dtpOrderDate.Value.ToString("yyyy-MM-dd");
                DateChallan = dtpChallanDate.Value.ToString("yyyy-MM-dd");
                DateLR = dtpLRDate.Value.ToString("yyyy-MM-dd");
                // First throws when the text typed in a combo is not an exact name in its table;
                // the outer catch shows the message before any write happens.
                CodeTpt = cbTransporter.Text.Trim() == "" ? "" : dtTransporter.AsEnumerable().Where(r => r["Transporter"].ToString() == cbTransporter.Text).Select(d => d["TptCode"].ToString()).First();
                FreightCode = cbFreight.Text.Trim() == "" ? "" : dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text).Select(d => d["LdgCode"].ToString()).First();
                OtherCode = cbOther.Text.Trim() == "" ? "" : dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbOther.Text).Select(d => d["LdgCode"].ToString()).First();
                MiscCode = cbMisc.Text.Trim() == "" ? "" : dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbMisc.Text).Select(d => d["LdgCode"].ToString()).First();
                // In retail mode the header carries the cash-sale ledger, and RetCustCode carries
                // the customer.
                if (RetCustMode)
                    CodeParty = GeneralClass.CashSaleLedgerCode;
                else
                    CodeParty = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == txtParty.Text).Select(d => d["LdgCode"].ToString()).FirstOrDefault() ?? "";
                // fillModifiedGrid filters tReplacement by these same strings when a bill is
                // reopened.
                AcTranType = cbType.SelectedIndex != 0 ? "Replacement (Receive)" : "RepCust(Issue)";
                ValidationCheck();
                OlTrSave = GeneralClass.con.BeginTransaction();
                try
                {
                    SaveReplacement();
                    SaveDetail();
                    OlTrSave.Commit();
                }
                catch (Exception)
                {
                    OlTrSave.Rollback();
                    // Rethrown after the rollback so the outer catch reports it and the form keeps
                    // the entry.
                    throw;
                }
                MessageBox.Show(" " + this.Text + " Saved ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Clears the form only after a successful commit.
                RefreshForm();
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
