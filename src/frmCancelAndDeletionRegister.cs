/*
 * Builds one table of cancelled and deleted sale invoices for the chosen dates. Cancelled bills
 * are filtered in SQL by company, year, type and date. Deletion history rows are read for the
 * company and year, decrypted, and then filtered in code by type and date. They are appended after
 * the cancelled rows. The export button writes GridRows to a new Excel workbook through COM
 * interop.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › GST › Cancel Invoices: the sale invoices of a period that were cancelled (the sale
    /// screen keeps the bill with SalSaleType 'CANCEL' and takes its lines and ledger rows off)
    /// or deleted (only the encrypted tMainDeleHis row is left, with the reason given), for the
    /// GST return; the list can be exported to Excel.
    /// </summary>
    public partial class frmCancelAndDeletionRegister : frmMisReport
    {
        public frmCancelAndDeletionRegister()
        {
            InitializeComponent();
        }

        protected override DataTable FillGrid()
        {
            // Cancelled rows leave Reason, User and Deleted On empty, and deleted rows leave Party
            // empty.
            DataTable dt = Table("Status", "Invoice No", "Invoice Date", "Party", "#Amount", "Reason", "User", "Deleted On");
            // Both dates are cut to the day, and BETWEEN keeps invoices on the first and the last
            // day.
            DataTable rows = MisData.Query(" Select SalInvoiceNo, SalInvoiceDate, Party, SalGrandTotal from tSale Left Join mLedger on tSale.SalLdgCode=mLedger.LdgCode "
                + " Where tSale.CompId=? and tSale.FnYrCode=? and SalSaleType='CANCEL' and SalInvoiceDate between ? and ? Order By SalInvoiceDate, SalInvoiceNo ",
                GeneralClass.CompID, GeneralClass.FnYrCode, dtpFrom.Value.Date, dtpTo.Value.Date);
            foreach (DataRow r in rows.Rows)
                dt.Rows.Add("Cancelled", r["SalInvoiceNo"], Convert.ToDateTime(r["SalInvoiceDate"]).ToString("dd/MM/yyyy"), r["Party"], r["SalGrandTotal"], "", "", "");

            // The history fields are encrypted, so dates cannot be filtered in SQL; every row of
            // the company and year is read and decrypted.
            rows = MisData.Query(" Select InvoiceNo, InvoiceDate, TranType, Amount, Reason, UserCode, DeleteTime from tMainDeleHis Where CompId=? and FnYrCode=? ",
                GeneralClass.CompID, GeneralClass.FnYrCode);
            foreach (DataRow r in rows.Rows)
            {
                // Only rows whose decrypted type is exactly "Sale Invoice" are kept.
                if (CryptorEngine.Decrypt(r["TranType"].ToString(), true) != "Sale Invoice") continue;
                DateTime? day = MisData.TextDate(CryptorEngine.Decrypt(r["InvoiceDate"].ToString(), true));
                // An undecodable date gives null and is skipped. The bounds are inclusive, so a
                // range from the 1st to the 31st keeps both end days.
                if (day == null || day < dtpFrom.Value.Date || day > dtpTo.Value.Date) continue;
                decimal amount;
                // With the invariant culture and NumberStyles.Any, "1,250.50" parses to 1250.50; a
                // failed parse leaves amount at 0.
                decimal.TryParse(CryptorEngine.Decrypt(r["Amount"].ToString(), true), NumberStyles.Any, CultureInfo.InvariantCulture, out amount);
                dt.Rows.Add("Deleted", CryptorEngine.Decrypt(r["InvoiceNo"].ToString(), true), day.Value.ToString("dd/MM/yyyy"), "", amount,
                    CryptorEngine.Decrypt(r["Reason"].ToString(), true), MisData.UserName(CryptorEngine.Decrypt(r["UserCode"].ToString(), true)),
                    CryptorEngine.Decrypt(r["DeleteTime"].ToString(), true));
            }
            return dt;
        }

        /// <summary>Writes the grid, headings first, to the Excel file the user names.</summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Nothing is exported when the report has no data or no rows.
            if (GridRows == null || GridRows.Rows.Count == 0)
            {
                MessageBox.Show("No Records For Export", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel Files|*.xls;*.xlsx";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

            Excel.Application xlApp = new Excel.Application();
            object misValue = System.Reflection.Missing.Value;
            Excel.Workbook xlWorkBook = xlApp.Workbooks.Add(misValue);
            Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);
            xlWorkSheet.Name = "Cancelled-Deleted";
            // Excel cells start at 1, so the headings fill row 1 and grid row i goes to sheet row
            // i + 2.
            for (int j = 0; j < GridRows.Columns.Count; j++)
                xlWorkSheet.Cells[1, j + 1] = GridRows.Columns[j].ColumnName;
            for (int i = 0; i < GridRows.Rows.Count; i++)
                for (int j = 0; j < GridRows.Columns.Count; j++)
                    xlWorkSheet.Cells[i + 2, j + 1] = GridRows.Rows[i][j].ToString();
            // The file format is chosen from the file name the user gave.
            xlWorkBook.SaveAs(saveFileDialog1.FileName, GeneralClass.ExcelFormat(saveFileDialog1.FileName), misValue, misValue, misValue, misValue, Excel.XlSaveAsAccessMode.xlExclusive, misValue, misValue, misValue, misValue, misValue);
            xlWorkBook.Close(true, misValue, misValue);
            xlApp.Quit();
            // The COM objects are released after Quit, from the worksheet up to the application.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(xlWorkSheet);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(xlWorkBook);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp);
            MessageBox.Show("Excel file created", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
