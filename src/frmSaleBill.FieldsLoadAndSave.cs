/*
 * Sets up the transport sale bill form and saves a new bill. Load fills the tax, TDS and
 * other-charges lists into shared DataTables, then RefreshForm clears the entry boxes and picks
 * the next bill number, and a bill passed from a register is opened last. SAVE checks rights,
 * turns the party, charge, tax and TDS names into codes held in fields, and runs Validation and
 * optional rounding before calling SaveBill. SaveBill writes the header, an optional party ledger
 * line, the detail rows and the tax postings in one OleDb transaction, commits, runs
 * BillByBillEntry and resets the form for the next bill.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The transport bill's fields, its constructor and Load, the new-bill SAVE (the counterpart
    /// of UpdateBill), the form reset, the tax, TDS and charges lists, the bill number and the
    /// rounding of the total.
    /// </summary>
    public partial class frmSaleBill : Form, ICommon
    {
        /// <summary>
        /// Scratch query text that each method reassigns before its query runs, so no method should
        /// rely on a value left by another.
        /// </summary>
        private string SQL = "";
        /// <summary>
        /// Ledger code of the bill's party. SAVE sets it from the typed party name, SaveBill and
        /// the booking lookups use it, and RefreshForm clears it.
        /// </summary>
        private string CodeParty = "";
        private string AcTranType = "";
        /// <summary>
        /// Booking number that the LR row lookups query by. A double-clicked grid row writes its
        /// own booking number back here.
        /// </summary>
        private string PrdNameAsBookingNo = "";
        private string Pname = "";
        private string Pplace = "";
        private string BalType = "";
        private string LedgerGstType = "";
        private string TaxType = "";
        private string TaxCode = "";
        private string TdsCode = "";
        private string OtherCode = "";
        private string searchvalue = "";
        /// <summary>
        /// Grid row index chosen by dgv1_DoubleClick. LrRowModify rewrites the row at this index.
        /// </summary>
        private int rowno = 0;
        private int RowIndexNo = 0;
        private int rowcount = 0;
        /// <summary>
        /// State number from the party's ledger. If it matches the company's state the bill is
        /// Local; otherwise it is Central.
        /// </summary>
        private int StateNo = 0;
        /// <summary>
        /// Credit days read from the party's ledger in SAVE.
        /// </summary>
        private int dday = 0;
        /// <summary>True while a saved bill is open (modify mode); false for a new bill.</summary>
        private bool StatusCheck = false;
        /// <summary>True while a grid row picked for editing is being changed.</summary>
        private bool EditingRow = false;
        private bool AllLedgerSelect = false;
        private bool EnterKeyPressedForPrint = false;
        /// <summary>
        /// Transaction that SaveBill begins. The header and ledger inserts run on it, and it is
        /// committed or rolled back there.
        /// </summary>
        private OleDbTransaction OlTrSave = null;
        /// <summary>
        /// The party's invoices with a credit balance, refilled by SaveBill before each save.
        /// </summary>
        private DataTable dtPlaAdjst = new DataTable();
        /// <summary>
        /// GST tax master rows, in the same order as cbTax's items. SAVE and the total calculation
        /// find a row by matching TaxName to the combo text.
        /// </summary>
        private DataTable dtTaxMasters = new DataTable();
        /// <summary>
        /// TDS master rows behind cbTds, matched by TaxName in the same way.
        /// </summary>
        private DataTable dtTdsMasters = new DataTable();
        /// <summary>
        /// Expense and income ledgers behind cbOtherCharges. A row is matched by Party name to get
        /// its LdgCode.
        /// </summary>
        private DataTable dtExpLedgers = new DataTable();

        public frmSaleBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The billing mode comes from the menu that opened the form (GeneralClass.TptBillingMode).
        /// A bill number handed over by a register's double click is opened at once.
        /// </summary>
        private void frmSaleBill_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            // The mode is read once, when the form loads, and is saved with each bill as SalbMode.
            BillingMode = GeneralClass.TptBillingMode;
            // The lookup lists are filled before the selections below, which pick index 0 only
            // when a list has items.
            fillTax();
            fillTds();
            fillOtherCharges();
            // MultiSeries is compared as text. Any value other than "False" loads the sub-series
            // list and selects its first entry before RefreshForm numbers the bill.
            if (GeneralClass.MultiSeries != "False")
            {
                fillSubSeries();
                if (cbBillSeries.Items.Count > 0) cbBillSeries.SelectedIndex = 0;
            }
            cbEntryType.Text = BillingMode;
            pnlEntryType.Visible = GeneralClass.TptSingleInvoiceForBothBookingReqrd;
            RefreshForm();
            if (cbType.Items.Count > 0) cbType.SelectedIndex = 0;
            if (cbTax.Items.Count > 0) cbTax.SelectedIndex = 0;
            if (cbTds.Items.Count > 0) cbTds.SelectedIndex = 0;
            // The bill from the register is opened last, so the fields it loads are not wiped by
            // the reset above.
            if (GeneralClass.isfromDoubleclick)
                BillOpen(GeneralClass.BillChhNoForOpen);
        }

        /// <summary>
        /// Runs the query on the shared connection, handing the values to SetParameters for the ?
        /// placeholders in order. A query with no match returns a table with no rows.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            SetParameters(cmd, values);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }

        private void fillTax()
        {
            // With JointMastersReqrd set to "False", the GST taxes of all companies are listed;
            // any other value limits them to the current company. The descending name order
            // decides which tax Load selects first.
            if (GeneralClass.JointMastersReqrd == "False")
                dtTaxMasters = SelectionQuery(" Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='GST' Order by  TaxName desc");
            else
                dtTaxMasters = SelectionQuery(" Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='GST' and CompId=? Order by  TaxName desc", GeneralClass.CompID);
            // Items are added in table row order, so item i names row i of dtTaxMasters.
            cbTax.Items.Clear();
            for (int i = 0; i < dtTaxMasters.Rows.Count; i++)
                cbTax.Items.Add(dtTaxMasters.Rows[i]["TaxName"].ToString());
        }

        private void fillTds()
        {
            // TDS rows are read without a company filter.
            SQL = " Select TaxCode, TaxName, TaxPer, Amount, Tax from mTax Where TaxType='TDS' ";
            dtTdsMasters = SelectionQuery(SQL);
            cbTds.Items.Clear();
            for (int i = 0; i < dtTdsMasters.Rows.Count; i++)
                cbTds.Items.Add(dtTdsMasters.Rows[i]["TaxName"].ToString());
        }

        private void fillOtherCharges()
        {
            // Only the current company's ledgers in these four expense and income groups can be
            // chosen as other charges.
            SQL = " Select Party, LdgCode from V_ParMas Where CompID=? and  GroupName IN ('INDIRECT EXPENSE','DIRECT EXPENSE','DIRECT INCOME','INDIRECT INCOME') ";
            dtExpLedgers = SelectionQuery(SQL, GeneralClass.CompID);
            cbOtherCharges.Items.Clear();
            for (int i = 0; i < dtExpLedgers.Rows.Count; i++)
                cbOtherCharges.Items.Add(dtExpLedgers.Rows[i]["Party"].ToString());
        }

        /// <summary>
        /// Next bill number of the single series: max(SalbSno)+1 for the company and year, or the
        /// series' starting number for the first bill, formatted by makeSeries.
        /// </summary>
        private void fillSeries()
        {
            try
            {
                SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Sale Invoice' and CompId=? and FnYrCode=? ";
                DataTable dt = SelectionQuery(SQL, GeneralClass.CompID, GeneralClass.FnYrCode);
                SQL = " Select max(SalbSno)+1 as maxid from tptSale where CompId=? and  FnYrCode=? ";
                DataTable dt1 = SelectionQuery(SQL, GeneralClass.CompID, GeneralClass.FnYrCode);
                // With no bill yet for the company and year, max()+1 is null and the series'
                // starting number is used instead. For example, Starting 1 gives bill 1, and once
                // bills run up to 41 the next is 42.
                if (dt1.Rows[0][0] is DBNull)
                    dt1.Rows[0][0] = Convert.ToInt32(dt.Rows[0]["Starting"]);
                // Columns 0, 1 and 2 of the series row are the prefix, suffix and digit count that
                // makeSeries formats with the number.
                txtInvoice.Text = GeneralClass.makeSeries(dt.Rows[0][0].ToString().Trim(), dt.Rows[0][1].ToString().Trim(), dt.Rows[0][2].ToString().Trim(), Convert.ToInt32(dt1.Rows[0][0]));
                txtSno.Text = dt1.Rows[0][0].ToString();
            }
            catch (Exception)
            {
                // Any failure lands here, for example no series row for the company and year,
                // which makes Rows[0] throw.
                MessageBox.Show("Series Not Created \n\n Make from Admin >> Series ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void RefreshForm()
        {
            // Clearing StatusCheck returns the form to new-bill mode, which SAVE requires.
            StatusCheck = false;
            EditingRow = false;
            AllLedgerSelect = false;
            // rno is the index of the next grid row, so it restarts at 0 because dgv1 is cleared
            // below.
            rno = 0;
            CodeParty = "";
            txtParty.Text = "";
            rtbPartyDetails.Text = "";
            pnlLedger.Visible = false;
            dgvProductDetails.Visible = false;
            dgvList.Visible = false;
            panelPrint.Visible = false;
            pnlGrManualEntry.Visible = false;
            lblOldTotal.Visible = false;
            txtOldTotal.Visible = false;
            txtOldTotal.Text = "0";
            // The bill date is today but never later than the financial year end. After the year
            // closes, a new bill is dated on its last day.
            if (DateTime.Now < GeneralClass.FinyrEnd) dtpInvoiceDate.Value = DateTime.Now;
            else dtpInvoiceDate.Value = GeneralClass.FinyrEnd;
            dgv1.Rows.Clear();
            txtProduct.Text = "";
            // Numeric boxes are reset to "0" rather than blank, because the totals convert them
            // and an empty string would throw.
            txtWeight.Text = "0";
            txtRate.Text = "0";
            txtLabour.Text = "0";
            txtExtra.Text = "0";
            txtDetentionDays.Text = "0";
            txtDetentionAmount.Text = "0";
            txtGRCharges.Text = "0";
            txtDoorDelvChargs.Text = "0";
            txtOther.Text = "0";
            txtOther2.Text = "0";
            txtRemarks.Text = "";
            txtTotalAmount.Text = "0";
            txtOtherCharges.Text = "0";
            cbOtherCharges.Text = "";
            txtDeductionTotal.Text = "0";
            txtOuterBoxDamage.Text = "0";
            txtShortage.Text = "0";
            txtDamage.Text = "0";
            txtLateDelivery.Text = "0";
            txtOtherDeduction.Text = "0";
            txtDesOuterBoxDamage.Text = "";
            txtDesShortage.Text = "";
            txtDesDamage.Text = "";
            txtDesLateDelivery.Text = "";
            txtDesOtherDeduction.Text = "";
            txtTax.Text = "0";
            txtTds.Text = "0";
            txtRoundOff.Text = "0";
            txtRemarksBill.Text = "";
            txtGrandTotal.Text = "0";
            // The number is worked out again on every reset, so the next number appears after a
            // save.
            if (GeneralClass.MultiSeries == "False") fillSeries();
            else fillBillNoSubSeries();
        }

        /// <summary>
        /// Saves a new bill. The checks are those of MODIFY: rights, the party from its name, the
        /// other-charges, tax and TDS codes, then Validation.
        /// </summary>
        public void SAVE()
        {
            try
            {
                // A bill opened for modify is not saved here; the user only gets a warning.
                if (StatusCheck == false)
                {
                    DialogResult dlgResult = MessageBox.Show("Are you sure to Save Invoice ? ", "Confirm for Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgResult == DialogResult.Yes)
                    {
                        // Users other than ADMIN need OpSave on this form's row. Single throws
                        // unless exactly one row matches, and that exception is shown like the
                        // rights message.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (!Convert.ToBoolean(dr["OpSave"]))
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // The party is found by its exact name, and the first returned row is
                        // used.
                        SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType from mLedger Left Join mState on mLedger.SttCode=mState.SttCode  Where Party=? ";
                        DataTable dtParty = SelectionQuery(SQL, txtParty.Text);
                        if (dtParty.Rows.Count > 0)
                        {
                            CodeParty = dtParty.Rows[0][0].ToString();
                            // CrDays and SttNo are converted directly, so a null in either throws
                            // and stops the save.
                            dday = Convert.ToInt32(dtParty.Rows[0][1]);
                            BalType = dtParty.Rows[0][2].ToString();
                            StateNo = Convert.ToInt32(dtParty.Rows[0]["SttNo"]);
                            LedgerGstType = dtParty.Rows[0]["LdgGstType"].ToString();
                            // Composition dealers are filed as REGISTERED. Any other type,
                            // including blank, becomes UNREGISTERED.
                            if (LedgerGstType.Trim().Equals("REGISTERED") || LedgerGstType.Trim().Equals("COMPOSITION")) LedgerGstType = "REGISTERED"; else LedgerGstType = "UNREGISTERED";
                            if (GeneralClass.MainCompanyStateNo == StateNo) TaxType = "Local"; else TaxType = "Central";
                        }
                        else
                        {
                            throw new Exception("Select Party Properly");
                        }

                        // A typed name that is not in the list makes First() throw. When the box
                        // is blank, OtherCode is not assigned here.
                        if (cbOtherCharges.Text.Trim() != "")
                            OtherCode = dtExpLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbOtherCharges.Text).Select(d => d["LdgCode"].ToString()).First();

                        // Tax and TDS are both required; a blank choice stops the save with a
                        // message.
                        if (cbTax.Text.Trim() != "")
                            TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"].ToString()).First();
                        else
                            throw new Exception("Select Tax Properly");

                        if (cbTds.Text.Trim() != "")
                            TdsCode = dtTdsMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTds.Text).Select(d => d["TaxCode"].ToString()).First();
                        else
                            throw new Exception("Select Tds Properly");

                        // Validation runs before rounding, so it sees the unrounded grand total.
                        Validation();

                        // AutoRound tests the same setting again, so this outer test only skips
                        // the call.
                        if (GeneralClass.SaleBillAutoRound == "True")
                            AutoRound();

                        // SaveBill catches exceptions raised inside its transaction, so those do
                        // not reach the catch below.
                        SaveBill();
                    }
                }
                else
                    MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                // Exceptions from the checks above, including those thrown by Single and First,
                // end the save here with their message.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the bill in one transaction, in UpdateBill's order: header, party ledger,
        /// detail rows, tax postings; the bill-by-bill entry follows the commit.
        /// </summary>
        private void SaveBill()
        {
            // Lists the party's invoices whose credits exceed their debits, one row per invoice
            // with its first date, highest bill amount and balance, oldest first. The query runs
            // before the transaction starts.
            SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as SalInvoiceDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaDebit)-SUM(PlaCredit) as Balance,  PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode=? Group By PlaInvoiceNo, PlaLdgCode   Having (SUM(PlaDebit)-SUM(PlaCredit)) < 0  Order By SalInvoiceDate ";
            dtPlaAdjst = SelectionQuery(SQL, CodeParty);

            OlTrSave = null;
            // Every insert from here to the commit shares this transaction, so a failure rolls
            // back the header and the ledger line together.
            OlTrSave = GeneralClass.con.BeginTransaction();
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                double Billamt = Convert.ToDouble(txtGrandTotal.Text);
                // A positive TptBillingGrAmtPer posts only that share of the total to the party
                // ledger. For example, 10000 at 80 gives 8000, while the header keeps the full
                // grand total.
                if (Convert.ToSingle(GeneralClass.TptBillingGrAmtPer) > 0) Billamt = Convert.ToDouble(txtGrandTotal.Text) * Convert.ToDouble(GeneralClass.TptBillingGrAmtPer) / 100;

                // OleDb placeholders are positional, so the values below must stay in the same
                // order as this column list.
                SQL = " Insert into tptSale (CompId, FnYrCode, SalbSno, SalbInvoiceNo, SalbInvoiceDate, SalbLdgCode, SalbGrandTotal, SalbTotalAmount, SalbOtherCharges, SalbOtherCode, SalbRoundOff, SalbRemarks," +
                      " SalbTotalDeduction, SalbOuterBoxDamage, SalbShoratage, SalbDamage, SalbLateDelivery, SalbOtherDeduction, SalbDescOuterBoxDamage, SalbDescShortage, SalbDescDamage, SalbDescLateDelivery, SalbDescOtherDeduction," +
                      " SalbTaxType, SalbGstType, SalbTaxCode, SalbTaxAmt, SalSeries, SalbType, SalbMode, SalbTdsCode, SalbTdsAmt)" +
                      " Values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
                cmd.CommandText = SQL;
                SetParameters(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, txtSno.Text, txtInvoice.Text, dtpInvoiceDate.Value.ToString("yyyy/MM/dd"), CodeParty, txtGrandTotal.Text, txtTotalAmount.Text,
                    txtOtherCharges.Text, OtherCode, txtRoundOff.Text, txtRemarksBill.Text, txtDeductionTotal.Text, txtOuterBoxDamage.Text, txtShortage.Text, txtDamage.Text, txtLateDelivery.Text, txtOtherDeduction.Text,
                    txtDesOuterBoxDamage.Text, txtDesShortage.Text, txtDesDamage.Text, txtDesLateDelivery.Text, txtDesOtherDeduction.Text, TaxType, LedgerGstType, TaxCode, txtTax.Text, cbBillSeries.Text, cbType.Text,
                    BillingMode, TdsCode, txtTds.Text);
                cmd.ExecuteNonQuery();

                // A party ledger line is posted only when ledger entry happens at billing and the
                // first bill type is selected.
                if (GeneralClass.TptLedgerEntryOn == "Billing" && cbType.SelectedIndex == 0)
                {
                    AcTranType = "Sale";
                    SQL = " Insert into tPartyLedger values (?, ?, ?, ?, '0', ?, ?, 0, ?, 0, 0, ?) ";
                    cmd.CommandText = SQL;
                    SetParameters(cmd, GeneralClass.CompID, AcTranType, CodeParty, txtInvoice.Text, txtInvoice.Text, dtpInvoiceDate.Value.ToString("yyyy/MM/dd"), Billamt, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }

                // Detail rows and tax postings are written after the header they belong to.
                SaleDetailSave();

                // TaxPattern "VAT" chooses the VAT posting; any other value chooses GST.
                if (GeneralClass.TaxPattern == "VAT") SaleTaxExcSaveVAT();
                else SaleTaxExcSaveGST();

                OlTrSave.Commit();

                // The bill-by-bill entry runs after the commit, outside the transaction.
                BillByBillEntry();

                MessageBox.Show("Invoice Saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Resetting after the message gives the form the next bill number.
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The rollback undoes the header and ledger inserts made on this transaction.
                OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// When auto-rounding is on, the grand total is replaced by a whole number.
        /// </summary>
        private void AutoRound()
        {
            // The setting is tested here as well, so calling AutoRound with it off changes
            // nothing.
            if (GeneralClass.SaleBillAutoRound == "True")
            {
                float amt = Convert.ToSingle(txtGrandTotal.Text);
                amt = (float)Math.Round(amt, 2);
                // Convert.ToInt32 rounds halves to the nearest even number. For example, 1234.50
                // becomes 1234, 1235.50 becomes 1236 and 1234.60 becomes 1235.
                txtGrandTotal.Text = Convert.ToInt32(amt).ToString();
            }
        }
    }
}
