/*
 * Saves a new docket booking of type OTHER from the form's controls into the database, inside one
 * OleDb transaction on the shared connection GeneralClass.con. SAVE asks the user to confirm,
 * checks the save right for this form and turns combo-box texts into codes. It then inserts the
 * docket and its LR detail row. When the first type is selected, it also writes a document challan
 * and its detail row, marks the docket as challaned and calls SaveVehLedgers for the ledger
 * postings. The transaction is held in the field OlTrSave so that SaveVehLedgers can enlist its
 * own command in it; that method must therefore run after BeginTransaction and before Commit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;

using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace DRATAVIO
{
    public partial class frmTptBookingDocketOther : Form, ICommon
    {
        /// <summary>
        /// Errors raised before the transaction opens, such as a denied right or an unmatched combo
        /// text, reach the outer catch and only show a message, because nothing has been written
        /// yet.
        /// </summary>
        public void SAVE()
        {
            try
            {
                // StatusCheck true means the form is in modify mode, where this path refuses to
                // insert and raises the message that the outer catch shows.
                if (StatusCheck == false)
                {
                    DialogResult dlgResult = MessageBox.Show("Are you sure to Save Booking ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dlgResult == DialogResult.Yes)
                    {
                        // The user name is trimmed and upper-cased before the comparison, so "
                        // admin " also skips the rights check.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single throws when the rights table has no row, or more than one
                            // row, for this form's Name; that ends the save through the outer
                            // catch, just as a false OpSave does.
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();

                            if (Convert.ToBoolean(dr["OpSave"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // First throws if the combo text matches no row, so an empty or typed-in
                        // unit, category or cash/bank name stops the save here, before any write.
                        UnitCode = dtUnits.AsEnumerable().Where(r => r["Unit"].ToString() == cbUnit.Text)
                                                                        .Select(d => d["UntCode"].ToString())
                                                                        .First();

                        CatCode = dtCategorys.AsEnumerable().Where(r => r["Category"].ToString() == cbCategory.Text)
                                                                        .Select(d => d["CatCode"].ToString())
                                                                        .First();

                        CashBankCode = dtCashBank.AsEnumerable().Where(r => r["Party"].ToString() == cbCashBank.Text)
                                                                        .Select(d => d["LdgCode"].ToString())
                                                                        .First();

                        try
                        {
                            // Unlike the three lookups above, the phone directory entry is
                            // optional: when nothing matches, PHDCode is left empty instead of the
                            // save being aborted.
                            PHDCode = dtPhoneDir.AsEnumerable().Where(r => r["PhdName"].ToString() == cbPhoneDirectory.Text)
                                                                            .Select(d => d["PHDCode"].ToString())
                                                                            .First();
                        }
                        catch (Exception)
                        {
                            PHDCode = "";
                        }
                        
                        // VehicleLedgerShowReqrd is compared as the string "False". In every other
                        // case Vcode keeps whatever value the form already holds.
                        if (cbType.SelectedIndex == 0 && GeneralClass.VehicleLedgerShowReqrd == "False")
                        {
                            // Quotes in the vehicle name are doubled so that the text can sit
                            // inside the string literal of the lookup query.
                            Vcode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + cbVehicle.Text.Replace("'", "''") + "' ", "mLedger");
                        }
                        
                        // Both run before the transaction is opened, so any exception they raise
                        // leaves the database untouched.
                        ValidationCheck();
                        AutoRound();

                        int VehFlag = 0;

                        if (chkCCAttached.Checked)
                            VehFlag = 1;

                        // committed records whether Commit has succeeded. The catch below uses it
                        // to tell a failed save, which it rolls back, from a failure in the
                        // message box or RefreshForm after the data is already stored.
                        bool committed = false;
                        OlTrSave = null;
                        // Kept in a field rather than a local so that SaveVehLedgers, which builds
                        // its own command, can attach that command to this same transaction.
                        OlTrSave = GeneralClass.con.BeginTransaction();

                        try
                        {
                            // One command is reused for every statement; each step sets
                            // CommandText and reloads the parameters through AddParams before
                            // executing.
                            OleDbCommand cmd = new OleDbCommand();
                            cmd.Connection = GeneralClass.con;
                            cmd.Transaction = OlTrSave;

                            // The inserts name their columns; the order of the ? markers and
                            // literals follows that list. The literal zeros, blanks and 1900-01-01
                            // dates fill columns this form does not set, and the last column marks
                            // the docket as OTHER.
                            SQL = "" +
                            " Insert into tptBookingDocket (CompId, FnYrCode, DocBookingNo, DocBookingDate, DocLrNo, DocLrDate, DocParty, DocFromStn, DocToStn, DocPartyBillNo, DocPartyBillDate, DocDeleveryMode, DocPayMode, DocConsignee, DocConsignor, DocCatCode, DocNoOfCase, DocBillingOn, DocActualWeight, DocChargedWeight, DocUntCode, DocRate, DocFreight, DocHamali, DocLocal, DocLrCharges, DocDoorDeleveryCharge, DocPackAndForw, DocCOD, DocTotalAmount, DocTaxCode, DocTax, DocGrandTotal, DocChallan, DocInvoice, DocDelevery, DocDeleveryDoneBy, DocOther1, DocOther2, DocOther3, DocDeleveryDate, DocInvoiceNo, DocPartyRefNo, DocPartyBillValue, DocChallanNo, DocType, DocArrivalDate, DocUnloadingDate, DocRemarks, DocServiceTaxPaidBy, DocRemark1, DocRemark2, DocCCAttached, DocPHD, DocCancel, DocSuppleInvGen, DocSuppleInvNo, DocVehRate, DocAdvParty, DocBookType) Values(?,?,?, ?," +
                            "?,?,?, ?," +
                            " ?,?,?,?, ?," +
                            "?,?,?,?,?,  ?, ?, ?,?,?,?,  ?,?,?,?,?,  ?,?,?,?," + 0 + "," + 0 + "," + 0 + ",  " + 0 + ", " + 0 + ", " + 0 + ", " + 0 + ",?,' ',?,  ?,?,?,'1900-01-01','1900-01-01',' ', ?" +
                            ",?,?," + VehFlag + ",?," + "0" + ",   " + "0" + ", '' ,?, ?,'OTHER')";
                            
                            cmd.CommandText = SQL;
                            // OleDb binds the ? markers by position, so these 44 values must stay
                            // in the same order as the markers in the statement. Text-box contents
                            // are passed as strings.
                            AddParams(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, cbBookingNo.Text, dtpBookingDate.Value.ToString("yyyy-MM-dd"),
                                txtGRNo.Text, dtpGRDate.Value.ToString("yyyy-MM-dd"), CodeParty, FromStnCode,
                                ToStnCode, txtBillNo.Text, dtpBillDate.Value.ToString("yyyy-MM-dd"), cbDeliveryMode.Text, cbPayMode.Text,
                                ConsigneeCode, ConsignorCode, CatCode, txtNoOfCase.Text, cbBillingOn.Text, txtActualWeight.Text, txtChargedWeight.Text, UnitCode, txtRate.Text, txtFreight.Text, txtHamali.Text, txtLocal.Text, txtLrCharges.Text, txtDoorDelivery.Text, txtPackAndForwrd.Text, txtCod.Text, txtTotal.Text, TaxCode, txtTax.Text, txtGrandTotal.Text,
                                dtpDelevery.Value.ToString("yyyy-MM-dd"), txtPartyRefNo.Text, txtPartyBillValue.Text, txtChallanNo.Text, cbType.Text, cbServiceTaxPaidBy.Text,
                                txtRemark1.Text, txtRemark2.Text, PHDCode, txtVehicleRate.Text, txtAdvancePartyToBeDebit.Text);
                            cmd.ExecuteNonQuery();
                            
                            // No column list is given, so the eleven values must follow the
                            // table's own column order. Nine are bound, and the seventh and eighth
                            // are literals.
                            SQL = " Insert Into tptLRdetail Values (?,?,?, ?, ?,?,'','" + 1 + "',?,?,?) ";
                            cmd.CommandText = SQL;
                            AddParams(cmd, GeneralClass.CompID, txtGRNo.Text.Trim(), dtpGRDate.Value.ToString("yyyy/MM/dd"), CodeParty, cbBookingNo.Text, txtGrandTotal.Text, ToStnCode, Vcode, GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                            // Document Challan

                            if (cbType.SelectedIndex == 0)
                            {
                                // The three pay-mode variants bind the same 20 values. They differ
                                // only in which of tSchTotToPay, tSchTotPaid and tSchTotToBB
                                // receives the grand total; the other two get a literal 0.
                                if (cbPayMode.SelectedIndex == 0)
                                {
                                    // Index 0: the sixteenth value, txtGrandTotal, lands in
                                    // tSchTotToBB, while tSchTotToPay and tSchTotPaid are fixed at
                                    // 0.
                                    SQL = " Insert into tptDocChallan (CompId, FnYrCode, tSchSno, tSchChallanNo, tSchChallanDate, tSchLdgCode, tSchVehCode, tSchGrandTotal, tSchRemarks, tSchRoadPermit, tSchTotalCase, tSchTotalWeight, tSchFreightVeh, tSchAdvanceVeh, tSchChequeNo, tSchChequeDate, tSchBrokCode, tSchTotToPay, tSchTotPaid, tSchTotToBB, tSchVasuli, tSchFromStn, tSchToStn, tSchVehBalanceMode, tSchCancel, tSchLoadingSlipNo, tSchChallanType, tSchExpecDelv) Values(?,?,?,?, ?,?,?,?,'', ' ',?,?,?, ?, ?,?,?," + "0" + "," + "0" + ",  ?,?,?,?,'ToBePaid' ," + "0" + ",'','',?) "; 
                                    AddParams(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, txtSno.Text, txtChallanNo.Text, dtpChallan.Value.ToString("yyyy-MM-dd"), ConsigneeCode, Vcode, txtGrandTotal.Text, txtNoOfCase.Text, txtChargedWeight.Text, txtFreightVeh.Text, txtAdvancePaid.Text, txtChequeNo.Text, dtpCheque.Value.ToString("yyyy-MM-dd"), BrokCode, txtGrandTotal.Text, txtVasuli.Text, FromStnCode, ToStnCode, dtpDelevery.Value.ToString("yyyy-MM-dd"));
                                }
                                else if (cbPayMode.SelectedIndex == 1)
                                {
                                    // Index 1: the grand total goes to tSchTotToPay. This is also
                                    // the pay mode that SaveVehLedgers treats separately when
                                    // posting freight.
                                    SQL = " Insert into tptDocChallan (CompId, FnYrCode, tSchSno, tSchChallanNo, tSchChallanDate, tSchLdgCode, tSchVehCode, tSchGrandTotal, tSchRemarks, tSchRoadPermit, tSchTotalCase, tSchTotalWeight, tSchFreightVeh, tSchAdvanceVeh, tSchChequeNo, tSchChequeDate, tSchBrokCode, tSchTotToPay, tSchTotPaid, tSchTotToBB, tSchVasuli, tSchFromStn, tSchToStn, tSchVehBalanceMode, tSchCancel, tSchLoadingSlipNo, tSchChallanType, tSchExpecDelv) Values(?,?,?,?, ?,?,?,?,'', ' ',?,?,?, ?, ?,?,?,?,  " + "0" + "," + "0" + ",?,?,?,'ToBePaid'," + "0" + ",'','',?) ";
                                    AddParams(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, txtSno.Text, txtChallanNo.Text, dtpChallan.Value.ToString("yyyy-MM-dd"), ConsigneeCode, Vcode, txtGrandTotal.Text, txtNoOfCase.Text, txtChargedWeight.Text, txtFreightVeh.Text, txtAdvancePaid.Text, txtChequeNo.Text, dtpCheque.Value.ToString("yyyy-MM-dd"), BrokCode, txtGrandTotal.Text, txtVasuli.Text, FromStnCode, ToStnCode, dtpDelevery.Value.ToString("yyyy-MM-dd"));
                                }
                                else if (cbPayMode.SelectedIndex == 2)
                                {
                                    // Index 2: the grand total goes to tSchTotPaid, with the other
                                    // two totals fixed at 0.
                                    SQL = " Insert into tptDocChallan (CompId, FnYrCode, tSchSno, tSchChallanNo, tSchChallanDate, tSchLdgCode, tSchVehCode, tSchGrandTotal, tSchRemarks, tSchRoadPermit, tSchTotalCase, tSchTotalWeight, tSchFreightVeh, tSchAdvanceVeh, tSchChequeNo, tSchChequeDate, tSchBrokCode, tSchTotToPay, tSchTotPaid, tSchTotToBB, tSchVasuli, tSchFromStn, tSchToStn, tSchVehBalanceMode, tSchCancel, tSchLoadingSlipNo, tSchChallanType, tSchExpecDelv) Values(?,?,?,?, ?,?,?,?,'', ' ',?,?,?, ?, ?,?,?," + "0" + ",?,  " + "0" + ",?,?,?,'ToBePaid'," + "0" + " ,'','',?) ";
                                    AddParams(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, txtSno.Text, txtChallanNo.Text, dtpChallan.Value.ToString("yyyy-MM-dd"), ConsigneeCode, Vcode, txtGrandTotal.Text, txtNoOfCase.Text, txtChargedWeight.Text, txtFreightVeh.Text, txtAdvancePaid.Text, txtChequeNo.Text, dtpCheque.Value.ToString("yyyy-MM-dd"), BrokCode, txtGrandTotal.Text, txtVasuli.Text, FromStnCode, ToStnCode, dtpDelevery.Value.ToString("yyyy-MM-dd"));
                                }

                                // The statement and its parameters are chosen inside the branches
                                // above but are assigned and executed here, once.
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                // Links the challan number to the LR number, with the grand total
                                // as the line amount.
                                SQL = " Insert Into tptDocChallanDetails (CompId, FnYrCode, tSchChallanNo, tSchLrNo, tSchAmount, tSchRemarks) Values(?,?,?, ?,?,' ') ";
                                cmd.CommandText = SQL;
                                AddParams(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, txtChallanNo.Text, txtGRNo.Text, txtGrandTotal.Text);
                                cmd.ExecuteNonQuery();

                                // The docket was inserted with DocChallan 0. This sets it to 1 for
                                // the same LR number, company and financial year, inside the same
                                // transaction, so both changes are kept or neither is.
                                SQL = " Update tptBookingDocket Set DocChallan=1 Where DocLrNo=? and CompId=? " +
                                    " and  FnYrCode=? ";
                                cmd.CommandText = SQL;
                                AddParams(cmd, txtGRNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                cmd.ExecuteNonQuery();

                                // The ledger postings run before Commit, so a failure in any of
                                // them rolls back the docket, LR detail and challan rows as well.
                                SaveVehLedgers();
                                OlTrSave.Commit();
                                committed = true;
                            }
                            else
                            {
                                // When a type other than the first is chosen, only the docket and
                                // LR detail rows are committed; no challan or ledger rows are
                                // written.
                                OlTrSave.Commit();
                                committed = true;
                            }
                            MessageBox.Show("Docket Booking Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            RefreshForm();
                        }
                        catch (Exception ex)
                        {
                            // Rolling back after a successful Commit would itself fail, so a late
                            // error is reported as a warning and the form is still cleared.
                            if (committed)
                            {
                                MessageBox.Show("Docket Booking Saved, but a later step failed \n\n" + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                RefreshForm();
                            }
                            else
                            {
                                MessageBox.Show("ERROR in SAVE \n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // The error is shown before Rollback runs. If Rollback itself
                                // throws, the outer catch shows that message too.
                                OlTrSave.Rollback();
                            }
                        }
                    }
                }
                else
                    throw new Exception("Running in Modify Mode");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SavePartyLedgers()
        {
        }

        /// <summary>
        /// Clears the command's parameters and adds one per value in call order, all named "?",
        /// because OleDb matches them to the ? markers by position rather than by name. Null values
        /// are replaced by an empty string, so every parameter carries a value.
        /// </summary>
        private void AddParams(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? "");
        }

        /// <summary>
        /// Posts ledger rows for the challan to tPartyLedger and tParLedgBillAdjust through a
        /// command enlisted in OlTrSave. It relies on SAVE having opened that transaction and
        /// commits nothing itself. The field AcTranType is set before each group and passed as the
        /// second value of every row.
        /// </summary>
        private void SaveVehLedgers()
        {
            // Add Ledger Entry For Doc Challan Here

            float CreditAmt = 0;
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            string ledgerCode = "";

            // Rows are posted against the vehicle code when LedgerMaintainOf is "Vehicle" and
            // against BrokCode otherwise. The only exception is the cash/bank Paid Advance row
            // below, which uses CashBankCode.
            if (GeneralClass.LedgerMaintainOf == "Vehicle")
                ledgerCode = Vcode;
            else
                ledgerCode = BrokCode;

            // Vasuli
            if (GeneralClass.TptVasuliReqrd == "True" && Convert.ToSingle(txtVasuli.Text) > 0)
            {
                // This group runs only when TptVasuliReqrd is the string "True", and the && keeps
                // txtVasuli from being parsed otherwise. When the flag is set, a blank or
                // non-numeric entry makes Convert.ToSingle throw, and the whole save is rolled
                // back.
                AcTranType = "Vasuli";
                // In this tPartyLedger row the amount sits in the eleventh value. The Freight Paid
                // rows and the cash/bank Paid Advance row put it in the tenth instead, with the
                // other slot fixed at 0.
                SQL = " Insert into tPartyLedger values (?,?,?,?, ?," +
                "?,?," + 0 + "," + 0 + ",  " + 0 + ",?,?) ";
                cmd.CommandText = SQL;
                AddParams(cmd, GeneralClass.CompID, AcTranType, ledgerCode, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), dtpChallan.Value.ToString("yyyy/MM/dd"), txtVasuli.Text, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Insert into tParLedgBillAdjust values (?,?,?,"
                + " ?, '" + 0 + "',?,?,  " + 0 + ",?,' ','Adj Ref',?,?,  ?,?) ";
                cmd.CommandText = SQL;
                AddParams(cmd, GeneralClass.CompID, AcTranType, ledgerCode + " ", txtChallanNo.Text, txtChallanNo.Text, dtpChallan.Value.ToString("yyyy-MM-dd"), txtVasuli.Text, dtpChallan.Value.ToString("yyyy-MM-dd"), GeneralClass.FnYrCode, txtVasuli.Text, dtpChallan.Value.ToString("yyyy-MM-dd"));
                cmd.ExecuteNonQuery();
            }
            // Freight            
            if (cbPayMode.SelectedIndex != 1)
            {
                // For any pay mode other than index 1, the freight is posted every time, even when
                // it is zero.
                AcTranType = "Freight Paid";

                SQL = " Insert into tPartyLedger values (?,?,?,?, ?," +
                "?,?," + 0 + "," + 0 + ", ?," + 0 + ",?) ";
                cmd.CommandText = SQL;
                AddParams(cmd, GeneralClass.CompID, AcTranType, ledgerCode, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), dtpChallan.Value.ToString("yyyy/MM/dd"), txtFreightVeh.Text, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                AcTranType = "Purchase (Booking)";
                // CreditAmt is written into the statement as a literal, and the same freight text
                // is also bound as the tenth parameter.
                CreditAmt = Convert.ToSingle(txtFreightVeh.Text);

                // Sales Challan [AS SalesBill] ......               

                SQL = " Insert into tParLedgBillAdjust values (?,?,?,"
                + " ?, '" + 0 + "',?,?,  " + CreditAmt + "," + 0
                + ", ?,' ', ?,?,"
                + "?,?) ";
                cmd.CommandText = SQL;
                // The seventh value is a narration built from the challan number and date. Day and
                // month are plain integers, so challan C12 on day 5 of month 3 reads "C12 Dt.
                // 5-3-" followed by the four-digit year, with no leading zeros.
                AddParams(cmd, GeneralClass.CompID, AcTranType, ledgerCode, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), dtpChallan.Value.ToString("yyyy/MM/dd"),
                    txtChallanNo.Text + " Dt. " + dtpChallan.Value.Day + "-" + dtpChallan.Value.Month + "-" + dtpChallan.Value.Year, dtpChallan.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode,
                    txtFreightVeh.Text, dtpChallan.Value.ToString("yyyy-MM-dd"));
                cmd.ExecuteNonQuery();
            }
            else
            {
                // For pay mode index 1, the same Freight Paid and Purchase (Booking) pair is
                // posted only when an advance was paid. Even then, the amounts written are the
                // vehicle freight, not the advance.
                if (Convert.ToSingle(txtAdvancePaid.Text) > 0)
                {
                    AcTranType = "Freight Paid";

                    SQL = " Insert into tPartyLedger values (?,?,?,?, ?," +
                    "?,?," + 0 + "," + 0 + ", ?," + 0 + ",?) ";
                    cmd.CommandText = SQL;
                    AddParams(cmd, GeneralClass.CompID, AcTranType, ledgerCode, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), dtpChallan.Value.ToString("yyyy/MM/dd"), txtFreightVeh.Text, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();

                    AcTranType = "Purchase (Booking)";
                    CreditAmt = Convert.ToSingle(txtFreightVeh.Text);

                    // Sales Challan [AS SalesBill] ......               

                    SQL = " Insert into tParLedgBillAdjust values (?,?,?,"
                    + " ?, '" + 0 + "',?,?,  " + CreditAmt + "," + 0
                    + ", ?,' ', ?,?,"
                    + "?,?) ";
                    cmd.CommandText = SQL;
                    AddParams(cmd, GeneralClass.CompID, AcTranType, ledgerCode, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), dtpChallan.Value.ToString("yyyy/MM/dd"),
                        txtChallanNo.Text + " Dt. " + dtpChallan.Value.Day + "-" + dtpChallan.Value.Month + "-" + dtpChallan.Value.Year, dtpChallan.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode,
                        txtFreightVeh.Text, dtpChallan.Value.ToString("yyyy-MM-dd"));
                    cmd.ExecuteNonQuery();
                }
            }

            // Payment
            if (Convert.ToSingle(txtAdvancePaid.Text) > 0 && GeneralClass.AdvanceFromBookingDirectPostingReqrd == "True")
            {
                // The check on txtAdvancePaid is evaluated before the posting flag, so the advance
                // must parse even when direct posting is off. The advance is then posted twice
                // under Paid Advance.
                AcTranType = "Paid Advance";
                SQL = " Insert into tPartyLedger values (?,?,?,?, ?," +
                "?,?," + 0 + "," + 0 + ", ?," + 0 + ",?) ";
                cmd.CommandText = SQL;
                AddParams(cmd, GeneralClass.CompID, AcTranType, CashBankCode, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), dtpChallan.Value.ToString("yyyy/MM/dd"), txtAdvancePaid.Text, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // This second row books the same advance against the vehicle or broker ledger. Its
                // amount is in the eleventh value, whereas the cash/bank row above used the tenth.
                SQL = " Insert into tPartyLedger values (?,?,?,?, ?," +
                "?,?," + 0 + "," + 0 + ", " +  0 + ",?,?) ";
                cmd.CommandText = SQL;
                AddParams(cmd, GeneralClass.CompID, AcTranType, ledgerCode, txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), txtChallanNo.Text.Trim(), dtpChallan.Value.ToString("yyyy/MM/dd"), txtAdvancePaid.Text, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                AcTranType = "Payment Ag. Booking";
                // The adjustment row carries the advance as its literal credit. It sits in the
                // column after the one that Purchase (Booking) rows fill with the freight, while
                // txtFreightVeh is still bound as a later value.
                CreditAmt = Convert.ToSingle(txtAdvancePaid.Text);

                SQL = " Insert into tParLedgBillAdjust values (?,?,?,"
                    + " ?, '" + 0 + "',?,?,  " + 0 + "," + CreditAmt + ",' ','Adj Ref',?" 
                    + ",?,  ?,?) ";
                cmd.CommandText = SQL;
                AddParams(cmd, GeneralClass.CompID, AcTranType, ledgerCode + " ", txtChallanNo.Text, txtChallanNo.Text, dtpChallan.Value.ToString("yyyy-MM-dd"), dtpChallan.Value.ToString("yyyy-MM-dd"),
                    GeneralClass.FnYrCode, txtFreightVeh.Text, dtpChallan.Value.ToString("yyyy-MM-dd"));
                cmd.ExecuteNonQuery();
            }
        }
    }
}
