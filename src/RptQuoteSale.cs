using System;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Report viewer: shows the sale quotation numbered in repvar, in the format RepSaleInvoiceType names ("01", "02", or "QuoteSaleSinglePreview": the layout file GeneralClass.QuotationSaleReportFileName). The caller sets the GeneralClass values before it shows the
    /// form; RptQuoteSale_Load reads them once.
    /// </summary>
    public partial class RptQuoteSale : Form, ICommon
    {
        public RptQuoteSale()
        {
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
                case Keys.Control | Keys.S:
                    SAVE();
                    break;
                case Keys.Control | Keys.M:
                    MODIFY();
                    break;
                case Keys.Control | Keys.D:
                    DELETE();
                    break;
                case Keys.Control | Keys.X:
                    CLOSE();
                    break;
                case Keys.Control | Keys.L:
                    LIST();
                    break;
                case Keys.Control | Keys.H:
                    SHOW();
                    break;
                case Keys.Control | Keys.P:
                    PRINT();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Doubles every single quote so the number stays inside the formula's quoted string.
        /// </summary>
        private static string FormulaText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Logs every table of the report on to the program's database, then hands the report
        /// and its selection formula to the viewer.
        /// </summary>
        private void ShowReport(ReportDocument rpt, string formula)
        {
            ConnectionInfo crConnectionInfo = new ConnectionInfo();
            crConnectionInfo.ServerName = GeneralClass.ServerNameReport;
            crConnectionInfo.DatabaseName = GeneralClass.DataBaseName;
            crConnectionInfo.UserID = GeneralClass.DataBaseUser;
            crConnectionInfo.Password = GeneralClass.DataBasePassword;
            foreach (CrystalDecisions.CrystalReports.Engine.Table table in rpt.Database.Tables)
            {
                TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                tableLogonInfo.ConnectionInfo = crConnectionInfo;
                table.ApplyLogOnInfo(tableLogonInfo);
            }
            if (formula != null) crystalReportViewer1.SelectionFormula = formula;
            crystalReportViewer1.ReportSource = rpt;
        }

        private void RptQuoteSale_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            try
            {
                if (GeneralClass.RepSaleInvoiceType == "QuoteSaleSinglePreview")
                {
                    ReportDocument rpt = new ReportDocument();
                    rpt.Load(GeneralClass.QuotationSaleReportFileName);
                    ShowReport(rpt, "{V_QtsSaleRep.QtsQuoteSrNo}='" + FormulaText(GeneralClass.repvar) + "'");
                }
                else if (GeneralClass.RepSaleInvoiceType == "02")
                {
                    QuoteSale2 rpt = new QuoteSale2();
                    ShowReport(rpt, "{V_QtsSaleRep.QtsQuoteSrNo}='" + FormulaText(GeneralClass.repvar) + "'");
                }
                else
                {
                    QuoteSale rpt = new QuoteSale();
                    ShowReport(rpt, "{V_QtsSaleRep.QtsQuoteSrNo}='" + FormulaText(GeneralClass.repvar) + "'");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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

        public void PRINT()
        {
            this.crystalReportViewer1.PrintReport();
        }
    }
}
