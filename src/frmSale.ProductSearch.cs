/*
 * Runs a type-ahead product lookup for the sale form: each change to txtProduct builds a list of
 * matching products with their stock balance and shows it in dgvProductDetails. The list comes
 * either from a SQL query that sums purchase minus sale quantities in tProductLedger, or from
 * filtering the in-memory dtProMasForNegStock table. Which source is used depends on the company
 * combo, the entry-type combo and several GeneralClass settings. Every source is shaped into the
 * same seven positional columns, which the grid formatting and the row handlers read by index.
 * Entering a row records its product name and code in PrdName and CodePrd, and double-clicking
 * also writes the name back into txtProduct, which raises the search again.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    



public partial class frmSale : Form, ICommon
{

    /// <summary>
    /// Rebuilds the candidate grid for the current text. With ProdCodeWiseSearch set, or with text
    /// of exactly one space, the grid is only hidden. Any exception inside the search block is
    /// caught and dropped, so a failing query or lookup leaves the grid in whatever state it had
    /// reached.
    /// </summary>
    private void txtProduct_TextChanged(System.Object sender, System.EventArgs e)
    {
        // Only a single space is excluded. An empty string goes on: LIKE 'text%' then becomes LIKE
        // '%', which matches every product, and the in-memory branches return the whole table or
        // the whole company. For example, clearing the box lists all stock.
        if (txtProduct.Text != " ")
        {
            // Holds the result of the in-memory branches, which replace it with their own table
            // before it is used.
            System.Data.DataTable ProductStocksTable = new System.Data.DataTable();
            // fillDtProdMasForNegStock and fillMfgCompany run only while
            // GeneralClass.ProdMastChange is set. Clearing the flag after both calls means this
            // happens once per change rather than on every keystroke.
            if (GeneralClass.ProdMastChange)
            {
                fillDtProdMasForNegStock();
                fillMfgCompany();
                GeneralClass.ProdMastChange = false;
            }
            // useStocksTable later picks the in-memory table over SQRY.
            bool useStocksTable = false;
            // replaceCodes marks queries whose column 0 and column 4 return raw company and unit
            // codes that are swapped for names after the query runs.
            bool replaceCodes = false;
            // Hidden again on each search that gets past the space check.
            lblCostWithMarginPer.Visible = false;

            if (!ProdCodeWiseSearch)
            {
                try
                {
                    // SQRY stays empty in the bundle and in-memory paths, where it is never run.
                    string SQRY = "";
                    System.Data.DataTable dt = new System.Data.DataTable();
                    // bundleRows makes the later step keep dt as built here instead of replacing
                    // it with a query or stock table.
                    bool bundleRows = false;

                    // Index 0 of cbCompany searches across all companies. Any other index filters
                    // by the selected company name, except index 1 when bundles are enabled.
                    if (cbCompany.SelectedIndex == 0)
                    {
                        // Entry type 0 reads balances from the ledger in SQL; any other entry type
                        // filters dtProMasForNegStock in memory.
                        if (cbEntryType.SelectedIndex == 0)
                        {
                            // Compared with the exact string "True", so any other spelling takes
                            // the else branch. This query groups by mProduct's UntCode, not
                            // UntCode2, and returns codes for both company and unit, hence
                            // replaceCodes.
                            if (GeneralClass.SecondUnitReqrd == "True")
                            {
                                replaceCodes = true;
                                // HAVING keeps only products whose summed purchases exceed summed
                                // sales; for example, 10 bought and 10 sold gives 0 and the
                                // product is left out. Single quotes in the typed text are doubled
                                // so they stay inside the string literal.
                                SQRY = " Select CompMkt, Product, PackSize, (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal, UntCode as Unit, QtyBox, PrdCode from tProductLedger   Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                 " Where Product like '" + txtProduct.Text.Replace("'", "''") + "%'  and tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                 " Group by Product, CompMkt, PackSize, UntCode, QtyBox, PrdCode,  tProductLedger.CompId, tProductLedger.StoreCode " +
                                 " Having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0 Order by Product, PackSize ";
                            }
                            else
                            {
                                // With flag false the queries select raw CompMkt and UntCode,
                                // mapped to names through dtCompanyMkt and dtUnitMast afterwards.
                                // With flag true they join mCompanyMkt and mUnit and return names
                                // directly.
                                if (flag == false)
                                {
                                    replaceCodes = true;
                                    // ProductSearchingStyle2Reqrd switches from a prefix match
                                    // (LIKE 'text%') to a match anywhere (LIKE '%text%'). Its
                                    // queries in this method carry no ORDER BY, so the row order
                                    // is whatever the database returns.
                                    if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                    {
                                        // With CombinedStocksForSale false the balance is limited
                                        // to the current company.
                                        if (GeneralClass.CombinedStocksForSale == false)
                                        {
                                            SQRY = " Select CompMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, UntCode as Unit, QtyBox, PrdCode from tProductLedger  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                                 "  Where Product like '" + txtProduct.Text.Replace("'", "''") + "%' and tProductLedger.CompID='" + GeneralClass.CompID + "' " +
                                                 " and tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                                 " Group By Product, CompMkt, tProductLedger.StoreCode, PackSize, UntCode, QtyBox, PrdCode, tProductLedger.CompId " +
                                                 " Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0 Order by Product, PackSize ";
                                        }
                                        else
                                        {
                                            // CompID is dropped from both WHERE and GROUP BY, so
                                            // quantities from every company for the same store and
                                            // product are summed into one row.
                                            SQRY = " Select CompMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, UntCode as Unit, QtyBox, PrdCode from tProductLedger  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                                 " Where Product like '" + txtProduct.Text.Replace("'", "''") + "%' " +
                                                 " and tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                                 " Group By Product, CompMkt, tProductLedger.StoreCode, PackSize, UntCode, QtyBox, PrdCode " +
                                                 " Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0 Order by Product, PackSize ";
                                        }
                                    }
                                    else
                                    {
                                        // Match-anywhere variant, still limited to the current
                                        // company and to a positive balance.
                                        SQRY = " Select CompMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, UntCode as Unit, QtyBox, PrdCode from tProductLedger  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                             " Where Product like '%" + txtProduct.Text.Replace("'", "''") + "%' and tProductLedger.CompID='" + GeneralClass.CompID + "' " +
                                             " and tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                             " Group By Product, CompMkt, tProductLedger.StoreCode, PackSize, UntCode, QtyBox, PrdCode, tProductLedger.CompId " +
                                             " Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0 ";
                                    }
                                }
                                else
                                {
                                    // These two flag-true queries have no HAVING clause, so
                                    // products with a zero or negative balance are listed as well.
                                    if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                    {
                                        // Inner joins on mCompanyMkt and mUnit drop any product
                                        // whose company or unit code has no matching master row.
                                        SQRY = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from tProductLedger  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                             "Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode " +
                                             " Join mUnit on mProduct.UntCode=mUnit.UntCode   where Product like '" + txtProduct.Text.Replace("'", "''") + "%' and tProductLedger.CompID='" + GeneralClass.CompID + "' " +
                                             "and  tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                             " Group By Product, CompanyMkt, tProductLedger.StoreCode, PackSize, Unit, QtyBox, PrdCode, tProductLedger.CompId " +
                                             " Order by Product, PackSize ";
                                    }
                                    else
                                    {
                                        SQRY = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from tProductLedger  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                             "Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode " +
                                             " Join mUnit on mProduct.UntCode=mUnit.UntCode   where Product like '%" + txtProduct.Text.Replace("'", "''") + "%' and tProductLedger.CompID='" + GeneralClass.CompID + "' " +
                                             "and  tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                             " Group By Product, CompanyMkt, tProductLedger.StoreCode, PackSize, Unit, QtyBox, PrdCode, tProductLedger.CompId ";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In-memory path. Rows come straight from dtProMasForNegStock, and no
                            // balance filter is applied in this code.
                            useStocksTable = true;
                            ProductStocksTable = new System.Data.DataTable();
                            if (txtProduct.Text.Trim() != "")
                            {
                                System.Data.DataRow[] GetStockDetails;
                                // The typed text is upper-cased while the stored Product value is
                                // compared as held, so a match needs those characters stored in
                                // capitals. StartsWith gives a prefix match and Contains a match
                                // anywhere, mirroring the two SQL styles.
                                if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                    GetStockDetails = dtProMasForNegStock.AsEnumerable().Where(r => r["Product"].ToString().StartsWith(txtProduct.Text.ToUpper())).ToArray();
                                else
                                    GetStockDetails = dtProMasForNegStock.AsEnumerable().Where(r => r["Product"].ToString().Contains(txtProduct.Text.ToUpper())).ToArray();
                                // CopyToDataTable throws on an empty sequence, hence the Any
                                // check. An empty DataTable without rows then makes the grid hide
                                // below.
                                ProductStocksTable = GetStockDetails.Any() ? GetStockDetails.CopyToDataTable() : new DataTable();
                            }
                            else
                            {
                                // A copy is used rather than the cached table itself, because a
                                // blank row is appended to the shown table below and must not land
                                // in dtProMasForNegStock.
                                ProductStocksTable = dtProMasForNegStock.Copy();
                            }
                        }
                    }
                    else
                    {
                        // The bundle listing replaces the normal product search when bundles are
                        // enabled and the second entry of cbCompany is chosen.
                        if ((GeneralClass.BundleReqrd == ("True")) && (cbCompany.SelectedIndex == 1)
                            )
                        {
                            bundleRows = true;
                            // Seven columns in the same order as the query results, so the
                            // index-based grid formatting also fits bundle rows; the Bundle column
                            // is shown under the Company header.
                            dt.Columns.Add("Bundle", typeof(string));
                            dt.Columns.Add("Product", typeof(string));
                            dt.Columns.Add("PackSize", typeof(string));
                            dt.Columns.Add("Bal", typeof(int));
                            dt.Columns.Add("Unit", typeof(string));
                            dt.Columns.Add("QtyBox", typeof(int));
                            dt.Columns.Add("PrdCode", typeof(string));

                            // Both sides are upper-cased here, so the bundle match ignores case.
                            // String.Concat turns a DBNull name into an empty string, which
                            // matches only an empty search text.
                            foreach (System.Data.DataRow E in (from DataRow dr in dtBundleProducts.Rows where (String.Concat(dr["BundleProduct"])).ToUpper().StartsWith(txtProduct.Text.ToUpper()) select dr).ToArray())
                            {
                                System.Data.DataRow dr = dt.NewRow();
                                // Fixed values fill the rest: balance 0, the literal text "null"
                                // as unit, box quantity 1, and product code 0 stored as the string
                                // "0". That "0" is what CodePrd receives when such a row is
                                // entered.
                                dr["Bundle"] = "Bundle";
                                dr["Product"] = E["BundleProduct"];
                                dr["PackSize"] = E["BundleOf"];
                                dr["Bal"] = 0;
                                dr["Unit"] = "null";
                                dr["QtyBox"] = 1;
                                dr["PrdCode"] = 0;
                                dt.Rows.Add(dr);
                            }
                        }
                        else
                        {
                            // Company-specific ledger queries. They have the same shape as the
                            // all-company ones plus a CompanyMkt or CompMkt filter for the
                            // selected company.
                            if (cbEntryType.SelectedIndex == 0)
                            {
                                // With the second unit on, mUnit is joined on UntCode2, so the
                                // Unit column shows the product's second unit name, whereas the
                                // all-company branch keeps UntCode.
                                if (GeneralClass.SecondUnitReqrd == "True")
                                {
                                    if (flag == false)
                                    {
                                        // Flag false keeps the positive-balance HAVING filter in
                                        // both match styles.
                                        if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                        {
                                            SQRY = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                                "Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode  Join mUnit on mProduct.UntCode2=mUnit.UntCode " +
                                                "Where Product like '" + txtProduct.Text.Replace("'", "''") + "%' and  CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' and tProductLedger.CompId='" + GeneralClass.CompID + "' " +
                                                "and  tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                                " Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt, tProductLedger.CompId, tProductLedger.StoreCode " +
                                                " Having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0 Order by Product, PackSize ";
                                        }
                                        else
                                        {
                                            SQRY = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                                "Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode  Join mUnit on mProduct.UntCode2=mUnit.UntCode " +
                                                "Where Product like '%" + txtProduct.Text.Replace("'", "''") + "%' and  CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' and tProductLedger.CompId='" + GeneralClass.CompID + "' " +
                                                "and  tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                                " Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt, tProductLedger.CompId, tProductLedger.StoreCode " +
                                                " Having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0 ";
                                        }
                                    }
                                    else
                                    {
                                        // Without HAVING, this pair also lists products at a zero
                                        // or negative balance.
                                        if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                        {
                                            SQRY = " Select CompanyMkt, Product, PackSize, (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode   from tProductLedger Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                                "Join mUnit on mProduct.UntCode2=mUnit.UntCode  Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode " +
                                                "  Where Product like '" + txtProduct.Text.Replace("'", "''") + "%' and CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' " +
                                                "and tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                                " Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt, tProductLedger.CompId, tProductLedger.StoreCode Order by Product,PackSize  ";
                                        }
                                        else
                                        {
                                            SQRY = " Select CompanyMkt, Product, PackSize, (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode   from tProductLedger Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                                "Join mUnit on mProduct.UntCode2=mUnit.UntCode  Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode " +
                                                "  Where Product like '%" + txtProduct.Text.Replace("'", "''") + "%' and CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' " +
                                                "and tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                                " Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt, tProductLedger.CompId, tProductLedger.StoreCode ";
                                        }
                                    }
                                }
                                else
                                {
                                    if (flag == false)
                                    {
                                        replaceCodes = true;
                                        // Finds the code for the selected company name by a
                                        // trimmed, case-insensitive comparison, so the query can
                                        // filter mProduct.CompMkt without joining mCompanyMkt.
                                        // First throws when no name matches, and the outer catch
                                        // then ends the search with the grid unchanged.
                                        string comMktCode = (from r in dtCompanyMkt.AsEnumerable() where r["CompanyMkt"].ToString().Trim().ToUpper() == cbCompany.Text.Trim().ToUpper() select r["ComMktCode"].ToString()).First();
                                        if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                        {
                                            SQRY = " Select CompMkt , Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, UntCode as Unit, QtyBox, PrdCode from tProductLedger  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                                " Where Product like '" + txtProduct.Text.Replace("'", "''") + "%' and CompMkt='" + comMktCode + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' " +
                                                "and tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                                " Group by Product, CompMkt, tProductLedger.CompId, tProductLedger.StoreCode, PackSize, UntCode, QtyBox, PrdCode " +
                                                " Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0 Order By Product, PackSize ";
                                        }
                                        else
                                        {
                                            SQRY = " Select CompMkt , Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, UntCode as Unit, QtyBox, PrdCode from tProductLedger  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                                " Where Product like '%" + txtProduct.Text.Replace("'", "''") + "%' and CompMkt='" + comMktCode + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' " +
                                                "and tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                                " Group by Product, CompMkt, tProductLedger.CompId, tProductLedger.StoreCode, PackSize, UntCode, QtyBox, PrdCode " +
                                                " Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0 ";
                                        }
                                    }
                                    else
                                    {
                                        // Flag true: names come from the joins and there is no
                                        // balance filter.
                                        if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                        {
                                            SQRY = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from tProductLedger  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                                "Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode  Join mUnit on mProduct.UntCode=mUnit.UntCode " +
                                                " Where Product like '" + txtProduct.Text.Replace("'", "''") + "%' and CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' " +
                                                "and tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                                " Group By Product, CompanyMkt, tProductLedger.CompId, tProductLedger.StoreCode, PackSize, Unit, QtyBox, PrdCode Order By Product,PackSize ";
                                        }
                                        else
                                        {
                                            SQRY = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from tProductLedger  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                                "Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode  Join mUnit on mProduct.UntCode=mUnit.UntCode " +
                                                " Where Product like '%" + txtProduct.Text.Replace("'", "''") + "%' and CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' " +
                                                "and tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                                " Group By Product, CompanyMkt, tProductLedger.CompId, tProductLedger.StoreCode, PackSize, Unit, QtyBox, PrdCode ";
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // In-memory path limited to the chosen company.
                                useStocksTable = true;
                                ProductStocksTable = new System.Data.DataTable();
                                if (txtProduct.Text.Trim() != "")
                                {
                                    System.Data.DataRow[] GetComMkt;
                                    // The company comparison is trimmed but case-sensitive, unlike
                                    // the code lookup used in the SQL branch. The product
                                    // comparison follows the same upper-case rule as the
                                    // all-company filter.
                                    if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                        GetComMkt = dtProMasForNegStock.AsEnumerable().Where(r => r["Product"].ToString().StartsWith(txtProduct.Text.ToUpper()) && r["CompanyMkt"].ToString().Trim().Equals(cbCompany.Text.Trim())).ToArray();
                                    else
                                        GetComMkt = dtProMasForNegStock.AsEnumerable().Where(r => r["Product"].ToString().Contains(txtProduct.Text.ToUpper()) && r["CompanyMkt"].ToString().Trim().Equals(cbCompany.Text.Trim())).ToArray();
                                    ProductStocksTable = GetComMkt.Any() ? GetComMkt.CopyToDataTable() : new System.Data.DataTable();
                                }
                                else
                                {
                                    // An empty search text lists every row of the selected
                                    // company.
                                    System.Data.DataRow[] GetComMkt = dtProMasForNegStock.AsEnumerable().Where(r => r["CompanyMkt"].ToString().Trim().Equals(cbCompany.Text.Trim())).ToArray();
                                    ProductStocksTable = GetComMkt.Any() ? GetComMkt.CopyToDataTable() : new System.Data.DataTable();
                                }
                            }
                        }
                    }

                    // Bundle rows are kept as built. Otherwise dt comes from the in-memory table
                    // or from running SQRY.
                    if (!bundleRows)
                    {
                        dt = new System.Data.DataTable();
                        if (useStocksTable)
                            dt = ProductStocksTable;
                        else
                        {
                            // dt is whatever SelectionQuery returns for SQRY, and its column order
                            // is what the index-based code below depends on.
                            dt = SelectionQuery(SQRY);
                            if (replaceCodes)
                            {
                                // Replaces codes with names row by row: column 0 through
                                // dtCompanyMkt and column 4 through dtUnitMast. If a code has no
                                // match, First throws and the empty catch skips that row. Because
                                // both lookups share one try, a missing company also leaves that
                                // row's unit code untranslated.
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    try
                                    {
                                        dt.Rows[i][0] = (from r in dtCompanyMkt.AsEnumerable() where r["ComMktCode"].ToString() == dt.Rows[i][0].ToString() select r["CompanyMkt"].ToString()).First();
                                        dt.Rows[i][4] = (from r in dtUnitMast.AsEnumerable() where r["UntCode"].ToString() == dt.Rows[i][4].ToString() select r["Unit"].ToString()).First();
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }

                    // InsertAt with an index equal to Rows.Count appends, so the grid shows one
                    // blank row after the results; for example, three matches display as four
                    // rows.
                    if (dt.Rows.Count > 0)
                    {
                        System.Data.DataRow RowNew = dt.NewRow();
                        dt.Rows.InsertAt(RowNew, dt.Rows.Count);
                        dgvProductDetails.Visible = true;
                        // Binding through DataSource replaces the previous result set on each
                        // keystroke.
                        dgvProductDetails.DataSource = dt;
                    }
                    else
                    {
                        // The last-transaction grid is hidden too when nothing matches.
                        dgvProductDetails.Visible = false;
                        dgvLastTranDetails.Visible = false;
                    }
                    // Formatting runs in both cases and works by position, so every source must
                    // keep the order company, product, pack size, balance, unit, box quantity,
                    // product code. If the grid has fewer columns, indexing throws and the catch
                    // ends the handler.
                    dgvProductDetails.Columns[0].Width = 110;
                    dgvProductDetails.Columns[0].HeaderText = "Company";
                    dgvProductDetails.Columns[1].Width = 450;
                    dgvProductDetails.Columns[1].HeaderText = "Product";
                    dgvProductDetails.Columns[2].Width = 90;
                    dgvProductDetails.Columns[2].HeaderText = "Pack Size";
                    dgvProductDetails.Columns[3].Width = 90;
                    dgvProductDetails.Columns[3].HeaderText = "Balance";
                    dgvProductDetails.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvProductDetails.Columns[4].Width = 70;
                    dgvProductDetails.Columns[4].HeaderText = "Unit";
                    dgvProductDetails.Columns[5].Width = 70;
                    dgvProductDetails.Columns[5].HeaderText = "QtyBox";
                    dgvProductDetails.Columns[6].Width = 70;
                    dgvProductDetails.Columns[6].HeaderText = "ProdCode";
                    // QtyBox and the product code stay bound and readable by index, with cell 6
                    // used in the row handlers, but are not shown. The visible widths total
                    // 110+450+90+90+70 = 810 pixels.
                    dgvProductDetails.Columns[5].Visible = false;
                    dgvProductDetails.Columns[6].Visible = false;
                }
                catch (System.Exception ex)
                {
                }
            }
            else
            {
                // Code-wise search mode skips this lookup; only the grid is hidden.
                dgvProductDetails.Visible = false;
            }
        }
        else
            dgvProductDetails.Visible = false;
    }

    /// <summary>
    /// RowEnter fires whenever the current row changes, so this keeps PrdName and CodePrd in step
    /// with the highlighted row. It is skipped while PrdTxtChngCheck is true, and a negative
    /// RowIndex is ignored.
    /// </summary>
    private void dgvProductDetails_RowEnter(System.Object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex >= 0 && PrdTxtChngCheck == false)
        {
            // Column 1 holds the product name and hidden column 6 the code. On the appended blank
            // row both values are DBNull, whose ToString is empty.
            PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
            CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
        }
    }
    /// <summary>
    /// Commits the chosen product, storing the name and code the same way RowEnter does.
    /// </summary>
    private void dgvProductDetails_CellDoubleClick(System.Object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex >= 0)
        {
            PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
            CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
            // Setting a different Text raises txtProduct_TextChanged again, which searches for the
            // full name and may show the grid. Hiding the grid afterwards keeps it closed once the
            // pick is made, so the order of these two lines matters.
            txtProduct.Text = PrdName;
            dgvProductDetails.Visible = false;
        }
    }
}
}
