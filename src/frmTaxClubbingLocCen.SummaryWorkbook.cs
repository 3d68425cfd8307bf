/*
 * Builds a GSTR-3B summary workbook from the form's sale, sales-return, credit-note, purchase,
 * purchase-return and debit-note tables. It sums the amounts and tax of each table, splitting tax
 * by the SalTaxType values "Central" and "Local". Returns and credit notes are netted against
 * sales, and debit notes are folded into purchase returns. After the user picks a file name, the
 * GSTR3BAIM.xlsx template is copied there, company, period and totals are written onto its
 * "GSTR-3B" sheet through Excel interop, and Excel saves and quits. The tables and dtpBillsFrom
 * are read as they stand when the method runs.
 */
using System;
using System.Windows;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Reflection;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using Excel = Microsoft.Office.Interop.Excel;
using System.Linq;
using CrystalDecisions.Windows.Forms;
using DRATAVIO;

namespace DRATAVIO
{
    public partial class frmTaxClubbingLocCen : Form, DRATAVIO.ICommon
    {
        /// <summary>
        /// Runs in two phases: every total is computed before any dialog opens, and the workbook is
        /// touched only when the save dialog returns OK.
        /// </summary>
        private void For3Bcreation()
        {
            decimal TotalStateAmt = 0; decimal TotalStateAmtCGST = 0; decimal TotalStateAmtSGST = 0;
            decimal TotalIntrAmtIGST = 0;
            decimal TotalStateAmtRet = 0; decimal TotalStateAmtCGSTRet = 0; decimal TotalStateAmtSGSTRet = 0;
            decimal TotalIntrAmtIGSTRet = 0;
            decimal TotalStateAmtCrnote = 0; decimal TotalStateAmtCGSTCrnote = 0; decimal TotalStateAmtSGSTCrnote = 0;
            decimal TotalIntrAmtIGSTCrnote = 0;

            // An empty table sums to 0. A DBNull cell makes Convert.ToDecimal throw
            // InvalidCastException, which stops the whole export.
            TotalStateAmt = Convert.ToDecimal(dtSale.AsEnumerable().Select(d => Convert.ToDecimal(d["SalTaxAmount"])).Sum()); //Sales Amount
            // The comparison is trimmed but case-sensitive, so rows whose type is neither
            // "Central" nor "Local" add to no tax total. They still count in the SalTaxAmount sum
            // above.
            TotalStateAmtCGST = Convert.ToDecimal(dtSale.AsEnumerable().Where(r => r["SalTaxType"].ToString().Trim() == "Central").Select(d => Convert.ToDecimal(d["SalTaxTax"])).Sum());
            TotalStateAmtSGST = Convert.ToDecimal(dtSale.AsEnumerable().Where(r => r["SalTaxType"].ToString().Trim() == "Local").Select(d => Convert.ToDecimal(d["SalTaxTax"])).Sum());
            TotalStateAmtRet = Convert.ToDecimal(dtSaleRet.AsEnumerable().Select(d => Convert.ToDecimal(d["SalTaxAmount"])).Sum());
            TotalStateAmtCGSTRet = Convert.ToDecimal(dtSaleRet.AsEnumerable().Where(r => r["SalTaxType"].ToString().Trim() == "Central").Select(d => Convert.ToDecimal(d["SalTaxTax"])).Sum());
            TotalStateAmtSGSTRet = Convert.ToDecimal(dtSaleRet.AsEnumerable().Where(r => r["SalTaxType"].ToString().Trim() == "Local").Select(d => Convert.ToDecimal(d["SalTaxTax"])).Sum());
            TotalStateAmtCrnote = Convert.ToDecimal(dtCreditNote.AsEnumerable().Select(d => Convert.ToDecimal(d["SalTaxAmount"])).Sum());
            TotalStateAmtCGSTCrnote = Convert.ToDecimal(dtCreditNote.AsEnumerable().Where(r => r["SalTaxType"].ToString().Trim() == "Central").Select(d => Convert.ToDecimal(d["SalTaxTax"])).Sum());
            TotalStateAmtSGSTCrnote = Convert.ToDecimal(dtCreditNote.AsEnumerable().Where(r => r["SalTaxType"].ToString().Trim() == "Local").Select(d => Convert.ToDecimal(d["SalTaxTax"])).Sum());

            // Net outward figures. For example, sales of 1000 with returns of 100 and credit notes
            // of 50 give 850. The tax lines net the same way, matched by tax type.
            TotalStateAmt = TotalStateAmt - (TotalStateAmtRet + TotalStateAmtCrnote);
            TotalStateAmtCGST = TotalStateAmtCGST - (TotalStateAmtCGSTRet + TotalStateAmtCGSTCrnote);
            TotalStateAmtSGST = TotalStateAmtSGST - (TotalStateAmtSGSTRet + TotalStateAmtSGSTCrnote);
            TotalIntrAmtIGST = TotalIntrAmtIGST - (TotalIntrAmtIGSTRet + TotalIntrAmtIGSTCrnote);

            decimal TotalStateAmtCGSTPur = 0; decimal TotalStateAmtSGSTPur = 0;
            decimal TotalIntrAmtPur = 0; decimal TotalIntrAmtIGSTPur = 0;
            decimal TotalStateAmtCGSTRetPur = 0; decimal TotalStateAmtSGSTRetPur = 0;
            decimal TotalStateAmtCGSTDrnote = 0; decimal TotalStateAmtSGSTDrnote = 0;

            // Purchases use only the tax column, split by the same two type values. Purchase
            // amounts are not summed.
            TotalStateAmtCGSTPur = Convert.ToDecimal(dtPur.AsEnumerable().Where(r => r["SalTaxType"].ToString().Trim() == "Central").Select(d => Convert.ToDecimal(d["SalTaxTax"])).Sum());
            TotalStateAmtSGSTPur = Convert.ToDecimal(dtPur.AsEnumerable().Where(r => r["SalTaxType"].ToString().Trim() == "Local").Select(d => Convert.ToDecimal(d["SalTaxTax"])).Sum());
            TotalStateAmtCGSTRetPur = Convert.ToDecimal(dtPurRet.AsEnumerable().Where(r => r["SalTaxType"].ToString().Trim() == "Central").Select(d => Convert.ToDecimal(d["SalTaxTax"])).Sum());
            TotalStateAmtSGSTRetPur = Convert.ToDecimal(dtPurRet.AsEnumerable().Where(r => r["SalTaxType"].ToString().Trim() == "Local").Select(d => Convert.ToDecimal(d["SalTaxTax"])).Sum());
            TotalStateAmtCGSTDrnote = Convert.ToDecimal(dtDebitNote.AsEnumerable().Where(r => r["SalTaxType"].ToString().Trim() == "Central").Select(d => Convert.ToDecimal(d["SalTaxTax"])).Sum());
            TotalStateAmtSGSTDrnote = Convert.ToDecimal(dtDebitNote.AsEnumerable().Where(r => r["SalTaxType"].ToString().Trim() == "Local").Select(d => Convert.ToDecimal(d["SalTaxTax"])).Sum());

            // Debit-note tax is merged into the purchase-return figures, so both reach row 29
            // together.
            TotalStateAmtCGSTRetPur += TotalStateAmtCGSTDrnote;
            TotalStateAmtSGSTRetPur += TotalStateAmtSGSTDrnote;

            SaveFileDialog savedlg = new SaveFileDialog();
            // Either extension is allowed, but the template copied below is always .xlsx content
            // whatever name is chosen.
            savedlg.Filter = "Excel Files|*.xlsx;*.xlsm";
            if (savedlg.ShowDialog() == DialogResult.OK)
            {
                Excel::Application app = new Excel.Application();
                if (app == null)
                {
                    MessageBox.Show("Excel is not properly installed!!");
                }
                else
                {
                    // Overwrites any existing file at the chosen path. If the template is missing
                    // from the startup folder, File.Copy throws and no workbook is opened.
                    System.IO.File.Copy(System.Windows.Forms.Application.StartupPath + "\\GSTR3BAIM.xlsx", savedlg.FileName, true);
                    // Opens the copy rather than the template, so the shipped template never
                    // changes. Every optional argument is passed as Missing so Excel's defaults
                    // apply.
                    Excel::Workbook wb = app.Workbooks.Open(savedlg.FileName, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    Excel.Range rng = app.ActiveCell;

                    object oMissing = System.Reflection.Missing.Value;
                    // Cells are 1-based [row, column] on the sheet named "GSTR-3B", which must
                    // exist in the template.
                    wb.Worksheets["GSTR-3B"].Cells[3, 4] = GeneralClass.MainCompanyGstNo;
                    wb.Worksheets["GSTR-3B"].Cells[4, 4] = GeneralClass.CompNameMain;
                    // Only year and month of the from-date are written.
                    wb.Worksheets["GSTR-3B"].Cells[3, 8] = dtpBillsFrom.Value.Year;
                    wb.Worksheets["GSTR-3B"].Cells[4, 8] = dtpBillsFrom.Value.Month;
                    wb.Worksheets["GSTR-3B"].Cells[10, 5] = TotalStateAmt;
                    wb.Worksheets["GSTR-3B"].Cells[10, 6] = TotalStateAmtCGST;
                    // Local tax is split into two equal halves for columns 7 and 8. For example,
                    // 180 gives 90 and 90, and because decimal division is exact, 180.01 gives
                    // 90.005 each.
                    wb.Worksheets["GSTR-3B"].Cells[10, 7] = TotalStateAmtSGST / 2;
                    wb.Worksheets["GSTR-3B"].Cells[10, 8] = TotalStateAmtSGST / 2;
                    wb.Worksheets["GSTR-3B"].Cells[10, 9] = TotalIntrAmtIGST;

                    // Purchase row shifts one column left of the sales row: Central tax goes in
                    // column 5 and the Local halves in columns 6 and 7.
                    wb.Worksheets["GSTR-3B"].Cells[26, 5] = TotalStateAmtCGSTPur;
                    wb.Worksheets["GSTR-3B"].Cells[26, 6] = TotalStateAmtSGSTPur / 2;
                    wb.Worksheets["GSTR-3B"].Cells[26, 7] = TotalStateAmtSGSTPur / 2;
                    wb.Worksheets["GSTR-3B"].Cells[26, 8] = TotalIntrAmtPur;

                    // Row 29 takes purchase returns plus debit notes, laid out the same way as row
                    // 26.
                    wb.Worksheets["GSTR-3B"].Cells[29, 5] = TotalStateAmtCGSTRetPur;
                    wb.Worksheets["GSTR-3B"].Cells[29, 6] = TotalStateAmtSGSTRetPur / 2;
                    wb.Worksheets["GSTR-3B"].Cells[29, 7] = TotalStateAmtSGSTRetPur / 2;
                    wb.Worksheets["GSTR-3B"].Cells[29, 8] = TotalIntrAmtIGSTPur;

                    // Passing true saves the changes into the file chosen above before Excel
                    // quits.
                    wb.Close(true, oMissing, oMissing);
                    app.Quit();
                    MessageBox.Show(savedlg.FileName + " \n\n Excel file created", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
    }
}
