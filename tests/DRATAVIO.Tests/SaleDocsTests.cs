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
    /// Quotation, proforma, sale order, sale return, replacement and retail customer screens, each
    /// driven through its own code under Xvfb against the scratch database.
    /// </summary>
    public class SaleDocsTests
    {
        static bool seeded;

        static T Open<T>() where T : Form, new()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            if (!seeded)
            {
                foreach (var s in new[] {
                    "Insert into mLedger (CompID, LdgCode, Party, SttCode, AcgCode) values ('COID1001','LDG90001','RAM TRADERS','STT10001','ACG10001')",
                    "Insert into mCompanyMkt (CompID, ComMktCode, CompanyMkt) values ('COID1001','CMK90001','ACME')",
                    "Insert into mProduct (CompId, PrdCode, Product, CompMkt, Unit, MRP, SaleRate, PurcRate) values ('COID1001','PRD90001','PEN','CMK90001','PCS',12,10,8)",
                    "Insert into mProduct (CompId, PrdCode, Product, CompMkt, Unit, MRP, SaleRate, PurcRate) values ('COID1001','PRD90002','INK','CMK90001','PCS',60,50,40)",
                    "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting]) values ('COID1001','SER90001','Quote Sale','QS','',4,1)",
                    "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting]) values ('COID1001','SER90002','Sale Return','SR','',4,1)",
                    "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer) values ('COID1001','TAX90001','Sales','GST 12%',12)",
                    "Insert into mStore (StorCode, DcStore, Store) values ('STR90001','','MAIN')",
                    // an invoice of two lines as frmSale writes it
                    "Insert into tSale (CompId, SalSno, SalSaleType, SalPayType, SalInvoiceNo, SalInvoiceDate, SalLdgCode, SalChallanDate, SalLRDate, SalDiscPer, SalDiscAmt, SalTotalAmount, SalGrandTotal, FnYrCode) values ('COID1001',1,'WholeSale','Credit','SI9001','2026-05-02','LDG90001','2026-05-02','2026-05-02',0,0,70,70,'FNY10001')",
                    "Insert into tSaleDetail (CompId, SalSaleType, SalInvoiceNo, SalSerial, SalPrdCode, SalBatch, SalMfg, SalExp, SalQty, SalQty2, SalFree, SalDisc, SalMRP, SalRate, SalAmount, SalTaxCode, SalStore, FnYrCode) values ('COID1001','WholeSale','SI9001',1,'PRD90001','B1','2026-01-01','2028-01-28',2,0,0,0,12,10,20,'TAX90001','STR90001','FNY10001')",
                    "Insert into tSaleDetail (CompId, SalSaleType, SalInvoiceNo, SalSerial, SalPrdCode, SalBatch, SalMfg, SalExp, SalQty, SalQty2, SalFree, SalDisc, SalMRP, SalRate, SalAmount, SalTaxCode, SalStore, FnYrCode) values ('COID1001','WholeSale','SI9001',2,'PRD90002','B2','2026-01-01','2028-01-28',1,0,0,0,60,50,50,'TAX90001','STR90001','FNY10001')",
                    "Insert into tPartyLedger values ('COID1001','Sale','LDG90001','SI9001','0','SI9001','2026-05-02',0,70,0,0,'FNY10001')",
                    "Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaTranNo, PlaTranDate, PlaDebit, PlaRefType, PlaInvoiceDate, PlaDueDate) values ('COID1001','Sale','LDG90001','SI9001','SI9001','2026-05-02',70,'New Ref','2026-05-02','2026-05-02')" })
                    GeneralClass.SelectionQuery(s);
                seeded = true;
            }
            SettingClass.CtrlSetting();
            var f = new T();
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        static Control C(Form f, string name) => f.Controls.Find(name, true).First();
        static void Set(Form f, string name, object value) => C(f, name).Text = value.ToString();

        /// <summary>Runs one of the form's own methods or handlers (private ones too).</summary>
        static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        /// <summary>Two product lines into a document grid, cells by the grid's own column order.</summary>
        static void Lines(DataGridView g, params object[][] rows)
        {
            foreach (var r in rows)
            {
                int i = g.Rows.Add();
                for (int c = 0; c < r.Length; c++) g.Rows[i].Cells[c].Value = r[c];
            }
        }

        [Fact]
        public void QuotationSavedListedOpenedModifiedPrintedDeleted()
        {
            var f = Open<frmQuoteSale>();
            Assert.True("QS0001" == C(f, "txtQuoteNo").Text, string.Join("|", Dialogs.Shown));
            Set(f, "txtParty", "RAM TRADERS");
            Lines((DataGridView)C(f, "dgv1"),
                new object[] { 1, "ACME", "PEN", "PCS", 2, 0, 0, 12, 10, 20, "", 0, "", 0, "PRD90001", "", "", "", "", "" },
                new object[] { 2, "ACME", "INK", "PCS", 1, 0, 0, 60, 50, 50, "", 0, "", 0, "PRD90002", "", "", "", "", "" });
            Set(f, "txtTotalAmount", "70"); Set(f, "txtGrand", "70");
            Call(f, "SAVE");
            Assert.Equal("2", One("Select count(*) from tQuoteSaleDetail Where QtsQuoteSrNo='QS0001'"));
            Assert.Equal("LDG90001", One("Select QtsLdgCode from tQuoteSale Where QtsQuoteSrNo='QS0001'"));

            Call(f, "LIST");
            var list = (DataGridView)C(f, "dgvList");
            Assert.True(list.Rows.Count > 0, string.Join("|", Dialogs.Shown));
            Assert.Equal("QS0001", list.Rows[0].Cells[0].Value.ToString());
            Call(f, "QuoteOpen", "QS0001");
            Assert.Equal("RAM TRADERS", C(f, "txtParty").Text);
            Set(f, "txtRemarks", "REVISED");
            Call(f, "MODIFY");
            Assert.Equal("REVISED", One("Select QtsRemarks from tQuoteSale Where QtsQuoteSrNo='QS0001'"));

            Call(f, "QuoteOpen", "QS0001");
            GeneralClass.AskPrintDetailReqrd = "False";
            Call(f, "PRINT");
            Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is RptQuoteSale);
            Call(f, "DELETE");
            Assert.Equal("0", One("Select count(*) from tQuoteSale Where QtsQuoteSrNo='QS0001'"));
            f.Close();
        }

        [Fact]
        public void QuotationWithoutPartyGivesTheCodesMessage()
        {
            var f = Open<frmQuoteSale>();
            Call(f, "SAVE");
            Assert.Contains("Select Party Properly", Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void ProformaWithoutPartyGivesTheCodesMessage()
        {
            var f = Open<frmSalePerforma>();
            foreach (var t in new[] { "txtTotalAmount", "txtDiscountPer", "txtDiscountBill", "txtExcise", "txtTax", "txtFreight", "txtOther", "txtMisc", "txtRound", "txtExtra", "txtGrand" }) Set(f, t, "0");
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("Select Party Properly"), string.Join("|", Dialogs.Shown));
            f.Close();
        }

        [Fact]
        public void ManualSaleReturnWithoutPartyGivesTheCodesMessage()
        {
            var f = Open<frmSaleReturnManual>();
            Call(f, "SAVE");
            Assert.Contains("Select Party Properly", Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void SaleReturnAgainstInvoiceAddsStockAndCreditsParty()
        {
            var f = Open<frmSaleReturn>();
            Set(f, "txtParty", "RAM TRADERS");
            Call(f, "txtParty_Leave", null, EventArgs.Empty);
            Set(f, "cbAgainstInvoice", "SI9001");
            Call(f, "cbAgainstInvoice_Leave", null, EventArgs.Empty);
            var g = (DataGridView)C(f, "dgv1");
            Assert.Equal("INK - ", g.Rows[1].Cells[2].Value.ToString());
            g.Rows[1].Cells[8].Value = 1; g.Rows[1].Cells[13].Value = 50;
            ((DateTimePicker)C(f, "dtpSaleRetDate")).Value = new DateTime(2026, 5, 3);
            Set(f, "txtTotalAmount", "50");
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("SAVED"), string.Join("|", Dialogs.Shown));
            Assert.Equal("SI9001", One("Select SrtInvoiceNo from tSaleReturn Where SrtSaleRetNo='SR0001'"));
            Assert.Equal("1.000", One("Select PrdlPurQty from tProductLedger Where prdlTranNo='SR0001' and PrdlPrdCode='PRD90002'"));
            Assert.Equal("50.00", One("Select PLpTotal from tPartyLedger Where PLTranNo='SR0001' and PLLdgCode='LDG90001' and PLTranType='Sale Return'"));
            f.Close();
        }

        [Fact]
        public void RetailCustomerAddedAndFound()
        {
            var f = Open<frmCustomerRetail>();
            Set(f, "txtName", "SITA DEVI"); Set(f, "txtAddress", "MAIN ROAD"); Set(f, "txtMobileNo", "9800000001");
            Call(f, "SAVE");
            Assert.Equal("MAIN ROAD", One("Select CustAddress from mCustomersRetail Where CustName='SITA DEVI'"));
            var list = (DataGridView)C(f, "dgvList");
            list.CurrentCell = list.Rows[0].Cells[1];
            foreach (char k in "sita") Call(f, "dgvList_KeyPress", list, new KeyPressEventArgs(k));
            Assert.Equal("SITA DEVI", list.SelectedRows[0].Cells[1].Value.ToString());
            f.Close();
        }
    }
}
