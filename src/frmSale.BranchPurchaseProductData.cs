/*
 * Writes the purchase rows for one product code taken from the sale form's grid dgv1 into
 * tPurchaseDetail and tProductLedger. For products whose grid rows carry a serial flag, it also
 * writes rows into tPurSerialDetail. The nested scope objects (ProductScope, SerialScope,
 * LineScope, LineTaxScope) carry the command, the sale and the current row index. Their methods
 * are the filters that LINQ applies to the grid and to the master tables. Every statement goes
 * through the one shared CurrentCommand.command in a fixed order: set CommandText, rebind the
 * parameters with SetSqlParameters, then ExecuteNonQuery. The instance counters RwNo and
 * SrNoSerEnt, and form fields such as Mfg, Exp, StrCode and AcTranType, are shared state that this
 * code updates as it goes.
 */
namespace DRATAVIO
{
    public partial class frmSale : System.Windows.Forms.Form, ICommon
    {
        private sealed partial class SerialNosInsert
        {
            /// <summary>
            /// Checks once per product whether any of its grid rows needs serial numbers, then
            /// takes one of two write paths. On the serial path the matched rows are rolled up into
            /// a single tPurchaseDetail row, with one ledger row and one tPurSerialDetail row for
            /// each batch entry. On the non-serial path each matching grid row becomes its own
            /// detail row and ledger row. A product code that matches no grid row writes nothing:
            /// the serial path is not entered, and the non-serial loop finds no row to write.
            /// </summary>
            public void GetProductData(string rwPrdCd)
            {
                // Set only when a row of this product has its serial flag on. It decides which of
                // the two write paths runs.
                bool serialRequired;
                // Totals and per-product values for the serial path. Each is zeroed on entry to
                // that path and then filled from a LINQ sum, a LINQ average or a single cell of
                // the first flagged row.
                decimal totalQty, totalQty2, totalFree, avgDisc, avgDisc2, avgDisc3, totalDiscRs, totalCashDisc, totalOtherDisc, mrp, totalAmt, totalTaxAmtt, totalExcAmtt, rate, totalTaxAmt, totalExciseAmt, purCost;
                System.Collections.Generic.List<string> batchNos;
                string batchNo, mfgDate, expDate, mfgCode, storeCode, exciseCode, taxCode, remark1, remark2;
                decimal qtyPerBox, ledgerQty;
                // Index into batchNos for the per-entry ledger and serial inserts.
                int batchIndex;
                System.Func<System.Data.DataRow, bool> taxCodeFilter;
                frmSale.SerialNosInsert.SerialScope serialScope;
                // Per-row values for the non-serial path. rowPurCost is read as a double, unlike
                // the decimal purCost used on the serial path.
                string rowMfgCode;
                double rowPurCost;
                System.Func<System.Data.DataRow, bool> rowTaxCodeFilter;
                frmSale.SerialNosInsert.LineTaxScope rowScope;
                // Non-serial filters. Each is bound once to loopScope and then kept for every
                // later row of the loop.
                System.Func<System.Data.DataRow, bool> rowTaxPerFilter, rowExciseFilter, rowMfgFilter, rowStoreFilter, rowProdFilter;
                frmSale.SerialNosInsert.LineScope loopScope;
                // Serial-path filters start as null, so each one is bound to productScope the
                // first time it is needed.
                System.Func<System.Data.DataRow, bool> mfgFilter = null;
                System.Func<System.Data.DataRow, bool> storeFilter = null;
                System.Func<System.Windows.Forms.DataGridViewRow, bool> discFilter = null;
                System.Func<System.Windows.Forms.DataGridViewRow, bool> disc2Filter = null;
                System.Func<System.Windows.Forms.DataGridViewRow, bool> disc3Filter = null;
                System.Func<System.Windows.Forms.DataGridViewRow, bool> discRsFilter = null;
                System.Func<System.Windows.Forms.DataGridViewRow, bool> cashDiscFilter = null;
                System.Func<System.Windows.Forms.DataGridViewRow, bool> otherDiscFilter = null;
                System.Func<System.Windows.Forms.DataGridViewRow, bool> taxAmttFilter = null;
                System.Func<System.Windows.Forms.DataGridViewRow, bool> excAmttFilter = null;
                System.Func<System.Windows.Forms.DataGridViewRow, bool> taxAmtFilter = null;
                System.Func<System.Windows.Forms.DataGridViewRow, bool> exciseAmtFilter = null;
                System.Func<System.Data.DataRow, bool> taxPerFilter = null;
                System.Func<System.Data.DataRow, bool> exciseCodeFilter = null;
                System.Func<System.Windows.Forms.DataGridViewRow, bool> batchFilter = null;
                System.Func<System.Windows.Forms.DataGridViewRow, bool> qtyFilter = null;
                System.Func<System.Windows.Forms.DataGridViewRow, bool> qty2Filter = null;
                System.Func<System.Windows.Forms.DataGridViewRow, bool> freeFilter = null;
                System.Func<System.Windows.Forms.DataGridViewRow, bool> amtFilter = null;
                System.Func<System.Data.DataRow, bool> prodFilter = null;
                // productScope carries the owner, the command, the sale and the product code. The
                // filter delegates built from its methods are all bound to this one object.
                frmSale.SerialNosInsert.ProductScope productScope = new frmSale.SerialNosInsert.ProductScope();
                productScope.Owner = this;
                productScope.Cmd = CurrentCommand;
                productScope.Sale = CurrentSale;
                productScope.rwPrdCd = rwPrdCd;
                serialRequired = false;
                // productScope.i is also the loop index. After the break it still points at the
                // first flagged row, and every later single-cell read on the serial path uses it.
                productScope.i = 0;
                // The loop stops before the grid's last row, so that row is never read as a
                // product line.
                for (; productScope.i < CurrentSale.SaleForm.dgv1.RowCount - 1; productScope.i++)
                {
                    // Compared without trimming, so a code cell with trailing spaces is not found
                    // here, although the non-serial loop would match it after Trim. A null cell
                    // value makes ToString throw NullReferenceException.
                    if (CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcPrdCode"].Value.ToString().Equals(productScope.rwPrdCd))
                    {
                        // One serial-flagged row is enough to send every row of this product down
                        // the serial path. The loop breaks on it, so productScope.i keeps that
                        // first flagged row. Its batch, dates, MRP, rate and purchase cost then
                        // stand for the whole product.
                        if (System.Convert.ToBoolean(CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcSerNoReq"].Value))
                        {
                            serialRequired = true;
                            break;
                        }
                    }
                }
                // Serial path: each total is taken over the grid rows picked by the productScope
                // filters, and they are saved as one purchase detail row. Each entry in batchNos
                // gets its own ledger row and its own serial row.
                if (serialRequired)
                {
                    taxCodeFilter = null;
                    // serialScope links back to productScope through Product. It holds TxPr for
                    // the tax-code lookup made later on this path.
                    serialScope = new frmSale.SerialNosInsert.SerialScope();
                    serialScope.Product = productScope;
                    serialScope.Owner = this;
                    serialScope.Cmd = CurrentCommand;
                    serialScope.Sale = CurrentSale;
                    // With an empty match, Sum leaves a total at 0, but Average throws, so only
                    // the averaged discounts need at least one matched row.
                    totalQty = new decimal(0);
                    totalQty2 = new decimal(0);
                    totalFree = new decimal(0);
                    avgDisc = new decimal(0);
                    avgDisc2 = new decimal(0);
                    avgDisc3 = new decimal(0);
                    totalDiscRs = new decimal(0);
                    totalCashDisc = new decimal(0);
                    totalOtherDisc = new decimal(0);
                    mrp = new decimal(0);
                    totalAmt = new decimal(0);
                    totalTaxAmtt = new decimal(0);
                    totalExcAmtt = new decimal(0);
                    rate = new decimal(0);
                    totalTaxAmt = new decimal(0);
                    totalExciseAmt = new decimal(0);
                    purCost = new decimal(0);
                    // Replaced further down by the list built from the matched rows, so this empty
                    // list is only a starting value.
                    batchNos = new System.Collections.Generic.List<string>();
                    // Batch of the first flagged row. Only the summary detail row uses it; the
                    // ledger and serial rows take each entry of batchNos instead.
                    batchNo = CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcBatchNo"].Value.ToString();
                    mfgDate = "";
                    expDate = "";
                    mfgCode = "";
                    storeCode = "";
                    exciseCode = "";
                    taxCode = "";
                    // The remarks stay "" on the serial path, so the summary detail row is written
                    // with empty remarks whatever the grid's remark cells hold.
                    remark1 = "";
                    remark2 = "";
                    // Clearing Mfg and Exp makes the date checks below compare against "". A blank
                    // date cell then takes the sentinel instead of reaching Substring.
                    CurrentSale.SaleForm.Mfg = "";
                    CurrentSale.SaleForm.Exp = "";
                    // A cell equal to the current CurrentSale.SaleForm.Mfg value is saved as the 1900/01/01
                    // sentinel. Otherwise a 7-character "MM/YYYY" becomes "YYYY/MM/1", e.g.
                    // "03/2024" gives "2024/03/1". Any other length is read as "M/YYYY", e.g.
                    // "3/2024" gives "2024/3/1". Shorter text makes Substring throw
                    // ArgumentOutOfRangeException.
                    if (CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcMfgDate"].Value.ToString().CompareTo(CurrentSale.SaleForm.Mfg) == 0) mfgDate = "1900/01/01";
                    else
                    {
                        if (CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcMfgDate"].Value.ToString().Length == 7)
                        {
                            mfgDate = CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcMfgDate"].Value.ToString().Substring(3, 4) + "/" + CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcMfgDate"].Value.ToString().Substring(0, 2) + "/" + 1;
                        }
                        else
                        {
                            mfgDate = CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcMfgDate"].Value.ToString().Substring(2, 4) + "/" + CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcMfgDate"].Value.ToString().Substring(0, 1) + "/" + 1;
                        }
                    }
                    // Expiry is built the same way but on day 28, which exists in every month. For
                    // example, "11/2025" gives "2025/11/28", and a cell equal to CurrentSale.SaleForm.Exp gives
                    // the 1900/01/28 sentinel.
                    if (CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcExpDate"].Value.ToString().CompareTo(CurrentSale.SaleForm.Exp) == 0) expDate = "1900/01/28";
                    else
                    {
                        if (CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcExpDate"].Value.ToString().Length == 7)
                        {
                            expDate = CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcExpDate"].Value.ToString().Substring(3, 4) + "/" + CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcExpDate"].Value.ToString().Substring(0, 2) + "/" + 28;
                        }
                        else
                        {
                            expDate = CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcExpDate"].Value.ToString().Substring(2, 4) + "/" + CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcExpDate"].Value.ToString().Substring(0, 1) + "/" + 28;
                        }
                    }
                    // The manufacturer code is looked up only when the grid names a manufacturer.
                    // A blank or whitespace-only cell leaves mfgCode as "", and it is written that
                    // way.
                    if (CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcPurMfgBy"].Value.ToString().Trim() != "")
                    {
                        // AsEnumerable exposes the master table to LINQ. Where applies the filter,
                        // Select picks the code column, and First takes the earliest match when
                        // several rows qualify.
                        System.Data.EnumerableRowCollection<System.Data.DataRow> companyMfgRows = System.Data.DataTableExtensions.AsEnumerable(CurrentSale.SaleForm.dtCompanyMfg);
                        // Each filter delegate is created on first use and reused after that.
                        // First throws InvalidOperationException when no master row matches, so
                        // any name in the grid must exist in dtCompanyMfg.
                        if (mfgFilter == null) mfgFilter = productScope.MatchesMfg;
                        mfgCode = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(companyMfgRows, mfgFilter), d => d["ComMfgCode"])).ToString();
                    }
                    // The store lookup follows the same pattern. A blank store cell leaves
                    // storeCode as "".
                    if (CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcStore"].Value.ToString().Trim() != "")
                    {
                        System.Data.EnumerableRowCollection<System.Data.DataRow> storeRows = System.Data.DataTableExtensions.AsEnumerable(CurrentSale.SaleForm.dtStores);
                        // A non-blank store name needs a matching dtStores row, or First throws.
                        if (storeFilter == null) storeFilter = productScope.MatchesStore;
                        storeCode = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(storeRows, storeFilter), d => d["StorCode"])).ToString();
                    }
                    // Each aggregate enumerates every grid row again, including the last row that
                    // the index loops skip. Which rows count is decided by the productScope filter
                    // alone.
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> discRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(CurrentSale.SaleForm.dgv1.Rows);
                    if (discFilter == null) discFilter = productScope.SameProductForDisc;
                    // The three percentage discounts are averaged across the matched rows, not
                    // summed. For example, 10 and 20 give 15.00. Average throws
                    // InvalidOperationException on an empty match.
                    avgDisc = System.Math.Round(System.Linq.Enumerable.Average(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(discRows, discFilter), r => System.Convert.ToDecimal(r.Cells["DcDisc"].Value))), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> disc2Rows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(CurrentSale.SaleForm.dgv1.Rows);
                    if (disc2Filter == null) disc2Filter = productScope.SameProductForDisc2;
                    // Decimal Math.Round rounds a midpoint to the even digit. An average of 2.345
                    // becomes 2.34, and 2.355 becomes 2.36.
                    avgDisc2 = System.Math.Round(System.Linq.Enumerable.Average(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(disc2Rows, disc2Filter), r => System.Convert.ToDecimal(r.Cells["DcDisc2"].Value))), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> disc3Rows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(CurrentSale.SaleForm.dgv1.Rows);
                    if (disc3Filter == null) disc3Filter = productScope.SameProductForDisc3;
                    avgDisc3 = System.Math.Round(System.Linq.Enumerable.Average(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(disc3Rows, disc3Filter), r => System.Convert.ToDecimal(r.Cells["DcDisc3"].Value))), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> discRsRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(CurrentSale.SaleForm.dgv1.Rows);
                    if (discRsFilter == null) discRsFilter = productScope.SameProductForDiscRs;
                    // Rupee discounts and amounts are summed and rounded to 2 places.
                    totalDiscRs = System.Math.Round(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(discRsRows, discRsFilter), r => System.Convert.ToDecimal(r.Cells["DcDiscRs"].Value))), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> cashDiscRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(CurrentSale.SaleForm.dgv1.Rows);
                    if (cashDiscFilter == null) cashDiscFilter = productScope.SameProductForCashDisc;
                    // Convert.ToDecimal reads each cell as an object. A null value counts as 0,
                    // while a string that is not a number throws FormatException and stops the
                    // save.
                    totalCashDisc = System.Math.Round(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(cashDiscRows, cashDiscFilter), r => System.Convert.ToDecimal(r.Cells["DcCashDiscAmt"].Value))), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> otherDiscRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(CurrentSale.SaleForm.dgv1.Rows);
                    if (otherDiscFilter == null) otherDiscFilter = productScope.SameProductForOtherDisc;
                    totalOtherDisc = System.Math.Round(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(otherDiscRows, otherDiscFilter), r => System.Convert.ToDecimal(r.Cells["DcOtherDiscAmt"].Value))), 2);
                    // MRP is taken from the first flagged row only, not from all the matched rows.
                    mrp = System.Math.Round(System.Convert.ToDecimal(CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcMrp"].Value), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> taxAmttRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(CurrentSale.SaleForm.dgv1.Rows);
                    if (taxAmttFilter == null) taxAmttFilter = productScope.SameProductForTaxAmtt;
                    totalTaxAmtt = System.Math.Round(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(taxAmttRows, taxAmttFilter), r => System.Convert.ToDecimal(r.Cells["DcTaxAmtt"].Value))), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> excAmttRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(CurrentSale.SaleForm.dgv1.Rows);
                    if (excAmttFilter == null) excAmttFilter = productScope.SameProductForExcAmtt;
                    totalExcAmtt = System.Math.Round(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(excAmttRows, excAmttFilter), r => System.Convert.ToDecimal(r.Cells["DcExcAmtt"].Value))), 2);
                    rate = System.Math.Round(System.Convert.ToDecimal(CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcRates"].Value), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> taxAmtRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(CurrentSale.SaleForm.dgv1.Rows);
                    if (taxAmtFilter == null) taxAmtFilter = productScope.SameProductForTaxAmt;
                    totalTaxAmt = System.Math.Round(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(taxAmtRows, taxAmtFilter), r => System.Convert.ToDecimal(r.Cells["DcTaxAmt"].Value))), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> exciseAmtRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(CurrentSale.SaleForm.dgv1.Rows);
                    if (exciseAmtFilter == null) exciseAmtFilter = productScope.SameProductForExciseAmt;
                    totalExciseAmt = System.Math.Round(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(exciseAmtRows, exciseAmtFilter), r => System.Convert.ToDecimal(r.Cells["DcExciseAmt"].Value))), 2);
                    // Starts empty and gets a value only inside the PROD branch.
                    serialScope.TxPr = "";
                    // Tax percent, tax code and excise code are only looked up when the company
                    // tax type is "PROD". Otherwise they stay "".
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        System.Data.EnumerableRowCollection<System.Data.DataRow> taxMasterRows = System.Data.DataTableExtensions.AsEnumerable(CurrentSale.SaleForm.dtTaxMasters);
                        if (taxPerFilter == null) taxPerFilter = productScope.MatchesTax;
                        // The percent is stored as text via ToString. It is converted back to
                        // decimal where the MRP-inclusive rate is worked out.
                        serialScope.TxPr = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(taxMasterRows, taxPerFilter), d => d["TaxPer"])).ToString();
                        System.Data.EnumerableRowCollection<System.Data.DataRow> purchaseTaxRows = System.Data.DataTableExtensions.AsEnumerable(CurrentSale.SaleForm.dtTaxMasForPurc);
                        // This filter comes from serialScope, which holds TxPr. It is assigned
                        // only after TxPr is set on the line above.
                        if (taxCodeFilter == null) taxCodeFilter = serialScope.MatchesTaxPer;
                        taxCode = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(purchaseTaxRows, taxCodeFilter), d => d["TaxCode"])).ToString();
                        // Each of the three PROD lookups throws InvalidOperationException from
                        // First when its master table has no matching row.
                        System.Data.EnumerableRowCollection<System.Data.DataRow> exciseMasterRows = System.Data.DataTableExtensions.AsEnumerable(CurrentSale.SaleForm.dtExcMasters);
                        if (exciseCodeFilter == null) exciseCodeFilter = productScope.MatchesExcise;
                        exciseCode = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(exciseMasterRows, exciseCodeFilter), d => d["ExcCode"])).ToString();
                    }
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> batchRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(CurrentSale.SaleForm.dgv1.Rows);
                    if (batchFilter == null) batchFilter = productScope.SameProductForBatch;
                    // batchNos gets one entry per matched row, in grid order. Each entry becomes
                    // one ledger row and one serial row below.
                    batchNos = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(batchRows, batchFilter), r => r.Cells["DcBatchNo"].Value.ToString()));
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> qtyRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(CurrentSale.SaleForm.dgv1.Rows);
                    if (qtyFilter == null) qtyFilter = productScope.SameProductForQty;
                    // Quantity, second quantity, free and amount totals are summed without
                    // rounding, unlike the discount and tax totals above. For example, 2.5 and
                    // 1.25 give 3.75.
                    totalQty = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(qtyRows, qtyFilter), r => System.Convert.ToDecimal(r.Cells["DcQuantity"].Value)));
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> qty2Rows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(CurrentSale.SaleForm.dgv1.Rows);
                    if (qty2Filter == null) qty2Filter = productScope.SameProductForQty2;
                    totalQty2 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(qty2Rows, qty2Filter), r => System.Convert.ToDecimal(r.Cells["DcQty2"].Value)));
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> freeRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(CurrentSale.SaleForm.dgv1.Rows);
                    if (freeFilter == null) freeFilter = productScope.SameProductForFree;
                    totalFree = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(freeRows, freeFilter), r => System.Convert.ToDecimal(r.Cells["DcFree"].Value)));
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> amtRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(CurrentSale.SaleForm.dgv1.Rows);
                    if (amtFilter == null) amtFilter = productScope.SameProductForAmt;
                    totalAmt = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(amtRows, amtFilter), r => System.Convert.ToDecimal(r.Cells["DcAmt"].Value)));
                    // Purchase cost comes from the first flagged row, not a sum. It is kept
                    // unrounded and written to every ledger row of this product.
                    purCost = System.Convert.ToDecimal(CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcPurCost"].Value);
                    System.Data.EnumerableRowCollection<System.Data.DataRow> prodRows = System.Data.DataTableExtensions.AsEnumerable(CurrentSale.SaleForm.dtProdMast);
                    if (prodFilter == null) prodFilter = productScope.MatchesProdCode;
                    // The product must exist in dtProdMast, or First throws.
                    qtyPerBox = System.Convert.ToDecimal(System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(prodRows, prodFilter), d => d["QtyBox"])));
                    // In the second-unit branch, totalQty is the sum over the matched rows, but
                    // DcFree comes from the first flagged row only. The other branch reads only
                    // that row's DcQuantity.
                    ledgerQty = new decimal(0);
                    // With a second unit, the quantity counts boxes. For example, 5 boxes × 12 per
                    // box + 2 free = 62.
                    if (GeneralClass.SecondUnitReqrd == "True") ledgerQty = totalQty * qtyPerBox + System.Convert.ToDecimal(CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcFree"].Value);
                    else ledgerQty = System.Convert.ToDecimal(CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcQuantity"].Value);
                    // Rate is re-read unrounded from the first flagged row.
                    rate = System.Convert.ToDecimal(CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcRates"].Value);
                    // For an MRP-inclusive tax, the tax is taken out of the rate. For example, 118
                    // at 18% gives 118 × 100 / 118 = 100.00. TxPr must hold a number here, or
                    // Convert.ToDecimal throws.
                    if (CurrentSale.SaleForm.dgv1.Rows[productScope.i].Cells["DcTax"].Value.ToString().Contains("MRP"))
                    {
                        rate = System.Math.Round(rate * new decimal(100) / (System.Convert.ToDecimal(serialScope.TxPr) + new decimal(100)), 2);
                    }
                    // An empty batchNos writes no ledger or serial rows, but the summary detail
                    // row below is still inserted.
                    batchIndex = 0;
                    // Each serial is stored with a fixed quantity of 1 in the ledger's literal
                    // columns.
                    for (; batchIndex < batchNos.Count; batchIndex++)
                    {
                        // Ledger rows on this path put the MRP-adjusted rate into both rate
                        // columns, along with purCost and mrp from the first flagged row.
                        // AcTranType is written with whatever value the form holds at this point.
                        CurrentSale.SaleForm.SQL = " Insert into tProductLedger values (@p0, @p1, @p2, @p3, 1, 0, 1, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16)";
                        // The shared command gets its new text before SetSqlParameters replaces
                        // its parameters. Both must be in place before ExecuteNonQuery.
                        CurrentCommand.command.CommandText = CurrentSale.SaleForm.SQL;
                        // Values bind by position to @p0..@pN. The literals written in the SQL use
                        // up no index, so the argument order must follow the placeholder order
                        // exactly.
                        SetSqlParameters(CurrentSale.SaleForm.PurCompId, productScope.rwPrdCd, CurrentSale.PurInwrdNo, CurrentSale.SaleForm.DateInvoice, batchNos[batchIndex].ToString(), mfgDate, expDate, rate, rate, purCost, mrp,
                            CurrentSale.SaleForm.CodeParty, CurrentSale.SaleForm.AcTranType, CurrentSale.SaleForm.AcTranType, storeCode, mfgCode, CurrentSale.SaleForm.PurFnYrCd);
                        // Each ledger insert runs before the matching serial insert. If the serial
                        // insert fails, the ledger row for that entry has already been executed.
                        CurrentCommand.command.ExecuteNonQuery();
                        // The six placeholders take the company id, inward number, serial number,
                        // product code, batch entry and financial-year code, in that order.
                        CurrentSale.SaleForm.SQL = " Insert Into tPurSerialDetail Values (@p0, @p1, @p2, @p3, @p4, @p5) ";
                        CurrentCommand.command.CommandText = CurrentSale.SaleForm.SQL;
                        // SrNoSerEnt is a counter kept on the instance and is never reset here.
                        // Serial numbers keep counting up across products in the same save.
                        SetSqlParameters(CurrentSale.SaleForm.PurCompId, CurrentSale.PurInwrdNo, SrNoSerEnt + 1, productScope.rwPrdCd, batchNos[batchIndex].ToString(), CurrentSale.SaleForm.PurFnYrCd);
                        CurrentCommand.command.ExecuteNonQuery();
                        // Incremented after each serial insert. Starting from SrNoSerEnt 4, three
                        // entries get serial numbers 5, 6 and 7, and the counter ends at 7.
                        SrNoSerEnt++;
                    }
                    // One summary purchase detail row is written for the serial product, with the
                    // averaged discounts in its last two columns.
                    CurrentSale.SaleForm.SQL = " Insert into tPurchaseDetail values (@p0, @p1, ' ', @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20,  0, 0, @p21, 0 , 0 ,'Local', @p22, @p23, @p24, @p25, @p26, 0, 0, 'Purchase', 0, @p27, @p28)";
                    CurrentCommand.command.CommandText = CurrentSale.SaleForm.SQL;
                    // Argument 2 is RwNo + 1, so with RwNo at 0 this row is numbered 1. totalFree
                    // is sent twice, once as a decimal at @p8 and once as text at @p23; totalQty2
                    // goes as text at @p24. The 29 arguments fill @p0 to @p28.
                    SetSqlParameters(CurrentSale.SaleForm.PurCompId, CurrentSale.PurInwrdNo, RwNo + 1, productScope.rwPrdCd, batchNo, mfgDate, expDate, totalQty, totalFree, avgDisc, mrp, rate, totalAmt, exciseCode, totalExciseAmt, taxCode, totalTaxAmt, remark1,
                        remark2, totalTaxAmtt, totalExcAmtt, mfgCode, storeCode, totalFree.ToString(), totalQty2.ToString(), totalDiscRs, CurrentSale.SaleForm.PurFnYrCd, avgDisc2, avgDisc3);
                    // Runs after all the ledger and serial rows of this product, so the summary
                    // detail row is the last write on the serial path.
                    CurrentCommand.command.ExecuteNonQuery();
                    // RwNo is also on the instance. Both paths share it, so row numbers run on
                    // across products.
                    RwNo++;
                }
                else
                {
                    // Cleared so that each non-serial filter is bound to loopScope on first use
                    // and then reused for every later row.
                    rowTaxPerFilter = null;
                    rowExciseFilter = null;
                    rowMfgFilter = null;
                    rowStoreFilter = null;
                    rowProdFilter = null;
                    // loopScope links to productScope and carries the row index j, which advances
                    // in place. The filters built from its methods stay bound to this one object
                    // while j moves.
                    loopScope = new frmSale.SerialNosInsert.LineScope();
                    loopScope.Product = productScope;
                    loopScope.Owner = this;
                    loopScope.Cmd = CurrentCommand;
                    loopScope.Sale = CurrentSale;
                    loopScope.j = 0;
                    // Non-serial path: each grid row with this product code gets its own purchase
                    // detail row and ledger row. The code is compared trimmed here, unlike the
                    // serial check above.
                    for (; loopScope.j < CurrentSale.SaleForm.dgv1.RowCount - 1; loopScope.j++)
                    {
                        if (CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcPrdCode"].Value.ToString().Trim().Equals(productScope.rwPrdCd))
                        {
                            // Cleared for each matched row, so the tax-code filter is bound to the
                            // new rowScope. Otherwise it would keep the first row's scope and that
                            // row's TxPr.
                            rowTaxCodeFilter = null;
                            // A new LineTaxScope for each matched row holds that row's TxPr and
                            // links to both loopScope and productScope.
                            rowScope = new frmSale.SerialNosInsert.LineTaxScope();
                            rowScope.Line = loopScope;
                            rowScope.Product = productScope;
                            rowScope.Owner = this;
                            rowScope.Cmd = CurrentCommand;
                            rowScope.Sale = CurrentSale;
                            // These shared fields are cleared for each row. Because Mfg and Exp
                            // are "" at this point, a blank date cell matches and gets the 1900
                            // sentinel.
                            CurrentSale.SaleForm.CodeExcise = "";
                            CurrentSale.SaleForm.CodeTax = "";
                            CurrentSale.SaleForm.Mfg = "";
                            CurrentSale.SaleForm.Exp = "";
                            CurrentSale.SaleForm.StrCode = "";
                            // Cleared for each row, so a row with a blank manufacturer cell is not
                            // written with the code of the row before it. StrCode above is cleared
                            // for the same reason.
                            rowMfgCode = "";
                            // TxPr is set per row. Outside PROD mode, TxPr, CodeTax and CodeExcise
                            // all stay "" and are written that way.
                            rowScope.TxPr = "";
                            if (GeneralClass.CompTaxType == "PROD")
                            {
                                System.Data.EnumerableRowCollection<System.Data.DataRow> taxMasterRows = System.Data.DataTableExtensions.AsEnumerable(CurrentSale.SaleForm.dtTaxMasters);
                                if (rowTaxPerFilter == null) rowTaxPerFilter = loopScope.MatchesTax;
                                // The percent for this row is kept as text on rowScope. The MRP
                                // branch below reads it back as a decimal.
                                rowScope.TxPr = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(taxMasterRows, rowTaxPerFilter), d => d["TaxPer"])).ToString();
                                System.Data.EnumerableRowCollection<System.Data.DataRow> purchaseTaxRows = System.Data.DataTableExtensions.AsEnumerable(CurrentSale.SaleForm.dtTaxMasForPurc);
                                // Created for each row from rowScope, so it sees the TxPr of this
                                // row.
                                if (rowTaxCodeFilter == null) rowTaxCodeFilter = rowScope.MatchesTaxPer;
                                CurrentSale.SaleForm.CodeTax = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(purchaseTaxRows, rowTaxCodeFilter), d => d["TaxCode"])).ToString();
                                System.Data.EnumerableRowCollection<System.Data.DataRow> exciseMasterRows = System.Data.DataTableExtensions.AsEnumerable(CurrentSale.SaleForm.dtExcMasters);
                                if (rowExciseFilter == null) rowExciseFilter = loopScope.MatchesExcise;
                                CurrentSale.SaleForm.CodeExcise = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(exciseMasterRows, rowExciseFilter), d => d["ExcCode"])).ToString();
                            }
                            // Mfg is compared and then overwritten with the converted date, which
                            // both inserts below read. The clear at the start of the next row is
                            // what lets that row's comparison see "" again. Without it, a blank
                            // cell would miss the match and reach Substring.
                            if (CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcMfgDate"].Value.ToString().CompareTo(CurrentSale.SaleForm.Mfg) == 0) CurrentSale.SaleForm.Mfg = "1900/01/01";
                            else
                            {
                                // Same date rules as the serial path: "MM/YYYY" gives "YYYY/MM/1".
                                // Expiry uses day 28.
                                if (CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcMfgDate"].Value.ToString().Length == 7)
                                {
                                    CurrentSale.SaleForm.Mfg = CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcMfgDate"].Value.ToString().Substring(3, 4) + "/" + CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcMfgDate"].Value.ToString().Substring(0, 2) + "/" + 1;
                                }
                                else
                                {
                                    CurrentSale.SaleForm.Mfg = CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcMfgDate"].Value.ToString().Substring(2, 4) + "/" + CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcMfgDate"].Value.ToString().Substring(0, 1) + "/" + 1;
                                }
                            }
                            if (CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcExpDate"].Value.ToString().CompareTo(CurrentSale.SaleForm.Exp) == 0) CurrentSale.SaleForm.Exp = "1900/01/28";
                            else
                            {
                                if (CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcExpDate"].Value.ToString().Length == 7)
                                {
                                    CurrentSale.SaleForm.Exp = CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcExpDate"].Value.ToString().Substring(3, 4) + "/" + CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcExpDate"].Value.ToString().Substring(0, 2) + "/" + 28;
                                }
                                else
                                {
                                    CurrentSale.SaleForm.Exp = CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcExpDate"].Value.ToString().Substring(2, 4) + "/" + CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcExpDate"].Value.ToString().Substring(0, 1) + "/" + 28;
                                }
                            }
                            // A non-blank manufacturer name needs a matching dtCompanyMfg row, or
                            // First throws InvalidOperationException.
                            if (CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcPurMfgBy"].Value.ToString().Trim() != "")
                            {
                                System.Data.EnumerableRowCollection<System.Data.DataRow> companyMfgRows = System.Data.DataTableExtensions.AsEnumerable(CurrentSale.SaleForm.dtCompanyMfg);
                                if (rowMfgFilter == null) rowMfgFilter = loopScope.MatchesMfg;
                                rowMfgCode = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(companyMfgRows, rowMfgFilter), d => d["ComMfgCode"])).ToString();
                            }
                            if (CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcStore"].Value.ToString().Trim() != "")
                            {
                                System.Data.EnumerableRowCollection<System.Data.DataRow> storeRows = System.Data.DataTableExtensions.AsEnumerable(CurrentSale.SaleForm.dtStores);
                                if (rowStoreFilter == null) rowStoreFilter = loopScope.MatchesStore;
                                CurrentSale.SaleForm.StrCode = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(storeRows, rowStoreFilter), d => d["StorCode"])).ToString();
                            }
                            // Rate from this row. It stays unrounded unless the MRP branch
                            // applies.
                            rate = System.Convert.ToDecimal(CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcRates"].Value);
                            // An MRP-inclusive rate is reduced to exclude the tax, e.g. 236 at 18%
                            // gives 200.00. This needs a numeric TxPr.
                            if (CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcTax"].Value.ToString().Contains("MRP"))
                            {
                                rate = System.Math.Round(rate * new decimal(100) / (System.Convert.ToDecimal(rowScope.TxPr) + new decimal(100)), 2);
                            }
                            // Same column layout as the serial detail insert, except that its last
                            // two discount columns are literal zeros. Only 27 parameters, @p0 to
                            // @p26, are bound.
                            CurrentSale.SaleForm.SQL = " Insert into tPurchaseDetail values (@p0, @p1, ' ', @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20,  0, 0, @p21, 0 , 0 ,'Local', @p22, @p23, @p24, @p25, @p26, 0, 0, 'Purchase', 0, 0, 0)";
                            CurrentCommand.command.CommandText = CurrentSale.SaleForm.SQL;
                            // The last two discount columns are written as literal 0 for
                            // non-serial rows.
                            SetSqlParameters(CurrentSale.SaleForm.PurCompId, CurrentSale.PurInwrdNo, RwNo + 1, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcPrdCode"].Value.ToString().Trim(), CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcBatchNo"].Value.ToString().Trim(),
                                CurrentSale.SaleForm.Mfg, CurrentSale.SaleForm.Exp, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcQuantity"].Value, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcFree"].Value, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcDisc"].Value, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcMrp"].Value, rate, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcAmt"].Value, CurrentSale.SaleForm.CodeExcise, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcExciseAmt"].Value,
                                CurrentSale.SaleForm.CodeTax, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcTaxAmt"].Value, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcRemark1"].Value.ToString(), CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcRemark2"].Value.ToString(), CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcTaxAmtt"].Value, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcExcAmtt"].Value, rowMfgCode, CurrentSale.SaleForm.StrCode, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcFree"].Value.ToString().Trim(), CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcQty2"].Value.ToString().Trim(), CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcDiscRs"].Value, CurrentSale.SaleForm.PurFnYrCd);
                            // The detail row of each grid row is executed before its ledger row.
                            CurrentCommand.command.ExecuteNonQuery();
                            // RwNo advances after each detail row. Three matching rows starting
                            // from RwNo 5 are numbered 6, 7 and 8.
                            RwNo++;
                            // Set before the ledger insert, which writes AcTranType into two
                            // columns.
                            CurrentSale.SaleForm.AcTranType = "Purchase";
                            System.Data.EnumerableRowCollection<System.Data.DataRow> prodRows = System.Data.DataTableExtensions.AsEnumerable(CurrentSale.SaleForm.dtProdMast);
                            if (rowProdFilter == null) rowProdFilter = loopScope.MatchesProdCode;
                            // Looked up for each matched row. The product must exist in
                            // dtProdMast, or First throws InvalidOperationException.
                            qtyPerBox = System.Convert.ToDecimal(System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(prodRows, rowProdFilter), d => d["QtyBox"])));
                            ledgerQty = new decimal(0);
                            // Example: 3 boxes × 10 + 1 free = 31. Without a second unit, only the
                            // quantity is used and free goods are left out.
                            if (GeneralClass.SecondUnitReqrd == "True") ledgerQty = System.Convert.ToDecimal(CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcQuantity"].Value) * qtyPerBox + System.Convert.ToDecimal(CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcFree"].Value);
                            else ledgerQty = System.Convert.ToDecimal(CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcQuantity"].Value);
                            rowPurCost = System.Convert.ToDouble(CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcPurCost"].Value);
                            // Nineteen placeholders, @p0 to @p18, with one literal 0 between the
                            // two quantity placeholders.
                            CurrentSale.SaleForm.SQL = " Insert into tProductLedger values (@p0, @p1, @p2, @p3, @p4, 0, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18)";
                            CurrentCommand.command.CommandText = CurrentSale.SaleForm.SQL;
                            // ledgerQty fills both @p4 and @p5. The ledger stores the raw grid
                            // rate in two columns, not the MRP-adjusted rate.
                            SetSqlParameters(CurrentSale.SaleForm.PurCompId, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcPrdCode"].Value.ToString().Trim(), CurrentSale.PurInwrdNo, CurrentSale.SaleForm.DateInvoice,
                                ledgerQty, ledgerQty, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcBatchNo"].Value.ToString().Trim(), CurrentSale.SaleForm.Mfg, CurrentSale.SaleForm.Exp, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcRates"].Value, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcRates"].Value,
                                rowPurCost, CurrentSale.SaleForm.dgv1.Rows[loopScope.j].Cells["DcMrp"].Value, CurrentSale.SaleForm.CodeParty, CurrentSale.SaleForm.AcTranType, CurrentSale.SaleForm.AcTranType, CurrentSale.SaleForm.StrCode, rowMfgCode, CurrentSale.SaleForm.PurFnYrCd);
                            // Finishes this grid row. The loop then moves on, and the shared form
                            // fields are cleared again for the next matching row.
                            CurrentCommand.command.ExecuteNonQuery();
                        }
                    }
                }
            }

            private void SetSqlParameters(params object[] values)
            {
                // Clearing first keeps the previous statement's parameters off this one. Without
                // it, the list would grow with repeated names across the inserts.
                CurrentCommand.command.Parameters.Clear();
                for (int index = 0; index < values.Length; index++)
                {
                    // CreateParameter comes from the command itself, so the parameter object
                    // matches the command's provider.
                    System.Data.IDbDataParameter parameter = CurrentCommand.command.CreateParameter();
                    // The name is "@p" plus the index, so index 12 gives "@p12".
                    parameter.ParameterName = "@p" + index;
                    // A null value is sent as DBNull.Value. ADO.NET treats a parameter whose Value
                    // is null as not supplied.
                    parameter.Value = values[index] ?? System.DBNull.Value;
                    CurrentCommand.command.Parameters.Add(parameter);
                }
            }
        }
    }
}
