/*
 * Shows sales for the chosen date range in one grid, either one row per bill or, with Product Wise
 * checked, one row per sold line, and ends each listing with a blue totals row. SHOW is the single
 * entry point for loading: it empties the grid, lets GridSetting build the columns for the current
 * mode, then runs the matching OleDb query through SelectionQuery and copies each result row into
 * the grid by position. In bill mode InsData then rewrites rDateWiseSale with one row per listed
 * bill. Leaving the To date, toggling the check box, or pressing Ctrl+H all call SHOW, while F5
 * only resets the dates and rows.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmDateWiseSale2 : Form, ICommon
    {
        /// <summary>
        /// One query string reused by every method; each one assigns it just before running it, so
        /// its value only matters for the call that immediately follows.
        /// </summary>
        string SQL = string.Empty;
        public frmDateWiseSale2()
        {
            // The grid starts with no columns; nothing is loaded until SHOW runs.
            InitializeComponent();
        }

        /// <summary>
        /// Keys handled here return true, so the focused control never receives them. Any other key
        /// falls through to the base handler. Ctrl+H reloads the grid through SHOW, and F5 only
        /// resets the dates.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();    //Refresh
                    break;
                case Keys.Control | Keys.S:
                    SAVE();      //Save
                    break;
                case Keys.Control | Keys.M:
                    MODIFY();    //Modify
                    break;
                case Keys.Control | Keys.D:     //Delete
                    DELETE();    //Delete
                    break;
                case Keys.Control | Keys.X:     //Exit
                    this.CLOSE();    //Close
                    break;
                case Keys.Control | Keys.L:     //List
                    this.LIST();    //List
                    break;
                case Keys.Control | Keys.H:     //Help
                    this.SHOW();     //Show
                    break;
                case Keys.Control | Keys.P:     // for printing
                    this.PRINT();    // For Printing Option
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        private void frmDateWiseSale_Load(object sender, EventArgs e)
        {
            // Fixed position near the top left, then the date range is reset; the grid stays empty
            // until SHOW runs.
            this.Left = 65;
            this.Top = 3;

            this.RefreshForm();
        }

        /// <summary>
        /// Runs a statement that returns no rows on the shared connection in GeneralClass. The
        /// values fill the ? markers in order.
        /// </summary>
        private void InsUpDeleCall(string SQL1, params object[] values)
        {
            OleDbCommand com = new OleDbCommand(SQL1);
            com.Connection = GeneralClass.con;
            com.CommandType = CommandType.Text;
            AddParameters(com, values);
            com.ExecuteNonQuery();
        }

        /// <summary>
        /// Fills a DataSet and returns its first table. Fill names that table "Table", and the name
        /// lookup below finds it regardless of case.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] values)
        {
            OleDbCommand com = new OleDbCommand(SQL1, GeneralClass.con);
            AddParameters(com, values);

            OleDbDataAdapter da = new OleDbDataAdapter(com);

            DataSet ds = new DataSet();
            da.Fill(ds);

            DataTable dt = new DataTable();
            dt = ds.Tables["table"];
            return dt;
        }

        private void AddParameters(OleDbCommand com, object[] values)
        {
            if (values == null)
                return;
            for (int p = 0; p < values.Length; p++)
                com.Parameters.AddWithValue("@p" + p, values[p] ?? (object)DBNull.Value);
        }

        /// <summary>
        /// Only adds columns, so the grid must already be cleared (ClearGrid) or the columns would
        /// be doubled. The cell indexes used by the fill code, InsData, the totals and the export
        /// all depend on the order in which columns are added here.
        /// </summary>
        private void GridSetting()
        {
            // Product mode has 16 columns. Go by the header texts: the internal names do not match
            // what the columns hold (for example, "bDate" holds the quantity).
            if (chbProductWise.Checked)
            {
                dgvDetail.Columns.Add("Party", "Bill No.");
                dgvDetail.Columns.Add("Place", "Date");
                dgvDetail.Columns.Add("Issue", "Issue Time");
                dgvDetail.Columns.Add("State", "Product");
                dgvDetail.Columns.Add("Tin", "Pack Size");
                dgvDetail.Columns.Add("bill", "Batch No.");
                dgvDetail.Columns.Add("bDate", "Qty.");
                dgvDetail.Columns.Add("Tax", "Unit");
                dgvDetail.Columns.Add("bDis", "Dis.%");
                dgvDetail.Columns.Add("bDisRs", "Dis.(Rs.)");
                dgvDetail.Columns.Add("bMrp", "M.R.P.");
                dgvDetail.Columns.Add("Amt", "Rate");
                dgvDetail.Columns.Add("Other", "Amount");
                dgvDetail.Columns.Add("Category", "Category");
                dgvDetail.Columns.Add("Mode", "Mode");
                dgvDetail.Columns.Add("HSN", "HSN");
                
                // Widths are set only for the first 13 columns; Category, Mode and HSN keep the
                // default width.
                dgvDetail.Columns[0].Width = 100;
                dgvDetail.Columns[1].Width = 85;
                dgvDetail.Columns[2].Width = 100;
                dgvDetail.Columns[3].Width = 300;
                dgvDetail.Columns[4].Width = 80;
                dgvDetail.Columns[5].Width = 80;
                dgvDetail.Columns[6].Width = 100;
                dgvDetail.Columns[7].Width = 80;
                dgvDetail.Columns[8].Width = 80;
                dgvDetail.Columns[9].Width = 80;
                dgvDetail.Columns[10].Width = 80;
                dgvDetail.Columns[11].Width = 80;
                dgvDetail.Columns[12].Width = 80;
                dgvDetail.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvDetail.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvDetail.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else
            {
                // Bill mode has 12 columns. Column 3 holds the Tin or GST number depending on the
                // tax pattern, and column 11 holds the ledger code.
                dgvDetail.Columns.Add("Party", "Party Name");
                dgvDetail.Columns.Add("Place", "Place");
                dgvDetail.Columns.Add("State", "State");
                if (GeneralClass.TaxPattern == "VAT")
                    dgvDetail.Columns.Add("Tin", "Tin No.");
                else
                    dgvDetail.Columns.Add("Tin", "GST No.");
                dgvDetail.Columns.Add("bill", "Bill No.");
                dgvDetail.Columns.Add("bDate", "Bill Date");
                dgvDetail.Columns.Add("Issue", "Issue Time");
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
                dgvDetail.Columns[9].Width = 100;
                dgvDetail.Columns[10].Width = 100;
                dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvDetail.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvDetail.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The ledger code stays hidden but is still read by InsData and left out by the
                // export.
                dgvDetail.Columns[11].Visible = false;
            }
        }
        /// <summary>
        /// Builds the bill-wise listing: columns, query, rows, totals row, the rDateWiseSale rows,
        /// and the bill count.
        /// </summary>
        private void fillGridPartyDetail()
        {
            GridSetting();
            // There are four query variants. TaxPattern picks the Tin or the GSTNo column.
            // CompTaxType BILL makes the subtotal SalTotalAmount plus SUM(SalOther) minus
            // SalDiscAmt; otherwise the subtotal is plain SalTotalAmount. "Other" is always
            // freight plus misc plus round-off.
            if (GeneralClass.TaxPattern == "VAT")
            {
                if (GeneralClass.CompTaxType == "BILL")
                {
                    // The date range is tested in HAVING, after grouping. The first two ? markers
                    // are company and financial year, the last two are from and to dates, which is
                    // the order of the values passed below.
                    SQL = " Select Party,Place,State,Tin, SalInvoiceNo, SalInvoiceDate, SalInvoiceIssueDateTime, SalTotalAmount+ (SUM(SalOther)-SalDiscAmt) as SubTotal," +
                        "SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal,LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                        " Where tSale.CompId=? and tSale.FnYrCode=? and SalSaleType != 'CANCEL' " +
                        " Group By Party,Place,State, Tin,SalInvoiceNo,SalInvoiceDate,SalInvoiceIssueDateTime,SalTotalAmount, SalTax, SalDiscAmt,SalGrandTotal,LdgCode " +
                        " Having SalInvoiceDate between ? and ? " +
                        " Order By SalInvoiceNo ";
                }
                else
                {
                    SQL = " Select Party,Place,State,Tin, SalInvoiceNo, SalInvoiceDate, SalInvoiceIssueDateTime, SalTotalAmount as SubTotal," +
                        "SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal,LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                        " Where tSale.CompId=? and tSale.FnYrCode=? and SalSaleType != 'CANCEL' " +
                        " Group By Party,Place,State, Tin,SalInvoiceNo,SalInvoiceDate,SalInvoiceIssueDateTime,SalTotalAmount, SalTax, SalDiscAmt,SalGrandTotal,LdgCode " +
                        " Having SalInvoiceDate between ? and ? " +
                        " Order By SalInvoiceNo ";
                }
            }
            else
            {
                if (GeneralClass.CompTaxType == "BILL")
                {
                    SQL = " Select Party,Place,State,GSTNo, SalInvoiceNo, SalInvoiceDate, SalInvoiceIssueDateTime, SalTotalAmount+ (SUM(SalOther)-SalDiscAmt) as SubTotal," +
                        "   SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal,LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                        "   Where tSale.CompId=? and tSale.FnYrCode=? and SalSaleType != 'CANCEL' " +
                        "   Group By Party,Place,State, GSTNo,SalInvoiceNo,SalInvoiceDate,SalInvoiceIssueDateTime,SalTotalAmount, SalTax, SalDiscAmt,SalGrandTotal,LdgCode " +
                        "   Having SalInvoiceDate between ? and ? " +
                        "   Order By SalInvoiceNo ";
                }
                else
                {
                    SQL = " Select Party,Place,State,GSTNo, SalInvoiceNo, SalInvoiceDate, SalInvoiceIssueDateTime, SalTotalAmount as SubTotal," +
                        "   SalTax, SUM(SalFreight+SalMisc+SalRoundOff) as Other, SalGrandTotal,LdgCode from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode " +
                        "   Where tSale.CompId=? and tSale.FnYrCode=? and SalSaleType != 'CANCEL' " +
                        "   Group By Party,Place,State, GSTNo,SalInvoiceNo,SalInvoiceDate,SalInvoiceIssueDateTime,SalTotalAmount, SalTax, SalDiscAmt,SalGrandTotal,LdgCode " +
                        "   Having SalInvoiceDate between ? and ? " +
                        "   Order By SalInvoiceNo ";
                }
            }
            DataTable dt = new DataTable();
            // Dates are sent as yyyy-MM-dd text, not as DateTime values.
            dt = SelectionQuery(SQL, GeneralClass.CompID, GeneralClass.FnYrCode, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"));
            int i = 0;
            foreach (DataRow dr in dt.AsEnumerable())
            {
                dgvDetail.Rows.Add();
                // Result columns map one to one onto grid columns 0 to 11. The date is shown as
                // dd/MM/yyyy and the issue time as HH:mm.
                dgvDetail.Rows[i].Cells[0].Value = dr[0].ToString();
                dgvDetail.Rows[i].Cells[1].Value = dr[1].ToString();
                dgvDetail.Rows[i].Cells[2].Value = dr[2].ToString();
                dgvDetail.Rows[i].Cells[3].Value = dr[3].ToString();
                dgvDetail.Rows[i].Cells[4].Value = dr[4].ToString();
                dgvDetail.Rows[i].Cells[5].Value = Convert.ToDateTime(dr[5]).ToString("dd/MM/yyyy");
                dgvDetail.Rows[i].Cells[6].Value = Convert.ToDateTime(dr[6]).ToString("HH:mm");
                dgvDetail.Rows[i].Cells[7].Value = dr[7].ToString();
                dgvDetail.Rows[i].Cells[8].Value = dr[8].ToString();
                dgvDetail.Rows[i].Cells[9].Value = dr[9].ToString();
                dgvDetail.Rows[i].Cells[10].Value = dr[10].ToString();
                dgvDetail.Rows[i].Cells[11].Value = dr[11].ToString();
                i = i + 1;
            }

            //Grand Total Calulation
            decimal GTamt = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[7].Value));
            // These sums run before the totals row is added, so they cover only bill rows. Each
            // cell holds text that Convert.ToDecimal parses back. Example: bill amounts "100.50"
            // and "200.25" give GT 300.75, which goes into both the totals row and txtTotal.
            decimal GTTax = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[8].Value));
            decimal GTOth = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[9].Value));
            decimal GT = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[10].Value));
            // The totals row lands at index i, the row count. With no bills, i is 0 and every
            // total shows 0.
            dgvDetail.Rows.Add();
            dgvDetail.Rows[i].Cells[7].Value = Math.Round(GTamt, 2).ToString();
            dgvDetail.Rows[i].Cells[8].Value = Math.Round(GTTax, 2).ToString();
            dgvDetail.Rows[i].Cells[9].Value = Math.Round(GTOth, 2).ToString();
            dgvDetail.Rows[i].Cells[10].Value = Math.Round(GT, 2).ToString();
            dgvDetail.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
            dgvDetail.Rows[i].DefaultCellStyle.ForeColor = Color.White;
            txtTotal.Text = Math.Round(GT, 2).ToString();
            
            // Runs after the totals row exists; InsData's loop stops one row short, so the totals
            // row is never inserted.
            InsData();
            // Freezing column 0 keeps the party name visible during horizontal scrolling.
            dgvDetail.Columns[0].Frozen = true;

            // Counted from the query result, not from the grid, so the totals row is not counted.
            // Repeated invoice numbers count once.
            txtNoOfBills.Text = dt.AsEnumerable().Select(d => d["SalInvoiceNo"].ToString()).Distinct().Count().ToString();
        }
        /// <summary>
        /// Replaces every row of rDateWiseSale with one row per listed bill: company, ledger code
        /// (cell 11), bill number (cell 4), and the from and to dates. Only valid in bill mode,
        /// where those cells hold those values.
        /// </summary>
        private void InsData()
        {
            try
            {
                SQL = " Delete from rDateWiseSale ";
                // Clears the whole table, whatever company or range its rows belong to.
                InsUpDeleCall(SQL);
                // Count - 1 skips the last grid row, which is the totals row.
                for (int i = 0; i < dgvDetail.Rows.Count - 1; i++)
                {
                    SQL = " Insert into rDateWiseSale Values(?,?,?,?,?)";
                    InsUpDeleCall(SQL, GeneralClass.CompID, dgvDetail.Rows[i].Cells[11].Value.ToString(), dgvDetail.Rows[i].Cells[4].Value.ToString(), dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"));
                }
            }
            catch (Exception ex)
            {
                // An error ends the loop and is only reported; rows inserted before it remain in
                // the table.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Empties the rows but keeps the columns. It resets From to the financial year start and
        /// To to today, or to the year end if today is past it.
        /// </summary>
        public void RefreshForm()
        {
            dgvDetail.Rows.Clear();
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            // Setting the pickers here does not fire the Leave event, so the grid is not reloaded.
            if (DateTime.Now < GeneralClass.FinyrEnd)
                dtpBillsTo.Value = System.DateTime.Now;
            else
                dtpBillsTo.Value = GeneralClass.FinyrEnd;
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
            // Closes this form only.
            Close();
        }
        public void LIST()
        {
            
        }

        /// <summary>
        /// Leaves the grid with no columns, no rows and no data source, so GridSetting can rebuild
        /// it for either mode.
        /// </summary>
        private void ClearGrid()
        {
            try
            {
                dgvDetail.Columns.Clear();
                if (dgvDetail.Columns.Count != 0 && dgvDetail.Columns.Count > 1)
                {
                    for (int i = dgvDetail.Columns.Count - 2; i >= 0; i--)
                    {
                        dgvDetail.Columns.RemoveAt(i);
                    }
                }
                if (dgvDetail.Rows.Count != 0 && dgvDetail.Rows.Count > 1)
                {
                    for (int i = dgvDetail.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvDetail.Rows.RemoveAt(i);
                    }
                }
                dgvDetail.DataSource = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Reloads the grid for the current dates and mode; every reload path ends here.
        /// </summary>
        public void SHOW()
        {
            ClearGrid();
            // Cleared first, so txtTotal stays empty if a query fails before the totals are
            // written.
            txtTotal.Text = "";
            
            if (!chbProductWise.Checked)
            {
                fillGridPartyDetail();
            }
            else
            {
                ClearGrid();

                GridSetting();

                // SecondUnitReqrd is compared as the text "True". In that case the quantity is
                // counted in second units: SalQty boxes times QtyBox plus SalQty2 loose, so 2
                // boxes of 10 plus 3 loose give 23. The unit name comes from a left join on
                // UntCode2, so a product without a second unit still appears.
                if (GeneralClass.SecondUnitReqrd == "True")
                {
                    // The filter is the date range, the company, and not cancelled. The sale
                    // header and detail are joined on invoice number, company and financial year.
                    SQL = " Select tSale.SalInvoiceNo as SalInvoiceNo, SalInvoiceDate, SalInvoiceIssueDateTime, Product, PackSize, SalBatch, (SalQty*QtyBox)+SalQty2 as SalQty, " +
                        " mUnit.Unit, SalDisc, SalDiscRs, SalMRP, SalRate, SalAmount, Category, ProductMode as MODE, HsnName as HSN " +
                        " from tSale Join tSaleDetail on tSale.SalInvoiceNo=tSaleDetail.SalInvoiceNo and tSale.CompId=tSaleDetail.CompId and tSale.FnYrCode=tSaleDetail.FnYrCode Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode " +
                        " left join mUnit on V_ProMas.UntCode2=mUnit.UntCode " +
                        " Where SalInvoiceDate between ? and ?  and tSale.CompId=? and tSale.SalSaleType != 'CANCEL' " +
                        " Order By SalInvoiceDate, SalInvoiceNo ";
                }
                else
                {
                    SQL = " Select tSale.SalInvoiceNo as SalInvoiceNo, SalInvoiceDate, SalInvoiceIssueDateTime, Product, PackSize, SalBatch, SalQty, " +
                        " Unit, SalDisc, SalDiscRs,  SalMRP, SalRate, SalAmount, Category, ProductMode as MODE, HsnName as HSN " +
                        " from tSale Join tSaleDetail on tSale.SalInvoiceNo=tSaleDetail.SalInvoiceNo and tSale.CompId=tSaleDetail.CompId and tSale.FnYrCode=tSaleDetail.FnYrCode Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode " +
                        " Where SalInvoiceDate between ? and ?  and tSale.CompId=? and tSale.SalSaleType != 'CANCEL' " +
                        " Order By SalInvoiceDate, SalInvoiceNo ";
                }

                DataTable dt = new DataTable();
                // The value order here (from, to, company) differs from bill mode because the ?
                // markers appear in a different order in this query.
                dt = SelectionQuery(SQL, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"), GeneralClass.CompID);
                int i = 0;
                foreach (DataRow dr in dt.AsEnumerable())
                {
                    dgvDetail.Rows.Add();
                    // The quantity is rounded to 3 decimal places, and the discount, MRP, rate and
                    // amount to 2. Rounding happens before storing, so the totals add the rounded
                    // values.
                    dgvDetail.Rows[i].Cells[0].Value = dr[0].ToString();
                    dgvDetail.Rows[i].Cells[1].Value = Convert.ToDateTime(dr[1]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[2].Value = Convert.ToDateTime(dr[2]).ToString("HH:mm");
                    dgvDetail.Rows[i].Cells[3].Value = dr[3].ToString();
                    dgvDetail.Rows[i].Cells[4].Value = dr[4].ToString();
                    dgvDetail.Rows[i].Cells[5].Value = dr[5].ToString();
                    dgvDetail.Rows[i].Cells[6].Value = Math.Round(Convert.ToDecimal(dr[6]), 3).ToString();
                    dgvDetail.Rows[i].Cells[7].Value = dr[7].ToString();
                    dgvDetail.Rows[i].Cells[8].Value = Math.Round(Convert.ToDecimal(dr[8]), 2).ToString();
                    dgvDetail.Rows[i].Cells[9].Value = Math.Round(Convert.ToDecimal(dr[9]), 2).ToString();
                    dgvDetail.Rows[i].Cells[10].Value = Math.Round(Convert.ToDecimal(dr[10]), 2).ToString();
                    dgvDetail.Rows[i].Cells[11].Value = Math.Round(Convert.ToDecimal(dr[11]), 2).ToString();
                    dgvDetail.Rows[i].Cells[12].Value = Math.Round(Convert.ToDecimal(dr[12]), 2).ToString();
                    dgvDetail.Rows[i].Cells[13].Value = dr[13].ToString();
                    dgvDetail.Rows[i].Cells[14].Value = dr[14].ToString();
                    dgvDetail.Rows[i].Cells[15].Value = dr[15].ToString();
                    i = i + 1;
                }

                //Grand Total Calulation
                float GTQty = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[6].Value)));
                // The quantity total is summed as float and the amount total as decimal, both over
                // the data rows only, before the totals row is added.
                decimal GT = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[12].Value));
                // The totals row fills only the quantity and amount cells. Its quantity is shown
                // to 2 places, even though each line shows 3.
                dgvDetail.Rows.Add();
                dgvDetail.Rows[i].Cells[6].Value = Math.Round(GTQty, 2).ToString();
                dgvDetail.Rows[i].Cells[12].Value = Math.Round(GT, 2).ToString();
                dgvDetail.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
                dgvDetail.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                txtTotal.Text = Math.Round(GT, 2).ToString();
                dgvDetail.Columns[0].Frozen = true;
            }
        }
        /// <summary>
        /// Stores a report name in the shared GeneralClass (the Tin layout for VAT, the GST layout
        /// otherwise) before creating and showing RptMasters as a child of the same MDI parent.
        /// </summary>
        public void PRINT()
        {
            if (GeneralClass.TaxPattern == "VAT")
                GeneralClass.RepVoucName = "DateWiseSaleTin";
            else
                GeneralClass.RepVoucName = "DateWiseSaleGST";
            RptMasters ObjRpt = new RptMasters();
            ObjRpt.MdiParent = this.MdiParent;
            ObjRpt.Show();
        }

        /// <summary>
        /// Only leaving the To date reloads the grid; changing From alone waits for this, a check
        /// box toggle or Ctrl+H.
        /// </summary>
        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            this.SHOW();
        }

        /// <summary>
        /// A mode switch rebuilds both the columns and the rows through SHOW.
        /// </summary>
        private void chbProductWise_CheckedChanged(object sender, EventArgs e)
        {
            this.SHOW();
        }

        private void frmDateWiseSale_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Works on the whole form because KeyPreview is on: Enter moves focus like Tab.
            if (e.KeyChar == (char)Keys.Enter)
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Opens the clicked bill in frmSale. On the totals row, cell 0 holds no value, so the
        /// ToString call throws, the empty catch absorbs it, and nothing opens.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvDetail.CurrentRow.Cells[0].Value.ToString() != null)
                {
                    // The bill number sits in cell 4 in bill mode and in cell 0 in product mode.
                    if (!chbProductWise.Checked)
                        GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[4].Value.ToString();
                    else
                        GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[0].Value.ToString();

                    // isfromDoubleclick is true only while frmSale is built and shown, and it is
                    // reset right after Show returns.
                    GeneralClass.isfromDoubleclick = true;
                    GeneralClass.BillChallanMode = "Invoice";
                    frmSale objFrm = new frmSale();
                    objFrm.MdiParent = this.MdiParent;
                    objFrm.Show();
                    GeneralClass.isfromDoubleclick = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the grid as tab-separated text to an .xls file in the startup folder, overwriting
        /// any earlier export for the same mode.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Product mode writes every column. Bill mode stops one column short, which leaves out
            // the hidden ledger code.
            int dgColumnCount = dgvDetail.Columns.Count;
            string xltPath="";
            if(chbProductWise.Checked)
                xltPath = System.IO.Path.Combine(Application.StartupPath, "DateWiseSaleProduct.xls");
            else
                xltPath = System.IO.Path.Combine(Application.StartupPath, "DateWiseSale.xls");
            // Create Excel File
            System.IO.StreamWriter sw = new System.IO.StreamWriter(xltPath);
            if (chbProductWise.Checked)
            {
                for (int i = 0; i < dgColumnCount; i++)
                {
                    // Headers are written in upper case. Every field, including the last, is
                    // followed by a tab.
                    sw.Write(dgvDetail.Columns[i].HeaderText.ToString().ToUpper() + "\t");
                }
                sw.WriteLine();
            }
            else
            {
                for (int i = 0; i < dgColumnCount - 1; i++)
                {
                    sw.Write(dgvDetail.Columns[i].HeaderText.ToString().ToUpper() + "\t");
                }
                sw.WriteLine();
            }
            // Every grid row is written, including the blue totals row. Empty cells become empty
            // fields.
            for (int j = 0; j < dgvDetail.Rows.Count; j++) // grid loop for required datas in excel
            {
                if (chbProductWise.Checked)
                {

                    for (int i = 0; i < dgColumnCount; i++)
                    {
                        if (dgvDetail.Rows[j].Cells[i].Value != null)
                            sw.Write(dgvDetail.Rows[j].Cells[i].Value.ToString() + "\t");
                        else
                            sw.Write("" + "\t");
                    }
                    sw.WriteLine();
                }
                else
                {

                    for (int i = 0; i < dgColumnCount - 1; i++)
                    {
                        if (dgvDetail.Rows[j].Cells[i].Value != null)
                            sw.Write(dgvDetail.Rows[j].Cells[i].Value.ToString() + "\t");
                        else
                            sw.Write("" + "\t");
                    }
                    sw.WriteLine();
                }
            }
            // Closing flushes the writer; the message box then reports success.
            sw.Close();
           
            MessageBox.Show("Successfully Exported", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
