using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DRATAVIO.Tests.ReportData;
using static DRATAVIO.Tests.Screen;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The sale and purchase report screens of the Stocks menu, over the sales S1..S3, the purchase
    /// P1 and the sale order SO1 of ReportData and the documents added here as their entry screens
    /// save them: a pending and a billed challan, a second purchase, a pending and a received
    /// purchase order, a billed sale order.
    /// </summary>
    public class SalePurReportTests : ReportTest
    {
        static int done = -1;

        static T Show<T>() where T : Form, new()
        {
            ReportData.Ready();
            if (done != Database.Made)
            {
                done = Database.Made;
                Documents();
            }
            return Open<T>();
        }

        static void Documents()
        {
            // DELHI DEPOT is a customer (its ledger's group), and the sale order screen gave SO1 its rate.
            Row("mAcGroup", "CompId", "COID1001", "AcgCode", "ACG10001", "GroupName", "SUNDRY DEBTORS", "UnderGroup", "CURRENT ASSETS");
            GeneralClass.InsUpDeleCall("Update mLedger set AcgCode='ACG10001' Where LdgCode='LDG40002'");
            GeneralClass.InsUpDeleCall("Update tSaleOrderDetail set SoRate=100, SoAmount=1000 Where SoOrderNo='SO1'");
            // SO2: 5 ordered and billed in full.
            Row("tSaleOrder", "SoOrderNo", "SO2", "SoLdgCode", "LDG40002", "CompId", "COID1001", "SoOrderDate", Day2);
            Row("tSaleOrderDetail", "SoOrderNo", "SO2", "SoPQty", 0, "SoPrdCode", "PRD10002", "CompId", "COID1001", "SoQty", 5, "SoRate", 50);
            // Challans as frmSale saves them: CH1 not billed (SchInvoiceNo ' '), CH2 billed in S1.
            Challan("CH1", Day1, "LDG40002", "PRD10002", 3, 50, " ");
            Challan("CH2", Day2, "LDG40001", "PRD10001", 2, 100, "S1");
            // Purchase orders as frmPurOrder saves them (date and quantities as text): PO1 30 ordered,
            // 20 received; PO2 received in full.
            PurOrder("PO1", "PRD10001", "30", 10);
            PurOrder("PO2", "PRD10002", "8", 0);
            // What frmPurOrder needs to open one: its series, a purchase tax and an excise master.
            Row("mSeries", "CompId", "COID1001", "SerCode", "SER30001", "Type", "Purchase Order", "Prefix", "PO/", "Digit", 4, "Starting", 1, "Preview", "PO/0001", "FnYrCode", "FNY10001");
            Row("mTax", "CompId", "COID1001", "TaxCode", "TAX30001", "TaxType", "Purchase", "TaxName", "PURCHASE GST 18%", "TaxPer", 18);
            Row("mExcise", "CompId", "COID1001", "ExcCode", "EXC30001", "ExciseName", "NIL", "TaxPer", 0);
        }

        static void Challan(string no, DateTime day, string party, string prd, decimal qty, decimal rate, string billedIn)
        {
            Row("tSaleChallan", "CompId", "COID1001", "SchSaleType", "Invoice", "SchPayType", "Credit", "SchChallanNo", no, "SchChallanDate", day, "SchLdgCode", party,
                "SchTotalAmount", qty * rate, "SchGrandTotal", qty * rate, "SchSeries", "Sale", "SchTaxType", "Local", "SchInvoiceNo", billedIn);
            Row("tSaleChallanDetail", "CompId", "COID1001", "SchSaleType", "Invoice", "SchChallanNo", no, "SchSerial", 1, "SchPrdCode", prd, "SchBatch", "B1",
                "SchQty", qty, "SchRate", rate, "SchAmount", qty * rate);
        }

        static void PurOrder(string no, string prd, string qty, decimal pending)
        {
            Row("tPurOrder", "CompId", "COID1001", "PoSno", "1", "PoOrderNo", no, "PoOrderDate", Day1.ToString("yyyy-MM-dd"), "PoLdgCode", "LDG40001");
            Row("tPurOrderDetail", "CompId", "COID1001", "PoOrderNo", no, "PoSerial", "1", "PoPrdCode", prd, "PoQty", qty, "PoRate", "25", "PoPQty", pending);
        }

        static DataGridViewRow[] Lines(DataGridView g) => g.Rows.Cast<DataGridViewRow>().Take(g.Rows.Count - 1).ToArray();

        static void Pick(Form f, string combo, string item) => Set(f, combo, ((ComboBox)C(f, combo)).Items.IndexOf(item));

        [Fact]
        public void PendingSaleOrdersListTheLinesStillToBillPartyOrProductWise()
        {
            var f = Show<frmPendingSaleOrder>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            var so1 = Lines(g).Single();          // SO2 is billed in full
            Assert.Equal(new object[] { "ACME TRADERS", "RUNNER", "SO1", "PO-77" }, new[] { so1.Cells["Party"].Value, so1.Cells["Product"].Value, so1.Cells["SoOrderNo"].Value, so1.Cells["SoPONo"].Value });
            Assert.Equal(new[] { 10m, 4m, 400m }, new[] { Dec(so1.Cells["SoQty"].Value), Dec(so1.Cells["SoPQty"].Value), Dec(so1.Cells["Amount"].Value) });
            Assert.Equal("400.00", C(f, "txtTotal").Text);
            Set(f, "cbType", 1);
            Pick(f, "cbProduct", "SANDAL");
            Call(f, "SHOW");
            Assert.Equal("Product", g.Columns[0].Name);
            Assert.Empty(Lines(g));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void PendingPurchaseOrdersListWhatIsStillToComeAndOpenTheOrder()
        {
            var f = Show<frmPendingPurOrder>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            Assert.Equal("Product", g.Columns[0].Name);   // product-wise unless the main window asks for party-wise
            var po1 = Lines(g).Single();               // PO2 is received in full
            Assert.Equal(new object[] { "RUNNER", "ACME TRADERS", "PO1", Day1 }, new[] { po1.Cells["Product"].Value, po1.Cells["Party"].Value, po1.Cells["PoOrderNo"].Value, po1.Cells["PoOrderDate"].Value });
            Assert.Equal(new[] { 30m, 10m, 250m }, new[] { Dec(po1.Cells["PoQty"].Value), Dec(po1.Cells["PoPQty"].Value), Dec(po1.Cells["Amount"].Value) });
            Call(f, "dgvDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0));
            Assert.False(GeneralClass.isfromDoubleclick);
            var order = Application.OpenForms.OfType<frmPurOrder>().Single();
            Assert.Equal("PO1", C(order, "txtOrderNo").Text);
            order.Close();
            Range(f, Empty1, Empty2);
            Call(f, "SHOW");
            Assert.Empty(Lines(g));
            f.Close();
        }

        [Fact]
        public void PendingChallansAreTheUnbilledOnes()
        {
            var f = Show<frmPendingChallan>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgvDetail");
            var ch1 = Lines(g).Single();               // CH2 is billed in S1
            Assert.Equal(new object[] { "DELHI DEPOT", "CH1", Day1, 150m }, new[] { ch1.Cells["Party"].Value, ch1.Cells["SchChallanNo"].Value, ch1.Cells["SchChallanDate"].Value, ch1.Cells["SchGrandTotal"].Value });
            Assert.Equal("150.00", C(f, "txtTotal").Text);
            Set(f, "cbType", 1);
            Call(f, "SHOW");
            Assert.Equal(new object[] { "SANDAL", 3m }, new[] { Cell(g, 0, "Product"), Cell(g, 0, "SchQty") });
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }
    }
}
