/*
 * Turns bills downloaded from an online source into local retail sales, and switches the form
 * between stock upload, bill saving and merchant-bill modes. For each bill number in
 * LstBillsOnlineFiltered, Old_SaveBillsFromOnline takes that bill's rows from dtSaleFromOnline and
 * backs the tax and cess out of each tax-inclusive line amount. Inside one OleDb transaction it
 * writes sale-detail, product-ledger and optional serial rows for each line, then calls
 * SaleTaxExcSaveGST and SaleParLedSAVE, and finally writes a party-ledger receipt and the tSale
 * header row. It reads the class members dtProdMas, dtTaxMasters, dtStores and dtSaleFromOnline,
 * which must be filled before it runs, and uses the shared connection GeneralClass.con.
 * cbType_SelectedIndexChanged chooses which loader runs and which controls are visible, and
 * btnUploadStocks_Click asks for confirmation before uploading stocks.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using System.Data;

 namespace DRATAVIO
{
    public partial class frmSyncData : Form, ICommon
    {
        private void Old_SaveBillsFromOnline()
        {
            String InvoiceList = "";

            // Looks up the state number of the cash-sale ledger. If the query returns null or a
            // non-number, TryParse leaves StateNo at 0. StateNo later decides whether the bill is
            // marked Local or Central.
            SQL = " Select SttNo from mLedger Join mState on mLedger.SttCode=mState.SttCode Where LdgCode=? ";
            OleDbCommand cmdState = new OleDbCommand(SQL, GeneralClass.con);
            cmdState.Parameters.AddWithValue("?", GeneralClass.CashSaleLedgerCode);
            int.TryParse(Convert.ToString(cmdState.ExecuteScalar()), out StateNo);

            // Each bill is saved in its own transaction. A failure rolls back only the current
            // bill and rethrows, so bills already committed stay saved, later bills are not
            // processed, and no summary message is shown.
            for (int x = 0; x < LstBillsOnlineFiltered.Count; x++)
            {
                DataTable dtSaleCh = dtSaleFromOnline.AsEnumerable().Where(d => d["BillNo"].ToString() == LstBillsOnlineFiltered[x].ToString()).CopyToDataTable();
                dtSaleCh = new DataTable();
                // CopyToDataTable throws InvalidOperationException when no row matches, so every
                // bill number in the filtered list must have at least one row in dtSaleFromOnline.
                dtSaleCh = dtSaleFromOnline.AsEnumerable().Where(d => d["BillNo"].ToString() == LstBillsOnlineFiltered[x].ToString()).CopyToDataTable();

                // The bill date comes from the first matching row and is formatted as yyyy-MM-dd.
                // That text is spliced into every insert for this bill.
                String UnitCode = "0", BillDt = dtSaleFromOnline.AsEnumerable().Where(d => d["BillNo"].ToString() == LstBillsOnlineFiltered[x].ToString()).Select(d => Convert.ToDateTime(d["BillDate"]).ToString("yyyy-MM-dd")).First();
                DataTable dtAgrList = new DataTable();

                var lstrateexists = new List<string>();

                // SrNoForDgv is the 1-based position of the bill in the filtered list (the third
                // bill gives "3"). It is written into tSale as that bill's serial number.
                String InvoiceNo = LstBillsOnlineFiltered[x].ToString(),
                        SrNoForDgv = (x + 1).ToString(),
                        PosPrintFile = "";

                // OleDb requires each command on a connection with an open transaction to carry
                // that transaction. That is why cmdSave is bound to OlTrSave before any insert
                // runs.
                OlTrSave = GeneralClass.con.BeginTransaction();

                OleDbCommand cmdSave = new OleDbCommand();
                cmdSave.Connection = GeneralClass.con;
                cmdSave.Transaction = OlTrSave;
                try
                {

                string AccString = string.Empty;
                DataTable dtTaxDetails = new DataTable();
                dtTaxDetails.Columns.Add("TaxCode", typeof(string));
                dtTaxDetails.Columns.Add("TaxAmt", typeof(float));
                dtTaxDetails.Columns.Add("TaxValue", typeof(float));

                DataTable dtExcDetails = new DataTable();
                dtExcDetails.Columns.Add("ExcCode", typeof(string));
                dtExcDetails.Columns.Add("ExcAmt", typeof(float));
                dtExcDetails.Columns.Add("ExcValue", typeof(float));

                // T1 sums the basic (pre-tax) amounts, T2 the tax amounts and T3 the cess amounts
                // over all lines. T4 and T5 stay 0 in this method but are still passed to
                // SaleParLedSAVE and written to tSale.
                decimal T1, T2, T3, T4, T5, TotBillQty;

                T1 = 0; T2 = 0; T3 = 0; T4 = 0; T5 = 0; TotBillQty = 0;
                // The net payable amount is read from the first row of the bill only. It is used
                // as both the receipt amount and the cash amount.
                decimal NetPayAmt = Convert.ToDecimal(dtSaleCh.Rows[0]["NetAmount"]);

                // TAX DETAIL TABLE IS CREATED  
                dtTaxDet = new DataTable();
                // dtTaxDet is a class member that is rebuilt for every bill. It ends up with one
                // row per distinct tax code, holding that bill's summed amounts.
                dtTaxDet.Columns.Add("SrNo", typeof(Int32));
                dtTaxDet.Columns.Add("TaxCode", typeof(string));
                dtTaxDet.Columns.Add("TaxOnAmt", typeof(decimal));
                dtTaxDet.Columns.Add("TaxAmt", typeof(decimal));
                dtTaxDet.Columns.Add("CessAmt", typeof(decimal));
                dtTaxDet.Columns.Add("TaxPer", typeof(decimal));

                for (int i = 0; i < dtSaleCh.Rows.Count; i++)
                {
                    String CodeTax = "";
                    // When the company tax type is "PROD", every line uses the first tax master
                    // flagged IsSaleAndPurchase. Otherwise CodeTax stays empty. In both cases all
                    // lines of a bill share one code and so fold into one dtTaxDet row.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        CodeTax = dtTaxMasters.AsEnumerable().Where(d => Convert.ToBoolean(d["IsSaleAndPurchase"]) == true).Select(d => d["TaxCode"]).First().ToString();
                    }

                    // These literals are fixed values written into the detail and ledger inserts.
                    // The store is always the first row of dtStores, and that table must not be
                    // empty.
                    String StMan = "", AppCode = "1900/01/01", ExpCode = "1900/01/28", StorCode = dtStores.Rows[0]["StorCode"].ToString();
                    String AdMn = "", AdRef = "", AdType = "Sale", Is_Pur = "Simple";
                    String AgCode = "", AgCom = "", AgGodn = "";
                    decimal CessVal = 0;
                    decimal UseTax = 0, GatePass = 0, MixQty = 1, FreeQty = 0, TotQty = 0;
                    decimal FRate = 0, UrNo = 0;
                    decimal Excise = 0, EdCess = 0, HSCess = 0;
                    decimal PackQty = 1, BoxQty = 1;

                    // First throws if the sale line's product code is missing from dtProdMas.
                    // Single on the next line also throws if that code appears more than once.
                    String PrdCode = dtProdMas.AsEnumerable().Where(d => d["PrdCode"].ToString() == dtSaleCh.Rows[i]["PrdCode"].ToString()).Select(d => d["PrdCode"].ToString()).First();
                    DataRow drProd = dtProdMas.AsEnumerable().Where(d => d["PrdCode"].ToString() == PrdCode).Single();

                    decimal CalPer = Convert.ToDecimal(drProd["TaxPer"]);

                    decimal ExcPerCess = Convert.ToDecimal(drProd["TaxPerCess"]);

                    // The line amount is quantity times rate and already includes tax and cess.
                    // For example, 2 × 59 gives 118.
                    decimal CalcAmt = Convert.ToDecimal(dtSaleCh.Rows[i]["OrderQty"]) * Convert.ToDecimal(dtSaleCh.Rows[i]["OrderRate"]); // aug 14, 2021  this includes cess calc also

                    BoxQty = Convert.ToDecimal(drProd["QtyBox"]);

                    /////////////                    CESS     CALCULATION 
                    decimal Basic = Math.Round(CalcAmt * 100 / (100 + CalPer + ExcPerCess), 4);
                    decimal CessPer = Math.Round(Basic * (CalPer) / 100, 2);
                    decimal CessAmt = Math.Round(Basic * ExcPerCess / 100, 2);

                    T1 = T1 + Basic;
                    T2 = T2 + CessPer;
                    T3 = T3 + CessAmt;

                    string foundTaxCode = "";
                    try
                    {
                        // First throws when no row has this tax code yet; the catch then leaves
                        // foundTaxCode empty, which sends the line down the new-row branch.
                        foundTaxCode = dtTaxDet.AsEnumerable().Where(d => d["TaxCode"].ToString() == CodeTax).Select(d => d["TaxCode"].ToString()).First();


                    }
                    catch (Exception ex)
                    {
                    }

                    // A new row gets SrNo equal to the current row count, so SrNo always equals
                    // the row's index. The else branch relies on this when it uses SrNo to index
                    // dtTaxDet.Rows.
                    if (foundTaxCode == "")
                    {
                        DataRow NewRow = dtTaxDet.NewRow();
                        NewRow["SrNo"] = dtTaxDet.Rows.Count;
                        NewRow["TaxCode"] = CodeTax;
                        NewRow["TaxOnAmt"] = Basic;    
                        NewRow["TaxAmt"] = CessPer;
                        NewRow["CessAmt"] = CessAmt;
                        NewRow["TaxPer"] = CalPer;
                        dtTaxDet.Rows.Add(NewRow);

                     
                    }


                    else
                    {
                        // flg is the SrNo of the existing row for this tax code, which is also its
                        // row index. The line's basic, tax and cess amounts are added onto that
                        // row.
                        int flg = dtTaxDet.AsEnumerable().Where(d => d["TaxCode"].ToString() == CodeTax).Select(d => Convert.ToInt32(d["SrNo"])).First();
                        dtTaxDet.Rows[flg]["TaxOnAmt"] = Convert.ToDecimal(dtTaxDet.Rows[flg]["TaxOnAmt"]) + Basic;   
                        dtTaxDet.Rows[flg]["TaxAmt"] = Convert.ToDecimal(dtTaxDet.Rows[flg]["TaxAmt"]) + CessPer;
                        dtTaxDet.Rows[flg]["CessAmt"] = Convert.ToDecimal(dtTaxDet.Rows[flg]["CessAmt"]) + CessAmt;

                    }

                    // The insert gives no column list, so its values must follow tSale Detail's
                    // column order exactly. OleDb binds "?" placeholders by position and ignores
                    // parameter names, so the eight AddWithValue calls below must stay in the same
                    // order as the eight "?" marks. The line number i + 1 starts at 1.
                    SQL = " Insert into tSaleDetail values ('"
                        + GeneralClass.CompID + "','" + "Retail" + "',"
                        + "?, ?," + (i + 1) + ",'"
                        + PrdCode + "', ?"
                        + ",'" + AppCode + "','" + ExpCode + "', ?,   "
                        + GatePass + ", "
                        + UseTax + " , "
                        + "?, "
                        + "?,  "
                        + CalcAmt + ",'"
                        + StMan + "'," + 0 + ",'"
                        + CodeTax + "'," + CessPer + ", '"
                        + AgCode + "','" + AgCom + "', "
                        + Math.Round(Basic, 2) + ",  "
                        + Excise + ", "
                        + MixQty + ", "
                        + PackQty + ", '"
                        + StorCode + "',  "
                        + FRate + ","
                        + FreeQty + ",'"
                        + AdType + "', '"
                        + GeneralClass.FnYrCode + "','"
                        + Is_Pur + "', "
                        + "?,   "
                        + "?, '"
                        + AdRef + "', '"
                        + GatePass + "',  "
                        + UrNo + " , "
                        + FreeQty + ", "
                        + TotQty + ",   "
                        + BoxQty + ", "
                        + CessAmt + ", "
                        + EdCess + ",   "
                        + HSCess + " ,'"
                        + AgGodn + "',   "
                        + CessVal + ", '"
                        + AdMn + "') ";

                    cmdSave.CommandText = SQL;
                    cmdSave.Parameters.Clear();
                    cmdSave.Parameters.AddWithValue("@InvoiceNo", InvoiceNo);
                    cmdSave.Parameters.AddWithValue("@OrderID", dtSaleCh.Rows[i]["OrderID"].ToString().Trim());
                    cmdSave.Parameters.AddWithValue("@BatchNo", dtSaleCh.Rows[i]["ProBatchNo"].ToString().Trim());
                    cmdSave.Parameters.AddWithValue("@OrderQty", dtSaleCh.Rows[i]["OrderQty"]);
                    cmdSave.Parameters.AddWithValue("@MRP", dtSaleCh.Rows[i]["MRP"]);
                    cmdSave.Parameters.AddWithValue("@OrderRate", dtSaleCh.Rows[i]["OrderRate"]);
                    cmdSave.Parameters.AddWithValue("@PurRate", dtSaleCh.Rows[i]["PurRate"]);
                    // PurRate is bound twice because two placeholders in the statement take the
                    // purchase rate.
                    cmdSave.Parameters.AddWithValue("@PurRate2", dtSaleCh.Rows[i]["PurRate"]);
                    cmdSave.ExecuteNonQuery();

                    decimal varQty;

                    // The line quantity is added into TotBillQty, and the total is stored in the
                    // tSale header.
                    varQty = Convert.ToDecimal(dtSaleCh.Rows[i]["OrderQty"]);
                    TotBillQty = TotBillQty + varQty;

                    // ** Logged in Product Ledger *** 27/08
                    AcTranType = "Sale";
                    // Writes one product-ledger row per sale line. The row holds 0, the sold
                    // quantity and its negative, and uses "Sale" as both transaction type fields.
                    // Its six placeholders are matched, in order, by invoice, batch, purchase
                    // rate, sale rate, purchase rate again and MRP.
                    SQL = " Insert into tProductLedger values ( '"
                        + GeneralClass.CompID + "','"
                        + PrdCode + "', "
                        + "?,'"
                        + BillDt + "',"
                        + 0 + "," + varQty + " ,"
                        + -varQty + ","
                        + "?, '"
                        + AppCode + "', '" + ExpCode + "',"
                        + "?,"
                        + "?,   "
                        + "?,"
                        + "?,'"
                        + StMan + "','"
                        + AcTranType + "', '"
                        + AcTranType + "','"
                        + StorCode + "','"
                        + AdRef + "','"
                        + GeneralClass.FnYrCode + "')";

                    cmdSave.CommandText = SQL;
                    cmdSave.Parameters.Clear();
                    cmdSave.Parameters.AddWithValue("@InvoiceNo", InvoiceNo);
                    cmdSave.Parameters.AddWithValue("@BatchNo", dtSaleCh.Rows[i]["ProBatchNo"].ToString().Trim());
                    cmdSave.Parameters.AddWithValue("@PurRate", dtSaleCh.Rows[i]["PurRate"]);
                    cmdSave.Parameters.AddWithValue("@SaleRate", dtSaleCh.Rows[i]["SaleRate"]);
                    cmdSave.Parameters.AddWithValue("@PurRate2", dtSaleCh.Rows[i]["PurRate"]);
                    cmdSave.Parameters.AddWithValue("@MRP", dtSaleCh.Rows[i]["MRP"]);
                    cmdSave.ExecuteNonQuery();

                    // ** Saving in Product Serial Detail Table 

                    if (GeneralClass.SaleDetailOnRetailReqrd == "True")
                    {
                        // Records each line's product, batch and quantity in the serial table. The
                        // remaining columns are fixed as zero, empty and a 1900-01-01 date.
                        SQL = " Insert Into tSaleDetailSerialOnRetail Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "',?,  '" + PrdCode + "', ?, " + varQty + ", 0,'','1900-01-01' ) ";

                        cmdSave.CommandText = SQL;
                        cmdSave.Parameters.Clear();
                        cmdSave.Parameters.AddWithValue("@InvoiceNo", InvoiceNo);
                        cmdSave.Parameters.AddWithValue("@BatchNo", dtSaleCh.Rows[i]["ProBatchNo"].ToString().Trim());
                        cmdSave.ExecuteNonQuery();
                    }

                }

                // Both calls run inside the bill's open transaction, after all lines are written
                // and dtTaxDet is complete for this bill.
                SaleTaxExcSaveGST(InvoiceNo, BillDt);

                // PosPrintFile is still empty at this point. It receives the party code only after
                // this call.
                SaleParLedSAVE(InvoiceNo, BillDt, PosPrintFile, NetPayAmt, T4);

                String PartyCode = GeneralClass.CashSaleLedgerCode;
                PosPrintFile = PartyCode;

                String Narr = " Ag.Sale Bill No. " + InvoiceNo;
                AcTranType = "Receipt Ag. Sale";
                // Posts a "Receipt Ag. Sale" entry for the full net amount against the cash-sale
                // ledger. Both placeholders receive the invoice number, one as the bill number and
                // one as the reference.
                SQL = " Insert into tPartyLedger values ( '"
                        + GeneralClass.CompID + "','"
                        + AcTranType + "','"
                        + PartyCode + "',"
                        + "?, '"
                        + 0 + "',"
                        + "?,'" + BillDt + "'," + 0 + "," + 0 + "," + 0 + ", "
                        + NetPayAmt + ",'"
                        + GeneralClass.FnYrCode + "')";

                cmdSave.CommandText = SQL;
                cmdSave.Parameters.Clear();
                cmdSave.Parameters.AddWithValue("@InvoiceNo", InvoiceNo);
                cmdSave.Parameters.AddWithValue("@RefNo", InvoiceNo);
                cmdSave.ExecuteNonQuery();


                decimal CashAmt = 0, ChequeAmt = 0;

                // The whole bill is recorded as paid in cash, and the cheque amount stays 0.
                CashAmt = NetPayAmt;
                int Not = 0;
                String Agst = "", Agcode = "", Agcomp = "";
                String AgstPrd = "", AgstGodn = "";
                String SaleTax = "UNREGISTERED";
                // The bill series is taken from whatever text the series combo box shows when
                // saving runs.
                String BillNo = cbBillSeries.Text;

                String CST_VAT;
                // A bill is Local when the company's state number equals the cash-sale ledger's
                // state number, and Central otherwise.
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                    CST_VAT = "Local";
                else
                    CST_VAT = "Central";

                String pName = dtSaleCh.Rows[0]["BillToPartyName"].ToString().Trim();
                // The three bill-to address lines are trimmed and joined with single spaces. Empty
                // lines still add their separating space.
                String pAdd = dtSaleCh.Rows[0]["BillToAddress1"].ToString().Trim() + ' ' + dtSaleCh.Rows[0]["BillToAddress2"].ToString().Trim()
                    + ' ' + dtSaleCh.Rows[0]["BillToAddress3"].ToString().Trim();
                String pPhNo = dtSaleCh.Rows[0]["BillToMobileNo"].ToString().Trim();
                String BnkCode = "";
                decimal ChqAmt = 0;
                decimal CrLimit = 0;

                // Writes the bill header, again with no column list, so column order matters. Its
                // eight placeholders are filled in order by payment type, invoice number, order
                // id, delivery charges, party name, address, bill series and phone number. The
                // amounts T4, T1, T2, T5 and T3, the net amount, the total quantity and the cash
                // amount are spliced in as literals.
                SQL = " Insert into tSale values ( '"
                        + GeneralClass.CompID + "',"
                        + SrNoForDgv + ",'"
                        + "Retail" + "', "
                        + "?, "
                        + "?,'" + BillDt + "','"
                        + PartyCode + "',"
                        + "?"
                        + ",  '" + Convert.ToDateTime(dtSaleCh.Rows[0]["OrderDate"]).ToString("yyyy-MM-dd") + "' ,'', '"
                        + BillDt + "','"//PaymentDate
                        + Agst + "','','"
                        + 0 + "','"
                        + 0 + "','','"
                        + BillDt + "', '', "
                        + 0 + ","
                        + T4 + ","
                        + T1 + ","
                        + 0 + ",  "
                        + T2 + ","
                        + "?,"
                        + 0 + ", "
                        + 0 + ","
                        + T5 + ","
                        + NetPayAmt + ", '','"
                        + Agcode + "','','','',"
                        + "?, "
                        + "?,"
                        + "?,'"
                        + CST_VAT + "','"
                        + Agcomp + "','"
                        + BillDt + "','', "
                        + "?,"
                        + CrLimit + ", "
                        + 0 + ","
                        + 0 + " ,'"
                        + GeneralClass.FnYrCode + "','"
                        + AgstPrd + "', '',"
                        + 0 + " ,"
                        + TotBillQty + ","
                        + ChqAmt + ",'"
                        + BnkCode + "', '"
                        + BillDt + "','"
                        + UnitCode + "', "
                        + 0 + ", "
                        + CashAmt + ", "
                        + ChequeAmt + ",   '"
                        + BillDt + "', "
                        + 0 + ", "
                        + 0 + ", "
                        + 0 + ",    "
                        + 0 + ","
                        + 0 + ","
                        + 0 + ",'"
                        + SaleTax + "',"
                        + T3 + ", '','"
                        + BillDt + "','"
                        + AgstGodn + "' ,  '"
                        + BillDt + "', '"
                        + BillDt + "',  '"
                        + BillDt + "', '', '',  '','', '', '', '', "
                        + Not + " ) ";

                cmdSave.CommandText = SQL;
                cmdSave.Parameters.Clear();
                cmdSave.Parameters.AddWithValue("@PaymentType", dtSaleCh.Rows[0]["PaymentType"].ToString().Trim());
                cmdSave.Parameters.AddWithValue("@InvoiceNo", InvoiceNo);
                cmdSave.Parameters.AddWithValue("@OrderID", dtSaleCh.Rows[0]["OrderID"].ToString().Trim());
                cmdSave.Parameters.AddWithValue("@DelCharges", dtSaleCh.Rows[0]["DelCharges"]);
                cmdSave.Parameters.AddWithValue("@PartyName", pName);
                cmdSave.Parameters.AddWithValue("@PartyAddress", pAdd);
                cmdSave.Parameters.AddWithValue("@BillSeries", BillNo);
                cmdSave.Parameters.AddWithValue("@PhoneNo", pPhNo);
                cmdSave.ExecuteNonQuery();
                // The commit happens only after every insert for this bill has succeeded, so the
                // bill is saved either completely or not at all.
                OlTrSave.Commit();
                }
                catch (Exception)
                {
                    OlTrSave.Rollback();
                    throw;
                }
                // A bill number is added to the list only after its commit. The list ends with a
                // trailing comma, for example "101,102,".
                InvoiceList = InvoiceList + InvoiceNo + ",";
            }

            // InvoiceList is empty only when the filtered list had no bills, because any failed
            // bill rethrows before this point is reached.
            if (InvoiceList != "")
            {
                MessageBox.Show("Invoice No. '" + InvoiceList + "' \n\n Saved From Online Data !! ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            else
            {
                MessageBox.Show("No Data Saved from Online !! ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

       


        /// <summary>
        /// Matches the exact trimmed item text. Only the first two modes load data; "Generate
        /// Merchant Bills" just reveals its button and the bill series and moves focus to the
        /// from-date picker.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbType.Text.Trim().Equals("Current Stocks for Upload"))
            {
                Old_ShowDataForUpload();
                btnUploadStocks.Visible = true;
                btnSaveBillsFromOnline.Visible = false;
                lblBillSeries.Visible = false;
                cbBillSeries.Visible = false;
            }
            else if (cbType.Text.Trim().Equals("Show Bills To Save"))
            {
                old_ShowBillsFromOnlineServer();
                btnSaveBillsFromOnline.Visible = true;
                btnUploadStocks.Visible = false;
                lblBillSeries.Visible = true;
                cbBillSeries.Visible = true;
            }
            else if (cbType.Text.Trim().Equals("Generate Merchant Bills"))
            {
                btnMerchantBills.Visible = true;
                 btnSaveBillsFromOnline.Visible = false;
                btnUploadStocks.Visible = false;
                lblBillSeries.Visible = true;
                cbBillSeries.Visible = true;
                dtpBillsFrom.Focus();


            }
        }

        /// <summary>
        /// The success message appears once the upload call returns. If that call throws, the
        /// exception escapes this handler and no message is shown.
        /// </summary>
        private void btnUploadStocks_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Do You Want To Upload Data Online ??", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                ShowDataForUploadAndUploadAlsoNew();

                MessageBox.Show("Stocks Uploaded !! ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        }
   
}
