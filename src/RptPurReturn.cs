/*
 * Displays one sale or purchase return document in a Crystal Reports viewer. On load,
 * GeneralClass.RepVoucName picks the case, and within the return cases GeneralClass.CompType,
 * CompTaxType and TaxPattern pick one compiled report class. Each table of the chosen report is
 * logged on with the connection details from GeneralClass, and the report is filtered to the
 * single return numbered GeneralClass.repvar. Keyboard shortcuts are routed to the ICommon
 * methods, of which only CLOSE and PRINT act. GeneralClass must hold these values before the form
 * loads, because this file reads them only in the load handler.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.Shared ;
using CrystalDecisions.CrystalReports.Engine ;

namespace DRATAVIO
{
    public partial class RptPurReturn :  Form , ICommon
    {
        public RptPurReturn()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Handles shortcuts before the focused control sees them: F5 and Ctrl with S, M, D, X, L,
        /// H or P call the matching ICommon method and return true, so the key goes no further even
        /// when that method is empty.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            switch (keyData)
            {
                case Keys.F5: RefreshForm();
                    break;
                case Keys.Control | Keys.S: SAVE();
                    break;
                case Keys.Control | Keys.M: MODIFY();
                    break;
                case Keys.Control | Keys.D: DELETE();
                    break;
                case Keys.Control | Keys.X: CLOSE();
                    break;
                case Keys.Control | Keys.L: LIST();
                    break;
                case Keys.Control | Keys.H: SHOW();
                    break;
                case Keys.Control | Keys.P: PRINT();
                    break;
                // Keys not listed here get whatever the base form returns, which keeps normal
                // navigation and the viewer's own keys working.
                default: return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }
        private void RptPurReturn_Load(object sender, EventArgs e)
        {
            // Sets the window position to 65 pixels from the left and 3 from the top each time the
            // form loads.
            this.Top = 3;
            this.Left = 65;
            Database db;
            Tables TblObj;
            // One ConnectionInfo is filled from GeneralClass and shared by every branch below;
            // each chosen report's tables receive this same object.
            ConnectionInfo conn = new ConnectionInfo();

            conn.ServerName = GeneralClass.ServerNameReport;//Server Name
            conn.DatabaseName = GeneralClass.DataBaseName;        //DataBase Name
            conn.UserID = GeneralClass.DataBaseUser;                //Username
            conn.Password = GeneralClass.DataBasePassword;              //Password
            // If any step below throws, the catch discards the exception and loading stops there;
            // the viewer keeps whatever ReportSource it was last given.
            try
            {
                // RepVoucName is matched exactly and case-sensitively; a value matching no case,
                // including null, leaves the designer-assigned PurReturn report in the viewer with
                // no log-on details applied.
                switch (GeneralClass.RepVoucName)
                {


                    // The purchase return report comes from a two-level choice: CompType other
                    // than "GEN" versus "GEN", then CompTaxType "BILL", otherwise TaxPattern "VAT"
                    // versus anything else. For example, CompType "GEN", CompTaxType "PROD" and
                    // TaxPattern "GST" reach PurReturnGeneralProdTaxGST.
                    case "Pur Return":

                        if (GeneralClass.CompType != "GEN")
                        {
                            if (GeneralClass.CompTaxType == "BILL")
                            {
                                // This is the same report class the designer put in PurReturn1,
                                // but a fresh instance is created so the log-on details below
                                // apply to it.
                                PurReturn pur = new PurReturn();
                                db = pur.Database;
                                TblObj = db.Tables;
                                // Every table in the report gets the shared connection details, so
                                // it reads from the server and database named in GeneralClass
                                // rather than the connection saved with the report.
                                foreach (CrystalDecisions.CrystalReports.Engine.Table tb in TblObj )
                                 {
                                      TableLogOnInfo li = tb.LogOnInfo;
                                      li.ConnectionInfo = conn;
                                      tb.ApplyLogOnInfo(li);
                                }
                                // The viewer's filter keeps only rows whose PrtPurRetNo equals
                                // repvar, inserted as a quoted string literal; repvar "R15" gives
                                // {V_PurRetRep.PrtPurRetNo}='R15'.
                                crystalReportViewer1.SelectionFormula = "{V_PurRetRep.PrtPurRetNo}='" + (GeneralClass.repvar) + "'";
                                crystalReportViewer1.ReportSource = pur;
                            }
                            else
                            {
                                // Any TaxPattern other than exactly "VAT", null included, falls
                                // through to the GST report.
                                if (GeneralClass.TaxPattern == "VAT" )
                                {
                                    PurReturnPharmaProdTax pu = new PurReturnPharmaProdTax();
                                    db = pu.Database;
                                    TblObj = db.Tables;
                                    foreach (CrystalDecisions.CrystalReports.Engine.Table tb in TblObj)
                                    {
                                        TableLogOnInfo li = tb.LogOnInfo;
                                        li.ConnectionInfo = conn;
                                        tb.ApplyLogOnInfo(li);
                                    }
                                    crystalReportViewer1.SelectionFormula = "{V_PurRetRep.PrtPurRetNo}='" + (GeneralClass.repvar) + "'";
                                    crystalReportViewer1.ReportSource = pu;
                                }
                                else
                                {
                                    PurReturnPharmaProdGST PSPPG = new PurReturnPharmaProdGST();
                                    db = PSPPG.Database;
                                    TblObj = db.Tables;
                                    foreach (CrystalDecisions.CrystalReports.Engine.Table tb in TblObj)
                                    {
                                        TableLogOnInfo li = tb.LogOnInfo;
                                        li.ConnectionInfo = conn;
                                        tb.ApplyLogOnInfo(li);
                                    }
                                    crystalReportViewer1.SelectionFormula = "{V_PurRetRep.PrtPurRetNo}='" + (GeneralClass.repvar) + "'";
                                    crystalReportViewer1.ReportSource = PSPPG;
                                }
                            }
                        }
                        else
                        {
                            if (GeneralClass.CompTaxType == "BILL" )
                            {
                                // PurReturnGeneral covers CompType "GEN" with CompTaxType "BILL",
                                // whatever TaxPattern holds.
                                PurReturnGeneral pur = new PurReturnGeneral();
                                db = pur.Database;
                                TblObj = db.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table tb in TblObj)
                                {
                                    TableLogOnInfo li = tb.LogOnInfo;
                                    li.ConnectionInfo = conn;
                                    tb.ApplyLogOnInfo(li);
                                }
                                crystalReportViewer1.SelectionFormula = "{V_PurRetRep.PrtPurRetNo}='" + (GeneralClass.repvar) + "'";
                                crystalReportViewer1.ReportSource = pur;
                            }
                            else
                            {
                                if (GeneralClass.TaxPattern == "VAT" )
                                {
                                    PurReturnGeneralProdTax pugp = new PurReturnGeneralProdTax();
                                    db = pugp.Database;
                                    TblObj = db.Tables;
                                    foreach (CrystalDecisions.CrystalReports.Engine.Table tb in TblObj)
                                    {
                                        TableLogOnInfo li = tb.LogOnInfo;
                                        li.ConnectionInfo = conn;
                                        tb.ApplyLogOnInfo(li);
                                    }
                                    crystalReportViewer1.SelectionFormula = "{V_PurRetRep.PrtPurRetNo}='" + (GeneralClass.repvar) + "'";
                                    crystalReportViewer1.ReportSource = pugp;
                                }
                                else
                                {
                                    PurReturnGeneralProdTaxGST RGSPPG = new PurReturnGeneralProdTaxGST();
                                    db = RGSPPG.Database;
                                    TblObj = db.Tables;
                                    foreach (CrystalDecisions.CrystalReports.Engine.Table tb in TblObj)
                                    {
                                        TableLogOnInfo li = tb.LogOnInfo;
                                        li.ConnectionInfo = conn;
                                        tb.ApplyLogOnInfo(li);
                                    }
                                    crystalReportViewer1.SelectionFormula = "{V_PurRetRep.PrtPurRetNo}='" + (GeneralClass.repvar) + "'";
                                    crystalReportViewer1.ReportSource = RGSPPG;
                                }
                            }
                        }
                        break;
                    // Unlike the purchase case, a CompType other than "GEN" ignores CompTaxType
                    // and chooses only on TaxPattern: "VAT" gives repSaleReturn, and anything else
                    // gives the GST variant.
                    case "Sale Return":
                        if (GeneralClass.CompType != "GEN")
                        {
                            if (GeneralClass.TaxPattern == "VAT" )
                            {
                                repSaleReturn Pharmacy = new repSaleReturn();
                                db = Pharmacy.Database;
                                TblObj = db.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table tb in TblObj)
                                {
                                    TableLogOnInfo li = tb.LogOnInfo;
                                    li.ConnectionInfo = conn;
                                    tb.ApplyLogOnInfo(li);
                                }
                                // Sale return reports filter on V_SaleRetuRep.SrtSaleRetNo instead
                                // of the purchase-return view field.
                                crystalReportViewer1.SelectionFormula = "{V_SaleRetuRep.SrtSaleRetNo}='" + (GeneralClass.repvar) + "'";
                                crystalReportViewer1.ReportSource = Pharmacy;
                            }
                            else
                            {
                                repSaleReturnPharmaProdTaxGST SPPG = new repSaleReturnPharmaProdTaxGST();
                                db = SPPG.Database;
                                TblObj = db.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table tb in TblObj)
                                {
                                    TableLogOnInfo li = tb.LogOnInfo;
                                    li.ConnectionInfo = conn;
                                    tb.ApplyLogOnInfo(li);
                                }
                                crystalReportViewer1.SelectionFormula = "{V_SaleRetuRep.SrtSaleRetNo}='" + (GeneralClass.repvar) + "'";
                                crystalReportViewer1.ReportSource = SPPG;
                            }
                        }
                        else
                        {
                            // With CompType "GEN", CompTaxType "BILL" takes priority over
                            // TaxPattern; otherwise TaxPattern picks between the ProdTax and
                            // ProdTaxGST general reports.
                            if (GeneralClass.CompTaxType == "BILL" )
                            {
                                repSaleReturnGeneral involistgen = new repSaleReturnGeneral();
                                db = involistgen.Database;
                                TblObj = db.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table tb in TblObj)
                                {
                                    TableLogOnInfo li = tb.LogOnInfo;
                                    li.ConnectionInfo = conn;
                                    tb.ApplyLogOnInfo(li);
                                }
                                crystalReportViewer1.SelectionFormula = "{V_SaleRetuRep.SrtSaleRetNo}='" + (GeneralClass.repvar) + "'";
                                crystalReportViewer1.ReportSource = involistgen;
                            }
                            else
                            {
                                if (GeneralClass.TaxPattern == "VAT" )
                                {
                                    repSaleReturnGeneralProdTax involistgenProdTax = new repSaleReturnGeneralProdTax();
                                    db = involistgenProdTax.Database;
                                    TblObj = db.Tables;
                                    foreach (CrystalDecisions.CrystalReports.Engine.Table tb in TblObj)
                                    {
                                        TableLogOnInfo li = tb.LogOnInfo;
                                        li.ConnectionInfo = conn;
                                        tb.ApplyLogOnInfo(li);
                                    }
                                    crystalReportViewer1.SelectionFormula = "{V_SaleRetuRep.SrtSaleRetNo}='" + (GeneralClass.repvar) + "'";
                                    crystalReportViewer1.ReportSource = involistgenProdTax;
                                }
                                else
                                {
                                    repSaleReturnGeneralProdTaxGST GSPPG = new repSaleReturnGeneralProdTaxGST();
                                    db = GSPPG.Database;
                                    TblObj = db.Tables;
                                    foreach (CrystalDecisions.CrystalReports.Engine.Table tb in TblObj)
                                    {
                                        TableLogOnInfo li = tb.LogOnInfo;
                                        li.ConnectionInfo = conn;
                                        tb.ApplyLogOnInfo(li);
                                    }
                                    crystalReportViewer1.SelectionFormula = "{V_SaleRetuRep.SrtSaleRetNo}='" + (GeneralClass.repvar) + "'";
                                    crystalReportViewer1.ReportSource = GSPPG;
                                }
                            }
                        }
                        break;
                    // Both preview names share one path that builds a ReportDocument from an .rpt
                    // file loaded by name at run time instead of from a compiled report class;
                    // ManualPreview uses SaleReturnManual.rpt and SinglePreview uses
                    // SaleReturnAgInvoice.rpt.
                    case "SaleReturnAg.SinglePreview":
                    case "SaleReturnAg.ManualPreview":
                        // Detaches the report the viewer currently holds before the file-based
                        // document is attached at the end of this case.
                        crystalReportViewer1.ReportSource = null; 
                        ReportDocument cryRpt = new ReportDocument();

                        if (GeneralClass.RepVoucName == "SaleReturnAg.ManualPreview")
                            cryRpt.Load("SaleReturnManual.rpt");
                        else
                            cryRpt.Load("SaleReturnAgInvoice.rpt"); 
                        // The log-on loop runs after Load, so it sees the tables of the file just
                        // read.
                        db = cryRpt.Database;
                        TblObj = db.Tables;
                        foreach (CrystalDecisions.CrystalReports.Engine.Table tb in TblObj)
                        {
                            TableLogOnInfo li = tb.LogOnInfo;
                            li.ConnectionInfo = conn;
                            tb.ApplyLogOnInfo(li);
                        }

                        // Here the filter is set on the document's own RecordSelectionFormula
                        // rather than on the viewer, and it keeps only the sale return whose
                        // SrtSaleRetNo equals repvar.
                        if (GeneralClass.CompTaxType == "PROD")
                            cryRpt.RecordSelectionFormula = "{V_SaleRetuRep.SrtSaleRetNo}='" + (GeneralClass.repvar) + "'";
                        else
                            cryRpt.RecordSelectionFormula = "{V_SaleRetuRep.SrtSaleRetNo}='" + (GeneralClass.repvar) + "'";



                        // The viewer shows the file-based document only after its tables are
                        // logged on and its filter is in place.
                        crystalReportViewer1.ReportSource = cryRpt;
                        break;

                    // The voucher cases ignore CompType, CompTaxType and TaxPattern; each uses one
                    // fixed report filtered on V_SaleRetCreditNote.SrtSaleRetNo.
                    case "Sale Return(Voucher)":
                        SaleRetCreditNote CreditNoteGeneral = new SaleRetCreditNote();
                        db = CreditNoteGeneral.Database;
                        TblObj = db.Tables;
                        foreach (CrystalDecisions.CrystalReports.Engine.Table tb in TblObj)
                        {
                            TableLogOnInfo li = tb.LogOnInfo;
                            li.ConnectionInfo = conn;
                            tb.ApplyLogOnInfo(li);
                        }
                        crystalReportViewer1.SelectionFormula = "{V_SaleRetCreditNote.SrtSaleRetNo}='" + (GeneralClass.repvar) + "'";
                        crystalReportViewer1.ReportSource = CreditNoteGeneral;
                        break;

                    // Same steps as the voucher case above, but with the SaleRetCreditNoteGST
                    // report class.
                    case "Sale Return(Voucher)-GST":
                        SaleRetCreditNoteGST CreditNoteGST = new SaleRetCreditNoteGST();
                        db = CreditNoteGST.Database;
                        TblObj = db.Tables;
                        foreach (CrystalDecisions.CrystalReports.Engine.Table tb in TblObj)
                        {
                            TableLogOnInfo li = tb.LogOnInfo;
                            li.ConnectionInfo = conn;
                            tb.ApplyLogOnInfo(li);
                        }
                        crystalReportViewer1.SelectionFormula = "{V_SaleRetCreditNote.SrtSaleRetNo}='" + (GeneralClass.repvar) + "'";
                        crystalReportViewer1.ReportSource = CreditNoteGST;
                        break;
                }
            }
            catch (Exception)
            {
               
            }
        }

        /// <summary>
        /// F5 does nothing here: the report is chosen only in the load handler, so changed
        /// GeneralClass values take effect only when the form is loaded again.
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

        public void CLOSE()
        {
            // This is the action behind Ctrl+X.
            this.Close() ;
        }

        public void LIST()
        {
            
        }

        public void SHOW()
        {
            
        }

        public void PRINT()
        {
            // Prints whichever report the load handler attached to the viewer, with its selection
            // formula in force.
            crystalReportViewer1.PrintReport();
        }
    }
}
