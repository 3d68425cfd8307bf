/*
 * Shows one sale-related Crystal report for a single document, chosen entirely from static
 * GeneralClass settings. The constructor builds a viewer that starts with a default report.
 * RptSale_Load then uses RepSaleInvoiceType and related flags to pick either a compiled report
 * class or an .rpt file. It points every table of that report at the configured database login and
 * filters the records on GeneralClass.repvar. Callers must set these GeneralClass values before
 * the form loads, because they are read only at that point. Keystrokes are mapped onto the ICommon
 * methods, and only CLOSE and PRINT do anything.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class RptSale : Form, DRATAVIO.ICommon
    {        
        /// <summary>
        /// InitializeComponent makes crystalReportViewer1 with SaleChallan2 as its ReportSource.
        /// That report stays on screen only when RptSale_Load matches no branch, or when it fails
        /// before reaching a branch's ReportSource assignment.
        /// </summary>
        public RptSale()        {
            InitializeComponent();                       
        }

        /// <summary>
        /// Intercepts shortcut keys before the focused control sees them, so the form's command
        /// keys work even while the viewer has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData holds the key plus its modifiers, so each case matches one exact
            // combination. Ctrl+Shift+S, for example, matches no case and goes to the base class.
            switch (keyData)
            {
                // F5 calls RefreshForm. RefreshForm is empty, so F5 is consumed and nothing
                // happens.
                case Keys.F5:
                    RefreshForm();
                    break;
                // Ctrl+S, Ctrl+M and Ctrl+D reach SAVE, MODIFY and DELETE. These are empty on this
                // form, but the keys are still marked handled.
                case Keys.Control | Keys.S:
                    SAVE();
                    break;
                case Keys.Control | Keys.M:
                    MODIFY();
                    break;
                case Keys.Control | Keys.D:
                    DELETE();
                    break;
                // Ctrl+X closes the form. Because the key is handled here, it never reaches a
                // child control as a cut command.
                case Keys.Control | Keys.X:
                    CLOSE();
                    break;
                case Keys.Control | Keys.L:
                    LIST();
                    break;
                case Keys.Control | Keys.H:
                    SHOW();
                    break;
                // Ctrl+P sends the report currently loaded in the viewer to the printer through
                // PRINT.
                case Keys.Control | Keys.P:
                    PRINT();
                    break;
                // Any other key follows the normal Windows Forms handling, so the viewer's own
                // navigation keys keep working.
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            // Returning true marks each listed shortcut as processed, so the message stops here
            // and is not passed on.
            return true;
        }             

        /// <summary>
        /// Makes a value safe to place inside a single-quoted Crystal formula literal by doubling
        /// every apostrophe. For example, A'12 becomes A''12, so the formula reads ='A''12' and the
        /// literal is not cut short.
        /// </summary>
        private static string FormulaText(string value)
        {
            // A null value stays null. When it is concatenated into a formula, C# treats it as an
            // empty string, so the filter becomes ='' and no invoice number will match.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs once when the form first loads and does all report selection. It first tests seven
        /// explicit RepSaleInvoiceType values. If none match, it branches on AskPrintDetailReqrd:
        /// the exact string "False" takes a nested if-chain, and any other value takes a switch.
        /// Every path makes a report, logs its tables on, sets a selection formula on repvar, and
        /// hands the report to the viewer.
        /// </summary>
        private void RptSale_Load(object sender, EventArgs e)
        {
            // Fixes the window's screen position at 65 pixels from the left and 3 from the top.
            // This happens at load time, so any position set by the caller before Show is
            // overwritten.
            this.Top = 3;
            this.Left = 65;
            Database database;
            CrystalDecisions.CrystalReports.Engine.Tables tables;
            // A single ConnectionInfo object is built from GeneralClass and reused for every table
            // in whichever report is chosen. This makes all tables use the same server, database,
            // user and password.
            ConnectionInfo crConnectionInfo = new ConnectionInfo();
            crConnectionInfo.ServerName = GeneralClass.ServerNameReport;
            crConnectionInfo.DatabaseName = GeneralClass.DataBaseName;
            crConnectionInfo.UserID = GeneralClass.DataBaseUser;
            crConnectionInfo.Password = GeneralClass.DataBasePassword;

            // Wraps every branch, so a failure to load a report file or apply logon info is shown
            // to the user instead of ending the program.
            try
            {
                // These seven type names are tested before AskPrintDetailReqrd, so they give the
                // same report whatever that flag holds. The comparisons are exact and
                // case-sensitive.
                if (GeneralClass.RepSaleInvoiceType == "SaleInvoiceBundle")
                {
                    SaleBundle SaleChallan = new SaleBundle();
                    database = SaleChallan.Database;
                    tables = database.Tables;
                    // Each table keeps the logon stored in the report definition. Its LogOnInfo is
                    // therefore read, given the shared ConnectionInfo, and written back with
                    // ApplyLogOnInfo. Without this, the report would try to reach whatever server
                    // it was designed against. Every branch below repeats this same loop.
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                        tableLogonInfo.ConnectionInfo = crConnectionInfo;
                        table.ApplyLogOnInfo(tableLogonInfo);
                    }
                    // The filter restricts the report to rows whose SalInvoiceNo equals repvar.
                    // With repvar = INV01, the formula is {V_SaleRepBundle.SalInvoiceNo}='INV01' .
                    crystalReportViewer1.SelectionFormula = "{V_SaleRepBundle.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                    // The report is handed to the viewer only after logon and the filter are in
                    // place, so the viewer's first data fetch already uses both.
                    crystalReportViewer1.ReportSource = SaleChallan;
                }
                else if (GeneralClass.RepSaleInvoiceType == "Rep(Issue)")
                {
                    // Both Rep(Issue) and Rep(Issue)Retail filter on V_RepIssueRep.RpiInvoiceNo;
                    // they differ only in the report class used.
                    repReplaceIssue SaleChallan = new repReplaceIssue();
                    database = SaleChallan.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                        tableLogonInfo.ConnectionInfo = crConnectionInfo;
                        table.ApplyLogOnInfo(tableLogonInfo);
                    }
                    crystalReportViewer1.SelectionFormula = "{V_RepIssueRep.RpiInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "'";
                    crystalReportViewer1.ReportSource = SaleChallan;
                }
                else if (GeneralClass.RepSaleInvoiceType == "Rep(Receive)")
                {
                    repReplaceRecieve SaleChallan = new repReplaceRecieve();
                    database = SaleChallan.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                        tableLogonInfo.ConnectionInfo = crConnectionInfo;
                        table.ApplyLogOnInfo(tableLogonInfo);
                    }
                    // The Rep(Receive) document is matched on its inward number, RprInwardNo, not
                    // on an invoice number.
                    crystalReportViewer1.SelectionFormula = "{V_ReplRecieve.RprInwardNo}='" + FormulaText(GeneralClass.repvar) + "'";
                    crystalReportViewer1.ReportSource = SaleChallan;
                }
                else if (GeneralClass.RepSaleInvoiceType == "Rep(IssueToDealer)")
                {
                    repReplaceIssueToDealer SaleChallan = new repReplaceIssueToDealer();
                    database = SaleChallan.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                        tableLogonInfo.ConnectionInfo = crConnectionInfo;
                        table.ApplyLogOnInfo(tableLogonInfo);
                    }
                    // This filter uses the same view and field as Rep(Receive),
                    // V_ReplRecieve.RprInwardNo. Any change to one of these two branches needs
                    // checking against the other.
                    crystalReportViewer1.SelectionFormula = "{V_ReplRecieve.RprInwardNo}='" + FormulaText(GeneralClass.repvar) + "'";
                    crystalReportViewer1.ReportSource = SaleChallan;
                }                
                else if (GeneralClass.RepSaleInvoiceType == "Rep(Issue)Retail")
                {
                    repReplaceIssueRetail SaleChallan = new repReplaceIssueRetail();
                    database = SaleChallan.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                        tableLogonInfo.ConnectionInfo = crConnectionInfo;
                        table.ApplyLogOnInfo(tableLogonInfo);
                    }
                    crystalReportViewer1.SelectionFormula = "{V_RepIssueRep.RpiInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "'";
                    crystalReportViewer1.ReportSource = SaleChallan;
                }
                else if (GeneralClass.RepSaleInvoiceType == "TptCoverNote")
                {
                    // The transport cover note and supplementary invoice branches each have their
                    // own view and invoice-number field, shown in their formulas.
                    repTptCoverNote SaleChallan = new repTptCoverNote();
                    database = SaleChallan.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                        tableLogonInfo.ConnectionInfo = crConnectionInfo;
                        table.ApplyLogOnInfo(tableLogonInfo);
                    }
                    crystalReportViewer1.SelectionFormula = "{V_TptCoverNote.CvnInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "'";
                    crystalReportViewer1.ReportSource = SaleChallan;
                }
                else if (GeneralClass.RepSaleInvoiceType == "TptSupplementryInvoice")
                {
                    repTptSuppleInvoice SaleChallan = new repTptSuppleInvoice();
                    database = SaleChallan.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                        tableLogonInfo.ConnectionInfo = crConnectionInfo;
                        table.ApplyLogOnInfo(tableLogonInfo);
                    }
                    crystalReportViewer1.SelectionFormula = "{V_TptSuppleInvoiceRep.SppInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "'";
                    crystalReportViewer1.ReportSource = SaleChallan;
                }
                else
                {
                    // "False" is compared as text, so only that exact spelling enters this chain.
                    // "false", "FALSE" or null all go to the switch below.
                    if (GeneralClass.AskPrintDetailReqrd == "False")
                    {
                        // Inside this branch, anything other than TPT and TPTGST gets a sale or
                        // proforma report. TPT and TPTGST go to the transport reports in the else
                        // part.
                        if (GeneralClass.RepSaleInvoiceType != "TPT" && GeneralClass.RepSaleInvoiceType != "TPTGST")
                        {
                            // Here P1 picks the proforma report and every other type, including
                            // ones the switch below does not know, falls back to the general Sale
                            // report.
                            if (GeneralClass.RepSaleInvoiceType != "P1")
                            {
                                Sale SaleChallan = new Sale();
                                database = SaleChallan.Database;
                                tables = database.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                // The field filtered on depends on the company tax type. Only
                                // "BILL" uses V_SalRep; every other value, including null, uses
                                // V_SaleRepProd.
                                if (GeneralClass.CompTaxType == "BILL") crystalReportViewer1.SelectionFormula = "{V_SalRep.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                else crystalReportViewer1.SelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                crystalReportViewer1.ReportSource = SaleChallan;
                            }
                            else
                            {
                                // Uses the same report and filter as case "P1" in the switch, so
                                // P1 gives the same output whichever way AskPrintDetailReqrd is
                                // set.
                                SalePerforma SaleChallan = new SalePerforma();
                                database = SaleChallan.Database;
                                tables = database.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                crystalReportViewer1.SelectionFormula = "{V_SaleRepPerf.SalpInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                crystalReportViewer1.ReportSource = SaleChallan;
                            }
                        }
                        else
                        {
                            // A company whose CompSubType is not exactly "Logistics" gets SaleTpt
                            // for both TPT and TPTGST. Only Logistics companies tell the two types
                            // apart.
                            if (GeneralClass.CompSubType != "Logistics")
                            {
                                SaleTpt SaleChallan = new SaleTpt();
                                database = SaleChallan.Database;
                                tables = database.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                crystalReportViewer1.SelectionFormula = "{V_TptSaleRep.SalbInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "'";
                                crystalReportViewer1.ReportSource = SaleChallan;
                            }
                            else
                            {
                                // For a Logistics company, TPT picks SaleTptDocket and TPTGST
                                // picks SaleTptDocketGST. Both filter on
                                // V_TptSaleRepDocket.SalbInvoiceNo. For example, type TPTGST with
                                // flag "False" and sub-type Logistics ends at SaleTptDocketGST.
                                if (GeneralClass.RepSaleInvoiceType == "TPT")
                                {
                                    SaleTptDocket SaleChallan = new SaleTptDocket();
                                    database = SaleChallan.Database;
                                    tables = database.Tables;
                                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                    {
                                        TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                        tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                        table.ApplyLogOnInfo(tableLogonInfo);
                                    }
                                    crystalReportViewer1.SelectionFormula = "{V_TptSaleRepDocket.SalbInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "'";
                                    crystalReportViewer1.ReportSource = SaleChallan;
                                }
                                else
                                {
                                    SaleTptDocketGST SaleChallan = new SaleTptDocketGST();
                                    database = SaleChallan.Database;
                                    tables = database.Tables;
                                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                    {
                                        TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                        tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                        table.ApplyLogOnInfo(tableLogonInfo);
                                    }
                                    crystalReportViewer1.SelectionFormula = "{V_TptSaleRepDocket.SalbInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "'";
                                    crystalReportViewer1.ReportSource = SaleChallan;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The switch matches only the listed strings. An unlisted type, such as
                        // TPTGST, does nothing here. The viewer then keeps the designer's
                        // SaleChallan2 report with no selection formula.
                        switch (GeneralClass.RepSaleInvoiceType)
                        {
                            // FG uses the general Sale report with the same BILL-based choice of
                            // view as the non-switch path.
                            case "FG":
                                Sale SaleChallan1 = new Sale();
                                database = SaleChallan1.Database;
                                tables = database.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                if (GeneralClass.CompTaxType == "BILL") crystalReportViewer1.SelectionFormula = "{V_SalRep.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                else crystalReportViewer1.SelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                crystalReportViewer1.ReportSource = SaleChallan1;
                                break;
                            // The braces give this case its own scope. That is required because
                            // the next case also declares a local named rpt.
                            case "Packing Label":
                                {
                                    // Clearing the source first detaches the designer report. If
                                    // the file load below throws, the viewer is then left empty
                                    // rather than showing the default report.
                                    this.crystalReportViewer1.ReportSource = null;
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    // The report is read from a file by a relative name at run
                                    // time, not from a compiled report class. SalePackingLabel.rpt
                                    // therefore has to be deployed with the program.
                                    rpt.Load("SalePackingLabel.rpt");
                                    database = rpt.Database;
                                    tables = database.Tables;
                                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                    {
                                        TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                        tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                        table.ApplyLogOnInfo(tableLogonInfo);
                                    }
                                    // Unlike the compiled-report cases, the filter is set on the
                                    // ReportDocument itself. The tax-type test is also reversed:
                                    // only "PROD" uses V_SaleRepProd, and any other value,
                                    // including "BILL", uses V_SalRep.
                                    if (GeneralClass.CompTaxType == "PROD") rpt.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                    else rpt.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                    crystalReportViewer1.ReportSource = rpt;
                                    break;
                                }
                            // Both labels share one body. The MsgBox variant differs only in which
                            // file path it loads.
                            case "Single (Preview)":
                            case "Single (Preview) MsgBox":
                                {
                                    // Detaches the previous source for the same reason as in the
                                    // Packing Label case, before a file path that may be invalid
                                    // is loaded.
                                    this.crystalReportViewer1.ReportSource = null;
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                                    // The MsgBox variant takes its file path from ClassForLocVar.
                                    // The plain preview chooses a wholesale or retail path from
                                    // GeneralClass.
                                    if (GeneralClass.RepSaleInvoiceType == "Single (Preview) MsgBox")
                                    {
                                        rpt.Load(ClassForLocVar.SaleFileNameSingPrevForMsgBox);
                                    }
                                    else
                                    {
                                        // Only the exact text "WholeSale" selects the wholesale
                                        // file. Every other SaleInvTypeWhsRtl value loads the
                                        // retail file.
                                        if (GeneralClass.SaleInvTypeWhsRtl == "WholeSale") rpt.Load(GeneralClass.SaleReportFileNameWHS);
                                        else rpt.Load(GeneralClass.SaleReportFileNameRetail);
                                    }

                                    database = rpt.Database;
                                    tables = database.Tables;
                                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                    {
                                        TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                        tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                        table.ApplyLogOnInfo(tableLogonInfo);
                                    }
                                    // This flag comes from ClassForLocVar, not GeneralClass, and
                                    // it is checked for both preview variants. When it is set,
                                    // bundle data is shown whatever BillChallanMode says.
                                    if (ClassForLocVar.BundlePrintForMsgBox == false)
                                    {
                                        // Invoice mode filters on an invoice number. Any other
                                        // BillChallanMode value treats repvar as a challan number
                                        // and filters V_SaleChRep.SchChallanNo.
                                        if (GeneralClass.BillChallanMode == "Invoice")
                                        {
                                            if (GeneralClass.CompTaxType == "PROD") rpt.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                            else rpt.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                        }
                                        else rpt.RecordSelectionFormula = "{V_SaleChRep.SchChallanNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                    }
                                    else
                                    {
                                        // Either tax type filters on V_SaleRepBundle.SalInvoiceNo,
                                        // so the tax type does not change the bundle preview.
                                        if (GeneralClass.CompTaxType == "PROD") rpt.RecordSelectionFormula = "{V_SaleRepBundle.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                        else rpt.RecordSelectionFormula = "{V_SaleRepBundle.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                    }

                                    crystalReportViewer1.ReportSource = rpt;
                                    break;
                                }
                            // The local is named SaleChallan2, like the designer field. Inside
                            // this case it hides that field, so this line makes a new HSN report
                            // and leaves the field unchanged.
                            case "HSN Wise Details":
                                repPartyWiseHsnWiseSaleDetail SaleChallan2 = new repPartyWiseHsnWiseSaleDetail();
                                database = SaleChallan2.Database;
                                tables = database.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                crystalReportViewer1.SelectionFormula = "{V_HsnWiseSaleDetail.SalInvoiceNo}='"+ FormulaText(GeneralClass.repvar) + "' ";
                                crystalReportViewer1.ReportSource = SaleChallan2;
                                break;
                            // P1 here gives the same proforma report as the P1 path in the "False"
                            // chain.
                            case "P1":                                
                                SalePerforma SaleChallan3 = new SalePerforma();
                                database = SaleChallan3.Database;
                                tables = database.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                crystalReportViewer1.SelectionFormula = "{V_SaleRepPerf.SalpInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                crystalReportViewer1.ReportSource = SaleChallan3;
                                break;
                            // This case has no braces, so its locals rptPI and SaleChallan3 use
                            // distinct names to avoid clashing in the shared switch scope.
                            case "Single (Preview)-PI":
                                this.crystalReportViewer1.ReportSource = null;
                                CrystalDecisions.CrystalReports.Engine.ReportDocument rptPI = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                // The proforma layout is loaded from a file by a relative name,
                                // like the packing label report.
                                rptPI.Load("SalePerforma.rpt");
                                database = rptPI.Database;
                                tables = database.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                // This file-loaded report is filtered through the viewer's
                                // SelectionFormula, not the ReportDocument's
                                // RecordSelectionFormula as in the other file-loaded cases.
                                crystalReportViewer1.SelectionFormula = "{V_SaleRepPerf.SalpInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                crystalReportViewer1.ReportSource = rptPI;

                                break;
                            // RM, PM and Free each use their own report class but share the
                            // BILL-based choice between V_SalRep and V_SaleRepProd.
                            case "RM":
                                SaleRaw Sale1 = new SaleRaw();                                
                                database = Sale1.Database;                                
                                tables = database.Tables;                                
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)                                
                                {                                    
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;                                    
                                    tableLogonInfo.ConnectionInfo = crConnectionInfo;                                    
                                    table.ApplyLogOnInfo(tableLogonInfo);                                
                                }                                
                                if (GeneralClass.CompTaxType == "BILL") crystalReportViewer1.SelectionFormula = "{V_SalRep.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";                                
                                else crystalReportViewer1.SelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                crystalReportViewer1.ReportSource = Sale1;
                                break;
                            case "PM":
                                SalePack Sale2 = new SalePack();                                
                                database = Sale2.Database;
                                tables = database.Tables;

                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)                                
                                {        
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;                                    
                                    tableLogonInfo.ConnectionInfo = crConnectionInfo;                                    
                                    table.ApplyLogOnInfo(tableLogonInfo);                                
                                }                                
                                if (GeneralClass.CompTaxType == "BILL") crystalReportViewer1.SelectionFormula = "{V_SalRep.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";                                
                                else crystalReportViewer1.SelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                crystalReportViewer1.ReportSource = Sale2;
                                break;
                            case "Free":
                                SaleFree Sale3 = new SaleFree();                                
                                database = Sale3.Database;                                
                                tables = database.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)                                
                                {                                    
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;                                    
                                    tableLogonInfo.ConnectionInfo = crConnectionInfo;                                    
                                    table.ApplyLogOnInfo(tableLogonInfo);                                
                                }                                
                                if (GeneralClass.CompTaxType == "BILL") crystalReportViewer1.SelectionFormula = "{V_SalRep.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";                                
                                else crystalReportViewer1.SelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                crystalReportViewer1.ReportSource = Sale3;
                                break;
                            // The report for case "403" always filters on V_SalRep, with no
                            // tax-type check.
                            case "403":
                                repSale_403 SaleChallan4 = new repSale_403();
                                database = SaleChallan4.Database;
                                tables = database.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                crystalReportViewer1.SelectionFormula = "{V_SalRep.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "'";
                                crystalReportViewer1.ReportSource = SaleChallan4;
                                break;                            
                            // In this switch, TPT always gets SaleTpt. The Logistics docket
                            // reports are reachable only through the "False" path.
                            case "TPT":
                                SaleTpt SaleChallan5 = new SaleTpt();
                                database = SaleChallan5.Database;
                                tables = database.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                crystalReportViewer1.SelectionFormula = "{V_TptSaleRep.SalbInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "'";
                                crystalReportViewer1.ReportSource = SaleChallan5;
                                break;

                            // The three LetterHead cases differ only in report class. Each uses
                            // the BILL-based view choice.
                            case "Org(LetterHead)":
                                SaleOrgOnLetter SaleChallan6 = new SaleOrgOnLetter();
                                database = SaleChallan6.Database;
                                tables = database.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                if (GeneralClass.CompTaxType == "BILL") crystalReportViewer1.SelectionFormula = "{V_SalRep.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                else crystalReportViewer1.SelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                crystalReportViewer1.ReportSource = SaleChallan6;
                                break;
                            case "Dup(LetterHead)":
                                SaleDupOnLetter SaleChallan7 = new SaleDupOnLetter();
                                database = SaleChallan7.Database;
                                tables = database.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                if (GeneralClass.CompTaxType == "BILL") crystalReportViewer1.SelectionFormula = "{V_SalRep.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                else crystalReportViewer1.SelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                crystalReportViewer1.ReportSource = SaleChallan7;
                                break;
                            case "Tri(LetterHead)":
                                SaleTriOnLetter SaleChallan8 = new SaleTriOnLetter();
                                database = SaleChallan8.Database;
                                tables = database.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = crConnectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                if (GeneralClass.CompTaxType == "BILL") crystalReportViewer1.SelectionFormula = "{V_SalRep.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                else crystalReportViewer1.SelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + FormulaText(GeneralClass.repvar) + "' ";
                                crystalReportViewer1.ReportSource = SaleChallan8;
                                break;
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing .rpt file or a rejected logon, is shown as a
                // warning, and the form stays open. The viewer is left with whatever source it had
                // when the exception was thrown.
                MessageBox.Show(ex.Message,"Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning);                
            }
        }

        /// <summary>
        /// The designer subscribes this handler to the viewer's Load event. Deleting the method
        /// without removing that subscription breaks the build.
        /// </summary>
        private void crystalReportViewer1_Load(object sender, EventArgs e)
        {

        }

        // Do not remove this function, defined in interface to be defined.
        public void RefreshForm()
        {
        }

        // Do not remove this function, defined in interface to be defined.
        public void SAVE()
        {
        }

        // Do not remove this function, defined in interface to be defined.
        public void MODIFY()
        {                       
        }
        // Do not remove this function, defined in interface to be defined.
        public void DELETE()
        {           
        }

        // Do not remove this function, defined in interface to be defined.
        public void CLOSE()
        {   
            // Reached by Ctrl+X through ProcessCmdKey, or by any caller holding the form through
            // ICommon.
            this.Close();   
        }

        // Do not remove this function, defined in interface to be defined.
        public void LIST()
        {
        }

        // Do not remove this function, defined in interface to be defined.
        public void SHOW()
        {
        }

        
        // Do not remove this function, defined in interface to be defined.
        public void PRINT()
        {
            // Prints the report currently assigned to the viewer, with its selection formula. If
            // loading failed, that may be the designer default or nothing.
            this.crystalReportViewer1.PrintReport();
        }
    }
}
