/*
 * Saves a new transport booking docket (G.R.) from the form's controls into the database, inside
 * one OleDb transaction on the shared GeneralClass.con connection. SAVE first checks that the form
 * is not in modify mode, asks for confirmation and checks the user's save right. It then turns
 * combo-box texts into codes held in form fields, and only after that begins the transaction.
 * Inside the transaction it writes the docket header, optional category rows and a consignment
 * row; when cbType is at index 0 it also writes a challan, its detail link and the ledger postings
 * before committing. A failure before the commit rolls everything back, while a failure after it
 * only warns and resets the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing.Printing;
using System.Drawing.Design ;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmTptBookingDocket : System.Windows.Forms.Form, ICommon 
    {
        #region SaveProcedure

           /// <summary>
           /// Any exception raised before the transaction begins lands in the outer catch and is
           /// only shown as a message, so nothing is written to the database. This covers a failed
           /// lookup, a permission refusal, unparsable numeric text or the modify-mode check.
           /// </summary>
           public void SAVE()
        {
            DialogResult dirYesNo;
            DataRow dr;
            // q doubles every single quote so text can sit inside a quoted SQL literal; for
            // example, O'Neil becomes O''Neil.
            Func<string, string> q = s => s.Replace("'", "''");
            // n parses the text with the current culture and writes it back with the invariant
            // culture, so the SQL always uses a dot as the decimal separator. For example, "12,5"
            // under a comma-decimal culture becomes 12.5. Empty or non-numeric text throws a
            // FormatException, which aborts the save.
            Func<string, string> n = s => Convert.ToDecimal(s).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                    // StatusCheck true means the form holds an existing docket, and that case goes
                    // to the else branch that throws "Running in Modify Mode". Answering No to the
                    // confirmation below does nothing at all.
                    if(!(StatusCheck==true))   
                    {
                        dirYesNo = MessageBox.Show("Are you sure to Save Booking ? " , "Confirmation" , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if(dirYesNo == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The user named ADMIN, matched without regard to case or surrounding
                            // spaces, skips the permission table entirely.
                            if(GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN")!=0)
                            {
                                // Single() needs exactly one permission row whose FormName equals
                                // this form's Name. If there is no such row, or more than one, it
                                // throws, and the outer catch reports that as a message.
                                dr =  GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r=>r["FormName"].ToString()== this.Name).Single();
                                if(!Convert.ToBoolean(dr["OpSave"])) throw new Exception("You Are Not Authorised To Use This Option");
                            }                           
                            
                            // The configured challan fuel ledger is the default. It is replaced
                            // only when fuel is positive and fuel expense is to be posted to a
                            // separate ledger.
                            FuelPurFromLdgCode = GeneralClass.TptFeulLedgerCodeForChallan;
                            
                            // An empty fuel box throws here before any other check runs.
                            if(Convert.ToDecimal(txtFeul.Text)> 0 && GeneralClass.TptFuelExpenseLedgerSeprately)
                            {
                                ClassForLocVar.FuelAmountTpt = Convert.ToDecimal(txtFeul.Text);
                                ClassForLocVar.MessageBoxCallType = "Tpt Challan Fuel Ledger";
                                DialogResult dr1 = frmMessageBox.DisplayForm("PLEASE SELECT FUEL LEDGER !!! ");                               
                                // The ledger is read back from ClassForLocVar after the message
                                // form closes, so the fuel ledger chosen there becomes
                                // FuelPurFromLdgCode.
                                FuelPurFromLdgCode = ClassForLocVar.FuelLedgerCodeTpt;
                            }
                            
                            
                              // Each First() lookup throws if the combo text matches no row in its
                              // table, which stops the save. Unit, category, cash/bank and mode of
                              // transport must therefore all match a listed entry exactly.
                              UnitCode = dtUnits.AsEnumerable().Where( r => r["Unit"].ToString()==cbUnit.Text).Select(d =>d["UntCode"].ToString()).First();
                            
                            CatCode = dtCategorys.AsEnumerable().Where( r => r["Category"].ToString()==cbCategory.Text).Select(d =>d["CatCode"].ToString()).First();
                            
                            CashBankCode =dtCashBank.AsEnumerable().Where( r => r["Party"].ToString()==cbCashBank.Text).Select(d =>d["LdgCode"].ToString()).First();
                            MotCode = dtTransMode.AsEnumerable().Where( r => r["MotName"].ToString()==cbModeOfTransport.Text).Select(d =>d["MotCode"].ToString()).First();
                            
                            // A blank advance-received account is allowed only when the advance to
                            // be debited is zero. In that case CodeCashBankAdvParty keeps whatever
                            // value the field already holds.
                            if (cbCashBankPartyAdvRecd.Text.Trim() != "")
                            { 
                                CodeCashBankAdvParty =dtCashBank.AsEnumerable().Where( r => r["Party"].ToString()==cbCashBankPartyAdvRecd.Text).Select(d =>d["LdgCode"].ToString()).First();
                            }
                            else
                                if (Convert.ToDecimal(txtAdvancePartyToBeDebit.Text) > 0) throw new Exception("Please Select Advance Received In Cash/Bank");

                            // Unlike the lookups above, an unmatched phone-directory name is
                            // tolerated, and the code is stored as an empty string.
                            try
                            {
                                PHDCode = dtPhoneDir.AsEnumerable().Where(r => r["PhdName"].ToString() == cbPhoneDirectory.Text).Select(d => d["PHDCode"].ToString()).First();
                            }
                            catch (Exception )
                            {
                                PHDCode = "";
                            }
                            
                            
                            // The vehicle ledger code is looked up by party name only for cbType
                            // index 0 when the VehicleLedgerShowReqrd setting is the string
                            // "False". Otherwise Vcode keeps its current value.
                            if(cbType.SelectedIndex == 0 && GeneralClass.VehicleLedgerShowReqrd == "False")
                            {
                                    Vcode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='"+q(cbVehicle.Text)+"' ","mLedger");
                            }
                            
                            // Both calls run before the transaction begins, so if either throws,
                            // nothing has been written yet.
                            ValidationCheck();
                            AutoRound();
                            
                            // The two checkbox states are stored as 0/1 integers because they are
                            // concatenated straight into the insert statements.
                            int ccAttached=0;
                            if (chkCCAttached .Checked ==true ) ccAttached = 1;
                            
                            FromPurc = 0;
                            if (chbFromPurcchaseNotEffectInLedger.Checked == true) FromPurc = 1;
    

                            // committed records whether OlTrSave.Commit has already run. The catch
                            // below relies on it to choose between rolling back and merely
                            // warning, because a transaction cannot be rolled back once it is
                            // committed.
                            bool committed = false;
                            OlTrSave = null;
                            // Every statement below shares this one command object and
                            // transaction, so all the inserts and the update either persist
                            // together or roll back together.
                            OlTrSave = GeneralClass.con.BeginTransaction();
                            try
                            {
                                System.Data.OleDb.OleDbCommand oleSave = new System.Data.OleDb.OleDbCommand();
                                oleSave.Connection=GeneralClass.con;
                                oleSave.Transaction=OlTrSave;

                                decimal gt = Convert.ToDecimal(txtGrandTotal.Text);

                                // The header insert lists values by position with no column list,
                                // so the order must match the table's column order exactly. The
                                // literal zeros, blank strings and 1900-01-01 dates fill columns
                                // this form does not set.
                                SQL = " Insert into tptBookingDocket Values('" + GeneralClass.CompID + "'," +
                                      " '" + GeneralClass.FnYrCode + "' ,'" + q(cbBookingNo.Text) + "', " +
                                      " '" + dtpBookingDate.Value.ToString("yyyy-MM-dd") + "','" + q(txtGRNo.Text) + "', " +
                                      " '" + dtpGRDate.Value.ToString("yyyy-MM-dd") + "', " +
                                      " '" + CodeParty + "', '" + FromStnCode + "','" + ToStnCode + "', " +
                                      " '" + q(txtBillNo.Text) + "', '" + dtpBillDate.Value.ToString("yyyy-MM-dd") + "', " +
                                      " '" + q(cbDeliveryMode.Text) + "', '" + q(cbPayMode.Text) + "',  " +
                                      " '" + ConsigneeCode + "', '" + ConsignorCode + "', '" + CatCode + "'," + n(txtNoOfCase.Text) + " ," +
                                      " '" + q(cbBillingOn.Text) + "',  " + n(txtActualWeight.Text) + ", " + n(txtChargedWeight.Text) + "," +
                                      " '" + UnitCode + "'," + n(txtRate.Text) + "," + n(txtFreight.Text) + "," + n(txtHamali.Text) + "," +
                                      "  " + n(txtLocal.Text) + "," + n(txtLrCharges.Text) + "," + n(txtDoorDelivery.Text) + "," +
                                      " " + n(txtPackAndForwrd.Text) + "," + n(txtCod.Text) + ",  " + n(txtTotal.Text) + ",'" + TaxCode + "'," +
                                      " " + n(txtTax.Text) + "," + gt.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + 0 + "," + 0 + "," + 0 + ",  " + 0 + ", " + 0 + ", " + 0 + ", " + 0 + "," +
                                      " '" + dtpDelevery.Value.ToString("yyyy-MM-dd") + "',' ','" + q(txtPartyRefNo.Text) + "',  " + n(txtPartyBillValue.Text) + "," +
                                      " '" + q(txtChallanNo.Text) + "','" + q(cbType.Text) + "','1900-01-01','1900-01-01',' ', '" + q(cbServiceTaxPaidBy.Text) + "'," +
                                      " '" + q(txtRemark1.Text) + "','" + q(txtRemark2.Text) + "'," + ccAttached + ",'" + PHDCode + "'," + 0 + ",   " + 0 + ", '' ," + n(txtVehicleRate.Text) + ", " + n(txtAdvancePartyToBeDebit.Text) + ",'SELF','" + ToStnCode2 + "',  '" + q(cbTypeImpExpReg.Text) + "'," +
                                      "'" + q(txtContainerNo.Text) + "','" + q(txtSealNo.Text) + "','" + q(txtEWayBillNo.Text) + "',  '" + q(cbReverseCharge.Text) + "', '" + MotCode + "'," +
                                      "'" + CodeCashBankAdvParty + "','" + q(txtChequeNoParty.Text) + "',  '" + dtpChequeParty.Value.ToString("yyyy-MM-dd") + "', " + n(txtSerial.Text) + ", 'G.R. No.')";




                                oleSave.CommandText = SQL;
                                oleSave.ExecuteNonQuery();

                                // When more than one category per G.R. is enabled, one detail row
                                // is written for each row of the shared ClassForLocVar table, and
                                // an empty table writes none. Column 0 goes in as a number and
                                // columns 2 to 6 as text, while column 1 is not used.
                                if(GeneralClass.TptCategoriesMoreThanOneInGrEntryReqrd==true)
                                {
                                    DataTable  dt = ClassForLocVar.dtCategoriesAddedMoreThanOne; 
                                    for(int i=0; i< dt.Rows.Count;i++)
                                    { 
                                        SQL =      " Insert Into tptBookingDocketDetail Values('"+ GeneralClass.CompID +"', '"+ GeneralClass.FnYrCode +"', " + n(dt.Rows[i][0].ToString()) + ",  '" + q(cbBookingNo.Text) + "', " +
                                                   " '" + q(dt.Rows[i][2].ToString()) + "', '" + q(dt.Rows[i][3].ToString()) + "', " +
                                                   " '" + q(dt.Rows[i][4].ToString()) + "',  '" + q(dt.Rows[i][5].ToString()) + "', " +
                                                   " '" + q(dt.Rows[i][6].ToString()) + "')"; 
                                        oleSave.CommandText = SQL;
                                        oleSave.ExecuteNonQuery();
                                    }
                                } 
                                                              
                                // availableForBill starts at 1 and becomes 0 when the settings say no bill is
                                // needed for this G.R. For example, with "To Pay", the vasuli
                                // setting on, type "Full" and a vasuli of 50, availableForBill is 0. Any pay
                                // mode other than "To Pay" or "Paid" keeps 1.
                                int availableForBill=1;

                                // With the vasuli setting on, a Full type with a positive vasuli
                                // clears the flag whatever TptBillReqrdInCaseToPayGR says. In
                                // every other To Pay case, that setting alone decides.
                                if (cbPayMode.Text.Trim().Equals("To Pay"))
                                {
                                    if (GeneralClass.InVasuliModeInvoiceNotReqrd)
                                    {
                                        if(cbType.Text.Trim().Equals("Full") && Convert.ToDecimal(txtVasuli.Text) >0 ) availableForBill=0;
                                        else
                                        if (GeneralClass.TptBillReqrdInCaseToPayGR == false) availableForBill=0;
                                    }
                                    else
                                        if (GeneralClass.TptBillReqrdInCaseToPayGR == false) availableForBill=0;

                                }
                                else if (cbPayMode.Text.Trim().Equals("Paid"))
                                {
                                    if (GeneralClass.TptBillReqrdInCasePaidGR == false) availableForBill = 0;
                                }

                                // Every docket gets one consignment row carrying the grand total
                                // and the availableForBill flag, whatever its type.
                                SQL = " Insert Into tptLRdetail Values ('" + GeneralClass.CompID + "','" + q(txtGRNo.Text.Trim()) + "'," +
                                      " '" + dtpGRDate.Value.ToString("yyyy/MM/dd") + "', '" + CodeParty + "', '" + q(cbBookingNo.Text) + "'," + n(txtGrandTotal.Text) + ",''," +
                                      " '" + availableForBill + "','" + ToStnCode + "','" + Vcode + "','" + GeneralClass.FnYrCode + "') ";
                                oleSave.CommandText = SQL;
                                oleSave.ExecuteNonQuery();
                                
                                
                                
                                // Only cbType index 0 gets a challan, a detail link, the
                                // DocChallan update and ledger postings. Any other type commits
                                // straight after the consignment row.
                                if(cbType.SelectedIndex == 0)
                                {
                                    // With challan issue enabled, the three statements below
                                    // differ only in the three amount columns after the broker
                                    // code. The grand total goes into the third of them for pay
                                    // mode index 0, the first for index 1 and the second for index
                                    // 2; the other two get 0.
                                    if(GeneralClass.TptChallanIssueReqrd==true)
                                    {
                                        if(cbPayMode.SelectedIndex == 0)
                                        {
                                            SQL = " Insert into tptDocChallan Values('"+ GeneralClass.CompID +"','"+ GeneralClass.FnYrCode +"'," + n(txtSno.Text) + ",'" + q(txtChallanNo.Text) + "', '" + dtpChallan.Value.ToString("yyyy-MM-dd") + "'," +
                                                  " '" + ConsigneeCode + "','" + Vcode + "'," + n(txtGrandTotal.Text) + ",'', ' ',"+ n(txtNoOfCase.Text) + "," + n(txtChargedWeight.Text) +  "," + n(txtFreightVeh.Text) +  ", " +  n(txtAdvancePaid.Text)  +  ", '" +q(txtChequeNo.Text)+ "'," +
                                                  " '" + dtpCheque.Value.ToString("yyyy-MM-dd") + "','" + BrokCode + "'," + 0 + "," + 0 + ",  " + n(txtGrandTotal.Text) + "," + n(txtVasuli.Text) + ",'" + FromStnCode + "','" + ToStnCode + "','ToBePaid' ," + 0 + ",'','', '" + dtpDelevery.Value.ToString("yyyy-MM-dd") + "'," + 0 + ","+ 0  +", " + n(txtAdvInCashOnly.Text) + ",'Full',  '" + q(cbVasuliRecdType.Text) + "','General','" + q(cbBaseOnVeh.Text) + "', " + n(txtWeightVeh.Text) + ", " + n(txtRateVeh.Text) + ",   " + n(txtFeul.Text) + "," + n(txtDeduction.Text)  +",'" + TdsTaxCode + "'," + n(txtTDS.Text) + ", " + 0 + ", " + 0 + ", " + 0 + ",   " + 0 + ", 'Freight','SINGLE','DIRECT','') ";
                                        }
                                        else if(cbPayMode.SelectedIndex == 1)
                                        {
                                            SQL = " Insert into tptDocChallan Values('"+ GeneralClass.CompID +"','"+ GeneralClass.FnYrCode +"'," + n(txtSno.Text) + ",'" + q(txtChallanNo.Text) + "', '" + dtpChallan.Value.ToString("yyyy-MM-dd") + "'," +
                                                  " '" + ConsigneeCode + "','" + Vcode + "'," + n(txtGrandTotal.Text) + ",'', ' ',"+ n(txtNoOfCase.Text) + "," + n(txtChargedWeight.Text) +  "," + n(txtFreightVeh.Text)  +  ", " +  n(txtAdvancePaid.Text)  +  ", '" +q(txtChequeNo.Text)+ "'," +
                                                  " '" + dtpCheque.Value.ToString("yyyy-MM-dd") + "','" + BrokCode + "'," + n(txtGrandTotal.Text) + ",  " +  0 +  "," + 0 + "," + n(txtVasuli.Text) + ",'" + FromStnCode + "','" + ToStnCode + "','ToBePaid',"  + 0 + ",'','', '" + dtpDelevery.Value.ToString("yyyy-MM-dd") + "'," + 0 + ","+ 0 +", " + n(txtAdvInCashOnly.Text) +",'Full', '" + q(cbVasuliRecdType.Text) + "','General' ,'" + q(cbBaseOnVeh.Text) + "', " + n(txtWeightVeh.Text) + ", " + n(txtRateVeh.Text)+ ",   " + n(txtFeul.Text) + ", " + n(txtDeduction.Text) +",'" + TdsTaxCode + "'," + n(txtTDS.Text) + ", " + 0 + ", " + 0 + ", " + 0 + ",   " + 0 + ", 'Freight','SINGLE','DIRECT','') ";
                                        }
                                        else if(cbPayMode.SelectedIndex == 2)
                                        {
                                            SQL = " Insert into tptDocChallan Values('"+ GeneralClass.CompID +"','"+ GeneralClass.FnYrCode +"'," + n(txtSno.Text) + ",'" + q(txtChallanNo.Text) + "', '" + dtpChallan.Value.ToString("yyyy-MM-dd") + "'," +
                                                  " '" + ConsigneeCode + "','" + Vcode + "'," + n(txtGrandTotal.Text) + ",'', ' ',"+ n(txtNoOfCase.Text) + "," + n(txtChargedWeight.Text) +  "," + n(txtFreightVeh.Text)  +  ", " +  n(txtAdvancePaid.Text)  +  ", '" +q(txtChequeNo.Text)+ "'," +
                                                  " '" + dtpCheque.Value.ToString("yyyy-MM-dd") + "','" + BrokCode + "'," + 0 + ","+ n(txtGrandTotal.Text) +",  " +  0 +  "," + n(txtVasuli.Text) + ",'" + FromStnCode + "','" + ToStnCode + "','ToBePaid',"  + 0 + " ," +
                                                  "'','', '" + dtpDelevery.Value.ToString("yyyy-MM-dd") + "'," + 0 + ","+ 0 +","+ n(txtAdvInCashOnly.Text)  +",'Full', '" + q(cbVasuliRecdType.Text) + "','General','" + q(cbBaseOnVeh.Text) + "', " + n(txtWeightVeh.Text) + ", " + n(txtRateVeh.Text) + ",  " + n(txtFeul.Text) + ", " + n(txtDeduction.Text) +",'" + TdsTaxCode + "'," + n(txtTDS.Text) + ", " + 0 + ", " + 0 + ", " + 0 + ",   " + 0 + ", 'Freight','SINGLE','DIRECT','') ";
                                        }

                                        oleSave.CommandText = SQL;
                                        oleSave.ExecuteNonQuery();    
                                    }
                                    else
                                    {
                                        // With challan issue disabled, the cash sale ledger code
                                        // stands in for both the vehicle code and the broker code.
                                        // The grand total takes the same third amount column as
                                        // pay mode index 0.
                                        SQL = " Insert into tptDocChallan Values('"+ GeneralClass.CompID +"','"+ GeneralClass.FnYrCode +"'," + n(txtSno.Text) + ",'" + q(txtChallanNo.Text) + "', '" + dtpChallan.Value.ToString("yyyy-MM-dd") + "'," +
                                                  " '" + ConsigneeCode + "','" + GeneralClass.CashSaleLedgerCode + "'," + n(txtGrandTotal.Text) + ",'', ' ',"+ n(txtNoOfCase.Text) + "," + n(txtChargedWeight.Text) +  "," + n(txtFreightVeh.Text) +  ", " +  n(txtAdvancePaid.Text)  +  ", '" +q(txtChequeNo.Text)+ "'," +
                                                  " '" + dtpCheque.Value.ToString("yyyy-MM-dd") + "','" + GeneralClass.CashSaleLedgerCode + "'," + 0 + "," + 0 + ",  " + n(txtGrandTotal.Text) + "," + n(txtVasuli.Text) + ",'" + FromStnCode + "','" + ToStnCode + "','ToBePaid' ," + 0 + ",'','', '" + dtpDelevery.Value.ToString("yyyy-MM-dd") + "'," + 0 + ","+ 0 +", " + n(txtAdvInCashOnly.Text) + ",'Full',  '" + q(cbVasuliRecdType.Text) + "','General','" + q(cbBaseOnVeh.Text) + "', " + n(txtWeightVeh.Text) + ", " + n(txtRateVeh.Text) + ",   " + n(txtFeul.Text) + "," + n(txtDeduction.Text)  +",'" + TdsTaxCode + "'," + n(txtTDS.Text) + ", " + 0 + ", " + 0 + ", " + 0 + ",   " + 0 + ", 'Freight','SINGLE','DIRECT','') ";

                                        oleSave.CommandText = SQL;
                                        oleSave.ExecuteNonQuery();
                                    }
                                    

                                    // This row ties the challan number to this G.R. and booking
                                    // number, and stores FromPurc so the link records whether the
                                    // purchase-entry checkbox was ticked.
                                    SQL = " Insert Into tptDocChallanDetails Values('"+ GeneralClass.CompID +"','"+ GeneralClass.FnYrCode +"','"+ q(txtChallanNo.Text) +"', '"+ q(txtGRNo.Text) +"'," +
                                        " "+ n(txtGrandTotal.Text) +",' ','General','"+ q(cbBookingNo.Text) +"'," + FromPurc + ",'', " + 0 + ", " + 0 + ") ";
                                     
                                     
                                    oleSave.CommandText = SQL;
                                    oleSave.ExecuteNonQuery();


                                    // DocChallan is set to 1 on the header row just inserted,
                                    // which is matched by G.R. number, company and financial year.
                                    SQL =" Update tptBookingDocket Set DocChallan=1 Where DocLrNo='"+ q(txtGRNo.Text) +"' and CompId='"+ GeneralClass.CompID +"' and  FnYrCode='"+ GeneralClass.FnYrCode +"' ";
                                    oleSave.CommandText = SQL;
                                    oleSave.ExecuteNonQuery();


                                  // Party ledgers are always posted for index 0. Vehicle ledgers
                                  // are posted only when the purchase checkbox is clear and
                                  // VehLedgerEffectAfterPODReqrd is the string "False"; both run
                                  // before the commit.
                                  SavePartyLedgers();
                                  if(chbFromPurcchaseNotEffectInLedger.Checked == false)
                                   {
                                      if (GeneralClass.VehLedgerEffectAfterPODReqrd == "False") SaveVehLedgers();
                                   }
                                  OlTrSave.Commit();
                                  committed = true;
                                }
                                else
                                {
                                   // Non-index-0 types commit here with only the header, category
                                   // and consignment rows written.
                                   OlTrSave.Commit();
                                   committed = true;
                                }
                                
                                // From this point the data is committed, so a failure in the
                                // message, the SMS, printing or the refresh is handled as a
                                // post-save warning rather than a rollback.
                                MessageBox.Show("Docket Booking Saved Successfully","Message",MessageBoxButtons.OK,MessageBoxIcon.Information);
                                
                                // The broker SMS is sent only for index-0 dockets and only when
                                // SmsToBrokerAfterBookingReqrd is on.
                                if(cbType.SelectedIndex == 0)
                                {
                                    if(GeneralClass.SmsToBrokerAfterBookingReqrd==true) SendSmsToBroker();
                                }
                                
                                // RefreshForm runs whether or not PRINT is called, so in both
                                // cases the form is reset after a successful save.
                                if(GeneralClass.TptAskPrintAfterGrSaveReqrd == true )
                                {
                                    PRINT();
                                    RefreshForm();
                                }
                                else RefreshForm();
                            }
                            catch(Exception ex)
                            {
                                // After a commit, the form is still refreshed because the docket
                                // exists in the database.
                                if (committed)
                                {
                                    MessageBox.Show("Docket Booking Saved, but a later step failed \n\n"+ex.Message,"Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                                    RefreshForm();
                                }
                                else
                                {
                                    // Before a commit, every statement already run is rolled back
                                    // and the form is not refreshed, so the user's entries stay on
                                    // screen for correction. If the rollback itself throws, the
                                    // outer catch reports it.
                                    MessageBox.Show("ERROR in SAVE \n\n"+ex.Message,"ERROR",MessageBoxButtons.OK,MessageBoxIcon.Error);
                                    OlTrSave.Rollback();
                                }
                            }
                        }
                    }
                
                    else throw new Exception("Running in Modify Mode");
               
            }
            catch(Exception ex)
            {
                // This catch reports the modify-mode refusal, failed permission or code lookups,
                // and parse errors from before the transaction. It also catches anything escaping
                // the rollback path.
                MessageBox.Show(ex.Message,"Warning",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        #endregion
        }
}
