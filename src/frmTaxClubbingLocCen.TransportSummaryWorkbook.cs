/*
 * Fills a GSTR-3B summary workbook from the sale rows in dtSale. It totals the sale amounts and
 * the tax by tax type, then asks for a target path and copies the GSTR3BAIM.xlsx template from the
 * application folder there. It opens the copy through Excel interop, writes header and total cells
 * on the "GSTR-3B" sheet, saves, and quits Excel.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Reflection;
using System.IO;
using System.Data.Sql;
using System.Xml.Serialization;
using System.Security.Cryptography;
using Microsoft.VisualBasic;
using Excel = Microsoft.Office.Interop.Excel;

namespace DRATAVIO
{
    public partial class frmTaxClubbingLocCen : System.Windows.Forms.Form, ICommon
    {
        private void For3BcreationTpt()
        {

            // Sum covers every row, but the tax sums only take rows whose trimmed SalTaxType is
            // exactly "Central" or "Local", so rows of any other type count toward Sum alone.
            decimal Sum = 0;
            decimal SumICentral = 0;
            decimal SumILocal = 0;
            Sum = dtSale.AsEnumerable().Select(d => Convert.ToDecimal(d["SalTaxAmount"])).Sum();
            SumICentral = dtSale.AsEnumerable().Where(r => r["SalTaxType"].ToString().Trim() == "Central").Select(d => Convert.ToDecimal(d["SalTaxTax"])).Sum();
            SumILocal = dtSale.AsEnumerable().Where(r => r["SalTaxType"].ToString().Trim() == "Local").Select(d => Convert.ToDecimal(d["SalTaxTax"])).Sum();

            SaveFileDialog sfdGetPath = new SaveFileDialog();
            sfdGetPath.Filter = "Excel Files|*.xlsx;*.xlsm";
            // On Cancel no file is written, although the totals were already computed.
            if (sfdGetPath.ShowDialog() == DialogResult.OK)
            {
                Excel.Application Oxl = new Excel.Application();
                if (Oxl == null)
                {
                    System.Windows.Forms.MessageBox.Show("Excel is not properly installed!!");
                    return;
                }
                //--------------------
                File.Copy((Application.StartupPath + "\\GSTR3BAIM.xlsx"), sfdGetPath.FileName, true);
                Excel._Workbook objIWBook = Oxl.Workbooks.Open(sfdGetPath.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Excel.Range objRange = (Excel.Range)Oxl.ActiveCell;
                //--------------------
                objIWBook.Worksheets["GSTR-3B"].Cells[3, 4] = GeneralClass.MainCompanyGstNo;
                objIWBook.Worksheets["GSTR-3B"].Cells[4, 4] = GeneralClass.CompNameMain;
                // Year and month come only from the start date of the bill range.
                objIWBook.Worksheets["GSTR-3B"].Cells[3, 8] = dtpBillsFrom.Value.Year;
                objIWBook.Worksheets["GSTR-3B"].Cells[4, 8] = dtpBillsFrom.Value.Month;
                objIWBook.Worksheets["GSTR-3B"].Cells[10, 5] = Sum;
                objIWBook.Worksheets["GSTR-3B"].Cells[10, 6] = SumICentral;
                // Local tax is split evenly across two columns; a SumILocal of 180 puts 90 in each
                // of columns 7 and 8.
                objIWBook.Worksheets["GSTR-3B"].Cells[10, 7] = SumILocal / 2;
                objIWBook.Worksheets["GSTR-3B"].Cells[10, 8] = SumILocal / 2;
                objIWBook.Worksheets["GSTR-3B"].Cells[10, 9] = 0;
                // Columns 5 to 8 of rows 26 and 29 are set to zero, replacing whatever the
                // template holds there.
                objIWBook.Worksheets["GSTR-3B"].Cells[26, 5] = 0;
                objIWBook.Worksheets["GSTR-3B"].Cells[26, 6] = 0;
                objIWBook.Worksheets["GSTR-3B"].Cells[26, 7] = 0;
                objIWBook.Worksheets["GSTR-3B"].Cells[26, 8] = 0;
                objIWBook.Worksheets["GSTR-3B"].Cells[29, 5] = 0;
                objIWBook.Worksheets["GSTR-3B"].Cells[29, 6] = 0;
                objIWBook.Worksheets["GSTR-3B"].Cells[29, 7] = 0;
                objIWBook.Worksheets["GSTR-3B"].Cells[29, 8] = 0;
                // Passing true saves the copied file before Excel quits.
                objIWBook.Close(true, Type.Missing, Type.Missing);
                Oxl.Quit();
                System.Windows.Forms.MessageBox.Show(sfdGetPath.FileName + " \n\n Excel file created", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
