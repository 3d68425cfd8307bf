/*
 * Reads stock and bill data and moves it between the data source queried through
 * GeneralClass.SelectionQuery and a second database reached over the OleDb connection
 * GeneralClass.con1. Small fill methods load tax, TCS tax, store and product tables into
 * form-level fields that other code reads. The upload path takes positive stock balances per
 * product and batch from the product ledger and keeps one row per product. It prices each row from
 * the batch register or the product-wise rate table, then either shows it in dgv1 or writes it
 * into ProductDetail on the second database. The load handler chooses which actions the type combo
 * offers, and the bill view binds merchants and dated bills from the second database to dgv1. All
 * methods share the SQL field for query text, so each one sets it just before use.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Linq;
using Microsoft.VisualBasic.PowerPacks;

namespace DRATAVIO
{
    public partial class frmSyncData : Form,ICommon
    {
        /// <summary>
        /// Loads sales-type tax rows into dtTaxMasters, sorted by tax name descending. Rows from
        /// all companies are taken only when JointMastersReqrd is exactly the string "False"; any
        /// other value, including another casing, limits them to the current CompID.
        /// </summary>
        private void fillTax()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, " +
                      "TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Sales' Order by  TaxName desc";
            else
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, " +
                      "TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Sales' and CompId='" + GeneralClass.CompID + "' Order by  TaxName desc";
            dtTaxMasters = GeneralClass.SelectionQuery(SQL);
        }

        /// <summary>
        /// Same columns as fillTax but for TCS tax rows, stored in dtTcsTaxMas and sorted by rising
        /// TaxPer so the lowest rate comes first. The company filter follows the same "False"
        /// string test.
        /// </summary>
        private void fillTcsTax()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, " +
                      "TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='TCS' Order by  TaxPer ";
            else
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, " +
                      "TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='TCS' and CompId='" + GeneralClass.CompID + "' Order by  TaxPer ";
            dtTcsTaxMas = GeneralClass.SelectionQuery(SQL);
        }

        private void fillStore()
        {
            // Every store is loaded with no company filter, sorted by name.
            SQL = " Select Store, StorCode from mStore Order by Store ";
            dtStores = GeneralClass.SelectionQuery(SQL);
        }

        private void Old_ShowDataForUpload()
        { 
            GridSetting();
            // Groups the ledger by product, batch and expiry and keeps only groups with stock
            // left, e.g. 50 bought and 42 sold gives Bal 8. Sorting by product code makes equal
            // codes adjacent, which the loop below relies on.
            SQL = " Select PrdlPrdCode , PrdlBatchNo,   (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) as Bal,  MAX(PrdlPurRate) AS PurRate, MAX(PrdlSaleRate) as SaleRate, MAX(PrdlMRP) as MRP, PrdlExp " +
             " from tProductLedger  Where CompId='" + GeneralClass.CompID + "' Group By PrdlPrdCode, PrdlBatchNo, PrdlExp " +
             " having (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) > 0 Order by PrdlPrdCode, PrdlBatchNo ";
            DataTable dt =  GeneralClass.SelectionQuery(SQL);
            // Compares each row with the next one. When both have the same product code, the next
            // row is removed and the index stays on row i, so the row that slid into its place is
            // also compared with row i.
            for(int i=0; i < dt.Rows.Count; i++)
            {
                // Trace with codes A, A, A, B: at i=0 the second A is removed and i returns to 0,
                // the third A goes the same way, then A and B differ. Only the first A row, the
                // lowest batch number in sort order, is kept.
                if (i < (dt.Rows.Count - 1))
                {
                    string k = dt.Rows[i]["PrdlPrdCode"].ToString();
                    string l = dt.Rows[i+1]["PrdlPrdCode"].ToString();
                    if (k.Equals(l))
                    {
                        dt.Rows.RemoveAt(i+1);
                        i = i - 1;
                    }
                }
                else
                {
                    break;
                }
            }
            // Runs only with more than two rows left and drops the last row when its product code
            // matches the one before it.
            if (dt.Rows.Count > 2)
            {
                string k = dt.Rows[(dt.Rows.Count - 2)]["PrdlPrdCode"].ToString();
                string l = dt.Rows[(dt.Rows.Count - 1)]["PrdlPrdCode"].ToString();
                if (k.Equals(l))
                {
                    dt.Rows.RemoveAt(dt.Rows.Count - 1);
                }
            }
            // Masters are loaded once and searched in memory for every ledger row.
            SQL = " Select PrdCode, ProdUsrCode as Barcode, MinQty, MaxQty, PurcRate, SaleRate, MRP, Product+'-'+PackSize as Product from mProduct ";
            DataTable dtProductMaster =  GeneralClass.SelectionQuery(SQL);

            SQL = " Select BatchCode, PrdCode, BatchNo, MRP, Cost, PurRate, SaleRate, SaleDiscPer from tBatchRegister Where CompId='" + GeneralClass.CompID + "' ";
            DataTable dtBatch =  GeneralClass.SelectionQuery(SQL);

            SQL = " Select ProdWrPrdCode as PrdCode, ProdWrRate1, ProdWrRate2, ProdWrDisc from mProductWiseRate Where CompId='" + GeneralClass.CompID + "' ";
            DataTable dtProWiseRate =  GeneralClass.SelectionQuery(SQL);

            for (int i = 0; i < dt.Rows.Count; i++)
            { 
                dgv1.Rows.Add();
                // Single throws when the product code has no row, or more than one row, in
                // mProduct; nothing here catches that, so filling stops at that row and grid rows
                // added so far stay.
                DataRow rw = dtProductMaster.AsEnumerable().Where(d => d["PrdCode"].ToString().Equals(dt.Rows[i]["PrdlPrdCode"].ToString())).Single();
                dgv1.Rows[i].Cells["DcSr"].Value = (i + 1);
                dgv1.Rows[i].Cells["DcCompID"].Value = GeneralClass.CompID;
                dgv1.Rows[i].Cells["DcProduct"].Value = dtProductMaster.AsEnumerable().Where(d => d["PrdCode"].ToString().Equals(dt.Rows[i]["PrdlPrdCode"].ToString())).Select(d=> d["Product"].ToString()).First();
                dgv1.Rows[i].Cells["DcBarcode"].Value = rw["Barcode"].ToString();
                dgv1.Rows[i].Cells["DcMinQty"].Value = rw["MinQty"].ToString();
                dgv1.Rows[i].Cells["DcMaxQty"].Value = rw["MaxQty"].ToString();
                dgv1.Rows[i].Cells["DcPurcRate"].Value = dt.Rows[i]["PurRate"].ToString();
                decimal mrp = 0;
                decimal discPer = 0;
                // Rate source order: first the batch register row matching both product and batch.
                // If that lookup or a conversion throws for any reason (no match, several matches,
                // a null value), the product-wise rate ProdWrRate1 and ProdWrDisc are tried. If
                // that also throws, the empty catch keeps whatever values were set before the
                // failure.
                try {
                    DataRow dr = dtBatch.AsEnumerable().Where(d => d["PrdCode"].ToString().Equals(dt.Rows[i]["PrdlPrdCode"].ToString()) && d["BatchNo"].ToString().Equals(dt.Rows[i]["PrdlBatchNo"].ToString())).Single();
                    mrp = Convert.ToDecimal(dr["SaleRate"]);
                    discPer = Convert.ToDecimal(dr["SaleDiscPer"]);
                }
                catch(Exception ex)
                {
                    try {
                        DataRow drPwr = dtProWiseRate.AsEnumerable().Where(d => d["PrdCode"].ToString().Equals(dt.Rows[i]["PrdlPrdCode"].ToString())).Single();
                        mrp = Convert.ToDecimal(drPwr["ProdWrRate1"]);
                        discPer = Convert.ToDecimal(drPwr["ProdWrDisc"]);
                    }
                    catch(Exception e)
                    {

                    }
                }
                // Discount applies only to a positive rate with a positive percentage: rate 200
                // with 10 gives 200 - 20 = 180. A rate of zero or less falls back to the ledger's
                // highest sale rate for the group, with no discount.
                if (mrp > 0)
                {
                    if (discPer > 0)
                        mrp = mrp - ((mrp * discPer) / 100);
                }
                else
                    mrp = Convert.ToDecimal(dt.Rows[i]["SaleRate"]);
                // Math.Round uses banker's rounding here, so 12.345 becomes 12.34 and 12.355
                // becomes 12.36.
                dgv1.Rows[i].Cells["DcSaleRate"].Value = Math.Round(mrp, 2).ToString();
                dgv1.Rows[i].Cells["DcMrp"].Value = dt.Rows[i]["MRP"].ToString();
                dgv1.Rows[i].Cells["DcBalance"].Value = dt.Rows[i]["Bal"].ToString();
                dgv1.Rows[i].Cells["DcBatchNo"].Value = dt.Rows[i]["PrdlBatchNo"].ToString();
                dgv1.Rows[i].Cells["DcExp"].Value = Convert.ToDateTime(dt.Rows[i]["PrdlExp"]).ToString("dd/MM/yyyy");
            } 
        }

        /// <summary>
        /// Builds the same rows as Old_ShowDataForUpload in an in-memory table instead of the grid,
        /// then writes each row to ProductDetail in the second database. The product filtering,
        /// lookups and pricing below match the grid version step for step, including where they
        /// throw.
        /// </summary>
        private void ShowDataForUploadAndUploadAlso()
        {
            SQL = " Select PrdlPrdCode , PrdlBatchNo,   (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) as Bal,  MAX(PrdlPurRate) AS PurRate, MAX(PrdlSaleRate) as SaleRate, MAX(PrdlMRP) as MRP, PrdlExp " +
             " from tProductLedger  Where CompId='" + GeneralClass.CompID + "' Group By PrdlPrdCode, PrdlBatchNo, PrdlExp " +
             " having (SUM(PrdlPurQty) - SUM(PrdlSaleQty)) > 0 Order by PrdlPrdCode, PrdlBatchNo ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i < (dt.Rows.Count - 1))
                {
                    string k = dt.Rows[i]["PrdlPrdCode"].ToString();
                    string l = dt.Rows[i + 1]["PrdlPrdCode"].ToString();
                    if (k.Equals(l))
                    {
                        dt.Rows.RemoveAt(i + 1);
                        i = i - 1;
                    }
                }
                else
                {
                    break;
                }
            }
            if (dt.Rows.Count > 2)
            {
                string k = dt.Rows[(dt.Rows.Count - 2)]["PrdlPrdCode"].ToString();
                string l = dt.Rows[(dt.Rows.Count - 1)]["PrdlPrdCode"].ToString();
                if (k.Equals(l))
                {
                    dt.Rows.RemoveAt(dt.Rows.Count - 1);
                }
            }
            SQL = " Select PrdCode, ProdUsrCode as Barcode, MinQty, MaxQty, PurcRate, SaleRate, MRP, Product+'-'+PackSize as Product from mProduct ";
            DataTable dtProductMaster = GeneralClass.SelectionQuery(SQL);

            SQL = " Select BatchCode, PrdCode, BatchNo, MRP, Cost, PurRate, SaleRate, SaleDiscPer from tBatchRegister Where CompId='" + GeneralClass.CompID + "' ";
            DataTable dtBatch = GeneralClass.SelectionQuery(SQL);

            SQL = " Select ProdWrPrdCode as PrdCode, ProdWrRate1, ProdWrRate2, ProdWrDisc from mProductWiseRate Where CompId='" + GeneralClass.CompID + "' ";
            DataTable dtProWiseRate = GeneralClass.SelectionQuery(SQL);


            // Typed columns make the table convert the strings assigned below into decimals and
            // dates; text that does not parse as the column type throws on assignment.
            DataTable dd = new DataTable();
            dd.Columns.Add("DcSr", typeof(int));
            dd.Columns.Add("DcCompId", typeof(string));
            dd.Columns.Add("DcProduct", typeof(string));
            dd.Columns.Add("DcBarcode", typeof(string));
            dd.Columns.Add("DcMinQty", typeof(decimal));
            dd.Columns.Add("DcMaxQty", typeof(decimal));
            dd.Columns.Add("DcPurcRate", typeof(decimal));
            dd.Columns.Add("DcSaleRate", typeof(decimal));
            dd.Columns.Add("DcMrp", typeof(decimal));
            dd.Columns.Add("DcBalance", typeof(decimal));
            dd.Columns.Add("DcBatchNo", typeof(string));
            dd.Columns.Add("DcExp", typeof(DateTime));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow rw = dtProductMaster.AsEnumerable().Where(d => d["PrdCode"].ToString().Equals(dt.Rows[i]["PrdlPrdCode"].ToString())).Single();
                DataRow r = dd.NewRow();
                r["DcSr"] = i + 1;
                r["DcCompID"] = GeneralClass.CompID;
                r["DcProduct"] = dtProductMaster.AsEnumerable().Where(d => d["PrdCode"].ToString().Equals(dt.Rows[i]["PrdlPrdCode"].ToString())).Select(d => d["Product"].ToString()).First();
                r["DcBarcode"] = rw["Barcode"].ToString(); ;
                r["DcMinQty"] = rw["MinQty"].ToString();
                r["DcMaxQty"] = rw["MaxQty"].ToString();
                r["DcPurcRate"] = dt.Rows[i]["PurRate"].ToString();
                decimal mrp = 0;
                decimal discPer = 0;
                try
                {
                    DataRow dr = dtBatch.AsEnumerable().Where(d => d["PrdCode"].ToString().Equals(dt.Rows[i]["PrdlPrdCode"].ToString()) && d["BatchNo"].ToString().Equals(dt.Rows[i]["PrdlBatchNo"].ToString())).Single();
                    mrp = Convert.ToDecimal(dr["SaleRate"]);
                    discPer = Convert.ToDecimal(dr["SaleDiscPer"]);
                }
                catch (Exception ex)
                {
                    try
                    {
                        DataRow drPwr = dtProWiseRate.AsEnumerable().Where(d => d["PrdCode"].ToString().Equals(dt.Rows[i]["PrdlPrdCode"].ToString())).Single();
                        mrp = Convert.ToDecimal(drPwr["ProdWrRate1"]);
                        discPer = Convert.ToDecimal(drPwr["ProdWrDisc"]);
                    }
                    catch (Exception e)
                    {

                    }
                }
                if (mrp > 0)
                {
                    if (discPer > 0)
                        mrp = mrp - ((mrp * discPer) / 100);
                }
                else
                    mrp = Convert.ToDecimal(dt.Rows[i]["SaleRate"]);
                r["DcSaleRate"] = Math.Round(mrp, 2).ToString();
                r["DcMrp"] = dt.Rows[i]["MRP"].ToString();
                r["DcBalance"] = dt.Rows[i]["Bal"].ToString();
                r["DcBatchNo"] = dt.Rows[i]["PrdlBatchNo"].ToString();
                r["DcExp"] = Convert.ToDateTime(dt.Rows[i]["PrdlExp"]);
                dd.Rows.Add(r);
            }
          
            // Opened only when closed; every update below reuses this one connection.
            if (GeneralClass.con1.State == ConnectionState.Closed) GeneralClass.con1.Open();

            for (int i = 0; i < dd.Rows.Count; i++)
            {
                // OleDb binds each ? by position, not by name, so the AddWithValue calls must stay
                // in placeholder order; the @ names are only labels.
                SQL = " Update ProductDetail Set ProBatchNo=?, ProSellerPrice=?, " +
                      " ProCp=?, ProMRP=?, ProSp=?, " +
                      " ProQtyMin= ?, ProQtyMax=?, " +
                      " ProExpiry=?  " +
                      " Where ProMetaTag=? and MerchantID=? ";
                OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con1);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@ProBatchNo", dd.Rows[i]["DcBatchNo"].ToString());
                cmd.Parameters.AddWithValue("@ProSellerPrice", dd.Rows[i]["DcSaleRate"]);
                cmd.Parameters.AddWithValue("@ProCp", dd.Rows[i]["DcPurcRate"]);
                cmd.Parameters.AddWithValue("@ProMRP", dd.Rows[i]["DcMrp"]);
                // ProSp receives the MRP as well, not the computed sale rate, and ProQtyMax below
                // receives the stock balance rather than MaxQty.
                cmd.Parameters.AddWithValue("@ProSp", dd.Rows[i]["DcMrp"]);
                cmd.Parameters.AddWithValue("@ProQtyMin", dd.Rows[i]["DcMinQty"]);
                cmd.Parameters.AddWithValue("@ProQtyMax", dd.Rows[i]["DcBalance"]);
                // Expiry is sent as yyyy-MM-dd text.
                cmd.Parameters.AddWithValue("@ProExpiry", Convert.ToDateTime(dd.Rows[i]["DcExp"]).ToString("yyyy-MM-dd"));
                // Rows are matched by barcode and company ID; a barcode with no ProductDetail row
                // for this merchant updates nothing and raises no error, since the affected-row
                // count is not checked.
                cmd.Parameters.AddWithValue("@ProMetaTag", dd.Rows[i]["DcBarcode"].ToString());
                cmd.Parameters.AddWithValue("@MerchantID", Convert.ToString(GeneralClass.CompID));
                cmd.ExecuteNonQuery();
            }
        }

        private void fillCombos()
        {
            // Inner join on the sales tax code, so a product whose TaxCodeS has no mTax row is
            // left out of dtProdMas.
            SQL = " Select PrdCode, ProdUsrCode as BarCode, mTax.TaxCode as TaxCode, TaxPer , TaxPerCess, QtyBox, Product from mProduct " +
                  " Join mTax on mProduct.TaxCodeS=mTax.TaxCode Order By PrdCode ";
            dtProdMas = GeneralClass.SelectionQuery(SQL);
        }

        private void frmSyncData_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
            // Cleared first so the combo holds only the options added below.
            cbType.Items.Clear();
            // Companies whose main name contains "EVVANEX" only get the merchant-bill option. All
            // other companies get the stock upload and bill options.
            if (GeneralClass.CompNameMain.Contains("EVVANEX"))
            {
                cbType.Items.Add("Generate Merchant Bills");
            }
            else
            {
                cbType.Items.Add("Current Stocks for Upload");
                cbType.Items.Add("Show Bills To Save");
            } 
        }
        /// <summary>
        /// Reads merchants and dated bills from the second database into dtMerChant and
        /// dtSaleFromOnline, closes the connection, and binds the bills to dgv1.
        /// </summary>
        private void ShowBillsFromOnlineServerForEvvaNex()
        {
            if (GeneralClass.con1.State == ConnectionState.Closed) GeneralClass.con1.Open();
            SQL = " Select MerchantID, MerShopName from Merchant Order By MerchantID ";
            OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con1);
            OleDbDataAdapter adp = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adp.Fill(ds);
            dtMerChant = new DataTable();
            // DataAdapter.Fill names its first table "Table"; the lowercase lookup still finds it
            // because DataSet table names match without case when only one table has that name.
            // The DataTable created on the line above is replaced at once.
            dtMerChant = ds.Tables["table"];

            // Style 120 gives yyyy-mm-dd hh:mi:ss and varchar(10) cuts it to the date, so BETWEEN
            // compares date strings and includes both end days fully; a bill late on the To date
            // still matches. CostAmt and SaleAmt are quantity times cost price and sale price.
            SQL = " SELECT MerchantID, BillNo, BillDate, OrderID, OrderDate, NetAmount, PaymentType, (OrderQty*ProCp) as CostAmt, (OrderQty*ProSp) as SaleAmt " +
                "   FROM [DB_RalleVex].[dbo].[V_BillDetails] " +
                "   Where convert(varchar(10),BillDate, 120) between ? and ? " +
                "  Order By BillDate Desc, BillNo Desc ";
            cmd = new OleDbCommand(SQL, GeneralClass.con1);
            // Added in the same order as the two ? marks and in the same yyyy-MM-dd form, so text
            // comparison orders dates correctly.
            cmd.Parameters.AddWithValue("@BillsFrom", dtpBillsFrom.Value.ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@BillsTo", dtpBillsTo.Value.ToString("yyyy-MM-dd"));
            adp = new OleDbDataAdapter(cmd);
            ds = new DataSet();
            adp.Fill(ds);
            dtSaleFromOnline = new DataTable();
            dtSaleFromOnline = ds.Tables["table"];
            // Closed here because both result sets are already filled into memory.
            GeneralClass.con1.Close();

            // Clears the source and removes every column, from last to first so indexes stay
            // valid, so no column from an earlier view stays in the grid when the bill table is
            // bound.
            dgv1.DataSource = null;
            if (dgv1.Columns.Count >= 1)
            {
                for (int i = dgv1.Columns.Count - 1; i >= 0; i--)
                {
                    dgv1.Columns.RemoveAt(i);
                }
            }
            dgv1.DataSource = dtSaleFromOnline;
        }
    }
}
