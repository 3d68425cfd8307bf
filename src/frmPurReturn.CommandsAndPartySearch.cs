/*
 * Handles the purchase-return form's toolbar commands and its party search box. MODIFY checks user
 * rights and the allowed edit window. It then turns combo-box texts into codes, reads the party
 * ledger, and writes the header, detail and tax rows inside one transaction held in the OlTrSave
 * field. After a commit it either opens the due-adjustment panel or resets the form. DELETE
 * removes the return's rows from eight tables in one transaction, and only for records dated after
 * the data-freeze date. Typing in txtParty lists matching ledgers with balances, a double click
 * stores the chosen name and place, Enter copies them back, and leaving the box loads the party
 * code, transporter and inward numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace DRATAVIO
{
    public partial class frmPurReturn : Form, ICommon
    {
        /// <summary>
        /// Re-saves the loaded return, and runs only when StatusCheck is true; otherwise it warns
        /// that the form is in SAVE mode. Every exception thrown before the transaction starts
        /// lands in the outer catch and is shown as a message, so nothing is written.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult dlgRslt = new DialogResult();
                    dlgRslt = MessageBox.Show("Are you sure to Modify Purchase Return ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgRslt == DialogResult.Yes)
                    {
                        // The user name is trimmed and upper-cased before the comparison, so any
                        // casing of ADMIN skips both the rights check and the edit-day limit.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single throws when this form has no rights row or has more than one,
                            // and the outer catch shows that framework message as it is.
                            DataRow dr1 = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(dr1["OpModify"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                            int NoofDays = Convert.ToInt32(dr1["OpModifyDays"]);
                            DateTime RecDate = Convert.ToDateTime(GeneralClass.FindCode("Select PrtPurRetDate from tPurReturn Where PrtPurRetNo='" + txtPurRetNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "tPurReturn"));
                            // Days is the whole-day part of the difference, truncated. Example:
                            // RecDate at midnight on the 1st and now at 10:00 on the 5th gives 4
                            // days 10 hours, so Days = 4. With OpModifyDays 3 that is rejected,
                            // and with 4 it is allowed.
                            int day = ((DateTime.Now) - RecDate).Days;
                            if (day > NoofDays)
                                throw new Exception(" Modification not allowed after " + NoofDays + " Day(s) From Entry Date ");
                        }
                        // Validations is called before any code lookup, so if it throws, no field
                        // below is changed and no transaction is opened.
                        Validations();
                        // Each lookup uses First, which throws when the combo text is not in the
                        // cached table, for example a typed name. An empty combo skips its lookup,
                        // so its code field keeps whatever value it already held.
                        if (cbTax.Text.Trim() != "")
                            TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"].ToString()).First();
                        if (cbExcise.Text.Trim() != "")
                            ExciseCode = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"].ToString()).First();
                        if (cbFreight.Text.Trim() != "")
                            FreightCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text).Select(d => d["LdgCode"].ToString()).First();
                        if (cbOther.Text.Trim() != "")
                            OtherCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbOther.Text).Select(d => d["LdgCode"].ToString()).First();
                        if (cbMisc.Text.Trim() != "")
                            MiscCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbMisc.Text).Select(d => d["LdgCode"].ToString()).First();
                        if (cbTransporter.Text.Trim() != "")
                            CodeTpt = dtTransporters.AsEnumerable().Where(r => r["Transporter"].ToString() == cbTransporter.Text).Select(d => d["TptCode"].ToString()).First();

                        // The party is matched by exact name and only the first returned row is
                        // used. The left join to mState lets a ledger with no state still return a
                        // row, with a null SttNo.
                        SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                        DataTable dtLdg = GeneralClass.SelectionQuery(SQL);
                        if (dtLdg.Rows.Count > 0)
                        {
                            // An empty LdgCode is treated the same as no matching ledger, and both
                            // stop the save with the same message.
                            if (dtLdg.Rows[0][0].ToString() != "")
                            {
                                CodeParty = dtLdg.Rows[0][0].ToString();
                                // A null CrDays makes Convert.ToInt32 throw here, before the
                                // transaction starts. A ledger with no state keeps StateNo.
                                dday = Convert.ToInt32(dtLdg.Rows[0][1]);
                                BalType = dtLdg.Rows[0][2].ToString();
                                if (!(dtLdg.Rows[0]["SttNo"] is DBNull)) StateNo = Convert.ToInt32(dtLdg.Rows[0]["SttNo"]);
                                LedgerGstType = dtLdg.Rows[0]["LdgGstType"].ToString();
                                // The GST type is reduced to two values. REGISTERED and
                                // COMPOSITION become REGISTERED, and anything else, empty
                                // included, becomes UNREGISTERED.
                                if(LedgerGstType.Trim().Equals("REGISTERED") || LedgerGstType.Trim().Equals("COMPOSITION"))
                                    LedgerGstType = "REGISTERED";
                                else
                                    LedgerGstType = "UNREGISTERED";
                            }
                            else throw new Exception("Select Party Properly");
                        }
                        else throw new Exception("Select Party Properly");

                        // SaveStatus is set only after Commit, so the due-adjustment or reset step
                        // below runs only for a committed save.
                        Boolean SaveStatus = false;
                        try
                        {
                            // Clearing the field first means a failed BeginTransaction cannot
                            // leave an earlier transaction object there for the catch to roll
                            // back.
                            OlTrSave = null;
                            OlTrSave = GeneralClass.con.BeginTransaction();

                            OleDbCommand oCmd = new OleDbCommand();
                            oCmd.Connection = GeneralClass.con;
                            oCmd.Transaction = OlTrSave;                            

                            // The header is written before the detail rows, and tax rows come
                            // last, all before the single Commit. A throw from any of them rolls
                            // back the whole set.
                            ModifyPurRet();
                            ModifyPurRetDetail();

                            // Tax storage is chosen in this order: VAT pattern with company tax
                            // type PROD goes product-wise, any other VAT company goes bill-wise,
                            // and every non-VAT pattern uses SaveTaxExcGST.
                            if (GeneralClass.TaxPattern == "VAT")
                            {
                                if (GeneralClass.CompTaxType == "PROD")
                                    ProdWiseTaxModify();
                                else
                                    BillWiseTaxModify();
                            }
                            else
                                SaveTaxExcGST();

                            OlTrSave.Commit();
                            SaveStatus = true;
                        }
                        catch (Exception Ex)
                        {
                            // The error is shown before the rollback, and the method then
                            // continues with SaveStatus still false.
                            MessageBox.Show(Ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            OlTrSave.Rollback();
                        }
                        if (SaveStatus)
                        {
                            // The balance type must equal "Bill By Bill" exactly, case included.
                            // In that branch the form is not reset: the adjustment panel opens
                            // with one empty row, and Amtt keeps the grand total to be adjusted.
                            // CLOSE refuses to close while this panel is visible.
                            if (BalType.CompareTo("Bill By Bill") == 0)
                            {
                                pnlDuesAdjustment.Visible = true;
                                dgvDueAdjustList.Rows.Add();
                                dgvDueAdjustList.Focus();
                                // This runs after the commit, so a non-numeric grand total here is
                                // reported by the outer catch while the saved data stays
                                // committed.
                                Amtt = Convert.ToDecimal(txtGrand.Text);
                            }
                            else
                            {
                                MessageBox.Show("SAVED", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                FormReset();
                            }
                        }                        
                    }
                }
                else MessageBox.Show("Running in SAVE Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Deletes the loaded return after confirmation and a rights check. When StatusCheck is
        /// false, nothing is shown and nothing is deleted.
        /// </summary>
        public void DELETE()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult DS = MessageBox.Show("Are you sure to Delete ? ", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DS == DialogResult.Yes)
                    {
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow dr1 = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(dr1["OpDelete"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                        }
                        // Only records dated strictly after DataFreezUpto can be deleted, and a
                        // return dated exactly on the freeze date is refused.
                        if (dtpPurRetDate.Value > GeneralClass.DataFreezUpto)
                        {
                            try
                            {
                                OlTrSave = null;
                                OlTrSave = GeneralClass.con.BeginTransaction();

                                OleDbCommand oCmd = new OleDbCommand();
                                oCmd.Connection = GeneralClass.con;
                                oCmd.Transaction = OlTrSave;
                                // OLE DB binds parameters by position, so these three values fill
                                // the three ? markers in each statement, in order. The same
                                // parameter set is reused for all eight deletes. The return number
                                // is matched against each table's own number column (PrdlTranNo,
                                // PLTranNo, PLaTranNo in the ledger tables).
                                oCmd.Parameters.AddWithValue("@TranNo", txtPurRetNo.Text);
                                oCmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                                oCmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);

                                SQL = " Delete from tPurReturn Where PrtPurRetNo=? and CompId=? and  FnYrCode=? ";
                                oCmd.CommandText = SQL;
                                oCmd.ExecuteNonQuery();
                                SQL = " Delete from tPurReturnDetail Where PrtPurRetNo=? and CompId=? and  FnYrCode=? ";
                                oCmd.CommandText = SQL;
                                oCmd.ExecuteNonQuery();
                                SQL = " Delete from tProductLedger Where PrdlTranNo=? and CompId=? and  FnYrCode=? ";
                                oCmd.CommandText = SQL;
                                oCmd.ExecuteNonQuery();
                                SQL = " Delete from tPartyLedger Where PLTranNo=? and CompId=? and  FnYrCode=?  ";
                                oCmd.CommandText = SQL;
                                oCmd.ExecuteNonQuery();
                                SQL = " Delete from tParLedgBillAdjust Where PLaTranNo=? and CompId=? and  FnYrCode=?  ";
                                oCmd.CommandText = SQL;
                                oCmd.ExecuteNonQuery();
                                SQL = " Delete from tExcPurRet Where PrtPurRetNo=? and CompId=? and  FnYrCode=? ";
                                oCmd.CommandText = SQL;
                                oCmd.ExecuteNonQuery();
                                SQL = " Delete from tTaxPurRet Where PrtPurRetNo=? and CompId=? and  FnYrCode=? ";
                                oCmd.CommandText = SQL;
                                oCmd.ExecuteNonQuery();
                                SQL = " Delete from tPurRetSerialDetail Where PrtPurRetNo=? and CompId=? and  FnYrCode=? ";
                                oCmd.CommandText = SQL;
                                oCmd.ExecuteNonQuery();

                                // All eight deletes share one transaction, so a failure in any of
                                // them rolls back the earlier ones too.
                                OlTrSave.Commit();
                                MessageBox.Show("Purchase Return Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                FormReset();
                            }
                            catch (Exception Ex)
                            {
                                MessageBox.Show(Ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                OlTrSave.Rollback();
                            }
                        }
                        else MessageBox.Show("Data Freeze Can't Delete", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }                                        
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error in Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Closing is blocked while the due-adjustment panel is open, so a "Bill By Bill" save
        /// cannot be left without its adjustment. A confirmation is asked only when dgv1 holds more
        /// than one row.
        /// </summary>
        public void CLOSE()
        {
            if (!pnlDuesAdjustment.Visible)
            {
                if (dgv1.Rows.Count > 1)
                {
                    DialogResult dlgRslt = new DialogResult();
                    dlgRslt = MessageBox.Show("Are you sure to Close ?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgRslt == DialogResult.Yes)
                        Close();
                }
                else Close();
            }
            else
                MessageBox.Show("Please Do Adjustment Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Non-admin users need a rights row with OpShow set. Here a missing or duplicate rights
        /// row is reported as "User Rights Not Set" instead of the raw Single exception.
        /// </summary>
        public void LIST()
        {
            try
            {
                DataRow dr1 = null;
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    try
                    {
                        dr1 = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    }
                    catch (Exception)
                    {
                        throw new Exception("User Rights Not Set For Current User");
                    }
                    if (Convert.ToBoolean(dr1["OpShow"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                }
                // The entry and serial-number grids are emptied before the saved-returns list is
                // shown and filled by fillGrid, and the list is then placed over the form.
                dgv1.Rows.Clear();
                dgvSerialNoS.Rows.Clear();
                dgvList.Visible = true;
                fillGrid();
                dgvList.Top = 18;
                dgvList.Height = 551;
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error In List \n\n" + Ex.Message, "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        public void SHOW()
        {

        }
        /// <summary>
        /// What happens after confirmation depends on the AskPrintDetailReqrd text. When it is
        /// exactly "False", the report opens directly. Any other value shows the print-format panel
        /// with the first format selected.
        /// </summary>
        public void PRINT()
        {
            DialogResult dlgRslt;
            dlgRslt = MessageBox.Show("Are you sure to take PRINT ?", "Confirm for PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgRslt == DialogResult.Yes)
            {
                if (GeneralClass.AskPrintDetailReqrd == "False")
                {
                    // While the list is visible, the first cell of its current row gives the
                    // return number, and with no current row nothing prints. Otherwise the number
                    // in txtPurRetNo is used. The number and voucher name pass to RptPurReturn
                    // through static GeneralClass fields.
                    if (dgvList.Visible && dgvList.CurrentRow == null) return;
                    if (dgvList.Visible) GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();
                    else GeneralClass.repvar = txtPurRetNo.Text;
                    GeneralClass.RepVoucName = "Pur Return";
                    RptPurReturn ob = new RptPurReturn();
                    ob.MdiParent = this.MdiParent;
                    ob.Show();
                }
                else
                {
                    panelPrint.Visible = true;
                    cbPrintFormat.SelectedIndex = 0;
                    cbPrintFormat.Focus();
                }
            }
        }
        /// <summary>
        /// Enter accepts the party last stored in Pname and Pplace by a grid double click. If no
        /// double click has happened, it uses whatever those fields already held.
        /// </summary>
        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Setting the text can fire TextChanged, which shows pnlLedger again when matches
                // exist. The panel is hidden after the text is set so that it stays closed.
                txtParty.Text = Pname;
                txtPlace.Text = Pplace;
                pnlLedger.Visible = false;
                SQL = " Select LdgCode, CrDays, CalcType, SttCode from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                DataTable dtLdg = GeneralClass.SelectionQuery(SQL);
                if (dtLdg.Rows.Count > 0)
                {
                    CodeParty = dtLdg.Rows[0][0].ToString();
                    try
                    {
                        // A ledger without a valid state makes the conversion throw. The user only
                        // sees a notice, StateNo keeps its earlier value, and focus still moves
                        // on.
                        int StNo = Convert.ToInt32(GeneralClass.FindCode("Select SttNo from mState Where SttCode='" + dtLdg.Rows[0]["SttCode"].ToString() + "' ", "mState"));
                        StateNo = StNo;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("State Not Selected In Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                cbAgainstInward.Focus();
            }
        }
        /// <summary>
        /// The party code is looked up first because both the transporter lookup and fillInwards
        /// read CodeParty.
        /// </summary>
        private void txtParty_Leave(object sender, EventArgs e)
        {
            CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
            cbTransporter.Text = GeneralClass.FindCode("Select Transporter from V_ParMas where LdgCode='" + CodeParty + "'", "V_ParMas");
            fillInwards();
        }
        /// <summary>
        /// Rebuilds the party suggestion grid on every keystroke, using a prefix match on the typed
        /// text. Any failure, including column formatting when the grid has no bound columns, is
        /// swallowed by the empty catch.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // There are four query variants. With AllLedgerSelect false, only parties in the
                // Sundry Creditors group are listed. When JointMastersReqrd is not "False", ledger
                // rows are also limited to the current CompId. Only active parties with at least
                // one tPartyLedger row appear, because of the inner join.
                if (!AllLedgerSelect)
                {
                    // The balance is (sum of PLsTotal + PLDebit) minus (sum of PLpTotal +
                    // PLCredit). The unnamed ninth column shows a positive balance with " Dr" and
                    // otherwise the negated value with " Cr". Example: 500 + 200 − (900 + 100) =
                    // −300, which is shown as "300 Cr", and a zero balance shows as "0 Cr".
                    if (GeneralClass.JointMastersReqrd== "False")
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, Tin, " +
                            " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' " +
                            " ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger " +
                            " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas " +
                            " Where GroupName='Sundry Creditors') and party like '" + txtParty.Text.Replace("'", "''") + "%' and LdgStatus='Active' " +
                            " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party";
                    else
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, Tin, " +
                            " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) > 0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' " +
                            " ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger " +
                            " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "' " +
                            " and  Party IN(select Party from V_ParMas Where GroupName='Sundry Creditors') and party like '" + txtParty.Text.Replace("'", "''") + "%' and LdgStatus='Active' " +
                            " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party";
                }
                else
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, Tin, " +
                            " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) > 0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' " +
                            " ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger " +
                            " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party like '" + txtParty.Text.Replace("'", "''") + "%' and LdgStatus='Active' " +
                            " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party";
                    else
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, Tin, " +
                            " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' " +
                            " ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger " +
                            " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "' " +
                            " and Party like '" + txtParty.Text.Replace("'", "''") + "%' and LdgStatus='Active'" +
                            " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party";
                }
                DataTable dt = SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    // An empty row is inserted after the last match before the table is bound to
                    // the grid.
                    DataRow dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, dt.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dt;
                }
                else
                {
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }
                // The widths and hidden columns are set in both branches. Columns 3–7 (Balance,
                // PlLdgCode, Address, Mobile, Tin) are hidden, and column 8, the Dr/Cr text, is
                // renamed "Balance" and right-aligned.
                dgvPartyDetails.Columns[0].Width = 521;
                dgvPartyDetails.Columns[1].Width = 131;
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].Visible = false;
                dgvPartyDetails.Columns[8].HeaderText = "Balance";
                dgvPartyDetails.Columns[8].Width = 131;
                dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Header clicks (row index −1) are ignored. Pname comes from column 0 (Party) and Pplace
        /// from column 2 (District in the search query). The details box lists columns 1, 3 and 4
        /// on separate lines.
        /// </summary>
        private void dgvPartyDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value.ToString();
                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + "\n";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[3].Value + "\n";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value + "\n";
                // Writing the name into txtParty fires TextChanged again, so the search reruns for
                // the full name. Only the grid is hidden here, not pnlLedger.
                txtParty.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                dgvPartyDetails.Visible = false;
                txtPlace.Text = Pplace;
            }
        }
        /// <summary>
        /// Builds the next return number for the current company and year. The serial is
        /// max(PrtSno) + 1, for example 41 becomes 42. When no return exists yet, the max is null
        /// and the serial falls back to the Starting value from mSeries.
        /// </summary>
        private void fillSeries()
        {
            try
            {
                SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries Where type='Purchase Return' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtGenSeries = SelectionQuery(SQL);

                SQL = " Select max(PrtSno)+1 as maxid from tPurReturn Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtMaxCode = SelectionQuery(SQL);
                if (dtMaxCode.Rows[0][0] is DBNull)
                {
                    string sno;
                    sno = GeneralClass.FindCode("Select starting from mSeries Where Type='Purchase Return' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mSeries");
                    dtMaxCode.Rows[0][0] = Convert.ToInt32(sno);
                }

                if (dtMaxCode.Rows[0][0] is DBNull)
                {
                    if (dtMaxCode.Rows.Count > 0)
                    {
                        txtPurRetNo.Text = dtMaxCode.Rows[0][4].ToString();
                        txtSno.Text = dtMaxCode.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // makeSeries receives the series Prefix, Suffix and Digit together with the
                    // serial, and txtSno keeps the bare serial.
                    txtPurRetNo.Text = GeneralClass.makeSeries(dtGenSeries.Rows[0][0].ToString(), dtGenSeries.Rows[0][1].ToString(), dtGenSeries.Rows[0][2].ToString(), Convert.ToInt32(dtMaxCode.Rows[0][0]));
                    txtSno.Text = dtMaxCode.Rows[0][0].ToString();
                }
            }
            catch (Exception) 
            {
                MessageBox.Show("Series Not Created \n\n Make From Admin >> Series", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }
        /// <summary>
        /// Fills dtTransporters, the table MODIFY uses to turn the cbTransporter text into a
        /// TptCode. Combo items follow the table's row order, sorted by name.
        /// </summary>
        private void fillTransporter()
        {
            SQL = " Select Transporter, TptCode from mTransporter Order by Transporter ";
            dtTransporters = SelectionQuery(SQL);
            cbTransporter.Items.Clear();
            for (int i = 0; i < dtTransporters.Rows.Count; i++)
                cbTransporter.Items.Add(dtTransporters.Rows[i].ItemArray.GetValue(0).ToString());
        }
        /// <summary>
        /// Lists the distinct inward numbers of this party's purchases in the current company and
        /// year, in descending order, replacing the earlier items. It depends on CodeParty having
        /// been set first, as txtParty_Leave does.
        /// </summary>
        private void fillInwards()
        {
            SQL = " Select Distinct PurInwardNo from tPurchase Where PurLdgCode='" + CodeParty + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' Order by PurInwardNo Desc ";
            DataTable dtInwards = SelectionQuery(SQL);
            cbAgainstInward.Items.Clear();
            for (int i = 0; i < dtInwards.Rows.Count; i++)
                cbAgainstInward.Items.Add(dtInwards.Rows[i].ItemArray.GetValue(0).ToString());
        }
    }
}
