/*
 * Checks the MIS and utility screens by first making their records through the program's own sale,
 * voucher and bill-number screens. Each report is then opened through the Screen helpers, given
 * its range and filters, and run with SHOW or PRINT. The test reads the grid's bound table or the
 * viewer's rows. Rows, Show, DeletedInvoice and Receipt chain those steps, and several tests
 * change shared GeneralClass settings, such as UserCode, CurrUser and the delete and removal
 * flags, before driving a screen. Other tests cover screens that write: pending order clearance,
 * instalments, sale on to retail, barcode queues, product import, multi-task updates and voucher
 * renumbering.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DRATAVIO.Tests.Screen;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The MIS screens, each driven through its own code under Xvfb. The records they list are
    /// made by the program's own screens where a test can drive them: sale invoices saved,
    /// cancelled and deleted through frmSale, vouchers through frmVoucherEntry, bill numbers
    /// changed through frmChangingBillNo.
    /// </summary>
    public class MisTests : ReportTest
    {
        /// <summary>
        /// Convert.ToString turns a DBNull cell into an empty string, so null here only means the
        /// query returned no rows.
        /// </summary>
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).FirstOrDefault();

        /// <summary>
        /// A report's rows are the DataTable bound to dgvList; when the screen bound nothing, the
        /// exception carries every dialog it showed.
        /// </summary>
        static DataRow[] Rows(Form f) => ((DataTable)Grid(f, "dgvList").DataSource ?? throw new Exception(string.Join(" | ", Dialogs.Shown))).Rows.Cast<DataRow>().ToArray();

        /// <summary>
        /// Read once when the class is first used, so every test in a run compares against the same
        /// day.
        /// </summary>
        static readonly DateTime Today = DateTime.Today;

        [Fact]
        public void GrossProfitSummaryListsTheRangesProductsAndPrintsThem()
        {
            var f = Open<frmGrossProfit>();
            Range(f, ReportData.Day1, ReportData.Day2);
            Set(f, "chbSummary", true);
            Call(f, "SHOW");
            Call(f, "PRINT");
            // The summary prints one row per product in the range, in no fixed order, so the names
            // are sorted before comparing.
            Assert.Equal(new[] { "RUNNER", "SANDAL" }, ViewerRows().Select(r => r["gpCol1"].ToString()).OrderBy(p => p));
            f.Close();
        }

        [Fact]
        public void GrossProfitDetailAddsTheTaxOfOneUnitToTheSaleRate()
        {
            var f = Open<frmGrossProfit>();
            Range(f, ReportData.Day1, ReportData.Day2);
            Set(f, "chbSummary", false); Set(f, "chbAddTaxInSaleRate", true);
            Call(f, "SHOW");
            // Cell 1 holds the bill number; S1 must appear exactly once.
            var r = Grid(f, "dgvDetail").Rows.Cast<DataGridViewRow>().Single(x => Equals(x.Cells[1].Value, "S1"));
            // S1 sells 10 at 100 with 180 of tax: 18 a unit
            Assert.Equal(118m, Dec(r.Cells[6].Value));
            f.Close();
        }

        [Fact]
        public void GrossProfitBillWiseShowsSaleCostAndMargin()
        {
            SaleData.Ready();
            // A purchase of the first sale product's batch at cost 80; the sale screen takes a
            // line's cost from its batch's purchase (the second product's, with none, is its rate).
            ReportData.Row("tProductLedger", "CompId", "COID1001", "StoreCode", "STR70001", "PrdlPrdCode", "PRD70001", "prdlTranNo", "GP1", "PrdlTranDate", new DateTime(2026, 4, 2),
                "PrdlTranType", "Purchase", "PrdlBatchNo", "B1", "PrdlPurQty", 10, "PrdlPurRate", 80, "PrdlCost", 80, "PrdlSaleRate", 100, "PrdlMRP", 120, "PrdlExp", "2028-01-28");
            string inv = SaleTests.SaveInvoice("Credit");
            var f = Open<frmGrossProfitBillWise>();
            Range(f, Today, Today, "dtpFrom", "dtpTo");
            Call(f, "SHOW");
            var r = Rows(f).Single(x => (string)x["Bill No"] == inv);
            f.Close();
            Assert.Equal(250m, r["Sale Value"]);
            Assert.Equal(210m, r["Cost"]);          // 2 x 80 + 1 x 50
            Assert.Equal(40m, r["Gross Profit"]);
            // Margin is profit over sale value: 40 / 250 = 16%.
            Assert.Equal(16m, r["Margin %"]);
        }

        [Fact]
        public void TaxWiseRegisterGroupsSalesAndPurchasesByRateAndPrintsThem()
        {
            var f = Open<frmTaxWiseSalePurcRegister>();
            Range(f, ReportData.Day1, ReportData.Day2, "dtpFrom", "dtpTo");
            Call(f, "SHOW");
            var rows = Rows(f);
            // The rows come in a fixed order, sales before purchases and 5% before 18%, and
            // amounts are compared as two-decimal strings.
            Assert.Equal(new[] { "Sale|GST 5%|200.00|10.00", "Sale|GST 18%|1000.00|180.00", "Purchase|GST 18%|500.00|90.00" },
                rows.Select(r => r["Type"] + "|" + r["Tax"] + "|" + ((decimal)r["Taxable Value"]).ToString("0.00") + "|" + ((decimal)r["Tax Amount"]).ToString("0.00")));
            Call(f, "PRINT");
            var printed = ViewerRows();
            f.Close();
            // Each printed total is the taxable value plus its tax: 1000 + 180 = 1180, 200 + 10 =
            // 210, 500 + 90 = 590; both sides are sorted because the printed order is not fixed.
            Assert.Equal(new[] { 1180m, 210m, 590m }.OrderBy(x => x), printed.Select(r => Convert.ToDecimal(r["Total"])).OrderBy(x => x));
        }

        [Fact]
        public void BillLinesOfProductsWithoutHsnAreListed()
        {
            string inv = SaleTests.SaveInvoice("Credit");   // the sale products have no HSN code
            var f = Open<frmGstSalesWithoutHsn>();
            // The range runs from ReportData's first day to today, so the seeded bills and today's
            // invoice all fall inside it.
            Range(f, ReportData.Day1, Today, "dtpFrom", "dtpTo");
            Call(f, "SHOW");
            var rows = Rows(f);
            f.Close();
            Assert.Equal(new[] { "SALE PROD A 1", "SALE PROD B 1" }, rows.Where(r => (string)r["Bill No"] == inv).Select(r => (string)r["Product"]).OrderBy(x => x));
            Assert.DoesNotContain(rows, r => (string)r["Bill No"] == "S1" || (string)r["Bill No"] == "P1");   // their product has one
        }

        /// <summary>
        /// Saves two invoices through the sale screen and deletes the first there with the reason
        /// given (the second keeps its number a gap); returns the deleted invoice's number.
        /// </summary>
        static string DeletedInvoice(string reason)
        {
            // The user code is set before saving so the records carry a user; the history then
            // reports that user as ADMIN.
            GeneralClass.UserCode = "USR10001";
            string inv = SaleTests.SaveInvoice("Credit");
            SaleTests.SaveInvoice("Credit");
            var f = SaleTests.OpenInvoice(inv);
            // The flag makes DELETE ask for a reason, which is entered in txtReasonOfDelete and
            // confirmed with Return to complete the delete.
            GeneralClass.AskDeleteReasonInSaleReqrd = true;
            SaleTests.Call(f, "DELETE");
            SaleTests.Ctl<TextBox>(f, "txtReasonOfDelete").Text = reason;
            SaleTests.Call(f, "txtReasonOfDelete_KeyDown", null, new KeyEventArgs(Keys.Return));
            f.Close();
            // The invoice row must be gone from tSale, not merely marked.
            Assert.Equal("0", One("Select count(*) from tSale Where SalInvoiceNo='" + inv + "'"));
            return inv;
        }

        /// <summary>
        /// Opens report T, sets its dtpFrom and dtpTo range, applies the optional filters, runs
        /// SHOW, closes the form and returns the rows read before closing.
        /// </summary>
        static DataRow[] Show<T>(DateTime from, DateTime to, Action<T> filters = null) where T : Form, new()
        {
            var f = Open<T>();
            Range(f, from, to, "dtpFrom", "dtpTo");
            filters?.Invoke(f);
            Call(f, "SHOW");
            var rows = Rows(f);
            f.Close();
            return rows;
        }

        [Fact]
        public void DeletedInvoiceIsListedWithItsReasonAndLeavesAMissingNumber()
        {
            string inv = DeletedInvoice("WRONG PARTY");
            var r = Show<frmDeleteHistory>(Today, Today).Single(x => (string)x["Invoice No"] == inv);
            Assert.Equal("WRONG PARTY", r["Reason"]);
            Assert.Equal("ADMIN", r["User"]);
            Assert.Equal(280m, r["Amount"]);   // 250 and 12% tax
            // The invoice date is compared as a dd/MM/yyyy string, the form the report gives it
            // in.
            Assert.Equal(Today.ToString("dd/MM/yyyy"), r["Invoice Date"]);
            // A range of yesterday alone lists nothing, which shows the range is applied.
            Assert.Empty(Show<frmDeleteHistory>(Today.AddDays(-1), Today.AddDays(-1)));

            // The deleted number also appears as a missing bill number with the same reason, while
            // the seeded S1, never deleted, does not.
            var gap = Show<frmMissingBillNos>(Today, Today).Single(x => (string)x["Bill No"] == inv);
            Assert.Equal("WRONG PARTY", gap["Reason"]);
            Assert.DoesNotContain(Show<frmMissingBillNos>(Today, Today), x => (string)x["Bill No"] == "S1");
        }

        [Fact]
        public void ProductRemovedFromABillIsListed()
        {
            GeneralClass.UserCode = "USR10001";
            string inv = SaleTests.SaveInvoice("Credit");
            var f = SaleTests.OpenInvoice(inv);
            // With the flag set, removing a line from a saved bill records it; DelRow acts on the
            // current cell, so product A's first line is made current.
            GeneralClass.ProductRemovedHistoryOfSaleReqrd = true;
            var dgv1 = SaleTests.Ctl<DataGridView>(f, "dgv1");
            dgv1.CurrentCell = dgv1.Rows[0].Cells["DcSr"];
            SaleTests.Call(f, "DelRow");
            f.Close();
            // cbType index 1 switches the history to removed products.
            var r = Show<frmDeleteHistory>(Today, Today, h => Set(h, "cbType", 1)).Single(x => (string)x["Invoice No"] == inv);
            Assert.Equal("SALE PROD A 1", r["Product"]);
            // 2 is product A's quantity on the invoice.
            Assert.Equal(2m, r["Qty"]);
            Assert.Equal("ADMIN", r["User"]);
        }

        [Fact]
        public void CancelledAndDeletedInvoicesAreListedForTheReturnAndExported()
        {
            string deleted = DeletedInvoice("DUPLICATE");
            string cancelled = SaleTests.SaveInvoice("Credit");
            var s = SaleTests.OpenInvoice(cancelled);
            // Alt+X through ProcessCmdKey cancels the open invoice; the row stays in tSale with
            // its sale type set to CANCEL.
            SaleTests.Call(s, "ProcessCmdKey", new Message(), Keys.Alt | Keys.X);
            s.Close();
            Assert.Equal("CANCEL", One("Select SalSaleType from tSale Where SalInvoiceNo='" + cancelled + "'"));

            var f = Open<frmCancelAndDeletionRegister>();
            Range(f, Today, Today, "dtpFrom", "dtpTo");
            Call(f, "SHOW");
            var rows = Rows(f);
            Assert.Equal("SALE PARTY", rows.Single(r => (string)r["Invoice No"] == cancelled && (string)r["Status"] == "Cancelled")["Party"]);
            // The register lists both kinds, told apart by Status: the cancelled invoice still
            // shows its party, the deleted one its reason.
            Assert.Equal("DUPLICATE", rows.Single(r => (string)r["Invoice No"] == deleted && (string)r["Status"] == "Deleted")["Reason"]);
            string file = OutFile("cancelled.xlsx");
            CallSaving(f, file, "btnExportToExcel_Click", null, EventArgs.Empty);
            f.Close();
            Assert.Contains("Excel file created", Dialogs.Shown);
            Assert.Contains(cancelled, File.ReadAllText(file));
            Assert.Contains("DUPLICATE", File.ReadAllText(file));
        }

        [Fact]
        public void SavedVoucherIsInTheLogRegisterByUserAndType()
        {
            GeneralClass.UserCode = "USR10001";
            var v = VoucherTests.Open("Receipt");
            // The number is read before saving, as the screen assigned it.
            string no = ((TextBox)v.Controls.Find("txtVoucherNo", true).Single()).Text;
            VoucherTests.Line(v, "Cr", "Vparty", 500);
            VoucherTests.Line(v, "Dr", "Vcash", 500);
            VoucherTests.Call(v, "SAVE");
            v.Close();
            // Filtered to user ADMIN and type Receipt, the saved voucher must appear once with
            // status SAVE.
            var r = Show<frmLogBook>(Today, Today, f => { Set(f, "cbUser", "ADMIN"); Set(f, "cbType", "Receipt"); }).Single(x => (string)x["Voucher No"] == no);
            Assert.Equal("SAVE", r["Status"]);
            Assert.Equal("Vparty Traders", r["Party"]);
            Assert.Equal(500m, r["Amount"]);
            Assert.Equal(new DateTime(2026, 5, 10).ToString("dd/MM/yyyy"), r["Voucher Date"]);
            // With the type set to Payment no row appears, so the type filter applies.
            Assert.Empty(Show<frmLogBook>(Today, Today, f => Set(f, "cbType", "Payment")));
        }

        [Fact]
        public void ChangedBillNumberIsInTheBillChangeRecords()
        {
            GeneralClass.UserCode = "USR10001";
            string inv = SaleTests.SaveInvoice("Credit");
            var f = Open<frmChangingBillNo>();
            var bills = (ComboBox)C(f, "cbSelectBill");
            // The bill is chosen by the index of its number in cbSelectBill; setting SelectedIndex
            // raises the box's change event, so it runs inside Dialogs.Answer.
            Dialogs.Answer(() => bills.SelectedIndex = bills.Items.IndexOf(inv));
            Set(f, "txtConvetInBillNo", "S/9001");
            // Both the new bill number and its serial are entered; the history then pairs the old
            // number with the new.
            Set(f, "txtSerialNo", "9001");
            Call(f, "SAVE");
            f.Close();
            Assert.Contains("Bill No. Updated", Dialogs.Shown);
            var r = Show<frmChangeBillNosHistory>(Today, Today).Single(x => (string)x["Old Bill No"] == inv);
            Assert.Equal("S/9001", r["New Bill No"]);
            Assert.Equal(280m, r["Grand Total"]);
            Assert.Equal("ADMIN", r["User"]);
        }

        /// <summary>Saves a receipt of the amount through the voucher screen on the day; returns its number.</summary>
        static string Receipt(DateTime day, decimal amount)
        {
            GeneralClass.UserCode = "USR10001";
            var v = VoucherTests.Open("Receipt");
            // The date is set before the number is read and before the lines are added.
            Set(v, "dtpVoucherDate", day);
            string no = C(v, "txtVoucherNo").Text;
            VoucherTests.Line(v, "Cr", "Vparty", amount);
            VoucherTests.Line(v, "Dr", "Vcash", amount);
            VoucherTests.Call(v, "SAVE");
            v.Close();
            // Exactly one receipt row with that number confirms the save.
            Assert.Equal("1", One("Select count(*) from vReceipt Where RecNo='" + no + "'"));
            return no;
        }

        [Fact]
        public void VouchersAreRenumberedInDateOrderEverywhereTheirNumberIs()
        {
            Receipt(new DateTime(2026, 6, 20), 300);
            string early = Receipt(new DateTime(2026, 4, 5), 200);   // numbered after the later one
            // Auto serialization for Receipt renumbers the company's receipts in date order.
            var f = Open<frmAutoSerialization>();
            Set(f, "cbVoucherType", "Receipt");
            Call(f, "SAVE");
            f.Close();
            Assert.Contains("Successfully Updated", Dialogs.Shown);
            // Ordered by RecDate then RecSno, the nth row must hold RC- with n padded to four
            // digits, e.g. RC-0001, and RecSno n.
            var vouchers = GeneralClass.SelectionQuery("Select RecNo, RecSno from vReceipt Where CompId='COID1001' Order By RecDate, RecSno").Rows.Cast<DataRow>().ToList();
            Assert.Equal(Enumerable.Range(1, vouchers.Count).Select(i => "RC-" + i.ToString("0000")), vouchers.Select(r => (string)r["RecNo"]));
            Assert.Equal(Enumerable.Range(1, vouchers.Count), vouchers.Select(r => Convert.ToInt32(r["RecSno"])));
            // The early receipt is now the first: its lines, ledger rows and log row went with it.
            Assert.Equal("200.00", One("Select RecAmount from vReceipt Where RecNo='RC-0001'"));
            Assert.Equal("2", One("Select count(*) from vRecDetail Where RecNo='RC-0001'"));
            // The party ledger row keeps PLTranNo and PLInvoiceNo in step with the new number.
            Assert.Equal("200.00", One("Select PLCredit from tPartyLedger Where PLTranType='Receipt' and PLTranNo='RC-0001' and PLLdgCode='LDG30003'"));
            Assert.Equal("RC-0001", One("Select PLInvoiceNo from tPartyLedger Where PLTranType='Receipt' and PLTranNo='RC-0001' and PLLdgCode='LDG30003'"));
            // tRansact stores TranNo and Amount encrypted, so every row is decrypted with
            // CryptorEngine and filtered in memory; exactly one row must carry RC-0001 with
            // 200.00.
            Assert.Equal(new[] { "200.00" }, GeneralClass.SelectionQuery("Select TranNo, Amount from tRansact").Rows.Cast<DataRow>()
                .Where(r => CryptorEngine.Decrypt((string)r["TranNo"], true) == "RC-0001").Select(r => CryptorEngine.Decrypt((string)r["Amount"], true)));
            // The early receipt was first saved under a different number, so its rows really were
            // renumbered.
            Assert.NotEqual("RC-0001", early);
        }

        [Fact]
        public void TickedPendingOrderLineIsClearedAndNoLongerListed()
        {
            var f = Open<frmOrderPendingClearance>();
            Range(f, ReportData.Day1, ReportData.Day2, "dtpFrom", "dtpTo");
            // SAVE before SHOW, with nothing ticked, is refused.
            Call(f, "SAVE");
            Assert.Contains("No Order Line Selected", Dialogs.Shown);
            Call(f, "SHOW");
            var g = Grid(f, "dgvList");
            var line = g.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["DcOrderNo"].Value == "SO1");
            // SO1's pending quantity shows as 4.000, a three-decimal string.
            Assert.Equal("4.000", line.Cells["DcPending"].Value);
            line.Cells["DcSelect"].Value = true;
            Call(f, "SAVE");
            Assert.Contains("Pending Orders Cleared", Dialogs.Shown);
            // The cleared line leaves the grid as soon as it is saved, without SHOW being called
            // again.
            Assert.DoesNotContain(g.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["DcOrderNo"].Value == "SO1");
            f.Close();
            // Clearing zeroes the pending SoPQty and leaves the ordered 10 in SoQty.
            Assert.Equal("0.000|10.000", One("Select concat(SoPQty, '|', SoQty) from tSaleOrderDetail Where SoOrderNo='SO1'"));
        }

        [Fact]
        public void InstallmentsAreSavedOpenedModifiedPrintedAndDeleted()
        {
            string inv = SaleTests.SaveInvoice("Credit");   // 280 in all
            var f = Open<frmSaleInstallments>();
            // The invoice is chosen by the index of its number in cbInvoice.
            Set(f, "cbInvoice", ((ComboBox)C(f, "cbInvoice")).Items.IndexOf(inv));
            Set(f, "txtDownPayment", "30");
            Set(f, "txtNoOfInst", "3");
            Set(f, "dtpFirstDue", new DateTime(2027, 1, 10));
            // The schedule splits the balance: 280 less the 30 down payment is 250, made into
            // 83.33, 83.33 and 83.34 with the remaining cent on the last, and the dues fall a
            // month apart from the first due date.
            Call(f, "btnMakeSchedule_Click", null, EventArgs.Empty);
            Call(f, "SAVE");
            Assert.Contains("Installments Saved", Dialogs.Shown);
            var saved = GeneralClass.SelectionQuery("Select InstDueDate, InstAmount from tSaleInstallmentDetails Where SalInvoiceNo='" + inv + "' Order By InstNo").Rows.Cast<DataRow>().ToList();
            Assert.Equal(new[] { 83.33m, 83.33m, 83.34m }, saved.Select(r => Convert.ToDecimal(r[1])));
            Assert.Equal(new[] { new DateTime(2027, 1, 10), new DateTime(2027, 2, 10), new DateTime(2027, 3, 10) }, saved.Select(r => Convert.ToDateTime(r[0])));

            // the sale screen keeps an invoice that has instalments
            var s = SaleTests.OpenInvoice(inv);
            GeneralClass.AskDeleteReasonInSaleReqrd = false;
            // With the reason prompt off, DELETE on the sale screen is refused because the invoice
            // has instalments.
            SaleTests.Call(s, "DELETE");
            s.Close();
            Assert.Contains("Installments Created Against Selected Invoice, Can't Delete", Dialogs.Shown);

            var list = Grid(f, "dgvList");
            int row = list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["InvoiceNo"].Value == inv).Index;
            // The row is made current and the double-click handler called on it, which loads the
            // saved schedule into dgvSchedule.
            list.CurrentCell = list.Rows[row].Cells[0];
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, row));
            // Recording 83.33 received on the first instalment and modifying stores it in
            // InstReceived.
            Grid(f, "dgvSchedule").Rows[0].Cells["DcReceived"].Value = "83.33";
            Call(f, "MODIFY");
            Assert.Contains("Installments Updated", Dialogs.Shown);
            Assert.Equal("83.33", One("Select InstReceived from tSaleInstallmentDetails Where InstNo=1 and SalInvoiceNo='" + inv + "'"));

            // The invoice is chosen again before PRINT, which prints its three instalments.
            Set(f, "cbInvoice", ((ComboBox)C(f, "cbInvoice")).Items.IndexOf(inv));
            Call(f, "PRINT");
            Assert.Equal(new[] { 1, 2, 3 }, ViewerRows().Select(r => Convert.ToInt32(r["InstNo"])).OrderBy(x => x));

            // The schedule is loaded again before DELETE, which removes all its detail rows.
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, row));
            Call(f, "DELETE");
            f.Close();
            Assert.Contains("Installments Deleted", Dialogs.Shown);
            Assert.Equal("0", One("Select count(*) from tSaleInstallmentDetails Where SalInvoiceNo='" + inv + "'"));
        }

        [Fact]
        public void InstallmentsNotAddingUpToTheBalanceAreRefused()
        {
            string inv = SaleTests.SaveInvoice("Credit");
            var f = Open<frmSaleInstallments>();
            Set(f, "cbInvoice", ((ComboBox)C(f, "cbInvoice")).Items.IndexOf(inv));
            Set(f, "txtNoOfInst", "2");
            // With no down payment, two instalments split the full 280.
            Call(f, "btnMakeSchedule_Click", null, EventArgs.Empty);
            // Setting the second to 100 makes the total differ from the balance, so the save is
            // refused and no header row is written.
            Grid(f, "dgvSchedule").Rows[1].Cells["DcAmount"].Value = "100";
            Call(f, "SAVE");
            f.Close();
            Assert.Contains("Installments Total Not Equal To Balance Amount", Dialogs.Shown);
            Assert.Equal("0", One("Select count(*) from tSaleInstallment Where SalInvoiceNo='" + inv + "'"));
        }

        /// <summary>
        /// Makes current the detail row with that product and reference; an empty reference means
        /// the part not yet sold on.
        /// </summary>
        static void Pick(Form f, string product, string refNo)
        {
            var g = Grid(f, "dgvDetail");
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["DcProduct"].Value == product && (string)r.Cells["DcRefNo"].Value == refNo).Cells[0];
        }

        [Fact]
        public void InvoiceLinesAreSoldOnToRetailAndTheRestListedUnsold()
        {
            SaleData.Ready();
            string inv;
            // The control flag is on only while the invoice is saved, so the sale writes per-line
            // retail rows, and it is turned off in finally even if the save throws.
            GeneralClass.InsUpDeleCall("Update mCtrl Set SaleDetailOnRetailReqrd=1 Where CompId='COID1001'");
            try { inv = SaleTests.SaveInvoice("Credit"); }   // 2 of product A, 1 of B
            finally { GeneralClass.InsUpDeleCall("Update mCtrl Set SaleDetailOnRetailReqrd=0 Where CompId='COID1001'"); }
            // Lists product A's retail rows for the invoice as qty|reference, ordered by
            // reference, so the unassigned row with an empty reference comes first.
            string rows = "Select concat(SalQty, '|', SalRefNo) from tSaleDetailSerialOnRetail Where SalPrdCode='PRD70001' and SalInvoiceNo='" + inv + "' Order By SalRefNo";

            var f = Open<frmSaleOnRetail>();
            Set(f, "cbInvoice", ((ComboBox)C(f, "cbInvoice")).Items.IndexOf(inv));
            Pick(f, "SALE PROD A 1", "");
            Set(f, "cbCustomer", "RAMESH");
            Set(f, "txtQty", "5");
            Call(f, "SAVE");
            // 5 is more than the 2 sold, so the save is refused.
            Assert.Contains("Check Quantity", Dialogs.Shown);
            Set(f, "txtQty", "1");
            Set(f, "dtpRefDate", new DateTime(2027, 1, 5));
            Call(f, "SAVE");
            Assert.Contains("Saved Successfully", Dialogs.Shown);
            // Selling 1 of the 2 to RAMESH splits the line: 1 stays unassigned and 1 carries
            // RAMESH.
            Assert.Equal(new[] { "1.000|", "1.000|RAMESH" }, GeneralClass.SelectionQuery(rows).Rows.Cast<DataRow>().Select(r => (string)r[0]));
            Assert.Equal("2027-01-05", One("Select date_format(SalRefDate, '%Y-%m-%d') from tSaleDetailSerialOnRetail Where SalRefNo='RAMESH' and SalInvoiceNo='" + inv + "'"));
            var unsold = Grid(f, "dgvList").Rows.Cast<DataGridViewRow>().Where(r => (string)r.Cells["InvoiceNo"].Value == inv).ToList();
            // The unsold list leaves 1 of A after the sale on, and B's 1 untouched.
            Assert.Equal(new[] { "SALE PROD A|1.000", "SALE PROD B|1.000" }, unsold.Select(r => r.Cells["Product"].Value + "|" + Convert.ToDecimal(r.Cells["Unsold"].Value).ToString("0.000")).OrderBy(x => x));

            Pick(f, "SALE PROD A 1", "RAMESH");
            Set(f, "cbCustomer", "SURESH");
            Call(f, "MODIFY");
            // MODIFY moves the sold 1 to SURESH without touching the unassigned part.
            Assert.Equal(new[] { "1.000|", "1.000|SURESH" }, GeneralClass.SelectionQuery(rows).Rows.Cast<DataRow>().Select(r => (string)r[0]));

            Pick(f, "SALE PROD A 1", "SURESH");
            Call(f, "DELETE");
            f.Close();
            Assert.Contains("Deleted Successfully", Dialogs.Shown);
            // Deleting the sale on returns its quantity: the two rows merge back into one of 2
            // with no reference.
            Assert.Equal(new[] { "2.000|" }, GeneralClass.SelectionQuery(rows).Rows.Cast<DataRow>().Select(r => (string)r[0]));
        }

        /// <summary>
        /// Ticks the product's row and sets its label count as a string, the form the grid's cells
        /// are compared in.
        /// </summary>
        static void Tick(Form f, string product, int labels)
        {
            var row = Grid(f, "dgvProducts").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["DcProduct"].Value == product);
            row.Cells["DcSelect"].Value = true;
            row.Cells["DcLabels"].Value = labels.ToString();
        }

        [Fact]
        public void BarcodeLabelsOfAPurchaseAndOfProductsAreQueuedAndPrinted()
        {
            var f = Open<frmBarcodeCreate>();
            Call(f, "SAVE");
            Assert.Contains("No Product Selected", Dialogs.Shown);
            // cbSource index 1 takes the lines of a purchase, here P1; index 0, used later, takes
            // products by category.
            Set(f, "cbSource", 1);
            Set(f, "cbPurchase", "P1");
            Call(f, "SHOW");
            var line = Grid(f, "dgvProducts").Rows[0];
            // The purchase line brings its batch, its MRP and a label count of 20.
            Assert.Equal("B1|150.00|20", line.Cells["DcBatch"].Value + "|" + line.Cells["DcMRP"].Value + "|" + line.Cells["DcLabels"].Value);
            Tick(f, "RUNNER", 3);
            Call(f, "SAVE");
            Assert.Equal("PRD10001", One("Select ProdUsrCode from mProduct Where PrdCode='PRD10001'"));   // its barcode now

            Set(f, "cbSource", 0);
            Set(f, "cbCategory", "SHOES");
            Call(f, "SHOW");
            Tick(f, "SANDAL", 2);
            Call(f, "SAVE");
            // The queue now holds two rows, RUNNER from the purchase and SANDAL from the category.
            Assert.Equal(2, ((DataTable)Grid(f, "dgvList").DataSource).Rows.Count);

            Set(f, "cbFormat", 1);
            Call(f, "PRINT");
            var labels = ViewerRows();
            // Three RUNNER labels with its batch come first, then SANDAL with no batch, making 5
            // labels in all (3 + 2).
            Assert.Equal(new[] { "PRD10001|B1", "PRD10001|B1", "PRD10001|B1", "PRD10002|" }, labels.Select(r => r["Barcode"] + "|" + r["Batch"]).Take(4));
            Assert.Equal(5, labels.Length);
            Call(f, "DELETE");
            f.Close();
            // DELETE empties the whole queue.
            Assert.Equal("0", One("Select count(*) from mProductBarCode"));
        }

        [Fact]
        public void ProductsAreImportedFromAnExcelFileAndTheBadRowsSkipped()
        {
            string file = OutFile("products.xlsx");
            using (var wb = new ClosedXML.Excel.XLWorkbook())
            {
                var ws = wb.AddWorksheet("Products");
                var rows = new object[][]
                {
                    new object[] { "Product", "Unit", "Pack Size", "Category", "Company", "Sale Tax", "Sale Rate", "MRP", "Barcode" },
                    new object[] { "TRAIL SHOE", "PCS", "1", "SHOES", "NEWMAKER", "GST 5%", 450, 500, "8901001" },
                    new object[] { "RUNNER", "PCS", "", "SHOES", "", "GST 18%", 100, 150, "" },           // already a product
                    new object[] { "FLIP FLOP", "BOX", "1", "SLIPPERS", "", "GST 5%", 40, 50, "" },     // no such unit
                    new object[] { "CANVAS", "PCS", "1", "SLIPPERS", "", "GST 99%", 40, 50, "" },       // no such tax
                    new object[] { "SOCKS", "PCS", "3", "HOSIERY", null, "GST 5%", 60, 75, null },         // empty cells
                };
                // ClosedXML numbers cells from 1, so row r and column c go to r + 1 and c + 1;
                // null entries are skipped and stay blank.
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        if (rows[r][c] != null) ws.Cell(r + 1, c + 1).Value = ClosedXML.Excel.XLCellValue.FromObject(rows[r][c]);
                wb.SaveAs(file);
            }
            var f = Open<frmImportProducts>();
            // A product of another company is inserted after the form opens, so it holds the
            // highest code overall.
            GeneralClass.InsUpDeleCall("Insert into mProduct (CompId, PrdCode, Product) values ('COID1002', 'PRD99991', 'OTHER COMPANY PRODUCT')");
            string next = "PRD99992";   // after the highest code of any company
            Set(f, "txtFile", file);
            Call(f, "SHOW");
            var read = ((DataTable)Grid(f, "dgvPreview").DataSource).Rows.Cast<DataRow>().Select(r => r["Product"] + ":" + r["Status"]);
            // The preview gives one status per data row, in file order; only the rows marked OK
            // are imported.
            Assert.Equal(new[] { "TRAIL SHOE:OK", "RUNNER:Duplicate", "FLIP FLOP:Unknown Unit", "CANVAS:Unknown Tax", "SOCKS:OK" }, read);
            Call(f, "SAVE");
            f.Close();
            // 2 rows imported and 3 skipped, matching the preview.
            Assert.Contains("2 Products Imported, 3 Skipped", Dialogs.Shown);
            var trail = GeneralClass.SelectionQuery("Select PrdCode, ProdUsrCode, UntCode, TaxCodeS, SaleRate, MRP, Category, CompanyMkt from V_ProMas Where Product='TRAIL SHOE'").Rows[0];
            // V_ProMas gives the unit and tax as codes, UNT10001 and TAX10002, the rates with two
            // decimals, and the file's barcode in ProdUsrCode.
            Assert.Equal(next + "|8901001|UNT10001|TAX10002|450.00|500.00|SHOES|NEWMAKER", string.Join("|", trail.ItemArray));
            Assert.Equal("HOSIERY", One("Select Category from V_ProMas Where Product='SOCKS'"));   // the new category was added
        }

        static void TickProduct(Form f, string product) =>
            Grid(f, "dgvList").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["DcProduct"].Value == product).Cells["DcSelect"].Value = true;

        [Fact]
        public void MultiTaskRevisesRatesAndSetsTheStatusOfTickedProducts()
        {
            var f = Open<frmMultiTask>();
            Set(f, "cbCategory", "SHOES");
            Call(f, "SHOW");
            TickProduct(f, "SANDAL");
            // cbTask index 1 revises rates by the percentage in txtValue, and an empty value is
            // refused.
            Set(f, "cbTask", 1);
            Set(f, "txtValue", "");
            Call(f, "SAVE");
            Assert.Contains("Enter Percentage", Dialogs.Shown);
            Set(f, "txtValue", "10");
            Call(f, "SAVE");
            Assert.Contains("Successfully Updated", Dialogs.Shown);
            Assert.Equal("55.00|0.00", One("Select concat(SaleRate, '|', MRP) from mProduct Where PrdCode='PRD10002'"));   // 50 up 10%, the MRP as it was

            TickProduct(f, "RUNNER");
            // cbTask index 0 sets the status chosen in cbStatus on the ticked products.
            Set(f, "cbTask", 0);
            Set(f, "cbStatus", "Inactive");
            Call(f, "SAVE");
            f.Close();
            // group_concat ordered by PrdCode gives RUNNER's status first; only RUNNER becomes
            // Inactive, while SANDAL stays Active.
            Assert.Equal("Inactive|Active", One("Select group_concat(PrdStatus order by PrdCode separator '|') from mProduct Where PrdCode in ('PRD10001', 'PRD10002')"));
        }

        [Fact]
        public void AUserWithoutTheShowRightIsRefused()
        {
            var f = Open<frmLogBook>();
            var rights = new DataTable();
            // OpShow is typed bool and set false for frmLogBook, the one right the screen checks
            // here.
            rights.Columns.Add("FormName"); rights.Columns.Add("OpShow", typeof(bool));
            rights.Rows.Add("frmLogBook", false);
            GeneralClass.dtUsrAuthAssigned = rights;
            GeneralClass.CurrUser = "CLERK";
            // CurrUser is restored in finally, so a throw from SHOW cannot leave later tests
            // running as CLERK.
            try { Call(f, "SHOW"); }
            finally { GeneralClass.CurrUser = "ADMIN"; }
            f.Close();
            // The single-element array shows the refusal was the only dialog, with nothing shown
            // after it.
            Assert.Equal(new[] { "You Are Not Authorised To Use This Option" }, Dialogs.Shown);
        }
    }
}
