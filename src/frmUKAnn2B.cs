/*
 * Builds a grid of local, non-cancelled sales to buyers with a blank Tin between two dates for the
 * current company, adds a totals row, and copies the rows into the rUkAnn2 table. Leaving the To
 * picker or pressing Ctrl+H runs SHOW, which clears the grid and calls Process. Process builds the
 * query, fills the grid and ends by calling InsData. All database work goes through SelectionQuery
 * and InsUpDeleCall on the shared GeneralClass.con connection with positional parameters. The grid
 * can also be written to a tab-separated file, and Ctrl+P opens RptMasters under the report name
 * UkAnn2B.
 */
namespace DRATAVIO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public class frmUKAnn2B : Form, ICommon
    {
        private DateTimePicker dtpBillsTo;
        private DateTimePicker dtpBillsFrom;
        private Label lblBillsTo;
        private Label lblBillsFrom;
        private DataGridView dgvDetail;
        private Button btnExportToExcel;
        private CheckedListBox chlSeries;
        private Label lblSeries;
        private IContainer components = null;
        /// <summary>
        /// Scratch query text reused by RefreshForm, Process and InsData; each step overwrites it
        /// before running its own statement.
        /// </summary>
        private string SQL = string.Empty;

        public frmUKAnn2B()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmUKAnn2B));
            this.dtpBillsTo = new DateTimePicker();
            this.dtpBillsFrom = new DateTimePicker();
            this.lblBillsTo = new Label();
            this.lblBillsFrom = new Label();
            this.dgvDetail = new DataGridView();
            this.btnExportToExcel = new Button();
            this.chlSeries = new CheckedListBox();
            this.lblSeries = new Label();
            ((ISupportInitialize) this.dgvDetail).BeginInit();
            base.SuspendLayout();
            this.dtpBillsTo.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpBillsTo.Format = DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new Point(0x22a, 7);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new Size(100, 0x17);
            this.dtpBillsTo.TabIndex = 1;
            this.dtpBillsTo.Value = new DateTime(0x7de, 3, 0x1f, 0, 0, 0, 0);
            this.dtpBillsTo.Leave += new EventHandler(this.dtpBillsTo_Leave);
            this.dtpBillsFrom.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpBillsFrom.Format = DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new Point(0x1a3, 7);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new Size(100, 0x17);
            this.dtpBillsFrom.TabIndex = 0;
            this.dtpBillsFrom.Value = new DateTime(0x7dd, 4, 1, 0, 0, 0, 0);
            this.dtpBillsFrom.Leave += new EventHandler(this.dtpBillsFrom_Leave);
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblBillsTo.ForeColor = Color.Blue;
            this.lblBillsTo.Location = new Point(0x20d, 11);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new Size(0x15, 14);
            this.lblBillsTo.TabIndex = 0x19e;
            this.lblBillsTo.Text = "To";
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblBillsFrom.ForeColor = Color.Blue;
            this.lblBillsFrom.Location = new Point(0x177, 11);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new Size(0x26, 14);
            this.lblBillsFrom.TabIndex = 0x19d;
            this.lblBillsFrom.Text = "From";
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            style.BackColor = Color.WhiteSmoke;
            style.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style.ForeColor = Color.FromArgb(0, 0, 0x40);
            style.SelectionBackColor = Color.FromArgb(0xc0, 0xc0, 0xff);
            style.SelectionForeColor = Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = style;
            this.dgvDetail.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.dgvDetail.BackgroundColor = Color.WhiteSmoke;
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = SystemColors.Control;
            style2.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = style2;
            this.dgvDetail.ColumnHeadersHeight = 0x19;
            this.dgvDetail.GridColor = SystemColors.Control;
            this.dgvDetail.Location = new Point(5, 40);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.RowHeadersWidth = 10;
            style3.BackColor = Color.White;
            style3.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style3.ForeColor = Color.Black;
            style3.SelectionBackColor = Color.FromArgb(0xc0, 0xc0, 0xff);
            style3.SelectionForeColor = Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = style3;
            this.dgvDetail.Size = new Size(0x38f, 0x1f3);
            this.dgvDetail.TabIndex = 2;
            this.btnExportToExcel.Location = new Point(0x318, 7);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new Size(0x7c, 0x17);
            this.btnExportToExcel.TabIndex = 0x19f;
            this.btnExportToExcel.Text = "Export To Excel";
            this.btnExportToExcel.UseVisualStyleBackColor = true;
            this.btnExportToExcel.Click += new EventHandler(this.btnExportToExcel_Click);
            this.chlSeries.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chlSeries.FormattingEnabled = true;
            this.chlSeries.Location = new Point(0x49, 8);
            this.chlSeries.Name = "chlSeries";
            this.chlSeries.Size = new Size(230, 0x16);
            this.chlSeries.TabIndex = 0x1a1;
            this.chlSeries.ThreeDCheckBoxes = true;
            this.chlSeries.Enter += new EventHandler(this.chlSeries_Enter);
            this.chlSeries.Leave += new EventHandler(this.chlSeries_Leave);
            this.lblSeries.AutoSize = true;
            this.lblSeries.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSeries.ForeColor = Color.Blue;
            this.lblSeries.Location = new Point(0x13, 10);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new Size(0x30, 0x10);
            this.lblSeries.TabIndex = 0x1a0;
            this.lblSeries.Text = "Series";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(920, 0x21d);
            base.Controls.Add(this.chlSeries);
            base.Controls.Add(this.lblSeries);
            base.Controls.Add(this.btnExportToExcel);
            base.Controls.Add(this.dgvDetail);
            base.Controls.Add(this.dtpBillsTo);
            base.Controls.Add(this.dtpBillsFrom);
            base.Controls.Add(this.lblBillsTo);
            base.Controls.Add(this.lblBillsFrom);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "frmUKAnn2B";
            this.Text = "Uttarakhand (Annexure - 2B)";
            base.Load += new EventHandler(this.frmUKAnn2B_Load);
            base.KeyPress += new KeyPressEventHandler(this.frmUKAnn2B_KeyPress);
            ((ISupportInitialize) this.dgvDetail).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Each handled shortcut returns true so the key goes no further, and any other key falls
        /// through to the base handler. F5 reloads the dates and series, and Ctrl+H rebuilds the
        /// grid and the table. The keys bound to SAVE, MODIFY, DELETE and LIST reach empty bodies,
        /// so they are consumed with no effect.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    this.RefreshForm();
                    break;
                case (Keys.Control | Keys.S):
                    this.SAVE();
                    break;
                case (Keys.Control | Keys.M):
                    this.MODIFY();
                    break;
                case (Keys.Control | Keys.D):
                    this.DELETE();
                    break;
                case (Keys.Control | Keys.X):
                    this.CLOSE();
                    break;
                case (Keys.Control | Keys.L):
                    this.LIST();
                    break;
                case (Keys.Control | Keys.H):
                    this.SHOW();
                    break;
                case (Keys.Control | Keys.P):
                    this.PRINT();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Places the form near the top-left of its parent, then calls RefreshForm; the grid stays
        /// empty until SHOW runs.
        /// </summary>
        private void frmUKAnn2B_Load(object sender, EventArgs e)
        {
            base.Top = 3;
            base.Left = 0x41;
            this.RefreshForm();
        }

        public void RefreshForm()
        {
            this.dtpBillsFrom.Value = GeneralClass.FinYrSt;
            // To is the earlier of the financial-year end and now: while the year end is still
            // ahead To becomes today, and once it has passed To stays at the year end.
            this.dtpBillsTo.Value = (GeneralClass.FinyrEnd <= DateTime.Now) ? GeneralClass.FinyrEnd : DateTime.Now;
            // The series list is shown and reloaded from mSeriesSub only when MultiSeries is
            // exactly "True". Items start unchecked, and Clear keeps repeated refreshes from
            // adding the same entries twice.
            if (GeneralClass.MultiSeries == "True")
            {
                this.lblSeries.Visible = true;
                this.chlSeries.Visible = true;
                this.SQL = " Select sName from mSeriesSub Where sType='Sale' and CompId=? and FnYrCode=? Order by sName ";
                DataTable table = this.SelectionQuery(this.SQL, GeneralClass.CompID, GeneralClass.FnYrCode);
                this.chlSeries.Items.Clear();
                foreach (DataRow row in table.Rows)
                {
                    this.chlSeries.Items.Add(row[0].ToString());
                }
            }
            else
            {
                this.lblSeries.Visible = false;
                this.chlSeries.Visible = false;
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
            base.Close();
        }

        public void LIST()
        {
        }

        /// <summary>
        /// Any exception from clearing, querying or inserting is shown in a warning box and
        /// swallowed. A partly filled grid can remain, and if the failure comes after the delete in
        /// InsData, rUkAnn2 is left emptied.
        /// </summary>
        public void SHOW()
        {
            try
            {
                this.ClearGrid();
                this.Process();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sets the shared report name before opening RptMasters as a child of the same MDI parent;
        /// it does not rerun Process.
        /// </summary>
        public void PRINT()
        {
            GeneralClass.RepVoucName = "UkAnn2B";
            RptMasters masters = new RptMasters();
            masters.MdiParent = base.MdiParent;
            masters.Show();
        }

        /// <summary>
        /// A To date past the financial-year end gets a warning and no reload. Any other value
        /// rebuilds the report, so every time focus leaves this picker a query runs and rUkAnn2 is
        /// rewritten.
        /// </summary>
        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            if (this.dtpBillsTo.Value > GeneralClass.FinyrEnd)
            {
                MessageBox.Show("Please Check Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                this.SHOW();
            }
        }

        /// <summary>
        /// Columns are removed too because GridSetting adds them again on each run; keeping them
        /// would double the column set.
        /// </summary>
        private void ClearGrid()
        {
            this.dgvDetail.Rows.Clear();
            this.dgvDetail.Columns.Clear();
        }

        /// <summary>
        /// Runs a non-query on the shared connection, which must already be open. OleDb binds ?
        /// markers by position, so values must come in the order the markers appear in the text,
        /// and the "?" parameter name plays no part.
        /// </summary>
        private void InsUpDeleCall(string SQL1, params object[] values)
        {
            OleDbCommand command = new OleDbCommand(SQL1);
            command.Connection = GeneralClass.con;
            command.CommandType = CommandType.Text;
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", value);
            }
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Fills a new DataSet and returns its first table. The adapter names it "Table", and the
        /// lookup of "table" still finds it because DataSet table names fall back to a
        /// case-insensitive match.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] values)
        {
            OleDbCommand command = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", value);
            }
            OleDbDataAdapter adapter = new OleDbDataAdapter(command);
            DataSet set = new DataSet();
            adapter.Fill(set);
            return set.Tables["table"];
        }

        /// <summary>
        /// Column indexes are fixed: 0 serial, 1 goods type, 2 invoice, 3 amount, 4 tax %, 5 tax.
        /// Process, InsData and the export read cells by these indexes, so reordering columns here
        /// changes what they fill and store.
        /// </summary>
        private void GridSetting()
        {
            this.dgvDetail.Columns.Add("Sr", " S. No.");
            this.dgvDetail.Columns.Add("type", "Type of Goods");
            this.dgvDetail.Columns.Add("Inv", "Invoice No");
            this.dgvDetail.Columns.Add("Amt", "Amount");
            this.dgvDetail.Columns.Add("TaxP", " Tax % ");
            this.dgvDetail.Columns.Add("TaxA", " Tax ");
            this.dgvDetail.Columns[0].Width = 50;
            this.dgvDetail.Columns[1].Width = 0xaf;
            this.dgvDetail.Columns[2].Width = 0xaf;
            this.dgvDetail.Columns[3].Width = 0xaf;
            this.dgvDetail.Columns[4].Width = 0x7d;
            this.dgvDetail.Columns[5].Width = 0xaf;
            this.dgvDetail.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void InsData()
        {
            // Empties rUkAnn2 entirely, with no company filter, before inserting, so the table
            // holds only the latest run.
            this.SQL = " Delete from rUkAnn2 ";
            this.InsUpDeleCall(this.SQL);
            // Stops one row short so the totals row, which Process always appends last, is not
            // stored. AllowUserToAddRows is false, so no blank new-row sits at the end.
            for (int i = 0; i < (this.dgvDetail.Rows.Count - 1); i++)
            {
                DataGridViewRow row = this.dgvDetail.Rows[i];
                // The blank literal fills the seventh column. The values are company, invoice,
                // today's date, amount, tax %, tax, then the range dates as yyyy-MM-dd. A sale with
                // no tax line has an empty tax %, stored as NULL.
                this.SQL = " Insert into rUkAnn2 Values(?, ?, ?, ?, ?, ?, ' ', ?, ?)";
                this.InsUpDeleCall(this.SQL,
                    GeneralClass.CompID,
                    row.Cells[2].Value.ToString(),
                    DateTime.Now.ToString("yyyy-MM-dd"),
                    row.Cells[3].Value,
                    Convert.ToString(row.Cells[4].Value) == string.Empty ? (object)DBNull.Value : row.Cells[4].Value,
                    row.Cells[5].Value,
                    this.dtpBillsFrom.Value.ToString("yyyy-MM-dd"),
                    this.dtpBillsTo.Value.ToString("yyyy-MM-dd"));
            }
        }

        private void Process()
        {
            // Checked series are collected before the grid is built; if nothing is checked, or the
            // list was never filled, the list stays empty.
            List<string> series = new List<string>();
            for (int i = 0; i < this.chlSeries.Items.Count; i++)
            {
                if (this.chlSeries.GetItemChecked(i))
                {
                    series.Add(this.chlSeries.Items[i].ToString());
                }
            }
            this.GridSetting();

            // Parameter order must match the markers: from date, to date and company for the WHERE
            // clause, then one value per series for the IN list appended later.
            List<object> values = new List<object>();
            values.Add(this.dtpBillsFrom.Value.ToString("yyyy-MM-dd"));
            values.Add(this.dtpBillsTo.Value.ToString("yyyy-MM-dd"));
            values.Add(GeneralClass.CompID);

            string orderBy;
            // With tax type BILL, the right outer joins keep sales that have no tTaxSale row,
            // giving them a null tax %. Each row carries the sale's tax and its total plus other
            // charges minus discount. Otherwise only sales with a tax line appear, one row per tax
            // line, using that line's amount and tax, ordered by tax % and then invoice.
            if (GeneralClass.CompTaxType == "BILL")
            {
                this.SQL = " SELECT dbo.tSale.SalInvoiceNo, dbo.tSale.SalTotalAmount + (SalOther-SalDiscAmt), dbo.mTax.TaxPer, dbo.tSale.SalTax FROM dbo.mTax RIGHT OUTER  JOIN dbo.tTaxSale ON dbo.mTax.TaxCode = dbo.tTaxSale.SalTaxCode RIGHT OUTER JOIN dbo.tSale ON  dbo.tTaxSale.SalTaxInvoiceNo = dbo.tSale.SalInvoiceNo LEFT OUTER JOIN dbo.V_ParMas ON dbo.tSale.SalLdgCode = dbo.V_ParMas.LdgCode  WHERE tSale.SalInvoiceDate between ? and ?  and (dbo.V_ParMas.Tin = ' ') AND (dbo.tSale.SalTaxType = 'Local') and tSale.SalSaleType != 'CANCEL' and   tSale.CompId=?";
                orderBy = " ORDER BY dbo.tSale.SalInvoiceDate ";
            }
            else
            {
                this.SQL = " Select dbo.tSale.SalInvoiceNo, SalTaxAmount,TaxPer,SalTaxTax from tTaxSale join mTax on tTaxSale.SalTaxCode=mTax.TaxCode  join tSale on tTaxSale.SalTaxInvoiceNo=tSale.SalInvoiceNo join mLedger on tSale.SalLdgCode=mLedger.LdgCode  WHERE dbo.tSale.SalTaxType = 'Local' and Tin='' and tSale.SalSaleType != 'CANCEL' and  tSale.SalInvoiceDate  between ? and ?  and tSale.CompId=?";
                orderBy = " Order by TaxPer,SalInvoiceNo ";
            }

            // Any MultiSeries value other than "False" filters by series. With nothing checked, a
            // single empty string is bound, so only sales with an empty series match. Two checked
            // series give " and SalSeries IN (?, ?)".
            if (GeneralClass.MultiSeries != "False")
            {
                if (series.Count == 0)
                {
                    series.Add(string.Empty);
                }
                string[] marks = new string[series.Count];
                for (int i = 0; i < series.Count; i++)
                {
                    marks[i] = "?";
                    values.Add(series[i]);
                }
                this.SQL = this.SQL + " and SalSeries IN (" + string.Join(", ", marks) + ")";
            }
            // ORDER BY goes on last because the series filter has to stay inside the WHERE clause.
            this.SQL = this.SQL + orderBy;

            DataTable table = this.SelectionQuery(this.SQL, values.ToArray());
            int rowIndex = 0;
            foreach (DataRow row in table.Rows)
            {
                this.dgvDetail.Rows.Add();
                this.dgvDetail.Rows[rowIndex].Cells[0].Value = (rowIndex + 1).ToString();
                this.dgvDetail.Rows[rowIndex].Cells[1].Value = "Goods";
                this.dgvDetail.Rows[rowIndex].Cells[2].Value = row[0].ToString();
                this.dgvDetail.Rows[rowIndex].Cells[3].Value = row[1].ToString();
                this.dgvDetail.Rows[rowIndex].Cells[4].Value = row[2].ToString();
                this.dgvDetail.Rows[rowIndex].Cells[5].Value = row[3].ToString();
                // When the loop ends, rowIndex equals the number of data rows, which is the index
                // the totals row receives next.
                rowIndex++;
            }
            // The sums run before the totals row is added, so that row is never counted;
            // Convert.ToDouble treats a null cell as 0.
            double amountTotal = this.dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[3].Value));
            double taxTotal = this.dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[5].Value));
            // Only the amount and tax cells of the totals row are filled, for example amounts
            // 100.25 and 50.5 show 150.75. Its other cells stay null, which the export writes as
            // empty fields.
            this.dgvDetail.Rows.Add();
            this.dgvDetail.Rows[rowIndex].Cells[3].Value = Math.Round(amountTotal, 2).ToString();
            this.dgvDetail.Rows[rowIndex].Cells[5].Value = Math.Round(taxTotal, 2).ToString();
            this.dgvDetail.Rows[rowIndex].DefaultCellStyle.BackColor = Color.Blue;
            this.dgvDetail.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.White;
            // InsData runs last so it sees the complete grid, including the totals row it skips.
            this.InsData();
        }

        private void dtpBillsFrom_Leave(object sender, EventArgs e)
        {
            // Only warns about a From date before the financial-year start; the value is kept and
            // no reload happens.
            if (this.dtpBillsFrom.Value < GeneralClass.FinYrSt)
            {
                MessageBox.Show("Please Check Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void frmUKAnn2B_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With KeyPreview on, the form sees Enter before the focused control and turns it into
            // Tab, moving focus to the next control.
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Writes tab-separated text, not a binary workbook, to Ann2B.xls in the startup
            // folder, replacing any earlier file. Headers are upper-cased, null cells become empty
            // fields, the totals row is included, and column 1 values get a leading apostrophe.
            string path = Path.Combine(Application.StartupPath, "Ann2B.xls");
            StreamWriter writer = new StreamWriter(path);
            int columnCount = this.dgvDetail.Columns.Count;
            for (int i = 0; i < columnCount; i++)
            {
                writer.Write(this.dgvDetail.Columns[i].HeaderText.ToString().ToUpper() + "\t");
            }
            writer.WriteLine();
            for (int i = 0; i < this.dgvDetail.Rows.Count; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    object value = this.dgvDetail.Rows[i].Cells[j].Value;
                    if (value == null)
                    {
                        writer.Write("\t");
                    }
                    else if (j == 1)
                    {
                        writer.Write("'" + value.ToString() + "\t");
                    }
                    else
                    {
                        writer.Write(value.ToString() + "\t");
                    }
                }
                writer.WriteLine();
            }
            writer.Close();
            MessageBox.Show("Successfully Exported", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void chlSeries_Enter(object sender, EventArgs e)
        {
            // The list grows while focused so all series can be ticked, and shrinks back to its
            // designer height on leave.
            this.chlSeries.Height = 0xde;
            this.chlSeries.ForeColor = Color.DarkOrange;
        }

        private void chlSeries_Leave(object sender, EventArgs e)
        {
            this.chlSeries.Height = 0x16;
            this.chlSeries.ForeColor = Color.Black;
        }
    }
}
