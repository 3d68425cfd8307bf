/*
 * Loads a saved purchase return, or a purchase return challan, back into the form for
 * modification. It also keeps per-tax and per-excise running totals in step with the product grid,
 * and works out bill-level discount, excise, tax and grand totals from the amount boxes.
 * OpenPurRet clears every grid, switches the form to modify mode and fills the product rows.
 * fillTaxGrid and fillExciseGrid then copy the saved totals into the Taxes and Excises arrays,
 * which fillTax and fillExcise must already have built. TaxDetails, TaxDetRemove, ExciseDetails
 * and ExciseDetRemove adjust one array slot as a product row is added or removed, and TaxGridFill
 * and ExciseGridFill redraw the summary grids from the arrays. The remaining handlers drive
 * keyboard selection of the party, company and product.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace DRATAVIO
{
    public partial class frmPurReturnManual : Form ,ICommon
    {
        /// <summary>
        /// Challan number that OpenPurRet stores just before calling fillModyPRGridChallan, which
        /// reads it in its query.
        /// </summary>
        private string PurRetChallanNo;
        /// <summary>
        /// Rebuilds dgv1 from the challan detail rows, one grid row per result row in PrcSerial
        /// order, copying columns by position. Stock rate, cost and maker come from the matching
        /// product ledger entry.
        /// </summary>
        private void fillModyPRGridChallan()
        {
            // The select list is read by index below. Columns 0–21 feed the visible cells, and
            // columns 22–25 (product, store, excise and tax codes) are used for lookups and the
            // ledger query.
            SQL = " Select Distinct PrcSerial, CompanyMkt, Product, Unit, PrcBatch, PrcMfg, PrcExp, PrcQty, PrcRetQty, PrcFree, PrcDisc, " +
                  " PrcMRP, PrcRate, PrcAmount, ExciseName, PrcExciseAmt, TaxName, PrcTaxAmt, PrcRemark1, PrcRemark2, PrcAmtOnExc, PrcAmtOnTax, " +
                  " PrcPrdCode, PrcStoreCode, PrcExcCode, PrcTaxCode from tPurReturnChallanDetail Join V_ProMas on tPurReturnChallanDetail.PrcPrdCode=V_ProMas.PrdCode " +
                  "  Where PrcPurRetNo='" + EscapeSqlLiteral(PurRetChallanNo) + "' and tPurReturnChallanDetail.CompId='" + GeneralClass.CompID + "' " +
                  " and tPurReturnChallanDetail.FnYrCode='" + GeneralClass.FnYrCode + "' Order By PrcSerial ";

            DataTable DTPurRetCh = SelectionQuery(SQL);
            // Rows are addressed as dgv1.Rows[i] right after Rows.Add(), which only lines up
            // because OpenPurRet has cleared dgv1 first.
            for (int i = 0; i < DTPurRetCh.Rows.Count; i++)
            {
                dgv1.Rows.Add();
                dgv1.Rows[i].Cells[0].Value = DTPurRetCh.Rows[i][0];
                dgv1.Rows[i].Cells[1].Value = DTPurRetCh.Rows[i][1].ToString();
                dgv1.Rows[i].Cells[2].Value = DTPurRetCh.Rows[i][2].ToString();
                dgv1.Rows[i].Cells[3].Value = DTPurRetCh.Rows[i][3].ToString();
                dgv1.Rows[i].Cells[4].Value = DTPurRetCh.Rows[i][4];
                // Mfg and expiry dates are shown as month/year without padding, so 15 March 2023
                // becomes "3/2023".
                DateTime date1 = Convert.ToDateTime(DTPurRetCh.Rows[i][5]);
                dgv1.Rows[i].Cells[5].Value = date1.Month + "/" + date1.Year;
                DateTime date2 = Convert.ToDateTime(DTPurRetCh.Rows[i][6]);
                dgv1.Rows[i].Cells[6].Value = date2.Month + "/" + date2.Year;
                dgv1.Rows[i].Cells[7].Value = DTPurRetCh.Rows[i][7];
                dgv1.Rows[i].Cells[8].Value = DTPurRetCh.Rows[i][8];
                dgv1.Rows[i].Cells[9].Value = DTPurRetCh.Rows[i][9];
                dgv1.Rows[i].Cells[10].Value = DTPurRetCh.Rows[i][10];
                dgv1.Rows[i].Cells[11].Value = DTPurRetCh.Rows[i][11];
                dgv1.Rows[i].Cells[12].Value = DTPurRetCh.Rows[i][12];
                dgv1.Rows[i].Cells[13].Value = DTPurRetCh.Rows[i][13];
                dgv1.Rows[i].Cells[14].Value = DTPurRetCh.Rows[i][14];
                dgv1.Rows[i].Cells[15].Value = DTPurRetCh.Rows[i][15];
                dgv1.Rows[i].Cells[16].Value = DTPurRetCh.Rows[i][16];
                // When tax is set per product ("PROD"), the excise and tax name cells are replaced
                // by names looked up from the stored codes instead of the joined names.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    dgv1.Rows[i].Cells[14].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + EscapeSqlLiteral(DTPurRetCh.Rows[i]["PrcExcCode"].ToString()) + "'", "mExcise");
                    dgv1.Rows[i].Cells[16].Value = GeneralClass.FindCode("Select TaxName from mTax Where TaxCode='" + EscapeSqlLiteral(DTPurRetCh.Rows[i]["PrcTaxCode"].ToString()) + "'", "mTax");
                }
                // From cell 18 the mapping shifts: cell 18 takes column 22 (product code), and
                // cells 19–22 take columns 18–21 (the two remarks and the two "amount on" values).
                dgv1.Rows[i].Cells[17].Value = DTPurRetCh.Rows[i][17];
                dgv1.Rows[i].Cells[18].Value = DTPurRetCh.Rows[i][22];
                dgv1.Rows[i].Cells[19].Value = DTPurRetCh.Rows[i][18];
                dgv1.Rows[i].Cells[20].Value = DTPurRetCh.Rows[i][19];
                dgv1.Rows[i].Cells[21].Value = DTPurRetCh.Rows[i][20];
                dgv1.Rows[i].Cells[22].Value = DTPurRetCh.Rows[i][21];
                // The store cell shows the store name found from the stored store code.
                dgv1.Rows[i].Cells[23].Value = GeneralClass.FindCode("Select Store From mStore Where StorCode='" + EscapeSqlLiteral(DTPurRetCh.Rows[i][23]) + "'", "mStore");
                // The purchase rate, cost and maker come back as the challan's own stock rows hold
                // them, so that Modify writes them again.
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(" Select PrdlPurRate, PrdlCost, PrdlMfgBy from tProductLedger Where PrdlTranNo=? and PrdlPrdCode=? and PrdlBatchNo=? and CompId=? and FnYrCode=? ", GeneralClass.con);
                // The transaction number is the first selected cell of dgvList, not
                // PurRetChallanNo, so the row picked in the list is what ties the ledger rows to
                // this challan. Rows[0] below needs a ledger entry for every product and batch.
                SetCommandParameters(cmd, dgvList.SelectedCells[0].Value.ToString(), DTPurRetCh.Rows[i][22], DTPurRetCh.Rows[i][4], GeneralClass.CompID, GeneralClass.FnYrCode);
                DataTable dtCost = new DataTable();
                new System.Data.OleDb.OleDbDataAdapter(cmd).Fill(dtCost);
                dgv1.Rows[i].Cells["DcPurRate"].Value = dtCost.Rows[0][0];
                dgv1.Rows[i].Cells["DcPurCost"].Value = dtCost.Rows[0][1];
                dgv1.Rows[i].Cells["DcPurMfgBy"].Value = dtCost.Rows[0][2];
            }

        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b. Convert.ToString turns null into an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// Loads the purchase tax masters into dtTaxMasters and both tax combos, then builds Taxes
        /// with one zeroed slot per combo item.
        /// </summary>
        private void fillTax()
        {
            // Only the exact string "False" skips the company filter; any other value, such as
            // "false", limits the masters to the current CompId. Names are ordered descending.
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST, " +
                                 " CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Purchase' Order by TaxName desc";
            else SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST, " +
                       " CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Purchase' and CompId='" + GeneralClass.CompID + "' Order by " +
                       " TaxName desc";

            dtTaxMasters = SelectionQuery(SQL);
            cbTax.Items.Clear();
            cbProductTax.Items.Clear();
            for (int i = 0; i < dtTaxMasters.Rows.Count; i++)
            {
                // Under the VAT pattern only names containing "VAT" are kept, otherwise only names
                // containing "GST". A master matching neither gets no combo entry and no Taxes
                // slot.
                if (GeneralClass.TaxPattern == "VAT")
                {
                    if (dtTaxMasters.Rows[i][0].ToString().Contains("VAT"))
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
                    }
                }
            }
            //Fill Array
            NoOfTaxes = cbTax.Items.Count;
            //Element 0 = Tax Name, Element 1 = Tax Amt, Element2 = Tayble Amount
            Taxes = new string[NoOfTaxes, 3];
            // Taxes rows follow cbTax's item order, not dtTaxMasters' row order, so a Taxes index
            // cannot be used to read dtTaxMasters.
            for (int i = 0; i < NoOfTaxes; i++)
            {
                Taxes[i, 0] = cbTax.Items[i].ToString(); Taxes[i, 1] = "0"; Taxes[i, 2] = "0";
            }
        }
        /// <summary>
        /// Updates the Taxes slot named by cbProductTax after row rownotax has been entered. The
        /// slot ends up holding the rounded totals of DcTaxAmtt (tax) and DcTaxAmt (taxable) over
        /// every grid row that carries that tax. rownotax must be set by the caller.
        /// </summary>
        private void TaxDetails()
        {
            decimal TaxTotAmt = 0,
                TaxTotAmtable = 0;
            decimal TaxAmt = 0;
            int i = 0;
            for (; i < NoOfTaxes; i++)
            {

                // Both names are trimmed before comparing. Only the first matching slot is
                // handled, because of the break below.
                if (Taxes[i, 0].ToString().Trim().Equals(cbProductTax.Text.Trim()))
                {
                    Taxes[i, 1] = (Convert.ToDecimal(Taxes[i, 1]) + Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcTaxAmtt"].Value)).ToString();
                    Taxes[i, 2] = (Convert.ToDecimal(Taxes[i, 2]) + Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcTaxAmt"].Value)).ToString();
                    // Re-sums the whole grid rather than trusting the running value, stopping
                    // before the grid's last row.
                    for (int j = 0; j < dgv1.Rows.Count - 1; j++)
                    {
                        if (Taxes[i, 0].ToString().Trim().Equals(dgv1.Rows[j].Cells["DcTax"].Value.ToString().Trim()))
                        {
                            TaxTotAmt += Convert.ToDecimal(dgv1.Rows[j].Cells["DcTaxAmtt"].Value);
                            TaxTotAmtable += Convert.ToDecimal(dgv1.Rows[j].Cells["DcTaxAmt"].Value);
                        }
                    }
                    break;
                }
            }
            // i is below NoOfTaxes only when a slot matched. With no match, Taxes is left
            // untouched. Rounding is banker's: a sum of 10.125 + 4.5 = 14.625 is stored as
            // "14.62".
            if (i < NoOfTaxes)
            {
                Taxes[i, 1] = Math.Round(TaxTotAmt, 2).ToString();
                Taxes[i, 2] = Math.Round(TaxTotAmtable, 2).ToString();
            }
        }
        /// <summary>
        /// Takes the current dgv1 row's amounts out of the Taxes slot named in its cell 16 before
        /// that row is removed or changed. If no other row uses the same tax, the slot is cleared
        /// to zero.
        /// </summary>
        private void TaxDetRemove()
        {
            rownotax = dgv1.CurrentRow.Index;
            // Walks every slot backwards and subtracts in float: cell 22 from the tax amount and
            // cell 17 from the taxable amount. The slot's stored name is compared untrimmed
            // against the trimmed cell text.
            for (int i = NoOfTaxes - 1; i >= 0; i--)
            {
                rownotax = dgv1.CurrentRow.Index;
                if (Taxes[i, 0].ToString().CompareTo(dgv1.Rows[rownotax].Cells[16].Value.ToString().Trim()) == 0)
                {
                    Taxes[i, 1] = (Convert.ToSingle(Taxes[i, 1]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[22].Value)).ToString();
                    Taxes[i, 2] = (Convert.ToSingle(Taxes[i, 2]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[17].Value)).ToString();
                }
            }
            // Looks for another row, other than the current one and the grid's last row, that
            // carries the same tax name.
            bool CheckDup = false;
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                if (i == rownotax) continue;
                if (dgv1.Rows[rownotax].Cells[16].Value.ToString().Trim().Equals(dgv1.Rows[i].Cells[16].Value.ToString().Trim()))
                {
                    CheckDup = true; break;
                }
            }
            // With no other row on this tax, the slot is set to "0" outright, so TaxGridFill,
            // which lists only slots above zero, drops it even if the float subtraction left a
            // small remainder. This is done only when dgvTaxDetails already shows that tax.
            if (!CheckDup)
            {
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    if (dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim().Equals(dgv1.Rows[rownotax].Cells[16].Value.ToString().Trim()))
                    {
                        for (int j = 0; j < NoOfTaxes; j++)
                        {
                            if (Taxes[j, 0].ToString().Trim().Equals(dgv1.Rows[rownotax].Cells[16].Value.ToString().Trim()))
                            {
                                Taxes[j, 1] = "0";
                                Taxes[j, 2] = "0";
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Redraws dgvTaxDetails from Taxes, one row per tax whose amount is above zero, in Taxes
        /// order. TaxNo ends as the count of rows added.
        /// </summary>
        private void TaxGridFill()
        {
            if (dgvTaxDetails.Rows.Count > 1)
            {
                // Removes rows from the second-to-last down to the first, leaving the last row in
                // place. Going backwards keeps the indices of rows still to be removed from
                // shifting.
                for (int i = (dgvTaxDetails.Rows.Count - 2); i >= 0; i--)
                {
                    dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                }
            }
            TaxNo = 0;
            // Slots at zero or below are not shown. A slot pushed negative by TaxDetRemove
            // disappears from the grid but keeps its value.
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
        /// <summary>
        /// Loads every excise master into dtExcMasters and both excise combos, then builds Excises
        /// with one zeroed slot per master. Unlike fillTax, no name filter applies.
        /// </summary>
        private void fillExcise()
        {
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Order by ExciseName";
            else SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Where CompId='" + GeneralClass.CompID + "' Order by ExciseName";

            dtExcMasters = SelectionQuery(SQL);   
            cbExcise.Items.Clear();
            cbProductExcise.Items.Clear();
            for (int i = 0; i < dtExcMasters.Rows.Count; i++)
            {
                cbExcise.Items.Add(dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
                cbProductExcise.Items.Add(dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
            }
            //Fill Array
            NoOfExcise = dtExcMasters.Rows.Count;
            //Element 0 = Tax Name, Element 1 = Tax Amt, Element2 = Tayble Amount
            Excises = new string[NoOfExcise, 3];
            // Every master row is added to cbExcise, so Excises, cbExcise and dtExcMasters share
            // the same order, ascending by name.
            for (int i = 0; i < NoOfExcise; i++)
            {
                Excises[i, 0] = cbExcise.Items[i].ToString();
                Excises[i, 1] = "0";
                Excises[i, 2] = "0";
            }
        }
        /// <summary>
        /// Adds row rownoexc's cell 21 to the amount and cell 15 to the taxable amount of the
        /// matching excise slot. Unlike TaxDetails, this is a plain running add in float with no
        /// re-sum or rounding, and rownoexc must be set by the caller.
        /// </summary>
        private void ExciseDetails()
        {
            for (int i = 0; i < NoOfExcise; i++)
            {
                // Only the excise whose name equals the selected name is raised.
                if (Excises[i, 0].Equals(cbProductExcise.Text.Trim()))
                {
                    Excises[i, 1] = (Convert.ToSingle(Excises[i, 1]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells[21].Value)).ToString();
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells[15].Value)).ToString();
                }
            }
        }
        /// <summary>
        /// Subtracts the current row's cells 21 and 15 from the slot named in its cell 14. There is
        /// no zeroing step when the last row using that excise goes, so a float remainder can stay
        /// in the slot.
        /// </summary>
        private void ExciseDetRemove()
        {
            for (int i = NoOfExcise - 1; i >= 0; i--)
            {
                rownoexc = dgv1.CurrentRow.Index;
                if (Excises[i, 0].ToString().CompareTo(dgv1.Rows[rownoexc].Cells[14].Value.ToString().Trim()) == 0)
                {
                    Excises[i, 1] = (Convert.ToSingle(Excises[i, 1]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[21].Value)).ToString();
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[15].Value)).ToString();
                }
            }
        }
        /// <summary>
        /// Redraws dgvExciseDetails from Excises in the same way TaxGridFill redraws the tax grid:
        /// all rows but the last are removed, then one row is added per slot above zero.
        /// </summary>
        private void ExciseGridFill()
        {
            if (dgvExciseDetails.Rows.Count > 1)
            {
                for (int i = (dgvExciseDetails.Rows.Count - 2); i >= 0; i--)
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

        /// <summary>
        /// Enter in the grand total box saves a new return, or modifies when StatusCheck is true,
        /// which OpenPurRet sets.
        /// </summary>
        private void txtGrand_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (this.StatusCheck == false) SAVE(); else MODIFY();
            }
        }
        /// <summary>
        /// Opens return BlNo for modification. It picks the regular tables for purchase type index
        /// 0 and the challan tables otherwise, then adds the saved tax and excise totals.
        /// </summary>
        private void OpenPurRet(string BlNo)
        {
            // All five grids are cleared first because every fill here writes rows by index
            // starting at 0.
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
            dgvExciseDetails.Rows.Clear();
            dgvDuesList.Rows.Clear();
            dgvDueAdjustList.Rows.Clear();
            // StatusCheck true routes Enter on the grand total to MODIFY. The purchase type combo
            // is locked so the table choice made here stays valid.
            this.StatusCheck = true;            
            cbPurcType.Enabled = false;
            if (cbPurcType.SelectedIndex == 0)
            {
                fillPurReturn(BlNo);
                fillModyPRGrid(BlNo);
                BalType = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + EscapeSqlLiteral(this.CodeParty) + "' ", "mLedger");
                // Only a party whose balance type is "Bill By Bill" gets its saved bill
                // adjustments listed. Each is shown as a debit ("Dr") against the matching
                // invoice.
                if (BalType.CompareTo("Bill By Bill") == 0)
                {
                    SQL = " Select PlaRefType, PlaInvoiceNo, PlaInvoiceDate, PlaDebit from tParLedgBillAdjust Where PlaTranNo='" + EscapeSqlLiteral(BlNo) + "' and " +
                          " PlaTranType='Purchase Return' and CompId='" + GeneralClass.CompID + "' order by PlaSerial ";
                    DataTable DTBillAdjust = new DataTable();
                    DTBillAdjust = SelectionQuery(SQL);
                    if (DTBillAdjust.Rows.Count > 0)
                    {
                        for (int i = 0; i < DTBillAdjust.Rows.Count; i++)
                        {
                            dgvDueAdjustList.Rows.Add();
                            dgvDueAdjustList.Rows[i].Cells[0].Value = DTBillAdjust.Rows[i][0].ToString().Trim();
                            dgvDueAdjustList.Rows[i].Cells[1].Value = DTBillAdjust.Rows[i][1].ToString();
                            // The stored invoice date is shown as day/month/year, for example
                            // 05/03/2023.
                            dgvDueAdjustList.Rows[i].Cells[2].Value = Convert.ToDateTime(DTBillAdjust.Rows[i][2]).ToString("dd/MM/yyyy");
                            dgvDueAdjustList.Rows[i].Cells[3].Value = DTBillAdjust.Rows[i][3].ToString();
                            dgvDueAdjustList.Rows[i].Cells[4].Value = "Dr";
                        }
                    }
                    else dgvDueAdjustList.Rows.Add();
                }
            }
            else
            {
                // Must be set before fillModyPRGridChallan, whose query reads PurRetChallanNo.
                PurRetChallanNo = BlNo;
                fillPurReturnChallan();
                fillModyPRGridChallan();
            }
            // Runs for both purchase types. The saved amounts land in Taxes and Excises only if
            // fillTax and fillExcise have already built them.
            fillTaxGrid(BlNo);
            fillExciseGrid(BlNo);
            dgvList.Visible = false;
            txtParty.Focus();
            pnlLedger.Visible = false;
        }
        /// <summary>
        /// Opens the return whose number is in the first cell of the row double-clicked in the
        /// list.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.OpenPurRet(dgvList.CurrentRow.Cells[0].Value.ToString());
        }
        /// <summary>
        /// Lists the saved tax totals of return BlNo in dgvTaxDetails and overwrites the matching
        /// Taxes slots with them, so later add and remove steps adjust from the saved figures. It
        /// reads the challan table when the purchase type index is not 0.
        /// </summary>
        private void fillTaxGrid(string BlNo)
        {
            try
            {
                if (cbPurcType.SelectedIndex == 0)
                    SQL = " Select * from tTaxPurRet where PrtPurRetNo='" + EscapeSqlLiteral(BlNo) + "' and CompId='" + GeneralClass.CompID + "' "+
                        " and FnYrCode='" + GeneralClass.FnYrCode + "' order by PrtTaxSerial";
                else
                    SQL = " Select * from tTaxPurRetCh where PrcPurRetNo='" + EscapeSqlLiteral(BlNo) + "' and CompId='" + GeneralClass.CompID + "' " +
                        " and FnYrCode='" + GeneralClass.FnYrCode + "' order by PrcTaxSerial";

                DataTable DTTax = new DataTable();
                DTTax = SelectionQuery(SQL);
                // Columns are read by position: 3 is the tax code, 4 the tax amount and 5 the
                // taxable amount. rowcount keeps the number of saved tax rows.
                rowcount = DTTax.Rows.Count;
                for (int i = 0; i < DTTax.Rows.Count; i++)
                {
                    dgvTaxDetails.Rows.Add();
                    dgvTaxDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select TaxName from mTax Where TaxCode='" + EscapeSqlLiteral(DTTax.Rows[i][3]) + "'", "mTax");
                    dgvTaxDetails.Rows[i].Cells[1].Value = DTTax.Rows[i][4];
                    dgvTaxDetails.Rows[i].Cells[2].Value = DTTax.Rows[i][5];                    
                    // A saved tax whose name has no Taxes slot, such as one left out by fillTax's
                    // VAT/GST filter, still shows in the grid but adds nothing to Taxes.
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
                // Any failure shows its message and leaves whatever rows were added before it.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same as fillTaxGrid but for excise: it fills dgvExciseDetails and the Excises slots from
        /// the excise tables.
        /// </summary>
        private void fillExciseGrid(string BlNo)
        {
            try
            {
                if (cbPurcType.SelectedIndex == 0)
                    SQL = " Select * from tExcPurRet where PrtPurRetNo='" + EscapeSqlLiteral(BlNo) + "' and CompId='" + GeneralClass.CompID + "' " +
                        " and FnYrCode='" + GeneralClass.FnYrCode + "' order by PrtExcSerial";
                else
                    SQL = " Select * from tExcPurRetCh where PrcPurRetNo='" + EscapeSqlLiteral(BlNo) + "' and CompId='" + GeneralClass.CompID + "' " +
                        " and FnYrCode='" + GeneralClass.FnYrCode + "' order by PrcExcSerial";

                DataTable DTExc = new DataTable();
                DTExc = SelectionQuery(SQL);
                rowcount = DTExc.Rows.Count;
                for (int i = 0; i < DTExc.Rows.Count; i++)
                {
                    dgvExciseDetails.Rows.Add();
                    dgvExciseDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + EscapeSqlLiteral(DTExc.Rows[i][3]) + "'", "mExcise");
                    dgvExciseDetails.Rows[i].Cells[1].Value = DTExc.Rows[i][4];
                    dgvExciseDetails.Rows[i].Cells[2].Value = DTExc.Rows[i][5];                    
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
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message);
            }
        }
        private void txtDiscountPer_Leave(object sender, EventArgs e)
        {
            // Leaving the discount percent box recalculates the discount and the grand total.
            DiscCalc();
        }
        /// <summary>
        /// Bill discount is the total times the percent over 100. For example, 1000 at 5% gives 50.
        /// Grand is the total less the discount, plus freight, other, misc, round, tax and excise.
        /// With freight 20, tax 47.5 and the rest 0, that gives 1017.5.
        /// </summary>
        private void DiscCalc()
        {
            try
            {
                txtDiscountBill.Text = (Convert.ToSingle(txtTotalAmount.Text) * Convert.ToSingle(txtDiscountPer.Text) / 100).ToString();
                // Grand is reset first, so if any box fails to parse, the total shows 0.00 rather
                // than a stale figure.
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text)
                         + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) +
                         Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                // Excise, grand and tax are each rounded to two places through float before being
                // written back.
                float Exc = Convert.ToSingle(txtExcise.Text);
                Exc = (float)Math.Round(Exc, 2);
                float Total = Convert.ToSingle(txtGrand.Text);
                Total = (float)Math.Round(Total, 2);
                txtExcise.Text = Exc.ToString();
                txtGrand.Text = Total.ToString();
                float TaxAmt = Convert.ToSingle(txtTax.Text);
                TaxAmt = (float)Math.Round(TaxAmt, 2);
                txtTax.Text = TaxAmt.ToString();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }
        /// <summary>
        /// Under bill-level tax ("BILL"), picking an excise sets its percent and charges it on the
        /// total less the discount, then rebuilds the grand total.
        /// </summary>
        private void cbExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + cbExcise.Text.Replace("'", "''") + "'", "mExcise");
                // For example, 12% on 1000 − 50 gives 114.
                txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) / 100).ToString();
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text)
                            + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) +
                            Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float Exc = Convert.ToSingle(txtExcise.Text);
                Exc = (float)Math.Round(Exc, 2);
                float Total = Convert.ToSingle(txtGrand.Text);
                Total = (float)Math.Round(Total, 2);
                txtExcise.Text = Exc.ToString();
                txtGrand.Text = Total.ToString();
            }
        }
        /// <summary>
        /// Rebuilds the grand total from the amount boxes and rounds it to two places. Any parse
        /// failure shows "Grand Total Calc Error".
        /// </summary>
        private void GrandCalc()
        {
            try
            {
                txtGrand.Text = "0.00";
                // For the "Tyre" sub-type, the other-charges box is subtracted instead of added.
                // With a total of 1000 and other 30, the tyre grand total is 60 lower than the
                // normal one.
                if (GeneralClass.CompSubType != "Tyre")
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text)
                             + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) +
                             Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                else
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)
                             -Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) +
                             Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float Total = Convert.ToSingle(txtGrand.Text);
                Total = (float)Math.Round(Total, 2);
                txtGrand.Text = Total.ToString();
            }
            catch (Exception)
            {
                MessageBox.Show("Grand Total Calc Error");
            }
        }
        /// <summary>
        /// Under bill-level tax ("BILL"), picking a tax sets its percent and charges it on the
        /// total less the discount plus the current excise, then rebuilds the grand total.
        /// </summary>
        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");
                // Tax uses whatever excise is in the box at that moment. For example, 5% on 1000 −
                // 50 + 114 gives 53.2. Picking the excise after the tax does not recompute the
                // tax.
                txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) +
                            Convert.ToDecimal(txtExcise.Text)) / 100).ToString();
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text)
                              + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) +
                              Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float TaxAmt = Convert.ToSingle(txtTax.Text);
                TaxAmt = (float)Math.Round(TaxAmt, 2);
                float Total = Convert.ToSingle(txtGrand.Text);
                Total = (float)Math.Round(Total, 2);
                txtTax.Text = TaxAmt.ToString();
                txtGrand.Text = Total.ToString();
            }
        }

        /// <summary>
        /// Closes the bill details panel and moves on to the challan number.
        /// </summary>
        private void btnBillDetails_Click(object sender, EventArgs e)
        {
            pnlBillDetails.Visible = false;
            txtChallanNo.Focus();
        }

        /// <summary>
        /// Down moves into the party list, F2 opens the ledger master as a child of the same MDI
        /// parent, and F7 sets AllLedgerSelect.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down) dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger frmL = new frmLedger(); frmL.MdiParent = this.MdiParent; frmL.Show();
            }
            else if (e.KeyData == Keys.F7) AllLedgerSelect = true;
        }

        /// <summary>
        /// Shows the entered party row's cells 5, 1, 2 and 6 in the details box, and cells 5, 6 and
        /// 7 in the address, mobile and TIN labels.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is skipped, since there is no data row to read.
            if (e.RowIndex < 0) return;
            Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
            
            rtbPartyDetails.Text = "";
            rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
            rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
            rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";
            lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
            lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
            lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();
        }

        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // In a DataGridView, Enter has already moved the current row down by the time
                // KeyPress runs, so the row above is the one that was chosen.
                int i = dgvPartyDetails.CurrentRow.Index - 1;
                Pname = dgvPartyDetails.Rows[i].Cells[0].Value.ToString();
                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                cbPurcType.Focus();
                // The party code is found by party name, so it depends on the name in the box
                // matching a ledger's Party value.
                this.CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
            }
        }

        /// <summary>
        /// Escape returns to the party box and hides the list, F2 opens the ledger master, F4 opens
        /// the party ledger for the current row, and F7 sets AllLedgerSelect.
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
                frmLedger frmL = new frmLedger(); frmL.MdiParent = this.MdiParent; frmL.Show();
            }
            else if (e.KeyData == Keys.F4)
            {
                // With no rows there is no current party to open.
                if (dgvPartyDetails.Rows.Count < 1) return;
                frmPartyLedger frmL = new frmPartyLedger();
                frmL.MdiParent = this.MdiParent;
                DateTime st = GeneralClass.FinYrSt;
                // The end date is today with the time dropped, built as year-month-day and parsed
                // back. The range starts at the financial year start.
                string edt = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day;
                frmL.Show();
                frmL.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(), st, Convert.ToDateTime(edt));
            }
            else if (e.KeyData == Keys.F7) AllLedgerSelect = true;
        }

        /// <summary>
        /// Entering the company combo opens its list and selects the first item.
        /// </summary>
        private void cbCompany_Enter(object sender, EventArgs e)
        {
            cbCompany.DroppedDown = true;
            cbCompany.SelectedIndex = 0;
        }

        /// <summary>
        /// Setting a space and then an empty string raises TextChanged even when the box was
        /// already empty, which a plain assignment of "" would not.
        /// </summary>
        private void txtProduct_Enter(object sender, EventArgs e)
        {
            if (txtProduct.Text.Trim() == "")
            {
                txtProduct.Text = " ";
                txtProduct.Text = "";
            }
        }

        /// <summary>
        /// Enter builds the product text from PrdName and the pack size label. If both are empty,
        /// only " - " remains, which trims to "-" and is rejected; otherwise the batch list is
        /// filled and focused.
        /// </summary>
        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtProduct.Text = PrdName + " - " + lblPackSize.Text;
                if (txtProduct.Text.Trim() == "" || txtProduct.Text.Trim() == "-")
                {
                    MessageBox.Show("You Have Not Selected Any Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtProduct.Focus();
                }
                else
                {
                    dgvProductDetails.Visible = false;
                    if (txtProduct.Text != "") { dgvBatchDetails.Visible = true; fillBatch(); } else dgvBatchDetails.Visible = false;
                    dgvBatchDetails.Focus();
                }
            }
        }

        /// <summary>
        /// Down moves into the product list, F2 opens the product master as a child of the same MDI
        /// parent, and Escape clears flag.
        /// </summary>
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down) dgvProductDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                new frmProductMaster() { MdiParent = this.MdiParent }.Show();
            }
            else if (e.KeyData == Keys.Escape) flag = false;
        }
    }
}
