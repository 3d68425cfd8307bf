/*
 * Loads the saved detail lines of one inward document into the grid dgv1, and derives the per-unit
 * cost and the bill-level discount and tax figures shown on the purchase form. fillModifiedGrid
 * picks one of three detail tables from the header label text and cbPurcType. It clears the grid
 * and adds one row per stored line. fillPurchaseDetail2 then copies the vehicle fields onto those
 * same rows by matching product code and batch, so it has something to update only after the grid
 * is filled. CostForShow and CostCalc read grid cells and textboxes to compute costs, while
 * DiscCalc and TaxCalcBillWise rewrite the bill total textboxes from one another.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        /// <summary>
        /// Returns the value's text with each single quote doubled, so it can sit inside a
        /// single-quoted SQL string literal; for example A'B becomes A''B. Null gives an empty
        /// string.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds dgv1 from the detail rows of inward number BlNo for the current company and
        /// financial year. Grid row i is written from result row i, so the grid follows the query's
        /// serial order. Any exception is shown in a message box, and rows already added stay in
        /// the grid.
        /// </summary>
        private void fillModifiedGrid(String BlNo)
        {
            // Clearing first keeps grid index i aligned with result index i in the loop below.
            dgv1.Rows.Clear();

            try
            {
                // The exact header text with purchase type 0 reads tPurchaseDetail; the same
                // header with any other type reads tPurChallanDetail; any other header reads
                // tReplReceiveDetail. All three queries return the same 36 leading columns in the
                // same order, so the loop can read them by position. Only the trailing columns
                // differ, and those are read by name further down.
                if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                {
                    if (cbPurcType.SelectedIndex == 0)
                        SQL = " Select Distinct PurSerial, CompanyMkt, Product, Unit, PurBatch, PurMfg, PurExp, PurQty, PurDeal, PurDisc, PurMRP, PurRate,  PurAmount, PurExcCode, PurExciseAmt, PurTaxCode, PurTaxAmt, PurPrdCode, PurRemark1, PurRemark2, PurOrderNo, PurAmtOnTax,  PurAmtOnExc, PackSize, PurBL, PurLPL, mCompanyMfg.CompanyMfg, PurMomentFee, PurTradeRate, PurVatType, PurStoreCode, PurFree,  PurQty2, PurDiscRs, QtyBox, V_ProMas.SerialNo, PurCashDiscAmtDet, PurOtherDiscAmtDet, PurEntryType, PurCessDet, PurDiscPer2,  PurDiscPer3 from tPurchaseDetail Join V_ProMas on tPurchaseDetail.PurPrdCode=V_ProMas.PrdCode  Left Join mCompanyMfg on tPurchaseDetail.PurMfgBy=mCompanyMfg.ComMfgCode Where PurInwardNo='" + EscapeSqlLiteral(BlNo) + "' and  tPurchaseDetail.CompId='" + GeneralClass.CompID + "' and tPurchaseDetail.FnYrCode='" + GeneralClass.FnYrCode + "'  Order By PurSerial ";
                    else
                        SQL = " Select Distinct PchSerial, CompanyMkt, Product, Unit, PchBatch, PchMfg, PchExp, PchQty, PchDeal, PchDisc, PchMRP, PchRate,  PchAmount, PchExcCode, PchExciseAmt, PchTaxCode, PchTaxAmt, PchPrdCode, PchRemark1, PchRemark2, PchOrderNo, PchAmtOnTax, PchAmtOnExc,  PackSize, PchBL, PchLPL, mCompanyMfg.CompanyMfg, PchMomentFee, PchTradeRate, PchVatType, PchStoreCode, PchFree, PchQty2, PchDiscRs, QtyBox, V_ProMas.SerialNo from tPurChallanDetail Join V_ProMas on tPurChallanDetail.PchPrdCode=V_ProMas.PrdCode  Left Join mCompanyMfg on tPurChallanDetail.PchMfgBy=mCompanyMfg.ComMfgCode  Where PchInwardNo='" + EscapeSqlLiteral(BlNo) + "' and tPurChallanDetail.CompId='" + GeneralClass.CompID + "' and  tPurChallanDetail.FnYrCode='" + GeneralClass.FnYrCode + "' Order By PchSerial ";
                }
                else
                {
                    SQL = " Select Distinct RprSerial, CompanyMkt, Product, Unit, RprBatch, RprMfg, RprExp, RprQty, RprDeal, RprDisc, RprMRP, RprRate, RprAmount, RprExcCode, RprExciseAmt, RprTaxCode, RprTaxAmt, RprPrdCode, RprRemark1, RprRemark2, RprOrderNo, RprAmtOnTax, RprAmtOnExc, PackSize, RprBL, RprLPL, mCompanyMfg.CompanyMfg, RprMomentFee, RprTradeRate, RprVatType, RprStoreCode, RprFree, RprQty2, RprDiscRs, QtyBox,  V_ProMas.SerialNo, RprDateOfSale from tReplReceiveDetail Join V_ProMas on tReplReceiveDetail.RprPrdCode=V_ProMas.PrdCode Left Join mCompanyMfg on  tReplReceiveDetail.RprMfgBy=mCompanyMfg.ComMfgCode  Where RprInwardNo='" + EscapeSqlLiteral(BlNo) + "' and tReplReceiveDetail.CompId='" + GeneralClass.CompID + "' and  tReplReceiveDetail.FnYrCode='" + GeneralClass.FnYrCode + "' Order By RprSerial ";
                }


                DataTable dt = SelectionQuery(SQL);

                // Keeps the number of loaded lines in the form's rowcount field.
                rowcount = dt.Rows.Count;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows.Add inserts the new row ahead of any trailing new-entry row, so Rows[i]
                    // addresses the row just added.
                    dgv1.Rows.Add();
                    dgv1.Rows[i].Cells["DcSr"].Value = dt.Rows[i][0];
                    dgv1.Rows[i].Cells["DcCompany"].Value = dt.Rows[i][1].ToString();
                    // Shows the product name joined to the pack size from column 23, giving text
                    // such as "Name - 10ML".
                    dgv1.Rows[i].Cells["DcProduct"].Value = dt.Rows[i][2] + " - " + dt.Rows[i][23].ToString();

                    dgv1.Rows[i].Cells["DcUnit"].Value = dt.Rows[i][3];
                    dgv1.Rows[i].Cells["DcBatch"].Value = dt.Rows[i][4];

                    // Manufacture and expiry dates are shown as MM/yyyy with the month
                    // zero-padded, so March 2025 becomes "03/2025". A DBNull date makes
                    // Convert.ToDateTime throw, which sends control to the catch and leaves the
                    // remaining rows unloaded.
                    DateTime MfgDt = Convert.ToDateTime(dt.Rows[i][5]);
                    string Dt = MfgDt.Month.ToString();
                    if (MfgDt.Month < 10) Dt = "0" + MfgDt.Month.ToString();
                    dgv1.Rows[i].Cells["DcMfg"].Value = Dt + "/" + MfgDt.Year;

                    DateTime ExpDt = Convert.ToDateTime(dt.Rows[i][6]);
                    Dt = ExpDt.Month.ToString();
                    if (ExpDt.Month < 10) Dt = "0" + ExpDt.Month.ToString();
                    dgv1.Rows[i].Cells["DcExp"].Value = Dt + "/" + ExpDt.Year;

                    // Quantity, discount percent and rate are each rounded to their own configured
                    // number of decimals.
                    dgv1.Rows[i].Cells["DcQuantity"].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][7]), GeneralClass.DecimalInQtyReqrd);
                    dgv1.Rows[i].Cells["DcQty2"].Value = dt.Rows[i][32];
                    // An empty second quantity, including a DBNull whose text is empty, is stored
                    // as "0", so later decimal conversions such as those in CostCalc get a number.
                    if (dgv1.Rows[i].Cells["DcQty2"].Value == null || dgv1.Rows[i].Cells["DcQty2"].Value.ToString().CompareTo("") == 0)
                        dgv1.Rows[i].Cells["DcQty2"].Value = "0";
                    dgv1.Rows[i].Cells["DcDeal"].Value = dt.Rows[i][8];
                    dgv1.Rows[i].Cells["DcDisc"].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][9]), GeneralClass.DecimalInDiscPerReqrd);

                    dgv1.Rows[i].Cells["DcMRP"].Value = dt.Rows[i][10];
                    dgv1.Rows[i].Cells["DcRates"].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][11]), GeneralClass.DecimalInRateReqrd);
                    dgv1.Rows[i].Cells["DcAmt"].Value = dt.Rows[i][12];

                    // The tax column holds the tax name looked up from mTax by the stored tax
                    // code, not the code itself.
                    dgv1.Rows[i].Cells["DcTaxPer"].Value = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + dt.Rows[i][15] + "'", "mTax");

                    dgv1.Rows[i].Cells["DcTaxAmt"].Value = dt.Rows[i][16];
                    // Under the GST pattern the excise column is left empty; under other patterns
                    // the excise name is looked up by code.
                    if (GeneralClass.TaxPattern != "GST")
                        dgv1.Rows[i].Cells["DcExcisePer"].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + dt.Rows[i][13] + "'", "mExcise");
                    else
                        dgv1.Rows[i].Cells["DcExcisePer"].Value = "";
                    dgv1.Rows[i].Cells["DcExciseAmt"].Value = dt.Rows[i][14];

                    dgv1.Rows[i].Cells["DcPrdCode"].Value = dt.Rows[i][17];
                    dgv1.Rows[i].Cells["DcRemarks1"].Value = dt.Rows[i][18];
                    dgv1.Rows[i].Cells["DcRemarks2"].Value = dt.Rows[i][19];
                    dgv1.Rows[i].Cells["DcOrderNo"].Value = dt.Rows[i][20];
                    dgv1.Rows[i].Cells["DcTaxOnAmt"].Value = dt.Rows[i][21];
                    dgv1.Rows[i].Cells["DcExcOnAmt"].Value = dt.Rows[i][22];

                    dgv1.Rows[i].Cells["DcBL"].Value = dt.Rows[i][24];
                    dgv1.Rows[i].Cells["DcLPL"].Value = dt.Rows[i][25];

                    dgv1.Rows[i].Cells["DcMfgBy"].Value = dt.Rows[i][26];
                    dgv1.Rows[i].Cells["DcMomentFee"].Value = dt.Rows[i][27];
                    dgv1.Rows[i].Cells["DcTradeRate"].Value = dt.Rows[i][28];
                    dgv1.Rows[i].Cells["DcVatType"].Value = dt.Rows[i][29];
                    if (dgv1.Rows[i].Cells["DcVatType"].Value == null)
                    {
                        if (dgv1.Rows[i].Cells["DcAmt"].Value.ToString().Contains("Trade") || dgv1.Rows[i].Cells["DcAmt"].Value.ToString().Contains("TRADE"))
                            dgv1.Rows[i].Cells["DcVatType"].Value = "Trade";
                        else
                            dgv1.Rows[i].Cells["DcVatType"].Value = "M.R.P.";
                    }
                    // Resolves the store name from the form's dtStores by the stored store code.
                    // First throws when no store matches, which ends the fill through the catch.
                    dgv1.Rows[i].Cells["DcStore"].Value = dtStores.AsEnumerable().Where(d => d["Code"].ToString() == dt.Rows[i][30].ToString()).Select(d => d["Store"].ToString()).First();
                    dgv1.Rows[i].Cells["DcFree"].Value = dt.Rows[i][31];

                    dgv1.Rows[i].Cells["DcCategory"].Value = GeneralClass.FindCode("Select Category from V_ProMas Where PrdCode='" + dt.Rows[i][17] + "' ", "V_ProMas");
                    // A DBNull category from the lookup is shown as an empty string.
                    if (dgv1.Rows[i].Cells["DcCategory"].Value is DBNull) dgv1.Rows[i].Cells["DcCategory"].Value = "";

                    dgv1.Rows[i].Cells["DcDiscRs"].Value = dt.Rows[i][33];
                    dgv1.Rows[i].Cells["DcQtyInBox"].Value = dt.Rows[i][34];

                    dgv1.Rows[i].Cells["DcSerNoReq"].Value = dt.Rows[i][35].ToString();

                    // Fills the trailing columns using the same branch that chose the query.
                    // Goods-receipt purchases take discounts, entry type, cess and the extra
                    // discount percents by name. Challan lines get zero discounts and the date
                    // 01/01/1900 as the date of sale. Replacement lines get zero discounts and
                    // their stored sale date formatted as dd/MM/yyyy.
                    if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                    {
                        if (cbPurcType.SelectedIndex == 0)
                        {
                            dgv1.Rows[i].Cells["DcCashDiscAmt"].Value = dt.Rows[i]["PurCashDiscAmtDet"];
                            dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value = dt.Rows[i]["PurOtherDiscAmtDet"];
                            dgv1.Rows[i].Cells["DcEntryType"].Value = dt.Rows[i]["PurEntryType"].ToString();
                            dgv1.Rows[i].Cells["DcCessAmt"].Value = dt.Rows[i]["PurCessDet"].ToString();
                            dgv1.Rows[i].Cells["DcDisc2"].Value = dt.Rows[i]["PurDiscPer2"];
                            dgv1.Rows[i].Cells["DcDisc3"].Value = dt.Rows[i]["PurDiscPer3"];
                        }
                        else
                        {
                            dgv1.Rows[i].Cells["DcCashDiscAmt"].Value = 0;
                            dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value = 0;
                            dgv1.Rows[i].Cells["DcDateOfSale"].Value = "01/01/1900";
                        }
                    }
                    else
                    {
                        dgv1.Rows[i].Cells["DcCashDiscAmt"].Value = 0;
                        dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value = 0;
                        dgv1.Rows[i].Cells["DcDateOfSale"].Value = Convert.ToDateTime(dt.Rows[i]["RprDateOfSale"]).ToString("dd/MM/yyyy");
                    }

                    // Resets the vehicle fields to empty text, "0" or 01/01/1900 on every row.
                    // fillPurchaseDetail2 overwrites them for goods-receipt purchases.
                    dgv1.Rows[i].Cells["DcEngineNo"].Value = "";
                    dgv1.Rows[i].Cells["DcChesisNo"].Value = "";
                    dgv1.Rows[i].Cells["DcInsuranceNo"].Value = "";
                    dgv1.Rows[i].Cells["DcPermitNo"].Value = "";
                    dgv1.Rows[i].Cells["DcPermitValidUpto"].Value = "01/01/1900";
                    dgv1.Rows[i].Cells["DcPollutionCertificateNo"].Value = "";
                    dgv1.Rows[i].Cells["DcOwnerName"].Value = "";
                    dgv1.Rows[i].Cells["DcOwnerIdNo"].Value = "";
                    dgv1.Rows[i].Cells["DcAadharNo"].Value = "";
                    dgv1.Rows[i].Cells["DcDLNo"].Value = "";
                    dgv1.Rows[i].Cells["DcOwnerSrNo"].Value = "0";
                    dgv1.Rows[i].Cells["DcMeterReading"].Value = "0";
                    dgv1.Rows[i].Cells["DcInsuranceValidUpto"].Value = "01/01/1900";
                    dgv1.Rows[i].Cells["DcMakeYear"].Value = "";
                    dgv1.Rows[i].Cells["DcColor"].Value = "";
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("ERROR  " + ex.Message.ToString());

            }

        }

        /// <summary>
        /// Reads the second detail table, which holds vehicle, permit, insurance and owner data,
        /// for inward number BlNo. The owner's name comes from mLedger through a left join, so a
        /// missing ledger gives an empty name. Each grid row is matched to its record by trimmed
        /// product code and by batch. Any exception is shown in a message box, and the rows not yet
        /// reached keep the defaults set by fillModifiedGrid.
        /// </summary>
        private void fillPurchaseDetail2(String BlNo)
        {

            try
            {
                if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0 && cbPurcType.SelectedIndex == 0)
                    SQL = " Select PurPrdCode, PurBatch, PurEngineNo, PurChesisNo, PurInsuranceNo, PurPermitNo, PurPermitValidUpto, PurPollutionCertificateNo,  Party as PurOwnerName, PurOwnerIdNo, PurOwnerAadharNo, PurOwnerDrivingLicNo, PurOwnerSrNo, PurMeterReading, PurInsuranceValidUpto,  PurMakeYear, PurColor  from tPurchaseDetail2 Left Join mLedger on tPurchaseDetail2.PurOwnerLdgCode=mLedger.LdgCode  Where PurInwardNo='" + EscapeSqlLiteral(BlNo) + "' and tPurchaseDetail2.CompId='" + GeneralClass.CompID + "' and  tPurchaseDetail2.FnYrCode='" + GeneralClass.FnYrCode + "' Order By PurSerial2 ";
                DataTable dt = SelectionQuery(SQL);
                // Stops one short of Rows.Count, which leaves the grid's last row unread.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    // Single requires exactly one record for each product and batch pair. Zero
                    // matches or duplicates throw and stop the loop.
                    DataRow Dr = dt.AsEnumerable().Where(d => d["PurPrdCode"].ToString().Trim() == dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim() && d["PurBatch"].ToString() == dgv1.Rows[i].Cells["DcBatch"].Value.ToString()).Single();
                    dgv1.Rows[i].Cells["DcEngineNo"].Value = Dr["PurEngineNo"].ToString();
                    dgv1.Rows[i].Cells["DcChesisNo"].Value = Dr["PurChesisNo"].ToString();
                    dgv1.Rows[i].Cells["DcInsuranceNo"].Value = Dr["PurInsuranceNo"].ToString();
                    dgv1.Rows[i].Cells["DcPermitNo"].Value = Dr["PurPermitNo"].ToString();
                    // Both validity dates are written as dd/MM/yyyy, the same format that
                    // fillModifiedGrid uses for its default dates.
                    dgv1.Rows[i].Cells["DcPermitValidUpto"].Value = Convert.ToDateTime(Dr["PurPermitValidUpto"]).ToString("dd/MM/yyyy");
                    dgv1.Rows[i].Cells["DcPollutionCertificateNo"].Value = Dr["PurPollutionCertificateNo"].ToString();
                    dgv1.Rows[i].Cells["DcOwnerName"].Value = Dr["PurOwnerName"].ToString();
                    dgv1.Rows[i].Cells["DcOwnerIdNo"].Value = Dr["PurOwnerIdNo"].ToString();
                    dgv1.Rows[i].Cells["DcAadharNo"].Value = Dr["PurOwnerAadharNo"].ToString();
                    dgv1.Rows[i].Cells["DcDLNo"].Value = Dr["PurOwnerDrivingLicNo"].ToString();
                    dgv1.Rows[i].Cells["DcOwnerSrNo"].Value = Dr["PurOwnerSrNo"].ToString();
                    dgv1.Rows[i].Cells["DcMeterReading"].Value = Dr["PurMeterReading"].ToString();
                    dgv1.Rows[i].Cells["DcInsuranceValidUpto"].Value = Convert.ToDateTime(Dr["PurInsuranceValidUpto"]).ToString("dd/MM/yyyy");
                    dgv1.Rows[i].Cells["DcMakeYear"].Value = Dr["PurMakeYear"].ToString();
                    dgv1.Rows[i].Cells["DcColor"].Value = Dr["PurColor"].ToString();

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("ERROR  \n\n " + ex.Message.ToString());

            }

        }
        /// <summary>
        /// Copies the stored total BL and LPL figures for BlNo in the current financial year into
        /// their textboxes. With no matching record, Rows[0] throws, and because there is no catch
        /// here the exception goes to the caller.
        /// </summary>
        private void fillPurchaseDetailBLLPL(String BlNo)
        {
            SQL = " Select TotalBL,TotalLPL from tPurchaseDetailBLLPL where PurInwardNo='" + EscapeSqlLiteral(BlNo) + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            DataTable dtBLLPL = SelectionQuery(SQL);
            txtTotalBL.Text = dtBLLPL.Rows[0][0].ToString();
            txtTotalLPL.Text = dtBLLPL.Rows[0][1].ToString();
        }

        /// <summary>
        /// Computes the landed cost per single unit for one line being entered. It shows that cost
        /// next to the rate in lblCostWithMarginPer and keeps it in CostForBatchShow. When
        /// MarginShowAtPurchase is set, it also shows the margin of the sale rate over that cost.
        /// </summary>
        private void CostForShow(String CodePrd, decimal Qty, decimal Qty2, string Deal, decimal DiscPer, decimal DiscInRs, decimal PurRate, string TaxName)
        {

            decimal TotalQty = 0, DiscAmt, QtyInBox = 1, TaxPer = 0;

            // Finds the tax percent by name in dtTaxMasters. This runs before the try, so an
            // unknown name makes First throw to the caller.
            TaxPer = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == TaxName).Select(d => Convert.ToDecimal(d["TaxPer"])).First();


            SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, Category, SerialNo from V_ProMas where PrdCode='" + EscapeSqlLiteral(CodePrd) + "' ";


            DataTable dtPr = GeneralClass.SelectionQuery(SQL);

            // Units per box come from the product view. The product must exist there, or Rows[0]
            // throws.
            QtyInBox = Convert.ToDecimal(dtPr.Rows[0]["QtyBox"]);


            // Total units are boxes times units per box plus loose units, and a plain numeric deal
            // adds its free units. For example, Qty 2, QtyBox 10, Qty2 3 and Deal "5" give 28. A
            // deal written as "paid+free" adds nothing here.
            if (Deal.Trim().Contains("+"))
                TotalQty = (Qty) * QtyInBox + Qty2;
            else
                TotalQty = (Qty) * QtyInBox + Qty2 + Convert.ToDecimal(Deal);

            decimal CostAmt = 0, CostAmtBatch = 0;

            // A deal written as "a+b" is split at the first plus sign. The rate, taken from
            // txtRate and not from the PurRate argument, is then spread over paid plus free units:
            // a rate of 120 with "10+2" gives 120*10/12 = 100 before the percent discount.
            if (Deal.Trim().Contains("+"))
            {
                int j = Deal.Trim().Length, DealQty1 = 0;
                string DQty1 = "", DQty2 = ""; int g = 0;
                for (g = 0; g < j; g++)
                {
                    if (Deal.Trim().Substring(g, 1).CompareTo("+") == 0)
                    {
                        DealQty1 = g;
                        break;
                    }
                }
                DQty1 = Deal.Trim().Substring(0, DealQty1);
                DQty2 = Deal.Trim().Substring(DealQty1 + 1, j - DealQty1 - 1);

                decimal AdjustRate = Convert.ToDecimal(txtRate.Text) * Convert.ToDecimal(DQty1) / (Convert.ToDecimal(DQty2) + Convert.ToDecimal(DQty1));
                AdjustRate = AdjustRate - (AdjustRate * Convert.ToDecimal(DiscPer) / 100);

                // With second units off, cost uses the entered box quantity. With second units on,
                // it uses total units divided by units per box, so 28 units at 10 per box count as
                // 2.8.
                if (GeneralClass.SecondUnitReqrd == "False")
                    CostAmt = AdjustRate * Convert.ToDecimal(Qty);
                else
                    CostAmt = AdjustRate * ((TotalQty) / QtyInBox);
                // After the rupee discount, the cash and other discount percents are applied one
                // after the other on the running amount. For example, 1000 less 2% cash gives 980,
                // then less 1% other gives 970.2.
                CostAmt = CostAmt - Convert.ToDecimal(DiscInRs);
                DiscAmt = CostAmt * Convert.ToDecimal(txtCashDiscPer.Text) / 100;
                CostAmt = CostAmt - DiscAmt;
                DiscAmt = CostAmt * Convert.ToDecimal(txtOtherDiscPer.Text) / 100;
                CostAmt = CostAmt - DiscAmt;


            }
            else
            {
                // Without a plus-sign deal, the percent discount applies to the line amount, not
                // to the rate. The rupee, cash and other discounts then follow in the same order
                // as the deal branch.
                if (GeneralClass.SecondUnitReqrd == "False")
                    CostAmt = CostAmt = Convert.ToDecimal(PurRate) * Convert.ToDecimal(Qty);
                else
                    CostAmt = CostAmt = Convert.ToDecimal(PurRate) * ((TotalQty) / QtyInBox);
                CostAmt = CostAmt - (CostAmt * Convert.ToDecimal(DiscPer) / 100);
                CostAmt = CostAmt - Convert.ToDecimal(DiscInRs);
                DiscAmt = CostAmt * Convert.ToDecimal(txtCashDiscPer.Text) / 100;
                CostAmt = CostAmt - DiscAmt;
                DiscAmt = CostAmt * Convert.ToDecimal(txtOtherDiscPer.Text) / 100;
                CostAmt = CostAmt - DiscAmt;

            }



            try
            {

                // Dividing by TotalQty turns the batch amount into a per-unit cost. A zero
                // TotalQty throws inside this try, and the empty catch leaves the labels as they
                // were.
                CostAmtBatch = CostAmt;

                // Under VAT, tax is added to cost only when cbTaxType index 1 is selected. Under
                // other patterns it is added when TaxShouldbeAddInProductCost is true. For
                // example, 970.2 with 5% becomes 1018.71, and divided by 28 units that gives about
                // 36.38.
                if (GeneralClass.TaxPattern == "VAT")
                {
                    if (cbTaxType.SelectedIndex == 1)
                    {
                        CostAmtBatch = (CostAmtBatch) + (CostAmtBatch * TaxPer / 100);
                        CostAmtBatch = CostAmtBatch / TotalQty;
                    }
                    else
                    {
                        CostAmtBatch = CostAmtBatch / TotalQty;
                    }
                }
                else
                {
                    if (GeneralClass.TaxShouldbeAddInProductCost == true)
                        CostAmtBatch = CostAmtBatch + (CostAmtBatch * TaxPer / 100);
                    CostAmtBatch = CostAmtBatch / TotalQty;
                }


                    lblCostWithMarginPer.Text = "P.Rate : " + Math.Round(Convert.ToDecimal(PurRate), 2).ToString() + "  Cost : " + Math.Round(Convert.ToDecimal(CostAmtBatch), 2).ToString();
                lblCostWithMarginPer.Visible = true;
                // Stores the unrounded per-unit cost; only the label text is rounded to two
                // places.
                CostForBatchShow = CostAmtBatch;

                if (GeneralClass.MarginShowAtPurchase == true)
                {
                    // The margin is taken over cost, so a sale rate of 45 against a cost of 36
                    // shows 25%.
                    decimal DiffAmt = Convert.ToDecimal(txtSaleRate.Text) - CostAmtBatch;
                    decimal PerCentOfMargin = (DiffAmt * 100 / CostAmtBatch);
                    lblMarginOnSaleRateCost.Text = " Margin (S.Rate/Cost) : " + Math.Round(PerCentOfMargin, 2).ToString() + " % ";
                    lblMarginOnSaleRateCost.Visible = true;

                }

            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Spreads the bill-level excise, freight, other and misc charges evenly over the item
        /// count in the grid and returns the charge per item. With no items the division by zero
        /// throws to the caller, since there is no catch.
        /// </summary>
        private decimal CostCalc()
        {
            decimal NoItem = 0, AmountOfCost = 0;
            decimal Cost = 0;

            if (GeneralClass.CompTaxType == "PROD")
            {
                AmountOfCost = (Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text));
            }
            else
            {
                AmountOfCost = (Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text));
            }


            // The loop stops one short of RowCount, leaving out the grid's last row.
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                // With second units off, the count is quantity plus free. With second units on, it
                // is boxes times units per box from mProduct plus loose units, and free goods are
                // not counted; 3 boxes of 12 plus 4 loose count as 40.
                if (GeneralClass.SecondUnitReqrd == "False")
                    NoItem = NoItem + Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value);
                else
                {
                    decimal QtyBox = Convert.ToDecimal(GeneralClass.FindCode(" Select QtyBox from mProduct where PrdCode='" + EscapeSqlLiteral(dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim()) + "' ", "mProduct"));

                    NoItem = NoItem + (Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * QtyBox) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value);
                }
            }

            Cost = AmountOfCost / NoItem;
            return Cost;
        }
        /// <summary>
        /// Except for the Tyre sub-type, sets the bill discount to total amount times the discount
        /// percent, for example 1000 at 5% gives 50. The grand total is then the total less that
        /// discount, plus freight, other, misc, round-off, tax, excise and cess, rounded to two
        /// places. A textbox holding non-numeric text throws, and the empty catch leaves the fields
        /// as they stood at that point.
        /// </summary>
        private void DiscCalc()
        {
            try
            {
                if (GeneralClass.CompSubType != "Tyre")
                {
                    // The discount is computed in single precision and parsed back as a decimal on
                    // the next line.
                    txtDiscountBill.Text = (Convert.ToSingle(txtTotalAmount.Text) * Convert.ToSingle(txtDiscountPer.Text) / 100).ToString();

                    // If the sum below throws, the grand total keeps this "0.00".
                    txtGrand.Text = "0.00";
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtCess.Text)).ToString();

                    // Excise and tax are written back rounded to two places, while the grand total
                    // was summed from their unrounded text.
                    decimal Excise = Convert.ToDecimal(txtExcise.Text);
                    Excise = Math.Round(Excise, 2);
                    decimal Amt = Convert.ToDecimal(txtGrand.Text);
                    Amt = Math.Round(Amt, 2);
                    txtExcise.Text = Excise.ToString();
                    txtGrand.Text = Math.Round(Amt, 2).ToString();
                    decimal Tax = Convert.ToDecimal(txtTax.Text);
                    Tax = Math.Round(Tax, 2);
                    txtTax.Text = Tax.ToString();
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Works only when CompTaxType is BILL. It reads the tax percent for the tax chosen in
        /// cbTax and applies it to the bill amount after discount, then calls GrandCalc. For
        /// example, 10% on 1000 - 50 + 0 excise + 20 other gives 97.
        /// </summary>
        private void TaxCalcBillWise()
        {

            try
            {

                if (GeneralClass.CompTaxType == "BILL")
                {
                    txtTaxPer.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxPer"].ToString()).First();
                    // Outside Tyre, the tax base adds excise and other charges. For Tyre it
                    // subtracts other charges and adds excise and freight.
                    if (GeneralClass.CompSubType != "Tyre")
                        txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtOther.Text)) / 100).ToString();
                    else
                        txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) - Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtFreight.Text)) / 100).ToString();
                    // Rounds the tax to two places through single precision. Any exception in this
                    // method is swallowed, and GrandCalc is then skipped.
                    txtTax.Text = Math.Round(Convert.ToSingle(txtTax.Text), 2).ToString();
                    GrandCalc();
                }
            }
            catch
            {

            }
        }

    }
}
