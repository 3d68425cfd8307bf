/*
 * Handles modify, delete, close, list and print for the transport challan form, plus the party
 * search box that fills a ledger picker grid. MODIFY and DELETE check the user's rights (skipped
 * for ADMIN) and ask for confirmation. Each then works inside one OleDb transaction on the shared
 * connection, held in the form field OlTrSave. Within it they delete the challan's header, detail,
 * ledger and bank-reconciliation rows and clear the challan flag on each linked booking. MODIFY
 * then calls SaveChallan to write the challan again before committing. AddParameters and
 * SelectWithParameters bind positional '?' parameters for these statements.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmTptDocketChallan : Form, ICommon
    {
        /// <summary>
        /// Rewrites a stored challan. It first resolves ledger and station codes from the form's
        /// text, validates, and reads POD state. Then, in one transaction, it deletes everything
        /// stored for the challan and its bookings' challan flags and calls SaveChallan to write
        /// the form's data again. An error before the transaction only shows a message. An error
        /// inside it rolls back, so the stored challan stays as it was.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                // StatusCheck true means an existing challan is loaded; otherwise the form is in
                // save mode, and the exception goes to the outer handler.
                if (StatusCheck == true)
                {
                    DialogResult dr = MessageBox.Show("Are you sure to Modify Challan ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Users other than ADMIN are checked against their assigned rights. Single
                        // throws when the rights table has no row, or more than one, for this
                        // form's Name, and that is reported the same way as a denied right.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow AuthorityCheckRow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == Name).Single();
                            if (Convert.ToBoolean(AuthorityCheckRow["OpModify"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // Quotes are doubled so a party name such as O'Neil becomes O''Neil inside
                        // the SQL literal.
                        Pcode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ", "mLedger");

                        // First throws when the cash/bank text matches no entry, which stops the
                        // modify before anything is written. A failed broker or station lookup below
                        // clears its code, so ValidCheck then rejects it as empty.
                        CashBankCode = dtCashBank.AsEnumerable().Where(r => r["Party"].ToString() == cbCashBank.Text).Select(d => d["LdgCode"].ToString()).First();

                        try
                        {
                            // First throws when the broker text matches no row; the catch turns
                            // that into an empty code instead of aborting the modify.
                            BrokCode = dtBrokers.AsEnumerable().Where(r => r["Party"].ToString() == cbBroker.Text).Select(d => d["LdgCode"].ToString()).First();
                        }
                        catch(Exception ex)
                        { BrokCode = ""; }

                        try
                        {
                            FromStnChCode = dtStationsChallan.AsEnumerable().Where(r => r["District"].ToString() == cbFromStnChallan.Text).Select(d => d["DstCode"].ToString()).First();
                        }
                        catch (Exception ex)
                        { FromStnChCode = ""; }

                        try
                        {
                            ToStnChCode = dtStationsChallan.AsEnumerable().Where(r => r["District"].ToString() == cbToStnChallan.Text).Select(d => d["DstCode"].ToString()).First();
                        }
                        catch (Exception ex)
                        { ToStnChCode = ""; }

                        // Default fuel ledger, replaced only when fuel is above zero and separate
                        // fuel expense ledgers are configured.
                        FuelPurFromLdgCode = GeneralClass.TptFeulLedgerCodeForChallan;

                        // Convert.ToDecimal throws on empty or non-numeric fuel text, which stops
                        // the modify before anything is written. For example, "250" with the
                        // setting on opens the ledger picker, while "0" keeps the default ledger.
                        if (Convert.ToDecimal(txtFeul.Text) > 0 && GeneralClass.TptFuelExpenseLedgerSeprately == true)
                        {
                            ClassForLocVar.FuelAmountTpt = Convert.ToDecimal(txtFeul.Text);
                            ClassForLocVar.MessageBoxCallType = "Tpt Challan Fuel Ledger";
                            // The returned dialog result is not checked, so the ledger code read
                            // from ClassForLocVar.FuelLedgerCodeTpt afterwards is whatever that
                            // field holds.
                            DialogResult drOk = frmMessageBox.DisplayForm("PLEASE SELECT FUEL LEDGER !!! ");

                            FuelPurFromLdgCode = ClassForLocVar.FuelLedgerCodeTpt;
                        }
                        // ValidCheck runs before the transaction begins, so a rejection thrown
                        // here reaches the outer catch with nothing to roll back.
                        ValidCheck();

                        // POD state is taken from the first grid row only, and the setting is
                        // compared as the string "True".
                        if (GeneralClass.VehLedgerEffectAfterPODReqrd == "True")
                        {
                            if (dgv1.Rows[0].Cells["DcEntryType"].Value.ToString().Trim().Equals("General"))
                            {
                                SQL = " Select DocDelevery from tptbookingdocket Where DocBookingNo=? and CompId=? ";
                                DataTable dt = SelectWithParameters(SQL, dgv1.Rows[0].Cells["DcBookingNo"].Value.ToString(), GeneralClass.CompID);
                                // For General entries, POD comes from the docket's delivery flag
                                // for the row-0 booking number; dt.Rows[0] throws if that booking
                                // is not found.
                                PodReceived = Convert.ToBoolean(dt.Rows[0]["DocDelevery"]);
                            }
                            else
                            {
                                SQL = " Select VehPodDate from tptVehBookingSelf Where VehBookingNo=? and CompId=? ";
                                DataTable dt = SelectWithParameters(SQL, dgv1.Rows[0].Cells["DcBookingNo"].Value.ToString(), GeneralClass.CompID);
                                // For vehicle entries, POD counts as received when the stored POD
                                // date differs from the default date value. This branch only ever
                                // sets PodReceived to true, so otherwise it keeps its earlier
                                // value.
                                if (Convert.ToDateTime(dt.Rows[0]["VehPodDate"]) != Convert.ToDateTime("1900-01-01"))
                                    PodReceived = true;
                            }
                        }

                        try
                        {
                            OlTrSave = null;
                            // OleDb requires every command run on a connection with a pending
                            // transaction to carry that transaction, so cmd is enlisted
                            // explicitly. The transaction stays in the OlTrSave field until commit
                            // or rollback.
                            OlTrSave = GeneralClass.con.BeginTransaction();
                            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
                            cmd.Connection = GeneralClass.con;
                            cmd.Transaction = OlTrSave;

                            // Deleting the old header and details first lets SaveChallan insert
                            // the challan again under the same number rather than updating it row
                            // by row.
                            SQL = " Delete from tptDocChallan Where tSchChallanNo=? and CompId=? and  FnYrCode=? ";
                            cmd.CommandText = SQL;
                            AddParameters(cmd, txtChallanNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tptDocChallanDetails Where tSchChallanNo=? and CompId=? and  FnYrCode=? ";
                            cmd.CommandText = SQL;
                            AddParameters(cmd, txtChallanNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                            // RowCount - 1 skips the grid's trailing new-row placeholder; for
                            // example, 4 grid rows means 3 bookings plus the blank row.
                            for (int i = 0; i < dgv1.RowCount - 1; i++)
                            {
                                if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().Equals("General"))
                                {
                                    if (GeneralClass.CompSubType == "Logistics")
                                    {
                                        // In Logistics mode dockets are matched by the challan
                                        // number stored on them, so this one statement releases
                                        // every docket on the challan and is repeated for each
                                        // General row.
                                        SQL = " Update tptBookingDocket Set DocChallan=0, DocChallanNo='' Where DocChallanNo=? and  CompId=? and FnYrCode=? ";
                                        AddParameters(cmd, txtChallanNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                    }
                                    else
                                    {
                                        // In other modes each booking register row is released by
                                        // the LR number in column index 2.
                                        SQL = " Update tptBookingRegister Set ChallanDone=0 Where LrNo=? and  CompId=? and FnYrCode=? ";
                                        AddParameters(cmd, dgv1.Rows[i].Cells[2].Value.ToString(), GeneralClass.CompID, GeneralClass.FnYrCode);
                                    }
                                    // CommandText is set after AddParameters here; the order does
                                    // not matter because parameters are bound by position only
                                    // when the command executes.
                                    cmd.CommandText = SQL;
                                    cmd.ExecuteNonQuery();
                                }
                                else
                                {
                                    // Vehicle bookings are matched on both the GR number in column
                                    // 2 and the booking number.
                                    SQL = " Update tptVehBookingSelf Set VehChallan=0 Where VehGrNo=? and  VehBookingNo=?  and CompId=? and FnYrCode=? ";
                                    cmd.CommandText = SQL;
                                    AddParameters(cmd, dgv1.Rows[i].Cells[2].Value.ToString(), dgv1.Rows[i].Cells["DcBookingNo"].Value.ToString(), GeneralClass.CompID, GeneralClass.FnYrCode);
                                    cmd.ExecuteNonQuery();
                                }
                            }

                            // Ledger postings and bill adjustments keyed by this challan number
                            // are removed so that SaveChallan can post them again without
                            // duplicates.
                            SQL = " Delete from tPartyLedger Where PlTranNo=? and  CompId=? and  FnYrCode=? ";
                            cmd.CommandText = SQL;
                            AddParameters(cmd, txtChallanNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and  CompId=? and  FnYrCode=? ";
                            cmd.CommandText = SQL;
                            AddParameters(cmd, txtChallanNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                            // Only reconciliation rows of type "Paid Advance" for this challan are
                            // removed. AcTranType is a form field, so it keeps this value after
                            // the method returns.
                            AcTranType = "Paid Advance";
                            SQL = " Delete from tBankReconciliation Where BrTranNo=? and BrTranType=? and  CompID=? and FnYrCode=? ";
                            cmd.CommandText = SQL;
                            AddParameters(cmd, txtChallanNo.Text.Trim(), AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                            // SaveChallan runs while OlTrSave is still open, and the commit
                            // follows only if it returns without throwing.
                            SaveChallan();
                            OlTrSave.Commit();

                            MessageBox.Show("Challan Updated Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The form is refreshed only after a successful commit.
                            RefreshForm();

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Rollback undoes the deletes and flag resets above along with any
                            // work done inside the transaction, leaving the stored challan
                            // unchanged.
                            OlTrSave.Rollback();
                        }
                    }
                }
                else
                    throw new Exception("Running in SAVE Mode");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Blocks deleting a challan that has a payment adjusted against it and reports the first
        /// matching payment number. The lookup filters by company but not by financial year, so a
        /// payment in any year blocks the delete.
        /// </summary>
        private void ValidaInDelete()
        {
            SQL = " Select PlaTranNo from tParLedgBillAdjust Where PlaInvoiceNo='" + txtChallanNo.Text.Replace("'", "''") + "' and PlaTranType='Payment' and CompId='" + GeneralClass.CompID + "' ";
            DataTable dt = null;
            dt = GeneralClass.SelectionQuery(SQL);
            if (dt.Rows.Count > 0)
                throw new Exception("Can't Delete !!! \n\n Payment available against this Challan \n\n Payment No. " + dt.Rows[0][0].ToString());
        }

        /// <summary>
        /// Deletes the loaded challan in one transaction. Unlike MODIFY, the rights check comes
        /// before the confirmation prompt. OlTrSave is reset first so the catch rolls back only a
        /// transaction begun in this call.
        /// </summary>
        public void DELETE()
        {
            try
            {
                OlTrSave = null;
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow AuthorityCheckRow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == Name).Single();
                    if (Convert.ToBoolean(AuthorityCheckRow["OpDelete"]) == false)
                        throw new Exception("You Are Not Authorised To Use This Option");
                }

                DialogResult dr = MessageBox.Show("Are you sure to Delete Challan ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    if (StatusCheck == true)
                    {
                        // The payment check runs before the transaction, so its exception leaves
                        // OlTrSave null and nothing is rolled back.
                        ValidaInDelete();

                        OlTrSave = null;
                        OlTrSave = GeneralClass.con.BeginTransaction();

                        DeleteChallan();

                        OlTrSave.Commit();
                        // OlTrSave is cleared after commit so that, if RefreshForm throws, the
                        // catch does not try to roll back a committed transaction.
                        OlTrSave = null;
                        MessageBox.Show("Challan Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        RefreshForm();
                    }
                    else
                        throw new Exception("Running in Save Mode");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (OlTrSave != null) OlTrSave.Rollback();
            }
        }
        
        /// <summary>
        /// Requires OlTrSave to be begun by the caller and reuses one command for every statement.
        /// It differs from MODIFY's inline deletes in two ways: Logistics dockets are matched per
        /// row by LR number, and received ledger entries linked through the inward number are also
        /// removed.
        /// </summary>
        private void DeleteChallan()
        {
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            SQL = " Delete from tptDocChallan Where tSchChallanNo=? and CompId=?  and FnYrCode=? ";
            cmd.CommandText = SQL;
            AddParameters(cmd, txtChallanNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            SQL = " Delete from tptDocChallanDetails Where tSchChallanNo=? and CompId=?  and FnYrCode=? ";
            cmd.CommandText = SQL;
            AddParameters(cmd, txtChallanNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().Equals("General"))
                {
                    if (GeneralClass.CompSubType == "Logistics")
                    {
                        // Each docket is released by its own LR number from column 2, so only
                        // dockets still listed in the grid are reset.
                        SQL = " Update tptBookingDocket Set DocChallan=0, DocChallanNo='' Where DocLrNo=? and  CompId=? and FnYrCode=? ";
                        AddParameters(cmd, dgv1.Rows[i].Cells[2].Value.ToString(), GeneralClass.CompID, GeneralClass.FnYrCode);
                    }
                    else
                    {
                        SQL = " Update tptBookingRegister Set ChallanDone=0 Where LrNo=? and  CompId=? and FnYrCode=? ";
                        AddParameters(cmd, dgv1.Rows[i].Cells[2].Value.ToString(), GeneralClass.CompID, GeneralClass.FnYrCode);

                    }
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    SQL = " Update tptVehBookingSelf Set VehChallan=0 Where VehGrNo=? and  VehBookingNo=?  and CompId=? and FnYrCode=? ";
                    cmd.CommandText = SQL;
                    AddParameters(cmd, dgv1.Rows[i].Cells[2].Value.ToString(), dgv1.Rows[i].Cells["DcBookingNo"].Value.ToString(), GeneralClass.CompID, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }
            }

            SQL = " Delete from tPartyLedger Where PlTranNo=? and  CompId=? and  FnYrCode=? ";
            cmd.CommandText = SQL;
            AddParameters(cmd, txtChallanNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            // Also removes ledger rows that carry this challan as their inward number and whose
            // type starts with "Recd"; MODIFY leaves these rows in place.
            SQL = " Delete from tPartyLedger Where PLInwardNo=? and  CompId=? and  FnYrCode=? and PlTranType like 'Recd%' ";
            cmd.CommandText = SQL;
            AddParameters(cmd, txtChallanNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and  CompId=? and  FnYrCode=? ";
            cmd.CommandText = SQL;
            AddParameters(cmd, txtChallanNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            AcTranType = "Paid Advance";
            SQL = " Delete from tBankReconciliation Where BrTranNo=? and BrTranType=? and  CompID=? and FnYrCode=? ";
            cmd.CommandText = SQL;
            AddParameters(cmd, txtChallanNo.Text.Trim(), AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// OleDb ignores parameter names and binds by position, so values must be passed in the
        /// order of the '?' marks. Clearing first lets one command be reused across statements. A
        /// null value is sent as DBNull.Value so it reaches the database as SQL NULL.
        /// </summary>
        private void AddParameters(System.Data.OleDb.OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
        }

        /// <summary>
        /// The command gets no transaction, so this is meant for reads made before
        /// BeginTransaction, as in MODIFY. Fill opens a closed connection and closes it again, and
        /// leaves an open one open.
        /// </summary>
        private DataTable SelectWithParameters(string sql, params object[] values)
        {
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sql, GeneralClass.con);
            AddParameters(cmd, values);
            DataTable dt = new DataTable();
            new System.Data.OleDb.OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }

        public void CLOSE()
        {
            // More than one row means at least one booking besides the placeholder row, so
            // confirmation is asked before closing.
            if (dgv1.Rows.Count > 1)
            {
                DialogResult Dr = MessageBox.Show("Are you sure to Close?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Dr == System.Windows.Forms.DialogResult.Yes)
                    Close();
            }
            else
                Close();
        }

        /// <summary>
        /// Switches from entry to list view by hiding the side panels, clearing the entry grid, and
        /// showing the list grid at the top, filled by fillGrid.
        /// </summary>
        public void LIST()
        {
            pnlBranch.Visible = false;
            pnLPendingGrNos.Visible = false;
            dgv1.Rows.Clear();

            dgvList.Visible = true;
            dgvList.Top = 0;
            
            fillGrid();            
            dgvList.Focus();
            pnlLedger.Visible = false;
        }

        public void SHOW()
        {
        }

        public void PRINT()
        {
            DialogResult dr = MessageBox.Show("Do you want to Print Challan ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                // The challan number comes from the entry form when the list is hidden, or from
                // the first cell of the list's current row; with no current row, nothing is
                // printed.
                if (dgvList.Visible == false)
                    GeneralClass.repvar = txtChallanNo.Text;
                else if (dgvList.CurrentRow == null)
                    return;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();

                if (GeneralClass.AskPrintDetailReqrd == "False")
                {
                    // The SQL field is reused to hold the entry type returned by FindCode.
                    // "General" selects the TptChallan report, and any other value selects the
                    // vehicle report.
                    SQL = GeneralClass.FindCode(" Select tSchrChallanEntryType from tptDocChallan Where tSchChallanNo='" + GeneralClass.repvar.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "tptDocChallan");
                    if (SQL.Equals("General"))
                        GeneralClass.RepVoucName = "TptChallan";
                    else
                        GeneralClass.RepVoucName = "TptChallanVeh";

                    RptTransport rp = new RptTransport();
                    rp.MdiParent = this.MdiParent;
                    rp.Show();
                }
                else
                {
                    // When detail printing is to be asked, the print panel is shown with the first
                    // format selected instead of opening the report.
                    panelPrint.Visible = true;
                    cbPrintFormat.SelectedIndex = 0;
                    cbPrintFormat.Focus();
                }
            }
        }

        #region Ledger

        private void txtParty_Enter(object sender, EventArgs e)
        {
            // Setting a space and then an empty string fires TextChanged twice. The last search
            // uses like '%', so the picker opens listing all parties when an empty box is entered.
            // This is skipped in branch-transfer mode.
            if (TptChallanInBranchTransferModeLocal != true)
            {
                if (txtParty.Text.Trim().Equals("") == true)
                {
                    txtParty.Text = " ";
                    txtParty.Text = "";
                }
            }
        }

        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter replaces the typed text with Pname, closes the picker and moves focus to
                // the challan date.
                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                dtpChallanDate.Focus();
            }
        }

        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves into the picker grid, F7 widens later searches to include brokers, and F2
            // opens the ledger master form.
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
            else if (e.KeyData == Keys.F2)
            {
                frmLedger LG = new frmLedger();
                LG.MdiParent = this.MdiParent;
                LG.Show();
            }
        }

        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DataTable dt;
                string partySearch = txtParty.Text.Replace("'", "''");
                // With AllLedgerSelect false, only Party and Consignee ledgers are listed; true
                // adds Broker. Any JointMastersReqrd value other than "False" also limits ledger
                // rows to the current company. Balance is (sales total + debits) - (purchase total
                // + credits). A positive balance shows with " Dr"; otherwise it is negated and
                // shows with " Cr". For example, 1500 - 500 gives "1000 Dr", 300 - 800 gives "500
                // Cr", and zero gives "0 Cr".
                if (AllLedgerSelect == false)
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas  Where TptType IN ('Party','Consignee')) and Party like '" + partySearch + "%'  Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party ";
                    else
                        SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas  Where TptType IN ('Party','Consignee')) and Party like '" + partySearch + "%' and tPartyLedger.CompId='" + GeneralClass.CompID + "'  Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party ";

                }
                else
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas  Where TptType IN ('Party','Consignee','Broker')) and Party like '" + partySearch + "%'  Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party ";
                    else
                        SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas  Where TptType IN ('Party','Consignee','Broker')) and Party like '" + partySearch + "%' and tPartyLedger.CompId='" + GeneralClass.CompID + "'  Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party ";
                }

                dt = GeneralClass.SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    // A blank row is appended after the matches at the end of the picker list.
                    dt.Rows.InsertAt(dt.NewRow(), dt.Rows.Count);

                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dt;
                }
                else
                {
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }

                // Column formatting runs even when nothing matched, and any error here is
                // swallowed by the empty catch. Columns 3 to 6 (numeric balance, ledger code,
                // address, mobile) are hidden, and column 7, the Dr/Cr text, is headed Balance.
                dgvPartyDetails.Columns[0].Width = 451;
                dgvPartyDetails.Columns[1].Width = 115;
                dgvPartyDetails.Columns[2].Width = 150;
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].HeaderText = "Balance";
                dgvPartyDetails.Columns[7].Width = 131;
                dgvPartyDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception ex)
            { }
        }
        #endregion
    }
}
