/*
 * Shows purchase records for a date range in a read-only grid, either one row per purchase bill
 * with party details or one row per purchased product line, and ends each listing with a blue
 * totals row. SHOW picks the layout from the Product Wise checkbox. The bill layout goes through
 * fillGridPartyDetail, which builds columns with GridSetting, runs a parameterised OleDb query on
 * the shared GeneralClass.con connection and then rewrites the rDateWisePurchase table through
 * InsData. The SQL field and the grid are shared state across these methods, and both fill paths
 * expect GridSetting to have reset the grid before rows are added. Keyboard shortcuts, leaving the
 * To-date picker and toggling the checkbox all lead back to SHOW; double-clicking a row opens
 * frmPurchase for that bill, and the export button writes the grid to a tab-separated file.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;

namespace DRATAVIO
{
    public partial class frmDateWisePurchase : Form,ICommon
    {
        /// <summary>
        /// Holds the statement text for whichever query ran last. fillGridPartyDetail, SHOW and
        /// InsData each overwrite it before use, so its value between calls has no meaning.
        /// </summary>
        string SQL = string.Empty;
        public frmDateWisePurchase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Routes the ICommon shortcut keys to the matching members. Returning true marks the key
        /// as handled so the focused control never receives it; any other key goes to the base
        /// class. F5 only resets the filters and clears rows, while Ctrl+H reloads the grid.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
                // Ctrl+S, Ctrl+M, Ctrl+D and Ctrl+L map to members whose bodies are empty, so
                // these keys are consumed without any visible effect.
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
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Places the form at a fixed position and sets the default filters. No query runs here, so
        /// the grid stays empty until SHOW is reached through Ctrl+H, leaving the To-date picker or
        /// toggling the checkbox.
        /// </summary>
        private void frmDateWisePurchase_Load(object sender, EventArgs e)
        {
            this.Left = 65;
            this.Top = 3;
            RefreshForm();
        }

        /// <summary>
        /// Runs a statement that returns no rows on the shared connection. OleDb binds "?"
        /// placeholders by position, so values must be passed in the same order as the question
        /// marks; the name given to AddWithValue is not used for matching. A null value is sent as
        /// an empty string.
        /// </summary>
        private void InsUpDeleCall(string SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con;
            cmd.CommandType = CommandType.Text;
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? string.Empty);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs a select with positional "?" parameters and returns the table that the adapter's
        /// Fill created from the result. As in InsUpDeleCall, argument order must match the
        /// placeholder order, and null arguments become empty strings.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? string.Empty);
            OleDbDataAdapter adp = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adp.Fill(ds);
            DataTable SelTable = new DataTable();
            SelTable = ds.Tables["table"];
            return SelTable;
        }

        /// <summary>
        /// Rebuilds the grid columns for the current mode. Cell indexes used by the fill code, the
        /// totals row, InsData, the double-click handler and the export all depend on the order in
        /// which these columns are added.
        /// </summary>
        private void GridSetting()
        {
            ClearGrid();
            // Bill mode has 13 columns. Column 3 shows the same field under a "Tin No." or "GST
            // No." header, depending on GeneralClass.TaxPattern, and column 12 receives the ledger
            // code from the query.
            if (chbProductWise.Checked == false)
            {
                dgvDetail.Columns.Add("Party", "Party Name");
                dgvDetail.Columns.Add("Place", "Place");
                dgvDetail.Columns.Add("State", "State");
                if (GeneralClass.TaxPattern == "VAT")
                    dgvDetail.Columns.Add("Tin", "Tin No.");
                else
                    dgvDetail.Columns.Add("Tin", "GST No.");
                dgvDetail.Columns.Add("Rec", "Rec.No.");
                dgvDetail.Columns.Add("rDate", "Rec.Date");
                dgvDetail.Columns.Add("bill", "Bill No.");
                dgvDetail.Columns.Add("bDate", "Bill Date");
                dgvDetail.Columns.Add("Amt", "Amount");
                dgvDetail.Columns.Add("Tax", "Tax");
                dgvDetail.Columns.Add("Other", "Other");
                dgvDetail.Columns.Add("BAmt", "Bill Amount");
                dgvDetail.Columns.Add("Code", "LdgCode");

                dgvDetail.Columns[0].Width = 300;
                dgvDetail.Columns[1].Width = 100;
                dgvDetail.Columns[2].Width = 100;
                dgvDetail.Columns[3].Width = 100;
                dgvDetail.Columns[4].Width = 100;
                dgvDetail.Columns[5].Width = 100;
                dgvDetail.Columns[6].Width = 100;
                dgvDetail.Columns[7].Width = 100;
                dgvDetail.Columns[8].Width = 100;
                dgvDetail.Columns[9].Width = 90;
                dgvDetail.Columns[10].Width = 90;
                dgvDetail.Columns[11].Width = 125;
                // Columns 8 to 11 hold the amount, tax, other charges and bill amount, so they are
                // right-aligned like numbers.
                dgvDetail.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // The ledger code column is hidden but is still filled, because InsData reads it
                // from cell 12 of each row.
                dgvDetail.Columns[12].Visible = false;

                
            }
            else
            {
                // Product mode has 11 columns that line up one-to-one with the product query's
                // select list. Column 2 keeps its default width and gets its header from
                // GeneralClass.ProductCodeHeading.
                dgvDetail.Columns.Add("Bill", "Bill No.");
                dgvDetail.Columns.Add("Date", "Date");
                dgvDetail.Columns.Add("PrductCode", "ProductCode");

                dgvDetail.Columns.Add("PRd", "Product");
                dgvDetail.Columns.Add("PAck", "Pack Size");
                dgvDetail.Columns.Add("Type", "Type");
                dgvDetail.Columns.Add("Bat", "Batch No.");
                dgvDetail.Columns.Add("Qt", "Qty.");
                dgvDetail.Columns.Add("Un", "Unit");
                dgvDetail.Columns.Add("Ra", "Rate");
                dgvDetail.Columns.Add("Amt", "Amount");
                dgvDetail.Columns[0].Width = 100;
                dgvDetail.Columns[1].Width = 100;
                dgvDetail.Columns[3].Width = 300;
                dgvDetail.Columns[4].Width = 80;
                dgvDetail.Columns[5].Width = 80;
                dgvDetail.Columns[6].Width = 80;
                dgvDetail.Columns[7].Width = 100;
                dgvDetail.Columns[8].Width = 90;
                dgvDetail.Columns[9].Width = 90;
                dgvDetail.Columns[10].Width = 100;
                // Column 8 (Unit) is skipped here; only quantity, rate and amount are
                // right-aligned.
                dgvDetail.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[2].HeaderText = GeneralClass.ProductCodeHeading;
              
            }
        }

        /// <summary>
        /// Loads the bill-wise listing. It chooses one of twelve statements by tax pattern (VAT
        /// selects Tin, anything else selects GSTNo), then by the Type combo (index 0 All, 1 Local,
        /// 2 Central), and finally by whether CompTaxType is "BILL".
        /// </summary>
        private void fillGridPartyDetail()
        {
            // Any exception raised while building or filling the grid ends the method here and is
            // swallowed, leaving the grid partly filled with no message.
            try
            {
                GridSetting();
                if (GeneralClass.TaxPattern == "VAT")
                {
                    switch (cbTaxType.SelectedIndex)
                    {
                        case 0:
                            // With CompTaxType "BILL" the subtotal also adds other charges and
                            // subtracts discount. For example, a total of 1000, other of 50 and
                            // discount of 20 gives 1000 + (50 - 20) = 1030; in every other case
                            // the subtotal is just the total amount.
                            if (GeneralClass.CompTaxType == "BILL")
                                SQL = " Select Party,Place,State,Tin,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,SUM(PurTotalAmount)+(SUM(PurOther)-SUM(PurDiscAmt)) as SubTotal, PurTax, SUM(PurExcise+PurFreight+PurMisc+PurRoundOff) as other,PurGrandTotal,LdgCode from tPurchase join V_ParMas  on tPurchase.PurLdgCode=V_ParMas.LdgCode Where tPurchase.CompId=? and  tPurchase.FnYrCode=? group by Party,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,PurTotalAmount,PurTax,PurGrandTotal,Place,State,Tin,LdgCode having PurInwardDate between  ? and ? Order by PurInwardNo ";
                            else
                                SQL = " Select Party,Place,State,Tin,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,SUM(PurTotalAmount) as SubTotal, PurTax, SUM(PurExcise+PurFreight+PurMisc+PurRoundOff) as other,PurGrandTotal,LdgCode from tPurchase join V_ParMas  on tPurchase.PurLdgCode=V_ParMas.LdgCode Where tPurchase.CompId=? and  tPurchase.FnYrCode=?  group by Party,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,PurTotalAmount,PurTax,PurGrandTotal,Place,State,Tin,LdgCode having PurInwardDate between  ? and ? Order by PurInwardNo ";
                            break;
                        // The Local and Central variants put PurTaxType into the GROUP BY so that
                        // HAVING can test it alongside the inward date.
                        case 1:
                            if (GeneralClass.CompTaxType == "BILL")
                                SQL = " Select Party,Place,State,Tin,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,SUM(PurTotalAmount)+(SUM(PurOther)-SUM(PurDiscAmt)) as SubTotal, PurTax, SUM(PurExcise+PurFreight+PurMisc+PurRoundOff) as other,PurGrandTotal,LdgCode from tPurchase join V_ParMas  on tPurchase.PurLdgCode=V_ParMas.LdgCode Where tPurchase.CompId=? and  tPurchase.FnYrCode=? group by Party,PurInwardNo,PurInwardDate,PurTaxType, PurInvoiceNo,PurInvoiceDate,PurTotalAmount,PurTax,PurGrandTotal,Place,State,Tin,LdgCode having PurTaxType='Local' and PurInwardDate between  ? and ? Order by PurInwardNo ";
                            else
                                SQL = " Select Party,Place,State,Tin,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,SUM(PurTotalAmount) as SubTotal, PurTax, SUM(PurExcise+PurFreight+PurMisc+PurRoundOff) as other,PurGrandTotal,LdgCode from tPurchase join V_ParMas  on tPurchase.PurLdgCode=V_ParMas.LdgCode Where tPurchase.CompId=? and  tPurchase.FnYrCode=? group by Party,PurInwardNo,PurInwardDate,PurTaxType, PurInvoiceNo,PurInvoiceDate,PurTotalAmount,PurTax,PurGrandTotal,Place,State,Tin,LdgCode having PurTaxType='Local' and PurInwardDate between  ? and ? Order by PurInwardNo ";
                            break;
                        case 2:
                            if (GeneralClass.CompTaxType == "BILL")
                                SQL = " Select Party,Place,State,Tin,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,SUM(PurTotalAmount)+(SUM(PurOther)-SUM(PurDiscAmt)) as SubTotal, PurTax, SUM(PurExcise+PurFreight+PurMisc+PurRoundOff) as other,PurGrandTotal,LdgCode from tPurchase join V_ParMas  on tPurchase.PurLdgCode=V_ParMas.LdgCode Where tPurchase.CompId=? and  tPurchase.FnYrCode=?  group by Party,PurInwardNo,PurInwardDate,PurTaxType, PurInvoiceNo,PurInvoiceDate,PurTotalAmount,PurTax,PurGrandTotal,Place,State,Tin,LdgCode having PurTaxType='Central' and PurInwardDate between  ? and ? Order by PurInwardNo ";
                            else
                                SQL = " Select Party,Place,State,Tin,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,SUM(PurTotalAmount) as SubTotal, PurTax, SUM(PurExcise+PurFreight+PurMisc+PurRoundOff) as other,PurGrandTotal,LdgCode from tPurchase join V_ParMas  on tPurchase.PurLdgCode=V_ParMas.LdgCode Where tPurchase.CompId=? and  tPurchase.FnYrCode=? group by Party,PurInwardNo,PurInwardDate,PurTaxType, PurInvoiceNo,PurInvoiceDate,PurTotalAmount,PurTax,PurGrandTotal,Place,State,Tin,LdgCode having PurTaxType='Central' and PurInwardDate between  ? and ? Order by PurInwardNo ";
                            break;
                    }
                }
                else
                {
                    switch (cbTaxType.SelectedIndex)
                    {
                        case 0:
                            if (GeneralClass.CompTaxType == "BILL")
                                SQL = " Select Party,Place,State,GSTNo,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,SUM(PurTotalAmount)+(SUM(PurOther)-SUM(PurDiscAmt)) as SubTotal, PurTax, SUM(PurExcise+PurFreight+PurMisc+PurRoundOff) as other,PurGrandTotal,LdgCode from tPurchase join V_ParMas  on tPurchase.PurLdgCode=V_ParMas.LdgCode Where tPurchase.CompId=? and  tPurchase.FnYrCode=? group by Party,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,PurTotalAmount,PurTax,PurGrandTotal,Place,State,GSTNo,LdgCode having PurInwardDate between  ? and ? Order by PurInwardNo ";
                            else
                                SQL = " Select Party,Place,State,GSTNo,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,SUM(PurTotalAmount) as SubTotal, PurTax, SUM(PurExcise+PurFreight+PurMisc+PurRoundOff) as other,PurGrandTotal,LdgCode from tPurchase join V_ParMas  on tPurchase.PurLdgCode=V_ParMas.LdgCode Where tPurchase.CompId=? and  tPurchase.FnYrCode=?  group by Party,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,PurTotalAmount,PurTax,PurGrandTotal,Place,State,GSTNo,LdgCode having PurInwardDate between  ? and ? Order by PurInwardNo ";
                            break;
                        case 1:
                            if (GeneralClass.CompTaxType == "BILL")
                                SQL = " Select Party,Place,State,GSTNo,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,SUM(PurTotalAmount)+(SUM(PurOther)-SUM(PurDiscAmt)) as SubTotal, PurTax, SUM(PurExcise+PurFreight+PurMisc+PurRoundOff) as other,PurGrandTotal,LdgCode from tPurchase join V_ParMas  on tPurchase.PurLdgCode=V_ParMas.LdgCode Where tPurchase.CompId=? and  tPurchase.FnYrCode=? group by Party,PurInwardNo,PurInwardDate,PurTaxType, PurInvoiceNo,PurInvoiceDate,PurTotalAmount,PurTax,PurGrandTotal,Place,State,GSTNo,LdgCode having PurTaxType='Local' and PurInwardDate between  ? and ? Order by PurInwardNo ";
                            else
                                SQL = " Select Party,Place,State,GSTNo,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,SUM(PurTotalAmount) as SubTotal, PurTax, SUM(PurExcise+PurFreight+PurMisc+PurRoundOff) as other,PurGrandTotal,LdgCode from tPurchase join V_ParMas  on tPurchase.PurLdgCode=V_ParMas.LdgCode Where tPurchase.CompId=? and  tPurchase.FnYrCode=? group by Party,PurInwardNo,PurInwardDate,PurTaxType, PurInvoiceNo,PurInvoiceDate,PurTotalAmount,PurTax,PurGrandTotal,Place,State,GSTNo,LdgCode having PurTaxType='Local' and PurInwardDate between  ? and ? Order by PurInwardNo ";
                            break;
                        case 2:
                            if (GeneralClass.CompTaxType == "BILL")
                                SQL = " Select Party,Place,State,GSTNo,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,SUM(PurTotalAmount)+(SUM(PurOther)-SUM(PurDiscAmt)) as SubTotal, PurTax, SUM(PurExcise+PurFreight+PurMisc+PurRoundOff) as other,PurGrandTotal,LdgCode from tPurchase join V_ParMas  on tPurchase.PurLdgCode=V_ParMas.LdgCode Where tPurchase.CompId=? and  tPurchase.FnYrCode=?  group by Party,PurInwardNo,PurInwardDate,PurTaxType, PurInvoiceNo,PurInvoiceDate,PurTotalAmount,PurTax,PurGrandTotal,Place,State,GSTNo,LdgCode having PurTaxType='Central' and PurInwardDate between  ? and ? Order by PurInwardNo ";
                            else
                                SQL = " Select Party,Place,State,GSTNo,PurInwardNo,PurInwardDate, PurInvoiceNo,PurInvoiceDate,SUM(PurTotalAmount) as SubTotal, PurTax, SUM(PurExcise+PurFreight+PurMisc+PurRoundOff) as other,PurGrandTotal,LdgCode from tPurchase join V_ParMas  on tPurchase.PurLdgCode=V_ParMas.LdgCode Where tPurchase.CompId=? and  tPurchase.FnYrCode=? group by Party,PurInwardNo,PurInwardDate,PurTaxType, PurInvoiceNo,PurInvoiceDate,PurTotalAmount,PurTax,PurGrandTotal,Place,State,GSTNo,LdgCode having PurTaxType='Central' and PurInwardDate between  ? and ? Order by PurInwardNo ";
                            break;
                    }
                }
                // Supplies four values in placeholder order: company and financial year for the
                // WHERE clause, then the from and to dates for HAVING's BETWEEN, which includes
                // both end dates. The dates are passed as "yyyy-MM-dd" strings.
                DataTable dtbl = SelectionQuery(SQL, GeneralClass.CompID, GeneralClass.FnYrCode, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"));
                // ctr tracks the index of the row just added, which matches Rows.Add only because
                // GridSetting leaves the grid empty before this loop.
                int ctr = 0;
                foreach (DataRow dr in dtbl.AsEnumerable())
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[ctr].Cells[0].Value = dr[0].ToString();
                    dgvDetail.Rows[ctr].Cells[1].Value = dr[1].ToString();
                    dgvDetail.Rows[ctr].Cells[2].Value = dr[2].ToString();
                    dgvDetail.Rows[ctr].Cells[3].Value = dr[3].ToString();
                    dgvDetail.Rows[ctr].Cells[4].Value = dr[4].ToString();
                    // Inward and invoice dates are reformatted as dd/MM/yyyy for display. This
                    // text is also what the export writes.
                    dgvDetail.Rows[ctr].Cells[5].Value = Convert.ToDateTime(dr[5]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[ctr].Cells[6].Value = dr[6].ToString();
                    dgvDetail.Rows[ctr].Cells[7].Value = Convert.ToDateTime(dr[7]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[ctr].Cells[8].Value = dr[8].ToString();
                    dgvDetail.Rows[ctr].Cells[9].Value = dr[9].ToString();
                    dgvDetail.Rows[ctr].Cells[10].Value = dr[10].ToString();
                    dgvDetail.Rows[ctr].Cells[11].Value = dr[11].ToString();
                    dgvDetail.Rows[ctr].Cells[12].Value = dr[12].ToString();
                    ctr = ctr + 1;
                }
                // These totals are summed before the totals row exists, so they cover only the
                // bill rows. CellToDecimal counts blank cells as zero.
                decimal  Amt = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => CellToDecimal(r.Cells[8].Value));
                decimal  Tax = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => CellToDecimal(r.Cells[9].Value));
                decimal  Othr = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => CellToDecimal(r.Cells[10].Value));
                decimal  BAmt = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => CellToDecimal(r.Cells[11].Value));
                // Appends the totals row at index ctr, which is one past the last bill row. It
                // fills only the four money columns and colours the row blue.
                dgvDetail.Rows.Add();
                dgvDetail.Rows[ctr].Cells[8].Value = Math.Round(Amt,2).ToString();
                dgvDetail.Rows[ctr].Cells[9].Value = Math.Round(Tax, 2).ToString();
                dgvDetail.Rows[ctr].Cells[10].Value = Math.Round(Othr, 2).ToString();
                dgvDetail.Rows[ctr].Cells[11].Value = Math.Round(BAmt, 2).ToString();
                dgvDetail.Rows[ctr].DefaultCellStyle.BackColor = Color.Blue;
                dgvDetail.Rows[ctr].DefaultCellStyle.ForeColor = Color.White;
                // Runs after the totals row is added. InsData relies on that row being last,
                // because it skips the final row.
                InsData();
                // Freezing column 0 keeps the party name in view while the wide grid scrolls
                // sideways.
                dgvDetail.Columns[0].Frozen = true;
                txtTotal.Text = Math.Round(BAmt, 2).ToString();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Turns a cell value into a decimal, treating null or whitespace as 0. For example,
        /// "12.50" becomes 12.50 and an empty cell becomes 0. Other text is parsed with the current
        /// culture and throws if it is not a number.
        /// </summary>
        private static decimal CellToDecimal(object value)
        {
            string s = Convert.ToString(value);
            return string.IsNullOrWhiteSpace(s) ? 0m : Convert.ToDecimal(s);
        }

        /// <summary>
        /// Replaces every row of rDateWisePurchase with one row per listed bill. Each row carries
        /// the company id, the ledger code from cell 12, the inward number from cell 4 and the two
        /// filter dates.
        /// </summary>
        private  void InsData()
        {
            SQL = " Delete from rDateWisePurchase ";
            InsUpDeleCall(SQL);
            // Stops at Count-1 so the totals row, whose cells 12 and 4 are empty, is never
            // inserted. With 5 bills the grid has 6 rows and i runs from 0 to 4.
            for (int i = 0; i < dgvDetail.Rows.Count-1; i++)
            {
                SQL = " Insert into rDateWisePurchase Values(?,?, ?,?,?)";
                InsUpDeleCall(SQL, GeneralClass.CompID, dgvDetail.Rows[i].Cells[12].Value.ToString(), dgvDetail.Rows[i].Cells[4].Value.ToString(), dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"));
            }

        }

        /// <summary>
        /// Resets the filters to their defaults and clears the rows without running a query. The
        /// from date becomes the financial-year start. The to date becomes today, capped at the
        /// financial-year end, so a date past year end shows the year-end date instead.
        /// </summary>
        public void RefreshForm()
        {
            dgvDetail.Rows.Clear();
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            if (DateTime.Now < GeneralClass.FinyrEnd)
                dtpBillsTo.Value = DateTime.Now;
            else
                dtpBillsTo.Value = GeneralClass.FinyrEnd;
            // Index 0 of the Type combo is "All".
            cbTaxType.SelectedIndex = 0;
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
            Close();
        }

        public void LIST()
        {
        }

        /// <summary>
        /// Empties the grid before GridSetting adds a new set of columns for either mode.
        /// </summary>
        private void ClearGrid()
        {
            dgvDetail.Columns.Clear();
            if (dgvDetail.Columns.Count >= 1)
            {
                for (int i = dgvDetail.Columns.Count - 2; i >= 0; i--)
                {
                    dgvDetail.Columns.RemoveAt(i);
                }
            }
            if (dgvDetail.Rows.Count > 1)
            {
                for (int i = dgvDetail.Rows.Count - 2; i >= 0; i--)
                {
                    dgvDetail.Rows.RemoveAt(i);
                }
            }
            // Detaching any data source keeps the grid unbound, and unbound mode is what lets the
            // fill code call Rows.Add directly.
            dgvDetail.DataSource = null;
        }

        /// <summary>
        /// Reloads the grid in the mode the checkbox selects. The bill mode delegates to
        /// fillGridPartyDetail; the product mode is handled inline below.
        /// </summary>
        public void SHOW()
        {
            if (chbProductWise.Checked == false)
            {
                fillGridPartyDetail();
            }
            else
            {
                GridSetting();
                // Lists purchase lines from the product ledger with a positive quantity, for the
                // company and the inclusive date range. The amount is computed in SQL as quantity
                // times rate. Unlike the bill query, this one does not filter by financial year.
                SQL = " Select PrdlTranNo, PrdlTranDate, ProdUsrCode as ProductCode, Product, PackSize, ProductType, PrdlBatchNo, PrdlPurQty, Unit, PrdlPurRate, (PrdlPurQty*PrdlPurRate) as Amount  from tProductLedger Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode  Where PrdlTranType='Purchase' and tProductLedger.CompId=? and  PrdlPurQty > 0 and  PrdlTranDate >=? and PrdlTranDate <=?  Order By PrdlTranDate, PrdlTranNo, Product ";
                // Takes three parameters in placeholder order: company, from date, to date.
                DataTable dtbl = SelectionQuery(SQL, GeneralClass.CompID, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"));
                int ctr = 0;
                foreach (DataRow dr in dtbl.AsEnumerable())
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[ctr].Cells[0].Value = dr[0].ToString();
                    dgvDetail.Rows[ctr].Cells[1].Value = Convert.ToDateTime(dr[1]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[ctr].Cells[2].Value = dr[2].ToString();
                    dgvDetail.Rows[ctr].Cells[3].Value = dr[3].ToString();
                    dgvDetail.Rows[ctr].Cells[4].Value = dr[4].ToString();
                    dgvDetail.Rows[ctr].Cells[5].Value = dr[5].ToString();
                    dgvDetail.Rows[ctr].Cells[6].Value = dr[6].ToString();
                    // Quantities are shown rounded to 3 decimals, while the rate and amount are
                    // rounded to 2.
                    dgvDetail.Rows[ctr].Cells[7].Value = Math.Round(Convert.ToDecimal(dr[7]), 3).ToString();
                    dgvDetail.Rows[ctr].Cells[8].Value = dr[8].ToString();
                    dgvDetail.Rows[ctr].Cells[9].Value = Math.Round(Convert.ToDecimal(dr[9]), 2).ToString();
                    dgvDetail.Rows[ctr].Cells[10].Value = Math.Round(Convert.ToDecimal(dr[10]), 2).ToString();
                    ctr = ctr + 1;
                }
                // The quantity total is summed as float from the rounded cell text and shown with
                // 2 decimals. The amount total uses decimal, as in the bill mode.
                float Qty = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[7].Value)));
                decimal Amt = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => CellToDecimal(r.Cells[10].Value));
                dgvDetail.Rows.Add();
                dgvDetail.Rows[ctr].Cells[7].Value = Math.Round(Qty, 2).ToString();
                dgvDetail.Rows[ctr].Cells[10].Value = Math.Round(Amt, 2).ToString();
                dgvDetail.Rows[ctr].DefaultCellStyle.BackColor = Color.Blue;
                dgvDetail.Rows[ctr].DefaultCellStyle.ForeColor = Color.White;
                // This path does not call InsData, so rDateWisePurchase keeps whatever the last
                // bill-wise load wrote.
                txtTotal.Text = Math.Round(Amt, 2).ToString();
                dgvDetail.Columns[0].Frozen = true;
            }
        }

        /// <summary>
        /// Sets the shared RepVoucName to the Tin or GST report name, chosen by tax pattern, and
        /// then opens RptMasters under the same MDI parent. The report is not tied to the grid's
        /// current mode.
        /// </summary>
        public void PRINT()
        {
            if (GeneralClass.TaxPattern == "VAT")
                GeneralClass.RepVoucName = "DateWisePurchaseTin";
            else
                GeneralClass.RepVoucName = "DateWisePurchaseGST";
            RptMasters ObjFrm = new RptMasters();
            ObjFrm.MdiParent = this.MdiParent;
            ObjFrm.Show();
        }

        /// <summary>
        /// Leaving the To-date picker reloads the grid. The From picker has no such handler, so a
        /// changed from date takes effect only on this event, Ctrl+H or a checkbox toggle.
        /// </summary>
        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            SHOW();
        }

        /// <summary>
        /// Toggling the checkbox switches the column layout and reloads, because SHOW calls
        /// GridSetting in both branches.
        /// </summary>
        private void chbProductWise_CheckedChanged(object sender, EventArgs e)
        {
            SHOW();
        }

        /// <summary>
        /// KeyPreview lets the form see Enter before the focused control. Enter is then turned into
        /// a Tab keystroke to move focus to the next control.
        /// </summary>
        private void frmDateWisePurchase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Opens the purchase form for the clicked row's bill. In bill mode cell 4 holds the inward
        /// number; in product mode cell 0 holds the transaction number.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // On the totals row, cell 0 holds no value, so this line throws and the catch ends
                // the handler without opening anything.
                if (dgvDetail.CurrentRow.Cells[0].Value.ToString() != null)
                {
                    if (chbProductWise.Checked == false)
                        GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[4].Value.ToString();
                    else
                        GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[0].Value.ToString();
                    GeneralClass.BillChallanMode = "Invoice";
                    // The shared flag is set to true only around Show. A new form's Load runs
                    // inside Show, so frmPurchase sees true during its construction and Load, and
                    // false afterwards.
                    GeneralClass.isfromDoubleclick = true;
                    frmPurchase ObjFrm = new frmPurchase();
                    ObjFrm.MdiParent = this.MdiParent;
                    ObjFrm.Show();
                    GeneralClass.isfromDoubleclick = false;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes the grid as tab-separated text to a fixed file in the application folder, named
        /// by mode, and replaces any file already there. The .xls extension lets a spreadsheet
        /// program open the text.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            int ColumnCount;
            string path = "";
            if (chbProductWise.Checked == true)
                path = Path.Combine(Application.StartupPath, "DateWisePurchaseProduct.xls");
            else
            path = Path.Combine(Application.StartupPath, "DateWisePurchase.xls");
            // The writer is closed only at the end of the method, so an exception during the loop
            // leaves the file open.
            StreamWriter wr = new StreamWriter(path);

            ColumnCount = dgvDetail.Columns.Count;
            if (chbProductWise.Checked == true)
            {
                for (int i = 0; i < ColumnCount; i++)
                {
                    wr.Write(dgvDetail.Columns[i].HeaderText.ToString().ToUpper() + "\t");
                }
                //write columns to excel file
                wr.WriteLine();
            }
            else
            {
                // In bill mode the loops stop one column short, which leaves out the hidden ledger
                // code column 12. Product mode exports all 11 columns.
                for (int i = 0; i < ColumnCount - 1; i++)
                {
                    wr.Write(dgvDetail.Columns[i].HeaderText.ToString().ToUpper() + "\t");
                }
                //write columns to excel file
                wr.WriteLine();
            }
            //write rows to excel file
            for (int i = 0; i < (dgvDetail.Rows.Count); i++)
            {
                if (chbProductWise.Checked == true)
                {
                    for (int j = 0; j < ColumnCount; j++)
                    {
                        if (dgvDetail.Rows[i].Cells[j].Value != null)
                            wr.Write(dgvDetail.Rows[i].Cells[j].Value.ToString() + "\t");
                        else
                            wr.Write("\t");
                    }
                    //Go to next line
                    wr.WriteLine();
                }
                else
                {
                    for (int j = 0; j < ColumnCount - 1; j++)
                    {
                        if (dgvDetail.Rows[i].Cells[j].Value != null)
                            wr.Write(dgvDetail.Rows[i].Cells[j].Value.ToString() + "\t");
                        else
                            wr.Write("\t");
                    }
                    //Go to next line
                    wr.WriteLine();
                }
            }
            //close file
            wr.Close();
            // Both branches show the same message with the full path of the written file.
            if (chbProductWise.Checked == true)
                MessageBox.Show(path + " \n\n Successfully Exported", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(path + " \n\n Successfully Exported", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
