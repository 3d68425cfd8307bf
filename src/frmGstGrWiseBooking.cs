/*
 * Builds a grid of booked GRs for the shared register base and exports that grid to an Excel
 * workbook. The base supplies the date range and the optional party filter. FilterItems fills that
 * filter, Report runs one parameterised query, and Totalled keeps the rate column out of the
 * totals. The export writes whatever the grid shows, headers first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace DRATAVIO
{
    /// <summary>
    /// The GRs booked over a date range for GST filing: each GR's party with its GST number and
    /// state, taxable value, GST rate and amount, total, and whether the GST is under reverse
    /// charge and who pays it. Cancelled GRs are left out. The grid goes to Excel as in
    /// frmGstBillWiseDetail.
    /// </summary>
    public partial class frmGstGrWiseBooking : frmTptRegisterBase
    {
        public frmGstGrWiseBooking()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Caption of the base form's filter box.
        /// </summary>
        protected override string FilterCaption { get { return "Party"; } }

        protected override DataTable FilterItems()
        {
            // Only ledgers with TptType 'Party' are offered in the filter.
            return SelectionQuery(" Select Party from mLedger Where TptType='Party' Order By Party ");
        }

        protected override DataTable Report()
        {
            // Left joins keep GRs that have no matching party or tax code. A missing tax code
            // gives a rate of 0. When the filter is null, the "(? is null or ...)" test lets every
            // party through.
            SQL = " Select DocLrNo as GRNo, DocLrDate as GRDate, V_ParMas.Party, V_ParMas.GSTNo, V_ParMas.State, DocTotalAmount as Taxable, " +
                  " Coalesce(mTax.TaxPer, 0) as TaxPer, DocTax as Tax, DocGrandTotal as GrandTotal, " +
                  " Case When DocRevCharge=1 Then 'Yes' Else 'No' End as ReverseCharge, DocServiceTaxPaidBy as GstPaidBy " +
                  " from tptBookingDocket Left Join V_ParMas on tptBookingDocket.DocParty=V_ParMas.LdgCode " +
                  " Left Join mTax on tptBookingDocket.DocTaxCode=mTax.TaxCode " +
                  " Where DocCancel=0 and tptBookingDocket.CompId=? and tptBookingDocket.FnYrCode=? and DocLrDate between ? and ? and (? is null or V_ParMas.Party=?) " +
                  " Order By DocLrDate, DocLrNo ";
            // Filter appears twice because the SQL uses it in two placeholders.
            return SelectionQuery(SQL, GeneralClass.CompID, GeneralClass.FnYrCode, DateFrom, DateTo, Filter, Filter);
        }

        /// <summary>The rate is shown, not added up.</summary>
        protected override bool Totalled(DataColumn c)
        {
            // Summing rates would mislead. For example, GRs at 5 and 12 would total 17.
            return c.ColumnName != "TaxPer" && base.Totalled(c);
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Excel.Application xlApp = new Excel.Application();
                object misValue = System.Reflection.Missing.Value;
                Excel.Workbook xlWorkBook = xlApp.Workbooks.Add(misValue);
                Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);
                xlWorkSheet.Name = "GR Wise Booking";
                // Excel cells are 1-based. Headers go in row 1, and grid row i goes in sheet row i
                // + 2.
                for (int j = 0; j < dgvDetail.Columns.Count; j++)
                    xlWorkSheet.Cells[1, j + 1] = dgvDetail.Columns[j].HeaderText;
                for (int i = 0; i < dgvDetail.Rows.Count; i++)
                    for (int j = 0; j < dgvDetail.Columns.Count; j++)
                        xlWorkSheet.Cells[i + 2, j + 1] = Convert.ToString(dgvDetail.Rows[i].Cells[j].Value);
                // The save format comes from GeneralClass.ExcelFormat, given the chosen file name.
                xlWorkBook.SaveAs(saveFileDialog1.FileName, GeneralClass.ExcelFormat(saveFileDialog1.FileName), misValue, misValue, misValue, misValue, Excel.XlSaveAsAccessMode.xlExclusive, misValue, misValue, misValue, misValue, misValue);
                // The workbook is closed before Quit so the Excel instance can end.
                xlWorkBook.Close(true, misValue, misValue);
                xlApp.Quit();
                MessageBox.Show("Exported Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
