/*
 * Part of the hotel and retail sale form that keeps bill totals, bill numbering and reopened bills
 * in step with the item grid dgv1. Row edits, deletions and leaving the discount, freight, other
 * or misc boxes lead to fillGrandTotal, sometimes through DiscCalc or TaxCalcBillWise, which
 * rewrite the amount text boxes from the grid and from each other. GeneralClass.CompTaxType picks
 * how tax is worked out: "PROD" keeps per-line tax and excise and rebuilds the tax and excise
 * grids, and "BILL" computes them on the bill total. StatusCheck marks a reopened bill: BillOpen
 * sets it, it skips numbering and date checks, and it turns Enter on the grand total from SAVE
 * into MODIFY. Key and leave handlers move focus between the entry fields and the pop-up picker
 * grids.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleHotel : Form
    {
       /// <summary>
       /// Deletes the current dgv1 row after a Yes answer and then rebuilds everything that depends
       /// on it: serial numbers, total, tax, excise, grand total and, for "PROD", the tax and
       /// excise grids. The grid's last row is never summed or renumbered, like every other loop
       /// over dgv1 here. Any exception is swallowed, so a failed conversion leaves the boxes as
       /// far as they had got.
       /// </summary>
       private void DelRow()
        {
            try
            {
                DialogResult ch = MessageBox.Show("Are you sure you want to Delete Item?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (ch == DialogResult.Yes)
                {
                    // These run before the Remove call, while dgv1.CurrentRow still points at the
                    // row being deleted.
                    TaxDetRemove();
                    ExciseDetRemove();
                    int i;
                    float tempSum = 0;
                    float tempTax = 0;
                    float tempExc = 0;
                    dgv1.Rows.Remove(dgv1.CurrentRow);

                    for (i = 1; i < dgv1.Rows.Count; i++)
                    {
                        dgv1.Rows[i - 1].Cells[0].Value = i;
                    }

                    // Cell 12 is the line amount, 14 its tax and 16 its excise. Line tax and
                    // excise are only summed for "PROD", so with "BILL" the tax boxes keep their
                    // old values until TaxCalcBillWise runs at the end.
                    for (i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        tempSum += Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                        dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                        if (GeneralClass.CompTaxType == "PROD")
                        {
                            tempTax += Convert.ToSingle(dgv1.Rows[i].Cells[14].Value);
                            tempExc += Convert.ToSingle(dgv1.Rows[i].Cells[16].Value);
                        }
                    }
                    txtTotalAmount.Text = tempSum.ToString();
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        txtTax.Text = tempTax.ToString();
                        txtExcise.Text = tempExc.ToString();
                    }
                    txtGrand.Text = "0.00";
                    // Grand total is the item total minus the bill discount plus freight, other,
                    // misc, round-off, tax and excise. All of these boxes must hold numbers, or
                    // the conversion throws and the rest of the method is skipped.
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();

                    // Excise, grand total and tax go through float and are rounded to two places
                    // for display, so 1234.567 is shown as 1234.57.
                    float g = Convert.ToSingle(txtExcise.Text);
                    g = (float)Math.Round(g, 2);
                    float h = Convert.ToSingle(txtGrand.Text);
                    h = (float)Math.Round(h, 2);
                    txtExcise.Text = g.ToString();
                    txtGrand.Text = h.ToString();

                    float e = Convert.ToSingle(txtTax.Text);
                    e = (float)Math.Round(e, 2);
                    txtTax.Text = e.ToString();

                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // Removes rows from the second-to-last down to the first and keeps the
                        // final row. With 4 rows, i starts at 2 and rows 2, 1 and 0 go, leaving
                        // one.
                        if (dgvTaxDetails.Rows.Count > 1)
                        {
                            i = dgvTaxDetails.Rows.Count - 2;
                            while (!(i < 0))
                            {
                                dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                                i = i - 1;
                            }
                        }
                        // TaxNo and ExcNo count the rows added back, and each new row is written
                        // at that index.
                        TaxNo = 0;
                        ExcNo = 0;

                        for (i = 0; i < NoOfTaxes; i++)
                        {
                            // Only taxes whose accumulated amount (column 1 of Taxes) is above
                            // zero get a row, so a tax no longer used by any line drops out of the
                            // grid.
                            if (Convert.ToSingle(Taxes[i, 1]) > 0)
                            {
                                dgvTaxDetails.Rows.Add();
                                dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                                dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                                dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                                TaxNo++;
                            }
                        }

                        if (dgvExciseDetails.Rows.Count > 1)
                        {
                            i = dgvExciseDetails.Rows.Count - 2;
                            while (!(i < 0))
                            {
                                dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                                i = i - 1;
                            }
                        }

                        // Same rebuild as for taxes, driven by the Excises array and NoOfExcise.
                        for (i = 0; i < NoOfExcise; i++)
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
                    else
                        TaxCalcBillWise();
                }
            }
            catch (Exception e1)
            { }
        }

        /// <summary>
        /// Loads the double-clicked dgv1 row back into the entry controls so it can be edited, and
        /// records where it came from in RwNoLit and rowno and sets flag. The column map used here
        /// matches the other methods: 3 unit, 4 to 6 batch and dates, 7 qty, 8 free, 9 disc, 10
        /// MRP, 11 rate, 13 tax name, 15 excise name, 17 product code, 18 and 19 remarks, 20 order
        /// number, 26 to 28 second rate, discount in rupees and entry type. A null cell throws and
        /// is swallowed, so the fields are then only partly loaded.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgv1.Rows.Count > 1)
                {
                    RwNoLit = e.RowIndex;
                    cbCompany.Text = dgv1.Rows[e.RowIndex].Cells[1].Value.ToString();
                    CodePrd = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();
                    // Product name and pack size are not stored in the grid. They are read from
                    // mProduct by code, with single quotes doubled so a quote in the code stays
                    // inside the SQL string.
                    txtProduct.Text = GeneralClass.FindCode("Select Product from mProduct Where PrdCode='" + CodePrd.Replace("'", "''") + "' ", "mProduct");
                    lblPackSize.Text = GeneralClass.FindCode("Select PackSize from mProduct Where PrdCode='" + CodePrd.Replace("'", "''") + "' ", "mProduct");
                    Unit = dgv1.Rows[e.RowIndex].Cells[3].Value.ToString();
                    txtBatchNo.Text = dgv1.Rows[e.RowIndex].Cells[4].Value.ToString();
                    txtMfg.Text = dgv1.Rows[e.RowIndex].Cells[5].Value.ToString();
                    txtExp.Text = dgv1.Rows[e.RowIndex].Cells[6].Value.ToString();
                    txtQty.Text = dgv1.Rows[e.RowIndex].Cells[7].Value.ToString();
                    txtFree.Text = dgv1.Rows[e.RowIndex].Cells[8].Value.ToString();
                    txtDisc.Text = dgv1.Rows[e.RowIndex].Cells[9].Value.ToString();
                    txtMRP.Text = dgv1.Rows[e.RowIndex].Cells[10].Value.ToString();
                    txtRate.Text = dgv1.Rows[e.RowIndex].Cells[11].Value.ToString();
                    // The grid holds the tax and excise names, so their percentages are looked up
                    // again in mTax and mExcise.
                    txtProductTax.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + Convert.ToString(dgv1.Rows[e.RowIndex].Cells[13].Value).Replace("'", "''") + "'", "mTax");
                    txtProductExcise.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + Convert.ToString(dgv1.Rows[e.RowIndex].Cells[15].Value).Replace("'", "''") + "'", "mExcise");
                    CodePrd = dgv1.Rows[e.RowIndex].Cells[17].Value.ToString();
                    txtProdRemark1.Text = dgv1.Rows[e.RowIndex].Cells[18].Value.ToString();
                    txtProdRemark2.Text = dgv1.Rows[e.RowIndex].Cells[19].Value.ToString();
                    OrdNoForModify = dgv1.Rows[e.RowIndex].Cells[20].Value.ToString();
                    txtRate2.Text = dgv1.Rows[e.RowIndex].Cells[26].Value.ToString();
                    txtDiscInRs.Text = dgv1.Rows[e.RowIndex].Cells[27].Value.ToString();
                    cbEntryType.Text = dgv1.Rows[e.RowIndex].Cells[28].Value.ToString();
                    flag = true;
                    rowno = dgv1.CurrentRow.Index;
                    // For "PROD" the row's tax and excise contributions are handled before it is
                    // re-entered, as DelRow does before it deletes one.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        TaxDetRemove();
                        ExciseDetRemove();
                    }
                    txtProduct.Focus();
                }
            }
            catch (Exception ts)
            {
            }
        }

        /// <summary>
        /// Recomputes the grand total, and in hotel mode also tax, excise and the other charge.
        /// Unlike most methods here it shows the exception message instead of swallowing it.
        /// </summary>
        private void fillGrandTotal()
        {
            try
            {
                if (GeneralClass.CompSubType != "Hotel")
                {
                    txtGrand.Text = "0.00";
                    // Non-hotel grand total: the return amount is subtracted together with the
                    // bill discount. Example: total 1000, discount 50, return 100, freight 20 and
                    // tax 45 give 915.
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - (Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtReturnAmt.Text)) +
                       Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) +
                       Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                    // As in DelRow, excise, grand and tax are rounded to two places through float
                    // before they are written back.
                    float tempDec = Convert.ToSingle(txtExcise.Text);
                    tempDec = (float)Math.Round(tempDec, 2);
                    float tempGrand = Convert.ToSingle(txtGrand.Text);
                    tempGrand = (float)Math.Round(tempGrand, 2);
                    txtExcise.Text = tempDec.ToString();
                    txtGrand.Text = tempGrand.ToString();
                    float tempTax = Convert.ToSingle(txtTax.Text);
                    tempTax = (float)Math.Round(tempTax, 2);
                    txtTax.Text = tempTax.ToString();
                }
                else
                {
                    decimal amtLodging = new decimal();
                    decimal amtBoarding = new decimal();
                    decimal amtOther = new decimal();

                    int i = 0;
                    foreach (DataGridViewRow roww in dgv1.Rows)
                    {
                        // Rows with an empty serial cell are skipped. Cell 1 holds the type text,
                        // and only exact BOARDING or LODGING rows are counted.
                        if (roww.Cells[0].Value != null && (!(roww.Cells[0].Value is DBNull)))
                        {
                            if (roww.Cells[1].Value.ToString().Trim().CompareTo("BOARDING") == 0)
                                amtBoarding += Convert.ToDecimal(roww.Cells[12].Value);
                            else if (roww.Cells[1].Value.ToString().Trim().CompareTo("LODGING") == 0)
                            {
                                amtLodging += Convert.ToDecimal(roww.Cells[12].Value);
                                // A lodging line whose rate (cell 11) is 1000 or more adds its
                                // amount to amtOther, which becomes a 5% charge. Example: rate
                                // 1200 and amount 2400 give txtOther 120.
                                if (Convert.ToDecimal(roww.Cells[11].Value) >= 1000)
                                    amtOther += Convert.ToDecimal(roww.Cells[12].Value);
                            }
                        }
                        i++;
                    }

                    // With bill-wise tax, tax is worked out on the full boarding amount before line
                    // 202 cuts it to 60%. Moving this line below 202 would tax only the reduced
                    // portion. With product-wise tax the lines' own tax and excise are kept, as the
                    // tax and excise grids post them.
                    if (GeneralClass.CompTaxType == "BILL")
                        txtTax.Text = Math.Round((amtBoarding) * Convert.ToDecimal(txtTaxPer.Text) / 100, 2).ToString();
                    amtBoarding = (amtBoarding) * 60 / 100;//Boarding portion is 60%
                    amtLodging = (amtLodging) * 70 / 100;//Lodging portion is 70%

                    // Bill-wise excise is charged on the reduced portions. Example: boarding 1000
                    // and lodging 2400 become 600 and 1680, and at 10% the excise is 228.
                    if (GeneralClass.CompTaxType == "BILL")
                        txtExcise.Text = Math.Round((amtBoarding + amtLodging) * (Convert.ToDecimal(txtExcisePer.Text) / 100), 2).ToString();
                    // In hotel mode txtOther is always recomputed here, so a value typed into it
                    // is replaced on the next call.
                    txtOther.Text = Math.Round(amtOther * 5 / 100, 2).ToString();
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - (Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtReturnAmt.Text)) +
                       Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) +
                       Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// A blank percentage is set to "0.00" first, so DiscCalc's conversion succeeds and the
        /// discount becomes zero.
        /// </summary>
        private void txtDiscountPer_Leave(object sender, EventArgs e)
        {
            if (txtDiscountPer.Text == null || txtDiscountPer.Text == "")
                txtDiscountPer.Text = "0.00";
            DiscCalc();
        }

        private void txtFreight_Leave(object sender, EventArgs e)
        {
            fillGrandTotal();
        }

        /// <summary>
        /// For "BILL" the tax is recomputed before the total, because TaxCalcBillWise's non-MRP tax
        /// base includes txtOther.
        /// </summary>
        private void txtOther_Leave(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
                TaxCalcBillWise();
            fillGrandTotal();
        }

        private void txtMisc_Leave(object sender, EventArgs e)
        {
            fillGrandTotal();
        }

        /// <summary>
        /// Enter on the grand total commits the bill: SAVE for a new one, MODIFY once StatusCheck
        /// has been set by opening a bill.
        /// </summary>
        private void txtGrand_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (!StatusCheck)
                    SAVE();
                else MODIFY();
            }
        }

        /// <summary>
        /// An invoice type at index 0 forces pay type 0, and that pair is treated as a cash sale:
        /// the cash detail panel is shown, the party is set to "Cash" and the party controls are
        /// hidden. Any other pair shows and enables the party controls. cbInvoiceType_Leave does
        /// the same.
        /// </summary>
        private void cbPayType_Leave(object sender, EventArgs e)
        {
            if (cbInvoiceType.SelectedIndex == 0)
                cbPayType.SelectedIndex = 0;

            if ((cbInvoiceType.SelectedIndex == 0) && (cbPayType.SelectedIndex == 0))
            {
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                txtParty.Text = "Cash";
                dtpInvoiceDate.Focus();
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;
            }
            else
            {
                pnlCashDetail.Visible = false;
                txtParty.Enabled = true;
                rtbPartyDetails.Visible = true;
                lblPartyAddress.Visible = true;
                txtParty.Visible = true;
                lblParty.Visible = true;
                pnlParty.Visible = true;
            }
        }

        /// <summary>
        /// Checks the invoice date only for new bills. A warning is shown and focus sent back, but
        /// the date is not changed and leaving still goes on.
        /// </summary>
        private void dtpInvoiceDate_Leave(object sender, EventArgs e)
        {
            if (!StatusCheck)
            {
                DateTime dt = Convert.ToDateTime("2014-04-01");
                DateTime end = GeneralClass.LimitEndDate;
                // The allowed range runs from a fixed start date to GeneralClass.LimitEndDate,
                // both ends included.
                if (dt > dtpInvoiceDate.Value || end < dtpInvoiceDate.Value)
                {
                    MessageBox.Show("Enter Date between 01/04/2014 and 31/03/2015 \nCall for assistance 00000000000", "Warning", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    dtpInvoiceDate.Focus();
                }

                // With back-date billing off, a date earlier than the latest SalInvoiceDate in
                // tSale is warned about. An empty lookup result, as with no bills yet, skips the
                // check.
                if (GeneralClass.BackDateBilling == "False")
                {
                    DateTime dtlast;
                    string comp = GeneralClass.FindCode("select Max(SalInvoiceDate) from tSale", "tSale");
                    if (comp != "")
                    {
                        dtlast = Convert.ToDateTime(comp);
                        if (dtlast > dtpInvoiceDate.Value)
                        {
                            MessageBox.Show("Check Last Bill Date", "Warning", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                            dtpInvoiceDate.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bill discount is total times percentage over 100. Example: 500 at 10 gives 50. The grand
        /// total is then refreshed. A non-numeric box throws and is swallowed, and nothing is
        /// changed.
        /// </summary>
        private void DiscCalc()
        {
            try
            {
                txtDiscountBill.Text = (Convert.ToSingle(txtTotalAmount.Text) * Convert.ToSingle(txtDiscountPer.Text) / 100).ToString();
                fillGrandTotal();
            }
            catch (Exception d)
            { }
        }

        /// <summary>
        /// Both tax combo handlers act only for "BILL", since "PROD" tax comes from the lines.
        /// </summary>
        private void cbTax_Leave(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                TaxCalcBillWise();
            }
        }

        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                TaxCalcBillWise();
            }
        }

        /// <summary>
        /// Splits dgv1 lines by entry type (cell 28): "Sale" amounts form the taxable total and all
        /// others add up in ReturnAmt, which is shown in txtReturnAmt and subtracted in
        /// fillGrandTotal. A tax name containing "M.R.P." or "MRP" is treated as tax-inclusive, and
        /// any other name as tax added on top. A null type cell throws and is swallowed, leaving
        /// the boxes unchanged from that point.
        /// </summary>
        private void TaxCalcBillWise()
        {
            try
            {
                if (cbTax.Text.Contains("M.R.P.") || cbTax.Text.Contains("MRP"))
                {
                    ReturnAmt = 0;
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");
                    decimal tempTax = new decimal();
                    int i;
                    for (i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0)
                            tempTax += Convert.ToDecimal(dgv1.Rows[i].Cells[12].Value);
                        else ReturnAmt += Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                    }
                    txtReturnAmt.Text = ReturnAmt.ToString();
                    // Takes the tax back out of MRP-inclusive amounts. Example: Sale lines of 1120
                    // at 12% give a net of 1000 and tax of 120. Only the net total is rounded to
                    // two places. The tax box keeps its full precision.
                    decimal tempTotalAmt = ((tempTax * 100M) / (Convert.ToDecimal(txtTaxPer.Text) + 100M));
                    decimal tempTaxFinal = (tempTotalAmt * Convert.ToDecimal(txtTaxPer.Text) / 100M);
                    txtTotalAmount.Text = tempTotalAmt.ToString();
                    txtTax.Text = tempTaxFinal.ToString();
                    decimal s = Convert.ToDecimal(txtTotalAmount.Text);
                    s = Math.Round(s, 2);
                    txtTotalAmount.Text = s.ToString();
                    fillGrandTotal();
                }
                else
                {
                    decimal tempTax = new decimal();
                    ReturnAmt = 0;
                    int i;
                    for (i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0)
                            tempTax += Convert.ToDecimal(dgv1.Rows[i].Cells[12].Value);
                        else ReturnAmt += Convert.ToSingle(dgv1.Rows[i].Cells[12].Value);
                    }
                    txtReturnAmt.Text = ReturnAmt.ToString();
                    // The total is written before the tax line because that line reads it back
                    // from txtTotalAmount.
                    txtTotalAmount.Text = tempTax.ToString();
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");
                    // The tax base is total minus discount plus excise plus other. Example: total
                    // 1000, discount 50, excise 0, other 20 at 5% give 48.5. Returns are not
                    // subtracted here.
                    txtTax.Text = ((Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtOther.Text))) / 100).ToString();
                    fillGrandTotal();
                }
            }
            catch (Exception e1)
            { }
        }

        /// <summary>
        /// For "BILL" the excise percentage comes from mExcise, and excise is charged on total
        /// minus discount minus returns plus other. Example: total 1000, return 100 at 10% give 90.
        /// The grand total is then refreshed.
        /// </summary>
        private void cbExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + cbExcise.Text.Replace("'", "''") + "'", "mExcise");
                txtExcise.Text = ((Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) - Convert.ToDecimal(txtReturnAmt.Text) + Convert.ToDecimal(txtOther.Text))) / 100).ToString();
                fillGrandTotal();
            }
        }

        /// <summary>
        /// Rebuilds dgvLastTranDetails from scratch, with columns and rows, to show up to 10
        /// earlier sale lines of the current product (CodePrd) for this company: party, bill
        /// number, date, batch, MRP, rate and free quantity. A null CodePrd is searched as empty.
        /// Any error is swallowed and can leave the grid empty or partly filled.
        /// </summary>
        private void fillLastTrans()
        {
            try
            {
                dgvLastTranDetails.Rows.Clear();
                dgvLastTranDetails.Columns.Clear();
                dgvLastTranDetails.Visible = true;
                SQL = "Select Top 10 Party,tSale.SalInvoiceNo,SalInvoiceDate," +
                  "SalBatch,SalMRP,SalRate,SalFree from tSaleDetail " +
                  "join V_ProMas on  tSaleDetail.SalPrdCode=V_ProMas.PrdCode " +
                  "join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode " +
                  "join V_ParMas  on tSale.SalLdgCode=V_ParMas.LdgCode " +
                  "where PrdCode='" + (CodePrd ?? "").Replace("'", "''") + "' and tSaleDetail.CompId='" + GeneralClass.CompID + "' ";

                DataTable dt = SelectionQuery(SQL);
                dgvLastTranDetails.Columns.Add("Party", "Party");
                dgvLastTranDetails.Columns.Add("Invoice", "Bill No");
                dgvLastTranDetails.Columns.Add("Date", "Date");
                dgvLastTranDetails.Columns.Add("Rate", "Batch No.");
                dgvLastTranDetails.Columns.Add("Rate", "M.R.P.");
                dgvLastTranDetails.Columns.Add("Rate", "Rate");
                dgvLastTranDetails.Columns.Add("Deal", "Deal");

                dgvLastTranDetails.Columns[0].Width = 435;
                dgvLastTranDetails.Columns[1].Width = 100;
                dgvLastTranDetails.Columns[2].Width = 100;
                dgvLastTranDetails.Columns[3].Width = 100;
                dgvLastTranDetails.Columns[4].Width = 90;
                dgvLastTranDetails.Columns[5].Width = 90;
                dgvLastTranDetails.Columns[6].Width = 95;

                dgvLastTranDetails.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvLastTranDetails.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Row i is written right after Rows.Add, which works because the grid was cleared
                // and rows are appended in order.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvLastTranDetails.Rows.Add();
                    dgvLastTranDetails.Rows[i].Cells[0].Value = dt.Rows[i][0];
                    dgvLastTranDetails.Rows[i].Cells[1].Value = dt.Rows[i][1];
                    DateTime s = Convert.ToDateTime(dt.Rows[i][2]);
                    // The date is built from its day, month and year numbers without leading
                    // zeros, in day/month/year order.
                    string tranDate = s.Day + "/" + s.Month + "/" + s.Year;
                    dgvLastTranDetails.Rows[i].Cells[2].Value = tranDate;
                    dgvLastTranDetails.Rows[i].Cells[3].Value = dt.Rows[i][3];
                    dgvLastTranDetails.Rows[i].Cells[4].Value = dt.Rows[i][4];
                    dgvLastTranDetails.Rows[i].Cells[5].Value = dt.Rows[i][5];
                    dgvLastTranDetails.Rows[i].Cells[6].Value = dt.Rows[i][6];
                }
            }
            catch (Exception ed)
            { }
        }

        /// <summary>
        /// The series only numbers new bills, so a reopened bill keeps its number.
        /// </summary>
        private void cbBillSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!StatusCheck)
            {
                fillBillNoSubSeries();
            }
        }

        /// <summary>
        /// Fills the series combo with the names of this company's sale sub-series, sorted by name,
        /// replacing any earlier items.
        /// </summary>
        private void fillSubSeries()
        {
            SQL = "select sName from mSeriesSub Where sType='Sale' and CompId='" + GeneralClass.CompID + "' Order by sName";
            DataTable dt = SelectionQuery(SQL);
            cbBillSeries.Items.Clear();
            int i = 0;
            while (i < dt.Rows.Count)
            {
                cbBillSeries.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
                i = i + 1;
            }
        }

        /// <summary>
        /// Sets the invoice text and the serial number txtSno for the chosen series. The next
        /// serial is the largest SalSno of that series plus one. When the series has no bills yet,
        /// the series' sStarting value is used instead. Errors, such as an unknown series with no
        /// format row, are swallowed and the boxes stay as they were.
        /// </summary>
        private void fillBillNoSubSeries()
        {
            try
            {
                string series = cbBillSeries.Text.Replace("'", "''");
                SQL = "Select sPrefix, sSuffix, sDigit, sStarting, sPreview from mSeriesSub where sName='" + series + "' and CompId='" + GeneralClass.CompID + "' ";
                DataTable dt = SelectionQuery(SQL);
                SQL = "Select max(SalSno)+1 as maxid from tSale where SalSeries='" + series + "' ";
                DataTable dtSeriesNo = SelectionQuery(SQL);
                if (dtSeriesNo.Rows[0][0] is DBNull)
                {
                    string maxt = GeneralClass.FindCode("Select sStarting from mSeriesSub where sName='" + series + "' ", "mSeries");
                    dtSeriesNo.Rows[0][0] = Convert.ToInt32(maxt);
                }
                if (dtSeriesNo.Rows[0][0] is DBNull)
                {
                    if (dtSeriesNo.Rows.Count > 0)
                    {
                        txtInvoice.Text = dtSeriesNo.Rows[0][4].ToString();
                        txtSno.Text = dtSeriesNo.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // GeneralClass.makeSeries builds the invoice text from the series prefix,
                    // suffix and digit setting together with the serial number. Example: a new
                    // series whose sStarting is 1 is passed 1.
                    txtInvoice.Text = GeneralClass.makeSeries(dt.Rows[0][0].ToString().Trim(), dt.Rows[0][1].ToString().Trim(),
                        dt.Rows[0][2].ToString().Trim(), Convert.ToInt32(dtSeriesNo.Rows[0][0]));
                    txtSno.Text = dtSeriesNo.Rows[0][0].ToString();
                }
            }
            catch (Exception der)
            { }
        }

        /// <summary>
        /// Leave and Enter both recompute the number and then move on to the invoice date.
        /// </summary>
        private void cbBillSeries_Leave(object sender, EventArgs e)
        {
            fillBillNoSubSeries();
            dtpInvoiceDate.Focus();
        }

        private void chbAdditionalTax_CheckedChanged(object sender, EventArgs e)
        {
            if (chbAdditionalTax.Checked)
            {
            }
            else
            { }
        }

        private void cbBillSeries_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                fillBillNoSubSeries();
                dtpInvoiceDate.Focus();
            }
        }

        /// <summary>
        /// Clicking any cell of the item grid hides the last-transactions grid.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvLastTranDetails.Visible = false;
        }

        /// <summary>
        /// Sale type index 1 is a challan: pay type and invoice type are fixed at index 1 and
        /// locked, and the number label reads "Challan No.". Any other index unlocks them. It then
        /// shows and fills the sub-series combo when MultiSeries is "True", or hides it and calls
        /// fillSeries.
        /// </summary>
        private void cbSaTypeBCH_Leave(object sender, EventArgs e)
        {
            if (cbSaTypeBCH.SelectedIndex == 1)
            {
                cbPayType.Enabled = false;
                cbInvoiceType.Enabled = false;
                cbPayType.SelectedIndex = 1;
                cbInvoiceType.SelectedIndex = 1;
                lblInvoice.Text = "Challan No.";
            }
            else
            {
                cbPayType.Enabled = true;
                cbInvoiceType.Enabled = true;
                lblInvoice.Text = "Invoice No.";
            }


            if (GeneralClass.MultiSeries == "True")
            {
                cbBillSeries.Visible = true;
                lblBillSeries.Visible = true;
                cbBillSeries.Enabled = true;
                fillSubSeries();
            }
            else
            {
                cbBillSeries.Visible = false;
                lblBillSeries.Visible = false;
                fillSeries();
            }
        }

        private void cbSaTypeBCH_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on by company type: "RTL" goes straight to the date, and others go to
            // the invoice type unless the challan setting has disabled it.
            if (e.KeyChar == '\r')
            {
                if (GeneralClass.CompType == "RTL")
                    dtpInvoiceDate.Focus();
                else
                {
                    if (cbInvoiceType.Enabled == true)
                        cbInvoiceType.Focus();
                    else dtpInvoiceDate.Focus();
                }
            }
        }

        /// <summary>
        /// Keys on the party picker grid: Escape returns to the party box and hides the ledger
        /// panel, F2 opens the ledger master as an MDI child, F4 opens the party ledger for the
        /// current row's party, and F7 sets AllLedgerSelect.
        /// </summary>
        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtParty.Focus();
                pnlLedger.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                frmLedger ledgerForm = new frmLedger();
                ledgerForm.MdiParent = MdiParent;
                ledgerForm.Show();
            }
            else if (e.KeyData == Keys.F4)
            {
                if (dgvPartyDetails.Rows.Count >= 1)
                {
                    frmPartyLedger fpl = new frmPartyLedger();
                    fpl.MdiParent = MdiParent;
                    DateTime df = GeneralClass.FinYrSt;
                    // Today's date is rebuilt from year, month and day, so the ledger runs from
                    // the start of the financial year to today at midnight.
                    string d2 = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day;
                    fpl.Show();
                    fpl.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(), df, Convert.ToDateTime(d2));
                }
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
        }

        private void dgvPartyDetails_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the party grid row index for use when the grid is left.
            RowNoforDgvParty = dgvPartyDetails.CurrentRow.Index;
        }

        /// <summary>
        /// A blank free quantity becomes "0" so later numeric conversions succeed.
        /// </summary>
        private void txtFree_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtFree.Text))
                txtFree.Text = "0";
        }

        private void dgvProductDetails_Leave(object sender, EventArgs e)
        {
            dgvProductDetails.Visible = false;
        }

        /// <summary>
        /// Same cash-or-party rule as cbPayType_Leave, run when the invoice type box is left.
        /// </summary>
        private void cbInvoiceType_Leave(object sender, EventArgs e) //For Partyname
        {
            if (cbInvoiceType.SelectedIndex == 0)
                cbPayType.SelectedIndex = 0;

            if ((cbInvoiceType.SelectedIndex == 0) && (cbPayType.SelectedIndex == 0))
            {
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                txtParty.Text = "Cash";
                dtpInvoiceDate.Focus();
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;
            }
            else
            {
                pnlCashDetail.Visible = false;
                txtParty.Enabled = true;
                rtbPartyDetails.Visible = true;
                lblPartyAddress.Visible = true;
                txtParty.Visible = true;
                lblParty.Visible = true;
                pnlParty.Visible = true;
            }
        }

        /// <summary>
        /// Leaving the batch picker resets PrdTxtChngCheck and hides both the product and batch
        /// pickers.
        /// </summary>
        private void dgvBatchDetails_Leave(object sender, EventArgs e)
        {
            PrdTxtChngCheck = false;
            dgvProductDetails.Visible = false;
            dgvBatchDetails.Visible = false;
        }

        /// <summary>
        /// Enter moves along the cash customer fields: name, address, doctor, then mobile.
        /// </summary>
        private void txtCashParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtCashAddress.Focus();
        }

        private void txtCashAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbDoctor.Focus();
        }

        /// <summary>
        /// Offers to add a typed doctor name that is not yet in mDoctors. Nothing happens for a
        /// blank name or a name already stored.
        /// </summary>
        private void cbDoctor_Leave(object sender, EventArgs e)
        {
            string code = "";
            if (cbDoctor.Text.Trim() != "")
            {
                string sql = "Select Doctor from mDoctors where Doctor='" + cbDoctor.Text.Trim().Replace("'", "''") + "'";
                bool bs = GeneralClass.DataCheck(sql);
                if (bs == false)
                {
                    DialogResult ch = MessageBox.Show("Are you sure you want to Add this Doctor?", "Confirm Record Addition", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ch == DialogResult.Yes)
                    {
                        float x = 1;
                        try
                        {
                            // The new code is "DOCT" plus the last four characters of the highest
                            // existing code, plus one. Example: "DOCT1007" gives "DOCT1008". An
                            // empty table gives "DOCT1001".
                            string maxid = "Select right(max(DoctCode),4) from mDoctors";
                            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(maxid, GeneralClass.con);
                            cmd.CommandType = System.Data.CommandType.Text;
                            System.Data.OleDb.OleDbDataReader dr = cmd.ExecuteReader();
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    if (dr.IsDBNull(0))
                                    {
                                        x = 1001;
                                    }
                                    else
                                    {
                                        x = Convert.ToSingle(dr.GetValue(0).ToString());
                                        x = x + 1;
                                    }
                                }
                            }
                            code = "DOCT" + x.ToString();
                        }
                        catch (Exception l)
                        { }
                        // The insert gives values in the order company, code, name, with quotes in
                        // the name doubled.
                        SQL = "Insert into mDoctors values ( '" + GeneralClass.CompID + "','" + code + "',  '" + cbDoctor.Text.Trim().Replace("'", "''") + "' )";
                        InsUpDeleCall(SQL);
                        MessageBox.Show("Doctor Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        private void cbDoctor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtMobile.Focus();
        }

        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger ledgerForm = new frmLedger();
                ledgerForm.MdiParent = MdiParent;
                ledgerForm.Show();
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
        }

        /// <summary>
        /// Down arrow moves into the product picker and F2 opens the product master as an MDI
        /// child. dgvProductDetails_KeyDown handles Escape and F2 the same way from inside the
        /// picker.
        /// </summary>
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvProductDetails.Focus();
            }
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster productForm = new frmProductMaster();
                productForm.MdiParent = MdiParent;
                productForm.Show();
            }
        }

        private void dgvProductDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtProduct.Focus();
                dgvProductDetails.Visible = false;
            }
            if (e.KeyData == Keys.F2)
            {
                frmProductMaster productForm = new frmProductMaster();
                productForm.MdiParent = MdiParent;
                productForm.Show();
            }
        }

        /// <summary>
        /// Enter on the bill list opens a bill for modification. The row above the current one is
        /// used: with the current row at index 3, row 2's cell 0 is opened, and with one row or
        /// none, row 0 is used. Afterwards sale type, series, invoice and pay type are locked and
        /// StatusCheck is set, so Enter on the grand total runs MODIFY.
        /// </summary>
        private void dgvList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                int billRow = 0;
                if (dgvList.Rows.Count > 1)
                    billRow = (dgvList.CurrentRow.Index) - 1;
                BillNoForOpen = dgvList.Rows[billRow].Cells[0].Value.ToString();
                BillOpen(BillNoForOpen);
                cbSaTypeBCH.Enabled = false;
                cbBillSeries.Enabled = false;
                dgvList.Visible = false;
                pnlLedger.Visible = false;
                StatusCheck = true;
                cbInvoiceType.Enabled = false;
                cbPayType.Enabled = false;
            }
        }

        /// <summary>
        /// Loads a saved bill into the form. The tax and excise lists are filled first so the grids
        /// that follow can use them. Sale type index 0 loads an invoice and any other index loads a
        /// challan, and both then load the bill's tax and excise grids. StatusCheck is only set
        /// here when every step succeeds, since an exception skips to the empty handler.
        /// </summary>
        public void BillOpen(string BlNo)
        {
            try
            {
                fillTax();
                fillExcise();
                if (cbSaTypeBCH.SelectedIndex == 0)
                {
                    fillModifiedGrid(BlNo);
                    fillSale(BlNo);
                    fillTaxGrid(BlNo);
                    fillExciseGrid(BlNo);
                }
                else
                {
                    fillModifiedGridChallan(BlNo);
                    fillSaleChallan(BlNo);
                    fillTaxGrid(BlNo);
                    fillExciseGrid(BlNo);
                }
                StatusCheck = true;
            }
            catch (Exception asd)
            { }
        }
    }
}
