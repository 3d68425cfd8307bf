/*
 * Handles the line-item grid, the tax summary, party lookup and Enter-key movement on the general
 * purchase form. fillModifiedGrid and fillTaxGrid load a saved bill into dgv1 and dgvTaxDetails,
 * and fillTaxGrid also updates matching entries of the shared Taxes array. Typing in txtParty
 * searches ledgers into dgvPartyDetails. Moving through that grid sets Pname, and Enter in the
 * grid or the box copies the chosen party back and fills CodeParty. The KeyDown handlers move
 * focus field by field with Enter. The chain for each product line ends in ProductAddModify, and
 * the chain for the bill ends in GrandCalc and then SAVE or MODIFY, chosen by StatusCheck.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmTptPurchaseGeneral : Form, ICommon
    {
        /// <summary>
        /// Appends one dgv1 row per stored detail line of bill BlNo, filtered by the current CompID
        /// and FnYrCode. Rows are written by index i from 0, so dgv1 must be empty first, or the
        /// values land in rows that are already there. Every value is stored as its string form.
        /// </summary>
        private void fillModifiedGrid(string BlNo)
        {
            // Product, tax and store use inner joins, so a detail line whose code has no master
            // row is not returned. The maker uses a left join, so a line with no maker is still
            // shown, with an empty DcMfgBy. Product is shown as "Product - PackSize", the same
            // text cbProduct_SelectedIndexChanged matches on.
            SQL = " Select Product + ' - ' + PackSize as Product, ThrgSerialNo, ThrgMeter, ThrgRate, ThrgRemarks, ThrgPrdCode, ThrgQty, ThrgAmount,    ThrgDisc1Per, ThrgDisc2Per, ThrgDisc3Per, ThrgDiscInRs, TaxName, ThrgTaxOnAmt, ThrgTaxAmt, ThrgCessAmt, ThrgRemarks2, CompanyMfg, Store  from tptPurchaseGenDetail  Join mProduct on tptPurchaseGenDetail.ThrgPrdCode=mProduct.PrdCode  Join mTax on tptPurchaseGenDetail.ThrgTaxCode=mTax.TaxCode   Join mStore on tptPurchaseGenDetail.ThrgStoreCode=mStore.StorCode   Left Join mCompanyMfg on tptPurchaseGenDetail.ThrgMfgByCode=mCompanyMfg.ComMfgCode  Where tptPurchaseGenDetail.ThrgPurRecvNo='" + BlNo.Replace("'", "''") + "' and tptPurchaseGenDetail.CompId='" + GeneralClass.CompID + "' and tptPurchaseGenDetail.FnYrCode='" + GeneralClass.FnYrCode + "' ";

            DataTable DT = GeneralClass.SelectionQuery(SQL);
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                dgv1.Rows.Add();
                // DcSr is a 1-based running number, so the third row gets "3".
                dgv1.Rows[i].Cells["DcSr"].Value = (i + 1).ToString();
                dgv1.Rows[i].Cells["DcProduct"].Value = DT.Rows[i]["Product"].ToString();
                dgv1.Rows[i].Cells["DcSerialNo"].Value = DT.Rows[i]["ThrgSerialNo"].ToString();
                dgv1.Rows[i].Cells["DcMeter"].Value = DT.Rows[i]["ThrgMeter"].ToString();
                dgv1.Rows[i].Cells["DcRate"].Value = DT.Rows[i]["ThrgRate"].ToString();
                dgv1.Rows[i].Cells["DcProdRemark1"].Value = DT.Rows[i]["ThrgRemarks"].ToString();
                dgv1.Rows[i].Cells["DcPrdCode"].Value = DT.Rows[i]["ThrgPrdCode"].ToString();
                dgv1.Rows[i].Cells["DcQty"].Value = DT.Rows[i]["ThrgQty"].ToString();
                dgv1.Rows[i].Cells["DcAmount"].Value = DT.Rows[i]["ThrgAmount"].ToString();
                dgv1.Rows[i].Cells["DcDisc1"].Value = DT.Rows[i]["ThrgDisc1Per"].ToString();
                dgv1.Rows[i].Cells["DcDisc2"].Value = DT.Rows[i]["ThrgDisc2Per"].ToString();
                dgv1.Rows[i].Cells["DcDisc3"].Value = DT.Rows[i]["ThrgDisc3Per"].ToString();
                dgv1.Rows[i].Cells["DcDiscInRs"].Value = DT.Rows[i]["ThrgDiscInRs"].ToString();
                dgv1.Rows[i].Cells["DcTax"].Value = DT.Rows[i]["TaxName"].ToString();
                dgv1.Rows[i].Cells["DcTaxOnAmt"].Value = DT.Rows[i]["ThrgTaxOnAmt"].ToString();
                dgv1.Rows[i].Cells["DcTaxAmt"].Value = DT.Rows[i]["ThrgTaxAmt"].ToString();
                dgv1.Rows[i].Cells["DcCessAmt"].Value = DT.Rows[i]["ThrgCessAmt"].ToString();
                dgv1.Rows[i].Cells["DcProdRemark2"].Value = DT.Rows[i]["ThrgRemarks2"].ToString();
                dgv1.Rows[i].Cells["DcMfgBy"].Value = DT.Rows[i]["CompanyMfg"].ToString();
                dgv1.Rows[i].Cells["DcStore"].Value = DT.Rows[i]["Store"].ToString();
            }
        }

        /// <summary>
        /// Rebuilds dgvTaxDetails from the tax rows saved for BlNo, in PurTaxSerial order, and
        /// records the row count in rowcount. Any exception is shown in a message box, and the rows
        /// added before it stay in the grid.
        /// </summary>
        private void fillTaxGrid(string BlNo)
        {
            dgvTaxDetails.Rows.Clear();
            try
            {
                SQL = " Select TaxName, PurTaxAmount, PurTaxTax, PurTaxCess from tTaxPur join mTax on tTaxPur.PurTaxCode=mTax.TaxCode  Where PurTaxInwardNo='" + BlNo.Replace("'", "''") + "' Order by PurTaxSerial ";
                DataTable DT = GeneralClass.SelectionQuery(SQL);
                rowcount = DT.Rows.Count;
                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    dgvTaxDetails.Rows.Add();
                    dgvTaxDetails.Rows[i].Cells[0].Value = DT.Rows[i][0].ToString();
                    dgvTaxDetails.Rows[i].Cells[1].Value = DT.Rows[i][1];
                    dgvTaxDetails.Rows[i].Cells[2].Value = DT.Rows[i][2];
                    // The fourth query column (cess) goes to grid column 4, and column 3 is not
                    // set here.
                    dgvTaxDetails.Rows[i].Cells[4].Value = DT.Rows[i][3];
                    // Each Taxes entry whose name column equals this row's tax name gets this
                    // row's amount and tax, as strings. Entries with no matching row keep their
                    // previous values, and a row whose name is not in Taxes changes nothing.
                    for (int k = 0; k < NoOfTaxes; k++)
                    {
                        if (Taxes[k, 0].CompareTo(dgvTaxDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                        {
                            Taxes[k, 0] = dgvTaxDetails.Rows[i].Cells[0].Value.ToString();
                            Taxes[k, 1] = dgvTaxDetails.Rows[i].Cells[1].Value.ToString();
                            Taxes[k, 2] = dgvTaxDetails.Rows[i].Cells[2].Value.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #region Validation
        /// <summary>
        /// Lets a numeric box take only control keys, digits and one decimal point, with at most
        /// two digits after the point. Example: with "12.34" and the caret at the end, the point
        /// sits before the caret and the decimal part is 2 long, so a digit is refused. With the
        /// caret before the point, the same digit is allowed. Control keys such as Backspace are
        /// never blocked.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;
            string textEntered = (sender as TextBox).Text;
            string[] splittedText = textEntered.Split('.');
            int selectionStartIndex = (sender as TextBox).SelectionStart;
            if (!char.IsControl(e.KeyChar)
                && textEntered.IndexOf('.') < selectionStartIndex
                && splittedText.Length > 1
                && splittedText[1].Length == 2)
            {
                e.Handled = true;
            }
        }
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox txtbox = sender as TextBox;
            txtbox.Name = (sender as TextBox).Name;
            txtbox.Text = (sender as TextBox).Text;
            // A field that is emptied or left with a lone point is set back to "0", so later
            // Convert.ToDecimal calls on it never see an empty string.
            if (txtbox.Text.Trim() == "" || txtbox.Text.Trim() == ".")
                txtbox.Text = "0";
        } 
        #endregion

        private void frmTptPurchaseGeneral_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Loads the double-clicked dgv1 line back into the entry fields for editing. Header clicks
        /// have RowIndex -1 and are ignored.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // RowInModifyMode and RwNoForAddEdit are form fields that record that an existing
            // line, at this index, is being edited and not a new one added.
            RowInModifyMode = true;
            RwNoForAddEdit = dgv1.CurrentRow.Index;
            // The computed tax columns are not copied back into the fields; quantity, amount and
            // the fields the user enters are reloaded.
            cbProduct.Text = dgv1.Rows[e.RowIndex].Cells["DcProduct"].Value.ToString();
            txtQuantity.Text = dgv1.Rows[e.RowIndex].Cells["DcQty"].Value.ToString();
            txtAmount.Text = dgv1.Rows[e.RowIndex].Cells["DcAmount"].Value.ToString();
            txtSerialNo.Text = dgv1.Rows[e.RowIndex].Cells["DcSerialNo"].Value.ToString();
            txtMeter.Text = dgv1.Rows[e.RowIndex].Cells["DcMeter"].Value.ToString();
            txtRate.Text = dgv1.Rows[e.RowIndex].Cells["DcRate"].Value.ToString();
            txtProdRemark1.Text = dgv1.Rows[e.RowIndex].Cells["DcProdRemark1"].Value.ToString();
            txtDisc1Per.Text = dgv1.Rows[e.RowIndex].Cells["DcDisc1"].Value.ToString();
            txtDisc2Per.Text = dgv1.Rows[e.RowIndex].Cells["DcDisc2"].Value.ToString();
            txtDisc3Per.Text = dgv1.Rows[e.RowIndex].Cells["DcDisc3"].Value.ToString();
            txtDiscInRs.Text = dgv1.Rows[e.RowIndex].Cells["DcDiscInRs"].Value.ToString();
            cbProductTax.Text = dgv1.Rows[e.RowIndex].Cells["DcTax"].Value.ToString();
            txtProdRemark2.Text = dgv1.Rows[e.RowIndex].Cells["DcProdRemark2"].Value.ToString();
            cbMfgBy.Text = dgv1.Rows[e.RowIndex].Cells["DcMfgBy"].Value.ToString();
            cbStore.Text = dgv1.Rows[e.RowIndex].Cells["DcStore"].Value.ToString();
            txtSerialNo.Focus();
        }
        /// <summary>
        /// Enter saves the current line through ProductAddModify and returns to cbProduct, ready
        /// for the next line.
        /// </summary>
        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                ProductAddModify();
                cbProduct.Focus();
            }
        }
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens the bill whose number is in the first cell of the current row.
            BillOpen(dgvList.CurrentRow.Cells[0].Value.ToString());
        }
        /// <summary>
        /// Enter on the grand total saves a new bill when StatusCheck is false, and otherwise
        /// modifies the one already open.
        /// </summary>
        private void txtGrandTotal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (!StatusCheck)
                    SAVE();
                else
                    MODIFY();
            } 
        }
        
        /// <summary>
        /// Searches active ledgers whose name starts with the typed text and shows them in
        /// dgvPartyDetails. By default the search is limited to parties in the 'Sundry Creditors'
        /// group. After F7 sets AllLedgerSelect, it covers every active ledger. When
        /// JointMastersReqrd is anything other than "False", the search is also limited to the
        /// current CompID.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // If existing ledger name gets modified - it should get updated
                if (GeneralClass.PartyMastChange)
                {
                    fillLedger();
                    // The flag is cleared after one reload, so the ledger list is refreshed only
                    // once per change in the party master.
                    GeneralClass.PartyMastChange = false;
                }

                // Quotes are doubled so a name such as O'Neil stays inside the SQL string literal.
                string partyText = txtParty.Text.Replace("'", "''");
                if (!AllLedgerSelect)
                {
                    // Balance is sum(PLsTotal)+sum(PLDebit) minus sum(PLpTotal)+sum(PLCredit). A
                    // positive result is shown as "n Dr", and anything else is negated and shown
                    // as "n Cr". Example: 1200 - 800 = 400 gives "400 Dr", -300 gives "300 Cr" and
                    // 0 gives "0 Cr".
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party as PARTY, Place as PLACE, District as DISTRICT, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as BALANCE,  PlLdgCode, Address, Mobile, GSTNo, CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , LdgGstType  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas where GroupName='Sundry Creditors') and  Party like '" + partyText + "%' and LdgStatus='Active' Group by Party, Place, District, PLLdgCode, Address, Mobile, GSTNo, LdgGstType order by Party ";
                    else
                        SQL = " Select Party as PARTY, Place as PLACE, District as DISTRICT, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as BALANCE,  PlLdgCode, Address, Mobile, GSTNo, CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , LdgGstType  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas where GroupName='Sundry Creditors') and  V_ParMas.CompId='" + GeneralClass.CompID + "' and party like '" + partyText + "%' and LdgStatus='Active'  Group By Party, Place, District, PLLdgCode, Address, Mobile, GSTNo, LdgGstType Order by Party ";
                }
                else
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party as PARTY, Place as PLACE, District as DISTRICT, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as BALANCE,  PlLdgCode, Address, Mobile, GSTNo,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , LdgGstType  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party like '" + partyText + "%' and LdgStatus='Active'  Group By Party, Place, District, PLLdgCode, Address, Mobile, GSTNo, LdgGstType Order By Party ";
                    else
                        SQL = " Select Party as PARTY, Place as PLACE, District as DISTRICT, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as BALANCE,  PlLdgCode, Address, Mobile, GSTNo,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , LdgGstType  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where V_ParMas.CompId='" + GeneralClass.CompID + "' and  Party like '" + partyText + "%' and LdgStatus='Active' Group By Party, Place, District, PLLdgCode, Address, Mobile, GSTNo, LdgGstType Order By Party ";
                }
                DataTable tbl = new DataTable();
                tbl = GeneralClass.SelectionQuery(SQL);
                if (tbl.Rows.Count > 0)
                {
                    // A blank row is appended at the end of the results. dgvPartyDetails_KeyPress
                    // reads the row above CurrentRow, and this blank row lets the last real party
                    // be picked with Enter.
                    DataRow dr = tbl.NewRow();
                    tbl.Rows.InsertAt(dr, tbl.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = tbl;
                }
                else
                {
                    pnlLedger.Visible = false;
                    rtbAddress.Text = "";
                }
                // The result columns are PARTY, PLACE, DISTRICT, BALANCE, PlLdgCode, Address,
                // Mobile, GSTNo, the Dr/Cr text and LdgGstType. Columns 3 to 7 are hidden, and the
                // unnamed Dr/Cr column is titled BALANCE in their place. Any exception in this
                // method, including one from these column indexes, is discarded silently.
                dgvPartyDetails.Columns[0].Width = 540;
                dgvPartyDetails.Columns[1].Width = 131;
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].Visible = false;
                dgvPartyDetails.Columns[8].HeaderText = "BALANCE";
                dgvPartyDetails.Columns[8].Width = 131;
                dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception)
            {

            }
        }
        private void txtSerialNo_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Enter computes Amount as Quantity × Rate rounded to 2 places with decimal's default
        /// to-even rounding. Example: 3 × 12.345 = 37.035 gives 37.04. An empty rate is treated as
        /// 0, but Quantity must already hold a number or Convert.ToDecimal throws.
        /// </summary>
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtRate.Text.Trim() == "")
                    txtRate.Text = "0";
                txtAmount.Text = Math.Round(Convert.ToDecimal(txtQuantity.Text) * Convert.ToDecimal(txtRate.Text), 2).ToString();
                tabConProdDetails.Visible = true;
                txtDisc1Per.Focus();
            }
        }
        /// <summary>
        /// Finds the PrdCode in dtProdMast whose "Product - PackSize" text equals the combo text
        /// and loads that product's details. First() throws if no row matches that text exactly.
        /// </summary>
        private void cbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbProduct.SelectedIndex >= 0)
            {
                CodePrd = dtProdMast.AsEnumerable()
                                    .Where(r => r["Product"].ToString() + " - " + r["PackSize"].ToString() == cbProduct.Text)
                                    .Select(d => d["PrdCode"].ToString())
                                    .First();
                fillProductDetails(CodePrd);
            }
        }
        /// <summary>
        /// Enter on the second product remark saves the line. Unlike txtRemarks_KeyDown, it leaves
        /// focus where it is.
        /// </summary>
        private void txtProdRemark2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                ProductAddModify();
            }
        }
        private void txtDisc1Per_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtDisc2Per.Focus();
            }
        }
        private void txtDisc2Per_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtDisc3Per.Focus();
            }
        }
        private void txtDisc3Per_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtDiscInRs.Focus();
            }
        }
        private void cbProductTax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtProdRemark1.Focus();
            }
        }
        private void txtProdRemark1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtProdRemark2.Focus();
            }
        }
        /// <summary>
        /// This and the handlers that follow form the Enter chain for the bill header and each
        /// line: inward date, invoice no, invoice date, vehicle, product, serial, meter, quantity,
        /// rate, then discounts 1–3, discount in Rs, tax, remark 1 and remark 2.
        /// </summary>
        private void dtpInwardDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtInvoiceNo.Focus();
            }
        }
        private void txtInvoiceNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                dtpInvoiceDate.Focus();
            }
        }
        private void dtpInvoiceDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                cbVehicle.Focus();
            }
        }
        private void cbVehicle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                cbProduct.Focus();
            }
        }
        private void cbProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtSerialNo.Focus();
            }
        }
        private void txtSerialNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtMeter.Focus();
            }
        }
        private void txtMeter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtQuantity.Focus();
            }
        }
        private void txtQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtRate.Focus();
            }
        }
        private void txtDiscInRs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                cbProductTax.Focus();
            }
        }
        /// <summary>
        /// The footer chain runs remarks 1–3, cbOther, txtOther, txtRound and then the grand total.
        /// </summary>
        private void txtRemarksBill1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtRemarksBill2.Focus();
            }
        }
        private void txtRemarksBill2_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyData == Keys.Return)
            {
                txtRemarksBill3.Focus();
            }
        }
        private void txtRemarksBill3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                cbOther.Focus();
            }
        }
        private void cbOther_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtOther.Focus();
            }
        }
        private void txtOther_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Totals are recalculated on leaving Other and again on leaving Round, so
                // txtGrandTotal reflects both before it gets focus.
                GrandCalc();
                txtRound.Focus();
            }
        }
        private void txtRound_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                GrandCalc();
                txtGrandTotal.Focus();
            }
        }
        /// <summary>
        /// Keys.Next is Page Down, which saves the line from anywhere in the product details panel.
        /// </summary>
        private void tabConProdDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Next)
            {
                ProductAddModify();
                cbProduct.Focus();
            }
        }

        /// <summary>
        /// Down moves into the search results. F2 opens the ledger master as another MDI child. F7
        /// widens later searches to all ledgers, and nothing here sets the flag back.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvPartyDetails.Focus();
            }
            else if (e.KeyData == Keys.F2)
            {
                frmLedger ObjLdg = new frmLedger();
                ObjLdg.MdiParent = this.MdiParent;
                ObjLdg.Show();
            }
            else if (e.KeyData == Keys.F7)
            {
                AllLedgerSelect = true;
            }
        }
        /// <summary>
        /// Enter copies Pname, the party last highlighted in dgvPartyDetails, into the box. An
        /// empty Pname, for example from the blank last row, raises the "not selected" warning and
        /// keeps focus here.
        /// </summary>
        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtParty.Text = this.Pname;
                if (txtParty.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtParty.Focus();
                }
                else
                {
                    dtpInwardDate.Focus();
                    // Reads the ledger by CodeParty, which txtParty_Leave or the grid's Enter
                    // handler fill. A null code is searched as an empty string.
                    SQL = " Select CrDays, BalanceType, SttNo, Party from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where LdgCode='" + (CodeParty ?? "").Replace("'", "''") + "' ";
                    DataTable DT1 = GeneralClass.SelectionQuery(SQL);
                    int stNo = 0;
                    // A ledger with no state gets a warning only, and entry continues, as when
                    // picking the same ledger from the grid.
                    if (!(DT1.Rows[0]["SttNo"] is System.DBNull))
                        stNo = Convert.ToInt32(DT1.Rows[0]["SttNo"]);
                    else
                        MessageBox.Show("Please Select State In Ledger of \n\n \t " + DT1.Rows[0]["Party"].ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    pnlLedger.Visible = false;
                }
            }
        }
        private void txtParty_Leave(object sender, EventArgs e)
        {
            // Looks up the ledger code for the exact name now in the box, with quotes doubled.
            CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
        }
        /// <summary>
        /// Escape closes the results and returns to txtParty. F2 opens the ledger master. F4 opens
        /// the party ledger statement for the current row, and F7 widens the search as it does in
        /// txtParty.
        /// </summary>
        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                pnlLedger.Visible = false;
                txtParty.Focus();
            }
            else if (e.KeyData == Keys.F2)
            {
                frmLedger ObjLdg = new frmLedger();
                ObjLdg.MdiParent = this.MdiParent;
                ObjLdg.Show();
            }
            else if (e.KeyData == Keys.F4)
            {
                // The statement runs from the financial year start to today. The date string is
                // year-month-day without leading zeros and parses back to midnight of today. Show
                // is called before fillGridPartyDetail.
                if (dgvPartyDetails.Rows.Count >= 1)
                {
                    frmPartyLedger frmPLdg = new frmPartyLedger();
                    frmPLdg.MdiParent = this.MdiParent;
                    DateTime finYrStart = GeneralClass.FinYrSt;
                    string today = System.DateTime.Now.Year.ToString() + "-" + System.DateTime.Now.Month.ToString() + "-" + System.DateTime.Now.Day.ToString();
                    frmPLdg.Show();
                    frmPLdg.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(), finYrStart, Convert.ToDateTime(today));
                }
            }
            else if (e.KeyData == Keys.F7)
            {
                AllLedgerSelect = true;
            }
        }
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The grid's Enter handling moves the current row down before KeyPress is raised,
                // so the party the user chose is the row above CurrentRow.
                int rw = this.dgvPartyDetails.CurrentRow.Index - 1;
                Pname = dgvPartyDetails.Rows[rw].Cells[0].Value.ToString();
                txtParty.Text = Pname;
                // Fetches the ledger again by exact party name to set CodeParty and check that the
                // ledger has a state. A ledger without one only triggers a warning.
                SQL = "Select LdgCode, CrDays, BalanceType, SttNo, Party from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                DataTable DT = GeneralClass.SelectionQuery(SQL);
                CodeParty = DT.Rows[0][0].ToString();
                int stNo = 0;
                if (!(DT.Rows[0]["SttNo"] is System.DBNull))
                    stNo = Convert.ToInt32(DT.Rows[0]["SttNo"]);
                else
                    MessageBox.Show("Please Select State In Ledger of \n\n \t " + DT.Rows[0]["Party"].ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                pnlLedger.Visible = false;
                dtpInwardDate.Focus();
            }
        }
        /// <summary>
        /// Keeps Pname, Pplace and the address preview in step with the highlighted row. Cells 5,
        /// 6, 7 and 9 are Address, Mobile, GSTNo and LdgGstType from the search query. On the blank
        /// last row, every value is empty.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                rtbAddress.Text = "";
                rtbAddress.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + " , ";
                rtbAddress.Text = rtbAddress.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " , " + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
                rtbAddress.Text = rtbAddress.Text + "Mobile No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + " , \t GST No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value + " , \t TYPE : " + dgvPartyDetails.Rows[e.RowIndex].Cells[9].Value;
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();
            }
        }
        /// <summary>
        /// Releases the designer's components container, if it exists, before the base Form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
