/*
 * Posts the ledger entries for a transport booking challan, all through one OleDb command enlisted
 * in the open transaction OlTrSave. SaveVehLedgers reads amounts from the form's text boxes and,
 * block by block, inserts rows into tPartyLedger and, for several blocks, a matching row into
 * tParLedgBillAdjust or tBankReconciliation. Most blocks write a pair of ledger rows: one with the
 * amount in one amount column and one with the same amount in the next column. The party side of
 * those pairs is the vehicle or broker code picked by a global setting. AmountLiteral formats text
 * amounts for the concatenated SQL, and AddChallanParameters refills the command's positional
 * parameters before every execute.
 */
using System;
using System.Windows.Forms;
using DRATAVIO;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using System.Configuration;

namespace DRATAVIO
{
    public partial class frmTptBookingDocket : System.Windows.Forms.Form,ICommon
    {

        #region For Transport Module
        /// <summary>
        /// Blocks run in a fixed order: vasuli, freight, bank or cash advance, cash-only advance,
        /// fuel, freight purchase, deduction, TDS. Any exception propagates to the caller with the
        /// earlier inserts still pending inside OlTrSave. This includes Convert failing on empty or
        /// non-numeric text, the database rejecting a row, or the freight-ledger setting check.
        /// Nothing here commits or rolls back.
        /// </summary>
        private void SaveVehLedgers()
        {
            // Scratch amount reused by the freight and advance blocks for the value written to
            // their adjustment rows. Unlike AmountLiteral output, it is concatenated straight into
            // the SQL.
            float RemAmt = 0;
            // One command serves every insert below. Only CommandText and the parameter list
            // change between executes.
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            string LedCode = "";
          
            // Only the exact string "Vehicle" selects the vehicle code Vcode. Any other value,
            // null included, posts the party side to BrokCode.
            if (GeneralClass.LedgerMaintainOf == "Vehicle")
                LedCode = Vcode;
            else LedCode = BrokCode;

            // Vasuli posting runs only for a positive amount. It writes the purchase row to the
            // vasuli purchase ledger, the charge row to the party, and a New Ref adjustment for
            // the party.
            if (Convert.ToSingle(txtVasuli.Text) > 0) //Vasuli Purchase
            {
                AcTranType = "Purchase (Vasuli)";
                // The three ? markers are filled by position, not by name, so AddChallanParameters
                // must pass exactly three values in this order. Here that is the trimmed challan
                // number three times.
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + GeneralClass.TptVasuliPurchaseLedgerCode + "',?, " +
                       "?,?,'" +
                       dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + AmountLiteral(txtVasuli.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                cmd.ExecuteNonQuery();

                AcTranType = "Vasuli Charge";
                // Same amount against the party ledger, placed in the column after the one used by
                // the purchase row above.
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + LedCode + "',?, " +
                       "?,?,'" +
                       dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + 0 + "," + AmountLiteral(txtVasuli.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                cmd.ExecuteNonQuery();
                // Adjustment row with two placeholders only, so the call below passes two
                // untrimmed challan values. The amount appears twice: in an amount column and
                // again after the financial year.
                SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + LedCode + " ', ?, '" + 0 + "'," +
                       "?,'" + dtpChallan.Value.ToString("yyyy-MM-dd") + "',  " + 0 + "," + AmountLiteral(txtVasuli.Text) + ",' ','New Ref','" + dtpChallan.Value.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "',  " + AmountLiteral(txtVasuli.Text) + ",'" + dtpChallan.Value.ToString("yyyy-MM-dd") + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text, txtChallanNo.Text);
                cmd.ExecuteNonQuery();
                // Selected index 0 means the vasuli is received at once. Two more ledger rows
                // follow, for the cash ledger and the party, plus an Adj Ref adjustment against
                // the New Ref opened above.
                if (cbVasuliRecdType.SelectedIndex == 0)
                {
                    AcTranType = "Vasuli Received";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + GeneralClass.CashSaleLedgerCode + "',?, " +
                       "?,?,'" +
                       dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + 0 + "," + AmountLiteral(txtVasuli.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                    cmd.ExecuteNonQuery();

                    AcTranType = "Vasuli Received";
                    // Party-side receipt row; the amount sits in the column opposite the earlier
                    // Vasuli Charge row.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                           AcTranType + "','" + LedCode + "',?, " +
                           "?,?,'" +
                           dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + AmountLiteral(txtVasuli.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                    cmd.ExecuteNonQuery();
                    // The amount is in the column before the New Ref row's amount, which lets this
                    // Adj Ref row offset it.
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" +
                           AcTranType + "','" + LedCode + " ', ?, '" + 0 + "'," +
                           "?,'" + dtpChallan.Value.ToString("yyyy-MM-dd") + "',  " + AmountLiteral(txtVasuli.Text) + "," + 0 + ",' ','Adj Ref','" + dtpChallan.Value.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "',  " + AmountLiteral(txtVasuli.Text) + ",'" + dtpChallan.Value.ToString("yyyy-MM-dd") + "') ";
                    cmd.CommandText = SQL;
                    AddChallanParameters(cmd, txtChallanNo.Text, txtChallanNo.Text);
                    cmd.ExecuteNonQuery();
                }
            }

            // Freight is posted here when the pay mode is not index 1 and the freight is positive.
            // Otherwise the else-if below may post it instead.
            if (cbPayMode.SelectedIndex != 1 && Convert.ToDecimal(txtFreightVeh.Text) > 0)
            {
                AcTranType = "Freight Paid";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + LedCode + "',?, " +
                       "?,?,'" +
                       dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + AmountLiteral(txtFreightVeh.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                cmd.ExecuteNonQuery();

                AcTranType = "Purchase (Booking)";
                // Net amount left to settle, for example freight 10000, deduction 500 and TDS 100
                // give 9400. The full 10000 still goes in the later amount column.
                RemAmt = Convert.ToSingle(txtFreightVeh.Text) - Convert.ToSingle(txtDeduction.Text) - Convert.ToSingle(txtTDS.Text);
                // The third placeholder occupies the column that other adjustment rows fill with a
                // blank, and the blank lands where they put New Ref or Adj Ref.
                SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" +
                      AcTranType + "','" + LedCode + "',?, '" + 0 + "'," +
                      "?,'" + dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + RemAmt + "," + 0 + ", ?,' ', '" + dtpChallan.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "'," + AmountLiteral(txtFreightVeh.Text) + ",'" + dtpChallan.Value.ToString("yyyy-MM-dd") + "') ";
                cmd.CommandText = SQL;
                // The third value is a narration built from the challan number and the unpadded
                // day, month and year joined by hyphens. A day of 5 therefore shows as "5", not
                // "05".
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text + " Dt. " + dtpChallan.Value.Day + "-" + dtpChallan.Value.Month + "-" + dtpChallan.Value.Year);
                cmd.ExecuteNonQuery();
            }
            else if (Convert.ToSingle(txtAdvancePaid.Text) > 0 || Convert.ToDecimal(txtVasuli.Text) == 0) 
            {
                // Reached when the pay mode is index 1 or the freight is not positive, provided an
                // advance was paid or the vasuli is zero. The freight amount itself is not tested
                // here, so a zero freight still writes these rows.
                RemAmt = Convert.ToSingle(txtFreightVeh.Text);
                AcTranType = "Freight Paid";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + LedCode + "',?, " +
                       "?,?,'" +
                       dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + RemAmt + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                cmd.ExecuteNonQuery();

                AcTranType = "Purchase (Booking)";
                RemAmt = Convert.ToSingle(txtFreightVeh.Text) - Convert.ToSingle(txtDeduction.Text) - Convert.ToSingle(txtTDS.Text);
                SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" +
                      AcTranType + "','" + LedCode + "',?, '" + 0 + "'," +
                      "?,'" + dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + RemAmt + "," + 0 + ", ?,' ', '" + dtpChallan.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "'," + AmountLiteral(txtFreightVeh.Text) + ",'" + dtpChallan.Value.ToString("yyyy-MM-dd") + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text + " Dt. " + dtpChallan.Value.Day + "-" + dtpChallan.Value.Month + "-" + dtpChallan.Value.Year);
                cmd.ExecuteNonQuery();
            }
          
            // Posting an advance needs both a positive amount and the setting string exactly equal
            // to "True". It credits the cash or bank ledger, posts the party row, and writes an
            // Adj Ref adjustment.
            if (Convert.ToSingle(txtAdvancePaid.Text) > 0 && GeneralClass.AdvanceFromBookingDirectPostingReqrd == "True")
            {
                AcTranType = "Paid Advance";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + CashBankCode + "',?, " +
                       "?,?,'" +
                       dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + AmountLiteral(txtAdvancePaid.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                cmd.ExecuteNonQuery();

                AcTranType = "Paid Advance";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + LedCode + "',?, " +
                       "?,?,'" +
                       dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," + AmountLiteral(txtAdvancePaid.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                cmd.ExecuteNonQuery();

                // Only for bank payments. AcTranType is still "Paid Advance" at this point,
                // because it is changed only after this insert.
                if (BankMode)
                {
                    // Records the advance as 'Cr' against CashBankCode. The two parameters are the
                    // challan number and the cheque number.
                    SQL = " Insert Into tBankReconciliation Values ('" + GeneralClass.CompID + "','" + GeneralClass.FnYrCode + "', '" + CashBankCode + "','" + AcTranType + "', ?,'" + dtpChallan.Value.ToString("yyyy-MM-dd") + "'," + AmountLiteral(txtAdvancePaid.Text) + ",'Cr', ?,'1900-01-01','')";
                    cmd.CommandText = SQL;
                    AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChequeNo.Text);
                    cmd.ExecuteNonQuery();
                }

                AcTranType = "Payment Ag. Booking";
                RemAmt = Convert.ToSingle(txtAdvancePaid.Text);
                // The amount settled is the advance, while the later amount column carries the
                // full freight, as in the other booking-payment adjustments.
                SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + LedCode + " ', ?, '" + 0 + "'," +
                       "?,'" + dtpChallan.Value.ToString("yyyy-MM-dd") + "',  " + 0 + "," + RemAmt + ",' ','Adj Ref','" + dtpChallan.Value.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "',  " + AmountLiteral(txtFreightVeh.Text) + ",'" + dtpChallan.Value.ToString("yyyy-MM-dd") + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text, txtChallanNo.Text);
                cmd.ExecuteNonQuery();
            }

            // Same three-row pattern as the advance above, but the cash-only amount always goes
            // through the cash ledger and no reconciliation row is written.
            if (Convert.ToSingle(txtAdvInCashOnly.Text) > 0 && GeneralClass.AdvanceFromBookingDirectPostingReqrd == "True")
            {
                AcTranType = "Paid Advance(Cash)";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + GeneralClass.CashSaleLedgerCode + "',?, " +
                       "?,?,'" +
                       dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + AmountLiteral(txtAdvInCashOnly.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                cmd.ExecuteNonQuery();

                AcTranType = "Paid Advance(Cash)";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + LedCode + "',?, " +
                       "?,?,'" +
                       dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ", " + 0 + "," + AmountLiteral(txtAdvInCashOnly.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                cmd.ExecuteNonQuery();

                AcTranType = "Payment Ag. Booking(Cash)";
                SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + LedCode + " ', ?, '" + 0 + "'," +
                       "?,'" + dtpChallan.Value.ToString("yyyy-MM-dd") + "',  " + 0 + "," + AmountLiteral(txtAdvInCashOnly.Text) + ",' ','Adj Ref','" + dtpChallan.Value.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "',  " + AmountLiteral(txtFreightVeh.Text) + ",'" + dtpChallan.Value.ToString("yyyy-MM-dd") + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text, txtChallanNo.Text);
                cmd.ExecuteNonQuery();

            }
            
            // Fuel advance under the same "True" setting. FuelPurFromLdgCode receives the first
            // row.
            if (Convert.ToSingle(txtFeul.Text) > 0 && GeneralClass.AdvanceFromBookingDirectPostingReqrd == "True") //Advance From Transport Booking
            {
                AcTranType = "Paid Advance(Other)";
                // The setting changes only the first row's type. The party row and the adjustment
                // keep their own types below.
                if (GeneralClass.TptFuelExpenseLedgerSeprately)
                    AcTranType = "Purchase(Fuel)";

                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + FuelPurFromLdgCode + "',?, " +
                       "?,?,'" +
                       dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + AmountLiteral(txtFeul.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                cmd.ExecuteNonQuery();

                AcTranType = "Paid Advance(Other)";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + LedCode + "',?, " +
                       "?,?,'" +
                       dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + 0 + "," + AmountLiteral(txtFeul.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                cmd.ExecuteNonQuery();

                AcTranType = "Payment Ag. Booking(Other)";
                SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + LedCode + " ', ?, '" + 0 + "'," +
                       "?,'" + dtpChallan.Value.ToString("yyyy-MM-dd") + "',  " + 0 + "," + AmountLiteral(txtFeul.Text) + ",' ','Adj Ref','" + dtpChallan.Value.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "',  " + AmountLiteral(txtFreightVeh.Text) + ",'" + dtpChallan.Value.ToString("yyyy-MM-dd") + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text, txtChallanNo.Text);
                cmd.ExecuteNonQuery();
            }

            // The freight purchase posting is skipped entirely when the checkbox is ticked.
            if (chbFromPurcchaseNotEffectInLedger.Checked == false)
            {
                // A null or blank freight-purchase ledger setting raises the exception below,
                // leaving every earlier insert pending in the transaction.
                if (GeneralClass.TptFreightLedgerPurchase != null && GeneralClass.TptFreightLedgerPurchase.Trim() != "")
                {
                    // Nothing is posted when all three hold: a positive vasuli, a pay mode text of
                    // exactly "To Pay", and the setting that makes no invoice necessary in vasuli
                    // mode.
                    if (Convert.ToDecimal(txtVasuli.Text) > 0 && cbPayMode.Text.Trim().Equals("To Pay") && GeneralClass.InVasuliModeInvoiceNotReqrd)
                    {

                    }
                    else
                    {
                        AcTranType = "Freight (Purchase)";
                        // A single row, with no party-side counterpart, carrying the freight in
                        // the second amount column. The date uses hyphens here, while most
                        // tPartyLedger rows use slashes.
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                               AcTranType + "','" + GeneralClass.TptFreightLedgerPurchase + "', ?" +
                               ", ?,?,'" +
                               dtpChallan.Value.ToString("yyyy-MM-dd") + "',  " + 0 + "," + 0 + ", " + 0 + "," + AmountLiteral(txtFreightVeh.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                        cmd.ExecuteNonQuery();
                    }
                }
                else throw new Exception("Do Settings of Freight Ledger (Purchase) in Transport Setting");
            }

            // Deduction pair: the deduction ledger gets the amount in the first amount column, and
            // the party gets it in the next.
            if (Convert.ToSingle(txtDeduction.Text) > 0)
            {
                AcTranType = "Deduction In Challan Issue";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + GeneralClass.TptDeductionLedgerForChallanIssue + "',?, " +
                       "?,?,'" +
                       dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + AmountLiteral(txtDeduction.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                cmd.ExecuteNonQuery();


                // AcTranType is not reassigned, so this party row shares the deduction type set
                // above.
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + LedCode + "',?, " +
                       "?,?,'" +
                       dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + 0 + ", " + AmountLiteral(txtDeduction.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                cmd.ExecuteNonQuery();
            }
           
            if (Convert.ToSingle(txtTDS.Text) > 0)
            {
                AcTranType = "TDS Deduction In Challan Issue";
                // The TDS ledger code comes from the dtTdsTax row whose TaxName equals the combo
                // text. First throws InvalidOperationException when no row matches.
                string strTdsLed = dtTdsTax.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTDS.Text).Select(d => d["Tax"].ToString()).First();
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + strTdsLed + "',?, " +
                       "?,?,'" +
                       dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + AmountLiteral(txtTDS.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                cmd.ExecuteNonQuery();


                // Party-side TDS row, reusing the type set above. It mirrors the amount into the
                // next column.
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" +
                       AcTranType + "','" + LedCode + "',?, " +
                       "?,?,'" +
                       dtpChallan.Value.ToString("yyyy/MM/dd") + "'," + 0 + "," + 0 + ",  " + 0 + ", " + AmountLiteral(txtTDS.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                AddChallanParameters(cmd, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim());
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Convert.ToDecimal parses with the current culture, and the invariant output always uses
        /// '.' as the decimal separator, for example "1250.5" stays "1250.5". Empty or non-numeric
        /// text throws FormatException, and a null string gives "0".
        /// </summary>
        private static string AmountLiteral(string text)
        {
            return Convert.ToDecimal(text).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The clear is needed because the same command is reused: stale values would otherwise
        /// shift every position. Each value is added under the name "?" in call order. The count
        /// must match the markers in CommandText: three for ledger rows and for the freight
        /// adjustment rows, and two for the other adjustment and reconciliation rows.
        /// </summary>
        private static void AddChallanParameters(OleDbCommand cmd, params string[] values)
        {
            cmd.Parameters.Clear();
            foreach (string value in values)
                cmd.Parameters.AddWithValue("?", value);
        }
        #endregion

    }
}
