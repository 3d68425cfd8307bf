/*
 * Lists Central-tax sales for the current company and financial year between two dates, optionally
 * limited to the sale series ticked in a checklist. The rows are shown in a grid with a blue
 * totals row, and each sale row is then copied into the rUkAnn3 table. On load, RefreshForm sets
 * the default dates and fills the series list. SHOW (Ctrl+H, or Enter in the To date) clears the
 * grid, and Process then rebuilds the columns, runs the query, fills the grid and calls InsData.
 * The SQL field and the GeneralClass statics are shared by these steps, and PRINT and the export
 * button work from what the last SHOW left behind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Data.OleDb;
using System.Globalization;
using System.IO;


namespace DRATAVIO
{
    public partial class frmUkAnn3 : Form, ICommon
    {
        public frmUkAnn3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared command-text buffer that RefreshForm, Process and InsData each overwrite before
        /// use; it holds only the most recent statement.
        /// </summary>
        string SQL = string.Empty;

        private void frmUkAnn3_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// Maps shortcut keys to the ICommon actions; a key handled here returns true, so the
        /// focused control never receives it, and any other key goes to the base handler.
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


                default:
                    // The control returns this to the base method when it is unable to process the key.
                    return base.ProcessCmdKey(ref msg, keyData);
            }

            return true; // Indicates that the key press has been processed and should not be sent to any other control, left in Default mode or sent to the operating system.
        }

        /// <summary>
        /// Resets the range to the financial year start through today, or through year end if that
        /// is already past; for example, with a year ending 31 March and today in January, To
        /// becomes today.
        /// </summary>
        public void RefreshForm()
        {
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            if (GeneralClass.FinyrEnd <= DateTime.Now)
                dtpBillsTo.Value = GeneralClass.FinyrEnd;
            else
                dtpBillsTo.Value = DateTime.Now;

            // The series list is refilled only when MultiSeries is exactly "True"; in any other
            // case it is just hidden, keeping whatever items it already held.
            if (GeneralClass.MultiSeries == "True")
            {
                lblSeries.Visible = true;
                chlSeries.Visible = true;

                // Company and year are concatenated into the text, so SqlText doubles their
                // quotes; Process passes the same values as parameters instead.
                SQL = " Select sName from mSeriesSub Where sType='Sale' " +
                    " and CompId='" + SqlText(GeneralClass.CompID) + "' and FnYrCode='" + SqlText(GeneralClass.FnYrCode) + "' Order by sName ";
                DataTable dt = (GeneralClass.SelectionQuery(SQL));
                // Clearing and re-adding the items also drops every tick, so F5 resets the series
                // choice.
                chlSeries.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    chlSeries.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
                }
            }
            else
            {
                lblSeries.Visible = false;
                chlSeries.Visible = false;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. A'B becomes
        /// A''B; null becomes an empty string.
        /// </summary>
        private static string SqlText(string Value)
        {
            return (Value ?? "").Replace("'", "''");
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
        /// ClearGrid removes the columns too, so Process must rebuild them before adding rows; any
        /// exception from the query or the inserts is shown as a message, and the grid keeps
        /// whatever was filled so far.
        /// </summary>
        public void SHOW()
        {
            try
            {
                ClearGrid();
                Process();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void PRINT()
        {
            // The report name is set before RptMasters is constructed.
            GeneralClass.RepVoucName = "UkAnn3";
            RptMasters v = new RptMasters();
            v.MdiParent = this.MdiParent;
            v.Show();
        }

        private void Process()
        {
            string seriesMarks = "";
            List<object> Series = new List<object>();
            for (int k = 0; k < chlSeries.Items.Count; k++)
            {
                if (chlSeries.GetItemChecked(k))
                {
                    // One marker and one value are added per ticked item, in list order, so the
                    // values line up with the markers in the IN list.
                    seriesMarks = seriesMarks + "?, ";
                    Series.Add(chlSeries.Items[k].ToString());
                }
            }
            
            // seriesMarks is built as "?, ?, " and the trailing comma and space are cut here, so for
            // two checked series it becomes "?, ?". With nothing checked it is one placeholder
            // bound to an empty string, so the IN filter matches only rows whose series is empty.
            if (seriesMarks != "")
                seriesMarks = seriesMarks.Substring(0, seriesMarks.Length - 2);
            else
            {
                seriesMarks = "?";
                Series.Add("");
            }

            // Rows.Add needs the columns that ClearGrid removed, so they are rebuilt here before
            // any row is added.
            GridSetting();

            // OleDb binds markers by position: CompId and FnYrCode first, then any series values.
            // The dates are not parameters but yyyy-MM-dd literals in the text.
            List<object> Values = new List<object>();
            Values.Add(GeneralClass.CompID);
            Values.Add(GeneralClass.FnYrCode);

            // The series filter is added whenever MultiSeries is anything but "False". The BILL
            // variants take the invoice total plus other charges minus discount, with the invoice
            // tax; the others take the taxable amount and tax from tTaxSale. Both join tTaxSale by
            // invoice number, so an invoice with several tax lines yields one row per line.
            if (GeneralClass.MultiSeries == "False")
            {
                if (GeneralClass.CompTaxType == "BILL")
                    SQL = " SELECT dbo.V_ParMas.Party, dbo.V_ParMas.Address, dbo.V_ParMas.Address2, dbo.V_ParMas.State, " +
                    " dbo.V_ParMas.Tin, dbo.tSale.SalInvoiceNo,  dbo.tSale.SalInvoiceDate, dbo.tSale.SalTotalAmount+ (SalOther-SalDiscAmt), dbo.mTax.TaxPer, dbo.tSale.SalTax, V_ParMas.LdgCode " +
                    " FROM dbo.V_ParMas RIGHT OUTER JOIN dbo.tSale ON  dbo.V_ParMas.LdgCode = dbo.tSale.SalLdgCode " +
                    " LEFT OUTER JOIN dbo.mTax RIGHT OUTER JOIN dbo.tTaxSale ON dbo.mTax.TaxCode = dbo.tTaxSale.SalTaxCode ON  dbo.tSale.SalInvoiceNo = dbo.tTaxSale.SalTaxInvoiceNo " +
                    " WHERE (dbo.tSale.SalTaxType = 'Central') and tSale.CompId=? and  tSale.FnYrCode=? " +
                    " and tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                    " Order by SalInvoiceDate ";
                else
                    SQL = " SELECT dbo.V_ParMas.Party, dbo.V_ParMas.Address, dbo.V_ParMas.Address2, dbo.V_ParMas.State, " +
                    " dbo.V_ParMas.Tin, dbo.tSale.SalInvoiceNo,  dbo.tSale.SalInvoiceDate, SalTaxAmount, dbo.mTax.TaxPer, SalTaxTax, V_ParMas.LdgCode " +
                    " FROM dbo.V_ParMas RIGHT OUTER JOIN dbo.tSale ON  dbo.V_ParMas.LdgCode = dbo.tSale.SalLdgCode " +
                    " LEFT OUTER JOIN dbo.mTax RIGHT OUTER JOIN dbo.tTaxSale ON dbo.mTax.TaxCode = dbo.tTaxSale.SalTaxCode ON  dbo.tSale.SalInvoiceNo = dbo.tTaxSale.SalTaxInvoiceNo " +
                    " WHERE (dbo.tSale.SalTaxType = 'Central') and tSale.CompId=? and  tSale.FnYrCode=? " +
                    " and  tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                    " Order by SalInvoiceDate ";
            }
            else
            {
                if (GeneralClass.CompTaxType == "BILL")
                    SQL = " SELECT dbo.V_ParMas.Party, dbo.V_ParMas.Address, dbo.V_ParMas.Address2, dbo.V_ParMas.State, " +
                    " dbo.V_ParMas.Tin, dbo.tSale.SalInvoiceNo,  dbo.tSale.SalInvoiceDate, dbo.tSale.SalTotalAmount+ (SalOther-SalDiscAmt), dbo.mTax.TaxPer, dbo.tSale.SalTax, V_ParMas.LdgCode " +
                    " FROM dbo.V_ParMas RIGHT OUTER JOIN dbo.tSale ON  dbo.V_ParMas.LdgCode = dbo.tSale.SalLdgCode " +
                    " LEFT OUTER JOIN dbo.mTax RIGHT OUTER JOIN dbo.tTaxSale ON dbo.mTax.TaxCode = dbo.tTaxSale.SalTaxCode ON  dbo.tSale.SalInvoiceNo = dbo.tTaxSale.SalTaxInvoiceNo " +
                    " WHERE (dbo.tSale.SalTaxType = 'Central') and tSale.CompId=? and  tSale.FnYrCode=? " +
                    " and tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                    " and SalSeries IN (" + seriesMarks + ") Order by SalInvoiceDate ";
                else
                    SQL = " SELECT dbo.V_ParMas.Party, dbo.V_ParMas.Address, dbo.V_ParMas.Address2, dbo.V_ParMas.State, " +
                    " dbo.V_ParMas.Tin, dbo.tSale.SalInvoiceNo,  dbo.tSale.SalInvoiceDate, SalTaxAmount, dbo.mTax.TaxPer, SalTaxTax, V_ParMas.LdgCode " +
                    " FROM dbo.V_ParMas RIGHT OUTER JOIN dbo.tSale ON  dbo.V_ParMas.LdgCode = dbo.tSale.SalLdgCode " +
                    " LEFT OUTER JOIN dbo.mTax RIGHT OUTER JOIN dbo.tTaxSale ON dbo.mTax.TaxCode = dbo.tTaxSale.SalTaxCode ON  dbo.tSale.SalInvoiceNo = dbo.tTaxSale.SalTaxInvoiceNo " +
                    " WHERE (dbo.tSale.SalTaxType = 'Central') and tSale.CompId=? and  tSale.FnYrCode=? " +
                    " and  tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                    " and SalSeries IN (" + seriesMarks + ") Order by SalInvoiceDate ";

                // Series values go in only here, because only these two statements contain the IN
                // markers.
                Values.AddRange(Series);
            }

               
            DataTable dt = SelectionQuery(SQL, Values.ToArray());

            // i is the index of the row just appended, since the grid was emptied by ClearGrid.
            int i = 0;
            foreach (DataRow dr in dt.AsEnumerable())
            {
                dgvDetail.Rows.Add();

                dgvDetail.Rows[i].Cells[0].Value = (i + 1).ToString();
                // The party name and both address lines are joined with no separator into one
                // cell.
                dgvDetail.Rows[i].Cells[1].Value = dr[0].ToString() + dr[1].ToString() + dr[2].ToString();
                dgvDetail.Rows[i].Cells[2].Value = dr[3].ToString();
                dgvDetail.Rows[i].Cells[3].Value = dr[4].ToString();
                dgvDetail.Rows[i].Cells[4].Value = dr[5].ToString();
                // The invoice date cannot be null here, because the BETWEEN filter drops null
                // dates. InsData parses this dd/MM/yyyy text back, so both formats must change
                // together.
                dgvDetail.Rows[i].Cells[5].Value = Convert.ToDateTime(dr[6]).ToString("dd/MM/yyyy");
                dgvDetail.Rows[i].Cells[6].Value = dr[7].ToString();
                dgvDetail.Rows[i].Cells[7].Value = dr[8].ToString();
                dgvDetail.Rows[i].Cells[8].Value = dr[9].ToString();
                // The ledger code goes to column 9, which GridSetting hides but InsData stores.
                dgvDetail.Rows[i].Cells[9].Value = dr[10].ToString();

                i = i + 1;
            }

            // Summing reads the grid cells, not the DataTable, so a blank cell from a null amount
            // converts to zero. The result is rounded to two places below.
            double amountTotal = (from DataGridViewRow row in dgvDetail.Rows
                                              select String.IsNullOrEmpty(Convert.ToString(row.Cells[6].Value)) ? 0 : Convert.ToDouble(row.Cells[6].Value)).Sum();

            double taxTotal = (from DataGridViewRow row in dgvDetail.Rows
                                               select String.IsNullOrEmpty(Convert.ToString(row.Cells[8].Value)) ? 0 : Convert.ToDouble(row.Cells[8].Value)).Sum();

            // After the loop, i equals the number of data rows, so the totals row lands at that
            // index; e.g. three sales fill rows 0–2 and the totals go in row 3. InsData relies on
            // this being the last row.
            dgvDetail.Rows.Add();
            dgvDetail.Rows[i].Cells[6].Value = Math.Round(amountTotal, 2).ToString();
            dgvDetail.Rows[i].Cells[8].Value = Math.Round(taxTotal, 2).ToString();
            dgvDetail.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
            dgvDetail.Rows[i].DefaultCellStyle.ForeColor = Color.White;

            InsData();
        }

        private void ClearGrid()
        {
            dgvDetail.Rows.Clear();
            dgvDetail.Columns.Clear();
        }

        /// <summary>
        /// Markers are bound by position and the "?" names are ignored; a null becomes DBNull.
        /// Nothing here opens GeneralClass.con, so it must already be open.
        /// </summary>
        private void InsUpDeleCall(string SQL1, params object[] Values)
        {
            OleDbCommand cmd = new OleDbCommand();

            cmd.CommandText = SQL1;
            cmd.Connection = GeneralClass.con;
            cmd.CommandType = CommandType.Text;
            foreach (object Value in Values)
                cmd.Parameters.AddWithValue("?", Value ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Each value fills the next "?" in order. The adapter names its result table "Table", and
        /// the lookup by "table" still finds it because DataSet table-name lookup ignores case when
        /// there is no exact match.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] Values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object Value in Values)
                cmd.Parameters.AddWithValue("?", Value ?? DBNull.Value);
            OleDbDataAdapter adp = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adp.Fill(ds);

            DataTable dt = new DataTable();
            dt = ds.Tables["table"];
            return dt;
        }

        /// <summary>
        /// The column order is a contract: Process writes cells by index and InsData reads them by
        /// index. Column 9 has no width set and is hidden.
        /// </summary>
        private void GridSetting()
        {
            dgvDetail.Columns.Add("Sr", "S.No.");
            dgvDetail.Columns.Add("Party", "Party");
            dgvDetail.Columns.Add("State", "State");
            dgvDetail.Columns.Add("Tin", " Tin No.");
            dgvDetail.Columns.Add("Bill", " Invoice No.");
            dgvDetail.Columns.Add("Date", "Invoice Date");
            dgvDetail.Columns.Add("Amt", "Amount");
            dgvDetail.Columns.Add("TaxP", " Tax % ");
            dgvDetail.Columns.Add("TaxA", " Tax ");
            dgvDetail.Columns.Add("Ldg", "LdgCode");

            dgvDetail.Columns[0].Width = 35;
            dgvDetail.Columns[1].Width = 300;
            dgvDetail.Columns[2].Width = 100;
            dgvDetail.Columns[3].Width = 150;
            dgvDetail.Columns[4].Width = 125;
            dgvDetail.Columns[5].Width = 100;
            dgvDetail.Columns[6].Width = 150;
            dgvDetail.Columns[7].Width = 100;
            dgvDetail.Columns[8].Width = 100;

            dgvDetail.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[9].Visible = false;
        }

        // A sale with no tax line leaves its amount, rate and tax cells empty; they are stored as
        // NULL, since an empty text is not a number.
        private static object NullIfEmpty(object value)
        {
            return Convert.ToString(value) == "" ? null : value;
        }

        /// <summary>
        /// Deletes every row of rUkAnn3 with no filter, so the table holds only the latest SHOW,
        /// whatever company ran it. The insert has no column list, so the ten values must follow
        /// the table's column order: company, invoice, date, amount, rate, tax, tin, from, to,
        /// ledger.
        /// </summary>
        private void InsData()
        {
            SQL = " Delete from rUkAnn3 ";
            InsUpDeleCall(SQL);

            // Count - 1 skips the totals row; AllowUserToAddRows is false, so there is no blank
            // new-row at the end.
            for (int i = 0; i < dgvDetail.Rows.Count - 1; i++)
            {
                SQL = " Insert into rUkAnn3 Values(?, ?, ?, ?, ?, ?, ?, ?, ?, ? )";
                InsUpDeleCall(SQL, GeneralClass.CompID, dgvDetail.Rows[i].Cells[4].Value.ToString(),
                    DateTime.ParseExact(Convert.ToString(dgvDetail.Rows[i].Cells[5].Value), "dd/MM/yyyy", CultureInfo.CurrentCulture).ToString("yyyy-MM-dd"), NullIfEmpty(dgvDetail.Rows[i].Cells[6].Value),
                    NullIfEmpty(dgvDetail.Rows[i].Cells[7].Value), NullIfEmpty(dgvDetail.Rows[i].Cells[8].Value), dgvDetail.Rows[i].Cells[3].Value.ToString(),
                    dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"), dgvDetail.Rows[i].Cells[9].Value.ToString());
            }
        }

        /// <summary>
        /// Leaving the From date clamps it up to the year start; nothing here stops it going past
        /// the To date.
        /// </summary>
        private void dtpBillsFrom_Leave(object sender, EventArgs e)
        {
            if (dtpBillsFrom.Value < GeneralClass.FinYrSt)
                dtpBillsFrom.Value = GeneralClass.FinYrSt;
        }

        /// <summary>
        /// Leaving the To date clamps it down to the year end.
        /// </summary>
        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            if (dtpBillsTo.Value > GeneralClass.FinyrEnd)
                dtpBillsTo.Value = GeneralClass.FinyrEnd;
        }

        /// <summary>
        /// Writes the grid as tab-separated text to a fixed .xls name in the startup folder,
        /// replacing any earlier file. The hidden ledger column and the totals row are included,
        /// and before the first SHOW the grid has no columns, so only an empty line is written.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            int maxColumn;
            string strFile;

            strFile = Path.Combine(Application.StartupPath, "Ann3.xls");
            StreamWriter wrtr = new StreamWriter(strFile);

            maxColumn = dgvDetail.Columns.Count;

            for (int i = 0; i < (maxColumn); i++)
            {
                wrtr.Write(dgvDetail.Columns[i].HeaderText.ToString().ToUpper() + "\t");
            }

            wrtr.WriteLine();

            for (int j = 0; j < (dgvDetail.Rows.Count); j++)
            {
                for (int i = 0; i < maxColumn; i++)
                {
                    if (dgvDetail.Rows[j].Cells[i].Value != null)
                    {
                        // The Tin column gets a leading apostrophe so a spreadsheet keeps it as
                        // text rather than turning it into a number.
                        if (i == 3)
                            wrtr.Write("'" + dgvDetail.Rows[j].Cells[i].Value.ToString() + "\t");
                        else
                            wrtr.Write(dgvDetail.Rows[j].Cells[i].Value.ToString() + "\t");
                    }
                    else
                        wrtr.Write("\t");
                }
                wrtr.WriteLine();
            }

            wrtr.Close();
            MessageBox.Show("Successfully Exported", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void dtpBillsFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                dtpBillsTo.Focus();
        }

        /// <summary>
        /// Enter in the To date moves focus to the grid and runs the report, just as Ctrl+H does.
        /// </summary>
        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                dgvDetail.Focus();
                SHOW();
            }
        }

        /// <summary>
        /// The list grows while focused so its items can be ticked, then shrinks back to one line
        /// on leave.
        /// </summary>
        private void chlSeries_Enter(object sender, EventArgs e)
        {
            chlSeries.Height = 222;
            chlSeries.ForeColor = Color.DarkOrange;
        }

        private void chlSeries_Leave(object sender, EventArgs e)
        {
            chlSeries.Height = 22;
            chlSeries.ForeColor = Color.Black;
        }

    }
}
