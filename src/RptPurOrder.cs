using System;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Report viewer: shows the purchase order (RepVoucName "PurOrder") or the sale order (RepVoucName "SaleOrder") numbered in repvar. The caller sets the GeneralClass values before it shows the
    /// form; RptPurOrder_Load reads them once.
    /// </summary>
    public partial class RptPurOrder : Form, ICommon
    {
        public RptPurOrder()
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

        private void RptPurOrder_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            try
            {
                if (GeneralClass.RepVoucName == "SaleOrder")
                {
                    SaleOrder rpt = new SaleOrder();
                    ShowReport(rpt, "{V_SaleOrderRep.SoOrderNo}='" + FormulaText(GeneralClass.repvar) + "'");
                }
                else
                {
                    PurchaseOrder rpt = new PurchaseOrder();
                    ShowReport(rpt, "{V_PoRep.PoOrderNo}='" + FormulaText(GeneralClass.repvar) + "'");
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
