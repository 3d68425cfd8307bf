/*
 * Posts the accounting rows for a transport challan into tPartyLedger, tParLedgBillAdjust and
 * tBankReconciliation. Each method uses one OleDbCommand on GeneralClass.con, enlisted in the
 * form's OlTrSave transaction, so the caller must have begun that transaction first. Each method
 * also overwrites the form's shared AcTranType and SQL fields. SaveVehLedgers writes the vehicle
 * or broker side: optional vasuli rows, the freight credit with its booking bill, then, for
 * Logistics, advance, fuel, deduction and TDS pairs. SavePartyLedgerTransfer moves the to-pay
 * balance from party Pcode to a transfer account. Amounts are parsed from text boxes, so a blank
 * or non-numeric box throws FormatException partway through the rows.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmTptDocketChallan : Form, ICommon
    {
        /// <summary>
        /// OleDb binds parameters by position, not by name, so every "?" is filled in the order
        /// values are added here. The list is cleared first because the same command is reused for
        /// each statement. Without the clear, earlier values would stay at the front and shift
        /// every position.
        /// </summary>
        private static void SetTextParams(OleDbCommand Oc, params string[] Values)
        {
            Oc.Parameters.Clear();
            foreach (string Value in Values)
                Oc.Parameters.AddWithValue("?", Value);
        }

        /// <summary>
        /// Writes every ledger and bill-adjust row for the challan in a fixed order. Pairs of
        /// tPartyLedger rows put an amount in the third numeric column for one ledger and in the
        /// fourth for the other, so each pair balances. Each row carries the challan number, the
        /// challan date and GeneralClass.FnYrCode.
        /// </summary>
        private void SaveVehLedgers()
        {
            OleDbCommand Oc;
            Oc = new OleDbCommand();
            Oc.Connection = GeneralClass.con;
            // A command on a connection with a pending local transaction must carry that
            // transaction, or ExecuteNonQuery throws InvalidOperationException.
            Oc.Transaction = OlTrSave;
            string VLDGCODE;
            VLDGCODE = "";
            // Only the exact, case-sensitive value "Vehicle" selects Vcode. Any other value,
            // including an empty one, selects BrokCode. The chosen code is the counter-ledger for
            // most pairs below.
            if (GeneralClass.LedgerMaintainOf == "Vehicle")
                VLDGCODE = Vcode;
            else
                VLDGCODE = BrokCode;

            // The single & evaluates both operands, so txtVasuli.Text is converted even when the
            // flag is not "True". It must therefore hold a number in every case.
            if (GeneralClass.TptVasuliReqrd == "True" & Convert.ToSingle(txtVasuli.Text) > 0)
            {
                // *** TO CREDIT VASULI LEDGER **** INCOME , DEBIT WITH BOOKING PARTY
                //Vasuli LEDGER  CREDIT
                AcTranType = "Purchase (Vasuli)";
                // Values are positional: company, type, ledger, three challan-number placeholders,
                // date, then four numeric columns and the year. The vasuli amount sits in the
                // third numeric column.
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + GeneralClass.TptVasuliPurchaseLedgerCode + "',?, ?,?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + Convert.ToDecimal(txtVasuli.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "' ) ";
                Oc.CommandText = SQL;
                // All three placeholders receive the same trimmed challan number.
                SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                Oc.ExecuteNonQuery();
                // VASULI LEDGER DEBIT
                AcTranType = "Vasuli Charge";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VLDGCODE + "',?, ?,?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + 0 + "," + Convert.ToDecimal(txtVasuli.Text) + ",'" + GeneralClass.FnYrCode + "' ) ";
                Oc.CommandText = SQL;
                SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                Oc.ExecuteNonQuery();
                //3 Adjust  Ledger
                SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VLDGCODE + " ', ?, '" + 0 + "',?,'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "',  " + 0 + "," + Convert.ToDecimal(txtVasuli.Text) + ",' ','New Ref','" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode+ "',  " + Convert.ToDecimal(txtVasuli.Text) + ",'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "' ) ";
                Oc.CommandText = SQL;
                // Unlike the tPartyLedger rows, the adjust rows bind the challan number untrimmed,
                // with only two placeholders. The 'New Ref' row opens a bill for the vasuli
                // amount, which also repeats in the later amount column.
                SetTextParams(Oc, txtChallanNo.Text, txtChallanNo.Text);
                Oc.ExecuteNonQuery();
                // Only the first entry of the combo posts the receipt. Any other index, including
                // -1 for no selection, leaves the vasuli bill open. The 'Adj Ref' row below
                // mirrors the 'New Ref' row with its two columns swapped. For vasuli 500, that is
                // 0/500 against 500/0.
                if (cbVasuliRecdType.SelectedIndex == 0)
                {
                    // DEBIT CASH WITH VASULI 
                    AcTranType = "Vasuli Received";
                    // The receipt debits the cash ledger named by GeneralClass.CashSaleLedgerCode.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + GeneralClass.CashSaleLedgerCode + "',?, ?,?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + 0 + "," + Convert.ToDecimal(txtVasuli.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                    Oc.ExecuteNonQuery();
                    // OPPOSITE CREDIT OF CHALLAN ISSUED PARTY
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VLDGCODE + "',?, ?,?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + Convert.ToDecimal(txtVasuli.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                    Oc.ExecuteNonQuery();
                    //3 Adjust  Ledger
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VLDGCODE + " ', ?, '" + 0 + "',?,'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "',  " + Convert.ToDecimal(txtVasuli.Text) + "," + 0 + ",' ','Adj Ref','" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "',  " + Convert.ToDecimal(txtVasuli.Text) + ",'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "') ";
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text, txtChallanNo.Text);
                    Oc.ExecuteNonQuery();
                }
            }
            //  Update  Ledgers on Freight/Fuel/Advance payment

            // CREDIT BOOKING PARTY WITH FREIGHT AMOUNT
            AcTranType = "Freight Paid";
            // Posted in every case, with no check on the amount, so a freight of 0 still writes a
            // row.
            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VLDGCODE + "',?, ?,?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + Convert.ToDecimal(txtFreightVeh.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
            Oc.CommandText = SQL;
            SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
            Oc.ExecuteNonQuery();
            //  Setup Bill As Pur Booking So as to  Adjust hence Adjust record Inserted
            AcTranType = "Purchase (Booking)";
            // FREIGHT LESS DEDUCTION - TDS
            decimal BookingAdjAmt;
            // This is the amount left to adjust against the booking bill. For example, freight
            // 10000 less deduction 200 less TDS 100 gives 9700. It is a decimal, and it is computed
            // even outside Logistics, where no deduction or TDS rows are posted.
            BookingAdjAmt = Convert.ToDecimal(txtFreightVeh.Text) - Convert.ToDecimal(txtDeduction.Text) - Convert.ToDecimal(txtTDS.Text);
            // Opens the booking bill for freight less deduction and TDS, while the later amount
            // column keeps the full freight.
            SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VLDGCODE + "',?, '" + 0 + "',?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + BookingAdjAmt + "," + 0 + ", ?,' ', '" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "'," + Convert.ToDecimal(txtFreightVeh.Text) + ",'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "') ";
            Oc.CommandText = SQL;
            // The third placeholder gets a reference text built from the unpadded day, month and
            // year. Day 5 of month 3 therefore appears as "5-3-" followed by the year.
            SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text + " Dt. " + dtpChallanDate.Value.Day + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Year);
            Oc.ExecuteNonQuery();
            //  ADVANCE
            if (GeneralClass.CompSubType == "Logistics")
            {
                // The advance pair posts only when the amount is above zero and the direct-posting
                // flag equals "True". Both operands are evaluated, so txtAdvancePaid.Text must
                // parse even when the flag is off.
                if (Convert.ToSingle(txtAdvancePaid.Text) > 0 & GeneralClass.AdvanceFromBookingDirectPostingReqrd == "True")
                {
                    // DEBIT BOOKING PARTY WITH ADVANCE
                    AcTranType = "Paid Advance";
                    // CashBankCode takes the amount in the third numeric column, and the partner
                    // row below puts it in the fourth column against VLDGCODE.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CashBankCode + "',?, ?,?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + Convert.ToDecimal(txtAdvancePaid.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                    Oc.ExecuteNonQuery();
                    // SETUP AS BILL
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VLDGCODE + "',?, ?,?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," + Convert.ToDecimal(txtAdvancePaid.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                    Oc.ExecuteNonQuery();

                    // When BankMode is true, the advance is also written to bank reconciliation as
                    // a 'Cr' entry. The cheque number is bound untrimmed as the second parameter.
                    if (BankMode == true)
                    {
                        SQL = " Insert Into tBankReconciliation Values ('" + GeneralClass.CompID + "','" + GeneralClass.FnYrCode + "', '" + CashBankCode + "','" + AcTranType + "', ?,'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "'," + Convert.ToDecimal(txtAdvancePaid.Text) + ",'Cr', ?,'1900-01-01','')";
                        Oc.CommandText = SQL;
                        SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChequeNo.Text);
                        Oc.ExecuteNonQuery();
                    }

                    // AcTranType changes only after the bank row, so the reconciliation entry
                    // keeps the "Paid Advance" label.
                    AcTranType = "Payment Ag. Booking";
                    // This 'Adj Ref' row settles part of the booking bill opened above. For a
                    // booking adjust of 9700 and an advance 4000, the bill stays open for 5700.
                    // The full freight goes in the later amount column.
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VLDGCODE + " ', ?, '" + 0 + "',?,'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "',  " + 0 + "," + Convert.ToDecimal(txtAdvancePaid.Text) + ",' ','Adj Ref','" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "',  " + Convert.ToDecimal(txtFreightVeh.Text) + ",'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "') ";
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text, txtChallanNo.Text);
                    Oc.ExecuteNonQuery();
                }
                // Has the same shape as the bank or cheque advance but uses the cash ledger, and
                // never writes a reconciliation row.
                if (Convert.ToSingle(txtAdvInCashOnly.Text) > 0 & GeneralClass.AdvanceFromBookingDirectPostingReqrd == "True")
                {
                    // DEBIT CASH AS ADVANCE CASH
                    AcTranType = "Paid Advance(Cash)";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + GeneralClass.CashSaleLedgerCode + "',?, ?,?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + Convert.ToDecimal(txtAdvInCashOnly.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                    Oc.ExecuteNonQuery();
                    // SETUP AS BILL
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VLDGCODE + "',?, ?,?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," + Convert.ToDecimal(txtAdvInCashOnly.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                    Oc.ExecuteNonQuery();
                    AcTranType = "Payment Ag. Booking(Cash)";
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VLDGCODE + " ', ?, '" + 0 + "',?,'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "',  " + 0 + "," + Convert.ToDecimal(txtAdvInCashOnly.Text) + ",' ','Adj Ref','" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "',  " + Convert.ToDecimal(txtFreightVeh.Text) + ",'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "') ";
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text, txtChallanNo.Text);
                    Oc.ExecuteNonQuery();
                }

                // CNG AT PETROL PUMP DEBIT LEDGER
                if (Convert.ToSingle(txtFeul.Text) > 0 & GeneralClass.AdvanceFromBookingDirectPostingReqrd == "True")
                {
                    // The label defaults to an advance. With the separate fuel-expense flag it
                    // becomes "Purchase(Fuel)", but only for the fuel-supplier row.
                    AcTranType = "Paid Advance(Other)";
                    if (GeneralClass.TptFuelExpenseLedgerSeprately)
                        AcTranType = "Purchase(Fuel)"; // PURPOSE IS THAT EXPENSE WILL BE SHOWN IN REPORT AS FUEL
                    // The fuel amount is posted against FuelPurFromLdgCode in the third numeric
                    // column.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + FuelPurFromLdgCode + "',?, ?,?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + Convert.ToDecimal(txtFeul.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                    Oc.ExecuteNonQuery();
                    // SETUP AS BILL
                    AcTranType = "Paid Advance(Other)";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VLDGCODE + "',?, ?,?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + 0 + "," + Convert.ToDecimal(txtFeul.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                    Oc.ExecuteNonQuery();
                    // ADJUST ENTRY
                    AcTranType = "Payment Ag. Booking(Other)";
                    // Like the advances, the fuel amount is adjusted against the booking bill as
                    // an 'Adj Ref' row.
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VLDGCODE + " ', ?, '" + 0 + "',?,'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "',  " + 0 + "," + Convert.ToDecimal(txtFeul.Text) + ",' ','Adj Ref','" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "',  " + Convert.ToDecimal(txtFreightVeh.Text) + ",'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "') ";
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text, txtChallanNo.Text);
                    Oc.ExecuteNonQuery();
                }

                // Deduction DEbit LEdger
                if (Convert.ToSingle(txtDeduction.Text) > 0d)
                {
                    //// Deduction LEDGER
                    AcTranType = "Deduction In Challan Issue";
                    // Deduction and TDS post without the direct-posting flag. They write no adjust
                    // row, because BookingAdjAmt already subtracts them from the booking bill.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + GeneralClass.TptDeductionLedgerForChallanIssue + "',?, ?,?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + Convert.ToDecimal(txtDeduction.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                    Oc.ExecuteNonQuery();

                    // The booking ledger takes the deduction in the fourth numeric column,
                    // balancing the deduction ledger row above.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VLDGCODE + "',?, ?,?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + 0 + ", " + Convert.ToDecimal(txtDeduction.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                    Oc.ExecuteNonQuery();
                }
                if (Convert.ToSingle(txtTDS.Text) > 0d)
                {
                    // TDS  LEDGER DEBIT
                    AcTranType = "TDS Deduction In Challan Issue";
                    // Finds the TDS ledger code in the "Tax" column of the first dtTdsTax row
                    // whose TaxName equals the combo text exactly. First throws
                    // InvalidOperationException if no row matches.
                    var TDSLedgerCode = dtTdsTax.AsEnumerable().Where(r => (r["TaxName"].ToString()) == cbTDS.Text).Select(d => d["Tax"].ToString()).First();
                    // The TDS ledger takes the amount in the third numeric column.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + TDSLedgerCode + "',?, ?,?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + Convert.ToDecimal(txtTDS.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                    Oc.ExecuteNonQuery();

                    // TDS CREDIT BOOKING PARTY
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + VLDGCODE + "',?, ?,?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + 0 + ", " + Convert.ToDecimal(txtTDS.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                    // The partner row puts the same TDS amount in the fourth column for VLDGCODE.
                    Oc.CommandText = SQL;
                    SetTextParams(Oc, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                    Oc.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Posts a balanced pair that moves the to-pay amount, net of charges, off party Pcode and
        /// onto the transfer account in GeneralClass.TptTrasferAcForChallanIssueToNextTransport.
        /// </summary>
        private void SavePartyLedgerTransfer()
        {
            OleDbCommand Oc;
            Oc = new OleDbCommand();
            Oc.Connection = GeneralClass.con;
            // The command is enlisted in OlTrSave, so these two rows commit or roll back with the
            // rest of the save.
            Oc.Transaction = OlTrSave;

            decimal ToPayAmtForTrsfToTransport;
            // Example: to pay 5000 less door delivery 300, commission 200 and other charges 100
            // gives 4400.00. Math.Round on a decimal rounds midpoints to even, so 10.125 becomes
            // 10.12. The result goes negative when the charges exceed the to-pay amount, and
            // nothing here stops that.
            ToPayAmtForTrsfToTransport = (Math.Round(Convert.ToDecimal(txtToPay.Text) - (Convert.ToDecimal(txtDoorDelvTotal.Text) + Convert.ToDecimal(txtCommAmt.Text) + Convert.ToDecimal(txtOtherChargesTotal.Text)), 2));

            AcTranType = "Challan Issued for Delivery";
            // These rows have only two placeholders, with a literal '0' between them. Pcode takes
            // the amount in the fourth numeric column.
            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + Pcode + "',?,'" + 0 + "', ?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + "," + 0 + "," + ToPayAmtForTrsfToTransport + ",'" + GeneralClass.FnYrCode + "') ";
            Oc.CommandText = SQL;
            // Both placeholders receive the untrimmed challan number.
            SetTextParams(Oc, txtChallanNo.Text, txtChallanNo.Text);
            Oc.ExecuteNonQuery();

            // The transfer account takes the same amount in the third numeric column, so the pair
            // nets to zero.
            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + GeneralClass.TptTrasferAcForChallanIssueToNextTransport + "',?,'" + 0 + "', ?,'" + dtpChallanDate.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + "," + ToPayAmtForTrsfToTransport + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
            Oc.CommandText = SQL;
            SetTextParams(Oc, txtChallanNo.Text, txtChallanNo.Text);
            Oc.ExecuteNonQuery();
        }
    }
}
