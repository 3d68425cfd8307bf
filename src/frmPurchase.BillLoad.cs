/*
 * Reopens a saved inward document in the purchase form: a purchase bill, a purchase challan or a
 * replacement receipt. It reads the header row, the tax and excise breakdown rows and the
 * other-charges rows, and copies their values into the form's controls. The table family for each
 * query is chosen by lblHeader.Text and cbPurcType.SelectedIndex, so fillPurchase, fillTaxGrid and
 * fillExciseGrid must see the same header and type to read matching tables. fillProductDetails
 * sets CodePrd, which fillBatchDetails then uses to list batches, so the product must be loaded
 * first. Every query string is built in the shared SQL field, and each literal inserted into it
 * goes through SqlText.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Linq;


namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        /// <summary>
        /// Reads the header columns mostly by position, so the column order returned by each SELECT
        /// decides which control receives which value. Any exception from the lookups or
        /// conversions below ends up in the outer handler, which shows an error box and leaves the
        /// form partly filled.
        /// </summary>
        private void fillPurchase(string BlNo)
        {
            try {
                // The goods-receipt header with type index 0 reads tPurchase, and any other index
                // reads tPurChallan, both with Select *. Every other header reads tReplReceive
                // with an explicit column list, whose order fixes the ordinals used below, for
                // example 28 excise code, 29 tax code and 37 RprRetCustCode.
                if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                {
                    if (cbPurcType.SelectedIndex == 0) SQL = " Select * from tPurchase  where PurInwardNo='" + SqlText(BlNo) + "' and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' "; else SQL = " Select * from tPurChallan Where PchInwardNo='" + SqlText(BlNo) + "' and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                }
                else SQL = " Select CompID, RprSno, RprInwardNo, RprInwardDate, RprInvoiceNo, RprInvoiceDate, RprLdgCode, RprOrderNo, RprOrderDate, RprChallanNo, RprChallanDate, RprTptCode, RprWayBill, RprBox, RprWeight, RprLRNo, RprLRDate, RprRemarks, RprDiscPer, RprDiscAmt, RprTotalAmount, RprExcise, RprTax, RprFreight, RprOther, RprMisc, RprRoundOff, RprGrandTotal, RprExcCode, RprTaxCode, RprFreightCode, RprOtherCode, RprMiscCode, RprTaxType, RprDueDate, RprCOD, RprTotalQty, RprRetCustCode  from tReplReceive where RprInwardNo='" + SqlText(BlNo) + "' and  CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                // Only the first row is used; if no row matches, Rows[0] throws and the outer
                // catch shows the error box.
                DataTable dt = SelectionQuery(SQL);
                // The purchase type stays fixed from here on, so the SelectedIndex tests below
                // keep matching the table that was read.
                cbPurcType.Enabled = false;
                txtSno.Text = dt.Rows[0][1].ToString();
                txtInwardNo.Text = dt.Rows[0][2].ToString();
                // Convert.ToDateTime throws on a DBNull date, which also goes to the outer catch.
                dtpInwardDate.Value = Convert.ToDateTime(dt.Rows[0][3]);
                txtInvoiceNo.Text = dt.Rows[0][4].ToString();
                dtpInvoiceDate.Value = Convert.ToDateTime(dt.Rows[0][5]);
                CodeParty = dt.Rows[0][6].ToString();
                txtOrderNo.Text = dt.Rows[0][7].ToString();
                dtpOrderDate.Value = Convert.ToDateTime(dt.Rows[0][8]);
                txtChallanNo.Text = dt.Rows[0][9].ToString();
                if (txtChallanNo.Text.Contains(","))
                    txtChallanNo.Enabled = false;
                dtpChallanDate.Value = Convert.ToDateTime(dt.Rows[0][10]);
                // The transporter code at ordinal 11 is turned into a display name through
                // mTransporter.
                cbTransporter.Text = GeneralClass.FindCode("Select Transporter from mTransporter where TptCode='" + SqlText(dt.Rows[0][11].ToString()) + "'", "mTransporter");
                txtWayBill.Text = dt.Rows[0][12].ToString();
                txtCase.Text = dt.Rows[0][13].ToString();
                txtWeight.Text = dt.Rows[0][14].ToString();
                txtLRNo.Text = dt.Rows[0][15].ToString();
                dtpLRDate.Value = Convert.ToDateTime(dt.Rows[0][16]);
                txtRemarks.Text = dt.Rows[0][17].ToString();

                try
                {
                    // Tax and excise codes are kept per bill only when CompTaxType is "BILL". The
                    // codes at ordinals 29 and 28 become names, and each name is confirmed against
                    // the loaded masters. First throws when a name is absent, and the empty catch
                    // then leaves both combos as they were.
                    if (GeneralClass.CompTaxType == "BILL")
                    {
                        String savedTaxName = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + SqlText(dt.Rows[0][29].ToString()) + "'", "mTax");
                        String savedExciseName = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + SqlText(dt.Rows[0][28].ToString()) + "'", "mExcise");
                        String profitMargin = (from d in dtTaxMasters.AsEnumerable() where d["TaxName"].ToString() == savedTaxName select d["TaxName"].ToString()).First();
                        String exciseDuty = (from d in dtExcMasters.AsEnumerable() where d["ExciseName"].ToString() == savedExciseName select d["ExciseName"].ToString()).First();
                        cbExcise.SelectedIndex = cbExcise.Items.IndexOf(exciseDuty);
                        cbTax.SelectedIndex = cbTax.Items.IndexOf(profitMargin);
                    }
                }
                catch (Exception) { }
                // Freight, other and misc ledger codes sit at ordinals 30, 31 and 32. Each has its
                // own try, so a ledger missing from dtLedgers leaves only that one combo
                // unchanged.
                try
                { String freightName = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(dt.Rows[0][30].ToString()) + "'", "mLedger"); cbFreight.Text = (from d in dtLedgers.AsEnumerable() where d["Party"].ToString() == freightName select d["Party"].ToString()).First(); }
                catch (Exception) { }
                try
                { String otherName = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(dt.Rows[0][31].ToString()) + "'", "mLedger"); cbOther.Text = (from d in dtLedgers.AsEnumerable() where d["Party"].ToString() == otherName select d["Party"].ToString()).First(); }
                catch (Exception) { }
                try
                { String miscName = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(dt.Rows[0][32].ToString()) + "'", "mLedger"); cbMisc.Text = (from d in dtLedgers.AsEnumerable() where d["Party"].ToString() == miscName select d["Party"].ToString()).First(); }
                catch (Exception) { }
                // CodeParty, read from ordinal 6, is resolved to the party name. For replacement
                // documents this name may be replaced further down by a retail customer name.
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(CodeParty) + "'", "mLedger");
                // Ordinals 18 to 27 are copied as raw text, so the stored numeric formatting
                // reaches the boxes unchanged.
                txtDiscountPer.Text = dt.Rows[0][18].ToString();
                txtDiscountBill.Text = dt.Rows[0][19].ToString();
                txtTotalAmount.Text = dt.Rows[0][20].ToString();
                txtExcise.Text = dt.Rows[0][21].ToString();
                txtTax.Text = dt.Rows[0][22].ToString();
                txtFreight.Text = dt.Rows[0][23].ToString();
                txtOther.Text = dt.Rows[0][24].ToString();
                txtMisc.Text = dt.Rows[0][25].ToString();
                txtRound.Text = dt.Rows[0][26].ToString();
                txtGrand.Text = dt.Rows[0][27].ToString();
                // Due days is the whole-day difference between the due date at ordinal 34 and the
                // invoice date at ordinal 5. For example, an invoice on day 1 with a due date on
                // day 31 of the same month gives 30.
                if (cbPurcType.SelectedIndex == 0)
                {
                    String taxType = dt.Rows[0][33].ToString().Trim();
                    cbTaxType.SelectedIndex = cbTaxType.Items.IndexOf(taxType);
                    txtTotalQty.Text = dt.Rows[0][36].ToString();
                    txtDueDays.Text = (Convert.ToDateTime(dt.Rows[0][34]) - Convert.ToDateTime(dt.Rows[0][5])).Days.ToString();

                    if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                    {
                        // These columns are read by name and exist only in tPurchase, hence the
                        // repeated header test.
                        txtCashDiscPer.Text = dt.Rows[0]["PurCashDiscPer"].ToString();
                        txtCashDiscAmt.Text = dt.Rows[0]["PurCashDiscAmt"].ToString();
                        txtOtherDiscPer.Text = dt.Rows[0]["PurOtherDiscPer"].ToString();
                        txtOtherDiscAmt.Text = dt.Rows[0]["PurOtherDiscAmt"].ToString();
                        txtCess.Text = dt.Rows[0]["PurCessTot"].ToString();
                    }

                    if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                    {
                        DataRow TcsTax = null;
                        // A DBNull code prints as an empty string, so the inner test skips the
                        // lookup when no TCS code is stored. Single throws unless exactly one
                        // master row has that code, and that exception reaches the outer catch.
                        if (dt.Rows[0]["PurTcsCode"] != null)
                        {
                            if (dt.Rows[0]["PurTcsCode"].ToString()!="")
                            {
                                TcsTax = dtTcsTaxMas.AsEnumerable().Where(d => d["TaxCode"].ToString() == dt.Rows[0]["PurTcsCode"].ToString()).Single();
                                cbTCS.Text = TcsTax["TaxName"].ToString();
                                txtTaxPerTCS.Text = TcsTax["TaxPer"].ToString();
                            }
                        }
                        txtTaxTCS.Text = dt.Rows[0]["PurTcs"].ToString();
                    }
                    else
                        txtTaxTCS.Text = "0";
                }

                else
                {
                    // This branch covers the challan and replacement cases. Under the
                    // issue-to-dealer header, txtTotalQty keeps its current text.
                    if (lblHeader.Text.CompareTo("REPLACEMENT(ISSUE TO DEALER)") != 0)
                        txtTotalQty.Text = dt.Rows[0][34].ToString();
                    // The query is keyed on the form field InwardNoForOpen rather than BlNo, so
                    // that field must hold the document being opened. chbAgOrder is enabled only
                    // when no tReplacement row links this receipt to an issue.
                    SQL = " Select RepIssTranNo from tReplacement Where CompId='" + GeneralClass.CompID + "'  and RepRecTranNo='" + SqlText(InwardNoForOpen) + "' ";
                    DataTable dtCalc = GeneralClass.SelectionQuery(SQL);
                    if (dtCalc == null || dtCalc.Rows.Count == 0)
                    {
                        chbAgOrder.Enabled = true;
                    }
                    else
                    {
                        chbAgOrder.Enabled = false;
                    }

                    // Under the goods-receipt header, this branch is the challan case, so the TCS
                    // values come from the Pch-prefixed columns.
                    if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                    {
                        DataRow TcsTax = null;
                        if (dt.Rows[0]["PchTcsCode"] != null)
                        {
                            if (dt.Rows[0]["PchTcsCode"].ToString() != "")
                            {
                                TcsTax = dtTcsTaxMas.AsEnumerable().Where(d => d["TaxCode"].ToString() == dt.Rows[0]["PchTcsCode"].ToString()).Single();
                                cbTCS.Text = TcsTax["TaxName"].ToString();
                                txtTaxPerTCS.Text = TcsTax["TaxPer"].ToString();
                            }
                        }
                        txtTaxTCS.Text = dt.Rows[0]["PchTcs"].ToString();
                    }
                    else
                        txtTaxTCS.Text = "0";
                }
                // For non-purchase headers, ordinal 37 holds a retail customer number. When
                // mCustomersRetail has that row, RetCustMode is set and the ledger party name is
                // replaced by the customer's name, address and mobile. Convert.ToInt32 throws on
                // DBNull.
                if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") != 0)
                {
                    RetCustCode = Convert.ToInt32(dt.Rows[0][37]);
                    SQL = " Select CustName,CustAddress,CustMobile from mCustomersRetail where sno=" + RetCustCode + " ";
                    DataTable dtCust = GeneralClass.SelectionQuery(SQL);
                    if (dtCust.Rows.Count > 0)
                    {
                        RetCustMode = true;
                        txtParty.Text = dtCust.Rows[0][0].ToString();
                        rtbPartyDetails.Text = "";
                        rtbPartyDetails.Text = dtCust.Rows[0][1].ToString() + "\n" + dtCust.Rows[0][2].ToString();
                    }
                
                }
                dtpInwardDate.Focus();
                // With automatic batching on, the batch box is prefilled with the document number
                // itself.
                if (GeneralClass.AutoBatchReqrd == "True") cbBatch.Text = BlNo;

                dgvOtherCharges.Rows.Clear();
                // Other charges are always read from tPurchaseOtherCharges, whatever the header.
                // The inner joins drop any charge whose ledger or tax code has no master row, and
                // ORDER BY PurOthSerial keeps the saved order.
                SQL = " Select Party, PurOthLdgAmt, TaxName, PurOthTaxAmount, PurOthLdgCode, PurOthTaxCode, PurOthTaxCess from tPurchaseOtherCharges  Join mLedger on tPurchaseOtherCharges.PurOthLdgCode=mLedger.LdgCode Join mTax on  tPurchaseOtherCharges.PurOthTaxCode=mTax.TaxCode  Where PurOthInwardNo='" + SqlText(BlNo) + "' and tPurchaseOtherCharges.CompID='" + GeneralClass.CompID + "' and  tPurchaseOtherCharges.FnYrCode='" + GeneralClass.FnYrCode + "' Order By PurOthSerial ";

                DataTable dtOtherExp = GeneralClass.SelectionQuery(SQL);
                // The grid was cleared first, so the k-th added row sits at index k. Cells 0 to 5
                // take result columns 0 to 5 in order.
                for (int k = 0; k < dtOtherExp.Rows.Count; k++)
                {
                    dgvOtherCharges.Rows.Add();
                    dgvOtherCharges.Rows[k].Cells[0].Value = dtOtherExp.Rows[k][0].ToString();
                    dgvOtherCharges.Rows[k].Cells[1].Value = dtOtherExp.Rows[k][1].ToString();
                    dgvOtherCharges.Rows[k].Cells[2].Value = dtOtherExp.Rows[k][2].ToString();
                    dgvOtherCharges.Rows[k].Cells[3].Value = dtOtherExp.Rows[k][3].ToString();
                    dgvOtherCharges.Rows[k].Cells[4].Value = dtOtherExp.Rows[k][4].ToString();
                    dgvOtherCharges.Rows[k].Cells[5].Value = dtOtherExp.Rows[k][5].ToString();
                }
                
            }
            catch (Exception ex)
            {
                // The message carries only ex.Message, and values already copied stay in the
                // controls.
                MessageBox.Show("Error In Opening Bill/Challan \n\n " + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refills dgvTaxDetails from the tax rows of the same document family that fillPurchase
        /// uses, in saved serial order. Each loaded name, amount and tax figure is also written
        /// into the matching entry of the form's Taxes array. The grid is cleared before the try,
        /// so a failure leaves it empty or partly filled, and only the message is shown.
        /// </summary>
        private void fillTaxGrid(string BlNo)
        {
            dgvTaxDetails.Rows.Clear();
            try
            {
                if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                {
                    if (cbPurcType.SelectedIndex == 0)
                        SQL = " Select TaxName, PurTaxAmount, PurTaxTax, PurTaxCess from tTaxPur join mTax on tTaxPur.PurTaxCode=mTax.TaxCode  Where PurTaxInwardNo='" + SqlText(BlNo) + "' Order by PurTaxSerial ";
                    else
                        SQL = " Select TaxName, PchTaxAmount, PchTaxTax from tTaxPurCh join mTax on tTaxPurCh.TaxCode=mTax.TaxCode  Where PchInwardNo='" + SqlText(BlNo) + "' Order by PchTaxSerial ";
                }
                else
                    SQL = " Select TaxName, RprTaxAmount, RprTaxTax from tTaxReplRec join mTax on tTaxReplRec.RprTaxCode=mTax.TaxCode  Where RprTaxInwardNo='" + SqlText(BlNo) + "' Order by RprTaxSerial ";

                DataTable dtTaxes = SelectionQuery(SQL);
                // rowcount is a shared field that fillExciseGrid also sets, so it holds the count
                // from whichever of the two methods ran last.
                rowcount = dtTaxes.Rows.Count;

                for (int i = 0; i < dtTaxes.Rows.Count; i++)
                {
                    dgvTaxDetails.Rows.Add();
                    dgvTaxDetails.Rows[i].Cells[0].Value = dtTaxes.Rows[i][0].ToString();
                    dgvTaxDetails.Rows[i].Cells[1].Value = dtTaxes.Rows[i][1];
                    dgvTaxDetails.Rows[i].Cells[2].Value = dtTaxes.Rows[i][2];
                    // Only purchase bills select a cess column, so cell 4 is filled for that case
                    // alone and cell 3 is never set here.
                    if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                    {
                        if (cbPurcType.SelectedIndex == 0)
                            dgvTaxDetails.Rows[i].Cells[4].Value = dtTaxes.Rows[i][3];
                    }
                    // Entries are matched by tax name among the first NoOfTaxes slots. Every slot
                    // with that name gets columns 1 and 2 as strings, in the database value's
                    // default text form.
                    for (int j = 0; j < NoOfTaxes; j++)
                    {
                        if (Taxes[j, 0].CompareTo(dgvTaxDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                        {
                            Taxes[j, 0] = dgvTaxDetails.Rows[i].Cells[0].Value.ToString();
                            Taxes[j, 1] = dgvTaxDetails.Rows[i].Cells[1].Value.ToString();
                            Taxes[j, 2] = dgvTaxDetails.Rows[i].Cells[2].Value.ToString();
                        }
                    }
                }
           }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Mirrors fillTaxGrid for excise. It picks tExcPur, tExcPurCh or tExcReplRec by the same
        /// header and type tests, refills dgvExciseDetails in serial order and copies each row into
        /// the matching Excises slot by excise name.
        /// </summary>
        private void fillExciseGrid(string BlNo)
        {
            dgvExciseDetails.Rows.Clear();
            try
            {
                if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                {
                    if (cbPurcType.SelectedIndex == 0)
                        SQL = " Select ExciseName, PurExcAmount, PurExcTax from tExcPur Join mExcise on tExcPur.PurExcCode=mExcise.ExcCode   Where PurExcInwardNo='" + SqlText(BlNo) + "' Order by PurExcSerial ";
                    else
                        SQL = " Select ExciseName, PchExcAmount, PchExcTax from tExcPurCh Join mExcise on tExcPurCh.ExcCode=mExcise.ExcCode  Where PchInwardNo='" + SqlText(BlNo) + "' Order by PchExcSerial ";
                }
                else
                    SQL = " Select ExciseName, RprExcAmount, RprExcTax from tExcReplRec Join mExcise on tExcReplRec.RprExcCode=mExcise.ExcCode   Where RprExcInwardNo='" + SqlText(BlNo) + "' Order by RprExcSerial ";

                DataTable dtExcises = SelectionQuery(SQL);
                // Overwrites the same rowcount field that fillTaxGrid sets.
                rowcount = dtExcises.Rows.Count;

                for (int i = 0; i < dtExcises.Rows.Count; i++)
                {
                    dgvExciseDetails.Rows.Add();
                    dgvExciseDetails.Rows[i].Cells[0].Value = dtExcises.Rows[i][0].ToString();
                    dgvExciseDetails.Rows[i].Cells[1].Value = dtExcises.Rows[i][1];
                    dgvExciseDetails.Rows[i].Cells[2].Value = dtExcises.Rows[i][2];
                    for (int j = 0; j < NoOfExcise; j++)
                    {
                        if (Excises[j, 0].CompareTo(dgvExciseDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                        {
                            Excises[j, 0] = dgvExciseDetails.Rows[i].Cells[0].Value.ToString();
                            Excises[j, 1] = dgvExciseDetails.Rows[i].Cells[1].Value.ToString();
                            Excises[j, 2] = dgvExciseDetails.Rows[i].Cells[2].Value.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads one product from V_ProMas by code. When no row matches, nothing changes, including
        /// CodePrd. This method has no exception handler, so any exception from the lookups below
        /// reaches the caller.
        /// </summary>
        private void fillProductDetails(string PRDCODE)
        {
            DataTable dt;
            SQL = " Select PrdCode, Unit, PackSize, TaxName, TaxOn, TaxMrpType, ExciseName, ExciseOn, ExciseMrpType, Mrp, PurcRate, SerialNo, Product,  ShelfLife, SaleRate, ProdUsrCode from V_ProMas Where PrdCode = '" + SqlText(PRDCODE) + "' ";
            dt = SelectionQuery(SQL);
            if (dt.Rows.Count > 0)
            {
                CodePrd = dt.Rows[0][0].ToString();
                txtUnit.Text = dt.Rows[0][1].ToString();
                lblPackSize.Text = dt.Rows[0][2].ToString();
                cbProductTax.Text = dt.Rows[0][3].ToString();
                cbTaxOn.Text = dt.Rows[0][4].ToString();
                cbTaxMrpType.Text = dt.Rows[0][5].ToString();
                cbProductExcise.Text = dt.Rows[0][6].ToString();
                if (GeneralClass.CompTaxType == "PROD")
                {
                    // Under product-level taxing, the percentages come from the in-memory masters
                    // by the names just set. First throws when a name is absent from them.
                    txtProductTax.Text = (from r in dtTaxMasters.AsEnumerable() where r["TaxName"].ToString() == cbProductTax.Text select r["TaxPer"].ToString()).First();
                    txtProductExcise.Text = (from r in dtExcMasters.AsEnumerable() where r["ExciseName"].ToString() == cbProductExcise.Text select r["TaxPer"].ToString()).First();
                }
                cbExciseOn.Text = dt.Rows[0][7].ToString();
                cbExciseMRPType.Text = dt.Rows[0][8].ToString();
                // When editingGridRow is set the MRP and rate already typed are kept rather than replaced by
                // the master values.
                if (!editingGridRow)
                {
                    txtMRP.Text = dt.Rows[0][9].ToString();
                    txtRate.Text = dt.Rows[0][10].ToString();
                }
                // The text "True" here marks a product that needs serial numbers, and the
                // replacement check below depends on it.
                PrdSerNoReq = dt.Rows[0][11].ToString();
                // The boxes are defaulted to "0.00" so they are never left empty, whether the
                // master value was blank or editingGridRow kept an empty entry.
                if (txtMRP.Text == "")
                    txtMRP.Text = "0.00";
                if (txtRate.Text == "")
                    txtRate.Text = "0.00";
                txtShelfLife.Text = dt.Rows[0]["ShelfLife"].ToString();
                txtSaleRate.Text = dt.Rows[0]["SaleRate"].ToString();
                // Trade rate starts as a copy of the master sale rate.
                txtTradeRate.Text = txtSaleRate.Text;
                lblProductBarCode.Text = "Code :" + dt.Rows[0]["ProdUsrCode"].ToString();
                lblProductBarCode.Visible = true;
                lblProductWithPack.Text = dt.Rows[0]["Product"].ToString() + " - " + dt.Rows[0]["PackSize"].ToString() + " (" + cbProductTax.Text + ")";
                // When calculation type is enabled, the form-wide CalcuType replaces the MRP type
                // that was just read from the product master.
                if (GeneralClass.CalculationTypeReqrd == "True")
                    cbTaxMrpType.Text = CalcuType;
                // On a customer replacement receipt, a serial-numbered product has its quantity
                // set to 1 and locked. In every other case txtQty is made editable again.
                if (lblHeader.Text.CompareTo("REPLACEMENT(RECEIVE FROM CUSTOMER)") == 0 && PrdSerNoReq == "True")
                {
                    txtQty.Text = "1";
                    txtQty.ReadOnly = true;
                }
                else
                    txtQty.ReadOnly = false;
            }
        }

        /// <summary>
        /// Lists the batches bought for CodePrd across all of the company's purchase details, with
        /// no financial-year filter. dtBatchDet keeps the full rows for later use. DISTINCT covers
        /// all six columns, so one batch bought at two rates gives two rows, and the combo shows
        /// that batch name twice. Exceptions are ignored, and if the query fails the combo keeps
        /// its earlier items.
        /// </summary>
        private void fillBatchDetails()
        {
            try {
            SQL = " Select Distinct PurBatch, PurMfg, PurExp, PurMRP, PurRate, PurPrdCode from tPurchaseDetail where PurPrdCode= '" + SqlText(CodePrd) + "'  and CompId='" + GeneralClass.CompID + "' ";
            dtBatchDet = new DataTable();
            dtBatchDet = SelectionQuery(SQL);
            cbBatch.Items.Clear();
            if (dtBatchDet.Rows.Count > 0)
            {
                for (int i = 0; i < dtBatchDet.Rows.Count; i++)
                {
                    cbBatch.Items.Add(dtBatchDet.Rows[i][0].ToString());
                }
            }
            }
            catch(Exception)
            {
                
            }
        }

        /// <summary>
        /// Doubles each apostrophe so the value can sit inside a single-quoted SQL literal; for
        /// example, a'b becomes a''b. A null input is returned as null, which C# string
        /// concatenation then inserts as an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
