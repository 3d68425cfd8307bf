using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// What the sale and purchase report screens of the Stocks menu share, in the shape of
    /// frmPartyWiseSale and frmDateWisePurchase: the period, party, product and third filter
    /// lists with "All" first, a grid with a blue totals row, the document opened on a
    /// double-click, the print, the Excel export, the toolbar keys and the rights check. Each
    /// report keeps its own caption, columns (GridSetting) and query (ReportRows), whose column
    /// names are the grid's.
    /// </summary>
    public abstract partial class SalePurReportBase : Form, ICommon
    {
        protected string SQL = string.Empty;
        private readonly List<string> totals = new List<string>();

        protected SalePurReportBase()
        {
            InitializeComponent();
        }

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
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        #region What each report gives

        /// <summary>The ledger group whose parties cbParty lists.</summary>
        protected virtual string PartyGroup { get { return "SUNDRY DEBTORS"; } }

        /// <summary>The cbType item the screen opens with.</summary>
        protected virtual int DefaultType { get { return 0; } }

        /// <summary>The names cbFilter lists after "All" (company, category, M.R.), or null.</summary>
        protected virtual DataTable FilterList() { return null; }

        /// <summary>Adds the grid's columns (TextColumn, DateColumn, NumColumn).</summary>
        protected abstract void GridSetting();

        /// <summary>The report's rows for the chosen period and filters, a column for each grid column.</summary>
        protected abstract DataTable ReportRows();

        /// <summary>Opens the document of a double-clicked row.</summary>
        protected virtual void OpenDocument(DataGridViewRow row) { }

        /// <summary>The RptMasters report (RepVoucName) that prints the grid, or null to print through frmReports.</summary>
        protected virtual string ReportName { get { return null; } }

        /// <summary>The report table that report reads: the grid's columns, then the period.</summary>
        protected virtual string ReportTable { get { return null; } }

        #endregion

        #region Helpers for the reports

        protected string From { get { return dtpBillsFrom.Value.ToString("yyyy-MM-dd"); } }
        protected string To { get { return dtpBillsTo.Value.ToString("yyyy-MM-dd"); } }

        protected void TextColumn(string name, string header, int width)
        {
            dgvDetail.Columns[dgvDetail.Columns.Add(name, header)].Width = width;
        }

        protected void DateColumn(string name, string header)
        {
            DataGridViewColumn c = dgvDetail.Columns[dgvDetail.Columns.Add(name, header)];
            c.Width = 90;
            c.ValueType = typeof(DateTime);
            c.DefaultCellStyle.Format = "dd/MM/yyyy";
        }

        /// <summary>A number column shown to the given places, summed on the totals row when total is set.</summary>
        protected void NumColumn(string name, string header, int width, int places, bool total)
        {
            DataGridViewColumn c = dgvDetail.Columns[dgvDetail.Columns.Add(name, header)];
            c.Width = width;
            c.ValueType = typeof(decimal);
            c.DefaultCellStyle.Format = places == 3 ? "0.000" : "0.00";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (total) totals.Add(name);
        }

        /// <summary>" and column=? " with the combo's text when a name other than "All" is chosen.</summary>
        protected string Filter(string column, ComboBox cb, List<object> values)
        {
            if (cb.SelectedIndex <= 0) return "";
            values.Add(cb.Text);
            return " and " + column + "=? ";
        }

        /// <summary>
        /// The sale lines of the period as frmDateWiseSale's product-wise query joins them (tSale,
        /// tSaleDetail, V_ProMas, mLedger, and the joins given), cancelled bills left out; adds the
        /// company, year and period to values.
        /// </summary>
        protected string SaleLines(List<object> values, string joins = "")
        {
            values.AddRange(new object[] { GeneralClass.CompID, GeneralClass.FnYrCode, From, To });
            return " from tSale join tSaleDetail on tSale.SalInvoiceNo=tSaleDetail.SalInvoiceNo and tSale.CompId=tSaleDetail.CompId " +
                   " join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode join mLedger on tSale.SalLdgCode=mLedger.LdgCode " + joins +
                   " Where tSale.CompId=? and tSale.FnYrCode=? and tSale.SalSaleType != 'CANCEL' and SalInvoiceDate between ? and ? ";
        }

        /// <summary>The purchase lines received in the period, as frmPartyWisePurchase's product-wise query joins them.</summary>
        protected string PurchaseLines(List<object> values)
        {
            values.AddRange(new object[] { GeneralClass.CompID, GeneralClass.FnYrCode, From, To });
            return " from tPurchase join tPurchaseDetail on tPurchase.PurInwardNo=tPurchaseDetail.PurInwardNo and tPurchase.CompId=tPurchaseDetail.CompId " +
                   " join V_ProMas on tPurchaseDetail.PurPrdCode=V_ProMas.PrdCode join mLedger on tPurchase.PurLdgCode=mLedger.LdgCode " +
                   " Where tPurchase.CompId=? and tPurchase.FnYrCode=? and PurInwardDate between ? and ? ";
        }

        protected DataTable SelectionQuery(string SQL1, params object[] values)
        {
            OleDbCommand command = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", value ?? string.Empty);
            }
            OleDbDataAdapter adapter = new OleDbDataAdapter(command);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            return dataSet.Tables["table"];
        }

        private void InsUpDeleCall(string SQL1, params object[] values)
        {
            OleDbCommand command = new OleDbCommand(SQL1, GeneralClass.con) { CommandType = CommandType.Text };
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", value ?? DBNull.Value);
            }
            command.ExecuteNonQuery();
        }

        protected void OpenSale(string no, string mode)
        {
            GeneralClass.BillChhNoForOpen = no;
            GeneralClass.BillChallanMode = mode;
            GeneralClass.isfromDoubleclick = true;
            try
            {
                new frmSale { MdiParent = this.MdiParent }.Show();
            }
            finally
            {
                GeneralClass.isfromDoubleclick = false;
            }
        }

        protected void OpenPurchase(string no)
        {
            GeneralClass.BillChhNoForOpen = no;
            GeneralClass.BillChallanMode = "Invoice";
            GeneralClass.isfromDoubleclick = true;
            try
            {
                new frmPurchase { MdiParent = this.MdiParent }.Show();
            }
            finally
            {
                GeneralClass.isfromDoubleclick = false;
            }
        }

        #endregion

        /// <summary>
        /// ADMIN may do everything; another user needs this form's row in dtUsrAuthAssigned with the
        /// option ticked.
        /// </summary>
        private void CheckRights(string option)
        {
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") == 0) return;
            DataRow rights = GeneralClass.dtUsrAuthAssigned == null ? null
                : GeneralClass.dtUsrAuthAssigned.AsEnumerable().SingleOrDefault(r => r["FormName"].ToString() == this.Name);
            if (rights == null) throw new Exception("Please Set User Rights");
            if (!Convert.ToBoolean(rights[option])) throw new Exception("You Are Not Authorised To Use This Option");
        }

        private void FillList(ComboBox cb, DataTable dt)
        {
            cb.Items.Clear();
            cb.Items.Add("All");
            if (dt != null)
            {
                foreach (DataRow r in dt.Rows) cb.Items.Add(r[0].ToString());
            }
            cb.SelectedIndex = 0;
        }

        private void ClearGrid()
        {
            dgvDetail.Rows.Clear();
            dgvDetail.Columns.Clear();
            totals.Clear();
            txtTotal.Text = "";
        }

        /// <summary>
        /// One grid row a report row, numbers and dates taken as such (a purchase order keeps them
        /// as text), then the blue totals row; txtTotal shows the last summed column's total.
        /// </summary>
        private void FillGrid(DataTable dt)
        {
            foreach (DataRow r in dt.Rows)
            {
                int rowIndex = dgvDetail.Rows.Add();
                foreach (DataGridViewColumn c in dgvDetail.Columns)
                {
                    object v = r[c.Name];
                    if (c.ValueType == typeof(decimal))
                        v = v is DBNull || v.ToString().Trim() == "" ? 0m : Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                    else if (c.ValueType == typeof(DateTime))
                        v = v is DBNull ? null : (object)Convert.ToDateTime(v, CultureInfo.InvariantCulture);
                    else
                        v = v.ToString();
                    dgvDetail.Rows[rowIndex].Cells[c.Index].Value = v;
                }
            }
            int totalRow = dgvDetail.Rows.Add();
            decimal sum = 0;
            foreach (string name in totals)
            {
                sum = dgvDetail.Rows.Cast<DataGridViewRow>().Where(r => r.Index != totalRow).Sum(r => (decimal)r.Cells[name].Value);
                dgvDetail.Rows[totalRow].Cells[name].Value = sum;
            }
            dgvDetail.Rows[totalRow].DefaultCellStyle.BackColor = Color.Blue;
            dgvDetail.Rows[totalRow].DefaultCellStyle.ForeColor = Color.White;
            txtTotal.Text = sum.ToString("0.00");
        }

        private void SalePurReportBase_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        protected void btnShow_Click(object sender, EventArgs e)
        {
            SHOW();
        }

        /// <summary>The last row is the totals row and opens nothing.</summary>
        protected void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= dgvDetail.Rows.Count - 1) return;
            try
            {
                OpenDocument(dgvDetail.Rows[e.RowIndex]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Writes the grid as it is shown, headers first, to the workbook named in the dialog.</summary>
        protected void btnExportToExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog1 = new SaveFileDialog();
            dialog1.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
            if (dialog1.ShowDialog() != DialogResult.OK) return;
            Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
            object missing = Type.Missing;
            Microsoft.Office.Interop.Excel._Workbook book = app.Workbooks.Add(missing);
            Microsoft.Office.Interop.Excel._Worksheet sheet = book.Worksheets[(object)1];
            for (int q = 0; q < dgvDetail.Columns.Count; q++)
            {
                sheet.Cells[1, q + 1] = dgvDetail.Columns[q].HeaderText;
            }
            for (int j = 0; j < dgvDetail.Rows.Count; j++)
            {
                for (int q = 0; q < dgvDetail.Columns.Count; q++)
                {
                    if (dgvDetail.Rows[j].Cells[q].Value != null)
                        sheet.Cells[j + 2, q + 1] = dgvDetail.Rows[j].Cells[q].FormattedValue.ToString();
                }
            }
            book.SaveAs(dialog1.FileName, GeneralClass.ExcelFormat(dialog1.FileName), missing, missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);
            book.Close(true, missing, missing);
            app.Quit();
            Marshal.ReleaseComObject(sheet);
            Marshal.ReleaseComObject(book);
            Marshal.ReleaseComObject(app);
            MessageBox.Show("Excel file created", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #region ICommon Members

        /// <summary>The period from the year's start to today (or the year's end), the lists afresh, an empty grid.</summary>
        public void RefreshForm()
        {
            try
            {
                dtpBillsFrom.Value = GeneralClass.FinYrSt;
                dtpBillsTo.Value = DateTime.Now < GeneralClass.FinyrEnd ? DateTime.Now : GeneralClass.FinyrEnd;
                FillList(cbParty, SelectionQuery(" Select Party from V_ParMas Where GroupName=? and CompId=? Order by Party", PartyGroup, GeneralClass.CompID));
                FillList(cbProduct, SelectionQuery(" Select Distinct Product from V_ProMas Where CompId=? Order by Product", GeneralClass.CompID));
                FillList(cbFilter, FilterList());
                if (cbType.Items.Count > 0) cbType.SelectedIndex = DefaultType;
                ClearGrid();
                GridSetting();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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

        public void SHOW()
        {
            try
            {
                CheckRights("OpShow");
                ClearGrid();
                GridSetting();
                FillGrid(ReportRows());
                if (dgvDetail.Columns.Count > 0) dgvDetail.Columns[0].Frozen = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The rows shown, without the totals row: into the report table for the RptMasters report
        /// that reads it, or as a data set to frmReports (frmCategoryWiseStock.PRINT).
        /// </summary>
        public void PRINT()
        {
            try
            {
                CheckRights("OpPrint");
                List<DataGridViewRow> rows = dgvDetail.Rows.Cast<DataGridViewRow>().Take(Math.Max(dgvDetail.Rows.Count - 1, 0)).ToList();
                if (ReportName != null)
                {
                    InsUpDeleCall(" Delete from " + ReportTable);
                    SQL = " Insert into " + ReportTable + " values (" + string.Join(", ", Enumerable.Repeat("?", dgvDetail.Columns.Count + 2)) + ")";
                    foreach (DataGridViewRow r in rows)
                    {
                        InsUpDeleCall(SQL, r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).Concat(new object[] { From, To }).ToArray());
                    }
                    GeneralClass.RepVoucName = ReportName;
                    new RptMasters { MdiParent = this.MdiParent }.Show();
                }
                else
                {
                    DataTable dt = new DataTable(this.Name);
                    foreach (DataGridViewColumn c in dgvDetail.Columns)
                    {
                        dt.Columns.Add(c.Name, c.ValueType ?? typeof(string));
                    }
                    foreach (DataGridViewRow r in rows)
                    {
                        dt.Rows.Add(r.Cells.Cast<DataGridViewCell>().Select(c => c.Value ?? DBNull.Value).ToArray());
                    }
                    DataSet ds = new DataSet();
                    ds.Tables.Add(dt);
                    GeneralClass.dsGen = ds;
                    new frmReports { MdiParent = this.MdiParent }.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion
    }
}
