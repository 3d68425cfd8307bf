/*
 * Handles the edit, delete, list, print and close commands of the transport booking form, plus the
 * Enter-key navigation and keystroke filters of its fields. MODIFY and DELETE follow the same
 * path. They ask for confirmation, check the per-form rights and day limit for non-admin users,
 * then begin a transaction in OlTrSave, run their write steps, and commit, or roll back on an
 * error. MODIFY needs LIST to have run first, because LIST sets StatusCheck. MODIFY also resolves
 * ledger, station, unit and other codes into form fields before the transaction opens, and
 * ModifyToPayAdjust reads those fields while writing inside it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmTptBooking : Form,ICommon
    {
        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal; for example
        /// A'B becomes A''B. No other character is altered, and a null value throws.
        /// </summary>
        private static string SqlText(string value)
        {
            return value.Replace("'", "''");
        }
        /// <summary>
        /// Writes two to-pay adjustment rows into tPartyLedger on the open OlTrSave transaction:
        /// one for the transporter's PartyCode and one for the vehicle or broker ledger. It must
        /// run after OlTrSave is begun and after MODIFY has filled PartyCode, VehCode and BrokCode.
        /// </summary>
        private void ModifyToPayAdjust()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            // When ledgers are kept per vehicle, the payable row goes to the vehicle's code,
            // otherwise to the broker's. BrokCode keeps its earlier value if MODIFY found no
            // broker selected.
            String aa="";
            if (GeneralClass.LedgerMaintainOf=="Vehicle")
                aa=VehCode;
            else
                aa=BrokCode;
            // Throws FormatException on an empty or non-numeric balance; inside MODIFY this
            // reaches the catch that rolls the whole modification back.
            float balnace=Convert.ToSingle(txtBalanceTpt.Text);
            if (dtpReceivingDate.Checked)
            {
                // OleDb binds '?' placeholders by position, not by name. These three values
                // therefore fill the three '?' of each insert in this order: GR number, GR number
                // again, booking number. Both inserts reuse the same collection.
                cmd.Parameters.AddWithValue("@GRNo", txtGRNo.Text.Trim());
                cmd.Parameters.AddWithValue("@GRNo2", txtGRNo.Text.Trim());
                cmd.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text);

                AcTranType="To Pay(Receipt Adjustment)";
                // Values are positional in the table's column order. For the party row, the
                // balance is the tenth value with zeros around it, and the row carries the booking
                // date rather than the receiving date.
                SQL=" Insert into tPartyLedger values ('"+GeneralClass.CompID+"','"+AcTranType+"','"+PartyCode+"' ,?, ?,?,'"+ dtpBookingDate.Value.ToString("yyyy-MM-dd") +"', "+0+",'"+0+"', "+balnace+",  "+0+",'"+GeneralClass.FnYrCode+"')";
                cmd.CommandText=SQL;
                cmd.ExecuteNonQuery();
                
                AcTranType="To Pay(Payment Adjustment)";
                // The vehicle or broker row puts the same balance one place later, as the eleventh
                // value, so the two rows carry the sum in different columns.
                SQL=" Insert into tPartyLedger values ( '"+GeneralClass.CompID+"','"+AcTranType+"','"+aa+"',?, ?,?,'"+ dtpBookingDate.Value.ToString("yyyy-MM-dd") +"',"+0+","+0+","+0+",   "+balnace+", '"+GeneralClass.FnYrCode+"')";
                cmd.CommandText=SQL;
                cmd.ExecuteNonQuery();  //Amount Payable to Vehicle Owner
            }
        }
        /// <summary>
        /// Saves edits to the loaded booking. Errors raised before the transaction opens only show
        /// a message: a missing right, an expired day limit, no cash/bank choice, or an unknown
        /// unit. Errors inside the transaction also roll back every write made so far in this call.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                // LIST sets StatusCheck. Without it, or with no booking number chosen, the form is
                // treated as being in save mode and nothing is changed.
                if (StatusCheck && cbBookingNo.Text!="")
                {
                    DialogResult dr=MessageBox.Show("Do You Want To Modify ? ","Confirmation",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
                    if(dr==DialogResult.Yes)
                    {
                        ///////////  User Rights Policy /////////////
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN")!=0) //checking for administrator
                        {
                            // Single throws unless exactly one rights row matches this form's
                            // name. A missing or duplicated entry therefore blocks the change, and
                            // the exception's message is shown.
                            DataRow dRow = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable() where r["FormName"].ToString() == this.Name select r).Single();
                            if (Convert.ToBoolean(dRow["OpModify"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");
                            // For example, a booking dated 01/03/2024 with ModifyUptoDays = 7
                            // gives 08/03/2024. From that day on, modification is refused.
                            // The limit is taken from the first row only.
                            Int32 days = ((from d in GeneralClass.dtUsrAuthAssigned2.AsEnumerable() select Convert.ToInt32(d["ModifyUptoDays"])).First());
                            // The booking date is read back from tptBookingRegister, not from the
                            // date picker, so editing the picker cannot move the limit.
                            DateTime dtTemp = Convert.ToDateTime(GeneralClass.FindCode("Select BookingDate from tptBookingRegister Where BookingNo='" + SqlText(cbBookingNo.Text) + "' ", "tptBookingRegister"));
                            if (dtTemp.AddDays(days) <= DateTime.Now)
                                throw new Exception("Modification Was Allowed Upto " + dtTemp.AddDays(days).ToString("dd/MM/yyyy"));
                        }
                        // Codes are looked up by the displayed names and stored in form fields
                        // shared with the write steps below; ModifyToPayAdjust reads PartyCode and
                        // VehCode from here.
                        PartyCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + SqlText(txtTransporter.Text) + "' ", "mLedger");
                        VehCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + SqlText(txtVehicleNo.Text) + "' ", "mLedger");
                        FromStnCode = GeneralClass.FindCode("Select DstCode from mDistrict Where District='" + SqlText(txtFromStation.Text) + "' ", "mDistrict");
                        ToStnCode = GeneralClass.FindCode("Select DstCode from mDistrict Where District='" + SqlText(txtToStation.Text) + "' ", "mDistrict");

                        // Broker is optional, and an empty box leaves BrokCode unchanged. When a
                        // name is given, First throws if it is not in dtBrokers.
                        if (cbBroker.Text.Trim() != "")
                            BrokCode = (from r in dtBrokers.AsEnumerable() where r["Party"].ToString() == cbBroker.Text select r["LdgCode"].ToString()).First();

                        CashCode = GeneralClass.CashSaleLedgerCode;

                        // Cash/bank is required; a missing choice stops here before any write.
                        if (cbCashBank.Text.Trim() != "")
                            CashBankCode = (from r in dtCashBank.AsEnumerable() where r["Party"].ToString() == cbCashBank.Text select r["LdgCode"].ToString()).First();
                        else
                            throw new Exception("Please Select Cash/Bank");

                        try
                        {
                            // Index 0 is skipped, and any lookup failure is swallowed, so
                            // ConsignorCode and ConsigneeCode keep whatever value they already
                            // had.
                            if (cbConsignor.SelectedIndex > 0)
                                ConsignorCode = (from r in dtConsignor.AsEnumerable() where r["ConName"].ToString() == cbConsignor.Text select r["ConCode"]).First().ToString();
                        }
                        catch (Exception)
                        { }
                        try
                        {
                            if (cbConsignee.SelectedIndex > 0)
                                ConsigneeCode = (from r in dtConsignee.AsEnumerable() where r["ConName"].ToString() == cbConsignee.Text select r["ConCode"]).First().ToString();
                        }
                        catch (Exception)
                        { }

                        // Unit is required: First throws when cbUnit's text matches no row of
                        // dtUnits.
                        UntCode = (from r in dtUnits.AsEnumerable() where r["Unit"].ToString() == cbUnit.Text select r["UntCode"]).First().ToString();
                        MamulCodePaid = GeneralClass.MamulLedgerCodePaid;
                        MamulCodeRecd = GeneralClass.MamulLedgerCodeRecd;
                        // Both TDS ledgers are optional; an empty box leaves its code as it was.
                        if (cbTdsTpt.Text.Trim()!="")
                            TdsTptCode = (from r in dtTdsMas.AsEnumerable() where r["Party"].ToString() == cbTdsTpt.Text select r["LdgCode"].ToString()).First();
                        if(cbTdsVeh.Text.Trim() != "")
                            TdsVehCode = (from r in dtTdsMas.AsEnumerable() where r["Party"].ToString() == cbTdsVeh.Text select r["LdgCode"].ToString()).First();

                        // Runs before the transaction begins, so a failed check leaves the
                        // database untouched.
                        validation();
                        
                        try
                        {

                            OlTrSave = null;
                            // The write steps below run in this fixed order on the one
                            // transaction: booking register, ledgers, extra-charge ledgers,
                            // shortage/damage ledgers, then the to-pay adjustment.
                            OlTrSave = GeneralClass.con.BeginTransaction();

                            ModifyTptBooking();
                            ModifyLedgers();
                            ModifyExtraChargeLedgers();
                            ModifyShortDiamageLedgers();
                            // To-pay adjustment rows are written only for pay mode index 1 with a
                            // receiving date ticked; ModifyToPayAdjust checks the date again
                            // itself.
                            if ( cbPayMode.SelectedIndex == 1 && dtpReceivingDate.Checked)
                                ModifyToPayAdjust();
                            // Commit comes before the message and RefreshForm, so the form is
                            // cleared only after the data is stored.
                            OlTrSave.Commit();

                            MessageBox.Show("Booking Modified","Update",MessageBoxButtons.OK,MessageBoxIcon.Information);
                            this.RefreshForm();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Undoes every write made since BeginTransaction in this call.
                            OlTrSave.Rollback();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Running in SAVE Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Blocks deletion when other entries depend on this booking. Each check throws on its
        /// first hit, and DELETE calls this before opening its transaction.
        /// </summary>
        private void ValidaDelete()
        {
            String strCheck; Boolean RecCheck;

            // Billing Check
            strCheck = "Select PlaTranNo from tParLedgBillAdjust where PlaTranType='Receipt' and PlaTranNo !='" + SqlText(cbBookingNo.Text) + "' and  PlaInvoiceNo='" + SqlText(cbBookingNo.Text) + "' and CompId='" + GeneralClass.CompID + "'  ";
            // Adjustment rows whose own PlaTranNo is the booking number are excluded, since DELETE
            // removes those itself. Only receipts from other transactions that name this booking
            // as the invoice count.
            RecCheck = GeneralClass.DataCheck(strCheck);
            if (RecCheck)
                throw new Exception("Receipt Entry Available against this Booking No.");

            // Same rule for payments: rows belonging to the booking's own transaction are ignored.
            strCheck = "Select PlaTranNo from tParLedgBillAdjust where PlaTranType='Payment' and PlaTranNo !='" + SqlText(cbBookingNo.Text) + "' and  PlaInvoiceNo='" + SqlText(cbBookingNo.Text) + "' and CompId='" + GeneralClass.CompID + "'  ";
            RecCheck = GeneralClass.DataCheck(strCheck);
            if (RecCheck)
                throw new Exception("Payment Entry availabe against this Booking No.");

            // The billing check goes by the GR number on the form, within this company and
            // financial year, not by the booking number.
            strCheck = " Select SalbLRNo from tptSalebDetail Where SalbLrNo='"+SqlText(txtGRNo.Text)+"' and CompId='"+GeneralClass.CompID+"' and FnYrCode='"+GeneralClass.FnYrCode+"' ";
            RecCheck = GeneralClass.DataCheck(strCheck);
            if (RecCheck)
                throw new Exception("Billing available against this LR No.");
        }
        /// <summary>
        /// Removes the booking from four tables in one transaction. It first runs the same rights
        /// and day-limit checks as MODIFY, using DeleteUptoDays instead of ModifyUptoDays, then
        /// ValidaDelete's dependency checks. Unlike MODIFY, it does not test StatusCheck.
        /// </summary>
        public void DELETE()
        {
            try
            {
                DialogResult dr=MessageBox.Show("Are You Sure To Delete Booking ? ","Confirmation",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                if(dr==DialogResult.Yes)
                {
                    ///////////  User Rights Policy /////////////
                    if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN")!=0) //checking for administrator
                    {
                        // As in MODIFY, exactly one rights row must match this form, or Single
                        // throws and the message is shown.
                        DataRow dRow = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable() where r["FormName"].ToString() == this.Name select r).Single();
                        if (Convert.ToBoolean(dRow["OpDelete"]) == false)
                            throw new Exception("You Are Not Authorised To Use This Option");
                        Int32 days = ((from d in GeneralClass.dtUsrAuthAssigned2.AsEnumerable() select Convert.ToInt32(d["DeleteUptoDays"])).First());
                        DateTime dtTemp = Convert.ToDateTime(GeneralClass.FindCode("Select BookingDate from tptBookingRegister Where BookingNo='" + SqlText(cbBookingNo.Text) + "' ", "tptBookingRegister"));
                        // Like MODIFY, this limit is measured against today's date. For example,
                        // a booking on 01/03 with DeleteUptoDays = 10 can be deleted up to 10/03
                        // only.
                        if (dtTemp.AddDays(days) <= DateTime.Now)
                            throw new Exception("Deletiontion Was Allowed Upto " + dtTemp.AddDays(days).ToString("dd/MM/yyyy"));
                    }
                    // A dependency hit throws here, before any transaction exists, so the outer
                    // catch just shows the message.
                    ValidaDelete();
                    try
                    {
                        OlTrSave = null;
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        OleDbCommand cmdDelete = new OleDbCommand();
                        cmdDelete.Connection = GeneralClass.con;
                        cmdDelete.Transaction = OlTrSave;
                        // One positional parameter serves every statement below, since each has
                        // exactly one '?'.
                        cmdDelete.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text);

                        // Deletes are limited to this company and financial year, so rows with the
                        // same booking number in another year remain.
                        SQL=" Delete from tptBookingRegister where BookingNo=? and CompID='"+GeneralClass.CompID+"' and  FnYrCode='"+GeneralClass.FnYrCode+"' ";
                        cmdDelete.CommandText=SQL;cmdDelete.ExecuteNonQuery();

                        SQL=" Delete from tPartyLedger Where PLTranNo=? and CompId='"+GeneralClass.CompID+"' and  FnYrCode='"+GeneralClass.FnYrCode+"' ";
                        cmdDelete.CommandText=SQL;cmdDelete.ExecuteNonQuery();

                        SQL=" Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId='"+GeneralClass.CompID+"' and  FnYrCode='"+GeneralClass.FnYrCode+"' ";
                        cmdDelete.CommandText=SQL;cmdDelete.ExecuteNonQuery();

                        SQL=" Delete from tptLRdetail Where BookingNo=? and CompId='"+GeneralClass.CompID+"' and  FnYrCode='"+GeneralClass.FnYrCode+"' ";
                        cmdDelete.CommandText = SQL; cmdDelete.ExecuteNonQuery();

                        OlTrSave.Commit();
                        MessageBox.Show("Booking Deleted","Delete",MessageBoxButtons.OK,MessageBoxIcon.Information);
                        this.RefreshForm();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Undoes whichever of the four deletes had already run.
                        OlTrSave.Rollback();

                    }
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message,"Warning",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Closes the form only after the user answers Yes.
        /// </summary>
        public void CLOSE()
        {
            DialogResult dr=MessageBox.Show("Are you sure to Close?","Confirm For Close",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            if(dr==DialogResult.Yes)
            {
                this.Close();
            }

        }
        /// <summary>
        /// Enters edit mode. The box becomes a drop-down list, so only numbers loaded by
        /// fillBookingNos can be picked, and StatusCheck is set so MODIFY will proceed.
        /// </summary>
        public void LIST()
        {
            cbBookingNo.DropDownStyle = ComboBoxStyle.DropDownList;
            fillBookingNos();
            cbBookingNo.Enabled = true;
            StatusCheck = true;
            cbBookingNo.Focus();
        }
        public void SHOW()
        {
            
        }
        /// <summary>
        /// Passes the report name and booking number through GeneralClass fields, set before
        /// RptVouchers is created. The report opens as a child of this form's MDI parent.
        /// </summary>
        public void PRINT()
        {
            DialogResult dr =  MessageBox.Show("Do you want to Print Loading Slip ? ","Question",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                GeneralClass.RepVoucName = "Booking";
                GeneralClass.repvar = cbBookingNo.Text;
                RptVouchers RvDlg = new RptVouchers();
                RvDlg.MdiParent = this.MdiParent;
                RvDlg.Show();
            }
        }

        /// <summary>
        /// Enter moves focus along the header: booking date, GR number, GR date, then from station.
        /// </summary>
        private void dtpBookingDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtGRNo.Focus();
        }

        private void txtGRNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpGRDate.Focus();
        }

        private void dtpGRDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtFromStation.Focus();
        }

        private void txtTransporter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With PartyActiveCheck false, Enter copies Pname into the box. An empty name keeps
            // focus here; otherwise the ledger panel is hidden and entry moves to gross amount.
            if (e.KeyChar == (char)Keys.Enter && !PartyActiveCheck)
            {
                txtTransporter.Text = Pname;
                if (txtTransporter.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Transporter", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtTransporter.Focus();
                }
                else
                {
                    pnlLedger.Visible = false;
                    txtGrossAmount.Focus();
                }
            }
        }

        /// <summary>
        /// Enter moves on to the broker box.
        /// </summary>
        private void cbToStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbBroker.Focus();
        }

        #region Tabpage 1
        private void txtGrossAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
                // Enter is a control character, so it passes the filters below and only moves
                // focus; Backspace passes for the same reason.
                if (e.KeyChar == (char)Keys.Enter)
                    txtAdvanceRecvd.Focus();
                // NUMERIC VALIDATION 
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
                // FLOAT VALIDATION
                if (e.KeyChar == '.'
                    && (sender as TextBox).Text.IndexOf('.') > -1)
                {
                    e.Handled = true;
                }

                // LIMITING FLOATING POINT TO 2 POSITIONS
                if (!char.IsControl(e.KeyChar) && txtGrossAmount.SelectionLength == 0)
                {
                    // The limit looks at the whole text, not the caret position. With 12.34,
                    // Substring gives ".34" (length 3), so a further digit is refused wherever it
                    // is typed. With 12.3 the piece is ".3", so one more digit is allowed. Any
                    // selection skips the check.
                    if (txtGrossAmount.Text.IndexOf('.') > -1 && txtGrossAmount.Text.Substring(txtGrossAmount.Text.IndexOf('.')).Length >= 3)
                        e.Handled = true;
                }
        }

        /// <summary>
        /// Enter goes to the advance type box only while it is enabled, otherwise straight to Mamul
        /// paid. The amount filters match the gross amount box.
        /// </summary>
        private void txtAdvanceRecvd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cbAdvRecvType.Enabled)
                    cbAdvRecvType.Focus();
                else
                    txtMamulPaid.Focus();
            }
            // NUMERIC VALIDATION 
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // FLOAT VALIDATION
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            // LIMITING FLOATING POINT TO 2 POSITIONS
            if (!char.IsControl(e.KeyChar) && txtAdvanceRecvd.SelectionLength == 0)
            {
                if (txtAdvanceRecvd.Text.IndexOf('.') > -1 && txtAdvanceRecvd.Text.Substring(txtAdvanceRecvd.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
        }

        

        /// <summary>
        /// Same amount filters; Enter moves to the transporter loading amount.
        /// </summary>
        private void txtMamulPaid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar==(char)Keys.Enter)
                txtLoadingTpt.Focus();
             // NUMERIC VALIDATION 
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // FLOAT VALIDATION
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            // LIMITING FLOATING POINT TO 2 POSITIONS
            if (!char.IsControl(e.KeyChar) && txtMamulPaid.SelectionLength == 0)
            {
                if (txtMamulPaid.Text.IndexOf('.') > -1 && txtMamulPaid.Text.Substring(txtMamulPaid.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
            
        }

        /// <summary>
        /// Enter moves to the transporter unloading amount; letters and a second decimal point are
        /// refused as in the other amount boxes.
        /// </summary>
        private void txtLabourTpt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar==(char)Keys.Enter)
            {
                txtUnloadingTpt.Focus();
            }
             // NUMERIC VALIDATION 
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // FLOAT VALIDATION
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            // LIMITING FLOATING POINT TO 2 POSITIONS
            if (!char.IsControl(e.KeyChar) && txtLoadingTpt.SelectionLength == 0)
            {
                if (txtLoadingTpt.Text.IndexOf('.') > -1 && txtLoadingTpt.Text.Substring(txtLoadingTpt.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// When the Vasuli box is hidden, Enter switches to the second tab and starts vehicle entry
        /// there; otherwise the Vasuli amount comes next.
        /// </summary>
        private void txtRemarksTpt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if(!txtVasuliTpt.Visible)
                {
                    tabControl2.SelectedIndex=1;
                    txtVehicleNo.Focus();
                }
                else
                    txtVasuliTpt.Focus();
            }
        }

        #endregion 
        #region TabPage2

        private void txtVehicleNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With PartyActiveCheck true, Enter takes Pname as the vehicle. A non-empty name hides
            // the ledger panel, moves focus to freight, and fills type and size from the first
            // matching mLedger row. If no row matches, both boxes stay as they were.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (PartyActiveCheck)
                {
                    txtVehicleNo.Text = Pname;
                    if (txtVehicleNo.Text.Trim() == "")
                    {
                        MessageBox.Show("You Have Not Selected Any Vehicle", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtVehicleNo.Focus();
                    }
                    else
                    {
                        pnlLedger.Visible = false;
                        txtFreight.Focus();
                        SQL = " Select VehType,VehSize from mLedger Where Party='" + SqlText(txtVehicleNo.Text) + "' ";
                        DataTable dtbl = SelectionQuery(SQL);
                        if (dtbl.Rows.Count > 0)
                        {
                            txtVehType.Text = dtbl.Rows[0][0].ToString();
                            txtSize.Text = dtbl.Rows[0][1].ToString();
                        }
                    }
                }
            }
        }

        private void txtFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to advance paid; the amount filters match the other boxes.
            if (e.KeyChar == (char)Keys.Enter)
                txtAdvancePaid.Focus();
            // NUMERIC VALIDATION 
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // FLOAT VALIDATION
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            // LIMITING FLOATING POINT TO 2 POSITIONS
            if (!char.IsControl(e.KeyChar) && txtFreight.SelectionLength == 0)
            {
                if (txtFreight.Text.IndexOf('.') > -1 && txtFreight.Text.Substring(txtFreight.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
        }

        private void txtAdvancePaid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to commission; same amount filters.
            if (e.KeyChar == (char)Keys.Enter)
                txtCommission.Focus();
            // NUMERIC VALIDATION 
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // FLOAT VALIDATION
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            // LIMITING FLOATING POINT TO 2 POSITIONS
            if (!char.IsControl(e.KeyChar) && txtAdvancePaid.SelectionLength == 0)
            {
                if (txtAdvancePaid.Text.IndexOf('.') > -1 && txtAdvancePaid.Text.Substring(txtAdvancePaid.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
        }

        private void txtCommission_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter goes to commission mode only while it is enabled, otherwise straight to Mamul
            // received.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cbCommMode.Enabled)
                    cbCommMode.Focus();
                else
                    txtMamulRecvd.Focus();
            }
            // NUMERIC VALIDATION 
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // FLOAT VALIDATION
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            // LIMITING FLOATING POINT TO 2 POSITIONS
            if (!char.IsControl(e.KeyChar) && txtCommission.SelectionLength == 0)
            {
                if (txtCommission.Text.IndexOf('.') > -1 && txtCommission.Text.Substring(txtCommission.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
        }

        private void cbCommMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to Mamul received.
            if(e.KeyChar==(char)Keys.Enter)
            txtMamulRecvd.Focus();
        }

        private void txtMamulRecvd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the vehicle loading amount; same amount filters.
            if (e.KeyChar == (char)Keys.Enter)
                txtLoadingVeh.Focus();
            // NUMERIC VALIDATION 
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // FLOAT VALIDATION
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            // LIMITING FLOATING POINT TO 2 POSITIONS
            if (!char.IsControl(e.KeyChar) && txtMamulRecvd.SelectionLength == 0)
            {
                if (txtMamulRecvd.Text.IndexOf('.') > -1 && txtMamulRecvd.Text.Substring(txtMamulRecvd.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
            
        }

        private void txtLabourVeh_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the vehicle unloading amount; letters and a second decimal point are
            // refused as elsewhere.
            if (e.KeyChar == (char)Keys.Enter)
                txtUnloadingVeh.Focus();
             // NUMERIC VALIDATION 
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // FLOAT VALIDATION
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            // LIMITING FLOATING POINT TO 2 POSITIONS
            if (!char.IsControl(e.KeyChar) && txtLoadingVeh.SelectionLength == 0)
            {
                if (txtLoadingVeh.Text.IndexOf('.') > -1 && txtLoadingVeh.Text.Substring(txtLoadingVeh.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
        }

        private void txtRemarksVeh_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // A visible Vasuli mode box takes focus next; otherwise entry jumps to the
                // delivery date.
                if (cbVasuliMode.Visible)
                    cbVasuliMode.Focus();
                else
                {
                    dtpDeleveryDate.Focus();
                }
            }
        }
        #endregion
    }
}
