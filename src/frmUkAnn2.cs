/*
 * Builds a sales report grid for a date range and optional sale series, saves its rows to the
 * table rUkAnn2, and exports them to a tab-separated file. Loading the form runs RefreshForm,
 * which sets the dates to the financial year and, in multi-series mode, fills the series list.
 * SHOW (leaving the To picker, or Ctrl+H) clears the grid, rebuilds its columns, runs one of four
 * queries, adds a totals row, then deletes and rewrites rUkAnn2 from the grid. The grid's column
 * order is the contract that the fill, save and export steps all index by number.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Globalization;
using Excel = Microsoft.Office.Interop.Excel;

namespace DRATAVIO
{
    public partial class frmUkAnn2 : Form, ICommon
    {
        /// <summary>
        /// Excel cells are 1-based, so row 2 and column 2 put the first grid cell at B2.
        /// </summary>
        private const int WORKSHEETSTARTROW = 2;
        private const int WORKSHEETSTARTCOL = 2;

        /// <summary>
        /// Shared query text, overwritten before each use by filldtAnn2, InsData and RefreshForm.
        /// </summary>
        string SQL = string.Empty;
     
        public frmUkAnn2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keys handled here return true so they do not reach the focused control; any other key
        /// goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
                case ((Keys)(Keys.Control | Keys.S)):
                    SAVE();
                    break;
                case ((Keys)(Keys.Control | Keys.M)):
                    MODIFY();
                    break;
                case ((Keys)(Keys.Control | Keys.D)):
                    DELETE();
                    break;
                case ((Keys)(Keys.Control | Keys.X)):
                    CLOSE();
                    break;
                case ((Keys)(Keys.Control | Keys.L)):
                    LIST();
                    break;
                case ((Keys)(Keys.Control | Keys.H)):
                    SHOW();
                    break;
                case ((Keys)(Keys.Control | Keys.P)):
                    PRINT();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// OleDb binds "?" placeholders by position, so values must be passed in the order the SQL
        /// expects; a null value is sent as DBNull. ExecuteNonQuery needs the shared connection to
        /// be open already.
        /// </summary>
        private void InsUpDeleCall(string SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            cmd.CommandType = CommandType.Text;
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Columns are later read by index (0 date, 1 Tin, 2 invoice, 3 amount, 4 tax %, 5 tax), so
        /// their order must not change. A second call without ClearGrid would add the columns
        /// again, which is why SHOW clears first.
        /// </summary>
        private void GridSetting()
        {
            dgvDetail.Columns.Add("Date", "Invoice Date");//0
            dgvDetail.Columns.Add("Tin", " Tin No.");//1
            dgvDetail.Columns.Add("Bill", " Invoice No.");//2
            dgvDetail.Columns.Add("Amt", "Amount");//3
            dgvDetail.Columns.Add("TaxP", " Tax % ");//4
            dgvDetail.Columns.Add("TaxA", " Tax ");//5
            dgvDetail.Columns[0].Width = 100;
            dgvDetail.Columns[1].Width = 125;
            dgvDetail.Columns[2].Width = 150;
            dgvDetail.Columns[3].Width = 200;
            dgvDetail.Columns[4].Width = 150;
            dgvDetail.Columns[5].Width = 150;
            dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void ClearGrid()
        {
            dgvDetail.Rows.Clear();
            dgvDetail.Columns.Clear();
        }

        /// <summary>
        /// Fills the grid from whichever query matches the series mode and tax type, appends a
        /// totals row, then hands the grid to InsData.
        /// </summary>
        private void filldtAnn2()
        {
            string strSeries = "";
            // Each checked series becomes "'name', ", with embedded quotes doubled.
            for (int i = 0; i < chlSeries.Items.Count; i++)
            {
                if (chlSeries.GetItemChecked(i))
                    strSeries = strSeries + "'" + chlSeries.Items[i].ToString().Replace("'", "''") + "', ";
            }
            // Trimming makes the list fit inside IN ('...'). For A and B: "'A', 'B', " loses its
            // last three characters to give "'A', 'B", then its first to give "A', 'B", and the
            // query wraps it as IN ('A', 'B'). With nothing checked the string stays empty and the
            // filter becomes IN ('').
            if (strSeries != "")
            {
                strSeries = strSeries.ToString().Substring(0, strSeries.ToString().Length - 3);
                strSeries = strSeries.ToString().Substring(1, strSeries.ToString().Length - 1);
            }
            GridSetting();
            // Any value other than "False" takes the series-filtered branch.
            if (GeneralClass.MultiSeries == "False")
            {
                // BILL mode reports one row per sale: the sale total plus other charges minus
                // discount, with the sale-level tax, ordered by date. The other mode reports each
                // tax line of a sale, ordered by tax % and then invoice number. All four queries
                // keep only local, non-cancelled sales of this company that have a Tin, with both
                // dates inclusive.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    SQL = "SELECT dbo.tSale.SalInvoiceDate, dbo.V_ParMas.Tin, dbo.tSale.SalInvoiceNo, dbo.tSale.SalTotalAmount+ (SalOther-SalDiscAmt), dbo.mTax.TaxPer, dbo.tSale.SalTax " +
               " FROM         dbo.mTax RIGHT OUTER JOIN " +
                      " dbo.tTaxSale ON dbo.mTax.TaxCode = dbo.tTaxSale.SalTaxCode LEFT OUTER JOIN " +
                      " tSale ON  dbo.tTaxSale.SalTaxInvoiceNo = dbo.tSale.SalInvoiceNo join  " +
                     "  dbo.V_ParMas ON dbo.tSale.SalLdgCode = dbo.V_ParMas.LdgCode  " +
               "WHERE     dbo.tSale.SalTaxType = 'Local' and dbo.V_ParMas.Tin!='' and tSale.SalSaleType != 'CANCEL' and   tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tSale.CompId='" + GeneralClass.CompID + "' Order by tSale.SalInvoiceDate ";
                }
                else
                {
                    SQL = " Select SalInvoiceDate,Tin,SalInvoiceNo,SalTaxAmount,TaxPer,SalTaxTax from tTaxSale "+
                            " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                            " join tSale on tTaxSale.SalTaxInvoiceNo=tSale.SalInvoiceNo " +
                            " join mLedger on tSale.SalLdgCode=mLedger.LdgCode " +
                            " WHERE     dbo.tSale.SalTaxType = 'Local' and Tin!='' and " +
                            " tSale.SalSaleType != 'CANCEL' and  " +
                            " tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and " +
                            "tSale.CompId='" + GeneralClass.CompID + "' Order by TaxPer, SalInvoiceNo ";
                }
            }
            else
            {
                if (GeneralClass.CompTaxType == "BILL")
                {
                    SQL = "SELECT dbo.tSale.SalInvoiceDate, dbo.V_ParMas.Tin, dbo.tSale.SalInvoiceNo, dbo.tSale.SalTotalAmount+ (SalOther-SalDiscAmt), dbo.mTax.TaxPer, dbo.tSale.SalTax " +
               " FROM         dbo.mTax RIGHT OUTER JOIN " +
                      " dbo.tTaxSale ON dbo.mTax.TaxCode = dbo.tTaxSale.SalTaxCode LEFT OUTER JOIN " +
                      " tSale ON  dbo.tTaxSale.SalTaxInvoiceNo = dbo.tSale.SalInvoiceNo join  " +
                     "  dbo.V_ParMas ON dbo.tSale.SalLdgCode = dbo.V_ParMas.LdgCode  " +
               "WHERE     dbo.tSale.SalTaxType = 'Local' and dbo.V_ParMas.Tin!='' and tSale.SalSaleType != 'CANCEL' and   tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tSale.CompId='" + GeneralClass.CompID + "' and SalSeries IN ('" + strSeries + "') Order by tSale.SalInvoiceDate ";
                }
                else
                {
                    SQL = " Select SalInvoiceDate,Tin,SalInvoiceNo,SalTaxAmount,TaxPer,SalTaxTax from tTaxSale " +
                            " Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode " +
                            " join tSale on tTaxSale.SalTaxInvoiceNo=tSale.SalInvoiceNo " +
                            " join mLedger on tSale.SalLdgCode=mLedger.LdgCode " +
                            " WHERE     dbo.tSale.SalTaxType = 'Local' and Tin!='' and tSale.SalSaleType != 'CANCEL' and  " +
                            " tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and " +
                            "tSale.CompId='" + GeneralClass.CompID + "' and SalSeries IN ('" + strSeries + "') Order by TaxPer, SalInvoiceNo";
                }
            }

            // Columns are read by position, so the column order of each SELECT must match the
            // grid's column order.
            DataTable dl = GeneralClass.SelectionQuery(SQL);
            int rowIndex = 0;
            foreach (DataRow dr in dl.AsEnumerable())
            {
                dgvDetail.Rows.Add();
                // The date is stored as dd/MM/yyyy text, and InsData parses that exact format
                // back. A null date cannot be converted.
                dgvDetail.Rows[rowIndex].Cells[0].Value = Convert.ToDateTime(dr[0]).ToString("dd/MM/yyyy");
                dgvDetail.Rows[rowIndex].Cells[1].Value = dr[1].ToString();
                dgvDetail.Rows[rowIndex].Cells[2].Value = dr[2].ToString();
                dgvDetail.Rows[rowIndex].Cells[3].Value = dr[3].ToString();
                dgvDetail.Rows[rowIndex].Cells[4].Value = dr[4].ToString();
                dgvDetail.Rows[rowIndex].Cells[5].Value = dr[5].ToString();
                rowIndex++;
            }
            {
                // Both totals are taken before the totals row is added, so they cover the data
                // rows only. A null cell converts to 0. Values are summed as double and rounded
                // to 2 places for display.
                var amountTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[3].Value));
                var taxTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[5].Value));

                // rowIndex now equals the number of data rows, so it points at the new totals row.
                // Only the amount and tax cells are filled; the rest stay null.
                dgvDetail.Rows.Add();
                dgvDetail.Rows[rowIndex].Cells[3].Value = Math.Round(amountTotal, 2).ToString();
                dgvDetail.Rows[rowIndex].Cells[5].Value = Math.Round(taxTotal, 2).ToString();
                dgvDetail.Rows[rowIndex].DefaultCellStyle.BackColor = Color.Blue;
                dgvDetail.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.White;
            }
            // Runs on every fill, so rUkAnn2 always mirrors the latest grid.
            InsData();
        }

        private void InsData()
        {
            // Clears the whole table first, so only the current result remains.
            SQL = " Delete from rUkAnn2 ";
            InsUpDeleCall(SQL);
            // Stops one short of the row count to leave out the totals row, which is always last
            // because users cannot add rows.
            for (int i = 0; i < dgvDetail.Rows.Count - 1; i++)
            {
                SQL = "  Insert into rUkAnn2 Values(?, ?, ?, ?, ?, ?, ?, ?, ?)";
                // Parameter order is company, invoice number, date, amount, tax %, tax, Tin, range
                // start and range end. The date is parsed back from dd/MM/yyyy and stored as
                // yyyy-MM-dd.
                InsUpDeleCall(SQL, GeneralClass.CompID, dgvDetail.Rows[i].Cells[2].Value.ToString(), DateTime.ParseExact(dgvDetail.Rows[i].Cells[0].Value.ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture).ToString("yyyy-MM-dd"),
                    dgvDetail.Rows[i].Cells[3].Value, dgvDetail.Rows[i].Cells[4].Value, dgvDetail.Rows[i].Cells[5].Value, dgvDetail.Rows[i].Cells[1].Value.ToString(), dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"));
            }
        }

        /// <summary>
        /// Resets the filters only; the grid stays as it is until SHOW runs.
        /// </summary>
        public void RefreshForm()
        {
            dtpBillsFrom.Value = Convert.ToDateTime(GeneralClass.FinYrSt);
            // The To date is the year end once that has passed, otherwise today. During the year
            // this gives today; after the year ends it gives the year end.
            if (GeneralClass.FinyrEnd <= DateTime.Now)
                dtpBillsTo.Value = GeneralClass.FinyrEnd;
            else
                dtpBillsTo.Value = DateTime.Now;
            if (GeneralClass.MultiSeries == "True")
            {
                lblSeries.Visible = true;
                chlSeries.Visible = true;
                // Lists the Sale series for this company and financial year by name. Items are
                // cleared first so repeated refreshes do not add duplicates.
                SQL = " Select sName from mSeriesSub Where sType='Sale' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                chlSeries.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                    chlSeries.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
            }
            else
            {
                lblSeries.Visible = false;
                chlSeries.Visible = false;
            }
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
        /// Clearing must come before filling, because GridSetting adds the columns again.
        /// </summary>
        public void SHOW()
        {
            ClearGrid();
            filldtAnn2();
        }

        /// <summary>
        /// Does not query or rewrite rUkAnn2; only SHOW, through InsData, does that.
        /// </summary>
        public void PRINT()
        {
            GeneralClass.RepVoucName = "UkAnn2";
            RptMasters f = new RptMasters();
            f.MdiParent = MdiParent;
            f.Show();
        }

        /// <summary>
        /// Places the form at a fixed spot in its parent and sets its initial filter values.
        /// </summary>
        private void frmUkAnn2_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65; 
            RefreshForm();
        }

        /// <summary>
        /// Caps the To date at the financial year end and reloads, so leaving this picker is what
        /// refreshes the grid.
        /// </summary>
        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            if (dtpBillsTo.Value > GeneralClass.FinyrEnd)
                dtpBillsTo.Value = GeneralClass.FinyrEnd;
            SHOW();
        }

        /// <summary>
        /// KeyPreview is on, so Enter pressed in any control moves focus to the next control.
        /// </summary>
        private void frmUkAnn2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Raises the From date to the year start, but does not reload the grid.
        /// </summary>
        private void dtpBillsFrom_Leave(object sender, EventArgs e)
        {
            if (dtpBillsFrom.Value < GeneralClass.FinYrSt)
                dtpBillsFrom.Value = GeneralClass.FinYrSt;
        }

        /// <summary>
        /// Writes the grid as tab-separated text to Ann2.xls in the startup folder, replacing any
        /// existing file. The header row is upper-cased and the totals row is included.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            int iColCount;
            string filePath;
             filePath = Path.Combine(Application.StartupPath, "Ann2.xls");
            StreamWriter sw = new StreamWriter(filePath);
            iColCount = dgvDetail.Columns.Count;
            for (int i = 0; i < iColCount; i++)
            {
                sw.Write(dgvDetail.Columns[i].HeaderText.ToString().ToUpper() + "\t");
            }
            sw.WriteLine();

            // Write rows
            for (int i = 0; i < dgvDetail.Rows.Count; i++)
            {
                for (int j = 0; j < iColCount; j++)
                {
                    if (dgvDetail.Rows[i].Cells[j].Value != null)
                    {
                        // Only column 1 (Tin) gets a leading apostrophe.
                        if (j != 1)
                            sw.Write(dgvDetail.Rows[i].Cells[j].Value.ToString() + "\t");
                        else
                            sw.Write("'" + dgvDetail.Rows[i].Cells[j].Value.ToString() + "\t");
                    }
                    else
                    {
                        // An empty cell still writes a tab so later columns stay aligned. For
                        // example, the totals row has empty fields for date, Tin, invoice and tax
                        // %.
                        sw.Write("\t");
                    }
                }
                sw.WriteLine();
            }
            sw.Close();
            MessageBox.Show("Successfully Exported", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Opens a visible Excel instance and copies the grid into Sheet1 of a new workbook, cell
        /// by cell from B2.
        /// </summary>
        private void ExpInExc()
        {
            Excel.Application xlexcel = new Excel.Application();
            xlexcel.Visible = true;
            Excel.Workbook xlWorkBook = xlexcel.Workbooks.Add(System.Reflection.Missing.Value);
            Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets["Sheet1"];
            int startRowIndex = WORKSHEETSTARTROW;
            for (int rowIndex = 0; rowIndex < dgvDetail.Rows.Count; rowIndex++)
            {
                int startColumnIndex = WORKSHEETSTARTCOL;
                for (int colIndex = 0; colIndex < dgvDetail.Columns.Count; colIndex++)
                {
                    Excel.Range myRange = (Excel.Range)xlWorkSheet.Cells[startRowIndex, startColumnIndex];

                    myRange.Value2 = dgvDetail.Rows[rowIndex].Cells[colIndex].Value.ToString();
                    // Colour and font come from each cell's own Style, not from the row's
                    // DefaultCellStyle.
                    myRange.Font.Color = dgvDetail.Rows[rowIndex].Cells[colIndex].Style.ForeColor.ToArgb();

                    if (dgvDetail.Rows[rowIndex].Cells[colIndex].Style.Font != null)
                    {
                        myRange.Font.Bold = dgvDetail.Rows[rowIndex].Cells[colIndex].Style.Font.Bold;
                        myRange.Font.Italic = dgvDetail.Rows[rowIndex].Cells[colIndex].Style.Font.Italic;
                        myRange.Font.Underline = dgvDetail.Rows[rowIndex].Cells[colIndex].Style.Font.Underline;
                        myRange.Font.FontStyle = dgvDetail.Rows[rowIndex].Cells[colIndex].Style.Font.FontFamily;
                    }
                    startColumnIndex++;
                }
                startRowIndex++;
            }
        }

        /// <summary>
        /// Expands the one-line list while it has focus so its entries can be checked.
        /// </summary>
        private void chlSeries_Enter(object sender, EventArgs e)
        {
            chlSeries.Height = 222;
            chlSeries.ForeColor = Color.DarkOrange;
        }

        /// <summary>
        /// Shrinks the list back to one line when focus moves away.
        /// </summary>
        private void chlSeries_Leave(object sender, EventArgs e)
        {
            chlSeries.Height = 22;
            chlSeries.ForeColor = Color.Black;
        }
    }
}
