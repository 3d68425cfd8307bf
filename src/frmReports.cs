/*
 * A Crystal Reports viewer fills the whole form and shows whatever data set is in
 * GeneralClass.dsGen. The form is placed at the same fixed position each time it loads. Of the
 * ICommon commands, only CLOSE and PRINT do anything, and PRINT prints the report currently in the
 * viewer; the others are empty.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Report viewer: shows the data set its caller left in GeneralClass.dsGen (frmCategoryWiseStock
    /// sets it before it shows the form); frmReports_Load reads it once.
    /// </summary>
    public partial class frmReports : Form, ICommon
    {
        public frmReports()
        {
            InitializeComponent();
        }

        private void frmReports_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            try
            {
                // A new ReportDocument is made on every load and bound to the shared data set
                // before the viewer is given it.
                ReportDocument rpt = new ReportDocument();
                rpt.SetDataSource(GeneralClass.dsGen);
                crystalReportViewer1.ReportSource = rpt;
            }
            catch (Exception ex)
            {
                // If binding fails, a warning is shown and the form stays open without a report
                // source.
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
