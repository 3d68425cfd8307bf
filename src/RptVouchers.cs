/*
 * Shows one voucher or register in a Crystal Reports viewer, picking the report class, its record
 * filter and some formula values from shared settings in GeneralClass and ClassForLocVar. Those
 * settings are read only in the form's Load handler, so the caller has to fill them before the
 * form is shown. Load builds one database ConnectionInfo, applies it to every table of the chosen
 * report's Database, sets the viewer's SelectionFormula to the record number held in
 * GeneralClass.repvar where the case uses one, and hands the report to the viewer. ProcessCmdKey
 * maps keyboard shortcuts onto the public command methods, of which CLOSE and PRINT act on the
 * form and viewer.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;

namespace DRATAVIO
{
    public partial class RptVouchers : Form, ICommon 
    {
        public RptVouchers()
        {
			// Creates the viewer and panel and wires both Load events, so RptVouchers_Load runs
			// the first time the form is shown, not here.
			InitializeComponent();
        }
        #region Control And Function Options
        /// <summary>
        /// Runs before the focused control sees the key, so these shortcuts win over any key
        /// handling inside the Crystal viewer.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData holds the key code plus modifier flags, so a case matches only that exact
            // combination: Ctrl+S matches Control | S, while Ctrl+Shift+S matches no case and
            // falls to the default.
            switch (keyData)
            {
                case Keys.F5:
                {
                    RefreshForm();
                    break;
                }
                case Keys.Control | Keys.S:
                {
                    SAVE();
                    break;
                }
                case Keys.Control | Keys.M:
                {
                    MODIFY();
                    break;
                }
                case Keys.Control | Keys.D:
                {
                    DELETE();
                    break;
                }
                case Keys.Control | Keys.X:
                {
                    CLOSE();
                    break;
                }
                case Keys.Control | Keys.L:
                {
                    LIST();
                    break;
                }
                case Keys.Control | Keys.H:
                {
                    SHOW();
                    break;
                }
                case Keys.Control | Keys.P:
                {
                    PRINT();
                    break;
                }
                default:
                    {
                        // Keys not listed here keep their normal behaviour, including the viewer's
                        // own handling.
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
            }
            // Returning true marks a listed shortcut as handled, so it is not passed on to the
            // focused control, whatever the called method does.
            return true;
        }
        #endregion
        private void RptVouchers_Load(object sender, EventArgs e)
        {
            // The designer sets StartPosition to Manual, which is why these fixed coordinates are
            // used instead of a centred or default placement.
            this.Left = 65;
            this.Top = 3;
            // One ConnectionInfo object is built per load and shared by every table of whichever
            // report the switch picks.
            ConnectionInfo ci = new ConnectionInfo();
            ci.ServerName = GeneralClass.ServerNameReport;
            ci.DatabaseName = GeneralClass.DataBaseName;
            ci.UserID = GeneralClass.DataBaseUser;
            ci.Password = GeneralClass.DataBasePassword;
            // String switch with exact, case-sensitive matching; a name that matches no case
            // leaves ReportSource unset, so the viewer opens empty.
            switch (GeneralClass.RepVoucName)
            {
                case "Purchase":
                    // Any TaxPattern other than exactly "VAT" takes the GST report below; both
                    // variants filter on the same view column.
                    if (GeneralClass.TaxPattern == "VAT")
                    {
                        Purchase r = new Purchase();
                        Database database = r.Database;
                        Tables tables = database.Tables;
                        // TableLogOnInfo is fetched, its ConnectionInfo replaced, and the edited
                        // object only takes effect through ApplyLogOnInfo; this loop is repeated
                        // unchanged in every case below.
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        // Builds a Crystal record filter comparing the inward number to repvar as
                        // a quoted string literal, e.g. repvar "P001" gives
                        // {V_PurRep.PurInwardNo}='P001'.
                        crystalReportViewer1.SelectionFormula = "{V_PurRep.PurInwardNo}='" + GeneralClass.repvar + "'";
                        crystalReportViewer1.ReportSource = r;
                    }
                    else //GST
                    {
                        // Same steps as the VAT branch with a different report class; the loop
                        // variables can reuse the names because each branch is its own block.
                        PurchaseGST r1 = new PurchaseGST();
                        Database database = r1.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        crystalReportViewer1.SelectionFormula = "{V_PurRep.PurInwardNo}='" + GeneralClass.repvar + "'";
                        crystalReportViewer1.ReportSource = r1;
                    }
                    break;
                case "PurChallan":
                    // All switch sections share one scope, so each report variable gets a distinct
                    // name while the database and tables locals are wrapped in a separate brace
                    // block per case to avoid duplicate declarations.
                    PurChallan rChal = new PurChallan();
                    {
                        Database database = rChal.Database;
                        // The foreach sits on the same line as the tables declaration but behaves
                        // the same as in the other cases.
                        Tables tables = database.Tables; foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        // Purchase challans filter on their own view and number column,
                        // V_PurChRep.PchInwardNo, not the purchase invoice view.
                        crystalReportViewer1.SelectionFormula = "{V_PurChRep.PchInwardNo}='" + GeneralClass.repvar + "'";
                        crystalReportViewer1.ReportSource = rChal;
                    }
                    break;
                case "InstallmentSales":
                    repInstallments r3 = new repInstallments();
                    {
                        Database database = r3.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        // Instalment sales are selected by sales invoice number from
                        // V_InstallmentRep.
                        crystalReportViewer1.SelectionFormula = "{V_InstallmentRep.SalInvoiceNo}='" + GeneralClass.repvar + "'";
                        crystalReportViewer1.ReportSource = r3;
                    }
                    break;
                case "PrnJobAndIssue":
                    rpPrnJobIssue r4 = new rpPrnJobIssue();
                    {
                        Database database = r4.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        crystalReportViewer1.SelectionFormula = "{V_PrnJob_Issue.IssueNo}='" + GeneralClass.repvar + "'";
                        crystalReportViewer1.ReportSource = r4;
                    }
                    break;
                case "FinishTransferNote":
                    rpPrnFinishTransfer r5 = new rpPrnFinishTransfer();
                    {
                        Database database = r5.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        crystalReportViewer1.SelectionFormula = "{V_PrnFinishTransfer.FgtNo}='" + GeneralClass.repvar + "'";
                        crystalReportViewer1.ReportSource = r5;
                    }
                    break;
                case "Receipt":
                    {
                        // Here the report variable is declared inside the brace block, unlike most
                        // cases, so rRec is not visible to later sections.
                        Receipt rRec = new Receipt();
                        Database database = rRec.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        crystalReportViewer1.SelectionFormula = "{V_RecRep.RecNo}='" + GeneralClass.repvar + "'";
                        crystalReportViewer1.ReportSource = rRec;
                    }

                    break;
                case "Payment":
                    Payment rPay = new Payment();
                    {
                        Database database = rPay.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        crystalReportViewer1.SelectionFormula = "{V_PayRep.PayNo}='" + GeneralClass.repvar + "'";
                        crystalReportViewer1.ReportSource = rPay;
                    }

                    break;
                case "Journal":
                    Journal rj = new Journal();
                    {
                        Database database = rj.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        // Plain journal vouchers filter on V_JorRep.JorNo; the GST inward journal
                        // below uses a separate view and column.
                        crystalReportViewer1.SelectionFormula = "{V_JorRep.JorNo}='" + GeneralClass.repvar + "'";
                        crystalReportViewer1.ReportSource = rj;
                    }
                    break;
                case "Journal (GST Inward)":
                    JournalGstInward rjGst = new JournalGstInward();
                    {
                        Database database = rjGst.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        crystalReportViewer1.SelectionFormula = "{V_JorRepGstInw.JvInwNo}='" + GeneralClass.repvar + "'";
                        crystalReportViewer1.ReportSource = rjGst;
                    }
                    break;
                case "CreditNote":
                    CreditNote rC = new CreditNote();
                    {
                        Database database = rC.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        crystalReportViewer1.SelectionFormula = "{V_CnRep.CnNo}='" + GeneralClass.repvar + "'";
                        // Passes the tax pattern into the report as a quoted Crystal string, e.g.
                        // TaxPattern "VAT" sets the formula text to 'VAT'; the report must define
                        // a formula field named TaxPattern for this lookup.
                        rC.DataDefinition.FormulaFields["TaxPattern"].Text = "'" + GeneralClass.TaxPattern + "'";
                        crystalReportViewer1.ReportSource = rC;
                    }
                    break;
                case "DebitNote":
                    DebitNote rD = new DebitNote();
                    {
                        Database database = rD.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        crystalReportViewer1.SelectionFormula = "{V_DbnRep.DnNo}='" + GeneralClass.repvar + "'";
                        // Same tax pattern hand-off as the credit note case, for the debit note
                        // report.
                        rD.DataDefinition.FormulaFields["TaxPattern"].Text = "'" + GeneralClass.TaxPattern + "'";
                        crystalReportViewer1.ReportSource = rD;
                    }
                    break;
                case "Contra":
                    Contra rCon = new Contra();
                    {
                        Database database = rCon.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        crystalReportViewer1.SelectionFormula = "{V_ConRep.ConNo}='" + GeneralClass.repvar + "'";
                        crystalReportViewer1.ReportSource = rCon;
                    }
                    break;
                case "Booking":
                    repBooking rBok = new repBooking();
                    {
                        Database database = rBok.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        // The trailing space after the closing quote is outside the literal, so it
                        // does not change which records match.
                        crystalReportViewer1.SelectionFormula = "{V_TptBooking.BookingNo}='" + GeneralClass.repvar + "' ";
                        crystalReportViewer1.ReportSource = rBok;
                    }
                    break;
                case "TptChallanRecv":
                    TptSaleChallanRecv rChRecv = new TptSaleChallanRecv();
                    {
                        Database database = rChRecv.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        // Challan receipts and the through-variant below read different views and
                        // columns, so repvar must hold the number type matching the chosen name.
                        crystalReportViewer1.SelectionFormula = "{V_TptDocChallanRecvRep.tSchrRecvNo}='" + GeneralClass.repvar + "' ";
                        crystalReportViewer1.ReportSource = rChRecv;
                    }
                    break;
                case "TptChallanRecvThr":
                    TptSaleChallanRecvThr rChRecvThr = new TptSaleChallanRecvThr();
                    {
                        Database database = rChRecvThr.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        crystalReportViewer1.SelectionFormula = "{V_TptDocChallanRecThr.tIthrRecvNo}='" + GeneralClass.repvar + "' ";
                        crystalReportViewer1.ReportSource = rChRecvThr;
                    }
                    break;
                // No SelectionFormula is set here, so the report shows whatever its own stored
                // selection returns and repvar is not read.
                case "CommissionRegister":
                    repTptComissionRegister rChComReg = new repTptComissionRegister();
                    {
                        Database database = rChComReg.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        // The viewer receives the report with only the connection details changed.
                        crystalReportViewer1.ReportSource = rChComReg;
                    }
                    break;
                // Both form register cases, like the commission register, use the report's own
                // selection with no filter from this form.
                case "FormRegisterAll":
                    repFormRegisterIssRecvAll rFormAll = new repFormRegisterIssRecvAll();
                    {
                        Database database = rFormAll.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        crystalReportViewer1.ReportSource = rFormAll;
                    }
                    break;
                case "FormRegisterParty":
                    repFormRegisterIssRecv rFormParty = new repFormRegisterIssRecv();
                    {
                        Database database = rFormParty.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                        crystalReportViewer1.ReportSource = rFormParty;
                    }
                    break;
                case "TptVehicleBookingSelf":
                    repTptVehicleBookingSelf rtptvch = new repTptVehicleBookingSelf();
                    {
                        Database database = rtptvch.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                    }
                    // Filter and source are set after the logon block closes; the report variable
                    // is declared outside it, so it is still in scope.
                    crystalReportViewer1.SelectionFormula = "{V_TptBookingVehSelf.VehBookingNo}='" + GeneralClass.repvar + "' ";
                    crystalReportViewer1.ReportSource = rtptvch;
                    break;
                case "GR":
                    repTptGR rgr = new repTptGR();
                    {
                        Database database = rgr.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                    }
                    // Declared in this section but, since switch sections share a scope, also
                    // visible to the GR preview case below, which reassigns it before use.
                    int noOfRowsInSubReport = 0;
                    // When this setting is off, the NoOfRowsInSubReport formula keeps whatever
                    // value is stored in the report.
                    if (GeneralClass.TptCategoriesMoreThanOneInGrEntryReqrd == true)
                    {
                        // The && checks Rows.Count first, so Rows[0] is never read on an empty
                        // table; with three rows and a non-null first cell the count becomes 3,
                        // otherwise it stays 0.
                        if (ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows.Count > 0 && ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows[0][0] != null) noOfRowsInSubReport = ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows.Count;
                        // The count is sent as formula text, e.g. 3 becomes "3", so the report can
                        // size its subreport section from it.
                        rgr.DataDefinition.FormulaFields["NoOfRowsInSubReport"].Text = noOfRowsInSubReport.ToString();
                    }
                    crystalReportViewer1.SelectionFormula = "{V_TptBookingDocket.DocBookingNo}='" + GeneralClass.repvar + "' ";
                    crystalReportViewer1.ReportSource = rgr;
                    break;
                // Shows the same GR layout as the "GR" case, but loaded from an .rpt file at run
                // time rather than from the compiled report class.
                case "GR Single (Preview)":
                    // Clears whatever report the viewer held before the new document is loaded.
                    crystalReportViewer1.ReportSource = null;
                    ReportDocument report_source_other_doc = new ReportDocument();
                    // The relative file name is resolved against the process's current directory,
                    // so the .rpt file must be found from there; if loading throws, the viewer is
                    // left with no source.
                    report_source_other_doc.Load("repTptGR.rpt");
                    {
                        Database database = report_source_other_doc.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                    }
                    // Reassigns the variable declared in the GR section; C# requires this
                    // assignment before the variable is read in this section.
                    noOfRowsInSubReport = 0;
                    if (GeneralClass.TptCategoriesMoreThanOneInGrEntryReqrd == true)
                    {
                        if (ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows.Count > 0 && ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows[0][0] != null) noOfRowsInSubReport = ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows.Count;
                        // Same row-count hand-off as the GR case, applied to the loaded document
                        // instead of the report class.
                        report_source_other_doc.DataDefinition.FormulaFields["NoOfRowsInSubReport"].Text = noOfRowsInSubReport.ToString();
                    }
                    // Same docket booking filter as the GR case, so both show the same record for
                    // a given repvar.
                    crystalReportViewer1.SelectionFormula = "{V_TptBookingDocket.DocBookingNo}='" + GeneralClass.repvar + "' ";
                    crystalReportViewer1.ReportSource = report_source_other_doc;
                    break;
                case "UnloadingReport":
                    repTptDocUnloading ru = new repTptDocUnloading();
                    {
                        Database database = ru.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                    }
                    crystalReportViewer1.SelectionFormula = "{V_TptDocUnloadingRep.DocUrNo}='" + GeneralClass.repvar + "' ";
                    crystalReportViewer1.ReportSource = ru;
                    break;
                case "UnloadingReport(Recd)":
                    repTptDocketRecvdDelevery rrud = new repTptDocketRecvdDelevery();
                    {
                        Database database = rrud.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                    }
                    // Received-delivery unloading filters on DorUrNo, unlike the plain unloading
                    // report, which uses DocUrNo.
                    crystalReportViewer1.SelectionFormula = "{V_TptDocRecvdDeleveryRep.DorUrNo}='" + GeneralClass.repvar + "' ";
                    crystalReportViewer1.ReportSource = rrud;
                    break;
                case "UnloadingReport(Recd)Preview":
                    // As in the GR preview, the viewer is cleared before loading a report from a
                    // file.
                    crystalReportViewer1.ReportSource = null;
                    ReportDocument rep_doc = new ReportDocument();
                    // Loaded by relative file name at run time, so it depends on the current
                    // directory in the same way as repTptGR.rpt.
                    rep_doc.Load("UnloadingRecdReport.rpt");
                    {
                        Database database = rep_doc.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                    }
                    // Uses the same view and column as the "UnloadingReport(Recd)" case, so both
                    // options select the same record and differ only in the report layout used.
                    crystalReportViewer1.SelectionFormula = "{V_TptDocRecvdDeleveryRep.DorUrNo}='" + GeneralClass.repvar + "' ";
                    crystalReportViewer1.ReportSource = rep_doc;
                    break;
                case "TptRecvdChallanCommReport":
                    repTptDocChallanRecvComm rrcc = new repTptDocChallanRecvComm();
                    {
                        Database database = rrcc.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                    }
                    // The commission variant of challan receipts filters on the same tSchrRecvNo
                    // column name, but from its own view.
                    crystalReportViewer1.SelectionFormula = "{V_TptDocChallanRecvdCommRep.tSchrRecvNo}='" + GeneralClass.repvar + "' ";
                    crystalReportViewer1.ReportSource = rrcc;
                    break;
                // The account group summaries and the tax clubbing report below set no filter, so
                // they show whatever the report's own selection returns.
                case "AcGroupSummaryWithPan":
                    RepAcGroupSummaryPan racgsm = new RepAcGroupSummaryPan();
                    {
                        Database database = racgsm.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                    }
                    crystalReportViewer1.ReportSource = racgsm;
                    break;
                case "AcGroupSummaryWithOpening":
                    RepAcGroupSummaryOpening racgso = new RepAcGroupSummaryOpening();
                    {
                        Database database = racgso.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                    }
                    crystalReportViewer1.ReportSource = racgso;
                    break;
                case "TaxClubbingLocCen":
                    repTaxClubbingLocCen rrc = new repTaxClubbingLocCen();
                    {
                        Database database = rrc.Database;
                        Tables tables = database.Tables;
                        foreach (Table table in tables)
                        {
                            TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = ci;
                            table.ApplyLogOnInfo(tableLogonInfo);
                        }
                    }
                    // Last case; after the switch Load returns and the viewer renders whichever
                    // source was assigned.
                    crystalReportViewer1.ReportSource = rrc;
                    break;
            }
        }
        #region Common Functions:

        public void RefreshForm()
        {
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
            // Closing the form ends this viewer; the settings in GeneralClass that were read at
            // load are not changed here.
            this.Close();
        }
        public void LIST()
        {

        }
        public void SHOW()
        {

        }
        public void PRINT()
        {
            // Prints the report currently held by the viewer, i.e. the one chosen in Load.
            this.crystalReportViewer1.PrintReport();
        }
        #endregion

        private void crystalReportViewer1_Load(object sender, EventArgs e)
        {

        }
    }
}
