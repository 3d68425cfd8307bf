/*
 * Shows one Crystal Reports report in a viewer window, chosen when the form loads by the exact
 * text in GeneralClass.RepVoucName. The load handler builds a single ConnectionInfo from the
 * GeneralClass server, database, user and password fields. It then creates the report class that
 * matches the name and gives that connection to every table of the report. For a few reports it
 * also fills formula fields or a selection formula, and only then does it hand the report to
 * crystalReportViewer1. Because the choice is made in Load and not in the constructor, the
 * GeneralClass values must be set before the form is first shown, and each form instance shows
 * just one report. Shortcut keys go through ProcessCmdKey to the public action methods, and only
 * CLOSE and PRINT have a body that does anything.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class RptMasters : System.Windows.Forms.Form ,ICommon
    {
        /// <summary>
        /// Builds only the controls. Which report appears is decided later, in RptMasters_Load. A
        /// caller may therefore create the form first and set GeneralClass.RepVoucName, the date
        /// fields and the company fields afterwards, as long as this happens before the form is
        /// shown.
        /// </summary>
        public RptMasters()
        {
            // InitializeComponent already points the viewer at the designer's repProductMaster1
            // instance, and no connection info is applied to that instance here. It stays the
            // viewer's source when Load finds no matching name, or when Load leaves through the
            // UkAnnExport return.
            InitializeComponent();
        }
        /// <summary>
        /// Catches the listed key combinations before the focused control handles them. Each
        /// keyData value is compared as a whole, modifiers included. Ctrl+Shift+S is therefore a
        /// different value from Ctrl+S and passes through the switch without any action.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // The switch has no default branch, so every combination not listed here goes straight
            // to the base call with nothing done.
            switch (keyData)
            {
                case Keys.F5:
                    // F5 reaches RefreshForm, which has an empty body, so on this form the key
                    // does nothing beyond being passed on to the base call below.
                    RefreshForm();
                    break;
                case (Keys.S | Keys.Control):
                    // Ctrl+S, Ctrl+M, Ctrl+D, Ctrl+L and Ctrl+H are all wired up, but their target
                    // methods have empty bodies on this form, so pressing them changes nothing.
                    SAVE();
                    break;
                case (Keys.M | Keys.Control):
                    MODIFY();
                    break;
                case (Keys.D | Keys.Control):
                    DELETE();
                    break;
                case (Keys.X | Keys.Control):
                    // Ctrl+X closes the window. After Close returns, execution still continues to
                    // the base call at the end of this method.
                    CLOSE();
                    break;
                case (Keys.L | Keys.Control):
                    LIST();
                    break;
                case (Keys.H | Keys.Control):
                    SHOW();
                    break;
                case (Keys.P | Keys.Control):
                    // Ctrl+P prints whatever report the viewer holds at that moment. This includes
                    // the designer's default report when Load assigned none.
                    PRINT();
                    break;
            }
            // The base result is returned on every path, even when a shortcut above ran. This
            // method never returns true on its own account, so whether the key counts as handled
            // is left to the base class.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Runs once per form instance, when the form is first shown. It selects the report by a
        /// case-sensitive, exact match on GeneralClass.RepVoucName, points every table of that
        /// report at the configured database, and assigns the report to the viewer. Any name not
        /// listed leaves the viewer on the designer default.
        /// </summary>
        private void RptMasters_Load(object sender, EventArgs e)
        {
            // Places the window at fixed screen coordinates every time it loads. This overrides
            // whatever start position the form would otherwise get.
            this.Top = 3;
            this.Left = 65;

            // Declared once and reused by every case below. Each case assigns both variables
            // before reading them, so no value from another case can reach the loop.
            CrystalDecisions.CrystalReports.Engine.Database database;
            CrystalDecisions.CrystalReports.Engine.Tables tables;
            // One ConnectionInfo object is built for all reports, and the same object is assigned
            // to each table. Every table of the chosen report therefore logs on with the server,
            // database, user and password that GeneralClass holds at load time. Changing those
            // fields later does not alter a report that is already loaded.
            CrystalDecisions.Shared.ConnectionInfo ConnectionInfo = new CrystalDecisions.Shared.ConnectionInfo();
            ConnectionInfo.ServerName = GeneralClass.ServerNameReport;
            ConnectionInfo.DatabaseName = GeneralClass.DataBaseName;
            ConnectionInfo.UserID = GeneralClass.DataBaseUser;
            ConnectionInfo.Password = GeneralClass.DataBasePassword;


            // Each case follows the same order. It creates the report object, gives the connection
            // to each of the report's tables, optionally sets formula fields or a selection, and
            // finally assigns the report to the viewer. Assigning last means the viewer receives
            // the report with its logon and formulas already in place.
            switch (GeneralClass.RepVoucName)
            {
                // The two stacked labels share one body, so both the sale register name and the
                // purchase register name open the same repSaleRegAc report. Nothing in this code
                // tells the two apart.
                case "Sale Register Ac":
                case "Purchase Register Ac":
                    // Each case creates a new report object, so settings made on one form instance
                    // never carry over to another.
                    repSaleRegAc SaleRegAc = new repSaleRegAc();

                    database = SaleRegAc.Database;
                    // Tables lists the tables the report reads from. The loop below reaches each
                    // one, because the connection is set on every table, not on the report as a
                    // whole.
                    tables = database.Tables;
                    // For each table, its LogOnInfo is read, the ConnectionInfo inside it is
                    // replaced by the shared one, and the result is passed back through
                    // ApplyLogOnInfo. If a report has no tables, the loop body never runs.
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        // Only the ConnectionInfo member of this LogOnInfo is changed. Every other
                        // value it holds is passed back to the table exactly as it was read.
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    // The viewer gets the report only after every table carries the new
                    // connection. The designer default is then no longer its source.
                    crystalReportViewer1.ReportSource = SaleRegAc;
                    break;

                // DateWisePurchaseTin and DateWisePurchaseGST open two different report classes
                // with the same logon-only setup. Neither gets a formula field or a selection
                // formula from this code.
                case "DateWisePurchaseTin":
                    repDateWisePurchase DateWisePurchase = new repDateWisePurchase();

                    // The logon loop is the same as in the first case. Every case in this switch
                    // has its own copy of it, so any change to how logon is applied has to be made
                    // in each copy.
                    database = DateWisePurchase.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }
                    crystalReportViewer1.ReportSource = DateWisePurchase;
                    break;

                case "DateWisePurchaseGST":
                    repDateWisePurchaseGST DateWisePurchaseGST = new repDateWisePurchaseGST();

                    database = DateWisePurchaseGST.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }
                    crystalReportViewer1.ReportSource = DateWisePurchaseGST;
                    break;
                // Like the purchase pair, the Tin and GST sale names pick between two report
                // classes and differ in nothing else here.
                case "DateWiseSaleTin":
                    DateWiseSale DateWiseSaleTIN = new DateWiseSale();
                    database = DateWiseSaleTIN.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }
                    crystalReportViewer1.ReportSource = DateWiseSaleTIN;
                    break;

                case "DateWiseSaleGST":
                    DateWiseSaleGST DateWiseSaleTaxGst = new DateWiseSaleGST();
                    database = DateWiseSaleTaxGst.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }
                    crystalReportViewer1.ReportSource = DateWiseSaleTaxGst;
                    break;
                // Only the logon info is applied. No selection formula or formula field is set
                // from code, so any filtering of records comes from the report itself.
                case "DateWiseSaleExciseMfg1":
                    repDateWiseSaleMfg1 DateWiseSaleExcise = new repDateWiseSaleMfg1();
                    database = DateWiseSaleExcise.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }
                    crystalReportViewer1.ReportSource = DateWiseSaleExcise;
                    break;

                // This is the only case that filters records from code. It fills two date formula
                // fields for display and sets the viewer's SelectionFormula to the range from
                // VatEntryFrom to VatEntryTo, with both ends included.
                case "UkAnn17C":
                    UkAnn17C UkRegInwardC = new UkAnn17C();
                    database = UkRegInwardC.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }
                    // Formula field text is itself a formula, so the date is wrapped in single
                    // quotes to make it a string literal. ToShortDateString follows the current
                    // culture, so the displayed form of the date depends on the machine's regional
                    // settings. The .Date call keeps only the calendar day.
                    UkRegInwardC.DataDefinition.FormulaFields["DateFrom"].Text = "'" + GeneralClass.VatEntryFrom.Date.ToShortDateString() + "'";
                    UkRegInwardC.DataDefinition.FormulaFields["DateTo"].Text = "'" + GeneralClass.VatEntryTo.Date.ToShortDateString() + "'";
                    // Both bounds are built from the Year, Month and Day numbers rather than from
                    // formatted text, so the filter does not depend on culture. For a from-date on
                    // day 9 of month 4 of year Y, the lower bound reads Date(Y, 4,9). Wrapping
                    // PurInwardDate in Date() drops any time of day, so records on the last day of
                    // the range still satisfy the <= test.
                    crystalReportViewer1.SelectionFormula = "Date({V_UK_Ann17C.PurInwardDate}) >= Date(" + GeneralClass.VatEntryFrom.Year + ", " + GeneralClass.VatEntryFrom.Month + "," + GeneralClass.VatEntryFrom.Day + ") and Date({V_UK_Ann17C.PurInwardDate}) <=  Date(" + GeneralClass.VatEntryTo.Year + "," + GeneralClass.VatEntryTo.Month + "," + GeneralClass.VatEntryTo.Day + ") ";
                    // The selection formula is stored on the viewer, not on the report object, and
                    // the report is assigned only after it has been set.
                    crystalReportViewer1.ReportSource = UkRegInwardC;
                    break;
                // UkAnn3, UkAnn2B, UkAnn2 and UkAnn1A get only the logon info. Unlike UkAnn17C
                // above, no date range is applied to them from code.
                case "UkAnn3":
                    repUkAnn3 UkReg3 = new repUkAnn3();
                    database = UkReg3.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }
                    crystalReportViewer1.ReportSource = UkReg3;
                    break;

                case "UkAnn2B":
                    repUkAnn2B UkReg2B = new repUkAnn2B();
                    database = UkReg2B.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }
                    crystalReportViewer1.ReportSource = UkReg2B;
                    break;
                case "UkAnn2":
                    UkAnn2 UkReg2 = new UkAnn2();
                    database = UkReg2.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }
                    crystalReportViewer1.ReportSource = UkReg2;
                    break;
                case "UkAnn1A":
                    UkAnnIA UkReg1A = new UkAnnIA();
                    database = UkReg1A.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }
                    crystalReportViewer1.ReportSource = UkReg1A;
                    break;
                // Leaves the Load handler at once, without creating any report. The viewer keeps
                // the designer's repProductMaster1 as its source, and this method never applies
                // the connection to that instance.
                case "UkAnnExport":
                    return;


                // The four Transaction cases share one setup. After logon they fill the
                // CompanyName and TaxPattern formula fields from GeneralClass, and they differ
                // only in which report class they create.
                case "TransactionReport":
                    repTransactionAllInOne TransactionReport = new repTransactionAllInOne();

                    database = TransactionReport.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    // Turns the company name into a Crystal string literal. Adding "" turns a null
                    // name into empty text so that Replace can run, and each single quote is
                    // doubled so it stays inside the literal. For a name X'Y, the formula text
                    // becomes 'X''Y'.
                    TransactionReport.DataDefinition.FormulaFields["CompanyName"].Text = "'" + (GeneralClass.CompNameMain + "").Replace("'", "''") + "'";
                    // TaxPattern is wrapped in single quotes as it stands, with no doubling of
                    // quotes inside it.
                    TransactionReport.DataDefinition.FormulaFields["TaxPattern"].Text = "'" + GeneralClass.TaxPattern + "'";

                    crystalReportViewer1.ReportSource = TransactionReport;
                    break;

                case "TransactionReportSummary":
                    repTransactionAllInOneSummary TransactionReportSummary = new repTransactionAllInOneSummary();

                    database = TransactionReportSummary.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    TransactionReportSummary.DataDefinition.FormulaFields["CompanyName"].Text = "'" + (GeneralClass.CompNameMain + "").Replace("'", "''") + "'";
                    TransactionReportSummary.DataDefinition.FormulaFields["TaxPattern"].Text = "'" + GeneralClass.TaxPattern + "'";

                    crystalReportViewer1.ReportSource = TransactionReportSummary;
                    break;

                // The single-party variant receives no party choice from this code. Only the same
                // two formula fields are set, as in the other Transaction cases.
                case "TransactionReportSummarySingleParty":
                    repTransactionAllInOneSummarySingleParty TransactionReportSummarySingleParty = new repTransactionAllInOneSummarySingleParty();

                    database = TransactionReportSummarySingleParty.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    TransactionReportSummarySingleParty.DataDefinition.FormulaFields["CompanyName"].Text = "'" + (GeneralClass.CompNameMain + "").Replace("'", "''") + "'";
                    TransactionReportSummarySingleParty.DataDefinition.FormulaFields["TaxPattern"].Text = "'" + GeneralClass.TaxPattern + "'";

                    crystalReportViewer1.ReportSource = TransactionReportSummarySingleParty;
                    break;

                case "TransactionReportSummaryWithPartyTotal":
                    repTransactionAllInOneSummaryWithPartyTot TransactionRepSummaryWithPartyTotal = new repTransactionAllInOneSummaryWithPartyTot();

                    database = TransactionRepSummaryWithPartyTotal.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    TransactionRepSummaryWithPartyTotal.DataDefinition.FormulaFields["CompanyName"].Text = "'" + (GeneralClass.CompNameMain + "").Replace("'", "''") + "'";
                    TransactionRepSummaryWithPartyTotal.DataDefinition.FormulaFields["TaxPattern"].Text = "'" + GeneralClass.TaxPattern + "'";

                    crystalReportViewer1.ReportSource = TransactionRepSummaryWithPartyTotal;
                    break;

                // The four Transport cases apply logon info only. Each name maps to its own report
                // class, and no formula fields or selection come from this code.
                case "TransportReport":
                    repTransportAllInOne TransportReportAgent = new repTransportAllInOne();

                    database = TransportReportAgent.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = TransportReportAgent;
                    break;

                case "TransportReportAgent":
                    repTransportAllInOneWithAgent TransportReportWithAgent = new repTransportAllInOneWithAgent();

                    database = TransportReportWithAgent.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = TransportReportWithAgent;
                    break;

                // No party value is passed to this report here. Apart from the connection, nothing
                // from GeneralClass reaches it.
                case "TransportReportSelectedParty":
                    repTransportAllInOneParty TransportReportParty = new repTransportAllInOneParty();

                    database = TransportReportParty.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = TransportReportParty;
                    break;

                case "TransportReportGR":
                    repTransportAllInOneGR TransportReportGR = new repTransportAllInOneGR();
                    database = TransportReportGR.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = TransportReportGR;
                    break;

                // Logon only. The report is assigned to the viewer once every table has the shared
                // connection.
                case "AccRepTptDocRecdReg":
                    repTptReceiptAllRegisterDocRecvd repTptReceiptAllRegisterDocRecvd = new repTptReceiptAllRegisterDocRecvd();
                    database = repTptReceiptAllRegisterDocRecvd.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repTptReceiptAllRegisterDocRecvd;
                    break;

                // Like the other master and register reports in this switch, this case applies
                // only the connection before the report is assigned.
                case "CompProductPartySale":
                    repCompProductPartyWiseSale CompProductPartySale = new repCompProductPartyWiseSale();
                    database = CompProductPartySale.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = CompProductPartySale;
                    break;

                case "CategoryProductBillBatchSale":
                    repCategoryProductBillBatchWiseSaleRep  repCategoryProductBillBatchWiseSaleRep = new repCategoryProductBillBatchWiseSaleRep();
                    database = repCategoryProductBillBatchWiseSaleRep.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repCategoryProductBillBatchWiseSaleRep;
                    break;


                // Creates a new repProductMaster instead of reusing the designer's
                // repProductMaster1. Only this new instance receives the connection, and assigning
                // it replaces the designer instance as the viewer's source.
                case "Product":
                    repProductMaster ProductMaster = new repProductMaster();
                    database = ProductMaster.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = ProductMaster;
                    break;

                // Logon only. Nothing from GeneralClass other than the connection reaches this
                // report.
                case "OutstandingAgeing":
                    repOutstandingAgening OutstandingAgeing = new repOutstandingAgening();
                    database = OutstandingAgeing.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = OutstandingAgeing;
                    break;

                case "ProductLedger":
                    repProductLedger ProductLedger = new repProductLedger();
                    database = ProductLedger.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = ProductLedger;
                    break;

                // The delivery register and the two pending-delivery cases below each create their
                // own report class with the same logon-only setup.
                case "TptDeliveryRegister":
                    repTptDeleveryRegisterDateWise repTptDeleveryRegisterDateWise1 = new repTptDeleveryRegisterDateWise();
                    database = repTptDeleveryRegisterDateWise1.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repTptDeleveryRegisterDateWise1;
                    break;

                case "TptPendingDelivery":
                    repTptPending repTptPending = new repTptPending();
                    database = repTptPending.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repTptPending;
                    break;

                case "TptPendingDeliveryDocket":
                    repTptPendingDocket repTptPendingDocket = new repTptPendingDocket();
                    database = repTptPendingDocket.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repTptPendingDocket;
                    break;

                // Logon only. The cash and bank ledger report is shown with whatever selection it
                // carries itself.
                case "CashBankLedger":
                    repCashBankLedger repCashBankLedger = new repCashBankLedger();

                    database = repCashBankLedger.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repCashBankLedger;
                    break;

                case "ChallanPartyProductDetail":
                    repChallanPartyProductDetails repChallanPartyProductDetails = new repChallanPartyProductDetails();
                    database = repChallanPartyProductDetails.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repChallanPartyProductDetails;
                    break;

                case "InvoicePartyProductDetail":
                    repInvoicePartyProductDetails repInvoicePartyProductDetails = new repInvoicePartyProductDetails();
                    database = repInvoicePartyProductDetails.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repInvoicePartyProductDetails;
                    break;

                // The four TptBookedListDocket names each map to their own report class. Their
                // setup is identical and covers only the logon.
                case "TptBookedListDocket":

                    repTptBookedListDocket repTptBookedListDocket = new repTptBookedListDocket();

                    database = repTptBookedListDocket.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repTptBookedListDocket;
                    break;

                case "TptBookedListDocketParty":
                    repTptBookedListDocketParty repTptBookedListDocketParty = new repTptBookedListDocketParty();

                    database = repTptBookedListDocketParty.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repTptBookedListDocketParty;
                    break;

                case "TptBookedListDocketBroker":

                    repTptBookedListDocketBroker repTptBookedListDocketBroker = new repTptBookedListDocketBroker();

                    database = repTptBookedListDocketBroker.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repTptBookedListDocketBroker;
                    break;

                case "TptBookedListDocketVehicle":

                    repTptBookedListDocketVehicle repTptBookedListDocketVehicle = new repTptBookedListDocketVehicle();

                    database = repTptBookedListDocketVehicle.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repTptBookedListDocketVehicle;
                    break;

                // TptGrossProfitDocket and TptGrossProfit open two different report classes. Both
                // get only the logon info from this code.
                case "TptGrossProfitDocket":
                    repGrossProfitReportLogistics repGrossProfitReportLogistics = new repGrossProfitReportLogistics();

                    database = repGrossProfitReportLogistics.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repGrossProfitReportLogistics;
                    break;

                case "TptGrossProfit":
                    repGrossProfitReportTransport repGrossProfitReportTransport1 = new repGrossProfitReportTransport();

                    database = repGrossProfitReportTransport1.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repGrossProfitReportTransport1;
                    break;

                // Apart from the Transaction cases and UkAnn17C, this is the only case that passes
                // values from GeneralClass into formula fields.
                case "ProductWiseRate":
                    repProductWiseRates repProductWiseRates1 = new repProductWiseRates();

                    database = repProductWiseRates1.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }
                    // Both values go in as string literals with no doubling of quotes. A value abc
                    // becomes the formula text 'abc', and a null value joins as empty text, giving
                    // ''.
                    repProductWiseRates1.DataDefinition.FormulaFields["PrintRate"].Text = "'" + GeneralClass.rptSelectionParameter + "'";
                    repProductWiseRates1.DataDefinition.FormulaFields["CompCode"].Text = "'" + GeneralClass.repvar + "'";

                    crystalReportViewer1.ReportSource = repProductWiseRates1;
                    break;

                    // Logon only. The day book report receives no date or formula values from this
                    // code.
                    case "DayBook":

                    repDayBook repDayBook1 = new repDayBook();
                    database = repDayBook1.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repDayBook1;
                    break;

                // Logon only, like the register cases above.
                case "TaxWiseSalePurcRegister":

                    repTaxWiseSalePurcRegister repTaxWiseSalePurcRegister = new repTaxWiseSalePurcRegister();

                    database = repTaxWiseSalePurcRegister.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = repTaxWiseSalePurcRegister;
                    break;

                case "TptVehGrossProfit":
                    RepTptVehGrossProfit RepTptVehGrossProfit = new RepTptVehGrossProfit();
                    database = RepTptVehGrossProfit.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = RepTptVehGrossProfit;
                    break;
                // BarCodes and BarCodes2 use report classes built into the program.
                // BarCodesPreview below instead loads a report file from disk at run time.
                case "BarCodes":
                    BarcodePrint barcodePrint1 = new BarcodePrint();
                    database = barcodePrint1.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = barcodePrint1;
                    break;

                case "BarCodes2":
                    BarCode2 barcode2 = new BarCode2();
                    database = barcode2.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    crystalReportViewer1.ReportSource = barcode2;
                    break;

                    
                // Unlike every other case, this report is not a built-in class. A plain
                // ReportDocument is loaded from the file Barcode.rpt, so changes to that file take
                // effect without rebuilding the program.
                case "BarCodesPreview":
                    #pragma warning disable 612,618
                    // Warnings 612 and 618, which flag obsolete members, are turned off until the
                    // restore line. The viewer's source is cleared first, so the designer default
                    // is detached while the file-based report is being prepared.
                    crystalReportViewer1.ReportSource = null;
                    ReportDocument report = new ReportDocument();
                    // Barcode.rpt is a relative name, so which file gets opened depends on the
                    // process's current directory.
                    report.Load("Barcode.rpt");

                    // The same logon loop runs here as for the built-in reports, so the file-based
                    // report's tables also use the shared connection.
                    database = report.Database;
                    tables = database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logOnInfo = table.LogOnInfo;
                        logOnInfo.ConnectionInfo = ConnectionInfo;
                        table.ApplyLogOnInfo(logOnInfo);
                    }

                    // Assigned only after its tables have the connection, the same order used by
                    // every other case.
                    crystalReportViewer1.ReportSource = report;

                    #pragma warning restore 612,618
                    // Nothing follows the switch, so a case's break simply ends the Load handler.
                    break;
            }
        }

        /// <summary>
        /// Empty body, so F5 has no effect on this form.
        /// </summary>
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

        /// <summary>
        /// Reached by Ctrl+X. It closes this report window only.
        /// </summary>
        public void CLOSE()
        {
            this.Close();
        }

        public void LIST()
        {

        }

        public void SHOW()
        {

        }

        /// <summary>
        /// Reached by Ctrl+P. It prints through the viewer whatever report the viewer holds, so the
        /// output matches the case chosen in Load, or the designer default when no case assigned a
        /// report.
        /// </summary>
        public void PRINT()
        {
            this.crystalReportViewer1.PrintReport();
        }
    }
}
