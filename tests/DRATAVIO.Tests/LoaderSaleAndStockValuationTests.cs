/*
 * Tests that drive the loader machine bill screen and the stock valuation screen through their own
 * methods against the scratch database. Seed resets the session globals on every call but inserts
 * the master and ledger rows only once, so each test starts with the same company and year
 * whatever an earlier test switched them to. Open seeds and then shows a form while Dialogs
 * answers its message boxes, and Call invokes any instance method by reflection in the same way,
 * so the messages a step raises can be checked in Dialogs.Shown. SaveLoaderBill and OpenBill give
 * each loader test a freshly saved bill and then reopen it the way a double-click on a list would.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The loader machine bill (frmLoaderSale) and the stock valuation (frmStockValuation), each
    /// driven through its own code under Xvfb against the scratch database.
    /// </summary>
    public class LoaderSaleAndStockValuationTests
    {
        /// <summary>
        /// True once this class has inserted its rows, so later Seed calls skip the inserts and
        /// only restore the globals.
        /// </summary>
        static bool seeded;

        static void Seed()
        {
            Database.Ready();
            // These globals are set before the seeded check because the valuation tests switch
            // CompID to COID7001, and every later Open must bring the loader screens back to
            // COID1001.
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            GeneralClass.MainCompanyStateNo = 27;
            // Past this point only the one-time inserts remain; a second run would insert the same
            // keys again.
            if (seeded) return;
            // Loader series LM/ with 4 digits, an 18% tax with its sale, CGST and IGST ledger
            // codes, a second state whose SttNo of 24 differs from the company's 27, an in-state
            // bill-by-bill party and an out-of-state on-account party, then a valuation product in
            // COID7001 with purchases of 10 at 5.50 (B1) and 10 at 7.70 (B2) and a sale of 5 from
            // B1.
            foreach (string s in new[] {
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'SER901', 'Tpt Sale (Loader)', 'LM/', '', 4, 1, 'LM/0001', 'FNY10001')",
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax, CgstTaxCode, IgstAmtCode, IgstTaxCode) values ('COID1001', 'TXL18', 'GST', 'LOADER GST 18%', 18, 'LSAL', 'LSGST', 'LCGST', 'LISAL', 'LIGST')",
                "Insert into mState (SttCode, State, CntCode, SttNo) values ('STT10009', 'Gujarat', 'CNT10001', 24)",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, CrDays, BalanceType) values ('COID1001', 'LDG60001', 'LOADER PARTY', 'STT10001', 10, 'Bill By Bill')",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, CrDays, BalanceType) values ('COID1001', 'LDG60002', 'OUTSTATE PARTY', 'STT10009', 0, 'On Account')",
                "Insert into mUnit (CompId, UntCode, Unit) values ('COID7001', 'UNT601', 'NOS')",
                "Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode) values ('COID7001', 'PSV001', 'VALUATION ITEM', '1', 'UNT601')",
                "Insert into tProductLedger (CompId, StoreCode, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlTranType, PrdlBatchNo, PrdlPurQty, PrdlSaleQty, PrdlPurRate, PrdlCost) values ('COID7001', 'STOR1001', 'PSV001', 'P1', '2026-04-10', 'Purchase', 'B1', 10, 0, 5, 5.5)",
                "Insert into tProductLedger (CompId, StoreCode, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlTranType, PrdlBatchNo, PrdlPurQty, PrdlSaleQty, PrdlPurRate, PrdlCost) values ('COID7001', 'STOR1001', 'PSV001', 'P2', '2026-05-10', 'Purchase', 'B2', 10, 0, 7, 7.7)",
                "Insert into tProductLedger (CompId, StoreCode, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlTranType, PrdlBatchNo, PrdlPurQty, PrdlSaleQty, PrdlSaleRate) values ('COID7001', 'STOR1001', 'PSV001', 'S1', '2026-06-01', 'Sale', 'B1', 0, 5, 9)" })
                GeneralClass.InsUpDeleCall(s);
            // Set only after every insert has run, so if an insert throws the next Seed tries them
            // all again.
            seeded = true;
        }

        /// <summary>
        /// Seeds first so the form's constructor and load code see the right company and year;
        /// DoEvents lets the load handlers finish before the test touches any control.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            Seed();
            var f = new T();
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>
        /// Searches nested containers too; Single throws when the name matches no control or more
        /// than one.
        /// </summary>
        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        /// <summary>
        /// Finds public or non-public instance methods by name; a missing name gives null and
        /// Invoke then fails, and an overloaded name makes GetMethod throw.
        /// </summary>
        static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        /// <summary>
        /// Returns null when the query yields no rows, and an empty string for a DBNull value.
        /// </summary>
        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        /// <summary>Saves a bill of 8 hours × 2 days × 500 at 18% for the party; returns its number.</summary>
        static string SaveLoaderBill(string party)
        {
            var f = Open<frmLoaderSale>();
            // The number is read before saving because the form fills it from the series when it
            // opens, and the saved bill keeps it.
            string no = C<TextBox>(f, "txtInvoiceNo").Text;
            C<TextBox>(f, "txtParty").Text = party;
            C<ComboBox>(f, "cbTax").Text = "LOADER GST 18%";
            // 8 hours × 2 days × 500 = 8000, and 18% tax on that is 1440, so the bill totals 9440.
            C<DataGridView>(f, "dgv1").Rows.Add("JCB LOADER", 8, "HRS", 2, 500, "SITE A");
            Call(f, "SAVE");
            Assert.Contains("Bill Saved successfully", Dialogs.Shown);
            f.Close();
            return no;
        }

        static frmLoaderSale OpenBill(string no)
        {
            // The form reads these globals while loading and opens the given bill instead of a
            // blank one.
            GeneralClass.BillChallanMode = "Invoice";
            GeneralClass.BillChhNoForOpen = no;
            GeneralClass.isfromDoubleclick = true;
            var f = Open<frmLoaderSale>();
            // Cleared straight after loading so that a later Open shows a new bill.
            GeneralClass.isfromDoubleclick = false;
            return f;
        }

        [Fact]
        public void LoaderBillIsSavedAndReopenedByDoubleClick()
        {
            string no = SaveLoaderBill("LOADER PARTY");
            // 9440 = 8000 + 1440, the same on the bill header and on the party's sale posting.
            Assert.Equal("9440.00", One("Select tpSalGrandTotal from tptSaleLoader Where tpSalInvoiceNo='" + no + "'"));
            Assert.Equal("9440.00", One("Select PLsTotal from tPartyLedger Where PLTranType='Sale (Others)' and PLTranNo='" + no + "'"));
            // The in-state party gets half of the 1440 tax, 720, on the CGST ledger.
            Assert.Equal("720.00", One("Select PLCredit from tPartyLedger Where PLLdgCode='LCGST' and PLTranNo='" + no + "'"));
            // The party is kept bill by bill, so the save also writes a bill adjustment row for
            // the whole amount.
            Assert.Equal(9440m, Convert.ToDecimal(One("Select PlaBillAmt from tParLedgBillAdjust Where PlaTranNo='" + no + "'")));

            var f = OpenBill(no);
            Assert.Equal("LOADER PARTY", C<TextBox>(f, "txtParty").Text);
            Assert.Equal("JCB LOADER", C<DataGridView>(f, "dgv1").Rows[0].Cells["DcProduct"].Value);
            Assert.Equal(9440m, Convert.ToDecimal(C<TextBox>(f, "txtGrandTotal").Text));
            f.Close();
        }

        [Fact]
        public void OpenedLoaderBillIsModified()
        {
            string no = SaveLoaderBill("LOADER PARTY");
            var f = OpenBill(no);
            // Three days gives 8 × 3 × 500 = 12000, plus 18% = 14160.
            C<DataGridView>(f, "dgv1").Rows[0].Cells["DcNoOfDays"].Value = 3;
            Call(f, "MODIFY");
            Assert.Contains("Successfully Updated", Dialogs.Shown);
            Assert.Equal("14160.00", One("Select PLsTotal from tPartyLedger Where PLTranType='Sale (Others)' and PLTranNo='" + no + "'"));
            // Still one detail line, so modifying replaces the bill's lines rather than adding to
            // them.
            Assert.Equal("1", One("Select count(*) from tptSaleLoaderDetail Where tpSalInvoiceNo='" + no + "'"));
            f.Close();
        }

        [Fact]
        public void LoaderBillLinesAreTheCompanysOwn_ABillOfTheSameNumberInAnotherYearKeepsItsLines()
        {
            string no = SaveLoaderBill("LOADER PARTY");
            // The detail lines carry the company and year they were saved in.
            Assert.Equal("1|COID1001|FNY10001", One("Select Concat(count(*),'|',CompId,'|',FnYrCode) from tptSaleLoaderDetail Where tpSalInvoiceNo='" + no + "' group by CompId, FnYrCode"));
            // A line with the same invoice number in another year, which opening and deleting this
            // year's bill must leave alone.
            GeneralClass.InsUpDeleCall("Insert into tptSaleLoaderDetail (tpSalInvoiceNo, tpSalSerial, tpSalProduct, tpSalQty, tpSalNoOfDays, tpSalRate, tpSalAmount, CompId, FnYrCode) values ('" + no + "', 1, 'CRANE', 1, 1, 900, 900, 'COID1001', 'FNY10002')");
            var f = OpenBill(no);
            // Only this year's line is loaded; the other year's CRANE line is not.
            Assert.Equal(new object[] { "JCB LOADER" }, C<DataGridView>(f, "dgv1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["DcProduct"].Value).ToArray());
            Call(f, "DELETE");
            // After the delete the other year's line is still there.
            Assert.Equal("CRANE", One("Select tpSalProduct from tptSaleLoaderDetail Where tpSalInvoiceNo='" + no + "'"));
            // Removes the other year's row so later tests on the same number are not affected.
            GeneralClass.InsUpDeleCall("Delete from tptSaleLoaderDetail Where FnYrCode='FNY10002'");
            f.Close();
        }

        [Fact]
        public void OpenedLoaderBillIsDeleted()
        {
            string no = SaveLoaderBill("LOADER PARTY");
            var f = OpenBill(no);
            Call(f, "DELETE");
            Assert.Contains("Successfully Deleted", Dialogs.Shown);
            Assert.Equal("0", One("Select count(*) from tptSaleLoader Where tpSalInvoiceNo='" + no + "'"));
            // Deleting removes every party ledger posting of the bill, the tax lines included.
            Assert.Equal("0", One("Select count(*) from tPartyLedger Where PLTranNo='" + no + "'"));
            f.Close();
        }

        [Fact]
        public void LoaderBillIsListedAndOpenedFromTheList()
        {
            string no = SaveLoaderBill("LOADER PARTY");
            var f = Open<frmLoaderSale>();
            Call(f, "LIST");
            var list = C<DataGridView>(f, "dgvList");
            // The double-click handler is passed nulls below, so it has to take the bill from the
            // grid's current cell, set here to the row of the saved number.
            list.CurrentCell = list.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == no).Cells[0];
            Call(f, "dgvList_CellDoubleClick", null, null);
            Assert.Equal(no, C<TextBox>(f, "txtInvoiceNo").Text);
            Assert.Equal("LOADER PARTY", C<TextBox>(f, "txtParty").Text);
            f.Close();
        }

        [Fact]
        public void OpenedLoaderBillIsPrinted()
        {
            string no = SaveLoaderBill("LOADER PARTY");
            var f = OpenBill(no);
            Call(f, "PRINT");
            // Last picks the report window opened most recently, the one this print created.
            var rpt = Application.OpenForms.OfType<RptTransport>().Last();
            var viewer = rpt.Controls.Find("crystalReportViewer1", true).Single();
            var rows = (DataTable)((DataGridView)viewer.Controls["rows"]).DataSource;
            Assert.Equal(no, rows.Rows[0]["tpSalInvoiceNo"]);
            rpt.Close();
            f.Close();
        }

        [Fact]
        public void OutOfStateLoaderBillPostsTheWholeTaxToIgst()
        {
            string no = SaveLoaderBill("OUTSTATE PARTY");
            // The out-of-state party gets the whole 1440 on the IGST ledger, and the bill is
            // marked Central.
            Assert.Equal("1440.00", One("Select PLCredit from tPartyLedger Where PLLdgCode='LIGST' and PLTranNo='" + no + "'"));
            Assert.Equal("Central", One("Select tpSalTaxType from tptSaleLoader Where tpSalInvoiceNo='" + no + "'"));
        }

        [Fact]
        public void LoaderBillWithoutPartyIsRefused()
        {
            var f = Open<frmLoaderSale>();
            // A line with no party set, so the save stops at the party check.
            C<DataGridView>(f, "dgv1").Rows.Add("JCB LOADER", 1, "HRS", 1, 100, "");
            Call(f, "SAVE");
            Assert.Contains("Party Not Selected", Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void StockIsValuedAtAverageCost()
        {
            var f = Open<frmStockValuation>();
            // Set after Open because Open's Seed restores COID1001.
            GeneralClass.CompID = "COID7001";
            C<DateTimePicker>(f, "dtpUpTo").Value = new DateTime(2026, 12, 31);
            f.rbtnCost.Checked = true;
            f.cbRateOn.SelectedIndex = 0;
            Call(f, "SHOW");
            // 15 in hand at the average of 5.50 and 7.70
            Assert.Equal(99m, Convert.ToDecimal(C<TextBox>(f, "txtTotal").Text));
            f.Close();
        }

        [Fact]
        public void BalanceSheetValuesStockAtLastPurchaseRate()
        {
            Seed();
            GeneralClass.CompID = "COID7001";
            // Built without being shown; RefreshForm is called directly to fill the lists before
            // the value is asked for.
            var f = new frmStockValuation();
            f.RefreshForm();
            f.rbtnCost.Checked = false;
            f.cbCompany.SelectedIndex = 0;
            // 15 in hand at the last purchase rate of 7 gives 105.
            Assert.Equal(105m, f.fillGridByLastRate(new DateTime(2026, 12, 31)));
        }

        [Fact]
        public void BatchWiseValuationKeepsTheBatchesForTheOpeningTransfer()
        {
            Seed();
            GeneralClass.CompID = "COID7001";
            var f = new frmStockValuation();
            f.RefreshForm();
            f.rbtnCost.Checked = true;
            f.cbCompany.SelectedIndex = 0;
            f.cbRateOn.SelectedIndex = 2;
            // B1: 5 left at 5.50, B2: 10 at 7.70
            Assert.Equal(104.5m, f.processBatchWise(new DateTime(2026, 12, 31), "STOR1001"));
            // The batch-wise pass also leaves the per-batch balances in a shared table, 5 + 10 =
            // 15.
            Assert.Equal(15m, GeneralClass.dtBatchStockForOpening.AsEnumerable().Sum(r => r.Field<decimal>("Balance")));
        }
    }
}
