/*
 * Supports the purchase return form. It loads tax and excise masters into combo boxes and parallel
 * string arrays, totals each tax and excise over the item grid, and shows the non-zero totals in
 * summary grids. fillTax and fillExcise must run first, because they size the Taxes and Excises
 * arrays. The reset, total, grid-fill and saved-return loaders all index those arrays by NoOfTaxes
 * and NoOfExcise. OpenPurRet reloads a saved return and sets StatusCheck, which the Enter key on
 * the grand total then uses to choose SAVE or MODIFY, while the key handlers chain focus between
 * fields, filter numeric input and call DiscCalc to recompute the grand total.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmPurReturn : Form,ICommon 
    {
        #region Tax Details

        /// <summary>
        /// Reads the purchase tax masters and keeps in cbTax only the names that match the active
        /// pattern. The Taxes array is built from the combo items rather than the table rows, so
        /// its rows line up with cbTax indexes and not with dtTaxMasters rows.
        /// </summary>
        private void fillTax()
        {
            // The string "False" is compared literally; any other value, including "false", takes
            // the company-filtered branch.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Purchase' Order by TaxName desc";                
            else
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Purchase' and CompId='" + GeneralClass.CompID + "' Order by  TaxName desc";

            dtTaxMasters = SelectionQuery(SQL);
            cbTax.Items.Clear();
            for (int i = 0; i < dtTaxMasters.Rows.Count; i++)
            {
                // With TaxPattern "VAT" only names containing "VAT" are listed, otherwise only
                // names containing "GST". A name containing neither token never reaches cbTax or
                // Taxes.
                if (GeneralClass.TaxPattern == "VAT")
                {
                    if (dtTaxMasters.Rows[i][0].ToString().Contains("VAT") == true)
                    {
                        cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                    }
                }
                else
                {
                    if (dtTaxMasters.Rows[i][0].ToString().Contains("GST") == true)
                    {
                        cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                    }
                }
            }
            
            // Each Taxes row holds the name, the taxable amount and the tax amount as strings. The
            // amounts start at "0" so that Convert.ToSingle in TaxDetails can add to them.
            NoOfTaxes = cbTax.Items.Count;
            Taxes = new string[NoOfTaxes, 3];
            for (int i = 0; i < NoOfTaxes; i++)
            {
                Taxes[i, 0] = cbTax.Items[i].ToString();
                Taxes[i, 1] = "0";
                Taxes[i, 2] = "0";
            }
        }

        /// <summary>
        /// Adds each item row's amount without tax and its tax amount onto the Taxes row whose name
        /// matches the row's DcTax cell after trimming. It only accumulates, so TaxDetRemove has to
        /// zero the totals before a recount, or amounts are counted twice.
        /// </summary>
        private void TaxDetails()
        {
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                for (int j = 0; j < NoOfTaxes; j++)
                {
                        if (Taxes[j, 0].Trim().Equals(dgv1.Rows[i].Cells["DcTax"].Value.ToString().Trim()) == true)
                        {
                            // Rows with zero or negative return quantity add nothing. Example: two
                            // rows on the same tax with amounts 100 and 50 and taxes 5 and 2.5
                            // leave that Taxes row at "150" and "7.5".
                            if (Convert.ToSingle(dgv1.Rows[i].Cells["DcRetQty"].Value) > 0)
                            {
                                Taxes[j, 1] = (Convert.ToSingle(Taxes[j, 1]) + Convert.ToSingle(dgv1.Rows[i].Cells["DcAmtWoTax"].Value)).ToString();
                                Taxes[j, 2] = (Convert.ToSingle(Taxes[j, 2]) + Convert.ToSingle(dgv1.Rows[i].Cells["DcTaxAmt"].Value)).ToString();
                           }
                        }
                }
            }
        }

        /// <summary>
        /// Resets every tax total to "0" and rewrites each name from cbTax. This relies on cbTax
        /// still holding at least NoOfTaxes items, as fillTax left it.
        /// </summary>
        private void TaxDetRemove()
        {
            for (int i = 0; i < NoOfTaxes; i++)
            {
                Taxes[i, 0] = cbTax.Items[i].ToString();
                Taxes[i, 1] = "0";
                Taxes[i, 2] = "0";
            }
        }

        /// <summary>
        /// Rebuilds dgvTaxDetails from Taxes, adding a row only where the taxable total is above
        /// zero. TaxNo tracks the next grid row, so skipped taxes leave no gaps. Example: totals 0,
        /// 150, 0, 80 give two grid rows, for the second and fourth taxes.
        /// </summary>
        private void TaxGridFill()
        {
            if (dgvTaxDetails.Rows.Count > 1)
            {
                // Rows are removed from the end backwards so the indexes of rows still to remove
                // do not shift; the grid's last row is kept.
                for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                {
                    dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                }
            }

            TaxNo = 0;
            for (int i = 0; i < NoOfTaxes; i++)
            {
                if (Convert.ToSingle(Taxes[i, 1]) > 0)
                {
                    dgvTaxDetails.Rows.Add();
                    dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                    dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                    dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                    TaxNo = TaxNo + 1;
                }
            }
        }

        #endregion
        
        #region Excise Details

        /// <summary>
        /// Unlike fillTax, lists every excise master with no name filter, so NoOfExcise equals the
        /// row count and Excises rows match both cbExcise and dtExcMasters indexes.
        /// </summary>
        private void fillExcise()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Order by ExciseName";
            else
                SQL = " select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Where CompId='" + GeneralClass.CompID + "' Order by ExciseName";

            dtExcMasters = SelectionQuery(SQL);            
            cbExcise.Items.Clear();
            for (int i = 0; i < dtExcMasters.Rows.Count; i++)
            {
                cbExcise.Items.Add(dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
            }
            
            NoOfExcise = dtExcMasters.Rows.Count;
            Excises = new string[NoOfExcise, 3];
            for (int i = 0; i < NoOfExcise; i++)
            {
                Excises[i, 0] = cbExcise.Items[i].ToString();
                Excises[i, 1] = "0";
                Excises[i, 2] = "0";
            }
        }

        /// <summary>
        /// Uses the same accumulation as TaxDetails but reads item grid cells by position. Cell 14
        /// is matched against excise names, cell 8 must be positive, and cells 21 and 15 are added
        /// to the two totals. These indexes must follow any change to dgv1's column order.
        /// </summary>
        private void ExciseDetails()
        {
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                for (int j = 0; j < NoOfExcise; j++)
                {
                    if (Excises[j, 0].Trim().Equals(dgv1.Rows[i].Cells[14].Value.ToString().Trim()) == true)
                    {
                        if (Convert.ToSingle(dgv1.Rows[i].Cells[8].Value) > 0)
                        {
                            Excises[j, 1] = (Convert.ToSingle(Excises[j, 1]) + Convert.ToSingle(dgv1.Rows[i].Cells[21].Value)).ToString();
                            Excises[j, 2] = (Convert.ToSingle(Excises[j, 2]) + Convert.ToSingle(dgv1.Rows[i].Cells[15].Value)).ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Zeroes the excise totals the same way TaxDetRemove does for taxes; call it before
        /// ExciseDetails to avoid double counting.
        /// </summary>
        private void ExciseDetRemove()
        {
            for (int i = 0; i < NoOfExcise; i++)
            {
                Excises[i, 0] = cbExcise.Items[i].ToString();
                Excises[i, 1] = "0";
                Excises[i, 2] = "0";
            }
        }

        /// <summary>
        /// Uses the same rebuild as TaxGridFill for excises, keeping only entries whose base total
        /// is above zero.
        /// </summary>
        private void ExciseGridFill()
        {
            if (dgvExciseDetails.Rows.Count > 1)
            {
                for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                {
                    dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                }
            }

            ExcNo = 0;
            for (int i = 0; i < NoOfExcise; i++)
            {
                if (Convert.ToSingle(Excises[i, 1]) > 0)
                {
                    dgvExciseDetails.Rows.Add();
                    dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[i, 0];
                    dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[i, 1];
                    dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[i, 2];
                    ExcNo = ExcNo + 1;
                }
            }
        }

        #endregion

        #region TextBox Events

        /// <summary>
        /// Enter on the grand total commits the entry. StatusCheck false runs SAVE for a new
        /// return; true, as set by OpenPurRet, runs MODIFY.
        /// </summary>
        private void txtGrand_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (StatusCheck == false) SAVE(); else MODIFY();
            }
        }

        #endregion

        #region Void Functions

        /// <summary>
        /// Loads the saved return BlNo into the form for modification. The grids are cleared first
        /// because the loaders below write rows by index from zero. Setting StatusCheck to true
        /// makes Enter on the grand total call MODIFY, and the inward number box replaces the
        /// inward picker.
        /// </summary>
        private void OpenPurRet(string BlNo)
        {
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
            dgvExciseDetails.Rows.Clear();
            dgvDuesList.Rows.Clear();
            dgvDueAdjustList.Rows.Clear();
            StatusCheck = true;
            txtInwardNo.Visible = true;
            cbAgainstInward.Visible = false;
            fillPurReturn(BlNo);
            fillModyPRGrid(BlNo);
            fillTaxGrid(BlNo);
            fillExciseGrid(BlNo);

            BalType = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + Convert.ToString(CodeParty).Replace("'", "''") + "' ", "mLedger");

            // Reloads the bill-wise adjustments saved for this return in their saved serial order.
            // Every loaded row is marked "Dr", and its date is shown as dd/MM/yyyy.
            SQL = " Select PlaRefType, PlaInvoiceNo, PlaInvoiceDate, PlaDebit from tParLedgBillAdjust Where PlaTranNo='" + BlNo.Replace("'", "''") + "' and  PlaTranType='Purchase Return' and CompId='" + GeneralClass.CompID + "' order by PlaSerial ";
            DataTable dt1 = new DataTable();
            dt1 = SelectionQuery(SQL);
            // With no saved adjustments, one blank row is added so the grid still has a row to
            // edit.
            if (dt1.Rows.Count > 0)
            {
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    dgvDueAdjustList.Rows.Add();
                    dgvDueAdjustList.Rows[i].Cells[0].Value = dt1.Rows[i][0].ToString().Trim();
                    dgvDueAdjustList.Rows[i].Cells[1].Value = dt1.Rows[i][1].ToString();
                    dgvDueAdjustList.Rows[i].Cells[2].Value = Convert.ToDateTime(dt1.Rows[i][2]).ToString("dd/MM/yyyy");
                    dgvDueAdjustList.Rows[i].Cells[3].Value = dt1.Rows[i][3].ToString();
                    dgvDueAdjustList.Rows[i].Cells[4].Value = "Dr";
                }
            }
            else
                dgvDueAdjustList.Rows.Add();

            dgvList.Visible = false;
            txtParty.Focus();
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Opens the return whose number is in the first cell of the double-clicked list row.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenPurRet(dgvList.CurrentRow.Cells[0].Value.ToString());
        }

        /// <summary>
        /// Copies the return's saved tax lines for the current company and financial year into
        /// dgvTaxDetails. Each tax code in column 3 is resolved to its name, and columns 4 and 5
        /// become the two amounts. A name equal by CompareTo to a Taxes entry overwrites that
        /// entry's totals, so a later TaxGridFill shows the saved figures; an unmatched name is
        /// shown but not stored. Any error is shown in a message box and stops further rows.
        /// </summary>
        private void fillTaxGrid(string BlNo)
        {
            try
            {
                SQL = " Select * from tTaxPurRet where PrtPurRetNo='" + BlNo.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' order by PrtTaxSerial";
                DataTable dt1 = SelectionQuery(SQL);
                rowcount = dt1.Rows.Count;
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    dgvTaxDetails.Rows.Add();
                    dgvTaxDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select TaxName from mTax Where TaxCode='" + dt1.Rows[i][3].ToString().Replace("'", "''") + "'", "mTax");
                    dgvTaxDetails.Rows[i].Cells[1].Value = dt1.Rows[i][4];
                    dgvTaxDetails.Rows[i].Cells[2].Value = dt1.Rows[i][5];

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
        /// Does the same as fillTaxGrid for excise lines, resolving codes through mExcise and
        /// updating matching Excises entries.
        /// </summary>
        private void fillExciseGrid(string BlNo)
        {
            try
            {
                SQL = " Select * from tExcPurRet where PrtPurRetNo='" + BlNo.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' order by PrtExcSerial";
                DataTable dt1 = SelectionQuery(SQL);
                rowcount = dt1.Rows.Count;
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    dgvExciseDetails.Rows.Add();
                    dgvExciseDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + dt1.Rows[i][3].ToString().Replace("'", "''") + "'", "mExcise");
                    dgvExciseDetails.Rows[i].Cells[1].Value = dt1.Rows[i][4];
                    dgvExciseDetails.Rows[i].Cells[2].Value = dt1.Rows[i][5];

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
        /// Computes the bill discount as total times percent over 100. The grand total is then
        /// total minus discount plus freight, other, misc, round, tax and excise, in decimal.
        /// Example: total 1000 at 5% gives discount 50; with freight 20, tax 47.5 and the rest 0,
        /// the grand total is 1017.5. Excise, grand total and tax are then rounded to two places
        /// and written back.
        /// </summary>
        private void DiscCalc()
        {
            try
            {
                txtDiscountBill.Text = (Convert.ToSingle(txtTotalAmount.Text) * Convert.ToSingle(txtDiscountPer.Text) / 100).ToString();
                // Setting "0.00" first means that if a box below fails to parse, the grand total
                // shows zero instead of the old figure, and the error is shown as a message.
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float tExcise = Convert.ToSingle(txtExcise.Text);
                tExcise = (float)Math.Round(tExcise, 2);
                float tGrand = Convert.ToSingle(txtGrand.Text);
                tGrand = (float)Math.Round(tGrand, 2);
                txtExcise.Text = tExcise.ToString();
                txtGrand.Text = tGrand.ToString();
                float tTax = Convert.ToSingle(txtTax.Text);
                tTax = (float)Math.Round(tTax, 2);
                txtTax.Text = tTax.ToString();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Acts only in BILL mode. Excise is the master rate for the chosen name applied to total
        /// minus discount, and the grand total is then recomputed. Example: rate 10, total 1000,
        /// discount 50 gives excise 95.
        /// </summary>
        private void cbExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + cbExcise.Text.Replace("'", "''") + "'", "mExcise");
                txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) / 100).ToString();
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float tExcise = Convert.ToSingle(txtExcise.Text);
                tExcise = (float)Math.Round(tExcise, 2);
                float tGrand = Convert.ToSingle(txtGrand.Text);
                tGrand = (float)Math.Round(tGrand, 2);
                txtExcise.Text = tExcise.ToString();
                txtGrand.Text = tGrand.ToString();
            }
        }

        /// <summary>
        /// In BILL mode, tax is charged on total minus discount plus excise, so excise must already
        /// be set; the Enter order from cbExcise to cbTax follows this. Example: rate 5, total
        /// 1000, discount 50, excise 95 gives tax 52.25.
        /// </summary>
        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");
                txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)) / 100).ToString();

                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float tTax = Convert.ToSingle(txtTax.Text);
                tTax = (float)Math.Round(tTax, 2);
                float tGrand = Convert.ToSingle(txtGrand.Text);
                tGrand = (float)Math.Round(tGrand, 2);
                txtTax.Text = tTax.ToString();
                txtGrand.Text = tGrand.ToString();
            }
        }
 
        #endregion

        #region Button Events

        private void btnBillDetails_Click(object sender, EventArgs e)
        {
            pnlBillDetails.Visible = false;
        }

        #endregion

        #region Key Process

        /// <summary>
        /// Down moves into the party list, and F2 opens the ledger form as a child of the same MDI
        /// parent. F7 only sets AllLedgerSelect here.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();

            else if (e.KeyData == Keys.F2)
            {
                frmLedger Obj2 = new frmLedger();
                Obj2.MdiParent = this.MdiParent;
                Obj2.Show();
            }

            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
        }

        /// <summary>
        /// Previews the highlighted party. Cell 0 is kept in Pname, and cell 1 in Pplace, which is
        /// later copied to txtPlace when a party is chosen. Cells 5, 1, 2, 6 and 7 fill the detail
        /// box and labels. A negative row index is ignored.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();
            }
        }

        /// <summary>
        /// On Enter, the party is read from the row above the current one, because the grid's own
        /// Enter handling moves the current row down before this KeyPress runs. The party code is
        /// then looked up by name before fillInwards is called.
        /// </summary>
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {                
                int chosenRow = dgvPartyDetails.CurrentRow.Index - 1;
                Pname = dgvPartyDetails.Rows[chosenRow].Cells[0].Value.ToString();
                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                txtPlace.Text = Pplace;
                cbAgainstInward.Focus();
                CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
                fillInwards();
            }
        }

        /// <summary>
        /// Escape returns to the party box and hides the list, F2 opens the ledger form, and F7
        /// sets AllLedgerSelect. F4 opens the party ledger report for the current row's party,
        /// covering the financial year start to today.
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
                frmLedger Obj2 = new frmLedger();
                Obj2.MdiParent = MdiParent;
                Obj2.Show();
            }
            else if (e.KeyData == Keys.F4)
            {
                // With no rows there is no current row to report on.
                if (dgvPartyDetails.Rows.Count < 1)
                    return;
                frmPartyLedger Obj1 = new frmPartyLedger();
                Obj1.MdiParent = this.MdiParent;
                DateTime RptStDat = GeneralClass.FinYrSt;
                // The date is built as year-month-day without padding and parsed back, giving
                // today's date with no time part.
                string Date = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day;
                Obj1.Show();
                Obj1.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(), RptStDat, Convert.ToDateTime(Date));
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
        }

        /// <summary>
        /// The Enter handlers form the keyboard path: inward picker, return date, item grid. A
        /// second path runs challan number, challan date, transporter, way bill, cases, weight, LR
        /// number, LR date, remarks, then discount percent.
        /// </summary>
        private void cbAgainstInward_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpPurRetDate.Focus();
        }

        private void dtpPurRetDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dgv1.Focus();
        }

        private void txtChallanNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpChallanDate.Focus();
        }

        private void dtpChallanDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbTransporter.Focus();
        }

        /// <summary>
        /// Space clears the transporter choice by setting no selected index.
        /// </summary>
        private void cbTransporter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtWayBill.Focus();
            else if (e.KeyChar == (char)Keys.Space)
                cbTransporter.SelectedIndex = -1;
        }

        private void txtWayBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtCase.Focus();
        }

        /// <summary>
        /// Case count accepts digits only; control keys such as Enter and Backspace still pass.
        /// Enter moves focus before the filter runs and is not suppressed.
        /// </summary>
        private void txtCase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtWeight.Focus();

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtLRNo.Focus();
        }

        private void txtLRNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpLRDate.Focus();
        }

        private void dtpLRDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtRemarks.Focus();
        }

        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtDiscountPer.Focus();
        }

        /// <summary>
        /// Enter recalculates, then moves to excise when it is enabled; otherwise focus goes
        /// straight to freight, skipping excise and tax.
        /// </summary>
        private void txtDiscountPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                DiscCalc();
                if (cbExcise.Enabled)
                    cbExcise.Focus();
                else
                    cbFreight.Focus();
            }

            // Only digits, control keys and a single decimal point get through.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            // With nothing selected, a character is refused once two digits follow the point. For
            // "12.50" the text from the point is ".50", length 3, so a further character is
            // blocked. With a selection, the typed key replaces it, so the check is skipped.
            if (!char.IsControl(e.KeyChar) && txtDiscountPer.SelectionLength == 0)
            {
                if ((txtDiscountPer.Text.IndexOf('.') > -1) && (txtDiscountPer.Text.Substring(
                    txtDiscountPer.Text.IndexOf('.')).Length >= 3))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enter moves from excise to tax, and then to the freight picker and its amount box.
        /// </summary>
        private void cbExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbTax.Focus();
        }

        private void cbTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbFreight.Focus();
        }

        private void cbFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtFreight.Focus();
        }

        /// <summary>
        /// Freight uses the same two-decimal numeric filter as the discount percent. Enter
        /// recalculates and moves to the other-charges picker.
        /// </summary>
        private void txtFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                DiscCalc();
                cbOther.Focus();
            }

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            if (!char.IsControl(e.KeyChar) && txtFreight.SelectionLength == 0)
            {
                if ((txtFreight.Text.IndexOf('.') > -1) && (txtFreight.Text.Substring(
                    txtFreight.Text.IndexOf('.')).Length >= 3))
                {
                    e.Handled = true;
                }
            }
        }

        private void cbOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtOther.Focus();
        }

        /// <summary>
        /// Other charges also accept one minus sign, so the amount can be negative and lower the
        /// grand total in DiscCalc.
        /// </summary>
        private void txtOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                DiscCalc();
                cbMisc.Focus();
            }

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1)
            {
                e.Handled = true;
            }

            if (!char.IsControl(e.KeyChar) && txtOther.SelectionLength == 0)
            {
                if ((txtOther.Text.IndexOf('.') > -1) && (txtOther.Text.Substring(
                    txtOther.Text.IndexOf('.')).Length >= 3))
                {
                    e.Handled = true;
                }

                // Once a minus sign is present, typing stops when the text from the sign onward
                // reaches 10 characters; "-123456789" already has that length.
                if ((txtOther.Text.IndexOf('-') > -1) && (txtOther.Text.Substring(
                    txtOther.Text.IndexOf('-')).Length >= 10))
                {
                    e.Handled = true;
                }
            }
        }

        private void cbMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtMisc.Focus();
        }

        /// <summary>
        /// Misc charges use the same filter as freight. Enter recalculates and moves to the
        /// round-off box.
        /// </summary>
        private void txtMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                DiscCalc();
                txtRound.Focus();
            }
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            if (!char.IsControl(e.KeyChar) && txtMisc.SelectionLength == 0)
            {
                if ((txtMisc.Text.IndexOf('.') > -1) && (txtMisc.Text.Substring(
                    txtMisc.Text.IndexOf('.')).Length >= 3))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Round-off has no key filter. Enter recalculates and moves to the grand total, where a
        /// further Enter saves or modifies.
        /// </summary>
        private void txtRound_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                DiscCalc();
                txtGrand.Focus();
            }
        }

        /// <summary>
        /// On leaving, replaces an empty or whitespace-only box with "0". This keeps the
        /// Convert.ToDecimal and Convert.ToSingle calls in the total calculations from failing on
        /// empty text in boxes that use this handler.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            txt.Name = (sender as TextBox).Name;
            txt.Text = (sender as TextBox).Text;

            if (txt.Text.Trim() == "")
                txt.Text = "0";
        }

        /// <summary>
        /// A date past the financial year end is clamped to the year end. A date before the year
        /// start or after LimitEndDate is then rejected with a message, and focus returns to the
        /// picker.
        /// </summary>
        private void dtpPurRetDate_Leave(object sender, EventArgs e)
        {
            if (dtpPurRetDate.Value > GeneralClass.FinyrEnd)
                dtpPurRetDate.Value = GeneralClass.FinyrEnd;
            DateTime StrtDat = GeneralClass.FinYrSt;
            DateTime EndDat = GeneralClass.LimitEndDate;
            if (dtpPurRetDate.Value < StrtDat || dtpPurRetDate.Value > EndDat)
            {
                MessageBox.Show("Enter Date between " + GeneralClass.FinYrSt.ToString("dd/MM/yyyy") + "'  and '" + GeneralClass.FinyrEnd.ToString("dd/MM/yyyy") + "' ");
                dtpPurRetDate.Focus();
            }
        }

        private void btnCloseSerialNoS_Click(object sender, EventArgs e)
        {
            pnlSerial.Visible = false;
        }

        /// <summary>
        /// Checks the serial number panel in three steps. Every row with a product name needs a
        /// serial, serials must be unique, and the row count must equal the summed quantity of item
        /// rows flagged "True" in cell 25. A blank serial stops at once; a duplicate or a count
        /// mismatch keeps the panel open with a warning.
        /// </summary>
        private void btnOkSerialNoS_Click(object sender, EventArgs e)
        {
            bool Blank = false;
            // The last row is skipped, and rows whose cell 1 is empty are not checked for a
            // serial.
            for (int i = 0; i < dgvSerialNoS.Rows.Count - 1; i++)
            {
                if (dgvSerialNoS.Rows[i].Cells[1].Value.ToString().CompareTo("") != 0)
                {
                    if (dgvSerialNoS.Rows[i].Cells[2].Value.ToString().Trim().CompareTo("") == 0)
                    {
                        Blank = true;
                        break;
                    }
                }
            }
            if (Blank == true)
            {
                MessageBox.Show("Blank Serial No(s) Not Allowed", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                dgvSerialNoS.Focus();
                return;
            }
            
            DupliCheckFunc(dgvSerialNoS);
            if (dupliSeries == true)
            {
                pnlSerial.Visible = true;
                MessageBox.Show("Duplicate Serial No(s) Not Allowed", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                pnlSerial.Visible = false;
                txtDiscountPer.Focus();
            }

            decimal SNSqty = 0 ;
            // Example: flagged rows with quantities 2 and 3 require dgvSerialNoS.Rows.Count to be
            // exactly 5.
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                if (dgv1.Rows[i].Cells[25].Value.ToString().Equals("True"))
                {
                    SNSqty = SNSqty + Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);
                }
            }
            
            if (Convert.ToDecimal(dgvSerialNoS.Rows.Count) != SNSqty)
            {
                pnlSerial.Visible = true;
                dgvSerialNoS.Focus();
                MessageBox.Show("No's of Serial Nos Not Matched with Entered Qty", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Compares every pair of serial cells in column 2 as exact, case-sensitive strings; "A1"
        /// and "a1" count as different. dupliSeries is cleared first and set on any match, and
        /// btnOkSerialNoS_Click reads it right after the call.
        /// </summary>
        private void DupliCheckFunc(DataGridView dgv)
        {
            dupliSeries = false;
            for (int j = 0; j < dgvSerialNoS.Rows.Count - 1; j++)
            {
                for (int jj = j + 1; jj < dgvSerialNoS.Rows.Count; jj++)
                {
                    if (dgvSerialNoS.Rows[j].Cells[2].Value.ToString().CompareTo(dgvSerialNoS.Rows[jj].Cells[2].Value.ToString()) == 0)
                    {
                        dupliSeries = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the serial numbers recorded for inward BlNo, with product names joined from
        /// mProduct. Rows are numbered from 1, and cells 1 to 3 take product, serial and product
        /// code; cell 4 gets a fixed dash text. Rows are written by index from zero, so the grid
        /// needs to be empty before the call.
        /// </summary>
        private void fillSerialNos(string BlNo)
        {
            try
            {
                SQL = " Select Product, tPurSerialDetail.SerialNo, tPurSerialDetail.PrdCode from tPurSerialDetail  Join mProduct on tPurSerialDetail.PrdCode=mProduct.PrdCode "+
                      " Where PurInwardNo='" + BlNo.Replace("'", "''") + "' and tPurSerialDetail.CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";

                DataTable dt1 = SelectionQuery(SQL);
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    dgvSerialNoS.Rows.Add();
                    dgvSerialNoS.Rows[i].Cells[0].Value = (i + 1).ToString();
                    dgvSerialNoS.Rows[i].Cells[1].Value = dt1.Rows[i][0].ToString();
                    dgvSerialNoS.Rows[i].Cells[2].Value = dt1.Rows[i][1].ToString();
                    dgvSerialNoS.Rows[i].Cells[3].Value = dt1.Rows[i][2].ToString();
                    dgvSerialNoS.Rows[i].Cells[4].Value = "  -  ";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion
    }
}
