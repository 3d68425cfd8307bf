/*
 * Deletes a transport booking docket and everything posted from it: LR and delivery rows,
 * party-ledger and bill-adjustment entries, bank-reconciliation rows and, for Full bookings, the
 * challan and its ledgers. It first checks user rights and runs validation, then does all of the
 * deletes in one transaction on the shared connection. It also handles the form's close, list and
 * print commands and the keyboard lookups for from-station, to-station and party. In each lookup,
 * typing filters a grid by prefix, RowEnter copies the highlighted row into form fields, and Enter
 * in the grid or the text box commits the choice. The SQL, AcTranType and OlTrSave fields are
 * shared by these methods and overwritten step by step, and ModifyVehLedgers reposts the vehicle
 * or broker ledger for the challan inside the open OlTrSave.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;


namespace DRATAVIO
{
    public partial class frmTptBookingDocket : Form, ICommon
    {
        ////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////
        //Deletion Operation
        public void DELETE()
        {
            DialogResult DlgUpd;
            try
            {
                // Deletion is allowed only while StatusCheck is true; otherwise the exception
                // below goes to the outer catch, which shows it as a warning, and nothing is
                // deleted.
                if (StatusCheck == true)
                {
                    DlgUpd = MessageBox.Show("Are you sure to Delete Booking ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DlgUpd == DialogResult.Yes)
                    {
                        // The comparison ignores case and surrounding spaces, so a user named
                        // "admin " also skips the rights lookup.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single needs exactly one rights row whose FormName equals this
                            // form's Name. Zero or several rows throw, and the outer catch shows
                            // the error before any delete runs.
                            DataRow rows = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();

                            if (Convert.ToBoolean(rows["OpDelete"]) == false)
                            {
                                throw new Exception("You Are Not Authorised To Use This Option");
                            }
                        }
                        // Runs before the transaction is opened, so when validation blocks the
                        // delete no transaction is left pending.
                        ValidatForDelete();

                        OlTrSave = null;
                        // Every statement below, and the ones in DeleteChallan, use this
                        // transaction on GeneralClass.con, so one failure undoes all of them.
                        OlTrSave = GeneralClass.con.BeginTransaction();

                        try
                        {
                            OleDbCommand cmd = new OleDbCommand();
                            cmd.Connection = GeneralClass.con;
                            cmd.Transaction = OlTrSave;


                            // Docket, LR-detail and delivery rows are matched by booking number
                            // within the current company and financial year. A statement that
                            // matches no rows just affects zero rows and raises no error.
                            SQL = " Delete from tptBookingDocket Where DocBookingNo='" + cbBookingNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();


                            SQL = " Delete from tptLRdetail Where BookingNo='" + cbBookingNo.Text.Replace("'", "''") + "'and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();


                            SQL = " Delete from tptBookingDocketDelvDet Where DocBookingNo='" + cbBookingNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();


                            // Ledger and adjustment rows are matched by GR number plus a
                            // transaction-type label. AcTranType is reassigned before each group
                            // and compared as an exact string, so the label text must match what
                            // is stored.
                            AcTranType = "Freight/Other Charges (Booking)";
                            SQL = " Delete from tPartyLedger Where PlTranNo='" + txtGRNo.Text.Replace("'", "''") + "' and PlTranType='" + AcTranType + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + txtGRNo.Text.Replace("'", "''") + "' and PlaTranType='" + AcTranType + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            // This label ends in a space that is part of the match. Its rows are
                            // removed by GR number here and, further down, by booking number
                            // stored as the inward number.
                            AcTranType = "Recd. Ag. GR/LR No. ";
                            SQL = " Delete from tPartyLedger Where PlTranNo='" + txtGRNo.Text.Replace("'", "''") + "' and PlTranType='" + AcTranType + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + txtGRNo.Text.Replace("'", "''") + "' and PlaTranType='" + AcTranType + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            // Removes receipts of the same type that were recorded against the
                            // booking number rather than the GR number.
                            SQL = " Delete from tPartyLedger Where PLInwardNo='" + cbBookingNo.Text.Replace("'", "''") + "' and PlTranType='" + AcTranType + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tParLedgBillAdjust Where PLaInwardNo='" + cbBookingNo.Text.Replace("'", "''") + "' and PlaTranType='" + AcTranType + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            // Bank reconciliation uses the trimmed GR number, while the ledger
                            // deletes around it use the text as typed.
                            SQL = " Delete from tBankReconciliation Where BrTranNo='" + txtGRNo.Text.Trim().Replace("'", "''") + "' and BrTranType='" + AcTranType + "' and  CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            // Two more label groups follow, each cleared by GR number from both
                            // the ledger and the adjustment table.
                            AcTranType = "Freight Charges (Booking)";
                            SQL = " Delete from tPartyLedger Where PlTranNo='" + txtGRNo.Text.Replace("'", "''") + "' and PlTranType='" + AcTranType + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + txtGRNo.Text.Replace("'", "''") + "' and PlaTranType='" + AcTranType + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            AcTranType = "Freight/Other Charge";
                            SQL = " Delete from tPartyLedger Where PlTranNo='" + txtGRNo.Text.Replace("'", "''") + "' and PlTranType='" + AcTranType + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + txtGRNo.Text.Replace("'", "''") + "' and PlaTranType='" + AcTranType + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            // Only the exact, case-sensitive text "Full" deletes the booking's
                            // challan. Any other type leaves challan rows untouched.
                            if (cbType.Text.Trim().Equals("Full"))
                            {
                                DeleteChallan();

                            }

                            // Commit runs before the success message and RefreshForm, so the form
                            // is cleared only after the deletes are permanent.
                            OlTrSave.Commit();
                            MessageBox.Show("Docket Booking Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            RefreshForm();
                        }
                        catch (Exception ex)
                        {
                            // Any failed statement lands here. The message is shown first, then
                            // Rollback discards every delete already made in this transaction.
                            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            OlTrSave.Rollback();
                        }
                    }
                }
                else
                {
                    // Thrown inside the outer try, so the user sees it only as a warning box.
                    throw new Exception("Running in Save Mode");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        ////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////
        //Validation For Deletion
        private void ValidatForDelete()
        {
            bool Ocheck;
            // For Partial bookings, a challan flag on the docket (DocChallan=1) blocks deletion.
            if (cbType.Text.Trim().Equals("Partial"))
            {
                SQL = " Select DocChallan from tptBookingDocket Where DocBookingNo='" + cbBookingNo.Text.Replace("'", "''") + "' and DocChallan=1 and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  ";
                Ocheck = GeneralClass.DataCheck(SQL);
                if (Ocheck == true) throw new Exception("Challan Generated against this GR/LR No.");

            }
            else
            {
                // For every other type, any Payment adjustment that uses the challan number as its
                // invoice number blocks deletion. This check filters by company only, not by
                // financial year, and reports the first payment number found.
                SQL = " Select PlaTranNo from tParLedgBillAdjust Where PlaInvoiceNo='" + txtChallanNo.Text.Replace("'", "''") + "' and PlaTranType='Payment' and CompId='" + GeneralClass.CompID + "' ";
                DataTable DPaym = new DataTable();
                DPaym = GeneralClass.SelectionQuery(SQL);
                if (DPaym.Rows.Count > 0) throw new Exception("Can't Delete !!! \n\n Payment available against this Challan \n\n Payment No. " + DPaym.Rows[0][0].ToString());
            }

            // Both types are blocked when the docket is flagged as invoiced (DocInvoice=1).
            SQL = " Select DocInvoice from tptBookingDocket Where DocBookingNo='" + cbBookingNo.Text.Replace("'", "''") + "' and DocInvoice=1 and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  ";
            Ocheck = GeneralClass.DataCheck(SQL);
            if (Ocheck == true) throw new Exception("Invoice Generated against this GR/LR No.");
        }

        //Deletion of Challan and its Ledger Entries
        private void DeleteChallan()
        {
            // Uses OlTrSave, so it must run only after DELETE has begun that transaction; its
            // deletes then commit or roll back together with the booking's.
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            SQL = " Delete from tptDocChallan Where tSchChallanNo='" + txtChallanNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            SQL = " Delete from tptDocChallanDetails Where tSchChallanNo='" + txtChallanNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            // Removes every ledger row whose transaction number is the challan number, whatever
            // its type. The next statement removes only receipt types (PlTranType starting with
            // Recd) that carry the challan as their inward number.
            SQL = " Delete from tPartyLedger Where PlTranNo='" + txtChallanNo.Text.Replace("'", "''") + "' and  CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            SQL = " Delete from tPartyLedger Where PLInwardNo='" + txtChallanNo.Text.Replace("'", "''") + "' and  CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' and PlTranType like 'Recd%' ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + txtChallanNo.Text.Replace("'", "''") + "' and  CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            // Bank reconciliation for the challan is cleared only under the Paid Advance type.
            AcTranType = "Paid Advance";
            SQL = " Delete from tBankReconciliation Where BrTranNo='" + txtChallanNo.Text.Trim().Replace("'", "''") + "' and BrTranType='" + AcTranType + "' and  CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();
        }

        public void CLOSE()
        {
            // Close runs only on Yes; No leaves the form and its data as they were.
            DialogResult DlgCl= MessageBox.Show("Are you sure to Close ?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DlgCl == DialogResult.Yes) Close();
        }

        //Calling Show List of Bookings
        public void LIST()
        {
            // DropDownList stops free typing, so only booking numbers loaded by fillBookingNos can
            // be picked.
            cbBookingNo.DropDownStyle = ComboBoxStyle.DropDownList;
            fillBookingNos();
            cbBookingNo.Enabled = true;
            cbBookingNo.Focus();
        }

        //Calling GR/LR Print
        public void PRINT()
        {
            // The booking number and call type are put in static fields before DisplayForm is
            // called, because DisplayForm receives only the caption text.
            GeneralClass.repvar = cbBookingNo.Text;
            ClassForLocVar.MessageBoxCallType = "Tpt GR Printing";
            DialogResult dlg = frmMessageBox.DisplayForm("PRINT G.R./L.R. !!! ");
  
        }

        public void SHOW()
        {
        }
        //////////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////////
        //PanelControlling
        private void txtFromStation_Enter(object sender, EventArgs e)
        {
            // Setting a space and then empty text raises TextChanged twice even when the box is
            // already empty. The second run queries with an empty prefix and so lists every
            // station, while the other lookup panels are hidden.
            if (txtFromStation.Text.Trim() == "")
            {
                txtFromStation.Text = " ";
                txtFromStation.Text = "";
                dgvToStation.Visible = false;
                pnlLedger.Visible = false;
                pnlBroker.Visible = false;
                pnlVehicle.Visible = false;

            }
        }

        private void txtFromStation_KeyDown(object sender, KeyEventArgs e)
        {

            // Down moves into the suggestion grid. F2 opens the district master as a child of the
            // same MDI parent, so a missing station can be added.
            if (e.KeyData == Keys.Down)
                dgvFromStation.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmDistt NewForm = new frmDistt();
                NewForm.MdiParent = MdiParent;
                NewForm.Show();
            }
        }

        private void txtFromStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter takes FromStnName, which RowEnter keeps in step with the grid highlight,
                // instead of the typed text. If the blank trailing row was highlighted, the name
                // is empty and the warning appears.
                txtFromStation.Text = FromStnName;


                if (txtFromStation.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Station", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtFromStation.Focus();
                }
                else
                    dgvFromStation.Visible = false;


            }
        }

        private void txtFromStation_TextChanged(object sender, EventArgs e)
        {

            try
            {
                // Lists districts whose names start with the typed text, with their state and
                // code. Quotes are doubled so an apostrophe in the text keeps the SQL valid.
                SQL = " Select District as Station, State, mDistrict.DstCode from mDistrict Join mState on mDistrict.SttCode=mState.SttCode  Where District like '" + txtFromStation.Text.Replace("'", "''") + "%' Order by District ";
                DataTable DtStn = new DataTable();
                DtStn = GeneralClass.SelectionQuery(SQL);
                if (DtStn.Rows.Count > 0)
                {
                    // A blank row is appended after the results so that Enter on the last real
                    // result still has a row to move to (see dgvFromStation_KeyPress).
                    DtStn.Rows.InsertAt(DtStn.NewRow(), DtStn.Rows.Count);
                    dgvFromStation.Visible = true;
                    dgvFromStation.DataSource = DtStn;
                    // Column 2 holds DstCode. It is read into FromStnCode but hidden from view.
                    dgvFromStation.Columns[0].Width = 201;
                    dgvFromStation.Columns[1].Width = 150;
                    dgvFromStation.Columns[2].Visible = false;
                }
                else
                    dgvFromStation.Visible = false;

            }

            catch (Exception)
            {
            }
        }


        private void dgvFromStation_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape returns focus to the text box and keeps whatever station was already chosen.
            if (e.KeyData == Keys.Escape)
                txtFromStation.Focus();

        }
        private void dgvFromStation_KeyPress(object sender, KeyPressEventArgs e)
        {

            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // The grid's Enter handling has already moved the current row down one by the
                    // time this runs, so Index - 1 is the row the user pressed Enter on. For
                    // example, Enter on row 3 arrives with CurrentRow 4 and picks row 3. If the
                    // index comes out as -1, the exception is caught and nothing changes.
                    int SIndex = dgvFromStation.CurrentRow.Index - 1;
                    FromStnName = dgvFromStation.Rows[SIndex].Cells[0].Value.ToString();
                    FromStnCode = dgvFromStation.Rows[SIndex].Cells[2].Value.ToString();
                    txtFromStation.Text = FromStnName;
                    lblToStation.Focus();
                    dgvFromStation.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }
        private void dgvFromStation_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Runs each time the highlight moves. On the blank trailing row both values become
                // empty, because DBNull converts to an empty string.
                FromStnName = dgvFromStation.Rows[e.RowIndex].Cells[0].Value.ToString();
                FromStnCode = dgvFromStation.Rows[e.RowIndex].Cells[2].Value.ToString();

            }

        }



        /////////////////////////////////////////////////////////////////////
        private void txtToStation_Enter(object sender, EventArgs e)
        {

            // Same space-then-empty refresh as the from-station box; this one hides the
            // from-station grid.
            if (txtToStation.Text.Trim() == "")
            {
                txtToStation.Text = " ";
                txtToStation.Text = "";
                dgvFromStation.Visible = false;
                pnlLedger.Visible = false;
                pnlBroker.Visible = false;
                pnlVehicle.Visible = false;


            }
        }

        private void txtToStation_KeyDown(object sender, KeyEventArgs e)
        {
            // Down enters the grid and F2 opens the district master, as for the from-station box.
            if (e.KeyData == Keys.Down)
                dgvToStation.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmDistt NewForm = new frmDistt();
                NewForm.MdiParent = MdiParent;
                NewForm.Show();
            }

        }

        private void txtToStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Commits ToStnName, which dgvToStation_RowEnter tracks; an empty value keeps
                // focus here and shows a warning.
                txtToStation.Text = ToStnName;
                if (txtToStation.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Station", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtToStation.Focus();
                }
                else
                    dgvToStation.Visible = false;
            }
        }

        private void txtToStation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The same prefix query as the from-station lookup, feeding the to-station grid.
                SQL = " Select District as Station, State, mDistrict.DstCode from mDistrict Join mState on mDistrict.SttCode=mState.SttCode  Where District like '" + txtToStation.Text.Replace("'", "''") + "%' Order by District ";
                DataTable DtStn = new DataTable();
                DtStn = GeneralClass.SelectionQuery(SQL);
                if (DtStn.Rows.Count > 0)
                {
                    // The blank trailing row serves the same purpose as in the from-station grid.
                    DtStn.Rows.InsertAt(DtStn.NewRow(), DtStn.Rows.Count);
                    dgvToStation.Visible = true;
                    dgvToStation.DataSource = DtStn;
                    dgvToStation.Columns[0].Width = 201;
                    dgvToStation.Columns[1].Width = 150;
                    dgvToStation.Columns[2].Visible = false;
                }
                else
                    dgvToStation.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        private void dgvToStation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                txtToStation.Focus();


        }
        private void dgvToStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // The same row-minus-one pick as the from-station grid; this one fills
                    // ToStnName and ToStnCode.
                    int SIndex = dgvToStation.CurrentRow.Index - 1;
                    ToStnName = dgvToStation.Rows[SIndex].Cells[0].Value.ToString();
                    ToStnCode = dgvToStation.Rows[SIndex].Cells[2].Value.ToString();
                    txtToStation.Text = ToStnName;

                    dgvToStation.Visible = false;
                    lblToStation2.Focus();                     
                }
            }
            catch (Exception)
            {
            }

        }

        private void dgvToStation_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Keeps ToStnName and ToStnCode in step with the highlighted row; on the blank row
                // both become empty.
                ToStnName = dgvToStation.Rows[e.RowIndex].Cells[0].Value.ToString();
                ToStnCode = dgvToStation.Rows[e.RowIndex].Cells[2].Value.ToString();

            }

        }

        /////////////////////////////SHIFTS////////////////////////
        private void frmTptBookingDocket_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the form is turned into Tab, so data entry moves from field to field with
            // Enter.
            if (e.KeyChar == (char)Keys.Enter)
                SendKeys.Send("{TAB}");

        }

        //Party
        private void txtParty_Enter(object sender, EventArgs e)
        {
           
            // Forces two TextChanged events so the party list refreshes with an empty prefix;
            // unlike the station boxes, no other panels are hidden.
            if (txtParty.Text.Trim() == "")
            {
                txtParty.Text = " ";
                txtParty.Text = "";
              

            }
        }

        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 opens the ledger master so a new party can be added.
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger NewForm = new frmLedger();
                NewForm.MdiParent = MdiParent;
                NewForm.Show();
            }
        }
        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Commits PName, which is set only from the grid. fillRatesAndCalc runs only when
                // the name is not empty.
                txtParty.Text = PName;
                if (txtParty.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtParty.Focus();
                }
                else
                {
                    pnlLedger.Visible = false;
                    fillRatesAndCalc();                    
                }
            }
        }

        private void txtParty_TextChanged(object sender, EventArgs e)
        {

            try
            {
                // When JointMastersReqrd is exactly "False", balances add up ledger rows from all
                // companies; any other value limits them to the current CompId.
                if (GeneralClass.JointMastersReqrd == "False")
                    SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile,   CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END, GSTNo  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas  Where TptType IN ('Party','Consignee')) and party like '" + txtParty.Text.Replace("'", "''") + "%'  Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile, GSTNo Order By Party ";
                else
                    SQL = " Select Party,Place,ConPerson,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END, GSTNo  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas  Where TptType IN ('Party','Consignee')) and party like '" + txtParty.Text.Replace("'", "''") + "%' and tPartyLedger.CompId='" + GeneralClass.CompID + "'  Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile, GSTNo Order By Party ";


                DataTable pnlDt = new DataTable();
                pnlDt = GeneralClass.SelectionQuery(SQL);
                if (pnlDt.Rows.Count > 0)
                {
                    // Blank trailing row for the row-minus-one Enter pick in
                    // dgvPartyDetails_KeyPress.
                    pnlDt.Rows.InsertAt(pnlDt.NewRow(), pnlDt.Rows.Count);
                    pnlLedger.Visible = true;


                    dgvPartyDetails.DataSource = pnlDt;
                    dgvPartyDetails.Columns[0].Width = 401;
                    dgvPartyDetails.Columns[1].Width = 115;
                    // Columns 3 to 6 are the numeric balance, ledger code, address and mobile,
                    // which stay hidden. Column 7 is the unnamed CASE text shown as the balance.
                    dgvPartyDetails.Columns[3].Visible = false;
                    dgvPartyDetails.Columns[4].Visible = false;
                    dgvPartyDetails.Columns[5].Visible = false;
                    dgvPartyDetails.Columns[6].Visible = false;
                    // Balance = (sales total + debits) - (purchase total + credits). For example,
                    // (5000 + 1000) - (2000 + 500) = 3500 shows as "3500 Dr", and -1200 shows as
                    // "1200 Cr". Zero falls to the ELSE branch and shows as "0 Cr".
                    dgvPartyDetails.Columns[7].HeaderText = "Balance";
                    dgvPartyDetails.Columns[7].Width = 131;
                    dgvPartyDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                }

                else
                    pnlLedger.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                txtParty.Focus();

        }
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // The same row-minus-one pick as the station grids. Cell 4 is PlLdgCode, which
                    // becomes CodeParty.
                    int SIndex = dgvPartyDetails.CurrentRow.Index - 1;
                    PName = dgvPartyDetails.Rows[SIndex].Cells[0].Value.ToString();
                    CodeParty = dgvPartyDetails.Rows[SIndex].Cells[4].Value.ToString();
                    txtParty.Text = PName;
                    pnlLedger.Visible = false;
                    // fillRatesAndCalc runs only after both PName and CodeParty are set from the
                    // chosen row.
                    fillRatesAndCalc();
                    lblConsignor.Focus();
                }
            }
            catch (Exception)
            {
            }
        }

        private void ModifyVehLedgers()
        {
            // Runs inside OlTrSave, so the caller must have begun that transaction.
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            string VehLedgrCode = "";
            if (GeneralClass.LedgerMaintainOf == "Vehicle")
                VehLedgrCode = Vcode;
            else
                VehLedgrCode = BrokCode;
                
            // Removes the challan's adjustments, its ledger rows of any type and its Paid Advance
            // bank rows, so SaveVehLedgers starts with no rows for this challan.
            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + txtChallanNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            SQL = " Delete from tPartyLedger Where PlTranNo='" + txtChallanNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();


            AcTranType = "Paid Advance";
            SQL = " Delete from tBankReconciliation Where BrTranNo='" + txtChallanNo.Text.Trim().Replace("'", "''") + "' and BrTranType='" + AcTranType + "' and  CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            // When the checkbox is ticked, the entries stay deleted and are not reposted.
            // Otherwise they are reposted always if VehLedgerEffectAfterPODReqrd is exactly
            // "False", and only once PodReceived is true if it holds any other value.
            if (chbFromPurcchaseNotEffectInLedger.Checked == false)
            {
                if (GeneralClass.VehLedgerEffectAfterPODReqrd == "False")
                    SaveVehLedgers();
                else
                { if (PodReceived == true) SaveVehLedgers(); }
            }
        }
    }
}
