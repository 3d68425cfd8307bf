/*
 * Shows a running ledger for one cash or bank account, picked by name, between two dates in
 * dgvDetail, and copies the shown rows into the rCashLedg table. The Load event and F5 call
 * RefreshForm, which resets the dates and labels, reloads the account list and empties the grid.
 * SHOW (Ctrl+H, or leaving the To date) checks user rights, then fillGridPartyDetail builds an
 * opening row, one row per transaction, a running balance and a totals row, and finally calls
 * ForIns. All database work goes through SelectionQuery, FindValue and InsUpDeleCall on the shared
 * GeneralClass.con connection with positional "?" parameters, so each argument list must follow
 * placeholder order. Entering a row fills the two labels below the grid, and double-clicking opens
 * the source voucher form, with values passed through GeneralClass static fields; PartyCode, set
 * while the grid is built, is shared by ForIns and both grid handlers.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmCashBankLedger : Form, ICommon
    {
        /// <summary>
        /// Signature for ClickFired; the string passed is the raw transaction number from hidden
        /// column 6 of the double-clicked row.
        /// </summary>
        public delegate void DoubleClickBtn(string Bno);
        /// <summary>
        /// Static, so a handler attached by any form instance receives it; it is raised in
        /// dgvDetail_CellDoubleClick without a null check, so that branch needs at least one
        /// handler attached or the call throws NullReferenceException.
        /// </summary>
        public static event DoubleClickBtn ClickFired;
        /// <summary>
        /// Shared scratch text for queries; every method assigns it right before use, so its value
        /// only matters immediately after assignment.
        /// </summary>
        string SQL = string.Empty;
        /// <summary>
        /// Ledger code of the account last shown, looked up from the combo text in
        /// fillGridPartyDetail; it stays empty until SHOW has run and keeps the last shown account
        /// even if the combo selection changes later.
        /// </summary>
        string PartyCode = string.Empty;

        public frmCashBankLedger()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places the form at a fixed offset and resets it, so the account list is loaded and the
        /// grid starts empty until SHOW runs.
        /// </summary>
        private void frmCashBankLedger_Load(object sender, EventArgs e)
        {
            this.Left = 65;
            this.Top = 3;
            RefreshForm();
        }

        /// <summary>
        /// Maps shortcut keys to the ICommon actions; the key is still passed on to
        /// base.ProcessCmdKey, so the result comes from the base class rather than marking the key
        /// handled here. Ctrl+S, Ctrl+M, Ctrl+D and Ctrl+L reach empty methods.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;

                // keyData carries the modifiers, so this matches Ctrl+S only; Ctrl+Shift+S is a
                // different value and falls through to the base call.
                case Keys.S | Keys.Control:
                    SAVE();
                    break;

                case Keys.M | Keys.Control:
                    MODIFY();
                    break;

                case Keys.D | Keys.Control:
                    DELETE();
                    break;

                case Keys.X | Keys.Control:
                    CLOSE();
                    break;

                case Keys.L | Keys.Control:
                    LIST();
                    break;

                case Keys.H | Keys.Control:
                    SHOW();
                    break;

                case Keys.P | Keys.Control:
                    PRINT();
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// OLE DB binds "?" placeholders by position, not by name, so values are added in the order
        /// given; a null value is sent as an empty string instead.
        /// </summary>
        private void AddParameters(OleDbCommand cmd, object[] values)
        {
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? string.Empty);
        }

        /// <summary>
        /// Runs a statement with no result set on the shared connection; the connection is not
        /// opened here, so it must already be open, and no transaction is used, so each call
        /// commits on its own. Exceptions go back to the caller.
        /// </summary>
        private void InsUpDeleCall(string SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con;
            cmd.CommandType = CommandType.Text;
            AddParameters(cmd, values);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs a query and returns its first result table; DbDataAdapter.Fill opens a closed
        /// connection itself and restores its state afterwards.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            AddParameters(cmd, values);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);
            DataTable dt = new DataTable();
            // Fill names its first table "Table"; the lookup by "table" still finds it because the
            // DataTableCollection indexer falls back to a case-insensitive match.
            dt = ds.Tables["table"];

            return dt;
        }

        /// <summary>
        /// Returns the first column of the first row as text, or an empty string when there is no
        /// row or the value is DBNull. For example a SUM over no matching rows returns one DBNull
        /// row, which gives "".
        /// </summary>
        private string FindValue(string SQL1, params object[] values)
        {
            DataTable dt = SelectionQuery(SQL1, values);
            if (dt != null && dt.Rows.Count > 0 && !(dt.Rows[0][0] is DBNull))
                return dt.Rows[0][0].ToString();
            return string.Empty;
        }

        /// <summary>
        /// Loads the names of accounts in the three cash and bank groups into the combo, sorted by
        /// name. Only the exact string "False" in JointMastersReqrd lists accounts of all
        /// companies; any other value, "false" included, takes the branch filtered by CompID.
        /// </summary>
        private void fillParty()
        {
            DataTable dt;
            if (GeneralClass.JointMastersReqrd == "False")
            {
                SQL = " Select Party from V_ParMas where GroupName IN ('CASH-IN-HAND','BANK ACCOUNTS','BANK OD A/c') Order by Party";
                dt = SelectionQuery(SQL);
            }
            else
            {
                SQL = " Select Party from V_ParMas where CompId=? and GroupName IN ('CASH-IN-HAND','BANK ACCOUNTS','BANK OD A/c') Order by Party";
                dt = SelectionQuery(SQL, GeneralClass.CompID);
            }
            // Cleared first so a second RefreshForm does not list every name twice.
            cb_PartyName.Items.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Only the name is stored; fillGridPartyDetail maps it back to a ledger code
                // through mLedger.Party, so if two ledgers share a name the first row returned
                // wins.
                cb_PartyName.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }

        /// <summary>
        /// Builds the grid in four passes: an opening row at index 0 with the balance brought
        /// forward, one row per transaction from V_ParLed3, a running balance down all rows, and a
        /// blue totals row; then ForIns stores the rows. The grid must be empty on entry because
        /// rows are addressed by absolute index from 0; SHOW clears it first. Any exception shows a
        /// message box and leaves the rows added so far in place.
        /// </summary>
        private void fillGridPartyDetail()
        {
            try
            {
                // Built without zero padding, so 1 April 2013 gives "2013-4-1", while other dates
                // below use "yyyy-MM-dd" and give "2013-04-01"; both are sent as text parameters.
                string BillsFrom = dtp_BillsFrom.Value.Year + "-" + dtp_BillsFrom.Value.Month + "-" + dtp_BillsFrom.Value.Day;
                string BillsTo = dtp_BillsTo.Value.Year + "-" + dtp_BillsTo.Value.Month + "-" + dtp_BillsTo.Value.Day;

                // FindValue returns "" when no ledger has this name, and that empty code is then
                // used in every query below.
                PartyCode = FindValue("Select LdgCode from mLedger where Party=?", cb_PartyName.Text);
                // Earliest start date over all financial years; sums for the balance brought
                // forward start from here.
                DateTime LedgStartDt = Convert.ToDateTime(GeneralClass.FindCode("Select MIN(StartDate) from mFinYear ", "mFinYear"));

                // Exact DateTime comparison, time of day included. When From is the year start the
                // stored 'Opening' entries are left out of the transaction list, because the
                // opening row below already shows them; otherwise every entry in the range is
                // listed.
                if (dtp_BillsFrom.Value == GeneralClass.FinYrSt)
                {
                    // Column order is read by position in the loop below: 0 transaction no, 1
                    // date, 2 type, 3 debit (PLsTotal), 4 credit (PLpTotal), 5 transaction no and
                    // invoice no joined by "/", 6 ledger code.
                    SQL = " Select PLTranNo, PLTranDate, PLTranType, PLsTotal, PLpTotal, PLTranNo +'/'+ PLInvoiceNo, PlLdgCode from V_ParLed3  Where PLLdgCode=?"
                        + " and PLTranDate between ? and ? and  CompId=? and PLTranType !='Opening' order by PLTranDate ";
                }
                else
                {
                    SQL = " Select PLTranNo, PLTranDate, PLTranType, PLsTotal, PLpTotal, PLTranNo +'/'+ PLInvoiceNo, PlLdgCode from V_ParLed3  Where PLLdgCode=?"
                        + " and PLTranDate between ? and ? and  CompId=? Order by PLTranDate ";
                }
                DataTable dtTran = SelectionQuery(SQL, PartyCode, BillsFrom, BillsTo, GeneralClass.CompID);
                dtTran.Columns.Add("Balance", typeof(string));

                // Row 0 is the opening row; its debit (cell 3) and credit (cell 4) are filled by
                // one of the three branches below, and stay null if no row is found, which later
                // converts to 0.
                dgvDetail.Rows.Add();

                dgvDetail.Rows[0].Cells[2].Value = "OPENING";

                // Three cases: with no earlier year and From at the year start, the stored
                // 'Opening' amounts are used as they are; with no earlier year and a later From,
                // all entries from the first year start to the day before From are summed and
                // netted; with earlier years, the same sum and netting is always used, without
                // rounding.
                if (LedgStartDt == GeneralClass.FinYrSt)
                {
                    if (dtp_BillsFrom.Value == GeneralClass.FinYrSt)
                    {
                        // Only the first row returned is read if several 'Opening' entries exist
                        // for the ledger.
                        SQL = "Select PlCredit, PlDebit from tPartyLedger Where PlLdgCode=?"
                                    + " and PlTranType='Opening' and CompId=? ";

                        DataTable dt = SelectionQuery(SQL, PartyCode, GeneralClass.CompID);

                        if (dt.Rows.Count > 0)
                        {
                            // PlCredit goes to the credit cell 4 and PlDebit to the debit cell 3,
                            // rounded to two places and stored as text.
                            if (!(dt.Rows[0][0] is DBNull))
                                dgvDetail.Rows[0].Cells[4].Value = Math.Round(Convert.ToDecimal(dt.Rows[0][0]), 2).ToString();
                            else
                                dgvDetail.Rows[0].Cells[4].Value = "0";

                            if (!(dt.Rows[0][1] is DBNull))
                                dgvDetail.Rows[0].Cells[3].Value = Math.Round(Convert.ToDecimal(dt.Rows[0][1]), 2).ToString();
                            else
                                dgvDetail.Rows[0].Cells[3].Value = "0";
                        }
                    }
                    else
                    {
                        SQL = " Select SUM(PlCredit), SUM(PlDebit) from tPartyLedger Where PlLdgCode=?"
                                + " and  PlTranDate between ?  and ?"
                                + " and CompId=? ";
                        // The range ends the day before From, so From 2013-06-15 sums entries
                        // through 2013-06-14; the From day itself belongs to the transaction rows.
                        DataTable dt = SelectionQuery(SQL, PartyCode, LedgStartDt.ToString("yyyy-MM-dd"), dtp_BillsFrom.Value.AddDays(-1).ToString("yyyy-MM-dd"), GeneralClass.CompID);
                        if (dt.Rows.Count > 0)
                        {
                            if (!(dt.Rows[0][0] is DBNull))
                                dgvDetail.Rows[0].Cells[4].Value = Math.Round(Convert.ToDecimal(dt.Rows[0][0]), 2).ToString();
                            else
                                dgvDetail.Rows[0].Cells[4].Value = "0";

                            if (!(dt.Rows[0][1] is DBNull))
                                dgvDetail.Rows[0].Cells[3].Value = Math.Round(Convert.ToDecimal(dt.Rows[0][1]), 2).ToString();
                            else
                                dgvDetail.Rows[0].Cells[3].Value = "0";

                            // Nets the two sums so only one side stays nonzero. For example debit
                            // 1500 and credit 400 give debit 1100 and credit "0"; equal sums take
                            // the else branch and both become zero. After netting the cells hold
                            // doubles, not text.
                            if (Convert.ToDouble(dgvDetail.Rows[0].Cells[3].Value) > Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value))
                            {
                                dgvDetail.Rows[0].Cells[3].Value = Convert.ToDouble(dgvDetail.Rows[0].Cells[3].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value);
                                dgvDetail.Rows[0].Cells[4].Value = "0";
                            }
                            else
                            {
                                dgvDetail.Rows[0].Cells[4].Value = Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[3].Value);
                                dgvDetail.Rows[0].Cells[3].Value = "0";
                            }
                        }
                    }
                }
                else
                {
                    SQL = " Select SUM(PlCredit), SUM(PlDebit) from tPartyLedger Where PlLdgCode=?"
                          + " and  PlTranDate between ?  and ?"
                          + " and CompId=? ";
                    // Same range and netting as above, but the sums are stored unrounded.
                    DataTable dt = SelectionQuery(SQL, PartyCode, LedgStartDt.ToString("yyyy-MM-dd"), dtp_BillsFrom.Value.AddDays(-1).ToString("yyyy-MM-dd"), GeneralClass.CompID);
                    if (dt.Rows.Count > 0)
                    {
                        if (!(dt.Rows[0][0] is DBNull))
                            dgvDetail.Rows[0].Cells[4].Value = dt.Rows[0][0].ToString();
                        else
                            dgvDetail.Rows[0].Cells[4].Value = "0";

                        if (!(dt.Rows[0][1] is DBNull))
                            dgvDetail.Rows[0].Cells[3].Value = dt.Rows[0][1].ToString();
                        else
                            dgvDetail.Rows[0].Cells[3].Value = "0";

                        if (Convert.ToDouble(dgvDetail.Rows[0].Cells[3].Value) > Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value))
                        {
                            dgvDetail.Rows[0].Cells[3].Value = Convert.ToDouble(dgvDetail.Rows[0].Cells[3].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value);
                            dgvDetail.Rows[0].Cells[4].Value = "0";
                        }
                        else
                        {
                            dgvDetail.Rows[0].Cells[4].Value = Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[3].Value);
                            dgvDetail.Rows[0].Cells[3].Value = "0";
                        }
                    }
                }

                decimal bal = 0;
                // Transaction rows start at grid index 1 because row 0 is the opening row, hence
                // the i + 1 offsets throughout.
                for (int i = 0; i < dtTran.Rows.Count; i++)
                {
                    dgvDetail.Rows.Add();

                    // Companies of type "TPT" show the joined transaction/invoice text as the bill
                    // number; all others show the plain transaction number.
                    if (GeneralClass.CompType != "TPT")
                        dgvDetail.Rows[i + 1].Cells[0].Value = dtTran.Rows[i][0].ToString();
                    else
                        dgvDetail.Rows[i + 1].Cells[0].Value = dtTran.Rows[i][5].ToString();

                    // Hidden column 6 always keeps the plain transaction number, which the voucher
                    // lookups below, ForIns, the labels and double-click all use as the key.
                    dgvDetail.Rows[i + 1].Cells[6].Value = dtTran.Rows[i][0].ToString();

                    // Shown as dd/MM/yyyy; ForIns parses this exact format back with ParseExact,
                    // so changing one means changing the other.
                    dgvDetail.Rows[i + 1].Cells[1].Value = Convert.ToDateTime(dtTran.Rows[i][1]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i + 1].Cells[2].Value = dtTran.Rows[i][2].ToString();
                    dgvDetail.Rows[i + 1].Cells[3].Value = dtTran.Rows[i][3].ToString();
                    dgvDetail.Rows[i + 1].Cells[4].Value = dtTran.Rows[i][4].ToString();

                    // Hidden column 7 starts with the ledger code from V_ParLed3 and is replaced
                    // by the other side's ledger code for the types handled below.
                    dgvDetail.Rows[i + 1].Cells[7].Value = dtTran.Rows[i][6].ToString();
                    // Starts empty so ForIns can call ToString on the narration of every row,
                    // including types the switch does not handle.
                    dgvDetail.Rows[i + 1].Cells[8].Value = "";

                    // Per voucher type, fetches the narration into cell 8 and the other ledger
                    // code into cell 7, plus the entry type into cell 9 for payments only. Types
                    // are matched exactly after trimming; unmatched types keep the defaults.
                    // Rows[0] is read directly, so a missing voucher throws, and the catch below
                    // stops the fill.
                    switch (dgvDetail.Rows[i + 1].Cells[2].Value.ToString().Trim())
                    {
                        case "Receipt":
                            {
                                SQL = " Select RecNarration, RecChNo, RecLdgCode from vReceipt Where RecNo=? and CompId=? ";
                                DataTable dt = SelectionQuery(SQL, dgvDetail.Rows[i + 1].Cells[6].Value.ToString(), GeneralClass.CompID);
                                dgvDetail.Rows[i + 1].Cells[8].Value = dt.Rows[0][0].ToString();
                                dgvDetail.Rows[i + 1].Cells[7].Value = dt.Rows[0][2].ToString();
                                break;
                            }

                        case "Payment":
                            {
                                // The left join keeps payments that have no entry type; the DBNull
                                // then becomes an empty string through ToString.
                                SQL = " Select PayNarration, PayChNo, PayLdgCode , VoucherEntryType from vPayment left Join mVoucherEntryTypes on vPayment.PayVouEntType=mVoucherEntryTypes.VouEntTypCode  Where PayNo=? and vPayment.CompId=? ";
                                DataTable dt = SelectionQuery(SQL, dgvDetail.Rows[i + 1].Cells[6].Value.ToString(), GeneralClass.CompID);
                                dgvDetail.Rows[i + 1].Cells[8].Value = dt.Rows[0][0].ToString();
                                dgvDetail.Rows[i + 1].Cells[7].Value = dt.Rows[0][2].ToString();
                                dgvDetail.Rows[i + 1].Cells[9].Value = dt.Rows[0][3].ToString();
                                break;
                            }

                        case "Contra":
                            {
                                SQL = " Select ConNarration, ConChNo, ConLdgCode from vContra Where ConNo=? and CompId=? ";
                                DataTable dt = SelectionQuery(SQL, dgvDetail.Rows[i + 1].Cells[6].Value.ToString(), GeneralClass.CompID);
                                dgvDetail.Rows[i + 1].Cells[8].Value = dt.Rows[0][0].ToString();

                                dgvDetail.Rows[i + 1].Cells[7].Value = dt.Rows[0][2].ToString();
                                break;
                            }

                        case "Journal":
                            {
                                SQL = " Select JorNarration, JorLdgCode from vJournal Where JorNo=? and CompId=? ";
                                DataTable dt = SelectionQuery(SQL, dgvDetail.Rows[i + 1].Cells[6].Value.ToString(), GeneralClass.CompID);
                                dgvDetail.Rows[i + 1].Cells[8].Value = dt.Rows[0][0].ToString();
                                dgvDetail.Rows[i + 1].Cells[7].Value = dt.Rows[0][1].ToString();
                                break;
                            }

                        case "Credit Note":
                            {
                                SQL = " Select CnNarration, CnLdgCode from vCreditNote Where CnNo=? and CompId=? ";
                                DataTable dt = SelectionQuery(SQL, dgvDetail.Rows[i + 1].Cells[6].Value.ToString(), GeneralClass.CompID);
                                dgvDetail.Rows[i + 1].Cells[8].Value = dt.Rows[0][0].ToString();
                                dgvDetail.Rows[i + 1].Cells[7].Value = dt.Rows[0][1].ToString();
                                break;
                            }

                        case "Debit Note":
                            {
                                SQL = " Select DnNarration, DnLdgCode from vDebitNote Where DnNo=? and CompId=? ";
                                DataTable dt = SelectionQuery(SQL, dgvDetail.Rows[i + 1].Cells[6].Value.ToString(), GeneralClass.CompID);
                                dgvDetail.Rows[i + 1].Cells[8].Value = dt.Rows[0][0].ToString();
                                dgvDetail.Rows[i + 1].Cells[7].Value = dt.Rows[0][1].ToString();
                                break;
                            }

                        case "Paid Advance":
                            {
                                // The other side of an advance is the ledger on the same
                                // transaction number that is not this account; FindValue gives ""
                                // if there is none.
                                SQL = "Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Paid Advance' and PlLdgCode !=? ";
                                string LdgCode = FindValue(SQL, dgvDetail.Rows[i + 1].Cells[6].Value.ToString(), PartyCode);
                                dgvDetail.Rows[i + 1].Cells[7].Value = LdgCode;
                                break;
                            }

                        case "Received Advance":
                            {
                                SQL = "Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Received Advance' and PlLdgCode !=? ";
                                string LdgCode = FindValue(SQL, dgvDetail.Rows[i + 1].Cells[6].Value.ToString(), PartyCode);
                                dgvDetail.Rows[i + 1].Cells[7].Value = LdgCode;
                                break;
                            }

                        case "Commission":
                            {
                                SQL = "Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Paid Advance' and PlLdgCode !=? ";
                                string LdgCode = FindValue(SQL, dgvDetail.Rows[i + 1].Cells[6].Value.ToString(), PartyCode);
                                dgvDetail.Rows[i + 1].Cells[7].Value = LdgCode;
                                break;
                            }
                    }
                }

                // Running balance over every row, opening row included: bal += debit - credit,
                // rounded to two places, shown with "Dr" when zero or positive and as the absolute
                // value with "Cr" when negative. For example opening debit 1100, then credit 300
                // gives "800  Dr", then credit 1000 gives "200  Cr". Null cells convert to 0.
                for (int i = 0; i < dgvDetail.Rows.Count; i++)
                {
                    bal += Convert.ToDecimal(dgvDetail.Rows[i].Cells[3].Value) - Convert.ToDecimal(dgvDetail.Rows[i].Cells[4].Value);
                    bal = Math.Round(bal, 2);
                    if (bal >= 0)
                        dgvDetail.Rows[i].Cells[5].Value = bal + "  Dr".ToString();
                    else
                        dgvDetail.Rows[i].Cells[5].Value = -bal + "  Cr".ToString();
                }

                // Headers are set again here and the three amount columns are right-aligned.
                dgvDetail.Columns[0].HeaderText = "Bill No.";
                dgvDetail.Columns[1].HeaderText = "Bill Date";
                dgvDetail.Columns[2].HeaderText = "Type";
                dgvDetail.Columns[3].HeaderText = "Debit";
                dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[4].HeaderText = "Credit";
                dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[5].HeaderText = "Balance";

                // Totals include the opening row. Double is used here, so large amounts keep
                // their cents before the rounding below.
                double debitTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[3].Value));
                double creditTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[4].Value));

                // Totals row appended last; its balance is copied from the row above, which is the
                // opening row when there are no transactions, and its first three cells stay
                // empty.
                dgvDetail.Rows.Add();
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[3].Value = Math.Round(debitTotal, 2).ToString();
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[4].Value = Math.Round(creditTotal, 2).ToString();
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[5].Value = dgvDetail.Rows[dgvDetail.Rows.Count - 2].Cells[5].Value;
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Blue;
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;

                // Runs on every build, so rCashLedg holds the rows of the ledger shown last.
                ForIns();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Replaces all rCashLedg contents with the grid rows except the last one, the totals row:
        /// the delete has no filter, then each row is inserted with 14 values. Row 0 is rewritten
        /// in the grid itself before it is stored.
        /// </summary>
        public void ForIns()
        {
            SQL = "Delete from rCashLedg ";
            InsUpDeleCall(SQL);


            // The bound Count - 1 leaves the totals row out of the insert.
            for (int i = 0; i < dgvDetail.Rows.Count - 1; i++)
            {

                if (i == 0 || i == dgvDetail.Rows.Count - 1)
                {
                    // The opening row is stored with blank type and numbers and the From date as
                    // its date, which the date parse below needs.
                    dgvDetail.Rows[i].Cells[2].Value = "";
                    dgvDetail.Rows[i].Cells[0].Value = "";
                    dgvDetail.Rows[i].Cells[1].Value = dtp_BillsFrom.Value.ToString("dd/MM/yyyy");
                    if (dgvDetail.Rows[i].Cells[3].Value == null) dgvDetail.Rows[i].Cells[3].Value = "0";
                    if (dgvDetail.Rows[i].Cells[4].Value == null) dgvDetail.Rows[i].Cells[4].Value = "0";
                    dgvDetail.Rows[i].Cells[6].Value = "";
                    dgvDetail.Rows[i].Cells[7].Value = "";
                    dgvDetail.Rows[i].Cells[8].Value = "";
                }

                // Only payment rows get an entry type, so other rows get "" here for the Trim in
                // the insert below.
                if (dgvDetail.Rows[i].Cells[9].Value == null)
                    dgvDetail.Rows[i].Cells[9].Value = "";


                // No column list is given, so the 14 values must follow rCashLedg's column order:
                // company, row index, transaction no, date, type, debit, credit, balance, other
                // ledger code, account code, From, To, narration, entry type.
                SQL = " Insert into rCashLedg values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
                // The grid row index i is stored as the sequence number, 0 for the opening row.
                InsUpDeleCall(SQL, GeneralClass.CompID, i,
                        dgvDetail.Rows[i].Cells[6].Value.ToString().Trim(), DateTime.ParseExact(Convert.ToString(dgvDetail.Rows[i].Cells[1].Value), "dd/MM/yyyy", null).ToString("yyyy-MM-dd"),
                        Convert.ToString(dgvDetail.Rows[i].Cells[2].Value), Convert.ToString(dgvDetail.Rows[i].Cells[3].Value), Convert.ToString(dgvDetail.Rows[i].Cells[4].Value),
                        Convert.ToString(dgvDetail.Rows[i].Cells[5].Value), Convert.ToString(dgvDetail.Rows[i].Cells[7].Value), PartyCode, dtp_BillsFrom.Value.ToString("yyyy-MM-dd"),
                        dtp_BillsTo.Value.ToString("yyyy-MM-dd"), dgvDetail.Rows[i].Cells[8].Value.ToString().Trim(), dgvDetail.Rows[i].Cells[9].Value.ToString().Trim());
            }
            dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[1].Value = "";
        }

        #region ICommon Members
        /// <summary>
        /// Resets labels and dates and reloads the account list; the To date is today or the
        /// financial year end, whichever is earlier. It does not run SHOW, so nothing is shown
        /// until the user asks.
        /// </summary>
        public void RefreshForm()
        {
            lblNarration.Text = "";
            lblLedgerShow.Text = "";
            dtp_BillsFrom.Value = GeneralClass.FinYrSt;
            if (DateTime.Now<GeneralClass.FinyrEnd)
            dtp_BillsTo.Value = DateTime.Now;
            else
            dtp_BillsTo.Value = GeneralClass.FinyrEnd;
            fillParty();
            if (dgvDetail.Rows.Count > 1)
            {
                // Removes rows from the high end down, so the indices still to be visited stay
                // valid while rows are deleted.
                for (int i = dgvDetail.Rows.Count - 2; i >= 0; i--)
                {
                    dgvDetail.Rows.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// SAVE, MODIFY, DELETE and LIST are empty ICommon members, so their shortcuts have no
        /// effect on this form.
        /// </summary>
        public void SAVE()
        {
        }

        public void MODIFY()
        {
        }

        public void DELETE()
        {
        }

        /// <summary>
        /// Asks for confirmation only when the grid holds more than one row; otherwise the form
        /// closes at once.
        /// </summary>
        public void CLOSE()
        {
            if (dgvDetail.Rows.Count > 1)
            {
                DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Are you sure to Close?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dlgRes == DialogResult.Yes)
                    this.Close();
            }
            else
                this.Close();
        }

        public void LIST()
        {
        }

        /// <summary>
        /// Non-ADMIN users need exactly one row in dtUsrAuthAssigned whose FormName equals
        /// this.Name, with OpShow true. Single() throws on zero or several matches; that is caught,
        /// "User Rights Not Set" is shown, dRow stays null, and the "Please Set User Rights"
        /// exception then shows a second message.
        /// </summary>
        public void SHOW()
        {
            try
            {
                #region Authentication

                // Trimmed and upper-cased first, so "admin " also counts as ADMIN and skips the
                // rights check.
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {

                    DataRow dRow = null;
                    try
                    {
                        dRow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("User Rights Not Set", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }

                    if (dRow != null)
                    {
                        if (!Convert.ToBoolean(dRow["OpShow"]))
                            throw (new Exception("You Are Not Authorised To Use This Option"));
                    }
                    else
                        throw (new Exception("Please Set User Rights"));
                }
                #endregion

                // Cleared first because fillGridPartyDetail addresses rows by absolute index
                // starting at 0.
                dgvDetail.Rows.Clear();
                fillGridPartyDetail();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Sets the report name in a static field and opens RptMasters as a child of the same MDI
        /// parent; it does not rebuild the grid or rCashLedg, which still hold the last SHOW.
        /// </summary>
        public void PRINT()
        {
            GeneralClass.RepVoucName = "CashBankLedger";
            RptMasters obj = new RptMasters();
            obj.MdiParent = this.MdiParent;
            obj.Show();
        }
        #endregion

        /// <summary>
        /// Every time focus leaves the To picker the ledger is rebuilt; pressing Enter there moves
        /// focus to the grid, which also fires this.
        /// </summary>
        private void dtp_BillsTo_Leave(object sender, EventArgs e)
        {
            SHOW();
        }

        /// <summary>
        /// Fills the two labels for the current row from its type in cell 2 and its transaction
        /// number in cell 6. Rows whose type cell is null, like the totals row, throw on ToString;
        /// any exception is caught and discarded, leaving both labels blank.
        /// </summary>
        private void dgvDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvDetail.RowCount > 0)
                {
                    string SQL;
                    OleDbCommand cmd;
                    OleDbDataReader dReader;
                    lblLedgerShow.Text = "";
                    lblNarration.Text = "";

                    switch (dgvDetail.CurrentRow.Cells[2].Value.ToString().Trim())
                    {
                        case "Payment":

                            {
                                SQL = "Select PayChNo,PayNarration from vPayment where PayNo=? ";
                                cmd = new OleDbCommand(SQL, GeneralClass.con);
                                cmd.CommandType = CommandType.Text;
                                cmd.Parameters.AddWithValue("?", dgvDetail.CurrentRow.Cells[6].Value.ToString());
                                dReader = cmd.ExecuteReader();
                                while (dReader.Read())
                                {
                                    // A blank cheque number shows the narration alone; otherwise
                                    // "Cheque No. :" is followed by the cheque number and the
                                    // narration with no separator. If several rows are read, the
                                    // last one wins.
                                    if (dReader.GetValue(0).ToString().Trim().CompareTo("") == 0)
                                        lblNarration.Text = dReader.GetValue(1).ToString();
                                    else
                                        lblNarration.Text = "Cheque No. :" + dReader.GetValue(0).ToString() + dReader.GetValue(1).ToString();
                                }
                                dReader.Close();

                                // A positive debit on this row selects the voucher's "Cr" detail
                                // line as the other side, otherwise the "Dr" line; the label
                                // prefix follows the same choice. The cell text is parsed with
                                // Convert.ToSingle.
                                if (Convert.ToSingle(dgvDetail.CurrentRow.Cells[3].Value.ToString()) > 0)
                                {
                                    string otherLdgCode;
                                    string PayType = "Cr";

                                    SQL = "Select PayLdgCode from vPayDetail where PayType=? and PayNo=? ";
                                    otherLdgCode = FindValue(SQL, PayType, dgvDetail.CurrentRow.Cells[6].Value.ToString().Trim());
                                    // The name is found in two steps, ledger code from the detail
                                    // line and then the party name from V_ParMas; either step
                                    // yields "" when nothing matches.
                                    lblLedgerShow.Text = "Cr. - " + FindValue("Select Party from V_ParMas where LdgCode=?", otherLdgCode);
                                }
                                else
                                {
                                    string otherLdgCode;
                                    string PayType = "Dr";

                                    SQL = "Select PayLdgCode from vPayDetail where PayType=? and PayNo=? ";
                                    otherLdgCode = FindValue(SQL, PayType, dgvDetail.CurrentRow.Cells[6].Value.ToString().Trim());
                                    lblLedgerShow.Text = "Dr. - " + FindValue("Select Party from V_ParMas where LdgCode=?", otherLdgCode);
                                }
                                break;

                            }

                        case "Receipt":
                            {
                                SQL = "Select RecChNo,RecNarration from vReceipt where RecNo=? ";
                                cmd = new OleDbCommand(SQL, GeneralClass.con);
                                cmd.CommandType = CommandType.Text;
                                cmd.Parameters.AddWithValue("?", dgvDetail.CurrentRow.Cells[6].Value.ToString());
                                dReader = cmd.ExecuteReader();
                                while (dReader.Read())
                                {
                                    if (dReader.GetValue(0).ToString().Trim().CompareTo("") == 0)
                                        lblNarration.Text = dReader.GetValue(1).ToString();
                                    else
                                        lblNarration.Text = "Cheque No. :" + dReader.GetValue(0).ToString() + dReader.GetValue(1).ToString();
                                }
                                dReader.Close();

                                // Same rule as for payments, applied to the receipt detail lines
                                // through RecType.
                                if (Convert.ToSingle(dgvDetail.CurrentRow.Cells[3].Value.ToString()) > 0)
                                {
                                    string otherLdgCode;
                                    string PayType = "Cr";

                                    SQL = "Select RecLdgCode from vRecDetail where RecType=? and RecNo=? ";
                                    otherLdgCode = FindValue(SQL, PayType, dgvDetail.CurrentRow.Cells[6].Value.ToString().Trim());
                                    lblLedgerShow.Text = "Cr. - " + FindValue("Select Party from V_ParMas where LdgCode=?", otherLdgCode);
                                }
                                else
                                {
                                    string otherLdgCode;
                                    string PayType = "Dr";

                                    SQL = "Select RecLdgCode from vRecDetail where RecType=? and RecNo=? ";
                                    otherLdgCode = FindValue(SQL, PayType, dgvDetail.CurrentRow.Cells[6].Value.ToString().Trim());
                                    lblLedgerShow.Text = "Dr. - " + FindValue("Select Party from V_ParMas where LdgCode=?", otherLdgCode);
                                }
                                break;
                            }

                        case "Contra":

                            {
                                SQL = "Select ConChNo,ConNarration from vContra where ConNo=? ";
                                cmd = new OleDbCommand(SQL, GeneralClass.con);
                                cmd.CommandType = CommandType.Text;
                                cmd.Parameters.AddWithValue("?", dgvDetail.CurrentRow.Cells[6].Value.ToString());
                                dReader = cmd.ExecuteReader();
                                while (dReader.Read())
                                {
                                    if (dReader.GetValue(0).ToString().Trim().CompareTo("") == 0)
                                        lblNarration.Text = dReader.GetValue(1).ToString();
                                    else
                                        lblNarration.Text = "Cheque No. :" + dReader.GetValue(0).ToString() + dReader.GetValue(1).ToString();
                                }
                                dReader.Close();

                                // Same rule again, applied to the contra detail lines through
                                // ConType.
                                if (Convert.ToSingle(dgvDetail.CurrentRow.Cells[3].Value.ToString()) > 0)
                                {
                                    string otherLdgCode;
                                    string PayType = "Cr";

                                    SQL = "Select ConLdgCode from vConDetail where ConType=? and ConNo=? ";
                                    otherLdgCode = FindValue(SQL, PayType, dgvDetail.CurrentRow.Cells[6].Value.ToString().Trim());
                                    lblLedgerShow.Text = "Cr. - " + FindValue("Select Party from V_ParMas where LdgCode=?", otherLdgCode);
                                }
                                else
                                {
                                    string otherLdgCode;
                                    string PayType = "Dr";

                                    SQL = "Select ConLdgCode from vConDetail where ConType=? and ConNo=? ";
                                    otherLdgCode = FindValue(SQL, PayType, dgvDetail.CurrentRow.Cells[6].Value.ToString().Trim());
                                    lblLedgerShow.Text = "Dr. - " + FindValue("Select Party from V_ParMas where LdgCode=?", otherLdgCode);
                                }
                                break;
                            }

                        case "Paid Advance":
                            {
                                // Shows the other ledger's name and the booking remarks; Paid
                                // Advance reads RemarksVeh while Received Advance reads
                                // RemarksTpt.
                                SQL = "Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Paid Advance' and PlLdgCode !=? ";
                                string LdgCode = FindValue(SQL, dgvDetail.CurrentRow.Cells[6].Value.ToString(), PartyCode);
                                lblLedgerShow.Text = FindValue("Select Party from mLedger where LdgCode=? ", LdgCode);
                                lblNarration.Text = "Remarks : " + FindValue("Select RemarksVeh from V_TptBooking Where BookingNo=? ", dgvDetail.CurrentRow.Cells[6].Value.ToString());
                                break;
                            }
                        case "Received Advance":
                            {
                                SQL = "Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Received Advance' and PlLdgCode !=? ";
                                string LdgCode = FindValue(SQL, dgvDetail.CurrentRow.Cells[6].Value.ToString(), PartyCode);
                                lblLedgerShow.Text = FindValue("Select Party from mLedger where LdgCode=? ", LdgCode);
                                lblNarration.Text = "Remarks : " + FindValue("Select RemarksTpt from V_TptBooking Where BookingNo=? ", dgvDetail.CurrentRow.Cells[6].Value.ToString());
                                break;
                            }
                        case "Commission":
                            {
                                SQL = "Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Paid Advance' and PlLdgCode !=? ";
                                string LdgCode = FindValue(SQL, dgvDetail.CurrentRow.Cells[6].Value.ToString(), PartyCode);
                                lblLedgerShow.Text = FindValue("Select Party from mLedger where LdgCode=? ", LdgCode);
                                lblNarration.Text = "Remarks : " + FindValue("Select RemarksVeh from V_TptBooking Where BookingNo=? ", dgvDetail.CurrentRow.Cells[6].Value.ToString());
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Enter moves focus in a fixed chain: account, From date, To date, grid.
        /// </summary>
        private void cb_PartyName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                dtp_BillsFrom.Focus();
        }

        private void dtp_BillsFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                dtp_BillsTo.Focus();
        }

        /// <summary>
        /// Focusing the grid makes the To picker lose focus, and its Leave handler then runs SHOW.
        /// </summary>
        private void dtp_BillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                dgvDetail.Focus();
        }

        /// <summary>
        /// Opens the form behind a row, chosen by the type in cell 2; Convert.ToString turns a null
        /// type, as on the totals row, into "", which falls to default.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            switch (Convert.ToString(dgvDetail.CurrentRow.Cells[2].Value))
            {
                case "Freight Charges":
                case "Labour Charges":
                case "Received Advance":
                case "Mamul Paid":
                case "Freight Paid":
                case "Labour Paid":
                case "Paid Advance":
                case "Mamul Received":
                    {
                        // Outside "Logistics" companies every transport type opens a booking form
                        // and then raises ClickFired with the transaction number; for "Logistics"
                        // only Paid Advance opens a form and the other transport types do nothing.
                        if (GeneralClass.CompSubType != "Logistics")
                        {
                            frmTptBooking frmtb = new frmTptBooking();
                            frmtb.MdiParent = this.MdiParent;
                            frmtb.Show();
                            ClickFired(dgvDetail.CurrentRow.Cells[6].Value.ToString());
                        }
                        else if (dgvDetail.CurrentRow.Cells[2].Value.ToString().Equals("Paid Advance"))
                        {

                            // The flag is true only while the form is constructed and shown, so
                            // anything that reads it, or BillChhNoForOpen, must do so in the
                            // constructor or during Show, such as in its Load event.
                            GeneralClass.isfromDoubleclick = true;
                            frmTptDocketChallan obj = new frmTptDocketChallan();
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[6].Value.ToString();
                            obj.MdiParent = this.MdiParent;
                            obj.Show();
                            GeneralClass.isfromDoubleclick = false;
                        }
                        break;
                    }
                // Payment, Receipt, Journal and Contra all open the voucher entry form the same
                // way; the number, voucher type and account code are set in static fields before
                // the form is constructed, inside the same flag window.
                case "Payment":
                    {
                        GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[6].Value.ToString();
                        GeneralClass.VoucherType = "Payment";
                        GeneralClass.PartCode = PartyCode;
                        GeneralClass.isfromDoubleclick = true;
                        frmVoucherEntry frmVEntry = new frmVoucherEntry();
                        frmVEntry.MdiParent = this.MdiParent;
                        frmVEntry.Show();
                        GeneralClass.isfromDoubleclick = false;
                        break;
                    }
                case "Receipt":
                    {
                        GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[6].Value.ToString();
                        GeneralClass.VoucherType = "Receipt";
                        GeneralClass.PartCode = PartyCode;
                        GeneralClass.isfromDoubleclick = true;
                        frmVoucherEntry frmVEntry = new frmVoucherEntry();
                        frmVEntry.MdiParent = this.MdiParent;
                        frmVEntry.Show();
                        GeneralClass.isfromDoubleclick = false;
                        break;
                    }
                case "Journal":
                    {
                        GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[6].Value.ToString();
                        GeneralClass.VoucherType = "Journal";
                        GeneralClass.PartCode = PartyCode;
                        GeneralClass.isfromDoubleclick = true;
                        frmVoucherEntry frmVEntry = new frmVoucherEntry();
                        frmVEntry.MdiParent = this.MdiParent;
                        frmVEntry.Show();
                        GeneralClass.isfromDoubleclick = false;
                        break;
                    }
                case "Contra":
                    {
                        GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[6].Value.ToString();
                        GeneralClass.VoucherType = "Contra";
                        GeneralClass.PartCode = PartyCode;
                        GeneralClass.isfromDoubleclick = true;
                        frmVoucherEntry frmVEntry = new frmVoucherEntry();
                        frmVEntry.MdiParent = this.MdiParent;
                        frmVEntry.Show();
                        GeneralClass.isfromDoubleclick = false;
                        break;
                    }
                // Other types, such as OPENING, Credit Note and Debit Note, open nothing.
                default:
                    {
                        break;
                    }
            }
        }
    }
}
