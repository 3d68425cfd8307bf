/*
 * Sets up the purchase form from the company's settings and keeps running tax and excise totals
 * for the product grid. ControlSetting shows, hides, relabels and enables controls from
 * GeneralClass flags. fillTax, fillTcsTax and fillExcise load master rows into combo boxes, and
 * the first and last of these size the Taxes and Excises arrays from them. The Details, AgOrder
 * and Remove methods then update those arrays by name for the grid row held in rownotax or
 * rownoexc, so the fill methods must run first. TyreCalc works out PPD, QPD, excise, tax and grand
 * total from the party's ledger percentages, BLLPLintialize sums BL and LPL purchases for the
 * inward date's month, and fillPendingRepl lists replacement receipts still pending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        #region Methods
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; a null object converts to an empty string.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// Builds a date range in the month of dtpInwardDate and stores the summed TotalBL and
        /// TotalLPL of tPurchaseDetailBLLPL in that range into TotalPurcBL and TotalPurcLPL. With
        /// StatusCheck false the range ends on the month's last day; otherwise it ends on the
        /// picked day.
        /// </summary>
        private void BLLPLintialize()
        {
            // k is the month, 1 to 12; the three branches choose a last day of 30, 31, or 28/29
            // for February, and every month falls into one of them.
            int k = dtpInwardDate.Value.Month;
            string fromdate = "";
            string todate = "";
            if (k == 4 || k == 6 || k == 9 || k == 11)
            {
                // Dates are unpadded year-month-day strings, e.g. an April 2023 date gives
                // 2023-4-1 to 2023-4-30.
                fromdate = dtpInwardDate.Value.Year + "-" + dtpInwardDate.Value.Month + "-" + "1";
                if (StatusCheck == false)
                    todate = dtpInwardDate.Value.Year + "-" + dtpInwardDate.Value.Month + "-" + 30;
                else todate = dtpInwardDate.Value.Year + "-" + dtpInwardDate.Value.Month + "-" + dtpInwardDate.Value.Day;
            }
            else if (k == 1 || k == 3 || k == 5 || k == 7 || k == 8 || k == 10 || k == 12)
            {
                fromdate = dtpInwardDate.Value.Year + "-" + dtpInwardDate.Value.Month + "-" + "1";
                if (StatusCheck == false)
                    todate = dtpInwardDate.Value.Year + "-" + dtpInwardDate.Value.Month + "-" + 31;
                else todate = dtpInwardDate.Value.Year + "-" + dtpInwardDate.Value.Month + "-" + dtpInwardDate.Value.Day;
            }
            else if (k == 2)
            {
                // February ends on the 29th when the year divides by 4 and on the 28th otherwise,
                // e.g. 2024 gives 29 and 2023 gives 28.
                if (dtpInwardDate.Value.Year % 4 == 0)
                {
                    fromdate = dtpInwardDate.Value.Year + "-" + dtpInwardDate.Value.Month + "-" + "1";
                    if (StatusCheck == false)
                        todate = dtpInwardDate.Value.Year + "-" + dtpInwardDate.Value.Month + "-" + 29;
                    else todate = dtpInwardDate.Value.Year + "-" + dtpInwardDate.Value.Month + "-" + dtpInwardDate.Value.Day;
                }
                else
                {
                    fromdate = dtpInwardDate.Value.Year + "-" + dtpInwardDate.Value.Month + "-" + "1";
                    if (StatusCheck == false)
                        todate = dtpInwardDate.Value.Year + "-" + dtpInwardDate.Value.Month + "-" + 28;
                    else todate = dtpInwardDate.Value.Year + "-" + dtpInwardDate.Value.Month + "-" + dtpInwardDate.Value.Day;
                }
            }
            // A sum over no matching rows yields no number, and the next line turns an empty or
            // null result into 0.
            string strP1 = GeneralClass.FindCode("Select Sum(TotalBL) from tPurchaseDetailBLLPL where PurInwardDate between '" + fromdate + "' and '" + todate + "' ", "tPurchaseDetailBLLPL");
            if (strP1 == "" || strP1 == null) TotalPurcBL = 0; else TotalPurcBL = Convert.ToDecimal(strP1);
            string strP2 = GeneralClass.FindCode("Select Sum(TotalLPL) from tPurchaseDetailBLLPL where PurInwardDate between '" + fromdate + "' and '" + todate + "' ", "tPurchaseDetailBLLPL");
            if (strP2 == "" || strP2 == null) TotalPurcLPL = 0; else TotalPurcLPL = Convert.ToDecimal(strP2);
        }
        /// <summary>
        /// Fills the PPD, QPD, excise, tax and grand total boxes for Tyre-mode bills from the
        /// party's mLedger row (CodeParty) and the grid lines. It also sets the ppd, qpd and, when
        /// C.O.D. is ticked, cod fields. The work runs in a fixed order because each step uses the
        /// values rounded before it.
        /// </summary>
        private void TyreCalc()
        {
            try
            {
                string SqlPP1;
                SqlPP1 = " Select PPDBillPer,PPDQtrPer,QTDBillPer,QTDQtrPer,CODQtrPer,CalcType from mLedger Where LdgCode='" + EscapeSql(CodeParty) + "' ";
                DataTable dtt3 = SelectionQuery(SqlPP1);
                decimal Amt = 0;
                decimal ppdP = 0;
                decimal qtdP = 0;
                decimal codPer = 0;
                decimal excylMat = 0;
                decimal exTyre = 0;
                decimal tax = 0;
                // The first character of CalcType picks the excise base below: "0" means line
                // value only, anything else adds freight. A missing ledger row throws here, the
                // catch at the end swallows it, and nothing is updated.
                string calcType = dtt3.Rows[0][5].ToString().Substring(0, 1);
                // Amt is the bill's total amount. Non-numeric text throws, and the calculation
                // stops silently with only the earlier boxes updated.
                Amt = Convert.ToDecimal(txtTotalAmount.Text);
                // When PPD was not typed by hand, it comes from PPDBillPer and QPD from QTDBillPer
                // on the remainder. For example, Amt 10000 and 2% gives ppd 200; then 1% gives qpd
                // (10000-200)*1/100 = 98.
                if (PpdChanged == false)
                {
                    if (!(dtt3.Rows[0][0] is DBNull)) ppdP = Convert.ToDecimal(dtt3.Rows[0][0]);
                    ppd = (Amt * ppdP) / 100;
                    ppd = Math.Round(ppd, 2);
                    txtDiscountPer.Text = ppdP.ToString();
                    txtDiscountBill.Text = Math.Round(ppd, 2).ToString();
                    if (!(dtt3.Rows[0][2] is DBNull)) qtdP = Convert.ToDecimal(dtt3.Rows[0][2]);
                    qpd = ((Amt - ppd) * qtdP) / 100;
                    qpd = Math.Round(qpd, 2);
                    txtOther.Text = Math.Round(qpd, 2).ToString();
                }
                else
                {
                    if (!(dtt3.Rows[0][0] is DBNull)) ppdP = Convert.ToDecimal(dtt3.Rows[0][0]);
                    ppd = Convert.ToDecimal(txtDiscountBill.Text);
                    ppd = Math.Round(ppd, 2);

                    if (!(dtt3.Rows[0][2] is DBNull)) qtdP = Convert.ToDecimal(dtt3.Rows[0][2]);
                    // When the PPD was changed by hand, the amount entered is kept and QPD is the
                    // QTD percentage applied to what is left after that PPD.
                    qpd = ((Amt - ppd) * qtdP) / 100;
                    qpd = Math.Round(qpd, 2);
                    txtOther.Text = Math.Round(qpd, 2).ToString();
                }
                // Stops one short of Rows.Count, leaving out the last grid row.
                for (int j = 0; j < dgv1.Rows.Count - 1; j++)
                {
                    // exTyre is the sum of rate times quantity over the grid lines, the base for
                    // the excise (Entry) amount.
                    exTyre += Convert.ToDecimal(dgv1.Rows[j].Cells["DcRates"].Value) * Convert.ToDecimal(dgv1.Rows[j].Cells["DcQuantity"].Value);
                }
                // Example with exTyre 9000, excise 5% and freight 500: type "0" gives 450, any
                // other type gives (9000+500)*5/100 = 475.
                if (calcType == "0") excylMat = (exTyre * Convert.ToDecimal(txtExcisePer.Text) / 100);
                else
                    excylMat = ((exTyre + Convert.ToDecimal(txtFreight.Text)) * Convert.ToDecimal(txtExcisePer.Text)) / 100;
                txtExcise.Text = Math.Round(excylMat, 2).ToString();
                // Tax is charged on amount plus freight, less PPD and QPD, plus the rounded excise
                // read back from txtExcise. For example, (10000+500-200-98+475)*12/100 = 1281.24.
                tax = (((Amt + Convert.ToDecimal(txtFreight.Text)) - ppd - qpd + Convert.ToDecimal(txtExcise.Text)) * Convert.ToDecimal(txtTaxPer.Text)) / 100;
                txtTax.Text = Math.Round(tax, 2).ToString();
                // The grand total adds the unrounded excise and tax and rounds once, e.g.
                // 10000+500+475+1281.24-200-98 = 11958.24.
                txtGrand.Text = Math.Round(Amt + Convert.ToDecimal(txtFreight.Text) + excylMat + tax - ppd - qpd, 2).ToString();
                // chbAgOrder is labelled C.O.D. in Tyre mode. When it is unticked, cod keeps
                // whatever value it had before.
                if (chbAgOrder.Checked == true)
                {
                    if (!(dtt3.Rows[0][4] is DBNull)) codPer = Convert.ToDecimal(dtt3.Rows[0][4]);
                    cod = Convert.ToDecimal(Amt * codPer / 100);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Sets control visibility, labels, sizes and enabled state from GeneralClass settings, the
        /// form header and cbPurcType. Most flags are strings compared against "True" or "False",
        /// so a value that is neither takes whichever branch the single comparison leaves.
        /// </summary>
        private void ControlSetting()
        {
            if (GeneralClass2.TcsReqrd)
            {
                lblTcs.Visible = true;
                cbTCS.Visible = true;
                txtTaxPerTCS.Visible = true;
                txtTaxTCS.Visible = true;
            }
            if (GeneralClass.ProductModeAsSubDivision)
            {
                lblCompany.Text = "Group";
            }
            // Only the exact string "False" removes the remarks tab; any other value shows the
            // vehicle and owner columns instead.
            if (GeneralClass.InPurchaseProductRemark2Reqrd == "False")
                tabConProdDetails.TabPages.Remove(tbPgRemarks);
            else
            {
                dgv1.Columns["DcEngineNo"].Visible = true;
                dgv1.Columns["DcChesisNo"].Visible = true;
                dgv1.Columns["DcInsuranceNo"].Visible = true;
                dgv1.Columns["DcPermitNo"].Visible = true;
                dgv1.Columns["DcPermitValidUpto"].Visible = true;
                dgv1.Columns["DcPollutionCertificateNo"].Visible = true;
                dgv1.Columns["DcOwnerName"].Visible = true;
                dgv1.Columns["DcOwnerIdNo"].Visible = true;
                dgv1.Columns["DcAadharNo"].Visible = true;
                dgv1.Columns["DcDLNo"].Visible = true;
                dgv1.Columns["DcOwnerSrNo"].Visible = true;
                dgv1.Columns["DcMeterReading"].Visible = true;
                dgv1.Columns["DcInsuranceValidUpto"].Visible = true;
                dgv1.Columns["DcMakeYear"].Visible = true;
                dgv1.Columns["DcColor"].Visible = true;
            }
            // Both branches set visibility, so calling this again after the header or cbPurcType
            // changes resets the Disc2 field correctly; the Disc3 block below works the same way.
            if (GeneralClass.Disc2InPerSaleReqrd == "True" && lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0 && cbPurcType.SelectedIndex == 0)
            {
                lblDisc2Per.Visible = true;
                txtDisc2Per.Visible = true;
            }
            else
            {
                lblDisc2Per.Visible = false;
                txtDisc2Per.Visible = false;
            }
            if (GeneralClass.Disc3InPerSaleReqrd == "True" && lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0 && cbPurcType.SelectedIndex == 0)
            {
                lblDisc3Per.Visible = true;
                txtDisc3Per.Visible = true;
            }
            else
            {
                lblDisc3Per.Visible = false;
                txtDisc3Per.Visible = false;
            }
            // The moment-fee label is hidden here and shown again only in the WRB branch further
            // down, so this line must stay ahead of that branch.
            lblMomentFee.Visible = false;
            lblBatch.Text = GeneralClass.BatchHeading;
            if (GeneralClass.CompSubType == "Shoes")
            {
                lblPackSize.Text = "Size";
            }
            else if (GeneralClass.CompSubType == "Tyre")
            {
                // Tyre mode relabels the discount, other and excise fields as PPD, QPD and Entry,
                // the values TyreCalc fills in. It also moves txtDiscountBill and makes it
                // editable so PPD can be typed by hand.
                chbAgOrder.Text = "C.O.D.";
                lblDiscount.Text = "PPD";
                lblOther.Text = "QPD";
                lblExcise.Text = "Entry ";
                txtDiscountPer.Visible = false;
                txtGrand.Enabled = true;
                txtDiscountBill.Location = new Point(752, 381);
                // The width grows by 52 on each call, so a second call widens the box again.
                txtDiscountBill.Width = Convert.ToInt32(txtDiscountBill.Width) + 52;
                txtDiscountBill.Enabled = true;
            }
            cbTaxOn.Enabled = false;
            cbExciseOn.Enabled = false;
            cbExciseMRPType.Enabled = false;


            // The BL and LPL total boxes are hidden for every company type.
            lblTotalBL.Visible = false;
            lblTotalLPL.Visible = false;
            txtTotalBL.Visible = false;
            txtTotalLPL.Visible = false;
            if (GeneralClass.SecondUnitReqrd == "True")
            {
                txtQty2.Visible = true;
                // With a second unit, the quantity column narrows to 77 to make room for DcQty2;
                // without one, it widens to 134 and txtQty to 135.
                dgv1.Columns["DcQuantity"].Width = 77;
                dgv1.Columns["DcQty2"].Visible = true;
            }
            else
            {
                txtQty2.Visible = false;
                txtQty.Width = 135;
                dgv1.Columns["DcQuantity"].Width = 134;
                dgv1.Columns["DcQty2"].Visible = false;
            }
            // BILL means one tax and one excise are chosen for the whole bill, so the
            // product-level combos and per-line tax and excise columns are hidden. Otherwise the
            // per-line tax columns and detail grids are shown.
            if (GeneralClass.CompTaxType == "BILL")
            {
                cbTax.Enabled = true;
                cbExcise.Enabled = true;
                // Setting SelectedIndex to 0 needs fillTax and fillExcise to have added at least
                // one item; on an empty combo it throws.
                cbTax.SelectedIndex = 0;
                cbExcise.SelectedIndex = 0;
                cbProductExcise.Enabled = false;
                cbProductTax.Enabled = false;
                dgvTaxDetails.Visible = false;
                dgvExciseDetails.Visible = false;
                dgv1.Columns["DcTaxPer"].Visible = false;
                dgv1.Columns["DcTaxAmt"].Visible = false;
                dgv1.Columns["DcExcisePer"].Visible = false;
                dgv1.Columns["DcExciseAmt"].Visible = false;
                dgv1.Columns["DcTaxOnAmt"].Visible = false;
                dgv1.Columns["DcExcOnAmt"].Visible = false;
            }
            else
            {   
                cbTax.Enabled = false;
                cbTax.Visible = false;
                txtTaxPer.Visible = false;
                cbExcise.Enabled = false;
                lblTax.Location= new System.Drawing.Point(878, 442);
                dgvTaxDetails.Visible = true;
                dgvExciseDetails.Visible = true;
                dgv1.Columns["DcTaxPer"].Visible = true;
                dgv1.Columns["DcTaxAmt"].Visible = true;
                dgv1.Columns["DcTaxOnAmt"].Visible = true;
            }
            chbAgOrder.Checked = false;
            // This is an else-if chain, so an RTL company only gets txtTradeRate disabled, even
            // when its subtype is Printing.
            if (GeneralClass.CompType == "RTL")
                txtTradeRate.Enabled = false;
            else if (GeneralClass.CompType == "GEN" || GeneralClass.CompSubType == "Printing")
            {
                lblMfg.Visible = false;
                lblExp.Visible = false;
                txtMfg.Visible = false;
                txtExp.Visible = false;
                txtExp.Enabled = false;
                dgv1.Columns["DcBatch"].HeaderText = GeneralClass.BatchHeading;
                dgv1.Columns["DcMfg"].Visible = false;
                dgv1.Columns["DcExp"].Visible = false;
                dgvOrderDetails.Columns["DcPoMfgDate"].Visible = false;
                dgvOrderDetails.Columns["DcPoExpDate"].Visible = false;

            }
            else if (GeneralClass.CompType == "WRB")
            {
                cbPurcType.Enabled = false;
                lblMomentFee.Visible = true;
                lblMfg.Visible = false;
                lblExp.Visible = false;
                txtMfg.Visible = false;
                txtExp.Visible = false;
                txtExp.Enabled = false;
                lblOther.Text = "TCS";
                txtExcise.Enabled = true;
            }
            // Only WRB keeps the BL, LPL and moment-fee grid columns.
            if (GeneralClass.CompType != "WRB")
            {
                cbBatch.Text = "";
                dgv1.Columns["DcBL"].Visible = false;
                dgv1.Columns["DcLPL"].Visible = false;
                dgv1.Columns["DcMomentFee"].Visible = false;
            }
            // This runs after the batch text is cleared above, so with auto batch on, the inward
            // number is the batch for every company type.
            if (GeneralClass.AutoBatchReqrd == "True")
                cbBatch.Text = txtInwardNo.Text;
            if (GeneralClass.SerialNosReqrd == "False")
            {
                dgv1.Columns["DcSerNoReq"].Visible = false;
            }
            if (GeneralClass.DiscInRsReqrd == "False")
            {
                lblDiscInRs.Visible = false;
                txtDiscInRs.Visible = false;
                dgv1.Columns["DcDiscRs"].Visible = false;
            }
            if (GeneralClass.TradeRateReqrd == "False")
            {
                lblSaleRate.Visible = false;
                txtTradeRate.Visible = false;
            }
            if (GeneralClass.FreeQtyReqrdInPurchase == "False")
                txtFree.Enabled = false;
            if (GeneralClass.ProductWiseDiscReqrdInPurchase == "False")
                txtDisc.Enabled = false;
            if (GeneralClass.MrpReqrdInPurchase == "False")
                txtMRP.Enabled = false;
            // This can enable excise editing for any company type, whatever earlier branches set.
            if (GeneralClass.ExciseEditableInPurcReqrd == "True")
                txtExcise.Enabled = true;
            // On any form other than the goods-receipt purchase, free quantity becomes read-only
            // and the grid switches to cell selection.
            if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") != 0)
            {
                txtFree.ReadOnly = true;
                dgv1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
        }
        /// <summary>
        /// Loads into dtPendingRep the customer replacement lines not yet sent to the dealer or
        /// returned as the same item, for the current company and financial year. It then rebuilds
        /// dgvOrderDetails as a tick column plus six text columns listing them. dtPendingRep keeps
        /// all eighteen query columns, while the grid shows only a few.
        /// </summary>
        private void fillPendingRepl()
        {
            SQL = " Select tReplReceive.RprInwardNo as RprInwardNo, RprPrdCode, CompanyMkt, Product, PackSize, RprBatch, (RprQty+RprFree) as Qty, RprMfg, RprExp, RprMRP, "
                + " mTax.TaxName as TaxName, RprTaxAmt, mExcise.ExciseName as ExciseName, RprExciseAmt, RprTradeRate, RprVatType, RprStoreCode, RprPQty from tReplReceiveDetail "
                + " Join tReplReceive on tReplReceiveDetail.RprInwardNo=tReplReceive.RprInwardNo join V_ProMas on tReplReceiveDetail.RprPrdCode=V_ProMas.PrdCode "
                + " Left Join mTax on tReplReceiveDetail.RprTaxCode=mTax.TaxCode Left Join mExcise on tReplReceiveDetail.RprExcCode=mExcise.ExcCode "
                + " Where RprSentToDealer=0 and RprType='Customer' and RprSameBack=0 and tReplReceiveDetail.CompID='" + EscapeSql(GeneralClass.CompID) + "' and "
                + " tReplReceiveDetail.FnYrCode='" + EscapeSql(GeneralClass.FnYrCode) + "' Order by Product ";
            dtPendingRep = GeneralClass.SelectionQuery(SQL);
            // Rows and columns are cleared and rebuilt on every call, so the column positions 0 to
            // 6 used below stay fixed.
            dgvOrderDetails.Rows.Clear();
            dgvOrderDetails.Columns.Clear();
            DataGridViewCheckBoxColumn cb = new DataGridViewCheckBoxColumn();
            cb.Width = 25;
            dgvOrderDetails.Columns.Add(cb);
            dgvOrderDetails.Columns[0].HeaderText = "Select";
            dgvOrderDetails.Columns.Add("InwardNo", "RecvNo");
            dgvOrderDetails.Columns.Add("PrdCode", "PrdCode");
            dgvOrderDetails.Columns.Add("Company", "Company");
            dgvOrderDetails.Columns.Add("Product", "Product Description");
            dgvOrderDetails.Columns.Add("Batch", "Serial No");
            dgvOrderDetails.Columns.Add("Qty", "Qty");
            // Column 2 holds the product code, hidden from view but kept on each row.
            dgvOrderDetails.Columns[2].Visible = false;
            dgvOrderDetails.Columns[3].Width = 200;
            dgvOrderDetails.Columns[4].Width = 300;
            dgvOrderDetails.Columns[5].Width = 200;
            for (int i = 0; i < dtPendingRep.Rows.Count; i++)
            {
                dgvOrderDetails.Rows.Add();
                // Grid cells sit one place to the right of the query columns because cell 0 is the
                // tick box. Cell 4 joins Product and PackSize, e.g. "Bolt - 10".
                dgvOrderDetails.Rows[i].Cells[1].Value = dtPendingRep.Rows[i][0].ToString();
                dgvOrderDetails.Rows[i].Cells[2].Value = dtPendingRep.Rows[i][1].ToString();
                dgvOrderDetails.Rows[i].Cells[3].Value = dtPendingRep.Rows[i][2].ToString();
                dgvOrderDetails.Rows[i].Cells[4].Value = dtPendingRep.Rows[i][3].ToString() + " - " + dtPendingRep.Rows[i][4].ToString();
                dgvOrderDetails.Rows[i].Cells[5].Value = dtPendingRep.Rows[i][5].ToString();
                dgvOrderDetails.Rows[i].Cells[6].Value = dtPendingRep.Rows[i][6].ToString();
            }
            // Starting at 1 leaves only the tick column editable.
            for (int j = 1; j < dgvOrderDetails.Columns.Count; j++)
            {
                dgvOrderDetails.Columns[j].ReadOnly = true;
            }
        }
        /// <summary>
        /// Loads TCS tax rows into dtTcsTaxMas, filtered by company when joint masters are on and
        /// ordered by percentage. cbTCS gets the names in the same order, so a combo index equals a
        /// table row index. An empty table just leaves the combo empty.
        /// </summary>
        private void fillTcsTax()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST, " +
                " CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='TCS' Order by  TaxPer ";
            else
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST, " +
                    " CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='TCS' and CompId='" + EscapeSql(GeneralClass.CompID) + "' Order by  TaxPer ";

            dtTcsTaxMas = SelectionQuery(SQL);
            cbTCS.Items.Clear();
            int i = 0;
            for (; i < dtTcsTaxMas.Rows.Count; )
            {
                cbTCS.Items.Add(dtTcsTaxMas.Rows[i].ItemArray.GetValue(0).ToString());
                i++;
            }
        }
        /// <summary>
        /// Loads purchase tax rows into dtTaxMasters and fills the tax combos, then resets the
        /// Taxes array so it has one slot per cbTax entry. Each slot holds the name, taxable
        /// amount, tax and cess as strings starting at "0".
        /// </summary>
        private void fillTax()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST, " +
                    " CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Purchase' Order by TaxName desc";
            else
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST, " +
                    " CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Purchase' and CompId='" + EscapeSql(GeneralClass.CompID) + "' Order by  TaxName desc";
            dtTaxMasters = SelectionQuery(SQL);
            cbTax.Items.Clear();
            cbProductTax.Items.Clear();
            cbTaxOtherCharges.Items.Clear();
            if (dtTaxMasters.Rows.Count > 0)
            {
                for (int i = 0; i < dtTaxMasters.Rows.Count; i++)
                {
                    // Unless both VAT and GST are allowed, names are filtered by substring: VAT
                    // pattern keeps names containing VAT or CST, and any other pattern keeps those
                    // containing GST.
                    if (GeneralClass.VatAndGstBothInSaleReqrd == false)
                    {
                        if (GeneralClass.TaxPattern == "VAT")
                        {
                            if (dtTaxMasters.Rows[i][0].ToString().Contains("VAT") || dtTaxMasters.Rows[i][0].ToString().Contains("CST"))
                            {
                                cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                                cbProductTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                            }
                        }
                        else
                        {
                            if (dtTaxMasters.Rows[i][0].ToString().Contains("GST"))
                            {
                                cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                                cbProductTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                                // The other-charges tax combo is filled only under the GST filter.
                                cbTaxOtherCharges.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                            }
                        }
                    }
                    else
                    {
                        cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                        cbProductTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                    }
                }
            }
            else MessageBox.Show("Tax Masters Not Created", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The slot count comes from cbTax, not from the table, so the slots line up with the
            // names actually shown. If there are no masters, the array has zero slots.
            NoOfTaxes = cbTax.Items.Count;
            Taxes = new string[NoOfTaxes, 4];
            for (int i = 0; i < NoOfTaxes; i++)
            {
                Taxes[i, 0] = cbTax.Items[i].ToString();
                Taxes[i, 1] = "0";
                Taxes[i, 2] = "0";
                Taxes[i, 3] = "0";
            }
        }
        /// <summary>
        /// Finds the slot whose name equals cbProductTax's text and adds row rownotax's amounts to
        /// it. It then rebuilds that slot's totals by summing every grid row except the last whose
        /// cell 14 text equals the name, and those sums replace the increments. Only the first
        /// matching slot is handled.
        /// </summary>
        private void TaxDetails()
        {
            decimal IntabT = 0;
            decimal singleTaxT = 0;
            decimal singleTaxCessT = 0;
            int i;

            for (i = 0; i < NoOfTaxes; i++)
            {
                if (Taxes[i, 0].ToString().Trim().Equals(cbProductTax.Text.Trim()))
                {
                    // The running totals are parsed and re-stored as float strings; rownotax must
                    // already point at the line being added.
                    Taxes[i, 1] = (Convert.ToSingle(Taxes[i, 1]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells["DcTaxOnAmt"].Value)).ToString();
                    Taxes[i, 2] = (Convert.ToSingle(Taxes[i, 2]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells["DcTaxAmt"].Value)).ToString();
                    Taxes[i, 3] = (Convert.ToSingle(Taxes[i, 3]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells["DcCessAmt"].Value)).ToString();

                    for (int j = 0; j < dgv1.Rows.Count - 1; j++)
                    {
                        if (Taxes[i, 0].ToString().Trim().Equals(dgv1.Rows[j].Cells[14].Value.ToString().Trim()))
                        {
                            IntabT += Convert.ToDecimal(dgv1.Rows[j].Cells["DcTaxOnAmt"].Value);
                            singleTaxT += Convert.ToDecimal(dgv1.Rows[j].Cells["DcTaxAmt"].Value);
                            singleTaxCessT += Convert.ToDecimal(dgv1.Rows[j].Cells["DcCessAmt"].Value);
                        }
                    }

                    break;
                }
            }
            // i is below NoOfTaxes only when the loop broke on a match, so the sums are stored
            // only then.
            if (i < NoOfTaxes)
            {
                Taxes[i, 1] = IntabT.ToString();
                Taxes[i, 2] = singleTaxT.ToString();
                Taxes[i, 3] = singleTaxCessT.ToString();
            }
        }
        /// <summary>
        /// Points rownotax at the current grid row and subtracts its taxable, tax and cess amounts
        /// from each slot whose name equals that row's trimmed DcTaxPer text.
        /// </summary>
        private void TaxDetRemove()
        {
            rownotax = dgv1.CurrentRow.Index;

            for (int i = NoOfTaxes - 1; i >= 0; i--)
            {
                if (Taxes[i, 0].ToString().CompareTo(dgv1.Rows[rownotax].Cells["DcTaxPer"].Value.ToString().Trim()) == 0)
                {
                    Taxes[i, 1] = (Convert.ToDecimal(Taxes[i, 1]) - Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcTaxOnAmt"].Value)).ToString();
                    Taxes[i, 2] = (Convert.ToDecimal(Taxes[i, 2]) - Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcTaxAmt"].Value)).ToString();
                    Taxes[i, 3] = (Convert.ToDecimal(Taxes[i, 3]) - Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcCessAmt"].Value)).ToString();
                }
            }
        }
        /// <summary>
        /// Adds TaxTot as taxable amount, plus the tax and cess of grid row rownotax, to each slot
        /// named by cell 14 of the order-details row with the same index. Both grids must therefore
        /// have a row at rownotax.
        /// </summary>
        private void TaxDetailsAgOrder()
        {
            for (int i = 0; i < NoOfTaxes; i++)
            {
                if (Taxes[i, 0].ToString().CompareTo(dgvOrderDetails.Rows[rownotax].Cells[14].Value.ToString()) == 0)
                {
                    Taxes[i, 1] = (Convert.ToDecimal(Taxes[i, 1]) + TaxTot).ToString();
                    Taxes[i, 2] = (Convert.ToDecimal(Taxes[i, 2]) + Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcTaxAmt"].Value)).ToString();
                    Taxes[i, 3] = (Convert.ToDecimal(Taxes[i, 3]) + Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcCessAmt"].Value)).ToString();
                }
            }
        }
        /// <summary>
        /// Loads excise masters into dtExcMasters and both excise combos, filtered by company when
        /// joint masters are on. It then resets Excises to one slot per row, holding name,
        /// excise-on amount and excise amount as strings starting at "0".
        /// </summary>
        private void fillExcise()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise "
                    + "Order by ExciseName";
            else
                SQL = " select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise "
                    + "Where CompId='" + EscapeSql(GeneralClass.CompID) + "' Order by ExciseName";
            dtExcMasters = SelectionQuery(SQL);
            cbExcise.Items.Clear();
            cbProductExcise.Items.Clear();
            int i = 0;
            if (dtExcMasters.Rows.Count > 0)
            {
                while (i < dtExcMasters.Rows.Count)
                {
                    cbExcise.Items.Add(dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
                    cbProductExcise.Items.Add(dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
                    i++;
                }
            }
            else MessageBox.Show("Excise Masters Not Created", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Every table row was added to cbExcise, so the row count equals the item count read
            // in the loop below. An empty table gives a zero-length array after the warning.
            NoOfExcise = dtExcMasters.Rows.Count;
            Excises = new string[NoOfExcise, 3];
            int m = 0;
            while (m < NoOfExcise)
            {
                Excises[m, 0] = cbExcise.Items[m].ToString();
                Excises[m, 1] = "0";
                Excises[m, 2] = "0";
                m++;
            }
        }
        /// <summary>
        /// Adds the excise-on amount and the excise amount of row rownoexc to every excise slot
        /// whose name equals cbProductExcise's text. Equality is used here, as it is on removal,
        /// so a short name or an empty selection matches no other slot.
        /// </summary>
        private void ExciseDetails()
        {
            for (int i = 0; i < NoOfExcise; i++)
            {
                if (Excises[i, 0].CompareTo(cbProductExcise.Text.Trim()) == 0)
                {
                    // The totals are parsed and re-stored as float strings; rownoexc must already
                    // point at the line being added.
                    Excises[i, 1] = (Convert.ToSingle(Excises[i, 1]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells["DcExcOnAmt"].Value)).ToString();
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells["DcExciseAmt"].Value)).ToString();
                }
            }
        }
        /// <summary>
        /// Points rownoexc at the current grid row, then adds ExcTot and that row's excise amount
        /// to each slot named by cell 18 of the order-details row with the same index.
        /// </summary>
        private void ExciseDetailsAgOrder()
        {
            rownoexc = dgv1.CurrentRow.Index;
            for (int i = 0; i < NoOfExcise; i++)
            {
                if (Excises[i, 0].ToString().CompareTo(dgvOrderDetails.Rows[rownoexc].Cells[18].Value.ToString()) == 0)
                {
                    Excises[i, 1] = (Convert.ToDecimal(Excises[i, 1]) + ExcTot).ToString();
                    Excises[i, 2] = (Convert.ToDecimal(Excises[i, 2]) + Convert.ToDecimal(dgv1.Rows[rownoexc].Cells["DcExciseAmt"].Value)).ToString();
                }
            }
        }
        /// <summary>
        /// Points rownoexc at the current grid row and subtracts its excise-on and excise amounts
        /// from each slot whose name equals the row's trimmed DcExcisePer text.
        /// </summary>
        private void ExciseDetRemove()
        {
            rownoexc = dgv1.CurrentRow.Index;
            for (int i = NoOfExcise - 1; i >= 0; i--)
            {
                if (Excises[i, 0].ToString().CompareTo(dgv1.Rows[rownoexc].Cells["DcExcisePer"].Value.ToString().Trim()) == 0)
                {
                    Excises[i, 1] = (Convert.ToSingle(Excises[i, 1]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells["DcExcOnAmt"].Value)).ToString();
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells["DcExciseAmt"].Value)).ToString();
                }
            }
        }
        #endregion
    }
}
