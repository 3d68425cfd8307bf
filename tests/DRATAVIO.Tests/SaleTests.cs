/*
 * Drives the sale screen the way a user would and then checks, by querying the scratch database,
 * what each action wrote. Each test first runs SaleData.Ready, which seeds the rows and reloads
 * the company settings. Open then builds and shows the form, and Call runs its private handlers
 * and ICommon methods by name. AddProduct and the dues-panel helpers chain those calls in the
 * order the screen expects. Every screen action runs inside Dialogs.Answer, and the texts
 * collected in Dialogs.Shown go into the assertion messages. The static settings fields the tests
 * change are snapshotted when the class is built and written back in Dispose, and SaleData.Restore
 * puts the mCtrl rows back.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The sale invoice screen (frmSale) under Xvfb: its controls are filled as a user fills them
    /// and its own handlers and ICommon methods run against the scratch database.
    /// </summary>
    public class SaleTests : IDisposable
    {
        // The program's settings live in static fields; the sale tests load the company's own and
        // give back what the other tests had set.
        static readonly Type[] SettingTypes = { typeof(GeneralClass), typeof(GeneralClass2), typeof(ClassForLocVar) };
        /// <summary>
        /// Snapshot of every static field of the three settings types that can be assigned, whether
        /// public or not; readonly and const fields are skipped because SetValue could not write
        /// them back. Field initializers run before the constructor body, so the snapshot holds the
        /// values from before SaleData.Ready reloads the settings. xUnit makes a new instance for
        /// each test, so each test restores its own snapshot.
        /// </summary>
        readonly System.Collections.Generic.List<Tuple<System.Reflection.FieldInfo, object>> settings =
            SettingTypes.SelectMany(t => t.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                .Where(x => !x.IsInitOnly && !x.IsLiteral).Select(x => Tuple.Create(x, x.GetValue(null))).ToList();

        /// <summary>
        /// Runs after the snapshot is taken, so the settings Ready loads are the ones Dispose later
        /// undoes.
        /// </summary>
        public SaleTests() { SaleData.Ready(); }

        /// <summary>
        /// Undoes the test's changes to settings in two steps: the company's control rows in the
        /// database, then the static fields.
        /// </summary>
        public void Dispose()
        {
            // Writes back the control-row values that Ready captured in SaleData.ctrl and
            // SaleData.mode; Ready has always run by now, because the constructor calls it.
            SaleData.Restore();
            // Puts each static field back to the value it had when this test instance was built,
            // including any value a test assigned directly, such as CompTaxType or
            // dtProductMaster.
            foreach (var s in settings) s.Item1.SetValue(null, s.Item2);
        }

        /// <summary>
        /// The optional action runs after Ready's settings load and before the form is constructed.
        /// This lets a test choose a setting, such as BundleReqrd or CompTaxType, that the form
        /// then sees from its first handler onwards.
        /// </summary>
        static frmSale Open(Action settings = null)
        {
            SaleData.Ready();
            settings?.Invoke();
            var f = new frmSale();
            // Show and DoEvents run inside Dialogs.Answer, so anything the form raises while
            // loading is dealt with there. DoEvents lets the load-time handlers finish before the
            // form is returned.
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>
        /// Searches the whole control tree, including tab pages and panels. Single throws if the
        /// name matches no control or more than one, so a renamed control fails the test at once.
        /// </summary>
        internal static T Ctl<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        /// <summary>
        /// Invokes an instance method of the form by name, whether public or not, with the given
        /// arguments, and returns its result. Handlers are called with a null sender where the
        /// tests pass null.
        /// </summary>
        internal static object Call(Form f, string method, params object[] args)
        {
            // The result and the exception are captured in locals because the lambda passed to
            // Dialogs.Answer cannot return a value.
            object r = null; Exception ex = null;
            Dialogs.Answer(() =>
            {
                // Reflection wraps whatever the screen method throws in TargetInvocationException;
                // only the inner exception is kept, so it can be rethrown with context.
                try { r = f.GetType().GetMethod(method, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, args); }
                catch (System.Reflection.TargetInvocationException e) { ex = e.InnerException; }
            });
            // Rethrown outside Dialogs.Answer with the method name and every dialog text shown
            // during the call. For example, a failing SAVE reports "SAVE: " followed by the
            // messages. The screen's own exception stays available as InnerException, as the VAT
            // test relies on.
            if (ex != null) throw new Exception(method + ": " + string.Join(" | ", Dialogs.Shown), ex);
            return r;
        }

        /// <summary>Picks a product as the user does: its name typed, the product row, then its batch.</summary>
        static void AddProduct(frmSale f, string name, string qty, string rate, bool undated = false)
        {
            // Typing the name is what fills dgvProductDetails with the matching products; the rows
            // are read next.
            Ctl<TextBox>(f, "txtProduct").Text = name;
            var pd = Ctl<DataGridView>(f, "dgvProductDetails");
            // With one match plus the grid's blank row, Count is 2 and the cell goes to row 1.
            // With a single row, Math.Min gives row 0, so the index stays in range.
            pd.CurrentCell = pd.Rows[Math.Min(1, pd.Rows.Count - 1)].Cells[1];
            // An Enter keypress ('\r') on the product grid picks the product and fills
            // dgvBatchDetails for it.
            Call(f, "dgvProductDetails_KeyPress", null, new KeyPressEventArgs('\r'));
            var bd = Ctl<DataGridView>(f, "dgvBatchDetails");
            // The first batch row is taken; each seeded product has one opening batch in the sale
            // store.
            bd.CurrentCell = bd.Rows[0].Cells[0];
            Call(f, "dgvBatchDetails_KeyPress", null, new KeyPressEventArgs('\r'));
            // The dates are cleared only after the batch is picked, so the line goes in with empty
            // boxes whatever the batch pick had put there.
            if (undated) { Ctl<TextBox>(f, "txtMfg").Text = ""; Ctl<TextBox>(f, "txtExp").Text = ""; }
            // Quantity and rate are set as text, the way the user types them; the screen parses
            // them when the line is committed.
            Ctl<TextBox>(f, "txtQty").Text = qty;
            Ctl<TextBox>(f, "txtRate").Text = rate;
            // PageDown on the tab control commits the entry boxes as a line of dgv1; the tests
            // count dgv1's rows with a product code to check this.
            Call(f, "tabControl1_KeyDown", null, new KeyEventArgs(Keys.PageDown));
        }

        /// <summary>
        /// Builds an unsaved wholesale invoice of 2 x SALE PROD A at 100 and 1 x SALE PROD B at 50,
        /// for 250 before tax, for the seeded party in the seeded store. Index 1 of cbInvoiceType
        /// is wholesale, and index 0 is Retail.
        /// </summary>
        static frmSale NewInvoice(string payType)
        {
            var f = Open();
            Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
            Ctl<ComboBox>(f, "cbInvoiceType").SelectedIndex = 1;
            Ctl<ComboBox>(f, "cbPayType").Text = payType;
            Ctl<TextBox>(f, "txtParty").Text = "SALE PARTY";
            AddProduct(f, "SALE PROD A", "2", "100");
            AddProduct(f, "SALE PROD B", "1", "50");
            return f;
        }

        /// <summary>
        /// Returns the first value of a query as text through the program's FindCode. Counts
        /// therefore compare as "1", and decimal columns come back in the database's text form,
        /// such as "0.00".
        /// </summary>
        static string One(string sql) => GeneralClass.FindCode(sql, "t");

        /// <summary>Saves a wholesale invoice of the two products for the party; returns its number.</summary>
        internal static string SaveInvoice(string payType)
        {
            var f = NewInvoice(payType);
            // The number is read from the screen before SAVE, and the count query below ties the
            // saved header row to it.
            string inv = Ctl<TextBox>(f, "txtInvoice").Text;
            Call(f, "SAVE");
            f.Close();
            // Exactly one header row with that number must exist; if not, the message lists the
            // invoice number and the dialogs the save raised.
            Assert.True(One("Select count(*) from tSale where SalInvoiceNo='" + inv + "'") == "1", inv + ": " + string.Join(" | ", Dialogs.Shown));
            return inv;
        }

        /// <summary>
        /// BillChallanMode is set after Open, since Ready's settings load comes first. It tells
        /// BillOpen the number is an invoice; the challan tests set "Challan" instead.
        /// </summary>
        internal static frmSale OpenInvoice(string inv)
        {
            var f = Open();
            GeneralClass.BillChallanMode = "Invoice";
            Call(f, "BillOpen", inv);
            return f;
        }

        /// <summary>
        /// A credit invoice writes one header row, one detail row per line, a stock-out entry per
        /// product, and a party-ledger total equal to the grand total.
        /// </summary>
        [Fact]
        public void CreditInvoiceWritesDetailStockAndPartyLedger()
        {
            string inv = SaveInvoice("Credit");
            Assert.Equal("Credit", One("Select SalPayType from tSale where SalInvoiceNo='" + inv + "'"));
            // LDG70001 is the code SaleData seeds for SALE PARTY, so the header carries the party
            // picked by name.
            Assert.Equal("LDG70001", One("Select SalLdgCode from tSale where SalInvoiceNo='" + inv + "'"));
            Assert.Equal("2", One("Select count(*) from tSaleDetail where SalInvoiceNo='" + inv + "'"));
            // Sales are summed per product over this invoice's stock rows: 2 of PRD70001 and 1 of
            // PRD70002, matching the quantities typed in NewInvoice.
            Assert.Equal(2m, Convert.ToDecimal(One("Select SUM(PrdlSaleQty) from tProductLedger where PrdlTranNo='" + inv + "' and PrdlPrdCode='PRD70001'")));
            Assert.Equal(1m, Convert.ToDecimal(One("Select SUM(PrdlSaleQty) from tProductLedger where PrdlTranNo='" + inv + "' and PrdlPrdCode='PRD70002'")));
            // 2 x 100 + 1 x 50 and 12% tax on it
            Assert.Equal(250m, Convert.ToDecimal(One("Select SalTotalAmount from tSale where SalInvoiceNo='" + inv + "'")));
            // 12% of 250 is 30.
            Assert.Equal(30m, Convert.ToDecimal(One("Select SalTax from tSale where SalInvoiceNo='" + inv + "'")));
            // The party's ledger rows for this invoice add up to the header's grand total,
            // whatever rounding the screen applies.
            Assert.Equal(Convert.ToDecimal(One("Select SalGrandTotal from tSale where SalInvoiceNo='" + inv + "'")),
                Convert.ToDecimal(One("Select SUM(PLsTotal) from tPartyLedger where PLTranNo='" + inv + "' and PLLdgCode='LDG70001'")));
        }

        /// <summary>
        /// Two products under different sales taxes: each rate row of the tax grid posts its tax
        /// to its own tax's ledgers.
        /// </summary>
        [Fact]
        public void InvoiceOfTwoTaxesPostsEachTaxToItsOwnLedgers()
        {
            // A second sales tax, 5%, whose ledger codes (LDG70016 to LDG70018) differ from those
            // of the 12% tax (LDG70006 to LDG70008). This makes the postings of the two taxes
            // separable by ledger.
            GeneralClass.InsUpDeleCall("Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax, TaxPerSgst, TaxPerCgst, TaxPerIgst, CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode) values ('COID1001', 'TAX70002', 'Sales', 'GST 5% SALE', 5, 'LDG70015', 'LDG70016', 2.5, 2.5, 5, 'LDG70015', 'LDG70017', 'LDG70015', 'LDG70018')");
            // A product taxed at the 5% rate and given its own opening stock in the next
            // statement, so it can be picked like the seeded products.
            GeneralClass.InsUpDeleCall("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, CompMkt, TaxCode, TaxCodeS, TaxOnS, TaxMrpTypeS, QtyBox, MRP, SaleRate, PrdStatus) values ('COID1001', 'PRD70003', 'SALE FIVE PROD', '1', 'UNT70001', 'CMK70001', 'TAX70002', 'TAX70002', 'Trade', 'Exclusive', 1, 60, 50, 'Active')");
            GeneralClass.InsUpDeleCall("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurRate, PrdlPurQty, PrdlSaleQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlTranType, StoreCode) values ('COID1001', 'PRD70003', 'OP', '2026-04-01', 40, 1000, 0, 'B3', '2026-01-01', '2028-01-28', 50, 40, 60, 'Opening', 'STR70001')");
            try
            {
                // Same set-up as NewInvoice, but with one line at 12% and one at 5% instead of the
                // two 12% products.
                var f = Open();
                Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
                Ctl<ComboBox>(f, "cbInvoiceType").SelectedIndex = 1;
                Ctl<ComboBox>(f, "cbPayType").Text = "Credit";
                Ctl<TextBox>(f, "txtParty").Text = "SALE PARTY";
                AddProduct(f, "SALE PROD A", "1", "100");
                AddProduct(f, "SALE FIVE PROD", "2", "50");
                string inv = Ctl<TextBox>(f, "txtInvoice").Text;
                Call(f, "SAVE");
                f.Close();
                // Sums the credits posted for this invoice to the listed ledgers. The leading "0"
                // leaves a decimal such as 12.00 unchanged and gives 0 when the query returns no
                // text.
                Func<string, decimal> posted = l => Convert.ToDecimal("0" + One("Select SUM(PLCredit) from tPartyLedger where PLTranNo='" + inv + "' and PLLdgCode in (" + l + ")"));
                Assert.True(One("Select count(*) from tSale where SalInvoiceNo='" + inv + "'") == "1", inv + ": " + string.Join(" | ", Dialogs.Shown));
                // 12% of 100 and 5% of 2 x 50
                Assert.Equal(12m, posted("'LDG70006', 'LDG70007', 'LDG70008'"));
                // TAX70002's line is 2 x 50 = 100 at 5%, so 5 must land on its own three ledgers
                // and none of it on the 12% ones.
                Assert.Equal(5m, posted("'LDG70016', 'LDG70017', 'LDG70018'"));
            }
            finally
            {
                // The product and the tax are removed even when an assertion fails, so later tests
                // see only the seeded 12% tax and products.
                GeneralClass.InsUpDeleCall("Delete from mProduct Where PrdCode='PRD70003'");
                GeneralClass.InsUpDeleCall("Delete from mTax Where TaxCode='TAX70002'");
            }
        }

        /// <summary>
        /// A cash invoice is saved with pay type Cash; the full ledger checks are done in the
        /// credit test.
        /// </summary>
        [Fact]
        public void CashInvoiceIsSaved()
        {
            string inv = SaveInvoice("Cash");
            Assert.Equal("Cash", One("Select SalPayType from tSale where SalInvoiceNo='" + inv + "'"));
        }

        /// <summary>
        /// LIST fills dgvList without raising any dialog, and the first column of one of its rows
        /// is the invoice just saved.
        /// </summary>
        [Fact]
        public void InvoiceIsListed()
        {
            string inv = SaveInvoice("Credit");
            var f = Open();
            Call(f, "LIST");
            Assert.Empty(Dialogs.Shown);
            var list = Ctl<DataGridView>(f, "dgvList");
            // Column 0 of the list holds invoice numbers; Convert.ToString turns a null cell into
            // an empty string, so blank rows do not throw.
            Assert.Contains(inv, list.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)));
            f.Close();
        }

        /// <summary>Enter pressed in a grid: the key's down and character messages, as the keyboard sends them.</summary>
        static void PressEnter(DataGridView g)
        {
            // WndProc is protected on Control, so it is fetched by reflection to deliver messages
            // the way the message loop would.
            var wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // 0x100 is WM_KEYDOWN carrying the Enter key and 0x102 is WM_CHAR carrying '\r', sent
            // in the order a real keypress produces them.
            foreach (var m in new[] { Message.Create(g.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero), Message.Create(g.Handle, 0x102, (IntPtr)'\r', IntPtr.Zero) })
            {
                // A copy is needed because a foreach iteration variable is read-only and cannot be
                // passed by ref.
                var msg = m;
                // PreProcessMessage gives the grid its dialog-key handling first, as the message
                // loop does. Only a message the grid does not consume there goes on to WndProc, so
                // both paths a real Enter can take are exercised.
                if (!g.PreProcessMessage(ref msg)) wndProc.Invoke(g, new object[] { msg });
            }
        }

        /// <summary>Enter on an invoice of the list, the first or the last, opens that invoice.</summary>
        [Fact]
        public void EnterInTheListOpensTheInvoiceItIsPressedOn()
        {
            // Two invoices make sure the list has at least two rows, so the first row and the last
            // are different invoices.
            SaveInvoice("Credit");
            SaveInvoice("Credit");
            var f = Open();
            Call(f, "LIST");
            var list = Ctl<DataGridView>(f, "dgvList");
            // Row 0 and the last row are both tried; the last row is where Enter has no next row
            // to move to.
            foreach (int row in new[] { 0, list.Rows.Count - 1 })
            {
                // The list is reloaded before each press, so the second press starts from a
                // freshly filled list just like the first.
                Call(f, "LIST");
                list.CurrentCell = list.Rows[row].Cells[0];
                // The expected number is read from the row before Enter is pressed on it.
                string inv = list.Rows[row].Cells[0].Value.ToString();
                Dialogs.Answer(() => PressEnter(list));
                // The invoice opened must be the one under the current cell, not a neighbouring
                // row.
                Assert.Equal(inv, Ctl<TextBox>(f, "txtInvoice").Text);
            }
            f.Close();
        }

        /// <summary>
        /// Reopening an invoice brings back its lines and party, and MODIFY saves a changed remark,
        /// counts one modification and rewrites the lines without duplicating them.
        /// </summary>
        [Fact]
        public void InvoiceIsOpenedAndModified()
        {
            string inv = SaveInvoice("Credit");
            var f = OpenInvoice(inv);
            // Rows without a product code, such as the grid's blank row, are left out, so 2 means
            // both saved lines came back.
            Assert.Equal(2, Ctl<DataGridView>(f, "dgv1").Rows.Cast<DataGridViewRow>().Count(r => r.Cells["DcPrdCode"].Value != null));
            Assert.Equal("SALE PARTY", Ctl<TextBox>(f, "txtParty").Text);
            Ctl<TextBox>(f, "txtRemarks").Text = "CHANGED";
            Call(f, "MODIFY");
            f.Close();
            Assert.True(One("Select SalRemarks from tSale where SalInvoiceNo='" + inv + "'") == "CHANGED", string.Join(" | ", Dialogs.Shown));
            // The first MODIFY of a fresh invoice gives it modify number 1.
            Assert.Equal("1", One("Select SalModifyNo from tSale where SalInvoiceNo='" + inv + "'"));
            // Still two detail rows after MODIFY, so the old lines are not left beside the
            // rewritten ones.
            Assert.Equal("2", One("Select count(*) from tSaleDetail where SalInvoiceNo='" + inv + "'"));
        }

        [Fact]
        public void InvoiceIsOpenedWithItsTaxes()
        {
            // A reopened invoice fills the tax grid from the saved data. The check is on the name
            // in cell 0 and the percentage in cell 3 of the first row.
            string inv = SaveInvoice("Credit");
            var f = OpenInvoice(inv);
            var t = Ctl<DataGridView>(f, "dgvTaxDetails").Rows[0];
            string shown = t.Cells[0].Value + "|" + t.Cells[3].Value;
            f.Close();
            // Both lines use GST 12% SALE, so one rate row is expected, with the rate in two
            // decimals.
            Assert.True(shown == "GST 12% SALE|12.00", shown + ": " + string.Join(" | ", Dialogs.Shown));
        }

        [Fact]
        public void ChallanWritesDetailAndStock()
        {
            // A sale challan of the same two lines writes a challan detail row per line and
            // stock-out entries typed Sale Challan in the chosen store.
            var f = Open();
            Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
            // Index 1 of cbSaTypeBCH selects the challan. Setting SelectedIndex from code does not
            // raise Leave, so the Leave handler is called directly to switch the screen.
            Ctl<ComboBox>(f, "cbSaTypeBCH").SelectedIndex = 1;
            Call(f, "cbSaTypeBCH_Leave", null, EventArgs.Empty);
            Ctl<TextBox>(f, "txtParty").Text = "SALE PARTY";
            AddProduct(f, "SALE PROD A", "2", "100");
            AddProduct(f, "SALE PROD B", "1", "50");
            string no = Ctl<TextBox>(f, "txtInvoice").Text;
            Call(f, "SAVE");
            f.Close();
            Assert.True(One("Select count(*) from tSaleChallanDetail where SchChallanNo='" + no + "'") == "2", no + ": " + string.Join(" | ", Dialogs.Shown));
            // 2 + 1 pieces leave STR70001 under this challan number.
            Assert.Equal(3m, Convert.ToDecimal(One("Select SUM(PrdlSaleQty) from tProductLedger where PrdlTranNo='" + no + "' and PrdlTranType='Sale Challan' and StoreCode='STR70001'")));
        }

        [Fact]
        public void InvoiceIsDeleted()
        {
            // DELETE on a reopened invoice removes both the header row and its detail rows.
            string inv = SaveInvoice("Credit");
            var f = OpenInvoice(inv);
            Call(f, "DELETE");
            // Whether a reason is asked for depends on the settings, so the panel is filled only
            // when it is shown. Return in the reason box is what finishes the delete.
            if (Ctl<Panel>(f, "pnlReasonOfDeletion").Visible)
            {
                Ctl<TextBox>(f, "txtReasonOfDelete").Text = "WRONG PARTY";
                Call(f, "txtReasonOfDelete_KeyDown", null, new KeyEventArgs(Keys.Return));
            }
            f.Close();
            Assert.True(One("Select count(*) from tSale where SalInvoiceNo='" + inv + "'") == "0", string.Join(" | ", Dialogs.Shown));
            Assert.Equal("0", One("Select count(*) from tSaleDetail where SalInvoiceNo='" + inv + "'"));
        }

        /// <summary>A product of its own for the lines left without dates, whose stock rows they part.</summary>
        static void AddPlainItem()
        {
            // A product with its own opening stock in STR70001. Its lines can be left without
            // dates without touching the stock rows of the seeded products.
            GeneralClass.InsUpDeleCall("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, CompMkt, TaxCode, TaxCodeS, TaxOnS, TaxMrpTypeS, QtyBox, MRP, SaleRate, PrdStatus) values ('COID1001', 'PRD70011', 'PLAIN ITEM', '1', 'UNT70001', 'CMK70001', 'TAX70001', 'TAX70001', 'Trade', 'Exclusive', 1, 60, 50, 'Active')");
            GeneralClass.InsUpDeleCall("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurRate, PrdlPurQty, PrdlSaleQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlTranType, StoreCode) values ('COID1001', 'PRD70011', 'OP', '2026-04-01', 40, 1000, 0, 'B11', '2026-01-01', '2028-01-28', 50, 40, 60, 'Opening', 'STR70001')");
        }

        static void RemovePlainItem()
        {
            // Its stock rows are deleted by product code alone, so the sale rows a test added for
            // it go as well.
            GeneralClass.InsUpDeleCall("Delete from mProduct Where PrdCode='PRD70011'");
            GeneralClass.InsUpDeleCall("Delete from tProductLedger Where PrdlPrdCode='PRD70011'");
        }

        /// <summary>Saves a challan of the lines for the party; returns its number.</summary>
        static string SaveChallan(frmSale f, Action lines)
        {
            // Same steps as the challan test: store, challan type with its Leave handler, then
            // party, before the caller's lines.
            Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
            Ctl<ComboBox>(f, "cbSaTypeBCH").SelectedIndex = 1;
            Call(f, "cbSaTypeBCH_Leave", null, EventArgs.Empty);
            Ctl<TextBox>(f, "txtParty").Text = "SALE PARTY";
            // The caller adds the lines here, after the party and before the number is read.
            lines();
            string no = Ctl<TextBox>(f, "txtInvoice").Text;
            Call(f, "SAVE");
            f.Close();
            // Only the header table is checked here; callers check detail, stock and bundle rows
            // themselves.
            Assert.True(One("Select count(*) from tSaleChallan where SchChallanNo='" + no + "'") == "1", no + ": " + string.Join(" | ", Dialogs.Shown));
            return no;
        }

        /// <summary>Saves a challan of product A, dated, and the plain item without dates; returns its number.</summary>
        static string SaveChallanOfADatedAndAnUndatedLine(frmSale f) =>
            SaveChallan(f, () => { AddProduct(f, "SALE PROD A", "2", "100"); AddProduct(f, "PLAIN ITEM", "1", "50", true); });

        /// <summary>
        /// A challan line whose manufacture and expiry boxes are empty: the line and its stock
        /// carry the blank dates, 1900-01-01 and 1900-01-28.
        /// </summary>
        [Fact]
        public void ChallanLineWithoutDatesTakesTheBlankDates()
        {
            // The plain item is added before the challan and removed in finally, whatever the
            // assertions do.
            AddPlainItem();
            try
            {
                string no = SaveChallanOfADatedAndAnUndatedLine(Open());
                // Only the plain item's detail line is read, so product A's dated line does not
                // affect the check.
                Assert.Equal("1900/01/01|1900/01/28", One("Select Concat(SchMfg, '|', SchExp) from tSaleChallanDetail where SchChallanNo='" + no + "' and SchPrdCode='PRD70011'"));
                // Exactly one stock row of this challan for the plain item carries the blank
                // dates.
                Assert.Equal("1", One("Select count(*) from tProductLedger where PrdlTranNo='" + no + "' and PrdlPrdCode='PRD70011' and PrdlMfg='1900-01-01' and PrdlExp='1900-01-28'"));
            }
            finally { RemovePlainItem(); }
        }

        /// <summary>
        /// With bundles in use, an invoice of a dated line and a line without dates: each bundle
        /// detail row carries the dates of its own line.
        /// </summary>
        [Fact]
        public void InvoiceBundleDetailCarriesEachLinesOwnDates()
        {
            // The same dated-plus-undated pair on an invoice, with bundles on: one bundle row per
            // line must match its detail line.
            AddPlainItem();
            try
            {
                // BundleReqrd is set through Open's action, so it is already in place when the
                // form is built.
                var f = Open(() => GeneralClass.BundleReqrd = "True");
                Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
                Ctl<ComboBox>(f, "cbInvoiceType").SelectedIndex = 1;
                Ctl<ComboBox>(f, "cbPayType").Text = "Credit";
                Ctl<TextBox>(f, "txtParty").Text = "SALE PARTY";
                AddProduct(f, "SALE PROD A", "2", "100");
                AddProduct(f, "PLAIN ITEM", "1", "50", true);
                string inv = Ctl<TextBox>(f, "txtInvoice").Text;
                Call(f, "SAVE");
                f.Close();
                // Two lines give two bundle rows.
                Assert.True(One("Select count(*) from tSaleBundleDetail where SalInvoiceNo='" + inv + "'") == "2", inv + ": " + string.Join(" | ", Dialogs.Shown));
                // Each bundle row is joined to the detail row with the same serial. Any difference
                // in manufacture date, expiry date or store counts as a mismatch, and zero
                // mismatches are expected. A NULL on either side makes the comparison unknown, so
                // such a row is not counted.
                Assert.Equal("0", One("Select count(*) from tSaleBundleDetail b join tSaleDetail d on d.SalInvoiceNo=b.SalInvoiceNo and d.SalSerial=b.sbSerial"
                    + " where b.SalInvoiceNo='" + inv + "' and (b.sbMfg<>d.SalMfg or b.sbExp<>d.SalExp or b.sbStore<>d.SalStore)"));
            }
            finally { RemovePlainItem(); }
        }

        /// <summary>
        /// With bundles in use, a challan of a dated line and a line without dates: each bundle
        /// detail row carries the dates of its own line.
        /// </summary>
        [Fact]
        public void ChallanBundleDetailCarriesEachLinesOwnDates()
        {
            // The challan version of the bundle check, built with the shared helper.
            AddPlainItem();
            try
            {
                string no = SaveChallanOfADatedAndAnUndatedLine(Open(() => GeneralClass.BundleReqrd = "True"));
                Assert.Equal("2", One("Select count(*) from tSaleChallanBundleDetail where SchChallanNo='" + no + "'"));
                // The same serial join on the challan's bundle and detail tables, with scb and Sch
                // columns in place of sb and Sal.
                Assert.Equal("0", One("Select count(*) from tSaleChallanBundleDetail b join tSaleChallanDetail d on d.SchChallanNo=b.SchChallanNo and d.SchSerial=b.scbSerial"
                    + " where b.SchChallanNo='" + no + "' and (b.scbMfg<>d.SchMfg or b.scbExp<>d.SchExp or b.scbStore<>d.SchStore)"));
            }
            finally { RemovePlainItem(); }
        }

        /// <summary>
        /// An invoice made from a challan, whose delete fails at a later step: the challan stays
        /// linked to the invoice and gets no second stock entry.
        /// </summary>
        [Fact]
        public void InvoiceFromAChallanWhoseDeleteFailsKeepsTheChallanAsItWas()
        {
            // The challan is saved on its own form; SaveChallan closes that form before the
            // invoice is made.
            var c = Open();
            string ch = SaveChallan(c, () => AddProduct(c, "SALE PROD A", "2", "100"));
            // The invoice has the same product as the challan, plus product B. The two are then
            // linked by hand in both directions, as a challan made into a bill would be.
            string inv = SaveInvoice("Credit");
            GeneralClass.InsUpDeleCall("Update tSaleChallan set SchInvoiceNo='" + inv + "' Where SchChallanNo='" + ch + "'");
            GeneralClass.InsUpDeleCall("Update tSale set SalChallanNo='" + ch + "' Where SalInvoiceNo='" + inv + "'");
            // Number of stock rows under the challan number before the delete. A delete that put
            // the challan's stock back in twice would change this count.
            string stock = One("Select count(*) from tProductLedger where PrdlTranNo='" + ch + "'");
            // the invoice's lines can't be deleted, as when another user holds them
            GeneralClass.InsUpDeleCall("Create Trigger tSaleDetailHeld Before Delete On tSaleDetail For Each Row Signal SQLSTATE '45000' Set MESSAGE_TEXT = 'Lines held'");
            // The MySQL trigger is dropped in finally, so no later test is left unable to delete
            // sale lines.
            try
            {
                var f = OpenInvoice(inv);
                // Set after Open so the reason prompt is skipped and DELETE runs straight into the
                // failing line delete.
                GeneralClass.AskDeleteReasonInSaleReqrd = false;
                // The screen is expected to handle the failure itself; any exception it lets out
                // fails the test through Call.
                Call(f, "DELETE");
                f.Close();
            }
            finally { GeneralClass.InsUpDeleCall("Drop Trigger tSaleDetailHeld"); }
            // The header survives the failed delete.
            Assert.True(One("Select count(*) from tSale where SalInvoiceNo='" + inv + "'") == "1", string.Join(" | ", Dialogs.Shown));
            // The challan still points at the invoice.
            Assert.Equal(inv, One("Select SchInvoiceNo from tSaleChallan where SchChallanNo='" + ch + "'"));
            // The challan's stock rows are as many as before the delete was tried.
            Assert.Equal(stock, One("Select count(*) from tProductLedger where PrdlTranNo='" + ch + "'"));
        }

        /// <summary>
        /// Under product-wise tax, an order of two products with no excise code, the second with
        /// no tax code either, made into a bill: both lines come over, each with its own tax.
        /// </summary>
        [Fact]
        public void OrderMadeIntoABillTakesTheLinesOfProductsWithoutATaxOrExciseCode()
        {
            // Order SO/7001 holds 2 of PRD70001 at 100 and 1 of PRD70002 at 50, each with its
            // pending quantity equal to its ordered quantity.
            GeneralClass.InsUpDeleCall("Insert into tSaleOrderDetail (CompId, SoOrderNo, SoSerial, SoPrdCode, SoQty, SoDisc, SoRate, SoPQty) values ('COID1001', 'SO/7001', 1, 'PRD70001', 2, 0, 100, 2), ('COID1001', 'SO/7001', 2, 'PRD70002', 1, 0, 50, 1)");
            // PRD70002 loses its sales tax code for the test; finally gives it back TAX70001.
            GeneralClass.InsUpDeleCall("Update mProduct set TaxCodeS=NULL Where PrdCode='PRD70002'");
            try
            {
                // Tax per product (PROD), set before the form is built.
                var f = Open(() => GeneralClass.CompTaxType = "PROD");
                Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
                // The order is placed in the list of documents for billing, already ticked, as if
                // the user had picked it. The columns are tick, number, date, amount and
                // reference.
                Ctl<DataGridView>(f, "dgvChallanListForBill").Rows.Add(true, "SO/7001", "01/05/2026", "250", "PO-1");
                // UpdateOrderToBill turns each ticked entry's lines into bill lines.
                Call(f, "UpdateOrderToBill");
                Assert.Empty(Dialogs.Shown);
                // Each line of dgv1 with a product code becomes "code|tax|tax amount";
                // Convert.ToDecimal gives 0 for a null amount.
                var lines = Ctl<DataGridView>(f, "dgv1").Rows.Cast<DataGridViewRow>().Where(r => r.Cells["DcPrdCode"].Value != null)
                    .Select(r => r.Cells["DcPrdCode"].Value + "|" + r.Cells["DcTax"].Value + "|" + Convert.ToDecimal(r.Cells["DcTaxAmt"].Value));
                // PRD70001 gets GST 12% SALE and 12% of 2 x 100 = 24; PRD70002 has no tax code, so
                // it gets an empty tax and 0. Both lines must come over, in order.
                Assert.Equal("PRD70001|GST 12% SALE|24,PRD70002||0", string.Join(",", lines));
                f.Close();
            }
            finally
            {
                GeneralClass.InsUpDeleCall("Delete from tSaleOrderDetail Where SoOrderNo='SO/7001'");
                GeneralClass.InsUpDeleCall("Update mProduct set TaxCodeS='TAX70001' Where PrdCode='PRD70002'");
            }
        }

        [Fact]
        public void InvoiceIsPrinted()
        {
            // PRINT opens the sale report form for the reopened invoice.
            string inv = SaveInvoice("Credit");
            var f = OpenInvoice(inv);
            Call(f, "PRINT");
            // The most recently opened RptSale is the one this PRINT made.
            var rpt = Application.OpenForms.OfType<RptSale>().Last();
            var viewer = rpt.Controls.Find("crystalReportViewer1", true).Single();
            // The viewer's child grid named rows carries the report data as a DataTable; reading
            // it checks which rows the report was given.
            var rows = ((DataGridView)viewer.Controls["rows"]).DataSource as DataTable;
            rpt.Close(); f.Close();
            Assert.NotNull(rows);
            Assert.NotEmpty(rows.Rows);
            // Every report row belongs to this invoice, so no other invoice's lines leak into the
            // print.
            Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal(inv, r["SalInvoiceNo"].ToString()));
        }

        /// <summary>
        /// A wholesale invoice picked in the list and printed while the screen's invoice type
        /// box shows Retail: the wholesale layout is printed.
        /// </summary>
        [Fact]
        public void WholesaleInvoicePickedInTheListPrintsTheWholesaleLayout()
        {
            string inv = SaveInvoice("Credit");
            var f = Open();
            // Both switched off after Open so PRINT goes straight to a report form without
            // printing directly or asking for details.
            GeneralClass.DirectPrintReqrd = "False";
            GeneralClass.AskPrintDetailReqrd = "False";
            // Index 0 is Retail, while the invoice picked below was saved as wholesale.
            Ctl<ComboBox>(f, "cbInvoiceType").SelectedIndex = 0;
            Call(f, "LIST");
            var list = Ctl<DataGridView>(f, "dgvList");
            // The current cell moves to the list row of the saved invoice; First throws if it is
            // not listed.
            list.CurrentCell = list.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == inv).Cells[0];
            Call(f, "PRINT");
            // Read before closing, since closing the forms changes OpenForms.
            bool retail = Application.OpenForms.OfType<RptSaleRetail>().Any();
            // ToList copies the matches first, because closing a form removes it from OpenForms
            // while it is being enumerated, and the enumeration would then throw.
            foreach (var r in Application.OpenForms.OfType<Form>().Where(x => x is RptSale || x is RptSaleRetail).ToList()) r.Close();
            f.Close();
            Assert.False(retail, string.Join(" | ", Dialogs.Shown));
            // repvar holds the number that was printed, so this also checks the picked invoice was
            // the one printed.
            Assert.Equal(inv, GeneralClass.repvar);
        }

        [Fact]
        public void BillByBillPartyHoldingACreditIsAdjustedAgainstIt()
        {
            // The thread culture is en-IN before the form opens, so the screen's number and date
            // text is made and parsed under that culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            var f = Open();
            Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
            Ctl<ComboBox>(f, "cbInvoiceType").SelectedIndex = 1;
            Ctl<ComboBox>(f, "cbPayType").Text = "Credit";
            // SALE BBB PARTY is the Bill By Bill party seeded with an 80 credit from return
            // SR/7001.
            Ctl<TextBox>(f, "txtParty").Text = "SALE BBB PARTY";
            AddProduct(f, "SALE PROD A", "1", "100");
            string inv = Ctl<TextBox>(f, "txtInvoice").Text;
            // 1 x 100 plus 12% tax gives 112. Saving a Bill By Bill party's bill opens the dues
            // panel, which the following steps fill.
            Call(f, "SAVE");   // 112: 80 against the return's credit, 32 left on the bill
            var adj = Ctl<DataGridView>(f, "dgvDueAdjustList"); var dues = Ctl<DataGridView>(f, "dgvDuesList");
            // Row 0 is set to Adj Ref, and Return in the grid acts on it, bringing up the party's
            // dues list.
            adj.Rows[0].Cells[0].Value = "Adj Ref";
            Call(f, "dgvDueAdjustList_PreviewKeyDown", adj, new PreviewKeyDownEventArgs(Keys.Return));
            dues.CurrentCell = dues.Rows[0].Cells[0];
            // Enter on the first due, the return's credit, adjusts the bill against it.
            Call(f, "dgvDuesList_KeyPress", dues, new KeyPressEventArgs('\r'));
            // Row 1 takes New Ref for whatever the adjustment left, then Return is pressed again.
            adj.Rows[1].Cells[0].Value = "New Ref";
            Call(f, "dgvDueAdjustList_PreviewKeyDown", adj, new PreviewKeyDownEventArgs(Keys.Return));
            // The panel's Save writes the adjustment rows.
            Call(f, "btnSave_Click", null, EventArgs.Empty);
            f.Close();
            // The return's credit minus what was taken from it is 0, so all 80 was used.
            Assert.True("0.00" == One("Select Sum(PlaCredit)-Sum(PlaDebit) from tParLedgBillAdjust where PlaInvoiceNo='SR/7001'"), string.Join(" | ", Dialogs.Shown));
            // The bill's own New Ref carries the rest: 112 - 80 = 32.
            Assert.Equal("32.00", One("Select Sum(PlaDebit) from tParLedgBillAdjust where PlaInvoiceNo='" + inv + "' and PlaRefType='New Ref'"));
        }

        /// <summary>
        /// A Bill By Bill party with a sale return's credit of 80, and a credit bill of 112 saved
        /// for it; the dues panel is left open.
        /// </summary>
        static frmSale SaveBillByBillPartysBill(string ldg, string party, string ret, out string inv)
        {
            // Same culture as the test above, so the amounts go through the same formatting.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            // Each caller passes fresh codes for the ledger and the return, so the seeded SR/7001
            // credit is not shared between tests.
            GeneralClass.InsUpDeleCall("Insert into mLedger (CompID, LdgCode, Party, SttCode, BalanceType, CrDays) values ('COID1001', '" + ldg + "', '" + party + "', 'STT10001', 'Bill By Bill', 0)");
            // The row is inserted without a column list, so the values follow the table's column
            // order. The 80 here is the credit the bill is later set against.
            GeneralClass.InsUpDeleCall("Insert into tParLedgBillAdjust values ('COID1001', 'Sale Return', '" + ldg + "', '" + ret + "', '0', '" + ret + "', '2026-05-01', 80, 0, '', 'New Ref', '2026-05-01', 'FNY10001', 80, '2026-05-01')");
            var f = Open();
            Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
            Ctl<ComboBox>(f, "cbInvoiceType").SelectedIndex = 1;
            Ctl<ComboBox>(f, "cbPayType").Text = "Credit";
            Ctl<TextBox>(f, "txtParty").Text = party;
            AddProduct(f, "SALE PROD A", "1", "100");
            inv = Ctl<TextBox>(f, "txtInvoice").Text;
            // The form is returned still open after SAVE, so the caller can work the dues panel it
            // brought up.
            Call(f, "SAVE");   // 112: 80 against the credit, 32 left on the bill
            return f;
        }

        /// <summary>In the dues panel: Adj Ref against the return's credit, then New Ref for the rest.</summary>
        static void AdjustAgainstTheCredit(Form f)
        {
            // The same panel steps as the first Bill By Bill test: Adj Ref on row 0 and Return,
            // Enter on the first due, then New Ref on row 1 and Return. It does not save.
            var adj = Ctl<DataGridView>(f, "dgvDueAdjustList"); var dues = Ctl<DataGridView>(f, "dgvDuesList");
            adj.Rows[0].Cells[0].Value = "Adj Ref";
            Call(f, "dgvDueAdjustList_PreviewKeyDown", adj, new PreviewKeyDownEventArgs(Keys.Return));
            dues.CurrentCell = dues.Rows[0].Cells[0];
            Call(f, "dgvDuesList_KeyPress", dues, new KeyPressEventArgs('\r'));
            adj.Rows[1].Cells[0].Value = "New Ref";
            Call(f, "dgvDueAdjustList_PreviewKeyDown", adj, new PreviewKeyDownEventArgs(Keys.Return));
        }

        /// <summary>
        /// A Bill By Bill party's bill adjusted against its credit, reopened and a line added:
        /// Modify's dues panel is started over by Clear in the Ref cell, adjusted again, and the
        /// bill's balance follows the new amount.
        /// </summary>
        [Fact]
        public void BillByBillPartysBillModifiedIsAdjustedAgainAfterClear()
        {
            // Uses its own party and return SR/7002, so its sums cannot mix with SR/7001's.
            var f = SaveBillByBillPartysBill("LDG70010", "SALE BBB PARTY 2", "SR/7002", out string inv);
            // The adjustment and the panel save are kept together, because they run once for the
            // new bill and again after MODIFY.
            Action againstTheCredit = () => { AdjustAgainstTheCredit(f); Call(f, "btnSave_Click", null, EventArgs.Empty); };
            againstTheCredit();
            f.Close();
            // The saved bill is reopened in a new form, since the first one was closed.
            f = OpenInvoice(inv);
            AddProduct(f, "SALE PROD B", "1", "50");
            // Adding 1 x 50 gives 150, and 150 plus 12% is 168.
            Call(f, "MODIFY");   // 168: the panel holds the old 80 and 32
            var grid = Ctl<DataGridView>(f, "dgvDueAdjustList");
            // The last row of the adjustment grid is the one whose Ref cell is given Clear.
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
            // BeginEdit is needed so that EditingControl exists; the Ref cell's editor is a
            // ComboBox, and Clear is picked in it.
            grid.BeginEdit(false);
            ((ComboBox)grid.EditingControl).SelectedItem = "Clear";
            grid.EndEdit();
            // Return on the grid acts on Clear and starts the panel over.
            Call(f, "dgvDueAdjustList_PreviewKeyDown", grid, new PreviewKeyDownEventArgs(Keys.Return));
            // 80 is taken against the credit again, and the new New Ref is 168 - 80 = 88.
            againstTheCredit();
            f.Close();
            // The return's credit is used exactly once over the save and the modify, so its
            // balance is back to 0.
            Assert.True("0.00" == One("Select Sum(PlaCredit)-Sum(PlaDebit) from tParLedgBillAdjust where PlaInvoiceNo='SR/7002'"), string.Join(" | ", Dialogs.Shown));
            // The bill's New Ref follows the new total, 88, not the 32 of the first save.
            Assert.Equal("88.00", One("Select Sum(PlaDebit) from tParLedgBillAdjust where PlaInvoiceNo='" + inv + "' and PlaRefType='New Ref'"));
        }

        /// <summary>
        /// A Bill By Bill party's bill adjusted against its credit, the due date of the bill's own
        /// New Ref row cleared before the panel's Save: the save fails with its message and the
        /// bill keeps the adjustment rows it had.
        /// </summary>
        [Fact]
        public void AdjustmentSaveThatFailsKeepsTheBillsRows()
        {
            // Its own party and return, SR/7003, so this test's rows stand apart.
            var f = SaveBillByBillPartysBill("LDG70011", "SALE BBB PARTY 3", "SR/7003", out string inv);
            // All adjustment rows of this bill as one string, each as ref type and debit, sorted
            // by ref type. The string is compared before and after the failed save.
            Func<string> rows = () => One("Select group_concat(concat(PlaRefType, ' ', PlaDebit) order by PlaRefType separator ', ') from tParLedgBillAdjust where PlaTranNo='" + inv + "'");
            // Captured right after SAVE, before the panel is worked.
            string saved = rows();
            AdjustAgainstTheCredit(f);
            var adj = Ctl<DataGridView>(f, "dgvDueAdjustList");
            // Cell 2 of row 1 is the New Ref row's due date; it is emptied through the cell
            // editor, as typing would do.
            adj.CurrentCell = adj.Rows[1].Cells[2];   // the due date typed away
            adj.BeginEdit(false);
            adj.EditingControl.Text = "";
            adj.EndEdit();
            Call(f, "btnSave_Click", null, EventArgs.Empty);
            // The panel still open after Save shows the save did not finish.
            bool open = Ctl<Panel>(f, "pnlDuesAdjustment").Visible;
            f.Close();
            // The rows in the database equal the ones captured before, so the failed save did not
            // remove or replace any of them.
            Assert.True(saved == rows(), saved + " / " + rows() + ": " + string.Join(" | ", Dialogs.Shown));
            Assert.True(open);
        }

        /// <summary>
        /// Per-product tax under the VAT pattern: a saved invoice whose lines carry the NIL excise
        /// head is opened with that head on its lines, and a line taken back for editing brings
        /// its excise rate and the rest of its fields, with no error; a saved challan is opened
        /// with the head too.
        /// </summary>
        [Fact]
        public void InvoiceAndChallanUnderVatAreOpenedWithTheirLinesExcise()
        {
            string inv = SaveInvoice("Credit");
            // Every line of the saved invoice is given EXC10001, which the summary calls the NIL
            // head, directly in the database.
            GeneralClass.InsUpDeleCall("Update tSaleDetail set SalExcCode='EXC10001' Where SalInvoiceNo='" + inv + "'");
            var f = Open();
            // Per-product tax under VAT, set on the open form before BillOpen reads the invoice.
            GeneralClass.CompTaxType = "PROD"; GeneralClass.TaxPattern = "VAT";
            GeneralClass.BillChallanMode = "Invoice";
            Call(f, "BillOpen", inv);
            // Rows[1] is the second saved line, PRD70002.
            var line = Ctl<DataGridView>(f, "dgv1").Rows[1];
            string shown = line.Cells["DcPrdCode"].Value + "|" + line.Cells["DcExcise"].Value;
            // Row 0 is loaded back into the entry boxes, as picking a line for editing does.
            Call(f, "fillDetailsForRowModify", 0);
            // The excise rate and the entry type come back with the line.
            shown += "|" + Ctl<TextBox>(f, "txtProductExcise").Text + "|" + Ctl<ComboBox>(f, "cbEntryType").Text;
            f.Close();
            // The expected "PRD70002|NIL|0.00|Sale" must come with no dialog at all.
            Assert.True(shown == "PRD70002|NIL|0.00|Sale" && Dialogs.Shown.Count == 0, shown + ": " + string.Join(" | ", Dialogs.Shown));

            f = Open();
            // A challan of both products, saved on a fresh form.
            string no = SaveChallan(f, () => { AddProduct(f, "SALE PROD A", "2", "100"); AddProduct(f, "SALE PROD B", "1", "50"); });
            // The same head put on the challan's lines.
            GeneralClass.InsUpDeleCall("Update tSaleChallanDetail set SchExcCode='EXC10001' Where SchChallanNo='" + no + "'");
            f = Open();
            GeneralClass.CompTaxType = "PROD"; GeneralClass.TaxPattern = "VAT";
            // Challan mode plus the challan type, so BillOpen reads the number as a challan.
            GeneralClass.BillChallanMode = "Challan";
            Ctl<ComboBox>(f, "cbSaTypeBCH").SelectedIndex = 1;
            string error = null;
            // Call wraps the screen's exception with the dialog texts, so InnerException.Message
            // is the screen's own message and is kept for the assertion.
            try { Call(f, "BillOpen", no); } catch (Exception e) { error = e.InnerException.Message; }
            line = Ctl<DataGridView>(f, "dgv1").Rows[1];
            shown = line.Cells["DcPrdCode"].Value + "|" + line.Cells["DcExcise"].Value;
            f.Close();
            // The challan must open without an exception and show NIL on the PRD70002 line.
            Assert.True(error == null && shown == "PRD70002|NIL", no + " " + shown + " " + error + ": " + string.Join(" | ", Dialogs.Shown));
        }

        /// <summary>
        /// Bill-wise tax: a saved invoice is opened with the excise head and tax it was saved
        /// with.
        /// </summary>
        [Fact]
        public void BillWiseInvoiceIsOpenedWithItsExciseAndTax()
        {
            // Inserted only if missing, so this test and the excise-change test can each add it
            // without a duplicate key.
            GeneralClass.InsUpDeleCall("Insert into mExcise (CompId, ExcCode, ExciseName, TaxPer, ExcisePer) Select 'COID1001', 'EXC70001', 'EXCISE 5% SALE', 5, 5 From dual Where Not Exists (Select 1 From mExcise Where ExcCode='EXC70001')");
            // Bill-wise tax (BILL), given to Open so it applies before the form is built; the same
            // factory is reused for the reopen.
            Func<frmSale> billWise = () => Open(() => GeneralClass.CompTaxType = "BILL");
            var f = billWise();
            Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
            Ctl<ComboBox>(f, "cbInvoiceType").SelectedIndex = 1;
            Ctl<ComboBox>(f, "cbPayType").Text = "Credit";
            Ctl<TextBox>(f, "txtParty").Text = "SALE PARTY";
            Ctl<ComboBox>(f, "cbTax").Text = "GST 12% SALE";
            var excise = Ctl<ComboBox>(f, "cbExcise");
            // Choosing the excise runs the screen's selection handlers, so it happens inside
            // Dialogs.Answer like the other screen actions.
            Dialogs.Answer(() => excise.SelectedItem = "EXCISE 5% SALE");
            AddProduct(f, "SALE PROD A", "2", "100");
            string inv = Ctl<TextBox>(f, "txtInvoice").Text;
            Call(f, "SAVE");
            f.Close();
            // The saved header carries the excise code, EXC70001.
            Assert.True(One("Select SalExcCode from tSale where SalInvoiceNo='" + inv + "'") == "EXC70001", inv + ": " + string.Join(" | ", Dialogs.Shown));
            f = billWise();
            GeneralClass.BillChallanMode = "Invoice";
            Call(f, "BillOpen", inv);
            // After reopening, both boxes must show the saved excise and tax names.
            string shown = Ctl<ComboBox>(f, "cbExcise").Text + "|" + Ctl<ComboBox>(f, "cbTax").Text;
            f.Close();
            Assert.Equal("EXCISE 5% SALE|GST 12% SALE", shown);
        }

        /// <summary>
        /// With the second unit, two boxes of a product packed twelve to a box at 5 a piece, and
        /// an other discount of 0% entered: the line stays at 24 pieces, 120, whatever product
        /// heads the product master.
        /// </summary>
        [Fact]
        public void OtherDiscountKeepsTheLinesOwnBoxSize()
        {
            // Packed twelve to a box (QtyBox 12) at a sale rate of 5 per piece, with its own
            // opening stock added next.
            GeneralClass.InsUpDeleCall("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, CompMkt, TaxCode, TaxCodeS, TaxOnS, TaxMrpTypeS, QtyBox, MRP, SaleRate, PrdStatus) values ('COID1001', 'PRD70006', 'SALE DOZEN PROD', '1', 'UNT70001', 'CMK70001', 'TAX70001', 'TAX70001', 'Trade', 'Exclusive', 12, 6, 5, 'Active')");
            GeneralClass.InsUpDeleCall("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurRate, PrdlPurQty, PrdlSaleQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlTranType, StoreCode) values ('COID1001', 'PRD70006', 'OP', '2026-04-01', 4, 1000, 0, 'B6', '2026-01-01', '2028-01-28', 5, 4, 6, 'Opening', 'STR70001')");
            try
            {
                var f = Open();
                // Second unit on; set after Open, before the line is entered.
                GeneralClass.SecondUnitReqrd = "True";
                // ClassForLocVar is one of the snapshotted settings types, so this product master
                // is put back in Dispose.
                ClassForLocVar.dtProductMaster = GeneralClass.SelectionQuery(ClassForLocVar.QueryForProductMaster);   // as the main window loads it
                Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
                Ctl<ComboBox>(f, "cbInvoiceType").SelectedIndex = 1;
                Ctl<TextBox>(f, "txtParty").Text = "SALE PARTY";
                // Two boxes at 5 a piece: 2 x 12 x 5 = 120.
                AddProduct(f, "SALE DOZEN PROD", "2", "5");
                var line = Ctl<DataGridView>(f, "dgv1").Rows[0];
                string before = Convert.ToString(line.Cells["DcAmt"].Value);
                Ctl<TextBox>(f, "txtOtherDiscPer").Text = "0";
                // Enter in the other-discount box recalculates the lines; at 0% the amount must
                // stay 120.
                Call(f, "txtOtherDiscPer_KeyDown", null, new KeyEventArgs(Keys.Enter));
                string after = Convert.ToString(line.Cells["DcAmt"].Value);
                f.Close();
                // The first check makes sure the line was 120 before the recalculation, so the
                // second checks that nothing changed.
                Assert.True(decimal.Parse(before) == 120m, before + ": " + string.Join(" | ", Dialogs.Shown));
                Assert.True(decimal.Parse(after) == 120m, after + ": " + string.Join(" | ", Dialogs.Shown));
            }
            finally { GeneralClass.InsUpDeleCall("Delete from mProduct Where PrdCode='PRD70006'"); }
        }

        /// <summary>
        /// A line over the stock, Enter on its last box: the stock check's message, which the
        /// screen leaves to the program's start, is shown, no line is added and the sale goes on.
        /// </summary>
        [Fact]
        public void LineOverStockShowsTheChecksMessageAndTheSaleGoesOn()
        {
            // Binds the program's static ShowException to Application.ThreadException. An
            // exception thrown by a handler run from the message loop is handled there and its
            // message is shown, as at run time; the handler is removed in finally.
            var show = (System.Threading.ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(System.Threading.ThreadExceptionEventHandler), typeof(Program), "ShowException");
            Application.ThreadException += show;
            try
            {
                GeneralClass.InsUpDeleCall("Update mProduct set QtyCase=1 Where PrdCode='PRD70001'");   // Enter on the rate counts its cases
                var f = Open();
                Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
                Ctl<ComboBox>(f, "cbInvoiceType").SelectedIndex = 1;
                Ctl<TextBox>(f, "txtParty").Text = "SALE PARTY";
                Ctl<TextBox>(f, "txtProduct").Text = "SALE PROD A";
                var pd = Ctl<DataGridView>(f, "dgvProductDetails");
                pd.CurrentCell = pd.Rows[Math.Min(1, pd.Rows.Count - 1)].Cells[1];
                Call(f, "dgvProductDetails_KeyPress", null, new KeyPressEventArgs('\r'));
                var bd = Ctl<DataGridView>(f, "dgvBatchDetails");
                bd.CurrentCell = bd.Rows[0].Cells[0];
                Call(f, "dgvBatchDetails_KeyPress", null, new KeyPressEventArgs('\r'));
                // 100000 pieces is far over the 1000 in opening stock.
                Ctl<TextBox>(f, "txtQty").Text = "100000";
                // Return on the rate box moves on to the remark boxes.
                Call(f, "txtRate_KeyDown", null, new KeyEventArgs(Keys.Return));
                // Enter typed in the second remark box (WM_CHAR), handled in the screen's message loop
                var ui = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
                var post = ui.GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).First(m => m.Name == "PostMessage");
                var box = Ctl<TextBox>(f, "txtProdRemark2");
                // The message parameter is an enum, so 0x0102 (WM_CHAR) is converted with
                // Enum.ToObject, and the wParam 13 is the Enter character. The message is posted
                // and then DoEvents dispatches it, so the handler runs inside the message loop,
                // where ThreadException catches what it throws.
                Dialogs.Answer(() => { post.Invoke(null, new object[] { box.Handle, Enum.ToObject(post.GetParameters()[1].ParameterType, 0x0102), (IntPtr)13, IntPtr.Zero }); Application.DoEvents(); });
                var grid = Ctl<DataGridView>(f, "dgv1");
                // The stock check's text must appear among the dialogs.
                Assert.True(Dialogs.Shown.Contains("Quantity Should be Less than or Equal To Available Quantity"), string.Join(" | ", Dialogs.Shown));
                // No line with a product code was added.
                Assert.Equal(0, grid.Rows.Cast<DataGridViewRow>().Count(r => r.Cells["DcPrdCode"].Value != null));
                // 3 is within stock, so PageDown now adds the line; the sale goes on after the
                // failure.
                Ctl<TextBox>(f, "txtQty").Text = "3";
                Call(f, "tabControl1_KeyDown", null, new KeyEventArgs(Keys.PageDown));
                Assert.Equal(1, grid.Rows.Cast<DataGridViewRow>().Count(r => r.Cells["DcPrdCode"].Value != null));
                f.Close();
            }
            finally { Application.ThreadException -= show; }
        }

        /// <summary>
        /// The only product found for the typed name picked with Enter in the product list: the
        /// available quantity shown is that product's stock.
        /// </summary>
        [Fact]
        public void ProductPickedInTheListShowsItsOwnStock()
        {
            var f = Open();
            Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
            Ctl<ComboBox>(f, "cbInvoiceType").SelectedIndex = 1;
            Ctl<TextBox>(f, "txtParty").Text = "SALE PARTY";
            Ctl<TextBox>(f, "txtProduct").Text = "SALE PROD A";
            var pd = Ctl<DataGridView>(f, "dgvProductDetails");
            // Picks the same row AddProduct picks.
            pd.CurrentCell = pd.Rows[Math.Min(1, pd.Rows.Count - 1)].Cells[1];   // Enter has moved down to the blank row
            Call(f, "dgvProductDetails_KeyPress", null, new KeyPressEventArgs('\r'));
            string shown = Ctl<TextBox>(f, "txtAvlQty").Text;
            f.Close();
            // The expected stock is every purchase minus every sale of PRD70001 in STR70001,
            // including sales saved by earlier tests, and the screen must show this same live
            // figure.
            decimal stock = Convert.ToDecimal(One("Select SUM(PrdlPurQty)-SUM(PrdlSaleQty) from tProductLedger where PrdlPrdCode='PRD70001' and StoreCode='STR70001'"));
            // TryParse keeps a non-numeric text from throwing, so the message still shows both
            // values.
            Assert.True(decimal.TryParse(shown, out decimal avl) && avl == stock, "shown: " + shown + ", stock: " + stock);
        }

        /// <summary>
        /// Without the second unit, a product packed ten to a box sold by the piece: the total
        /// quantity is the pieces sold.
        /// </summary>
        [Fact]
        public void TotalQuantityOfABoxedProductIsThePiecesSold()
        {
            // Ten to a box (QtyBox 10), with its own opening stock added next.
            GeneralClass.InsUpDeleCall("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, CompMkt, TaxCode, TaxCodeS, TaxOnS, TaxMrpTypeS, QtyBox, MRP, SaleRate, PrdStatus) values ('COID1001', 'PRD70004', 'SALE BOX PROD', '1', 'UNT70001', 'CMK70001', 'TAX70001', 'TAX70001', 'Trade', 'Exclusive', 10, 120, 100, 'Active')");
            GeneralClass.InsUpDeleCall("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurRate, PrdlPurQty, PrdlSaleQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlTranType, StoreCode) values ('COID1001', 'PRD70004', 'OP', '2026-04-01', 80, 1000, 0, 'B4', '2026-01-01', '2028-01-28', 100, 80, 120, 'Opening', 'STR70001')");
            try
            {
                var f = Open();
                // Second unit off, so quantities are pieces.
                GeneralClass.SecondUnitReqrd = "False";
                Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
                Ctl<ComboBox>(f, "cbInvoiceType").SelectedIndex = 1;
                Ctl<TextBox>(f, "txtParty").Text = "SALE PARTY";
                AddProduct(f, "SALE BOX PROD", "2", "100");
                string total = Ctl<TextBox>(f, "txtTotalQty").Text;
                f.Close();
                // Two pieces sold give a total of 2, not 2 x 10.
                Assert.True(decimal.TryParse(total, out decimal qty) && qty == 2m, "total: " + total + " " + string.Join(" | ", Dialogs.Shown));
            }
            finally { GeneralClass.InsUpDeleCall("Delete from mProduct Where PrdCode='PRD70004'"); }
        }

        /// <summary>
        /// Under the VAT pattern, a sale line and a replacement line of a product whose rate
        /// includes its tax: the sale total keeps the sale line's amount.
        /// </summary>
        [Fact]
        public void ReplacementLineWithTaxInTheRateLeavesTheSaleTotal()
        {
            // The tax is included in the rate (Inclusive): 112 is the rate with tax. Only 10
            // pieces are in stock.
            GeneralClass.InsUpDeleCall("Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, CompMkt, TaxCode, TaxCodeS, TaxOnS, TaxMrpTypeS, QtyBox, MRP, SaleRate, PrdStatus) values ('COID1001', 'PRD70005', 'SALE INCL PROD', '1', 'UNT70001', 'CMK70001', 'TAX70001', 'TAX70001', 'Trade', 'Inclusive', 1, 120, 112, 'Active')");
            GeneralClass.InsUpDeleCall("Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurRate, PrdlPurQty, PrdlSaleQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlTranType, StoreCode) values ('COID1001', 'PRD70005', 'OP', '2026-04-01', 80, 10, 0, 'B5', '2026-01-01', '2028-01-28', 112, 80, 120, 'Opening', 'STR70001')");
            try
            {
                var f = Open();
                // Negative stock is allowed, so the replacement line is not stopped by a stock
                // check.
                GeneralClass.NegativeStockReqrd = "True";
                GeneralClass.TaxPattern = "VAT";
                Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
                Ctl<ComboBox>(f, "cbInvoiceType").SelectedIndex = 1;
                Ctl<TextBox>(f, "txtParty").Text = "SALE PARTY";
                AddProduct(f, "SALE PROD A", "1", "100");
                Ctl<ComboBox>(f, "cbEntryType").SelectedIndex = 1;   // Replacement
                Ctl<TextBox>(f, "txtProduct").Text = "SALE INCL PROD";
                var pd = Ctl<DataGridView>(f, "dgvProductDetails");
                pd.CurrentCell = pd.Rows[Math.Min(1, pd.Rows.Count - 1)].Cells[1];
                Call(f, "dgvProductDetails_KeyPress", null, new KeyPressEventArgs('\r'));
                // The batch is typed into its box directly, instead of being picked from the batch
                // grid as AddProduct does.
                Ctl<TextBox>(f, "txtBatchNo").Text = "B5";
                Ctl<TextBox>(f, "txtQty").Text = "1";
                Ctl<TextBox>(f, "txtRate").Text = "112";
                Call(f, "tabControl1_KeyDown", null, new KeyEventArgs(Keys.PageDown));
                // Both the sale line and the replacement line must be in the grid.
                int lines = Ctl<DataGridView>(f, "dgv1").Rows.Cast<DataGridViewRow>().Count(r => r.Cells["DcPrdCode"].Value != null);
                string total = Ctl<TextBox>(f, "txtTotalAmount").Text;
                f.Close();
                Assert.True(lines == 2, lines + ": " + string.Join(" | ", Dialogs.Shown));
                // The total stays at the sale line's 100; the replacement line's 112 is not added
                // to it.
                Assert.Equal(100m, Convert.ToDecimal(total));
            }
            finally { GeneralClass.InsUpDeleCall("Delete from mProduct Where PrdCode='PRD70005'"); }
        }

        /// <summary>
        /// The party picked with Enter, which puts "All" in the company box, and Enter there: the
        /// product box lists the products that begin with what is typed.
        /// </summary>
        [Fact]
        public void ProductTypedAfterTheCompanyBoxIsListed()
        {
            var f = Open();
            Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
            Ctl<TextBox>(f, "txtParty").Text = "SALE PARTY";
            // Enter on the party is what puts "All" in the company box.
            Call(f, "txtParty_KeyPress", null, new KeyPressEventArgs('\r'));
            // Enter typed in the company box (WM_CHAR), handled in the screen's message loop
            var ui = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            var post = ui.GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).First(m => m.Name == "PostMessage");
            var box = Ctl<ComboBox>(f, "cbCompany");
            // Enter goes to the company box as a WM_CHAR posted through XplatUI, the same way as
            // in the stock test, and DoEvents dispatches it.
            Dialogs.Answer(() => { post.Invoke(null, new object[] { box.Handle, Enum.ToObject(post.GetParameters()[1].ParameterType, 0x0102), (IntPtr)13, IntPtr.Zero }); Application.DoEvents(); });
            // Typing the name fills the product list.
            Ctl<TextBox>(f, "txtProduct").Text = "SALE PROD B";
            var pd = Ctl<DataGridView>(f, "dgvProductDetails");
            // Each list row's name, with a null cell turned into an empty string by
            // Convert.ToString.
            string listed = string.Join("|", pd.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)));
            f.Close();
            // "SALE PROD B|" is the one matching product followed by the grid's blank row; SALE
            // PROD A does not begin with the typed text.
            Assert.Equal("SALE PROD B|", listed);
        }

        [Fact]
        public void EmptyPartyGivesTheCodesMessage()
        {
            // Everything but the party is filled, so SAVE must stop at the party check.
            var f = Open();
            Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
            Ctl<ComboBox>(f, "cbInvoiceType").SelectedIndex = 1;
            Ctl<ComboBox>(f, "cbPayType").Text = "Credit";
            AddProduct(f, "SALE PROD A", "1", "100");
            Call(f, "SAVE");
            f.Close();
            Assert.Contains("Select Party Properly", Dialogs.Shown);
        }

        [Fact]
        public void NoProductRowGivesTheCodesMessage()
        {
            // Neither store nor lines are filled, so SAVE must stop at the lines check.
            var f = Open();
            Ctl<ComboBox>(f, "cbInvoiceType").SelectedIndex = 1;
            Ctl<ComboBox>(f, "cbPayType").Text = "Credit";
            Ctl<TextBox>(f, "txtParty").Text = "SALE PARTY";
            Call(f, "SAVE");
            f.Close();
            Assert.Contains("No Items Entered", Dialogs.Shown);
        }

        [Fact]
        public void AUserWithoutTheSaveRightGetsNoSaleScreen()
        {
            // A rights table with the columns the screen reads, giving frmSale OpSave false.
            var rights = new DataTable();
            rights.Columns.Add("FormName"); rights.Columns.Add("OpSave", typeof(bool));
            rights.Rows.Add("frmSale", false);
            // Ready runs first, because it reloads the settings; the rights and the user are set
            // after it so they are not overwritten.
            SaleData.Ready();
            GeneralClass.dtUsrAuthAssigned = rights;
            GeneralClass.CurrUser = "CLERK";
            var f = new frmSale();
            // The second DoEvents pass runs any work queued during the first, so the screen can
            // close itself before IsDisposed is read.
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); Application.DoEvents(); });
            bool closed = f.IsDisposed;
            // Closed here only if the screen stayed open, so the failing assertion does not leave
            // a form behind.
            if (!closed) f.Close();
            // The dialogs are joined into one string, so Assert.Contains checks for a substring,
            // with the message's spacing exactly as the screen writes it.
            Assert.Contains("YOU ARE NOT AUTHORISED TO   SAVE   !!!   ", string.Join("|", Dialogs.Shown));
            Assert.True(closed);
        }

        /// <summary>
        /// An other charge taxed at 18% on a bill whose lines are all at 12%: the charge and its
        /// tax join the taxable total and the tax.
        /// </summary>
        [Fact]
        public void OtherChargeAtARateNoLineUsesIsTaxed()
        {
            // An 18% sales tax sharing TAX70001's ledgers, inserted only if no TAX70002 exists.
            GeneralClass.InsUpDeleCall("Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax, TaxPerSgst, TaxPerCgst, TaxPerIgst, CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode) Select 'COID1001', 'TAX70002', 'Sales', 'GST 18% SALE', 18, 'LDG70005', 'LDG70006', 9, 9, 18, 'LDG70005', 'LDG70007', 'LDG70005', 'LDG70008' From dual Where Not Exists (Select 1 From mTax Where TaxCode='TAX70002')");
            // A charges ledger the other-charge box can pick by name, inserted only if missing.
            GeneralClass.InsUpDeleCall("Insert into mLedger (CompID, LdgCode, Party, SttCode, AcgCode, BalanceType, CrDays) Select 'COID1001', 'LDG70020', 'PACKING CHARGES', 'STT10001', 'ACG10016', 'Dr', 0 From dual Where Not Exists (Select 1 From mLedger Where LdgCode='LDG70020')");
            var f = NewInvoice("Credit");   // 250 at 12%: 30 tax
            Ctl<ComboBox>(f, "cbOtherCharges").Text = "PACKING CHARGES";
            Ctl<TextBox>(f, "txtOtherCharges").Text = "100";
            Ctl<ComboBox>(f, "cbTaxOtherCharges").Text = "GST 18% SALE";
            // Return in the charge's tax box recalculates the totals.
            Call(f, "cbTaxOtherCharges_KeyDown", null, new KeyEventArgs(Keys.Return));
            string shown = Ctl<TextBox>(f, "txtTotalAmount").Text + "|" + Ctl<TextBox>(f, "txtTax").Text;
            f.Close();
            // 250 + 100 = 350 taxable, and 30 + 18 = 48 tax. The "0.##" format drops trailing
            // zeros, so "350.00" compares as "350".
            Assert.Equal("350|48", string.Join("|", shown.Split('|').Select(v => decimal.Parse(v).ToString("0.##"))));
        }

        /// <summary>
        /// The invoice number also used in an earlier year, with a bill adjustment there: opening
        /// this year's invoice shows only this year's adjustments.
        /// </summary>
        [Fact]
        public void OpenedInvoiceShowsOnlyThisYearsAdjustments()
        {
            string inv = SaveInvoice("Credit");
            // A bill adjustment of an earlier year (FNY10000) that carries this invoice's number,
            // with reference S/OLD.
            GeneralClass.InsUpDeleCall("Insert into tParLedgBillAdjust values ('COID1001', 'Sale', 'LDG70001', 'S/OLD', '0', '" + inv + "', '2025-05-01', 0, 40, '', 'Adj Ref', '2025-05-01', 'FNY10000', 40, '2025-05-01')");
            var f = OpenInvoice(inv);
            // Column 1 of the adjustment grid holds the reference of each row.
            var refs = Ctl<DataGridView>(f, "dgvDueAdjustList").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).ToList();
            f.Close();
            // The earlier year's row must not be shown with this year's invoice.
            Assert.DoesNotContain("S/OLD", refs);
        }

        /// <summary>
        /// Bill-wise tax, the excise changed from 5% to 10% once the lines are in: the excise is
        /// 10% of the bill, not of the bill plus the 5% shown before.
        /// </summary>
        [Fact]
        public void BillWiseExciseChangedIsTakenOnTheBillAlone()
        {
            GeneralClass.InsUpDeleCall("Insert into mExcise (CompId, ExcCode, ExciseName, TaxPer, ExcisePer) Select 'COID1001', 'EXC70001', 'EXCISE 5% SALE', 5, 5 From dual Where Not Exists (Select 1 From mExcise Where ExcCode='EXC70001')");
            GeneralClass.InsUpDeleCall("Insert into mExcise (CompId, ExcCode, ExciseName, TaxPer, ExcisePer) Select 'COID1001', 'EXC70002', 'EXCISE 10% SALE', 10, 10 From dual Where Not Exists (Select 1 From mExcise Where ExcCode='EXC70002')");
            // The same as Open with a settings action, written out: Ready, then bill-wise tax,
            // then the form.
            SaleData.Ready();
            GeneralClass.CompTaxType = "BILL";
            var f = new frmSale();
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            Ctl<ComboBox>(f, "cbStoreSelection").Text = "SALE STORE";
            Ctl<ComboBox>(f, "cbInvoiceType").SelectedIndex = 1;
            Ctl<ComboBox>(f, "cbPayType").Text = "Credit";
            Ctl<TextBox>(f, "txtParty").Text = "SALE PARTY";
            Ctl<ComboBox>(f, "cbTax").Text = "GST 12% SALE";
            var excise = Ctl<ComboBox>(f, "cbExcise");
            // The excise is chosen inside Dialogs.Answer, since its selection handlers run.
            Dialogs.Answer(() => excise.SelectedItem = "EXCISE 5% SALE");
            AddProduct(f, "SALE PROD A", "2", "100");
            AddProduct(f, "SALE PROD B", "1", "50");
            // 5% of 250 is 12.5.
            string before = Ctl<TextBox>(f, "txtExcise").Text;
            // The excise is changed after the lines are in.
            Dialogs.Answer(() => excise.SelectedItem = "EXCISE 10% SALE");
            string after = Ctl<TextBox>(f, "txtExcise").Text;
            f.Close();
            Assert.True(decimal.Parse(before) == 12.5m, before + ": " + string.Join(" | ", Dialogs.Shown));
            // 10% of 250 is 25; taking it on 250 plus the 12.5 shown before would give 26.25.
            Assert.Equal(25m, decimal.Parse(after));
        }
    }

    /// <summary>
    /// The company's settings as a login loads them (SettingClass.CtrlSetting; wholesale by
    /// default, products searched by name), a party, a tax, a store, a series and two products
    /// with opening stock.
    /// </summary>
    static class SaleData
    {
        /// <summary>
        /// Holds the Database.Made value the rows were seeded for. When the scratch database is
        /// made again, that value changes and Ready seeds again.
        /// </summary>
        static int done = -1;

        /// <summary>
        /// Brings the data and settings to the state the sale tests expect. It can be called more
        /// than once per test, as Open does after the constructor.
        /// </summary>
        public static void Ready()
        {
            // The report tests' data is made ready first, before the sale rows are seeded.
            ReportData.Ready();
            if (done != Database.Made)
            {
                done = Database.Made;
                Seed0();
            }
            // The company's own values are read only on the first call, before any update below.
            // Restore therefore gives back what was there before the sale tests, not the values
            // written here.
            if (ctrl == null)
            {
                // Four columns, in the order Restore indexes them, 0 to 3.
                ctrl = GeneralClass.SelectionQuery("Select DefaultSaleType, CashSaleLedgerCode, RoundOffLedgerCode, DiscountLedgerCode from mCtrl Where CompId='COID1001' and FnYrCode='FNY10001'").Rows[0].ItemArray;
                mode = GeneralClass.FindCode("Select DefaultProductSearchModeInSale from mCtrlOther Where CompId='COID1001' and FnYrCode='FNY10001'", "mCtrlOther");
            }
            // Wholesale by default, and the cash, round-off and discount ledgers pointed at
            // LDG70002 to LDG70004.
            GeneralClass.InsUpDeleCall("Update mCtrl set DefaultSaleType='WholeSale', CashSaleLedgerCode='LDG70002', RoundOffLedgerCode='LDG70003', DiscountLedgerCode='LDG70004' Where CompId='COID1001' and FnYrCode='FNY10001'");
            GeneralClass.InsUpDeleCall("Update mCtrlOther set DefaultProductSearchModeInSale='Name' Where CompId='COID1001' and FnYrCode='FNY10001'");
            // Runs after the updates, so the settings fields take the values just written.
            SettingClass.CtrlSetting();
        }

        static object[] ctrl;
        static string mode;

        /// <summary>Gives the company's settings back as they were before the sale tests.</summary>
        public static void Restore()
        {
            // Turns a captured value back into SQL: null or DBNull becomes NULL, and anything else
            // is quoted with its quotes doubled, so A'B becomes 'A''B'.
            Func<object, string> q = v => v == null || v is DBNull ? "NULL" : "'" + v.ToString().Replace("'", "''") + "'";
            GeneralClass.InsUpDeleCall("Update mCtrl set DefaultSaleType=" + q(ctrl[0]) + ", CashSaleLedgerCode=" + q(ctrl[1]) + ", RoundOffLedgerCode=" + q(ctrl[2]) + ", DiscountLedgerCode=" + q(ctrl[3]) + " Where CompId='COID1001' and FnYrCode='FNY10001'");
            GeneralClass.InsUpDeleCall("Update mCtrlOther set DefaultProductSearchModeInSale=" + q(mode) + " Where CompId='COID1001' and FnYrCode='FNY10001'");
        }

        /// <summary>
        /// Runs once for each database Ready has not seeded. Only the two series inserts check for
        /// an existing row, so a database that already has sale series keeps its own.
        /// </summary>
        static void Seed0()
        {
            foreach (var q in new[]
            {
                "Insert into mStore (StorCode, Store) values ('STR70001', 'SALE STORE')",
                "Insert into mUnit (CompId, UntCode, Unit) values ('COID1001', 'UNT70001', 'PCS')",
                "Insert into mCompanyMkt (CompID, ComMktCode, CompanyMkt) values ('COID1001', 'CMK70001', 'MAKER')",
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax, TaxPerSgst, TaxPerCgst, TaxPerIgst, CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode) values ('COID1001', 'TAX70001', 'Sales', 'GST 12% SALE', 12, 'LDG70005', 'LDG70006', 6, 6, 12, 'LDG70005', 'LDG70007', 'LDG70005', 'LDG70008')",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, BalanceType, CrDays) values ('COID1001', 'LDG70001', 'SALE PARTY', 'STT10001', 'Dr', 0)",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, BalanceType, CrDays) values ('COID1001', 'LDG70002', 'CASH', 'STT10001', 'Dr', 0)",
                // a Bill By Bill party holding the credit a manual sale return left (New Ref)
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, BalanceType, CrDays) values ('COID1001', 'LDG70009', 'SALE BBB PARTY', 'STT10001', 'Bill By Bill', 0)",
                "Insert into tParLedgBillAdjust values ('COID1001', 'Sale Return', 'LDG70009', 'SR/7001', '0', 'SR/7001', '2026-05-01', 80, 0, '', 'New Ref', '2026-05-01', 'FNY10001', 80, '2026-05-01')",
                "Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, CompMkt, TaxCode, TaxCodeS, TaxOnS, TaxMrpTypeS, QtyBox, MRP, SaleRate, PrdStatus) values ('COID1001', 'PRD70001', 'SALE PROD A', '1', 'UNT70001', 'CMK70001', 'TAX70001', 'TAX70001', 'Trade', 'Exclusive', 1, 120, 100, 'Active')",
                "Insert into mProduct (CompId, PrdCode, Product, PackSize, UntCode, CompMkt, TaxCode, TaxCodeS, TaxOnS, TaxMrpTypeS, QtyBox, MRP, SaleRate, PrdStatus) values ('COID1001', 'PRD70002', 'SALE PROD B', '1', 'UNT70001', 'CMK70001', 'TAX70001', 'TAX70001', 'Trade', 'Exclusive', 1, 60, 50, 'Active')",
                "Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurRate, PrdlPurQty, PrdlSaleQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlTranType, StoreCode) values ('COID1001', 'PRD70001', 'OP', '2026-04-01', 80, 1000, 0, 'B1', '2026-01-01', '2028-01-28', 100, 80, 120, 'Opening', 'STR70001')",
                "Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurRate, PrdlPurQty, PrdlSaleQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlTranType, StoreCode) values ('COID1001', 'PRD70002', 'OP', '2026-04-01', 40, 1000, 0, 'B2', '2026-01-01', '2028-01-28', 50, 40, 60, 'Opening', 'STR70001')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, `Starting`, Preview) Select 'COID1001', 'SER70001', 'Sale Invoice', 'S/', '', '4', 1, 'S/0001' From dual Where Not Exists (Select 1 From mSeries Where Type='Sale Invoice')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, `Starting`, Preview) Select 'COID1001', 'SER70002', 'Sale Challan', 'C/', '', '4', 1, 'C/0001' From dual Where Not Exists (Select 1 From mSeries Where Type='Sale Challan')",
            })
                GeneralClass.InsUpDeleCall(q);
        }
    }
}
