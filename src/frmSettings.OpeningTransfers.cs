/*
 * Carries each company's year-end balances from the old-year catalog into a new-year catalog:
 * batch-wise stock per store, and party ledger balances. The button handlers first open the
 * new-year catalog and look for existing opening rows. On confirmation they delete those rows,
 * then call the create routines. Each create routine walks the companies, reopens the shared
 * GeneralClass.con on the old catalog to compute balances up to the cutoff, then reopens it on the
 * new catalog, looks up the financial-year code and inserts the openings. GeneralClass.con,
 * DataBaseName, CompID and FnYrCode are shared static state reset on every pass, so the order of
 * reads and writes inside each loop matters. The methods with a 2021 suffix repeat the same flow
 * one year later.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Threading;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon
    {
        /// <summary>
        /// For each company, and each store of that company, this gets batch balances up to the
        /// cutoff from frmStockValuation. It writes every positive-stock product's batches as
        /// opening rows in mOpStock and tProductLedger. The confirmation box appears once per
        /// company, not once per run.
        /// </summary>
        void CreateOpeningStocks()
        {
            string con;
            // The company list comes from whichever catalog is open when the method is entered,
            // which for the stock button is the new-year catalog.
            SQL = " Select CompID from Company Order By CompID ";
            DataTable dtFetMain = GeneralClass.SelectionQuery(SQL);
            // Distinct guards against a company ID appearing twice, which would otherwise run the
            // whole transfer for it twice.
            List<string> ListCompID = dtFetMain.AsEnumerable().Select(d => d["CompID"].ToString()).Distinct().ToList();
            for (int j = 0; j < ListCompID.Count; j++)
            {
                // GeneralClass.CompID is global; every SqlText(GeneralClass.CompID) filter and the
                // FindCode lookup below pick up the company set here.
                GeneralClass.CompID = ListCompID[j].ToString();
                SQL = " Select StorCode, Store from mStore Order By Store ";
                // For the first company this reads the connection that was open on entry. After
                // each store, the connection is left on DratavioData1920, so later companies read their
                // stores and products from that database.
                DataTable dtMaster = GeneralClass.SelectionQuery(SQL);
                // Store codes, not store names, drive the inner loop and are written as StoreCode
                // in the ledger rows.
                List<string> ListStore = dtMaster.AsEnumerable().Select(d => d["StorCode"].ToString()).ToList();
                SQL = " Select PrdCode, V_ProMas.Unit as Unit, QtyBox, SaleRate, MRP from V_ProMas Order By PrdCode ";
                DataTable dtProdMas = GeneralClass.SelectionQuery(SQL);
                for (int i = 0; i < ListStore.Count; i++)
                {
                    string StorCodeForSelect = ListStore[i].ToString();
                    // The cutoff is embedded as text in the SQL with <=, so rows dated on the
                    // cutoff day itself count toward the closing balance.
                    string cutoffdate = "2019-03-31";
                    DataTable dtMfgExp = new DataTable();
                    // The open connection is closed before GeneralClass.con is replaced, so the
                    // old connection object is not left open when the reference moves to the new
                    // one.
                    GeneralClass.con.Close();
                    con = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData;UserID=sa;Password=<password>";
                    GeneralClass.con = new System.Data.OleDb.OleDbConnection(con);
                    GeneralClass.con.Open();
                    GeneralClass.DataBaseName = "DratavioData";
                    // SecondUnitReqrd is compared as the string "True". The HAVING clause drops
                    // batches that net to zero: a batch with 10 bought and 10 sold is left out,
                    // one with 10 bought and 3 sold stays with Balance 7.
                    if (GeneralClass.SecondUnitReqrd == "True")
                    {
                        SQL = " Select CompanyMkt, Product, PackSize, PrdlBatchNo, PrdlMfg, PrdlExp, (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as Balance, mUnit.Unit, PrdCode " +
                            " from tProductLedger Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " +
                            " Where PrdlTranDate <='" + cutoffdate + "' and tProductLedger.CompId='" + SqlText(GeneralClass.CompID) + "' and  tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "' " +
                        " Group By CompanyMkt, Product, PrdlBatchNo, tProductLedger.CompId, tProductLedger.StoreCode,  mUnit.Unit, PrdlMfg, PrdlExp, PackSize, PrdCode having (sum((PrdlPurQty))-sum(PrdlSaleQty)) !=0 Order By Product, PrdlBatchNo ";
                    }
                    else
                    {
                        // This branch returns only distinct batch keys per product, with no
                        // Balance column.
                        SQL = " Select Distinct PrdlBatchNo, PrdlMfg, PrdlExp, PrdCode " +
                            " from tProductLedger Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where PrdlTranDate <='" + cutoffdate + "' and  tProductLedger.CompId='" + SqlText(GeneralClass.CompID) + "' and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "' " +
                             " Group By PrdlBatchNo, tProductLedger.CompId, tProductLedger.StoreCode, PrdlMfg, PrdlExp,  PrdCode  Having (sum(PrdlPurQty)-sum(PrdlSaleQty)) !=0 Order By PrdlBatchNo ";
                    }
                    dtMfgExp = SelectionQuery(SQL);
                    // A fresh valuation form is set up in code rather than shown. Its controls are
                    // set before processBatchWise runs: cost basis, the first company entry, and
                    // rate option index 2.
                    frmStockValuation frm = new frmStockValuation();
                    frm.RefreshForm();
                    frm.rbtnCost.Checked = true;
                    frm.cbCompany.SelectedIndex = 0;
                    decimal val = 0;
                    frm.cbRateOn.SelectedIndex = 2;
                    // processBatchWise is called while the connection is on DratavioData.
                    // GeneralClass.dtBatchStockForOpening is read right after it, so these two
                    // steps must stay in this order.
                    val = Math.Round(frm.processBatchWise(Convert.ToDateTime(cutoffdate), StorCodeForSelect),2);
                    // The rows of dtBatchStockForOpening are read by column name below. It must
                    // carry PrdCode, PrdlBatchNo, PrdlMfg, PrdlExp and Balance, and Balance must
                    // be decimal for Field<decimal>.
                    DataTable dtStock = GeneralClass.dtBatchStockForOpening;
                    // Distinct product codes let each product's batches be gathered and tested
                    // together in the loop below.
                    List<string> ListProdCode = dtStock.AsEnumerable().Select(d => d["PrdCode"].ToString()).Distinct().ToList();
                    // From here on, every write goes to DratavioData1920. No further old-year reads
                    // happen for this store.
                    GeneralClass.con.Close();
                    con = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData1920;UserID=sa;Password=<password>";
                    GeneralClass.con = new System.Data.OleDb.OleDbConnection(con);
                    GeneralClass.con.Open();
                    GeneralClass.DataBaseName = "DratavioData1920";
                    // FnYrCode is global and is written into every mOpStock and tProductLedger row
                    // for this store, so it has to be set before the loop.
                    GeneralClass.FnYrCode = GeneralClass.FindCode("Select FinCode from mFinYear Where CompId='" + SqlText(GeneralClass.CompID) + "' ", "mFinYear");
                    Array.ForEach(ListProdCode.ToArray(), (prdId) =>
                    {
                        // DataTable.Select takes a filter expression. The product code is put
                        // between single quotes, so it returns every batch row of that product.
                        DataRow[] dr = dtStock.Select("PrdCode ='" + prdId + "'");
                        // The test is on the product total, not each batch: batches with balances
                        // 5 and -2 sum to 3, so both rows, including the -2 batch, are written.
                        // Batches 4 and -4 sum to 0, so neither is.
                        decimal stockQty = dr.CopyToDataTable().AsEnumerable().Sum(r => r.Field<decimal>("Balance"));
                        // A product whose batches net to zero or below gets no opening rows at all
                        // in the new year.
                        if (stockQty > 0)
                        {
                            if(dr.Length == 0)
                                return;

                            // ********** Saving Opening Stock Batchwise ***********

                            if (GeneralClass.SecondUnitReqrd == "True")
                            {
                                // Each batch produces two rows: the mOpStock master entry and a
                                // matching tProductLedger entry, both with the batch balance as
                                // quantity and zero rates.
                                for (int k = 0; k < dr.Length; k++)
                                {
                                    // Mfg and Exp go into mOpStock as the values' default string
                                    // form. The ledger insert below formats them as yyyy-MM-dd
                                    // through SqlDate.
                                    SQL = "Insert Into mOpStock(CompId, PrdCode, BatchNo, Mfg, Exp, Qty, Rate, MRP, Value, OpDate, FnYrCode)" +
                                        "Values(" +
                                          "'" + SqlText(GeneralClass.CompID) + "','" + SqlText(dr[k]["PrdCode"]) + "'," +
                                          "'" + SqlText(dr[k]["PrdlBatchNo"]) + "','" + dr[k]["PrdlMfg"] + "', '" + dr[k]["PrdlExp"] + "', " +
                                          "'" + Convert.ToDecimal(dr[k]["Balance"]) + "','0', " +
                                          "'0',' 0','2019-04-01','" + SqlText(GeneralClass.FnYrCode) + "')";
                                    GeneralClass.ProExecuteNonQuery(SQL);
                                    /********* Saving Data in Product Ledger Table *************/
                                    SQL = "Insert Into tProductLedger (CompId, StoreCode, FnYrCode, PrdlPrdCode, PrdlTranDate, PrdlTranType, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlPurQty, PrdlSaleQty, PrdlPurRate, PrdlSaleRate, PrdlMRP)" +
                                                              "Values('" + SqlText(GeneralClass.CompID) + "','" + SqlText(StorCodeForSelect) + "','" + SqlText(GeneralClass.FnYrCode) + "','" + SqlText(dr[k]["PrdCode"]) + "'," +
                                                              GeneralFunctions.SqlDate("2019-04-01") + ",'Opening Stock','" + SqlText(dr[k]["PrdlBatchNo"]) + "'," +
                                                              GeneralFunctions.SqlDate(Convert.ToDateTime(dr[k]["PrdlMfg"]).ToString("yyyy-MM-dd")) + "," +
                                                              GeneralFunctions.SqlDate(Convert.ToDateTime(dr[k]["PrdlExp"]).ToString("yyyy-MM-dd")) + ",'" + Convert.ToDecimal(dr[k]["Balance"]) + "',0," +
                                                               "'0','0',0)";
                                    GeneralClass.ProExecuteNonQuery(SQL);
                                    /************* End ******************************/
                                }
                            }
                            else
                            {
                                for (int k = 0; k < dr.Length; k++)
                                {
                                    // This branch reads the quantity for mOpStock from a
                                    // BalanceQty column. The ledger insert below still reads
                                    // Balance.
                                    SQL = "Insert Into mOpStock (CompId, PrdCode, BatchNo, Mfg, Exp, Qty, Rate, MRP, Value, OpDate, FnYrCode)" +
                                        "Values('" + SqlText(GeneralClass.CompID) + "', '" + SqlText(dr[k]["PrdCode"]) + "', '" + SqlText(dr[k]["PrdlBatchNo"]) + "', " +
                                            "'" + dr[k]["PrdlMfg"] + "', '" + dr[k]["PrdlExp"] + "', '" + Convert.ToDecimal(dr[k]["BalanceQty"]) + "', '0', '0', ' 0', '2019-04-01', '" + SqlText(GeneralClass.FnYrCode) + "')";
                                    GeneralClass.ProExecuteNonQuery(SQL);
                                    /********* Saving Data in Product Ledger Table *************/
                                    SQL = "Insert Into tProductLedger (CompId, StoreCode, FnYrCode, PrdlPrdCode, PrdlTranDate, PrdlTranType,PrdlBatchNo, " +
                                           " PrdlMfg, PrdlExp, PrdlPurQty, PrdlSaleQty, PrdlPurRate, PrdlSaleRate, PrdlMRP)" +
                                        "Values('" + SqlText(GeneralClass.CompID) + "', '" + SqlText(StorCodeForSelect) + "', '" + SqlText(GeneralClass.FnYrCode) + "', '" + SqlText(dr[k]["PrdCode"]) + "', '2019-04-01', 'Opening Stock','" + SqlText(dr[k]["PrdlBatchNo"]) + "', " +
                                            GeneralFunctions.SqlDate(Convert.ToDateTime(dr[k]["PrdlMfg"]).ToString("yyyy-MM-dd")) + ", " + GeneralFunctions.SqlDate(Convert.ToDateTime(dr[k]["PrdlExp"]).ToString("yyyy-MM-dd")) + ", '" + Convert.ToDecimal(dr[k]["Balance"]) + "', 0 , '0', '0','0')";
                                    GeneralClass.ProExecuteNonQuery(SQL);
                                    /************* End ******************************/
                                }
                            }
                            /************************* End *************************/
                        }
                    });
                }
                // The message sits inside the company loop, so a run with three companies shows it
                // three times.
                MessageBox.Show("Opening Transfered Successfully", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same flow as CreateOpeningStocks, moved one year forward. It reads up to 2020-03-31 from
        /// DratavioData and writes 2020-04-01 openings into DratavioData2021.
        /// </summary>
        void CreateOpeningStocks2021()
        {
            string con;
            // The company list is read from the catalog open on entry.
            SQL = " Select CompID from Company Order By CompID ";
            DataTable dtFetMain = GeneralClass.SelectionQuery(SQL);
            List<string> ListCompID = dtFetMain.AsEnumerable().Select(d => d["CompID"].ToString()).Distinct().ToList();
            for (int j = 0; j < ListCompID.Count; j++)
            {
                // Sets the global company used by the store query filters, the ledger inserts and
                // the FinCode lookup for this pass.
                GeneralClass.CompID = ListCompID[j].ToString();
                SQL = " Select StorCode, Store from mStore Order By Store ";
                DataTable dtMaster = GeneralClass.SelectionQuery(SQL);
                List<string> ListStore = dtMaster.AsEnumerable().Select(d => d["StorCode"].ToString()).ToList();
                SQL = " Select PrdCode, V_ProMas.Unit as Unit, QtyBox, SaleRate, MRP from V_ProMas Order By PrdCode ";
                DataTable dtProdMas = GeneralClass.SelectionQuery(SQL);
                for (int i = 0; i < ListStore.Count; i++)
                {
                    string StorCodeForSelect = ListStore[i].ToString();
                    // This is the only value that sets the old-year window for this variant. The
                    // opening date in the inserts below is the day after it.
                    string cutoffdate = "2020-03-31";
                    DataTable dtMfgExp = new DataTable();
                    GeneralClass.con.Close();
                    con = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData;UserID=sa;Password=<password>";
                    GeneralClass.con = new System.Data.OleDb.OleDbConnection(con);
                    GeneralClass.con.Open();
                    GeneralClass.DataBaseName = "DratavioData";
                    if (GeneralClass.SecondUnitReqrd == "True")
                    {
                        SQL = " Select CompanyMkt, Product, PackSize, PrdlBatchNo, PrdlMfg, PrdlExp, (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as Balance, mUnit.Unit, PrdCode " +
                            " from tProductLedger Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " +
                            " Where PrdlTranDate <='" + cutoffdate + "' and tProductLedger.CompId='" + SqlText(GeneralClass.CompID) + "' and  tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "' " +
                        " Group By CompanyMkt, Product, PrdlBatchNo, tProductLedger.CompId, tProductLedger.StoreCode,  mUnit.Unit, PrdlMfg, PrdlExp, PackSize, PrdCode having (sum((PrdlPurQty))-sum(PrdlSaleQty)) !=0 Order By Product, PrdlBatchNo ";
                    }
                    else
                    {
                        SQL = " Select Distinct PrdlBatchNo, PrdlMfg, PrdlExp, PrdCode " +
                            " from tProductLedger Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where PrdlTranDate <='" + cutoffdate + "' and  tProductLedger.CompId='" + SqlText(GeneralClass.CompID) + "' and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "' " +
                             " Group By PrdlBatchNo, tProductLedger.CompId, tProductLedger.StoreCode, PrdlMfg, PrdlExp,  PrdCode  Having (sum(PrdlPurQty)-sum(PrdlSaleQty)) !=0 Order By PrdlBatchNo ";
                    }
                    dtMfgExp = SelectionQuery(SQL);
                    // The form is configured the same way as in CreateOpeningStocks, so both years
                    // are valued on the same basis.
                    frmStockValuation frm = new frmStockValuation();
                    frm.RefreshForm();
                    frm.rbtnCost.Checked = true;
                    frm.cbCompany.SelectedIndex = 0;
                    decimal val = 0;
                    frm.cbRateOn.SelectedIndex = 2;
                    // The valuation must run while the connection is still on DratavioData, because the
                    // switch to DratavioData2021 comes next.
                    val = Math.Round(frm.processBatchWise(Convert.ToDateTime(cutoffdate), StorCodeForSelect), 2);
                    // Rows come from the shared table filled during valuation. Reading it after
                    // the next valuation call would give that store's rows instead.
                    DataTable dtStock = GeneralClass.dtBatchStockForOpening;
                    List<string> ListProdCode = dtStock.AsEnumerable().Select(d => d["PrdCode"].ToString()).Distinct().ToList();
                    GeneralClass.con.Close();
                    con = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData2021;UserID=sa;Password=<password>";
                    GeneralClass.con = new System.Data.OleDb.OleDbConnection(con);
                    GeneralClass.con.Open();
                    GeneralClass.DataBaseName = "DratavioData2021";
                    // FinCode is looked up in DratavioData2021 after the switch, so rows get that
                    // year's code.
                    GeneralClass.FnYrCode = GeneralClass.FindCode("Select FinCode from mFinYear Where CompId='" + SqlText(GeneralClass.CompID) + "' ", "mFinYear");
                    Array.ForEach(ListProdCode.ToArray(), (prdId) =>
                    {
                        DataRow[] dr = dtStock.Select("PrdCode ='" + prdId + "'");
                        // Batch balances are summed per product. A product is written only if the
                        // total is above zero, and then all its batches are written, negative ones
                        // included.
                        decimal stockQty = dr.CopyToDataTable().AsEnumerable().Sum(r => r.Field<decimal>("Balance"));
                        if (stockQty > 0)
                        {
                            if (dr.Length == 0)
                                return;

                            // ********** Saving Opening Stock Batchwise ***********

                            if (GeneralClass.SecondUnitReqrd == "True")
                            {
                                for (int k = 0; k < dr.Length; k++)
                                {
                                    SQL = "Insert Into mOpStock(CompId, PrdCode, BatchNo, Mfg, Exp, Qty, Rate, MRP, Value, OpDate, FnYrCode)" +
                                        "Values(" +
                                          "'" + SqlText(GeneralClass.CompID) + "','" + SqlText(dr[k]["PrdCode"]) + "'," +
                                          "'" + SqlText(dr[k]["PrdlBatchNo"]) + "','" + dr[k]["PrdlMfg"] + "', '" + dr[k]["PrdlExp"] + "', " +
                                          "'" + Convert.ToDecimal(dr[k]["Balance"]) + "','0', " +
                                          "'0',' 0','2020-04-01','" + SqlText(GeneralClass.FnYrCode) + "')";
                                    GeneralClass.ProExecuteNonQuery(SQL);
                                    /********* Saving Data in Product Ledger Table *************/
                                    SQL = "Insert Into tProductLedger (CompId, StoreCode, FnYrCode, PrdlPrdCode, PrdlTranDate, PrdlTranType, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlPurQty, PrdlSaleQty, PrdlPurRate, PrdlSaleRate, PrdlMRP)" +
                                                              "Values('" + SqlText(GeneralClass.CompID) + "','" + SqlText(StorCodeForSelect) + "','" + SqlText(GeneralClass.FnYrCode) + "','" + SqlText(dr[k]["PrdCode"]) + "'," +
                                                              GeneralFunctions.SqlDate("2020-04-01") + ",'Opening Stock','" + SqlText(dr[k]["PrdlBatchNo"]) + "'," +
                                                              GeneralFunctions.SqlDate(Convert.ToDateTime(dr[k]["PrdlMfg"]).ToString("yyyy-MM-dd")) + "," +
                                                              GeneralFunctions.SqlDate(Convert.ToDateTime(dr[k]["PrdlExp"]).ToString("yyyy-MM-dd")) + ",'" + Convert.ToDecimal(dr[k]["Balance"]) + "',0," +
                                                               "'0','0',0)";
                                    GeneralClass.ProExecuteNonQuery(SQL);
                                    /************* End ******************************/
                                }
                            }
                            else
                            {
                                for (int k = 0; k < dr.Length; k++)
                                {
                                    SQL = "Insert Into mOpStock (CompId, PrdCode, BatchNo, Mfg, Exp, Qty, Rate, MRP, Value, OpDate, FnYrCode)" +
                                        "Values('" + SqlText(GeneralClass.CompID) + "', '" + SqlText(dr[k]["PrdCode"]) + "', '" + SqlText(dr[k]["PrdlBatchNo"]) + "', " +
                                            "'" + dr[k]["PrdlMfg"] + "', '" + dr[k]["PrdlExp"] + "', '" + Convert.ToDecimal(dr[k]["BalanceQty"]) + "', '0', '0', ' 0', '2020-04-01', '" + SqlText(GeneralClass.FnYrCode) + "')";
                                    GeneralClass.ProExecuteNonQuery(SQL);
                                    /********* Saving Data in Product Ledger Table *************/
                                    SQL = "Insert Into tProductLedger (CompId, StoreCode, FnYrCode, PrdlPrdCode, PrdlTranDate, PrdlTranType,PrdlBatchNo, " +
                                           " PrdlMfg, PrdlExp, PrdlPurQty, PrdlSaleQty, PrdlPurRate, PrdlSaleRate, PrdlMRP)" +
                                        "Values('" + SqlText(GeneralClass.CompID) + "', '" + SqlText(StorCodeForSelect) + "', '" + SqlText(GeneralClass.FnYrCode) + "', '" + SqlText(dr[k]["PrdCode"]) + "', '2020-04-01', 'Opening Stock','" + SqlText(dr[k]["PrdlBatchNo"]) + "', " +
                                            GeneralFunctions.SqlDate(Convert.ToDateTime(dr[k]["PrdlMfg"]).ToString("yyyy-MM-dd")) + ", " + GeneralFunctions.SqlDate(Convert.ToDateTime(dr[k]["PrdlExp"]).ToString("yyyy-MM-dd")) + ", '" + Convert.ToDecimal(dr[k]["Balance"]) + "', 0 , '0', '0','0')";
                                    GeneralClass.ProExecuteNonQuery(SQL);
                                    /************* End ******************************/
                                }
                            }
                            /************************* End *************************/
                        }
                    });
                }
                // Shown once per company, inside the company loop.
                MessageBox.Show("Opening Stocks Transfered Successfully", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The existing rows are checked in DratavioData1920 first. If any are found, the user must
        /// confirm before anything is removed.
        /// </summary>
        private void btnTransferOpeningStockTo2019_Click(object sender, EventArgs e)
        {
            // Answering No does nothing. Answering Yes first moves the shared connection to the
            // new-year catalog, and it stays there even if the second prompt is declined.
            if (MessageBox.Show("Do you want Transfer Stock Balances in (2019-20) ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string con;
                GeneralClass.con.Close();
                con = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData1920;UserID=sa;Password=<password>";
                GeneralClass.con = new System.Data.OleDb.OleDbConnection(con);
                GeneralClass.con.Open();
                GeneralClass.DataBaseName = "DratavioData1920";
                // Any row in mOpStock, for any company, counts as openings already created.
                SQL = " Select * from mOpStock";
                DataTable dtTestData = GeneralClass.SelectionQuery(SQL);
                if (dtTestData.Rows.Count > 0)
                {
                    if (MessageBox.Show("Already Created !! Do you want to re-create ?? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The old openings are deleted before CreateOpeningStocks runs, so a
                        // re-run replaces them instead of adding a second set. Only ledger rows
                        // tagged 'Opening Stock' go, so ordinary transactions in the new year are
                        // kept.
                        SQL = " Delete from mOpStock ";
                        GeneralClass.InsUpDeleCall(SQL);
                        SQL = " Delete from tProductLedger Where PrdlTranType = 'Opening Stock' ";

                        GeneralClass.InsUpDeleCall(SQL);
                        CreateOpeningStocks();
                    }
                }
                else
                    CreateOpeningStocks();
                // ************* End ***********

            }
        }

        /// <summary>
        /// Works like the stock transfer above, but for party ledgers in DratavioData1920.
        /// </summary>
        private void btnTransferOpeningLedgerBalanceTo2019_Click(object sender, EventArgs e)
        {
            // Answering No does nothing. Yes moves the shared connection to the new-year catalog
            // before the existing-row check.
            if (MessageBox.Show("Do you want Transfer Ledger Balances in (2019-20) ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string con;
                GeneralClass.con.Close();
                con = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData1920;UserID=sa;Password=<password>";
                GeneralClass.con = new System.Data.OleDb.OleDbConnection(con);
                GeneralClass.con.Open();
                GeneralClass.DataBaseName = "DratavioData1920";
                // A non-empty mOpLedger is taken as proof that ledger openings were already
                // transferred.
                SQL = " Select * from mOpLedger";
                DataTable dtTestData = GeneralClass.SelectionQuery(SQL);
                if (dtTestData.Rows.Count > 0)
                {
                    if (MessageBox.Show("Already Created !! Do you want to re-create ?? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The openings are spread over three tables. mOpLedger is emptied, and
                        // only the 'Opening' rows of tPartyLedger and tParLedgBillAdjust are
                        // deleted, before they are rebuilt.
                        SQL = " Delete from mOpLedger ";
                        GeneralClass.InsUpDeleCall(SQL);
                        SQL = " Delete from tPartyLedger Where PLTranType='Opening' ";
                        GeneralClass.InsUpDeleCall(SQL);
                        SQL = " Delete from tParLedgBillAdjust Where PlaTranType='Opening' ";
                        GeneralClass.InsUpDeleCall(SQL);
                        CreateOpeningLedgerBalance();
                    }
                }
                else
                    CreateOpeningLedgerBalance();
                // ************* End ***********

            }
        }
        /// <summary>
        /// Carries party ledger closing balances as of 2019-03-31 from DratavioData into DratavioData1920 for
        /// each company.
        /// </summary>
        void CreateOpeningLedgerBalance()
        {
            // The method opens the new-year catalog itself rather than relying on the button
            // handler having done it.
            string con;
            GeneralClass.con.Close();
            con = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData1920;UserID=sa;Password=<password>";
            GeneralClass.con = new System.Data.OleDb.OleDbConnection(con);
            GeneralClass.con.Open();
            GeneralClass.DataBaseName = "DratavioData1920";
            // The company list and the active ledgers are read from DratavioData1920, the target year.
            SQL = " Select CompID from Company Order By CompID ";
            DataTable dtFetMain = GeneralClass.SelectionQuery(SQL);
            List<string> ListCompID = dtFetMain.AsEnumerable().Select(d => d["CompID"].ToString()).Distinct().ToList();
            for (int j = 0; j < ListCompID.Count; j++)
            {
                GeneralClass.CompID = ListCompID[j].ToString();
                // Only Active ledgers are listed here. This list later decides which ledgers get
                // an opening even without an old-year balance row.
                SQL = " Select LdgCode from mLedger Where LdgStatus='Active'  Order By LdgCode ";
                DataTable dtLedg = GeneralClass.SelectionQuery(SQL);
                List<string> ListLedgCode = dtLedg.AsEnumerable().Select(d => d["LdgCode"].ToString()).Distinct().ToList();
                string cutoffdate3 = "2019-03-31";
                // The switch to DratavioData is needed because the balance query and both outstanding
                // builders read old-year data.
                GeneralClass.con.Close();
                con = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData;UserID=sa;Password=<password>";
                GeneralClass.con = new System.Data.OleDb.OleDbConnection(con);
                GeneralClass.con.Open();
                GeneralClass.DataBaseName = "DratavioData";
                // The balance is sales total plus debits minus purchase total plus credits. For
                // example, 1000 + 200 - (300 + 400) = 500. Ledgers in the listed income, expense,
                // sales and purchase groups get no row here. There is no HAVING clause, so ledgers
                // netting to zero still appear.
                SQL = " Select ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger join V_ParMas on  tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + SqlText(GeneralClass.CompID) + "' " +
                        " and PlTranDate <='" + cutoffdate3 + "' and  GroupName Not IN ('SALES','PURCHASE','DIRECT INCOME','DIRECT EXPENSE','INDIRECT INCOME','INDIRECT EXPENSE','LOCAL PURCHASE','CENTRAL PURCHASE')  Group by LdgCode Order by LdgCode ";
                DataTable dtLedgBal = SelectionQuery(SQL);
                // These run while the connection is still on DratavioData. They must stay before the
                // switch to DratavioData1920.
                ProcessDataOutstandingCustomers();
                ProcessDataOutstandingSuppliers();
                // Ledgers with an old-year balance row, active or not, go to the first pass.
                List<string> ListSavedLedg = dtLedgBal.AsEnumerable().Select(d => d["LdgCode"].ToString()).Distinct().ToList();
                // Active ledgers with no old-year balance row go to the second pass. With active
                // {A, B, C} and balance rows {A, D}, the passes are {A, D} and {B, C}, so all four
                // ledgers are saved once each.
                List<string> UnSaveLedg = ListLedgCode.Except(ListSavedLedg).ToList();
                GeneralClass.con.Close();
                // Everything after this point writes into DratavioData1920.
                con = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData1920;UserID=sa;Password=<password>";
                GeneralClass.con = new System.Data.OleDb.OleDbConnection(con);
                GeneralClass.con.Open();
                GeneralClass.DataBaseName = "DratavioData1920";
                // The financial-year code is looked up per company in the new-year catalog and
                // used by SaveOpeningLedgerBalance through the global field.
                GeneralClass.FnYrCode = GeneralClass.FindCode("Select FinCode from mFinYear Where CompId='" + SqlText(GeneralClass.CompID) + "' ", "mFinYear");
                Array.ForEach(ListSavedLedg.ToArray(), (ldgId) =>
                {
                    SaveOpeningLedgerBalance(ldgId);
                });
                Array.ForEach(UnSaveLedg.ToArray(), (item) =>
                    SaveOpeningLedgerBalance(item)
                    );
                // Shown once per company, inside the loop.
                MessageBox.Show("Ledger Opening Transfered Successfully", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same flow as CreateOpeningLedgerBalance, one year later. It reads up to 2020-03-31 from
        /// DratavioData and writes into DratavioData2021 through SaveOpeningLedgerBalance2021.
        /// </summary>
        void CreateOpeningLedgerBalance2021()
        {
            string con;
            GeneralClass.con.Close();
            con = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData2021;UserID=sa;Password=<password>";
            GeneralClass.con = new System.Data.OleDb.OleDbConnection(con);
            GeneralClass.con.Open();
            // Companies and active ledgers are read from the new-year catalog for this variant.
            GeneralClass.DataBaseName = "DratavioData2021";
            SQL = " Select CompID from Company Order By CompID ";
            DataTable dtFetMain = GeneralClass.SelectionQuery(SQL);
            List<string> ListCompID = dtFetMain.AsEnumerable().Select(d => d["CompID"].ToString()).Distinct().ToList();
            for (int j = 0; j < ListCompID.Count; j++)
            {
                GeneralClass.CompID = ListCompID[j].ToString();
                SQL = " Select LdgCode from mLedger Where LdgStatus='Active'  Order By LdgCode ";
                DataTable dtLedg = GeneralClass.SelectionQuery(SQL);
                List<string> ListLedgCode = dtLedg.AsEnumerable().Select(d => d["LdgCode"].ToString()).Distinct().ToList();
                // Only the balance query below uses this cutoff. ProcessDataOutstandingCustomers
                // keeps its own fixed cutoff.
                string cutoffdate3 = "2020-03-31";
                GeneralClass.con.Close();
                con = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData;UserID=sa;Password=<password>";
                GeneralClass.con = new System.Data.OleDb.OleDbConnection(con);
                GeneralClass.con.Open();
                GeneralClass.DataBaseName = "DratavioData";
                // This is the same balance formula and group exclusion as in
                // CreateOpeningLedgerBalance, with zero balances kept.
                SQL = " Select ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, LdgCode from tPartyLedger join V_ParMas on  tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + SqlText(GeneralClass.CompID) + "' " +
                        " and PlTranDate <='" + cutoffdate3 + "' and  GroupName Not IN ('SALES','PURCHASE','DIRECT INCOME','DIRECT EXPENSE','INDIRECT INCOME','INDIRECT EXPENSE','LOCAL PURCHASE','CENTRAL PURCHASE')  Group by LdgCode Order by LdgCode ";
                DataTable dtLedgBal = SelectionQuery(SQL);
                // These calls run while the connection is on DratavioData, before the switch below.
                ProcessDataOutstandingCustomers();
                ProcessDataOutstandingSuppliers();
                List<string> ListSavedLedg = dtLedgBal.AsEnumerable().Select(d => d["LdgCode"].ToString()).Distinct().ToList();
                // Active ledgers missing from the balance result still get
                // SaveOpeningLedgerBalance2021, so every active ledger is covered.
                List<string> UnSaveLedg = ListLedgCode.Except(ListSavedLedg).ToList();
                GeneralClass.con.Close();
                con = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData2021;UserID=sa;Password=<password>";
                GeneralClass.con = new System.Data.OleDb.OleDbConnection(con);
                GeneralClass.con.Open();
                GeneralClass.DataBaseName = "DratavioData2021";
                // This FinCode lookup runs against the new-year catalog after the switch above.
                GeneralClass.FnYrCode = GeneralClass.FindCode("Select FinCode from mFinYear Where CompId='" + SqlText(GeneralClass.CompID) + "' ", "mFinYear");
                Array.ForEach(ListSavedLedg.ToArray(), (ldgId) =>
                {
                    SaveOpeningLedgerBalance2021(ldgId);
                });
                Array.ForEach(UnSaveLedg.ToArray(), (item) =>
                    SaveOpeningLedgerBalance2021(item)
                    );
                MessageBox.Show("Ledger Opening Transfered Successfully", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

       /// <summary>
       /// This builds the open invoices for debtors and attaches a due date to each. It picks the
       /// debtor parties with a positive balance up to a fixed cutoff, then passes each party and
       /// the invoice table to saveCreditOutstanding.
       /// </summary>
       void ProcessDataOutstandingCustomers()
       {
           string cutoffDate = "2019-03-31";

           // Due dates are taken only from debit rows, where a bill was raised, not from receipts
           // against it.
           SQL = " Select PlaLdgCode,PlaInvoiceNo,PlaDueDate from tParLedgBillAdjust Where PlaDebit > 0  Order By PlaLdgCode ";
           DataTable dtDueDate = GeneralClass.SelectionQuery(SQL);
           // The open amount is worked out per invoice and ledger. For example, an invoice with
           // 1000 debited and 600 credited stays with Balance 400, and one with 1000 against 1000
           // is dropped. SalInvoiceDate is the earliest entry and BillAmount the largest bill
           // amount.
           SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as SalInvoiceDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaDebit)-SUM(PlaCredit) as Balance," +
                        " PlaLdgCode from tParLedgBillAdjust Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaDebit)-SUM(PlaCredit))  != 0  Order By PlaInvoiceNo ";
           DataTable dtDebAdj = GeneralClass.SelectionQuery(SQL);
           // The due date is added as a client-side column because it comes from a separate query
           // matched row by row.
           dtDebAdj.Columns.Add("SalDueDate", typeof(DateTime));
           // ************* Date Comparison avoid due to TimeStamp **********************

           for (int j = 0; j < dtDebAdj.Rows.Count; j++)
           {
               try
               {
                   // The match compares invoice number and ledger code as strings and takes the
                   // first matching debit row. If there is none, First throws and the catch below
                   // sets the date.
                   dtDebAdj.Rows[j]["SalDueDate"] = dtDueDate.AsEnumerable().Where(d => (d["PlaInvoiceNo"].ToString() == dtDebAdj.Rows[j]["PlaInvoiceNo"].ToString()) && (d["PlaLdgCode"].ToString() == dtDebAdj.Rows[j]["PlaLdgCode"].ToString())).Select(d => Convert.ToDateTime(d["PlaDueDate"])).First();
               }
               catch (Exception)
               {
                   // An invoice with no matching debit row gets the current date and time as its
                   // due date.
                   dtDebAdj.Rows[j]["SalDueDate"] = DateTime.Now;
               }
           }
           // ********** End *************

           SQL = " Select LdgCode, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance from tPartyLedger join V_ParMas on  tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + SqlText(GeneralClass.CompID) + "' and PlTranDate <='" + cutoffDate + "' and  Party IN" +
                 "(select Party from V_ParMas where GroupName='Sundry Debtors')  group by LdgCode Order by LdgCode ";
           DataTable dtCreditPartiesBalAmt = GeneralClass.SelectionQuery(SQL);
           int PartyCount = 0;
           List<string> ListOutParties = new List<string>();
           // Only parties owed money are kept: a balance of 250 is included, -50 is not. The
           // balance is compared after conversion to float.
           ListOutParties = dtCreditPartiesBalAmt.AsEnumerable().Where(t => Convert.ToSingle(t["Balance"]) > 0).Select(p => Convert.ToString(p["LdgCode"])).Distinct().ToList();
           // dtBillByBill is recreated on every call. Rows from an earlier company or earlier run
           // are discarded before the parties are processed.
           dtBillByBill = new DataTable();
           dtBillByBill.Columns.Add("Sr", typeof(string));
           dtBillByBill.Columns.Add("InvoiceNo", typeof(string));
           dtBillByBill.Columns.Add("Date", typeof(DateTime));
           dtBillByBill.Columns.Add("Balance", typeof(decimal));
           dtBillByBill.Columns.Add("CummTot", typeof(decimal));
           dtBillByBill.Columns.Add("DueDate", typeof(DateTime));
           dtBillByBill.Columns.Add("OverDue", typeof(int));
           dtBillByBill.Columns.Add("LdgCode", typeof(string));
           // Every party gets the same full dtDebAdj table. It holds invoices of all ledgers, not
           // just this party's.
           ListOutParties.ForEach((ldgId) =>
           {
               saveCreditOutstanding(ldgId, dtDebAdj);
           });
       }
    }
}
