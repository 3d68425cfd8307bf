/*
 * Loads a purchase into the purchase-return form and recalculates the return's amounts. When an
 * inward number is chosen and no return is posted against it yet, the purchase header and its
 * lines are copied in, with every return quantity set to zero. A saved return is read back by its
 * return number into the header fields and the item grid. The main queries are built in the shared
 * SQL field and run through SelectionQuery, filtered by the current company and financial year,
 * and text taken from controls and rows goes through QuoteSafe. When focus leaves the item grid,
 * line amounts, tax and excise are worked out from each return quantity, per product or for the
 * whole bill according to the company's tax type, and summed into the totals and grand total.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing.Printing;

namespace DRATAVIO
{
    //
    // Description : Purchase Return Details Entry  
    //
    public partial class frmPurReturn : Form, ICommon
    {
        #region QuoteSafe
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal built by
        /// concatenation; for example AB'C becomes AB''C. A null value gives an empty string.
        /// </summary>
        private static string QuoteSafe(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        #endregion

        #region fillPurchase
        /// <summary>
        /// Copies the header of the purchase named in cbAgainstInward into the form, reading only
        /// the first matching row of tPurchase for the current company and year. Party and
        /// transporter are stored as codes in CodeParty and CodeTpt, not as display names. The
        /// purchase's discount percent and amount are carried over. If no purchase matches, the
        /// first Rows[0] read throws before any field changes, and the error text is shown.
        /// </summary>
        private void fillPurchase()
        {
            try
            {
                SQL = " Select * from tPurchase  where PurInwardNo='" + QuoteSafe(cbAgainstInward.Text) + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = SelectionQuery(SQL);
                txtInvoiceNo.Text = dt.Rows[0]["PurInvoiceNo"].ToString();
                dtpInvoiceDate.Value = Convert.ToDateTime(dt.Rows[0]["PurInvoiceDate"]);
                CodeParty = dt.Rows[0]["PurLdgCode"].ToString();
                txtChallanNo.Text = dt.Rows[0]["PurChallanNo"].ToString();
                dtpChallanDate.Value = Convert.ToDateTime(dt.Rows[0]["PurChallanDate"]);
                CodeTpt = dt.Rows[0]["PurTptCode"].ToString();
                txtWayBill.Text = dt.Rows[0]["PurWayBill"].ToString();
                txtCase.Text = dt.Rows[0]["PurBox"].ToString();
                txtWeight.Text = dt.Rows[0]["PurWeight"].ToString();
                txtLRNo.Text = dt.Rows[0]["PurLRNo"].ToString();
                dtpLRDate.Value = Convert.ToDateTime(dt.Rows[0]["PurLRDate"]);
                txtDiscountPer.Text = dt.Rows[0]["PurDiscPer"].ToString();
                txtDiscountBill.Text = dt.Rows[0]["PurDiscAmt"].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region fillModifiedGrid
        /// <summary>
        /// Fills the item grid with the lines of the chosen purchase as the starting point of a new
        /// return. Rows are added and then addressed by the loop index, so the grid must be empty
        /// on entry; cbAgainstInward_Leave calls ClearGrid first. Every line starts with a return
        /// quantity of 0.00 and zero amount, tax and excise, and dgv1_Leave later recalculates
        /// them.
        /// </summary>
        private void fillModifiedGrid()
        {
            try
            {
                // The quantity column adds PurQty2 divided by QtyBox to PurQty and casts the sum
                // to three decimals. This is the DcQuantity that dgv1_Leave compares return
                // quantities against.
                SQL = " Select Distinct PurSerial, CompanyMkt, Product, Unit, PurBatch, PurMfg, PurExp, CAST((PurQty+(PurQty2/QtyBox)) as decimal(18,3)) as PurQty,  PurFree, PurDisc, PurMRP, PurRate, PurAmount, PurExcCode, PurExciseAmt, PurTaxCode, PurTaxAmt, PurPrdCode, PurRemark1, PurRemark2, PurAmtOnExc, PurAmtOnTax, PackSize, Store, mCompanyMfg.CompanyMfg, V_ProMas.SerialNo  from tPurchaseDetail Join V_ProMas on tPurchaseDetail.PurPrdCode=V_ProMas.PrdCode Left Join mStore on tPurchaseDetail.PurStoreCode=mStore.StorCode  Left Join mCompanyMfg on tPurchaseDetail.PurMfgBy=mCompanyMfg.ComMfgCode Where PurInwardNo='" + QuoteSafe(cbAgainstInward.Text) + "' and  tPurchaseDetail.CompId='" + GeneralClass.CompID + "' and tPurchaseDetail.FnYrCode='" + GeneralClass.FnYrCode + "' Order By PurSerial ";
                DataTable dt = SelectionQuery(SQL);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgv1.Rows.Add();
                    // Positions follow the select list: 0 serial, 7 quantity, 11 rate, 13 excise
                    // code, 15 tax code, 17 product code, 20 and 21 amounts on excise and tax, 22
                    // pack size, 23 store, 24 maker, 25 V_ProMas.SerialNo.
                    dgv1.Rows[i].Cells["DcSr"].Value = dt.Rows[i][0];
                    dgv1.Rows[i].Cells["DcCompany"].Value = dt.Rows[i][1].ToString();
                    // The product cell joins the product name and pack size with " - ".
                    dgv1.Rows[i].Cells["DcProduct"].Value = dt.Rows[i][2].ToString() + " - " + dt.Rows[i][22].ToString();
                    dgv1.Rows[i].Cells["DcUnit"].Value = dt.Rows[i][3];
                    dgv1.Rows[i].Cells["DcBatchNo"].Value = dt.Rows[i][4];
                    // Manufacturing and expiry dates are shown as month/year with no leading zero
                    // on the month.
                    DateTime dt1 = Convert.ToDateTime(dt.Rows[i][5]);
                    dgv1.Rows[i].Cells["DcMfg"].Value = dt1.Month + "/" + dt1.Year;
                    DateTime dt2 = Convert.ToDateTime(dt.Rows[i][6]);
                    dgv1.Rows[i].Cells["DcExp"].Value = dt2.Month + "/" + dt2.Year;
                    dgv1.Rows[i].Cells["DcQuantity"].Value = dt.Rows[i][7];
                    dgv1.Rows[i].Cells["DcRetQty"].Value = "0.00";
                    dgv1.Rows[i].Cells["DcFree"].Value = dt.Rows[i][8];
                    dgv1.Rows[i].Cells["DcDisc"].Value = dt.Rows[i][9];
                    dgv1.Rows[i].Cells["DcMrp"].Value = dt.Rows[i][10];
                    dgv1.Rows[i].Cells["DcRate"].Value = dt.Rows[i][11];
                    dgv1.Rows[i].Cells["DcAmount"].Value = 0d;
                    // The stored excise and tax codes are turned into names here because
                    // dgv1_Leave looks rates up by name.
                    dgv1.Rows[i].Cells["DcExcise"].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + QuoteSafe(Convert.ToString(dt.Rows[i][13])) + "'", "mExcise");
                    dgv1.Rows[i].Cells["DcExciseAmt"].Value = "0";
                    dgv1.Rows[i].Cells["DcTax"].Value = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + QuoteSafe(Convert.ToString(dt.Rows[i][15])) + "'", "mTax");
                    dgv1.Rows[i].Cells["DcTaxAmt"].Value = "0";
                    dgv1.Rows[i].Cells["DcPrdCode"].Value = dt.Rows[i][17];
                    dgv1.Rows[i].Cells["DcRemark1"].Value = dt.Rows[i][18];
                    dgv1.Rows[i].Cells["DcRemark2"].Value = dt.Rows[i][19];
                    dgv1.Rows[i].Cells["DcAmtWoExc"].Value = dt.Rows[i][20];
                    dgv1.Rows[i].Cells["DcAmtWoTax"].Value = dt.Rows[i][21];
                    dgv1.Rows[i].Cells["DcStore"].Value = dt.Rows[i][23];
                    dgv1.Rows[i].Cells["DcMfgBy"].Value = dt.Rows[i][24];
                    dgv1.Rows[i].Cells["DcSerReq"].Value = dt.Rows[i][25];
                    // The cost comes from the product ledger by product code and batch, both read
                    // back from the cells just filled. If the lookup gives empty text, the
                    // purchase rate is used instead.
                    dgv1.Rows[i].Cells["DcCost"].Value = GeneralClass.FindCode("Select PrdlCost from tProductLedger where PrdlPrdCode='" + QuoteSafe(dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim()) + "' and PrdlBatchNo='" + QuoteSafe(dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim()) + "'", "tProductLedger");
                    if (dgv1.Rows[i].Cells["DcCost"].Value.ToString().Trim() == "") dgv1.Rows[i].Cells["DcCost"].Value = dt.Rows[i][11];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region fillGrid
        /// <summary>
        /// Reloads dgvList with every return of the current company and year whose PrtRetType is
        /// not 'Manual', with the highest return number first, and empties the item, tax and excise
        /// grids. Headers and widths are set by position, so they depend on the select list order:
        /// return number, inward number, bill number, bill date, party, place, district and grand
        /// total, the last right-aligned.
        /// </summary>
        private void fillGrid()
        {
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
            dgvExciseDetails.Rows.Clear();
            
            SQL = " Select PrtPurRetNo, PrtInwardNo, PrtInvoiceNo, PrtInvoiceDate, Party, Place, District, PrtGrandTotal from tPurReturn Join V_ParMas  on  tPurReturn.PrtLdgCode=V_ParMas.LdgCode Where PrtRetType!='Manual' and tPurReturn.CompId='" + GeneralClass.CompID + "' and  tPurReturn.FnYrCode='" + GeneralClass.FnYrCode + "' Order By PrtPurRetNo desc";
            DataTable dt1 = SelectionQuery(SQL);
            dgvList.DataSource = dt1;
            dgvList.Columns[0].HeaderText = "P.Ret No.";
            dgvList.Columns[0].Width = 90;
            dgvList.Columns[1].HeaderText = "Recv. No.";
            dgvList.Columns[1].Width = 90;
            dgvList.Columns[2].HeaderText = "Bill No.";
            dgvList.Columns[2].Width = 90;
            dgvList.Columns[3].HeaderText = "Bill Date";
            dgvList.Columns[3].Width = 85;
            dgvList.Columns[4].HeaderText = "Party ";
            dgvList.Columns[4].Width = 345;
            dgvList.Columns[5].HeaderText = "Place";
            dgvList.Columns[5].Width = 110;
            dgvList.Columns[6].HeaderText = "District";
            dgvList.Columns[6].Width = 100;
            dgvList.Columns[7].HeaderText = "Bill Amount";
            dgvList.Columns[7].Width = 100;
            dgvList.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        #endregion

        #region cbAgainstInward_Leave
        /// <summary>
        /// When focus leaves the inward-number box holding text and StatusCheck is false, this
        /// prepares a new return against that purchase. The party ledger is searched for a
        /// "Purchase Return" entry with the same inward number, without a company or year filter.
        /// If such an entry exists, only a warning is shown and the form is left as it was.
        /// Otherwise totals are reset, the grid is cleared, and the header, lines and serial
        /// numbers are loaded in that order.
        /// </summary>
        private void cbAgainstInward_Leave(object sender, EventArgs e)
        {
            if (!StatusCheck && cbAgainstInward.Text.Trim() != "")
            {
                string TranType = "Purchase Return";
                string CheckSql = "Select PLInwardNo from tPartyLedger where PLTranType='" + TranType + "' and PLInwardNo='" + QuoteSafe(cbAgainstInward.Text) + "'";
                bool Check = GeneralClass.DataCheck(CheckSql);
                if (!Check)
                {
                    txtDiscountPer.Text = "0.00";
                    txtDiscountBill.Text = "0.00";
                    txtTotalAmount.Text = "0.00";
                    txtExcisePer.Text = "0.00";
                    txtExcise.Text = "0.00";
                    txtTaxPer.Text = "0.00";
                    txtTax.Text = "0.00";
                    txtFreight.Text = "0.00";
                    txtOther.Text = "0.00";
                    txtMisc.Text = "0.00";
                    txtRound.Text = "0.00";
                    txtGrand.Text = "0.00";
                    // ClearGrid has to run before fillModifiedGrid, which addresses newly added
                    // rows by index from zero.
                    ClearGrid();
                    fillPurchase();
                    fillModifiedGrid();
                    fillSerialNos(cbAgainstInward.Text);
                }
                else
                    MessageBox.Show("Purchase Return Already Available", "Warning",
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region fillPurReturn
        /// <summary>
        /// Loads a saved return's header by return number. Stored codes for party, transporter and
        /// the freight, other and misc ledgers are turned into display names through FindCode
        /// lookups. pnlLedger is hidden once the party name is set. The tax and excise combo boxes
        /// are set only when the company tax type is BILL, and excise is skipped under GST.
        /// </summary>
        private void fillPurReturn(string BlNo)
        {
            try
            {
                // On an error, such as an unknown return number, the fields filled so far stay and
                // the error is shown.
                SQL = " Select * from tPurReturn  Where PrtPurRetNo='" + QuoteSafe(BlNo) + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = SelectionQuery(SQL);
                txtSno.Text = dt.Rows[0]["PrtSno"].ToString();
                txtPurRetNo.Text = dt.Rows[0]["PrtPurRetNo"].ToString();
                dtpPurRetDate.Value = Convert.ToDateTime(dt.Rows[0]["PrtPurRetDate"]);
                txtInwardNo.Text = dt.Rows[0]["PrtInwardNo"].ToString();
                txtInvoiceNo.Text = dt.Rows[0]["PrtInvoiceNo"].ToString();
                dtpInvoiceDate.Value = Convert.ToDateTime(dt.Rows[0]["PrtInvoiceDate"]);
                CodeParty = dt.Rows[0]["PrtLdgCode"].ToString();
                txtParty.Text = GeneralClass.FindCode("Select Party from V_ParMas where LdgCode='" + QuoteSafe(CodeParty) + "'", "V_ParMas");
                pnlLedger.Visible = false;
                txtChallanNo.Text = dt.Rows[0]["PrtChallanNo"].ToString();
                dtpChallanDate.Value = Convert.ToDateTime(dt.Rows[0]["PrtChallanDate"]);
                CodeTpt = dt.Rows[0]["PrtTptCode"].ToString();
                cbTransporter.Text = GeneralClass.FindCode("Select Transporter from mTransporter where TptCode='" + QuoteSafe(CodeTpt) + "'", "mTransporter");
                txtWayBill.Text = dt.Rows[0]["PrtWayBill"].ToString();
                txtCase.Text = dt.Rows[0]["PrtBox"].ToString();
                txtWeight.Text = dt.Rows[0]["PrtWeight"].ToString();
                txtLRNo.Text = dt.Rows[0]["PrtLRNo"].ToString();
                dtpLRDate.Value = Convert.ToDateTime(dt.Rows[0]["PrtLRDate"]);
                txtRemarks.Text = dt.Rows[0]["PrtRemarks"].ToString();
                txtDiscountPer.Text = dt.Rows[0]["PrtDiscPer"].ToString();
                txtDiscountBill.Text = dt.Rows[0]["PrtDiscAmt"].ToString();
                txtTotalAmount.Text = dt.Rows[0]["PrtTotalAmount"].ToString();
                txtExcise.Text = dt.Rows[0]["PrtExcise"].ToString();
                txtTax.Text = dt.Rows[0]["PrtTax"].ToString();
                txtFreight.Text = dt.Rows[0]["PrtFreight"].ToString();
                txtOther.Text = dt.Rows[0]["PrtOther"].ToString();
                txtMisc.Text = dt.Rows[0]["PrtMisc"].ToString();
                txtRound.Text = dt.Rows[0]["PrtRoundOff"].ToString();
                txtGrand.Text = dt.Rows[0]["PrtGrandTotal"].ToString();

                if (GeneralClass.CompTaxType == "BILL")
                {
                    cbTax.Text = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + QuoteSafe(dt.Rows[0]["PrtTaxCode"].ToString()) + "'", "mTax");
                    if(GeneralClass.TaxPattern!="GST")cbExcise.Text = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + QuoteSafe(dt.Rows[0]["PrtExcCode"].ToString()) + "'", "mExcise");
                }
                cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + QuoteSafe(dt.Rows[0]["PrtFreightCode"].ToString()) + "'", "mLedger");
                cbOther.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + QuoteSafe(dt.Rows[0]["PrtOtherCode"].ToString()) + "'", "mLedger");
                cbMisc.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + QuoteSafe(dt.Rows[0]["PrtMiscCode"].ToString()) + "'", "mLedger");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region fillModyPRGrid
        /// <summary>
        /// Fills the item grid with the saved detail lines of a return, ordered by serial,
        /// addressing most cells by position. Like fillModifiedGrid, it adds rows and indexes them
        /// from zero, so the grid should be empty first. It has no try/catch, so a query or
        /// conversion error reaches the caller. Unlike fillModifiedGrid, the product cell holds the
        /// name alone, and the stored return quantity, amounts, tax and excise are kept as saved.
        /// </summary>
        private void fillModyPRGrid(string BlNo)
        {
            SQL = " Select Distinct PrtSerial, CompanyMkt, Product, Unit, PrtBatch, PrtMfg, PrtExp, PrtQty, PrtRetQty, PrtFree, PrtDisc, PrtMRP, PrtRate, PrtAmount,  ExciseName, PrtExciseAmt, TaxName, PrtTaxAmt, PrtRemark1, PrtRemark2, PrtAmtOnExc, PrtAmtOnTax, PrtPrdCode, PrtExcCode,  PrtTaxCode,  V_ProMas.SerialNo as SerialNo, Store,  mCompanyMfg.CompanyMfg as CompanyMfg from tPurReturnDetail  Join V_ProMas on tPurReturnDetail.PrtPrdCode=V_ProMas.PrdCode Left Join mStore on tPurReturnDetail.PrtStoreCode=mStore.StorCode  Left Join mCompanyMfg on tPurReturnDetail.PrtMfgBy=mCompanyMfg.ComMfgCode  Where PrtPurRetNo='" + QuoteSafe(BlNo) + "' and tPurReturnDetail.CompId='" + GeneralClass.CompID + "' and  tPurReturnDetail.FnYrCode='" + GeneralClass.FnYrCode + "' Order By PrtSerial ";
            DataTable dt = SelectionQuery(SQL);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dgv1.Rows.Add();
                dgv1.Rows[i].Cells[0].Value = dt.Rows[i][0];
                dgv1.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();
                dgv1.Rows[i].Cells[2].Value = dt.Rows[i][2].ToString();
                dgv1.Rows[i].Cells[3].Value = dt.Rows[i][3].ToString();
                dgv1.Rows[i].Cells[4].Value = dt.Rows[i][4];
                DateTime dt1 = Convert.ToDateTime(dt.Rows[i][5]);
                dgv1.Rows[i].Cells[5].Value = dt1.Month + "/" + dt1.Year;
                DateTime dt2 = Convert.ToDateTime(dt.Rows[i][6]);
                dgv1.Rows[i].Cells[6].Value = dt2.Month + "/" + dt2.Year;
                dgv1.Rows[i].Cells[7].Value = dt.Rows[i][7];
                dgv1.Rows[i].Cells[8].Value = dt.Rows[i][8];
                dgv1.Rows[i].Cells[9].Value = dt.Rows[i][9];
                dgv1.Rows[i].Cells[10].Value = dt.Rows[i][10];
                dgv1.Rows[i].Cells[11].Value = dt.Rows[i][11];
                dgv1.Rows[i].Cells[12].Value = dt.Rows[i][12];
                dgv1.Rows[i].Cells[13].Value = dt.Rows[i][13];
                dgv1.Rows[i].Cells[14].Value = dt.Rows[i][14];
                dgv1.Rows[i].Cells[15].Value = dt.Rows[i][15];
                dgv1.Rows[i].Cells[16].Value = dt.Rows[i][16];
                // Under PROD, the tax name is fetched again by the stored tax code, and so is the
                // excise name when not under GST. These replace the names that came from the
                // joins.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    dgv1.Rows[i].Cells[16].Value = GeneralClass.FindCode("Select TaxName from mTax Where TaxCode='" + QuoteSafe(dt.Rows[i]["PrtTaxCode"].ToString()) + "'", "mTax");
                    if(GeneralClass.TaxPattern!="GST") dgv1.Rows[i].Cells[14].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + QuoteSafe(dt.Rows[i]["PrtExcCode"].ToString()) + "'", "mExcise");
                }
                // Cells 17 to 22 do not follow the query order one to one. Cell 18 takes the
                // product code (query position 22). Cells 19 to 22 take the remarks and the
                // amounts on excise and tax (positions 18 to 21), which are the cells 21 and 22
                // that dgv1_Leave writes.
                dgv1.Rows[i].Cells[17].Value = dt.Rows[i][17];
                dgv1.Rows[i].Cells[18].Value = dt.Rows[i][22];
                dgv1.Rows[i].Cells[19].Value = dt.Rows[i][18];
                dgv1.Rows[i].Cells[20].Value = dt.Rows[i][19];
                dgv1.Rows[i].Cells[21].Value = dt.Rows[i][20];
                dgv1.Rows[i].Cells[22].Value = dt.Rows[i][21];
                dgv1.Rows[i].Cells["DcStore"].Value = dt.Rows[i]["Store"];
                dgv1.Rows[i].Cells["DcMfgBy"].Value = dt.Rows[i]["CompanyMfg"];
                dgv1.Rows[i].Cells["DcSerReq"].Value = dt.Rows[i]["SerialNo"];
                // The cost is found as in fillModifiedGrid, falling back to the stored return rate
                // when the ledger lookup is empty.
                dgv1.Rows[i].Cells["DcCost"].Value = GeneralClass.FindCode("Select PrdlCost from tProductLedger where PrdlPrdCode='" + QuoteSafe(dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim()) + "' and PrdlBatchNo='" + QuoteSafe(dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim()) + "'", "tProductLedger");
                if (dgv1.Rows[i].Cells["DcCost"].Value.ToString().Trim() == "") dgv1.Rows[i].Cells["DcCost"].Value = dt.Rows[i]["PrtRate"];
            }
        }
        #endregion

        #region dgv1_Leave
        /// <summary>
        /// Recalculates the return each time focus leaves the item grid. A first pass works out
        /// each returned line's amount and, in PROD mode, its tax and excise. A second pass zeroes
        /// lines without a return quantity and sums amount, tax and excise. Then BILL mode applies
        /// bill-level excise and tax, the grand total is built and rounded, quantities are checked,
        /// and PROD mode rebuilds the tax and excise summary grids. Line arithmetic uses float,
        /// while the bill-level arithmetic uses decimal parsed from textbox text.
        /// </summary>
        private void dgv1_Leave(object sender, EventArgs e)
        {
            float amt = 0, inclTax = 0, amtWoTax = 0, inclExcise = 0;
            string typeTrade = "Trade";
            string typeMrp = "M.R.P.";
            string typeInclusive = "Inclusive";
            string typeExclusive = "Exclusive";
            string tPer = "0";
            string TaxType = "";
            string dMrpType = "";
            string ePer = "0"; string eMrpType = ""; string mType = ""; float inc;
            // Tax and Excise in Purchase Returns per Product wise
            if (GeneralClass.CompTaxType == "PROD")
            {              
                // This loop, like the total loop later, stops one short of Rows.Count and leaves
                // the grid's last row out.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    // Only lines with a positive return quantity are recalculated here; the rest
                    // are cleared in the total pass.
                    if (Convert.ToDecimal(dgv1.Rows[i].Cells["DcRetQty"].Value) > 0)
                    {
                        tPer = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + QuoteSafe(Convert.ToString(dgv1.Rows[i].Cells["DcTax"].Value)) + "'", "mTax");
                        // A tax name containing "MRP" or "M.R.P." marks an MRP-based, inclusive
                        // tax, and any other name marks a Trade, exclusive tax. With this pairing,
                        // only the Trade/Exclusive and M.R.P./Inclusive tax branches below are
                        // reached.
                        if (dgv1.Rows[i].Cells["DcTax"].Value.ToString().Contains("MRP") || dgv1.Rows[i].Cells["DcTax"].Value.ToString().Contains("M.R.P."))
                        {
                            TaxType = "M.R.P.";
                            dMrpType = "Inclusive";
                        }
                        else
                        {
                            TaxType = "Trade";
                            dMrpType = "Exclusive";
                        }
                        if (GeneralClass.TaxPattern != "GST")
                        {
                            // Outside GST, the excise percent is found by excise name, and the
                            // product's ExciseOn and ExciseMrpType from the product master choose
                            // the excise branch.
                            ePer = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + QuoteSafe(Convert.ToString(dgv1.Rows[i].Cells["DcExcise"].Value)) + "'", "mExcise");
                            mType = GeneralClass.FindCode("Select ExciseOn from V_ProMas Where PrdCode='" + QuoteSafe(Convert.ToString(dgv1.Rows[i].Cells["DcPrdCode"].Value)) + "'", "V_ProMas");
                            eMrpType = GeneralClass.FindCode("Select ExciseMrpType from V_ProMas where PrdCode='" + QuoteSafe(Convert.ToString(dgv1.Rows[i].Cells["DcPrdCode"].Value)) + "'", "V_ProMas");
                        }                        
                        inc = 0; inclTax = 0; amtWoTax = 0; inclExcise = 0;
                        // The line amount is return quantity times rate, less the line discount
                        // percent. For example, 10 × 50 = 500, and less 10% gives 450.
                        float NetAmt1 = Convert.ToSingle(dgv1.Rows[i].Cells["DcRetQty"].Value) * Convert.ToSingle(dgv1.Rows[i].Cells["DcRate"].Value);
                        NetAmt1 = NetAmt1 - (NetAmt1 * Convert.ToSingle(dgv1.Rows[i].Cells["DcDisc"].Value) / 100);
                        dgv1.Rows[i].Cells["DcAmount"].Value = NetAmt1;
                        amt = amt + NetAmt1;
                        if (TaxType.CompareTo(typeTrade.ToString()) == 0 && dMrpType.CompareTo(typeInclusive.ToString()) == 0)
                        {
                            // Trade inclusive: the tax is backed out of the line amount. For
                            // example, 560 at 12% gives 560 × 100 / 112 = 500 without tax and 60
                            // tax.
                            inc = (Convert.ToSingle(dgv1.Rows[i].Cells["DcAmount"].Value) * 100) / (Convert.ToSingle(tPer) + 100);
                            inclTax = inc * (Convert.ToSingle(tPer) / 100);
                            dgv1.Rows[i].Cells["DcTaxAmt"].Value = inclTax;
                            amtWoTax = inc;
                        }
                        else if (TaxType.CompareTo(typeTrade.ToString()) == 0 && dMrpType.CompareTo(typeExclusive.ToString()) == 0)
                        {
                            // Trade exclusive: the tax is added on top of the line amount, which
                            // stays as the amount without tax. For example, 450 at 12% gives 54.
                            inclTax = Convert.ToSingle(dgv1.Rows[i].Cells["DcAmount"].Value) * Convert.ToSingle(tPer) / 100;
                            dgv1.Rows[i].Cells["DcTaxAmt"].Value = inclTax;
                            inc = Convert.ToSingle(dgv1.Rows[i].Cells["DcAmount"].Value);
                            amtWoTax = Convert.ToSingle(dgv1.Rows[i].Cells["DcAmount"].Value);
                        }
                        else if (TaxType.CompareTo(typeMrp.ToString()) == 0 && dMrpType.CompareTo(typeInclusive.ToString()) == 0)
                        {
                            float mrpAmount;
                            // MRP inclusive: the base is return quantity times MRP less the line
                            // discount, and the tax is backed out of it. For example, 10 × 112 =
                            // 1120 at 12% gives 1000 without tax and 120 tax.
                            mrpAmount = Convert.ToSingle(dgv1.Rows[i].Cells["DcRetQty"].Value) * Convert.ToSingle(dgv1.Rows[i].Cells["DcMrp"].Value);
                            mrpAmount = mrpAmount - (mrpAmount * (Convert.ToSingle(dgv1.Rows[i].Cells["DcDisc"].Value) / 100));
                            inc = (mrpAmount * 100) / (Convert.ToSingle(tPer) + 100);
                            inclTax = inc * Convert.ToSingle(tPer) / 100;
                            dgv1.Rows[i].Cells["DcTaxAmt"].Value = inclTax;
                            amtWoTax = inc;
                        }
                        else if (TaxType.CompareTo(typeMrp.ToString()) == 0 && dMrpType.CompareTo(typeExclusive.ToString()) == 0)
                        {
                            float mrpAmount;
                            // MRP exclusive: the tax is the percent of the discounted MRP value,
                            // and that value is kept as the amount without tax.
                            mrpAmount = Convert.ToSingle(dgv1.Rows[i].Cells["DcRetQty"].Value) * Convert.ToSingle(dgv1.Rows[i].Cells["DcMrp"].Value);
                            mrpAmount = mrpAmount - (mrpAmount * (Convert.ToSingle(dgv1.Rows[i].Cells["DcDisc"].Value) / 100));
                            inclTax = mrpAmount * (Convert.ToSingle(tPer) / 100);
                            dgv1.Rows[i].Cells["DcTaxAmt"].Value = inclTax;
                            amtWoTax = mrpAmount;
                            inc = mrpAmount;
                        }
                        // Excise                    
                        excT = 0; excTo = 0;
                        if (GeneralClass.TaxPattern != "GST")
                        {
                            if (mType.CompareTo(typeTrade.ToString()) == 0 && eMrpType.CompareTo(typeInclusive.ToString()) == 0)
                            {
                                // Trade inclusive excise is backed out of the line amount. For
                                // example, 550 at 10% gives a base of 500 and excise of 50.
                                excTo = (Convert.ToSingle(dgv1.Rows[i].Cells["DcAmount"].Value) * 100) / (Convert.ToSingle(ePer) + 100);
                                excT = excTo * (Convert.ToSingle(ePer) / 100);
                                dgv1.Rows[i].Cells["DcExciseAmt"].Value = excT;
                                inclExcise = excTo;
                            }
                            else if (mType.CompareTo(typeTrade.ToString()) == 0 && eMrpType.CompareTo(typeExclusive.ToString()) == 0)
                            {
                                // Trade exclusive excise is the percent of the line amount, and
                                // the line amount is kept as the excise base.
                                excT = Convert.ToSingle(dgv1.Rows[i].Cells["DcAmount"].Value) * Convert.ToSingle(ePer) / 100;
                                dgv1.Rows[i].Cells["DcExciseAmt"].Value = excT;
                                inclExcise = Convert.ToSingle(dgv1.Rows[i].Cells["DcAmount"].Value);
                                excTo = inclExcise;
                            }
                            else if (mType.CompareTo(typeMrp.ToString()) == 0 && eMrpType.CompareTo(typeInclusive.ToString()) == 0)
                            {
                                float mrpAmount;
                                mrpAmount = Convert.ToSingle(dgv1.Rows[i].Cells["DcRetQty"].Value) * Convert.ToSingle(dgv1.Rows[i].Cells["DcMrp"].Value);
                                excTo = (mrpAmount * 100) / (Convert.ToSingle(ePer) + 100);
                                excT = inc * Convert.ToSingle(ePer) / 100;
                                dgv1.Rows[i].Cells["DcExciseAmt"].Value = excT;
                                inclExcise = inc;
                                excTo = inc;
                            }
                            else if (mType.CompareTo(typeMrp.ToString()) == 0 && eMrpType.CompareTo(typeExclusive.ToString()) == 0)
                            {
                                float mrpAmount;
                                // MRP exclusive excise is taken on return quantity times MRP, with
                                // no discount applied. For example, 10 × 112 at 10% gives 112.
                                mrpAmount = Convert.ToSingle(dgv1.Rows[i].Cells["DcRetQty"].Value) * Convert.ToSingle(dgv1.Rows[i].Cells["DcMrp"].Value);
                                excT = mrpAmount * (Convert.ToSingle(ePer) / 100);
                                dgv1.Rows[i].Cells["DcExciseAmt"].Value = excT;
                                inclExcise = mrpAmount;
                                excTo = mrpAmount;
                            }
                        }
                        // The amount without tax goes to cell 22 and the excise base to cell 21,
                        // by position. These are the same cells fillModyPRGrid loads.
                        dgv1.Rows[i].Cells[22].Value = amtWoTax;
                        dgv1.Rows[i].Cells[21].Value = inclExcise;
                    }
                }
            }
            else
            {
                // Tax Amount and Excise Amount taken as "0" in Bill Wise Tax and Excise
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    // In bill-wise mode only the line amount is computed per line. Per-line tax,
                    // excise and cells 21 and 22 are set to 0.00 because tax and excise are
                    // charged on the bill total below.
                    if (Convert.ToDecimal(dgv1.Rows[i].Cells["DcRetQty"].Value) > 0)
                    {
                        float amt1 = Convert.ToSingle(dgv1.Rows[i].Cells["DcRetQty"].Value) * Convert.ToSingle(dgv1.Rows[i].Cells["DcRate"].Value);
                        amt1 = amt1 - (amt1 * Convert.ToSingle(dgv1.Rows[i].Cells["DcDisc"].Value) / 100);
                        dgv1.Rows[i].Cells["DcAmount"].Value = amt1.ToString();
                        amt = amt + amt1;
                        dgv1.Rows[i].Cells["DcTaxAmt"].Value = "0.00";
                        dgv1.Rows[i].Cells["DcExciseAmt"].Value = "0.00";
                        dgv1.Rows[i].Cells[22].Value = "0.00";
                        dgv1.Rows[i].Cells[21].Value = "0.00";
                    }
                }
            }
            // Total Amount Calculation
            amount = 0; float amtEx = 0, amtTax = 0;
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                // Lines with a zero or negative return quantity, including ones edited back to
                // zero, are cleared so the sums count only returned lines. The sums read the cell
                // values, so they pick up the amounts written in the first pass.
                if (Convert.ToDecimal(dgv1.Rows[i].Cells["DcRetQty"].Value) <= 0)
                {
                    dgv1.Rows[i].Cells["DcAmount"].Value = 0d;
                    dgv1.Rows[i].Cells["DcTaxAmt"].Value = "0";
                    dgv1.Rows[i].Cells["DcExciseAmt"].Value = "0";
                    dgv1.Rows[i].Cells[22].Value = "0.00";
                    dgv1.Rows[i].Cells[21].Value = "0.00";
                }
                amount = amount + Convert.ToSingle(dgv1.Rows[i].Cells["DcAmount"].Value);
                amtTax = amtTax + Convert.ToSingle(dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                amtEx = amtEx + Convert.ToSingle(dgv1.Rows[i].Cells["DcExciseAmt"].Value);
            }
            txtTotalAmount.Text = amount.ToString();
            txtTax.Text = amtTax.ToString();
            txtExcise.Text = amtEx.ToString();

            // The total is rounded to two places before the bill-level excise and tax use it.
            float roundedTotal = Convert.ToSingle(txtTotalAmount.Text);
            roundedTotal = (float)Math.Round(roundedTotal, 2);
            txtTotalAmount.Text = roundedTotal.ToString();
            // Values for Bill Wise Tax and Excise
           
            if (GeneralClass.CompTaxType == "BILL")
            {
                // In BILL mode, excise is the excise percent of (total − bill discount), with an
                // empty percent treated as 0. Tax is the tax percent of (total − bill discount +
                // excise). For example, total 1000, discount 50 and excise 10% give 95, and tax at
                // 12% on 1045 gives 125.4.
                txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + QuoteSafe(cbExcise.Text) + "'", "mExcise");
                if (txtExcisePer.Text.Trim() == "") txtExcisePer.Text = "0";
                txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * ((Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text))) / 100).ToString();
                txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + QuoteSafe(cbTax.Text) + "'", "mTax");
                txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)) / 100).ToString();
            }
            
            // The grand total set below is total − bill discount + freight + other + misc +
            // round-off + tax + excise. For example, 1000 − 50 + 125.4 + 95 = 1170.4 with the
            // other charges at zero. It uses the tax and excise text before they are rounded.
            txtGrand.Text = amount.ToString();
            txtGrand.Text = "0.00";

            // To Calculate the net amount for bill-wise or product-wise
            txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text)
                    - Convert.ToDecimal(txtDiscountBill.Text)
                    + Convert.ToDecimal(txtFreight.Text)
                    + Convert.ToDecimal(txtOther.Text)
                    + Convert.ToDecimal(txtMisc.Text)
                    + Convert.ToDecimal(txtRound.Text)
                    + Convert.ToDecimal(txtTax.Text)
                    + Convert.ToDecimal(txtExcise.Text)
                    ).ToString();            
            // To round off the amount for bill-wise or product-wise
            float roundedExcise = Convert.ToSingle(txtExcise.Text);
            // Excise, tax and the grand total are each rounded to two places on their own after
            // the grand total has been built.
            roundedExcise = (float)Math.Round(roundedExcise, 2);
            txtExcise.Text = roundedExcise.ToString();
            float roundedTax = Convert.ToSingle(txtTax.Text);
            roundedTax = (float)Math.Round(roundedTax, 2);
            txtTax.Text = roundedTax.ToString();
            float roundedGrand = Convert.ToSingle(txtGrand.Text);
            roundedGrand = (float)Math.Round(roundedGrand, 2);
            txtGrand.Text = roundedGrand.ToString();

            // Return quantity must not exceed the purchased quantity
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                // This loop covers every row, including the last one. At the first line whose
                // return quantity is above the purchased quantity, one message is shown and focus
                // returns to the grid. The totals computed above stay as they are.
                if (Convert.ToSingle(dgv1.Rows[i].Cells["DcRetQty"].Value) > Convert.ToSingle(dgv1.Rows[i].Cells["DcQuantity"].Value))
                {
                    MessageBox.Show("Check Qty");
                    dgv1.Focus();
                    break;
                }
            }
            if (GeneralClass.CompTaxType == "PROD")
            {
                // In PROD mode, the tax and excise summary grids are rebuilt from the recalculated
                // lines. For each, the old details are removed, new ones are collected, and then
                // the grid is filled, in that order.
                TaxDetRemove();
                TaxDetails();
                TaxGridFill();
                ExciseDetRemove();
                ExciseDetails();
                ExciseGridFill();
            }
        }
        #endregion
        
    }
}
