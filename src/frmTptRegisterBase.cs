using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// What the transport registers and reports share: a date range and one filter list above a
    /// grid. SHOW fills the grid with the rows Report gives for the range, then a blue totals row
    /// that adds up every amount column; PrintTable copies those rows into the report table a
    /// viewer branch reads, as frmGrossProfit refills its table before printing.
    /// </summary>
    public partial class frmTptRegisterBase : frmTptEntryBase
    {
        protected DataTable dtReport;

        public frmTptRegisterBase()
        {
            InitializeComponent();
        }

        /// <summary>The caption of the filter list; none hides it.</summary>
        protected virtual string FilterCaption { get { return null; } }

        /// <summary>The names the filter list offers after "All".</summary>
        protected virtual DataTable FilterItems() { return null; }

        /// <summary>The report's rows for the range and the filter.</summary>
        protected virtual DataTable Report() { return new DataTable(); }

        protected DateTime DateFrom { get { return dtpBillsFrom.Value.Date; } }
        protected DateTime DateTo { get { return dtpBillsTo.Value.Date; } }

        /// <summary>The filter's name, or null for "All".</summary>
        protected string Filter { get { return cbFilter.SelectedIndex > 0 ? cbFilter.Text : null; } }

        private void frmTptRegisterBase_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            lblFilter.Visible = cbFilter.Visible = FilterCaption != null;
            if (FilterCaption != null)
            {
                lblFilter.Text = FilterCaption;
                cbFilter.Items.Add("All");
                foreach (DataRow r in FilterItems().Rows) cbFilter.Items.Add(r[0].ToString());
            }
            RefreshForm();
        }

        public override void RefreshForm()
        {
            dgvDetail.Rows.Clear();
            dgvDetail.Columns.Clear();
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            if (DateTime.Now < GeneralClass.FinyrEnd) dtpBillsTo.Value = DateTime.Now; else dtpBillsTo.Value = GeneralClass.FinyrEnd;
            if (cbFilter.Items.Count > 0) cbFilter.SelectedIndex = 0;
        }

        public override void SHOW()
        {
            try
            {
                CheckRights("OpShow");
                dtReport = Report();
                dgvDetail.Rows.Clear();
                dgvDetail.Columns.Clear();
                foreach (DataColumn c in dtReport.Columns)
                {
                    dgvDetail.Columns.Add(c.ColumnName, c.Caption);
                    if (IsAmount(c)) dgvDetail.Columns[c.ColumnName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                foreach (DataRow r in dtReport.Rows)
                    dgvDetail.Rows.Add(r.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("dd/MM/yyyy") : v).ToArray());

                int i = dgvDetail.Rows.Add();
                dgvDetail.Rows[i].Cells[0].Value = " T O T A L ";
                foreach (DataColumn c in dtReport.Columns)
                    if (Totalled(c)) dgvDetail.Rows[i].Cells[c.ColumnName].Value = dtReport.AsEnumerable().Sum(r => Dec(r[c])).ToString("0.00");
                dgvDetail.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
                dgvDetail.Rows[i].DefaultCellStyle.ForeColor = Color.White;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private static bool IsAmount(DataColumn c)
        {
            return c.DataType == typeof(decimal) || c.DataType == typeof(double);
        }

        /// <summary>Whether the totals row adds up the column: every amount column.</summary>
        protected virtual bool Totalled(DataColumn c)
        {
            return IsAmount(c);
        }

        /// <summary>
        /// Puts the shown rows into the report table (its columns named as the report's) and
        /// opens the viewer with its selector set, as the siblings do.
        /// </summary>
        protected void PrintTable(string table, string repVoucName, Form viewer)
        {
            try
            {
                CheckRights("OpPrint");
                if (dtReport == null || dtReport.Rows.Count == 0) throw new Exception("Nothing to Print, Show the Report First");
                InTransaction(() =>
                {
                    InsUpDeleCall(" Delete from " + table);
                    string cols = string.Join(", ", dtReport.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                    string marks = string.Join(", ", dtReport.Columns.Cast<DataColumn>().Select(c => "?"));
                    foreach (DataRow r in dtReport.Rows)
                        InsUpDeleCall(" Insert into " + table + " (" + cols + ") values (" + marks + ") ", r.ItemArray);
                });
                GeneralClass.RepVoucName = repVoucName;
                OpenViewer(viewer);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void dtpBillsFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) dtpBillsTo.Focus();
        }

        private void dtpBillsTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) SHOW();
        }
    }
}
