/*
 * Shows one transport document in a Crystal Reports viewer, chosen when the form loads from values
 * held in the shared GeneralClass. The Load handler reads the report name in
 * GeneralClass.RepVoucName, builds or loads the matching report, points every table of that report
 * at the server, database and credentials from GeneralClass, and filters it to the single document
 * whose number is in GeneralClass.repvar. Those GeneralClass values must therefore be set before
 * the form is shown. Keyboard shortcuts are routed to the ICommon methods, of which only CLOSE and
 * PRINT act on this form.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class RptTransport : Form, ICommon
    {
        /// <summary>
        /// InitializeComponent creates the viewer and panel and subscribes RptTransport_Load to the
        /// Load event, so no report is chosen here; that happens only when the form first loads.
        /// </summary>
        public RptTransport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs before the focused control sees a key, so these shortcuts work wherever focus is;
        /// keys not listed fall through to the base handler and are processed normally.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5: this.RefreshForm(); break;
                case Keys.Control | Keys.S: this.SAVE(); break;
                case Keys.Control | Keys.M: this.MODIFY(); break;
                case Keys.Control | Keys.D: this.DELETE(); break;
                case Keys.Control | Keys.X: this.CLOSE(); break;
                case Keys.Control | Keys.L: this.LIST(); break;
                case Keys.Control | Keys.H: this.SHOW(); break;
                case Keys.Control | Keys.P: this.PRINT(); break;
                default: return base.ProcessCmdKey(ref msg, keyData);
            }
            // Returning true marks the key as handled, so it is not passed on to other controls.
            return true;
        }

        #region Custom Code
        /// <summary>
        /// Picks and binds the report once per form instance; an unmatched RepVoucName leaves the
        /// viewer with no report source, and a second report needs a new form.
        /// </summary>
        private void RptTransport_Load(object sender, EventArgs e)
        {
            // Places the form 3 pixels from the top and 65 from the left, overriding where Windows
            // would put it.
            this.Top = 3;
            this.Left = 65;

            Database Dbase;
            Tables tables;
            // One connection description is built here and applied to the tables of whichever
            // report the switch below selects.
            ConnectionInfo cni = new ConnectionInfo();

            cni.ServerName = GeneralClass.ServerNameReport;
            cni.DatabaseName = GeneralClass.DataBaseName;
            cni.UserID = GeneralClass.DataBaseUser;
            cni.Password = GeneralClass.DataBasePassword;

            // Each case follows the same order: create or load the report, apply the connection to
            // every table, set the record selection formula, then hand the report to the viewer,
            // so the tables are configured before the viewer fetches data.
            switch (GeneralClass.RepVoucName)
            {
                case "TptQuote":
                    // The quotation report class is instantiated directly, so no file path is
                    // involved for this case.
                    repTptQuoteSale Tptquo = new repTptQuoteSale();
                    Dbase = Tptquo.Database;
                    tables = Dbase.Tables;
                    // ApplyLogOnInfo is needed per table: changing the ConnectionInfo on the
                    // copied TableLogOnInfo alone does not reach the table until it is applied
                    // back.
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tli = table.LogOnInfo;
                        tli.ConnectionInfo = cni;
                        table.ApplyLogOnInfo(tli);
                    }

                    // The formula keeps only rows whose quote number equals repvar as a string;
                    // with repvar "Q12" it becomes {V_TptQuoteSale.QtsQuoteNo}='Q12'.
                    crystalReportViewer1.SelectionFormula = "{V_TptQuoteSale.QtsQuoteNo}='" + GeneralClass.repvar + "'";
                    crystalReportViewer1.ReportSource = Tptquo;
                    break;
                // The plain and GST preview names share one code path; both load the same report
                // file and differ only in the name that selected them.
                case "TPT(Single Preview)":
                case "TPTGST(Single Preview)":
                    crystalReportViewer1.ReportSource = null;
                    ReportDocument tptsalebindrpt = new ReportDocument();

                    // The report is loaded from the file path in SaleReportFileNameWHS at run
                    // time, so the file must exist at that path when the form opens.
                    tptsalebindrpt.Load(GeneralClass.SaleReportFileNameWHS);

                    Dbase = tptsalebindrpt.Database;
                    tables = Dbase.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tli = table.LogOnInfo;
                        tli.ConnectionInfo = cni;
                        table.ApplyLogOnInfo(tli);
                    }

                    // Logistics companies read invoices from the docket view; every other
                    // CompSubType value uses the plain sale view, though both filter on
                    // SalbInvoiceNo.
                    if (GeneralClass.CompSubType == "Logistics")
                        crystalReportViewer1.SelectionFormula = "{V_TptSaleRepDocket.SalbInvoiceNo}='" + GeneralClass.repvar + "'";
                    else
                        crystalReportViewer1.SelectionFormula = "{V_TptSaleRep.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";

                    crystalReportViewer1.ReportSource = tptsalebindrpt;
                    break;
                case "TPTGSTVeh(Single Preview)":

                    break;
                // The manual variant loads the same file as the preview above but always filters
                // through the manual-billing view, regardless of CompSubType.
                case "TPTGST Manual(Single Preview)":
                    crystalReportViewer1.ReportSource = null;
                    ReportDocument manualreportName = new ReportDocument();


                    manualreportName.Load(GeneralClass.SaleReportFileNameWHS);


                    Dbase = manualreportName.Database;
                    tables = Dbase.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tli = table.LogOnInfo;
                        tli.ConnectionInfo = cni;
                        table.ApplyLogOnInfo(tli);
                    }
                    crystalReportViewer1.SelectionFormula = "{V_TptSaleRepManual.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                    crystalReportViewer1.ReportSource = manualreportName;
                    break;
                // The cases ending in "2" use a second layout stored beside the main report file,
                // with the same view and CompSubType choice as the first preview.
                case "TPT(Single Preview)2":
                case "TPTGST(Single Preview)2":

                    crystalReportViewer1.ReportSource = null;
                    ReportDocument tptsalebindrpt_2 = new ReportDocument();
                    // Drops the last four characters, which assumes a three-letter extension with
                    // its dot, then appends "2.rpt": "Sale.rpt" becomes "Sale2.rpt"; a path
                    // shorter than four characters makes Substring throw
                    // ArgumentOutOfRangeException.
                    string reportfilename2 = GeneralClass.SaleReportFileNameWHS.Substring(0, GeneralClass.SaleReportFileNameWHS.Length - 4);
                    reportfilename2 = reportfilename2 + "2" + ".rpt";
                    tptsalebindrpt_2.Load(reportfilename2);

                    Dbase = tptsalebindrpt_2.Database;
                    tables = Dbase.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tli = table.LogOnInfo;
                        tli.ConnectionInfo = cni;
                        table.ApplyLogOnInfo(tli);
                    }

                    if (GeneralClass.CompSubType == "Logistics")
                        crystalReportViewer1.SelectionFormula = "{V_TptSaleRepDocket.SalbInvoiceNo}='" + GeneralClass.repvar + "'";
                    else
                        crystalReportViewer1.SelectionFormula = "{V_TptSaleRep.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";

                    crystalReportViewer1.ReportSource = tptsalebindrpt_2;
                    break;
                case "TPTGSTVeh(Single Preview)2":

                    break;
                case "TPTGST Manual(Single Preview)2":

                    crystalReportViewer1.ReportSource = null;
                    ReportDocument manualreportName_2 = new ReportDocument();
                    // Builds the same "2" file name as the case above, then filters it through the
                    // manual-billing view.
                    string reportfilename1 = GeneralClass.SaleReportFileNameWHS.Substring(0, GeneralClass.SaleReportFileNameWHS.Length - 4);
                    reportfilename1 = reportfilename1 + "2" + ".rpt";
                    manualreportName_2.Load(reportfilename1);


                    Dbase = manualreportName_2.Database;
                    tables = Dbase.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tli = table.LogOnInfo;
                        tli.ConnectionInfo = cni;
                        table.ApplyLogOnInfo(tli);
                    }
                    crystalReportViewer1.SelectionFormula = "{V_TptSaleRepManual.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                    crystalReportViewer1.ReportSource = manualreportName_2;

                    break;
                // The sale invoice report depends on two settings: CompSubType, then, for
                // Logistics companies only, RepSaleInvoiceType.
                case "TptSale":
                    // Every non-Logistics company gets the single SaleTpt layout whatever its
                    // invoice type.
                    if (GeneralClass.CompSubType != "Logistics")
                    {
                        SaleTpt saletpt = new SaleTpt();
                        Dbase = saletpt.Database;
                        tables = Dbase.Tables;
                        foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                        {
                            TableLogOnInfo tli = table.LogOnInfo;
                            tli.ConnectionInfo = cni;
                            table.ApplyLogOnInfo(tli);
                        }

                        crystalReportViewer1.SelectionFormula = "{V_TptSaleRep.SalbInvoiceNo}='" + GeneralClass.repvar + "'";
                        crystalReportViewer1.ReportSource = saletpt;
                    }
                    else
                    {
                        // Only "TPT", "TPTGST" and "TPTGSTVeh" are matched; any other invoice type
                        // leaves the viewer without a report.
                        if (GeneralClass.RepSaleInvoiceType == "TPT")
                        {
                            SaleTptDocket tptdocket = new SaleTptDocket();
                            Dbase = tptdocket.Database;
                            tables = Dbase.Tables;
                            foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                            {
                                TableLogOnInfo tli = table.LogOnInfo;
                                tli.ConnectionInfo = cni;
                                table.ApplyLogOnInfo(tli);
                            }

                            crystalReportViewer1.SelectionFormula = "{V_TptSaleRepDocket.SalbInvoiceNo}='" + GeneralClass.repvar + "'";
                            crystalReportViewer1.ReportSource = tptdocket;

                        }
                        else if (GeneralClass.RepSaleInvoiceType == "TPTGST")
                        {

                            // This is an exact, case-sensitive string test, so only the text
                            // "False" picks the standard GST docket; "false", "No" or null all
                            // lead to the manual layout.
                            if (GeneralClass.TptManualBillingReqrd == "False")
                            {
                                SaleTptDocketGST gststddocket = new SaleTptDocketGST();
                                Dbase = gststddocket.Database;
                                tables = Dbase.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tli = table.LogOnInfo;
                                    tli.ConnectionInfo = cni;
                                    table.ApplyLogOnInfo(tli);
                                }

                                crystalReportViewer1.SelectionFormula = "{V_TptSaleRepDocket.SalbInvoiceNo}='" + GeneralClass.repvar + "'";
                                crystalReportViewer1.ReportSource = gststddocket;
                            }
                            else
                            {
                                // The manual GST docket filters through V_TptSaleRepManual rather
                                // than the docket view used by the standard layout.
                                SaleTptDocketGstManaual gstmanualddocket = new SaleTptDocketGstManaual();
                                Dbase = gstmanualddocket.Database;
                                tables = Dbase.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tli = table.LogOnInfo;
                                    tli.ConnectionInfo = cni;
                                    table.ApplyLogOnInfo(tli);
                                }

                                crystalReportViewer1.SelectionFormula = "{V_TptSaleRepManual.SalbInvoiceNo}='" + GeneralClass.repvar + "'";
                                crystalReportViewer1.ReportSource = gstmanualddocket;
                            }
                        }
                        else if (GeneralClass.RepSaleInvoiceType == "TPTGSTVeh")
                        {
                            SaleTptDocketGST_Veh gstvehddocket = new SaleTptDocketGST_Veh();
                            Dbase = gstvehddocket.Database;
                            tables = Dbase.Tables;
                            foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                            {
                                TableLogOnInfo tli = table.LogOnInfo;
                                tli.ConnectionInfo = cni;
                                table.ApplyLogOnInfo(tli);
                            }

                            crystalReportViewer1.SelectionFormula = "{V_TptSaleRepDocketVeh.SalbInvoiceNo}='" + GeneralClass.repvar + "'";
                            crystalReportViewer1.ReportSource = gstvehddocket;
                        }
                    }
                    break;
                // The plain and GST loader-other reports are separate classes but filter the same
                // view and field, tpSalInvoiceNo.
                case "TPT(OTHERS)":
                    repTptSaleOtherLoader repTptLoaderOtherRpt = new repTptSaleOtherLoader();
                    Dbase = repTptLoaderOtherRpt.Database;
                    tables = Dbase.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tli = table.LogOnInfo;
                        tli.ConnectionInfo = cni;
                        table.ApplyLogOnInfo(tli);
                    }
                    crystalReportViewer1.SelectionFormula = "{V_TptSaleRepLoaderOther.tpSalInvoiceNo}='" + GeneralClass.repvar + "'";
                    crystalReportViewer1.ReportSource = repTptLoaderOtherRpt;
                    break;
                // Same selection as the case above, bound to the GST layout of the loader-other
                // report.
                case "TPT(OTHERS)GST":
                    repTptSaleOtherLoaderGST repTptLoaderOtherGSTRpt = new repTptSaleOtherLoaderGST();
                    Dbase = repTptLoaderOtherGSTRpt.Database;
                    tables = Dbase.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tli = table.LogOnInfo;
                        tli.ConnectionInfo = cni;
                        table.ApplyLogOnInfo(tli);
                    }
                    crystalReportViewer1.SelectionFormula = "{V_TptSaleRepLoaderOther.tpSalInvoiceNo}='" + GeneralClass.repvar + "'";
                    crystalReportViewer1.ReportSource = repTptLoaderOtherGSTRpt;
                    break;
                // The docket-received report is matched on SdrInvoiceNo rather than the
                // SalbInvoiceNo used by the sale invoices.
                case "TpSaleDocketRecd":
                    repTptSaleDocketRecd tpdocket = new repTptSaleDocketRecd();
                    Dbase = tpdocket.Database;
                    tables = Dbase.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tli = table.LogOnInfo;
                        tli.ConnectionInfo = cni;
                        table.ApplyLogOnInfo(tli);
                    }

                    crystalReportViewer1.SelectionFormula = "{V_TptSaleDocketRecd.SdrInvoiceNo}='" + GeneralClass.repvar + "'";
                    crystalReportViewer1.ReportSource = tpdocket;
                    break;
                // Money receipts are selected by receipt number in MrcNo, so repvar must hold a
                // receipt number here, not an invoice number.
                case "TptMoneyReceipt":
                    repTptMoneyReceipt repTptsal = new repTptMoneyReceipt();
                    Dbase = repTptsal.Database;
                    tables = Dbase.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        TableLogOnInfo tli = table.LogOnInfo;
                        tli.ConnectionInfo = cni;
                        table.ApplyLogOnInfo(tli);
                    }
                    crystalReportViewer1.SelectionFormula = "{V_TptMoneyReceipt.MrcNo}='" + GeneralClass.repvar + "'";
                    crystalReportViewer1.ReportSource = repTptsal;
                    break;
                // Logistics companies get the docket challan from V_TptDocChallanRep; all others
                // get the booking challan from V_TptChallanRep, both filtered on tSchChallanNo.
                case "TptChallan":
                    if (GeneralClass.CompSubType == "Logistics")
                    {
                        TptSaleChallan Tptquol = new TptSaleChallan();
                        Dbase = Tptquol.Database;
                        tables = Dbase.Tables;
                        foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                        {
                            TableLogOnInfo tli = table.LogOnInfo;
                            tli.ConnectionInfo = cni;
                            table.ApplyLogOnInfo(tli);
                        }

                        crystalReportViewer1.SelectionFormula = "{V_TptDocChallanRep.tSchChallanNo}='" + GeneralClass.repvar + "' ";
                        crystalReportViewer1.ReportSource = Tptquol;
                    }
                    else
                    {
                        TptSaleChallanBooking TptquoBk = new TptSaleChallanBooking();
                        Dbase = TptquoBk.Database;
                        tables = Dbase.Tables;
                        foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                        {
                            TableLogOnInfo tli = table.LogOnInfo;
                            tli.ConnectionInfo = cni;
                            table.ApplyLogOnInfo(tli);
                        }

                        crystalReportViewer1.SelectionFormula = "{V_TptChallanRep.tSchChallanNo}='" + GeneralClass.repvar + "' ";
                        crystalReportViewer1.ReportSource = TptquoBk;
                    }
                    break;
                // Only Logistics companies are matched here; for any other CompSubType this case
                // ends with no report bound.
                case "TptChallanVeh":
                    if (GeneralClass.CompSubType == "Logistics")
                    {
                        TptSaleChallanVeh TptquoVeh = new TptSaleChallanVeh();
                        Dbase = TptquoVeh.Database;
                        tables = Dbase.Tables;
                        foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                        {
                            TableLogOnInfo tli = table.LogOnInfo;
                            tli.ConnectionInfo = cni;
                            table.ApplyLogOnInfo(tli);
                        }

                        crystalReportViewer1.SelectionFormula = "{V_TptDocChallanRepVeh.tSchChallanNo}='" + GeneralClass.repvar + "' ";
                        crystalReportViewer1.ReportSource = TptquoVeh;
                    }
                    break;
            }

        }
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
        /// Closing the form also runs Dispose, which releases the designer's component container.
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
        /// Prints whichever report the Load handler bound to the viewer; Ctrl+P reaches this
        /// through ProcessCmdKey.
        /// </summary>
        public void PRINT()
        {
            crystalReportViewer1.PrintReport();
        }
        #endregion
    }
}
