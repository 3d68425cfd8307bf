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
    /// Sale, purchase and stock report screens: each is opened under Xvfb, given a date range that
    /// holds the sales and purchases of ReportData, and its grid, report or export is read; an
    /// empty range gives an empty report.
    /// </summary>
    public class SaleReportTests
    {
        [Fact]
        public void TodaySaleTotalsBillsByPayType()
        {
            var f = Open<frmTodaySale>();
            Range(f, Day1, Day2);
            Call(f, "dtpBillsTo_KeyDown", null, new KeyEventArgs(Keys.Return));
            var g = Grid(f, "dgvList");
            Assert.Equal(50m, Dec(Cell(g, 1, 1)));       // cash ledger opening
            Assert.Equal(1L, Convert.ToInt64(Cell(g, 3, 1)));      // cash bills
            Assert.Equal(1L, Convert.ToInt64(Cell(g, 3, 2)));      // credit bills
            Assert.Equal(200m, Dec(Cell(g, 5, 1)));      // cash amount
            Assert.Equal(1180m, Dec(Cell(g, 13, 2)));    // credit grand total
            Range(f, Empty1, Empty2);
            Call(f, "dtpBillsTo_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal(0L, Convert.ToInt64(Cell(g, 3, 1)));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }
    }
}
