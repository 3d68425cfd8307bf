using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>The program's Sale report (and its cached pair) shown, exported and failing through the
    /// Crystal stand-in, on a hand-made view in the scratch database.</summary>
    public class CrystalStandInTests
    {
        public CrystalStandInTests()
        {
            Database.Ready();
            foreach (string sql in new[] {
                "DROP VIEW IF EXISTS V_CrysRows", "DROP TABLE IF EXISTS T_CrysRows",
                "CREATE TABLE T_CrysRows (SalInvoiceNo varchar(20), SalInvoiceDate datetime, SalAmount decimal(12,2))",
                "INSERT INTO T_CrysRows VALUES ('A','2024-03-31 23:00',10),('B','2024-04-01 10:00',20),('C','2024-04-30 18:00',30),('D','2024-05-01',40),('E','2024-05-02',50)",
                "CREATE VIEW V_CrysRows AS SELECT * FROM T_CrysRows" })
                GeneralClass.InsUpDeleCall(sql);
        }

        [Fact]
        public void ViewerShowsOnlyTheRowsTheDateRangeFormulaPicks()
        {
            var viewer = new CrystalReportViewer();
            var form = new Form();
            form.Controls.Add(viewer);
            form.Show();
            viewer.SelectionFormula = "(Date({V_CrysRows.SalInvoiceDate}) >= Date(2024,4,1) and Date({V_CrysRows.SalInvoiceDate}) <= Date(2024,4,30)) or {V_CrysRows.SalInvoiceNo}='D'";
            viewer.ReportSource = new CachedSale();
            Assert.Equal("Sale", viewer.Controls["title"].Text);
            var grid = (DataGridView)viewer.Controls["rows"];
            Assert.Equal(new[] { "B", "C", "D" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SalInvoiceNo"].Value.ToString()).OrderBy(s => s));
            form.Close();
        }

        [Fact]
        public void ExportWritesTitleFormulaFieldsAndRows()
        {
            var report = new Sale();
            report.DataDefinition.FormulaFields["CompName"].Text = "'Test Co'";
            report.RecordSelectionFormula = "{V_CrysRows.SalInvoiceNo}='B' ";
            string file = Path.Combine(Path.GetTempPath(), "crys-export-" + Guid.NewGuid().ToString("N") + ".pdf");
            report.ExportToDisk(ExportFormatType.PortableDocFormat, file);
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Equal("Sale", lines[0]);
            Assert.Equal("CompName: Test Co", lines[1]);
            Assert.StartsWith("SalInvoiceNo,SalInvoiceDate,SalAmount", lines[2]);
            Assert.StartsWith("B,", lines[3]);
            Assert.Equal(4, lines.Length);
        }

        [Fact]
        public void FormulaNamingAMissingViewRaisesTheError()
        {
            var viewer = new CrystalReportViewer();
            viewer.SelectionFormula = "{V_NoSuchView.SalInvoiceNo}='B'";
            var e = Assert.ThrowsAny<Exception>(() => viewer.ReportSource = new Sale());
            Assert.Contains("V_NoSuchView", e.Message, StringComparison.OrdinalIgnoreCase);
        }
    }
}
