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
        static T Open<T>() where T : Form, new()
        {
            AccountsTests.Books();
            return AccountsTests.Open<T>();
        }

        static Control C(Form f, string name) => AccountsTests.C(f, name);
        static void Set(Form f, string name, object value) => AccountsTests.Set(f, name, value);
        static void Call(Form f, string method, params object[] args) => AccountsTests.Call(f, method, args);
        static DataGridView Grid(Form f, string name) => (DataGridView)C(f, name);
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).FirstOrDefault();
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
            Assert.Equal("1280.00", C(f, "txtTotalDr").Text);
            Assert.Equal(C(f, "txtTotalDr").Text, C(f, "txtTotalCr").Text);

            Call(f, "dgvDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(new[] { "CASH-IN-HAND|500.00|", "SUNDRY DEBTORS|190.00|" }, Rows(g, 0, 1, 2));
            Call(f, "dgvDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 1));
            Assert.Equal(new[] { "GOPAL STORES|190.00|" }, Rows(g, 0, 1, 2));
            Call(f, "dgvDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0));
            var led = Application.OpenForms.OfType<frmPartyLedger>().Single();
            Assert.Equal("RC501", AccountsTests.Row(Grid(led, "dgvDetail"), 3, 1)[0]);
            led.Close(); f.Close();
        }

        [Fact]
        public void ProfitAndLossGivesGrossAndNetProfitAndPostsWhatTheBalanceSheetShows()
        {
            var f = Open<frmProfitAndLoss>();
            Set(f, "dtpBillsFrom", AccountsTests.May1); Set(f, "dtpBillsTo", AccountsTests.May31);
            Call(f, "SHOW");
            Assert.Empty(Dialogs.Shown);
            Assert.Equal(new[] { "TRADING ACCOUNT||", "OPENING STOCK||", "PURCHASE|590.00|", "SALES||1180.00", "CLOSING STOCK||", "GROSS PROFIT|590.00|",
                "PROFIT & LOSS ACCOUNT||", "GROSS PROFIT B/D||590.00", "NET PROFIT|590.00|" }, Rows(Grid(f, "dgvDetail"), 0, 1, 2));
            Assert.Equal("590.00", C(f, "txtNetProfit").Text);
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to Post Profit & Loss ?", "Profit & Loss Posted" }, Dialogs.Shown);
            Call(f, "SAVE");
            Assert.Equal("1", One("Select count(*) from tPartyLedger Where PLTranType='Profit & Loss'"));
            f.Close();

            var bs = AccountsTests.Open<frmBalanceSheet>();
            Set(bs, "dtpBillsFrom", AccountsTests.May1); Set(bs, "dtpBillsTo", AccountsTests.May31);
            Dialogs.Answer(() => Set(bs, "cbFormatType", 0));
            Assert.Equal(new[] { "PROFIT", "590.00" }, AccountsTests.Row(Grid(bs, "dgvDetail"), 1, 0, 1));
            bs.Close();
        }

        [Fact]
        public void GroupSummaryListsTheGroupsLedgersAndPrintsThemWithPan()
        {
            var f = Open<frmGroupSummaryAc>();
            GeneralClass.InsUpDeleCall("Update mLedger Set Pan='ABCDE1234F' Where LdgCode='LDG50001'");
            Set(f, "cbGroup", "CURRENT ASSETS"); Set(f, "dtpBillsFrom", AccountsTests.May1); Set(f, "dtpBillsTo", AccountsTests.May31);
            Call(f, "SHOW");
            Assert.Equal(new[] { "CASH|0.00 Dr|500.00|0.00|500.00 Dr", "GOPAL STORES|100.00 Dr|1180.00|1090.00|190.00 Dr" }, Rows(Grid(f, "dgvDetail"), 1, 3, 4, 5, 6));
            Assert.Equal("690.00 Dr", C(f, "txtTotal").Text);
            Set(f, "cbPrintType", 1);
            Call(f, "PRINT");
            var rows = Screen.ViewerRows();
            Assert.Equal(new[] { "CASH|", "GOPAL STORES|ABCDE1234F" }, rows.Select(r => r["Party"] + "|" + r["PanNo"]).ToArray());
            f.Close();
        }
    }
}
