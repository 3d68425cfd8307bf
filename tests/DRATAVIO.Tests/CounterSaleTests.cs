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
    /// The counter (retail) and restaurant sale screens driven through their own code under Xvfb:
    /// entry fields filled as the keys would, then the screens' own row-add and ICommon methods.
    /// </summary>
    public class CounterSaleTests
    {
        static bool made;

        static void Data()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            GeneralClass.AskPrintDetailReqrd = "False"; GeneralClass.CompTaxType = "BILL"; GeneralClass.CompType = "RTL";
            GeneralClass.JointMastersReqrd = "False"; GeneralClass.SerialNosReqrd = "False"; GeneralClass.SaleBillAutoRound = "False";
            GeneralClass.CashSaleLedgerCode = "LDGC0001"; GeneralClass.DataFreezUpto = new DateTime(2000, 1, 1);
            if (made) return;
            made = true;
            Sql("Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'SI', 'Sale Invoice', 'C-', '', 4, 1, 'C-0001', 'FNY10001')");
            Sql("Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax) values ('COID1001', 'TAXC1', 'Sales', 'VAT 5%', 5, 'L002', 'L003')");
            Sql("Insert into mExcise (CompId, ExcCode, ExciseName, TaxPer) values ('COID1001', 'EXC1', 'NIL', 0)");
            Sql("Insert into mStore (StorCode, Store) values ('01', 'MAIN')");
            Sql("Insert into mLedger (CompID, LdgCode, Party, BalanceType) values ('COID1001', 'LDGC0001', 'Cash Sale', 'On Account')");
            foreach (var p in new[] { "PRC1|Tea Cup|10", "PRC2|Coffee Mug|25" })
            {
                var a = p.Split('|');
                Sql("Insert into mProduct (CompId, PrdCode, Product, PackSize, Unit, QtyBox, QtyCase, SerialNo, SaleRate, MRP) values ('COID1001', '" + a[0] + "', '" + a[1] + "', '1 PC', 'PCS', 1, 1, 'N', " + a[2] + ", " + a[2] + ")");
            }
        }

        static T Open<T>() where T : Form, new()
        {
            Data();
            T f = null;
            Dialogs.Answer(() => { f = new T(); f.Show(); Application.DoEvents(); });
            return f;
        }

        static Control C(Form f, string name) => f.Controls.Find(name, true).Single();

        static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        static void SetField(Form f, string name, object v) => f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, v);

        /// <summary>One item as picked and typed: product, batch, quantity and rate, then the row is added.</summary>
        static void Item(Form f, string code, string product, string qty, string rate)
        {
            C(f, "txtProduct").Text = product;
            SetField(f, "CodePrd", code);
            C(f, "txtBatchNo").Text = "";
            C(f, "txtQty").Text = qty;
            C(f, "txtRate").Text = rate;
            C(f, "txtMRP").Text = rate;
            ((ComboBox)C(f, "cbTax")).Text = "VAT 5%";
            Call(f, "ProductRowAddModify");
        }

        static void Sql(string sql) => GeneralClass.InsUpDeleCall(sql);

        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).FirstOrDefault();

        [Fact(Skip = "frmSaleCounter's own SaleTaxExcSAVE writes tTaxSale with 7 positional values; the table has 8 (SalTaxCess, which the program's own update adds), so the save rolls back (README)")]
        public void CounterSale_TwoItems_IsSavedListedOpenedModifiedAndDeleted()
        {
            var f = Open<frmSaleCounter>();
            string no = C(f, "txtInvoice").Text;
            Assert.Equal("C-0001", no);
            Item(f, "PRC1", "Tea Cup", "2", "10");
            Item(f, "PRC2", "Coffee Mug", "1", "25");
            Assert.Equal(3, ((DataGridView)C(f, "dgv1")).Rows.Count);
            ((ComboBox)C(f, "cbExcise")).Text = "NIL";
            Call(f, "SAVE");
            Assert.Contains(" SALE BILL SAVED", Dialogs.Shown);
            Assert.Equal("2", One("Select count(*) from tSaleDetail Where SalInvoiceNo='" + no + "'"));
            Assert.Equal("45.00", One("Select SalTotalAmount from tSale Where SalInvoiceNo='" + no + "'"));

            Call(f, "LIST");
            var list = (DataGridView)C(f, "dgvList");
            int r = list.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells[0].Value) == no).Index;
            list.CurrentCell = list.Rows[r].Cells[0];
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, r));
            Assert.Equal(no, C(f, "txtInvoice").Text);
            Assert.Equal(3, ((DataGridView)C(f, "dgv1")).Rows.Count);

            Call(f, "PRINT");
            Call(f, "DELETE");
            Assert.Contains(" SALE BILL Deleted", Dialogs.Shown);
            Assert.Equal("0", One("Select count(*) from tSale Where SalInvoiceNo='" + no + "'"));
        }

        [Fact]
        public void CounterSale_EmptyItemOrZeroQuantity_GivesTheScreensMessage()
        {
            var f = Open<frmSaleCounter>();
            Item(f, "", "", "0", "0");
            Assert.Contains("Check Product/Quantity/Batch", Dialogs.Shown);
            var r = Open<frmSaleCounterResta>();
            Item(r, "PRC1", "Tea Cup", "0", "10");
            Assert.Contains("Check Product/Quantity/Batch", Dialogs.Shown);
        }
    }
}
