/*
 * Tests that drive the manufacturing screens, the kitchen order with its restaurant bill, and the
 * transactions report through their own code, using the screen helpers of the ReportTest base.
 * Make seeds the two raw materials once for each database that Database.Made reports, then opens a
 * form. The helpers build on one another: Order writes a sale order, JobCard takes part of it onto
 * a job card, Formula saves the single SANDAL formula the first time it is needed, and Issue
 * approves and issues a card using that formula. Each test uses its own order number, and stock is
 * checked as a difference from a reading taken before the step, so tests do not depend on each
 * other's quantities.
 */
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
    /// masters: SANDAL (PRD10002) is made of INK and PAPER, whose batches R1 and R2 lie in CENTRAL
    /// STORE; each sale order of SANDAL is its own, so no test sees another's jobs.
    /// </summary>
    public class ManufacturingTests : ReportTest
    {
        /// <summary>
        /// Holds the Database.Made value of the database last seeded; starting at -1 makes the
        /// first call seed, and a newly made database gets its rows again.
        /// </summary>
        static int seeded = -1;

        static T Make<T>() where T : Form, new()
        {
            ReportData.Ready();
            if (seeded != Database.Made)
            {
                seeded = Database.Made;
                // INK and PAPER are the raw materials of SANDAL's formula, with purchase batches
                // R1 of 100 and R2 of 200 in STR10001.
                ReportData.Row("mProduct", "CompId", "COID1001", "PrdCode", "PRD20001", "Product", "INK", "CatCode", "CAT10001", "UntCode", "UNT10001", "QtyBox", 1, "PurcRate", 40);
                ReportData.Row("mProduct", "CompId", "COID1001", "PrdCode", "PRD20002", "Product", "PAPER", "CatCode", "CAT10001", "UntCode", "UNT10001", "QtyBox", 1, "PurcRate", 2);
                foreach (var s in new[] { "PRD20001|R1|100", "PRD20002|R2|200" })
                {
                    var a = s.Split('|');
                    ReportData.Row("tProductLedger", "CompId", "COID1001", "PrdlPrdCode", a[0], "prdlTranNo", "P9", "PrdlTranDate", new DateTime(2026, 4, 2), "PrdlPurQty", decimal.Parse(a[2]),
                        "PrdlBalQty", decimal.Parse(a[2]), "PrdlBatchNo", a[1], "PrdlMfg", "2026-04-01", "PrdlExp", "2028-03-28", "PrdlPurRate", 5, "PrdlTranType", "Purchase", "StoreCode", "STR10001");
                }
            }
            // Reset on every Make so the screens check stock; the refusal tests for too large an
            // issue or transfer rely on this.
            GeneralClass.NegativeStockReqrd = "False";
            return Open<T>();
        }

        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).FirstOrDefault();

        /// <summary>
        /// Purchases minus sales for the batch in STR10001; when no row matches, the difference is
        /// null and COALESCE turns it into 0.
        /// </summary>
        static decimal Stock(string prd, string batch) =>
            Dec(One("Select COALESCE(SUM(PrdlPurQty)-SUM(PrdlSaleQty), 0) from tProductLedger Where PrdlPrdCode='" + prd + "' and PrdlBatchNo='" + batch + "' and StoreCode='STR10001'"));

        /// <summary>
        /// Invokes the add button's handler with a null sender.
        /// </summary>
        static void Add(Form f) => Call(f, "btnAdd_Click", null, EventArgs.Empty);

        /// <summary>
        /// Takes name and value pairs, sets each control, then adds the line; an odd count of
        /// strings runs past the end of the array.
        /// </summary>
        static void Line(Form f, params string[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2) Set(f, nameValues[i], nameValues[i + 1]);
            Add(f);
        }

        /// <summary>A sale order of qty SANDAL for DELHI DEPOT, as the sale order screen leaves it.</summary>
        static void Order(string no, decimal qty)
        {
            // Every call inserts new rows, so each order number may be used by one test only; the
            // pending quantity starts equal to the ordered one.
            ReportData.Ready();
            ReportData.Row("tSaleOrder", "SoOrderNo", no, "SoLdgCode", "LDG40002", "CompId", "COID1001", "SoOrderDate", ReportData.Day1, "SoPONo", "PO-" + no);
            ReportData.Row("tSaleOrderDetail", "SoOrderNo", no, "SoPQty", qty, "SoPrdCode", "PRD10002", "CompId", "COID1001", "SoQty", qty);
        }

        /// <summary>SANDAL's formula, 2 INK and 5 PAPER for 10 made, saved once through the formula screen.</summary>
        static void Formula()
        {
            // Returns early once a formula for SANDAL exists, because the screen allows only one
            // formula per product.
            if (One("Select FrmNo from tPrnFormulation Where FrmFinPrdCode='PRD10002'") != null) return;
            var f = Make<frmPrintingFormulations>();
            // Base quantity 10, so the materials are scaled by job quantity / 10 when issued.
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
            // Read before saving, as the screen fills the number when it opens.
            string no = C(f, "txtNo").Text;
            Set(f, "cbOrder", order);
            Add(f);
            // Add puts the order's pending line in row 0; only the job quantity is then changed.
            Grid(f, "dgv1").Rows[0].Cells["DcJobQty"].Value = qty;
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            return no;
        }

        /// <summary>Approves and issues the job card with its formula's materials; returns the issue's number.</summary>
        static string Issue(string jobCard)
        {
            // The formula must exist before approval, since the materials to issue come from it.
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
            // The detail stores the material's code and a three-decimal quantity.
            Assert.Equal("PRD20001|1.500", One("Select Concat(FrmPrdCode, '|', FrmQty) from tPrnFormulationDetails Where FrmNo='" + no + "'"));

            Call(f, "LIST");
            var list = Grid(f, "dgvList");
            int row = list.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == no).Index;
            Assert.Equal("RUNNER", Cell(list, row, "Product"));
            // The double-click is given the row's index in its event arguments.
            Call(f, "dgvList_CellDoubleClick", null, new DataGridViewCellEventArgs(0, row));
            Assert.Equal("INK", Cell(Grid(f, "dgv1"), 0, "DcProduct"));
            Line(f, "cbMaterial", "PAPER", "txtQty", "4");
            Call(f, "MODIFY");
            // The added PAPER line is saved by MODIFY next to INK, giving two detail rows.
            Assert.Equal("2", One("Select count(*) from tPrnFormulationDetails Where FrmNo='" + no + "'"));

            // a second formula for RUNNER is refused
            Call(f, "RefreshForm");
            Set(f, "cbProduct", "RUNNER");
            Line(f, "cbMaterial", "INK", "txtQty", "1");
            Call(f, "SAVE");
            Assert.Contains("Formula Already Exists For RUNNER", Dialogs.Shown);

            // Reloads the saved formula so that DELETE acts on it.
            Call(f, "Open", no);
            Call(f, "DELETE");
            Assert.Null(One("Select FrmNo from tPrnFormulation Where FrmNo='" + no + "'"));
            Assert.Equal("0", One("Select count(*) from tPrnFormulationDetails Where FrmNo='" + no + "'"));
        }

        [Fact]
        public void Formula_WithoutProductOrWithoutTheUsersSaveRight_IsRefused()
        {
            var f = Make<frmPrintingFormulations>();
            Line(f, "cbMaterial", "INK", "txtQty", "1");
            Call(f, "SAVE");
            Assert.Contains("Select Finished Product Properly", Dialogs.Shown);

            Set(f, "cbProduct", "RUNNER");
            var rights = new DataTable();
            // A rights table in which only the save right of the formula screen is off.
            foreach (var c in new[] { "FormName", "OpSave", "OpModify", "OpDelete", "OpPrint" }) rights.Columns.Add(c, c == "FormName" ? typeof(string) : typeof(bool));
            rights.Rows.Add("frmPrintingFormulations", false, true, true, true);
            // The user is switched away from ADMIN so that the rights table is checked; the
            // finally block restores ADMIN even if the call throws.
            GeneralClass.CurrUser = "CLERK"; GeneralClass.dtUsrAuthAssigned = rights;
            try { Call(f, "SAVE"); }
            finally { GeneralClass.CurrUser = "ADMIN"; }
            Assert.Contains("You Are Not Authorised To Use This Option", Dialogs.Shown);
            // The refused save writes no formula for RUNNER.
            Assert.Null(One("Select FrmNo from tPrnFormulation Where FrmFinPrdCode='PRD10001'"));
        }

        [Fact]
        public void JobCard_TakesAnOrdersPendingLines_TheRestStaysPendingInThePendingJobReport()
        {
            // An order of 50 with a card for 30 leaves 20 pending.
            string jc = JobCard("SO21", 50, 30);
            Assert.Equal("PRD10002|SO21|30.000", One("Select Concat(JcPrdCode, '|', SoOrderNo, '|', JcQuantity) from tPrnJobCardDetails Where JcNo='" + jc + "'"));

            var pending = Make<frmPrintingPendingJobAgOrder>();
            Range(pending, ReportData.Day1, ReportData.Day2, "dtpFrom", "dtpTo");
            Call(pending, "SHOW");
            var g = Grid(pending, "dgv1");
            // The OrderNo cell starts with the order number followed by a space, which keeps SO21
            // apart from orders such as SO210.
            Assert.Equal(20m, Dec(g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["OrderNo"].Value.ToString().StartsWith("SO21 ")).Cells["OrderQty"].Value));

            // the next card gets only what is left of the order
            var f = Make<frmPrintingJobCard>();
            Set(f, "cbOrder", "SO21");
            Add(f);
            Assert.Equal(20m, Dec(Cell(Grid(f, "dgv1"), 0, "DcPending")));
            // 25 is more than the 20 still pending, so saving is refused.
            Grid(f, "dgv1").Rows[0].Cells["DcJobQty"].Value = 25;
            Call(f, "SAVE");
            Assert.Contains("Job Quantity More Than Pending Order Quantity : SANDAL", Dialogs.Shown);
        }
        [Fact]
        public void ApproveAndIssue_IssuesTheFormulasMaterialsByBatch_OutOfStockAndPrinted()
        {
            string jc = JobCard("SO22", 40, 40);
            decimal ink = Stock("PRD20001", "R1"), paper = Stock("PRD20002", "R2");
            Formula();
            var f = Make<frmPrintingJobCardApproveAndIssue>();
            Set(f, "cbJobCard", jc);
            var g = Grid(f, "dgv1");
            // INK needs 2 × 40 / 10 = 8 from batch R1.
            Assert.Equal("INK|R1|8", Cell(g, 0, "DcProduct") + "|" + Cell(g, 0, "DcBatchNo") + "|" + Dec(Cell(g, 0, "DcReqQty")).ToString("0.##"));   // 2 × 40 / 10
            // PAPER needs 5 × 40 / 10 = 20.
            Assert.Equal(20m, Dec(Cell(g, 1, "DcReqQty")));
            // The issued quantity may differ from the required one: 21 are issued against the 20
            // required, and both are stored.
            g.Rows[1].Cells["DcIssueQty"].Value = 21;
            string no = C(f, "txtNo").Text;
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            Assert.Equal(ink - 8, Stock("PRD20001", "R1"));
            Assert.Equal(paper - 21, Stock("PRD20002", "R2"));
            Assert.Equal("20.000|21.000", One("Select Concat(IssReqQty, '|', IssueQty) from tPrnIssueDetails Where IssueNo='" + no + "' and IssPrdCode='PRD20002'"));

            Call(f, "Open", no);
            Call(f, "PRINT");
            var rows = ViewerRows();
            Assert.Equal(new[] { "INK", "PAPER" }, rows.Select(r => r["Product"].ToString()).OrderBy(p => p));
            Assert.All(rows, r => Assert.Equal(jc, r["JcNo"]));

            // an approved card is neither offered again nor changed
            Call(f, "RefreshForm");
            // Once approved, the card is left out of the list of cards that can be issued.
            Assert.DoesNotContain(jc, ((ComboBox)C(f, "cbJobCard")).Items.Cast<string>());
            var card = Make<frmPrintingJobCard>();
            Call(card, "Open", jc);
            // A card that has been issued cannot be deleted.
            Call(card, "DELETE");
            Assert.Contains("Job Card Already Approved And Issued", Dialogs.Shown);
        }

        [Fact]
        public void Issue_MoreThanTheBatchHolds_IsRefusedAndNothingIsWritten()
        {
            string jc = JobCard("SO23", 60, 60);
            Formula();
            var f = Make<frmPrintingJobCardApproveAndIssue>();
            Set(f, "cbJobCard", jc);
            // 5000 is far more than batch R1 holds, so the first line fails the stock check.
            Grid(f, "dgv1").Rows[0].Cells["DcIssueQty"].Value = 5000;
            string no = C(f, "txtNo").Text;
            Call(f, "SAVE");
            Assert.Contains("Stock Not Available : INK Batch R1", Dialogs.Shown);
            // The refused save writes neither the issue header nor any stock movement.
            Assert.Null(One("Select IssueNo from tPrnIssue Where IssueNo='" + no + "'"));
            Assert.Null(One("Select prdlTranNo from tProductLedger Where prdlTranNo='" + no + "'"));
        }

        [Fact]
        public void FinishGoodsTransfer_PutsTheJobsGoodsInStock_SeenByOrderStatusRegistersAndSale()
        {
            // An order of 50, a card for 30, and its materials issued.
            string jc = JobCard("SO24", 50, 30);
            Issue(jc);
            var inProcess = Make<frmPrintingJobInProcess>();
            Range(inProcess, ReportData.Day1, DateTime.Now, "dtpFrom", "dtpTo");
            Call(inProcess, "SHOW");
            // All 30 of the card are in process before any transfer.
            Assert.Equal(30m, Dec(Grid(inProcess, "dgv1").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["JobNo"].Value.ToString() == jc).Cells["InProcess"].Value));

            var f = Make<frmPrintingFinishGoodsTransfer>();
            Set(f, "cbJobCard", jc);
            var g = Grid(f, "dgv1");
            Assert.Equal(30m, Dec(Cell(g, 0, "DcPending")));
            g.Rows[0].Cells["DcBatchNo"].Value = "FG24";
            g.Rows[0].Cells["DcTransferQty"].Value = 20;
            g.Rows[0].Cells["DcRejectQty"].Value = 3;
            // 20 transferred + 3 rejected + 2 lost take 25 of the 30, leaving 5 in process.
            g.Rows[0].Cells["DcLossQty"].Value = 2;
            g.Rows[0].Cells["DcRemarks"].Value = "BLUE";
            string no = C(f, "txtNo").Text;
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            // Only the transferred 20 go into stock, under the new batch FG24.
            Assert.Equal(20m, Stock("PRD10002", "FG24"));
            Assert.Equal("Finish Transfer", One("Select PrdlTranType from tProductLedger Where prdlTranNo='" + no + "'"));

            // the order status counts the job and its transfer against the order
            var status = Make<frmPrintingOrderStatus>();
            Range(status, ReportData.Day1, ReportData.Day2, "dtpFrom", "dtpTo");
            Enter(status, "dtpTo_KeyPress");
            var row = Grid(status, "dgv1").Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[3].Value).StartsWith("SO24 "));
            // Columns 7 and 8 of the order's row hold the job quantity, 30, and the transferred
            // quantity, 20.
            Assert.Equal("30|20", Dec(row.Cells[7].Value).ToString("0") + "|" + Dec(row.Cells[8].Value).ToString("0"));

            // 5 of the job are still in process; the register lists the line and prints its note
            Call(inProcess, "SHOW");
            Assert.Equal(5m, Dec(Grid(inProcess, "dgv1").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["JobNo"].Value.ToString() == jc).Cells["InProcess"].Value));
            var register = Make<frmPrintingFinishTransferRegister>();
            Range(register, ReportData.Day1, DateTime.Now, "dtpFrom", "dtpTo");
            Call(register, "SHOW");
            var reg = Grid(register, "dgv1");
            var line = reg.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["FgtNo"].Value.ToString() == no);
            Assert.Equal("SANDAL|FG24|3|2", line.Cells["Product"].Value + "|" + line.Cells["Batch"].Value + "|" + Dec(line.Cells["Rejected"].Value).ToString("0") + "|" + Dec(line.Cells["Loss"].Value).ToString("0"));
            // The register prints the transfer that the current row points to.
            reg.CurrentCell = line.Cells["FgtNo"];
            Call(register, "PRINT");
            Assert.Equal("FG24", ViewerRows().Single()["FgtBatchNo"]);

            // more than the job has left is refused
            Call(f, "Open", no);
            // 26 + 3 + 2 = 31 is more than the card's 30, so the change is refused and stock stays
            // at 20.
            g.Rows[0].Cells["DcTransferQty"].Value = 26;
            Call(f, "MODIFY");
            Assert.Contains("Quantity More Than Pending Job Quantity : SANDAL", Dialogs.Shown);
            Assert.Equal(20m, Stock("PRD10002", "FG24"));
        }

        [Fact]
        public void ReturnAgainstIssue_BringsUnusedMaterialBack_NoMoreThanIssued()
        {
            // An order and card of 20 issue 2 × 20 / 10 = 4 INK.
            string issue = Issue(JobCard("SO25", 20, 20));
            decimal ink = Stock("PRD20001", "R1");
            var f = Make<frmPrintingReturnAgainstIssue>();
            Set(f, "cbIssue", issue);
            // Only the issue's own materials are offered for return.
            Assert.Equal(new[] { "INK", "PAPER" }, ((ComboBox)C(f, "cbProduct")).Items.Cast<string>().OrderBy(p => p));
            Set(f, "cbProduct", "INK");
            // Choosing a product fills the batch it was issued from.
            Assert.Equal("R1", C(f, "txtBatchNo").Text);
            Line(f, "txtQty", "1.5");
            string no = C(f, "txtNo").Text;
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            Assert.Equal(ink + 1.5m, Stock("PRD20001", "R1"));

            // 4 were issued and 1.5 came back: 3 more is too many
            Call(f, "RefreshForm");
            Set(f, "cbIssue", issue);
            Set(f, "cbProduct", "INK");
            // 1.5 already returned + 3 = 4.5, more than the 4 issued.
            Line(f, "txtQty", "3");
            Call(f, "SAVE");
            Assert.Contains("Return Quantity More Than Issued Quantity : INK", Dialogs.Shown);

            Call(f, "Open", no);
            Call(f, "DELETE");
            // Deleting the return takes the 1.5 back out of stock.
            Assert.Equal(ink, Stock("PRD20001", "R1"));

            // with the setting ticked every product is offered
            GeneralClass.AllProductsShouldShowInMaterialReturnAgIssueReqrd = true;
            // With the setting on, the product list is no longer limited to the issue's materials;
            // the finally block turns it off again even if a call throws.
            try { Call(f, "RefreshForm"); Set(f, "cbIssue", issue); }
            finally { GeneralClass.AllProductsShouldShowInMaterialReturnAgIssueReqrd = false; }
            Assert.Contains("RUNNER", ((ComboBox)C(f, "cbProduct")).Items.Cast<string>());
        }

        [Fact]
        public void SingleToMultiTransfer_SplitsOneBatchIntoSeveralWithRemarks()
        {
            var f = Make<frmPrintingSingleProductToMultiTransfer>();
            decimal paper = Stock("PRD20002", "R2");
            Set(f, "cbFromProduct", "PAPER");
            // Choosing the source product fills its batch, R2.
            Assert.Equal("R2", C(f, "cbFromBatch").Text);
            Set(f, "txtFromQty", "10");
            // The 10 taken from PAPER R2 become 4 RUNNER in SP1 and 6 SANDAL in SP2, each line
            // with two remarks.
            Line(f, "cbProduct", "RUNNER", "txtBatchNo", "SP1", "txtQty", "4", "txtRemarks1", "A4", "txtRemarks2", "WHITE");
            Line(f, "cbProduct", "SANDAL", "txtBatchNo", "SP2", "txtQty", "6", "txtRemarks1", "A3", "txtRemarks2", "");
            string no = C(f, "txtNo").Text;
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            Assert.Equal(paper - 10, Stock("PRD20002", "R2"));
            Assert.Equal(4m, Stock("PRD10001", "SP1"));
            Assert.Equal(6m, Stock("PRD10002", "SP2"));
            // the sale screen's batch remarks (frmSale, MFG) read these
            Assert.Equal("A4|WHITE", One("Select distinct Concat(StmRemarks1, '|', StmRemarks2) from tPrnSingleToMultiTransferDetails Where CompId='COID1001' and StmPrdCode='PRD10001' and StmBatchNo='SP1'"));

            Call(f, "RefreshForm");
            Set(f, "cbFromProduct", "PAPER");
            // Far more than batch R2 holds, so saving is refused.
            Set(f, "txtFromQty", "100000");
            Line(f, "cbProduct", "RUNNER", "txtBatchNo", "SP3", "txtQty", "1");
            Call(f, "SAVE");
            Assert.Contains("Stock Not Available : PAPER Batch R2", Dialogs.Shown);
        }

        [Fact]
        public void MfgConversion_UsesInputsAndMakesOutputs_ModifiedAndDeleted()
        {
            var f = Make<frmMfgConversion>();
            decimal ink = Stock("PRD20001", "R1");
            // Line type 0 adds input lines, which leave stock; type 1 adds output lines, which
            // enter stock.
            Set(f, "cbLineType", 0);
            Set(f, "cbProduct", "INK");
            Assert.Equal("R1", C(f, "txtBatchNo").Text);
            Line(f, "txtQty", "3");
            Call(f, "SAVE");
            // A conversion with only an input is refused.
            Assert.Contains("Add Input And Output Products", Dialogs.Shown);

            Set(f, "cbLineType", 1);
            Line(f, "cbProduct", "RUNNER", "txtBatchNo", "CV1", "txtQty", "12");
            string no = C(f, "txtNo").Text;
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            Assert.Equal(ink - 3, Stock("PRD20001", "R1"));
            Assert.Equal(12m, Stock("PRD10001", "CV1"));

            Call(f, "LIST");
            Assert.Contains(Grid(f, "dgvList").Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value.ToString() == no);
            Call(f, "Open", no);
            // Row 1 is the output line, cut from 12 to 10.
            Grid(f, "dgv1").Rows[1].Cells["DcQty"].Value = 10;
            Call(f, "MODIFY");
            Assert.Equal(10m, Stock("PRD10001", "CV1"));
            // Modifying the output leaves the input's 3 taken.
            Assert.Equal(ink - 3, Stock("PRD20001", "R1"));

            Call(f, "Open", no);
            Call(f, "DELETE");
            // Deleting puts the input back and takes the output out of stock.
            Assert.Equal(ink, Stock("PRD20001", "R1"));
            Assert.Equal(0m, Stock("PRD10001", "CV1"));
            Assert.Null(One("Select CnvNo from tMfgCnvrDetail Where CnvNo='" + no + "'"));
        }
        [Fact]
        public void Kot_SavedForATable_IsBilledByTheRestaurantScreenAndThenNoLongerChanged()
        {
            var f = Make<frmKOT>();
            Set(f, "cbTable", "T7");
            Set(f, "cbProduct", "RUNNER");
            // Choosing RUNNER fills its rate of 100.
            Assert.Equal(100m, Dec(C(f, "txtRate").Text));
            Line(f, "txtQty", "2", "txtRemark1", "LESS SPICY");
            Line(f, "cbProduct", "SANDAL", "txtQty", "1");
            Line(f, "cbProduct", "RUNNER", "txtQty", "1");   // the same item again: one line of 3
            string no = C(f, "txtNo").Text;
            Call(f, "SAVE");
            Assert.Contains("Saved", Dialogs.Shown);
            // The two RUNNER lines were merged into one pending quantity of 3 at 100, keeping the
            // first line's remark.
            Assert.Equal("3.000|100.00|LESS SPICY", One("Select Concat(KotPQty, '|', KotRate, '|', KotRemark1) from tKotDetails Where KotNo='" + no + "' and KotPrdCode='PRD10001'"));
            Call(f, "LIST");
            Assert.Equal("T7", Grid(f, "dgvList").Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == no).Cells["TableNo"].Value);

            // the restaurant bill lists the table, bills its order and takes it off the pending quantity
            ReportData.Row("mSeries", "CompId", "COID1001", "SerCode", "SI", "Type", "Sale Invoice", "Prefix", "R-", "Digit", 4, "Starting", 1, "FnYrCode", "FNY10001");
            // Series, tax and excise rows and a counter store, so that the restaurant bill screen
            // can number and tax a sale.
            ReportData.Row("mTax", "CompId", "COID1001", "TaxCode", "TAXR1", "TaxType", "Sales", "TaxName", "VAT 5%", "TaxPer", 5, "Amount", "LDG40101", "Tax", "LDG40102");
            ReportData.Row("mExcise", "CompId", "COID1001", "ExcCode", "EXCR1", "ExciseName", "NIL", "TaxPer", 0);
            GeneralClass.InsUpDeleCall("Update mStore set StorType='Counter', StorRetailer='N' Where StorCode='STR10001'");
            GeneralClass.CompSubType = "Restaurant"; GeneralClass.CompTaxType = "BILL"; GeneralClass.CompType = "RTL";
            // Stops the bill from asking about print detail or rounding, and sets the freeze date
            // early enough not to block the save.
            GeneralClass.AskPrintDetailReqrd = "False"; GeneralClass.SaleBillAutoRound = "False"; GeneralClass.DataFreezUpto = new DateTime(2000, 1, 1);
            frmSaleCounterResta bill = null;
            Dialogs.Answer(() => { bill = new frmSaleCounterResta(); bill.Show(); Application.DoEvents(); });
            ((ComboBox)C(bill, "cbTax")).Text = "VAT 5%";
            ((ComboBox)C(bill, "cbExcise")).Text = "NIL";
            var tables = (CheckedListBox)C(bill, "chlTable");
            Assert.Contains("T7", tables.Items.Cast<string>());
            tables.SetItemChecked(tables.Items.IndexOf("T7"), true);
            // Loads the order lines of the ticked table onto the bill.
            Call(bill, "ProcessForFillProductsOfKot");
            string invoice = C(bill, "txtInvoice").Text;
            Call(bill, "SAVE");
            Assert.Contains(Dialogs.Shown, m => m.Contains("SALE BILL SAVED"));
            // 3 RUNNER × 100 = 300, and the SANDAL line makes up the rest of the 350.
            Assert.Equal("350.00", One("Select SalTotalAmount from tSale Where SalInvoiceNo='" + invoice + "'"));
            // Billing brings every pending quantity of the order to 0.
            Assert.Equal("0.000", One("Select Max(KotPQty) from tKotDetails Where KotNo='" + no + "'"));
            Call(bill, "RefreshForm");
            // A table with nothing left pending is no longer offered.
            Assert.DoesNotContain("T7", tables.Items.Cast<string>());

            Call(f, "Open", no);
            Call(f, "MODIFY");
            // A billed order cannot be modified, and it is left off the list.
            Assert.Contains("K.O.T. Already Billed", Dialogs.Shown);
            Call(f, "LIST");
            Assert.DoesNotContain(Grid(f, "dgvList").Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value.ToString() == no);
        }
        [Fact]
        public void TransactionsReport_SalesLineByLineOrBillByBill_FillTheReportTableAndPrint()
        {
            var f = Make<frmTransactionReports>();
            Range(f, ReportData.Day1, ReportData.Day2);
            // Report type 0 lists sales line by line.
            Set(f, "cbReportType", 0);
            Call(f, "SHOW");
            var g = Grid(f, "dgvList");
            Assert.Equal("S1|RUNNER|10|ACME TRADERS", Cell(g, 0, "BillNo") + "|" + Cell(g, 0, "Product") + "|" + Dec(Cell(g, 0, "Qty")).ToString("0") + "|" + Cell(g, 0, "Party"));
            // 2 bills, 1200 before tax, 190 tax, 1390 in all.
            Assert.Equal("2|1200|190|1390", C(f, "txtNoOfBills").Text + "|" + Dec(C(f, "txtTotal").Text).ToString("0") + "|" + Dec(C(f, "txtTax").Text).ToString("0") + "|" + Dec(C(f, "txtGrandTotal").Text).ToString("0"));
            Call(f, "PRINT");
            Assert.Equal("TransactionReport", GeneralClass.RepVoucName);
            var rows = ViewerRows();
            Assert.Equal(new[] { "S1", "S2" }, rows.Select(r => r["BillNo"].ToString()).OrderBy(x => x));
            // The bill count is repeated on every row of the report table.
            Assert.All(rows, r => Assert.Equal(2L, Convert.ToInt64(r["NoOfBills"])));

            // one party's bills, a row a bill
            Set(f, "cbParty", "ACME TRADERS");
            // Report type 1 gives one row per bill for the chosen party: S1, totalling 1180.
            Set(f, "cbReportType", 1);
            Call(f, "SHOW");
            Call(f, "PRINT");
            Assert.Equal("TransactionReportSummarySingleParty", GeneralClass.RepVoucName);
            Assert.Equal("S1|1180.00", ViewerRows().Select(r => r["BillNo"] + "|" + r["GrandAmt"]).Single());

            // purchases, with the party totals
            Set(f, "cbType", 1);
            // Type 1 switches to purchases and report type 2 adds the party totals, here one party
            // at 590.
            Set(f, "cbReportType", 2);
            Call(f, "SHOW");
            Assert.Equal("P1", Cell(Grid(f, "dgvList"), 0, "BillNo"));
            Call(f, "PRINT");
            Assert.Equal("TransactionReportSummaryWithPartyTotal", GeneralClass.RepVoucName);
            Assert.Equal("ACME TRADERS|590.00", ViewerRows().Select(r => r["Party"] + "|" + r["TotGrandAmt"]).Single());
        }
    }
}
