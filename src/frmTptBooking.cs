/*
 * Posts a transport booking's accounting rows into the tPartyLedger and tParLedgBillAdjust tables
 * through an open OleDb transaction. Each posting method builds its own command on
 * GeneralClass.con bound to OlTrSave, so OlTrSave must already be begun on that connection before
 * any of them runs. Amounts are read straight from form text boxes. GeneralClass settings decide
 * which rows are written, and each row passes through ExecuteInsert. The shared AcTranType field
 * is overwritten before each group of inserts, so every row carries the label that was assigned
 * most recently.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
namespace DRATAVIO
{
    public partial class frmTptBooking : Form, ICommon
    {
        private void ExecuteInsert(OleDbCommand ledgerCmd, string TableName, params object[] Values)
        {
            string[] marks = new string[Values.Length];
            for (int i = 0; i < Values.Length; i++)
                marks[i] = "?";
            SQL = " Insert into " + TableName + " values (" + string.Join(",", marks) + ") ";
            ledgerCmd.CommandText = SQL;
            // The same command object is reused for every insert, so the previous row's parameters
            // must be removed first, or they would be bound again.
            ledgerCmd.Parameters.Clear();
            for (int i = 0; i < Values.Length; i++)
                ledgerCmd.Parameters.AddWithValue("@p" + i, Values[i] ?? "");
            ledgerCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes short/damage charge rows. The transporter-side row is written only when ledger
        /// entries are made at booking; the vehicle-side row is checked every time.
        /// </summary>
        private void ModifyShortDiamageLedgers()
        {
            OleDbCommand ledgerCmd = new OleDbCommand();
            ledgerCmd.Connection = GeneralClass.con;
            ledgerCmd.Transaction = OlTrSave;
            string SubAcCode = "";

            // The vehicle-side account is the vehicle code when ledgers are kept per vehicle, and
            // the broker code otherwise.
            if (GeneralClass.LedgerMaintainOf == "Vehicle")
                SubAcCode = VehCode;
            else
                SubAcCode = BrokCode;

            if (GeneralClass.TptLedgerEntryOn == "Booking")
            {
                AcTranType = "Short/Diamage Charges";
                // Convert.ToSingle throws on empty or non-numeric text, and that exception stops
                // the posting midway through the transaction. An amount of zero or less writes no
                // row.
                if (Convert.ToSingle(txtShortAmtTpt.Text) > 0)
                {
                    // The transporter amount goes in the earlier of the two amount columns; the
                    // vehicle row below uses the later one.
                    ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, PartyCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, txtShortAmtTpt.Text, 0, GeneralClass.FnYrCode);
                }
            }
            AcTranType = "Short/Diamage Charges (Veh.)";
            if (Convert.ToSingle(txtShortAmtVeh.Text) > 0)
            {
                ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, SubAcCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, 0, txtShortAmtVeh.Text, GeneralClass.FnYrCode);
            }
        }
        /// <summary>
        /// Writes extra-charge rows. The combo index picks both the label and the amount column on
        /// the transporter side, but only the column on the vehicle side.
        /// </summary>
        private void ModifyExtraChargeLedgers()
        {
            OleDbCommand ledgerCmd = new OleDbCommand();
            ledgerCmd.Connection = GeneralClass.con;
            ledgerCmd.Transaction = OlTrSave;
            string SubAcCode = "";

            if (GeneralClass.LedgerMaintainOf == "Vehicle")
                SubAcCode = VehCode;
            else
                SubAcCode = BrokCode;

            if (GeneralClass.TptLedgerEntryOn == "Booking")
            {
                AcTranType = "Detention";
                if (Convert.ToSingle(txtExtraAmountTpt.Text) > 0)
                {
                    // Index 0 keeps the "Detention" label and uses the later amount column. Any
                    // other index relabels the row as late delivery and moves the amount to the
                    // earlier column.
                    if (cbExtraTypeTPT.SelectedIndex == 0)
                    {
                        ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, PartyCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, 0, txtExtraAmountTpt.Text, GeneralClass.FnYrCode);
                    }
                    else
                    {
                        AcTranType = "Late Delivery Charges";
                        ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, PartyCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, txtExtraAmountTpt.Text, 0, GeneralClass.FnYrCode);
                    }
                }
            }
            // Both vehicle branches keep this one label and differ only in which amount column
            // receives txtExtraAmountVeh.
            AcTranType = "Late Delivery Charges (Veh.)";
            if (Convert.ToSingle(txtExtraAmountVeh.Text) > 0)
            {
                if (cbExtraTypeVeh.SelectedIndex == 0)
                {
                    ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, SubAcCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, 0, txtExtraAmountVeh.Text, GeneralClass.FnYrCode);
                }
                else
                {
                    ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, SubAcCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, txtExtraAmountVeh.Text, 0, GeneralClass.FnYrCode);
                }
            }
        }

        /// <summary>
        /// Posts the main booking entries. Most party-side rows are skipped when the party ledger
        /// is deferred until POD, while rows against the cash, bank and mamul accounts are still
        /// written.
        /// </summary>
        private void SaveTptLedgers()
        {
            
            OleDbCommand ledgerCmd = new OleDbCommand();
            ledgerCmd.Connection = GeneralClass.con;
            ledgerCmd.Transaction = OlTrSave;

            decimal decimalAmount;
            float amt;
           DateTime DebitDate;
           
            if (GeneralClass.TptLedgerEntryOn == "Booking")
            {
                decimalAmount = new decimal();
                decimalAmount = Convert.ToDecimal(txtGrossAmount.Text);
                AcTranType = "Freight Charges";

                if (!GeneralClass.TptPartyLedgerEffectAterPodReqrd)
                {
                    ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, PartyCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, 0, decimalAmount, GeneralClass.FnYrCode);

                    if (cbPayMode.SelectedIndex == 1 && GeneralClass.TptVasuliReqrd == "True")
                    {
                        AcTranType = "Vasuli(TPT)";
                        ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, PartyCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, txtVasuliTpt.Text, 0, GeneralClass.FnYrCode);
                    }
                    AcTranType = "Sale (Booking)";
                    // The sale adjustment amount is gross plus loading plus unloading. For
                    // example, 1000 + 50 + 25 gives 1075.
                    amt = Convert.ToSingle(txtGrossAmount.Text) + Convert.ToSingle(txtLoadingTpt.Text) + Convert.ToSingle(txtUnloadingTpt.Text);
                    // The narration is built from the date parts, which are not zero-padded, so
                    // day 5 and month 3 appear as "5-3-" followed by the year.
                    ExecuteInsert(ledgerCmd, "tParLedgBillAdjust", GeneralClass.CompID, AcTranType, PartyCode, cbBookingNo.Text.Trim(), "0", cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, amt, cbBookingNo.Text + " Dt. " + dtpBookingDate.Value.Day + "-" + dtpBookingDate.Value.Month + "-" + dtpBookingDate.Value.Year, " ", dtpBookingDate.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode, txtGrossAmount.Text, dtpBookingDate.Value.ToString("yyyy-MM-dd"));

                    AcTranType = "Receipt Ag. Booking";
                    amt = 0;
                    // A negative entry tax is added to the receipt as its magnitude. For example,
                    // -40 contributes 40, and zero or a positive value contributes nothing.
                    if (Convert.ToSingle(txtEntryTaxTpt.Text) < 0)
                        amt = -Convert.ToSingle(txtEntryTaxTpt.Text);
                    // The mamul amount counts toward the receipt only when mamul is allowed to
                    // affect the ledger. The cash advance counts only when the advance type index
                    // is 0. For example, advance 500, mamul 20, TDS 10 and entry tax -40 give 570.
                    if (GeneralClass.MamulShouldNotEffectInLedger == "False")
                    {
                        if (cbAdvRecvType.SelectedIndex == 0)
                            amt = Convert.ToSingle(txtAdvanceRecvd.Text) + Convert.ToSingle(txtMamulPaid.Text) + Convert.ToSingle(txtTdsTpt.Text) + amt;
                        else
                            amt = Convert.ToSingle(txtMamulPaid.Text) + Convert.ToSingle(txtTdsTpt.Text) + amt;
                    }
                    else
                    {
                        if (cbAdvRecvType.SelectedIndex == 0)
                            amt = Convert.ToSingle(txtAdvanceRecvd.Text) + Convert.ToSingle(txtTdsTpt.Text) + amt;
                        else
                            amt = 0 + Convert.ToSingle(txtTdsTpt.Text) + amt;
                    }


                    // This adjustment row formats its dates with dashes, while the tPartyLedger
                    // rows use slashes.
                    ExecuteInsert(ledgerCmd, "tParLedgBillAdjust", GeneralClass.CompID, AcTranType, PartyCode + " ", cbBookingNo.Text, "0", cbBookingNo.Text, dtpBookingDate.Value.ToString("yyyy-MM-dd"), amt, 0, " ", "Adj Ref", dtpBookingDate.Value.ToString("yyyy-MM-dd"), GeneralClass.FnYrCode, txtGrossAmount.Text, dtpBookingDate.Value.ToString("yyyy-MM-dd"));

                    AcTranType = "Loading Charges";
                    ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, PartyCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, 0, txtLoadingTpt.Text, GeneralClass.FnYrCode);

                    AcTranType = "UnLoading Charges";
                    ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, PartyCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, 0, txtUnloadingTpt.Text, GeneralClass.FnYrCode);

                    AcTranType = "Entry Tax Charges";
                    // A positive entry tax goes in the later amount column. A negative one is
                    // negated into the earlier column, so -40 is posted as 40. Zero writes no row.
                    if (Convert.ToDecimal(txtEntryTaxTpt.Text) > 0)
                    {
                        ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, PartyCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, 0, txtEntryTaxTpt.Text, GeneralClass.FnYrCode);
                    }
                    else if (Convert.ToDecimal(txtEntryTaxTpt.Text) < 0)
                    {
                        ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, PartyCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, -Convert.ToDecimal(txtEntryTaxTpt.Text), 0, GeneralClass.FnYrCode);
                    }

                    // TDS is written as a pair of rows under the same label: the TDS account takes
                    // the amount in the later column, and the party takes the same amount in the
                    // earlier column.
                    AcTranType = "TDS A/C";
                    ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, TdsTptCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, 0, txtTdsTpt.Text, GeneralClass.FnYrCode);

                    ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, PartyCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, txtTdsTpt.Text, 0, GeneralClass.FnYrCode);
                }
                
                // The mamul-paid row against MamulCodePaid is written even under POD deferral.
                // Only the matching party-side charge depends on the deferral flag.
                if (GeneralClass.MamulShouldNotEffectInLedger == "False")
                {
                    AcTranType = "Mamul Paid";
                    ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, MamulCodePaid, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, 0, txtMamulPaid.Text, GeneralClass.FnYrCode);


                    if (!GeneralClass.TptPartyLedgerEffectAterPodReqrd)
                    {
                        AcTranType = "Mamul Charge";
                        ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, PartyCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, txtMamulPaid.Text, 0, GeneralClass.FnYrCode);
                    }
                }
            }
            // This block sits outside the booking-entry check, so the cash-side advance row is
            // written whenever the advance type index is 0, whatever TptLedgerEntryOn holds.
            if (cbAdvRecvType.SelectedIndex == 0)
            {
                AcTranType = "Received Advance";
                if (!GeneralClass.TptPartyLedgerEffectAterPodReqrd)
                {
                    ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, PartyCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, txtAdvanceRecvd.Text, 0, GeneralClass.FnYrCode);
                }

                ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, CashCode, txtGRNo.Text.Trim(), txtGRNo.Text.Trim(), cbBookingNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"), 0, 0, 0, txtAdvanceRecvd.Text, GeneralClass.FnYrCode);

            }

            if (Convert.ToDouble(txtAdvance.Text) > 0)
            {
                DebitDate = dtpBookingDate.Value;
                // The cheque date replaces the booking date only when the cheque controls are
                // shown and the cheque date differs from 1900-01-01.
                if (lblChequeNo.Visible == true && dtpCheque.Value != Convert.ToDateTime("1900-01-01"))
                    DebitDate = dtpCheque.Value;

                AcTranType = "Received Advance(Bank)";
                // The bank rows leave the second reference column empty instead of repeating the
                // GR number.
                ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, CashBankCode, txtGRNo.Text, "", cbBookingNo.Text.Trim(), DebitDate.ToString("yyyy/MM/dd"), 0, 0, 0, txtAdvance.Text, GeneralClass.FnYrCode);

                if (!GeneralClass.TptPartyLedgerEffectAterPodReqrd)
                {
                    ExecuteInsert(ledgerCmd, "tPartyLedger", GeneralClass.CompID, AcTranType, PartyCode, txtGRNo.Text, "", cbBookingNo.Text.Trim(), DebitDate.ToString("yyyy/MM/dd"), 0, 0, txtAdvance.Text, 0, GeneralClass.FnYrCode);

                    AcTranType = "Receipt Ag. Booking";
                    // The bank advance also gets its own receipt adjustment, dated DebitDate,
                    // alongside the booking-time receipt written above.
                    ExecuteInsert(ledgerCmd, "tParLedgBillAdjust", GeneralClass.CompID, AcTranType, PartyCode + " ", cbBookingNo.Text, "0", cbBookingNo.Text, DebitDate.ToString("yyyy-MM-dd"), txtAdvance.Text, 0, " ", "Adj Ref", DebitDate.ToString("yyyy-MM-dd"), GeneralClass.FnYrCode, txtGrossAmount.Text, DebitDate.ToString("yyyy-MM-dd"));
                }
            }
        }
    }
}
