/*
 * Builds a per-batch stock snapshot for the current company from the product ledger and sends it
 * in one call to the stored procedure sp_StockUpdate over the second connection. The one static
 * method first loads ledger balances, product master rows, batch rates and product-wise rates into
 * DataTables. It then matches each ledger row against those tables in memory and fills a new
 * table. That whole table goes to the procedure as a structured parameter. The connection con2 is
 * opened if it is closed and is closed once the procedure returns.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlClient;

namespace DRATAVIO
{
    public partial class frmSyncData : Form, ICommon
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. Convert.ToString turns a null object into an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        public static void ShowDataForUploadAndUploadAlsoNew()
        {
            // Groups by product, batch and expiry and keeps only groups where purchases exceed
            // sales. For example, 10 bought and 4 sold gives Bal 6.
            string sqlCommand = " Select PrdlPrdCode, PrdlBatchNo, (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) as Bal, "
                            + " MAX(PrdlPurRate) AS PurRate, MAX(PrdlSaleRate) as SaleRate, MAX(PrdlMRP) as MRP, PrdlExp from tProductLedger "
                            + " Where CompId='" + SqlText(GeneralClass.CompID) + "' "
                            + " Group By PrdlPrdCode, PrdlBatchNo, PrdlExp Having (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) > 0 "
                            + "  Order by PrdlPrdCode, PrdlBatchNo ";
            DataTable dt = GeneralClass.SelectionQuery(sqlCommand);
            // Keeps one row per product whose total balance over all batches is zero, using the
            // highest batch number and the highest rates and expiry of that product.
            sqlCommand = " Select PrdlPrdCode, MAX(PrdlBatchNo) as PrdlBatchNo, (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) as Bal, "
                            + " MAX(PrdlPurRate) AS PurRate,  " 
                            + " MAX(PrdlSaleRate) as SaleRate, MAX(PrdlMRP) as MRP, MAX(PrdlExp) as PrdlExp from tProductLedger "
                            + "  Where CompId='" + SqlText(GeneralClass.CompID) + "' "
                            + " Group By PrdlPrdCode  Having (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) = 0 "
                            + "  Order by PrdlPrdCode ";
            DataTable dt2 = GeneralClass.SelectionQuery(sqlCommand);
            sqlCommand = " Select PrdlPrdCode, MAX(PrdlBatchNo) as PrdlBatchNo, (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) as Bal, "
                            + " MAX(PrdlPurRate) AS PurRate,  " 
                            + " MAX(PrdlSaleRate) as SaleRate, MAX(PrdlMRP) as MRP, MAX(PrdlExp) as PrdlExp from tProductLedger "
                            + "  Where CompId='" + SqlText(GeneralClass.CompID) + "' "
                            + " Group By PrdlPrdCode  Having (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) < 0 "
                            + "  Order by PrdlPrdCode ";
            DataTable dt3 = GeneralClass.SelectionQuery(sqlCommand);
            for (int i = 0; i < dt3.Rows.Count; i++)
            {
                dt3.Rows[i]["Bal"] = 0;
            }
            // Adds the zero-balance products to the in-stock batches, so products sold out
            // completely still produce a row with Bal 0.
            dt.Merge(dt2);

            // check last old two product whether both are same or not

            if (dt.Rows.Count > 2)
            {
                string lastBarcode1 = dt.Rows[dt.Rows.Count - 2]["PrdlPrdCode"].ToString();
                string lastBarcode2 = dt.Rows[dt.Rows.Count - 1]["PrdlPrdCode"].ToString();
                if (lastBarcode1.Equals(lastBarcode2))
                {
                    dt.Rows.RemoveAt(dt.Rows.Count - 1);
                }
            }


            // The inner joins leave out products that have no matching tax or product type row, so
            // ledger rows for those products find no match later and are skipped.
            sqlCommand = " Select PrdCode, ProdUsrCode as Barcode, MinQty, MaxQty, PurcRate, SaleRate, MRP, Product+'-'+PackSize as Product, TaxPer, Tarrif, ProductType from mProduct "
                            + " Join mTax on mProduct.TaxCodeS=mTax.TaxCode Join mProductType on mProduct.PtyCode=mProductType.PtyCode ";
            DataTable dtProd = GeneralClass.SelectionQuery(sqlCommand);

            sqlCommand = " Select BatchCode, PrdCode, BatchNo, MRP, Cost, PurRate, SaleRate, SaleDiscPer from tBatchRegister "
                            + "Where CompId='" + SqlText(GeneralClass.CompID) + "' ";
            DataTable dtBatch = GeneralClass.SelectionQuery(sqlCommand);

            sqlCommand = " Select ProdWrPrdCode as PrdCode, ProdWrRate1, ProdWrRate2, ProdWrDisc from mProductWiseRate "
                            + "Where CompId='" + SqlText(GeneralClass.CompID) + "' ";
            DataTable dtProdWise = GeneralClass.SelectionQuery(sqlCommand);

            // Each matched ledger row becomes one row of this table, and the whole table is the
            // value of the structured parameter.
            DataTable dtStockNew = new DataTable();
            dtStockNew.Columns.Add("DcSr", typeof(Int32));
            dtStockNew.Columns.Add("DcCompId", typeof(String));
            dtStockNew.Columns.Add("DcBarcode", typeof(String));
            dtStockNew.Columns.Add("DcMinQty", typeof(Int64));
            dtStockNew.Columns.Add("DcMaxQty", typeof(Int64));
            dtStockNew.Columns.Add("DcPurcRate", typeof(Decimal));
            dtStockNew.Columns.Add("DcSaleRate", typeof(Decimal));
            dtStockNew.Columns.Add("DcMrp", typeof(Decimal));
            dtStockNew.Columns.Add("DcBatchNo", typeof(String));
            dtStockNew.Columns.Add("DcExp", typeof(DateTime));
            dtStockNew.Columns.Add("DcTaxPer", typeof(Decimal));
            dtStockNew.Columns.Add("DcSaleRateWoTax", typeof(Decimal));
            dtStockNew.Columns.Add("DcTariff", typeof(String));
            dtStockNew.Columns.Add("DcTaxID", typeof(int));
            dtStockNew.Columns.Add("DcProductID", typeof(string));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow rw = null;
                try
                {
                    // Single throws when there is no matching product or more than one. The empty
                    // catch then leaves rw null and this ledger row is skipped.
                    rw = dtProd.AsEnumerable().Where(myRow => myRow.Field<string>("PrdCode") ==
                        dt.Rows[i]["PrdlPrdCode"].ToString()).Single();
                }
                catch (Exception ex)
                {

                }
                if (rw != null)
                {
                    DataRow rwStockNew = dtStockNew.NewRow();
                    // The serial number comes from the ledger index, so skipped rows leave gaps,
                    // for example 1, 2, 4.
                    rwStockNew["DcSr"] = i+1;
                    rwStockNew["DcCompID"] = GeneralClass.CompID; ;
                    rwStockNew["DcBarcode"] = rw["Barcode"].ToString();
                    rwStockNew["DcMinQty"] = Convert.ToInt64(rw["MinQty"]);
                   
                    
                    rwStockNew["DcPurcRate"] = dt.Rows[i]["PurRate"].ToString();
                   
                    Decimal saleRate = 0, saleDiscPercentBatch = 0;

                    // The sale rate is taken first from the batch register row with the same
                    // product and batch number. If that lookup throws, it falls back to
                    // ProdWrRate1 and ProdWrDisc from the product-wise rates.
                    try
                    {
                        DataRow rwBatch = dtBatch.AsEnumerable().Where(myRow => myRow.Field<string>("PrdCode") ==
                            dt.Rows[i]["PrdlPrdCode"].ToString() && myRow.Field<string>("BatchNo") ==
                            dt.Rows[i]["PrdlBatchNo"].ToString()).Single();
                        saleRate = Convert.ToDecimal(rwBatch["SaleRate"]);
                        saleDiscPercentBatch = Convert.ToDecimal(rwBatch["SaleDiscPer"]);
                    }
                    catch (Exception ex1)
                    {
                        try
                        {
                            DataRow rwProdWise = dtProdWise.AsEnumerable().Where(myRow => myRow.Field<string>("PrdCode") ==
                            dt.Rows[i]["PrdlPrdCode"].ToString()).Single();
                            saleRate = Convert.ToDecimal(rwProdWise["ProdWrRate1"]);
                            saleDiscPercentBatch = Convert.ToDecimal(rwProdWise["ProdWrDisc"]);
                        }
                        catch (Exception ex2)
                        {
                        }
                    }
                    // A discount only applies to a rate found by one of the lookups. For example,
                    // a rate of 200 with a 10 percent discount gives 200 - 20 = 180. If the rate
                    // is still zero, the ledger's highest sale rate is used with no discount. This
                    // also happens when a batch row is found but its SaleRate is zero, because the
                    // product-wise lookup only runs after an exception.
                    if (saleRate > 0)
                    {
                        // it ensures SRP in discount rate case
                        if (saleDiscPercentBatch > 0)
                            saleRate = saleRate - ((saleRate * saleDiscPercentBatch) / 100);
                    }
                    else
                        saleRate = Convert.ToDecimal(dt.Rows[i]["SaleRate"]);

                    rwStockNew["DcSaleRate"] = Math.Round(saleRate, 2).ToString();
                    rwStockNew["DcMrp"] = dt.Rows[i]["MRP"].ToString();
                    // The maximum quantity carries the stock balance, while the minimum comes from
                    // the product master; Convert.ToInt64 rounds a fractional balance.
                    rwStockNew["DcMaxQty"] = Convert.ToInt64(dt.Rows[i]["Bal"]);
                    rwStockNew["DcBatchNo"] = dt.Rows[i]["PrdlBatchNo"].ToString();
                    
                    rwStockNew["DcExp"] = Convert.ToDateTime(dt.Rows[i]["PrdlExp"]);
                    rwStockNew["DcTaxPer"] = Math.Round(Convert.ToDecimal(rw["TaxPer"]), 2);
                    // Removes the tax from the tax-inclusive rate. For example, 180 at 12 percent
                    // gives 18000 / 112 = 160.714, stored as 160.71.
                    rwStockNew["DcSaleRateWoTax"] = Math.Round(((saleRate * Convert.ToDecimal(100)) / (Convert.ToDecimal(rw["TaxPer"]) + Convert.ToDecimal(100))), 2);

                    rwStockNew["DcTariff"] = rw["Tarrif"].ToString();
                    rwStockNew["DcProductID"] = rw["ProductType"].ToString();

                    // Every row gets the same tax ID, 1, whatever its tax rate is.
                    int taxid = 1;
                    rwStockNew["DcTaxID"] = taxid;


                    dtStockNew.Rows.Add(rwStockNew);

                    
                }
            }
            DataTable dtStockNew2 = new DataTable();
            dtStockNew2 = dtStockNew.DefaultView.ToTable(true, "DcBarcode");

            // con2 is shared, so it is only opened when closed; opening a connection that is
            // already open throws.
            if (GeneralClass.con2.State == ConnectionState.Closed)
                GeneralClass.con2.Open();

            SqlCommand cmd = new SqlCommand("sp_StockUpdate");
            cmd.Connection = GeneralClass.con2;
            cmd.CommandType = CommandType.StoredProcedure;

            // AddWithValue with SqlDbType.Structured sends the DataTable as a table-valued
            // parameter, so all rows reach the procedure in one call.
            SqlParameter pdtStockForUpload = cmd.Parameters.AddWithValue("@dtStockForUpload", dtStockNew);
            pdtStockForUpload.SqlDbType = SqlDbType.Structured;

            cmd.ExecuteNonQuery();
            GeneralClass.con2.Close();
        }
    }
}
