/*
 * Maintains the sale form's product grid and its totals. It loads a bill's saved excise lines,
 * loads a grid row back into the entry fields for editing, deletes a row with optional removal
 * history, and recomputes tax, TCS and grand totals. Per-line amounts live in dgv1 rows. The
 * shared Taxes and Excises arrays hold running amounts per tax or excise name, and DelRow and
 * GrandTotalCalc copy their non-zero entries into dgvTaxDetails and dgvExciseDetails. Grand totals
 * are computed by parsing text boxes, so the leave handlers put zero into blank boxes before they
 * call GrandTotalCalc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace DRATAVIO
{
public partial class frmSale : Form, ICommon
{
    /// <summary>
    /// Loads the saved excise lines of a bill into dgvExciseDetails. When the first sale type is
    /// selected it reads tExcSale by invoice number; otherwise it reads tExcSaleCh by challan
    /// number. Both reads are limited to the current company and financial year and ordered by
    /// serial. Column 3 of each row is an excise code and is turned into its name. Columns 4 and 5
    /// are copied into grid cells 1 and 2.
    /// </summary>
    public void fillExciseGrid(string BillNo)
    {
        try
        {

            DataTable dt = new DataTable();
            if (cbSaTypeBCH.SelectedIndex == 0)
            {
                // A null BillNo becomes an empty string, and single quotes are doubled so the
                // value stays inside the SQL literal.
                SQL = " Select * from tExcSale Where SalExcInvoiceNo='" + (BillNo ?? "").Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' order by SalExcSerial";
                dt = SelectionQuery(SQL);
                // rowcount is a shared field and keeps the number of stored excise lines found for
                // this bill.
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvExciseDetails.Rows.Add();
                    dgvExciseDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + Convert.ToString(dt.Rows[i][3]).Replace("'", "''") + "'", "mExcise");
                    dgvExciseDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                    dgvExciseDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];

                    // Finds the Excises entry whose name equals the loaded name and overwrites its
                    // amounts with the stored values, so the array matches the saved bill. Entries
                    // with other names keep their values. For example, if Excises[2,0] holds the
                    // loaded name, Excises[2,1] and Excises[2,2] receive columns 4 and 5 as
                    // strings.
                    for (int q = 0; q < NoOfExcise; q++)
                    {
                        if (Excises[q, 0].CompareTo(dgvExciseDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                        {
                            Excises[q, 0] = dgvExciseDetails.Rows[i].Cells[0].Value.ToString();
                            Excises[q, 1] = dgvExciseDetails.Rows[i].Cells[1].Value.ToString();
                            Excises[q, 2] = dgvExciseDetails.Rows[i].Cells[2].Value.ToString();
                        }
                    }
                }
            }
            else
            {
                // Same load as the invoice branch, but from the challan table, keyed and ordered
                // by the challan columns.
                SQL = " Select * from tExcSaleCh where SchExcChallanNo='" + (BillNo ?? "").Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  order by SchExcSerial";
                dt = SelectionQuery(SQL);
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvExciseDetails.Rows.Add();
                    dgvExciseDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + Convert.ToString(dt.Rows[i][3]).Replace("'", "''") + "'", "mExcise");
                    dgvExciseDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                    dgvExciseDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];

                    for (int q = 0; q < NoOfExcise; q++)
                    {
                        if (Excises[q, 0].CompareTo(dgvExciseDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                        {
                            Excises[q, 0] = dgvExciseDetails.Rows[i].Cells[0].Value.ToString();
                            Excises[q, 1] = dgvExciseDetails.Rows[i].Cells[1].Value.ToString();
                            Excises[q, 2] = dgvExciseDetails.Rows[i].Cells[2].Value.ToString();
                        }
                    }
                }
            }

        }
        catch (Exception ex)
        {
            // Any failure is only reported, so the grid may be left partly filled.
            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Fills the tax percentage for the chosen tax name. A name containing "M.R.P." or "MRP" sets
    /// the MRP type to Inclusive; any other name sets Exclusive. Tax-on is set to Trade in both
    /// branches.
    /// </summary>
    private void cbProductTax_Leave(object sender, EventArgs e)
    {
        txtProductTax.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbProductTax.Text.Replace("'", "''") + "'", "mTax");
        if (cbProductTax.Text.Contains("M.R.P.") || cbProductTax.Text.Contains("MRP"))
        {
            cbTaxOn.Text = "Trade"; //Trade
            cbTaxMrpType.Text = "Inclusive";
        }
        else
        {
            cbTaxOn.Text = "Trade";//Trade
            cbTaxMrpType.Text = "Exclusive";
        }
       
    }
    /// <summary>
    /// After the user confirms, removes the current product row and its bundle rows and optionally
    /// records the removal. It then takes out the row's tax and excise details, renumbers the rows,
    /// and recomputes the amount, tax, discount, cess and quantity totals and the tax and excise
    /// grids.
    /// </summary>
    void DelRow()
    {
      
        try
        {
            int si;
            
            System.Windows.Forms.DialogResult dialogResult = MessageBox.Show("Are you sure to Delete Product ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                // The product code is read before any row is removed, because the bundle rows are
                // matched on it.
                CodePrd = dgv1.CurrentRow.Cells["DcPrdCode"].Value.ToString();
                if (GeneralClass.BundleReqrd == "True")
                {
                    // Bundle column 12 holds the product code. After RemoveAt, the next row shifts
                    // into index i, so i-- makes the loop check it; without this, adjacent
                    // matching rows would be skipped.
                    for (int i = 0; i < dgvBundle.Rows.Count; i++)
                    {
                        if (dgvBundle.Rows[i].Cells[12].Value != null)
                        {
                            if (dgvBundle.Rows[i].Cells[12].Value.ToString().Equals(CodePrd))
                            {
                                dgvBundle.Rows.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                }
                //Reason For product Removal  Details also Add
                if (GeneralClass.ProductRemovedHistoryOfSaleReqrd)
                {
                    // Writes company, year, the encrypted invoice number and date, the product
                    // code, quantity, amount, and the encrypted user code and current time. It
                    // must run before the row is removed, since it reads CurrentRow.
                    SQL = " Insert Into tMainDeleHisPrdRem Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', '" + CryptorEngine.Encrypt(txtInvoice.Text, true) + "', "
                    + "'" + CryptorEngine.Encrypt(dtpInvoiceDate.Value.ToString("dd/MM/yyyyy"), true)
                    + "', '" + dgv1.CurrentRow.Cells["DcPrdCode"].Value.ToString().Replace("'", "''") + "', " + Convert.ToDecimal(dgv1.CurrentRow.Cells["DcQuantity"].Value) + ", "
                    + " " + Convert.ToDecimal(dgv1.CurrentRow.Cells["DcAmt"].Value) + ", '" + CryptorEngine.Encrypt(GeneralClass.UserCode, true) + "', '" + CryptorEngine.Encrypt(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), true) + "') ";
                    GeneralClass.InsUpDeleCall(SQL);
                }
               
                // Both calls receive the index before Rows.Remove, because after removal
                // CurrentRow points at another row.
                TaxDetRemove(dgv1.CurrentRow.Index);
                ExciseDetRemove(dgv1.CurrentRow.Index);

                dgv1.Rows.Remove(dgv1.CurrentRow);

                // Writes si into row si-1 and stops before the grid's last row. For example, with
                // 4 rows, rows 0, 1 and 2 get 1, 2 and 3.
                for (si = 1; si < dgv1.Rows.Count; si++)
                {
                    dgv1.Rows[si - 1].Cells["DcSr"].Value = si;
                }


                // Every loop here skips the grid's last row. Per-line tax, excise, discounts and
                // cess are summed only in PROD mode; in other modes they stay zero in this loop.
                decimal tot = 0, TotTax = 0, TotExcise = 0, Tcd = 0, Tod = 0, cess = 0;
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    tot = tot + Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                    dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();

                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        TotTax = TotTax + Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                        TotExcise = TotExcise + Convert.ToDecimal(dgv1.Rows[i].Cells["DcExciseAmt"].Value);
                        Tcd = Tcd + Convert.ToDecimal(dgv1.Rows[i].Cells["DcCashDiscAmt"].Value);
                        Tod = Tod + Convert.ToDecimal(dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value);
                        cess = cess + Convert.ToDecimal(dgv1.Rows[i].Cells["DcCessAmt"].Value);
                    }
                }



                txtTotalAmount.Text = Math.Round(tot, 2).ToString();
                txtTax.Text = TotTax.ToString();
                txtCess.Text = cess.ToString();
                txtCashDiscAmt.Text = Math.Round(Tcd, 2).ToString();
                txtOtherDiscAmt.Text = Math.Round(Tod, 2).ToString();
                txtExcise.Text = TotExcise.ToString();
                txtGrand.Text = "0.00";
                // Grand = total − bill discount + freight + other + misc + round + tax + excise +
                // cess. For example, 1000 − 50 + 20 + 0 + 0 + 0 + 95 + 0 + 0 = 1065. Unlike
                // GrandTotalCalc, this formula has no return amount, extra or TCS term.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtCess.Text)).ToString();
                // The grand total is computed from the unrounded excise text first, and only then
                // are excise and grand rounded to two places.
                decimal e = Convert.ToDecimal(txtExcise.Text);
                e = Math.Round(e, 2);
                decimal f = Convert.ToDecimal(txtGrand.Text);
                f = Math.Round(f, 2);
                txtExcise.Text = e.ToString();
                txtGrand.Text = f.ToString();

                decimal tax = Convert.ToDecimal(txtTax.Text);
                tax = Math.Round(tax, 2);
                txtTax.Text = tax.ToString();

                if (GeneralClass.CompTaxType == "PROD")
                {
                    #region TAX & EXCISE 

                    // Removes every row except the last, working from Count-2 down so the indexes
                    // still to be removed do not shift.
                    if (dgvTaxDetails.Rows.Count > 1)
                    {
                        for (si = dgvTaxDetails.Rows.Count - 2; si >= 0; si--)
                        {
                            dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[si]);
                        }
                    }
                    TaxNo = 0;
                    ExcNo = 0;
                    // Rebuilds the tax grid from Taxes, keeping only entries whose taxable amount
                    // (column 1) is above zero. Name, taxable amount, tax and cess go to cells 0,
                    // 1, 2 and 4. Cell 3 gets the percentage from dtTaxMasters; First throws if
                    // the name is not there, and the outer catch reports it.
                    for (int x = 0; x < NoOfTaxes; x++)
                    {
                        if (Convert.ToDecimal(Taxes[x, 1]) > 0)
                        {
                            dgvTaxDetails.Rows.Add();
                            dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[x, 0];
                            dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[x, 1];
                            dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[x, 2];
                            dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[x, 3];
                            dgvTaxDetails.Rows[TaxNo].Cells[3].Value = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == Taxes[x, 0]).Select(d => d["TaxPer"].ToString()).First();
                            TaxNo++;
                        }

                    }
                    // The excise grid is rebuilt only under the VAT pattern, using the same
                    // clear-and-fill steps as the tax grid.
                    if (GeneralClass.TaxPattern.Equals("VAT"))
                    {
                        if (dgvExciseDetails.Rows.Count > 1)
                        {
                            for (si = dgvExciseDetails.Rows.Count - 2; si >= 0; si--)
                            {
                                dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[si]);
                            }
                        }

                        for (int x = 0; x < NoOfExcise; x++)
                        {
                            if (Convert.ToDecimal(Excises[x, 1]) > 0)
                            {
                                dgvExciseDetails.Rows.Add();
                                dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[x, 0];
                                dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[x, 1];
                                dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[x, 2];
                                ExcNo++;
                            }
                        }
                    }

                    #endregion
                }
                else
                {
                    // In modes other than PROD, tax is worked out for the whole bill instead of
                    // from per-line amounts.
                    TaxCalcBillWise();
                }
                decimal LocTot = 0;

                // Sale and Negative rows add rate × quantity × disc% / 100 to TotItmWiseDisc; for
                // example, 50 × 10 × 5 / 100 = 25. Rows of any other entry type add their amount
                // to ReturnAmt instead.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if ((dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Sale") == 0) || (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Negative") == 0))
                    {
                        tot = tot + Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                        decimal tots = Convert.ToDecimal(dgv1.Rows[i].Cells["DcRates"].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value);
                        TotItmWiseDisc += tots * Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc"].Value) / 100;
                    }
                    else
                        ReturnAmt += Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);

                    // A free quantity containing "+", such as "10+1", is not counted. Otherwise
                    // the free quantity is added to the quantity; for example, qty 10 and free 2
                    // give 12.
                    if (dgv1.Rows[i].Cells["DcFree"].Value.ToString().Trim().ToString().Contains("+"))
                        LocTot = LocTot + Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value);
                    else
                        LocTot = LocTot + Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value);

                }
                txtTotalQty.Text = Math.Round(LocTot, 2).ToString();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("Error in Deletion of Row !! \n\n" + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
    /// <summary>
    /// Copies one grid row into the entry fields for editing and switches the form into row-modify
    /// mode: flag becomes true, and RwNoLit and rowno hold the row index. Rows whose cell 1 is
    /// empty are ignored. In PROD mode the tax percentage comes from dtTaxMasters, and under VAT
    /// the excise percentage comes from dtExcMasters.
    /// </summary>
    void fillDetailsForRowModify(int RwwNo)
    {
        try
        {
            // The last grid row is excluded everywhere in this file, so Count > 1 means at least
            // one other row exists.
            if (dgv1.Rows.Count > 1)
            {
                if (dgv1.Rows[RwwNo].Cells[1].Value != null)
                {
                    flag = true;
                    RwNoLit = RwwNo;
                    rowno = RwwNo;
                    cbCompany.Text = dgv1.Rows[RwwNo].Cells["DcMake"].Value.ToString();
                    CodePrd = dgv1.Rows[RwwNo].Cells["DcPrdCode"].Value.ToString();
                    txtProduct.Text = GeneralClass.FindCode("Select Product from mProduct Where PrdCode='" + CodePrd.Replace("'", "''") + "' ", "mProduct");
                    Unit = dgv1.Rows[RwwNo].Cells["DcUOM"].Value.ToString();
                    txtBatchNo.Text = dgv1.Rows[RwwNo].Cells["DcBatchNo"].Value.ToString();
                    txtMfg.Text = dgv1.Rows[RwwNo].Cells["DcMfgDate"].Value.ToString();
                    txtExp.Text = dgv1.Rows[RwwNo].Cells["DcExpDate"].Value.ToString();
                    txtQty.Text = dgv1.Rows[RwwNo].Cells["DcQuantity"].Value.ToString();
                    txtQty2.Text = dgv1.Rows[RwwNo].Cells["DcQty2"].Value.ToString(); ;
                    txtFree.Text = dgv1.Rows[RwwNo].Cells["DcFree"].Value.ToString();
                    txtDisc.Text = dgv1.Rows[RwwNo].Cells["DcDisc"].Value.ToString();
                    txtMRP.Text = dgv1.Rows[RwwNo].Cells["DcMrp"].Value.ToString();
                    txtRate.Text = dgv1.Rows[RwwNo].Cells["DcRates"].Value.ToString();
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        cbProductTax.Text = dgv1.Rows[RwwNo].Cells["DcTax"].Value.ToString();
                        txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == cbProductTax.Text).Select(d => d["TaxPer"].ToString()).First();
                        if (GeneralClass.TaxPattern == "VAT")
                        {
                            cbProductExcise.Text = dgv1.Rows[RwwNo].Cells["DcExcise"].Value.ToString();
                            txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["TaxPer"].ToString()).First();

                        }
                    }
                    CodePrd = dgv1.Rows[RwwNo].Cells["DcPrdCode"].Value.ToString();
                    txtProdRemark1.Text = dgv1.Rows[RwwNo].Cells["DcRemark1"].Value.ToString(); ;
                    txtProdRemark2.Text = dgv1.Rows[RwwNo].Cells["DcRemark2"].Value.ToString(); ;
                    // Remarks 3 and 4 are null-checked and shown as empty text when null; the
                    // other cells are read without a check.
                    if (dgv1.Rows[RwwNo].Cells["DcRemark3"].Value != null)
                        txtProdRemark3.Text = dgv1.Rows[RwwNo].Cells["DcRemark3"].Value.ToString();
                    else
                        txtProdRemark3.Text = "";
                    if (dgv1.Rows[RwwNo].Cells["DcRemark4"].Value != null)
                        txtProdRemark4.Text = dgv1.Rows[RwwNo].Cells["DcRemark4"].Value.ToString();
                    else
                        txtProdRemark4.Text = "";
                    OrdNoForModify = dgv1.Rows[RwwNo].Cells["DcOrderNo"].Value.ToString();

                    txtProductCase.Text = dgv1.Rows[RwwNo].Cells["DcNoOfCase"].Value.ToString();
                    txtRate2.Text = dgv1.Rows[RwwNo].Cells["DcRate2"].Value.ToString();
                    txtDiscInRs.Text = dgv1.Rows[RwwNo].Cells["DcDiscRs"].Value.ToString();
                    cbEntryType.Text = dgv1.Rows[RwwNo].Cells["DcEntryType"].Value.ToString();
                    txtDisc2Per.Text = dgv1.Rows[RwwNo].Cells["DcDisc2"].Value.ToString();
                    txtDisc3Per.Text = dgv1.Rows[RwwNo].Cells["DcDisc3"].Value.ToString();

                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // Called in PROD mode only, with the edited row's index, in the same way
                        // DelRow calls them before a delete.
                        TaxDetRemove(RwwNo);
                        ExciseDetRemove(RwwNo);
                    }

                    // Entry type index 0 sends focus to the product box. Any other type keeps the
                    // row's product code, hides the product lookup grid and goes straight to the
                    // batch box.
                    if (cbEntryType.SelectedIndex == 0)
                        txtProduct.Focus();
                    else
                    {
                        CodePrd = dgv1.Rows[RwwNo].Cells["DcPrdCode"].Value.ToString();
                        dgvProductDetails.Visible = false;
                        txtBatchNo.Focus();
                    }

                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("\n\n Error In Row Modify" + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

    }
    /// <summary>
    /// Passes the clicked row's index to the row-modify loader.
    /// </summary>
    private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        fillDetailsForRowModify(e.RowIndex);
    }
    /// <summary>
    /// Recomputes the bill's tax figures, TCS and grand total from the grids and text boxes. For
    /// GST in PROD mode with a positive total, it first rebuilds the per-tax amounts in Taxes and
    /// rewrites the total and tax boxes. It then applies TCS and the SEZ rule, and rounds excise,
    /// grand and tax to two places.
    /// </summary>
    void GrandTotalCalc()
    {
        if (GeneralClass.TaxPattern == "GST" && GeneralClass.CompTaxType == "PROD")
        {
            if (Convert.ToDecimal(txtTotalAmount.Text) > 0)
            {
                decimal tamt = 0, ttax = 0, tcess = 0;
                // Tx collects the distinct tax names used by product rows and by other-charge rows
                // (column 2).
                List<string> Tx = new List<string>();
                bool retCounted = false;
                ReturnAmt = 0;
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    Tx.Add(dgv1.Rows[i].Cells["DcTax"].Value.ToString().Trim());
                for (int i = 0; i < dgvOtherCharges.RowCount - 1; i++)
                    Tx.Add(dgvOtherCharges.Rows[i].Cells[2].Value.ToString().Trim());
                Tx = Tx.Distinct().ToList();

                // For each name, every Taxes entry with that name receives sums from
                // non-Replacement rows (DcTaxAmtt, DcTaxAmt, DcCessAmt) and from other charges
                // (columns 1 and 3). For example, two rows with taxable 100 and tax 18 each, plus
                // a charge of 50 with tax 9, give 250 taxable, 45 tax and 0 cess.
                for (int j = 0; j < Tx.Count; j++)
                {
                    for (int i = 0; i < NoOfTaxes; i++)
                    {
                        decimal tamtt = 0, ttaxx = 0, tccess = 0;
                        if (Taxes[i, 0].ToString().Trim().Equals(Tx[j].ToString().Trim()))
                        {
                            for (int k = 0; k < dgv1.Rows.Count - 1; k++)
                            {
                                // Replacement lines are left out of taxable amounts and added to
                                // ReturnAmt. ReturnAmt is rebuilt on each run and each line is
                                // counted only once.
                                if (dgv1.Rows[k].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Replacement") != 0)
                                {
                                    if (dgv1.Rows[k].Cells["DcTax"].Value.ToString().Trim().Equals(Tx[j].ToString().Trim()))
                                    {
                                        tamtt = tamtt + Convert.ToDecimal(dgv1.Rows[k].Cells["DcTaxAmtt"].Value);
                                        ttaxx = ttaxx + Convert.ToDecimal(dgv1.Rows[k].Cells["DcTaxAmt"].Value);
                                        tccess = tccess + Convert.ToDecimal(dgv1.Rows[k].Cells["DcCessAmt"].Value);
                                    }
                                }
                                else if (!retCounted)
                                    ReturnAmt += Convert.ToDecimal(dgv1.Rows[k].Cells["DcAmt"].Value);
                            }
                            // Set after the first matched name, so Replacement amounts are added
                            // to ReturnAmt on that pass only.
                            retCounted = true;

                            for (int k = 0; k < dgvOtherCharges.RowCount - 1; k++)
                            {
                                if (dgvOtherCharges.Rows[k].Cells[2].Value.ToString().Trim().Equals(Tx[j].ToString().Trim()))
                                {
                                    tamtt = tamtt + Convert.ToDecimal(dgvOtherCharges.Rows[k].Cells[1].Value);
                                    ttaxx = ttaxx + Convert.ToDecimal(dgvOtherCharges.Rows[k].Cells[3].Value);
                                    tccess = tccess + 0;
                                }
                            }

                            Taxes[i, 1] = tamtt.ToString();
                            Taxes[i, 2] = ttaxx.ToString();
                            Taxes[i, 3] = tccess.ToString();
                            tamt += tamtt;
                            ttax += ttaxx;
                            tcess += tccess;
                        }
                    }
                }
                // The total amount box becomes the sum of taxable amounts, which includes other
                // charges.
                txtTax.Text = Math.Round(ttax, 2).ToString();
                txtTotalAmount.Text = Math.Round(tamt, 2).ToString();

                // Rebuilt like the grid in DelRow, but the percentage cell is not filled here.
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }
                TaxNo = 0;
                ExcNo = 0;
                for (int x = 0; x < NoOfTaxes; x++)
                {
                    if (Convert.ToDecimal(Taxes[x, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[x, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[x, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[x, 2];
                        dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[x, 3];
                        TaxNo++;
                    }
                }
            }
        }
        //TCS Details
        if (cbTCS.SelectedIndex >= 0 && Convert.ToDecimal(txtTotalAmount.Text) > 0 && GeneralClass2.TcsReqrd)
        {
            txtTaxPerTCS.Text = dtTcsTaxMas.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTCS.Text).Select(d => d["TaxPer"].ToString()).First();
            decimal tamt = 0, ttax = 0, tcess = 0;
            if (GeneralClass.OtherAfterTaxCalc == "0")
                tamt = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtTax.Text));
            else
                tamt = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtTax.Text));

            txtTaxTCS.Text = Math.Round(Convert.ToDecimal(txtTaxPerTCS.Text) * tamt / 100, 2).ToString();
        }
        else
            txtTaxTCS.Text = "0";

        // For an SEZ supply on the selected ledger, tax and cess are zeroed before the grand total
        // is computed.
        if (GeneralClass.SezSupplyReqrd && SezAppliedOnSelectedLedger)
        {
            txtTax.Text = "0";
            txtCess.Text = "0";
        }
        // Grand = total − (bill discount + return amount) + freight + other + misc + round + extra
        // + tax + cess + excise + TCS. For example, 1000 − (50 + 0) + 20 + 180 + 11.8 = 1161.8.
        txtGrand.Text = "0.00";
        //Return Amt Addtion ------------------------
        txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - (Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtReturnAmt.Text)) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) +
            Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtExtra.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtCess.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtTaxTCS.Text)).ToString();
        decimal e = Convert.ToDecimal(txtExcise.Text);
        e = Math.Round(e, 2);
        decimal f = Convert.ToDecimal(txtGrand.Text);
        f = Math.Round(f, 2);
        txtExcise.Text = e.ToString();
        txtGrand.Text = f.ToString();

        decimal tax = Convert.ToDecimal(txtTax.Text);
        tax = Math.Round(tax, 2);
        txtTax.Text = tax.ToString();

    }
    /// <summary>
    /// A blank percentage becomes "0.00" before DiscCalc runs.
    /// </summary>
    private void txtDiscountPer_Leave(object sender, EventArgs e)
    {
        if (txtDiscountPer.Text == null || txtDiscountPer.Text.Trim() == "")
            txtDiscountPer.Text = "0.00";
        DiscCalc();
    }
    /// <summary>
    /// A blank freight box becomes "0" so that GrandTotalCalc can parse it. A non-zero freight with
    /// no freight label chosen moves focus to the label box.
    /// </summary>
    private void txtFreight_Leave(object sender, EventArgs e)
    {
        if (txtFreight.Text.Trim() == "")
            txtFreight.Text = "0";

        GrandTotalCalc();

        if (Convert.ToDecimal(txtFreight.Text) != 0 && cbFreight.Text == "")
            cbFreight.Focus();
    }

    /// <summary>
    /// In BILL mode, bill-wise tax is recomputed before the grand total so that the total uses the
    /// new tax.
    /// </summary>
    private void txtOther_Leave(object sender, EventArgs e)
    {
        if (txtOther.Text.Trim() == "")
            txtOther.Text = "0";
        if (GeneralClass.CompTaxType == "BILL")
            TaxCalcBillWise();

        if (Convert.ToDecimal(txtOther.Text) != 0 && cbOther.Text == "")
            cbOther.Focus();

        GrandTotalCalc();
    }

    /// <summary>
    /// Same pattern as the freight box: blank becomes zero, then the total is recomputed, then
    /// focus moves to the label box if needed.
    /// </summary>
    private void txtMisc_Leave(object sender, EventArgs e)
    {
        if (txtMisc.Text.Trim() == "")
            txtMisc.Text = "0";

        GrandTotalCalc();


        if (Convert.ToDecimal(txtMisc.Text) != 0 && cbMisc.Text == "")
            cbMisc.Focus();

    }

    /// <summary>
    /// Enter saves a new bill when StatusCheck is false and modifies the existing one when it is
    /// true.
    /// </summary>
    private void txtGrand_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == (char)Keys.Enter)
        {
            if (!StatusCheck)
                SAVE();
            else
                MODIFY();
        }
    }
}
}
