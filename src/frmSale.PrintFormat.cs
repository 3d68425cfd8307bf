/*
 * Prints, previews or exports the current sale invoice or challan when Enter is pressed in the
 * print-format combo box, and also handles the discount text boxes and the challan-to-bill panel
 * buttons. cbSaTypeBCH chooses between the invoice branch (index 0) and the challan branch (any
 * other index), and cbPrintFormat's index then picks one path. Preview paths store the invoice
 * type and the wholesale/retail choice in GeneralClass statics and then show a report form, so
 * those values must be set before Show. Direct-print and PDF paths load a Crystal ReportDocument,
 * point its tables at the GeneralClass connection, set a PrintType formula and filter on the
 * number held in GeneralClass.repvar. The EnterKeyPressedForPrint flag is raised at the start of a
 * print run and cleared on every exit, including the catch block.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Diagnostics;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {

        /// <summary>
        /// Runs on every key typed into cbPrintFormat but acts only on Enter. Any exception thrown
        /// while building, loading, logging on to or printing a report is caught at the bottom,
        /// where the guard flag is cleared and a warning box is shown, so a failure never leaves
        /// Enter blocked. For example, pressing Enter with the grid shown but no current row throws
        /// while reading the cell, and the user sees "Printing Problem" and can try again.
        /// </summary>
        private void cbPrintFormat_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Everything below, dialogs and report calls included, is inside this try, so the
            // catch block is the single failure exit for both the invoice and the challan
            // branches.
            try
            {
                Database crDatabase;
                CrystalDecisions.CrystalReports.Engine.Tables crTables;
                // Built for every key press, before the Enter test, from GeneralClass server,
                // database, user and password. Only the paths that use per-table log-on read it;
                // the letterhead path in case 9 logs on another way.
                ConnectionInfo crConnectionInfo = new ConnectionInfo();
                crConnectionInfo.ServerName = GeneralClass.ServerNameReport;
                crConnectionInfo.DatabaseName = GeneralClass.DataBaseName;
                crConnectionInfo.UserID = GeneralClass.DataBaseUser;
                crConnectionInfo.Password = GeneralClass.DataBasePassword;

                // Two conditions must both hold: the key is Enter and no print run is marked as
                // active. Other keys fall through with no effect. An Enter that reaches this
                // handler while the flag is still true is ignored.
                if ((e.KeyChar == (char)Keys.Enter) && (!this.EnterKeyPressedForPrint))
                {
                    // Raised before any dialog or report form opens, and lowered again in each
                    // case, after each switch and in the catch block.
                    this.EnterKeyPressedForPrint = true;
                    // SelectedIndex 0 selects the sale invoice reports. Any other value, including
                    // -1 when nothing is selected, goes to the challan branch further down.
                    if (cbSaTypeBCH.SelectedIndex == 0)
                    {

                        // When the list grid is visible, the wholesale/retail choice comes from
                        // the grid's current row. Otherwise it comes from the invoice-type combo
                        // box. The result is stored in GeneralClass.SaleInvTypeWhsRtl before any
                        // case runs.
                        if (dgvList.Visible == true)
                        {
                            // Reads column 2 of the current row, trimmed and compared
                            // case-sensitively. "WholeSale " becomes WholeSale, while "wholesale"
                            // or "Retail" become Retail. A null CurrentRow or a null cell value
                            // throws here and is handled by the catch block.
                            if (dgvList.CurrentRow.Cells[2].Value.ToString().Trim().Equals("WholeSale"))
                                GeneralClass.SaleInvTypeWhsRtl = "WholeSale"; else GeneralClass.SaleInvTypeWhsRtl = "Retail";

                        }
                        else
                        {
                            // Index 1 of cbInvoiceType counts as wholesale. Every other index, -1
                            // included, is treated as retail.
                            if (cbInvoiceType.SelectedIndex == 1)
                                GeneralClass.SaleInvTypeWhsRtl = "WholeSale"; else GeneralClass.SaleInvTypeWhsRtl = "Retail";
                        }
                        // Cases 0 to 4, 6 to 8, 14, 16 and 17 open a viewer form. Cases 5, 9, 10,
                        // 11, 12 and 15 print directly after a printer dialog. Case 13 exports a
                        // PDF. Any other index does nothing, and the reset after the switch
                        // releases the Enter guard whichever case ran.
                        switch (cbPrintFormat.SelectedIndex)
                        {
                            // Finished-goods preview. The form class depends on cbInvoiceType
                            // alone, even when the grid is visible. Index 1 opens RptSale and
                            // anything else opens RptSaleRetail, both with the same "FG" type.
                            case 0:

                                if (cbInvoiceType.SelectedIndex == 1)
                                {
                                    {
                                        // The type string is set before the form is created, so it
                                        // is already in place when the form is constructed and
                                        // shown.
                                        GeneralClass.RepSaleInvoiceType = "FG";
                                        RptSale R = new RptSale();
                                        // Makes the report window a child of the same MDI
                                        // container as this form rather than a separate top-level
                                        // window.
                                        R.MdiParent = MdiParent;
                                        R.Show();
                                    }
                                               
                                }
                                else
                                {
                                            GeneralClass.RepSaleInvoiceType = "FG";
                                            RptSaleRetail R = new RptSaleRetail();
                                            R.MdiParent = MdiParent;
                                            R.Show();
                                   
                                }
                                // Each preview case clears the flag itself. Show does not block,
                                // so the flag drops as soon as the viewer window opens.
                                this.EnterKeyPressedForPrint = false;
                                break;

                            // Cases 1 to 4 differ from each other only in the type string handed
                            // to RptSale: "RM", "PM", "Free" and "403".
                            case 1:
                                GeneralClass.RepSaleInvoiceType = "RM";

                                RptSale R1 = new RptSale();
                                R1.MdiParent = MdiParent;
                                R1.Show();
                                this.EnterKeyPressedForPrint = false;
                                break;
                            case 2:
                                GeneralClass.RepSaleInvoiceType = "PM";

                                RptSale R2 = new RptSale();
                                R2.MdiParent = MdiParent;
                                R2.Show();
                                this.EnterKeyPressedForPrint = false;
                                break;
                            case 3:
                                GeneralClass.RepSaleInvoiceType = "Free";

                                RptSale R3 = new RptSale();
                                R3.MdiParent = MdiParent;
                                R3.Show();
                                this.EnterKeyPressedForPrint = false;
                                break;
                            case 4:


                                GeneralClass.RepSaleInvoiceType = "403";
                                RptSale R4 = new RptSale();
                                R4.MdiParent = MdiParent;
                                R4.Show();
                                this.EnterKeyPressedForPrint = false;
                                break;
                            // Prints three separate jobs after one printer dialog, marked
                            // ORIGINAL, DUPLICATE and TRIPLICATE in that order. If the dialog is
                            // cancelled, nothing prints and only the flag is cleared.
                            case 5:
                                {
                                    string Ptype = "";

                                    // Attaching printDocument1 makes the dialog edit that
                                    // document's PrinterSettings, so the printer the user picks is
                                    // read back from printDocument1 inside the loop.
                                    printDialog1.Document = printDocument1;
                                    if (printDialog1.ShowDialog() == DialogResult.OK)
                                    {
                                        // k runs 0, 1, 2, giving one print job per copy label. If
                                        // copy 2 fails, copies 0 and 1 have already printed, and
                                        // the exception skips the rest of the loop.
                                        for (int k = 0; k < 3; k++)
                                        {

                                            // The single quotes are part of the text because
                                            // formula text is Crystal formula syntax, in which a
                                            // string constant must be quoted.
                                            if (k == 0)
                                                Ptype = "'ORIGINAL'";
                                            else if (k == 1)
                                                Ptype = "'DUPLICATE'";
                                            else
                                                Ptype = "'TRIPLICATE'";
                                            string prtName = printDocument1.PrinterSettings.PrinterName;
                                            // A new ReportDocument is loaded on every pass, and it
                                            // is closed and disposed at the end of that same pass.
                                            ReportDocument crystalReport2 = new ReportDocument();
                                            

                                            // Chooses the layout file in the same way as the
                                            // wholesale/retail choice above: the grid row's column
                                            // 2 when the grid is visible, otherwise cbInvoiceType
                                            // index 1. The chosen path is taken from GeneralClass.
                                            if (dgvList.Visible == true)
                                            {
                                                if (dgvList.CurrentRow.Cells[2].Value.ToString().Trim().Equals("WholeSale"))
                                                    
                                                    crystalReport2.Load(GeneralClass.SaleReportFileNameWHS);
                                                else

                                                    crystalReport2.Load(GeneralClass.SaleReportFileNameRetail);
                                            }
                                            else
                                            {
                                                if (cbInvoiceType.SelectedIndex == 1)
                                                    crystalReport2.Load(GeneralClass.SaleReportFileNameWHS);
                                                else
                                                    crystalReport2.Load(GeneralClass.SaleReportFileNameRetail);
                                            }
                                            // The report must define a formula field named
                                            // PrintType. Its text is replaced by this copy's
                                            // label.
                                            crystalReport2.DataDefinition.FormulaFields["PrintType"].Text = Ptype;
                                            crDatabase = crystalReport2.Database;
                                            crTables = crDatabase.Tables;
                                            // Applies the GeneralClass connection to each table in
                                            // turn, so every table queries the configured server
                                            // and database instead of the connection saved with
                                            // the report file.
                                            foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                                            {
                                                TableLogOnInfo crtableLogoninfo = crTable.LogOnInfo;
                                                crtableLogoninfo.ConnectionInfo = crConnectionInfo;
                                                crTable.ApplyLogOnInfo(crtableLogoninfo);
                                            }

                                            // A CompTaxType of exactly "PROD" filters on the
                                            // V_SaleRepProd view. Any other value, null included,
                                            // filters on V_SalRep. Both filter on the invoice
                                            // number in GeneralClass.repvar.
                                            if ( GeneralClass.CompTaxType == "PROD")
                                            {
                                                crystalReport2.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                            }

                                            else
                                                crystalReport2.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                            // The printer chosen in the dialog is copied onto the
                                            // report, so every pass goes to the same printer.
                                            crystalReport2.PrintOptions.PrinterName = prtName;
                                            // Prints one collated copy. A start page and end page
                                            // of 0 mean all pages. The three labelled copies come
                                            // from the loop, not from the copy count.
                                            crystalReport2.PrintToPrinter(1, true, 0, 0);
                                            // After each job, every running process named crw32 is
                                            // killed. Because this sits inside the loop, it runs
                                            // once per copy.
                                            foreach (System.Diagnostics.Process PROC in System.Diagnostics.Process.GetProcessesByName("crw32"))// // FOR CRYSTAL REPORT
                                            {
                                                Process PRO = PROC;
                                                PRO.Kill();
                                            }
                                            // Close and Dispose release this pass's report before
                                            // the next pass creates a fresh one.
                                            crystalReport2.Close();
                                            crystalReport2.Dispose();
                                        }
                                    }
                                    // Cleared whether the dialog was accepted or cancelled.
                                    this.EnterKeyPressedForPrint = false;
                                    break;
                                }
                            // Cases 6 to 8 open the RptSale viewer with letterhead types for
                            // original, duplicate and triplicate.
                            case 6:
                                {

                                    GeneralClass.RepSaleInvoiceType = "Org(LetterHead)";
                                    RptSale R6 = new RptSale();
                                    R6.MdiParent = MdiParent;
                                    R6.Show();
                                    this.EnterKeyPressedForPrint = false;
                                    break;
                                }
                            case 7:
                                {
                                    GeneralClass.RepSaleInvoiceType = "Dup(LetterHead)";
                                    RptSale R7 = new RptSale();
                                    R7.MdiParent = MdiParent;
                                    R7.Show();
                                    this.EnterKeyPressedForPrint = false;
                                    break;
                                }
                            case 8:
                                {
                                    GeneralClass.RepSaleInvoiceType = "Tri(LetterHead)";
                                    RptSale R8 = new RptSale();
                                    R8.MdiParent = MdiParent;
                                    R8.Show();
                                    this.EnterKeyPressedForPrint = false;
                                    break;
                                }
                            // Three labelled letterhead copies, like case 5. The layout here is
                            // the fixed file SaleOrgOnLetter.rpt, so the wholesale/retail choice
                            // made above has no effect on it.
                            case 9:
                                {
                                    string Ptype = "";

                                    printDialog1.Document = printDocument1;
                                    if (printDialog1.ShowDialog() == DialogResult.OK)
                                    {
                                        for (int k = 0; k < 3; k++)
                                        {

                                            if (k == 0)
                                                Ptype = "'ORIGINAL'";
                                            else if (k == 1)
                                                Ptype = "'DUPLICATE'";
                                            else
                                                Ptype = "'TRIPLICATE'";
                                            string prtName = printDocument1.PrinterSettings.PrinterName;
                                            ReportDocument crystalReport2 = new ReportDocument();
                                            crystalReport2.Load("SaleOrgOnLetter.rpt");
                                            // Logs on through SetDatabaseLogon with a user,
                                            // password and database name written inline and the
                                            // server from GeneralClass, instead of applying
                                            // crConnectionInfo to each table.
                                            crystalReport2.SetDatabaseLogon("sa", "<DB_PASSWORD>", GeneralClass.ServerNameReport, "DratavioData");
                                            crystalReport2.DataDefinition.FormulaFields["PrintType"].Text = Ptype;
                                            if (GeneralClass.CompTaxType == "PROD")
                                            {
                                                crystalReport2.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                            }

                                            else
                                                crystalReport2.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";

                                            crystalReport2.PrintOptions.PrinterName = prtName;
                                            // No crw32 processes are killed in this case. Each
                                            // report is just closed and disposed after printing.
                                            crystalReport2.PrintToPrinter(1, true, 0, 0);
                                            crystalReport2.Close();
                                            crystalReport2.Dispose();
                                        }
                                    }
                                    this.EnterKeyPressedForPrint = false;
                                    break;
                                }
                            // Like case 5, but with two passes: ORIGINAL and DUPLICATE.
                            case 10:
                                {
                                    string Ptype = "";

                                    printDialog1.Document = printDocument1;
                                    if (printDialog1.ShowDialog() == DialogResult.OK)
                                    {
                                        // k is only 0 or 1, so one of the two branches below
                                        // always sets Ptype.
                                        for (int k = 0; k < 2; k++)
                                        {

                                            if (k == 0)
                                                Ptype = "'ORIGINAL'";
                                            else if (k == 1)
                                                Ptype = "'DUPLICATE'";
                                            string prtName = printDocument1.PrinterSettings.PrinterName;
                                            ReportDocument crystalReport2 = new ReportDocument();
                                            

                                            if (dgvList.Visible == true)
                                            {
                                                if (dgvList.CurrentRow.Cells[2].Value.ToString().Trim().Equals("WholeSale"))
                                                    crystalReport2.Load(GeneralClass.SaleReportFileNameWHS);
                                                else
                                                    crystalReport2.Load(GeneralClass.SaleReportFileNameRetail);
                                            }
                                            else
                                            {
                                                if (cbInvoiceType.SelectedIndex == 1)
                                                    crystalReport2.Load(GeneralClass.SaleReportFileNameWHS);
                                                else
                                                    crystalReport2.Load(GeneralClass.SaleReportFileNameRetail);
                                            }
                                            crystalReport2.DataDefinition.FormulaFields["PrintType"].Text = Ptype;
                                            crDatabase = crystalReport2.Database;
                                            crTables = crDatabase.Tables;
                                            foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                                            {
                                                TableLogOnInfo crtableLogoninfo = crTable.LogOnInfo;
                                                crtableLogoninfo.ConnectionInfo = crConnectionInfo;
                                                crTable.ApplyLogOnInfo(crtableLogoninfo);
                                            }

                                            if ( GeneralClass.CompTaxType == "PROD")
                                            {
                                                crystalReport2.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                            }

                                            else
                                                crystalReport2.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";

                                            crystalReport2.PrintOptions.PrinterName = prtName;
                                            crystalReport2.PrintToPrinter(1, true, 0, 0);
                                            foreach (System.Diagnostics.Process PROC in System.Diagnostics.Process.GetProcessesByName("crw32"))// // FOR CRYSTAL REPORT
                                            {
                                                Process PRO = PROC;
                                                PRO.Kill();
                                            }
                                            crystalReport2.Close();
                                            crystalReport2.Dispose();
                                        }
                                    }
                                    this.EnterKeyPressedForPrint = false;
                                    break;
                                }
                            // A single ORIGINAL print with the same layout choice, log-on, filter
                            // and crw32 kill as case 5, and no loop.
                            case 11:
                                {
                                    string Ptype = "";

                                    printDialog1.Document = printDocument1;
                                    if (printDialog1.ShowDialog() == DialogResult.OK)
                                    {

                                        // Fixed to ORIGINAL, since only one job is printed.
                                        Ptype = "'ORIGINAL'";
                                        string prtName = printDocument1.PrinterSettings.PrinterName;
                                        ReportDocument crystalReport2 = new ReportDocument();
                                        if (dgvList.Visible == true)
                                        {
                                            if (dgvList.CurrentRow.Cells[2].Value.ToString().Trim().Equals("WholeSale"))
                                                crystalReport2.Load(GeneralClass.SaleReportFileNameWHS);
                                            else
                                                crystalReport2.Load(GeneralClass.SaleReportFileNameRetail);
                                        }
                                        else
                                        {
                                            if (cbInvoiceType.SelectedIndex == 1)
                                                crystalReport2.Load(GeneralClass.SaleReportFileNameWHS);
                                            else
                                                crystalReport2.Load(GeneralClass.SaleReportFileNameRetail);
                                        }
                                        crystalReport2.DataDefinition.FormulaFields["PrintType"].Text = Ptype;
                                        crDatabase = crystalReport2.Database;
                                        crTables = crDatabase.Tables;
                                        foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                                        {
                                            TableLogOnInfo crtableLogoninfo = crTable.LogOnInfo;
                                            crtableLogoninfo.ConnectionInfo = crConnectionInfo;
                                            crTable.ApplyLogOnInfo(crtableLogoninfo);
                                        }

                                        if ( GeneralClass.CompTaxType == "PROD")
                                        {
                                            crystalReport2.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                        }

                                        else
                                            crystalReport2.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";

                                        crystalReport2.PrintOptions.PrinterName = prtName;

                                        crystalReport2.PrintToPrinter(1, true, 0, 0);
                                        foreach (System.Diagnostics.Process PROC in System.Diagnostics.Process.GetProcessesByName("crw32"))// // FOR CRYSTAL REPORT
                                        {
                                            Process PRO = PROC;
                                            PRO.Kill();
                                        }
                                        crystalReport2.Close();
                                        crystalReport2.Dispose();
                                    }
                                    this.EnterKeyPressedForPrint = false;
                                    break;
                                }
                            // A single ORIGINAL print of the bundle layout.
                            case 12:
                                {
                                    string Ptype = "";

                                    printDialog1.Document = printDocument1;
                                    if (printDialog1.ShowDialog() == DialogResult.OK)
                                    {

                                        Ptype = "'ORIGINAL'";
                                        string prtName = printDocument1.PrinterSettings.PrinterName;
                                        ReportDocument crystalReport2 = new ReportDocument();
                                        // Both branches load SaleBundle.rpt, so the grid and
                                        // invoice-type state make no difference to which file is
                                        // loaded.
                                        if (dgvList.Visible == true || cbInvoiceType.SelectedIndex == 1)
                                        {
                                            crystalReport2.Load("SaleBundle.rpt");
                                        }
                                        else
                                        {
                                            crystalReport2.Load("SaleBundle.rpt");
                                        }
                                        crystalReport2.DataDefinition.FormulaFields["PrintType"].Text = Ptype;
                                        crDatabase = crystalReport2.Database;
                                        crTables = crDatabase.Tables;
                                        foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                                        {
                                            TableLogOnInfo crtableLogoninfo = crTable.LogOnInfo;
                                            crtableLogoninfo.ConnectionInfo = crConnectionInfo;
                                            crTable.ApplyLogOnInfo(crtableLogoninfo);
                                        }
                                        if ( GeneralClass.CompTaxType == "PROD")
                                        {
                                            // The filter is on the V_SaleRepBundle view whatever
                                            // CompTaxType holds, since both branches assign the
                                            // same formula.
                                            crystalReport2.RecordSelectionFormula = "{V_SaleRepBundle.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                        }

                                        else
                                            crystalReport2.RecordSelectionFormula = "{V_SaleRepBundle.SalInvoiceNo}='" + GeneralClass.repvar + "' ";

                                        crystalReport2.PrintOptions.PrinterName = prtName;
                                        crystalReport2.PrintToPrinter(1, true, 0, 0);

                                        // Only Dispose is called here, with no Close and no crw32
                                        // kill.
                                        crystalReport2.Dispose();
                                    }
                                    this.EnterKeyPressedForPrint = false;
                                    break;
                                }
                            // Exports the report as a PDF file instead of printing it. Cancelling
                            // the save dialog writes nothing and only clears the flag.
                            case 13:
                                {
                                    // A new SaveFileDialog is created for each export. Its filter
                                    // limits the file list to .pdf files.
                                    SaveFileDialog pdfFile = new SaveFileDialog();
                                    pdfFile.Filter = "PDF Files (*.pdf), | *.pdf";

                                    if (pdfFile.ShowDialog() == DialogResult.OK)
                                    {
                                        ReportDocument crystalReport2 = new ReportDocument();
                                        // Differs from the printing cases here. A visible grid
                                        // always selects the wholesale file, whatever the current
                                        // row says, and otherwise cbInvoiceType index 1 selects
                                        // it.
                                        if (dgvList.Visible == true || cbInvoiceType.SelectedIndex == 1)
                                            crystalReport2.Load(GeneralClass.SaleReportFileNameWHS);
                                        else
                                            crystalReport2.Load(GeneralClass.SaleReportFileNameRetail);

                                        // PrintType is not set for the export, so that formula
                                        // keeps whatever text the report file defines.
                                        crDatabase = crystalReport2.Database;
                                        crTables = crDatabase.Tables;
                                        foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                                        {
                                            TableLogOnInfo crtableLogoninfo = crTable.LogOnInfo;
                                            crtableLogoninfo.ConnectionInfo = crConnectionInfo;
                                            crTable.ApplyLogOnInfo(crtableLogoninfo);
                                        }
                                        if ( GeneralClass.CompTaxType == "PROD")
                                        {
                                            crystalReport2.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                        }

                                        else
                                            crystalReport2.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";

                                        // Writes to the path chosen in the save dialog. A failure
                                        // here goes to the catch block, so the success box below
                                        // is only shown once the export has returned.
                                        crystalReport2.ExportToDisk(ExportFormatType.PortableDocFormat, pdfFile.FileName);
                                        crystalReport2.Dispose();
                                        MessageBox.Show("Pdf Created & Saved Successfully", "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    }
                                    this.EnterKeyPressedForPrint = false;
                                    break;
                                }
                            // Opens the RptSale viewer with the HSN type.
                            case 14:
                                {
                                    GeneralClass.RepSaleInvoiceType = "HSN Wise Details";
                                    RptSale R14 = new RptSale();
                                    R14.MdiParent = MdiParent;
                                    R14.Show();
                                    this.EnterKeyPressedForPrint = false;
                                    break;
                                }
                            // A single print marked DUPLICATE, with the same layout choice,
                            // log-on, filter and crw32 kill as case 11.
                            case 15:
                                {
                                    string Ptype = "";

                                    printDialog1.Document = printDocument1;
                                    if (printDialog1.ShowDialog() == DialogResult.OK)
                                    {

                                        Ptype = "'DUPLICATE'";
                                        string prtName = printDocument1.PrinterSettings.PrinterName;
                                        ReportDocument crystalReport2 = new ReportDocument();
                                        if (dgvList.Visible == true)
                                        {
                                            if (dgvList.CurrentRow.Cells[2].Value.ToString().Trim().Equals("WholeSale"))
                                                crystalReport2.Load(GeneralClass.SaleReportFileNameWHS);
                                            else
                                                crystalReport2.Load(GeneralClass.SaleReportFileNameRetail);
                                        }
                                        else
                                        {
                                            if (cbInvoiceType.SelectedIndex == 1)
                                                crystalReport2.Load(GeneralClass.SaleReportFileNameWHS);
                                            else
                                                crystalReport2.Load(GeneralClass.SaleReportFileNameRetail);
                                        }
                                        crystalReport2.DataDefinition.FormulaFields["PrintType"].Text = Ptype;
                                        crDatabase = crystalReport2.Database;
                                        crTables = crDatabase.Tables;
                                        foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                                        {
                                            TableLogOnInfo crtableLogoninfo = crTable.LogOnInfo;
                                            crtableLogoninfo.ConnectionInfo = crConnectionInfo;
                                            crTable.ApplyLogOnInfo(crtableLogoninfo);
                                        }
                                        if ( GeneralClass.CompTaxType == "PROD")
                                        {
                                            crystalReport2.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                                        }

                                        else
                                            crystalReport2.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";

                                        crystalReport2.PrintOptions.PrinterName = prtName;
                                        crystalReport2.PrintToPrinter(1, true, 0, 0);
                                        foreach (System.Diagnostics.Process PROC in System.Diagnostics.Process.GetProcessesByName("crw32"))// // FOR CRYSTAL REPORT
                                        {
                                            Process PRO = PROC;
                                            PRO.Kill();
                                        }
                                        crystalReport2.Close();
                                        crystalReport2.Dispose();
                                    }
                                    this.EnterKeyPressedForPrint = false;
                                    break;
                                }
                            // Opens the RptSale viewer with the single-preview type.
                            case 16:
                                GeneralClass.RepSaleInvoiceType = "Single (Preview)";
                                RptSale R9 = new RptSale();
                                R9.MdiParent = MdiParent;
                                R9.Show();
                                this.EnterKeyPressedForPrint = false;
                                break;

                            // Before opening the packing-label viewer, the wholesale/retail value
                            // is worked out again with the same rule used before the switch.
                            case 17:
                                if (dgvList.Visible == true)
                                {
                                    if (dgvList.CurrentRow.Cells[2].Value.ToString().Trim().Equals("WholeSale"))
                                        GeneralClass.SaleInvTypeWhsRtl = "WholeSale"; else GeneralClass.SaleInvTypeWhsRtl = "Retail";
                                }
                                else
                                {
                                    if (cbInvoiceType.SelectedIndex == 1)
                                        GeneralClass.SaleInvTypeWhsRtl = "WholeSale"; else GeneralClass.SaleInvTypeWhsRtl = "Retail";
                                }
                                GeneralClass.RepSaleInvoiceType = "Packing Label";
                                RptSale R10 = new RptSale();
                                R10.MdiParent = MdiParent;
                                R10.Show();
                                this.EnterKeyPressedForPrint = false;
                                break;
                        }
                        // Covers indexes that have no case, such as -1 or 18, which run nothing
                        // and would otherwise leave Enter blocked.
                        this.EnterKeyPressedForPrint = false;
                    }
                    else
                    {
                        // Challan formats. Only indexes 0 to 5, 10, 11, 13 and 16 have cases, and
                        // all other indexes do nothing. Apart from 16, these cases leave the flag
                        // alone and rely on the reset after the switch.
                        switch (cbPrintFormat.SelectedIndex)
                        {
                            // Cases 0 to 3 open the RptSaleChallan viewer with the same type
                            // strings as invoice cases 0 to 3. Case 0 does not branch on
                            // cbInvoiceType.
                            case 0:
                                GeneralClass.RepSaleInvoiceType = "FG";
                                RptSaleChallan R = new RptSaleChallan();
                                R.MdiParent = MdiParent;
                                R.Show();
                                break;
                            case 1:
                                GeneralClass.RepSaleInvoiceType = "RM";

                                RptSaleChallan R1 = new RptSaleChallan();
                                R1.MdiParent = MdiParent;
                                R1.Show();
                                break;
                            case 2:
                                GeneralClass.RepSaleInvoiceType = "PM";

                                RptSaleChallan R2 = new RptSaleChallan();
                                R2.MdiParent = MdiParent;
                                R2.Show();
                                break;
                            case 3:
                                GeneralClass.RepSaleInvoiceType = "Free";

                                RptSaleChallan R3 = new RptSaleChallan();
                                R3.MdiParent = MdiParent;
                                R3.Show();
                                break;
                            // Index 4 is listed but does nothing.
                            case 4:
                                break;
                            // Three labelled challan copies, always from SaleChallan.rpt, with
                            // per-table log-on and no crw32 kill.
                            case 5:
                                {
                                    string Ptype = "";

                                    printDialog1.Document = printDocument1;
                                    if (printDialog1.ShowDialog() == DialogResult.OK)
                                    {
                                        for (int k = 0; k < 3; k++)
                                        {

                                            if (k == 0)
                                                Ptype = "'ORIGINAL'";
                                            else if (k == 1)
                                                Ptype = "'DUPLICATE'";
                                            else
                                                Ptype = "'TRIPLICATE'";
                                            string prtName = printDocument1.PrinterSettings.PrinterName;
                                            ReportDocument crystalReport2 = new ReportDocument();
                                            crystalReport2.Load("SaleChallan.rpt");

                                            crystalReport2.DataDefinition.FormulaFields["PrintType"].Text = Ptype;
                                            crDatabase = crystalReport2.Database;
                                            crTables = crDatabase.Tables;
                                            foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                                            {
                                                TableLogOnInfo crtableLogoninfo = crTable.LogOnInfo;
                                                crtableLogoninfo.ConnectionInfo = crConnectionInfo;
                                                crTable.ApplyLogOnInfo(crtableLogoninfo);
                                            }

                                            if ( GeneralClass.CompTaxType == "PROD")
                                            {
                                                // Both CompTaxType branches filter V_SaleChRep on
                                                // the challan number, so in this branch
                                                // GeneralClass.repvar is matched against challan
                                                // numbers, not invoice numbers.
                                                crystalReport2.RecordSelectionFormula = "{V_SaleChRep.SchChallanNo}='" + GeneralClass.repvar + "' ";
                                            }

                                            else
                                                crystalReport2.RecordSelectionFormula = "{V_SaleChRep.SchChallanNo}='" + GeneralClass.repvar + "' ";

                                            crystalReport2.PrintOptions.PrinterName = prtName;
                                            crystalReport2.PrintToPrinter(1, true, 0, 0);

                                            crystalReport2.Close();
                                            crystalReport2.Dispose();
                                        }
                                    }
                                    break;
                                }
                            // Two labelled challan copies, ORIGINAL and DUPLICATE, from the same
                            // file and filter as case 5.
                            case 10:
                                {
                                    string Ptype = "";

                                    printDialog1.Document = printDocument1;
                                    if (printDialog1.ShowDialog() == DialogResult.OK)
                                    {
                                        for (int k = 0; k < 2; k++)
                                        {

                                            if (k == 0)
                                                Ptype = "'ORIGINAL'";
                                            else if (k == 1)
                                                Ptype = "'DUPLICATE'";
                                            string prtName = printDocument1.PrinterSettings.PrinterName;
                                            ReportDocument crystalReport2 = new ReportDocument();
                                            crystalReport2.Load("SaleChallan.rpt");

                                            crystalReport2.DataDefinition.FormulaFields["PrintType"].Text = Ptype;
                                            crDatabase = crystalReport2.Database;
                                            crTables = crDatabase.Tables;
                                            foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                                            {
                                                TableLogOnInfo crtableLogoninfo = crTable.LogOnInfo;
                                                crtableLogoninfo.ConnectionInfo = crConnectionInfo;
                                                crTable.ApplyLogOnInfo(crtableLogoninfo);
                                            }

                                            if ( GeneralClass.CompTaxType == "PROD")
                                            {
                                                crystalReport2.RecordSelectionFormula = "{V_SaleChRep.SchChallanNo}='" + GeneralClass.repvar + "' ";
                                            }

                                            else
                                                crystalReport2.RecordSelectionFormula = "{V_SaleChRep.SchChallanNo}='" + GeneralClass.repvar + "' ";

                                            crystalReport2.PrintOptions.PrinterName = prtName;
                                            crystalReport2.PrintToPrinter(1, true, 0, 0);
                                            crystalReport2.Close();
                                            crystalReport2.Dispose();
                                        }
                                    }
                                    break;
                                }
                            // One ORIGINAL challan print. Unlike cases 5 and 10 of this branch, it
                            // kills crw32 processes after printing.
                            case 11:
                                {
                                    string Ptype = "";

                                    printDialog1.Document = printDocument1;
                                    if (printDialog1.ShowDialog() == DialogResult.OK)
                                    {

                                        Ptype = "'ORIGINAL'";
                                        string prtName = printDocument1.PrinterSettings.PrinterName;
                                        ReportDocument crystalReport2 = new ReportDocument();
                                        crystalReport2.Load("SaleChallan.rpt");


                                        crystalReport2.DataDefinition.FormulaFields["PrintType"].Text = Ptype;
                                        crDatabase = crystalReport2.Database;
                                        crTables = crDatabase.Tables;
                                        foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                                        {
                                            TableLogOnInfo crtableLogoninfo = crTable.LogOnInfo;
                                            crtableLogoninfo.ConnectionInfo = crConnectionInfo;
                                            crTable.ApplyLogOnInfo(crtableLogoninfo);
                                        }

                                        if ( GeneralClass.CompTaxType == "PROD")
                                        {
                                            crystalReport2.RecordSelectionFormula = "{V_SaleChRep.SchChallanNo}='" + GeneralClass.repvar + "' ";
                                        }

                                        else
                                            crystalReport2.RecordSelectionFormula = "{V_SaleChRep.SchChallanNo}='" + GeneralClass.repvar + "' ";

                                        crystalReport2.PrintOptions.PrinterName = prtName;
                                        crystalReport2.PrintToPrinter(1, true, 0, 0);
                                        foreach (System.Diagnostics.Process PROC in System.Diagnostics.Process.GetProcessesByName("crw32"))// // FOR CRYSTAL REPORT
                                        {
                                            Process PRO = PROC;
                                            PRO.Kill();
                                        }
                                        crystalReport2.Close();
                                        crystalReport2.Dispose();
                                    }
                                    break;
                                }
                            // Exports the challan as a PDF file. As in the invoice export,
                            // PrintType is not set.
                            case 13:
                                {
                                    SaveFileDialog pdfFile = new SaveFileDialog();
                                    pdfFile.Filter = "PDF Files (*.pdf), | *.pdf";

                                    if (pdfFile.ShowDialog() == DialogResult.OK)
                                    {
                                        ReportDocument crystalReport2 = new ReportDocument();
                                        crystalReport2.Load("SaleChallan.rpt");

                                        crDatabase = crystalReport2.Database;
                                        crTables = crDatabase.Tables;
                                        foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                                        {
                                            TableLogOnInfo crtableLogoninfo = crTable.LogOnInfo;
                                            crtableLogoninfo.ConnectionInfo = crConnectionInfo;
                                            crTable.ApplyLogOnInfo(crtableLogoninfo);
                                        }

                                        // Assigned directly, with no CompTaxType test, since the
                                        // challan filter is the same either way.
                                        crystalReport2.RecordSelectionFormula = "{V_SaleChRep.SchChallanNo}='" + GeneralClass.repvar + "' ";

                                        crystalReport2.ExportToDisk(ExportFormatType.PortableDocFormat, pdfFile.FileName);
                                        crystalReport2.Dispose();
                                        MessageBox.Show("Pdf Created & Saved Successfully", "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    }
                                    break;
                                }
                            // Challan preview with the single-preview type. It clears the flag
                            // itself, as well as through the reset below.
                            case 16:
                                GeneralClass.RepSaleInvoiceType = "Single (Preview)";
                                RptSaleChallan R9 = new RptSaleChallan();
                                R9.MdiParent = MdiParent;
                                R9.Show();
                                this.EnterKeyPressedForPrint = false;
                                break;
                        }
                        // Runs after every challan case, including indexes that have no case.
                        this.EnterKeyPressedForPrint = false;

                    }
                }
            }

            catch (Exception ex)
            {
                // Clears the guard so that the next Enter can start a new run, then reports the
                // exception message. Reports already printed by earlier passes of a loop stay
                // printed.
                this.EnterKeyPressedForPrint = false;
                MessageBox.Show("Printing Problem \n\n" + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Puts "0.00" back whenever the discount percent box is emptied. Setting Text raises this
        /// event again, but the box is then no longer empty, so it does not loop.
        /// </summary>
        private void txtDiscountPer_TextChanged(object sender, EventArgs e)
        {
            if (txtDiscountPer.Text == null || txtDiscountPer.Text == "")
                txtDiscountPer.Text = "0.00";
            
        }

        /// <summary>
        /// Starts the conversion shown by the challan-to-bill panel, but only for credit sales, and
        /// only after the user confirms with Yes.
        /// </summary>
        private void btnOkChallanToBill_Click(object sender, EventArgs e)
        {
            DialogResult dr;

            // cbAgainst index 1 converts challans into a bill through UpdateChallanToBillNew. Any
            // other index makes a bill from the selected orders through UpdateOrderToBill.
            if (cbAgainst.SelectedIndex == 1)
            {



                // The pay type text is trimmed and must match "Credit" exactly, case included. Any
                // other text gets the warning box and no conversion.
                if (cbPayType.Text.Trim().Equals("Credit"))
                {
                    // Answering No leaves the panel and data untouched.
                    dr = MessageBox.Show("Are you sure to Convert in Bill ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                        UpdateChallanToBillNew();
                }
                else
                    MessageBox.Show("This Facility is not valid in Pay Type Cash", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
          

            }
            else
            {


                // Same credit-only and Yes-only rule as the challan branch, applied to orders.
                if (cbPayType.Text.Trim().Equals("Credit"))
                {
                    dr = MessageBox.Show("Are you sure to Make Bill Against Selected Order(s) ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                        UpdateOrderToBill();
                }
                else
                    MessageBox.Show("This Facility is not valid in Pay Type Cash", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Hides the challan-to-bill panel without converting anything and moves focus back to the
        /// company combo box.
        /// </summary>
        private void btnCloseChallanToBill_Click(object sender, EventArgs e)
        {
            pnlChallanToBill.Visible = false;
            cbCompany.Focus();
        }

       

        /// <summary>
        /// Limits the discount amount box to digits, one decimal point and at most two decimal
        /// places, and moves focus onward on Enter.
        /// </summary>
        private void txtDiscInRs_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The focus moves on, but the key is not marked handled. Enter is a control character,
            // so none of the tests below block it.
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtProdRemark1.Focus();
            }

            // Control characters such as Backspace always pass. Any other character that is not a
            // digit or '.' is dropped.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            // Only checked when nothing is selected. With a selection, the typed key replaces the
            // selected text, so the decimal count could change.
            if (!char.IsControl(e.KeyChar) && this.txtDiscInRs.SelectionLength == 0)
            {
                // Measures from the decimal point to the end of the text. For "12.34" the tail
                // ".34" has length 3, so another key is refused. For "12.3" the tail ".3" has
                // length 2, so a second decimal digit is accepted.
                if (this.txtDiscInRs.Text.IndexOf('.') > -1 && this.txtDiscInRs.Text.Substring(this.txtDiscInRs.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
        }
    }
}
