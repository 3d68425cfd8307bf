/*
 * Moves stock and sales data between a local OleDb database and an online store. Two upload paths
 * send stock. One writes product rows straight into ProductDetail and Product over
 * GeneralClass.con1 in transactions of 100 rows. The other builds one table and passes it to the
 * sp_StockUpdate procedure over GeneralClass.con2. The download path reads online bills and
 * cancellations through stored procedures on con2, reverses the cancelled bills locally, and posts
 * each new bill into the local sale, stock and ledger tables in its own transaction on
 * GeneralClass.con. The static fields carry that transaction, the tax summary, the tax masters and
 * the state number into SaleTaxExcSaveGST and SaleParLedSAVE, so those helpers only work when
 * called inside the download's bill loop after its setup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DRATAVIO
{
    /// <summary>
    /// The stock and bill methods are all static and share the static fields below; only the
    /// BackgroundWorker and its wiring method belong to an instance.
    /// </summary>
    public class ClassForAutoSync
    {
        /// <summary>
        /// Created with each instance; its events get handlers only when InitializeBackgroundWorker
        /// runs.
        /// </summary>
        public System.ComponentModel.BackgroundWorker BackGrWorkSync = new System.ComponentModel.BackgroundWorker();

        /// <summary>
        /// Attaches the three static handlers to BackGrWorkSync; running it a second time would
        /// attach them again, so each event would then call its handler twice.
        /// </summary>
        void InitializeBackgroundWorker()
        {
            BackGrWorkSync.DoWork += new System.ComponentModel.DoWorkEventHandler(BackGrWorkSync_DoWork);
            BackGrWorkSync.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(BackGrWorkSync_RunWorkerCompleted);
            BackGrWorkSync.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(BackGrWorkSync_ProgressChanged);
        }

        public void SyncData()
        {
            MessageBox.Show("Data Synced");
        }

        /// <summary>
        /// Runs on the worker's thread once RunWorkerAsync is called; it only shows the message and
        /// moves no data.
        /// </summary>
        public static void BackGrWorkSync_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            MessageBox.Show("Data Synced");
        }
        public static void BackGrWorkSync_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
            }
            else if (e.Error != null)
            {
                return;
            }
        }
        public static void BackGrWorkSync_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Holds the transaction currently open on GeneralClass.con, or on con1 during the first
        /// upload. SaleTaxExcSaveGST and SaleParLedSAVE enlist their commands in whatever it holds,
        /// so they must run after BeginTransaction and before Commit or Rollback.
        /// </summary>
        public static OleDbTransaction OlTrSave = null;
        /// <summary>
        /// Shared statement buffer for the cancellation, download and helper methods; the two
        /// upload methods declare a local SQL that hides it.
        /// </summary>
        public static String SQL = "";
        /// <summary>
        /// Transaction-type label written into ledger rows; each insert sets it just before
        /// building its statement, so its value matters only between those two steps.
        /// </summary>
        public static string AcTranType = "";
        /// <summary>
        /// State number of the cash-sale ledger, set by ShowBillsFromOnlineServerAndSaveAlso and
        /// compared in SaleTaxExcSaveGST to choose split local tax posting or single central
        /// posting; it is 0 when the lookup gives nothing numeric.
        /// </summary>
        public static int StateNo = 0;
        /// <summary>
        /// Per-bill tax summary with one row per tax code; it is rebuilt for each bill before its
        /// lines are posted and read afterwards by SaleTaxExcSaveGST.
        /// </summary>
        public static DataTable dtTaxDet;

        /// <summary>
        /// Sales tax masters loaded once per download run; they turn a line's tax rate into a tax
        /// code and a tax code into its ledger account codes.
        /// </summary>
        public static DataTable dtTaxMasters;
        
        /// <summary>
        /// Pushes current stock into the online ProductDetail table, one row per product taken from
        /// its first positive-balance batch, and then sets the tax id on the matching online
        /// Product. The updates run in groups of 100 rows, each group in its own transaction on
        /// con1.
        /// </summary>
        public static void ShowDataForUploadAndUploadAlso()
        {
            DataTable dtPrdCodes = new DataTable();
            dtPrdCodes.Columns.Add("PrdCodes", typeof(string));
            DataTable dtNotFound = new DataTable();
            dtNotFound.Columns.Add("PrdCodes", typeof(string));
            DataTable dt;

            // Groups the product ledger by product, batch and expiry and keeps only groups with
            // stock left; the balance is purchase quantity minus sale quantity. Ordering by code
            // and then batch puts all batches of one product next to each other, which the loop
            // below depends on.
            String SQL = " Select PrdlPrdCode , PrdlBatchNo,   (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) as Bal, " +
                " MAX(PrdlPurRate) AS PurRate, MAX(PrdlSaleRate) as SaleRate, MAX(PrdlMRP) as MRP, PrdlExp from tProductLedger  " +
                " Where CompId='" + GeneralClass.CompID + "' Group By PrdlPrdCode, PrdlBatchNo, PrdlExp " +
                " having (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) > 0 Order by PrdlPrdCode, PrdlBatchNo ";

            dt = GeneralClass.SelectionQuery(SQL);

            // Keeps the first row of each product code and drops the rest. Trace: rows A/b1, A/b2,
            // B/b1. At index 0, A equals A, so A/b2 is removed and the index goes back to -1. The
            // next pass compares A with B and keeps both. Index 1 is now the last row, so the loop
            // stops with A/b1 and B/b1.
            for (int currentRowP = 0; currentRowP < dt.Rows.Count; currentRowP++)
            {
                if (currentRowP < dt.Rows.Count - 1)
                {
                    string strPreRow = dt.Rows[currentRowP]["PrdlPrdCode"].ToString();
                    String strNextRow = dt.Rows[currentRowP + 1]["PrdlPrdCode"].ToString();

                    // The index steps back after a removal so the same row is compared again with
                    // its new neighbour; this is how a whole run of three or more batches
                    // collapses to one row.
                    if (strPreRow.Equals(strNextRow))
                    {
                        dt.Rows.RemoveAt(currentRowP + 1);
                        currentRowP--;
                    }
                }
                else
                {
                    // The last row has no following neighbour to compare with.
                    break;
                }
            }

             // With more than two rows left, drops the last row when it shares its code with the
             // row before it.
             if (dt.Rows.Count > 2)
            {
                string strseclast = dt.Rows[dt.Rows.Count - 2]["PrdlPrdCode"].ToString();
                String strlast = dt.Rows[dt.Rows.Count - 1]["PrdlPrdCode"].ToString();

                if (strseclast.Equals(strlast))
                {
                    dt.Rows.RemoveAt(dt.Rows.Count - 1);
                }
            }

            // The inner join to mTax on TaxCodeS leaves out any product without a matching tax
            // master, and the Single lookup below then throws for that product's ledger rows.
            SQL = " Select PrdCode, ProdUsrCode as Barcode, MinQty, MaxQty, PurcRate, SaleRate, MRP, Product+'-'+PackSize as Product, TaxPer, Tarrif from mProduct  Join mTax on mProduct.TaxCodeS=mTax.TaxCode ";

            DataTable dtproduct = GeneralClass.SelectionQuery(SQL);

            // Batch register rows for this company; they are the first source of the sale rate and
            // discount for a product and batch.
            SQL = " Select BatchCode, PrdCode, BatchNo, MRP, Cost, PurRate, SaleRate, SaleDiscPer from tBatchRegister Where CompId='" + GeneralClass.CompID + "' ";

            DataTable dtBatch = GeneralClass.SelectionQuery(SQL);

            // Product-wise rates for this company; they are the fallback rate source when no
            // single batch register row matches.
            SQL = " Select ProdWrPrdCode as PrdCode, ProdWrRate1, ProdWrRate2, ProdWrDisc from mProductWiseRate Where CompId='" + GeneralClass.CompID + "' ";

            DataTable dtWiseRate = GeneralClass.SelectionQuery(SQL);

            // Staging table for the upload; the batch loop below reads its rows back only by
            // index.
            DataTable dtStockForUpld = new DataTable();
            dtStockForUpld.Columns.Add("DcSr", typeof(int));
            dtStockForUpld.Columns.Add("DcCompId", typeof(string));
            dtStockForUpld.Columns.Add("DcProduct", typeof(string));
            dtStockForUpld.Columns.Add("DcBarcode", typeof(string));
            dtStockForUpld.Columns.Add("DcMinQty", typeof(decimal));
            dtStockForUpld.Columns.Add("DcMaxQty", typeof(decimal));
            dtStockForUpld.Columns.Add("DcPurcRate", typeof(decimal));
            dtStockForUpld.Columns.Add("DcSaleRate", typeof(decimal));
            dtStockForUpld.Columns.Add("DcMrp", typeof(decimal));
            dtStockForUpld.Columns.Add("DcBalance", typeof(decimal));
            dtStockForUpld.Columns.Add("DcBatchNo", typeof(string));
            dtStockForUpld.Columns.Add("DcExp", typeof(DateTime));
            dtStockForUpld.Columns.Add("DcTaxPer", typeof(decimal));
            dtStockForUpld.Columns.Add("DcSaleRateWoTax", typeof(decimal));
            dtStockForUpld.Columns.Add("DcTariff", typeof(string));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                    // Single requires exactly one mProduct row for the ledger's product code. A
                    // missing or duplicated code throws here outside any try block, which ends the
                    // method before anything is uploaded.
                    DataRow rw = dtproduct.AsEnumerable().Where(x => x["PrdCode"].ToString() == dt.Rows[i]["PrdlPrdCode"].ToString()).Single();

                    DataRow r = dtStockForUpld.NewRow();
                    // Serial number is the 1-based position of the ledger row.
                    r["DcSr"] = i + 1;
                    r["DcCompID"] = GeneralClass.CompID;

                    r["DcProduct"] = dtproduct.AsEnumerable().Where(d => d["PrdCode"].ToString() == rw["PrdCode"].ToString()).Select(d => d["Product"].ToString()).First();

                    r["DcBarcode"] = rw["Barcode"].ToString();
                    // Quantities and rates are assigned as text, and the decimal columns convert
                    // them on assignment.
                    r["DcMinQty"] = rw["MinQty"].ToString();
                    r["DcMaxQty"] = rw["MaxQty"].ToString();
                    r["DcPurcRate"] = dt.Rows[i]["PurRate"].ToString();

                    // Sale rate comes from the batch register first, then from the product-wise
                    // rate. Any discount percent found with it is applied below.
                    decimal SaleRate = 0;
                    decimal Disc = 0;
                    try
                    {
                        // Single throws both when no batch register row matches the product and
                        // batch and when several do; either case falls through to the product-wise
                        // rate.
                        DataRow batchRow = dtBatch.AsEnumerable().Where(x => x["PrdCode"].ToString() == rw["PrdCode"].ToString()
                         && x["BatchNo"].ToString() == dt.Rows[i]["PrdlBatchNo"].ToString()).Single();

                        SaleRate = Convert.ToDecimal(batchRow["SaleRate"]);
                        Disc = Convert.ToDecimal(batchRow["SaleDiscPer"]);

                    }
                    catch (Exception)
                    {
                        // Same rule for the product-wise rate. If it also fails, SaleRate and Disc
                        // both stay 0.
                        try
                        {
                            DataRow rateRow = dtWiseRate.AsEnumerable().Where(x => x["PrdCode"].ToString() ==
                                rw["PrdCode"].ToString()).Single();

                            SaleRate = Convert.ToDecimal(rateRow["ProdWrRate1"]);
                            Disc = Convert.ToDecimal(rateRow["ProdWrDisc"]);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // A positive rate has its discount taken off: rate 200 with discount 10 gives
                    // 200 - 20 = 180. A zero rate, including one read as 0 from a row that did
                    // match, falls back to the ledger's highest sale rate for that batch.
                    if (SaleRate > 0)
                    {
                        if (Disc > 0)
                        {
                            SaleRate = SaleRate - (SaleRate * Disc / 100);
                        }
                    }
                    else
                        SaleRate = Convert.ToDecimal(dt.Rows[i]["SaleRate"]);

                    r["DcSaleRate"] = Math.Round(SaleRate, 2).ToString();
                    r["DcMrp"] = dt.Rows[i]["MRP"].ToString();
                    r["DcBalance"] = dt.Rows[i]["Bal"].ToString();
                    r["DcBatchNo"] = dt.Rows[i]["PrdlBatchNo"].ToString();
                    // Convert.ToDateTime throws on a null expiry, and that also ends the method
                    // before any upload.
                    r["DcExp"] = Convert.ToDateTime(dt.Rows[i]["PrdlExp"]);
                    r["DcTaxPer"] = Math.Round(Convert.ToDecimal(rw["TaxPer"]), 2);
                    // Rate without tax is worked back from the taxed rate: 112 at 12 percent gives
                    // 112 * 100 / 112 = 100.00.
                    r["DcSaleRateWoTax"] = Math.Round((SaleRate * 100 / (Convert.ToDecimal(rw["TaxPer"]) + 100)), 2);
                    r["DcTariff"] = rw["Tarrif"].ToString();
                    dtStockForUpld.Rows.Add(r);
            }

            // con1 is opened here if it is closed, and nothing in this method closes it again.
            if (GeneralClass.con1.State == ConnectionState.Closed)
                GeneralClass.con1.Open();

            // Online product rows for this company; the barcode is matched against ProMetaTag
            // below to find the online ProductId.
            String SQL2 = " Select ProMetaTag, ProductId, PMID from ProductDetail Where MerchantID='" + GeneralClass.CompID + "' ";

            OleDbCommand sql = new OleDbCommand(SQL2, GeneralClass.con1);
            OleDbDataAdapter ap = new OleDbDataAdapter(sql);
            DataSet ds = new DataSet();
            ap.Fill(ds);
            DataTable dtOnlineProducts = new DataTable();
            // Fill names its first table "Table", and the collection's name lookup falls back to a
            // match that ignores case, so "table" finds it.
            dtOnlineProducts = ds.Tables["table"];

            // Splits the staged rows into groups of 100. For 250 rows, totalProds is 2 and
            // restProds is 50, so group 0 covers rows 0 to 99, group 1 covers rows 100 to 199 and
            // group 2 covers rows 200 to 249. With exactly 200 rows, the last group is empty and
            // commits nothing.
            int totalProds = dtStockForUpld.Rows.Count / 100;
            int restProds = dtStockForUpld.Rows.Count % 100;
            for (int j = 0; j < totalProds + 1; j++)
            {
                int rowMax = 100 + (j * 100);
                // Only the final group stops at the remainder rather than a full 100.
                if (j == totalProds)
                    rowMax = restProds + (j * 100);
                try
                {
                    OlTrSave = null;
                    // The group's transaction is kept in the shared static field. If one statement
                    // fails, the whole group of up to 100 rows is rolled back and the message is
                    // shown, and the next group still runs.
                    OlTrSave = GeneralClass.con1.BeginTransaction();
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = GeneralClass.con1;
                    cmd.Transaction = OlTrSave;

                    for (int i = (j * 100); i < rowMax; i++)
                    {
                        // Batch number and barcode are OleDb positional parameters, bound in the
                        // order the ? marks appear, so the two AddWithValue calls below must stay
                        // in this order. The rates and quantities are written into the statement
                        // as literal text. The stock balance goes into ProQtyMax and the expiry
                        // goes in as yyyy-MM-dd.
                        SQL = " Update ProductDetail Set ProBatchNo=?, " +
                              " ProSellerPrice=" + dtStockForUpld.Rows[i]["DcSaleRate"] + ",  ProCp=" + dtStockForUpld.Rows[i]["DcPurcRate"] + ", " +
                              " ProMRP=" + dtStockForUpld.Rows[i]["DcMrp"] + ", ProSp=" + dtStockForUpld.Rows[i]["DcSaleRateWoTax"] + ",  " +
                              " ProQtyMin= " + dtStockForUpld.Rows[i]["DcMinQty"] + ", ProQtyMax=" + dtStockForUpld.Rows[i]["DcBalance"] + ",  " +
                              " ProExpiry='" + Convert.ToDateTime(dtStockForUpld.Rows[i]["DcExp"]).ToString("yyyy-MM-dd") + "'  " +
                              " Where ProMetaTag=? and MerchantID='" + GeneralClass.CompID + "' ";
                        cmd.CommandText = SQL;
                        // Clearing is needed because one command object is reused for every row
                        // and for the Product update that follows.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@ProBatchNo", dtStockForUpld.Rows[i]["DcBatchNo"].ToString());
                        cmd.Parameters.AddWithValue("@ProMetaTag", dtStockForUpld.Rows[i]["DcBarcode"].ToString());
                        cmd.ExecuteNonQuery();
                        int rowsUpdated = cmd.ExecuteNonQuery();
                        if (rowsUpdated == 1)
                        {
                            DataRow rUp = dtPrdCodes.NewRow();
                            rUp["PrdCodes"] = dtStockForUpld.Rows[i]["DcBarcode"].ToString();
                            dtPrdCodes.Rows.Add(rUp);
                        }
                        else if (rowsUpdated == 0)
                        {
                            DataRow rUp = dtNotFound.NewRow();
                            rUp["PrdCodes"] = dtStockForUpld.Rows[i]["DcBarcode"].ToString();
                            dtNotFound.Rows.Add(rUp);
                        }

                        // Barcode and ProMetaTag are compared after trimming and lower-casing.
                        // When nothing matches, First throws, the empty catch swallows it and
                        // ProductId stays empty.
                        String ProductId = "";
                        try
                        {
                            ProductId = dtOnlineProducts.AsEnumerable().Where(r => r["ProMetaTag"].ToString().Trim().ToLower().Equals(
                                dtStockForUpld.Rows[i]["DcBarcode"].ToString().Trim().ToLower())).Select(d => d["ProductId"].ToString()).First();
                        }
                        catch (Exception)
                        {
                        }

                        // The tax rate's text picks the online tax id. Only the exact texts listed
                        // here map to a value; any other text, such as a rate without two
                        // decimals, keeps TaxID 1.
                        int TaxID = 1;
                        switch (dtStockForUpld.Rows[i]["DcTaxPer"].ToString())
                        {
                            case "0.00":
                                TaxID = 1;
                                break;
                            case "5.00":
                                TaxID = 2;
                                break;
                            case "12.00":
                                TaxID = 3;
                                break;
                            case "18.00":
                                TaxID = 4;
                                break;
                            case "28.00":
                                TaxID = 5;
                                break;
                            default:
                                break;
                        }
                        // TaxID is written as literal text and only ProductID is a parameter. With
                        // ProductId empty, the update targets rows whose ProductID equals the
                        // empty string.
                        SQL = " Update Product Set Product.TaxID=" + TaxID + " where Product.ProductID = ? ";
                        cmd.CommandText = SQL;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@ProductID", ProductId ?? "");
                        cmd.ExecuteNonQuery();
                    }
                    OlTrSave.Commit();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    OlTrSave.Rollback();
                }
            }
        }
        /// <summary>
        /// Builds a stock table for every product in the ledger and sends it in one call to
        /// sp_StockUpdate as a table-valued parameter on con2. The table holds each
        /// positive-balance batch plus one row per product whose total balance is zero or negative.
        /// Unlike ShowDataForUploadAndUploadAlso, it keeps every positive batch of a product.
        /// </summary>
        public static void ShowDataForUploadAndUploadAlsoNew()
        {
            // One row per product, batch and expiry that still has stock, ordered by code and
            // batch.
            String SQL = " Select PrdlPrdCode, PrdlBatchNo, (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) as Bal,  " +
                  " MAX(PrdlPurRate) AS PurRate, MAX(PrdlSaleRate) as SaleRate, MAX(PrdlMRP) as MRP, PrdlExp from tProductLedger  " +
                  " Where CompId='" + GeneralClass.CompID + "'  Group By PrdlPrdCode, PrdlBatchNo, PrdlExp " +
                  " Having (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) > 0   " +
                  " Order by PrdlPrdCode, PrdlBatchNo ";

            DataTable dt = GeneralClass.SelectionQuery(SQL);

            // One row per product whose whole balance is exactly zero, carrying its highest batch
            // number, rates and expiry.
            SQL = " Select PrdlPrdCode, MAX(PrdlBatchNo) as PrdlBatchNo, (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) as Bal,  " +
                  " MAX(PrdlPurRate) AS PurRate,   " +
                  " MAX(PrdlSaleRate) as SaleRate, MAX(PrdlMRP) as MRP, MAX(PrdlExp) as PrdlExp from tProductLedger   " +
                  " Where CompId='" + GeneralClass.CompID + "'  Group By PrdlPrdCode  " +
                  " Having (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) = 0   " +
                  " Order by PrdlPrdCode ";

            DataTable dtZero = GeneralClass.SelectionQuery(SQL);

            // Same per-product shape for products whose balance is below zero.
            SQL = " Select PrdlPrdCode, MAX(PrdlBatchNo) as PrdlBatchNo, (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) as Bal,  " +
                 " MAX(PrdlPurRate) AS PurRate,   " +
                 " MAX(PrdlSaleRate) as SaleRate, MAX(PrdlMRP) as MRP, MAX(PrdlExp) as PrdlExp from tProductLedger   " +
                 " Where CompId='" + GeneralClass.CompID + "'  Group By PrdlPrdCode  " +
                 " Having (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) < 0   " +
                 " Order by PrdlPrdCode ";

            DataTable dtLessZero = GeneralClass.SelectionQuery(SQL);

            // Negative balances are sent as 0, so the upload never carries a quantity below zero.
            for (int i = 0; i < dtLessZero.Rows.Count; i++)
            {
                dtLessZero.Rows[i]["Bal"] = 0;
            }

            // None of these tables has a primary key, so Merge appends the zero and negative rows
            // after the positive batch rows.
            dt.Merge(dtZero);
            dt.Merge(dtLessZero);

            // With more than two rows, drops the last row when it shares its code with the row
            // before it.
            if (dt.Rows.Count > 2)
            {
                string strseclast = dt.Rows[dt.Rows.Count - 2]["PrdlPrdCode"].ToString();
                String strlast = dt.Rows[dt.Rows.Count - 1]["PrdlPrdCode"].ToString();

                if (strseclast.Equals(strlast))
                {
                    dt.Rows.RemoveAt(dt.Rows.Count - 1);
                }
            }

            // The extra join to mProductType also leaves out products whose PtyCode has no product
            // type row.
            SQL = " Select PrdCode, ProdUsrCode as Barcode, MinQty, MaxQty, PurcRate, SaleRate, MRP, Product+'-'+PackSize as Product, TaxPer, Tarrif, ProductType from mProduct  Join mTax on mProduct.TaxCodeS=mTax.TaxCode Join mProductType on mProduct.PtyCode=mProductType.PtyCode ";

            DataTable dtproduct = GeneralClass.SelectionQuery(SQL);

            SQL = " Select BatchCode, PrdCode, BatchNo, MRP, Cost, PurRate, SaleRate, SaleDiscPer from tBatchRegister Where CompId='" + GeneralClass.CompID + "' ";

            DataTable dtBatch = GeneralClass.SelectionQuery(SQL);

            SQL = " Select ProdWrPrdCode as PrdCode, ProdWrRate1, ProdWrRate2, ProdWrDisc from mProductWiseRate Where CompId='" + GeneralClass.CompID + "' ";

            DataTable dtWiseRate = GeneralClass.SelectionQuery(SQL);

            // The values in these columns map by position to the table type that sp_StockUpdate
            // receives, so reordering, adding or retyping a column changes what the procedure
            // reads.
            DataTable dtStockForUpld = new DataTable();
            dtStockForUpld.Columns.Add("DcSr", typeof(int));
            dtStockForUpld.Columns.Add("DcCompId", typeof(string));
            dtStockForUpld.Columns.Add("DcBarcode", typeof(string));
            dtStockForUpld.Columns.Add("DcMinQty", typeof(Int64));
            dtStockForUpld.Columns.Add("DcMaxQty", typeof(Int64));
            dtStockForUpld.Columns.Add("DcPurcRate", typeof(decimal));
            dtStockForUpld.Columns.Add("DcSaleRate", typeof(decimal));
            dtStockForUpld.Columns.Add("DcMrp", typeof(decimal));
            dtStockForUpld.Columns.Add("DcBatchNo", typeof(string));
            dtStockForUpld.Columns.Add("DcExp", typeof(DateTime));
            dtStockForUpld.Columns.Add("DcTaxPer", typeof(decimal));
            dtStockForUpld.Columns.Add("DcSaleRateWoTax", typeof(decimal));
            dtStockForUpld.Columns.Add("DcTariff", typeof(string));
            dtStockForUpld.Columns.Add("DcTaxID", typeof(int));
            dtStockForUpld.Columns.Add("DcProductID", typeof(string));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow rw = null;
                try
                {
                    // A ledger code with no product row, or with more than one, makes Single
                    // throw; rw then stays null and that ledger row is skipped.
                    rw = dtproduct.AsEnumerable().Where(x => x["PrdCode"].ToString() == dt.Rows[i]["PrdlPrdCode"].ToString()).Single();
                }
                catch (Exception)
                {
                }

                if (rw != null)
                {
                        DataRow r = dtStockForUpld.NewRow();
                        r["DcSr"] = i + 1;
                        r["DcCompID"] = GeneralClass.CompID;
                        r["DcBarcode"] = rw["Barcode"].ToString();
                        // Convert.ToInt64 rounds a decimal to the nearest whole number, with
                        // halves going to the even side, so 2.5 becomes 2 and 3.5 becomes 4; the
                        // balance at DcMaxQty is converted the same way.
                        r["DcMinQty"] = Convert.ToInt64(rw["MinQty"]);
                        r["DcPurcRate"] = dt.Rows[i]["PurRate"].ToString();

                        decimal SaleRate = 0;
                        decimal Disc = 0;
                        // Same rate choice as the first upload: batch register first, then
                        // product-wise rate, with the discount applied below.
                        try
                        {
                            DataRow batchRow = dtBatch.AsEnumerable().Where(x => x["PrdCode"].ToString() == rw["PrdCode"].ToString()
                             && x["BatchNo"].ToString() == dt.Rows[i]["PrdlBatchNo"].ToString()).Single();

                            SaleRate = Convert.ToDecimal(batchRow["SaleRate"]);
                            Disc = Convert.ToDecimal(batchRow["SaleDiscPer"]);

                        }
                        catch (Exception)
                        {
                            try
                            {
                                DataRow rateRow = dtWiseRate.AsEnumerable().Where(x => x["PrdCode"].ToString() ==
                                    rw["PrdCode"].ToString()).Single();

                                SaleRate = Convert.ToDecimal(rateRow["ProdWrRate1"]);
                                Disc = Convert.ToDecimal(rateRow["ProdWrDisc"]);
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // A positive rate loses its discount, so 200 at 10 percent becomes 180;
                        // otherwise the ledger's highest sale rate is used.
                        if (SaleRate > 0)
                        {
                            if (Disc > 0)
                            {
                                SaleRate = SaleRate - (SaleRate * Disc / 100);
                            }
                        }
                        else
                            SaleRate = Convert.ToDecimal(dt.Rows[i]["SaleRate"]);

                        r["DcSaleRate"] = Math.Round(SaleRate, 2).ToString();
                        r["DcMrp"] = dt.Rows[i]["MRP"].ToString();
                        // The stock balance, or 0 for negative-balance products, is sent as the
                        // maximum quantity.
                        r["DcMaxQty"] = Convert.ToInt64(dt.Rows[i]["Bal"]);
                        r["DcBatchNo"] = dt.Rows[i]["PrdlBatchNo"].ToString();
                        r["DcExp"] = Convert.ToDateTime(dt.Rows[i]["PrdlExp"]);
                        r["DcTaxPer"] = Math.Round(Convert.ToDecimal(rw["TaxPer"]), 2);
                        // Rate without tax: 118 at 18 percent gives 118 * 100 / 118 = 100.00.
                        r["DcSaleRateWoTax"] = Math.Round((SaleRate * 100 / (Convert.ToDecimal(rw["TaxPer"]) + 100)), 2);
                        r["DcTariff"] = rw["Tarrif"].ToString();
                        // This column carries the product type name from mProductType.
                        r["DcProductID"] = rw["ProductType"].ToString();

                        // Every row is sent with tax id 1.
                        int TaxID = 1;
                        r["DcTaxID"] = TaxID;
                        dtStockForUpld.Rows.Add(r);
                }
            }

            DataTable DtSel2 = new DataTable();

            DataTable DcBarcodes = dtStockForUpld.DefaultView.ToTable(true, "DcBarcode");

            // con2 is opened only if it is closed, and it is closed again after the procedure call
            // returns.
            if (GeneralClass.con2.State == ConnectionState.Closed)
                GeneralClass.con2.Open();

            SqlCommand cmd3 = new SqlCommand("sp_StockUpdate", GeneralClass.con2);
            cmd3.CommandType = CommandType.StoredProcedure;
            // Setting SqlDbType.Structured makes ADO.NET send the DataTable as a table-valued
            // parameter instead of trying to convert it to a scalar value.
            var stockParam = cmd3.Parameters.AddWithValue("@dtStockForUpload", dtStockForUpld);
            stockParam.SqlDbType = SqlDbType.Structured;
            cmd3.ExecuteNonQuery();
            GeneralClass.con2.Close();
        }




        /// <summary>
        /// Reverses one cancelled bill in the local books inside a single transaction on
        /// GeneralClass.con, which must already be open. The sale header is kept but marked CANCEL,
        /// and every related detail, stock, ledger, tax and adjustment row for the same bill
        /// number, company and financial year is deleted.
        /// </summary>
        public static void DeleteBillsWhichAreCancelled(String BillNo)
        {
            try
            {
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;
                // The parameter is added once and never cleared, so each statement below must
                // contain exactly one ? for the bill number.
                cmd.Parameters.AddWithValue("@BillNo", BillNo ?? "");

                // The header row stays in tSale with its sale type set to CANCEL. Because
                // ShowBillsFromOnlineServerAndSaveAlso skips bill numbers that already exist in
                // tSale, a cancelled bill is not posted again.
                SQL = " Update tSale Set SalSaleType='CANCEL' Where SalInvoiceNo=? and CompId='" + GeneralClass.CompID + "' " +
                      " and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                // Removes bank reconciliation rows of the same receipt type that
                // ShowBillsFromOnlineServerAndSaveAlso uses for a bill's cash receipt.
                AcTranType = "Receipt Ag. Sale";
                SQL = " Delete from tBankReconciliation Where BrTranType='" + AcTranType + "' and BrTranNo=? and  CompId='" + GeneralClass.CompID + "' " +
                      " and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                // Party ledger rows are matched on the bill number alone within company and year,
                // so rows of every transaction type posted under that number are removed together.
                SQL = " Delete from tPartyLedger where PLTranNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SQL = " Delete from tProductLedger where PrdlTranNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SQL = " Delete from tSaleDetail where SalInvoiceNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SQL = " Delete from tSaleBundleDetail where SalInvoiceNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SQL = " Delete from tTaxSale where SalTaxInvoiceNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SQL = " Delete from tExcSale where SalExcInvoiceNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                // The serial table is touched only when the flag text is exactly "True", the same
                // check the download uses before inserting into it.
                if (GeneralClass.SaleDetailOnRetailReqrd == "True")
                {
                    SQL = " Delete from tSaleDetailSerialOnRetail Where SalInvoiceNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }

                SQL = " Delete from tSaleCrNotesAdjust Where SalInvoiceNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SQL = " Delete from tSaleInstallment Where SalInvoiceNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SQL = " Delete from tSaleInstallmentDetails Where SalInvoiceNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SQL = " Delete from tSaleOtherCharges Where SalInvoiceNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SQL = " Delete from tSaleDetailStaffWiseInc Where SalInvoiceNo=? and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();


                OlTrSave.Commit();
            }
            catch (Exception ex)
            {
                // A failure shows the message and rolls back this bill only. Nothing is rethrown,
                // so the caller's loop goes on to the next cancelled bill.
                MessageBox.Show(ex.Message);
                OlTrSave.Rollback();
            }
        }



        /// <summary>
        /// Downloads online bills and applies them locally. It first reverses bills that were
        /// cancelled online, then finds online bill numbers not yet in tSale for this company and
        /// year. Each new bill is posted to sale detail, stock ledger, tax ledgers, bill
        /// adjustment, cash receipt and sale header rows inside one transaction on
        /// GeneralClass.con.
        /// </summary>
        public static void ShowBillsFromOnlineServerAndSaveAlso()
        {
            DataTable dt_result = new DataTable();
            dt_result.Columns.Add("BillNo", typeof(string));
            dt_result.Columns.Add("BillDate", typeof(DateTime));
            dt_result.Columns.Add("OrderID", typeof(string));
            dt_result.Columns.Add("OrderDate", typeof(DateTime));
            dt_result.Columns.Add("NetAmount", typeof(decimal));
            dt_result.Columns.Add("PaymentType", typeof(string));
            dt_result.Columns.Add("OrderQty", typeof(decimal));
            dt_result.Columns.Add("OrderRate", typeof(decimal));
            dt_result.Columns.Add("OrderAmount", typeof(decimal));
            dt_result.Columns.Add("TaxID", typeof(string));
            dt_result.Columns.Add("DisID", typeof(string));
            dt_result.Columns.Add("OtherTax", typeof(string));
            dt_result.Columns.Add("DelCharges", typeof(decimal));
            dt_result.Columns.Add("BillToPartyName", typeof(string));
            dt_result.Columns.Add("BillToMobileNo", typeof(string));
            dt_result.Columns.Add("BillToAddress1", typeof(string));
            dt_result.Columns.Add("BillToAddress2", typeof(string));
            dt_result.Columns.Add("BillToAddress3", typeof(string));
            dt_result.Columns.Add("BillToPinCode", typeof(string));
            dt_result.Columns.Add("BillToState", typeof(string));
            dt_result.Columns.Add("Barcode", typeof(string));
            dt_result.Columns.Add("ProBatchNo", typeof(string));
            dt_result.Columns.Add("SaleRate", typeof(decimal));
            dt_result.Columns.Add("PurRate", typeof(decimal));
            dt_result.Columns.Add("MRP", typeof(decimal));
            dt_result.Columns.Add("TaxPer", typeof(decimal));
            dt_result.Columns.Add("DcExp", typeof(DateTime));

            DateTime ldate;
            try
            {
                System.Net.WebResponse response = System.Net.WebRequest.Create("http://www.google.com").GetResponse();
                try
                {
                    ldate = DateTime.ParseExact(response.Headers["date"],
                        "ddd, dd MMM yyyy HH:mm:ss 'GMT'",
                        System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat,
                  System.Globalization.DateTimeStyles.AssumeUniversal);
                }
                finally
                {
                    if (response != null) ((IDisposable)response).Dispose();
                }
            }
            catch (System.Net.WebException)
            {
                ldate = DateTime.Now;
            }

            if (GeneralClass.con2.State == ConnectionState.Closed)
                GeneralClass.con2.Open();

            // Both procedures get the company id as MerchantID. Later code reads a bill's header
            // fields from the first of its rows and its line fields from every row.
            SqlCommand cmd = new SqlCommand("sp_SelectBillData", GeneralClass.con2);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@MerchantID", SqlDbType.VarChar).Value = GeneralClass.CompID;
            DataTable dtOnlineBills = new DataTable();
            dtOnlineBills.Load(cmd.ExecuteReader());

            SqlCommand cmd1 = new SqlCommand("sp_SelectCancelBillData", GeneralClass.con2);
            cmd1.CommandType = CommandType.StoredProcedure;
            cmd1.Parameters.Add("@MerchantID", SqlDbType.VarChar).Value = GeneralClass.CompID;
            DataTable dtCancelledBills = new DataTable();
            dtCancelledBills.Load(cmd1.ExecuteReader());

            // con2 is closed before any local posting, so all later work uses only
            // GeneralClass.con.
            GeneralClass.con2.Close();

            // Cancellations are applied before new bills are posted; each runs in its own
            // transaction, and a failing one does not stop the others.
            for (int q = 0; q < dtCancelledBills.Rows.Count; q++)
            {
                DeleteBillsWhichAreCancelled(dtCancelledBills.Rows[q]["BillNo"].ToString());
            }

            for (int j = 0; j < dtOnlineBills.Rows.Count; j++)
            {
                DataRow dr = dt_result.NewRow();
                dr["BillNo"] = dtOnlineBills.Rows[j]["BillNo"].ToString();
                dr["BillDate"] = dtOnlineBills.Rows[j]["BillDate"].ToString();
                dr["OrderID"] = dtOnlineBills.Rows[j]["OrderID"].ToString();
                dr["OrderDate"] = dtOnlineBills.Rows[j]["OrderDate"].ToString();
                dr["NetAmount"] = dtOnlineBills.Rows[j]["NetAmount"].ToString();
                dr["PaymentType"] = dtOnlineBills.Rows[j]["PaymentType"].ToString();
                dr["OrderQty"] = dtOnlineBills.Rows[j]["OrderQty"].ToString();
                dr["OrderRate"] = dtOnlineBills.Rows[j]["OrderRate"].ToString();
                dr["OrderAmount"] = dtOnlineBills.Rows[j]["OrderAmount"].ToString();
                dr["TaxID"] = dtOnlineBills.Rows[j]["TaxID"].ToString();
                dr["DisID"] = dtOnlineBills.Rows[j]["DisID"].ToString();
                dr["OtherTax"] = dtOnlineBills.Rows[j]["OtherTax"].ToString();
                dr["DelCharges"] = dtOnlineBills.Rows[j]["DelCharges"].ToString();
                dr["BillToPartyName"] = dtOnlineBills.Rows[j]["BillToPartyName"].ToString();
                dr["BillToMobileNo"] = dtOnlineBills.Rows[j]["BillToMobileNo"].ToString();
                dr["BillToAddress1"] = dtOnlineBills.Rows[j]["BillToAddress1"].ToString();
                dr["BillToAddress2"] = dtOnlineBills.Rows[j]["BillToAddress2"].ToString();
                dr["BillToAddress3"] = dtOnlineBills.Rows[j]["BillToAddress3"].ToString();
                dr["BillToPinCode"] = dtOnlineBills.Rows[j]["BillToPinCode"].ToString();
                dr["BillToState"] = dtOnlineBills.Rows[j]["BillToState"].ToString();
                dr["Barcode"] = dtOnlineBills.Rows[j]["Barcode"].ToString();
                dr["ProBatchNo"] = dtOnlineBills.Rows[j]["ProBatchNo"].ToString();
                dr["SaleRate"] = dtOnlineBills.Rows[j]["SaleRate"].ToString();
                dr["PurRate"] = dtOnlineBills.Rows[j]["PurRate"].ToString();
                dr["MRP"] = dtOnlineBills.Rows[j]["MRP"].ToString();
                dr["TaxPer"] = dtOnlineBills.Rows[j]["TaxPer"].ToString();
                dr["DcExp"] = dtOnlineBills.Rows[j]["ProExpiry"].ToString();
            }

            // Bill numbers already posted locally for this company and financial year, including
            // those marked CANCEL.
            SQL = " Select SalInvoiceNo as BillNo from tSale Where CompId='"+GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";


            DataTable dtShow = GeneralClass.SelectionQuery(SQL);

            var ExceptBillNo = dtShow.AsEnumerable().Select(r => r["BillNo"].ToString()).Distinct().ToList();

            var OnlineBillNo = dtOnlineBills.AsEnumerable().Select(d => d["BillNo"].ToString()).Distinct().ToList();

            // Except yields the distinct online numbers that are not local. For example, online A,
            // B, C with local B gives A, C.
            var LstSaleBillsOnlineFiltered = OnlineBillNo.Except(ExceptBillNo).ToList();

            // Tax masters are filtered by company unless JointMastersReqrd is exactly "False".
            // Ordering by TaxName descending decides which master First picks when several share a
            // rate.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST, " +
                  " CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax " +
                  " where TaxType='Sales' Order by  TaxName desc";
            else
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST, " +
                   " CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax " +
                   " where TaxType='Sales' and CompId='" + GeneralClass.CompID + "' " +
                   " Order by  TaxName desc";

            dtTaxMasters = GeneralClass.SelectionQuery(SQL);

            // Every posted line uses the first store in name order, so mStore needs at least one
            // row.
            SQL = " Select Store, StorCode from mStore Order by Store ";

            DataTable dtStores = GeneralClass.SelectionQuery(SQL);

            SQL = " Select PrdCode, ProdUsrCode as BarCode, mTax.TaxCode as TaxCode, TaxPer, TaxPerCess, QtyBox, Tarrif from mProduct " +
                  " Join mTax on mProduct.TaxCodeS=mTax.TaxCode Order By PrdCode ";

            DataTable dtProducts = GeneralClass.SelectionQuery(SQL);

            // Sale series whose name contains "Online"; the first in name order becomes the bill's
            // series, so at least one must exist.
            SQL = " Select sName from mSeriesSub Where sType='Sale' and sName like '%Online%' and CompId='"+GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";

            DataTable dtOnlineSeries = GeneralClass.SelectionQuery(SQL);

            // State number of the cash-sale ledger through a positional parameter. TryParse leaves
            // StateNo at 0 when the scalar is null or not a number.
            SQL = " Select SttNo from mLedger Join mState on mLedger.SttCode=mState.SttCode Where LdgCode=? ";
            OleDbCommand cmdState = new OleDbCommand(SQL, GeneralClass.con);
            cmdState.Parameters.AddWithValue("?", GeneralClass.CashSaleLedgerCode);
            int.TryParse(Convert.ToString(cmdState.ExecuteScalar()), out StateNo);

            DataTable dtSaleCh = null;
            string BillNos = "";

            // Each bill that is not yet local is handled in turn. A failure stops the whole run,
            // but bills committed before it stay posted.
            for (int i = 0; i < LstSaleBillsOnlineFiltered.Count; i++)
            {
                {
                    // All online rows for this bill; the list only holds numbers taken from
                    // dtOnlineBills, so CopyToDataTable always gets at least one row.
                    DataTable dt = dtOnlineBills.AsEnumerable().Where(r => r["BillNo"].ToString() == LstSaleBillsOnlineFiltered[i].ToString()).
                        Distinct().CopyToDataTable();
                    dtSaleCh = new DataTable();
                    dtSaleCh = dt;
                }

                string strTm = "0";
                // Bill date as yyyy-MM-dd text from the bill's first row; every insert below uses
                // this text.
                string BillDate = dtOnlineBills.AsEnumerable().Where(r => r["BillNo"].ToString() == LstSaleBillsOnlineFiltered[i].ToString()).
                  Select(d => Convert.ToDateTime(d["BillDate"]).ToString("yyyy-MM-dd")).First();

                DataTable dtSrNoAdj;

                dtSrNoAdj = new DataTable();

                var LstSaleNo = new List<String>();
                String BillNo = LstSaleBillsOnlineFiltered[i].ToString();
                // Serial is the bill's 1-based position in this run's filtered list, so it starts
                // again at 1 on every call.
                String BillSerial = (i + 1).ToString();
                // Stays empty while the line rows are inserted and is set to the cash ledger code
                // only before the receipt and header rows.
                string TrCode = "";

                OlTrSave = null;
                // The transaction begins before the try, and the catch below rolls it back; the
                // helpers reach it through the static OlTrSave.
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand cmdSave = new OleDbCommand();
                cmdSave.Connection = GeneralClass.con;
                cmdSave.Transaction = OlTrSave;
                try
                {

                string TransNo = string.Empty;

                DataTable dtTaxDetails = new DataTable();
                dtTaxDetails.Columns.Add("TaxCode", typeof(string));
                dtTaxDetails.Columns.Add("TaxAmt", typeof(float));
                dtTaxDetails.Columns.Add("TaxValue", typeof(float));

                DataTable dtTaxDetailsEx = new DataTable();
                dtTaxDetailsEx.Columns.Add("ExcCode", typeof(string));
                dtTaxDetailsEx.Columns.Add("ExcAmt", typeof(float));
                dtTaxDetailsEx.Columns.Add("ExcValue", typeof(float));

                // TotalSale adds up taxable amounts, TotalTax adds up tax and TotalTaxCalc adds up
                // cess. TDiscount and RoundOff stay 0 for the whole bill.
                decimal TotalSale = 0, TotalTax = 0, TotalTaxCalc = 0, QtyTotalNew = 0, TDiscount = 0, NetTotal = 0, RoundOff = 0; 

                // The bill total is taken as sent online from the first row, not recomputed from
                // the lines.
                NetTotal = Convert.ToDecimal(dtSaleCh.Rows[0]["NetAmount"]);

                // Reset for every bill so that SaleTaxExcSaveGST sees only this bill's tax codes.
                dtTaxDet = new DataTable();
                dtTaxDet.Columns.Add("SrNo", typeof(int));
                dtTaxDet.Columns.Add("TaxCode", typeof(string));
                dtTaxDet.Columns.Add("TaxOnAmt", typeof(decimal));
                dtTaxDet.Columns.Add("TaxAmt", typeof(decimal));
                dtTaxDet.Columns.Add("CessAmt", typeof(decimal));
                dtTaxDet.Columns.Add("TaxPer", typeof(decimal));

                

                for (int s = 0; s < dtSaleCh.Rows.Count; s++)
                {
                    DataRow prodRow;
                    string CodeTax = "";
                    string PrdCode = "";
                    // Inside this loop the local StateNo hides the static field; here it holds
                    // fixed date text used in the line inserts.
                    string StateNo = "1900/01/01";
                    string CstDt = "1900/01/28";
                    string Store = "";
                    string AdjSample = "";
                    string TransChln = "";
                    string SaleType = "Sale";
                    string PriceType = "Simple";
                    string Remarks = "";
                    string TdsCode = "";
                    decimal bc = 0, bn = 0, ctbd = 0, fc = 0, gfg = 0, img = 0, Inf = 1,
                       lf = 0, Lo = 0, SampleQty = 0, StoreNo = 0, TightInfo = 1, UnitList = 1;

                    // Only with product-wise tax is the tax code found, by matching the line's tax
                    // rate against the masters; if no master has that rate, First throws and the
                    // bill is rolled back.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        CodeTax = dtTaxMasters.AsEnumerable().Where(d => Convert.ToDecimal(d["TaxPer"]) ==
                                        Convert.ToDecimal(dtSaleCh.Rows[s]["TaxPer"])).Select(d => d["TaxCode"]).First().ToString();
                    }

                    StateNo = "1900/01/01";
                    CstDt = "1900/01/28";
                    Store = dtStores.Rows[0]["StorCode"].ToString();
                    AdjSample = "";
                    TransChln = "";
                    SaleType = "Sale";
                    PriceType = "Simple";
                    Remarks = "";
                    TdsCode = "";
                    bc = 0; bn = 0; ctbd = 0; fc = 0; gfg = 0; img = 0; Inf = 1;
                    lf = 0; Lo = 0; SampleQty = 0; StoreNo = 0; TightInfo = 1; UnitList = 1;

                    // The online PMID is matched against mProduct.Tarrif to find the local product
                    // code. Single then requires that code to appear once in the product list.
                    PrdCode = dtProducts.AsEnumerable().Where(d => d["Tarrif"].ToString().Trim() ==
                                 dtSaleCh.Rows[s]["PMID"].ToString().Trim()).Select(d => d["PrdCode"]).First().ToString();
                    prodRow = dtProducts.AsEnumerable().Where(r => r["PrdCode"].ToString() == PrdCode).Single();

                    decimal TaxPer = Convert.ToDecimal(prodRow["TaxPer"]);
                    decimal CessPer = Convert.ToDecimal(prodRow["TaxPerCess"]);
                    // Units per box from the product master are written into the detail row.
                    Inf = Convert.ToDecimal(prodRow["QtyBox"]);

                    // The online rate includes tax, so the taxable amount is worked back out. For
                    // quantity 2 at 59, SaleValue is 118. With tax 18 and cess 0, Amount is 118 *
                    // 100 / 118 = 100.0000, VatAmt is 18.00 and CessAmt is 0.00.
                    decimal SaleValue = Convert.ToDecimal(dtSaleCh.Rows[s]["OrderQty"]) * Convert.ToDecimal(dtSaleCh.Rows[s]["OrderRate"]);
                    decimal Amount = Math.Round(((SaleValue * 100) / (100 + TaxPer + CessPer)), 4);
                    decimal VatAmt = Math.Round((Amount * TaxPer) / 100, 2);

                    decimal CessAmt = Math.Round((Amount * CessPer) / 100, 2);

                    TotalSale += Amount; TotalTax += VatAmt; TotalTaxCalc += CessAmt;

                    string dtTaxDetailsTaxCode = "";

                    try
                    {
                        // First throws when the code has no summary row yet; the empty catch
                        // leaves the result empty, which means a new row is needed. When CodeTax
                        // itself is empty, the lookup also returns empty, so each such line adds
                        // its own row.
                        dtTaxDetailsTaxCode = dtTaxDet.AsEnumerable().Where(r => r["TaxCode"].ToString() == CodeTax).Select(d => d["TaxCode"].ToString()).First();
                    }
                    catch (Exception)
                    {
                    }

                    if (dtTaxDetailsTaxCode == "")
                    {
                        DataRow taxRow = dtTaxDet.NewRow();
                        // SrNo is the row count before the add, so it equals the row's 0-based
                        // index. The first code gets 0 and the next new code gets 1, and the
                        // update branch uses SrNo directly as a row index.
                        taxRow["SrNo"] = dtTaxDet.Rows.Count;
                        taxRow["TaxCode"] = CodeTax;
                        taxRow["TaxOnAmt"] = Amount;
                        taxRow["TaxAmt"] = VatAmt;
                        taxRow["CessAmt"] = CessAmt;
                        taxRow["TaxPer"] = TaxPer;
                        dtTaxDet.Rows.Add((taxRow));
                    }
                    else
                    {
                        // Adds this line's amounts onto the existing row for the same tax code.
                        // For example, two 18 percent lines of 100 and 50 leave TaxOnAmt 150 and
                        // TaxAmt 27.
                        int taxIndex = dtTaxDet.AsEnumerable().Where(r => r["TaxCode"].ToString() == CodeTax).Select(d => Convert.ToInt32(d["SrNo"])).First();

                        dtTaxDet.Rows[taxIndex]["TaxOnAmt"] = Convert.ToDecimal(dtTaxDet.Rows[taxIndex]["TaxOnAmt"]) + Amount;
                        dtTaxDet.Rows[taxIndex]["TaxAmt"] = Convert.ToDecimal(dtTaxDet.Rows[taxIndex]["TaxAmt"]) + VatAmt;
                        dtTaxDet.Rows[taxIndex]["CessAmt"] = Convert.ToDecimal(dtTaxDet.Rows[taxIndex]["CessAmt"]) + CessAmt;
                    }

                    // Values go in table column order with no column list, so every value's
                    // position matters. Text taken from the online bill passes through SqlText,
                    // and the line number is s + 1.
                    SQL = " Insert into tSaleDetail values ('"
                          + GeneralClass.CompID + "','Retail','" + SqlText(BillNo) + "', '" +
                          SqlText(dtSaleCh.Rows[s]["OrderID"].ToString().Trim()) + "'," + (s + 1) + ",'" + PrdCode + "', '" +
                          SqlText(dtSaleCh.Rows[s]["ProBatchNo"].ToString().Trim()) + "','" + StateNo + "','" + CstDt + "', " + Convert.ToDecimal(dtSaleCh.Rows[s]["OrderQty"]) + ",   " +
                          bc + ", " + bn + " , " + Convert.ToDecimal(dtSaleCh.Rows[s]["MRP"]) + ", " + Convert.ToDecimal(dtSaleCh.Rows[s]["OrderRate"]) + ",  " + SaleValue + ",'" +
                          AdjSample + "'," + 0 + ",'" + CodeTax + "'," + VatAmt +
                          ", '" + TransChln + "','" + Remarks + "', " + Math.Round(Amount, 2) + ",  " + 0 + ", " +
                          TightInfo + ", " + UnitList + ", '" +
                          Store + "',  " + gfg + "," + fc + ",'" +
                          SaleType + "', '" + GeneralClass.FnYrCode + "','" +
                          PriceType + "', " + Convert.ToDecimal(dtSaleCh.Rows[s]["PurRate"]) + ",   " +
                          Convert.ToDecimal(dtSaleCh.Rows[s]["PurRate"]) + ", '" + Remarks + "', '" +
                          bc + "',  " + ctbd + " , " + SampleQty + ", " + img + ",   " + Inf + ", " + CessAmt + ", " + Lo + ",   " +
                          lf + " ,'" + TdsCode + "',   " + StoreNo + ", '" + TransNo + "') ";

                    cmdSave.CommandText = SQL;
                    cmdSave.ExecuteNonQuery();


                    // The quantity goes into the stock ledger both as the sale quantity and
                    // negated as the signed movement.
                    decimal QtyX = Convert.ToDecimal(dtSaleCh.Rows[s]["OrderQty"]);
                    QtyTotalNew += QtyX;
                    decimal QtyXR = -QtyX;

                    AcTranType = "Sale";

                    // TrCode is still empty here, and the bill date text is used as the ledger
                    // date.
                    SQL = " Insert into tProductLedger values ( '" + GeneralClass.CompID + "','" + PrdCode + "', '" +
                          SqlText(BillNo) + "','" + BillDate + "'," + SampleQty + "," + QtyX + " ," +
                          QtyXR + ",'" + SqlText(dtSaleCh.Rows[s]["ProBatchNo"].ToString().Trim()) + "', '" + StateNo + "', '" +
                          CstDt + "',"+ Convert.ToDecimal(dtSaleCh.Rows[s]["PurRate"]) + "," + Convert.ToDecimal(dtSaleCh.Rows[s]["SaleRate"]) + ",   " + Convert.ToDecimal(dtSaleCh.Rows[s]["PurRate"]) + "," + Convert.ToDecimal(dtSaleCh.Rows[s]["MRP"]) +
                          ",'" + TrCode + "','" + AcTranType + "', '" + AcTranType + "','" + Store + "','" + AdjSample +
                          "','" + GeneralClass.FnYrCode + "')";


                    cmdSave.CommandText = SQL;
                    cmdSave.ExecuteNonQuery();


                    // Serial rows are written only when the flag text is exactly "True", matching
                    // the delete in DeleteBillsWhichAreCancelled.
                    if (GeneralClass.SaleDetailOnRetailReqrd == "True")
                    {
                        SQL = " Insert Into tSaleDetailSerialOnRetail Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "','" +
                            SqlText(BillNo) + "',  '" + PrdCode +
                      "', '" + SqlText(dtSaleCh.Rows[s]["ProBatchNo"].ToString().Trim()) + "', " + QtyX + ", " +
                      SampleQty + ",'','1900-01-01' ) ";
                        cmdSave.CommandText = SQL;
                        cmdSave.ExecuteNonQuery();
                    }

                }


                // Must follow the line loop, because it posts the tax ledgers from the dtTaxDet
                // rows that loop just built, inside this bill's transaction.
                SaleTaxExcSaveGST(BillNo, BillDate);

                // RoundOff is always 0 in this method, so the round-off ledger row written there
                // carries 0.
                SaleParLedSAVE(BillNo, BillDate, GeneralClass.CashSaleLedgerCode, NetTotal, RoundOff);

                string CashLedgerCode = GeneralClass.CashSaleLedgerCode;

                TrCode = CashLedgerCode;
                String Remarks1 = " Ag.Sale Bill No. " + BillNo;
                AcTranType = "Receipt Ag. Sale";

                // Records the cash receipt for the full online net amount against the cash-sale
                // ledger.
                SQL = " Insert into tPartyLedger values ( '" + GeneralClass.CompID + "','" + AcTranType + "','" + CashLedgerCode + "','" +
                      SqlText(BillNo) + "', '" + 0 + "','" + SqlText(BillNo) + "','" +
                      BillDate + "'," + 0 + "," + 0 + "," + 0 + ", " + NetTotal + ",'" + GeneralClass.FnYrCode + "')";


                cmdSave.CommandText = SQL;

                cmdSave.ExecuteNonQuery();

                decimal I = 0; decimal J = 0; string L = ""; string Ln = ""; string LocalOrCentral = ""; string M = ""; string P = ""; string Sta = "";
                string SeriesName = ""; decimal amtX = NetTotal; decimal amtY = 0; String PartyName1 = "", PartyAdd11 = "", PartyAdd21 = "",
                    PartyAdd31 = "", PartyMobNo = "";

                decimal DelChr = 0;

                // Every downloaded bill is posted as an unregistered party in the online series.
                Ln = "UNREGISTERED";
                SeriesName = dtOnlineSeries.Rows[0][0].ToString();
                // This compares against the static StateNo read from the cash-sale ledger, because
                // the local StateNo above is out of scope here.
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                {
                    LocalOrCentral = "Local";
                }
                else
                {
                    LocalOrCentral = "Central";
                }
                // Party name, joined address and mobile number come from the bill's first row; the
                // three address parts are joined with single spaces before escaping.
                PartyName1 = SqlText(dtSaleCh.Rows[0]["BillToPartyName"].ToString().Trim());
                PartyAdd11 = SqlText(dtSaleCh.Rows[0]["BillToAddress1"].ToString().Trim() + ' ' + dtSaleCh.Rows[0]["BillToAddress2"].ToString().Trim() + ' ' + dtSaleCh.Rows[0]["BillToAddress3"].ToString().Trim());
                PartyMobNo = SqlText(dtSaleCh.Rows[0]["BillToMobileNo"].ToString().Trim());


                // The header carries the serial, payment type, order id and date, taxable total,
                // tax total, delivery charges, net total, quantity total and cess total in table
                // column order. Most other columns get empty text, 0 or the bill date.
                SQL = " Insert into tSale values ( '" + GeneralClass.CompID + "'," + BillSerial + ",'Retail', '" + 
                          SqlText(dtSaleCh.Rows[0]["PaymentType"].ToString().Trim()) + "', '" + SqlText(BillNo) + "','" + BillDate +
                      "','" + TrCode + "','" + SqlText(dtSaleCh.Rows[0]["OrderID"].ToString().Trim()) + "',  '" + Convert.ToDateTime(dtSaleCh.Rows[0]["OrderDate"]).ToString("yyyy-MM-dd") + "' ,'', '" +
                      BillDate + "','" + L + "','','" + 0 + "','" + 0 + "','','" + BillDate + "', '', " + 0 + "," + TDiscount + "," +
                      TotalSale + "," + 0 + ",  " + TotalTax + "," + Convert.ToDecimal(dtSaleCh.Rows[0]["DelCharges"]) + "," + 0 + ", " + 0 + "," +
                      RoundOff + "," + NetTotal + ", '','" + M + "','','','','" + PartyName1 + "', '" + PartyAdd11 + "','" +
                      SeriesName + "','" + LocalOrCentral + "','" + P + "','" + BillDate + "','', '" + PartyMobNo + "'," + DelChr + ", " + 0 + "," + 0 +
                      " ,'" + GeneralClass.FnYrCode + "','" + Sta + "', ''," + 0 + " ," + QtyTotalNew + "," + J + ",'" + PartyAdd31 + "', '" +
                      BillDate + "','" + strTm + "', " + 0 + ", " + amtX + ", " + amtY + ",   '" + BillDate + "', " + 0 + ", " + 0 + ", " + 0 +
                      ",    " + 0 + "," + 0 + "," + 0 + ",'" + Ln + "'," + TotalTaxCalc + ", '','" + BillDate + "','" + PartyAdd21 +
                      "' ,  '" + BillDate + "', '" + BillDate + "',  '" + BillDate + "', '', '',  '','', '', '', '', " +
                      I + ", '', " + 0 + " ) ";

                cmdSave.CommandText = SQL;
                cmdSave.ExecuteNonQuery();

                OlTrSave.Commit();
                }
                catch (Exception)
                {
                    // The rollback undoes every row of this bill, including those the helpers
                    // wrote. The rethrow ends the run, so the remaining bills wait for the next
                    // call.
                    OlTrSave.Rollback();
                    throw;
                }

                BillNos = BillNos + BillNo + ",";
            }
        }


        /// <summary>
        /// Writes the tax ledger rows and the tax summary rows for one bill from the static
        /// dtTaxDet, inside the static OlTrSave transaction. It does this only for product-wise
        /// tax; for BILL or any other tax type nothing is written.
        /// </summary>
        public static void SaleTaxExcSaveGST(string BillNo, string BillDate)
        {
            // Quotes are escaped here once, so callers pass the raw bill number.
            BillNo = SqlText(BillNo);

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            if (GeneralClass.CompTaxType == "PROD")
            {
                for (int i = 0; i < dtTaxDet.Rows.Count; i++)
                {
                    // Single needs exactly one master for the summary row's tax code; otherwise it
                    // throws into the caller's catch and the bill is rolled back.
                    DataRow taxRow = dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == dtTaxDet.Rows[i]["TaxCode"].ToString()).
                                 Single();

                    string SaleAmtCode = taxRow["Amount"].ToString();
                    String SaleTaxCode = taxRow["Tax"].ToString();
                    String CgstAmtCode = taxRow["CgstAmtCode"].ToString();
                    String CgstTaxCode = taxRow["CgstTaxCode"].ToString();
                    String IgstAmtCode = taxRow["IgstAmtCode"].ToString();
                    String IgstTaxCode = taxRow["IgstTaxCode"].ToString();
                    String CessTaxCode = taxRow["CessTaxCode"].ToString();

                    // The same state for company and ledger posts a local sale. The taxable amount
                    // goes to the sale account and the tax is split evenly between two tax
                    // accounts. Any other state posts a central sale to the IGST accounts.
                    if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                    {
                        decimal taxOnAmt = 0, sgstAmt = 0, cgstAmt = 0, cessAmt=0;
                        taxOnAmt = Convert.ToDecimal(dtTaxDet.Rows[i]["TaxOnAmt"]);
                        // Tax of 18.00 is posted as 9.00 and 9.00.
                        sgstAmt = Convert.ToDecimal(dtTaxDet.Rows[i]["TaxAmt"]) / 2;
                        cgstAmt = Convert.ToDecimal(dtTaxDet.Rows[i]["TaxAmt"]) / 2;
                        cessAmt = Convert.ToDecimal(dtTaxDet.Rows[i]["CessAmt"]);


                        AcTranType = "Sale Amount";

                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + SaleAmtCode + "','" +
                              BillNo + "', '0','" + BillNo + "','" + BillDate + "',"
                              + 0 + "," + 0 + "," +
                              taxOnAmt + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";

                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();

                        AcTranType = "Sale Tax";

                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + SaleTaxCode + "','" +
                              BillNo + "', '0','" + BillNo + "','" + BillDate + "', "
                              + 0 + "," + 0 + "," +
                              sgstAmt + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();


                        AcTranType = "Sale Tax";

                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CgstTaxCode + "','" +
                            BillNo + "', '0','" + BillNo + "','" + BillDate + "', "
                             + 0 + "," + 0 + "," +
                              cgstAmt + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();

                        string cessTranPrefix = "Sale Cess ";

                        // The cess row's type is "Sale Cess " followed by the tax master's name,
                        // so each tax code gets its own cess label.
                        AcTranType = cessTranPrefix + dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == dtTaxDet.Rows[i]["TaxCode"].ToString()).Select(d => d["TaxName"].ToString()).First();

                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CessTaxCode + "','" +
                             BillNo + "', '0','" + BillNo + "','" + BillDate + "', "
                              + 0 + "," + 0 + "," +
                              cessAmt + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        // For a central sale the taxable amount and the full tax go to the IGST
                        // accounts without splitting.
                        AcTranType = "Sale Amount";

                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + IgstAmtCode + "','" +
                              BillNo + "', '0','" + BillNo + "','" + BillDate + "',"
                              + 0 + "," + 0 + "," +
                              dtTaxDet.Rows[i]["TaxOnAmt"] + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";

                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();

                        AcTranType = "Sale Tax";

                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + IgstTaxCode + "','" +
                              BillNo + "', '0','" + BillNo + "','" + BillDate + "', "
                              + 0 + "," + 0 + "," +
                              dtTaxDet.Rows[i]["TaxAmt"] + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();

                        string cessTranPrefix = "Sale Cess ";

                        AcTranType = cessTranPrefix + dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == dtTaxDet.Rows[i]["TaxCode"].ToString()).Select(d => d["TaxName"].ToString()).First();

                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CessTaxCode + "','" +
                             BillNo + "', '0','" + BillNo + "','" + BillDate + "', "
                              + 0 + "," + 0 + "," +
                              dtTaxDet.Rows[i]["CessAmt"] + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();
                    }



                }

                // One tTaxSale row per summary row, numbered from 0 in summary order.
                for (int i = 0; i < dtTaxDet.Rows.Count; i++)
                {


                    SQL = " Insert into tTaxSale values ('" + GeneralClass.CompID + "','" + BillNo + "'," + i + ",'" +
                         dtTaxDet.Rows[i]["TaxCode"].ToString() + "', " + dtTaxDet.Rows[i]["TaxOnAmt"] +
                         ", " + dtTaxDet.Rows[i]["TaxAmt"] + ",'" + GeneralClass.FnYrCode + "', " + dtTaxDet.Rows[i]["CessAmt"] + ")";

                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
            }
            else if (GeneralClass.CompTaxType == "BILL")
            {

            }
        }

        /// <summary>
        /// Posts the bill's outstanding reference for the party and a round-off ledger row, both
        /// inside the static OlTrSave transaction.
        /// </summary>
        public static void SaleParLedSAVE(string BillNo, string BillDate, string PartyCode, decimal GrandTot, decimal Roff)
        {
            BillNo = SqlText(BillNo);

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            AcTranType = "Sale";
            DateTime myDate = Convert.ToDateTime(BillDate);

            // Month and day are not padded here: month 3 and day 5 appear as 3 and 5, not 03 and
            // 05.
            string myDateStr = myDate.Year + "-" + myDate.Month + "-" + myDate.Day;
            // The total is written twice, as the bill amount and as the amount still to adjust.
            // The reference text is the bill number followed by " Dt. " and the date as
            // dd-MM-yyyy, marked "New Ref".
            SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + PartyCode + "','" + BillNo + "', '"
                  + 0 + "','" + BillNo + "','" + BillDate + "',"
                  + 0 + "," + GrandTot + ", '" + BillNo + " Dt. " + Convert.ToDateTime(BillDate).ToString("dd-MM-yyyy") + "','New Ref', '" + BillDate + "','"
                 + GeneralClass.FnYrCode + "'," + GrandTot + ",'" + myDateStr + "') ";


            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            AcTranType = "Round Off";

            // The round-off amount goes to the company's round-off ledger under the same bill
            // number.
            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + GeneralClass.RoundOffLedgerCode + "','" +
                BillNo + "', '0','" + BillNo + "','" + BillDate + "'," +
                0 + "," + 0 + "," + Roff + "," + 0 + ",'" + GeneralClass.FnYrCode + "' ) ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into empty text; for example, it's becomes it''s.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
