/*
 * Copies the purchase bill shown on this sale form into the purchases of the company and financial
 * year held in PurCompId and PurFnYrCd. SavePurchaseInAnotherBranch first loads the purchase tax
 * masters and keeps only GST or only non-GST heads. It then works out the next purchase serial and
 * inward number from tPurchase and mSeries. Inside one OleDb transaction on GeneralClass.con it
 * writes the tPurchase header, the item rows with their product-ledger rows (or hands product
 * codes to SerialNosInsert), the party-ledger postings for bill, discount, round-off, charges and
 * taxes, and the tax and excise breakup rows. An exception during those writes shows its message
 * and rolls everything back, so the rows are stored together or not at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Sql;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Security.Cryptography;
namespace DRATAVIO
{
    public partial class frmSale : Form
    {

        #region GST PURCHASE SAVE CODING IN OTHER BRANCH
        /// <summary>
        /// Returns nothing; its result is the committed rows plus a message box. It reads dgv1,
        /// dgvTaxDetails, dgvExciseDetails, the total text boxes, the combos and fields such as
        /// CodeParty, DiscCode, RoffCode, the Date* strings and the dt* master tables, so these
        /// must be filled before the call. As it goes it overwrites the shared fields SQL,
        /// PurInwrdNo, AcTranType, CodeTax, CodeExcise, Mfg, Exp and StrCode.
        /// </summary>
        private void SavePurchaseInAnotherBranch()
        {

            // When JointMastersReqrd is exactly "False", purchase tax rows of every company are
            // read. Any other value limits them to GeneralClass.CompID, the logged-in company
            // rather than PurCompId. Rows come out ordered by TaxName descending.
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax from mTax where TaxType='Purchase' Order by TaxName desc";
            else SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax from mTax where TaxType='Purchase' and CompId='" + GeneralClass.CompID + "' Order by TaxName desc";

            // dtTaxMasForPurc is later searched by TaxPer to turn a percentage into a purchase
            // TaxCode and its Amount and Tax ledger codes. It therefore needs a row for each
            // percentage used on the bill, or First() throws.
            dtTaxMasForPurc = SelectionQuery(SQL);


            #region For GST Tax
            // Rows are removed while looping, so after each RemoveAt the index steps back to
            // re-examine the row that slid into position i. Example under the GST pattern with
            // A-GST, VAT, B-GST: VAT at index 1 is removed, and index 1 is checked again, now
            // holding B-GST, which stays.
            for (int i = 0; i < dtTaxMasForPurc.Rows.Count; i++)
            {
                // Under the GST pattern only names containing "GST" remain; under any other
                // pattern those names are dropped. Contains is case-sensitive, so "gst" in a name
                // does not count.
                if (GeneralClass.TaxPattern == "GST")
                {
                    if (dtTaxMasForPurc.Rows[i]["TaxName"].ToString().Contains("GST") == false)
                    {
                        dtTaxMasForPurc.Rows.RemoveAt(i);
                        i--;
                    }
                }
                else
                {
                    if (dtTaxMasForPurc.Rows[i]["TaxName"].ToString().Contains("GST") == true)
                    {
                        dtTaxMasForPurc.Rows.RemoveAt(i);
                        i--;
                    }
                }
            }
            #endregion

            #region  Purchase  Number
            // PurSNo is the numeric serial and PurInwrdNo the formatted inward number; both key
            // every row written below.
            string PurSNo = "";
            PurInwrdNo = "";
            string Type = "Purchase";
            // max(PurSno)+1 over the target company and year gives the next serial. With no
            // purchases yet, max is NULL and the cell holds DBNull, which selects the first-number
            // branch below.
            string SqlMaxId = "Select max(PurSno)+1 as maxid from tPurchase where CompId='" + PurCompId + "' and FnYrCode='" + PurFnYrCd + "' ";
            DataTable DtPurInwrdNo = new DataTable();
            DtPurInwrdNo = SelectionQuery(SqlMaxId);

            // Columns are read by position later: 0 Prefix, 1 Suffix, 2 Digit, 3 Starting, 4
            // Preview.
            string SqlSeries = "Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='" + Type + "' and CompID='" + PurCompId + "'  and FnYrCode='" + PurFnYrCd + "' ";
            DataTable dt7 = new DataTable();
            dt7 = SelectionQuery(SqlSeries);
            // First purchase of the year: the serial is Starting and the inward number is the
            // stored Preview text, used as is. If no mSeries row exists, both stay empty.
            if (DtPurInwrdNo.Rows[0][0] is DBNull)
            {
                string SeriesStart;
                // Starting is read again through GeneralClass.FindCode and stored in the result
                // cell as an int. A non-numeric value makes Convert.ToInt32 throw here, before any
                // transaction is opened.
                SeriesStart = GeneralClass.FindCode("Select starting from mSeries where Type='" + Type + "' and CompId='" + PurCompId + "' and FnYrCode='" + PurFnYrCd + "' ", "mSeries");
                DtPurInwrdNo.Rows[0][0] = Convert.ToInt32(SeriesStart);
                if (dt7.Rows.Count > 0)
                {
                    PurInwrdNo = dt7.Rows[0][4].ToString();
                    PurSNo = dt7.Rows[0][3].ToString();
                }
            }
            else
            {
                // Later purchases: GeneralClass.makeSeries builds the inward number from the
                // series prefix, suffix, digit count and the next serial. For example, with
                // max(PurSno) = 41, 42 is passed in and also kept as PurSNo. This path reads
                // dt7.Rows[0] with no count check, so a series row must exist for the target
                // company and year.
                PurInwrdNo = GeneralClass.makeSeries(dt7.Rows[0][0].ToString(), dt7.Rows[0][1].ToString(), dt7.Rows[0][2].ToString(), Convert.ToInt32(DtPurInwrdNo.Rows[0][0]));
                PurSNo = DtPurInwrdNo.Rows[0][0].ToString();
            }

            #endregion


            // Everything from here to Commit shares one transaction: the header, detail, ledger
            // and breakup inserts succeed or fail together.
            try
            {
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand command = new OleDbCommand();
                command.Connection = GeneralClass.con;
                // One command is bound once to the connection and the open transaction and reused
                // for every insert. OleDb needs a command on a connection with a pending
                // transaction to carry that transaction, so each reuse only swaps CommandText and
                // parameters.
                command.Transaction = OlTrSave;
                // No column list is given, so the value list must follow tPurchase's column order
                // exactly. There are eight ? placeholders, and OleDb binds ? by position, not by
                // name. The parameters below must therefore stay in the order InvoiceNo, OrderNo,
                // ChallanNo, WayBill, Case, Weight, LRNo, Remarks. Convert.ToDecimal on an empty
                // or non-numeric text box throws here, which rolls the save back.
                SQL = " Insert Into tPurchase Values ('" + PurCompId + "'," + PurSNo + ",'" + PurInwrdNo + "','" + DateInvoice + "',?, '" + DateInvoice + "' ,'" + CodeParty + "',?,'" + DateOrder + "',?,'" + DateChallan + "','" + CodeTpt + "', ?,?,?,?,'" + DateLR + "',?,  " + Convert.ToDecimal(txtDiscountPer.Text) + "," + Convert.ToDecimal(txtDiscountBill.Text) + "," + Convert.ToDecimal(txtTotalAmount.Text) + " ," + Convert.ToDecimal(txtExcise.Text) + "," + Convert.ToDecimal(txtTax.Text) + "," + Convert.ToDecimal(txtFreight.Text) + ",  " + Convert.ToDecimal(txtOther.Text) + "," + Convert.ToDecimal(txtMisc.Text) + "," + Convert.ToDecimal(txtRound.Text) + "," + Convert.ToDecimal(txtGrand.Text) + ",'" + ExciseCode + "', '" + TaxCode + "','" + FreightCode + "', '" + OtherCode + "','" + MiscCode + "', 'Local','" + DateInvoice + "'," + 0 + "," + Convert.ToDecimal(txtTotalQty.Text) + ",'" + PurFnYrCd + "','Purchase',  " + 0 + "," + 0 + "," + 0 + "," + 0 + "," + 0 + ",''," + 0 + ")";
                command.CommandText = SQL;
                // Clear runs before every statement because the reused command keeps its
                // parameters between executions; leftovers would bind to the next statement's
                // placeholders.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                command.Parameters.AddWithValue("@OrderNo", txtOrderNo.Text);
                command.Parameters.AddWithValue("@ChallanNo", txtChallanNo.Text);
                command.Parameters.AddWithValue("@WayBill", txtWayBill.Text);
                command.Parameters.AddWithValue("@Case", txtCase.Text);
                command.Parameters.AddWithValue("@Weight", txtWeight.Text);
                command.Parameters.AddWithValue("@LRNo", txtLRNo.Text);
                command.Parameters.AddWithValue("@Remarks", txtRemarks.Text);
                command.ExecuteNonQuery();
                #region Table Purchase Detail
                // With serial numbers enabled, item rows are written by SerialNosInsert through
                // the same command, and so inside the same transaction. The detail and
                // product-ledger inserts of the else branch are then skipped.
                if (GeneralClass.SerialNosReqrd == "True")
                {

                    #region Serial No
                    command.Parameters.Clear();
                    SerialNosInsert productWriter = new SerialNosInsert();
                    productWriter.cmd = command;
                    // The writer receives the transactional command and a reference to this form,
                    // whose grid and fields it can then read.
                    productWriter.frmObj = this;
                    List<string> prdCodes = new List<string>();

                    // The final grid row is left out, as in the non-serial loop. Every included
                    // row needs a non-null DcPrdCode value, or ToString throws.
                    for (int rowIdx = 0; rowIdx < dgv1.RowCount - 1; rowIdx++)
                    {
                        prdCodes.Add(dgv1.Rows[rowIdx].Cells["DcPrdCode"].Value.ToString());
                    }

                    // Duplicate codes collapse, so A, B, A becomes A, B and GetProductData runs
                    // once per distinct product.
                    prdCodes = prdCodes.Distinct().ToList();
                    // Both writer counters start at 0 before the per-product calls.
                    productWriter.RwNo = 0;
                    productWriter.SrNoSerEnt = 0;
                    prdCodes.ForEach(productWriter.GetProductData);
                    #endregion

                }
                else
                {

                    // Without serial numbers, each grid row except the last is written, and rows
                    // whose DcSr cell is null are skipped.
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        if (dgv1.Rows[i].Cells["DcSr"].Value != null)
                        {
                            // The shared code and date fields are reset for each row. A value left
                            // by the previous row is then not carried over when a lookup below is
                            // skipped. Mfg and Exp must start empty because the date checks
                            // compare against them.
                            CodeExcise = ""; CodeTax = ""; Mfg = ""; Exp = ""; StrCode = ""; string CodeMfg = "";
                            #region Store Disc And Vat   wise Product Discount

                            #region Product Tax
                            // Under product-wise tax, each row's tax head comes from its own
                            // category: TaxIGSTCat gives a percentage via dtTaxMasters, and that
                            // percentage picks the purchase TaxCode. Percentages are compared as
                            // strings, so both tables must render a value the same way. Any
                            // First() without a match throws and rolls back the save. Under other
                            // tax types, CodeTax and CodeExcise stay empty for the detail row.
                            if (GeneralClass.CompTaxType == "PROD")
                            {

                                string TxPr = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == dgv1.Rows[i].Cells["TaxIGSTCat"].Value.ToString()).Select(d => d["TaxPer"]).First().ToString();
                                CodeTax = dtTaxMasForPurc.AsEnumerable().Where(r => r["TaxPer"].ToString() == TxPr).Select(d => d["TaxCode"]).First().ToString();
                                CodeExcise = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == dgv1.Rows[i].Cells["DcExcCat"].Value.ToString()).Select(d => d["ExcCode"]).First().ToString();
                            }
                            #endregion

                            #region Validation for Void date
                            // Mfg was just emptied, so this tests whether the cell text is empty;
                            // an empty cell stores 1900/01/01.
                            if (dgv1.Rows[i].Cells["DcMfgDate"].Value.ToString().CompareTo(Mfg) == 0) Mfg = "1900/01/01";
                            else
                            {
                                // A 7-character value such as 03/yyyy becomes yyyy/03/1, taking
                                // characters 3–6 as the year and 0–1 as the month. Any other
                                // length is read as a one-digit month, so 3/yyyy becomes yyyy/3/1.
                                // Values shorter than six characters make Substring throw.
                                if (dgv1.Rows[i].Cells["DcMfgDate"].Value.ToString().Length == 7)
                                {
                                    Mfg = dgv1.Rows[i].Cells["DcMfgDate"].Value.ToString().Substring(3, 4) + "/" + dgv1.Rows[i].Cells["DcMfgDate"].Value.ToString().Substring(0, 2) + "/" + "1";

                                }
                                else
                                {
                                    Mfg = dgv1.Rows[i].Cells["DcMfgDate"].Value.ToString().Substring(2, 4) + "/" + dgv1.Rows[i].Cells["DcMfgDate"].Value.ToString().Substring(0, 1) + "/" + "1";

                                }
                            }
                            // Expiry uses the same parsing with day 28, and an empty cell stores
                            // 1900/01/28.
                            if (dgv1.Rows[i].Cells["DcExpDate"].Value.ToString().CompareTo(Exp) == 0) Exp = "1900/01/28";
                            else
                            {
                                if (dgv1.Rows[i].Cells["DcExpDate"].Value.ToString().Length == 7)
                                {
                                    Exp = dgv1.Rows[i].Cells["DcExpDate"].Value.ToString().Substring(3, 4) + "/" + dgv1.Rows[i].Cells["DcExpDate"].Value.ToString().Substring(0, 2) + "/" + "28";
                                }
                                else
                                {
                                    Exp = dgv1.Rows[i].Cells["DcExpDate"].Value.ToString().Substring(2, 4) + "/" + dgv1.Rows[i].Cells["DcExpDate"].Value.ToString().Substring(0, 1) + "/" + "28";
                                }
                            }
                            #endregion

                            // Manufacturer and store codes are looked up only for non-blank names;
                            // a blank leaves the code empty. A non-blank name missing from
                            // dtCompanyMfg or dtStores makes First() throw.
                            if (dgv1.Rows[i].Cells["DcPurMfgBy"].Value.ToString().Trim() != "")
                            {
                                CodeMfg = dtCompanyMfg.AsEnumerable().Where(r => (r["ComMfgName"].ToString()) == dgv1.Rows[i].Cells["DcPurMfgBy"].Value.ToString()).Select(d => d["ComMfgCode"]).First().ToString();
                            }


                            if (dgv1.Rows[i].Cells["DcStore"].Value.ToString().Trim() != "")
                            {
                                StrCode = dtStores.AsEnumerable().Where(r => r["Store"].ToString() == dgv1.Rows[i].Cells["DcStore"].Value.ToString()).Select(d => d["StorCode"]).First().ToString();
                            }



                            // Detail row with eight positional ?s, bound in order: product code,
                            // batch, Mfg, Exp, Remark1, Remark2, free quantity, second quantity.
                            // DcFree also appears earlier as a literal decimal. Convert.ToDecimal
                            // turns a null cell into 0, but non-numeric text throws.
                            SQL = " Insert into tPurchaseDetail values ('" + PurCompId + "','" + PurInwrdNo + "', ' '," + Convert.ToDecimal(dgv1.Rows[i].Cells["DcSr"].Value) + ",?, ?,?, ?," + Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) + ",   " + Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value) + "," + Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc"].Value) + ", " + Convert.ToDecimal(dgv1.Rows[i].Cells["DcMrp"].Value) + ",  " + Convert.ToDecimal(dgv1.Rows[i].Cells["DcRates"].Value) + ", " + Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) + ",'" + CodeExcise + "'," + Convert.ToDecimal(dgv1.Rows[i].Cells["DcExciseAmt"].Value) + ", '" + CodeTax + "'," + Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value) + ",?, ?, " + Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmtt"].Value) + "," + Convert.ToDecimal(dgv1.Rows[i].Cells["DcExcAmtt"].Value) + ",  " + 0 + "," + 0 + ",'" + CodeMfg + "', " + 0 + " ," + 0 + " ,'Local','" + StrCode + "', ?,?,  " + Convert.ToDecimal(dgv1.Rows[i].Cells["DcDiscRs"].Value) + ",'" + PurFnYrCd + "', " + 0 + "," + 0 + ",'Purchase'," + 0 + ", " + 0 + ", " + 0 + ")";
                            command.CommandText = SQL;
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@PrdCode", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                            command.Parameters.AddWithValue("@BatchNo", dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim());
                            command.Parameters.AddWithValue("@MfgDate", Mfg);
                            command.Parameters.AddWithValue("@ExpDate", Exp);
                            command.Parameters.AddWithValue("@Remark1", dgv1.Rows[i].Cells["DcRemark1"].Value.ToString());
                            command.Parameters.AddWithValue("@Remark2", dgv1.Rows[i].Cells["DcRemark2"].Value.ToString());
                            command.Parameters.AddWithValue("@FreeQty", dgv1.Rows[i].Cells["DcFree"].Value.ToString().Trim());
                            command.Parameters.AddWithValue("@Qty2", dgv1.Rows[i].Cells["DcQty2"].Value.ToString().Trim());
                            command.ExecuteNonQuery();

                            #region for Product Ledger

                            // Product-ledger rows carry the type "Purchase"; the party-ledger
                            // section sets it again before use.
                            AcTranType = "Purchase";

                            // QtyBox of the product in dtProdMast is the pack factor, matched on
                            // trimmed product codes; a product absent from dtProdMast makes
                            // First() throw.
                            decimal PackUnitFactor = Convert.ToDecimal(dtProdMast.AsEnumerable().Where(d => d["ProdCode"].ToString().Trim() == dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim()).Select(d => d["QtyBox"]).First());
                            decimal nQty = 0;
                            // With a second unit, the ledger quantity is quantity times pack
                            // factor plus free: quantity 2, factor 12, free 3 gives 27. Otherwise
                            // the quantity alone is used and free goods are not added.
                            if (GeneralClass.SecondUnitReqrd == "True")
                                nQty = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * PackUnitFactor + Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value);
                            else
                                nQty = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value);
                            // DcrecQty holds the row's DcPurCost and is written right after the
                            // two rate columns.
                            decimal DcrecQty = Convert.ToDecimal(dgv1.Rows[i].Cells["DcPurCost"].Value);


                            // Ledger row: nQty appears twice with 0 between them, the rate appears
                            // twice, and cost and MRP follow. Product, batch, Mfg and Exp bind to
                            // the four ?s in that order. The dates are the same converted strings
                            // as in the detail row, so both tables carry matching dates.
                            SQL = " Insert into tProductLedger values ( '" + PurCompId + "',?, '" + PurInwrdNo + "','" + DateInvoice + "'," + nQty + "," + 0 + "," + nQty + ",?, ?, ?," + Convert.ToDecimal(dgv1.Rows[i].Cells["DcRates"].Value) + ", " + Convert.ToDecimal(dgv1.Rows[i].Cells["DcRates"].Value) + "," + DcrecQty + ",  " + Convert.ToDecimal(dgv1.Rows[i].Cells["DcMrp"].Value) + ",'" + CodeParty + "','" + AcTranType + "','" + AcTranType + "','" + StrCode + "', '" + CodeMfg + "','" + PurFnYrCd + "')";
                            command.CommandText = SQL;
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@PrdCode", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                            command.Parameters.AddWithValue("@BatchNo", dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim());
                            command.Parameters.AddWithValue("@MfgDate", Mfg);
                            command.Parameters.AddWithValue("@ExpDate", Exp);
                            command.ExecuteNonQuery();

                            #endregion



                        }
                    }


                    #endregion
                }
                #endregion
                #region Table Party Ledger ( Type : Purchase )

                // The party gets the grand total in the first amount column. The 0.00 literals are
                // doubles and concatenate as 0.
                AcTranType = "Purchase";
                SQL = " Insert into tPartyLedger values ('" + PurCompId + "','" + AcTranType + "','" + CodeParty + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "'," + Convert.ToDecimal(txtGrand.Text) + "," + 0.00 + "," + 0.00 + ", " + 0.00 + ",'" + PurFnYrCd + "') ";
                command.CommandText = SQL;
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                command.ExecuteNonQuery();

                #endregion

                #region  Table Party Ledger Bill ( For Bill by Bill )

                // Bill-by-bill parties also get a tParLedgBillAdjust row that reuses AcTranType,
                // still "Purchase" from above, and carries the grand total twice. The due date is
                // the invoice date plus txtDueDays, written as yyyy-MM-dd; for example, 30 due
                // days gives a date 30 days later. Convert.ToInt16 throws on empty or non-numeric
                // days, rolling back.
                if (BalType.CompareTo("Bill By Bill") == 0)
                {
                    DateTime returnDate = dtpInvoiceDate.Value.AddDays(Convert.ToInt16(txtDueDays.Text));
                    SQL = " Insert into tParLedgBillAdjust values ('" + PurCompId + "','" + AcTranType + "','" + CodeParty + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "'," + Convert.ToDecimal(txtGrand.Text) + "," + 0.00 + ", ?,' ', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "', '" + PurFnYrCd + "'," + Convert.ToDecimal(txtGrand.Text) + ",'" + returnDate.ToString("yyyy-MM-dd") + "') ";
                    command.CommandText = SQL;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                    // The narration is the invoice number, " Dt. ", then day-month-year without
                    // zero padding, so day 5 of month 3 gives 5-3-year. The second ? takes it
                    // after the invoice number.
                    command.Parameters.AddWithValue("@Narration", txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year);
                    command.ExecuteNonQuery();
                }
                #endregion
                #region Table Party Ledger ( Type : Disc on Purchase)

                // The bill discount posts to DiscCode in the third amount column and is written
                // even when it is zero.
                AcTranType = "Disc on Purchase";
                SQL = " Insert into tPartyLedger values ('" + PurCompId + "','" + AcTranType + "','" + DiscCode + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "'," + 0.00 + "," + 0.00 + ", " + Convert.ToDecimal(txtDiscountBill.Text) + "," + 0.00 + ",'" + PurFnYrCd + "') ";
                command.CommandText = SQL;
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                command.ExecuteNonQuery();
                #endregion
                #region Table Party Ledger ( Type : Round Off )
                // Round-off posts to RoffCode in the fourth amount column; a negative txtRound is
                // written as a negative number.
                AcTranType = "Round Off";
                SQL = " Insert into tPartyLedger values ('" + PurCompId + "','" + AcTranType + "','" + RoffCode + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "'," + 0.00 + "," + 0.00 + "," + 0.00 + ",  " + Convert.ToDecimal(txtRound.Text) + ",'" + PurFnYrCd + "') ";
                command.CommandText = SQL;
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                command.ExecuteNonQuery();
                #endregion

                #region Table Party Ledger ( Purchase wrb ,TO POST ENTRY IN WRB AS ADDHIBHAR CASE)

                // For company type WRB only, two rows post to the Adhibhar and Assessment ledger
                // codes held in GeneralClass. dt and df are set to 0 and never changed, so both
                // rows carry zero in the third amount column.
                if (GeneralClass.CompType == "WRB")
                {
                    float dt; float df; string CodeHeadWrb;

                    dt = 0;
                    AcTranType = "Adhibhar on Purchase";
                    CodeHeadWrb = GeneralClass.AdhibharWrbLedgerCode;
                    SQL = " Insert into tPartyLedger values ('" + PurCompId + "','" + AcTranType + "','" + CodeHeadWrb + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "'," + 0.00 + "," + 0.00 + ",  " + dt + "," + 0.00 + ",'" + PurFnYrCd + "') ";
                    command.CommandText = SQL;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                    command.ExecuteNonQuery();

                    df = 0;

                    AcTranType = "Assessment on Purchase";
                    CodeHeadWrb = GeneralClass.AssessmentWrbLedgerCode;
                    SQL = " Insert into tPartyLedger values ('" + PurCompId + "','" + AcTranType + "','" + CodeHeadWrb + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "'," + 0.00 + "," + 0.00 + ",  " + df + "," + 0.00 + ",'" + PurFnYrCd + "') ";
                    command.CommandText = SQL;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                    command.ExecuteNonQuery();
                }
                #endregion

                #region  Table Party Ledger ( Freight)
                // Freight posts only when a head is chosen and the amount is non-zero. The &&
                // stops before Convert.ToDecimal when the combo text is empty.
                if (cbFreight.Text != "" && Convert.ToDecimal(txtFreight.Text) != 0)
                {
                    AcTranType = "Freight (Purchase)";
                    SQL = " Insert into tPartyLedger values ('" + PurCompId + "','" + AcTranType + "','" + FreightCode + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "'," + 0.00 + "," + 0.00 + "," + 0.00 + ",  " + Convert.ToDecimal(txtFreight.Text) + ",'" + PurFnYrCd + "') ";
                    command.CommandText = SQL;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                    command.ExecuteNonQuery();
                }

                #endregion

                #region  Table Party Ledger ( Other )
                // The other charge always posts to OtherCode, even at zero. Non-WRB companies use
                // the type "Other (Purchase)" and WRB companies use "TCS on Purchase".
                if (GeneralClass.CompType != "WRB")
                {
                    AcTranType = "Other (Purchase)";
                    SQL = " Insert into tPartyLedger values ('" + PurCompId + "','" + AcTranType + "','" + OtherCode + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "'," + 0.00 + "," + 0.00 + "," + 0.00 + ", " + Convert.ToDecimal(txtOther.Text) + ",'" + PurFnYrCd + "' ) ";
                    command.CommandText = SQL;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                    command.ExecuteNonQuery();
                }
                else
                {
                    AcTranType = "TCS on Purchase";
                    SQL = " Insert into tPartyLedger values ('" + PurCompId + "','" + AcTranType + "','" + OtherCode + "',?,  '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "'," + 0.00 + "," + 0.00 + "," + 0.00 + ",  " + Convert.ToDecimal(txtOther.Text) + ",'" + PurFnYrCd + "' ) ";
                    command.CommandText = SQL;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                    command.ExecuteNonQuery();
                }
                #endregion


                #region  Table Party Ledger ( Misc)
                // Misc follows the freight rule: a chosen head and a non-zero amount are both
                // required.
                if (cbMisc.Text != "" && Convert.ToDecimal(txtMisc.Text) != 0)
                {
                    AcTranType = "Misc (Purchase)";
                    SQL = " Insert into tPartyLedger values ('" + PurCompId + "','" + AcTranType + "','" + MiscCode + "',?,  '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "'," + 0.00 + "," + 0.00 + "," + 0.00 + ", " + Convert.ToDecimal(txtMisc.Text) + ",'" + PurFnYrCd + "') ";
                    command.CommandText = SQL;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                    command.ExecuteNonQuery();
                }
                #endregion

                #region Table Party Ledger (  Type : Purchase Amount and Purchase Tax )
                // The CodeHead* and CodeTaxProd strings hold ledger codes taken from master
                // columns, not amounts.
                string CodeHeadProd, CodeTaxProd, CodeHeadTaxExcise, CodeHeadTaxExCess, CodeHeadTaxExHeCess;
                decimal TaxExc, TaxCs, TaxHc;
                // Product-wise tax posts rows per tax and excise category from the summary grids.
                // Any other tax type posts one pair for the bill's single tax head and one triple
                // for its excise head.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    #region For Product Type
                    // Every dgvTaxDetails row is visited, including the last, but only rows with a
                    // positive column 1 post. Column 0 is the category name, column 1 goes to the
                    // Amount head and column 2 to the Tax head.
                    for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                    {
                        if (Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                        {
                            // The category name leads to its percentage, and that percentage to
                            // the purchase master whose Amount and Tax columns give the two ledger
                            // codes. For example, a category at 12 finds the purchase head whose
                            // TaxPer is 12.
                            string TxPr = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["TaxPer"]).First().ToString();
                            CodeHeadProd = dtTaxMasForPurc.AsEnumerable().Where(p => p["TaxPer"].ToString() == (TxPr)).Select(d => d["Amount"]).First().ToString();
                            CodeTaxProd = dtTaxMasForPurc.AsEnumerable().Where(p => p["TaxPer"].ToString() == (TxPr)).Select(d => d["Tax"]).First().ToString();
                            Decimal TaxAmt; Decimal TaxPer;
                            TaxAmt = Convert.ToDecimal(0); TaxPer = Convert.ToDecimal(0);
                            TaxAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value);
                            TaxPer = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value);
                            // The type includes the grid's category name plus a trailing space and
                            // is bound as a parameter. The first ? is the type and the second the
                            // invoice number, so the Add order must stay as written.
                            AcTranType = "Purchase Amount " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values ('" + PurCompId + "',?,'" + CodeHeadProd + "',?,  '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + 0 + ", " + TaxAmt + ",'" + PurFnYrCd + "') ";
                            command.CommandText = SQL;
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@TranType", AcTranType);
                            command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                            command.ExecuteNonQuery();
                            AcTranType = "Purchase Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values ('" + PurCompId + "',?,'" + CodeTaxProd + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + 0 + ", " + TaxPer + ",'" + PurFnYrCd + "') ";
                            command.CommandText = SQL;
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@TranType", AcTranType);
                            command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                            command.ExecuteNonQuery();
                        }
                    }


                    #endregion

                    #region Table Party Ledger ( Type : Purchase Excise , Cess and HE Cess  )

                    // For each excise category with a positive amount, excise is amount times
                    // ExcisePer over 100, cess is 2% of that, and HE cess is 1%. Amount 1000 at 12
                    // gives 120, 2.4 and 1.2, each posted to the category's own ledger code.
                    for (int i = 0; i < dgvExciseDetails.RowCount; i++)
                    {
                        if (Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value) > 0)
                        {
                            CodeHeadTaxExcise = dtExcMasters.AsEnumerable().Where(a => a["ExciseName"].ToString() == (dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim())).Select(d => d["ExciseAmount"]).First().ToString();
                            CodeHeadTaxExCess = dtExcMasters.AsEnumerable().Where(a => a["ExciseName"].ToString() == (dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim())).Select(d => d["CessAmount"]).First().ToString();
                            CodeHeadTaxExHeCess = dtExcMasters.AsEnumerable().Where(a => a["ExciseName"].ToString() == (dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim())).Select(d => d["HECessAmount"]).First().ToString();
                            string TxPr = dtExcMasters.AsEnumerable().Where(a => a["ExciseName"].ToString() == (dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim())).Select(d => d["ExcisePer"]).First().ToString();
                            TaxExc = 0; TaxCs = 0; TaxHc = 0;
                            TaxExc = Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value.ToString().Trim()) * Convert.ToDecimal(TxPr) / 100;
                            TaxCs = TaxExc * Convert.ToDecimal(2) / 100; TaxHc = TaxExc * Convert.ToDecimal(1) / 100;
                            #region For Purchase Excise
                            AcTranType = "Purchase" + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values ('" + PurCompId + "',?,'" + CodeHeadTaxExcise + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + 0 + ",  " + TaxExc + ",'" + PurFnYrCd + "') ";
                            command.CommandText = SQL;
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@TranType", AcTranType);
                            command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                            command.ExecuteNonQuery();
                            #endregion
                            #region For Purchase Cess
                            AcTranType = "Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values ('" + PurCompId + "',?,'" + CodeHeadTaxExCess + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "',0,0,0,  " + TaxCs + ",'" + PurFnYrCd + "') ";
                            command.CommandText = SQL;
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@TranType", AcTranType);
                            command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                            command.ExecuteNonQuery();
                            #endregion
                            #region For Purchase HE Cess
                            AcTranType = "HE Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values ('" + PurCompId + "',?,'" + CodeHeadTaxExHeCess + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + 0 + ",  " + TaxHc + ",'" + PurFnYrCd + "') ";
                            command.CommandText = SQL;
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@TranType", AcTranType);
                            command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                            command.ExecuteNonQuery();
                            #endregion
                        }
                    }
                    #endregion

                    #region Store Tax Category wise Entry in Purchase Table
                    // Breakup rows stop one short of RowCount and are written whatever the amount.
                    // The loop index i becomes the sequence column, so rows number from 0.
                    for (int i = 0; i < (dgvTaxDetails.RowCount - 1); i++)
                    {
                        string TxPr = dtTaxMasters.AsEnumerable().Where(p => p["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["TaxPer"]).First().ToString();
                        // CodeTax is resolved again via the percentage, overwriting whatever the
                        // item loop left.
                        CodeTax = dtTaxMasForPurc.AsEnumerable().Where(p => p["TaxPer"].ToString() == TxPr).Select(d => d["TaxCode"]).First().ToString();
                        SQL = " Insert into tTaxPur values ('" + PurCompId + "','" + PurInwrdNo + "'," + i + ",'" + CodeTax + "', " + Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) + ", " + Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) + ",'" + PurFnYrCd + "'," + 0 + ")";
                        command.CommandText = SQL;
                        command.Parameters.Clear();
                        command.ExecuteNonQuery();

                    }
                    #endregion

                    #region Store Excise Category wise Entry in Purchase Table
                    // The excise breakup mirrors the tax breakup but takes ExcCode straight from
                    // the category name. Unlike the ledger loop above, it does not trim the grid
                    // text.
                    for (int i = 0; i < (dgvExciseDetails.RowCount - 1); i++)
                    {

                        CodeExcise = dtExcMasters.AsEnumerable().Where(p => p["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["ExcCode"]).First().ToString();
                        SQL = " Insert into tExcPur values ('" + PurCompId + "','" + PurInwrdNo + "'," + i + ",'" + CodeExcise + "', " + Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value) + ", " + Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[2].Value) + ",'" + PurFnYrCd + "')";
                        command.CommandText = SQL;
                        command.Parameters.Clear();
                        command.ExecuteNonQuery();

                    }
                    #endregion
                }
                else
                {
                    #region For Tax Type
                    // Bill-wise tax: the head comes from the cbTax text through the same name →
                    // percentage → purchase-head chain.
                    string TxPr = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxPer"]).First().ToString();
                    CodeHeadProd = dtTaxMasForPurc.AsEnumerable().Where(p => p["TaxPer"].ToString() == TxPr).Select(d => d["Amount"]).First().ToString();
                    CodeTaxProd = dtTaxMasForPurc.AsEnumerable().Where(p => p["TaxPer"].ToString() == TxPr).Select(d => d["Tax"]).First().ToString();
                    decimal TaxAmt; Decimal TaxPer;
                    TaxAmt = Convert.ToDecimal(0); TaxPer = Convert.ToDecimal(0);
                    // The base is total plus other charges minus bill discount, so 1000 + 50 − 20
                    // = 1030. It posts to the Amount head, and txtTax posts to the Tax head under
                    // fixed type labels.
                    TaxAmt = Convert.ToDecimal(txtTotalAmount.Text) + (Convert.ToDecimal(txtOther.Text) - Convert.ToDecimal(txtDiscountBill.Text));
                    TaxPer = Convert.ToDecimal(txtTax.Text);
                    AcTranType = "Purchase Amount ";
                    SQL = " Insert into tPartyLedger values ('" + PurCompId + "','" + AcTranType + "','" + CodeHeadProd + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + 0 + ",  " + TaxAmt + ",'" + PurFnYrCd + "' ) ";
                    command.CommandText = SQL;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                    command.ExecuteNonQuery();
                    AcTranType = "Purchase Tax ";
                    SQL = " Insert into tPartyLedger values ('" + PurCompId + "','" + AcTranType + "','" + CodeTaxProd + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + 0 + ",  " + TaxPer + ",'" + PurFnYrCd + "' ) ";
                    command.CommandText = SQL;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                    command.ExecuteNonQuery();

                    #endregion

                    #region For Excise Type

                    // Excise heads and percentage come from the cbExcise text. Except for sub-type
                    // Tyre, excise is recomputed as total times percentage over 100, without
                    // discount or other charges; Tyre takes the typed txtExcise. Cess and HE cess
                    // are 2% and 1% of the result.
                    CodeHeadTaxExcise = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExciseAmount"]).First().ToString();
                    CodeHeadTaxExCess = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["CessAmount"]).First().ToString();
                    CodeHeadTaxExHeCess = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["HECessAmount"]).First().ToString();
                    TxPr = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcisePer"]).First().ToString();
                    TaxExc = 0;
                    if (GeneralClass.CompSubType != "Tyre")
                        TaxExc = Convert.ToDecimal(txtTotalAmount.Text) * Convert.ToDecimal(TxPr) / 100;
                    else
                        TaxExc = Convert.ToDecimal(txtExcise.Text);

                    TaxCs = TaxExc * Convert.ToDecimal(2) / 100; TaxHc = TaxExc * Convert.ToDecimal(1) / 100;
                    AcTranType = "Purchase Excise";
                    SQL = " Insert into tPartyLedger values ('" + PurCompId + "','" + AcTranType + "','" + CodeHeadTaxExcise + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + 0 + ",  " + TaxExc + ",'" + PurFnYrCd + "' ) ";
                    command.CommandText = SQL;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                    command.ExecuteNonQuery();
                    AcTranType = "Purchase Cess";
                    SQL = " Insert into tPartyLedger values ('" + PurCompId + "','" + AcTranType + "','" + CodeHeadTaxExCess + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "',0,0,0,  " + TaxCs + ",'" + PurFnYrCd + "' ) ";
                    command.CommandText = SQL;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                    command.ExecuteNonQuery();
                    AcTranType = "Purchase HE Cess";
                    SQL = " Insert into tPartyLedger values ('" + PurCompId + "','" + AcTranType + "','" + CodeHeadTaxExHeCess + "',?, '" + PurInwrdNo + "','" + PurInwrdNo + "','" + DateInvoice + "'," + 0 + "," + 0 + "," + 0 + ",  " + TaxHc + ",'" + PurFnYrCd + "') ";
                    command.CommandText = SQL;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                    command.ExecuteNonQuery();
                    #endregion

                    #region Store Only Tax Category wise Entry in Purchase Table

                    // One tax breakup row with sequence 0 uses TaxCode, which this method does not
                    // assign, the same base as the ledger posting, and txtTax.
                    SQL = " Insert into tTaxPur values ('" + PurCompId + "','" + PurInwrdNo + "'," + 0 + ",'" + TaxCode + "'," + ((Convert.ToDecimal(txtTotalAmount.Text) + Convert.ToDecimal(txtOther.Text)) - Convert.ToDecimal(txtDiscountBill.Text)) + ", " + Convert.ToDecimal(txtTax.Text) + ",'" + PurFnYrCd + "'," + 0 + " )";
                    command.CommandText = SQL;
                    command.Parameters.Clear();
                    command.ExecuteNonQuery();

                    #endregion

                    #region Store Only Excise Category wise Entry in Purchase Table

                    // One excise breakup row with sequence 0 uses ExciseCode, the same base, and
                    // the typed txtExcise, even when the ledger posting above used a computed
                    // excise.
                    SQL = " Insert into tExcPur values ('" + PurCompId + "','" + PurInwrdNo + "'," + 0 + ",'" + ExciseCode + "'," + ((Convert.ToDecimal(txtTotalAmount.Text) + Convert.ToDecimal(txtOther.Text)) - Convert.ToDecimal(txtDiscountBill.Text)) + ", " + Convert.ToDecimal(txtExcise.Text) + ",'" + PurFnYrCd + "')";
                    command.CommandText = SQL;
                    command.Parameters.Clear();
                    command.ExecuteNonQuery();
                    #endregion

                }
                #endregion

                // Commit comes only after every insert has run, and the success message follows
                // it, so the message never appears for a rolled-back save.
                OlTrSave.Commit();
                MessageBox.Show("Purchase Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Exceptions from the inserts and from the conversions and lookups inside try land
                // here. The error text is shown first, then every row of this transaction is
                // rolled back. Failures in the tax-master and numbering steps occur before try and
                // are not caught by this handler.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                OlTrSave.Rollback();
            }
        }
        #endregion
    }
}
