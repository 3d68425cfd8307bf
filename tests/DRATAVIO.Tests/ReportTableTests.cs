using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// A report screen fills its report table with the positional insert its report reads.
    /// </summary>
    public class ReportTableTests
    {
        [Fact]
        public void UkAnn17C_ShowFillsItsReportTableWithTheFormCPurchases()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.MultiSeriesPurchase = "False";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            foreach (var s in new[]
            {
                "Insert into mTax (CompId, TaxCode, TaxName, Form) values ('COID1001', 'TAX17C', 'CST 2% C', 'C')",
                "Insert into tPurchase (CompId, FnYrCode, PurInwardNo, PurInwardDate, PurOrderNo, PurOrderDate, PurInvoiceNo, PurInvoiceDate, PurLdgCode, PurTotalAmount, PurOther, PurDiscAmt, PurTax, PurExcise, PurFreight, PurMisc, PurRoundOff, PurGrandTotal) values ('COID1001', 'FNY10001', 'AN17-1', '2026-06-10', 'PO17', '2026-06-01', 'B17C', '2026-06-09', 'LDG70001', 1000, 20, 50, 19.40, 0, 10, 0, 0.60, 1000)",
                "Insert into tTaxPur (CompId, PurTaxInwardNo, PurTaxCode) values ('COID1001', 'AN17-1', 'TAX17C')",
            })
                GeneralClass.InsUpDeleCall(s);

            var f = new frmUkAnn17C();
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            f.Controls.Find("dtpBillsFrom", true).OfType<DateTimePicker>().Single().Value = new DateTime(2026, 6, 1);
            f.Controls.Find("dtpBillsTo", true).OfType<DateTimePicker>().Single().Value = new DateTime(2026, 6, 30);
            Dialogs.Answer(() => f.SHOW());
            f.Close();

            Assert.Empty(Dialogs.Shown);
            var t = GeneralClass.SelectionQuery("Select LdgCode, PoNo, InvoiceNo, Amount, Other, SaleAmt from rUkAnn17C");
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal("B17C", t.Rows[0]["InvoiceNo"].ToString());
            Assert.Equal(970m, Convert.ToDecimal(t.Rows[0]["Amount"]));   // total + other - discount
            Assert.Equal(10.6m, Convert.ToDecimal(t.Rows[0]["Other"]));   // excise + freight + misc + round-off
        }
    }
}
