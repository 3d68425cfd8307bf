/*
 * Saves each line of the purchase grid dgv1 inside the open transaction OlTrSave on
 * GeneralClass.con. For each line it writes a detail row, an optional second detail row of owner
 * and registration fields, stock ledger rows, product cost and rate updates, and a purchase-order
 * balance reduction. Before any insert it turns the names shown in the grid into codes, using
 * in-memory tables kept on the form, and stores them in form fields that are reset at the start of
 * each row. It then works out one per-unit cost figure, which feeds the ledger, mProduct and
 * mProductLastRate alike. Lookup failures are rethrown with a 1-based row number, and nothing is
 * caught at method level, so any error reaches the caller that owns the transaction.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmPurchase : Form,ICommon
    {
        /// <summary>
        /// Must be called after OlTrSave has been begun on GeneralClass.con, because every
        /// statement below is enlisted in that transaction. The method also expects txtInwardNo,
        /// txtDiscountPer, txtTaxPer, cbTaxType, DateInward, CodeParty and cCostOth to be filled in
        /// already.
        /// </summary>
        private void SavePurchaseDetail()
        {
            // A single command object is reused for every statement of every row. Each block
            // therefore sets CommandText and clears Parameters before adding its own values.
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = this.OlTrSave;
            // The loop stops one short of Rows.Count, so the last grid row is never saved.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                // Rows with no DcSr value are skipped entirely. Nothing is written for them and no
                // lookups are tried.
                if (dgv1.Rows[i].Cells["DcSr"].Value !=null)
                {
                    // These are form fields shared across rows. They are cleared here so that a
                    // code resolved for the previous row cannot leak into this one when its lookup
                    // is skipped. Mfg and Exp must also start empty for the comparisons below.
                    CodeExcise = "";
                    CodeTax = ""; Mfg = "";
                    Exp = ""; MfgByCode = ""; StrCode = "";
                    // Tax and excise codes are resolved only in the "PROD" tax mode. In any other
                    // mode CodeTax and CodeExcise stay empty strings in the insert.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        try
                        {
                            // Finds the row of dtTaxMasters whose TaxName equals the text in
                            // DcTaxPer and takes its TaxCode. First() throws when nothing matches,
                            // and a null cell throws on ToString(); both land in the catch.
                            CodeTax = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].Equals(dgv1.Rows[i].Cells["DcTaxPer"].Value.ToString()))
                                .Select(d => d["TaxCode"]).First().ToString();
                        }
                        catch (Exception)
                        {
                            // The catch rewrites any lookup failure into a message with the
                            // 1-based row number. For example, the third grid row (i = 2) reports
                            // row 3.
                            throw new Exception("Check Tax On Row No.:" + (i + 1));
                        }
                        // Excise is looked up only when the tax pattern is not "GST". Under GST,
                        // CodeExcise stays empty.
                        if(GeneralClass.TaxPattern!="GST")
                        {
                        try
                        {
                            // The excise lookup matches on the ToolTipText of the DcExciseAmt
                            // cell, not on its Value. Whatever code fills that cell must also keep
                            // its tooltip set to the excise description.
                            CodeExcise = dtExcMasters.AsEnumerable().Where(d => d["ExcDesc"].Equals(dgv1.Rows[i].Cells["DcExciseAmt"].ToolTipText))
                                .Select(d => d["ExcCode"]).First().ToString();
                        }
                        catch (Exception)
                        {
                            throw new Exception("Check Excise On Row No.:" + (i + 1));
                        }
                        }
                    }
                    // Mfg is empty at this point, so this test is true only when the DcMfg cell
                    // text is empty. In that case the fixed value on the next line is stored.
                    if (dgv1.Rows[i].Cells["DcMfg"].Value.ToString().CompareTo(Mfg) == 0)
                        Mfg = "1900/01/01";
                    else
                    {
                        // A 7-character month/year such as MM/YYYY becomes YYYY/MM/1. The
                        // 6-character form M/YYYY becomes YYYY/M/1, with the year read from offset
                        // 2. Any other length still reaches the second branch, and Substring
                        // throws if the text is too short.
                        if (dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Length == 7)
                            Mfg = dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Substring(3, 4) + "/" + dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Substring(0, 2) + "/" + "1";
                        else
                            Mfg = dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Substring(2, 4) + "/" + dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Substring(0, 1) + "/" + "1";
                    }
                    // Expiry follows the same rules as Mfg, but the day is fixed at 28 instead of
                    // 1. An empty cell gives the fixed value on the next line.
                    if (dgv1.Rows[i].Cells["DcExp"].Value.ToString().CompareTo(Exp) == 0)
                        Exp = "1900/01/28";
                    else
                    {
                        if (dgv1.Rows[i].Cells["DcExp"].Value.ToString().Length == 7)
                            Exp = dgv1.Rows[i].Cells["DcExp"].Value.ToString().Substring(3, 4) + "/" + dgv1.Rows[i].Cells["DcExp"].Value.ToString().Substring(0, 2) + "/" + "28";
                        else
                            Exp = dgv1.Rows[i].Cells["DcExp"].Value.ToString().Substring(2, 4) + "/" + dgv1.Rows[i].Cells["DcExp"].Value.ToString().Substring(0, 1) + "/" +  "28";
                    }
                    // A blank manufacturer name leaves MfgByCode empty. A non-blank name must
                    // match a ComMfgName exactly (case and spacing included), or the save fails.
                    if (dgv1.Rows[i].Cells["DcMfgBy"].Value.ToString().Trim() != "")
                    {
                        try
                        {
                            MfgByCode = dtCompanyMfg.AsEnumerable().Where(d => d["ComMfgName"].Equals(dgv1.Rows[i].Cells["DcMfgBy"].Value.ToString()))
                                .Select(d => d["ComMfgCode"]).First().ToString();
                        }
                        catch (Exception)
                        {
                            throw new Exception("Check CompanyMfg On Row No.:" + (i + 1));
                        }
                    }
                    // The store name works the same way. A blank name gives an empty StrCode; an
                    // unknown name throws with the row number.
                    if (dgv1.Rows[i].Cells["DcStore"].Value.ToString().Trim() != "")
                    {
                        try
                        {
                            StrCode = dtStores.AsEnumerable().Where(d => d["StorDesc"].Equals(dgv1.Rows[i].Cells["DcStore"].Value.ToString()))
                                .Select(d => d["StorCode"]).First().ToString();
                        }
                        catch (Exception)
                        {
                            throw new Exception("Check Store On Row No.:" + (i + 1));
                        }
                    }
                    // OleDb binds "?" placeholders by position, so the @names below are ignored.
                    // The order of the AddWithValue calls must match the column order of
                    // tPurchaseDetail exactly.
                    SQL = " Insert into tPurchaseDetail values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ";
                    // Clearing the parameters is required because the same command still holds the
                    // previous statement's values.
                    cmd.CommandText = SQL; cmd.Parameters.Clear();
                    // The inward number comes from the form header, so every detail row of one
                    // save shares it.
                    cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@InwardNo", txtInwardNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@OrderNo", dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().Trim());
                    // DcSr is passed as the raw cell value, not trimmed text. The saved serial is
                    // whatever the grid holds, which may differ from the grid position used for
                    // tPurchaseDetail2.
                    cmd.Parameters.AddWithValue("@Sr", dgv1.Rows[i].Cells["DcSr"].Value);
                    cmd.Parameters.AddWithValue("@PrdCode", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                    cmd.Parameters.AddWithValue("@Batch", dgv1.Rows[i].Cells["DcBatch"].Value.ToString().Trim());
                    // Mfg and Exp are passed as the slash-separated strings built above, not as
                    // DateTime values. The provider has to convert them to the column type.
                    cmd.Parameters.AddWithValue("@Mfg", Mfg);
                    cmd.Parameters.AddWithValue("@Exp", Exp);
                    cmd.Parameters.AddWithValue("@Quantity", dgv1.Rows[i].Cells["DcQuantity"].Value);
                    cmd.Parameters.AddWithValue("@Free", dgv1.Rows[i].Cells["DcFree"].Value);
                    cmd.Parameters.AddWithValue("@Disc", dgv1.Rows[i].Cells["DcDisc"].Value);
                    cmd.Parameters.AddWithValue("@MRP", dgv1.Rows[i].Cells["DcMRP"].Value);
                    cmd.Parameters.AddWithValue("@Rates", dgv1.Rows[i].Cells["DcRates"].Value);
                    cmd.Parameters.AddWithValue("@Amt", dgv1.Rows[i].Cells["DcAmt"].Value);
                    cmd.Parameters.AddWithValue("@CodeExcise", CodeExcise);
                    cmd.Parameters.AddWithValue("@ExciseAmt", dgv1.Rows[i].Cells["DcExciseAmt"].Value);
                    cmd.Parameters.AddWithValue("@CodeTax", CodeTax);
                    cmd.Parameters.AddWithValue("@TaxAmt", dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                    cmd.Parameters.AddWithValue("@Remarks1", dgv1.Rows[i].Cells["DcRemarks1"].Value.ToString());
                    cmd.Parameters.AddWithValue("@Remarks2", dgv1.Rows[i].Cells["DcRemarks2"].Value.ToString());
                    cmd.Parameters.AddWithValue("@TaxOnAmt", dgv1.Rows[i].Cells["DcTaxOnAmt"].Value);
                    cmd.Parameters.AddWithValue("@ExcOnAmt", dgv1.Rows[i].Cells["DcExcOnAmt"].Value);
                    cmd.Parameters.AddWithValue("@BL", dgv1.Rows[i].Cells["DcBL"].Value);
                    cmd.Parameters.AddWithValue("@LPL", dgv1.Rows[i].Cells["DcLPL"].Value);
                    cmd.Parameters.AddWithValue("@MfgByCode", MfgByCode);
                    cmd.Parameters.AddWithValue("@MomentFee", dgv1.Rows[i].Cells["DcMomentFee"].Value);
                    cmd.Parameters.AddWithValue("@TradeRate", dgv1.Rows[i].Cells["DcTradeRate"].Value);
                    // Several text cells are ToString()'d without a null check. An empty cell
                    // holding null, rather than an empty string, throws here and aborts the whole
                    // save.
                    cmd.Parameters.AddWithValue("@VatType", dgv1.Rows[i].Cells["DcVatType"].Value.ToString().Trim());
                    cmd.Parameters.AddWithValue("@StrCode", StrCode);
                    cmd.Parameters.AddWithValue("@Deal", dgv1.Rows[i].Cells["DcDeal"].Value.ToString().Trim());
                    cmd.Parameters.AddWithValue("@Qty2", dgv1.Rows[i].Cells["DcQty2"].Value.ToString().Trim());
                    cmd.Parameters.AddWithValue("@DiscRs", dgv1.Rows[i].Cells["DcDiscRs"].Value.ToString().Trim());
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.Parameters.AddWithValue("@CashDiscAmt", dgv1.Rows[i].Cells["DcCashDiscAmt"].Value);
                    cmd.Parameters.AddWithValue("@OtherDiscAmt", dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value);
                    cmd.Parameters.AddWithValue("@EntryType", dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim());
                    cmd.Parameters.AddWithValue("@CessAmt", dgv1.Rows[i].Cells["DcCessAmt"].Value);
                    cmd.Parameters.AddWithValue("@Disc2", dgv1.Rows[i].Cells["DcDisc2"].Value);
                    cmd.Parameters.AddWithValue("@Disc3", dgv1.Rows[i].Cells["DcDisc3"].Value);
                    // The detail row is written before the optional extras and the stock postings.
                    // If a later step for this row throws, the caller's transaction handling
                    // decides what remains.
                    cmd.ExecuteNonQuery();
                    // The second detail table is written only when this setting is the string
                    // "True". Any other text, including a different casing, skips the whole block.
                    if (GeneralClass.InPurchaseProductRemark2Reqrd == "True")
                    {
                        // A blank owner name sets OwnerLdgCode to an empty string. A non-blank
                        // name must match an LdgName in dtLedgersOwner, or the row number is
                        // reported.
                        if (dgv1.Rows[i].Cells["DcOwnerName"].Value.ToString().Trim() != "")
                        {
                            try
                            {
                                OwnerLdgCode = dtLedgersOwner.AsEnumerable().Where(d => d["LdgName"].Equals(dgv1.Rows[i].Cells["DcOwnerName"].Value.ToString()))
                                    .Select(d => d["LdgCode"].ToString()).First();
                            }
                            catch (Exception)
                            {
                                throw new Exception("Check OwnerName On Row No.:" + (i + 1));
                            }
                        }
                        else
                            OwnerLdgCode = "";

                        // There are 21 positional parameters below, and they must follow the
                        // column order of tPurchaseDetail2.
                        SQL = " Insert into tPurchaseDetail2 values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ";
                        cmd.CommandText = SQL; cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                        cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                        cmd.Parameters.AddWithValue("@InwardNo", txtInwardNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@PrdCode", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                        // SrNo here is the 1-based grid position (i + 1), not the DcSr value used
                        // in tPurchaseDetail. The two tables can therefore number the same line
                        // differently.
                        cmd.Parameters.AddWithValue("@SrNo", i + 1);
                        cmd.Parameters.AddWithValue("@Batch", dgv1.Rows[i].Cells["DcBatch"].Value.ToString().Trim());
                        cmd.Parameters.AddWithValue("@EngineNo", dgv1.Rows[i].Cells["DcEngineNo"].Value.ToString());
                        cmd.Parameters.AddWithValue("@ChesisNo", dgv1.Rows[i].Cells["DcChesisNo"].Value.ToString());
                        cmd.Parameters.AddWithValue("@InsuranceNo", dgv1.Rows[i].Cells["DcInsuranceNo"].Value.ToString());
                        cmd.Parameters.AddWithValue("@PermitNo", dgv1.Rows[i].Cells["DcPermitNo"].Value.ToString());
                        // Convert.ToDateTime turns a null cell into DateTime.MinValue rather than
                        // throwing. The date is sent as text in year-month-day form.
                        cmd.Parameters.AddWithValue("@PermitValidUpto", Convert.ToDateTime(dgv1.Rows[i].Cells["DcPermitValidUpto"].Value).ToString("yyyy-MM-dd"));
                        cmd.Parameters.AddWithValue("@PollutionCertificateNo", dgv1.Rows[i].Cells["DcPollutionCertificateNo"].Value.ToString());
                        cmd.Parameters.AddWithValue("@OwnerLdgCode", OwnerLdgCode);
                        cmd.Parameters.AddWithValue("@OwnerIdNo", dgv1.Rows[i].Cells["DcOwnerIdNo"].Value.ToString());
                        cmd.Parameters.AddWithValue("@AadharNo", dgv1.Rows[i].Cells["DcAadharNo"].Value.ToString());
                        cmd.Parameters.AddWithValue("@DLNo", dgv1.Rows[i].Cells["DcDLNo"].Value.ToString());
                        cmd.Parameters.AddWithValue("@OwnerSrNo", dgv1.Rows[i].Cells["DcOwnerSrNo"].Value);
                        cmd.Parameters.AddWithValue("@MeterReading", dgv1.Rows[i].Cells["DcMeterReading"].Value);
                        // The insurance date is converted the same way as the permit date above.
                        cmd.Parameters.AddWithValue("@InsuranceValidUpto", Convert.ToDateTime(dgv1.Rows[i].Cells["DcInsuranceValidUpto"].Value).ToString("yyyy-MM-dd"));
                        cmd.Parameters.AddWithValue("@MakeYear", dgv1.Rows[i].Cells["DcMakeYear"].Value.ToString());
                        cmd.Parameters.AddWithValue("@Color", dgv1.Rows[i].Cells["DcColor"].Value.ToString());
                        cmd.ExecuteNonQuery();
                    }
                    // AcTranType is a form field. It is set here for every row and used for both
                    // TranType columns of tProductLedger.
                    AcTranType = "Purchase";
                    // QtyBox starts at 1 for each row. That makes the box multiplier and the
                    // per-box rate division below neutral when no product-master value is found.
                    Decimal QtyBox = 1, QtyExc, PurAmtTaxed;
                    try
                    {
                        // This reads how many base units make one box for the row's product from
                        // dtProdMast.
                        QtyBox = Convert.ToDecimal(dtProdMast.AsEnumerable().Where(d => d["ProductCode"].Equals(dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString())).Select(d => d["QtyBox"]).First());
                    }
                    catch (Exception)
                    {
                    }
                    
                    QtyExc = 0;
                    // Starts from the line amount less the header discount percentage. For
                    // example, an amount of 1000 with txtDiscountPer 5 gives 1000 - 1000*5/100 =
                    // 950.
                    PurAmtTaxed = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value); PurAmtTaxed = PurAmtTaxed - (PurAmtTaxed * Convert.ToDecimal(txtDiscountPer.Text) / 100);
                    // When tax belongs in product cost, the line tax is added now. With a tax of
                    // 50, the 950 becomes 1000. The branches below then skip their own tax
                    // addition so it is not counted twice.
                    if (GeneralClass.TaxShouldbeAddInProductCost == true) 
                        PurAmtTaxed += Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value);  

                    // With a second unit, quantity is counted in base units: boxes times QtyBox,
                    // plus loose Qty2, plus free goods. PurAmtTaxed is then divided by that count
                    // to give a per-unit cost.
                    if (GeneralClass.SecondUnitReqrd == "True")
                    { // with QtyUnit feature ON
                        if(GeneralClass.TaxPattern=="VAT")
                        {
                            // Only cbTaxType index 1 adds line tax here, and only under VAT. Index
                            // 0 and any higher index fall through to the plain branch.
                            if (cbTaxType.SelectedIndex == 1)
                            { // ROW(1)
                                // Example: Quantity 2, QtyBox 12, Qty2 3 and Free 1 give 2*12 + 3
                                // + 1 = 28 units.
                                QtyExc =
                                    (Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * QtyBox +
                                    Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value) +
                                    Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value))
                                    ;
                                // For the "WRB" company type, MomentFee is added to the amount
                                // instead of tax before dividing. For example, (950 + 30) / 28 =
                                // 35, plus cCostOth.
                                if (GeneralClass.CompType == "WRB")
                                    PurAmtTaxed = (PurAmtTaxed + Convert.ToDecimal(dgv1.Rows[i].Cells["DcMomentFee"].Value)) / QtyExc + cCostOth;
                                else
                                    PurAmtTaxed = (PurAmtTaxed + (GeneralClass.TaxShouldbeAddInProductCost == true ? 0m : Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value))) / QtyExc + cCostOth;
                            }
                            else
                            {
                                // Same base-unit count as above. This branch adds no tax, though
                                // the "WRB" fee still applies.
                                QtyExc =
                                  (Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * QtyBox +
                                  Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value) +
                                  Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value))
                                  ;
                                if (GeneralClass.CompType == "WRB")
                                    PurAmtTaxed = (PurAmtTaxed + Convert.ToDecimal(dgv1.Rows[i].Cells["DcMomentFee"].Value)) / QtyExc + cCostOth;
                                else
                                    PurAmtTaxed = PurAmtTaxed / QtyExc + cCostOth;
                            }
                        }
                        else
                        {
                              // For tax patterns other than VAT, no line tax is added at this
                              // stage, whatever cbTaxType holds.
                              QtyExc =
                                   (Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * QtyBox +
                                   Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value) +
                                   Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value))
                                   ;
                              // The "WRB" type again folds MomentFee into the amount before the
                              // per-unit division.
                              if (GeneralClass.CompType == "WRB")
                                  PurAmtTaxed = (PurAmtTaxed + Convert.ToDecimal(dgv1.Rows[i].Cells["DcMomentFee"].Value)) / QtyExc + cCostOth;
                              else
                              {
                                  PurAmtTaxed = PurAmtTaxed / QtyExc + cCostOth;
                              }
                        }
                    }
                    else
                    {  // with QtyUnit feature OFF
                        // Without a second unit, Quantity is already in the costing unit, so only
                        // free goods are added to it. For example, 10 + 2 = 12 units and 950 / 12
                        // is about 79.17, plus cCostOth.
                        if(GeneralClass.TaxPattern=="VAT")
                        {
                            QtyExc = (Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) +
                                Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value));
                            // Under VAT, any cbTaxType other than index 0 includes line tax,
                            // unless it was already added at the start.
                            if (cbTaxType.SelectedIndex != 0)
                                PurAmtTaxed = (PurAmtTaxed + (GeneralClass.TaxShouldbeAddInProductCost == true ? 0m : Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value))) / QtyExc + cCostOth;
                            else
                                PurAmtTaxed = PurAmtTaxed / QtyExc + cCostOth;
                        }
                        else
                        {
                            // For non-VAT patterns the cost is the discounted amount spread over
                            // paid plus free units.
                            QtyExc = (Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) +
                            Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value));
                            PurAmtTaxed = PurAmtTaxed / QtyExc + cCostOth;

                        }
                    }

                    // In "BILL" tax mode a bill-level tax percentage is added on top of the
                    // per-unit cost. It is taken as a share of the row's rate, not of its amount.
                    if (GeneralClass.CompTaxType == "BILL")
                    {
                        if (GeneralClass.TaxPattern == "VAT")
                        {
                            // Without a second unit the rate is already per unit. For example,
                            // Rates 100 and txtTaxPer 5 add 100*5/100 = 5.
                            if (GeneralClass.SecondUnitReqrd == "False")
                            {//2nd unit false
                                if (cbTaxType.SelectedIndex != 0)
                                    PurAmtTaxed += Convert.ToDecimal(dgv1.Rows[i].Cells["DcRates"].Value) * Convert.ToDecimal(txtTaxPer.Text) / 100;
                            }
                            else
                            { //2nd unit true
                                // With a second unit the rate is per box, so it is divided by
                                // QtyBox first. For example, 120 / 12 * 5 / 100 = 0.5 per base
                                // unit.
                                if (cbTaxType.SelectedIndex != 0)
                                    PurAmtTaxed += Convert.ToDecimal(dgv1.Rows[i].Cells["DcRates"].Value) / QtyBox * Convert.ToDecimal(txtTaxPer.Text) / 100;
                            }
                        }
                        else
                        {
                            // Outside VAT the bill tax is added regardless of cbTaxType.
                            if (GeneralClass.SecondUnitReqrd == "False")
                            { //2nd unit false
                                PurAmtTaxed += Convert.ToDecimal(dgv1.Rows[i].Cells["DcRates"].Value) * Convert.ToDecimal(txtTaxPer.Text) / 100;
                            }
                            else
                            { //2nd unit true
                                // The per-box rate is converted to a per-unit rate with QtyBox, as
                                // in the VAT branch.
                                PurAmtTaxed += Convert.ToDecimal(dgv1.Rows[i].Cells["DcRates"].Value) / QtyBox * Convert.ToDecimal(txtTaxPer.Text) / 100;
                            }
                        }
                    }
                    // Serial tracking needs both the global setting and the row's DcSerNoReq cell
                    // to read exactly "True". Otherwise the row is posted to stock as a single
                    // quantity.
                    if (GeneralClass.SerialNosReqrd == "True" && dgv1.Rows[i].Cells["DcSerNoReq"].Value.ToString().CompareTo("True") == 0)
                    {
                        #region with serial no req
                        // Every row of dgvSerialNoS is scanned. Matching is by product code only:
                        // column 3 holds the product, column 2 the serial number and column 0 the
                        // line number.
                        for (int x = 0; x < dgvSerialNoS.Rows.Count; x++)
                        {
                            if (dgvSerialNoS.Rows[x].Cells[3].Value.ToString().CompareTo(dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim()) == 0)
                            {
                                // The three literal values fix quantity in and balance at 1 and
                                // the middle column at 0. Each serial number becomes its own
                                // one-unit ledger row, with the serial stored as the batch.
                                SQL = " Insert into tProductLedger values ( ?,?,?,?,1,0,1,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                                cmd.CommandText = SQL; cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                                cmd.Parameters.AddWithValue("@PrdCode", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                                cmd.Parameters.AddWithValue("@InwardNo", txtInwardNo.Text.Trim());
                                // DateInward is a form field and is not read from the grid. It
                                // must be set before this method runs.
                                cmd.Parameters.AddWithValue("@DateInward", DateInward);
                                cmd.Parameters.AddWithValue("@Batch", dgvSerialNoS.Rows[x].Cells[2].Value.ToString().Trim());
                                cmd.Parameters.AddWithValue("@Mfg", Mfg);
                                cmd.Parameters.AddWithValue("@Exp", Exp);
                                cmd.Parameters.AddWithValue("@Rates", dgv1.Rows[i].Cells["DcRates"].Value);
                                cmd.Parameters.AddWithValue("@TradeRate", dgv1.Rows[i].Cells["DcTradeRate"].Value);
                                // Every serial of this row carries the same per-unit cost computed
                                // above.
                                cmd.Parameters.AddWithValue("@Cost", PurAmtTaxed);
                                cmd.Parameters.AddWithValue("@MRP", dgv1.Rows[i].Cells["DcMRP"].Value);
                                cmd.Parameters.AddWithValue("@CodeParty", CodeParty);
                                cmd.Parameters.AddWithValue("@TranType", AcTranType);
                                cmd.Parameters.AddWithValue("@TranType2", AcTranType);
                                cmd.Parameters.AddWithValue("@StrCode", StrCode);
                                cmd.Parameters.AddWithValue("@MfgByCode", MfgByCode);
                                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                                cmd.ExecuteNonQuery();

                                // Each serial is also recorded against the inward number. Here the
                                // inward number is untrimmed, unlike in the ledger insert.
                                SQL = " Insert into tPurSerialDetail Values (?,?,?,?,?,? )";
                                cmd.CommandText = SQL; cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                                cmd.Parameters.AddWithValue("@InwardNo", txtInwardNo.Text);
                                cmd.Parameters.AddWithValue("@SrNo", dgvSerialNoS.Rows[x].Cells[0].Value);
                                cmd.Parameters.AddWithValue("@PrdCode", Convert.ToString(dgvSerialNoS.Rows[x].Cells[3].Value));
                                cmd.Parameters.AddWithValue("@SerialNo", Convert.ToString(dgvSerialNoS.Rows[x].Cells[2].Value));
                                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region with No Serial no req
                        // Rows whose entry type is "Other Charges" get no stock ledger row,
                        // because they move no goods. The product cost updates below still run for
                        // them.
                        if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Other Charges") != 0)
                        {
                            // Here quantity in and balance are both supplied by parameters, and
                            // the column between them is a literal 0.
                            SQL = " Insert into tProductLedger values ( ?,?,?,?,?,0,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                            cmd.CommandText = SQL; cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("@PrdCode", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("@InwardNo", txtInwardNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@DateInward", DateInward);
                            // QtyIn and QtyBal both receive QtyExc, so free goods and loose
                            // second-unit quantities count as stock received. For example, 28
                            // units in the second-unit case above.
                            cmd.Parameters.AddWithValue("@QtyIn", QtyExc);
                            cmd.Parameters.AddWithValue("@QtyBal", QtyExc);
                            cmd.Parameters.AddWithValue("@Batch", dgv1.Rows[i].Cells["DcBatch"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("@Mfg", Mfg);
                            cmd.Parameters.AddWithValue("@Exp", Exp);
                            cmd.Parameters.AddWithValue("@Rates", dgv1.Rows[i].Cells["DcRates"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("@TradeRate", dgv1.Rows[i].Cells["DcTradeRate"].Value);
                            cmd.Parameters.AddWithValue("@Cost", PurAmtTaxed);
                            cmd.Parameters.AddWithValue("@MRP", dgv1.Rows[i].Cells["DcMRP"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("@CodeParty", CodeParty);
                            cmd.Parameters.AddWithValue("@TranType", AcTranType);
                            cmd.Parameters.AddWithValue("@TranType2", AcTranType);
                            cmd.Parameters.AddWithValue("@StrCode", StrCode);
                            cmd.Parameters.AddWithValue("@MfgByCode", MfgByCode);
                            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();
                        }
                        #endregion
                    }
                    // Update Cost & Rate in प्रॉडक्ट   मास्टर
                    SQL = " Update mProduct set PurcRate= ?, cost=?  Where  PrdCode=? ";
                    // mProduct gets the grid rate and the computed per-unit cost. Rows are
                    // processed in order, so when a product appears on several lines the last one
                    // saved wins.
                    cmd.CommandText = SQL; cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@PurcRate", dgv1.Rows[i].Cells["DcRates"].Value);
                    cmd.Parameters.AddWithValue("@Cost", PurAmtTaxed);
                    cmd.Parameters.AddWithValue("@PrdCode", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                    cmd.ExecuteNonQuery();

                    // Update Cost & Rate in  प्रॉडक्ट्स लास्ट रेट मास्टर
                    SQL = " Update mProductLastRate Set PrdPurRate=?, PrdCost=?,  PrdSaleRate=?   Where PrdCode=? " +
                        "and FnYrCode=? ";
                    // The last-rate table is keyed by product and financial year. If no row exists
                    // for that pair, this update changes nothing.
                    cmd.CommandText = SQL; cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@PrdPurRate", dgv1.Rows[i].Cells["DcRates"].Value);
                    cmd.Parameters.AddWithValue("@PrdCost", PurAmtTaxed);
                    // The stored sale rate is taken from DcTradeRate.
                    cmd.Parameters.AddWithValue("@PrdSaleRate", dgv1.Rows[i].Cells["DcTradeRate"].Value);
                    cmd.Parameters.AddWithValue("@PrdCode", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();

                    // "NA" in DcOrderNo means the line is not tied to a purchase order. Any other
                    // value reduces that order's pending quantity.
                    if (dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().CompareTo("NA") != 0)
                    {
                        // The reduction is Quantity plus Free only. Qty2 is not included and
                        // QtyBox is not applied, unlike the stock quantity posted above.
                        Decimal QtyTotalReceived = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value);
                        // The pending quantity is reduced in SQL with PoPQty minus the received
                        // amount, matched on product code and order number, so every matching
                        // order line for that product is reduced.
                        SQL = " Update tPurOrderDetail set PoPQty=PoPQTY-? where PoPrdCode=? and  PoOrderNo=?  ";
                        cmd.CommandText = SQL; cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@QtyReceived", QtyTotalReceived);
                        cmd.Parameters.AddWithValue("@PoPrdCode", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                        cmd.Parameters.AddWithValue("@PoOrderNo", dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().Trim());
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
