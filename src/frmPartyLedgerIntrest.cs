/*
 * Builds a running ledger for one party between two dates in dgvDetail and copies the finished
 * rows into the rParLedg table. Typing in txtParty runs a LIKE search that fills dgvPartyDetails
 * inside pnlLedger, and moving through that list stores the highlighted party in Pname, Pplace and
 * PCode. Pressing Enter on the From date can push the To date forward to the party's last
 * transaction. Leaving the To date runs SHOW, which checks user rights and calls
 * fillGridPartyDetail to build an opening row, one row per entry with balance, narration and
 * cheque, and a totals row; ForIns then rewrites rParLedg from that grid. The methods share the
 * SQL, PCode and AcGroup fields and several GeneralClass statics.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Globalization;

namespace DRATAVIO
{
    public partial class frmPartyLedgerIntrest : Form, ICommon
    {
        /// <summary>
        /// Shared command-text buffer. Most methods assign it just before running a query, so its
        /// value only means something right after it is set.
        /// </summary>
        String SQL = String.Empty;
        /// <summary>
        /// GroupName of the party, trimmed, set by fillGridPartyDetail. When the earliest financial
        /// year is not the current one, it decides whether the opening balance is forced to zero.
        /// </summary>
        string AcGroup = "";
        /// <summary>
        /// Name from the party-list row most recently entered. txtParty_KeyPress copies it into
        /// txtParty, so Enter in the text box picks whatever row was highlighted last.
        /// </summary>
        string Pname = "";
        /// <summary>
        /// Ledger code of the selected party. It is set from the party list, overwritten by
        /// fillGridPartyDetail from V_ParMas, and then used by every ledger query, by ForIns, and
        /// by the voucher forms opened on double-click.
        /// </summary>
        string PCode = "";
        string Pplace = "";
        public frmPartyLedgerIntrest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the shortcut keys before the focused control sees them. Returning true consumes
        /// the key, and any other key goes to the base class for normal handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
                case Keys.Control | Keys.S:
                    SAVE();
                    break;
                case Keys.Control | Keys.M:
                    MODIFY();
                    break;
                case Keys.Control | Keys.D:
                    DELETE();
                    break;
                case Keys.Control | Keys.X:
                    CLOSE();
                    break;
                case Keys.Control | Keys.L:
                    LIST();
                    break;
                case Keys.Control | Keys.H:
                    SHOW();
                    break;
                case Keys.Control | Keys.P:
                    PRINT();
                    break;
                // Shift+P moves focus to the ledger grid without rebuilding it.
                case Keys.Shift | Keys.P:
                    dgvDetail.Focus();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Places the form near the top left of its parent and restores the panel size set in the
        /// designer. It then resets the form through RefreshForm.
        /// </summary>
        private void frmPartyLedger_Load(object sender, EventArgs e)
        {
            this.Left = 65;
            this.Top = 3;
            pnlLedger.Width = 810;
            pnlLedger.Height = 406;

            RefreshForm();

            // Empties rParLedg so that no earlier rows remain before ForIns writes this form's
            // rows.
            SQL = "Delete from rParLedg ";
            InsUpDeleCall(SQL);
        }

        /// <summary>
        /// Runs a non-query on the shared GeneralClass.con connection. The command does not open
        /// the connection itself, so the connection must already be open.
        /// </summary>
        private void InsUpDeleCall(string SQL1, params object[] values)
        {
            OleDbCommand cm = new OleDbCommand(SQL1);
            cm.Connection = GeneralClass.con;
            cm.CommandType = CommandType.Text;
            // OleDb binds "?" markers by position, not by name, so values must be passed in the
            // order the markers appear in the SQL. A null value is sent as DBNull.Value.
            foreach (object value in values) cm.Parameters.AddWithValue("?", value ?? DBNull.Value);
            cm.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs a parameterised SELECT through a data adapter and returns the first result table.
        /// Fill opens and closes the connection itself if it is closed.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] values)
        {
            OleDbCommand cmdSelect = new OleDbCommand(SQL1, GeneralClass.con);
            // Same positional binding as InsUpDeleCall: the n-th value fills the n-th "?".
            foreach (object value in values) cmdSelect.Parameters.AddWithValue("?", value ?? DBNull.Value);
            OleDbDataAdapter adapSelect = new OleDbDataAdapter(cmdSelect);
            DataSet ds = new DataSet();
            adapSelect.Fill(ds);
            DataTable dtbl = new DataTable();
            // Fill names its first table "Table". The DataSet name lookup falls back to a
            // case-insensitive match, so "table" finds it.
            dtbl = ds.Tables["table"];
            return dtbl;
        }

        /// <summary>
        /// Returns the first column of the first row as a string. It returns "" when the result is
        /// null, has no rows, or holds DBNull, so callers can concatenate the result without null
        /// checks.
        /// </summary>
        private string FindValue(string SQL1, params object[] values)
        {
            DataTable dtbl = SelectionQuery(SQL1, values);
            if (dtbl == null || dtbl.Rows.Count == 0 || dtbl.Rows[0][0] is DBNull) return "";
            return dtbl.Rows[0][0].ToString();
        }

        /// <summary>
        /// Clears the narration labels and totals, sets From back to GeneralClass.FinYrSt, empties
        /// the party box, hides the list and empties rParLedg. The To date and the grid rows are
        /// left as they are.
        /// </summary>
        public void RefreshForm()
        {
            lblNarration.Text = "";
            lblRecvNo.Text = "";
            txtTotalCr.Text = "";
            txtTotalDr.Text = "";

            dtpBillsFrom.Value = Convert.ToDateTime(GeneralClass.FinYrSt);

            // Clearing a non-empty party box raises TextChanged, which searches with just "%" and
            // can show pnlLedger. Hiding the panel on the next line undoes that.
            txtParty.Text = null;

            pnlLedger.Visible = false;

            SQL = "Delete from rParLedg ";
            InsUpDeleCall(SQL);
        }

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
        /// Closes the form only after the user confirms with Yes.
        /// </summary>
        public void CLOSE()
        {
            DialogResult dlgRes = MessageBox.Show("Are you sure to Close ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgRes == DialogResult.Yes)
            {
                this.Close();
            }
        }

        public void LIST()
        {

        }

        /// <summary>
        /// Runs the rights check, then rebuilds the ledger from the current party box and date
        /// pickers. Any exception, including a refused right, is shown as a warning and nothing is
        /// filled.
        /// </summary>
        public void SHOW()
        {
            try
            {
                // An ADMIN user, compared after trimming and upper-casing, skips the rights table
                // entirely.
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow drow = null;
                    try
                    {
                        // Single throws when zero rows or more than one row match this form's
                        // Name. The inner catch shows "User Rights Not Set" and leaves drow null,
                        // so the outer "Please Set User Rights" exception follows.
                        drow = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                                where r["FormName"].ToString() == this.Name
                                select r).Single();
                    }
                    catch (Exception ex)
                    { MessageBox.Show("User Rights Not Set", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error); }

                    if (drow != null)
                    {
                        // OpShow must convert to true. Otherwise the thrown message is shown by
                        // the outer catch and the grid is left untouched.
                        if (!Convert.ToBoolean(drow["OpShow"]))
                            throw new Exception("You Are Not Authorised To Use This Option");
                    }
                    else throw new Exception("Please Set User Rights");
                }

                // fillGridPartyDetail writes the opening balance into Rows[0] and the entries from
                // Rows[1] on, so it needs an empty grid here.
                dgvDetail.Rows.Clear();

                fillGridPartyDetail(txtParty.Text, dtpBillsFrom.Value, dtpBillsTo.Value);

            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Opens the report form as a sibling MDI child. No data is passed to it from this form.
        /// </summary>
        public void PRINT()
        {
            RptPartyLedger frm = new RptPartyLedger();
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }

        /// <summary>
        /// Signature used by ClickFired, which carries a voucher or booking number as a string.
        /// </summary>
        public delegate void DoubleClickBtn(String Bno);
        /// <summary>
        /// Static event raised in dgvDetail_CellDoubleClick with the number from column 1, right
        /// after frmTptBooking is shown.
        /// </summary>
        public static event DoubleClickBtn ClickFired;
        /// <summary>
        /// Rebuilds dgvDetail for one party. It repeats the rights check, resolves the party's
        /// group and code, loads entries in the date range, writes an opening row, appends entries
        /// with a running balance, fills narration and cheque by type, and adds a totals row. Any
        /// failure shows its message and leaves the grid partly built.
        /// </summary>
        public void fillGridPartyDetail(String party, DateTime fromDate, DateTime toDate)
        {
            try
            {
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow drow = null;
                    try
                    {
                        drow = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                                where r["FormName"].ToString() == this.Name
                                select r).Single();
                    }
                    catch (Exception ex)
                    { MessageBox.Show("User Rights Not Set", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error); }

                    if (drow != null)
                    {
                        if (!Convert.ToBoolean(drow["OpShow"]))
                            throw new Exception("You Are Not Authorised To Use This Option");
                    }
                    else throw new Exception("Please Set User Rights");
                }

                // The arguments are written back into the controls, because the queries below read
                // the dates from dtpBillsFrom and dtpBillsTo rather than from fromDate and toDate.
                txtParty.Text = party;
                dtpBillsFrom.Value = fromDate;
                dtpBillsTo.Value = toDate;

                // Looks the party up by exact name. If no row is found, Rows[0] throws, and the
                // catch below reports it before any row is added.
                SQL = "Select GroupName,LdgCode from V_ParMas where Party=? ";
                DataTable dtGrp = SelectionQuery(SQL, party);
                AcGroup = dtGrp.Rows[0][0].ToString().Trim();
                PCode = dtGrp.Rows[0][1].ToString();

                // Earliest StartDate over all financial years. It is compared with FinYrSt to tell
                // whether the current year is the first one.
                DateTime opDate = Convert.ToDateTime(GeneralClass.FindCode("Select MIN(StartDate) from mFinYear ", "mFinYear"));
                DataTable dtEntries = new DataTable();

                // Two query shapes differ only in the bill-number column. The second joins
                // transaction number and invoice number with '/' for CompType "TPT" companies that
                // are not of sub-type "Logistics".
                if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                {
                    // When the range starts on the year's first day, Opening entries are left out
                    // of the entry list, because row 0 takes the opening figures from them
                    // separately below.
                    if (dtpBillsFrom.Value == GeneralClass.FinYrSt)
                        SQL = " Select PLTranDate, PLTranNo, PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode=? and PLTranDate  between ? and ? and CompId=?  and PLTranType !='Opening' Order by PLTranDate,PlSerial ";
                    else
                        SQL = " Select PLTranDate, PLTranNo, PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode=? and PLTranDate  between ? and ? and CompId=?  Order By PLTranDate,PlSerial ";

                    // Dates are sent as yyyy-MM-dd strings. BETWEEN includes both ends, so entries
                    // dated exactly on From or To are included.
                    dtEntries = SelectionQuery(SQL, PCode, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"), GeneralClass.CompID);
                }
                else
                {
                    if (dtpBillsFrom.Value == GeneralClass.FinYrSt)
                        SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode=? and PLTranDate  between ? and ? and CompId=?  and PLTranType !='Opening' order by PLTranDate,PlSerial ";
                    else
                        SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode=? and PLTranDate  between ? and ? and CompId=?  order by PLTranDate,PlSerial ";

                    dtEntries = SelectionQuery(SQL, PCode, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"), GeneralClass.CompID);
                }

                dtEntries.Columns.Add("Balance", typeof(System.String));
                dtEntries.Columns.Add("Narration", typeof(System.String));
                dtEntries.Columns.Add("ChequeNo", typeof(System.String));

                // Row 0 is the opening row. Column 4 is debit and column 5 is credit, both
                // starting at "0", and the narration and cheque cells get a space.
                dgvDetail.Rows.Add();
                dgvDetail.Rows[0].Cells[3].Value = "OPENING";
                dgvDetail.Rows[0].Cells[4].Value = "0";
                dgvDetail.Rows[0].Cells[5].Value = "0";
                dgvDetail.Rows[0].Cells[8].Value = " ";
                dgvDetail.Rows[0].Cells[9].Value = " ";

                // Three ways to get the opening balance. In the first year, it comes from the
                // Opening entries or from year-to-date sums. In a later year, it is zero for
                // income, expense, sales, purchase and tax groups, and otherwise comes from sums
                // since the earliest year.
                if (opDate == GeneralClass.FinYrSt)
                {
                    if (dtpBillsFrom.Value == GeneralClass.FinYrSt)
                    {
                        // Takes the stored Opening entry without a date or company filter.
                        // PLpTotal goes to credit (column 5) and PLsTotal goes to debit (column
                        // 4).
                        SQL = " Select PLpTotal, PLsTotal from V_ParLed3 Where PlLdgCode=? and PlTranType='Opening' ";
                        DataTable dtOpening = SelectionQuery(SQL, PCode);

                        if (dtOpening.Rows.Count > 0)
                        {
                            if (dtOpening.Rows[0][0] is DBNull) dgvDetail.Rows[0].Cells[5].Value = "0";
                            else dgvDetail.Rows[0].Cells[5].Value = dtOpening.Rows[0][0].ToString();

                            if (dtOpening.Rows[0][1] is DBNull) dgvDetail.Rows[0].Cells[4].Value = "0";
                            else dgvDetail.Rows[0].Cells[4].Value = dtOpening.Rows[0][1].ToString();
                        }
                    }
                    else
                    {
                        // Sums every entry from the year's start to the day before From and nets
                        // the result into a single opening figure.
                        SQL = " Select SUM(PLpTotal), SUM(PLsTotal) from V_ParLed3 Where PlLdgCode=? and  PlTranDate between ?  and ? and CompId=? ";

                        // Example: From set to the 10th of a month gives an upper bound of the
                        // 9th, so the opening covers everything before the first day shown.
                        DataTable dtOpening = SelectionQuery(SQL, PCode, GeneralClass.FinYrSt.ToString("yyyy-MM-dd"), dtpBillsFrom.Value.AddDays(-1).ToString("yyyy-MM-dd"), GeneralClass.CompID);

                        if (dtOpening.Rows.Count > 0)
                        {
                            if (dtOpening.Rows[0][0] is DBNull) dgvDetail.Rows[0].Cells[5].Value = "0";
                            else dgvDetail.Rows[0].Cells[5].Value = dtOpening.Rows[0][0].ToString();

                            if (dtOpening.Rows[0][1] is DBNull) dgvDetail.Rows[0].Cells[4].Value = "0";
                            else dgvDetail.Rows[0].Cells[4].Value = dtOpening.Rows[0][1].ToString();

                            // Nets the two sums onto one side. Example: debit 5000 and credit 3000
                            // give debit 2000 and credit "0". Debit 1000 and credit 1500 give
                            // credit 500. Equal sums fall to the else branch and leave both sides
                            // zero.
                            if (Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value) > Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value))
                            {
                                dgvDetail.Rows[0].Cells[4].Value = Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value);
                                dgvDetail.Rows[0].Cells[5].Value = "0";
                            }
                            else
                            {
                                dgvDetail.Rows[0].Cells[5].Value = Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value);
                                dgvDetail.Rows[0].Cells[4].Value = "0";
                            }
                        }
                    }
                }
                else
                {
                    // For these account groups the opening is not carried from earlier years, so
                    // both sides stay "0".
                    if (AcGroup == "DIRECT INCOME" || AcGroup == "INDIRECT INCOME" || AcGroup == "DIRECT EXPENSE" || AcGroup == "INDIRECT EXPENSE" || AcGroup == "SALES" || AcGroup == "PURCHASE" || AcGroup == "SALES TAX" || AcGroup == "SALES TAX" || AcGroup == "PURCHASE TAX" || AcGroup == "SALES TAX (LOCAL)" || AcGroup == "SALES TAX (CENTRAL)" || AcGroup == "LOCAL PURCHASE" || AcGroup == "CENTRAL PURCHASE" || AcGroup == "PURCHASE TAX (LOCAL)" || AcGroup == "PURCHASE TAX (CENTRAL)")
                    {
                        dgvDetail.Rows[0].Cells[4].Value = "0";
                        dgvDetail.Rows[0].Cells[5].Value = "0";
                    }
                    else
                    {
                        // Same netting as the first-year case, but the sums start at the earliest
                        // financial year's start date, which carries the balance across years.
                        SQL = " Select SUM(PLpTotal), SUM(PLsTotal) from V_ParLed3 Where PlLdgCode=? and PlTranDate between  ? and ? and  CompId=? ";

                        DataTable dtOpening = SelectionQuery(SQL, PCode, opDate.ToString("yyyy-MM-dd"), dtpBillsFrom.Value.AddDays(-1).ToString("yyyy-MM-dd"), GeneralClass.CompID);

                        if (dtOpening.Rows.Count > 0)
                        {
                            if (dtOpening.Rows[0][0] is DBNull) dgvDetail.Rows[0].Cells[5].Value = "0";
                            else dgvDetail.Rows[0].Cells[5].Value = dtOpening.Rows[0][0].ToString();

                            if (dtOpening.Rows[0][1] is DBNull) dgvDetail.Rows[0].Cells[4].Value = "0";
                            else dgvDetail.Rows[0].Cells[4].Value = dtOpening.Rows[0][1].ToString();

                            if (Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value) > Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value))
                            {
                                dgvDetail.Rows[0].Cells[4].Value = Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value);
                                dgvDetail.Rows[0].Cells[5].Value = "0";
                            }
                            else
                            {
                                dgvDetail.Rows[0].Cells[5].Value = Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value);
                                dgvDetail.Rows[0].Cells[4].Value = "0";
                            }
                        }
                    }
                }

                decimal Bal = 0;
                decimal DrBal = 0;
                decimal CrBal = 0;

                // Each entry goes one row below its index because row 0 holds the opening. Columns
                // 0 to 6 take date, voucher number, bill number, type, debit, credit and ledger
                // code.
                for (int i = 0; i < dtEntries.Rows.Count; i++)
                {
                    dgvDetail.Rows.Add();
                    {
                        // The date is written with the current culture's date separator. ForIns
                        // parses it back with the same culture, so the two agree.
                        dgvDetail.Rows[i + 1].Cells[0].Value = Convert.ToDateTime(dtEntries.Rows[i][0]).ToString("dd/MM/yyyy");
                        dgvDetail.Rows[i + 1].Cells[1].Value = dtEntries.Rows[i][1].ToString();
                        dgvDetail.Rows[i + 1].Cells[2].Value = dtEntries.Rows[i][2].ToString();
                        dgvDetail.Rows[i + 1].Cells[3].Value = dtEntries.Rows[i][3].ToString();
                        dgvDetail.Rows[i + 1].Cells[4].Value = dtEntries.Rows[i][4].ToString();
                        dgvDetail.Rows[i + 1].Cells[5].Value = dtEntries.Rows[i][5].ToString();
                        dgvDetail.Rows[i + 1].Cells[6].Value = dtEntries.Rows[i][6].ToString();
                    }
                }

                DrBal = 0;
                CrBal = 0;

                // Walks every row, including the opening row, and keeps a running balance of debit
                // minus credit. Example: opening 2000 Dr, then debit 500 gives 2500 Dr, then
                // credit 3000 gives 500 Cr.
                for (int i = 0; i < dgvDetail.Rows.Count; i++)
                {
                    Bal = Bal + Convert.ToDecimal(dgvDetail.Rows[i].Cells[4].Value) - Convert.ToDecimal(dgvDetail.Rows[i].Cells[5].Value);

                    // A zero balance is shown as "0  Dr". A negative balance is shown as a
                    // positive number followed by "  Cr".
                    if (Bal >= 0)
                        dgvDetail.Rows[i].Cells[7].Value = Bal + "  Dr".ToString();
                    else
                        dgvDetail.Rows[i].Cells[7].Value = -Bal + "  Cr".ToString();


                    // These totals include the opening row, so they show the opening plus the
                    // period's movements.
                    DrBal = DrBal + Convert.ToDecimal(dgvDetail.Rows[i].Cells[4].Value);
                    CrBal = CrBal + Convert.ToDecimal(dgvDetail.Rows[i].Cells[5].Value);

                    dgvDetail.Rows[i].Cells[8].Value = "";
                    dgvDetail.Rows[i].Cells[9].Value = "";

                    // Fills narration (column 8) and cheque (column 9) by entry type. The opening
                    // row's type "OPENING" hits default, so both cells stay "".
                    switch (dgvDetail.Rows[i].Cells[3].Value.ToString().Trim())
                    {
                        case "Receipt":
                            SQL = " Select RecNarration, RecChNo from vReceipt Where RecNo=? ";

                            // Rows[0] throws when no receipt matches the voucher number. The outer
                            // catch then shows the error and the remaining rows and the totals row
                            // are not built.
                            DataTable dt = SelectionQuery(SQL, dgvDetail.Rows[i].Cells[1].Value.ToString());
                            dgvDetail.Rows[i].Cells[8].Value = dt.Rows[0][0].ToString();
                            if (!(dt.Rows[0][1] is DBNull))
                            {
                                // The cheque number is copied only when it is neither DBNull nor
                                // blank after trimming; otherwise column 9 stays "".
                                if (dt.Rows[0][1].ToString().Trim() != "") dgvDetail.Rows[i].Cells[9].Value = dt.Rows[0][1].ToString();
                            }
                            break;
                        case "Payment":
                            SQL = " Select PayNarration, PayChNo from vPayment Where PayNo=? ";

                            DataTable dtPayment = SelectionQuery(SQL, dgvDetail.Rows[i].Cells[1].Value.ToString());
                            dgvDetail.Rows[i].Cells[8].Value = dtPayment.Rows[0][0].ToString();
                            if (!(dtPayment.Rows[0][1] is DBNull))
                            {
                                if (dtPayment.Rows[0][1].ToString().Trim() != "") dgvDetail.Rows[i].Cells[9].Value = dtPayment.Rows[0][1].ToString();
                            }

                            break;
                        case "Contra":
                            SQL = " Select ConNarration, ConChNo from vContra Where ConNo=? ";

                            DataTable dtCon = SelectionQuery(SQL, dgvDetail.Rows[i].Cells[1].Value.ToString());
                            dgvDetail.Rows[i].Cells[8].Value = dtCon.Rows[0][0].ToString();
                            if (!(dtCon.Rows[0][1] is DBNull))
                            {
                                if (dtCon.Rows[0][1].ToString().Trim() != "") dgvDetail.Rows[i].Cells[9].Value = dtCon.Rows[0][1].ToString();
                            }


                            break;
                        case "Journal":
                            // FindValue returns "" when the journal is missing, so these types
                            // never stop the loop.
                            dgvDetail.Rows[i].Cells[8].Value = FindValue("Select JorNarration from vJournal Where JorNo=? ", dgvDetail.Rows[i].Cells[1].Value.ToString());
                            dgvDetail.Rows[i].Cells[9].Value = " ";
                            break;
                        case "Credit Note":
                            dgvDetail.Rows[i].Cells[8].Value = FindValue("Select CnNarration from vCreditNote Where CnNo=? ", dgvDetail.Rows[i].Cells[1].Value.ToString());
                            dgvDetail.Rows[i].Cells[9].Value = " ";
                            break;
                        case "Debit Note":
                            dgvDetail.Rows[i].Cells[8].Value = FindValue("Select DnNarration from vDebitNote Where DnNo=? ", dgvDetail.Rows[i].Cells[1].Value.ToString());
                            dgvDetail.Rows[i].Cells[9].Value = " ";
                            break;
                        case "Freight Charges":
                            // Finds the other ledger posted as 'Freight Paid' under the same
                            // transaction number, and the booking's destination station. These
                            // become "Veh :<party> Station :<district>".
                            string AcCode = FindValue("Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Freight Paid' ", dgvDetail.Rows[i].Cells[1].Value.ToString());
                            string StCode = FindValue("Select ToStation from tptBookingRegister Where BookingNo=?", dgvDetail.Rows[i].Cells[1].Value.ToString());
                            dgvDetail.Rows[i].Cells[8].Value = "Veh :" + FindValue("Select Party from mLedger where LdgCode=? ", AcCode) + " Station :" + FindValue("Select District from mDistrict Where DstCode=? ", StCode);
                            dgvDetail.Rows[i].Cells[9].Value = " ";
                            break;
                        case "Labour Charges":
                            AcCode = FindValue("Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Labour Paid' ", dgvDetail.Rows[i].Cells[1].Value.ToString());
                            StCode = FindValue("Select ToStation from tptBookingRegister Where BookingNo=?", dgvDetail.Rows[i].Cells[1].Value.ToString());
                            dgvDetail.Rows[i].Cells[8].Value = "Veh :" + FindValue("Select Party from mLedger where LdgCode=? ", AcCode) + " Station :" + FindValue("Select District from mDistrict Where DstCode=? ", StCode);
                            dgvDetail.Rows[i].Cells[9].Value = " ";
                            break;
                        case "Freight Paid":
                            // Outside Logistics, the counterpart is the 'Freight Charges' posting.
                            // In Logistics, the challan gives destination, broker and vehicle
                            // instead.
                            if (GeneralClass.CompSubType != "Logistics")
                            {
                                AcCode = FindValue("Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Freight Charges' ", dgvDetail.Rows[i].Cells[1].Value.ToString());
                                StCode = FindValue("Select ToStation from tptBookingRegister Where BookingNo=?", dgvDetail.Rows[i].Cells[1].Value.ToString());
                                dgvDetail.Rows[i].Cells[8].Value = "To :" + FindValue("Select Party from mLedger where LdgCode=? ", AcCode) + " Station :" + FindValue("Select District from mDistrict Where DstCode=? ", StCode);

                            }
                            else
                            {
                                SQL = " Select V_TptDocChallanRep.ToStn as ToStn, Broker, Vehicle from tptDocChallanDetails join V_TptBookingDocket on  tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo Where tptDocChallanDetails.tSchChallanNo=? ";
                                DataTable dtChallan = SelectionQuery(SQL, dgvDetail.Rows[i].Cells[1].Value.ToString());
                                // With LedgerMaintainOf "Broker" the text shows the vehicle,
                                // otherwise the broker. Column 9 keeps the "" set above.
                                if (GeneralClass.LedgerMaintainOf == "Broker")
                                    dgvDetail.Rows[i].Cells[8].Value = "To : " + dtChallan.Rows[0][0].ToString() + " , Vehicle : " + dtChallan.Rows[0][2].ToString();
                                else
                                    dgvDetail.Rows[i].Cells[8].Value = "To : " + dtChallan.Rows[0][0].ToString() + " , Broker : " + dtChallan.Rows[0][1].ToString();
                            }
                            break;
                        case "Vasuli":
                            // Outside Logistics a Vasuli row keeps empty narration and cheque.
                            if (GeneralClass.CompSubType == "Logistics")
                            {
                                SQL = " Select V_TptDocChallanRep.ToStn as ToStn, Broker, Vehicle from tptDocChallanDetails join V_TptBookingDocket on  tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo Where tptDocChallanDetails.tSchChallanNo=? ";
                                DataTable dtChallan = SelectionQuery(SQL, dgvDetail.Rows[i].Cells[1].Value.ToString());
                                if (GeneralClass.LedgerMaintainOf == "Broker")
                                    dgvDetail.Rows[i].Cells[8].Value = "To : " + dtChallan.Rows[0][0].ToString() + " , Vehicle : " + dtChallan.Rows[0][2].ToString();
                                else
                                    dgvDetail.Rows[i].Cells[8].Value = "To : " + dtChallan.Rows[0][0].ToString() + " , Broker : " + dtChallan.Rows[0][1].ToString();
                            }
                            break;
                        case "Labour Paid":
                            AcCode = FindValue("Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Labour Charges' ", dgvDetail.Rows[i].Cells[1].Value.ToString());
                            StCode = FindValue("Select ToStation from tptBookingRegister Where BookingNo=?", dgvDetail.Rows[i].Cells[1].Value.ToString());
                            dgvDetail.Rows[i].Cells[8].Value = "To :" + FindValue("Select Party from mLedger where LdgCode=? ", AcCode) + " Station :" + FindValue("Select District from mDistrict Where DstCode=? ", StCode);
                            break;
                        case "Paid Advance":
                            if (GeneralClass.CompSubType == "Logistics")
                            {
                                // This challan query also returns the cheque number as its fourth
                                // column, which goes to column 9 in both branches.
                                SQL = " Select V_TptDocChallanRep.ToStn as ToStn, Broker, Vehicle , tSchChequeNo from tptDocChallanDetails join V_TptBookingDocket on  tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo Where tptDocChallanDetails.tSchChallanNo=? ";
                                DataTable dtChallan = SelectionQuery(SQL, dgvDetail.Rows[i].Cells[1].Value.ToString());
                                if (GeneralClass.LedgerMaintainOf == "Broker")
                                {
                                    dgvDetail.Rows[i].Cells[9].Value = dtChallan.Rows[0][3].ToString();
                                    dgvDetail.Rows[i].Cells[8].Value = "To : " + dtChallan.Rows[0][0].ToString() + " , Vehicle : " + dtChallan.Rows[0][2].ToString();
                                }
                                else
                                {
                                    dgvDetail.Rows[i].Cells[9].Value = dtChallan.Rows[0][3].ToString();
                                    dgvDetail.Rows[i].Cells[8].Value = "To : " + dtChallan.Rows[0][0].ToString() + " , Broker : " + dtChallan.Rows[0][1].ToString();
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }

                // Shows the totals summed in the balance loop, opening row included.
                txtTotalDr.Text = DrBal.ToString();
                txtTotalCr.Text = CrBal.ToString();

                // Sums the same two columns again as doubles, for the totals row. Here they are
                // rounded to two decimals.
                double Dr = Convert.ToDouble(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[4].Value)));
                double Cr = Convert.ToDouble(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[5].Value)));

                // The totals row has no type value. dgvDetail_CellDoubleClick relies on that null
                // to do nothing, and ForIns stops before this last row.
                dgvDetail.Rows.Add();
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[4].Value = Math.Round(Dr, 2).ToString();
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[5].Value = Math.Round(Cr, 2).ToString();
                // The closing balance is copied from the last entry row (or from the opening row
                // if there are no entries).
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[7].Value = dgvDetail.Rows[dgvDetail.Rows.Count - 2].Cells[7].Value;
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = System.Drawing.Color.Blue;
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.White;

                // Mirrors the closing balance into the footer box.
                txtBalance.Text = dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[7].Value.ToString();
                pnlLedger.Visible = false;
                dgvDetail.Focus();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Leaving the To date rebuilds the grid first, then rewrites rParLedg from it. ForIns
        /// reads the grid, so this order matters.
        /// </summary>
        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            SHOW();
            ForIns();
        }

        private void CleanGrid()
        {
            //Columns
            for (int I = dgvDetail.ColumnCount; I > 0; I--)
            { dgvDetail.Columns.RemoveAt(I - 1); }

            //Rows
            for (int I = dgvDetail.RowCount - 1; I > 0; I--)
            { dgvDetail.Rows.RemoveAt(I); }
        }

        private void cbParty_Leave(object sender, EventArgs e)
        {
            // Shows the place of the party row last entered in the list.
            lblPlace.Text = Pplace;
        }

        /// <summary>
        /// Replaces the contents of rParLedg with the grid rows, one insert per row. Every row
        /// except the final totals row is written.
        /// </summary>
        public void ForIns()
        {
            try
            {
                // Clearing first keeps each run's rows separate from the previous run's rows.
                SQL = " Delete from rParLedg ";
                InsUpDeleCall(SQL);

                for (int i = 0; i < dgvDetail.Rows.Count - 1; i++)
                {
                    // On the opening row, the voucher and bill numbers are blanked and the From
                    // date is written into the Date cell. This is needed because row 0 has no date
                    // of its own, and the date parse below would fail on it.
                    if (i == 0 || i == dgvDetail.Rows.Count - 1)
                    {
                        // These edits change the grid itself, so the opening row shows the From
                        // date and blank numbers on screen after the report rows are written.
                        dgvDetail.Rows[i].Cells[2].Value = "";
                        dgvDetail.Rows[i].Cells[1].Value = "";
                        dgvDetail.Rows[i].Cells[0].Value = dtpBillsFrom.Value.ToString("dd/MM/yyyy");
                        dgvDetail.Rows[i].Cells[8].Value = "";
                        dgvDetail.Rows[i].Cells[9].Value = "";
                    }


                    // Values bind in this order: company, serial, bill number, voucher number,
                    // date, type, debit, credit, balance text, party code, From, To, narration and
                    // cheque.
                    SQL = " Insert into rParLedg values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";

                    // The serial is the grid row index, so row 0 is the opening row. If one insert
                    // fails, the catch stops the loop and the rows already inserted remain.
                    InsUpDeleCall(SQL, GeneralClass.CompID, i, dgvDetail.Rows[i].Cells[2].Value.ToString().Trim(), dgvDetail.Rows[i].Cells[1].Value.ToString().Trim(), DateTime.ParseExact(Convert.ToString(dgvDetail.Rows[i].Cells[0].Value), "dd/MM/yyyy", CultureInfo.CurrentCulture).ToString("yyyy-MM-dd"), Convert.ToString(dgvDetail.Rows[i].Cells[3].Value), Convert.ToString(dgvDetail.Rows[i].Cells[4].Value), Convert.ToString(dgvDetail.Rows[i].Cells[5].Value), Convert.ToString(dgvDetail.Rows[i].Cells[7].Value), PCode, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"), dgvDetail.Rows[i].Cells[8].Value.ToString().Trim(), dgvDetail.Rows[i].Cells[9].Value.ToString().Trim());
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the two footer labels for the row the user moves onto. lblNarration gets the
        /// counterpart party and lblRecvNo gets voucher details. Any error is swallowed, so the
        /// labels may stay blank.
        /// </summary>
        private void dgvDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataTable dt = new DataTable();
            try
            {
                if (dgvDetail.RowCount > 0)
                {
                    lblNarration.Text = "";
                    lblRecvNo.Text = "";
                    // Rows with both amounts at zero are skipped. An empty cell converts to 0, so
                    // such rows only have their labels cleared.
                    if (Convert.ToSingle(dgvDetail.CurrentRow.Cells[4].Value) > 0 || Convert.ToSingle(dgvDetail.CurrentRow.Cells[5].Value) > 0)
                    {
                        switch (dgvDetail.CurrentRow.Cells[3].Value.ToString().Trim())
                        {
                            case "Sale":
                                // Sale rows look up by the bill number in column 2. All the other
                                // types use the voucher number in column 1.
                                lblNarration.Text = FindValue("Select Party from mLedger join tPartyLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode where PLCredit >0 and PLTranNo=? ", dgvDetail.CurrentRow.Cells[2].Value.ToString());
                                break;
                            case "Purchase":
                                lblRecvNo.Text = "Receiving No. " + dgvDetail.CurrentRow.Cells[1].Value.ToString();
                                lblNarration.Text = FindValue("Select Party from mLedger join tPartyLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode where PLDebit >0 and PLTranNo=? ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                break;
                            case "Payment":
                                // Builds lblRecvNo as an optional cheque prefix, then the
                                // narration, then each bill-adjustment narration followed by " ,".
                                if (dgvDetail.CurrentRow.Cells[9].Value.ToString().Trim() != "") lblRecvNo.Text = "DD/Ch.No. " + dgvDetail.CurrentRow.Cells[9].Value.ToString().TrimEnd() + " , ";

                                lblRecvNo.Text += dgvDetail.CurrentRow.Cells[8].Value.ToString();

                                SQL = "Select PlaNarration from tParLedgBillAdjust Where PlaTranNo=? ";
                                dt = SelectionQuery(SQL, dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                if (dt.Rows.Count > 0)
                                {
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        lblRecvNo.Text = lblRecvNo.Text + dt.Rows[i][0].ToString() + " ,";
                                    }
                                }

                                // For a payment the counterpart is the ledger credited under the
                                // same transaction number. For a receipt, below, it is the ledger
                                // debited.
                                lblNarration.Text = FindValue("Select Party from mLedger join tPartyLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode where PLCredit >0 and PLTranNo=? ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                break;
                            case "Receipt":
                                if (dgvDetail.CurrentRow.Cells[9].Value.ToString().Trim() != "") lblRecvNo.Text = "DD/Ch.No. " + dgvDetail.CurrentRow.Cells[9].Value.ToString().TrimEnd() + " , ";

                                lblRecvNo.Text += dgvDetail.CurrentRow.Cells[8].Value.ToString();
                                string SQL1 = "Select PlaNarration from tParLedgBillAdjust Where PlaTranNo=? ";
                                DataTable dtAdjust = new DataTable();
                                dtAdjust = SelectionQuery(SQL1, dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                if (dtAdjust.Rows.Count > 0)
                                {
                                    for (int i = 0; i < dtAdjust.Rows.Count; i++)
                                    {
                                        lblRecvNo.Text = lblRecvNo.Text + dtAdjust.Rows[i][0].ToString() + " ,";
                                    }
                                }

                                // Appends the receipt's VouManNo after the adjustment list.
                                // FindValue gives "" when there is none.
                                lblRecvNo.Text = lblRecvNo.Text + FindValue("Select VouManNo from vReceipt Where RecNo=? ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                lblNarration.Text = FindValue("Select Party from mLedger join tPartyLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode where PLDebit >0 and PLTranNo=? ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                break;
                            case "Journal":
                                // Unlike the grid fill, this journal lookup is limited to the
                                // current company and financial year code.
                                SQL = " Select JorNarration from vJournal Where JorNo=?  and CompID=? and FnYrCode=? ";
                                DataTable dtJournal = SelectionQuery(SQL, dgvDetail.CurrentRow.Cells[1].Value.ToString(), GeneralClass.CompID, GeneralClass.FnYrCode);
                                if (dtJournal.Rows.Count > 0) lblRecvNo.Text = dtJournal.Rows[0][0].ToString();
                                // When this party is credited, the label shows the debited ledger;
                                // otherwise it shows the credited ledger.
                                if (Convert.ToSingle(dgvDetail.CurrentRow.Cells[5].Value) > 0)
                                    lblNarration.Text = FindValue("Select Party from mLedger join tPartyLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode where PLDebit >0 and PLTranNo=? ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                else
                                    lblNarration.Text = FindValue("Select Party from mLedger join tPartyLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode where PLCredit >0 and PLTranNo=? ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                break;
                            case "Freight Charges":
                                // Same counterpart-and-station lookup as the grid fill, plus the
                                // booking's transport remarks as the narration.
                                string AcCode = FindValue("Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Freight Paid' ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                string StCode = FindValue("Select ToStation from tptBookingRegister Where BookingNo=?", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                lblRecvNo.Text = "Veh :" + FindValue("Select Party from mLedger where LdgCode=? ", AcCode) + " Station :" + FindValue("Select District from mDistrict Where DstCode=? ", StCode);
                                lblNarration.Text = "Remarks : " + FindValue("Select RemarksTpt from V_TptBooking Where BookingNo=? ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                break;
                            case "Labour Charges":
                                AcCode = FindValue("Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Labour Paid' ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                StCode = FindValue("Select ToStation from tptBookingRegister Where BookingNo=?", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                lblRecvNo.Text = "Veh :" + FindValue("Select Party from mLedger where LdgCode=? ", AcCode) + " Station :" + FindValue("Select District from mDistrict Where DstCode=? ", StCode);
                                lblNarration.Text = "Remarks : " + FindValue("Select RemarksTpt from V_TptBooking Where BookingNo=? ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                break;
                            case "Received Advance":
                                AcCode = FindValue("Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Paid Advance' ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                StCode = FindValue("Select ToStation from tptBookingRegister Where BookingNo=?", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                lblRecvNo.Text = "Veh :" + FindValue("Select Party from mLedger where LdgCode=? ", AcCode) + " Station :" + FindValue("Select District from mDistrict Where DstCode=? ", StCode);
                                lblNarration.Text = "Remarks : " + FindValue("Select RemarksTpt from V_TptBooking Where BookingNo=? ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                break;
                            case "Mamul Paid":
                                AcCode = FindValue("Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Mamul Received' ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                lblRecvNo.Text = FindValue("Select Party from mLedger where LdgCode=? ", AcCode);
                                lblNarration.Text = "Remarks : " + FindValue("Select RemarksTpt from V_TptBooking Where BookingNo=? ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                break;
                            case "Freight Paid":
                                // The paid-side types show the counterpart party and the vehicle
                                // remarks instead of the transport remarks.
                                AcCode = FindValue("Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Freight Charges' ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                lblRecvNo.Text = FindValue("Select Party from mLedger where LdgCode=? ", AcCode);
                                lblNarration.Text = "Remarks : " + FindValue("Select RemarksVeh from V_TptBooking Where BookingNo=? ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                break;
                            case "Labour Paid":
                                AcCode = FindValue("Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Labour Charges' ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                lblRecvNo.Text = FindValue("Select Party from mLedger where LdgCode=? ", AcCode);
                                lblNarration.Text = "Remarks : " + FindValue("Select RemarksVeh from V_TptBooking Where BookingNo=? ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                break;
                            case "Paid Advance":
                                AcCode = FindValue("Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Received Advance' ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                lblRecvNo.Text = FindValue("Select Party from mLedger where LdgCode=? ", AcCode);
                                lblNarration.Text = "Remarks : " + FindValue("Select RemarksVeh from V_TptBooking Where BookingNo=? ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                break;
                            case "Mamul Received":
                                AcCode = FindValue("Select PLLdgCode from tPartyLedger Where PLTranNo=? and PLTranType='Mamul Paid' ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                lblRecvNo.Text = FindValue("Select Party from mLedger where LdgCode=? ", AcCode);
                                lblNarration.Text = "Remarks : " + FindValue("Select RemarksVeh from V_TptBooking Where BookingNo=? ", dgvDetail.CurrentRow.Cells[1].Value.ToString());
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception e1)
            {

            }
        }

        private void cbParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                dtpBillsFrom.Focus();
            }
        }

        private void dtpBillsFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                // On Enter, finds the party's latest transaction date. With no transactions,
                // FindValue gives "" and the To date is used unchanged.
                string LastTx = FindValue("Select Max(PLTranDate) from tPartyLedger Where PLLdgCode=? ", PCode);
                DateTime LastDt = LastTx == "" ? dtpBillsTo.Value : Convert.ToDateTime(LastTx);

                // Unless To is the year end, an earlier To date is moved up to the last
                // transaction. Example: To on the 5th and last entry on the 20th gives To on the
                // 20th. A To date later than that is kept.
                if (dtpBillsTo.Value != GeneralClass.FinyrEnd)
                {
                    if (dtpBillsTo.Value < LastDt) dtpBillsTo.Value = LastDt;
                }

                dtpBillsTo.Focus();
            }
        }

        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                dgvDetail.Focus();
            }
        }

        /// <summary>
        /// Opens the form that holds the voucher on the double-clicked row. Voucher numbers come
        /// from column 1, and details are handed over through GeneralClass statics.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The totals row, and any row never given a type, has a null type and opens nothing.
            if (dgvDetail.CurrentRow.Cells[3].Value == null) return;
            switch (dgvDetail.CurrentRow.Cells[3].Value.ToString())
            {
                case "Freight Charges":
                case "Labour Charges":
                case "Received Advance":
                case "Mamul Paid":
                case "Freight Paid":
                case "Labour Paid":
                case "Paid Advance":
                case "Mamul Received":
                    // Transport entries open the booking form only outside Logistics. ClickFired
                    // then passes it the booking number.
                    if (GeneralClass.CompSubType != "Logistics")
                    {
                        frmTptBooking frm = new frmTptBooking();
                        frm.MdiParent = this.MdiParent;
                        frm.Show();
                        ClickFired(dgvDetail.CurrentRow.Cells[1].Value.ToString());
                    }
                    break;
                case "Sale":
                    // isfromDoubleclick is true only across the Show call. The new form is created
                    // and shown with it set, and it is reset immediately after.
                    GeneralClass.BillChallanMode = "Invoice";
                    GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                    GeneralClass.isfromDoubleclick = true;
                    frmSale ims = new frmSale();
                    ims.MdiParent = this.MdiParent;
                    ims.Show();
                    GeneralClass.isfromDoubleclick = false;

                    break;
                case "Purchase":
                    GeneralClass.BillChallanMode = "Invoice";
                    GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                    GeneralClass.isfromDoubleclick = true;
                    frmPurchase fim = new frmPurchase();
                    fim.MdiParent = this.MdiParent;
                    fim.Show();
                    GeneralClass.isfromDoubleclick = false;
                    break;
                case "Payment":
                    // Voucher forms also receive the voucher type and this party's code before
                    // they are shown.
                    GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                    GeneralClass.VoucherType = "Payment";
                    GeneralClass.PartCode = PCode;
                    GeneralClass.isfromDoubleclick = true;
                    frmVoucherEntry fput = new frmVoucherEntry();
                    fput.MdiParent = this.MdiParent;
                    fput.Show();
                    GeneralClass.isfromDoubleclick = false;
                    break;
                case "Receipt":
                    GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                    GeneralClass.VoucherType = "Receipt";
                    GeneralClass.PartCode = PCode;
                    GeneralClass.isfromDoubleclick = true;
                    frmVoucherEntry frcp = new frmVoucherEntry();
                    frcp.MdiParent = this.MdiParent;
                    frcp.Show();
                    GeneralClass.isfromDoubleclick = false;
                    break;
                case "Journal":

                    GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                    GeneralClass.VoucherType = "Journal";
                    GeneralClass.PartCode = PCode;
                    GeneralClass.isfromDoubleclick = true;
                    frmVoucherEntry frjnr = new frmVoucherEntry();
                    frjnr.MdiParent = this.MdiParent;
                    frjnr.Show();
                    GeneralClass.isfromDoubleclick = false;
                    break;
                case "Contra":
                    GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                    GeneralClass.VoucherType = "Contra";
                    GeneralClass.PartCode = PCode;
                    GeneralClass.isfromDoubleclick = true;
                    frmVoucherEntry frcnt = new frmVoucherEntry();
                    frcnt.MdiParent = this.MdiParent;
                    frcnt.Show();
                    GeneralClass.isfromDoubleclick = false;
                    break;
                default:
                    break;
            }

            // Runs after the switch and matches on substrings, so types that merely contain
            // "Purchase Amount" or "Sale Amount" (or the tax variants) also open the purchase or
            // sale form.
            if (dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Purchase Amount") || dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Purchase Tax"))
            {
                GeneralClass.BillChallanMode = "Invoice";
                GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                GeneralClass.isfromDoubleclick = true;
                frmPurchase fmp = new frmPurchase();
                fmp.MdiParent = this.MdiParent;
                fmp.Show();
                GeneralClass.isfromDoubleclick = false;
            }
            else if (dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Sale Amount") || dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Sale Tax"))
            {
                GeneralClass.BillChallanMode = "Invoice";
                GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                GeneralClass.isfromDoubleclick = true;
                frmSale frms = new frmSale();
                frms.MdiParent = this.MdiParent;
                frms.Show();
                GeneralClass.isfromDoubleclick = false;
            }
        }

        private void dtpBillsFrom_Leave(object sender, EventArgs e)
        {
            // Only warns. The earlier date stays in the picker and is still used.
            if (dtpBillsFrom.Value < Convert.ToDateTime("2014-04-01")) MessageBox.Show("Date before 01/04/2014 is not allowed", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void txtParty_Enter(object sender, EventArgs e)
        {
            // Setting a space and then "" raises TextChanged twice. The second search uses just
            // "%", so entering an empty box lists every party.
            if (txtParty.Text.Trim() == "")
            {
                txtParty.Text = " ";
                txtParty.Text = "";
            }
        }

        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves into the party list. F2 opens the ledger master form as another MDI
            // child.
            if (e.KeyData == Keys.Down) dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger ict = new frmLedger();
                ict.MdiParent = this.MdiParent;
                ict.Show();
            }
        }

        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                // Replaces the typed text with the last highlighted party name. Assigning the text
                // reruns the search, and the panel is hidden again below.
                txtParty.Text = Pname;

                if (txtParty.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtParty.Focus();
                }
                else
                {
                    pnlLedger.Visible = false;
                    dtpBillsFrom.Focus();
                }
            }
        }

        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Lists parties whose name starts with the typed text. The balance is sales plus
                // debits minus purchases plus credits, and column 7 shows it as "<n> Dr" when
                // positive, otherwise negated with " Cr" (zero gives "0 Cr").
                SQL = " Select Party,Place,ConPerson,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , GroupName, Tin   from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where party like ?  Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile, GroupName, Tin Order by Party ";
                DataTable dt = SelectionQuery(SQL, txtParty.Text + "%");

                if (dt.Rows.Count > 0)
                {
                    // A blank row is added after the matches. Moving through the list onto it sets
                    // Pname, Pplace and PCode to "".
                    DataRow blankRow = dt.NewRow();
                    dt.Rows.InsertAt(blankRow, dt.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dt;
                }
                else pnlLedger.Visible = false;

                // Column indexes follow the SELECT order: 0 Party, 1 Place, 3 Balance, 4 code, 5
                // Address, 6 Mobile, 7 Dr/Cr text. When no search has matched yet, the grid has no
                // columns, and the empty catch ignores the error.
                dgvPartyDetails.Columns[0].Width = 431;
                dgvPartyDetails.Columns[1].Width = 115;
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].HeaderText = "Balance";
                dgvPartyDetails.Columns[7].Width = 131;
                dgvPartyDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            }
            catch (Exception e1)
            {
            }
        }

        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Return)
                {
                    // Reads the row just above CurrentRow. Any failure here, such as a blank cell,
                    // is silently ignored by the empty catch.
                    int index = dgvPartyDetails.CurrentRow.Index - 1;
                    Pname = dgvPartyDetails.Rows[index].Cells[0].Value.ToString();
                    Pplace = dgvPartyDetails.Rows[index].Cells[1].Value.ToString();
                    // Column 4 is PlLdgCode from the search, so PCode follows the chosen row.
                    PCode = dgvPartyDetails.Rows[index].Cells[4].Value.ToString();

                    txtParty.Text = Pname;
                    pnlLedger.Visible = false;
                    dtpBillsFrom.Focus();
                }
                else if (e.KeyChar == (char)Keys.Escape) txtParty.Focus();
            }
            catch (Exception e1) { }
        }

        /// <summary>
        /// Keeps the selected party and the detail labels in step with the highlighted row. DBNull
        /// values in the blank last row become "".
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                PCode = dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value.ToString();

                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                // Column 8 is GroupName and column 9 is Tin in the search result.
                lblLedgAcGroup.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[8].Value.ToString();
                lblLedgTinNo.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[9].Value.ToString();
            }
        }

        private void dgvDetail_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape returns focus to the party box to start another lookup.
            if (e.KeyChar == (char)Keys.Escape) txtParty.Focus();
        }

        private void txtParty_Leave(object sender, EventArgs e)
        {

        }

        private void dtpBillsTo_Enter(object sender, EventArgs e)
        {
            // Empties the grid on entering the To date. fillGridPartyDetail writes from Rows[0] on
            // when Leave rebuilds it, so it needs the grid empty.
            dgvDetail.Rows.Clear();
        }
    }
}
