/*
 * Writes the ledger rows for one transport booking inside the OlTrSave transaction, one
 * OleDbCommand at a time. SaveVehLedgers picks the account code from a configuration flag. It then
 * fills the shared SQL and AcTranType fields and inserts rows into tPartyLedger and
 * tParLedgBillAdjust, depending on flags and on the amounts typed into the form's text boxes.
 * ExecuteLedgerSQL runs each insert, so SQL must be assigned before every call to it.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

 
namespace DRATAVIO
{
    public partial class frmTptBooking : Form,ICommon
    {
        /// <summary>
        /// Runs whatever statement is currently in the shared SQL field. OleDb binds "?"
        /// placeholders by position, so Values must be in the same order as the placeholders. A
        /// null value is sent as an empty string.
        /// </summary>
        private void ExecuteLedgerSQL(OleDbCommand oCmd, params object[] Values)
        {
            oCmd.CommandText = SQL;
            // The same command is reused for every insert, so the previous insert's parameters are
            // removed before the new ones are added.
            oCmd.Parameters.Clear();
            foreach (object Value in Values) oCmd.Parameters.AddWithValue("?", Value ?? "");
            oCmd.ExecuteNonQuery();
        }

        #region SaveVehLedgers
        private void SaveVehLedgers()
        {
            // One command object carries all the inserts below, so they share one connection and
            // one transaction.
            OleDbCommand oCmdl  = new OleDbCommand(); 
            oCmdl.Connection = GeneralClass.con;
            
            //Vehicle Ledger------------------------------------
            oCmdl.Transaction = OlTrSave;
            string AcCode = "";
            // Only the exact string "Vehicle" selects VehCode. Any other value of
            // LedgerMaintainOf, including null, posts against BrokCode.
            if (GeneralClass.LedgerMaintainOf == "Vehicle") AcCode = VehCode; else AcCode = BrokCode;
            // AcTranType is a shared field and is overwritten before each group of inserts, so
            // each row takes the label set just above it.
            AcTranType = "Freight Paid";

            // Each tPartyLedger insert binds CompID, type, account, GR number twice, booking
            // number, date, amount and year code. Here the amount lands in the tenth column. Other
            // inserts put it in the eleventh, as the position of the literal zeros shows.
            SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,?,0,?) ";
            ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, AcCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtFreight.Text, GeneralClass.FnYrCode);

            // This is an exact string comparison, so any value other than "False" skips the
            // commission and Behti rows.
            if (GeneralClass.MamulShouldNotEffectInLedger == "False")
            {
                //For Commission Paid
                if (Convert.ToSingle(txtCommission.Text) != 0)
                {
                    AcTranType = "Commission";
                    // Commission goes against CashCode when the first mode is selected and against
                    // AcCode for any other index. Both cases put the amount in the eleventh
                    // column.
                    if (cbCommMode.SelectedIndex == 0)
                    {
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,0,?,?) ";
                        ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, CashCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                            dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtCommission.Text, GeneralClass.FnYrCode);
                    }
                    else
                    {
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,0,?,?) ";
                        ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, AcCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                            dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtCommission.Text, GeneralClass.FnYrCode);
                    }
                }

                //For Behti Charge
                if (Convert.ToSingle(txtBehtiCharge.Text) != 0)
                {
                    AcTranType = "Behti Charge";
                    SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,0,?,?) ";
                    ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, AcCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                        dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtBehtiCharge.Text, GeneralClass.FnYrCode);
                }
            }

            // Writes a pair of rows for the same advance. For an advance of 500, the CashCode row
            // has 500 in the tenth column and the AcCode row has 500 in the eleventh.
            if (Convert.ToSingle(txtAdvancePaid.Text) > 0)
            {
                AcTranType = "Paid Advance";
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,?,0,?) ";
                ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, CashCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                    dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtAdvancePaid.Text, GeneralClass.FnYrCode);

                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,0,?,?) ";
                ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, AcCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                    dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtAdvancePaid.Text, GeneralClass.FnYrCode);
            }
            // The purchase and payment postings run when a receiving date is ticked, or when the
            // configuration does not wait for it.
            if (dtpReceivingDate.Checked || GeneralClass.VehLedgerEffectAfterPODReqrd == "False")
            {
                
                AcTranType = "Purchase (Booking)";
                float Payble = Convert.ToSingle(txtFreight.Text) + Convert.ToSingle(txtLoadingVeh.Text) + Convert.ToSingle(txtEntryTaxVeh.Text) + Convert.ToSingle(txtUnloadingVeh.Text);
                // Example: freight 10000, loading 200, entry tax 100 and unloading 150 give 10450.
                // A Vasuli of 450 with the second Vasuli mode selected brings it to 10000.
                if (Convert.ToSingle(txtVasuliVeh.Text) > 0 && cbVasuliMode.SelectedIndex == 1) Payble = Payble - Convert.ToSingle(txtVasuliVeh.Text);

                // Binds, in order: CompID, type, account, booking, then booking, date, Payble,
                // narration, date, year code, freight, date. The narration is the booking number,
                // " Dt. " and the day, month and year without zero padding.
                SQL = " Insert into tParLedgBillAdjust values (?,?,?,?,'0',?,?,?,0,?,' ',?,?,?,?) ";
                ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, AcCode, cbBookingNo.Text.Trim(), cbBookingNo.Text.Trim(),
                    dtpBookingDate.Value.ToString("yyyy/MM/dd"), Payble,
                    cbBookingNo.Text + " Dt. " + dtpBookingDate.Value.Day + "-" + dtpBookingDate.Value.Month + "-" + dtpBookingDate.Value.Year,
                    dtpBookingDate.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode, txtFreight.Text, dtpBookingDate.Value.ToString("yyyy-MM-dd"));

                AcTranType = "Payment Ag. Booking";

                float Pay = 0;
                // Example with the flag "False": advance 500, Mamul 100, Behti 50, fuel 200 and
                // TDS 100 give 950. With any other flag value, Pay is just the advance of 500.
                if (GeneralClass.MamulShouldNotEffectInLedger == "False") Pay = Convert.ToSingle(txtAdvancePaid.Text) + Convert.ToSingle(txtMamulRecvd.Text) + Convert.ToSingle(txtBehtiCharge.Text)
                    + Convert.ToSingle(txtFeul.Text) + Convert.ToSingle(txtTdsVeh.Text);
                else Pay = Convert.ToSingle(txtAdvancePaid.Text);

                // Pay is bound after the literal 0, the opposite position to Payble above,
                // followed by the fixed 'Adj Ref' text.
                SQL = " Insert into tParLedgBillAdjust values (?,?,?,?,'0',?,?,0,?,' ','Adj Ref',?,?,?,?) ";
                ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, AcCode + " ", cbBookingNo.Text, cbBookingNo.Text,
                    dtpBookingDate.Value.ToString("yyyy-MM-dd"), Pay, dtpBookingDate.Value.ToString("yyyy-MM-dd"), GeneralClass.FnYrCode,
                    txtFreight.Text, dtpBookingDate.Value.ToString("yyyy-MM-dd"));
                

                // The loading and unloading rows are written even when their amounts are zero.
                AcTranType = "Loading Charges Paid";
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,?,0,?) ";
                ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, AcCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                    dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtLoadingVeh.Text, GeneralClass.FnYrCode);

                AcTranType = "UnLoading Charges Paid";
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,?,0,?) ";
                ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, AcCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                    dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtUnloadingVeh.Text, GeneralClass.FnYrCode);

                AcTranType = "Entry Tax Paid(Vehicle)";

                // Entry tax posts by sign. A positive amount goes to the tenth column. A negative
                // amount is negated into the eleventh, so -75 posts 75. Zero posts nothing.
                if (Convert.ToDecimal(txtEntryTaxVeh.Text) > 0)
                {
                    SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,?,0,?) ";
                    ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, AcCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                        dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtEntryTaxVeh.Text, GeneralClass.FnYrCode);
                }
                else if (Convert.ToDecimal(txtEntryTaxVeh.Text) < 0)
                {
                    SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,0,?,?) ";
                    ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, AcCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                        dtpBookingDate.Value.ToString("yyyy/MM/dd"), -Convert.ToDecimal(txtEntryTaxVeh.Text), GeneralClass.FnYrCode);
                }



                // Writes a TDS pair: TdsVehCode in the tenth column and the booking account in the
                // eleventh, both with the same amount.
                if (Convert.ToDecimal(txtTdsVeh.Text) > 0)
                {
                    AcTranType = "TDS A/c (Veh)";
                    SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,?,0,?) ";
                    ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, TdsVehCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                        dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtTdsVeh.Text, GeneralClass.FnYrCode);

                    SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,0,?,?) ";
                    ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, AcCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                        dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtTdsVeh.Text, GeneralClass.FnYrCode);
                    
                }

                // The Mamul pair is written whenever the flag is "False", even if the amount is
                // zero. MamulCodeRecd goes in the tenth column and the account in the eleventh.
                if (GeneralClass.MamulShouldNotEffectInLedger == "False")
                {
                    AcTranType = "Mamul Received";
                    SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,?,0,?) ";
                    ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, MamulCodeRecd, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                        dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtMamulRecvd.Text, GeneralClass.FnYrCode);


                    AcTranType = "Mamul Charges";
                    SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,0,?,?) ";
                    ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, AcCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                        dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtMamulRecvd.Text, GeneralClass.FnYrCode);
                }
            }

            // Runs independently of the receiving-date block above. It needs the second pay mode,
            // the first Vasuli mode, and a positive Vasuli amount.
            if (cbPayMode.SelectedIndex == 1 && cbVasuliMode.SelectedIndex == 0 && Convert.ToSingle(txtVasuliVeh.Text) > 0)
            {
                AcTranType = "Vasuli Received";
                // The account row takes the amount in the tenth column, and the CashCode row below
                // takes it in the eleventh.
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,'0',?,0,?)";
                ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, AcCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text,
                    dtpBookingDate.Value.ToString("yyyy-MM-dd"), txtVasuliVeh.Text, GeneralClass.FnYrCode);
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,0,?,?)";
                ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, CashCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text,
                    dtpBookingDate.Value.ToString("yyyy-MM-dd"), txtVasuliVeh.Text, GeneralClass.FnYrCode);
            }

            // Writes a fuel pair only for a positive amount: CashCode in the tenth column, then
            // the account in the eleventh. Non-numeric text in any of these boxes makes
            // Convert.ToSingle throw, which stops SaveVehLedgers partway through.
            if (Convert.ToSingle(txtFeul.Text) > 0)
            {
                AcTranType = "Paid For Feul";

                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,?,0,?) ";
                ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, CashCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                    dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtFeul.Text, GeneralClass.FnYrCode);

                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,0,?,?) ";
                ExecuteLedgerSQL(oCmdl, GeneralClass.CompID, AcTranType, AcCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(),
                    dtpBookingDate.Value.ToString("yyyy/MM/dd"), txtFeul.Text, GeneralClass.FnYrCode);
            }
        }
        #endregion
    }
}
