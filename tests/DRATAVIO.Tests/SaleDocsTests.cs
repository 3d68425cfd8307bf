/*
 * Drives the quotation, sale order, proforma, sale return, manual return, replacement and retail
 * customer screens by setting their controls and invoking their own methods and handlers through
 * reflection, then reads back what they wrote with single-value queries. Open sets the company,
 * year and user each time, and inserts the shared masters, stock and sale bills on its first call
 * in the run. It then applies SettingClass.CtrlSetting and only after that builds the form, so
 * every screen loads against the same data. Tests add the rows only they need, and several that
 * change a master or a GeneralClass setting put it back in a finally block. AdjustAgainst and
 * Adjusted serve the bill-by-bill return tests: the first works the dues panel that Save opens,
 * the second reads back the adjustment rows and the open balance of the sale bill.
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
    /// Quotation, proforma, sale order, sale return, replacement and retail customer screens, each
    /// driven through its own code under Xvfb against the scratch database.
    /// </summary>
    public class SaleDocsTests
    {
        /// <summary>
        /// Set once the shared rows are in; it is static, so they are inserted once for the whole
        /// run rather than once for each test.
        /// </summary>
        static bool seeded;

        /// <summary>The form made, given the title the main window gives it, and shown.</summary>
        static T Open<T>(string title = null) where T : Form, new()
        {
            // Ready and the company, year and user settings are applied on every call, before the
            // form exists, so each screen is built with the same company and year.
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            if (!seeded)
            {
                // SelectionQuery runs the inserts and updates as well. The rows give two parties
                // (LDG90002 is Bill By Bill), pen and ink products, a series for each document
                // type, a 12% sales tax, opening stock, one received item for replacement, and the
                // sale bills and open bills the returns use.
                foreach (var s in new[] {
                    "Insert into mLedger (CompID, LdgCode, Party, SttCode, AcgCode) values ('COID1001','LDG90001','RAM TRADERS','STT10001','ACG10001')",
                    "Insert into mLedger (CompID, LdgCode, Party, SttCode, AcgCode, BalanceType) values ('COID1001','LDG90002','SHYAM TRADERS','STT10001','ACG10001','Bill By Bill')",
                    "Insert into mCompanyMkt (CompID, ComMktCode, CompanyMkt) values ('COID1001','CMK90001','ACME')",
                    "Insert into mUnit (CompId, UntCode, Unit) values ('COID1001','UNT90001','PCS')",
                    "Insert into mProduct (CompId, PrdCode, Product, CompMkt, UntCode, MRP, SaleRate, PurcRate) values ('COID1001','PRD90001','PEN','CMK90001','UNT90001',12,10,8)",
                    "Insert into mProduct (CompId, PrdCode, Product, CompMkt, UntCode, MRP, SaleRate, PurcRate) values ('COID1001','PRD90002','INK','CMK90001','UNT90001',60,50,40)",
                    "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting]) values ('COID1001','SER90001','Quote Sale','QS','',4,1)",
                    "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting]) values ('COID1001','SER90002','Sale Return','SR','',4,1)",
                    "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting]) values ('COID1001','SER90003','Sale Order','SO','',4,1)",
                    "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting]) values ('COID1001','SER90004','RepCust(Issue)','RI','',4,1)",
                    "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting]) values ('COID1001','SER90005','Performa Invoice','PI','',4,1)",
                    "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer) values ('COID1001','TAX90001','Sales','GST 12%',12)",
                    // a battery in stock, and a pen received back from the customer for replacement
                    "Insert into mProduct (CompId, PrdCode, Product, PackSize, CompMkt, UntCode, MRP, SaleRate, PurcRate) values ('COID1001','PRD90003','BATTERY','12V','CMK90001','UNT90001',900,800,700)",
                    "Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlTranType, StoreCode, FnYrCode) values ('COID1001','PRD90003','OP9001','2026-04-01',5,0,5,'B7','2026-01-01','2028-01-01','Opening','STR90001','FNY10001')",
                    "Insert into tReplReceive (CompID, RprSno, RprInwardNo, RprInwardDate, RprLdgCode, FnYrCode, RprType) values ('COID1001',1,'RC9001','2026-05-01','LDG90001','FNY10001','Customer')",
                    "Insert into tReplReceiveDetail (CompId, RprInwardNo, RprSerial, RprPrdCode, RprBatch, RprMfg, RprExp, RprQty, FnYrCode, RprPQty, RprDateOfSale) values ('COID1001','RC9001',1,'PRD90001','B1','2026-01-01','2028-01-01',1,'FNY10001',1,'2026-03-01')",
                    "Insert into mStore (StorCode, DcStore, Store) values ('STR90001','','MAIN')",
                    "Insert into mExcise (CompId, ExcCode, ExciseName, TaxPer) values ('COID1001','EXC90001','NIL',0)",
                    // pens in the default store, as a purchase leaves them
                    "Update mProduct set QtyBox=1, TaxCodeS='TAX90001', TaxOnS='Trade', TaxMrpTypeS='Exclusive' Where PrdCode in ('PRD90001','PRD90002')",
                    "Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlTranType, StoreCode, FnYrCode, PrdlMrp) values ('COID1001','PRD90001','OP9002','2026-04-01',10,0,10,'B1','2026-01-01','2028-01-01','Opening','STOR1001','FNY10001',12)",
                    // an invoice of two lines as frmSale writes it
                    "Insert into tSale (CompId, SalSno, SalSaleType, SalPayType, SalInvoiceNo, SalInvoiceDate, SalLdgCode, SalChallanDate, SalLRDate, SalDiscPer, SalDiscAmt, SalTotalAmount, SalGrandTotal, FnYrCode) values ('COID1001',1,'WholeSale','Credit','SI9001','2026-05-02','LDG90001','2026-05-02','2026-05-02',0,0,70,70,'FNY10001')",
                    "Insert into tSaleDetail (CompId, SalSaleType, SalInvoiceNo, SalSerial, SalPrdCode, SalBatch, SalMfg, SalExp, SalQty, SalQty2, SalFree, SalDisc, SalMRP, SalRate, SalAmount, SalTaxCode, SalStore, FnYrCode) values ('COID1001','WholeSale','SI9001',1,'PRD90001','B1','2026-01-01','2028-01-28',2,0,0,0,12,10,20,'TAX90001','STR90001','FNY10001')",
                    "Insert into tSaleDetail (CompId, SalSaleType, SalInvoiceNo, SalSerial, SalPrdCode, SalBatch, SalMfg, SalExp, SalQty, SalQty2, SalFree, SalDisc, SalMRP, SalRate, SalAmount, SalTaxCode, SalStore, FnYrCode) values ('COID1001','WholeSale','SI9001',2,'PRD90002','B2','2026-01-01','2028-01-28',1,0,0,0,60,50,50,'TAX90001','STR90001','FNY10001')",
                    "Insert into tPartyLedger values ('COID1001','Sale','LDG90001','SI9001','0','SI9001','2026-05-02',0,70,0,0,'FNY10001')",
                    "Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaTranNo, PlaTranDate, PlaDebit, PlaRefType, PlaInvoiceDate, PlaDueDate) values ('COID1001','Sale','LDG90001','SI9001','SI9001','2026-05-02',70,'New Ref','2026-05-02','2026-05-02')",
                    // open sale bills of the Bill By Bill party, two for each sale return screen, and the invoice of the first
                    "Insert into tSale (CompId, SalSno, SalSaleType, SalPayType, SalInvoiceNo, SalInvoiceDate, SalLdgCode, SalChallanDate, SalLRDate, SalDiscPer, SalDiscAmt, SalTotalAmount, SalGrandTotal, FnYrCode) values ('COID1001',2,'WholeSale','Credit','SI9013','2026-05-01','LDG90002','2026-05-01','2026-05-01',0,0,100,112,'FNY10001')",
                    "Insert into tSaleDetail (CompId, SalSaleType, SalInvoiceNo, SalSerial, SalPrdCode, SalBatch, SalMfg, SalExp, SalQty, SalQty2, SalFree, SalDisc, SalMRP, SalRate, SalAmount, SalTaxCode, SalStore, FnYrCode) values ('COID1001','WholeSale','SI9013',1,'PRD90002','B2','2026-01-01','2028-01-28',2,0,0,0,60,50,100,'TAX90001','STR90001','FNY10001')",
                    "Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaTranNo, PlaTranDate, PlaDebit, PlaRefType, PlaInvoiceDate, PlaDueDate, PlaBillAmt, PlaCredit) values ('COID1001','Sale','LDG90002','SI9011','SI9011','2026-05-01',100,'New Ref','2026-05-01','2026-05-01',100,0), ('COID1001','Sale','LDG90002','SI9012','SI9012','2026-05-02',5,'New Ref','2026-05-02','2026-05-02',5,0), " +
                        "('COID1001','Sale','LDG90002','SI9013','SI9013','2026-05-01',112,'New Ref','2026-05-01','2026-05-01',112,0), ('COID1001','Sale','LDG90002','SI9014','SI9014','2026-05-02',5,'New Ref','2026-05-02','2026-05-02',5,0)" })
                    GeneralClass.SelectionQuery(s);
                seeded = true;
            }
            // Applied before each form is constructed, on every open.
            SettingClass.CtrlSetting();
            var f = new T();
            // The title is set before Show, so a screen that takes its mode from its title loads
            // in that mode. The dealer replacement test depends on this, while the other
            // replacement tests set the title after Open.
            if (title != null) f.Text = title;
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>
        /// First, not Single: with a repeated name the first match in Find's order is used, and a
        /// missing name throws.
        /// </summary>
        static Control C(Form f, string name) => f.Controls.Find(name, true).First();
        /// <summary>
        /// Sets Text only, so no KeyPress or Leave handler runs; tests call those handlers
        /// themselves where the screen needs them.
        /// </summary>
        static void Set(Form f, string name, object value) => C(f, name).Text = value.ToString();

        /// <summary>Runs one of the form's own methods or handlers (private ones too).</summary>
        static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        /// <summary>Two product lines into a document grid, cells by the grid's own column order.</summary>
        static void Lines(DataGridView g, params object[][] rows)
        {
            // Any number of rows can be added; each array fills cells from 0 upward in the grid's
            // column order, and cells past its length keep their defaults.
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
            // QS0001 is SER90001's prefix QS with Starting 1 padded to four digits; the messages
            // shown become the failure text.
            Assert.True("QS0001" == C(f, "txtQuoteNo").Text, string.Join("|", Dialogs.Shown));
            Set(f, "txtParty", "RAM TRADERS");
            // The freight box is given a party's name, and Save stores that party's ledger code,
            // LDG90002, as QtsFreightCode.
            Set(f, "cbFreight", "SHYAM TRADERS");
            Lines((DataGridView)C(f, "dgv1"),
                new object[] { 1, "ACME", "PEN", "PCS", 2, 0, 0, 12, 10, 20, "", 0, "", 0, "PRD90001", "", "", "", "", "" },
                new object[] { 2, "ACME", "INK", "PCS", 1, 0, 0, 60, 50, 50, "", 0, "", 0, "PRD90002", "", "", "", "", "" });
            // Totals are typed rather than worked out, since the lines went straight into the
            // grid: 2 x 10 + 1 x 50 = 70.
            Set(f, "txtTotalAmount", "70"); Set(f, "txtGrand", "70");
            Call(f, "SAVE");
            Assert.Equal("2", One("Select count(*) from tQuoteSaleDetail Where QtsQuoteSrNo='QS0001'"));
            Assert.Equal("LDG90002", One("Select QtsFreightCode from tQuoteSale Where QtsQuoteSrNo='QS0001'"));
            Assert.Equal("LDG90001", One("Select QtsLdgCode from tQuoteSale Where QtsQuoteSrNo='QS0001'"));

            Call(f, "LIST");
            var list = (DataGridView)C(f, "dgvList");
            Assert.True(list.Rows.Count > 0, string.Join("|", Dialogs.Shown));
            // The saved quotation is the list's first row, with its number in column 0.
            Assert.Equal("QS0001", list.Rows[0].Cells[0].Value.ToString());
            Call(f, "QuoteOpen", "QS0001");
            Assert.Equal("RAM TRADERS", C(f, "txtParty").Text);
            Set(f, "txtRemarks", "REVISED");
            // MODIFY after QuoteOpen rewrites the opened quotation, and the changed remark in
            // tQuoteSale shows it.
            Call(f, "MODIFY");
            Assert.Equal("REVISED", One("Select QtsRemarks from tQuoteSale Where QtsQuoteSrNo='QS0001'"));

            Call(f, "QuoteOpen", "QS0001");
            // With the print-detail question off, PRINT opens the RptQuoteSale window without
            // asking anything.
            GeneralClass.AskPrintDetailReqrd = "False";
            Call(f, "PRINT");
            Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is RptQuoteSale);
            Call(f, "DELETE");
            Assert.Equal("0", One("Select count(*) from tQuoteSale Where QtsQuoteSrNo='QS0001'"));

            // the next quotation, with no freight ledger, keeps none of the first one's
            string next = C(f, "txtQuoteNo").Text;
            Set(f, "txtParty", "RAM TRADERS");
            Lines((DataGridView)C(f, "dgv1"), new object[] { 1, "ACME", "PEN", "PCS", 2, 0, 0, 12, 10, 20, "", 0, "", 0, "PRD90001", "", "", "", "", "" });
            Set(f, "txtTotalAmount", "20"); Set(f, "txtGrand", "20");
            Call(f, "SAVE");
            // Compared with the empty string: the second quotation stores no freight ledger rather
            // than the first one's LDG90002.
            Assert.True("" == One("Select QtsFreightCode from tQuoteSale Where QtsQuoteSrNo='" + next + "'"), string.Join("|", Dialogs.Shown));
            Call(f, "QuoteOpen", next);
            Call(f, "DELETE");
            f.Close();
        }

        [Fact]
        public void QuotationLineTakesTheProductsSaleTax()
        {
            var f = Open<frmQuoteSale>();
            // Focusing another box and then txtProduct inside Dialogs.Answer runs the product
            // box's focus handling before the name is typed.
            Dialogs.Answer(() => { C(f, "cbCompany").Focus(); C(f, "txtProduct").Focus(); Set(f, "txtProduct", "PEN"); });
            Call(f, "txtProduct_KeyPress", C(f, "txtProduct"), new KeyPressEventArgs('\r'));
            Set(f, "txtQty", "2");
            Call(f, "txtProdRemark2_KeyPress", C(f, "txtProdRemark2"), new KeyPressEventArgs('\r'));   // the line's last box
            // Cell 10 takes the pen's sale tax from TaxCodeS, and the grand is 2 x 10 = 20 plus
            // 12% = 2.40, that is 22.40.
            Assert.Equal("GST 12%|22.40", ((DataGridView)C(f, "dgv1")).Rows[0].Cells[10].Value + "|" + C(f, "txtGrand").Text);
            f.Close();
        }

        [Fact]
        public void SaleOrderSavedListedOpenedModifiedPrintedDeleted()
        {
            var f = Open<frmSaleOrder>();
            Assert.True("SO0001" == C(f, "txtSONo").Text, string.Join("|", Dialogs.Shown));
            Set(f, "txtParty", "RAM TRADERS");
            foreach (var p in new[] { "PRD90001", "PRD90002" })
            {
                // For each product, fillProductDetails loads it, the tax is chosen and its Leave
                // handler run, then ProdRowAddModify adds quantity 2 as a line.
                Call(f, "fillProductDetails", p);
                Set(f, "cbProductTax", "GST 12%");
                Call(f, "cbProductTax_Leave", null, EventArgs.Empty);
                Set(f, "txtQty", "2");
                Call(f, "ProdRowAddModify");
            }
            // Pens 20 + 2.40 and inks 2 x 50 = 100 + 12 give 134.4.
            Assert.Equal("134.4", C(f, "txtGrand").Text);
            GeneralClass.AskPrintDetailReqrd = "False";
            Call(f, "SAVE");
            Assert.Equal("2", One("Select count(*) from tSaleOrderDetail Where SoOrderNo='SO0001'"));
            // Tax is stored on each line (12.00 on the ink), and tTaxSo holds the taxable amount
            // of the head, 20 + 100 = 120.00.
            Assert.Equal("12.00", One("Select SoTaxAmt from tSaleOrderDetail Where SoOrderNo='SO0001' and SoPrdCode='PRD90002'"));
            Assert.Equal("120.00", One("Select SoTaxAmount from tTaxSo Where SoTaxOrderNo='SO0001'"));

            Call(f, "LIST");
            var list = (DataGridView)C(f, "dgvList");
            Assert.Equal("SO0001", list.Rows[0].Cells[0].Value.ToString());
            // Double-clicking list row 0 opens the order; its tax grid then shows the head by
            // name.
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, 0));
            Assert.True("RAM TRADERS" == C(f, "txtParty").Text, string.Join("|", Dialogs.Shown));
            Assert.Equal("GST 12%", ((DataGridView)C(f, "dgvTaxDetails")).Rows[0].Cells[0].Value);
            Set(f, "txtRemarks", "REVISED");
            Call(f, "MODIFY");
            Assert.Equal("REVISED", One("Select SoRemarks from tSaleOrder Where SoOrderNo='SO0001'"));
            // MODIFY leaves the order with its two lines rather than adding copies.
            Assert.Equal("2", One("Select count(*) from tSaleOrderDetail Where SoOrderNo='SO0001'"));

            Call(f, "OrderOpen", "SO0001");
            GeneralClass.AskPrintDetailReqrd = "True";
            // With the question on, PRINT is followed by Enter on cbPrintFormat, which opens the
            // RptPurOrder window.
            Call(f, "PRINT");
            Call(f, "cbPrintFormat_KeyPress", C(f, "cbPrintFormat"), new KeyPressEventArgs('\r'));
            Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is RptPurOrder);
            Call(f, "DELETE");
            Assert.Equal("0", One("Select count(*) from tSaleOrder Where SoOrderNo='SO0001'"));

            // printed from the list when it holds no order, nothing is printed and nothing breaks
            Call(f, "LIST");
            // list is still dgvList, which LIST has refilled empty, so PRINT runs with no order to
            // take.
            Assert.Equal(0, list.Rows.Count);
            Call(f, "PRINT");
            f.Close();
        }

        [Fact]
        public void SaleOrderInclusiveLinesKeepTheirTaxAndTakeTheBillDiscount()
        {
            var f = Open<frmSaleOrder>();
            Set(f, "txtParty", "RAM TRADERS");
            foreach (var p in new[] { "PRD90001", "PRD90002" })
            {
                Call(f, "fillProductDetails", p);
                Set(f, "cbProductTax", "GST 12%");
                Call(f, "cbProductTax_Leave", null, EventArgs.Empty);
                Set(f, "cbTaxMrpType", "Inclusive");   // the rates already hold the tax
                Set(f, "txtQty", "2");
                Call(f, "ProdRowAddModify");
            }
            Assert.Equal("120", C(f, "txtGrand").Text);   // 20 + 100, tax inside

            // 10 off the bill, and the pen's line raised to 4
            Set(f, "txtDiscountBill", "10");
            var g = (DataGridView)C(f, "dgv1");
            // Double-clicking the pen's line loads it back into the entry boxes, and
            // ProdRowAddModify then replaces that line with quantity 4.
            g.CurrentCell = g.Rows[0].Cells[2];
            Call(f, "dgv1_CellDoubleClick", g, new DataGridViewCellEventArgs(2, 0));
            Set(f, "txtQty", "4");
            Call(f, "ProdRowAddModify");
            // 4 x 10 + 2 x 50 = 140, less the 10 off the bill, gives 130; the tax already inside
            // the rates is not added again.
            Assert.True("130" == C(f, "txtGrand").Text, C(f, "txtGrand").Text + "|" + string.Join("|", Dialogs.Shown));
            f.Close();
        }

        [Fact]
        public void QuotationWithoutPartyGivesTheCodesMessage()
        {
            var f = Open<frmQuoteSale>();
            // Save on a fresh screen with no party typed.
            Call(f, "SAVE");
            Assert.Contains("Select Party Properly", Dialogs.Shown);
            f.Close();
        }

        [Fact]
        public void ProformaSavedListedOpenedModifiedPrintedDeleted()
        {
            var f = Open<frmSalePerforma>();
            string roff = GeneralClass.RoundOffLedgerCode, disc = GeneralClass.DiscountLedgerCode;
            // The round-off and discount ledgers point at an existing ledger for the save; finally
            // restores them and closes the form.
            GeneralClass.RoundOffLedgerCode = "LDG90001"; GeneralClass.DiscountLedgerCode = "LDG90001";
            try
            {
                string no = C(f, "txtInvoice").Text;
                Assert.Equal("PI0001", no);
                Set(f, "txtParty", "RAM TRADERS");
                // Cells as the values show them: 4 batch, 7 quantity, 10 M.R.P., 11 rate, 12
                // amount, 13 tax name, 14 tax amount, 15 excise name, 17 product code, 18 first
                // remark, 25 store, 26 second rate, 28 entry type.
                Lines((DataGridView)C(f, "dgv1"),
                    new object[] { 1, "ACME", "PEN", "PCS", "B1", "01/2026", "01/2028", 2, 0, 0, 12, 10, 20, "GST 12%", 2.4, "NIL", 0, "PRD90001", "", "", "", 20, 20, 0, 0, "MAIN", 0, 0, "Sale", "", "False", 0, 0, "" },
                    new object[] { 2, "ACME", "INK", "PCS", "B2", "01/2026", "01/2028", 1, 0, 0, 60, 50, 50, "GST 12%", 6, "NIL", 0, "PRD90002", "", "", "", 50, 50, 0, 0, "MAIN", 0, 0, "Sale", "", "False", 0, 0, "" });
                // The tax and excise grids get one row each, matching the lines: taxable 70 with
                // 12% = 8.4, and nil excise.
                Lines((DataGridView)C(f, "dgvTaxDetails"), new object[] { "GST 12%", 70, 8.4 });
                Lines((DataGridView)C(f, "dgvExciseDetails"), new object[] { "NIL", 70, 0 });
                Set(f, "txtTotalAmount", "70"); Set(f, "txtTax", "8.4");
                GeneralClass.AskPrintDetailReqrd = "False";
                Call(f, "SAVE");
                Assert.True("2" == One("Select count(*) from tSalePerfDetail Where SalpInvoiceNo='" + no + "'"), string.Join("|", Dialogs.Shown));
                Assert.Equal("TAX90001", One("Select SalpTaxCode from tTaxSalePerf Where SalpTaxInvoiceNo='" + no + "'"));
                // With the print-detail question off, Save itself opens an RptSale window; PRINT
                // is never called.
                Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is RptSale);

                Call(f, "LIST");
                Assert.Equal(no, ((DataGridView)C(f, "dgvList")).Rows[0].Cells[0].Value.ToString());
                Call(f, "BillOpen", no);
                Assert.True("RAM TRADERS" == C(f, "txtParty").Text, string.Join("|", Dialogs.Shown));
                // Reopened, the second line's store column holds the store's name, MAIN.
                Assert.Equal("MAIN", ((DataGridView)C(f, "dgv1")).Rows[1].Cells[25].Value);
                Set(f, "txtRemarks", "REVISED");
                Call(f, "MODIFY");
                Assert.True("REVISED" == One("Select SalpRemarks from tSalePerf Where SalpInvoiceNo='" + no + "'"), string.Join("|", Dialogs.Shown));

                Call(f, "BillOpen", no);
                Call(f, "DELETE");
                Assert.Equal("0", One("Select count(*) from tSalePerf Where SalpInvoiceNo='" + no + "'"));
            }
            finally { GeneralClass.RoundOffLedgerCode = roff; GeneralClass.DiscountLedgerCode = disc; f.Close(); }
        }

        [Fact]
        public void ProformaMailedAsPdfIsTheOneOfThisYear()
        {
            var f = Open<frmSalePerforma>();
            // PrintSale's mail path leaves the document as PI.pdf in the startup folder; it is
            // read as text for the party names and deleted in finally.
            string pdf = System.IO.Path.Combine(Application.StartupPath, "PI.pdf");
            try
            {
                // PI9001 of this year for RAM TRADERS, and PI9001 of another year for SHYAM TRADERS
                GeneralClass.SelectionQuery("Insert into tSalePerf (CompId, SalpSno, SalpInvoiceNo, SalpInvoiceDate, SalpLdgCode, FnYrCode) values ('COID1001',91,'PI9001','2026-05-01','LDG90001','FNY10001'), ('COID1001',92,'PI9001','2025-05-01','LDG90002','FNY19999')");
                // Only this year's bill is given a detail line.
                GeneralClass.SelectionQuery("Insert into tSalePerfDetail (CompId, SalpInvoiceNo, SalpSerial, SalpPrdCode, FnYrCode) values ('COID1001','PI9001',1,'PRD90001','FNY10001')");
                Set(f, "txtInvoice", "PI9001");
                // Dialogs.No holds the text of the question that is answered No, which chooses the
                // email over the print.
                Dialogs.No = "For Print Select Yes \n\n For Direct Email To Party Select NO ? ";
                Call(f, "PrintSale");
                string mailed = System.IO.File.ReadAllText(pdf);
                Assert.Contains("RAM TRADERS", mailed);
                Assert.DoesNotContain("SHYAM TRADERS", mailed);
            }
            finally
            {
                // Both bills share the number, so deleting by number removes this year's and the
                // other year's rows together.
                Dialogs.No = null;
                System.IO.File.Delete(pdf);
                GeneralClass.SelectionQuery("Delete from tSalePerf Where SalpInvoiceNo='PI9001'");
                GeneralClass.SelectionQuery("Delete from tSalePerfDetail Where SalpInvoiceNo='PI9001'");
                f.Close();
            }
        }

        [Fact]
        public void ProformaRoundOffMakesUpTheGrandAndAFailedModifyKeepsTheForm()
        {
            var f = Open<frmSalePerforma>();
            string roff = GeneralClass.RoundOffLedgerCode, disc = GeneralClass.DiscountLedgerCode, round = GeneralClass.SaleBillAutoRound;
            // With SaleBillAutoRound on, Save rounds the grand total; finally restores all three
            // settings.
            GeneralClass.RoundOffLedgerCode = "LDG90001"; GeneralClass.DiscountLedgerCode = "LDG90001"; GeneralClass.SaleBillAutoRound = "True";
            string no = C(f, "txtInvoice").Text;
            try
            {
                Set(f, "txtParty", "RAM TRADERS");
                Lines((DataGridView)C(f, "dgv1"),
                    new object[] { 1, "ACME", "PEN", "PCS", "B1", "01/2026", "01/2028", 2, 0, 0, 12, 10, 20, "GST 12%", 2.4, "NIL", 0, "PRD90001", "", "", "", 20, 20, 0, 0, "MAIN", 0, 0, "Sale", "", "False", 0, 0, "" });
                Lines((DataGridView)C(f, "dgvTaxDetails"), new object[] { "GST 12%", 20, 2.4 });
                Lines((DataGridView)C(f, "dgvExciseDetails"), new object[] { "NIL", 20, 0 });
                Set(f, "txtTotalAmount", "20"); Set(f, "txtTax", "2.4");
                GeneralClass.AskPrintDetailReqrd = "False";
                Call(f, "SAVE");
                // 22.40 rounded down to 22
                Assert.True("-0.40|22.00" == One("Select concat(SalpRoundOff, '|', SalpGrandTotal) from tSalePerf Where SalpInvoiceNo='" + no + "'"), string.Join("|", Dialogs.Shown));

                // a modify that fails (the due days box left blank) says so and keeps what was typed
                Call(f, "BillOpen", no);
                Set(f, "txtRemarks", "REVISED");
                Set(f, "txtDueDays", "");
                Call(f, "MODIFY");
                // No message ending in " Updated" is shown; the typed remark stays in the box,
                // while the stored remark is still the empty one from Save.
                Assert.DoesNotContain(Dialogs.Shown, m => m.EndsWith(" Updated"));
                Assert.Equal("REVISED", C(f, "txtRemarks").Text);
                Assert.Equal("", One("Select SalpRemarks from tSalePerf Where SalpInvoiceNo='" + no + "'"));
            }
            finally
            {
                GeneralClass.RoundOffLedgerCode = roff; GeneralClass.DiscountLedgerCode = disc; GeneralClass.SaleBillAutoRound = round;
                // The bill, its lines and its tax and excise rows are removed by number, so later
                // proforma tests do not meet it.
                foreach (var t in new[] { "tSalePerf Where SalpInvoiceNo", "tSalePerfDetail Where SalpInvoiceNo", "tTaxSalePerf Where SalpTaxInvoiceNo", "tExcSalePerf Where SalpExcInvoiceNo" })
                    GeneralClass.SelectionQuery("Delete from " + t + "='" + no + "'");
                f.Close();
            }
        }

        [Fact]
        public void ProformaRetailLinePickedFromTheListIsPricedPerUnit()
        {
            var f = Open<frmSalePerforma>();
            ((ComboBox)C(f, "cbInvoiceType")).SelectedIndex = 0;
            // Invoice type 0 is chosen before the lookups, and the per-unit price below is checked
            // under it.
            var pd = (DataGridView)C(f, "dgvProductDetails");
            try
            {
                // 2 pens a box at M.R.P. 12, then a pen with no box quantity
                foreach (var box in new[] { "2|6", "0|12" })
                {
                    // QtyBox is changed in the product master before each lookup, so the screen
                    // reads the current value: 12 / 2 = 6 with two to a box, and 12 unchanged with
                    // zero.
                    GeneralClass.SelectionQuery("Update mProduct set QtyBox=" + box.Split('|')[0] + " Where PrdCode='PRD90001'");
                    Set(f, "txtProduct", "PEN");
                    // Row 1 is made current because Enter in the list moves a row down first, so
                    // the handler takes row 0, the pen.
                    pd.CurrentCell = pd.Rows[1].Cells[1];
                    Call(f, "dgvProductDetails_KeyPress", null, new KeyPressEventArgs('\r'));
                    Assert.Equal(box.Split('|')[1], C(f, "txtRate").Text);
                }
            }
            finally { GeneralClass.SelectionQuery("Update mProduct set QtyBox=1 Where PrdCode='PRD90001'"); f.Close(); }
        }

        [Fact]
        public void ProformaLineTakesTheBatchPickedFromTheList()
        {
            var f = Open<frmSalePerforma>();
            Set(f, "txtProduct", "PEN");
            var pd = (DataGridView)C(f, "dgvProductDetails");
            pd.CurrentCell = pd.Rows[1].Cells[1];
            Call(f, "dgvProductDetails_KeyPress", null, new KeyPressEventArgs('\r'));
            var bd = (DataGridView)C(f, "dgvBatchDetails");
            // The batch list shows the pen's opening batch B1 first, and the same one-row-below
            // trick picks it.
            Assert.Equal("B1", bd.Rows[0].Cells[0].Value);
            bd.CurrentCell = bd.Rows[1].Cells[0];
            Call(f, "dgvBatchDetails_KeyPress", null, new KeyPressEventArgs('\r'));
            Set(f, "txtQty", "2");
            // PageDown on the tab control adds the typed line to dgv1.
            Call(f, "tabControl1_KeyDown", null, new KeyEventArgs(Keys.PageDown));
            var g = (DataGridView)C(f, "dgv1");
            Assert.Equal("B1", g.Rows[0].Cells[4].Value);
            // 2 x 10 = 20 plus 12% = 2.4 gives 22.4.
            Assert.Equal("22.4", C(f, "txtGrand").Text);
            f.Close();
        }

        [Fact]
        public void ProformaLineTakesATaxMadeAfterTheScreenOpened()
        {
            var f = Open<frmSalePerforma>();
            // The 5% head is made, and the pen moved onto it, after the screen has loaded its tax
            // list.
            GeneralClass.SelectionQuery("Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer) values ('COID1001','TAX90009','Sales','GST 5%',5)");
            GeneralClass.SelectionQuery("Update mProduct set TaxCodeS='TAX90009' Where PrdCode='PRD90001'");
            try
            {
                Set(f, "txtProduct", "PEN");
                var pd = (DataGridView)C(f, "dgvProductDetails");
                pd.CurrentCell = pd.Rows[1].Cells[1];
                Call(f, "dgvProductDetails_KeyPress", null, new KeyPressEventArgs('\r'));
                var bd = (DataGridView)C(f, "dgvBatchDetails");
                bd.CurrentCell = bd.Rows[1].Cells[0];
                Call(f, "dgvBatchDetails_KeyPress", null, new KeyPressEventArgs('\r'));
                Set(f, "txtQty", "2");
                Call(f, "tabControl1_KeyDown", null, new KeyEventArgs(Keys.PageDown));
                var g = (DataGridView)C(f, "dgv1");
                // The line takes the new head by name, and 20 + 5% = 21, so the lookup reads the
                // product's current tax.
                Assert.Equal("GST 5%|21", g.Rows[0].Cells[13].Value + "|" + C(f, "txtGrand").Text);
                // opened for editing, the line's tax is not among those loaded: the screen says so
                g.CurrentCell = g.Rows[0].Cells[2];
                Call(f, "dgv1_CellDoubleClick", g, new DataGridViewCellEventArgs(2, 0));
                Assert.NotEmpty(Dialogs.Shown);
            }
            finally
            {
                // The pen goes back to the seeded 12% head and the new head is removed.
                GeneralClass.SelectionQuery("Update mProduct set TaxCodeS='TAX90001' Where PrdCode='PRD90001'");
                GeneralClass.SelectionQuery("Delete from mTax Where TaxCode='TAX90009'");
                f.Close();
            }
        }

        [Fact]
        public void ProformaOpensAChallansLinesWithTheirOwnTaxExciseAndStore()
        {
            var f = Open<frmSalePerforma>();
            try
            {
                // A challan line with codes only: tax TAX90001, excise EXC90001, store STR90001
                // and second rate 11.
                GeneralClass.SelectionQuery("Insert into tSaleChallanDetail (CompId, SchSaleType, SchChallanNo, SchSerial, SchPrdCode, SchBatch, SchMfg, SchExp, SchQty, SchFree, SchDisc, SchMRP, SchRate, SchAmount, SchExcCode, SchExciseAmt, SchTaxCode, SchTaxAmt, SchStore, SchRate2, SchDiscRs, SchEntryType, FnYrCode) " +
                    "values ('COID1001','WholeSale','CH9001',1,'PRD90001','B1','2026-01-01','2028-01-28',2,0,0,12,10,20,'EXC90001',0,'TAX90001',2.4,'STR90001',11,0,'Sale','FNY10001')");
                Call(f, "fillModifiedGridChallan", "CH9001");
                var line = ((DataGridView)C(f, "dgv1")).Rows[0];
                // fillModifiedGridChallan shows the names GST 12%, NIL and MAIN for those codes,
                // and the rate 11 with three decimals in cell 26.
                Assert.Equal("GST 12%|NIL|MAIN|11.000", line.Cells[13].Value + "|" + line.Cells[15].Value + "|" + line.Cells[25].Value + "|" + line.Cells[26].Value);
            }
            finally { GeneralClass.SelectionQuery("Delete from tSaleChallanDetail Where SchChallanNo='CH9001'"); f.Close(); }
        }

        [Fact]
        public void ProformaLineDoubleClickedFillsEveryFieldOfTheLine()
        {
            var f = Open<frmSalePerforma>();
            var g = (DataGridView)C(f, "dgv1");
            // A line with GIFT as its first remark in cell 18 and 11 as its second rate in cell
            // 26.
            Lines(g, new object[] { 1, "ACME", "PEN", "PCS", "B1", "01/2026", "01/2028", 2, 0, 0, 12, 10, 20, "GST 12%", 2.4, "NIL", 0, "PRD90001", "GIFT", "", "", 20, 20, 0, 0, "MAIN", 11, 0, "Sale", "", "False", 0, 0, "" });
            g.CurrentCell = g.Rows[0].Cells[2];
            Call(f, "dgv1_CellDoubleClick", g, new DataGridViewCellEventArgs(2, 0));
            // The double click fills the excise box with the line's zero excise as 0.00, along
            // with the remark and the second rate.
            Assert.Equal("0.00|GIFT|11", C(f, "txtProductExcise").Text + "|" + C(f, "txtProdRemark1").Text + "|" + C(f, "txtRate2").Text);
            f.Close();
        }

        [Fact]
        public void ProformaLineDeletedKeepsTheReturnOffAndTheExtraInTheGrand()
        {
            var f = Open<frmSalePerforma>();
            var g = (DataGridView)C(f, "dgv1");
            Lines(g,
                new object[] { 1, "ACME", "PEN", "PCS", "B1", "01/2026", "01/2028", 2, 0, 0, 12, 10, 20, "GST 12%", 2.4, "NIL", 0, "PRD90001", "", "", "", 20, 20, 0, 0, "MAIN", 0, 0, "Sale", "", "False", 0, 0, "" },
                new object[] { 2, "ACME", "INK", "PCS", "B2", "01/2026", "01/2028", 1, 0, 0, 60, 50, 50, "GST 12%", 6, "NIL", 0, "PRD90002", "", "", "", 50, 50, 0, 0, "MAIN", 0, 0, "Sale", "", "False", 0, 0, "" },
                new object[] { 3, "ACME", "PEN", "PCS", "B1", "01/2026", "01/2028", 1, 0, 0, 12, 10, 10, "GST 12%", 1.2, "NIL", 0, "PRD90001", "", "", "", 10, 10, 0, 0, "MAIN", 0, 0, "Replacement", "", "False", 0, 0, "" });
            // Totals as the three lines make them: 20 + 50 on the sale lines, and 10 on the
            // Replacement line kept apart in txtReturnAmt. The tax is 2.4 + 6 = 8.4 from the sale
            // lines, and 5 is extra.
            Set(f, "txtTotalAmount", "70"); Set(f, "txtReturnAmt", "10"); Set(f, "txtTax", "8.4"); Set(f, "txtExtra", "5");
            g.CurrentCell = g.Rows[1].Cells[2];
            // DelRow removes the current row, the ink, leaving a grand of 20 - 10 + 2.4 + 5 = 17.4
            // with the return taken off.
            Call(f, "DelRow");
            // 20 of pens, 10 of a pen taken back, 2.40 tax and 5 extra
            Assert.Equal("20|10|17.4", C(f, "txtTotalAmount").Text + "|" + C(f, "txtReturnAmt").Text + "|" + C(f, "txtGrand").Text);
            f.Close();
        }

        [Fact]
        public void BillWiseLineDeletedKeepsTheBillsTaxInTheGrand()
        {
            var p = Open<frmSalePerforma>();
            var o = Open<frmSaleOrder>();
            // Under BILL the lines carry no tax of their own and the head in cbTax covers the
            // bill; finally sets the type to PROD.
            GeneralClass.CompTaxType = "BILL";
            try
            {
                ((ComboBox)C(p, "cbTax")).Text = "GST 12%";
                var g = (DataGridView)C(p, "dgv1");
                Lines(g,
                    new object[] { 1, "ACME", "PEN", "PCS", "B1", "01/2026", "01/2028", 2, 0, 0, 12, 10, 20, "", 0, "", 0, "PRD90001", "", "", "", 20, 20, 0, 0, "MAIN", 0, 0, "Sale", "", "False", 0, 0, "" },
                    new object[] { 2, "ACME", "INK", "PCS", "B2", "01/2026", "01/2028", 1, 0, 0, 60, 50, 50, "", 0, "", 0, "PRD90002", "", "", "", 50, 50, 0, 0, "MAIN", 0, 0, "Sale", "", "False", 0, 0, "" });
                Set(p, "txtTotalAmount", "70"); Set(p, "txtTax", "8.4");
                g.CurrentCell = g.Rows[0].Cells[2];
                Call(p, "DelRow");
                Assert.Equal("6|56", C(p, "txtTax").Text + "|" + C(p, "txtGrand").Text);   // the INK and its 12% tax

                // Order lines go straight into the table: 2 pens for 20 and 2 inks for 100, with
                // no line tax.
                GeneralClass.SelectionQuery("Insert into tSaleOrderDetail (CompId, SoOrderNo, SoSerial, SoPrdCode, SoQty, SoFree, SoDisc, SoMRP, SoRate, SoAmount, SoTaxCode, SoTaxAmt, SoExcCode, SoExciseAmt, SoRemark1, SoRemark2, FnYrCode) values " +
                    "('COID1001','SO9009',1,'PRD90001',2,0,0,12,10,20,'',0,'',0,'','','FNY10001'), ('COID1001','SO9009',2,'PRD90002',2,0,0,60,50,100,'',0,'',0,'','','FNY10001')");
                Call(o, "fillModifiedGrid", "SO9009");   // an order's lines as it is opened
                // Totals typed for the opened order: 120 in lines, 12 tax and 10 off the bill.
                Set(o, "txtTotalAmount", "120"); Set(o, "txtTax", "12"); Set(o, "txtDiscountBill", "10");
                g = (DataGridView)C(o, "dgv1");
                g.CurrentCell = g.Rows[0].Cells[2];
                // After DelRow drops the pens, the grand is 100 - 10 + 12 = 102.00, and the tax
                // stays 12, that is 12% of the 100 left.
                Call(o, "DelRow");
                Assert.Equal("12|102.00", C(o, "txtTax").Text + "|" + C(o, "txtGrand").Text);   // two INKs, 10 off the bill and the bill's tax
            }
            finally { GeneralClass.CompTaxType = "PROD"; GeneralClass.SelectionQuery("Delete from tSaleOrderDetail Where SoOrderNo='SO9009'"); p.Close(); o.Close(); }
        }

        [Fact]
        public void ProformaPartyListTakesTheLastPartyOnEnterInItsBlankRow()
        {
            var f = Open<frmSalePerforma>();
            // Typing inside Dialogs.Answer lets the screen fill dgvPartyDetails as the text
            // changes; LDG90001 is the only seeded party whose name starts with the typed text.
            Dialogs.Answer(() => Set(f, "txtParty", "RAM"));
            var g = (DataGridView)C(f, "dgvPartyDetails");
            g.CurrentCell = g.Rows[g.Rows.Count - 1].Cells[0];   // Enter on the blank row below the parties stays there
            Call(f, "dgvPartyDetails_KeyPress", g, new KeyPressEventArgs('\r'));
            // Enter on the blank row still fills the box with the party above it.
            Assert.True("RAM TRADERS" == C(f, "txtParty").Text, string.Join("|", Dialogs.Shown));
            f.Close();
        }

        [Fact]
        public void ProformaRetailBillIsACashBill()
        {
            var f = Open<frmSalePerforma>();
            ((ComboBox)C(f, "cbInvoiceType")).SelectedIndex = 0;
            ((ComboBox)C(f, "cbPayType")).SelectedIndex = 1;
            Dialogs.Answer(() => { C(f, "cbPayType").Focus(); C(f, "txtRemarks").Focus(); });   // the pay type left
            // Leaving the pay type on a retail bill shows Cash as the pay type and puts Cash in
            // the party box.
            Assert.Equal("Cash|Cash", C(f, "cbPayType").Text + "|" + C(f, "txtParty").Text);
            f.Close();
        }

        [Fact]
        public void ProformaWithoutPartyGivesTheCodesMessage()
        {
            var f = Open<frmSalePerforma>();
            // Every amount box is given 0 before Save, so the party is the only box left empty.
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
            // The offered return number is read first; every check below is keyed on it.
            string no = C(f, "txtSaleRetNo").Text;
            Set(f, "txtParty", "RAM TRADERS");
            // Leave handlers are run by hand after each box: the party's Leave, then the invoice's
            // Leave, which fills dgv1 with SI9001's two lines.
            Call(f, "txtParty_Leave", null, EventArgs.Empty);
            Set(f, "cbAgainstInvoice", "SI9001");
            Call(f, "cbAgainstInvoice_Leave", null, EventArgs.Empty);
            var g = (DataGridView)C(f, "dgv1");
            // Row 1 is the ink, shown as its name followed by an empty pack size.
            Assert.Equal("INK - ", g.Rows[1].Cells[2].Value.ToString());
            // Cell 8 takes the return quantity, and dgv1_Leave works out the totals: 1 x 50 = 50,
            // 12% = 6, grand 56.
            g.Rows[1].Cells[8].Value = 1;
            Call(f, "dgv1_Leave", null, EventArgs.Empty);   // the return quantity typed, the grid left
            Assert.Equal("50.00|6|56", C(f, "txtTotalAmount").Text + "|" + C(f, "txtTax").Text + "|" + C(f, "txtGrand").Text);
            ((DateTimePicker)C(f, "dtpSaleRetDate")).Value = new DateTime(2026, 5, 3);
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("SAVED"), string.Join("|", Dialogs.Shown));
            Assert.Equal("SI9001", One("Select SrtInvoiceNo from tSaleReturn Where SrtSaleRetNo='" + no + "'"));
            // The return adds stock: PrdlPurQty 1 on the ink under the return's number.
            Assert.Equal("1.000", One("Select PrdlPurQty from tProductLedger Where prdlTranNo='" + no + "' and PrdlPrdCode='PRD90002'"));
            Assert.Equal("50.00|6.00", One("Select Concat(SrtAmount, '|', SrtTaxAmt) from tSaleReturnDetail Where SrtSaleRetNo='" + no + "'"));
            // The party is given the 56 as the PLpTotal of a Sale Return row.
            Assert.Equal("56.00", One("Select PLpTotal from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='LDG90001' and PLTranType='Sale Return'"));

            Call(f, "LIST");
            var list = (DataGridView)C(f, "dgvList");
            list.CurrentCell = list.Rows[0].Cells[0];
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, 0));
            // The grand is compared as a whole number, so its decimal places do not matter.
            Assert.Equal(no + "|RAM TRADERS|56", C(f, "txtSaleRetNo").Text + "|" + C(f, "txtParty").Text + "|" + Convert.ToDecimal(C(f, "txtGrand").Text).ToString("0"));
            Call(f, "MODIFY");   // the return's stock rows are written again, not added to
            Assert.True("1|1.000" == One("Select Concat(count(*), '|', Sum(PrdlPurQty)) from tProductLedger Where prdlTranNo='" + no + "'"), string.Join("|", Dialogs.Shown));
            f.Close();
        }

        /// <summary>
        /// Per-product tax under the VAT pattern: a return of an invoice line with a VAT tax and
        /// an excise head is saved with its tax and excise rows and the excise posted.
        /// </summary>
        [Fact]
        public void SaleReturnUnderVatIsSavedWithItsLinesTaxAndExcise()
        {
            var f = Open<frmSaleReturn>();
            // A VAT 5% head and an excise 10% head with their ledgers, and bill SI9021 of two pens
            // carrying both, inserted after the screen opened.
            foreach (var s in new[] {
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax) values ('COID1001','TAX90005','Sales','VAT 5%',5,'L002','L003')",
                "Insert into mExcise (CompId, ExcCode, ExciseName, ExcisePer, TaxPer, ExciseAmount, CessAmount, HECessAmount) values ('COID1001','EXC90005','EXCISE 10%',10,10,'L010','L011','L012')",
                "Insert into tSale (CompId, SalSno, SalSaleType, SalPayType, SalInvoiceNo, SalInvoiceDate, SalLdgCode, SalChallanDate, SalLRDate, SalDiscPer, SalDiscAmt, SalTotalAmount, SalGrandTotal, FnYrCode) values ('COID1001',3,'WholeSale','Credit','SI9021','2026-05-02','LDG90001','2026-05-02','2026-05-02',0,0,20,23,'FNY10001')",
                "Insert into tSaleDetail (CompId, SalSaleType, SalInvoiceNo, SalSerial, SalPrdCode, SalBatch, SalMfg, SalExp, SalQty, SalQty2, SalFree, SalDisc, SalMRP, SalRate, SalAmount, SalExcCode, SalTaxCode, SalStore, FnYrCode) values ('COID1001','WholeSale','SI9021',1,'PRD90001','B1','2026-01-01','2028-01-28',2,0,0,0,12,10,20,'EXC90005','TAX90005','STR90001','FNY10001')",
                "Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaTranNo, PlaTranDate, PlaDebit, PlaRefType, PlaInvoiceDate, PlaDueDate) values ('COID1001','Sale','LDG90001','SI9021','SI9021','2026-05-02',23,'New Ref','2026-05-02','2026-05-02')" })
                GeneralClass.SelectionQuery(s);
            GeneralClass.TaxPattern = "VAT";
            // The pattern is switched after the screen loaded, so fillTax and fillExcise are run
            // again to load the VAT lists.
            Call(f, "fillTax"); Call(f, "fillExcise");   // the lists as the screen loads them under VAT
            string no = C(f, "txtSaleRetNo").Text;
            Set(f, "txtParty", "RAM TRADERS");
            Call(f, "txtParty_Leave", null, EventArgs.Empty);
            Set(f, "cbAgainstInvoice", "SI9021");
            Call(f, "cbAgainstInvoice_Leave", null, EventArgs.Empty);
            ((DataGridView)C(f, "dgv1")).Rows[0].Cells[8].Value = 1;
            Call(f, "dgv1_Leave", null, EventArgs.Empty);   // 10, with 1 excise and 0.50 tax
            ((DateTimePicker)C(f, "dtpSaleRetDate")).Value = new DateTime(2026, 5, 3);
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("SAVED"), string.Join("|", Dialogs.Shown));
            // The return line keeps both codes from the invoice line.
            Assert.Equal("EXC90005|TAX90005", One("Select Concat(SrtExcCode, '|', SrtTaxCode) from tSaleReturnDetail Where SrtSaleRetNo='" + no + "'"));
            // tTaxSaleRet and tExcSaleRet each record 10.00, the taxable amount of the returned
            // pen under their head.
            Assert.Equal("TAX90005|10.00", One("Select Concat(SrtTaxCode, '|', SrtTaxAmount) from tTaxSaleRet Where SrtTaxSaleRetNo='" + no + "'"));
            Assert.Equal("EXC90005|10.00", One("Select Concat(SrtExcCode, '|', SrtExcAmount) from tExcSaleRet Where SrtExcSaleRetNo='" + no + "'"));
            // The excise of 1, that is 10% of 10, is debited to L010, the excise head's amount
            // ledger.
            Assert.Equal("1.00", One("Select PLDebit from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='L010'"));
            f.Close();
        }

        /// <summary>
        /// The dues panel the return's Save opened, by its own handlers: Enter on Adj Ref lists the
        /// open bills, Enter in the list takes the bill (the list has moved down a row), the
        /// panel's Save is refused while the rest is not adjusted, then New Ref takes the rest and
        /// Save writes the rows.
        /// </summary>
        internal static void AdjustAgainst(Form f, string bill)
        {
            var adj = (DataGridView)C(f, "dgvDueAdjustList"); var dues = (DataGridView)C(f, "dgvDuesList");
            // Save has just opened the panel with a single New Ref row; the messages shown become
            // the failure text.
            Assert.True(C(f, "pnlDuesAdjustment").Visible && "New Ref" == (string)adj.Rows[0].Cells[0].Value, string.Join("|", Dialogs.Shown));
            // Row 0 is turned into Adj Ref and Return is pressed on it, which fills dgvDuesList
            // with the party's open bills.
            adj.Rows[0].Cells[0].Value = "Adj Ref";
            Call(f, "dgvDueAdjustList_PreviewKeyDown", adj, new PreviewKeyDownEventArgs(Keys.Return));
            // Enter in the list moves a row down first, so the row under the wanted bill is made
            // current.
            int i = dues.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == bill).Index;
            dues.CurrentCell = dues.Rows[i + 1].Cells[0];
            Call(f, "dgvDuesList_KeyPress", dues, new KeyPressEventArgs('\r'));
            // The bill covers only part of the return, so this Save is refused with the adjustment
            // message.
            Call(f, "btnSave_Click", null, EventArgs.Empty);
            Assert.Contains("Please Do Adjustment Properly", Dialogs.Shown);
            // Row 1 takes the rest as New Ref once Return is pressed on it.
            adj.CurrentCell = adj.Rows[1].Cells[0];
            adj.Rows[1].Cells[0].Value = "New Ref";
            Call(f, "dgvDueAdjustList_PreviewKeyDown", adj, new PreviewKeyDownEventArgs(Keys.Return));
            Call(f, "btnSave_Click", null, EventArgs.Empty);
            // The second Save writes the rows and hides the panel.
            Assert.True(Dialogs.Shown.Contains("SAVED") && !C(f, "pnlDuesAdjustment").Visible, string.Join("|", Dialogs.Shown));
        }

        /// <summary>What the bill adjustments hold for a return, and the open balance of a sale bill.</summary>
        static string Adjusted(string no, string bill) =>
            string.Join(";", GeneralClass.SelectionQuery("Select Concat(PlaRefType, '|', PlaInvoiceNo, '|', PlaCredit, '|', PlaDebit) from tParLedgBillAdjust Where PlaTranNo='" + no + "' and PlaTranType='Sale Return' Order by PlaSerial")
                .Rows.Cast<DataRow>().Select(r => r[0].ToString())) + ";" + One("Select Sum(PlaDebit)-Sum(PlaCredit) from tParLedgBillAdjust Where PlaLdgCode='LDG90002' and PlaInvoiceNo='" + bill + "'");

        [Fact]
        public void ManualSaleReturnOfABillByBillPartyIsAdjustedAgainstASaleBill()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            var f = Open<frmSaleReturnManual>();
            string no = C(f, "txtSaleRetNo").Text;
            // On the manual return the invoice number is typed, not picked from the party's bills.
            Set(f, "txtParty", "SHYAM TRADERS"); Set(f, "txtInvoiceNo", "SI9003");
            Dialogs.Answer(() => { C(f, "txtProduct").Focus(); Set(f, "txtProduct", "PEN"); });
            // Enter in the product box takes the pen from the list.
            Call(f, "txtProduct_KeyPress", C(f, "txtProduct"), new KeyPressEventArgs('\r'));
            Set(f, "txtBatchNo", "B1");
            Call(f, "txtBatchNo_KeyPress", C(f, "txtBatchNo"), new KeyPressEventArgs('\r'));
            Set(f, "txtQty", "1");
            // Enter on the rate adds the line: 1 x 10 = 10, with 12% = 1.2.
            Call(f, "txtRate_KeyPress", C(f, "txtRate"), new KeyPressEventArgs('\r'));
            Call(f, "SAVE");   // 11 (11.2 rounded off): 5 against SI9012, 6 left on the return
            AdjustAgainst(f, "SI9012");
            // 5 is credited against SI9012, leaving its balance at 5 - 5 = 0.00, and 6 stays on
            // the return as its own New Ref.
            Assert.Equal("Adj Ref|SI9012|5.00|0.00;New Ref|" + no + "|6.00|0.00;0.00", Adjusted(no, "SI9012"));
            Assert.Equal(1, ((DataGridView)C(f, "dgv1")).Rows.Count);   // reset for the next return
            f.Close();
        }

        [Fact]
        public void SaleReturnOfABillByBillPartyIsAdjustedAgainstASaleBill()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            var f = Open<frmSaleReturn>();
            string no = C(f, "txtSaleRetNo").Text;
            Set(f, "txtParty", "SHYAM TRADERS");
            Call(f, "txtParty_Leave", null, EventArgs.Empty);
            Set(f, "cbAgainstInvoice", "SI9013");
            Call(f, "cbAgainstInvoice_Leave", null, EventArgs.Empty);
            ((DataGridView)C(f, "dgv1")).Rows[0].Cells[8].Value = 1;
            Call(f, "dgv1_Leave", null, EventArgs.Empty);
            ((DateTimePicker)C(f, "dtpSaleRetDate")).Value = new DateTime(2026, 5, 3);
            Call(f, "SAVE");   // 56: 5 against SI9014, 51 left on the return
            AdjustAgainst(f, "SI9014");
            // SI9014's 5 is fully adjusted, and the remaining 51 of the 56 stays on the return.
            Assert.Equal("Adj Ref|SI9014|5.00|0.00;New Ref|" + no + "|51.00|0.00;0.00", Adjusted(no, "SI9014"));
            f.Close();
        }

        /// <summary>Each line as typed on the manual return: name (Enter takes it from the list), batch, quantity, Enter on the rate.</summary>
        private static void ManualLines(Form f, params string[] lines)
        {
            foreach (var p in lines)
            {
                // Each entry is written as name|batch|quantity.
                var v = p.Split('|');
                // Focusing the box inside Dialogs.Answer runs its focus handling, which lists the
                // products, before the name is typed.
                Dialogs.Answer(() => { C(f, "txtProduct").Focus(); Set(f, "txtProduct", v[0]); });
                Call(f, "txtProduct_KeyPress", C(f, "txtProduct"), new KeyPressEventArgs('\r'));
                Set(f, "txtBatchNo", v[1]);
                Call(f, "txtBatchNo_KeyPress", C(f, "txtBatchNo"), new KeyPressEventArgs('\r'));
                Set(f, "txtQty", v[2]);
                Call(f, "txtRate_KeyPress", C(f, "txtRate"), new KeyPressEventArgs('\r'));
            }
        }

        [Fact]
        public void ManualSaleReturnAddsStockAndCreditsParty()
        {
            var f = Open<frmSaleReturnManual>();
            string no = C(f, "txtSaleRetNo").Text;
            Set(f, "txtParty", "RAM TRADERS"); Set(f, "txtInvoiceNo", "SI9002");
            ((ComboBox)C(f, "cbPayType")).SelectedIndex = 1;
            ((DateTimePicker)C(f, "dtpSaleRetDate")).Value = new DateTime(2026, 5, 4);
            ManualLines(f, "PEN|B1|2", "INK|B2|1");
            // 2 x 10 + 1 x 50 = 70, with 12% tax = 8.4 and a grand of 78.4, before Save.
            Assert.Equal("70|8.4|78.4", C(f, "txtTotalAmount").Text + "|" + C(f, "txtTax").Text + "|" + C(f, "txtGrand").Text);
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("SAVED"), string.Join("|", Dialogs.Shown));
            // The returned pens go back into stock as a purchase quantity of 2 under the return's
            // number.
            Assert.Equal("2.000", One("Select PrdlPurQty from tProductLedger Where prdlTranNo='" + no + "' and PrdlPrdCode='PRD90001'"));
            Assert.Equal("TAX90001", One("Select SrtTaxCode from tSaleReturnDetail Where SrtSaleRetNo='" + no + "' and SrtPrdCode='PRD90002'"));
            // Only checked to exist: the party ledger row of the return.
            Assert.NotNull(One("Select PLpTotal from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='LDG90001' and PLTranType='Sale Return'"));
            f.Close();
        }

        [Fact]
        public void ManualSaleReturnsDuesPanelShowsInFrontOfTheProductList()
        {
            var f = Open<frmSaleReturnManual>();
            Dialogs.Answer(() => C(f, "txtProduct").Focus());   // entering the box lists every product
            var list = C(f, "dgvProductDetails");
            C(f, "pnlDuesAdjustment").Visible = true;   // as Save shows it for a Bill By Bill party
            Assert.True(list.Visible);
            // GetChildAtPoint gives the top child at a point inside the product list, so the panel
            // must be the one drawn in front.
            Assert.Same(C(f, "pnlDuesAdjustment"), f.GetChildAtPoint(new System.Drawing.Point(list.Left + 20, list.Top + 20)));
            f.Close();
        }

        /// <summary>Per-product tax under the VAT pattern: a manual return of a line with a VAT tax is saved with its tax row.</summary>
        [Fact]
        public void ManualSaleReturnUnderVatIsSavedWithItsLinesTax()
        {
            var f = Open<frmSaleReturnManual>();
            // Inserted only when absent, since the VAT return test also adds TAX90005 and either
            // test may run first.
            foreach (var s in new[] {
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax) Select 'COID1001','TAX90005','Sales','VAT 5%',5,'L002','L003' From dual Where Not Exists (Select 1 From mTax Where TaxCode='TAX90005')",
                "Insert into mProduct (CompId, PrdCode, Product, CompMkt, UntCode, MRP, SaleRate, PurcRate, QtyBox, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS) values ('COID1001','PRD90009','NIB','CMK90001','UNT90001',12,10,8,1,'TAX90005','Trade','Exclusive','EXC90001')" })
                GeneralClass.SelectionQuery(s);
            GeneralClass.TaxPattern = "VAT";
            // As in the VAT return test, the lists are loaded again after the pattern changes.
            Call(f, "fillTax"); Call(f, "fillExcise");   // the lists as the screen loads them under VAT
            string no = C(f, "txtSaleRetNo").Text;
            Set(f, "txtParty", "RAM TRADERS"); Set(f, "txtInvoiceNo", "SI9022");
            ManualLines(f, "NIB|B1|2");   // 20, with 1 tax
            Call(f, "SAVE");
            Assert.True(Dialogs.Shown.Contains("SAVED"), string.Join("|", Dialogs.Shown));
            // The tax row holds taxable 20.00 and tax 1.00, that is 5% of 20.
            Assert.Equal("TAX90005|20.00|1.00", One("Select Concat(SrtTaxCode, '|', SrtTaxAmount, '|', SrtTaxTax) from tTaxSaleRet Where SrtTaxSaleRetNo='" + no + "'"));
            // The tax is debited to L003, the head's Tax ledger.
            Assert.Equal("1.00", One("Select PLDebit from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='L003'"));
            f.Close();
        }

        [Fact]
        public void ManualSaleReturnOfAnOnAccountPartyWritesOneAdjustment()
        {
            var f = Open<frmSaleReturnManual>();
            string no = C(f, "txtSaleRetNo").Text;
            Set(f, "txtParty", "RAM TRADERS"); Set(f, "txtInvoiceNo", "SI9004");
            ManualLines(f, "PEN|B1|1", "INK|B2|1");
            Call(f, "SAVE");   // 60 + 7.2, 67 rounded off
            // LDG90001 is not Bill By Bill, so its return is written as one Adj Ref row crediting
            // the whole 67.
            Assert.Equal("1|Adj Ref|67.00", One("Select Concat(count(*), '|', Max(PlaRefType), '|', Sum(PlaCredit)) from tParLedgBillAdjust Where PlaTranNo='" + no + "'"));
            f.Close();
        }

        [Fact]
        public void ManualSaleReturnIsModifiedAndSavedAgain()
        {
            var f = Open<frmSaleReturnManual>();
            string no = C(f, "txtSaleRetNo").Text;
            Set(f, "txtParty", "RAM TRADERS"); Set(f, "txtInvoiceNo", "SI9010");
            ManualLines(f, "PEN|B1|1", "INK|B2|1");
            Call(f, "SAVE");
            Call(f, "LIST");
            var list = (DataGridView)C(f, "dgvList");
            // The saved return is found in the list by number and double-clicked at its own row
            // index.
            list.CurrentCell = list.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == no).Cells[0];
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, list.CurrentCell.RowIndex));
            var g = (DataGridView)C(f, "dgv1");
            g.CurrentCell = g.Rows[0].Cells[1];
            Call(f, "DelRow");   // Ctrl+R takes the pen line out, and it is typed again for 3
            ManualLines(f, "PEN|B1|3");
            Call(f, "MODIFY");   // 80 + 9.6, 90 rounded off
            Assert.True(Dialogs.Shown.Contains("Updated"), string.Join("|", Dialogs.Shown));
            // Both detail lines are saved under STOR1001, the pen now with 3.
            Assert.Equal("PRD90001|3.00|STOR1001;PRD90002|1.00|STOR1001", string.Join(";", GeneralClass.SelectionQuery("Select Concat(SrtPrdCode, '|', SrtReturnQty, '|', SrtStoreCode) from tSaleReturnDetail Where SrtSaleRetNo='" + no + "' Order by SrtPrdCode").Rows.Cast<DataRow>().Select(r => r[0].ToString())));
            // The stock rows are written again, not added to: two rows, 3 + 1 = 4.
            Assert.Equal("2|4.000", One("Select Concat(count(*), '|', Sum(PrdlPurQty)) from tProductLedger Where prdlTranNo='" + no + "'"));
            // One adjustment row and the party ledger row both carry the new 90.
            Assert.Equal("1|Adj Ref|90.00", One("Select Concat(count(*), '|', Max(PlaRefType), '|', Sum(PlaCredit)) from tParLedgBillAdjust Where PlaTranNo='" + no + "'"));
            Assert.Equal("90.00", One("Select PLpTotal from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='LDG90001' and PLTranType='Sale Return'"));
            f.Close();
        }

        [Fact]
        public void ManualCashSaleReturnReopensAsCash()
        {
            var f = Open<frmSaleReturnManual>();
            string no = C(f, "txtSaleRetNo").Text;
            Set(f, "txtParty", "RAM TRADERS"); Set(f, "txtInvoiceNo", "SI9007");
            ((ComboBox)C(f, "cbPayType")).SelectedIndex = 0;
            ManualLines(f, "PEN|B1|1");
            Call(f, "SAVE");
            Assert.Equal("Cash", One("Select SrtPayType from tSaleReturn Where SrtSaleRetNo='" + no + "'"));
            // OpenSaleRetManual reloads the return, including its pay type.
            Call(f, "OpenSaleRetManual", no);
            Assert.Equal("Cash", C(f, "cbPayType").Text);
            f.Close();
        }

        [Fact]
        public void ManualSaleReturnListsABillSavedAfterTheScreenOpened()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            var f = Open<frmSaleReturnManual>();
            // a sale bill of the Bill By Bill party, saved while the return screen is open
            GeneralClass.InsUpDeleCall("Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaTranNo, PlaTranDate, PlaDebit, PlaRefType, PlaInvoiceDate, PlaDueDate, PlaBillAmt, PlaCredit) values ('COID1001','Sale','LDG90002','SI9015','SI9015','2026-05-03',5,'New Ref','2026-05-03','2026-05-03',5,0)");
            string no = C(f, "txtSaleRetNo").Text;
            Set(f, "txtParty", "SHYAM TRADERS"); Set(f, "txtInvoiceNo", "SI9008");
            ManualLines(f, "PEN|B1|1");
            Call(f, "SAVE");   // 11 (11.2 rounded off): 5 against SI9015, 6 left on the return
            AdjustAgainst(f, "SI9015");
            Assert.Equal("Adj Ref|SI9015|5.00|0.00;New Ref|" + no + "|6.00|0.00;0.00", Adjusted(no, "SI9015"));
            f.Close();
        }

        /// <summary>
        /// A receipt's ledger row and bill adjustment under the manual return's number stay while
        /// the return is saved, adjusted, modified and deleted.
        /// </summary>
        [Fact]
        public void ManualSaleReturnLeavesAnotherTransactionsRowsOfItsNumber()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            var f = Open<frmSaleReturnManual>();
            string no = C(f, "txtSaleRetNo").Text;
            // A Receipt's party ledger row and bill adjustment under the return's own number, and
            // one more open bill of LDG90002 to adjust against.
            foreach (var s in new[] {
                "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('COID1001','Receipt','LDG90001','" + no + "','0','" + no + "','2026-05-05',0,0,5,0,'FNY10001')",
                "Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaTranNo, PlaTranDate, PlaCredit, PlaRefType, PlaInvoiceDate, PlaDueDate) values ('COID1001','Receipt','LDG90001','" + no + "','" + no + "','2026-05-05',5,'New Ref','2026-05-05','2026-05-05')",
                "Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaTranNo, PlaTranDate, PlaDebit, PlaRefType, PlaInvoiceDate, PlaDueDate, PlaBillAmt, PlaCredit) values ('COID1001','Sale','LDG90002','SI9016','SI9016','2026-05-03',5,'New Ref','2026-05-03','2026-05-03',5,0)" })
                GeneralClass.SelectionQuery(s);
            // Counts the Receipt rows in both tables; 1|1 means neither was touched.
            string receipt = "Select Concat((Select count(*) from tPartyLedger Where PLTranNo='" + no + "' and PLTranType='Receipt'), '|', (Select count(*) from tParLedgBillAdjust Where PlaTranNo='" + no + "' and PlaTranType='Receipt'))";
            Set(f, "txtParty", "SHYAM TRADERS"); Set(f, "txtInvoiceNo", "SI9009");
            ManualLines(f, "PEN|B1|1");
            Call(f, "SAVE");
            AdjustAgainst(f, "SI9016");
            Assert.Equal("1|1", One(receipt));
            Call(f, "OpenSaleRetManual", no);
            Call(f, "MODIFY");   // the dues panel opens again, and is left as it is
            Assert.Equal("1|1", One(receipt));
            Call(f, "DELETE");
            Assert.True(Dialogs.Shown.Contains("Sale Return Deleted"), string.Join("|", Dialogs.Shown));
            Assert.Equal("1|1", One(receipt));
            // After the delete, the return leaves no party ledger row under the number other than
            // the Receipt's.
            Assert.Equal("0", One("Select count(*) from tPartyLedger Where PLTranNo='" + no + "' and PLTranType<>'Receipt'"));
            f.Close();
        }

        [Fact]
        public void SaleReturnListsOpenEveryRow()
        {
            // Both return screens are checked the same way.
            foreach (Form f in new Form[] { Open<frmSaleReturn>(), Open<frmSaleReturnManual>() })
            {
                Call(f, "LIST");
                var list = (DataGridView)C(f, "dgvList");
                // The count is taken before the loop, and LIST runs again after each open, so row
                // i is read from a freshly filled list.
                int rows = list.Rows.Count;
                for (int i = 0; i < rows; i++)
                {
                    list.CurrentCell = list.Rows[i].Cells[0];
                    Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, i));
                    // Opening any listed return shows no message.
                    Assert.Empty(Dialogs.Shown);
                    Call(f, "LIST");
                }
                // Every listed row has a number in column 0.
                Assert.DoesNotContain(list.Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value == null);
                f.Close();
            }
        }

        [Fact]
        public void ReplacementIssuedToCustomer()
        {
            var f = Open<frmReplacementIssue>();
            f.Text = "ISSUE TO CUSTOMER";
            Call(f, "SAVE");
            // Save without a party is refused, and RI0001 (prefix RI, Starting 1, four digits) is
            // still the number offered.
            Assert.True(Dialogs.Shown.Contains("Select Party Properly"), string.Join("|", Dialogs.Shown));
            Assert.Equal("RI0001", C(f, "txtRepNo").Text);
            Set(f, "txtParty", "RAM TRADERS");
            Call(f, "txtParty_Leave", null, EventArgs.Empty);
            // fillReceiveGridCust fills dgv1 with the party's received items still pending; one
            // row is expected.
            Call(f, "fillReceiveGridCust");
            var g = (DataGridView)C(f, "dgv1");
            Assert.Equal(1, g.Rows.Count);
            // The battery and its batch B7 are picked as the replacement; moving the current cell
            // to DcRemarks ends the batch edit and fills the expiry as month and year.
            g.Rows[0].Cells["ProductSelect"].Value = "BATTERY - 12V";
            g.CurrentCell = g.Rows[0].Cells["BatchSelect"];
            g.Rows[0].Cells["BatchSelect"].Value = "B7";
            g.CurrentCell = g.Rows[0].Cells["DcRemarks"];
            Assert.Equal("01/2028", g.Rows[0].Cells["DcExpSelect"].Value);
            Call(f, "SAVE");
            // Save writes the issue for LDG90001 and links the battery to RC9001. It also sets the
            // received line's RprPQty from 1 to 0 and takes one battery out of stock.
            Assert.True("LDG90001" == One("Select RpiLdgCode from tRepIssue Where RpiInvoiceNo='RI0001'"), string.Join("|", Dialogs.Shown));
            Assert.Equal("PRD90003", One("Select RepIssPrdCode from tReplacement Where RepIssTranNo='RI0001' and RepRecTranNo='RC9001'"));
            Assert.Equal("0.000", One("Select RprPQty from tReplReceiveDetail Where RprInwardNo='RC9001'"));
            Assert.Equal("1.000", One("Select PrdlSaleQty from tProductLedger Where prdlTranNo='RI0001' and PrdlTranType='RepCust(Issue)' and PrdlPrdCode='PRD90003'"));
            f.Close();
        }

        [Fact]
        public void ReplacementReceivedFromDealerOpensAsDealerAndSavesInItsSeries()
        {
            Database.Ready();
            // The series and the dealer's received item are inserted before Open builds the
            // screen.
            GeneralClass.SelectionQuery("Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting]) values ('COID1001','SER90006','Replacement (Receive)','RD','',4,1)");
            GeneralClass.SelectionQuery("Insert into tReplReceive (CompID, RprSno, RprInwardNo, RprInwardDate, RprLdgCode, FnYrCode, RprType) values ('COID1001',4,'RC9004','2026-05-03','LDG90002','FNY10001','Dealer')");
            GeneralClass.SelectionQuery("Insert into tReplReceiveDetail (CompId, RprInwardNo, RprSerial, RprPrdCode, RprBatch, RprMfg, RprExp, RprQty, FnYrCode, RprPQty, RprDateOfSale) values ('COID1001','RC9004',1,'PRD90001','B4','2026-01-01','2028-01-01',1,'FNY10001',1,'2026-04-15')");
            var f = Open<frmReplacementIssue>("RECEIVE FROM DEALER");
            // The title sets the type to Dealer and the numbering to the Replacement (Receive)
            // series, RD with 0001.
            Assert.Equal("Dealer|RD0001", C(f, "cbType").Text + "|" + C(f, "txtRepNo").Text);
            Set(f, "txtParty", "SHYAM TRADERS");
            Call(f, "txtParty_Leave", null, EventArgs.Empty);
            Call(f, "fillReceiveGridCust");
            ((DataGridView)C(f, "dgv1")).Rows[0].Cells["DcSameBack"].Value = true;
            Call(f, "SAVE");
            Assert.True("Dealer|Replacement (Receive)" == One("Select concat_ws('|', RpiType, RpiTranType) from tRepIssue Where RpiInvoiceNo='RD0001'"), string.Join("|", Dialogs.Shown));
            f.Close();
        }

        [Fact]
        public void ReplacementIssuedToCustomerIsReopenedAndDeleted()
        {
            var f = Open<frmReplacementIssue>();
            // a customer's two items received for replacement
            GeneralClass.SelectionQuery("Insert into tReplReceive (CompID, RprSno, RprInwardNo, RprInwardDate, RprLdgCode, FnYrCode, RprType) values ('COID1001',2,'RC9002','2026-05-03','LDG90001','FNY10001','Customer')");
            // Both lines of RC9002 are pending, with RprPQty 1.
            foreach (var l in new[] { "1,'PRD90001','B5'", "2,'PRD90002','B6'" })
                GeneralClass.SelectionQuery("Insert into tReplReceiveDetail (CompId, RprInwardNo, RprSerial, RprPrdCode, RprBatch, RprMfg, RprExp, RprQty, FnYrCode, RprPQty, RprDateOfSale) values ('COID1001','RC9002'," + l + ",'2026-01-01','2028-01-01',1,'FNY10001',1,'2026-12-15')");
            f.Text = "ISSUE TO CUSTOMER";
            string no = C(f, "txtRepNo").Text;
            var g = (DataGridView)C(f, "dgv1");
            // under the regional setting the program runs in, which writes the grid's dates of sale
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            try
            {
                Set(f, "txtParty", "RAM TRADERS");
                Call(f, "txtParty_Leave", null, EventArgs.Empty);
                Call(f, "fillReceiveGridCust");
                foreach (DataGridViewRow r in g.Rows)
                    if (r.Cells["DcAgRepNo"].Value.ToString() == "RC9002") r.Cells["DcSameBack"].Value = true;
                Call(f, "SAVE");
                // The bill is reopened inside the en-IN block as well.
                Call(f, "OpenReplaceBill", no);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            // Reopened, the bill shows both of its lines.
            Assert.True(2 == g.Rows.Count, string.Join("|", Dialogs.Shown));
            Call(f, "DELETE");
            Assert.Contains(" Deleted Successfully", Dialogs.Shown.Last());
            // Deleting the issue sets both RC9002 lines back to pending 1.
            Assert.Equal("2", One("Select count(*) from tReplReceiveDetail Where RprInwardNo='RC9002' and RprPQty=1"));
            f.Close();
        }

        [Fact]
        public void ReplacementIssueKeepsItsBillNoOnModify()
        {
            var f = Open<frmReplacementIssue>();
            GeneralClass.SelectionQuery("Insert into tReplReceive (CompID, RprSno, RprInwardNo, RprInwardDate, RprLdgCode, FnYrCode, RprType) values ('COID1001',3,'RC9003','2026-05-03','LDG90001','FNY10001','Customer')");
            foreach (var l in new[] { "1,'PRD90001','B8'", "2,'PRD90002','B9'" })
                GeneralClass.SelectionQuery("Insert into tReplReceiveDetail (CompId, RprInwardNo, RprSerial, RprPrdCode, RprBatch, RprMfg, RprExp, RprQty, FnYrCode, RprPQty, RprDateOfSale) values ('COID1001','RC9003'," + l + ",'2026-01-01','2028-01-01',1,'FNY10001',1,'2026-12-15')");
            f.Text = "ISSUE TO CUSTOMER";
            string no = C(f, "txtRepNo").Text;
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            try
            {
                Set(f, "txtParty", "RAM TRADERS");
                Call(f, "txtParty_Leave", null, EventArgs.Empty);
                Call(f, "fillReceiveGridCust");
                foreach (DataGridViewRow r in ((DataGridView)C(f, "dgv1")).Rows)
                    if (r.Cells["DcAgRepNo"].Value.ToString() == "RC9003") r.Cells["DcSameBack"].Value = true;
                // The bill number typed before Save must come back after OpenReplaceBill and be
                // kept by MODIFY.
                Set(f, "txtBillNo", "IC-1");
                Call(f, "SAVE");
                Call(f, "OpenReplaceBill", no);
                Assert.Equal("IC-1", C(f, "txtBillNo").Text);
                Call(f, "MODIFY");
                Assert.True("IC-1" == One("Select RpiBillNo from tRepIssue Where RpiInvoiceNo='" + no + "'"), string.Join("|", Dialogs.Shown));
                Call(f, "OpenReplaceBill", no);
                // The issue is deleted so its received items are pending again.
                Call(f, "DELETE");
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            f.Close();
        }

        [Fact]
        public void RetailCustomerAddedAndFound()
        {
            var f = Open<frmCustomerRetail>();
            Set(f, "txtName", "SITA DEVI"); Set(f, "txtAddress", "MAIN ROAD"); Set(f, "txtMobileNo", "9800000001");
            Call(f, "SAVE");
            // The customer is found by name, with the address as typed.
            Assert.Equal("MAIN ROAD", One("Select CustAddress from mCustomersRetail Where CustName='SITA DEVI'"));
            var list = (DataGridView)C(f, "dgvList");
            list.CurrentCell = list.Rows[0].Cells[1];
            // Each typed key goes to the list's KeyPress handler, and the lower-case letters still
            // select the upper-case name in column 1.
            foreach (char k in "sita") Call(f, "dgvList_KeyPress", list, new KeyPressEventArgs(k));
            Assert.Equal("SITA DEVI", list.SelectedRows[0].Cells[1].Value.ToString());
            f.Close();
        }
    }
}
