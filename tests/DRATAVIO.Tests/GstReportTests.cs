using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DRATAVIO.Tests.ReportData;
using static DRATAVIO.Tests.Screen;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// GST, VAT and tax report screens: each is opened under Xvfb, given a date range that holds
    /// the sales and purchases of ReportData, and its grid, report or export is read; a range with
    /// no bills gives an empty report.
    /// </summary>
    public class GstReportTests
    {
        [Fact]
        public void TaxClubbingLocCenSumsOutwardLessInwardTaxAndPrints()
        {
            var f = Open<frmTaxClubbingLocCen>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgv1");
            Assert.Equal(5, g.Rows.Count);
            Assert.Equal("GST 18%", Cell(g, 1, "DcTaxName"));
            Assert.Equal(1000m, Dec(Cell(g, 1, "DcTaxableAmt")));
            Assert.Equal(90m, Dec(Cell(g, 1, "DcSgstAmt")));   // Local tax halved
            Assert.Equal(10m, Dec(Cell(g, 2, "DcIgstAmt")));   // Central tax
            Assert.Equal(90m, Dec(Cell(g, 4, "DcTaxTotal")));  // purchase
            Assert.Equal("100.00", C(f, "txtBalance").Text);
            Call(f, "PRINT");
            Assert.Equal(5, ViewerRows().Length);
            Assert.Empty(Dialogs.Shown);
            Range(f, Empty1, Empty2);
            Call(f, "SHOW");
            Assert.Equal(2, g.Rows.Count);                     // the two group rows
            Assert.Equal("0.00", C(f, "txtBalance").Text);
            f.Close();
        }

        [Fact]
        public void TaxClubbingListsEachGstTax()
        {
            var f = Open<frmTaxClubbing>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var names = Grid(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[2].Value)).ToList();
            Assert.Contains("GST 18%", names);
            Assert.Contains("GST 5%", names);
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }
    }
}
