/*
 * Picks the supplier, or a retail customer in retail mode, on the purchase form, and moves focus
 * through the product entry fields. Typing in txtParty runs a LIKE search that fills
 * dgvPartyDetails inside pnlLedger. Moving through the grid copies the highlighted row into Pname,
 * Pplace and the detail labels. Enter in the grid or in the text box commits the choice, loads the
 * ledger's due days, balance type and calc type, and sets cbTaxType from the party's state. Key
 * handlers flip the shared flags PartyTextChangedReq, RetCustMode, AllLedgerSelect and
 * PartySearchingStyle2, which the search reads. Double-clicking a product line copies it back into
 * the entry fields for editing.
 */
using System;
using System.Data;
using System.Linq;
using Microsoft.CSharp.RuntimeBinder;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        /// <summary>
        /// Searches only while PartyTextChangedReq is true. txtParty_KeyPress sets it on every key,
        /// and committing a retail customer clears it, so writing the chosen name back into
        /// txtParty does not start another search in that mode. Any exception is caught and
        /// ignored, and the grid keeps its last contents.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (PartyTextChangedReq)
                {
                    // Single quotes are doubled so a name containing an apostrophe stays inside
                    // the SQL literal. The default is a prefix match ("abc%"); F8 switches
                    // PartySearchingStyle2 to a contains match ("%abc%").
                    string searching_keyword = txtParty.Text.Replace("'", "''") + "%";
                    if (PartySearchingStyle2) searching_keyword = "%" + txtParty.Text.Replace("'", "''") + "%";

                    // When GeneralClass.PartyMastChange is set, the ledger list is refilled once
                    // and the flag is cleared.
                    if (DRATAVIO.GeneralClass.PartyMastChange)
                    {
                        fillLedger();
                        DRATAVIO.GeneralClass.PartyMastChange = false;
                    }

                    DataTable dtParty;

                    if (!RetCustMode)
                    {
                        var creditors = "Sundry Creditors";
                        // The list normally shows the "Sundry Creditors" group. When the form
                        // header reads the replacement-from-customer title, it shows "SUNDRY
                        // DEBTORS" instead.
                        if (lblHeader.Text.CompareTo("REPLACEMENT(RECEIVE FROM CUSTOMER)") == 0)
                            creditors = "SUNDRY DEBTORS";

                        // F7 sets AllLedgerSelect, which drops the group filter and lists every
                        // active party. In both modes, JointMastersReqrd equal to "False" leaves
                        // out the company filter; any other value limits rows to
                        // GeneralClass.CompID.
                        if (!AllLedgerSelect)
                        {
                            string jointMaster = DRATAVIO.GeneralClass.JointMastersReqrd;
                            if (jointMaster == "False")
                            {
                                // The balance is (PLsTotal+PLDebit)-(PLpTotal+PLCredit) per party.
                                // For example, 500 sales plus 100 debit minus 900 purchases gives
                                // -300, shown as "300 Cr" in the unnamed ninth column. A positive
                                // value shows "Dr", and zero falls to ELSE and shows "0 Cr". The
                                // inner join lists only parties that have at least one
                                // tPartyLedger row. Columns are 0 PARTY to 9 LdgGstType, and the
                                // handlers below use these positions.
                                this.SQL = " Select Party as PARTY, Place as PLACE, District as DISTRICT, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as BALANCE,  PlLdgCode, Address, Mobile, GSTNo, CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , LdgGstType  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode  Where Party IN(select Party from V_ParMas where GroupName='" + creditors + "') and  Party like '" + searching_keyword + "' and LdgStatus='Active' Group by Party, Place, District, PLLdgCode, Address, Mobile, GSTNo, LdgGstType order by Party ";
                            }
                            else
                            {
                                this.SQL = " Select Party as PARTY, Place as PLACE, District as DISTRICT, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as BALANCE,  PlLdgCode, Address, Mobile, GSTNo, CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , LdgGstType  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode  Where Party IN(select Party from V_ParMas where GroupName='" + creditors + "') and  V_ParMas.CompId='" + DRATAVIO.GeneralClass.CompID + "' and party like '" + searching_keyword + "'  and LdgStatus='Active'  Group By Party, Place, District, PLLdgCode, Address, Mobile, GSTNo, LdgGstType Order by Party ";
                            }
                        }
                        else if (DRATAVIO.GeneralClass.JointMastersReqrd == "False")
                            this.SQL = " Select Party as PARTY, Place as PLACE, District as DISTRICT, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as BALANCE,  PlLdgCode, Address, Mobile, GSTNo,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , LdgGstType  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party like '" + searching_keyword + "' and LdgStatus='Active'  Group By Party, Place, District, PLLdgCode, Address, Mobile, GSTNo, LdgGstType Order By Party ";
                        else
                            this.SQL = " Select Party as PARTY, Place as PLACE, District as DISTRICT, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as BALANCE,  PlLdgCode, Address, Mobile, GSTNo,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , LdgGstType  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where V_ParMas.CompId='" + DRATAVIO.GeneralClass.CompID + "' and  Party like '" + searching_keyword + "' and LdgStatus='Active' Group By Party, Place, District, PLLdgCode, Address, Mobile, GSTNo, LdgGstType Order By Party ";
                    }
                    else
                        this.SQL = " Select CustName, CustAddress, CustMobile, sno from mCustomersRetail Where CustName like '" + txtParty.Text.Replace("'", "''") + "%' Order by CustName ";

                    // The new DataTable is replaced right away by the query result.
                    dtParty = new DataTable();
                    dtParty = this.SelectionQuery(this.SQL);
                    if (dtParty.Rows.Count > 0)
                    {
                        // A blank row is added at the end. Enter in the grid moves the current row
                        // down before KeyPress sees the key, and dgvPartyDetails_KeyPress reads
                        // the row at index - 1. The blank row lets the last real party still be
                        // picked that way. Entering the blank row also sets Pname to empty text.
                        var newrow = dtParty.NewRow();
                        dtParty.Rows.InsertAt(newrow, dtParty.Rows.Count);
                        pnlLedger.Visible = true;
                        dgvPartyDetails.DataSource = dtParty;
                    }
                    else
                    {
                        // With no match the panel is hidden, and the grid keeps its previous
                        // DataSource.
                        pnlLedger.Visible = false;
                        rtbPartyDetails.Text = "";
                    }
                    dgvPartyDetails.Columns[0].Width = 555;
                    dgvPartyDetails.Columns[1].Width = 131;
                    if (!RetCustMode)
                    {
                        // Hides the numeric BALANCE, the ledger code, address, mobile and GST
                        // columns (3 to 7). The "Dr"/"Cr" text in column 8 is shown under the
                        // heading BALANCE. In retail mode only column 3, sno, is hidden.
                        dgvPartyDetails.Columns[3].Visible = false;
                        dgvPartyDetails.Columns[4].Visible = false;
                        dgvPartyDetails.Columns[5].Visible = false;
                        dgvPartyDetails.Columns[6].Visible = false;
                        dgvPartyDetails.Columns[7].Visible = false;
                        dgvPartyDetails.Columns[8].HeaderText = "BALANCE";
                        dgvPartyDetails.Columns[8].Width = 131;
                        dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    else
                        dgvPartyDetails.Columns[3].Visible = false;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Down moves into the results, and F2 opens the ledger master as an MDI child. F7 and
        /// Ctrl+N (the latter only for "Electronics" companies) turn modes on that nothing here
        /// turns off. F8 toggles the match style. Each change takes effect at the next text change.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger object_frmLedger = new frmLedger();
                object_frmLedger.MdiParent = MdiParent;
                object_frmLedger.Show();
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
            else if (e.Control && e.KeyCode == Keys.N)
            {
                if (DRATAVIO.GeneralClass.CompSubType == "Electronics")
                    RetCustMode = true;
            }
            else if (e.KeyData == Keys.F8)
                PartySearchingStyle2 = !PartySearchingStyle2;
        }

        /// <summary>
        /// Commits the row the user was on when pressing Enter; index - 1 is the row above the one
        /// the grid has already moved to. Cells 0 to 2 go into Pname, RetCustAdd and RetCustMob in
        /// both modes. In ledger mode, cells 1 and 2 hold place and district.
        /// </summary>
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                int index = dgvPartyDetails.CurrentRow.Index - 1;
                Pname = dgvPartyDetails.Rows[index].Cells[0].Value.ToString();
                RetCustAdd = dgvPartyDetails.Rows[index].Cells[1].Value.ToString();
                RetCustMob = dgvPartyDetails.Rows[index].Cells[2].Value.ToString();
                if (!RetCustMode)
                {
                    txtParty.Text = Pname;

                    // The ledger is found by name rather than by code, so if two ledgers share a
                    // name the first row returned is used.
                    SQL = "Select LdgCode, CrDays, BalanceType, SttNo, Party, CalcType from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                    DataTable SelectionForGrid = DRATAVIO.GeneralClass.SelectionQuery(SQL);

                    CodeParty = SelectionForGrid.Rows[0][0].ToString();
                    txtDueDays.Text = SelectionForGrid.Rows[0][1].ToString();
                    BalType = SelectionForGrid.Rows[0][2].ToString();
                    CalcuType = SelectionForGrid.Rows[0]["CalcType"].ToString();
                    int sttno = 0;

                    // A ledger without a state shows a warning and keeps sttno at 0. The tax type
                    // is "Local" only when GeneralClass.MainCompanyStateNo equals the state
                    // number; otherwise it is "Central".
                    if (!(SelectionForGrid.Rows[0]["SttNo"] is DBNull))
                        sttno = Convert.ToInt32(SelectionForGrid.Rows[0]["SttNo"]);
                    else
                        MessageBox.Show("Please Select State In Ledger of \n\n \t " + SelectionForGrid.Rows[0]["Party"].ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    if (DRATAVIO.GeneralClass.MainCompanyStateNo.Equals(sttno))
                        cbTaxType.Text = "Local";
                    else
                        cbTaxType.Text = "Central";

                    // Pending challans are loaded only when StatusCheck is false and the first
                    // purchase type is selected.
                    if (!StatusCheck)
                    {
                        if (cbPurcType.SelectedIndex == 0)
                            fillChallanNosInGrid();
                    }
                }
                else
                {
                    // Cleared before txtParty.Text is set below, so TextChanged does not search
                    // again with the chosen name. The retail customer's sno is found by matching
                    // name, address and mobile together.
                    PartyTextChangedReq = false;
                    SQL = " Select sno from mCustomersRetail Where CustName='" + Pname.Replace("'", "''") + "' and CustAddress='" + RetCustAdd.Replace("'", "''") + "' and CustMobile='" + RetCustMob.Replace("'", "''") + "' ";
                    DataTable dt = DRATAVIO.GeneralClass.SelectionQuery(SQL);
                    RetCustCode = Convert.ToInt32(dt.Rows[0][0]);
                    rtbPartyDetails.Text = "";
                    rtbPartyDetails.Text = RetCustAdd + "\n" + RetCustMob;
                    txtParty.Text = Pname;
                }
                // Pplace is filled only by RowEnter in ledger mode. In retail mode txtPlace gets
                // whatever value Pplace held before.
                pnlLedger.Visible = false; txtPlace.Text = Pplace;
                if (chbAgOrder.Enabled)
                    chbAgOrder.Focus();
                else
                    dtpInwardDate.Focus();
            }
        }

        /// <summary>
        /// Runs whenever a row becomes current, so arrowing through results updates the preview
        /// before anything is committed. Ledger mode reads address from column 5, mobile from 6,
        /// GST from 7 and type from 9. Retail mode reads address from 1 and mobile from 2.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && !RetCustMode)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + " , ";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " , " + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + "Mobile No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + " , \t GST No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value + " , \t TYPE : " + dgvPartyDetails.Rows[e.RowIndex].Cells[9].Value;
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();
            }
            else
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value.ToString();
                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
            }
        }

        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the result panel without choosing and returns to the search box.
            if (e.KeyData == Keys.Escape)
            {
                pnlLedger.Visible = false;
                txtParty.Focus();
            }
            else if (e.KeyData == Keys.F2)
            {
                frmLedger object_frmLedger = new frmLedger();
                object_frmLedger.MdiParent = MdiParent;
                object_frmLedger.Show();
            }
            else if (e.KeyData == Keys.F4)
            {
                // F4 opens the party ledger for the current row's name, from GeneralClass.FinYrSt
                // to today. date2 is built as "yyyy-M-d" text and parsed back, which gives today's
                // date at midnight. The form is shown before it is filled.
                if (dgvPartyDetails.Rows.Count >= 1)
                {
                    frmPartyLedger object_frmPartyLedger = new frmPartyLedger();
                    object_frmPartyLedger.MdiParent = MdiParent;
                    DateTime date1 = DRATAVIO.GeneralClass.FinYrSt;
                    string date2 = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day;
                    object_frmPartyLedger.Show();
                    object_frmPartyLedger.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(), date1, Convert.ToDateTime(date2));
                }
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
            else if (e.Control && e.KeyCode == Keys.N)
            {
                if (DRATAVIO.GeneralClass.CompSubType == "Electronics")
                    RetCustMode = true;
            }
            else if (e.KeyData == Keys.F8)
                PartySearchingStyle2 = !PartySearchingStyle2;
        }

        /// <summary>
        /// Every key re-enables the search, so typing after a retail pick searches again.
        /// </summary>
        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            PartyTextChangedReq = true;
            if (e.KeyChar == '\r')
            {
                // In retail mode the customer comes from the current grid row: address from cell
                // 1, mobile from cell 2 and sno from cell 3.
                if (RetCustMode)
                {
                    rtbPartyDetails.Text = "";
                    rtbPartyDetails.Text = dgvPartyDetails.CurrentRow.Cells[1].Value.ToString() + "\n" + dgvPartyDetails.CurrentRow.Cells[2].Value.ToString();
                    RetCustCode = Convert.ToInt32(dgvPartyDetails.CurrentRow.Cells[3].Value);
                }
                // Commits the name that RowEnter last placed in Pname. An empty Pname, for example
                // after landing on the blank trailing row, shows the warning and keeps focus here.
                txtParty.Text = Pname;
                if (txtParty.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtParty.Focus();
                }
                else
                {
                    txtPlace.Text = Pplace;
                    // Focus leaves txtParty before the ledger lookup below. That raises
                    // txtParty_Leave, which refreshes CodeParty from the name just written into
                    // txtParty.
                    if (chbAgOrder.Enabled)
                        chbAgOrder.Focus();
                    else
                        dtpInwardDate.Focus();
                    if (!StatusCheck)
                    {
                        if (cbPurcType.SelectedIndex == 0)
                            fillChallanNosInGrid();
                    }
                    if (!RetCustMode)
                    {
                        // Loads due days, balance type and calc type by ledger code. The state
                        // check matches dgvPartyDetails_KeyPress, including the warning and state
                        // 0 when SttNo is null.
                        this.SQL = " Select CrDays, BalanceType, SttNo, Party, CalcType from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where LdgCode='" + CodeParty.Replace("'", "''") + "' ";
                        DataTable SelectionForGrid = DRATAVIO.GeneralClass.SelectionQuery(this.SQL);
                        txtDueDays.Text = SelectionForGrid.Rows[0][0].ToString();
                        BalType = SelectionForGrid.Rows[0][1].ToString();
                        CalcuType = SelectionForGrid.Rows[0]["CalcType"].ToString();
                        int partyStateNo = 0;
                        if (!(SelectionForGrid.Rows[0]["SttNo"] is DBNull))
                            partyStateNo = Convert.ToInt32(SelectionForGrid.Rows[0]["SttNo"]);
                        else
                            MessageBox.Show("Please Select State In Ledger of \n\n \t " + SelectionForGrid.Rows[0]["Party"].ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        if (DRATAVIO.GeneralClass.MainCompanyStateNo.Equals(partyStateNo))
                            cbTaxType.Text = "Local";
                        else
                            cbTaxType.Text = "Central";
                    }
                    pnlLedger.Visible = false;
                }
            }
        }

        /// <summary>
        /// Resolves CodeParty from the exact party name and fills cbTransporter from that ledger.
        /// Retail customers skip this, since RetCustCode is set elsewhere.
        /// </summary>
        private void txtParty_Leave(object sender, EventArgs e)
        {
            if (!RetCustMode)
            {
                CodeParty = DRATAVIO.GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
                cbTransporter.Text = DRATAVIO.GeneralClass.FindCode("Select Transporter from V_ParMas where LdgCode='" + CodeParty.Replace("'", "''") + "'", "V_ParMas");
            }
        }

        /// <summary>
        /// Enter on the product moves straight to the batch field.
        /// </summary>
        private void cbProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbBatch.Focus();
        }

        private void cbProductTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The next field is the first visible one of product excise and replacement sale
                // date. If neither is visible, focus goes to the maker field.
                if (cbProductExcise.Visible)
                    cbProductExcise.Focus();
                else if (dtpSaleDateForRepl.Visible)
                    dtpSaleDateForRepl.Focus();
                else
                    cbMfgBy.Focus();
            }
        }

        private void cbTaxOn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cbTaxMrpType.Focus();
        }

        private void cbTaxMrpType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // When cbExcise is enabled, focus goes to cbProductExcise. Otherwise it goes to
                // the first enabled of maker and store, then to the first product remark.
                if (cbExcise.Enabled)
                    cbProductExcise.Focus();
                else if (cbMfgBy.Enabled)
                    cbMfgBy.Focus();
                else if (cbStore.Enabled)
                    cbStore.Focus();
                else
                    txtProdRemark1.Focus();
            }
        }

        private void cbProductExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cbMfgBy.Focus();
        }

        private void cbExciseOn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cbExciseMRPType.Focus();
        }

        private void cbExciseMRPType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cbMfgBy.Focus();
        }

        private void dgv11_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Loads a line only while product entry is enabled. rownotax, rownoexc and rowno
                // all take dgv1's current row index, and editingGridRow marks that row as being
                // edited.
                if (txtProduct.Enabled)
                {
                    rownotax = dgv1.CurrentRow.Index;
                    rownoexc = dgv1.CurrentRow.Index;
                    cbCompany.Text = dgv1.Rows[e.RowIndex].Cells["DcCompany"].Value.ToString();
                    CodePrd = dgv1.Rows[e.RowIndex].Cells["DcPrdCode"].Value.ToString();
                    // The product master is read by code, but only Product, Unit and SerialNo are
                    // used from it.
                    this.SQL = " Select CompanyMkt, Product, PackSize, Unit, QtyBox, QtyCase, Category, SerialNo, ProductType from V_ProMas where PrdCode='" + CodePrd.Replace("'", "''") + "' ";
                    DataTable SelectionForGrid = DRATAVIO.GeneralClass.SelectionQuery(SQL);
                    txtProduct.Text = SelectionForGrid.Rows[0]["Product"].ToString();
                    txtUnit.Text = SelectionForGrid.Rows[0]["Unit"].ToString();
                    PrdSerNoReq = SelectionForGrid.Rows[0]["SerialNo"].ToString();
                    cbBatch.Text = dgv1.Rows[e.RowIndex].Cells["DcBatch"].Value.ToString();
                    txtMfg.Text = dgv1.Rows[e.RowIndex].Cells["DcMfg"].Value.ToString();
                    txtExp.Text = dgv1.Rows[e.RowIndex].Cells["DcExp"].Value.ToString();
                    txtQty.Text = dgv1.Rows[e.RowIndex].Cells["DcQuantity"].Value.ToString();
                    txtQty2.Text = dgv1.Rows[e.RowIndex].Cells["DcQty2"].Value.ToString();
                    // A blank deal cell shows as "0" free quantity.
                    if (dgv1.Rows[e.RowIndex].Cells["DcDeal"].Value.ToString().Trim().CompareTo("") == 0)
                        txtFree.Text = "0";
                    else
                        txtFree.Text = dgv1.Rows[e.RowIndex].Cells["DcDeal"].Value.ToString();
                    txtDisc.Text = dgv1.Rows[e.RowIndex].Cells["DcDisc"].Value.ToString();
                    txtMRP.Text = dgv1.Rows[e.RowIndex].Cells["DcMRP"].Value.ToString();
                    txtRate.Text = dgv1.Rows[e.RowIndex].Cells["DcRates"].Value.ToString();
                    // Remark cells can be null, so they are copied only when set. A null in the
                    // other cells read here throws and lands in the catch below.
                    if (dgv1.Rows[e.RowIndex].Cells["DcRemarks1"].Value != null)
                        txtProdRemark1.Text = dgv1.Rows[e.RowIndex].Cells["DcRemarks1"].Value.ToString();
                    if (dgv1.Rows[e.RowIndex].Cells["DcRemarks2"].Value != null)
                        txtProdRemark2.Text = dgv1.Rows[e.RowIndex].Cells["DcRemarks2"].Value.ToString();
                    txtProdOrderNo.Text = dgv1.Rows[e.RowIndex].Cells["DcOrderNo"].Value.ToString();
                    // Trade rate is read by position (column 28), not by name, so reordering dgv1
                    // columns changes what this picks up.
                    txtTradeRate.Text = dgv1.Rows[e.RowIndex].Cells[28].Value.ToString();
                    editingGridRow = true;
                    rowno = dgv1.CurrentRow.Index;
                    // Only for product-wise tax (CompTaxType "PROD"). When no tax or excise row
                    // matches, or TaxPer is not an integer, First or Convert throws and the field
                    // falls back to "0".
                    if (DRATAVIO.GeneralClass.CompTaxType == "PROD")
                    {
                        try
                        {
                            txtProductTax.Text = dtTaxMasters.AsEnumerable().Where<DataRow>((Func<DataRow, bool>)(r => Convert.ToInt32(r["TaxPer"].ToString()) == e.RowIndex)).Select<DataRow, string>((Func<DataRow, string>)(d => d["TaxPer"].ToString())).First<string>();
                        }
                        catch (Exception ex)
                        {
                            txtProductTax.Text = "0";
                        }
                        try
                        {
                            txtProductExcise.Text = dtExcMasters.AsEnumerable().Where<DataRow>((Func<DataRow, bool>)(r => Convert.ToInt32(r["TaxPer"].ToString()) == e.RowIndex)).Select<DataRow, string>((Func<DataRow, string>)(d => d["TaxPer"].ToString())).First<string>();
                        }
                        catch (Exception ex)
                        {
                            txtProductExcise.Text = "0";
                        }
                        TaxDetRemove(); ExciseDetRemove();
                    }
                    cbMfgBy.Text = dgv1.Rows[e.RowIndex].Cells["DcMfgBy"].Value.ToString();
                    txtDiscInRs.Text = dgv1.Rows[e.RowIndex].Cells["DcDiscRs"].Value.ToString();
                    CodePrd = dgv1.Rows[e.RowIndex].Cells["DcPrdCode"].Value.ToString();
                    // Vehicle details are copied only when InPurchaseProductRemark2Reqrd is
                    // "True". Convert.ToDateTime throws if a date cell holds text that is not a
                    // date.
                    if (DRATAVIO.GeneralClass.InPurchaseProductRemark2Reqrd == "True")
                    {
                        txtEngineNo.Text = dgv1.Rows[e.RowIndex].Cells["DcEngineNo"].Value.ToString();
                        txtChesisNo.Text = dgv1.Rows[e.RowIndex].Cells["DcChesisNo"].Value.ToString();
                        txtInsuranceNo.Text = dgv1.Rows[e.RowIndex].Cells["DcInsuranceNo"].Value.ToString();
                        txtPermitNo.Text = dgv1.Rows[e.RowIndex].Cells["DcPermitNo"].Value.ToString();
                        dtpPermitValidUpto.Value = Convert.ToDateTime(dgv1.Rows[e.RowIndex].Cells["DcPermitValidUpto"].Value);
                        txtPolluCertifNo.Text = dgv1.Rows[e.RowIndex].Cells["DcPollutionCertificateNo"].Value.ToString();
                        cbOwnerName.Text = dgv1.Rows[e.RowIndex].Cells["DcOwnerName"].Value.ToString();
                        txtIdNo.Text = dgv1.Rows[e.RowIndex].Cells["DcOwnerIdNo"].Value.ToString();
                        txtAadharNo.Text = dgv1.Rows[e.RowIndex].Cells["DcAadharNo"].Value.ToString();
                        txtDLNo.Text = dgv1.Rows[e.RowIndex].Cells["DcDLNo"].Value.ToString();
                        txtSrNoOfOwner.Text = dgv1.Rows[e.RowIndex].Cells["DcOwnerSrNo"].Value.ToString();
                        txtMeterReading.Text = dgv1.Rows[e.RowIndex].Cells["DcMeterReading"].Value.ToString();
                        dtpInsuranceValidUpto.Value = Convert.ToDateTime(dgv1.Rows[e.RowIndex].Cells["DcInsuranceValidUpto"].Value);
                        txtMakeYear.Text = dgv1.Rows[e.RowIndex].Cells["DcMakeYear"].Value.ToString();
                        txtColor.Text = dgv1.Rows[e.RowIndex].Cells["DcColor"].Value.ToString();
                    }
                    // The sale-date cell is read for every header except the goods-receipt one.
                    if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") != 0)
                        dtpSaleDateForRepl.Value = Convert.ToDateTime(dgv1.Rows[e.RowIndex].Cells["DcDateOfSale"].Value);
                    cbBatch.Focus();
                    dgvProductDetails.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure shows its message, and fields set before the failing line keep their
                // new values.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
