/*
 * Handles the purchase form's keyboard and text events for bill lines and product lookup. Enter on
 * a bill-grid row copies that line back into the entry fields for editing. Tab shows its net rate,
 * F3 opens it in the product master, and F4 shows a batch panel with cost and margins. Typing in
 * txtProduct filters a product list into dgvProductDetails, either by SQL or from the cached
 * dtProdMast. RowEnter and the Enter keys record the choice in the shared PrdName and CodePrd, and
 * txtProduct_Leave then loads the product through fillProductDetails. The remaining handlers
 * filter numeric input and work out WRB duty and TCS.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Timers;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;


namespace DRATAVIO
{
    #region
    public partial class frmPurchase : Form,ICommon
    {
        #region Loose Bill

        /// <summary>
        /// Enter reads the row above the current one, because the grid has already moved to the
        /// next row when KeyPress fires. Tab reads the current row itself.
        /// </summary>
        private void dgv11_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any exception ends the handler silently, so fields copied before the failing cell
            // keep their new values and later fields keep their old ones.
            try
            {
                if (e.KeyChar == (char)Keys.Enter)//Enter MRP Check
                {
                    // The same index goes into rownotax, rownoexc and rowno, so the form's other
                    // methods know which grid line is being edited.
                    int RwNo = dgv1.CurrentRow.Index - 1;
                    rownotax = dgv1.CurrentRow.Index - 1;
                    rownoexc = dgv1.CurrentRow.Index - 1;
                    cbCompany.Text = dgv1.Rows[RwNo].Cells["DcCompany"].Value.ToString();
                    CodePrd = dgv1.Rows[RwNo].Cells["DcPrdCode"].Value.ToString();
                    // The product name comes from mProduct by code, not from the grid. Apostrophes
                    // are doubled so the code stays a single SQL string literal.
                    txtProduct.Text = GeneralClass.FindCode("Select Product from mProduct where PrdCode='" + CodePrd.Replace("'", "''") + "' ", "mProduct");
                    txtUnit.Text = dgv1.Rows[RwNo].Cells["DcUnit"].Value.ToString();
                    cbBatch.Text = dgv1.Rows[RwNo].Cells["DcBatch"].Value.ToString();
                    txtMfg.Text = dgv1.Rows[RwNo].Cells["DcMfg"].Value.ToString();
                    txtExp.Text = dgv1.Rows[RwNo].Cells["DcExp"].Value.ToString();
                    txtQty.Text = dgv1.Rows[RwNo].Cells["DcQuantity"].Value.ToString();
                    txtQty2.Text = dgv1.Rows[RwNo].Cells["DcQty2"].Value.ToString();
                    // An empty or blank deal cell is shown as "0" so the free quantity field is
                    // never blank.
                    if (dgv1.Rows[RwNo].Cells["DcDeal"].Value.ToString().Trim().CompareTo("") == 0) txtFree.Text = "0"; else txtFree.Text = dgv1.Rows[RwNo].Cells["DcDeal"].Value.ToString();
                    txtDisc.Text = dgv1.Rows[RwNo].Cells["DcDisc"].Value.ToString();
                    txtMRP.Text = dgv1.Rows[RwNo].Cells["DcMRP"].Value.ToString();
                    txtRate.Text = dgv1.Rows[RwNo].Cells["DcRates"].Value.ToString();
                    // The remark fields are set only when the cell has a value; otherwise they
                    // keep whatever text they already held.
                    if (dgv1.Rows[RwNo].Cells["DcRemarks1"].Value != null) txtProdRemark1.Text = dgv1.Rows[RwNo].Cells["DcRemarks1"].Value.ToString();
                    if (dgv1.Rows[RwNo].Cells["DcRemarks2"].Value != null) txtProdRemark2.Text = dgv1.Rows[RwNo].Cells["DcRemarks2"].Value.ToString();
                    txtProdOrderNo.Text = dgv1.Rows[RwNo].Cells["DcOrderNo"].Value.ToString();
                    txtTradeRate.Text = dgv1.Rows[RwNo].Cells["DcTradeRate"].Value.ToString();
                    // Marks the entry fields as editing an existing grid line. Escape in
                    // txtProduct clears this mark.
                    editingGridRow = true;
                    rowno = dgv1.CurrentRow.Index - 1;
                    //Re-fill the Product wise Tax and Excise Details

                    //from GR/Tax(p) -------------------

                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // Looks up the tax percentage whose SerialNo matches the line's DcTaxSno;
                        // for example, DcTaxSno 3 selects the TaxPer of master row 3. First()
                        // throws when no row matches, and the outer catch then skips every field
                        // after this one.
                        txtProductTax.Text = (from DataRow d in dtTaxMasters.AsEnumerable()
                                          where Convert.ToDouble(d["SerialNo"]) == Convert.ToDouble(dgv1.Rows[RwNo].Cells["DcTaxSno"].Value)
                                          select d["TaxPer"].ToString()).First();

                        //from GR/Tax(x) -------------------
                        if (GeneralClass.TaxPattern != "GST")
                        {
                            // Excise is looked up the same way under non-GST patterns; under GST
                            // it is fixed at 0.00.
                            txtProductExcise.Text = (from DataRow d in dtExcMasters.AsEnumerable()
                                                 where Convert.ToDouble(d["SerialNo"]) == Convert.ToDouble(dgv1.Rows[RwNo].Cells["DcExciseSno"].Value)
                                                 select d["TaxPer"].ToString()).First();
                        }
                        else
                            txtProductExcise.Text = "0.00";

                        // Runs only in PROD tax mode, after both percentages have been reloaded
                        // from the masters.
                        TaxDetRemove();
                        ExciseDetRemove();
                    }
                    //End

                    //To Store Remarks
                    cbMfgBy.Text = dgv1.Rows[RwNo].Cells["DcMfgBy"].Value.ToString();
                    txtDiscInRs.Text = dgv1.Rows[RwNo].Cells["DcDiscRs"].Value.ToString();

                    // The vehicle fields are copied only when this setting is the string "True".
                    // Each date cell goes through Convert.ToDateTime before it reaches its picker.
                    if (GeneralClass.InPurchaseProductRemark2Reqrd == "True")
                    {
                        txtEngineNo.Text = dgv1.Rows[RwNo].Cells["DcEngineNo"].Value.ToString();
                        txtChesisNo.Text = dgv1.Rows[RwNo].Cells["DcChesisNo"].Value.ToString();
                        txtInsuranceNo.Text = dgv1.Rows[RwNo].Cells["DcInsuranceNo"].Value.ToString();
                        txtPermitNo.Text = dgv1.Rows[RwNo].Cells["DcPermitNo"].Value.ToString();
                        dtpPermitValidUpto.Value = Convert.ToDateTime(dgv1.Rows[RwNo].Cells["DcPermitValidUpto"].Value);
                        txtPolluCertifNo.Text = dgv1.Rows[RwNo].Cells["DcPollutionCertificateNo"].Value.ToString();
                        cbOwnerName.Text = dgv1.Rows[RwNo].Cells["DcOwnerName"].Value.ToString();
                        txtIdNo.Text = dgv1.Rows[RwNo].Cells["DcOwnerIdNo"].Value.ToString();
                        txtAadharNo.Text = dgv1.Rows[RwNo].Cells["DcAadharNo"].Value.ToString();
                        txtDLNo.Text = dgv1.Rows[RwNo].Cells["DcDLNo"].Value.ToString();
                        txtSrNoOfOwner.Text = dgv1.Rows[RwNo].Cells["DcOwnerSrNo"].Value.ToString();
                        txtMeterReading.Text = dgv1.Rows[RwNo].Cells["DcMeterReading"].Value.ToString();
                        dtpInsuranceValidUpto.Value = Convert.ToDateTime(dgv1.Rows[RwNo].Cells["DcInsuranceValidUpto"].Value);
                        txtMakeYear.Text = dgv1.Rows[RwNo].Cells["DcMakeYear"].Value.ToString();
                        txtColor.Text = dgv1.Rows[RwNo].Cells["DcColor"].Value.ToString();
                    }
                    //----------End---------

                    if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") != 0)
                        dtpSaleDateForRepl.Value = Convert.ToDateTime(dgv1.Rows[RwNo].Cells["DcDateOfSale"].Value);//DcDateOfSale
                    //----------End---------

                    txtProduct.Focus();
                }
                else if (e.KeyChar == '\t')
                {
                    // Tab uses the current row without the -1 offset, because Tab does not move
                    // the grid to the next row.
                    int RwNo = dgv1.CurrentRow.Index;
                    // ToString() on the cell value never returns null, so this block runs whenever
                    // the cell has a value.
                    if (dgv1.Rows[RwNo].Cells["DcProduct"].Value.ToString() != null)
                    {

                        // The label stays visible until Up or Down is pressed in the grid.
                        lblProfitProduct.Visible = true;
                        // Net rate is the line amount spread over paid plus second quantity; for
                        // example, amount 900 with quantities 10 and 2 gives 75. Because this is
                        // float division, a zero total quantity gives Infinity or NaN rather than
                        // an exception.
                        float ActualRate = Convert.ToSingle(dgv1.Rows[RwNo].Cells["DcAmt"].Value) / (Convert.ToSingle(dgv1.Rows[RwNo].Cells["DcQuantity"].Value) + Convert.ToSingle(dgv1.Rows[RwNo].Cells["DcQty2"].Value));
                        lblProfitProduct.Text = dgv1.Rows[RwNo].Cells["DcProduct"].Value.ToString() + " ---> Net Rate = " + ActualRate + ", Trade Rate = " + dgv1.Rows[RwNo].Cells["DcTradeRate"].Value.ToString();

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Up and Down hide the net-rate label, F3 opens the current product in the master form,
        /// and F4 fills the batch-save panel. Exceptions end the handler silently.
        /// </summary>
        private void dgv11_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Down)
                    lblProfitProduct.Visible = false;
                else if (e.KeyData == Keys.Up)
                    lblProfitProduct.Visible = false;
                else if (e.KeyData == Keys.F3)
                {
                    // F3 acts only on rows that have a company, so blank rows open nothing.
                    if (dgv1.CurrentRow.Cells["DcCompany"].Value.ToString().Trim() != "")
                    {
                        // The product code and the flag travel through static GeneralClass fields.
                        // The flag is true only during construction and Show, so the master form
                        // has to read it at that point.
                        GeneralClass.BillChhNoForOpen = dgv1.CurrentRow.Cells["DcPrdCode"].Value.ToString();
                        GeneralClass.isfromDoubleclick = true;
                        frmProductMaster objfrmProductMaster = new frmProductMaster();
                        objfrmProductMaster.MdiParent = this.MdiParent;
                        objfrmProductMaster.Show();
                        GeneralClass.isfromDoubleclick = false;
                    }
                }
                else if (e.KeyData == Keys.F4)
                {
                    // F4 leaves the batch-save page as the only one of these three tabs. The
                    // Contains check keeps a repeated F4 from adding that page twice.
                    tabConProdDetails.TabPages.Remove(tbPgRemarks);
                    tabConProdDetails.TabPages.Remove(tbPgMain);
                    if (!tabConProdDetails.TabPages.Contains(tbPgBatchSave))
                    {
                        tabConProdDetails.TabPages.Add(tbPgBatchSave);
                    }
                    tabConProdDetails.Visible = true;
                    CodePrd = (dgv1.CurrentRow.Cells["DcPrdCode"].Value.ToString());

                    // Reads the master fields for the line's product to fill the batch labels and
                    // the sale rate.
                    SQL = " Select PrdCode, Unit, PackSize, TaxName, TaxOn, TaxMrpType, ExciseName, ExciseOn, ExciseMrpType, Mrp, PurcRate, SerialNo, Product,  ShelfLife, SaleRate, ProdUsrCode from V_ProMas Where PrdCode = '" + CodePrd.Replace("'", "''") + "' ";
                    DataTable dtrt = SelectionQuery(SQL);
                    // When the product is not found, the labels keep their previous text, but cost
                    // and margins are still computed from the grid values below.
                    if (dtrt.Rows.Count > 0)
                    {
                        lblProductForBatch.Text = dtrt.Rows[0]["Product"].ToString();
                        lblBarcodeForBatch.Text = "Code :" + dtrt.Rows[0]["ProdUsrCode"].ToString();
                        lblPackSizeForBatch.Text = "Pack :" + dtrt.Rows[0]["PackSize"].ToString();
                        txtBatchNoForBatch.Text = dgv1.CurrentRow.Cells["DcBatch"].Value.ToString();
                        txtMrpForBatch.Text = dgv1.CurrentRow.Cells["DcMrp"].Value.ToString();
                        txtPurcRateForBatch.Text = dgv1.CurrentRow.Cells["DcRates"].Value.ToString();
                        txtSaleRateForBatch.Text = dtrt.Rows[0]["SaleRate"].ToString();
                        txtSaleRate.Text = dtrt.Rows[0]["SaleRate"].ToString();
                        lblProductBarCode.Text = "Code :" + dtrt.Rows[0]["ProdUsrCode"].ToString();
                        lblProductBarCode.Visible = true;
                    }
                    decimal PurcQty = Convert.ToDecimal(dgv1.CurrentRow.Cells["DcQuantity"].Value);
                    decimal FreeQty = Convert.ToDecimal(dgv1.CurrentRow.Cells["DcQty2"].Value);
                    // Here the deal is taken from the DcFree column and passed to CostForShow as
                    // text.
                    string Deal = dgv1.CurrentRow.Cells["DcFree"].Value.ToString();
                    decimal Disc = Convert.ToDecimal(dgv1.CurrentRow.Cells["DcDisc"].Value);
                    decimal BackDisc = Convert.ToDecimal(dgv1.CurrentRow.Cells["DcDiscRs"].Value);
                    decimal PurcRate = Convert.ToDecimal(dgv1.CurrentRow.Cells["DcRates"].Value);
                    string TaxPer = dgv1.CurrentRow.Cells["DcTaxPer"].Value.ToString();
                    // CostForBatchShow is read right after CostForShow, and it is the cost base
                    // for all the margins below.
                    CostForShow(CodePrd, PurcQty, FreeQty, Deal, Disc, BackDisc, PurcRate, TaxPer);
                    txtPurcCostForBatch.Text = CostForBatchShow.ToString();
                    // Takes the product's sale discount for the current company and falls back to
                    // 0.00 when FindCode returns nothing.
                    txtSaleDiscPerForBatch.Text = GeneralClass.FindCode("Select ProdWrDisc from mProductWiseRate Where ProdWrPrdCode='" + CodePrd.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ", "mProductWiseRate");
                    if (txtSaleDiscPerForBatch.Text.Trim() == "" || txtSaleDiscPerForBatch.Text == null)
                        txtSaleDiscPerForBatch.Text = "0.00";
                    // When StatusCheck is set, a matching tBatchRegister entry for this product
                    // and batch replaces the discount and sale rate taken from the masters.
                    if (StatusCheck)
                    {
                        SQL = " Select SaleDiscPer, SaleRate from tBatchRegister Where PrdCode='" + CodePrd.Replace("'", "''") + "' and BatchNo='" + dgv1.CurrentRow.Cells["DcBatch"].Value.ToString().Replace("'", "''") + "'   and CompId='" + GeneralClass.CompID + "' ";
                        DataTable dtrt1 = GeneralClass.SelectionQuery(SQL);
                        if (dtrt1.Rows.Count > 0)
                        {
                            if (dtrt1.Rows[0][0] != null)
                            {
                                txtSaleDiscPerForBatch.Text = dtrt1.Rows[0]["SaleDiscPer"].ToString();
                                txtSaleRateForBatch.Text = dtrt1.Rows[0]["SaleRate"].ToString();
                            }
                        }
                    }
                    //Margin Calculation
                    MarginCalcForBatch(Convert.ToDecimal(txtSaleDiscPerForBatch.Text), CostForBatchShow, Convert.ToDecimal(txtSaleRateForBatch.Text), Convert.ToDecimal(txtMrpForBatch.Text));
                }
            }
            catch (Exception)
            {
            }
        }
        #region
        /// <summary>
        /// Writes four margins as percentages over CostForBatchShow, the field, rather than the
        /// Cost argument; the F4 path passes the same value for both. For example, cost 80, sale
        /// rate 100, MRP 120 and discount 10% give 25% and 50%, then 12.5% on 90 and 35% on 108. A
        /// zero cost throws DivideByZeroException, which the F4 handler's catch absorbs.
        /// </summary>
        private void MarginCalcForBatch(decimal DiscPer, decimal Cost, decimal SaleRate, decimal Mrp)
        {
            //Margin Calculation (SaleRate)
            decimal SaleRateDiff = SaleRate - CostForBatchShow;
            // The margin is measured on cost, not on the selling price; for example, (100 - 80) *
            // 100 / 80 = 25.
            decimal Margin = ((SaleRateDiff) * 100) / CostForBatchShow;
            txtMarginVsSaleRate.Text = Math.Round(Margin, 2) + " % ";

            //Margin Calculation (MRP)
            decimal MrpDiff = Mrp - CostForBatchShow;
            Margin = ((MrpDiff) * 100) / CostForBatchShow;
            txtMarginVsMrp.Text = Math.Round(Margin, 2) + " % ";

            //Margin Calculation (SaleRate--) After discount
            decimal DiscAmt = SaleRate - (SaleRate * (DiscPer) / 100);
            // DiscAmt holds the sale rate after the discount is taken off, not the discount
            // itself.
            SaleRateDiff = DiscAmt - CostForBatchShow;
            Margin = (SaleRateDiff * 100) / CostForBatchShow;
            txtMarginVsSaleRateAfterDisc.Text = Math.Round(Margin, 2) + " % ";

            //Margin Calculation (MRP)
            DiscAmt = Mrp - (Mrp * (DiscPer) / 100);
            // DiscAmt is reused here for the MRP after the same discount.
            MrpDiff = DiscAmt - CostForBatchShow;
            Margin = ((MrpDiff) * 100) / CostForBatchShow;
            txtMarginVsMrpAfterDisc.Text = Math.Round(Margin, 2) + " % ";
        }
        #endregion

        #endregion

        #region Product details

        /// <summary>
        /// Rebuilds the product list on every keystroke unless code-wise search (F6) is on; in that
        /// mode the typed text is a user code, so both lists are hidden.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            if (!ProdCodeWiseSearch)
            {
                // SQL is cleared so that only the second-unit branch below can set it. A blank SQL
                // makes the database step below skip straight to the in-memory results.
                SQL = "";
                // After a product master change, the cached product table and manufacturer list
                // are reloaded once and the flag is reset.
                if (GeneralClass.ProdMastChange)
                {
                    fillDtProdMast(false);
                    fillMfgCompany();
                    GeneralClass.ProdMastChange = false;
                }
                try
                {
                    DataTable dtproduct = new DataTable();
                    // In second-unit mode the list comes from the database. BALANCE is total
                    // purchase quantity minus total sale quantity from the ledger, the unit is the
                    // second unit (UntCode2), and names match as a LIKE prefix.
                    if (GeneralClass.SecondUnitReqrd == "True")
                    {
                        // Without joint masters there is no CompId filter; with them, only the
                        // current company's products are listed.
                        if (GeneralClass.JointMastersReqrd == "False")
                        {
                            // Index 0 of the company combo means all companies, so no CompanyMkt
                            // filter is added.
                            if (cbCompany.SelectedIndex == 0)
                                SQL = " Select CompanyMkt as COMPANY, Product AS PRODUCT, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as BALANCE, mUnit.Unit as UNIT, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode  Where Product like '" + txtProduct.Text.Replace("'", "''") + "%' and PrdStatus='Active' Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                            else
                                SQL = " Select CompanyMkt as COMPANY, Product AS PRODUCT, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as BALANCE, mUnit.Unit as UNIT, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode  Where CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' and Product like '" + txtProduct.Text.Replace("'", "''") + "%' and PrdStatus='Active'  Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                        }
                        else
                        {
                            if (cbCompany.SelectedIndex == 0)
                                SQL = " Select CompanyMkt as COMPANY, Product AS PRODUCT, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as BALANCE, mUnit.Unit AS UNIT, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode  Where V_ProMas.CompId='" + GeneralClass.CompID + "' and Product like '" + txtProduct.Text.Replace("'", "''") + "%' and PrdStatus='Active'  Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                            else
                                SQL = " Select CompanyMkt AS COMPANY, Product AS PRODUCT, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as BALANCE, mUnit.Unit AS UNIT, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode  Where V_ProMas.CompId='" + GeneralClass.CompID + "' and CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' and Product like '" + txtProduct.Text.Replace("'", "''") + "%' and PrdStatus='Active'  Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                        }
                    }
                    else
                    {
                        // Otherwise the cached dtProdMast is filtered in memory. The input is
                        // uppercased and compared case-sensitively, so only names stored in upper
                        // case can match.
                        if (cbCompany.SelectedIndex == 0)
                        {
                            // Text that starts with a space leaves dtproduct empty, which hides
                            // the list.
                            if (!txtProduct.Text.StartsWith(" "))
                            {
                                // The default style matches from the start of the name; style 2
                                // matches anywhere in it.
                                if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                {
                                    var query = from r in dtProdMast.AsEnumerable()
                                                where r.Field<string>("Product").StartsWith(txtProduct.Text.ToUpper())
                                                select r;
                                    // CopyToDataTable throws when the query returns no rows. The
                                    // catch then skips the grid layout and hides the previous
                                    // result list.
                                    dtproduct = query.CopyToDataTable<DataRow>();
                                }
                                else
                                {
                                    var query = from r in dtProdMast.AsEnumerable()
                                                where r.Field<string>("Product").Contains(txtProduct.Text.ToUpper())
                                                select r;
                                    dtproduct = query.CopyToDataTable<DataRow>();
                                }
                            }
                        }
                        else
                        {
                            if (!txtProduct.Text.StartsWith(" "))
                            {
                                if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                {
                                    var query = from r in dtProdMast.AsEnumerable()
                                                where r.Field<string>("Product").StartsWith(txtProduct.Text.ToUpper()) && r.Field<string>("COMPANY") == cbCompany.Text
                                                select r;
                                    dtproduct = query.CopyToDataTable<DataRow>();
                                }
                                else
                                {
                                    var query = from r in dtProdMast.AsEnumerable()
                                                where r.Field<string>("Product").Contains(txtProduct.Text.ToUpper()) && r.Field<string>("COMPANY") == cbCompany.Text
                                                select r;
                                    dtproduct = query.CopyToDataTable<DataRow>();
                                }
                            }
                        }
                    }

                    #region To search from product combin name
                    // The SQL results are collected here, and when they have rows they take
                    // priority over the in-memory dtproduct.
                    DataTable dtKeyWords = new DataTable();
                    if (SQL != "")
                    {
                        using (OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con))
                        {
                            using (OleDbDataAdapter dAdapter = new OleDbDataAdapter(cmd))
                            {
                                using (DataSet dsKeyWords = new DataSet())
                                {
                                    dAdapter.Fill(dsKeyWords);
                                    // Fill names its table "Table", and the DataSet lookup by name
                                    // finds it despite the lower-case "table" because the lookup
                                    // ignores case.
                                    dtKeyWords = dsKeyWords.Tables["table"];
                                }
                            }
                        }
                    }
                    if (dtKeyWords.Rows.Count > 0)
                    {
                        // A blank row is added at the end because Enter in the list moves to the
                        // next row and the handler reads RwNo - 1. The blank row lets Enter on the
                        // last real product still select that product.
                        DataRow dr = dtKeyWords.NewRow();
                        dtKeyWords.Rows.InsertAt(dr, dtKeyWords.Rows.Count);

                        dgvProductDetails.Visible = true;
                        dgvProductDetails.DataSource = dtKeyWords;
                    }
                    else if (dtproduct.Rows.Count > 0)
                    {
                        // The same blank trailing row is added for in-memory results, for the same
                        // reason.
                        DataRow dr = dtproduct.NewRow();
                        dtproduct.Rows.InsertAt(dr, dtproduct.Rows.Count);

                        dgvProductDetails.Visible = true;
                        dgvProductDetails.DataSource = dtproduct;
                    }
                    else
                    {
                        // With no matches both lists are hidden, so Down in txtProduct finds no
                        // visible choices to move into.
                        dgvProductDetails.Visible = false;
                        dgvLastTranDetails.Visible = false;
                    }
                    #endregion

                    // The layout assumes the product name is at column 1 and the code at column 6,
                    // which are the indexes that RowEnter and KeyPress read. Column 3 holds the
                    // balance that the max-quantity check reads. When the grid has no columns,
                    // these indexes throw and the catch hides both lists.
                    dgvProductDetails.Columns[0].Width = 110;
                    dgvProductDetails.Columns[1].Width = 450;
                    dgvProductDetails.Columns[2].Width = 90;
                    dgvProductDetails.Columns[3].Width = 90;
                    dgvProductDetails.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvProductDetails.Columns[4].Width = 70;
                    dgvProductDetails.Columns[5].Width = 70;
                    dgvProductDetails.Columns[6].Width = 70;
                    dgvProductDetails.Columns[5].Visible = false; 
                    dgvProductDetails.Columns[6].Visible = false; 

                    // For WRB companies the balance column is hidden and the list narrowed.
                    if (GeneralClass.CompType == "WRB")
                    {
                        dgvProductDetails.Width = 729;
                        dgvProductDetails.Columns[3].Visible = false;
                    }
                    // Focus goes back to txtProduct so the user can keep typing while the list is
                    // shown.
                    txtProduct.Focus();
                }
                catch (Exception)
                {
                    dgvProductDetails.Visible = false;
                    dgvLastTranDetails.Visible = false;
                }
            }
            else
            {
                dgvProductDetails.Visible = false;
                dgvLastTranDetails.Visible = false;
            }
        }

        /// <summary>
        /// Down moves into the list, F2 opens a new product master, Up goes back to the company
        /// combo, and F6 toggles code-wise search. Return commits the product and Escape cancels.
        /// </summary>
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            #region For Free Qty Avilable
            if (e.KeyData == Keys.Down && dgvProductDetails.Rows.Count > 0)
            {
                dgvProductDetails.Focus();
                dgvProductDetails.CurrentRow.Cells[1].Selected = true;
            }
            else if (e.KeyData == Keys.F2)
            {
                //To add new Product Master
                frmProductMaster objfrmProductMaster = new frmProductMaster();
                objfrmProductMaster.MdiParent = this.MdiParent;
                objfrmProductMaster.Show();
            }
            else if (e.KeyData == Keys.Up)
                cbCompany.Focus();
            else if (e.KeyData == Keys.F6)
                ProdCodeWiseSearch = !ProdCodeWiseSearch;
            else if (e.KeyData == Keys.Return)
            {
                // In code-wise mode Return looks up mProduct by ProdUsrCode and takes both name
                // and code from it. Setting the text only hides the lists here, because
                // TextChanged skips the search in this mode.
                if (ProdCodeWiseSearch)
                {
                    //PRODUCT CODE WISE BILLING
                    SQL = " Select Product, PrdCode from mProduct Where ProdUsrCode='" + txtProduct.Text.Replace("'", "''") + "' ";
                    DataTable dtrt = GeneralClass.SelectionQuery(SQL);
                    if (dtrt.Rows.Count > 0)
                    {
                        // In name mode, setting txtProduct.Text to PrdName re-runs the search, and
                        // the hide below closes the list again.
                        txtProduct.Text = dtrt.Rows[0][0].ToString();
                        CodePrd = dtrt.Rows[0][1].ToString();
                    }
                    else
                    {
                        MessageBox.Show("Please Select Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtProduct.Focus();
                        return;
                    }
                }
                else
                    txtProduct.Text = PrdName;

                // A blank name, as from the blank trailing row, or "-" stops here with a warning,
                // and focus stays on txtProduct.
                if (txtProduct.Text.Trim() == "" || txtProduct.Text.Trim() == "-")
                {
                    MessageBox.Show("You Have Not Selected Any Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtProduct.Focus();
                    return;
                }

                dgvProductDetails.Visible = false;
                // When batches are not automatic the user picks a batch next; otherwise focus goes
                // straight to quantity.
                if (GeneralClass.AutoBatchReqrd == "False")
                    cbBatch.Focus();
                else
                    txtQty.Focus();

                //To check Max Qty Has Exceed or not
                string MaxQty = GeneralClass.FindCode("Select MaxQty from mProduct Where PrdCode='" + CodePrd.Replace("'", "''") + "'","mProduct");
                // The max-quantity check runs only when the product has a nonzero MaxQty.
                if (Convert.ToSingle(MaxQty) != 0)
                {
                    // Compares the balance in column 3 of the list's current row and skips
                    // code-wise mode and blank balances. For example, MaxQty 50 with balance 60
                    // shows the warning, which is informational and does not stop the entry.
                    if (!ProdCodeWiseSearch && dgvProductDetails.CurrentRow != null && !(dgvProductDetails.CurrentRow.Cells[3].Value is System.DBNull))
                    {
                        if (Convert.ToSingle(dgvProductDetails.CurrentRow.Cells[3].Value) > Convert.ToSingle(MaxQty))
                            MessageBox.Show("Product Crossed Max. Level = " + MaxQty);
                    }
                }
            }
            else if (e.KeyData == Keys.Escape)
            {
                // Escape also ends any edit of an existing grid line.
                dgvProductDetails.Visible = false;
                editingGridRow = false;
            }
            #endregion
        }

        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Each row the list enters becomes the pending choice that Return in txtProduct commits.
        /// On the blank trailing row the cells are DBNull, so PrdName becomes "" and Return warns
        /// that nothing is selected.
        /// </summary>
        private void dgvProductDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            #region To fill All Details of Product
            if (e.RowIndex >= 0 && PrdTxtChngCheck == false)
            {
                // Updates are skipped while PrdTxtChngCheck is true, so the rows entered during a
                // list rebuild cannot overwrite a committed choice.
                PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
            }
            #endregion
        }

        /// <summary>
        /// Escape returns to txtProduct and hides the list; F2 opens a new product master.
        /// </summary>
        private void dgvProductDetails_KeyDown(object sender, KeyEventArgs e)
        {
            #region 
            if (e.KeyData == Keys.Escape)
            {
                txtProduct.Focus();
                dgvProductDetails.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                //To add new Product Master
                frmProductMaster objfrmProductMaster = new frmProductMaster();
                objfrmProductMaster.MdiParent = this.MdiParent;
                objfrmProductMaster.Show();
            }
            #endregion
        }
        
        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region
            // Enter reads the row above the current one, because the grid has already moved to the
            // next row, and loads that product's details.
            if (e.KeyChar == (char)Keys.Enter)
            {
                int RwNo = dgvProductDetails.CurrentRow.Index;
                PrdName = dgvProductDetails.Rows[RwNo - 1].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[RwNo - 1].Cells[6].Value.ToString();
                fillProductDetails(CodePrd);
                // PrdTxtChngCheck stays true only while txtProduct.Text is set, so RowEnter
                // ignores the rebuilt list's rows; it is cleared once focus has moved on.
                PrdTxtChngCheck = true;
                txtProduct.Text = PrdName;
                dgvProductDetails.Visible = false;
                if (GeneralClass.AutoBatchReqrd == "False")
                    cbBatch.Focus();
                else
                    txtQty.Focus();
                PrdTxtChngCheck = false;
            }
            #endregion
        }
        /// <summary>
        /// Leaving txtProduct loads the details for CodePrd as it was last set by the list, a code
        /// lookup or the bill grid. Any error is shown to the user.
        /// </summary>
        private void txtProduct_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtProduct.Text.Trim() != "")
                    fillProductDetails(CodePrd);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        #endregion

        private void cbTaxType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the series combo when it is shown, otherwise to the party field.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cbSeries.Visible)
                    cbSeries.Focus();
                else
                    txtParty.Focus();
            }
        }

        /// <summary>
        /// For WRB companies, leaving this field recalculates TCS.
        /// </summary>
        private void cbOther_Leave(object sender, EventArgs e)
        {
            //To check Bill Amt and calculate TCS
            if (GeneralClass.CompType == "WRB")
                TcsCalcForWRB();

        }

        #region   Calculate Government Duty and Back Letter due to control of Rate Amount
        /// <summary>
        /// Enter moves to txtTotalLPL. Only digits, one point and control keys are let through,
        /// with at most two decimals. For example, with "12.34" the text from the point, ".34", is
        /// 3 long, so another digit is rejected.
        /// </summary>
        private void txtTotalBL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtTotalLPL.Focus();
           
           
            if (!char.IsControl(e.KeyChar) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
                e.Handled = true;

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            // The two-decimal check is skipped while text is selected, so typing can still replace
            // a selection.
            if (!char.IsControl(e.KeyChar) 
                && txtTotalBL.SelectionLength == 0)
            {
                // only allow two digits after decimal point
                if (txtTotalBL.Text.IndexOf('.') > -1 &&
                    txtTotalBL.Text.Substring(txtTotalBL.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;

            }

        }
        /// <summary>
        /// Uses the same digits, one point and two decimals filter as txtTotalBL; Enter moves to
        /// the discount percentage.
        /// </summary>
        private void txtTotalLPL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtDiscountPer.Focus() ;

            if (!char.IsControl(e.KeyChar) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
                e.Handled = true;

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) 
                && txtTotalLPL.SelectionLength == 0)
            {
                // only allow two digits after decimal point
                if (txtTotalLPL.Text.IndexOf('.') > -1 &&
                    txtTotalLPL.Text.Substring(txtTotalLPL.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;

            }
        }
        /// <summary>
        /// A blank total becomes "0" when focus leaves, so later numeric conversions get a value.
        /// </summary>
        private void txtTotalBL_Leave(object sender, EventArgs e)
        {
            if (txtTotalBL.Text.Trim() == "")
                txtTotalBL.Text = "0";
        }

        private void txtTotalLPL_Leave(object sender, EventArgs e)
        {
            if (txtTotalLPL.Text.Trim() == "")
                txtTotalLPL.Text = "0";
        }
      
        /// <summary>
        /// Works for WRB companies only. It totals column 23 across all bill rows and sets
        /// GovtDutyBL from TotalPurcBL, not from this textbox's text.
        /// </summary>
        private void txtTotalBL_TextChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompType == "WRB")
            {
                decimal NetBillAmt = 0;
                // The band edge is the limit plus 15%; for example, BLLimit 1000 gives 1150.
                decimal LimitDiff = GeneralClass.BLLimit + ((GeneralClass.BLLimit * 15) / 100);

                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    NetBillAmt = NetBillAmt + Convert.ToDecimal(dgv1.Rows[i].Cells[23].Value);
                }


                // Up to the limit, duty is the full rate on the bill total; for example, 5000 at
                // 0.1 gives 500. Above the limit up to 115% of it, duty is 0. Beyond that band it
                // is half the rate, 250 in this example.
                if (TotalPurcBL <= GeneralClass.BLLimit)
                {
                    GovtDutyBL = 0;
                    GovtDutyBL = NetBillAmt * GeneralClass.BLGovtDutyRate;
                }
                else if (TotalPurcBL > GeneralClass.BLLimit && TotalPurcBL <= LimitDiff)
                {
                    GovtDutyBL = 0;
                }
                else
                {
                    GovtDutyBL = 0;
                    GovtDutyBL = NetBillAmt * (GeneralClass.BLGovtDutyRate / 2);
                }

     

            }
        }
        #endregion
    }
    #endregion
}
