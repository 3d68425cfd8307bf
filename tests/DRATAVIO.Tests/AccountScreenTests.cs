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
    }
}
