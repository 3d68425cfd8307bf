/*
 * Pulls online bills and cancelled bill numbers for the current company over the SQL Server
 * connection, then posts each online bill that tSale does not yet hold into the OleDb database.
 * DeleteBillsWhichAreCancelled is called for every cancelled number before the local invoice list
 * is read, so that list reflects those calls. Each new bill gets its own OleDb transaction: a
 * tSaleDetail and a tProductLedger row per line, optional serial rows, calls to SaleTaxExcSaveGST
 * and SaleParLedSAVE, a receipt tPartyLedger row and finally the tSale header. Static fields such
 * as SQL, dtTaxDet, StateNo, OlTrSave and AcTranType are shared state that this method overwrites
 * as it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSyncData : Form, ICommon
    {
        #region for sync live server and local data methods
        public static void ShowBillsFromOnlineServerAndSaveAlso()
        {
            // Holds the same columns that sp_SelectBillData returns, except that the source
            // ProExpiry column is stored as DcExp.
            DataTable dt = new DataTable();
            dt.Columns.Add("BillNo", typeof(string));
            dt.Columns.Add("BillDate", typeof(DateTime));
            dt.Columns.Add("OrderID", typeof(string));
            dt.Columns.Add("OrderDate", typeof(DateTime));
            dt.Columns.Add("NetAmount", typeof(decimal));
            dt.Columns.Add("PaymentType", typeof(string));
            dt.Columns.Add("OrderQty", typeof(decimal));
            dt.Columns.Add("OrderRate", typeof(decimal));
            dt.Columns.Add("OrderAmount", typeof(decimal));
            dt.Columns.Add("TaxID", typeof(string));
            dt.Columns.Add("DisID", typeof(string));
            dt.Columns.Add("OtherTax", typeof(string));
            dt.Columns.Add("DelCharges", typeof(decimal));
            dt.Columns.Add("BillToPartyName", typeof(string));
            dt.Columns.Add("BillToMobileNo", typeof(string));
            dt.Columns.Add("BillToAddress1", typeof(string));
            dt.Columns.Add("BillToAddress2", typeof(string));
            dt.Columns.Add("BillToAddress3", typeof(string));
            dt.Columns.Add("BillToPinCode", typeof(string));
            dt.Columns.Add("BillToState", typeof(string));
            dt.Columns.Add("Barcode", typeof(string));
            dt.Columns.Add("ProBatchNo", typeof(string));
            dt.Columns.Add("SaleRate", typeof(decimal));
            dt.Columns.Add("PurRate", typeof(decimal));
            dt.Columns.Add("MRP", typeof(decimal));
            dt.Columns.Add("TaxPer", typeof(decimal));
            dt.Columns.Add("DcExp", typeof(DateTime));

            DateTime tddate;

            // Get the accurate date
            try
            {
                // Reads the Date header of an HTTP response. AssumeUniversal without
                // AdjustToUniversal converts the parsed GMT time to local time, so both this
                // branch and the WebException fallback give local time.
                WebRequest request = WebRequest.Create("http://www.google.com");
                using (WebResponse response = request.GetResponse())
                {
                    tddate = DateTime.ParseExact(response.Headers["date"],
                        "ddd, dd MMM yyyy HH:mm:ss 'GMT'",
                        System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat,
                            System.Globalization.DateTimeStyles.AssumeUniversal);
                }
            }
            catch (WebException)
            {
                tddate = DateTime.Now; //just return the local time.
            }


            // The connection is opened only if it is closed, and it is closed again once both
            // result sets have been loaded, because DataTable.Load reads each reader to the end.
            if (GeneralClass.con2.State == ConnectionState.Closed) GeneralClass.con2.Open();
            SqlCommand com = new SqlCommand("sp_SelectBillData", GeneralClass.con2);
            com.CommandType = CommandType.StoredProcedure;
            com.Parameters.Add("@MerchantID", SqlDbType.VarChar).Value = GeneralClass.CompID;
            DataTable dtBillList = new DataTable();
            dtBillList.Load(com.ExecuteReader());

            SqlCommand cm = new SqlCommand("sp_SelectCancelBillData", GeneralClass.con2);
            cm.CommandType = CommandType.StoredProcedure;
            cm.Parameters.Add("@MerchantID", SqlDbType.VarChar).Value = GeneralClass.CompID;
            DataTable dtBillCancel = new DataTable();
            dtBillCancel.Load(cm.ExecuteReader());
            GeneralClass.con2.Close();

            // Cancelled bills are handled before the tSale query below, so any local rows those
            // calls affect are already reflected in LstBills.
            for (int c = 0; c < dtBillCancel.Rows.Count; c++)
            {
                DeleteBillsWhichAreCancelled(dtBillCancel.Rows[c]["BillNo"].ToString());
            }


            for (int i = 0; i < dtBillList.Rows.Count; i++)
            {
                
                DataRow dr = dt.NewRow();
                dr["BillNo"] = dtBillList.Rows[i]["BillNo"].ToString();
                dr["BillDate"] = dtBillList.Rows[i]["BillDate"].ToString();
                dr["OrderID"] = dtBillList.Rows[i]["OrderID"].ToString();
                dr["OrderDate"] = dtBillList.Rows[i]["OrderDate"].ToString();
                dr["NetAmount"] = dtBillList.Rows[i]["NetAmount"].ToString();
                dr["PaymentType"] = dtBillList.Rows[i]["PaymentType"].ToString();
                dr["OrderQty"] = dtBillList.Rows[i]["OrderQty"].ToString();
                dr["OrderRate"] = dtBillList.Rows[i]["OrderRate"].ToString();
                dr["OrderAmount"] = dtBillList.Rows[i]["OrderAmount"].ToString();
                dr["TaxID"] = dtBillList.Rows[i]["TaxID"].ToString();
                dr["DisID"] = dtBillList.Rows[i]["DisID"].ToString();
                dr["OtherTax"] = dtBillList.Rows[i]["OtherTax"].ToString();
                dr["DelCharges"] = dtBillList.Rows[i]["DelCharges"].ToString();
                dr["BillToPartyName"] = dtBillList.Rows[i]["BillToPartyName"].ToString();
                dr["BillToMobileNo"] = dtBillList.Rows[i]["BillToMobileNo"].ToString();
                dr["BillToAddress1"] = dtBillList.Rows[i]["BillToAddress1"].ToString();
                dr["BillToAddress2"] = dtBillList.Rows[i]["BillToAddress2"].ToString();
                dr["BillToAddress3"] = dtBillList.Rows[i]["BillToAddress3"].ToString();
                dr["BillToPinCode"] = dtBillList.Rows[i]["BillToPinCode"].ToString();
                dr["BillToState"] = dtBillList.Rows[i]["BillToState"].ToString();
                dr["Barcode"] = dtBillList.Rows[i]["Barcode"].ToString();
                dr["ProBatchNo"] = dtBillList.Rows[i]["ProBatchNo"].ToString();
                dr["SaleRate"] = dtBillList.Rows[i]["SaleRate"].ToString();
                dr["PurRate"] = dtBillList.Rows[i]["PurRate"].ToString();
                dr["MRP"] = dtBillList.Rows[i]["MRP"].ToString();
                dr["TaxPer"] = dtBillList.Rows[i]["TaxPer"].ToString();
                // The online column is named ProExpiry, but it is stored here under DcExp.
                dr["DcExp"] = dtBillList.Rows[i]["ProExpiry"].ToString();
            }



            // Only invoices for the current company and financial year count as already saved. A
            // bill saved under another year would be posted again.
            SQL = " Select SalInvoiceNo as BillNo from tSale Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            var data1 = GeneralClass.SelectionQuery(SQL);

            List<string> LstBills = data1.AsEnumerable()
                .Select(r => r["BillNo"].ToString())
                .Distinct().ToList();

            List<string> LstOnline = dtBillList.AsEnumerable()
                .Select(d => d["BillNo"].ToString())
                .Distinct().ToList();

            // Set difference on exact strings, with duplicates removed. For example, online
            // {"1001","1002","1002"} minus local {"1001"} gives {"1002"}, so only new bills are
            // posted. " 1002" and "1002" count as different values.
            List<string> LstBillsOnlineFiltered = LstOnline.Except(LstBills).ToList();



            // The flag is compared as a string. Only the exact text "False" drops the CompId
            // filter; any other value restricts tax masters to the current company.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST," +
                        "  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Sales' Order by  TaxName desc";
            else
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST," +
                        "  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Sales' and CompId='" + GeneralClass.CompID + "' Order by  TaxName desc" ;
            dtTaxMasters = GeneralClass.SelectionQuery(SQL);


            // Ordered by store name, so userid below always takes the StorCode of the
            // alphabetically first store. An empty mStore makes Rows[0] throw inside the
            // transaction.
            SQL = " Select Store, StorCode from mStore Order by Store ";
            DataTable dtStor = GeneralClass.SelectionQuery(SQL);

            // Only products whose TaxCodeS matches a row in mTax are returned, so a barcode whose
            // product lacks a sales tax code will not be found in the per-line lookups.
            SQL = " Select PrdCode, ProdUsrCode as BarCode, mTax.TaxCode as TaxCode, TaxPer, TaxPerCess, QtyBox, Tarrif from mProduct " +
                  " Join mTax on mProduct.TaxCodeS=mTax.TaxCode Order By PrdCode ";
            DataTable dtProduct = GeneralClass.SelectionQuery(SQL);


            // The bill's sale series is the alphabetically first series name containing "Online".
            // If none exists, dtFound.Rows[0] throws and the bill is rolled back.
            SQL = " Select sName from mSeriesSub Where sType='Sale' and sName like '%Online%' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";
            DataTable dtFound = GeneralClass.SelectionQuery(SQL);

            // OleDb uses positional "?" markers, so the single value added next fills it. If
            // ExecuteScalar returns null or a non-number, TryParse leaves StateNo at 0.
            SQL = " Select SttNo from mLedger Join mState on mLedger.SttCode=mState.SttCode Where LdgCode=? ";
            OleDbCommand cmdState = new OleDbCommand(SQL, GeneralClass.con);
            cmdState.Parameters.AddWithValue("?", GeneralClass.CashSaleLedgerCode);
            int.TryParse(Convert.ToString(cmdState.ExecuteScalar()), out StateNo);


            DataTable dtSaleCh = null;
            string online = "";
            for (int x = 0; x < LstBillsOnlineFiltered.Count; x++)
            {

                // Field<decimal> requires BillNo in dtBillList to be a decimal column, otherwise
                // it throws InvalidCastException. The string from the filtered list is converted
                // back to a number, so "1002" matches 1002m.
                DataTable dtbills = dtBillList.AsEnumerable().Where(r => r.Field<decimal>("BillNo")
                            == Convert.ToDecimal(LstBillsOnlineFiltered[x])).Distinct().CopyToDataTable();
                dtSaleCh = new DataTable();
                dtSaleCh = dtbills;
                string BillDates = "0";

                // The bill date is taken from the first matching row and formatted as yyyy-MM-dd.
                // That text is reused for every date written in the ledger and header inserts
                // below.
                string dtDate = dtBillList.AsEnumerable().Where(d => d.Field<decimal>("BillNo") == Convert.ToDecimal(dtbills.Rows[0]["BillNo"]))
                            .Select(d => Convert.ToDateTime(d["BillDate"]).ToString("yyyy-MM-dd")).First();




                DataTable dtTaxExcSale = new DataTable();
                List<string> lstTaxCode = new List<string>();
                string SaleInvoiceNo = LstBillsOnlineFiltered[x].ToString();
                // SrNANo is 1-based and counts only the bills being posted in this run: the first
                // new bill gets "1", even if earlier bills exist locally.
                string SrNANo = (x + 1).ToString();
                string PBillNo = "";


                OlTrSave = null;
                // One transaction per bill. A failure rolls back only the current bill and
                // rethrows, which ends the loop; bills committed earlier stay saved.
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                // OleDb needs the command to carry the pending transaction of its connection, or
                // ExecuteNonQuery throws.
                cmd.Transaction = OlTrSave;
                try
                {

                string DocNo = string.Empty;


                DataTable dtTax = new DataTable();
                dtTax.Columns.Add("TaxCode", typeof(string));
                dtTax.Columns.Add("TaxAmt", typeof(float));
                dtTax.Columns.Add("TaxValue", typeof(float));

                DataTable dtExc = new DataTable();
                dtExc.Columns.Add("ExcCode", typeof(string));
                dtExc.Columns.Add("ExcAmt", typeof(float));
                dtExc.Columns.Add("ExcValue", typeof(float));

                decimal TotTaxableAmt = 0;
                decimal TotGrossAmt = 0;
                decimal BillDisAmt = 0;
                decimal TotTaxAmt = 0;
                decimal TotExcAmt = 0;
                decimal TotOtherAmt = 0;
                decimal TotNetAmt = 0;
                decimal NetDAmt = 0;
                decimal TotReturnAmt = 0;
                decimal TotQty = 0;
                // The net amount comes from the first line row of the bill rather than being
                // summed over the lines, because each row already repeats the bill-level value.
                TotNetAmt = Convert.ToDecimal(dtSaleCh.Rows[0]["NetAmount"]);

                // dtTaxDet is rebuilt for each bill. It collects one row per tax code, and the
                // SrNo of each row equals its row index.
                dtTaxDet = new DataTable();
                dtTaxDet.Columns.Add("SrNo", typeof(int));
                dtTaxDet.Columns.Add("TaxCode", typeof(string));
                dtTaxDet.Columns.Add("TaxOnAmt", typeof(decimal));
                dtTaxDet.Columns.Add("TaxAmt", typeof(decimal));
                dtTaxDet.Columns.Add("CessAmt", typeof(decimal));
                dtTaxDet.Columns.Add("TaxPer", typeof(decimal));



                for (int i = 0; i < dtSaleCh.Rows.Count; i++)
                {
                    string Code1 = ""; string CodeTax = "";
                    Code1 = ""; string BatchMfgDate = ""; string BatchExpDate = "";
                    string Code = ""; string IGST = ""; string PActTax = "";
                    string ManufactCode = "";
                    // A tax code is looked up only when the company tax type is exactly "PROD";
                    // otherwise CodeTax stays empty for every line.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        CodeTax = dtProduct.AsEnumerable().Where(d => d["BarCode"].ToString().Trim() == dtSaleCh.Rows[i]["Barcode"].ToString())
                                    .Select(d => d["TaxCode"].ToString()).First();
                    }

                    // These fixed batch dates are written to both the detail and the product
                    // ledger rows. The online ProBatchNo is still passed in as a parameter.
                    BatchMfgDate = "1900/01/01";
                    BatchExpDate = "1900/01/28";

                    string userid = dtStor.Rows[0]["StorCode"].ToString();
                    string PreRefBillNoDate = "";
                    string FormName = "Sale";
                    string ServEntryRefNo = "";
                    string SordernoDate = "";

                    string PType = "Simple";
                    decimal OCrFlag = 0;




                    decimal SaleDiscPer = 0;

                    decimal TaxableAmt = 0;
                    decimal TaxAmt = 0;
                    decimal CessAmt = 0;

                    decimal SpDisc = 0;
                    decimal SchQty = 1;
                    decimal ExpryFlg = 1;
                    decimal SchAppliedOnTP = 0;

                    decimal ReturnQty = 0;
                    decimal ReturnAmt = 0;
                    decimal ReEngQty = 0;
                    decimal StoreRate = 0;
                    decimal StockRate = 0;
                    decimal QtyPerBox = 1;
                    decimal Value = 0;






                    // The barcode is trimmed only on the product side. First throws if no product
                    // matches, which rolls back the bill.
                    string PrdCode = dtProduct.AsEnumerable().Where(d => d["BarCode"].ToString().Trim() == dtSaleCh.Rows[i]["Barcode"].ToString())
                                    .Select(d => d["PrdCode"].ToString()).First();

                    // Single also throws if two products share the barcode, so duplicate barcodes
                    // in mProduct stop the posting of this bill.
                    DataRow dtp = dtProduct.AsEnumerable().Where(d => d["BarCode"].ToString().Trim() == dtSaleCh.Rows[i]["Barcode"].ToString()).Single();

                    decimal TaxPer = Convert.ToDecimal(dtp["TaxPer"]);
                    decimal TaxPerCess = Convert.ToDecimal(dtp["TaxPerCess"]);

                    decimal GrossAmount = Convert.ToDecimal(dtSaleCh.Rows[i]["OrderQty"]) * Convert.ToDecimal(dtSaleCh.Rows[i]["OrderRate"]);

                    QtyPerBox = Convert.ToDecimal(dtp["QtyBox"]);
                    // The order rate is treated as tax-inclusive and backed out. For example, qty
                    // 2 at rate 59 gives gross 118; with TaxPer 18 and cess 0, taxable is
                    // 118*100/118 = 100.0000, tax is 18.00 and cess is 0.00.
                    TaxableAmt = Math.Round((GrossAmount * 100) / (100 + TaxPer + TaxPerCess), 4);
                    TaxAmt = Math.Round(TaxableAmt * TaxPer / 100, 2);
                    CessAmt = Math.Round(TaxableAmt * TaxPerCess / 100, 2);
                    TotTaxableAmt += TaxableAmt;
                    TotTaxAmt += TaxAmt;
                    TotExcAmt += CessAmt;

                    string FoundRow = "";
                    try
                    {
                        // First throws InvalidOperationException when no row has this tax code.
                        // The catch leaves FoundRow empty, which means a new tax row is added.
                        FoundRow = dtTaxDet.AsEnumerable().Where(d => d["TaxCode"].ToString() == CodeTax)
                                             .Select(d => d["TaxCode"].ToString()).First();
                    }
                    catch (Exception ex) { }



                    if (FoundRow == "")
                    {

                        DataRow dr = dtTaxDet.NewRow();
                        // Rows.Count is read before the add, so the first code gets SrNo 0, the
                        // second gets 1, and so on. Rows are never removed, so SrNo can later be
                        // used as a row index.
                        dr["SrNo"] = dtTaxDet.Rows.Count;
                        dr["TaxCode"] = CodeTax;
                        dr["TaxOnAmt"] = TaxableAmt;
                        dr["TaxAmt"] = TaxAmt;
                        dr["CessAmt"] = CessAmt;
                        dr["TaxPer"] = TaxPer;
                        dtTaxDet.Rows.Add(dr);
                    }
                    else
                    {
                        // Adds this line's taxable, tax and cess amounts to the existing row for
                        // the same code. TaxPer is kept from the first line.
                        int SrNo = dtTaxDet.AsEnumerable().Where(d => d["TaxCode"].ToString() == CodeTax)
                             .Select(d => Convert.ToInt32(d["SrNo"])).First();
                        dtTaxDet.Rows[SrNo]["TaxOnAmt"] = Convert.ToDecimal(dtTaxDet.Rows[SrNo]["TaxOnAmt"]) + TaxableAmt;
                        dtTaxDet.Rows[SrNo]["TaxAmt"] = Convert.ToDecimal(dtTaxDet.Rows[SrNo]["TaxAmt"]) + TaxAmt;
                        dtTaxDet.Rows[SrNo]["CessAmt"] = Convert.ToDecimal(dtTaxDet.Rows[SrNo]["CessAmt"]) + CessAmt;
                    }


                    // The insert lists no columns, so the order of values must match the
                    // tSaleDetail table layout. The seven "?" markers are filled by position:
                    // OrderID, ProBatchNo, OrderQty, MRP, OrderRate, PurRate, PurRate again.
                    SQL = " Insert into tSaleDetail values ('" + GeneralClass.CompID + "','Retail','" + SaleInvoiceNo + "', ?," +
                          (i + 1) + ",'" + PrdCode + "', ?,'" + BatchMfgDate + "','" + BatchExpDate + "', ?,   " +
                          ReturnQty + ", " + ReturnAmt + " , ?, ?,  " + GrossAmount + ",'" + Code1 + "'," +
                          0 + ",'" + CodeTax + "'," + TaxAmt + ", '" + IGST + "','" + PActTax + "', " + Math.Round(TaxableAmt, 2) + ",  " +
                          0 + ", " + SchQty + ", " + ExpryFlg + ", '" + userid + "',  " + SaleDiscPer + "," + OCrFlag + ",'" + FormName + "', '" + GeneralClass.FnYrCode + "','" + PType + "', " +
                          "?,   ?, '" + PreRefBillNoDate + "', '" + ReturnQty + "',  " +
                          SchAppliedOnTP + " , " + ReEngQty + ", " + SpDisc + ",   " + QtyPerBox + ", " + CessAmt + ", " + Value + ",   " + StockRate + " ,'" + ServEntryRefNo + "',   " +
                          StoreRate + ", '" + SordernoDate + "') ";
                    // Parameters are cleared before each statement, because cmd is reused and
                    // OleDb binds strictly by order.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@OrderID", dtSaleCh.Rows[i]["OrderID"].ToString().Trim());
                    cmd.Parameters.AddWithValue("@ProBatchNo", dtSaleCh.Rows[i]["ProBatchNo"].ToString().Trim());
                    cmd.Parameters.AddWithValue("@OrderQty", dtSaleCh.Rows[i]["OrderQty"]);
                    cmd.Parameters.AddWithValue("@MRP", dtSaleCh.Rows[i]["MRP"]);
                    cmd.Parameters.AddWithValue("@OrderRate", dtSaleCh.Rows[i]["OrderRate"]);
                    cmd.Parameters.AddWithValue("@PurRate", dtSaleCh.Rows[i]["PurRate"]);
                    cmd.Parameters.AddWithValue("@StockPurRate", dtSaleCh.Rows[i]["PurRate"]);
                    cmd.CommandText = SQL; cmd.ExecuteNonQuery();



                    decimal scQty = Convert.ToDecimal(dtSaleCh.Rows[i]["OrderQty"]); TotQty += scQty;
                    // Sold quantity is written both as a positive quantity and as a negative
                    // movement. For example, qty 3 gives 3 and -3.
                    decimal BillQty1 = -scQty;

                    AcTranType = "Sale";
                    // PBillNo is still empty here; it is set to the cash ledger code only after
                    // all lines are written. The five "?" markers take ProBatchNo, PurRate,
                    // SaleRate, PurRate, MRP in that order.
                    SQL = " Insert into tProductLedger values ( '" + GeneralClass.CompID + "','" + PrdCode + "', '" + SaleInvoiceNo + "','" + dtDate + "'," + 0 + "," + scQty + " ," + BillQty1 + "," +
                          "?, '" + BatchMfgDate + "', '" + BatchExpDate + "', ?, ?,   " +
                          "?, ?,'" + PBillNo + "','" + AcTranType + "', '" + AcTranType + "','" + userid + "','" + PreRefBillNoDate + "','" + GeneralClass.FnYrCode + "')";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ProBatchNo", dtSaleCh.Rows[i]["ProBatchNo"].ToString().Trim());
                    cmd.Parameters.AddWithValue("@PurRate", dtSaleCh.Rows[i]["PurRate"]);
                    cmd.Parameters.AddWithValue("@SaleRate", dtSaleCh.Rows[i]["SaleRate"]);
                    cmd.Parameters.AddWithValue("@StockPurRate", dtSaleCh.Rows[i]["PurRate"]);
                    cmd.Parameters.AddWithValue("@MRP", dtSaleCh.Rows[i]["MRP"]);
                    cmd.CommandText = SQL; cmd.ExecuteNonQuery();




                    // Serial rows are written only when the setting is exactly the string "True",
                    // one row per line with the line quantity.
                    if (GeneralClass.SaleDetailOnRetailReqrd == "True")
                    {
                        SQL = " Insert Into tSaleDetailSerialOnRetail Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "','" + SaleInvoiceNo + "',  '" + PrdCode + "', " +
                              "?, " + scQty + ", " + 0 + ",'','1900-01-01' ) ";
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@ProBatchNo", dtSaleCh.Rows[i]["ProBatchNo"].ToString().Trim());
                        cmd.CommandText = SQL; cmd.ExecuteNonQuery();
                    }

                }



                // Both calls run inside the try block, so an exception from either rolls back this
                // bill's detail and ledger rows.
                SaleTaxExcSaveGST(SaleInvoiceNo, dtDate);
                SaleParLedSAVE(SaleInvoiceNo, dtDate, GeneralClass.CashSaleLedgerCode, TotNetAmt, NetDAmt);






                string NAR = " Ag.Sale Bill No. " + SaleInvoiceNo;


                string CashCode = GeneralClass.CashSaleLedgerCode;
                PBillNo = CashCode; AcTranType = "Receipt Ag. Sale";
                // Books the full net amount as a receipt against the cash sale ledger, with the
                // invoice number used as both reference fields.
                SQL = " Insert into tPartyLedger values ( '" + GeneralClass.CompID + "','" + AcTranType + "','" + CashCode + "','" + SaleInvoiceNo + "', '" + 0 + "','" +
                      SaleInvoiceNo + "','" + dtDate + "'," + 0 + "," + 0 + "," + 0 + ", " + TotNetAmt + ",'" + GeneralClass.FnYrCode + "')";
                cmd.Parameters.Clear();
                cmd.CommandText = SQL; cmd.ExecuteNonQuery();



                decimal CBalAmt = 0;
                decimal RemAmt = 0;
                // The whole net amount is recorded as the balance and nothing as remaining.
                CBalAmt = TotNetAmt;





                int PosLorry = 0;
                string lName = "";

                string CCode = ""; string UId = ""; string transportercode = ""; string SupplyType = "";
                string BilltoCity = "";



                string billto = "UNREGISTERED";
                string SaleType = dtFound.Rows[0][0].ToString();

                
                // Local supply is chosen when the company state number equals the cash sale
                // ledger's state number; any other value, including a StateNo of 0 from a failed
                // lookup, gives "Central".
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                    SupplyType = "Local";
                else
                    SupplyType = "Central";

                string BillToCode = dtSaleCh.Rows[0]["BillToPartyName"].ToString().Trim(); ;
                // The three address parts are joined with single spaces after trimming, so empty
                // parts leave runs of spaces.
                string BillToAdd = dtSaleCh.Rows[0]["BillToAddress1"].ToString().Trim() + ' ' + dtSaleCh.Rows[0]["BillToAddress2"].ToString().Trim() + ' ' + dtSaleCh.Rows[0]["BillToAddress3"].ToString().Trim();
                string BillToMobNum = dtSaleCh.Rows[0]["BillToMobileNo"].ToString().Trim();

                string Remark = "";
                decimal PFormSend= 0; decimal PFormRec = 0;

                // The header is inserted last, after every line and ledger row. Its six "?"
                // markers take PaymentType, OrderID, DelCharges, BillToCode, BillToAdd and
                // BillToMobNum by position, and PBillNo now holds the cash ledger code.
                SQL = " Insert into tSale values ( '" + GeneralClass.CompID + "'," + SrNANo + ",'Retail', ?, '" + SaleInvoiceNo + "','" + dtDate + "','" + PBillNo + "'," +
                      "?,  '" + Convert.ToDateTime(dtSaleCh.Rows[0]["OrderDate"]).ToString("yyyy-MM-dd") + "' ,'', '" + dtDate + "','" + lName + "','','" + 0 + "','" + 0 + "','','" +
                      dtDate + "', '', " + 0 + "," + BillDisAmt + "," + TotTaxableAmt + "," + 0 + ",  " + TotTaxAmt + ", ?," + 0 + ", " + 0 + "," + NetDAmt + "," + TotNetAmt + ", '','" + CCode + "','','','', ?, ?,'" + SaleType + "','" + SupplyType + "','" + 
                      UId + "','" + dtDate + "','', ?," + PFormRec + ", " + 0 + "," + 0 + " ,'" + GeneralClass.FnYrCode + "','" + transportercode + "', ''," + 0 + " ," + TotQty + "," + PFormSend + ",'" + Remark + "', '" + dtDate + "','" + BillDates + "', " + 0 + ", " +
                      CBalAmt + ", " + RemAmt + ",   '" + dtDate + "', " + 0 + ", " + 0 + ", " + 0 + ",    " + 0 + "," + 0 + "," + 0 + ",'" + billto + "'," + TotExcAmt + ", '','" + dtDate + "','" + BilltoCity + "' ,  '" + dtDate + "', '" + dtDate + "',  '" + dtDate + "', '', '',  '','', '', '', '', " + PosLorry + ", '', " + 0 + " ) ";

                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@PaymentType", dtSaleCh.Rows[0]["PaymentType"].ToString().Trim());
                cmd.Parameters.AddWithValue("@OrderID", dtSaleCh.Rows[0]["OrderID"].ToString().Trim());
                cmd.Parameters.AddWithValue("@DelCharges", dtSaleCh.Rows[0]["DelCharges"]);
                cmd.Parameters.AddWithValue("@BillToCode", BillToCode);
                cmd.Parameters.AddWithValue("@BillToAdd", BillToAdd);
                cmd.Parameters.AddWithValue("@BillToMobNum", BillToMobNum);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                OlTrSave.Commit();
                }
                catch (Exception)
                {
                    // Rolls back every insert made for this bill, then rethrows so that the caller
                    // sees the failure and no further bills are processed.
                    OlTrSave.Rollback();
                    throw;
                }

                // The invoice number is added only after a successful commit, giving text such as
                // "1001,1002," with a trailing comma.
                online += SaleInvoiceNo + ",";


            }//x<LstBillsOnlineFiltered.Count

        }
        #endregion
    }
}
