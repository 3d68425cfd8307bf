// Stand-in for Crystal Reports (CrystalDecisions.Windows.Forms): the report viewer control. It shows
// the report's name, the formula field texts the code set, and in a grid the rows its selection
// formula picks (see ReportRows). A formula the database cannot run throws from the assignment that
// makes the viewer show it, so the form's own catch reports it.
using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType { None }

    public class CrystalReportViewer : UserControl
    {
        private object source;
        private string formula;
        private readonly Label title = new Label { Name = "title", Dock = DockStyle.Top, Height = 24, Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold) };
        private readonly Label fields = new Label { Name = "formulas", Dock = DockStyle.Top, AutoSize = true };
        private readonly DataGridView grid = new DataGridView
        {
            Name = "rows", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells
        };

        public CrystalReportViewer()
        {
            Controls.Add(grid);
            Controls.Add(fields);
            Controls.Add(title);
        }

        public object ReportSource
        {
            get { return source; }
            set { source = value; RefreshReport(); }
        }

        public string SelectionFormula
        {
            get { return formula; }
            set { formula = value; if (source != null) RefreshReport(); }
        }

        public int ActiveViewIndex { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }

        /// <summary>The report shown (the ReportSource, or the report a cached-report component makes).</summary>
        private ReportDocument Report
        {
            get
            {
                var c = source as ICachedReport;
                if (c != null) source = c.CreateReport();
                return source as ReportDocument;
            }
        }

        public void RefreshReport()
        {
            var r = Report;
            if (r == null) { title.Text = ""; fields.Text = ""; grid.DataSource = null; return; }
            if (formula != null) r.RecordSelectionFormula = formula;
            title.Text = r.Name;
            fields.Text = string.Join(Environment.NewLine, ReportRows.Formulas(r));
            var tables = ReportRows.Rows(r, r.RecordSelectionFormula);
            grid.DataSource = tables.Length > 0 ? tables[0] : null;
        }

        public void PrintReport()
        {
            var r = Report;
            if (r != null) r.PrintToPrinter(1, true, 0, 0);
        }
    }
}
