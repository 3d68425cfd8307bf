/*
 * Handles the purchase screen's entry events. Leaving the consignor, consignee, party or vehicle
 * box looks the name up, offers to create a missing master record, and stores its code in the
 * matching field. Enter and arrow keys move focus along a fixed field order, and the second
 * destination station is picked from a lookup grid that follows the typed text. Rate, billing
 * basis, tax and round off feed the freight, tax and grand total boxes. Enter in the advance box
 * adds the G.R. line, and leaving the G.R. number can load a G.R. already entered against a
 * challan.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmTptPurchase : Form, ICommon
    {
        #region Consignor
        /// <summary>
        /// Consignors are kept in mConsignee, and the name is matched against every row there
        /// whatever its ConType.
        /// </summary>
        private void cbConsignor_Leave(object sender, EventArgs e)
        {
            if(cbConsignor.Text.Trim() != "")
            {
                string checkSql = " Select ConName from dbo.mConsignee Where ConName='" + cbConsignor.Text.Trim().Replace("'", "''") + "'";
                bool found = GeneralClass.DataCheck(checkSql);
                if (found == false)
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Are you sure to Add this Consignor ?", "Confirm Record Addition", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        float lastNo = 1;
                        try
                        {
                            #region Max Code

                            // The next code is the numeric tail of the highest ConCode plus one: a
                            // highest code of CON10025 gives 10025, then 10026, then CON10026. An
                            // empty table returns a null maximum and starts at CON10001.
                            string SQL = "Select right(max(ConCode),5) from mConsignee";
                            OleDbCommand Cmd = new OleDbCommand(SQL, GeneralClass.con);
                            Cmd.CommandType = CommandType.Text;
                            OleDbDataReader DR = Cmd.ExecuteReader();
                            if (DR.HasRows)
                            {
                                while (DR.Read())
                                {
                                    if (DR.IsDBNull(0))
                                    {
                                        lastNo = 10001;
                                    }
                                    else
                                    {
                                        lastNo = Convert.ToSingle(DR.GetValue(0).ToString());   // for Automatic Generation of Next Number
                                        lastNo = lastNo + 1;                                  // for Automatic Generation of Next Number
                                    }
                                }
                            }

                            DR.Close();
                            CodeConsignor = "CON" + lastNo.ToString();
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }

                        OleDbCommand cmd = null;
                        // The consignor is created through spConsignee with ConType Consignor,
                        // blank address and tax fields and zero phone numbers; the combo is then
                        // refilled so the new name can be picked.
                        cmd = new OleDbCommand("spConsignee");
                        cmd.Connection = GeneralClass.con;
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.Parameters.Add("@CompId", OleDbType.VarChar).Value = GeneralClass.CompID;
                        cmd.Parameters.Add("@ConCode", OleDbType.VarChar).Value = CodeConsignor;
                        cmd.Parameters.Add("@ConType", OleDbType.VarChar).Value = "Consignor";
                        cmd.Parameters.Add("@ConName", OleDbType.VarChar).Value = cbConsignor.Text;
                        cmd.Parameters.Add("@ConAdd1", OleDbType.VarChar).Value = "";
                        cmd.Parameters.Add("@ConAdd2", OleDbType.VarChar).Value = "";
                        cmd.Parameters.Add("@ConPhone", OleDbType.VarChar).Value = "";
                        cmd.Parameters.Add("@ConMobile", OleDbType.Numeric).Value = 0;
                        cmd.Parameters.Add("@ConContPerson", OleDbType.VarChar).Value = "";
                        cmd.Parameters.Add("@ConConPerMob", OleDbType.Numeric).Value = 0;
                        cmd.Parameters.Add("@ConTinNo", OleDbType.VarChar).Value = "";
                        cmd.Parameters.Add("@ConCstNo", OleDbType.VarChar).Value = "";
                        cmd.Parameters.Add("@ConPlace", OleDbType.VarChar).Value = "";
                        cmd.Parameters.Add("@ConAdd3", OleDbType.VarChar).Value = "";

                        cmd.ExecuteNonQuery();
                        System.Windows.Forms.MessageBox.Show("Consignor Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        fillConsignor();

                    }
                }
            }
            // Runs whether or not a record was added, so CodeConsignor follows whatever name is in
            // the box now.
            CodeConsignor = GeneralClass.FindCode("Select ConCode from dbo.mConsignee where ConName='" + cbConsignor.Text.Replace("'", "''") + "'", "mConsignee");
        }

        private void cbConsignor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbConsignee.Focus();
        }
        #endregion

        #region Consignee
        /// <summary>
        /// Consignees, unlike consignors, are ledgers in mLedger, created through SaveNewLedger
        /// with the type Consignee.
        /// </summary>
        private void cbConsignee_Leave(object sender, EventArgs e)
        {
            if (cbConsignee.Text.Trim() != "")
            {
                string checkSql = " Select Party from mLedger Where Party='" + cbConsignee.Text.Trim().Replace("'", "''") + "' ";
                bool found = GeneralClass.DataCheck(checkSql);

                if (found == false)
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Are you sure to Add this Consignee ? ", "Confirm Record Addition", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        // The name is checked again after the prompt. Only if it is still absent
                        // is the ledger created; otherwise the user is told and sent back to the
                        // box.
                        SQL = "Select Party from mLedger Where Party='" + cbConsignee.Text.Replace("'", "''") + "' ";
                        found = GeneralClass.DataCheck(SQL);
                        if (cbConsignee.Text != "")
                        {
                            if (!found)
                            {
                                SaveNewLedger(cbConsignee.Text, "Consignee");
                                MessageBox.Show("Consingee Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                fillConsignee();
                            }
                            else
                            {
                                MessageBox.Show("Party already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                cbConsignee.Focus();
                            }
                        }
                    }
                }
            }
            // CodeConsignee is resolved from mLedger whether or not a ledger was added.
            CodeConsignee = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbConsignee.Text.Replace("'", "''") + "'", "mLedger");
        }

        /// <summary>
        /// Creates a ledger for a name typed into the party, consignee or vehicle box in three
        /// steps: the mLedger row under the SUNDRY DEBTORS group, a zero opening balance in
        /// mOpLedger, and an Opening row in tPartyLedger linking the two codes. Each insert is sent
        /// separately through InsUpDeleCall.
        /// </summary>
        private void SaveNewLedger(string SavePartyName, string Type)
        {
            float LdgCode = 1;
            string LdgCode1 = "";

            #region Ledger

            #region Ledger Max Code
            // Same numbering as for consignors: the last five characters of the highest LdgCode
            // plus one, prefixed LDG, or LDG10001 when mLedger is empty.
            SQL = " Select right(max(LdgCode),5) from mLedger ";
            OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con);
            cmd.CommandType = CommandType.Text;
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    if (dr.IsDBNull(0))
                        LdgCode = 10001;
                    else
                    {
                        LdgCode = Convert.ToSingle(dr.GetValue(0).ToString());   // for Automatic Generation of Next Number
                        LdgCode = LdgCode + 1;                                  // for Automatic Generation of Next Number
                    }
                }
            }
            dr.Close();
            LdgCode1 = "LDG" + LdgCode.ToString();
            #endregion

            // The new ledger's group code comes from the group named SUNDRY DEBTORS.
            string SDCode = GeneralClass.FindCode("Select AcgCode from mAcGroup where GroupName='SUNDRY DEBTORS'", "mAcGroup");
            // These locals hold the blank and zero defaults written into the matching mLedger
            // columns below.
            string HalfN = "";
            string PrePost = "";
            string VOThrs = "";
            string STA = "";
            string CST = "";
            string TIN = "";
            string SrvTax = "";
            string CType = "";
            string Form = "";
            string PAN = "";
            int OQty = 0;
            int ORate = 0;
            int OValue = 0;
            int ExpCol = 0;
            int prtExp = 0;
            int CrPrd = 0;
            int DispC = 0;

            // Single quotes are doubled because the name is joined into the SQL text.
            string PartyName = SavePartyName.Replace("'", "''");

            // Values are positional against mLedger's column order: the name fills both name
            // columns, SDCode the group and Type the column after BILL, and the row is marked
            // UNREGISTERED and Active.
            SQL = " Insert into mLedger values ('"
                 + GeneralClass.CompID + "','"
                 + LdgCode1 + "','"
                 + PartyName + "','"
                 + PartyName + "', '"
                 + SDCode + "','','','','','','' , '','','','','',"
                 + 0 + ", '','','',"
                 + 0 + ",'','', '','','', " + 0 + ","
                 + 0 + ",'Inform Only', 'Bill By Bill','Rate1','','','','', '','','','','','', '' ,'', '', '','"
                 + STA + "','CST', '"
                 + CST + "','"
                 + TIN + "', '', '"
                 + SrvTax + "', '"
                 + 0 + "', '"
                 + 0 + "', '"
                 + OQty + "', '"
                 + ORate + "','"
                 + OValue + "','"
                 + ExpCol + "','"
                 + prtExp + "','"
                 + CrPrd + "','"
                 + DispC + "','"
                 + HalfN + "','"
                 + PrePost + "','"
                 + VOThrs + "', 'BILL','"
                 + Type + "','','', '', '','','"
                 + CType + "',"
                 + 0 + ","
                 + 0 + ", "
                 + 0 + ", "
                 + 0 + ", "
                 + 0 + ","
                 + 0 + ","
                 + 0 + ", "
                 + 0 + ",'0 . Default ((Rate * Qty ) - Disc + Tax)','',"
                 + 0 + ",'', '','','','"
                 + 0 + "', '', '"
                 + 0 + "','','', '','', '','','"
                 + Form + "',  '','','','"
                 + PAN + "','Show', 'Rate1','','','' ,'1900-01-01','1900-01-01','', '', 'UNREGISTERED', '', '1900-01-01', '', '','Active')";

            GeneralClass.InsUpDeleCall(SQL);

            #endregion

            #region Linked Op. Ledger

            // The opening entry is dated at the financial year's start, written year-month-day
            // without zero padding.
            string Dt = "" + GeneralClass.FinYrSt.Year + "-" + GeneralClass.FinYrSt.Month + "-" + GeneralClass.FinYrSt.Day + "";
            String isOptlCrDr = "Opening";
            // LdgCode is reused as the counter for the opening-ledger number, so it is reset
            // before the max query.
            LdgCode = 1;

            SQL = "Select right(max(OplCode),5) from mOpLedger";
            OleDbCommand Cmd = new OleDbCommand(SQL, GeneralClass.con);
            Cmd.CommandType = CommandType.Text;
            OleDbDataReader DR = Cmd.ExecuteReader();
            if (DR.HasRows)
            {
                while (DR.Read())
                {
                    if (DR.IsDBNull(0))
                        LdgCode = 10001;
                    else
                    {
                        LdgCode = Convert.ToSingle(DR.GetValue(0).ToString());   // for Automatic Generation of Next Number
                        LdgCode = LdgCode + 1;                                  // for Automatic Generation of Next Number
                    }
                }
            }
            DR.Close();
            string UpdOpBalCode = "OPL" + LdgCode.ToString();

            // The opening balance is zero on the Dr side for the current financial year.
            SQL = " Insert into mOpLedger values ('"
                            + GeneralClass.CompID + "','"
                            + UpdOpBalCode + "','"
                            + LdgCode1 + "',"
                            + 0 + ", "
                            + "'Dr','" + Dt + "','" + GeneralClass.FnYrCode + "')";
            GeneralClass.InsUpDeleCall(SQL);


            // The Opening posting uses the OPL code for both reference columns and zeros for every
            // amount.
            SQL = " Insert into tPartyLedger values ( '"
                           + GeneralClass.CompID + "','"
                           + isOptlCrDr + "','"
                           + LdgCode1 + "','"
                           + UpdOpBalCode + "','"
                           + 0 + "', '"
                           + UpdOpBalCode + "','"
                           + Dt + "', "
                           + 0 + ","
                           + 0 + ","
                           + 0 + ", "
                           + 0 + ",'"
                           + GeneralClass.FnYrCode + "')";
            GeneralClass.InsUpDeleCall(SQL);

            #endregion
        }

        private void SaveConsignee()
        {
        }

        #endregion

        #region OLD TBB Entry Method

        private void OpeningSave()
        {
        }

        #endregion

        #region Enter and Leave Events
        private void cbConsignee_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtFromStation.Focus();
        }

        /// <summary>
        /// Moving to another cell restarts the type-ahead search.
        /// </summary>
        private void dgvList_CurrentCellChanged(object sender, EventArgs e)
        {
            searchvalue = "";
        }

        /// <summary>
        /// Type-ahead over the list grid: each key is appended to searchvalue, and the first row
        /// whose cell in the current column starts with it, ignoring case, is selected and scrolled
        /// to the top. Typing a and then b looks for ab.
        /// </summary>
        private void dgvList_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                searchvalue = searchvalue + (e.KeyChar);
                foreach (DataGridViewRow row in dgvList.Rows)
                {
                    // A cell holding null throws here; the catch shows the message, and the search
                    // text keeps the key.
                    if (row.Cells[dgvList.CurrentCell.ColumnIndex].Value.ToString().ToLower().StartsWith(searchvalue.ToLower()))
                    {
                        row.Selected = true;
                        dgvList.FirstDisplayedScrollingRowIndex = row.Index;
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        private void txtTransitGRNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                dtpGRDate.Focus();
        }

        private void dtpReceive_Leave(object sender, EventArgs e)
        {
            // The picker's value carries a time of day; the extra day past FinyrEnd lets any time
            // on the final day pass when FinyrEnd holds midnight.
            if (dtpReceive.Value < GeneralClass.FinYrSt || dtpReceive.Value > GeneralClass.FinyrEnd.AddDays(1))
            {
                MessageBox.Show("Date is out of Financial Year, Please Correct It !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dtpReceive.Focus();
            }

            DateTime pFinYrSt = GeneralClass.FinYrSt;
            DateTime limtEndDate = GeneralClass.LimitEndDate;

            // A second check holds the date within LimitEndDate. Both warnings can appear for one
            // date, and each only returns focus without changing the value.
            if (pFinYrSt > dtpReceive.Value || limtEndDate < dtpReceive.Value)
            {
                MessageBox.Show("Enter Date between '" + GeneralClass.FinYrSt + "' and '" + GeneralClass.FinyrEnd + "' "
                    + "\nCall for assistance 09000000000", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dtpReceive.Focus();
            }
        }

        private void cbAgent_KeyDown(object sender, KeyEventArgs e)
        {
        }

        #endregion

        #region Rate and Freight Calculation
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // A blank rate becomes 0 so the conversion below does not throw.
                if (txtRate.Text.Trim() == "")
                    txtRate.Text = "0";

                // Index 0 multiplies charged weight by rate, 1 multiplies cases by rate, and 2
                // takes the rate as the freight; a charged weight of 12.5 at rate 3.3 gives 41.25.
                // Any other index leaves the freight as it was.
                switch (cbBillingOn.SelectedIndex)
                {
                    case 0:
                        if (txtChargedWeight.Text.Trim() == "")
                            txtChargedWeight.Text = "0";
                        txtFreight.Text = Math.Round((Convert.ToDecimal(txtChargedWeight.Text) * Convert.ToDecimal(txtRate.Text)), 2).ToString();
                        break;
                    case 1:
                        if (txtNoOfCase.Text.Trim() == "")
                            txtNoOfCase.Text = "0";
                        txtFreight.Text = Math.Round((Convert.ToDecimal(txtNoOfCase.Text) * Convert.ToDecimal(txtRate.Text)), 2).ToString();
                        break;
                    case 2:
                        txtFreight.Text = txtRate.Text;
                        break;
                }
                txtFreight.Focus();
            }
        }

        #endregion

        /// <summary>
        /// Accepts only digits, one decimal point and control keys, with at most two decimals.
        /// </summary>
        private void txtActualWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtChargedWeight.Focus();
            }
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!Char.IsControl(e.KeyChar) && this.txtActualWeight.SelectionLength == 0)
            {
                // With no text selected, a digit is refused once two digits follow the point: in
                // 12.34 the tail .34 has length 3, so a further digit is dropped wherever the
                // caret is.
                if (txtActualWeight.Text.IndexOf('.') > -1 && txtActualWeight.Text.Substring(txtActualWeight.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        #region txtBill Calc
        private void lblBillingOn_Click(object sender, EventArgs e)
        {

        }

        private void cbBillingOn_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cbParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbConsignor.Focus();
        }
        #endregion


        /// <summary>
        /// Setting a space and then blank fires TextChanged twice, the second time with an empty
        /// filter, so entering an empty box lists every district.
        /// </summary>
        private void txtToStation2_Enter(object sender, EventArgs e)
        {
            if (txtToStation2.Text.Trim() == "")
            {
                txtToStation2.Text = " ";
                txtToStation2.Text = "";
            }
        }

        private void txtToStation2_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves into the station list; F2 opens the district screen under the same MDI
            // parent.
            if (e.KeyData == Keys.Down)
                dgvToStation2.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmDistt Dst = new frmDistt();
                Dst.MdiParent = this.MdiParent;
                Dst.Show();
            }
        }

        private void txtToStation2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter takes the station last highlighted in the list through
                // dgvToStation2_RowEnter, not the typed text; with none chosen the user is warned
                // and kept here.
                txtToStation2.Text = ToStnName2;
                if (txtToStation2.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Station", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtToStation2.Focus();
                }
                else
                {
                    dgvToStation2.Visible = false;
                    cbType.Focus();
                }
            }
        }

        #region Station 2 Fill
        private void txtToStation2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Lists districts whose name starts with the typed text, with their state and
                // DstCode, sorted by district.
                SQL = " Select District as Station, State, mDistrict.DstCode from mDistrict Join mState on mDistrict.SttCode=mState.SttCode  Where District Like '" + txtToStation2.Text.Replace("'", "''") + "%' Order by District ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    // A blank row is appended after the matches so the last real station still has
                    // a row below it for Enter to move onto.
                    dt.Rows.InsertAt(dt.NewRow(), dt.Rows.Count);
                    dgvToStation2.Visible = true;
                    dgvToStation2.DataSource = dt;
                }
                else
                    dgvToStation2.Visible = false;

                // The third column holds DstCode, hidden but still read when a row is chosen; any
                // error in this handler is ignored.
                dgvToStation2.Columns[0].Width = 201;
                dgvToStation2.Columns[1].Width = 150;
                dgvToStation2.Columns[2].Visible = false;
            }
            catch (Exception)
            {
            }
        }

        private void dgvToStation2_KeyPress(object sender, KeyPressEventArgs e) // 13-> ASCII Value of RETURN KEY
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // By the time KeyPress sees Enter the grid has already moved the current row
                    // down by one, so the chosen station is the row above.
                    int i = dgvToStation2.CurrentRow.Index - 1;

                    ToStnName2 = dgvToStation2.Rows[i].Cells[0].Value.ToString();
                    ToStnCode2 = dgvToStation2.Rows[i].Cells[2].Value.ToString();

                    txtToStation2.Text = ToStnName2;
                    dgvToStation2.Visible = false;
                    cbType.Focus();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Container, Seal , Vehicle KeyDown
        private void cbType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtContainerNo.Focus();
        }

        private void txtContainerNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtSealNo.Focus();
        }

        private void txtSealNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbPayMode.Focus();
        }
        #endregion

        private void cbVehicle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbBillingOn.Focus();
        }

        /// <summary>
        /// Keeps ToStnName2 and ToStnCode2 in step with the highlighted row, which
        /// txtToStation2_KeyPress reads; a negative index is ignored.
        /// </summary>
        private void dgvToStation2_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                // do nothing
            }
            else
            {
                ToStnName2 = dgvToStation2.Rows[e.RowIndex].Cells[0].Value.ToString();
                ToStnCode2 = dgvToStation2.Rows[e.RowIndex].Cells[2].Value.ToString();
            }
        }

        #region Party,Vehicle Enter - To Check it is already exists
        /// <summary>
        /// Parties are ledgers: a missing name is created through SaveNewLedger with the type Party
        /// and the party list is refilled, and PartyCode is then resolved from the name.
        /// </summary>
        private void cbParty_Leave(object sender, EventArgs e)
        {
            if (cbParty.Text.Trim() != "")
            {
                string checkSql = " Select Party from mLedger Where Party='" + cbParty.Text.Trim().Replace("'", "''") + "' ";
                bool found = GeneralClass.DataCheck(checkSql);

                if (found == false)
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Are you sure to Add this Party ? ", "Confirm Record Addition", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        SQL = "Select Party from mLedger Where Party='" + cbParty.Text.Replace("'", "''") + "' ";
                        found = GeneralClass.DataCheck(SQL);
                        if (cbParty.Text != "")
                        {
                            if (!found)
                            {
                                SaveNewLedger(cbParty.Text, "Party");
                                MessageBox.Show("Party Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                fillPartyCumConsignee();

                            }
                            else
                            {
                                MessageBox.Show("Party already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                cbParty.Focus();
                            }
                        }
                    }
                }
            }
            PartyCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbParty.Text.Replace("'", "''") + "'", "mLedger");
        }

        /// <summary>
        /// Vehicles are also kept as mLedger ledgers, created with the type Vehicle; Vcode takes
        /// the vehicle's ledger code.
        /// </summary>
        private void cbVehicle_Leave(object sender, EventArgs e)
        {
            if (cbVehicle.Text.Trim() != "")
            {
                string checkSql = " Select Party from mLedger Where Party='" + cbVehicle.Text.Trim().Replace("'", "''") + "' ";
                bool found = GeneralClass.DataCheck(checkSql);

                if (found == false)
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Are you sure to Add this Vehicle ? ", "Confirm Record Addition", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        SQL = "Select Party from mLedger Where Party='" + cbVehicle.Text.Replace("'", "''") + "' ";
                        found = GeneralClass.DataCheck(SQL);
                        if (cbVehicle.Text != "")
                        {
                            if (!found)
                            {
                                SaveNewLedger(cbVehicle.Text, "Vehicle");
                                MessageBox.Show("Vehicle Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                fillVehicles();

                            }
                            else
                            {
                                MessageBox.Show("Vehicle already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                cbVehicle.Focus();
                            }
                        }
                    }
                }
            }
            Vcode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbVehicle.Text.Replace("'", "''") + "'", "mLedger");
        }

        #endregion

        #region Tax Calc on Bill Wise
        /// <summary>
        /// The tax is the chosen tax's TaxPer percent of the total freight, rounded to two places:
        /// 12 percent of 1250.50 gives 150.06.
        /// </summary>
        private void TaxCalcBillWise()
        {
            try
            {
                // First throws when the tax name is not in dtTaxMasters; the catch swallows it,
                // leaving the tax boxes and the grand total as they were.
                txtTaxPer.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxPer"].ToString()).First();
                txtTax.Text = ((Convert.ToDecimal(txtTaxPer.Text) * Convert.ToDecimal(txtTotalFreight.Text)) / 100).ToString();
                txtTax.Text = Math.Round(Convert.ToSingle(txtTax.Text), 2).ToString();
                // The grand total is recomputed with the new tax.
                GrandCalc();
            }
            catch
            {

            }
        }

        /// <summary>
        /// The grand total is total freight plus round off plus tax, rounded to two places, with
        /// advances not taken off: 1250.50 + 0.44 + 150.06 gives 1401.
        /// </summary>
        private void GrandCalc()
        {
            try
            {
                // Set to 0.00 first, so a parse failure below leaves that value rather than an old
                // total.
                txtGrandTotal.Text = "0.00";
                string Total = (Convert.ToDecimal(txtTotalFreight.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text)).ToString();
                txtGrandTotal.Text = Total;
                double val = Convert.ToDouble(txtGrandTotal.Text);
                val = Math.Round(val, 2);
                txtGrandTotal.Text = val.ToString(); 
            }
            catch (Exception)
            {
                MessageBox.Show("Grand Total Calc Error");
            }
        }

        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            TaxCalcBillWise();
        }
        #endregion

        #region Big Surprise
        /// <summary>
        /// Applies the same two-decimal filter as the weight box; Enter then works out the line's
        /// balance and adds the line.
        /// </summary>
        private void txtAdvance_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!Char.IsControl(e.KeyChar) && this.txtAdvance.SelectionLength == 0)
            {
                if (txtAdvance.Text.IndexOf('.') > -1 && txtAdvance.Text.Substring(txtAdvance.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }

            try
            {
                if (e.KeyChar == '\r')
                {
                    if (txtGRNo.Text.Trim() != "")
                    {
                        // Balance is freight less advance: 5000 freight with 1500 advance leaves
                        // 3500.
                        txtBalance.Text = Math.Round((Convert.ToDecimal(txtFreight.Text) - Convert.ToDecimal(txtAdvance.Text)), 2).ToString();
                        // If CheckRepeatGrNo throws, ProductAdd is skipped and the message is
                        // shown below.
                        CheckRepeatGrNo();
                        ProductAdd();
                    }
                    else
                        MessageBox.Show("No GR/LR (Docket) No Entered", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Offers to turn a G.R. already written on a vehicle challan into a purchase line, only
        /// while entering a new purchase.
        /// </summary>
        private void txtGRNo_Leave(object sender, EventArgs e)
        {
            // Cleared on each leave so a G.R. not taken from a challan keeps no booking number
            // from an earlier one.
            BookingNoIfFromGREntry = "";

            if (txtGRNo.Text.Trim() != "" && StatusCheck == false)
            {
                // PartyCode is resolved from txtParty, the bill's party, because the challan row
                // must carry it as tSchBrokCode.
                PartyCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
                if (PartyCode != "")
                {
                    // Matches a challan detail for this LR number and company that has tSchFromPur
                    // set, no tSchPurInwNo yet (SAVE fills it) and the party as tSchBrokCode;
                    // Advance adds the three advance and fuel columns.
                    SQL = " Select tSchBookingNo, mLedger.Party as VehicleNo, tSchFreightVeh as Freight, tSchAdvanceVeh+tSchAdvanceVehCash+tSchFeulPaid as Advance from tptDocChallanDetails " +
                                " Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo " +
                                " Join mLedger on tptDocChallan.tSchVehCode=mLedger.LdgCode Where tSchLrNo='" + txtGRNo.Text.Replace("'", "''") + "' and tptDocChallanDetails.CompId='" + GeneralClass.CompID + "' and tSchFromPur=1 AND tSchPurInwNo=''  and tSchBrokCode='" + PartyCode + "' ";
                    DataTable dt = GeneralClass.SelectionQuery(SQL);
                    if (dt.Rows.Count > 0 && dt.Rows[0][0] != null)
                    {
                        DialogResult dr = MessageBox.Show("This G.R. is Entered In G.R. Entry ! Do you want to convert in purchase ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            // The docket's details come from V_TptBookingDocket by the challan's
                            // booking number.
                            SQL = " Select DocLrNo, DocLrDate, Category, DocNoOfCase, DocChargedWeight, Unit, Party, Consignor, Consignee, FromStn, ToStn, ToStn2, " +
                                      " DocImpExpType, DocContainerNo, DocSealNo, DocPayMode, DocDeleveryMode, DocBillingOn, DocRate, DocFreight, DocAdvParty from V_TptBookingDocket " +
                                      " Where DocBookingNo='" + dt.Rows[0][0].ToString().Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                            DataTable dt2 = GeneralClass.SelectionQuery(SQL);
                            dtpGRDate.Value = Convert.ToDateTime(dt2.Rows[0]["DocLrDate"]);
                            cbCategory.Text = dt2.Rows[0]["Category"].ToString();
                            txtNoOfCase.Text = dt2.Rows[0]["DocNoOfCase"].ToString();
                            // Both weight boxes take the docket's charged weight.
                            txtActualWeight.Text = dt2.Rows[0]["DocChargedWeight"].ToString();
                            txtChargedWeight.Text = dt2.Rows[0]["DocChargedWeight"].ToString();
                            cbUnit.Text = dt2.Rows[0]["Unit"].ToString();
                            cbParty.Text = dt2.Rows[0]["Party"].ToString();
                            cbConsignor.Text = dt2.Rows[0]["Consignor"].ToString();
                            cbConsignee.Text = dt2.Rows[0]["Consignee"].ToString();
                            txtFromStation.Text = dt2.Rows[0]["FromStn"].ToString();
                            dgvFromStation.Visible = false;
                            txtToStation.Text = dt2.Rows[0]["ToStn"].ToString();
                            dgvToStation.Visible = false;
                            txtToStation2.Text = dt2.Rows[0]["ToStn2"].ToString();
                            dgvToStation2.Visible = false;
                            cbType.Text = dt2.Rows[0]["DocImpExpType"].ToString();
                            txtContainerNo.Text = dt2.Rows[0]["DocContainerNo"].ToString();
                            txtSealNo.Text = dt2.Rows[0]["DocSealNo"].ToString();
                            cbPayMode.Text = dt2.Rows[0]["DocPayMode"].ToString();
                            cbDeliveryMode.Text = dt2.Rows[0]["DocDeleveryMode"].ToString();
                            cbBillingOn.Text = dt2.Rows[0]["DocBillingOn"].ToString();

                            // Vehicle, rate, freight and advance come from the challan row rather
                            // than the docket, with the vehicle freight filling both rate and
                            // freight; BookingNoIfFromGREntry records the booking number.
                            BookingNoIfFromGREntry = dt.Rows[0]["tSchBookingNo"].ToString();
                            cbVehicle.Text = dt.Rows[0]["VehicleNo"].ToString();
                            txtRate.Text = dt.Rows[0]["Freight"].ToString();
                            txtFreight.Text = dt.Rows[0]["Freight"].ToString();
                            txtAdvance.Text = dt.Rows[0]["Advance"].ToString();

                            dtpGRDate.Focus();
                        }
                    }
                }
            }
        }
    }
}
