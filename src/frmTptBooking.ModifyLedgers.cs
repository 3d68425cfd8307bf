/*
 * Posts the accounting rows for one transport booking by building SQL INSERT strings from the
 * form's text boxes and combo boxes and running them one after another on a single OleDb command.
 * Two tables are written. tParLedgBillAdjust receives bill and adjustment rows keyed by booking
 * number. tPartyLedger receives paired rows in which one account gets the amount in the tenth
 * value and a counter-account gets it in the eleventh. The party (customer) side runs first, then
 * cash, bank, vasuli, TDS and advance rows, then the vehicle or broker side. Each group is gated
 * by GeneralClass settings, by combo selections and by whether the receiving date is checked.
 * Every insert shares the connection and transaction held in GeneralClass.con and OlTrSave, and
 * the class fields SQL and AcTranType are overwritten before each statement.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DRATAVIO
{
    public partial class frmTptBooking : Form, ICommon
    {
        /// <summary>
        /// Before calling, OlTrSave must already be an open transaction on GeneralClass.con, and
        /// the account code fields (PartyCode, VehCode or BrokCode, CashCode, CashBankCode,
        /// TdsTptCode, TdsVehCode, MamulCodePaid, MamulCodeRecd) must be filled in. Every amount
        /// text box read here must hold a number, because Convert.ToSingle and Convert.ToDecimal
        /// throw on empty or non-numeric text. Such an exception stops the method partway. Rows
        /// already inserted stay inside OlTrSave, so whether they persist depends on how the caller
        /// ends that transaction.
        /// </summary>
        private void ModifyLedgers()
        {
            // A single command object is reused for every insert. Only CommandText changes between
            // statements, so all rows go through the same connection and transaction.
            System.Data.OleDb.OleDbCommand oleDbCmd = new System.Data.OleDb.OleDbCommand();
            oleDbCmd.Connection = GeneralClass.con;
            // Assigning the transaction is required because commands on a connection with an open
            // OleDb transaction must be enlisted in it. Without this, ExecuteNonQuery would fail.
            oleDbCmd.Transaction = OlTrSave;

            string VehicleCode = "";

            // Chooses which account carries the vehicle-side rows (Behti, vasuli, advance paid,
            // fuel, purchase, freight paid and the rest). It is VehCode when ledgers are kept per
            // vehicle, and BrokCode for any other setting value.
            if (GeneralClass.LedgerMaintainOf == "Vehicle")
                VehicleCode = VehCode;
            else
                VehicleCode = BrokCode;

            // Single quotes are doubled so the values can sit inside SQL string literals. The
            // Trim-ed forms fill most ledger columns, while the untrimmed Raw forms are used in
            // the adjustment rows, the bank advance rows and the vasuli received rows.
            string GRNo = txtGRNo.Text.Trim().Replace("'", "''");
            string GRNoRaw = txtGRNo.Text.Replace("'", "''");
            string BookingNo = cbBookingNo.Text.Trim().Replace("'", "''");
            string BookingNoRaw = cbBookingNo.Text.Replace("'", "''");

            float f_TotalPayableReceivable, f_TotalDebitCredit;

            if (cbExtraTypeTPT.SelectedIndex == 1)
                f_TotalPayableReceivable = Convert.ToSingle(txtGrossAmount.Text) + Convert.ToSingle(txtLoadingTpt.Text) + Convert.ToSingle(txtExtraAmountTpt.Text) - Convert.ToSingle(txtShortAmtTpt.Text);
            else
                f_TotalPayableReceivable = Convert.ToSingle(txtGrossAmount.Text) + Convert.ToSingle(txtLoadingTpt.Text) - (Convert.ToSingle(txtExtraAmountTpt.Text) + Convert.ToSingle(txtShortAmtTpt.Text));
            // The whole party billing block runs only when transport ledger entries are posted at
            // booking time. With any other setting the party sale, charges and mamul rows are
            // skipped, but the advance, TDS and vehicle blocks below still run.
            if (GeneralClass.TptLedgerEntryOn == "Booking")//Party
            {
                // This gate recurs throughout the method. Party ledger rows are written either
                // when the setting does not require waiting for POD, or when the receiving date
                // has been ticked, which marks the POD as received.
                if (!GeneralClass.TptPartyLedgerEffectAterPodReqrd || dtpReceivingDate.Checked)//Ledger Entries
                {
                    AcTranType = "Sale (Booking)";
                    // The sale bill amount is recalculated here as gross plus loading plus
                    // unloading, ignoring the extra and short adjustments. For example, gross
                    // 8000, loading 200 and unloading 100 give a bill of 8300.
                    f_TotalPayableReceivable = Convert.ToSingle(txtGrossAmount.Text) + Convert.ToSingle(txtLoadingTpt.Text) + Convert.ToSingle(txtUnloadingTpt.Text);
                    // The sale row puts 0 in the first amount column and the total in the second.
                    // Its narration reads as the booking number followed by " Dt. " and the
                    // booking date as day-month-year without zero padding. The total is repeated
                    // in the later amount column.
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + PartyCode + "','" +
                    BookingNo + "', '" + 0 + "','" + BookingNo + "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + f_TotalPayableReceivable + ", '" + BookingNoRaw + " Dt. " + dtpBookingDate.Value.Day + "-" + dtpBookingDate.Value.Month + "-" + dtpBookingDate.Value.Year + "',' ', '" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "'," + f_TotalPayableReceivable + ",'" + dtpBookingDate.Value.ToString("yyyy-MM-dd") + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();

                    AcTranType = "Receipt Ag. Booking";
                    // A negative entry tax on the transport side is treated as money already
                    // settled against the booking. Its magnitude is added to the receipt total, so
                    // -50 in txtEntryTaxTpt adds 50, while a positive or zero value adds nothing.
                    float f_EntryTax = 0;
                    if (Convert.ToSingle(txtEntryTaxTpt.Text) < 0) f_EntryTax = -Convert.ToSingle(txtEntryTaxTpt.Text);
                    //Receipt Ag. Booking
                    if (GeneralClass.MamulShouldNotEffectInLedger == "False")
                    {
                        // With advance type 0 the cash advance is counted in the receipt total,
                        // and it is matched by the Received Advance rows further down. Mamul paid
                        // is included only when mamul is allowed to affect the ledger. For
                        // example, advance 2000, mamul 100, TDS 80 and entry tax -50 give 2230
                        // here.
                        if (cbAdvRecvType.SelectedIndex == 0)
                            f_TotalPayableReceivable = Convert.ToSingle(txtAdvanceRecvd.Text) + Convert.ToSingle(txtMamulPaid.Text) + Convert.ToSingle(txtTdsTpt.Text) + f_EntryTax;
                        else
                            f_TotalPayableReceivable = Convert.ToSingle(txtMamulPaid.Text) + Convert.ToSingle(txtTdsTpt.Text) + f_EntryTax;
                    }
                    else
                    {
                        // When mamul must not affect the ledger, the receipt total drops the mamul
                        // paid amount and keeps only the advance (for type 0), TDS and negative
                        // entry tax.
                        if (cbAdvRecvType.SelectedIndex == 0)
                            f_TotalPayableReceivable = Convert.ToSingle(txtAdvanceRecvd.Text) + Convert.ToSingle(txtTdsTpt.Text) + f_EntryTax;
                        else
                            f_TotalPayableReceivable = Convert.ToSingle(txtTdsTpt.Text) + f_EntryTax;
                    }
                    // The receipt adjustment mirrors the sale row: its total goes in the first
                    // amount column and 0 in the second. The later amount column carries the gross
                    // amount instead of the receipt total, and the narration column is blank with
                    // 'Adj Ref' beside it.
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + PartyCode + " ', '" +
                        BookingNoRaw + "', '" + 0 + "','" + BookingNoRaw + "','" + dtpBookingDate.Value.ToString("yyyy-MM-dd") + "',  " +
                        f_TotalPayableReceivable + "," + 0 + ",' ', 'Adj Ref','" + dtpBookingDate.Value.ToString("yyyy-MM-dd") + "','" +
                        GeneralClass.FnYrCode + "',  " + Convert.ToDecimal(txtGrossAmount.Text) + ",'" + dtpBookingDate.Value.ToString("yyyy-MM-dd") + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();

                    // The freight, loading and unloading rows all put the party's charge in the
                    // eleventh value with 0 in the tenth. They are posted even when the amount is
                    // zero, with no counter-row in this method.
                    AcTranType = "Freight Charges";
                    f_TotalDebitCredit = Convert.ToSingle(txtGrossAmount.Text);
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + PartyCode +
                        "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                        "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," + f_TotalDebitCredit + ",'" + GeneralClass.FnYrCode + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();

                    AcTranType = "Loading Charges";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + PartyCode +
                        "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                        "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," + Convert.ToDecimal(txtLoadingTpt.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();

                    AcTranType = "UnLoading Charges";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + PartyCode +
                        "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                        "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," + Convert.ToDecimal(txtUnloadingTpt.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();

                    // The sign of the transport entry tax decides the column. A positive amount
                    // goes in the eleventh value like the other charges, a negative amount goes as
                    // its magnitude in the tenth value, and zero posts nothing.
                    AcTranType = "Entry Tax Charges";
                    if (Convert.ToDecimal(txtEntryTaxTpt.Text) > 0)
                    {
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                            PartyCode + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                            "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," +
                            Convert.ToDecimal(txtEntryTaxTpt.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                        oleDbCmd.CommandText = SQL;
                        oleDbCmd.ExecuteNonQuery();
                    }
                    else if (Convert.ToDecimal(txtEntryTaxTpt.Text) < 0)
                    {
                        // Negating the decimal keeps the posted figure positive. For example, -120
                        // is stored as 120 in the tenth value.
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                            PartyCode + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                            "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " +
                            -Convert.ToDecimal(txtEntryTaxTpt.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        oleDbCmd.CommandText = SQL;
                        oleDbCmd.ExecuteNonQuery();
                    }

                }

                // Mamul Paid is posted against MamulCodePaid whenever mamul may affect the ledger,
                // even when the POD gate is closed. Its party-side counterpart, Mamul Charge, is
                // posted only when the gate is open.
                if (GeneralClass.MamulShouldNotEffectInLedger == "False")  // Condition for Mamul not to be effected
                {
                    AcTranType = "Mamul Paid";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                            MamulCodePaid + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                            "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," +
                            Convert.ToDecimal(txtMamulPaid.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();

                    if (!GeneralClass.TptPartyLedgerEffectAterPodReqrd || dtpReceivingDate.Checked)//Ledger Entries
                    {
                        // Mamul Charge puts the same txtMamulPaid amount in the party's tenth
                        // value, the opposite column from the Mamul Paid row above.
                        AcTranType = "Mamul Charge";
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                                PartyCode + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                                "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " +
                        Convert.ToDecimal(txtMamulPaid.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        oleDbCmd.CommandText = SQL;
                        oleDbCmd.ExecuteNonQuery();
                    }
                }
            }//Ledger Entries

            // This runs whatever the ledger-entry setting. The cash account row is always posted
            // for advance type 0, while the party's matching row waits for the POD gate.
            if (cbAdvRecvType.SelectedIndex == 0)
            {
                AcTranType = "Received Advance";

                if (!GeneralClass.TptPartyLedgerEffectAterPodReqrd || dtpReceivingDate.Checked)//Ledger Entries
                {
                    // The party gets the cash advance in the tenth value, and the cash account
                    // below gets it in the eleventh value.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + PartyCode +
                        "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                        "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + Convert.ToDecimal(txtAdvanceRecvd.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();
                }

                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CashCode +
                    "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                    "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," +
                    Convert.ToDecimal(txtAdvanceRecvd.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();
            }
            // A bank advance is posted separately from the cash advance. Its rows leave the second
            // GR column empty and use the untrimmed GR number.
            if (Convert.ToDouble(txtAdvance.Text) > 0)
            {
                DateTime Tran_Date = dtpBookingDate.Value;
                // The cheque date replaces the booking date only when the cheque fields are on
                // screen and the cheque picker differs from the default date compared against
                // here. Otherwise every bank row keeps the booking date.
                if (lblChequeNo.Visible && dtpCheque.Value != Convert.ToDateTime("1900-01-01")) Tran_Date = dtpCheque.Value;
                AcTranType = "Received Advance(Bank)";

                // The bank or cash account in CashBankCode gets the advance in the eleventh value,
                // and the party row below gets it in the tenth value.
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CashBankCode +
                    "','" + GRNoRaw + "', '','" + BookingNo +
                    "','" + Tran_Date.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," +
                    Convert.ToDecimal(txtAdvance.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();

                if (!GeneralClass.TptPartyLedgerEffectAterPodReqrd || dtpReceivingDate.Checked)//Ledger Entries
                {
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + PartyCode +
                        "','" + GRNoRaw + "', '','" + BookingNo +
                        "','" + Tran_Date.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " +
                        Convert.ToDecimal(txtAdvance.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();

                    // A second Receipt Ag. Booking adjustment is written for the bank advance,
                    // dated on Tran_Date, with the gross amount in the later amount column like
                    // the cash receipt row.
                    AcTranType = "Receipt Ag. Booking";
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + PartyCode + " ', '" + BookingNoRaw + "', '" + 0 + "','" + BookingNoRaw + "','" + Tran_Date.ToString("yyyy-MM-dd") + "',  " +
                            Convert.ToDecimal(txtAdvance.Text) + "," + 0 + ",' ','Adj Ref','" + Tran_Date.ToString("yyyy-MM-dd") + "','" +
                            GeneralClass.FnYrCode + "',  " + Convert.ToDecimal(txtGrossAmount.Text) + ",'" + Tran_Date.ToString("yyyy-MM-dd") + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();
                }
            }
            // Party vasuli is posted only for pay mode 1 with vasuli enabled, and it also respects
            // the POD gate. The amount goes in the party's tenth value.
            if (cbPayMode.SelectedIndex == 1 && GeneralClass.TptVasuliReqrd == "True")
            {
                if (!GeneralClass.TptPartyLedgerEffectAterPodReqrd || dtpReceivingDate.Checked)//Ledger Entries
                {
                    AcTranType = "Vasuli(TPT)";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + PartyCode + "','" +
                            GRNo + "', '" + GRNo + "','" + BookingNo +
                            "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," +
                            0 + "," + 0 + ", " + Convert.ToDecimal(txtVasuliTpt.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();
                }
            }

            // A positive transport TDS is posted as a pair. The TDS account gets it in the
            // eleventh value and the party gets it in the tenth value. Zero or negative TDS posts
            // nothing.
            if (Convert.ToDecimal(txtTdsTpt.Text) > 0)
            {
                AcTranType = "TDS A/C";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                    TdsTptCode + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                    "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," +
                    Convert.ToDecimal(txtTdsTpt.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();

                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + PartyCode + "','" +
                    GRNo + "', '" + GRNo + "','" + BookingNo +
                    "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + Convert.ToDecimal(txtTdsTpt.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();
            }
            // The Behti charge is posted to the vehicle-side account whenever mamul may affect the
            // ledger. It does not depend on the POD gate or on the amount being non-zero.
            if (GeneralClass.MamulShouldNotEffectInLedger == "False")//Ledger Entries
            {
                AcTranType = "Behti Charge";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                VehicleCode + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," +
                Convert.ToDecimal(txtBehtiCharge.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();
            }

            // AcTranType is set before the test so both vasuli branches below use the same label.
            // Vehicle vasuli is written only for pay mode 1 with vasuli enabled.
            AcTranType = "Vasuli(Veh)";
            if (cbPayMode.SelectedIndex == 1 && GeneralClass.TptVasuliReqrd == "True" && cbVasuliMode.SelectedIndex == 0)
            {
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                VehicleCode + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                        "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," +
                        0 + "," + 0 + ", " + 0 + "," + Convert.ToDecimal(txtVasuliVeh.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();
            }
            else if (cbPayMode.SelectedIndex == 1 && GeneralClass.TptVasuliReqrd == "True" && cbVasuliMode.SelectedIndex == 1)
            {
                // The row written when vasuli mode is 1 is identical to the one for mode 0. Under
                // any other vasuli mode no vehicle vasuli row is posted here.
                AcTranType = "Vasuli(Veh)";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                VehicleCode + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                        "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," +
                        0 + "," + 0 + ", " + 0 + "," + Convert.ToDecimal(txtVasuliVeh.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();
            }

            // Paid Advance is a pair: the vehicle-side account gets the amount in the eleventh
            // value and the cash account gets it in the tenth value. It is skipped when the amount
            // is zero or negative.
            if (Convert.ToSingle(txtAdvancePaid.Text) > 0)
            {
                AcTranType = "Paid Advance";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VehicleCode +
                    "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                        "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," +
                    Convert.ToDecimal(txtAdvancePaid.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();

                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CashCode + "','" +
                    GRNo + "', '" + GRNo + "','" + BookingNo +
                        "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " +
                    Convert.ToDecimal(txtAdvancePaid.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();
            }

            // Fuel paid follows the same direction as the paid advance. Cash takes the amount in
            // the tenth value and the vehicle-side account takes it in the eleventh value.
            if (Convert.ToSingle(txtFeul.Text) > 0)
            {
                AcTranType = "Paid For Feul";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CashCode +
                    "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                        "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " +
                    Convert.ToDecimal(txtFeul.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();

                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                VehicleCode + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                        "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," +
                    Convert.ToDecimal(txtFeul.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();
            }

            // The vehicle purchase block has its own POD gate. Here the setting is a string
            // compared with "False", whereas the party gate uses a bool flag. The block runs when
            // the receiving date is ticked or when the vehicle ledger is not held back until POD.
            if (dtpReceivingDate.Checked || GeneralClass.VehLedgerEffectAfterPODReqrd == "False")  // Check for adding ledger entry after pod is received or not
            {
                AcTranType = "Purchase (Booking)";
                f_TotalPayableReceivable = 0;
                // For the vehicle side, extra type 0 subtracts the extra amount and any other
                // index adds it. For example, freight 10000, loading 500, entry tax 200, unloading
                // 300, short 100 and extra 400 give 10500 for index 0 and 11300 otherwise.
                if (cbExtraTypeVeh.SelectedIndex == 0)
                    f_TotalPayableReceivable = Convert.ToSingle(txtFreight.Text) + Convert.ToSingle(txtLoadingVeh.Text)
                        + Convert.ToSingle(txtEntryTaxVeh.Text) + Convert.ToSingle(txtUnloadingVeh.Text) - (Convert.ToSingle(txtShortAmtVeh.Text) + Convert.ToSingle(txtExtraAmountVeh.Text));
                else
                    f_TotalPayableReceivable = Convert.ToSingle(txtFreight.Text) + Convert.ToSingle(txtLoadingVeh.Text) +
                    Convert.ToSingle(txtExtraAmountVeh.Text)
                    + Convert.ToSingle(txtEntryTaxVeh.Text) + Convert.ToSingle(txtUnloadingVeh.Text) - Convert.ToSingle(txtShortAmtVeh.Text);

                // The purchase bill row puts the total in the first amount column and 0 in the
                // second, the reverse of the party sale row. The later amount column holds the
                // bare freight.
                SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VehicleCode + "','" +
                        BookingNo + "', '" + 0 + "','" + BookingNo + "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," +
                        f_TotalPayableReceivable + "," + 0 + ", '" + BookingNoRaw + " Dt. " +
                        dtpBookingDate.Value.Day + "-" + dtpBookingDate.Value.Month + "-" + dtpBookingDate.Value.Year + "',' ', '" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode
                        + "'," + Convert.ToDecimal(txtFreight.Text) + ", '" + dtpBookingDate.Value.ToString("yyyy-MM-dd") + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();


                // The payment adjustment totals what has already been settled against the vehicle
                // bill. When mamul is excluded from the ledger, only the advance paid counts.
                AcTranType = "Payment Ag. Booking";
                if (GeneralClass.MamulShouldNotEffectInLedger == "False")
                {
                    // Commission is part of the payment total only when commission mode is not 0.
                    // For example, advance 3000, mamul 150, Behti 50, fuel 800, TDS 100 and
                    // commission 250 give 4100 for mode 0 and 4350 otherwise.
                    if (cbCommMode.SelectedIndex == 0)
                        f_TotalPayableReceivable = Convert.ToSingle(txtAdvancePaid.Text) + Convert.ToSingle(txtMamulRecvd.Text)
                            + Convert.ToSingle(txtBehtiCharge.Text) + Convert.ToSingle(txtFeul.Text) + Convert.ToSingle(txtTdsVeh.Text);
                    else
                        f_TotalPayableReceivable = Convert.ToSingle(txtAdvancePaid.Text) + Convert.ToSingle(txtMamulRecvd.Text)
                            + Convert.ToSingle(txtBehtiCharge.Text) + Convert.ToSingle(txtCommission.Text) + Convert.ToSingle(txtFeul.Text) + Convert.ToSingle(txtTdsVeh.Text);
                }
                else
                {
                    f_TotalPayableReceivable = Convert.ToSingle(txtAdvancePaid.Text);
                }
                // The payment row is the reverse of the purchase row: 0 in the first amount column
                // and the payment total in the second.
                SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VehicleCode + " ', '" +
                    BookingNoRaw + "', '" + 0 + "','" + BookingNoRaw + "','" + dtpBookingDate.Value.ToString("yyyy-MM-dd") + "',  " +
                    0 + "," + f_TotalPayableReceivable + ",' ', 'Adj Ref','" + dtpBookingDate.Value.ToString("yyyy-MM-dd") + "','" +
                    GeneralClass.FnYrCode + "'," + Convert.ToDecimal(txtFreight.Text) + ", '" + dtpBookingDate.Value.ToString("yyyy-MM-dd") + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();

                // Freight, loading and unloading paid all put the vehicle-side amount in the tenth
                // value. They are posted even when zero.
                AcTranType = "Freight Paid";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                    VehicleCode + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                    "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " +
                    Convert.ToDecimal(txtFreight.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();

                AcTranType = "Loading Charges Paid";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                    VehicleCode + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                    "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " +
                    Convert.ToDecimal(txtLoadingVeh.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();

                AcTranType = "UnLoading Charges Paid";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                    VehicleCode + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                    "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " +
                    Convert.ToDecimal(txtUnloadingVeh.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();

                // Entry tax on the vehicle side uses signs opposite to the party side. A positive
                // amount goes in the tenth value, a negative one goes as its magnitude in the
                // eleventh value (for example, -150 becomes 150), and zero posts nothing.
                AcTranType = "Entry Tax Paid(Vehicle)";
                if (Convert.ToDecimal(txtEntryTaxVeh.Text) > 0)
                {
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VehicleCode +
                        "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                        "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " +
                        Convert.ToDecimal(txtEntryTaxVeh.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();
                }
                else if (Convert.ToDecimal(txtEntryTaxVeh.Text) < 0)
                {
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VehicleCode +
                        "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                        "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + 0 + ", " +
                        -Convert.ToDecimal(txtEntryTaxVeh.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();
                }

                // Mamul received is a pair: MamulCodeRecd takes the amount in the tenth value and
                // the vehicle-side account takes it in the eleventh value.
                if (GeneralClass.MamulShouldNotEffectInLedger == "False")
                {
                    AcTranType = "Mamul Received";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                            MamulCodeRecd + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                            "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " +
                            Convert.ToDecimal(txtMamulRecvd.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();

                    AcTranType = "Mamul Charges";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                            VehicleCode + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                            "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," +
                            Convert.ToDecimal(txtMamulRecvd.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();
                }

                // Condition for Commission not to be effected
                if (GeneralClass.MamulShouldNotEffectInLedger == "False")
                {
                    // A commission of zero posts nothing. A non-zero commission, including a
                    // negative one, is posted in the eleventh value.
                    AcTranType = "Commission";
                    if (Convert.ToSingle(txtCommission.Text) != 0)
                    {
                        // The commission mode decides the account. Any mode other than 0 charges
                        // the vehicle-side account, and mode 0 books the commission to the cash
                        // account instead.
                        if (cbCommMode.SelectedIndex != 0)
                        {
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                                        VehicleCode + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                                        "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + ", " + 0 + ", " + 0 + "," +
                                        Convert.ToDecimal(txtCommission.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                            oleDbCmd.CommandText = SQL;
                            oleDbCmd.ExecuteNonQuery();
                        }
                        else
                        {
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                                    CashCode + "','" + GRNo + "', '" + GRNo + "','" + BookingNo +
                                    "','" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," +
                                    Convert.ToDecimal(txtCommission.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                            oleDbCmd.CommandText = SQL;
                            oleDbCmd.ExecuteNonQuery();
                        }
                    }
                }

                // A positive vehicle TDS pairs the TDS account in the tenth value with the
                // vehicle-side account in the eleventh value, the reverse of the transport TDS
                // pair above.
                if (Convert.ToDecimal(txtTdsVeh.Text) > 0)
                {
                    AcTranType = "TDS A/c (Veh)";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                        TdsVehCode + "','" + GRNo + "', '" + GRNo + "', '" + BookingNo +
                        "', '" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "', " + 0 + ", " + 0 + ",  " +
                        Convert.ToDecimal(txtTdsVeh.Text) + ", " + 0 + ", '" + GeneralClass.FnYrCode + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();

                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                        VehicleCode + "','" + GRNo + "', '" + GRNo + "', '" + BookingNo +
                        "', '" + dtpBookingDate.Value.ToString("yyyy/MM/dd") + "', " +
                        0 + ", " + 0 + ",  " + 0 + "," + Convert.ToDecimal(txtTdsVeh.Text) + ",  '" + GeneralClass.FnYrCode + "') ";
                    oleDbCmd.CommandText = SQL;
                    oleDbCmd.ExecuteNonQuery();
                }
            }
            // Vasuli received runs outside the POD gate and needs pay mode 1, vasuli mode 0 and a
            // positive amount. Unlike the vasuli rows above, it does not check the vasuli-required
            // setting.
            AcTranType = "Vasuli Received";
            if (cbPayMode.SelectedIndex == 1 && cbVasuliMode.SelectedIndex == 0 && Convert.ToSingle(txtVasuliVeh.Text) > 0)
            {
                // The vehicle-side account gets the vasuli in the tenth value, and the cash row
                // below gets it in the eleventh value. Both rows use the untrimmed booking number.
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VehicleCode +
                          "' ,'" + GRNo + "', '" + GRNo + "','" + BookingNoRaw + "','" +
                    dtpBookingDate.Value.ToString("yyyy-MM-dd") + "', " + 0 + ",'" + 0 + "', " + Convert.ToDecimal(txtVasuliVeh.Text) + ", " + 0 + ",'" + GeneralClass.FnYrCode + "')";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();

                SQL = " Insert into tPartyLedger values ( '" + GeneralClass.CompID + "','" + AcTranType + "','" + CashCode +
                    "','" + GRNo + "','" + GRNo + "','" + BookingNoRaw + "','" +
                    dtpBookingDate.Value.ToString("yyyy-MM-dd") + "'," + 0 + "," + 0 + "," + 0 + ",  " + Convert.ToDecimal(txtVasuliVeh.Text) + ", '" + GeneralClass.FnYrCode + "')";
                oleDbCmd.CommandText = SQL;
                oleDbCmd.ExecuteNonQuery();
            }
        }
    }
}
