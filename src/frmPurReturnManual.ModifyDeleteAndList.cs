/*
 * Modifies, deletes, lists, closes and prints the purchase return loaded on the form, along either
 * the bill path (cbPurcType index 0) or the challan path (any other index). MODIFY and DELETE both
 * need StatusCheck true and a Yes answer, and any user other than ADMIN also needs a matching
 * rights row; MODIFY adds an age limit in days. Both do their database writes inside one
 * transaction on GeneralClass.con, kept in the shared field OlTrSave, so the helpers they call
 * must run after BeginTransaction and before Commit. Each record is found by txtPurRetNo together
 * with GeneralClass.CompID and FnYrCode, with single quotes in the number doubled before it goes
 * into the SQL text. After a committed modify for a "Bill By Bill" party, the dues adjustment
 * panel stays open and blocks CLOSE and LIST.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmPurReturnManual : Form, ICommon
    {
        /// <summary>
        /// Rewrites the loaded purchase return. Any exception thrown before the transaction starts,
        /// such as a failed rights check, a failed validation or an unknown party, reaches the
        /// outer handler and is shown as a warning, and nothing is written.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                // StatusCheck false leads to the "Running in SAVE Mode" message, so only a form in
                // the true state can be modified.
                if (StatusCheck == true)
                {
                    DialogResult dlgres = MessageBox.Show("Are you sure to Modify Purchase Return ? ", "Confirmation",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgres == DialogResult.Yes)
                    {
                        #region Check User Rights

                        // The user name is trimmed and upper-cased before the comparison, so "
                        // admin " also skips every rights and age check below.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single throws when the rights table has no row or more than one row
                            // for this form's Name. That exception reaches the outer handler with
                            // the library's own message, whereas LIST replaces it with its own
                            // text.
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                                .Where(r => r["FormName"].ToString() == this.Name).Single();

                            if (!(Convert.ToBoolean(dr["OpModify"])))
                                throw new Exception("You Are Not Authorised To Use This Option");

                            int AsD_ModDays = Convert.ToInt32(dr["OpModifyDays"]);

                            // The entry date is read from the stored record, not from
                            // dtpPurRetDate, so changing the date on screen does not move this
                            // limit.
                            DateTime EntryDate = Convert.ToDateTime(GeneralClass.FindCode("Select PrtPurRetDate " +
                                "from tPurReturn Where PrtPurRetNo='" + txtPurRetNo.Text.Replace("'", "''") + "' " +
                                "and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "tPurReturn"));
                            // Days counts whole days only. An entry made 10 days and 5 hours ago
                            // gives 10, which passes when OpModifyDays is 10 and fails when it is
                            // 9.
                            int Days = (DateTime.Now - EntryDate).Days;

                            if (Days > AsD_ModDays)
                                throw new Exception(" Modification not allowed after " + AsD_ModDays + " Day(s) From Entry Date ");
                        }
                        
                        #endregion

                        // ValidationCheck throws on the first rule that fails, and the outer
                        // handler shows that message.
                        ValidationCheck();
  
                        // The dates are built without zero padding, so day 5 of month 3 in year Y
                        // becomes "Y-3-5".
                        DateInv = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                        DatePR = dtpPurRetDate.Value.Year + "-" + dtpPurRetDate.Value.Month + "-" + dtpPurRetDate.Value.Day;
                        DateCh = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                        DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;

                        // Each combo text is mapped back to its code by exact name match in a
                        // cached table, and First throws when no row matches. An empty combo
                        // leaves the code field holding whatever value it had before.
                        if (cbTax.Text.Trim() != "")
                            TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).
                                Select(d => d["TaxCode"].ToString()).First();

                        if (cbExcise.Text.Trim() != "")
                            ExciseCode = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).
                                Select(d => d["ExcCode"].ToString()).First();

                        if (cbFreight.Text.Trim() != "")
                            FreightCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text).
                                Select(d => d["LdgCode"].ToString()).First();

                        if (cbOther.Text.Trim() != "")
                            OtherCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbOther.Text).
                                Select(d => d["LdgCode"].ToString()).First();

                        if (cbMisc.Text.Trim() != "")
                            MiscCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbMisc.Text).
                                Select(d => d["LdgCode"].ToString()).First();

                        if (cbTransporter.Text.Trim() != "")
                            CodeTpt = dtTransporters.AsEnumerable().Where(r => r["Transporter"].ToString() == cbTransporter.Text).
                                Select(d => d["TptCode"].ToString()).First();

                        #region Assign Party Values

                        //Assign party values
                        SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType from mLedger " +
                            "Left Join mState on mLedger.SttCode=mState.SttCode " +
                            "Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                        // The party is matched by exact name, and the left join to mState supplies
                        // SttNo, which stays DBNull when the ledger has no state.
                        DataTable dt = GeneralClass.SelectionQuery(SQL);
                        // A party counts as found only if a row comes back and its LdgCode is not
                        // empty. In every other case the save stops with "Select Party Properly".
                        if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
                        {
                            CodeParty = dt.Rows[0][0].ToString();
                            // CrDays is converted directly. A null value throws, and the save stops
                            // before the transaction. A ledger with no state keeps StateNo.
                            dday = Convert.ToInt32(dt.Rows[0][1]);
                            BalType = dt.Rows[0][2].ToString();
                            if (!(dt.Rows[0]["SttNo"] is DBNull)) StateNo = Convert.ToInt32(dt.Rows[0]["SttNo"]);

                            LedgerGstType = dt.Rows[0]["LdgGstType"].ToString();
                            // Only REGISTERED and COMPOSITION, after trimming, are treated as
                            // registered. Any other value, including an empty one, becomes
                            // UNREGISTERED.
                            if (LedgerGstType.Trim().Equals("REGISTERED") || LedgerGstType.Trim().Equals("COMPOSITION"))
                                LedgerGstType = "REGISTERED";
                            else
                                LedgerGstType = "UNREGISTERED";
                        }
                        else
                            throw new Exception("Select Party Properly");

                        #endregion

                        try
                        {
                            OlTrSave = null;
                            // The transaction is stored in the shared field so that the helper
                            // methods below can attach their commands to it.
                            OlTrSave = GeneralClass.con.BeginTransaction();

                            if (cbPurcType.SelectedIndex == 0)
                            {
                                // On the bill path the header is rewritten first and then the
                                // detail lines, and the tax rows are written after both.
                                ModifyPurRet();
                                ModifyPurRetDetail();
                                // A TaxPattern of "VAT" chooses between product-wise and bill-wise
                                // tax according to CompTaxType. Any other pattern goes to
                                // SaveTaxExcGST.
                                if (GeneralClass.TaxPattern == "VAT")
                                {
                                    if (GeneralClass.CompTaxType == "PROD")
                                        ProdWiseTaxModify();
                                    else
                                        BillWiseTaxModify();
                                }
                                else
                                {
                                    SaveTaxExcGST();
                                }
                            }
                            else
                            {
                                ModifyPurRetChallan();
                                ModifyPurRetChallanDetail();
                                // On the challan path, tax and excise are rewritten only when
                                // CompTaxType is "PROD", as the challan's save writes them.
                                if (GeneralClass.CompTaxType == "PROD")
                                    ModifyProdWiseTaxExcChallan();
                            }

                            // Commit is reached only when every helper above has returned without
                            // throwing.
                            OlTrSave.Commit();
                        }
                        catch (Exception ex)
                        {
                            // A failure in any helper rolls back all of them together. The return
                            // skips both the dues panel and FormReset, so the user's entries stay
                            // on the form.
                            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            OlTrSave.Rollback();
                            return;
                        }

                        // This branch runs once the transaction is committed. For "Bill By Bill"
                        // parties it opens the dues adjustment panel, and CLOSE and LIST refuse to
                        // proceed until that panel is hidden again. Amtt takes the grand total to
                        // be spread across the bills.
                        if (BalType.CompareTo("Bill By Bill") == 0)
                        {
                            pnlDuesAdjustment.Visible = true;
                            // A blank row is added to the adjustment grid and given focus so the
                            // user can start allocating Amtt straight away.
                            dgvDueAdjustList.Rows.Add();
                            dgvDueAdjustList.Focus();
                            Amtt = Convert.ToDecimal(txtGrand.Text);
                        }
                        else
                        {
                            // For any other balance type the modify finishes here and the form is
                            // cleared.
                            MessageBox.Show("SAVED", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            FormReset();

                        }
                    }
                }
                else
                    MessageBox.Show("Running in SAVE Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #region Validations

        /// <summary>
        /// Checks the form before a modify, in order: date within the financial year, party
        /// entered, items present, and date not before the freeze date. The first rule that fails
        /// throws with its message.
        /// </summary>
        private void ValidationCheck()
        {
            if (dtpPurRetDate.Value < GeneralClass.FinYrSt || dtpPurRetDate.Value > GeneralClass.FinyrEnd)
                throw new Exception("Purchase Return Date is Out of Financial Year ! Can't Save !!");

            if (txtParty.Text.Trim() == "")
                throw new Exception("Party not Selected");

            // A grid with exactly one row is treated as having no items.
            if (dgv1.Rows.Count == 1)
                throw new Exception("No Items Added");

            // A first row whose first cell is empty also counts as having no items.
            if (dgv1.Rows[0].Cells[0].Value == null)
                throw new Exception("No Items Entered");

            // A date equal to DataFreezUpto passes this check; only dates before it are rejected.
            if (dtpPurRetDate.Value < GeneralClass.DataFreezUpto)
                throw new Exception("Data Freeze Can't Change");
        }

        #endregion

        #region Modification

        /// <summary>
        /// Deletes the detail rows and product ledger rows for this number in the current company
        /// and year, then calls SavePurRetDetails to insert them again from the grid. Both deletes
        /// run on OlTrSave, so MODIFY must have begun the transaction before this call.
        /// </summary>
        private void ModifyPurRetDetail()
        {

            // One command is reused for both deletes, and its Transaction property ties it to the
            // open transaction.
            var SaveCommand = new System.Data.OleDb.OleDbCommand();
            SaveCommand.Connection = GeneralClass.con;
            SaveCommand.Transaction = OlTrSave;

            SQL = " Delete from tPurReturnDetail where PrtPurRetNo='" + txtPurRetNo.Text.Replace("'", "''") + "' and " +
                "CompId='" + GeneralClass.CompID + "' " +
                "and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            SaveCommand.CommandText = SQL;
            SaveCommand.ExecuteNonQuery();

            SQL = " Delete from tProductLedger where PrdlTranNo='" + txtPurRetNo.Text.Replace("'", "''") + "' and " +
                "CompId='" + GeneralClass.CompID + "' " +
                "and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            SaveCommand.CommandText = SQL;
            SaveCommand.ExecuteNonQuery();

            SavePurRetDetails();
        }


        /// <summary>
        /// Clears the challan detail and product ledger rows for this number through InsUpDeleCall,
        /// then calls SavePurRetChallanDetails to write them again from the grid.
        /// </summary>
        private void ModifyPurRetChallanDetail()
        {
            // Errors inside this method are shown here under "Error in Modify". They are then
            // passed on to MODIFY's handler.
            try
            {

                SQL = " Delete from tPurReturnChallanDetail Where PrcPurRetNo='" + txtPurRetNo.Text.Replace("'", "''") + "' " +
                    "and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                InsUpDeleCall(SQL);

                SQL = " Delete from tProductLedger where PrdlTranNo='" + txtPurRetNo.Text.Replace("'", "''") + "' " +
                    "and CompId='" + GeneralClass.CompID + "' " +
                    "and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                InsUpDeleCall(SQL);

                SavePurRetChallanDetails();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error in Modify", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Removes the loaded purchase return and its related rows from every table listed below,
        /// inside one transaction. Rights failures and other exceptions raised outside the inner
        /// try blocks are shown under "Error in Delete".
        /// </summary>
        public void DELETE()
        {
            try
            {
                if (StatusCheck == true)
                {
                    DialogResult dlgres = MessageBox.Show("Are you sure to Delete ?", "Confirm Record Deletion",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dlgres == DialogResult.Yes)
                    {

                        #region Check User Rights

                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                                .Where(r => r["FormName"].ToString() == this.Name).Single();

                            // Delete rights come from the OpDelete column. Unlike MODIFY, no age
                            // limit in days applies here.
                            if (!(Convert.ToBoolean(dr["OpDelete"])))
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        #endregion

                        // Deletion goes ahead only when the return date is strictly after
                        // DataFreezUpto. A date equal to the freeze date is refused here, whereas
                        // ValidationCheck lets that same date through.
                        if (dtpPurRetDate.Value > GeneralClass.DataFreezUpto)
                        {
                            // The bill path clears seven tables: header, detail, excise, tax, bill
                            // adjustments, product ledger and party ledger.
                            if (cbPurcType.SelectedIndex == 0)
                            {
                                try
                                {
                                    OlTrSave = null;
                                    OlTrSave = GeneralClass.con.BeginTransaction();

                                        // A single command bound to the transaction is reused for
                                        // every delete on this path.
                                        var SaveCommand = new System.Data.OleDb.OleDbCommand();
                                    SaveCommand.Connection = GeneralClass.con;
                                    SaveCommand.Transaction = OlTrSave;

                                    SQL = " Delete from tPurReturn where PrtPurRetNo='" + txtPurRetNo.Text.Replace("'", "''") + "' and " +
                                        "CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                    SaveCommand.CommandText = SQL;
                                    SaveCommand.ExecuteNonQuery();

                                    SQL = " Delete from tPurReturnDetail where PrtPurRetNo='" + txtPurRetNo.Text.Replace("'", "''") + "' and " +
                                        "CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                    SaveCommand.CommandText = SQL;
                                    SaveCommand.ExecuteNonQuery();

                                    SQL = " Delete from tExcPurRet where PrtPurRetNo='" + txtPurRetNo.Text.Replace("'", "''") + "'" +
                                        " and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                    SaveCommand.CommandText = SQL;
                                    SaveCommand.ExecuteNonQuery();

                                    SQL = " Delete from tTaxPurRet where PrtPurRetNo='" + txtPurRetNo.Text.Replace("'", "''") + "' and " +
                                        "CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                    SaveCommand.CommandText = SQL;
                                    SaveCommand.ExecuteNonQuery();

                                    SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + txtPurRetNo.Text.Replace("'", "''") + "' and " +
                                        "CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                    SaveCommand.CommandText = SQL;
                                    SaveCommand.ExecuteNonQuery();

                                    SQL = " Delete from tProductLedger where PrdlTranNo='" + txtPurRetNo.Text.Replace("'", "''") + "' and " +
                                        "CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                    SaveCommand.CommandText = SQL;
                                    SaveCommand.ExecuteNonQuery();

                                    SQL = " Delete from tPartyLedger where PLTranNo='" + txtPurRetNo.Text.Replace("'", "''") + "'" +
                                        " and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                    SaveCommand.CommandText = SQL;
                                    SaveCommand.ExecuteNonQuery();

                                    // The success message and FormReset come only after the
                                    // commit, so a failed delete leaves the record on screen.
                                    OlTrSave.Commit();
                                    MessageBox.Show("Purchase Return Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    FormReset();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    // Any failed statement rolls back all the deletes that ran
                                    // before it, so either every table is cleared or none is.
                                    OlTrSave.Rollback();
                                }
                            }
                            else
                            {
                                // The challan path clears six tables: challan header, challan
                                // detail, challan excise, challan tax, product ledger and party
                                // ledger.
                                try
                                {
                                    OlTrSave = null;
                                    OlTrSave = GeneralClass.con.BeginTransaction();

                                        var SaveCommand = new System.Data.OleDb.OleDbCommand();
                                    SaveCommand.Connection = GeneralClass.con;
                                    SaveCommand.Transaction = OlTrSave;

                                    SQL = " Delete from tPurReturnChallan Where PrcPurRetNo='" + txtPurRetNo.Text.Replace("'", "''") + "' " +
                                        "and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                    SaveCommand.CommandText = SQL;
                                    SaveCommand.ExecuteNonQuery();

                                    SQL = " Delete from tPurReturnChallanDetail Where PrcPurRetNo='" + txtPurRetNo.Text.Replace("'", "''") + "' " +
                                        "and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                    SaveCommand.CommandText = SQL;
                                    SaveCommand.ExecuteNonQuery();

                                    SQL = " Delete from tExcPurRetCh Where PrcPurRetNo='" + txtPurRetNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' " +
                                        "and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                    SaveCommand.CommandText = SQL;
                                    SaveCommand.ExecuteNonQuery();

                                    SQL = " Delete from tTaxPurRetCh Where PrcPurRetNo='" + txtPurRetNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' " +
                                        "and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                    SaveCommand.CommandText = SQL;
                                    SaveCommand.ExecuteNonQuery();

                                    SQL = " Delete from tProductLedger where PrdlTranNo='" + txtPurRetNo.Text.Replace("'", "''") + "' and " +
                                        "CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                    SaveCommand.CommandText = SQL;
                                    SaveCommand.ExecuteNonQuery();

                                    SQL = " Delete from tPartyLedger where PLTranNo='" + txtPurRetNo.Text.Replace("'", "''") + "'" +
                                        " and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                    SaveCommand.CommandText = SQL;
                                    SaveCommand.ExecuteNonQuery();

                                    // As on the bill path, the form is cleared only after a
                                    // successful commit.
                                    OlTrSave.Commit();
                                    MessageBox.Show("Purchase Return Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    FormReset();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    OlTrSave.Rollback();
                                }
                            }
                        }
                        else
                            MessageBox.Show("Data Freeze Can't Change", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message, "Error in Delete", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Closes the form unless the dues adjustment panel is still showing. Confirmation is asked
        /// only when the grid has more than one row, which ValidationCheck treats as having items.
        /// </summary>
        public void CLOSE()
        {
            if (pnlDuesAdjustment.Visible == false)
            {
                if (dgv1.Rows.Count > 1)
                {
                    DialogResult dlgres = MessageBox.Show("Are you sure to Close ?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgres == DialogResult.Yes)
                        Close();
                    else
                        return;
                }
                else
                    Close();
            }
            else 
                MessageBox.Show("Please Do Adjustment Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);

        }

        /// <summary>
        /// Shows the list of saved returns after checking the OpShow right for users other than
        /// ADMIN. The refresh is refused while the dues adjustment panel is visible.
        /// </summary>
        public void LIST()
        {
            try
            {

                #region Check User Rights

                DataRow dr = null;
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    // A missing or duplicated rights row makes Single throw, and that error is
                    // replaced by a message saying rights are not set for the user.
                    try
                    {
                        dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                            .Where(r => r["FormName"].ToString() == this.Name).Single();
                    }
                    catch (Exception)
                    {
                        throw new Exception("User Rights Not Set For Current User");
                    }

                    if (!(Convert.ToBoolean(dr["OpShow"])))
                        throw new Exception("You Are Not Authorised To Use This Option");
                }

                #endregion

                if (pnlDuesAdjustment.Visible == false)
                {
                    // Confirmation is asked only when the grid holds entries that the list view
                    // would hide.
                    if (dgv1.Rows.Count > 1)
                    {
                        DialogResult dlgres = MessageBox.Show("Are you sure to Refresh & See List ? ",
                            "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dlgres == DialogResult.Yes)
                            FillList();
                    }
                    else
                        FillList();
                }
                else
                    MessageBox.Show("Please Do Adjustment Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error In List \n\n" + ex.Message, "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Hides the print panel, shows the list grid filled by fillGrid, then sets a fixed top and
        /// height so the list covers the entry area.
        /// </summary>
        private void FillList()
        {
            panelPrint.Visible = false;
            dgvList.Visible = true;
            fillGrid();

            dgvList.Top = 18; dgvList.Height = 621;
        }

        public void SHOW()
        {
        }

        /// <summary>
        /// Prints either at once or through the format panel, depending on the AskPrintDetailReqrd
        /// setting.
        /// </summary>
        public void PRINT()
        {

            DialogResult dlgres = MessageBox.Show("Are you sure to take PRINT ?", "Confirm for PRINT",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dlgres == DialogResult.Yes)
            {
                // The setting is compared as the text "False", so any other value, including
                // "false", opens the format panel instead.
                if (GeneralClass.AskPrintDetailReqrd == "False")
                {
                    // While the list is showing, the return number comes from the first cell of
                    // the selected row; with no row selected nothing is printed. Otherwise the
                    // number in txtPurRetNo is used.
                    if (dgvList.Visible && dgvList.CurrentRow == null)
                        return;
                    if (dgvList.Visible)
                        GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();
                    else
                        GeneralClass.repvar = txtPurRetNo.Text;

                    // The number and voucher name are set on GeneralClass before the report form
                    // is created, which then opens as a child of this form's MDI parent.
                    GeneralClass.RepVoucName = "Pur Return";
                    RptPurReturn Rpt = new RptPurReturn();
                    Rpt.MdiParent = MdiParent;
                    Rpt.Show();
                }
                else
                {
                    // The print panel opens with the first format already selected and focused.
                    panelPrint.Visible = true;
                    cbPrintFormat.SelectedIndex = 0;
                    cbPrintFormat.Focus();
                }
            }
        }

        #region Events

        /// <summary>
        /// On Enter, copies the name picked in the ledger panel (Pname) into the party box, hides
        /// the panel and moves focus to the purchase type. It then looks up the party code and
        /// state number.
        /// </summary>
        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtParty.Text = Pname;
                pnlLedger.Visible = false;

                cbPurcType.Focus();

                //Assign party values
                SQL = " Select LdgCode, CrDays, CalcType, SttCode from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    CodeParty = dt.Rows[0][0].ToString();
                    try
                    {
                        // The state number is fetched with a second query by SttCode. If that
                        // fails, a warning is shown and StateNo keeps its previous value, while
                        // CodeParty has already been updated.
                        int PartyStateNo = Convert.ToInt32(GeneralClass.FindCode("Select SttNo from mState " +
                            "Where SttCode='" + dt.Rows[0]["SttCode"].ToString() + "' ", "mState"));
                        StateNo = PartyStateNo;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("State Not Selected In Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Runs each time the party box loses focus. It reloads CodeParty from the typed name and
        /// overwrites the transporter combo with the transporter stored for that ledger, replacing
        /// any choice the user made earlier.
        /// </summary>
        private void txtParty_Leave(object sender, EventArgs e)
        {
            CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where " +
                "Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
            cbTransporter.Text = GeneralClass.FindCode("Select Transporter from V_ParMas where " +
                "LdgCode='" + CodeParty + "'", "V_ParMas");

        }

        #endregion
    }
}
