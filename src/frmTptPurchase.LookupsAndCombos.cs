/*
 * Drives the lookup and data-entry side of a transport purchase form: typing in the party or
 * station box runs a prefix search and shows the matches in a pop-up grid, and moving through that
 * grid stores the chosen name and code in form fields. Enter-key handlers move focus from field to
 * field and filter numeric boxes, while the fill methods load master tables into DataTables and
 * combo boxes in the same row order. The shared SQL field holds whichever query was built last.
 * When JointMastersReqrd is the string "False" the queries span all companies; otherwise they add
 * a CompId filter. CheckRepeatGrNo and ValidationsInRowAdd report problems by throwing, so their
 * callers must catch.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmTptPurchase : Form, ICommon
    {
        #region --- Control Event Funtions ---

        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            #region

            try
            {
                    // Finds parties and brokers whose name starts with the typed text, with single
                    // quotes doubled so a name like O'Neil stays inside the SQL literal. Balance
                    // is (sum PLsTotal + sum PLDebit) - (sum PLpTotal + sum PLCredit), and the
                    // last column turns it into text. For example 500 + 100 - (200 + 50) = 350
                    // gives "350 Dr", while -120 gives "120 Cr". Zero is not above 0, so it shows
                    // as "0 Cr".
                    if (GeneralClass.JointMastersReqrd == "False")  SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance," +
                   " PlLdgCode, Address, Mobile,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' " +
                   " ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger" +
                   " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas" +
                   " Where TptType IN ('Party','Broker')) and Party Like '" + txtParty.Text.Replace("'", "''") + "%'" +
                   " Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party ";
                   else   SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance," +
                   " PlLdgCode, Address, Mobile,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' " +
                   " ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger" +
                   " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas" +
                   " Where TptType IN ('Party','Broker')) and Party Like '" + txtParty.Text.Replace("'", "''") + "%' and tPartyLedger.CompId='" + GeneralClass.CompID + "'" +
                   " Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party ";
                // Result columns by index: 0 Party, 1 Place, 2 ConPerson, 3 numeric Balance, 4
                // PlLdgCode, 5 Address, 6 Mobile, 7 Dr/Cr text; the handlers below read cells by
                // these positions.
                DataTable dtable = GeneralClass.SelectionQuery(SQL);

                if (dtable.Rows.Count > 0)
                {
                    // Adds a blank row after the last match. The Enter handler reads
                    // CurrentRow.Index - 1, which fits the grid having already moved down one row,
                    // so this row gives Enter on the last real party a row to move to.
                    dtable.Rows.InsertAt(dtable.NewRow(), dtable.Rows.Count);
                    pnlLedger.Visible = true;

                    dgvPartyDetails.DataSource = dtable;
                }
                else
                {
                    // With no matches the grid keeps its old DataSource, but the panel is hidden
                    // and the detail text is cleared.
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }

                // Runs on every search, even when no rows came back; if the grid has never been
                // bound, the column lookup fails and the empty catch absorbs it.
                dgvPartyDetails.Columns[0].Width = 451;
                dgvPartyDetails.Columns[1].Width = 115;
                dgvPartyDetails.Columns[2].Width = 150;

                // Hides the numeric balance, ledger code, address and mobile columns, which stay
                // readable from the cells, and shows only the Dr/Cr text as "Balance".
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;

                dgvPartyDetails.Columns[7].HeaderText = "Balance";
                dgvPartyDetails.Columns[7].Width = 131;
                dgvPartyDetails.Columns[7].DefaultCellStyle.Alignment =  DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception)
            {
            }

            #endregion
        }       

        #region Format Panel

        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {        
            if (e.KeyChar != (char)Keys.Enter)
                return;
            // Steps back one row, because the grid's own Enter handling has already moved the
            // current row down; a result below 0 means there was no row above to pick.
            var RowIndex = dgvPartyDetails.CurrentRow.Index - 1;
            if (RowIndex < 0)
                return;
            Pname = dgvPartyDetails.Rows[RowIndex].Cells[0].Value.ToString();
            // Cell 4 is PlLdgCode, so Pcode holds the ledger code of the picked party.
            Pcode = dgvPartyDetails.Rows[RowIndex].Cells[4].Value.ToString();
            lblLedgAddress.Text = dgvPartyDetails.Rows[RowIndex].Cells[5].Value.ToString();
            lblLedgMobile.Text = dgvPartyDetails.Rows[RowIndex].Cells[6].Value.ToString();
            // Setting the text fires txtParty_TextChanged again, which reruns the search and shows
            // the panel. The panel is hidden only after that, so this order keeps it closed.
            txtParty.Text = Pname;
            pnlLedger.Visible = false;
            dtpReceive.Focus();
        }

        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means no data row is being entered. Entering the blank row at
            // the end reads DBNull values, whose ToString is empty, so Pname and Pcode become
            // empty strings.
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pcode = dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value.ToString();

                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();

                // Builds three lines of detail: address, then place and contact person, then the
                // mobile number.
                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + "Mobile No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";
            }
        }

        #endregion

        private void txtToStation_Enter(object sender, EventArgs e)
        {
            #region

            // Setting a space and then an empty string fires TextChanged twice. The last run
            // searches with the prefix '' and matches every district, so an empty box opens with
            // the full station list.
            if (txtToStation.Text.Trim() == "")
            {
                txtToStation.Text = " ";
                txtToStation.Text = "";
            }

            #endregion
        }      

        private void txtToStation_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves focus into the station grid, and F2 opens the district form as
            // another child of the same MDI parent.
            if (e.KeyData == System.Windows.Forms.Keys.Down)                
                dgvToStation.Focus();
            else if (e.KeyData == System.Windows.Forms.Keys.F2)
            {
                frmDistt frm = new frmDistt();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
        }

        private void txtToStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region

            if (e.KeyChar == (char)Keys.Enter)
            {   
                // Replaces whatever was typed with ToStnName, the name last set from the station
                // grid, so only a name picked from the list is kept. This also fires TextChanged
                // again.
                txtToStation.Text = ToStnName;
                if (txtToStation.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Station", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtToStation.Focus();
                }
                else
                {
                    dgvToStation.Visible = false;
                    txtToStation2.Focus();
                }
            }

            #endregion
        }

        private void txtToStation_TextChanged(object sender, EventArgs e)
        {
            #region

            try
            {
                // Matches district names by prefix across all companies. Columns: 0 Station, 1
                // State, 2 DstCode, which is hidden below but read as the station code.
                SQL = " Select District as Station, State, mDistrict.DstCode from mDistrict Join mState on mDistrict.SttCode=mState.SttCode" +
                        " Where District Like '" + txtToStation.Text.Replace("'", "''") + "%' Order by District ";
                DataTable dtable = GeneralClass.SelectionQuery(SQL);

                if (dtable.Rows.Count > 0)
                {
                    // Adds the same trailing blank row as the party list, for the same
                    // Enter-minus-one reading in dgvToStation_KeyPress.
                    dtable.Rows.InsertAt(dtable.NewRow(), dtable.Rows.Count);
                    
                    dgvToStation.Visible = true;
                    dgvToStation.DataSource = dtable;
                }
                else
                    dgvToStation.Visible = false;

                dgvToStation.Columns[0].Width= 201;
                dgvToStation.Columns[1].Width = 150;
                dgvToStation.Columns[2].Visible = false;
            }
            catch (Exception)
            {
            }

            #endregion
        }

        private void dgvToStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region

            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Same one-row step back as the party grid. Unlike that handler there is no
                    // check for below 0, so a bad index ends in the empty catch with nothing
                    // changed.
                    int RowIndex = dgvToStation.CurrentRow.Index - 1;

                    ToStnName = dgvToStation.Rows[RowIndex].Cells[0].Value.ToString();
                    ToStnCode = dgvToStation.Rows[RowIndex].Cells[2].Value.ToString();

                    txtToStation.Text = ToStnName;

                    dgvToStation.Visible = false;
                    txtToStation2.Focus();
                }
            }
            catch (Exception)
            {
            }

            #endregion
        }

        private void dgvToStation_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Keeps ToStnName and ToStnCode in step with the highlighted row, so Enter in the
                // text box can take the name even if the grid key handler never ran.
                ToStnName = dgvToStation.Rows[e.RowIndex].Cells[0].Value.ToString();
                ToStnCode = dgvToStation.Rows[e.RowIndex].Cells[2].Value.ToString();
            }
        }

        /// <summary>
        /// The Enter handlers below form the keyboard path through the form: dtpReceive to
        /// txtInvoiceNo, txtChallanNo to dtpChallan to txtGRNo to dtpGRDate to cbCategory to
        /// txtNoOfCase to txtActualWeight, txtChargedWeight to cbUnit to cbParty, and cbPayMode to
        /// cbDeliveryMode to cbVehicle.
        /// </summary>
        private void dtpReceive_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtInvoiceNo.Focus();
        }

        private void txtChallanNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpChallan.Focus();
        }

        private void dtpChallan_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region

            if (e.KeyChar == (char)Keys.Enter)
            {
                txtGRNo.Focus();

                // While StatusCheck is false, the GR date follows the challan date each time Enter
                // is pressed here.
                if (StatusCheck == false)
                    dtpGRDate.Value = dtpChallan.Value;
            }

            #endregion
        }

        private void txtTotalCase_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region

            if (e.KeyChar == (char)Keys.Enter)
                txtTotalWeight.Focus();

            // Blocks everything except digits and control characters. Enter is a control
            // character, so it still moves focus above.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;

            #endregion
        }

        private void txtTotalWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region

            if (e.KeyChar == (char)Keys.Enter)
                txtGRNo.Focus();

            // Accepts digits, control keys and '.', with at most one point.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                e.Handled = true;

            // only allow one decimal point
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
                e.Handled = true;

            // restrict 2 digit after Deciaml
            if ((!char.IsControl(e.KeyChar)) && (txtTotalWeight.SelectionLength == 0))
            {
                // The substring from the point includes the point itself, so for "12.34" it is
                // ".34", of length 3, and any further printable key is dropped. The test looks at
                // the whole text and not the caret, so once two decimals exist no digit can be
                // added anywhere unless some text is selected to be replaced.
                if ((txtTotalWeight.Text.IndexOf('.') > -1) && (txtTotalWeight.Text.Substring(txtTotalWeight.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
            }

            #endregion
        }

        private void txtGRNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpGRDate.Focus();
        }

        private void dtpGRDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbCategory.Focus();
        }

        private void cbConsignee_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbCategory.Focus();
        }

        private void cbCategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtNoOfCase.Focus();
        }

        private void txtNoOfCase_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region

            if (e.KeyChar == (char)Keys.Enter)
                txtActualWeight.Focus();

            // Whole numbers only, the same rule as txtTotalCase.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;

            #endregion
        }

        private void txtChargedWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region

            if (e.KeyChar == (char)Keys.Enter)
                cbUnit.Focus();

            // allows 0-9, backspace, and decimal

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                e.Handled = true;

            // only allow one decimal point
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
                e.Handled = true;

            // restrict 2 digit after Deciaml Point
            if ((!char.IsControl(e.KeyChar)) && (txtChargedWeight.SelectionLength == 0))
            {
                // Same two-decimal limit as txtTotalWeight: "7.50" blocks more keys, "7.5" still
                // takes one.
                if ((txtChargedWeight.Text.IndexOf('.') > -1) && (txtChargedWeight.Text.Substring(txtChargedWeight.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
            }

            #endregion
        }

        private void cbUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbParty.Focus();
        }

        private void cbDeliveryMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbVehicle.Focus();
        }

        private void cbPayMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbDeliveryMode.Focus();
        }

        private void CheckRepeatGrNo()
        {
            #region

            // EditingRow selects add mode or edit mode, and this local records the
            // duplicate.
            var flag = false;

            // In add mode every grid row is compared. In edit mode row RowNo, the row being
            // edited, is skipped so a record does not clash with its own GR number.
            if (this.EditingRow == false)
            {
                // The loop stops before the last grid row, so that row is never compared.
                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    // The comparison ignores case and surrounding spaces: " gr12" and "GR12" count
                    // as the same GR number.
                    if (txtGRNo.Text.Trim().ToUpper().CompareTo( dgv1.Rows[i].Cells[1].Value.ToString().Trim().ToUpper()) == 0)
                    {
                        flag = true;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    if (i != RowNo)
                    {
                        if (txtGRNo.Text.Trim().ToUpper().CompareTo( dgv1.Rows[i].Cells[1].Value.ToString().Trim().ToUpper()) == 0)
                        {
                            flag = true;
                            break;
                        }
                    }
                }
            }

            // Throws instead of returning a result, so the caller's catch shows the message and
            // stops the row from being added.
            if (flag)
                throw new Exception("This GR No. Already Added");

            #endregion
        }        

        private void txtFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region

            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    txtAdvance.Focus();
                    // Balance = freight - advance, rounded to 2 places: 1500.50 - 500 gives
                    // 1000.50. Empty or non-numeric text makes the conversion throw, and the catch
                    // shows that error in a message box.
                    txtBalance.Text = Math.Round(Convert.ToDecimal(txtFreight.Text) - Convert.ToDecimal(txtAdvance.Text),2).ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // allows 0-9, backspace, and decimal

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                e.Handled = true;

            // only allow one decimal point
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
                e.Handled = true;

            // restrict 2 digit after Deciaml Point
            if ((!char.IsControl(e.KeyChar)) && (txtFreight.SelectionLength == 0))
            {
                if ((txtFreight.Text.IndexOf('.') > -1) && (txtFreight.Text.Substring(txtFreight.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
            }

            #endregion
        }        
        
        #endregion --------------------------------

        #region---- User Defined Functions ----

        void fillTax()
        {
            #region
          
                // Rows are sorted by TaxName in descending order, and the combo keeps that order.
                // dtTaxMasters keeps every GST tax row, including those the filter below
                // leaves out of the combo, so combo positions and table rows do not correspond.
                if (GeneralClass.JointMastersReqrd == "False") SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST, " +
                     " CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='GST' Order by TaxName desc";
                else SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST, " +
                    " CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='GST' and CompId='" + GeneralClass.CompID + "' Order by  TaxName desc";

                dtTaxMasters = GeneralClass.SelectionQuery(SQL);
                
                cbTax.Items.Clear();

                if (dtTaxMasters.Rows.Count > 0)
                {
                    for (int i = 0; i < dtTaxMasters.Rows.Count; i++)
                    {
                        // Under the VAT pattern, only tax names containing "VAT" or "CST" are
                        // listed; otherwise only names containing "GST" are. The first listed
                        // entry is selected when there is one.
                        if (GeneralClass.TaxPattern == "VAT")
                        {
                            if (dtTaxMasters.Rows[i][0].ToString().Contains("VAT") || dtTaxMasters.Rows[i][0].ToString().Contains("CST"))
                            {                                
                                cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                            }
                        }
                        else
                        {
                           if (dtTaxMasters.Rows[i][0].ToString().Contains("GST"))
                            {                                
                                cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                            }
                        }
                    }
                    if (cbTax.Items.Count > 0)
                        cbTax.SelectedIndex = 0;
                }
                else
                    MessageBox.Show("Tax Masters Not Created", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
               
            #endregion
        }

        private void fillCombos()
        {
            int count = 0;
            #region UnitComboBox

            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select Unit, UntCode from mUnit Order by Unit ";
            else  SQL = " Select Unit, UntCode from mUnit Where CompId='" + GeneralClass.CompID + "' Order by Unit ";

            // The new DataTable is replaced at once by the query result; dtUnits keeps the query's
            // row order so a cbUnit index matches a dtUnits row.
            dtUnits = new DataTable();
            dtUnits = GeneralClass.SelectionQuery(SQL);
            cbUnit.Items.Clear();
            count = 0;
            if (dtUnits.Rows.Count > 0)
            {
                while (count < dtUnits.Rows.Count)
                {
                    cbUnit.Items.Add(dtUnits.Rows[count][0].ToString());
                    count = count + 1;
                }
                // Unit and category combos select their first item when there are rows. The party,
                // vehicle, consignor and consignee combos below are left with no selection.
                cbUnit.SelectedIndex = 0;
            }
            else
                MessageBox.Show("Please Make Unit from Master >> List >> Unit", "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);

            #endregion

            #region Category

            // CatCode comes first in this query, so the category names shown are taken from column
            // 1 and not column 0.
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select CatCode, Category from mCategory Order by Category ";
            else SQL = " Select CatCode, Category from mCategory Where CompId='" + GeneralClass.CompID + "' Order by Category "; 

            dtCategory = new DataTable();
            dtCategory = GeneralClass.SelectionQuery(SQL);
            cbCategory.Items.Clear();
            count = 0;
            if (dtCategory.Rows.Count > 0)
            {
                while (count < dtCategory.Rows.Count)
                {
                    cbCategory.Items.Add(dtCategory.Rows[count][1].ToString()); 
                    count = count + 1;
                }
                cbCategory.SelectedIndex = 0;
            }
            else
                MessageBox.Show("Please Make Category from Master >> List >> Category", "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);

            #endregion
        }
            
        private void fillPartyCumConsignee()
        {
            #region Customer

            // Lists ledgers whose TptType is Consignee or Party. Every row is added in order, so a
            // cbParty index is also a dtParty row index.
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select  Party, LdgCode from mLedger Where TptType IN ('Consignee','Party') Order By Party ";
            else SQL = " Select  Party, LdgCode from mLedger Where CompId='" + GeneralClass.CompID + "' and TptType IN ('Consignee','Party') Order By Party ";  

            dtParty = new DataTable();
            dtParty = GeneralClass.SelectionQuery(SQL);
            cbParty.Items.Clear();

            int count = 0;
            if (dtParty.Rows.Count > 0)
            {
                while (count < dtParty.Rows.Count)
                {
                    cbParty.Items.Add(dtParty.Rows[count]["Party"].ToString()); 
                    count = count + 1;
                }
            }

            #endregion
        }

        void fillVehicles()
        {
            #region Vehicles

            // Vehicles are ledgers of TptType Vehicle or Self Vehicle; cbVehicle indexes match
            // dtVehicles rows.
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select  Party, LdgCode from mLedger Where TptType IN ('Vehicle','Self Vehicle') Order By Party ";
            else SQL = " Select  Party, LdgCode from mLedger Where CompId='" + GeneralClass.CompID + "' and TptType IN ('Vehicle','Self Vehicle') Order By Party ";   

            dtVehicles = new DataTable();
            dtVehicles = GeneralClass.SelectionQuery(SQL);
            cbVehicle.Items.Clear();

            int count = 0;
            if (dtVehicles.Rows.Count > 0)
            {
                while (count < dtVehicles.Rows.Count)
                {
                    cbVehicle.Items.Add(dtVehicles.Rows[count]["Party"].ToString()); 
                    count = count + 1;
                }
            }
            #endregion
        }

        void fillConsignor()
        {
            #region Consignor

            // Consignors come from mConsignee, not mLedger, and carry address, phone and TIN
            // columns that the combo does not show.
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select ConName, ConAdd1, ConPhone, ConTinNo, ConCode from mConsignee Where ConType='Consignor' Order By ConName "; 
            else SQL = " Select ConName, ConAdd1, ConPhone, ConTinNo, ConCode from mConsignee Where ConType='Consignor' and CompId='"+ GeneralClass.CompID +"' Order By ConName "; 

            dtConsignor = new DataTable();
            dtConsignor = GeneralClass.SelectionQuery(SQL);

            cbConsignor.Items.Clear();

            int count = 0;
            while (count < dtConsignor.Rows.Count)
            {
                cbConsignor.Items.Add(dtConsignor.Rows[count][0].ToString());
                count = count + 1;
            }

            #endregion
        }

        void fillConsignee()
        {
            #region Consignee

            // Consignees are read from mLedger and renamed ConName, so the consignee table uses
            // the same column name as the consignor table.
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select Party as ConName, LdgCode from mLedger Where TptType='Consignee' Order By Party "; 
            else SQL = " Select Party as ConName, LdgCode from mLedger Where TptType='Consignee' and CompId='"+ GeneralClass.CompID +"' Order By Party "; 

            dtConsignee = new DataTable();
            dtConsignee = GeneralClass.SelectionQuery(SQL);
            cbConsignee.Items.Clear();

            int count = 0;
            while (count < dtConsignee.Rows.Count)
            {
                cbConsignee.Items.Add(dtConsignee.Rows[count][0].ToString());
                count = count + 1;
            }

            #endregion
        }

        void fillSeries()
        {
            try
            {
                // dt1 holds the Purchase series settings for the current company and financial
                // year: prefix, suffix, digit count, starting value and preview.
                SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Purchase' and  CompId='"+ GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt1 = GeneralClass.SelectionQuery(SQL);
                
                // The next serial is the highest ThrPurSno plus one, so 41 gives 42. With no
                // purchases yet, MAX returns NULL.
                SQL = " Select max(ThrPurSno)+1 as maxid from tptPurchase Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt2 = GeneralClass.SelectionQuery(SQL);

                // With no earlier purchase, the series starting value becomes the first serial
                // number.
                if (dt2.Rows[0][0] is DBNull)
                {
                    string intialvalue = GeneralClass.FindCode("Select starting from mSeries where Type='Purchase' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mSeries");
                    dt2.Rows[0][0] = Convert.ToInt32(intialvalue);
                }

                if (dt2.Rows[0][0] is DBNull)
                {
                    if (dt2.Rows.Count > 0)
                    {
                        txtReceiveNo.Text = dt2.Rows[0][4].ToString();
                        txtSno.Text = dt2.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // makeSeries gets the prefix, suffix, digit count and the serial number to
                    // build the receive number, and txtSno keeps the bare serial. If no series row
                    // exists, dt1.Rows[0] throws and the "Check Series" message appears.
                    txtReceiveNo.Text = GeneralClass.makeSeries(dt1.Rows[0][0].ToString(), dt1.Rows[0][1].ToString(), dt1.Rows[0][2].ToString(), Convert.ToInt32(dt2.Rows[0][0]));
                    txtSno.Text = dt2.Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Check Series \n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        private void ValidationsInRowAdd()
        {
            #region

            // Each combo needs both visible text and the code stored when an item was picked. The
            // first check that fails throws, so only one message is shown at a time.
            if (cbParty.Text.Trim() == "" || PartyCode == "")
                throw new Exception("Party Not Selected");

            if (cbConsignee.Text.Trim() == "" || CodeConsignee == "")
                throw new Exception("Consignee Not Selected");

            if (cbConsignor.Text.Trim() == "" || CodeConsignor == "")
                throw new Exception("Consignor Not Selected");

            if (cbVehicle.Text.Trim() == "" || Vcode == "")
                throw new Exception("Vehicle Not Selected");

            if (cbCategory.Text.Trim() == "" || CodeCategory == "")
                throw new Exception("Particulars Not Selected");

            // The case count is required only when billing is by Size, and the charged weight only
            // when billing is by Weight. Empty or non-numeric text makes Convert.ToSingle throw
            // its own format error instead of these messages.
            if (Convert.ToSingle(txtNoOfCase.Text) == 0 && cbBillingOn.Text.Equals("Size"))
                throw new Exception("Check No Of Case");

            if (Convert.ToSingle(txtChargedWeight.Text) == 0 && cbBillingOn.Text.Equals("Weight"))
                throw new Exception("Check Weight");

            #endregion
        }       
    }
}
