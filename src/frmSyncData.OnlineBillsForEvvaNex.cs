/*
 * Builds one service bill for a merchant and loads the day's online bills that have not yet been
 * saved locally. SaveBillsFromOnlineForEvvaNex resolves the merchant's ledger, state and next
 * invoice number, then writes the detail, product-ledger, tax, party-ledger and header rows inside
 * one transaction on GeneralClass.con. It also sets the shared StateNo, dtTaxDet, SQL, AcTranType
 * and OlTrSave fields. old_ShowBillsFromOnlineServer fills dtSaleFromOnline and dgv1 from the
 * online view through GeneralClass.con1. It then stores in LstBillsOnlineFiltered the bill numbers
 * that have no local tSale row, and the bill-save loop of this form iterates that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;


namespace DRATAVIO
{
    public partial class frmSyncData : Form, ICommon
    {
        /// <summary>
        /// Creates a single-line bill of NetSaleRate for the merchant MerChID, dated dtpBillsTo and
        /// numbered from the selected series. Any exception, including one rethrown after a
        /// rollback, reaches the outer catch, which shows its message instead of propagating it.
        /// </summary>
        void SaveBillsFromOnlineForEvvaNex(decimal NetSaleRate, string MerChID)
        {
            try
            {
                string Msg = "";
                string RefCode = "0";
                // The "To" date of the range is used as the bill date, payment date and ledger
                // date of every row written below.
                String newtDate = dtpBillsTo.Value.ToString("yyyy-MM-dd");
                DataTable dtCust = new DataTable();
                List<string> LstBills = new List<string>();
                string InvNo = "";
                // idx becomes the tSale serial number. The default of "1" is replaced once the
                // series number is resolved.
                string idx = 1.ToString();
                string LdgCode = "";
                // Maps the merchant ID to its shop name, which must match an mLedger Party name
                // exactly; First throws when the ID is not in dtMerChant.
                string Partyname = dtMerChant.AsEnumerable().Where(d => d["MerchantID"].ToString() == MerChID).Select(d => d["MerShopName"].ToString()).First();
                string SupplyType = "";
                string TaxType = "UNREGISTERED";
                string billSeries = cbBillSeries.Text;
                // Single quotes in the name are doubled so the name can sit inside a SQL string
                // literal.
                SQL =
                    " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Mobile from mLedger Left Join mState on " +
                    " mLedger.SttCode=mState.SttCode Where Party='" + Partyname.Replace("'", "''") + "' ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                // A missing ledger, or a ledger without a state, stops the bill before any
                // transaction is opened.
                if ((dt.Rows.Count > 0) && (dt.Rows[0][0].ToString() != ""))
                {
                    LdgCode = dt.Rows[0][0].ToString();
                    // StateNo is the shared form field, later compared with the company's state to
                    // choose Local or Central supply.
                    if (!(dt.Rows[0]["SttNo"] is DBNull))
                        StateNo = Convert.ToInt32(dt.Rows[0]["SttNo"]);
                    else
                        throw new Exception("Please Select State In Ledger of " + Partyname);
                    TaxType = dt.Rows[0]["LdgGstType"].ToString();
                    // COMPOSITION ledgers are written as REGISTERED. Any other value, including an
                    // empty one, becomes UNREGISTERED.
                    if (TaxType.Trim().Equals("REGISTERED") || TaxType.Trim().Equals("COMPOSITION"))
                        TaxType = "REGISTERED";
                    else
                        TaxType = "UNREGISTERED";
                }
                else
                {
                    throw new Exception("Ledger Not Created of " + Partyname);
                }
                // Reads the series format (prefix, suffix, digit count, starting number) for the
                // selected series in the current company and financial year.
                SQL =
                    " Select sPrefix, sSuffix, sDigit, sStarting, sPreview from mSeriesSub where sName='" + billSeries.Replace("'", "''") +
                    "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt_Series = GeneralClass.SelectionQuery(SQL);
                // Next serial is the highest SalSno in this series plus one; e.g. highest 41 gives
                // 42. With no bills yet in the series, MAX yields DBNull.
                SQL = " Select max(SalSno)+1 as maxid from tSale where SalSeries='" + billSeries.Replace("'", "''") +
                       "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt_Sno = GeneralClass.SelectionQuery(SQL);
                // For an empty series, the configured starting number replaces the DBNull, so the
                // first bill uses sStarting itself.
                if (dt_Sno.Rows[0][0] is DBNull)
                {
                    SQL = "Select sStarting from mSeriesSub where sName='" + billSeries.Replace("'", "''") +
                          "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    string StartingNo = GeneralClass.FindCode(SQL, "mSeries");
                    dt_Sno.Rows[0][0] = Convert.ToInt32(StartingNo);
                }
                if (dt_Sno.Rows[0][0] is DBNull)
                {
                    if (dt_Sno.Rows.Count > 0)
                    {
                        InvNo = dt_Sno.Rows[0][4].ToString();
                        idx = dt_Sno.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // The invoice number is formatted from prefix, suffix and digit count around
                    // the serial, and the same serial is kept in idx for the tSale row.
                    InvNo = GeneralClass.makeSeries(dt_Series.Rows[0][0].ToString().Trim(), dt_Series.Rows[0][1].ToString().Trim(), dt_Series.Rows[0][2].ToString().Trim(), Convert.ToInt32(dt_Sno.Rows[0][0]));
                    idx = dt_Sno.Rows[0][0].ToString();
                }
                OlTrSave = null;
                // All inserts for this bill share one transaction, so either every row below is
                // saved or, through the rollback in the inner catch, none is.
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;
                try
                {
                String Msg1 = String.Empty;
                DataTable dtTax = new DataTable();
                dtTax.Columns.Add("TaxCode", typeof(String));
                dtTax.Columns.Add("TaxAmt", typeof(float));
                dtTax.Columns.Add("TaxValue", typeof(float));

                DataTable dtExc = new DataTable();
                dtExc.Columns.Add("ExcCode", typeof(String));
                dtExc.Columns.Add("ExcAmt", typeof(float));
                dtExc.Columns.Add("ExcValue", typeof(float));

                // Stays empty unless TCS is required, and it is written into the last tSale
                // columns.
                string TaxCode = "";

                Decimal OtherAmt, ExcAmt, Freight, TotalSaving, TotalNetQty;
                decimal QtyofRate, iTaxableValue, ProductRate;
                QtyofRate = iTaxableValue = ProductRate = 0.0M;
                OtherAmt = ExcAmt = Freight = TotalSaving = TotalNetQty = 0.0M;

                // Rebuilt for each call so that only this bill's tax lines are held;
                // SaleTaxExcSaveGST is called after it is filled.
                dtTaxDet = new DataTable();
                dtTaxDet.Columns.Add("SrNo", typeof(int));
                dtTaxDet.Columns.Add("TaxCode", typeof(string));
                dtTaxDet.Columns.Add("TaxOnAmt", typeof(decimal));
                dtTaxDet.Columns.Add("TaxAmt", typeof(decimal));
                dtTaxDet.Columns.Add("CessAmt", typeof(decimal));
                dtTaxDet.Columns.Add("TaxPer", typeof(decimal));
                // Runs exactly once, so the bill always has one detail line, numbered 1.
                for (int i = 0; i < 1; i++)
                {
                    string DcRateType = "";
                    string CodeTax1 = "";
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // For PROD tax type the line uses the first tax master whose rate is 18;
                        // First throws if there is none. For other tax types the code stays empty.
                        CodeTax1 = dtTaxMasters.AsEnumerable().Where(r => Convert.ToDecimal(r["TaxPer"]) == 18).Select(d => d["TaxCode"]).First().ToString();
                    }
                    string CodeTax = CodeTax1;
                    var AcChqNo = "1900/01/01";
                    var DueDate = "1900/01/28";
                    var StorCode = dtStores.Rows[0]["StorCode"].ToString();
                    // Text such as "From 01/04/… To 30/04/…" built from the two pickers, stored in
                    // the detail row to show the billed period.
                    var FNo = "From " + dtpBillsFrom.Value.ToString("dd/MM/yyyy") + " To " + dtpBillsTo.Value.ToString("dd/MM/yyyy");
                    var PartyRef = "";
                    var Ref = "Sale";
                    var CashCredit = "Simple";
                    var DcRemarks = "";
                    var DcOtherInfo1 = "";
                    var DcOtherInfo3 = "";
                    decimal DcTradePricePer = 0, DcTradePriceAmt = 0, TaxAmt = 0, grsRate = 0, DcSaleRate = 1, DcNetRate = 1, DcCashAmt = 0, DcExpAmt = 0,
                        DcInfoAmt = 0, DcCashDisc = 0, DcPurCharge = 0, ProdQtyBox = 1, CessAmt = 0, DcEduAmt = 0, DcHEduAmt = 0, DcOtherInfo2 = 0;
                    // The line always bills the product named exactly PLATFORM SERVICES; First
                    // throws if it is missing and Single throws if its code is duplicated.
                    var PrdCode = dtProdMas.AsEnumerable().Where(r => r["Product"].ToString().Trim() == "PLATFORM SERVICES").
                        Select(d => d["PrdCode"].ToString()).First();
                    var findPrdValues = dtProdMas.AsEnumerable().Where(r => r["PrdCode"].ToString() == PrdCode).Single();
                    var TaxPer = Convert.ToDecimal(findPrdValues["TaxPer"]);
                    var TaxPerCess = Convert.ToDecimal(findPrdValues["TaxPerCess"]);
                    ProdQtyBox = Convert.ToDecimal(findPrdValues["QtyBox"]);
                    // Tax is added on top of the rate, not extracted from it. Example: NetSaleRate
                    // 1000 with TaxPer 18 and TaxPerCess 0 gives TaxAmt 180, CessAmt 0 and
                    // iTaxableValue 1180.
                    ProductRate = NetSaleRate;
                    grsRate = Math.Round(ProductRate, 2);
                    TaxAmt = Math.Round((grsRate * TaxPer) / 100, 2);
                    CessAmt = Math.Round((grsRate * TaxPerCess) / 100, 2);

                    QtyofRate = QtyofRate + grsRate;
                    OtherAmt = OtherAmt + TaxAmt;
                    ExcAmt = ExcAmt + CessAmt;
                    // Despite its name, iTaxableValue is the gross bill amount (base + GST +
                    // cess), later passed as the net amount to SaleParLedSAVE and tSale.
                    iTaxableValue = Math.Round((QtyofRate + OtherAmt + ExcAmt), 2);
                    var TaxProdCode = "";
                    // dtTaxDet was just rebuilt and is empty, so First throws, TaxProdCode stays
                    // empty and the new-row branch runs.
                    try
                    {
                        TaxProdCode = dtTaxDet.AsEnumerable().Where(d => d["TaxCode"].ToString() == CodeTax).
                        Select(d => d["TaxCode"].ToString()).First();
                    }
                    catch (Exception) { }
                    // SrNo equals the row's index at insertion, which the update branch relies on
                    // when it uses SrNo as a row index.
                    if (TaxProdCode == "")
                    {
                        DataRow dtrTaxDet = dtTaxDet.NewRow();
                        dtrTaxDet["SrNo"] = dtTaxDet.Rows.Count;
                        dtrTaxDet["TaxCode"] = CodeTax;
                        dtrTaxDet["TaxOnAmt"] = grsRate;
                        dtrTaxDet["TaxAmt"] = TaxAmt;
                        dtrTaxDet["CessAmt"] = CessAmt;
                        dtrTaxDet["TaxPer"] = TaxPer;
                        dtTaxDet.Rows.Add(dtrTaxDet);
                    }
                    else
                    {
                        var indexSrNo = dtTaxDet.AsEnumerable().Where(d => d["TaxCode"].ToString() == CodeTax).
                            Select(d => Convert.ToInt32(d["SrNo"])).First();
                        dtTaxDet.Rows[indexSrNo]["TaxOnAmt"] = Convert.ToDecimal(dtTaxDet.Rows[indexSrNo]["TaxOnAmt"]) + grsRate;
                        dtTaxDet.Rows[indexSrNo]["TaxAmt"] = Convert.ToDecimal(dtTaxDet.Rows[indexSrNo]["TaxAmt"]) + TaxAmt;
                        dtTaxDet.Rows[indexSrNo]["CessAmt"] = Convert.ToDecimal(dtTaxDet.Rows[indexSrNo]["CessAmt"]) + CessAmt;
                    }
                    // The invoice number is also used as the challan and batch reference of the
                    // line.
                    var ChallanNo = InvNo;

                    // Values are concatenated into the statement, so any quote in CodeTax, FNo or
                    // StorCode would break the SQL literal.
                    SQL = " Insert into tSaleDetail values ('" + GeneralClass.CompID + "','Retail','" + InvNo + "', ''," + (i + 1) + ",'" + PrdCode + "', '" + ChallanNo + "','" + AcChqNo + "','" + DueDate + "', " + 1 + ",   " + DcTradePricePer + ", " +
                                DcTradePriceAmt + " , " + 0 + ", " + 0 + ",  " + ProductRate + ",'" + DcRateType + "'," + 0 + ",'" + CodeTax + "'," + TaxAmt +
                                ", '" + FNo + "','" + PartyRef + "', " + Math.Round(grsRate, 2) +
                                ",  " + 0 + ", " + DcSaleRate + ", " + DcNetRate + ", '" + StorCode + "',  " + DcCashAmt + "," + DcExpAmt + ",'" + Ref + "', '" + GeneralClass.FnYrCode + "','" + CashCredit + "', " + 0 + ",   " + 0 + ", '" + DcRemarks + "', '" + DcTradePricePer + "',  " + DcInfoAmt +
                                " , " + DcCashDisc + ", " + DcPurCharge + ",   " + ProdQtyBox + ", " + CessAmt + ", " + DcEduAmt + ",   " + DcHEduAmt + " ,'" + DcOtherInfo1 + "',   " + DcOtherInfo2 + ", '" + DcOtherInfo3 + "') ";

                    cmd.CommandText = SQL; cmd.ExecuteNonQuery();

                    // Quantity is fixed at 1, recorded as an outward movement of -1 in the product
                    // ledger at NetSaleRate, against the merchant's ledger code.
                    decimal NetQty = 1;
                    TotalNetQty += NetQty;
                    decimal OutwardQty = -NetQty;
                    AcTranType = "Sale";
                    SQL = " Insert into tProductLedger values ( '" + GeneralClass.CompID + "','" + PrdCode + "', '" + InvNo + "','" + newtDate + "'," +
                          0 + "," + NetQty + " ," + OutwardQty + ",'" + ChallanNo + "', '" + AcChqNo + "', '" + DueDate + "'," + 0 + "," + NetSaleRate + ",   " + 0 + "," + 0 + ",'" + LdgCode + "','" + AcTranType + "', '" + AcTranType + "','" + StorCode +
                          "','" + DcRemarks + "','" + GeneralClass.FnYrCode + "')";
                    cmd.CommandText = SQL; cmd.ExecuteNonQuery();
                    // The extra serial row is written only when the setting string is exactly
                    // "True".
                    if (GeneralClass.SaleDetailOnRetailReqrd == "True")
                    {
                        SQL = " Insert Into tSaleDetailSerialOnRetail Values ('" + GeneralClass.CompID +
                            "', '" + GeneralClass.FnYrCode + "','" + InvNo + "',  '" +
                            PrdCode + "', '" + ChallanNo + "', " + NetQty + ", " + 0 + ",'','1900-01-01' ) ";
                        cmd.CommandText = SQL; cmd.ExecuteNonQuery();
                    }
                }

                #region Tax Calculation
                #region TCS Calculation

                decimal DCTCSAmt;
                // TCS is charged at a fixed 1% of base + GST + cess. Example: 1180 gives 11.80,
                // raising iTaxableValue to 1191.80.
                if (GeneralClass2.TcsReqrd)
                {
                    decimal TaxPerTCS = 1;
                    // First throws if the configured TCS tax code is not in dtTcsTaxMas, which
                    // rolls back the whole bill.
                    TaxCode = dtTcsTaxMas.AsEnumerable().Where(d => d["TaxCode"].ToString() == GeneralClass2.TACSTaxCode.Trim()).Select(d => d["TaxCode"].ToString()).First();

                    decimal TaxableValue = 0;
                    TaxableValue = QtyofRate + OtherAmt + ExcAmt;
                    DCTCSAmt = Math.Round(((TaxPerTCS * TaxableValue) / 100), 2);
                    iTaxableValue += DCTCSAmt;
                }
                else
                {
                    DCTCSAmt = 0;
                }
                #endregion
                // Both helpers run on the open transaction's connection before the header insert;
                // SaleParLedSAVE receives the TCS-inclusive total and a TotalSaving that is still
                // zero.
                SaleTaxExcSaveGST(InvNo, newtDate);
                SaleParLedSAVE(InvNo, newtDate, LdgCode, iTaxableValue, TotalSaving);
                #endregion
                string CashSaleLedgerCode = GeneralClass.CashSaleLedgerCode;
                decimal CashAmt = 0;
                decimal BillDiscount = 0;
                int AcBillRefNo = 0;
                string ChallanNo1 = "", poNo = "", AccountBymobile = "", Account2ParyCode = "", ReverseCharge = "";
                // Supply is Local when the ledger's state number equals the company's, otherwise
                // Central.
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                    SupplyType = "Local";
                else
                    SupplyType = "Central";
                var eWayBillNo = "";
                var financialYear = "";
                var TransportId = "";
                var Customer = "";
                decimal comm = 0, taxableAmt = 0;
                // Header row written as a WholeSale Credit sale to LdgCode: QtyofRate is the
                // taxable value, OtherAmt the GST, iTaxableValue the net amount, ExcAmt the cess,
                // and TaxCode with DCTCSAmt the TCS.
                SQL = " Insert into tSale values ( '" + GeneralClass.CompID + "'," + idx + ",'WholeSale', 'Credit', '" + InvNo + "','" + newtDate + "','" + LdgCode + "','',  '1900-01-01' ,'', '" +
                       newtDate + "','" + ChallanNo1 + "','','" + 0 + "','" + 0 + "','','" + newtDate + "', '', " + 0 + "," + Freight + "," + QtyofRate + "," + 0 + ",  " + OtherAmt + "," +
                       0 + "," + 0 + ", " + 0 + "," + TotalSaving + "," + iTaxableValue + ", '','" + poNo + "','','','','" +
                       eWayBillNo + "', '" + financialYear + "','" + billSeries.Replace("'", "''") + "','" + SupplyType + "','" + AccountBymobile + "','" + newtDate + "','', '" + TransportId + "'," + taxableAmt + ", " + 0 + "," + 0 +
                       " ,'" + GeneralClass.FnYrCode + "','" + Account2ParyCode + "', ''," + 0 + " ," + TotalNetQty + "," + comm
                           + ",'" + Customer + "', '" + newtDate + "','" + RefCode + "', " + 0 + ", " + CashAmt + ", " + BillDiscount + ",   '" + newtDate + "', " + 0 + ", " + 0 + ", " + 0 + ",    " + 0 + "," + 0 + "," + 0 + ",'" + TaxType + "'," + ExcAmt +
                           ", '','" + newtDate + "','" + ReverseCharge + "' ,  '" + newtDate + "', '" + newtDate + "',  '" + newtDate + "', '', '',  '','', '', '', '', " + AcBillRefNo + ", '" + TaxCode + "', " + DCTCSAmt + " ) ";
                cmd.CommandText = SQL; cmd.ExecuteNonQuery();
                // Commit comes only after the header insert, so a failure in any earlier insert
                // leaves no partial bill.
                OlTrSave.Commit();
                }
                catch (Exception)
                {
                    // Rolls back this bill's rows and rethrows, so the outer catch shows the error
                    // and the success message is skipped.
                    OlTrSave.Rollback();
                    throw;
                }
                // Reached only after a successful commit, with the invoice number followed by a
                // comma.
                Msg = Msg + InvNo + ",";

                if (Msg != "")
                {
                    MessageBox.Show("Invoice No. '" + Msg + "' \n\n Saved From Online Data !! ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RefreshForm();
                }
                else
                {
                    MessageBox.Show("No Data Saved from Online !! ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so callers do not see the
                // failure.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads today's online bills for this company into dtSaleFromOnline and dgv1, then works
        /// out which bill numbers still need saving.
        /// </summary>
        void old_ShowBillsFromOnlineServer()
        {
            // The rows below are addressed by index i, which assumes dgv1 has no rows after
            // GridSetting.
            GridSetting();
            // The online connection is opened on demand and left open afterwards.
            if (GeneralClass.con1.State == ConnectionState.Closed)
                GeneralClass.con1.Open();
            // Reads from the online view by its three-part name, keeps only bills dated today
            // (compared as yyyy-MM-dd text) whose status is neither Pending nor Cancelled, and
            // matches MerchantID against the local company ID.
            SQL = " SELECT BillNo, BillDate, OrderID, OrderDate, NetAmount, PaymentType, OrderQty, OrderRate, OrderAmount, TaxID, DisID, OtherTax, " +
                " DelCharges, UserFirstName +' '+ UserLastName as BillToPartyName, UserMobile as BillToMobileNo, " +
                " UserLocationName + ' '+ UserAddressLine1 as BillToAddress1, UserAddressLine2 as BillToAddress2, " +
                " UserAddressLine3 as BillToAddress3, userpin as BillToPinCode, StateName as BillToState, ProMetaTag as Barcode, " +
                " ProBatchNo, ProSp as SaleRate, ProCp as PurRate, ProMRP as MRP, TaxRate as TaxPer, ProExpiry" +
                " FROM [DB_RalleVex].[dbo].[V_BillDetails] " +
                " Where OrderStatus Not IN ('Pending','Cancelled') and MerchantID='" + GeneralClass.CompID +
                "'  and convert(varchar(10),BillDate, 120) ='" + DateTime.Now.ToString("yyyy-MM-dd") +
                "' Order By BillDate Desc, BillNo Desc ";
            OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con1);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);
            dtSaleFromOnline = new DataTable();
            // The adapter fills a single table; it is fetched by name and its rows hold one entry
            // per bill line, not per bill.
            dtSaleFromOnline = ds.Tables["table"];
            // Copies each line into the grid cell of the same name, with ProExpiry shown in the
            // DcExp column.
            for (int i = 0; i < dtSaleFromOnline.Rows.Count; i++)
            {
                dgv1.Rows.Add();
                dgv1.Rows[i].Cells["BillNo"].Value = dtSaleFromOnline.Rows[i]["BillNo"].ToString();
                dgv1.Rows[i].Cells["BillDate"].Value = dtSaleFromOnline.Rows[i]["BillDate"].ToString();
                dgv1.Rows[i].Cells["OrderID"].Value = dtSaleFromOnline.Rows[i]["OrderID"].ToString();
                dgv1.Rows[i].Cells["OrderDate"].Value = dtSaleFromOnline.Rows[i]["OrderDate"].ToString();
                dgv1.Rows[i].Cells["NetAmount"].Value = dtSaleFromOnline.Rows[i]["NetAmount"].ToString();
                dgv1.Rows[i].Cells["PaymentType"].Value = dtSaleFromOnline.Rows[i]["PaymentType"].ToString();
                dgv1.Rows[i].Cells["OrderQty"].Value = dtSaleFromOnline.Rows[i]["OrderQty"].ToString();
                dgv1.Rows[i].Cells["OrderRate"].Value = dtSaleFromOnline.Rows[i]["OrderRate"].ToString();
                dgv1.Rows[i].Cells["OrderAmount"].Value = dtSaleFromOnline.Rows[i]["OrderAmount"].ToString();
                dgv1.Rows[i].Cells["TaxID"].Value = dtSaleFromOnline.Rows[i]["TaxID"].ToString();
                dgv1.Rows[i].Cells["DisID"].Value = dtSaleFromOnline.Rows[i]["DisID"].ToString();
                dgv1.Rows[i].Cells["OtherTax"].Value = dtSaleFromOnline.Rows[i]["OtherTax"].ToString();
                dgv1.Rows[i].Cells["DelCharges"].Value = dtSaleFromOnline.Rows[i]["DelCharges"].ToString();
                dgv1.Rows[i].Cells["BillToPartyName"].Value = dtSaleFromOnline.Rows[i]["BillToPartyName"].ToString();
                dgv1.Rows[i].Cells["BillToMobileNo"].Value = dtSaleFromOnline.Rows[i]["BillToMobileNo"].ToString();
                dgv1.Rows[i].Cells["BillToAddress1"].Value = dtSaleFromOnline.Rows[i]["BillToAddress1"].ToString();
                dgv1.Rows[i].Cells["BillToAddress2"].Value = dtSaleFromOnline.Rows[i]["BillToAddress2"].ToString();
                dgv1.Rows[i].Cells["BillToAddress3"].Value = dtSaleFromOnline.Rows[i]["BillToAddress3"].ToString();
                dgv1.Rows[i].Cells["BillToPinCode"].Value = dtSaleFromOnline.Rows[i]["BillToPinCode"].ToString();
                dgv1.Rows[i].Cells["BillToState"].Value = dtSaleFromOnline.Rows[i]["BillToState"].ToString();
                dgv1.Rows[i].Cells["Barcode"].Value = dtSaleFromOnline.Rows[i]["Barcode"].ToString();
                dgv1.Rows[i].Cells["ProBatchNo"].Value = dtSaleFromOnline.Rows[i]["ProBatchNo"].ToString();
                dgv1.Rows[i].Cells["SaleRate"].Value = dtSaleFromOnline.Rows[i]["SaleRate"].ToString();
                dgv1.Rows[i].Cells["PurRate"].Value = dtSaleFromOnline.Rows[i]["PurRate"].ToString();
                dgv1.Rows[i].Cells["MRP"].Value = dtSaleFromOnline.Rows[i]["MRP"].ToString();
                dgv1.Rows[i].Cells["TaxPer"].Value = dtSaleFromOnline.Rows[i]["TaxPer"].ToString();
                dgv1.Rows[i].Cells["DcExp"].Value = dtSaleFromOnline.Rows[i]["ProExpiry"].ToString();
            }

            // Collects every invoice number already saved locally in the current company and
            // financial year.
            SQL = " Select SalInvoiceNo as BillNo from tSale Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" +
                GeneralClass.FnYrCode + "' ";
            DataTable dtSaleBills = GeneralClass.SelectionQuery(SQL);

            // Comparison is exact string equality between local SalInvoiceNo and online BillNo, so
            // differences in case or spacing count as different bills.
            List<string> lstBillsLocal = dtSaleBills.AsEnumerable().Select(r => r["BillNo"].ToString()).Distinct().ToList();
            List<string> lstBillsOnline = dtSaleFromOnline.AsEnumerable().Select(d => d["BillNo"].ToString()).Distinct().ToList();

            // Except also removes duplicates. Example: online {A, B, B, C} with local {B} gives
            // [A, C], the list the save loop walks and whose positions become serial numbers.
            LstBillsOnlineFiltered = lstBillsOnline.Except(lstBillsLocal).ToList();
        }
    }
}
