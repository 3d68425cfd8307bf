/*
 * Drives the Accounts menu's screens through their own event handlers and named controls, then
 * checks what they show in grids and text boxes, the dialogs they raise and the rows they write.
 * Each test reaches a form through Open, which runs Seed first. Seed reassigns some GeneralClass
 * settings on every call, and adds its ledgers, series, openings and two credit sales once for
 * each value of Database.Made. Seeding and checks go through GeneralClass's own query helpers, and
 * controls and methods are reached by name through the AccountsTests helpers. Where a test changes
 * CashNegativeInPaymentReqrd or BankFreezUpto, or adds stock, it puts them back in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The accounts and final-accounts screens of the Accounts menu, each driven through its own
    /// code under Xvfb. The books of AccountsTests (May 2026) feed the final accounts; the
    /// vouchers these tests save fall in June and later, on ledgers of their own.
    /// </summary>
    public class AccountScreenTests
    {
        /// <summary>
        /// Seed runs before the form is made, so whatever the form reads as it opens already
        /// includes this class's ledgers and series.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            Seed();
            return AccountsTests.Open<T>();
        }

        /// <summary>
        /// The Database.Made value the rows were last inserted for. Starting at -1 makes the first
        /// Seed insert them, and any later change of Database.Made makes Seed insert them again.
        /// </summary>
        static int seeded = -1;

        /// <summary>
        /// Beside the books of AccountsTests: the seed's bank group under CURRENT ASSETS; a debtor and a
        /// supplier kept bill by bill, two banks, the GST ledgers of a tax master and the Duties &amp;
        /// Tax Adjustment ledger, an expense; the receipt, payment, contra and journal series.
        /// </summary>
        static void Seed()
        {
            // These settings are assigned on every call, ahead of the early return, so each test
            // gets them back even after another test changed them and the rows already exist.
            AccountsTests.Books();
            // LDG70005 is the GST ADJUSTMENT ledger inserted below, the ledger the duties test
            // expects the adjustment journal to credit.
            GeneralClass.DutiesAndTaxLdgCode = "LDG70005";
            GeneralClass.BackDateAccountVoucherEntryAllowed = true;
            GeneralClass.AskPrintDetailReqrd = "False";
            if (seeded == Database.Made) return;
            seeded = Database.Made;
            // Group ACG10005 holds both bank ledgers inserted below, so this update places the
            // banks under CURRENT ASSETS.
            Sql("Update mAcGroup Set UnderGroup='CURRENT ASSETS' Where AcgCode='ACG10005'");
            // Each entry is code|name|group|balance type. The debtor and the supplier are kept
            // bill by bill, which the bill-wise tests below rely on.
            foreach (var l in new[] { "LDG70001|SHREE TRADERS|ACG10001|Bill By Bill", "LDG70002|HDFC BANK|ACG10005|Balance Only", "LDG70003|CGST|ACG10014|Balance Only",
                "LDG70004|SGST|ACG10014|Balance Only", "LDG70005|GST ADJUSTMENT|ACG10014|Balance Only", "LDG70006|RAVI SUPPLIERS|ACG10002|Bill By Bill", "LDG70007|OFFICE RENT|ACG10018|Balance Only", "LDG70008|SBI CURRENT|ACG10005|Balance Only" })
            {
                var p = l.Split('|');
                Sql("Insert into mLedger (CompID, LdgCode, Party, AcgCode, BalanceType, SttCode) values ('COID1001', '" + p[0] + "', '" + p[1] + "', '" + p[2] + "', '" + p[3] + "', 'STT10001')");
            }
            // Each entry is type|code. The code plus a hyphen is the prefix, with four digits
            // starting at 1, so numbers run RC-0001 and so on. That is why tests build the next
            // number as the prefix plus the highest serial plus one, formatted 0000.
            foreach (var s in new[] { "Receipt|RC", "Payment|PY", "Contra|CO", "Journal|JV" })
            {
                var p = s.Split('|');
                Sql("Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', '" + p[1] + "', '" + p[0] + "', '" + p[1] + "-', '', 4, 1, '" + p[1] + "-0001', 'FNY10001')");
            }
            // frmVoucherEntry's ledger lookup lists the ledgers that have rows: the banks open at nothing
            Posting("Opening", "LDG70002", "OP", "2026-04-01", 0, 0, 0, 0);
            Posting("Opening", "LDG70008", "OP", "2026-04-01", 0, 0, 0, 0);
            // A tax master naming LDG70004 as its tax ledger and LDG70003 as its CGST ledger,
            // linking the two GST ledgers to it.
            Sql("Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Tax, CgstTaxCode) values ('COID1001', 'TAX27001', 'Sales', 'GST 18%', 18, 'LDG70004', 'LDG70003')");
            // two credit sales to the debtor kept bill by bill, due 30 days after
            foreach (var b in new[] { "S801|2026-06-01|2026-07-01|1000", "S802|2026-06-10|2026-07-10|500" })
            {
                var p = b.Split('|');
                // The debtor carries the sale total and LDG50003 takes the same amount as a
                // credit. The Bill row then gives the debtor an open bill of that amount, due on
                // the third field's date.
                Posting("Sale", "LDG70001", p[0], p[1], decimal.Parse(p[3]), 0, 0, 0);
                Posting("Sale", "LDG50003", p[0], p[1], 0, 0, decimal.Parse(p[3]), 0);
                Bill("Sale", "LDG70001", p[0], p[1], p[2], decimal.Parse(p[3]), 0);
            }
        }

        /// <summary>A tParLedgBillAdjust row as the sale and purchase screens write a bill (fifteen values).</summary>
        static void Bill(string type, string ldg, string no, string date, string due, decimal debit, decimal credit) =>
            Sql("Insert into tParLedgBillAdjust values ('COID1001', '" + type + "', '" + ldg + "', '" + no + "', '0', '" + no + "', '" + date + "', " + credit + ", " + debit + ", '" + no + "', 'Adj Ref', '" + date + "', 'FNY10001', " + (debit + credit) + ", '" + due + "')");

        /// <summary>
        /// Every seed row goes through the program's own GeneralClass.InsUpDeleCall.
        /// </summary>
        static void Sql(string sql) => GeneralClass.InsUpDeleCall(sql);

        /// <summary>A tPartyLedger row as the sale, purchase and voucher screens write it (twelve values).</summary>
        static void Posting(string type, string ldg, string no, string date, decimal sTotal, decimal pTotal, decimal credit, decimal debit) =>
            Sql("Insert into tPartyLedger values ('COID1001', '" + type + "', '" + ldg + "', '" + no + "', '0', '" + no + "', '" + date + "', " + pTotal + ", " + sTotal + ", " + credit + ", " + debit + ", 'FNY10001')");

        static Control C(Form f, string name) => AccountsTests.C(f, name);
        static void Set(Form f, string name, object value) => AccountsTests.Set(f, name, value);
        static void Call(Form f, string method, params object[] args) => AccountsTests.Call(f, method, args);
        static DataGridView Grid(Form f, string name) => (DataGridView)C(f, name);
        /// <summary>
        /// Gives the first column of the first row as a string, or null when no row comes back, so
        /// counts compare as "0", "1" and so on.
        /// </summary>
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).FirstOrDefault();
        /// <summary>
        /// Each grid row becomes its chosen cells joined by '|'. An empty cell leaves an empty
        /// field, as in SALES||1180.00, where the debit is blank.
        /// </summary>
        static string[] Rows(DataGridView g, params int[] cols) => Enumerable.Range(0, g.RowCount).Select(r => string.Join("|", AccountsTests.Row(g, r, cols))).ToArray();

        [Fact]
        public void TrialBalanceTiesAndOpensAGroupsLedgers()
        {
            var f = Open<frmTrialBalance>();
            Set(f, "dtpBillsFrom", AccountsTests.May1); Set(f, "dtpBillsTo", AccountsTests.May31);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            // debtors 100 + 1180 - 590 - 500 with cash 500; sales and purchase for May; the
            // debtor's opening of 100 has no other side
            Assert.Equal(new[] { "CURRENT ASSETS|690.00|", "PURCHASE|590.00|", "SALES||1180.00", "DIFFERENCE IN OPENING BALANCES||100.00" }, Rows(g, 0, 1, 2));
            // 690 current assets + 590 purchase = 1280 on the debit side, matching 1180 sales +
            // 100 opening difference on the credit side.
            Assert.Equal("1280.00", C(f, "txtTotalDr").Text);
            Assert.Equal(C(f, "txtTotalDr").Text, C(f, "txtTotalCr").Text);

            // Double-clicking CURRENT ASSETS drills into its groups in the same grid: cash 500 +
            // debtors 190 = 690.
            Call(f, "dgvDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(new[] { "CASH-IN-HAND|500.00|", "SUNDRY DEBTORS|190.00|" }, Rows(g, 0, 1, 2));
            // Row 1 is now SUNDRY DEBTORS, which opens into its one ledger. Double-clicking that
            // ledger then opens frmPartyLedger, whose fourth row is the receipt RC501.
            Call(f, "dgvDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 1));
            Assert.Equal(new[] { "GOPAL STORES|190.00|" }, Rows(g, 0, 1, 2));
            Call(f, "dgvDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0));
            // Single needs exactly one open party ledger, which is why it is closed before the
            // test goes on.
            var led = Application.OpenForms.OfType<frmPartyLedger>().Single();
            Assert.Equal("RC501", AccountsTests.Row(Grid(led, "dgvDetail"), 3, 1)[0]);
            led.Close();

            // from 15 May the sale and purchase of the 10th and 11th are carried in the profit and loss account
            Set(f, "dtpBillsFrom", new DateTime(2026, 5, 15));
            Call(f, "SHOW");
            // Sales 1180 less purchase 590 leaves 590 on the credit side, and the totals balance
            // at 690 = 590 + 100.
            Assert.Equal(new[] { "CURRENT ASSETS|690.00|", "PROFIT AND LOSS A/c||590.00", "DIFFERENCE IN OPENING BALANCES||100.00" }, Rows(g, 0, 1, 2));
            Assert.Equal(new[] { "690.00", "690.00" }, new[] { C(f, "txtTotalDr").Text, C(f, "txtTotalCr").Text });
            f.Close();
        }

        [Fact]
        public void ProfitAndLossGivesGrossAndNetProfitAndPostsWhatTheBalanceSheetShows()
        {
            var f = Open<frmProfitAndLoss>();
            Set(f, "dtpBillsFrom", AccountsTests.May1); Set(f, "dtpBillsTo", AccountsTests.May31);
            Call(f, "SHOW");
            // SHOW raises no dialog with these books.
            Assert.Empty(Dialogs.Shown);
            Assert.Equal(new[] { "TRADING ACCOUNT||", "OPENING STOCK||", "PURCHASE|590.00|", "SALES||1180.00", "CLOSING STOCK||", "GROSS PROFIT|590.00|",
                "PROFIT AND LOSS ACCOUNT||", "GROSS PROFIT B/D||590.00", "INDIRECT EXPENSE||", "NET PROFIT|590.00|" }, Rows(Grid(f, "dgvDetail"), 0, 1, 2));
            // Gross profit is 1180 sales less 590 purchase with no stock. With no indirect
            // expense, net profit equals it.
            Assert.Equal("590.00", C(f, "txtNetProfit").Text);
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to Post Profit & Loss ?", "Profit & Loss Posted" }, Dialogs.Shown);
            // A second SAVE must not post again: only one Profit & Loss row remains in
            // tPartyLedger.
            Call(f, "SAVE");
            Assert.Equal("1", One("Select count(*) from tPartyLedger Where PLTranType='Profit & Loss'"));
            f.Close();

            var bs = AccountsTests.Open<frmBalanceSheet>();
            Set(bs, "dtpBillsFrom", AccountsTests.May1); Set(bs, "dtpBillsTo", AccountsTests.May31);
            Dialogs.Answer(() => Set(bs, "cbFormatType", 0));
            // The balance sheet fills its grid when the format is chosen, with no SHOW call, and
            // carries the posted 590 as PROFIT.
            Assert.Contains("PROFIT|590.00", Rows(Grid(bs, "dgvDetail"), 0, 1));
            bs.Close();
        }

        [Fact]
        public void ProfitAndLossFromTheYearsFirstDayOpensWithTheOpeningStock()
        {
            var f = Open<frmProfitAndLoss>();
            // 10 in opening stock at 560, dated the year's first day; 2 sold on 10 May, 1 bought on 11 May at 560
            Sql("Insert into mProduct (CompId, PrdCode, Product, PackSize) values ('COID1001', 'PRD60001', 'STEEL TANK', '1')");
            foreach (var r in new[] { "Opening Stock|OPS10001|2026-04-01|10|0", "Sale|S501|2026-05-10|0|2", "Purchase|P501|2026-05-11|1|0" })
            {
                var p = r.Split('|');
                // Every movement is at rate and cost 560, so stock values are quantity times 560.
                Sql("Insert into tProductLedger (CompId, StoreCode, PrdlPrdCode, PrdlTranType, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlPurRate, PrdlCost) values ('COID1001', 'STOR1001', 'PRD60001', '" + p[0] + "', '" + p[1] + "', '" + p[2] + "', " + p[3] + ", " + p[4] + ", 560, 560)");
            }
            try
            {
                Set(f, "dtpBillsFrom", new DateTime(2026, 4, 1)); Set(f, "dtpBillsTo", AccountsTests.May31);
                Call(f, "SHOW");
                // 1180 sold and 9 left (5040) against 5600 opening and 590 bought
                Assert.Equal(new[] { "OPENING STOCK|5600.00|", "CLOSING STOCK||5040.00", "GROSS PROFIT|30.00|" }, Rows(Grid(f, "dgvDetail"), 0, 1, 2).Where(r => r.Contains("STOCK") || r.StartsWith("GROSS PROFIT|")));
            }
            finally
            {
                // The product and its movements go whatever the outcome, since the other profit
                // and loss test expects no opening or closing stock.
                Sql("Delete from tProductLedger Where PrdlPrdCode='PRD60001'"); Sql("Delete from mProduct Where PrdCode='PRD60001'");
                f.Close();
            }
        }

        [Fact]
        public void GroupSummaryListsTheGroupsLedgersAndPrintsThemWithPan()
        {
            var f = Open<frmGroupSummaryAc>();
            // LDG50001 is the debtor's ledger. Giving it a PAN makes the PAN print show one value,
            // with a blank for cash.
            GeneralClass.InsUpDeleCall("Update mLedger Set Pan='ABCDE1234F' Where LdgCode='LDG50001'");
            Set(f, "cbGroup", "CURRENT ASSETS"); Set(f, "dtpBillsFrom", AccountsTests.May1); Set(f, "dtpBillsTo", AccountsTests.May31);
            Call(f, "SHOW");
            // Columns are name, opening, debit, credit and closing. The debtor shows 100 Dr + 1180
            // - 1090 = 190 Dr, where 1090 is the 590 purchase plus the 500 receipt.
            Assert.Equal(new[] { "Cash|0.00 Dr|500.00|0.00|500.00 Dr", "GOPAL STORES|100.00 Dr|1180.00|1090.00|190.00 Dr" }, Rows(Grid(f, "dgvDetail"), 1, 3, 4, 5, 6));
            // 500 cash + 190 debtor.
            Assert.Equal("690.00 Dr", C(f, "txtTotal").Text);
            // Print type 1 prints the PAN column and type 0 the balances; Screen.ViewerRows gives
            // the printed rows by column name.
            Set(f, "cbPrintType", 1);
            Call(f, "PRINT");
            var rows = Screen.ViewerRows();
            Assert.Equal(new[] { "Cash|", "GOPAL STORES|ABCDE1234F" }, rows.Select(r => r["Party"] + "|" + r["PanNo"]).ToArray());
            Set(f, "cbPrintType", 0);
            Call(f, "PRINT");
            Assert.Equal(new[] { "Cash|500.00 Dr", "GOPAL STORES|190.00 Dr" }, Screen.ViewerRows().Select(r => r["Party"] + "|" + r["Balance"]).ToArray());
            f.Close();
        }

        [Fact]
        public void DutiesAndTaxesGiveTheNetPayableAndPostTheAdjustmentOnce()
        {
            var f = Open<frmDutiesAndTaxes>();
            // a sale's output tax and a purchase's input tax, each on CGST and SGST
            foreach (var tax in new[] { "LDG70003", "LDG70004" })
            {
                // The sale credits 90 of output tax and the purchase debits 30 of input tax, on
                // each of CGST and SGST.
                Posting("Sale", tax, "S701", "2026-07-05", 0, 0, 90, 0);
                Posting("Purchase", tax, "P701", "2026-07-06", 0, 0, 0, 30);
            }
            Set(f, "dtpBillsFrom", new DateTime(2026, 7, 1)); Set(f, "dtpBillsTo", new DateTime(2026, 7, 31));
            Call(f, "SHOW");
            // Each head nets 90 - 30 = 60 payable, 120 in all.
            Assert.Equal(new[] { "CGST|90.00|30.00|60.00", "SGST|90.00|30.00|60.00" }, Rows(Grid(f, "dgvDetail"), 1, 2, 3, 4));
            Assert.Equal("120.00 Payable", C(f, "txtNet").Text);

            // The journal number expected next is the highest JorSno plus one, where COALESCE
            // counts an empty book as 0, giving JV-0001.
            string jv = "JV-" + (Convert.ToInt32(One("Select COALESCE(max(JorSno), 0) from vJournal")) + 1).ToString("0000");
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to Post Tax Adjustment ?", "Tax Adjustment Posted, Journal No. " + jv }, Dialogs.Shown);
            Assert.Equal("Journal (Tax Adjustment)|Cr|LDG70005|120.00", One("Select concat_ws('|', JournalType, JorType, JorLdgCode, JorAmount) from vJournal Where JorNo='" + jv + "'"));
            // The adjustment debits each tax ledger with its 60 and credits LDG70005 with 120, so
            // debit less credit reads 60, 60 and -120.
            Assert.Equal(new[] { "LDG70003|60.00", "LDG70004|60.00", "LDG70005|-120.00" }, GeneralClass.SelectionQuery("Select concat_ws('|', PLLdgCode, PLDebit-PLCredit) from tPartyLedger Where PLTranType='Journal (Tax Adjustment)' Order by PLLdgCode").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
            // the adjustment is left out of the heads, and the period's is posted once
            Call(f, "SHOW");
            Assert.Equal("120.00 Payable", C(f, "txtNet").Text);
            // The period already has its adjustment, so the second post is refused.
            Call(f, "SAVE");
            Assert.Equal("Tax Adjustment Already Posted For This Period", Dialogs.Shown.Last());
            f.Close();
        }

        static readonly DateTime June20 = new DateTime(2026, 6, 20);

        /// <summary>Receives 1000 against S801 and 200 against S802 by a cheque into the bank; returns the receipt's number.</summary>
        static string BillWiseReceipt(string cheque)
        {
            var f = Open<frmVoucherBillWise>();
            Set(f, "dtpVoucherDate", June20); Set(f, "cbCashBank", "HDFC BANK"); Set(f, "txtChNo", cheque);
            Set(f, "cbParty", "SHREE TRADERS");
            var g = Grid(f, "dgvBills");
            // Column 6 takes the amount received against each bill, in grid order S801 then S802:
            // 1000 + 200 = 1200.
            g.Rows[0].Cells[6].Value = "1000"; g.Rows[1].Cells[6].Value = "200";
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to SAVE  RECEIPT ?", "Receipt Saved" }, Dialogs.Shown);
            f.Close();
            // The receipt is found by its cheque number, so each caller must pass a cheque no
            // other receipt carries; One returns only the first match.
            return One("Select RecNo from vReceipt Where RecChNo='" + cheque + "'");
        }

        [Fact]
        public void BillWiseReceiptIsSavedBillByBillListedModifiedPrintedAndDeleted()
        {
            var f = Open<frmVoucherBillWise>();
            Set(f, "cbParty", "SHREE TRADERS");
            // Columns are bill number, bill amount and balance. With no receipt yet, each balance
            // equals its amount.
            Assert.Equal(new[] { "S801|1000.00|1000.00", "S802|500.00|500.00" }, Rows(Grid(f, "dgvBills"), 1, 4, 5));
            f.Close();
            // the receipt series: the year's highest serial plus one
            string next = "RC-" + (Convert.ToInt32(One("Select max(RecSno) from vReceipt")) + 1).ToString("0000");
            string no = BillWiseReceipt("456789");
            Assert.Equal(next, no);
            // The receipt credits the debtor LDG70001 with the whole 1200. Each bill then gets its
            // own adjustment row, and the bank gets a 1200 debit carrying the cheque number.
            Assert.Equal("Cr|LDG70001|1200.00", One("Select concat_ws('|', RecType, RecLdgCode, RecAmount) from vReceipt Where RecNo='" + no + "'"));
            Assert.Equal(new[] { "S801|1000.00", "S802|200.00" }, GeneralClass.SelectionQuery("Select concat_ws('|', PlaInvoiceNo, PlaCredit) from tParLedgBillAdjust Where PlaTranNo='" + no + "' Order by PlaInvoiceNo").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
            Assert.Equal("LDG70002|1200.00|Dr|456789", One("Select concat_ws('|', BrLdgCode, BrTranAmount, BrDrCr, BrChequeNo) from tBankReconciliation Where BrTranNo='" + no + "'"));

            // the outstandings show S801 settled and what is left of S802
            GeneralClass.OutStandingType = "Customers";
            var o = AccountsTests.Open<frmOutstandings>();
            Set(o, "dtpBillsTo", new DateTime(2026, 6, 30)); Set(o, "chbBillByBill", true);
            Call(o, "SHOW");
            var bills = Rows(Grid(o, "dgvDetail"), 1);
            Assert.DoesNotContain(bills, r => r.StartsWith("S801"));
            // S802 keeps 500 - 200 = 300 open.
            Assert.Contains(bills, r => r.StartsWith("S802 Date : 10/06/26 = 300.00"));
            // up to a day before the receipt, both bills are still wholly open
            Set(o, "dtpBillsTo", new DateTime(2026, 6, 15));
            Call(o, "SHOW");
            bills = Rows(Grid(o, "dgvDetail"), 1);
            Assert.Contains(bills, r => r.StartsWith("S801 Date : 01/06/26 = 1000.00"));
            Assert.Contains(bills, r => r.StartsWith("S802 Date : 10/06/26 = 500.00"));
            o.Close();

            f = Open<frmVoucherBillWise>();
            Call(f, "LIST");
            // Row 0 of the list is opened, and its number must be the receipt just saved.
            Call(f, "dgvList_CellDoubleClick", Grid(f, "dgvList"), new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(no, C(f, "txtVoucherNo").Text);
            var g = Grid(f, "dgvBills");
            // Columns are balance and amount received. S801's balance still reads 1000 although
            // this receipt settles it, so the balance offered leaves out the receipt being edited.
            Assert.Equal(new[] { "S801|1000.00|1000.00", "S802|500.00|200.00" }, Rows(g, 1, 5, 6));
            // Raising S802 from 200 to 300 makes the receipt 1000 + 300 = 1300, which MODIFY
            // carries to both the receipt and its bank row.
            g.Rows[1].Cells[6].Value = "300";
            Call(f, "MODIFY");
            Assert.Equal(new[] { "Are you sure to MODIFY RECEIPT ? ", "Receipt Voucher Updated" }, Dialogs.Shown);
            Assert.Equal("1300.00|456789", One("Select concat_ws('|', RecAmount, RecChNo) from vReceipt Where RecNo='" + no + "'"));
            Assert.Equal("1300.00", One("Select BrTranAmount from tBankReconciliation Where BrTranNo='" + no + "'"));

            Call(f, "LIST");
            Call(f, "PRINT");
            // Every printed row belongs to this receipt.
            Assert.All(Screen.ViewerRows(), r => Assert.Equal(no, r["RecNo"]));
            Call(f, "dgvList_CellDoubleClick", Grid(f, "dgvList"), new DataGridViewCellEventArgs(0, 0));
            // DELETE takes away the receipt, its bill adjustments and its bank reconciliation row,
            // as the three counts check.
            Call(f, "DELETE");
            Assert.Equal(new[] { "Are you sure to Delete RECEIPT ?", "Receipt Voucher Deleted" }, Dialogs.Shown);
            Assert.Equal("0", One("Select count(*) from vReceipt Where RecNo='" + no + "'"));
            Assert.Equal("0", One("Select count(*) from tParLedgBillAdjust Where PlaTranNo='" + no + "'"));
            Assert.Equal("0", One("Select count(*) from tBankReconciliation Where BrTranNo='" + no + "'"));
            f.Close();
        }

        [Fact]
        public void BillWiseReceiptNeedsACashOrBankLedgerAndNoMoreThanTheBalance()
        {
            var f = Open<frmVoucherBillWise>();
            // Counted first, so the end can show that neither refused SAVE wrote a receipt.
            string receipts = One("Select count(*) from vReceipt");
            Set(f, "dtpVoucherDate", June20); Set(f, "cbParty", "SHREE TRADERS");
            // 600 against S802, whose balance is 500.
            Grid(f, "dgvBills").Rows[1].Cells[6].Value = "600";
            Call(f, "SAVE");
            // No cash or bank ledger is chosen yet, and that check comes before the amount check.
            Assert.Equal("Select Cash / Bank Ledger", Dialogs.Shown.Last());
            Set(f, "cbCashBank", "Cash");
            Call(f, "SAVE");
            // With cash chosen, the amount check fails: 600 exceeds S802's 500.
            Assert.Equal("Received Amount More Than Bill Balance, Bill No. S802", Dialogs.Shown.Last());
            Assert.Equal(receipts, One("Select count(*) from vReceipt"));
            f.Close();
        }

        /// <summary>"All" lists the debtors' bills only: a creditor's advance payment is no bill to collect.</summary>
        [Fact]
        public void BillWiseReceiptForAllListsTheDebtorsBillsOnly()
        {
            Seed();
            // A creditor kept bill by bill, with a 300 payment row on the debit side, which the
            // All list must leave out.
            Sql("Insert into mLedger (CompID, LdgCode, Party, AcgCode, BalanceType, SttCode) values ('COID1001', 'LDG70010', 'KAMAL SUPPLIERS', 'ACG10002', 'Bill By Bill', 'STT10001')");
            Bill("Payment", "LDG70010", "PY-077", "2026-06-05", "2026-06-05", 300, 0);
            var f = Open<frmVoucherBillWise>();
            // The party box opens at All, so the bills grid is already filled without choosing a
            // party.
            Assert.Equal("All", C(f, "cbParty").Text);
            var rows = Rows(Grid(f, "dgvBills"), 0, 1);
            Assert.Contains("SHREE TRADERS|S802", rows);
            Assert.DoesNotContain("KAMAL SUPPLIERS|PY-077", rows);
            f.Close();
        }

        [Fact]
        public void SingleEntryCashBookSavesReceiptsAndPaymentsAndOpensChangesAndDeletesThem()
        {
            var f = Open<frmVoucherSingleEntry>();
            var day = new DateTime(2026, 8, 5);
            Set(f, "dtpVoucherDate", day); Set(f, "cbCashBank", "Cash");
            var e = Grid(f, "dgvEntry");
            // Entry columns are party, receipt, payment and narration. A line with a receipt
            // amount becomes a receipt voucher, and one with a payment amount a payment voucher.
            e.Rows.Add("GOPAL STORES", "300", "", "bill 12 received");
            e.Rows.Add("OFFICE RENT", "", "2000", "rent for august");
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to SAVE  SINGLE ENTRY ?", "Single Entry Saved" }, Dialogs.Shown);
            string rec = One("Select RecNo from vReceipt Where RecNarration='bill 12 received'");
            Assert.Equal("Cr|LDG50001|300.00", One("Select concat_ws('|', RecType, RecLdgCode, RecAmount) from vReceipt Where RecNo='" + rec + "'"));
            string pay = One("Select PayNo from vPayment Where PayNarration='rent for august'");
            Assert.Equal("Dr|LDG70007|2000.00", One("Select concat_ws('|', PayType, PayLdgCode, PayAmount) from vPayment Where PayNo='" + pay + "'"));
            // The payment credits the cash ledger LDG10001 with 2000.
            Assert.Equal("2000.00", One("Select PLCredit from tPartyLedger Where PLTranNo='" + pay + "' and PLLdgCode='LDG10001'"));
            var book = Grid(f, "dgvBook");
            // The day's book lists both vouchers in entry order: type, number, party, receipt,
            // payment and narration.
            Assert.Equal(new[] { "Receipt|" + rec + "|GOPAL STORES|300.00||bill 12 received", "Payment|" + pay + "|OFFICE RENT||2000.00|rent for august" }, Rows(book, 0, 1, 2, 3, 4, 5));
            // the books' cash receipt of 500 in May, then the day's 300 in and 2000 out
            Assert.Equal(new[] { "500.00 Dr", "1200.00 Cr" }, new[] { C(f, "txtOpening").Text, C(f, "txtClosing").Text });

            // Double-clicking book row 1 loads the payment into the entry grid as row 0, so column
            // 2 of that row is its amount.
            Call(f, "dgvBook_CellDoubleClick", book, new DataGridViewCellEventArgs(0, 1));
            Assert.Equal(pay, C(f, "txtVoucherNo").Text);
            e.Rows[0].Cells[2].Value = "1500";
            Call(f, "MODIFY");
            Assert.Equal(new[] { "Are you sure to MODIFY PAYMENT ? ", "Payment Voucher Updated" }, Dialogs.Shown);
            Assert.Equal("1500.00|rent for august", One("Select concat_ws('|', PayAmount, PayNarration) from vPayment Where PayNo='" + pay + "'"));

            // The payment is loaded again before PRINT, so the printed rows are its own.
            Call(f, "dgvBook_CellDoubleClick", book, new DataGridViewCellEventArgs(0, 1));
            Call(f, "PRINT");
            Assert.All(Screen.ViewerRows(), r => Assert.Equal(pay, r["PayNo"]));
            // Row 0 is the receipt. Deleting it leaves only the payment, now 1500, in the book,
            // and removes the receipt's ledger rows.
            Call(f, "dgvBook_CellDoubleClick", book, new DataGridViewCellEventArgs(0, 0));
            Call(f, "DELETE");
            Assert.Equal(new[] { "Are you sure to Delete RECEIPT ?", "Receipt Voucher Deleted" }, Dialogs.Shown);
            Assert.Equal(new[] { "Payment|" + pay + "|OFFICE RENT||1500.00" }, Rows(book, 0, 1, 2, 3, 4));
            Assert.Equal("0", One("Select count(*) from tPartyLedger Where PLTranNo='" + rec + "' and PLTranType='Receipt'"));
            f.Close();
        }

        [Fact]
        public void SingleEntryRefusesALineWithoutAnAmountAndAPaymentBeyondTheCash()
        {
            var f = Open<frmVoucherSingleEntry>();
            Set(f, "dtpVoucherDate", new DateTime(2026, 8, 6)); Set(f, "cbCashBank", "Cash");
            var e = Grid(f, "dgvEntry");
            // A line with a party but neither amount; the message counts lines from 1.
            e.Rows.Add("OFFICE RENT", "", "", "");
            Call(f, "SAVE");
            Assert.Equal("Enter Receipt Or Payment Amount, Line 1", Dialogs.Shown.Last());
            string was = GeneralClass.CashNegativeInPaymentReqrd;
            // With "False" the payment is checked against cash in hand, and 100000 fails that
            // check. The old value comes back in finally.
            GeneralClass.CashNegativeInPaymentReqrd = "False";
            try
            {
                e.Rows[0].Cells[2].Value = "100000";
                Call(f, "SAVE");
                Assert.StartsWith("Can't Save !!! \n\n Cash Available : ", Dialogs.Shown.Last());
            }
            finally { GeneralClass.CashNegativeInPaymentReqrd = was; }
            // Neither refused SAVE wrote a payment on this date.
            Assert.Equal("0", One("Select count(*) from vPayment Where PayDate='2026-08-06'"));
            f.Close();
        }

        [Fact]
        public void DishonouredChequeGoesBackOnThePartyAndReopensItsBills()
        {
            // A 1200 cheque receipt against both bills comes first.
            string no = BillWiseReceipt("556677");
            var f = Open<frmChequeBounce>();
            Set(f, "cbParty", "SHREE TRADERS"); Set(f, "dtpBillsFrom", new DateTime(2026, 6, 1)); Set(f, "dtpBillsTo", new DateTime(2026, 6, 30));
            // Part of the cheque number is enough to find it.
            Set(f, "txtChequeNo", "5566");
            Call(f, "SHOW");
            var g = Grid(f, "dgvCheques");
            // The cheque shows as Pending before it is marked.
            Assert.Equal(new[] { "Receipt|" + no + "|SHREE TRADERS|HDFC BANK|556677|1200.00|Pending" }, Rows(g, 0, 1, 3, 4, 5, 6, 7));
            Set(f, "dtpBounceDate", new DateTime(2026, 6, 25));
            Call(f, "SAVE");
            Assert.Equal("Are you sure to Mark Cheque No. 556677 Dishonoured ?", Dialogs.Shown[0]);
            // The journal number is read from the second dialog.
            string jv = Dialogs.Shown[1].Replace("Cheque Dishonoured, Journal No. ", "");
            Assert.StartsWith("JV-", jv);
            // The journal debits the debtor back with the whole 1200 and names the cheque and the
            // receipt in its narration.
            Assert.Equal("Dr|LDG70001|1200.00|CHEQUE NO. 556677 OF " + no + " DISHONOURED", One("Select concat_ws('|', JorType, JorLdgCode, JorAmount, JorNarration) from vJournal Where JorNo='" + jv + "'"));
            // The journal debits each bill again by what the receipt took off it, 1000 and 200, so
            // both are open in full once more.
            Assert.Equal(new[] { "S801|1000.00", "S802|200.00" }, GeneralClass.SelectionQuery("Select concat_ws('|', PlaInvoiceNo, PlaDebit) from tParLedgBillAdjust Where PlaTranNo='" + jv + "' Order by PlaInvoiceNo").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
            // The receipt's bank row takes the bounce date as its clear date and names the
            // journal.
            Assert.Equal("2026-06-25|Dishonoured " + jv, One("Select concat_ws('|', date_format(BrClearDate, '%Y-%m-%d'), BrNarration) from tBankReconciliation Where BrTranNo='" + no + "'"));
            Assert.Equal("Dishonoured " + jv, AccountsTests.Row(g, 0, 7)[0]);
            // A cheque already dishonoured is refused a second time.
            Call(f, "SAVE");
            Assert.Equal("Cheque Already Dishonoured " + jv + ", Can't Be Dishonoured", Dialogs.Shown.Last());
            f.Close();

            var led = AccountsTests.Open<frmPartyLedger>();
            Set(led, "txtParty", "SHREE TRADERS"); Set(led, "dtpBillsFrom", new DateTime(2026, 6, 1)); Set(led, "dtpBillsTo", new DateTime(2026, 6, 30));
            Call(led, "SHOW");
            Assert.Contains(jv + "|Journal|1200.00", Rows(Grid(led, "dgvDetail"), 1, 3, 4));
            led.Close();
        }

        [Fact]
        public void BankReconciliationTakesClearDatesAndShowsTheBalanceAsPerBank()
        {
            // A 5000 receipt and a 1200 payment through the second bank, LDG70008, under one
            // cheque number.
            var s = Open<frmVoucherSingleEntry>();
            Set(s, "dtpVoucherDate", new DateTime(2026, 9, 10)); Set(s, "cbCashBank", "SBI CURRENT"); Set(s, "txtChNo", "777001");
            Grid(s, "dgvEntry").Rows.Add("OFFICE RENT", "5000", "", "deposit refunded");
            Grid(s, "dgvEntry").Rows.Add("OFFICE RENT", "", "1200", "rent for september");
            Call(s, "SAVE");
            s.Close();

            var f = Open<frmBankReconciliation>();
            Set(f, "dtpBillsFrom", new DateTime(2026, 9, 1)); Set(f, "dtpBillsTo", new DateTime(2026, 9, 30));
            Set(f, "cbBank", "SBI CURRENT");
            var g = Grid(f, "dgvDetail");
            // Both entries start uncleared. Rows run payment then receipt, so row 1 below is the
            // receipt.
            Assert.Equal(new[] { "Payment||1200.00|", "Receipt|5000.00||" }, Rows(g, 1, 4, 5, 6));
            // The book balance is 5000 - 1200 = 3800 Dr over a nil opening. The bank balance is
            // book less uncleared receipts plus uncleared payments: 3800 - 5000 + 1200 = 0.
            Assert.Equal(new[] { "3800.00 Dr", "5000.00", "1200.00", "0.00 Dr" }, new[] { "txtBookBalance", "txtUnclearedDr", "txtUnclearedCr", "txtBankBalance" }.Select(n => C(f, n).Text));

            // A clear date before the entry's own date is refused; column 2 is the entry number
            // the message names.
            g.Rows[1].Cells[6].Value = "01/09/2026";
            Call(f, "SAVE");
            Assert.Equal("Clear Date Before Entry Date, No. " + g.Rows[1].Cells[2].Value, Dialogs.Shown.Last());
            g.Rows[1].Cells[6].Value = "15/09/2026"; g.Rows[1].Cells[7].Value = "cleared";
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to Save Bank Reconciliation ?", "Bank Reconciliation Saved" }, Dialogs.Shown);
            Assert.Equal("2026-09-15|cleared", One("Select concat_ws('|', date_format(BrClearDate, '%Y-%m-%d'), BrNarration) from tBankReconciliation Where BrLdgCode='LDG70008' and BrTranType='Receipt'"));
            // With the receipt cleared, only the 1200 payment stays uncleared: 3800 + 1200 = 5000
            // Dr as per bank.
            Assert.Equal(new[] { "0.00", "1200.00", "5000.00 Dr" }, new[] { "txtUnclearedDr", "txtUnclearedCr", "txtBankBalance" }.Select(n => C(f, n).Text));

            // a clear date on or before the bank's freeze date stays as it is
            var was = GeneralClass.BankFreezUpto;
            // The saved clear date is before this freeze date, so blanking it must be refused. The
            // old freeze date comes back in finally.
            GeneralClass.BankFreezUpto = new DateTime(2026, 9, 20);
            try
            {
                g.Rows[1].Cells[6].Value = "";
                Call(f, "SAVE");
                Assert.Equal("Bank Freez Upto 20/09/2026, Can't Change No. " + g.Rows[1].Cells[2].Value, Dialogs.Shown.Last());
            }
            finally { GeneralClass.BankFreezUpto = was; }
            Assert.Equal("2026-09-15", One("Select date_format(BrClearDate, '%Y-%m-%d') from tBankReconciliation Where BrLdgCode='LDG70008' and BrTranType='Receipt'"));
            f.Close();
        }

        /// <summary>A contra of frmVoucherEntry, cash deposited into the bank, reaches the bank's entries.</summary>
        [Fact]
        public void ContraEnteredInTheVoucherScreenShowsInTheBankReconciliation()
        {
            Seed();
            // Set before the form is made, so frmVoucherEntry opens as a contra.
            GeneralClass.VoucherType = "Contra";
            var v = AccountsTests.Open<frmVoucherEntry>();
            Set(v, "dtpVoucherDate", new DateTime(2026, 10, 3)); Set(v, "txtChNo", "CD-9");
            // Each entry is Dr/Cr index|party|amount box. Index 1 with the credit box credits
            // cash, and index 0 with the debit box debits the bank, 250 each.
            foreach (var l in new[] { "1|CASH|txtCredit", "0|HDFC BANK|txtDebit" })
            {
                var p = l.Split('|');
                Set(v, "cbTypeDrCr", int.Parse(p[0]));
                // The party is typed under Dialogs.Answer. Enter and leaving the box then go to
                // the screen's own handlers, and the amount box also gets Enter.
                Dialogs.Answer(() => Set(v, "txtParty", p[1]));
                Call(v, "txtParty_KeyPress", C(v, "txtParty"), new KeyPressEventArgs('\r'));
                Call(v, "txtParty_Leave", C(v, "txtParty"), EventArgs.Empty);
                Set(v, p[2], "250");
                Call(v, p[2] + "_KeyPress", C(v, p[2]), new KeyPressEventArgs('\r'));
            }
            Call(v, "SAVE");
            Assert.Equal("Contra Saved", Dialogs.Shown.Last());
            v.Close();

            var f = Open<frmBankReconciliation>();
            Set(f, "dtpBillsFrom", new DateTime(2026, 10, 1)); Set(f, "dtpBillsTo", new DateTime(2026, 10, 31));
            Set(f, "cbBank", "HDFC BANK");
            // The contra reaches the bank's entries with its reference CD-9 and 250.
            Assert.Equal(new[] { "Contra|CD-9|250.00" }, Rows(Grid(f, "dgvDetail"), 1, 3, 4));
            f.Close();
        }

        [Fact]
        public void ChequeSearchListsTheEntriesCarryingTheNumberAndOpensOne()
        {
            var s = Open<frmVoucherSingleEntry>();
            Set(s, "dtpVoucherDate", new DateTime(2026, 11, 2)); Set(s, "cbCashBank", "SBI CURRENT"); Set(s, "txtChNo", "889900");
            Grid(s, "dgvEntry").Rows.Add("OFFICE RENT", "", "900", "rent for november");
            Call(s, "SAVE");
            s.Close();
            // The payment is found by its cheque number.
            string pay = One("Select PayNo from vPayment Where PayChNo='889900'");

            var f = Open<frmChequeSearching>();
            // Part of the number finds the cheque, and setting the box fills the grid with no SHOW
            // call.
            Set(f, "txtChequeNo", "8899");
            var g = Grid(f, "dgvDetail");
            Assert.Equal(new[] { "Payment|" + pay + "|OFFICE RENT|SBI CURRENT|889900|900.00|Not Cleared" }, Rows(g, 0, 1, 3, 4, 5, 6, 7));
            Call(f, "dgvDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0));
            // Double-clicking opens the entry in frmVoucherEntry and sets GeneralClass.VoucherType
            // to Payment.
            var v = Application.OpenForms.OfType<frmVoucherEntry>().Single();
            Assert.Equal(new[] { "Payment", pay }, new[] { GeneralClass.VoucherType, C(v, "txtVoucherNo").Text });
            v.Close();
            // A number no entry carries empties the grid.
            Set(f, "txtChequeNo", "000000");
            Assert.Equal(0, g.RowCount);
            f.Close();
        }

        [Fact]
        public void FormsReceivedAreKeptForIssueListedAndDeletedWhileUnissued()
        {
            Seed();
            // A purchase tax master carrying form C, so C can be chosen among the forms.
            Sql("Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Form) values ('COID1001', 'TAX27002', 'Purchase', 'CST 2%', 2, 'C')");
            var f = Open<frmFormReceiving>();
            Set(f, "cbForms", "C"); Set(f, "dtpEntryDate", new DateTime(2026, 7, 1));
            // 0098 to 0101 inclusive is four forms, and the numbers keep their leading zeros.
            Set(f, "txtFormNoFrom", "0098"); Set(f, "txtFormNoTo", "0101");
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to Save Forms ?", "4 Forms Saved" }, Dialogs.Shown);
            var g = Grid(f, "dgvList");
            Assert.Equal(new[] { "C|0098", "C|0099", "C|0100", "C|0101" }, Rows(g, 0, 1));
            // what frmFormRegisters issues from: the form's numbers still available, not yet issued to anyone
            Assert.Equal("4|1900-01-01||", One("Select concat_ws('|', count(*), date_format(min(IssueDate), '%Y-%m-%d'), max(InvoiceNos), max(LdgCode)) from tFormsIssue Where FormName='C' and Available=1 and CompId='COID1001'"));

            // With only From given, 0101 is checked against the forms already saved.
            Set(f, "txtFormNoFrom", "0101"); Set(f, "txtFormNoTo", "");
            Call(f, "SAVE");
            Assert.Equal("Form No. 0101 Already Exists", Dialogs.Shown.Last());
            // frmFormRegisters issues 0098 against a purchase
            Sql("Update tFormsIssue Set IssueDate='2026-07-10', InvoiceNos='B77, ', ValueOn='Taxable', Available=0, LdgCode='LDG70006' Where FormName='C' and FormNo='0098' and CompId='COID1001'");
            Call(f, "LIST");
            Assert.Equal(new[] { "0099", "0100", "0101" }, Rows(g, 1));
            // DELETE removes the current row's form, 0099.
            g.CurrentCell = g.Rows[0].Cells[0];
            Call(f, "DELETE");
            Assert.Equal(new[] { "Are you sure to Delete Form No. 0099 ?", "Form Deleted" }, Dialogs.Shown);
            Assert.Equal(new[] { "0100", "0101" }, Rows(g, 1));
            // 0098, now issued, stays along with 0100 and 0101.
            Assert.Equal("3", One("Select count(*) from tFormsIssue Where FormName='C'"));
            f.Close();
        }

        [Fact]
        public void AgeingPutsTheOpenBillsIntoBucketsAsOnADateAndPrintsThem()
        {
            var f = Open<frmOutstandingAgeingAnalysis>();
            // Type 0 is customers. Columns are party, total, then buckets from 0-30 days up.
            // S802's 500 at 82 days and S801's 1000 at 91 fall in the last two buckets.
            Set(f, "cbType", 0); Set(f, "dtpAsOn", new DateTime(2026, 9, 30));
            Call(f, "SHOW");
            // S801 due 1 July is 91 days old, S802 due 10 July 82
            var g = Grid(f, "dgvDetail");
            Assert.Equal(new[] { "SHREE TRADERS|1500.00|0.00|0.00|500.00|1000.00", "T O T A L|1500.00|0.00|0.00|500.00|1000.00" }, Rows(g, 0, 1, 2, 3, 4, 5));
            // At this earlier date only S801 is billed and it is not yet due, so its 1000 is all
            // in the first bucket.
            Set(f, "dtpAsOn", new DateTime(2026, 6, 5));
            Call(f, "SHOW");
            Assert.Equal(new[] { "SHREE TRADERS|1000.00|1000.00|0.00|0.00|0.00", "T O T A L|1000.00|1000.00|0.00|0.00|0.00" }, Rows(g, 0, 1, 2, 3, 4, 5));
            Call(f, "PRINT");
            Assert.Equal(new[] { "SHREE TRADERS|1000.00|1000.00" }, Screen.ViewerRows().Select(r => r["Party"] + "|" + r["Total"] + "|" + r["Days0To30"]).ToArray());
            f.Close();
        }

        /// <summary>A supplier's bill of 4000, 1000 paid against it and an advance of 500: he is owed 2500, as his ledger says.</summary>
        [Fact]
        public void AgeingOfSuppliersKeepsTheirPaymentsAndAdvances()
        {
            var f = Open<frmOutstandingAgeingAnalysis>();
            Sql("Insert into mLedger (CompID, LdgCode, Party, AcgCode, BalanceType, SttCode) values ('COID1001', 'LDG70009', 'GOPAL', 'ACG10002', 'Bill By Bill', 'STT10001')");
            // P951 is a 4000 purchase bill. The next row is written whole because its number,
            // PY-951, differs from the bill it settles, which Bill cannot express. PY-952 is a 500
            // advance with a bill row of its own.
            Bill("Purchase", "LDG70009", "P951", "2026-06-01", "2026-07-01", 0, 4000);
            Sql("Insert into tParLedgBillAdjust values ('COID1001', 'Payment', 'LDG70009', 'P951', '0', 'PY-951', '2026-06-20', 0, 1000, '', 'Adj Ref', '2026-06-20', 'FNY10001', 0, '2026-07-01')");
            Bill("Payment", "LDG70009", "PY-952", "2026-06-25", "2026-06-25", 500, 0);
            // Type 1 is suppliers. P951 fell due two weeks before the as-on date, so 4000 - 1000 -
            // 500 = 2500 is all in the first bucket.
            Set(f, "cbType", 1); Set(f, "dtpAsOn", new DateTime(2026, 7, 15));
            Call(f, "SHOW");
            Assert.Contains("GOPAL|2500.00|2500.00|0.00|0.00|0.00", Rows(Grid(f, "dgvDetail"), 0, 1, 2, 3, 4, 5));
            f.Close();
        }

        [Fact]
        public void BillsNotAdjustedListsThePartyAndTheUnadjustedPaymentAndOpensIt()
        {
            Seed();
            // An 800 purchase on the supplier, both in the ledger and as an open bill.
            Posting("Purchase", "LDG70006", "P901", "2026-06-15", 0, 800, 0, 0);
            Bill("Purchase", "LDG70006", "P901", "2026-06-15", "2026-07-15", 0, 800);
            var s = Open<frmVoucherSingleEntry>();
            Set(s, "dtpVoucherDate", new DateTime(2026, 10, 10)); Set(s, "cbCashBank", "SBI CURRENT");
            // A 300 payment on account, saved without adjusting it against P901.
            Grid(s, "dgvEntry").Rows.Add("RAVI SUPPLIERS", "", "300", "on account");
            Call(s, "SAVE");
            s.Close();
            string pay = One("Select PayNo from vPayment Where PayNarration='on account'");

            var f = Open<frmOutstandingBillByBillMismatch>();
            Set(f, "dtpAsOn", new DateTime(2026, 10, 31));
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            // Ledger 800 Cr - 300 Dr = 500 Cr against bills of 800 Cr, a difference of 300 Dr.
            Assert.Equal(new[] { "RAVI SUPPLIERS|500.00 Cr|800.00 Cr|300.00 Dr" }, Rows(g, 0, 1, 2, 3));
            Call(f, "dgvDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0));
            var e = Grid(f, "dgvEntries");
            // The unadjusted entry: 300 paid, nothing adjusted, 300 left.
            Assert.Equal(new[] { "Payment|" + pay + "|300.00 Dr|0.00 Dr|300.00 Dr" }, Rows(e, 0, 1, 3, 4, 5));
            Call(f, "dgvEntries_CellDoubleClick", e, new DataGridViewCellEventArgs(0, 0));
            var v = Application.OpenForms.OfType<frmVoucherEntry>().Single();
            Assert.Equal(pay, C(v, "txtVoucherNo").Text);
            v.Close();
            // before the payment the two balances agree
            Set(f, "dtpAsOn", new DateTime(2026, 10, 9));
            Call(f, "SHOW");
            Assert.Equal(0, g.RowCount);
            f.Close();
        }

        [Fact]
        public void OutstandingAfterRetailSaleIsDueOnlyForWhatTheDealerSoldOn()
        {
            Seed();
            // S801: 10 pieces for 1000, 4 sold on retail in August, 3 not yet; S802: 5 for 500, all sold in October
            Sql("Insert into tSaleDetail (CompId, SalInvoiceNo, SalPrdCode, SalQty, SalAmount) values ('COID1001', 'S801', 'PRD27001', 10, 1000), ('COID1001', 'S802', 'PRD27001', 5, 500)");
            // Of S801, 4 pieces are sold on retail in August and 3 have no retail number and date
            // 1900-01-01. All 5 of S802 are sold after the first as-on date.
            Sql("Insert into tSaleDetailSerialOnRetail values ('COID1001', 'FNY10001', 'S801', 'PRD27001', 'B1', 4, 0, 'R-1', '2026-08-01'), " +
                "('COID1001', 'FNY10001', 'S801', 'PRD27001', 'B1', 3, 0, '', '1900-01-01'), ('COID1001', 'FNY10001', 'S802', 'PRD27001', 'B2', 5, 0, 'R-2', '2026-10-05')");
            var f = Open<frmOutstandingAfterRetailSale>();
            Set(f, "cbParty", "SHREE TRADERS"); Set(f, "dtpAsOn", new DateTime(2026, 9, 30));
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            // Only pieces sold on by then are due: 4 x 100 = 400, and S802, not yet sold on, is 0.
            Assert.Equal(new[] { "SHREE TRADERS|1500.00||400.00", "S801|1000.00|400.00|400.00", "S802|500.00|0.00|0.00" }, Rows(g, 1, 4, 5, 6));
            Set(f, "dtpAsOn", new DateTime(2026, 10, 31));
            Call(f, "SHOW");
            // Once S802's 5 are sold too: 400 + 500 = 900.
            Assert.Equal("900.00", C(f, "txtTotal").Text);
            Call(f, "PRINT");
            Assert.Equal(new[] { "SHREE TRADERS|900.00  Dr", "S801 Date : 01/06/26 = 1000.00  Sold : 400.00|400.00  Dr", "S802 Date : 10/06/26 = 500.00  Sold : 500.00|500.00  Dr" },
                Screen.ViewerRows().Select(r => r["Party"] + "|" + r["Balance"]).ToArray());
            f.Close();
        }

        [Fact]
        public void AccountReportsShowTheTransactionsByKindAndPrintThem()
        {
            Seed();
            // A docket-received bill for report type 4.
            Sql("Insert into tptSaleDocketRecd (CompId, FnYrCode, SdrSno, SdrLdgCode, SdrInvoiceNo, SdrInvoiceDate, SdrGrandTotal) values ('COID1001', 'FNY10001', 1, 'LDG50001', 'TB-1', '2026-05-20', 2500)");
            var f = Open<frmAccountReports>();
            Set(f, "dtpBillsFrom", AccountsTests.May1); Set(f, "dtpBillsTo", AccountsTests.May31);
            var g = Grid(f, "dgvDetail");
            // Type 2 needs a party, so the first SHOW is refused.
            Set(f, "cbType", 2);
            Call(f, "SHOW");
            Assert.Equal("Select Party", Dialogs.Shown.Last());
            Set(f, "cbParty", "GOPAL STORES");
            Call(f, "SHOW");
            Assert.Equal(new[] { "Sale|S501|1180.00|0.00", "Purchase|P501|0.00|590.00", "Receipt|RC501|0.00|500.00" }, Rows(g, 0, 1, 4, 5));
            Call(f, "PRINT");
            Assert.Equal(new[] { "S501|1180.00", "P501|0.00", "RC501|0.00" }, Screen.ViewerRows().Select(r => r["BillNo"] + "|" + r["Debit"]).ToArray());

            Set(f, "cbParty", "All"); Set(f, "cbType", 1);
            Call(f, "SHOW");
            // Type 1 sums by kind: 590 + 500 + 1180 = 2270 on each side.
            Assert.Equal(new[] { "Purchase|1|590.00|590.00", "Receipt|1|500.00|500.00", "Sale|1|1180.00|1180.00" }, Rows(g, 0, 1, 4, 5));
            Assert.Equal(new[] { "2270.00", "2270.00" }, new[] { C(f, "txtTotalDr").Text, C(f, "txtTotalCr").Text });
            Set(f, "cbType", 3);
            Call(f, "SHOW");
            // Type 3 totals by ledger; the debtor's 1090 credit is the 590 purchase plus the 500
            // receipt.
            Assert.Equal(new[] { "Cash|500.00|0.00", "GOPAL STORES|1180.00|1090.00", "PURCHASE A/C|590.00|0.00", "SALES A/C|0.00|1180.00" }, Rows(g, 3, 4, 5));
            Set(f, "cbType", 4);
            Call(f, "SHOW");
            Assert.Equal(new[] { "Docket Recd Bill|TB-1|GOPAL STORES|2500.00" }, Rows(g, 0, 1, 3, 4));
            Call(f, "PRINT");
            Assert.Equal(new[] { "TPT Docket Received Bills|TB-1" }, Screen.ViewerRows().Select(r => r["ReportType"] + "|" + r["BillNo"]).ToArray());
            f.Close();
        }
    }
}
