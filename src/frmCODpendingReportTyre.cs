/*
 * Builds a per-party report of purchase bills for a chosen charge type and shows it in a read-only
 * grid with a total. Leaving the party box looks up that party's ledger code and rates into
 * fields. Leaving the To date runs SHOW, which clears the grid, rebuilds its columns through
 * GridSetting and fills its rows through fillGridPartyDetail. Every query goes through
 * SelectionQuery with positional parameters. Types 0 to 2 compute a charge per bill from the
 * stored rates, while types 3 and 4 list ledger adjustments with a running balance.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmCODpendingReportTyre : Form, ICommon
    {
        #region VARIABLE DECLERATION

        /// <summary>
        /// Holds the text of the query being run; each method overwrites it before calling
        /// SelectionQuery, so nothing carries over between calls.
        /// </summary>
        string SQL = string.Empty;
        /// <summary>
        /// Ledger code of the chosen party, set by cbParty_Leave and passed as the first parameter
        /// of every report query; it stays empty until a party name is matched.
        /// </summary>
        string CodeParty = string.Empty;
        float CodDays = 0;
        /// <summary>
        /// CodPer feeds the COD interest, PpdPer the PPD charge and QpdPer the QTD charge; all
        /// three are read from the party's ledger row.
        /// </summary>
        float CodPer = 0;
        float PpdPer = 0;
        float QpdPer = 0;
        /// <summary>
        /// Running sum for the current report, reset at the start of each fill; for types 3 and 4
        /// it doubles as the running balance.
        /// </summary>
        float TotalIntAmt = 0;

        #endregion


        #region FORM EVENTS

        public frmCODpendingReportTyre()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places the form at a fixed screen position and loads the party list; the grid stays
        /// empty until SHOW runs.
        /// </summary>
        private void fromCODpendingReportTyre_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        #endregion


        #region USER DEFINED FUNCTIONS

        /// <summary>
        /// OleDb binds "?" markers by position, not by name, so values must come in the same order
        /// as the markers in the SQL. The adapter names the first table it fills "Table", and the
        /// table collection's name lookup falls back to a case-insensitive match, so "table" finds
        /// it.
        /// </summary>
        private System.Data.DataTable SelectionQuery(string SQL, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con);
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value);
            OleDbDataAdapter adaptor = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adaptor.Fill(ds);
            System.Data.DataTable dtbl = new System.Data.DataTable();
            dtbl = ds.Tables["table"];
            return dtbl;
        }

        /// <summary>
        /// Lists every SUNDRY CREDITORS ledger by name, sorted. Binding plain strings makes
        /// cbParty.Text a party name, which is the key cbParty_Leave looks up.
        /// </summary>
        private void fillParties()
        {
            SQL = " Select Party from V_Led Where GroupName='SUNDRY CREDITORS' order by Party ";

            System.Data.DataTable dtbl = SelectionQuery(SQL);
            

            var parties = (from DataRow r in dtbl.AsEnumerable()
                         select r["Party"].ToString()).ToList();
            this.cbParty.DataSource = parties;
        }

        /// <summary>
        /// Only adds columns and never removes any, so callers must clear Columns first or the set
        /// doubles. With no type chosen (SelectedIndex -1) the last branch's layout is used, but
        /// fillGridPartyDetail then adds no rows.
        /// </summary>
        private void GridSetting()
        {
            if (cbType.SelectedIndex == 0)
            {
                this.dgvDetail.Columns.Add("0", "Recv.No.");
                this.dgvDetail.Columns.Add("1", "Recv.Date");
                this.dgvDetail.Columns.Add("2", "Bill.No.");
                this.dgvDetail.Columns.Add("3", "Bill Date");
                this.dgvDetail.Columns.Add("4", "Bill Amount");
                this.dgvDetail.Columns.Add("5", "Paid Date");
                this.dgvDetail.Columns.Add("6", "Paid Amount");
                this.dgvDetail.Columns.Add("7", "Amount");
                dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (cbType.SelectedIndex == 1 || cbType.SelectedIndex == 2)
            {

                this.dgvDetail.Columns.Add("0", "Recv.No.");
                this.dgvDetail.Columns.Add("1", "Recv.Date");
                this.dgvDetail.Columns.Add("2", "Bill.No.");
                this.dgvDetail.Columns.Add("3", "Bill Date");
                this.dgvDetail.Columns.Add("4", "Bill Amount");
                this.dgvDetail.Columns.Add("5", "Amount");
                dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else
            {
                // Types 3 and 4 share this layout: Purchase is the ledger credit, Receipt the
                // debit, and Balance the running total after each row.
                this.dgvDetail.Columns.Add("0", "Recv.No.");
                this.dgvDetail.Columns.Add("1", "Recv.Date");
                this.dgvDetail.Columns.Add("2", "Type");
                this.dgvDetail.Columns.Add("3", "Purchase");
                this.dgvDetail.Columns.Add("4", "Receipt");
                this.dgvDetail.Columns.Add("5", "Balance");
                dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; 
            }
        }

        /// <summary>
        /// Grid row i is written right after Rows.Add, which lines it up with source row i only
        /// because SHOW cleared every row first. Dates go to the queries as yyyy-MM-dd strings, and
        /// BETWEEN includes both ends.
        /// </summary>
        private void fillGridPartyDetail()
        {
            GridSetting();
            DateTime entryDate, invoiceDate, paidDate;
            int Days;
            float CodAmt = 0;
            

            // Reset so that a second SHOW does not add onto the previous report's total.
            TotalIntAmt=0;
            if (cbType.SelectedIndex == 0)
            {
               
                // Only the party's own debits against the bill count as payments, not the bill's
                // own credit row nor another ledger's bill of the same number. The left join groups
                // by PlaTranDate, so one bill paid on two dates gives two rows, each with that
                // date's summed debit.
                this.SQL = "  Select PurInwardNo,PurInwardDate,PurInvoiceNo,PurInvoiceDate,PurGrandTotal as MerchanValue ,PlaTranDate, SUM(PlaDebit)  from tPurchase left join tParLedgBillAdjust on tPurchase.PurInvoiceNo=tParLedgBillAdjust.PlaInvoiceNo and tParLedgBillAdjust.PlaLdgCode=tPurchase.PurLdgCode and tParLedgBillAdjust.PlaDebit<>0 where tPurchase.PurLdgCode=?  and PurCOD=1 and PurInwardDate between ? and ? group by  PurInwardNo,PurInwardDate,PurInvoiceNo,PurInvoiceDate,PurGrandTotal,PlaTranDate ";
                System.Data.DataTable dtCodBills = SelectionQuery(SQL, CodeParty, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"));
                for (int i = 0; i < dtCodBills.Rows.Count; i++)
                {
                    CodAmt = 0;
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = dtCodBills.Rows[i][0].ToString(); 
                    entryDate = Convert.ToDateTime(dtCodBills.Rows[i][1]);
                    dgvDetail.Rows[i].Cells[1].Value = entryDate.ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[2].Value = dtCodBills.Rows[i][2].ToString();
                    invoiceDate=Convert.ToDateTime(dtCodBills.Rows[i][3]);
                    dgvDetail.Rows[i].Cells[3].Value = invoiceDate.ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[4].Value = dtCodBills.Rows[i][4].ToString();
                    // A bill not yet paid has no paid date: its cell stays empty and its
                    // interest runs to today.
                    paidDate = dtCodBills.Rows[i][5] is DBNull ? DateTime.Today : Convert.ToDateTime(dtCodBills.Rows[i][5]);
                    dgvDetail.Rows[i].Cells[5].Value = dtCodBills.Rows[i][5] is DBNull ? "" : paidDate.ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[6].Value = dtCodBills.Rows[i][6].ToString();
                    // Counts whole days from the receive date, not the bill date, to payment; a
                    // payment dated before the receive date gives a negative count, and so a
                    // negative amount that lowers the total.
                    Days = (paidDate - entryDate).Days;
                    // Charge is bill amount times CodPer times days over 100: a 10000 bill at
                    // CodPer 0.05 held 20 days gives 10000 × 0.05 × 20 / 100 = 100. Each row of a
                    // bill paid on several dates uses the full bill amount with its own paid date.
                    CodAmt=Convert.ToSingle(dtCodBills.Rows[i][4])*CodPer*Days/100;
                    // The cell shows the rounded figure while the total adds the unrounded one, so
                    // the cells can differ from the total in the last digit.
                    dgvDetail.Rows[i].Cells[7].Value = Math.Round(CodAmt,2).ToString();
                    TotalIntAmt += CodAmt;
                
                }
            }
            else if (cbType.SelectedIndex == 1 || cbType.SelectedIndex == 2)
            {
                // PPD uses PpdPer and QTD uses QpdPer; the rest of the branch is shared.
                float DayPer=0;
                if(cbType.SelectedIndex==1)
                   DayPer=PpdPer;
                else
                   DayPer=QpdPer;
                    // Unlike the COD query, this takes every purchase of the party in the range,
                    // with no COD flag and no payment join, ordered by inward number.
                    this.SQL = " Select PurInwardNo,PurInwardDate,PurInvoiceNo,PurInvoiceDate,PurGrandTotal from tPurchase  where tPurchase.PurLdgCode=? and PurInwardDate between ? and ? order by PurInwardNo";
                System.Data.DataTable dtBills = SelectionQuery(SQL, CodeParty, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"));
                for (int i = 0; i < dtBills.Rows.Count; i++)
                {
                    CodAmt = 0;
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = dtBills.Rows[i][0].ToString();
                    entryDate = Convert.ToDateTime(dtBills.Rows[i][1]);
                    dgvDetail.Rows[i].Cells[1].Value = entryDate.ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[2].Value = dtBills.Rows[i][2].ToString();
                    invoiceDate = Convert.ToDateTime(dtBills.Rows[i][3]);
                    dgvDetail.Rows[i].Cells[3].Value = invoiceDate.ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[4].Value = dtBills.Rows[i][4].ToString();
                    // A flat charge with no day count: a 10000 bill at a rate of 2 gives 10000 × 2
                    // / 100 = 200.
                    CodAmt = Convert.ToSingle(dtBills.Rows[i][4]) * DayPer / 100;
                    dgvDetail.Rows[i].Cells[5].Value = Math.Round(CodAmt,2).ToString();
                    TotalIntAmt += CodAmt;
                }
            }
            else if (cbType.SelectedIndex == 3)
            {
                // Lists the party's PPD purchase and receipt entries in the range; with no ORDER
                // BY, the rows, and the balance built from them, follow the order the provider
                // returns.
                this.SQL = " Select PlqpcInwardNo, PlqpcTranDate, PlqpcTranType, PlqpcCredit as Purchase,PlqpcDebit as Receipt from tPpdQpdCodLedgAdjust  where PlqpcTranType IN ('PPD (Purc)','PPD (Receipt)') and  PlqpcLdgCode=? and PlqpcTranDate between  ? and ? ";
                System.Data.DataTable dtAdjustments = SelectionQuery(SQL, CodeParty, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"));
                for (int i = 0; i < dtAdjustments.Rows.Count; i++)
                {
                    CodAmt = 0;
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = dtAdjustments.Rows[i][0].ToString();
                    entryDate = Convert.ToDateTime(dtAdjustments.Rows[i][1]);
                    dgvDetail.Rows[i].Cells[1].Value = entryDate.ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[2].Value = dtAdjustments.Rows[i][2].ToString();
                    dgvDetail.Rows[i].Cells[3].Value = dtAdjustments.Rows[i][3].ToString();
                    dgvDetail.Rows[i].Cells[4].Value = dtAdjustments.Rows[i][4].ToString();
                    // The balance rises by each credit and falls by each debit: a purchase of 500
                    // and then a receipt of 200 show 500 and then 300. Convert.ToSingle throws on
                    // a DBNull credit or debit.
                    TotalIntAmt = TotalIntAmt+Convert.ToSingle(dtAdjustments.Rows[i][3]) - Convert.ToSingle(dtAdjustments.Rows[i][4]);
                    dgvDetail.Rows[i].Cells[5].Value = Math.Round(TotalIntAmt,2).ToString();
                }
            }
            else if (cbType.SelectedIndex == 4)
            {
                // Same as type 3, but for the QPD purchase and receipt entries.
                this.SQL = " Select PlqpcInwardNo, PlqpcTranDate, PlqpcTranType, PlqpcCredit as Purchase,PlqpcDebit as Receipt from tPpdQpdCodLedgAdjust  where PlqpcTranType IN ('QPD (Purc)','QPD (Receipt)') and  PlqpcLdgCode=? and PlqpcTranDate between  ? and ? ";
                System.Data.DataTable dtAdjustments = SelectionQuery(SQL, CodeParty, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"));
                for (int i = 0; i < dtAdjustments.Rows.Count; i++)
                {
                    CodAmt = 0;
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = dtAdjustments.Rows[i][0].ToString();
                    entryDate = Convert.ToDateTime(dtAdjustments.Rows[i][1]);
                    dgvDetail.Rows[i].Cells[1].Value = entryDate.ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[2].Value = dtAdjustments.Rows[i][2].ToString();
                    dgvDetail.Rows[i].Cells[3].Value = dtAdjustments.Rows[i][3].ToString();
                    dgvDetail.Rows[i].Cells[4].Value = dtAdjustments.Rows[i][4].ToString();
                    TotalIntAmt = TotalIntAmt + Convert.ToSingle(dtAdjustments.Rows[i][3]) -Convert.ToSingle( dtAdjustments.Rows[i][4]);
                    dgvDetail.Rows[i].Cells[5].Value = Math.Round(TotalIntAmt,2).ToString();
                }
            }
            // For types 0 to 2 this is the summed charge, and for types 3 and 4 the closing
            // balance; with no type chosen it shows 0.
            this.textBox1.Text = Math.Round(TotalIntAmt, 2).ToString();
        }
        #endregion


        #region ICommon Members

        /// <summary>
        /// Reloads the party list and clears the grid rows; the columns stay until the next SHOW
        /// clears them. Rebinding the party box does not raise its Leave event, so the rates are
        /// not reloaded here.
        /// </summary>
        public void RefreshForm()
        {
            fillParties();
            this.dgvDetail.Rows.Clear();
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

        public void CLOSE()
        {
            this.Close();
        }

        public void LIST()
        {
        }
         
        /// <summary>
        /// Clears columns and rows before refilling, since GridSetting only adds columns and the
        /// fill writes rows by index from 0.
        /// </summary>
        public void SHOW()
        {
            this.dgvDetail.Columns.Clear();
            this.dgvDetail.Rows.Clear();
            fillGridPartyDetail();
        }

        public void PRINT()
        {
        }

        #endregion

        /// <summary>
        /// With KeyPreview on, the form sees each key first; Enter becomes Tab, so the user steps
        /// through party, type, From and To in tab order.
        /// </summary>
        private void fromCODpendingReportTyre_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// The report runs with whatever party and rates were loaded last.
        /// </summary>
        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            SHOW();
        }

        private void cbParty_Leave(object sender, EventArgs e)
        {
            // Rates are loaded when focus leaves the party box. The lookup matches by party name;
            // a name with no match (an empty box) changes nothing. A rate stored as DBNull leaves the value from
            // the previously chosen party in place.
            SQL = "Select LdgCode,CodBillDay,CodQtrPer,PPDQtrPer,QTDQtrPer from V_Led Where Party=? ";
            System.Data.DataTable dtbl = SelectionQuery(SQL, cbParty.Text);
            // Only the first matching row is read.
            if (dtbl.Rows.Count == 0) return;
            CodeParty = dtbl.Rows[0][0].ToString();
            if (!(dtbl.Rows[0][1] is DBNull))
                CodDays = Convert.ToSingle(dtbl.Rows[0][1]);
            if (!(dtbl.Rows[0][2] is DBNull))
                CodPer = Convert.ToSingle(dtbl.Rows[0][2]);
            if (!(dtbl.Rows[0][3] is DBNull))
                PpdPer = Convert.ToSingle(dtbl.Rows[0][3]);
            if (!(dtbl.Rows[0][4] is DBNull))
                QpdPer = Convert.ToSingle(dtbl.Rows[0][4]);
        }
    }
     
}
