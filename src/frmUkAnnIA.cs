/*
 * Builds a list of local-tax purchase invoices for a date range, optionally limited to chosen
 * purchase series. The list is shown in a read-only grid with a totals row, copied into the
 * rUkAnn2 table and can be exported as tab-separated text. RefreshForm sets the default dates and
 * loads the series list. SHOW runs on Ctrl+H or on Enter in the To date picker; it clears the grid
 * and calls filldtAnnIA, which queries, fills and totals the grid and then calls InsData. All
 * database work goes through the shared GeneralClass.con connection with positional ? parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;
namespace DRATAVIO
{
    public partial class frmUkAnnIA : Form, ICommon
    {
        /// <summary>
        /// Scratch text for the statement being run; filldtAnnIA, InsData and RefreshForm each
        /// overwrite it before use.
        /// </summary>
        string SQL = String.Empty;
        public frmUkAnnIA()
        {
            InitializeComponent();
        }
        private void frmUkAnnIA_Load(object sender, EventArgs e)
        {
            this.Top = 3; this.Left = 65;
            // Sets the default dates and series list that the first SHOW depends on.
            RefreshForm();
        }
        /// <summary>
        /// Returning true marks the key as handled, so it does not reach the focused control.
        /// Ctrl+S, M, D and L call empty methods but are still consumed, and unlisted keys go to
        /// the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5: RefreshForm(); break;
                case Keys.Control | Keys.S: SAVE(); break;
                case Keys.Control | Keys.M: MODIFY(); break;
                case Keys.Control | Keys.D: DELETE(); break;
                case Keys.Control | Keys.X: CLOSE(); break;
                case Keys.Control | Keys.L: LIST(); break;
                case Keys.Control | Keys.H: SHOW(); break;
                case Keys.Control | Keys.P: PRINT(); break;
                default: return base.ProcessCmdKey(ref msg, keyData); 
            }
            return true;
        }
        private void ClearGrid()
        {
            dgvDetail.Rows.Clear();
            dgvDetail.Columns.Clear();
        }
        /// <summary>
        /// OLE DB binds ? placeholders by position, not by name, so values must be passed in the
        /// order their placeholders appear. A null value is swapped for DBNull.Value so it is sent
        /// as SQL NULL. ExecuteNonQuery needs the shared connection to be open already.
        /// </summary>
        private void InsUpDeleCall(string SQL1, params object[] values)               /* This Function Will used to Insert,Update,Delete Over DataBase As per SQL1 String */
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con;
            cmd.CommandType = CommandType.Text;
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Uses the same positional binding as InsUpDeleCall. Fill opens and closes the connection
        /// itself if it is closed, and only the first result table is returned.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);
            DataTable dt = new DataTable();
            dt = ds.Tables[0];
            return dt;
        }
        private void GridSetting()
        {
            // This column order fixes the cell indexes used everywhere else: 0 Tin, 1 invoice
            // number, 2 date, 3 amount, 4 rate, 5 tax.
            dgvDetail.Columns.Add("Tin", " Tin No.");
            dgvDetail.Columns.Add("Bill", " Invoice No.");
            dgvDetail.Columns.Add("Date", "Invoice Date");
            dgvDetail.Columns.Add("Amt", "Amount");
            dgvDetail.Columns.Add("TaxP", " Tax % ");
            dgvDetail.Columns.Add("TaxA", " Tax ");

            dgvDetail.Columns[0].Width = 150;
            dgvDetail.Columns[1].Width = 125;
            dgvDetail.Columns[2].Width = 100;
            dgvDetail.Columns[3].Width = 200;
            dgvDetail.Columns[4].Width = 150;
            dgvDetail.Columns[5].Width = 150;

            dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        private void filldtAnnIA()
        {
            string MulSeries;
            MulSeries = "";
            List<object> SeriesValues = new List<object>();
            // Adds one ? per checked series and collects the names in the same order. With A and B
            // checked, the text becomes "?, ?, " and, after the last two characters are cut, "?,
            // ?".
            for (int i = 0; i < chlSeries.Items.Count; i++)
            {
                if (chlSeries.GetItemChecked(i))
                {
                    MulSeries = MulSeries + "?, ";
                    SeriesValues.Add(chlSeries.Items[i].ToString());
                }
            }
            if (MulSeries != "")
                MulSeries = MulSeries.Substring(0, MulSeries.Length - 2);
            else
            {
                // With nothing checked, IN (?) is bound to an empty name, so only purchases whose
                // series is empty text match.
                MulSeries = "?";
                SeriesValues.Add("");
            }
            GridSetting();
            SQL = "";
            List<object> Params = new List<object>();
            // The order matches the WHERE clause: company, start date, end date, then any series
            // names. Dates are sent as yyyy-MM-dd text.
            Params.Add(GeneralClass.CompID);
            Params.Add(dtpBillsFrom.Value.ToString("yyyy-MM-dd"));
            Params.Add(dtpBillsTo.Value.ToString("yyyy-MM-dd"));
            // Any value other than "False" takes the series-filtered branch. In each branch, BILL
            // companies get the invoice total plus other charges less discount, with the
            // invoice-level tax. Others get each tax line's amount and tax, so one invoice can
            // give several rows.
            if (GeneralClass.MultiSeriesPurchase == "False")
            {
                // The outer joins keep a purchase that has no matching party or tax line, leaving
                // those columns null.
                if (GeneralClass.CompTaxType == "BILL")
                    SQL = " SELECT dbo.V_ParMas.Tin, dbo.tPurchase.PurInvoiceNo, dbo.tPurchase.PurInvoiceDate, dbo.tPurchase.PurTotalAmount + (PurOther-PurDiscAmt), dbo.mTax.TaxPer, dbo.tPurchase.PurTax " +
                          " FROM dbo.V_ParMas RIGHT OUTER JOIN dbo.tPurchase ON dbo.V_ParMas.LdgCode = dbo.tPurchase.PurLdgCode LEFT OUTER JOIN dbo.mTax RIGHT OUTER JOIN " +
                          " dbo.tTaxPur ON dbo.mTax.TaxCode = dbo.tTaxPur.PurTaxCode ON dbo.tPurchase.PurInwardNo = dbo.tTaxPur.PurTaxInwardNo " +
                          " Where tPurchase.CompId=?  and tPurchase.PurInvoiceDate between ? and ?" +
                          "  and PurTaxType='Local' Order by PurInvoiceDate ";
                else
                    SQL = " SELECT dbo.V_ParMas.Tin, dbo.tPurchase.PurInvoiceNo, dbo.tPurchase.PurInvoiceDate, tTaxPur.PurTaxAmount, dbo.mTax.TaxPer, dbo.tTaxPur.PurTaxTax " +
                          " FROM dbo.V_ParMas RIGHT OUTER JOIN dbo.tPurchase ON dbo.V_ParMas.LdgCode = dbo.tPurchase.PurLdgCode LEFT OUTER JOIN dbo.mTax RIGHT OUTER JOIN " +
                          " dbo.tTaxPur ON dbo.mTax.TaxCode = dbo.tTaxPur.PurTaxCode ON dbo.tPurchase.PurInwardNo = dbo.tTaxPur.PurTaxInwardNo " +
                          " Where tPurchase.CompId=?  and tPurchase.PurInvoiceDate between ? and ?" +
                          "  and PurTaxType='Local' Order by PurInvoiceDate ";
            }
            else
            {
                if (GeneralClass.CompTaxType == "BILL")
                    SQL = " SELECT dbo.V_ParMas.Tin, dbo.tPurchase.PurInvoiceNo, dbo.tPurchase.PurInvoiceDate, dbo.tPurchase.PurTotalAmount + (PurOther-PurDiscAmt), dbo.mTax.TaxPer, dbo.tPurchase.PurTax " +
                          " FROM dbo.V_ParMas RIGHT OUTER JOIN dbo.tPurchase ON dbo.V_ParMas.LdgCode = dbo.tPurchase.PurLdgCode LEFT OUTER JOIN dbo.mTax RIGHT OUTER JOIN " +
                          " dbo.tTaxPur ON dbo.mTax.TaxCode = dbo.tTaxPur.PurTaxCode ON dbo.tPurchase.PurInwardNo = dbo.tTaxPur.PurTaxInwardNo " +
                          " Where tPurchase.CompId=?  and tPurchase.PurInvoiceDate between ? and ?" +
                          "  and PurTaxType='Local' and PurSeries IN (" + MulSeries + ") Order by PurInvoiceDate ";
                else
                    SQL = " SELECT dbo.V_ParMas.Tin, dbo.tPurchase.PurInvoiceNo, dbo.tPurchase.PurInvoiceDate, tTaxPur.PurTaxAmount, dbo.mTax.TaxPer, dbo.tTaxPur.PurTaxTax " +
                          " FROM dbo.V_ParMas RIGHT OUTER JOIN dbo.tPurchase ON dbo.V_ParMas.LdgCode = dbo.tPurchase.PurLdgCode LEFT OUTER JOIN dbo.mTax RIGHT OUTER JOIN " +
                          " dbo.tTaxPur ON dbo.mTax.TaxCode = dbo.tTaxPur.PurTaxCode ON dbo.tPurchase.PurInwardNo = dbo.tTaxPur.PurTaxInwardNo " +
                          " Where tPurchase.CompId=?  and tPurchase.PurInvoiceDate between ? and ?" +
                          "  and PurTaxType='Local' and PurSeries IN (" + MulSeries + ")  Order by PurInvoiceDate ";
                // Series names are added only here; the unfiltered statements have just the
                // company and two date placeholders.
                Params.AddRange(SeriesValues);
            }
            DataTable dt = SelectionQuery(SQL, Params.ToArray());
            // k tracks the next grid row; after the loop it equals the number of data rows, so it
            // indexes the totals row added below.
            int k = 0;
            foreach (DataRow dr in dt.AsEnumerable())
            {
                dgvDetail.Rows.Add();
                // DBNull values become empty text through ToString, which the totals and
                // NullIfEmpty treat as missing.
                dgvDetail.Rows[k].Cells[0].Value = dr[0].ToString();
                dgvDetail.Rows[k].Cells[1].Value = dr[1].ToString();
                // Stored as dd/MM/yyyy text; InsData parses this back with the same exact format
                // and culture.
                dgvDetail.Rows[k].Cells[2].Value = Convert.ToDateTime(dr[2]).ToString("dd/MM/yyyy");
                dgvDetail.Rows[k].Cells[3].Value = dr[3].ToString();
                dgvDetail.Rows[k].Cells[4].Value = dr[4].ToString();
                dgvDetail.Rows[k].Cells[5].Value = dr[5].ToString();
                k++;
            }
            // Sums the text cells of data rows only, since the totals row is not yet added. Empty
            // cells convert to 0. The totals are rounded to 2 places.
            double AmtTot = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => String.IsNullOrEmpty(Convert.ToString(r.Cells[3].Value)) ? 0 : Convert.ToDouble(r.Cells[3].Value));
            double TaxTot = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => String.IsNullOrEmpty(Convert.ToString(r.Cells[5].Value)) ? 0 : Convert.ToDouble(r.Cells[5].Value));
            // For example, amounts 100.5 and 200 give a totals row with 300.5 in the amount
            // column; its other cells stay null.
            dgvDetail.Rows.Add();
            dgvDetail.Rows[k].Cells[3].Value = Math.Round(AmtTot, 2).ToString();
            dgvDetail.Rows[k].Cells[5].Value = Math.Round(TaxTot, 2).ToString();
            dgvDetail.Rows[k].DefaultCellStyle.BackColor = Color.Blue;
            dgvDetail.Rows[k].DefaultCellStyle.ForeColor = Color.White;
            // Runs only after the totals row exists, because InsData relies on that row being
            // last.
            InsData();
        }
        // A purchase with no tax line leaves its amount, rate and tax cells empty; they are stored
        // as NULL, since an empty text is not a number.
        private static object NullIfEmpty(object value)
        {
            return Convert.ToString(value) == "" ? null : value;
        }
        private void InsData()
        {
            // Clears the whole table, not only the current company's rows, so it holds just the
            // latest SHOW.
            SQL = " Delete from rUkAnn2 ";
            InsUpDeleCall(SQL);

            // Count - 1 skips the final totals row, and AllowUserToAddRows is off, so there is no
            // blank new row. With three invoices the grid has four rows and i runs from 0 to 2.
            for (int i = 0; i < dgvDetail.Rows.Count - 1; i++)
            {
                // Nine values are bound in this order: company, invoice number, date as
                // yyyy-MM-dd, amount, rate, tax, Tin, then the chosen from and to dates.
                SQL = " Insert into rUkAnn2 Values(?, ?, ?, ?, ?, ?, ?, ?, ?)";

                InsUpDeleCall(SQL, GeneralClass.CompID, dgvDetail.Rows[i].Cells[1].Value.ToString(),
                    DateTime.ParseExact(dgvDetail.Rows[i].Cells[2].Value.ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture).ToString("yyyy-MM-dd"), NullIfEmpty(dgvDetail.Rows[i].Cells[3].Value),
                    NullIfEmpty(dgvDetail.Rows[i].Cells[4].Value), NullIfEmpty(dgvDetail.Rows[i].Cells[5].Value), dgvDetail.Rows[i].Cells[0].Value.ToString(),
                    dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"));
            }
        }
        /// <summary>
        /// The start date is the financial-year start; the end date is the year end or today,
        /// whichever is earlier.
        /// </summary>
        public void RefreshForm()
        {
            dtpBillsFrom.Value = Convert.ToDateTime(GeneralClass.FinYrSt);
            if (GeneralClass.FinyrEnd <= DateTime.Now)
                dtpBillsTo.Value = GeneralClass.FinyrEnd;
            else dtpBillsTo.Value = DateTime.Now;
            // Only the exact text "True" shows and loads the series list, while filldtAnnIA treats
            // only "False" as unfiltered.
            if (GeneralClass.MultiSeriesPurchase == "True")
            {
                lblSeries.Visible = true;
                chlSeries.Visible = true;

                SQL = " Select sName from mSeriesSub Where sType='Purchase' and CompId=?" +
                    " and FnYrCode=? Order by sName ";
                DataTable dtSeries;
                dtSeries = SelectionQuery(SQL, GeneralClass.CompID, GeneralClass.FnYrCode);
                // Cleared before refilling so F5 does not duplicate names; any earlier checks are
                // lost.
                chlSeries.Items.Clear();
                for (int i = 0; i < dtSeries.Rows.Count; i++)
                {
                    chlSeries.Items.Add(dtSeries.Rows[i].ItemArray.GetValue(0).ToString());
                }
            }
            else
            {
                lblSeries.Visible = false;
                chlSeries.Visible = false;
            }
        }
        public void SAVE() { }
        public void MODIFY() { }
        public void DELETE() { }
        public void CLOSE()
        {
            this.Close();
        }
        public void LIST() { }
        /// <summary>
        /// Clears rows and columns before filldtAnnIA re-adds the columns, so repeated runs do not
        /// stack them.
        /// </summary>
        public void SHOW() { ClearGrid(); filldtAnnIA(); }
        public void PRINT()
        {
            // The shared report name is set before the report form is created and shown as a child
            // of the same MDI parent.
            GeneralClass.RepVoucName = "UkAnn1A";
            RptMasters RptInv = new RptMasters();
            RptInv.MdiParent = this.MdiParent;
            RptInv.Show();
        }
        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            // Pulls a later date back to the year end, whereas the From check below only warns and
            // leaves the value unchanged.
            if (dtpBillsTo.Value > GeneralClass.FinyrEnd)
                dtpBillsTo.Value = GeneralClass.FinyrEnd;
        }

        private void dtpBillsFrom_Leave(object sender, EventArgs e)
        {
            if (dtpBillsFrom.Value < GeneralClass.FinYrSt)
                MessageBox.Show("Please Check Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            int i;
            // Writes tab-separated text to a fixed file in the startup folder, replacing any
            // earlier export.
            string FilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, "AnnIA.xls");
            StreamWriter wr = new StreamWriter(FilePath);
            i = dgvDetail.Columns.Count;
            for (int k = 0; k < i; k++)
            {
                wr.Write(dgvDetail.Columns[k].HeaderText.ToString().ToUpper() + "\t");
            }
            wr.WriteLine();

            // Every row is written, the totals row included, and a null cell becomes an empty
            // field. The Tin column is written with a leading apostrophe before its text.
            for (int k = 0; k < dgvDetail.Rows.Count; k++)
            {
                for (int c = 0; c < i; c++)
                {
                    if ((dgvDetail.Rows[k].Cells[c].Value) != null)
                    {
                        if (c != 0)
                            wr.Write(dgvDetail.Rows[k].Cells[c].Value.ToString() + "\t");
                        else
                            wr.Write("'" + dgvDetail.Rows[k].Cells[c].Value.ToString() + "\t");
                    }
                    else
                    {
                        wr.Write("\t");
                    }
                }
                wr.WriteLine();
            }
            wr.Close();
            MessageBox.Show("Successfully Exported", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void dtpBillsFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves from the From date to the To date, and Enter there runs SHOW.
            if (e.KeyChar == '\r') dtpBillsTo.Focus();
        }

        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') SHOW();
        }

        private void chlSeries_Enter(object sender, EventArgs e)
        {
            // Expands the list while it has focus so several series can be checked; it shrinks
            // back to its designer height of 22 on leave.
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
