/*
 * Fills a copy of a bundled GSTR1.xlsx template with the form's prepared tables and saves it under
 * a name the user picks. The copy goes on disk first and is then opened through Excel Interop. The
 * b2b sheet is written in one block assignment from the B2B table. The b2cl and b2cs sheets, and
 * the exemp, hsn, cdnr, cdnur and docs sheets when CompType is not "TPT", are written one cell at
 * a time from their own tables. A wait form is shown while Excel works and is found by name and
 * closed once the workbook is saved.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using Microsoft.Office.Interop.Excel;
namespace DRATAVIO
{
	public partial class frmGSTR1B2B : Form, ICommon
	{
		private void ExportInExcelGstStyle()
		{
				// Nothing happens unless the user confirms a target path, so cancelling leaves the
				// disk and the tables untouched.
				SaveFileDialog saveFileDialogInstance = new SaveFileDialog();
				saveFileDialogInstance.Filter = "Excel Files|*.xlsx;*.xlsm";

				if (saveFileDialogInstance.ShowDialog() == DialogResult.OK)
				{
				    // The wait form shares this form's MDI parent; it is closed later by looking
				    // up its Name among the open forms, not through this variable.
				    frmWaitWorkInProgres objfrmWaitWorkInProgres = new frmWaitWorkInProgres();
				    objfrmWaitWorkInProgres.MdiParent = this.MdiParent;
				    objfrmWaitWorkInProgres.Show();
                     
					//create a excel instance
					//create a new workbook object
					Microsoft.Office.Interop.Excel.Application excelInstance = new Microsoft.Office.Interop.Excel.Application();

					if (excelInstance == null)
					{
						MessageBox.Show("Excel is not properly installed!!");
						return;
					}

					// The target is overwritten if it already exists, and only the copy is opened,
					// so the template next to the executable is never modified.
					File.Copy(System.Windows.Forms.Application.StartupPath + @"\GSTR1.xlsx", saveFileDialogInstance.FileName, true);

					Workbook workbookInstance = excelInstance.Workbooks.Open(saveFileDialogInstance.FileName);
					Range range = excelInstance.ActiveCell;
					object misValue = System.Reflection.Missing.Value;

					// The template must contain a sheet named "b2b"; the later blocks likewise
					// rely on sheets named b2cl, b2cs, exemp, hsn, cdnr, cdnur and docs.
					Worksheet worksheetInstance = (Worksheet)workbookInstance.Worksheets["b2b"];


					//Removing the column names as it is not useful in excel format.
					this.dtB2BForExcel.Rows.RemoveAt(0);

                    // The template's first four rows are left as they are; data starts at row 5.
                    // With 3 remaining rows the block spans sheet rows 5 to 7, since
                    // rowAfterAdding is 3 + 4.
                    int row = 5;
                    int col = 1;
                    int rowAfterAdding = this.dtB2BForExcel.Rows.Count + 4;
                    int colAfterAdding = this.dtB2BForExcel.Columns.Count;

					Range obj3 = (Range)worksheetInstance.Range[worksheetInstance.Cells[row, col],
					worksheetInstance.Cells[rowAfterAdding, colAfterAdding]];

					//initialize 2 D object which will store all contents need to be exported to Excel.
					object[,] worksheetContents = new object[this.dtB2BForExcel.Rows.Count, this.dtB2BForExcel.Columns.Count];

					//Now iterate through the table and store each cell into above object.
					for (int i = 0; i < this.dtB2BForExcel.Rows.Count; i++)
						for (int j = 0; j < this.dtB2BForExcel.Columns.Count; j++)
							worksheetContents[i, j] = this.dtB2BForExcel.Rows[i][j];
					// Assigning the whole 2-D array to Value2 writes the block in one Interop
					// call; the array's size matches the range set by row, col, rowAfterAdding and
					// colAfterAdding.
					obj3.Value2 = worksheetContents;

                    #region B2CL

                    // Sheet row i + 1 receives table row i - 3, so table row 0 is skipped and
                    // table row 1 lands on sheet row 5. With 4 table rows, i runs 4 to 6 and fills
                    // sheet rows 5 to 7.
                    for (int i = 4; i < this.dtB2clForExcel.Rows.Count+3; i++)
                    {
                        for (int j = 0; j < this.dtB2clForExcel.Columns.Count; j++)
                        {
                            // Table columns 0 to 3 map to sheet columns 1 to 4, and later columns
                            // shift right by one, so sheet column 5 is never written here.
                            if (j<4)
                              workbookInstance.Worksheets["b2cl"].Cells[i + 1, j + 1] = this.dtB2clForExcel.Rows[i-3][j].ToString();
                            else if(j >= 4)
                            workbookInstance.Worksheets["b2cl"].Cells[i + 1, j + 2] = this.dtB2clForExcel.Rows[i-3][j].ToString();
                        }
                    }

                    #endregion


                    #region Table7
                    // Same row mapping as b2cl: table row 1 goes to sheet row 5 and table row 0 is
                    // not written.
                    for (int i = 4; i < this.dtB2csForExcel.Rows.Count + 3; i++)
                    {
                        for (int j = 0; j < this.dtB2csForExcel.Columns.Count; j++)
                        {
                            if (j < 2)
                            {
                                // Sheet column 1 gets the literal "OE" on every row whatever the
                                // table holds; table column 1 goes to sheet column 2, and columns
                                // from 2 onward shift right by one, leaving sheet column 3
                                // unwritten.
                                if (j == 0)
                                {
                                    workbookInstance.Worksheets["b2cs"].Cells[i + 1, j + 1] = "OE";
                                }
                                else
                                {
                                    workbookInstance.Worksheets["b2cs"].Cells[i + 1, j + 1] = this.dtB2csForExcel.Rows[i - 3][j].ToString();
                                }
                            }
                            else if(j >= 2)
                            workbookInstance.Worksheets["b2cs"].Cells[i + 1, j + 2] = this.dtB2csForExcel.Rows[i-3][j].ToString();
                        }
                    }

                    #endregion

                    // These six sheets are only filled when CompType differs from "TPT"; otherwise
                    // they keep their template contents.
                    if (GeneralClass.CompType != "TPT")
                    {

                        #region Table8
                        // Each block here maps table row i - 3 to sheet row i + 1 and column j to
                        // j + 1 without gaps, so table row 0 is again left out.
                        for (int i = 4; i < this.dtNilForExcel.Rows.Count + 3; i++)
                        {
                            for (int j = 0; j < this.dtNilForExcel.Columns.Count; j++)
                            {
                                    workbookInstance.Worksheets["exemp"].Cells[i + 1, j + 1] = this.dtNilForExcel.Rows[i-3][j].ToString();
                            }
                        }
                        #endregion

                        #region HSN
                        for (int i = 4; i < this.dtHsnDetForExcel.Rows.Count + 3; i++)
                        {
                            for (int j = 0; j < this.dtHsnDetForExcel.Columns.Count; j++)
                            {
                                workbookInstance.Worksheets["hsn"].Cells[i + 1, j + 1] = this.dtHsnDetForExcel.Rows[i-3][j].ToString();
                            }
                        }
                        #endregion

                        #region CDNR
                        for (int i = 4; i < this.dtCrDrRegForExcel.Rows.Count + 3; i++)
                        {
                            for (int j = 0; j < this.dtCrDrRegForExcel.Columns.Count; j++)
                            {
                                workbookInstance.Worksheets["cdnr"].Cells[i + 1, j + 1] = this.dtCrDrRegForExcel.Rows[i-3][j].ToString();
                            }
                        }
                        #endregion

                        #region CDNUR
                        for (int i = 4; i < this.dtCrDrUnRegForExcel.Rows.Count + 3; i++)
                        {
                            for (int j = 0; j < this.dtCrDrUnRegForExcel.Columns.Count; j++)
                            {
                                workbookInstance.Worksheets["cdnur"].Cells[i + 1, j + 1] = this.dtCrDrUnRegForExcel.Rows[i-3][j].ToString();
                            }
                        }
                        #endregion

                        #region Docs
                        for (int i = 4; i < this.dtDocsForExcel.Rows.Count + 3; i++)
                        {
                            for (int j = 0; j < this.dtDocsForExcel.Columns.Count; j++)
                            {
                                workbookInstance.Worksheets["docs"].Cells[i + 1, j + 1] = this.dtDocsForExcel.Rows[i-3][j].ToString();
                            }
                        }
                        #endregion
                    }



                   

                    // Passing true saves the filled copy at the chosen path before Excel is told
                    // to quit.
                    workbookInstance.Close(true, misValue, misValue);
					excelInstance.Quit();

                    // Any error while closing the wait form is swallowed so that the success
                    // message below still appears.
                    try
                    {
                        FormCollection fc = System.Windows.Forms.Application.OpenForms;

                        foreach (Form frm in fc)
                        {
                            // Only the first open form with this Name is closed, and the loop
                            // stops there, which also avoids continuing to enumerate OpenForms
                            // after a form has closed.
                            if (frm.Name == "frmWaitWorkInProgres")
                            {
                                frm.Close();
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }



                    MessageBox.Show(saveFileDialogInstance.FileName + " " + "\n\n" + " " + "Excel file created", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
		}
	}
}
