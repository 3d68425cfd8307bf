/*
 * Loads, changes, deletes and prints saved self-vehicle bookings on this form, and writes the
 * party-ledger rows that go with a booking. LIST and fillBookedEntry set StatusCheck, which MODIFY
 * and DELETE require before they touch the database. MODIFY turns the combo texts into ledger,
 * category and unit codes. Inside one OleDb transaction held in OlTrSave, it deletes the booking's
 * ledger and bill-adjustment rows, calls SaveData and then SaveVehLedgers, and commits or rolls
 * back the whole set. DELETE runs ValidatForDelete first, then removes the booking header, its LR
 * details and the same ledger rows in one transaction. Most queries put the company and
 * financial-year codes into the SQL text and pass user values as positional OleDb parameters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Linq;


namespace DRATAVIO
{
    public partial class frmTptVehBooking : Form, ICommon
    {
        /// <summary>
        /// Writes the booking's ledger rows on the shared transaction OlTrSave, so a caller must
        /// begin that transaction first and then commit or roll it back; MODIFY calls this after
        /// SaveData. Each insert fills tPartyLedger by column position. OleDb ignores parameter
        /// names, so the three AddWithValue calls must stay in the order GR number, booking number,
        /// amount to match the three ? marks. Rows marked as debits put the amount in the first
        /// slot after the two literal zeros; credit rows put it in the second.
        /// </summary>
        private void SaveVehLedgers()
        {
            // CashBankCode is replaced here with the cash-sale ledger code, so the expense debit
            // below goes to that ledger whatever was picked in cbCashBank; only code that runs
            // before this call sees the value MODIFY resolved.
            CashBankCode = GeneralClass.CashSaleLedgerCode;
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            decimal TotalLedgerExps;
            if (GeneralClass.TptChallanForSelfVehicleBookingReqrd == false)
            {
                    AcTranType = "Freight/Other Charge";
                    double BookingLedgerAmt = Convert.ToDouble(txtAdvance.Text);
                    if (cbVehicleEntryOn.Text == "Booking")
                        BookingLedgerAmt =Convert.ToDouble(txtFreightVeh.Text) + Convert.ToDouble(txtDetention.Text) + Convert.ToDouble(txtLabour.Text);
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + GeneralClass.TptBookingFreightOwnSalesAcgCode + "', ?, '',?,'" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "',"+0 + "," + 0 + ",  ?," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@GRNo", txtGRNo.Text);
                    cmd.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Amount", BookingLedgerAmt);
                    cmd.ExecuteNonQuery();
            }

            // Expenses are posted only when the total is above zero; an empty total box throws
            // here rather than skipping the block.
            if (Convert.ToDouble(txtTotalExpense.Text)> 0)
            {
                TotalLedgerExps = Convert.ToDecimal(txtTotalExpense.Text) ;
                // When fuel and other expenses have their own ledgers, they are taken out of the
                // total so they are not posted twice. For example, a total of 5000 with fuel 2000
                // and other 500 posts 2500 here, and the 2000 and 500 are posted in the blocks
                // further down.
                if (GeneralClass.TptFuelExpenseLedgerSeprately == true)
                {
                    TotalLedgerExps -= Convert.ToDecimal(txtFuel.Text) + Convert.ToDecimal(txtOtherExp.Text);
                }
                AcTranType = "All Expenses";
                //-----  Debiting Full Expenses Ledger
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','"+ CashBankCode +"',?, '',?,'" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  ?," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@GRNo", txtGRNo.Text);
                cmd.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text.Trim());
                cmd.Parameters.AddWithValue("@Amount", TotalLedgerExps);
                cmd.ExecuteNonQuery();
                //-----  Crediting Full Expenses Ledger

                if (cbVehicleEntryOn.Text == "Booking")
                {
                    // On Booking entry the same amount is credited to Vcode, the account the fuel
                    // and other-expense blocks also credit.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + Vcode + "',?, '',?,'" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + 0 + ",?,'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@GRNo", txtGRNo.Text);
                    cmd.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Amount", TotalLedgerExps);
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    // Otherwise the credit goes to the own-vehicle expense ledger under a
                    // different transaction type; AcTranType keeps this value until the fuel block
                    // sets it again.
                    AcTranType = "Vehicle Expenses";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + GeneralClass.TptExpLedgerForOwnVehAllExp + "',  ?,'',?,'" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + 0 + ",?,'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@GRNo", txtGRNo.Text);
                    cmd.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Amount", TotalLedgerExps);
                    cmd.ExecuteNonQuery();
                }
            }

            // Fuel gets its own debit and credit pair only when the separate-ledger setting is on;
            // with the setting off, fuel stays inside the total above. FuelLdgCodeForSeprate is an
            // empty string here when MODIFY found no fuel ledger chosen.
            if (Convert.ToDouble(txtFuel.Text) > 0 && GeneralClass.TptFuelExpenseLedgerSeprately==true )
            {
                AcTranType = "Fuel(Veh)";
                //-----  Debiting Fuel
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + FuelLdgCodeForSeprate + "',?, '',?,'" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  ?," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@GRNo", txtGRNo.Text.Trim());
                cmd.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text.Trim());
                cmd.Parameters.AddWithValue("@Amount", Convert.ToDecimal(txtFuel.Text));
                cmd.ExecuteNonQuery();
                //-----  Crediting Fuel 
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + Vcode + "',?, '',?,'" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + 0 + ",?,'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@GRNo", txtGRNo.Text.Trim());
                cmd.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text.Trim());
                cmd.Parameters.AddWithValue("@Amount", Convert.ToDecimal(txtFuel.Text));
                cmd.ExecuteNonQuery();
            }

            // Other expenses follow the same pattern as fuel. The same amount is debited to
            // OtherExpLdgCodeForSeprate and credited to Vcode, so the two rows of the pair match.
            if (Convert.ToDouble(txtOtherExp.Text) > 0 && GeneralClass.TptFuelExpenseLedgerSeprately == true)
            {
                AcTranType = "Other(Veh)";
                //-----  Debiting OtherExp 
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + OtherExpLdgCodeForSeprate + "',?, '',?,'" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  ?," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@GRNo", txtGRNo.Text.Trim());
                cmd.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text.Trim());
                cmd.Parameters.AddWithValue("@Amount", Convert.ToDecimal(txtOtherExp.Text));
                cmd.ExecuteNonQuery();
                //-----  Crediting OtherExp
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + Vcode + "',?, '',?,'" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + 0 + ",?,'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@GRNo", txtGRNo.Text.Trim());
                cmd.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text.Trim());
                cmd.Parameters.AddWithValue("@Amount", Convert.ToDecimal(txtOtherExp.Text));
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Loads every booking number of the current company and financial year into cbBookingNo,
        /// in descending VehBookingNo order. Setting Text to null after binding leaves no booking
        /// shown as chosen.
        /// </summary>
        private void fillBookingNos()
        {
            SQL = " Select VehBookingNo from dbo.tptVehBookingSelf Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' order by VehBookingNo Desc ";
            DataTable dt1 = GeneralClass.SelectionQuery(SQL);

            var BookingNo = (from DataRow dr in dt1.AsEnumerable()
                             select dr["VehBookingNo"].ToString()).ToList();
            cbBookingNo.DataSource = BookingNo; ;
            cbBookingNo.Text = null;
        }
        /// <summary>
        /// Fills the form from one row of V_TptBookingVehSelf for booking BKNo and puts the form
        /// into modify mode. StatusCheck is set, the booking combo is locked so the number cannot
        /// change while editing, and the POD panel is shown. Single quotes in BKNo are doubled, and
        /// a null BKNo is treated as empty. If no row matches, only a warning appears, and the mode
        /// changes above stay in place.
        /// </summary>
        public void fillBookedEntry(string BKNo)
        {
            bool check;
            StatusCheck = true;
            pnl_POD.Visible = true;
            cbBookingNo.Enabled = false;
            SQL = " Select * from dbo.V_TptBookingVehSelf Where VehBookingNo='" + (BKNo ?? "").Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            if (dt.Rows.Count > 0)
            {
                // On Billing entry, the invoice label is shown when any LR detail row for the
                // number currently in cbBookingNo carries a non-empty invoice number.
                if (StatusCheck == true && cbVehicleEntryOn.Text == "Billing")
                {
                    SQL = " Select InvoiceNo from tptLrDetailVehBookSelf Where VehBookingNo='" + cbBookingNo.Text.Replace("'", "''") + "' and InvoiceNo !='' and CompId='" + GeneralClass.CompID + "' ";
                    check = GeneralClass.DataCheck(SQL);
                    if (check == true)
                        lblInvoiceGenerated.Visible = true;
                }

                // Columns 5 to 34 are read by position, so the view's column order must stay as it
                // is; adding or moving a column there shifts every field below. Each popup list or
                // panel is hidden right after its text is set.
                cbBookingNo.Text = dt.Rows[0][5].ToString();
                dtpBookingDate.Value = Convert.ToDateTime(dt.Rows[0][6]);
                txtParty.Text = dt.Rows[0][7].ToString();
                pnlLedger.Visible = false;
                txtFromStation.Text = dt.Rows[0][8].ToString();
                dgvFromStation.Visible = false;
                txtToStation.Text = dt.Rows[0][9].ToString();
                dgvToStation.Visible = false;
                txtVehicleNo.Text = dt.Rows[0][10].ToString();
                pnlVehicle.Visible = false;
                txtFreightVeh.Text = dt.Rows[0][11].ToString();
                txtAdvance.Text = dt.Rows[0][12].ToString();
                txtDetention.Text = dt.Rows[0][13].ToString();
                txtLabour.Text = dt.Rows[0][14].ToString();
                txtBalance.Text = dt.Rows[0][15].ToString();
                txtFuel.Text = dt.Rows[0][16].ToString();
                txtTollTax.Text = dt.Rows[0][17].ToString();
                txtClaim.Text = dt.Rows[0][18].ToString();
                txtVehicleRunningExp.Text = dt.Rows[0][19].ToString();
                txtCommission.Text = dt.Rows[0][20].ToString();
                txtOtherExp.Text = dt.Rows[0][21].ToString();
                txtDifference.Text = dt.Rows[0][22].ToString();
                txtRemarks.Text = dt.Rows[0][23].ToString();
                txtRepairAndMainte.Text = dt.Rows[0][24].ToString();
                txtLabourExp.Text = dt.Rows[0][25].ToString();
                txtGuide.Text = dt.Rows[0][26].ToString();
                // The stored cash/bank code is turned back into its display name through
                // dtCashBank. First throws if the code is not in that table; the exception goes to
                // the caller, and the fields below stay unfilled.
                cbCashBank.Text = (from DataRow d in dtCashBank.AsEnumerable()
                                   where d["LdgCode"].ToString() == dt.Rows[0][27].ToString()
                                   select d["Party"].ToString()).First();
                txtChequeNo.Text = dt.Rows[0][28].ToString();
                dtpCheque.Value = Convert.ToDateTime(dt.Rows[0][29]);
                dtpDelevery.Value = Convert.ToDateTime(dt.Rows[0][30]);
                txtAdvInCashOnly.Text = dt.Rows[0][31].ToString();
                dtpReceivingDate.Value = Convert.ToDateTime(dt.Rows[0][32]);
                // A stored receiving date of 1900-01-01 leaves the date picker unchecked instead
                // of showing that date as set.
                if (Convert.ToDateTime(dt.Rows[0][32]) == Convert.ToDateTime("1900-01-01"))
                    dtpReceivingDate.Checked = false;
                dtpReachDate.Value = Convert.ToDateTime(dt.Rows[0][33]);
                dtpUnloading.Value = Convert.ToDateTime(dt.Rows[0][34]);
                // From here on, the view's columns are read by name instead of by position.
                txtToStation2.Text = dt.Rows[0]["ToStn2"].ToString();
                dgvToStation2.Visible = false;
                txtGRNo.Text = dt.Rows[0]["VehGrNo"].ToString();
                cbTypeImpExpReg.Text = dt.Rows[0]["VehImpExpType"].ToString();
                txtContainerNo.Text= dt.Rows[0]["VehContainerNo"].ToString();
                txtSealNo.Text= dt.Rows[0]["VehSealNo"].ToString();
                txtNoOfCase.Text = dt.Rows[0]["VehNoOfCase"].ToString();
                txtWeightCharged.Text = dt.Rows[0]["VehChargedWeight"].ToString();
                cbUnit.Text = dt.Rows[0]["Unit"].ToString();
                cbTripType.Text= dt.Rows[0]["VehTripType"].ToString();
                cbVehicleEntryOn.Text= dt.Rows[0]["VehLedgerEntryOn"].ToString();
                
                // ToString on a DataRow value never returns null, since DBNull gives an empty
                // string, so only the empty check decides here; an empty code leaves the combo's
                // previous text in place.
                if (dt.Rows[0]["VehCatCode"].ToString()!=null && dt.Rows[0]["VehCatCode"].ToString() !="")
                { cbCategory.Text = (from DataRow d in dtCategorys.AsEnumerable()
                                     where d["CatCode"].ToString() == dt.Rows[0]["VehCatCode"].ToString()
                                     select d["Category"].ToString()).First();
                }

                // Fuel and other-expense ledger codes are both looked up in dtExpCreditrLedgers; a
                // code missing from that table makes First throw.
                if (dt.Rows[0]["VehFuelLdgCode"].ToString() != null && dt.Rows[0]["VehFuelLdgCode"].ToString() !="")
                {
                    cbFuelLedger.Text = (from DataRow d in dtExpCreditrLedgers.AsEnumerable()
                                         where d["LdgCode"].ToString() == dt.Rows[0]["VehFuelLdgCode"].ToString()
                                         select d["Party"].ToString()).First();
                }
                if (dt.Rows[0]["VehOtherExpLdgCode"].ToString() != null && dt.Rows[0]["VehOtherExpLdgCode"].ToString() !="")
                {
                    cbOtherExpLedger.Text = (from DataRow d in dtExpCreditrLedgers.AsEnumerable()
                                             where d["LdgCode"].ToString() == dt.Rows[0]["VehOtherExpLdgCode"].ToString()
                                             select d["Party"].ToString()).First();
                }
                cbOwner.Text = dt.Rows[0]["VehOwnerName"].ToString();
                cbDriver.Text = dt.Rows[0]["VehDriverName"].ToString();
                // MakeBalance is called only after every amount box has been filled from the row.
                MakeBalance();
                
            }
            else MessageBox.Show("No Booking Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }
        /// <summary>
        /// Rewrites the loaded booking. It needs StatusCheck set and a confirmation, then turns
        /// each combo's display text back into its code. First throws when a name has no match;
        /// that exception and the missing cash/bank message are shown by the outer catch before any
        /// transaction starts. Optional combos left empty give empty codes.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                if (StatusCheck == true)
                {
                    DialogResult result = MessageBox.Show(" Are you sure to update Booking ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        if (cbCashBank.Text.Trim() != "")
                            CashBankCode =(from DataRow r in dtCashBank.AsEnumerable()
                                         where r["Party"].ToString()==cbCashBank.Text
                                         select r["LdgCode"].ToString()).First();
                        else
                            throw new Exception("Please Select Cash/Bank");
                        if (cbCategory.Text.Trim() != "")
                            CatCode = (from DataRow r in dtCategorys.AsEnumerable()
                                           where r["Category"].ToString() == cbCategory.Text
                                           select r["CatCode"].ToString()).First();
                        else CatCode = "";
                        if (cbUnit.Text.Trim() != "")
                            UnitCode = (from DataRow r in dtUnits.AsEnumerable()
                                          where r["Unit"].ToString() == cbUnit.Text
                                          select r["UntCode"].ToString()).First();
                        else UnitCode = "";
                        if (cbFuelLedger.Text.Trim() != "")
                            FuelLdgCodeForSeprate = (from DataRow r in dtExpCreditrLedgers.AsEnumerable()
                                          where r["Party"].ToString() == cbFuelLedger.Text
                                          select r["LdgCode"].ToString()).First();
                        else FuelLdgCodeForSeprate = "";
                        if (cbOtherExpLedger.Text.Trim() != "")
                            OtherExpLdgCodeForSeprate = (from DataRow r in dtExpCreditrLedgers.AsEnumerable()
                                          where r["Party"].ToString() == cbOtherExpLedger.Text
                                          select r["LdgCode"].ToString()).First();
                        else OtherExpLdgCodeForSeprate = "";
                        // The owner and driver are read from their combos as in SAVE, so the
                        // booking keeps the ones shown rather than codes of an earlier save.
                        if (cbOwner.Text.Trim() != "")
                            OwnerLdgCode = (from DataRow r in dtOwnerLedger.AsEnumerable()
                                          where r["Party"].ToString() == cbOwner.Text
                                          select r["LdgCode"].ToString()).First();
                        else OwnerLdgCode = "";
                        if (cbDriver.Text.Trim() != "")
                            DriverLdgCode = (from DataRow r in dtDriverLedger.AsEnumerable()
                                          where r["Party"].ToString() == cbDriver.Text
                                          select r["LdgCode"].ToString()).First();
                        else DriverLdgCode = "";
                        // CodeForCashOnly is set to the cash-sale ledger code on every modify.
                        // ValidationCheck runs before the transaction opens, so an exception from
                        // it reaches the outer catch with nothing to roll back.
                        CodeForCashOnly = GeneralClass.CashSaleLedgerCode;
                        ValidationCheck();
                        try
                        {
                            // SaveVehLedgers attaches its command to OlTrSave, so the transaction
                            // is opened here, before it and SaveData are called.
                            OlTrSave = null;
                            OlTrSave = GeneralClass.con.BeginTransaction();
                            OleDbCommand cmd;
                            cmd = new OleDbCommand();
                            cmd.Connection = GeneralClass.con;
                            cmd.Transaction = OlTrSave;
                            // The booking's old ledger and bill-adjustment rows are deleted first,
                            // and SaveVehLedgers then inserts the ledger rows again, so editing a
                            // booking replaces its postings instead of adding to them. The booking
                            // number is the only parameter; the company and year codes are in the
                            // SQL text.
                            SQL = " Delete from tPartyLedger Where PlTranNo=? and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text);
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text);
                            cmd.ExecuteNonQuery();
                            SaveData();
                            SaveVehLedgers();
                            // The commit happens only after both saves return. Any exception from
                            // the deletes or the saves reaches the catch, which rolls them all
                            // back together.
                            OlTrSave.Commit();
                            MessageBox.Show("Booking Successfully Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            RefreshForm();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            OlTrSave.Rollback();
                        }
                    }
                }
                else throw new Exception("Running in Save Mode");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Throws when any LR detail row of this booking in the current company and year has
        /// Available equal to 0, which stops the delete with the invoice message. DELETE calls this
        /// before it opens its transaction.
        /// </summary>
        private void ValidatForDelete()
        {
            SQL = " Select InvoiceNo from tptLrDetailVehBookSelf Where VehBookingNo='" + cbBookingNo.Text.Replace("'", "''") + "' and Available=0 and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  ";
            bool check = GeneralClass.DataCheck(SQL);
            if (check == true)
                throw new Exception("Invoice Generated against this GR/LR No.");
        }
        /// <summary>
        /// Removes a loaded booking after confirmation and ValidatForDelete. Header, LR detail,
        /// ledger and bill-adjustment rows are all deleted in one transaction on OlTrSave, so a
        /// failure in any delete rolls back the others. An exception from ValidatForDelete or
        /// BeginTransaction happens outside the inner try and is shown by the outer catch with
        /// nothing to roll back.
        /// </summary>
        public void DELETE()
        {
            try
            {
                if (StatusCheck == true)
                {
                    DialogResult result = MessageBox.Show("Are you sure to Delete ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        ValidatForDelete();
                        OlTrSave = null;
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        try
                        {
                            OleDbCommand cmd;
                            cmd = new OleDbCommand();
                            cmd.Connection = GeneralClass.con;
                            cmd.Transaction = OlTrSave;

                            SQL = " Delete from dbo.tptVehBookingSelf Where VehBookingNo=? and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text);
                            cmd.ExecuteNonQuery();
                            SQL = " Delete from dbo.tptLrDetailVehBookSelf Where VehBookingNo=? and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text);
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tPartyLedger Where PlTranNo=? and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text);
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@BookingNo", cbBookingNo.Text);
                            cmd.ExecuteNonQuery();

                            OlTrSave.Commit();
                            MessageBox.Show("Vehicle Booking Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            RefreshForm();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            OlTrSave.Rollback();

                        }
                    }
                }
                else throw new Exception("Running in Save Mode");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void CLOSE()
        {
            this.Close();
        }
        /// <summary>
        /// Switches to picking an existing booking. DropDownList style allows only numbers from the
        /// list, the list is refilled, GR details are hidden, and StatusCheck is set so MODIFY and
        /// DELETE no longer report save mode.
        /// </summary>
        public void LIST()
        {
            cbBookingNo.DropDownStyle = ComboBoxStyle.DropDownList;
            fillBookingNos();
            grpGRDetails.Visible=false;
            cbBookingNo.Enabled = true;
            StatusCheck = true;
            cbBookingNo.Focus();
        }
        public void SHOW()
        {
        }
        /// <summary>
        /// After confirmation, the report name and the booking number are stored in GeneralClass's
        /// shared fields before the report window is created. The window opens inside the same MDI
        /// parent as this form.
        /// </summary>
        public void PRINT()
        {
            DialogResult result = MessageBox.Show("Are You Sure To Print ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                GeneralClass.RepVoucName = "TptVehicleBookingSelf";
                GeneralClass.repvar =cbBookingNo.Text;
                RptVouchers rptVouchers = new RptVouchers
                {
                    MdiParent = this.MdiParent
                };
                rptVouchers.Show();
            }
        }
        /// <summary>
        /// Turns Enter into Tab, so pressing Enter moves focus to the next control; SendKeys.Send
        /// sends the Tab keystroke to the active application.
        /// </summary>
        private void frmTptVehBooking_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }
        }
    }
}
