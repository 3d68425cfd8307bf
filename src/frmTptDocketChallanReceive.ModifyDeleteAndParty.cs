/*
 * Handles the saved side of a transport challan receipt form: rewriting a third-party receipt,
 * deleting a receipt, listing, printing and closing, and picking a party from a ledger-balance
 * lookup. The window title decides which table group is used. If it reads "Transport Challan
 * Receive (Docket)", the docket receipt tables are used; otherwise the issue-to-third-party tables
 * are. The write paths share the form's OlTrSave transaction and SQL field, and each statement is
 * bound positionally through AddParameters. Modify and delete both remove party-ledger rows keyed
 * by the receive number. The party search fills a grid, and its Enter handler stores the picked
 * name in Pname, which the textbox's own Enter handler writes back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmTptDocketChallanReceive : Form, ICommon
    {
        #region Common Function

        /// <summary>
        /// OleDb binds "?" placeholders by position, not by name, so the values must be passed in
        /// the same order as the placeholders in CommandText. The clear step is what lets one
        /// command object be reused for each statement in turn.
        /// </summary>
        private static void AddParameters(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value);
        }

        /// <summary>
        /// Rewrites an existing third-party receipt in one transaction. It deletes this receipt's
        /// ledger and bill-adjust rows for two transaction types, then calls SavePartyLedger and
        /// updates the header row. Next it reconciles the detail rows against the grid by LR
        /// number: it updates rows already stored, inserts new ones and deletes stored rows no
        /// longer in the grid. Finally it commits and refreshes the form.
        /// </summary>
        private void ModifyChallanIssToThr()
        {
            DataTable dt = new DataTable();
            // The stored LR numbers are read before the transaction starts and act as the baseline
            // for choosing update, insert or delete per row; the quote doubling keeps an
            // apostrophe in the receive number from ending the literal.
            SQL = " Select DotLrNo as DorLrNo from tptDocChRecIssToThrDetails Where tIthrRecvNo='" + txtReceiveNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            dt = GeneralClass.SelectionQuery(SQL);

            List<string> dotLrNo = dt.AsEnumerable().Select(d => d["DorLrNo"].ToString()).ToList();
            // Collects the stored LR numbers that are still present in the grid, so that whatever
            // is left over can be deleted afterwards.
            List<string> RecLrNo = new List<string>();
            OlTrSave = null;
            // Every command below must carry this transaction, otherwise it would run outside the
            // commit or rollback.
            OlTrSave = GeneralClass.con.BeginTransaction();
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                // The same receive number is cleared under this type and then under the freight
                // type, so rows from the earlier save are gone before SavePartyLedger runs.
                string PlTranType = "Other Amount Ag. Challan";

                SQL = " Delete from tPartyLedger Where PlTranNo=? and  PlTranType=? and  CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                AddParameters(cmd, txtReceiveNo.Text, PlTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=?  and PlaTranType=? and  CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                AddParameters(cmd, txtReceiveNo.Text, PlTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                PlTranType = "Freight Charges (Delivery Challan)";
                SQL = " Delete from tPartyLedger Where PlTranNo=? and  PlTranType=? and  CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                AddParameters(cmd, txtReceiveNo.Text, PlTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=?  and PlaTranType=? and  CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                AddParameters(cmd, txtReceiveNo.Text, PlTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // Runs only after the four deletes, so anything it writes under these keys is not
                // removed by them.
                SavePartyLedger();

                // Dates are sent as yyyy-MM-dd text and the totals as raw textbox text; the last
                // three parameters are the WHERE keys, so the receive number appears twice in the
                // binding list.
                SQL = " Update tptDocChRecIssToThr Set tIthrRecvDate=?, tIthrChallanNo=?, tIthrChallanDate=?, tIthrLdgCode=?, tIthrVehCode=?,  tIthrGrandTotal=?, tIthrRemarks=?, tIthrTotalCase=?,  tIthrTotalWeight=?, tIthrNoOfCaseShort=?, tIthrWeightShort= ?, tIthrUnitShort=?, tIthrNoOfCaseDiamage=?,  tIthrWeightDiamage=?, tIthrUnitDiamage= ?, tIthrFreightTot=?,  tIthrDoorDelvTot=?, tIthrOtherChrgsTot=?, tIthrPhdCode=?  Where tIthrRecvNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                AddParameters(cmd, dtpReceive.Value.ToString("yyyy-MM-dd"), txtChallanNo.Text, dtpChallan.Value.ToString("yyyy-MM-dd"), Pcode, Vcode, txtGrandTotal.Text, txtRemarks.Text, txtTotalCase.Text, txtTotalWeight.Text, txtNoOfCaseShortage.Text, txtQtyShortage.Text, UnitCodeShort, txtNoOfCaseDiamage.Text, txtQtyDiamage.Text, UnitCodeDiamage, txtFreightTotal.Text, txtDoorDelvTotal.Text, txtOtherTotal.Text, CodeStaffVeh, txtReceiveNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // Stops one short of RowCount, so the grid's last row is never saved; CLOSE relies
                // on the same row count, treating one row as empty.
                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    // The booking key combines the receive number and the LR number, for example
                    // receive "R12" with LR "45" gives "R12 (45)"; it is what matches an existing
                    // detail row in the update below.
                    string bkgNo = txtReceiveNo.Text + " (" + dgv1.Rows[i].Cells[1].Value.ToString() + ")";

                    // An exact, case-sensitive string match against the stored LR numbers decides
                    // between update and insert.
                    if (dotLrNo.Contains(dgv1.Rows[i].Cells[1].Value.ToString()))
                    {
                        RecLrNo.Add(dgv1.Rows[i].Cells[1].Value.ToString());

                        // Existing detail rows are found by booking key and receive number, not by
                        // LR number, so the LR number itself is never rewritten here.
                        SQL = " Update tptDocChRecIssToThrDetails Set DotSerial=?,  DotLrDate=?, DotToStation=?, DotConsignee=?, DotConsignor=?, DotCatCode=?, DotNoOfCase=?, DotActualWeight=?,  DotChargedWeight=?, DotUntCode=?,  DotBillingOn=?,DotDeleveryMode=?, DotPayMode=?, DotFreight=?, DotRemarks=?, DotFromStn=?,  DotTransitLRNo=? , DotAgentCode = ?, DotRate = ?, DotPrivateMark = ?,  DotDoorDelvChrg= ?, DotOtherChrg=?  Where DotBookingNo=? and tIthrRecvNo=? and CompId=? and   FnYrCode=? ";
                        cmd.CommandText = SQL;
                        AddParameters(cmd, dgv1.Rows[i].Cells[0].Value, Convert.ToDateTime(dgv1.Rows[i].Cells[2].Value).ToString("yyyy-MM-dd"), dgv1.Rows[i].Cells[16].Value.ToString(), dgv1.Rows[i].Cells[17].Value.ToString(), dgv1.Rows[i].Cells[18].Value.ToString(), dgv1.Rows[i].Cells[19].Value.ToString(), dgv1.Rows[i].Cells[8].Value, dgv1.Rows[i].Cells[14].Value, dgv1.Rows[i].Cells[9].Value, dgv1.Rows[i].Cells[20].Value.ToString(), dgv1.Rows[i].Cells[12].Value.ToString(), dgv1.Rows[i].Cells[6].Value.ToString(), dgv1.Rows[i].Cells[7].Value.ToString(), dgv1.Rows[i].Cells[11].Value.ToString(), dgv1.Rows[i].Cells[15].Value.ToString(), dgv1.Rows[i].Cells[22].Value.ToString(), dgv1.Rows[i].Cells[23].Value.ToString(), dgv1.Rows[i].Cells[25].Value.ToString(), dgv1.Rows[i].Cells[26].Value.ToString(), dgv1.Rows[i].Cells[27].Value.ToString(), dgv1.Rows[i].Cells[28].Value, dgv1.Rows[i].Cells[29].Value, bkgNo, txtReceiveNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        // Bound as the last value of the insert, so the new detail row gets an
                        // empty string in that final column.
                        string LRNoTo = "";

                        // The insert has no column list, so the placeholders and inlined constants
                        // must follow the table's column order exactly. The serial is the grid
                        // position plus one, so row index 0 gets serial 1; the zeros, the
                        // 1900-01-01 date and the blank strings fill the columns this form does
                        // not supply.
                        SQL = " Insert Into tptDocChRecIssToThrDetails Values (?, ?, ?, " + (i + 1) + ", ?, ?, ?, ?, ?, ?,  ?, ?, ?, ?,  ?, ?, ?, ?, ?," + 0 + ", ?,  " + 0 + ", " + 0 + ", " + 0 + ", " + 0 + ",'1900-01-01',' ', ?, ?,  " + 0 + "," + 0 + ",'','', ?, ?, ?, ?, ?, ?  )";
                        cmd.CommandText = SQL;
                        AddParameters(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, txtReceiveNo.Text, dgv1.Rows[i].Cells[1].Value.ToString(), Convert.ToDateTime(dgv1.Rows[i].Cells[2].Value).ToString("yyyy-MM-dd"), dgv1.Rows[i].Cells[16].Value.ToString(), dgv1.Rows[i].Cells[17].Value.ToString(), dgv1.Rows[i].Cells[18].Value.ToString(), dgv1.Rows[i].Cells[19].Value.ToString(), dgv1.Rows[i].Cells[8].Value, dgv1.Rows[i].Cells[14].Value, dgv1.Rows[i].Cells[9].Value, dgv1.Rows[i].Cells[20].Value.ToString(), dgv1.Rows[i].Cells[12].Value.ToString(), dgv1.Rows[i].Cells[6].Value.ToString(), dgv1.Rows[i].Cells[7].Value.ToString(), dgv1.Rows[i].Cells[11].Value.ToString(), dgv1.Rows[i].Cells[15].Value.ToString(), dgv1.Rows[i].Cells[22].Value.ToString(), bkgNo, dgv1.Rows[i].Cells[23].Value.ToString(), dgv1.Rows[i].Cells[25].Value.ToString(), dgv1.Rows[i].Cells[26].Value.ToString(), dgv1.Rows[i].Cells[27].Value.ToString(), dgv1.Rows[i].Cells[28].Value, dgv1.Rows[i].Cells[29].Value, LRNoTo);
                        cmd.ExecuteNonQuery();
                    }

                }

                // A set difference over the stored list. For example, stored A, B, C and a grid of
                // A, C, D give RecLrNo = A, C. D was inserted above, so only B is deleted here.
                List<string> lstDelete = new List<string>();
                lstDelete = dotLrNo.Except(RecLrNo).ToList();

                for (int i = 0; i < lstDelete.Count; i++)
                {
                    SQL = " Delete from tptDocChRecIssToThrDetails Where DotLrNo=? and   tIthrRecvNo=? and CompId=? and FnYrCode=? ";
                    cmd.CommandText = SQL;
                    AddParameters(cmd, lstDelete[i].ToString(), txtReceiveNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }

                // Reached only if every statement above succeeded; an exception before this point
                // goes to the catch block and nothing is kept.
                OlTrSave.Commit();
                MessageBox.Show("Successfully Updated", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The details form reads its mode and receive number from GeneralClass statics.
                // isfromDoubleclick is true only while that form is created and shown, then reset
                // so later openings are unaffected.
                if (GeneralClass.TptChallanRecdCommDetAfterSave == true)
                {
                    GeneralClass.BillChallanMode = "Invoice";
                    GeneralClass.BillChhNoForOpen = txtReceiveNo.Text;
                    GeneralClass.isfromDoubleclick = true;
                    frmTptDocChallanRecvCommDetails frm = new frmTptDocChallanRecvCommDetails();
                    frm.MdiParent = this.MdiParent;
                    frm.Show();
                    GeneralClass.isfromDoubleclick = false;
                }

                // Runs only on the success path, so after an error the form keeps the user's
                // entries.
                RefreshForm();
            }
            catch (Exception ex)
            {
                // The error text is shown first, then the transaction is rolled back.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// Non-admin users need the OpDelete flag on the authorisation row whose FormName equals
        /// this form's Name. The user-name check ignores case and surrounding spaces, and Single
        /// throws when there is no matching row or more than one. The transaction opens before the
        /// confirmation prompt, and answering No rolls it back. When StatusCheck is false the
        /// delete is refused with a message.
        /// </summary>
        public void DELETE()
        {
            try
            {
                OlTrSave = null;
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    if (Convert.ToBoolean(dr["OpDelete"]) == false)
                        throw new Exception("You Are Not Authorised To Use This Option");
                }

                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();

                // StatusCheck must be true for a delete; otherwise the thrown message reports that
                // the form is in save mode.
                if (StatusCheck == true)
                {
                    DialogResult res = MessageBox.Show("Are you sure to Delete Challan ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        // DeleteChallan runs inside this transaction, and its row deletions are
                        // committed only after it returns without throwing.
                        DeleteChallan();
                        OlTrSave.Commit();
                        MessageBox.Show("Challan Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        RefreshForm();
                    }
                    else
                        OlTrSave.Rollback();
                }
                else
                    throw new Exception("Running in Save Mode");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The null test covers failures raised before the transaction began, such as the
                // authorisation check, where OlTrSave is still null.
                if (OlTrSave != null)
                    OlTrSave.Rollback();
            }

        }

        /// <summary>
        /// Uses the caller's OlTrSave, so it must run after BeginTransaction. The docket branch
        /// removes the header, details and commission rows. The other branch removes the
        /// third-party tables and blanks DorThrRecvNo on docket detail rows that referenced this
        /// receipt, which leaves those rows unlinked rather than deleted.
        /// </summary>
        private void DeleteChallan()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            if (this.Text.Trim().Equals("Transport Challan Receive (Docket)"))
            {
                SQL = " Delete from tptDocChallanReceive Where tSchrRecvNo=? and CompId=?  and FnYrCode=? ";
                cmd.CommandText = SQL;
                AddParameters(cmd, txtReceiveNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tptDocChallanReceiveDetails Where tSchrRecvNo=? and CompId=?  and FnYrCode=? ";
                cmd.CommandText = SQL;
                AddParameters(cmd, txtReceiveNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tptDocChallanRecvCommDet Where tSchrRecvNo=? and CompId=?  and FnYrCode=? ";
                cmd.CommandText = SQL;
                AddParameters(cmd, txtReceiveNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
            }
            else
            {
                SQL = " Delete from tptDocChRecIssToThr Where tIthrRecvNo=? and CompId=?  and FnYrCode=? ";
                cmd.CommandText = SQL;
                AddParameters(cmd, txtReceiveNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tptDocChRecIssToThrDetails Where tIthrRecvNo=? and CompId=?  and FnYrCode=? ";
                cmd.CommandText = SQL;
                AddParameters(cmd, txtReceiveNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // Clears the link on docket details instead of deleting them, so the docket rows
                // survive after the third-party receipt that referenced them is removed.
                SQL = " Update tptDocChallanReceiveDetails set DorThrRecvNo='' Where DorThrRecvNo=? and CompId=?  and FnYrCode=? ";
                cmd.CommandText = SQL;
                AddParameters(cmd, txtReceiveNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tptDocChRecIssToThrCommDet Where tIthrRecvNo=? and CompId=?  and FnYrCode=? ";
                cmd.CommandText = SQL;
                AddParameters(cmd, txtReceiveNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
            }

            // Unlike ModifyChallanIssToThr, no transaction type is filtered here, so every ledger
            // and bill-adjust row with this number in the current company and year is removed.
            SQL = " Delete from tPartyLedger Where PlTranNo=? and  CompId=? and  FnYrCode=? ";
            cmd.CommandText = SQL;
            AddParameters(cmd, txtReceiveNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and  CompId=? and  FnYrCode=? ";
            cmd.CommandText = SQL;
            AddParameters(cmd, txtReceiveNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Only asks for confirmation when the grid holds more than one row, meaning at least one
        /// row beyond the last one, which is never saved.
        /// </summary>
        public void CLOSE()
        {
            if (dgv1.Rows.Count > 1)
            {
                DialogResult res = MessageBox.Show("Are you sure to Close?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                    this.Close();
            }
            else
                Close();
        }

        /// <summary>
        /// Swaps the entry panels for the full-size list grid and clears any unsaved rows in dgv1.
        /// The query is chosen by window title, and both branches return seven columns in the same
        /// order, which the width settings below address by index.
        /// </summary>
        public void LIST()
        {
            pnLIssueToThirdParty.Visible = false;
            dgv1.Rows.Clear();
            pnlLedger.Visible = false;
            dgvList.Visible = true;
            dgvList.DataSource = null;
            dgvList.Top = 1;
            dgvList.Width = 1070;
            dgvList.Height = 565;

            DataTable dt = new DataTable();

            if (this.Text.Trim().Equals("Transport Challan Receive (Docket)"))
            {
                // Inner joins mean a receipt is listed only if its party code matches V_ParMas and
                // its vehicle code matches mLedger; the newest receive numbers come first.
                SQL = " Select tSchrRecvNo as RecvNo, tSchrRecvDate as Date, tSchrChallanNo as ChhNo, V_ParMas.Party as Party, Place, mLedger.Party as Vehicle,  tSchrGrandTotal as Amount from tptDocChallanReceive Join V_ParMas on tptDocChallanReceive.tSchrLdgCode=V_ParMas.LdgCode  Join mLedger on tptDocChallanReceive.tSchrVehCode=mLedger.LdgCode  Where tptDocChallanReceive.CompID='" + GeneralClass.CompID + "' and tptDocChallanReceive.FnYrCode='" + GeneralClass.FnYrCode + "'  Order by tSchrRecvNo Desc ";
            }
            else
            {
                SQL = " Select tIthrRecvNo as RecvNo, tIthrRecvDate as Date, tIthrChallanNo as ChhNo, V_ParMas.Party as Party,  Place, mLedger.Party as Vehicle,  tIthrGrandTotal as Amount from tptDocChRecIssToThr  Join V_ParMas on tptDocChRecIssToThr.tIthrLdgCode=V_ParMas.LdgCode Join mLedger on tptDocChRecIssToThr.tIthrVehCode=mLedger.LdgCode  Where tptDocChRecIssToThr.CompID='" + GeneralClass.CompID + "' and tptDocChRecIssToThr.FnYrCode='" + GeneralClass.FnYrCode + "'  Order by tIthrRecvNo Desc ";
            }

            dt = GeneralClass.SelectionQuery(SQL);
            dgvList.DataSource = dt;
            dgvList.Columns[0].Width = 125;
            dgvList.Columns[1].Width = 100;
            dgvList.Columns[2].Width = 125;
            dgvList.Columns[3].Width = 315;
            dgvList.Columns[4].Width = 150;
            dgvList.Columns[5].Width = 120;
            dgvList.Columns[6].Width = 115;
            dgvList.Focus();
        }

        /// <summary>
        /// Empty body; calling it has no effect.
        /// </summary>
        public void SHOW()
        {
        }

        /// <summary>
        /// The report name depends on the window title. The record number comes from the receive
        /// textbox while the list is hidden, and from the first cell of the selected list row while
        /// it is shown. With the list shown and no row selected, nothing is printed.
        /// </summary>
        public void PRINT()
        {
            DialogResult res = MessageBox.Show("Do you want to Print Challan ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                if (this.Text.Trim().Equals("Transport Challan Receive (Docket)"))
                    GeneralClass.RepVoucName = "TptChallanRecv";
                else
                    GeneralClass.RepVoucName = "TptChallanRecvThr";

                if (dgvList.Visible == false)
                    GeneralClass.repvar = txtReceiveNo.Text;
                else if (dgvList.CurrentRow == null)
                    return;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();
                // The report form is opened as an MDI child only after GeneralClass.RepVoucName
                // and repvar are set.
                RptVouchers frm = new RptVouchers();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
        }

        #endregion

        #region Transaction

        /// <summary>
        /// Setting a space and then an empty string makes TextChanged fire twice. The second search
        /// uses an empty prefix, so the LIKE pattern matches every party and the lookup opens with
        /// the full list.
        /// </summary>
        private void txtParty_Enter(object sender, EventArgs e)
        {
            if (txtParty.Text.Trim() == "")
            {
                txtParty.Text = " ";
                txtParty.Text = "";
            }
        }

        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves focus into the lookup grid; F2 opens the ledger master form as an
            // MDI child.
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();
            else if (e.KeyData ==Keys.F2)
            {
                frmLedger frm = new frmLedger();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
        }

        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter replaces whatever was typed with the last name picked from the grid, so
                // the textbox always ends up holding a name taken from the lookup.
                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                dtpReceive.Focus();
            }
        }

        /// <summary>
        /// Searches Party or Broker parties by name prefix and totals their ledger balance as
        /// (PLsTotal + PLDebit) - (PLpTotal + PLCredit). When JointMastersReqrd equals "False"
        /// every company's ledger rows are summed; otherwise only the current company's rows are.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string partySearch = txtParty.Text.Replace("'", "''");
                // The two queries are identical except for the CompId filter on the ledger rows.
                if (GeneralClass.JointMastersReqrd == "False")
                    SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile,   CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas  Where TptType IN ('Party','Broker')) and Party Like '" + partySearch + "%'  Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party ";
                else
                    SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas  Where TptType IN ('Party','Broker')) and Party Like '" + partySearch + "%' and tPartyLedger.CompId='" + GeneralClass.CompID + "'  Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    // Appends a blank row after the last party, so the grid always has a row below
                    // the last real entry; the Enter handler below reads the row above the current
                    // one.
                    dt.Rows.InsertAt(dt.NewRow(), dt.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dt;
                }
                else
                {
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }

                // Column layout is applied on every keystroke. Any exception from the query or
                // from these index-based settings is swallowed by the empty catch, so the textbox
                // keeps working.
                dgvPartyDetails.Columns[0].Width = 451;
                dgvPartyDetails.Columns[1].Width = 115;
                dgvPartyDetails.Columns[2].Width = 150;
                // Columns 3 to 6 (numeric balance, ledger code, address, mobile) stay in the table
                // but are hidden; only name, place, contact person and the formatted balance are
                // shown.
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].HeaderText = "Balance";
                dgvPartyDetails.Columns[7].Width = 131;
                dgvPartyDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the row above the current one, which matches the DataGridView behaviour of moving
        /// down a row on Enter before KeyPress fires. If that index is below zero nothing is
        /// picked, and the stored name is written back with the lookup closed.
        /// </summary>
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter)
                return;
            int i = dgvPartyDetails.CurrentRow.Index - 1;
            if (i < 0)
                return;
            Pname = dgvPartyDetails.Rows[i].Cells[0].Value.ToString();
            txtParty.Text = Pname;
            pnlLedger.Visible = false;
            dtpReceive.Focus();
        }

        #endregion

    }
}
