/*
 * Shows one party's bills, each followed by the entries that settled it, along with totals, a
 * balance, an Excel export and a printed copy. Choosing Supplier or Customer in cbType reloads the
 * party list through fillParties. Pressing Enter in cbParty then runs one of three builders, which
 * query through GeneralClass.SelectionQuery and fill the grid one row at a time. Printing uses
 * shared fields: BeginPrint resets the row counter and column lists, and each PrintPage call picks
 * up from iRow. For TPT companies, entering a grid cell fills the two remark labels with related
 * LR numbers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmOutstandingBillByBillAdjusted : Form, ICommon
    {

        /// <summary>
        /// Shared query text. Each method reassigns it just before its next SelectionQuery call, so
        /// it only ever holds the most recent statement.
        /// </summary>
        string SQL = string.Empty;
        /// <summary>
        /// Ledger code of the party most recently resolved by a builder. Every later query in that
        /// builder filters on it.
        /// </summary>
        string CodeParty = "";
        /// <summary>
        /// Supplier parties with Party and LdgCode columns. fillParties reloads this table on every
        /// call, and ProcessData looks up the selected name in it.
        /// </summary>
        DataTable dtPartyCrditor = null;
        /// <summary>
        /// Customer parties in the same shape. Both customer builders look up the selected name
        /// here.
        /// </summary>
        DataTable dtPartyDebtor = null;
        /// <summary>
        /// Created again in BeginPrint. PrintPage changes its Alignment for each header and cell,
        /// so the setting carries over from one draw to the next.
        /// </summary>
        StringFormat strFormat; //used to format the grid rows.
        /// <summary>
        /// Parallel to arrColumnWidths and indexed by grid column position. Both lists are filled
        /// only while bFirstPage is true, and later pages reuse them.
        /// </summary>
        ArrayList arrColumnLefts = new ArrayList();//used to save left coordinates of columns
        ArrayList arrColumnWidths = new ArrayList();//used to save column widths
        /// <summary>
        /// Sum of all grid column widths in pixels, worked out in BeginPrint. PrintPage divides by
        /// it to scale each column to the printable width.
        /// </summary>
        int iTotalWidth = 0; //
        int iCellHeight = 0; //used to get/set the datagridview cell height
        /// <summary>
        /// Index of the next grid row to print. It lives across PrintPage calls, so each page
        /// starts with the row that did not fit on the previous one.
        /// </summary>
        int iRow = 0;//used as counter
        /// <summary>
        /// Set in BeginPrint and cleared when the first page fills. While it is true, PrintPage
        /// measures the columns.
        /// </summary>
        bool bFirstPage = false; //used to check whether we are printing first page
        /// <summary>
        /// When true, PrintPage draws the titles and the header row before the next row. It is set
        /// again each time a page fills.
        /// </summary>
        bool bNewPage = false;//used to check whether we are printing a new page
        /// <summary>
        /// Assigned once per column during measurement, so the height measured for the last column
        /// is the one used for every header row.
        /// </summary>
        int iHeaderHeight = 0; //used for the header height



        /// <summary>
        /// Dispose in the designer half disposes this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public frmOutstandingBillByBillAdjusted()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places the form near the top-left of the screen and loads the party list. It then sizes
        /// the grid for the company type. With TPT, the grid is 496 pixels tall, so its bottom edge
        /// at 533 stays above the remark labels at 542 and 566. Otherwise it is 525 pixels tall and
        /// the labels are hidden.
        /// </summary>
        private void frmOutstandingBillByBillAdjusted_Load(object sender, EventArgs e)
        {
            this.Top = 5; this.Left = 65;
            // No type is selected yet when the form loads, so SelectedIndex is -1 and fillParties
            // fills cbParty with customer names.
            RefreshForm();

            if (GeneralClass.CompType == "TPT")
            {
                dgvDetail.Height = 496;
                lblRemarks1.Visible = true; lblRemarks2.Visible = true;
            }
            else
            {
                dgvDetail.Height = 525;
                lblRemarks1.Visible = false; lblRemarks2.Visible = false;
            }

        }

        /// <summary>
        /// Reloads both party tables and empties the grid. The totals and balance boxes keep their
        /// old text.
        /// </summary>
        public void RefreshForm()
        {
            fillParties();
            dgvDetail.Rows.Clear();
        }
        #region " ICommon Members "

        /// <summary>
        /// Among the ICommon actions, only CLOSE and PRINT do anything on this form. SAVE, MODIFY,
        /// DELETE, LIST and SHOW have empty bodies.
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
        /// Shows the system print dialog bound to printDocument1. On OK, Print raises BeginPrint
        /// once and then PrintPage once per page until HasMorePages is false.
        /// </summary>
        public void PRINT()
        {
            PrintDialog printDialog1 = new PrintDialog();

            printDialog1.Document = printDocument1;
            printDialog1.UseEXDialog = true;

            //Get the document
            if (System.Windows.Forms.DialogResult.OK == printDialog1.ShowDialog())
            {
                // This name is what the print queue shows for the job. The page titles come from
                // PrintPage, not from this name.
                printDocument1.DocumentName = "Balance Sheet";
                printDocument1.Print();
            }
        }
        #endregion

        /// <summary>
        /// Prepares a value to sit inside a single-quoted SQL literal by doubling each quote, so
        /// A'B becomes A''B. A null value becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs both party queries on every call and then chooses which one to show. Index 0
        /// (Supplier) shows creditors; any other index, including -1 with nothing selected, shows
        /// debtors. Only the Party name goes into cbParty. The builders later map the name back to
        /// LdgCode by text match, and the first match wins when names repeat.
        /// </summary>
        private void fillParties()
        {

            SQL = " Select Party, LdgCode from V_ParMas Where GroupName='SUNDRY CREDITORS' Order By Party ";
            dtPartyCrditor = GeneralClass.SelectionQuery(SQL);

            SQL = " Select Party, LdgCode from V_ParMas Where GroupName='SUNDRY DEBTORS' Order by Party ";
            dtPartyDebtor = GeneralClass.SelectionQuery(SQL);
            DataTable dt = null;
            // The choice here must match the one in cbParty_KeyDown, where index 0 also runs the
            // supplier builder and every other index runs a customer builder.
            if (this.cbType.SelectedIndex == 0) dt = dtPartyCrditor; else dt = dtPartyDebtor;
            cbParty.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.cbParty.Items.Add(dt.Rows[i][0].ToString());
            }
        }

        /// <summary>
        /// Builds the supplier view, where credits are the bills and debits are the adjustments
        /// matched to them by invoice number. The grid has no new-row placeholder because
        /// AllowUserToAddRows is false. RowCount therefore always equals the number of rows added
        /// since Clear, and Rows[RowCount] right after Rows.Add is the row just added.
        /// </summary>
        private void ProcessData()
        {
            dgvDetail.Rows.Clear();

            // The selected name is matched against the creditor list loaded by fillParties, and
            // the first ledger code found is used. Nothing is shown if the text matches no party,
            // so this must run only after the list has been filled for the supplier type.
            var partyCode = dtPartyCrditor.AsEnumerable().Where(r => r["Party"].ToString() == cbParty.Text).Select(d => d["LdgCode"].ToString()).FirstOrDefault();
            // With no match, the grid stays empty and the totals boxes keep the figures from the
            // previous party.
            if (partyCode == null) return;
            CodeParty = partyCode;

            //creditor entry
            SQL = " Select PlaTranType, PlaInvoiceNo, PlaInvoiceDate, PlaCredit from tParLedgBillAdjust  Where PlaLdgCode='" + SqlText(CodeParty) + "' and PlaCredit > 0 and CompID='" + SqlText(GeneralClass.CompID) + "' Order by PlaTranDate, PlaInvoiceNo ";
            // Rows are ordered by transaction date and then invoice number. The grouping loop
            // below joins only rows that are next to each other and share an invoice number, so it
            // depends on this order.
            DataTable dtBills = GeneralClass.SelectionQuery(SQL);


            //creditors adjustment
            SQL = " Select PlaTranType, PlaInvoiceNo, PlaInvoiceDate, PlaTranNo, PlaTranDate, PlaDebit, PlaTranNo+PlaInvoiceNo+PlaTranType as TranInv  from tParLedgBillAdjust  Where PlaLdgCode='" + SqlText(CodeParty) + "' and PlaDebit > 0  and CompID='" + SqlText(GeneralClass.CompID) + "' Order By PlaTranDate, PlaInvoiceNo ";
            // TranInv joins PlaTranNo, PlaInvoiceNo and PlaTranType into one key per adjustment
            // row. The debit loop finds each row by this key using Single, which throws if two
            // rows share the same key.
            DataTable dt = GeneralClass.SelectionQuery(SQL);

            SQL = " Select PayNo, PayChNo from vPayment Where PayLdgCode='" + SqlText(CodeParty) + "' and CompID='" + SqlText(GeneralClass.CompID) + "' Order By PayNo ";
            // Cheque numbers from payments, matched to the PlaTranNo of each debit row below.
            DataTable dtPay = GeneralClass.SelectionQuery(SQL);

            // Sum over an empty table is 0, so a party with no bills shows "0" here. Both totals
            // are rounded to two decimal places before the balance is worked out.
            txtTotalCr.Text = System.Math.Round((dtBills.AsEnumerable().Sum(d => Convert.ToDecimal(d["PlaCredit"]))), 2).ToString(); 
            txtTotalDr.Text = System.Math.Round((dt.AsEnumerable().Sum(d => Convert.ToDecimal(d["PlaDebit"]))),2).ToString();
            if (txtTotalCr.Text.Trim() == "" || txtTotalCr.Text == null) txtTotalCr.Text = "0";
            if (txtTotalDr.Text.Trim() == "" || txtTotalDr.Text == null) txtTotalDr.Text = "0";
            // The balance carries the side of the larger total. For example, Cr 1500.00 and Dr
            // 1200.00 give "300.00 Cr". When the totals are equal, the balance stays "0".
            txtBalance.Text = "0";
            if (Convert.ToDecimal(txtTotalCr.Text) > Convert.ToDecimal(txtTotalDr.Text)) txtBalance.Text = System.Math.Round(Convert.ToDecimal(txtTotalCr.Text) - Convert.ToDecimal(txtTotalDr.Text), 2).ToString() + " Cr"; else if (Convert.ToDecimal(txtTotalDr.Text) > Convert.ToDecimal(txtTotalCr.Text)) txtBalance.Text = System.Math.Round(Convert.ToDecimal(txtTotalDr.Text) - Convert.ToDecimal(txtTotalCr.Text), 2).ToString() + " Dr";

            // RowCount indexes grid rows. iNo is the serial shown in the SR column and counts bill
            // rows only, so adjustment rows carry no serial.
            int RowCount = 0;
            int iNo = 0;
            for (int i = 0; i < dtBills.Rows.Count; i++)
            {
                dgvDetail.Rows.Add();
                // The serial is written as iNo + 1 before iNo is incremented, so numbering starts
                // at 1.
                dgvDetail.Rows[RowCount].Cells[0].Value = iNo + 1;
                dgvDetail.Rows[RowCount].Cells[1].Value = " " + dtBills.Rows[i]["PlaTranType"].ToString();
                dgvDetail.Rows[RowCount].Cells[2].Value = dtBills.Rows[i]["PlaInvoiceNo"].ToString();
                dgvDetail.Rows[RowCount].Cells[3].Value = Convert.ToDateTime(dtBills.Rows[i]["PlaInvoiceDate"]).ToString("dd/MM/yyyy");
                dgvDetail.Rows[RowCount].Cells[4].Value = dtBills.Rows[i]["PlaCredit"].ToString();
                // Linen marks bill rows so they stand apart from the adjustment rows under them.
                dgvDetail.Rows[RowCount].DefaultCellStyle.BackColor = Color.Linen;
                // Running bill total for this invoice group. The grouping loop adds to it, and the
                // Difference cell uses it.
                decimal AmountCr = Convert.ToDecimal(dtBills.Rows[i]["PlaCredit"]);
                RowCount++;
                iNo++;

                //same invoice entries
                int k;
                // Adds each following row with the same invoice number as another bill row and
                // adds its credit to AmountCr. For rows A 100, A 50, B 70 with i = 0: k = 1
                // matches and k = 2 stops the loop, so AmountCr is 150. The jump at the end then
                // sets i to 1, and the loop's i++ moves it on to B.
                for (k = i + 1; k < dtBills.Rows.Count; k++)
                {
                    if (dtBills.Rows[k]["PlaInvoiceNo"].ToString() == dtBills.Rows[i]["PlaInvoiceNo"].ToString())
                    {                        
                        dgvDetail.Rows.Add();
                        dgvDetail.Rows[RowCount].Cells[0].Value = iNo + 1;
                        dgvDetail.Rows[RowCount].Cells[1].Value = " " + dtBills.Rows[k]["PlaTranType"].ToString();
                        dgvDetail.Rows[RowCount].Cells[2].Value = dtBills.Rows[k]["PlaInvoiceNo"].ToString();
                        dgvDetail.Rows[RowCount].Cells[3].Value = Convert.ToDateTime(dtBills.Rows[k]["PlaInvoiceDate"]).ToString("dd/MM/yyyy");
                        dgvDetail.Rows[RowCount].Cells[4].Value = dtBills.Rows[k]["PlaCredit"].ToString();
                        dgvDetail.Rows[RowCount].DefaultCellStyle.BackColor = Color.Linen;
                        AmountCr = AmountCr + Convert.ToDecimal(dtBills.Rows[k]["PlaCredit"]);
                        RowCount++;
                        iNo++;
                    }
                    else
                    {
                        break;
                    }
                }
                //Debit entry
                List<string> LstTranNoSec = dt.AsEnumerable().Where(r => r["PlaInvoiceNo"].ToString().Trim().Equals(dtBills.Rows[i]["PlaInvoiceNo"].ToString().Trim())).Select(d => d["TranInv"].ToString()).ToList();
                decimal AmountDr = 0;
                // Each matched key is looked up again to get its full row. The row's type,
                // transaction number, date and debit then fill the adjusted columns of a new grid
                // row.
                for (int j=0; j < LstTranNoSec.Count; j++)
                {
                    DataRow rw = dt.AsEnumerable().Where(r => r["TranInv"].ToString() == LstTranNoSec[j].ToString()).Single();
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[RowCount].Cells[5].Value = " " + rw["PlaTranType"].ToString();
                    dgvDetail.Rows[RowCount].Cells[6].Value = rw["PlaTranNo"].ToString();
                    dgvDetail.Rows[RowCount].Cells[7].Value = Convert.ToDateTime(rw["PlaTranDate"]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[RowCount].Cells[8].Value = rw["PlaDebit"].ToString();

                    // Set to a blank first so the cell stays blank when no payment matches.
                    dgvDetail.Rows[RowCount].Cells[10].Value = " ";
                    try
                    {
                        // First throws when no payment number equals this transaction number. The
                        // empty catch then leaves the blank written above.
                        dgvDetail.Rows[RowCount].Cells[10].Value = " " + dtPay.AsEnumerable().Where(r => r["PayNo"].ToString() == rw["PlaTranNo"].ToString()).Select(d => d["PayChNo"].ToString()).First();
                    }
                    catch (Exception ex)
                    { }
                    
                    AmountDr = AmountDr + Convert.ToDecimal(rw["PlaDebit"]);
                    RowCount++;
                } //end Debit Loop
                // The difference goes on the last row added for this group and equals bills minus
                // adjustments. For example, 150 − 120 gives 30. If there are no adjustments, the
                // last row is the last bill row itself.
                dgvDetail.Rows[RowCount - 1].Cells[9].Value = System.Math.Round((AmountCr - AmountDr), 2);

                //skip the same invoice entries already shown
                if (k > i + 1) i = k - 1;
            }//end Loop

            //******Filtered Record
            //creditors Credit Filtered
            List<string> FirstInvoiceNo = dtBills.AsEnumerable().Select(d => d["PlaInvoiceNo"].ToString()).Distinct().ToList();
            //creditors debit 
            List<string> SecondInvoiceNo = dt.AsEnumerable().Select(d => d["PlaInvoiceNo"].ToString()).Distinct().ToList();

            // Invoice numbers that appear on debits but on no credit. The comparison is exact and
            // untrimmed, and Except also drops repeats. For example, debits on A, C and blank
            // against credits on A leave C and blank.
            var FilteredInvoiceNo = SecondInvoiceNo.Except(FirstInvoiceNo).ToList();

            // Unmatched rows get no serial, no Linen background and no Difference value. If a row
            // fails to convert, the catch drops whatever of that invoice's rows are still left.
            List<string> LstFiltered = FilteredInvoiceNo.ToList();
            for (int i = 0; i < LstFiltered.Count; i++)
            {
                try
                {
                    // Every adjustment row that carries the invoice number is shown here. Rows
                    // with no invoice number are listed below, by transaction number.
                    if (LstFiltered[i].Trim() == "") continue;
                    foreach (DataRow rw in dt.AsEnumerable().Where(r => r["PlaInvoiceNo"].ToString() == LstFiltered[i].ToString()))
                    {
                        dgvDetail.Rows.Add();
                        dgvDetail.Rows[RowCount].Cells[5].Value = rw["PlaTranType"].ToString();
                        dgvDetail.Rows[RowCount].Cells[6].Value = rw["PlaTranNo"].ToString();
                        dgvDetail.Rows[RowCount].Cells[7].Value = Convert.ToDateTime(rw["PlaTranDate"]).ToString("dd/MM/yyyy");
                        dgvDetail.Rows[RowCount].Cells[8].Value = rw["PlaDebit"].ToString();
                        RowCount++;
                    }
                }
                catch (Exception ex)
                { }
            }

            //if Invoice No is Missing
            LstFiltered = dt.AsEnumerable().Where(r=> r["PlaInvoiceNo"].ToString().Trim() == "").Select(d => d["PlaTranNo"].ToString()).Distinct().ToList();
           
            // Each distinct transaction number among blank-invoice debits is shown once. Single
            // throws when one transaction number has several such rows, and the catch then shows
            // none of them.
            for (int i = 0; i < LstFiltered.Count; i++)
            {
                try
                {
                    DataRow rw = dt.AsEnumerable().Where(r => r["PlaTranNo"].ToString() == LstFiltered[i].ToString()).Single();
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[RowCount].Cells[5].Value = rw["PlaTranType"].ToString();
                    dgvDetail.Rows[RowCount].Cells[6].Value = rw["PlaTranNo"].ToString();
                    dgvDetail.Rows[RowCount].Cells[7].Value = Convert.ToDateTime(rw["PlaTranDate"]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[RowCount].Cells[8].Value = rw["PlaDebit"].ToString();
                    RowCount++;
                }
                catch (Exception ex)
                { }
            }
            //*************

        }

        /// <summary>
        /// Builds the standard customer view, where debits are the bills and credits are the
        /// adjustments matched by invoice number. Unlike ProcessData, there is no joining of
        /// next-door rows with the same invoice. Each debit row is its own group with its own
        /// Difference. Here TranInv joins only PlaTranNo and PlaInvoiceNo.
        /// </summary>
        private void ProcessDataCustomer()
        {
            dgvDetail.Rows.Clear();

            // Looked up in the debtor table, which fillParties shows whenever the type is not
            // Supplier.
            var partyCode = dtPartyDebtor.AsEnumerable().Where(r => r["Party"].ToString() == cbParty.Text).Select(d => d["LdgCode"].ToString()).FirstOrDefault();
            if (partyCode == null) return;
            CodeParty = partyCode;

            //debtor entry
            SQL = " Select PlaTranType, PlaInvoiceNo, PlaInvoiceDate, PlaDebit from tParLedgBillAdjust  Where PlaLdgCode='" + SqlText(CodeParty) + "' and PlaDebit > 0 and CompID='" + SqlText(GeneralClass.CompID) + "' Order by PlaTranDate, PlaInvoiceNo ";
            DataTable dtBills = GeneralClass.SelectionQuery(SQL);

            //debitor adjustment
            SQL = " Select PlaTranType, PlaInvoiceNo, PlaInvoiceDate, PlaTranNo, PlaTranDate, PlaCredit, PlaTranNo+PlaInvoiceNo as TranInv  from tParLedgBillAdjust  Where PlaLdgCode='" + SqlText(CodeParty) + "' and PlaCredit > 0  and CompID='" + SqlText(GeneralClass.CompID) + "' Order By PlaTranDate, PlaInvoiceNo ";
            // Without the type in TranInv, two credit rows with the same transaction and invoice
            // numbers make the Single lookup in the credit loop throw.
            DataTable dt = GeneralClass.SelectionQuery(SQL);

            SQL = " Select PayNo, PayChNo from vPayment Where PayLdgCode='" + SqlText(CodeParty) + "' and CompID='" + SqlText(GeneralClass.CompID) + "' Order By PayNo ";
            DataTable dtPay = GeneralClass.SelectionQuery(SQL);
           
            // On this side, Total Dr is the sum of the bills and Total Cr is the sum of the
            // adjustments. For example, Dr 800.00 against Cr 500.00 gives a balance of "300.00
            // Dr".
            txtTotalDr.Text = System.Math.Round((dtBills.AsEnumerable().Sum(d => Convert.ToDecimal(d["PlaDebit"]))), 2).ToString();
            txtTotalCr.Text = System.Math.Round((dt.AsEnumerable().Sum(d => Convert.ToDecimal(d["PlaCredit"]))), 2).ToString(); ;
            txtBalance.Text = "0";
            if (txtTotalCr.Text.Trim() == "" || txtTotalCr.Text == null) txtTotalCr.Text = "0";
            if (txtTotalDr.Text.Trim() == "" || txtTotalDr.Text == null) txtTotalDr.Text = "0";
            if (Convert.ToDecimal(txtTotalCr.Text) > Convert.ToDecimal(txtTotalDr.Text)) txtBalance.Text = System.Math.Round(Convert.ToDecimal(txtTotalCr.Text) - Convert.ToDecimal(txtTotalDr.Text), 2).ToString() + " Cr"; else if (Convert.ToDecimal(txtTotalDr.Text) > Convert.ToDecimal(txtTotalCr.Text)) txtBalance.Text = System.Math.Round(Convert.ToDecimal(txtTotalDr.Text) - Convert.ToDecimal(txtTotalCr.Text), 2).ToString() + " Dr";

            int RowCount = 0;
            int iNo = 0;

            // One group for each debit row. Debit rows that share an invoice number are each
            // matched in full against that invoice's credits.
            for (int i = 0; i < dtBills.Rows.Count; i++)
            {
                dgvDetail.Rows.Add();
                dgvDetail.Rows[RowCount].Cells[0].Value = iNo + 1;
                dgvDetail.Rows[RowCount].Cells[1].Value = " " + dtBills.Rows[i]["PlaTranType"].ToString();
                dgvDetail.Rows[RowCount].Cells[2].Value = dtBills.Rows[i]["PlaInvoiceNo"].ToString();
                dgvDetail.Rows[RowCount].Cells[3].Value = Convert.ToDateTime(dtBills.Rows[i]["PlaInvoiceDate"]).ToString("dd/MM/yyyy");
                dgvDetail.Rows[RowCount].Cells[4].Value = dtBills.Rows[i]["PlaDebit"].ToString();
                dgvDetail.Rows[RowCount].DefaultCellStyle.BackColor = Color.Linen;

                // Starting bill figure for this row. It is compared with the credits matched below
                // to give the Difference.
                decimal AmountDr = Convert.ToDecimal(dtBills.Rows[i]["PlaDebit"]);

                RowCount++;
                iNo++;

                //credit enty
                List<string> LstTranNoSec = dt.AsEnumerable().Where(r => r["PlaInvoiceNo"].ToString().Trim().Equals(dtBills.Rows[i]["PlaInvoiceNo"].ToString().Trim())).Select(d => d["TranInv"].ToString()).ToList();
                decimal AmountCr = 0;
                for (int j = 0; j < LstTranNoSec.Count; j++)
                {
                    DataRow rw = dt.AsEnumerable().Where(r => r["TranInv"].ToString() == LstTranNoSec[j].ToString()).Single();
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[RowCount].Cells[5].Value = " " + rw["PlaTranType"].ToString();
                    dgvDetail.Rows[RowCount].Cells[6].Value = rw["PlaTranNo"].ToString();
                    dgvDetail.Rows[RowCount].Cells[7].Value = Convert.ToDateTime(rw["PlaTranDate"]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[RowCount].Cells[8].Value = rw["PlaCredit"].ToString();

                    dgvDetail.Rows[RowCount].Cells[10].Value = " ";
                    try
                    {
                        dgvDetail.Rows[RowCount].Cells[10].Value = " " + dtPay.AsEnumerable().Where(r => r["PayNo"].ToString() == rw["PlaTranNo"].ToString()).Select(d => d["PayChNo"].ToString()).First();
                    }
                    catch (Exception ex)
                    { }

                    AmountCr = AmountCr + Convert.ToDecimal(rw["PlaCredit"]);
                    RowCount++;
                } //end Credit Loop
                // For example, a 500 bill with 300 received gives 200 on the last row of the
                // group.
                dgvDetail.Rows[RowCount - 1].Cells[9].Value = System.Math.Round((AmountDr - AmountCr), 2);
            }

            //******Filtered Record
            //Debit Filtered
            List<string> FirstInvoiceNo = dtBills.AsEnumerable().Select(d => d["PlaInvoiceNo"].ToString()).Distinct().ToList();
            //credit full
            List<string> SecondInvoiceNo = dt.AsEnumerable().Select(d => d["PlaInvoiceNo"].ToString()).Distinct().ToList();

            // Invoice numbers that appear on credits but on no debit. They are compared exactly,
            // with duplicates removed.
            var FilteredInvoiceNo = SecondInvoiceNo.Except(FirstInvoiceNo).ToList();

            List<string> LstFiltered = FilteredInvoiceNo.ToList();
            for (int i = 0; i < LstFiltered.Count; i++)
            {
                try
                {
                    // A row is shown only when exactly one credit row carries this invoice number.
                    // Otherwise Single throws, the catch absorbs it, and the invoice shows
                    // nothing.
                    DataRow rw = dt.AsEnumerable().Where(r => r["PlaInvoiceNo"].ToString() == LstFiltered[i].ToString()).Single();
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[RowCount].Cells[5].Value = rw["PlaTranType"].ToString();
                    dgvDetail.Rows[RowCount].Cells[6].Value = rw["PlaTranNo"].ToString();
                    dgvDetail.Rows[RowCount].Cells[7].Value = Convert.ToDateTime(rw["PlaTranDate"]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[RowCount].Cells[8].Value = rw["PlaCredit"].ToString();
                    RowCount++;
                }
                catch (Exception ex)
                { }
            }

            //if Invoice No is Missing
            LstFiltered = dt.AsEnumerable().Where(r => r["PlaInvoiceNo"].ToString().Trim() == "").Select(d => d["PlaTranNo"].ToString()).Distinct().ToList();

            // Credits with a blank invoice number, shown once per distinct transaction number. A
            // transaction number shared by several blank rows is absorbed by the catch and not
            // shown.
            for (int i = 0; i < LstFiltered.Count; i++)
            {
                try
                {
                    DataRow rw = dt.AsEnumerable().Where(r => r["PlaTranNo"].ToString() == LstFiltered[i].ToString()).Single();
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[RowCount].Cells[5].Value = rw["PlaTranType"].ToString();
                    dgvDetail.Rows[RowCount].Cells[6].Value = rw["PlaTranNo"].ToString();
                    dgvDetail.Rows[RowCount].Cells[7].Value = Convert.ToDateTime(rw["PlaTranDate"]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[RowCount].Cells[8].Value = rw["PlaCredit"].ToString();
                    RowCount++;
                }
                catch (Exception ex)
                { }
            }
            //*************

        }

        /// <summary>
        /// Builds the TPT customer view with vehicle advances. Bills come from tPartyLedger, and
        /// their amount is PLsTotal plus PLDebit. Advances on vehicle bookings linked to the bill's
        /// invoice are added to the bill amount and listed as adjustments, before the received
        /// credits from tParLedgBillAdjust.
        /// </summary>
        private void ProcessDataCustomerTptAdvCaseOnly()
        {
            dgvDetail.Rows.Clear();

            var partyCode = dtPartyDebtor.AsEnumerable().Where(r => r["Party"].ToString() == cbParty.Text).Select(d => d["LdgCode"].ToString()).FirstOrDefault();
            if (partyCode == null) return;
            CodeParty = partyCode ;
            
            //debtor entry
            SQL = " Select  PLTranType as PlaTranType, PLInvoiceNo as PlaInvoiceNo, PLTranNo, PLTranDate as PlaInvoiceDate, (PLsTotal+PLDebit) as PlaDebit  from tPartyLedger Where PLLdgCode='" + SqlText(CodeParty) + "' and (PLsTotal+PLDebit) > 0 and CompID='" + SqlText(GeneralClass.CompID) + "' order by PLTranDate, PLInvoiceNo ";
            DataTable dtBills = GeneralClass.SelectionQuery(SQL);

            SQL = " Select VehGrNo as LRNo, VehBookingNo, VehAdvance as Advance, VehAdvanceCashOnly as AdvanceInCash, VehChequeNo, VehChequeDate,  VehAdvance+VehAdvanceCashOnly as BothAdv, VehBookingDdate from tptVehBookingSelf  Where (VehAdvance > 0 or VehAdvanceCashOnly > 0)  and VehParty='" + SqlText(CodeParty) + "' and CompId='" + SqlText(GeneralClass.CompID) + "' Order By VehBookingDdate, VehGrNo ";
            // One row per booking with any advance. BothAdv is the cheque advance plus the
            // cash-only advance for that booking.
            DataTable dtVehBook = GeneralClass.SelectionQuery(SQL);                        

            SQL = " Select VehGrNo as LRNo, VehBookingNo, VehAdvance as Advance, VehBookingDdate, VehChequeDate, VehChequeNo   from tptVehBookingSelf  Where VehAdvance > 0 and VehParty='" + SqlText(CodeParty) + "' and CompId='" + SqlText(GeneralClass.CompID) + "' Order By VehBookingDdate, VehGrNo ";
            // Bookings with a cheque advance, one row each. VehChequeNo goes into the cheque
            // column of their adjustment rows.
            DataTable dtChequeAdvances = GeneralClass.SelectionQuery(SQL);

            SQL = " Select VehGrNo as LRNo, VehBookingNo, VehAdvanceCashOnly as Advance, VehBookingDdate, VehChequeDate  from tptVehBookingSelf  Where VehAdvanceCashOnly > 0  and VehParty='" + SqlText(CodeParty) + "' and CompId='" + SqlText(GeneralClass.CompID) + "' Order By VehBookingDdate, VehGrNo ";
            // Bookings with a cash-only advance, using the same Advance alias as the cheque query.
            DataTable dtCashAdvances = GeneralClass.SelectionQuery(SQL);
            // The extra column gives cash rows the same VehChequeNo column as cheque rows, so
            // merged rows can be read by name. It stays DBNull, which prints as an empty string.
            dtCashAdvances.Columns.Add("VehChequeNo", typeof(string));


            SQL = " Select InvoiceNo, LRNo, VehBookingNo from tptLrDetailVehBookSelf Where CompId='" + SqlText(GeneralClass.CompID) + "' and InvoiceNo !='' and VehBookingNo!='' ";
            // Links invoice numbers to booking numbers. Rows with a blank invoice or booking
            // number are left out.
            DataTable dtVehLr = GeneralClass.SelectionQuery(SQL);
            
            //******************            
            //debitor adjustment
            SQL = " Select PlaTranType, PlaInvoiceNo, PlaInvoiceDate, PlaTranNo, PlaTranDate, PlaCredit, PlaTranNo+PlaInvoiceNo as TranInv  from tParLedgBillAdjust  Where PlaLdgCode='" + SqlText(CodeParty) + "' and PlaCredit > 0  and CompID='" + SqlText(GeneralClass.CompID) + "' Order By PlaTranDate, PlaInvoiceNo ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);

            SQL = " Select PayNo, PayChNo from vPayment Where PayLdgCode='" + SqlText(CodeParty) + "' and CompID='" + SqlText(GeneralClass.CompID) + "' Order By PayNo ";
            DataTable dtPay = GeneralClass.SelectionQuery(SQL);
                        
            // Total Cr here gets the sum of the bill amounts before advances, and Total Dr gets
            // the sum of the received credits. Advances are in neither total, and these sides are
            // the reverse of ProcessDataCustomer.
            txtTotalCr.Text = System.Math.Round((dtBills.AsEnumerable().Sum(d => Convert.ToDecimal(d["PlaDebit"]))), 2).ToString(); 
            txtTotalDr.Text = System.Math.Round((dt.AsEnumerable().Sum(d => Convert.ToDecimal(d["PlaCredit"]))),2).ToString();
            txtBalance.Text = "0";
            if (txtTotalCr.Text.Trim() == "" || txtTotalCr.Text == null) txtTotalCr.Text = "0";
            if (txtTotalDr.Text.Trim() == "" || txtTotalDr.Text == null) txtTotalDr.Text = "0";
            if (Convert.ToDecimal(txtTotalCr.Text) > Convert.ToDecimal(txtTotalDr.Text)) txtBalance.Text = System.Math.Round(Convert.ToDecimal(txtTotalCr.Text) - Convert.ToDecimal(txtTotalDr.Text), 2).ToString() + " Cr"; else if (Convert.ToDecimal(txtTotalDr.Text) > Convert.ToDecimal(txtTotalCr.Text)) txtBalance.Text = System.Math.Round(Convert.ToDecimal(txtTotalDr.Text) - Convert.ToDecimal(txtTotalCr.Text), 2).ToString() + " Dr";

            int RowCount = 0;
            // Only bill rows get a serial; advance and receipt rows leave the SR column empty.
            int iNo = 0; //Serial No

            for (int i = 0; i < dtBills.Rows.Count; i++)
            {
                dgvDetail.Rows.Add();
                dgvDetail.Rows[RowCount].Cells[0].Value = iNo + 1;
                dgvDetail.Rows[RowCount].Cells[1].Value = " " + dtBills.Rows[i]["PlaTranType"].ToString();
                dgvDetail.Rows[RowCount].Cells[2].Value = dtBills.Rows[i]["PlaInvoiceNo"].ToString();
                dgvDetail.Rows[RowCount].Cells[3].Value = Convert.ToDateTime(dtBills.Rows[i]["PlaInvoiceDate"]).ToString("dd/MM/yyyy");
                dgvDetail.Rows[RowCount].Cells[4].Value = dtBills.Rows[i]["PlaDebit"].ToString();
                dgvDetail.Rows[RowCount].DefaultCellStyle.BackColor = Color.Linen;

                // Starts at the ledger amount and grows by the advances of every linked booking.
                decimal Amount = Convert.ToDecimal(dtBills.Rows[i]["PlaDebit"]);

                //All Advance Incl Cash Only
                DataTable dtAdv = new DataTable();
                try
                {
                    // Distinct booking numbers linked to this invoice, so each booking's advance
                    // is counted once even when several LR rows share it.
                    var LstInvoice = dtVehLr.AsEnumerable().Where(d => d["InvoiceNo"].ToString() == dtBills.Rows[i]["PlaInvoiceNo"].ToString()).Select(d => d["VehBookingNo"].ToString()).Distinct().ToList();
                    decimal AdvTot = 0;
                    Array.ForEach(LstInvoice.ToArray(), (rw) =>
                    {
                        try
                        {
                            // First throws when the booking has no row in dtVehBook, and the inner
                            // catch then skips that booking. For example, a cheque advance of 2000
                            // plus cash of 500 gives a BothAdv of 2500.
                            AdvTot = AdvTot + dtVehBook.AsEnumerable().Where(d => d["VehBookingNo"].ToString() == rw).Select(d => Convert.ToDecimal(d["BothAdv"])).First();

                            //One Agt. Cheque Advance Only
                            DataTable dtTmp = new DataTable();
                            // CopyToDataTable throws when no row matches. The inner catch absorbs
                            // it, and nothing more is merged for that booking.
                            dtTmp = dtChequeAdvances.AsEnumerable().Where(d => d["VehBookingNo"].ToString() == rw).CopyToDataTable<DataRow>();
                            dtAdv.Merge(dtTmp);
                            dtTmp = dtCashAdvances.AsEnumerable().Where(d => d["VehBookingNo"].ToString() == rw).CopyToDataTable<DataRow>();
                            dtAdv.Merge(dtTmp);
                        }
                        catch (Exception) { }
                    });

                    // For example, a bill of 10000 with one linked booking of 2500 in advances
                    // gives an Amount of 12500.
                    Amount = Amount + AdvTot;
                }
                catch (Exception ex) { }

                // The amount cell written earlier is replaced with the bill plus advances, stored
                // as a decimal rather than text.
                dgvDetail.Rows[RowCount].Cells[4].Value = Amount;

                RowCount++;
                iNo++;

                //credit enty
                List<string> LstTranNoSec = dt.AsEnumerable().Where(r => r["PlaInvoiceNo"].ToString().Trim().Equals(dtBills.Rows[i]["PlaInvoiceNo"].ToString().Trim())).Select(d => d["TranInv"].ToString()).ToList();
                // Sums both the advance rows and the received credits for this bill.
                decimal AmountDr = 0;
                //Adv. issued
                for(int ni=0; ni <dtAdv.Rows.Count;ni++)                
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[RowCount].Cells[5].Value = "Adv. Ag.GR/LR";
                    dgvDetail.Rows[RowCount].Cells[6].Value = dtAdv.Rows[ni]["LRNo"].ToString();
                    dgvDetail.Rows[RowCount].Cells[7].Value = Convert.ToDateTime(dtAdv.Rows[ni]["VehBookingDdate"]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[RowCount].Cells[8].Value = dtAdv.Rows[ni]["Advance"].ToString();
                    dgvDetail.Rows[RowCount].Cells[10].Value = dtAdv.Rows[ni]["VehChequeNo"].ToString();
                    AmountDr = AmountDr + Convert.ToDecimal(dtAdv.Rows[ni]["Advance"]);
                    RowCount++;
                }
                
                //Receive
                for (int j = 0; j < LstTranNoSec.Count; j++)
                {
                    // Receipt rows follow the advances and use the same key lookup, cheque fill
                    // and empty catch as ProcessDataCustomer.
                    DataRow rw = dt.AsEnumerable().Where(r => r["TranInv"].ToString() == LstTranNoSec[j].ToString()).Single();
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[RowCount].Cells[5].Value = " " + rw["PlaTranType"].ToString();
                    dgvDetail.Rows[RowCount].Cells[6].Value = rw["PlaTranNo"].ToString();
                    dgvDetail.Rows[RowCount].Cells[7].Value = Convert.ToDateTime(rw["PlaTranDate"]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[RowCount].Cells[8].Value = rw["PlaCredit"].ToString();

                    dgvDetail.Rows[RowCount].Cells[10].Value = " ";
                    try
                    {
                        dgvDetail.Rows[RowCount].Cells[10].Value = " " + dtPay.AsEnumerable().Where(r => r["PayNo"].ToString() == rw["PlaTranNo"].ToString()).Select(d => d["PayChNo"].ToString()).First();
                    }
                    catch (Exception ex)
                    { }

                    AmountDr = AmountDr + Convert.ToDecimal(rw["PlaCredit"]);
                    RowCount++;
                } //end Credit Loop
                // Bill plus advances, minus advances and receipts. For example, 12500 − (2500 +
                // 8000) gives 2000.
                dgvDetail.Rows[RowCount - 1].Cells[9].Value = System.Math.Round((Amount - AmountDr), 2);
            }

            //******Filtered Record
            //Debit Filtered
            List<string> FirstInvoiceNo = dtBills.AsEnumerable().Select(d => d["PlaInvoiceNo"].ToString()).Distinct().ToList();
            //credit full
            List<string> SecondInvoiceNo = dt.AsEnumerable().Select(d => d["PlaInvoiceNo"].ToString()).Distinct().ToList();

            var FilteredInvoiceNo = SecondInvoiceNo.Except(FirstInvoiceNo).ToList();

            List<string> LstFiltered = FilteredInvoiceNo.ToList();
            for (int i = 0; i < LstFiltered.Count; i++)
            {
                try
                {
                    // Credits whose invoice is not among the bills are shown only when exactly one
                    // credit row carries that invoice number.
                    DataRow rw = dt.AsEnumerable().Where(r => r["PlaInvoiceNo"].ToString() == LstFiltered[i].ToString()).Single();
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[RowCount].Cells[5].Value = rw["PlaTranType"].ToString();
                    dgvDetail.Rows[RowCount].Cells[6].Value = rw["PlaTranNo"].ToString();
                    dgvDetail.Rows[RowCount].Cells[7].Value = Convert.ToDateTime(rw["PlaTranDate"]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[RowCount].Cells[8].Value = rw["PlaCredit"].ToString();
                    RowCount++;
                }
                catch (Exception ex)
                { }
            }

            //if Invoice No is Missing
            LstFiltered = dt.AsEnumerable().Where(r => r["PlaInvoiceNo"].ToString().Trim() == "").Select(d => d["PlaTranNo"].ToString()).Distinct().ToList();

            for (int i = 0; i < LstFiltered.Count; i++)
            {
                try
                {
                    // Blank-invoice credits, shown once per distinct transaction number, with no
                    // Difference value.
                    DataRow rw = dt.AsEnumerable().Where(r => r["PlaTranNo"].ToString() == LstFiltered[i].ToString()).Single();
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[RowCount].Cells[5].Value = rw["PlaTranType"].ToString();
                    dgvDetail.Rows[RowCount].Cells[6].Value = rw["PlaTranNo"].ToString();
                    dgvDetail.Rows[RowCount].Cells[7].Value = Convert.ToDateTime(rw["PlaTranDate"]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[RowCount].Cells[8].Value = rw["PlaCredit"].ToString();
                    RowCount++;
                }
                catch (Exception ex)
                { }
            }
            //*************

        }

        /// <summary>
        /// Enter with some text in the box runs a builder. Type index 0 runs ProcessData. Any other
        /// index, including -1, runs a customer builder. For TPT companies,
        /// GeneralClass.TptAdvanceShouldNotBeEffectInAccSelfVehReqrd picks the advance builder when
        /// true. Other companies always get ProcessDataCustomer.
        /// </summary>
        private void cbParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return && cbParty.Text.Trim() != "")
            {
                if (cbType.SelectedIndex == 0) ProcessData();
                else
                {
                    if (GeneralClass.CompType != "TPT")
                        ProcessDataCustomer();
                    else
                    {
                        if (GeneralClass.TptAdvanceShouldNotBeEffectInAccSelfVehReqrd)
                            ProcessDataCustomerTptAdvCaseOnly();
                        else
                            ProcessDataCustomer();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the grid to a new Excel workbook through COM interop. Header texts go in row 1,
        /// and grid row r goes in sheet row r + 2. Sheet columns are numbered from 1, so grid
        /// column c goes in column c + 1.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            // The chosen extension decides the save format through GeneralClass.ExcelFormat, so
            // the file name is passed in as typed.
            saveDialog.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                Microsoft.Office.Interop.Excel.Application app =
                    new Microsoft.Office.Interop.Excel.Application();
                if (app == null)
                {
                    MessageBox.Show("Excel is not properly installed!!");
                    return;
                }
                Microsoft.Office.Interop.Excel.Workbook workbook;
                Microsoft.Office.Interop.Excel.Worksheet[] worksheets =
                        new Microsoft.Office.Interop.Excel.Worksheet[3];

                object missing = System.Reflection.Missing.Value;

                workbook = app.Workbooks.Add(missing);

                // Excel sheet collections are numbered from 1, so this is the first sheet of the
                // new workbook.
                worksheets[0] = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];             

                // The sheet is named after the party; if Excel rejects the name, the default
                // sheet name is kept.
                try
                {
                    worksheets[0].Name = cbParty.Text;
                }
                catch (System.Runtime.InteropServices.COMException) { }

                // Bolds the whole row that holds Excel's active cell, before any values are
                // written.
                Microsoft.Office.Interop.Excel.Range range = app.ActiveCell;
                range.EntireRow.Font.Bold = true;
                // The outer loop runs once, so only the header row is written here, with one cell
                // per grid column and hidden columns included.
                for (int rowIndex = 0; rowIndex < 1; rowIndex++)
                {
                    for (int colIndex = 0; colIndex < dgvDetail.Columns.Count; colIndex++)
                    {
                        worksheets[0].Cells[rowIndex + 1, colIndex + 1] = dgvDetail.Columns[colIndex].HeaderText.ToString(); 
                    }
                }

                // Null or blank cells are not written, so they stay empty in the sheet.
                for (int rowIndex = 0; rowIndex < dgvDetail.Rows.Count; rowIndex++)
                {
                    for (int colIndex = 0; colIndex < dgvDetail.Columns.Count; colIndex++)
                    {
                        // Columns 3 and 7 hold the bill date and the adjustment date, written as
                        // dd/MM/yyyy text by the builders.
                        if (colIndex != 3 && colIndex != 7)
                        {
                            if (dgvDetail.Rows[rowIndex].Cells[colIndex].Value != null && dgvDetail.Rows[rowIndex].Cells[colIndex].Value.ToString().Trim() != "")
                                worksheets[0].Cells[rowIndex + 2, colIndex + 1] = dgvDetail.Rows[rowIndex].Cells[colIndex].Value.ToString();
                        }
                        else
                        {
                            if (dgvDetail.Rows[rowIndex].Cells[colIndex].Value != null && dgvDetail.Rows[rowIndex].Cells[colIndex].Value.ToString().Trim() != "")
                            {
                                // ParseExact requires exactly the dd/MM/yyyy form the builders
                                // wrote. Any other text throws here.
                                string dateText = DateTime.ParseExact(dgvDetail.Rows[rowIndex].Cells[colIndex].Value.ToString(), "dd/MM/yyyy", null).ToString("dd/MM/yyyy");
                                worksheets[0].Cells[rowIndex + 2, colIndex + 1] = " ";
                                // The date goes in with a space on each side of the dd/MM/yyyy
                                // text.
                                worksheets[0].Cells[rowIndex + 2, colIndex + 1] = " " + dateText + " ";
                            }
                        }
                    }
                }
                // The workbook format follows the extension chosen in the dialog;
                // xlWorkbookNormal for .xls and anything else.
                workbook.SaveAs(saveDialog.FileName, GeneralClass.ExcelFormat(saveDialog.FileName), missing, missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);
                // Close with true saves once more before closing, and Quit then ends the Excel
                // instance started above.
                workbook.Close(true, missing, missing);
                app.Quit();

                
                // Releases the one sheet used, then the workbook and the application. This drops
                // the COM references held by this method.
                for (int rowIndex = 0; rowIndex < 1; rowIndex++)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(worksheets[rowIndex]);
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(workbook);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(app);

                MessageBox.Show("Excel file created", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Resets all per-job print state. Each print then starts at grid row 0 and measures the
        /// columns again, even after an earlier job on the same form.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Far;
                strFormat.LineAlignment = StringAlignment.Center;
                // Text too wide for its cell is cut short with an ellipsis instead of spilling
                // into the next column.
                strFormat.Trimming = StringTrimming.EllipsisCharacter;

                arrColumnLefts.Clear();
                arrColumnWidths.Clear();
                iCellHeight = 0;
                iRow = 0;
                bFirstPage = true;
                bNewPage = true;

                // Calculating Total Widths

                iTotalWidth = 0;
                // Every column counts toward the total, so the scale in PrintPage is each column's
                // share of all grid columns.
                foreach (DataGridViewColumn dgvGridCol in dgvDetail.Columns)
                {
                    iTotalWidth += dgvGridCol.Width;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Draws as many grid rows as fit inside the margin bounds, starting at iRow, and sets
        /// HasMorePages when rows remain. On the first page it also sets the printed column
        /// positions and widths, and later pages reuse them.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // The left edge is a fixed 35 rather than the page's left margin. The titles,
                // however, are drawn at e.MarginBounds.Left.
                int iLeftMargin = 35;
                int iTopMargin = e.MarginBounds.Top;
                bool bMorePagesToPrint = false;
                int iTmp = 0;

                //For the first page to print set the cell width and header height
                if (bFirstPage)
                {
                    foreach (DataGridViewColumn GridCol in dgvDetail.Columns)
                    {
                        // The expression reduces to Width × MarginBounds.Width ÷ iTotalWidth,
                        // rounded down. For example, a column 100 wide in a 1000-wide grid on a
                        // 650-wide page prints 65 wide.
                        iTmp = (int)Math.Floor(Convert.ToDouble(((double)GridCol.Width / (double)iTotalWidth) * (double)iTotalWidth * ((double)e.MarginBounds.Width / (double)iTotalWidth)));
                        // Fixed widths replace the scaled one for every named column except
                        // DcChequeNo, which keeps its scaled share. The fixed widths add up to
                        // 744.
                        switch (GridCol.Name)
                        {                            
                            case "DcSr":
                                iTmp = 30;
                                break;

                            case "DcType":
                            case "DcTypeAdj":
                                iTmp = 65;
                                break;

                            case "DcInvoice":
                            case "DcInvoiceNoAdjusted":
                                iTmp = 95;
                                break;

                            case "DcInvoiceDate":
                            case "DcInvoiceDateAdjusted":
                                iTmp = 70;
                                break;

                            case "DcAmount":
                            case "DcAmountAdjusted":
                                iTmp = 82;
                                break;

                            case "DcDiffer":
                                iTmp = 90;
                                break; 
                        }

                       
                       
                        // Header text height, wrapped to the printed column width, plus 11 pixels
                        // of padding.
                        iHeaderHeight = (int)(e.Graphics.MeasureString(GridCol.HeaderText, GridCol.InheritedStyle.Font, iTmp).Height) + 11;

                        // Save width and height of headres
                        arrColumnLefts.Add(iLeftMargin);
                        arrColumnWidths.Add(iTmp);
                        iLeftMargin += iTmp;

                    }
                }
                //Loop till all the grid rows not get printed
                while (iRow <= dgvDetail.Rows.Count - 1)
                {
                    DataGridViewRow GridRow = dgvDetail.Rows[iRow];
                    //Set the cell height
                    iCellHeight = GridRow.Height + 5;
                    int iCount = 0;
                    //Check whether the current page settings allo more rows to print
                    if (iTopMargin + iCellHeight >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        bNewPage = true;
                        bFirstPage = false;
                        bMorePagesToPrint = true;
                        break;
                    }
                    else
                    {

                        // The two title lines are drawn above the top margin. Their offsets come
                        // from the height of the measured text plus 2 and 22 pixels, so the
                        // company name sits above the party line.
                        if (bNewPage)
                        {

                            Font fntHeading = new Font("Verdana", 11);

                            //Draw Header
                            e.Graphics.DrawString(cbParty.Text + "( Bill By Bill Adjustment (" + System.DateTime.Now.ToString("dd/MM/yyyy") + "))", new Font(fntHeading, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top - e.Graphics.MeasureString("Balance Sheet", new Font(fntHeading, FontStyle.Bold), e.MarginBounds.Width).Height - 2);

                            fntHeading = new Font("Verdana", 12);
                            //Draw Company Title
                            e.Graphics.DrawString(GeneralClass.CompNameMain, new Font(fntHeading, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top - e.Graphics.MeasureString("Bill By Bill Adjustment", new Font(fntHeading, FontStyle.Bold), e.MarginBounds.Width).Height - 22);

                            //Draw Columns                 
                            iTopMargin = e.MarginBounds.Top;
                            // The header row is drawn at the top margin, and the rows start just
                            // below it.
                            foreach (DataGridViewColumn GridCol in dgvDetail.Columns)
                            {
                                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight));

                                e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight));

                                // Header text is centred; the alignment used for cells is chosen
                                // again for each cell below.
                                strFormat.Alignment = StringAlignment.Center;

                                e.Graphics.DrawString(GridCol.HeaderText, GridCol.InheritedStyle.Font, new SolidBrush(GridCol.InheritedStyle.ForeColor), new RectangleF((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight), strFormat);
                                iCount++;
                            }
                            bNewPage = false;
                            iTopMargin += iHeaderHeight;
                        }
                        iCount = 0;
                        //Draw Columns Contents                
                        for (int iCell = 0; iCell < GridRow.Cells.Count; iCell++)
                        {
                            // Empty cells get no text but still get a border, so adjustment rows
                            // print a full outlined row.
                            if (GridRow.Cells[iCell].Value != null)
                            {
                                // The SR column is centred, the amount columns 4 and 8 and the
                                // Difference column 9 are right-aligned, and all other columns are
                                // left-aligned.
                                if (iCell == 0) strFormat.Alignment = StringAlignment.Center;
                                else if (iCell == 4 || iCell == 8 || iCell == 9) strFormat.Alignment = StringAlignment.Far;
                                else strFormat.Alignment = StringAlignment.Near;

                                // Cells print in 7-point Verdana whatever the grid's font, while
                                // headers keep the grid's header font.
                                Font fnt = new Font("Verdana", 7);
                                e.Graphics.DrawString(" " + GridRow.Cells[iCell].Value.ToString() + " ", fnt, new SolidBrush(GridRow.Cells[iCell].InheritedStyle.ForeColor), new RectangleF((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iCellHeight), strFormat);
                            }

                            //Drawing Cells Borders 
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iCellHeight));

                            iCount++;
                        }

                    }
                    // Advances to the next row and moves down by this row's printed height.
                    iRow++;
                    iTopMargin += iCellHeight;


                }

                //If more lines exist, print another page.
                if (bMorePagesToPrint)
                    e.HasMorePages = true;
                else
                    e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                // An error shows a message and returns without setting HasMorePages, which is
                // false by default, so the job stops after this page.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads both party tables and refills cbParty for the new type. The grid and totals keep
        /// the previous party's figures until Enter is pressed again.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillParties();
        }

        /// <summary>
        /// Moves to the party box, where a second Enter builds the report.
        /// </summary>
        private void cbType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) cbParty.Focus();
        }

        private void dgvDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Only for TPT companies. The two remark labels are filled from the TYPE cell of the
        /// current row. Adjustment rows have no TYPE value, so the labels are left blank for them.
        /// </summary>
        private void dgvDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (GeneralClass.CompType == "TPT")
            {
                // Cleared first so remarks from the previously entered row never stay on screen.
                lblRemarks1.Text = ""; lblRemarks2.Text = "";
                if (dgvDetail.CurrentRow.Cells["DcType"].Value != null)
                {
                    // The builders store the type with a leading space, so it is trimmed before it
                    // is compared with the cases.
                    switch (dgvDetail.CurrentRow.Cells["DcType"].Value.ToString().Trim())
                    {
                        case "Purchase (Booking)":
                            // Purchase (Booking) rows are looked up by challan number. The first
                            // result row supplies the destination and vehicle, so a challan with
                            // no rows leaves the second remark empty.
                            SQL = " Select tSchLrNo, FromStnChallan, ToStnChallan, Vehicle from V_TptDocChallanRep  Where tSchChallanNo='" + SqlText(dgvDetail.CurrentRow.Cells["DcInvoice"].Value.ToString()) + "' and CompId='" + SqlText(GeneralClass.CompID) + "' Order By tSchLrNo ";
                            DataTable dtLr = GeneralClass.SelectionQuery(SQL);
                            // Distinct keeps the first-seen order, so the labels list LR numbers
                            // in query order, for example "12,15".
                            List<string> challanLrNos = dtLr.AsEnumerable().Select(d => d["tSchLrNo"].ToString()).Distinct().ToList();
                            lblRemarks1.Text =  string.Join(",", challanLrNos);
                            if (dtLr.Rows.Count > 0) lblRemarks2.Text = "To : " + dtLr.Rows[0]["ToStnChallan"].ToString() + "  Vehicle : " + dtLr.Rows[0]["Vehicle"].ToString();
                            break;

                        // For sale rows, the LR numbers come from the sale invoice details. The
                        // second label stays blank for these rows.
                        case "Sale":
                            SQL = " Select SalbLRNo from tptSaleBdetail  Where SalbInvoiceNo='" + SqlText(dgvDetail.CurrentRow.Cells["DcInvoice"].Value.ToString()) + "' and CompId='" + SqlText(GeneralClass.CompID) + "' Order By SalbLRNo ";
                            DataTable dtSaleLr = GeneralClass.SelectionQuery(SQL);
                            List<string> saleLrNos = dtSaleLr.AsEnumerable().Select(d => d["SalbLRNo"].ToString()).Distinct().ToList();
                            lblRemarks1.Text = string.Join(",", saleLrNos);
                            break;
                    }
                }
            }
        }
    }
}
