/*
 * Event handlers for the sale counter form. They load a grid row back into the entry fields for
 * editing, and they move focus from field to field on Enter. They also work out change from cash
 * received, take a product rate from the chosen remark, hold the pay type on a new bill, and print
 * the invoice. StatusCheck decides whether Enter on the cash return box saves or modifies, and
 * whether closing the print panel refreshes the form. Printing reads its settings and the invoice
 * number, GeneralClass.repvar, from GeneralClass, so repvar must hold the invoice before a print
 * format is confirmed.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;


using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmSaleCounterNew : Form, ICommon 
    {
        /// <summary>
        /// These fields are static, so every instance of the form shares one copy and the values
        /// outlive the form itself. RwNoLit is set to the row index taken for editing on a
        /// double-click.
        /// </summary>
        static int rno = 0, rownotax = 0, rownoexc = 0,RwNoLit=0;
        static float TaxT = 0, TaxTo = 0, excT = 0, excTo = 0;
        static bool PrdTxtChngCheck = false, AllLedgerSelect = false;
        /// <summary>
        /// Static like the fields above and empty until some code assigns it.
        /// </summary>
        static string BillNoForOpen = "";
        /// <summary>
        /// Double-clicking a row copies that invoice row back into the entry fields so it can be
        /// edited. A grid with one row or fewer, the header and the blank new row are ignored. Any
        /// failure, such as a missing cell value, is shown, and the fields may be left partly filled,
        /// but the row is then not taken for editing.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                // Rows.Count > 1 means a grid holding only the blank new row is ignored. RowIndex
                // -1 is the column header.
                if (dgv1.Rows.Count > 1 && e.RowIndex >= 0 && !dgv1.Rows[e.RowIndex].IsNewRow)
                {
                    // EditingRow and RwNoLit mark that a grid row is being edited rather than a new row
                    // entered; RwNoLit holds the clicked row index.
                    EditingRow = true;
                    RwNoLit = e.RowIndex;
                    // Column 17 holds the product code. A null cell makes ToString throw, which
                    // lands in the catch with EditingRow reset.
                    CodePrd = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();
                    // The row's product is loaded as picking it does (its tax and excise basis
                    // included); the row's own values below then take their boxes.
                    fillProductDetails(CodePrd);
                    // The product name is read by code. OleDb binds "?" by position, so the
                    // parameter name given is not used for matching.
                    using (OleDbCommand cmdPrd = new OleDbCommand("Select Product from mProduct Where PrdCode=? ", GeneralClass.con))
                    {
                        cmdPrd.CommandType = CommandType.Text;
                        cmdPrd.Parameters.AddWithValue("@PrdCode", CodePrd ?? "");
                        object prdName = cmdPrd.ExecuteScalar();
                        // A missing product or a DB null leaves the product box empty instead of
                        // throwing.
                        txtProduct.Text = (prdName == null || prdName == DBNull.Value) ? "" : prdName.ToString();
                    }
                    // The columns below are read by fixed index (3 unit, 4 batch, 5 mfg, 6 exp, 7
                    // qty, 10 MRP, 11 rate), so reordering the grid's columns changes what each
                    // box receives.
                    Unit = dgv1.Rows[e.RowIndex].Cells[3].Value.ToString();
                    txtBatchNo.Text = dgv1.Rows[e.RowIndex].Cells[4].Value.ToString();
                    txtMfg.Text = dgv1.Rows[e.RowIndex].Cells[5].Value.ToString();
                    txtExp.Text = dgv1.Rows[e.RowIndex].Cells[6].Value.ToString();
                    txtQty.Text = dgv1.Rows[e.RowIndex].Cells[7].Value.ToString();
                    txtMRP.Text = dgv1.Rows[e.RowIndex].Cells[10].Value.ToString();
                    txtRate.Text = dgv1.Rows[e.RowIndex].Cells[11].Value.ToString();
                    // Only in the "PROD" tax type does each row carry its own tax (column 13) and
                    // excise (column 15) names.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        cbProductTax.Text = dgv1.Rows[e.RowIndex].Cells[13].Value.ToString();
                        cbProductExcise.Text = dgv1.Rows[e.RowIndex].Cells[15].Value.ToString();
                        // First() throws when no tax master has this row's tax name. The catch
                        // below then shows it and the remaining fields stay unloaded.
                        txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == dgv1.Rows[e.RowIndex].Cells[13].Value.ToString()).Select(d => d["TaxPer"].ToString()).First();
                        // The excise master is matched on ExciseName but gives its TaxPer column.
                        // First() throws here too when no match exists.
                        txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == dgv1.Rows[e.RowIndex].Cells[15].Value.ToString()).Select(d => d["TaxPer"].ToString()).First();
                    }
                    CodePrd = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();
                    // For the "Icecream" subtype, column 18 goes into the remark combo that
                    // cbRemark_KeyDown uses to pick a rate. Other subtypes take it as free text.
                    if (GeneralClass.CompSubType == "Icecream")
                        cbRemark.Text = dgv1.Rows[e.RowIndex].Cells[18].Value.ToString();
                    else
                        txtProdRemark1.Text = dgv1.Rows[e.RowIndex].Cells[18].Value.ToString();

                    txtProdRemark2.Text = dgv1.Rows[e.RowIndex].Cells[19].Value.ToString();
                    // Column 20 is kept in OrdNoForModify rather than shown in a box.
                    OrdNoForModify = dgv1.Rows[e.RowIndex].Cells[20].Value.ToString();
                    txtRate2.Text = dgv1.Rows[e.RowIndex].Cells[26].Value.ToString();
                    txtDiscInRs.Text = dgv1.Rows[e.RowIndex].Cells[27].Value.ToString();
                    // This column is looked up by name, unlike the index-based reads above.
                    txtProdRemark3.Text = dgv1.Rows[e.RowIndex].Cells["DcRemark3"].Value.ToString();

                    // rowno comes from the grid's current row, while RwNoLit above holds
                    // e.RowIndex.
                    rowno = dgv1.CurrentRow.Index;
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // These run only in "PROD" mode, after all the row's values have been
                        // placed in the fields.
                        TaxDetRemove();
                        ExciseDetRemove();
                    }
                    CodePrd = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();
                    // The product lookup grid is hidden so that focus lands on the batch box for
                    // the edit.
                    dgvProductDetails.Visible = false;
                    txtBatchNo.Focus();

                }

            }
            catch (Exception ex)
            {
                // Resetting the flag keeps a failed load from being treated as an edit of the row.
                EditingRow = false;
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Enter here ends the bill. While StatusCheck is false it calls SAVE, otherwise MODIFY.
        /// </summary>
        private void txtCashReturn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (!StatusCheck)
                    SAVE();
                else
                    MODIFY();
            }
        }
        private void txtCashRecd_KeyDown(object sender, KeyEventArgs e)
        {

            // Focus moves to the return box before the numbers are parsed. Non-numeric text in the
            // received or grand box throws here, with no catch in this handler.
            if (e.KeyData == Keys.Return)
            {
                txtCashReturn.Focus();
                // Change is received minus grand total, rounded to 2 places. For example, 500 -
                // 437.456 = 62.544 gives 62.54. decimal Math.Round rounds halves to even, so
                // 62.545 also gives 62.54. A received amount of 0 gives a return of "0".
                if (Convert.ToSingle(txtCashRecd.Text) != 0)
                    txtCashReturn.Text = Math.Round(Convert.ToDecimal(txtCashRecd.Text) - Convert.ToDecimal(txtGrand.Text), 2).ToString();
                else
                    txtCashReturn.Text = "0";
                // The warning is shown after the return has been filled, so a short payment shows
                // a negative return and the warning. A received amount of 0 against any positive
                // total also shows the warning.
                if (Convert.ToDecimal(txtCashRecd.Text) < Convert.ToDecimal(txtGrand.Text))
                    MessageBox.Show("Cash Recd Amt is Less Than Bill Amount", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        /// <summary>
        /// Enter in the round-off box moves to the grand total.
        /// </summary>
        private void txtRound_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtGrand.Focus();
        }
        /// <summary>
        /// Enter steps through the customer details in order: cash party, mobile, address,
        /// registration number, then invoice date.
        /// </summary>
        private void cbCashParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtMobile.Focus();
        }
        private void txtMobile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtCashAddress.Focus();
        }
        private void txtCashAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtRegTinNo.Focus();
        }
        private void txtRegTinNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                dtpInvoiceDate.Focus();
        }
        /// <summary>
        /// Every change of selection, whether by the user or by code setting the index, reloads the
        /// customer details.
        /// </summary>
        private void cbCashParty_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillCustRetDetail();
        }
        /// <summary>
        /// Enter closes the category panel and goes back to product entry.
        /// </summary>
        private void cbCategory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                pnlCategory.Visible = false;
                txtProduct.Focus();
            }
        }
        /// <summary>
        /// Enter on the remark picks which rate column of mProductWiseRate fills the rate box for
        /// the current product (CodePrd).
        /// </summary>
        private void cbRemark_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtQty.Focus();
                // Index 0 and any index other than 2 or 3 (including -1 with nothing selected)
                // fall back to ProdWrRate1. Index 2 maps to ProdWrRate2 and index 3 to
                // ProdWrRate3.
                string Type="ProdWrRate1";
                if (cbRemark.SelectedIndex == 1) Type="ProdWrRate1";
                else if (cbRemark.SelectedIndex == 2) Type="ProdWrRate2";
                else if (cbRemark.SelectedIndex == 3) Type="ProdWrRate3";
     
                    // Only the column name is joined into the SQL, and it comes from the three
                    // fixed names above. The product code is bound as a parameter. ProdWrDisc is
                    // selected but only column 0 is read.
                    string detail = "Select "+Type+" , ProdWrDisc from mProductWiseRate Where ProdwrPrdCode=? ";
                OleDbCommand cmd = new OleDbCommand(detail, GeneralClass.con);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@PrdCode", CodePrd ?? "");
                OleDbDataReader dr = cmd.ExecuteReader();
                // With several matching rows, the last one read sets the rate. With none, txtRate
                // keeps its previous value.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        txtRate.Text = dr.GetValue(0).ToString();
                        
                    }
                }
                dr.Close();
                cmd.Dispose();
            }
        }
        /// <summary>
        /// On a new bill (StatusCheck false), for any subtype but "Woolen", choosing index 1 is
        /// pushed back to index 0. Setting the index raises this event again, and index 0 then
        /// stops the loop. Modifying a bill or the Woolen subtype allows any pay type.
        /// </summary>
        private void cbPayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompSubType != @"Woolen")
            {
                if (!StatusCheck)
                {
                    if (cbPayType.SelectedIndex == 1)
                        cbPayType.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Enter on the company goes to product entry.
        /// </summary>
        private void cbCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtProduct.Focus();
        }
        /// <summary>
        /// Whichever remark box is the last one visible commits the row on Enter through
        /// ProductRowAddModify. When the third remark is shown, Enter here only moves on to it.
        /// </summary>
        private void txtProdRemark2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (!txtProdRemark3.Visible)
                    ProductRowAddModify();
                else
                    txtProdRemark3.Focus();
            }
        }
     
        /// <summary>
        /// This is the last remark box, so Enter always commits the row.
        /// </summary>
        private void txtProdRemark3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                ProductRowAddModify();
            }
        }

      
        /// <summary>
        /// After a new bill (StatusCheck false), closing the print panel clears the form unless the
        /// invoice list grid is showing. A modified bill keeps its fields.
        /// </summary>
        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            panelPrint.Visible = false;
            if (!StatusCheck)
            {
                if (!dgvList.Visible)
                    RefreshForm();
            }
        }
        /// <summary>
        /// Enter on the print format either opens a report form for the chosen type or prints
        /// straight to a printer through Crystal Reports. An index outside 0–11, such as -1, does
        /// nothing.
        /// </summary>
        private void cbPrintFormat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Database crDB;
                Tables crTables;
                // The logon is built from GeneralClass on each keypress. Cases 5, 10 and 11 apply
                // it to every table of the loaded report.
                ConnectionInfo crConnectionInfo = new ConnectionInfo();
                crConnectionInfo.ServerName = GeneralClass.ServerNameReport;
                crConnectionInfo.DatabaseName = GeneralClass.DataBaseName;
                crConnectionInfo.UserID = GeneralClass.DataBaseUser;
                crConnectionInfo.Password = GeneralClass.DataBasePassword;
                

                // Cases 0–4 and 6–8 only put a type string in GeneralClass.RepSaleInvoiceType and
                // open a report form under this form's MDI parent. Cases 5 and 9–11 print
                // directly.
                switch (cbPrintFormat.SelectedIndex)
                {
                    case 0:
                        // Case 0 sets the same "FG" type for both subtypes but opens a different
                        // form: RptSale for "Woolen", RptSaleRetail for the rest.
                        if (GeneralClass.CompSubType == @"Woolen")
                        {
                            GeneralClass.RepSaleInvoiceType = "FG";
                            RptSale frmRptSal = new RptSale();
                            frmRptSal.MdiParent = this.MdiParent;
                            frmRptSal.Show();

                        }
                        else
                        {
                            GeneralClass.RepSaleInvoiceType = "FG";
                            RptSaleRetail frmRptSal = new RptSaleRetail();
                            frmRptSal.MdiParent = this.MdiParent;
                            frmRptSal.Show();
                        }
                        break;
                    // Cases 1–4 differ only in the type string left for RptSale.
                    case 1:
                        GeneralClass.RepSaleInvoiceType = "RM";
                        RptSale frmRptSalers = new RptSale();
                        frmRptSalers.MdiParent = this.MdiParent;
                        frmRptSalers.Show();
                        break;
                    case 2:
                        GeneralClass.RepSaleInvoiceType = "PM";
                        RptSale frmRptSalc = new RptSale();
                        frmRptSalc.MdiParent = this.MdiParent;
                        frmRptSalc.Show();
                        break;
                    case 3:
                        GeneralClass.RepSaleInvoiceType = "Free";
                        RptSale frmRptSalf = new RptSale();
                        frmRptSalf.MdiParent = this.MdiParent;
                        frmRptSalf.Show();
                        break;
                    case 4:
                        GeneralClass.RepSaleInvoiceType = "403";
                        RptSale frmRptSald = new RptSale();
                        frmRptSald.MdiParent = this.MdiParent;
                        frmRptSald.Show();
                        break;
                    case 5:
                        {
                            String PrintTypes = "";

                            // Cancelling the dialog prints nothing. The printer picked in it is
                            // read back from printDocument1's settings.
                            printDialog1.Document = printDocument1;
                            // declare a print dialouge and show it
                            if (printDialog1.ShowDialog() == DialogResult.OK)
                            {
                                // Three passes print three copies, each labelled by the loop
                                // index: 0 ORIGINAL, 1 DUPLICATE, 2 TRIPLICATE.
                                for (int i = 0; i < 3; i++)
                                {

                                    // The single quotes are part of the value because Crystal
                                    // formula text must be a string literal.
                                    if (i == 0) PrintTypes = "'ORIGINAL'";
                                    else if (i == 1) PrintTypes = "'DUPLICATE'";
                                    else PrintTypes = "'TRIPLICATE'";

                                    string printer = printDocument1.PrinterSettings.PrinterName;
                                    // A fresh report is loaded for each copy so that each pass can
                                    // set its own label.
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    string ReportPath;
                                    
                                    // The wholesale file is used when the invoice list grid is
                                    // showing or the subtype is "Woolen", and the retail file
                                    // otherwise. Load gets the bare file name from GeneralClass.
                                    if (dgvList.Visible == true || GeneralClass.CompSubType == @"Woolen")
                                    {
                                        ReportPath = Application.StartupPath + @"\" + GeneralClass.SaleReportFileNameWHS;
                                        cryRpt.Load(GeneralClass.SaleReportFileNameWHS);
                                    }
                                    else
                                    {
                                        ReportPath = Application.StartupPath + @"\" + GeneralClass.SaleReportFileNameRetail;
                                        cryRpt.Load(GeneralClass.SaleReportFileNameRetail);
                                    }

                                    cryRpt.DataDefinition.FormulaFields["PrintType"].Text = PrintTypes;
                                    

                                   
                                    crDB = cryRpt.Database;
                                    crTables = crDB.Tables;

                                    // Each table of the report must receive the logon, or it would
                                    // keep whatever connection is stored in the report file.
                                    foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                                    {
                                        TableLogOnInfo crTableLogoninfo = crTable.LogOnInfo;
                                        crTableLogoninfo.ConnectionInfo = crConnectionInfo;
                                        crTable.ApplyLogOnInfo(crTableLogoninfo);
                                    }

                                    // Only rows of the current invoice, GeneralClass.repvar, are
                                    // selected. "PROD" mode reads V_SaleRepProd and other modes
                                    // read V_SalRep.
                                    if (GeneralClass.CompTaxType == "PROD")
                                        cryRpt.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                    else
                                        cryRpt.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";

                                    cryRpt.PrintOptions.PrinterName = printer;
                                    // One collated copy. Start and end page 0 ask Crystal for all
                                    // pages.
                                    cryRpt.PrintToPrinter(1, true, 0, 0);
                                    // Closing and disposing before the next pass frees each loaded
                                    // report.
                                    cryRpt.Close();
                                    cryRpt.Dispose();
                                }
                            }
                        }
                        break;

                    // Cases 6–8 leave the LetterHead type strings for RptSale.
                    case 6:
                        GeneralClass.RepSaleInvoiceType = "Org(LetterHead)";
                        RptSale frmRptSalh = new RptSale();
                        frmRptSalh.MdiParent = this.MdiParent;
                        frmRptSalh.Show();
                        break;
                    case 7:
                        GeneralClass.RepSaleInvoiceType = "Dup(LetterHead)";
                        RptSale frmRptSali = new RptSale();
                        frmRptSali.MdiParent = this.MdiParent;
                        frmRptSali.Show();
                        break;

                    case 8:
                        GeneralClass.RepSaleInvoiceType = "Tri(LetterHead)";
                        RptSale frmRptSalj = new RptSale();
                        frmRptSalj.MdiParent = this.MdiParent;
                        frmRptSalj.Show();
                        break;


                    // Like case 5, three labelled copies, but always from SaleOrgOnLetter.rpt.
                    case 9:
                        {
                            String PrintTypes = "";

                            printDialog1.Document = printDocument1;
                            // declare a print dialouge and show it
                            if (printDialog1.ShowDialog() == DialogResult.OK)
                            {
                                for (int i = 0; i < 3; i++)
                                {

                                    if (i == 0) PrintTypes = "'ORIGINAL'";
                                    else if (i == 1) PrintTypes = "'DUPLICATE'";
                                    else PrintTypes = "'TRIPLICATE'";

                                    string printer = printDocument1.PrinterSettings.PrinterName;
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    string ReportPath;
                                    ReportPath = Application.StartupPath + @"\SaleOrgOnLetter.rpt";
                                    cryRpt.Load("SaleOrgOnLetter.rpt");
                                    // This case logs on through SetDatabaseLogon with values
                                    // written here, not through crConnectionInfo. It therefore
                                    // does not follow GeneralClass.DataBaseName or DataBaseUser.
                                    cryRpt.SetDatabaseLogon("sa", "<db-password>", GeneralClass.ServerNameReport, "DratavioData");

                                    cryRpt.DataDefinition.FormulaFields["PrintType"].Text = PrintTypes;
                                    
                                    if (GeneralClass.CompTaxType == "PROD")
                                        cryRpt.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                    else
                                        cryRpt.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";

                                    cryRpt.PrintOptions.PrinterName = printer;
                                    cryRpt.PrintToPrinter(1, true, 0, 0);
                                    cryRpt.Close();
                                    cryRpt.Dispose();
                                }
                            }
                        }
                        break;
                    // Like case 5, but it prints only two copies, ORIGINAL and DUPLICATE.
                    case 10:
                        {
                            String PrintTypes = "";

                            printDialog1.Document = printDocument1;
                            // declare a print dialouge and show it
                            if (printDialog1.ShowDialog() == DialogResult.OK)
                            {
                                // With i limited to 0 and 1, the label is always set on each pass.
                                for (int i = 0; i < 2; i++)
                                {

                                    if (i == 0) PrintTypes = "'ORIGINAL'";
                                    else if (i == 1) PrintTypes = "'DUPLICATE'";
                                   

                                    string printer = printDocument1.PrinterSettings.PrinterName;
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    string ReportPath;
                                    if (dgvList.Visible == true || GeneralClass.CompSubType == @"Woolen")
                                    {
                                        ReportPath = Application.StartupPath + @"\" + GeneralClass.SaleReportFileNameWHS;
                                        cryRpt.Load(GeneralClass.SaleReportFileNameWHS);
                                    }
                                    else
                                    {
                                        ReportPath = Application.StartupPath + @"\" + GeneralClass.SaleReportFileNameRetail;
                                        cryRpt.Load(GeneralClass.SaleReportFileNameRetail);
                                    }
                                    
                                    cryRpt.DataDefinition.FormulaFields["PrintType"].Text = PrintTypes;


                                    crDB = cryRpt.Database;
                                    crTables = crDB.Tables;

                                    foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                                    {
                                        TableLogOnInfo crTableLogoninfo = crTable.LogOnInfo;
                                        crTableLogoninfo.ConnectionInfo = crConnectionInfo;
                                        crTable.ApplyLogOnInfo(crTableLogoninfo);
                                    }

                                    if (GeneralClass.CompTaxType == "PROD")
                                        cryRpt.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                    else
                                        cryRpt.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";

                                    cryRpt.PrintOptions.PrinterName = printer;
                                    cryRpt.PrintToPrinter(1, true, 0, 0);
                                    cryRpt.Close();
                                    cryRpt.Dispose();
                                }
                            }
                        }
                        break;

                    // One ORIGINAL copy, with the same file choice, logon and invoice filter as
                    // case 5.
                    case 11:
                        {
                        String PrintType = "";
                        printDialog1.Document = printDocument1;
                        // declare a print dialouge and show it
                        if (printDialog1.ShowDialog() == DialogResult.OK)
                        {
                            PrintType = "'ORIGINAL'";


                            string printer = printDocument1.PrinterSettings.PrinterName;
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            string ReportPath;
                            if (dgvList.Visible == true || GeneralClass.CompSubType == @"Woolen")
                            {
                                ReportPath = Application.StartupPath + @"\" + GeneralClass.SaleReportFileNameWHS;
                                cryRpt.Load(GeneralClass.SaleReportFileNameWHS);
                            }
                            else
                            {
                                ReportPath = Application.StartupPath + @"\" + GeneralClass.SaleReportFileNameRetail;
                                cryRpt.Load(GeneralClass.SaleReportFileNameRetail);
                            }
                           
                            // The formula is named PrintType like the others, set from the local
                            // PrintType string.
                            cryRpt.DataDefinition.FormulaFields["PrintType"].Text = PrintType;

                            crDB = cryRpt.Database;
                            crTables = crDB.Tables;

                            foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                            {
                                TableLogOnInfo crTableLogoninfo = crTable.LogOnInfo;
                                crTableLogoninfo.ConnectionInfo = crConnectionInfo;
                                crTable.ApplyLogOnInfo(crTableLogoninfo);
                            }

                            if (GeneralClass.CompTaxType == "PROD")
                                cryRpt.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                            else
                                cryRpt.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";

                            // The printer is the one picked in the dialog, and one collated copy
                            // of all pages is sent.
                            cryRpt.PrintOptions.PrinterName = printer;
                            cryRpt.PrintToPrinter(1, true, 0, 0);
                            cryRpt.Close();
                            cryRpt.Dispose();
                        }
                        }
                        break;
                }
            }
        }
    }
}
