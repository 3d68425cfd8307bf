/*
 * Implements part of a sale-order entry form: deleting an order, closing the form, listing saved
 * orders, printing, looking up the customer, and adding product lines with per-tax totals. Users
 * other than ADMIN are checked against the row of GeneralClass.dtUsrAuthAssigned whose FormName
 * equals this form's Name. Party lookup is a chain of events: typing queries ledger balances into
 * dgvPartyDetails, RowEnter caches the highlighted party in Pname/Pplace, Enter copies them into
 * the text boxes, and Leave resolves CodeParty and then the transporter and discount for that
 * code. ProdRowAdd writes the new line at index rno, totals amounts and taxes over the grid rows,
 * and updates the shared Taxes array (NoOfTaxes entries) through TaxDetails before rebuilding
 * dgvTaxDetails from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace DRATAVIO
{
    public partial class frmSaleOrder : Form, ICommon
    {
        #region DELETE

        /// <summary>
        /// Works only when StatusCheck is true; otherwise the "Running in Save Mode" exception is
        /// caught below and shown as a warning. Every failure, including a refused permission, ends
        /// in the same message box, and nothing is deleted if it happens before the first delete
        /// call.
        /// </summary>
        public void DELETE()
        {
            DialogResult dlgRes;
            try
            {
                if (StatusCheck == true)
                {
                    dlgRes = MessageBox.Show("Are you sure to Delete Sale Order ? ", "Confirm for Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgRes == DialogResult.Yes)
                    {
                        // The name is trimmed and upper-cased before comparing, so "admin " also
                        // skips the rights table.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow dtRw;
                            // Single throws if no row, or more than one row, matches this form's
                            // Name; that framework message is what the user then sees.
                            dtRw = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(dtRw["OpDelete"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // Runs before both deletes, so an exception from it stops the deletion
                        // entirely.
                        ValidaInDeleteSaleOrder();
                    
                        // The header row and the detail rows are removed by two separate calls,
                        // both keyed on order number, company and financial year; doubling single
                        // quotes keeps an apostrophe in the order number inside the SQL literal.
                        SQL = " Delete from tSaleOrder Where SoOrderNo='" + txtSONo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        GeneralClass.InsUpDeleCall(SQL);
                        SQL = " Delete from tSaleOrderDetail Where SoOrderNo='" + txtSONo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        GeneralClass.InsUpDeleCall(SQL);

                        MessageBox.Show("Sale Order Deleted", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        // Clears the form once the order is gone.
                        RefreshForm();
                    }
                }
                else throw new Exception("Running in Save Mode");
            }
            catch (Exception e1) { MessageBox.Show(e1.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        #endregion

        #region CLOSE

        public void CLOSE()
        {
            // A count above one means the grid holds more than its last row, which the loops in
            // this form skip as the entry row, so the user is asked before those lines are lost.
            if (dgv1.Rows.Count > 1)
            {
                DialogResult dlgRes;
                dlgRes = MessageBox.Show("Are you sure to Close ?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgRes == DialogResult.Yes) this.Close();
            }
            else this.Close();
        }
        #endregion

        #region fill Data Into Grid
        /// <summary>
        /// Clears the entry grid, then binds dgvList to the order headers of the current company
        /// and financial year, newest order number first. The column indexes below follow the order
        /// of the select list, so changing that list means changing the indexes; column 7 carries
        /// the ledger code, hidden.
        /// </summary>
        private void fillGrid()
        {
            dgv1.Rows.Clear();
            SQL = " Select SoOrderNo, SoOrderDate, SoPONo, Party, Place, District, SoGrandTotal, SoLdgCode from tSaleOrder Join V_ParMas on tSaleOrder.SoLdgCode=V_ParMas.LdgCode  Where tSaleOrder.CompID='" + GeneralClass.CompID + "' and tSaleOrder.FnYrCode='" + GeneralClass.FnYrCode + "' Order by SoOrderNo Desc ";
            DataTable GridTable = SelectionQuery(SQL);
            dgvList.DataSource = GridTable;
            dgvList.Columns[0].HeaderText = "Order No.";
            dgvList.Columns[0].Width = 98;
            dgvList.Columns[1].HeaderText = "Order Date";
            dgvList.Columns[1].Width = 85;
            dgvList.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[2].HeaderText = "P.O. No.";
            dgvList.Columns[2].Width = 85;
            dgvList.Columns[3].HeaderText = "Party ";
            dgvList.Columns[3].Width = 335;
            dgvList.Columns[4].HeaderText = "Place";
            dgvList.Columns[4].Width = 100;
            dgvList.Columns[5].HeaderText = "District";
            dgvList.Columns[5].Width = 100;
            dgvList.Columns[6].HeaderText = "Order Amount";
            dgvList.Columns[6].Width = 120;
            dgvList.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[7].Visible = false;
        }
        #endregion

        #region LIST

        /// <summary>
        /// Unlike DELETE, a missing or ambiguous rights row is reported here as "User Rights Not
        /// Set For Current User", and the OpShow flag is checked instead of OpDelete.
        /// </summary>
        public void LIST()
        {
            try
            {
                DataRow dtRw;
                dtRw = null;
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    try
                    {
                        dtRw = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    }
                    catch (Exception) { throw new Exception("User Rights Not Set For Current User"); }
                    if (Convert.ToBoolean(dtRw["OpShow"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                }
                // FillList clears dgv1, so confirmation is asked only when product lines are
                // present.
                if (dgv1.Rows.Count > 1)
                {
                    DialogResult dlgRes = MessageBox.Show("Are you sure to Refresh & See List ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgRes == DialogResult.Yes) FillList();
                }
                else FillList();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error In List \n\n" + ex.Message, "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Lays dgvList over the entry area at a fixed top and height, reloads it, and gives it
        /// focus so the keyboard starts in the list.
        /// </summary>
        private void FillList()
        {
            dgv1.Rows.Clear();
            dgvList.Visible = true;
            dgvList.Top = 18;
            dgvList.Height =570;            
            fillGrid();
            dgvList.Focus();

        }

        #region SHOW
        public void SHOW()
        {

        }
        #endregion

        #region PRINT

        public void PRINT()
        {
            // The order to print is the one open in the form when the list is hidden, else the
            // first cell (order number) of the list's current row; with the list shown and no
            // current row nothing happens. GeneralClass.repvar carries the number to the report
            // form.
            if (this.dgvList.Visible == false)
                GeneralClass.repvar = this.txtSONo.Text;
            else if (dgvList.CurrentRow == null) return;
            else GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
            // The setting is compared as the text "False"; any other value opens the print-format
            // panel instead of printing directly.
            if (GeneralClass.AskPrintDetailReqrd == "False")
            {
                // Reset before the dialog so a "YES" left from an earlier message box is not read
                // as this answer.
                ClassForLocVar.YesNoCancelFromMsgBox = "";
                ClassForLocVar.MessageBoxCallType = "Confirmation";
                DialogResult result1 = frmMessageBox.DisplayForm("Are you sure to take Print ?");
                if (ClassForLocVar.YesNoCancelFromMsgBox == "YES")
                {
                    // Set before the report form is created, which reads it to know which voucher
                    // type to print.
                    GeneralClass.RepVoucName = "SaleOrder";
                    RptPurOrder rptobj = new RptPurOrder();
                    rptobj.MdiParent = this.MdiParent;
                    rptobj.Show();
                }
            }
            else
            {
                panelPrint.Visible = true;
                cbPrintFormat.SelectedIndex = 0;
                cbPrintFormat.Focus();
            }
        }
        #endregion

        #region Party
        /// <summary>
        /// Builds the LIKE pattern from the typed text: "ab" gives "ab%" (starts with), or "%ab%"
        /// (contains) when PartySearchingStyle2 is set. AllLedgerSelect false limits results to the
        /// Sundry Debtors group; JointMastersReqrd other than "False" adds a company filter.
        /// Balance is (sales total + debits) - (purchase total + credits): 1000 + 200 - (300 + 400)
        /// = 500 shows "500 Dr", while 100 - (250 + 50) = -200 shows "200 Cr"; zero falls to the
        /// ELSE branch and shows "0 Cr". Any exception is swallowed, leaving the panel as it was.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String str = txtParty.Text.Replace("'", "''") + "%";

                if (PartySearchingStyle2 == true) str = "%" + txtParty.Text.Replace("'", "''") + "%";

                if (this.AllLedgerSelect == false)
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                    {
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas Where GroupName='Sundry Debtors') and  Party like '" + str + "' and LdgStatus='Active' Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order by Party ";
                    }
                    else
                    {
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas where GroupName='Sundry Debtors') and  V_ParMas.CompId='" + GeneralClass.CompID + "' and party like '" + str + "' and LdgStatus='Active'  Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order by Party ";
                    }
                }
                else
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                    {
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where Party like '" + str + "' and LdgStatus='Active'  group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party";
                    }
                    else
                    {
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where V_ParMas.CompId='" + GeneralClass.CompID + "' and  Party like '" + str + "' and LdgStatus='Active' Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order by Party ";
                    }
                }
                DataTable dtParties = GeneralClass.SelectionQuery(SQL);
                if (dtParties.Rows.Count > 0)
                {
                    // An empty row is appended after the matches; entering it makes RowEnter cache
                    // empty strings, since DBNull converts to "".
                    DataRow newrw=dtParties.NewRow();
                    dtParties.Rows.InsertAt(newrw, dtParties.Rows.Count);
                    pnlLedger.Visible = true;                    
                    dgvPartyDetails.DataSource = dtParties;
                }
                else
                {
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }
                // Indexes follow the select list: 0 Party, 1 Place, 2 District, 3 numeric balance,
                // 4 ledger code, 5 Address, 6 Mobile, 7 Tin, 8 the Dr/Cr text; so the grid shows
                // party, place, district and the formatted balance.
                dgvPartyDetails.Columns[0].Width = 440;
                dgvPartyDetails.Columns[1].Width = 111;
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].Visible = false;
                dgvPartyDetails.Columns[8].HeaderText = "Balance";
                dgvPartyDetails.Columns[8].Width = 111;
                dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            }
            catch (Exception) { }
        }

        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter accepts the party last highlighted in dgvPartyDetails; Pname and Pplace keep
            // their earlier values if no row has been entered since.
            if (e.KeyChar == '\r')
            {
                txtParty.Text = Pname;
                txtPlace.Text = Pplace;
                pnlLedger.Visible = false;
                dtpSO.Focus();
            }
        }
        /// <summary>
        /// Fires as the highlight moves, caching name and place for txtParty_KeyPress and showing
        /// address, place with district, and mobile in the text box and address, mobile and Tin in
        /// the labels; cell indexes match the select list in txtParty_TextChanged.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + "Mobile No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();
            }
        }
        private void txtParty_Leave(object sender, EventArgs e)
        {
            // CodeParty must be resolved first, because the transporter and bill discount lookups
            // below are keyed on it; the party is matched by exact name.
            CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
            cbTransporter.Text = GeneralClass.FindCode("Select Transporter from V_ParMas where LdgCode='" + CodeParty + "'", "V_ParMas");
            txtDiscountPer.Text = GeneralClass.FindCode("Select BillDiscPer from mLedger Where LdgCode='" + CodeParty + "' ", "mLedger");
        }
        #endregion

        private void cbCompany_Leave(object sender, EventArgs e)
        {
            // Reloads the product data when the company field is left.
            fillDtProducts();
        }
        #region Taxes To Dgv
        /// <summary>
        /// Finds the Taxes entry whose name (column 0) equals the selected product tax, then
        /// recomputes its taxable amount (column 1) and tax (column 2) as sums over every grid row
        /// with that DcTax name, skipping the last row. The increments made first are replaced by
        /// these full sums, rounded to two places: rows of 100 and 200.456 under one tax give
        /// 300.46. Column 3 is set from TaxTo, which stays zero in this method.
        /// </summary>
        private void TaxDetails()
        {
            decimal excTot = new decimal(0);
            decimal TaxT = new decimal(0);
            decimal TaxTo = new decimal(0);
            int i = 0;
            for (i = 0; i < NoOfTaxes; i++)
            {
                if (Taxes[i, 0].ToString().Trim().Equals(cbProductTax.Text.Trim()))
                {
                    Taxes[i, 1] = (Convert.ToDecimal(Taxes[i, 1]) + Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcAmt"].Value)).ToString();
                    Taxes[i, 2] = (Convert.ToDecimal(Taxes[i, 2]) + Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcTaxAmt"].Value)).ToString();
                    int j = 0;
                    for (j = 0; j < dgv1.Rows.Count - 1; j++)
                    {
                        if (Taxes[i, 0].ToString().Trim().Equals(dgv1.Rows[j].Cells["DcTax"].Value.ToString().Trim()))
                        {
                            excTot += Convert.ToDecimal(dgv1.Rows[j].Cells["DcAmt"].Value);
                            TaxT += Convert.ToDecimal(dgv1.Rows[j].Cells["DcTaxAmt"].Value);
                        }
                    }
                    break;
                }
            }
            Taxes[i, 1] = Math.Round(excTot, 2).ToString();
            Taxes[i, 2] = Math.Round(TaxT, 2).ToString();
            Taxes[i, 3] = Math.Round(TaxTo, 2).ToString();
        }


        /// <summary>
        /// Scans Taxes from the last entry down and subtracts the row's amount and tax from the
        /// first entry whose name matches the row's trimmed DcTax, then stops; rownotax is left
        /// pointing at RwwNo.
        /// </summary>
        private void TaxDetRemove(int RwwNo)
        {
            for (int i = NoOfTaxes; i > 0; i--)
            {
                rownotax = RwwNo;
                if (Taxes[i - 1, 0].ToString().CompareTo(dgv1.Rows[rownotax].Cells["DcTax"].Value.ToString().Trim()) == 0)
                {
                    Taxes[i - 1, 1] = (Convert.ToDecimal(Taxes[i - 1, 1]) - Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcAmt"].Value)).ToString();
                    Taxes[i - 1, 2] = (Convert.ToDecimal(Taxes[i - 1, 2]) - Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcTaxAmt"].Value)).ToString();
                    return;
                }
            }
        }
        #endregion
        #region Product Row Add
        /// <summary>
        /// Fills the row at index rno, so rno must equal the index the new row receives; the serial
        /// number shown is rno + 1.
        /// </summary>
        private void ProdRowAdd()
        {
            decimal tot = new decimal(0);
            dgv1.Rows.Add();
            dgv1.Rows[rno].Cells[0].Value = (rno + 1).ToString();
            Company = GeneralClass.FindCode("select CompanyMkt from V_ProMas where PrdCode='" + CodePrd + "'", "V_ProMas");
            dgv1.Rows[rno].Cells[1].Value = Company;
            dgv1.Rows[rno].Cells[2].Value = this.txtProduct.Text;
            dgv1.Rows[rno].Cells[3].Value = UnitName;
            dgv1.Rows[rno].Cells[4].Value = txtQty.Text;
            dgv1.Rows[rno].Cells[5].Value = txtFree.Text;
            dgv1.Rows[rno].Cells[6].Value = txtDisc.Text;
            dgv1.Rows[rno].Cells[7].Value = txtMRP.Text;
            dgv1.Rows[rno].Cells[8].Value = txtRate.Text;
            if (dgv1.Rows[rno].Cells[8].Value == null)
            {
                dgv1.Rows[rno].Cells[9].Value = "0.00";
            }

            else
            {
                amount = new decimal(0);
                tot = new decimal(0);
                int i = 0;
                // Only the new row is priced here: rate × quantity less the discount percent, e.g.
                // 12.50 × 10 = 125, less 5% = 118.75. Other rows contribute their stored value, so
                // amount ends as the total over all rows except the last.
                for (i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (i == rno)
                    {
                        tot = Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells[4].Value);
                        tot = tot - ((tot * Convert.ToDecimal(dgv1.Rows[i].Cells[6].Value)) / 100);
                        dgv1.Rows[i].Cells[9].Value = Math.Round(tot, 2).ToString();
                    }
                    else tot = Convert.ToDecimal(dgv1.Rows[i].Cells[9].Value);
                    amount = amount + tot;
                }
            }
            // Line tax is worked out only when the company tax type is "PROD"; a pairing of Tax On
            // and MRP Type not listed below leaves tax and taxable amount at zero.
            if (GeneralClass.CompTaxType == "PROD")
            {
                this.dgv1.Rows[rno].Cells["DcTax"].Value = this.cbProductTax.Text;
                TaxT = new decimal(0); TaxTo = new decimal(0);
                if (this.cbTaxOn.Text == "Trade" && this.cbTaxMrpType.Text == "Inclusive")
                {
                    // Trade inclusive: the line value already contains tax, so it is split out and
                    // removed from the line and from the total; 118 at 18% gives taxable 100, tax
                    // 18, and the line becomes 100.
                    TaxTo = (Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) * 100) / (Convert.ToDecimal(this.txtProductTax.Text) + 100);
                    TaxT = TaxTo * (Convert.ToDecimal(this.txtProductTax.Text) / 100);
                    TaxTot = TaxTo;
                    dgv1.Rows[rno].Cells["DcAmt"].Value = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) - TaxT;
                    amount = amount - TaxT;
                }
                else if (this.cbTaxOn.Text == "Trade" && this.cbTaxMrpType.Text == "Exclusive")
                {
                    // Trade exclusive: tax is added on top of the line value, which stays
                    // unchanged; 100 at 18% gives tax 18.
                    TaxT = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value) * Convert.ToDecimal(this.txtProductTax.Text) / 100;
                    TaxTo = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                    TaxTot = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcAmt"].Value);
                }
                else if (this.cbTaxOn.Text == "M.R.P." && this.cbTaxMrpType.Text == "Inclusive")
                {
                    decimal tot1 = new decimal(0);
                    // MRP inclusive: the base is quantity × MRP, with free quantity added unless
                    // the free text contains "+"; qty 10, free 2, MRP 11.20 at 12% gives 134.40,
                    // taxable 120, tax 14.40.
                    if (this.txtFree.Text.Trim().Contains("+"))
                        tot1 = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcMrp"].Value);
                    else tot1 = (Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) + Convert.ToDecimal(dgv1.Rows[rno].Cells["DcFreeQty"].Value)) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcMrp"].Value);
                    TaxTo = (tot1 * 100) / (Convert.ToDecimal(this.txtProductTax.Text) + 100);
                    TaxT = TaxTo * Convert.ToDecimal(this.txtProductTax.Text) / 100;
                    TaxTot = TaxTo;
                }
                else if (this.cbTaxOn.Text == "M.R.P." && this.cbTaxMrpType.Text == "Exclusive")
                {
                    decimal tot1 = new decimal(0);
                    // MRP exclusive: quantity × MRP less the entered discount percent, with tax on
                    // the result; free quantity is not counted here.
                    tot1 = Convert.ToDecimal(dgv1.Rows[rno].Cells["DcQuantity"].Value) * Convert.ToDecimal(dgv1.Rows[rno].Cells["DcMrp"].Value);
                    tot1 = tot1 - (tot1 * (Convert.ToDecimal(this.txtDisc.Text) / 100));
                    TaxT = tot1 * (Convert.ToDecimal(this.txtProductTax.Text) / 100);
                    TaxTot = tot1;
                    TaxTo = tot1;
                }

                this.dgv1.Rows[rno].Cells["DcTaxAmt"].Value = TaxT;
                // excT is not assigned in this method, so the row receives whatever excise value
                // the field already holds.
                this.dgv1.Rows[rno].Cells["DcExciseAmt"].Value = excT;

                decimal TTax = new decimal(0);
                decimal TExc = new decimal(0);
                decimal TTot = new decimal(0);
                decimal TD = new decimal(0);
                decimal TDisc = new decimal(0);
                decimal Tax1 = new decimal(0);
                tot = new decimal(0);
                // Tax and excise text boxes are totals over every row except the last, so earlier
                // lines count too.
                for (i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    TTax += Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                    TExc += Convert.ToDecimal(dgv1.Rows[i].Cells["DcExciseAmt"].Value);

                }
                this.txtTax.Text = TTax.ToString();
                this.txtExcise.Text = TExc.ToString();

                // TaxDetails reads the row at rownotax, so it must point at the new line before
                // the call.
                rownotax = rno;
                rownoexc = rno;
                TaxDetails();
                if (this.dgvTaxDetails.Rows.Count > 1)
                {
                    // Removes rows from the bottom up so the indexes still to be removed stay
                    // valid; the last row is kept.
                    for (i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                    {
                        this.dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }
                TaxNo = 0; ExcNo = 0;
                // One detail row per Taxes entry with a positive taxable amount; the rate comes
                // from dtTaxMasters by tax name, and First throws if that name is absent.
                for (int x = 0; x < NoOfTaxes; x++)
                {
                    if (Convert.ToDecimal(Taxes[x, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[x, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[x, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[x, 2];
                        dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[x, 3];
                        dgvTaxDetails.Rows[TaxNo].Cells[3].Value = (from d in dtTaxMasters.AsEnumerable()
                                                                    where d["TaxName"].ToString() == Taxes[x, 0]
                                                                    select d["TaxPer"].ToString()).First();
                        TaxNo++;
                    }
                }
                // When no tax row was added and the total amount is zero, a single 0% row is shown
                // instead: the 0% tax whose name contains "GST" under the GST pattern, else the 0%
                // one without it; Single needs exactly one such master row.
                if (this.dgvTaxDetails.Rows.Count == 1 && Convert.ToDecimal(txtTotalAmount.Text) == 0 && dgvTaxDetails.Rows[0].Cells[0].Value == null)
                {
                    DataRow zeroTax = null;
                    if (GeneralClass.TaxPattern == "GST")
                        zeroTax = dtTaxMasters.AsEnumerable().Where(r => Convert.ToDecimal(r["TaxPer"]) == 0 && r["TaxName"].ToString().Contains("GST")).Single();
                    else zeroTax = dtTaxMasters.AsEnumerable().Where(r => Convert.ToDecimal(r["TaxPer"]) == 0 && !r["TaxName"].ToString().Contains("GST")).Single();
                    dgvTaxDetails.Rows.Add();
                    dgvTaxDetails.Rows[0].Cells[0].Value = zeroTax["TaxName"].ToString();
                    dgvTaxDetails.Rows[0].Cells[1].Value = 0;
                    dgvTaxDetails.Rows[0].Cells[2].Value = 0;
                    dgvTaxDetails.Rows[0].Cells[3].Value = 0;
                    dgvTaxDetails.Rows[0].Cells[4].Value = 0;
                }
            }
            else
            {
                // Outside "PROD" tax type the line carries no tax or excise and the tax summary is
                // left untouched.
                dgv1.Rows[rno].Cells["DcTaxAmt"].Value = 0;
                dgv1.Rows[rno].Cells["DcExciseAmt"].Value = 0;
            }
            // Cells 14 to 16 hold the product code and the two product remarks.
            dgv1.Rows[rno].Cells[14].Value = CodePrd;

            dgv1.Rows[rno].Cells[15].Value = this.txtProdRemark1.Text;
            dgv1.Rows[rno].Cells[16].Value = this.txtProdRemark2.Text;
            // Advanced so the next call writes the following row.
            rno++;
            // row is roughly the number of rows that fit: height 200 with rows of 20 gives 9. If
            // the first visible row plus that still lies inside the grid, the view scrolls down
            // two rows; otherwise it returns to the top.
            int row = dgv1.Height / dgv1.Rows[0].Height - 1;
            if (dgv1.FirstDisplayedScrollingRowIndex + row < dgv1.Rows.Count)
                this.dgv1.FirstDisplayedScrollingRowIndex += 2;
            else
                this.dgv1.FirstDisplayedScrollingRowIndex = 0;
        }
        #endregion
    }
}
