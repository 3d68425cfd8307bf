/*
 * Saves the vehicle booking shown on the form. It runs inside the OlTrSave transaction on
 * GeneralClass.con and reuses one OleDbCommand for every statement. It first inserts or updates
 * the tptVehBookingSelf row, depending on StatusCheck. It then keeps the tptLrDetailVehBookSelf
 * row in step with the entry mode in cbVehicleEntryOn, and finally posts rows to tPartyLedger and
 * tParLedgBillAdjust for the booking amount and any advances. The method never opens, commits or
 * rolls back the transaction; it only attaches it to the command.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;

namespace DRATAVIO
{
    public partial class frmTptVehBooking : Form, ICommon
    {
        /// <summary>
        /// Clears the previous statement's parameters so the shared command can be reused. OleDb
        /// binds "?" placeholders by position, not by name, so values must be passed in the exact
        /// order their placeholders appear in the SQL text. A null value is sent as an empty
        /// string, not as DBNull.
        /// </summary>
        private static void SetParameters(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? string.Empty);
        }

        private void SaveData()
        {

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            // Every statement below runs in this transaction. If any ExecuteNonQuery throws, the
            // method stops and none of the later statements run.
            cmd.Transaction = OlTrSave;
            // StatusCheck false is treated as a new booking (insert); any other value updates the
            // existing row.
            if (StatusCheck == false)
            {
                // The insert names no columns, so the placeholders plus the literals must match
                // the table's column count and order. The 29 placeholders before the three
                // '1900-01-01' literals cover company through cash-only advance.
                SQL = " Insert Into tptVehBookingSelf Values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
                    " '1900-01-01', '1900-01-01', '1900-01-01', ?, ?, '', ?, 'Fix', 'To Be Billed', 'DOOR', ' ', ?, ?, ?, ?, 0, ?, ?, ?, ?, '' , ?, ?, ?, ?)";
                // Amounts are bound as the raw text of their boxes. Dates are bound as yyyy-MM-dd
                // strings.
                SetParameters(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, cbBookingNo.Text, dtpBookingDate.Value.ToString("yyyy-MM-dd"),
                    CodeParty, FromStnCode, ToStnCode, Vcode, txtFreightVeh.Text, txtAdvance.Text, txtDetention.Text,
                    txtLabour.Text, txtBalance.Text, txtFuel.Text, txtTollTax.Text, txtClaim.Text, txtVehicleRunningExp.Text,
                    txtCommission.Text, txtOtherExp.Text, txtDifference.Text, txtRemarks.Text, txtRepairAndMainte.Text,
                    txtLabourExp.Text, txtGuide.Text, CashBankCode,
                    txtChequeNo.Text, dtpCheque.Value.ToString("yyyy-MM-dd"), dtpDelevery.Value.ToString("yyyy-MM-dd"),
                    txtAdvInCashOnly.Text, txtGRNo.Text, txtWeightCharged.Text,
                    txtNoOfCase.Text, ToStnCode2, cbTypeImpExpReg.Text, txtContainerNo.Text,
                    txtSealNo.Text, CatCode, UnitCode, FuelLdgCodeForSeprate, cbTripType.Text,
                    cbVehicleEntryOn.Text, OtherExpLdgCodeForSeprate, OwnerLdgCode, DriverLdgCode);
            }
            else
            {
                string ReceivingDate;
                ReceivingDate = "1900-01-01";
                // An unchecked receiving-date picker leaves the 1900-01-01 value, the same date
                // the insert stores in its three literal date columns.
                if (dtpReceivingDate.Checked == true) ReceivingDate=dtpReceivingDate.Value.ToString("yyyy-MM-dd");
                // The row is found by booking number, company and financial year. The literal
                // columns (billing mode, pay mode, delivery mode, party bill and challan numbers)
                // are reset on every update. Reach and unloading dates carry a time and use slash
                // separators, unlike the other dates.
                SQL = " Update tptVehBookingSelf Set VehBookingDdate=? , VehParty=?, VehFromStn=?, VehToStn=?, VehVehicleNo=?, VehFreight=?," +
                    "  VehAdvance=?, VehDetention=?, VehLabour=?,  VehBalance=?, VehFuel=?" +
                    ", VehTollTax=?, VehClaim=?, VehRunExp=?, VehCommission=?, VehOthExp=?" +
                    ",  VehDiffer=?, VehRemarks=?, VehRepMaintExp=?,  VehLabourExp=?" +
                    ", VehGuideExp=?, VehCashBank=?,  VehChequeNo=?, VehChequeDate=?,  VehExpectDelivery=?" +
                    ", VehAdvanceCashOnly=?,   VehPodDate=?, VehArrivalDate=?,  VehUnLoadingDate=?, VehGrNo=?" +
                    ",  VehPartyBillNo='',  VehBillingOn='Fix', VehPayMode='To Be Billed',  VehDeleveryMode='DOOR', VehChallanNo='', VehToStn2=?, VehImpExpType=?" +
                    ",  VehContainerNo=?, VehSealNo=?, VehCatCode=?,  VehNoOfCase=?" +
                    ", VehChargedWeight=?, VehUntCode=?,  VehFuelLdgCode=?, VehTripType=?, VehLedgerEntryOn=?,  VehOtherExpLdgCode=?, VehOwner=?, VehDriver=?  Where VehBookingNo=? and CompId=? and FnYrCode=? ";
                // Values follow the SET list in order, and the three WHERE keys come last.
                SetParameters(cmd, dtpBookingDate.Value.ToString("yyyy-MM-dd"),
                    CodeParty, FromStnCode, ToStnCode, Vcode, txtFreightVeh.Text,
                    txtAdvance.Text, txtDetention.Text, txtLabour.Text, txtBalance.Text, txtFuel.Text,
                    txtTollTax.Text, txtClaim.Text, txtVehicleRunningExp.Text, txtCommission.Text, txtOtherExp.Text,
                    txtDifference.Text, txtRemarks.Text, txtRepairAndMainte.Text, txtLabourExp.Text,
                    txtGuide.Text, CashBankCode, txtChequeNo.Text, dtpCheque.Value.ToString("yyyy-MM-dd"), dtpDelevery.Value.ToString("yyyy-MM-dd"),
                    txtAdvInCashOnly.Text, ReceivingDate, dtpReachDate.Value.ToString("yyyy/MM/dd HH:mm:ss"), dtpUnloading.Value.ToString("yyyy/MM/dd HH:mm:ss"), txtGRNo.Text,
                    ToStnCode2, cbTypeImpExpReg.Text,
                    txtContainerNo.Text, txtSealNo.Text, CatCode, txtNoOfCase.Text,
                    txtWeightCharged.Text, UnitCode, FuelLdgCodeForSeprate, cbTripType.Text, cbVehicleEntryOn.Text, OtherExpLdgCodeForSeprate, OwnerLdgCode, DriverLdgCode,
                    cbBookingNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            }
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            
            // Under "Billing" the LR detail row is made available; under any other mode the
            // existing row is marked unavailable.
            if (cbVehicleEntryOn.Text == "Billing")
            {
                if (StatusCheck == false)
                {
                    // A new detail row starts with an empty invoice number and an availability of
                    // '1'.
                    SQL = " Insert Into tptLrDetailVehBookSelf Values (?, ?, ?,  ?, ?, '','1') ";
                    SetParameters(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, CodeParty, cbBookingNo.Text, txtGRNo.Text);
                }
                else
                {
                    // Availability is set back to 1 only while InvoiceNo is empty, so a row
                    // already invoiced keeps its flag.
                    SQL = " Update tptLrDetailVehBookSelf Set Party=?, LRNo=?, Available=Case When InvoiceNo='' Then 1 Else Available End  Where VehBookingNo=? and CompId=? and FnYrCode=?  ";
                    SetParameters(cmd, CodeParty, txtGRNo.Text, cbBookingNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                }
                cmd.CommandText = SQL;
                // Zero affected rows means no detail row existed yet. For example, a booking first
                // saved with entry on "Booking" never got one, and switching it to "Billing"
                // inserts it here.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    SQL = " Insert Into tptLrDetailVehBookSelf Values (?, ?, ?,  ?, ?, '','1') ";
                    SetParameters(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, CodeParty, cbBookingNo.Text, txtGRNo.Text);
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
            }
            else
            {
                // This only updates; if no detail row exists, nothing is written.
                SQL = " Update tptLrDetailVehBookSelf Set Party=?, LRNo=?, Available=0"+
                    "  Where VehBookingNo=? and CompId=? and FnYrCode=?  ";
                SetParameters(cmd, CodeParty, txtGRNo.Text, cbBookingNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }



            // Amount is reused for each posting below and is built into the SQL text rather than
            // bound.
            decimal Amount = 0;
            if(cbVehicleEntryOn.Text=="Booking")
            {
                AcTranType = "Sale Booking (Veh)";
                // Under "Booking" the posted amount is freight plus detention plus labour, for
                // example 10000 + 500 + 300 = 10800. Convert.ToDecimal uses the current culture
                // and throws on empty or non-numeric text.
                Amount = Convert.ToDecimal(txtFreightVeh.Text) + Convert.ToDecimal(txtDetention.Text) + Convert.ToDecimal(txtLabour.Text);
                // Amount is written into the SQL text rather than bound, so it is formatted with
                // the invariant culture's decimal separator.
                SQL = " Insert into tParLedgBillAdjust values (?, ?, ?, ?, '" + 0 + "', ?, ?," + 0 + "," + Amount.ToString(CultureInfo.InvariantCulture) +
                    ", ?,' ', ?, ?, ?, ?) ";
                // The booking number is bound twice. The narration joins the booking number with
                // the date's unpadded day, month and year, so the 7th of March is shown as 7-3.
                SetParameters(cmd, GeneralClass.CompID, AcTranType, CodeParty, cbBookingNo.Text.Trim(), cbBookingNo.Text.Trim(),
                    dtpBookingDate.Value.ToString("yyyy/MM/dd"),
                    cbBookingNo.Text + " Dt. " + dtpBookingDate.Value.Day + "-" + dtpBookingDate.Value.Month + "-" + dtpBookingDate.Value.Year,
                    dtpBookingDate.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode, txtFreightVeh.Text,
                    dtpBookingDate.Value.ToString("yyyy-MM-dd"));
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                AcTranType = "Freight/Other Charges";
                // The matching party-ledger row is keyed by GR number and booking number, with the
                // same Amount in its last amount column.
                SQL = " Insert into tPartyLedger values (?, ?, ?, ?, ''," +
                    " ?, ?," + 0 + "," + 0 + ", " + 0 + "," + Amount.ToString(CultureInfo.InvariantCulture) + ", ?) ";
                SetParameters(cmd, GeneralClass.CompID, AcTranType, CodeParty, txtGRNo.Text, cbBookingNo.Text.Trim(),
                    dtpBookingDate.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }
            else
            {
                // Outside "Booking" mode, sale postings are made only when this setting is on.
                // They use advance plus cash-only advance, for example 2000 + 500 = 2500, instead
                // of the freight total.
                if (GeneralClass.TptBillingAfterAdvanceDeductionReqrd == true)
                {
                    AcTranType = "Sale Booking (Veh)";
                    Amount = Convert.ToDecimal(txtAdvance.Text)+Convert.ToDecimal(txtAdvInCashOnly.Text);
                    SQL = " Insert into tParLedgBillAdjust values (?, ?, ?, ?, '" + 0 + "', ?, ?," + 0 + "," + Amount.ToString(CultureInfo.InvariantCulture) +
                        ", ?,' ', ?, ?, ?, ?) ";
                    SetParameters(cmd, GeneralClass.CompID, AcTranType, CodeParty, cbBookingNo.Text.Trim(), cbBookingNo.Text.Trim(),
                        dtpBookingDate.Value.ToString("yyyy/MM/dd"),
                        cbBookingNo.Text + " Dt. " + dtpBookingDate.Value.Day + "-" + dtpBookingDate.Value.Month + "-" + dtpBookingDate.Value.Year,
                        dtpBookingDate.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode, txtFreightVeh.Text,
                        dtpBookingDate.Value.ToString("yyyy-MM-dd"));
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                    AcTranType = "Freight/Other Charges";
                    SQL = " Insert into tPartyLedger values (?, ?, ?, ?, ''," +
                        " ?, ?," + 0 + "," + 0 + ", " + 0 + "," + Amount.ToString(CultureInfo.InvariantCulture) + ", ?) ";
                    SetParameters(cmd, GeneralClass.CompID, AcTranType, CodeParty, txtGRNo.Text, cbBookingNo.Text.Trim(),
                        dtpBookingDate.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode);
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }                 
            }

            // Any positive advance produces a cash/bank ledger entry even when the setting below
            // suppresses the party-side entries.
            if (Convert.ToDouble(txtAdvance.Text) > 0)
            {
                DateTime TranDate = dtpBookingDate.Value;
                // The cheque date replaces the booking date only when the cheque number label is
                // visible and the picker is not at 1900-01-01.
                if (lblChequeNo.Visible == true && dtpCheque.Value != Convert.ToDateTime("1900-01-01")) TranDate = dtpCheque.Value;
                AcTranType = "Received Advance"; 
                // The cash/bank account (CashBankCode) receives the advance in the last amount
                // column, bound as text.
                SQL = " Insert into tPartyLedger values (?, ?, ?, ?, ''," +
                       " ?, ?," + 0 + "," + 0 + ", " + 0 + ", ?, ?) ";
                SetParameters(cmd, GeneralClass.CompID, AcTranType, CashBankCode, txtGRNo.Text, cbBookingNo.Text.Trim(),
                    TranDate.ToString("yyyy/MM/dd"), txtAdvance.Text, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                if (GeneralClass.TptAdvanceShouldNotBeEffectInAccSelfVehReqrd == false)
                {
                    // The party's row takes the same advance one column earlier than the cash/bank
                    // row, the opposite side of the entry.
                    SQL = " Insert into tPartyLedger values (?, ?, ?, ?, ''," +
                               " ?, ?," + 0 + "," + 0 + ", ?," + 0
                               + ", ?) ";
                    SetParameters(cmd, GeneralClass.CompID, AcTranType, CodeParty, txtGRNo.Text, cbBookingNo.Text.Trim(),
                        TranDate.ToString("yyyy/MM/dd"), txtAdvance.Text, GeneralClass.FnYrCode);
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                    AcTranType = "Receipt Ag. Booking(Veh)";
                    Amount = Convert.ToDecimal(txtAdvance.Text);
                    // The adjustment row places Amount in the column the sale rows leave at 0, and
                    // 0 where they place their amount, and is marked 'Adj Ref'.
                    SQL = " Insert into tParLedgBillAdjust values (?, ?, ?, ?, '" + 0 + "', ?, ?,  " + Amount.ToString(CultureInfo.InvariantCulture) + "," + 0 +
                        ",' ','Adj Ref', ?, ?,  ?, ?) ";
                    SetParameters(cmd, GeneralClass.CompID, AcTranType, CodeParty + " ", cbBookingNo.Text, cbBookingNo.Text,
                        TranDate.ToString("yyyy-MM-dd"), TranDate.ToString("yyyy-MM-dd"), GeneralClass.FnYrCode, txtFreightVeh.Text,
                        TranDate.ToString("yyyy-MM-dd"));
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
              
            }

            // The cash-only advance follows the same three postings as the advance, with two
            // differences. All three are skipped when the setting is on, and they always use the
            // booking date rather than a cheque date.
            if (Convert.ToDouble(txtAdvInCashOnly.Text) > 0 && GeneralClass.TptAdvanceShouldNotBeEffectInAccSelfVehReqrd == false)
            {
                AcTranType = "Received Advance(Cash)";                             
                SQL = " Insert into tPartyLedger values (?, ?, ?, ?, ''," +
                       " ?, ?," + 0 + "," + 0 + ", " + 0 + ", ?, ?) ";
                // The cash-side entry goes to CodeForCashOnly instead of CashBankCode.
                SetParameters(cmd, GeneralClass.CompID, AcTranType, CodeForCashOnly, txtGRNo.Text, cbBookingNo.Text.Trim(),
                    dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtAdvInCashOnly.Text, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                AcTranType = "Received Advance(Cash)";
                SQL = " Insert into tPartyLedger values (?, ?, ?, ?, ''," +
                           " ?, ?," + 0 + "," + 0 + ",  ?," + 0
                           + ", ?) ";
                SetParameters(cmd, GeneralClass.CompID, AcTranType, CodeParty, txtGRNo.Text, cbBookingNo.Text.Trim(),
                    dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtAdvInCashOnly.Text, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                AcTranType = "Cash Receipt Ag. Booking(Veh)";
                Amount = Convert.ToDecimal(txtAdvInCashOnly.Text);
                SQL = " Insert into tParLedgBillAdjust values (?, ?, ?, ?, '" + 0 + "', ?, ?,  " + Amount.ToString(CultureInfo.InvariantCulture) + "," + 0 +
                    ",' ','Adj Ref', ?, ?,  ?, ?) ";
                // As in the advance adjustment, the party code is bound with a trailing space, and
                // the freight text is bound alongside the amount.
                SetParameters(cmd, GeneralClass.CompID, AcTranType, CodeParty + " ", cbBookingNo.Text, cbBookingNo.Text,
                    dtpBookingDate.Value.ToString("yyyy-MM-dd"), dtpBookingDate.Value.ToString("yyyy-MM-dd"), GeneralClass.FnYrCode, txtFreightVeh.Text,
                    dtpBookingDate.Value.ToString("yyyy-MM-dd"));
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
