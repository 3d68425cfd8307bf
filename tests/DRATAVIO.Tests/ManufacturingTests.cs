using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DRATAVIO.Tests.Screen;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The manufacturing screens (formula, job card, approval and issue, return, finish goods
    /// transfer, one-to-many transfer, product conversion and their registers), the kitchen order
    /// and the transactions report, driven through their own code under Xvfb over ReportData's
    /// masters: SANDAL (PRD10002) is made of INK and PAPER, whose batches R1 and R2 lie in MAIN
    /// STORE; each sale order of SANDAL is its own, so no test sees another's jobs.
    /// </summary>
    public class ManufacturingTests : ReportTest
    {
        static int seeded = -1;

        static T Make<T>() where T : Form, new()
        {
            ReportData.Ready();
            if (seeded != Database.Made)
            {
                seeded = Database.Made;
                ReportData.Row("mProduct", "CompId", "COID1001", "PrdCode", "PRD20001", "Product", "INK", "CatCode", "CAT10001", "UntCode", "UNT10001", "QtyBox", 1, "PurcRate", 40);
                ReportData.Row("mProduct", "CompId", "COID1001", "PrdCode", "PRD20002", "Product", "PAPER", "CatCode", "CAT10001", "UntCode", "UNT10001", "QtyBox", 1, "PurcRate", 2);
                foreach (var s in new[] { "PRD20001|R1|100", "PRD20002|R2|200" })
                {
                    var a = s.Split('|');
                    ReportData.Row("tProductLedger", "CompId", "COID1001", "PrdlPrdCode", a[0], "prdlTranNo", "P9", "PrdlTranDate", new DateTime(2026, 4, 2), "PrdlPurQty", decimal.Parse(a[2]),
                        "PrdlBalQty", decimal.Parse(a[2]), "PrdlBatchNo", a[1], "PrdlMfg", "2026-04-01", "PrdlExp", "2028-03-28", "PrdlPurRate", 5, "PrdlTranType", "Purchase", "StoreCode", "STR10001");
                }
            }
            GeneralClass.NegativeStockReqrd = "False";
            return Open<T>();
        }

        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).FirstOrDefault();

        static decimal Stock(string prd, string batch) =>
            Dec(One("Select COALESCE(SUM(PrdlPurQty)-SUM(PrdlSaleQty), 0) from tProductLedger Where PrdlPrdCode='" + prd + "' and PrdlBatchNo='" + batch + "' and StoreCode='STR10001'"));

        static void Add(Form f) => Call(f, "btnAdd_Click", null, EventArgs.Empty);

        static void Line(Form f, params string[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2) Set(f, nameValues[i], nameValues[i + 1]);
            Add(f);
        }

        /// <summary>A sale order of qty SANDAL for DELHI DEPOT, as the sale order screen leaves it.</summary>
        static void Order(string no, decimal qty)
        {
            ReportData.Row("tSaleOrder", "SoOrderNo", no, "SoLdgCode", "LDG40002", "CompId", "COID1001", "SoOrderDate", ReportData.Day1, "SoPONo", "PO-" + no);
            ReportData.Row("tSaleOrderDetail", "SoOrderNo", no, "SoPQty", qty, "SoPrdCode", "PRD10002", "CompId", "COID1001", "SoQty", qty);
        }

        /// <summary>SANDAL's formula, 2 INK and 5 PAPER for 10 made, saved once through the formula screen.</summary>
        static void Formula()
        {
            if (One("Select FrmNo from tPrnFormulation Where FrmFinPrdCode='PRD10002'") != null) return;
            var f = Make<frmPrintingFormulations>();
            Set(f, "cbProduct", "SANDAL"); Set(f, "txtBaseQty", "10");
            Line(f, "cbMaterial", "INK", "txtQty", "2");
            Line(f, "cbMaterial", "PAPER", "txtQty", "5");
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
        }

        /// <summary>A job card for qty of a new order of orderQty SANDAL; returns its number.</summary>
        static string JobCard(string order, decimal orderQty, decimal qty)
        {
            Order(order, orderQty);
            var f = Make<frmPrintingJobCard>();
            string no = C(f, "txtNo").Text;
            Set(f, "cbOrder", order);
            Add(f);
            Grid(f, "dgv1").Rows[0].Cells["DcJobQty"].Value = qty;
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            return no;
        }

        /// <summary>Approves and issues the job card with its formula's materials; returns the issue's number.</summary>
        static string Issue(string jobCard)
        {
            Formula();
            var f = Make<frmPrintingJobCardApproveAndIssue>();
            string no = C(f, "txtNo").Text;
            Set(f, "cbJobCard", jobCard);
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            return no;
        }

        [Fact]
        public void Formula_IsSavedListedOpenedModifiedAndDeleted_OnePerProduct()
        {
            var f = Make<frmPrintingFormulations>();
            Set(f, "cbProduct", "RUNNER");
            Line(f, "cbMaterial", "INK", "txtQty", "1.5");
            string no = C(f, "txtNo").Text;
            Call(f, "SAVE");
            Assert.Equal("PRD20001|1.500", One("Select Concat(FrmPrdCode, '|', FrmQty) from tPrnFormulationDetails Where FrmNo='" + no + "'"));

            Call(f, "LIST");
            var list = Grid(f, "dgvList");
            int row = list.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == no).Index;
            Assert.Equal("RUNNER", Cell(list, row, "Product"));
            Call(f, "dgvList_CellDoubleClick", null, new DataGridViewCellEventArgs(0, row));
            Assert.Equal("INK", Cell(Grid(f, "dgv1"), 0, "DcProduct"));
            Line(f, "cbMaterial", "PAPER", "txtQty", "4");
            Call(f, "MODIFY");
            Assert.Equal("2", One("Select count(*) from tPrnFormulationDetails Where FrmNo='" + no + "'"));

            // a second formula for RUNNER is refused
            Call(f, "RefreshForm");
            Set(f, "cbProduct", "RUNNER");
            Line(f, "cbMaterial", "INK", "txtQty", "1");
            Call(f, "SAVE");
            Assert.Contains("Formula Already Exists For RUNNER", Dialogs.Shown);

            Call(f, "Open", no);
            Call(f, "DELETE");
            Assert.Null(One("Select FrmNo from tPrnFormulation Where FrmNo='" + no + "'"));
            Assert.Equal("0", One("Select count(*) from tPrnFormulationDetails Where FrmNo='" + no + "'"));
        }

        [Fact]
        public void JobCard_TakesAnOrdersPendingLines_TheRestStaysPendingInThePendingJobReport()
        {
            string jc = JobCard("SO21", 50, 30);
            Assert.Equal("PRD10002|SO21|30.000", One("Select Concat(JcPrdCode, '|', SoOrderNo, '|', JcQuantity) from tPrnJobCardDetails Where JcNo='" + jc + "'"));

            var pending = Make<frmPrintingPendingJobAgOrder>();
            Range(pending, ReportData.Day1, ReportData.Day2, "dtpFrom", "dtpTo");
            Call(pending, "SHOW");
            var g = Grid(pending, "dgv1");
            Assert.Equal(20m, Dec(g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["OrderNo"].Value.ToString().StartsWith("SO21 ")).Cells["OrderQty"].Value));

            // the next card gets only what is left of the order
            var f = Make<frmPrintingJobCard>();
            Set(f, "cbOrder", "SO21");
            Add(f);
            Assert.Equal(20m, Dec(Cell(Grid(f, "dgv1"), 0, "DcPending")));
            Grid(f, "dgv1").Rows[0].Cells["DcJobQty"].Value = 25;
            Call(f, "SAVE");
            Assert.Contains("Job Quantity More Than Pending Order Quantity : SANDAL", Dialogs.Shown);
        }
    }
}
