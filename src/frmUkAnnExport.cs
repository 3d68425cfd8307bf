/*
 * Lists sales invoices whose tax name starts with "Export" for GeneralClass.CompID and
 * GeneralClass.FnYrCode within a chosen date range, appends a totals row, and can write the grid
 * to a tab-separated file or pass the range on to a report form. Load positions the form and calls
 * RefreshForm to set the date pickers. SHOW (Ctrl+H) runs ClearGrid and then Process, which
 * rebuilds the columns and rows. PRINT stores the dates in static GeneralClass fields before
 * opening RptMasters. Process relies on ClearGrid running first, because GridSetting adds columns
 * again and the row counter starts at zero.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmUkAnnExport : Form, ICommon
    {
        #region Member Variables

        /// <summary>
        /// Holds the last query text; only Process assigns it.
        /// </summary>
        string SQL = string.Empty;

        #endregion

        #region Constructors

        public frmUkAnnExport()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        #region Cntrol Event
        private void frmUkAnnExport_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;

            RefreshForm();
        }
        #endregion
        #region ICommon Interface

        public void RefreshForm()
        {
            // The To date is capped at today: if the financial year ends later than now,
            // DateTime.Now is used instead of FinyrEnd.
            dtpBillsFrom.Value = GeneralClass.FinYrSt;

            if (GeneralClass.FinyrEnd <= DateTime.Now)
                dtpBillsTo.Value = GeneralClass.FinyrEnd;
            else
                dtpBillsTo.Value = DateTime.Now;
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
                ClearGrid();
                // Any failure in the query or a row conversion lands in the catch below, leaving
                // the grid with whatever rows were added before it.
                Process();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void PRINT()
        {
            // These static fields and RepVoucName are assigned before RptMasters is created, so
            // they already hold this form's range when that form is constructed and shown.
            GeneralClass.VatEntryFrom = dtpBillsFrom.Value;
            GeneralClass.VatEntryTo = dtpBillsTo.Value;
            GeneralClass.RepVoucName = "UkAnnExport";

            RptMasters objRpt = new RptMasters();

            objRpt.MdiParent = MdiParent;
            objRpt.Show();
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
            }
            // Handled keys still fall through to the base call, so its result, not a fixed true,
            // is returned.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        private void ClearGrid()
        {
            // Columns are cleared as well as rows, because GridSetting adds all nine columns again
            // on every SHOW.
            dgvDetail.Rows.Clear();
            dgvDetail.Columns.Clear();
        }

        private void GridSetting()
        {
            dgvDetail.Columns.Add("Sr", "Sr.");
            dgvDetail.Columns.Add("Date", "Inv. Date");
            dgvDetail.Columns.Add("Bill", " Invoice No.");
            dgvDetail.Columns.Add("Party", "Party");
            dgvDetail.Columns.Add("Tin", " Tin No.");
            dgvDetail.Columns.Add("BillValue", "Bill Value");
            dgvDetail.Columns.Add("ExportValue", "Export Value");
            dgvDetail.Columns.Add("Round", "Others");
            dgvDetail.Columns.Add("Code", "LdgCode");

            dgvDetail.Columns[0].Width = 35;
            dgvDetail.Columns[1].Width = 100;
            dgvDetail.Columns[2].Width = 100;
            dgvDetail.Columns[3].Width = 250;
            dgvDetail.Columns[4].Width = 100;
            dgvDetail.Columns[5].Width = 110;
            dgvDetail.Columns[6].Width = 110;
            dgvDetail.Columns[7].Width = 90;
            dgvDetail.Columns[8].Width = 100;
            // LdgCode stays hidden in the grid but is still written by the Excel export, which
            // loops over every column.
            dgvDetail.Columns[8].Visible = false;

            dgvDetail.Columns[5].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[6].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[7].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        }

        private void Process()
        {
             GridSetting();
            // Both dates are formatted as yyyy-MM-dd and BETWEEN includes both ends; the select
            // order (date, number, party, tin, bill, export, others, code) is what dr[0] to dr[7]
            // below depend on. ExportFreeAmount is grand total minus round-off, e.g. 1000.40 with
            // round-off 0.40 gives 1000.00.
            SQL = " Select SalInvoiceDate, SalInvoiceNo, Party, Tin, SalGrandTotal as BillValue, (SalGrandTotal-SalRoundOff) as ExportFreeAmount, " +
                      " SalRoundOff as Others, tSale.SalLdgCode  from tSale join mTax on tSale.SalTaxCode=mTax.TaxCode " +
                      "join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode  Where TaxName like 'Export%' and tSale.CompId='" + GeneralClass.CompID + "' and tSale.FnYrCode='" + GeneralClass.FnYrCode + "'  and SalInvoiceDate " +
                      "between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "'  and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' order by SalInvoiceDate ";

            DataTable dt = GeneralClass.SelectionQuery(SQL);

            int i = 0;
            // Rows.Add appends at index i only because the grid was emptied first and the designer
            // disables the user's add row.
            foreach (DataRow  dr in dt.AsEnumerable())
            {
                dgvDetail.Rows.Add();
                dgvDetail.Rows[i].Cells[0].Value = (i + 1).ToString();
                // A null invoice date makes Convert.ToDateTime throw, which SHOW reports as a
                // message.
                dgvDetail.Rows[i].Cells[1].Value = Convert.ToDateTime(dr[0]).ToString("dd/MM/yyyy");
                dgvDetail.Rows[i].Cells[2].Value = dr[1].ToString();
                dgvDetail.Rows[i].Cells[3].Value = dr[2].ToString();
                dgvDetail.Rows[i].Cells[4].Value = dr[3].ToString();
                dgvDetail.Rows[i].Cells[5].Value = dr[4].ToString();
                dgvDetail.Rows[i].Cells[6].Value = dr[5].ToString();
                dgvDetail.Rows[i].Cells[7].Value = dr[6].ToString();
                dgvDetail.Rows[i].Cells[8].Value = dr[7].ToString();
                i = i + 1;
            }

            Func<DataGridViewRow, double> billValue, exportValue, othersValue;
            billValue = r => Convert.ToDouble(r.Cells[5].Value);
            exportValue = r => Convert.ToDouble(r.Cells[6].Value);
            othersValue = r => Convert.ToDouble(r.Cells[7].Value);
            double billTotal, exportTotal, othersTotal;
            // The sums run over the cell strings before the totals row exists, so they cover
            // invoice rows only; with no invoices each total is 0. For bill values 100.50 and
            // 200.25, billTotal is 300.75.
            billTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(billValue);
            exportTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(exportValue);
            othersTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(othersValue);

            // The totals row sits at index i, the invoice count; only columns 5 to 7 are filled,
            // so the rest stay null.
            dgvDetail.Rows.Add();
            dgvDetail.Rows[i].Cells[5].Value = Math.Round(billTotal, 2).ToString();
            dgvDetail.Rows[i].Cells[6].Value = Math.Round(exportTotal, 2).ToString();
            dgvDetail.Rows[i].Cells[7].Value = Math.Round(othersTotal, 2).ToString();

            dgvDetail.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
            dgvDetail.Rows[i].DefaultCellStyle.ForeColor = Color.White;

        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            int colcount;
            string strFilePath;
            // The file goes to the application's startup folder and StreamWriter overwrites any
            // earlier export.
            strFilePath = System.IO.Path.Combine(Application.StartupPath, "AnnExport.xls");
            System.IO.StreamWriter excelDoc;

            excelDoc = new System.IO.StreamWriter(strFilePath);
            colcount = dgvDetail.Columns.Count;

            for (int colno = 0; colno < colcount; colno++)
            {
                // Header cells are upper-cased and every value, the last one included, is followed
                // by a tab.
                excelDoc.Write(dgvDetail.Columns[colno].HeaderText.ToString().ToUpper() + "\t");
            }
            excelDoc.WriteLine();

            for (int rowIndex = 0; rowIndex < dgvDetail.Rows.Count; rowIndex++)
            {
                for (int colno = 0; colno < colcount; colno++)
                {

                    if (dgvDetail.Rows[rowIndex].Cells[colno].Value != null)
                    {
                        // Column 1 holds the dd/MM/yyyy date text and gets a leading apostrophe;
                        // other cells are written as-is.
                        if (colno != 1)
                            excelDoc.Write(dgvDetail.Rows[rowIndex].Cells[colno].Value.ToString() + "\t");
                        else
                            excelDoc.Write("'" + dgvDetail.Rows[rowIndex].Cells[colno].Value.ToString() + "\t");
                    }
                    else
                    {
                        // Null cells, such as the first columns of the totals row, still emit a
                        // tab so later values keep their column.
                        excelDoc.Write("\t");
                    }
                }
                excelDoc.WriteLine();
            }

            excelDoc.Close();
            MessageBox.Show("Successfully Exported", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion
    }
}
