/*
 * Builds a per-batch stock list with sale rates and tax data from the local ledger and master
 * tables, then sends it in one call to the `sp_TaxUpdate` stored procedure over
 * `GeneralClass.con2`. The tax handler reads positive batch balances, adds one row per product
 * whose balance nets to zero, and looks up each row's product master. It then looks for a sale
 * rate in the batch register, falls back to the product-wise rate, and finally falls back to the
 * ledger rate. The merchant-bills handler checks the grid and the bill series. It then either runs
 * `Old_SaveBillsFromOnline` or sums `SaleAmt` minus `CostAmt` from `dtSaleFromOnline` for each
 * merchant and passes the margin to `SaveBillsFromOnlineForEvvaNex`.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmSyncData : Form, ICommon
    {

        /// <summary>
        /// These fields are static, so their values are shared by every instance of the form and
        /// persist between calls.
        /// </summary>
        public static OleDbTransaction OlTrSave = null;
        public static string SQL = "";
        public static string AcTranType = "";
        public static int StateNo = 0;



        private void btnTaxPerUpdate_Click(object sender, EventArgs e)
        {
            DialogResult dialog = MessageBox.Show("Do you want to update tax % online from Masters ?? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dialog == DialogResult.Yes)
            {


                //Select stock balance per batch and merge products with no balance

                string sqlBatchBalances = " Select PrdlPrdCode, PrdlBatchNo, (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) as Bal,  MAX(PrdlPurRate) AS PurRate, MAX(PrdlSaleRate) as SaleRate, MAX(PrdlMRP) as MRP, PrdlExp from tProductLedger " +
                                 " Where CompId='" + GeneralClass.CompID + "' " +
                                 " Group By PrdlPrdCode, PrdlBatchNo, PrdlExp Having (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) > 0 " +
                                 " Order by PrdlPrdCode, PrdlBatchNo ";
                // Returns one row per product, batch and expiry that still has positive stock. For
                // example, 50 bought and 20 sold gives Bal 30.
                DataTable dt = GeneralClass.SelectionQuery(sqlBatchBalances);

                // Returns products whose total balance across all batches is exactly zero, one row
                // each, using the highest batch number and expiry as representatives. Products
                // with a negative net balance appear in neither query.
                string sqlNilBalances = " Select PrdlPrdCode, MAX(PrdlBatchNo) as PrdlBatchNo, (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) as Bal,  MAX(PrdlPurRate) AS PurRate, " +
                                    " MAX(PrdlSaleRate) as SaleRate, MAX(PrdlMRP) as MRP, MAX(PrdlExp) as PrdlExp from tProductLedger " +
                                    " Where CompId='" + GeneralClass.CompID + "' " +
                                    " Group By PrdlPrdCode " +
                                    " Having (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) = 0 " +
                                    " Order by PrdlPrdCode ";
                DataTable dtNilBalances = GeneralClass.SelectionQuery(sqlNilBalances);
                // The table has no primary key, so `Merge` appends the zero-balance rows after the
                // batch rows instead of matching them.
                dt.Merge(dtNilBalances);

                //last row dublicate so need to check and remove
                if (dt.Rows.Count > 2)
                {
                    // Only the final pair of rows is compared, and only when there are more than
                    // two rows. If both carry product code P7, the last one is dropped.
                    string prdCodeBeforeLast = dt.Rows[dt.Rows.Count - 2]["PrdlPrdCode"].ToString();
                    string lastPrdCode = dt.Rows[dt.Rows.Count - 1]["PrdlPrdCode"].ToString();

                    if (prdCodeBeforeLast.Equals(lastPrdCode))
                    {
                        dt.Rows.RemoveAt(dt.Rows.Count - 1);
                    }
                }


                //get data from barcode entry to check product or not

                string str = " Select PrdCode, ProdUsrCode as Barcode, MinQty, MaxQty, PurcRate, SaleRate, MRP, " +
                             " Product+'-'+PackSize as Product, TaxPer, Tarrif, ProductType from mProduct " +
                             " Join mTax on mProduct.TaxCodeS=mTax.TaxCode " +
                             " Join mProductType on mProduct.PtyCode=mProductType.PtyCode ";
                // The inner joins to the tax and product-type tables leave out products without a
                // matching tax code or type. Ledger rows for such products then find no master row
                // and are skipped below.
                DataTable dtProductMasters = GeneralClass.SelectionQuery(str);

                string str2 = " Select BatchCode, PrdCode, BatchNo, MRP, Cost, PurRate, SaleRate, SaleDiscPer" +
                             " from tBatchRegister " +
                             "  Where CompId='" + GeneralClass.CompID + "' ";
                DataTable dtBatches = GeneralClass.SelectionQuery(str2);



                // The product-wise rates are the second source for a sale rate, used when the
                // batch register gives no single match.
                string str3 = " Select ProdWrPrdCode as PrdCode, ProdWrRate1, ProdWrRate2, ProdWrDisc " +
                                               " from mProductWiseRate " +
                                               "  Where CompId='" + GeneralClass.CompID + "' ";
                DataTable dtProductWiseRates = GeneralClass.SelectionQuery(str3);




                // A structured parameter's rows are mapped to the server table type by column
                // position, so the order and types of these columns matter.
                DataTable dtStockForUpload = new DataTable();



                dtStockForUpload.Columns.Add("DcSr", typeof(int));
                dtStockForUpload.Columns.Add("DcCompId", typeof(string));
                dtStockForUpload.Columns.Add("DcBarcode", typeof(string));
                dtStockForUpload.Columns.Add("DcMinQty", typeof(Int64));
                dtStockForUpload.Columns.Add("DcMaxQty", typeof(Int64));
                dtStockForUpload.Columns.Add("DcPurcRate", typeof(decimal));
                dtStockForUpload.Columns.Add("DcSaleRate", typeof(decimal));
                dtStockForUpload.Columns.Add("DcMrp", typeof(decimal));
                dtStockForUpload.Columns.Add("DcBatchNo", typeof(string));
                dtStockForUpload.Columns.Add("DcExp", typeof(DateTime));
                dtStockForUpload.Columns.Add("DcTaxPer", typeof(decimal));
                dtStockForUpload.Columns.Add("DcSaleRateWoTax", typeof(decimal));
                dtStockForUpload.Columns.Add("DcTariff", typeof(string));
                dtStockForUpload.Columns.Add("DcTaxID", typeof(int));
                dtStockForUpload.Columns.Add("DcProductID", typeof(string));


                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    DataRow rw = null;

                    try
                    {
                        // `Single` throws when no master row or more than one matches. The catch
                        // leaves `rw` null, so that ledger row produces no output.
                        rw = dtProductMasters.AsEnumerable().Where(r => r["PrdCode"].ToString() == dt.Rows[i]["PrdlPrdCode"].ToString()).Single();


                    }
                    catch (Exception ax)
                    {

                    }

                    if (rw != null)
                    {

                        DataRow row = dtStockForUpload.NewRow();
                        // The serial number comes from the ledger row index, so skipped rows leave
                        // gaps in `DcSr`.
                        row["DcSr"] = i + 1;
                        row["DcCompID"] = GeneralClass.CompID;
                        row["DcBarcode"] = rw["Barcode"].ToString();
                        row["DcMinQty"] = Convert.ToInt64(rw["MinQty"]);
                        row["DcPurcRate"] = dt.Rows[i]["PurRate"].ToString();

                        decimal RateFound = 0, prDisc = 0;
                        try
                        {
                            // The product code and batch number must match exactly one
                            // batch-register row. No match or duplicates throw, which moves the
                            // lookup to the product-wise rate. If that also fails, `RateFound`
                            // stays 0.
                            var rowRate = dtBatches.AsEnumerable().Where(r => r["PrdCode"].ToString() == rw["PrdCode"].ToString() && r["BatchNo"].ToString() == dt.Rows[i]["PrdlBatchNo"].ToString()).Single();
                            RateFound = Convert.ToDecimal(rowRate["SaleRate"]);
                            prDisc = Convert.ToDecimal(rowRate["SaleDiscPer"]);
                        }
                        catch (Exception ae)
                        {
                            try
                            {

                                var rowRate = dtProductWiseRates.AsEnumerable().Where(r => r["PrdCode"].ToString() == rw["PrdCode"].ToString()).Single();
                                RateFound = Convert.ToDecimal(rowRate["ProdWrRate1"]);
                                prDisc = Convert.ToDecimal(rowRate["ProdWrDisc"]);


                            }
                            catch (Exception te)
                            {

                            }
                        }

                        // A positive looked-up rate has its discount taken off: rate 100 with a
                        // 10% discount gives 90. Otherwise the ledger's highest sale rate is used,
                        // with no discount.
                        if (RateFound > 0)
                        {
                            if (prDisc > 0)
                                RateFound = RateFound - (RateFound * prDisc / 100);
                        }
                        else
                            RateFound = Convert.ToDecimal(dt.Rows[i]["SaleRate"]);

                        // DcSaleRate and the later DcSaleRateWoTax both come from the unrounded
                        // RateFound, so each is rounded separately to 2 places.
                        row["DcSaleRate"] = Math.Round(RateFound, 2).ToString();
                        row["DcMrp"] = dt.Rows[i]["MRP"].ToString();
                        // The balance becomes the maximum quantity, so zero-balance products are
                        // sent with 0.
                        row["DcMaxQty"] = Convert.ToInt64(dt.Rows[i]["Bal"]);
                        row["DcBatchNo"] = dt.Rows[i]["PrdlBatchNo"].ToString();
                        row["DcExp"] = Convert.ToDateTime(dt.Rows[i]["PrdlExp"]);
                        row["DcTaxPer"] = Math.Round(Convert.ToDecimal(rw["TaxPer"]), 2);
                        // This removes tax that is included in the rate: 112 at 12% gives 112 ×
                        // 100 / 112 = 100.00.
                        row["DcSaleRateWoTax"] = Math.Round((RateFound * 100) / (Convert.ToDecimal(rw["TaxPer"]) + 100), 2);
                        row["DcTariff"] = rw["Tarrif"].ToString();
                        row["DcProductID"] = rw["ProductType"].ToString();

                        // The tax percentage maps to a fixed id: 0→1, 5→2, 12→3, 18→4 and 28→5.
                        // Any other value, such as 3, maps to 6.
                        int TaxID = 1;

                        if (Convert.ToDecimal(rw["TaxPer"]) == 0)
                            TaxID = 1;
                        else if (Convert.ToDecimal(rw["TaxPer"]) == 5)
                            TaxID = 2;
                        else if (Convert.ToDecimal(rw["TaxPer"]) == 12)
                            TaxID = 3;
                        else if (Convert.ToDecimal(rw["TaxPer"]) == 18)
                            TaxID = 4;
                        else if (Convert.ToDecimal(rw["TaxPer"]) == 28)
                            TaxID = 5;
                        else
                            TaxID = 6;

                        row["DcTaxID"] = TaxID;

                        dtStockForUpload.Rows.Add(row);
                    }

                }


                DataTable dtX = new DataTable();

                DataTable dt2 = dtStockForUpload.DefaultView.ToTable(true, "DcBarcode");

                // The connection is opened only if it is closed, and is closed again after the
                // procedure runs.
                if (GeneralClass.con2.State == ConnectionState.Closed) GeneralClass.con2.Open();

                SqlCommand cmd1 = new SqlCommand("sp_TaxUpdate");
                cmd1.Connection = GeneralClass.con2;
                cmd1.CommandType = CommandType.StoredProcedure;
                // The whole prepared table goes to the stored procedure as one table-valued
                // parameter in a single round trip.
                SqlParameter param = cmd1.Parameters.AddWithValue("@dtStockForUpload", dtStockForUpload);
                param.SqlDbType = SqlDbType.Structured;
                cmd1.ExecuteNonQuery();
                GeneralClass.con2.Close();

                MessageBox.Show("Tax Updated Successfully !!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);


            }
        }




        private void btnMerchantBills_Click(object sender, EventArgs e)
        {
            DialogResult dialog = MessageBox.Show("Do You Want To Save Bills from Online Server ?? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialog == DialogResult.Yes)
            {
                // The grid must have more than one row and a bill series must be chosen before
                // anything is saved. Otherwise an error message is shown.
                if (dgv1.Rows.Count > 1)
                {
                    if (cbBillSeries.Text.Trim() != "")
                    {
                        // The text of `cbType` picks the path. Any value other than the two
                        // handled here does nothing.
                        if (cbType.Text.Trim().Equals("Show Bills To Save"))
                            Old_SaveBillsFromOnline();
                        else if (cbType.Text.Trim().Equals("Generate Merchant Bills"))
                        {
                            // Each distinct merchant ID gets its own call to save bills.
                            List<string> LstMerIds = dtSaleFromOnline.AsEnumerable().Select(d => d["MerchantID"].ToString()).Distinct().ToList();

                            for (int i = 0; i < LstMerIds.Count; i++)
                            {
                                decimal CostAmt = dtSaleFromOnline.AsEnumerable().Where(r => r["MerchantID"].ToString() == LstMerIds[i].ToString()).Select(d => Convert.ToDecimal(d["CostAmt"])).Sum();
                                decimal SaleAmt = dtSaleFromOnline.AsEnumerable().Where(r => r["MerchantID"].ToString() == LstMerIds[i].ToString()).Select(d => Convert.ToDecimal(d["SaleAmt"])).Sum();

                                // The margin is total sale minus total cost for that merchant,
                                // rounded to 2 places. For example, 1500.456 − 1200 gives 300.46.
                                decimal AmtfrDisc = Math.Round((SaleAmt - CostAmt), 2);

                                SaveBillsFromOnlineForEvvaNex(AmtfrDisc, LstMerIds[i].ToString());
                            }
                        }

                    }
                    else MessageBox.Show("Select Series", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);


                }
                else MessageBox.Show("Check Data", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

    }
}
