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
    /// Purchase-side screens (product master, batch search), each driven through
    /// its own code under Xvfb against the scratch database.
    /// </summary>
    public class PurchaseTests
    {
        static T Open<T>() where T : Form, new()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            var f = new T();
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        static Control C(Form f, string name) => f.Controls.Find(name, true).Single();

        static void Set(Form f, string name, string value) => C(f, name).Text = value;

        /// <summary>Runs one of the form's own methods or handlers (private ones too).</summary>
        static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        static string AddProduct(string name)
        {
            var f = Open<frmProductMaster>();
            Set(f, "cbProduct", name); Set(f, "txtPackSize", "10 TAB");
            Set(f, "txtMRP", "25.50"); Set(f, "txtPurRate", "18"); Set(f, "txtSaleRate", "22");
            Call(f, "SAVE");
            Assert.Contains("Product Saved", Dialogs.Shown);
            f.Close();
            return One("Select PrdCode from mProduct Where Product='" + name + "'");
        }

        [Fact]
        public void ProductIsAdded()
        {
            string code = AddProduct("PARACETAMOL");
            Assert.Equal("25.50", One("Select MRP from mProduct Where PrdCode='" + code + "'"));
        }

        [Fact]
        public void ProductIsModified()
        {
            string code = AddProduct("IBUPROFEN");
            var f = Open<frmProductMaster>();
            Set(f, "txtCode", code); Set(f, "cbProduct", "IBUPROFEN"); Set(f, "txtMRP", "30");
            Call(f, "MODIFY");
            Assert.Contains("Product Modified", Dialogs.Shown);
            Assert.Equal("30.00", One("Select MRP from mProduct Where PrdCode='" + code + "'"));
            f.Close();
        }

        [Fact]
        public void ProductIsListed()
        {
            AddProduct("CETIRIZINE");
            var f = Open<frmProductMaster>();
            Call(f, "LIST");
            var g = (DataGridView)C(f, "dgv1");
            Assert.Contains(g.Rows.Cast<DataGridViewRow>(), r => r.Cells["Product"].Value.ToString() == "CETIRIZINE");
            f.Close();
        }

        [Fact]
        public void ProductIsDeleted()
        {
            string code = AddProduct("DICLOFENAC");
            var f = Open<frmProductMaster>();
            Set(f, "txtCode", code);
            Call(f, "DELETE");
            Assert.Null(One("Select PrdCode from mProduct Where PrdCode='" + code + "'"));
            f.Close();
        }

        [Fact]
        public void BatchSearchFindsAPurchasedBatch()
        {
            string code = AddProduct("AMOXYCILLIN");
            GeneralClass.InsUpDeleCall("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBatchNo, PrdlTranType, PrdlPurRate, PrdlSaleRate, PrdlMRP, PrdlExp) values ('COID1001', '" + code + "', 'PUR/1', '2026-05-02', 10, 0, 'BT778', 'Purchase', 8, 10, 12, '2027-12-31')");
            var f = Open<frmSearchingByBatchInPurchase>();
            Set(f, "txtBatchNo", "BT778");
            Call(f, "txtBatchNo_KeyDown", null, new KeyEventArgs(Keys.Return));
            var g = (DataGridView)C(f, "dgvList");
            Assert.Contains(g.Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == "PUR/1"));
            f.Close();
        }
    }
}
