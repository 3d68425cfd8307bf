/*
 * Lets the booking docket form modify and delete an existing booking, and also handles close,
 * list, print and some keyboard input on the from-station box. MODIFY and DELETE pass the same
 * gates in order: StatusCheck must be true, the user must answer Yes, and any user other than
 * ADMIN needs the matching flag in their row of the assigned-authority table. Each then runs all
 * its writes in one transaction on the shared connection, kept in OlTrSave so that
 * ModifyVehLedgers and SaveVehLedgers join the same transaction. MODIFY turns combo box texts into
 * codes from cached DataTables and updates the docket and LR detail. For type index 0 it then
 * rewrites the challan and the vehicle ledgers; for other types it only moves the challan total by
 * the change in grand total. PRINT either opens a preview form or prints labelled copies through a
 * Crystal report.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmTptBookingDocketOther : Form, ICommon
    {
        /// <summary>
        /// Errors raised before BeginTransaction (permission, code lookups, validation) reach the
        /// outer catch, so nothing has been written and there is nothing to roll back. Errors
        /// raised after it reach the inner catch, which rolls back every statement run so far.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                // When StatusCheck is false the else branch throws "Running in Save Mode", and the
                // outer catch shows that text as a warning.
                if (StatusCheck)
                {
                    DialogResult MyDialog;
                    MyDialog = MessageBox.Show("Are you sure to Modify Booking ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (MyDialog == DialogResult.Yes)
                    {
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single() throws if this form's Name has no row, or more than one
                            // row, in the user's assigned authorities. That blocks the user just
                            // as a false OpModify flag would.
                            DataRow authdr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == Name).Single();
                            if (Convert.ToBoolean(authdr["OpModify"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // First() throws when the combo text matches no row, so unit, category and
                        // cash/bank are required before any write starts. If names repeat, the
                        // code from the first matching row is used.
                        UnitCode = dtUnits.AsEnumerable().Where(r => r["Unit"].ToString() == cbUnit.Text).Select(d => d["UntCode"].ToString()).First();
                        CatCode = dtCategorys.AsEnumerable().Where(r => r["Category"].ToString() == cbCategory.Text).Select(d => d["CatCode"].ToString()).First();
                        CashBankCode = dtCashBank.AsEnumerable().Where(r => r["Party"].ToString() == cbCashBank.Text).Select(d => d["LdgCode"].ToString()).First();
                        // The phone directory is optional: when no row matches, First() throws and
                        // the catch leaves PHDCode as an empty string instead of aborting.
                        try
                        {
                            PHDCode = dtPhoneDir.AsEnumerable().Where(r => r["PhdName"].ToString() == cbPhoneDirectory.Text).Select(d => d["PHDCode"].ToString()).First();
                        }
                        catch (Exception)
                        {
                            PHDCode = "";                            
                        }

                        // Both calls run before the transaction, so an exception from either is
                        // shown by the outer catch while the database is still unchanged.
                        ValidationCheck();
                        AutoRound();
                        int tmpCCAttached = 0;
                        // The checkbox is stored as 1 or 0 in DocCCAttached.
                        if (chkCCAttached.Checked == true) tmpCCAttached = 1;

                        // The challan number is read outside the transaction, using the GR number
                        // as it now stands in txtGRNo. It is used only in the non-zero type branch
                        // to find the challan whose total must be adjusted.
                        string OldChNo = GeneralClass.FindCode("Select tSchChallanNo from tptDocChallanDetails Where tSchLrNo='" + txtGRNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ", "tptDocChallanDetails");

                        OlTrSave = null;
                        // The transaction goes in a field rather than a local so that
                        // ModifyVehLedgers and SaveVehLedgers can give their own commands the same
                        // transaction. OleDb requires every command on a connection with a pending
                        // transaction to carry that transaction.
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        try
                        {                            
                            OleDbCommand cmd = new OleDbCommand();
                            cmd.Connection = GeneralClass.con;
                            cmd.Transaction = OlTrSave;

                            // OleDb binds "?" placeholders by position, not by name. The 40 SET
                            // values and the 3 WHERE keys must therefore be added in exactly this
                            // order, 43 parameters in all. Dates go in as yyyy-MM-dd strings.
                            SQL = " Update tptBookingDocket Set DocBookingDate=?, DocLrNo=?, DocLrDate=?, DocParty=?, DocFromStn=?,  DocToStn=?, DocPartyBillNo=?, DocPartyBillDate=?, DocDeleveryMode=?, DocPayMode=?, DocConsignee=?, DocConsignor=?, DocCatCode=?, DocNoOfCase=?, DocBillingOn=?, DocActualWeight=?, DocChargedWeight=?, DocUntCode=?, DocRate=?, DocFreight=?, DocHamali=?,DocLocal=?, DocLrCharges=?, DocDoorDeleveryCharge=?, DocPackAndForw=?, DocCOD=?, DocTotalAmount=?, DocTaxCode=?, DocTax=?, DocGrandTotal=?, DocPartyRefNo=?, DocPartyBillValue=?,  DocDeleveryDate=?, DocServiceTaxPaidBy=?,  DocRemark1=?, DocRemark2=?, DocCCAttached=?, DocPHD=?,  DocVehRate=? , DocAdvParty=?  Where DocBookingNo=? and CompId=? and FnYrCode=? ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", dtpBookingDate.Value.ToString("yyyy-MM-dd"));
                            cmd.Parameters.AddWithValue("?", txtGRNo.Text);
                            cmd.Parameters.AddWithValue("?", dtpGRDate.Value.ToString("yyyy-MM-dd"));
                            cmd.Parameters.AddWithValue("?", CodeParty);
                            cmd.Parameters.AddWithValue("?", FromStnCode);
                            cmd.Parameters.AddWithValue("?", ToStnCode);
                            cmd.Parameters.AddWithValue("?", txtBillNo.Text);
                            cmd.Parameters.AddWithValue("?", dtpBillDate.Value.ToString("yyyy-MM-dd"));
                            cmd.Parameters.AddWithValue("?", cbDeliveryMode.Text);
                            cmd.Parameters.AddWithValue("?", cbPayMode.Text);
                            cmd.Parameters.AddWithValue("?", ConsigneeCode);
                            cmd.Parameters.AddWithValue("?", ConsignorCode);
                            cmd.Parameters.AddWithValue("?", CatCode);
                            cmd.Parameters.AddWithValue("?", txtNoOfCase.Text);
                            cmd.Parameters.AddWithValue("?", cbBillingOn.Text);
                            cmd.Parameters.AddWithValue("?", txtActualWeight.Text);
                            cmd.Parameters.AddWithValue("?", txtChargedWeight.Text);
                            cmd.Parameters.AddWithValue("?", UnitCode);
                            cmd.Parameters.AddWithValue("?", txtRate.Text);
                            cmd.Parameters.AddWithValue("?", txtFreight.Text);
                            cmd.Parameters.AddWithValue("?", txtHamali.Text);
                            cmd.Parameters.AddWithValue("?", txtLocal.Text);
                            cmd.Parameters.AddWithValue("?", txtLrCharges.Text);
                            cmd.Parameters.AddWithValue("?", txtDoorDelivery.Text);
                            cmd.Parameters.AddWithValue("?", txtPackAndForwrd.Text);
                            cmd.Parameters.AddWithValue("?", txtCod.Text);
                            cmd.Parameters.AddWithValue("?", txtTotal.Text);
                            cmd.Parameters.AddWithValue("?", TaxCode);
                            cmd.Parameters.AddWithValue("?", txtTax.Text);
                            cmd.Parameters.AddWithValue("?", txtGrandTotal.Text);
                            cmd.Parameters.AddWithValue("?", txtPartyRefNo.Text);
                            cmd.Parameters.AddWithValue("?", txtPartyBillValue.Text);
                            cmd.Parameters.AddWithValue("?", dtpDelevery.Value.ToString("yyyy-MM-dd"));
                            cmd.Parameters.AddWithValue("?", cbServiceTaxPaidBy.Text);
                            cmd.Parameters.AddWithValue("?", txtRemark1.Text);
                            cmd.Parameters.AddWithValue("?", txtRemark2.Text);
                            cmd.Parameters.AddWithValue("?", tmpCCAttached);
                            cmd.Parameters.AddWithValue("?", PHDCode);
                            cmd.Parameters.AddWithValue("?", txtVehicleRate.Text);
                            cmd.Parameters.AddWithValue("?", txtAdvancePartyToBeDebit.Text);
                            // The WHERE keys are booking number, company and financial year, so
                            // only this company's row for the current year is changed.
                            cmd.Parameters.AddWithValue("?", cbBookingNo.Text);
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();


                            string StrPartyCode = "";
                            if (cbPayMode.SelectedIndex == 1)
                                StrPartyCode = ConsigneeCode;
                            else
                                StrPartyCode = CodeParty;


                            // The LR detail row is found by booking number and also re-saves that
                            // same number. Its LRAmount takes the docket's grand total, and the
                            // vehicle code comes from Vcode.
                            SQL = " Update tptLRdetail Set LRNo=?, LRDate=?, Party=?, BookingNo=?, LRAmount=?, ToStnCode=?, VehCode=?  Where BookingNo=? and CompId=? and FnYrCode=? ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", txtGRNo.Text.Trim());
                            cmd.Parameters.AddWithValue("?", dtpGRDate.Value.ToString("yyyy/MM/dd"));
                            cmd.Parameters.AddWithValue("?", CodeParty);
                            cmd.Parameters.AddWithValue("?", cbBookingNo.Text);
                            cmd.Parameters.AddWithValue("?", txtGrandTotal.Text);
                            cmd.Parameters.AddWithValue("?", ToStnCode);
                            cmd.Parameters.AddWithValue("?", Vcode);
                            cmd.Parameters.AddWithValue("?", cbBookingNo.Text);
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();



                            // Type index 0 rewrites the challan header, its detail rows and the
                            // vehicle ledgers from the form's challan fields. Every other type
                            // leaves the challan as it is and only shifts its amounts to match the
                            // new grand total.
                            if (cbType.SelectedIndex == 0)
                            {
                                // Pay mode picks which of the three total columns gets the grand
                                // total; the other two are set to literal 0. Index 0 fills
                                // tSchTotToBB, index 1 fills tSchTotToPay, and any other index
                                // fills tSchTotPaid.
                                if (cbPayMode.SelectedIndex == 0)
                                {
                                    SQL = " Update tptDocChallan Set tSchChallanDate=?, tSchLdgCode=?, tSchVehCode=?, tSchGrandTotal=?, tSchTotalCase= ?, tSchTotalWeight=?, tSchFreightVeh=?, tSchAdvanceVeh= ?,   tSchChequeNo=?, tSchChequeDate=? , tSchBrokCode=?, tSchVasuli=? , tSchTotToPay=0,  tSchTotPaid=0, tSchTotToBB=? , tSchFromStn=?,tSchToStn=?  Where tSchChallanNo=? and CompId=? and FnYrCode=? ";
                                }
                                else if (cbPayMode.SelectedIndex == 1)
                                {
                                    SQL = " Update tptDocChallan Set tSchChallanDate=?, tSchLdgCode=?, tSchVehCode=?, tSchGrandTotal=?, tSchTotalCase= ?, tSchTotalWeight=?, tSchFreightVeh=?, tSchAdvanceVeh= ?,   tSchChequeNo=?, tSchChequeDate=? , tSchBrokCode=?, tSchVasuli=? , tSchTotToPay=?,  tSchTotPaid=0, tSchTotToBB=0 , tSchFromStn=?,tSchToStn=?  Where tSchChallanNo=? and CompId=? and FnYrCode=? ";
                                }
                                else
                                {
                                    SQL = " Update tptDocChallan Set tSchChallanDate=?, tSchLdgCode=?, tSchVehCode=?, tSchGrandTotal=?, tSchTotalCase= ?, tSchTotalWeight=?, tSchFreightVeh=?, tSchAdvanceVeh= ?,   tSchChequeNo=?, tSchChequeDate=? , tSchBrokCode=?, tSchVasuli=? , tSchTotToPay=0,  tSchTotPaid=?, tSchTotToBB=0 , tSchFromStn=?,tSchToStn=?  Where tSchChallanNo=? and CompId=? and FnYrCode=? ";
                                }
                                // All three statements have 18 placeholders in the same order, so
                                // one parameter list serves each of them. The 13th value, the
                                // grand total, binds to whichever total column was left as "?".
                                cmd.CommandText = SQL;
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("?", dtpChallan.Value.ToString("yyyy-MM-dd"));
                                // The challan's ledger code is set to the consignee, whatever the
                                // pay mode is.
                                cmd.Parameters.AddWithValue("?", ConsigneeCode);
                                cmd.Parameters.AddWithValue("?", Vcode);
                                cmd.Parameters.AddWithValue("?", txtGrandTotal.Text);
                                cmd.Parameters.AddWithValue("?", txtNoOfCase.Text);
                                cmd.Parameters.AddWithValue("?", txtChargedWeight.Text);
                                cmd.Parameters.AddWithValue("?", txtFreightVeh.Text);
                                cmd.Parameters.AddWithValue("?", txtAdvancePaid.Text);
                                cmd.Parameters.AddWithValue("?", txtChequeNo.Text);
                                cmd.Parameters.AddWithValue("?", dtpCheque.Value.ToString("yyyy-MM-dd"));
                                cmd.Parameters.AddWithValue("?", BrokCode);
                                cmd.Parameters.AddWithValue("?", txtVasuli.Text);
                                cmd.Parameters.AddWithValue("?", txtGrandTotal.Text);
                                cmd.Parameters.AddWithValue("?", FromStnCode);
                                cmd.Parameters.AddWithValue("?", ToStnCode);
                                cmd.Parameters.AddWithValue("?", txtChallanNo.Text);
                                cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                                cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                                cmd.ExecuteNonQuery();

                                // Detail rows are matched by challan number alone, so every detail
                                // row of that challan gets this LR number and amount.
                                SQL = " Update tptDocChallanDetails Set tSchLRNo=?, tSchAmount=?   Where tSchChallanNo=? and CompId=? and FnYrCode=? ";
                                cmd.CommandText = SQL;
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("?", txtGRNo.Text);
                                cmd.Parameters.AddWithValue("?", txtGrandTotal.Text);
                                cmd.Parameters.AddWithValue("?", txtChallanNo.Text);
                                cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                                cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                                cmd.ExecuteNonQuery();

                                // Runs inside the open transaction, so the ledger rows it deletes
                                // and re-creates are rolled back together with the updates above
                                // if anything later fails.
                                ModifyVehLedgers();
                            }
                            else
                            {
                                // When the GR number is blank, neither the detail nor the challan
                                // total is touched.
                                if (txtGRNo.Text.Trim() != "")
                                {
                                    SQL = " Update tptDocChallanDetails Set tSchAmount=? Where tSchLrNo=? and  CompId=? and FnYrCode=? ";
                                    cmd.CommandText = SQL;
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("?", txtGrandTotal.Text);
                                    cmd.Parameters.AddWithValue("?", txtGRNo.Text);
                                    cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                                    cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                                    cmd.ExecuteNonQuery();

                                    decimal tmpTotal;
                                    // Only the difference is added, so other LRs on the same
                                    // challan keep their share. For example, an old total of 1000
                                    // and a new total of 1200 give +200, while a new total of 800
                                    // gives -200. Convert.ToDecimal throws on non-numeric text,
                                    // and the inner catch then rolls everything back.
                                    tmpTotal = Convert.ToDecimal(txtGrandTotal.Text) - OldGrGrandTotal;
                                    SQL = " Update tptDocChallan Set tSchGrandTotal=tSchGrandTotal+? Where tSchChallanNo=? and CompId=? and FnYrCode=? ";
                                    cmd.CommandText = SQL;
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("?", tmpTotal);
                                    // OldChNo was read before the update, so this still targets
                                    // the challan that held the LR when the modify began.
                                    cmd.Parameters.AddWithValue("?", OldChNo);
                                    cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                                    cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                                    cmd.ExecuteNonQuery();
                                }
                            }

                            // Commit comes only after every statement has succeeded, and the form
                            // is refreshed only after a commit.
                            OlTrSave.Commit();
                            MessageBox.Show("Docket Booking Updated Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            RefreshForm();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // The message is shown first and the rollback follows, which undoes
                            // the docket, LR, challan and ledger changes made in this try.
                            OlTrSave.Rollback();
                        }
                    }
                }
                else
                    throw new Exception("Running in Save Mode");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the bill adjustments and party ledger entries posted under the challan number
        /// for this company and year, then calls SaveVehLedgers to post them again from the current
        /// form values. It must be called while OlTrSave is open, because its commands are bound to
        /// that transaction.
        /// </summary>
        private void ModifyVehLedgers()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            string PartyCode = "";
            if (GeneralClass.LedgerMaintainOf == "Vehicle") PartyCode = Vcode; else PartyCode = BrokCode;

            // Adjustment rows are removed before the ledger rows they refer to, and both are gone
            // before SaveVehLedgers writes new rows.
            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId=? and FnYrCode=? ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", txtChallanNo.Text);
            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            SQL = " Delete from tPartyLedger Where PlTranNo=? and CompId=? and FnYrCode=? ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", txtChallanNo.Text);
            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            SaveVehLedgers();
        }

        /// <summary>
        /// Throws if the booking is flagged as having a challan or an invoice for this company and
        /// year. DELETE calls it before opening the transaction, so a refused delete leaves every
        /// row in place. Single quotes in the booking number are doubled so the text stays inside
        /// the SQL literal.
        /// </summary>
        private void ValidatForDelete()
        {
            bool found;

            SQL = " Select DocChallan from tptBookingDocket Where DocBookingNo='" + cbBookingNo.Text.Replace("'", "''") + "' and DocChallan=1 and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  ";
            found = GeneralClass.DataCheck(SQL);
            if (found) throw new Exception("Challan Generated against this GR/LR No.");

            SQL = " Select DocInvoice from tptBookingDocket Where DocBookingNo='" + cbBookingNo.Text.Replace("'", "''") + "' and DocInvoice=1 and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  ";
            found = GeneralClass.DataCheck(SQL);
            if (found) throw new Exception("Invoice Generated against this GR/LR No.");
        }

        /// <summary>
        /// Follows the same gate order as MODIFY (StatusCheck, confirmation, then the OpDelete
        /// permission for users other than ADMIN). Before anything is removed it adds the challan
        /// and invoice check.
        /// </summary>
        public void DELETE()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult MyDialog;
                    MyDialog = MessageBox.Show("Are you sure to Delete Booking ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (MyDialog == DialogResult.Yes)
                    {
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow authdr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == Name).Single();
                            if (Convert.ToBoolean(authdr["OpDelete"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        ValidatForDelete();

                        OlTrSave = null;
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        try
                        {                            
                            OleDbCommand cmd = new OleDbCommand();
                            cmd.Connection = GeneralClass.con;
                            cmd.Transaction = OlTrSave;

                            // The docket, its LR detail and its delivery details are deleted in
                            // one transaction, so the three tables lose their rows together or not
                            // at all. Each delete is limited to the current company and financial
                            // year.
                            SQL = " Delete from tptBookingDocket Where DocBookingNo=? and CompId=? and  FnYrCode=? ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", cbBookingNo.Text);
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tptLRdetail Where BookingNo=? and CompId=? and  FnYrCode=? ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", cbBookingNo.Text);
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tptBookingDocketDelvDet Where DocBookingNo=? and CompId=? and  FnYrCode=? ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", cbBookingNo.Text);
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                            OlTrSave.Commit();
                            MessageBox.Show("Docket Booking Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            RefreshForm();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            OlTrSave.Rollback();
                        }
                    }
                }
                else
                    throw new Exception("Running in Save Mode");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The form closes only on Yes; No leaves it open.
        /// </summary>
        public void CLOSE()
        {
            DialogResult MyDialog;
            MyDialog = MessageBox.Show("Are you sure to Close ?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (MyDialog == DialogResult.Yes)
                Close();
        }

        /// <summary>
        /// DropDownList style stops free typing, so only booking numbers reloaded by fillBookingNos
        /// can be chosen for modify, delete or print.
        /// </summary>
        public void LIST()
        {
            cbBookingNo.DropDownStyle = ComboBoxStyle.DropDownList;
            fillBookingNos();
            cbBookingNo.Enabled = true;
            cbBookingNo.Focus();
        }

        public void SHOW()
        {
        }

        /// <summary>
        /// Yes opens the preview form, No prints labelled copies after the print dialog, and Cancel
        /// does nothing. Both print paths pass the booking number through GeneralClass.repvar.
        /// </summary>
        public void PRINT()
        {
            DialogResult MyDialog =
                MessageBox.Show("If you want to see preview select YES or For Print Four Copies Use NO ", "Confirmation",
                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (MyDialog == DialogResult.Yes)
            {
                // RptVouchers reads the report kind and booking number from these shared
                // GeneralClass fields, so they must be set before the form is shown.
                GeneralClass.RepVoucName = "GR";
                GeneralClass.repvar = cbBookingNo.Text;
                new RptVouchers { MdiParent = MdiParent }.Show();
            }
            else if (MyDialog == DialogResult.No)
            {
                GeneralClass.repvar = cbBookingNo.Text;

                string strPrintType = "";

                printDialog1.Document = printDocument1;
                // Nothing prints unless the user confirms the print dialog; the printer chosen
                // there is used for every copy.
                if (printDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The loop runs for i from 0 to 4, and each pass sends a separate print job
                    // with its own copy label. Index 4 falls to the last else and prints "OFFICE
                    // COPY".
                    for (int i = 0; i < 5; i++)
                    {
                        // The labels keep their single quotes because they become Crystal formula
                        // text, where a string value must be a quoted literal.
                        if (i == 0) strPrintType = "'CONSIGNEE COPY'"; else if (i == 1) strPrintType = "'CONSIGNOR COPY'"; else if (i == 2) strPrintType = "'CARGO COPY'"; else if (i == 3) strPrintType = "'ACCOUNT COPY'"; else strPrintType = "'OFFICE COPY'";
                        string strPrinterName = printDocument1.PrinterSettings.PrinterName;

                        // A new report object is loaded for each copy, so a formula set for one
                        // label cannot carry over to the next.
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        string strReportPath = Application.StartupPath + @"\repTptGR.rpt";
                        cryRpt.Load("repTptGR.rpt");
                        cryRpt.SetDatabaseLogon("sa", "<db-password>");
                        // Sets the PrintType formula field to the quoted label so each copy prints
                        // its own heading.
                        cryRpt.DataDefinition.FormulaFields["PrintType"].Text = strPrintType;
                        // Limits the report to rows of V_TptBookingDocket for the selected booking
                        // number.
                        cryRpt.RecordSelectionFormula = "{V_TptBookingDocket.DocBookingNo}='" + GeneralClass.repvar + "' ";
                        cryRpt.PrintOptions.PrinterName = strPrinterName;
                        // Sends one collated copy to the chosen printer; a start page and end page
                        // of 0 print every page.
                        cryRpt.PrintToPrinter(1, true, 0, 0);
                        // The report is closed and disposed inside the loop, so each of the five
                        // report objects is released before the next one is created.
                        cryRpt.Close();
                        cryRpt.Dispose();
                    }
                }
            }
        }

        private void txtFromStation_Enter(object sender, EventArgs e)
        {
            // This branch runs only when the box is empty on entry; text already there is left
            // alone.
            if (txtFromStation.Text.Trim() == "")
            {
                // Setting a space and then an empty string changes Text twice, so any TextChanged
                // handler runs even though the box ends up empty, as it started.
                txtFromStation.Text = " ";
                txtFromStation.Text = "";
                // Hides the other pick lists and panels so that only the from-station list can
                // appear while this box has focus.
                dgvToStation.Visible = false;
                pnlLedger.Visible = false;
                pnlBroker.Visible = false;
                pnlVehicle.Visible = false;
            }
        }

        private void txtFromStation_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves focus into the from-station grid, and F2 opens frmDistt as a child
            // of the same MDI parent.
            if (e.KeyData == Keys.Down)
                dgvFromStation.Focus();
            else if (e.KeyData == Keys.F2)
            {
                new frmDistt { MdiParent = MdiParent }.Show();
            }
        }

        private void txtFromStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // On Enter the typed text is replaced by FromStnName, so the box keeps only a
                // chosen station name. If that name is empty the user is warned and focus stays
                // here; otherwise the grid is hidden.
                txtFromStation.Text = FromStnName;
                if (txtFromStation.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Station", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtFromStation.Focus();
                }
                else
                    dgvFromStation.Visible = false;
            }            
        }
    }
}
