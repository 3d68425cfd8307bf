/*
 * Builds a one-screen sales summary for a date range and prints it. On load, and when Enter is
 * pressed in the To picker, ProcessData fills a fixed 16-row grid: it reads the matching bills
 * into a DataTable, sums them per pay type into four amount columns and a TOTAL column, and adds
 * ledger opening balances for three of the pay types. PRINT shows a print dialog and starts
 * printDocument1. Its BeginPrint handler resets the paging fields, and its PrintPage handler then
 * draws the grid page by page from those shared fields. The print handlers only read the grid, so
 * the printout shows whatever ProcessData last wrote there.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace DRATAVIO
{
    public partial class frmTodaySale : Form, ICommon
    {
        #region Variable Declaration
        /// <summary>
        /// Holds the bill query text; ProcessData rebuilds it on every call before passing it to
        /// GeneralClass.SelectionQuery.
        /// </summary>
        string SQL = string.Empty;
        private StringFormat strFormat; //Used to format the grid rows.
        private ArrayList arrColumnLefts = new ArrayList();//Used to save left coordinates of columns
        private ArrayList arrColumnWidths = new ArrayList();//Used to save column widths
        /// <summary>
        /// Sum of all grid column widths, set in BeginPrint. With the designer widths
        /// 110+160+170+160+170+215 it is 985, and PrintPage divides by it to scale the columns to
        /// the page.
        /// </summary>
        private int iTotalWidth = 0;
        /// <summary>
        /// Index of the next grid row to draw. It survives between PrintPage calls, so each page
        /// resumes at the row that did not fit on the previous one; BeginPrint resets it to 0.
        /// </summary>
        private int iRow = 0;//Used as counter
        /// <summary>
        /// While true, PrintPage rebuilds arrColumnLefts and arrColumnWidths; it is cleared at the
        /// first page break, so later pages reuse the layout worked out for the first page.
        /// </summary>
        private bool bFirstPage = false; //Used to check whether we are printing first page
        /// <summary>
        /// Makes PrintPage draw the title, print time and column headers before the next row; it is
        /// set at each page break and cleared once the headers are drawn.
        /// </summary>
        private bool bNewPage = false;// Used to check whether we are printing a new page
        /// <summary>
        /// PrintPage overwrites this for every column, so the value kept is the one measured for
        /// the last column, TOTAL.
        /// </summary>
        private int iHeaderHeight = 0; //Used for the header height
        /// <summary>
        /// Row height plus 5 of padding; it is also the amount the drawing position moves down
        /// after each row.
        /// </summary>
        private int iCellHeight = 0;//Used as the height of the cell
        #endregion
        #region Constructor
        public frmTodaySale()
        {
            InitializeComponent();
        }
        #endregion

        #region Method

        /// <summary>
        /// Places the form at 65,5, then resets both pickers to today before building the report,
        /// so the report opens on today's bills rather than on the designer's From date.
        /// </summary>
        private void frmTodaySale_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
            ProcessData(dtpBillsFrom.Value, dtpBillsTo.Value);
        }

        /// <summary>
        /// Sets both dates to the current date and time and empties the grid. It does not
        /// recompute, so a caller that wants figures must call ProcessData afterwards, as the Load
        /// handler does.
        /// </summary>
        public void RefreshForm()
        {
            dtpBillsFrom.Value=DateTime.Now;
            dtpBillsTo.Value = DateTime.Now;
            dgvList.Rows.Clear();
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

        public void SHOW()
        {

        }

        /// <summary>
        /// The dialog picks the printer for printDocument1; printing starts only on OK, and Print()
        /// then raises BeginPrint followed by PrintPage, so a cancelled dialog prints nothing.
        /// </summary>
        public void PRINT()
        {
            PrintDialog printDialog1 = new PrintDialog();

            printDialog1.Document = printDocument1;
            printDialog1.UseEXDialog = true;


            if (DialogResult.OK == printDialog1.ShowDialog())
            {
                // This is the name the job shows in the print queue; the page title is drawn
                // separately in PrintPage.
                printDocument1.DocumentName = "Sale Register";
                printDocument1.Print();
            }
        }

        /// <summary>
        /// Rebuilds the whole summary from the database for frm to To. Labels sit in column 0 of
        /// the odd rows 1 to 15, and the even rows stay empty as spacers. Columns 1 to 4 are the
        /// pay types in the order cash, credit, card and the fourth type, and column 5 is their
        /// sum. Both dates are sent as yyyy-MM-dd, so their time of day does not affect which bills
        /// are chosen.
        /// </summary>
        private void ProcessData(DateTime frm, DateTime To)
        {
            // Clearing first keeps the row indices used below fixed at 0 to 15 on every
            // recalculation.
            dgvList.Rows.Clear();
            dgvList.Rows.Add();
            dgvList.Rows.Add();
            dgvList.Rows.Add();
            dgvList.Rows.Add();
            dgvList.Rows.Add();
            dgvList.Rows.Add();
            dgvList.Rows.Add();
            dgvList.Rows.Add();
            dgvList.Rows.Add();
            dgvList.Rows.Add();
            dgvList.Rows.Add();
            dgvList.Rows.Add();
            dgvList.Rows.Add();
            dgvList.Rows.Add();
            dgvList.Rows.Add();
            dgvList.Rows.Add();

            // Every value written below targets one of these same row indices, so adding or moving
            // a row means shifting each index that follows it.
            dgvList.Rows[1].Cells[0].Value = "Opening";
            dgvList.Rows[3].Cells[0].Value = "No. of Bills";
            dgvList.Rows[5].Cells[0].Value = "Amount";
            dgvList.Rows[7].Cells[0].Value = "Tax";
            dgvList.Rows[9].Cells[0].Value = "Discount";
            dgvList.Rows[11].Cells[0].Value = "Other";
            dgvList.Rows[13].Cells[0].Value = "Grand Total";
            dgvList.Rows[15].Cells[0].Value = "Open + Gr.Tot.";

            // BETWEEN includes both end dates, so From and To set to the same day selects that
            // day's bills; only rows of the current company and FnYrCode are read.
            SQL = @" Select SalInvoiceNo, SalPayType, SalTotalAmount, SalTax, SalFreight, SalMisc, SalRoundOff, SalDiscAmt, SalGrandTotal from tSale  Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' and SalInvoiceDate between  '" + frm.ToString("yyyy-MM-dd") + "' and '" + To.ToString("yyyy-MM-dd") + "' ";

            // dt holds one row per bill, and every per-type figure below is computed from it in
            // memory, with no further bill queries.
            DataTable dt = GeneralClass.SelectionQuery(SQL);

            // The opening balance is the ledger's debit minus credit for all entries dated
            // strictly before the From date. It is not limited by FnYrCode, so it spans every year
            // for this company. It reads dtpBillsFrom rather than frm; both callers pass that same
            // value.
            // an empty sum (no entry before the From date) is an opening of 0
            decimal openingcash, openingcard, openingpaytm;
            decimal.TryParse(GeneralClass.FindCode("Select SUM(PlDebit)-SUM(PlCredit) as Bal from tPartyLedger Where PLLdgCode='" + GeneralClass.CashSaleLedgerCode + "' and CompId='" + GeneralClass.CompID + "' and PlTranDate < '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' ", "tPartyLedger"), out openingcash);
            decimal.TryParse(GeneralClass.FindCode("Select SUM(PlDebit)-SUM(PlCredit) as Bal from tPartyLedger Where PLLdgCode='" + GeneralClass.CardSaleLedgerCode + "' and CompId='" + GeneralClass.CompID + "' and PlTranDate < '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' ", "tPartyLedger"), out openingcard);
            decimal.TryParse(GeneralClass.FindCode("Select SUM(PlDebit)-SUM(PlCredit) as Bal from tPartyLedger Where PLLdgCode='" + GeneralClass.PaytmSaleLedgerCode + "' and CompId='" + GeneralClass.CompID + "' and PlTranDate < '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' ", "tPartyLedger"), out openingpaytm);

            // The CREDIT opening is always written as 0 and no ledger is read for it. The TOTAL
            // cell sums the three ledger openings, so openings of 100, 40 and 10 show 150.
            dgvList.Rows[1].Cells[1].Value = Math.Round(openingcash, 2);
            dgvList.Rows[1].Cells[2].Value = 0;
            dgvList.Rows[1].Cells[3].Value = Math.Round(openingcard, 2);
            dgvList.Rows[1].Cells[4].Value = Math.Round(openingpaytm, 2);
            dgvList.Rows[1].Cells[5].Value = Math.Round(openingcash + openingcard + openingpaytm, 2) ;

            // Count and sums for the cash block; the credit, card and fourth-type blocks below
            // repeat the same set.
            long nocash = 0;
            decimal totcash = 0;
            decimal totcashtax = 0;
            decimal totcashfrt = 0;
            decimal totcashmisc = 0;
            decimal totcashround = 0;
            decimal totcashamt = 0;
            decimal totcashdisc = 0;
            decimal totcashgrand = 0;

            long nocredit = 0;
            decimal totcredit = 0;
            decimal totcredittax = 0;
            decimal totcreditfrt = 0;
            decimal totcreditmisc = 0;
            decimal totcreditround = 0;
            decimal totcreditamt = 0;
            decimal totcreditdisc = 0;
            decimal totcreditgrand = 0;

            long nocard = 0;
            decimal totcard = 0;
            decimal totcardtax = 0;
            decimal totcardfrt = 0;
            decimal totcardmisc = 0;
            decimal totcardround = 0;
            decimal totcardamt = 0;
            decimal totcarddisc = 0;
            decimal totcardgrand = 0;

            long nopaytm = 0;
            decimal totpaytm = 0;
            decimal totpaytmtax = 0;
            decimal totpaytmfrt = 0;
            decimal totpaytmmisc = 0;
            decimal totpaytmround = 0;
            decimal totpaytmamt = 0;
            decimal totpaytmdisc = 0;
            decimal totpaytmgrand = 0;

            // Running totals across all four blocks. The cash, card and fourth-type totals start
            // at their ledger openings, so the last row can show opening plus the period's grand
            // total; the credit total starts at 0, matching its 0 opening.
            long noothertotal = 0;
            decimal grandtotcash = openingcash;
            decimal grandtotcredit = 0;
            decimal grandtotcard = openingcard;
            decimal grandtotpaytm = openingpaytm;
            decimal grandtotamt = 0;
            decimal grandtotcashdisc = 0;
            decimal grandtottotal = 0;
            decimal grandtottax = 0;
            decimal grandtotgrand = 0;

            #region Cash
            // If a step in this try throws, the sums after it keep 0 and the grand totals are not
            // updated for this pay type, but the grid cells below are still written.
            try
            {
                // The pay type must equal Cash exactly after trimming, case included; a bill whose
                // type matches none of the four strings is counted in no column, TOTAL included.
                // Count counts rows, so a repeated invoice number is counted each time it appears.
                nocash = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Cash").Select(d => d["SalInvoiceNo"].ToString()).Count();
                // A DBNull value counts as 0, the same way SQL SUM ignores it, so every bill of
                // this pay type reaches the running totals.
                totcash = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Cash").Select(d => ToDecimalOrZero(d["SalTotalAmount"])).Sum();
                totcashtax = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Cash").Select(d => ToDecimalOrZero(d["SalTax"])).Sum();
                totcashfrt = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Cash").Select(d => ToDecimalOrZero(d["SalFreight"])).Sum();
                totcashmisc = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Cash").Select(d => ToDecimalOrZero(d["SalMisc"])).Sum();
                totcashdisc = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Cash").Select(d => ToDecimalOrZero(d["SalDiscAmt"])).Sum();
                totcashround = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Cash").Select(d => ToDecimalOrZero(d["SalRoundOff"])).Sum();
                totcashgrand = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Cash").Select(d => ToDecimalOrZero(d["SalGrandTotal"])).Sum();
                // The Other row is freight plus misc plus round-off, so freight 20, misc 5 and
                // round-off -0.40 give 24.60; tax and discount have their own rows and are not
                // part of it.
                totcashamt = totcashfrt + totcashmisc + totcashround;
                noothertotal = noothertotal + nocash;
                grandtottotal = grandtottotal + totcash;
                grandtottax = grandtottax + totcashtax;
                grandtotamt = grandtotamt + totcashamt;
                grandtotgrand = grandtotgrand + totcashgrand;
                grandtotcashdisc = grandtotcashdisc + totcashdisc;
                // Adds this period's grand total to the cash opening already held in grandtotcash.
                grandtotcash = grandtotcash + totcashgrand;

            }
            catch (Exception ex)
            {
            }
            dgvList.Rows[3].Cells[1].Value = nocash;
            dgvList.Rows[5].Cells[1].Value = Math.Round(totcash, 2);
            dgvList.Rows[7].Cells[1].Value = Math.Round(totcashtax, 2);
            // Discount sums are shown with the sign flipped, so a sum of 12.50 appears as -12.50.
            dgvList.Rows[9].Cells[1].Value = -Math.Round(totcashdisc, 2);
            dgvList.Rows[11].Cells[1].Value = Math.Round(totcashamt, 2);
            dgvList.Rows[13].Cells[1].Value = Math.Round(totcashgrand, 2);
            #endregion
            #region Credit
            try
            {
                // Same steps as the cash block for bills whose pay type is exactly Credit;
                // grandtotcredit receives only this period's credit grand total.
                nocredit = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Credit").Select(d => d["SalInvoiceNo"].ToString()).Count();
                totcredit = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Credit").Select(d => ToDecimalOrZero(d["SalTotalAmount"])).Sum();
                totcredittax = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Credit").Select(d => ToDecimalOrZero(d["SalTax"])).Sum();
                totcreditfrt = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Credit").Select(d => ToDecimalOrZero(d["SalFreight"])).Sum();
                totcreditmisc = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Credit").Select(d => ToDecimalOrZero(d["SalMisc"])).Sum();
                totcreditdisc = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Credit").Select(d => ToDecimalOrZero(d["SalDiscAmt"])).Sum();
                totcreditround = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Credit").Select(d => ToDecimalOrZero(d["SalRoundOff"])).Sum();
                totcreditgrand = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Credit").Select(d => ToDecimalOrZero(d["SalGrandTotal"])).Sum();
                totcreditamt = totcreditfrt + totcreditmisc + totcreditround;
                noothertotal = noothertotal + nocredit;
                grandtottotal = grandtottotal + totcredit;
                grandtottax = grandtottax + totcredittax;
                grandtotamt = grandtotamt + totcreditamt;
                grandtotgrand = grandtotgrand + totcreditgrand;
                grandtotcashdisc = grandtotcashdisc + totcreditdisc;
                grandtotcredit = grandtotcredit + totcreditgrand;
            }
            catch (Exception ex)
            {
            }
            dgvList.Rows[3].Cells[2].Value = nocredit;
            dgvList.Rows[5].Cells[2].Value = Math.Round(totcredit, 2);
            dgvList.Rows[7].Cells[2].Value = Math.Round(totcredittax, 2);
            dgvList.Rows[9].Cells[2].Value = -Math.Round(totcreditdisc, 2);
            dgvList.Rows[11].Cells[2].Value = Math.Round(totcreditamt, 2);
            dgvList.Rows[13].Cells[2].Value = Math.Round(totcreditgrand, 2);
            #endregion
            #region Card
            try
            {
                // Same steps for Card; the card grand total is added to the card ledger opening
                // held in grandtotcard.
                nocard = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Card").Select(d => d["SalInvoiceNo"].ToString()).Count();
                totcard = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Card").Select(d => ToDecimalOrZero(d["SalTotalAmount"])).Sum();
                totcardtax = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Card").Select(d => ToDecimalOrZero(d["SalTax"])).Sum();
                totcardfrt = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Card").Select(d => ToDecimalOrZero(d["SalFreight"])).Sum();
                totcardmisc = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Card").Select(d => ToDecimalOrZero(d["SalMisc"])).Sum();
                totcarddisc = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Card").Select(d => ToDecimalOrZero(d["SalDiscAmt"])).Sum();
                totcardround = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Card").Select(d => ToDecimalOrZero(d["SalRoundOff"])).Sum();
                totcardgrand = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Card").Select(d => ToDecimalOrZero(d["SalGrandTotal"])).Sum();
                totcardamt = totcardfrt + totcardmisc + totcardround;
                noothertotal = noothertotal + nocard;
                grandtottotal = grandtottotal + totcard;
                grandtottax = grandtottax + totcardtax;
                grandtotamt =  grandtotamt + totcardamt;
                grandtotgrand = grandtotgrand + totcardgrand;
                grandtotcashdisc = grandtotcashdisc + totcarddisc;
                grandtotcard = grandtotcard + totcardgrand;
            }
            catch (Exception ex)
            {
            }
            dgvList.Rows[3].Cells[3].Value = nocard;
            dgvList.Rows[5].Cells[3].Value = Math.Round(totcard, 2);
            dgvList.Rows[7].Cells[3].Value = Math.Round(totcardtax, 2);
            dgvList.Rows[9].Cells[3].Value = -Math.Round(totcarddisc, 2);
            dgvList.Rows[11].Cells[3].Value = Math.Round(totcardamt, 2);
            dgvList.Rows[13].Cells[3].Value = Math.Round(totcardgrand, 2);
            #endregion
            #region Paytm
            try
            {
                // Same steps for the fourth pay-type string; its grand total is added to that
                // type's ledger opening.
                nopaytm = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Paytm").Select(d => d["SalInvoiceNo"].ToString()).Count();
                totpaytm = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Paytm").Select(d => ToDecimalOrZero(d["SalTotalAmount"])).Sum();
                totpaytmtax = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Paytm").Select(d => ToDecimalOrZero(d["SalTax"])).Sum();
                totpaytmfrt = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Paytm").Select(d => ToDecimalOrZero(d["SalFreight"])).Sum();
                totpaytmmisc = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Paytm").Select(d => ToDecimalOrZero(d["SalMisc"])).Sum();
                totpaytmdisc = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Paytm").Select(d => ToDecimalOrZero(d["SalDiscAmt"])).Sum();
                totpaytmround = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Paytm").Select(d => ToDecimalOrZero(d["SalRoundOff"])).Sum();
                totpaytmgrand = dt.AsEnumerable().Where(r => r["SalPayType"].ToString().Trim() == "Paytm").Select(d => ToDecimalOrZero(d["SalGrandTotal"])).Sum();
                totpaytmamt = totpaytmfrt + totpaytmmisc + totpaytmround;
                noothertotal = noothertotal + nopaytm;
                grandtottotal = grandtottotal + totpaytm;
                grandtottax = grandtottax + totpaytmtax;
                grandtotamt = grandtotamt + totpaytmamt;
                grandtotgrand = grandtotgrand + totpaytmgrand;
                grandtotcashdisc = grandtotcashdisc + totpaytmdisc;
                grandtotpaytm = grandtotpaytm + totpaytmgrand;
            }
            catch (Exception ex)
            {
            }
            dgvList.Rows[3].Cells[4].Value = nopaytm;
            dgvList.Rows[5].Cells[4].Value = Math.Round(totpaytm, 2);
            dgvList.Rows[7].Cells[4].Value = Math.Round(totpaytmtax, 2);
            dgvList.Rows[9].Cells[4].Value = -Math.Round(totpaytmdisc, 2);
            dgvList.Rows[11].Cells[4].Value = Math.Round(totpaytmamt, 2);
            dgvList.Rows[13].Cells[4].Value = Math.Round(totpaytmgrand, 2);
            #endregion
            #region Other
            // Column 5 holds the sums across the four blocks, and a block whose try threw adds
            // nothing to them.
            dgvList.Rows[3].Cells[5].Value = noothertotal;
            dgvList.Rows[5].Cells[5].Value = Math.Round(grandtottotal, 2);
            dgvList.Rows[7].Cells[5].Value = Math.Round(grandtottax, 2);
            dgvList.Rows[9].Cells[5].Value = -Math.Round(grandtotcashdisc, 2);
            dgvList.Rows[11].Cells[5].Value = Math.Round(grandtotamt, 2);
            dgvList.Rows[13].Cells[5].Value = Math.Round(grandtotgrand, 2);
            #endregion

            // Each pay-type column of the Open + Gr.Tot. row is its opening plus its period grand
            // total, so a cash opening of 150 and a cash grand total of 1200 give 1350. Column 5
            // adds the four, which equals the opening TOTAL plus the Grand Total TOTAL when no
            // block threw.
            dgvList.Rows[15].Cells[1].Value = Math.Round(grandtotcash, 2);
            dgvList.Rows[15].Cells[2].Value = Math.Round(grandtotcredit, 2);
            dgvList.Rows[15].Cells[3].Value = Math.Round(grandtotcard, 2);
            dgvList.Rows[15].Cells[4].Value = Math.Round(grandtotpaytm, 2);
            dgvList.Rows[15].Cells[5].Value = Math.Round(grandtotcash + grandtotcredit + grandtotcard + grandtotpaytm, 2);
        }

        /// <summary>
        /// Turns a database null into 0, so a bill with a missing field still adds to the sums. Any
        /// other value goes through Convert.ToDecimal, which throws for text that is not a number
        /// and so ends the surrounding try block in ProcessData.
        /// </summary>
        private static decimal ToDecimalOrZero(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToDecimal(value);
        }

        /// <summary>
        /// Enter in the From picker moves focus to To without recalculating.
        /// </summary>
        private void dtpBillsFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                dtpBillsTo.Focus();
        }

        /// <summary>
        /// Only Enter in this picker recomputes; changing a date with the mouse leaves the grid on
        /// the previous range until Enter is pressed here.
        /// </summary>
        private void dtpBillsTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                ProcessData(dtpBillsFrom.Value, dtpBillsTo.Value);
        }

        /// <summary>
        /// Runs once per print job before the first page. Resetting iRow and the layout lists here
        /// lets a second Print start again from row 0 with a fresh layout.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                //Some more settings for the StringFormat object.
                strFormat = new StringFormat();
                // Far alignment right-aligns both header and cell text within their boxes, centred
                // vertically, and text too wide for a column ends in an ellipsis.
                strFormat.Alignment = StringAlignment.Far;
                strFormat.LineAlignment = StringAlignment.Center;
                strFormat.Trimming = StringTrimming.EllipsisCharacter;

                arrColumnLefts.Clear();
                arrColumnWidths.Clear();
                iCellHeight = 0;
                iRow = 0;
                bFirstPage = true;
                bNewPage = true;

                //Calculating Total Widths
                iTotalWidth = 0;
                // Adds the six designer widths, 985 in all, for the scaling done on the first
                // page.
                foreach (DataGridViewColumn dgvGridCol in dgvList.Columns)
                {
                    iTotalWidth += dgvGridCol.Width;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Called by the print system once per page. It draws from row iRow onward until the next
        /// row would reach the bottom margin, then sets HasMorePages so that it is called again
        /// with the state left in the fields.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                int iLeftMargin = e.MarginBounds.Left;
                int iTopMargin = e.MarginBounds.Top;
                bool bMorePagesToPrint = false;
                int iTmpWidth = 0;

                //For the First Page, Set the Column Lefts and Widths
                if (bFirstPage)
                {
                    foreach (DataGridViewColumn GridCol in this.dgvList.Columns)
                    {
                        // The expression reduces to column width times margin width divided by
                        // iTotalWidth, which scales the columns to fill the printable width. With
                        // a margin width of 650, the 160-wide CASH column becomes
                        // floor(160*650/985) = 105.
                        iTmpWidth = (int)(Math.Floor((double)((double)GridCol.Width / (double)iTotalWidth * (double)iTotalWidth * ((double)e.MarginBounds.Width / (double)iTotalWidth))));

                        // Measured at the scaled width, so a header that wraps gets a taller band;
                        // 11 is added as padding.
                        iHeaderHeight = (int)(e.Graphics.MeasureString(GridCol.HeaderText, GridCol.InheritedStyle.Font, iTmpWidth).Height) + 11;

                        // Save width and height of headres
                        arrColumnLefts.Add(iLeftMargin);
                        arrColumnWidths.Add(iTmpWidth);
                        // Lefts accumulate from the left margin, so each column starts where the
                        // previous one ended.
                        iLeftMargin += iTmpWidth;
                    }
                }
                //Loop till all the grid rows not get printed
                while (iRow <= dgvList.Rows.Count - 1)
                {
                    // iRow is not advanced when a row does not fit, so that row is the first one
                    // drawn on the next page.
                    DataGridViewRow GridRow = dgvList.Rows[iRow];
                    //Set the cell height
                    iCellHeight = GridRow.Height + 5;
                    int iCount = 0;
                    //Check whether the current page settings allo more rows to print
                    if (iTopMargin + iCellHeight >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        // The row would end at or below the bottom margin, so this page stops
                        // here, and bFirstPage is cleared so the column layout is not recomputed
                        // for later pages.
                        bNewPage = true;
                        bFirstPage = false;
                        bMorePagesToPrint = true;
                        break;
                    }
                    else
                    {
                        // Drawn once per page, before that page's first row.
                        if (bNewPage)
                        {
                            //Draw Header

                            e.Graphics.DrawString("Sale Register (From" + dtpBillsFrom.Value.ToString("dd/MM/yyyy") + " To " + dtpBillsTo.Value.ToString("dd/MM/yyyy") + ")", new Font(dgvList.Font, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top - e.Graphics.MeasureString("Sale Register", new Font(dgvList.Font, FontStyle.Bold), e.MarginBounds.Width).Height - 13);

                            // The print time is right-aligned on the same line as the title; both
                            // sit above the top margin by the title height plus 13.
                            String strDate = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToShortTimeString();

                            e.Graphics.DrawString(strDate, new Font(dgvList.Font, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(strDate, new Font(dgvList.Font, FontStyle.Bold), e.MarginBounds.Width).Width), e.MarginBounds.Top - e.Graphics.MeasureString("Sale Register", new Font(new Font(dgvList.Font, FontStyle.Bold), FontStyle.Bold), e.MarginBounds.Width).Height - 13);

                            //Draw Columns                 
                            iTopMargin = e.MarginBounds.Top;
                            foreach (DataGridViewColumn GridCol in dgvList.Columns)
                            {
                                // Each header cell is a light-gray box with a black border, at the
                                // column positions worked out on the first page.
                                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight));

                                e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight));

                                e.Graphics.DrawString(GridCol.HeaderText, GridCol.InheritedStyle.Font, new SolidBrush(GridCol.InheritedStyle.ForeColor), new RectangleF((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight), strFormat);
                                iCount++;
                            }
                            bNewPage = false;
                            // Rows start directly below the header band.
                            iTopMargin += iHeaderHeight;
                        }
                        iCount = 0;
                        //Draw Columns Contents                
                        foreach (DataGridViewCell Cel in GridRow.Cells)
                        {
                            // Cell text uses a fixed 8-point Arial, not the grid's cell font,
                            // while the headers keep the column font.
                            Font strnew = new Font("Arial", 8);

                            // Spacer rows and empty cells hold null, so only their border is
                            // drawn.
                            if (Cel.Value != null)
                            {
                                e.Graphics.DrawString(Cel.Value.ToString(), strnew, new SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF((int)arrColumnLefts[iCount], (float)iTopMargin, (int)arrColumnWidths[iCount], (float)iCellHeight), strFormat);
                            }
                            //Drawing Cells Borders 
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iCellHeight));

                            iCount++;
                        }
                    }
                    // Advances only after the row has been drawn on this page.
                    iRow++;
                    iTopMargin += iCellHeight;
                }

                //If more lines exist, print another page.
                if (bMorePagesToPrint)
                    e.HasMorePages = true;
                else
                    e.HasMorePages = false;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
    #endregion
}
