namespace DRATAVIO
{
    public partial class frmSale : System.Windows.Forms.Form, ICommon
    {
        private sealed partial class SerialNosInsert
        {
            public void GetProductData(string rwPrdCd)
            {
                bool serialRequired;
                decimal totalQty, totalQty2, totalFree, avgDisc, avgDisc2, avgDisc3, totalDiscRs, totalCashDisc, totalOtherDisc, mrp, totalAmt, totalTaxAmtt, totalExcAmtt, rate, totalTaxAmt, totalExciseAmt, purCost;
                System.Collections.Generic.List<string> batchNos;
                string batchNo, mfgDate, expDate, mfgCode, storeCode, exciseCode, taxCode, remark1, remark2;
                decimal qtyPerBox, ledgerQty;
                int batchIndex;
                System.Func<System.Data.DataRow, bool> taxCodeFilter;
                frmSale.SerialNosInsert.wd serialScope;
                string rowMfgCode;
                double rowPurCost;
                System.Func<System.Data.DataRow, bool> rowTaxCodeFilter;
                frmSale.SerialNosInsert.wf rowScope;
                System.Func<System.Data.DataRow, bool> rowTaxPerFilter, rowExciseFilter, rowMfgFilter, rowStoreFilter, rowProdFilter;
                frmSale.SerialNosInsert.we loopScope;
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
                frmSale.SerialNosInsert.wc productScope = new frmSale.SerialNosInsert.wc();
                productScope.mko = this;
                productScope.mkp = mij;
                productScope.mkq = mik;
                productScope.rwPrdCd = rwPrdCd;
                serialRequired = false;
                productScope.i = 0;
                // The loop stops before the grid's last row, so that row is never read as a
                // product line.
                for (; productScope.i < mik.mii.dgv1.RowCount - 1; productScope.i++)
                {
                    if (mik.mii.dgv1.Rows[productScope.i].Cells["DcPrdCode"].Value.ToString().Equals(productScope.rwPrdCd))
                    {
                        // One serial-flagged row is enough to send every row of this product down
                        // the serial path. The loop breaks on it, so productScope.i keeps that
                        // first flagged row. Its batch, dates, MRP, rate and purchase cost then
                        // stand for the whole product.
                        if (System.Convert.ToBoolean(mik.mii.dgv1.Rows[productScope.i].Cells["DcSerNoReq"].Value))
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
                    serialScope = new frmSale.SerialNosInsert.wd();
                    serialScope.mll = productScope;
                    serialScope.mlm = this;
                    serialScope.mln = mij;
                    serialScope.mlo = mik;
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
                    batchNos = new System.Collections.Generic.List<string>();
                    batchNo = mik.mii.dgv1.Rows[productScope.i].Cells["DcBatchNo"].Value.ToString();
                    mfgDate = "";
                    expDate = "";
                    mfgCode = "";
                    storeCode = "";
                    exciseCode = "";
                    taxCode = "";
                    remark1 = "";
                    remark2 = "";
                    mik.mii.Mfg = "";
                    mik.mii.Exp = "";
                    // A cell equal to the current mik.mii.Mfg value is saved as the 1900/01/01
                    // sentinel. Otherwise a 7-character "MM/YYYY" becomes "YYYY/MM/1", e.g.
                    // "03/2024" gives "2024/03/1". Any other length is read as "M/YYYY", e.g.
                    // "3/2024" gives "2024/3/1". Shorter text makes Substring throw
                    // ArgumentOutOfRangeException.
                    if (mik.mii.dgv1.Rows[productScope.i].Cells["DcMfgDate"].Value.ToString().CompareTo(mik.mii.Mfg) == 0) mfgDate = "1900/01/01";
                    else
                    {
                        if (mik.mii.dgv1.Rows[productScope.i].Cells["DcMfgDate"].Value.ToString().Length == 7)
                        {
                            mfgDate = mik.mii.dgv1.Rows[productScope.i].Cells["DcMfgDate"].Value.ToString().Substring(3, 4) + "/" + mik.mii.dgv1.Rows[productScope.i].Cells["DcMfgDate"].Value.ToString().Substring(0, 2) + "/" + 1;
                        }
                        else
                        {
                            mfgDate = mik.mii.dgv1.Rows[productScope.i].Cells["DcMfgDate"].Value.ToString().Substring(2, 4) + "/" + mik.mii.dgv1.Rows[productScope.i].Cells["DcMfgDate"].Value.ToString().Substring(0, 1) + "/" + 1;
                        }
                    }
                    // Expiry is built the same way but on day 28, which exists in every month. For
                    // example, "11/2025" gives "2025/11/28", and a cell equal to mik.mii.Exp gives
                    // the 1900/01/28 sentinel.
                    if (mik.mii.dgv1.Rows[productScope.i].Cells["DcExpDate"].Value.ToString().CompareTo(mik.mii.Exp) == 0) expDate = "1900/01/28";
                    else
                    {
                        if (mik.mii.dgv1.Rows[productScope.i].Cells["DcExpDate"].Value.ToString().Length == 7)
                        {
                            expDate = mik.mii.dgv1.Rows[productScope.i].Cells["DcExpDate"].Value.ToString().Substring(3, 4) + "/" + mik.mii.dgv1.Rows[productScope.i].Cells["DcExpDate"].Value.ToString().Substring(0, 2) + "/" + 28;
                        }
                        else
                        {
                            expDate = mik.mii.dgv1.Rows[productScope.i].Cells["DcExpDate"].Value.ToString().Substring(2, 4) + "/" + mik.mii.dgv1.Rows[productScope.i].Cells["DcExpDate"].Value.ToString().Substring(0, 1) + "/" + 28;
                        }
                    }
                    if (mik.mii.dgv1.Rows[productScope.i].Cells["DcPurMfgBy"].Value.ToString().Trim() != "")
                    {
                        System.Data.EnumerableRowCollection<System.Data.DataRow> companyMfgRows = System.Data.DataTableExtensions.AsEnumerable(mik.mii.dtCompanyMfg);
                        // Each filter delegate is created on first use and reused after that.
                        // First throws InvalidOperationException when no master row matches, so
                        // any name in the grid must exist in dtCompanyMfg.
                        if (mfgFilter == null) mfgFilter = productScope.mkr;
                        mfgCode = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(companyMfgRows, mfgFilter), d => d["ComMfgCode"])).ToString();
                    }
                    if (mik.mii.dgv1.Rows[productScope.i].Cells["DcStore"].Value.ToString().Trim() != "")
                    {
                        System.Data.EnumerableRowCollection<System.Data.DataRow> storeRows = System.Data.DataTableExtensions.AsEnumerable(mik.mii.dtStores);
                        // A non-blank store name needs a matching dtStores row, or First throws.
                        if (storeFilter == null) storeFilter = productScope.mks;
                        storeCode = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(storeRows, storeFilter), d => d["StorCode"])).ToString();
                    }
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> discRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(mik.mii.dgv1.Rows);
                    if (discFilter == null) discFilter = productScope.mkt;
                    // The three percentage discounts are averaged across the matched rows, not
                    // summed. For example, 10 and 20 give 15.00. Average throws
                    // InvalidOperationException on an empty match.
                    avgDisc = System.Math.Round(System.Linq.Enumerable.Average(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(discRows, discFilter), r => System.Convert.ToDecimal(r.Cells["DcDisc"].Value))), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> disc2Rows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(mik.mii.dgv1.Rows);
                    if (disc2Filter == null) disc2Filter = productScope.mku;
                    avgDisc2 = System.Math.Round(System.Linq.Enumerable.Average(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(disc2Rows, disc2Filter), r => System.Convert.ToDecimal(r.Cells["DcDisc2"].Value))), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> disc3Rows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(mik.mii.dgv1.Rows);
                    if (disc3Filter == null) disc3Filter = productScope.mkv;
                    avgDisc3 = System.Math.Round(System.Linq.Enumerable.Average(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(disc3Rows, disc3Filter), r => System.Convert.ToDecimal(r.Cells["DcDisc3"].Value))), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> discRsRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(mik.mii.dgv1.Rows);
                    if (discRsFilter == null) discRsFilter = productScope.mkw;
                    // Rupee discounts and amounts are summed and rounded to 2 places.
                    totalDiscRs = System.Math.Round(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(discRsRows, discRsFilter), r => System.Convert.ToDecimal(r.Cells["DcDiscRs"].Value))), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> cashDiscRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(mik.mii.dgv1.Rows);
                    if (cashDiscFilter == null) cashDiscFilter = productScope.mkx;
                    totalCashDisc = System.Math.Round(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(cashDiscRows, cashDiscFilter), r => System.Convert.ToDecimal(r.Cells["DcCashDiscAmt"].Value))), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> otherDiscRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(mik.mii.dgv1.Rows);
                    if (otherDiscFilter == null) otherDiscFilter = productScope.mky;
                    totalOtherDisc = System.Math.Round(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(otherDiscRows, otherDiscFilter), r => System.Convert.ToDecimal(r.Cells["DcOtherDiscAmt"].Value))), 2);
                    mrp = System.Math.Round(System.Convert.ToDecimal(mik.mii.dgv1.Rows[productScope.i].Cells["DcMrp"].Value), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> taxAmttRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(mik.mii.dgv1.Rows);
                    if (taxAmttFilter == null) taxAmttFilter = productScope.mkz;
                    totalTaxAmtt = System.Math.Round(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(taxAmttRows, taxAmttFilter), r => System.Convert.ToDecimal(r.Cells["DcTaxAmtt"].Value))), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> excAmttRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(mik.mii.dgv1.Rows);
                    if (excAmttFilter == null) excAmttFilter = productScope.mla;
                    totalExcAmtt = System.Math.Round(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(excAmttRows, excAmttFilter), r => System.Convert.ToDecimal(r.Cells["DcExcAmtt"].Value))), 2);
                    rate = System.Math.Round(System.Convert.ToDecimal(mik.mii.dgv1.Rows[productScope.i].Cells["DcRates"].Value), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> taxAmtRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(mik.mii.dgv1.Rows);
                    if (taxAmtFilter == null) taxAmtFilter = productScope.mlb;
                    totalTaxAmt = System.Math.Round(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(taxAmtRows, taxAmtFilter), r => System.Convert.ToDecimal(r.Cells["DcTaxAmt"].Value))), 2);
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> exciseAmtRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(mik.mii.dgv1.Rows);
                    if (exciseAmtFilter == null) exciseAmtFilter = productScope.mlc;
                    totalExciseAmt = System.Math.Round(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(exciseAmtRows, exciseAmtFilter), r => System.Convert.ToDecimal(r.Cells["DcExciseAmt"].Value))), 2);
                    serialScope.TxPr = "";
                    // Tax percent, tax code and excise code are only looked up when the company
                    // tax type is "PROD". Otherwise they stay "".
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        System.Data.EnumerableRowCollection<System.Data.DataRow> taxMasterRows = System.Data.DataTableExtensions.AsEnumerable(mik.mii.dtTaxMasters);
                        if (taxPerFilter == null) taxPerFilter = productScope.mld;
                        serialScope.TxPr = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(taxMasterRows, taxPerFilter), d => d["TaxPer"])).ToString();
                        System.Data.EnumerableRowCollection<System.Data.DataRow> purchaseTaxRows = System.Data.DataTableExtensions.AsEnumerable(mik.mii.dtTaxMasForPurc);
                        // This filter comes from serialScope, which holds TxPr. It is assigned
                        // only after TxPr is set on the line above.
                        if (taxCodeFilter == null) taxCodeFilter = serialScope.mlp;
                        taxCode = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(purchaseTaxRows, taxCodeFilter), d => d["TaxCode"])).ToString();
                        System.Data.EnumerableRowCollection<System.Data.DataRow> exciseMasterRows = System.Data.DataTableExtensions.AsEnumerable(mik.mii.dtExcMasters);
                        if (exciseCodeFilter == null) exciseCodeFilter = productScope.mle;
                        exciseCode = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(exciseMasterRows, exciseCodeFilter), d => d["ExcCode"])).ToString();
                    }
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> batchRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(mik.mii.dgv1.Rows);
                    if (batchFilter == null) batchFilter = productScope.mlf;
                    // batchNos gets one entry per matched row, in grid order. Each entry becomes
                    // one ledger row and one serial row below.
                    batchNos = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(batchRows, batchFilter), r => r.Cells["DcBatchNo"].Value.ToString()));
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> qtyRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(mik.mii.dgv1.Rows);
                    if (qtyFilter == null) qtyFilter = productScope.mlg;
                    totalQty = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(qtyRows, qtyFilter), r => System.Convert.ToDecimal(r.Cells["DcQuantity"].Value)));
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> qty2Rows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(mik.mii.dgv1.Rows);
                    if (qty2Filter == null) qty2Filter = productScope.mlh;
                    totalQty2 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(qty2Rows, qty2Filter), r => System.Convert.ToDecimal(r.Cells["DcQty2"].Value)));
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> freeRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(mik.mii.dgv1.Rows);
                    if (freeFilter == null) freeFilter = productScope.mli;
                    totalFree = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(freeRows, freeFilter), r => System.Convert.ToDecimal(r.Cells["DcFree"].Value)));
                    System.Collections.Generic.IEnumerable<System.Windows.Forms.DataGridViewRow> amtRows = System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(mik.mii.dgv1.Rows);
                    if (amtFilter == null) amtFilter = productScope.mlj;
                    totalAmt = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(amtRows, amtFilter), r => System.Convert.ToDecimal(r.Cells["DcAmt"].Value)));
                    purCost = System.Convert.ToDecimal(mik.mii.dgv1.Rows[productScope.i].Cells["DcPurCost"].Value);
                    System.Data.EnumerableRowCollection<System.Data.DataRow> prodRows = System.Data.DataTableExtensions.AsEnumerable(mik.mii.dtProdMast);
                    if (prodFilter == null) prodFilter = productScope.mlk;
                    // The product must exist in dtProdMast, or First throws.
                    qtyPerBox = System.Convert.ToDecimal(System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(prodRows, prodFilter), d => d["QtyBox"])));
                    ledgerQty = new decimal(0);
                    // With a second unit, the quantity counts boxes. For example, 5 boxes × 12 per
                    // box + 2 free = 62.
                    if (GeneralClass.SecondUnitReqrd == "True") ledgerQty = totalQty * qtyPerBox + System.Convert.ToDecimal(mik.mii.dgv1.Rows[productScope.i].Cells["DcFree"].Value);
                    else ledgerQty = System.Convert.ToDecimal(mik.mii.dgv1.Rows[productScope.i].Cells["DcQuantity"].Value);
                    // Rate is re-read unrounded from the first flagged row.
                    rate = System.Convert.ToDecimal(mik.mii.dgv1.Rows[productScope.i].Cells["DcRates"].Value);
                    // For an MRP-inclusive tax, the tax is taken out of the rate. For example, 118
                    // at 18% gives 118 × 100 / 118 = 100.00. TxPr must hold a number here, or
                    // Convert.ToDecimal throws.
                    if (mik.mii.dgv1.Rows[productScope.i].Cells["DcTax"].Value.ToString().Contains("MRP"))
                    {
                        rate = System.Math.Round(rate * new decimal(100) / (System.Convert.ToDecimal(serialScope.TxPr) + new decimal(100)), 2);
                    }
                    batchIndex = 0;
                    // Each serial is stored with a fixed quantity of 1 in the ledger's literal
                    // columns.
                    for (; batchIndex < batchNos.Count; batchIndex++)
                    {
                        mik.mii.SQL = " Insert into tProductLedger values (@p0, @p1, @p2, @p3, 1, 0, 1, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16)";
                        mij.command.CommandText = mik.mii.SQL;
                        // Values bind by position to @p0..@pN. The literals written in the SQL use
                        // up no index, so the argument order must follow the placeholder order
                        // exactly.
                        SetSqlParameters(mik.mii.PurCompId, productScope.rwPrdCd, mik.PurInwrdNo, mik.mii.DateInvoice, batchNos[batchIndex].ToString(), mfgDate, expDate, rate, rate, purCost, mrp,
                            mik.mii.CodeParty, mik.mii.AcTranType, mik.mii.AcTranType, storeCode, mfgCode, mik.mii.PurFnYrCd);
                        mij.command.ExecuteNonQuery();
                        mik.mii.SQL = " Insert Into tPurSerialDetail Values (@p0, @p1, @p2, @p3, @p4, @p5) ";
                        mij.command.CommandText = mik.mii.SQL;
                        // SrNoSerEnt is a counter kept on the instance and is never reset here.
                        // Serial numbers keep counting up across products in the same save.
                        SetSqlParameters(mik.mii.PurCompId, mik.PurInwrdNo, SrNoSerEnt + 1, productScope.rwPrdCd, batchNos[batchIndex].ToString(), mik.mii.PurFnYrCd);
                        mij.command.ExecuteNonQuery();
                        SrNoSerEnt++;
                    }
                    // One summary purchase detail row is written for the serial product, with the
                    // averaged discounts in its last two columns.
                    mik.mii.SQL = " Insert into tPurchaseDetail values (@p0, @p1, ' ', @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20,  0, 0, @p21, 0 , 0 ,'Local', @p22, @p23, @p24, @p25, @p26, 0, 0, 'Purchase', 0, @p27, @p28)";
                    mij.command.CommandText = mik.mii.SQL;
                    SetSqlParameters(mik.mii.PurCompId, mik.PurInwrdNo, RwNo + 1, productScope.rwPrdCd, batchNo, mfgDate, expDate, totalQty, totalFree, avgDisc, mrp, rate, totalAmt, exciseCode, totalExciseAmt, taxCode, totalTaxAmt, remark1,
                        remark2, totalTaxAmtt, totalExcAmtt, mfgCode, storeCode, totalFree.ToString(), totalQty2.ToString(), totalDiscRs, mik.mii.PurFnYrCd, avgDisc2, avgDisc3);
                    mij.command.ExecuteNonQuery();
                    // RwNo is also on the instance. Both paths share it, so row numbers run on
                    // across products.
                    RwNo++;
                }
                else
                {
                    rowTaxPerFilter = null;
                    rowExciseFilter = null;
                    rowMfgFilter = null;
                    rowStoreFilter = null;
                    rowProdFilter = null;
                    loopScope = new frmSale.SerialNosInsert.we();
                    loopScope.mlq = productScope;
                    loopScope.mlr = this;
                    loopScope.mls = mij;
                    loopScope.mlt = mik;
                    loopScope.j = 0;
                    // Non-serial path: each grid row with this product code gets its own purchase
                    // detail row and ledger row. The code is compared trimmed here, unlike the
                    // serial check above.
                    for (; loopScope.j < mik.mii.dgv1.RowCount - 1; loopScope.j++)
                    {
                        if (mik.mii.dgv1.Rows[loopScope.j].Cells["DcPrdCode"].Value.ToString().Trim().Equals(productScope.rwPrdCd))
                        {
                            rowTaxCodeFilter = null;
                            rowScope = new frmSale.SerialNosInsert.wf();
                            rowScope.mlz = loopScope;
                            rowScope.mma = productScope;
                            rowScope.mmb = this;
                            rowScope.mmc = mij;
                            rowScope.mmd = mik;
                            // These shared fields are cleared for each row. Because Mfg and Exp
                            // are "" at this point, a blank date cell matches and gets the 1900
                            // sentinel.
                            mik.mii.CodeExcise = "";
                            mik.mii.CodeTax = "";
                            mik.mii.Mfg = "";
                            mik.mii.Exp = "";
                            mik.mii.StrCode = "";
                            rowMfgCode = "";
                            rowScope.TxPr = "";
                            if (GeneralClass.CompTaxType == "PROD")
                            {
                                System.Data.EnumerableRowCollection<System.Data.DataRow> taxMasterRows = System.Data.DataTableExtensions.AsEnumerable(mik.mii.dtTaxMasters);
                                if (rowTaxPerFilter == null) rowTaxPerFilter = loopScope.mlu;
                                rowScope.TxPr = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(taxMasterRows, rowTaxPerFilter), d => d["TaxPer"])).ToString();
                                System.Data.EnumerableRowCollection<System.Data.DataRow> purchaseTaxRows = System.Data.DataTableExtensions.AsEnumerable(mik.mii.dtTaxMasForPurc);
                                // Created for each row from rowScope, so it sees the TxPr of this
                                // row.
                                if (rowTaxCodeFilter == null) rowTaxCodeFilter = rowScope.mme;
                                mik.mii.CodeTax = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(purchaseTaxRows, rowTaxCodeFilter), d => d["TaxCode"])).ToString();
                                System.Data.EnumerableRowCollection<System.Data.DataRow> exciseMasterRows = System.Data.DataTableExtensions.AsEnumerable(mik.mii.dtExcMasters);
                                if (rowExciseFilter == null) rowExciseFilter = loopScope.mlv;
                                mik.mii.CodeExcise = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(exciseMasterRows, rowExciseFilter), d => d["ExcCode"])).ToString();
                            }
                            if (mik.mii.dgv1.Rows[loopScope.j].Cells["DcMfgDate"].Value.ToString().CompareTo(mik.mii.Mfg) == 0) mik.mii.Mfg = "1900/01/01";
                            else
                            {
                                // Same date rules as the serial path: "MM/YYYY" gives "YYYY/MM/1".
                                // Expiry uses day 28.
                                if (mik.mii.dgv1.Rows[loopScope.j].Cells["DcMfgDate"].Value.ToString().Length == 7)
                                {
                                    mik.mii.Mfg = mik.mii.dgv1.Rows[loopScope.j].Cells["DcMfgDate"].Value.ToString().Substring(3, 4) + "/" + mik.mii.dgv1.Rows[loopScope.j].Cells["DcMfgDate"].Value.ToString().Substring(0, 2) + "/" + 1;
                                }
                                else
                                {
                                    mik.mii.Mfg = mik.mii.dgv1.Rows[loopScope.j].Cells["DcMfgDate"].Value.ToString().Substring(2, 4) + "/" + mik.mii.dgv1.Rows[loopScope.j].Cells["DcMfgDate"].Value.ToString().Substring(0, 1) + "/" + 1;
                                }
                            }
                            if (mik.mii.dgv1.Rows[loopScope.j].Cells["DcExpDate"].Value.ToString().CompareTo(mik.mii.Exp) == 0) mik.mii.Exp = "1900/01/28";
                            else
                            {
                                if (mik.mii.dgv1.Rows[loopScope.j].Cells["DcExpDate"].Value.ToString().Length == 7)
                                {
                                    mik.mii.Exp = mik.mii.dgv1.Rows[loopScope.j].Cells["DcExpDate"].Value.ToString().Substring(3, 4) + "/" + mik.mii.dgv1.Rows[loopScope.j].Cells["DcExpDate"].Value.ToString().Substring(0, 2) + "/" + 28;
                                }
                                else
                                {
                                    mik.mii.Exp = mik.mii.dgv1.Rows[loopScope.j].Cells["DcExpDate"].Value.ToString().Substring(2, 4) + "/" + mik.mii.dgv1.Rows[loopScope.j].Cells["DcExpDate"].Value.ToString().Substring(0, 1) + "/" + 28;
                                }
                            }
                            if (mik.mii.dgv1.Rows[loopScope.j].Cells["DcPurMfgBy"].Value.ToString().Trim() != "")
                            {
                                System.Data.EnumerableRowCollection<System.Data.DataRow> companyMfgRows = System.Data.DataTableExtensions.AsEnumerable(mik.mii.dtCompanyMfg);
                                if (rowMfgFilter == null) rowMfgFilter = loopScope.mlw;
                                rowMfgCode = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(companyMfgRows, rowMfgFilter), d => d["ComMfgCode"])).ToString();
                            }
                            if (mik.mii.dgv1.Rows[loopScope.j].Cells["DcStore"].Value.ToString().Trim() != "")
                            {
                                System.Data.EnumerableRowCollection<System.Data.DataRow> storeRows = System.Data.DataTableExtensions.AsEnumerable(mik.mii.dtStores);
                                if (rowStoreFilter == null) rowStoreFilter = loopScope.mlx;
                                mik.mii.StrCode = System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(storeRows, rowStoreFilter), d => d["StorCode"])).ToString();
                            }
                            rate = System.Convert.ToDecimal(mik.mii.dgv1.Rows[loopScope.j].Cells["DcRates"].Value);
                            // An MRP-inclusive rate is reduced to exclude the tax, e.g. 236 at 18%
                            // gives 200.00. This needs a numeric TxPr.
                            if (mik.mii.dgv1.Rows[loopScope.j].Cells["DcTax"].Value.ToString().Contains("MRP"))
                            {
                                rate = System.Math.Round(rate * new decimal(100) / (System.Convert.ToDecimal(rowScope.TxPr) + new decimal(100)), 2);
                            }
                            mik.mii.SQL = " Insert into tPurchaseDetail values (@p0, @p1, ' ', @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20,  0, 0, @p21, 0 , 0 ,'Local', @p22, @p23, @p24, @p25, @p26, 0, 0, 'Purchase', 0, 0, 0)";
                            mij.command.CommandText = mik.mii.SQL;
                            // The last two discount columns are written as literal 0 for
                            // non-serial rows.
                            SetSqlParameters(mik.mii.PurCompId, mik.PurInwrdNo, RwNo + 1, mik.mii.dgv1.Rows[loopScope.j].Cells["DcPrdCode"].Value.ToString().Trim(), mik.mii.dgv1.Rows[loopScope.j].Cells["DcBatchNo"].Value.ToString().Trim(),
                                mik.mii.Mfg, mik.mii.Exp, mik.mii.dgv1.Rows[loopScope.j].Cells["DcQuantity"].Value, mik.mii.dgv1.Rows[loopScope.j].Cells["DcFree"].Value, mik.mii.dgv1.Rows[loopScope.j].Cells["DcDisc"].Value, mik.mii.dgv1.Rows[loopScope.j].Cells["DcMrp"].Value, rate, mik.mii.dgv1.Rows[loopScope.j].Cells["DcAmt"].Value, mik.mii.CodeExcise, mik.mii.dgv1.Rows[loopScope.j].Cells["DcExciseAmt"].Value,
                                mik.mii.CodeTax, mik.mii.dgv1.Rows[loopScope.j].Cells["DcTaxAmt"].Value, mik.mii.dgv1.Rows[loopScope.j].Cells["DcRemark1"].Value.ToString(), mik.mii.dgv1.Rows[loopScope.j].Cells["DcRemark2"].Value.ToString(), mik.mii.dgv1.Rows[loopScope.j].Cells["DcTaxAmtt"].Value, mik.mii.dgv1.Rows[loopScope.j].Cells["DcExcAmtt"].Value, rowMfgCode, mik.mii.StrCode, mik.mii.dgv1.Rows[loopScope.j].Cells["DcFree"].Value.ToString().Trim(), mik.mii.dgv1.Rows[loopScope.j].Cells["DcQty2"].Value.ToString().Trim(), mik.mii.dgv1.Rows[loopScope.j].Cells["DcDiscRs"].Value, mik.mii.PurFnYrCd);
                            mij.command.ExecuteNonQuery();
                            RwNo++;
                            // Set before the ledger insert, which writes AcTranType into two
                            // columns.
                            mik.mii.AcTranType = "Purchase";
                            System.Data.EnumerableRowCollection<System.Data.DataRow> prodRows = System.Data.DataTableExtensions.AsEnumerable(mik.mii.dtProdMast);
                            if (rowProdFilter == null) rowProdFilter = loopScope.mly;
                            qtyPerBox = System.Convert.ToDecimal(System.Linq.Enumerable.First(System.Data.EnumerableRowCollectionExtensions.Select(System.Data.EnumerableRowCollectionExtensions.Where(prodRows, rowProdFilter), d => d["QtyBox"])));
                            ledgerQty = new decimal(0);
                            // Example: 3 boxes × 10 + 1 free = 31. Without a second unit, only the
                            // quantity is used and free goods are left out.
                            if (GeneralClass.SecondUnitReqrd == "True") ledgerQty = System.Convert.ToDecimal(mik.mii.dgv1.Rows[loopScope.j].Cells["DcQuantity"].Value) * qtyPerBox + System.Convert.ToDecimal(mik.mii.dgv1.Rows[loopScope.j].Cells["DcFree"].Value);
                            else ledgerQty = System.Convert.ToDecimal(mik.mii.dgv1.Rows[loopScope.j].Cells["DcQuantity"].Value);
                            rowPurCost = System.Convert.ToDouble(mik.mii.dgv1.Rows[loopScope.j].Cells["DcPurCost"].Value);
                            mik.mii.SQL = " Insert into tProductLedger values (@p0, @p1, @p2, @p3, @p4, 0, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18)";
                            mij.command.CommandText = mik.mii.SQL;
                            // ledgerQty fills both @p4 and @p5. The ledger stores the raw grid
                            // rate in two columns, not the MRP-adjusted rate.
                            SetSqlParameters(mik.mii.PurCompId, mik.mii.dgv1.Rows[loopScope.j].Cells["DcPrdCode"].Value.ToString().Trim(), mik.PurInwrdNo, mik.mii.DateInvoice,
                                ledgerQty, ledgerQty, mik.mii.dgv1.Rows[loopScope.j].Cells["DcBatchNo"].Value.ToString().Trim(), mik.mii.Mfg, mik.mii.Exp, mik.mii.dgv1.Rows[loopScope.j].Cells["DcRates"].Value, mik.mii.dgv1.Rows[loopScope.j].Cells["DcRates"].Value,
                                rowPurCost, mik.mii.dgv1.Rows[loopScope.j].Cells["DcMrp"].Value, mik.mii.CodeParty, mik.mii.AcTranType, mik.mii.AcTranType, mik.mii.StrCode, rowMfgCode, mik.mii.PurFnYrCd);
                            mij.command.ExecuteNonQuery();
                        }
                    }
                }
            }

            private void SetSqlParameters(params object[] values)
            {
                mij.command.Parameters.Clear();
                for (int index = 0; index < values.Length; index++)
                {
                    System.Data.IDbDataParameter parameter = mij.command.CreateParameter();
                    parameter.ParameterName = "@p" + index;
                    // A null value is sent as DBNull.Value. ADO.NET treats a parameter whose Value
                    // is null as not supplied.
                    parameter.Value = values[index] ?? System.DBNull.Value;
                    mij.command.Parameters.Add(parameter);
                }
            }
        }
    }
}
