/*
 * Handles the payment, printing and table-selection events of the sale counter form. Most handlers
 * react to the Enter key by moving focus to the next field or by calling the form's save, modify,
 * row-edit, delete and total routines. Double-clicking a bill row copies its cells back into the
 * entry fields and marks that row as being edited. Checking dining tables pulls their pending KOT
 * lines into the bill and then recomputes the grand total. The print-format box either sets
 * GeneralClass.RepSaleInvoiceType and opens a report form, or loads a Crystal Reports layout and
 * prints labelled copies of the invoice named by GeneralClass.repvar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmSaleCounterResta : Form , ICommon
    {
        /// <summary>
        /// Enter on the grand total moves on to the cash-received box and then calls AutoRound, so
        /// rounding runs after focus has already left this field.
        /// </summary>
        private void txtGrand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtCashRecd.Focus();
                AutoRound();
            }
        }
        
        /// <summary>
        /// Loads a bill row back into the entry controls for editing, reading fixed cell positions
        /// (17 product code, 3 unit, 4 to 7 batch, dates and quantity, 10 and 11 MRP and rate, 13
        /// and 15 tax names, 18 to 20 remarks and order number, 26 and 27 second rate and discount)
        /// plus the named DcRemark3 column.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Nothing happens unless the grid holds more than one row.
                if (dgv1.Rows.Count > 1)
                {
                   
                    // EditingRow and RwNoLit are set before any cell is read. If a later read
                    // throws, for example on a header double-click where e.RowIndex is -1, the
                    // catch sets EditingRow back to false while RwNoLit keeps the new index.
                    EditingRow = true;
                    RwNoLit = e.RowIndex;
                    CodePrd = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();
                    // The product name comes from mProduct by code. Quotes in the code are doubled
                    // so that it stays one SQL literal.
                    txtProduct.Text = GeneralClass.FindCode("Select Product from mProduct Where PrdCode='" + CodePrd.Replace("'", "''") + "' ", "mProduct");

                    Unit = dgv1.Rows[e.RowIndex].Cells[3].Value.ToString();
                    txtBatchNo.Text = dgv1.Rows[e.RowIndex].Cells[4].Value.ToString();
                    txtMfg.Text = dgv1.Rows[e.RowIndex].Cells[5].Value.ToString();
                    txtExp.Text = dgv1.Rows[e.RowIndex].Cells[6].Value.ToString();
                    txtQty.Text = dgv1.Rows[e.RowIndex].Cells[7].Value.ToString();
                    txtMRP.Text = dgv1.Rows[e.RowIndex].Cells[10].Value.ToString();
                    txtRate.Text = dgv1.Rows[e.RowIndex].Cells[11].Value.ToString();

                    // Under the "PROD" tax type the row's tax and excise names are put back into
                    // their combo boxes, and their percentages are looked up in the in-memory tax
                    // tables.
                    if (GeneralClass.CompTaxType == "PROD")
                    {

                        cbProductTax.Text = dgv1.Rows[e.RowIndex].Cells[13].Value.ToString();
                        cbProductExcise.Text = dgv1.Rows[e.RowIndex].Cells[15].Value.ToString();

                        // First throws if the tax name in the row has no match in dtTaxMasters.
                        // The catch below shows that, the rest of the fields stay unfilled and
                        // the row is not taken for editing.
                        txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == cbProductTax.Text).Select(d => d["TaxPer"].ToString()).First<string>();
                        // The excise percentage is looked up the same way, matching ExciseName in
                        // dtExcMasters. The same throw-and-catch behavior applies when there is no
                        // match.
                        txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["TaxPer"].ToString()).First<string>();
                    }

                    CodePrd = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();
                    // For the Icecream sub-type, column 18 refills the remark combo used by
                    // cbRemark_KeyDown to pick a rate column. For every other sub-type it goes
                    // into a free-text remark box.
                    if (GeneralClass.CompSubType == "Icecream")
                        cbRemark.Text = dgv1.Rows[e.RowIndex].Cells[18].Value.ToString();
                    else
                        txtProdRemark1.Text = dgv1.Rows[e.RowIndex].Cells[18].Value.ToString();

                    txtProdRemark2.Text = dgv1.Rows[e.RowIndex].Cells[19].Value.ToString();
                    // OrdNoForModify keeps the row's order number, so the edit can be tied back to
                    // the order it came from.
                    OrdNoForModify = dgv1.Rows[e.RowIndex].Cells[20].Value.ToString();

                    txtRate2.Text = dgv1.Rows[e.RowIndex].Cells[26].Value.ToString();
                    txtDiscInRs.Text = dgv1.Rows[e.RowIndex].Cells[27].Value.ToString();
                    txtProdRemark3.Text = dgv1.Rows[e.RowIndex].Cells["DcRemark3"].Value.ToString();

                    // rowno is taken from the grid's current row rather than from e.RowIndex. A
                    // double-click normally makes the clicked row current, so both usually agree.
                    rowno = dgv1.CurrentRow.Index;

                    // With product-level tax, TaxDetRemove and ExciseDetRemove run once the fields
                    // are filled, so they see the row being edited.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        TaxDetRemove();
                        ExciseDetRemove();
                    }

                    CodePrd = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();
                    // The product lookup grid is hidden and focus goes to the batch number, which
                    // starts the field-by-field entry for the edited row.
                    dgvProductDetails.Visible = false;
                    txtBatchNo.Focus();
                }
            }
            catch (Exception ex)
            {
                EditingRow = false;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enter on the change box finishes the bill. StatusCheck false means a new bill and calls
        /// SAVE, while true means an existing bill and calls MODIFY.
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

        /// <summary>
        /// Works out the change owed to the customer. For example, 500 received against a grand
        /// total of 432.75 gives 67.25.
        /// </summary>
        private void txtCashRecd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtCashReturn.Focus();

                // A zero cash amount shows "0" change instead of a negative figure, so a bill paid
                // without cash does not show minus the bill total.
                if (Convert.ToSingle(txtCashRecd.Text) != 0)
                    txtCashReturn.Text = Math.Round(Convert.ToDecimal(txtCashRecd.Text) - Convert.ToDecimal(txtGrand.Text), 2).ToString();
                else
                    txtCashReturn.Text = "0";

                // This check runs even when the received amount is zero. For example, 400 against
                // 432.75 shows -32.75 as change and then the warning. Text that is not a number
                // makes Convert throw here, and this handler has no catch.
                if (Convert.ToDecimal(txtCashRecd.Text) < Convert.ToDecimal(txtGrand.Text))

                    MessageBox.Show("Cash Recd Amt is Less Than Bill Amount", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        private void txtRound_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtGrand.Focus();
        }

        /// <summary>
        /// Enter on each customer field moves down a fixed chain: party, mobile, address,
        /// registration number, invoice date.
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
        /// Picking a cash party refills that customer's detail fields through fillCustRetDetail.
        /// </summary>
        private void cbCashParty_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillCustRetDetail();
        }

        /// <summary>
        /// Enter on the category box closes the category panel and returns focus to product entry.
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
        /// Sets the rate for the current product from mProductWiseRate, using the column that
        /// matches the chosen remark.
        /// </summary>
        private void cbRemark_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtQty.Focus();
                // Index 1 or any unlisted index, including -1 and 0, reads ProdWrRate1. Index 2
                // reads ProdWrRate2 and index 3 reads ProdWrRate3.
                string strRateCol="ProdWrRate1";
                if (cbRemark.SelectedIndex == 1)
                    strRateCol="ProdWrRate1";
                else if (cbRemark.SelectedIndex == 2)
                    strRateCol = "ProdWrRate2";
                else if (cbRemark.SelectedIndex == 3)
                    strRateCol = "ProdWrRate3";

                // The column name is joined into the SQL text because it comes from the fixed
                // choices above. The product code is passed as an OleDb positional "?" parameter,
                // where the order of parameters counts and their names do not.
                String strSql = "Select "+ strRateCol +" , ProdWrDisc from mProductWiseRate Where ProdwrPrdCode=? ";
                OleDbCommand cmd = new OleDbCommand(strSql, GeneralClass.con);
                cmd.CommandType = CommandType.Text;
                // A null CodePrd is sent as an empty string, which matches no product with a
                // non-empty code.
                cmd.Parameters.AddWithValue("@PrdCode", CodePrd ?? "");
                OleDbDataReader sdr = cmd.ExecuteReader();
                if (sdr.HasRows)
                {
                    // Each row read overwrites txtRate, so the last matching row wins. When there
                    // are no rows, the rate typed earlier is left as it was.
                    while (sdr.Read())
                    {
                        txtRate.Text = sdr.GetValue(0).ToString();
                    }
                }
                sdr.Close();
            }
        }

        /// <summary>
        /// Outside the Woolen sub-type, a new bill (StatusCheck false) cannot keep pay type index
        /// 1. Selecting it is switched straight back to index 0, while bills being modified may
        /// keep it.
        /// </summary>
        private void cbPayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompSubType != "Woolen")
            {
                if (!StatusCheck)
                {
                    if (cbPayType.SelectedIndex == 1)
                        cbPayType.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Enter on the company box goes straight to product entry.
        /// </summary>
        private void cbCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtProduct.Focus();
            }
        }
        /// <summary>
        /// Enter on the second remark adds or updates the product row at once when the third remark
        /// box is hidden. Otherwise it moves to that box first.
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
        /// The third remark is the last field of a product line, so Enter here always adds or
        /// updates the row.
        /// </summary>
        private void txtProdRemark3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                ProductRowAddModify();
            }
        }
        /// <summary>
        /// Closing the print panel resets the form for the next bill, but only for a new bill
        /// (StatusCheck false) and only while the bill list grid is hidden.
        /// </summary>
        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            panelPrint.Visible = false;
            
            if (!StatusCheck)
            {
                if(!dgvList.Visible)
                    RefreshForm();
            }
        }

        /// <summary>
        /// Enter on the print format either opens a report form or prints directly. An index
        /// outside 0 to 11 matches no case and does nothing.
        /// </summary>
        private void cbPrintFormat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {

                // One ConnectionInfo is built from the GeneralClass report settings and applied to
                // every table of the layouts printed by cases 5, 10 and 11.
                ConnectionInfo connectionInfo = new ConnectionInfo();
                connectionInfo.ServerName = GeneralClass.ServerNameReport;
                connectionInfo.DatabaseName = GeneralClass.DataBaseName;
                connectionInfo.UserID = GeneralClass.DataBaseUser;
                connectionInfo.Password = GeneralClass.DataBasePassword;

                switch (cbPrintFormat.SelectedIndex)
                {

                    // Format 0 is "FG". The Woolen sub-type opens RptSale, and every other
                    // sub-type opens RptSaleRetail. Like cases 1 to 4 and 6 to 8, it sets the
                    // shared RepSaleInvoiceType before the report form is created and shown as an
                    // MDI child of this form's parent.
                    case 0:
                        if (GeneralClass.CompSubType == "Woolen")
                        {
                            GeneralClass.RepSaleInvoiceType = "FG";
                            RptSale frm = new RptSale();
                            frm.MdiParent = this.MdiParent;
                            frm.Show();
                        }
                        else
                        {
                            GeneralClass.RepSaleInvoiceType = "FG";
                            RptSaleRetail frm = new RptSaleRetail();
                            frm.MdiParent = this.MdiParent;
                            frm.Show();
                        }
                        break;
                    case 1:
                        GeneralClass.RepSaleInvoiceType = "RM";
                        RptSale frm1 = new RptSale();
                        frm1.MdiParent = this.MdiParent;
                        frm1.Show();
                        break;
                    case 2:
                        GeneralClass.RepSaleInvoiceType = "PM";
                        RptSale frm2 = new RptSale();
                        frm2.MdiParent = this.MdiParent;
                        frm2.Show();
                        break;
                    case 3:
                        GeneralClass.RepSaleInvoiceType = "Free";
                        RptSale frm3 = new RptSale();
                        frm3.MdiParent = this.MdiParent;
                        frm3.Show();
                        break;
                    case 4:
                        GeneralClass.RepSaleInvoiceType = "403";
                        RptSale frm4 = new RptSale();
                        frm4.MdiParent = this.MdiParent;
                        frm4.Show();
                        break;
                    // Format 5 prints three copies straight to a printer, labelled ORIGINAL,
                    // DUPLICATE and TRIPLICATE. Cancelling the print dialog prints nothing.
                    case 5:
                        String strPrintType = "";

                        printDialog1.Document = printDocument1;
                        if (printDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                // The label includes its single quotes because it is set as a
                                // Crystal formula, which needs a quoted string literal.
                                if (i == 0)
                                    strPrintType = "'ORIGINAL'";
                                else if (i == 1)
                                    strPrintType = "'DUPLICATE'";
                                else
                                    strPrintType = "'TRIPLICATE'";

                                // printDialog1's Document is printDocument1, so the printer chosen
                                // in the dialog is found in printDocument1.PrinterSettings.
                                String printerName = printDocument1.PrinterSettings.PrinterName;
                                // A new ReportDocument is loaded for each copy, so the PrintType
                                // formula and logon are set fresh on every pass.
                                ReportDocument cryRpt = new ReportDocument();
                                string strReportPath;
                                // The wholesale layout is used when the bill list is showing or
                                // the sub-type is Woolen. Otherwise the retail layout is used.
                                if (dgvList.Visible || GeneralClass.CompSubType == "Woolen")
                                {
                                    strReportPath = (Application.StartupPath + "\\" + GeneralClass.SaleReportFileNameWHS);
                                    // The layout is loaded from the startup folder held in
                                    // strReportPath.
                                    cryRpt.Load(strReportPath);
                                }
                                else
                                {
                                    strReportPath = (Application.StartupPath + "\\" + GeneralClass.SaleReportFileNameRetail);
                                    cryRpt.Load(strReportPath);
                                }
                                cryRpt.DataDefinition.FormulaFields["PrintType"].Text = strPrintType;

                                Database crDatabase = cryRpt.Database;
                                CrystalDecisions.CrystalReports.Engine.Tables crTables = crDatabase.Tables;
                                // Each table in the layout gets the shared connection details.
                                // Without this, the report would try the logon stored inside the
                                // .rpt file.
                                foreach (Table table in crTables)
                                {
                                    TableLogOnInfo crtableLogoninfo = table.LogOnInfo;
                                    crtableLogoninfo.ConnectionInfo = connectionInfo;
                                    table.ApplyLogOnInfo(crtableLogoninfo);

                                }
                                // Under product-level tax the selection filters V_SaleRepProd by
                                // invoice number. Otherwise it filters V_SalRep. In both cases the
                                // invoice is GeneralClass.repvar.
                                if (GeneralClass.CompTaxType == "PROD")
                                    cryRpt.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                else
                                cryRpt.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";

                                cryRpt.PrintOptions.PrinterName = printerName;
                                // Prints one collated copy per pass. A start and end page of 0 and
                                // 0 means all pages.
                                cryRpt.PrintToPrinter(1, true, 0, 0);
                            }
                        }
                        break;
                    // Formats 6 to 8 open RptSale with the letterhead original, duplicate or
                    // triplicate type.
                    case 6:

                        GeneralClass.RepSaleInvoiceType = "Org(LetterHead)";
                        RptSale frm6 = new RptSale();
                        frm6.MdiParent = this.MdiParent;
                        frm6.Show();
                        break;
                    case 7:

                        GeneralClass.RepSaleInvoiceType = "Dup(LetterHead)";
                        RptSale frm7 = new RptSale();
                        frm7.MdiParent = this.MdiParent;
                        frm7.Show();
                        break;
                    case 8:

                        GeneralClass.RepSaleInvoiceType = "Tri(LetterHead)";
                        RptSale frm8 = new RptSale();
                        frm8.MdiParent = this.MdiParent;
                        frm8.Show();
                        break;

                    // Format 9 prints the three labelled copies using the fixed layout
                    // SaleOrgOnLetter.rpt rather than a configured file name.
                    case 9:

                        strPrintType = "";


                        printDialog1.Document = printDocument1;
                        if (printDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                if (i == 0)
                                    strPrintType = "'ORIGINAL'";
                                else if (i == 1)
                                    strPrintType = "'DUPLICATE'";
                                else
                                    strPrintType = "'TRIPLICATE'";

                                String printerName = printDocument1.PrinterSettings.PrinterName;
                                ReportDocument cryRpt = new ReportDocument();
                                string strReportPath = (Application.StartupPath + "\\SaleOrgOnLetter.rpt");
                                cryRpt.Load(strReportPath);
                                // This case logs on with one SetDatabaseLogon call that gives a
                                // fixed login and database name, instead of applying
                                // connectionInfo table by table. Only the server name comes from
                                // GeneralClass.
                                cryRpt.SetDatabaseLogon("sa", "<db-password>", GeneralClass.ServerNameReport, "DratavioData");

                                cryRpt.DataDefinition.FormulaFields["PrintType"].Text = strPrintType;
                                if (GeneralClass.CompTaxType == "PROD")
                                    cryRpt.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                else
                                cryRpt.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                cryRpt.PrintOptions.PrinterName = printerName;
                                cryRpt.PrintToPrinter(1, true, 0, 0);

                            }
                        }
                        break;
                    // Format 10 runs the same steps as format 5 but stops after the ORIGINAL and
                    // DUPLICATE passes.
                    case 10://ORG AND DUP
                        strPrintType = "";

                        printDialog1.Document = printDocument1;
                        if (printDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                if (i == 0)
                                    strPrintType = "'ORIGINAL'";
                                else if (i == 1)
                                    strPrintType = "'DUPLICATE'";

                                String printerName = printDocument1.PrinterSettings.PrinterName;
                                ReportDocument cryRpt = new ReportDocument();
                                string strReportPath;
                                if (dgvList.Visible || GeneralClass.CompSubType == "Woolen")
                                {
                                    strReportPath = (Application.StartupPath + "\\" + GeneralClass.SaleReportFileNameWHS);
                                    cryRpt.Load(strReportPath);
                                }
                                else
                                {
                                    strReportPath = (Application.StartupPath + "\\" + GeneralClass.SaleReportFileNameRetail);
                                    cryRpt.Load(strReportPath);
                                }
                                cryRpt.DataDefinition.FormulaFields["PrintType"].Text = strPrintType;

                                Database crDatabase = cryRpt.Database;
                                CrystalDecisions.CrystalReports.Engine.Tables crTables = crDatabase.Tables;
                                foreach (Table table in crTables)
                                {
                                    TableLogOnInfo crtableLogoninfo = table.LogOnInfo;
                                    crtableLogoninfo.ConnectionInfo = connectionInfo;
                                    table.ApplyLogOnInfo(crtableLogoninfo);

                                }
                                if (GeneralClass.CompTaxType == "PROD")
                                    cryRpt.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                else
                                cryRpt.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                cryRpt.PrintOptions.PrinterName = printerName;
                                cryRpt.PrintToPrinter(1, true, 0, 0);
                            }
                        }
                        break;
                    // Format 11 does a single ORIGINAL pass with the same layout choice, logon and
                    // selection as format 5.
                    case 11://PRINT ORIGINAL ONLY..

                        strPrintType = "";

                        printDialog1.Document = printDocument1;
                        if (printDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                                strPrintType = "'ORIGINAL'";
                                

                                String printerName = printDocument1.PrinterSettings.PrinterName;
                                ReportDocument cryRpt = new ReportDocument();
                                string strReportPath;
                                if (dgvList.Visible || GeneralClass.CompSubType == "Woolen")
                                {
                                    strReportPath = (Application.StartupPath + "\\" + GeneralClass.SaleReportFileNameWHS);
                                    cryRpt.Load(strReportPath);
                                }
                                else
                                {
                                    strReportPath = (Application.StartupPath + "\\" + GeneralClass.SaleReportFileNameRetail);
                                    cryRpt.Load(strReportPath);
                                }
                                cryRpt.DataDefinition.FormulaFields["PrintType"].Text = strPrintType;

                                Database crDatabase = cryRpt.Database;
                                CrystalDecisions.CrystalReports.Engine.Tables crTables = crDatabase.Tables;
                                foreach (Table table in crTables)
                                {
                                    TableLogOnInfo crtableLogoninfo = table.LogOnInfo;
                                    crtableLogoninfo.ConnectionInfo = connectionInfo;
                                    table.ApplyLogOnInfo(crtableLogoninfo);

                                }
                                if (GeneralClass.CompTaxType == "PROD")
                                    cryRpt.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                else
                                cryRpt.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                cryRpt.PrintOptions.PrinterName = printerName;
                                cryRpt.PrintToPrinter(1, true, 0, 0);
                            
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Enter on the table box and Enter in the table checklist run the same steps: load the
        /// checked tables' KOT lines, then move focus to the cash party.
        /// </summary>
        private void cbTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                ProcessForFillProductsOfKot();
                cbCashParty.Focus();
            }
        }

        /// <summary>
        /// Collects the checked dining tables, finds their KOTs that still have a positive pending
        /// quantity for the current company, and adds each one to the bill through insertKOT.
        /// </summary>
        private void ProcessForFillProductsOfKot()
        {
            try
            {
                String strtableNo = "";
                for (int i = 0; i < chlTable.Items.Count; i++)
                {
                    if (chlTable.GetItemChecked(i) == true)
                    {
                        // Each checked table name is quoted, with inner quotes doubled, and
                        // followed by ", ".
                        strtableNo = strtableNo + "'" + chlTable.Items[i].ToString().Replace("'", "''") + "', ";
                    }
                }
                if (strtableNo != "")
                {
                    // The trims turn the list into what fits inside the query's own quotes. For
                    // tables T1 and T2, "'T1', 'T2', " loses its last three characters to give
                    // "'T1', 'T2", then its first quote to give "T1', 'T2". Inside IN ('...') this
                    // becomes IN ('T1', 'T2').
                    strtableNo = strtableNo.ToString().Substring(0, strtableNo.ToString().Length - 3);
                    strtableNo = strtableNo.ToString().Substring(1, strtableNo.ToString().Length - 1);
                }
                List<string> TblCollection = new List<string>();
                DataTable dtTblCollection = new DataTable();
                // When no table is checked the list stays empty, so the IN clause is ('') and only
                // tables stored with an empty number can match.
                SQL = " Select Distinct tKotDetails.KotNo as KotNo from tKotDetails Join tKot on tKotDetails.KotNo=tKot.KotNo "
                    + " Where KotPQty > 0 and tKotDetails.CompId='" + Convert.ToString(GeneralClass.CompID).Replace("'", "''") + "' and KotTableNo IN ('" + strtableNo + "') ";
                DataTable dtKots = GeneralClass.SelectionQuery(SQL);
                List<string> kotNos = dtKots.AsEnumerable().Select(d => d["KotNo"].ToString()).ToList<string>();
                String OrNo = String.Empty;
                int rr = 1;
                Array.ForEach(kotNos.ToArray(),
                    a => 
                    { 
                        // Each KOT is checked again for pending lines before insertKOT is called
                        // with a null first argument and the KOT number.
                        DataTable dt = GeneralClass.SelectionQuery(" Select * from tKotDetails Where KotPQty > 0 and KotNo='" + a.Replace("'", "''") + "' "); 
                        if (dt.Rows.Count > 0) 
                        { 
                            insertKOT(null, a);
                        } 
                        OrNo = "";
                        
                        rr = rr + 1;
                    }
                    );
                // The table box shows the chosen tables with the quotes removed, for example "T1,
                // T2".
                txtTableNos.Text = strtableNo.Replace("'","");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // fillGrandTotal sits outside the try block, so totals are recomputed even when a
            // query or insert fails.
            fillGrandTotal();
        }

        /// <summary>
        /// The table checklist grows to 222 pixels and turns orange while it has focus. On leaving,
        /// it shrinks back to a 25-pixel strip.
        /// </summary>
        private void chlTable_Enter(object sender, EventArgs e)
        {
            chlTable.Height = 222;
            chlTable.ForeColor = Color.DarkOrange;
        }

        private void chlTable_Leave(object sender, EventArgs e)
        {
            chlTable.Height = 25;
            chlTable.ForeColor = Color.Black;
        }

        private void chlTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == '\r')
            {
                ProcessForFillProductsOfKot();
                cbCashParty.Focus();
            }
        }

        /// <summary>
        /// Deleting the bill requires a reason. A blank or whitespace-only reason shows a warning,
        /// and DeleMainFunc is not called.
        /// </summary>
        private void txtReasonOfDelete_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtReasonOfDelete.Text.Trim() != "")
                    DeleMainFunc();
                else
                    MessageBox.Show("Reason Can't be Blank !!!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Enter on the in-time goes to the out-time, and Enter there goes to the discount
        /// percentage.
        /// </summary>
        private void dtpInTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                dtpOutTime.Focus();
        }

        private void dtpOutTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtDiscountPer.Focus();
        }

        /// <summary>
        /// Disposes the designer's components container when disposing is true and it exists, then
        /// lets Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
