/*
 * Adds or edits a product line in the purchase grid dgv1, deletes a line, and lists saved
 * documents. ProductAdd checks the entry fields and writes the row through ProdRowAdd or
 * ProdRowModify. If the row's batch number is not yet registered for that product, it inserts a
 * batch record. It then clears the entry fields and recomputes the bill totals. DelRow removes the
 * current row after confirmation, renumbers the rest, drops its serial-number rows, re-totals from
 * the remaining rows and, in per-product tax mode, rebuilds the tax and excise detail grids from
 * the Taxes and Excises arrays. fillGrid loads purchases, challans or replacements for the current
 * company and financial year into dgvList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        #region "Product Add"
        /// <summary>
        /// Runs in a fixed order: validate, write the grid row, look up the discount, register the
        /// batch, reset the fields, then total. Any exception along the way is caught at the end
        /// and shown in a message box, so the remaining steps are skipped and the entry fields keep
        /// what was typed.
        /// </summary>
        private void ProductAdd()
        {
            
            tabConProdDetails.Visible = false;
            // rno is read before the row is written. For an addition, the row used below for the
            // discount and batch lookups is rno - 1.
            rno = dgv1.Rows.Count - 1;
            try
            {
                ValidaInProdAdd();
                // When editingGridRow is true, the fields are editing an existing row rather than adding a
                // new one. It is reset after the change so the next entry is treated as an
                // addition.
                if (editingGridRow == false)
                {
                    ProdRowAdd();
                }
                else
                {
                    ProdRowModify();
                }
                decimal OtherDiscountPer = 0;
                // When editing, the row to read is rowno instead. editingGridRow is cleared only
                // after this choice, because the choice depends on it.
                int rowid = rno - 1;
                if (editingGridRow) rowid = rowno;
                editingGridRow = false;
                // Reads the product's rate-wise discount for this company. Only the first matching
                // row is used, and OtherDiscountPer stays 0 when none is found.
                SQL = " Select ProdWrRate1, ProdWrDisc from mProductWiseRate Where ProdWrPrdCode='" + QuoteText(dgv1.Rows[rowid].Cells["DcPrdCode"].Value.ToString().Trim()) + "'  and CompId='" + GeneralClass.CompID + "' ";
                System.Data.DataTable Tab = GeneralClass.SelectionQuery(SQL);
                if (Tab.Rows.Count > 0)
                {
                    OtherDiscountPer = Convert.ToDecimal(Tab.Rows[0]["ProdWrDisc"]);
                }
                // Checks whether this batch number already exists for this product and company.
                // Single quotes are doubled in both values so they fit inside the SQL literals.
                string BatchSql = " Select BatchCode from tBatchRegister Where BatchNo='" + dgv1.Rows[rowid].Cells["DcBatch"].Value.ToString().Trim().Replace("'", "''") + "' and  PrdCode='" + QuoteText(dgv1.Rows[rowid].Cells["DcPrdCode"].Value.ToString().Trim()) + "' and  CompId='" + GeneralClass.CompID + "' ";
                bool result = GeneralClass.DataCheck(BatchSql);
                if (result == false)
                {
                    // The batch code counter is advanced in memory before the insert, e.g.
                    // BatchCodeMaxNo 41 becomes 42 and gives code "BAT42". The insert lists values
                    // by position, so their order must match the column order of tBatchRegister.
                    BatchCodeMaxNo++;
                    string BatchCode = "BAT" + BatchCodeMaxNo;
                    SQL = " Insert Into tBatchRegister Values ('" + GeneralClass.CompID + "', '" + BatchCode + "', '" + QuoteText(dgv1.Rows[rowid].Cells["DcPrdCode"].Value.ToString().Trim()) + "',  '" + dgv1.Rows[rowid].Cells["DcBatch"].Value.ToString().Trim().Replace("'", "''") + "', '" + QuoteText(Mfg) + "', '" + QuoteText(Exp) + "', " + Convert.ToDecimal(dgv1.Rows[rowid].Cells["DcMRP"].Value) + ",  " + CostForBatchShow + ", " + Convert.ToDecimal(dgv1.Rows[rowid].Cells["DcRates"].Value) + ", 'Purchase', " + Convert.ToDecimal(dgv1.Rows[rowid].Cells["DcTradeRate"].Value) + ",  " + OtherDiscountPer + ",'" + dtpInwardDate.Value.ToString("yyyy-MM-dd") + "') ";
                    GeneralClass.InsUpDeleCall(SQL);
                }

                // Clears the vehicle and owner fields. The two validity dates are reset to 1
                // January 1900, a string whose day and month are equal, so it parses the same way
                // under day-first and month-first cultures.
                txtSrNoOfOwner.Text = "0";
                txtMeterReading.Text = "0";
                txtEngineNo.Text = "";
                txtChesisNo.Text = "";
                txtInsuranceNo.Text = "";
                txtPermitNo.Text = "";
                dtpPermitValidUpto.Value = Convert.ToDateTime("01/01/1900");
                dtpInsuranceValidUpto.Value = Convert.ToDateTime("01/01/1900");
                txtPolluCertifNo.Text = "";
                cbOwnerName.Text = "";
                txtIdNo.Text = "";
                txtAadharNo.Text = "";
                txtDLNo.Text = "";
                txtMakeYear.Text = "";
                txtColor.Text = "";

                txtDiscInRs.Text = "0.00";
                txtProduct.Text = null;
                txtUnit.Text = "";
                // A customer replacement defaults the quantity to 1; other document types leave it
                // blank.
                if (lblHeader.Text.CompareTo("REPLACEMENT(RECEIVE FROM CUSTOMER)") == 0) txtQty.Text = "1"; else txtQty.Text = "";
                txtFree.Text = "0";
                txtQty2.Text = "0.00";
                txtRate.Text = "0.00";
                txtMRP.Text = "0.00";
                txtTradeRate.Text = "0.00";
                lblPackSize.Text = "Pack Size";
                // With automatic batches switched on, the next line's batch defaults to the inward
                // number.
                if (GeneralClass.AutoBatchReqrd == "True") cbBatch.Text = txtInwardNo.Text; else cbBatch.Text = "";
                txtProdRemark1.Text = "";
                txtProdRemark2.Text = "";
                cbProductTax.Text = "";
                cbProductExcise.Text = "";
                txtProductExcise.Text = "0";
                txtProductTax.Text = "0";
                txtExp.Text = "";
                txtMfg.Text = "";
                cbMfgBy.Text = "";
                txtAmount.Text = "0.00";
                PrdName = "";
                CodePrd = "";

                amount = 0;
                // Sums DcAmt over every row but the last one in dgv1.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    amount = amount + (Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value));
                }
                txtTotalAmount.Text = amount.ToString();
                // The total is rounded to 2 decimals. txtGrand gets the unrounded sum for now and
                // is overwritten further down.
                decimal a = Convert.ToDecimal(txtTotalAmount.Text);
                a = Math.Round(a, 2);
                txtTotalAmount.Text = Math.Round(a, 2).ToString();
                txtGrand.Text = amount.ToString();
                if (GeneralClass.CompType == "WRB") TcsCalcForWRB(); 
                // Bill-level excise: the rate is found by excise name and applied to the total
                // less the bill discount. For example, 5% on 1000 less 100 gives 45. If no rate is
                // found, the percentage shows 0.00 and txtExcise keeps its previous value.
                if (GeneralClass.CompTaxType == "BILL" && GeneralClass.CompType != "WRB")
                {
                    txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + cbExcise.Text.Trim().Replace("'", "''") + "'", "mExcise");
                    if (txtExcisePer.Text == "") txtExcisePer.Text = "0.00";
                    else txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) / 100).ToString();

                }
                txtGrand.Text = "0.00";
                // Grand total is the item total less bill discount, plus freight, other, misc,
                // round-off, tax, cess and excise.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtCess.Text)+ Convert.ToDecimal(txtExcise.Text)).ToString();

                double d = Convert.ToDouble(txtExcise.Text);
                d = Math.Round(d, 2);
                txtExcise.Text = d.ToString();


                // Bill-level tax is charged on the total less discount plus excise. For example,
                // 12% of (1000 - 100 + 45) gives 113.40. The grand total is rebuilt only when a
                // tax rate is found.
                if (GeneralClass.CompTaxType == "BILL"  && GeneralClass.CompType != "WRB")
                {
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax Where TaxName='" + cbTax.Text.Trim().Replace("'", "''") + "'", "mTax");
                    if (txtTaxPer.Text == "") txtTaxPer.Text = "0.00";
                    else
                    {
                        txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)) / 100).ToString();
                        txtGrand.Text = "0.00";
                        txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtCess.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                    }
                    
                }

                // Tax and grand total are rounded to 2 decimals before GrandCalc runs as the final
                // step.
                decimal k = Convert.ToDecimal(txtTax.Text);
                k = Math.Round(k, 2);
                txtTax.Text = Math.Round(k, 2).ToString();
                decimal j = Convert.ToDecimal(txtGrand.Text);
                j = Math.Round(j, 2);
                txtGrand.Text = j.ToString();

                GrandCalc();

            }
            catch (Exception ex)
            {
                MessageBox.Show("ERROR  " + ex.Message);
            }
        }

        /// <summary>
        /// Turns any value into text for a SQL string literal. A null value becomes empty text, and
        /// each single quote is doubled, so it's becomes it''s.
        /// </summary>
        private static string QuoteText(object value)
        {
            return (Convert.ToString(value) ?? "").Replace("'", "''");
        }

        #endregion

        #region "Delete Button Click"
        /// <summary>
        /// Does nothing unless the user answers Yes. Any error is shown as a warning and leaves the
        /// grid as it stood when the error happened.
        /// </summary>
        private void DelRow()
        {
            try
            {
                DialogResult result = MessageBox.Show("Are you sure to Delete Product ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // In per-product tax mode, the tax and excise detail removals run first, while
                    // CurrentRow is still the row being deleted.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        TaxDetRemove();
                        ExciseDetRemove();
                    }
                    // The product code is saved before the row is removed, because the
                    // serial-number cleanup below matches on it.
                    CodePrd = dgv1.CurrentRow.Cells["DcPrdCode"].Value.ToString();
                    dgv1.Rows.Remove(dgv1.CurrentRow);

                    //Auto Generate Serial Numbers
                    for (int i = 1; i < dgv1.Rows.Count; i++)
                    {
                        // Renumbers DcSr from 1 for every row except the last.
                        dgv1.Rows[i - 1].Cells["DcSr"].Value = i;
                    }

                    //For Serial No S
                    if (GeneralClass.SerialNosReqrd == "True")
                    {
                        for (int k = 0; k < dgvSerialNoS.RowCount; k++)
                        {
                            // Serial-number rows are matched on column 3. After a removal k is
                            // stepped back, so the row that moves up into index k is also checked.
                            if (Convert.ToString(dgvSerialNoS.Rows[k].Cells[3].Value).CompareTo(CodePrd) == 0)
                            {
                                dgvSerialNoS.Rows.Remove(dgvSerialNoS.Rows[k]);
                                k--;
                            }
                        }
                    }


                    float amount1 = 0;
                    float amount2 = 0;
                    float amount3 = 0;
                    float amount4 = 0;
                    float amount5 = 0;
                    decimal amount6 = 0;
                    decimal amount7 = 0;

                    // Re-totals amount, tax, excise, cess and both discount columns over all
                    // remaining rows. An empty cell converts to 0 and adds nothing.
                    for (int i = 0; i < dgv1.Rows.Count; i++)
                    {
                        amount2 = amount2 + Convert.ToSingle(dgv1.Rows[i].Cells["DcAmt"].Value);
                        amount1 = amount1 + Convert.ToSingle(dgv1.Rows[i].Cells["DcAmt"].Value);
                        amount3 = amount3 + Convert.ToSingle(dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                        amount4 = amount4 + Convert.ToSingle(dgv1.Rows[i].Cells["DcExciseAmt"].Value);
                        amount6 = amount6 + Convert.ToDecimal(dgv1.Rows[i].Cells["DcCashDiscAmt"].Value);
                        amount7 = amount7 + Convert.ToDecimal(dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value);
                        amount5 = amount5 + Convert.ToSingle(dgv1.Rows[i].Cells["DcCessAmt"].Value);
                    }
                    txtTotalAmount.Text = amount1.ToString();
                    txtTax.Text = amount3.ToString();
                    txtExcise.Text = amount4.ToString();
                    txtCess.Text = amount5.ToString();
                    txtCashDiscAmt.Text = Math.Round(amount6, 2).ToString();
                    txtOtherDiscAmt.Text = Math.Round(amount7, 2).ToString();

                    decimal otherChargesAmt = 0;
                    // Other charges (column 3) are summed only when the first row holds a value in
                    // column 0. The last grid row is excluded from the sum.
                    if (dgvOtherCharges.RowCount > 1 && dgvOtherCharges.Rows[0].Cells[0].Value != null)
                    {
                        for (int k = 0; k < dgvOtherCharges.RowCount - 1; k++)
                        {
                            otherChargesAmt = otherChargesAmt + Convert.ToDecimal(dgvOtherCharges.Rows[k].Cells[3].Value);
                        }
                    }

                    txtGrand.Text = "0.00";
                    // Unlike the total in ProductAdd, this grand total also includes the other
                    // charges.
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtCess.Text) + Convert.ToDecimal(txtExcise.Text) + otherChargesAmt).ToString();
                    // Excise, grand total and tax are rounded to 2 decimals through float before
                    // being written back.
                    float e = Convert.ToSingle(txtExcise.Text);
                    e = (float)Math.Round(e, 2);

                    float e1 = Convert.ToSingle(txtGrand.Text);
                    e1 = (float)Math.Round(e1, 2);
                    txtExcise.Text = e.ToString();
                    txtGrand.Text = e1.ToString();

                    float d2 = Convert.ToSingle(txtTax.Text);
                    d2 = (float)Math.Round(d2, 2);
                    txtTax.Text = d2.ToString();


                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        if (dgvTaxDetails.Rows.Count > 1)
                        {
                            // Detail rows are removed from the bottom up so earlier indexes do not
                            // shift, and the last row is left in place.
                            for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                            {
                                dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                            }
                        }
                        // TaxNo and ExcNo are both the count of rebuilt rows and the index of the
                        // next row to fill. Only entries whose column-1 value is above 0 get a
                        // row.
                        TaxNo = 0;
                        ExcNo = 0;
                        for (int i = 0; i < NoOfTaxes; i++)
                        {
                            if (Convert.ToSingle(Taxes[i, 1]) > 0)
                            {
                                dgvTaxDetails.Rows.Add();
                                dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                                dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                                dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                                // The fourth tax value goes to cell 4, and cell 3 is not set.
                                dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[i, 3];
                                TaxNo++;
                            }
                        }

                        if (dgvExciseDetails.Rows.Count > 1)
                        {
                            for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                            {
                                dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                            }
                        }
                        for (int i = 0; i < NoOfExcise; i++)
                        {
                            if (Convert.ToSingle(Excises[i, 1]) > 0)
                            {
                                dgvExciseDetails.Rows.Add();
                                dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[i, 0];
                                dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[i, 1];
                                dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[i, 2];
                                ExcNo++;
                            }
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        /// <summary>
        /// The query is chosen from the header text. For goods receipt, purchase type index 0 reads
        /// invoices from tPurchase and any other index reads challans from tPurChallan. For
        /// replacements, the header selects Customer or Dealer records. Every query is filtered by
        /// company and financial year and sorted newest inward number first.
        /// </summary>
        void fillGrid()
        {

            SQL = "";
            if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
            {
                if (cbPurcType.SelectedIndex == 0)
                {
                    SQL = " Select  PurInwardNo, PurInwardDate, PurInvoiceNo, PurInvoiceDate, Party, Place, District, PurGrandTotal from tPurchase Join V_ParMas on  tPurchase.PurLdgCode=V_ParMas.LdgCode Where tPurchase.CompID='" + GeneralClass.CompID + "' and tPurchase.FnYrCode='" + GeneralClass.FnYrCode + "'  order by PurInwardNo desc ";
                }
                else
                {
                    SQL = " Select  PchInwardNo, PchInwardDate, PchChallanNo, PchChallanDate, Party, Place, District, PchGrandTotal from tPurChallan Join V_ParMas on  tPurChallan.PchLdgCode=V_ParMas.LdgCode Where tPurChallan.CompID='" + GeneralClass.CompID + "' and tPurChallan.FnYrCode='" + GeneralClass.FnYrCode + "'  order by PchInwardNo desc ";
                }
            }
            else if (lblHeader.Text.CompareTo("REPLACEMENT(RECEIVE FROM CUSTOMER)") == 0)
            {
                // The left join keeps replacements with no retail customer, whose CustName is then
                // null.
                SQL = " Select RprInwardNo, RprInwardDate, RprInvoiceNo, RprInvoiceDate, Party, Place, District, RprGrandTotal, CustName from tReplReceive Join V_ParMas on  tReplReceive.RprLdgCode=V_ParMas.LdgCode Left Join mCustomersRetail on tReplReceive.RprRetCustCode=mCustomersRetail.sno  Where tReplReceive.CompID='" + GeneralClass.CompID + "' and tReplReceive.FnYrCode='" + GeneralClass.FnYrCode + "'  and RprType='Customer' order by RprInwardNo desc ";
            }
            else
            {
                SQL = " Select RprInwardNo, RprInwardDate, RprInvoiceNo, RprInvoiceDate, Party, Place, District, RprGrandTotal from tReplReceive Join V_ParMas on  tReplReceive.RprLdgCode=V_ParMas.LdgCode Where tReplReceive.CompID='" + GeneralClass.CompID + "' and tReplReceive.FnYrCode='" + GeneralClass.FnYrCode + "'  and RprType='Dealer' order by RprInwardNo desc ";

            }
            System.Data.DataTable Tab = SelectionQuery(SQL);
            dgvList.DataSource = Tab;
            // For customer replacements, a non-empty CustName in column 8 replaces the party name
            // in column 4, and column 8 is then hidden.
            if (Tab.Rows.Count > 0 && lblHeader.Text.CompareTo("REPLACEMENT(RECEIVE FROM CUSTOMER)") == 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    if (dgvList.Rows[i].Cells[8].Value.ToString().Trim().CompareTo("") != 0) dgvList.Rows[i].Cells[4].Value = Tab.Rows[i][8].ToString();
                }
                dgvList.Columns[8].Visible = false;
            }
            // All three queries return the same eight leading columns, so one set of headers and
            // widths fits each of them.
            dgvList.Columns[0].HeaderText = "Rec.No.";
            dgvList.Columns[0].Width = 90;
            dgvList.Columns[1].HeaderText = "Date";
            dgvList.Columns[1].Width = 85;
            dgvList.Columns[2].HeaderText = "Chh./Bill No";
            dgvList.Columns[2].Width = 90;
            dgvList.Columns[3].HeaderText = "Date";
            dgvList.Columns[3].Width = 85;
            dgvList.Columns[4].HeaderText = "Party ";
            dgvList.Columns[4].Width = 340;
            dgvList.Columns[5].HeaderText = "Place";
            dgvList.Columns[5].Width = 110;
            dgvList.Columns[6].HeaderText = "District";
            dgvList.Columns[6].Width = 115;
            dgvList.Columns[7].HeaderText = "Amount";
            dgvList.Columns[7].Width = 90;
            dgvList.Columns[7].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

        }
    }
}
